/*
 * Holds the shared static state of a database-update helper: SQL connections, the connection
 * string, the detected database version, an admin password field, a ladder of version thresholds
 * and the path to a database file. The static constructor works out databasePath once, before any
 * member is used. It reads a folder from the registry and appends a file name, and it tries a
 * second registry key when the first does not give an existing file. Callers hand in the main
 * connection through the write-only Connection property and read the detected version through
 * CurrentDBVersion.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Brividor.VelriTra;
using PatientDatabaseLibrary;
using PrestationsDatabaseLibrary;
using VisitsDatabaseLibrary;
using Brividor.BillingDatabaseLibrary;
using Brividor.ScheduleDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using System.IO;
using Strings;


namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Assigned through the Connection setter, so it holds whatever connection the caller last
        /// supplied.
        /// </summary>
        static SqlConnection mainConnection;
        static SqlConnection adminConnection;
        static string connectionString;

        /// <summary>
        /// Starts as null, so CurrentDBVersion returns null until this field is assigned.
        /// </summary>
        static Version currentDbVersion = null;
        static string adminPassword = "";

        #region Versions

        static Version finalVersion = new Version(7, 1, 0, 3);
        /// <summary>
        /// Refers to the same Version instance as finalVersion. Version is immutable, so sharing
        /// the reference cannot let one field change the other.
        /// </summary>
        static Version latestVersion = finalVersion;
        static Version triggerVersion = new Version(7, 1, 0, 2);
        static Version tableVersion = new Version(7, 1, 0, 1);
        static Version seedVersion = new Version(7, 1, 0, 0);
		static Version settingsVersion = new Version(7, 0, 12, 0);
        static Version procedureVersion = new Version(7, 0, 11, 0);
        static Version version7010 = new Version(7, 0, 10, 2);
        static Version indexVersion = new Version(7, 0, 9, 5);
        static Version cleanupVersion = new Version(7, 0, 8, 0);
        static Version batchVersion = new Version(7, 0, 6, 2);
        static Version feeVersion = new Version(7, 0, 5, 3);
        static Version flagVersion = new Version(7, 0, 5, 2);
        static Version holidayVersion = new Version(7, 0, 5, 1);
        static Version assignmentVersion = new Version(7, 0, 5, 0);
        static Version Step7040Version = new Version(7, 0, 4, 0);
        static Version SimpleUpdateVersion = new Version(7, 0, 3, 0);
        static Version LegacyUpdateVersion = new Version(7, 0, 2, 0);
        static Version Step6440Version = new Version(6, 4, 4, 0);
        static Version Step6437Version = new Version(6, 4, 3, 7);
        static Version Step6420Version = new Version(6, 4, 2, 0);
        static Version Step6381Version = new Version(6, 3, 8, 1);
        static Version Step6380Version = new Version(6, 3, 8, 0);
        static Version Step6305Version = new Version(6, 3, 0, 5);
        static Version Step6300Version = new Version(6, 3, 0, 0);
        static Version Step6200Version = new Version(6, 2, 0, 0);
        static Version Step6100Version = new Version(6, 1, 0, 0);
        static Version version6010 = new Version(6, 0, 1, 0);
        static Version version5351 = new Version(5, 3, 5, 1);
        static Version version5350 = new Version(5, 3, 5, 0);
        static Version version5300 = new Version(5, 3, 0, 0);
        static Version version5200 = new Version(5, 2, 0, 0);
        static Version version5111 = new Version(5, 1, 1, 1);
        static Version version5036 = new Version(5, 0, 3, 6);
        static Version version5020 = new Version(5, 0, 2, 0);
        static Version version5011 = new Version(5, 0, 1, 1);
        static Version version4510 = new Version(4, 5, 1, 0);
        static Version version4503 = new Version(4, 5, 0, 3);
        static Version update4500Version = new Version(4, 5, 0, 0);
        static Version update4420Version = new Version(4, 4, 2, 0);
        static Version update4410Version = new Version(4, 4, 1, 0);
        static Version update4401Version = new Version(4, 4, 0, 1);
        static Version update4400Version = new Version(4, 4, 0, 0);
        static Version version4350 = new Version(4, 3, 5, 0);
        static Version version4340 = new Version(4, 3, 4, 0);
        static Version version4330 = new Version(4, 3, 3, 0);
        static Version version4320 = new Version(4, 3, 2, 0);
        static Version version4310 = new Version(4, 3, 1, 0);
        static Version version4302 = new Version(4, 3, 0, 2);
        static Version version4301 = new Version(4, 3, 0, 1);
        static Version version4300 = new Version(4, 3, 0, 0);
        static Version version4220 = new Version(4, 2, 2, 0);
        static Version UpdateVersion4201 = new Version(4, 2, 0, 1);
        static Version UpdateVersion4200 = new Version(4, 2, 0, 0);
        static Version UpdateVersion4131 = new Version(4, 1, 3, 1);
        static Version UpdateVersion4122 = new Version(4, 1, 2, 2);
        static Version UpdateVersion4129 = new Version(4, 1, 2, 9);
        static Version DatabaseLogVersion = new Version(4, 1, 0, 9);
        static Version OptionsVersion = new Version(4, 1, 0, 0);
        static Version DiscountedPricesVersion = new Version(4, 0, 9, 9);
        static Version BatchQueryVersion = new Version(4, 0, 6, 0);
        static Version Update4010Version = new Version(4, 0, 1, 0);
        static Version Update4000Version = new Version(4, 0, 0, 0);
        static Version Update3620Version = new Version(3, 6, 2, 0);
        static Version Update3610Version = new Version(3, 6, 1, 0);
        static Version Update3600Version = new Version(3, 6, 0, 0);
        static Version Update3570Version = new Version(3, 5, 7, 0);
        static Version Update3530Version = new Version(3, 5, 3, 0);
        static Version Update3420Version = new Version(3, 4, 2, 0);
        static Version Update3330Version = new Version(3, 3, 3, 0);
        static Version Update3210Version = new Version(3, 2, 1, 0);
        static Version Update3200Version = new Version(3, 2, 0, 0);
        static Version NonQueryUpdateVersion = new Version(3, 1, 0, 0);
        static Version DoctorRecordsVersion = new Version(2, 3, 0, 3);
        static Version Update2302Version = new Version(2, 3, 0, 2);
        static Version BatchUpdateVersion = new Version(2, 3, 0, 1);
        static Version Update2300Version = new Version(2, 3, 0, 0);
        static Version updated2230Version = new Version(2, 2, 3, 0);
        static Version updated2220Version = new Version(2, 2, 2, 0);
        static Version updated2210Version = new Version(2, 2, 1, 0);
        static Version updated2100Version = new Version(2, 1, 0, 0);
        static Version version1615 = new Version(1, 6, 1, 5);
        static Version version1600 = new Version(1, 6, 0, 0);
        #endregion

        static string currentUserName;

        static MainDatabase mainDatabase;
        /// <summary>
        /// Set by the static constructor and may still be null if neither registry read succeeds.
        /// </summary>
        static string databasePath;

        /// <summary>
        /// Runs once, before the first access to any static member, so databasePath is resolved
        /// before other code reads it.
        /// </summary>
        static DBUpdateHelper()
        {
            try
            {
                // Registry.GetValue returns null when the key is missing and "" when only the
                // value name is missing. Adding null to the suffix gives just the suffix, so a
                // missing key yields a bare file name rather than null. Any exception, such as a
                // bad root name or a denied read, is swallowed and leaves databasePath null.
                databasePath = (string)Microsoft.Win32.Registry.GetValue(StringTable.ReadString(108383), StringTable.ReadString(108506), "") + StringTable.ReadString(108543);
            }
            catch { }

            // File.Exists returns false for null, so a first read that threw still falls through
            // to the second key.
            if (!File.Exists(databasePath))
            {
                try
                {
                    // Overwrites the first result even if the second read finds nothing. An
                    // exception here leaves the first path in place.
                    databasePath = (string)Microsoft.Win32.Registry.GetValue(StringTable.ReadString(108588), StringTable.ReadString(108506), "") + StringTable.ReadString(108543);
                }
                catch { }
            }
        }

        /// <summary>
        /// Write-only; the value goes to mainConnection, not adminConnection.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection Connection { set { mainConnection = value; } }

        /// <summary>
        /// Read-only view of currentDbVersion, so it returns null until that field is set.
        /// </summary>
        public static System.Version CurrentDBVersion { get { return currentDbVersion; } }
    }
}
