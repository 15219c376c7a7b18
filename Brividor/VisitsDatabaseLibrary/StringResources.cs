namespace VisitsDatabaseLibrary
{
    /// <summary>
    /// Reader of the visits library's packed string table. The table is not part of the
    /// sources, so every read returns the empty string.
    /// </summary>
    internal static class StringResources
    {
        internal static string ReadPackedString(int offset)
        {
            return string.Empty;
        }
    }
}
