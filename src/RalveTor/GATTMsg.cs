/*
 * Decodes one captured message buffer into readable log lines. gattHandleMessage takes a command
 * code from bytes 8 and 9 and chooses a case by that code. Each case copies fields from fixed byte
 * offsets, mostly from byte 16 onward, into a matching struct using the two byte-assembly helpers,
 * then formats them in hex. Every line goes to StoDecoderClass.instance.OutputToListBox, with an
 * entry line before the switch and an exit line after it, so each message appears bracketed in the
 * output. The static gattOutPutString is rebuilt as scratch text for each line, and the nested
 * structs give the field shapes the cases fill one field at a time.
 */
using System;
using System.Globalization;
using CMD = RalveTor.MsgDef;

namespace RalveTor
{
	/// <summary>
	/// Internal class with default accessibility. The two conversion helpers are static and can be
	/// used without an instance, while gattHandleMessage needs an instance even though the text
	/// buffer it writes is static.
	/// </summary>
	class GATTMsg
	{
		//------------------------------------------------------
		// tranfer byte[] of big endian format to little endian
		//------------------------------------------------------

		public static ushort BigEndianToLittleEndian16(byte[] GATTarray, byte offset)
        {
			ushort aFactor;

			// Builds the value from two bytes: the byte at offset becomes the low 8 bits and the
			// byte at offset + 1 the high 8 bits, so bytes 0x34, 0x12 give 0x1234. Two bytes must
			// be available from offset, or the indexing throws IndexOutOfRangeException. Because
			// offset is a byte, indexes above 256 can never be reached.
			aFactor = (ushort)(GATTarray[offset] & 0xff);
			// The shift happens in int arithmetic. The mask with 0xff00 and the cast keep only the
			// high byte's 8 bits, so the OR cannot disturb the low byte already held in aFactor.
			aFactor = (ushort)(aFactor | (ushort)((GATTarray[offset + 1] << 8) & 0xff00));

			return aFactor;
		}

		/// <summary>
		/// Same scheme widened to four bytes: offset supplies bits 0-7, offset + 1 bits 8-15,
		/// offset + 2 bits 16-23 and offset + 3 bits 24-31. Bytes 0x78, 0x56, 0x34, 0x12 give
		/// 0x12345678. Four bytes must be available from offset.
		/// </summary>
		public static uint BigEndianToLittleEndian32(byte[] GATTarray, byte offset)
		{
			uint aFactor;

			aFactor = (uint)(GATTarray[offset] & 0xff);
			// Each byte is cast to uint before its shift, so the top byte shifted by 24 stays in
			// unsigned arithmetic. A top byte of 0x80 or more gives a result of 0x80000000 or
			// above rather than a negative number.
			aFactor = aFactor | (((uint)GATTarray[offset + 1] << 8) & 0xff00);
			aFactor = aFactor | (((uint)GATTarray[offset + 2] << 16) & 0xff0000);
			aFactor = aFactor | (((uint)GATTarray[offset + 3] << 24) & 0xff000000);

			return aFactor;
		}

		/// <summary>
		/// Static, so one string is shared by every GATTMsg instance and every call. Each output
		/// step assigns it fresh before appending, so no text carries over from the previous line
		/// or the previous message.
		/// </summary>
		static string gattOutPutString = "";

		/// <summary>
		/// Marked unsafe because the GATT_LE_ADVERTISE_REQ case turns a 32-bit number into a byte
		/// pointer and stores it in a pointer field. The buffer needs at least 10 bytes to read the
		/// command code. The deepest read, in GATT_CON_REQ, reaches byte 43, and a shorter buffer
		/// throws IndexOutOfRangeException once that case runs.
		/// </summary>
		unsafe public void gattHandleMessage(byte[] array, byte length)
		{
			int gattCMdType;
			// The command code is read little-endian: byte 9 is the high byte and byte 8 the low
			// byte, the same order the helpers use. With byte 8 = 0x41 and byte 9 = 0x72 the code
			// is 0x7241, which lands in the group of codes that print nothing of their own.
			gattCMdType = (array[9] << 8) + array[8];

			// Entry marker: date and time to the millisecond, a colon, then gattHandleMessage++.
			// It is written before any decoding, so an unrecognised code also gets it, and the
			// exit marker after the switch closes the pair.
			gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:yyyy-MM-dd HH:mm:ss.fff}", 
				DateTime.Now);
			gattOutPutString += " : ";
			gattOutPutString += "gattHandleMessage++";
			StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);


			// Each printing case follows the same steps. It fills a local struct from fixed
			// offsets, assigns the line prefix to gattOutPutString, appends the message name and
			// fields, and sends that one line out. Every branch ends in break, so control always
			// reaches the exit marker below.
			switch (gattCMdType)
			{
				case (CMD.HCI_CONFIGURATION_REQ):
					{
						// Only reqID and len are taken, from bytes 16-17 and 18-19. The struct's
						// ptr and reference stay at zero and are not printed.
						ThciConfigureReq gattRequest = new ThciConfigureReq();
						gattRequest.reqID = BigEndianToLittleEndian16(array, 16);
						gattRequest.len = BigEndianToLittleEndian16(array, 18);
						// Prefix shared by the decoded cases. The line counter is formatted with
						// d5, which pads an integer to at least five digits, so 42 becomes 00042.
						// The date follows, then a #, then the time to the millisecond.
						// DateTime.Now is passed twice, once for each half.
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						// Fields print as lower-case hex with a literal 0x in front and no zero
						// padding, so a value of 0x000A shows as 0xa.
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "HCI_CONFIGURATION_REQ: reqID: 0x{0:x} len: 0x{1:x}",
							gattRequest.reqID,
							gattRequest.len);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.DEVICE_DATA_GET_RESP):
					{
						// This case and the other name-only cases read nothing from the payload.
						// Their line shows that the code was seen, not what it carried.
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "DEVICE_DATA_GET_RESP");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_CON_REQ):
					{
						// Payload for this code starts at byte 22, not 16: channel, frameSize and
						// uuid take bytes 22 to 27.
						TBtConReq gattRequest = new TBtConReq();
						gattRequest.channel = BigEndianToLittleEndian16(array, 22);
						gattRequest.frameSize = BigEndianToLittleEndian16(array, 24);
						gattRequest.uuid = BigEndianToLittleEndian16(array, 26);
						// bdType is one raw byte taken at index 28, not a 16-bit read; the 16-bit
						// fields after it start at 30.
						gattRequest.gatt.pConPara.bdType = array[28];
						// mtuSize through supervisionTimeout are seven consecutive 16-bit values
						// at 30, 32 and so on up to 42, so this case reads as far as byte 43.
						gattRequest.gatt.pConPara.mtuSize = BigEndianToLittleEndian16(array, 30);
						gattRequest.gatt.pConPara.scanInterval = BigEndianToLittleEndian16(array, 32);
						gattRequest.gatt.pConPara.scanWindow = BigEndianToLittleEndian16(array, 34);
						gattRequest.gatt.pConPara.connIntervalMin = BigEndianToLittleEndian16(array, 36);
						gattRequest.gatt.pConPara.connIntervalMax = BigEndianToLittleEndian16(array, 38);
						gattRequest.gatt.pConPara.connLatency = BigEndianToLittleEndian16(array, 40);
						gattRequest.gatt.pConPara.supervisionTimeout = BigEndianToLittleEndian16(array, 42);
						// The writes through gattRequest.gatt.pConPara land inside the local
						// gattRequest itself, since every level is a struct reached by field
						// access rather than a property returning a copy.
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						// Eleven placeholders, 0 to 10, are matched in order by the eleven
						// arguments below. A new field needs both a placeholder and an argument in
						// the same position. An index with no argument makes string.Format throw
						// FormatException.
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_CON_REQ: channel: 0x{0:x} frameSize: 0x{1:x} uuid: 0x{2:x} bdType: 0x{3:x} mtuSize: 0x{4:x} scanInterval: 0x{5:x} scanWindow: 0x{6:x} connIntervalMin: 0x{7:x} connIntervalMax:0x{8:x} connLatency: 0x{9:x} supervisionTimeout: 0x{10:x}",
							gattRequest.channel,
							gattRequest.frameSize,
							gattRequest.uuid,
							gattRequest.gatt.pConPara.bdType,
							gattRequest.gatt.pConPara.mtuSize,
							gattRequest.gatt.pConPara.scanInterval,
							gattRequest.gatt.pConPara.scanWindow,
							gattRequest.gatt.pConPara.connIntervalMin,
							gattRequest.gatt.pConPara.connIntervalMax,
							gattRequest.gatt.pConPara.connLatency,
							gattRequest.gatt.pConPara.supervisionTimeout);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_CON_RESP):
					{
						TBtConResp gattResponse = new TBtConResp();
						// Four 16-bit fields in a row at 16, 18, 20 and 22. statusDetails lives in
						// the nested p struct, matching the shape of TBtConResp.
						gattResponse.cid = BigEndianToLittleEndian16(array, 16);
						gattResponse.channel = BigEndianToLittleEndian16(array, 18);
						gattResponse.status = BigEndianToLittleEndian16(array, 20);
						gattResponse.p.statusDetails = BigEndianToLittleEndian16(array, 22);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_CON_RESP: cid: 0x{0:x} channel: 0x{1:x} status: 0x{2:x} statusDetails: 0x{3:x}",
							gattResponse.cid,
							gattResponse.channel,
							gattResponse.status,
							gattResponse.p.statusDetails);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_DISC_REQ):
					{
						TBtDiscReq gattRequest = new TBtDiscReq();
						// cid, channel and cause are 16-bit values covering bytes 16 to 21.
						// holdLink is the single raw byte at 22, so this case reads through byte
						// 22.
						gattRequest.cid = BigEndianToLittleEndian16(array, 16);
						gattRequest.channel = BigEndianToLittleEndian16(array, 18);
						gattRequest.cause = BigEndianToLittleEndian16(array, 20);
						gattRequest.holdLink = array[22];
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_DISC_REQ: cid: 0x{0:x} channel: 0x{1:x}status: 0x{2:x} holdLink: 0x{3:x}",
							gattRequest.cid,
							gattRequest.channel,
							gattRequest.cause,
							gattRequest.holdLink);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_DISC_RESP):
					{
						TBtDiscResp gattResponse = new TBtDiscResp();
						// Same first three positions as the disconnect request, with status in the
						// third slot and no trailing byte.
						gattResponse.cid = BigEndianToLittleEndian16(array, 16);
						gattResponse.channel = BigEndianToLittleEndian16(array, 18);
						gattResponse.status = BigEndianToLittleEndian16(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_DISC_RESP: cid: 0x{0:x} channel: 0x{1:x}status: 0x{2:x}",
							gattResponse.cid,
							gattResponse.channel,
							gattResponse.status);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.SECMAN_AUTHENTICATION_REQ):
					{
						// The authentication and privacy-mode requests and confirmations handled
						// here log only their name. No payload bytes are read for them.
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "SECMAN_AUTHENTICATION_REQ");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.SECMAN_PRIVACYMODE_REQ):
                    {
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "SECMAN_PRIVACYMODE_REQ");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.SECMAN_AUTHENTICATION_CONF):
                    {
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "SECMAN_AUTHENTICATION_CONF");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.TIMER_EXPIRED):
                    {
						TSET_TIMER_T gattOut = new TSET_TIMER_T();
						// TimerType and TimerID are single bytes at 16 and 17, so TimerChannel
						// starts at 18 and Ticks at 20. Bytes 0x05, 0x02, 0x10, 0x00, 0x64, 0x00
						// print as TimerType 0x5, TimerID 0x2, TimerChannel 0x10 and Ticks 0x64.
						gattOut.TimerType = array[16];
						gattOut.TimerID = array[17];
						gattOut.TimerChannel = BigEndianToLittleEndian16(array, 18);
						gattOut.Ticks = BigEndianToLittleEndian16(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "TIMER_EXPIRED: TimerType: 0x{0:x}; TimerID: 0x{1:x}; TimerChannel: 0x{2:x}; Ticks: 0x{3:x}",
							gattOut.TimerType,
							gattOut.TimerID,
							gattOut.TimerChannel,
							gattOut.Ticks);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				// Matched by a numeric literal rather than a MsgDef constant. The line is labelled
				// LE_MESSAGE_CONF and carries the three TDATA_CB_T fields read from 16, 18 and 20.
				case (0x897D):
                    {
						TDATA_CB_T gattOut = new TDATA_CB_T();
						gattOut.Flag = BigEndianToLittleEndian16(array, 16);
						gattOut.Offset = BigEndianToLittleEndian16(array, 18);
						gattOut.Length = BigEndianToLittleEndian16(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "LE_MESSAGE_CONF: Flag: 0x{0:x} Offset: 0x{1:x} Length: 0x{2:x}",
							gattOut.Flag,
							gattOut.Offset,
							gattOut.Length);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				// Same struct and byte layout as the case above; only the printed label,
				// LE_MESSAGE_IND, differs.
				case (0x89BD):
                    {
						TDATA_CB_T gattOut = new TDATA_CB_T();
						gattOut.Flag = BigEndianToLittleEndian16(array, 16);
						gattOut.Offset = BigEndianToLittleEndian16(array, 18);
						gattOut.Length = BigEndianToLittleEndian16(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "LE_MESSAGE_IND: Flag: 0x{0:x} Offset: 0x{1:x} Length: 0x{2:x}",
							gattOut.Flag,
							gattOut.Offset,
							gattOut.Length);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_SERVICE_REGISTER_REQ):
                    {
						TGATTServiceRegisterReq gattOut = new TGATTServiceRegisterReq();
						// applHandle and nbrOfAttrib are 16-bit values at 16 and 18, and pService
						// is 32-bit from 20 to 23. Bytes 0x00, 0x10, 0x00, 0x20 at 20 give
						// pService 0x20001000.
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.nbrOfAttrib = BigEndianToLittleEndian16(array, 18);
						gattOut.pService = BigEndianToLittleEndian32(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_SERVICE_REGISTER_REQ: applHandle: 0x{0:x} nbrOfAttrib: 0x{1:x} pService: 0x{2:x}",
							gattOut.applHandle,
							gattOut.nbrOfAttrib,
							gattOut.pService);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_LE_ADVERTISE_REQ):
                    {
						TGATTLEAdvertiseReq gattOut = new TGATTLEAdvertiseReq();
						// opCodeString gets a readable label for opCode values 1 to 6. Any other
						// value, including 0, gets the error label, and the raw opCode is printed
						// next to the label either way.
						string opCodeString = "";
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.opCode = BigEndianToLittleEndian16(array, 18);
						gattOut.offset = BigEndianToLittleEndian16(array, 20);
						// The 32-bit value is stored as a pointer only to fill the struct field.
						// It is never dereferenced, and it is cast back to int for printing. It
						// sits at 24, after two bytes of padding.
						gattOut.pBuffer = (byte*)BigEndianToLittleEndian32(array, 24);
						if (gattOut.opCode == 1)
							opCodeString = "Set Adv parameter";
						else if (gattOut.opCode == 2)
							opCodeString = "Set Adv data";
						else if (gattOut.opCode == 3)
							opCodeString = "Set scan response data";
						else if (gattOut.opCode == 4)
							opCodeString = "enable Adv";
						else if (gattOut.opCode == 5)
							opCodeString = "disable Adv";
						else if (gattOut.opCode == 6)
							opCodeString = "Set direct Adv";
						else
							opCodeString = "Error, invalid opCode";
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						// x8 pads the pointer value to eight hex digits, so 0x1000 prints as
						// 0x00001000. The int cast is required because a pointer cannot be
						// converted to object and so cannot be passed to string.Format directly.
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_LE_ADVERTISE_REQ: applHandle: 0x{0:x} opCode: 0x{1:x}:{2} offset: 0x{3:x} pBuffer: 0x{4:x8}",
							gattOut.applHandle,
							gattOut.opCode,
							opCodeString,
							gattOut.offset,
							(int)gattOut.pBuffer);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_ATTRIB_UPDATE_REQ):
                    {
						TGATTAttribUpdateReq gattOut = new TGATTAttribUpdateReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						// The 32-bit reads here take four bytes each, so reqHandle spans 20 to 23
						// and serviceHandle spans 26 to 29; length lies between them.
						gattOut.reqHandle = BigEndianToLittleEndian32(array, 20);
						gattOut.length = BigEndianToLittleEndian16(array, 24);
						gattOut.pParam.serviceHandle = BigEndianToLittleEndian32(array, 26);
						// attribIndex and offset in pParam follow serviceHandle directly at 30 and
						// 32, so byte 33 is the last one this case reads.
						gattOut.pParam.attribIndex = BigEndianToLittleEndian16(array, 30);
						gattOut.pParam.offset = BigEndianToLittleEndian16(array, 32);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_UPDATE_REQ: applHandle: 0x{0:x} reqHandle: 0x{1:x} length: 0x{2:x} serviceHandle: 0x{3:x} attribIndex: 0x{4:x} offset: 0x{5:x}",
							gattOut.applHandle,
							gattOut.reqHandle,
							gattOut.length,
							gattOut.pParam.serviceHandle,
							gattOut.pParam.attribIndex,
							gattOut.pParam.offset);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (0x8ADC):
                    {
						// Matched by a numeric literal and printed as GATT_ATTRIB_READ_RESP. It
						// reads four 16-bit values, cid, applHandle, cause and length, from bytes
						// 16 through 23.
						TGATTAttribReadResp gattOut = new TGATTAttribReadResp();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.applHandle = BigEndianToLittleEndian16(array, 18);
						gattOut.cause = BigEndianToLittleEndian16(array, 20);
						gattOut.length = BigEndianToLittleEndian16(array, 22);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_READ_RESP: cid: 0x{0:x} applHandle: 0x{1:x} cause: 0x{2:x} length: 0x{3:x}",
							gattOut.cid,
							gattOut.applHandle,
							gattOut.cause,
							gattOut.length);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_ATTRIB_WRITE_RESP):
                    {
						TGATTAttribWriteResp gattOut = new TGATTAttribWriteResp();
						// Three 16-bit values at 16, 18 and 20. The execute-write response case
						// below reads the same three and adds handle at 22.
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.applHandle = BigEndianToLittleEndian16(array, 18);
						gattOut.cause = BigEndianToLittleEndian16(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_WRITE_RESP: cid: 0x{0:x} applHandle: 0x{1:x} cause: 0x{2:x}",
							gattOut.cid,
							gattOut.applHandle,
							gattOut.cause);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_EXECUTE_WRITE_RESP):
                    {
						TGATTExecuteWriteResp gattOut = new TGATTExecuteWriteResp();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.applHandle = BigEndianToLittleEndian16(array, 18);
						gattOut.cause = BigEndianToLittleEndian16(array, 20);
						gattOut.handle = BigEndianToLittleEndian16(array, 22);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_EXECUTE_WRITE_RESP: cid: 0x{0:x} applHandle: 0x{1:x} cause: 0x{2:x} handle: 0x{3:x}",
							gattOut.cid,
							gattOut.applHandle,
							gattOut.cause,
							gattOut.handle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_DISCOVERY_REQ):
                    {
						TGATTDiscoveryReq gattOut = new TGATTDiscoveryReq();
						// Only cid and type are read. The discovery response case below reads the
						// same two values and adds startingHandle and endingHandle at 20 and 22.
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.type = BigEndianToLittleEndian16(array, 18);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_DISCOVERY_REQ: cid:0x{0:x}; type:0x{1:x}",
							gattOut.cid,
							gattOut.type);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_DISCOVERY_RESP):
                    {
						TGATTDiscoveryResp gattOut = new TGATTDiscoveryResp();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.type = BigEndianToLittleEndian16(array, 18);
						gattOut.startingHandle = BigEndianToLittleEndian16(array, 20);
						gattOut.endingHandle = BigEndianToLittleEndian16(array, 22);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_DISCOVERY_RESP: cid:0x{0:x}; type:0x{1:x}; startingHandle:0x{2:x}; endingHandle:0x{3:x}",
							gattOut.cid,
							gattOut.type,
							gattOut.startingHandle,
							gattOut.endingHandle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_ATTRIB_READ_REQ):
                    {
						TGATTAttribReadReq gattOut = new TGATTAttribReadReq();
						// Reads the same two 16-bit positions, cid and type, as the discovery
						// request.
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.type = BigEndianToLittleEndian16(array, 18);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_READ_REQ: cid:0x{0:x}; type:0x{1:x}",
							gattOut.cid,
							gattOut.type);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_ATTRIB_WRITE_REQ):
                    {
						TGATTAttribWriteReq gattOut = new TGATTAttribWriteReq();
						// Six consecutive 16-bit values from byte 16 to byte 27. pParam.offset is
						// the sixth; the inline data buffer inside pParam is not read.
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.type = BigEndianToLittleEndian16(array, 18);
						gattOut.handle = BigEndianToLittleEndian16(array, 20);
						gattOut.length = BigEndianToLittleEndian16(array, 22);
						gattOut.writeOffset = BigEndianToLittleEndian16(array, 24);
						gattOut.pParam.offset = BigEndianToLittleEndian16(array, 26);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_WRITE_REQ: cid:0x{0:x}; type:0x{1:x}; handle:0x{2:x}; length:0x{3:x} writeOffset:0x{4:x}; pParam.offset:0x{5:x}",
							gattOut.cid,
							gattOut.type,
							gattOut.handle,
							gattOut.length,
							gattOut.writeOffset,
							gattOut.pParam.offset);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_EXECUTE_WRITE_REQ):
                    {
						TGATTExecuteWriteReq gattOut = new TGATTExecuteWriteReq();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						// flags is the single byte at 18, directly after the 16-bit cid.
						gattOut.flags = array[18];
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_EXECUTE_WRITE_REQ: cid:0x{0:x}; flags:0x{1:x}",
							gattOut.cid,
							gattOut.flags);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_ATTRIB_INDICATION_RESP):
                    {
						TGATTAttribIndicationResp gattOut = new TGATTAttribIndicationResp();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ATTRIB_INDICATION_RESP: cid:0x{0:x}",
							gattOut.cid);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_LE_SCAN_REQ):
                    {
						TGATTLEScanReq gattOut = new TGATTLEScanReq();
						// Byte and 16-bit fields are packed with no gaps: applHandle 16-17, enable
						// 18, scanType 19, scanInterval 20-21, scanWindow 22-23, filterPolicy 24,
						// filterDuplicates 25.
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.enable = array[18];
						gattOut.scanType = array[19];
						gattOut.scanInterval = BigEndianToLittleEndian16(array, 20);
						gattOut.scanWindow = BigEndianToLittleEndian16(array, 22);
						gattOut.filterPolicy = array[24];
						gattOut.filterDuplicates = array[25];
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_LE_SCAN_REQ: applHandle:0x{0:x}; enable:0x{1:x}; scanType:0x{2:x}; scanInterval:0x{3:x} scanWindow:0x{4:x}; filterPolicy:0x{5:x}; filterDuplicates:0x{6:x}",
							gattOut.applHandle,
							gattOut.enable,
							gattOut.scanType,
							gattOut.scanInterval,
							gattOut.scanWindow,
							gattOut.filterPolicy,
							gattOut.filterDuplicates);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_LE_CONNECTION_UPDATE_REQ):
                    {
						TGATTLEConnectionUpdateReq gattOut = new TGATTLEConnectionUpdateReq();
						// Only cid is read, and the line prints it without a field label. The
						// response case below does the same for cid and cause.
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_LE_CONNECTION_UPDATE_REQ: 0x{0:x}",
							gattOut.cid);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_LE_CONNECTION_UPDATE_RESP):
                    {
						TGATTLEConnectionUpdateResp gattOut = new TGATTLEConnectionUpdateResp();
						gattOut.cid = BigEndianToLittleEndian16(array, 16);
						gattOut.cause = BigEndianToLittleEndian16(array, 18);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_LE_CONNECTION_UPDATE_RESP: 0x{0:x}; 0x{1:x}",
							gattOut.cid,
							gattOut.cause);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_LE_MODIFY_WHITELIST_REQ):
                    {
						TGATTLEModifyWhitelistReq gattOut = new TGATTLEModifyWhitelistReq();
						string addrString = "";
						string opCodeString = "";
						// TBdAddr holds only an array reference, which is null in a new struct, so
						// the six-byte array must exist before Array.Copy writes into it. Without
						// it, Array.Copy throws ArgumentNullException.
						gattOut.bd.addr = new byte[6];
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.opCode = BigEndianToLittleEndian16(array, 18);
						// opCode 0, 1 and 2 get labels; anything else gets the error label. The
						// raw opCode is printed next to whichever label is chosen.
						if (gattOut.opCode == 0)
							opCodeString = "Clear whilte List";
						else if (gattOut.opCode == 1)
							opCodeString = "Add whilte List";
						else if (gattOut.opCode == 2)
							opCodeString = "Remove whilte List";
						else
							opCodeString = "Error ,illegal opCode";
						// Bytes 20 to 25 are copied as the address in buffer order, with no byte
						// reversal.
						Array.Copy(array, 20, gattOut.bd.addr, 0, 6);
						// Each address byte prints in hex without padding. Bytes 0x01, 0x0A, 0x2B,
						// 0x00, 0xFF, 0x10 become 1:a:2b:0:ff:10, and the output line puts a
						// single 0x in front of the whole string.
						addrString = string.Format(CultureInfo.CurrentCulture, "{0:x}:{1:x}:{2:x}:{3:x}:{4:x}:{5:x}",
							gattOut.bd.addr[0],
							gattOut.bd.addr[1],
							gattOut.bd.addr[2],
							gattOut.bd.addr[3],
							gattOut.bd.addr[4],
							gattOut.bd.addr[5]);
						// bdType is the single byte directly after the six address bytes, at 26.
						gattOut.bdType = array[26];
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_LE_MODIFY_WHITELIST_REQ: applHandle: 0x{0:x}; opCode: 0x{1:x}:{2}; addr: 0x{3}; bdType: 0x{4:x}",
							gattOut.applHandle,
							gattOut.opCode,
							opCodeString,
							addrString,
							gattOut.bdType);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.SECMAN_CONFIGURATION_IND):
                    {
						ThciConfigureInd gattOut = new ThciConfigureInd();
						// indID, len and ptr are read from 16, 18 and 20 to 23, but the output
						// line carries only the message name.
						gattOut.indID = BigEndianToLittleEndian16(array, 16);
						gattOut.len = BigEndianToLittleEndian16(array, 18);
						gattOut.ptr = BigEndianToLittleEndian32(array, 20);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "SECMAN_CONFIGURATION_IND");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.SECMAN_PRIVACYMODE_CONF):
                    {
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "SECMAN_PRIVACYMODE_CONF");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_VENDOR_SET_VOICE_PARA_REQ):
                    {
						TVendorSetVoiceParaReq gattOut = new TVendorSetVoiceParaReq();
						// applHandle, cid and offset take bytes 16 to 21. pBuffer is read as
						// 32-bit from 24, so bytes 22 and 23 are skipped. pBuffer prints with
						// plain x, without the eight-digit padding used in the advertise case.
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.cid = BigEndianToLittleEndian16(array, 18);
						gattOut.offset = BigEndianToLittleEndian16(array, 20);
						gattOut.pBuffer = BigEndianToLittleEndian32(array, 24);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_VENDOR_SET_VOICE_PARA_REQ: applHandle: 0x{0:x}; cid: 0x{1:x}; offset: 0x{2:x}; pBuffer: 0x{3:x}",
							gattOut.applHandle,
							gattOut.cid,
							gattOut.offset,
							gattOut.pBuffer);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_VENDOR_SET_BLE_TX_POWER_REQ):
                    {
						TVendorSetBleTxPowerReq gattOut = new TVendorSetBleTxPowerReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOut.cid = BigEndianToLittleEndian16(array, 18);
						// tx_power_index is the single byte at 20, after the two 16-bit handles.
						gattOut.tx_power_index = array[20];
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_VENDOR_SET_BLE_TX_POWER_REQ: applHandle: 0x{0:x}; cid: 0x{1:x}; tx_power_index: 0x{2:x}",
							gattOut.applHandle,
							gattOut.cid,
							gattOut.tx_power_index);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_SET_RANDOM_ADDRESS_REQ):
                    {
						TGATTSetRandomAddressReq gattOut = new TGATTSetRandomAddressReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_SET_RANDOM_ADDRESS_REQ: applHandle: 0x{0:x}",
							gattOut.applHandle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_GET_APPEARANCE_REQ):
                    {
						// This case and the next two share TGATTGetConfigValueReq. Its single
						// applHandle at 16 is the only value printed, and the three lines differ
						// only in the message name.
						TGATTGetConfigValueReq gattOut = new TGATTGetConfigValueReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_GET_APPEARANCE_REQ: applHandle: 0x{0:x}",
							gattOut.applHandle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_GET_PER_PREF_CONN_PARAM_REQ):
                    {
						TGATTGetConfigValueReq gattOut = new TGATTGetConfigValueReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_GET_PER_PREF_CONN_PARAM_REQ: applHandle: 0x{0:x}",
							gattOut.applHandle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_GET_DEVICE_NAME_REQ):
                    {
						TGATTGetConfigValueReq gattOut = new TGATTGetConfigValueReq();
						gattOut.applHandle = BigEndianToLittleEndian16(array, 16);
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_GET_DEVICE_NAME_REQ: applHandle: 0x{0:x}",
							gattOut.applHandle);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_CON_LE_DATA_CHANNEL_REQ):
                    {
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_CON_LE_DATA_CHANNEL_REQ");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				case (CMD.GATT_CON_LE_DATA_CHANNEL_RESP):
                    {
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ",
							StoDecoderClass.LineNumber,
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_CON_LE_DATA_CHANNEL_RESP");
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
				// These codes are recognised but write nothing inside the switch, which keeps them
				// out of the default branch. For them only the entry and exit markers appear.
				case (0x7241):
				case (0x7242):
				case (0x7243):
				case (0x7254):
				case (0x7281):
				case (0x7282):
				case (0x7283):
				case (0x728B):
				case (0x8A02):
				case (0x8A0C):
				case (0x8A12):
				case (0x8A14):
				case (0x8AC2):
				case (0x8ACC):
                    {
						;
					}
					break;
				default:
					{
						// Unrecognised codes land here. Unlike the decoded cases, this line has no
						// line-number field, and the code prints as unpadded hex, so 0x0042 shows
						// as 0x42.
						gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:yyyy-MM-dd}#{1:HH:mm:ss.fff} ",
							DateTime.Now,
							DateTime.Now);
						gattOutPutString += string.Format(CultureInfo.CurrentCulture, "GATT_ERRORMsg: Command: 0x{0:x}",
							gattCMdType);
						StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
					}
					break;
            }
			// Exit marker, reached after every branch including the silent group and the default.
			// It uses the #-separated date and time layout rather than the entry line's
			// space-separated one.
			gattOutPutString = string.Format(CultureInfo.CurrentCulture, " {0:yyyy-MM-dd}#{1:HH:mm:ss.fff} ",
				DateTime.Now,
				DateTime.Now);
			gattOutPutString += "gattHandleMessage--";
			StoDecoderClass.instance.OutputToListBox(gattOutPutString, false);
		}


		// LE
		struct TBdAddr
		{
			/// <summary>
			/// An array reference, not inline storage: a new TBdAddr holds null. Copying the struct
			/// copies only the reference, so both copies share the same six bytes.
			/// </summary>
			public byte[] addr;
		}
		struct TLEAddDeviceToWhiteList
		{
			public sbyte addressType;
			public TBdAddr address;
		}

		struct TLEAdvertisingReport
		{
			public sbyte eventType;
			public sbyte addressType;
			TBdAddr address;
			public sbyte rssi;
			public sbyte dataLength;

			/// <summary>
			/// One-byte fixed-size buffer stored inline at the end of the struct. Fixed buffers can
			/// only be read or written through pointer code, which is why the field carries the
			/// unsafe modifier.
			/// </summary>
			public unsafe fixed byte data[1];
		}

		struct TLEConnectionComplete
		{
			public sbyte role;
			public sbyte peerAddressType;
			TBdAddr peerAddress;
			public ushort connInterval;
			public ushort connLatency;
			public ushort supervisionTimeout;
			public sbyte masterClockAccuracy;
		}

		struct TLEConnectionUpdate
		{
			public ushort connIntervalMin;
			public ushort connIntervalMax;
			public ushort connLatency;
			public ushort supervisionTimeout;
			public ushort minimumCELength;
			public ushort maximumCELength;
		}

		struct TLEConnectionUpdateComplete
		{
			public ushort connInterval;
			public ushort connLatency;
			public ushort supervisionTimeout;
		}
		
		struct TLECreateConnection
		{
			public ushort scanInterval;
			public ushort scanWindow;
			public sbyte initiatorFilterPolicy;
			public sbyte peerAddressType;
			public TBdAddr peerAddress;
			public sbyte ownAddressType;
			public ushort connIntervalMin;
			public ushort connIntervalMax;
			public ushort connLatency;
			public ushort supervisionTimeout;
			public ushort minimumCELength;
			public ushort maximumCELength;
		}

		struct TLEEncryptionChange
		{
			public sbyte encryptionEnabled;
		}

		struct TLEMessage
		{
			public ushort msgType;
			public ushort handle;
			public ushort channel;
			public ushort status;
		}
		struct TLEReadAdvertisingChannelTxPowerLevel
		{
			public sbyte transmitPowerLevel;
		}

		struct TLEReadChannelMap
		{
			/// <summary>
			/// Five bytes stored inline inside the struct rather than as a separate heap array, so
			/// copying the struct copies all five bytes.
			/// </summary>
			public unsafe fixed byte channelMap[5];
		}
		struct TLEReadWhiteListSize
		{
			public sbyte whiteListSize;
		}
		struct TLERemoveDeviceFromWhiteList
		{
			public sbyte addressType;
			public TBdAddr address;
		}

		struct TLESetAdvertiseEnable
		{
			public sbyte advertisingEnable;
		}

		struct TLESetAdvertisingData
		{
			public ushort advertisingDataLength;
			public unsafe fixed byte advertisingData[1];
		}

		struct TLESetAdvertisingParameters
		{
			public ushort advertisingIntervalMin;
			public ushort advertisingIntervalMax;
			public sbyte advertisingType;
			public sbyte ownAddressType;
			public sbyte directAddressType;
			TBdAddr directAddress;
			public sbyte advertisingChannelMap;
			public sbyte advertisingFilterPolicy;
		}

		struct TLESetHostChannelClassification
		{
			public unsafe fixed byte channelMap[5];
		}

		struct TLESetRandomAddress
		{
			TBdAddr randomAddress;
		}
		struct TLESetScanEnable
		{
			public sbyte scanEnable;
			public sbyte filterDuplicates;
		}

		struct TLESetScanParameters
		{
			public sbyte scanType;
			public ushort scanInterval;
			public ushort scanWindow;
			public sbyte ownAddressType;
			public sbyte scanningFilterPolicy;
		}

		struct TLESetScanResponseData
		{
			public ushort scanResponseDataLength;
			public unsafe fixed byte scanResponseData[1];
		}

		//================================================================================
		struct TBtConReq
		{
			public TBdAddr bd;
			public ushort channel;
			public ushort frameSize;
			public ushort uuid;
			/// <summary>
			/// gatt wraps pConPara, so the GATT_CON_REQ case writes these values through two levels
			/// of nested struct fields.
			/// </summary>
			public TBtConReqGATT gatt;
		}

		struct TBtConReqGATT
		{
			public TBtConReqGATTPara pConPara;
		}

		struct TBtConReqGATTPara
		{
			/// <summary>
			/// bdType is a byte read from a single buffer position. The fields after it are 16-bit,
			/// which is why the handler's next read starts at 30 rather than 29.
			/// </summary>
			public byte bdType;
			public ushort mtuSize;
			public ushort scanInterval;
			public ushort scanWindow;
			public ushort connIntervalMin;
			public ushort connIntervalMax;
			public ushort connLatency;
			public ushort supervisionTimeout;
		}

		struct TBtConResp
		{
			public ushort cid;
			public ushort channel;
			public ushort status;
			public TBtConRespL2cap p;
		}

		struct TBtConRespL2cap
		{
			public ushort statusDetails;
		}

		struct TBtDiscConf
		{
			public ushort cid;
			public ushort channel;
			public ushort status;
		}

		struct TBtDiscInd
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
		}

		struct TBtDiscReq
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
			/// <summary>
			/// A byte, matching the single raw read at position 22 in the disconnect request case.
			/// </summary>
			public byte holdLink;
		}

		struct TBtDiscResp
		{
			public ushort cid;
			public ushort channel;
			public ushort status;
		}

		/// <summary>
		/// Field sizes mirror the TIMER_EXPIRED reads: two single bytes, then two 16-bit values.
		/// </summary>
		struct TSET_TIMER_T
		{
			public byte TimerType;
			public byte TimerID;
			public ushort TimerChannel;
			public ushort Ticks;
		}
		struct TSecManAuthenticationConf
		{
			public TBdAddr bd;
			public ushort reference;
			public sbyte keyType;
			public sbyte keySize;
			public ushort cause;
		}
		struct TSecManAuthenticationInd
		{
			public ushort handle;
			public ushort le_psm;
			public ushort reference;
			public sbyte active;
		}
		struct TSecManAuthenticationReq
		{
			public TBdAddr bd;
			public ushort reference;
			public ushort requirements;
			public sbyte minKeySize;
		}
		struct TSecManAuthenticationResp
		{
			public ushort handle;
			public ushort le_psm;
			public ushort reference;
			public ushort cause;
		}

		struct TSecManPrivacyModeConf
		{
			public TBdAddr bd;
			public sbyte bdType;
			public ushort cause;
		}

		struct TSecManPrivacyModeReq
		{
			public ushort mode;
		}
		struct TSecManRegisterReq
		{
			public sbyte ModuleID;
			public ushort QueueID;
		}

		struct TVendorSendBleTxPowerConf
		{
			public sbyte tx_power_index;
		}
		struct TVendorSendHciCmdRequest
		{
			public ushort opCode;
			public sbyte paraLen;
			public unsafe fixed byte paraData[1];
		}

		struct TVendorSetBleTxPowerConf
		{
			public ushort cid;
			public byte tx_power_index;
			public ushort cause;
		}

		struct TVendorSetBleTxPowerReq
		{
			public ushort applHandle;
			public ushort cid;
			public byte tx_power_index;
		}
		struct TVendorSetVoicePara
		{
			public uint pServiceHandle;
			public ushort attributeIndex;
			public ushort length;
			public ushort cid;
			public sbyte bEnable;
			public sbyte ATT_Opcode;
			public sbyte Report_Id;
			public sbyte extLen;	// Ext_data_len : BDAddr + BDType = 7
			/// <summary>
			/// A 24-byte inline buffer, larger than the seven bytes named in the extLen comment. As
			/// a fixed buffer it can only be reached through pointer code.
			/// </summary>
			public unsafe fixed byte ExtData[24];
		}

		struct TVendorSetVoiceParaReq
		{
			public ushort applHandle;
			public ushort cid;
			public ushort offset;
			/// <summary>
			/// Holds a 32-bit number, not a pointer, so filling it needs no pointer conversion,
			/// unlike the pBuffer in TGATTLEAdvertiseReq.
			/// </summary>
			public uint pBuffer;
		}

		struct TVendorSetVoiceParaRsp
		{
			public ushort cid;
			public ushort cause;
		}
        
        struct ThciActConf
		{
			TBdAddr bd;
			public ushort status;
		}

		struct ThciConfigureConf
		{
			public ushort reqID;
			public ushort status;
			public ushort reference;
		}

		struct ThciConfigureInd
		{
			public ushort indID;
			public ushort len;
			/// <summary>
			/// Plain 32-bit number, filled from bytes 20 to 23 by the SECMAN_CONFIGURATION_IND
			/// case.
			/// </summary>
			public UInt32 ptr;
		}

		struct ThciConfigureReq
		{
			public ushort reqID;	// THCI_ID_SEC;
			public ushort len;
			public UInt32 ptr;		// HCI_SEC_CONFIG *
			public ushort reference;
		}

		struct ThciDiscCnf
		{
			public ushort status;
		}

		struct ThciDiscInd
		{
			public ushort handle;
			public ushort cause;// HCI_STATUS;
		}

		struct ThciEncryptReq
		{
			public sbyte id;
			TBdAddr bd;
			public sbyte enable;
		}

		struct ThciGenericConf
		{
			public ushort status;
		}

		struct ThciIoCapabilityReply
		{
			public sbyte status;
			TBdAddr bd;
			public sbyte ioCapability;
			public sbyte oobDataPresent;
			public sbyte authRequirements;
		}

		struct ThciLinkKeyReqReplyConf
		{
			TBdAddr bd;
			public ushort status;
		}

		struct ThciResetInd
		{
			public ushort status;
			public ushort leAclSize;
		}

		struct ThciSSPBDOnly
		{
			TBdAddr bd;
		}

		struct ThciSSPComplete
		{
			TBdAddr bd;
			public ushort status;
		}
		struct ThciSSPRemoteOob
		{
			TBdAddr bd;
			/// <summary>
			/// C is a 16-byte inline buffer, while bd is an array reference, so copying this struct
			/// copies C but shares the address bytes.
			/// </summary>
			public unsafe fixed byte C[16];
			public sbyte status;
		}

		struct ThciSspDebugModeReq
		{
			sbyte debugMode;
		}

		struct ThciUserConfReq
		{
			TBdAddr bd;
			public ushort value;
		}

		struct ThciUserConfReqResp
		{
			TBdAddr bd;
			public sbyte result;
		}
		struct ThciUserPasskey
		{
			TBdAddr bd;
			public ushort value;
			public sbyte result;
		}
		struct _GATTLEModifyWhitelistConf
		{
			public ushort applHandle;
			public ushort opCode;
			public ushort cause;
		}
		struct _ThciSSPMessage
		{
			public ushort msgType;
		}
		/// <summary>
		/// Filled by both numerically matched LE message cases, from bytes 16, 18 and 20.
		/// </summary>
		struct TDATA_CB_T
		{
			public ushort Flag;
			public ushort Offset;
			public ushort Length;
		}	// end of generic data header
		struct TGATTAttribIndicationInd
		{
			public ushort cid;
			public ushort handle;
			public ushort length;
			public ushort offset;
			public uint pBuffer;
		}
		struct TGATTAttribIndicationResp
		{
			public ushort cid;
		}
		struct TGATTAttribReadConf
		{
			public ushort cid;
			public ushort cause;	// GATTStatus
			public ushort type;
			public uint pBuffer;
		}

		struct TGATTAttribReadConfParam
		{
			public ushort valueOffset;
			public ushort valueLength;
			public ushort nbrOfHandles;
			public ushort length;
			public ushort offset;
			/// <summary>
			/// Inline one-byte buffer at the end of the struct. Fixed buffers have no bounds check,
			/// so any longer data behind it can be reached only by pointer arithmetic.
			/// </summary>
			public unsafe fixed byte handlesData[1];
		}

		struct TGATTAttribReadInd
		{
			public ushort cid;
			public ushort applHandle;
			public uint serviceHandle;
			public ushort attribIndex;
			public ushort readOffset;
		}
		struct TGATTAttribReadReq
		{
			public ushort cid;
			public ushort type;
		}

		struct TGATTAttribReadReqBasic
		{
			public ushort handle;
		}

		struct TGATTAttribReadReqBlob
		{
			public ushort handle;
			public ushort valueOffset;
		}	// TGATTAttribReadReqBlob

		struct TGATTAttribReadReqMultiple
		{
			public ushort nbrOfHandles;
			public uint pHandles;
		}

		/// <summary>
		/// Filled by the case matched by a numeric literal and printed as GATT_ATTRIB_READ_RESP.
		/// </summary>
		struct TGATTAttribReadResp
		{
			public ushort cid;
			public ushort applHandle;
			public ushort cause;
			public ushort length;
		}

		struct TGATTAttribReadRespParam
		{
			public uint serviceHandle;
			public ushort offset;
			public unsafe fixed byte data[1];
		}
		struct TGATTAttribUpdateConf
		{
			public ushort applHandle;
			public uint reqHandle;
			public ushort cause;
			public uint pBuffer;
		}

		struct TGATTAttribUpdateConfParam
		{
			public uint serviceHandle;
			public ushort attribIndex;
			public ushort count;
			public ushort offset;
		}
		struct TGATTAttribUpdateReq
		{
			public ushort applHandle;
			/// <summary>
			/// reqHandle is a uint here, and the GATT_ATTRIB_UPDATE_REQ case reads it with the
			/// 32-bit helper.
			/// </summary>
			public uint reqHandle;
			public ushort length;
			public TGATTAttribUpdateReqParam pParam;
		}

		struct TGATTAttribUpdateReqParam
		{
			/// <summary>
			/// 32-bit, like reqHandle; the update request case reads it from bytes 26 to 29.
			/// </summary>
			public uint serviceHandle;
			public ushort attribIndex;
			public ushort offset;
		}
		struct TGATTAttribUpdateStatusInd
		{
			public ushort applHandle;
			public uint serviceHandle;
			public ushort status;
			public uint pBuffer;	// TGATTAttribUpdateStatusIndParam
		}
		struct TGATTAttribUpdateStatusIndParam
		{
			public uint reqHandle;
			public ushort attribIndex;
			public TBdAddr bd;
			public byte bdType;
		}
		struct TGATTAttribUpdateStatusResp
		{
			public ushort applHandle;
			public uint serviceHandle;
			public uint reqHandle;
			public ushort attribIndex;
		}
		struct TGATTAttribWriteConf
		{
			public ushort cid;
			public ushort cause;	// GATTStatus
			public ushort type;
			public uint pBuffer;
		}

		struct TGATTAttribWriteConfParam
		{
			public ushort length;
			public ushort valueOffset;
			public ushort offset;
			public unsafe fixed byte data[1];
		}
		struct TGATTAttribWriteInd
		{
			public ushort cid;
			public ushort applHandle;
			public uint serviceHandle;
			public uint pBuffer;
		}

		struct TGATTAttribWriteIndParam
		{
			public ushort attribIndex;
			public ushort type;	// GATTAttribWriteIndType
			public ushort length;
			public ushort handle;
			public ushort writeOffset;
			public ushort offset;
			public unsafe fixed byte data[1];
		}
		struct TGATTAttribWriteReq
		{
			public ushort cid;
			public ushort type;
			public ushort handle;
			public ushort length;
			public ushort writeOffset;
			/// <summary>
			/// pParam is embedded by value, so setting gattOut.pParam.offset in the write request
			/// case writes into gattOut itself.
			/// </summary>
			public TGATTAttribWriteReqParam pParam;
		}

		struct TGATTAttribWriteReqParam
		{
			public ushort offset;
			public unsafe fixed byte data[1];
		}

		struct TGATTAttribWriteResp
		{
			public ushort cid;
			public ushort applHandle;
			public ushort cause;	// GATTStatus;
		}	// TGATTAttribWriteResp

		struct TGATTAttribWriteRespParam
		{
			public ushort type;
			public ushort length;
			public ushort offset;
			public unsafe fixed byte data[1];
		}
		struct TGATTCCCDInd
		{
			public ushort cid;
			public ushort applHandle;
			public uint serviceHandle;
			public ushort count;
			public ushort offset;
			public uint pBuffer;
		}	// TGATTCCCDInd

		struct TGATTCCCDResp
		{
			public ushort cid;
			public ushort applHandle;
		}

		struct TGATTConLEDataChannelConf
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
		}

		struct TGATTConLEDataChannelInd
		{
			public ushort cid;
			public ushort channel;
		}

		struct TGATTConLEDataChannelReq
		{
			public ushort cid;
			public ushort le_psm;
			public ushort mtu;
			public ushort mps;
			public ushort initialCredits;
			public ushort creditsIncrease;
		}

		struct TGATTConLEDataChannelResp
		{
			public ushort cid;
			public ushort channel;
			public ushort mtu;
			public ushort mps;
			public ushort initialCredits;
			public ushort creditsIncrease;
			public ushort cause;
		}

		struct TGATTDiscLEDataChannelConf
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
		}

		struct TGATTDiscLEDataChannelInd
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
		}

		struct TGATTDiscLEDataChannelReq
		{
			public ushort cid;
			public ushort channel;
		}

		struct TGATTDiscLEDataChannelResp
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;
		}

		struct TGATTDiscoveryConf
		{
			public ushort cid;
			public ushort status;
			public ushort type;
		}

		struct TGATTDiscoveryInd
		{
			public ushort cid;
			public ushort status;
			public ushort type;
			public ushort count;
			public ushort length;
			public ushort offset;
			public uint pBuffer;
		}
		struct TGATTDiscoveryReq
		{
			public ushort cid;
			public ushort type;
		}

		struct TGATTDiscoveryReqCommon
		{
			public ushort startingHandle;
			public ushort endingHandle;
		}

		struct TGATTDiscoveryResp
		{
			public ushort cid;
			public ushort type;
			public ushort startingHandle;
			public ushort endingHandle;
		}

		struct TGATTExecuteWriteConf
		{
			public ushort cid;
			public ushort cause;	// GATTStatus;
		}
		struct TGATTExecuteWriteInd
		{
			public ushort cid;
			public ushort applHandle;
			sbyte flags;
		}
		struct TGATTExecuteWriteReq
		{
			public ushort cid;
			/// <summary>
			/// A byte, matching the single raw read at position 18 in the execute-write request
			/// case.
			/// </summary>
			public byte flags;
		}

		struct TGATTExecuteWriteResp
		{
			public ushort cid;
			public ushort applHandle;
			public ushort cause;	// GATTStatus
			public ushort handle;
		}	// TGATTExecuteWriteResp

		struct TGATTGenericParamRangeUUID
		{
			public ushort startingHandle;
			public ushort endingHandle;
			public ushort uuidType;
		}

		struct TGATTGetAppearanceConf
		{
			public ushort applHandle;
			public ushort appearance;
			public ushort cause;	// GATTStatus
		}	// TGATTGetAppearanceConf

		struct TGATTGetConfigValueReq
		{
			/// <summary>
			/// The only field of a struct that three separate request cases fill, each from byte
			/// 16.
			/// </summary>
			public ushort applHandle;
		}	// TGATTGetConfigValueReq

		struct TGATTGetDeviceNameConf
		{
			public ushort applHandle;
			public ushort cause;	// GATTStatus
			/// <summary>
			/// A real pointer field, so any code that reads or writes this pBuffer must run in
			/// pointer code.
			/// </summary>
			public unsafe byte* pBuffer;
		}	// TGATTGetDeviceNameConf

		struct TGATTGetDeviceNameParam
		{
			public ushort length;
			public ushort offset;
			public unsafe fixed byte data[1];
		}

		struct TGATTGetPrePrefConnParamConf
		{
			public ushort applHandle;
			public ushort cause;	// GATTStatus
			public ushort connIntervalMin;
			public ushort connIntervalMax;
			public ushort slaveLatency;
			public ushort supervisionTimeout;
		}

		struct TGATTLEAdvertiseConf
		{
			public ushort applHandle;
			public ushort opCode;	// LeAdvertisingOpCode
			public ushort cause;	// GATTStatus
		}
		struct TGATTLEAdvertiseReq
		{
			public ushort applHandle;
			public ushort opCode;	// LeAdvertisingOpCode
			public ushort offset;
			/// <summary>
			/// Because this field is a pointer, the advertise case converts its 32-bit read into
			/// byte* before storing it, and back to int before printing.
			/// </summary>
			public unsafe byte* pBuffer;
		}

		struct TGATTLEConnectionUpdateConf
		{
			public ushort cid;
			public ushort cause;	// GATTStatus
		}
		struct TGATTLEConnectionUpdateInd
		{
			public ushort cid;
			public ushort type;  // GATTConnectionInformationType
		}

		struct TGATTLEConnectionUpdateParam
		{
			public ushort connIntervalMin;
			public ushort connIntervalMax;
			public ushort connLatency;
			public ushort supervisionTimeout;
			public ushort minimumCELength;
			public ushort maximumCELength;
		}

		struct TGATTLEConnectionUpdateReq
		{
			public ushort cid;
		}

		struct TGATTLEConnectionUpdateResp
		{
			public ushort cid;
			public ushort cause;    // GATTStatus
		}

		struct TGATTLEDataChannelStatusInd
		{
			public ushort cid;
			public ushort channel;
			public ushort type;
			public ushort remote_mtu;
			public ushort remote_mps;
			public ushort remote_initial_credits;
		}

		struct TGATTLEDataConf
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;    // GATTStatus
		}

		struct TGATTLEDataResp
		{
			public ushort cid;
			public ushort channel;
			public ushort cause;    // GATTStatus
		}

		struct TGATTLEFLowControlCreditReq
		{
			public ushort cid;
			public ushort channel;
			public ushort credits;
		}

		struct TGATTLEFlowControlCreditConf
		{
			public ushort cid;
			public ushort cause;    // GATTStatus
		}

		struct TGATTLEModifyWhitelistReq
		{
			public ushort applHandle;
			public ushort opCode;	// GATTModifyWhitelistOpCode
			/// <summary>
			/// The array inside bd has to be allocated before use, as the whitelist case does with
			/// a six-byte array.
			/// </summary>
			public TBdAddr bd;
			public byte bdType;
		}
		struct TGATTLEScanConf
		{
			public ushort applHandle;
			public ushort cause;	// GATTStatus
		}

		struct TGATTLEScanInd
		{
			public ushort applHandle;
			public ushort offset;
			public UInt32 pBuffer;
		}
		struct TGATTLEScanReq
		{
			/// <summary>
			/// Field sizes mirror the scan request reads: a 16-bit handle, two bytes, two 16-bit
			/// values, then two more bytes, covering 16 to 25.
			/// </summary>
			public ushort applHandle;
			public byte enable;
			public byte scanType;
			public ushort scanInterval;
			public ushort scanWindow;
			public byte filterPolicy;
			public byte filterDuplicates;
		}

		struct TGATTServiceRegisterReq
		{
			public ushort applHandle;
			public ushort nbrOfAttrib;
			/// <summary>
			/// A 32-bit number filled from bytes 20 to 23 by the service register case, not a
			/// pointer.
			/// </summary>
			public UInt32 pService; // TGATTService *
		}
		
		struct TGATTSetRandomAddressConf
		{
			public ushort applHandle;
			public ushort cause;
		}

		struct TGATTSetRandomAddressReq
		{
			public ushort applHandle;
			public TBdAddr bd;
		}
		struct TGATT_LE_ADVERTISE_DATA
		{
			public byte length;
			/// <summary>
			/// Thirty-one bytes stored inline, with length kept as a separate byte in front of
			/// them.
			/// </summary>
			public unsafe fixed byte data[31];
		}

		struct TGATT_LE_ADVERTISE_DIRECTED
		{
			public TBdAddr bd;
			public byte bdType;
		}

		struct TGATT_LE_ADVERTISE_PARAMETER     // method setAdvertisingParameters
		{
			public byte advType;
			public byte advChannelMap;	// TBleAdvChannelMap
			public byte filterPolicy;	// TBleFilterPolicy
			public ushort minAdvInterval;
			public ushort maxAdvInterval;
			/// <summary>
			/// Like other TBdAddr fields, this holds a reference that is null until an array is
			/// assigned.
			/// </summary>
			public TBdAddr bd;
			public byte bdType;
			public byte local_bdType;
		}

		struct TL2cConLEDataChannelConf
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;    // ErrorCodes
		}
		struct TL2cConLEDataChannelInd
		{
			public ushort handle;
			public ushort channel;
		}
		struct TL2cConLEDataChannelReq
		{
			public ushort handle;
			public ushort le_psm;
			public ushort mtu;
			public ushort mps;
			public ushort initialCredits;
			public ushort creditsIncrease;
		}
		struct TL2cConLEDataChannelResp
		{
			public ushort handle;
			public ushort channel;
			public ushort mtu;
			public ushort mps;
			public ushort initialCredits;
			public ushort creditsIncrease;
			public ushort cause;    // ErrorCodes
		}

		struct TL2cDiscLEDataChannelConf
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;    // ErrorCodes;
		}
		struct TL2cDiscLEDataChannelInd
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;
		}
		struct TL2cDiscLEDataChannelReq
		{
			public ushort handle;
			public ushort channel;
		}
		struct TL2cDiscLEDataChannelResp
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;    // ErrorCodes;
		}
		struct TL2cLEDataChannelStatusInd
		{
			public ushort handle;
			public ushort channel;
			public ushort type; // notificationStatus =	0x0001,	channelSDUSize =	0x0002,	       channelMPS =		0x0003,	channelCreditsLower =	0x0004
			public ushort remote_mtu;
			public ushort remote_mps;
			public ushort remote_initial_credits;
		}
		struct TL2cLEDataConf
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;    // ErrorCodes
		}
		struct TL2cLEDataResp
		{
			public ushort handle;
			public ushort channel;
			public ushort cause;    // ErrorCodes
		}
		struct TL2cLEFlowControlCreditConf
		{
			public ushort handle;
			public ushort cause;    // ErrorCodes
		}
		struct TL2cLEFlowControlCreditReq
		{
			public ushort handle;
			public ushort channel;
			/// <summary>
			/// Handle, channel and credits, in the same three-field 16-bit shape as
			/// TGATTLEFLowControlCreditReq but keyed by handle instead of cid.
			/// </summary>
			public ushort credits;
		}
	}
}
