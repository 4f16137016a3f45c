/*
 * Decodes trace frames from a USB device that the DWC_USB_DEVICE environment variable redirects to
 * a file or FIFO. The Start button toggles capture on and off. The tests check the on-screen
 * lines, the decoded .log file and the raw .bin capture. They also check that both files are cut
 * over to new ones once the configured maximum size is passed.
 */
using System;
using System.IO;
using System.Linq;
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    public class UsbTests
    {
        [Fact]
        public void StartDecodesFromUsbDeviceAndStopEndsIt()
        {
            using (Harness h = new Harness())
            {
                // The ROM trace supplies the format "usb %d" that the decoded line is expected to
                // show as "usb 7".
                MainDlg.fileName[0] = Frames.RomTrace(h.Dir, "usb %d");
                // A header with a wrong checksum and a stray byte come before the frame.
                byte[] frame = new byte[] { 0x7E, 0x0C, 0x01, 0x00, 0x55 }.Concat(Frames.Frame(5, 0x20, 0x10, 1, 0x10, 0, 0, 0, 7, 0, 0, 0)).ToArray();
                // The device path is a plain file holding the bytes, so reading ends once the file
                // is exhausted.
                Environment.SetEnvironmentVariable("DWC_USB_DEVICE", h.Write("usb-device", frame));
                h.Dlg.BDecodeFromUsb = true;
                SettingsDlg.StartEnable = true;

                Harness.Click(h.Dlg, "StartButton_Click");
                Assert.Equal("Stop", h.Dlg.StartButton.Text);
                // The test polls for up to 100 × 50 ms = 5 s until a line containing [OS] appears.
                for (int i = 0; i < 100 && !h.Lines().Any(l => l.Contains("[OS]")); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                Harness.Click(h.Dlg, "StartButton_Click");

                Assert.Equal("Start", h.Dlg.StartButton.Text);
                Assert.EndsWith("005 04660 [OS] usb 7", h.Lines().Last());
                Assert.Contains("File Version", h.Lines().First());
                Assert.EndsWith("005 04660 [OS] usb 7", File.ReadAllLines(Directory.GetFiles(h.Dir, "*.log").Single()).Last());
                byte[] raw = File.ReadAllBytes(Directory.GetFiles(h.Dir, "USB_*.bin").Single());
                // The raw file begins with 0x7E 0xFE and then every device byte as read, including
                // the bad header and the stray byte. Exactly 20 more bytes follow.
                Assert.Equal(new byte[] { 0x7E, 0xFE }.Concat(frame).ToArray(), raw.Take(2 + frame.Length).ToArray());
                Assert.Equal(2 + frame.Length + 20, raw.Length);
            }
        }

        [Fact]
        public void RawAndDecodedFilesAreCutAtMaxFileSize()
        {
            using (Harness h = new Harness())
            {
                MainDlg.fileName[0] = Frames.RomTrace(h.Dir, "n=%d");
                byte[] frame = Frames.Frame(1, 0x20, 0x10, new byte[] { 1, 0x10, 0, 0, 0 }.Concat(new byte[180]).ToArray());
                string fifo = Path.Combine(h.Dir, "usb-fifo");
                // A FIFO, created with Unix mkfifo, lets the writer below pause partway through
                // the stream.
                System.Diagnostics.Process.Start("mkfifo", fifo).WaitForExit();
                Environment.SetEnvironmentVariable("DWC_USB_DEVICE", fifo);
                ((SettingsDlg)Harness.Get(typeof(MainDlg), "ProgProperties")).maxFileSizeTextBox.Text = "1";
                h.Dlg.BDecodeFromUsb = true;
                h.Dlg.BShowLogs = false;
                SettingsDlg.StartEnable = true;
                // 5600 frames of 193 bytes, with their time bytes, pass 1 MB on the way; the pause
                // puts the cut in a later second than the start, so the new files get new names.
                string part1 = h.Write("part1", Enumerable.Repeat(frame, 100).SelectMany(f => f).ToArray());
                string part2 = h.Write("part2", Enumerable.Repeat(frame, 5500).SelectMany(f => f).ToArray());
                System.Diagnostics.Process device = System.Diagnostics.Process.Start("sh", "-c \"(cat " + part1 + "; sleep 1.2; cat " + part2 + ") > " + fifo + "\"");

                Harness.Click(h.Dlg, "StartButton_Click");
                // The loop waits up to 600 × 50 ms = 30 s for the writer to finish and a second
                // log to appear. It pumps messages so the UI thread keeps handling the decoder's
                // work.
                for (int i = 0; i < 600 && (!device.HasExited || Directory.GetFiles(h.Dir, "*.log").Length < 2); i++)
                {
                    System.Threading.Thread.Sleep(50);
                    Harness.Pump();
                }
                Harness.Click(h.Dlg, "StartButton_Click");

                // Sorting by length puts the short, later file first.
                string[] raw = Directory.GetFiles(h.Dir, "*.bin").OrderBy(f => new FileInfo(f).Length).ToArray();
                Assert.Equal(2, raw.Length);
                Assert.True(new FileInfo(raw[1]).Length > 1048576);
                // The new raw file starts again with 0x7E 0xFE and then a whole frame whose second
                // byte is 193. This shows the cut fell on a frame boundary.
                Assert.Equal(new byte[] { 0x7E, 0xFE, 0x7E, 193 }, File.ReadAllBytes(raw[0]).Take(4).ToArray());
                Assert.Equal(2, Directory.GetFiles(h.Dir, "*.log").Length);
            }
        }
    }
}
