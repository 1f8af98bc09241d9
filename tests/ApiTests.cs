using System;
using Xunit;

namespace BrineRex.Tests
{
    // Runs against the stand-in board that stubs/with-board puts at BOARD_PORT.
    public class ApiTests : IDisposable
    {
        private static readonly string Port = Environment.GetEnvironmentVariable("BOARD_PORT");

        public ApiTests()
        {
            API.Login(Port);
        }

        public void Dispose()
        {
            API.Logoff();
        }

        [Fact]
        public void LoginIsTrueOnTheBoardAndFalseOnAMissingOrSilentPort()
        {
            API.Logoff();
            Assert.True(API.Login(Port));
            API.Logoff();
            Assert.False(API.Login("/dev/no-such-port"));
            // /dev/ptmx opens but nothing answers; the board's port is opened afresh after it.
            Assert.False(API.Login("/dev/ptmx"));
            Assert.True(API.Login(Port));
        }

        [Fact]
        public void SendDataOKIsTrueForASetAndFalseWhenUnanswered()
        {
            Assert.True(API.SendDataOK("SN 1234"));
            Assert.False(API.SendDataOK("S"));
        }

        [Fact]
        public void ReadDataOKReturnsTheValueSetAndNothingWhenUnanswered()
        {
            // An 'O' within the first four bytes of the reply is kept, so a name may begin with it.
            Assert.True(API.SendDataOK("OM 42"));
            Assert.Equal("42", API.ReadDataOK("OM"));
            Assert.Equal("", API.ReadDataOK("O"));
        }

        [Fact]
        public void VerifyDataOKComparesTheValueRead()
        {
            Assert.True(API.SendDataOK("VL 77"));
            Assert.True(API.VerifyDataOK("VL", "77"));
            Assert.False(API.VerifyDataOK("VL", "78"));
        }

        [Fact]
        public void NothingIsAnsweredAfterLogoff()
        {
            Assert.True(API.Logoff());
            Assert.False(API.SendDataOK("SN 1234"));
        }
    }
}
