namespace App.Resources
{
	/// <summary>
	/// Reader of the drugs and recipes packed string table. The table is not part of the
	/// sources, so every read returns the empty string.
	/// </summary>
	internal static class StringDecoder
	{
		internal static string ReadPackedString(int offset)
		{
			return string.Empty;
		}
	}
}
