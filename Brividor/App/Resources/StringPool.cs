namespace App.Resources
{
	/// <summary>
	/// Reader of the pooled strings of this library. The pool itself is not part of the sources,
	/// so every read returns the empty string.
	/// </summary>
	internal static class StringPool
	{
		internal static string ReadPooledString(int index)
		{
			return string.Empty;
		}
	}
}
