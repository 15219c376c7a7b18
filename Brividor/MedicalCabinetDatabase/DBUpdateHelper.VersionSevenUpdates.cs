/*
 * Each static method here is one database update step, and all of them follow the same pattern. A
 * step builds a connection from mainDatabase.BaseConnectionString with an Initial Catalog of
 * adminPassword, stores it in Brividor.VelriTra.Sql.Helpers.DefaultConnection and opens it. It
 * then runs its scripts, grant calls or row edits and, only once all of them succeed, records its
 * own Version with PropertiesHelper.SetDatabaseVersion. On any exception nothing more runs, the
 * version is not written, and the error is logged and rethrown as DBUpdateFailedException. The
 * static default connection is never reset, so after a step it still refers to that step's
 * disposed connection until the next step replaces it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra;
using Brividor.VelriTra.Sql;
using Brividor.ClientClassLibrary;
using Strings;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Turns FATHER from stored name text into the numeric ID of the matching patient row, and
        /// records assignmentVersion. It reads every non-empty FATHER value, overwrites all FATHER
        /// values with marker strings, and then writes back the ID of each father it can find by
        /// name. For example, if patients 5 and 9 both hold FATHER 'SmithJohn' and patient 3 has
        /// LASTNAME 'Smith' and FIRSTNAME 'John', then rows 5 and 9 end with FATHER 3.
        /// </summary>
        static void RebuildAssignmentLinks()
        {
            // Read into a local so the log line, the error message and the final
            // SetDatabaseVersion call all use the same value.
            Version           version = assignmentVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            using (System.Data.SqlClient.SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword))
            {
                Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
                try
                {
                    sqlConnection.Open();

                    // Groups patient IDs by the exact FATHER text, so every child that names the
                    // same father needs only one lookup later.
                    Dictionary<string, List<int>>   fatherIDs_PatientIDs = new Dictionary<string,List<int>>();
                    // Rows with an empty string fail the != test, and rows with NULL fail it too
                    // because a comparison with NULL is not true, so neither is collected.
                    SqlCommand              sqlCommand = new SqlCommand("select ID, FATHER from [Patients] where FATHER != ''", sqlConnection);
                    SqlDataReader           sqlDataReader = sqlCommand.ExecuteReader();
                    while (sqlDataReader.Read())
                    {
                        int             patientID = (int) sqlDataReader["ID"];
                        // The cast is safe only because the filter above excludes NULL; a DBNull
                        // value would make the cast throw.
                        string          fatherName = (string) sqlDataReader["FATHER"];
                        if (!fatherIDs_PatientIDs.ContainsKey(fatherName))
                            fatherIDs_PatientIDs[fatherName] = new List<int>();
                        fatherIDs_PatientIDs[fatherName].Add(patientID);
                    }
                    // The reader must be closed before the next command runs on this connection,
                    // because a SqlConnection without multiple active result sets allows only one
                    // open reader at a time.
                    sqlDataReader.Close();
                    sqlCommand.Dispose();

                    //First - set all the Fathers to 111111
                    sqlCommand = new SqlCommand("update [Patients] set FATHER = '111111'", sqlConnection);
                    int  iNumPat = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();

                    // Replaces the marker with a second marker on rows whose DISABLE is 1, since
                    // the subquery finds a row only when the same ID has DISABLE = 1. The USE at
                    // the start changes the session's current database, and that setting stays in
                    // force for the later commands on this connection.
                    sqlCommand = new SqlCommand("use [Patients] update m set FATHER = '222222' from [Patients].[Patients] m where (m.ID = (select ID from [Patients].[Patients] t where ID = m.ID and DISABLE = 1))", sqlConnection);
                    int  iNumAbs = sqlCommand.ExecuteNonQuery();
                    sqlCommand.Dispose();

                    //Then - set that patientIDs as father IDs
                    foreach (KeyValuePair<string, List<int>> pairs in fatherIDs_PatientIDs)
                    {
                        // The name is matched against LASTNAME and FIRSTNAME joined with no
                        // separator, so FATHER text must have that exact form. If several patients
                        // match, ExecuteScalar returns the ID from the first row the server
                        // returns.
                        sqlCommand = new SqlCommand("select ID from [Patients] where CONCAT(LASTNAME,FIRSTNAME) = @LASTNAME_FIRSTNAME", sqlConnection);
                        SqlParameter param = sqlCommand.Parameters.AddWithValue("@LASTNAME_FIRSTNAME", pairs.Key);
                        object          idAsObject = sqlCommand.ExecuteScalar();
                        sqlCommand.Dispose();
                        // An unmatched name links none of its children, so they keep their marker.
                        if (idAsObject == null)
                            continue;
                        // A linked child gets this ID even if it was marked as disabled above,
                        // because this update overwrites whichever marker the child holds.
                        int             fatherID = Convert.ToInt32(idAsObject);
                        foreach (int childID in pairs.Value)
                        {
                            // Runs one update per child. Children of fathers that were not found
                            // keep '111111', or '222222' if disabled.
                            sqlCommand = new SqlCommand("update [Patients] set FATHER = @FATHER where ID = @ID", sqlConnection);
                            sqlCommand.Parameters.AddWithValue("@ID", childID);
                            SqlParameter param2 = sqlCommand.Parameters.AddWithValue("@FATHER", fatherID);
                            sqlCommand.ExecuteNonQuery();
                        }

                    }

                    // The version is written only after every link has been rebuilt, so a failure
                    // partway through leaves the old version recorded.
                    PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
                }
                catch (Exception exception)
                {
                    // The formatted exception text goes both to the log and into the new
                    // exception's message, and the original exception is kept as the inner
                    // exception.
                    string textual = LogHelper.FormatTextualException(exception);
                    LogHelper.LogMe(textual);
                    throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
                }
                finally
                {
                    // Runs whether the step succeeded or threw, so the connection is released
                    // before the exception leaves the method.
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Records holidayVersion after running the Update_7050 script, issuing grant scripts and
        /// filling HOLIDAYS with holiday dates.
        /// </summary>
        static void ApplyHolidayUpdate()
        {
            Version         version = holidayVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();

                // The returned object is not used by this step; only the side effects of the
                // script matter here.
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7050, false, null, 30);

                // These eight grant calls are repeated unchanged in ApplyFlagUpdates; only the
                // fourth and fifth pass true.
                BuildDoctorGrantScript(StringTable.ReadString(22584), false);
                BuildDoctorGrantScript(StringTable.ReadString(41715), false);
                BuildDoctorGrantScript(StringTable.ReadString(47552), false);
                BuildDoctorGrantScript(StringTable.ReadString(41141), true);
                BuildDoctorGrantScript(StringTable.ReadString(41130), true);
                BuildDoctorGrantScript(StringTable.ReadString(47486), false);
                BuildDoctorGrantScript(StringTable.ReadString(47603), false);
                BuildDoctorGrantScript(StringTable.ReadString(42459), false);

                // Both ends are included, so 51 years, 2000 through 2050, are passed to
                // DatesHelper.GetHolidays.
                for (int year = 2000; year <= 2050; ++year)
                {
                    List<DateTime>     holidayList = DatesHelper.GetHolidays(year);
                    foreach (DateTime date in holidayList)
                    {
                        // Each holiday date is inserted as its own parameterised statement, so the
                        // number of statements equals the total number of dates returned across
                        // all 51 years.
                        SqlCommand       sqlCommand = new SqlCommand("insert into [HOLIDAYS] ([Day]) values (@DATE)", sqlConnection);
                        SqlParameter     param = sqlCommand.Parameters.AddWithValue("@DATE", date);
                        sqlCommand.ExecuteNonQuery();
                        sqlCommand.Dispose();
                    }
                }

                // The returned flag is stored but not checked, so a false result does not stop the
                // step or raise an error.
                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Re-runs the same eight grant scripts as ApplyHolidayUpdate, with no schema script, and
        /// then records flagVersion.
        /// </summary>
        static void ApplyFlagUpdates()
        {
            Version         version = flagVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();

                BuildDoctorGrantScript(StringTable.ReadString(22584), false);
                BuildDoctorGrantScript(StringTable.ReadString(41715), false);
                BuildDoctorGrantScript(StringTable.ReadString(47552), false);
                BuildDoctorGrantScript(StringTable.ReadString(41141), true);
                BuildDoctorGrantScript(StringTable.ReadString(41130), true);
                BuildDoctorGrantScript(StringTable.ReadString(47486), false);
                BuildDoctorGrantScript(StringTable.ReadString(47603), false);
                BuildDoctorGrantScript(StringTable.ReadString(42459), false);

                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs the Update_7053 script, issues one grant script, writes a fee entry for each
        /// doctor, and records feeVersion.
        /// </summary>
        static void SeedDoctorFees()
        {
            Version         version = feeVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();

                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7053, false, null, 30);
                BuildDoctorGrantScript(StringTable.ReadString(41715), false);

                // WriteDoctorFees receives this second connection alongside the main one, so it is
                // opened before the loop and closed after it.
                SqlConnection   sqlConnectionFees = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
                sqlConnectionFees.Open();
                // Doctor indexes are 1-based and the upper bound is inclusive; a DoctorCount of 0
                // writes no fees, and a count of 3 calls WriteDoctorFees for 1, 2 and 3.
                for (int doctorIndex = 1; doctorIndex <= Helpers.DoctorCount; ++doctorIndex)
                {
                    // Each doctor gets the same range, from 1 January 2000 to twenty years after
                    // the current local time, using the default DoctorFeeMethod value and zero or
                    // false for the remaining arguments.
                    DatabaseHelpers.WriteDoctorFees(sqlConnection, sqlConnectionFees, doctorIndex, new DateTime(2000, 1, 1), DateTime.Now.AddYears(20), default(Brividor.GenericDatabaseLibrary.Doctor.DoctorFeeMethod), 0, false, 0);
                }
                sqlConnectionFees.Close();
                sqlConnectionFees.Dispose();

                // Reached only if every WriteDoctorFees call returned without throwing.
                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs only the Update_7062 batch script and records batchVersion.
        /// </summary>
        static void RunBatchScriptUpdate()
        {
            Version         version = batchVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();

                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7062, false, null, 30);


                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs only the Update_7080 batch script and records cleanupVersion.
        /// </summary>
        static void RunCleanupScriptUpdate()
        {
            Version         version = cleanupVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7080, false, null, 30);

                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs only the Update_7095 batch script and records indexVersion.
        /// </summary>
        static void RunIndexScriptUpdate()
        {
            Version         version = indexVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7095, false, null, 30);

                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs only the Update_70102 batch script and records version7010.
        /// </summary>
        static void RunViewScriptUpdate()
        {
            Version         version = version7010;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_70102, false, null, 30);

                PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs only the Update_70110 batch script and records procedureVersion.
        /// </summary>
        static void RunProcedureScriptUpdate()
        {
            Version         version = procedureVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                // The result is discarded here; in the other steps it is assigned to a local but
                // is not read afterward.
                Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_70110, false, null, 30);

                PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs the Update_70120 batch script and one user-access script, then records
        /// settingsVersion.
        /// </summary>
        static void RunSettingsScriptUpdate()
        {
            Version         version = settingsVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_70120, false, null, 30);
                // Runs after the batch script, so anything it depends on from that script already
                // exists when it executes.
                BuildUserAccessScript(StringTable.ReadString(107279), true);

                bool            bSetUpToDate = PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs the Update_7100 script, then two user scripts for each doctor counted in the
        /// registry, and records seedVersion.
        /// </summary>
        static void SeedDoctorRecords()
        {
            Version           version = seedVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            using (System.Data.SqlClient.SqlConnection sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword))
            {
                Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
                try
                {
                    sqlConnection.Open();

                    object      returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_7100, false, null, 30);

                    // GetDoctorCountFromRegistry is called again on each pass, so the bound is
                    // re-read every iteration. Because i starts at 0, a count of 2 formats the
                    // name with 1 and then 2, giving four ExecuteUserScript calls.
                    for (int i = 0; i < GetDoctorCountFromRegistry(); ++i)
                    {
                        // Both calls for a doctor use the same formatted first argument and differ
                        // only in the second string.
                        ExecuteUserScript(String.Format(StringTable.ReadString(107314), i + 1), StringTable.ReadString(107357));
                        ExecuteUserScript(String.Format(StringTable.ReadString(107314), i + 1), StringTable.ReadString(40316));
                    }


                    PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
                }
                catch (Exception exception)
                {
                    string textual = LogHelper.FormatTextualException(exception);
                    LogHelper.LogMe(textual);
                    throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
                }
                finally
                {
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes its batch script from StringTable rather than LocalizedResources, adds one grant
        /// script, and records tableVersion.
        /// </summary>
        static void RunTableScriptUpdate()
        {
            Version         version = tableVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                // The grant call below is made only if this script completes without throwing.
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(107380), false, null, 30);
                BuildDoctorGrantScript(StringTable.ReadString(42899), false);

                PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs a StringTable batch script, then one grant script with the flag set to true, and
        /// records triggerVersion.
        /// </summary>
        static void RunTriggerScriptUpdate()
        {
            Version         version = triggerVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(107501), false, null, 30);
                BuildDoctorGrantScript(StringTable.ReadString(41130), true);

                PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }

        /// <summary>
        /// Runs a single StringTable batch script and records finalVersion, with no grant or user
        /// scripts.
        /// </summary>
        static void RunFinalScriptUpdate()
        {
            Version         version = finalVersion;
            LogHelper.LogMe(StringTable.ReadString(43018) + version.ToString(4));
            SqlConnection   sqlConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = sqlConnection;
            try
            {
                sqlConnection.Open();
                object          returnedObject = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(108209), false, null, 30);

                PropertiesHelper.SetDatabaseVersion(version, sqlConnection);
            }
            catch (Exception exception)
            {
                string textual = LogHelper.FormatTextualException(exception);
                LogHelper.LogMe(textual);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + version.ToString(4) + ":\r\n" + textual, exception);
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection.Dispose();
            }
        }
    }
}
