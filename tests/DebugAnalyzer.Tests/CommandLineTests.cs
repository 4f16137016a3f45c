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
        static readonly string ProgramDir = AppDomain.CurrentDomain.BaseDirectory;

        static Process Start(string arguments, string preload = null)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "DebugAnalyzer.exe " + arguments)
            {
                WorkingDirectory = ProgramDir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (preload != null)
            {
                info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(ProgramDir, preload);
            }
            return Process.Start(info);
        }

        static void WaitFor(Func<bool> condition)
        {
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
                string output = program.StandardOutput.ReadToEnd();
                Assert.True(program.WaitForExit(30000));
                Assert.Equal(1, program.ExitCode);
                Assert.Contains(message, output);
            }
        }

        [Fact]
        public void SerialDecodeThroughPtyBoardEndsOnCtrlC()
        {
            string dir = Path.Combine(Path.GetTempPath(), "da-" + Guid.NewGuid().ToString("N"));
            string output = Path.Combine(dir, "out");
            Directory.CreateDirectory(dir);
            byte[] image = new byte[0x40];
            System.Text.Encoding.ASCII.GetBytes("count=%u").CopyTo(image, 0x10);
            File.WriteAllBytes(Path.Combine(dir, "ARMROM.trace"), image);
            string config = Path.Combine(ProgramDir, "default.cfg");
            File.Delete(config);
            string port = Path.Combine(dir, "ttyUSB0");
            string board = Path.Combine(dir, "board");
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + board))
            {
                try
                {
                    WaitFor(() => File.Exists(port) && File.Exists(board));
                    using (Process program = Start("-fs -sp " + port + " -br 2000000 -fp " + output + " -ar " + Path.Combine(dir, "ARMROM.trace") + " -j0", "libptyserial.so"))
                    {
                        WaitFor(() => Directory.Exists(output) && Directory.GetFiles(output, "ttyUSB0_*.bin").Any());
                        byte[] frame = Frames.Frame(9, 0x20, 0x10, 1, 0x10, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF);
                        using (FileStream stream = new FileStream(board, FileMode.Open, FileAccess.Write))
                        {
                            stream.Write(frame, 0, frame.Length);
                        }
                        WaitFor(() => Directory.GetFiles(output, "ttyUSB0_*.log").Any());

                        Process.Start("kill", "-INT " + program.Id).WaitForExit();
                        Assert.True(program.WaitForExit(30000));
                        Assert.Equal(0, program.ExitCode);
                    }
                }
                finally
                {
                    socat.Kill();
                }
            }

            string line = File.ReadAllLines(Directory.GetFiles(output, "ttyUSB0_*.log").Single()).Single();
            Assert.EndsWith("009 04660 [OS] count=4294967295", line);
            byte[] raw = File.ReadAllBytes(Directory.GetFiles(output, "ttyUSB0_*.bin").Single());
            Assert.Equal(new byte[] { 0x7E, 0xFE, 0x7E, 17, 9, 0x7E ^ 17 ^ 9 }, raw.Take(6).ToArray());
            Assert.Equal(2 + 17 + 20, raw.Length);
            Assert.Matches(@"^ \d\d-\d\d#\d\d:\d\d:\d\d\.\d\d\d $", System.Text.Encoding.ASCII.GetString(raw, 19, 20));
            Assert.Equal(16, new FileInfo(Directory.GetFiles(output, "btsnoop_*.cfa").Single()).Length);
            Assert.Contains("Baud,2000000", File.ReadAllLines(config));
            File.Delete(config);
        }
    }
}
