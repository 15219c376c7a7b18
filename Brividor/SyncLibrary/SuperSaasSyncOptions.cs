using System;
using System.Collections.Generic;

namespace Brividor.SyncLibrary
{
    /// <summary>
    /// Settings of the SuperSaaS sync: the login, when it runs, which days it covers and which
    /// SuperSaaS calendars each doctor's appointments go to.
    /// </summary>
    [Serializable]
    public class SuperSaasSyncOptions
    {
        public bool Enabled { get; set; } = false;
        public string UserName { get; set; }
        public string ApiKey { get; set; }

        /// <summary>
        /// When set, only the computer of this name (upper case) syncs.
        /// </summary>
        public string SyncPCName { get; set; }

        public bool AutoSyncAtChange { get; set; } = true;
        public bool SyncOnStart { get; set; } = true;
        public bool SyncOnClose { get; set; } = false;
        public bool PromptBeforeSyncing { get; set; } = false;
        public bool ShowSplashScreen { get; set; } = true;

        /// <summary>
        /// Minutes between timed syncs; 0 turns the timer off.
        /// </summary>
        public int SyncIntervalMinutes { get; set; } = 0;
        public int SyncIntervalDaysBeforeToday { get; set; } = 7;
        public int SyncIntervalDaysAfterToday { get; set; } = 30;
        public bool IncludeAppointmentDetails { get; set; } = false;
        public bool SyncUnavailableTimes { get; set; } = false;

        /// <summary>
        /// The SuperSaaS calendars each doctor index is synced to.
        /// </summary>
        public Dictionary<int, CalendarSyncConfig[]> CalendarConfigsForDoctorIndexes { get; set; } = new Dictionary<int, CalendarSyncConfig[]>();
    }

    /// <summary>
    /// One SuperSaaS calendar a doctor's appointments go to. A CalendarId of 0 means none; a
    /// MinDuration or MaxDuration of 0 (minutes) turns that bound off.
    /// </summary>
    [Serializable]
    public class CalendarSyncConfig
    {
        public int CalendarId { get; set; } = 0;
        public int MinDuration { get; set; } = 0;
        public int MaxDuration { get; set; } = 0;
    }
}
