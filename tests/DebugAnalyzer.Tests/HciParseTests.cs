/*
 * Builds single lower-stack frames for the HCI command and event lines, decodes each from a
 * capture in a new Harness, and checks the one HCI_ line that results. Bytes turns a hex string
 * into parameter bytes, Command and Event put them behind the header their line expects, and
 * Decode runs the capture and filters the list lines.
 */
using System.Globalization;
using System.Linq;
using RalveTor;
using Xunit;

namespace DebugAnalyzer.Tests
{
    /// <summary>
    /// Lower-stack frames that point at ROMI.h lines 1355 (HCI command) and 1358 (HCI event), decoded
    /// from a capture file; the parsed line is shown in the ARM list.
    /// </summary>
    public class HciParseTests
    {
        static byte[] Bytes(string hex)
        {
            // Tokens are split at single spaces and parsed as hex, so "a0" and "A0" both work,
            // while a doubled space gives an empty token that fails to parse.
            return hex.Split(' ').Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray();
        }

        static string[] Decode(byte[] frame)
        {
            using (Harness h = new Harness())
            {
                MainDlg.fileName[8] = Frames.RomIndex(h.Dir);
                h.DecodeFile(h.Write("hci.bin", Frames.Capture(frame)));
                return h.Lines().Where(l => l.Contains("HCI_")).ToArray();
            }
        }

        static string Command(ushort opcode, string parameters)
        {
            byte[] values = Bytes(parameters);
            // The header is the opcode low byte first, followed by the parameter count: 0x040B
            // with 22 bytes gives 0B 04 16. Assert.Single fails unless exactly one HCI_ line comes
            // out.
            return Assert.Single(Decode(Frames.LowerStack(1355, new byte[] { (byte)opcode, (byte)(opcode >> 8), (byte)values.Length }, values)));
        }

        static string Event(byte code, string parameters)
        {
            byte[] values = Bytes(parameters);
            // The event header is the code, three zero bytes and the parameter count.
            return Assert.Single(Decode(Frames.LowerStack(1358, new byte[] { code, 0, 0, 0, (byte)values.Length }, values)));
        }

        [Fact]
        public void LinkKeyRequestReplyShowsAddressAndWholeKey()
        {
            // The 22 parameter bytes are 6 of address and 16 of key, so the line shows len 0x16.
            string line = Command(0x040B, "11 12 13 14 15 16 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 aa ab ac ad ae af");
            Assert.EndsWith("opcode: 0x040B, len: 0x16, BD_ADDR: 0x11 12 13 14 15 16, Link_Key: 0xa0 a1 a2 a3 a4 a5 a6 a7 a8 a9 aa ab ac ad ae af", line);
        }

        [Fact]
        public void PinCodeRequestReplyShowsItsOpcodeAndWholePin()
        {
            // The address, a length byte of 04 and 16 PIN bytes make 23 bytes, shown as len 0x17.
            string line = Command(0x040D, "11 12 13 14 15 16 04 a0 a1 a2 a3 a4 a5 a6 a7 a8 a9 aa ab ac ad ae af");
            Assert.EndsWith("opcode: 0x040D, len: 0x17, BD_ADDR: 0x11 12 13 14 15 16, PIN_Code_Length: 0x04, PIN_Code: 0xa0 a1 a2 a3 a4 a5 a6 a7 a8 a9 aa ab ac ad ae af", line);
        }

        [Fact]
        public void FieldsAfterMultiByteValuesComeFromTheirOwnSlots()
        {
            // Clock_Offset must come from bytes 11 and 12 (0b 0c) and Allow_Role_Switch from byte
            // 13.
            Assert.EndsWith("Clock_Offset: 0x0b 0c, Allow_Role_Switch: 0x0d ", Command(0x0405, "01 02 03 04 05 06 07 08 09 0a 0b 0c 0d"));
            // For event 0x22, Class_of_Device must come from bytes 10 to 12, Clock_Offset from
            // bytes 13 and 14, and RSSI from byte 15.
            Assert.EndsWith("Class_of_Device[i]: 0x0a 0b 0c, Clock_Offset[i]: 0x0d 0e, RSSI[i]: 0x0f ", Event(0x22, "01 02 03 04 05 06 07 08 09 0a 0b 0c 0d 0e 0f"));
        }

        [Fact]
        public void LeLongTermKeyRequestReadsFieldsAfterSubeventCode()
        {
            // The leading 05 is the subevent code, so Connection_Handle starts at the second byte.
            string line = Event(0x3E, "05 40 00 a0 a1 a2 a3 a4 a5 a6 a7 b0 b1");
            Assert.EndsWith("Connection_Handle: 0x40 00, Random_Number: 0xa0 a1 a2 a3 a4 a5 a6 a7, Encrypted_Diversifier: 0xb0 b1", line);
        }

        [Theory]
        [InlineData(0x0436, "opcode: 0x0436,")]
        [InlineData(0x0C16, "opcode: 0x0C16,")]
        [InlineData(0x0C23, "opcode: 0x0C23,")]
        [InlineData(0x0C64, "opcode: 0x0C64,")]
        [InlineData(0x0C65, "opcode: 0x0C65,")]
        [InlineData(0x0C6A, "opcode: 0x0C6A,")]
        [InlineData(0x1802, "opcode: 0x1802,")]
        [InlineData(0x2028, "opcode: 0x2028,")]
        public void CommandLinePrintsItsOwnOpcode(int opcode, string expected)
        {
            // Every opcode gets the same eight parameter bytes, so only the printed opcode differs
            // between cases.
            Assert.Contains(expected, Command((ushort)opcode, "01 02 03 04 05 06 07 08"));
        }

        [Fact]
        public void EnhancedFlushCompletePrintsItsOwnCode()
        {
            Assert.Contains("Enhanced Flush Complete Event, code: 0x39,", Event(0x39, "01 02"));
        }
    }
}
