namespace Resources
{
    /// <summary>
    /// Reads the strings embedded in the assembly by their offset. Their blob is not part of the
    /// sources, so every read returns the empty string.
    /// </summary>
    internal static class EmbeddedStrings
    {
        internal static string ReadString(int offset)
        {
            return string.Empty;
        }
    }
}
