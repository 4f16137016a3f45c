/*
 * Runs the analyzer as a separate Mono process, or builds its window in-process through Harness
 * from command-line arguments. The tests check exit codes, console messages, the files written to
 * the output folder, the settings that reach the window's controls, and the saved config file.
 * Start launches the executable from the test output folder, WaitFor polls for files that the
 * child process writes, and StartWith prepares an empty USB device file for in-process runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    /// <summary>
    /// The program started from a shell, as its own process.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// This is the test output folder, which Start uses as the working directory and where the
        /// preload library and default.cfg are looked up.
        /// </summary>
        static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;

        static Process Start(string arguments, string preload = null)
        {
            // UseShellExecute must be false so that standard output can be redirected and
            // environment variables set for the child.
            ProcessStartInfo info = new ProcessStartInfo("mono", "DebugAnalyzer.exe " + arguments)
            {
                WorkingDirectory = ProgramDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            // MONO_IOMAP=all makes Mono match paths without regard to case and accept backslash
            // separators.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (preload != null)
            {
                // LD_PRELOAD makes the dynamic linker load the named library from the test folder
                // into the child before its other libraries.
                info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(ProgramDir, preload);
            }
            return Process.Start(info);
        }

        static void WaitFor(Func<bool> condition)
        {
            // Polls up to 200 times at 100 ms intervals, about 20 seconds. The final check still
            // passes if the condition became true after the last poll, and fails the test
            // otherwise.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(condition());
        }

        [Theory]
        [InlineData("-br", "Parameter -br is wrong, please check.")]
        [InlineData("-df maybe", "Parameter -df is wrong, please check.")]
        [InlineData("-ar missing.trace", "The file missing.trace is not exist, please check.")]
        public void MistakeIsReportedAndExitsWithOne(string arguments, string message)
        {
            using (Process program = Start(arguments))
            {
                // Output is read to the end before waiting, so a full pipe cannot leave both the
                // child and the wait blocked.
                string output = program.StandardOutput.ReadToEnd();
                Assert.True(program.WaitForExit(30000));
                Assert.Equal(1, program.ExitCode);
                Assert.Contains(message, output);
            }
        }

        [Fact]
        public void SerialDecodeThroughPtyBoardEndsOnCtrlC()
        {
            // A fresh temporary folder for each run keeps files from other runs out of the
            // GetFiles searches below.
            string dir = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
            string output = Path.Combine(dir, "out");
            Directory.CreateDirectory(dir);
            Frames.RomTrace(dir, "count=%u");
            string config = Path.Combine(ProgramDir, "default.cfg");
            // Removes any config left by earlier runs, so the Baud line checked at the end can
            // only come from this run.
            File.Delete(config);
            string port = Path.Combine(dir, "ttyUSB0");
            string board = Path.Combine(dir, "board");
            // Creates two linked pseudo-terminals: the program is given one as its serial port,
            // and the test writes board-side bytes into the other.
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + board))
            {
                try
                {
                    WaitFor(() => File.Exists(port) && File.Exists(board));
                    // The program decodes into the output folder using the ROM trace written above
                    // with the format "count=%u".
                    using (Process program = Start("-fs -sp " + port + " -br 2000000 -fp " + output + " -ar " + Path.Combine(dir, "ARMROM.trace") + " -j0", "libptyserial.so"))
                    {
                        // The raw .bin file must appear before the frame is written to the board
                        // side.
                        WaitFor(() => Directory.Exists(output) && Directory.GetFiles(output, "ttyUSB0_*.bin").Any());
                        // The four 0xFF bytes are meant to decode as the word 0xFFFFFFFF, which %u
                        // prints as 4294967295 in the line checked below.
                        byte[] frame = Frames.Frame(9, 0x20, 0x10, 1, 0x10, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF);
                        using (FileStream stream = new FileStream(board, FileMode.Open, FileAccess.Write))
                        {
                            stream.Write(frame, 0, frame.Length);
                        }
                        WaitFor(() => Directory.GetFiles(output, "ttyUSB0_*.log").Any());

                        // kill -INT sends the same signal as Ctrl+C in a terminal; the program
                        // must then exit with code 0.
                        Process.Start("kill", "-INT " + program.Id).WaitForExit();
                        Assert.True(program.WaitForExit(30000));
                        Assert.Equal(0, program.ExitCode);
                    }
                }
                finally
                {
                    // Ends the pseudo-terminal process even when an assertion above has failed.
                    socat.Kill();
                }
            }

            // Single() requires exactly one log file and exactly one line in it.
            string line = File.ReadAllLines(Directory.GetFiles(output, "ttyUSB0_*.log").Single()).Single();
            Assert.EndsWith("009 04660 [OS] count=4294967295", line);
            byte[] raw = File.ReadAllBytes(Directory.GetFiles(output, "ttyUSB0_*.bin").Single());
            // The raw file starts with a six-byte header whose last byte is the XOR of 0x7E, 17
            // and 9.
            Assert.Equal(new byte[] { 0x7E, 0xFE, 0x7E, 17, 9, 0x7E ^ 17 ^ 9 }, raw.Take(6).ToArray());
            // The file is 39 bytes in all (2 + 17 + 20), and the 20 bytes from offset 19 are a
            // timestamp framed by spaces.
            Assert.Equal(2 + 17 + 20, raw.Length);
            Assert.Matches(@"^ \d\d-\d\d#\d\d:\d\d:\d\d\.\d\d\d $", System.Text.Encoding.ASCII.GetString(raw, 19, 20));
            // The snoop file holds only its 16-byte btsnoop header and no records.
            Assert.Equal(16, new FileInfo(Directory.GetFiles(output, "btsnoop_*.cfa").Single()).Length);
            // The baud given with -br is saved to default.cfg when the program exits.
            Assert.Contains("Baud,2000000", File.ReadAllLines(config));
            File.Delete(config);
        }

        /// <summary>
        /// Starts from the command line in this process, decoding from a USB device with no data.
        /// </summary>
        static Harness StartWith(string dir, params string[] arguments)
        {
            Directory.CreateDirectory(dir);
            // An empty file gives the USB decoder nothing to read.
            File.WriteAllBytes(Path.Combine(dir, "usb-device"), new byte[0]);
            // The environment variable is process-wide and stays set for tests that run later in
            // this process.
            Environment.SetEnvironmentVariable("DWC_USB_DEVICE", Path.Combine(dir, "usb-device"));
            // "-fu" and "-fp dir" come first, so every run decodes from USB into dir; the test's
            // own arguments follow them.
            return new Harness(new[] { "-fu", "-fp", dir }.Concat(arguments).ToArray());
        }

        [Fact]
        public void EveryOptionReachesItsControl()
        {
            string dir = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
            // Each file option gets its own empty trace so that its slot in MainDlg.fileName can
            // be told apart from the others.
            string[] traces = new[] { "ar", "ri", "aa", "ap", "pi", "ae", "da", "du", "dv", "dp" }.Select(o => Path.Combine(dir, o + ".trace")).ToArray();
            Directory.CreateDirectory(dir);
            foreach (string trace in traces)
            {
                File.WriteAllText(trace, "");
            }
            // Pairs each option with its file, for example "-ar" followed by the path of ar.trace.
            string[] fileOptions = new[] { "ar", "ri", "aa", "ap", "pi", "ae", "da", "du", "dv", "dp" }.SelectMany((o, i) => new[] { "-" + o, traces[i] }).ToArray();
            // Every boolean switch is given false, so each assertion below shows that its option
            // was applied.
            using (Harness h = StartWith(dir, new[] { "-df", "false", "-rf", "false", "-ln", "false", "-sn", "false", "-ts", "false", "-it", "false",
                "-sf", "false", "-ei", "false", "-se", "false", "-sl", "false", "-rt", "false", "-so", "1", "-lt", "2", "-sp", "COM9",
                "-br", "115200", "-pr", "Even", "-sb", "Two", "-fc", "RequestToSend", "-ce", "false", "-ud", "true", "-j0" }.Concat(fileOptions).ToArray()))
            {
                MainDlg d = h.Dlg;
                Assert.False(d.ShowInTaskbar);
                Assert.True(d.BDecodeFromUsb && !d.BDecodeFromSerial);
                Assert.False(d.BDecodedFile || d.BRawFile || d.BLineNumber || d.BSeqNumber || d.BTimeStamp || d.BInternalTime);
                Assert.False(d.BSnoopFile || d.BEllisysInjection || d.BWindowsDebug || d.BShowLogs || d.BRealtimeDecode);
                Assert.Equal(System.Windows.Forms.Orientation.Horizontal, d.ListBoxSplitOr);
                Assert.True(d.BPanel1Collapsed && !d.BPanel2Collapsed);
                Assert.Equal("COM9", d.MPortComboBox.Text);
                // ProgProperties is read from MainDlg as a type, not from the window instance.
                SettingsDlg settings = (SettingsDlg)Harness.Get(typeof(MainDlg), "ProgProperties");
                Assert.Equal(115200, settings.ObtainBaudrate());
                Assert.Equal(System.IO.Ports.Parity.Even, settings.ObtainParity());
                Assert.Equal(System.IO.Ports.StopBits.Two, settings.ObtainStopBits());
                Assert.Equal(System.IO.Ports.Handshake.RequestToSend, settings.ObtainFlc());
                // -ce false clears both the static UseHCIParse switch and the settings checkbox.
                Assert.False(MainDlg.UseHCIParse || settings.HCICmdEvtParse.Checked);
                Assert.True(settings.ShowUndecodedState());
                // saveFilePath takes the folder given with -fp.
                Assert.Equal(dir, Program.saveFilePath);
                // The slots follow a fixed order that differs from the option order. For example,
                // -ri, given second, lands in slot 8, which the decoding tests fill with
                // Frames.RomIndex, and -da lands in slot 7.
                Assert.Equal(new[] { traces[0], traces[2], traces[3], traces[5], traces[7], traces[8], traces[9], traces[6], traces[1], traces[4] }, MainDlg.fileName);
                // UseHCIParse is static, so it is switched back on for tests that run later in
                // this process.
                MainDlg.UseHCIParse = true;
            }
        }

        [Theory]
        [InlineData("false", "Baud,57600")]
        [InlineData("true", "Baud,115200")]
        public void ConfigFileIsReadAndCommandLineValuesAreSavedOnlyWithUcfg(string update, string savedBaud)
        {
            string dir = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string config = Path.Combine(dir, "run.cfg");
            // The file sets a baud that the command line overrides, plus two values the command
            // line leaves alone.
            File.WriteAllLines(config, new[] { "Baud,57600", "Parity,Odd", "SaveRawFile,False" });
            using (Harness h = StartWith(dir, "-config", config, "-br", "115200", "-ucfg", update))
            {
                SettingsDlg settings = (SettingsDlg)Harness.Get(typeof(MainDlg), "ProgProperties");
                // -br wins over the file's 57600, while Parity and SaveRawFile come from the file.
                Assert.Equal(115200, settings.ObtainBaudrate());
                Assert.Equal(System.IO.Ports.Parity.Odd, settings.ObtainParity());
                Assert.False(h.Dlg.BRawFile);

                // Both saves write to Harness.ConfigFile, not to the -config file. With -ucfg true
                // the command-line baud is saved; with false the file's 57600 is kept. Parity,Odd
                // is saved either way.
                DebugAnalyzer.Presenters.SettingsDlgPresenter.SaveSettingsDlgParameters();
                DebugAnalyzer.Presenters.MainDlgPresenter.SaveMainDlgParameters();
                string[] saved = File.ReadAllLines(Harness.ConfigFile);
                Assert.Contains(savedBaud, saved);
                Assert.Contains("Parity,Odd", saved);
            }
        }
    }
}
