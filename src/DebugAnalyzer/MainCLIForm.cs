/*
 * A command console window: typed text is sent through the serial decode manager, and log lines
 * raised by the decoder are shown in a list box. The constructor loads the CLI settings from the
 * ini file into UISettings.m_cliParam, copies them onto the controls and subscribes to the static
 * output event. Each settings control writes its value back into m_cliParam, which is saved when
 * the window closes. Keystrokes in the command box are mirrored into the static txCmdCharList.
 * Enter or Send passes that list to FromSerialMgr and adds a copy to the static history, which Up
 * and Down walk through historyCmdIndex.
 */
using System;
using DebugAnalyzer.Common;
using LogDecodeCoreLib;
using LogDecodeCoreLib.Data;
using LogDecodeCoreLib.Util;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace DebugAnalyzer
{
    /// <summary>
    /// Main CLI form, mainly used to tx command and display rx log.
    /// </summary>
    public partial class MainCliForm : Form
    {
        /// <summary>
        /// If listbox of receive log on CLI form is auto-scroll.
        /// </summary>
        public bool IsAutoScroll
        {
            // Only read by UpdateRxListBox; when true, each new line scrolls the list to the
            // newest item.
            get; set;
        }

        /// <summary>
        /// While this is null, TxSendCommand does nothing, so Enter and Send still record history
        /// but send nothing.
        /// </summary>
        public FromSerialPortDecodeMgr FromSerialMgr
        {
            get; set;
        }

        TextEditDlg txtEditDlg = new TextEditDlg();

        /// <summary>
        /// Constructor of MainCliForm, init UI related parameters.
        /// </summary>
        public MainCliForm()
        {
            // Must run first: UpdateUISettings writes to these controls. Their change handlers
            // then fire and write the same values back into m_cliParam.
            InitializeComponent();

            // Reads the ini values for every key in m_cliParam and merges them in before the
            // controls read them.
            Dictionary<string, string> dict = IniFileManager.ReadCLIFormParamsFromIniFile(UISettings.m_cliParam.Keys, Program.defaultIniFilePath);
            UIParameterMgr.UpdateParameterDict(UISettings.m_cliParam, dict);
            UpdateUISettings(UISettings.m_cliParam);

            RegisterEvent();
        }

        /// <summary>
        /// The designer creates the command box disabled, so nothing can be typed until a caller
        /// passes true here.
        /// </summary>
        public void MainCliFormEnableTxTextBox(bool isEnable)
        {
            txCmdTextBox.Enabled = isEnable;
        }

        /// <summary>
        /// Update UI by .ini file.
        /// </summary>
        /// <param name="paramsDict"></param>
        void UpdateUISettings(Dictionary<string, string> paramsDict)
        {
            // The assignments run in order. A missing key or bad value stops at that line: the
            // earlier settings stay applied and the later ones keep their designer defaults. For
            // example, CmdSuffix "7" is out of range for the four suffix items, so the line number
            // and max line settings are skipped.
            try
            {
                autoOpenCheckBox.Checked = Convert.ToBoolean(paramsDict["AutoOpen"]);
                seperateSaveCheckBox.Checked = Convert.ToBoolean(paramsDict["SeperatedSave"]);
                cmdSuffixComboBox.SelectedIndex = int.Parse(paramsDict["CmdSuffix"]);
                cliLineNoCheckBox.Checked = Convert.ToBoolean(paramsDict["CLIShowLineNumber"]);
                mainCliMaxLineTextBox.Text = paramsDict["MainCLIMaxLines"];
            }
            catch
            {
                MessageBox.Show("Error in .ini file, please check!");
            }
        }

        /// <summary>
        /// Register out-wards event, such as CLI out put event.
        /// </summary>
        void RegisterEvent()
        {
            // The event is static. Its handler checks InvokeRequired, so it copes with being
            // raised on a thread other than the UI thread.
            LogDecodeEvent.OutputToCLIFormEvent += LogDecodeEvent_OutputToCLIFormEvent;
        }

        private void LogDecodeEvent_OutputToCLIFormEvent(object sender, OutputToCLIFormEventArgs e)
        {
            // The prefix is read on the raising thread, before marshalling. For example,
            // lineNumber 42 gives " 00042 " before the log text, and values above 99999 print more
            // digits.
            string displayCliLog = cliLineNoCheckBox.Checked ? string.Format(" {0:D5} ", BaseDecodeMgr.lineNumber) + e.Log : e.Log;
            if(this.InvokeRequired == true)
            {
                Action<string> action = (string str) =>
                {
                    UpdateRxListBox(str);
                };
                // BeginInvoke queues the update without waiting, so the decoding thread is not
                // blocked. Queued lines arrive in the order they were raised.
                this.BeginInvoke(action, displayCliLog);
            }
            else
            {
                UpdateRxListBox(displayCliLog);
            }
            
        }

        void UpdateRxListBox(string log)
        {
            // NUL characters are stripped before the line is shown.
            string strTemp = log.Replace("\0", "");
                    
            rxListBox.Items.Add(strTemp);

            if (IsAutoScroll)
            {
                rxListBox.TopIndex = rxListBox.Items.Count - 1;
            }

            // Clear list box
            int maxLines;
            // When the count passes the limit, the whole list is cleared, not just the oldest
            // lines. With 10000, the 10001st line is added and then everything goes. Text that is
            // not a plain int, such as an empty box or "10,000", skips the check.
            if (int.TryParse(mainCliMaxLineTextBox.Text, out maxLines) && rxListBox.Items.Count > maxLines)
            {
                ClearLRxistBox();
            }
        }

        /// <summary>
        /// The characters of the command being typed, which is the text after the last line break.
        /// These three fields are static, so every instance of the form shares them.
        /// </summary>
        static List<char> txCmdCharList = new List<char>();
        static List<List<char>> txCmdHistoryList = new List<List<char>>();
        /// <summary>
        /// Ranges from 0 to txCmdHistoryList.Count; Count means the empty line after the newest
        /// entry.
        /// </summary>
        static int historyCmdIndex = 0;
        private void TxCmdTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing backspace when the buffer is empty keeps earlier sent lines in the box
            // from being erased.
            if (e.KeyChar == '\b' && txCmdCharList.Count == 0)
            {
                e.Handled = true;
                return;
            }
            else if(e.KeyChar == '\b')
            {
                if (txCmdTextBox.SelectedText.Length > 1)
                {
                    // The selected length is removed from the end of the buffer, not at the
                    // selection's position, so the buffer only tracks the box when the selection
                    // ends at the last typed character. A selection reaching into earlier command
                    // lines removes the whole buffer.
                    int removeLength = Math.Min(txCmdTextBox.SelectedText.Length, txCmdCharList.Count);
                    txCmdCharList.RemoveRange(txCmdCharList.Count - removeLength, removeLength);
                }
                else if(txCmdCharList.Count != 0)
                {
                    txCmdCharList.RemoveAt(txCmdCharList.Count - 1);
                }
            }

            else if (e.KeyChar == '\r')
            {
                // Enter is not marked handled, so the box adds a line break. PressUpOrDown later
                // finds that break as the start of the current command. An empty command is still
                // recorded in history.
                TxSendCommand();

                // Write into history list
                List<char> strHistory = new List<char>(txCmdCharList);
                txCmdHistoryList.Add(strHistory);
                // Pointing just past the newest entry makes the next Up show the newest command.
                historyCmdIndex = txCmdHistoryList.Count;

                // Clear current cmd char list
                txCmdCharList.Clear();
            }
            else if (e.KeyChar == ('V' - 'A' + 1)) // Ctrl + V
            {
                string pasteString = Clipboard.GetText();
                if (pasteString.Length > 0)
                {
                    // The box pastes at the caret over the selection, so the buffer, the end of
                    // the box, takes the text at the same place.
                    int bufferStart = txCmdTextBox.TextLength - txCmdCharList.Count;
                    // Example: box "ab\r\ncd" with buffer "cd" gives bufferStart 4. With the caret
                    // at 5 and nothing selected, removeStart and removeEnd are both 5, so the
                    // paste goes into the buffer between c and d. The text is inserted as is,
                    // without the printable filter used for typed keys.
                    int removeStart = Math.Max(txCmdTextBox.SelectionStart, bufferStart);
                    int removeEnd = Math.Max(txCmdTextBox.SelectionStart + txCmdTextBox.SelectionLength, bufferStart);
                    txCmdCharList.RemoveRange(removeStart - bufferStart, removeEnd - removeStart);
                    txCmdCharList.InsertRange(removeStart - bufferStart, pasteString);
                }
            }
            else if (e.KeyChar == ('C' - 'A' + 1)) // Copy Ctrl + C
            {
                string copyStr = txCmdTextBox.SelectedText;
                // Clipboard.SetText throws on an empty string, so an empty selection is skipped.
                if (copyStr != "")
                {
                    Clipboard.SetText(copyStr);
                }
            }
            else if (e.KeyChar >= 0x20 && e.KeyChar <= 0x7E)
            {
                // Only printable ASCII enters the buffer; every other key falls through to the
                // else and is swallowed, so the box never shows it.
                txCmdCharList.Add(e.KeyChar);
            }
            else
            {
                e.Handled = true;
                return;
            }
        }

        private void TxCmdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Both arrows are marked handled, so the caret does not move between lines. Example
            // with history [A, B] and index 2: Up shows B (index 1), Up shows A (0), and a further
            // Up does nothing. Down then shows B (1), Down shows an empty line (2), and a further
            // Down does nothing.
            if(e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                if (historyCmdIndex > 0)
                {
                    historyCmdIndex--;

                    // Get history list string
                    char[] charArray = new char[txCmdHistoryList[historyCmdIndex].Count];
                    txCmdHistoryList[historyCmdIndex].CopyTo(charArray);
                    StringBuilder str = new StringBuilder();
                    for (int i = 0; i < charArray.Length; i++)
                    {
                        str.Append(charArray[i]);
                    }
                    PressUpOrDown(str.ToString());

                    // Update current input list
                    txCmdCharList = new List<char>(txCmdHistoryList[historyCmdIndex]);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                if (historyCmdIndex < txCmdHistoryList.Count - 1)
                {
                    historyCmdIndex++;
                    // Get history list string
                    char[] charArray = new char[txCmdHistoryList[historyCmdIndex].Count];
                    txCmdHistoryList[historyCmdIndex].CopyTo(charArray);
                    StringBuilder str = new StringBuilder();
                    for (int i = 0; i < charArray.Length; i++)
                    {
                        str.Append(charArray[i]);
                    }
                    PressUpOrDown(str.ToString());

                    // Update current input list
                    txCmdCharList = new List<char>(txCmdHistoryList[historyCmdIndex]);
                }
                else if (historyCmdIndex == txCmdHistoryList.Count - 1) // show empty cmd line
                {
                    historyCmdIndex++;
                    PressUpOrDown(string.Empty);
                    txCmdCharList.Clear();
                }
            }
        }

        /// <summary>
        /// Process press up and down event on TxCmdTextBox.
        /// </summary>
        /// <param name="history"></param>
        void PressUpOrDown(string history)
        {
            // Replaces whatever follows the last "\r\n" with the given text. Example: "ab\r\ncd"
            // has pos 2 and length 6. Since 2 < 4, Remove(4, 2) leaves "ab\r\n" before the append.
            // With no break in the box, the whole text is replaced, but only if there is history.
            int pos = txCmdTextBox.Text.LastIndexOf("\r\n");
            // If have input and not enter, and pos < Length - 2, it means the char is not at the end at this moment
            if (pos >= 0)
            {
                if (pos < txCmdTextBox.Text.Length - 2)
                {
                    string sourceText = txCmdTextBox.Text;
                    txCmdTextBox.Text = sourceText.Remove(pos + 2, txCmdTextBox.Text.Length - pos - 2);
                    txCmdTextBox.AppendText(history);
                    txCmdTextBox.Focus();
                    // The caret goes to the end so that the next keys typed continue the buffer,
                    // which is always the tail of the box.
                    txCmdTextBox.Select(txCmdTextBox.TextLength, 0);
                    txCmdTextBox.ScrollToCaret();
                }
                else
                {
                    txCmdTextBox.AppendText(history);
                    txCmdTextBox.Focus();
                    txCmdTextBox.Select(txCmdTextBox.TextLength, 0);
                    txCmdTextBox.ScrollToCaret();
                }
            }
            else // Means no cmd is entered
            {
                if (txCmdHistoryList.Count > 0)
                {
                    txCmdTextBox.Text = history;
                    txCmdTextBox.Focus();
                    txCmdTextBox.Select(txCmdTextBox.TextLength, 0);
                    txCmdTextBox.ScrollToCaret();
                }
            }
        }

        void TxSendCommand()
        {
            if (FromSerialMgr != null)
            {
                // The combo index (0 CR LF, 1 CR, 2 LF, 3 None) is cast straight to SuffixType, so
                // the item order and the enum values must match.
                FromSerialMgr.SendCmd(txCmdCharList, (SuffixType)cmdSuffixComboBox.SelectedIndex);
            }
        }

        private void MainCLIForm_Closing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved into the "MainCLIFormParams" section. Closing is then cancelled
            // and the form hidden, so its list contents, buffer and event subscription survive for
            // the next Show.
            IniFileManager.SaveSettingOrMainParamsToIniFile("MainCLIFormParams", UISettings.m_cliParam, Program.defaultIniFilePath);

            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Clear all messages which are displayed on MainCliForm's rxListbox.
        /// </summary>
        public void ClearLRxistBox()
        {
             // Public, and also called by UpdateRxListBox when the max line count is passed.
             rxListBox.Items.Clear();
        }

        /// <summary>
        /// Key down event for output listbox. Include "Ctrl + S" to file and "Ctrl + X" to clear.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RxListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The name uses the title text after the first "-". The title "Command Line" has no
            // "-", so index is -1 and the whole title is used, giving "Command
            // Line_<yyyy-MM-dd_HH-mm-ss>.log". The name is built on every key and passed with the
            // key and the Ctrl flag to LogEditMgr, which acts on them.
            int index = this.Text.IndexOf("-");
            string name = string.Format("{0}_{1:yyyy-MM-dd_HH-mm-ss}.log", this.Text.Substring(index+1, this.Text.Length-index-1), DateTime.Now);

            LogEditMgr.OutputListBoxKeyDown(e.KeyCode, e.Control, rxListBox, name);
        }

        /// <summary>
        /// Each time the menu opens, its items are enabled to match the selection, the clipboard
        /// and the box contents.
        /// </summary>
        private void TxTextBox_Opened(object sender, EventArgs e)
        {
            if (txCmdTextBox.SelectedText != "")
            {
                txCopyToolStripMenuItem.Enabled = true;
            }
            else
            {
                txCopyToolStripMenuItem.Enabled = false;
            }

            if (Clipboard.ContainsText() == true)
            {
                txPasteToolStripMenuItem.Enabled = true;
            }
            else
            {
                txPasteToolStripMenuItem.Enabled = false;
            }
            if (txCmdTextBox.Text.Length == 0)
            {
                txClearAllToolStripMenuItem.Enabled = false;
            }
            else
            {
                txClearAllToolStripMenuItem.Enabled = true;
            }
        }

        private void TxCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string copyStr = txCmdTextBox.SelectedText;
            if (copyStr != "")
            {
                Clipboard.SetText(copyStr);
            }
        }

        private void TxPasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText() == true)
            {
                // Unlike Ctrl+V, a menu paste is not done by the box itself, so both the box text
                // and the buffer are rebuilt here.
                int cursorPos = txCmdTextBox.SelectionStart;
                string sourceStr = txCmdTextBox.Text;
                // The buffer is the end of the box, so the selected part of it is replaced by the
                // clipboard text at the caret, as in the box.
                int bufferStart = sourceStr.Length - txCmdCharList.Count;
                int removeStart = Math.Max(txCmdTextBox.SelectionStart, bufferStart);
                int removeEnd = Math.Max(txCmdTextBox.SelectionStart + txCmdTextBox.SelectionLength, bufferStart);
                txCmdCharList.RemoveRange(removeStart - bufferStart, removeEnd - removeStart);
                txCmdCharList.InsertRange(removeStart - bufferStart, Clipboard.GetText());
                sourceStr = sourceStr.Remove(txCmdTextBox.SelectionStart, txCmdTextBox.SelectionLength);
                sourceStr = sourceStr.Insert(txCmdTextBox.SelectionStart, Clipboard.GetText());
                txCmdTextBox.Text = sourceStr;
                // The caret lands after the pasted text. For example, a caret at 5 with "xyz"
                // pasted moves to 8.
                txCmdTextBox.SelectionStart = cursorPos + Clipboard.GetText().Length;
            }
        }

       
        private void TxClearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txCmdTextBox.Text = "";
            // The history and historyCmdIndex are left unchanged.
            txCmdCharList.Clear();
        }

        private void RxListBox_Opened(object sender, EventArgs e)
        {
            StringBuilder SelectedStrings = new StringBuilder();
            for (int i = 0; i < rxListBox.SelectedItems.Count; i++)
            {
                SelectedStrings.Append(Environment.NewLine + rxListBox.SelectedItems[i].ToString());
            }
            // Each selected item adds a line break, so Copy is enabled whenever at least one item
            // is selected.
            if (SelectedStrings.ToString() != "")
            {
                rxCopyToolStripMenuItem.Enabled = true;
            }
            else
            {
                rxCopyToolStripMenuItem.Enabled = false;
            }

            if (rxListBox.Items.Count == 0)
            {
                rxClearAllToolStripMenuItem.Enabled = false;
            }
            else
            {
                rxClearAllToolStripMenuItem.Enabled = true;
            }
        }

        private void RxCopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder SelectedStrings = new StringBuilder();
                for (int i = 0; i < rxListBox.SelectedItems.Count; i++)
                {
                    // The copied text starts with a line break, because every item, including the
                    // first, is preceded by Environment.NewLine.
                    SelectedStrings.Append(Environment.NewLine + rxListBox.SelectedItems[i].ToString());
                }
                if (SelectedStrings.ToString() != "")
                {
                    Clipboard.SetText(SelectedStrings.ToString());
                }
            }
            catch (Exception ex)
            {
                // Clipboard failures are traced rather than shown to the user.
                Trace.TraceError("{0}: Exception Message: {1}", DateTime.Now.ToString(), ex.Message);
            }
        }

        private void RxClearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the receive list is cleared; the command box and history are untouched.
            rxListBox.Items.Clear();
        }

       

        private void autoOpenCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as "True" or "False", the form that UpdateUISettings reads back with
            // Convert.ToBoolean.
            UISettings.m_cliParam["AutoOpen"] = autoOpenCheckBox.Checked.ToString();
        }

        private void seperateSaveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_cliParam["SeperatedSave"] = seperateSaveCheckBox.Checked.ToString();
        }

        private void cmdSuffixComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UISettings.m_cliParam["CmdSuffix"] = cmdSuffixComboBox.SelectedIndex.ToString();
        }

        private void mainCliTextBox_TextChanged(object sender, EventArgs e)
        {
            // The raw text is stored, including any unparsable value, and is saved to the ini file
            // on close.
            UISettings.m_cliParam["MainCLIMaxLines"] = mainCliMaxLineTextBox.Text;
        }

        private void MainCLIMaxLineTextBox_LostFocus(object sender, EventArgs e)
        {
            // Passes the 1000000 upper limit and 10000, the same value as the designer's initial
            // text.
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(mainCliMaxLineTextBox, mainCliMaxLineTextBox.Text, 1000000, 10000);
        }

        private void sendCmdButton_Click(object sender, EventArgs e)
        {
            // Unlike Enter, Send neither clears the buffer nor adds a line break to the box. The
            // command stays current, so a later Enter sends it again and records it a second time.
            TxSendCommand();

            // Write into history list
            List<char> strHistory = new List<char>(txCmdCharList);
            txCmdHistoryList.Add(strHistory);
            historyCmdIndex = txCmdHistoryList.Count;
        }

        private void MainCLIMaxLineTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e != null)
            {
                // Allows digits, commas and control keys such as backspace; every other character
                // is blocked.
                if (e.KeyChar != '\b' && e.KeyChar != ',' && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        private void cliLineNoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_cliParam["CLIShowLineNumber"] = cliLineNoCheckBox.Checked.ToString();
        }
    }
}
