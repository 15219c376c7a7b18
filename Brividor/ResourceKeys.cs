/// <summary>
/// Reader of the sticky notes panel's hidden resource keys and texts. The blob it read is not
/// held, so every read returns the empty string.
/// </summary>
internal static class ResourceKeys
{
	internal static string Get(int index)
	{
		return string.Empty;
	}

	internal static string GetString(int index)
	{
		return string.Empty;
	}
}
