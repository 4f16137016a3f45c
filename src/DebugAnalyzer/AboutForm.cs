/*
 * Shows a fixed About window, built entirely by InitializeComponent.
 */
using System.Windows.Forms;

namespace DebugAnalyzer
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
        }
    }
}
