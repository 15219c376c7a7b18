namespace A
{
	/// <summary>
	/// Reader of the libraries' hidden strings. The blob it read is not held, so every read
	/// returns the empty string.
	/// </summary>
	internal static class cc079945ca350b46c7e6da194a0b50e39
	{
		internal static string c46a0ac037d845e9f1c6842f1c56435e2(int index)
		{
			return string.Empty;
		}
	}
}
