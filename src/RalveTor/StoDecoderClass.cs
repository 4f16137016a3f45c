/*
 * Turns a byte stream of trace frames from a serial port, a USB bulk endpoint or a saved capture
 * into text lines, btsnoop records and optional HCI injections through EllisysInjectionUtil. In a
 * live session a read thread passes each byte through PreDecoder. PreDecoder appends the byte to
 * the shared s_serStoBuffer and to the raw .bin file, and after every complete frame it appends a
 * 20-byte wall-clock stamp. A decode thread walks that buffer through Decoder, PaketCollector and
 * PaketDecoder, then removes what it has consumed. File decoding feeds the same Decoder directly,
 * because the .bin file holds the same header, frames and stamps. Decoded text depends on the
 * trace image decoderFormat, which ReLoadDecoderFile builds, and on optional index tables read by
 * ExtractLogFormat; every field is static, so all instances share one decoder state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using DwcUsbVendorIF;
using System.Text;
using System.Threading;
using System.Collections;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using RalveTor;
using DebugAnalyser.Common;
using EllisysInjection;


namespace RalveTor
{

    /// <summary>
    /// decoder Collector State
    /// </summary>
    enum CState
    {
        /// <summary>
        /// States used by both byte collectors, PaketCollector and PreDecoder, in frame order: sync
        /// byte, length, sequence number, header checksum, then payload. WaitTime is used only by
        /// PaketCollector, for reading the 20 stamp bytes that PreDecoder appends after each frame
        /// in the shared buffer and in the raw file.
        /// </summary>
        WaitSync = 0,
        WaitLen = 1,
        WaitSeqNr = 2,
        WaitChkSum = 3,
        WaitData = 4,
        WaitTime = 5
    };
    /// <summary>
    /// Only the constructor and the start methods are instance members, and they only record the
    /// dialog, copy settings into static fields and start work. All decoding state is static, so a
    /// second instance drives the same collector, buffers, files and threads as the first.
    /// </summary>
    public class StoDecoderClass
    {

        #region  BB3 Related
        /// <summary>
        /// Flags passed to _lopen by CloseSnoopFile: read/write access combined with
        /// share-deny-none, which gives 66.
        /// </summary>
        private const int OF_READWRITE = 2;
        private const int OF_SHARE_DENY_NONE = 64;

        /// <summary>
        /// Received bytes waiting for the decoder thread
        /// </summary>
        public static ArrayList s_serStoBuffer;
        /// <summary>
        /// Text of the tool-version line that PaketCollector prints when it meets the 0x7E 0xFE
        /// session header; it is rebuilt from MainDlg.ModuleVersion each time.
        /// </summary>
        private static string logToolVersion;

        //PaketFormat        
        private const byte TRACE_SYNC_CODE = 0x7E;

        //For Dump File            
        private const int TRACE_ADDR_START = 0x08000000;     //Find ".trace" partition in dump file

        //BBPro -2
        enum tagLOG_SubType
        {
            /* Direct logging */
            SUBTYPE_DIRECT = 0x00,
            /// <summary>
            /// Each buffered subtype appears three times: the full byte-7 value, its high nibble
            /// (_H) and its low nibble (_L). BB3PaketDecoder switches on the high nibble, and
            /// LogBufferFormat and LogBufferSNOOP switch on the low nibble, so many members share a
            /// value. Example: SUBTYPE_UP_MESSAGE 0x12 splits into _H 1 and _L 2.
            /// </summary>
            SUBTYPE_DIRECT_H = 0x00,
            SUBTYPE_DIRECT_L = 0x00,

            /* Buffered logging */
            SUBTYPE_FORMAT = 0x10,
            SUBTYPE_FORMAT_H = 0x01,
            SUBTYPE_FORMAT_L = 0x00,

            SUBTYPE_DOWN_MESSAGE = 0x11,
            SUBTYPE_DOWN_MESSAGE_H = 0x01,
            SUBTYPE_DOWN_MESSAGE_L = 0x01,

            SUBTYPE_UP_MESSAGE = 0x12,
            SUBTYPE_UP_MESSAGE_H = 0x01,
            SUBTYPE_UP_MESSAGE_L = 0x02,

            /* Snoop or Msg logging*/
            SUBTYPE_DOWN_SNOOP = 0x20,
            SUBTYPE_DOWN_SNOOP_H = 0x02,
            SUBTYPE_DOWN_SNOOP_L = 0x00,

            SUBTYPE_UP_SNOOP = 0x28,
            SUBTYPE_UP_SNOOP_H = 0x02,
            SUBTYPE_UP_SNOOP_L = 0x08,

            SUBTYPE_START_SNOOP = 0x24,
            SUBTYPE_START_SNOOP_H = 0x02,
            SUBTYPE_START_SNOOP_L = 0x04,

            /// <summary>
            /// SUBTYPE_CONTINUE_SNOOP has the same three values as SUBTYPE_DOWN_SNOOP.
            /// LogBufferSNOOP looks only at bit 2 (start) and bit 3 (upstream) of the low nibble,
            /// so any snoop frame with bit 2 clear is treated as a continuation of the open packet.
            /// </summary>
            SUBTYPE_CONTINUE_SNOOP = 0x20,
            SUBTYPE_CONTINUE_SNOOP_H = 0x02,
            SUBTYPE_CONTINUE_SNOOP_L = 0x00,

            /* Common logging */
            SUBTYPE_BDADDR = 0x30,
            SUBTYPE_BDADDR_H = 0x03,
            SUBTYPE_BDADDR_L = 0x00,

            SUBTYPE_STRING = 0x40,
            SUBTYPE_STRING_H = 0x04,
            SUBTYPE_STRING_L = 0x00,

            SUBTYPE_BINARY = 0x50,
            SUBTYPE_BINARY_H = 0x05,
            SUBTYPE_BINARY_L = 0x00,

            SUBTYPE_INDEX = 0x60,
            SUBTYPE_INDEX_H = 0x06,
            SUBTYPE_INDEX_L = 0x00,

            /* Datatransfer logging */
            SUBTYPE_DATATRANS_CMD = 0x13,
            SUBTYPE_DATATRANS_CMD_H = 0x01,
            SUBTYPE_DATATRANS_CMD_L = 0x03,

            SUBTYPE_DATATRANS_EVT = 0x14,
            SUBTYPE_DATATRANS_EVT_H = 0x01,
            SUBTYPE_DATATRANS_EVT_L = 0x04
        };

       

        /// <summary>
        /// Values of byte 6 of a frame, which PaketDecoder switches on. Values 0 to 16 use fixed
        /// layouts decoded directly in PaketDecoder. Values 32 to 34 carry a subtype in byte 7 and
        /// go to BB3PaketDecoder, and 131 and 195 are handled like TRACE_TYPE_BINARY. Module
        /// frames, MODULE_START_INDEX to MODULE_START_INDEX + 31, have no member here and reach the
        /// default branch.
        /// </summary>
        enum traceFormat
        {
            /* msg types from the RF App */
            TRACE_TYPE_RESET = 0,
            TRACE_TYPE_FORMAT = 1,
            TRACE_TYPE_MESSAGE = 2,
            TRACE_TYPE_BINARY = 3,
            TRACE_TYPE_STRING = 4,
            TRACE_TYPE_BDADDR1 = 5,
            TRACE_TYPE_BDADDR2 = 6,
            TRACE_TYPE_RAMDATA1 = 7,
            TRACE_TYPE_RAMDATA2 = 8,
            TRACE_TYPE_RAMDATA3 = 9,
            TRACE_TYPE_RAMDATA4 = 10,
            TRACE_TYPE_RAMDATA5 = 11,
            TRACE_TYPE_RAMDATA6 = 12,
            TRACE_TYPE_RAMDATA7 = 13,
            TRACE_TYPE_RAMDATA8 = 14,
            TRACE_TYPE_PRIVEVIO = 15,
            TRACE_TYPE_Undecode = 16,

            /*Bee2 8762v10 and 8761*/
            TRACE_TYPE_BB3 = 32,
            TRACE_TYPE_BEE2 = 33,
            TRACE_TYPE_8761ATT = 34,
            TRACE_TYPE_MD_BINARY = 131,
            TRACE_TYPE_MDL_BINARY = 195
        };

        private const int TRACE_PKT_TYPE_HCI = 0x40; //Packet from HCI_Handler of BT stack        
        private const int TRACE_PKT_TYPE_L2C = 0x50;
        private const int TRACE_PKT_TYPE_GATT = 0x60;
        private const int TRACE_PKT_TYPE_BTSM = 0x70;
        private const int TRACE_PKT_TYPE_BLUEFACE = 0x80;
        private const int TRACE_PKT_TYPE_BLUEAPI_OSIF_DS = 0x09;
        private const int TRACE_PKT_TYPE_BLUEAPI_OSIF_US = 0x09;
        private const int TRACE_PKT_TYPE_APPL = 0xa0; //Specific Device Trace Messages 
        /// <summary>
        /// 0x0F serves two roles: it is the mask that keeps one nibble of byte 7, and it is the
        /// nibble value that makes PaketDecoder's binary case print the payload as a hex dump.
        /// </summary>
        private const int TRACE_PKT_TYPE_BINARY = 0x0f;
        /// <summary>
        /// Tags for BB3-style format and index frames, indexed by byte 8, which holds the module
        /// id; blank entries print a single space. Entry 0x1E is "[DSP] ", the same id for which
        /// PaketCollector and PaketDecoder set IsDSPLog.
        /// </summary>
        private static string[] s_moduleBB3Name =
            {
                "[PATCH] ","[OS] ","[OSIF] ","[BOOT] ","[DLPS] ","[AES] ","[FS] "," "," "," "," ",
                " ","[KEYSCAN] ","[QDECODE] ","[IR] ","[3DG] ","[ADC] ","[GDMA] ","[I2C] ",
                "[RTC] ","[SPI] ","[TIMER] ","[UART] ","[EFLASH] ","[GPIO] ","[PINMUX] ","[PWM] ","[USB] ","[SDIO] ","[CHARGER] ","[DSP] ",
                " "," "," "," "," "," "," "," "," "," "," "," "," "," "," "," "," ",
                "[DATATRANS] ", "[APP] ", "[DFU] ", "[RFCOMM] ",
                "[PROFILE] ", "[PROTOCOL] ", "[GAP] ", "[BTE] ", "[BTIF] ","[GATT] ",
                "[SMP] ", "[SDP] ", "[L2CAP] ", "[HCI] ", "[SNOOP] ",
                "[UPPER] ", "[LOWER] ", "[NUM] "
            };
        
        /// <summary>
        /// Kept equal to BdAddrSaveQ.Count by TraceBtAddr, which caps the queue at four addresses.
        /// The buffered FormatPrintf resets both to empty at the end of every call.
        /// </summary>
        private static byte BDAddrCount = 0;
        /// <summary>
        /// Oldest-first array copy of StringSaveQ, rebuilt after every enqueue, so that the
        /// buffered FormatPrintf can take the newest string at index StringCount - 1.
        /// </summary>
        private static string[] StringSave = new string[8];
        private static Queue<string> StringSaveQ = new Queue<string>();
        /// <summary>
        /// Number of saved strings still available to 0xDADADADA arguments. TraceString caps it at
        /// 8, and FormatPrintf counts it down as it uses the strings, newest first.
        /// </summary>
        private static byte StringCount = 0;
        /// <summary>
        /// Hex-text counterpart of StringSave for payloads saved by TraceBinary. It is consumed
        /// newest first by 0xCDCDCDCD arguments and has the same eight-entry cap.
        /// </summary>
        private static string[] BinarySave = new string[8];
        private static Queue<string> BinarySaveQ = new Queue<string>();
        private static byte BinaryCount = 0;
        /// <summary>
        /// HCI packet type taken from the start frame of a snoop packet. It persists between calls,
        /// so the continuation frames that complete the packet are written with the type of the
        /// frame that opened it.
        /// </summary>
        private static byte packetType = 0xff;

        /// <summary>
        /// Value that _lopen returns on failure; CloseSnoopFile compares the returned handle with
        /// it.
        /// </summary>
        static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        /// <summary>
        /// One handler instance per message family, reused for every frame. In LogBufferFormat,
        /// byte 6 picks the handler: BtifMsgBBPro for BB3 and BEE2, BtifMsg8761ATT for 8761ATT.
        /// </summary>
        private static BTIF_BBPro BtifMsgBBPro = new BTIF_BBPro();
        private static BTIF_8761ATT BtifMsg8761ATT = new BTIF_8761ATT();
        private static DataTrans DatatTransMsg = new DataTrans();
        /// <summary>
        /// Nine boundaries of the eight regions that ReLoadDecoderFile fills in decoderFormat in
        /// the default layout; region n holds trace file n. Region 0 spans 0x800000 bytes. Region 4
        /// starts at 0x1000000, the base that LogBufferFormat adds to DSP format pointers.
        /// </summary>
        private static uint[] startAddr = new uint[] { 0x0, 0x800000, 0xC00000, 0xF00000, 0x1000000, 0x1010000, 0x1020000, 0x1028000, 0x1040000 };
        /// <summary>
        /// Set once ReLoadDecoderFile has run to the end, even when no file was found, so the image
        /// loads once per session. StoFileDecoderStart and the decode thread clear it when they
        /// finish, so the next session loads the image again.
        /// </summary>
        private static bool reloadTraceResult = false;
        /// <summary>
        /// Set to "Bee1" by LogFilter when it keeps a module frame whose string lives in the ROM or
        /// patch range of decoderFormat. From then on PaketCollector no longer treats module 0x1E
        /// as DSP, and ReLoadDecoderFile uses the smaller layout. No member here sets it back.
        /// </summary>
        private static string icBee1 = string.Empty;
        /// <summary>
        /// btsnoop writer used by LogBufferSNOOP and by the binary cases of PaketDecoder.
        /// StoDecoderStop closes its stream through CloseSnoopFile.
        /// </summary>
        public static BtsnoopClass btsnoop = new BtsnoopClass();
        private static HCIParseClass HCIParse = new HCIParseClass();
        private delegate void CmdLineMessageDelegate(string msg);
        private static CmdLineMessageDelegate stoShowCmdMessage = new CmdLineMessageDelegate(StoShowCmdMessage);
        private static CmdLineMessageDelegate stoShowUIMessage = new CmdLineMessageDelegate(StoShowUiMessage);
        /// <summary>
        /// Maps CmdLineOperation.CmdWithUI to the way fatal messages are reported. The entry for
        /// true shows them in the dialog, and the entry for false prints them to the console and
        /// ends the process. The constructor fills the dictionary once.
        /// </summary>
        private static Dictionary<bool, CmdLineMessageDelegate> stoDelegateDic = new Dictionary<bool, CmdLineMessageDelegate>();
        #endregion

        #region WinDebug 2.2

        /// <summary>
        /// Imported from kernel32; CloseSnoopFile calls it with the combined open flags and
        /// compares the result with HFILE_ERROR.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "_lopen", CharSet = CharSet.Ansi)]
        internal static extern int _lopen(string lpPathName, int iReadWrite);
        /// <summary>
        /// Decodes a complete BB3, BEE2 or 8761ATT frame into text, chosen by the high nibble of
        /// byte 7. It returns an empty string when the handler produces nothing, when the needed
        /// switch is off, or when the handler throws. Example: byte 7 = 0x12 gives high nibble 1,
        /// so LogBufferFormat runs with low nibble 2 and the frame is read as an upstream BTIF
        /// message. Snoop frames never return text; they only reach the btsnoop file, and only when
        /// UseSnoopFile is set.
        /// </summary>
        private static string BB3PaketDecoder(byte[] collectorPacket)
        {
            string OutPutString2 = string.Empty;

            // A length under 7 leaves no room for byte 7, so the frame is reported using its first
            // seven bytes rendered as text.
            if (collectorPacket[1] < 7)
            {
                OutPutString2 = "!!ERROR!! Packet Length < 7 : " + Encoding.Default.GetString(collectorPacket, 0, 7);
                return OutPutString2;
            }

            int subType = (collectorPacket[7] & 0xf0) >> 4;
            int subTypeL = collectorPacket[7] & 0x0f;
            // Each case is the high-nibble member of its subtype: DIRECT=0, FORMAT_H=1, DOWN_SNOOP_H=2
            // (snoop), BDADDR_H=3, STRING_H=4, BINARY_H=5, INDEX_H=6.
            switch ((tagLOG_SubType)subType)
            {

                case tagLOG_SubType.SUBTYPE_DIRECT:
                    // RealtimeDecode gates every text case in this switch; with it off, only snoop
                    // frames do any work and every other frame yields an empty string.
                    if (RealtimeDecode)
                    {
                        try
                        {
                            OutPutString2 = LogDirect(subTypeL, collectorPacket);
                        }
                        catch (Exception)
                        {
                            // A throwing handler yields an empty result, so PaketDecoder drops the
                            // whole line, and the failure appears only through stoShowErrorString.
                            OutPutString2 = string.Empty;
                            stoShowErrorString("LogDirect Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_FORMAT_H:
                    if (RealtimeDecode)
                    {
                        try
                        {
                            OutPutString2 = LogBufferFormat(subTypeL, collectorPacket);
                        }
                        catch (Exception)
                        {
                            OutPutString2 = string.Empty;
                            stoShowErrorString("LogBufferFormat Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_DOWN_SNOOP_H:
                    // Snoop frames depend on UseSnoopFile, not on RealtimeDecode, and leave the
                    // result empty, so they never produce a printed line.
                    if (UseSnoopFile)
                    {
                        try
                        {
                            LogBufferSNOOP(subTypeL, collectorPacket);
                        }
                        catch (Exception)
                        {
                            stoShowErrorString("LogBufferSnoop Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_BDADDR_H:
                    if (RealtimeDecode)
                    {
                        try
                        {
                            // Besides the optional hex text, the call saves the address for a
                            // later 0xBDBDBDBD argument, so address frames matter even when
                            // nothing is printed.
                            OutPutString2 = TraceBtAddr(subTypeL, collectorPacket, ShowUndecoded);
                        }
                        catch (Exception)
                        {
                            stoShowErrorString("TraceBtAddr Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_STRING_H:
                    if (RealtimeDecode)
                    {
                        try
                        {
                            OutPutString2 = TraceString(subTypeL, collectorPacket, ShowUndecoded);
                        }
                        catch (Exception)
                        {
                            stoShowErrorString("TraceString Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_BINARY_H:
                    if (RealtimeDecode)
                    {
                        try
                        {
                            OutPutString2 = TraceBinary(subTypeL, collectorPacket, ShowUndecoded);
                        }
                        catch (Exception)
                        {
                            stoShowErrorString("TraceBinary Decoding Exception...");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_INDEX_H:
                    if (RealtimeDecode)
                    {
                        try
                        {
                            // ShowPatchIndex is true only after StoInitDecoder loaded s_logTable
                            // from its file, so LogIndexString never reads the table's initial
                            // empty entries.
                            if (ShowPatchIndex)
                            {
                                OutPutString2 = LogIndexString(subTypeL, collectorPacket);
                            }
                        }
                        catch (Exception)
                        {
                            stoShowErrorString("LogIndex Decoding Exception...");
                        }
                    }
                    break;
                default:
                    if (RealtimeDecode)
                    {
                        // High nibbles 7 to 15 have no handler and are reported by their full
                        // byte-7 value.
                        OutPutString2 = "!!ERROR!! subType: Illegal subType input: " + collectorPacket[7].ToString(CultureInfo.CurrentCulture);
                    }
                    break;
            }            
            return OutPutString2;
        }

        /// <summary>
        /// Returns bytes 8 up to the frame length as text in the system default code page. Example:
        /// a frame of length 20 yields the 12 bytes at indexes 8 to 19. A length of exactly 8 gives
        /// an empty string, which drops the line, and shorter frames give the error marker.
        /// </summary>
        private static string LogDirect(int subTypeL, byte[] collectorPacket)
        {
            string OutPutString2 = string.Empty;
            int length = collectorPacket[1];
            if (collectorPacket.Length < 8 || length < 8)
            {
                OutPutString2 = "!!ERROR!!";
                return OutPutString2;
            }
            OutPutString2 = Encoding.Default.GetString(collectorPacket, 8, length - 8);
            return OutPutString2;
        }

        /// <summary>
        /// Buffered logging, selected by the low nibble of byte 7. 0 is a format string plus 32-bit
        /// arguments. 1 and 2 are down and up BTIF messages. 3 and 4 are data transfer command and
        /// event: the _L members of those subtypes.
        /// </summary>
        private static string LogBufferFormat(int subTypeL, byte[] collectorPacket)
        {
            string OutPutString2 = string.Empty;
            uint FormatPtr = 0;
            // Direction markers placed before the hex dump when ShowUndecoded is set. ICTypeH
            // marks downstream messages and both data transfer cases, and ICTypeU marks upstream
            // messages.
            var ICTypeH = '↙';
            var ICTypeU = '↗';
            string FormatString2 = string.Empty;
            // Byte 6 picks the BTIF handler family in the two message cases below.
            var traceHci = (traceFormat)collectorPacket[6];
            switch ((tagLOG_SubType)subTypeL)
            {
                case tagLOG_SubType.SUBTYPE_FORMAT_L:
                    // With limited decoding on, format frames print a fixed notice and no lookup
                    // in decoderFormat is made.
                    if (_limitedDecoding)
                    {
                        OutPutString2 += "TRACE_TYPE_FORMAT limited decoding active";
                    }
                    else if (IsDSPLog)
                    {
                        // DSP frames carry a 16-bit word index at bytes 9-10. It is multiplied by
                        // 4 and based at 0x1000000, the start of region 4 in the default
                        // decoderFormat layout. Example: index 0x0010 becomes offset 0x1000040.
                        // Arguments then start at byte 12.
                        FormatPtr = BitConverter.ToUInt16(collectorPacket, 9);
                        FormatPtr = 0x1000000 + (FormatPtr << 2);   //align address
                        if (FormatPtr < decoderFormat.Length)
                        {
                            FormatString2 = GetSubstringFromByteArray(decoderFormat, FormatPtr);
                            OutPutString2 += FormatPrintf(FormatString2, collectorPacket, 12, collectorPacket[1], collectorPacket[7]);
                        }
                        else
                        {
                            stoShowErrorString("FormatPtr is large than decoderFile.Length");
                        }
                    }
                    else
                    {
                        // Other frames carry a 24-bit byte offset in bytes 9 to 11. The 32-bit
                        // read also takes byte 12, and the mask drops it. Example: bytes 34 12 00
                        // AA give offset 0x001234. Arguments start at byte 13, so byte 12 is
                        // neither pointer nor argument.
                        FormatPtr = BitConverter.ToUInt32(collectorPacket, 9) & 0xffffff;
                        if (FormatPtr < decoderFormat.Length)
                        {
                            FormatString2 = GetSubstringFromByteArray(decoderFormat, FormatPtr);
                            // FormatPrintf reads 32-bit arguments from the given start up to the
                            // frame length in byte 1; byte 7 is passed along but not used there.
                            OutPutString2 += FormatPrintf(FormatString2, collectorPacket, 13, collectorPacket[1], collectorPacket[7]);
                        }
                        else
                        {
                            stoShowErrorString("FormatPtr is large then decoderFile.Length");
                        }
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_DOWN_MESSAGE_L:
                    if (ShowUndecoded)
                    {
                        // The hex dump covers bytes 12 up to the frame length. Without
                        // ShowUndecoded only the handler's text remains in the result.
                        OutPutString2 = OutPutString2 + ICTypeH + BitConverter.ToString(collectorPacket, 12, (collectorPacket[1] - 12)) + " ";
                    }
                    else
                    {
                        OutPutString2 = string.Empty;
                    }
                    if (traceHci == traceFormat.TRACE_TYPE_BB3 || traceHci == traceFormat.TRACE_TYPE_BEE2)
                    {
                        // The bool tells the BTIF handler the direction: false for downstream
                        // frames, true for upstream ones.
                        OutPutString2 = OutPutString2 + BtifMsgBBPro.BTIFHandleMessage(collectorPacket, false);
                    }
                    else if (traceHci == traceFormat.TRACE_TYPE_8761ATT)
                    {
                        OutPutString2 = OutPutString2 + BtifMsg8761ATT.BTIFHandleMessage(collectorPacket, false);
                    }
                    else
                    {
                        OutPutString2 = OutPutString2 + "ERROR! Unsupported IC Type.";
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_UP_MESSAGE_L:
                    if (ShowUndecoded)
                    {
                        OutPutString2 = OutPutString2 + ICTypeU + BitConverter.ToString(collectorPacket, 12, (collectorPacket[1] - 12)) + " ";
                    }
                    else
                    {
                        OutPutString2 = string.Empty;
                    }
                    if (traceHci == traceFormat.TRACE_TYPE_BB3 || traceHci == traceFormat.TRACE_TYPE_BEE2)
                    {
                        OutPutString2 = OutPutString2 + BtifMsgBBPro.BTIFHandleMessage(collectorPacket, true);
                    }
                    else if (traceHci == traceFormat.TRACE_TYPE_8761ATT)
                    {
                        OutPutString2 = OutPutString2 + BtifMsg8761ATT.BTIFHandleMessage(collectorPacket, true);
                    }
                    else
                    {
                        OutPutString2 = OutPutString2 + "ERROR! Unsupported IC Type.";
                    }
                    break;
                case tagLOG_SubType.SUBTYPE_DATATRANS_CMD_L:

                    if (ShowUndecoded)
                    {
                        OutPutString2 = OutPutString2 + ICTypeH + BitConverter.ToString(collectorPacket, 12, (collectorPacket[1] - 12)) + " ";
                    }
                    else
                    {
                        OutPutString2 = string.Empty;
                    }
                    // Data transfer commands and events share one handler and are told apart by
                    // the bool: false for commands, true for events.
                    OutPutString2 = OutPutString2 + DatatTransMsg.DataTransHandleMessage(collectorPacket, false);
                    break;
                case tagLOG_SubType.SUBTYPE_DATATRANS_EVT_L:
                    if (ShowUndecoded)
                    {
                        OutPutString2 = OutPutString2 + ICTypeH + BitConverter.ToString(collectorPacket, 12, (collectorPacket[1] - 12)) + " ";
                    }
                    else
                    {
                        OutPutString2 = string.Empty;
                    }
                    OutPutString2 = OutPutString2 + DatatTransMsg.DataTransHandleMessage(collectorPacket, true);
                    break;
                // Low nibbles 5 to 15 have no buffered handler; the message quotes the whole of
                // byte 7.
                default:
                    OutPutString2 = "!!ERROR!! subType: Illegal subType input:  " + collectorPacket[7].ToString(CultureInfo.CurrentCulture);
                    break;                               
            }
            return OutPutString2;
        }

        /// <summary>
        /// Looks up a format string by index in s_logTable and fills it with 32-bit arguments from
        /// byte 14 on. DSP frames use the 16-bit index at bytes 10-11, and other frames a 24-bit
        /// index at bytes 10 to 12. Byte 9 chooses a three-character prefix that goes in front of
        /// the formatted text.
        /// </summary>
        private static string LogIndexString(int subTypeL, byte[] collectorPacket)
        {
            string FormatString2 = string.Empty;
            string OutPutString2 = string.Empty;
            uint FileIndex = 0;
            if (IsDSPLog)
            {
                FileIndex = BitConverter.ToUInt16(collectorPacket, 10);
                // For a 16-bit index this test rejects only 0xFFFF. An index that fails the test
                // leaves the format string empty, and the error is reported separately.
                if (FileIndex >= 0 && FileIndex < 0xffff)
                {
                    FormatString2 = s_logTable[FileIndex].ToString();
                }
                else
                {
                    stoShowErrorString(string.Format(CultureInfo.CurrentCulture, "String index[{0}] is wrong.", FileIndex));
                }
            }
            else
            {
                FileIndex = BitConverter.ToUInt32(collectorPacket, 10) & 0xffffff;
                // The 24-bit test admits indexes up to 0xFFFFFE, but s_logTable has 65536 entries.
                // An index of 0x10000 or more therefore makes the lookup throw, and
                // BB3PaketDecoder reports that as a LogIndex decoding exception with an empty
                // line.
                if (FileIndex >= 0 && FileIndex < 0xffffff)
                {
                    FormatString2 = s_logTable[FileIndex].ToString();
                }
                else
                {
                    stoShowErrorString(string.Format(CultureInfo.CurrentCulture, "String index[{0}] is wrong.", FileIndex));
                }
            }
            // Byte 9 values 0, 1 and 2 map to the three prefixes; any other value adds no prefix.
            if (collectorPacket[9] == 0)
            {
                OutPutString2 = "!!!";
            }
            else if (collectorPacket[9] == 1)
            {
                OutPutString2 = "!!*";
            }
            else if (collectorPacket[9] == 2)
            {
                OutPutString2 = "!**";
            }

            OutPutString2 = OutPutString2 + FormatPrintf(FormatString2, collectorPacket, 14, collectorPacket[1], collectorPacket[7]);
            return OutPutString2;
        }

        /// <summary>
        /// Write snoop packets (single or split over several trace packets) to the btsnoop file
        /// </summary>
        private static void LogBufferSNOOP(int subTypeL, byte[] collectorPacket)
        {
            byte snoopFlag = 0;
            // Bit 3 of the low nibble marks upstream frames, which are injected as coming from the
            // controller, and bit 2 marks the first frame of a packet. Example: low nibble 0x0C is
            // an upstream start frame.
            int isUpStream = (subTypeL & 0x08) >> 3;
            int isStart = (subTypeL & 0x04) >> 2;
            int remainLength = 0;
            if (isStart == 1)
            {
                // A start frame holds the total HCI packet length in bytes 9-10, low byte first,
                // then the packet type at byte 11 and the packet itself. Such a frame carries
                // length - 11 packet bytes, type byte included. Example: a total of 261 in a frame
                // of length 250 carries 239 bytes and leaves 22 for continuation frames.
                multiSnoopLogLength = (collectorPacket[10] << 8) + collectorPacket[9];
                remainLength = multiSnoopLogLength - (collectorPacket[1] - 11);
                packetType = collectorPacket[11];
                // A packet that fits in one frame is written straight from the frame. btsnoop gets
                // it with offset 11, where the type byte sits, and the injected payload starts at
                // byte 12, just after the type byte.
                if (remainLength == 0)
                {
                    // Upstream types 2 and 3 are written as data with flag 1, and type 4 as an
                    // event with flag 17; an upstream single-frame packet of type 1 writes
                    // nothing.
                    if (isUpStream == 1)
                    {
                        if (packetType == 2 || packetType == 3)
                        {
                            snoopFlag = 1;
                            btsnoop.btsnoop_data(collectorPacket, collectorPacket[1], 11, snoopFlag);
                            if (UseEllisysInjection)
                            {
                                SendEllisysPacket(InjectedHciPacketType.AclFromController, collectorPacket, 12, collectorPacket[1] - 12);
                            }
                        }
                        else if (packetType == 4)
                        {
                            snoopFlag = 17;
                            btsnoop.btsnoop_hci_evt(collectorPacket, collectorPacket[1], 11, snoopFlag);
                            if (UseEllisysInjection)
                            {
                                SendEllisysPacket(InjectedHciPacketType.Event, collectorPacket, 12, collectorPacket[1] - 12);
                            }
                        }
                    }
                    else if (packetType == 2 || packetType == 3)
                    {
                        // Downstream types 2 and 3 are data with flag 0, and type 1 is a command
                        // with flag 16; a downstream single-frame packet of type 4 writes nothing.
                        snoopFlag = 0;
                        btsnoop.btsnoop_data(collectorPacket, collectorPacket[1], 11, snoopFlag);
                        if (UseEllisysInjection)
                        {
                            SendEllisysPacket(InjectedHciPacketType.AclFromHost, collectorPacket, 12, collectorPacket[1] - 12);
                        }
                    }
                    else if (packetType == 1)
                    {
                        snoopFlag = 16;
                        btsnoop.btsnoop_hci_cmd(collectorPacket, collectorPacket[1], 11, snoopFlag);
                        if (UseEllisysInjection)
                        {
                            SendEllisysPacket(InjectedHciPacketType.Command, collectorPacket, 12, collectorPacket[1] - 12);
                        }
                    }
                }
                else if (remainLength > 0)
                {
                    // The first fragment opens the cache at position 0. Later fragments are
                    // appended only while CacheCurrentPos is non-zero, so continuation frames with
                    // no open packet are ignored.
                    CacheCurrentPos = 0;
                    Array.Copy(collectorPacket, 11, multiSnoopLogCache, CacheCurrentPos, collectorPacket[1] - 11);
                    CacheCurrentPos += collectorPacket[1] - 11;
                }
            }
            else
            {
                // When the cache reaches the announced total, the whole packet is written from
                // cache index 0, where the type byte sits, and injected from index 1.
                if (CacheCurrentPos != 0)
                {
                    Array.Copy(collectorPacket, 11, multiSnoopLogCache, CacheCurrentPos, collectorPacket[1] - 11);
                    CacheCurrentPos += collectorPacket[1] - 11;
                }
                if (CacheCurrentPos == multiSnoopLogLength)
                {
                    if (isUpStream == 1)
                    {
                        // The whole packet is in the cache, behind its type byte, and is injected
                        // with the same codes as a single-frame packet.
                        if (packetType == 2 || packetType == 3)
                        {
                            snoopFlag = 1;
                            btsnoop.btsnoop_data(multiSnoopLogCache, CacheCurrentPos, 0, snoopFlag);
                            if (UseEllisysInjection)
                            {
                                SendEllisysPacket(InjectedHciPacketType.AclFromController, multiSnoopLogCache, 1, CacheCurrentPos - 1);
                            }
                        }
                        else if (packetType == 1 || packetType == 4)
                        {
                            // In reassembled upstream packets, types 1 and 4 both go through
                            // btsnoop_hci_cmd with flag 17 and are injected as events; the
                            // single-frame path treats type 1 differently.
                            snoopFlag = 17;
                            btsnoop.btsnoop_hci_cmd(multiSnoopLogCache, CacheCurrentPos, 0, snoopFlag);
                            if (UseEllisysInjection)
                            {
                                SendEllisysPacket(InjectedHciPacketType.Event, multiSnoopLogCache, 1, CacheCurrentPos - 1);
                            }
                        }
                    }
                    else if (packetType == 2 || packetType == 3)
                    {
                        snoopFlag = 0;
                        btsnoop.btsnoop_data(multiSnoopLogCache, CacheCurrentPos, 0, snoopFlag);
                        if (UseEllisysInjection)
                        {
                            SendEllisysPacket(InjectedHciPacketType.AclFromHost, multiSnoopLogCache, 1, CacheCurrentPos - 1);
                        }
                    }
                    else if (packetType == 1 || packetType == 4)
                    {
                        snoopFlag = 16;
                        btsnoop.btsnoop_hci_cmd(multiSnoopLogCache, CacheCurrentPos, 0, snoopFlag);
                        if (UseEllisysInjection)
                        {
                            SendEllisysPacket(InjectedHciPacketType.Command, multiSnoopLogCache, 1, CacheCurrentPos - 1);
                        }
                    }
                }
                else if (CacheCurrentPos > multiSnoopLogLength)
                {
                    // Overshooting the announced length empties the cache, so further fragments
                    // are ignored until the next start frame.
                    CacheCurrentPos = 0;
                }
            }
        }

        /// <summary>
        /// Copies length bytes starting at offset into a new array and hands them, with packetKind,
        /// to EllisysInjectionUtil. Callers start after the HCI type byte and pass the matching
        /// InjectedHciPacketType as packetKind.
        /// </summary>
        private static void SendEllisysPacket(byte packetKind, byte[] packet, int offset, int length)
        {
            byte[] payload = new byte[length];
            Buffer.BlockCopy(packet, offset, payload, 0, length);
            EllisysInjection.EllisysInjectionUtil.PrepareHciInjectionPacketAndSend(packetKind, payload);
        }

        /// <summary>
        /// Saves the six address bytes at indexes 8 to 13 for a later 0xBDBDBDBD argument, and
        /// returns them as hex only when showUndecoded is set. Only frames of exactly 14 bytes are
        /// accepted. The queue keeps the four newest addresses, so a fifth address evicts the
        /// oldest.
        /// </summary>
        private static string TraceBtAddr(int subTypeL, byte[] collectorPacket, bool showUndecoded)
        {
            string OutPutString2 = string.Empty;
            int length = collectorPacket[1];
            if (collectorPacket.Length < 14 || length != 14)
            {
                OutPutString2 = "!!ERROR!!";
                return OutPutString2;
            }
            if (BDAddrCount == 4)
            {
                BdAddrSaveQ.Dequeue();
                BDAddrCount--;
            }
            byte[] SaveBDAddr = new byte[6];
            // The bytes are kept in frame order, and FormatPrintf prints them from index 5 down to
            // 0. Example: frame bytes 66 55 44 33 22 11 print as 11::22::33::44::55::66.
            for (int i = 0; i <= 5; i++)
            {
                SaveBDAddr[i] = collectorPacket[i + 8];
            }
            BdAddrSaveQ.Enqueue(SaveBDAddr);
            BDAddrCount++;
            if (showUndecoded)
            {
                OutPutString2 += " BD: ";
                OutPutString2 += BitConverter.ToString(collectorPacket, 8, 6);
            }
            return OutPutString2;
        }

        /// <summary>
        /// Saves the NUL-terminated text at byte 8 for a later 0xDADADADA argument, and returns a
        /// hex view only when showUndecoded is set. At most eight strings are kept, and the oldest
        /// is evicted first.
        /// </summary>
        private static string TraceString(int subTypeL, byte[] collectorPacket, bool showUndecoded)
        {
            string OutPutString2 = string.Empty;
            byte length = collectorPacket[1];

            if (collectorPacket.Length < 8 || length < 8)
            {
                OutPutString2 = "!!ERROR!!";
                return OutPutString2;
            }
            // Writing 0 at the frame length ends the text at the frame boundary. The 300-byte
            // buffer always has room, since accepted lengths stop at 253. Example: length 12 keeps
            // bytes 8 to 11 and writes the 0 at index 12.
            collectorPacket[length] = 0;
            if (StringCount == 8)
            {
                StringSaveQ.Dequeue();
                StringCount = 7;
            }
            StringSaveQ.Enqueue(GetSubstringFromByteArray(collectorPacket, 8));
            StringCount++;
            // The array is rebuilt as an oldest-first copy of the queue, so index StringCount - 1
            // is always the newest string.
            StringSave = StringSaveQ.ToArray();
            if (showUndecoded)
            {
                OutPutString2 += " STRING: ";
                OutPutString2 += BitConverter.ToString(collectorPacket, 8, length - 8);
            }
            return OutPutString2;
        }

        /// <summary>
        /// Saves bytes 8 up to the frame length as dash-separated hex text, such as 01-A0-FF, for a
        /// later 0xCDCDCDCD argument. At most eight entries are kept, and a hex view is returned
        /// only with showUndecoded.
        /// </summary>
        private static string TraceBinary(int subTypeL, byte[] collectorPacket, bool showUndecoded)
        {
            string OutPutString2 = string.Empty;
            byte length = collectorPacket[1];
            if (collectorPacket.Length < 8 || length < 8)
            {
                OutPutString2 = "!!ERROR!!";
                return OutPutString2;
            }
            if (BinaryCount == 8)
            {
                BinarySaveQ.Dequeue();
                BinaryCount = 7;
            }
            BinarySaveQ.Enqueue(BitConverter.ToString(collectorPacket, 8, length - 8));
            BinaryCount++;
            BinarySave = BinarySaveQ.ToArray();
            if (showUndecoded)
            {
                OutPutString2 += " BINARY: ";
                OutPutString2 += BitConverter.ToString(collectorPacket, 8, length - 8);
            }
            return OutPutString2;
        }
        /// <summary>
        /// Expands a C-style format for buffered frames. It reads up to 20 little-endian 32-bit
        /// arguments from offset up to dataSize. Each %s or %b is replaced inline with text chosen
        /// by its argument's value, and that argument is removed. What remains goes to
        /// Tools.sprintf for the numeric specifiers. Saved addresses, strings and binaries are
        /// cleared on every call, so they serve only the next formatted message.
        /// </summary>
        private static string FormatPrintf(string FormatString, byte[] data, int offset, int dataSize, byte subType)
        {
            const int MAX_ARG_NUM = 20;
            int i;
            int iValueNum;
            int[] iValue = new int[MAX_ARG_NUM];
            bool bArgError = false;
            int LocUnBreakPos = 0;
            int iIndex = 0;
            string format;
            string OutPutString2 = string.Empty;
            object[] args = new object[MAX_ARG_NUM];

            iValueNum = 0;
            // Arguments step by 4 while the start index is below dataSize, so a trailing partial
            // word is still read as four bytes. Example: offset 13 and length 25 give three
            // arguments, from bytes 13, 17 and 21.
            for (i = offset; i < dataSize; i += 4)
            {
                if (iValueNum >= MAX_ARG_NUM)
                {
                    break;
                }
                iValue[iValueNum] = BitConverter.ToInt32(data, i);
                iValueNum++;
            }
            int unknownNumCount = 0;

            // Each '%' is paired with the current argument. %s and %b consume it here, while any
            // other specifier only skips two characters and leaves its argument in place for
            // sprintf.
            LocUnBreakPos = FormatString.IndexOf('%', LocUnBreakPos);
            for (i = 0; i < iValueNum && LocUnBreakPos != -1;
                LocUnBreakPos = FormatString.IndexOf('%', LocUnBreakPos), i++)
            {
                bArgError = false;
                // A '%' in the last position has no specifier letter after it, so the whole
                // message is replaced by an error text and the raw format is reported.
                if (LocUnBreakPos >= FormatString.Length - 1)
                {
                    stoShowErrorString("Raw format string: " + FormatString);
                    return "!!!ERROR!!! Format String Syntax Error, maybe a single '%' is incorrectly used...";
                }
                if (FormatString[(LocUnBreakPos + 1)] == 's' || FormatString[(LocUnBreakPos + 1)] == 'b')
                {
                    // Address markers take saved addresses newest first. With A, B and C queued
                    // and A oldest, the first marker matches queue position 2 and prints C, and
                    // the second matches position 1 and prints B.
                    if (iValue[i] == unchecked((int)0xBDBDBDBD))
                    {
                        unknownNumCount++;
                        if(BdAddrSaveQ.Count>0)
                        {
                            int counti=0;
                            foreach (byte[] BDadd in BdAddrSaveQ)
                            {
                                if(counti == BdAddrSaveQ.Count-unknownNumCount)
                                {
                                    OutPutString2 = string.Format(CultureInfo.CurrentCulture, "{0:X2}::{1:X2}::{2:X2}::{3:X2}::{4:X2}::{5:X2}",BDadd[5],BDadd[4],BDadd[3],BDadd[2], BDadd[1], BDadd[0]);                                  
                                }
                                counti++;
                            }
                        }
                        else
                        {
                            OutPutString2 = "!!ERROR!!";
                        }
                    }
                    else if (iValue[i] == unchecked((int)0xDADADADA))
                    {
                        // Strings and binaries are also taken newest first, by counting the count
                        // down; the queues themselves stay intact until the cleanup after the
                        // loop.
                        if(StringCount>0)
                        {
                            iIndex = StringCount-1;
                            StringCount--;
                            OutPutString2 = StringSave[iIndex];                             
                        }
                        else
                        {
                            OutPutString2 = "!!ERROR!!";
                        }
                    }
                    else if (iValue[i] == unchecked((int)0xCDCDCDCD))
                    {                      
                        if(BinaryCount>0)
                        {
                            iIndex = BinaryCount - 1;
                            BinaryCount--;
                            OutPutString2 = BinarySave[iIndex];                                                    
                        }
                        else
                        {
                            OutPutString2 = "!!ERROR!!";
                        }
                    }
                    else if (((uint)iValue[i]) >= TRACE_ADDR_START)
                    {
                        // Any other value of 0x08000000 or more is an offset into decoderFormat
                        // plus TRACE_ADDR_START. Example: 0x08000120 reads the string at offset
                        // 0x120; offsets past the image produce an error text.
                        uint StrPtr = (uint)(iValue[i] - TRACE_ADDR_START); 
                        if (StrPtr < decoderFormat.Length)
                        {
                            OutPutString2 = GetSubstringFromByteArray(decoderFormat, StrPtr);
                        }
                        else 
                        {
                            OutPutString2 = "!!ERROR!!";
                            string Original = BitConverter.ToString(collectorPacket, 0, collectorPacket[1]);
                            stoShowErrorString("String parameter outside decoderFile, original data: " + Original);
                        }
                    }
                    else
                    {
                        // A value below TRACE_ADDR_START that matches no marker prints an error
                        // text in place of the specifier. It also dumps the packet bytes to the
                        // list box as a numbered line of its own.
                        OutPutString2 = "!!ERROR!!";
                        stoShowErrorString("String parameter not in range TRACE_ADDR_START");
                        errorOutPutString = String.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber++, DateTime.Now, DateTime.Now);
                        for (int j = 0; j <= offset + dataSize; j++)
                        {
                            errorOutPutString += String.Format(CultureInfo.CurrentCulture, "Packet[{0:d}]:0x{1:x} ", j, data[j]);
                        }
                        instance.OutputToListBox(errorOutPutString, IsDSPLog);
                        errorOutPutString = "";
                    }
                    // The two-character specifier is replaced by the text, and the argument is
                    // removed by shifting the rest left. i is stepped back, so the loop's i++
                    // leaves it on the next unconsumed argument. The search resumes after the
                    // inserted text, so a '%' inside that text is never expanded.
                    FormatString = FormatString.Remove(LocUnBreakPos, 2);
                    FormatString = FormatString.Insert(LocUnBreakPos, OutPutString2);
                    for (int j = i; j < iValueNum - 1; j++)
                    {
                        iValue[j] = iValue[j + 1];
                    }
                    iValueNum--;
                    i--;
                    LocUnBreakPos += OutPutString2.Length;
                }
                else
                {
                    bArgError = true;
                    LocUnBreakPos = LocUnBreakPos + 2;
                }
            }

            BDAddrCount = 0;
            BdAddrSaveQ.Clear();
            StringCount = 0;
            StringSaveQ.Clear();
            BinaryCount = 0;
            BinarySaveQ.Clear();

            // Only the arguments left after %s and %b removal reach sprintf, in their original
            // order. Cases 1 to 20 differ only in how many slots they fill, and the unused slots
            // of args stay null.
            switch (iValueNum)
            {
                case 0:
                    // With no arguments the text is returned without sprintf, so any specifiers
                    // still in it stay as written.
                    format = FormatString;
                    break;
                case 1:
                    args[0] = iValue[0];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 2:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 3:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 4:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 5:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 6:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 7:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    args[6] = iValue[6];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 8:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    args[6] = iValue[6];
                    args[7] = iValue[7];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    for (int j = 0; j < iValueNum; j++)
                    {
                        args[j] = iValue[j];
                    }
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                default:
                    format = "!!ERROR!! Format";
                    break;
            }
            return format;
        }
        /// <summary>
        /// Command-line reporter: prints the message, sends an ENTER keystroke through SendKeys,
        /// then ends the process with the DecodeError exit code. Any call through it stops the run.
        /// </summary>
        private static void StoShowCmdMessage(string msg)
        {
            Console.WriteLine("\n" + msg);
            SendKeys.SendWait("{ENTER}");
            Environment.Exit((int)CommonClass.MainErrorCode.DecodeError);
        }
        /// <summary>
        /// UI reporter that passes the message to the dialog's StoShowMessage and returns.
        /// </summary>
        private static void StoShowUiMessage(string msg)
        {
            instance.StoShowMessage(msg);
        }

        #endregion CStoDecoder

        #region local variable
        /// <summary>
        /// File-name part of the serial port path; it prefixes the names of the .log and .bin files
        /// that a live session creates.
        /// </summary>
        private static string Port = "";        
        public static MainDlg instance = null;
        /// <summary>
        /// Enables the raw .bin capture in PreDecoder and, with it, the size check that queues the
        /// log-cut markers.
        /// </summary>
        private static bool UseRawFile = true;
        private static bool UseLogFile = false;
        /// <summary>
        /// Needed, together with RealtimeDecode, for stoShowErrorString to show or log anything.
        /// </summary>
        private static bool UseWinDebug = false;
        /// <summary>
        /// UseTimeStamp prints the PreDecoder stamp; UseSeqNumber prints byte 2 and UseInternalTime
        /// prints the tick from bytes 4-5.
        /// </summary>
        private static bool UseTimeStamp = false;
        private static bool UseSeqNumber = false;
        private static bool UseInternalTime = false;
        /// <summary>
        /// Gates text decoding and log and error writing; snoop output does not depend on it.
        /// </summary>
        public static bool RealtimeDecode = false;
        private static bool ShowUndecoded = false;
        /// <summary>
        /// When set, each printed line starts with LineNumber.
        /// </summary>
        private static bool UseLineNumbers = false;
        /// <summary>
        /// Enables btsnoop writing of snoop and binary frames.
        /// </summary>
        private static bool UseSnoopFile = false;
        /// <summary>
        /// Also sends HCI traffic to EllisysInjectionUtil; in PaketDecoder's binary cases this
        /// additionally requires UseSnoopFile.
        /// </summary>
        private static bool UseEllisysInjection = false;

        /// <summary>
        /// Collector State Variable
        /// </summary>
        private static CState CollectorState = CState.WaitSync;
        /// <summary>
        /// Running XOR of the sync, length and sequence bytes, which must equal the fourth byte.
        /// Example: 0x7E ^ 0x10 ^ 0x05 = 0x6B.
        /// </summary>
        private static byte CollectorChkSum = 0;
        /// <summary>
        /// Index of the next byte to store in collectorPacket; the frame's data is complete when it
        /// reaches collectorPacketLength.
        /// </summary>
        private static byte CollectorData = 0;
        public static byte collectorPacketLength = 0;
        /// <summary>
        /// Sequence byte of the current frame; after a good checksum it and ExpectedCollectorSeqNr
        /// become that value plus one, wrapping from 255 to 0.
        /// </summary>
        private static byte CollectorSeqNr = 0;
        private static byte ExpectedCollectorSeqNr = 0;

        /// <summary>
        /// PreDecoder's own copy of the collector state. It is kept separate because PreDecoder
        /// runs on the read thread while PaketCollector runs on the decode thread, or on the
        /// caller's thread for files.
        /// </summary>
        private static CState PreDecoderCollectorState = CState.WaitSync;
        private static byte PreDecoderCollectorChkSum = 0;
        private static byte PreDecoderCollectorData = 0;
        private static byte preDecoderCollectorPacketLength = 0;

        /// <summary>
        /// Trace image holding format and argument strings addressed by byte offset.
        /// ReLoadDecoderFile builds it from up to eight files, and StoUpdateDecoder can replace it.
        /// </summary>
        private static byte[] decoderFormat = null;
        private static FileStream rawFile = null;
        private static BinaryWriter binaryWriter = null;
        private static string binFileName = string.Empty;
        /// <summary>
        /// The two-byte header 0x7E 0xFE written at the start of each session buffer and each .bin
        /// file; PaketCollector turns it into the tool-version line.
        /// </summary>
        private static byte[] VersionByteBuffer = new byte[2];
        /// <summary>
        /// Loop flags for the read threads and the decode thread; StoDecoderStop clears the decode
        /// flag first and the read flag after the decode thread has ended.
        /// </summary>
        private static bool _readContinue = true;
        private static bool _decoderContinue = true;
        /// <summary>
        /// Set through StoLimitDecoder; format frames then print a fixed notice and are not looked
        /// up.
        /// </summary>
        private static bool _limitedDecoding = false;
        /// <summary>
        /// Created by the start methods only when null, and set back to null by StoDecoderStop, so
        /// each session gets new Thread objects.
        /// </summary>
        private static Thread _ComReadThread = null;
        private static Thread _UsbReadThread = null;
        private static Thread _decoderThread = null;

        /// <summary>
        /// used for Com Port
        /// </summary>
        private static SerialPort serialPort = null;
        /// <summary>
        /// used for  Android DUT, dwc_otg over USB
        /// </summary>
        private static DwcUSBVendorInterface usbPort = null;

        /// <summary>
        /// Frame being assembled. 300 bytes leave room for the largest accepted length, 253, plus
        /// the terminating 0 that the string and RAMDATA cases write at the length index.
        /// </summary>
        public static byte[] collectorPacket = new byte[300];

        /// <summary>
        /// Addresses saved by TraceBtAddr, oldest first, at most four.
        /// </summary>
        private static Queue<byte[]> BdAddrSaveQ = new Queue<byte[]>();
        /// <summary>
        /// Two six-byte slots filled by the legacy BDADDR1 and BDADDR2 frames, at bytes 0 to 5 and
        /// 6 to 11.
        /// </summary>
        private static byte[] BdAddrSave = new byte[24];
        /// <summary>
        /// Texts from the legacy RAMDATA1 to RAMDATA8 frames. Each is consumed once by the matching
        /// marker in the legacy FormatPrintf, which resets the slot to "!!MISSING!!".
        /// </summary>
        private static string[] RamDataSave = new string[8];
        // SNOOP multi acl packet log
        private static byte[] multiSnoopLogCache = new byte[4096];
        /// <summary>
        /// Total packet length announced by the snoop start frame, counting the type byte;
        /// completion is detected when CacheCurrentPos equals it.
        /// </summary>
        private static int multiSnoopLogLength = 0;
        /// <summary>
        /// Number of bytes collected in multiSnoopLogCache; 0 means no packet is open.
        /// </summary>
        private static int CacheCurrentPos = 0;
        /// <summary>
        /// Stamp bytes read after each frame. Only 20 are used, and Decoder prints bytes 1 to 18,
        /// the MM-dd#HH:mm:ss.fff part without the surrounding spaces.
        /// </summary>
        private static byte[] timeArrFromDecoder = new byte[26];
        /// <summary>
        /// Next index in the stamp array; reset at 20 and by PacketFilter.
        /// </summary>
        private static int timeArrData = 0;
        /// <summary>
        /// Set by PaketCollector after three 'b' bytes; when logging, Decoder then closes the live
        /// log, opens a new one and clears the flag.
        /// </summary>
        private static volatile bool _cutLogFile = false;
        /// <summary>
        /// Run length of consecutive 'b' bytes seen while waiting for sync.
        /// </summary>
        private static int numberOfCutFlag = 0;
        /// <summary>
        /// The raw-file cut takes two steps. The first over-size frame sets this flag and queues
        /// the 'b' bytes, and the next over-size frame clears it and opens a new .bin file.
        /// </summary>
        private static volatile bool cutBinFile = false;
        /// <summary>
        /// Last and second-to-last data bytes of the previous frame in PaketCollector; the
        /// pre-prefixed pair plays the same part in PreDecoder. They drive the rule that reuses a
        /// trailing 0x7E as the next frame's sync.
        /// </summary>
        private static byte lastData = 0;
        private static byte preLastData = 0;
        private static byte secondToLastData = 0;
        private static byte preSecondToLastData = 0;
        /// <summary>
        /// Number of shared-buffer bytes the decode thread has consumed since its last removal, and
        /// therefore the index of the next byte to read. Every RemoveRange(0, ProcessToHere) must
        /// be followed by setting it to 0.
        /// </summary>
        private static int ProcessToHere = 0;
        /// <summary>
        /// Line being built for the current frame by Decoder, PaketDecoder and the Parse methods;
        /// setting it to empty drops the line.
        /// </summary>
        private static string OutPutString = "";
        /// <summary>
        /// Scratch text for error and header lines, built with a line number and the current time
        /// before being shown.
        /// </summary>
        private static string errorOutPutString = "";
        /// <summary>
        /// Set once a frame's 20 stamp bytes are read. For the next byte only, it lets a 0x7E among
        /// the previous frame's last two bytes start a new frame.
        /// </summary>
        private static volatile bool _endPacketCollect = false;
        /// <summary>
        /// PreDecoder's counterpart, set at a frame's last byte and cleared by the next byte.
        /// </summary>
        private static volatile bool _endPrePacketCollect = false;
        //for log file
        /// <summary>
        /// Log File Save Path(with file name)
        /// </summary>
        private static string s_fileName = "";
        /// <summary>
        /// Maximum raw file size in MB before the file is cut
        /// </summary>
        private static int s_fileMaxSize = 0;

        /// <summary>
        /// Byte-6 values from 220 to 251 are module frames; subtracting this base gives the index
        /// into s_moduleName, which has 32 entries.
        /// </summary>
        private static int MODULE_START_INDEX = 220;

        /// <summary>
        /// Module names indexed by byte 6 minus MODULE_START_INDEX; the empty entries print as
        /// "[]".
        /// </summary>
        private static string[] s_moduleName = { "MODULE_OS", "MODULE_KEYSCAN", "MODULE_QDECODE", "MODULE_IR", "MODULE_3DG", "MODULE_ADC", "MODULE_GDMA", "MODULE_I2C", "MODULE_RTC", "MODULE_SPI", "MODULE_TIMER", "MODULE_UART", "MODULE_EFLASH", "MODULE_GPIO", "MODULE_PINMUX", "MODULE_PWM", "","", "", "","", "", "","MODULE_DFU", "MODULE_DTM", 
                                                   "MODULE_LTP", "MODULE_APP", "MODULE_PROFILE", "MODULE_FRAMEWORK", "MODULE_LOWERSTACK", "MODULE_UPPERSTACK", "MODULE_DRIVERTASK" };

        internal enum TBlueAPI_Command
        {
            blueAPI_EventLEConnectReq = 0x01,
            blueAPI_EventLEConnectRsp = 0x02,
            blueAPI_EventLEDisconnectReq = 0x03,
            blueAPI_EventLEDisconnectRsp = 0x04,
            blueAPI_EventLEDisconnectInd = 0x05,
            blueAPI_EventLEDisconnectCfm = 0x06,
            blueAPI_EventLEConnectInd = 0x07,
            blueAPI_EventLEConnectCfm = 0x08,
            blueAPI_EventLEConnCmplInfo = 0x09,
            blueAPI_EventLEDisconnCmplInfo = 0x0A,
            blueAPI_EventACLStatusInfo = 0x0B,
            blueAPI_EventRegisterReq = 0x0C,
            blueAPI_EventRegisterRsp = 0x0D,
            blueAPI_EventReleaseReq = 0x0E,
            blueAPI_EventReleaseRsp = 0x0F,
            blueAPI_EventActInfo = 0x10,
            blueAPI_EventInternalEventInfo = 0x11,
            blueAPI_EventDeviceConfigSetReq = 0x12,
            blueAPI_EventDeviceConfigSetRsp = 0x13,
            blueAPI_EventVendorHciCmdReq = 0x14,
            blueAPI_EventVendorHciCmdRsp = 0x15,
            blueAPI_EventVendorHciEvtInfo = 0x16,
            blueAPI_EventGATTServiceRegisterReq = 0x17,
            blueAPI_EventGATTServiceRegisterRsp = 0x18,
            blueAPI_EventGATTAttributeUpdateReq = 0x19,
            blueAPI_EventGATTAttributeUpdateRsp = 0x1A,
            blueAPI_EventGATTAttributeUpdateStatusInd = 0x1B,
            blueAPI_EventGATTAttributeUpdateStatusConf = 0x1C,
            blueAPI_EventGATTAttributeReadInd = 0x1D,
            blueAPI_EventGATTAttributeReadConf = 0x1E,
            blueAPI_EventGATTAttributeWriteInd = 0x1F,
            blueAPI_EventGATTAttributeWriteConf = 0x20,
            blueAPI_EventGATTAttributePrepareWriteInd = 0x21,
            blueAPI_EventGATTAttributePrepareWriteConf = 0x22,
            blueAPI_EventGATTAttributeExecuteWriteInd = 0x23,
            blueAPI_EventGATTAttributeExecuteWriteConf = 0x24,
            blueAPI_EventGATTAttributeWriteCommandInfo = 0x25,
            blueAPI_EventGATTCCCDInfo = 0x26,
            blueAPI_EventGATTDiscoveryReq = 0x27,
            blueAPI_EventGATTDiscoveryRsp = 0x28,
            blueAPI_EventGATTDiscoveryInd = 0x29,
            blueAPI_EventGATTDiscoveryConf = 0x2A,
            blueAPI_EventGATTAttributeReadReq = 0x2B,
            blueAPI_EventGATTAttributeReadRsp = 0x2C,
            blueAPI_EventGATTAttributeReadMultipleReq = 0x2D,
            blueAPI_EventGATTAttributeReadMultipleRsp = 0x2E,
            blueAPI_EventGATTAttributeWriteReq = 0x2F,
            blueAPI_EventGATTAttributeWriteRsp = 0x30,
            blueAPI_EventGATTAttributePrepareWriteReq = 0x31,
            blueAPI_EventGATTAttributePrepareWriteRsp = 0x32,
            blueAPI_EventGATTAttributeExecuteWriteReq = 0x33,
            blueAPI_EventGATTAttributeExecuteWriteRsp = 0x34,
            blueAPI_EventGATTAttributeInd = 0x35,
            blueAPI_EventGATTAttributeConf = 0x36,
            blueAPI_EventGATTAttributeNotificationInfo = 0x37,
            blueAPI_EventGATTSecurityReq = 0x38,
            blueAPI_EventGATTSecurityRsp = 0x39,
            blueAPI_EventGATTServerStoreInd = 0x3A,
            blueAPI_EventGATTServerStoreConf = 0x3B,
            blueAPI_EventGATTMtuSizeInfo = 0x3C,
            blueAPI_EventPairableModeSetReq = 0x3D,
            blueAPI_EventPairableModeSetRsp = 0x3E,
            blueAPI_EventUserPasskeyReqInd = 0x3F,
            blueAPI_EventUserPasskeyReqConf = 0x40,
            blueAPI_EventUserPasskeyReqReplyReq = 0x41,
            blueAPI_EventUserPasskeyReqReplyRsp = 0x42,
            blueAPI_EventUserPasskeyNotificationInfo = 0x43,
            blueAPI_EventRemoteOOBDataReqInd = 0x44,
            blueAPI_EventRemoteOOBDataReqConf = 0x45,
            blueAPI_EventAuthResultInd = 0x46,
            blueAPI_EventAuthResultConf = 0x47,
            blueAPI_EventAuthKeyReqInd = 0x48,
            blueAPI_EventAuthKeyReqConf = 0x49,
            blueAPI_EventLEAdvertiseReq = 0x4A,
            blueAPI_EventLEAdvertiseRsp = 0x4B,
            blueAPI_EventLEAdvertiseParameterSetReq = 0x4C,
            blueAPI_EventLEAdvertiseParameterSetRsp = 0x4D,
            blueAPI_EventLEAdvertiseDataSetReq = 0x4E,
            blueAPI_EventLEAdvertiseDataSetRsp = 0x4F,
            blueAPI_EventLEScanReq = 0x50,
            blueAPI_EventLEScanRsp = 0x51,
            blueAPI_EventLEScanInfo = 0x52,
            blueAPI_EventLEModifyWhitelistReq = 0x53,
            blueAPI_EventLEModifyWhitelistRsp = 0x54,
            blueAPI_EventLEConnectionUpdateReq = 0x55,
            blueAPI_EventLEConnectionUpdateRsp = 0x56,
            blueAPI_EventLEConnectionUpdateInd = 0x57,
            blueAPI_EventLEConnectionUpdateConf = 0x58,
            blueAPI_EventLEConnectionParameterInfo = 0x59,
            blueAPI_EventLERemoteConnectionParameterInfo = 0x5A,
            blueAPI_EventLERemoteConnectionParameterReqReplyReq = 0x5B,
            blueAPI_EventLERemoteConnectionParameterReqReplyRsp = 0x5C,
            blueAPI_EventLERemoteConnectionParameterReqNegReplyReq = 0x5D,
            blueAPI_EventLERemoteConnectionParameterReqNegReplyRsp = 0x5E,
            blueAPI_EventCreateLEDataChannelReq = 0x5F,
            blueAPI_EventCreateLEDataChannelRsp = 0x60,
            blueAPI_EventCreateLEDataChannelInd = 0x61,
            blueAPI_EventCreateLEDataChannelConf = 0x62,
            blueAPI_EventDisconnectLEDataChannelReq = 0x63,
            blueAPI_EventDisconnectLEDataChannelRsp = 0x64,
            blueAPI_EventDisconnectLEDataChannelInd = 0x65,
            blueAPI_EventDisconnectLEDataChannelConf = 0x66,
            blueAPI_EventSendLEFlowControlCreditReq = 0x67,
            blueAPI_EventSendLEFlowControlCreditRsp = 0x68,
            blueAPI_EventLEDataReq = 0x69,
            blueAPI_EventLEDataRsp = 0x6A,
            blueAPI_EventLEDataInd = 0x6B,
            blueAPI_EventLEDataConf = 0x6C,
            blueAPI_EventLEDataChannelParameterInfo = 0x6D,
            blueAPI_EventLEDataChannelCreditsAlertInfo = 0x6E,
            blueAPI_EventLEPsmSecuritySetReq = 0x6F,
            blueAPI_EventLEPsmSecuritySetRsp = 0x70,
            blueAPI_EventLESetHostChannelClassificationReq = 0x71,
            blueAPI_EventLESetHostChannelClassificationRsp = 0x72,
            blueAPI_EventLEReadChannelMapReq = 0x73,
            blueAPI_EventLEReadChannelMapRsq = 0x74,
            blueAPI_EventLEReadAdvChannelTxPowerReq = 0x75,
            blueAPI_EventLEReadAdvChannelTxPowerRsp = 0x76,
            blueAPI_EventSetBleTxPowerReq = 0x77,
            blueAPI_EventSetBleTxPowerRsp = 0x78,
            blueAPI_EventSetRandomAddressReq = 0x79,
            blueAPI_EventSetRandomAddressRsp = 0x7A,
            blueAPI_EventLEReadMaxDataLengthReq = 0x7B,
            blueAPI_EventLEReadMaxDataLengthRsp = 0x7C,
            blueAPI_EventLEReadSuggestedDefaultDataLengthReq = 0x7D,
            blueAPI_EventLEReadSuggestedDefaultDataLengthRsp = 0x7E,
            blueAPI_EventLEWriteSuggestedDefaultDataLengthReq = 0x7F,
            blueAPI_EventLEWriteSuggestedDefaultDataLengthRsp = 0x80,
            blueAPI_EventLESetDataLengthReq = 0x81,
            blueAPI_EventLESetDataLengthRsp = 0x82,
            blueAPI_EventDataLengthChangeInfo = 0x83,
            blueAPI_EventLEModifyResolvinglistReq = 0x84,
            blueAPI_EventLEModifyResolvinglistRsp = 0x85,
            blueAPI_EventLEReadPeerResolvableAddressReq = 0x86,
            blueAPI_EventLEReadPeerResolvableAddressRsp = 0x87,
            blueAPI_EventLEReadLocalResolvableAddressReq = 0x88,
            blueAPI_EventLEReadLocalResolvableAddressRsp = 0x89,
            blueAPI_EventLESetAddressResolutionEnableReq = 0x8A,
            blueAPI_EventLESetAddressResolutionEnableRsp = 0x8B,
            blueAPI_EventLESetResolvablePrivateAddressTimeoutReq = 0x8C,
            blueAPI_EventLESetResolvablePrivateAddressTimeoutRsp = 0x8D,
            blueAPI_EventLEGenerateLocalIRKReq = 0x8E,
            blueAPI_EventLEGenerateLocalIRKRsp = 0x8F,
            blueAPI_EventReadRssiReq = 0x90,
            blueAPI_EventReadRssiRsp = 0x91,
            blueAPI_EventRadioModeSetReq = 0x100,
            blueAPI_EventRadioModeSetRsp = 0x101,
            blueAPI_EventInquiryReq = 0x102,
            blueAPI_EventInquiryRsp = 0x103,
            blueAPI_EventInquiryDeviceInfo = 0x104,
            blueAPI_EventDeviceNameReq = 0x105,
            blueAPI_EventDeviceNameRsp = 0x106,
            blueAPI_EventDIDDeviceInd = 0x107,
            blueAPI_EventDIDDeviceCfm = 0x108,
            blueAPI_EventSDPDiscoveryReq = 0x109,
            blueAPI_EventSDPDiscoveryRsp = 0x10A,
            blueAPI_EventSDPEndpointInd = 0x10B,
            blueAPI_EventSDPEndpointCfm = 0x10C,
            blueAPI_EventStopSDPDiscoveryReq = 0x10D,
            blueAPI_EventStopSDPDiscoveryRsp = 0x10E,
            blueAPI_EventAuthReq = 0x10F,
            blueAPI_EventAuthRsp = 0x110,
            blueAPI_EventAuthorReqInd = 0x111,
            blueAPI_EventAuthorReqCfm = 0x112,
            blueAPI_EventPinCodeReqInd = 0x113,
            blueAPI_EventPinCodeReqCfm = 0x114,
            blueAPI_EventUserConfirmationReqInd = 0x115,
            blueAPI_EventUserConfirmationReqConf = 0x116,
            blueAPI_EventKeypressNotificationReq = 0x117,
            blueAPI_EventKeypressNotificationRsp = 0x118,
            blueAPI_EventKeypressNotificationInfo = 0x119,
            blueAPI_EventLegacyRemoteOOBDataReqInd = 0x11A,
            blueAPI_EventLegacyRemoteOOBDataReqCfm = 0x11B,
            blueAPI_EventLocalOOBDataReq = 0x11C,
            blueAPI_EventLocalOOBDataRsp = 0x11D,
            blueAPI_EventACLConfigReq = 0x11E,
            blueAPI_EventACLConfigRsp = 0x11F,
            blueAPI_EventACLPrioritySetReq = 0x120,
            blueAPI_EventACLPrioritySetRsp = 0x121,
            blueAPI_EventSDPRegReq = 0x122,
            blueAPI_EventSDPRegRsp = 0x123,
            blueAPI_EventL2cProtoRegReq = 0x124,
            blueAPI_EventL2cProtoRegRsp = 0x125,
            blueAPI_EventL2cConnReq = 0x126,
            blueAPI_EventL2cConnRsp = 0x127,
            blueAPI_EventL2cConnInd = 0x128,
            blueAPI_EventL2cConnCfm = 0x129,
            blueAPI_EventL2cConnCmplInfo = 0x12A,
            blueAPI_EventL2cDataReq = 0x12B,
            blueAPI_EventL2cDataRsp = 0x12C,
            blueAPI_EventL2cDataInd = 0x12D,
            blueAPI_EventL2cDataCfm = 0x12E,
            blueAPI_EventL2cDisconnReq = 0x12F,
            blueAPI_EventL2cDisconnRsp = 0x130,
            blueAPI_EventL2cDisconnInd = 0x131,
            blueAPI_EventL2cDisconnCfm = 0x132,
            blueAPI_EventL2cSetLocalBusyReq = 0x133,
            blueAPI_EventL2cSetLocalBusyRsp = 0x134,
            blueAPI_EventL2cSecRegReq = 0x135,
            blueAPI_EventL2cSecRegRsp = 0x136,
            blueAPI_EventRFCAuthenReq = 0x137,
            blueAPI_EventRFCAuthenRsp = 0x138,
            blueAPI_EventSCOConnReq = 0x139,
            blueAPI_EventSCOConnRsp = 0x13a,
            blueAPI_EventSCOConnInd = 0x13b,
            blueAPI_EventSCOConnCfm = 0x13c,
            blueAPI_EventSCOConnCmplInfo = 0x13d,
            blueAPI_EventSCODataReq = 0x13e,
            blueAPI_EventSCODataRsp = 0x13f,
            blueAPI_EventSCODataInd = 0x140,
            blueAPI_EventSCODataConf = 0x141,
            blueAPI_EventSCODisconnReq = 0x142,
            blueAPI_EventSCODisconnRsp = 0x143,
            blueAPI_EventSCODisconnInd = 0x144,
            blueAPI_EventSCODisconnCfm = 0x145,
            blueAPI_EventACLDisconnReq = 0x146,
            blueAPI_EventACLDisconnRsp = 0x147,
            blueAPI_EventSetupQosReq = 0x148,
            blueAPI_EventSetupQosRsp = 0x149,
            blueAPI_EventIdle = 0x14A,
        }
        private static BlueAPIMsg blueApiMsg = new BlueAPIMsg();

        /// <summary>
        /// Live or file log. Decoder and stoShowErrorString create it on first use.
        /// StoFileDecoderStart or the read threads close it, the read threads only after the decode
        /// thread has ended.
        /// </summary>
        private static StreamWriter logFile = null;
        /// <summary>
        /// Values of the last reset frame, forwarded to the dialog through SetModuleInfos.
        /// </summary>
        private static int VersionMajor = 0;
        private static int VersionMinor = 0;
        private static int HWType = 0;
        /// <summary>
        /// Counter printed at the front of lines. It advances for every printed frame line and for
        /// every error or header line that formats one.
        /// </summary>
        public static int LineNumber = 1;
        /// <summary>
        /// True for frames from module 0x1E. It moves format pointers to the DSP base in
        /// decoderFormat and is passed with every line to OutputToListBox.
        /// </summary>
        private static bool IsDSPLog = false;

        /// <summary>
        /// Byte counters updated under MainDlg locks: the read thread adds the bytes it reads, and
        /// the decode thread adds the bytes it consumes.
        /// </summary>
        public static int _readDataCount = 0;
        public static int _decodeDataCount = 0;

        /// <summary>
        /// G log data table
        /// </summary>
        private static System.Text.StringBuilder[] g_logTable = new System.Text.StringBuilder[65536];

        /// <summary>
        /// S log data table
        /// </summary>
        private static System.Text.StringBuilder[] s_logTable = new System.Text.StringBuilder[65536];

        /// <summary>
        /// True only when StoInitDecoder loaded g_logTable. While it is false, frames whose strings
        /// live there are dropped before decoding.
        /// </summary>
        private static bool ShowLOG1 = false;
        /// <summary>
        /// True only when StoInitDecoder loaded s_logTable; BB3PaketDecoder decodes index frames
        /// only then.
        /// </summary>
        private static bool ShowPatchIndex = false;
        /// <summary>
        /// High nibble of byte 7 in binary frames; it selects the btsnoop record type.
        /// </summary>
        private static byte BtsnoopFlagFirst = 0;
        #endregion

        /// <summary>
        ///  Reset the receive buffer and collector state,
        ///  load the log index tables if present
        /// </summary>
        private void StoInitDecoder()
        {
            // A new shared buffer replaces the old one, which StoDecoderStop sets to null. The
            // read thread, the decode thread and CopyToBuffer all lock on this object.
            s_serStoBuffer = new ArrayList();
            CollectorState = CState.WaitSync;
            CollectorChkSum = 0;
            CollectorData = 0;
            collectorPacketLength = 0;
            CollectorSeqNr = 0;
            ExpectedCollectorSeqNr = 0;
            LineNumber = 1;
            Array.Clear(BdAddrSave, 0, BdAddrSave.Length);
            // Slots 0 to 6 start as "!!MISSING!!", so a marker whose RAMDATA frame never arrived
            // prints that text.
            RamDataSave[0] = "!!MISSING!!";
            RamDataSave[1] = "!!MISSING!!";
            RamDataSave[2] = "!!MISSING!!";
            RamDataSave[3] = "!!MISSING!!";
            RamDataSave[4] = "!!MISSING!!";
            RamDataSave[5] = "!!MISSING!!";
            RamDataSave[6] = "!!MISSING!!";
            // Index tables are optional. Entry 8 of MainDlg.fileName feeds g_logTable and entry 9
            // feeds s_logTable, and each flag records whether its table is usable.
            if (File.Exists(MainDlg.fileName[8]))
            {
                g_logTable = ExtractLogFormat(MainDlg.fileName[8]);
                ShowLOG1 = true;
            }
            else
            {
                ShowLOG1 = false;
            }
            if (File.Exists(MainDlg.fileName[9]))
            {
                s_logTable = ExtractLogFormat(MainDlg.fileName[9]);
                ShowPatchIndex = true;
            }
            else
            {
                ShowPatchIndex = false;
            }
        }
        /// <summary>
        /// Stores the dialog in the static instance field and registers the two reporters once;
        /// later instances find the dictionary already filled.
        /// </summary>
        public StoDecoderClass(MainDlg mainDlg)
        {
            instance = mainDlg;
            if (stoDelegateDic.Count == 0)
            {
                stoDelegateDic.Add(false, stoShowCmdMessage);
                stoDelegateDic.Add(true, stoShowUIMessage);
            }
        }
        /// <summary>
        /// Builds a 65536-entry index table from a text file of lines such as  00042 : "rx %d
        /// bytes", which sets entry 42 to rx %d bytes. The first space-led number is the index, and
        /// the text between the first and last double quote is the entry. Lines lacking either part
        /// are skipped, as are indexes of 65536 or more.
        /// </summary>
        public static StringBuilder[] ExtractLogFormat(string fileName)
        {
            StreamReader streamLogFile = null;
            //new 65536 size for S1 log
            StringBuilder[] logTable = new StringBuilder[65536];
            // Every index without a line in the file maps to this one warning text naming the
            // file, so a lookup never returns null.
            StringBuilder errLog = new StringBuilder("Warning! Message index isn't defined in ");
            errLog.Append(fileName);
            for (int i = 0; i < 65536; i++)
            {
                logTable[i] = errLog;
            }
            if (File.Exists(fileName))
            {
                using (streamLogFile = new StreamReader(fileName))
                {
                    while (true)
                    {
                        int indexTable;
                        String origLine = streamLogFile.ReadLine();
                        if (origLine == null)
                            break;
                        //parse like " 00014 : "MSG.P_Internal_PatchTest0x20033B30",
                        Match rex = Regex.Match(origLine, "\".+\"");
                        // The quoted-part pattern is greedy, so a line with several quotes yields
                        // everything from the first quote to the last.
                        Match rexLineNum = Regex.Match(origLine, " [0-9]+ *");
                        if (rex.Success)
                        {
                            if (rexLineNum.Success)
                            {
                                // int.Parse accepts the leading space and trailing blanks of the
                                // match, so " 00042 " yields 42.
                                indexTable = int.Parse(rexLineNum.Groups[0].Value, CultureInfo.InvariantCulture);
                                origLine = rex.Groups[0].Value;
                                origLine = origLine.Substring(1, origLine.Length - 2);
                                if (string.IsNullOrEmpty(rexLineNum.Groups[0].Value))
                                {
                                    stoDelegateDic[CmdLineOperation.CmdWithUI](fileName + " has problem!");
                                    return logTable;
                                }

                                StringBuilder logString = new StringBuilder(origLine);
                                if (indexTable < 65536) logTable[indexTable] = logString;
                            }
                        }
                    }
                }
            }

            return logTable;
        }

        /// <summary>
        /// Decodes a saved capture synchronously on the caller's thread, byte by byte. No shared
        /// buffer is involved, because bRealTime is false. EndOfStreamException is the normal end
        /// and closes the log and the input; the caller closes the snoop file. In finally the trace image is marked
        /// for reload on the next run.
        /// </summary>
        public void StoFileDecoderStart(FileStream inputFile, MainDlg instance, bool useLogFile, string binName,
            bool useWinDebug, bool showUndecoded, bool useLineNumbers, bool useTimeStamp, bool useSeqNumber,
            bool useInternalTime, bool realTimeDecode, int maxFileSize, bool useSnoopFile, bool useEllisysInjection)
        {
            BinaryReader input = new BinaryReader(inputFile);
            // StoInitDecoder runs first, so the collector starts at WaitSync, the saved items are
            // cleared and line numbers restart at 1.
            StoInitDecoder();
            StoDecoderClass.instance = instance;
            UseLogFile = useLogFile;
            UseWinDebug = useWinDebug;
            binFileName = binName;
            ShowUndecoded = showUndecoded;
            UseLineNumbers = useLineNumbers;
            UseTimeStamp = useTimeStamp;
            UseSeqNumber = useSeqNumber;
            UseInternalTime = useInternalTime;
            RealtimeDecode = realTimeDecode;
            s_fileMaxSize = maxFileSize;
            UseEllisysInjection = useEllisysInjection;
            UseSnoopFile = useSnoopFile;
            try
            {
                // The loop ends only by exception: EndOfStreamException after the last byte, or
                // any decode failure.
                while (true)
                {
                    Decoder(input.ReadByte(), false);
                }
            }
            catch (EndOfStreamException)
            {
                /* close open logfile */
                if (logFile != null)
                {
                    logFile.Flush();
                    logFile.Close();
                    logFile = null;
                }
                if (inputFile != null)
                {
                    inputFile.Close();
                }

                return;
            }
            catch (Exception)
            {
                // Other failures are reported through the CmdWithUI reporter when a dialog is
                // attached, and the log and input are closed.
                if (instance != null) stoDelegateDic[CmdLineOperation.CmdWithUI]("File decode error!");
                if (logFile != null)
                {
                    logFile.Close();
                    logFile = null;
                }
                if (inputFile != null)
                {
                    inputFile.Close();
                }
            }
            finally
            {
                reloadTraceResult = false;
            }
        }

        public void StoUsbDecoderStart(DwcUSBVendorInterface usbPort, MainDlg instance, bool useRawFile, bool useLogFile, bool useWinDebug, bool useTimeStamp,
                                        bool useSeqNumber, bool useInternalTime, bool realtimeDecode, bool showUndecoded, bool useLineNumbers,
                                        int maxFileSize, bool useSnoopFile, bool useEllisysInjection
            )
        {
            StoInitDecoder();
            StoDecoderClass.usbPort = usbPort;
            StoDecoderClass.instance = instance;
            UseRawFile = useRawFile;
            UseLogFile = useLogFile;
            UseWinDebug = useWinDebug;
            UseTimeStamp = useTimeStamp;
            UseSeqNumber = useSeqNumber;
            UseInternalTime = useInternalTime;
            ShowUndecoded = showUndecoded;
            UseLineNumbers = useLineNumbers;
            RealtimeDecode = realtimeDecode;
            s_fileMaxSize = maxFileSize;
            UseEllisysInjection = useEllisysInjection;
            UseSnoopFile = useSnoopFile;

            _readContinue = true;
            _decoderContinue = true;

            // Threads are created only when StoDecoderStop has cleared them, since a Thread object
            // cannot be started twice.
            if (_UsbReadThread == null)
            {
                _UsbReadThread = new Thread(StoUsbReadThread);
            }

            if (_decoderThread == null)
            {
                _decoderThread = new Thread(StoDecodeThread);
            }

            // Only the read thread is started here; StoUsbReadThread starts the decode thread
            // itself, and the two spin loops return once both are alive.
            _UsbReadThread.Start();
            while (_UsbReadThread.IsAlive != true); //Check read thread has started
            while (_decoderThread.IsAlive != true);  //Check decode thread has started
        }

        public void StoSerialDecoderStart(string port, SerialPort serialPort, MainDlg instance, bool useRawFile, bool useLogFile, bool useWinDebug, bool useTimeStamp,
                                          bool useSeqNumber, bool useInternalTime, bool realtimeDecode, bool showUndecoded, bool useLineNumbers,
                                          int maxFileSize, bool useSnoopFile, bool useEllisysInjection)
        {
            StoInitDecoder();
            Port = Path.GetFileName(port);
            StoDecoderClass.instance = instance;
            UseRawFile = useRawFile;
            UseLogFile = useLogFile;
            UseWinDebug = useWinDebug;
            UseTimeStamp = useTimeStamp;
            UseSeqNumber = useSeqNumber;
            UseInternalTime = useInternalTime;
            StoDecoderClass.serialPort = serialPort;
            ShowUndecoded = showUndecoded;
            UseLineNumbers = useLineNumbers;
            RealtimeDecode = realtimeDecode;
            s_fileMaxSize = maxFileSize;
            UseEllisysInjection = useEllisysInjection;
            UseSnoopFile = useSnoopFile;

            _readContinue = true;
            _decoderContinue = true;

            // As in StoUsbDecoderStart, the decode thread is named and created here but started by
            // StoComReadThread after the .bin file exists.
            if (_ComReadThread == null)
            {
                _ComReadThread = new Thread(StoComReadThread);
                _ComReadThread.Name = "ReadThread";
            }

            if (_decoderThread == null)
            {
                _decoderThread = new Thread(StoDecodeThread);
                _decoderThread.Name = "DecodeThread";
            }

            // The method returns only after the read thread has started the decode thread, so both
            // threads are running when it returns.
            _ComReadThread.Start();
            while (_ComReadThread.IsAlive != true); //Check read thread has started
            while (_decoderThread.IsAlive != true);  //Check decode thread has started
        }

        /// <summary>
        /// The snoop stream is closed only when the file exists and _lopen reports HFILE_ERROR for
        /// a share-deny-none open; a handle that _lopen did open is closed again.
        /// </summary>
        internal static void CloseSnoopFile()
        {
            if (File.Exists(btsnoop.BtSnoopPathProp))
            {
                IntPtr handle = new IntPtr(_lopen(btsnoop.BtSnoopPathProp, OF_READWRITE | OF_SHARE_DENY_NONE));
                if (handle == HFILE_ERROR)
                {
                    btsnoop.BtSnoopStream.Close();
                }
                else
                {
                    DebugAnalyzer.Models.ReadWriteConfig.CloseHandle(handle);
                }
            }
        }

        public static void StoDecoderStop()
        {
            // Nothing is stopped unless a live session created the decode thread; file decoding
            // runs on the caller's thread and never sets it.
            if (_decoderThread != null)
            {
                // The decode thread stops first. _decoderThread is cleared before the read threads
                // are told to stop, so when they leave their loop because of the flag, their final
                // join is skipped and they only close the log and raw files.
                _decoderContinue = false;
                _decoderThread.Join();
                _decoderThread = null;
                _readContinue = false;

                if (_ComReadThread != null)
                {
                    _ComReadThread.Join();
                    _ComReadThread = null;
                }
                if (_UsbReadThread != null)
                {
                    _UsbReadThread.Join();
                    _UsbReadThread = null;
                }
                CloseSnoopFile();


                // After this, s_serStoBuffer is null until StoInitDecoder creates a new one at the
                // next start.
                s_serStoBuffer.Clear(); // flush the buffer
                s_serStoBuffer = null;
                System.GC.Collect();  // GC collect for Serial Object release problem
            }
        }

        /// <summary>
        /// Limited decoding stops format frames from reading decoderFormat in both the BB3 and
        /// legacy paths; those frames print a fixed notice instead.
        /// </summary>
        public static void StoLimitDecoder(bool Limit)
        {
            _limitedDecoding = Limit;
        }

        /// <summary>
        /// Replaces the trace image. A later ReLoadDecoderFile call, made whenever
        /// reloadTraceResult is false, builds a new image over it.
        /// </summary>
        public static void StoUpdateDecoder(byte[] decoderFile)
        {
            decoderFormat = decoderFile;
        }

        /// <summary>
        /// Prefixes "!!ERROR!! ", then shows and logs the message only when UseWinDebug and
        /// RealtimeDecode are both set; otherwise the message is dropped. The log file is created
        /// here on first use, with the same port-and-time name that Decoder uses.
        /// </summary>
        private static void stoShowErrorString(string error)
        {
            error = error.Insert(0, "!!ERROR!! ");
            if (instance != null && error.Length > 0 && UseWinDebug == true && RealtimeDecode == true)
            {
                instance.OutputToListBox(error, IsDSPLog);
            }
            if (error.Length > 0 && UseWinDebug == true && RealtimeDecode == true)
            {
                if (UseLogFile ){
                    if (logFile != null)
                    {
                        logFile.WriteLine(error);
                    }
                    else
                    {
                        s_fileName = Program.saveFilePath  + "\\" + string.Format(CultureInfo.InvariantCulture, Port + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        logFile = new StreamWriter(s_fileName);
                        logFile.WriteLine(error);
                    }
                }
            }
        }
        /// <summary>
        /// Appends bytes to the shared buffer under its lock. The read threads use it for the 0x7E
        /// 0xFE header, which then reaches the decode thread like received bytes.
        /// </summary>
        private static void CopyToBuffer(byte[] newData, int length)
        {
            lock (s_serStoBuffer)
            {
                for (int i = 0; i < length; i++)
                {
                    s_serStoBuffer.Add(newData[i]);
                }
            }
        }

        /// <summary>
        /// Drops a completed frame that will not be decoded. PaketDecoder would normally reset the
        /// collector, so CollectorData and the checksum must be cleared here or the next frame
        /// would be stored at the wrong index. For live data, the frame and its stamp bytes also
        /// leave the shared buffer.
        /// </summary>
        private static void PacketFilter(bool bIsFromCom)
        {
            CollectorState = CState.WaitSync;
            byte zero = 0;
            collectorPacketLength = zero;
            CollectorChkSum = zero;
            CollectorData = zero;
            //Used for TimeArr
            timeArrData = 0;
            // bIsFromCom is the caller's bRealTime flag; in file mode there is no shared buffer
            // and ProcessToHere is not advanced.
            if (bIsFromCom)
            {
                lock (s_serStoBuffer)
                {
                    s_serStoBuffer.RemoveRange(0, ProcessToHere);
                }
                ProcessToHere = 0;
            }
        }
        /// <summary>
        /// Decides whether a module frame is decoded, from the 16-bit string index at bytes 8-9 and
        /// bit 0 of byte 7. With bit 0 clear the index refers to g_logTable, and the frame is kept
        /// only when ShowLOG1 is set. With bit 0 set it is a word index into decoderFormat: four
        /// times the index below 0x20000 needs UseROMTrace, 0x20000 to 0x2FFFF needs UsePatchTrace,
        /// and higher values are always kept. Example: index 0x9000 becomes 0x24000, in the patch
        /// range. A kept ROM or patch frame marks the stream as Bee1.
        /// </summary>
        private static bool LogFilter(bool bIsFromCom)
        {
            uint FileIndex = BitConverter.ToUInt16(collectorPacket, 8);
            if ((collectorPacket[7] & 0x01) == 0x00 && FileIndex < 0x10000 && FileIndex >= 0 && !ShowLOG1)
            {
                PacketFilter(bIsFromCom);
                return false;
            }
            else if ((collectorPacket[7] & 0x01) == 0x01 && FileIndex << 2 < 0x20000)
            {
                if (!MainDlg.UseROMTrace)
                {
                    PacketFilter(bIsFromCom);
                    return false;
                }
                else
                {
                    icBee1 = "Bee1";
                }
            }
            else if ((collectorPacket[7] & 0x01) == 0x01 && FileIndex << 2 < 0x30000 && FileIndex << 2 >= 0x20000)
            {
                if (!MainDlg.UsePatchTrace)
                {
                    PacketFilter(bIsFromCom);
                    return false;
                }
                else
                {
                    icBee1 = "Bee1";
                }
            }
            return true;
        }
        /// <summary>
        /// Feeds one byte into the frame state machine and returns true when a frame and its 20
        /// stamp bytes are complete and should be decoded. A frame is 0x7E, length, sequence,
        /// header checksum, then data until length bytes in total are stored. In live mode every
        /// byte also advances ProcessToHere. A finished frame can still be rejected by the trace
        /// filters, which return false after PacketFilter.
        /// </summary>
        private static bool PaketCollector(byte newData, bool bRealTime)
        {
            const byte MAX_PAKET_LENGTH = 255;
            bool EndOfPaket = false;
            byte zero = 0;

            if (bRealTime)
            {
                ProcessToHere++;
            }

            // Right after a frame and its stamp end, a 0x7E among the frame's last two data bytes,
            // followed by a byte other than 0x7E, is taken as the start of the next frame. It
            // counts as the sync when it was the last byte, or as sync plus length when it was the
            // second-to-last. PreDecoder applies the same rule, so both agree on frame ends and on
            // where the stamp bytes sit.
            if ((lastData == TRACE_SYNC_CODE) && _endPacketCollect == true && newData != TRACE_SYNC_CODE)
            {
                CollectorState = CState.WaitLen;
                CollectorChkSum = TRACE_SYNC_CODE;
                CollectorData = 1;
            }
            else if ((secondToLastData == TRACE_SYNC_CODE) && _endPacketCollect == true && newData != TRACE_SYNC_CODE)
            {
                CollectorState = CState.WaitSeqNr;
                CollectorChkSum ^= TRACE_SYNC_CODE;
                CollectorChkSum ^= lastData;
                collectorPacketLength = lastData;
                CollectorData = 2;
            }
            _endPacketCollect = false;
            switch (CollectorState)
            {
                case CState.WaitSync:
                    // A sync byte starts a frame at index 0 and ends any partial run of cut
                    // markers.
                    if (newData == TRACE_SYNC_CODE)
                    {
                        collectorPacket[CollectorData++] = newData;
                        CollectorChkSum ^= newData;
                        CollectorState = CState.WaitLen;
                        numberOfCutFlag = 0;
                    }
                    else if (newData == 'b') //Cut logfile
                    {
                        // Three consecutive 'b' bytes while waiting for sync are the cut marker
                        // that PreDecoder queues when the raw file passes its size limit; any
                        // other non-sync byte resets the count. These bytes stay in the buffer and
                        // leave with the next removal.
                        numberOfCutFlag++;
                        if (numberOfCutFlag == 3)
                        {
                            numberOfCutFlag = 0;
                            _cutLogFile = true;
                        }
                    }
                    else
                    {
                        numberOfCutFlag = 0;
                        // Garbage before a sync is dropped from the shared buffer right away,
                        // with every byte consumed before it, so ProcessToHere restarts at 0 to
                        // index the next unread byte after the removal.
                        if (bRealTime)
                        {
                            lock (s_serStoBuffer)
                            {
                                s_serStoBuffer.RemoveRange(0, ProcessToHere);
                            }
                            ProcessToHere = 0;
                        }
                    }
                    break;
                case CState.WaitLen:
                    // Length bytes 0xFE and 0xFF never start a frame. 0xFE is the second byte of
                    // the session header and prints the tool-version line, and 0xFF is reported as
                    // a full log buffer. In both cases the collector returns to WaitSync.
                    if (newData >= MAX_PAKET_LENGTH - 1)
                    {
                        if (newData == MAX_PAKET_LENGTH - 1)
                        {
                            errorOutPutString = String.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber++, DateTime.Now, DateTime.Now);
                            logToolVersion = "Daltazo Semiconductor Corporation <-> File Version [" + MainDlg.ModuleVersion + "]";
                            errorOutPutString += String.Format(CultureInfo.CurrentCulture, "{0:s}", logToolVersion);
                            instance.OutputToListBox(errorOutPutString, IsDSPLog);
                        }
                        else
                        {
                            errorOutPutString = String.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber++, DateTime.Now, DateTime.Now);
                            errorOutPutString += String.Format(CultureInfo.CurrentCulture, "[Log Missing] log buffer is full!!!");
                            stoShowErrorString(errorOutPutString);
                        }
                        if (bRealTime)
                        {
                            lock (s_serStoBuffer)
                            {
                                s_serStoBuffer.RemoveRange(0, ProcessToHere);
                            }
                            // After dropping the header bytes, and any bytes consumed before them,
                            // ProcessToHere must end at 0.
                            ProcessToHere = 0;
                        }
                        CollectorState = CState.WaitSync;
                        collectorPacketLength = zero;
                        CollectorChkSum = zero;
                        CollectorData = zero;
                        break;
                    }
                    // The length counts the whole frame, header included, so data runs from index
                    // 4 up to length - 1.
                    collectorPacket[CollectorData++] = collectorPacketLength = newData;
                    CollectorChkSum ^= newData;
                    CollectorState = CState.WaitSeqNr;
                    break;
                case CState.WaitSeqNr:
                    collectorPacket[CollectorData++] = CollectorSeqNr = newData;
                    CollectorChkSum ^= newData;
                    CollectorState = CState.WaitChkSum;
                    break;
                case CState.WaitChkSum:
                    // The header checksum is the XOR of the first three bytes. On a mismatch the
                    // frame is dropped and the collector waits for the next sync; the bytes stay
                    // in the shared buffer until the next removal.
                    if (CollectorChkSum == newData)
                    {
                        collectorPacket[CollectorData++] = CollectorChkSum = newData;
                        CollectorState = CState.WaitData;
                        ExpectedCollectorSeqNr = CollectorSeqNr = (byte)(CollectorSeqNr + 1);
                    }
                    else
                    {
                        errorOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} : {1:yyyy-MM-dd HH:mm:ss.fff}", LineNumber++, DateTime.Now) + " : ";
                        errorOutPutString += String.Format(CultureInfo.CurrentCulture, "CheckSum Error: 0x{0:x2}^0x{1:x2}^0x{2:x2} != 0x{3:x2} ", collectorPacket[0], collectorPacket[1], collectorPacket[2], newData);
                        stoShowErrorString(errorOutPutString);
                        errorOutPutString = "";
                        CollectorState = CState.WaitSync;
                        collectorPacketLength = zero;
                        CollectorChkSum = zero;
                        CollectorData = zero;
                    }
                    break;
                case CState.WaitData:
                    collectorPacket[CollectorData++] = newData;
                    // Indexes length - 1 and length mark the last two data bytes, which are
                    // remembered for the sync reuse rule. Example: a 12-byte frame stores data at
                    // 4 to 11 and records byte 10 as second-to-last and byte 11 as last.
                    if (CollectorData == collectorPacketLength - 1)
                    {
                        secondToLastData = newData;
                    }

                    if (CollectorData == collectorPacketLength)
                    {
                        lastData = newData;
                        CollectorState = CState.WaitTime;
                    }
                    break;
                case CState.WaitTime:
                    // The 20 stamp bytes that PreDecoder appended after the frame are read here;
                    // after the twentieth the frame is complete and WaitSync resumes.
                    timeArrFromDecoder[timeArrData++] = newData;
                    if (timeArrData == 20)
                    {
                        EndOfPaket = true;
                        CollectorState = CState.WaitSync;
                        timeArrData = 0;
                        _endPacketCollect = true;
                    }
                    break;
                default:
                    break;
            }

            if (EndOfPaket == true)
            {
                // Module 0x1E selects DSP mode unless the stream is marked Bee1. The trace-file
                // flags are switched on whenever their files exist, so LogFilter can keep frames
                // that use those files.
                if (collectorPacket[8] == 0x1e && icBee1 != "Bee1")
                {
                    IsDSPLog = true;
                    if (File.Exists(MainDlg.fileName[3]))
                    {
                        MainDlg.UsePatchTrace = true;
                    }
                }
                else
                {
                    IsDSPLog = false;
                    if (File.Exists(MainDlg.fileName[0]))
                    {
                        MainDlg.UseROMTrace = true;
                    }
                    if (File.Exists(MainDlg.fileName[2]))
                    {
                        MainDlg.UsePatchTrace = true;
                    }
                }

                // Legacy formats below PRIVEVIO and the two binary formats pass straight through
                // when the subtype high nibble is 0xF. Otherwise they are dropped when no G log
                // table was loaded. A dropped frame returns false and resets the collector through
                // PacketFilter.
                if (collectorPacket[6] < (byte)traceFormat.TRACE_TYPE_PRIVEVIO ||
                    collectorPacket[6] == (byte)traceFormat.TRACE_TYPE_MD_BINARY ||
                    collectorPacket[6] == (byte)traceFormat.TRACE_TYPE_MDL_BINARY)
                {
                    if ((collectorPacket[7] & 0xF0) == 0xF0)
                    {
                        return EndOfPaket;
                    }
                    else if (!ShowLOG1)
                    {
                        PacketFilter(bRealTime);
                        return false;
                    }
                }
                // Module frames, with byte 6 from 220 to 251, get the extra LogFilter check and
                // return its verdict.
                if (MODULE_START_INDEX <= collectorPacket[6] && collectorPacket[6] < (MODULE_START_INDEX + 32))
                {
                    return LogFilter(bRealTime);

                }
            }
            return EndOfPaket;
        }

        /// <summary>
        /// Legacy variant used by TRACE_TYPE_FORMAT and the PRIVEVIO parsers. Only %s takes text
        /// here. The text comes from fixed decimal marker values, which read a BdAddrSave or
        /// RamDataSave slot and reset it after one use, or from an offset into decoderFormat. Other
        /// specifiers keep their argument for sprintf.
        /// </summary>
        private static string FormatPrintf(string FormatString, byte[] data, int offset, int dataSize)
        {
            const int MAX_ARG_NUM = 20;
            int i;
            int iValueNum;
            int[] iValue = new int[MAX_ARG_NUM];
            bool bArgError = false;
            int LocUnBreakPos = 0;
            int iIndex = 0;
            string format;
            string OutPutString2 = string.Empty;
            object[] args = new object[MAX_ARG_NUM];

            iValueNum = 0;
            for (i = offset; i < dataSize; i += 4)
            {
                if (iValueNum >= MAX_ARG_NUM)
                {
                    break;
                }
                iValue[iValueNum] = BitConverter.ToInt32(data, i);
                iValueNum++;
            }
            LocUnBreakPos = FormatString.IndexOf('%', LocUnBreakPos);
            for (i = 0; i < iValueNum && LocUnBreakPos != -1;
                LocUnBreakPos = FormatString.IndexOf('%', LocUnBreakPos), i++)
            {
                bArgError = false;
                // Only %s is substituted in this variant; %b and every other specifier keep their
                // argument.
                if (FormatString[(LocUnBreakPos + 1)] == 's')
                {
                    // The first two markers read address slots 0 and 6 of BdAddrSave and zero
                    // them. The next eight markers read RamDataSave[0] to [7] and reset them to
                    // "!!MISSING!!", so each saved item prints once.
                    if (iValue[i] == 12434693)
                    {
                        iIndex = 0;
                        // Bytes print from slot + 5 down to the slot. With BDADDR1 bytes 7 to 12 =
                        // 11 22 33 44 55 66, this prints 11::22::33::44::55::66.
                        OutPutString2 = string.Format(CultureInfo.CurrentCulture, "{0:X2}::{1:X2}::{2:X2}::{3:X2}::{4:X2}::{5:X2}", BdAddrSave[iIndex + 5], BdAddrSave[iIndex + 4], BdAddrSave[iIndex + 3], BdAddrSave[iIndex + 2], BdAddrSave[iIndex + 1], BdAddrSave[iIndex]);
                        BdAddrSave[iIndex] = BdAddrSave[iIndex + 1] = BdAddrSave[iIndex + 2] = BdAddrSave[iIndex + 3] = BdAddrSave[iIndex + 4] = BdAddrSave[iIndex + 5] = 0;
                    }
                    else if (iValue[i] == 12434694)
                    {
                        iIndex = 6;
                        OutPutString2 = string.Format(CultureInfo.CurrentCulture, "{0:X2}::{1:X2}::{2:X2}::{3:X2}::{4:X2}::{5:X2}", BdAddrSave[iIndex + 5], BdAddrSave[iIndex + 4], BdAddrSave[iIndex + 3], BdAddrSave[iIndex + 2], BdAddrSave[iIndex + 1], BdAddrSave[iIndex]);
                        BdAddrSave[iIndex] = BdAddrSave[iIndex + 1] = BdAddrSave[iIndex + 2] = BdAddrSave[iIndex + 3] = BdAddrSave[iIndex + 4] = BdAddrSave[iIndex + 5] = 0;
                    }
                    else if (iValue[i] == 14343431)
                    {
                        iIndex = 0;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343432)
                    {
                        iIndex = 1;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343433)
                    {
                        iIndex = 2;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343434)
                    {
                        iIndex = 3;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343435)
                    {
                        iIndex = 4;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343436)
                    {
                        iIndex = 5;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343437)
                    {
                        iIndex = 6;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] == 14343438)
                    {
                        iIndex = 7;
                        OutPutString2 = RamDataSave[iIndex];
                        RamDataSave[iIndex] = "!!MISSING!!";
                    }
                    else if (iValue[i] >= TRACE_ADDR_START)
                    {
                        // The range test above is signed, so an argument with the top bit set
                        // takes the error branch, unlike the uint test in the buffered variant.
                        if (iValue[i] - TRACE_ADDR_START < decoderFormat.Length)
                        {
                            iValue[i] = iValue[i] - TRACE_ADDR_START;
                            OutPutString2 = GetSubstringFromByteArray(decoderFormat, (uint)iValue[i]);
                        }
                        else
                        {
                            OutPutString2 = "!!ERROR!!";
                            stoShowErrorString("String parameter outside decoderFile");
                        }
                    }
                    else
                    {
                        OutPutString2 = "!!ERROR!!";
                        stoShowErrorString("String parameter not in range TRACE_ADDR_START");
                        errorOutPutString = String.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber++, DateTime.Now, DateTime.Now);
                        for (int j = 0; j <= offset + dataSize; j++)
                        {
                            errorOutPutString += String.Format(CultureInfo.CurrentCulture, "Packet[{0:d}]:0x{1:x} ", j, data[j]);
                        }
                        instance.OutputToListBox(errorOutPutString, IsDSPLog);
                        errorOutPutString = "";
                    }
                }
                else
                {
                    bArgError = true;
                    LocUnBreakPos = LocUnBreakPos + 2;
                }
                // Only a substituted %s is cut out of the argument list; the index bookkeeping
                // matches the buffered variant.
                if (!bArgError)
                {
                    FormatString = FormatString.Remove(LocUnBreakPos, 2);
                    FormatString = FormatString.Insert(LocUnBreakPos, OutPutString2);
                    for (int j = i; j < iValueNum - 1; j++)
                    {
                        iValue[j] = iValue[j + 1];
                    }
                    iValueNum--;
                    i--;
                    LocUnBreakPos += OutPutString2.Length;
                }
            }

            // Unlike the buffered variant, no saved items are cleared here; legacy slots are reset
            // one at a time as their markers use them.
            switch (iValueNum)
            {
                case 0:
                    format = FormatString;
                    break;
                case 1:
                    args[0] = iValue[0];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 2:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 3:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 4:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 5:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 6:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 7:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    args[6] = iValue[6];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 8:
                    args[0] = iValue[0];
                    args[1] = iValue[1];
                    args[2] = iValue[2];
                    args[3] = iValue[3];
                    args[4] = iValue[4];
                    args[5] = iValue[5];
                    args[6] = iValue[6];
                    args[7] = iValue[7];
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                    for (i = 0; i < iValueNum; i++)
                    {
                        args[i] = iValue[i];
                    }
                    format = Tools.sprintf(FormatString, args).ToString();
                    break;
                default:
                    format = "!!ERROR!! Format";
                    break;
            }
            return format;
        }
        /// <summary>
        /// Reads a NUL-terminated string starting at startIndex, mapping each byte to the char with
        /// the same code, and stops at the array end if no NUL follows. A start past the end
        /// reports an error and returns an empty string.
        /// </summary>
        private static string GetSubstringFromByteArray(byte[] array, uint startIndex)
        {
            uint Index = startIndex;
            string OutPutString2 = string.Empty;
            if (startIndex >= array.Count() || startIndex < 0)
            {
                stoShowErrorString(string.Format(CultureInfo.CurrentCulture, "Error: Index {0} is out of array ", startIndex));
                return OutPutString2;
            }
            for (Index = startIndex; Index < array.Count() && array[Index] != 0x00; Index++)
            {
                OutPutString2 += ((char)array[Index]).ToString();
            }
            return OutPutString2;
        }

        /// <summary>
        /// Appends a module frame to OutPutString: the file number from byte 10, the line from
        /// bytes 11-12 (low byte first), the module name, then the message. Bit 0 of byte 7 chooses
        /// the string source, as in LogFilter, and bits 3-4 give the argument form. Example: byte 7
        /// = 0x09 means a decoderFormat string with numeric arguments from byte 14.
        /// </summary>
        private static void ParsePRIVEVIOMessageWithModuleId(int moduleID)
        {
            string FormatString2 = string.Empty;
            uint FileIndex = BitConverter.ToUInt16(collectorPacket, 8);
            if ((collectorPacket[7] & 0x01) == 0x00 && FileIndex >= 0 && FileIndex < 0x10000)
            {
                FormatString2 = g_logTable[FileIndex].ToString();
                // With UseHCIParse on, two fixed g_logTable indexes also send an HCI command or
                // event parse of the bytes from 14 to the list box, as a line of its own ahead of
                // this one.
                if (MainDlg.UseHCIParse == true)
                {
                    Trace.TraceInformation(IsDSPLog.ToString() + "RUN TO hci parse");
                    if (FileIndex == 1355)
                    {
                        instance.OutputToListBox(HCIParse.parse_HCICmd(collectorPacket, 14, LineNumber), IsDSPLog);

                    }
                    if (FileIndex == 1358)
                    {
                        instance.OutputToListBox(HCIParse.parse_HCIEvent(collectorPacket, 14, LineNumber), IsDSPLog);

                    }
                }
            }
            else if ((collectorPacket[7] & 0x01) == 0x01 && (FileIndex<< 2) < decoderFormat.Length)
            {
                // The word index is multiplied by 4; DSP strings start 0x40000 further on, at
                // region 4 of the Bee1 layout in ReLoadDecoderFile. The range test uses the
                // shifted index before that offset, and GetSubstringFromByteArray checks the final
                // offset again.
                if (IsDSPLog)
                {
                    FileIndex = 0x40000 + (FileIndex << 2);   //align address
                }
                else
                {
                    FileIndex = (FileIndex << 2);   //align address
                }
                FormatString2 = GetSubstringFromByteArray(decoderFormat, FileIndex);
            }
            else
            {
                stoShowErrorString(string.Format(CultureInfo.CurrentCulture, "String index[{0}] is wrong.", FileIndex));
            }
            // Example: bytes 10 to 12 = 05 2C 01 print File[005], Line[0300].
            OutPutString += string.Format(CultureInfo.CurrentCulture, "File[{0:d3}], Line[{1:d4}] [{2}] ", collectorPacket[10], collectorPacket[11] | collectorPacket[12] << 8, s_moduleName[moduleID - MODULE_START_INDEX]);
            // Bits 3-4 of byte 7 set the argument form. 0 prints the format as is, and 1 formats
            // numeric and %s arguments from byte 14. 2 replaces the first %s with text taken from
            // byte 14, whose byte count is read from byte 15. 3 is reported as an error and adds
            // no message.
            int ArgumentNums = (collectorPacket[7] & 0x18) >> 3;
            switch (ArgumentNums)
            {
                case 0:
                    OutPutString += FormatString2;
                    break;
                case 1:
                    OutPutString += FormatPrintf(FormatString2, collectorPacket, 14, collectorPacketLength);
                    break;
                case 2:
                    // For argument form 2 only the first '%' is examined, and it must be followed
                    // by 's'.
                    int iIndex = FormatString2.IndexOf('%');
                    if (iIndex != -1 && FormatString2[(iIndex + 1)] == 's')
                    {
                        string str = Encoding.Default.GetString(collectorPacket, 14, collectorPacket[15]);
                        FormatString2 = FormatString2.Remove(iIndex, 2);
                        FormatString2 = FormatString2.Insert(iIndex, str);
                        OutPutString += FormatString2;
                    }
                    else
                    {
                        stoShowErrorString("ERROR: %s is expected");
                    }
                    break;
                default:
                    stoShowErrorString("ERROR: Unexpected argument numbers");
                    break;
            }
        }

        /// <summary>
        /// Same decoding as the module variant, for TRACE_TYPE_PRIVEVIO frames, without the module
        /// name and the HCI parse. Its range test for a decoderFormat index is made on the index
        /// before it is multiplied by 4.
        /// </summary>
        private static void ParsePRIVEVIOMessage()
        {
            string FormatString2 = string.Empty;
            uint FileIndex = BitConverter.ToUInt16(collectorPacket, 8);
            if ((collectorPacket[7] & 0x01) == 0x00 && FileIndex >= 0 && FileIndex < 0x10000)
            {
                FormatString2 = g_logTable[FileIndex].ToString();
            }
            else if ((collectorPacket[7] & 0x01) == 0x01 && FileIndex < decoderFormat.Length)
            {
                if (IsDSPLog)
                {
                    FileIndex = 0x40000 + (FileIndex << 2);   //align address
                }
                else
                {
                    FileIndex = (FileIndex << 2);   //align address
                }
                FormatString2 = GetSubstringFromByteArray(decoderFormat, FileIndex);
            }
            else
            {
                stoShowErrorString(string.Format(CultureInfo.CurrentCulture, "String index[{0}] is wrong.", FileIndex));
            }
            OutPutString += String.Format(CultureInfo.CurrentCulture, "File[{0:d3}], Line[{1:d4}] ", collectorPacket[10], collectorPacket[11] | collectorPacket[12] << 8);
            int ArgumentNums = (collectorPacket[7] & 0x18) >> 3;
            switch (ArgumentNums)
            {
                case 0:
                    OutPutString += FormatString2;
                    break;
                case 1:
                    OutPutString += FormatPrintf(FormatString2, collectorPacket, 14, collectorPacketLength);
                    break;
                case 2:
                    int iIndex = FormatString2.IndexOf('%');
                    if (iIndex != -1 && FormatString2[(iIndex + 1)] == 's')
                    {
                        string str = Encoding.Default.GetString(collectorPacket, 14, collectorPacket[15]);
                        FormatString2 = FormatString2.Remove(iIndex, 2);
                        FormatString2 = FormatString2.Insert(iIndex, str);
                        OutPutString += FormatString2;
                    }
                    else
                    {
                        stoShowErrorString("ERROR: %s is expected");
                    }
                    break;
                default:
                    stoShowErrorString("ERROR: Unexpected argument numbers");
                    break;
            }
        }

        /// <summary>
        /// Get a log packet from decoder
        /// </summary>
        private static void PaketDecoder()
        {
            // Appends the decoded text of collectorPacket to the prefix that Decoder placed in
            // OutPutString, dispatching on byte 6, and finally resets the collector. Byte 2 is the
            // sequence number and bytes 4-5 a little-endian tick.
            string info = string.Empty;
            ushort MCU_Tick = 0;

            // Example: bytes 4 and 5 = 34 12 give tick 0x1234, printed as 04660.
            MCU_Tick = (ushort)((collectorPacket[5] << 8) + collectorPacket[4]);

            if (UseInternalTime == true && UseSeqNumber == true)
            {
                OutPutString += string.Format(CultureInfo.CurrentCulture, "{0:d3} {1:d5} ", collectorPacket[2], MCU_Tick);
            }
            else if (UseSeqNumber == true)
            {
                OutPutString += string.Format(CultureInfo.CurrentCulture, "{0:d3} ", collectorPacket[2]);
            }
            else if (UseInternalTime == true)
            {
                OutPutString += string.Format(CultureInfo.CurrentCulture, "{0:d5} ", MCU_Tick);
            }

            var traceHci = (traceFormat)collectorPacket[6];
            switch (traceHci)
            {

                case traceFormat.TRACE_TYPE_BB3:
                case traceFormat.TRACE_TYPE_BEE2:
                case traceFormat.TRACE_TYPE_8761ATT:

                    // In BB3-style frames byte 7 is the subtype. 0x11 and 0x12 are BTIF messages
                    // and 0x13 and 0x14 data transfer, tagged here before BB3PaketDecoder adds
                    // their text.
                    if (collectorPacket[7] == 0x11 || collectorPacket[7] == 0x12)
                    {// BTIF Message
                        OutPutString += "[BTIFMSG] ";
                    }
                    else if (collectorPacket[7] == 0x13 || collectorPacket[7] == 0x14)
                    {// Data Transfer
                        OutPutString += "[DATATRANS] ";
                    }
                    else
                    {
                        // Format frames (0x10) and index frames (0x60, the value of SUBTYPE_INDEX)
                        // carry a module id in byte 8, printed as a tag. Module 0x1E switches DSP
                        // pointer handling on for this frame's decoding.
                        if (collectorPacket[7] == 0x10 || collectorPacket[7] == TRACE_PKT_TYPE_GATT)
                        {
                            if (collectorPacket[8] < 0x40)
                            {
                                OutPutString += s_moduleBB3Name[collectorPacket[8]];
                                if (collectorPacket[8] == 0x1e)
                                {
                                    IsDSPLog = true;
                                }
                                else
                                {
                                    IsDSPLog = false;
                                }
                            }
                            else
                            {
                                // An id of 0x40 or more ends this case before BB3PaketDecoder
                                // runs, leaving the error text as the line.
                                stoShowErrorString("MoudleID >= 64");
                                OutPutString += "MoudleID >= 64";
                                break;
                            }
                        }
                        else
                        {
                            // Direct, string, address and binary subtypes, and any snoop subtype
                            // (high nibble 2), pass without a report; other subtypes are reported
                            // but still decoded.
                            if (collectorPacket[7] != 0x00 &&
                                collectorPacket[7] != 0x40 &&
                                collectorPacket[7] != 0x30 &&
                                collectorPacket[7] != 0x50
                                )
                            {
                                if ((collectorPacket[7] & 0xF0) >> 4 != 0x02)
                                {
                                    stoShowErrorString("BBPro Sub Type Mismatched, detected type: " +
                                       string.Format(CultureInfo.CurrentCulture, "0x{0:X2}", collectorPacket[7]));
                                }
                            }
                        }
                    }
                    info = BB3PaketDecoder(collectorPacket);
                    // An empty result clears the whole line, including the number and stamp
                    // prefix, so Decoder neither prints it nor advances LineNumber.
                    if (string.IsNullOrEmpty(info))
                    {
                        OutPutString = string.Empty;
                    }
                    else
                    {
                        OutPutString += info;
                    }
                    break;

                case traceFormat.TRACE_TYPE_RESET:
                    // Reset frames carry version bytes 7 and 8 and a 16-bit hardware type at bytes
                    // 9-10, which also go to the dialog.
                    VersionMajor = collectorPacket[7];
                    VersionMinor = collectorPacket[8];
                    HWType = BitConverter.ToInt16(collectorPacket, 9);
                    OutPutString += string.Format(CultureInfo.CurrentCulture, "VER: {0:d}.{1:d} HW: 0x{2:x}", VersionMajor, VersionMinor, HWType);
                    instance.SetModuleInfos(HWType, VersionMajor, VersionMinor, string.Empty);
                    break;
                case traceFormat.TRACE_TYPE_FORMAT:
                    if (_limitedDecoding)
                    {
                        OutPutString += "TRACE_TYPE_FORMAT limited decoding active";
                    }
                    else
                    {
                        // Legacy format frames hold a 16-bit word index at bytes 7-8, multiplied
                        // by 4 to give the byte offset; arguments start at byte 9. Example: 0x0100
                        // reads the string at 0x400. The range test uses the unscaled index, and
                        // GetSubstringFromByteArray checks the scaled offset.
                        uint FormatPtr = BitConverter.ToUInt16(collectorPacket, 7);
                        if (FormatPtr < decoderFormat.Length)
                        {
                            string FormatString2 = string.Empty;
                            FormatString2 = GetSubstringFromByteArray(decoderFormat, FormatPtr << 2);   //align address
                            OutPutString += FormatPrintf(FormatString2, collectorPacket, 9, collectorPacketLength);
                        }
                        else
                        {
                            stoShowErrorString("FormatPtr is large then decoderFile.Length");
                        }
                    }
                    break;
                case traceFormat.TRACE_TYPE_MESSAGE:
                    // Message frames have no decoder of their own; they print as hex from byte 7,
                    // and only with ShowUndecoded.
                    if (ShowUndecoded == true)
                    {
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                //MD_Binary for Header type Hex raw data only,eg. 7E 83 ... 
                case traceFormat.TRACE_TYPE_BINARY:
                case traceFormat.TRACE_TYPE_MD_BINARY:
                case traceFormat.TRACE_TYPE_MDL_BINARY:
                    // The high nibble of byte 7 selects the record: 0 for host ACL, 1 for
                    // controller ACL, 2 for command, 3 for event, 9 for BlueAPI text when the
                    // dialog enables it, and 15 for a hex dump. Byte 7 is cut to its low nibble
                    // before btsnoop sees the frame. Example: 0x31 is an event, and byte 7 becomes
                    // 0x01.
                    BtsnoopFlagFirst = collectorPacket[7];
                    BtsnoopFlagFirst = (byte)((BtsnoopFlagFirst >> 4) & TRACE_PKT_TYPE_BINARY);
                    if (1 == BtsnoopFlagFirst || BtsnoopFlagFirst == 0)
                    {
                        collectorPacket[7] &= TRACE_PKT_TYPE_BINARY;
                        if (UseSnoopFile == true)
                        {
                            btsnoop.btsnoop_acl_data(collectorPacket, collectorPacketLength, BtsnoopFlagFirst);
                        }
                        // Injection happens only together with the snoop file and skips the eight
                        // header bytes.
                        if (UseEllisysInjection && UseSnoopFile)
                        {
                            SendEllisysPacket(1 == BtsnoopFlagFirst ? InjectedHciPacketType.AclFromController : InjectedHciPacketType.AclFromHost, collectorPacket, 8, collectorPacketLength - 8);
                        }
                        OutPutString = string.Empty;
                    }
                    //HCI Event/Cmd Usage
                    else if (2 == BtsnoopFlagFirst)
                    {
                        collectorPacket[7] &= TRACE_PKT_TYPE_BINARY;
                        if (UseSnoopFile == true)
                        {
                            btsnoop.btsnoop_hci_cmd(collectorPacket, collectorPacketLength);
                        }
                        if (UseEllisysInjection && UseSnoopFile)
                        {
                            SendEllisysPacket(InjectedHciPacketType.Command, collectorPacket, 8, collectorPacketLength - 8);
                        }
                        OutPutString = string.Empty;
                    }
                    else if (3 == BtsnoopFlagFirst)
                    {
                        collectorPacket[7] &= TRACE_PKT_TYPE_BINARY;
                        if (UseSnoopFile == true)
                        {
                            btsnoop.btsnoop_hci_evt(collectorPacket, collectorPacketLength);
                        }
                        if (UseEllisysInjection && UseSnoopFile)
                        {
                            SendEllisysPacket(InjectedHciPacketType.Event, collectorPacket, 8, collectorPacketLength - 8);
                        }
                        OutPutString = string.Empty;
                    }
                    else if (64 == BtsnoopFlagFirst)   //0x40
                    {
                        OutPutString = string.Empty;
                    }
                    else if (TRACE_PKT_TYPE_GATT == BtsnoopFlagFirst)
                    {
                        OutPutString = string.Empty;
                    }
                    else if (TRACE_PKT_TYPE_BTSM == BtsnoopFlagFirst)
                    {
                        OutPutString = string.Empty;
                    }
                    else if (TRACE_PKT_TYPE_BLUEFACE == BtsnoopFlagFirst)
                    {
                        OutPutString = string.Empty;
                    }
                    //BlueAPI Common Cmd Event Message Parse                
                    else if (instance.IsDecodeBuleAPIMsg == true && 9 == BtsnoopFlagFirst)
                    {
                        OutPutString += blueApiMsg.blueAPIHandleMessage(collectorPacket, collectorPacketLength);
                    }
                    else if (TRACE_PKT_TYPE_APPL == BtsnoopFlagFirst)
                    {
                        OutPutString = string.Empty;
                    }
                    //Trace Raw Data Binary
                    else if (TRACE_PKT_TYPE_BINARY == BtsnoopFlagFirst)
                    { //TRACE_TYPE_BINARY          
                        // Each payload byte from index 8 on is appended as two lowercase hex
                        // digits without separators; for example, AB 01 gives ab01.
                        for (int i = 0; i < collectorPacketLength - 8; i++)
                        {
                            OutPutString += ((BitConverter.ToString(collectorPacket, 8 + i, 1))).ToLower();
                        }
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    
                    break;
                case traceFormat.TRACE_TYPE_STRING:
                    // String frames print bytes 7 up to the length, each byte as the char with the
                    // same code.
                    for (int i = 7; i < collectorPacketLength; i++)
                    {
                        OutPutString += ((char)collectorPacket[i]).ToString();
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA1:
                    // RAMDATA frames keep their text from byte 7, cut at the frame length by a
                    // written 0, for the legacy %s marker of the same slot. A frame with no
                    // payload saves an empty string. The raw bytes print only with ShowUndecoded,
                    // and the same holds for all eight slots.
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[0] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[0] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA1 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA2:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[1] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[1] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA2 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA3:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[2] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[2] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA3 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA4:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[3] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[3] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA4 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA5:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[4] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[4] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA5 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA6:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[5] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[5] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA6 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA7:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[6] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[6] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA7 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_RAMDATA8:
                    if (collectorPacketLength > 7)
                    {
                        collectorPacket[collectorPacketLength] = 0x00;
                        RamDataSave[7] = GetSubstringFromByteArray(collectorPacket, 7);
                    }
                    else
                    {
                        RamDataSave[7] = string.Empty;
                    }
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "RAMDATA8 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_BDADDR1:
                    // Address bytes 7 to 12 are stored reversed in slots 0 to 5 (6 to 11 for
                    // BDADDR2) and printed back from the highest slot down, so the address prints
                    // in frame order.
                    BdAddrSave[0] = collectorPacket[12];
                    BdAddrSave[1] = collectorPacket[11];
                    BdAddrSave[2] = collectorPacket[10];
                    BdAddrSave[3] = collectorPacket[9];
                    BdAddrSave[4] = collectorPacket[8];
                    BdAddrSave[5] = collectorPacket[7];
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "BD1 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                case traceFormat.TRACE_TYPE_BDADDR2:
                    BdAddrSave[6] = collectorPacket[12];
                    BdAddrSave[7] = collectorPacket[11];
                    BdAddrSave[8] = collectorPacket[10];
                    BdAddrSave[9] = collectorPacket[9];
                    BdAddrSave[10] = collectorPacket[8];
                    BdAddrSave[11] = collectorPacket[7];
                    if (ShowUndecoded == true)
                    {
                        OutPutString += "BD2 : ";
                        OutPutString += BitConverter.ToString(collectorPacket, 7, collectorPacketLength - 7);
                    }
                    else
                    {
                        OutPutString = string.Empty;
                    }
                    break;
                // PRIVEVIO frames are not subject to the module-range filter or to the
                // RealtimeDecode check that module frames get.
                case traceFormat.TRACE_TYPE_PRIVEVIO:
                    ParsePRIVEVIOMessage();
                    break;
                case traceFormat.TRACE_TYPE_Undecode:
                    // Undecoded frames print bytes 7 up to the length in the system default code
                    // page.
                    String decodedString = Encoding.Default.GetString(collectorPacket, 7, collectorPacketLength - 7);
                    //Output Non-Decoded string
                    OutPutString += decodedString;
                    break;
                default:
                    // Byte-6 values 220 to 251 are module frames, decoded only with RealtimeDecode
                    // on; an exception there empties the line and is reported. Any other value is
                    // reported as a mismatch.
                    if (MODULE_START_INDEX <= (int)traceHci && (int)traceHci < (MODULE_START_INDEX + 32) && RealtimeDecode == true)
                    {
                        try
                        {
                            ParsePRIVEVIOMessageWithModuleId((int)traceHci);
                        }
                        catch (Exception)
                        {
                            OutPutString = string.Empty;
                            stoShowErrorString("Low Stack Decoding Exception...");
                        }
                    }
                    else
                    {
                        stoShowErrorString("BBPro Trace Format Mismatched");
                    }
                    break;
            }
            // The collector resets here after every decoded frame. _endPacketCollect stays set, so
            // the next byte can still reuse a trailing sync.
            CollectorState = CState.WaitSync;
            byte zero = 0;
            collectorPacketLength = zero;
            CollectorChkSum = zero;
            CollectorData = zero;
        }

        /// <summary>
        /// Builds decoderFormat from the first eight paths of MainDlg.fileName. Each existing file
        /// is copied to the start of its region, and paths 0 and 1 set UseROMTrace and
        /// UsePatchTrace. Returns true when the image is in place or the load ran without finding
        /// any file. Returns false when a file could not be read, or for format 0xF9. Entries 8 and
        /// 9 are the index tables and are not loaded here.
        /// </summary>
        private static bool ReLoadDecoderFile(traceFormat format)
        {
            if (reloadTraceResult)
            {
                return true;
            }

            BinaryReader inputReader = null;
            int fileNum = 0;
            string[] pathStr = { "", "", "", "", "", "", "", "", "", "" };
            MainDlg.fileName.CopyTo(pathStr, 0);
            // The default layout needs 0x1040000 bytes, the end of the last region in startAddr.
            decoderFormat = new byte[0x1040000];
            // Legacy formats, module formats and Bee1 streams use the smaller layout: a
            // 0x80000-byte image with boundaries from bee1StartAddr, for this load only.
            uint[] regionAddr = startAddr;
            if ((int)format >= 0 && (int)format <= 16 ||
                (int)format >= MODULE_START_INDEX && (int)format <= (MODULE_START_INDEX + 32) && format != (traceFormat)0xf9 ||
                icBee1 == "Bee1")
            {
                // Bee1 region sizes: 0x20000 bytes for region 0, then 0x8000, 0x8000, 0x10000,
                // 0x20000, 0x8000, 0x8000 and 0x10000.
                uint[] bee1StartAddr = new uint[] { 0x0, 0x20000, 0x28000, 0x30000, 0x40000, 0x60000, 0x68000, 0x70000, 0x80000 };
                // switch patch1 and patch0 files' position
                string tempN = pathStr[1];
                // After the rotation, path 2 fills region 1, path 3 region 2 and path 1 region 3;
                // UsePatchTrace still follows whichever file lands at index 1.
                pathStr[1] = pathStr[2];
                pathStr[2] = pathStr[3];
                pathStr[3] = tempN;
                regionAddr = bee1StartAddr;

                decoderFormat = new byte[0x80000];
            }
            else if (format == (traceFormat)(0xf9))
            {
                // 0xF9 in a stream not marked Bee1 loads nothing and leaves the empty default-size
                // image from above. The flag stays false, so the following frames try again.
                reloadTraceResult = false;
                return false;
            }
          
            // regionAddr.Count() - 1 is eight in both layouts, one file per region.
            while (fileNum < regionAddr.Count() - 1)
            {
                if (File.Exists(pathStr[fileNum]))
                {
                    var fileInfo = new FileInfo(pathStr[fileNum]);
                    long fileLen = fileInfo.Length;
                    // The buffer has the region's size and the read asks for the whole file, so a
                    // file longer than its region makes Read throw. The catch reports it and
                    // returns false.
                    var fileBytes = new byte[(int)(regionAddr[fileNum + 1] - regionAddr[fileNum])];
                    inputReader = new BinaryReader(File.Open(pathStr[fileNum], FileMode.Open));
                    try
                    {
                        inputReader.Read(fileBytes, 0, (int)fileLen);
                    }
                    catch (Exception)
                    {
                        stoDelegateDic[CmdLineOperation.CmdWithUI]("Exception caught, maybe one of the .trace files is too large to read!");
                        inputReader.Close();
                        return false;
                    }
                    // The whole region-size buffer is copied, so bytes past the end of the file
                    // are zeros up to the next region.
                    fileBytes.CopyTo(decoderFormat, regionAddr[fileNum]);
                    reloadTraceResult = true;
                    inputReader.Close();
                    if (fileNum == 0)
                    {
                        MainDlg.UseROMTrace = true;
                    }
                    else if (fileNum == 1)
                    {
                        MainDlg.UsePatchTrace = true;
                    }
                }
                else
                {
                    if (fileNum == 0)
                    {
                        MainDlg.UseROMTrace = false;
                    }
                    else if (fileNum == 1)
                    {
                        MainDlg.UsePatchTrace = false;
                    }
                }
                fileNum++;
            }
            // With no file found the caption reports the failure, but the flag is still set, so
            // later frames do not retry.
            if (reloadTraceResult)
            {
                return reloadTraceResult;
            }
            instance.StoSetCaption("Reload trace file Failed - Debug Analyzer");
            reloadTraceResult = true;
            return reloadTraceResult;
        }

        /// <summary>
        /// Runs one byte through PaketCollector. On a complete frame it builds the line prefix,
        /// makes sure the trace image is loaded, decodes, prints and logs the line. In live mode it
        /// then removes everything consumed, frame and stamp included, from the shared buffer; file
        /// mode only resets ProcessToHere. Log files are created on first use, named by port and
        /// time for live data and after the .bin name for files.
        /// </summary>
        static void Decoder(byte newData, bool bRealTime)
        {
            if (PaketCollector(newData, bRealTime) == true)
            {
                if (UseLineNumbers == true && UseTimeStamp)
                {
                    OutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5}", LineNumber);
                    // Bytes 1 to 18 of the stamp are MM-dd#HH:mm:ss.fff; the spaces that
                    // PreDecoder put at both ends are left out.
                    OutPutString += " " + Encoding.UTF8.GetString(timeArrFromDecoder, 1, 18) + " ";
                }
                else if (UseLineNumbers == true)
                {
                    OutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} ", LineNumber);
                }
                else if (UseTimeStamp == true)
                {
                    OutPutString = string.Empty;
                    OutPutString += Encoding.UTF8.GetString(timeArrFromDecoder, 1, 18);
                }
                else
                {
                    OutPutString = string.Empty;
                }

                #region Reload Trace File at Runtime
                // The first frame that reaches this point loads the image, and its byte 6, or a
                // Bee1 mark, decides the layout.
                if (reloadTraceResult == false)
                {
                    ReLoadDecoderFile((traceFormat)collectorPacket[6]);
                }
                #endregion 

                PaketDecoder();

                // Only non-empty lines take a line number, so dropped frames leave no gaps in the
                // numbering.
                if (OutPutString.Length > 0)
                {
                    LineNumber++;
                }
                if (instance != null && OutPutString.Length > 0)
                {
                    instance.OutputToListBox(OutPutString, IsDSPLog);
                }
                else
                {
                    errorOutPutString = string.Empty;
                }
                if (bRealTime)
                {
                    if (UseLogFile && logFile == null && RealtimeDecode == true)
                    {
                        s_fileName = Program.saveFilePath + "\\" + string.Format(CultureInfo.InvariantCulture, Port + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        logFile = new StreamWriter(s_fileName);
                    }
                    if (UseLogFile && OutPutString.Length > 0 && RealtimeDecode == true)
                    {
                        logFile.WriteLine(OutPutString);                  
                        logFile.Flush();
                    }
                    //Normal Log Cut
                    if (UseLogFile && UseRawFile && _cutLogFile == true && RealtimeDecode == true)
                    {
                        // A cut needs logging, the raw file and real-time decoding. The old log
                        // closes and a new one named by the current time opens, once per marker.
                        logFile.Close();
                        logFile = null;
                        s_fileName = Program.saveFilePath + "\\" + string.Format(CultureInfo.InvariantCulture, Port + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".log";
                        logFile = new StreamWriter(s_fileName);
                        _cutLogFile = false;
                    }
                    // All bytes consumed for this frame, including any cut markers before it, are
                    // dropped, so index 0 is again the next unread byte.
                    lock (s_serStoBuffer)
                    {
                        s_serStoBuffer.RemoveRange(0, ProcessToHere);
                    }
                    lock (MainDlg._decodeTimerLocker)
                    {
                        _decodeDataCount += ProcessToHere;
                    }
                    ProcessToHere = 0;
                }
                else
                {
                    // In file mode nothing advanced ProcessToHere; it is cleared only to keep the
                    // same state as the live path.
                    ProcessToHere = 0;
                    if (UseLogFile && logFile == null && RealtimeDecode == true)
                    {
                        //Save as binary file name
                        s_fileName = Program.saveFilePath + "\\" + "File_Decode_" + Path.GetFileName(binFileName) + ".log";
                        logFile = new StreamWriter(s_fileName);
                    }

                    if (UseLogFile && OutPutString.Length > 0 && RealtimeDecode == true)
                    {
                        logFile.WriteLine(OutPutString);
                        logFile.Flush();
                    }
                }
            }
        }

        /// <summary>
        /// Decode-thread body. It consumes the shared buffer one byte at a time at ProcessToHere,
        /// sleeping 10 ms whenever it has caught up with the read thread, until StoDecoderStop
        /// clears _decoderContinue. On exit it resets the collector and clears reloadTraceResult,
        /// so the next session reloads the trace image.
        /// </summary>
        private static void StoDecodeThread()
        {
            Trace.TraceInformation("StoDecodeThread++");          
            while (_decoderContinue)
            {
                if (ProcessToHere < s_serStoBuffer.Count)
                {
                    Decoder(Convert.ToByte(s_serStoBuffer[ProcessToHere], CultureInfo.InvariantCulture), true);
                }

                else if (ProcessToHere == s_serStoBuffer.Count)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    Trace.TraceInformation(string.Format(CultureInfo.CurrentCulture, "ProcessToHere={0:d}, count={1:d}", ProcessToHere, s_serStoBuffer.Count));
                }
            }

            reloadTraceResult = false;
            CollectorState = CState.WaitSync;
            byte zero = 0;
            CollectorChkSum = zero;
            CollectorData = zero;
            collectorPacketLength = zero;
            CollectorSeqNr = zero;
            ExpectedCollectorSeqNr = zero;
            timeArrData = 0;
            ProcessToHere = 0;
            OutPutString = "";
            Trace.TraceInformation("StoDecodeThread--");
           
        }

        /// <summary>
        /// Serial read-thread body. It creates the .bin file, starts the decode thread, opens the
        /// port and queues the 0x7E 0xFE header. It then reads up to 4096 bytes at a time and
        /// passes every byte through PreDecoder until _readContinue is cleared or the port fails.
        /// Read timeouts only loop again, and other exceptions reset the dialog and end the loop.
        /// At the end it resets the pre-collector, waits for the decode thread, which ends only
        /// after StoDecoderStop, and closes the log and raw files.
        /// </summary>
        private static void StoComReadThread()
        {           
            int serReadLength = 0;           
            if (UseRawFile)   //UseRawFile default true
            {
                binFileName = Program.saveFilePath + "\\" + string.Format(CultureInfo.InvariantCulture, Port + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".bin";
                // FileMode.CreateNew throws if a file with the same name, which has one-second
                // resolution, already exists.
                rawFile = new FileStream(binFileName, FileMode.CreateNew);
                binaryWriter = new BinaryWriter(rawFile);
            }

            _decoderThread.Start(); //DecodeThread
 
            // An open failure is reported and the dialog reset, but the thread carries on; the
            // loop then finds the port closed and ends.
            try
            {
                if (!serialPort.IsOpen)
                {
                    serialPort.Open();
                }
            }
            catch (Exception)
            {
                string StrLog = "COM Exception: Can not open ";
                StrLog += serialPort.PortName;
                StrLog += " !";
                stoDelegateDic[CmdLineOperation.CmdWithUI](StrLog);
                DecodeExceptionAction();
            }
            //write 2 byte header to .bin file (7e fe)
            VersionByteBuffer[0] = TRACE_SYNC_CODE;
            VersionByteBuffer[1] = 0xFE;
            // The header enters the shared buffer and the raw file like received bytes, so both
            // live and file decoding see it first.
            CopyToBuffer(VersionByteBuffer, 2);//s_serStoBuffer 
            if (binaryWriter != null)
            {
                binaryWriter.Write(VersionByteBuffer, 0, 2);//VersionByteBuffer
                binaryWriter.Flush();
            }           
            // DataCalcTimer runs only while the read loop does.
            MainDlg.DataCalcTimer.Start();            
            while (_readContinue)
            {
                Stopwatch sw = new Stopwatch();
                try
                {
                    var serBuffer = new byte[4096];
                    if (serialPort.IsOpen)
                    {
                        sw.Start();
                        serReadLength = serialPort.Read(serBuffer, 0, 4096);
                        
                        //Store all traffic length
                        lock (MainDlg._readTimerLocker)
                        {
                            _readDataCount += serReadLength; 
                        }
                        
                        sw.Stop();
                        TimeSpan ts = sw.Elapsed;
                        DebugAnalyser.Common.CommonClass.AppTraceVerbose(String.Format(CultureInfo.CurrentCulture, "normal elapse time ={0:f}ms.", ts.TotalMilliseconds));
                        DebugAnalyser.Common.CommonClass.AppTraceVerbose(String.Format(CultureInfo.CurrentCulture, "serReadLength={0:d}", serReadLength));
                        if (serReadLength > 0)
                        {
                            
                            int index = 0;
                            while (index < serReadLength)
                            {
                                //data collector and rearrangement
                                PreDecoder(serBuffer[index++]);
                            }
                        }
                    }                    
                    else //SerialPort is not open!?
                    {
                        serialPort = null;
                        break;
                    }
                }
                catch (TimeoutException)
                {
                    // A read timeout only means no data arrived in time; the loop continues.
                    sw.Stop();
                    TimeSpan ts = sw.Elapsed;                    
                    DebugAnalyser.Common.CommonClass.AppTraceVerbose(String.Format(CultureInfo.CurrentCulture, "timeout! elapse time ={0:f}ms.", ts.TotalMilliseconds));
                }
                catch (InvalidOperationException)
                {
                    DecodeExceptionAction();
                    break;
                }
                catch (IOException)
                {
                    DecodeExceptionAction();
                    break;
                }
                catch (Exception)
                {
                    DecodeExceptionAction();
                    break;
                }
            } //while 

            MainDlg.DataCalcTimer.Stop();

            // Resetting the pre-collector here lets the next session start at WaitSync.
            PreDecoderCollectorState = CState.WaitSync;
            byte zero = 0;
            PreDecoderCollectorChkSum = zero;
            PreDecoderCollectorData = zero;
            preDecoderCollectorPacketLength = zero;
            // The decode thread writes the log too, so it is closed once that thread has ended.
            Thread decodeThread = _decoderThread;
            if (decodeThread != null)
            {
                decodeThread.Join();
            }
            if (logFile != null)
            {
                logFile.Flush();
                logFile.Close();
                logFile = null;
            }
            if (UseRawFile)
            {
                binaryWriter.Flush();
                binaryWriter.Close();
                binaryWriter = null;
            }
            if (rawFile != null)
            {
                rawFile.Close();
            }
        }
        /// <summary>
        /// Resets the dialog after a port failure: closes the port through the dialog, sets
        /// BtnStart and puts "Start" back on the button.
        /// </summary>
        private static void DecodeExceptionAction()
        {
            instance.CloseIOPortByStoDecoder();
            instance.BtnStart = true;
            instance.SetButtonText("Start");
        }
        /// <summary>
        /// USB counterpart of StoComReadThread, with the same .bin, header, PreDecoder and shutdown
        /// steps, reading 0x1000-byte bulk transfers. Before reading it calls
        /// USBControlSetLogModule(0) and USBControlLogEnable(1). If the device cannot be opened, it
        /// reports, resets the dialog and returns at once, without the final join.
        /// </summary>
        private static void StoUsbReadThread()
        {
            int serReadLength = 0;

            if (UseRawFile == true)
            {
                binFileName = Program.saveFilePath + "\\" + string.Format(CultureInfo.CurrentCulture, "USB_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".bin";
                rawFile = new FileStream(binFileName, FileMode.CreateNew);
                binaryWriter = new BinaryWriter(rawFile);
            }

            _decoderThread.Start();

            try
            {
                // The device counts as available when it is already open or when USBDeviceOpen
                // succeeds; otherwise the thrown exception leads to the catch below.
                if (!usbPort.IsOpen() && !usbPort.USBDeviceOpen())
                {
                    throw new ArgumentException("OpenFail");
                }
            }
            catch
            {
                string StrLog = "USB Exception: Can not open!";
                stoDelegateDic[CmdLineOperation.CmdWithUI](StrLog);
                DecodeExceptionAction();
                if (binaryWriter != null)
                {
                    binaryWriter.Close();
                    binaryWriter = null;
                }
                return;
            }
            usbPort.USBControlSetLogModule(0);
            usbPort.USBControlLogEnable(1);

            VersionByteBuffer[0] = TRACE_SYNC_CODE;
            VersionByteBuffer[1] = 0xFE;
            CopyToBuffer(VersionByteBuffer, 2);//s_serStoBuffer 
            if (binaryWriter != null)
            {
                binaryWriter.Write(VersionByteBuffer, 0, 2);
                binaryWriter.Flush();
            }

            while (_readContinue)
            {
                try
                {
                    byte[] data = new byte[0x1000];
                    if (usbPort.IsOpen())
                    {
                        // USBBulkRead returns the number of bytes it placed in data, and each of
                        // those bytes goes through PreDecoder.
                        serReadLength = (int)usbPort.USBBulkRead(0x1000, ref data);
                        int index = 0;
                        while (index < serReadLength)
                        {
                            PreDecoder(data[index++]);
                        }
                    }
                    else
                    {
                        usbPort = null;
                        break;
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (InvalidOperationException)
                {
                    DecodeExceptionAction();
                    break;
                }
                catch (IOException)
                {
                    DecodeExceptionAction();
                    break;
                }
                catch (Exception)
                {
                    DecodeExceptionAction();
                    break;
                }
            }

            PreDecoderCollectorState = CState.WaitSync;
            byte zero = 0;
            PreDecoderCollectorChkSum = zero;
            PreDecoderCollectorData = zero;
            preDecoderCollectorPacketLength = zero;
            // The decode thread writes the log too, so it is closed once that thread has ended.
            Thread decodeThread = _decoderThread;
            if (decodeThread != null)
            {
                decodeThread.Join();
            }
            if (logFile != null)
            {
                logFile.Flush();
                logFile.Close();
                logFile = null;
            }
            if (UseRawFile)
            {
                binaryWriter.Flush();
                binaryWriter.Close();
                binaryWriter = null;
            }
            if (rawFile != null)
            {
                rawFile.Close();
            }
        }

        /// <summary>
        /// Read-thread side of the pipeline. It appends each byte to the shared buffer and the raw
        /// file, and tracks frame boundaries with the same state machine as PaketCollector,
        /// checking the header XOR but storing no bytes. After each frame it appends a 20-byte
        /// stamp for the decode thread and enforces the raw-file size limit. Returns true at a
        /// frame's last byte.
        /// </summary>
        private static bool PreDecoder(byte newData)
        {
            bool EndOfPaket = false;

            lock (s_serStoBuffer)
            {
                s_serStoBuffer.Add(newData);
            }
                
            // Every byte goes to the raw file as received, so the .bin file holds header, frames
            // and stamps in the order the decode thread sees them, without the cut markers.
            if (UseRawFile)
            {
                binaryWriter.Write(newData);
            }

            // Same sync reuse rule as PaketCollector, applied to the byte right after the frame,
            // so both collectors split the stream identically.
            if (newData != TRACE_SYNC_CODE && preLastData == TRACE_SYNC_CODE && _endPrePacketCollect == true)
            {
                PreDecoderCollectorState = CState.WaitLen;
                PreDecoderCollectorChkSum = TRACE_SYNC_CODE;
                PreDecoderCollectorData = 1;
            }
            else if (newData != TRACE_SYNC_CODE && preSecondToLastData == TRACE_SYNC_CODE && _endPrePacketCollect == true)
            {
                PreDecoderCollectorState = CState.WaitSeqNr;
                PreDecoderCollectorChkSum ^= TRACE_SYNC_CODE;
                PreDecoderCollectorChkSum ^= preLastData;
                preDecoderCollectorPacketLength = preLastData;
                PreDecoderCollectorData = 2;
            }
            _endPrePacketCollect = false;
            switch (PreDecoderCollectorState)
            {
                case CState.WaitSync:
                    if (newData == TRACE_SYNC_CODE)
                    {
                        PreDecoderCollectorChkSum ^= newData;
                        PreDecoderCollectorState = CState.WaitLen;
                        PreDecoderCollectorData++;
                    }
                    break;
                case CState.WaitLen:
                    // Lengths 0xFE and 0xFF reset the collector, as in PaketCollector; the session
                    // header's 0xFE lands here.
                    if (newData >= 0xFE)
                    {
                        PreDecoderCollectorState = CState.WaitSync;
                        byte zero = 0;
                        preDecoderCollectorPacketLength = zero;
                        PreDecoderCollectorChkSum = zero;
                        PreDecoderCollectorData = zero;
                    }
                    else
                    {
                        preDecoderCollectorPacketLength = newData;
                        PreDecoderCollectorChkSum ^= newData;
                        PreDecoderCollectorState = CState.WaitSeqNr;
                        PreDecoderCollectorData++;
                    }
                    break;
                case CState.WaitSeqNr:
                    PreDecoderCollectorChkSum ^= newData;
                    PreDecoderCollectorState = CState.WaitChkSum;
                    PreDecoderCollectorData++;
                    break;
                case CState.WaitChkSum:
                    if (PreDecoderCollectorChkSum == newData)
                    {
                        PreDecoderCollectorChkSum = newData;
                        PreDecoderCollectorState = CState.WaitData;
                        PreDecoderCollectorData++;
                    }
                    else
                    {
                        PreDecoderCollectorState = CState.WaitSync;
                        byte zero = 0;
                        preDecoderCollectorPacketLength = zero;
                        PreDecoderCollectorChkSum = zero;
                        PreDecoderCollectorData = zero;
                    }
                    break;
                case CState.WaitData:
                    // The count stands at 4 after the checksum, and the frame ends when it reaches
                    // the length. Example: length 12 ends at the eighth data byte.
                    PreDecoderCollectorData++;
                    if (PreDecoderCollectorData == preDecoderCollectorPacketLength - 1)
                    {
                        preSecondToLastData = newData;
                    }
                    if (PreDecoderCollectorData == preDecoderCollectorPacketLength) // Final Byte in Packet
                    {
                        EndOfPaket = true;
                        _endPrePacketCollect = true;
                        preLastData = newData;
                        byte zero = 0;
                        preDecoderCollectorPacketLength = zero;
                        PreDecoderCollectorChkSum = zero;
                        PreDecoderCollectorData = zero;
                        PreDecoderCollectorState = CState.WaitSync;
                        //Raw Data :0X7E FE 7E Time ... 7E
                        byte[] timeArr = Encoding.UTF8.GetBytes(string.Format(CultureInfo.CurrentCulture, " {0:MM-dd}#{1:HH:mm:ss.fff} ", DateTime.Now, DateTime.Now));
                        lock (s_serStoBuffer)
                        {
                            // The stamp goes into the shared buffer right after the frame's last
                            // byte, under the same lock as the byte appends, so the decode thread
                            // never sees them apart.
                            s_serStoBuffer.AddRange(timeArr);
                        }

                        if (UseRawFile)
                        {
                            binaryWriter.Write(timeArr);
                            var binFileInfo = new FileInfo(binFileName);
                            // s_fileMaxSize is in MiB: with 10 the limit is 10485760 bytes, and
                            // with 0 any non-empty file passes it. The first frame over the limit
                            // queues three 'b' bytes in the shared buffer only, which makes
                            // Decoder start a new log. The next frame over the limit starts a new
                            // .bin file with its own header, so the raw file switches one frame
                            // after the log.
                            if (binFileInfo.Length > 1048576 * s_fileMaxSize && !cutBinFile)
                            {
                                cutBinFile = true;
                                const byte end = (byte)'b';
                                lock (s_serStoBuffer)
                                {
                                    s_serStoBuffer.Add(end);//Need 3 Packets to cut one log
                                    s_serStoBuffer.Add(end);
                                    s_serStoBuffer.Add(end);
                                }
                            }
                            else if (binFileInfo.Length > 1048576 * s_fileMaxSize && cutBinFile)
                            {
                                // Closing the BinaryWriter also closes rawFile before the field is
                                // replaced with the new stream.
                                cutBinFile = false;
                                binaryWriter.Flush();
                                binaryWriter.Close();
                                binaryWriter = null;
                                binFileName = Program.saveFilePath + "\\" + string.Format(CultureInfo.InvariantCulture, Port + "_{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".bin";
                                rawFile = new FileStream(binFileName, FileMode.CreateNew);
                                binaryWriter = new BinaryWriter(rawFile);
                                binaryWriter.Write(VersionByteBuffer, 0, 2);
                                binaryWriter.Flush();
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            return EndOfPaket;
        }
    }
}
