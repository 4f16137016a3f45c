/*
 * Saves the state of two dialogs to default.cfg beside the executable as name,value lines, and
 * restores it. SaveSettingDlgConfig rewrites the file from the settings dialog, then
 * SaveMainDlgConfig appends the main dialog's lines, so the settings save must come first. Each
 * read loads every line into one dictionary, appends a default line for each missing key of its
 * group, then pushes the values into the view. The read dictionaries are kept after loading,
 * because SaveOneProperty writes their values back for any property named on the command line
 * instead of the dialog's current value.
 */
using DebugAnalyzer.Presenters;
using RalveTor;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace DebugAnalyzer.Models
{
    public class ReadWriteConfig
    {
        /// <summary>
        /// Combined for the _lopen probe: read/write access while other openers are allowed, 2 |
        /// 0x40 giving 0x42.
        /// </summary>
        public const int OF_READWRITE = 2;
        public const int OF_SHARE_DENY_NONE = 0x40;
        /// <summary>
        /// _lopen reports failure as -1; callers wrap its int result in an IntPtr to compare
        /// against this value.
        /// </summary>
        public static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// _lopen is used only to probe whether default.cfg can be opened for read/write; the
        /// returned handle is closed at once before managed streams reopen the file. It returns a
        /// 32-bit HFILE, widened to a handle by the callers.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Defaults for the main dialog keys. ReadMainDlgConfig appends any that are missing to the
        /// file, and SaveOneProperty uses membership here to tell main keys from settings keys.
        /// ShowErrors defaults to lowercase true, which still parses because Boolean.Parse ignores
        /// case.
        /// </summary>
        private static Dictionary<string, string> mainDefaultPair = new Dictionary<string, string>() {
                {"ShowSpiltOrientation","2"},
                {"ShowLogType",         "1"},
                {"DecSerial",           "True"},
                {"DecUsb",              "False"},
                {"DecFile",             "False"},
                {"TimeStamp",           "True"},
                {"SequenceNumber",      "True"},
                {"InternalTime",        "True"},
                {"RealtimeDecode",      "True"},
                {"LineNumber",          "True"},
                {"ShowLogs",            "True"},
                {"SaveDecodedLogFile",  "True"},
                {"ShowErrors",          "true"},
                {"SaveRawFile",         "True"},
                {"AutoScroll",          "True"},
                {"SaveSnoopFile",       "True"},
                {"EllisysInjection",    "True"},
                {"WndHeight",          "680"},
                {"WndWidth",          "1150"},
                {"WndX",          "385"},
                {"WndY",          "180"}
            };

        /// <summary>
        /// Defaults for the settings dialog keys, appended to the file by ReadSettingsDlgConfig
        /// when absent. Baud, MaxDisplayRows and MaxFileSize are stored as text and handed to the
        /// view without parsing.
        /// </summary>
        private static Dictionary<string, string> settingsDefaultPair = new Dictionary<string, string> {
                {"Port",            ""},
                {"Baud",            "2000000"},
                {"Stop",            "One"},
                {"Flc",             "None"},
                {"Parity",          "None"},
                {"ShowUndecoded",   "False"},
                {"ShowModuleId",    "False"},
                {"ParseHCICmdEvt",  "True"},
                {"MaxDisplayRows",  "10000"},
                {"MaxFileSize",     "10"},
                {"ARMROMTraceFile",        "ROM.trace"},
                {"ARMROMIndexFile",        "ROM.h"},
                {"ARMPatchTraceFile",      "Patch.trace"},
                {"ARMPatchIndexFile",      "Patch.h"},
                {"ARMAppTraceFile",        "App.trace"},
                {"ARMPatchExtTraceFile",   "Patch_extension.trace"},
                {"DSPAppTraceFile",        "App.trace"},
                {"DSPVoiceTraceFile",      "Voice.trace"},
                {"DSPAudioTraceFile",      "Audio.trace"},
                {"DSPPatchTraceFile",      "Patch.trace"},
                {"OutputPath",              ""}
            };

        /// <summary>
        /// Every pair read by the last ReadMainDlgConfig, settings keys included, since the whole
        /// file is loaded. SaveOneProperty and the window-bounds fallback in SaveMainDlgConfig read
        /// from it.
        /// </summary>
        static Dictionary<string, string> mainCfgPair = new Dictionary<string, string>();

        /// <summary>
        /// Every pair read by the last ReadSettingsDlgConfig that found the file. SaveOneProperty
        /// takes the values of command-line settings keys from here.
        /// </summary>
        static Dictionary<string, string> settingsCfgPair = new Dictionary<string, string>();

        /// <summary>
        /// When true, UpdateControl forces DecFile to false and skips main-dialog keys listed in
        /// CmdLineOperation.argsHasSet.
        /// </summary>
        static bool startFromCMD = false;

        /// <summary>
        /// Read by SaveMainDlgConfig: window bounds are taken from the form only while this is
        /// true. It is not assigned in this class.
        /// </summary>
        public static bool isHasBeingShown = false;

        public static bool StartFromCMD
        {
            get { return startFromCMD; }
            set { startFromCMD = value; }
        }

        /// <summary>
        /// 保存每一个configure配置属性
        /// </summary>
        /// <param name="propName">配置属性名</param>
        /// <param name="propValue">配置属性值</param>
        /// <param name="textWr">IO文件流</param>
        static private void SaveOneProperty(string propName, string propValue, TextWriter textWr)
        {

            // Values are written unchanged when no command-line arguments were recorded, or when
            // CmdUpdateCfg or NoCfgFile is true. Otherwise a property named on the command line is
            // written with the value read from the file, so the file does not take the override.
            // For example, with Baud given as an argument, settingsCfgPair["Baud"] is written, not
            // the dialog text.
            if (CmdLineOperation.argsHasSet == null || CmdLineOperation.argsHasSet != null && (CmdLineOperation.CmdUpdateCfg || CmdLineOperation.NoCfgFile))
            {
                string propStr = propName + "," + propValue;
                textWr.WriteLine(propStr);

            }
            else
            {
                // Keys in mainDefaultPair take the file value from mainCfgPair, and every other
                // key is looked up in settingsCfgPair. The key must be present there, or the
                // indexer throws KeyNotFoundException into the caller's catch.
                if (mainDefaultPair.ContainsKey(propName))
                {
                    if (CmdLineOperation.argsHasSet.Contains(propName))
                    {
                        textWr.WriteLine(propName + "," + mainCfgPair[propName]);
                    }
                    else
                        textWr.WriteLine(propName + "," + propValue);
                }
                else
                {
                    if (CmdLineOperation.argsHasSet.Contains(propName))
                    {
                        textWr.WriteLine(propName + "," + settingsCfgPair[propName]);
                    }
                    else
                        textWr.WriteLine(propName + "," + propValue);
                }
            }
        }

        public static void SaveMainDlgConfig(IMainDlg mainDlg)
        {
            // The file is written only if the probe below opens it. If default.cfg is missing or
            // cannot be opened, the main dialog's state is not saved at all.
            string fileName = Program.ExecutePath + "\\default.cfg";
            IntPtr ptrOpenResult = new IntPtr(_lopen(fileName, OF_READWRITE | OF_SHARE_DENY_NONE));

            if (ptrOpenResult != HFILE_ERROR)//If exist default.cfg file
            {
                CloseHandle(ptrOpenResult);
                StreamWriter fs = null;
                try
                {
                    // OpenOrCreate keeps the existing content and the seek to the end makes writes
                    // append, so these lines follow the ones SaveSettingDlgConfig just wrote. The
                    // settings save must rewrite the file before each call, or the main keys
                    // appear twice.
                    fs = new StreamWriter(new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write));
                    fs.BaseStream.Seek(0, SeekOrigin.End);

                    if (fs != null)
                    {
                        // Orientation and log type are written directly rather than through
                        // SaveOneProperty, so they are not replaced by file values when given on
                        // the command line. Vertical is stored as 2 and anything else as 1, the
                        // codes UpdateControl reads back.
                        string propValue = "ShowSpiltOrientation,";

                        if (mainDlg != null)
                        {
                            if (mainDlg.ListBoxSplitOr == System.Windows.Forms.Orientation.Vertical)
                            {
                                propValue += "2";
                            }

                            else
                            {
                                propValue += "1";
                            }

                            fs.WriteLine(propValue);
                            propValue = "ShowLogType,";

                            // Log type codes: 3 means both panels shown, 1 only panel 1, 2 only
                            // panel 2. With both panels collapsed no code is appended, which
                            // leaves the value empty.
                            if (!mainDlg.BPanel1Collapsed && !mainDlg.BPanel2Collapsed)
                            {
                                propValue += "3";
                            }
                            else if (!mainDlg.BPanel1Collapsed && mainDlg.BPanel2Collapsed)
                            {
                                propValue += "1";
                            }
                            else if (mainDlg.BPanel1Collapsed && !mainDlg.BPanel2Collapsed)
                            {
                                propValue += "2";
                            }

                            fs.WriteLine(propValue);

                            // Flags go through bool.ToString, giving True or False, which
                            // Boolean.Parse reads back.
                            SaveOneProperty("DecSerial", mainDlg.BDecodeFromSerial.ToString(), fs);
                            SaveOneProperty("DecUsb", mainDlg.BDecodeFromUsb.ToString(), fs);
                            SaveOneProperty("DecFile", mainDlg.BDecodeFromFile.ToString(), fs);
                            SaveOneProperty("TimeStamp", mainDlg.BTimeStamp.ToString(), fs);
                            SaveOneProperty("SequenceNumber", mainDlg.BSeqNumber.ToString(), fs);
                            SaveOneProperty("InternalTime", mainDlg.BInternalTime.ToString(), fs);
                            SaveOneProperty("RealtimeDecode", mainDlg.BRealtimeDecode.ToString(), fs);
                            SaveOneProperty("LineNumber", mainDlg.BLineNumber.ToString(), fs);
                            SaveOneProperty("ShowLogs", mainDlg.BShowLogs.ToString(), fs);
                            SaveOneProperty("SaveDecodedLogFile", mainDlg.BDecodedFile.ToString(), fs);
                            SaveOneProperty("ShowErrors", mainDlg.BWindowsDebug.ToString(), fs);
                            SaveOneProperty("SaveRawFile", mainDlg.BRawFile.ToString(), fs);
                            SaveOneProperty("AutoScroll", mainDlg.BAutoScroll.ToString(), fs);
                            SaveOneProperty("SaveSnoopFile", mainDlg.BSnoopFile.ToString(), fs);
                            SaveOneProperty("EllisysInjection", mainDlg.BEllisysInjection.ToString(), fs);

                            // Bounds come from the form only once it has been shown and while it
                            // is neither minimized nor maximized. Otherwise the values read at
                            // startup are reused.
                            if (isHasBeingShown && mainDlg.WState == System.Windows.Forms.FormWindowState.Normal)
                            {
                                SaveOneProperty("WndHeight", mainDlg.FormHeight.ToString(CultureInfo.InvariantCulture), fs);
                                SaveOneProperty("WndWidth", mainDlg.FormWidth.ToString(CultureInfo.InvariantCulture), fs);
                                SaveOneProperty("WndX", mainDlg.FormLocation.X.ToString(CultureInfo.InvariantCulture), fs);
                                SaveOneProperty("WndY", mainDlg.FormLocation.Y.ToString(CultureInfo.InvariantCulture), fs);
                            }
                            else
                            {
                                // The settings save has rewritten the file, so the bounds read from
                                // it are written back and kept.
                                foreach (string key in new string[] { "WndHeight", "WndWidth", "WndX", "WndY" })
                                {
                                    if (mainCfgPair.ContainsKey(key))
                                    {
                                        SaveOneProperty(key, mainCfgPair[key], fs);
                                    }
                                }
                            }

                            fs.Close();
                        }
                    }
                }
                catch
                {
                    // Any failure is reported through the delegate that CmdLineOperation.CmdWithUI
                    // selects from CommonClass.delegateDic; the finally block still closes the
                    // writer.
                    DebugAnalyser.Common.CommonClass.delegateDic[CmdLineOperation.CmdWithUI](
                            "SaveMainDlgConfigToFile has error!!!!", "");
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
            }
        }

        public static void SaveSettingDlgConfig(ISettingsDlg settingDlg)
        {
            // Unlike the main save, a missing file is created here. An existing file that the
            // probe cannot open is left untouched.
            string fileName = Program.ExecutePath + "\\default.cfg";
            if (File.Exists(fileName))
            {
                IntPtr ptrOpenResult = new IntPtr(_lopen(fileName, OF_READWRITE | OF_SHARE_DENY_NONE));

                if (ptrOpenResult != HFILE_ERROR)
                {
                    CloseHandle(ptrOpenResult);
                    SaveSettingCfgOperation(settingDlg, fileName);

                }
                else
                    CloseHandle(ptrOpenResult);
            }
            else
            {
                SaveSettingCfgOperation(settingDlg, fileName);
            }
        }

        private static void SaveSettingCfgOperation(ISettingsDlg settingDlg, string cfgName)
        {
            TextWriter tw = null;
            try
            {
                // A null dialog writes nothing and leaves the file as it was.
                if (settingDlg != null)
                {
                    // StreamWriter on a path creates or truncates the file, so every earlier line
                    // is discarded, the main-dialog lines included. SaveMainDlgConfig must run
                    // afterwards to append them again.
                    tw = new StreamWriter(cfgName);
                    SaveOneProperty("Port", settingDlg.TextPort, tw);
                    SaveOneProperty("Baud", settingDlg.TextBaudRate, tw);
                    SaveOneProperty("Stop", settingDlg.TextStopBits, tw);
                    SaveOneProperty("Flc", settingDlg.TextFlc, tw);
                    SaveOneProperty("Parity", settingDlg.TextParity, tw);
                    // Flags are written as True or False; the other values are the dialog's text
                    // as entered.
                    SaveOneProperty("ShowUndecoded", settingDlg.BShowUndecodedData.ToString(), tw);
                    SaveOneProperty("ShowModuleId", settingDlg.BShowModuleId.ToString(), tw);
                    SaveOneProperty("ParseHCICmdEvt", settingDlg.BHCIEvtCmd.ToString(), tw);
                    SaveOneProperty("MaxDisplayRows", settingDlg.TextMaxDisplay, tw);
                    SaveOneProperty("MaxFileSize", settingDlg.TextMaxFileSize, tw);
                    SaveOneProperty("ARMROMTraceFile", settingDlg.TextAROMPath, tw);
                    SaveOneProperty("ARMROMIndexFile", settingDlg.TextAROMIndex, tw);
                    SaveOneProperty("ARMPatchTraceFile", settingDlg.TextAPatchPath, tw);
                    SaveOneProperty("ARMPatchIndexFile", settingDlg.TextAPatchIndex, tw);
                    SaveOneProperty("ARMAppTraceFile", settingDlg.TextAAppPath, tw);
                    SaveOneProperty("ARMPatchExtTraceFile", settingDlg.TextAPatchExtPath, tw);
                    SaveOneProperty("DSPAppTraceFile", settingDlg.TextDAppPath, tw);
                    SaveOneProperty("DSPVoiceTraceFile", settingDlg.TextDVoicePath, tw);
                    SaveOneProperty("DSPAudioTraceFile", settingDlg.TextDAudioPath, tw);
                    SaveOneProperty("DSPPatchTraceFile", settingDlg.TextDPatchPath, tw);
                    SaveOneProperty("OutputPath", settingDlg.TextOutputPath, tw);

                    tw.Close();
                }
            }
            catch (Exception)
            {
                DebugAnalyser.Common.CommonClass.delegateDic[CmdLineOperation.CmdWithUI](
    "SaveSettingDlgConfigToFile has error!!!!", "");
            }
            finally
            {
                if (tw != null)
                {
                    tw.Close();
                }
            }
        }

        public static void ReadMainDlgConfig(string cfgFile, IMainDlg view)
        {
            StreamReader sr;
            String input = string.Empty;
            // Cleared even when the file is missing. A later SaveMainDlgConfig then has no stored
            // window bounds to fall back on.
            mainCfgPair.Clear();

            if (File.Exists(cfgFile))
            {
                sr = new StreamReader(cfgFile);
                try
                {
                    while (!sr.EndOfStream)
                    {
                        // Each line must be name,value. A line without a comma, blank lines
                        // included, makes words[1] throw, and a repeated name makes Add throw;
                        // either way the catch below runs. Text after a second comma is dropped.
                        string[] words = sr.ReadLine().Split(',');
                        mainCfgPair.Add(words[0], words[1]);
                    }
                    sr.Close();

                    // The file is reopened in append mode so each missing main key is added with
                    // its default and the next read finds it; the in-memory pair gets the same
                    // default.
                    StreamWriter fs = new StreamWriter(new FileStream(cfgFile, FileMode.Append, FileAccess.Write));
                    foreach (string key in mainDefaultPair.Keys)
                    {
                        if (!mainCfgPair.ContainsKey(key))
                        {
                            mainCfgPair.Add(key, mainDefaultPair[key]);
                            fs.WriteLine(key + "," + mainDefaultPair[key]);
                        }
                    }
                    fs.Close();

                    // Runs only after the file has been read and completed, so every key of
                    // mainDefaultPair is present in the pair.
                    UpdateControl(view, mainCfgPair);
                }
                catch (Exception)
                {
                    // Errors are only traced. Controls set before a failure inside UpdateControl
                    // keep their new values.
                    sr.Close();
                    Trace.TraceError("ReadMainDlgConfig has errors!!!");
                }
            }
        }

        private static void UpdateControl(IMainDlg view, Dictionary<string, string> pair)
        {
            int wndX = view.FormLocation.X;
            int wndY = view.FormLocation.Y;
            // Keys without a case below, such as the settings keys loaded from the same file, are
            // ignored. Most cases skip a key when the program was started from the command line
            // and argsHasSet names that key.
            foreach (string key in pair.Keys)
            {
                switch (key)
                {
                    case "DecFile":
                        // When started from the command line, file decoding is turned off whatever
                        // the file says.
                        if (!startFromCMD)
                        {
                            view.BDecodeFromFile = Boolean.Parse(pair[key]);
                        }
                        else
                            view.BDecodeFromFile = false;
                        break;
                    case "DecUsb":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("DecUsb"))
                        {
                            break;
                        }
                        view.BDecodeFromUsb = Boolean.Parse(pair[key]);
                        break;
                    case "DecSerial":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("DecSerial"))
                        {
                            break;
                        }
                        view.BDecodeFromSerial = Boolean.Parse(pair[key]);
                        break;
                    case "TimeStamp":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("TimeStamp"))
                        {
                            break;
                        }
                        view.BTimeStamp = Boolean.Parse(pair[key]);
                        break;
                    case "SequenceNumber":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("SequenceNumber"))
                        {
                            break;
                        }
                        view.BSeqNumber = Boolean.Parse(pair[key]);
                        break;
                    case "InternalTime":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("InternalTime"))
                        {
                            break;
                        }
                        view.BInternalTime = Boolean.Parse(pair[key]);
                        break;
                    case "RealtimeDecode":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("RealtimeDecode"))
                        {
                            break;
                        }
                        view.BRealtimeDecode = Boolean.Parse(pair[key]);
                        break;
                    case "LineNumber":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("LineNumber"))
                        {
                            break;
                        }
                        view.BLineNumber = Boolean.Parse(pair[key]);
                        break;
                    case "ShowLogs":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("ShowLogs"))
                        {
                            break;
                        }
                        view.BShowLogs = Boolean.Parse(pair[key]);
                        break;
                    case "SaveDecodedLogFile":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("SaveDecodedLogFile"))
                        {
                            break;
                        }
                        view.BDecodedFile = Boolean.Parse(pair[key]);
                        break;
                    case "ShowErrors":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("ShowErrors"))
                        {
                            break;
                        }
                        view.BWindowsDebug = Boolean.Parse(pair[key]);
                        break;
                    case "SaveRawFile":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("SaveRawFile"))
                        {
                            break;
                        }
                        view.BRawFile = Boolean.Parse(pair[key]);
                        break;
                    case "AutoScroll":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("AutoScroll"))
                        {
                            break;
                        }
                        view.BAutoScroll = Boolean.Parse(pair[key]);
                        break;
                    case "ShowSpiltOrientation":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("ShowSpiltOrientation"))
                        {
                            break;
                        }

                        // Code 1 gives a horizontal split at half the list box height, and code 2
                        // a vertical split at half its width; e.g. a width of 800 puts the
                        // splitter at 400. Other codes keep the current orientation.
                        int order = int.Parse(pair[key], CultureInfo.InvariantCulture);
                        if (order == 1)
                        {
                            view.ListBoxSplitOr = System.Windows.Forms.Orientation.Horizontal;
                            view.LSplitterDistance = view.ListBoxHeight / 2;
                        }
                        else if (order == 2)
                        {
                            view.ListBoxSplitOr = System.Windows.Forms.Orientation.Vertical;
                            view.LSplitterDistance = view.ListBoxWidth / 2;
                        }
                        // Both panels are shown again here and the ShowLogType case collapses one
                        // afterwards, so the result depends on this key being enumerated before
                        // ShowLogType.
                        view.BPanel1Collapsed = false;
                        view.BPanel2Collapsed = false;
                        view.StripStatus = "ARM and DSP";
                        break;
                    case "ShowLogType":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("ShowLogType"))
                        {
                            break;
                        }
                        // Codes match those written by SaveMainDlgConfig, and other numbers change
                        // nothing. An empty value makes int.Parse throw, which ends the update in
                        // ReadMainDlgConfig's catch.
                        int type = int.Parse(pair[key], CultureInfo.InvariantCulture);
                        if (type == 1)
                        {
                            view.BPanel1Collapsed = false;
                            view.BPanel2Collapsed = true;
                            view.StripStatus = "ARM";
                        }
                        else if (type == 2)
                        {
                            view.BPanel1Collapsed = true;
                            view.BPanel2Collapsed = false;
                            view.StripStatus = "DSP";
                        }
                        else if (type == 3)
                        {
                            view.BPanel1Collapsed = false;
                            view.BPanel2Collapsed = false;
                            view.StripStatus = "ARM and DSP";
                        }
                        break;
                    case "SaveSnoopFile":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("SaveSnoopFile"))
                        {
                            break;
                        }
                        view.BSnoopFile = Boolean.Parse(pair[key]);
                        break;
                    case "EllisysInjection":
                        if (startFromCMD && CmdLineOperation.argsHasSet.Contains("EllisysInjection"))
                        {
                            break;
                        }
                        view.BEllisysInjection = Boolean.Parse(pair[key]);
                        break;
                    case "WndHeight":
                        // Window keys are skipped whenever argsHasSet is non-null and names them,
                        // whether or not startFromCMD is set.
                        if (CmdLineOperation.argsHasSet != null && (CmdLineOperation.argsHasSet.Contains("WndHeight")))
                        {
                            break;
                        }
                        view.FormHeight = int.Parse(pair[key], CultureInfo.InvariantCulture);
                        break;
                    case "WndWidth":
                        if (CmdLineOperation.argsHasSet != null && (CmdLineOperation.argsHasSet.Contains("WndWidth")))
                        {
                            break;
                        }
                        view.FormWidth = int.Parse(pair[key], CultureInfo.InvariantCulture);

                        break;
                    case "WndX":
                        if (CmdLineOperation.argsHasSet != null && (CmdLineOperation.argsHasSet.Contains("WndX")))
                        {
                            break;
                        }
                        wndX = int.Parse(pair[key], CultureInfo.InvariantCulture);
                        break;
                    case "WndY":
                        if (CmdLineOperation.argsHasSet != null && (CmdLineOperation.argsHasSet.Contains("WndY")))
                        {
                            break;
                        }
                        else
                            wndY = int.Parse(pair[key], CultureInfo.InvariantCulture);
                        break;
                    default:
                        break;
                }
            }
            // Position is applied once after the loop so X and Y are set together. An overridden
            // or missing coordinate keeps the window's current one.
            view.FormLocation = new System.Drawing.Point(wndX, wndY);
        }

        /// <summary>
        /// Same read-then-append-defaults flow as ReadMainDlgConfig, but blank lines are skipped. A
        /// missing file shows a warning and leaves the dialog unchanged.
        /// </summary>
        public static void ReadSettingsDlgConfig(ISettingsDlg settingsView, string cfgFile)
        {
            StreamReader sr = null;
            if (File.Exists(cfgFile))
            {
                sr = new StreamReader(cfgFile);
                String input = string.Empty;
                // Cleared only when the file exists; otherwise the previous pairs stay available
                // to SaveOneProperty.
                settingsCfgPair.Clear();

                try
                {
                    while (!sr.EndOfStream)
                    {
                        input = sr.ReadLine();

                        string[] words = input.Split(',');

                        // The split happens before the blank check, so only a blank line is
                        // skipped before words[1] is read. A non-blank line without a comma still
                        // throws into the catch.
                        if (input != "")
                        {
                            settingsCfgPair.Add(words[0], words[1]);
                        }
                    }
                    sr.Close();

                    StreamWriter fs = new StreamWriter(new FileStream(cfgFile, FileMode.Append, FileAccess.Write));
                    foreach (string key in settingsDefaultPair.Keys)
                    {
                        if (!settingsCfgPair.ContainsKey(key))
                        {
                            settingsCfgPair.Add(key, settingsDefaultPair[key]);
                            fs.WriteLine(key + "," + settingsDefaultPair[key]);
                        }
                    }
                    fs.Close();

                    UpdateSettingsDlgControl(settingsView, settingsCfgPair);
                }
                catch (Exception)
                {
                    // Read failures are only traced, with no message box, unlike the missing-file
                    // case.
                    sr.Close();
                    Trace.TraceError("ReadSettingsDlgConfig has errors!!!");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(String.Format(CultureInfo.CurrentCulture, "ConfigFile {0} not found using defaults", cfgFile),
          "Commandline Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        static private void UpdateSettingsDlgControl(ISettingsDlg view, Dictionary<string, string> pair)
        {
            // Each key named in argsHasSet is skipped, whatever startFromCMD is; keys without a
            // case are ignored.
            foreach (string key in pair.Keys)
            {
                switch (key)
                {
                    case "Port":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("Port"))
                        {
                            break;
                        }
                        // A port that is not in the combo box leaves the selection unchanged. For
                        // example, a stored COM7 with only COM1 and COM3 listed finds -1, and
                        // nothing is assigned.
                        int index = view.PortCBox.FindStringExact(pair[key]);
                        if (index != -1)
                        {
                            view.PortCBox.SelectedIndex = index;
                        }

                        break;
                    case "Baud":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("Baud"))
                        {
                            break;
                        }
                        // The baud text is assigned as stored, without checking it against any
                        // list.
                        view.TextBaudRate = pair[key];

                        break;
                    case "Parity":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("Parity"))
                        {
                            break;
                        }
                        // Unlike Port, the result is assigned even when no item matches, and a
                        // SelectedIndex of -1 clears the selection; Stop and Flc behave the same
                        // way.
                        view.ParityCBox.SelectedIndex = view.ParityCBox.FindStringExact(pair[key]);

                        break;
                    case "Stop":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("Stop"))
                        {
                            break;
                        }
                        view.StopBitsCBox.SelectedIndex = view.StopBitsCBox.FindStringExact(pair[key]);

                        break;
                    case "Flc":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("Flc"))
                        {
                            break;
                        }
                        view.FlcCBox.SelectedIndex = view.FlcCBox.FindStringExact(pair[key]);

                        break;
                    case "ShowUndecoded":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ShowUndecoded"))
                        {
                            break;
                        }
                        // Boolean.Parse throws on anything but true or false in any letter case.
                        // That ends the update in ReadSettingsDlgConfig's catch, with earlier keys
                        // already applied.
                        view.BShowUndecodedData = Boolean.Parse(pair[key]);

                        break;
                    case "ShowModuleId":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ShowModuleId"))
                        {
                            break;
                        }
                        view.BShowModuleId = Boolean.Parse(pair[key]);

                        break;
                    case "ParseHCICmdEvt":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ParseHCICmdEvt"))
                        {
                            break;
                        }
                        view.BHCIEvtCmd = Boolean.Parse(pair[key]);

                        break;
                    case "MaxDisplayRows":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("MaxDisplayRows"))
                        {
                            break;
                        }
                        view.TextMaxDisplay = pair[key];

                        break;
                    case "MaxFileSize":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("MaxFileSize"))
                        {
                            break;
                        }
                        view.TextMaxFileSize = pair[key];

                        break;
                    case "ARMROMTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMROMTraceFile"))
                        {
                            break;
                        }
                        view.TextAROMPath = pair[key];

                        break;
                    case "ARMROMIndexFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMROMIndexFile"))
                        {
                            break;
                        }
                        view.TextAROMIndex = pair[key];

                        break;
                    case "ARMPatchTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMPatchTraceFile"))
                        {
                            break;
                        }
                        view.TextAPatchPath = pair[key];

                        break;
                    case "ARMPatchIndexFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMPatchIndexFile"))
                        {
                            break;
                        }

                        view.TextAPatchIndex = pair[key];

                        break;
                    case "ARMAppTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMAppTraceFile"))
                        {
                            break;
                        }
                        view.TextAAppPath = pair[key];

                        break;
                    case "ARMPatchExtTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("ARMPatchExtTraceFile"))
                        {
                            break;
                        }
                        view.TextAPatchExtPath = pair[key];

                        break;

                    case "DSPAppTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("DSPAppTraceFile"))
                        {
                            break;
                        }
                        view.TextDAppPath = pair[key];

                        break;
                    case "DSPVoiceTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("DSPVoiceTraceFile"))
                        {
                            break;
                        }
                        view.TextDVoicePath = pair[key];

                        break;
                    case "DSPAudioTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("DSPAudioTraceFile"))
                        {
                            break;
                        }
                        view.TextDAudioPath = pair[key];

                        break;
                    case "DSPPatchTraceFile":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("DSPPatchTraceFile"))
                        {
                            break;
                        }
                        view.TextDPatchPath = pair[key];

                        break;
                    case "OutputPath":
                        if (CmdLineOperation.argsHasSet != null && CmdLineOperation.argsHasSet.Contains("OutputPath"))
                        {
                            break;
                        }
                        view.TextOutputPath = pair[key];

                        break;
                    default:
                        break;
                }
            }
        }
    }
}
