/*
 * Decodes capture files through an in-process Harness window and checks the outputs together: the
 * log file for each capture, the ARM list lines, the version box, the btsnoop file, and the
 * datagrams sent to a UDP listener on the injection port. Each test builds frames with Frames,
 * loads traces into slots of the static MainDlg.fileName, turns outputs on through the window's
 * flags, and then calls DecodeFile.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    public class DecodeFromFileTests
    {
        [Fact]
        public void CaptureDecodesToLogListSnoopAndInjection()
        {
            // The UDP listener is bound before decoding starts, so injected datagrams wait in its
            // queue for the Receive calls below.
            using (Harness h = new Harness())
            using (UdpClient analyser = new UdpClient(new IPEndPoint(IPAddress.Loopback, EllisysInjection.EllisysInjectionUtil.AnalyzerPort)))
            {
                // Slot 0 takes the ROM trace with the format string, and slot 8 takes the ROM
                // index.
                MainDlg.fileName[0] = Frames.RomTrace(h.Dir, "val=%d hex=%x");
                MainDlg.fileName[8] = Frames.RomIndex(h.Dir);
                h.Dlg.BSnoopFile = true;
                h.Dlg.BEllisysInjection = true;
                string capture = h.Write("capture.bin", Frames.Capture(
                    Frames.Frame(1, 0x00, 2, 5, 0x34, 0x12),
                    Frames.Frame(2, 0x20, 0x10, 1, 0x10, 0, 0, 0, 0xFB, 0xFF, 0xFF, 0xFF, 0x2A, 0, 0, 0),
                    Frames.Frame(3, 0x20, 0x11, 0x0C, 0x00, 0, 0, 0xAA, 0xBB),
                    Frames.Frame(4, 0x22, 0x12, 0x34, 0x12, 0, 0, 0x01),
                    Frames.Frame(5, 0x20, 0x13, 0x01, 0x02, 0, 0, 0x05, 0x06),
                    Frames.Frame(6, 0x20, 0x14, 0x01, 0x02, 0, 0, 0x07),
                    Frames.Frame(7, 0x20, 0x24, 0, 4, 0, 0x01, 0x03, 0x0C, 0x00),
                    Frames.Frame(8, 0x20, 0x2C, 0, 7, 0, 0x04, 0x0E, 0x04, 0x01, 0x03, 0x0C, 0x00)));

                h.DecodeFile(capture);

                string[] log = File.ReadAllLines(Path.Combine(h.Dir, "File_Decode_capture.bin.log"));
                // Each expected line is checked only by its ending, so any number or time prefix
                // is allowed.
                Assert.Contains(log, l => l.EndsWith("VER: 2.5 HW: 0x1234"));
                // The expected text is sprintf applied to the words -5 and 42: %d prints -5 and %x
                // prints 2a.
                Assert.Contains(log, l => l.EndsWith("[OS] val=-5 hex=2a"));
                Assert.Contains(log, l => l.EndsWith("[BTIFMSG] DOWN blueAPI_EventRegisterReq AA-BB"));
                Assert.Contains(log, l => l.EndsWith("[BTIFMSG] UP 0x1234 01"));
                Assert.Contains(log, l => l.EndsWith("[DATATRANS] CMD 0x0201 05-06"));
                Assert.Contains(log, l => l.EndsWith("[DATATRANS] EVT 0x0201 07"));
                // The list holds the same lines as the log, plus File Version lines that the log
                // does not contain.
                Assert.Equal(log.Length, h.Lines().Count(l => !l.Contains("File Version")));
                Harness.Pump();
                Assert.Equal("Daltazo Semiconductor Corporation, Version 2.5.4660.5", ((System.Windows.Forms.TextBox)Harness.Get(h.Dlg, "VersionTextBox")).Text);

                byte[] snoop = File.ReadAllBytes(Directory.GetFiles(h.Dir, "btsnoop_*.cfa").Single());
                // This is the 16-byte btsnoop file header, big-endian: the identification string,
                // version 1 and the datalink type.
                Assert.Equal(new byte[] { (byte)'b', (byte)'t', (byte)'s', (byte)'n', (byte)'o', (byte)'o', (byte)'p', 0, 0, 0, 0, 1, 0, 0, 0x03, 0xEA },
                    snoop.Take(16).ToArray());
                // Each record starts with a 24-byte header: original length, included length,
                // flags, cumulative drops and an 8-byte timestamp. The first record's 4 data bytes
                // therefore start at offset 16 + 24 = 40.
                Assert.Equal(new byte[] { 0, 0, 0, 4, 0, 0, 0, 4, 0, 0, 0, 16, 0, 0, 0, 0 }, snoop.Skip(16).Take(16).ToArray());
                Assert.Equal(new byte[] { 0x01, 0x03, 0x0C, 0x00 }, snoop.Skip(40).Take(4).ToArray());
                // The second record starts at 40 + 4 = 44, and its 7 data bytes start at 44 + 24 =
                // 68 and run to the end of the file. Its flags differ from the first record's only
                // in bit 0, the btsnoop direction bit.
                Assert.Equal(new byte[] { 0, 0, 0, 7, 0, 0, 0, 7, 0, 0, 0, 17, 0, 0, 0, 0 }, snoop.Skip(44).Take(16).ToArray());
                Assert.Equal(new byte[] { 0x04, 0x0E, 0x04, 0x01, 0x03, 0x0C, 0x00 }, snoop.Skip(68).ToArray());

                IPEndPoint from = null;
                // A 2-second timeout makes a missing datagram fail the test with a socket
                // exception instead of blocking it.
                analyser.Client.ReceiveTimeout = 2000;
                byte[] command = analyser.Receive(ref from);
                byte[] evt = analyser.Receive(ref from);
                // Bytes 4 and 5 of the command datagram carry the current year, low byte first.
                Assert.Equal(new byte[] { 0x02, 0x00, 0x01, 0x02, (byte)DateTime.Now.Year, (byte)(DateTime.Now.Year >> 8) }, command.Take(6).ToArray());
                // Both datagrams end with the same HCI bytes that went into the snoop file.
                Assert.Equal(new byte[] { 0x80, 0x80, 0x84, 0x1E, 0x00, 0x81, 0x01, 0x82, 0x03, 0x0C, 0x00 }, command.Skip(14).ToArray());
                Assert.Equal(new byte[] { 0x81, 0x84, 0x82, 0x0E, 0x04, 0x01, 0x03, 0x0C, 0x00 }, evt.Skip(19).ToArray());
            }
        }

        [Fact]
        public void CapturesPickedTogetherWriteAllSnoopRecordsIntoOneFile()
        {
            using (Harness h = new Harness())
            {
                h.Dlg.BSnoopFile = true;
                byte[] capture = Frames.Capture(
                    Frames.Frame(1, 0x20, 0x24, 0, 4, 0, 0x01, 0x03, 0x0C, 0x00),
                    Frames.Frame(2, 0x20, 0x2C, 0, 7, 0, 0x04, 0x0E, 0x04, 0x01, 0x03, 0x0C, 0x00));

                // Both files are decoded in one call and share one snoop file.
                h.DecodeFile(h.Write("a.bin", capture), h.Write("b.bin", capture));

                Assert.DoesNotContain(h.Lines(), l => l.Contains("ERROR"));
                // Each capture still gets its own log, named after its file.
                Assert.True(File.Exists(Path.Combine(h.Dir, "File_Decode_b.bin.log")));
                byte[] snoop = File.ReadAllBytes(Directory.GetFiles(h.Dir, "btsnoop_*.cfa").Single());
                // The size is 16 header bytes plus, for each of the two captures, a 28-byte
                // command record (24 + 4) and a 31-byte event record (24 + 7), which makes 134
                // bytes.
                Assert.Equal(16 + 2 * (28 + 31), snoop.Length);

                string held = h.Write("held.bin", capture);
                // FileShare.None keeps the capture locked, so the decoder cannot open it while
                // this stream is open.
                using (new FileStream(held, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // The failure is reported in a message box captioned "Error".
                    Assert.Equal("Error", Harness.MessageCaption(() => h.DecodeFile(held)));
                }
                // After the failure the Start button is enabled again.
                Assert.True(h.Dlg.StartButton.Enabled);
            }
        }

        [Fact]
        public void MultiFrameSnoopPacketIsInjectedWholeAsFromTheController()
        {
            using (Harness h = new Harness())
            using (UdpClient analyser = new UdpClient(new IPEndPoint(IPAddress.Loopback, EllisysInjection.EllisysInjectionUtil.AnalyzerPort)))
            {
                h.Dlg.BSnoopFile = true;
                h.Dlg.BEllisysInjection = true;
                // The first frame carries A1 A2 and the second carries A3 to A6.
                h.DecodeFile(h.Write("acl.bin", Frames.Capture(
                    Frames.Frame(1, 0x20, 0x2C, 0, 7, 0, 0x02, 0xA1, 0xA2),
                    Frames.Frame(2, 0x20, 0x28, 0, 0, 0, 0xA3, 0xA4, 0xA5, 0xA6))));

                IPEndPoint from = null;
                analyser.Client.ReceiveTimeout = 2000;
                // A single datagram carries the data of both frames in order, so the packet is
                // injected once rather than once per frame.
                Assert.Equal(new byte[] { 0x81, 0x82, 0x82, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6 }, analyser.Receive(ref from).Skip(19).ToArray());
            }
        }

        [Fact]
        public void CaptureInTheLegacyLayoutLeavesTheNextCaptureItsOwnLayout()
        {
            using (Harness h = new Harness())
            {
                MainDlg.fileName[0] = Frames.RomTrace(h.Dir, "rom");
                // A 64-byte App.trace with "app %d" at offset 0x10 and zero bytes around it.
                byte[] app = new byte[0x40];
                System.Text.Encoding.ASCII.GetBytes("app %d").CopyTo(app, 0x10);
                MainDlg.fileName[1] = h.Write("App.trace", app);
                // The version frame is decoded, and picks the legacy layout, while ROMI.h is loaded.
                MainDlg.fileName[8] = Frames.RomIndex(h.Dir);
                h.DecodeFile(h.Write("legacy.bin", Frames.Capture(Frames.Frame(1, 0x00, 2, 5, 0x34, 0x12))));
                // The last list line must come from App.trace's "app %d" with the value 9, so the
                // layout picked for the first capture must not apply to this one.
                h.DecodeFile(h.Write("bb3.bin", Frames.Capture(Frames.Frame(2, 0x20, 0x10, 1, 0x10, 0, 0x80, 0, 9, 0, 0, 0))));
                Assert.EndsWith("[OS] app 9", h.Lines().Last());
            }
        }

        /// <summary>
        /// Decodes one frame in a new Harness with the ROM index loaded, and returns only the
        /// MODULE_BLUEAPI lines.
        /// </summary>
        static string[] BlueApiLines()
        {
            using (Harness h = new Harness())
            {
                MainDlg.fileName[8] = Frames.RomIndex(h.Dir);
                h.DecodeFile(h.Write("blueapi.bin", Frames.Capture(Frames.Frame(0x10, 0x03, 0x90, 0x03, 0, 0, 0, 0, 0x12, 0x05, 0x01))));
                return h.Lines().Where(l => l.Contains("MODULE_BLUEAPI")).ToArray();
            }
        }

        [Fact]
        public void BlueApiMessagesDecodeOnlyWhileTheRegistrySwitchIsOpen()
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\BlueAPILogSwitch"))
                {
                    // With this value set, the frame must decode to exactly one BlueAPI line.
                    key.SetValue("BlueAPILogSwitch", "BlueAPILogOpen");
                }
                Assert.EndsWith("[MODULE_BLUEAPI]blueAPI_EventDisconnectMDLReq: local_MDL_ID: 0x1200 cause: 0x0005(blueAPI_CauseInvalidState)",
                    Assert.Single(BlueApiLines()));
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\BlueAPILogSwitch", true))
                {
                    // Only the value is deleted and the key remains, yet no BlueAPI line appears.
                    key.DeleteValue("BlueAPILogSwitch");
                }
                Assert.Empty(BlueApiLines());
            }
            finally
            {
                // throwOnMissingSubKey false lets this cleanup run even when the key was never
                // created.
                Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\BlueAPILogSwitch", false);
            }
            // With the whole key gone, no BlueAPI lines appear either.
            Assert.Empty(BlueApiLines());
        }
    }
}
