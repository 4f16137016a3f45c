/*
 * Parses the command-line options into two override dictionaries, one for main options and one for
 * settings. It then merges them with an ini file and with the live parameter dictionaries before
 * starting the main dialog. Options are handled left to right, and each case moves the index past
 * the option and, if it takes one, past its value; flag options go through decoderCheckOutput and
 * valued options through HasParamValue. An invalid option, a missing file or a parse exception
 * prints a message and ends the process with a nonzero exit code. A "-pipname" option also starts
 * a background pipe server, and that server's exit event shuts the application down.
 */
using System;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using DebugAnalyzer.Common;

namespace DebugAnalyzer
{
    static class CmdLineOperation
    {
        /// <summary>
        /// Decides whether the merged parameters are written back to the default ini file at the
        /// end of CmdParamAnalysis; "-ucfg" sets it, and as a static field it keeps its value
        /// across calls.
        /// </summary>
        private static bool cmdUpdateCfg = false;
        /// <summary>
        /// Name given with "-pipname"; StartPipServer reads it, so it must be assigned before that
        /// call.
        /// </summary>
        private static string pipName = string.Empty;
        /// <summary>
        /// StartPipServer creates the pipe server and its worker thread; OnExitReceived joins the
        /// thread and clears this reference.
        /// </summary>
        private static PipServer pipServer = null;
        private static Thread pipThread = null;

        /// <summary>
        /// Reads cmdArgs, applies the overrides to mainParamDict and settingParamDict in place,
        /// optionally saves them, and then calls mainInstance.Start. Flag options look up their
        /// current value in the passed-in dictionaries, so those dictionaries must already hold
        /// every key the options use; otherwise a KeyNotFoundException ends the run through the
        /// catch below.
        /// </summary>
        public static void CmdParamAnalysis(string[] cmdArgs, MainDlg mainInstance, Dictionary<string, string> mainParamDict, Dictionary<string, string> settingParamDict)
        {
            // Index of the option being handled, kept outside the loop so the catch can name the
            // argument that failed.
            int loopRun = 0;
            string ConfigParamFilePath = string.Empty;
            Dictionary<string, string> cmdMainParamDict = new Dictionary<string, string>();
            Dictionary<string, string> cmdSettingParamDict = new Dictionary<string, string>();
            Dictionary<string, string> settingParamDictFromIniFile;
            Dictionary<string, string> mainParamDictFromIniFile;

            try
            {
                // Each case advances k itself: past the option, and past its value when it has one.
                for (int k = 0; k < cmdArgs.Length; )
                {
                    loopRun = k;
                    int index = 0;
                    bool selectedParam = true;
                    switch (cmdArgs[k])
                    {
                        // "-ucfg" takes a boolean, and its fallback is the current cmdUpdateCfg
                        // value.
                        case "-ucfg":
                            decoderCheckOutput(cmdArgs, k, cmdUpdateCfg, out selectedParam, out index);
                            cmdUpdateCfg = selectedParam;
                            k = index;
                            break;
                        // "-fs" and "-fu" both add the same three DecodeFrom keys, so giving both,
                        // or either one twice, makes Dictionary.Add throw, and the catch exits the
                        // process.
                        case "-fs":
                            cmdMainParamDict.Add("DecodeFromSerial", "true");
                            cmdMainParamDict.Add("DecodeFromUSB", "false");
                            cmdMainParamDict.Add("DecodeFromFile", "false");
                            k++;
                            break;
                        case "-fu":
                            cmdMainParamDict.Add("DecodeFromSerial", "false");
                            cmdMainParamDict.Add("DecodeFromUSB", "true");
                            cmdMainParamDict.Add("DecodeFromFile", "false");
                            k++;
                            break;
                        case "-df":
                            // For a flag option, decoderCheckOutput parses the next argument as a
                            // boolean and returns the index after it; for example, "-df false"
                            // stores "False" and moves k by two. The stored text comes from
                            // bool.ToString, so it is "True" or "False" whatever case was typed.
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isSaveLogFile"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isSaveLogFile", selectedParam.ToString());
                            k = index;
                            break;
                        case "-rf":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isSaveRawFile"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isSaveRawFile", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ln":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isShowLineNumber"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isShowLineNumber", selectedParam.ToString());
                            k = index;
                            break;
                        case "-sn":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isShowSeqNumber"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isShowSeqNumber", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ts":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isParseTimeStamp"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isParseTimeStamp", selectedParam.ToString());
                            k = index;
                            break;
                        case "-it":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isShowInternalTime"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isShowInternalTime", selectedParam.ToString());
                            k = index;
                            break;
                        case "-sf":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isSaveSnoopFile"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isSaveSnoopFile", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ei":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isUseEllisysInject"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isUseEllisysInject", selectedParam.ToString());
                            k = index;
                            break;
                        case "-sl":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isShowLogs"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isShowLogs", selectedParam.ToString());
                            k = index;
                            break;
                        case "-rt":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(mainParamDict["isRealtimeDecode"]), out selectedParam, out index);
                            cmdMainParamDict.Add("isRealtimeDecode", selectedParam.ToString());
                            k = index;
                            break;
                        // Valued options first check through HasParamValue that a value follows
                        // and that it doesn't start with "-". The value is then stored as text
                        // with no further checks.
                        case "-so":
                            HasParamValue(cmdArgs, k);
                            cmdMainParamDict.Add("SplitOrientation", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-lt":
                            HasParamValue(cmdArgs, k);
                            // Only 1, 2 or 3 are accepted: "-lt 2" is stored, "-lt 4" exits with
                            // code 1, and a value that is not a number makes int.Parse throw into
                            // the catch below.
                            if (int.Parse(cmdArgs[k + 1]) >= 1 && int.Parse(cmdArgs[k + 1]) <= 3)
                            {
                                cmdMainParamDict.Add("ShowLogType", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError1AndExit(cmdArgs[k]);
                            }
                            k += 2;
                            break;
                        case "-sp":
                            HasParamValue(cmdArgs, k);
                            // The same port name is stored under both serial port keys.
                            cmdSettingParamDict.Add("SerialPortName", cmdArgs[k + 1]);
                            cmdSettingParamDict.Add("FixedSerialPortName", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-br":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("BaudRate", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-pr":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("Parity", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-sb":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("StopBits", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-fc":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("FlowControl", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        // File options store the path only if File.Exists finds it; otherwise the
                        // process exits with code 1 and names the path.
                        case "-ar":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("ROMTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-ri":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("ROMIndexFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-aa":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("AppTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-ap":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("PatchTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-pi":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("PatchIndexFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-ae":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("PatchExtensionTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-da":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("DAppTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-du":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("DAudioTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-dv":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("DVoiceTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        case "-dp":
                            HasParamValue(cmdArgs, k);
                            if (File.Exists(cmdArgs[k + 1]))
                            {
                                cmdSettingParamDict.Add("DPatchTraceFile", cmdArgs[k + 1]);
                            }
                            else
                            {
                                OutputError2AndExit(cmdArgs[k + 1]);
                            }
                            k += 2;
                            break;
                        // These flags take their fallback values from settingParamDict rather than
                        // mainParamDict, and they go into the settings overrides.
                        case "-ce":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(settingParamDict["isParseHCICmdEvt"]), out selectedParam, out index);
                            cmdSettingParamDict.Add("isParseHCICmdEvt", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ud":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(settingParamDict["isShowUndecodedData"]), out selectedParam, out index);
                            cmdSettingParamDict.Add("isShowUndecodedData", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ss":
                            decoderCheckOutput(cmdArgs, k, Convert.ToBoolean(settingParamDict["isSplitSnoopFile"]), out selectedParam, out index);
                            cmdSettingParamDict.Add("isSplitSnoopFile", selectedParam.ToString());
                            k = index;
                            break;
                        case "-ms":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("MaxSnoopFileSize", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        case "-fp":
                            HasParamValue(cmdArgs, k);
                            cmdSettingParamDict.Add("OutputDir", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        // ReOpenTimes is stored as given; nothing here checks that it is a number.
                        case "-reopen":
                            HasParamValue(cmdArgs, k);
                            cmdMainParamDict.Add("ReOpenTimes", cmdArgs[k + 1]);
                            k += 2;
                            break;
                        // Only the path is kept here; the file is checked and read after the loop,
                        // so its position on the command line doesn't matter.
                        case "-config":
                            HasParamValue(cmdArgs, k);
                            ConfigParamFilePath = cmdArgs[k + 1];
                            k += 2;
                            break;
                        // The pipe server starts at once while parsing continues, so it runs
                        // before the parameters are merged and before mainInstance.Start.
                        case "-pipname":
                            HasParamValue(cmdArgs, k);
                            pipName = cmdArgs[k + 1];
                            StartPipServer(mainInstance);
                            k += 2;
                            break;
                        // Unknown arguments are skipped one at a time, so a value that follows an
                        // unknown option is itself examined as an option.
                        default:
                            k++;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the loop is reported against the argument at loopRun and ends
                // the process with code 1. Such exceptions include a duplicate key from
                // Dictionary.Add, a missing dictionary key and a parse failure.
                OutputError1AndExit(cmdArgs[loopRun]);
                Trace.TraceError(String.Format("{0} CmdParamAnalysis Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
            }

            settingParamDictFromIniFile = null;
            mainParamDictFromIniFile = null;
            // An explicit config file takes the place of the default ini file; if it is named but
            // missing, the process exits with code 1.
            if (ConfigParamFilePath.Length > 0)
            {
                if (File.Exists(ConfigParamFilePath))
                {
                    // Only keys already present in the passed-in dictionaries are requested from
                    // the file.
                    settingParamDictFromIniFile
                        = IniFileManager.ReadSettingParamsFromIniFile(settingParamDict.Keys, ConfigParamFilePath);
                    mainParamDictFromIniFile
                        = IniFileManager.ReadMainParamsFromIniFile(mainParamDict.Keys, ConfigParamFilePath);
                    // The command-line dictionaries are applied to the file's dictionaries first,
                    // and those results are then applied to the passed-in dictionaries. This order
                    // decides which source wins for a key present in more than one of them.
                    UIParameterMgr.UpdateParameterDict(mainParamDictFromIniFile, cmdMainParamDict);
                    UIParameterMgr.UpdateParameterDict(settingParamDictFromIniFile, cmdSettingParamDict);
                    UIParameterMgr.UpdateParameterDict(mainParamDict, mainParamDictFromIniFile);
                    UIParameterMgr.UpdateParameterDict(settingParamDict, settingParamDictFromIniFile);
                }
                else
                {
                    OutputError2AndExit(ConfigParamFilePath);
                }
            }
            else if (File.Exists(Program.defaultIniFilePath))
            {
                // Without "-config", the default ini file is merged the same way if it exists.
                settingParamDictFromIniFile
                    = IniFileManager.ReadSettingParamsFromIniFile(settingParamDict.Keys, Program.defaultIniFilePath);
                mainParamDictFromIniFile
                    = IniFileManager.ReadMainParamsFromIniFile(mainParamDict.Keys, Program.defaultIniFilePath);
                UIParameterMgr.UpdateParameterDict(mainParamDictFromIniFile, cmdMainParamDict);
                UIParameterMgr.UpdateParameterDict(settingParamDictFromIniFile, cmdSettingParamDict);
                UIParameterMgr.UpdateParameterDict(mainParamDict, mainParamDictFromIniFile);
                UIParameterMgr.UpdateParameterDict(settingParamDict, settingParamDictFromIniFile);
            }
            else
            {
                // With no ini file at all, only the command-line overrides are applied.
                UIParameterMgr.UpdateParameterDict(mainParamDict, cmdMainParamDict);
                UIParameterMgr.UpdateParameterDict(settingParamDict, cmdSettingParamDict);
            }

            // With "-ucfg true", the merged values are saved to the default ini file, even when
            // they came from a "-config" file.
            if (cmdUpdateCfg)
            {
                IniFileManager.SaveSettingOrMainParamsToIniFile("MainParams", mainParamDict, Program.defaultIniFilePath);
                IniFileManager.SaveSettingOrMainParamsToIniFile("SettingsParams", settingParamDict, Program.defaultIniFilePath);
            }

            // Start runs only after every merge, so it sees the final parameter values.
            mainInstance.Start();
        }

        /// <summary>
        /// '-x <value>' Check whether parameter 'value' exists or not
        /// </summary>
        /// <param name="args">App parameters list</param>
        /// <param name="index">Parameter index</param>
        private static void HasParamValue(string[] args, int index)
        {
            try
            {
                // An empty value makes Substring throw, and a missing value makes the array index
                // throw; both exit with code 1, as does a value beginning with "-". As a result,
                // negative numbers cannot be passed as values.
                if (args[index + 1].Substring(0, 1) == "-")
                {
                    OutputError1AndExit(args[index]);
                }
            }
            catch (Exception ex)
            {
                OutputError1AndExit(args[index]);
                Trace.TraceError(String.Format("{0} HasParamValue Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
            }
        }

        /// <summary>
        /// Parses args[index + 1] with Convert.ToBoolean, which accepts "true" or "false" in any
        /// case, and on success sets outIndex two places past the option. Only FormatException is
        /// caught here, and it exits the process; a missing value raises an
        /// IndexOutOfRangeException, which reaches the caller's catch instead.
        /// </summary>
        private static void decoderCheckOutput(string[] args, int index, bool defaultPara, out bool isSelected, out int outIndex)
        {
            try
            {
                isSelected = Convert.ToBoolean(args[index + 1], CultureInfo.InvariantCulture);
                outIndex = index + 2;
            }
            catch (FormatException ex)
            {
                // The language requires both out parameters to be assigned on this path, even
                // though the exit below ends the process.
                isSelected = defaultPara;
                outIndex = index + 1;
                OutputError1AndExit(args[index]);
                Trace.TraceError(String.Format("{0} decoderCheckOutput Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
            }
        }

        /// <summary>
        /// Exits with code 1 after naming the bad option; OutputError2AndExit does the same for a
        /// missing file, and OutputError3AndExit uses code 3. Each one sends an Enter keystroke
        /// with SendKeys.SendWait before exiting.
        /// </summary>
        private static void OutputError1AndExit(string arg)
        {
            Console.WriteLine("\nParameter " + arg + " is wrong, please check.");
            SendKeys.SendWait("{ENTER}");
            Environment.Exit(1);
        }

        private static void OutputError2AndExit(string path)
        {
            Console.WriteLine("\nThe file " + path + " is not exist, please check.");
            SendKeys.SendWait("{ENTER}");
            Environment.Exit(1);
        }

        public static void OutputError3AndExit(string arg)
        {
            Console.WriteLine("\nPlease use " + arg + " to set \"Decode From Serial\" or \"Decode From USB.");
            SendKeys.SendWait("{ENTER}");
            Environment.Exit(3);
        }

        /// <summary>
        /// Builds the PipServer around the main dialog and runs it on a background thread, so the
        /// server doesn't keep the process alive once the foreground threads end.
        /// </summary>
        private static void StartPipServer(MainDlg mainInstance)
        {
            string clientPipName = pipName;
            Trace.TraceInformation("pipName: {0}", pipName);
            pipServer = new PipServer(clientPipName, mainInstance);
            pipThread = new Thread(new ThreadStart(
                () =>
                {
                    // The exit handler is attached on the worker thread itself, just before
                    // server_run.
                    pipServer.exit_event += new EventHandler(OnExitReceived);
                    Trace.TraceInformation("Thread start");
                    try
                    {
                        pipServer.server_run();
                    }
                    catch (Exception ex)
                    {
                        // If server_run throws, the error is traced and the server is stopped, and
                        // then the thread ends.
                        Trace.TraceError(String.Format("{0} StartPipServer Exception: {1}", DateTime.Now.ToLocalTime().ToString(), ex.Message));
                        pipServer.stop_service();
                    }
                }
            ));
            pipThread.IsBackground = true; // background thread
            pipThread.Start(); // start the worker thread

        }

        /// <summary>
        /// Handles the server's exit event: waits for the pipe thread if it is still running,
        /// clears the reference, and then calls MainDlg.ExitAction.
        /// </summary>
        private static void OnExitReceived(object s, EventArgs e)
        {
            if (pipThread != null && pipThread.IsAlive)
            {
                // Join blocks until the server thread finishes, so ExitAction runs only after that
                // thread has ended.
                pipThread.Join();
                pipThread = null;
            }

            Trace.TraceInformation("Exit LogTool");
            MainDlg.ExitAction();
        }
    }
}
