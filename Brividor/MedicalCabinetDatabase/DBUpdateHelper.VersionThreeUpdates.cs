/*
 * Upgrades the medical cabinet database through a series of version steps, each a private method
 * run on its own. Each step checks for the admin password and prompts once if the shared field is
 * empty. It then builds a connection from the main database's base connection string plus that
 * password, runs one or more scripts, and records the new version with SetDatabaseVersion on that
 * same connection. Several steps repeat a script per doctor, treating doctor 1 apart from the
 * others when building table suffixes. EvaluateTotalRows replays the stored total-row formulas for
 * the billing recalculation. Failures inside each step's try block are rethrown as
 * DBUpdateFailedException, and the connection is closed and disposed in a finally block.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using Brividor.VelriTra.Sql;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Security;
using Brividor.Billing;
using Strings;
using Brividor.CommonElleliaHelpers.Sql;
#endregion

namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// Used to execute the different atomic updates needed to update the database.
    /// Updates might be the merge of different
    /// atomic updates.
    /// </summary>
    public static partial class DBUpdateHelper
    {
        #region Methods
        #region Private methods
        /// <summary>
        /// Runs the update script once for each doctor, followed by a closing script,
        /// then stores the new database version.
        /// </summary>
        private static void ApplyDoctorSchemaUpdate()
        {
            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                // The shared field is checked again after the prompt; if it is still null or
                // empty, the step stops before any connection is built.
                if (String.IsNullOrEmpty(adminPassword))
                {
                    // Thrown outside the try block, so the catch below does not wrap it again and
                    // there is no connection yet to close.
                    throw new DBUpdateFailedException(LocalizedResources
                        .NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            // The batch calls below take no connection argument, while SetDatabaseVersion gets
            // this one explicitly; the shared DefaultConnection is set to this same object before
            // it is opened.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                // Opening inside the try means a failed login, such as a wrong password, is also
                // wrapped in DBUpdateFailedException, and the finally block still disposes the
                // connection.
                connection.Open();

                string script = "";
                // The doctor count is read from the registry each time the loop condition is
                // tested; one copy of the script is built per doctor, numbered 1 to the count.
                for (int i = 0; i < GetDoctorCountFromRegistry(); i++)
                {
                    int doctorNumber = i + 1;
                    string extension = "";
                    // Doctor 1 keeps the names unsuffixed; doctor n gets a string-table separator
                    // followed by n, so doctor 3 gets that separator plus "3".
                    if (doctorNumber != 1)
                    {
                        extension = String.Concat(StringTable.ReadString(22609), doctorNumber.ToString());
                    }
                    // Each placeholder is replaced by itself plus the suffix; for doctor 1 the
                    // suffix is empty, so the text is unchanged. With two doctors the script holds
                    // the original text followed by a copy whose names carry the doctor-2 suffix.
                    script += LocalizedResources.Update_2300.Replace(StringTable.ReadString(39751), 
                        String.Concat(StringTable.ReadString(39751), extension)).Replace(StringTable.ReadString(22584), 
                        String.Concat(StringTable.ReadString(22584), extension));
                }
                // The closing text is appended once after every per-doctor copy, so the whole
                // update goes out in a single batch call.
                script += StringTable.ReadString(39794);

                Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(script);

                // Reached only if the batch returns without throwing; otherwise the catch wraps
                // the error and the version is not written.
                PropertiesHelper.SetDatabaseVersion(Update2300Version, connection);
            }
            catch (Exception e)
            {
                // Any failure in the try block (Open, the script or the version write) becomes
                // DBUpdateFailedException, with the original kept as the inner exception.
                throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs a single update script and stores the new database version.
        /// </summary>
        private static void ApplyBatchUpdate()
        {
            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                // The script here is one string-table entry run once, with no per-doctor
                // substitution.
                connection.Open();

                // Get script.
                object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(StringTable.ReadString(39897));

                // BatchUpdateVersion is written on the same connection, and only after the single
                // script has succeeded.
                bool result = PropertiesHelper.SetDatabaseVersion(
                    BatchUpdateVersion, connection);
            }
            catch (Exception e)
            {
                // Uses the same message entry as ApplyDoctorSchemaUpdate; the specific SQL or
                // connection error is carried in the inner exception.
                throw new DBUpdateFailedException(
                    StringTable.ReadString(39372), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs the update script for the first doctor and a renamed copy of it for
        /// every further doctor, then stores the new database version.
        /// </summary>
        private static void ApplyDoctorRowUpdate()
        {
            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                connection.Open();

                // The unmodified script serves doctor 1, so the loop below starts at index 1 and
                // only adds copies for doctors 2 and up.
                string script = LocalizedResources.Update_2302;
                // With three doctors in the registry the loop runs for i = 1 and i = 2, appending
                // copies numbered 2 and 3.
                for (int i = 1; i < GetDoctorCountFromRegistry(); i++)
                {
                    // Each token is replaced by a different string-table prefix followed by the
                    // doctor number, unlike the token-plus-suffix scheme in
                    // ApplyDoctorSchemaUpdate. For i = 1, every occurrence becomes its prefix
                    // followed by "2".
                    script += LocalizedResources.Update_2302.Replace(StringTable.ReadString(22584),
                        StringTable.ReadString(40289) + (i + 1).ToString()).Replace(StringTable.ReadString(40316),
                        StringTable.ReadString(40347) + (i + 1).ToString());
                }

                // All copies run in one batch call, so a failure in any doctor's copy means the
                // version write below is skipped.
                object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(script);

                bool result = PropertiesHelper.SetDatabaseVersion(
                    Update2302Version, connection);
            }
            catch (Exception e)
            {
                throw new DBUpdateFailedException(
                    StringTable.ReadString(39372), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// For each doctor, records the IDs returned before and after running the update
        /// script and stores the correlation between the new and the original IDs.
        /// </summary>
        private static void MigrateDoctorRecords()
        {
            // Logged before the password check, so the log shows this step was entered even if the
            // prompt aborts it.
            LogHelper.LogMe(StringTable.ReadString(40376));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                connection.Open();

                // Each doctor is handled as a full cycle: read the IDs, run the script, read the
                // IDs again, then write the correlation.
                for (int i = 0; i < GetDoctorCountFromRegistry(); i++)
                {
                    // The query template has a {0} placeholder for the doctor suffix; the same
                    // entry is used before and after the script, so both ID lists come from the
                    // same table.
                    string query = StringTable.ReadString(40425);

                    // Doctor 1 gets an empty suffix; doctor 2 gets the separator entry followed by
                    // "2".
                    int doctorNumber = i + 1;
                    string extension = "";
                    if (doctorNumber != 1)
                    {
                        extension = String.Concat(StringTable.ReadString(22609), doctorNumber.ToString());
                    }
                    query = String.Format(query, extension);

                    // Record the IDs before the update.
                    SqlCommand command = new SqlCommand(query);
                    command.Connection = connection;
                    List<int> originalMedFolderIDs = new List<int>();
                    // Each row's ID column is cast straight to int; a null or non-int value
                    // throws, and the outer catch turns that into a failed update.
                    SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        originalMedFolderIDs.Add((int)reader[StringTable.ReadString(40516)]);
                    }
                    // The reader is closed before the batch runs on the same connection, since a
                    // SqlConnection normally allows only one open data reader at a time.
                    reader.Close();
                    reader.Dispose();
                    command.Dispose();

                    // Run update script.
                    string script = LocalizedResources.Update_2303.Replace(
                        StringTable.ReadString(39407), extension);
                    // Update_2303 has one token replaced by the suffix; for doctor 1 that token is
                    // simply removed.
                    Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(script);

                    // Record the IDs after the update.
                    string query2 = StringTable.ReadString(40425);

                    // The second query is built from the same entry and suffix as the first, so it
                    // reads the same column from the same table after the script.
                    query2 = String.Format(query2, extension);

                    SqlCommand command2 = new SqlCommand(query2);
                    command2.Connection = connection;
                    List<int> newMedFolderIDs = new List<int>();
                    SqlDataReader reader2 = command2.ExecuteReader();
                    while (reader2.Read())
                    {
                        // Filled in the order the reader returns rows; this order is what pairs
                        // each new ID with an original one below.
                        newMedFolderIDs.Add((int)reader2[StringTable.ReadString(40516)]);
                    }
                    reader2.Close();
                    reader2.Dispose();
                    command2.Dispose();

                    // The lists are paired by position: the j-th ID read before the script goes
                    // with the j-th ID read after it. This needs both reads in the same order and
                    // at least as many new IDs as original ones. Originals [5, 9] and new IDs
                    // [101, 102] give one statement pairing 101 with 5 and one pairing 102 with 9.
                    string correlationScript = "";
                    for (int j = 0; j < originalMedFolderIDs.Count; j++)
                    {
                        // Add script to corrolate original med folder IDs with new ones.
                        correlationScript += 
                            String.Format(StringTable.ReadString(40533), extension,
                            newMedFolderIDs[j],
                            originalMedFolderIDs[j]);
                    }

                    // When the doctor has no original rows, correlationScript stays empty and is
                    // still passed on.
                    Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(correlationScript);
                }

                // Written once, after the loop has finished for every doctor.
                PropertiesHelper.SetDatabaseVersion(DoctorRecordsVersion, connection);
            }
            catch (Exception e)
            {
                throw new DBUpdateFailedException(StringTable.ReadString(39372), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Executes a single command and stores the new database version.
        /// </summary>
        private static void ApplyNonQueryUpdate()
        {
            // Logs the start of this step before the password check.
            LogHelper.LogMe(StringTable.ReadString(40695));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);

            // DefaultConnection is not assigned in this step; the only statement runs through a
            // SqlCommand bound directly to this connection.
            try
            {
                connection.Open();

                SqlCommand cmd = new SqlCommand(StringTable.ReadString(40744), 
                    connection);
                // The statement is a single string-table entry executed once, with no per-doctor
                // substitution.
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // NonQueryUpdateVersion is stored only after ExecuteNonQuery returns without an
                // exception.
                bool result = PropertiesHelper.SetDatabaseVersion(
                    NonQueryUpdateVersion, connection);
            }
            catch (Exception e)
            {
                throw new DBUpdateFailedException(
                    StringTable.ReadString(39372), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs the update script for each doctor and recalculates the stored totals
        /// from their serialized total rows.
        /// </summary>
        private static void RecalculateBillingTotals()
        {
            // Logs the start of the billing recalculation before the password check.
            LogHelper.LogMe(StringTable.ReadString(41081));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            // Read directly from the registry, defaulting to 1 when the value name is absent. The
            // cast throws if the stored value is not an int; because this runs before the try,
            // such an error escapes without being wrapped.
            int doccount = (int)Registry.GetValue(Helpers.baseRegistryKey, StringTable.ReadString(15056), 1); 

            try
            {
                connection.Open();

                // j runs from 1 to doccount inclusive, so there is exactly one pass when doccount
                // is 1.
                for (int j = 1; j <= doccount; j++)
                {
                    string tableExtension = null;
                    string mfIDFieldExtension = null;

                    // Doctor 1 uses fixed table and ID-field extensions from the string table;
                    // doctor j uses a prefix followed by j, so doctor 2 gets each prefix plus "2".
                    if (j == 1)
                    {
                        tableExtension = StringTable.ReadString(41130);
                        mfIDFieldExtension = StringTable.ReadString(41141);
                    }
                    else
                    {
                        tableExtension = String.Concat(StringTable.ReadString(41160), j.ToString());
                        mfIDFieldExtension = String.Concat(StringTable.ReadString(41173), j.ToString());
                    }

                    // The Update_3330 script runs on this doctor's table before any rows are read,
                    // so the select and the updates below run against the table as that script
                    // leaves it.
                    Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_3330.Replace(
                        StringTable.ReadString(41194), tableExtension));

                    SqlDataReader reader = null;
                    // rowID_CustomSplit sums the amounts per row ID, and rowID_Operation keeps the
                    // serialized total-row list from the first entry seen for that ID.
                    Dictionary<int, double> rowID_CustomSplit = new Dictionary<int, double>();
                    Dictionary<int, byte[]> rowID_Operation = new Dictionary<int, byte[]>();

                    // A fixed culture from the string table formats the doubles written back, so
                    // the decimal separator in the SQL does not depend on the machine's regional
                    // settings.
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(StringTable.ReadString(41209));
                    // Turns each stored byte array back into a List<TotalRow>; one instance is
                    // reused for every row of this doctor.
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binForm = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

                    try
                    {
                        // The select gets the table extension and the ID-field extension for its
                        // two placeholders.
                        SqlCommand cmd = new SqlCommand(String.Format(StringTable.ReadString(41220), tableExtension,
                            mfIDFieldExtension));
                        cmd.Connection = connection;
                        reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Per-row try: a row whose ID, byte array or amount cannot be cast,
                            // such as a DBNull value, is skipped by the empty catch. If the
                            // byte-array cast fails for a new ID, that ID stays in
                            // rowID_CustomSplit with no entry in rowID_Operation, so the lookup
                            // below throws and the ID is skipped there too.
                            try
                            {
                                // Might be null
                                int rowID = (int)reader[StringTable.ReadString(41412)];

                                // Several entries may share the same row ID.
                                if (!rowID_CustomSplit.ContainsKey(rowID))
                                {
                                    rowID_CustomSplit.Add(rowID, 0);
                                    rowID_Operation.Add(rowID, (byte[])reader[StringTable.ReadString(41425)]);
                                }

                                // Each amount is rounded to two places before it is added, so rows
                                // of 10.004 and 5.006 add 10.00 and 5.01, about 15.01 in total.
                                double totalCents = Math.Round((double)reader[StringTable.ReadString(41444)], 2);
                                rowID_CustomSplit[rowID] += totalCents;
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // reader is still null if the command fails before ExecuteReader returns,
                        // hence the check before closing.
                        if (reader != null)
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                    }

                    // Each distinct row ID gets one recalculation and one update statement.
                    foreach (KeyValuePair<int, double> pair in rowID_CustomSplit)
                    {
                        try
                        {
                            // Feasable some Operation datatypes are null 
                            // (e.g. bill has no total rows).
                            System.IO.MemoryStream stream = new System.IO.MemoryStream(rowID_Operation[pair.Key]);
                            // The cast requires a List<TotalRow>; any other deserialized type
                            // throws and this row ID is skipped by the catch below.
                            List<TotalRow> op = 
                                (List<TotalRow>)binForm.Deserialize(stream);
                            
                            stream.Dispose();

                            // Filter calculation through total rows to get actual price.
                            double calculatedTotal = EvaluateTotalRows(pair.Value, op);
                            // The recalculated total is rounded to two places again before it is
                            // written.
                            calculatedTotal = Math.Round(calculatedTotal, 2);

                            // The update entry receives four values: the table extension, the
                            // summed amount and the recalculated total (both formatted with the
                            // fixed culture), and the row ID. A failure here skips only this row
                            // ID.
                            object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(String.Format(
                                StringTable.ReadString(41471), 
                                new object[] { tableExtension, 
                                pair.Value.ToString(ci), 
                                calculatedTotal.ToString(ci), 
                                pair.Key}));
                        }
                        catch
                        {
                        }
                    }
                }

                // Failures in the select and in each row are swallowed above, so reaching this
                // point needs only the connection and each doctor's Update_3330 script to succeed.
                bool result = PropertiesHelper.SetDatabaseVersion(Update3330Version, 
                    connection);
            }
            catch (Exception e)
            {
                // This step reports failure with its own message entry rather than the one shared
                // by the earlier steps.
                throw new DBUpdateFailedException(StringTable.ReadString(41609), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Calculate total from total rows (custom calculation).
        /// </summary>
        private static double EvaluateTotalRows(double originalTotal, 
            List<TotalRow> rows)
        {
            // Starts at the original amount, so an empty row list returns originalTotal unchanged.
            double runningTotal = originalTotal;
            int row = 1;
            double firstOperand;
            double secondOperand;

            // Index 0 is the original amount.
            double[] totalRowComputaion = new double[rows.Count + 1];
            
            // Slot 0 holds the original amount and slot k the result of the k-th row, so a row can
            // refer to the original or to any earlier result. With an original of 100, a row
            // taking slot 0 with Percent and a custom value of 10 gives 10 in slot 1. A next row
            // taking slot 0 Subtraction slot 1 gives 90. An index pointing at a later row reads 0,
            // because that slot is not filled yet.
            totalRowComputaion[0] = originalTotal;
            
            foreach (TotalRow totalRow in rows)
            {
                // An index of -1 means the row's CustomValue is used instead of a slot; if both
                // indexes are -1, both operands equal CustomValue.
                if (totalRow.FirstOperandRowIndex == -1)
                {
                    firstOperand = totalRow.CustomValue;
                }
                else
                {
                    firstOperand = totalRowComputaion[totalRow.FirstOperandRowIndex];
                }

                if (totalRow.SecondOperandRowIndex == -1)
                {
                    secondOperand = totalRow.CustomValue;
                }
                else
                {
                    secondOperand = totalRowComputaion[totalRow.SecondOperandRowIndex];
                }

                // An OperationToPerform not listed here leaves runningTotal at the previous row's
                // result, which is then stored again in this row's slot.
                switch (totalRow.OperationToPerform)
                {
                    // The result is just the second operand, so a row whose second index is -1
                    // sets the total to its CustomValue.
                    case Operation.None:
                        runningTotal = secondOperand;
                        break;
                    case Operation.Addiction:
                        runningTotal = firstOperand + secondOperand;
                        break;
                    case Operation.Subtraction:
                        runningTotal = firstOperand - secondOperand;
                        break;
                    // Dividing by a zero operand follows double arithmetic and gives Infinity or
                    // NaN, not an exception.
                    case Operation.Division:
                        runningTotal = firstOperand / secondOperand;
                        break;
                    case Operation.Multiplication:
                        runningTotal = firstOperand * secondOperand;
                        break;
                    case Operation.Power:
                        runningTotal = (Double)Math.Pow(firstOperand, secondOperand);
                        break;
                    case Operation.Percent:
                        // Takes secondOperand percent of firstOperand, so 200 with 15 gives 30.
                        runningTotal = firstOperand * (secondOperand / 100);
                        break;
                }

                // Store the partial total.
                totalRowComputaion[row++] = runningTotal;
            }

            // The result is the last row's value, not a sum over the rows.
            return runningTotal;
        }

        /// <summary>
        /// Runs the 3.200 update script and stores the new database version.
        /// </summary>
        private static void ApplyUpdate3200()
        {
            // Logs the start of the 3.200 step before the password check.
            LogHelper.LogMe(StringTable.ReadString(40869));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                connection.Open();

                // Update_3200 runs once as a single batch, with no per-doctor substitution.
                object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                    LocalizedResources.Update_3200);

                // Update3200Version is written on the admin connection after the script has
                // succeeded.
                bool result = PropertiesHelper.SetDatabaseVersion(Update3200Version, 
                    connection);
            }
            catch (Exception e)
            {
                // This step has its own failure message entry; the script or connection error is
                // kept as the inner exception.
                throw new DBUpdateFailedException(StringTable.ReadString(40918), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs the 3.210 update script and stores the new database version.
        /// </summary>
        private static void ApplyUpdate3210()
        {
            // Logs the start of the 3.210 step before the password check.
            LogHelper.LogMe(StringTable.ReadString(40975));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                connection.Open();

                // Update_3210 runs once with no per-doctor substitution, through the
                // DefaultConnection set above.
                object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                    LocalizedResources.Update_3210);

                // Update3210Version is stored only after the script batch returns without
                // throwing.
                PropertiesHelper.SetDatabaseVersion(Update3210Version, 
                    connection);
            }
            catch (Exception e)
            {
                // Wrapped with this step's own message entry, separate from the 3.200 step's
                // entry.
                throw new DBUpdateFailedException(StringTable.ReadString(41024), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs the 3.420 tasks script for each doctor, then the users script, and
        /// stores the new database version.
        /// </summary>
        private static void ApplyUpdate3420()
        {
            // Logs the start of the 3.420 step before the password check.
            LogHelper.LogMe(StringTable.ReadString(41666));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            // Get number of doctor directories (not really doctors)
            int doctorCount = 
                (int)Registry.GetValue(Helpers.baseRegistryKey, 
                StringTable.ReadString(15056), 1);

            try
            {
                connection.Open();

                // sub runs from 1 to doctorCount inclusive; each pass runs the tasks script with
                // three tokens replaced.
                for (int sub = 1; sub <= doctorCount; sub++)
                {
                    string tableExtension = null;
                    string oldTableExtension = null;
                    string toReplace = null;

                    // First doctor has no extension.
                    if (sub == 1)
                    {
                        // Doctor 1 uses fixed entries: the new table extension, the old extension
                        // also used for doctor 1 in RecalculateBillingTotals, and a replacement
                        // value that ApplyDoctorSchemaUpdate uses as a token.
                        tableExtension = StringTable.ReadString(41715);
                        oldTableExtension = StringTable.ReadString(41130);
                        toReplace = StringTable.ReadString(22584);
                    }
                    else
                    {
                        // For sub of 2 or more, each value is a prefix followed by sub, so sub = 3
                        // gives each prefix plus "3"; the old-extension prefix is the one
                        // RecalculateBillingTotals uses for doctors after the first.
                        tableExtension = String.Concat(StringTable.ReadString(41738), sub.ToString());
                        oldTableExtension = String.Concat(StringTable.ReadString(41160), sub.ToString());
                        toReplace = String.Concat(StringTable.ReadString(40289), sub.ToString());
                    }

                    // The three Replace calls run in sequence, each on the previous result, so
                    // text inserted by an earlier replacement can be matched again by a later
                    // token.
                    object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                        LocalizedResources.Update_3420_Tasks.Replace(StringTable.ReadString(41763), tableExtension).
                        Replace(StringTable.ReadString(41194), oldTableExtension).
                        Replace(StringTable.ReadString(41790), toReplace));
                }

                // The users script runs once, after every per-doctor task script has succeeded,
                // with no per-doctor substitution.
                object returnValue2 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                    LocalizedResources.Update_3420_Users);

                // The version is written only after both the per-doctor task scripts and the users
                // script have completed.
                bool result = PropertiesHelper.SetDatabaseVersion(Update3420Version,
                    connection);
            }
            catch (Exception e)
            {
                // This step's own message entry wraps any failure from Open, the scripts or the
                // version write.
                throw new DBUpdateFailedException(StringTable.ReadString(41819), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }

        /// <summary>
        /// Runs the 3.530 update script for each doctor and stores the new database version.
        /// </summary>
        private static void ApplyUpdate3530()
        {
            // Logs the start of the 3.530 step before the password check.
            LogHelper.LogMe(StringTable.ReadString(41876));

            // Ensure we have the user's password.
            if (String.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();
                if (String.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(
                        LocalizedResources.NoAdminPasswordString);
                }
            }

            // Use only master database connection.
            SqlConnection connection = new SqlConnection(
                mainDatabase.BaseConnectionString + StringTable.ReadString(36110) + 
                adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            // Get number of doctor directories (not really doctors)
            int doctorCount = 
                (int)Registry.GetValue(Helpers.baseRegistryKey, 
                StringTable.ReadString(15056), 1);

            try
            {
                connection.Open();

                // One pass per doctor directory counted in the registry, from 1 to doctorCount
                // inclusive.
                for (int sub = 1; sub <= doctorCount; sub++)
                {
                    string tableExtension = null;

                    // First doctor has no extension.
                    if (sub == 1)
                    {
                        // Uses the same table-extension entries as ApplyUpdate3420, so both steps
                        // address the same per-doctor table names.
                        tableExtension = StringTable.ReadString(41715);
                    }
                    else
                    {
                        tableExtension = String.Concat(StringTable.ReadString(41738), sub.ToString());
                    }

                    // Only one token is replaced in Update_3530, and each doctor's copy runs as
                    // its own batch call, unlike the single combined batch in
                    // ApplyDoctorSchemaUpdate.
                    object returnValue = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(
                        LocalizedResources.Update_3530.Replace(StringTable.ReadString(41763), tableExtension));
                }

                // Written after every doctor's script has run; a failure for any doctor throws
                // first, so the version is not written.
                bool result = PropertiesHelper.SetDatabaseVersion(Update3530Version,
                    connection);
            }
            catch (Exception e)
            {
                // Wrapped with this step's own message entry; the inner exception shows which
                // script or connection call failed.
                throw new DBUpdateFailedException(StringTable.ReadString(41925), e);
            }
            finally
            {
                connection.Close();
                connection.Dispose();
            }
        }
        #endregion
        #endregion
    }
}
