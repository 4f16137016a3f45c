/*
 * Turns one binary trace record into one text line that names the Bluetooth HCI command or event
 * it carries. parse_HCICmd splits the opcode into a group number and a command number and uses
 * them to pick one label. parse_HCIEvent picks its label from the event code and, for code 0x3E,
 * from a sub-event byte. Both first write the same header from fixed record bytes, then append
 * field bytes taken from slots four bytes apart after paraPos. Each keeps its text in its own
 * static string, reset at the start of every call, and neither calls the other, so they can be
 * called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalveTor
{
	/// <summary>
	/// Turns one binary trace record into one text line, decoding either an HCI command or an HCI
	/// event. Parameter bytes are read from fixed positions in printBuffer. Any method call needs
	/// printBuffer to reach past the highest offset that the chosen case reads. The largest offset
	/// read is paraPos + 0x60, so the buffer must hold at least paraPos + 0x61 bytes, or an
	/// IndexOutOfRangeException is thrown.
	/// </summary>
	class HCIParseClass
	{
		/// <summary>
		/// Text that parse_HCICmd builds and returns. It is static, so all instances share one
		/// string. The header step assigns it with = before any += appends, and that reset is what
		/// keeps text from an earlier command out of the next line. Moving that first = to += would
		/// make every command line grow by the previous one.
		/// </summary>
		static private string parse_cmd = "";
		/// <summary>
		/// Counterpart of parse_cmd for parse_HCIEvent, kept as a separate field so that building
		/// an event line never touches the command text. Like parse_cmd it is static and shared by
		/// all instances. The event method resets it with = in its header step before it appends,
		/// so each call rebuilds it from nothing.
		/// </summary>
		static private string parse_event = "";

		/// <summary>
		/// Decodes one command record. The byte at paraPos and the byte after it give the opcode,
		/// low byte first, and paraPos + 2 gives the parameter length. Parameter byte n, counted
		/// from 0, is read from paraPos + 0x08 + 4 * n, so every parameter byte sits in its own
		/// four-byte slot. LineNumber only feeds the header. The group number picks one of seven
		/// blocks and the command number picks a case inside it. The result is the header plus that
		/// case's label, the block's 'unknow' text, or nothing more when no block matches.
		/// </summary>
		public string parse_HCICmd(byte[] printBuffer, byte paraPos, int LineNumber)
		{
			// Command number: the low opcode byte plus the two lowest bits of the high byte as
			// bits 8 and 9, giving 0 to 1023. For opcode 0x0C03, stored as 0x03 then 0x0C, this is
			// 0x03 + (0x0C & 0x03) * 256 = 0x03 + 0 = 3. For bytes 0x12 then 0xFD it is 0x12 + 1 *
			// 256 = 0x112. Every case label below compares against this value.
			int ocf = printBuffer[paraPos] + ((printBuffer[paraPos + 1] & 0x03) * 256);
			// Group number: the top six bits of the high opcode byte, so it ranges from 0 to 63.
			// Bytes 0x03, 0x0C give 0x0C >> 2 = 3, the controller and baseband group, and bytes
			// 0x13, 0x20 give 8, the LE group. Together with ocf this reverses opcode = ogf *
			// 0x400 + ocf. That is why each label can state the full opcode, such as 3 * 0x400 + 3
			// = 0x0C03 for Reset.
			int ogf = printBuffer[paraPos + 1] >> 2;
			// Parameter length byte, printed as len in every matched label. No case compares it
			// with the slots it reads. A command that carries fewer bytes than a case expects
			// still has all of that case's slots read and printed, and a longer one is shown only
			// up to that case's last slot.
			int paral = printBuffer[paraPos + 2];
			UInt16 seq = 0x30;

			// The header starts with the caller's line number padded to five digits, then the
			// local clock at parse time rather than any time stored in the record. LineNumber 42
			// gives ' 00042 ' before the date. In a .NET custom format, ':' follows the current
			// culture's time separator while '-', '#' and '.' are literal, so the time part can
			// look different under another culture setting.
			parse_cmd = string.Format(System.Globalization.CultureInfo.CurrentCulture,
				" {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber, DateTime.Now, DateTime.Now);
			// Header bytes are read at fixed positions from the start of the buffer, not from
			// paraPos, so the buffer needs at least 0x0D bytes for the header alone. The byte at
			// 0x02 is printed as three decimal digits: 7 becomes '007 ', and 255, the largest byte
			// value, still fits in three digits.
			parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"{0:d3} ", printBuffer[0x02]);
			// Two-byte little-endian value from byte 0x04 (low) and byte 0x05 (high). With 0x2C at
			// 0x04 and 0x01 at 0x05 it is 0x012C = 300, which the next step prints as '00300'. The
			// cast to UInt16 loses nothing, because the sum never exceeds 0xFFFF, so five digits
			// always suffice.
			seq = (UInt16)((printBuffer[0x05] << 8) + printBuffer[0x04]);
			parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"{0:d5} ", seq);
			// Adds the byte at 0x0A as a three-digit File value and a little-endian Line value
			// from bytes 0x0B and 0x0C, followed by the same fixed tag on every record. Bytes
			// 0x34, 0x12 give 0x1234 = 4660, printed '4660'. Values over 9999 print five digits,
			// because d4 sets only a minimum width. The event method builds this exact header too,
			// so any change here needs the same change there to keep both kinds of line aligned.
			parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"File[{0:d3}], Line[{1:d4}] [{2}] ", printBuffer[0x0a],
				(printBuffer[0x0b] | (printBuffer[0x0c] << 8)),
				"MODULE_LOWERSTACK");

			// The group blocks are separate if statements rather than an else-if chain. ogf has
			// only one value per call, so at most one block runs. Group numbers with no block,
			// such as 0, 7 or anything from 9 to 63, add nothing after the header. For those the
			// method returns the header alone, with no 'unknow' text and no length.
			if (0x01 == ogf)  //HCI_Link_Control_Commands
			{
				// Inside each block, ocf picks a case whose label states the full opcode. For this
				// group that is 0x400 + ocf, so ocf 6 prints as 0x0406. A command number with no
				// case goes to the default, which appends a fixed text and reads no parameter
				// slots.
				switch (ocf)
				{
					// Inquiry reads five slots, 0x08 through 0x18: three LAP bytes, then the
					// length and the response count. Multi-byte fields in every case are printed
					// byte by byte in buffer order, not as one number, so LAP slots holding 0x0A,
					// 0x0B, 0x0C appear as '0x0a 0b 0c' in lowercase hex. This case needs the
					// buffer to hold paraPos + 0x19 bytes.
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Inquiry command, opcode: 0x0401, len: 0x{0:x2}, LAP:0x{1:x2} {2:x2} {3:x2}, inquiry_length:0x{4:x2}, Num_Reponses:0x{5:x2}", paral, printBuffer[paraPos + 0x08],
							printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18]);
						break;
					// Inquiry Cancel carries no parameters, so only the length is printed and no
					// slot after paraPos + 2 is read. Cases like this need the least buffer:
					// paraPos + 3 bytes, plus the 0x0D header bytes.
					case 0x0002:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Inquiry Cancel Command, opcode: 0x0402, len: 0x{0:x2} ", paral);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Periodic Inquiry Mode Command, opcode: 0x0403, len: 0x{0:x2}, Max_Period_Length: 0x{1:x2} {2:x2}, Min_Period_Length: 0x{3:x2} {4:x2}, Lap: 0x{5:x2} {6:x2} {7:x2}, Inquiry_Length: 0x{8:x2}, Num_Responses: 0x{9:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28]);
						break;
					case 0x0004:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Exit Periodic Inquiry Mode Command, opcode: 0x0404, len: 0x{0:x2} ", paral);
						break;
					// Create Connection reads 13 slots, from 0x08 to 0x38. They hold six address
					// bytes, two packet-type bytes, one repetition-mode byte, one reserved byte,
					// two clock-offset bytes and the role-switch flag. The last slot is paraPos +
					// 8 + 4 * 12 = paraPos + 0x38, so the buffer must reach paraPos + 0x39.
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Create Connection Command, opcode: 0x0405, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Packet_Type: 0x{7:x2} {8:x2}, Page_Scan_Repetition_Mode: 0x{9:x2}, Reserved: 0x{10:x2}, Clock_Offset: 0x{11:x2} {12:x2}, Allow_Role_Switch: 0x{13:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18],
							printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C],
							printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38]);
						break;
					// Disconnect prints two handle bytes and one reason byte from slots 0x08, 0x0C
					// and 0x10. If those slots hold 0x01, 0x00 and 0x13, the text reads
					// 'Connection_Handle: 0x01 00, Reason: 0x13'. The handle stays as two separate
					// bytes in buffer order and is not joined into one number.
					case 0x0006:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Disconnect Command, opcode: 0x0406, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Reason: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0008:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Create Connection Cancel Command, opcode: 0x0408, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}  ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Accept Connection Request Command, opcode: 0x0409, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Role: 0x{7:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18],
							printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x000A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Reject Connection Request Command, opcode: 0x040A, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Reason: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x000B:
						// The six address slots run from 0x08 to 0x1C and the 16 key bytes fill
						// the slots from 0x20 through 0x5C.
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Link Key Request Reply Command, opcode: 0x040B, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Link_Key: 0x{7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} {15:x2} {16:x2} {17:x2} {18:x2} {19:x2} {20:x2} {21:x2} {22:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50],
							printBuffer[paraPos + 0x54], printBuffer[paraPos + 0x58], printBuffer[paraPos + 0x5C]);
						break;
					case 0x000C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Link Key Request Negative Reply Command, opcode: 0x040C, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					// PIN Code Request Reply reads 23 slots: six address bytes, the length byte
					// and 16 code bytes, with 0x08 + 4 * 22 giving the last one. All 16 code slots
					// are printed whatever PIN_Code_Length holds, because the length is shown but
					// not used to trim. With paraPos at its byte maximum of 255, this case would
					// need a buffer of 255 + 0x61 = 352 bytes.
					case 0x000D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: PIN Code Request Reply Command, opcode: 0x040D, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, PIN_Code_Length: 0x{7:x2}, PIN_Code: 0x{8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} {15:x2} {16:x2} {17:x2} {18:x2} {19:x2} {20:x2} {21:x2} {22:x2} {23:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50],
							printBuffer[paraPos + 0x54], printBuffer[paraPos + 0x58], printBuffer[paraPos + 0x5C], printBuffer[paraPos + 0x60]);
						break;
					case 0x000E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:  PIN Code Request Negative Reply Command, opcode: 0x040E, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x000F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Change Connection Packet Type Command, opcode: 0x040F, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Packet_Type: 0x{3:x2} {4:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14]);
						break;
					case 0x0011:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Authentication Requested Command, opcode: 0x0411, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0013:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set Connection Encryption Command, opcode: 0x0413, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Encryption_Enable: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0015:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Change Connection Link Key Command, opcode: 0x0415, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0017:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Master Link Key Command, opcode: 0x0417, len: 0x{0:x2}, Key_Flag: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0019:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Remote Name Request Command, opcode: 0x0419, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Page_Scan_Repetition_Mode: 0x{7:x2}, Reserved: 0x{8:x2}, Clock_Offset: 0x{9:x2} {10:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
						break;
					case 0x001A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Remote Name Request Cancel Command, opcode: 0x041A, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x001B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Remote  Supported Features Command, opcode: 0x041B, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x001C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Remote Extended Features Command, opcode: 0x041C, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Page Number: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x001D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Remote Version Information Command, opcode: 0x041D, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x001F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Clock Offset Command, opcode: 0x041F, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0020:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read LMP Handle Command, opcode: 0x0420, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// Setup Synchronous Connection reads 17 slots, 0x08 to 0x48. They hold a
					// two-byte handle, four transmit and four receive bandwidth bytes, two latency
					// bytes, two voice-setting bytes, one retransmission byte and two packet-type
					// bytes: 2 + 4 + 4 + 2 + 2 + 1 + 2 = 17.
					case 0x0028:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Setup Synchronous Connection Command, opcode: 0x0428, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Transmit_Bandwidth: 0x{3:x2} {4:x2} {5:x2} {6:x2}, Receive_Bandwidth: 0x{7:x2} {8:x2} {9:x2} {10:x2}, Max_Latency: 0x{11:x2} {12:x2}, Voice_Setting: 0x{13:x2} {14:x2}, Retransmission_Effort: 0x{15:x2}, Packet_Type: 0x{16:x2} {17:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48]);
						break;
					// Accept Synchronous Connection Request reads 19 slots, 0x08 to 0x50. They
					// hold six address bytes, then four plus four bandwidth bytes, two latency
					// bytes, two content-format bytes and one retransmission byte: 6 + 4 + 4 + 2 +
					// 2 + 1 = 19. The buffer therefore needs paraPos + 0x51 bytes.
					case 0x0029:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Accept Synchronous  Connection Request Command, opcode: 0x0429, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Transmit_Bandwidth: 0x{7:x2} {8:x2} {9:x2} {10:x2}, Receive_Bandwidth: 0x{11:x2} {12:x2} {13:x2} {14:x2}, Max_Latency: 0x{15:x2} {16:x2}, Content_Format: 0x{17:x2} {18:x2}, Retransmission_Effort: 0x{19:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50]);
						break;
					case 0x002A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Reject Synchronous Connection Request Command, opcode: 0x042A, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Reason: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x002B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: IO Capability  Request Reply Command, opcode: 0x042B, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, IO_Capability: 0x{7:x2}, OOB_Data_Present: 0x{8:x2}, Authentication_Requirements: 0x{9:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28]);
						break;
					case 0x002C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: User Confirmation Request Reply Command, opcode: 0x042C, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x002D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: User Confirmation Re quest Negative Reply Command, opcode: 0x042D, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x002E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: User Passkey Request Reply Command, opcode: 0x042E, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Numeric_Value: 0x{7:x2} {8:x2} {9:x2} {10:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
						break;
					case 0x002F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: User Passkey Request Negative Reply Command, opcode: 0x042F, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					// Remote OOB Data Request Reply prints only the six address slots, 0x08 to
					// 0x1C. The label itself says the remaining values are not shown, so no slot
					// beyond paraPos + 0x1C is read for this command.
					case 0x0030:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Remote OOB Data  Request Reply Command, opcode: 0x0430, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, C and R is out of buffer",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0033:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Remote OOB Data Request Negative Reply Command, opcode: 0x0433, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0034:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: IO Capability Request Negative Reply Command, opcode: 0x0434, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Reason: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					// Create Physical Link reads three single slots: handle, key length and key
					// type. The key length is printed but not used to read any key bytes, so the
					// read stops at paraPos + 0x10 whatever that length says.
					case 0x0035:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Create Physical Link Command, opcode: 0x0435, len: 0x{0:x2}, Physical _Link_Handle:: 0x{1:x2}, Dedicated_AMP_Key_Length: 0x{2:x2}, Dedicated_AMP_Key_Type: 0x{3:x2}, Dedicated_AMP_Key is unknow length",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0036:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:, opcode: 0x0436, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Dedicated_AMP_Key_Length: 0x{2:x2}, Dedicated_AMP_Key_Type: 0x{3:x2}, Dedicated_AMP_Key is unknown length ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0037:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Disconnect Physical Link Command, opcode: 0x0437, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Reason: 0x{2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// Create Logical Link prints only the one-byte physical handle from slot 0x08.
					// The label states that the flow specifications are not shown, so the buffer
					// needs only paraPos + 0x09 bytes here.
					case 0x0038:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Create Logi cal Link Command, opcode: 0x0438, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Tx_Flow_Spec and Rx_Flow_Spec is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0039:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Accept Logical Link Command, opcode: 0x0439, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Tx_Flow_Spec and Rx_Flow_Spec is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x003A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Disconnect Log ical Link Command, opcode: 0x043A, len: 0x{0:x2}, Logical_Link_Handle: 0x{1:x2} {2:x2}, ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x003B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Logical Link Cancel Command, opcode: 0x043B, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Tx_Flow_Spec_ID: 0x{2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x003C:
						//should be lost two data bytes
						//except tx_flow_spec id
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Flow Spec Modify Command, opcode: 0x043C, len: 0x{0:x2}, Handle: 0x{1:x2}, Tx_Flow_Spec and Rx_Flow_Spec is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					// A link-control command number with no case, such as 0x0007 or 0x0010, lands
					// here. Only the fixed text is appended, with neither the opcode nor the
					// length, so a reader of the line cannot tell which unlisted command it was.
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow Link Control Command");
						break;
				}
			}//0x01:Link Control Command
			// Link policy group, number 2, where the printed opcode is 0x800 + ocf; ocf 3 gives
			// 0x0803, the Sniff Mode case. Like the other blocks it runs only when ogf matches
			// exactly and adds nothing otherwise.
			if (0x02 == ogf)  //Link Policy Commands
			{
				switch (ocf)
				{
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Hold Mode Command, opcode: 0x0801, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Hold_Mode_Max_Interval: 0x{3:x2} {4:x2}, Hold_Mode_Min_Interval: 0x{5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Sniff Mode Command, opcode: 0x0803, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Sniff_Max_Interval: 0x{3:x2} {4:x2}, Sniff_Min_Interval: 0x{5:x2} {6:x2}, Sniff_Attempt: 0x{7:x2} {8:x2}, Sniff_Timeout: 0x{9:x2} {10:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
						break;
					case 0x0004:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Exit Sniff Mode Command, opcode: 0x0804, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Park State Command, opcode: 0x0805, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Beacon_Max_Interval: 0x{3:x2} {4:x2}, Beacon_Min_Interval: 0x{5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0006:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Exit Park State Command, opcode: 0x0806, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// QoS Setup reads 20 slots, 0x08 to 0x54. They hold a two-byte handle, one
					// flags byte, one service-type byte and four four-byte values (token rate,
					// peak bandwidth, latency, delay variation): 2 + 1 + 1 + 16 = 20. Each
					// four-byte value is printed as four separate bytes.
					case 0x0007:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: QoS Setup Command, opcode: 0x0807, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Flags: 0x{3:x2}, Service_Type: 0x{4:x2}, Token_Rate: 0x{5:x2} {6:x2} {7:x2} {8:x2}, Peak_Bandwidth: 0x{9:x2} {10:x2} {11:x2} {12:x2}, Latency: 0x{13:x2} {14:x2} {15:x2} {16:x2}, Delay_Variation: 0x{17:x2} {18:x2} {19:x2} {20:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50],
							printBuffer[paraPos + 0x54]);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Role Discovery Command, opcode: 0x0809, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x000B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Switch Role Command, opcode: 0x080B, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Role: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x000C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Link Policy Settings Command, opcode: 0x080C, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x000D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:, opcode: 0x080D, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Link_Policy_Settings: 0x{3:x2} {4:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x000E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Default Link Policy Settings Command , opcode: 0x080E, len: 0x{0:x2} ",
							paral);
						break;
					case 0x000F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Default Link Policy Settings Command, opcode: 0x080F, len: 0x{0:x2}, Default_Link_Policy_Settings: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// Flow Specification reads 21 slots in all: a two-byte handle, the flags,
					// direction and service-type bytes, and four four-byte values, so 2 + 3 + 16 =
					// 21. The last slot is 0x08 + 4 * 20 = 0x58.
					case 0x0010:
						// This case reads up to paraPos + 0x58; only the PIN Code Request Reply
						// reads further, to paraPos + 0x60.
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Flow Specification Command, opcode: 0x0810, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Flags: 0x{3:x2}, Flow_direction: 0x{4:x2}, Service_Type: 0x{5:x2}, Token Rate: 0x{6:x2} {7:x2} {8:x2} {9:x2}, Token Bucket Size: 0x{10:x2} {11:x2} {12:x2} {13:x2}, Peak_Bandwidth: 0x{14:x2} {15:x2} {16:x2} {17:x2}, Access Latency: 0x{18:x2} {19:x2} {20:x2} {21:x2} lost one byte",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50],
							printBuffer[paraPos + 0x54], printBuffer[paraPos + 0x58]);
						break;
					case 0x0011:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Sniff Subrating Command, opcode: 0x0811, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Maximum_Latency: 0x{3:x2} {4:x2}, Minimum_Remote_Timeout: 0x{5:x2} {6:x2}, Minimum_Local_Timeout: 0x{7:x2} {8:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24]);
						break;
					// An unlisted link-policy command number appends only this fixed text, without
					// opcode or length, and reads no parameter slots.
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow Link Policy Commands");
						break;
				}
			}//0x02:Link Policy Commands
			// Controller and baseband group, number 3, the largest block, where the printed opcode
			// is 0xC00 + ocf; ocf 0x1A gives 0x0C1A. Many of its cases carry no parameters and
			// print only the length.
			if (0x03 == ogf)//Controller & Baseband Commands
			{
				switch (ocf)
				{
					// Set Event Mask reads eight slots, 0x08 to 0x24, one per mask byte. They are
					// printed in buffer order as eight two-digit values, not combined into one
					// 64-bit number.
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set Even t Mask Command, opcode: 0x0C01, len: 0x{0:x2}, Event_Mask: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24]);
						break;
					// Reset has no parameters. A full line is the header followed by 'HCI_CMD:
					// Reset Command, opcode: 0x0C03 , len: 0x00, No parameters' when the length
					// byte is 0. No parameter slot is read.
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Reset Command, opcode: 0x0C03 , len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set Event Filter Command, opcode: 0x0C05, len: 0x{0:x2}, Filter_Type: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0008:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Flush Command, opcode: 0x0C08, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read PIN Type Command, opcode: 0x0C09, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x000A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write PIN Type Command, opcode: 0x0C0A, len: 0x{0:x2}, PIN_Type: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x000B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Create New Unit Key Command, opcode: 0x0C0B, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x000D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Stored Link Key Command, opcode: 0x0C0D, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Read_All_Flag: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					// Write Stored Link Key prints the key count, then only the first address from
					// slots 0x0C to 0x20. The count is not used to repeat the read, so with
					// several keys only the first address appears.
					case 0x0011:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Stored Link Key Command, opcode: 0x0C11, len: 0x{0:x2}, Num_Keys_To_Write: 0x{1:x2}, BD_ADDR [i]: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, Link_Key[i] is out of buffer",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x0012:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Delete Stored Link Key Command, opcode: 0x0C12, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Delete_All_Flag: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x0013:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Local Name Command, opcode: 0x0C13, len: 0x{0:x2}, Local Name is out of buffer",
							paral);
						break;
					case 0x0014:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local  Name Command, opcode: 0x0C14, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0015:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Connection Accept Timeout Command, opcode: 0x0C15, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0016:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Connection Accept Timeout Command, opcode: 0x0C16, len: 0x{0:x2}, Conn_Accept_Timeout: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0017:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Page Timeout Command, opcode: 0x0C17, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0018:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Page Timeout Command, opcode: 0x0C18, len: 0x{0:x2}, Page_Timeout: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0019:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Scan Enable Command, opcode: 0x0C19, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x001A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Scan Enable Command, opcode: 0x0C1A, len: 0x{0:x2}, Scan_Enable: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x001B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Page Scan Activity Command, opcode: 0x0C1B, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x001C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Page Scan Activity Command, opcode: 0x0C1C, len: 0x{0:x2}, Page_Scan_Interval: 0x{1:x2} {2:x2}, Page_Scan_Window: 0x{3:x2} {4:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x001D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Inquiry Scan Activity Command, opcode: 0x0C1D, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					// Unlike the other labels, this one ends in a newline and a tab, so the
					// returned string holds a line break. Anything that splits output by lines
					// will see this command as two lines.
					case 0x001E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Inquiry Scan Activity Command, opcode: 0x0C1E, len: 0x{0:x2}, Inquiry_Scan_Interval: 0x{1:x2} {2:x2}, Inquiry_Scan_Window: 0x{3:x2} {4:x2} \n\t",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x001F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Authentication Enable Command, opcode: 0x0C1F, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					case 0x0020:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Authentication Enable Command, opcode: 0x0C20, len: 0x{0:x2}, Authentication_Enable: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0023:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Class of Device Command, opcode: 0x0C23, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0024:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Class of  Device Command, opcode: 0x0C24, len: 0x{0:x2}, Class_of_Device: 0x{1:x2} {2:x2} {3:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0025:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Voice Setting Command, opcode: 0x0C25, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0026:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Voice Setting Command, opcode: 0x0C26, len: 0x{0:x2}, Voice_Setting: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0027:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Automatic Flush Timeout Command, opcode: 0x0C27, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0028:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Automatic Flush Timeout Command, opcode: 0x0C28, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Flush_Timeout: 0x{3:x2} {4:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x0029:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Num Broadcast Retransmissions Command, opcode: 0x0C29, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x002A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Num Broadcast Retransmissions Command, opcode: 0x0C2A, len: 0x{0:x2}, Num_Broadcast_Retransmissions: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x002B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Hold Mode Activity Command, opcode: 0x0C2B, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x002C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Hold Mode Activity Command, opcode: 0x0C2C, len: 0x{0:x2}, Hold_Mode_Activity: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x002D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Transmit Power Level Command, opcode: 0x0C2D, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Type: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x002E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Synchronous Flow Control Enable Command, opcode: 0x0C2E, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x002F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Synchronous Flow Control Enable Command, opcode: 0x0C2F, len: 0x{0:x2}, Synchronous_Flow_Control_Enable: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0031:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set Controller To  Host Flow Control Command, opcode: 0x0C31, len: 0x{0:x2}, Flow_Control_Enable: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0033:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:  Host Buffer Size Command, opcode: 0x0C33, len: 0x{0:x2}, Host_ACL_Data_Packet_Length: 0x{1:x2} {2:x2}, Host_Synchronous_Data_Packet_Length: 0x{3:x2}, Host_Total_Num_ACL_Data_Packets: 0x{4:x2} {5:x2}, Host_Total_Num_Synchronous_Data_Packets: 0x{6:x2} {7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					// Host Number Of Completed Packets prints the handle count, then only the
					// first handle and its completed-packet count from slots 0x0C to 0x18. The
					// count is printed but does not drive a loop, so later pairs are not shown.
					case 0x0035:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Host Number Of Completed Packets Command, opcode: 0x0C35, len: 0x{0:x2}, Number_Of_Handles: 0x{1:x2}, Connection_Handle[i]: 0x{2:x2} {3:x2}, Host_Num_Of_Completed_Packets [i]: 0x{4:x2} {5:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18]);
						break;
					case 0x0036:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Link Supe rvision Timeout Command, opcode: 0x0C36, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0037:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Link Supervision Timeout Command, opcode: 0x0C37, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}, Link_Supervision_Timeout: 0x{3:x2} {4:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x0038:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Number Of Supported IAC Command, opcode: 0x0C38, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0039:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Current IAC LAP Command, opcode: 0x0C39, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					case 0x003A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Current IAC LAP Command, opcode: 0x0C3A, len: 0x{0:x2}, Num_Current_IAC: 0x{1:x2}, IAC_LAP[i]: 0x{2:x2} {3:x2} {4:x2} {5:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18]);
						break;
					// Set AFH Host Channel Classification reads ten slots, 0x08 to 0x2C, one per
					// classification byte, and prints them in buffer order.
					case 0x003F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set AFH Host Cha nnel Classification Command, opcode: 0x0C3F, len: 0x{0:x2}, AFH_Host_Channel_Classification: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
						break;
					case 0x0042:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Inquiry Scan Type Command, opcode: 0x0C42, len: 0x{0:x2}, : No parameters",
							paral);
						break;
					case 0x0043:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Inquiry Scan Type Command, opcode: 0x0C43, len: 0x{0:x2}, Scan_Type: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0044:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Inquiry Mode Command, opcode: 0x0C44, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0045:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Inquiry Mode Command, opcode: 0x0C45, len: 0x{0:x2}, Inquiry_Mode: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0046:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Page Scan Type Command , opcode: 0x0C46, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0047:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Page Scan Type Command, opcode: 0x0C47, len: 0x{0:x2}, Page_Scan_Type: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0048:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read AFH Channel Assessment Mode Command, opcode: 0x0C48, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0049:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write AFH Channel Assessment Mode Command, opcode: 0x0C49, len: 0x{0:x2}, AFH_Channel_Assessment_Mode: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0051:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Extended Inquiry Response Command, opcode: 0x0C51, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0052:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:  Write Extended Inquiry Response Command, opcode: 0x0C52, len: 0x{0:x2}, FEC_Required: 0x{1:x2}, Extended Inquiry Response is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0053:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Refresh Encryption Key Command, opcode: 0x0C53, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0055:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Simple Pairing Mode Command, opcode: 0x0C55, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0056:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Simple  Pairing Mode Command, opcode: 0x0C56, len: 0x{0:x2}, Simple_Pairing_Mode: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0057:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local OOB Data Command, opcode: 0x0C57, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0058:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Inquiry Response Transmit Power Level Command, opcode: 0x0C58, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0059:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Inquiry Transmit Power Level Command, opcode: 0x0C59, len: 0x{0:x2}, TX Power: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					// This case sits between 0x0059 and 0x005A, but a C# switch matches by value,
					// so the order of cases has no effect. A new case can go anywhere in the
					// switch, while a repeated case value does not compile.
					case 0x0060:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Send Keypress Notification Command, opcode: 0x0C60, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Notification_Type: 0x{7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x005A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Default Erroneous Data Reporting, opcode: 0x0C5A, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					case 0x005B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Default Erroneous Data Reporting, opcode: 0x0C5B, len: 0x{0:x2}, Erroneous_Data_Reporting: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x005F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Enhanced Flush Command, opcode: 0x0C5F, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}, Packet_Type: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0061:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Logical Link Accept Timeout Command, opcode: 0x0C61, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0062:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Logical Link Accept Timeout Command, opcode: 0x0C62, len: 0x{0:x2}, Logical_Link_Accept_Timeout: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0063:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Set Event Mask Page 2 Command, opcode: 0x0C63, len: 0x{0:x2}, Event_Mask_Page_2: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0064:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Location Data Command, opcode: 0x0C64, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0065:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Location Data Command, opcode: 0x0C65, len: 0x{0:x2}, Location_Domain_Aware: 0x{1:x2}, Location_Domain: 0x{2:x2}, Location_Domain_Options: 0x{3:x2}, Location_Options: 0x{4:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x0066:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Flow Control Mode Command, opcode: 0x0C66, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0067:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Flow Control Mode Command, opcode: 0x0C67, len: 0x{0:x2}, Flow_Control_Mode: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0068:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Enhanced Transmit Power Level Command, opcode: 0x0C68, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Type: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0069:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Best Effort Flush Timeout Command, opcode: 0x0C69, len: 0x{0:x2}, Logical_Link_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x006A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Best Effort Flush Timeout Command, opcode: 0x0C6A, len: 0x{0:x2}, Logical_Link_Handle: 0x{1:x2} {2:x2}, Best_Effort_Flush_Timeout: 0x{3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x006B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Short Range Mode Command, opcode: 0x0C6B, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Short_Range_Mode: 0x{2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x006C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read LE Host Supported Command, opcode: 0x0C6C, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					case 0x006D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write LE Host Supported Command, opcode: 0x0C6D, len: 0x{0:x2}, LE_Supported_Host: 0x{1:x2}, Simultaneous_LE_Host: 0x{2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// An unlisted controller and baseband command number appends only this fixed
					// text and reads no slots, so the line carries no opcode or length.
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow CONTROLLER & BASEBAND COMMANDS");
						break;
				}
			}//0x03:Controller & Baseband Commands
			// Informational group, number 4, where the printed opcode is 0x1000 + ocf. Only Read
			// Local Extended Features reads a parameter slot. Every other case here prints just
			// the length.
			if (0x04 == ogf)//Informational Parameters Commands
			{
				switch (ocf)
				{
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:Read Local Version Information Command, opcode: 0x1001, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0002:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local Suppor ted Commands Command, opcode: 0x1002, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local Su pported Features Command, opcode: 0x1003, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0004:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local Ex tended Features Command, opcode: 0x1004, len: 0x{0:x2}, Page Number: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Buffer Size Command, opcode: 0x1005, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read BD_ADDR Command, opcode: 0x1009, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x000A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Data Block Size Command, opcode: 0x100A, len: 0x{0:x2}, No parameters",
							paral);
						break;
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow Informational Parameters Commands");
						break;
				}
			}
			// Status group, number 5, where the printed opcode is 0x1400 + ocf. Most cases print a
			// two-byte handle from slots 0x08 and 0x0C, so they need only paraPos + 0x0D bytes.
			if (0x05 == ogf)//Status Parameters Commands
			{
				switch (ocf)
				{
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Failed Contact Counter Command, opcode: 0x1401, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0002:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Reset Failed  Contact Counter Command, opcode: 0x1402, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Link Quality Command, opcode: 0x1403, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read RSSI Command, opcode: 0x1405, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0006:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read AFH Channel Map Command, opcode: 0x1406, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0007:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Clock Command, opcode: 0x1407, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Which_Clock: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0008:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Encryption Key Size Command, opcode: 0x1408, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local AMP Info Command, opcode: 0x1409, len: 0x{0:x2}, No parameters",
							paral);
						break;
					// Read Local AMP ASSOC reads five slots, 0x08 to 0x18: a one-byte physical
					// handle, two bytes of Length_So_Far and two bytes of AMP_ASSOC_Length.
					case 0x000A:
						//should lost two bytes data
						//except AMP_ASSOC_Length
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Local AMP ASSOC Command, opcode: 0x140A, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Length_So_Far: 0x{2:x2} {3:x2}, AMP_ASSOC_Length: 0x{4:x2} {5:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18]);
						break;
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow Status Parameters Commands");
						break;
				}

			}//0x05:Status Parameters Commands
			// Testing group, number 6, where the printed opcode is 0x1800 + ocf. Its cases read at
			// most two slots, 0x08 and 0x0C.
			if (0x06 == ogf)//Testing Commands
			{
				switch (ocf)
				{
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Read Loopback Mode Command, opcode: 0x1801, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0002:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Loopback Mode Command, opcode: 0x1802, len: 0x{0:x2}, Loopback_Mode: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Enable De vice Under Test Mode Command, opcode: 0x1803, len: 0x{0:x2}, ",
							paral);
						break;
					case 0x0004:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Write Simple Pairing Debug Mode Command, opcode: 0x1804, len: 0x{0:x2}, Simple_Pairing_Debug_Mode: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0007:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: Enable AMP Receiver Reports Command, opcode: 0x1807, len: 0x{0:x2}, Enable: 0x{1:x2}, Interval: 0x{2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0008:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: AMP Test End Command, opcode: 0x1808, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: AMP Test Command, opcode: 0x1809, len: 0x{0:x2}, Test_Parameters: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow Testing Commands");
						break;
				}
			}
			// LE group, number 8, where the printed opcode is 0x2000 + ocf; ocf 0x0D gives 0x200D.
			// Group 7 has no block, so its commands produce the header alone.
			if (0x08 == ogf)//LE Controller Commands
			{
				switch (ocf)
				{
					case 0x0001:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:, opcode: 0x2001, len: 0x{0:x2}, LE_Event_Mask: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24]);
						break;
					case 0x0002:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Buffer Size Command, opcode: 0x2002, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0003:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Local S upported Features Command, opcode: 0x2003, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0005:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Random Address Command, opcode: 0x2005, len: 0x{0:x2}, Random_Addess: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					// LE Set Advertising Parameters reads 15 slots, 0x08 to 0x40. They hold two
					// two-byte intervals, the type and the two address-type bytes, a six-byte
					// direct address, the channel map and the filter policy: 4 + 3 + 6 + 2 = 15.
					case 0x0006:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set  Advertising Parameters Command, opcode: 0x2006, len: 0x{0:x2}, dvertising_Interval_Min: 0x{1:x2} {2:x2}, Advertising_Interval_Max: 0x{3:x2} {4:x2}, Advertising_Type: 0x{5:x2}, Own_Address_Type: 0x{6:x2}, Direct_Address_Type: 0x{7:x2}, Direct_Address: 0x{8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2}, Advertising_Channel_Map: 0x{14:x2}, Advertising_Filter_Policy: 0x{15:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40]);
						break;
					case 0x0007:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Advertising Channel Tx Power Command, opcode: 0x2007, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0008:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Advertising Data Command, opcode: 0x2008, len: 0x{0:x2}, Advertising_Data_Length: 0x{1:x2}, Advertising_Data is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0009:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Scan Response Data Command, opcode: 0x2009, len: 0x{0:x2}, Scan_Response_Data_Length: 0x{1:x2}, Scan_Response_Data is out of buffer",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x000A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Advertise Enable Command, opcode: 0x200A, len: 0x{0:x2}, Advertising_Enable: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x000B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Scan Parameters Command, opcode: 0x200B, len: 0x{0:x2}, LE_Scan_Type: 0x{1:x2}, LE_Scan_Interval: 0x{2:x2} {3:x2}, LE_Scan_Window: 0x{4:x2} {5:x2}, Own_Address_Type: 0x{6:x2}, Scanning_Filter_Policy: 0x{7:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x000C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Scan Enable Command, opcode: 0x200C, len: 0x{0:x2}, LE_Scan_Enable: 0x{1:x2}, Filter_Duplicates: 0x{2:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x000D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Create Connection Command, opcode: 0x200D, len: 0x{0:x2}, LE_Scan_Interval: 0x{1:x2} {2:x2}, LE_Scan_Window: 0x{3:x2} {4:x2}, Initiator_Filter_Policy: 0x{5:x2}, Peer_Address_Type: 0x{6:x2}, Peer_Address: 0x{7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34]);
						break;
					case 0x000E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Create Connection Cancel Command, opcode: 0x200E, len: 0x{0:x2}, No parameters ",
							paral);
						break;
					case 0x000F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read White List Size Command, opcode: 0x200F, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0010:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Clear White List Command, opcode: 0x2010, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0011:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Add Device To White List Command, opcode: 0x2011, len: 0x{0:x2}, Address_Type: 0x{1:x2}, Address: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x0012:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Remove Device From White List Command, opcode: 0x2012, len: 0x{0:x2}, Address_Type: 0x{1:x2}, Address: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x0013:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Connect ion Update Command, opcode: 0x2013, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Conn_Interval_Min: 0x{3:x2} {4:x2}, Conn_Interval_Max: 0x{5:x2} {6:x2}, Conn_Latency: 0x{7:x2} {8:x2}, Supervision_Timeout: 0x{9:x2} {10:x2}, Minimum_CE_Length: 0x{11:x2} {12:x2}, Maximum_CE_Length: 0x{13:x2} {14:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C]);
						break;
					case 0x0014:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Host Channel Classification Command, opcode: 0x2014, len: 0x{0:x2}, LE_Channel_Map: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18]);
						break;
					case 0x0015:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Channel Map Command, opcode: 0x2015, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x0016:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read  Remote Used Features Command, opcode: 0x2016, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					// LE Encrypt prints the 16 key bytes from slots 0x08 to 0x44, since 0x08 + 4 *
					// 15 = 0x44. The plaintext that follows is not read, as the label states.
					case 0x0017:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Encrypt Command, opcode: 0x2017, len: 0x{0:x2}, Key: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} {15:x2} {16:x2}, Plaintext_Data is out of buffer",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44]);
						break;
					case 0x0018:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Rand Command, opcode: 0x2018, len: 0x{0:x2}, No parameters",
							paral);
						break;
					// String.Format ignores arguments beyond the highest placeholder. The label
					// has twelve placeholders after len (handle, random number, diversifier) but
					// fourteen slots are passed, up to 0x3C. The last two are therefore read, and
					// must lie inside the buffer, yet do not appear in the text.
					case 0x0019:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Start Encryption Command, opcode: 0x2019, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Random_Number: 0x{3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2}, Encrypted_Diversifier: 0x{11:x2} {12:x2}, Long_Term_Key is out of buffer",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C]);
						break;
					// LE Long Term Key Request Reply reads 18 slots, 0x08 to 0x4C: a two-byte
					// handle and a 16-byte key. Each key byte is printed in buffer order.
					case 0x001A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Long Term Key Request Reply Command, opcode: 0x201A, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Long Term Key: 0x{3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} {15:x2} {16:x2} {17:x2} {18:x2} ",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44],
							printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C]);
						break;
					case 0x001B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Long Term Key Request Negative Reply Command, opcode: 0x201B, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x001C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Supported States Command, opcode: 0x201C, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x001D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Receiver Test Command, opcode: 0x201D, len: 0x{0:x2}, RX_Frequency: 0x{1:x2} ",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x001E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Transmitter Test Command, opcode: 0x201E, len: 0x{0:x2}, TX_Frequency: 0x{1:x2}, Length_Of_Test_Data: 0x{2:x2}, Packet_Payload: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x001F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Test End Command, opcode: 0x201F, len: 0x{0:x2}, No parameters",
							paral);
						break;
					// LE Remote Connection Parameter Request Reply reads 14 slots, 0x08 to 0x3C:
					// seven two-byte fields (handle, two intervals, latency, timeout and two CE
					// lengths), each printed as its two bytes in buffer order.
					case 0x0020:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Remote Connection Parameter Request Reply Command, opcode: 0x2020, len: 0x{0:x2},Connection_Handle: 0x{1:x2} {2:x2}, Interval_Min: 0x{3:x2} {4:x2}, Interval_Max: 0x{5:x2} {6:x2}, Latency: 0x{7:x2} {8:x2}, Timeout: 0x{9:x2} {10:x2}, Minimum_CE_Length: 0x{11:x2} {12:x2}, Maximum_CE_Length: 0x{13:x2} {14:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
							printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
							printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C]);
						break;
					case 0x0021:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Remote Connection Parameter Request Negative Reply Command, opcode: 0x2021, len: 0x{0:x2},Connection_Handle: 0x{1:x2} {2:x2}, Reason: 0x{3:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
						break;
					case 0x0022:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Data Length Command, opcode: 0x2022, len: 0x{0:x2},Connection_Handle: 0x{1:x2} {2:x2}, TxOctets: 0x{3:x2}{4:x2}, TxTime: 0x{5:x2} {6:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
						break;
					case 0x0023:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Suggested Default Data Length Command, opcode: 0x2023, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x0024:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Write Suggested Default Data Length Command, opcode: 0x2024, len: 0x{0:x2},SuggestedMaxTxOctets: 0x{1:x2} {2:x2}, SuggestedMaxTxTime: 0x{3:x2}{4:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
						break;
					case 0x0025:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Suggested Default Data Length Command, opcode: 0x2025, len: 0x{0:x2}, No parameters",
							paral);
						break;
					// LE Generate DHKey prints only the length and reads no parameter slots, so
					// the key bytes never reach the line.
					case 0x0026:
						//maybe don't need to print the data
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Generate DHKey Command, opcode: 0x2026, len: 0x{0:x2}, Remote_P-256_Public_Key: ...",
							paral);
						break;
					case 0x0027:
						//maybe don't need to print the data
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Add Device to Resolving List Command, opcode: 0x2027, len: 0x{0:x2}, Peer_Identity_Address_Type: 0x{1:x2}, ...",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x0028:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD:LE Remove Device From Resolving List Command, opcode: 0x2028, len: 0x{0:x2}, Peer_Identity_Address_Type: 0x{1:x2}, Peer_Device_Address: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x0029:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Clear Resolving List Command, opcode: 0x2029, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x002A:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Resolving List Size Command, opcode: 0x202a, len: 0x{0:x2}, No parameters",
							paral);
						break;
					case 0x002B:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Peer Resolvable Address Command, opcode: 0x202b, len: 0x{0:x2}, Peer_Identity_Address_Typ: 0x{1:x2} , Peer_Identity_Address: 0x{2:x2} {3:x2}{4:x2} {5:x2} {6:x2} {7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x002C:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Local Resolvable Address Command, opcode: 0x202c, len: 0x{0:x2}, Peer_Identity_Address_Type: 0x{1:x2} , Peer_Identity_Address: 0x{2:x2} {3:x2}{4:x2} {5:x2} {6:x2} {7:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
							printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
						break;
					case 0x002D:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Address Resolution Enable Command, opcode: 0x202d, len: 0x{0:x2}, Address_Resolution_Enable: 0x{1:x2}",
							paral, printBuffer[paraPos + 0x08]);
						break;
					case 0x002E:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Set Resolvable Private Address Timeout Command, opcode: 0x202e, len: 0x{0:x2}, RPA_Timeout: 0x{1:x2} {2:x2}",
							paral, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
						break;
					case 0x002F:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_CMD: LE Read Maximum Data Length Command, opcode: 0x202f, len: 0x{0:x2}, No parameters",
							paral);
						break;
					// An unlisted LE command number, such as 0x0004 or anything above 0x002F,
					// appends only this fixed text.
					default:
						parse_cmd += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"unknow LE CONTROLLER COMMANDS");
						break;
				}

			}
			//except Vendor Specific Commands-0x3F
			return parse_cmd;
		}

		/// <summary>
		/// Decodes one event record. Slot 0 at paraPos holds the event code, slot 4 the parameter
		/// length and slot 8 the first parameter byte, with later bytes every four bytes after
		/// that. The event code picks one case, and for code 0x3E the byte in slot 8 picks a
		/// sub-event branch. The result is the header plus one label, or the header plus the
		/// default text.
		/// </summary>
		public string parse_HCIEvent(byte[] printBuffer, byte paraPos, int LineNumber)
		{
			// Event code from the first slot, 0 to 255. Unlike the command method, it is one byte
			// and is not split into parts.
			int event_code = printBuffer[paraPos + 0x00];
			// Parameter length from slot 4, printed as len in matched labels. As with commands, it
			// does not limit which slots are read.
			int event_len = printBuffer[paraPos + 0x04];
			// Byte from slot 8, used as a selector only by the 0x3E case. For other codes the same
			// byte is printed as their first field, for example the Status of Inquiry Complete.
			int event_type = printBuffer[paraPos + 0x08];
			UInt16 seq = 0x30;

			// Same header as the command method: the caller's line number, the local clock at
			// parse time, the byte at 0x02, the little-endian value from 0x04 and 0x05, and the
			// File and Line values from 0x0A to 0x0C.
			parse_event = string.Format(System.Globalization.CultureInfo.CurrentCulture,
				" {0:d5} {1:yyyy-MM-dd}#{2:HH:mm:ss.fff} ", LineNumber, DateTime.Now, DateTime.Now);
			parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"{0:d3} ", printBuffer[0x02]);
			// Bytes 0x2C at 0x04 and 0x01 at 0x05 give 0x012C = 300, printed '00300'. This reads
			// absolute offsets and does not depend on paraPos.
			seq = (UInt16)((printBuffer[0x05] << 8) + printBuffer[0x04]);
			parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"{0:d5} ", seq);
			parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
				"File[{0:d3}], Line[{1:d4}] [{2}] ", printBuffer[0x0a],
				(printBuffer[0x0b] | (printBuffer[0x0c] << 8)),
				"MODULE_LOWERSTACK");
			// A single switch on the event code. Codes with no case, such as 0x10, 0x1F, 0x37 or
			// 0x3A, reach the default and get only its fixed text.
			switch (event_code)
			{
				// Inquiry Complete reads one slot, the status at 0x08, so the buffer needs paraPos
				// + 0x09 bytes for this event.
				case 0x01:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Inquiry Complete Event, code:0x01, len:0x{0:x2}, Status: 0x{1:x2} ", event_len,
						printBuffer[paraPos + 0x08]);
					break;
				// Inquiry Result prints only the response count from slot 0x08 and reads none of
				// the responses.
				case 0x02:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Inquiry Result Event, opcode: 0x02, len: 0x{0:x2},  Num_Responses: 0x{1:x2}, out of buffer ",
						event_len, printBuffer[paraPos + 0x08]);
					break;
				// Connection Complete reads 11 slots, 0x08 to 0x30: status, a two-byte handle, a
				// six-byte address, link type and encryption flag, so 1 + 2 + 6 + 1 + 1 = 11.
				case 0x03:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Connection Complete Event code:0x03, len:0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, BD_ADDR: 0x{4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2}, Link_Type: 0x{10:x2}, Encryption_Enabled: 0x{11:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
						printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30]);
					break;
				case 0x04:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Connection Request Event, code:0x04, len:0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Class_of_Device: 0x{7:x2} {8:x2} {9:x2}, Link_Type: 0x{10:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
						printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
					break;
				// Disconnection Complete prints status, a two-byte handle and a reason from slots
				// 0x08 to 0x14. With slots holding 0x00, 0x01, 0x00 and 0x16, it reads 'Status:
				// 0x00, Connection_Handle: 0x01 00, Reason: 0x16'.
				case 0x05:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Disconnection Complete Event, code: 0x05, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Reason: 0x{4:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14]);
					break;
				case 0x06:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT Authentication Complete Event, code: 0x06, len: 0x{0:x2}, Status:0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x07:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Remote Name Request Complete Event, code: 0x07, len: 0x{0:x2}, Status: 0x{1:x2}, BD_ADDR: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, Remote_Name is out of buffer",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
					break;
				case 0x08:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Encryption Change Event, code: 0x08, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Encryption_Enabled: 0x{4:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14]);
					break;
				case 0x09:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Change Connection Link Key Complete Event, code: 0x09, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x0a:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Master Link Key Complete Event, code: 0x0A, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Key_Flag: 0x{4:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14]);
					break;
				case 0x0b:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Read Remote Supported Features Complete Event, code: 0x0B, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, LMP_Features: 0x{4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2} {11:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30]);
					break;
				case 0x0c:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Read Remote Version Information Complete Event, code: 0x0C, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Version: 0x{4:x2}, Manufacturer_Name: 0x{5:x2} {6:x2}, Subversion: 0x{7:x2} {8:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24]);
					break;
				// QoS Setup Complete reads 20 slots, 0x08 to 0x54. The four-byte fields are shown
				// as two pairs each, like '0x01 02  0x03 04', and the last field gets only three
				// bytes, which the label notes.
				case 0x0d:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: QoS Setup Complete Event, code: 0x0D, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Flags: 0x{4:x2}, Service_Type: 0x{5:x2}, Token_Rate: 0x{6:x2} {7:x2}  0x{8:x2} {9:x2}, Peak_Bandwidth: 0x{10:x2} {11:x2}  0x{12:x2} {13:x2}, Latency: 0x{14:x2} {15:x2}  0x{16:x2} {17:x2}, Delay_Variation: 0x{18:x2} {19:x2}  0x{20:x2}  lost one byte",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44],
						printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50], printBuffer[paraPos + 0x54]);
					break;
				// Command Complete prints the packet count, then the opcode as two bytes in buffer
				// order. Slots holding 0x01, 0x03 and 0x0C give 'Num_HCI_Command_Packets: 0x01,
				// Command_Opcode: 0x03 0c', and read high byte first that is 0x0C03, the Reset
				// command the other method decodes. Return parameters are not read.
				case 0x0e:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Command Complete Event, code: 0x0E, len: 0x{0:x2}, Num_HCI_Command_Packets: 0x{1:x2}, Command_Opcode: 0x{2:x2} {3:x2}, Return_Parameter Size: Depends on Command",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				// Command Status reads four slots: status, packet count and the two opcode bytes,
				// low byte first as stored, so the order of status and count differs from Command
				// Complete.
				case 0x0f:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Command Status Event, code: 0x0F, len: 0x{0:x2}, Status: 0x{1:x2}, Num_HCI_Command_Packets: 0x{2:x2}, Command_Opcode: 0x{3:x2} {4:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14]);
					break;
				case 0x11:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Flush Oc curred Event, code: 0x11, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x12:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Role Change Event, code: 0x12, len: 0x{0:x2}, Status: 0x{1:x2}, BD_ADDR: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, New_Role: 0x{8:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
						printBuffer[paraPos + 0x24]);
					break;
				// Number Of Completed Packets prints the handle count, then only the first handle
				// and its packet count from slots 0x0C to 0x18. Later pairs are not read.
				case 0x13:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Number Of Completed Packets Event, code: 0x13, len: 0x{0:x2}, Number_of_Handles: 0x{1:x2}, Connection_Handle[i]: 0x{2:x2} {3:x2}, HC_Num_Of_Completed_Packets [i]: 0x{4:x2} {5:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18]);
					break;
				case 0x14:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Mode Change Event, code: 0x14, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Current_Mode: 0x{4:x2}, Interval: 0x{5:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
						printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18]);
					break;
				case 0x15:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Return Link Keys Event, code: 0x15, len: 0x{0:x2}, Num_Keys: 0x{1:x2}, BD_ADDR [i]: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, Link_Key[i] is out of buffer",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
					break;
				case 0x16:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: PIN Code Request Event, code: 0x16, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
					break;
				case 0x17:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Link Key Request Event, code: 0x17, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
					break;
				// Link Key Notification reads 14 slots, 0x08 to 0x3C: six address bytes and the
				// first eight key bytes. The label notes that key bytes past those eight are not
				// shown.
				case 0x18:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Link Key  Notification Event, code: 0x18, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Link_Key: 0x{7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} lost four byte",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C]);

					break;
				// Loopback Command prints only the length. The looped command bytes are not read,
				// so no slot after the length slot is touched.
				case 0x19:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Loopback Command Event, code: 0x19, len: 0x{0:x2}, HCI_Command_Packet Size : Depends on Command ",
						event_len);
					break;
				case 0x1a:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Data Buffer  Overflow Event, code: 0x1A, len: 0x{0:x2}, Link_Type: 0x{1:x2} ",
						event_len, printBuffer[paraPos + 0x08]);
					break;
				case 0x1b:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Max Slots Change Event, code: 0x1B, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, LMP_Max_Slots: 0x{3:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x1c:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Read Clock Offset Complete Event, code: 0x1C, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Clock_Offset: 0x{4:x2} {5:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18]);
					break;
				case 0x1d:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Connection Packet Type Changed Event, code: 0x1D, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Packet_Type: 0x{4:x2} {5:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18]);
					break;
				case 0x1e:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: QoS Violation Event, code: 0x1E, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x20:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Page Scan Repeti tion Mode Change Event, code: 0x20, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Page_Scan_Repetition_Mode: 0x{7:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
					break;
				// Flow Specification Complete reads 20 slots, 0x08 to 0x54: status, a two-byte
				// handle, flags, direction and service type, three four-byte values, and two bytes
				// of access latency, so 1 + 2 + 3 + 12 + 2 = 20.
				case 0x21:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Flow Specificat ion Complete Event, code: 0x21, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Flags: 0x{4:x2}, Flow_direction: 0x{5:x2}, Service_Type: 0x{6:x2}, Token Rate: 0x{7:x2} {8:x2} {9:x2} {10:x2}, Token Bucket: 0x{11:x2} {12:x2} {13:x2} {14:x2}, Peak_Bandwidth: 0x{15:x2} {16:x2} {17:x2} {18:x2}, Access Latency: 0x{19:x2} {20:x2} lost two bytes",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44],
						printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50], printBuffer[paraPos + 0x54]);
					break;
				// Inquiry Result with RSSI prints the response count, then the fields of only the
				// first response: address, repetition mode, reserved, class, clock offset and
				// RSSI, 15 slots up to 0x40.
				case 0x22:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Inquiry Result with RSSI Event , code: 0x22, len: 0x{0:x2}, Num_Responses: 0x{1:x2}, BD_ADDR[i]: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, Page_Scan_Repetition_Mode[i]: 0x{8:x2}, Reserved[i]: 0x{9:x2}, Class_of_Device[i]: 0x{10:x2} {11:x2} {12:x2}, Clock_Offset[i]: 0x{13:x2} {14:x2}, RSSI[i]: 0x{15:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40]);
					break;
				case 0x23:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Read Remote Extended Features Complete Event, code: 0x23, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Page Number: 0x{4:x2}, Maximum Page Number: 0x{5:x2}, Extended_LMP_Features: 0x{6:x2} {7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38]);
					break;
				// Synchronous Connection Complete reads 17 slots, 0x08 to 0x48: status, a two-byte
				// handle, a six-byte address, link type, two interval bytes, two two-byte packet
				// lengths and the air mode, so 1 + 2 + 6 + 1 + 2 + 4 + 1 = 17.
				case 0x2c:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Synchronous Connection Complete Event, code: 0x2C, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, BD_ADDR:  0x{4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2}, Link_Type: 0x{10:x2}, Transmission_Interval: 0x{11:x2}, Retransmission window: 0x{12:x2}, Rx_Packet_Length: 0x{13:x2} {14:x2}, Tx_Packet_Length: 0x{15:x2} {16:x2}, Air Mode: 0x{17:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44],
						printBuffer[paraPos + 0x48]);
					break;
				case 0x2d:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Synchronous C onnection Changed Event, code: 0x2D, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Transmission_Interval: 0x{4:x2}, Retransmission window: 0x{5:x2}, Rx_Packet_Length: 0x{6:x2} {7:x2}, Tx_Packet_Length: 0x{8:x2} {9:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28]);
					break;
				case 0x2e:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Sniff Subrating Event, code: 0x2E, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Maximum_Transmit_Latency: 0x{4:x2} {5:x2}, Maximum_Receive_Latency: 0x{6:x2} {7:x2}, Minimum_Remote_Timeout: 0x{8:x2} {9:x2}, Minimum_Local_Timeout: 0x{10:x2} {11:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30]);
					break;
				// Extended Inquiry Result prints the same first-response fields as the RSSI
				// variant, from slots 0x08 to 0x40. The extended response data after them is not
				// read.
				case 0x2f:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Extended Inquiry Result Event, code: 0x2F, len: 0x{0:x2}, Num_Responses: 0x{1:x2}, BD_ADDR: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2}, Page_Scan_Repetition_Mode: 0x{8:x2}, Reserved: 0x{9:x2}, Class_of_Device: 0x{10:x2} {11:x2} {12:x2}, Clock_Offset: 0x{13:x2} {14:x2}, RSSI: 0x{15:x2}, Extended_Inquiry_Response is out of buffer",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40]);
					break;
				case 0x30:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Encryption Key Refresh Complete Event, code: 0x30, len: 0x{0:x2}, Status: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x31:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: IO Capability Request Event, code: 0x31, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
					break;
				case 0x32:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: IO Capability Response Event, code: 0x32, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, IO_Capability: 0x{7:x2}, OOB_Data_Present: 0x{8:x2}, Authentication_Requirements: 0x{9:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28]);
					break;
				// User Confirmation Request prints the address and then the four value bytes in
				// buffer order. Bytes 0x40, 0xE2, 0x01, 0x00 appear as '0x40 e2 01 00', which read
				// as a little-endian number is 0x0001E240 = 123456.
				case 0x33:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: User Confirmation Request Event, code: 0x33, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Numeric_Value: 0x{7:x2} {8:x2} {9:x2} {10:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
					break;
				case 0x34:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: User Passkey Request Event, code: 0x34, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
					break;
				case 0x35:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Remote OOB  Data Request Event, code: 0x35, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C]);
					break;
				case 0x36:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Simple Pairing Complete Event, code: 0x36, len: 0x{0:x2}, Status: 0x{1:x2}, BD_ADDR: 0x{2:x2} {3:x2} {4:x2} {5:x2} {6:x2} {7:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
					break;
				case 0x38:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Link Supervision Timeout Changed Event, code: 0x38, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Link_Supervision_Timeout: 0x{3:x2} {4:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
					break;
				case 0x39:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Enhanced Flush Complete Event, code: 0x39, len: 0x{0:x2}, Handle: 0x{1:x2} {2:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x3b:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: User Passkey Notification Event, code: 0x3B, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Passkey: 0x{7:x2} {8:x2} {9:x2} {10:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
					break;
				case 0x3c:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Keypress Notification Event, code: 0x3C, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Notification_Type: 0x{7:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20]);
					break;
				case 0x3d:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Remote Host Supported Features Notification Event, code: 0x3D, len: 0x{0:x2}, BD_ADDR: 0x{1:x2} {2:x2} {3:x2} {4:x2} {5:x2} {6:x2}, Host_Supported_Features: 0x{7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} {13:x2} {14:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C]);
					break;
				// Physical Link Complete reads two one-byte slots, status and physical handle. The
				// AMP physical-link cases that follow use a one-byte handle, where the classic
				// connection cases use two bytes.
				case 0x40:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Physical Link Complete Event, code: 0x40, len: 0x{0:x2}, Status: 0x{1:x2}, Physical_Link_Handle: 0x{2:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x41:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Channel Selected Event, code: 0x41, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2} ",
						event_len, printBuffer[paraPos + 0x08]);
					break;
				case 0x42:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Disconnection Physical Link Complete Event, code: 0x42, len: 0x{0:x2}, Status: 0x{1:x2}, Physical_Link_Handle: 0x{2:x2}, Reason: 0x{3:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x43:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Physical Link Loss Early Warning Event, code: 0x43, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2}, Link_Loss_Reason: 0x{2:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x44:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Physical Link  Recovery Event, code: 0x44, len: 0x{0:x2}, Physical_Link_Handle: 0x{1:x2} ",
						event_len, printBuffer[paraPos + 0x08]);
					break;
				case 0x45:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Logical Link Complete Event, code: 0x45, len: 0x{0:x2}, Status: 0x{1:x2}, Logical_Link_Handle: 0x{2:x2} {3:x2}, Physical_Link_Handle: 0x{4:x2}, TX_Flow_Spec_ID: 0x{5:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18]);
					break;
				case 0x46:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Disconnection Logical  Link Complete Event, code: 0x46, len: 0x{0:x2}, Status: 0x{1:x2}, Logical_Link_Handle: 0x{2:x2} {3:x2}, Reason: 0x{4:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14]);
					break;
				case 0x47:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Flow Spec Modify Complete Event, code: 0x47, len: 0x{0:x2}, Status: 0x{1:x2}, Handle: 0x{2:x2} {3:x2}",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				// Number Of Completed Data Blocks reads nine slots: a two-byte block total, the
				// handle count, then the first handle with its packet and block counts, two bytes
				// each, so 2 + 1 + 6 = 9.
				case 0x48:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Number Of Completed Data Blocks Event, code: 0x48, len: 0x{0:x2}, Total_Num_Data_Blocks: 0x{1:x2} {2:x2}, Number_of_Handles: 0x{3:x2}, Handle[i]: 0x{4:x2} {5:x2}, Num_Of_Completed_Packets [i]: 0x{6:x2} {7:x2}, Num_Of_Completed_Blocks [i]: 0x{8:x2} {9:x2} ", event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28]);
					break;
				// Cases 0x4C and 0x4D come before 0x49, 0x4A and 0x4B, which works because the
				// switch matches by value and ignores order.
				case 0x4c:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: Short Range Mode Change Complete Event, code: 0x4C, len: 0x{0:x2}, Status: 0x{1:x2}, Physical_Link_Handle: 0x{2:x2}, Short_Range_Mode_State: 0x{3:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10]);
					break;
				case 0x4d:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: AMP Status Change Event, code: 0x4D, len: 0x{0:x2}, Status: 0x{1:x2}, AMP_Status: 0x{2:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x49:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: AMP Start Test Event, code: 0x49, len: 0x{0:x2}, Status: 0x{1:x2}, Test Scenario: 0x{2:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				case 0x4a:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: AMP Test End Event, code: 0x4A, len: 0x{0:x2}, Status: 0x{1:x2}, Test Scenario: 0x{2:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					break;
				// AMP Receiver Report reads 18 slots, 0x08 to 0x4C: controller type, reason, four
				// event-type bytes, two two-byte frame counts and two four-byte bit counts, so 2 +
				// 4 + 4 + 8 = 18.
				case 0x4b:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"HCI_EVENT: AMP Receiver Report Event, code: 0x4B, len: 0x{0:x2}, Controller_Type: 0x{1:x2}, Reason: 0x{2:x2}, Event_type: 0x{3:x2} {4:x2} {5:x2} {6:x2}, Number_Of_Frames: 0x{7:x2} {8:x2}, Number_Of_Error_Frames: 0x{9:x2} {10:x2}, Number_Of_Bits: 0x{11:x2} {12:x2} {13:x2} {14:x2}, Number_Of_Error_Bits: 0x{15:x2} {16:x2} {17:x2} {18:x2} ",
						event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10], printBuffer[paraPos + 0x14],
						printBuffer[paraPos + 0x18], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20], printBuffer[paraPos + 0x24],
						printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30], printBuffer[paraPos + 0x34],
						printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40], printBuffer[paraPos + 0x44],
						printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C]);
					break;
				// The LE meta event picks a branch from the byte in slot 0x08. Values 1 to 6 have
				// branches, and any other value, such as 0 or 7, appends nothing, so the line is
				// the header alone. The break after the chain ends the case in every branch.
				case 0x3e:
					if (0x01 == event_type)
					{
						// LE Connection Complete reads 19 slots, 0x08 to 0x50, the most of any
						// event. The Subevent_Code it prints comes from the same slot as
						// event_type, so it always shows 0x01 in this branch.
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Connection Complete Event, code: 0x3E, len: 0x{0:x2}, Subevent_Code: 0x{1:x2}, Status: 0x{2:x2}, Connection_Handle: 0x{3:x2} {4:x2}, Role: 0x{5:x2}, Peer_Address_Type: 0x{6:x2}, Peer_Address: 0x{7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2}, Conn_Interval: 0x{13:x2} {14:x2}, Conn_Latency: 0x{15:x2} {16:x2}, Supervision_Timeout: 0x{17:x2} {18:x2}, Master_Clock_Accuracy: 0x{19:x2} ",
							event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18 ], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38], printBuffer[paraPos + 0x3C], printBuffer[paraPos + 0x40],
							printBuffer[paraPos + 0x44], printBuffer[paraPos + 0x48], printBuffer[paraPos + 0x4C], printBuffer[paraPos + 0x50]);
					}
					else if (0x02 == event_type)
					{
						//it will lost the other bytes data
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Advertising Report Event, code: 0x3E, len: 0x{0:x2}, Subevent_Code: 0x{1:x2}, Num_Reports: 0x{2:x2}, the buffer is not enough for all content",
							event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C]);
					}
					else if (0x03 == event_type)
					{
						// LE Connection Update Complete reads ten slots, 0x08 to 0x2C: sub-event
						// code, status, and four two-byte fields (handle, interval, latency,
						// timeout).
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Connection Update Complete Event, code: 0x3E, len: 0x{0:x2}, Subevent_Code: 0x{1:x2}, Status: 0x{2:x2}, Connection_Handle: 0x{3:x2} {4:x2}, Conn_Interval: 0x{5:x2} {6:x2}, Conn_Latency: 0x{7:x2} {8:x2}, Supervision_Timeout: 0x{9:x2} {10:x2} ",
							event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18 ], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C]);
					}
					else if (0x04 == event_type)
					{
						// LE Read Remote Used Features Complete reads twelve slots, 0x08 to 0x34:
						// sub-event code, status, a two-byte handle and eight feature bytes
						// printed in buffer order.
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Read Remote Used Features Complete Event, code: 0x3E, len: 0x{0:x2}, Subevent_Code: 0x{1:x2}, Status: 0x{2:x2}, Connection_Handle: 0x{3:x2} {4:x2}, LE_Features: 0x{5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2} {11:x2} {12:x2} ",
							event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18 ], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34]);

					}
					else if (0x05 == event_type)
					{
						// Slot 0x08 holds the sub-event code, so the fields start at slot 0x0C.
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Long Term Key Request Event, code: 0x3E, len: 0x{0:x2}, Connection_Handle: 0x{1:x2} {2:x2}, Random_Number: 0x{3:x2} {4:x2} {5:x2} {6:x2} {7:x2} {8:x2} {9:x2} {10:x2}, Encrypted_Diversifier: 0x{11:x2} {12:x2}", event_len,
							printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18 ], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30],
							printBuffer[paraPos + 0x34], printBuffer[paraPos + 0x38]);
					}
					else if (0x06 == event_type)
					{
						// LE Remote Connection Parameter Request reads eleven slots, 0x08 to 0x30:
						// the sub-event code and five two-byte fields. It prints no status, unlike
						// the complete events beside it.
						parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
							"HCI_EVENT: LE Remote Connection Parameter Request Event, code: 0x3E, len: 0x{0:x2}, Subevent_Code: 0x{1:x2}, Connection_Handle: 0x{2:x2} {3:x2}, Interval_Min: 0x{4:x2} {5:x2}, Interval_Max: 0x{6:x2} {7:x2}, Latency: 0x{8:x2} {9:x2}, Timeout: 0x{10:x2} {11:x2} ",
							event_len, printBuffer[paraPos + 0x08], printBuffer[paraPos + 0x0C], printBuffer[paraPos + 0x10],
							printBuffer[paraPos + 0x14], printBuffer[paraPos + 0x18 ], printBuffer[paraPos + 0x1C], printBuffer[paraPos + 0x20],
							printBuffer[paraPos + 0x24], printBuffer[paraPos + 0x28], printBuffer[paraPos + 0x2C], printBuffer[paraPos + 0x30]);
					}
					break;
				// An event code with no case gets this fixed text after the header. The code and
				// length are not included, so unknown events cannot be told apart in the output.
				default:
					parse_event += string.Format(System.Globalization.CultureInfo.CurrentCulture,
						"unknow HCI EVENT");
					break;
			}
			// Returns the static field after this call has rebuilt it from the header onward. The
			// caller gets a new string each time, and later calls do not change a string that has
			// already been returned.
			return parse_event;
		}

	}
}
