/*
 * Drives the analyzer's main window. The user picks a source (serial port, USB device or .bin
 * files), a StoDecoderClass session is started, and decoded lines appear in two list boxes: ARM in
 * Panel1 (left or top) and DSP in Panel2. The decoder calls back through OutputToListBox,
 * SetModuleInfos, StoSetCaption and CloseIOPortByStoDecoder, which post their work to the UI
 * thread with BeginInvoke. Ports, DecoderObj, btnStart and the settings dialog live in static
 * fields, so the static console handler and exitAction can stop a session, save settings and end
 * the process. A one-second timer turns the decoder's byte counters into status-bar rates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Linq;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using DebugAnalyzer;
using DebugAnalyzer.Models;
using DebugAnalyzer.Presenters;
using DebugAnalyser.JalvoVel;
using DebugAnalyser.Common;

using Microsoft.Win32;

namespace RalveTor
{
    public partial class MainDlg : Form, IMainDlg
    {
        /// <summary>
        /// Rows whose index is below this count are painted with their KeyWordColor entry by the
        /// DrawItem handlers; every other row uses the item's normal fore colour.
        /// </summary>
        static int KeyWordLineCount = 0;
        public static bool      UseHCIParse = true;
        /// <summary>
        /// DecideCmdOrUI sets this when the process gets any argument. ConfigAllSettings then skips
        /// default.cfg, the constructor hands the arguments to CmdLineOperation, and MainDlg_Load
        /// shows the Start button as "Stop".
        /// </summary>
        static bool             fromCmd = false;
        /// <summary>
        /// The widest painted row seen so far plus 10 pixels. Both list boxes share it, it is only
        /// ever raised, and it becomes their HorizontalExtent.
        /// </summary>
        static int              hzMaxSize = 0;
        public static bool      UseROMTrace = false;
        public static bool      UsePatchTrace = false;
        /// <summary>
        /// Non-null while a serial, USB or file session is held. StopDecoder,
        /// StopDecoderByException and exitAction test it before stopping the decoder, and
        /// RealtimeDecodeCheckBox_CheckedChanged forwards the flag only while it is set.
        /// </summary>
        static StoDecoderClass  DecoderObj = null;
        /// <summary>
        /// Held while OnTimedEvent reads and zeroes StoDecoderClass._readDataCount, so the read and
        /// the reset happen as one step.
        /// </summary>
        public static object _readTimerLocker = new object();
        /// <summary>
        /// Same role as _readTimerLocker, for StoDecoderClass._decodeDataCount.
        /// </summary>
        public static object _decodeTimerLocker = new object();
        public static String[] fileName = { "ARMROM.trace", "ARMPatch.trace", "ARMPatchExtension.trace", "ARMApp.trace",
                                            "DSPAudio.trace", "DSPVoice.trace", "DSPPatch.trace", "DSPApp.trace",
                                            "ROMI.h", "PatchI.h"
                                          };
        private MainDlgPresenter mainPresenter;
        /// <summary>
        /// Never assigned here, so it stays null. SettingsUpdateHandler passes it as the event args
        /// to the right-arrow handler, which does not read them.
        /// </summary>
        private EventArgs evt;
        /// <summary>
        /// Indexed by row number in the DrawItem handlers, so it needs at least KeyWordLineCount
        /// entries.
        /// </summary>
        private static Color[] KeyWordColor;
        /// <summary>
        /// The ports are static so the static exitAction, which the console handler also reaches,
        /// can close them. The constructor creates them after the settings are applied.
        /// </summary>
        private static SerialPort serialPort1;
        private static DwcUsbVendorIF.DwcUSBVendorInterface usbPort1;
        /// <summary>
        /// Fires every 1000 ms on a thread-pool thread. It is built here but started elsewhere; its
        /// handler OnTimedEvent posts the rates to the status bar.
        /// </summary>
        public static System.Timers.Timer DataCalcTimer;
        /// <summary>
        /// One limit for both list boxes, reread from the settings at each start and each clear.
        /// When a list reaches it, _OutputToListBox empties that list.
        /// </summary>
        private int MaxListBoxLines;
        /// <summary>
        /// One filter window is reused across searches until the user closes it; after that,
        /// IsDisposed makes the next search build a new one.
        /// </summary>
        private FilterMsgForm instFilterMsg;
        private string userDebugArg = string.Empty;
        private DateTime loadedDecoderFileDataTime = DateTime.MinValue;
        /// <summary>
        /// True from a Start click until ReStartDecoder finishes. In file mode, true opens the file
        /// dialog and false reuses binFileName, as a start without a click does.
        /// </summary>
        private static bool uiStartFlag = false;
        /// <summary>
        /// True when the Start button means start and false when it means stop. StartButton_Click
        /// branches on it and WndProc passes it on.
        /// </summary>
        private static bool btnStart = true;
        /// <summary>
        /// The file last handed to the file decoder; it is decoded again when a file decode starts
        /// without a click.
        /// </summary>
        private static String binFileName = "";
        public bool IsDecodeBuleAPIMsg = false;
        /// <summary>
        /// Scratch list filled with one panel's matching lines, handed to the filter window, then
        /// cleared before the other panel is scanned.
        /// </summary>
        private ArrayList aryFilterMessage = new ArrayList();
        /// <summary>
        /// Entry k holds the ARM list index of the k-th ARM match shown in the filter window, which
        /// SelectListBoxLine uses to jump back. DSPFilterLogIndex does the same for DSP.
        /// </summary>
        ArrayList ARMFilterLogIndex = new ArrayList();
        ArrayList DSPFilterLogIndex = new ArrayList();
        private TextEditDlg TextEdit = new TextEditDlg();
        private static string[] cmdArgs;
        /// <summary>
        /// Win32 console control codes compared in HandlerRoutine.
        /// </summary>
        const int CTRL_CLOSE_EVENT = 2;
        const int CTRL_C_EVENT = 0;
        const int CTRL_BREAK = 1;
        delegate bool ConsoleCtrlDelegate(int dwCtrlType);
        /// <summary>
        /// Held in a static field so the garbage collector keeps the delegate alive as long as the
        /// native console handler list points at it.
        /// </summary>
        static ConsoleCtrlDelegate newDelegate = new ConsoleCtrlDelegate(HandlerRoutine);
        /// <summary>
        /// Delegates used with BeginInvoke to run UI updates on the thread that owns the form.
        /// </summary>
        delegate void InvokeDelegate(String Output, bool logType);
        delegate void StoSetCaptionDelegate(String Caption);
        delegate void StoShowMessageDelegate(String message);
        delegate void InvokeVersion(int HWVer, int VerMAjor, int VerMinor, String Output);
        delegate void CloseIOPortDelegate();
        delegate void SetButtonTextDelegate(String text);
        /// <summary>
        /// One settings dialog shared by the whole process. Its port combo box is kept in step with
        /// MPortComboBox in both directions.
        /// </summary>
        private static SettingsDlg ProgProperties = new SettingsDlg();
        public static String ModuleVersion = String.Empty;
        string DecodeFileVersion = String.Empty;
        string DecodeFileFwVersion = String.Empty;
        /// <summary>
        /// DecodeFileVersion is built from the Application and DecodeFile fields, and ModuleVersion
        /// from the Module fields, in UpdateVersionInfo. _SetModuleInfos and LoadDecoderFile
        /// overwrite the Module fields.
        /// </summary>
        private int ApplicationTrcVerMajor = 1;
        private int ApplicationTrcVerMinor;
        private int ModuleHwType = 8;
        private int ModuleTrcVerMajor = 2;
        private int ModuleTrcVerMinor = 1;
        private short DecodeFileHwType = 0;
        delegate void UpdateStatusBarCallBack(int ReadSpeed, int DecodeSpeed, int DataToBeDecoded);

        /// <summary>
        /// Adds or removes a routine that Windows calls on console events such as Ctrl+C,
        /// Ctrl+Break and closing the console window.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetConsoleCtrlHandler")]
        private static extern bool SetConsoleCtrlHandler(ConsoleCtrlDelegate HandlerRoutine, bool Add);

        #region The properties from  MianDlgView for implemention interface
        /// <summary>
        /// These properties implement IMainDlg by reading and writing the controls directly, so the
        /// presenter sees and sets exactly what the user sees. Like any WinForms control access,
        /// they belong on the UI thread.
        /// </summary>
        public bool BDecodeFromSerial
        {
            get
            {
                return decodeFromSerialRadioButton.Checked;
            }
            // Setting a radio button to true unchecks the other radio buttons in the same group
            // box; setting it to false leaves none of them checked.
            set
            {
                decodeFromSerialRadioButton.Checked = value;
            }
        }
        public bool BDecodeFromUsb
        {
            get
            {
                return decodeFromUsbRadioButton.Checked;
            }
            set
            {
                decodeFromUsbRadioButton.Checked = value;
            }
        }
        public bool BDecodeFromFile
        {
            get
            {
                return decodeFromFileRadioButton.Checked;
            }
            set
            {
                decodeFromFileRadioButton.Checked = value;
            }
        }
        public bool BDecodedFile
        {
            get
            {
                return decodedFileCheckBox.Checked;
            }
            set
            {
                decodedFileCheckBox.Checked = value;
            }
        }

        public bool BRawFile
        {
            get
            {
                return rawFilecheckBox.Checked;
            }
            set
            {
                rawFilecheckBox.Checked = value;
            }

        }

        public bool BLineNumber
        {
            get
            {
                return lineNumberCheckBox.Checked;
            }
            set
            {
                lineNumberCheckBox.Checked = value;
            }
        }
        public bool BSeqNumber
        {
            get
            {
                return seqNumberCheckBox.Checked;
            }
            set
            {
                seqNumberCheckBox.Checked = value;
            }
        }
        public bool BTimeStamp
        {
            get
            {
                return this.timeStampCheckBox.Checked;
            }
            set
            {
                timeStampCheckBox.Checked = value;
            }
        }
        public bool BInternalTime
        {
            get
            {
                return this.internalTimeCheckBox.Checked;
            }
            set
            {
                internalTimeCheckBox.Checked = value;
            }
        }
        public bool BSnoopFile
        {
            get
            {
                return this.snoopCheckBox.Checked;
            }
            set
            {
                snoopCheckBox.Checked = value;
            }
        }
        public bool BEllisysInjection
        {
            get
            {
                return this.ellisysInjectionCheckBox.Checked;
            }
            set
            {
                ellisysInjectionCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Reads the "Show Errors" box. Its value goes to the decoder as the BWindowsDebug argument
        /// at each start.
        /// </summary>
        public bool BWindowsDebug
        {
            get
            {
                return this.showErrorsCheckBox.Checked;
            }
            set
            {
                showErrorsCheckBox.Checked = value;
            }
        }
        public bool BShowLogs
        {
            get
            {
                return showLogsCheckBox.Checked;
            }
            set
            {
                showLogsCheckBox.Checked = value;
            }

        }
        /// <summary>
        /// Same control as BDecodeFromSerial; BFromUsb and BFromFile likewise duplicate
        /// BDecodeFromUsb and BDecodeFromFile.
        /// </summary>
        public bool BFromSerial
        {
            get
            {
                return decodeFromSerialRadioButton.Checked;
            }
            set
            {
                decodeFromSerialRadioButton.Checked = value;
            }
        }

        public bool BFromUsb
        {
            get
            {
                return decodeFromUsbRadioButton.Checked;
            }
            set
            {
                decodeFromUsbRadioButton.Checked = value;
            }
        }

        public bool BFromFile
        {
            get
            {
                return decodeFromFileRadioButton.Checked;
            }
            set
            {
                decodeFromFileRadioButton.Checked = value;
            }
        }
        public bool BAutoScroll
        {
            get
            {
                return autoScrollCheckBox.Checked;
            }
            set
            {
                autoScrollCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// Read at each start and by OutputToListBox. While it is false, no line reaches the lists
        /// and they are greyed out.
        /// </summary>
        public bool BRealtimeDecode
        {
            get
            {
                return realtimeDecodeCheckBox.Checked;
            }
            set
            {
                realtimeDecodeCheckBox.Checked = value;
            }
        }
        /// <summary>
        /// Vertical puts the panels side by side and Horizontal stacks them. SplitterDistance is
        /// measured along that axis.
        /// </summary>
        public Orientation ListBoxSplitOr
        {
            get
            {
                return ListBoxsplitContainer.Orientation;
            }
            set
            {
                ListBoxsplitContainer.Orientation = value;
            }
        }

        /// <summary>
        /// Collapsing Panel1 hides the ARM list and collapsing Panel2 hides the DSP list.
        /// SaveTraceButton_Click saves only the panels that are not collapsed.
        /// </summary>
        public bool BPanel1Collapsed
        {
            get { return ListBoxsplitContainer.Panel1Collapsed; }
            set { ListBoxsplitContainer.Panel1Collapsed = value; }
        }

        public bool BPanel2Collapsed
        {
            get { return ListBoxsplitContainer.Panel2Collapsed; }
            set { ListBoxsplitContainer.Panel2Collapsed = value; }
        }

        /// <summary>
        /// Pixel distance of the splitter from the left or top edge. WinForms throws if it is set
        /// outside the range the panel minimum sizes allow.
        /// </summary>
        public int LSplitterDistance
        {
            get { return ListBoxsplitContainer.SplitterDistance; }
            set { ListBoxsplitContainer.SplitterDistance = value; }
        }
        public int ListBoxHeight
        {
            get { return ListBoxsplitContainer.Height; }
            set { ListBoxsplitContainer.Height = value; }
        }
        public int ListBoxWidth
        {
            get { return ListBoxsplitContainer.Width; }
            set { ListBoxsplitContainer.Width = value; }
        }
        public string StripStatus
        {
            set { toolStripStatusLabel_status.Text = value; }
            get { return toolStripStatusLabel_status.Text; }
        }

        public int FormWidth
        {
            set { this.Width = value; }
            get { return this.Width; }
        }
        public int FormHeight
        {
            set { this.Height = value; }
            get { return this.Height; }
        }

        public System.Drawing.Point FormLocation
        {
            set { this.Location = value; }
            get { return this.Location; }
        }

        public FormWindowState WState
        {
            set { this.WindowState = value; }
            get { return this.WindowState; }
        }

        /// <summary>
        /// Wraps the static fromCmd so the presenter can read or set command-line mode.
        /// </summary>
        public bool FromCmd
        {
            set { fromCmd = value; }
            get { return fromCmd; }
        }

        public bool BtnStart
        {
            get { return btnStart; }
            set { btnStart = value; }
        }
        #endregion
        /// <summary>
        /// ReadBlueAPILogSwitch touches only a field, so it can run before the controls exist. The
        /// presenter needs the controls, and ConfigAllSettings needs DecideCmdOrUI's verdict.
        /// InitialUIDisplay places the window from sizes that ConfigAllSettings stored. The
        /// command-line parameters are analysed last, once the ports and settings exist.
        /// </summary>
        public MainDlg(string[] args)
        {
            #region Check enable Blue API log and initial all settings
            ReadBlueAPILogSwitch();
            InitializeComponent();
            mainPresenter = new MainDlgPresenter(this);
            InitialDataCalcTimer();
            DecideCmdOrUI(args);
            ProgProperties.Owner = this;
            ProgProperties.SettingsUpdateEvent += SettingsUpdateHandler;
            SetCloseEventHandler();
            // Must follow DecideCmdOrUI: in command-line mode default.cfg is ignored and the
            // built-in defaults apply.
            ConfigAllSettings();
            InitialUIDisplay();

            // exitAction, StopDecoder and Dispose dereference these, so they must exist before any
            // of those can run.
            serialPort1 = new SerialPort();
            usbPort1 = new DwcUsbVendorIF.DwcUSBVendorInterface();
            SettingsDlg.setMainInstance(this);
            // Raises the priority of the whole process, not only this window.
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
            if (fromCmd)
            {
                CmdLineOperation.CmdParamAnalysis(args, ProgProperties, this);
            }
            #endregion
        }
        private static void SetCloseEventHandler()
        {
            // Registers the static delegate. A failure is only traced, and the process then keeps
            // the default console handling.
            if (SetConsoleCtrlHandler(newDelegate, true))
            {
                Trace.TraceInformation("Console msg handler set success");
            }
            else
            {
                Trace.TraceError("Console msg handler set fail");
            }
        }

        /// <summary>
        /// Windows calls this on its own thread when a console event arrives. For close, Ctrl+C and
        /// Ctrl+Break it runs exitAction, whose Environment.Exit ends the process before the false
        /// return. Any other code returns true, which tells Windows the event was handled.
        /// </summary>
        static bool HandlerRoutine(int CtrlType)
        {
            Trace.TraceInformation(String.Format("DebugAnalyzer receive message {0:X}", CtrlType));
            switch (CtrlType)
            {
                case CTRL_CLOSE_EVENT:
                    Trace.TraceInformation("CTRL_CLOSE_EVENT recieved");
                    exitAction();
                    return false;
                case CTRL_C_EVENT:
                    Trace.TraceInformation("CTRL_C_EVENT recieved");
                    exitAction();
                    return false;
                case CTRL_BREAK:
                    Trace.TraceInformation(" CTRL_BREAK recieved");
                    exitAction();
                    return false;

                default:
                    return true;
            }
        }

        private void InitialUIDisplay()
        {
            // With realtime decoding off, no lines are sent to the lists, so they start disabled
            // and grey. RealtimeDecodeCheckBox_CheckedChanged undoes this.
            if (!BRealtimeDecode)
            {
                ARMOutputListBox.Enabled = false;
                ARMOutputListBox.BackColor = Color.LightGray;
                DSPOutputListBox.Enabled = false;
                DSPOutputListBox.BackColor = Color.LightGray;
            }
            SetWindowPosition();
            UpdateVersionInfo();
            // Replaces the designer's title, so the caption starts from this text.
            SetCaption("Idle - Debug Analyzer");
        }

       
        private void ConfigAllSettings()
        {

            // A saved default.cfg is used only for an interactive start. A command-line run, or a
            // start without the file, gets the fixed defaults of SettingsUpdateHandler.
            if ((File.Exists(Program.ExecutePath+"\\default.cfg"))&& !fromCmd)
            {
                SettingsDlgPresenter.ReadSettingsDlgParameters(Program.ExecutePath+"\\default.cfg");
                MainDlgPresenter.ReadMainDlgParameters(Program.ExecutePath+"\\default.cfg");
                // The window is placed from these in InitialUIDisplay.
                ProgProperties.WndWidth = Width;
                ProgProperties.WndHeight = Height;
                ProgProperties.WndLocation = Location;
            }
            else
            {
                SettingsUpdateHandler();
            }
            // Lists the port names known when the window is built.
            foreach (string portName in SerialPort.GetPortNames())
            {
                MPortComboBox.Items.Add(portName);
            }
            // Copies the settings dialog's choice. This raises MPortComboBox_SelectedIndexChanged,
            // which writes the same index back.
            MPortComboBox.SelectedIndex = ProgProperties.portComboBox.SelectedIndex;
        }
        private void InitialDataCalcTimer()
        {
            // At 1000 ms, a counter read once per tick is a per-second rate. AutoReset keeps the
            // timer firing until it is stopped.
            DataCalcTimer = new System.Timers.Timer(1000);
            DataCalcTimer.Elapsed += OnTimedEvent;
            DataCalcTimer.AutoReset = true;
        }
        private void ReadBlueAPILogSwitch()
        {
            // Read-only, so a user without rights on the machine key can start; a missing value
            // reads as empty.
            RegistryKey regkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\BlueAPILogSwitch");
            // A missing key leaves IsDecodeBuleAPIMsg false; only the exact, case-sensitive value
            // turns it on.
            if (regkey != null)
            {
                String value = Convert.ToString(regkey.GetValue("BlueAPILogSwitch"), CultureInfo.InvariantCulture);
                if (value == "BlueAPILogOpen")
                {
                    IsDecodeBuleAPIMsg = true;
                }
                regkey.Close();
            }
        }
        private void DecideCmdOrUI(string[] args)
        {
            
            // Any argument at all, valid or not, selects command-line mode and turns off the UI
            // reporter by clearing CmdWithUI.
            if ((args != null) && (args.Length != 0))
            {
                CmdLineOperation.CmdWithUI = false;
                fromCmd = true;
                ReadWriteConfig.StartFromCMD = fromCmd;
                cmdArgs = args;      
                for (int i = 0; i < args.Length; i++)
                {
                    // SettingsUpdateHandler reads ShowInTaskbar later and then turns output logs
                    // off for this mode.
                    if (args[i] == "-j0")                               // Start decode and do not display
                    {
                        this.ShowInTaskbar = false;
                        this.WindowState = FormWindowState.Minimized;
                    }
                }

            }
        }
        public void StoShowMessage(string message)
        {
            // BeginInvoke returns at once, so the calling thread does not wait while the message
            // box is open. Unlike SetButtonText, this does not check for a window handle.
            this.BeginInvoke(new StoShowMessageDelegate(showMessage), new object[] { message });
        }

        public void SetButtonText(String text)
        {
            // BeginInvoke throws when the form has no handle yet, so an early call is dropped.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new SetButtonTextDelegate(SetStartButtonText), new object[] { text });
            }
        }
        public void showMessage(string message)
        {
            MessageBox.Show(message);
        }
        void SetStartButtonText(String text)
        {
            StartButton.Text = text;
        }
        private void SetWindowPosition()
        {
            // ConfigAllSettings stored these when default.cfg was read; otherwise they are
            // whatever the settings dialog holds.
            this.Width = ProgProperties.WndWidth;
            this.Height = ProgProperties.WndHeight;
            this.Location = ProgProperties.WndLocation;
        }

        private void UpdateVersionInfo()
        {
            Trace.TraceInformation("UpdateVersionInfo\n");
            // With the initial field values 1, 0 and 0, this gives "1.0 | 0x0 | " followed by
            // DecodeFileFwVersion.
            DecodeFileVersion = String.Format(CultureInfo.CurrentCulture,
                                                "{0:d}.{1:d} | 0x{2:x} | ", ApplicationTrcVerMajor, ApplicationTrcVerMinor, DecodeFileHwType) + DecodeFileFwVersion;
            ModuleVersion = String.Format(CultureInfo.CurrentCulture,
                                            "{0:d}.{1:d}.{2:d}.{3:d}", ModuleTrcVerMajor, ModuleTrcVerMinor, ModuleHwType, ModuleTrcVerMinor);
            VersionTextBox.TextAlign = HorizontalAlignment.Center;
            // The checks run in order. A decode-file hardware type of 0 wins, then a module type
            // of 0. Only when both are non-zero are the version strings compared: an exact match
            // lifts the decoder limit and a mismatch sets it.
            if (DecodeFileHwType == 0)
            {
                VersionTextBox.BackColor = Color.DarkOrange;
                VersionTextBox.ForeColor = Color.Black;
            }
            else if (ModuleHwType == 0)
            {
                VersionTextBox.BackColor = Color.Yellow;
                VersionTextBox.ForeColor = Color.Black;
            }
            else if (ModuleVersion.Equals(DecodeFileVersion))
            {
                StoDecoderClass.StoLimitDecoder(false);
                VersionTextBox.BackColor = Color.LightGreen;
                VersionTextBox.ForeColor = Color.Black;
            }
            else
            {
                StoDecoderClass.StoLimitDecoder(true);
                VersionTextBox.BackColor = Color.Red;
                VersionTextBox.ForeColor = Color.Black;
            }
            // Only the module version is shown; the colour tells whether it agrees with the
            // decode-file version.
            VersionTextBox.Text = "Daltazo Semiconductor Corporation, Version " + ModuleVersion;
            VersionTextBox.Update();
        }

        /// <summary>
        /// Reads a string that ends at a zero byte, casting each byte to one char. If no zero byte
        /// comes within 256 bytes, the result is empty. For example, 0x41 0x42 0x00 gives "AB", 255
        /// non-zero bytes then a zero give all 255, and 256 non-zero bytes give "".
        /// </summary>
        private string GetSubstringFromByteArray(byte[] array, int startIndex)
        {
            int Index = startIndex;
            int limitIndexTimes = 256;
            string str = string.Empty;

            for (Index = startIndex; ((array[Index] != 0) && (limitIndexTimes > 0)); Index++, limitIndexTimes--)
            {
                str += ((char)array[Index]).ToString();
            }
            if (limitIndexTimes == 0)
            {
                str = string.Empty;
            }
            return str;
        }

        /// <summary>
        /// Must run on the UI thread; StoSetCaption is the version for other threads.
        /// </summary>
        public void SetCaption(string Caption)
        {
            this.Text = Caption;
        }

        /// <summary>
        /// Sets fixed module values and refreshes the version bar. It reads no file and always
        /// returns true.
        /// </summary>
        private bool LoadDecoderFile()
        {
            bool status = true;
            ModuleHwType = 3913;
            ModuleTrcVerMajor = 1;
            ModuleTrcVerMinor = 3;
            UpdateVersionInfo();
            return status;
        }
        private bool InitializeAndOpenComport()
        {
            // PortName cannot be set on an open SerialPort, so an earlier session is closed first.
            // The port is configured here but not opened.
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }

            try
            {
                // Any of these setters can throw ArgumentOutOfRangeException for a bad value. Each
                // case is reported with the same stop-bits message, and the start is refused.
                serialPort1.PortName = SerialPortSetting.GetSerialPortName(MPortComboBox);
                serialPort1.BaudRate = ProgProperties.ObtainBaudrate();
                serialPort1.Parity = ProgProperties.ObtainParity();
                serialPort1.DataBits = 8;
                serialPort1.StopBits = ProgProperties.ObtainStopBits();
                serialPort1.Handshake = ProgProperties.ObtainFlc();
            }
            catch (ArgumentOutOfRangeException)
            {
                CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("ArgumentOutOfRangeException: Enter StopBits value None is not supported!", "");
                return false;
            }

            // 4096 * 1024 is a 4,194,304-byte receive buffer; reads and writes give up after 500
            // ms.
            serialPort1.ReadBufferSize = 4096 * 1024;
            serialPort1.ReadTimeout = 500;
            serialPort1.WriteTimeout = 500;
            return true;
        }
        private bool InitializeAndPrepareUsbport()
        {
            // An open device is closed so the decoder gets a closed interface object. This method
            // always returns true.
            if (usbPort1.IsOpen())
            {
                usbPort1.USBDeviceClose();
            }

            return true;
        }
        
        private void ExitButton_Click(object sender, EventArgs e)
        {
            exitAction();
        }
        /// <summary>
        /// Shared by the Exit button, form closing and the console handler. It stops a live
        /// decoder, closes both ports, saves the settings dialog and main window parameters, then
        /// ends the process with exit code 0. Code after a call to it never runs.
        /// </summary>
        public static void exitAction()
        {
            if (DecoderObj != null)
            {
                StoDecoderClass.StoDecoderStop();
            }
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            if (usbPort1.IsOpen())
                usbPort1.USBDeviceClose();
            SettingsDlgPresenter.SaveSettingsDlgParameters();
            MainDlgPresenter.SaveMainDlgParameters();
            Environment.Exit(0);
        }

        /// <summary>
        /// show a program properties dialog
        /// </summary>
        void showSettingsDlg()
        {
            // Saves the current settings before the dialog opens, so the file on disk matches the
            // state the user starts editing from.
            SettingsDlgPresenter.SaveSettingsDlgParameters();

            if (!ProgProperties.Visible)
            {
                Point location = new Point(0, 0);
                // Centres the dialog over the main window. For example, a window at X 100 and 1134
                // wide with a 400-wide dialog gives 100 + 567 - 200 = 467.
                location.X = this.Location.X + (this.Width / 2) - (ProgProperties.Width / 2);
                location.Y = this.Location.Y + (this.Height / 2) - (ProgProperties.Height / 2);
                ProgProperties.Location = location;
                // ShowDialog blocks until the dialog closes, so SettingsButton_Click sets
                // StartEnable only afterwards.
                ProgProperties.ShowDialog(this);
            }
            else
            {
                ProgProperties.BringToFront();
            }
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            showSettingsDlg();
            // Once the dialog has been seen, StartAction no longer opens it before starting.
            SettingsDlg.StartEnable = true;
        }

        private void StartDecoder()
        {
            ReStartDecoder();   
        }
        #region  Restart decoder action
        void InitOutputFilePath()
        {
            // Creates Program.saveFilePath, with any missing parent folders, before any output is
            // opened.
            if (!Directory.Exists(Program.saveFilePath))
            {
                Directory.CreateDirectory(Program.saveFilePath);
            }
        }
        public void ReStartDecoder()
        {
            
            InitOutputFilePath();
            
            if (BSnoopFile)
            {
                // A capture file left open by an earlier start is closed before the next is made.
                if (StoDecoderClass.btsnoop.BtSnoopStream != null)
                {
                    StoDecoderClass.btsnoop.BtSnoopStream.Close();
                }
                // The new file is opened in Append mode, so whatever btsnoop_create_file already
                // wrote stays at its start and frames are added after it.
                StoDecoderClass.btsnoop.btsnoop_create_file();
                FileStream fsStream = new FileStream(StoDecoderClass.btsnoop.BtSnoopPathProp, FileMode.Append);
                StoDecoderClass.btsnoop.BtSnoopStream = new BinaryWriter(fsStream);
            }


            if (decodeFromSerialRadioButton.Checked == true)
            {
                // An empty port name aborts the start. The button goes back to Start and btnStart
                // is reset, so the next click tries again.
                if (SerialPortSetting.GetSerialPortName(MPortComboBox).ToString().Length == 0)
                {
                    SetButtonText("Start");
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("No COM port is selected!!!!", "");
                    btnStart = true;
                    return;
                }
                SetCaption(SerialPortSetting.GetSerialPortName(MPortComboBox) + " running - Debug Analyzer");

                // A new decoder object is made for each successful start. On failure the session
                // never starts and the button returns to Start.
                if (InitializeAndOpenComport())
                {
                    // Sampled at each start, so a limit changed in the settings takes effect from
                    // the next session.
                    MaxListBoxLines = ProgProperties.ObtainMaxListBoxLines();
                    DecoderObj = new StoDecoderClass(this);
                    // The arguments are the check-box states at this moment. A box changed later
                    // does not affect the session, except realtime decoding, which
                    // RealtimeDecodeCheckBox_CheckedChanged forwards.
                    DecoderObj.StoSerialDecoderStart(SerialPortSetting.GetSerialPortName(MPortComboBox),
                                                 serialPort1, this, BRawFile,
                                                 BDecodedFile, BWindowsDebug,
                                                 BTimeStamp, BSeqNumber, BInternalTime,
                                                 BRealtimeDecode, ProgProperties.ShowModuleIdState(), BLineNumber,
                                                 ProgProperties.ObtainMaxFileSize(), BSnoopFile, BEllisysInjection);
                }
                else
                {
                    SetCaption("COM error - Debug Analyzer");
                    SetStartButtonText("Start");
                    btnStart = true;
                }
            }
            else if (decodeFromUsbRadioButton.Checked == true)
            {
                if (InitializeAndPrepareUsbport())
                {
                    SetCaption("USB port running - Debug Analyzer");
                    MaxListBoxLines = ProgProperties.ObtainMaxListBoxLines();
                    DecoderObj = new StoDecoderClass(this);
                    DecoderObj.StoUsbDecoderStart(usbPort1,
                        this, BRawFile,
                        BDecodedFile, BWindowsDebug,
                        BTimeStamp, BSeqNumber, BInternalTime,
                        BRealtimeDecode, ProgProperties.ShowUndecodedState(), BLineNumber,
                        ProgProperties.ObtainMaxFileSize(), BSnoopFile, BEllisysInjection);
                }
                else
                {
                    SetCaption("USB error - Debug Analyzer");
                    showSettingsDlg();
                }
            }
            else if (decodeFromFileRadioButton.Checked == true)
            {
                ArrayList fileNameList = new ArrayList();
                try
                {
                    // A Start click lets the user pick one or more .bin files, and a cancelled
                    // dialog leaves the list empty so nothing is decoded. Without a click, the
                    // stored binFileName alone is decoded.
                    if (uiStartFlag)
                    {
                        using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
                        {
                            openFileDialog1.Filter = "bin files (*.bin)|*.bin";
                            openFileDialog1.Multiselect = true;

                            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                            {
                                foreach (string sFile in openFileDialog1.FileNames)
                                {
                                    fileNameList.Add(sFile);
                                }
                            }
                        }
                    }
                    else
                    {
                        fileNameList.Add(binFileName);
                    }
                    // Start stays disabled for the whole batch and is re-enabled when the loop
                    // ends, or by the catch below when a file cannot be opened.
                    StartButton.Enabled = false;
                    // Files are decoded one after another, each with a new decoder object. A name
                    // that no longer exists is skipped without a message.
                    foreach (string sFile in fileNameList)
                    {
                        // Kept so a later start without the dialog decodes the last file of this
                        // batch again.
                        binFileName = sFile;

                        if (File.Exists(sFile) == true)
                        {
                            FileStream fsStream = new FileStream(sFile, FileMode.Open);
                            DecoderObj = new StoDecoderClass(this);
                            SetCaption("File Decode - Debug Analyzer");
                            MaxListBoxLines = ProgProperties.ObtainMaxListBoxLines();
                            DecoderObj.StoFileDecoderStart(fsStream,
                                                this, BDecodedFile, sFile,
                                                BWindowsDebug, ProgProperties.ShowUndecodedState(), BLineNumber,
                                                BTimeStamp, BSeqNumber, BInternalTime,
                                                BRealtimeDecode, ProgProperties.ObtainMaxFileSize(), BSnoopFile, BEllisysInjection);
                            // Cleared as soon as the call returns, so StopDecoder and exitAction
                            // see no live session between files.
                            DecoderObj = null;
                            SetCaption("Idle - Debug Analyzer");
                        }
                    }
                    // Every file's snoop frames go into the one capture file opened above.
                    StoDecoderClass.CloseSnoopFile();
                    StartButton.Enabled = true;
                    StartButton.Text = "Start";
                }
                catch (Exception ex)
                {
                    // Any failure, such as a file that cannot be opened, ends the batch: later
                    // files are not decoded, Start is re-enabled and the message is reported.
                    SetCaption("Idle - Debug Analyzer");
                    StartButton.Enabled = true;
                    StartButton.Text = "Start";
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("File decode error!\n" + ex.Message, "Error");
                }
            }

            // Cleared so the next start that does not come from a click takes binFileName.
            uiStartFlag = false;
        }
        #endregion
        public void StopDecoder()
        {
            // The button and btnStart are reset even when no decoder is held, so this call also
            // just resets the button when nothing is running.
            SetStartButtonText("Start");
            btnStart = true;
            if (DecoderObj != null)
            {
                // The decoder is stopped first, and the ports and snoop writer are closed after
                // it.
                StoDecoderClass.StoDecoderStop();
                DecoderObj = null;
                try
                {
                    if (serialPort1.IsOpen == true)
                    {
                        serialPort1.Close();
                    }
                    if (usbPort1.IsOpen() == true)
                    {
                        // Turns device logging off before the device is closed.
                        usbPort1.USBControlLogEnable(0);
                        usbPort1.USBDeviceClose();
                    }
                    // Closing the BinaryWriter flushes what it holds to the capture file.
                    if (StoDecoderClass.btsnoop.BtSnoopStream != null)
                    {
                        StoDecoderClass.btsnoop.BtSnoopStream.Close();
                    }
                }
                catch (IOException)
                {
                    // Only an IOException from closing is caught and reported; the button and
                    // caption are still reset below.
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("IOException: close serial port error!", "");

                }
                StartButton.Text = "Start";
                btnStart = true;
                SetCaption("Idle - Debug Analyzer");

            }

        }
        /// <summary>
        /// Used when the decoder reports a failure. It stops the decoder and marks the window idle,
        /// but leaves the ports, snoop file and Start button as they are.
        /// </summary>
        private void StopDecoderByException()
        {
            if (DecoderObj != null)
            {
                StoDecoderClass.StoDecoderStop();
                DecoderObj = null;
                SetCaption("Idle - Debug Analyzer");

            }

        }
        #region Start button action
        /// <summary>
        /// The same button starts and stops; btnStart says which.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            CmdLineOperation.SaveFilePath = string.Empty;
            if (btnStart == true)
            {
                StartAction();
            }
            else
            {
                StopAction();

            }
        }

        /// <summary>
        /// The first start opens the settings dialog instead of decoding, unless the Settings
        /// button was already used. The flag set at the end lets the next click start.
        /// </summary>
        private void StartAction()
        {
            uiStartFlag = true;

            if (SettingsDlg.StartEnable == false)
            {
                showSettingsDlg();
                btnStart = true;
            }
            else
            {
                Trace.TraceInformation("Start Decoder\n");
                // File mode leaves the button as Start and btnStart true; ReStartDecoder disables
                // the button while the batch runs instead.
                if (decodeFromFileRadioButton.Checked != true)
                {
                    StartButton.Text = "Stop";
                    btnStart = false;
                }

                ReStartDecoder();
            }
            SettingsDlg.StartEnable = true;
        }

        private void StopAction()
        {
            StopDecoder();
        }
        #endregion
        private void decodeFromFileRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // File input forces realtime decoding on and locks the box. When that changes the
            // value, RealtimeDecodeCheckBox_CheckedChanged re-enables the lists.
            if (BDecodeFromFile)
            {
                realtimeDecodeCheckBox.Checked = true;
                realtimeDecodeCheckBox.Enabled = false;
            }
            else
            {
                realtimeDecodeCheckBox.Enabled = true;
            }
            // Runs on both check and uncheck, so switching into or out of file mode stops any live
            // session.
            StopDecoder();
        }

        /// <summary>
        /// Fixed defaults for a start without default.cfg, or a command-line run. Serial input and
        /// every other output option are turned on, output logs only when the window shows in the
        /// taskbar, and only the ARM panel stays visible.
        /// </summary>
        private void SettingsUpdateHandler()
        {
            // Checking the serial button already unchecks the others in its group; the two
            // explicit false settings keep the result independent of that.
            decodeFromSerialRadioButton.Checked = true;
            decodeFromUsbRadioButton.Checked = false;
            decodeFromFileRadioButton.Checked = false;
            timeStampCheckBox.Checked = true;
            seqNumberCheckBox.Checked = true;
            internalTimeCheckBox.Checked = true;
            if (ShowInTaskbar)
            {
                showLogsCheckBox.Checked = true;
            }
            else
            {
                showLogsCheckBox.Checked = false;
            }
            decodedFileCheckBox.Checked = true;
            showErrorsCheckBox.Checked = true;
            rawFilecheckBox.Checked = true;
            autoScrollCheckBox.Checked = true;
            lineNumberCheckBox.Checked = true;
            realtimeDecodeCheckBox.Checked = true;
            snoopCheckBox.Checked = true;
            ellisysInjectionCheckBox.Checked = true;
            // Shows the ARM panel alone and sets the status text to "ARM".
            toolStripStatusLabel_RArrow_Click(this, evt);
        }
        #region Save button action
        /// <summary>
        /// Saves only the panels that are visible, as "&lt;name&gt;_ARM.log" and
        /// "&lt;name&gt;_DSP.log". The default name is the port name followed by a
        /// yyyy-MM-dd_HH-mm-ss timestamp. A failure is reported.
        /// </summary>
        private void SaveTraceButton_Click(object sender, EventArgs e)
        {
            string path = string.Empty;
            String InputString = string.Empty;
            try
            {
                using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                {
                    saveFileDialog1.Filter = "log files (*.)|*.log";
                    // The port name is joined into the format string itself, and the {0} item is
                    // then filled with the current time.
                    saveFileDialog1.FileName = String.Format(CultureInfo.InvariantCulture, SerialPortSetting.GetSerialPortName(MPortComboBox) + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now);
                    saveFileDialog1.CheckFileExists = false;
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        path = saveFileDialog1.FileName;
                        // The lines are written as the list holds them now, so a list already
                        // emptied at its limit saves only what came after.
                        if (!ListBoxsplitContainer.Panel1Collapsed)
                        {
                            using (TextWriter fileWriter1 = new StreamWriter(path + "_ARM.log"))
                            {
                                for (int i = 0; i < ARMOutputListBox.Items.Count; i++)
                                {
                                    InputString = ARMOutputListBox.Items[i].ToString();
                                    fileWriter1.WriteLine(InputString);
                                }
                            }
                        }
                        if (!ListBoxsplitContainer.Panel2Collapsed)
                        {
                            using (TextWriter fileWriter2 = new StreamWriter(path + "_DSP.log"))
                            {
                                for (int i = 0; i < DSPOutputListBox.Items.Count; i++)
                                {
                                    InputString = DSPOutputListBox.Items[i].ToString();
                                    fileWriter2.WriteLine(InputString);
                                }
                            }
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Save log error!\n" + ex.Message, "Error");
            }
        }
        #endregion

        private void ClearTraceButton_Click(object sender, EventArgs e)
        {
            // Restores normal drawing and multi-selection before clearing, and rereads
            // MaxListBoxLines from the settings. Unlike the overflow clear in _OutputToListBox,
            // this leaves StoDecoderClass.LineNumber unchanged.
            ARMOutputListBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ARMOutputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            MaxListBoxLines = ProgProperties.ObtainMaxListBoxLines();
            ARMOutputListBox.Items.Clear();
            DSPOutputListBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            DSPOutputListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            MaxListBoxLines = ProgProperties.ObtainMaxListBoxLines();
            DSPOutputListBox.Items.Clear();


        }

        /// <summary>
        /// Runs on the UI thread through OutputToListBox. logType true selects the DSP list and
        /// false the ARM list. BeginUpdate and EndUpdate stop the list from redrawing for each
        /// change.
        /// </summary>
        private void _OutputToListBox(String Output, bool logType)
        {
            ListBox OuputListBox;

            if (logType == true)
            {
                OuputListBox = DSPOutputListBox;
            }
            else
            {
                OuputListBox = ARMOutputListBox;
            }
            try
            {
                OuputListBox.BeginUpdate();

                // The list is emptied whole, not trimmed. With a limit of 1000, the 1001st line
                // becomes item 0 of an empty list, and the decoder's line counter, shared by both
                // lists, restarts at 1.
                if (OuputListBox.Items.Count >= MaxListBoxLines)
                {
                    OuputListBox.Items.Clear();
                    StoDecoderClass.LineNumber = 1;
                }

                int num = OuputListBox.Items.Add(Output);

                if (autoScrollCheckBox.Checked)
                {
                    // Scrolls so the new line sits at the top of the view, or as low as the list
                    // allows.
                    OuputListBox.TopIndex = num;
                }
                // The EndUpdate method resumes drawing of the ListBox control. If autoScrollCheckBox.Checked
                // is false, the scroll position will not change.
                OuputListBox.EndUpdate();
            }
            catch (Exception exp)
            {
                // The failure is reported through the current mode's reporter, not thrown, since
                // this runs as a posted UI callback.
                CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("List Box exception!\n" + exp.Message, "Error");
            }
        }

        public void OutputToListBox(String Output, bool IsDSPLog)
        {

            // A line is dropped, not queued, when output logs are off, the text is null or empty,
            // realtime decoding is off, or the ARM list has no handle yet. The ARM list's handle
            // also stands in for the DSP list.
            if ((BShowLogs == true) &&
               (Output != null) &&
                 (Output.Length > 0) && (ARMOutputListBox.IsHandleCreated) && (BRealtimeDecode))
            {

                // BeginInvoke posts the call to the UI thread and returns at once; posted lines
                // are added in the order they were posted.
                this.BeginInvoke(new InvokeDelegate(this._OutputToListBox), new object[] { Output, IsDSPLog });
            }
        }
        public void StoSetCaption(String Caption)
        {
            // Posts the caption change to the UI thread, so the form must already have a handle.
            this.BeginInvoke(new StoSetCaptionDelegate(SetCaption), new object[] { Caption });
        }
        private void _SetModuleInfos(int HwVer, int VerMajor, int VerMinor, String FwVer)
        {
            ModuleHwType = HwVer;
            ModuleTrcVerMajor = VerMajor;
            ModuleTrcVerMinor = VerMinor;
            UpdateVersionInfo();
        }

        /// <summary>
        /// The decoder posts a new module hardware type and trace version; the UI thread stores
        /// them and recolours the version bar.
        /// </summary>
        public void SetModuleInfos(int HwVer, int VerMAjor, int VerMinor, String FwVer)
        {
            this.BeginInvoke(new InvokeVersion(this._SetModuleInfos), new object[] { HwVer, VerMAjor, VerMinor, FwVer });
        }
        /// <summary>
        /// Lets the decoder end its own session after an error. With no window handle yet, the stop
        /// runs on the caller's thread.
        /// </summary>
        public void CloseIOPortByStoDecoder()
        {
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new CloseIOPortDelegate(this.StopDecoderByException));
            }
            else
            {
                this.StopDecoderByException();
            }
        }

        private void MainDlg_Paint(object sender, PaintEventArgs e)
        {

            // Resets every option to its defaults on each call.
            SettingsUpdateHandler();
        }
    
        private void MainDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Goes through exitAction, so the process ends inside the closing event.
            ExitButton_Click(this, e);
        }
  
        void showTextEditDlg()
        {
            // Centred over the main window in the same way as the settings dialog, but shown
            // modeless.
            if (!TextEdit.Visible)
            {
                Point location = new Point(0, 0);
                TextEdit.Show();
                location.X = this.Location.X + (this.Width / 2) - (TextEdit.Width / 2);
                location.Y = this.Location.Y + (this.Height / 2) - (TextEdit.Height / 2);
                TextEdit.Location = location;
            }
            else
            {
                TextEdit.BringToFront();
            }
        }

        /// <summary>
        /// lineCount is a row in the filter window, where ARM matches come first. For a DSP row,
        /// the ARM match count is subtracted before looking up DSPFilterLogIndex. For example, with
        /// 3 ARM matches, row 4 reads entry 1 of DSPFilterLogIndex.
        /// </summary>
        private void SelectListBoxLine(Int32 lineCount, bool type)
        {
            if (type)
            {
                // DSP rows are listed after the ARM rows.
                lineCount -= ARMFilterLogIndex.Count;
                if (lineCount <= DSPFilterLogIndex.Count)
                {
                    DSPOutputListBox.ClearSelected();
                    DSPOutputListBox.SetSelected((int)DSPFilterLogIndex[lineCount], true);
                    this.Activate();
                    DSPOutputListBox.Focus();
                    // Scrolls so about five rows of context stay above the selected line.
                    DSPOutputListBox.TopIndex = DSPOutputListBox.SelectedIndex - 5;
                }
            }
            else
            {
                if (lineCount <= ARMFilterLogIndex.Count)
                {
                    ARMOutputListBox.ClearSelected();
                    ARMOutputListBox.SetSelected((int)ARMFilterLogIndex[lineCount], true);
                    this.Activate();
                    ARMOutputListBox.Focus();
                    ARMOutputListBox.TopIndex = ARMOutputListBox.SelectedIndex - 5;
                }
            }
        }
        #region Keyword filter action
        /// <summary>
        /// Keywords are separated by ';' and matched without regard to case, e.g. "err;Timeout",
        /// anywhere in a line, its first character included.
        /// </summary>
        private void btn_Filter_keyword_Click(object sender, EventArgs e)
        {
            string strFind = txtBox_Filter_Keyword.Text;
            if (string.IsNullOrEmpty(strFind))
            {
                return;
            }
            // The filter window is made once and reused, with its double-click wired to
            // SelectListBoxLine; a new one is built only after the old one is closed.
            if (instFilterMsg == null || instFilterMsg.IsDisposed)
            {
                instFilterMsg = new FilterMsgForm();
                instFilterMsg.DoubleClickLineEvent += (s, a) => SelectListBoxLine(a.LineNumber, a.IsDSP);
            }
            instFilterMsg.ClearFilterMsgListView();
            instFilterMsg.DisplayLogFilterWord(strFind);

            

            //Filter ARM information
            ARMFilterLogIndex.Clear();
            // A trailing ';' yields an empty keyword, which matches nothing.
            string[] keyWordList = strFind.Split(';');
            // Every line is tested against every keyword, so a line matching two keywords is
            // listed and indexed twice. The work grows with lines times keywords.
            for (int i = 0; i < ARMOutputListBox.Items.Count; i++)
            {
                for (int j = 0; j < keyWordList.Count(); j++)
                {
                    string keyWord = keyWordList[j].ToLower();
                    if (ARMOutputListBox.Items[i].ToString().ToLower().IndexOf(keyWord) >= 0 && keyWord.Length > 0)
                    {
                        ARMFilterLogIndex.Add(i);
                        aryFilterMessage.Add(ARMOutputListBox.Items[i].ToString());
                    }
                }
            }
            // true marks the ARM batch. aryFilterMessage is then cleared for the DSP scan, while
            // the index lists keep the order of the rows handed over.
            instFilterMsg.SetFilterMessage(aryFilterMessage,true);
            aryFilterMessage.Clear();

            //Filter DSP information
            DSPFilterLogIndex.Clear();
            for (int i = 0; i < DSPOutputListBox.Items.Count; i++)
            {
                for (int j = 0; j < keyWordList.Count(); j++)
                {
                    string keyWord = keyWordList[j].ToLower();
                    if (DSPOutputListBox.Items[i].ToString().ToLower().IndexOf(keyWord) >= 0 && keyWord.Length > 0)
                    {
                        DSPFilterLogIndex.Add(i);
                        aryFilterMessage.Add(DSPOutputListBox.Items[i].ToString());
                    }
                }
            }
            instFilterMsg.SetFilterMessage(aryFilterMessage, false);
            aryFilterMessage.Clear();
            instFilterMsg.Show();
            instFilterMsg.BringToFront();
            // Restores a minimized filter window after bringing it to the front.
            instFilterMsg.WindowState = FormWindowState.Normal;

        }
        #endregion
        private void SaveBtsnoopButton_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// A command-line run starts decoding without a click, so the button starts in its Stop
        /// state.
        /// </summary>
        private void MainDlg_Load(object sender, EventArgs e)
        {
            if (fromCmd)
            {
                btnStart = false;
                StartButton.Text = "Stop";
            }


        }

        /// <summary>
        /// Enter in the keyword box runs the same search as the Filter button, except that the
        /// window is only shown, not brought to the front or restored.
        /// </summary>
        private void txtBox_Filter_Keyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strFind = txtBox_Filter_Keyword.Text;
                if (string.IsNullOrEmpty(strFind))
                {
                    return;
                }
                if (instFilterMsg == null || instFilterMsg.IsDisposed)
                {
                    instFilterMsg = new FilterMsgForm();
                    instFilterMsg.DoubleClickLineEvent += (s, a) => SelectListBoxLine(a.LineNumber, a.IsDSP);

                }
                instFilterMsg.ClearFilterMsgListView();
                instFilterMsg.DisplayLogFilterWord(strFind);


               

                //Filter ARM information
                ARMFilterLogIndex.Clear();
                string[] keyWordList = strFind.Split(';');
                for (int i = 0; i < ARMOutputListBox.Items.Count; i++)
                {
                    for (int j = 0; j < keyWordList.Count(); j++)
                    {
                        string keyWord = keyWordList[j].ToLower();
                        if (ARMOutputListBox.Items[i].ToString().ToLower().IndexOf(keyWord) >= 0 && keyWord.Length > 0)
                        {
                            ARMFilterLogIndex.Add(i);
                            aryFilterMessage.Add(ARMOutputListBox.Items[i].ToString());
                        }
                    }
                }
                instFilterMsg.SetFilterMessage(aryFilterMessage, true);
                aryFilterMessage.Clear();

                //Filter DSP information
                DSPFilterLogIndex.Clear();
                for (int i = 0; i < DSPOutputListBox.Items.Count; i++)
                {
                    for (int j = 0; j < keyWordList.Count(); j++)
                    {
                        string keyWord = keyWordList[j].ToLower();
                        if (DSPOutputListBox.Items[i].ToString().ToLower().IndexOf(keyWord) >= 0 && keyWord.Length > 0)
                        {
                            DSPFilterLogIndex.Add(i);
                            aryFilterMessage.Add(DSPOutputListBox.Items[i].ToString());

                        }
                    }
                }
                instFilterMsg.SetFilterMessage(aryFilterMessage, false);
                aryFilterMessage.Clear();
                instFilterMsg.Show();
            }


        }

        private void ListBoxsplitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
        }

        /// <summary>
        /// The left arrow hides Panel1, leaving only the DSP list; the status label names what is
        /// visible.
        /// </summary>
        private void toolStripStatusLabel_LArrow_Click(object sender, EventArgs e)
        {
            ListBoxsplitContainer.Panel1Collapsed = true;
            ListBoxsplitContainer.Panel2Collapsed = false;
            toolStripStatusLabel_status.Text = "DSP";
        }

        private void toolStripStatusLabel_LArrow_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip sits at the label's right edge, one label height above its top, in
            // status-strip coordinates.
            toolTip1.Show("Fold to left", this.statusStrip1, toolStripStatusLabel_LArrow.Bounds.Right,
                     toolStripStatusLabel_LArrow.Bounds.Top - toolStripStatusLabel_LArrow.Height);
            toolStripStatusLabel_LArrow.BackColor = Color.LightSkyBlue;
        }

        private void toolStripStatusLabel_LArrow_MouseLeave(object sender, EventArgs e)
        {
            // Restores the label background when the pointer leaves; the four arrow labels use the
            // same colour.
            toolStripStatusLabel_LArrow.BackColor = Color.FromArgb(0xF1EFED);
            toolTip1.Hide(this.statusStrip1);
        }

        /// <summary>
        /// Shows both panels again without changing the orientation or the splitter position.
        /// </summary>
        private void toolStripStatusLabel_MidArrow_Click(object sender, EventArgs e)
        {
            ListBoxsplitContainer.Panel1Collapsed = false;
            ListBoxsplitContainer.Panel2Collapsed = false;
            toolStripStatusLabel_status.Text = "ARM and DSP";
        }

        private void toolStripStatusLabel_MidArrow_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("No flod", this.statusStrip1, toolStripStatusLabel_MidArrow.Bounds.Right,
                     toolStripStatusLabel_MidArrow.Bounds.Top - toolStripStatusLabel_MidArrow.Height);
            toolStripStatusLabel_MidArrow.BackColor = Color.LightSkyBlue;;
        }

        private void toolStripStatusLabel_MidArrow_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_MidArrow.BackColor = Color.FromArgb(0xF1EFED);
            toolTip1.Hide(this.statusStrip1);
        }

        /// <summary>
        /// The right arrow hides Panel2, leaving only the ARM list.
        /// </summary>
        private void toolStripStatusLabel_RArrow_Click(object sender, EventArgs e)
        {
            ListBoxsplitContainer.Panel1Collapsed = false;
            ListBoxsplitContainer.Panel2Collapsed = true;
            toolStripStatusLabel_status.Text = "ARM";
        }

        private void toolStripStatusLabel_RArrow_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("Flod to right", this.statusStrip1, toolStripStatusLabel_RArrow.Bounds.Right,
                     toolStripStatusLabel_RArrow.Bounds.Top - toolStripStatusLabel_RArrow.Height);
            toolStripStatusLabel_RArrow.BackColor = Color.LightSkyBlue; 
        }

        private void toolStripStatusLabel_RArrow_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_RArrow.BackColor = Color.FromArgb(0xF1EFED);
            toolTip1.Hide(this.statusStrip1);
        }

        private void toolStripStatusLabel_RightLeft_Click(object sender, EventArgs e)
        {
            ListBoxsplitContainer.Panel1Collapsed = false;
            ListBoxsplitContainer.Panel2Collapsed = false;
            ListBoxsplitContainer.Orientation = Orientation.Vertical;
            // Splits side by side at half the width; with the designer width of 1114, the splitter
            // sits at 557.
            ListBoxsplitContainer.SplitterDistance = ListBoxsplitContainer.Width/2;
            toolStripStatusLabel_status.Text = "ARM and DSP";
        }

        private void toolStripStatusLabel_RightLeft_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("Right-Left split", this.statusStrip1, toolStripStatusLabel_RightLeft.Bounds.Right,
                     toolStripStatusLabel_RightLeft.Bounds.Top - toolStripStatusLabel_RightLeft.Height);
            toolStripStatusLabel_RightLeft.BackColor = Color.LightSkyBlue;

        }

        private void toolStripStatusLabel_RightLeft_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_RightLeft.BackColor = Color.FromArgb(0xF1EFED);
            toolTip1.Hide(this.statusStrip1);
        }

        private void toolStripStatusLabel_UpDown_Click(object sender, EventArgs e)
        {
          
            ListBoxsplitContainer.Panel1Collapsed = false;
            ListBoxsplitContainer.Panel2Collapsed = false;
            ListBoxsplitContainer.Orientation = Orientation.Horizontal;
            // Stacks the panels at half the height; with the designer height of 408, the splitter
            // sits at 204.
            ListBoxsplitContainer.SplitterDistance = ListBoxsplitContainer.Height / 2;
            toolStripStatusLabel_status.Text = "ARM and DSP";
        }

        private void toolStripStatusLabel_UpDown_MouseEnter(object sender, EventArgs e)
        {
            toolTip1.Show("Up-Down split", this.statusStrip1, toolStripStatusLabel_UpDown.Bounds.Right,
                     toolStripStatusLabel_UpDown.Bounds.Top - toolStripStatusLabel_UpDown.Height);
            toolStripStatusLabel_UpDown.BackColor = Color.LightSkyBlue;
        }

        private void toolStripStatusLabel_UpDown_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel_UpDown.BackColor = Color.FromArgb(0xF1EFED);
            toolTip1.Hide(this.statusStrip1);
        }

        private void ARMOutputListBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C copies every selected line, each ending in CRLF. With no selection the text
            // is empty, Clipboard.SetText throws, and the message is shown instead.
            if (e.KeyCode == Keys.C
          && e.Control)
            {
                string SaveItemContents = "";
                foreach (var item in ARMOutputListBox.SelectedItems)
                {
                    SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
                }
                try
                {
                    Clipboard.SetText(SaveItemContents);
                }
                catch (System.Exception)
                {
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Selected items cannot be empty!", "");
                }
            }
            // Ctrl+S saves the selected lines, by default to "ARM_<port>_<timestamp>.log".
            // WriteLine adds one more line break after the last CRLF.
            if (e.KeyCode == Keys.S
                      && e.Control == true)
            {
                string SaveItemContents = "";
                foreach (var item in ARMOutputListBox.SelectedItems)
                {
                    SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
                }
                string path = string.Empty;
                try
                {
                    using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                    {
                        saveFileDialog1.Filter = "log files (*.)|*.log";
                        saveFileDialog1.FileName = "ARM_" + String.Format(CultureInfo.InvariantCulture, SerialPortSetting.GetSerialPortName(MPortComboBox) + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        saveFileDialog1.CheckFileExists = false;
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
                            {
                                sw.WriteLine(SaveItemContents);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Save log error!\n" + ex.Message, "Error");
                }
 
            }
        }

        private void RealtimeDecodeCheckBox_CheckedChanged(object sender, EventArgs e)
        {

            // A running session picks up the new value at once through the static
            // StoDecoderClass.RealtimeDecode; otherwise it is read at the next start.
            if (DecoderObj != null)
            {
                StoDecoderClass.RealtimeDecode = realtimeDecodeCheckBox.Checked;
            }
            if (BRealtimeDecode)
            {
                ARMOutputListBox.Enabled = true;
                // The colour the designer gives the lists (204, 232, 207), which restores their
                // normal look.
                ARMOutputListBox.BackColor = Color.FromArgb(0xCC, 0xE8, 0xCF);
                DSPOutputListBox.Enabled = true;
                DSPOutputListBox.BackColor = Color.FromArgb(0xCC, 0xE8, 0xCF);
            }
            else
            {
                ARMOutputListBox.Enabled = false;
                ARMOutputListBox.BackColor = Color.LightGray;
                DSPOutputListBox.Enabled = false;
                DSPOutputListBox.BackColor = Color.LightGray;
            }
        }

        protected override  void WndProc(ref System.Windows.Forms.Message m)
        {
            // Before normal handling, every window message is offered to
            // SerialPortSetting.WindowsDeviceChange, with both port combo boxes and the current
            // btnStart state.
            ComboBox[] obj = { MPortComboBox, ProgProperties.portComboBox };
            SerialPortSetting.WindowsDeviceChange(ref m, obj, btnStart);
        
            base.WndProc(ref m);
        }

        private void ARMOutputListBox_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens all selected lines, not only the clicked one, in the shared
            // text window.
            string SaveItemContents = "";

            foreach (var item in ARMOutputListBox.SelectedItems)
            {
                SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
            }
            TextEdit.SetText(SaveItemContents);
            showTextEditDlg();
        }

        private void ARMOutputListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Builds a new font on every draw call and uses it for every row of this list.
            Font textFont2 = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Rows below KeyWordLineCount are drawn in their KeyWordColor entry and widen the
            // horizontal extent. For example, a row measuring 600 pixels while hzMaxSize is 500
            // sets it to 610.
            if (KeyWordLineCount > e.Index)
            {
                    ARMOutputListBox.Font = textFont2;
                    ARMOutputListBox.IntegralHeight = true;
                    ARMOutputListBox.HorizontalScrollbar = true;
                    if (e.Index > -1)
                    {
                        int size = (int)e.Graphics.MeasureString(ARMOutputListBox.Items[e.Index].ToString(), ARMOutputListBox.Font).Width;
                        if (size > hzMaxSize)
                        {
                            hzMaxSize = size + 10;
                        }
                    }
                    ARMOutputListBox.HorizontalExtent = hzMaxSize;
                    e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), textFont2, new SolidBrush(KeyWordColor[e.Index]), e.Bounds);              
            }
            else
            {
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), textFont2, new SolidBrush(e.ForeColor), e.Bounds);
            }
            // Draws the focus rectangle when the row has focus; the row background is not painted
            // here.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same copy and save keys as the ARM list.
        /// </summary>
        private void DSPOutputListBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.C
                      && e.Control)
            {
                string SaveItemContents = "";
                foreach (var item in DSPOutputListBox.SelectedItems)
                {
                    SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
                }
                try
                {
                    Clipboard.SetText(SaveItemContents);
                }
                catch (System.Exception)
                {
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Selected items cannot be empty!", "");
                }
            }
            if (e.KeyCode == Keys.S
                      && e.Control == true)
            {
                string SaveItemContents = "";
                foreach (var item in DSPOutputListBox.SelectedItems)
                {
                    SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
                }
                string path = string.Empty;
                try
                {
                    using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
                    {
                        saveFileDialog1.Filter = "log files (*.)|*.log";
                        saveFileDialog1.FileName = "DSP_"+String.Format(CultureInfo.InvariantCulture, SerialPortSetting.GetSerialPortName(MPortComboBox) + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        saveFileDialog1.CheckFileExists = false;
                        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
                            {
                                sw.WriteLine(SaveItemContents);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    CommonClass.delegateDic[CmdLineOperation.CmdWithUI]("Save log error!\n" + ex.Message, "Error");
                }
            }
        }

        /// <summary>
        /// Same colouring and extent rule as the ARM list, but drawn with the event's font and
        /// without changing the list font.
        /// </summary>
        private void DSPOutputListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (KeyWordLineCount > e.Index)
            {
                DSPOutputListBox.IntegralHeight = true;
                DSPOutputListBox.HorizontalScrollbar = true;
                if (e.Index > -1)
                {
                    int size = (int)e.Graphics.MeasureString(DSPOutputListBox.Items[e.Index].ToString(), DSPOutputListBox.Font).Width;
                    if (size > hzMaxSize)
                    {
                        hzMaxSize = size + 10;
                    }
                }
                DSPOutputListBox.HorizontalExtent = hzMaxSize;
                 e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(KeyWordColor[e.Index]), e.Bounds);
            }
            else
            {
                e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds);
            }
            e.DrawFocusRectangle();

        }

        private void DSPOutputListBox_DoubleClick(object sender, EventArgs e)
        {
            string SaveItemContents = "";

            foreach (var item in DSPOutputListBox.SelectedItems)
            {
                SaveItemContents = SaveItemContents + item.ToString() + "\r\n";
            }
            TextEdit.SetText(SaveItemContents);
            showTextEditDlg();
        }

        private void IxtanexLogoPictureBox_Click(object sender, EventArgs e)
        {
            // The about box is modal and is disposed when it closes.
            using (AboutForm aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        private void ARMOutputListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void MainDlg_ResizeEnd(object sender, EventArgs e)
        {
        }

       
        /// <summary>
        /// Runs once a second on a thread-pool thread, and each counter is read and zeroed in one
        /// locked step. Integer division by 1024 truncates: 5,120 bytes give 5 KB/s and 1,023 bytes
        /// give 0.
        /// </summary>
        private void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
            int ReadSpeed;
            lock (_readTimerLocker)
            {
                ReadSpeed = StoDecoderClass._readDataCount;
                StoDecoderClass._readDataCount = 0;
                ReadSpeed /= 1024;
            }

            int DecodeSpeed;
            lock (_decodeTimerLocker)
            {
                DecodeSpeed = StoDecoderClass._decodeDataCount;
                StoDecoderClass._decodeDataCount = 0;
                DecodeSpeed /= 1024;
            }
            int DataToBeDecoded;

            // The pending figure is the current size of the decoder's shared buffer, read under a
            // lock on the buffer itself and truncated to whole KB.
            lock (StoDecoderClass.s_serStoBuffer)
            {
                DataToBeDecoded = StoDecoderClass.s_serStoBuffer.Count;
                DataToBeDecoded /= 1024;
            }

            // The labels can only be set on the UI thread, so the three numbers are posted there.
            this.BeginInvoke(new UpdateStatusBarCallBack(this.UpdateStatusBar), new object[] { ReadSpeed, DecodeSpeed, DataToBeDecoded });

        }

        private void UpdateStatusBar(int ReadSpeed,int DecodeSpeed,int DataToBeDecoded)
        {
            toolStripStatusLabel_ReadSpeed.Text = ReadSpeed.ToString(CultureInfo.CurrentCulture) + " KB/s";
            toolStripStatusLabel_DecodeSpeed.Text = DecodeSpeed.ToString(CultureInfo.CurrentCulture) + " KB/s";
            toolStripStatusLabel_DataToBeDecoded.Text = DataToBeDecoded.ToString(CultureInfo.CurrentCulture) + " KB";
        }

        /// <summary>
        /// Hands the combo box to SerialPortSetting.PortComboBoxDAction each time its list is
        /// opened.
        /// </summary>
        private void MPortComboBox_DropDown(object sender, EventArgs e)
        {
            SerialPortSetting.PortComboBoxDAction(MPortComboBox);
        }

        private void MPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the settings dialog's port selection equal to this one, so both report the
            // same port.
            if (ProgProperties != null)
            {
                ProgProperties.portComboBox.SelectedIndex = MPortComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// The ports are closed here too, so they are closed even when the form is disposed without
        /// going through exitAction.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
             if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
            if (usbPort1.IsOpen())
                usbPort1.USBDeviceClose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
