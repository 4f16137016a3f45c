/*
 * Hosts an interactive core-dump debugger: on load it parses registers, dumps the data and buffer
 * SRAM, then loads map and HTM link files and hands their function and variable tables to the dump
 * manager. The command box accepts "--call" and "--var" commands and forwards them to the manager.
 * Results come back through the manager's display event, which is marshalled onto the UI thread
 * and written into the read-only output box by the Display* helpers. All output goes through one
 * append-only text box, which is cleared when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LogDecodeCoreLib.CoreDump;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace DebugAnalyzer
{
    public partial class DebugCoreDumpForm : Form
    {
        /// <summary>
        /// Created once in the Load handler and reused afterwards; all parsing and the display
        /// event come from it.
        /// </summary>
        private DebugDumpMgr m_debugDmpMgr;

        /// <summary>
        /// Also created lazily in Load; its function and variable dictionaries are handed to the
        /// dump manager once both link files are loaded.
        /// </summary>
        private LinkFileMgr m_linkFileMgr;

        /// <summary>
        /// Copies of the caller's lists, taken in the constructor, so later changes to those lists
        /// do not reach this form.
        /// </summary>
        private string[] m_htmFilePaths;

        private string[] m_mapFilePaths;

        private string m_coreDumpFilePath = string.Empty;

        /// <summary>
        /// Name of the variable from the most recent "--var" command.
        /// </summary>
        private string m_variable = string.Empty;

        /// <summary>
        /// Set by "--var" before each parse request and read later by DisplayVariable, so the width
        /// of the returned values follows the last command.
        /// </summary>
        private bool m_isByte = true; //To distinguish print variable's is BYTE or WORD

        public DebugCoreDumpForm(string coreDumpPath, List<string> htmPaths, List<string> mapPaths)
        {
            InitializeComponent();

            m_coreDumpFilePath = coreDumpPath;
            // ToArray copies the lists, and a null list throws here before the form is shown.
            m_htmFilePaths = htmPaths.ToArray();
            m_mapFilePaths = mapPaths.ToArray();
        }

        private void DebugCoreDumpForm_Load(object sender, EventArgs e)
        {
            if (m_debugDmpMgr == null)
            {
                m_debugDmpMgr = new DebugDumpMgr(m_coreDumpFilePath);
                m_debugDmpMgr.DisplayCallingStackEvent += new DebugDumpMgr.DisplayCallingStackHandler(DebugDmpMgr_DisplayCallingStackEvent);
            }

            if (m_linkFileMgr == null)
            {
                m_linkFileMgr = new LinkFileMgr();
            }

            // Each task is waited on at once, so the steps run strictly in order and the UI thread
            // stays blocked until all of them finish.
            Task parseRegisterTask = Task.Factory.StartNew(() =>
            {
                m_debugDmpMgr.ParseRegister();
            });
            parseRegisterTask.Wait();

            var dumpDataAndBufferSRAMTask = Task.Factory.StartNew(() =>
            {
                return m_debugDmpMgr.DumpDataAndBufferSRAM();
            });
            dumpDataAndBufferSRAMTask.Wait();
            // The command box stays disabled unless the SRAM dump succeeds, so no command can
            // reach the manager without dumped memory; on failure the second tuple item carries
            // the error text.
            if (dumpDataAndBufferSRAMTask.Result.Item1 == ParseCoreDumpRst.SUCCESS)
            {
                DisplayInfoMsg("Dump SRAM success.");
                DisplayInfoMsg("Data SRAM: " + m_debugDmpMgr.DataSramFile);
                DisplayInfoMsg("Buffer SRAM: " + m_debugDmpMgr.BufferSramFile);
                debugCmdTextBox.Enabled = true;
            }
            else
            {
                DisplayErrorMsg(dumpDataAndBufferSRAMTask.Result.Item2);
            }

            // The map file is loaded before the HTM file, and both before the dictionaries are
            // handed over below.
            Task loadMapFileTask = Task.Factory.StartNew(() =>
            {
                m_linkFileMgr.LoadMapFile(m_mapFilePaths);
            });
            loadMapFileTask.Wait();

            Task loadHtmFileTask = Task.Factory.StartNew(() =>
            {
                m_linkFileMgr.LoadHTMFile(m_htmFilePaths);
            });
            loadHtmFileTask.Wait();

            // Key events are only handled after Load returns, so these tables are in place before
            // any command runs.
            m_debugDmpMgr.CallingStackFuncDict = m_linkFileMgr.FuncInfoDict;
            m_debugDmpMgr.AllVarDict = m_linkFileMgr.VarInfoDict;
        }

        /// <summary>
        /// Routes each manager notification by its display type; types not listed here are ignored.
        /// </summary>
        private void DebugDmpMgr_DisplayCallingStackEvent(object sender, DisplayEventArgs e)
        {
            DisplayType dType = e.DType;

            switch (dType)
            {
                case DisplayType.CALLING_STACK:

                    Action del_display_CallingStack = () =>
                    {
                        DisplayCallingStack(e.CallingFunctions, e.LrAddress);
                    };
                    // Invoke runs the delegate on the UI thread and waits for it, so the text box
                    // is only touched from the thread that owns it.
                    this.Invoke(del_display_CallingStack);
                    break;
                case DisplayType.VARIABLE:

                    Action del_display_variable = () =>
                    {
                        DisplayVariable(e.LrAddress, e.VarValues);
                    };
                    this.Invoke(del_display_variable);
                    break;
                case DisplayType.INFO:

                    Action del_display_info_msg = () =>
                    {
                        DisplayInfoMsg(e.Msg);
                    };
                    this.Invoke(del_display_info_msg);
                    break;

                case DisplayType.WARNING:

                    Action del_display_warning_msg = () =>
                    {
                        DisplayWarningMsg(e.Msg);
                    };
                    this.Invoke(del_display_warning_msg);
                    break;

                case DisplayType.ERROR:

                    Action del_display_error_msg = () =>
                    {
                        DisplayErrorMsg(e.Msg);
                    };
                    this.Invoke(del_display_error_msg);
                    break;
            }
        }

        /// <summary>
        /// Prints one line, the first address followed by every value. For example, in byte mode
        /// with address 0x2000 and values 0 and 0x1A it prints "0x00002000:  00 1A". The address
        /// list must hold at least one entry.
        /// </summary>
        private void DisplayVariable(List<int> addrs, List<int> vars)
        {
            string message = string.Format("0x{0:X8}: ", addrs[0]);
            string emptyContent = m_isByte ? " 00" : " 00000000";
            string contentformat = m_isByte ? " {0:X2}" : " {0:X8}";

            foreach (int varValue in vars)
            {
                if (varValue == 0)
                {
                    message += emptyContent;
                }
                else
                {
                    message += string.Format(contentformat, varValue);
                }
            }

            PrintMsg(message);
        }

        private void DisplayInfoMsg(string msg)
        {
            string message = "[INFO] " + msg;
            PrintMsg(message);
        }

        private void DisplayWarningMsg(string msg)
        {
            string message = "[WARNING] " + msg;
            PrintMsg(message);
        }

        private void DisplayErrorMsg(string msg)
        {
            string message = "[ERROR] " + msg;
            PrintMsg(message);
        }

        /// <summary>
        /// Prints the call chain with the list order reversed, each level indented three more
        /// spaces and joined to the one above by a "|" line and a "---&gt;" arrow. The first entry
        /// has no arrow, since arrow is still empty.
        /// </summary>
        private void DisplayCallingStack(List<string> functionList, List<int> addrList)
        {
            PrintMsg("******************************************************************************");
            parseRstTextBox.AppendText("Calling Sequence\r\n");

            // Reverse works in place, so the lists inside the event arguments are reversed as
            // well.
            functionList.Reverse();
            addrList.Reverse();

            string arrow = string.Empty;

            for (int index = 0; index < functionList.Count; index++)
            {
                int count = 0;
                string emptyStr = string.Empty;

                while (count < index)
                {
                    emptyStr += "   ";
                    count++;
                }

                if (count != 0)
                {
                    parseRstTextBox.AppendText(emptyStr + "|\r\n");
                    arrow = emptyStr + "---> ";
                }
                else
                {
                    parseRstTextBox.AppendText(emptyStr + "\r\n");
                }

                parseRstTextBox.AppendText(arrow);

                // Each entry must contain "_#_" between the function name and the source file
                // name; "main_#_app" prints as "main (src file: app.c)".
                int idx = functionList[index].IndexOf("_#_");
                string funcName = functionList[index].Substring(0, idx);
                string srcFile = functionList[index].Substring(idx + 3, functionList[index].Length - idx - 3);

                parseRstTextBox.AppendText(string.Format("{0} (src file: {1}.c)       LR_addr: 0x{2:x8}\r\n", funcName, srcFile, addrList[index]));
            }

            parseRstTextBox.AppendText("\r\n");
            PrintMsg("******************************************************************************");
            parseRstTextBox.AppendText("\r\n");
        }

        private void DisplayAddress()
        {

        }

        private void PrintMsg(string msg)
        {
            parseRstTextBox.AppendText(msg + "\r\n");
            parseRstTextBox.AppendText("\r\n");
        }

        private void DebugCoreDumpForm_Closing(object sender, FormClosingEventArgs e)
        {
            debugCmdTextBox.Text = string.Empty;
            parseRstTextBox.Text = string.Empty;
        }

        private void DebugCmdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Trim keeps leading spaces from producing an empty first argument, and the split
                // treats any run of whitespace as one separator. An empty box yields one empty
                // argument, which matches no command.
                string[] arguments = Regex.Split(debugCmdTextBox.Text.Trim(), @"\s{1,}");
                string command = arguments[0];

                switch (command)
                {
                    case "--call":
                        // Earlier results are cleared before the current function and then the
                        // calling stack are parsed.
                        m_debugDmpMgr.ClearDebugInfo();
                        m_debugDmpMgr.ParseCurrFunc();
                        m_debugDmpMgr.ParseCallingStack();
                        break;

                    case "--var":
                        if (arguments.Length == 1)
                        {
                            PrintMsg("[ERROR] No parameter after \"--val\"");
                            break;
                        }

                        // The width flag is set before the parse call because DisplayVariable
                        // reads it when the manager reports the values.
                        if (arguments.Length == 2)//Means default is BYTE
                        {
                            m_isByte = true;
                            m_variable = arguments[1];
                            m_debugDmpMgr.ParseVariableContent(m_variable, VarType.BYTE);
                            break;
                        }
                        
                        if (arguments.Length == 3)
                        {
                            m_variable = arguments[1];
                            // The type word is matched case-sensitively, and a "--var" with more
                            // than two parameters is ignored.
                            if (arguments[2] == "WORD")
                            {
                                m_isByte = false;
                                m_debugDmpMgr.ParseVariableContent(m_variable, VarType.WORD);
                            }
                            else if (arguments[2] == "BYTE")
                            {
                                m_isByte = true;
                                m_debugDmpMgr.ParseVariableContent(m_variable, VarType.BYTE);
                            }
                            else
                            {
                                PrintMsg(string.Format(@"[ERROR] Please check your parameter after {0}, it should be |""WORD"" or ""BYTE""", arguments[1]));
                            }
                            break;
                        }

                        break;
                }
            }
        }
    }
}
