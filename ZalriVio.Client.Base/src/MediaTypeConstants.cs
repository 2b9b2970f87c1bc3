namespace ZalriVio.Client.Base
{
	/// <summary>
	/// Compared case-insensitively with the reply's media type.
	/// </summary>
	internal static class MediaTypeConstants
	{
		public static string Protobuf => "application/x-protobuf";
		public static string Json => "application/json";
	}
}
