/*
 * Shows filtered log lines in a list, numbers each row and colours it by the core it came from. A
 * double-click raises DoubleClickLineEvent with the row index and a flag derived back from the
 * row's colour. Ctrl+C copies the selected rows to the clipboard, while Ctrl+S and the Save button
 * write every row to a .log file named after the column header. ClearFilterMsgListView empties the
 * list and restarts the numbering.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Diagnostics;

namespace DebugAnalyzer
{
    /// <summary>
    /// Carries the list index of a double-clicked row and whether that row was coloured as a DSP
    /// row.
    /// </summary>
    public class DoubleClickLineEventArgs : EventArgs
    {
        private int lineNumber;
        private bool isDSP;
        public int LineNumber { get { return lineNumber; } }
        public bool IsDSP { get { return isDSP; } }
        public DoubleClickLineEventArgs(int lineNumber, bool isDSP)
        {
            this.lineNumber = lineNumber;
            this.isDSP = isDSP;
        }
    }

    public partial class FilterMsgForm : Form
    {
        /// <summary>
        /// Raised on double-click; the handler checks for null, so no subscriber is needed.
        /// </summary>
        public event System.EventHandler<DoubleClickLineEventArgs> DoubleClickLineEvent;
        /// <summary>
        /// Running row number shown in front of each message; it keeps counting across
        /// SetFilterMessage calls, so two calls of three messages number the rows 1 to 6, and only
        /// ClearFilterMsgListView resets it to 1.
        /// </summary>
        private uint itemIndex = 1;

        public FilterMsgForm()
        {
            InitializeComponent();
        }

        private void FilterMsgForm_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Appends each message as a new row, prefixed with its running number. A true coreType
        /// colours the rows dark blue and a false one firebrick, and that colour is later the only
        /// thing that tells a double-click which core the row came from.
        /// </summary>
        public void SetFilterMessage(ArrayList aryMessages, bool coreType)
        {
            Color itemColor;
            if (coreType)
            {
                //SP core log Darkblue
                itemColor = Color.DarkBlue;
            }
            else
            {
                //DSP core log color Firebrick
                itemColor = Color.Firebrick;
            }

            // A null list adds nothing and leaves the counter unchanged.
            if (aryMessages == null)
            {
                return;
            }

            for (int i = 0; i < aryMessages.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                if (aryMessages != null)
                {
                    item.Text = itemIndex.ToString(CultureInfo.CurrentCulture) + " " +
                                                aryMessages[i].ToString();
                    itemIndex++;
                    item.ForeColor = itemColor;
                    FilterMsglistView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Relies on a row being selected; the first selected row decides the core flag, and any
        /// colour other than dark blue counts as DSP.
        /// </summary>
        private void listView_Filter_Msg_DoubleClick(object sender, EventArgs e)
        {
            bool isDSP = false;
            #region get selected item and double click event's focus position
            ListView.SelectedListViewItemCollection items = FilterMsglistView.SelectedItems;
            ListView.SelectedIndexCollection indexes = FilterMsglistView.SelectedIndices;
            #endregion

            if (items[0].ForeColor == Color.DarkBlue)
            {
                isDSP = false;
            }
            else
            {
                isDSP = true;
            }

            if (DoubleClickLineEvent != null)
            {
                // The index counts every row in the view, including the blank row the designer
                // adds, which stays until the list is first cleared.
                DoubleClickLineEvent(this, new DoubleClickLineEventArgs(indexes[0], isDSP));
            }
        }

        /// <summary>
        /// Clearing the rows and resetting the counter together keeps the numbering starting at 1
        /// again.
        /// </summary>
        public void ClearFilterMsgListView()
        {
            FilterMsglistView.Items.Clear();
            itemIndex = 1;
        }

        private void listView_Filter_Msg_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listView_Filter_Msg_KeyDown(object sender, KeyEventArgs e)
        {
            // Every selected item goes to the clipboard, each ending with CRLF.
            if (e.KeyCode == Keys.C && e.Control)
            {
                string strMessages = "";
                foreach (ListViewItem item in FilterMsglistView.SelectedItems)
                {
                    strMessages += item.Text + "\r\n";
                }
                if (!string.IsNullOrEmpty(strMessages))
                {
                    Clipboard.SetText(strMessages);
                }
            }

            if (e.KeyCode == Keys.S && e.Control)
            {
                // Builds the same text as the Save button, and the file name is the header text
                // followed by an underscore and the current local time as
                // year-month-day_hour-minute-second.
                string strMessages = "";
                // Show all app log
                foreach (ListViewItem item in FilterMsglistView.Items)
                {
                    // All rows are joined, each ending with CRLF.
                    strMessages = strMessages + item.Text + "\r\n";
                }
                try
                {
                    using (SaveFileDialog saveDialog = new SaveFileDialog())
                    {
                        saveDialog.Filter = "log files (*.)|*.log";
                        saveDialog.FileName = columnHeader1.Text + string.Format(CultureInfo.CurrentCulture, "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        saveDialog.CheckFileExists = false;
                        if (saveDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(saveDialog.FileName))
                            {
                                // WriteLine adds one more line break after the last row's CRLF.
                                textWriter.WriteLine(strMessages);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure while saving is traced and shown to the user.
                    Trace.TraceError(String.Format("{0} listView_Filter_Msg_KeyDown Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
                    MessageBox.Show(this, "Save failed: " + ex.Message, "Error", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Saves every row, not just the selected ones; a cancelled dialog writes nothing, and any
        /// exception is traced and shown in a message box.
        /// </summary>
        private void SaveFilterLogButton_Click(object sender, EventArgs e)
        {
            string strMessages = "";
            // Show all app log
            foreach (ListViewItem item in FilterMsglistView.Items)
            {
                strMessages = strMessages + item.Text + "\r\n";
            }
            try
            {
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.Filter = "log files (*.)|*.log";
                    saveDialog.FileName = columnHeader1.Text + string.Format(CultureInfo.CurrentCulture, "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                    saveDialog.CheckFileExists = false;
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        using (System.IO.TextWriter textWriter = new System.IO.StreamWriter(saveDialog.FileName))
                        {
                            textWriter.WriteLine(strMessages);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.TraceError(String.Format("{0} SaveFilterLogButton_Click Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
                MessageBox.Show(this, "Save failed: " + ex.Message, "Error", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The header text is also used as the start of the saved file name.
        /// </summary>
        public void DisplayLogFilterWord(string filterword)
        {
            columnHeader1.Text = filterword;
        }
    }
}
