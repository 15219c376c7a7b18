using System;
using System.Collections.Generic;

namespace Brividor.SyncLibrary
{
    /// <summary>
    /// Settings of the Google Calendar sync: when it runs, which days it covers and which
    /// calendar each doctor's appointments go to.
    /// </summary>
    [Serializable]
    public class GoogleSyncOptions
    {
        public bool Enabled { get; set; } = false;
        public bool AutoSyncAtChange { get; set; } = true;

        /// <summary>
        /// Minutes between timed syncs; 0 turns the timer off.
        /// </summary>
        public int SyncIntervalMinutes { get; set; } = 15;
        public int SyncIntervalDaysBeforeToday { get; set; } = 7;
        public int SyncIntervalDaysAfterToday { get; set; } = 30;
        public bool IncludeAppointmentDetails { get; set; } = false;
        public bool SyncUnavailableTimes { get; set; } = false;

        /// <summary>
        /// Google calendar id for each doctor index; a doctor without an entry is not synced.
        /// </summary>
        public Dictionary<int, string> CalendarIdsForDoctorIndexes { get; set; } = new Dictionary<int, string>();
    }
}
