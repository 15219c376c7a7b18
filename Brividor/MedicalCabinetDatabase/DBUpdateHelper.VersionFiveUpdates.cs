/*
 * Applies a chain of database schema updates, one method per target version. Each method logs the
 * version, opens a SqlConnection whose initial catalog is master and makes it
 * Brividor.VelriTra.Sql.Helpers.DefaultConnection. It then runs SQL scripts from
 * LocalizedResources or StringTable and, once they have all succeeded, records the version through
 * PropertiesHelper.SetDatabaseVersion on the same connection. Several updates repeat a script once
 * per doctor, putting the doctor number into the script text. Any exception is logged and rethrown
 * as DBUpdateFailedException, and the connection is closed and disposed in finally.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Brividor.VelriTra.Sql;
using DatabaseHelper = Brividor.GenericDatabaseLibrary.DatabaseHelper;
using Brividor.GenericDatabaseLibrary;
using Strings;
using Brividor.CommonElleliaHelpers.Sql;
namespace Brividor.MedicalCabinetDatabase
{
    ///-------------------------------------------------------------------------------------------------
    /// <summary>   A database update helper. </summary>
    ///-------------------------------------------------------------------------------------------------
    public static partial class DBUpdateHelper
    {
        #region Private Methods

        #region ApplyUpdate4503
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 4503. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate4503()
        {
            // The update version is set once here and used for the log line, the recorded version
            // and the error message. ToString(4) prints all four components
            // (major.minor.build.revision) and throws ArgumentException if the Version defines
            // fewer than four.
            Version Update_Version = version4503;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            // ExecuteBatchQuery is given no connection argument, so this assignment decides which
            // connection the batches run on. It is done before the try, so the batches below use
            // this update's connection and not one left by an earlier update.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                // Opening inside the try means a failed open is also logged and wrapped in
                // DBUpdateFailedException, and the finally block still disposes the connection.
                Client_Connection.Open();

                // The returned object is not inspected. A failing script shows up only as an
                // exception, which skips the version write below.
                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4503, false, null, 30);

                // This is the last step in the try, so it runs only when the script has completed
                // without throwing. A failed update never records its version.
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                // The exception is formatted once and the same text goes to the log and into the
                // new exception's message.
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                // The original exception is passed as the inner exception, so callers keep the
                // full SQL error alongside the version-tagged message.
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                // Runs on both success and failure. SqlConnection.Close is allowed on a connection
                // that never opened, so a failed Open still reaches Dispose.
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate4510
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 4510. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate4510()
        {
            Version Update_Version = version4510;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            // Same pattern as the 4503 update, with a different resource script. The whole script
            // runs with master as the current database.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4510, false, null, 30);

                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyDoctorBatchUpdate
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies the batch update that holds one part per doctor. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyDoctorBatchUpdate()
        {
            // This method targets version5011. It runs three scripts against master, then records
            // the version in ClinicDBPatient.
            Version Update_Version = version5011;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                // No ChangeDatabase has run yet, so this first batch executes with master as the
                // connection's current database.
                string update_SQL = StringTable.ReadString(98109);
                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(update_SQL, false, null, 30);

                // One batch is built from a header string followed by one formatted fragment per
                // doctor. For example, with DoctorCount = 3 the text is header + fragment(1) +
                // fragment(2) + fragment(3), sent in a single call.
                update_SQL = StringTable.ReadString(98339);
                // Doctor numbers run from 1 through DoctorCount inclusive. If DoctorCount is zero
                // or negative, only the header text is sent.
                for (int i = 1; i <= Helpers.DoctorCount; i++)
                {
                    // string.Format puts the loop counter in place of the fragment's {0}
                    // placeholder. The fragment is read again from StringTable on each pass.
                    update_SQL += string.Format(StringTable.ReadString(98477), i);
                }
                // Because all fragments go in one batch, either the whole batch completes or an
                // exception aborts the update before the version write.
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(update_SQL, false, null, 30);

                // The third script runs only after the per-doctor batch has succeeded.
                update_SQL = StringTable.ReadString(98570);
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(update_SQL, false, null, 30);

                // ChangeDatabase switches the open connection's current database, so
                // SetDatabaseVersion works with ClinicDBPatient as the current database instead of
                // master.
                Client_Connection.ChangeDatabase("ClinicDBPatient");
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);

            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyPerDoctorUpdate
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies an update script once for each doctor. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyPerDoctorUpdate()
        {
            // This method targets version5020. Unlike the batch update, it sends a separate batch
            // for each doctor.
            Version Update_Version = version5020;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                // All per-doctor batches below run with ClinicDBPatient as the current database.
                Client_Connection.ChangeDatabase("ClinicDBPatient");

                // Doctors are handled in order 1..DoctorCount, one ExecuteBatchQuery call each. If
                // doctor k fails, doctors 1..k-1 have already been changed and the version is not
                // recorded.
                for (int i = 1; i <= Helpers.DoctorCount; i++)
                {
                    // Each script text is formatted with the doctor number i for {0}. For example,
                    // i = 2 yields the script with 2 substituted.
                    object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                        string.Format(StringTable.ReadString(99272), i), false, null, 30);
                }

                // Switching again ensures the version is written in ClinicDBPatient even if a
                // batch ran a USE statement, which in SQL Server changes the session's database
                // for later batches.
                Client_Connection.ChangeDatabase("ClinicDBPatient");
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);

            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }

        }
        #endregion

        #region ApplyUpdateWithSchemaCopy
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies an update script followed by a grant script for a doctor. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdateWithSchemaCopy()
        {
            // This method targets version5036. It runs one script in ClinicDBPatient, then one
            // grant step.
            Version Update_Version = version5036;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                Client_Connection.ChangeDatabase("ClinicDBPatient");

                // The script runs in ClinicDBPatient, chosen just above.
                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(99502), false, null, 30);

                // The grant step comes after the script, so it works on the database state the
                // script has left.
                BuildDoctorGrantScript("Doctor_01", true);

                // Re-selecting ClinicDBPatient guards the version write against a database change
                // made during the script or the grant step.
                Client_Connection.ChangeDatabase("ClinicDBPatient");
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);

            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }

        }
        #endregion

        #region ApplyUpdate5111
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 5111. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate5111()
        {
            // This method targets version5111. It runs several ordered steps in ClinicDBPatient:
            // the main script, a per-doctor view script, a pairwise script for every two distinct
            // doctors, a fix script, a grant step and a final script.
            Version Update_Version = version5111;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();
                Client_Connection.ChangeDatabase("ClinicDBPatient");

                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5111, false, null, 30);

                // The view script is read once and reused. Each pass builds a fresh copy through
                // Replace, so the template itself keeps its token.
                string StaticUpdate_SQL = LocalizedResources.Update_5111_AppointmentCompleteView;
                for (int i = 1; i <= Helpers.DoctorCount; i++)
                {
                    // Here __DOCTOR_NR__ is replaced by the bare number, for example "3" for i =
                    // 3. The pairwise loop below uses the "Doctor_" prefix instead.
                    out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                    StaticUpdate_SQL.Replace("__DOCTOR_NR__", i.ToString()), false, null, 30);
                }

                // The outer loop picks the doctor whose table is filled in as __VISIT_TABLE_NR__.
                for (int i = 1; i <= Helpers.DoctorCount; i++)
                {
                    // The inner loop covers every other doctor, so each ordered pair of distinct
                    // doctors runs once: n * (n - 1) batches. With three doctors that is (1,2),
                    // (1,3), (2,1), (2,3), (3,1), (3,2); with one doctor, none.
                    for (int j = 1; j <= Helpers.DoctorCount; j++)
                    {
                        // Skipping i == j leaves out a doctor paired with itself.
                        if (i == j)
                            continue;

                        // The template is read from StringTable on every pass. __VISIT_TABLE_NR__
                        // becomes "Doctor_" + i and __DOCTOR_NR__ becomes "Doctor_" + j, so i = 1
                        // and j = 2 give Doctor_1 and Doctor_2.
                        out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                            StringTable.ReadString(99781)
                            .Replace("__VISIT_TABLE_NR__", "Doctor_" + i.ToString())
                            .Replace("__DOCTOR_NR__", "Doctor_" + j.ToString()), false, null, 30);

                    }
                }

                // The fix script runs only after all per-doctor and pairwise batches have
                // succeeded.
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                            LocalizedResources.Update_5111_WarehouseFix, false, null, 30);

                // The grant target name comes from StringTable, and false is passed as the second
                // argument, unlike the calls that pass true.
                BuildDoctorGrantScript(StringTable.ReadString(42899), false);

                // The final script comes after the grant step, so it is the last change before the
                // version write.
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                            LocalizedResources.Update_5111_Lab, false, null, 30);

                // Re-selecting ClinicDBPatient guards the version write against a database change
                // made by the batches.
                Client_Connection.ChangeDatabase("ClinicDBPatient");
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);

            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate5200
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 5200. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate5200()
        {
            // This method targets version5200. After the main script and grant steps, it reads
            // rows through Client_Connection and writes changes through a second connection,
            // filling ConversionMap along the way. It then runs a closing script and more grant
            // steps.
            Version Update_Version = version5200;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();
                Client_Connection.ChangeDatabase("ClinicDBPatient");

                // The main script runs before the grant steps, so those steps see the database
                // state the script has left.
                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5200, false, null, 30);
                // Grant steps run in a fixed order. Two pass true and two pass false as the second
                // argument.
                BuildDoctorGrantScript("Doctor_01", true);
                BuildDoctorGrantScript("Doctor_02", true);
                BuildDoctorGrantScript(StringTable.ReadString(47552), false);
                BuildDoctorGrantScript("Warehouse_ItemLabel", false);

                System.Data.SqlClient.SqlCommand SqlCmd;
                System.Data.SqlClient.SqlDataReader SqlRead;
                // A second connection is needed because Client_Connection holds an open
                // SqlDataReader inside each loop. Without multiple active result sets, a
                // connection with an open reader cannot run other commands. Its current database
                // stays master, while Client_Connection is on ClinicDBPatient.
                SqlConnection Connection_toUse = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);
                Connection_toUse.Open();

                // The query runs on Client_Connection, so it sees ClinicDBPatient.
                SqlCmd = new System.Data.SqlClient.SqlCommand(StringTable.ReadString(99973), Client_Connection);
                SqlRead = SqlCmd.ExecuteReader();
                while (SqlRead.Read())
                {
                    // The (int) casts throw InvalidCastException when a column is NULL or not an
                    // int, which aborts the update before the version write.
                    var WhereToSentLocationID = (int)SqlRead[0];
                    var Unused_Column = (int)SqlRead[1]; // not used
                    var LocationType = (int)SqlRead[2];

                    // The update text gets LocationType as {0} and WhereToSentLocationID as {1}.
                    // For example, a row (7, x, 2) produces the script formatted with 2 and 7. It
                    // runs on Connection_toUse.
                    System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand(){CommandText = string.Format(StringTable.ReadString(100411)
                    , LocationType, WhereToSentLocationID), Connection = Connection_toUse };
                    int NoRows = Command.ExecuteNonQuery();
                    Command.Dispose();
                }
                // The reader must be disposed before the next command runs on Client_Connection,
                // since that connection can hold only one open reader.
                SqlRead.Dispose();
                SqlCmd.Dispose();

                // A second pass with the same row shape (ID, ignored column, type) but a different
                // query and update script.
                SqlCmd = new System.Data.SqlClient.SqlCommand(StringTable.ReadString(100623), Client_Connection);
                SqlRead = SqlCmd.ExecuteReader();
                while (SqlRead.Read())
                {
                    var WhereToSentLocationID = (int)SqlRead[0];
                    var Unused_Column = (int)SqlRead[1]; // not used
                    var LocationType = (int)SqlRead[2];

                    // Formatted as in the first pass: LocationType is {0} and
                    // WhereToSentLocationID is {1}.
                    System.Data.SqlClient.SqlCommand Command = new System.Data.SqlClient.SqlCommand(){CommandText = string.Format(StringTable.ReadString(100977)
                    , LocationType, WhereToSentLocationID), Connection = Connection_toUse };
                    int NoRows = Command.ExecuteNonQuery();
                    Command.Dispose();
                }
                SqlRead.Dispose();
                SqlCmd.Dispose();

                // This pass reads (LocationGroupID, LocationName) rows, looks up a location ID for
                // each name, and records the pairing.
                SqlCmd = new System.Data.SqlClient.SqlCommand(StringTable.ReadString(101127), Client_Connection);
                SqlRead = SqlCmd.ExecuteReader();


                // ConversionMap maps each LocationGroupID read to the location ID found for its
                // name.
                Dictionary<int, int> ConversionMap = new Dictionary<int, int>();
                while (SqlRead.Read())
                {
                    var LocationGroupID = (int)SqlRead[0];
                    // The (string) cast throws InvalidCastException on a NULL name, which aborts
                    // the update.
                    var LocationName = (string)SqlRead[1];

                    // The name is passed through EscapeSQLString before being formatted into the
                    // lookup SQL as {0}.
                    System.Data.SqlClient.SqlCommand Command_1 = new System.Data.SqlClient.SqlCommand(string.Format(StringTable.ReadString(101455)
                        ,DatabaseHelper.EscapeSQLString(LocationName)), Connection_toUse);
                    // ExecuteScalar returns null when no row matches, and Convert.ToInt32(null)
                    // gives 0, so an unmatched name maps to 0. A DBNull result throws
                    // InvalidCastException instead.
                    int Row_LocationID = Convert.ToInt32(Command_1.ExecuteScalar());
                    Command_1.Dispose();

                    // Dictionary.Add throws ArgumentException if the reader returns the same
                    // LocationGroupID twice, which aborts the update.
                    ConversionMap.Add(LocationGroupID, Row_LocationID);
                    // Both follow-up scripts get the looked-up ID as {0} and the group ID as {1},
                    // and run on Connection_toUse.
                    System.Data.SqlClient.SqlCommand Command_2 = new System.Data.SqlClient.SqlCommand(string.Format(StringTable.ReadString(101697),
                        Row_LocationID, LocationGroupID), Connection_toUse);
                    int NoRows_1 = Command_2.ExecuteNonQuery();
                    Command_2.Dispose();

                    System.Data.SqlClient.SqlCommand Command_3 = new System.Data.SqlClient.SqlCommand(string.Format(StringTable.ReadString(101833),
                        Row_LocationID, LocationGroupID), Connection_toUse);
                    int NoRows_2 = Command_3.ExecuteNonQuery();
                    Command_3.Dispose();
                }
                SqlRead.Dispose();
                SqlCmd.Dispose();

                // This pass reads names only. Each name's ID is looked up with the same lookup
                // script as the previous pass.
                SqlCmd = new System.Data.SqlClient.SqlCommand(StringTable.ReadString(101989), Client_Connection);
                SqlRead = SqlCmd.ExecuteReader();

                while (SqlRead.Read())
                {
                    var LocationName = (string)SqlRead[0];

                    System.Data.SqlClient.SqlCommand Command_1 = new System.Data.SqlClient.SqlCommand(string.Format(StringTable.ReadString(101455),
                        DatabaseHelper.EscapeSQLString(LocationName)), Connection_toUse);
                    int Row_LocationID = Convert.ToInt32(Command_1.ExecuteScalar());
                    Command_1.Dispose();

                    // The found ID is {0} and the escaped name is {1}. An unmatched name gives an
                    // ID of 0, as in the previous pass.
                    System.Data.SqlClient.SqlCommand Command_2 = new System.Data.SqlClient.SqlCommand(string.Format(StringTable.ReadString(102137),
                        Row_LocationID, DatabaseHelper.EscapeSQLString(LocationName)), Connection_toUse);
                    int NoRows_1 = Command_2.ExecuteNonQuery();
                    Command_2.Dispose();
                }
                SqlRead.Dispose();
                SqlCmd.Dispose();

                // The closing script runs on DefaultConnection, so in ClinicDBPatient, and only
                // after all reader passes are done.
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(102287), false, null, 30);

                // The Warehouse_ItemLabel and Doctor_01 grant steps run a second time, after the
                // closing script and the location group script.
                BuildDoctorGrantScript("Warehouse_ItemLabel", false);
                out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5200_LocationGroup, false, null, 30);
                BuildDoctorGrantScript("Doctor_01", true);

                // The second connection is no longer needed; Dispose also closes it.
                Connection_toUse.Dispose();

                // Re-selecting ClinicDBPatient guards the version write against a database change
                // made by the batches.
                Client_Connection.ChangeDatabase("ClinicDBPatient");
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate5300
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 5300. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate5300()
        {
            // This method targets version5300. There is no ChangeDatabase, so both the script and
            // the version write run with master as the current database.
            Version Update_Version = version5300;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5300, false, null, 30);

                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate5350
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 5350 once for each doctor. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate5350()
        {
            // This method targets version5350. The script template is repeated per doctor, and
            // everything runs with master as the current database.
            Version Update_Version = version5350;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                // The counter starts at 0 and the doctor number is i + 1, so numbers run
                // 1..DoctorCount just like the loops that start at 1.
                for (int i = 0; i < Helpers.DoctorCount; i++)
                {
                    // A token read from StringTable is replaced in the resource script by a string
                    // formatted with the doctor number. For DoctorCount = 2 this gives two
                    // batches, numbered 1 and 2.
                    object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5350.Replace(StringTable.ReadString(102795),
                        string.Format(StringTable.ReadString(102820), i + 1)), false, null, 30);
                }

                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate5351
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 5351. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate5351()
        {
            // This method targets version5351. It has the same single-script shape as the 5300
            // update, running in master.
            Version Update_Version = version5351;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_5351, false, null, 30);

                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #region ApplyUpdate6010
        ///-------------------------------------------------------------------------------------------------
        /// <summary>   Applies database update 6010, then a script for each doctor. </summary>
        ///-------------------------------------------------------------------------------------------------
        static void ApplyUpdate6010()
        {
            // This method targets version6010. It runs one resource script, then a per-doctor
            // script, all with master as the current database.
            Version Update_Version = version6010;
            LogHelper.LogMe("Update to database Version " + Update_Version.ToString(4));

            // create connection to master as we need to update it for thisupdate
            SqlConnection Client_Connection = new SqlConnection(mainDatabase.BaseConnectionString +
                ";Initial Catalog=master;User ID=" + adminPassword);

            Brividor.VelriTra.Sql.Helpers.DefaultConnection = Client_Connection;

            try
            {
                Client_Connection.Open();

                object out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_6010, false, null, 30);

                // The doctor count comes from GetDoctorCountFromRegistry here, not from
                // Helpers.DoctorCount. It is read only after the main script has succeeded.
                int Doctor_Count = GetDoctorCountFromRegistry();
                for (int i = 0; i < Doctor_Count; i++)
                {
                    // The number is 1-based, so the first pass uses doctor 1.
                    int Doctor_Number = i + 1;
                    // Within the per-doctor script, a token is replaced by a prefix string with
                    // the doctor number appended. For example, Doctor_Number = 2 gives that prefix
                    // followed by "2".
                    out_obj = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(102849)
                        .Replace(StringTable.ReadString(39163), StringTable.ReadString(39176) + Doctor_Number.ToString()), false, null, 30);
                }

                // The version is written only after the main script and every per-doctor batch
                // have completed.
                bool status = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(Update_Version, Client_Connection);
            }
            catch (Exception ex)
            {
                string Exception_String = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(Exception_String);
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + Update_Version.ToString(4) + ". Exception: " + Exception_String, ex);
            }
            finally
            {
                Client_Connection.Close();
                Client_Connection.Dispose();
            }
        }
        #endregion

        #endregion
    }
}
