using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace EllisysInjection
{
	/// <summary>
	/// Sends decoded HCI packets to the protocol analyser's HCI injection service, one UDP
	/// datagram per packet, so that they show beside its own capture.
	/// </summary>
	public static class EllisysInjectionUtil
	{
		/// <summary>
		/// The analyser runs on this machine and listens on its injection port.
		/// </summary>
		public const string AnalyzerHost = "127.0.0.1";
		public const int AnalyzerPort = 24352;

		private const ushort HciInjectionServiceId = 0x0002;
		private const byte HciInjectionServiceVersion = 0x01;
		/// <summary>
		/// The trace port's default baud rate, reported as the HCI bit rate.
		/// </summary>
		private const uint HciBitrate = 2000000;

		private static readonly UdpClient udpClient = new UdpClient();

		/// <summary>
		/// kind is an InjectedHciPacketType value and payload the HCI packet without its H4 type
		/// byte. With no analyser listening the datagram is simply lost.
		/// </summary>
		public static void PrepareHciInjectionPacketAndSend(byte kind, byte[] payload)
		{
			List<byte> packet = new List<byte>(ObjectSize.DateTimeNs + 16 + payload.Length);
			packet.AddRange(BitConverter.GetBytes(HciInjectionServiceId));
			packet.Add(HciInjectionServiceVersion);

			// DateTimeNs: year (2 bytes), month, day, then nanoseconds since midnight in 6 bytes.
			DateTime now = DateTime.Now;
			packet.Add(ObjectId.DateTimeNs);
			packet.AddRange(BitConverter.GetBytes((ushort)now.Year));
			packet.Add((byte)now.Month);
			packet.Add((byte)now.Day);
			long nanoseconds = now.TimeOfDay.Ticks * 100;
			for (int i = 0; i < 6; i++)
			{
				packet.Add((byte)(nanoseconds >> (8 * i)));
			}

			packet.Add(HciObjectId.Bitrate);
			packet.AddRange(BitConverter.GetBytes(HciBitrate));
			packet.Add(HciObjectId.HciPacketType);
			packet.Add(kind);
			packet.Add(HciObjectId.HciPacketData);
			packet.AddRange(payload);

			try
			{
				udpClient.Send(packet.ToArray(), packet.Count, AnalyzerHost, AnalyzerPort);
			}
			catch (SocketException)
			{
			}
		}
	}
}
