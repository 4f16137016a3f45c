using System;
using System.Globalization;

namespace RalveTor
{
    /// <summary>
    /// BTIF messages between the application and the stack (subtypes 0x11 down and 0x12 up). The
    /// message id is little-endian at bytes 8..9 and its parameters run from byte 12 to the frame
    /// length in byte 1, the layout BlueAPIMsg reads.
    /// </summary>
    class BTIF_BBPro
    {
        public string BTIFHandleMessage(byte[] packet, bool up)
        {
            int id = packet[8] | (packet[9] << 8);
            string name = Enum.IsDefined(typeof(StoDecoderClass.TBlueAPI_Command), id)
                ? ((StoDecoderClass.TBlueAPI_Command)id).ToString()
                : string.Format(CultureInfo.InvariantCulture, "0x{0:X4}", id);
            return (up ? "UP " : "DOWN ") + name + " " + BitConverter.ToString(packet, 12, packet[1] - 12);
        }
    }

    /// <summary>
    /// The 8761ATT sends its BTIF messages in the same layout.
    /// </summary>
    class BTIF_8761ATT : BTIF_BBPro
    {
    }

    /// <summary>
    /// Data transfer commands (subtype 0x13) and events (0x14): id little-endian at bytes 8..9,
    /// data from byte 12 to the frame length.
    /// </summary>
    class DataTrans
    {
        public string DataTransHandleMessage(byte[] packet, bool evt)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} 0x{1:X4} ", evt ? "EVT" : "CMD", packet[8] | (packet[9] << 8))
                + BitConverter.ToString(packet, 12, packet[1] - 12);
        }
    }
}
