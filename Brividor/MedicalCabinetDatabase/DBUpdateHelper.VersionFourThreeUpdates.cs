/*
 * Database upgrade steps, one private static method per target version, plus two small helpers:
 * one parses the integer after an underscore, the other reads sticky-note settings stored as
 * serialized binary. Each step follows the same path. It logs the target version, makes sure an
 * admin password is set, and builds an sa connection to the main database. It then points the
 * shared default connection at that connection and reads the table count from the registry. Inside
 * a try it opens the connection, builds one SQL batch (often one statement per numbered table),
 * runs it, and only then stores the new version. Any failure is logged and rethrown as
 * DBUpdateFailedException, and the finally block always closes and disposes the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Brividor.VelriTra;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;
using Brividor.RichEditorControls.StickyNotes;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra.Sql;
using Brividor.ClientListingControlLibrary;
using Strings;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        /// <summary>
        /// Returns the integer after the first underscore: for "table_12", IndexOf gives 5, so
        /// parsing starts at 6 and yields 12. With no underscore IndexOf is -1, so the whole string
        /// is parsed ("42" gives 42). A tail that is not a number makes int.Parse throw
        /// FormatException.
        /// </summary>
        static int ParseTrailingInt(string path)
        {
            int dbLength = path.IndexOf('_') + 1;

            return int.Parse(path.Substring(dbLength));
        }

        /// <summary>
        /// Collects the settings of every row matching both ids, where each non-null blob holds a
        /// whole serialized list, and concatenates the lists in read order. The connection must
        /// already be open; this method neither opens nor closes it. No matching rows gives an
        /// empty list.
        /// </summary>
        static List<StickyNoteSettings> LoadStickyNotes(int dateRowId, int patchId, SqlConnection connection)
        {
            // The ids go in as typed parameters rather than being pasted into the SQL text.
            SqlCommand command = new SqlCommand("SELECT stickyNotes FROM [sticky notes] WHERE rowId =@db_rowId AND patchId = @db_patchId;", connection);
            command.Parameters.Add("@db_rowId", SqlDbType.Int).Value = dateRowId;
            command.Parameters.Add("@db_patchId", SqlDbType.Int).Value = patchId;
            List<StickyNoteSettings> stickyNoteSettings = new List<StickyNoteSettings>();

            MemoryStream fileStream = null;
            BinaryFormatter formatter = new BinaryFormatter();

            SqlDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        fileStream = new MemoryStream((byte[])reader[0]);

                        stickyNoteSettings.AddRange((List<StickyNoteSettings>)formatter.Deserialize(fileStream));

                        fileStream.Dispose();
                    }
                }

                return stickyNoteSettings;
            }

            catch
            {
                // Any failure, including a blob that deserializes to another type, returns null
                // rather than the rows read so far, so callers have to tell null apart from an
                // empty list.
                return null;
            }

            finally
            {
                // The reader is still null when ExecuteReader itself threw, so it is disposed only
                // if it was created.
                if (reader != null)
                {
                    reader.Dispose();
                }

                command.Dispose();
            }
        }
        
        private static void UpgradeTo4300WithPresets()
        {
            Version newVersion = version4300;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            // The step goes on only if adminPassword is non-empty after the prompt. Because it is
            // a static field, a password entered here is kept for the steps that run after this
            // one.
            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            // The connection logs in as sa with the admin password and selects the main database
            // through Initial Catalog.
            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            // ExecuteBatchQuery runs on this shared default connection, so it is set before any
            // batch. After the finally block it refers to a disposed connection until the next
            // step replaces it.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            // Registry.GetValue returns the default 1 when the value name is missing, but null
            // when the key itself is missing. A null, or a value that is not a DWORD, makes the
            // int cast throw before the try, so that error is neither logged nor wrapped.
            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            // The query is declared outside the try so the catch can log whatever part of the
            // batch was built before the failure.
            string query = "";

            try
            {
                dbConnection.Open();

                query = LocalizedResources.Update_4300;

                SqlCommand readCommand = new SqlCommand("SELECT patientControls FROM [patient controls table];", dbConnection);

                // This reader uses the same connection the batch later runs on. Unless multiple
                // active result sets are enabled, a connection allows one open reader, which is
                // why the reader is disposed before ExecuteBatchQuery.
                SqlDataReader reader = readCommand.ExecuteReader();

                BinaryFormatter formatter = new BinaryFormatter();

                Dictionary<TextPresetTypes, List<string>> addedValues = new Dictionary<TextPresetTypes, List<string>>();

                // One list per preset type is created by casting 0 to Length-1 to the enum. This
                // relies on the enum values running from 0 with no gaps, since the lookups below
                // use the same casts.
                for (int i = 0; i < Enum.GetValues(typeof(TextPresetTypes)).Length; i++)
                {
                    addedValues.Add((TextPresetTypes)i, new List<string>());
                }


                while (reader.Read())
                {
                    object val = reader[0];

                    if (val != null && val != DBNull.Value)
                    {
                        MemoryStream fileStream = new MemoryStream((byte[])val);

                        ClientControlOptions options = (ClientControlOptions)formatter.Deserialize(fileStream);

                        fileStream.Dispose();

                        // dictionaryPos is both the preset type and the target table name, so
                        // preset value 3 inserts into a table named [3].
                        for (int dictionaryPos = 0; dictionaryPos < Enum.GetValues(typeof(TextPresetTypes)).Length; dictionaryPos++)
                        {
                            TextPresetTypes preset = (TextPresetTypes)dictionaryPos;
                            string[] stringsValues = null;

                            // An enum value with no case here leaves stringsValues null, and that
                            // preset type is skipped for this row.
                            switch (preset)
                            {
                                case TextPresetTypes.PatientNationality:
                                    stringsValues = options.NationalityPresets;
                                    break;
                                case TextPresetTypes.PatientCategory:
                                    stringsValues = options.CategoryPresets;
                                    break;
                                case TextPresetTypes.PatientReferral:
                                    stringsValues = options.ReferralPresets;
                                    break;
                                case TextPresetTypes.PatientInsuranceAsl:
                                    stringsValues = options.InsuranceAslPresets;
                                    break;
                                case TextPresetTypes.PatientInsuranceType:
                                    stringsValues = options.InsuranceTypePresets;
                                    break;
                                case TextPresetTypes.PatientInsuranceName:
                                    stringsValues = options.InsuranceNamePresets;
                                    break;
                                case TextPresetTypes.PatientProfession:
                                    stringsValues = options.ProfessionPresets;
                                    break;

                            }

                            if (stringsValues != null && stringsValues.Length > 0)
                            {
                                foreach (var item in stringsValues)
                                {
                                    if (!string.IsNullOrEmpty(item))
                                    {
                                        // The item is trimmed and escaped before the length check
                                        // and the duplicate test, so both apply to the escaped
                                        // text.
                                        string postProcessedItem = Helpers.EscapeSQLString(item.Trim());

                                        // An escaped item of 255 characters or more is cut to its
                                        // first 254, so a 300-character entry is stored as 254
                                        // characters.
                                        if (postProcessedItem.Length >= 255)
                                        {
                                            postProcessedItem = postProcessedItem.Remove(254);
                                        }

                                        // Duplicates are checked per preset type across all rows,
                                        // with exact string equality on the processed text. So "
                                        // Rome" and "Rome" count once, while "rome" is added
                                        // separately.
                                        if (!addedValues[preset].Contains(postProcessedItem))
                                        {
                                            // Each value becomes its own insert, appended after
                                            // the Update_4300 script, so the base script and all
                                            // inserts run as one batch.
                                            query += string.Format(@"insert into [{0}] (val) values ('{1}');", dictionaryPos, postProcessedItem);
                                            addedValues[preset].Add(postProcessedItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                reader.Dispose();

                readCommand.Dispose();

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                // The version is stored only after the whole batch has returned, so a failed batch
                // leaves the old version in place.
                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                // The full batch text is logged as well, including the preset values, so the
                // failing statement can be found.
                LogHelper.LogMe(query);

                // The wrapped message holds the target version and, after a line break, the
                // formatted exception, and the original exception is kept as the inner one.
                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeLoopByRegistryCount()
        {
            Version newVersion = version4301;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            string query = "";

            try
            {
                dbConnection.Open();

                // Removes every control row except the one with the largest controlid. Rows whose
                // controlid is NULL are kept, because the NOT IN test is unknown for them.
                query = @"delete
                        from [patient controls table]
                        where not controlid  in  
                        ( select max(controlid) from [patient controls table] 
                        )";

                // The tables are numbered from 1 and the number is written even for the first
                // table, so a count of 3 alters patientinfotable1, patientinfotable2 and
                // patientinfotable3.
                for (int i = 1; i <= count; i++)
                {
                    // The six nullable int columns are added in one ALTER per table, and each
                    // ALTER ends with a semicolon so the appended statements stay separate.
                    query += string.Format(@"alter table [patientinfotable{0}] add [categoryIndex] int,
[claraIndex] int,
[contributionIndex] int,
[professionIndex] int,
[placeOfContractionIndex] int,
[nationalityIndex] int;", i);
                }

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                LogHelper.LogMe(query);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeSimpleBatch()
        {
            Version newVersion = version4302;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            string query = "";
            
            try
            {
                dbConnection.Open();

                // This step runs a single fixed statement and loops over no tables. If the table
                // already exists, CREATE TABLE fails, the catch wraps the error, and the stored
                // version stays unchanged.
                query = @"CREATE TABLE [article cost datetime]
(
	[id] INT NOT NULL PRIMARY KEY IDENTITY, 
    [date] DATE NOT NULL, 
	articlecode int,
    [cost] FLOAT NULL
)";
                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                LogHelper.LogMe(query);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeLoopWithDefault()
        {
            Version newVersion = version4310;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            string query = "";

            try
            {
                dbConnection.Open();

                // The lead script comes from the string table, and the same six per-table column
                // additions as the 4301 step are appended after it.
                query = StringTable.ReadString(89355);

                for (int i = 1; i <= count; i++)
                {
                    query += string.Format(@"alter table [patientinfotable{0}] add [categoryIndex] int,
[claraIndex] int,
[contributionIndex] int,
[professionIndex] int,
[placeOfContractionIndex] int,
[nationalityIndex] int;", i);
                }

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                LogHelper.LogMe(query);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeTo4320()
        {
            Version newVersion = version4320;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            string query = "";

            try
            {
                dbConnection.Open();

                query = LocalizedResources.Update_4320;

                for (int i = 1; i <= count; i++)
                {
                    // Adding the composite primary key fails on a table where rowId or patientId
                    // allows NULL or where a (rowId, patientId) pair repeats.
                    query += string.Format(@"alter table [datarow_stickynotes_join_table{0}] add primary key (rowId, patientId);", i);
                }


                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                LogHelper.LogMe(query);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeWithRebuildSteps()
        {
            Version newVersion = version4330;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            try
            {
                dbConnection.Open();

                // Here the query is declared inside the try, so unlike the earlier steps the catch
                // logs only the exception and not the batch text.
                string query = "";

                // The rows with a NULL controlid are deleted before the column is dropped, so the
                // statement order matters: after the drop the filter would have no column to test.
                query += @"delete from [patient controls table]
 where controlid is null;
	alter table [patient controls table] drop column controlid;";

                for (int i = 1; i <= count; i++)
                {
                    // The string-table script is used as a format string with the table number in
                    // {0}, so any literal brace in it must be doubled or string.Format throws
                    // FormatException.
                    query += string.Format(StringTable.ReadString(89938), i);
                }

                // These three fixed scripts run once each, between the two per-table loops, in the
                // order shown.
                query += StringTable.ReadString(90001);
                query += StringTable.ReadString(90086);
                query += StringTable.ReadString(90450);

                for (int i = 1; i <= count; i++)
                {
                    // The primary keys on the join tables are added last, after all the earlier
                    // parts of the batch.
                    query += string.Format(@"alter table [datarow_stickynotes_join_table{0}] add primary key (rowId, patientId);", i);
                }

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeTo4340()
        {
            Version newVersion = version4340;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            try
            {
                dbConnection.Open();

                // The whole update is one fixed script from the resources and is run as a single
                // batch without touching the numbered tables.
                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(LocalizedResources.Update_4340, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        private static void UpgradeLoopWithTwoSteps()
        {
            Version newVersion = version4350;

            LogHelper.LogMe("Now updating database to new version " + newVersion.ToString(4));

            if (string.IsNullOrEmpty(adminPassword))
            {
                PromptForAdminPassword();

                if (string.IsNullOrEmpty(adminPassword))
                {
                    throw new DBUpdateFailedException(LocalizedResources.NoAdminPasswordString);
                }
            }

            SqlConnection dbConnection = new SqlConnection(mainDatabase.BaseConnectionString + ";Initial Catalog=" + mainDatabase.DatabaseName + ";Persist Security Info=False;User ID=sa;Password=" + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = dbConnection;

            int count = (int)Registry.GetValue(Helpers.baseRegistryKey, "firstid", 1);

            try
            {
                dbConnection.Open();

                string query = "";

                // Creates one join table per numbered table, so a count of 2 gives
                // campaigns_join_table1 and campaigns_join_table2. A count below 1 leaves the
                // query empty.
                for (int i = 1; i <= count; i++)
                {
                    query += @"create table [campaigns_join_table" + i + @"]
(
[campId] int not null,
[patientId] int not null 
);";
                }


                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery(query, false);

                bool success = PropertiesHelper.SetDatabaseVersion(newVersion, dbConnection);
            }
            catch (Exception ex)
            {
                string message = LogHelper.FormatTextualException(ex);

                LogHelper.LogMe(message);

                throw new DBUpdateFailedException(LocalizedResources.WhileUpdatingString + newVersion.ToString(4) + "\r\n" + message, ex);
            }
            finally
            {
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }
    }
}
