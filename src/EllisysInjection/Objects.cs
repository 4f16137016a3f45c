/*
 * Object identifier bytes and the matching object sizes in bytes, each counted as one id byte plus
 * its payload.
 */
namespace EllisysInjection
{
	public static class ObjectId
	{
		public const byte DateTimeMs = 0x01;
		public const byte DateTimeNs = 0x02;
		public const byte GroupStart = 0x04;
		public const byte GroupEnd   = 0x05;
		public const byte Text       = 0x06;
	}

	public static class ObjectSize
	{
		/// <summary>
		/// For example, DateTimeNs adds 2 bytes to DateTimeMs, giving 1 + 8 + 2 = 11.
		/// </summary>
		public const int DateTimeMs = 1 + 8;
		public const int DateTimeNs = 1 + 8 + 2;
		public const int GroupStart = 1;
		public const int GroupEnd   = 1;
		public const int Severity   = 1 + 1;
	}
}
