/*
 * Writes captured packets into a btsnoop-format file. btsnoop_create_file makes a time-stamped
 * file in Program.saveFilePath and writes only the 16-byte file header. Each btsnoop_* record
 * method then appends one record through BtSnoopStream: a 24-byte header of original length,
 * included length, flags, drops and a 64-bit timestamp, followed by the caller's bytes after a
 * skipped leading header. Header values are staged in the shared frame struct and byte-swapped by
 * l_to_be, so BinaryWriter's little-endian output lands in the file big-endian.
 * btsnoop_create_file closes its writer, so BtSnoopStream must hold an open writer on the file
 * before any record method runs.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;

namespace RalveTor
{
    public class BtsnoopClass
    {
        /// <summary>
        /// All six backing fields are static, so every copy of this struct and every BtsnoopClass
        /// instance shares one set of values. The Sequential, Pack = 1 layout therefore governs no
        /// instance data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct s_btsnoop_frame_hdr
        {
            private static UInt32 length_of_origninal;
            private static UInt32 length_of_included;
            private static UInt32 flag_btsnoop;
            private static UInt32 drops;
            private static UInt32 time_btsnoop_high;
            private static UInt32 time_btsnoop_low;

            public UInt32 Length_of_origninal
            {
                get
                {
                    return length_of_origninal;
                }

                set
                {
                    length_of_origninal = value;
                }
            }
            public UInt32 Length_of_included
            {
                get
                {
                    return length_of_included;
                }
                set
                {
                    length_of_included = value;
                }
            }
            public UInt32 Flags
            {
                get
                {
                    return flag_btsnoop;
                }
                set
                {
                    flag_btsnoop = value;
                }
            }
            public UInt32 Drops
            {
                get
                {
                    return drops;
                }
                set
                {
                    drops = value;
                }

            } 
            /// <summary>
            /// High is written before Low, so the two swapped halves form the 64-bit timestamp in
            /// big-endian order.
            /// </summary>
            public UInt32 Time_btsnoop_High
            {
                get
                {
                    return time_btsnoop_high;
                }
                set
                {
                    time_btsnoop_high = value;
                }
            }
            public UInt32 Time_btsnoop_Low
            {
                get
                {
                    return time_btsnoop_low;
                }
                set
                {
                    time_btsnoop_low = value;
                }
            }
        }

        /// <summary>
        /// Public and reassignable; btsnoop_create_file opens it on a new file and closes it again
        /// after writing the header.
        /// </summary>
        public BinaryWriter BtSnoopStream;

        /// <summary>
        /// Together with WIN_BTSNOOP_EPOCH_LO this is one 64-bit constant split into halves, which
        /// file_time_to_btsnoop_ts adds to every timestamp.
        /// </summary>
        public const UInt32 WIN_BTSNOOP_EPOCH_HI = 11763491;

        public const UInt32 WIN_BTSNOOP_EPOCH_LO = 2069176960;
        public string BtSnoopPathProp
        { get { return BtSnoopPath; } set { BtSnoopPath = value; } }
        private string BtSnoopPath = "";

        /// <summary>
        /// Written once at offset 0: an eight-byte ASCII identifier ending in a zero byte, then two
        /// 32-bit values already in big-endian order, so l_to_be is not applied to it.
        /// </summary>
        private static byte[] btsnoop_header = {
           (byte)'b',(byte)'t',(byte)'s',(byte)'n',(byte)'o',(byte)'o',(byte)'p',0x00,
           0x00,0x00,0x00,0x01,0x00,0x00,0x03,0xEA
        };

        /// <summary>
        /// Flag for the fixed-offset command overload; it is widened to UInt32 and swapped before
        /// writing, like any other flag.
        /// </summary>
        private static byte flags_hci_cmd = 0x02;

        private static byte flags_hci_evt = 0x03;

        public BtsnoopClass()
        {
        }

        /// <summary>
        /// Reverses the byte order. Example: 7 (0x00000007) becomes 0x07000000, which
        /// BinaryWriter.Write(UInt32) emits low byte first as 00 00 00 07, the big-endian form of
        /// 7.
        /// </summary>
        private static UInt32 l_to_be(UInt32 x)
        {
            //!< Convert little endian to big endian 
            x = (((x) >> 24) | (((x) >> 8) & 0x0000FF00) | (((x) << 8) & 0x00FF0000) | ((x) << 24));
            return x;
        }

        public void btsnoop_create_file()
        {
            FileStream btsnoop_file_header;

            // Names carry the local time only to the second, so two calls in the same second get
            // the same path, and FileMode.Create truncates the first file.
            BtSnoopPath = Program.saveFilePath + "\\" + string.Format(CultureInfo.CurrentCulture, "btsnoop_{0:yyyy-MM-dd_HH-mm-ss}.cfa", DateTime.Now);
            btsnoop_file_header = new FileStream(BtSnoopPath, FileMode.Create);

            BtSnoopStream = new BinaryWriter(btsnoop_file_header);
            BtSnoopStream.Write(btsnoop_header, 0, 16);

            // Closing the writer also disposes the FileStream, which releases the file with only
            // the header in it.
            BtSnoopStream.Close();
        }


        /// <summary>
        /// Scratch record header; every record method sets all six values and writes them before
        /// returning.
        /// </summary>
        s_btsnoop_frame_hdr frame;

        /// <summary>
        /// Adds two 64-bit numbers given as 32-bit halves. The Out halves are value parameters, so
        /// the sum exists only in frame's swapped timestamp fields.
        /// </summary>
        public void hci_disp_add_64(UInt32 u32InLo, UInt32 u32InHi, UInt32 u32OutLo, UInt32 u32OutHi)
        {
            u32OutLo += u32InLo;

            // In the default unchecked context, unsigned addition wraps modulo 2^32, so a sum
            // below an addend means a carry. Example: 0xFFFFFFF0 + 0x20 wraps to 0x10, which is
            // below 0x20, so the high word gains 1.
            if (u32OutLo < u32InLo)
            {
                u32OutHi++;
            }
            u32OutHi += (u32InHi);
            frame.Time_btsnoop_High = l_to_be(u32OutHi);
            frame.Time_btsnoop_Low = l_to_be(u32OutLo);

        }

        /// <summary>
        /// FILETIME counts 100-nanosecond ticks. Dividing by 10 gives microseconds, which are split
        /// into halves and offset by the epoch constants.
        /// </summary>
        public void file_time_to_btsnoop_ts(Int64 filetime)
        {
            Int64 ll;
            UInt32 dwL = 0;
            UInt32 dwH = 0;
            ll = filetime;
            // The division truncates. Example: 12,345,678,901 ticks give 1,234,567,890 µs, which
            // is below 2^32, so dwH is 0 and dwL holds the whole value.
            ll /= 10;
            dwH = (UInt32)(ll >> 32);
            dwL = (UInt32)(ll & 0xffffffff);

            hci_disp_add_64(WIN_BTSNOOP_EPOCH_LO, WIN_BTSNOOP_EPOCH_HI, dwL, dwH);
        }

        /// <summary>
        /// The payload is array[headerLength] through array[packetLength - 1]. Example:
        /// packetLength 10 and headerLength 3 record length 7 and write array[3..9]. array needs at
        /// least packetLength elements, or the loop throws IndexOutOfRangeException.
        /// </summary>
        public void btsnoop_hci_cmd(byte[] array, int packetLength, int headerLength, byte paketFlg)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((UInt32)(packetLength - headerLength));
            frame.Length_of_included = l_to_be((UInt32)(packetLength - headerLength));
            frame.Flags = l_to_be(paketFlg);
            frame.Drops = l_to_be(0);

            // The order is fixed: original length, included length, flags, drops, then the 8-byte
            // timestamp, 24 bytes in all before the payload.
            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            // Fills frame's timestamp fields, so it must come before the two timestamp writes.
            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = headerLength; i < packetLength; i++)
            {
                // A null array writes no payload, though the header has already been written.
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }
            // Each record reaches the file before the call returns.
            BtSnoopStream.Flush();

        }

        /// <summary>
        /// Skips a fixed 7 bytes and uses flags_hci_cmd. The length is computed in byte arithmetic,
        /// so length 14 records 7 and writes array[7..13], and a payload never exceeds 248 bytes.
        /// </summary>
        public void btsnoop_hci_cmd(byte[] array, byte length)
        {
            // calculate and convert to big endian order


            frame.Length_of_origninal = l_to_be((byte)(length - 7));
            frame.Length_of_included = l_to_be((byte)(length - 7));
            frame.Flags = l_to_be(flags_hci_cmd);
            frame.Drops = l_to_be(0);

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = 7; i < length; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }
            BtSnoopStream.Flush();

        }


        public void btsnoop_hci_evt(byte[] array, int packetLength, int headerLength, byte paketFlg)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((UInt32)(packetLength - headerLength));
            frame.Length_of_included = l_to_be((UInt32)(packetLength - headerLength));
            frame.Flags = l_to_be(paketFlg);
            // Zero needs no swap, since it is the same in either byte order.
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = headerLength; i < packetLength; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }
            BtSnoopStream.Flush();

        }

        /// <summary>
        /// Matches btsnoop_hci_cmd(byte[], byte) except that the flag is flags_hci_evt.
        /// </summary>
        public void btsnoop_hci_evt(byte[] array, byte length)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((byte)(length - 7));
            frame.Length_of_included = l_to_be((byte)(length - 7));
            frame.Flags = l_to_be(flags_hci_evt);
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = 7; i < length; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }
            BtSnoopStream.Flush();

        }

        /// <summary>
        /// Takes a full 32-bit flag and writes the payload in one Write(array, offset, count) call,
        /// which throws ArgumentNullException on a null array. No Flush follows, so the record may
        /// stay buffered until a later Flush or Close.
        /// </summary>
        public void btsnoop_data(byte[] array, int packetLength, int headerLength, UInt32 paketFlg)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((UInt32)(packetLength - headerLength));
            frame.Length_of_included = l_to_be((UInt32)(packetLength - headerLength));
            frame.Flags = l_to_be(paketFlg);
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);
            BtSnoopStream.Write(array, headerLength, packetLength - headerLength);

        }


        /// <summary>
        /// Same fixed-offset layout as btsnoop_hci_cmd(byte[], byte), with the flag taken from
        /// is_rcvd.
        /// </summary>
        public void btsnoop_sco_data(byte[] array, byte length, byte is_rcvd)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((byte)(length - 7));
            frame.Length_of_included = l_to_be((byte)(length - 7));
            frame.Flags = l_to_be(is_rcvd);
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = 7; i < length; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }

            BtSnoopStream.Flush();

        }

        /// <summary>
        /// The body is identical to btsnoop_sco_data.
        /// </summary>
        public void btsnoop_acl_data(byte[] array, byte length, byte is_rcvd)
        {
            // calculate and convert to big endian order
            frame.Length_of_origninal = l_to_be((byte)(length - 7));
            frame.Length_of_included = l_to_be((byte)(length - 7));
            frame.Flags = l_to_be(is_rcvd);
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = 7; i < length; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }

            BtSnoopStream.Flush();

        }


        /// <summary>
        /// Lengths and flags are swapped, as in the other record writers, so they reach the file
        /// big-endian.
        /// </summary>
        public void btsnoop_hci_message(byte[] array, int packetLength, int headerLength, int dir)
        {
            frame.Length_of_origninal = l_to_be((UInt32)(packetLength - headerLength));
            frame.Length_of_included = l_to_be((UInt32)(packetLength - headerLength));
            // dir is cast to UInt32 first, so a direction of 1 is written as 00 00 00 01.
            frame.Flags = l_to_be((UInt32)dir);
            frame.Drops = 0;

            BtSnoopStream.Write(frame.Length_of_origninal);
            BtSnoopStream.Write(frame.Length_of_included);
            BtSnoopStream.Write(frame.Flags);
            BtSnoopStream.Write(frame.Drops);

            file_time_to_btsnoop_ts(System.DateTime.Now.ToFileTimeUtc());

            BtSnoopStream.Write(frame.Time_btsnoop_High);
            BtSnoopStream.Write(frame.Time_btsnoop_Low);

            for (int i = headerLength; i < packetLength; i++)
            {
                if (array == null)
                {
                }
                else
                {
                    BtSnoopStream.Write(array[i]);
                }
            }

            BtSnoopStream.Flush();

        }

        /// <summary>
        /// use for test 
        /// </summary>
        /// <param name="array"></param>
        public void btsnoop_test(byte[] array)
        {
            // Fills array[0..13] with 1 through 14, so the record has length 7 and its payload is
            // the bytes 8 through 14. array needs at least 14 elements.
            byte length = 14;

            for (int i = 0; i < length; i++)
            {
                if (array != null)
                {
                    array[i] = (byte)(i + 1);
                }
            }
            btsnoop_hci_cmd(array, length);
        }




    }
}
