using System;
using BrineRex;

namespace Example
{
    /// <summary>
    /// Drives the board on the serial port named by the only argument, then shows the help dialog.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Console.WriteLine(API.Login(args[0]));
            Console.WriteLine(API.SendDataOK("SN 1234"));
            Console.WriteLine(API.ReadDataOK("SN"));
            Console.WriteLine(API.VerifyDataOK("SN", "1234"));
            Console.WriteLine(API.Logoff());
            using (var help = new frmHelp())
            {
                help.ShowDialog();
            }
        }
    }
}
