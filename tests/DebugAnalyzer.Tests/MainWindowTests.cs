using System.Windows.Forms;
using RalveTor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DebugAnalyzer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartWithoutArgumentsShowsIdleWindow()
        {
            using (MainDlg dlg = new MainDlg(new string[0]))
            {
                dlg.Show();
                Application.DoEvents();
                Assert.Equal("Idle - Debug Analyzer", dlg.Text);
            }
        }
    }
}
