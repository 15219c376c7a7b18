namespace App
{
    /// <summary>
    /// Reader of the encoded string table. The table is not part of the sources, so every read
    /// returns the empty string.
    /// </summary>
    internal static class EncodedStringTable
    {
        public static string DecodeString(int index)
        {
            return "";
        }

        public static string ReadString(int index)
        {
            return "";
        }
    }
}
