namespace App.Scheduling {
    using System;

    /// <summary>
    /// Reader of the schedule library's packed string table. The table is not part of the
    /// sources, so every read returns the empty string.
    /// </summary>
    internal class StringTable {
        internal static string GetString(int offset) {
            return string.Empty;
        }
    }
}
