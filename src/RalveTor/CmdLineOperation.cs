/*
 * Parses command-line options and pushes each value into the main dialog, the settings dialog, the
 * serial port settings and a few static flags, recording a name for most handled options in
 * argsHasSet. Options are matched exactly. Value-taking options read the next argument, which
 * HasParamValue checks as text or decoderCheckOutput reads as a boolean, and unknown arguments are
 * skipped. After the loop, a configuration file is loaded: first the -config file, then
 * default.cfg beside the executable. The decoder is then restarted. A malformed option, a missing
 * value or an absent file prints a console message and ends the process through one of the
 * OutputError helpers.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Globalization;
using DebugAnalyzer.Presenters;
using DebugAnalyser.Common;


namespace RalveTor
{
    /// <summary>
    /// This class store all variables about cmd line parameters or options.
    /// These variables can be modified by changing parameters througth cmd line.
    /// </summary>
    static class CmdLineOperation
    {
        /// <summary>
        /// Win 32 api.
        /// </summary>
        private const Int32 STD_INPUT_HANDLE = -10;

        private static bool cmdWithUI = true;
        /// <summary>
        /// True only when neither a -config file nor default.cfg was found; it is set in
        /// CmdParamAnalysis's finally block.
        /// </summary>
        public static bool NoCfgFile
        {
            get
            {
                return noCfgFile;
            }
        }

        /// <summary>
        /// If this is selected, all chosen parameters will be saved as a configure file.
        /// </summary>
        private static bool cmdUpdateCfg = false;
        /// <summary>
        /// Set by -ucfg and false unless that option is given with a true value.
        /// </summary>
        public static bool CmdUpdateCfg
        {
            get
            {
                return cmdUpdateCfg;
            }
        }

        /// <summary>
        /// Store the last trace files' save path.
        /// </summary>
        private static string saveFilePath = string.Empty;

        /// <summary>
        /// If a configure file is not exist, use this variable.
        /// </summary>
        private static bool noCfgFile = false;

        /// <summary>
        /// Store parameters to be used.
        /// </summary>
        public static ArrayList argsHasSet = null;

        /// <summary>
        /// Write-only. The -fp option sets Program.saveFilePath directly instead of this field.
        /// </summary>
        public static string SaveFilePath
        {
            set
            {
                saveFilePath = value;
            }
        }

        public static bool CmdWithUI
        {
            get { return cmdWithUI; }
            set { cmdWithUI = value; }
        }

        /// <summary>
        /// According to the cmdArgs, decide what would be done by our program.
        /// 
        /// According to the settingInstance, set serial port parameters.
        /// </summary>
        /// <param name="cmdArgs">Input cmdArgs to be checked
        /// Should be called at the begining of program
        /// To have evaluation about cmd parameters</param>
        /// <param name="settingInstance">Serial port setting dialog</param>
        /// <param name="mainInstance">Main dialog</param>
        public static void CmdParamAnalysis(string[] cmdArgs, SettingsDlg settingInstance, MainDlg mainInstance)
        {
            // i is declared outside the loop so the catch block can name the option that was being
            // processed when an exception escaped.
            int i = 0;
            // Stays empty unless -config is given; the finally block falls back to default.cfg
            // when it is empty.
            string configFilePath = String.Empty;

            // Recreated on every call, so only names from this parse remain. Entries repeat if an
            // option is repeated, and -fs or -fu each add both DecUsb and DecSerial.
            argsHasSet = new ArrayList();
            try
            {
                #region check parameters 
                // The loop header has no increment. Each case advances i past the option and its
                // value, by 1, by 2 or to the index returned by decoderCheckOutput, so a case that
                // did not advance i would loop forever.
                for (i = 0; i < cmdArgs.Length; )
                {
                    int j = 0;
                    bool tmp = true;
                    // Matching is exact and case-sensitive, so -FS or a stray value falls to
                    // default and is skipped without error.
                    switch (cmdArgs[i])
                    {
                        #region prior option check
                        //configure file path 
                        case "-ucfg":
                            // Boolean options take the next argument as their value. Example:
                            // -ucfg true sets cmdUpdateCfg and moves i by 2. -ucfg is not recorded
                            // in argsHasSet.
                            decoderCheckOutput(cmdArgs, i, cmdUpdateCfg, out tmp, out j);
                            cmdUpdateCfg = tmp;
                            i = j;
                            break;

                        case "-fs":
                            // -fs takes no value. It selects serial decoding, clears the USB
                            // choice and advances i by one.
                            mainInstance.decodeFromUsbRadioButton.Checked = false;
                            argsHasSet.Add("DecUsb");
                            mainInstance.decodeFromSerialRadioButton.Checked = true;
                            argsHasSet.Add("DecSerial");
                            i++;
                            break;

                        case "-fu":
                            mainInstance.decodeFromSerialRadioButton.Checked = false;
                            argsHasSet.Add("DecSerial");
                            mainInstance.decodeFromUsbRadioButton.Checked = true;
                            argsHasSet.Add("DecUsb");
                            i++;
                            break;

                        //output sign for the three files
                        case "-df":
                            // The current property value is passed only as a fallback, because a
                            // non-boolean value ends the process before the fallback could be
                            // used.
                            decoderCheckOutput(cmdArgs, i, mainInstance.BDecodedFile, out tmp, out j);
                            mainInstance.BDecodedFile = tmp;
                            argsHasSet.Add("SaveDecodedLogFile");
                            i = j;
                            break;

                        case "-rf":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BRawFile, out tmp, out j);
                            mainInstance.BRawFile = tmp;
                            argsHasSet.Add("SaveRawFile");
                            i = j;
                            break;
                        case "-ln":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BLineNumber, out tmp, out j);
                            mainInstance.BLineNumber = tmp;
                            argsHasSet.Add("LineNumber");
                            i = j;
                            break;

                        case "-sn":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BSeqNumber, out tmp, out j);
                            mainInstance.BSeqNumber = tmp;
                            argsHasSet.Add("SequenceNumber");
                            i = j;
                            break;

                        case "-ts":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BTimeStamp, out tmp, out j);
                            mainInstance.BTimeStamp = tmp;
                            argsHasSet.Add("TimeStamp");
                            i = j;
                            break;

                        case "-it":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BInternalTime, out tmp, out j);
                            mainInstance.BInternalTime = tmp;
                            argsHasSet.Add("InternalTime");
                            i = j;
                            break;

                        case "-sf":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BSnoopFile, out tmp, out j);
                            mainInstance.BSnoopFile = tmp;
                            argsHasSet.Add("SaveSnoopFile");
                            i = j;
                            break;

                        case "-ei":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BEllisysInjection, out tmp, out j);
                            mainInstance.BEllisysInjection = tmp;
                            argsHasSet.Add("EllisysInjection");
                            i = j;
                            break;

                        case "-se":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BWindowsDebug, out tmp, out j);
                            mainInstance.BWindowsDebug = tmp;
                            argsHasSet.Add("ShowErrors");
                            i = j;
                            break;

                        case "-sl":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BShowLogs, out tmp, out j);
                            mainInstance.BShowLogs = tmp;
                            argsHasSet.Add("ShowLogs");
                            i = j;
                            break;
                        case "-rt":
                            decoderCheckOutput(cmdArgs, i, mainInstance.BRealtimeDecode, out tmp, out j);
                            mainInstance.BRealtimeDecode = tmp;
                            argsHasSet.Add("RealtimeDecode");
                            i = j;
                            break;

                        case "-so":
                            HasParamValue(cmdArgs, i);
                            // The value is 1-based: 1 minus 1 gives Orientation.Horizontal and 2
                            // gives Orientation.Vertical. Other numbers are cast without a range
                            // check. A non-number throws FormatException, which the outer catch
                            // reports against -so.
                            mainInstance.ListBoxSplitOr = (Orientation)(int.Parse(cmdArgs[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture) - 1);
                            argsHasSet.Add("ShowSpiltOrientation");
                            i += 2;
                            break;

                        case "-lt":
                            HasParamValue(cmdArgs, i);
                            // The values 1, 2 and 3 choose which panels are collapsed and set the
                            // status text. The argument is parsed again for each comparison, and
                            // any other number exits with a wrong-parameter error.
                            if (int.Parse(cmdArgs[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture) == 1)
                            {
                                mainInstance.BPanel1Collapsed = false;
                                mainInstance.BPanel2Collapsed = true;
                                mainInstance.StripStatus = "ARM";
                            }
                            else if (int.Parse(cmdArgs[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture) == 2)
                            {
                                mainInstance.BPanel1Collapsed = true;
                                mainInstance.BPanel2Collapsed = false;
                                mainInstance.StripStatus = "DSP";
                            }
                            else if (int.Parse(cmdArgs[i + 1], NumberStyles.Integer, CultureInfo.InvariantCulture) == 3)
                            {
                                mainInstance.BPanel1Collapsed = false;
                                mainInstance.BPanel2Collapsed = false;
                                mainInstance.StripStatus = "ARM and DSP";
                            }
                            else
                            {
                                OutputError1AndExit(cmdArgs[i]);
                            }
                            argsHasSet.Add("ShowLogType");
                            i += 2;
                            break;

                        case "-sp":
                            HasParamValue(cmdArgs, i);
                            // The name goes to SerialPortSetting.CmdSetPortName together with the
                            // port combo box; nothing here checks it beyond HasParamValue.
                            DebugAnalyser.JalvoVel.SerialPortSetting.CmdSetPortName(cmdArgs[i + 1], mainInstance.MPortComboBox);
                            argsHasSet.Add("Port");
                            i += 2;
                            break;

                        case "-br":
                            HasParamValue(cmdArgs, i);
                            // Baud rate, parity, stop bits and flow control are handed to the
                            // settings dialog as raw strings; only HasParamValue checks them here.
                            settingInstance.SetBaudrateCmd(cmdArgs[i + 1]);
                            argsHasSet.Add("Baud");
                            i += 2;
                            break;

                        case "-pr":
                            HasParamValue(cmdArgs, i);
                            settingInstance.SetParityName(cmdArgs[i + 1]);
                            argsHasSet.Add("Parity");
                            i += 2;
                            break;

                        case "-sb":
                            HasParamValue(cmdArgs, i);
                            settingInstance.SetStopBits(cmdArgs[i + 1]);
                            argsHasSet.Add("Stop");
                            i += 2;
                            break;

                        case "-fc":
                            HasParamValue(cmdArgs, i);
                            settingInstance.SetFlc(cmdArgs[i + 1]);
                            argsHasSet.Add("Flc");
                            i += 2;
                            break;

                        case "-ar":
                            HasParamValue(cmdArgs, i);
                            // Trace and index file options need an existing file. File.Exists
                            // returns false instead of throwing for an empty or malformed path, so
                            // such a path also ends in OutputError2AndExit with exit code 1.
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.ARMROMTraceTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMROMTraceFile");
                            i += 2;
                            break;

                        case "-ri":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.ROMIndexTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMROMIndexFile");
                            i += 2;
                            break;

                        case "-aa":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.ARMAppTraceTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMAppTraceFile");
                            i += 2;
                            break;

                        case "-ap":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.ARMPatchTraceTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMPatchTraceFile");
                            i += 2;
                            break;

                        case "-pi":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.patchIndexTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMPatchIndexFile");
                            i += 2;
                            break;

                        case "-ae":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.ARMPatchTraceExtensionTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("ARMPatchExtTraceFile");
                            i += 2;
                            break;

                        case "-da":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.DSPAppTraceTextBoxProp = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("DSPAppTraceFile");
                            i += 2;
                            break;

                        case "-du":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.DSPAudioTraceTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("DSPAudioTraceFile");
                            i += 2;
                            break;

                        case "-dv":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.DSPVoiceTraceTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("DSPVoiceTraceFile");
                            i += 2;
                            break;

                        case "-dp":
                            HasParamValue(cmdArgs, i);
                            if (File.Exists(cmdArgs[i + 1]))
                            {
                                settingInstance.DSPPatchTextBox.Text = cmdArgs[i + 1];
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[i + 1]);
                            }
                            argsHasSet.Add("DSPPatchTraceFile");
                            i += 2;
                            break;

                        case "-ce":
                            decoderCheckOutput(cmdArgs, i, MainDlg.UseHCIParse, out tmp, out j);
                            // The chained assignment gives the parsed value to both the static
                            // MainDlg.UseHCIParse and the settings check box.
                            MainDlg.UseHCIParse = settingInstance.HCICmdEvtParse.Checked = tmp;
                            argsHasSet.Add("ParseHCICmdEvt");
                            i = j;
                            break;

                        case "-ud":
                            decoderCheckOutput(cmdArgs, i, settingInstance.showUndecodedCheckBox.Checked, out tmp, out j);
                            settingInstance.showUndecodedCheckBox.Checked = tmp;
                            argsHasSet.Add("ShowUndecoded");
                            i = j;
                            break;

                        case "-fp":
                            HasParamValue(cmdArgs, i);
                            // The folder is not checked for existence. It also becomes
                            // Program.saveFilePath, the folder in which
                            // BtsnoopClass.btsnoop_create_file creates its capture file.
                            string outputPath = cmdArgs[i + 1];
                            settingInstance.outputPathTextBox.Text = outputPath;
                            Program.saveFilePath = outputPath;
                            argsHasSet.Add("OutputPath");

                            i += 2;
                            break;

                        case "-config":         //use configure file 
                            HasParamValue(cmdArgs, i);
                            // Only the path is stored here; the file is read in the finally block
                            // after every other option has been applied. If -config is repeated,
                            // the last path wins.
                            configFilePath = cmdArgs[i + 1];
                            i += 2;
                            break;

                        default:
                            // Unknown arguments are passed over one at a time without an error.
                            i++;
                            break;
                        #endregion
                    }
                }
                #endregion

                // Returning here still runs the finally block, which loads the configuration and
                // restarts the decoder.
                return;
            }
            catch (Exception)
            {
                // An exception from an option handler lands here with i still at the option name,
                // because i advances only after a handler succeeds. Example: -df as the last
                // argument throws IndexOutOfRangeException in decoderCheckOutput, and the error
                // reports -df.
                OutputError1AndExit(cmdArgs[i]);
            }
            finally
            {
                #region check if the configure file is exist 
                // Environment.Exit called inside a try or catch skips pending finally blocks, so
                // this block runs only when the loop finishes without exiting. The order of
                // precedence is an explicit -config file, which must exist, then default.cfg
                // beside the executable, then no file at all.
                if (configFilePath.Length > 0)
                {
                    if (File.Exists(configFilePath))
                    {
                        // Settings-dialog parameters are read first, then main-dialog parameters.
                        // Every branch calls SetTraceFiles, whether or not a configuration was
                        // loaded.
                        SettingsDlgPresenter.ReadSettingsDlgParameters(configFilePath);
                        MainDlgPresenter.ReadMainDlgParameters(configFilePath);
                        settingInstance.SetTraceFiles();
                    }
                    else
                    {
                        OutputError2AndExit(configFilePath);
                    }
                }
                else if (File.Exists(Program.ExecutePath + @"\default.cfg"))
                {
                    SettingsDlgPresenter.ReadSettingsDlgParameters(Program.ExecutePath + @"\default.cfg");
                    MainDlgPresenter.ReadMainDlgParameters(Program.ExecutePath + @"\default.cfg");
                    settingInstance.SetTraceFiles();
                }
                else
                {
                    // No configuration was found anywhere; this is what NoCfgFile reports.
                    noCfgFile = true;
                    settingInstance.SetTraceFiles();
                }
                #endregion

                // Runs after all options and any configuration have been applied, so the decoder
                // restarts with the final values.
                mainInstance.ReStartDecoder();
            }
        }

        /// <summary>
        /// Check the parameter of cmd line's first several letters.
        /// </summary>
        /// <param name="args">Total cmd parameters.</param>
        /// <param name="index">Character "-" index.</param>
        private static void HasParamValue(string[] args, int index)
        {
            try
            {
                // A value must exist and must not start with '-', so a following option name, or a
                // negative number such as -1, is rejected.
                if ((args[index + 1].Substring(0, 1)) == "-")
                {
                    OutputError1AndExit(args[index]);
                }
            }
            catch (Exception)
            {
                // Reached for a missing argument, where the index is out of range, or for an empty
                // string, where Substring(0, 1) throws.
                OutputError1AndExit(args[index]);
            }
        }

        /// <summary>
        /// Reads the boolean value that follows the current cmd parameter.
        /// </summary>
        /// 
        /// <param name="args">Total parameters from cmd.</param>
        /// <param name="index">Current cmd parameter.</param>
        /// <param name="defaultPara">Default parameter for radio button.</param>
        /// <param name="isSelected">Output parameter for radio button's checked status.</param>
        /// <param name="outIndex">Next parameter from cmd parameters.</param>
        private static void decoderCheckOutput(string[] args, int index, bool defaultPara, out bool isSelected, out int outIndex)
        {
            try
            {
                // Convert.ToBoolean accepts only the texts true or false, ignoring case and
                // surrounding white space; 1, yes or on throw FormatException. A missing value
                // throws IndexOutOfRangeException, which this method does not catch and which
                // reaches CmdParamAnalysis's catch.
                isSelected = Convert.ToBoolean(args[index + 1], CultureInfo.InvariantCulture);
                outIndex = index + 2;
            }
            catch (FormatException)
            {
                // The out parameters must be assigned on every path for the method to compile.
                // These values are never used, because OutputError1AndExit ends the process.
                isSelected = defaultPara;
                outIndex = index + 1;
                OutputError1AndExit(args[index]);
            }
        }

        /// <summary>
        /// Used if the cmd parameter is wrong.
        /// </summary>
        /// <param name="arg">Wrong parameter.</param>
        private static void OutputError1AndExit(string arg)
        {
            // Writes to the console, sends an Enter keystroke to the window that has focus, then
            // exits with the WrongParameter code.
            System.Console.WriteLine("\nParameter " + arg + " is wrong, please check.");
            System.Windows.Forms.SendKeys.SendWait("{ENTER}");
            Environment.Exit((int)CommonClass.MainErrorCode.WrongParameter);
        }

        /// <summary>
        /// Used if the path of file is not correct.
        /// </summary>
        private static void OutputError2AndExit(string path)
        {
            Console.WriteLine("\nThe file " + path + " is not exist, please check.");
            SendKeys.SendWait("{ENTER}");
            // File errors exit with the literal code 1 instead of a MainErrorCode value.
            Environment.Exit(1);
        }

        /// <summary>
        /// Used if the selection of decoding method is not correct.
        /// </summary>
        public static void OutputError3AndExit(string arg)
        {
            // Uses the same console, Enter keystroke and exit sequence as the other helpers, with
            // the UnselectedDecoderInput exit code.
            System.Console.WriteLine("\nPlease use  to set \"Decode From Serial\" or \"Decode From USB.");
            SendKeys.SendWait("{ENTER}");
            Environment.Exit((int)CommonClass.MainErrorCode.UnselectedDecoderInput);
        }
    }
}
