using System.Windows.Forms;

namespace RalveTor
{
    /// <summary>
    /// Shows the lines double-clicked in a log list as text that can be selected and copied.
    /// MainDlg keeps one instance for the whole run, so closing only hides it.
    /// </summary>
    public partial class TextEditDlg : Form
    {
        public TextEditDlg()
        {
            InitializeComponent();
        }

        public void SetText(string text)
        {
            TextEditBox.Text = text;
        }

        private void TextEditDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
