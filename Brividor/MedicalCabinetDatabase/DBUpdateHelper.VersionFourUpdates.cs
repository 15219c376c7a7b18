/*
 * Applies numbered schema updates to a SQL Server database, with one private static method per
 * target version, each named by a Version property. Every method follows the same path. It makes
 * sure the shared adminPassword field is set, prompting once if needed. It opens a connection
 * built from mainDatabase and the configured database name, and registers it as the VelriTra
 * default connection. It then runs SQL batches taken from LocalizedResources, often once per
 * numbered database up to Helpers.DoctorCount with placeholders filled in. Last, it records the
 * new version through PropertiesHelper.SetDatabaseVersion. Any failure becomes a
 * DBUpdateFailedException, and the connection is closed in a finally block.
 */
using Brividor.VelriTra.Sql;
using Brividor.MedicalCabinetDatabase.Properties;
using Strings;
using System;
using System.Data.SqlClient;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Runs the Update_3570 batch once per numbered database, filling &lt;NOM_BASE_N&gt; with
        /// only a numeric suffix rather than a full resource name as the later updates do, then
        /// records Update3570Version.
        /// </summary>
        private static void UpdateTo3570()
        {
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingEstablishmentDb);
            // The admin password is held in a shared field, so the prompt appears only when no
            // earlier step has set it; an empty answer after prompting aborts before any
            // connection is made.
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            // The connection string is the base string from mainDatabase followed by the
            // configured database name and the admin password, so every batch below runs against
            // that one database.
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            // The batch calls below are given no connection argument, and this assignment replaces
            // the VelriTra shared default connection before the connection is opened.
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            // With no doctor count stored, the count is 1 and only the first database is updated.
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                // The loop is 1-based and inclusive, so databaseCount 3 gives passes 1, 2 and 3; a
                // count of 0 or less skips the loop, but the version is still recorded.
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseSuffix = null;
                    // The first database has no suffix and the others get a space and their
                    // number, so i = 1 gives "" and i = 2 gives " 2".
                    if (i == 1)
                    {
                        databaseSuffix = "";
                    }
                    else
                    {
                        databaseSuffix = " " + i.ToString();
                    }
                    // Each database's batch runs separately, so a failure on database 3 leaves
                    // databases 1 and 2 already changed while the version stays unrecorded.
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3570.Replace("<NOM_BASE_N>", databaseSuffix), false, null, 30);
                }

                // The version is written only after every per-database batch has succeeded,
                // because any exception jumps to the catch first.
                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update3570Version, sqlConnection);
            }
            catch (Exception innerException)
            {
                // Unlike the later updates, this catch does not log the exception before wrapping
                // it; the original error survives only as the inner exception.
                throw new DBUpdateFailedException(global::Brividor.GenericDatabaseLibrary.Language.WhileUpdatingTablesBackups, innerException);
            }
            finally
            {
                // The finally block runs on success and on failure, so the connection is released
                // even when the update is rethrown as DBUpdateFailedException.
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Fills two placeholders per database, &lt;NOM_BASE_N&gt; and &lt;NOMBASEPARALELLE&gt;,
        /// each with a resource string that gets the database number appended from the second
        /// database on, then records Update3600Version.
        /// </summary>
        private static void UpdateTo3600()
        {
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingEstablishmentDb);
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseName = LocalizedResources.Update_3_5_6_0_Inscriptions_Etablissement;
                    string parallelDatabaseName = LocalizedResources.UpdatesBases_3_5_6_0_Inscriptions;
                    // For i = 1 both names stay as the bare resource strings; for i = 2 each gets
                    // " 2" appended.
                    if (i > 1)
                    {
                        databaseName = databaseName + " " + i.ToString();
                        parallelDatabaseName = parallelDatabaseName + " " + i.ToString();
                    }
                    // The two Replace calls are chained, so the second one also scans the text
                    // that the first one inserted.
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3600.Replace("<NOM_BASE_N>", databaseName).Replace("<NOMBASEPARALELLE>", parallelDatabaseName), false, null, 30);
                }

                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update3600Version, sqlConnection);
            }
            catch (Exception ex)
            {
                // The full exception text is logged here before wrapping, so the details also
                // reach the log and not only the thrown exception.
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(global::Brividor.GenericDatabaseLibrary.Language.WhileUpdatingTablesBackups, ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Same shape as UpdateTo3600 with a single placeholder, &lt;NOM_BASE_N&gt;, filled from
        /// UpdateBase_3_5_57_0 plus the database number from the second database on.
        /// </summary>
        private static void UpdateTo3610()
        {
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingEstablishmentDb);
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseName = LocalizedResources.UpdateBase_3_5_57_0;
                    if (i > 1)
                    {
                        databaseName = databaseName + " " + i.ToString();
                    }
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3610.Replace("<NOM_BASE_N>", databaseName), false, null, 30);
                }

                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update3610Version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(global::Brividor.GenericDatabaseLibrary.Language.WhileUpdatingTablesBackups, ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Same shape as UpdateTo3610, filling &lt;NOM_BASE_N&gt; from UpdateBase_3_5_711_0 for
        /// each database, then recording Update3620Version.
        /// </summary>
        private static void UpdateTo3620()
        {
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingEstablishmentDb);
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseName = LocalizedResources.UpdateBase_3_5_711_0;
                    if (i > 1)
                    {
                        databaseName = databaseName + " " + i.ToString();
                    }
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3620.Replace("<NOM_BASE_N>", databaseName), false, null, 30);
                }

                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update3620Version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(global::Brividor.GenericDatabaseLibrary.Language.WhileUpdatingTablesBackups, ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs one database-wide batch first, then the per-database Update_4000 batch, and then
        /// records Update4000Version.
        /// </summary>
        private static void UpdateTo4000()
        {
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingEstablishmentDb);
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                // This batch runs once, with no placeholder substitution, before the loop; if it
                // fails, no per-database batch runs and the version is not recorded.
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3_5_4_0_Prestations_Remedes_RemisesPoids, false, null, 30);
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseName = LocalizedResources.Update_3_5_4_0_VisiteR;
                    if (i > 1)
                    {
                        databaseName = databaseName + " " + i.ToString();
                    }
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4000.Replace("<NOM_BASE_N>", databaseName), false, null, 30);
                }

                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update4000Version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(global::Brividor.GenericDatabaseLibrary.Language.WhileUpdatingTablesBackups, ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// The target version is read once into a local and reused for the log line, the recorded
        /// version and the error message, so all three stay in step.
        /// </summary>
        private static void UpdateTo4010()
        {
            Version version = Update4010Version;
            // ToString(4) requires the Version to define all four components, otherwise it throws
            // ArgumentException here, before the password check and outside the try.
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingDatabasesTo + version.ToString(4));
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.UpdatesBases_3_5_5_0_Relances, false, null, 30);
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseName = LocalizedResources.UpdatesBases_3_5_6_0_Inscriptions;
                    if (i > 1)
                    {
                        databaseName = databaseName + " " + i.ToString();
                    }
                    // Only <NOMBASEPARALELLE> is replaced in this batch, using
                    // UpdatesBases_3_5_6_0_Inscriptions with the database number appended from the
                    // second database on.
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4010.Replace("<NOMBASEPARALELLE>", databaseName), false, null, 30);
                }

                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception innerException)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(innerException));
                // The error message is WhileUpdatingString followed by the four-part version, so
                // the failing step can be identified from the message alone.
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4), innerException);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs a single database-wide batch with no per-database loop, then records
        /// BatchQueryVersion.
        /// </summary>
        private static void UpdateWithBatchQuery()
        {
            Version version = BatchQueryVersion;
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingDatabasesTo + version.ToString(4));
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.UpdatesBases_3_5_5_8_Etablissement, false, null, 30);
                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4), ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Builds one combined batch for all numbered databases and executes it once, in contrast
        /// to the per-database executions above, then records DiscountedPricesVersion.
        /// </summary>
        private static void UpdateToDiscountedPrices()
        {
            Version version = DiscountedPricesVersion;
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingDatabasesTo + version.ToString(4));
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                // Reads a single stored setting first, because it decides which pricing fragments
                // are appended for each database.
                SqlCommand sqlCommand = new SqlCommand("SELECT ParametreEnum FROM Sab_Parametres WHERE ParametreNom = 'Tarifs_MaxTarifsParPrestation'", sqlConnection);
                // The scalar is unboxed straight to int, so a missing row or a non-int column
                // throws here; that is caught below and reported as a failed update.
                bool onePricePerService = (int)sqlCommand.ExecuteScalar() == 1;
                sqlCommand.Dispose();
                // The batch starts with a fixed resource, and every database section is appended
                // after it.
                string batch = LocalizedResources.Update_3_7_0_InsuranceTypesUpdate;
                for (int i = 1; i <= databaseCount; i++)
                {
                    string databaseSection = LocalizedResources.Update_4100_DiscountedPrices;
                    if (i == 1)
                    {
                        databaseSection = databaseSection.Replace("<NOM_BASE_N>", "");
                    }
                    else
                    {
                        databaseSection = databaseSection.Replace("<NOM_BASE_N>", " " + i.ToString());
                    }
                    // The first database, or every database when the setting equals 1, gets "0";
                    // otherwise the number itself is used, so i = 3 with the setting at 2 gives
                    // "3".
                    if (i == 1 || onePricePerService)
                    {
                        databaseSection = databaseSection.Replace("<ParametreEnum>", "0");
                    }
                    else
                    {
                        databaseSection = databaseSection.Replace("<ParametreEnum>", "" + i.ToString());
                    }
                    if (i == 1 || onePricePerService)
                    {
                        // The same condition chooses between two format resources, and each
                        // receives i as its format argument.
                        databaseSection += string.Format(LocalizedResources.Update_3_7_0_Prices_CompareMoneyTypesOperator, i);
                    }
                    else
                    {
                        databaseSection += string.Format(LocalizedResources.Update_3_7_0_Prices_CompareMoneyTypesCases, i);
                    }

                    // The appointment-bills fragment uses the same suffix rule as above, with ""
                    // for database 1 and " 2" for database 2.
                    databaseSection += LocalizedResources.Update_4100_AppointmentBills.Replace("<NOM_BASE_N>", i == 1 ? "" : " " + i.ToString());
                    // Sections are joined with a space, so the combined text reaches the server as
                    // one batch.
                    batch += " " + databaseSection;
                }

                // The whole generated batch is logged before it runs, so the exact SQL sent is
                // available if it fails.
                LogHelper.LogMe(StringTable.ReadString(44531) + batch);
                // Because all databases share one batch, a failure in this call leaves the version
                // unrecorded for every database at once.
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(batch, false, null, 30);
                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4), ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs the Update_4100_Options batch and records OptionsVersion, then attempts a security
        /// batch whose failure is only logged.
        /// </summary>
        private static void UpdateToOptions()
        {
            Version version = OptionsVersion;
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingDatabasesTo + version.ToString(4));
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            int databaseCount = Helpers.DoctorCount;
            try
            {
                sqlConnection.Open();
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4100_Options, false, null, 30);
                // The version is recorded before the security batch, so a failure in the inner try
                // below does not block or undo this update.
                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
                try
                {
                    string batch = LocalizedResources.Update_3_7_0_InsurancePrices;
                    for (int i = 1; i <= databaseCount; i++)
                    {
                        // Every ordered pair of distinct databases is visited, so databaseCount 3
                        // gives six pairs, and databaseCount 1 gives none, leaving only the
                        // InsurancePrices resource in the batch.
                        for (int j = 1; j <= databaseCount; j++)
                        {
                            if (i != j)
                            {
                                string fragment = LocalizedResources.update_4100_Security;
                                // <N> always receives a space and the number, even " 1" for the
                                // first database, while <X> below is left empty for database 1.
                                fragment = fragment.Replace("<N>", " " + i.ToString());
                                if (j > 1)
                                {
                                    fragment = fragment.Replace("<X>", " " + j.ToString());
                                }
                                else
                                {
                                    fragment = fragment.Replace("<X>", "");
                                }
                                batch += fragment;
                                // This second fragment is appended once per pair, so for a given i
                                // it is repeated databaseCount-1 times.
                                fragment = LocalizedResources.update_4100_Security2.Replace("<N>", " " + i.ToString());
                                batch += fragment;
                            }
                        }
                    }
                    // The combined security batch runs once, after all pairs have been appended.
                    global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(batch, false, null, 30);
                }
                catch (Exception ex)
                {
                    // This exception is logged and not rethrown, so the method still completes
                    // normally.
                    LogHelper.LogMe("Security 3.6.0 Permissions : " + LogHelper.FormatTextualException(ex));
                }
            }
            catch (Exception ex2)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex2));
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4), ex2);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs the single Update_4110_DatabaseLog batch with no per-database work and does not
        /// read DoctorCount, then records DatabaseLogVersion.
        /// </summary>
        private static void UpdateToDatabaseLog()
        {
            Version version = DatabaseLogVersion;
            LogHelper.LogMe(global::Brividor.GenericDatabaseLibrary.Language.UpdatingDatabasesTo + version.ToString(4));
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }
            SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + Settings.Default.BD_Etablissement_Nom + ";Password=" + adminPassword);
            global::Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                global::Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4110_DatabaseLog, false, null, 30);
                global::Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4), ex);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }
    }
}
