namespace EllisysInjection
{
	/// <summary>
	/// Severity shares the value 0x80 with HciObjectId.Bitrate.
	/// </summary>
	public static class UserLogObjectId
	{
		public const byte Severity = 0x80;
	}
}
