namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Named texts of the appointment list. Their table is not part of this build, so every read
    /// returns the empty string.
    /// </summary>
    internal static class Resource
    {
        internal static readonly StringReader LocRm = new StringReader();

        internal class StringReader
        {
            internal string GetString(string name)
            {
                return string.Empty;
            }
        }
    }
}
