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
                byte[] image = new byte[0x40];
                System.Text.Encoding.ASCII.GetBytes("usb %d").CopyTo(image, 0x10);
                MainDlg.fileName[0] = h.Write("ARMROM.trace", image);
                byte[] frame = Frames.Frame(5, 0x20, 0x10, 1, 0x10, 0, 0, 0, 7, 0, 0, 0);
                Environment.SetEnvironmentVariable("DWC_USB_DEVICE", h.Write("usb-device", frame));
                h.Dlg.BDecodeFromUsb = true;
                SettingsDlg.StartEnable = true;

                Harness.Click(h.Dlg, "StartButton_Click");
                Assert.Equal("Stop", h.Dlg.StartButton.Text);
                for (int i = 0; i < 100 && !h.Lines().Any(l => l.Contains("[OS]")); i++)
                {
                    System.Threading.Thread.Sleep(50);
                }
                Harness.Click(h.Dlg, "StartButton_Click");

                Assert.Equal("Start", h.Dlg.StartButton.Text);
                Assert.EndsWith("005 04660 [OS] usb 7", h.Lines().Last());
                Assert.Contains("File Version", h.Lines().First());
                Assert.EndsWith("005 04660 [OS] usb 7", File.ReadAllLines(Directory.GetFiles(h.Dir, "*.log").Single()).Single());
                byte[] raw = File.ReadAllBytes(Directory.GetFiles(h.Dir, "USB_*.bin").Single());
                Assert.Equal(new byte[] { 0x7E, 0xFE }.Concat(frame).ToArray(), raw.Take(2 + frame.Length).ToArray());
                Assert.Equal(2 + frame.Length + 20, raw.Length);
            }
        }
    }
}
