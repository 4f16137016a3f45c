/*
 * Edits the decoder's settings through the shared dictionary UISettings.m_settingParams, which
 * every control keeps current. Each control's change handler writes its value into that dictionary
 * at once, so the dictionary always mirrors the controls. UpdateSettingItems pushes a dictionary
 * back into the controls, and those same handlers copy the values into the live dictionary again.
 * Confirm writes the live dictionary to the default ini file, while Cancel reloads it from that
 * file or from a snapshot taken in the constructor. Save, Load and the swift-load folder scan are
 * other ways to fill the same dictionary, and serial device arrival or removal messages rebuild
 * the port list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

using DebugAnalyzer.Common;
using DebugAnalyzer.UIOperation;

using LogDecodeCoreLib.Data;
using System.Text;

namespace DebugAnalyzer
{
    public partial class SettingsDlg : Form
    {
        /// <summary>
        /// Main window, queried for IsDecoding so that port list changes are skipped while a decode
        /// runs.
        /// </summary>
        private MainDlg mainInstance;
        /// <summary>
        /// Copy of the live settings taken in the constructor before the ini file is merged in,
        /// with the output directory forced to Program.saveFilePath. Cancel falls back to it when
        /// no default ini file exists.
        /// </summary>
        private Dictionary<string, string> settingDefaultParamsDict;

        /// <summary>
        /// Raised with the new port index whenever the port selection changes, including changes
        /// made in code by UpdateSettingItems or by device arrival and removal.
        /// </summary>
        public event EventHandler<COMChangedNotifyUIEventArgs> COMChangedNotifyUIEvent;
        /// <summary>
        /// Raised only for the module-id and undecoded-data check boxes, carrying the setting key
        /// and the new checked state.
        /// </summary>
        public event EventHandler<SettingsChangedEventArgs> SettingsChangedEvent;

        /// <summary>
        /// Folder last used by the swift load; it is read from and written back to the TraceFolder
        /// item of default.ini.
        /// </summary>
        private string traceFolder = string.Empty;
        /// <summary>
        /// Initial file name shown by the Load dialog; no code here changes it afterwards.
        /// </summary>
        private string lastLoadedCfg = Program.ExecutePath + "\\default.ini";

        public SettingsDlg(MainDlg mainI)
        {
            InitializeComponent();

            // One buffer is shared by both ini reads below, so the TraceFolder value must be taken
            // out of it before the Debug read reuses it.
            StringBuilder StringBuilder_ini = new StringBuilder(260);
            IniFileManager.ReadIniItem("SettingsParams", "TraceFolder", string.Empty, StringBuilder_ini, 512, Program.ExecutePath + "\\default.ini");
            // An empty result keeps traceFolder as string.Empty, which ChooseTraceFolder treats as
            // "no starting folder".
            if (StringBuilder_ini.ToString().Length != 0)
            {
                this.traceFolder = StringBuilder_ini.ToString();
            }

            this.mainInstance = mainI;

            // Setting this text runs OutputDir_TextChanged, so the live dictionary holds
            // saveFilePath before the snapshot below copies it.
            outputPathTextBox.Text = Program.saveFilePath;
            // The snapshot is taken before the default ini file is merged further down, so it
            // holds the values as they were on entry and not the ini values.
            this.settingDefaultParamsDict = new Dictionary<string, string>(UISettings.m_settingParams);
            this.settingDefaultParamsDict[Constant.ELEMENT_OUTPUTDIR] = Program.saveFilePath;

            // A null list counts as zero ports, and the port box is then left empty with no
            // selection.
            int count = SerialPortSetting.FilterAndGetPortNames() == null ? 0 : SerialPortSetting.FilterAndGetPortNames().Length;
            if (count > 0)
            {
                CtrlGeneralFunc.AddCbxItemsAndSetDefault(this.portComboBox, SerialPortSetting.FilterAndGetPortNames(), 0);
            }
            // Enum.GetNames lists names in order of value, so each combo index equals the enum
            // value that the index handlers later store. Parity starts at index 0 (None).
            CtrlGeneralFunc.AddCbxItemsAndSetDefault(this.parityComboBox, Enum.GetNames(typeof(Parity)), 0);
            // Index 1 of StopBits is One, because None is 0.
            CtrlGeneralFunc.AddCbxItemsAndSetDefault(this.stopComboBox, Enum.GetNames(typeof(StopBits)), 1);
            // Index 0 of Handshake is None, so flow control starts disabled.
            CtrlGeneralFunc.AddCbxItemsAndSetDefault(this.flcComboBox, Enum.GetNames(typeof(Handshake)), 0);

            // The ini values are merged into the live dictionary only. The controls pick them up
            // in SettingsDlg_Load through UpdateSettingItems.
            if (File.Exists(Program.defaultIniFilePath))
            {
                Dictionary<string, string> itemDict = IniFileManager.ReadSettingParamsFromIniFile(
                    UISettings.m_settingParams.Keys, Program.defaultIniFilePath);
                UIParameterMgr.UpdateParameterDict(UISettings.m_settingParams, itemDict);
            }

            // The Debug/RD item defaults to "0" when absent. Only the value "1" keeps the trace
            // path controls editable while btlib.ini is present.
            IniFileManager.ReadIniItem("Debug", "RD", "0", StringBuilder_ini, 1024, Program.ExecutePath + "\\DebugSetting.ini");

            // With btlib.ini present and RD not "1", all ARM trace and index path controls except
            // the App trace pair are disabled, and so is the whole DSP group.
            if ((File.Exists(Program.ExecutePath + "\\btlib.ini")) && (StringBuilder_ini.ToString() != "1"))//need disable textbox
                this.DisableTraceTextBox(true);

            // Reading Handle forces the window handle to exist, so the registration has a handle
            // to receive device messages; those messages then reach WndProc.
            SerialPortSetting.RegisterUsbDeviceNotification(this.Handle);
            // The handler is attached after registration, and it runs on this form's message
            // thread because it comes through WndProc.
            SerialPortSetting.DeviceChangedEvent += new EventHandler<DeviceChangedEventArgs>(this.SerialPortSetting_DeviceChangedEvent);
            AddToolTips();
        }

        private void AddToolTips()
        {
            // AutoPopDelay keeps the long tooltip up for 10000 ms, and ShowAlways shows it even
            // when the dialog is not the active window.
            System.Windows.Forms.ToolTip ttswift = new System.Windows.Forms.ToolTip();
            ttswift.AutoPopDelay = 10000;
            ttswift.InitialDelay = 500;
            ttswift.ReshowDelay = 500;
            ttswift.ShowAlways = true;
            ttswift.SetToolTip(this.traceSwiftLoadButton, @"Swift Load .trace files, naming rule of the files (ignorecase):
ARM:
ROM Trace File - ROMI.trace
ROM Index File - LOG1.h
App Trace File - audio.trace/rws.trace
Patch Trace File - patch.trace
DSP:
App Trace File - DSP_APP_*.trace
Audio Trace File - DSP_SDK_AUDIO_*.trace
Voice Trace File - DSP_SDK_VOICE_*.trace
Patch Trace File - DSP_SDK_PATCH_*.trace");
        }

        /// <summary>
        /// On arrival the port list is rebuilt from scratch and the last port is selected, on the
        /// assumption that a newly inserted device is listed last. When no ports are found, count
        /// is 0 and SelectedIndex becomes -1, meaning no selection. On removal,
        /// PortComboBoxDragDown refreshes the box and returns an index; any nonzero index n selects
        /// item n - 1. Both branches do nothing while the main window is decoding. Out-of-range
        /// selection errors are logged instead of thrown.
        /// </summary>
        private void SerialPortSetting_DeviceChangedEvent(object sender, DeviceChangedEventArgs e)
        {
            try
            {
                if (e.IsArrival)
                {
                    //insert
                    if (!mainInstance.IsDecoding)
                    {
                        // Holds the previous selection's name; it is not used after the list is
                        // rebuilt.
                        string portName = string.Empty;
                        if (this.portComboBox.SelectedItem != null)
                            portName = this.portComboBox.SelectedItem.ToString();

                        this.portComboBox.Items.Clear();

                        int count = SerialPortSetting.FilterAndGetPortNames() == null ? 0 : SerialPortSetting.FilterAndGetPortNames().Length;
                        if (count > 0)
                        {
                            foreach (string port in SerialPortSetting.FilterAndGetPortNames())
                            {
                                this.portComboBox.Items.Add(port);
                            }
                        }
                        // For example, with ports COM3 and COM5 listed, count is 2 and index 1
                        // (COM5) is selected. Changing the index also raises
                        // COMChangedNotifyUIEvent through the selection handler.
                        this.portComboBox.SelectedIndex = count - 1;
                    }
                }
                else
                {
                    //remove
                    if (!mainInstance.IsDecoding)
                    {
                        // An index of zero leaves the selection as PortComboBoxDragDown left it.
                        int index = SerialPortSetting.PortComboBoxDragDown(this.portComboBox);
                        if (index != 0)
                        {
                            this.portComboBox.SelectedIndex = index - 1;
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException argEx)
            {
                Trace.TraceError("{0} SerialPortSetting_DeviceChangedEvent Exception: {1}",
                    DateTime.Now.ToLocalTime().ToString(), argEx.Message);
            }
        }

        /// <summary>
        /// Passing true turns off every ARM path text box and its browse button except the App
        /// trace pair, and disables the DSP group as one unit. Passing false re-enables them all.
        /// </summary>
        public void DisableTraceTextBox(bool disable)
        {
            this.ARMROMTraceTextBox.Enabled = !disable;
            this.ARMROMTraceButton.Enabled = !disable;
            this.ROMIndexTextBox.Enabled = !disable;
            this.ROMIndexBtn.Enabled = !disable;
            this.ARMPatchTraceTextBox.Enabled = !disable;
            this.ARMPatchTraceButton.Enabled = !disable;
            this.patchIndexTextBox.Enabled = !disable;
            this.patchIndexBtn.Enabled = !disable;
            this.armPlatformTraceTextBox.Enabled = !disable;
            this.armPlatformTraceButton.Enabled = !disable;
            this.armUpperstackTraceTextBox.Enabled = !disable;
            this.armUpperstackTraceButton.Enabled = !disable;
            this.ARMPatchTraceExtensionTextBox.Enabled = !disable;
            this.ARMPatchTraceExtensionButton.Enabled = !disable;
            this.groupBox_DSPTracePath.Enabled = !disable;
        }

        /// <summary>
        /// Writes the default file names into the live dictionary only. The text boxes show them
        /// only after UpdateSettingItems runs. The ARM App, Platform and Upperstack entries are not
        /// reset here.
        /// </summary>
        public void ResetTextBoxContentWhenBtlib()
        {
            UISettings.m_settingParams[Constant.ELEMENT_ROMTRACEFILE] = "ROM.trace";
            UISettings.m_settingParams[Constant.ELEMENT_ROMINDEXFILE] = "ROM.h";
            UISettings.m_settingParams["PatchTraceFile"] = "Patch.trace";
            UISettings.m_settingParams["PatchIndexFile"] = "Patch.h";
            UISettings.m_settingParams["PatchExtensionTraceFile"] = "Patch_extension.trace";
            UISettings.m_settingParams[Constant.ELEMENT_DAPPTRACEFILE] = "App.trace";
            UISettings.m_settingParams[Constant.ELEMENT_DAUDIOTRACEFILE] = "Audio.trace";
            UISettings.m_settingParams[Constant.ELEMENT_DVOICETRACEFILE] = "Voice.trace";
            UISettings.m_settingParams[Constant.ELEMENT_DPATCHTRACEFILE] = "Patch.trace";
        }

        /// <summary>
        /// Confirm button. An empty output box falls back to the executable's folder. The live
        /// dictionary is saved as it stands, since the change handlers have kept it in step with
        /// the controls.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            if (this.outputPathTextBox.Text.Length == 0)
            {
                Program.saveFilePath = Program.ExecutePath;
            }
            else
            {
                Program.saveFilePath = this.outputPathTextBox.Text;
            }

            IniFileManager.SaveSettingOrMainParamsToIniFile("SettingsParams", UISettings.m_settingParams, Program.defaultIniFilePath);

            this.Close();
        }

        /// <summary>
        /// Writes the live dictionary to a file the user chooses, starting from the default ini
        /// path. Any exception from the dialog or the write is caught and reported in a message
        /// box.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Filter = "ini files (*.)|*.ini";
                    dlg.FileName = Program.defaultIniFilePath;
                    // CheckFileExists is false so that a new file name can be typed.
                    dlg.CheckFileExists = false;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        string path = dlg.FileName;
                        IniFileManager.SaveSettingOrMainParamsToIniFile("SettingsParams", UISettings.m_settingParams, path);
                    }
                }
            }
            catch
            {
                MessageBox.Show("No COM port is selected!!!!", "");
            }
        }

        /// <summary>
        /// Reads only the keys the live dictionary already has from the chosen file, merges them
        /// into it, and pushes the result into the controls. Cancelling the dialog changes nothing.
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            string filePathName = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "ini files (*.)|*.ini";
                dlg.FileName = lastLoadedCfg;
                dlg.CheckFileExists = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    filePathName = dlg.FileName;
                    Dictionary<string, string> itemDict = IniFileManager.ReadSettingParamsFromIniFile(
                        UISettings.m_settingParams.Keys, filePathName);
                    UIParameterMgr.UpdateParameterDict(UISettings.m_settingParams, itemDict);
                    this.UpdateSettingItems(UISettings.m_settingParams);
                }
            }
        }

        /// <summary>
        /// Copies every setting from dict into its control. Each assignment triggers that control's
        /// change handler, so the live dictionary ends up holding dict's values even when dict is
        /// the snapshot. Every key used here must be present, or the indexer throws
        /// KeyNotFoundException. Parity, stop-bit and flow-control entries must parse as integers,
        /// and the boolean entries must read "True" or "False" in any letter case, or the calls
        /// throw. A port name missing from the current list clears the selection (-1) instead of
        /// failing.
        /// </summary>
        public void UpdateSettingItems(Dictionary<string, string> dict)
        {
            if (this.portComboBox.Items.Contains(dict[Constant.ELEMENT_SERIALPORTNAME]))
            {
                this.portComboBox.SelectedIndex =
                    this.portComboBox.Items.IndexOf(dict[Constant.ELEMENT_SERIALPORTNAME]);
            }
            else
            {
                this.portComboBox.SelectedIndex = -1;
            }

            this.baudRateTextBox.Text = dict[Constant.ELEMENT_BAUDRATE];
            // The stored index is used directly, so a value outside the combo's range makes the
            // SelectedIndex setter throw ArgumentOutOfRangeException.
            this.parityComboBox.SelectedIndex = Int32.Parse(dict[Constant.ELEMENT_PARITY]);
            this.stopComboBox.SelectedIndex = Int32.Parse(dict[Constant.ELEMENT_STOPBITS]);
            this.flcComboBox.SelectedIndex = Int32.Parse(dict[Constant.ELEMENT_FLOWCONTROL]);

            this.maxDisplayTextBox.Text = dict[Constant.ELEMENT_MAXDISPLAYROWS];
            this.maxFileSizeTextBox.Text = dict[Constant.ELEMENT_MAXLOGFILESIZE];
            this.outputPathTextBox.Text = dict[Constant.ELEMENT_OUTPUTDIR];

            this.ARMROMTraceTextBox.Text = dict[Constant.ELEMENT_ROMTRACEFILE];
            this.ROMIndexTextBox.Text = dict[Constant.ELEMENT_ROMINDEXFILE];
            this.armPlatformTraceTextBox.Text = dict[Constant.ELEMENT_PLATFORMTRACEFILE];
            this.armUpperstackTraceTextBox.Text = dict[Constant.ELEMENT_UPPERSTACKTRACEFILE];
            this.ARMAppTraceTextBox.Text = dict["AppTraceFile"];
            this.ARMPatchTraceTextBox.Text = dict["PatchTraceFile"];
            this.patchIndexTextBox.Text = dict["PatchIndexFile"];
            this.ARMPatchTraceExtensionTextBox.Text = dict["PatchExtensionTraceFile"];
            this.DSPAppTraceTextBox.Text = dict[Constant.ELEMENT_DAPPTRACEFILE];
            this.DSPAudioTraceTextBox.Text = dict[Constant.ELEMENT_DAUDIOTRACEFILE];
            this.DSPVoiceTraceTextBox.Text = dict[Constant.ELEMENT_DVOICETRACEFILE];
            this.DSPPatchTextBox.Text = dict[Constant.ELEMENT_DPATCHTRACEFILE];

            // The split check box is set before the snoop size text, and its handler enables or
            // disables that text box to match.
            this.parseHciCmdEvtCheckBox.Checked = Convert.ToBoolean(dict["isParseHCICmdEvt"]);
            this.showMidCheckBox.Checked = Convert.ToBoolean(dict[Constant.ELEMENT_ISSHOWMODULEID]);
            this.showUndecodedCheckBox.Checked = Convert.ToBoolean(dict[Constant.ELEMENT_ISSHOWUNDECODEDDATA]);
            this.enableMaxSnoopCheckBox.Checked = Convert.ToBoolean(dict[Constant.ELEMENT_ISSPLITSNOOPFILE]);
            this.maxSnoopFileSizeTextBox.Text = dict[Constant.ELEMENT_MAXSNOOPFILESIZE];
        }

        private void PortComboBox_DropDown(object sender, EventArgs e)
        {
            // Refreshes the port list each time the drop-down opens, so ports added since
            // construction appear.
            SerialPortSetting.PortComboBoxDragDown(this.portComboBox);
        }

        /// <summary>
        /// Each message goes to the serial port helper before the default processing, which is how
        /// device notifications registered in the constructor reach DeviceChangedEvent.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            SerialPortSetting.WindowsDeviceChange(ref m);

            base.WndProc(ref m);
        }


        /// <summary>
        /// Swallows every key except digits, commas and control characters such as backspace (8).
        /// For example, typing 'a' is dropped and '5' is accepted. Pasted text is not filtered
        /// here, so the LostFocus check still runs on whatever the box holds.
        /// </summary>
        public void MaxListBoxLinesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e == null) { return; }
            if (e.KeyChar != 8 && e.KeyChar != ',' && !char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as the display-rows box. The snoop size box has no KeyPress handler in the
        /// designer, so only its LostFocus and mouse-click checks apply to it.
        /// </summary>
        public void MaxFileSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e == null) { return; }

            if (e.KeyChar != 8 && e.KeyChar != ',' && !char.IsControl(e.KeyChar)
                && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void HCICmdEvtParse_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams["isParseHCICmdEvt"]
                = this.parseHciCmdEvtCheckBox.Checked.ToString();
        }

        /// <summary>
        /// Only an OK result updates the box, and the box's change handler then stores the new
        /// directory in the live dictionary.
        /// </summary>
        private void OutputPathButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.outputPathTextBox.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Restores the values from the default ini file when it exists, otherwise from the
        /// constructor's snapshot. Either way the controls are refreshed and, through their
        /// handlers, the live dictionary is overwritten before the dialog closes.
        /// </summary>
        private void CancelSettingsButton_Click(object sender, EventArgs e)
        {
            if (File.Exists(Program.defaultIniFilePath))
            {
                Dictionary<string, string> itemDict = IniFileManager.ReadSettingParamsFromIniFile(
                    UISettings.m_settingParams.Keys, Program.defaultIniFilePath);
                UIParameterMgr.UpdateParameterDict(UISettings.m_settingParams, itemDict);
                UpdateSettingItems(UISettings.m_settingParams);
            }
            else
            {
                UpdateSettingItems(this.settingDefaultParamsDict);
            }

            this.Close();
        }

        /// <summary>
        /// The last two arguments match the "(1-1000)" label beside this box and the box's initial
        /// text of 10.
        /// </summary>
        private void MaxFileSizeTextBox_LostFocus(object sender, EventArgs e)
        {
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxFileSizeTextBox,
                    this.maxFileSizeTextBox.Text,
                    1000,
                    10);
        }

        /// <summary>
        /// 1000000 matches the "(1-1000000)" label, and 10000 is the box's initial text.
        /// </summary>
        private void MaxDisplayTextBox_LostFocus(object sender, EventArgs e)
        {
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxDisplayTextBox,
                    this.maxDisplayTextBox.Text,
                    1000000,
                    10000);
        }

        /// <summary>
        /// 10000 matches the "(1-10000)" label, and 100 is the box's initial text.
        /// </summary>
        private void MaxSnoopFileTextBox_LotstFocus(object sender, EventArgs e)
        {
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxSnoopFileSizeTextBox,
                    this.maxSnoopFileSizeTextBox.Text,
                    10000,
                    100);
        }

        /// <summary>
        /// Wired to MouseClick on the form and on each group box. A click there does not take focus
        /// from a text box, so the LostFocus checks would not run; all three limits are applied
        /// here instead.
        /// </summary>
        private void MouseDown_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxFileSizeTextBox,
                    this.maxFileSizeTextBox.Text,
                    1000,
                    10);
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxDisplayTextBox,
                    this.maxDisplayTextBox.Text,
                    1000000,
                    10000);
            CtrlGeneralFunc.MaxDisplayTextBoxLimit(this.maxSnoopFileSizeTextBox,
                    this.maxSnoopFileSizeTextBox.Text,
                    10000,
                    100); 
        }

        /// <summary>
        /// Each browse button fills its own text box through SelectFilePath, and the text box's
        /// change handler stores the chosen path.
        /// </summary>
        private void ROMIndexBtn_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.ROMIndexTextBox, "Index files|*.h|All files|*.*");
        }

        private void ROMTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.ARMROMTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void AppTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.ARMAppTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void PatchTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.ARMPatchTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void patchIndexBtn_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.patchIndexTextBox, "Index files|*.h|All files|*.*");
        }

        private void PatchTraceExtenalButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.ARMPatchTraceExtensionTextBox, "trace files|*.trace|All files|*.*");
        }

        private void DSPAppTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.DSPAppTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void DSPAudioTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.DSPAudioTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void DSPVoiceTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.DSPVoiceTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void DSPPatchTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.DSPPatchTextBox, "trace files|*.trace|All files|*.*");
        }

        /// <summary>
        /// Stores the combo's text rather than the selected item, then tells subscribers the new
        /// index, which can be -1.
        /// </summary>
        private void PortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_SERIALPORTNAME] = this.portComboBox.Text;
            if (COMChangedNotifyUIEvent != null)
            {
                COMChangedNotifyUIEvent(this, new COMChangedNotifyUIEventArgs(this.portComboBox.SelectedIndex));
            }
        }

        private void BaudRateTextBox_Changed(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_BAUDRATE] = this.baudRateTextBox.Text;
        }

        private void ParityComoboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored as text and read back with Int32.Parse in UpdateSettingItems.
            UISettings.m_settingParams[Constant.ELEMENT_PARITY] = this.parityComboBox.SelectedIndex.ToString();
        }

        private void StopBitsComoboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_STOPBITS] = this.stopComboBox.SelectedIndex.ToString();
        }

        private void FlowControlComoboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_FLOWCONTROL] = this.flcComboBox.SelectedIndex.ToString();
        }

        private void MaxDisplayRows_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_MAXDISPLAYROWS] = this.maxDisplayTextBox.Text;
        }

        private void MaxLogFileSize_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_MAXLOGFILESIZE] = this.maxFileSizeTextBox.Text;
        }

        private void OutputDir_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_OUTPUTDIR] = this.outputPathTextBox.Text;
        }

        private void AROMTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_ROMTRACEFILE] = this.ARMROMTraceTextBox.Text;
        }

        private void AROMIndex_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_ROMINDEXFILE] = this.ROMIndexTextBox.Text;
        }

        private void AAppTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams["AppTraceFile"] = this.ARMAppTraceTextBox.Text;
        }

        private void APatchTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams["PatchTraceFile"] = this.ARMPatchTraceTextBox.Text;
        }

        private void APatchIndex_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams["PatchIndexFile"] = this.patchIndexTextBox.Text;
        }

        private void APatchExtensionTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams["PatchExtensionTraceFile"] = this.ARMPatchTraceExtensionTextBox.Text;
        }

        private void DAppTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_DAPPTRACEFILE] = this.DSPAppTraceTextBox.Text;
        }

        private void DAudioTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_DAUDIOTRACEFILE] = this.DSPAudioTraceTextBox.Text;
        }

        private void DVoiceTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_DVOICETRACEFILE] = this.DSPVoiceTraceTextBox.Text;
        }

        private void DPatchTrace_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_DPATCHTRACEFILE] = this.DSPPatchTextBox.Text;
        }

        /// <summary>
        /// This check box is disabled in the designer, so it changes only when UpdateSettingItems
        /// sets it from a loaded dictionary.
        /// </summary>
        private void ShowModuleId_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_ISSHOWMODULEID]
                = this.showMidCheckBox.Checked.ToString();

            if (SettingsChangedEvent != null)
            {
                this.SettingsChangedEvent(this, new SettingsChangedEventArgs(
                    Constant.ELEMENT_ISSHOWMODULEID, this.showMidCheckBox.Checked));
            }
        }

        private void ShowUndecodedData_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_ISSHOWUNDECODEDDATA]
                = this.showUndecodedCheckBox.Checked.ToString();

            if (SettingsChangedEvent != null)
            {
                this.SettingsChangedEvent(this, new SettingsChangedEventArgs(
                    Constant.ELEMENT_ISSHOWUNDECODEDDATA, this.showUndecodedCheckBox.Checked));
            }
        }

        /// <summary>
        /// Runs when the form first loads and fills the controls from the live dictionary, which
        /// already includes the default ini values merged in the constructor.
        /// </summary>
        private void SettingsDlg_Load(object sender, EventArgs e)
        {
            this.UpdateSettingItems(UISettings.m_settingParams);
        }

        /// <summary>
        /// The snoop size box is editable only while splitting is enabled. Its stored value is kept
        /// either way.
        /// </summary>
        private void enableMaxSnoopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_ISSPLITSNOOPFILE]
                                = this.enableMaxSnoopCheckBox.Checked.ToString();
            if(this.enableMaxSnoopCheckBox.Checked == true)
            {
                this.maxSnoopFileSizeTextBox.Enabled = true;
            }
            else
            {
                this.maxSnoopFileSizeTextBox.Enabled = false;
            }
        }

        private void MaxSnoopFileSizeTextBox_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_MAXSNOOPFILESIZE]
                = this.maxSnoopFileSizeTextBox.Text;
        }

        /// <summary>
        /// Picks the folder to scan. A typed path that exists is used as it is. A typed path that
        /// does not exist asks the user to browse (OK) or to give up (Cancel, which returns without
        /// scanning). An empty box goes straight to browsing. The chosen folder is then scanned and
        /// saved as TraceFolder in default.ini. If browsing is cancelled, traceFolder becomes
        /// empty, the scan returns at once, and an empty TraceFolder is written.
        /// </summary>
        private void traceSwiftLoadButton_Click(object sender, EventArgs e)
        {
            if(this.traceFolderTextBox.Text.Length > 0)
            {
                if (!Directory.Exists(this.traceFolderTextBox.Text))
                {
                    DialogResult traceResult = MessageBox.Show("The trace files path you input is invalid. \nOK - continue choosing the folder. \nCancel - return and retry.",
                                                            "Warning",
                                                            MessageBoxButtons.OKCancel);
                    if (traceResult == DialogResult.OK)
                    {
                        ChooseTraceFolder();
                    }
                    else if (traceResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                else
                {
                    this.traceFolder = this.traceFolderTextBox.Text;
                }
            }
            else
            {
                ChooseTraceFolder();
            }

            AllotFileToTextBox(this.traceFolder);
            IniFileManager.WriteIniItem("SettingsParams", "TraceFolder", this.traceFolder, Program.ExecutePath + "\\default.ini");
        }

        /// <summary>
        /// Opens the browser at the previous folder only when it still exists. OK updates both the
        /// field and the text box. Cancel clears only the field, so the text box keeps its old
        /// text.
        /// </summary>
        private void ChooseTraceFolder()
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (this.traceFolder.Length > 0)
                {
                    if (Directory.Exists(this.traceFolder))
                    {
                        dlg.SelectedPath = this.traceFolder;
                    }
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.traceFolder = dlg.SelectedPath;
                    this.traceFolderTextBox.Text = this.traceFolder;
                }
                else
                {
                    this.traceFolder = string.Empty;
                }
            }
        }

        /// <summary>
        /// Scans only the files directly inside folder, not subfolders, and routes each one to a
        /// text box by its lower-cased base name. The extension is compared with exact case, so
        /// "x.TRACE" is skipped. The first matching branch wins, and a later file that matches the
        /// same branch overwrites an earlier one. Platform and Upperstack paths are never set here.
        /// Each assignment fires the box's change handler, so the live dictionary is updated too.
        /// </summary>
        private void AllotFileToTextBox(string folder)
        {
            if (folder.Length == 0)
                return;
            DirectoryInfo root = new DirectoryInfo(@folder);
            foreach (FileInfo file in root.GetFiles())
            {
                // begin is the last backslash and end is the last dot. A name without a dot, such
                // as "C:\t\README", gives end at or before begin and is skipped.
                int begin = file.FullName.LastIndexOf(@"\");
                int end = file.FullName.LastIndexOf(".");
                if (end <= begin)
                    continue;
                // For "C:\t\ROMI.trace", begin is 4 and end is 9, so fName is "ROMI" and the
                // extension is ".trace".
                string fName = file.FullName.Substring(begin + 1, end - begin - 1);
                string fnameExPostFix = file.FullName.Substring(end, file.FullName.Length - end);
                string ignoreCaseString = fName.ToLower();
                if (fnameExPostFix == ".trace")
                {
                    // Only the exact names "audio" and "rws" count as the ARM App trace.
                    // "dsp_sdk_audio_1" fails this test and reaches the DSP audio branch further
                    // down.
                    if (ignoreCaseString == "audio" || ignoreCaseString == "rws")
                    {
                        this.ARMAppTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("rom"))
                    {
                        this.ARMROMTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString == "patch")
                    {
                        this.ARMPatchTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString == "patchex")
                    {
                        this.ARMPatchTraceExtensionTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("dsp") && ignoreCaseString.Contains("app"))
                    {
                        this.DSPAppTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("dsp") && ignoreCaseString.Contains("audio"))
                    {
                        this.DSPAudioTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("dsp") && ignoreCaseString.Contains("voice"))
                    {
                        this.DSPVoiceTraceTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("dsp") && ignoreCaseString.Contains("patch"))
                    {
                        this.DSPPatchTextBox.Text = file.FullName;
                    }
                }
                else if (fnameExPostFix == ".h")
                {
                    // Header files use the exact name "log1" for the ROM index. Any other header
                    // containing "patch" becomes the patch index.
                    if (ignoreCaseString == "log1")
                    {
                        this.ROMIndexTextBox.Text = file.FullName;
                    }
                    else if (ignoreCaseString.Contains("patch"))
                    {
                        this.patchIndexTextBox.Text = file.FullName;
                    }
                }
            }
        }

        private void armPlatformTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.armPlatformTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void upperstackTraceButton_Click(object sender, EventArgs e)
        {
            CtrlGeneralFunc.SelectFilePath(this.armUpperstackTraceTextBox, "trace files|*.trace|All files|*.*");
        }

        private void armPlatformTraceTextBox_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_PLATFORMTRACEFILE] = this.armPlatformTraceTextBox.Text;
        }

        private void armUpperstackTraceTextBox_TextChanged(object sender, EventArgs e)
        {
            UISettings.m_settingParams[Constant.ELEMENT_UPPERSTACKTRACEFILE] = this.armUpperstackTraceTextBox.Text;
        }
    }
}
