/*
 * Brings the application's SQL Server database up to the program's latest schema version before it
 * is used. Initialize stores the connection, user name and main database in static fields shared
 * by the partial class. It checks that the server answers, reads the stored version, and returns
 * early when the database is already current or when Ctrl and Shift are held. Otherwise it
 * requires a local server and an administrator password, makes a backup through an sa connection,
 * and only then runs a fixed chain of update steps whose version thresholds are meant to rise from
 * top to bottom. After each step it reads the version again, so a step runs only while the
 * database still reports a version below that step's threshold.
 */
using Brividor.VelriTra;
using Brividor.VelriTra.Sql;
using DatabaseHelper = Brividor.GenericDatabaseLibrary.DatabaseHelper;
using Brividor.GenericDatabaseLibrary;
using Strings;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brividor.CommonElleliaHelpers.Sql;
using Brividor.CommonElleliaHelpers;

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Helper pentru update-ul bazei de date, in cazul in care este nevoie atunci cand se upgradeaza software-ul pentru o noua versiune 
    /// </summary>
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Initializeaza helper-ul pentru updatarea bazei de date
        /// </summary>
        /// <param name="connection">Sql Connection pentru care se face update-ul</param>
        /// <param name="userNameParameter">Username</param>
        /// <param name="mainDBParam">
        /// Baza de date principala pentru cabinet,  <br />
        /// folosita pentru operatiile de backup / restore din activitatea specifica, cand se fac actualizari
        /// </param>
        public static void Initialize(SqlConnection connection, string userNameParameter, MainDatabase mainDBParam)
        {
            // These four assignments happen before any check, so they take effect even when the
            // method later throws or returns early. Because they are static and shared by every
            // part of the class, a later call overwrites them.
            currentUserName = userNameParameter;
            LogHelper.LogMe("Am apelat un nou update");
            mainDatabase = mainDBParam;
            mainConnection = connection;

            // The connection string is kept as text alongside the connection object. It sits in a
            // static field, so the other parts of the partial class can use it.
            connectionString = connection.ConnectionString;

            LogHelper.LogMe(@"Deschidem o conexiune cu ""connection"" pentru a determina versiunea bazei de date");

            // Open only tests that the server is reachable with these credentials. On failure the
            // error text is logged and rethrown as MainDBException with the original as inner
            // exception. The finally block closes the connection on both paths, so the connection
            // is closed whether the method goes on or throws.
            try
            {
                connection.Open();
            }
            catch (Exception e)
            {
                LogHelper.LogMe(String.Format(@"A aparut o eroare la deschidea lui ""connection"" in DBUpdateHelper : ""{0}""", e.Message));
                throw new MainDBException(@"Nu, eroare!", e);
            }
            finally
            {
                connection.Close();
            }

            LogHelper.LogMe("Prin blocul finally");

            // The version is read after the connection has been closed again.
            // PropertiesHelper.GetDatabaseVersion receives this same SqlConnection object, and
            // every re-read in the update chain below uses it too.
            currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);

            LogHelper.LogMe(@"Am iesit din blocul ""try""");
            // A null version ends the update with MainDBException once the user dismisses a
            // message box. The caller therefore sees the same exception type here as for a failed
            // Open.
            if (currentDbVersion == null)
            {
                // nu e posibil, nu avem db / tabele
                DialogResult dialogResult = MessageBox.Show(@"Exista tabele existente ?");
                throw new MainDBException(@"Nu intrunim conditiile pentru a transforma/crea o baza de date");
            }

            // Both versions are logged with four fields, so the log shows how far apart the
            // database and the program are before any step runs.
            LogHelper.LogMe(@"Database version : " + currentDbVersion.ToString(4));
            LogHelper.LogMe(@"Last version : " + latestVersion.ToString(4));

            // Holding Ctrl and Shift together skips the update entirely, even when the database is
            // older than latestVersion. The static state stored above is still set.
            if (KeyboardHelper.IsControlKeyPressed )
            {
                if (KeyboardHelper.IsShiftKeyPressed)
                {
                    DialogResult dialogResult2 = MessageBox.Show(@"Se forțează crearea unui nou SabHelper / forcez refresh");
                    LogHelper.LogMe(@"Ies din update db");
                    return;
                }
            }

            // Equal versions count as current and return without a backup; only a strictly older
            // database goes on. Because of this early return, a block further down runs only when
            // the database starts below latestVersion. A new final step therefore needs
            // latestVersion raised to at least that step's threshold.
            if (currentDbVersion < latestVersion)
            {
                LogHelper.LogMe("Facem update baza de date");
                // Updates are refused when DatabaseHelper.IsConnectedToLocalServer is false, and
                // the localized message explains why. At that point nothing has been backed up or
                // changed. The else branch only logs, and control falls through to the password
                // check.
                if (!DatabaseHelper.IsConnectedToLocalServer)
                {
                    LogHelper.LogMe("Nc nu facem update in acest fel");
                    throw new DBUpdateFailedException(LocalizedResources.FirstUpdateServerString);
                }
                else
                {
                    LogHelper.LogMe("Se avertizeaza de posibil initial update");
                }
            }
            else
            {
                LogHelper.LogMe("Databaza e la ultimul upgrade");
                return;
            }

            // adminPassword is static and kept between calls, so the user is prompted only while
            // it is empty. An empty value after PromptForAdminPassword aborts before the backup.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            // The sa connection is built by appending keys to BaseConnectionString. That string
            // must end so that "User ID=" starts a new key, for example with a trailing semicolon.
            // This connection is used only for the backup and is disposed right after it.
            SqlConnection connectionToRemoveDatabases = new SqlConnection(mainDatabase.BaseConnectionString + @"User ID=sa; Password=" + adminPassword);
            // The warning has only an OK button, so the user cannot cancel here; the backup starts
            // once the box is closed.
            DialogResult res = Win32MessageBox.Show(LocalizedResources.UpdateWarningString, LocalizedResources.UpdateTitleString, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The backup target is the current user's Desktop path joined with today's date as
            // yyyyMMdd, eight digits with no separators. Two updates on the same day therefore get
            // the same target.
            Boolean hasCreatedBackup = BackupHelper.BackupDatabase(mainDatabase, connectionToRemoveDatabases,
                    String.Format(@"{0}\{1}"
                    , Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                    , DateTime.Now.ToString(@"yyyyMMdd")
                        ));

            connectionToRemoveDatabases.Dispose();

            // No update step runs unless the backup reports success; a false result throws
            // DBUpdateFailedException.
            if (hasCreatedBackup == false)
            {
                throw new DBUpdateFailedException("Nu am facut backup");
            }

            // Each block compares against the version as re-read after the last step that ran. For
            // example, a database reporting a version between version1615 and updated2100Version
            // skips the first two blocks and runs ApplyUpdate2100. It then runs the 2210 step only
            // if the re-read version is still below updated2210Version.
            if (currentDbVersion < version1600)
            {
                ApplyUpdate1_6();
                // The version is read back from the database instead of being set to the
                // threshold, so the next check depends on whatever the step left stored. If the
                // step recorded a higher version, the following blocks up to that version are
                // skipped. If it recorded nothing new, the next block runs.
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version1615)
            {
                ApplyUpdate1_6_1_5();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < updated2100Version)
            {
                ApplyUpdate2100();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < updated2210Version)
            {
                ApplyUpdate2210();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < updated2220Version)
            {
                ApplyUpdate2220();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < updated2230Version)
            {
                ApplyUpdate2230();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update2300Version)
            {
                ApplyDoctorSchemaUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            // Thresholds with descriptive names still have to keep the chain's ascending order. If
            // BatchUpdateVersion were not above Update2300Version, the version stored after
            // ApplyDoctorSchemaUpdate could already pass it, and ApplyBatchUpdate would never run.
            if (currentDbVersion < BatchUpdateVersion)
            {
                ApplyBatchUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update2302Version)
            {
                ApplyDoctorRowUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < DoctorRecordsVersion)
            {
                MigrateDoctorRecords();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < NonQueryUpdateVersion)
            {
                ApplyNonQueryUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3200Version)
            {
                ApplyUpdate3200();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3210Version)
            {
                ApplyUpdate3210();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3330Version)
            {
                RecalculateBillingTotals();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3420Version)
            {
                ApplyUpdate3420();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3530Version)
            {
                ApplyUpdate3530();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3570Version)
            {
                UpdateTo3570();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3600Version)
            {
                UpdateTo3600();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3610Version)
            {
                UpdateTo3610();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update3620Version)
            {
                UpdateTo3620();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update4000Version)
            {
                UpdateTo4000();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Update4010Version)
            {
                UpdateTo4010();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < BatchQueryVersion)
            {
                UpdateWithBatchQuery();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < DiscountedPricesVersion)
            {
                UpdateToDiscountedPrices();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < OptionsVersion)
            {
                UpdateToOptions();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < DatabaseLogVersion)
            {
                UpdateToDatabaseLog();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < UpdateVersion4122)
            {
                ApplyTaskDisablingUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < UpdateVersion4129)
            {
                ApplyUpdate4129();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < UpdateVersion4131)
            {
                ApplyUpdate4131();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < UpdateVersion4200)
            {
                ApplyUpdate4200();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < UpdateVersion4201)
            {
                ApplyUpdate4201();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            // The thresholds change naming style here and further down, but every block follows
            // the same pattern. A new step belongs at the position matching its threshold, because
            // the blocks are checked strictly top to bottom, once each.
            if (currentDbVersion < version4220)
            {
                UpgradeDatabase();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4300)
            {
                UpgradeTo4300WithPresets();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4301)
            {
                UpgradeLoopByRegistryCount();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4302)
            {
                UpgradeSimpleBatch();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4310)
            {
                UpgradeLoopWithDefault();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4320)
            {
                UpgradeTo4320();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4330)
            {
                UpgradeWithRebuildSteps();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4340)
            {
                UpgradeTo4340();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4350)
            {
                UpgradeLoopWithTwoSteps();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < update4400Version)
            {
                UpdateTo4400();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < update4401Version)
            {
                UpdateTo4401();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < update4410Version)
            {
                UpdateTo4410();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < update4420Version)
            {
                UpdateTo4420();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < update4500Version)
            {
                UpdateTo4500();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4503)
            {
                ApplyUpdate4503();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version4510)
            {
                ApplyUpdate4510();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            // Suppose the database starts at or above version4510 but below version5011. Then this
            // is the first block to run. Every earlier block is passed over with only an in-memory
            // comparison, since the version is re-read only inside a block that runs.
            if (currentDbVersion < version5011)
            {
                ApplyDoctorBatchUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5020)
            {
                ApplyPerDoctorUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5036)
            {
                ApplyUpdateWithSchemaCopy();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5111)
            {
                ApplyUpdate5111();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5200)
            {
                ApplyUpdate5200();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5300)
            {
                ApplyUpdate5300();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5350)
            {
                ApplyUpdate5350();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version5351)
            {
                ApplyUpdate5351();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version6010)
            {
                ApplyUpdate6010();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6100Version)
            {
                UpdateSchemaTo6100();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6200Version)
            {
                UpdateSchemaTo6200();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6300Version)
            {
                UpdateSchemaTo6300();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6305Version)
            {
                UpdateSchemaTo6305();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6380Version)
            {
                UpdateSchemaTo6380();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6381Version)
            {
                UpdateSchemaTo6381();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6420Version)
            {
                MigrateStringIntPairs();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6437Version)
            {
                UpdateSchemaTo6437();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step6440Version)
            {
                MigrateImageRowsWithDialog();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            // An exception thrown by any step stops the chain at that point. The next call reads
            // the version again, makes a new backup, and starts from the first block whose
            // threshold is still above the stored version.
            if (currentDbVersion < LegacyUpdateVersion)
            {
                RunLegacyBatchUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < SimpleUpdateVersion)
            {
                RunSimpleBatchUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < Step7040Version)
            {
                UpdateSchemaTo7040();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < assignmentVersion)
            {
                RebuildAssignmentLinks();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < holidayVersion)
            {
                ApplyHolidayUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < flagVersion)
            {
                ApplyFlagUpdates();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < feeVersion)
            {
                SeedDoctorFees();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < batchVersion)
            {
                RunBatchScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < cleanupVersion)
            {
                RunCleanupScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < indexVersion)
            {
                RunIndexScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < version7010)
            {
                RunViewScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < procedureVersion)
            {
                RunProcedureScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < settingsVersion)
            {
                RunSettingsScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < seedVersion)
            {
                SeedDoctorRecords();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < tableVersion)
            {
                RunTableScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            if (currentDbVersion < triggerVersion)
            {
                RunTriggerScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            // This is the last step. Nothing in the method compares the final re-read version with
            // latestVersion, so the completion line below is logged whenever every step that ran
            // returned without throwing.
            if (currentDbVersion < finalVersion)
            {
                RunFinalScriptUpdate();
                currentDbVersion = PropertiesHelper.GetDatabaseVersion(connection);
            }

            LogHelper.LogMe("DB Update Completed");
        }
    }
}
