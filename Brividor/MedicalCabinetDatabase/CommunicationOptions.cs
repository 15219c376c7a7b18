using System;
using Brividor.GenericDatabaseLibrary;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// The settings of the communication between the running copies of the program and of the
    /// database cache; stored with the application options.
    /// </summary>
    [Serializable]
    public class CommunicationOptions
    {
        /// <summary>
        /// Whether the program talks to the other running copies at all.
        /// </summary>
        public bool UseCommunications { get; set; }

        /// <summary>
        /// Whether copies outside the local network may be reached.
        /// </summary>
        public bool AllowInternetCommunications { get; set; }

        /// <summary>
        /// The name shown to the other users; the login name is used when empty.
        /// </summary>
        public string ScreenName { get; set; }

        public bool InstantMessageSound { get; set; }

        public bool ReloadNeededSound { get; set; }

        public bool QueueChatMessages { get; set; }

        public bool SendReloadNotifications { get; set; }

        public bool CheckInternetBookings { get; set; }

        public UpdateMethod UpdateMethod { get; set; }

        public CacheLevel CacheLevel { get; set; }

        /// <summary>
        /// The command timeout of the database, in seconds; the settings form shows 15 when it
        /// is not positive.
        /// </summary>
        public int CommandTimeout { get; set; } = 15;
    }
}
