/*
 * Turns one raw event buffer into a single readable log line. blueAPIHandleMessage reads a 16-bit
 * opcode from bytes 8 and 9 and runs the matching case, which reads each field from a fixed byte
 * position with the 16- and 32-bit readers, the address formatter or the hex dumper. The nested
 * enums supply the opcode values and the names printed in parentheses beside numeric codes; the
 * nested structs only hold decoded fields between reading and formatting. The text is built in a
 * static field that each call clears first and then returns, so all instances share it.
 * Variable-length payloads are dumped as hex and stop at buffer index 128.
 */
using System;

using System.Globalization;


namespace RalveTor
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. It keeps no instance
    /// state of its own; its one instance method writes into a static field, so the result is the
    /// same whichever instance is used.
    /// </summary>
    class BlueAPIMsg
    {
        /// <summary>
        /// Absolute buffer index at which the offset overload of byteToHexStr stops and appends an
        /// ellipsis. It limits the position in the whole message, not the number of bytes printed,
        /// so a dump starting at index 100 shows at most 28 bytes (100 through 127) whatever length
        /// is requested.
        /// </summary>
        public const int MAX_LOG_MESSAGE_LEN = 128;

        /// <summary>
        /// Holds the text that blueAPIHandleMessage builds. Being static, it is shared by every
        /// instance of the class; each call sets it to empty, appends the module tag and the text
        /// of one case, and returns it.
        /// </summary>
        private static string blueApiOutPutString = "";

        /// <summary>
        /// Reads two bytes as a 16-bit value, with the byte at offset as the low half and the next
        /// byte as the high half. Example: bytes 0x34 then 0x12 at offset 20 give 0x1234. The
        /// offset is a byte, so only starting positions 0 to 255 can be given, and offset + 1 must
        /// lie inside the array or indexing throws IndexOutOfRangeException.
        /// </summary>
        public static UInt16 BigEndianToLittleEndian16 (byte[] array, byte offset)
        {
            return (UInt16)((array[offset] & 0xff) | ((array[offset + 1] << 8) & 0xff00));
        }

        /// <summary>
        /// Builds a 32-bit value from four consecutive bytes, lowest first. Each byte is shifted by
        /// 0, 8, 16 or 24 bits and masked to its own lane before the four lanes are OR-ed together.
        /// Example: 0x78, 0x56, 0x34, 0x12 at offset 16 give 0x12345678. All four positions from
        /// offset to offset + 3 must exist in the array.
        /// </summary>
        public static UInt32 BigEndianToLittleEndian32 (byte [] array, byte offset)
        {
            // The shift is applied before the mask because << binds tighter than &. In the top
            // lane the int result is combined with the uint literal 0xff000000, so both widen to
            // long. Example: byte 0xFF shifted by 24 is the negative int -16777216; masking in
            // long keeps 0xFF000000, and the cast gives 4278190080.
            return
                ((UInt32)(array[offset]     & 0xff)       |
                 ((UInt32)(array[offset+1] << 8 & 0xff00)) |
                 ((UInt32)(array[offset+2] << 16 & 0xff0000)) |
                 ((UInt32)(array[offset+3] << 24 & 0xff000000)));
        }

        /// <summary>
        /// Dumps the first length bytes, each as two uppercase hex digits followed by a space,
        /// starting at index 0 with no cap. Example: {0x0A, 0xFF} with length 2 gives "0A FF ". A
        /// null array or a length of 0 gives an empty string. A length past the array's end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string byteToHexStr(byte[] bytes, ushort length)
        {
            string str = "";

            if (bytes != null)
            {
                for (int i = 0; i < length; i++)
                {
                    str += bytes[i].ToString("X2", CultureInfo.CurrentCulture) + " ";
                }
            }
            return str;
        }

        /// <summary>
        /// Dumps length bytes starting at offset in the same two-digit, space-separated form.
        /// Before reading, it checks each absolute index i + offset against MAX_LOG_MESSAGE_LEN.
        /// Reaching 128 appends "..." and returns at once. Example: offset 120 and length 16 print
        /// the eight bytes at 120 through 127, then "...". An offset already at 128 or more gives
        /// only "..." when length is non-zero. A null array or a zero length gives an empty string.
        /// </summary>
        public static string byteToHexStr(byte[] bytes, ushort length, ushort offset)
        {
            string str = "";

            if (bytes != null)
            {
                for (int i = 0; i < length; i++)
                {
                    // The check comes before the read, so no index from 128 up is ever touched. In
                    // a buffer of at least 128 bytes this keeps the dump in range even when offset
                    // plus length runs past the end.
                    if ((i + offset) >= MAX_LOG_MESSAGE_LEN)
                    {
                        str += "...";
                        return str;
                    }
                    str += (bytes[i + offset]).ToString("X2",CultureInfo.CurrentCulture);
                    str += " ";
                }
            }
            return str;
        }

        /// <summary>
        /// Formats six bytes starting at offset as a colon-separated lowercase hex address. The
        /// bytes are printed in reverse, so the byte at offset + 5 comes first. Example: 11 22 33
        /// 44 55 66 at offset 12 give "66:55:44:33:22:11". Indexes offset through offset + 5 must
        /// exist in the array.
        /// </summary>
        public static string byteToAddr(byte[] bytes, byte offset)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0:x2}:{1:x2}:{2:x2}:{3:x2}:{4:x2}:{5:x2}", bytes[offset+5], bytes[offset + 4], bytes[offset + 3], bytes[offset + 2], bytes[offset + 1], bytes[offset+0]);
        }

        /// <summary>
        /// Decodes one message into text. Each case reads its fields from fixed positions, mostly
        /// from index 12 on, stores them in a local struct, looks up enum names with Enum.GetName
        /// and appends one formatted text. Enum.GetName returns null for a value with no named
        /// member, and String.Format prints a null argument as nothing, so an unknown cause shows
        /// as empty parentheses after its number. Each case indexes the array directly, so the
        /// buffer must cover every position that case reads; otherwise IndexOutOfRangeException is
        /// thrown.
        /// </summary>
        public string blueAPIHandleMessage(byte[] array, byte length)
        {
            // Byte 8 is the low half and byte 9 the high half. Example: 0x0C and 0x00 give 12, the
            // ACL status case. The result lies between 0 and 65535; any value outside 1 to 123,
            // the range TBlueApiOpCodes covers, goes to the default case.
            int command = (array[9] << 8 )+ array[8];
            // Clearing comes first because the static field still holds the previous call's text.
            blueApiOutPutString = string.Empty;
            // Every returned string starts with this tag, even for opcodes that append nothing
            // after it.
            blueApiOutPutString += "[MODULE_BLUEAPI]";

            // Enum values given to {n:x} use the enum's own hexadecimal format. It pads to the
            // four digits of the ushort underlying type and uses uppercase. Plain UInt16, UInt32
            // and byte fields print lowercase without padding. Example: a cause of 0 prints as
            // 0x0000, while a local_MDL_ID of 0x1A prints as 0x1a.
            switch (command)
            {
                // Opcode 1. The address is at 12–17, the remote address type at 18 and the local
                // address type at 19. Eight 16-bit timing values follow at 20, 22 and so on up to
                // 34, each with the low byte first. Example: bytes 20 and 21 holding 0x60 and 0x00
                // give a scanInterval of 0x60.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_CONNECT_MDL_REQ:
                    {
                        string addr = "";
                        string remoteBD_TypeName = "";
                        string localBD_TypeName = "";

                        TBlueAPI_ConnectMDLReq connectMDLReq = new TBlueAPI_ConnectMDLReq();

                        // Casting a byte to an enum never fails. The numeric value is kept even
                        // when no member matches, and only the name lookup comes back empty.
                        connectMDLReq.remote_BD_Type = (TBlueAPI_RemoteBDType)array[18];
                        connectMDLReq.local_BD_Type = (TBlueAPI_LocalBDType)array[19];
                        connectMDLReq.gatt.scanInterval = BigEndianToLittleEndian16(array, 20);
                        connectMDLReq.gatt.scanWindow = BigEndianToLittleEndian16(array, 22);
                        connectMDLReq.gatt.scanTimeout = BigEndianToLittleEndian16(array, 24);
                        connectMDLReq.gatt.connIntervalMin = BigEndianToLittleEndian16(array, 26);
                        connectMDLReq.gatt.connIntervalMax = BigEndianToLittleEndian16(array, 28);
                        connectMDLReq.gatt.connLatency = BigEndianToLittleEndian16(array, 30);
                        connectMDLReq.gatt.supervisionTimeout = BigEndianToLittleEndian16(array, 32);
                        connectMDLReq.gatt.CE_Length = BigEndianToLittleEndian16(array, 34);

                        addr = byteToAddr(array, 12);
                        // A remote type byte of 1 has no member in TBlueAPI_RemoteBDType. The
                        // lookup returns null and the log shows empty parentheses after 0x0001.
                        remoteBD_TypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), connectMDLReq.remote_BD_Type);
                        localBD_TypeName = System.Enum.GetName(typeof(TBlueAPI_LocalBDType), connectMDLReq.local_BD_Type);

                        // The format string is split into concatenated literals, which the
                        // compiler joins into one constant. Placeholders 0 to 12 run across all
                        // the pieces, so a field added here must take the next number and a
                        // matching argument.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventConnectMDLReq: " +
                        "addr[{0}] " +
                        "remote_BD_Type: 0x{1:x}({2}) " +
                        "local_BD_Type: 0x{3:x}({4}) " +
                        "scanInterval: 0x{5:x} " +
                        "scanWindow: 0x{6:x} " +
                        "scanTimeout: 0x{7:x} " +
                        "connIntervalMin: 0x{8:x} " +
                        "connIntervalMax: 0x{9:x} " +
                        "connLatency: 0x{10:x} " +
                        "supervisionTimeout: 0x{11:x} " +
                        "CE_Length: 0x{12:x}",
                        addr,
                        connectMDLReq.remote_BD_Type, remoteBD_TypeName,
                        connectMDLReq.local_BD_Type, localBD_TypeName,
                        connectMDLReq.gatt.scanInterval,
                        connectMDLReq.gatt.scanWindow,
                        connectMDLReq.gatt.scanTimeout,
                        connectMDLReq.gatt.connIntervalMin,
                        connectMDLReq.gatt.connIntervalMax,
                        connectMDLReq.gatt.connLatency,
                        connectMDLReq.gatt.supervisionTimeout,
                        connectMDLReq.gatt.CE_Length);
                    }
                    break;

                // Opcode 2. The address is at 12–17, the remote type at 18, local_MDL_ID at 20–21
                // and the cause at 22; byte 19 is skipped. Example: bytes 20–22 holding 0x05,
                // 0x00, 0x00 give local_MDL_ID 0x5 and cause 0x0000 (blueAPI_CauseSuccess).
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_CONNECT_MDL_RSP:
                    {
                        string addr = "";
                        string causeStr = "";
                        string remoteBDTypeName = "";

                        TBlueAPI_ConnectMDLRsp connectMDLRsp = new TBlueAPI_ConnectMDLRsp();

                        addr = byteToAddr(array, 12); ;
                        connectMDLRsp.remote_BD_type = (TBlueAPI_RemoteBDType)array[18];
                        connectMDLRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 20);
                        connectMDLRsp.cause = (TBlueAPI_Cause)array[22];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), connectMDLRsp.cause);
                        remoteBDTypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), connectMDLRsp.remote_BD_type);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventConnectMDLRsp: remote_BD[{0}] remote_BD_type: 0x{1:x}({2}) local_MDL_ID: 0x{3:x} cause: 0x{4:x}({5})", addr, connectMDLRsp.remote_BD_type, remoteBDTypeName, connectMDLRsp.local_MDL_ID, connectMDLRsp.cause, causeStr);
                    }
                    break;

                // Opcodes 3, 4 and 5 share one layout: local_MDL_ID at 12–13 and a one-byte cause
                // at 14. Only their labels differ. Example: 0x01, 0x00, 0x07 give ID 0x1 with
                // cause 7, blueAPI_CauseConnectionLost.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DISCONNECT_MDL_REQ:
                    {
                        string causeStr = "";
                        TBlueAPI_DisconnectMDLReq disconnectMDLReq = new TBlueAPI_DisconnectMDLReq();
                        disconnectMDLReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        disconnectMDLReq.cause = (TBlueAPI_Cause)array[14];
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), disconnectMDLReq.cause);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectMDLReq: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", disconnectMDLReq.local_MDL_ID, disconnectMDLReq.cause, causeStr);
                    }
                    break;

                // Opcode 4 uses the same positions as opcode 3: ID at 12, cause at 14. A change to
                // one of these three cases should be checked against the other two.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DISCONNECT_MDL_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_DisconnectMDLRsp disconnectMDLRsp = new TBlueAPI_DisconnectMDLRsp();
                        disconnectMDLRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        disconnectMDLRsp.cause = (TBlueAPI_Cause)array[14];
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), disconnectMDLRsp.cause);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectMDLRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", disconnectMDLRsp.local_MDL_ID, disconnectMDLRsp.cause, causeStr);
                    }
                    break;

                // Opcode 5 is the third case on the ID-at-12, cause-at-14 layout.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DISCONNECT_MDL_IND:
                    {
                        string causeStr = "";
                        TBlueAPI_DisconnectMDLInd disconnectMDLInd = new TBlueAPI_DisconnectMDLInd();
                        disconnectMDLInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        disconnectMDLInd.cause = (TBlueAPI_Cause)array[14];
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), disconnectMDLInd.cause);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectMDLInd: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", disconnectMDLInd.local_MDL_ID, disconnectMDLInd.cause, causeStr);
                    }
                    break;

                // Opcode 6 carries only local_MDL_ID at 12–13; no cause is read.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DISCONNECT_MDL_CONF:
                    {
                        TBlueAPI_DisconnectMDLConf disconnectMDLConf = new TBlueAPI_DisconnectMDLConf();
                        disconnectMDLConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectMDLConf: local_MDL_ID: 0x{0:x}", disconnectMDLConf.local_MDL_ID);
                    }
                    break;
                // Opcode 7. The address is at 12–17, the remote type at 18 and local_MDL_ID at
                // 20–21; byte 19 is skipped. This is the layout of opcode 2 without its cause
                // byte.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_CREATE_MDL_IND:
                    {
                        string addr = "";
                        string remoteBDTypeName = "";
                        TBlueAPI_CreateMDLInd createMDLInd = new TBlueAPI_CreateMDLInd();
                        addr = byteToAddr(array, 12); 
                        createMDLInd.remote_BD_type = (TBlueAPI_RemoteBDType)array[18];
                        createMDLInd.local_MDL_ID = BigEndianToLittleEndian16(array, 20);

                        remoteBDTypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), createMDLInd.remote_BD_type);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateMDLInd: remote_BD[{0}] remote_BD_type: 0x{1:x}({2}) local_MDL_ID: 0x{3:x}", addr, createMDLInd.remote_BD_type, remoteBDTypeName, createMDLInd.local_MDL_ID);
                    }
                    break;

                // Opcode 8. local_MDL_ID is at 12–13, a one-byte credit count at 14 and the cause
                // at 15. The credit count stays a plain byte, so 10 prints as 0xa, while the
                // enum-typed cause prints padded.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_CREATE_MDL_CONF:
                    {

                        string causeStr = "";

                        TBlueAPI_CreateMDLConf createMDLConf = new TBlueAPI_CreateMDLConf();

                        createMDLConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        createMDLConf.maxTPDUusCredits = array[14];
                        createMDLConf.cause = (TBlueAPI_Cause)array[15];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), createMDLConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateMDLConf: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "maxTPDUusCredits: 0x{1:x} " +
                            "cause: 0x{2:x}({3})", 
                            createMDLConf.local_MDL_ID, 
                            createMDLConf.maxTPDUusCredits, 
                            createMDLConf.cause, 
                            causeStr);
                    }
                    break;

                // Opcode 9. Four 16-bit values sit at 12, 14, 16 and 18, followed by a one-byte
                // credit count at 20. Example: bytes 18–19 holding 0x00, 0x01 give a maxTPDUSize
                // of 0x100.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_CONNECT_MDL_INFO:
                    {
                        TBlueAPI_ConnectMDLInfo connectMDLInfo = new TBlueAPI_ConnectMDLInfo();

                        connectMDLInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        connectMDLInfo.dsPoolID = BigEndianToLittleEndian16(array, 14);
                        connectMDLInfo.dsDataOffset = BigEndianToLittleEndian16(array, 16);
                        connectMDLInfo.maxTPDUSize = BigEndianToLittleEndian16(array, 18);
                        connectMDLInfo.maxTPDUdsCredits = array[20];

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventConnectMDLInfo: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "dsPoolID: 0x{1:x} " +
                            "dsDataOffset: 0x{2:x} " +
                            "maxTPDUSize: 0x{3:x} " +
                            "maxTPDUdsCredits: 0x{4:x}",
                            connectMDLInfo.local_MDL_ID,
                            connectMDLInfo.dsPoolID,
                            connectMDLInfo.dsDataOffset,
                            connectMDLInfo.maxTPDUSize,
                            connectMDLInfo.maxTPDUdsCredits);
                    }
                    break;

                // Opcode 10 carries only local_MDL_ID at 12–13.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DELETE_MDL_INFO:
                    {
                        TBlueAPI_DeleteMDLInfo deleteMDLInfo = new TBlueAPI_DeleteMDLInfo();

                        deleteMDLInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeleteMDLInfo: local_MDL_ID: 0x{0:x}", deleteMDLInfo.local_MDL_ID);
                    }
                    break;

                // Opcode 11. The address is at 12–17, local_MCL_ID at 18–19 and the status at 20.
                // TBlueAPI_MCLStatus names only 1, 3, 6–9 and 12, so a status of 2 prints with
                // empty parentheses.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_MCL_STATUS_INFO:
                    {
                        string addr = "";
                        string statusStr = "";

                        TBlueAPI_MCLStatusInfo mclInfo = new TBlueAPI_MCLStatusInfo();

                        addr = byteToAddr(array, 12);
                        mclInfo.local_MCL_ID = BigEndianToLittleEndian16(array, 18);
                        mclInfo.status = (TBlueAPI_MCLStatus)array[20];

                        statusStr = System.Enum.GetName(typeof(TBlueAPI_MCLStatus), mclInfo.status);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventMCLStatusInfo: remote_BD[{0}] local_MCL_ID: 0x{1:x} status: 0x{2:x}({3})", addr, mclInfo.local_MCL_ID, mclInfo.status, statusStr);
                    }
                    break;

                // Opcode 12. The address at 12–17, remote type at 18 and status at 19 form the
                // fixed part. Which further fields follow depends on the status, handled by the
                // inner switch below.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_ACL_STATUS_INFO:
                    {
                        string addr = "";
                        string remoteBDTypeName = "";
                        string statusStr = "";

                        TBlueAPI_ACLStatusInfo aclInfo = new TBlueAPI_ACLStatusInfo();

                        addr = byteToAddr(array, 12);
                        aclInfo.remote_BD_type = (TBlueAPI_RemoteBDType)array[18];
                        aclInfo.status = (TBlueAPI_ACLStatus)array[19];

                        remoteBDTypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), aclInfo.remote_BD_type);
                        statusStr = System.Enum.GetName(typeof(TBlueAPI_ACLStatus), aclInfo.status);


                        // The fixed text ends with a space, so anything the inner switch appends
                        // reads as a continuation of the same line.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventACLStatusInfo: " +
                            "remote_BD[{0}] remote_BD_type: 0x{1:x}({2}) status: 0x{3:x}({4}) ",
                            addr,
                            aclInfo.remote_BD_type,
                            remoteBDTypeName,
                            aclInfo.status,
                            statusStr);

                        // The switch is on the enum-typed status. Statuses 1 and 13 add nothing.
                        // Statuses 3–6 and 8 read key data at 20–21, and status 9 reads a resolved
                        // address. Every other value, including 7 and values with no member, goes
                        // to default and adds nothing.
                        switch (aclInfo.status)
                        {
                            case (TBlueAPI_ACLStatus.blueAPI_ACLConnectedActive):
                            case (TBlueAPI_ACLStatus.blueAPI_ACLConnectedLinkStatus):
                                //no further event params
                                break;
                            case (TBlueAPI_ACLStatus.blueAPI_ACLAuthenticationStarted):
                            case (TBlueAPI_ACLStatus.blueAPI_ACLAuthenticationSuccess):
                            case (TBlueAPI_ACLStatus.blueAPI_ACLAuthenticationFailure):
                            case (TBlueAPI_ACLStatus.blueAPI_ACLConnectionEncrypted):
                            case (TBlueAPI_ACLStatus.blueAPI_ACLConnectionNotEncrypted):
                                {
                                    string keyTypeName = "";

                                    // The key type is at 20 and the key size at 21. Example:
                                    // status 4 with bytes 5 and 16 appends keyType
                                    // 0x0005(blueAPI_KeyType_Authenticated) and keySize 0x10.
                                    TBlueAPI_ACLStatusParamAuth paramAuth = new TBlueAPI_ACLStatusParamAuth();
                                    paramAuth.keyType = (TBlueAPI_KeyType)array[20];
                                    paramAuth.keySize = array[21];

                                    keyTypeName = System.Enum.GetName(typeof(TBlueAPI_KeyType), paramAuth.keyType);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "keyType: 0x{0:x}({1}) keySize: 0x{2:x}", paramAuth.keyType, keyTypeName, paramAuth.keySize);
                                }
                                break;
                            case (TBlueAPI_ACLStatus.blueAPI_ACLAddressResolved):
                                {
                                    string resolvedBd = "";
                                    string resolvedBdTypeName = "";

                                    TBlueAPI_ACLStatusParamResolve paramResolved = new TBlueAPI_ACLStatusParamResolve();
                                    // The resolved address at 20–25 is dumped in stored order as
                                    // spaced hex by byteToHexStr, not reversed with colons by
                                    // byteToAddr. Bytes 11 22 33 44 55 66 read "11 22 33 44 55 66
                                    // " here, where byteToAddr would print 66:55:44:33:22:11. A
                                    // single 0x prefix stands before the whole run, and the
                                    // address type follows at 26.
                                    resolvedBd = byteToHexStr(array, 6, 20);
                                    paramResolved.remote_BD_type = (TBlueAPI_RemoteBDType)array[26];

                                    resolvedBdTypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), paramResolved.remote_BD_type);
                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "resolvedBd: 0x{0} resolvedBdType: 0x{1:x}({2}) ", resolvedBd, paramResolved.remote_BD_type, resolvedBdTypeName);
                                }
                                break;
                            default:
                                //no further param;
                                break;
                        }

                    }
                    break;

                // Opcode 13. Two 32-bit values sit at 12–15 and 16–19, each built lowest byte
                // first. Example: 0x01, 0x00, 0x00, 0x00 at 16 give an apiVersion of 0x1.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_REGISTER_REQ:
                    {
                        TBlueAPI_RegisterReq register = new TBlueAPI_RegisterReq();

                        register.MDHmsgHandlerCallback = BigEndianToLittleEndian32(array, 12);
                        register.apiVersion = BigEndianToLittleEndian32(array, 16);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventRegisterReq: MDHmsgHandlerCallback: 0x{0:x} apiVersion: 0x{1:x}", register.MDHmsgHandlerCallback, register.apiVersion);
                    }
                    break;

                // Opcode 14 carries a single cause byte at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_REGISTER_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_RegisterRsp registerRsp = new TBlueAPI_RegisterRsp();
                        registerRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), registerRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventRegisterRsp: cause: 0x{0:x}({1})", registerRsp.cause, causeStr);
                    }
                    break;

                // Opcode 17. The address at 12–17 is labelled local_BD in the text. systemPoolID
                // is at 36–37 and the cause at 38; bytes 18–35 are not read.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_ACT_INFO:
                    {
                        string addr = "";
                        string causeStr = "";

                        TBlueAPI_ActInfo actInfo = new TBlueAPI_ActInfo();

                        addr = byteToAddr(array, 12); ;
                        actInfo.systemPoolID = BigEndianToLittleEndian16(array, 36);
                        actInfo.cause = (TBlueAPI_Cause)array[38];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), actInfo.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventActInfo: local_BD[{0}] systemPoolID: 0x{1:x} cause: 0x{2:x}({3})", addr, actInfo.systemPoolID, actInfo.cause, causeStr);
                    }
                    break;

                // Opcode 18. The event type is at 12, a 32-bit eventInfo at 16–19 and the cause at
                // 20; bytes 13–15 are skipped. Event types 1 to 15 have names; any other value
                // shows empty parentheses.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_INTERNAL_EVENT_INFO:
                    {
                        string eventTypeName = "";
                        string causeStr = "";

                        TBlueAPI_InternalEventInfo internalEventInfo = new TBlueAPI_InternalEventInfo();

                        internalEventInfo.eventType = (TBlueAPI_InternalEventType)array[12];
                        internalEventInfo.eventInfo = BigEndianToLittleEndian32(array, 16);
                        internalEventInfo.cause = (TBlueAPI_Cause)array[20];

                        eventTypeName = System.Enum.GetName(typeof(TBlueAPI_InternalEventType), internalEventInfo.eventType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), internalEventInfo.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventInternalEventInfo: " +
                            "eventType: 0x{0:x}({1}) " +
                            "eventInfo: 0x{2:x} " +
                            "cause: 0x{3:x}({4})",
                            internalEventInfo.eventType, eventTypeName,
                            internalEventInfo.eventInfo,
                            internalEventInfo.cause, causeStr);
                    }
                    break;

                // Opcode 19. The sub-opcode at 12 selects which fields follow from position 16.
                // The inner switch has no default, so a sub-opcode of 5 or more appends nothing
                // and the result is only the module tag.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_SET_REQ:
                    {
                        string opCodeStr = "";
                        TBlueAPI_DeviceConfigOpcode opCode = (TBlueAPI_DeviceConfigOpcode)array[12];
                        // The name is looked up before the inner switch, so every sub-case can
                        // print it.
                        opCodeStr = System.Enum.GetName(typeof(TBlueAPI_DeviceConfigOpcode), opCode);
                        switch (opCode)
                        {
                            case (TBlueAPI_DeviceConfigOpcode.blueAPI_DeviceConfigDeviceName):
                                {
                                    string deviceName = "";
                                    // The device name is dumped as 40 hex bytes from index 16,
                                    // covering 16–55, not decoded as text. All of these lie below
                                    // the 128 cap, so none are cut off.
                                    deviceName = byteToHexStr(array, 40, 16);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetReq: opcode: 0x{0:x}({1}) deviceName: {2}", opCode, opCodeStr, deviceName);
                                }
                                break;
                            case (TBlueAPI_DeviceConfigOpcode.blueAPI_DeviceConfigAppearance):
                                {
                                    TBlueAPI_DeviceConfigAppearance appearance = new TBlueAPI_DeviceConfigAppearance();
                                    // For this sub-opcode the appearance value is at 16–17. The
                                    // get response of opcode 22 carries it at 14–15.
                                    appearance.appearance = BigEndianToLittleEndian16(array, 16);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetReq: opcode: 0x{0:x}({1}) appearance: 0x{2:x}", opCode, opCodeStr, appearance.appearance);
                                }
                                break;
                            case (TBlueAPI_DeviceConfigOpcode.blueAPI_DeviceConfigPerPrefConnParam):
                                {
                                    TBlueAPI_DeviceConfigPerPrefConnParam perPrefCon = new TBlueAPI_DeviceConfigPerPrefConnParam();

                                    // Four 16-bit values at 16, 18, 20 and 22, in the order the
                                    // struct declares them.
                                    perPrefCon.connIntervalMin = BigEndianToLittleEndian16(array, 16);
                                    perPrefCon.connIntervalMax = BigEndianToLittleEndian16(array, 18);
                                    perPrefCon.slaveLatency = BigEndianToLittleEndian16(array, 20);
                                    perPrefCon.supervisionTimeout = BigEndianToLittleEndian16(array, 22);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetReq: opcode: 0x{0:x}({1}) connIntervalMin: 0x{2:x} connIntervalMax: 0x{3:x} slaveLatency: 0x{4:x} supervisionTimeout: 0x{5:x}", opCode, opCodeStr, perPrefCon.connIntervalMin, perPrefCon.connIntervalMax, perPrefCon.slaveLatency, perPrefCon.supervisionTimeout);
                                }
                                break;
                            case (TBlueAPI_DeviceConfigOpcode.blueAPI_DeviceConfigSecurity):
                                {
                                    TBlueAPI_DeviceConfigSecurity security = new TBlueAPI_DeviceConfigSecurity();

                                    // A single 32-bit value at 16–19. Example: 0x40, 0xE2, 0x01,
                                    // 0x00 give 0x1e240.
                                    security.leFixedDisplayValue = BigEndianToLittleEndian32(array, 16);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetReq: opcode: 0x{0:x}({1}) leFixedDisplayValue: 0x{2:x}", opCode, opCodeStr, security.leFixedDisplayValue);
                                }
                                break;
                            case (TBlueAPI_DeviceConfigOpcode.blueAPI_DeviceConfigStore):
                                {
                                    string storeOpStr = "";
                                    TBlueAPI_DeviceConfigStore store = new TBlueAPI_DeviceConfigStore();

                                    // The bond mode is at 16 and a one-byte size at 17. Modes 0–3
                                    // have names.
                                    store.storeBondMode = (TBlueAPI_StoreBondModes)array[16];
                                    store.storeBondSize = array[17];

                                    storeOpStr = System.Enum.GetName(typeof(TBlueAPI_StoreBondModes), store.storeBondMode);

                                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetReq: opcode: 0x{0:x}({1}) storeBondMode: 0x{2:x}({3}) storeBondSize: 0x{4:x}", opCode, opCodeStr, store.storeBondMode, storeOpStr, store.storeBondSize);
                                }
                                break;
                        }
                    }
                    break;

                // Opcode 20. The sub-opcode being answered is at 12 and its cause at 13.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_SET_RSP:
                    {
                        string opCodeStr = "";
                        string causeStr = "";

                        TBlueAPI_DeviceConfigSetRsp deviceConfigSetRsp = new TBlueAPI_DeviceConfigSetRsp();

                        deviceConfigSetRsp.opCode = (TBlueAPI_DeviceConfigOpcode)array[12];
                        deviceConfigSetRsp.cause = (TBlueAPI_Cause)array[13];

                        opCodeStr = System.Enum.GetName(typeof(TBlueAPI_DeviceConfigOpcode), deviceConfigSetRsp.opCode);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), deviceConfigSetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigSetRsp: opCode: 0x{0:x}({1}) cause: 0x{2:x}({3})", deviceConfigSetRsp.opCode, opCodeStr, deviceConfigSetRsp.cause, causeStr);
                    }
                    break;

                // Opcode 21 has no fields; only a fixed label follows the module tag. Opcodes 23
                // and 25 below work the same way.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_APPEARANCE_GET_REQ:
                    {
                        blueApiOutPutString += "blueAPI_EventDeviceConfigAppearanceGetReq";
                    }
                    break;

                // Opcode 22. The cause is at 12 and the appearance at 14–15; byte 13 is skipped.
                // The appearance is stored in the nested appearance struct.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_APPEARANCE_GET_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_DeviceConfigAppearanceGetRsp deviceConfigAppearanceGetRsp = new TBlueAPI_DeviceConfigAppearanceGetRsp();
                        deviceConfigAppearanceGetRsp.cause = (TBlueAPI_Cause)array[12];
                        // Assigning through the nested field works because the outer struct is a
                        // local variable. The same assignment through a property that returns the
                        // struct would not compile.
                        deviceConfigAppearanceGetRsp.appearance.appearance = BigEndianToLittleEndian16(array, 14);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), deviceConfigAppearanceGetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDeviceConfigAppearanceGetRsp: cause: 0x{0:x}({1}) appearance: 0x{2:x}", deviceConfigAppearanceGetRsp.cause, causeStr, deviceConfigAppearanceGetRsp.appearance.appearance);
                    }
                    break;

                // Opcode 23: fixed label only.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_PER_PREF_CONN_PARAM_GET_REQ:
                    {
                        blueApiOutPutString += "blueAPI_EventDeviceConfigPerPrefConnParamGetReq";
                    }
                    break;

                // Opcode 24. The cause is at 12, then the four connection values at 14, 16, 18 and
                // 20; byte 13 is skipped. These values start two positions earlier than in the set
                // request of opcode 19, where they begin at 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_PER_PREF_CONN_PARAM_GET_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_DeviceConfigPerPrefConnParamGetRsp perPrefConGetRsp = new TBlueAPI_DeviceConfigPerPrefConnParamGetRsp();


                        perPrefConGetRsp.cause = (TBlueAPI_Cause)array[12];
                        perPrefConGetRsp.conn.connIntervalMin = BigEndianToLittleEndian16(array, 14);
                        perPrefConGetRsp.conn.connIntervalMax = BigEndianToLittleEndian16(array, 16);
                        perPrefConGetRsp.conn.slaveLatency = BigEndianToLittleEndian16(array, 18);
                        perPrefConGetRsp.conn.supervisionTimeout = BigEndianToLittleEndian16(array, 20);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), perPrefConGetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventDeviceConfigPerPrefConnParamGetRsp: " +
                            "cause: 0x{0:x}({1}) " +
                            "connIntervalMin: 0x{2:x} " +
                            "connIntervalMax: 0x{3:x} " +
                            "slaveLatency: 0x{4:x} " +
                            "supervisionTimeout: 0x{5:x}",
                            perPrefConGetRsp.cause, causeStr,
                            perPrefConGetRsp.conn.connIntervalMin,
                            perPrefConGetRsp.conn.connIntervalMax,
                            perPrefConGetRsp.conn.slaveLatency,
                            perPrefConGetRsp.conn.supervisionTimeout);

                    }
                    break;

                // Opcode 25: fixed label only.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_DEVICE_NAME_GET_REQ:
                    {
                        blueApiOutPutString += "blueAPI_EventDeviceConfigDeviceNameGetReq";
                    }
                    break;

                // Opcode 26. The cause is at 12, the name length at 14–15 and the gap at 16–17.
                // The name bytes start at 18 plus gap. Example: gap 2 and nameLength 5 dump the
                // bytes at 20–24.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DEVICE_CONFIG_DEVICE_NAME_GET_RSP:
                    {
                        string nameStr = "";
                        string causeStr = "";

                        TBlueAPI_DeviceConfigDeviceNameGetRsp deviceConfigDeviceNameGetRsp = new TBlueAPI_DeviceConfigDeviceNameGetRsp();

                        deviceConfigDeviceNameGetRsp.cause = (TBlueAPI_Cause)array[12];
                        deviceConfigDeviceNameGetRsp.nameLength = BigEndianToLittleEndian16(array, 14);
                        deviceConfigDeviceNameGetRsp.gap = BigEndianToLittleEndian16(array, 16);

                        // Both arguments are cast to ushort, so in an unchecked context a gap
                        // above 65517 wraps the start position. Example: gap 0xFFF0 plus 18 is
                        // 65538, which becomes 2. Wherever the dump starts, it still stops at
                        // absolute index 128.
                        nameStr = byteToHexStr(array, deviceConfigDeviceNameGetRsp.nameLength, (ushort)(18 + deviceConfigDeviceNameGetRsp.gap));

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), deviceConfigDeviceNameGetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventDeviceConfigDeviceNameGetRsp: " +
                            "cause: 0x{0:x}({1}) " +
                            "gap: 0x{2:x}",
                            deviceConfigDeviceNameGetRsp.cause, causeStr,
                            deviceConfigDeviceNameGetRsp.gap);

                        // nameLength is written without a 0x prefix, unlike the other fields, so a
                        // length of 16 appears as 10.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "nameLength: {0:x} " +
                            "deviceName: {1}",
                            deviceConfigDeviceNameGetRsp.nameLength,
                            nameStr);

                    }
                    break;

                // Opcode 27. The attribute count is at 12–13 and a 32-bit value at 16–19; bytes
                // 14–15 are skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SERVICE_REGISTER_REQ:
                    {
                        TBlueAPI_GATTServiceRegisterReq gattServiceRegisterReq = new TBlueAPI_GATTServiceRegisterReq();

                        gattServiceRegisterReq.nbrOfAttrib = BigEndianToLittleEndian16(array, 12);
                        gattServiceRegisterReq.pService = BigEndianToLittleEndian32(array, 16);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTServiceRegisterReq: nbrOfAttrib: 0x{0:x} pService: 0x{1:x}", gattServiceRegisterReq.nbrOfAttrib, gattServiceRegisterReq.pService);
                    }
                    break;

                // Opcode 28. A 32-bit serviceHandle is at 12–15, the cause at 16 and subCause at
                // 18–19; byte 17 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SERVICE_REGISTER_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_GATTServiceRegisterRsp gattServiceRegisterRsp = new TBlueAPI_GATTServiceRegisterRsp();

                        gattServiceRegisterRsp.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        gattServiceRegisterRsp.cause = (TBlueAPI_Cause)array[16];
                        gattServiceRegisterRsp.subCause = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattServiceRegisterRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTServiceRegisterRsp: serviceHandle: 0x{0:x} cause: 0x{1:x}({2}) subCause: 0x{3:x}", gattServiceRegisterRsp.serviceHandle, gattServiceRegisterRsp.cause, causeStr, gattServiceRegisterRsp.subCause);
                    }
                    break;

                // Opcode 29. serviceHandle is at 12–15, requestHandle at 16–19, attribIndex at 20,
                // attribLength at 22 and the gap at 24. attribLength value bytes follow from 26
                // plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_UPD_REQ:
                    {
                        string valueStr = "";
                        TBlueAPI_GATTAttributeUpdateReq gattWriteReq = new TBlueAPI_GATTAttributeUpdateReq();

                        gattWriteReq.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        gattWriteReq.requestHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteReq.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattWriteReq.attribLength = BigEndianToLittleEndian16(array, 22);
                        gattWriteReq.gap = BigEndianToLittleEndian16(array, 24);

                        // Many cases follow this pattern: variable data starts after the fixed
                        // header plus a gap read from the message. Example: gap 0 and attribLength
                        // 4 dump bytes 26–29. Gap 110 with the same length starts at 136, past the
                        // cap, so only "..." is printed.
                        valueStr = byteToHexStr(array, gattWriteReq.attribLength, (ushort)(26 + gattWriteReq.gap));

                        // The fixed fields and the data are appended in two steps, so the data
                        // always ends the line, after the length that sized it.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeUpdateReq: serviceHandle: 0x{0:x} requestHandle: 0x{1:x} attribIndex: 0x{2:x} gap: 0x{3:x}", gattWriteReq.serviceHandle, gattWriteReq.requestHandle, gattWriteReq.attribIndex, gattWriteReq.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattWriteReq.attribLength, valueStr);
                    }
                    break;

                // Opcode 30. The handles are at 12 and 16, attribIndex at 20, the cause at 22,
                // subCause at 24, the count at 26 and the gap at 28; byte 23 is skipped. The list
                // holds 8 bytes per entry, starting at 30 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_UPD_RSP:
                    {
                        string causeStr = "";
                        string listStr = "";

                        TBlueAPI_GATTAttributeUpdateRsp gattWriteRsp = new TBlueAPI_GATTAttributeUpdateRsp();

                        gattWriteRsp.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        gattWriteRsp.requestHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteRsp.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattWriteRsp.cause = (TBlueAPI_Cause)array[22];
                        gattWriteRsp.subCause = BigEndianToLittleEndian16(array, 24);
                        gattWriteRsp.count = BigEndianToLittleEndian16(array, 26);
                        gattWriteRsp.gap = BigEndianToLittleEndian16(array, 28);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattWriteRsp.cause);

                        // Example: a count of 3 gives 24 bytes, 30–53 when the gap is 0. The
                        // length 8 * count is cast to ushort, so a count of 8192 wraps to 0 and
                        // prints no list. A list reaching index 128 is cut off with "...".
                        listStr = byteToHexStr(array, (ushort)(8 * gattWriteRsp.count), (ushort)(30 + gattWriteRsp.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeUpdateRsp: serviceHandle: 0x{0:x} requestHandle: 0x{1:x} attribIndex: 0x{2:x} cause: 0x{3:x}({4}) subCause: 0x{5:x} gap: 0x{6:x}", gattWriteRsp.serviceHandle, gattWriteRsp.requestHandle, gattWriteRsp.attribIndex, gattWriteRsp.cause, causeStr, gattWriteRsp.subCause, gattWriteRsp.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " count: 0x{0:x} list: {1}", gattWriteRsp.count, listStr);
                    }
                    break;

                // Opcode 31. The handles are at 12 and 16, attribIndex at 20, the cause at 22,
                // subCause at 24, the address at 26–31 and the remote type at 32.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_UPD_STATUS_IND:
                    {
                        string addr = "";
                        string remoteBDTypeName = "";
                        string causeStr = "";

                        TBlueAPI_GATTAttributeUpdateStatusInd updateStatusInd = new TBlueAPI_GATTAttributeUpdateStatusInd();

                        updateStatusInd.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        updateStatusInd.requestHandle = BigEndianToLittleEndian32(array, 16);
                        updateStatusInd.attribIndex = BigEndianToLittleEndian16(array, 20);
                        // The cause is stored as a plain byte, not an enum, so a cause of 7 prints
                        // as 0x7 rather than 0x0007. The remote type at 32 is handled the same
                        // way.
                        updateStatusInd.cause = array[22];
                        updateStatusInd.subCause = BigEndianToLittleEndian16(array, 24);
                        updateStatusInd.remote_BD_Type = array[32];
                        addr = byteToAddr(array, 26); ;

                        remoteBDTypeName = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), updateStatusInd.remote_BD_Type);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), updateStatusInd.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeUpdateStatusInd: " +
                            "serviceHandle: 0x{0:x} " +
                            "requestHandle: 0x{1:x} " +
                            "attribIndex: 0x{2:x} " +
                            "cause: 0x{3:x}({4}) " +
                            "subCause: 0x{5:x} " +
                            "remote_BD[{6}] remote_BD_Type: 0x{7:x}({8})",
                            updateStatusInd.serviceHandle,
                            updateStatusInd.requestHandle,
                            updateStatusInd.attribIndex,
                            updateStatusInd.cause, causeStr,
                            updateStatusInd.subCause,
                            addr, updateStatusInd.remote_BD_Type, remoteBDTypeName);
                    }
                    break;

                // Opcode 32. serviceHandle is at 12–15, requestHandle at 16–19 and attribIndex at
                // 20–21.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_UPD_STATUS_CONF:
                    {
                        TBlueAPI_GATTAttributeUpdateStatusConf updateStatusConf = new TBlueAPI_GATTAttributeUpdateStatusConf();

                        updateStatusConf.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        updateStatusConf.requestHandle = BigEndianToLittleEndian32(array, 16);
                        updateStatusConf.attribIndex = BigEndianToLittleEndian16(array, 20);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeUpdateStatusConf: serviceHandle: 0x{0:x} requestHandle: 0x{1:x} attribIndex: 0x{2:x}", updateStatusConf.serviceHandle, updateStatusConf.requestHandle, updateStatusConf.attribIndex);


                    }
                    break;

                // Opcode 33. local_MDL_ID is at 12–13, a 32-bit serviceHandle at 16–19,
                // attribIndex at 20 and readOffset at 22; bytes 14–15 are skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_IND:
                    {
                        TBlueAPI_GATTAttributeReadInd gattAttributeReadInd = new TBlueAPI_GATTAttributeReadInd();

                        gattAttributeReadInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattAttributeReadInd.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        gattAttributeReadInd.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattAttributeReadInd.readOffset = BigEndianToLittleEndian16(array, 22);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadInd: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "serviceHandle: 0x{1:x} " +
                            "attribIndex: 0x{2:x} " +
                            "readOffset: 0x{3:x}",
                            gattAttributeReadInd.local_MDL_ID,
                            gattAttributeReadInd.serviceHandle,
                            gattAttributeReadInd.attribIndex,
                            gattAttributeReadInd.readOffset);
                    }
                    break;

                // Opcode 34. Here serviceHandle comes first at 12–15 and local_MDL_ID follows at
                // 16, the reverse of the read indication. The cause is at 18, subCause 20,
                // attribIndex 22, attribLength 24 and the gap 26. The value follows from 28 plus
                // gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_CONF:
                    {
                        string causeStr = "";
                        string valueStr = "";

                        TBlueAPI_GATTAttributeReadConf gattReadConf = new TBlueAPI_GATTAttributeReadConf();

                        gattReadConf.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        gattReadConf.local_MDL_ID = BigEndianToLittleEndian16(array, 16);
                        gattReadConf.cause = (TBlueAPI_Cause)array[18];
                        gattReadConf.subCause = BigEndianToLittleEndian16(array, 20);
                        gattReadConf.attribIndex = BigEndianToLittleEndian16(array, 22);
                        gattReadConf.attribLength = BigEndianToLittleEndian16(array, 24);
                        gattReadConf.gap = BigEndianToLittleEndian16(array, 26);

                        valueStr = byteToHexStr(array, gattReadConf.attribLength, (ushort)(28 + gattReadConf.gap));

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattReadConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadConf: " +
                            "serviceHandle: 0x{0:x} " +
                            "local_MDL_ID: 0x{1:x} " +
                            "cause: 0x{2:x}({3}) " +
                            "subCause: 0x{4:x} " +
                            "attribIndex: 0x{5:x} " +
                            "gap: 0x{6:x}",
                            gattReadConf.serviceHandle,
                            gattReadConf.local_MDL_ID,
                            gattReadConf.cause, causeStr,
                            gattReadConf.subCause,
                            gattReadConf.attribIndex,
                            gattReadConf.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "attribLength: 0x{0:x} " +
                            "data: {1}",
                            gattReadConf.attribLength,
                            valueStr);
                    }
                    break;

                // Opcode 35. The ID is at 12, serviceHandle at 16–19, attribIndex 20, attribLength
                // 22, handle 24, writeOffset 26 and the gap 28. The value follows from 30 plus
                // gap. Opcodes 37 and 41 use the same layout and struct.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_WRITE_IND:
                    {
                        string valueStr = "";

                        TBlueAPI_GATTAttributeWriteInd gattWriteInd = new TBlueAPI_GATTAttributeWriteInd();

                        gattWriteInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteInd.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteInd.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattWriteInd.attribLength = BigEndianToLittleEndian16(array, 22);
                        gattWriteInd.handle = BigEndianToLittleEndian16(array, 24);
                        gattWriteInd.writeOffset = BigEndianToLittleEndian16(array, 26);
                        gattWriteInd.gap = BigEndianToLittleEndian16(array, 28);

                        valueStr = byteToHexStr(array, gattWriteInd.attribLength, (ushort)(30 + gattWriteInd.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeWriteInd: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} attribIndex: 0x{2:x} handle: 0x{3:x} writeOffset: 0x{4:x} gap: 0x{5:x}", gattWriteInd.local_MDL_ID, gattWriteInd.serviceHandle, gattWriteInd.attribIndex, gattWriteInd.handle, gattWriteInd.writeOffset, gattWriteInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattWriteInd.attribLength, valueStr);
                    }
                    break;

                // Opcode 36. The ID is at 12, serviceHandle at 16–19, the cause at 20, subCause at
                // 22 and attribIndex at 24; byte 21 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_WRITE_CONF:
                    {
                        string causeStr = "";

                        TBlueAPI_GATTAttributeWriteConf gattWriteConf = new TBlueAPI_GATTAttributeWriteConf();

                        gattWriteConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteConf.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteConf.cause = (TBlueAPI_Cause)array[20];
                        gattWriteConf.subCause = BigEndianToLittleEndian16(array, 22);
                        gattWriteConf.attribIndex = BigEndianToLittleEndian16(array, 24);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattWriteConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeWriteConf: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x} attribIndex: 0x{5:x}", gattWriteConf.local_MDL_ID, gattWriteConf.serviceHandle, gattWriteConf.cause, causeStr, gattWriteConf.subCause, gattWriteConf.attribIndex);
                    }
                    break;

                // Opcode 37 uses the same positions as opcode 35; only the label differs. Example:
                // attribLength 3 and gap 0 dump bytes 30–32.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_IND:
                    {
                        string valueStr = "";
                        TBlueAPI_GATTAttributeWriteInd gattWriteInd = new TBlueAPI_GATTAttributeWriteInd();

                        gattWriteInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteInd.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteInd.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattWriteInd.attribLength = BigEndianToLittleEndian16(array, 22);
                        gattWriteInd.handle = BigEndianToLittleEndian16(array, 24);
                        gattWriteInd.writeOffset = BigEndianToLittleEndian16(array, 26);
                        gattWriteInd.gap = BigEndianToLittleEndian16(array, 28);

                        valueStr = byteToHexStr(array, gattWriteInd.attribLength, (ushort)(30 + gattWriteInd.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributePrepareWriteInd: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} attribIndex: 0x{2:x} handle: 0x{3:x} writeOffset: 0x{4:x} gap: 0x{5:x}", gattWriteInd.local_MDL_ID, gattWriteInd.serviceHandle, gattWriteInd.attribIndex, gattWriteInd.handle, gattWriteInd.writeOffset, gattWriteInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattWriteInd.attribLength, valueStr);
                    }

                    break;

                // Opcode 38 uses the positions of the read confirmation, opcode 34. serviceHandle
                // is at 12, the ID 16, the cause 18, subCause 20, attribIndex 22, attribLength 24
                // and the gap 26. The value follows from 28 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_CONF:
                    {
                        string valueStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTAttributePrepareWriteConf gattWriteConf = new TBlueAPI_GATTAttributePrepareWriteConf();

                        gattWriteConf.serviceHandle = BigEndianToLittleEndian32(array, 12);
                        gattWriteConf.local_MDL_ID = BigEndianToLittleEndian16(array, 16);
                        gattWriteConf.cause = (TBlueAPI_Cause)array[18];
                        gattWriteConf.subCause = BigEndianToLittleEndian16(array, 20);
                        gattWriteConf.attribIndex = BigEndianToLittleEndian16(array, 22);
                        gattWriteConf.attribLength = BigEndianToLittleEndian16(array, 24);
                        gattWriteConf.gap = BigEndianToLittleEndian16(array, 26);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattWriteConf.cause);
                        valueStr = byteToHexStr(array, gattWriteConf.attribLength, (ushort)(28 + gattWriteConf.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributePrepareWriteConf: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x} attribIndex: 0x{5:x} gap: 0x{6:x}", gattWriteConf.local_MDL_ID, gattWriteConf.serviceHandle, gattWriteConf.cause, causeStr, gattWriteConf.subCause, gattWriteConf.attribIndex, gattWriteConf.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattWriteConf.attribLength, valueStr);
                    }
                    break;

                // Opcode 39. The ID is at 12–13 and a one-byte flags value at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_IND:
                    {
                        TBlueAPI_GATTAttributeExecuteWriteInd gattWriteInd = new TBlueAPI_GATTAttributeExecuteWriteInd();

                        gattWriteInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteInd.flags = array[14];

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeExecuteWriteInd: local_MDL_ID: 0x{0:x} flags: 0x{1:x}", gattWriteInd.local_MDL_ID, gattWriteInd.flags);
                    }
                    break;

                // Opcode 40. The ID is at 12, the cause at 14, subCause at 16 and the handle at
                // 18; byte 15 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_CONF:
                    {
                        string causeStr = "";
                        TBlueAPI_GATTAttributeExecuteWriteConf gattWriteConf = new TBlueAPI_GATTAttributeExecuteWriteConf();


                        gattWriteConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteConf.cause = (TBlueAPI_Cause)array[14];
                        gattWriteConf.subCause = BigEndianToLittleEndian16(array, 16);
                        gattWriteConf.handle = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattWriteConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeExecuteWriteConf: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "cause: 0x{1:x}({2}) " +
                            "subCause: 0x{3:x} " +
                            "handle: 0x{4:x}",
                            gattWriteConf.local_MDL_ID,
                            gattWriteConf.cause, causeStr,
                            gattWriteConf.subCause,
                            gattWriteConf.handle);
                    }
                    break;

                // Opcode 41 uses the layout of opcode 35; its label reads WriteCommandInfo.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_WRITE_COMMAND_IND:
                    {
                        string valueStr = "";

                        TBlueAPI_GATTAttributeWriteInd gattWriteInd = new TBlueAPI_GATTAttributeWriteInd();

                        gattWriteInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattWriteInd.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        gattWriteInd.attribIndex = BigEndianToLittleEndian16(array, 20);
                        gattWriteInd.attribLength = BigEndianToLittleEndian16(array, 22);
                        gattWriteInd.handle = BigEndianToLittleEndian16(array, 24);
                        gattWriteInd.writeOffset = BigEndianToLittleEndian16(array, 26);
                        gattWriteInd.gap = BigEndianToLittleEndian16(array, 28);


                        valueStr = byteToHexStr(array, gattWriteInd.attribLength, (ushort)(30 + gattWriteInd.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeWriteCommandInfo: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} attribIndex: 0x{2:x} handle: 0x{3:x} writeOffset: 0x{4:x} gap: 0x{5:x}", gattWriteInd.local_MDL_ID, gattWriteInd.serviceHandle, gattWriteInd.attribIndex, gattWriteInd.handle, gattWriteInd.writeOffset, gattWriteInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattWriteInd.attribLength, valueStr);

                    }
                    break;

                // Opcode 42. The ID is at 12, serviceHandle at 16–19, the count at 20 and the gap
                // at 22. The entries are 4 bytes each, from 24 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_CCCD_INFO:
                    {
                        string cccdInfoStr = "";
                        TBlueAPI_GATTCCCDInfo cccdInfo = new TBlueAPI_GATTCCCDInfo();

                        cccdInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        cccdInfo.serviceHandle = BigEndianToLittleEndian32(array, 16);
                        cccdInfo.count = BigEndianToLittleEndian16(array, 20);
                        cccdInfo.gap = BigEndianToLittleEndian16(array, 22);

                        // Example: a count of 2 dumps 8 bytes, 24–31 when the gap is 0. count * 4
                        // is computed as int and cast to ushort, so a count of 16384 wraps to a
                        // length of 0.
                        cccdInfoStr = byteToHexStr(array, (ushort)(cccdInfo.count * 4), (ushort)(24 + cccdInfo.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTCCCDInfo: local_MDL_ID: 0x{0:x} serviceHandle: 0x{1:x} gap: 0x{2:x}", cccdInfo.local_MDL_ID, cccdInfo.serviceHandle, cccdInfo.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " count: 0x{0:x} cccdInfo: {1}", cccdInfo.count, cccdInfoStr);
                    }
                    break;

                // Opcode 43. The ID is at 12 and the discovery type is a 16-bit value at 14–15.
                // The start handle is at 16, the end handle at 18 and a 16-bit UUID at 20. A
                // 16-byte UUID is dumped from 22 through 37.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_DISCOVERY_REQ:
                    {
                        string uuidStr = "";
                        string discoveryTypeStr = "";

                        TBlueAPI_GATTDiscoveryReq discoveryReq = new TBlueAPI_GATTDiscoveryReq();

                        discoveryReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        // The type is stored as UInt16, not the enum, so it prints unpadded even
                        // though its name comes from TBlueAPI_GATTDiscoveryType.
                        discoveryReq.discoveryType = BigEndianToLittleEndian16(array, 14);
                        discoveryReq.startHandle = BigEndianToLittleEndian16(array, 16);
                        discoveryReq.endHandle = BigEndianToLittleEndian16(array, 18);
                        discoveryReq.UUID16 = BigEndianToLittleEndian16(array, 20);

                        uuidStr = byteToHexStr(array, 16, 22);
                        discoveryTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTDiscoveryType), discoveryReq.discoveryType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTDiscoveryReq: local_MDL_ID: 0x{0:x} discoveryType: 0x{1:x}({2}) startHandle: 0x{3:x} endHandle: 0x{4:x} UUID16: 0x{5:x} UUID128: {6}", discoveryReq.local_MDL_ID, discoveryReq.discoveryType, discoveryTypeStr, discoveryReq.startHandle, discoveryReq.endHandle, discoveryReq.UUID16, uuidStr);
                    }
                    break;

                // Opcode 44. The ID is at 12, the discovery type as one byte at 14, the cause at
                // 15 and subCause at 16–17. The type takes one byte here but two in the request of
                // opcode 43.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_DISCOVERY_RSP:
                    {
                        string causeStr = "";
                        string discoveryTypeStr = "";

                        TBlueAPI_GATTDiscoveryRsp discoveryRsp = new TBlueAPI_GATTDiscoveryRsp();

                        discoveryRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        discoveryRsp.discoveryType = (TBlueAPI_GATTDiscoveryType)array[14];
                        discoveryRsp.cause = (TBlueAPI_Cause)array[15];
                        discoveryRsp.subCause = BigEndianToLittleEndian16(array, 16);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), discoveryRsp.cause);
                        discoveryTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTDiscoveryType), discoveryRsp.discoveryType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTDiscoveryRsp: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "discoveryType: 0x{1:x}({2}) " +
                            "cause: 0x{3:x} " +
                            "({4}) " +
                            "subCause: 0x{5:x}",
                            discoveryRsp.local_MDL_ID,
                            discoveryRsp.discoveryType, discoveryTypeStr,
                            discoveryRsp.cause,
                            causeStr,
                            discoveryRsp.subCause);

                    }
                    break;

                // Opcode 45. The ID is at 12, the type 14, the cause 15, subCause 16, elementCount
                // 18, elementLength 20 and the gap 22. The elements follow from 24 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_DISCOVERY_IND:
                    {
                        string dataStr = "";
                        string discoveryTypeStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTDiscoveryInd discoveryInd = new TBlueAPI_GATTDiscoveryInd();

                        discoveryInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        discoveryInd.discoveryType = (TBlueAPI_GATTDiscoveryType)array[14];
                        discoveryInd.cause = (TBlueAPI_Cause)array[15];
                        discoveryInd.subCause = BigEndianToLittleEndian16(array, 16);
                        discoveryInd.elementCount = BigEndianToLittleEndian16(array, 18);
                        discoveryInd.elementLength = BigEndianToLittleEndian16(array, 20);
                        discoveryInd.gap = BigEndianToLittleEndian16(array, 22);

                        // The dump length is the count times the element length, cast to ushort.
                        // Example: 4 elements of 6 bytes give 24 bytes, 24–47 with gap 0. A
                        // product over 65535 wraps: 300 × 300 = 90000 becomes 24464, though the
                        // dump still stops at index 128.
                        dataStr = byteToHexStr(array, (ushort)(discoveryInd.elementCount * discoveryInd.elementLength), (ushort)(24 + discoveryInd.gap));

                        discoveryTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTDiscoveryType), discoveryInd.discoveryType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), discoveryInd.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTDiscoveryInd: local_MDL_ID: 0x{0:x} " +
                            "discoveryType: 0x{1:x}({2}) " +
                            "cause: 0x{3:x}({4}) " +
                            "subCause: 0x{5:x} " +
                            "gap: 0x{6:x}",
                            discoveryInd.local_MDL_ID,
                            discoveryInd.discoveryType, discoveryTypeStr,
                            discoveryInd.cause, causeStr,
                            discoveryInd.subCause,
                            discoveryInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "elementCount: 0x{0:x} " +
                            "elementLength: 0x{1:x} " +
                            "data: {2}",
                            discoveryInd.elementCount,
                            discoveryInd.elementLength,
                            dataStr);
                    }
                    break;

                // Opcode 46. The ID is at 12, the type byte at 14, the start handle at 16 and the
                // end handle at 18; byte 15 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_DISCOVERY_CONF:
                    {
                        string discoveryTypeStr = "";

                        TBlueAPI_GATTDiscoveryConf discoveryConf = new TBlueAPI_GATTDiscoveryConf();

                        discoveryConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        discoveryConf.discoveryType = (TBlueAPI_GATTDiscoveryType)array[14];
                        discoveryConf.startHandle = BigEndianToLittleEndian16(array, 16);
                        discoveryConf.endHandle = BigEndianToLittleEndian16(array, 18);

                        discoveryTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTDiscoveryType), discoveryConf.discoveryType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTDiscoveryConf: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "discoveryType: 0x{1:x} " +
                            "({2}) " +
                            "startHandle: 0x{3:x} " +
                            "endHandle: 0x{4:x}",
                            discoveryConf.local_MDL_ID,
                            discoveryConf.discoveryType, discoveryTypeStr,
                            discoveryConf.startHandle,
                            discoveryConf.endHandle);
                    }
                    break;

                // Opcode 47. The ID is at 12, readType as a byte at 14, readOffset 16, start 18,
                // end 20 and a 16-bit UUID at 22; byte 15 is skipped. A 16-byte UUID is dumped
                // from 24 through 39, two positions later than in the discovery request.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_REQ:
                    {
                        string uuidStr = "";
                        string readTypeStr = "";

                        TBlueAPI_GATTAttributeReadReq readReq = new TBlueAPI_GATTAttributeReadReq();

                        readReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        // readType is kept as a raw byte, so it prints unpadded, while the read
                        // response of opcode 48 casts the same byte to the enum.
                        readReq.readType = array[14];
                        readReq.readOffset = BigEndianToLittleEndian16(array, 16);
                        readReq.startHandle = BigEndianToLittleEndian16(array, 18);
                        readReq.endHandle = BigEndianToLittleEndian16(array, 20);
                        readReq.UUID16 = BigEndianToLittleEndian16(array, 22);

                        uuidStr = byteToHexStr(array, 16, 24);
                        readTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTReadType), readReq.readType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadReq: local_MDL_ID: 0x{0:x} " +
                            "readType: 0x{1:x}({2}) " +
                            "readOffset: 0x{3:x} " +
                            "startHandle: 0x{4:x} " +
                            "endHandle: 0x{5:x} " +
                            "UUID16: 0x{6:x} " +
                            "UUID128: {7}",
                            readReq.local_MDL_ID,
                            readReq.readType, readTypeStr,
                            readReq.readOffset,
                            readReq.startHandle,
                            readReq.endHandle,
                            readReq.UUID16,
                            uuidStr);
                    }
                    break;

                // Opcode 48. The ID is at 12, the type 14, the cause 15, subCause 16, readOffset
                // 18, totalLength 20, attribLength 22, nbrOfHandles 24 and the gap 26. The value
                // follows from 28 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_RSP:
                    {
                        string valueStr = "";
                        string readTypeStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTAttributeReadRsp readRsp = new TBlueAPI_GATTAttributeReadRsp();

                        readRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        readRsp.readType = (TBlueAPI_GATTReadType)array[14];
                        readRsp.cause = (TBlueAPI_Cause)array[15];
                        readRsp.subCause = BigEndianToLittleEndian16(array, 16);
                        readRsp.readOffset = BigEndianToLittleEndian16(array, 18);
                        readRsp.totalLength = BigEndianToLittleEndian16(array, 20);
                        readRsp.attribLength = BigEndianToLittleEndian16(array, 22);
                        readRsp.nbrOfHandles = BigEndianToLittleEndian16(array, 24);
                        readRsp.gap = BigEndianToLittleEndian16(array, 26);

                        // The dump is sized by totalLength, not attribLength. attribLength is
                        // printed with the header, and totalLength beside the data it sized.
                        // Example: totalLength 6 and gap 0 dump bytes 28–33.
                        valueStr = byteToHexStr(array, readRsp.totalLength, (ushort)(28 + readRsp.gap));
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), readRsp.cause);
                        readTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTReadType), readRsp.readType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadRsp: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "readType: 0x{1:x}({2}) " +
                            "cause: 0x{3:x}({4}) " +
                            "subCause: 0x{5:x} " +
                            "readOffset: 0x{6:x} " +
                            "attribLength: 0x{7:x} " +
                            "nbrOfHandles: 0x{8:x} " +
                            "gap: 0x{9:x}",
                            readRsp.local_MDL_ID,
                            readRsp.readType, readTypeStr,
                            readRsp.cause, causeStr,
                            readRsp.subCause,
                            readRsp.readOffset,
                            readRsp.attribLength,
                            readRsp.nbrOfHandles,
                            readRsp.gap);

                        // The data label has no space after its colon, so the dump follows
                        // directly, as in data:0A 0B.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "totalLength: 0x{0:x} " +
                            "data:{1}",
                            readRsp.totalLength,
                            valueStr);
                    }
                    break;

                // Opcode 49. The ID is at 12 and the handle count at 14. The handles take 2 bytes
                // each from the fixed position 16, with no gap field. Example: 3 handles dump
                // 16–21; 56 handles fill 16–127, and a 57th would be cut off.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_MULTIPLE_REQ:
                    {
                        string handlesStr = "";

                        TBlueAPI_GATTAttributeReadMultipleReq readMultiReq = new TBlueAPI_GATTAttributeReadMultipleReq();

                        readMultiReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        readMultiReq.nbrOfHandles = BigEndianToLittleEndian16(array, 14);

                        handlesStr = byteToHexStr(array, (ushort)(readMultiReq.nbrOfHandles * 2), 16);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadMultipleReq: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "nbrOfHandles: 0x{1:x} " +
                            "handles: {2}",
                            readMultiReq.local_MDL_ID,
                            readMultiReq.nbrOfHandles,
                            handlesStr);
                    }
                    break;

                // Opcode 50. The ID is at 12, the cause 14, subCause 16, totalLength 18 and the
                // gap 20. The set of values follows from 22 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_READ_MULTIPLE_RSP:
                    {
                        string valueStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTAttributeReadMultipleRsp readRsp = new TBlueAPI_GATTAttributeReadMultipleRsp();

                        readRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        readRsp.cause = (TBlueAPI_Cause)array[14];
                        readRsp.subCause = BigEndianToLittleEndian16(array, 16);
                        readRsp.totalLength = BigEndianToLittleEndian16(array, 18);
                        readRsp.gap = BigEndianToLittleEndian16(array, 20);

                        valueStr = byteToHexStr(array, readRsp.totalLength, (ushort)(22 + readRsp.gap));
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), readRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeReadMultipleRsp: " +
                            "local_MDL_ID: 0x{0:x} " +
                            "cause: 0x{1:x}({2}) " +
                            "subCause: 0x{3:x} " +
                            "gap: 0x{4:x}",
                            readRsp.local_MDL_ID,
                            readRsp.cause, causeStr,
                            readRsp.subCause,
                            readRsp.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "totalLength: 0x{0:x} " +
                            "SetOfValues: {1}",
                            readRsp.totalLength,
                            valueStr);
                    }
                    break;

                // Opcode 51. The ID is at 12, the write type byte 14, attribHandle 16,
                // attribLength 18, writeOffset 20 and the gap 22. The value follows from 24 plus
                // gap. Opcode 53 reads the same layout.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_WRITE_REQ:
                    {
                        string valueStr = "";
                        string writeTypeStr = "";

                        TBlueAPI_GATTAttributeWriteReq writeReq = new TBlueAPI_GATTAttributeWriteReq();

                        writeReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        writeReq.writeType = (TBlueAPI_GATTWriteType)array[14];
                        writeReq.attribHandle = BigEndianToLittleEndian16(array, 16);
                        writeReq.attribLength = BigEndianToLittleEndian16(array, 18);
                        writeReq.writeOffset = BigEndianToLittleEndian16(array, 20);
                        writeReq.gap = BigEndianToLittleEndian16(array, 22);

                        valueStr = byteToHexStr(array, writeReq.attribLength, (ushort)(24 + writeReq.gap));
                        writeTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTWriteType), writeReq.writeType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeWriteReq: local_MDL_ID: 0x{0:x} " +
                            "writeType: 0x{1:x}({2}) " +
                            "attribHandle: 0x{3:x} " +
                            "writeOffset: 0x{4:x} " +
                            "gap: 0x{5:x}",
                            writeReq.local_MDL_ID,
                            writeReq.writeType, writeTypeStr,
                            writeReq.attribHandle,
                            writeReq.writeOffset,
                            writeReq.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "attribLength: 0x{0:x} " +
                            "data: {1}",
                            writeReq.attribLength,
                            valueStr);
                    }
                    break;

                // Opcode 52. The ID is at 12, the write type 14, the cause 15, subCause 16,
                // attribLength 18 and the gap 20. No value bytes are dumped; only the length and
                // gap appear.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_WRITE_RSP:
                    {
                        string writeTypeStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTAttributeWriteRsp writeRsp = new TBlueAPI_GATTAttributeWriteRsp();

                        writeRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        writeRsp.writeType = (TBlueAPI_GATTWriteType)array[14];
                        writeRsp.cause = (TBlueAPI_Cause)array[15];
                        writeRsp.subCause = BigEndianToLittleEndian16(array, 16);
                        writeRsp.attribLength = BigEndianToLittleEndian16(array, 18);
                        writeRsp.gap = BigEndianToLittleEndian16(array, 20);

                        writeTypeStr = System.Enum.GetName(typeof(TBlueAPI_GATTWriteType), writeRsp.writeType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), writeRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTAttributeWriteRsp: local_MDL_ID: 0x{0:x} " +
                            "writeType: 0x{1:x}({2}) " +
                            "cause: 0x{3:x}({4}) " +
                            "subCause: 0x{5:x} " +
                            "attribLength: 0x{6:x} " +
                            "gap: 0x{7:x}",
                            writeRsp.local_MDL_ID,
                            writeRsp.writeType, writeTypeStr,
                            writeRsp.cause, causeStr,
                            writeRsp.subCause,
                            writeRsp.attribLength,
                            writeRsp.gap);
                    }
                    break;

                // Opcode 53 uses the layout of opcode 51. Example: attribLength 2 and gap 4 dump
                // bytes 28–29.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_REQ:
                    {
                        string valueStr = "";
                        TBlueAPI_GATTAttributeWriteReq writeReq = new TBlueAPI_GATTAttributeWriteReq();

                        writeReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        writeReq.writeType = (TBlueAPI_GATTWriteType)array[14];
                        writeReq.attribHandle = BigEndianToLittleEndian16(array, 16);
                        writeReq.attribLength = BigEndianToLittleEndian16(array, 18);
                        writeReq.writeOffset = BigEndianToLittleEndian16(array, 20);
                        writeReq.gap = BigEndianToLittleEndian16(array, 22);

                        valueStr = byteToHexStr(array, writeReq.attribLength, (ushort)(24 + writeReq.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributePrepareWriteReq: local_MDL_ID: 0x{0:x} attribHandle: 0x{1:x} writeOffset: 0x{2:x} gap: 0x{3:x}", writeReq.local_MDL_ID, writeReq.attribHandle, writeReq.writeOffset, writeReq.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", writeReq.attribLength, valueStr);
                    }
                    break;

                // Opcode 54. The ID is at 12, the cause 14, subCause 16, writeOffset 18,
                // attribLength 20 and the gap 22. The value follows from 24 plus gap.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_RSP:
                    {
                        string valueStr = "";
                        string causeStr = "";
                        TBlueAPI_GATTAttributePrepareWriteRsp prepareWriteRsp = new TBlueAPI_GATTAttributePrepareWriteRsp();

                        prepareWriteRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        prepareWriteRsp.cause = (TBlueAPI_Cause)array[14];
                        prepareWriteRsp.subCause = BigEndianToLittleEndian16(array, 16);
                        prepareWriteRsp.writeOffset = BigEndianToLittleEndian16(array, 18);
                        prepareWriteRsp.attribLength = BigEndianToLittleEndian16(array, 20);
                        prepareWriteRsp.gap = BigEndianToLittleEndian16(array, 22);

                        valueStr = byteToHexStr(array, prepareWriteRsp.attribLength, (ushort)(24 + prepareWriteRsp.gap));
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), prepareWriteRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributePrepareWriteRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2}) subCause: 0x{3:x} writeOffset: 0x{4:x} gap: 0x{5:x}", prepareWriteRsp.local_MDL_ID, prepareWriteRsp.cause, causeStr, prepareWriteRsp.subCause, prepareWriteRsp.writeOffset, prepareWriteRsp.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", prepareWriteRsp.attribLength, valueStr);
                    }
                    break;

                // Opcode 55. The ID is at 12–13 and the flags byte at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_REQ:
                    {
                        TBlueAPI_GATTAttributeExecuteWriteReq exWriteReq = new TBlueAPI_GATTAttributeExecuteWriteReq();

                        exWriteReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        exWriteReq.flags = array[14];

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeExecuteWriteReq: local_MDL_ID: 0x{0:x} flags: 0x{1:x}", exWriteReq.local_MDL_ID, exWriteReq.flags);
                    }
                    break;

                // Opcode 56. The ID is at 12, the cause at 14 and subCause at 16–17; byte 15 is
                // skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_GATTAttributeExecuteWriteRsp exWriteRsp = new TBlueAPI_GATTAttributeExecuteWriteRsp();

                        exWriteRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        exWriteRsp.cause = (TBlueAPI_Cause)array[14];
                        exWriteRsp.subCause = BigEndianToLittleEndian16(array, 16);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), exWriteRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeExecuteWriteRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2}) subCause: 0x{3:x}", exWriteRsp.local_MDL_ID, exWriteRsp.cause, causeStr, exWriteRsp.subCause);
                    }
                    break;

                // Opcode 57. The ID is at 12, attribHandle 14, attribLength 16 and the gap 18. The
                // value follows from 20 plus gap. Unlike most data cases, the header and the data
                // go out in one format call.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_IND:
                    {
                        string valueStr = "";
                        TBlueAPI_GATTAttributeInd gattAttributeInd = new TBlueAPI_GATTAttributeInd();

                        gattAttributeInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattAttributeInd.attribHandle = BigEndianToLittleEndian16(array, 14);
                        gattAttributeInd.attribLength = BigEndianToLittleEndian16(array, 16);
                        gattAttributeInd.gap = BigEndianToLittleEndian16(array, 18);

                        valueStr = byteToHexStr(array, gattAttributeInd.attribLength, (ushort)(20 + gattAttributeInd.gap));
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeInd: local_MDL_ID: 0x{0:x} attribHandle: 0x{1:x} attribLength: 0x{2:x} gap: 0x{3:x} data: {4}", gattAttributeInd.local_MDL_ID, gattAttributeInd.attribHandle, gattAttributeInd.attribLength, gattAttributeInd.gap, valueStr);
                    }
                    break;

                // Opcode 58 carries only the ID at 12–13.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_CONF:
                    {
                        TBlueAPI_GATTAttributeConf gattAttributeConf = new TBlueAPI_GATTAttributeConf();


                        gattAttributeConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeConf: local_MDL_ID: 0x{0:x}", gattAttributeConf.local_MDL_ID);
                    }
                    break;

                // Opcode 59 uses the struct and positions of opcode 57 but appends its text in two
                // steps, with the length and data last.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_ATTRIB_NOTIFICATION_INFO:
                    {
                        string valueStr = "";
                        TBlueAPI_GATTAttributeInd gattAttributeInd = new TBlueAPI_GATTAttributeInd();

                        gattAttributeInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattAttributeInd.attribHandle = BigEndianToLittleEndian16(array, 14);
                        gattAttributeInd.attribLength = BigEndianToLittleEndian16(array, 16);
                        gattAttributeInd.gap = BigEndianToLittleEndian16(array, 18);

                        valueStr = byteToHexStr(array, gattAttributeInd.attribLength, (ushort)(20 + gattAttributeInd.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTAttributeNotificationInfo: local_MDL_ID: 0x{0:x} attribHandle: 0x{1:x} gap: 0x{2:x}", gattAttributeInd.local_MDL_ID, gattAttributeInd.attribHandle, gattAttributeInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " attribLength: 0x{0:x} data: {1}", gattAttributeInd.attribLength, valueStr);
                    }
                    break;

                // Opcode 60. The ID is at 12, a 16-bit requirements value at 14 and a minimum key
                // size byte at 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SECURITY_REQ:
                    {
                        TBlueAPI_GATTSecurityReq gattSecurityReq = new TBlueAPI_GATTSecurityReq();

                        gattSecurityReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattSecurityReq.requirements = BigEndianToLittleEndian16(array, 14);
                        gattSecurityReq.minKeySize = array[16];

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTSecurityReq: local_MDL_ID: 0x{0:x} requirements: 0x{1:x} minKeySize: 0x{2:x}", gattSecurityReq.local_MDL_ID, gattSecurityReq.requirements, gattSecurityReq.minKeySize);
                    }
                    break;

                // Opcode 61. The ID is at 12, the key type 14, the key size 15 and the cause 16.
                // Key types 4, 5 and 255 have names.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SECURITY_RSP:
                    {
                        string causeStr = "";
                        string keyTypeStr = "";

                        TBlueAPI_GATTSecurityRsp gattSecurityRsp = new TBlueAPI_GATTSecurityRsp();

                        gattSecurityRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        gattSecurityRsp.keyType = (TBlueAPI_KeyType)array[14];
                        gattSecurityRsp.keySize = array[15];
                        gattSecurityRsp.cause = (TBlueAPI_Cause)array[16];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), gattSecurityRsp.cause);
                        keyTypeStr = System.Enum.GetName(typeof(TBlueAPI_KeyType), gattSecurityRsp.keyType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTSecurityRsp: local_MDL_ID: 0x{0:x} keyType: 0x{1:x}({2}) keySize: 0x{3:x} cause: 0x{4:x}({5})", gattSecurityRsp.local_MDL_ID, gattSecurityRsp.keyType, keyTypeStr, gattSecurityRsp.keySize, gattSecurityRsp.cause, causeStr);
                    }
                    break;

                // Opcode 62. The store op code is at 12, the remote type at 13, the address at
                // 14–19, restartHandle at 20–21 and a one-byte dataLength at 22. Data follows from
                // the fixed position 23.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SERVER_STORE_IND:
                    {
                        string dataStr = "";
                        string opCodeStr = "";
                        string addr = "";
                        string remoteBDTypeStr = "";

                        TBlueAPI_GATTServerStoreInd storeInd = new TBlueAPI_GATTServerStoreInd();

                        storeInd.opCode = (TBlueAPI_GATTStoreOpCode)array[12];
                        storeInd.remote_BD_Type = (TBlueAPI_RemoteBDType)array[13];
                        addr = byteToAddr(array, 14);
                        storeInd.restartHandle = BigEndianToLittleEndian16(array, 20);
                        // A single byte, so at most 255 data bytes are requested. Because the dump
                        // stops at index 127, no more than 105 of them (23 through 127) are ever
                        // shown.
                        storeInd.dataLength = array[22];
                        dataStr = byteToHexStr(array, storeInd.dataLength, 23);

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), storeInd.remote_BD_Type);
                        opCodeStr = System.Enum.GetName(typeof(TBlueAPI_GATTStoreOpCode), storeInd.opCode);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTServerStoreInd: " +
                            "opCode: 0x{0:x}({1}) " +
                            "remote_BD[{2}] remote_BD_Type: 0x{3:x}({4}) " +
                            "restartHandle: 0x{5:x}",
                            storeInd.opCode, opCodeStr,
                            addr, storeInd.remote_BD_Type, remoteBDTypeStr,
                            storeInd.restartHandle);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "dataLength: 0x{0:x} " +
                            "data: {1}",
                            storeInd.dataLength,
                            dataStr);
                    }
                    break;

                // Opcode 63. The op code is at 12, then the address at 13–18 and the remote type
                // at 19. This is the reverse of opcode 62, where the type comes before the
                // address. restartHandle is at 20, dataLength at 22 and the data from 23.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_SERVER_STORE_CONF:
                    {
                        string dataStr = "";
                        string opCodeStr = "";
                        string addr = "";
                        string remoteBDTypeStr = "";
                        string causeStr = "";

                        TBlueAPI_GATTServerStoreConf storeConf = new TBlueAPI_GATTServerStoreConf();

                        storeConf.opCode = (TBlueAPI_GATTStoreOpCode)array[12];
                        addr = byteToAddr(array, 13); 
                        storeConf.remote_BD_Type = (TBlueAPI_RemoteBDType)array[19];
                        storeConf.restartHandle = BigEndianToLittleEndian16(array, 20);
                        storeConf.dataLength = array[22];
                        dataStr = byteToHexStr(array, storeConf.dataLength, 23);
                        // The cause is at the fixed position 55, which is 23 plus the 32 bytes the
                        // struct reserves for data, whatever dataLength says.
                        storeConf.cause = (TBlueAPI_Cause)array[55];

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), storeConf.remote_BD_Type);
                        opCodeStr = System.Enum.GetName(typeof(TBlueAPI_GATTStoreOpCode), storeConf.opCode);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), storeConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventGATTServerStoreConf: " +
                            "opCode: 0x{0:x}({1}) " +
                            "remote_BD[{2}] remote_BD_Type: 0x{3:x}({4}) " +
                            "restartHandle: 0x{5:x} " +
                            "cause: 0x{6:x}({7})",
                            storeConf.opCode, opCodeStr,
                            addr, storeConf.remote_BD_Type, remoteBDTypeStr,
                            storeConf.restartHandle,
                            storeConf.cause, causeStr);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " " +
                            "dataLength: 0x{0:x} " +
                            "data: {1}",
                            storeConf.dataLength,
                            dataStr);
                    }
                    break;

                // Opcode 64. The ID is at 12 and mtuSize at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_GATT_MTU_SIZE_INFO:
                    {
                        TBlueAPI_GATTMtuSizeInfo mtuSizeInfo = new TBlueAPI_GATTMtuSizeInfo();

                        mtuSizeInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        mtuSizeInfo.mtuSize = BigEndianToLittleEndian16(array, 14);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventGATTMtuSizeInfo: local_MDL_ID: 0x{0:x} mtuSize: 0x{1:x}", mtuSizeInfo.local_MDL_ID, mtuSizeInfo.mtuSize);
                    }
                    break;

                // Opcode 65. Four consecutive bytes at 12–15 hold the pairable flag, the
                // authentication requirements, the IO capabilities and the OOB flag. Example: 1,
                // 3, 4, 0 log blueAPI_AuthMITMRequiredBonding and blueAPI_IOCapKeyboardDisplay.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_PAIRABLE_MODE_SET_REQ:
                    {
                        string authReqMsg = "";
                        string ioCapMsg = "";
                        TBlueAPI_PairableModeSetReq pairableModeSetReq = new TBlueAPI_PairableModeSetReq();

                        pairableModeSetReq.enablePairableMode = array[12];
                        pairableModeSetReq.AuthRequirements = (TBlueAPI_AuthRequirements)array[13];
                        pairableModeSetReq.IOCapabilities = (TBlueAPI_IOCapabilities)array[14];
                        pairableModeSetReq.remoteOOBDataPresent = array[15];

                        authReqMsg = System.Enum.GetName(typeof(TBlueAPI_AuthRequirements), pairableModeSetReq.AuthRequirements);
                        ioCapMsg = System.Enum.GetName(typeof(TBlueAPI_IOCapabilities), pairableModeSetReq.IOCapabilities);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventPairableModeSetReq: " +
                            "enablePairableMode: 0x{0:x} " +
                            "AuthRequirements: 0x{1:x}({2}) " +
                            "IOCapabilities: 0x{3:x}({4}) " +
                            "remoteOOBDataPresent: 0x{5:x}",
                            pairableModeSetReq.enablePairableMode,
                            pairableModeSetReq.AuthRequirements, authReqMsg,
                            pairableModeSetReq.IOCapabilities, ioCapMsg,
                            pairableModeSetReq.remoteOOBDataPresent);
                    }
                    break;

                // Opcode 66 carries a cause at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_PAIRABLE_MODE_SET_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_PairableModeSetRsp pairableModeSetRsp = new TBlueAPI_PairableModeSetRsp();

                        pairableModeSetRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), pairableModeSetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventPairableModeSetRsp: cause: 0x{0:x}({1})", pairableModeSetRsp.cause, causeStr);


                    }
                    break;

                // Opcode 67 carries only the address at 12–17; the text ends with a space.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_USER_PASSKEY_REQ_IND:
                    {
                        string addr = byteToAddr(array, 12);
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventUserPasskeyReqInd: remote_BD[{0}] ", addr);
                    }
                    break;

                // Opcode 68. The address is at 12–17 and the cause at 18.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_USER_PASSKEY_REQ_CONF:
                    {
                        string causeStr = "";
                        TBlueAPI_UserPasskeyReqConf userKeyReqConf = new TBlueAPI_UserPasskeyReqConf();

                        string addr = byteToAddr(array, 12);
                        userKeyReqConf.cause = (TBlueAPI_Cause)array[18];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), userKeyReqConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventUserPasskeyReqConf: remote_BD[{0}] cause: 0x{1:x}({2})", addr, userKeyReqConf.cause, causeStr);
                    }
                    break;

                // Opcode 69. The address is at 12–17, a 32-bit passKey at 20–23 and the cause at
                // 24; bytes 18–19 are skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_USER_PASSKEY_REQ_REPLY_REQ:
                    {
                        string causeStr = "";
                        TBlueAPI_UserPasskeyReqReplyReq userKeyReqReq = new TBlueAPI_UserPasskeyReqReplyReq();


                        string addr = byteToAddr(array, 12);
                        userKeyReqReq.passKey = BigEndianToLittleEndian32(array, 20);
                        userKeyReqReq.cause = (TBlueAPI_Cause)array[24];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), userKeyReqReq.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventUserPasskeyReqReplyReq: remote_BD[{0}] passKey: 0x{1:x} cause: 0x{2:x}({3})", addr, userKeyReqReq.passKey, userKeyReqReq.cause, causeStr);
                    }
                
                    break;

                // Opcode 70 carries a cause at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_USER_PASSKEY_REQ_REPLY_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_UserPasskeyReqReplyRsp userKeyReqRsp = new TBlueAPI_UserPasskeyReqReplyRsp();

                        userKeyReqRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), userKeyReqRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventUserPasskeyReqReplyRsp: cause: 0x{0:x}({1})", userKeyReqRsp.cause, causeStr);
                    }
                    break;

                // Opcode 71. The address is at 12–17 and a 32-bit displayValue at 20–23; bytes
                // 18–19 are skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_USER_PASSKEY_NOTIFICATION_INFO:
                    {
                        TBlueAPI_UserPasskeyNotificationInfo notificationInfo = new TBlueAPI_UserPasskeyNotificationInfo();

                        string addr = byteToAddr(array, 12); 
                        notificationInfo.displayValue = BigEndianToLittleEndian32(array, 20);

                        // {1:d} prints the value in decimal, unlike the hex used elsewhere.
                        // Example: 0x40, 0xE2, 0x01, 0x00 at 20 give 123456.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventUserPasskeyNotificationInfo: remote_BD[{0}] displayValue: {1:d}", addr, notificationInfo.displayValue);
                    }
                    break;

                // Opcode 72 carries only the address at 12–17.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_REMOTE_OOB_DATA_REQ_IND:
                    {
                        string addr = byteToAddr(array, 12); 
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventRemoteOOBDataReqInd: remote_BD[{0}] ", addr);
                    }
                    break;

                // Opcode 73. The address is at 12–17, and 16 bytes labelled C[16] are dumped from
                // 18 to 33. The cause byte is at 34, which is 18 plus those 16. The cause is held
                // as a byte, so it prints unpadded.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_REMOTE_OOB_DATA_REQ_CONF:
                    {
                        string causeStr = "";
                        TBlueAPI_RemoteOOBDataReqConf remoteOobDataReq = new TBlueAPI_RemoteOOBDataReqConf();

                        string addr = byteToAddr(array, 12);
                        string cStr = byteToHexStr(array, 16, 18);
                        remoteOobDataReq.cause = array[34];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), remoteOobDataReq.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventRemoteOOBDataReqConf: remote_BD[{0}]  C[16]: {1} cause: 0x{2:x}({3})", addr, cStr, remoteOobDataReq.cause, causeStr);
                    }
                    break;

                // Opcode 74. The address is at 12–17, the remote type 18, the key length 19 and
                // the key type 20. linkKeyLength key bytes follow from 21, and the cause is at 49,
                // which is 21 plus the 28-byte key field the struct declares.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_AUTH_RESULT_IND:
                    {
                        string remoteBDTypeStr = "";
                        string linkKeyTypeStr = "";
                        string linkKeyStr = "";
                        string causeStr = "";
                        TBlueAPI_AuthResultInd authResultInd = new TBlueAPI_AuthResultInd();

                        string addr = byteToAddr(array, 12);
                        authResultInd.remote_BD_Type = (TBlueAPI_RemoteBDType)array[18];
                        authResultInd.linkKeyLength = array[19];
                        authResultInd.keyType = (TBlueAPI_LinkKeyType)array[20];
                        // Example: linkKeyLength 16 dumps bytes 21–36.
                        linkKeyStr = byteToHexStr(array, authResultInd.linkKeyLength, 21);
                        authResultInd.cause = (TBlueAPI_Cause)array[49];

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), authResultInd.remote_BD_Type);
                        linkKeyTypeStr = System.Enum.GetName(typeof(TBlueAPI_LinkKeyType), authResultInd.keyType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), authResultInd.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventAuthResultInd: remote_BD[{0}] remote_BD_Type: 0x{1:x}({2}) keyType: 0x{3:x}({4}) cause: 0x{5:x}({6})", addr, authResultInd.remote_BD_Type, remoteBDTypeStr, authResultInd.keyType, linkKeyTypeStr, authResultInd.cause, causeStr);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " linkKeyLength: 0x{0:x} linkKey: {1}", authResultInd.linkKeyLength, linkKeyStr);

                    }
                    break;

                // Opcode 75. The address is at 12–17, the remote type at 18 and the cause at 19.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_AUTH_RESULT_CONF:
                    {
                        string causeStr = "";
                        string remoteBDTypeStr = "";

                        TBlueAPI_AuthResultConf authResultConf = new TBlueAPI_AuthResultConf();

                        string addr = byteToAddr(array, 12);
                        authResultConf.remote_BD_Type = (TBlueAPI_RemoteBDType)array[18];
                        authResultConf.cause = (TBlueAPI_Cause)array[19];

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), authResultConf.remote_BD_Type);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), authResultConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventAuthResultConf: remote_BD[{0}] remote_BD_Type: 0x{1:x}({2}) cause: 0x{3:x}({4})", addr, authResultConf.remote_BD_Type, remoteBDTypeStr, authResultConf.cause, causeStr);
                    }
                    break;

                // Opcode 76. The address is at 12–17, the remote type at 18, the link key type at
                // 19 and restartHandle at 20–21.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_AUTH_RESULT_REQUEST_IND:
                    {
                        string linkKeyTypeStr = "";
                        string remoteBDTypeStr = "";

                        TBlueAPI_AuthResultRequestInd authReq = new TBlueAPI_AuthResultRequestInd();

                        string addr = byteToAddr(array, 12);
                        authReq.remote_BD_Type = (TBlueAPI_RemoteBDType)array[18];
                        authReq.keyType = (TBlueAPI_LinkKeyType)array[19];
                        authReq.restartHandle = BigEndianToLittleEndian16(array, 20);

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), authReq.remote_BD_Type);
                        linkKeyTypeStr = System.Enum.GetName(typeof(TBlueAPI_LinkKeyType), authReq.keyType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventAuthResultRequestInd: remote_BD[{0}] remote_BD_Type: 0x{1:x}({2}) keyType: 0x{3:x}({4}) restartHandle: 0x{5:x}", addr, authReq.remote_BD_Type, remoteBDTypeStr, authReq.keyType, linkKeyTypeStr, authReq.restartHandle);
                    }
                    break;

                // Opcode 77. The address is at 12–17, the remote type 18, the key length 19 and
                // the key bytes from 20. The key type is at 48 (20 plus 28), restartHandle at
                // 50–51 and the cause at 52; byte 49 is skipped. The key starts one position
                // earlier than in opcode 74 because no type byte comes before it.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_AUTH_RESULT_REQUEST_CONF:
                    {
                        string linkKeyTypeStr = "";
                        string linkKeyStr = "";
                        string remoteBDTypeStr = "";
                        string causeStr = "";

                        TBlueAPI_AuthResultRequestConf authReqConf = new TBlueAPI_AuthResultRequestConf();

                        string addr = byteToAddr(array, 12);
                        authReqConf.remote_BD_Type = (TBlueAPI_RemoteBDType)array[18];
                        authReqConf.linkKeyLength = array[19];
                        linkKeyStr = byteToHexStr(array, authReqConf.linkKeyLength, 20);
                        authReqConf.keyType = (TBlueAPI_LinkKeyType)array[48];
                        authReqConf.restartHandle = BigEndianToLittleEndian16(array, 50);
                        authReqConf.cause = (TBlueAPI_Cause)array[52];

                        remoteBDTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), authReqConf.remote_BD_Type);
                        linkKeyTypeStr = System.Enum.GetName(typeof(TBlueAPI_LinkKeyType), authReqConf.keyType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), authReqConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventAuthResultRequestConf: remote_BD[{0}] remote_BD_Type: 0x{1:x}({2}) keyType: 0x{3:x}({4}) restartHandle: 0x{5:x} cause: 0x{6:x}({7})", addr, authReqConf.remote_BD_Type, remoteBDTypeStr, authReqConf.keyType, linkKeyTypeStr, authReqConf.restartHandle, authReqConf.cause, causeStr);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " linkKeyLength: 0x{0:x} linkKey: {1}", authReqConf.linkKeyLength, linkKeyStr);

                    }
                    break;

                // Opcode 78. The advertising mode is a byte at 12, so it prints unpadded; modes
                // 0–2 have names.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADVERTISE_REQ:
                    {
                        string modeStr = "";
                        TBlueAPI_LEAdvertiseReq advertiseReq = new TBlueAPI_LEAdvertiseReq();

                        advertiseReq.advMode = array[12];

                        modeStr = System.Enum.GetName(typeof(TBlueAPI_LEAdvMode), advertiseReq.advMode);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseReq: advMode: 0x{0:x} ({1})", advertiseReq.advMode, modeStr);
                    }
                    break;

                // Opcode 79. The mode is at 12 and the cause at 13, both cast to their enums here.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADVERTISE_RSP:
                    {
                        string modeStr = "";
                        string causeStr = "";

                        TBlueAPI_LEAdvertiseRsp advertiseRsp = new TBlueAPI_LEAdvertiseRsp();

                        advertiseRsp.advMode = (TBlueAPI_LEAdvMode)array[12];
                        advertiseRsp.cause = (TBlueAPI_Cause)array[13];

                        modeStr = System.Enum.GetName(typeof(TBlueAPI_LEAdvMode), advertiseRsp.advMode);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), advertiseRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseRsp: advMode: 0x{0:x}({1}) cause: 0x{2:x}({3})", advertiseRsp.advMode, modeStr, advertiseRsp.cause, causeStr);
                    }
                    break;

                // Opcode 80. advType is at 12, the scan filter 13, the connect filter 14, the min
                // and max intervals at 16 and 18, the address 20–25, the remote type 26 and the
                // local type 27; byte 15 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADV_PARA_SET_REQ:
                    {
                        string addr = "";
                        string typeStr = "";
                        string filterScanStr = "";
                        string filterConnStr = "";
                        string remoteBdTypeStr = "";
                        string localBdTypeStr = "";

                        TBlueAPI_LEAdvertiseParameterSetReq advParaSetReq = new TBlueAPI_LEAdvertiseParameterSetReq();

                        advParaSetReq.advType = array[12];
                        advParaSetReq.filterScanReq = (TBlueAPI_LEFilterPolicy)array[13];
                        advParaSetReq.filterConnectReq = (TBlueAPI_LEFilterPolicy)array[14];
                        advParaSetReq.minAdvInterval = BigEndianToLittleEndian16(array, 16);
                        advParaSetReq.maxAdvInterval = BigEndianToLittleEndian16(array, 18);
                        addr = byteToAddr(array, 20);
                        // Both address types and advType are kept as bytes, so they print
                        // unpadded, while the two filter policies are enum-typed and print padded.
                        advParaSetReq.remote_BD_type = array[26];
                        advParaSetReq.local_BD_type = array[27];

                        typeStr = System.Enum.GetName(typeof(TBlueAPI_LEAdvType), advParaSetReq.advType);
                        filterScanStr = System.Enum.GetName(typeof(TBlueAPI_LEFilterPolicy), advParaSetReq.filterScanReq);
                        filterConnStr = System.Enum.GetName(typeof(TBlueAPI_LEFilterPolicy), advParaSetReq.filterConnectReq);
                        remoteBdTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), advParaSetReq.remote_BD_type);
                        localBdTypeStr = System.Enum.GetName(typeof(TBlueAPI_LocalBDType), advParaSetReq.local_BD_type);


                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseParameterSetReq: advType: 0x{0:x}({1}) filterScanReq: 0x{2:x}({3}) filterConnectReq: 0x{4:x}({5}) minAdvInterval: 0x{6:x} maxAdvInterval: 0x{7:x} remote_BD[{8}] remote_BD_type: 0x{9:x}({10}) local_BD_type: 0x{11:x}({12}) ",
                            advParaSetReq.advType, typeStr,
                            advParaSetReq.filterScanReq, filterScanStr,
                            advParaSetReq.filterConnectReq, filterConnStr,
                            advParaSetReq.minAdvInterval,
                            advParaSetReq.maxAdvInterval,
                            addr,
                            advParaSetReq.remote_BD_type, remoteBdTypeStr,
                            advParaSetReq.local_BD_type, localBdTypeStr);
                    }
                    break;

                // Opcode 81 carries a cause at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADV_PARA_SET_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_LEAdvertiseParameterSetRsp advParaSetRsp = new TBlueAPI_LEAdvertiseParameterSetRsp();

                        advParaSetRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), advParaSetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseParameterSetRsp: cause: 0x{0:x}({1})", advParaSetRsp.cause, causeStr);
                    }
                    break;

                // Opcode 82. The data type is at 12, the data length at 13 and a 32-bit value at
                // 16–19; bytes 14–15 are skipped. The advertising bytes themselves are not dumped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADV_DATA_SET_REQ:
                    {
                        string typeStr = "";
                        TBlueAPI_LEAdvertiseDataSetReq advSetReq = new TBlueAPI_LEAdvertiseDataSetReq();

                        advSetReq.dataType = array[12];
                        advSetReq.dataLength = array[13];
                        advSetReq.pDataBuffer = BigEndianToLittleEndian32(array, 16);

                        typeStr = System.Enum.GetName(typeof(TBlueAPI_LEDataType), advSetReq.dataType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseDataSetReq: dataType: 0x{0:x}({1}) dataLength: 0x{2:x} pDataBuffer: 0x{3:x}", advSetReq.dataType, typeStr, advSetReq.dataLength, advSetReq.pDataBuffer);
                    }
                    break;

                // Opcode 83. The data type is at 12 and the cause at 13. TBlueAPI_LEDataType names
                // 0 and 1.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_ADV_DATA_SET_RSP:
                    {
                        string typeStr = "";
                        string causeStr = "";
                        TBlueAPI_LEAdvertiseDataSetRsp advDataRsp = new TBlueAPI_LEAdvertiseDataSetRsp();

                        advDataRsp.dataType = (TBlueAPI_LEDataType)array[12];
                        advDataRsp.cause = (TBlueAPI_Cause)array[13];

                        typeStr = System.Enum.GetName(typeof(TBlueAPI_LEDataType), advDataRsp.dataType);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), advDataRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEAdvertiseDataSetRsp: dataType: 0x{0:x}({1}) cause: 0x{2:x}({3})", advDataRsp.dataType, typeStr, advDataRsp.cause, causeStr);
                    }
                    break;

                // Opcode 84. The scan mode is at 12, the interval 14, the window 16, the filter
                // policy 18, the local type 19 and the duplicate-filter flag 20; byte 13 is
                // skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_SCAN_REQ:
                    {
                        string modeStr = "";
                        string filterPolicyStr = "";
                        string bdTypeStr = "";
                        TBlueAPI_LEScanReq leScanReq = new TBlueAPI_LEScanReq();

                        leScanReq.scanMode = (TBlueAPI_LEScanMode)array[12];
                        leScanReq.scanInterval = BigEndianToLittleEndian16(array, 14);
                        leScanReq.scanWindow = BigEndianToLittleEndian16(array, 16);
                        leScanReq.filterPolicy = (TBlueAPI_LEFilterPolicy)array[18];
                        leScanReq.local_BD_Type = (TBlueAPI_LocalBDType)array[19];
                        leScanReq.filterDuplicates = array[20];

                        modeStr = System.Enum.GetName(typeof(TBlueAPI_LEScanMode), leScanReq.scanMode);
                        filterPolicyStr = System.Enum.GetName(typeof(TBlueAPI_LEFilterPolicy), leScanReq.filterPolicy);
                        bdTypeStr = System.Enum.GetName(typeof(TBlueAPI_LocalBDType), leScanReq.local_BD_Type);


                        // The text lists filterDuplicates before local_BD_Type, the reverse of
                        // their positions in the message.
                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEScanReq: scanMode: 0x{0:x}({1}) scanInterval: 0x{2:x} scanWindow: 0x{3:x} filterPolicy: 0x{4:x} ({5}) filterDuplicates: 0x{6:x} local_BD_Type: 0x{7:x} ({8})", leScanReq.scanMode, modeStr, leScanReq.scanInterval, leScanReq.scanWindow, leScanReq.filterPolicy, filterPolicyStr, leScanReq.filterDuplicates, leScanReq.local_BD_Type, bdTypeStr);
                    }
                    break;

                // Opcode 85 carries a cause at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_SCAN_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_LEScanRsp leScanRsp = new TBlueAPI_LEScanRsp();

                        leScanRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leScanRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEScanRsp: cause: 0x{0:x}({1})", leScanRsp.cause, causeStr);
                    }
                    break;

                // Opcode 86. The address is at 12–17, the remote type 18, the advertising event
                // type 19, the signal strength 20 and the data length 21. The report data follows
                // from 22.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_SCAN_INFO:
                    {
                        string dataStr = "";
                        string AddrTypeStr = "";
                        string advTypeStr = "";

                        TBlueAPI_LEScanInfo scanInfo = new TBlueAPI_LEScanInfo();

                        string addr = byteToAddr(array, 12);
                        scanInfo.remote_BD_type = (TBlueAPI_RemoteBDType)array[18];
                        scanInfo.advType = (TBlueAPI_LEAdvEventType)array[19];
                        // The cast to sbyte reads the byte as a signed value, so 0xC4 becomes -60.
                        // The hex format shows a negative sbyte in two's complement, so the log
                        // prints 0xc4, not -60.
                        scanInfo.rssi = (sbyte)array[20];
                        scanInfo.dataLength = array[21];
                        // The report data starts at the fixed position 22 for dataLength bytes. 31
                        // bytes, the size of the struct's data field, would cover 22–52.
                        dataStr = byteToHexStr(array, scanInfo.dataLength, 22);

                        AddrTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), scanInfo.remote_BD_type);
                        advTypeStr = System.Enum.GetName(typeof(TBlueAPI_LEAdvEventType), scanInfo.advType);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEScanInfo: remote_BD[{0}] remote_BD_type: 0x{1:x}({2}) advType: 0x{3:x}({4}) rssi: 0x{5:x}", addr, scanInfo.remote_BD_type, AddrTypeStr, scanInfo.advType, advTypeStr, scanInfo.rssi);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " dataLength: 0x{0:x} data: {1}", scanInfo.dataLength, dataStr);

                    }
                    break;

                // Opcode 87. The operation is at 12, the address at 13–18 and the remote type at
                // 19.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_WHITELIST_REQ:
                    {
                        string opTypeStr = "";
                        string AddrTypeStr = "";

                        TBlueAPI_LEModifyWhitelistReq leModWhiteReq = new TBlueAPI_LEModifyWhitelistReq();

                        leModWhiteReq.operation = (TBlueAPI_LEWhitelistOp)array[12];
                        string addr = byteToAddr(array, 13);
                        leModWhiteReq.remote_BD_type = (TBlueAPI_RemoteBDType)array[19];

                        opTypeStr = System.Enum.GetName(typeof(TBlueAPI_LEWhitelistOp), leModWhiteReq.operation);
                        AddrTypeStr = System.Enum.GetName(typeof(TBlueAPI_RemoteBDType), leModWhiteReq.remote_BD_type);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEModifyWhitelistReq: operation: 0x{0:x}({1}) remote_BD[{2}] remote_BD_type: 0x{3:x}({4})", leModWhiteReq.operation, opTypeStr, addr, leModWhiteReq.remote_BD_type, AddrTypeStr);

                    }
                    break;

                // Opcode 88. The operation is at 12 and the cause at 13.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_WHITELIST_RSP:
                    {
                        string modifyOpStr = "";
                        string causeStr = "";
                        TBlueAPI_LEModifyWhitelistRsp leModifyWhitelistRsp = new TBlueAPI_LEModifyWhitelistRsp();

                        leModifyWhitelistRsp.operation = (TBlueAPI_LEWhitelistOp)array[12];
                        leModifyWhitelistRsp.cause = (TBlueAPI_Cause)array[13];

                        modifyOpStr = System.Enum.GetName(typeof(TBlueAPI_LEWhitelistOp), leModifyWhitelistRsp.operation);
                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leModifyWhitelistRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEModifyWhitelistRsp: operation: 0x{0:x}({1}) cause: 0x{2:x}({3})", leModifyWhitelistRsp.operation, modifyOpStr, leModifyWhitelistRsp.cause, causeStr);
                    }
                    break;

                // Opcode 89. The ID is at 12, then intervalMin 14, intervalMax 16, latency 18 and
                // timeout 20. Opcode 91 uses the same positions.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_UPD_REQ:
                    {
                        TBlueAPI_LEConnectionUpdateReq leConnUpRe = new TBlueAPI_LEConnectionUpdateReq();
                        leConnUpRe.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leConnUpRe.connIntervalMin = BigEndianToLittleEndian16(array, 14);
                        leConnUpRe.connIntervalMax = BigEndianToLittleEndian16(array, 16);
                        leConnUpRe.connLatency = BigEndianToLittleEndian16(array, 18);
                        leConnUpRe.supervisionTimeout = BigEndianToLittleEndian16(array, 20);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEConnectionUpdateReq: local_MDL_ID: 0x{0:x} connIntervalMin: 0x{1:x} connIntervalMax: 0x{2:x} connLatency: 0x{3:x} supervisionTimeout: 0x{4:x}", leConnUpRe.local_MDL_ID, leConnUpRe.connIntervalMin, leConnUpRe.connIntervalMax, leConnUpRe.connLatency, leConnUpRe.supervisionTimeout);
                    }
                    break;

                // Opcode 90. The ID is at 12 and the cause at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_UPD_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_LEConnectionUpdateRsp leConnUpRsp = new TBlueAPI_LEConnectionUpdateRsp();
                        leConnUpRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leConnUpRsp.cause = (TBlueAPI_Cause)array[14];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leConnUpRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEConnectionUpdateRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", leConnUpRsp.local_MDL_ID, leConnUpRsp.cause, causeStr);

                    }
                    break;

                // Opcode 91 uses the layout of opcode 89.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_UPD_IND:
                    {
                        TBlueAPI_LEConnectionUpdateInd leConnUpInd = new TBlueAPI_LEConnectionUpdateInd();
                        leConnUpInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leConnUpInd.connIntervalMin = BigEndianToLittleEndian16(array, 14);
                        leConnUpInd.connIntervalMax = BigEndianToLittleEndian16(array, 16);
                        leConnUpInd.connLatency = BigEndianToLittleEndian16(array, 18);
                        leConnUpInd.supervisionTimeout = BigEndianToLittleEndian16(array, 20);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEConnectionUpdateInd: local_MDL_ID: 0x{0:x} connIntervalMin: 0x{1:x} connIntervalMax: 0x{2:x} connLatency: 0x{3:x} supervisionTimeout: 0x{4:x}", leConnUpInd.local_MDL_ID, leConnUpInd.connIntervalMin, leConnUpInd.connIntervalMax, leConnUpInd.connLatency, leConnUpInd.supervisionTimeout);
                    }
                    break;

                // Opcode 92. The ID is at 12 and the cause at 14, as in opcode 90.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_UPD_CONF:
                    {
                        string causeStr = "";
                        TBlueAPI_LEConnectionUpdateConf leConnUpConf = new TBlueAPI_LEConnectionUpdateConf();
                        leConnUpConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leConnUpConf.cause = (TBlueAPI_Cause)array[14];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leConnUpConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEConnectionUpdateConf: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", leConnUpConf.local_MDL_ID, leConnUpConf.cause, causeStr);
                    }
                    break;

                // Opcode 93. The ID is at 12, a single connInterval at 14, latency 16 and timeout
                // 18. It is two bytes shorter than the update request because it has one interval
                // instead of a min and a max.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_UPD_INFO:
                    {
                        TBlueAPI_LEConnectionParameterInfo leConnPara = new TBlueAPI_LEConnectionParameterInfo();
                        leConnPara.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leConnPara.connInterval = BigEndianToLittleEndian16(array, 14);
                        leConnPara.connLatency = BigEndianToLittleEndian16(array, 16);
                        leConnPara.supervisionTimeout = BigEndianToLittleEndian16(array, 18);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEConnectionParameterInfo: local_MDL_ID: 0x{0:x} connInterval: 0x{1:x} connLatency: 0x{2:x} supervisionTimeout: 0x{3:x}", leConnPara.local_MDL_ID, leConnPara.connInterval, leConnPara.connLatency, leConnPara.supervisionTimeout);

                    }
                    break;

                // Opcode 96 is decoded into the create-request struct and logged under the
                // CreateLEDataChannelReq label. The ID is at 12, le_psm 14, mtu 16, mps 18,
                // initialCredits 20 and creditsIncrease 22.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_CONN_INFO:
                    {
                        TBlueAPI_CreateLEDataChannelReq leDataChaConn = new TBlueAPI_CreateLEDataChannelReq();

                        leDataChaConn.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaConn.le_psm = BigEndianToLittleEndian16(array, 14);
                        leDataChaConn.mtu = BigEndianToLittleEndian16(array, 16);
                        leDataChaConn.mps = BigEndianToLittleEndian16(array, 18);
                        leDataChaConn.initialCredits = BigEndianToLittleEndian16(array, 20);
                        leDataChaConn.creditsIncrease = BigEndianToLittleEndian16(array, 22);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateLEDataChannelReq: local_MDL_ID: 0x{0:x} le_psm: 0x{1:x} mtu: 0x{2:x} mps: 0x{3:x} initialCredits: 0x{4:x} creditsIncrease: 0x{5:x}", leDataChaConn.local_MDL_ID, leDataChaConn.le_psm, leDataChaConn.mtu, leDataChaConn.mps, leDataChaConn.initialCredits, leDataChaConn.creditsIncrease);

                    }
                    break;

                // Opcode 97. The ID is at 12, the channel 14, the cause 16 and subCause 18; byte
                // 17 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_CONN_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_CreateLEDataChannelRsp leDataChaRsp = new TBlueAPI_CreateLEDataChannelRsp();

                        leDataChaRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaRsp.channel = BigEndianToLittleEndian16(array, 14);
                        leDataChaRsp.cause = (TBlueAPI_Cause)array[16];
                        leDataChaRsp.subCause = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataChaRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateLEDataChannelRsp: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x}", leDataChaRsp.local_MDL_ID, leDataChaRsp.channel, leDataChaRsp.cause, causeStr, leDataChaRsp.subCause);
                    }
                    break;

                // Opcode 98. The ID is at 12 and the channel at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_CONN_IND:
                    {
                        TBlueAPI_CreateLEDataChannelInd leDataChaInd = new TBlueAPI_CreateLEDataChannelInd();

                        leDataChaInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaInd.channel = BigEndianToLittleEndian16(array, 14);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateLEDataChannelInd: local_MDL_ID: 0x{0:x} channel: 0x{1:x}", leDataChaInd.local_MDL_ID, leDataChaInd.channel);
                    }
                    break;

                // Opcode 99. Six 16-bit values at 12–23 hold, in order, the ID, channel, mtu, mps,
                // initialCredits and creditsIncrease; the cause follows at 24.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_CONN_CONF:
                    {
                        string causeStr = "";

                        TBlueAPI_CreateLEDataChannelConf leDataChaConf = new TBlueAPI_CreateLEDataChannelConf();

                        leDataChaConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaConf.channel = BigEndianToLittleEndian16(array, 14);
                        leDataChaConf.mtu = BigEndianToLittleEndian16(array, 16);
                        leDataChaConf.mps = BigEndianToLittleEndian16(array, 18);
                        leDataChaConf.initialCredits = BigEndianToLittleEndian16(array, 20);
                        leDataChaConf.creditsIncrease = BigEndianToLittleEndian16(array, 22);
                        leDataChaConf.cause = (TBlueAPI_Cause)array[24];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataChaConf.cause);


                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventCreateLEDataChannelConf: local_MDL_ID: 0x{0:x} channel: 0x{1:x} mtu: 0x{2:x} mps: 0x{3:x} initialCredits: 0x{4:x} creditsIncrease: 0x{5:x} cause: 0x{6:x} ({7})", leDataChaConf.local_MDL_ID, leDataChaConf.channel, leDataChaConf.mtu, leDataChaConf.mps, leDataChaConf.initialCredits, leDataChaConf.creditsIncrease, leDataChaConf.cause, causeStr);
                    }
                    break;

                // Opcode 100. The ID is at 12 and the channel at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_REQ:
                    {
                        TBlueAPI_DisconnectLEDataChannelReq leDataChaDisconnReq = new TBlueAPI_DisconnectLEDataChannelReq();

                        leDataChaDisconnReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaDisconnReq.channel = BigEndianToLittleEndian16(array, 14);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectLEDataChannelReq: local_MDL_ID: 0x{0:x} channel: 0x{1:x}", leDataChaDisconnReq.local_MDL_ID, leDataChaDisconnReq.channel);

                    }
                    break;

                // Opcode 101. The ID is at 12, the channel 14, the cause 16 and subCause 18.
                // Opcode 102 has the same layout.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_DisconnectLEDataChannelRsp leDataChaDisconnRsp = new TBlueAPI_DisconnectLEDataChannelRsp();

                        leDataChaDisconnRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaDisconnRsp.channel = BigEndianToLittleEndian16(array, 14);
                        leDataChaDisconnRsp.cause = (TBlueAPI_Cause)array[16];
                        leDataChaDisconnRsp.subCause = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataChaDisconnRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectLEDataChannelRsp: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x}", leDataChaDisconnRsp.local_MDL_ID, leDataChaDisconnRsp.channel, leDataChaDisconnRsp.cause, causeStr, leDataChaDisconnRsp.subCause);
                    }
                    break;

                // Opcode 102 uses the same positions as opcode 101.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_IND:
                    {
                        string causeStr = "";

                        TBlueAPI_DisconnectLEDataChannelInd leDataChaDisc = new TBlueAPI_DisconnectLEDataChannelInd();

                        leDataChaDisc.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaDisc.channel = BigEndianToLittleEndian16(array, 14);
                        leDataChaDisc.cause = (TBlueAPI_Cause)array[16];
                        leDataChaDisc.subCause = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataChaDisc.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectLEDataChannelInd: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x}", leDataChaDisc.local_MDL_ID, leDataChaDisc.channel, leDataChaDisc.cause, causeStr, leDataChaDisc.subCause);
                    }
                    break;

                // Opcode 103. The ID is at 12, the channel 14 and the cause 16, with no subCause.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_CONF:
                    {
                        string causeStr = "";

                        TBlueAPI_DisconnectLEDataChannelConf leDataChaConf = new TBlueAPI_DisconnectLEDataChannelConf();

                        leDataChaConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataChaConf.channel = BigEndianToLittleEndian16(array, 14);
                        leDataChaConf.cause = (TBlueAPI_Cause)array[16];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataChaConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDisconnectLEDataChannelConf: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3})", leDataChaConf.local_MDL_ID, leDataChaConf.channel, leDataChaConf.cause, causeStr);
                    }
                    break;

                // Opcode 104. The ID is at 12, the channel 14 and the credits 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_FLOW_CON_CREDIT_REQ:
                    {
                        // Declared without new, so C# requires each field to be assigned before it
                        // is read. All three are assigned next; a field added to the struct would
                        // also need an assignment before any read of it compiles.
                        TBlueAPI_SendLEFlowControlCreditReq fullControlReq;
                        fullControlReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        fullControlReq.channel = BigEndianToLittleEndian16(array, 14);
                        fullControlReq.credits = BigEndianToLittleEndian16(array, 16);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSendLEFlowControlCreditReq: local_MDL_ID: 0x{0:x} channel: 0x{1:x} credits: 0x{2:x}", fullControlReq.local_MDL_ID, fullControlReq.channel, fullControlReq.credits);

                    }
                    break;

                // Opcode 105. The ID is at 12, the cause 14 and subCause 16; byte 15 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_FLOW_CON_CREDIT_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_SendLEFlowControlCreditRsp fullControlRsp = new TBlueAPI_SendLEFlowControlCreditRsp();

                        fullControlRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        fullControlRsp.cause = (TBlueAPI_Cause)array[14];
                        fullControlRsp.subCause = BigEndianToLittleEndian16(array, 16);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), fullControlRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSendLEFlowControlCreditRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2}) subCause: 0x{3:x}", fullControlRsp.local_MDL_ID, fullControlRsp.cause, causeStr, fullControlRsp.subCause);
                    }
                    break;

                // Opcode 106. The ID is at 12, the channel 14, valueLength 16 and the gap 18. The
                // value follows from 20 plus gap. Opcode 108 shares this layout.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_REQ:
                    {
                        string dataStr = "";
                        TBlueAPI_LEDataReq leDataReq = new TBlueAPI_LEDataReq();

                        leDataReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataReq.channel = BigEndianToLittleEndian16(array, 14);
                        leDataReq.valueLength = BigEndianToLittleEndian16(array, 16);
                        leDataReq.gap = BigEndianToLittleEndian16(array, 18);

                        // Example: valueLength 5 and gap 0 dump bytes 20–24. With valueLength 200
                        // and gap 0 the dump shows 108 bytes, 20–127, then "...".
                        dataStr = byteToHexStr(array, leDataReq.valueLength, (ushort)(20 + leDataReq.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataReq: local_MDL_ID: 0x{0:x} channel: 0x{1:x} gap: 0x{2:x}", leDataReq.local_MDL_ID, leDataReq.channel, leDataReq.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " valueLength: 0x{0:x} data: {1}", leDataReq.valueLength, dataStr);
                    }
                    break;

                // Opcode 107. The ID is at 12, the channel 14, the cause 16 and subCause 18.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_LEDataRsp leDataRsp = new TBlueAPI_LEDataRsp();

                        leDataRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataRsp.channel = BigEndianToLittleEndian16(array, 14);
                        leDataRsp.cause = (TBlueAPI_Cause)array[16];
                        leDataRsp.subCause = BigEndianToLittleEndian16(array, 18);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataRsp: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x}", leDataRsp.local_MDL_ID, leDataRsp.channel, leDataRsp.cause, causeStr, leDataRsp.subCause);
                    }
                    break;

                // Opcode 108 uses the layout of opcode 106.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_IND:
                    {
                        string dataStr = "";
                        TBlueAPI_LEDataInd leDataInd = new TBlueAPI_LEDataInd();

                        leDataInd.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataInd.channel = BigEndianToLittleEndian16(array, 14);
                        leDataInd.valueLength = BigEndianToLittleEndian16(array, 16);
                        leDataInd.gap = BigEndianToLittleEndian16(array, 18);

                        dataStr = byteToHexStr(array, leDataInd.valueLength, (ushort)(20 + leDataInd.gap));

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataInd: local_MDL_ID: 0x{0:x} channel: 0x{1:x} gap: 0x{2:x}", leDataInd.local_MDL_ID, leDataInd.channel, leDataInd.gap);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, " valueLength: 0x{0:x} data: {1}", leDataInd.valueLength, dataStr);
                    }
                    break;

                // Opcode 109. The ID is at 12, the channel 14 and the cause 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CONF:
                    {
                        string causeStr = "";

                        TBlueAPI_LEDataConf leDataConf = new TBlueAPI_LEDataConf();

                        leDataConf.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataConf.channel = BigEndianToLittleEndian16(array, 14);
                        leDataConf.cause = (TBlueAPI_Cause)array[16];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), leDataConf.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataConf: local_MDL_ID: 0x{0:x} channel: 0x{1:x} cause: 0x{2:x}({3})", leDataConf.local_MDL_ID, leDataConf.channel, leDataConf.cause, causeStr);
                    }
                    break;

                // Opcode 110. Six 16-bit values at 12–23 hold the ID, the channel, the remote mtu,
                // the remote mps, the remote initial credits and maxDsCredits.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_PARA_INFO:
                    {
                        TBlueAPI_LEDataChannelParameterInfo leDataPara = new TBlueAPI_LEDataChannelParameterInfo();

                        leDataPara.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDataPara.channel = BigEndianToLittleEndian16(array, 14);
                        leDataPara.remote_mtu = BigEndianToLittleEndian16(array, 16);
                        leDataPara.remote_mps = BigEndianToLittleEndian16(array, 18);
                        leDataPara.remote_initial_credits = BigEndianToLittleEndian16(array, 20);
                        leDataPara.maxDsCredits = BigEndianToLittleEndian16(array, 22);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataChannelParameterInfo: local_MDL_ID: 0x{0:x} channel: 0x{1:x} remote_mtu: 0x{2:x} remote_mps: 0x{3:x} remote_initial_credits: 0x{4:x} maxDsCredits: 0x{5:x}", leDataPara.local_MDL_ID, leDataPara.channel, leDataPara.remote_mtu, leDataPara.remote_mps, leDataPara.remote_initial_credits, leDataPara.maxDsCredits);

                    }
                    break;

                // Opcode 111. The ID is at 12 and the channel at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_CREDITS_ALERT_INFO:
                    {
                        TBlueAPI_LEDataChannelCreditsAlertInfo leDatACha = new TBlueAPI_LEDataChannelCreditsAlertInfo();

                        leDatACha.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        leDatACha.channel = BigEndianToLittleEndian16(array, 14);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataChannelCreditsAlertInfo: local_MDL_ID: 0x{0:x} channel: 0x{1:x}", leDatACha.local_MDL_ID, leDatACha.channel);

                    }
                    break;

                // Opcode 112. The ID is at 12 and the channel at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_DATA_CHA_DELETE_INFO:
                    {
                        TBlueAPI_LEDataChannelDeleteInfo delInfo = new TBlueAPI_LEDataChannelDeleteInfo();

                        delInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        delInfo.channel = BigEndianToLittleEndian16(array, 14);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEDataChannelDeleteInfo: local_MDL_ID: 0x{0:x} channel: 0x{1:x}", delInfo.local_MDL_ID, delInfo.channel);

                    }
                    break;

                // Opcode 113. le_psm is at 12–13, the active flag at 14, the security mode at 15
                // and the key size at 16. Modes 0–5 have names.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_PSM_SEC_SET_REQ:
                    {
                        string modeStr = "";
                        TBlueAPI_LEPsmSecuritySetReq leSecSetReq = new TBlueAPI_LEPsmSecuritySetReq();

                        leSecSetReq.le_psm = BigEndianToLittleEndian16(array, 12);
                        leSecSetReq.active = array[14];
                        leSecSetReq.secMode = (TBlueAPI_LESecurityMode)array[15];
                        leSecSetReq.keySize = array[16];

                        modeStr = System.Enum.GetName(typeof(TBlueAPI_LESecurityMode), leSecSetReq.secMode);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEPsmSecuritySetReq: le_psm: 0x{0:x} active: 0x{1:x} secMode: 0x{2:x}({3}) keySize: 0x{4:x}", leSecSetReq.le_psm, leSecSetReq.active, leSecSetReq.secMode, modeStr, leSecSetReq.keySize);
                    }
                    break;

                // Opcode 114 carries a cause at 12.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_PSM_SEC_SET_RSP:
                    {
                        string causeStr = "";
                        TBlueAPI_LEPsmSecuritySetRsp lePsmSecuritySetRsp = new TBlueAPI_LEPsmSecuritySetRsp();

                        lePsmSecuritySetRsp.cause = (TBlueAPI_Cause)array[12];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), lePsmSecuritySetRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventLEPsmSecuritySetRsp: cause: 0x{0:x}({1})", lePsmSecuritySetRsp.cause, causeStr);
                    }
                    break;

                // Opcode 115. A 32-bit pServiceHandle is at 12–15, the ID 16, attributeIndex 18,
                // length 20 and cid 22. Four single bytes follow at 24–27, and a 32-bit pExtData
                // at 28–31. Only numbers are printed; no names are looked up.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_VENDOR_SET_VOICE_PARA_REQ:
                    {
                        TBlueAPI_VendorSetVoiceParaReq vendorVoiceReq = new TBlueAPI_VendorSetVoiceParaReq();
                        vendorVoiceReq.pServiceHandle = BigEndianToLittleEndian32(array, 12);
                        vendorVoiceReq.local_MDL_ID = BigEndianToLittleEndian16(array, 16);
                        vendorVoiceReq.attributeIndex = BigEndianToLittleEndian16(array, 18);
                        vendorVoiceReq.length = BigEndianToLittleEndian16(array, 20);
                        vendorVoiceReq.cid = BigEndianToLittleEndian16(array, 22);
                        vendorVoiceReq.bEnable = array[24];
                        vendorVoiceReq.ATT_Opcode = array[25];
                        vendorVoiceReq.Report_Id = array[26];
                        vendorVoiceReq.extLen = array[27];
                        vendorVoiceReq.pExtData = BigEndianToLittleEndian32(array, 28);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture,
                            "blueAPI_EventVendorSetVoiceParaReq: " +
                            "pServiceHandle: 0x{0:x} " +
                            "local_MDL_ID: 0x{1:x} " +
                            "attributeIndex: 0x{2:x} " +
                            "length: 0x{3:x} " +
                            "cid: 0x{4:x} " +
                            "bEnable: 0x{5:x} " +
                            "ATT_Opcode: 0x{6:x} " +
                            "Report_Id: 0x{7:x} " +
                            "extLen: 0x{8:x} " +
                            "pExtData: 0x{9:x}",
                            vendorVoiceReq.pServiceHandle,
                            vendorVoiceReq.local_MDL_ID,
                            vendorVoiceReq.attributeIndex,
                            vendorVoiceReq.length,
                            vendorVoiceReq.cid,
                            vendorVoiceReq.bEnable,
                            vendorVoiceReq.ATT_Opcode,
                            vendorVoiceReq.Report_Id,
                            vendorVoiceReq.extLen,
                            vendorVoiceReq.pExtData
                            );
                    }
                    break;

                // Opcode 116. The ID is at 12 and the cause at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_VENDOR_SET_VOICE_PARA_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_VendorSetVoiceParaRsp vendorVoiceRsp = new TBlueAPI_VendorSetVoiceParaRsp();

                        vendorVoiceRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        vendorVoiceRsp.cause = (TBlueAPI_Cause)array[14];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), vendorVoiceRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventVendorSetVoiceParaRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", vendorVoiceRsp.local_MDL_ID, vendorVoiceRsp.cause, causeStr);
                    }
                    break;

                // Opcode 117. The ID is at 12 and the power index byte at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_VENDOR_SET_BLE_TX_POWER_REQ:
                    {
                        TBlueAPI_VendorSetBleTxPowerReq vendorTXReq = new TBlueAPI_VendorSetBleTxPowerReq();
                        vendorTXReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        vendorTXReq.tx_power_index = array[14];

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventVendorSetBleTxPowerReq: local_MDL_ID: 0x{0:x} tx_power_index: 0x{1:x}", vendorTXReq.local_MDL_ID, vendorTXReq.tx_power_index);
                    }
                    break;

                // Opcode 118. The ID is at 12, the power index 14, the cause 15 and subCause 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_VENDOR_SET_BLE_TX_POWER_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_VendorSetBleTxPowerRsp vendorTXRsp = new TBlueAPI_VendorSetBleTxPowerRsp();

                        vendorTXRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        vendorTXRsp.tx_power_index = array[14];
                        vendorTXRsp.cause = (TBlueAPI_Cause)array[15];
                        vendorTXRsp.subCause = BigEndianToLittleEndian16(array, 16);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), vendorTXRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventVendorSetBleTxPowerRsp: local_MDL_ID: 0x{0:x} tx_power_index: 0x{1:x} cause: 0x{2:x}({3}) subCause: 0x{4:x}", vendorTXRsp.local_MDL_ID, vendorTXRsp.tx_power_index, vendorTXRsp.cause, causeStr, vendorTXRsp.subCause);
                    }
                    break;

                // Opcode 119 carries the address at 12–17, labelled random_BD.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_SET_RANDOM_ADDRESS_REQ:
                    {
                        string addr = byteToAddr(array, 12);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSetRandomAddressReq: random_BD[{0}]", addr);
                    }
                    break;

                // Opcode 120. The cause is at 12 and subCause at 14; byte 13 is skipped.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_SET_RANDOM_ADDRESS_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_SetRandomAddressRsp randomAddrRsp = new TBlueAPI_SetRandomAddressRsp();

                        randomAddrRsp.cause = (TBlueAPI_Cause)array[12];
                        randomAddrRsp.subCause = BigEndianToLittleEndian16(array, 14);

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), randomAddrRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSetRandomAddressRsp: cause: 0x{0:x}({1}) subCause: 0x{2:x}", randomAddrRsp.cause, causeStr, randomAddrRsp.subCause);
                    }
                    break;

                // Opcode 121. The ID is at 12, txOctets 14 and txTime 16.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_SET_DATA_LENGTH_REQ:
                    {
                        TBlueAPI_SetDataLengthReq setDataReq = new TBlueAPI_SetDataLengthReq();

                        setDataReq.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        setDataReq.txOctets = BigEndianToLittleEndian16(array, 14);
                        setDataReq.txTime = BigEndianToLittleEndian16(array, 16);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSetDataLengthReq: local_MDL_ID: 0x{0:x} txOctets: 0x{1:x} txTime: 0x{2:x}", setDataReq.local_MDL_ID, setDataReq.txOctets, setDataReq.txTime);
                    }
                    break;

                // Opcode 122. The ID is at 12 and the cause at 14.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_SET_DATA_LENGTH_RSP:
                    {
                        string causeStr = "";

                        TBlueAPI_SetDataLengthRsp setDataRsp = new TBlueAPI_SetDataLengthRsp();

                        setDataRsp.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        setDataRsp.cause = (TBlueAPI_Cause)array[14];

                        causeStr = System.Enum.GetName(typeof(TBlueAPI_Cause), setDataRsp.cause);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventSetDataLengthRsp: local_MDL_ID: 0x{0:x} cause: 0x{1:x}({2})", setDataRsp.local_MDL_ID, setDataRsp.cause, causeStr);
                    }
                    break;

                // Opcode 123, the highest opcode. The ID is at 12, then max tx octets 14, max tx
                // time 16, max rx octets 18 and max rx time 20.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_DATA_LENGTH_CHANGE_INFO:
                    {
                        TBlueAPI_DataLengthChangeInfo dlcInfo = new TBlueAPI_DataLengthChangeInfo();

                        dlcInfo.local_MDL_ID = BigEndianToLittleEndian16(array, 12);
                        dlcInfo.MaxTxOctets = BigEndianToLittleEndian16(array, 14);
                        dlcInfo.MaxTxTime = BigEndianToLittleEndian16(array, 16);
                        dlcInfo.MaxRxOctets = BigEndianToLittleEndian16(array, 18);
                        dlcInfo.MaxRxTime = BigEndianToLittleEndian16(array, 20);

                        blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "blueAPI_EventDataLengthChangeInfo: local_MDL_ID: 0x{0:x} MaxTxOctets: 0x{1:x} MaxTxTime: 0x{2:x} MaxRxOctets: 0x{3:x} MaxRxTime: 0x{4:x}", dlcInfo.local_MDL_ID, dlcInfo.MaxTxOctets, dlcInfo.MaxTxTime, dlcInfo.MaxRxOctets, dlcInfo.MaxRxTime);

                    }
                    break;

                // Opcodes 15, 16, 94 and 95 are recognised but add nothing, so the result is only
                // the module tag. Without these labels they would reach default and be logged as
                // an error.
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_RELEASE_REQ:
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_RELEASE_RSP:
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_RESERVED_1:
                case (int)TBlueApiOpCodes.BLUEAPI_EVENT_LE_CONN_RESERVED_2:
                    break;

                // Any other value, such as 0 or 124, appends an error text with the command in
                // lowercase hex. Example: byte 8 = 0x7C and byte 9 = 0x00 give GATT_ERRORMsg:
                // Command: 0x7c.
                default:
                    blueApiOutPutString += String.Format(CultureInfo.CurrentCulture, "GATT_ERRORMsg: Command: 0x{0:x}", command);
                    break;
            }

            // Strings are immutable and each += makes a new one, so the string returned here stays
            // unchanged when a later call rebuilds the field.
            return blueApiOutPutString;
        }

        /// <summary>
        /// Opcode values read from bytes 8–9, numbered 1 to 123 without gaps. The explicit values
        /// 13, 17, 93 and 96 equal what counting gives anyway, but they pin those members.
        /// Inserting a member above one of them moves the members before it onto the pinned value,
        /// and the resulting duplicate case labels would stop the switch from compiling.
        /// </summary>
        private enum TBlueApiOpCodes
        {
            /// <summary>
            /// Counting starts at 1, so an opcode of 0 has no member and goes to the default case.
            /// </summary>
            BLUEAPI_EVENT_CONNECT_MDL_REQ = 1,
            BLUEAPI_EVENT_CONNECT_MDL_RSP,
            BLUEAPI_EVENT_DISCONNECT_MDL_REQ,
            BLUEAPI_EVENT_DISCONNECT_MDL_RSP,
            BLUEAPI_EVENT_DISCONNECT_MDL_IND,
            BLUEAPI_EVENT_DISCONNECT_MDL_CONF,
            BLUEAPI_EVENT_CREATE_MDL_IND,
            BLUEAPI_EVENT_CREATE_MDL_CONF,
            BLUEAPI_EVENT_CONNECT_MDL_INFO,
            BLUEAPI_EVENT_DELETE_MDL_INFO,
            BLUEAPI_EVENT_MCL_STATUS_INFO,
            BLUEAPI_EVENT_ACL_STATUS_INFO,
            /// <summary>
            /// Explicitly 13, which counting from the 12 above also gives.
            /// </summary>
            BLUEAPI_EVENT_REGISTER_REQ = 13,
            BLUEAPI_EVENT_REGISTER_RSP,
            BLUEAPI_EVENT_RELEASE_REQ,
            BLUEAPI_EVENT_RELEASE_RSP,
            /// <summary>
            /// Explicitly 17, following 16 without a gap.
            /// </summary>
            BLUEAPI_EVENT_ACT_INFO = 17,
            BLUEAPI_EVENT_INTERNAL_EVENT_INFO,
            BLUEAPI_EVENT_DEVICE_CONFIG_SET_REQ,
            BLUEAPI_EVENT_DEVICE_CONFIG_SET_RSP,
            BLUEAPI_EVENT_DEVICE_CONFIG_APPEARANCE_GET_REQ,
            BLUEAPI_EVENT_DEVICE_CONFIG_APPEARANCE_GET_RSP,
            BLUEAPI_EVENT_DEVICE_CONFIG_PER_PREF_CONN_PARAM_GET_REQ,
            BLUEAPI_EVENT_DEVICE_CONFIG_PER_PREF_CONN_PARAM_GET_RSP,
            BLUEAPI_EVENT_DEVICE_CONFIG_DEVICE_NAME_GET_REQ,
            BLUEAPI_EVENT_DEVICE_CONFIG_DEVICE_NAME_GET_RSP,
            /// <summary>
            /// Counts to 27, the first GATT service value.
            /// </summary>
            BLUEAPI_EVENT_GATT_SERVICE_REGISTER_REQ,
            BLUEAPI_EVENT_GATT_SERVICE_REGISTER_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_UPD_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_UPD_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_UPD_STATUS_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_UPD_STATUS_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_WRITE_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_WRITE_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_WRITE_COMMAND_IND,
            BLUEAPI_EVENT_GATT_CCCD_INFO,
            /// <summary>
            /// Counts to 43; the discovery group runs 43 to 46.
            /// </summary>
            BLUEAPI_EVENT_GATT_DISCOVERY_REQ,
            BLUEAPI_EVENT_GATT_DISCOVERY_RSP,
            BLUEAPI_EVENT_GATT_DISCOVERY_IND,
            BLUEAPI_EVENT_GATT_DISCOVERY_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_MULTIPLE_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_READ_MULTIPLE_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_WRITE_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_WRITE_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_PREPARE_WRITE_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_REQ,
            BLUEAPI_EVENT_GATT_ATTRIB_EXECUTE_WRITE_RSP,
            BLUEAPI_EVENT_GATT_ATTRIB_IND,
            BLUEAPI_EVENT_GATT_ATTRIB_CONF,
            BLUEAPI_EVENT_GATT_ATTRIB_NOTIFICATION_INFO,
            BLUEAPI_EVENT_GATT_SECURITY_REQ,
            BLUEAPI_EVENT_GATT_SECURITY_RSP,
            BLUEAPI_EVENT_GATT_SERVER_STORE_IND,
            BLUEAPI_EVENT_GATT_SERVER_STORE_CONF,
            BLUEAPI_EVENT_GATT_MTU_SIZE_INFO,
            /// <summary>
            /// Counts to 65, where the pairing and security group begins.
            /// </summary>
            BLUEAPI_EVENT_PAIRABLE_MODE_SET_REQ,
            BLUEAPI_EVENT_PAIRABLE_MODE_SET_RSP,
            BLUEAPI_EVENT_USER_PASSKEY_REQ_IND,
            BLUEAPI_EVENT_USER_PASSKEY_REQ_CONF,
            BLUEAPI_EVENT_USER_PASSKEY_REQ_REPLY_REQ,
            BLUEAPI_EVENT_USER_PASSKEY_REQ_REPLY_RSP,
            BLUEAPI_EVENT_USER_PASSKEY_NOTIFICATION_INFO,
            BLUEAPI_EVENT_REMOTE_OOB_DATA_REQ_IND,
            BLUEAPI_EVENT_REMOTE_OOB_DATA_REQ_CONF,
            BLUEAPI_EVENT_AUTH_RESULT_IND,
            BLUEAPI_EVENT_AUTH_RESULT_CONF,
            BLUEAPI_EVENT_AUTH_RESULT_REQUEST_IND,
            BLUEAPI_EVENT_AUTH_RESULT_REQUEST_CONF,
            /// <summary>
            /// Counts to 78, where the advertising and scanning group begins.
            /// </summary>
            BLUEAPI_EVENT_LE_ADVERTISE_REQ,
            BLUEAPI_EVENT_LE_ADVERTISE_RSP,
            BLUEAPI_EVENT_LE_ADV_PARA_SET_REQ,
            BLUEAPI_EVENT_LE_ADV_PARA_SET_RSP,
            BLUEAPI_EVENT_LE_ADV_DATA_SET_REQ,
            BLUEAPI_EVENT_LE_ADV_DATA_SET_RSP,
            BLUEAPI_EVENT_LE_SCAN_REQ,
            BLUEAPI_EVENT_LE_SCAN_RSP,
            BLUEAPI_EVENT_LE_SCAN_INFO,
            BLUEAPI_EVENT_LE_WHITELIST_REQ,
            BLUEAPI_EVENT_LE_WHITELIST_RSP,
            BLUEAPI_EVENT_LE_CONN_UPD_REQ,
            BLUEAPI_EVENT_LE_CONN_UPD_RSP,
            BLUEAPI_EVENT_LE_CONN_UPD_IND,
            BLUEAPI_EVENT_LE_CONN_UPD_CONF,
            /// <summary>
            /// Explicitly 93, one after the 92 reached by counting; the two reserved members after
            /// it take 94 and 95.
            /// </summary>
            BLUEAPI_EVENT_LE_CONN_UPD_INFO = 93,
            BLUEAPI_EVENT_LE_CONN_RESERVED_1,
            BLUEAPI_EVENT_LE_CONN_RESERVED_2,
            /// <summary>
            /// Explicitly 96; counting would give the same value.
            /// </summary>
            BLUEAPI_EVENT_LE_DATA_CHA_CONN_INFO = 96,
            BLUEAPI_EVENT_LE_DATA_CHA_CONN_RSP,
            BLUEAPI_EVENT_LE_DATA_CHA_CONN_IND,
            BLUEAPI_EVENT_LE_DATA_CHA_CONN_CONF,
            BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_REQ,
            BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_RSP,
            BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_IND,
            BLUEAPI_EVENT_LE_DISCONN_DATA_CHA_CONF,
            BLUEAPI_EVENT_LE_FLOW_CON_CREDIT_REQ,
            BLUEAPI_EVENT_LE_FLOW_CON_CREDIT_RSP,
            /// <summary>
            /// Counts to 106; the data request, response, indication and confirmation take 106 to
            /// 109.
            /// </summary>
            BLUEAPI_EVENT_LE_DATA_REQ,
            BLUEAPI_EVENT_LE_DATA_RSP,
            BLUEAPI_EVENT_LE_DATA_IND,
            BLUEAPI_EVENT_LE_DATA_CONF,
            BLUEAPI_EVENT_LE_DATA_CHA_PARA_INFO,
            BLUEAPI_EVENT_LE_DATA_CHA_CREDITS_ALERT_INFO,
            BLUEAPI_EVENT_LE_DATA_CHA_DELETE_INFO,
            BLUEAPI_EVENT_LE_PSM_SEC_SET_REQ,
            BLUEAPI_EVENT_LE_PSM_SEC_SET_RSP,
            BLUEAPI_EVENT_VENDOR_SET_VOICE_PARA_REQ,
            BLUEAPI_EVENT_VENDOR_SET_VOICE_PARA_RSP,
            BLUEAPI_EVENT_VENDOR_SET_BLE_TX_POWER_REQ,
            BLUEAPI_EVENT_VENDOR_SET_BLE_TX_POWER_RSP,
            BLUEAPI_EVENT_SET_RANDOM_ADDRESS_REQ,
            BLUEAPI_EVENT_SET_RANDOM_ADDRESS_RSP,
            BLUEAPI_EVENT_SET_DATA_LENGTH_REQ,
            BLUEAPI_EVENT_SET_DATA_LENGTH_RSP,
            /// <summary>
            /// 123, the highest opcode the switch handles.
            /// </summary>
            BLUEAPI_EVENT_DATA_LENGTH_CHANGE_INFO

        };

        /// <summary>
        /// Address types. 1 and 5–9 have no member, so those values print with empty name
        /// parentheses. The ushort base lets a byte from the message widen without loss.
        /// </summary>
        public enum TBlueAPI_RemoteBDType : ushort
        {
            blueAPI_RemoteBDTypeClassic = 0,
            blueAPI_RemoteBDTypeLEPublic = 2,
            blueAPI_RemoteBDTypeLERandom = 3,
            blueAPI_RemoteBDTypeAny = 4,
            blueAPI_RemoteBDTypeLEResolved = 10
        };


        /// <summary>
        /// Only 0 and 1 are named; any other byte gives an empty name.
        /// </summary>
        public enum TBlueAPI_LocalBDType : ushort
        {
            blueAPI_LocalBDTypeLEPublic = 0,
            blueAPI_LocalBDTypeLERandom = 1,
        };

        /// <summary>
        /// The named values are 1, 3, 6, 7, 8, 9 and 12; any value in the gaps prints without a
        /// name.
        /// </summary>
        public enum TBlueAPI_MCLStatus : ushort
        {
            blueAPI_MCLIdle = 1,
            blueAPI_MCLControlConnected = 3,
            blueAPI_MCLDataConnecting = 6,
            blueAPI_MCLDataConnected = 7,
            blueAPI_MCLDataDisconnecting = 8,
            blueAPI_MCLDataListening = 9,
            blueAPI_MCLReleased = 12,
        };
        /// <summary>
        /// Drives the inner switch of opcode 12. Values 1 and 13 carry no extra parameters, 3–6 and
        /// 8 carry a key type and size, and 9 carries a resolved address. 7 and unnamed values go
        /// to that switch's default.
        /// </summary>
        public enum TBlueAPI_ACLStatus : ushort
        {
            blueAPI_ACLConnectedActive = 1,
            blueAPI_ACLAuthenticationStarted = 3,
            blueAPI_ACLAuthenticationSuccess = 4,
            blueAPI_ACLAuthenticationFailure = 5,
            blueAPI_ACLConnectionEncrypted = 6,
            blueAPI_ACLConnectionDisconnected = 7,
            blueAPI_ACLConnectionNotEncrypted = 8,
            blueAPI_ACLAddressResolved = 9,
            blueAPI_ACLConnectedLinkStatus = 13,
        };

        /// <summary>
        /// Cause codes shared by most responses, each read from a single byte. Values 0–13, 253 and
        /// 254 are named; anything from 14 to 252, or 255, prints an empty name.
        /// </summary>
        public enum TBlueAPI_Cause : ushort
        {
            blueAPI_CauseSuccess = 0,
            blueAPI_CauseAccept = 1,
            blueAPI_CauseReject = 2,
            blueAPI_CauseResourceError = 3,
            blueAPI_CauseInvalidParameter = 4,
            blueAPI_CauseInvalidState = 5,
            blueAPI_CauseConnectionDisconnect = 6,
            blueAPI_CauseConnectionLost = 7,
            blueAPI_CauseAuthenticationFailed = 8,
            blueAPI_CauseInitTimeout = 9,
            blueAPI_CauseInitOutofSync = 10,
            blueAPI_CauseInitHardwareFailure = 11,
            blueAPI_CauseLowerLayerError = 12,
            blueAPI_CauseAddressNotResolved = 13,
            blueAPI_CauseUnspecified = 253, 
            blueAPI_CauseNotSupported = 254
        };

        /// <summary>
        /// Sub-opcodes of the device configuration messages. Values 0–4 each select one case in
        /// opcode 19's inner switch, and a higher value matches none.
        /// </summary>
        public enum TBlueAPI_DeviceConfigOpcode : ushort
        {
            blueAPI_DeviceConfigDeviceName = 0,
            blueAPI_DeviceConfigAppearance = 1,
            blueAPI_DeviceConfigPerPrefConnParam = 2,
            blueAPI_DeviceConfigSecurity = 3,
            blueAPI_DeviceConfigStore = 4
        };

        /// <summary>
        /// Modes 0–3 for the store sub-opcode, read from byte 16.
        /// </summary>
        public enum TBlueAPI_StoreBondModes : ushort
        {
            blueAPI_StoreBondModeNoStore = 0,
            blueAPI_StoreBondModeNVStore = 1,
            blueAPI_StoreBondModeRAMStore = 2,
            blueAPI_StoreBondModeExtStore = 3
        };

        /// <summary>
        /// Names 1–5. The discovery request stores this value as a plain UInt16; the response,
        /// indication and confirmation store it as this enum.
        /// </summary>
        public enum TBlueAPI_GATTDiscoveryType : ushort
        {
            blueAPI_GATTDiscoveryServices = 1,
            blueAPI_GATTDiscoveryServiceByUUID = 2,
            blueAPI_GATTDiscoveryCharacteristics = 3,
            blueAPI_GATTDiscoveryCharacDescriptors = 4,
            blueAPI_GATTDiscoveryRelationship = 5
        };

        /// <summary>
        /// Names 1 and 2. The read request keeps this value as a byte and the read response casts
        /// it to the enum.
        /// </summary>
        public enum TBlueAPI_GATTReadType : ushort
        {
            blueAPI_GATTReadTypeBasic = 1, /**< Type used for basic read. */
            blueAPI_GATTReadTypeByUUID = 2, /**< Type used for read by UUID. */
        };

        /// <summary>
        /// Names 1 and 2 for the byte at 14 in the write request and response.
        /// </summary>
        public enum TBlueAPI_GATTWriteType : ushort
        {
            blueAPI_GATTWriteTypeRequest = 1,
            blueAPI_GATTWriteTypeCommand = 2
        };

        /// <summary>
        /// Op codes 0–3, read from byte 12 of opcodes 62 and 63.
        /// </summary>
        public enum TBlueAPI_GATTStoreOpCode : ushort
        {
            blueAPI_GATTStoreOpGetCCCBits = 0,      /**< Operation code for getting all stored CCCD bits mapped to the identity of the peer device. */
            blueAPI_GATTStoreOpSetCCCBits = 1,      /**< Operation code for storing the CCCD bits mapped to the identity of the peer device. */
            blueAPI_GATTStoreOpGetAllCCCBits = 2,   /**< Operation code for get all peer device addresses with stored CCC bits. */
            blueAPI_GATTStoreOpDeleteAllCCCBits = 3 /**< Operation code for deleting all stored CCC bits for a peer device. */
        };

        /// <summary>
        /// Names 0–4 for byte 14 of opcode 65.
        /// </summary>
        public enum TBlueAPI_IOCapabilities : ushort
        {
            blueAPI_IOCapDisplayOnly = 0,
            blueAPI_IOCapDisplayYesNo = 1,
            blueAPI_IOCapKeyboardOnly = 2,
            blueAPI_IOCapNoIO = 3,
            blueAPI_IOCapKeyboardDisplay = 4,
        };

        /// <summary>
        /// Names 0–3 for byte 13 of opcode 65.
        /// </summary>
        public enum TBlueAPI_AuthRequirements : ushort
        {
            blueAPI_AuthNoMITMRequiredNoStore = 0,
            blueAPI_AuthMITMRequiredNoStore = 1,
            blueAPI_AuthNoMITMRequiredBonding = 2,
            blueAPI_AuthMITMRequiredBonding = 3
        };

        /// <summary>
        /// Names 1–15 for byte 12 of opcode 18.
        /// </summary>
        public enum TBlueAPI_InternalEventType : ushort
        {
            blueAPI_InternalEventInvalidCreateMDLConf = 1,
            blueAPI_InternalEventInvalidDisconnectMDLConf = 2,
            blueAPI_InternalEventInvalidSecurityConf = 3,
            blueAPI_InternalEventInvalidRemoteEvent = 4,
            blueAPI_InternalEventCommunicationTimeout = 5,
            blueAPI_InternalEventInvalidGATTAttributeReadConf = 6,
            blueAPI_InternalEventInvalidGATTAttributeWriteConf = 7,
            blueAPI_InternalEventInvalidGATTAttributePrepareWriteConf = 8,
            blueAPI_InternalEventInvalidGATTExecuteWriteConf = 9,
            blueAPI_InternalEventInvalidGATTDiscoveryConf = 10,
            blueAPI_InternalEventInvalidGATTAttributeConf = 11,
            blueAPI_InternalEventInvalidLEConnectionUpdateConf = 12,
            blueAPI_InternalEventInvalidCreateLEDataChannelConf = 13,
            blueAPI_InternalEventInvalidDisconnectLEDataChannelConf = 14,
            blueAPI_InternalEventInvalidLEDataConf = 15
        };

        /// <summary>
        /// Names only 17, 18, 20 and 255; 19 and every other value print an empty name.
        /// </summary>
        public enum TBlueAPI_LinkKeyType : ushort
        {
            blueAPI_LinkKeyTypeLELocalLTK = 17,
            blueAPI_LinkKeyTypeLERemoteLTK    = 18,
            blueAPI_LinkKeyTypeLERemoteIRK    = 20,
            blueAPI_LinkKeyTypeDeleted        = 255
        };

        /// <summary>
        /// Names only 4, 5 and 255, for the key type in opcodes 12 and 61.
        /// </summary>
        public enum TBlueAPI_KeyType : ushort
        {
            blueAPI_KeyType_Unauthenticated = 4,
            blueAPI_KeyType_Authenticated   = 5,
            blueAPI_KeyType_Delete          = 255
        };

        /// <summary>
        /// Names 0–2. Opcode 79 casts to this enum, while opcode 78 keeps the raw byte.
        /// </summary>
        public enum TBlueAPI_LEAdvMode : ushort
        {
            blueAPI_LEAdvModeDisabled = 0,
            blueAPI_LEAdvModeEnabled = 1,
            blueAPI_LEAdvModeDirectedHighDuty = 2
        };

        /// <summary>
        /// Names 0–4 for byte 12 of opcode 80, which stores it as a byte.
        /// </summary>
        public enum TBlueAPI_LEAdvType : ushort
        {
            blueAPI_LEAdvTypeUndirected = 0,
            blueAPI_LEAdvTypeDirectedHighDuty = 1,
            blueAPI_LEAdvTypeScannable = 2,
            blueAPI_LEAdvTypeNonConnectable = 3,
            blueAPI_LEAdvTypeDirectedLowDuty = 4
        };

        /// <summary>
        /// Names 0 and 1 for the filter bytes of opcodes 80 and 84.
        /// </summary>
        public enum TBlueAPI_LEFilterPolicy : ushort
        {
            blueAPI_LEFilterAny = 0,
            blueAPI_LEFilterWhitelist = 1
        };

        /// <summary>
        /// Declared private, unlike most of its sibling enums. It names byte 12 of opcodes 82 and
        /// 83.
        /// </summary>
        private enum TBlueAPI_LEDataType : ushort
        {
            blueAPI_LEDataTypeAdvertisingData = 0,
            blueAPI_LEDataTypeScanResponseData = 1
        };

        /// <summary>
        /// Names 0–2 for byte 12 of opcode 84.
        /// </summary>
        public enum TBlueAPI_LEScanMode : ushort
        {
            blueAPI_LEScanDisabled = 0,
            blueAPI_LEScanPassive = 1,
	        blueAPI_LEScanActive = 2
        };

        /// <summary>
        /// Names 0–4 for byte 19 of opcode 86.
        /// </summary>
        public enum TBlueAPI_LEAdvEventType : ushort
        {
            blueAPI_LEAdvEventTypeUndirected = 0,
            blueAPI_LEAdvEventTypeDirected = 1,
            blueAPI_LEAdvEventTypeScannable = 2,
            blueAPI_LEAdvEventTypeNonConnectable = 3,
	        blueAPI_LEAdvEventTypeScanResponse = 4
        };

        /// <summary>
        /// Names 0–2 for byte 12 of opcodes 87 and 88.
        /// </summary>
        public enum TBlueAPI_LEWhitelistOp : ushort
        {
            blueAPI_LEWhitelistOpClear = 0,
            blueAPI_LEWhitelistOpAdd = 1,
	        blueAPI_LEWhitelistOpRemove = 2
        };

        /// <summary>
        /// Names 0–5 for byte 15 of opcode 113.
        /// </summary>
        public enum TBlueAPI_LESecurityMode : ushort
        {
            blueAPI_SecNoSecurity = 0,      /**< No security is required. */
            blueAPI_SecUnauthenticatedEncryption = 1,   /**< LE Unauthenticated Encryption. */
            blueAPI_SecAuthenticatedEncryption = 2,     /**< LE Authenticated Encryption. */
            blueAPI_SecUnauthenticatedDataSigning = 3,  /**< LE Unauthenticated Data Signing. */
            blueAPI_SecAuthenticatedDataSigning = 4,    /**< LE Authenticated Data Signing. */
            blueAPI_SecAuthorization = 5        /**< Authorization. */
        };


        /// <summary>
        /// The eight timing values of opcode 1, filled from positions 20 through 35 in declaration
        /// order.
        /// </summary>
        private struct TBlueAPI_ConnectMDLReqGATT
        {
            public UInt16 scanInterval;
            public UInt16 scanWindow;
            public UInt16 scanTimeout;
            public UInt16 connIntervalMin;
            public UInt16 connIntervalMax;
            public UInt16 connLatency;
            public UInt16 supervisionTimeout;
            public UInt16 CE_Length;
        };

        /// <summary>
        /// Holds opcode 1. The address is formatted straight into text, so it has no field here.
        /// </summary>
        private struct TBlueAPI_ConnectMDLReq
        {
            public TBlueAPI_RemoteBDType remote_BD_Type; /**< Type of remote address. */
            public TBlueAPI_LocalBDType local_BD_Type;
            public TBlueAPI_ConnectMDLReqGATT gatt;
        };

        /// <summary>
        /// Holds opcode 2. The enum fields are two bytes wide in memory though each comes from one
        /// message byte. Each field is assigned separately from a read of the buffer, so the
        /// in-memory widths do not have to match the message.
        /// </summary>
        private struct TBlueAPI_ConnectMDLRsp
        {
            public TBlueAPI_RemoteBDType remote_BD_type;
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };
        /// <summary>
        /// Filled for opcode 3 from positions 12 and 14.
        /// </summary>
        private struct TBlueAPI_DisconnectMDLReq
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 4; it has the same fields as the request.
        /// </summary>
        private struct TBlueAPI_DisconnectMDLRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 5 from positions 12 and 14.
        /// </summary>
        private struct TBlueAPI_DisconnectMDLInd
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 6 from position 12.
        /// </summary>
        private struct TBlueAPI_DisconnectMDLConf
        {
            public UInt16 local_MDL_ID;
        };

        /// <summary>
        /// Filled for opcode 7; the address goes straight into text.
        /// </summary>
        private struct TBlueAPI_CreateMDLInd
        {
            public TBlueAPI_RemoteBDType remote_BD_type;
            public UInt16 local_MDL_ID;
        };

        /// <summary>
        /// Filled for opcode 8. The credit count stays a byte, so it prints unpadded.
        /// </summary>
        private struct TBlueAPI_CreateMDLConf
        {
            public UInt16 local_MDL_ID;
            public byte maxTPDUusCredits;
            public TBlueAPI_Cause cause;
        };
        /// <summary>
        /// Filled for opcode 9 from positions 12 through 20.
        /// </summary>
        private struct TBlueAPI_ConnectMDLInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 dsPoolID;
            public UInt16 dsDataOffset;
            public UInt16 maxTPDUSize;
            public byte maxTPDUdsCredits;
        };

        /// <summary>
        /// Filled for opcode 10 from position 12.
        /// </summary>
        private struct TBlueAPI_DeleteMDLInfo
        {
            public UInt16 local_MDL_ID;
        };

        /// <summary>
        /// Filled for opcode 11; the address is not stored here.
        /// </summary>
        private struct TBlueAPI_MCLStatusInfo
        {
            public UInt16 local_MCL_ID;
            public TBlueAPI_MCLStatus status;
        };

        /// <summary>
        /// Holds the fixed part of opcode 12. Its status selects which of the two parameter structs
        /// below is filled.
        /// </summary>
        private struct TBlueAPI_ACLStatusInfo
        {
            public TBlueAPI_RemoteBDType remote_BD_type;
            public TBlueAPI_ACLStatus status;
        };

        /// <summary>
        /// Filled for the authentication and encryption statuses, from positions 20 and 21.
        /// </summary>
        private struct TBlueAPI_ACLStatusParamAuth
        {
            public TBlueAPI_KeyType keyType;
            public byte keySize;
        };

        /// <summary>
        /// Filled for status 9. Only the type is stored; the resolved address goes straight into
        /// text.
        /// </summary>
        private struct TBlueAPI_ACLStatusParamResolve
        {
            public TBlueAPI_RemoteBDType remote_BD_type;
        };

        /// <summary>
        /// Both fields come from 32-bit reads at 12 and 16 of opcode 13.
        /// </summary>
        private struct TBlueAPI_RegisterReq
        {
            public UInt32 MDHmsgHandlerCallback;
            public UInt32 apiVersion;
        };

        /// <summary>
        /// Filled for opcode 14 from position 12.
        /// </summary>
        private struct TBlueAPI_RegisterRsp
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 17, with the pool ID from 36 and the cause from 38.
        /// </summary>
        private struct TBlueAPI_ActInfo
        {
            public UInt16 systemPoolID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 18; eventInfo is its only 32-bit field.
        /// </summary>
        private struct TBlueAPI_InternalEventInfo
        {
            public TBlueAPI_InternalEventType eventType;
            public UInt32 eventInfo;
            public TBlueAPI_Cause cause;
        };

        #region DEVICE CONFIG
        /// <summary>
        /// Declares a 40-byte fixed buffer, which needs an unsafe context and a build that allows
        /// unsafe code. The 40 matches the length the name sub-opcode dumps.
        /// </summary>
        private unsafe struct TBlueAPI_DeviceConfigDeviceName
        {
            public fixed byte deviceName[40];
        };

        /// <summary>
        /// Used alone for sub-opcode 1 of opcode 19 and nested inside the opcode 22 response.
        /// </summary>
        private struct TBlueAPI_DeviceConfigAppearance
        {
            public UInt16 appearance;
        };

        /// <summary>
        /// Used for sub-opcode 2 of opcode 19 and nested as conn in the opcode 24 response.
        /// </summary>
        private struct TBlueAPI_DeviceConfigPerPrefConnParam
        {
            public UInt16 connIntervalMin;
            public UInt16 connIntervalMax;
            public UInt16 slaveLatency;
            public UInt16 supervisionTimeout;
        };

        /// <summary>
        /// Sub-opcode 3 of opcode 19: a single 32-bit value from 16.
        /// </summary>
        private struct TBlueAPI_DeviceConfigSecurity
        {
            public UInt32 leFixedDisplayValue;
        };

        /// <summary>
        /// Sub-opcode 4 of opcode 19, from bytes 16 and 17.
        /// </summary>
        private struct TBlueAPI_DeviceConfigStore
        {
            public TBlueAPI_StoreBondModes storeBondMode;
            public byte storeBondSize;
        };

        /// <summary>
        /// Filled for opcode 20 from bytes 12 and 13.
        /// </summary>
        private struct TBlueAPI_DeviceConfigSetRsp
        {
            public TBlueAPI_DeviceConfigOpcode opCode;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 22. The appearance is reached through the nested struct, as
        /// appearance.appearance.
        /// </summary>
        private struct TBlueAPI_DeviceConfigAppearanceGetRsp
        {
            public TBlueAPI_Cause cause;
            public TBlueAPI_DeviceConfigAppearance appearance;
        };

        /// <summary>
        /// Filled for opcode 24; the four values sit in the nested conn struct.
        /// </summary>
        private struct TBlueAPI_DeviceConfigPerPrefConnParamGetRsp
        {
            public TBlueAPI_Cause cause;
            public TBlueAPI_DeviceConfigPerPrefConnParam conn;
        };

        /// <summary>
        /// Filled for opcode 26. gap shifts where the name bytes start, and nameLength gives how
        /// many are dumped.
        /// </summary>
        private struct TBlueAPI_DeviceConfigDeviceNameGetRsp
        {
            public TBlueAPI_Cause cause;
            public UInt16 nameLength;
            public UInt16 gap;
        };
        #endregion

        #region GATT SERIVCE
        /// <summary>
        /// Filled for opcode 27.
        /// </summary>
        private struct TBlueAPI_GATTServiceRegisterReq
        {
            public UInt16 nbrOfAttrib;
            public UInt32 pService;
        };

        /// <summary>
        /// Filled for opcode 28; serviceHandle is the only 32-bit field.
        /// </summary>
        private struct TBlueAPI_GATTServiceRegisterRsp
        {
            public UInt32 serviceHandle;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 29; attribLength and gap together locate the value dump.
        /// </summary>
        private struct TBlueAPI_GATTAttributeUpdateReq
        {
            public UInt32 serviceHandle;
            public UInt32 requestHandle;
            public UInt16 attribIndex;
            public UInt16 attribLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 30; count is multiplied by 8 to size the list dump.
        /// </summary>
        private struct TBlueAPI_GATTAttributeUpdateRsp
        {
            public UInt32 serviceHandle;
            public UInt32 requestHandle;
            public UInt16 attribIndex;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 count;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 31. cause and remote_BD_Type are plain bytes, not enums, and the
        /// address goes straight into text.
        /// </summary>
        private struct TBlueAPI_GATTAttributeUpdateStatusInd
        {
            public UInt32 serviceHandle;
            public UInt32 requestHandle;
            public UInt16 attribIndex;
            public byte cause;
            public UInt16 subCause;
            public byte remote_BD_Type;
            //addr
        };

        /// <summary>
        /// Filled for opcode 32.
        /// </summary>
        private struct TBlueAPI_GATTAttributeUpdateStatusConf
        {
            public UInt32 serviceHandle;
            public UInt32 requestHandle;
            public UInt16 attribIndex;
        };
        #endregion

        #region GATT ATTRIBUTE
        /// <summary>
        /// Filled for opcode 33.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadInd
        {
            public UInt16 local_MDL_ID;
            public UInt32 serviceHandle;
            public UInt16 attribIndex;
            public UInt16 readOffset;
        };
        /// <summary>
        /// Filled for opcode 34; gap and attribLength locate its value dump from 28.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadConf
        {
            public UInt32 serviceHandle;
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 attribIndex;
            public UInt16 attribLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Shared by opcodes 35, 37 and 41, which have the same layout.
        /// </summary>
        private struct TBlueAPI_GATTAttributeWriteInd
        {
            public UInt16 local_MDL_ID;
            public UInt32 serviceHandle;
            public UInt16 attribIndex;
            public UInt16 attribLength;
            public UInt16 handle;
            public UInt16 writeOffset;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 36.
        /// </summary>
        private struct TBlueAPI_GATTAttributeWriteConf
        {
            public UInt16 local_MDL_ID;
            public UInt32 serviceHandle;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 attribIndex;
        };

        /// <summary>
        /// Filled for opcode 38; it mirrors the read confirmation's fields.
        /// </summary>
        private struct TBlueAPI_GATTAttributePrepareWriteConf
        {
            public UInt32 serviceHandle;
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 attribIndex;
            public UInt16 attribLength;
            public UInt16 gap;
        };
        /// <summary>
        /// Filled for opcode 39.
        /// </summary>
        private struct TBlueAPI_GATTAttributeExecuteWriteInd
        {
            public UInt16 local_MDL_ID;
            public Byte flags;
        };
        /// <summary>
        /// Filled for opcode 40.
        /// </summary>
        private struct TBlueAPI_GATTAttributeExecuteWriteConf
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 handle;
        };
        #endregion

        #region GATT DISCOVERY
        /// <summary>
        /// Filled for opcode 43; discoveryType is a UInt16 here, not the enum.
        /// </summary>
        private struct TBlueAPI_GATTDiscoveryReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 discoveryType;
            public UInt16 startHandle;
            public UInt16 endHandle;
            public UInt16 UUID16;
        };

        /// <summary>
        /// Filled for opcode 44.
        /// </summary>
        private struct TBlueAPI_GATTDiscoveryRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTDiscoveryType discoveryType;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 45; elementCount times elementLength sizes the dump.
        /// </summary>
        private struct TBlueAPI_GATTDiscoveryInd
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTDiscoveryType discoveryType;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 elementCount;
            public UInt16 elementLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 46.
        /// </summary>
        private struct TBlueAPI_GATTDiscoveryConf
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTDiscoveryType discoveryType;
            public UInt16 startHandle;
            public UInt16 endHandle;
        };
        #endregion

        #region GATT READ/WRITE
        /// <summary>
        /// Filled for opcode 47; readType stays a byte.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadReq
        {
            public UInt16 local_MDL_ID;
            public byte readType;
            public UInt16 readOffset;
            public UInt16 startHandle;
            public UInt16 endHandle;
            public UInt16 UUID16;
        };

        /// <summary>
        /// Filled for opcode 48; totalLength, not attribLength, sizes the dump.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTReadType readType;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 readOffset;
            public UInt16 totalLength;
            public UInt16 attribLength;
            public UInt16 nbrOfHandles;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 49; each handle takes two bytes of the dump.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadMultipleReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 nbrOfHandles;
        };
        /// <summary>
        /// Filled for opcode 50; totalLength and gap locate its dump from 22.
        /// </summary>
        private struct TBlueAPI_GATTAttributeReadMultipleRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 totalLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Shared by opcodes 51 and 53.
        /// </summary>
        private struct TBlueAPI_GATTAttributeWriteReq
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTWriteType writeType;
            public UInt16 attribHandle;
            public UInt16 attribLength;
            public UInt16 writeOffset;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 52.
        /// </summary>
        private struct TBlueAPI_GATTAttributeWriteRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_GATTWriteType writeType;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 attribLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 54.
        /// </summary>
        private struct TBlueAPI_GATTAttributePrepareWriteRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
            public UInt16 writeOffset;
            public UInt16 attribLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 55.
        /// </summary>
        private struct TBlueAPI_GATTAttributeExecuteWriteReq
        {
            public UInt16 local_MDL_ID;
            public byte flags;
        };

        /// <summary>
        /// Filled for opcode 56.
        /// </summary>
        private struct TBlueAPI_GATTAttributeExecuteWriteRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Shared by opcodes 57 and 59.
        /// </summary>
        private struct TBlueAPI_GATTAttributeInd
        {
            public UInt16 local_MDL_ID;
            public UInt16 attribHandle;
            public UInt16 attribLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 58.
        /// </summary>
        private struct TBlueAPI_GATTAttributeConf
        {
            public UInt16 local_MDL_ID;
        };

        /// <summary>
        /// Filled for opcode 42; each counted entry takes four bytes.
        /// </summary>
        private struct TBlueAPI_GATTCCCDInfo
        {
            public UInt16 local_MDL_ID;
            public UInt32 serviceHandle;
            public UInt16 count;
            public UInt16 gap;
        };
        #endregion

        #region GATT
        /// <summary>
        /// Filled for opcode 60.
        /// </summary>
        private struct TBlueAPI_GATTSecurityReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 requirements;
            public byte minKeySize;
        };

        /// <summary>
        /// Filled for opcode 61.
        /// </summary>
        private struct TBlueAPI_GATTSecurityRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_KeyType keyType;
            public byte keySize;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 62; the address and the data go straight into text.
        /// </summary>
        private struct TBlueAPI_GATTServerStoreInd
        {
            public TBlueAPI_GATTStoreOpCode opCode;
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public UInt16 restartHandle;
            public byte dataLength;
            //bdaddr
            //data
        };

        /// <summary>
        /// Filled for opcode 63. Its 32-byte data field accounts for the cause sitting at 55, that
        /// is 23 plus 32.
        /// </summary>
        private unsafe struct TBlueAPI_GATTServerStoreConf
        {
            public TBlueAPI_GATTStoreOpCode opCode;
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public UInt16 restartHandle;
            public byte dataLength;
            public fixed byte data[32];
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 64.
        /// </summary>
        private struct TBlueAPI_GATTMtuSizeInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 mtuSize;
        };
        #endregion

        #region SMP/FIXED CHANNEL
        /// <summary>
        /// Filled for opcode 65 from bytes 12 to 15.
        /// </summary>
        private struct TBlueAPI_PairableModeSetReq
        {
            public byte enablePairableMode;
            public TBlueAPI_AuthRequirements AuthRequirements;
            public TBlueAPI_IOCapabilities IOCapabilities;
            public byte remoteOOBDataPresent;
        };

        /// <summary>
        /// Filled for opcode 66.
        /// </summary>
        private struct TBlueAPI_PairableModeSetRsp
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 68; the address goes straight into text.
        /// </summary>
        private struct TBlueAPI_UserPasskeyReqConf
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 69; passKey comes from a 32-bit read at 20.
        /// </summary>
        private struct TBlueAPI_UserPasskeyReqReplyReq
        {
            public UInt32 passKey;
            public TBlueAPI_Cause cause;

        };

        /// <summary>
        /// Filled for opcode 70.
        /// </summary>
        private struct TBlueAPI_UserPasskeyReqReplyRsp
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 71; the value is printed in decimal.
        /// </summary>
        private struct TBlueAPI_UserPasskeyNotificationInfo
        {
            public UInt32 displayValue;
        };

        /// <summary>
        /// Holds opcode 73's fields. C takes 16 bytes, so the cause comes at 18 + 16 = 34; the
        /// cause is a plain byte.
        /// </summary>
        private unsafe struct TBlueAPI_RemoteOOBDataReqConf
        {
            public fixed byte C[16];
            public byte cause;
        };

        /// <summary>
        /// Holds opcode 74's fields. A 28-byte key field puts the cause at 21 + 28 = 49.
        /// </summary>
        private unsafe struct TBlueAPI_AuthResultInd
        {
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public byte linkKeyLength;
            public TBlueAPI_LinkKeyType keyType;
            public fixed byte linkKey[28];

            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 75.
        /// </summary>
        private struct TBlueAPI_AuthResultConf
        {
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 76.
        /// </summary>
        private struct TBlueAPI_AuthResultRequestInd
        {
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public TBlueAPI_LinkKeyType keyType;
            public UInt16 restartHandle;

        };

        /// <summary>
        /// Holds opcode 77's fields. A key starting at 20 spans 28 bytes to 47, so keyType is at
        /// 48.
        /// </summary>
        private unsafe struct TBlueAPI_AuthResultRequestConf
        {
            public TBlueAPI_RemoteBDType remote_BD_Type;
            public byte linkKeyLength;
            public fixed byte linkKey[28];
	        public TBlueAPI_LinkKeyType keyType;
	        public UInt16 restartHandle;
	        public TBlueAPI_Cause cause;
        };
        #endregion

        #region LE_ADVERTISE
        /// <summary>
        /// Filled for opcode 78, with advMode read from 12.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseReq
        {
            public byte advMode;
            public byte remote_BD_type;
        };

        /// <summary>
        /// Filled for opcode 79.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseRsp
        {
            public TBlueAPI_LEAdvMode advMode;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 80. The address, which sits between the intervals and the types, goes
        /// straight into text.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseParameterSetReq
        {
            public byte advType;
            public TBlueAPI_LEFilterPolicy filterScanReq;
            public TBlueAPI_LEFilterPolicy filterConnectReq;
            public UInt16 minAdvInterval;
            public UInt16 maxAdvInterval;
            //bdaddress
            public byte remote_BD_type;
            public byte local_BD_type;
        };

        /// <summary>
        /// Filled for opcode 81.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseParameterSetRsp
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 82; pDataBuffer comes from a 32-bit read at 16.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseDataSetReq
        {
            public byte dataType;
            public byte dataLength;
            public UInt32 pDataBuffer;
        };

        /// <summary>
        /// Filled for opcode 83.
        /// </summary>
        private struct TBlueAPI_LEAdvertiseDataSetRsp
        {
            public TBlueAPI_LEDataType dataType;
            public TBlueAPI_Cause cause;
        };
        #endregion
        #region LE_SCAN
        /// <summary>
        /// Filled for opcode 84.
        /// </summary>
        private struct TBlueAPI_LEScanReq
        {
            public TBlueAPI_LEScanMode scanMode;
            public UInt16 scanInterval;
            public UInt16 scanWindow;
            public TBlueAPI_LEFilterPolicy filterPolicy;
            public TBlueAPI_LocalBDType local_BD_Type;
            public byte filterDuplicates;
        };

        /// <summary>
        /// Filled for opcode 85.
        /// </summary>
        private struct TBlueAPI_LEScanRsp
        {
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Holds opcode 86's fields. rssi is signed so that the cast from the raw byte gives
        /// negative strengths; the 31-byte data buffer makes the struct unsafe.
        /// </summary>
        private unsafe struct TBlueAPI_LEScanInfo
        {
            //bdAddr
            public TBlueAPI_RemoteBDType remote_BD_type;
            public TBlueAPI_LEAdvEventType advType;
            public sbyte rssi;
            public byte dataLength;
            public fixed byte data[31];
        };

        /// <summary>
        /// Filled for opcode 87; the address goes straight into text.
        /// </summary>
        private struct TBlueAPI_LEModifyWhitelistReq
        {
            public TBlueAPI_LEWhitelistOp operation;
            public TBlueAPI_RemoteBDType remote_BD_type;
        };

        /// <summary>
        /// Filled for opcode 88.
        /// </summary>
        private struct TBlueAPI_LEModifyWhitelistRsp
        {
            public TBlueAPI_LEWhitelistOp operation;
            public TBlueAPI_Cause cause;
        };

        #endregion
        #region LE connection parameter update
        /// <summary>
        /// Filled for opcode 89.
        /// </summary>
        private struct TBlueAPI_LEConnectionUpdateReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 connIntervalMin;
            public UInt16 connIntervalMax;
            public UInt16 connLatency;
            public UInt16 supervisionTimeout;
        };

        /// <summary>
        /// Filled for opcode 90.
        /// </summary>
        private struct TBlueAPI_LEConnectionUpdateRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 91; it has the same fields as the request.
        /// </summary>
        private struct TBlueAPI_LEConnectionUpdateInd
        {
            public UInt16 local_MDL_ID;
            public UInt16 connIntervalMin;
            public UInt16 connIntervalMax;
            public UInt16 connLatency;
            public UInt16 supervisionTimeout;
        };

        /// <summary>
        /// Filled for opcode 92.
        /// </summary>
        private struct TBlueAPI_LEConnectionUpdateConf
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 93; it has one interval instead of a min and max.
        /// </summary>
        private struct TBlueAPI_LEConnectionParameterInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 connInterval;
            public UInt16 connLatency;
            public UInt16 supervisionTimeout;
        };
        #endregion
        #region LE data channel
        /// <summary>
        /// Filled for opcode 96.
        /// </summary>
        private struct TBlueAPI_CreateLEDataChannelReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 le_psm;
            public UInt16 mtu;
            public UInt16 mps;
            public UInt16 initialCredits;
            public UInt16 creditsIncrease;
        };

        /// <summary>
        /// Filled for opcode 97.
        /// </summary>
        private struct TBlueAPI_CreateLEDataChannelRsp
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 98.
        /// </summary>
        private struct TBlueAPI_CreateLEDataChannelInd
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
        };

        /// <summary>
        /// Filled for opcode 99; its cause follows the six 16-bit values, at 24.
        /// </summary>
        private struct TBlueAPI_CreateLEDataChannelConf
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public UInt16 mtu;
            public UInt16 mps;
            public UInt16 initialCredits;
            public UInt16 creditsIncrease;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 100.
        /// </summary>
        private struct TBlueAPI_DisconnectLEDataChannelReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
        };

        /// <summary>
        /// Filled for opcode 101.
        /// </summary>
        private struct TBlueAPI_DisconnectLEDataChannelRsp
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 102.
        /// </summary>
        private struct TBlueAPI_DisconnectLEDataChannelInd
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 103.
        /// </summary>
        private struct TBlueAPI_DisconnectLEDataChannelConf
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 104, declared as a local without new.
        /// </summary>
        private struct TBlueAPI_SendLEFlowControlCreditReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public UInt16 credits;
        };

        /// <summary>
        /// Filled for opcode 105.
        /// </summary>
        private struct TBlueAPI_SendLEFlowControlCreditRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 106; valueLength and gap locate the dump from 20.
        /// </summary>
        private struct TBlueAPI_LEDataReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public UInt16 valueLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 107.
        /// </summary>
        private struct TBlueAPI_LEDataRsp
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };

        /// <summary>
        /// Filled for opcode 108; it has the same layout as the request.
        /// </summary>
        private struct TBlueAPI_LEDataInd
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public UInt16 valueLength;
            public UInt16 gap;
        };

        /// <summary>
        /// Filled for opcode 109.
        /// </summary>
        private struct TBlueAPI_LEDataConf
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 110.
        /// </summary>
        private struct TBlueAPI_LEDataChannelParameterInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
            public UInt16 remote_mtu;
            public UInt16 remote_mps;
            public UInt16 remote_initial_credits;
            public UInt16 maxDsCredits;
        };

        /// <summary>
        /// Filled for opcode 111.
        /// </summary>
        private struct TBlueAPI_LEDataChannelCreditsAlertInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
        };

        /// <summary>
        /// Filled for opcode 112.
        /// </summary>
        private struct TBlueAPI_LEDataChannelDeleteInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 channel;
        };
        #endregion
        #region LE security mode
        /// <summary>
        /// Filled for opcode 113.
        /// </summary>
        private struct TBlueAPI_LEPsmSecuritySetReq
        {
            public UInt16 le_psm;
            public byte active;
            public TBlueAPI_LESecurityMode secMode;
            public byte keySize;
        };

        /// <summary>
        /// Filled for opcode 114.
        /// </summary>
        private struct TBlueAPI_LEPsmSecuritySetRsp
        {
            public TBlueAPI_Cause cause;
        };
        #endregion

        #region VENDOR SPECIFIC
        /// <summary>
        /// Filled for opcode 115; pServiceHandle and pExtData come from 32-bit reads at 12 and 28.
        /// </summary>
        private struct TBlueAPI_VendorSetVoiceParaReq
        {
            public UInt32 pServiceHandle;
            public UInt16 local_MDL_ID;
            public UInt16 attributeIndex;
            public UInt16 length;
            public UInt16 cid;
            public byte bEnable;
            public byte ATT_Opcode;
            public byte Report_Id;
            public byte extLen;
            public UInt32 pExtData;
        };

        /// <summary>
        /// Filled for opcode 116.
        /// </summary>
        private struct TBlueAPI_VendorSetVoiceParaRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 117.
        /// </summary>
        private struct TBlueAPI_VendorSetBleTxPowerReq
        {
            public UInt16 local_MDL_ID;
            public byte tx_power_index;
        };

        /// <summary>
        /// Filled for opcode 118.
        /// </summary>
        private struct TBlueAPI_VendorSetBleTxPowerRsp
        {
            public UInt16 local_MDL_ID;
            public byte tx_power_index;
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };
        #endregion

        #region Set/Get address
        /// <summary>
        /// Filled for opcode 120.
        /// </summary>
        private struct TBlueAPI_SetRandomAddressRsp
        {
            public TBlueAPI_Cause cause;
            public UInt16 subCause;
        };
        #endregion

        #region Set/Get Data Length
        /// <summary>
        /// Filled for opcode 121.
        /// </summary>
        private struct TBlueAPI_SetDataLengthReq
        {
            public UInt16 local_MDL_ID;
            public UInt16 txOctets;
            public UInt16 txTime;
        };

        /// <summary>
        /// Filled for opcode 122.
        /// </summary>
        private struct TBlueAPI_SetDataLengthRsp
        {
            public UInt16 local_MDL_ID;
            public TBlueAPI_Cause cause;
        };

        /// <summary>
        /// Filled for opcode 123 from five 16-bit reads at 12 through 20.
        /// </summary>
        private struct TBlueAPI_DataLengthChangeInfo
        {
            public UInt16 local_MDL_ID;
            public UInt16 MaxTxOctets;
            public UInt16 MaxTxTime;
            public UInt16 MaxRxOctets;
            public UInt16 MaxRxTime;
        };
        #endregion
        
    };
}
