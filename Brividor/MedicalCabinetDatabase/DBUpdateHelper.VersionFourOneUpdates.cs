/*
 * Moves the medical cabinet database forward through several schema versions, with one private
 * method per target version held in a DBUpdateHelper version field. Every method follows the same
 * path. It logs the target version and makes sure the shared static admin password is set,
 * prompting once and failing otherwise. It then opens a SQL connection built from the main
 * database's base connection string plus that password, runs one or more batch scripts, and only
 * then records the new version through PropertiesHelper. Scripts that touch per-table objects are
 * expanded from a resource template once for each table counted in the registry. Any failure
 * inside the try block is logged and rethrown as DBUpdateFailedException, and the connection is
 * closed and disposed in the finally block.
 */
using Brividor.CommonElleliaHelpers.Sql;
namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Builds one combined script from the task-disabling template, with one copy per table,
        /// and runs it as a single batch, so a failure anywhere means the version is not saved.
        /// </summary>
        private static void ApplyTaskDisablingUpdate()
        {
            System.Version newdbversion = DBUpdateHelper.UpdateVersion4122; //defines the new values to store into the DB if the current version is the expected one

            LogHelper.LogMe(Strings.StringTable.ReadString(43018) + newdbversion.ToString(4)); //logs that the function has been called

            // The password may already be filled in by the caller; prompting happens at most once
            // here, and an empty result after the prompt stops the update before any connection is
            // made.
            if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword)) //should be already set by the executing program
            {
                DBUpdateHelper.PromptForAdminPassword();
                if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword))
                {
                    throw new DBUpdateFailedException(Strings.LocalizedResources.NoAdminPasswordString);
                }
            }

            //also should have been set from the executing program
            System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(DBUpdateHelper.mainDatabase.BaseConnectionString + Strings.StringTable.ReadString(36110) + DBUpdateHelper.adminPassword);
            // Set before opening so the batch helper, which is called below without a connection
            // argument, is handed this admin connection as its default.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = c;

            // Number of numbered tables to update; when the registry value is absent, the default
            // of 1 means only the first, unsuffixed table is handled.
            int tablescount = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, Strings.StringTable.ReadString(15056), 1);
            try
            {
                c.Open();
                #region The query
                // Header string that opens the combined script; the per-table segments are
                // appended after it.
                string query = Strings.StringTable.ReadString(44724);
                for (int i = 1; i <= tablescount; i++)
                {
                    string t = Strings.LocalizedResources.Update_4122_TaskDisabling;
                    // The first table has no number in its name, so the placeholder is simply
                    // removed; later tables get the suffix string followed by their number. With
                    // tablescount 3 the template is emitted three times: once with the placeholder
                    // removed, then with the suffix plus "2", then with the suffix plus "3".
                    if (i == 1)
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), "");
                    }
                    else
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), Strings.StringTable.ReadString(22609) + i.ToString());
                    }

                    // Each expanded copy is appended after the separator string, so the combined
                    // text is the header followed by tablescount segments.
                    query = query + Strings.StringTable.ReadString(15194) + t;
                }
                #endregion

                object o = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false, null);
                // Reached only if the batch did not throw, so the stored version advances only
                // after the script has run.
                bool versionsaved = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(newdbversion, c); //update dbversion
            }
            catch (System.Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + newdbversion.ToString(4), ex);
            }
            finally
            {
                // Runs on success and failure alike, so the admin connection does not outlive this
                // method once the try block has been entered.
                c.Close();
                c.Dispose();
            }
        }

        /// <summary>
        /// Runs a single fixed script with no per-table expansion, then saves the new version on
        /// the same connection.
        /// </summary>
        private static void ApplyUpdate4131()
        {
            System.Version newdbversion = DBUpdateHelper.UpdateVersion4131; //defines the new values to store into the DB if the current version is the expected one

            LogHelper.LogMe(Strings.StringTable.ReadString(43018) + newdbversion.ToString(4)); //logs that the function has been called

            if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword)) //should be already set by the executing program
            {
                DBUpdateHelper.PromptForAdminPassword();
                if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword))
                {
                    throw new DBUpdateFailedException(Strings.LocalizedResources.NoAdminPasswordString);
                }
            }

            //also should have been set from the executing program
            System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(DBUpdateHelper.mainDatabase.BaseConnectionString + Strings.StringTable.ReadString(36110) + DBUpdateHelper.adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = c;

            int tablescount = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, Strings.StringTable.ReadString(15056), 1);
            try
            {
                c.Open();

                object o = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(Strings.LocalizedResources.Update_4131, false, null);
                bool versionsaved = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(newdbversion, c);
            }
            catch (System.Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + newdbversion.ToString(4), ex);
            }
            finally
            {
                c.Close();
                c.Dispose();
            }
        }

        /// <summary>
        /// Unlike the combined-batch updates, each table's script is executed as its own batch. If
        /// table 2 of 3 fails, table 1's script has already run, the version is not saved and the
        /// exception is wrapped below.
        /// </summary>
        private static void ApplyUpdate4200()
        {
            System.Version newdbversion = DBUpdateHelper.UpdateVersion4200; //defines the new values to store into the DB if the current version is the expected one

            LogHelper.LogMe(Strings.StringTable.ReadString(43018) + newdbversion.ToString(4)); //logs that the function has been called

            if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword)) //should be already set by the executing program
            {
                DBUpdateHelper.PromptForAdminPassword();
                if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword))
                {
                    throw new DBUpdateFailedException(Strings.LocalizedResources.NoAdminPasswordString);
                }
            }

            //also should have been set from the executing program
            System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(DBUpdateHelper.mainDatabase.BaseConnectionString + Strings.StringTable.ReadString(36110) + DBUpdateHelper.adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = c;

            int tablescount = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, Strings.StringTable.ReadString(15056), 1);
            try
            {
                c.Open();

                for (int i = 0; i < tablescount; i++)
                {
                    string query = Strings.LocalizedResources.Update_4200;
                    if (i == 0)
                    {
                        query = query.Replace(Strings.StringTable.ReadString(39407), "");
                    }
                    else
                    {
                        // The loop index is zero-based while table numbers start at 1, so i = 1
                        // produces the suffix plus "2", matching the naming used by the one-based
                        // loops.
                        query = query.Replace(Strings.StringTable.ReadString(39407), Strings.StringTable.ReadString(22609) + (i + 1 /*Being base 1*/ ).ToString());
                    }

                    // One execution per table, all on the default connection set above.
                    object o = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false, null);
                }

                // Saved after the loop finishes, so every table's batch must have succeeded first.
                bool versionsaved = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(newdbversion, c); //update dbversion
            }
            catch (System.Exception ex)
            {
                string msg = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(msg);
                // Here the formatted exception text is also appended to the thrown message after
                // the separator string, so the caller sees the details without reading the log.
                throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + newdbversion.ToString(4) + Strings.StringTable.ReadString(15194) + msg, ex);
            }
            finally
            {
                c.Close();
                c.Dispose();
            }
        }

        /// <summary>
        /// Runs two per-table scripts built from two templates; the first must succeed, while the
        /// second is attempted but its failure does not stop the version from being saved.
        /// </summary>
        private static void ApplyUpdate4129()
        {
            System.Version newdbversion = DBUpdateHelper.UpdateVersion4129; //defines the new values to store into the DB if the current version is the expected one

            LogHelper.LogMe(Strings.StringTable.ReadString(43018) + newdbversion.ToString(4)); //logs that the function has been called

            if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword)) //should be already set by the executing program
            {
                DBUpdateHelper.PromptForAdminPassword();
                if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword))
                {
                    throw new DBUpdateFailedException(Strings.LocalizedResources.NoAdminPasswordString);
                }
            }

            //also should have been set from the executing program
            System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(DBUpdateHelper.mainDatabase.BaseConnectionString + Strings.StringTable.ReadString(36110) + DBUpdateHelper.adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = c;

            int tablescount = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, Strings.StringTable.ReadString(15056), 1);
            try
            {
                c.Open();
                #region The query
                string query = Strings.StringTable.ReadString(44724);
                for (int i = 1; i <= tablescount; i++)
                {
                    string t = Strings.LocalizedResources.Update_4129;
                    // Table 1 gets the placeholder replaced with an empty string, as in the
                    // other updates.
                    if (i == 1)
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), "");
                    }
                    else
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), Strings.StringTable.ReadString(22609) + i.ToString());
                    }

                    query = query + Strings.StringTable.ReadString(15194) + t;
                }
                #endregion

                // The first combined batch; an exception here skips the second script and the
                // version save, and goes to the outer catch.
                object o = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false, null);

                #region the second query
                // The header is reassigned so the second script starts fresh instead of extending
                // the first one.
                query = Strings.StringTable.ReadString(44724);
                for (int i = 1; i <= tablescount; i++)
                {
                    string t = Strings.LocalizedResources.Update_4129b;
                    if (i == 1)
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), "");
                    }
                    else
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), Strings.StringTable.ReadString(22609) + i.ToString());
                    }

                    query = query + Strings.StringTable.ReadString(15194) + t;
                }
                #endregion
                // Any exception from this second batch is absorbed without logging, so the method
                // goes on to save the version whatever its outcome.
                try
                {
                    object Unsetting = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false, null);
                }
                catch
                {
                }

                // Reached even when the second batch failed, because its exception was absorbed
                // above.
                bool versionsaved = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(newdbversion, c); //update dbversion
            }
            catch (System.Exception ex)
            {
                LogHelper.LogMe(LogHelper.FormatTextualException(ex));
                throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + newdbversion.ToString(4), ex);
            }
            finally
            {
                c.Close();
                c.Dispose();
            }
        }

        /// <summary>
        /// Builds one batch from a different header string and runs it once for all tables, using
        /// the same zero-based loop as the 4200 update.
        /// </summary>
        private static void ApplyUpdate4201()
        {
            System.Version newdbversion = DBUpdateHelper.UpdateVersion4201; //defines the new values to store into the DB if the current version is the expected one

            LogHelper.LogMe(Strings.StringTable.ReadString(43018) + newdbversion.ToString(4)); //logs that the function has been called

            if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword)) //should be already set by the executing program
            {
                DBUpdateHelper.PromptForAdminPassword();
                if (string.IsNullOrEmpty(DBUpdateHelper.adminPassword))
                {
                    throw new DBUpdateFailedException(Strings.LocalizedResources.NoAdminPasswordString);
                }
            }

            //also should have been set from the executing program
            System.Data.SqlClient.SqlConnection c = new System.Data.SqlClient.SqlConnection(DBUpdateHelper.mainDatabase.BaseConnectionString + Strings.StringTable.ReadString(36110) + DBUpdateHelper.adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = c;

            int tablescount = (int)Microsoft.Win32.Registry.GetValue(Helpers.baseRegistryKey, Strings.StringTable.ReadString(15056), 1);
            try
            {
                c.Open();
                #region The query
                string query = Strings.StringTable.ReadString(44882);
                for (int i = 0; i < tablescount; i++)
                {
                    string t = Strings.LocalizedResources.Update_4201;
                    if (i == 0)
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), "");
                    }
                    else
                    {
                        t = t.Replace(Strings.StringTable.ReadString(39407), Strings.StringTable.ReadString(22609) + (i + 1/*begin base 1*/).ToString());
                    }
                    // No separator is inserted here, unlike the other per-table builders; the
                    // segments follow the header back to back.
                    query = query + t;
                }
                #endregion

                // One batch covers all tables; the version is saved only if it runs without
                // throwing.
                object o = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false, null);
                bool versionsaved = Brividor.CommonElleliaHelpers.Sql.PropertiesHelper.SetDatabaseVersion(newdbversion, c);
            }
            catch (System.Exception ex)
            {
                string msg = LogHelper.FormatTextualException(ex);
                LogHelper.LogMe(msg);
                // As in the 4200 update, the formatted exception text is carried in the thrown
                // message as well as written to the log.
                throw new DBUpdateFailedException(Strings.LocalizedResources.WhileUpdatingString + newdbversion.ToString(4) + Strings.StringTable.ReadString(15194) + msg, ex);
            }
            finally
            {
                c.Close();
                c.Dispose();
            }
        }
    }
}
