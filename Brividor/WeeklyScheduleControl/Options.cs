using System.Globalization;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Local settings read by the SMS texts and the booking dialog.
    /// </summary>
    internal static class Options
    {
        /// <summary>
        /// Culture used to write appointment dates and times into texts sent to patients.
        /// </summary>
        internal static CultureInfo LocalCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        /// <summary>
        /// Keyed texts; their table is not part of this build, so every read returns the empty
        /// string.
        /// </summary>
        internal static string GetString(string key)
        {
            return string.Empty;
        }
    }
}
