namespace Brividor.RichEditorResources
{
	/// <summary>
	/// Reader of the editor resources' hidden names. The blob it read is not held, so every read
	/// returns the empty string.
	/// </summary>
	internal static class StringResources
	{
		internal static string GetString(int index)
		{
			return string.Empty;
		}
	}
}
