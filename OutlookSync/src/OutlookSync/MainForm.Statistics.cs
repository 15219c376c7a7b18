/*
 * Part of the main form that holds shared static settings, shows the lab interface once on the
 * first Shown event, and sends database statistics with the current user's login name at most once
 * per 180 days.
 */
using Brividor.MedicalVisitControl;
using Brividor.DoctorsOffice;
using Brividor.MedicalCabinetDatabase;
using Brividor.MedicalCabinetDatabase;
using Brividor.ClientClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.ExtendedElleliaControls;
using System;
using System.Data;
using System.Management;
using System.Security.Principal;
using System.Threading;
using System.Timers;
using System.Web;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using Brividor.MedicalCabinetDatabase;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync {
    public partial class MainForm : System.Windows.Forms.Form {

        private static Brividor.DoctorsOffice.SharedLoginOptions sharedLoginOptions = null;
        public static string LookupText = ResourceStrings2.GetString(30584);

        /// <summary>
        /// LabOnly reads and writes the isStartupComplete flag, so a change through either name
        /// shows through the other.
        /// </summary>
        public static bool LabOnly {
            get {
                return isStartupComplete;
            }
            set {
                isStartupComplete = value;
            }
        }
        void OnFirstShown(object sender, System.EventArgs e) {
            // Unsubscribing first keeps later Shown events from opening the lab interface again.
            Shown -= OnFirstShown;

            ShowLabInterface();
        }
        static Timer internetBookingTimer = null;
        private static DateTime defaultStartDate = DateTime.Now.AddDays(-30);

        public static bool SuppressStats = false;

        public static string CurrentKey = "";
        static string cachedValue = null;
        static bool isSubmitting = true;

        void SendStatsIfDue() {
            try {
                // For example, a LastStats value 200 days old passes this check. MinValue also
                // passes, but the next check stops it, so nothing is sent until a date has been
                // stored.
                if ((DateTime.Now - options.LastStats).TotalDays > 180) {
                    if (options.LastStats != DateTime.MinValue) {
                        // The date is stamped before the stats are gathered, so if GetStats or the
                        // send throws, no retry happens for another 180 days.
                        options.LastStats = DateTime.Now;
                        string stats = database.GetStats();
                        LogHelper.SendStatsAsync(database.CurrentUserDetails.LoginName, stats);
                    }
                }
            }


            catch {

            }
        }
    }
}
