/*
 * Collects serial-port parameters, decoder output limits and the paths of ARM and DSP trace and
 * index files, and exposes each control's value through ISettingsDlg properties so the presenter
 * built in the constructor can fill and read them. Confirm stores the output folder in
 * Program.saveFilePath, calls SettingsDlgPresenter.SaveSettingsDlgParameters, copies the trace
 * paths into MainDlg.fileName and closes. Cancel first reloads default.cfg from the executable
 * folder when it exists, then does the same copy and close. Save writes a comma-separated
 * key,value text file, Load hands a chosen file to SettingsDlgPresenter.ReadSettingsDlgParameters,
 * and a last firmware-trace path is kept under HKCU\Software\Telberio. The static MainDlg
 * reference from setMainInstance is shared: port selection is mirrored into it and WndProc reads
 * its controls, so it must be set before this form handles window messages.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;
using DebugAnalyzer.Models;
using DebugAnalyzer.Presenters;

namespace RalveTor
{
    /// <summary>
    /// The presenter sees this form only through ISettingsDlg, so the Text, B and CBox members
    /// below are how it moves values between the controls and the settings store.
    /// </summary>
    public class SettingsDlg : Form, ISettingsDlg
    {
        /// <summary>
        /// Created once in the constructor with this form as its view; saving and reading files go
        /// through the presenter class's static methods instead.
        /// </summary>
        private SettingsDlgPresenter settingsPresenter;
        public static bool StartEnable;
        /// <summary>
        /// Static, so every SettingsDlg shares the one main window passed to setMainInstance.
        /// </summary>
        private static MainDlg instance;
        /// <summary>
        /// Never assigned in this class, so ExitSettingDlg passes null; ExitButton_Click does not
        /// read its arguments.
        /// </summary>
        private EventArgs evt;

        #region Public Property
        /// <summary>
        /// Each Text property reads or writes a control's visible text directly; setting a combo
        /// box's Text does not check it against the item list, and nothing is parsed until an
        /// Obtain method is called.
        /// </summary>
        public string TextPort
        {
            get { return portComboBox.Text; }
            set { portComboBox.Text = value; }
        }
        public string TextBaudRate
        {
            get { return baudRateTextBox.Text; }
            set { baudRateTextBox.Text = value; }
        }
        public string TextParity
        {
            get { return parityComboBox.Text; }
            set { parityComboBox.Text = value; }
        }
        public string TextStopBits
        {
            get { return stopComboBox.Text; }
            set { stopComboBox.Text = value; }
        }

        public string TextFlc
        {
            get { return flcComboBox.Text; }
            set { flcComboBox.Text = value; }
        }
        /// <summary>
        /// The combo boxes are exposed whole so callers can fill, clear or inspect their item
        /// lists.
        /// </summary>
        public ComboBox PortCBox { get { return portComboBox; } }
        public ComboBox ParityCBox { get { return parityComboBox; } }
        public ComboBox StopBitsCBox { get { return stopComboBox; } }
        public ComboBox FlcCBox { get { return flcComboBox; } }
        public string TextMaxDisplay
        {
            get { return maxDisplayTextBox.Text; }
            set { maxDisplayTextBox.Text = value; }
        }
        public string TextMaxFileSize
        {
            get { return maxFileSizeTextBox.Text; }
            set { maxFileSizeTextBox.Text = value; }
        }
        public string TextAROMPath
        {
            get { return ARMROMTraceTextBox.Text; }
            set { ARMROMTraceTextBox.Text = value; }
        }
        public string TextAROMIndex
        {
            get { return ROMIndexTextBox.Text; }
            set { ROMIndexTextBox.Text = value; }
        }
        public string TextAAppPath
        {
            get { return ARMAppTraceTextBox.Text; }
            set { ARMAppTraceTextBox.Text = value; }
        }
        public string TextAPatchPath
        {
            get { return ARMPatchTraceTextBox.Text; }
            set { ARMPatchTraceTextBox.Text = value; }
        }
        public string TextAPatchIndex
        {
            get { return patchIndexTextBox.Text; }
            set { patchIndexTextBox.Text = value; }
        }
        public string TextAPatchExtPath
        {
            get { return ARMPatchTraceExtensionTextBox.Text; }
            set { ARMPatchTraceExtensionTextBox.Text = value; }
        }
        public string TextDAppPath
        {
            get { return DSPAppTraceTextBox.Text; }
            set { DSPAppTraceTextBox.Text = value; }
        }
        public string TextDAudioPath
        {
            get { return DSPAudioTraceTextBox.Text; }
            set { DSPAudioTraceTextBox.Text = value; }
        }
        public string TextDVoicePath
        {
            get { return DSPVoiceTraceTextBox.Text; }
            set { DSPVoiceTraceTextBox.Text = value; }
        }
        public string TextDPatchPath
        {
            get { return DSPPatchTextBox.Text; }
            set { DSPPatchTextBox.Text = value; }
        }
        public string TextOutputPath
        {
            get { return outputPathTextBox.Text; }
            set { outputPathTextBox.Text = value; }
        }
        /// <summary>
        /// Setting this changes the checkbox, and a real change fires
        /// HCICmdEvtParse_CheckedChanged, which copies the value into MainDlg.UseHCIParse.
        /// </summary>
        public bool BHCIEvtCmd 
        { 
            get { return HCICmdEvtParse.Checked; }
            set { HCICmdEvtParse.Checked = value; }
        }
        public bool BShowModuleId
        {
            get { return showMidCheckBox.Checked; }
            set { showMidCheckBox.Checked = value; }
        }
        public bool BShowUndecodedData
        {
            get { return showUndecodedCheckBox.Checked; }
            set { showUndecodedCheckBox.Checked = value; }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Starting file name for the Load dialog; SaveButton_Click replaces it after a successful
        /// write, Load does not.
        /// </summary>
        private string lastLoadedCfg = Program.ExecutePath + "\\default.cfg";
        public int ShowListBoxType = 1;
        public int WndHeight = 680;
        public int WndWidth = 1150;
        public Point WndLocation = new Point(0, 0);
        public delegate void EventDelegate();
        /// <summary>
        /// Raised only through RaiseUpdateEvent; subscribers take no arguments.
        /// </summary>
        public event EventDelegate SettingsUpdateEvent;

        public void RaiseUpdateEvent()
        {
            // An event with no subscribers is null, so invoking it unchecked would throw.
            if (SettingsUpdateEvent != null)
            {
                SettingsUpdateEvent();
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Compares case-sensitively with each listed port; e.g. "com3" does not match "COM3",
        /// returns false and leaves the current text unchanged.
        /// </summary>
        public bool SetSerPortNumber(string port)
        {
            foreach (string str in portComboBox.Items)
            {
                if (str == port)
                {
                    portComboBox.Text = port;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the Confirm path: output folder, saved parameters, trace paths copied, form closed.
        /// </summary>
        public void ExitSettingDlg()
        {
            ExitButton_Click(this, evt);
        }
        #endregion

        /// <summary>
        /// Settings Dialog
        /// </summary>
        public SettingsDlg()
        {
            // Must run first, since every following step touches controls it creates.
            InitializeComponent();

            settingsPresenter = new SettingsDlgPresenter(this);

            // Starts from the program-wide output path, which Confirm later writes back.
            outputPathTextBox.Text = Program.saveFilePath;

            // The Save handler's error report looks up a delegate in CommonClass.delegateDic, so
            // this registration must happen before Save can fail.
            DebugAnalyser.Common.CommonClass.AddDelegateDic();

            //COM ports
            foreach (string port in SerialPort.GetPortNames())
            {
                // The list reflects ports present at construction; later changes reach it through
                // the drop-down and device-change handlers.
                portComboBox.Items.Add(port);
            }
            if (portComboBox.Items.Count > 0)
            {
                // Selecting index 0 fires PortComboBox_SelectedIndexChanged, which mirrors the
                // choice into the main window if it is already set.
                portComboBox.SelectedIndex = 0;
            }

            //Baud rate
            baudRateTextBox.Text = "2000000";

            //Parity
            foreach (string name in Enum.GetNames(typeof(Parity)))
            {
                // Enum.GetNames returns names in value order and Parity runs None=0 to Space=4, so
                // each item's index equals its enum value.
                parityComboBox.Items.Add(name);
            }
            // Index 0 is "None".
            parityComboBox.SelectedIndex = (int)Parity.None;

            //Stop Bits
            foreach (string name in Enum.GetNames(typeof(StopBits)))
            {
                stopComboBox.Items.Add(name);
            }
            // StopBits starts at None=0, so index 1 selects "One".
            stopComboBox.SelectedIndex = (int)StopBits.One;

            //Flow Control
            foreach (string name in Enum.GetNames(typeof(Handshake)))
            {
                flcComboBox.Items.Add(name);
            }
            // Handshake.None is 0, the first item.
            flcComboBox.SelectedIndex = (int)Handshake.None;

            // Both checkboxes start cleared; the module-id box is also disabled in the designer,
            // so users cannot change it here.
            showUndecodedCheckBox.Checked = false;
            showMidCheckBox.Checked = false;
            maxDisplayTextBox.Text = "10000";
            maxFileSizeTextBox.Text = "10";
            // Seeds the registry default on first run without touching an existing value.
            CreateRegistryKey();
        }

        private void SettingsDlg_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Reads and writes the same control as TextDAppPath.
        /// </summary>
        public string DSPAppTraceTextBoxProp
        {
            get { return DSPAppTraceTextBox.Text; }
            set { DSPAppTraceTextBox.Text = value; }
        }
        #region Public Methods
        string strFWTraceKeyName = "DefaultFWTracePath";
        /// <summary>
        /// Full path form used by Registry.SetValue and GetValue; it names the same subkey that the
        /// methods below open under HKEY_CURRENT_USER\Software.
        /// </summary>
        string strTelberioRegistryPath = @"HKEY_CURRENT_USER\Software\Telberio";
        string strFWTraceDefaultValue = @".\fw.trace";

        /// <summary>
        /// The key and its default value are created only when Telberio is absent, so a path
        /// remembered earlier is never overwritten here.
        /// </summary>
        public void CreateRegistryKey()
        {
            // Opened writable because CreateSubKey on the returned key needs write access.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);

            if (!key.GetSubKeyNames().Contains("Telberio"))
            {
                key.CreateSubKey("Telberio");
                Registry.SetValue(strTelberioRegistryPath, strFWTraceKeyName, strFWTraceDefaultValue, RegistryValueKind.String);
            }

            key.Close();
        }

        /// <summary>
        /// Both branches store strPath; the first additionally creates the Telberio subkey before
        /// writing.
        /// </summary>
        public void SetUserLastSelectFWTracePath(string strPath)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);

            if (!key.GetSubKeyNames().Contains("Telberio"))
            {
                key.CreateSubKey("Telberio");
                Registry.SetValue(strTelberioRegistryPath, strFWTraceKeyName, strPath, RegistryValueKind.String);
            }
            else
            {
                Registry.SetValue(strTelberioRegistryPath, strFWTraceKeyName, strPath, RegistryValueKind.String);
            }

            key.Close();
        }

        /// <summary>
        /// Returns the default path when the subkey is missing; when it exists but lacks the value,
        /// GetValue returns the supplied default instead, so the result is never null.
        /// </summary>
        public string UserLastSelectFWTracePath()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
            string strRetPath = "";

            if (!key.GetSubKeyNames().Contains("Telberio"))
            {
                strRetPath = strFWTraceDefaultValue;
            }
            else
            {
                strRetPath = Registry.GetValue(strTelberioRegistryPath, strFWTraceKeyName, strFWTraceDefaultValue).ToString();
            }

            key.Close();

            return strRetPath;
        }

        public void SetBaudrateCmd(string rateString)
        {
            // Convert.ToString on a string returns the same string, so the text box receives
            // rateString unchanged.
            baudRateTextBox.Text = Convert.ToString(rateString, CultureInfo.CurrentCulture);
        }

        public int ObtainBaudrate()
        {
            // int.Parse throws FormatException on empty or non-digit text and OverflowException
            // above 2147483647; the constructor's "2000000" parses to 2000000.
            return (int.Parse(baudRateTextBox.Text, CultureInfo.InvariantCulture));
        }

        public void SetParityName(string parityName)
        {
            parityComboBox.Text = parityName;
        }

        public Parity ObtainParity()
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for unknown names; it also
            // accepts numeric text, so "2" yields Parity.Even.
            return ((Parity)Enum.Parse(typeof(Parity), parityComboBox.Text));
        }

        public void SetStopBits(string bitsName)
        {
            stopComboBox.Text = bitsName;
        }

        public StopBits ObtainStopBits()
        {
            return ((StopBits)Enum.Parse(typeof(StopBits), stopComboBox.Text));
        }

        public void SetFlc(string flcName)
        {
            flcComboBox.Text = flcName;
        }

        public Handshake ObtainFlc()
        {
            return ((Handshake)Enum.Parse(typeof(Handshake), flcComboBox.Text));
        }

        public bool ShowUndecodedState()
        {
            return showUndecodedCheckBox.Checked;
        }

        public bool ShowModuleIdState()
        {
            return showMidCheckBox.Checked;
        }


        /// <summary>
        /// Exit x Dialog
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            ReadWriteConfig.isHasBeingShown = true;
            // An empty output box falls back to the executable folder rather than leaving the path
            // blank.
            if (outputPathTextBox.Text.Length == 0)
            {
                Program.saveFilePath = Program.ExecutePath;
            }
            else
            {
                Program.saveFilePath = outputPathTextBox.Text;
            }

            // Runs after saveFilePath is updated and before the trace paths are copied and the
            // form closes.
            SettingsDlgPresenter.SaveSettingsDlgParameters();
            SetTraceFiles();

            Close();
        }
        public static void setMainInstance(MainDlg mainI)
        {
            instance = mainI;
        }
        /// <summary>
        /// Index layout: 0 ROM, 1 ARM App, 2 ARM Patch, 3 Patch extension, 4 DSP Audio, 5 Voice, 6
        /// DSP Patch, 7 DSP App, 8 ROM index, 9 patch index; code reading MainDlg.fileName depends
        /// on these positions, not on screen order.
        /// </summary>
        public void SetTraceFiles()
        {
            MainDlg.fileName[0] = ARMROMTraceTextBox.Text;
            MainDlg.fileName[2] = ARMPatchTraceTextBox.Text;
            MainDlg.fileName[3] = ARMPatchTraceExtensionTextBox.Text;
            MainDlg.fileName[1] = ARMAppTraceTextBox.Text;
            MainDlg.fileName[4] = DSPAudioTraceTextBox.Text;
            MainDlg.fileName[5] = DSPVoiceTraceTextBox.Text;
            MainDlg.fileName[6] = DSPPatchTextBox.Text;
            MainDlg.fileName[7] = DSPAppTraceTextBox.Text;
            MainDlg.fileName[8] = ROMIndexTextBox.Text;
            MainDlg.fileName[9] = patchIndexTextBox.Text;
        }

        public int ObtainMaxListBoxLines()
        {
            // Throws on empty or non-numeric text; the LostFocus and click handlers normally reset
            // such text to 10000 first.
            return (int.Parse(maxDisplayTextBox.Text, CultureInfo.InvariantCulture));
        }

        public int ObtainMaxFileSize()
        {
            // Parsed with invariant culture, whereas the LostFocus check uses the current culture;
            // a comma typed in is rejected by both.
            return (int.Parse(maxFileSizeTextBox.Text, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// save x setting to .cfg
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.Filter = @"cfg files (*.)|*.cfg";
                    // Proposes detail.cfg in the executable folder; any other name may be chosen.
                    saveFileDialog.FileName = Program.ExecutePath + "\\detail.cfg";
                    saveFileDialog.CheckFileExists = false;
                    if (DialogResult.OK == saveFileDialog.ShowDialog())
                    {
                        string name = saveFileDialog.FileName;
                        // StreamWriter overwrites an existing file. Combo lines use SelectedItem,
                        // so text typed but not selected writes an empty value, e.g. "Port,". The
                        // index paths, output folder, row limit and file size are not written.
                        using (TextWriter tw = new StreamWriter(name))
                        {
                            string line = "Port," + portComboBox.SelectedItem;
                            tw.WriteLine((line));
                            line = "Baud," + baudRateTextBox.Text;
                            tw.WriteLine((line));
                            line = "Parity," + parityComboBox.SelectedItem;
                            tw.WriteLine((line));
                            line = "Stop," + stopComboBox.SelectedItem;
                            tw.WriteLine((line));
                            line = "Flc," + flcComboBox.SelectedItem;
                            tw.WriteLine((line));

                            line = "ARMROMTraceFile," + ARMROMTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "ARMPatchTraceFile," + ARMPatchTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "ARMAppTraceFile," + ARMAppTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "ARMPatchExtTraceFile," + ARMPatchTraceExtensionTextBox.Text;
                            tw.WriteLine((line));
                            line = "DSPAppTraceFile," + DSPAppTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "DSPVoiceTraceFile," + DSPVoiceTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "DSPAudioTraceFile," + DSPAudioTraceTextBox.Text;
                            tw.WriteLine((line));
                            line = "DSPPatchTraceFile," + DSPPatchTextBox.Text;
                            tw.WriteLine((line));
                        }
                        // Remembered only once the file is written.
                        lastLoadedCfg = name;
                    }
                }
            }
            catch (Exception ex)
            {

                // Any exception while choosing or writing the file is reported, with its cause,
                // through the delegate registered in the constructor.
                DebugAnalyser.Common.CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Save config error!\n" + ex.Message, "Error");
            }

        }

        /// <summary>
        /// load setting from .cfg
        /// </summary>
        private void LoadButton_Click(object sender, EventArgs e)
        {
            string content = string.Empty;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"cfg files (*.)|*.cfg";
                // Opens at the last saved file, or default.cfg in the executable folder before any
                // save.
                openFileDialog.FileName = lastLoadedCfg;
                // With CheckFileExists off, a typed name of a missing file is still passed to the
                // presenter.
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    SettingsDlgPresenter.ReadSettingsDlgParameters(openFileDialog.FileName ); ;
                }
            }
        }

        private void PortComboBox_DropDown(object sender, EventArgs e)
        {
            // The combo box itself is handed over so its item list can be changed in place when
            // the list opens.
            DebugAnalyser.JalvoVel.SerialPortSetting.PortComboBoxDAction(portComboBox);
        }

        /// <summary>
        /// active when serial port be changed
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // This form's box comes first, then the main window's; instance must already be set
            // because its members are read on every message.
            System.Windows.Forms.ComboBox[] y = new ComboBox[2] { portComboBox, instance.MPortComboBox };//instance = MainDlg
            DebugAnalyser.JalvoVel.SerialPortSetting.WindowsDeviceChange(ref m, y, instance.BtnStart);
            // Called after the device-change check so every message still gets default handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Forbid input character except char(8)、la virgule、Digital Characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void MaxListBoxLinesTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e != null)
            {
                // Lets through digits, commas and control characters (backspace, char 8, is one of
                // them, as are Ctrl+V and Ctrl+C); e.g. typing 'a' sets Handled and the letter is
                // not inserted.
                if ((e.KeyChar != 8) && (e.KeyChar != ',') && !Char.IsControl(e.KeyChar) && !(Char.IsDigit(e.KeyChar)))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Same filter as MaxListBoxLinesTextBox_KeyPress, with an early return on null arguments.
        /// </summary>
        public void MaxFileSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            if ((e.KeyChar != 8) && (e.KeyChar != ',') && !Char.IsControl(e.KeyChar) && !(Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Strart with 0x and content 0~9 or A~F or a~f
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="value"></param>
        private bool checkParameterIsHexInt32(string expression, out Int32 value)
        {
            value = 0;

            // The prefix test short-circuits, so "1F" fails with value 0; "0x1F" gives 31, "0x"
            // fails on the empty remainder, and HexNumber reads "0xFFFFFFFF" as -1 in two's
            // complement.
            return ((expression.StartsWith("0x") || expression.StartsWith("0X"))
                && Int32.TryParse(expression.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value));
        }

        private bool checkParameterIsHexInt16(string expression, out Int16 value)
        {
            value = 0;

            // Same rule at 16 bits: "0x8000" gives -32768 and "0x10000" fails on overflow.
            return ((expression.StartsWith("0x") || expression.StartsWith("0X"))
                && Int16.TryParse(expression.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value));
        }

        private static bool checkParameterIsHexByte(string expression, out byte value)
        {
            value = 0;

            // Byte range only: "0xFF" gives 255, "0x100" fails.
            return ((expression.StartsWith("0x") || expression.StartsWith("0X"))
                && Byte.TryParse(expression.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value));
        }
        #endregion
        private void HCICmdEvtParse_CheckedChanged(object sender, EventArgs e)
        {
            // The designer sets Checked to true before attaching this handler, so
            // MainDlg.UseHCIParse changes here only after a later toggle or property set.
            MainDlg.UseHCIParse = HCICmdEvtParse.Checked;
        }
        #region Form Browse File
        private void ROMTraceButton_Click(object sender, EventArgs e)
        {
            // Each browse handler starts from the current text, accepts names of files that do not
            // exist yet, and leaves the text untouched on Cancel.
            using (OpenFileDialog openFileDialog = new OpenFileDialog())

            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = ARMROMTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    ARMROMTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void AppTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = ARMAppTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    ARMAppTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void PatchTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = ARMPatchTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    ARMPatchTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void PatchTraceExtenalButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = ARMPatchTraceExtensionTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    ARMPatchTraceExtensionTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void DSPAppTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = DSPAppTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    DSPAppTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void DSPAudioTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = DSPAudioTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    DSPAudioTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void DSPVoiceTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = DSPVoiceTraceTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    DSPVoiceTraceTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void DSPPatchTraceButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = @"trace files|*.trace|All files|*.*";
                openFileDialog.FileName = DSPPatchTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    DSPPatchTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Mirror the selected com port to the main dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (instance != null)
            {
                // Copies the index, not the text, so it relies on the main window's box holding
                // the same ports in the same order.
                instance.MPortComboBox.SelectedIndex = portComboBox.SelectedIndex;
            }
        }
        /// <summary>
        /// set output file path.choose file path
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutputPathButton_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                // Only a chosen folder replaces the text; cancelling keeps the current output
                // path.
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    outputPathTextBox.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }
        /// <summary>
        /// CancelSettingsBtnClick When confirming the settings, cfg won't start to use before we reload the file, so please press "load" button before you save your cfg....
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelSettingsButton_Click(object sender, EventArgs e)
        {
            // With default.cfg present the edited values are replaced by its contents before
            // closing; without it the edited text boxes stay and are still copied by
            // SetTraceFiles.
            if (File.Exists(Program.ExecutePath + "\\default.cfg"))
            {
                SettingsDlgPresenter.ReadSettingsDlgParameters(Program.ExecutePath + "\\default.cfg");
            }
            SetTraceFiles();
            Close();
        }

        private void ROMIndexBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())

            {
                // Index files use a *.h filter, unlike the *.trace filter of the trace browse
                // buttons.
                openFileDialog.Filter = @"Index files|*.h|All files|*.*";
                openFileDialog.FileName = ROMIndexTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    ROMIndexTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void patchIndexBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())

            {
                openFileDialog.Filter = @"Index files|*.h|All files|*.*";
                openFileDialog.FileName = patchIndexTextBox.Text;
                openFileDialog.CheckFileExists = false;
                if (DialogResult.OK == openFileDialog.ShowDialog())
                {
                    patchIndexTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void MaxFileSizeTextBox_LostFocus(object sender, EventArgs e)
        {
            int fileSize;
            // Uses current-culture parsing; empty text, letters, "1,5" or 0 become "1", while a
            // negative number such as "-3" is left as typed.
            if (!int.TryParse(maxFileSizeTextBox.Text, out fileSize) || fileSize == 0)
            {
                maxFileSizeTextBox.Text = "1";
            }
        }

        private void MaxDisplayTextBox_LostFocus(object sender, EventArgs e)
        {///////change the value of MaxListBoxLines
            // The summary on MaxDisplayTextBoxLimit lists every case it handles.
            MaxDisplayTextBoxLimit(maxDisplayTextBox.Text);
        }
        /// <summary>
        /// Wired to the form's and the three group boxes' MouseClick, so both checks also run when
        /// a click lands on those surfaces.
        /// </summary>
        private void MouseDown_Click(object sender, EventArgs e)///MaxFileSize&MaxLines
        {
            int fileSize;
            if (!int.TryParse(maxFileSizeTextBox.Text, out fileSize) || fileSize == 0)
            {
                maxFileSizeTextBox.Text = "1";
            }
            MaxDisplayTextBoxLimit(maxDisplayTextBox.Text);
        }
        /// <summary>
        /// Clamps the row limit. More than 7 characters, or a 7-digit value above 1000000, becomes
        /// 1000000; for example "2000000" becomes "1000000". Empty, zero or not a number (a comma
        /// passes the key filter) resets to 10000, and any other value is left as typed.
        /// </summary>
        private void MaxDisplayTextBoxLimit(string text)
        {//////All the situations of the maxDisplayTextBox/////
            int tmp = 1000000;
            int rows;
            // Parsed with invariant culture; a pasted "-5" counts as a number, is not above
            // 1000000 and not zero, so it is left as typed.
            bool isNumber = int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out rows);
            // Text longer than 7 characters is clamped first, so 9999999 is the largest value
            // compared.
            if (text.Length > 7)
            {
                maxDisplayTextBox.Text = tmp.ToString();
            }
            else if (text.Length <= 7 && text.Length != 0 && isNumber && rows > tmp)
            {
                maxDisplayTextBox.Text = tmp.ToString();
            }
            else if (text.Length == 0 || !isNumber || rows == 0)
            {//when textbox length =0 or equal 0
                maxDisplayTextBox.Text = "10000";
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then lets the base form
            // release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control, sets the default file names such as "ROM.trace" and
        /// "Patch.h", and wires all handlers; the form's MouseClick is attached before the controls
        /// exist because only the form itself is needed for that.
        /// </summary>
        private void InitializeComponent()
        {
            this.MouseClick += new MouseEventHandler(this.MouseDown_Click);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SettingsDlg));
            this.ExitButton = new Button();
            this.SaveButton = new Button();
            this.LoadButton = new Button();
            this.showUndecodedCheckBox = new CheckBox();
            this.showMidCheckBox = new CheckBox();
            this.label7 = new Label();
            this.maxDisplayTextBox = new TextBox();
            this.maxFileSizeTextBox = new TextBox();
            this.label9 = new Label();
            this.HCICmdEvtParse = new CheckBox();
            this.groupBox_ARMTracePath = new GroupBox();
            this.patchIndexBtn = new Button();
            this.patchIndexTextBox = new TextBox();
            this.label8 = new Label();
            this.ROMIndexBtn = new Button();
            this.ROMIndexTextBox = new TextBox();
            this.label6 = new Label();
            this.ARMPatchTraceExtensionButton = new Button();
            this.ARMPatchTraceExtensionTextBox = new TextBox();
            this.PatchTraceFileExtension = new Label();
            this.ARMPatchTraceButton = new Button();
            this.ARMAppTraceButton = new Button();
            this.ARMPatchTraceTextBox = new TextBox();
            this.label13 = new Label();
            this.ARMROMTraceButton = new Button();
            this.ARMAppTraceTextBox = new TextBox();
            this.label12 = new Label();
            this.ARMROMTraceTextBox = new TextBox();
            this.label11 = new Label();
            this.groupBox_DSPTracePath = new GroupBox();
            this.DSPPatchButton = new Button();
            this.DSPPatchTextBox = new TextBox();
            this.label10 = new Label();
            this.DSPVoiceTraceButton = new Button();
            this.DSPAudioTraceButton = new Button();
            this.DSPVoiceTraceTextBox = new TextBox();
            this.label14 = new Label();
            this.DSPAudioTraceTextBox = new TextBox();
            this.label15 = new Label();
            this.DSPAppTraceButton = new Button();
            this.DSPAppTraceTextBox = new TextBox();
            this.label16 = new Label();
            this.pictureBox_Setting = new PictureBox();
            this.groupOutputPath = new GroupBox();
            this.outputPathButton = new Button();
            this.outputPathTextBox = new TextBox();
            this.labelOutputPath = new Label();
            this.label5 = new Label();
            this.flcComboBox = new ComboBox();
            this.stopComboBox = new ComboBox();
            this.label4 = new Label();
            this.parityComboBox = new ComboBox();
            this.label3 = new Label();
            this.baudRateTextBox = new TextBox();
            this.label2 = new Label();
            this.portComboBox = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.cancelButton = new Button();
            this.groupBox_ARMTracePath.SuspendLayout();
            this.groupBox_DSPTracePath.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_Setting)).BeginInit();
            this.groupOutputPath.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ExitButton
            // 
            this.ExitButton.BackColor = SystemColors.Control;
            this.ExitButton.Cursor = Cursors.Default;
            this.ExitButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.ExitButton.ForeColor = SystemColors.ControlText;
            this.ExitButton.Location = new System.Drawing.Point(600, 605);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(87, 26);
            this.ExitButton.TabIndex = 0;
            this.ExitButton.Text = "Confirm";
            this.ExitButton.UseVisualStyleBackColor = false;
            this.ExitButton.Click += new EventHandler(this.ExitButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.SaveButton.Location = new System.Drawing.Point(11, 604);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(87, 26);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "Save";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            // 
            // LoadButton
            // 
            this.LoadButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.LoadButton.Location = new System.Drawing.Point(109, 604);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(87, 26);
            this.LoadButton.TabIndex = 9;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            this.LoadButton.Click += new EventHandler(this.LoadButton_Click);
            // 
            // showUndecodedCheckBox
            // 
            this.showUndecodedCheckBox.AutoSize = true;
            this.showUndecodedCheckBox.Location = new System.Drawing.Point(380, 574);
            this.showUndecodedCheckBox.Name = "showUndecodedCheckBox";
            this.showUndecodedCheckBox.Size = new System.Drawing.Size(140, 18);
            this.showUndecodedCheckBox.TabIndex = 18;
            this.showUndecodedCheckBox.Text = "show undecoded data";
            this.showUndecodedCheckBox.UseVisualStyleBackColor = true;
            // 
            // showMidCheckBox
            // 
            this.showMidCheckBox.AutoSize = true;
            this.showMidCheckBox.Enabled = false;
            this.showMidCheckBox.Location = new System.Drawing.Point(237, 574);
            this.showMidCheckBox.Name = "showMidCheckBox";
            this.showMidCheckBox.Size = new System.Drawing.Size(106, 18);
            this.showMidCheckBox.TabIndex = 19;
            this.showMidCheckBox.Text = "show ModuleId";
            this.showMidCheckBox.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(15, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 14);
            this.label7.TabIndex = 21;
            this.label7.Text = "Max Display Rows";
            // 
            // maxDisplayTextBox
            // 
            this.maxDisplayTextBox.Location = new System.Drawing.Point(136, 26);
            this.maxDisplayTextBox.Name = "maxDisplayTextBox";
            this.maxDisplayTextBox.Size = new System.Drawing.Size(218, 22);
            this.maxDisplayTextBox.TabIndex = 22;
            this.maxDisplayTextBox.Text = "10000";
            this.maxDisplayTextBox.LostFocus += new EventHandler(this.MaxDisplayTextBox_LostFocus);
            this.maxDisplayTextBox.KeyPress += new KeyPressEventHandler(this.MaxListBoxLinesTextBox_KeyPress);
            // 
            // maxFileSizeTextBox
            // 
            this.maxFileSizeTextBox.Location = new System.Drawing.Point(136, 59);
            this.maxFileSizeTextBox.Name = "maxFileSizeTextBox";
            this.maxFileSizeTextBox.Size = new System.Drawing.Size(218, 22);
            this.maxFileSizeTextBox.TabIndex = 34;
            this.maxFileSizeTextBox.Text = "10";
            this.maxFileSizeTextBox.LostFocus += new EventHandler(this.MaxFileSizeTextBox_LostFocus);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(14, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(114, 14);
            this.label9.TabIndex = 33;
            this.label9.Text = "Max Log File Size(M)";
            // 
            // HCICmdEvtParse
            // 
            this.HCICmdEvtParse.AutoSize = true;
            this.HCICmdEvtParse.Checked = true;
            this.HCICmdEvtParse.CheckState = CheckState.Checked;
            this.HCICmdEvtParse.Location = new System.Drawing.Point(12, 576);
            this.HCICmdEvtParse.Name = "HCICmdEvtParse";
            this.HCICmdEvtParse.Size = new System.Drawing.Size(189, 18);
            this.HCICmdEvtParse.TabIndex = 35;
            this.HCICmdEvtParse.Text = "Parse HCI Command and Event";
            this.HCICmdEvtParse.UseVisualStyleBackColor = true;
            this.HCICmdEvtParse.CheckedChanged += new EventHandler(this.HCICmdEvtParse_CheckedChanged);
            // 
            // groupBox_ARMTracePath
            // 
            this.groupBox_ARMTracePath.BackColor = SystemColors.Control;
            this.groupBox_ARMTracePath.Controls.Add(this.patchIndexBtn);
            this.groupBox_ARMTracePath.Controls.Add(this.patchIndexTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label8);
            this.groupBox_ARMTracePath.Controls.Add(this.ROMIndexBtn);
            this.groupBox_ARMTracePath.Controls.Add(this.ROMIndexTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label6);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceExtensionButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceExtensionTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.PatchTraceFileExtension);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMAppTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMPatchTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label13);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMROMTraceButton);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMAppTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label12);
            this.groupBox_ARMTracePath.Controls.Add(this.ARMROMTraceTextBox);
            this.groupBox_ARMTracePath.Controls.Add(this.label11);
            this.groupBox_ARMTracePath.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_ARMTracePath.Location = new System.Drawing.Point(12, 169);
            this.groupBox_ARMTracePath.Name = "groupBox_ARMTracePath";
            this.groupBox_ARMTracePath.Size = new System.Drawing.Size(689, 230);
            this.groupBox_ARMTracePath.TabIndex = 36;
            this.groupBox_ARMTracePath.TabStop = false;
            this.groupBox_ARMTracePath.Text = "ARM Trace File Path";
            this.groupBox_ARMTracePath.MouseClick += new MouseEventHandler(this.MouseDown_Click);
            // 
            // patchIndexBtn
            // 
            this.patchIndexBtn.Location = new System.Drawing.Point(639, 159);
            this.patchIndexBtn.Name = "patchIndexBtn";
            this.patchIndexBtn.Size = new System.Drawing.Size(41, 24);
            this.patchIndexBtn.TabIndex = 47;
            this.patchIndexBtn.Text = ". . .";
            this.patchIndexBtn.UseVisualStyleBackColor = true;
            this.patchIndexBtn.Click += new EventHandler(this.patchIndexBtn_Click);
            // 
            // patchIndexTextBox
            // 
            this.patchIndexTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.patchIndexTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.patchIndexTextBox.Location = new System.Drawing.Point(131, 160);
            this.patchIndexTextBox.Name = "patchIndexTextBox";
            this.patchIndexTextBox.Size = new System.Drawing.Size(494, 22);
            this.patchIndexTextBox.TabIndex = 45;
            this.patchIndexTextBox.Text = "Patch.h";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 14);
            this.label8.TabIndex = 46;
            this.label8.Text = "Patch Index File ";
            // 
            // ROMIndexBtn
            // 
            this.ROMIndexBtn.Location = new System.Drawing.Point(639, 55);
            this.ROMIndexBtn.Name = "ROMIndexBtn";
            this.ROMIndexBtn.Size = new System.Drawing.Size(41, 24);
            this.ROMIndexBtn.TabIndex = 44;
            this.ROMIndexBtn.Text = ". . .";
            this.ROMIndexBtn.UseVisualStyleBackColor = true;
            this.ROMIndexBtn.Click += new EventHandler(this.ROMIndexBtn_Click);
            // 
            // ROMIndexTextBox
            // 
            this.ROMIndexTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.ROMIndexTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ROMIndexTextBox.Location = new System.Drawing.Point(131, 56);
            this.ROMIndexTextBox.Name = "ROMIndexTextBox";
            this.ROMIndexTextBox.Size = new System.Drawing.Size(494, 22);
            this.ROMIndexTextBox.TabIndex = 42;
            this.ROMIndexTextBox.Text = "ROM.h";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 14);
            this.label6.TabIndex = 43;
            this.label6.Text = "ROM Index File ";
            // 
            // ARMPatchTraceExtensionButton
            // 
            this.ARMPatchTraceExtensionButton.Location = new System.Drawing.Point(639, 194);
            this.ARMPatchTraceExtensionButton.Name = "ARMPatchTraceExtensionButton";
            this.ARMPatchTraceExtensionButton.Size = new System.Drawing.Size(41, 24);
            this.ARMPatchTraceExtensionButton.TabIndex = 41;
            this.ARMPatchTraceExtensionButton.Text = ". . .";
            this.ARMPatchTraceExtensionButton.UseVisualStyleBackColor = true;
            this.ARMPatchTraceExtensionButton.Click += new EventHandler(this.PatchTraceExtenalButton_Click);
            // 
            // ARMPatchTraceExtensionTextBox
            // 
            this.ARMPatchTraceExtensionTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.ARMPatchTraceExtensionTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ARMPatchTraceExtensionTextBox.Location = new System.Drawing.Point(186, 195);
            this.ARMPatchTraceExtensionTextBox.Name = "ARMPatchTraceExtensionTextBox";
            this.ARMPatchTraceExtensionTextBox.Size = new System.Drawing.Size(439, 22);
            this.ARMPatchTraceExtensionTextBox.TabIndex = 37;
            this.ARMPatchTraceExtensionTextBox.Text = "Patch_extension.trace";
            // 
            // PatchTraceFileExtension
            // 
            this.PatchTraceFileExtension.AutoSize = true;
            this.PatchTraceFileExtension.Location = new System.Drawing.Point(14, 198);
            this.PatchTraceFileExtension.Name = "PatchTraceFileExtension";
            this.PatchTraceFileExtension.Size = new System.Drawing.Size(143, 14);
            this.PatchTraceFileExtension.TabIndex = 40;
            this.PatchTraceFileExtension.Text = "Patch_extension Trace File";
            // 
            // ARMPatchTraceButton
            // 
            this.ARMPatchTraceButton.Location = new System.Drawing.Point(639, 124);
            this.ARMPatchTraceButton.Name = "ARMPatchTraceButton";
            this.ARMPatchTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMPatchTraceButton.TabIndex = 39;
            this.ARMPatchTraceButton.Text = ". . .";
            this.ARMPatchTraceButton.UseVisualStyleBackColor = true;
            this.ARMPatchTraceButton.Click += new EventHandler(this.PatchTraceButton_Click);
            // 
            // ARMAppTraceButton
            // 
            this.ARMAppTraceButton.Location = new System.Drawing.Point(639, 89);
            this.ARMAppTraceButton.Name = "ARMAppTraceButton";
            this.ARMAppTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMAppTraceButton.TabIndex = 34;
            this.ARMAppTraceButton.Text = ". . .";
            this.ARMAppTraceButton.UseVisualStyleBackColor = true;
            this.ARMAppTraceButton.Click += new EventHandler(this.AppTraceButton_Click);
            // 
            // ARMPatchTraceTextBox
            // 
            this.ARMPatchTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.ARMPatchTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ARMPatchTraceTextBox.Location = new System.Drawing.Point(131, 125);
            this.ARMPatchTraceTextBox.Name = "ARMPatchTraceTextBox";
            this.ARMPatchTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.ARMPatchTraceTextBox.TabIndex = 37;
            this.ARMPatchTraceTextBox.Text = "Patch.trace";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(14, 127);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(92, 14);
            this.label13.TabIndex = 38;
            this.label13.Text = "Patch Trace File ";
            // 
            // ARMROMTraceButton
            // 
            this.ARMROMTraceButton.Location = new System.Drawing.Point(639, 20);
            this.ARMROMTraceButton.Name = "ARMROMTraceButton";
            this.ARMROMTraceButton.Size = new System.Drawing.Size(41, 24);
            this.ARMROMTraceButton.TabIndex = 31;
            this.ARMROMTraceButton.Text = ". . .";
            this.ARMROMTraceButton.UseVisualStyleBackColor = true;
            this.ARMROMTraceButton.Click += new EventHandler(this.ROMTraceButton_Click);
            // 
            // ARMAppTraceTextBox
            // 
            this.ARMAppTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.ARMAppTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ARMAppTraceTextBox.Location = new System.Drawing.Point(131, 90);
            this.ARMAppTraceTextBox.Name = "ARMAppTraceTextBox";
            this.ARMAppTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.ARMAppTraceTextBox.TabIndex = 32;
            this.ARMAppTraceTextBox.Text = "App.trace";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(14, 92);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 33;
            this.label12.Text = "App Trace File ";
            // 
            // ARMROMTraceTextBox
            // 
            this.ARMROMTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.ARMROMTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.ARMROMTraceTextBox.Location = new System.Drawing.Point(131, 21);
            this.ARMROMTraceTextBox.Name = "ARMROMTraceTextBox";
            this.ARMROMTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.ARMROMTraceTextBox.TabIndex = 16;
            this.ARMROMTraceTextBox.Text = "ROM.trace";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 14);
            this.label11.TabIndex = 17;
            this.label11.Text = "ROM Trace File ";
            // 
            // groupBox_DSPTracePath
            // 
            this.groupBox_DSPTracePath.Controls.Add(this.DSPPatchButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPPatchTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label10);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPVoiceTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAudioTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPVoiceTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label14);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAudioTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label15);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAppTraceButton);
            this.groupBox_DSPTracePath.Controls.Add(this.DSPAppTraceTextBox);
            this.groupBox_DSPTracePath.Controls.Add(this.label16);
            this.groupBox_DSPTracePath.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DSPTracePath.Location = new System.Drawing.Point(12, 405);
            this.groupBox_DSPTracePath.Name = "groupBox_DSPTracePath";
            this.groupBox_DSPTracePath.Size = new System.Drawing.Size(689, 158);
            this.groupBox_DSPTracePath.TabIndex = 37;
            this.groupBox_DSPTracePath.TabStop = false;
            this.groupBox_DSPTracePath.Text = "DSP Trace File Path";
            this.groupBox_DSPTracePath.MouseClick += new MouseEventHandler(this.MouseDown_Click);
            // 
            // DSPPatchButton
            // 
            this.DSPPatchButton.Location = new System.Drawing.Point(639, 124);
            this.DSPPatchButton.Name = "DSPPatchButton";
            this.DSPPatchButton.Size = new System.Drawing.Size(41, 24);
            this.DSPPatchButton.TabIndex = 41;
            this.DSPPatchButton.Text = ". . .";
            this.DSPPatchButton.UseVisualStyleBackColor = true;
            this.DSPPatchButton.Click += new EventHandler(this.DSPPatchTraceButton_Click);
            // 
            // DSPPatchTextBox
            // 
            this.DSPPatchTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.DSPPatchTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.DSPPatchTextBox.Location = new System.Drawing.Point(131, 124);
            this.DSPPatchTextBox.Name = "DSPPatchTextBox";
            this.DSPPatchTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPPatchTextBox.TabIndex = 37;
            this.DSPPatchTextBox.Text = "Patch.trace";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 129);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 14);
            this.label10.TabIndex = 40;
            this.label10.Text = "Patch Trace File";
            // 
            // DSPVoiceTraceButton
            // 
            this.DSPVoiceTraceButton.Location = new System.Drawing.Point(639, 90);
            this.DSPVoiceTraceButton.Name = "DSPVoiceTraceButton";
            this.DSPVoiceTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPVoiceTraceButton.TabIndex = 39;
            this.DSPVoiceTraceButton.Text = ". . .";
            this.DSPVoiceTraceButton.UseVisualStyleBackColor = true;
            this.DSPVoiceTraceButton.Click += new EventHandler(this.DSPVoiceTraceButton_Click);
            // 
            // DSPAudioTraceButton
            // 
            this.DSPAudioTraceButton.Location = new System.Drawing.Point(639, 56);
            this.DSPAudioTraceButton.Name = "DSPAudioTraceButton";
            this.DSPAudioTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPAudioTraceButton.TabIndex = 34;
            this.DSPAudioTraceButton.Text = ". . .";
            this.DSPAudioTraceButton.UseVisualStyleBackColor = true;
            this.DSPAudioTraceButton.Click += new EventHandler(this.DSPAudioTraceButton_Click);
            // 
            // DSPVoiceTraceTextBox
            // 
            this.DSPVoiceTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.DSPVoiceTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.DSPVoiceTraceTextBox.Location = new System.Drawing.Point(131, 90);
            this.DSPVoiceTraceTextBox.Name = "DSPVoiceTraceTextBox";
            this.DSPVoiceTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPVoiceTraceTextBox.TabIndex = 37;
            this.DSPVoiceTraceTextBox.Text = "Voice.trace";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(14, 95);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 14);
            this.label14.TabIndex = 38;
            this.label14.Text = "Voice Trace File ";
            // 
            // DSPAudioTraceTextBox
            // 
            this.DSPAudioTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.DSPAudioTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.DSPAudioTraceTextBox.Location = new System.Drawing.Point(131, 55);
            this.DSPAudioTraceTextBox.Name = "DSPAudioTraceTextBox";
            this.DSPAudioTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPAudioTraceTextBox.TabIndex = 32;
            this.DSPAudioTraceTextBox.Text = "Audio.trace";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(14, 60);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(90, 14);
            this.label15.TabIndex = 33;
            this.label15.Text = "Audio Trace File";
            // 
            // DSPAppTraceButton
            // 
            this.DSPAppTraceButton.Location = new System.Drawing.Point(639, 21);
            this.DSPAppTraceButton.Name = "DSPAppTraceButton";
            this.DSPAppTraceButton.Size = new System.Drawing.Size(41, 24);
            this.DSPAppTraceButton.TabIndex = 31;
            this.DSPAppTraceButton.Text = ". . .";
            this.DSPAppTraceButton.UseVisualStyleBackColor = true;
            this.DSPAppTraceButton.Click += new EventHandler(this.DSPAppTraceButton_Click);
            // 
            // DSPAppTraceTextBox
            // 
            this.DSPAppTraceTextBox.BackColor = SystemColors.GradientInactiveCaption;
            this.DSPAppTraceTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.DSPAppTraceTextBox.Location = new System.Drawing.Point(131, 21);
            this.DSPAppTraceTextBox.Name = "DSPAppTraceTextBox";
            this.DSPAppTraceTextBox.Size = new System.Drawing.Size(494, 22);
            this.DSPAppTraceTextBox.TabIndex = 16;
            this.DSPAppTraceTextBox.Text = "App.trace";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(14, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 14);
            this.label16.TabIndex = 17;
            this.label16.Text = "App trace File ";
            // 
            // pictureBox_Setting
            // 
            this.pictureBox_Setting.Image = ((Image)(resources.GetObject("pictureBox_Setting.Image")));
            this.pictureBox_Setting.Location = new System.Drawing.Point(605, 18);
            this.pictureBox_Setting.Name = "pictureBox_Setting";
            this.pictureBox_Setting.Size = new System.Drawing.Size(97, 99);
            this.pictureBox_Setting.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_Setting.TabIndex = 38;
            this.pictureBox_Setting.TabStop = false;
            // 
            // groupOutputPath
            // 
            this.groupOutputPath.Controls.Add(this.outputPathButton);
            this.groupOutputPath.Controls.Add(this.outputPathTextBox);
            this.groupOutputPath.Controls.Add(this.labelOutputPath);
            this.groupOutputPath.Controls.Add(this.maxDisplayTextBox);
            this.groupOutputPath.Controls.Add(this.label7);
            this.groupOutputPath.Controls.Add(this.label9);
            this.groupOutputPath.Controls.Add(this.maxFileSizeTextBox);
            this.groupOutputPath.Location = new System.Drawing.Point(221, 11);
            this.groupOutputPath.Name = "groupOutputPath";
            this.groupOutputPath.Size = new System.Drawing.Size(480, 152);
            this.groupOutputPath.TabIndex = 40;
            this.groupOutputPath.TabStop = false;
            this.groupOutputPath.Text = "Decoder Output";
            this.groupOutputPath.MouseClick += new MouseEventHandler(this.MouseDown_Click);
            // 
            // outputPathButton
            // 
            this.outputPathButton.Location = new System.Drawing.Point(430, 115);
            this.outputPathButton.Name = "outputPathButton";
            this.outputPathButton.Size = new System.Drawing.Size(41, 24);
            this.outputPathButton.TabIndex = 42;
            this.outputPathButton.Text = ". . .";
            this.outputPathButton.UseVisualStyleBackColor = true;
            this.outputPathButton.Click += new EventHandler(this.OutputPathButton_Click);
            // 
            // outputPathTextBox
            // 
            this.outputPathTextBox.BackColor = SystemColors.Window;
            this.outputPathTextBox.Location = new System.Drawing.Point(116, 116);
            this.outputPathTextBox.Name = "outputPathTextBox";
            this.outputPathTextBox.Size = new System.Drawing.Size(302, 22);
            this.outputPathTextBox.TabIndex = 1;
            // 
            // labelOutputPath
            // 
            this.labelOutputPath.AutoSize = true;
            this.labelOutputPath.Location = new System.Drawing.Point(13, 120);
            this.labelOutputPath.Name = "labelOutputPath";
            this.labelOutputPath.Size = new System.Drawing.Size(95, 14);
            this.labelOutputPath.TabIndex = 0;
            this.labelOutputPath.Text = "Output Directory";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(14, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 14);
            this.label5.TabIndex = 15;
            this.label5.Text = "Flow Control";
            // 
            // flcComboBox
            // 
            this.flcComboBox.FormattingEnabled = true;
            this.flcComboBox.Location = new System.Drawing.Point(94, 121);
            this.flcComboBox.Name = "flcComboBox";
            this.flcComboBox.Size = new System.Drawing.Size(93, 22);
            this.flcComboBox.TabIndex = 8;
            // 
            // stopComboBox
            // 
            this.stopComboBox.FormattingEnabled = true;
            this.stopComboBox.Location = new System.Drawing.Point(94, 95);
            this.stopComboBox.Name = "stopComboBox";
            this.stopComboBox.Size = new System.Drawing.Size(93, 22);
            this.stopComboBox.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(14, 98);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Stop Bits";
            // 
            // parityComboBox
            // 
            this.parityComboBox.FormattingEnabled = true;
            this.parityComboBox.Location = new System.Drawing.Point(94, 69);
            this.parityComboBox.Name = "parityComboBox";
            this.parityComboBox.Size = new System.Drawing.Size(93, 22);
            this.parityComboBox.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 14);
            this.label3.TabIndex = 13;
            this.label3.Text = "Parity";
            // 
            // baudRateTextBox
            // 
            this.baudRateTextBox.Location = new System.Drawing.Point(94, 43);
            this.baudRateTextBox.Name = "baudRateTextBox";
            this.baudRateTextBox.Size = new System.Drawing.Size(93, 22);
            this.baudRateTextBox.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(13, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 14);
            this.label2.TabIndex = 12;
            this.label2.Text = "Baud rate";
            // 
            // portComboBox
            // 
            this.portComboBox.FormattingEnabled = true;
            this.portComboBox.Location = new System.Drawing.Point(94, 17);
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Size = new System.Drawing.Size(93, 22);
            this.portComboBox.TabIndex = 2;
            this.portComboBox.DropDown += new EventHandler(this.PortComboBox_DropDown);
            this.portComboBox.SelectedIndexChanged += new EventHandler(this.PortComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(14, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 14);
            this.label1.TabIndex = 11;
            this.label1.Text = "Serial Port";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.portComboBox);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.baudRateTextBox);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.parityComboBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.stopComboBox);
            this.groupBox2.Controls.Add(this.flcComboBox);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(12, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(205, 152);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serial Setting";
            this.groupBox2.MouseClick += new MouseEventHandler(this.MouseDown_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Cambria", 10F);
            this.cancelButton.Location = new System.Drawing.Point(504, 605);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(87, 26);
            this.cancelButton.TabIndex = 41;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.CancelSettingsButton_Click);
            // 
            // SettingsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 642);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_Setting);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupOutputPath);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox_DSPTracePath);
            this.Controls.Add(this.groupBox_ARMTracePath);
            this.Controls.Add(this.HCICmdEvtParse);
            this.Controls.Add(this.showMidCheckBox);
            this.Controls.Add(this.showUndecodedCheckBox);
            this.Controls.Add(this.ExitButton);
            this.Font = new System.Drawing.Font("Cambria", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Detail Settings";
            this.Load += new EventHandler(this.SettingsDlg_Load);
            this.groupBox_ARMTracePath.ResumeLayout(false);
            this.groupBox_ARMTracePath.PerformLayout();
            this.groupBox_DSPTracePath.ResumeLayout(false);
            this.groupBox_DSPTracePath.PerformLayout();
            ((ISupportInitialize)(this.pictureBox_Setting)).EndInit();
            this.groupOutputPath.ResumeLayout(false);
            this.groupOutputPath.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button ExitButton;
        private Button SaveButton;
        private Button LoadButton;
        /// <summary>
        /// Controls declared public can be read and changed directly from other classes, bypassing
        /// the properties above.
        /// </summary>
        public CheckBox showUndecodedCheckBox;
        public CheckBox showMidCheckBox;
        private Label label7;
        public TextBox maxDisplayTextBox;
        public TextBox maxFileSizeTextBox;
        private Label label9;
        public CheckBox HCICmdEvtParse;
        private GroupBox groupBox_ARMTracePath;
        private Button ARMPatchTraceButton;
        private Button ARMAppTraceButton;
        public TextBox ARMPatchTraceTextBox;
        private Label label13;
        public TextBox ARMAppTraceTextBox;
        private Label label12;
        private Button ARMROMTraceButton;
        public TextBox ARMROMTraceTextBox;
        private Label label11;
        private Label PatchTraceFileExtension;
        private Button ARMPatchTraceExtensionButton;
        public TextBox ARMPatchTraceExtensionTextBox;
        private GroupBox groupBox_DSPTracePath;
        private Button DSPPatchButton;
        public TextBox DSPPatchTextBox;
        private Label label10;
        private Button DSPVoiceTraceButton;
        private Button DSPAudioTraceButton;
        public TextBox DSPVoiceTraceTextBox;
        private Label label14;
        public TextBox DSPAudioTraceTextBox;
        private Label label15;
        private Button DSPAppTraceButton;
        public TextBox DSPAppTraceTextBox;
        private Label label16;
        private PictureBox pictureBox_Setting;
        private GroupBox groupOutputPath;
        private Button outputPathButton;
        private Label labelOutputPath;
        private Label label5;
        public ComboBox flcComboBox;
        public ComboBox stopComboBox;
        private Label label4;
        public ComboBox parityComboBox;
        private Label label3;
        public TextBox baudRateTextBox;
        private Label label2;
        /// <summary>
        /// Filled in the constructor and by the drop-down and device-change handlers, never in the
        /// designer.
        /// </summary>
        public ComboBox portComboBox;
        private Label label1;
        private GroupBox groupBox2;
        private Button cancelButton;
        public TextBox outputPathTextBox;
        private Button patchIndexBtn;
        public TextBox patchIndexTextBox;
        private Label label8;
        private Button ROMIndexBtn;
        public TextBox ROMIndexTextBox;
        private Label label6;
        #endregion
    }
}
