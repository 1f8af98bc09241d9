using System.Windows.Forms;
using Xunit;

// API is one static channel and Windows Forms wants one thread at a time: no parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrineRex.Tests
{
    public class HelpTests
    {
        [Fact]
        public void ShowingHelpFillsItsLabels()
        {
            // Saved so the finally block restores the static name even when an assertion fails.
            string name = Cache.ApplicationName;
            Cache.ApplicationName = "Changed Name";
            try
            {
                using (var help = new frmHelp())
                {
                    help.Show();
                    Assert.Equal("Changed Name", Label(help, "labelApplicationName"));
                    Assert.Equal("Contact: Alex Morgan  555-010-0199", Label(help, "labelContact"));
                    Assert.Equal("Copyright (c) 2020, Example Utility Inc.", Label(help, "labelCopyright"));
                    Assert.Equal("All Rights Reserved.", Label(help, "labelCopyright2"));
                }
            }
            finally
            {
                Cache.ApplicationName = name;
            }
        }

        private static string Label(Form form, string name)
        {
            // Searching with true includes nested controls; [0] throws if no control has that
            // name, failing the test.
            return form.Controls.Find(name, true)[0].Text;
        }
    }
}
