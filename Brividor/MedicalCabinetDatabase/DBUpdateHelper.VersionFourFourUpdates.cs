/*
 * Moves the database forward one schema version per method, across five private static steps for
 * this partial class. Each step logs the target version and builds a SqlConnection from
 * mainDatabase's base connection string plus the admin password. It assigns that connection to the
 * shared static VelriTra DefaultConnection, then opens it and runs its SQL. The last statement in
 * each try block is PropertiesHelper.SetDatabaseVersion, so a step that throws earlier never
 * records its new version. Any exception is logged and rethrown as DBUpdateFailedException with
 * the original as inner exception, and the connection is closed and disposed in finally.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using Microsoft.Win32;
using Strings;
using Brividor.GenericDatabaseLibrary;
using PatientDatabaseLibrary;
using Brividor.VelriTra.Sql;
using DatabaseHelper = Brividor.GenericDatabaseLibrary.DatabaseHelper;
using Brividor.MedicalVisitControl;
using Brividor.AppointmentClassLibrary;
using Brividor.DorriVio;
using Brividor.CommonElleliaHelpers.Sql;

namespace Brividor.MedicalCabinetDatabase
{
    public static partial class DBUpdateHelper
    {
        #region performing updates

        /// <summary>
        /// Runs the version script together with per-board SQL, then migrates each board's
        /// serialized VisitControlOptions. Each non-null quick-insert settings object becomes a
        /// custom list whose entries go into table rows. The rewritten options are serialized back,
        /// and every detail setting is written out as a row.
        /// </summary>
        private static void UpdateTo4400 ()
        {
            Version updatedVersion = update4400Version;
            LogHelper.LogMe (StringTable.ReadString (43018) + updatedVersion.ToString (4));

            // The admin password is appended to the base connection string, so this connection
            // carries administrator credentials for the whole update.
            SqlConnection connection = new SqlConnection (mainDatabase.BaseConnectionString + StringTable.ReadString (36110) + adminPassword);
            // DefaultConnection is static state shared with every other user of the VelriTra
            // helpers, and this step leaves it pointing at this connection.
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            // Registry.GetValue returns the default 1 only when the value name is missing under an
            // existing key. It returns null when the key itself is absent, and the unboxing cast
            // then throws. This read sits before the try block, so such a failure is not wrapped
            // in DBUpdateFailedException.
            int sRBoardCount = (int)Registry.GetValue (Helpers.baseRegistryKey, StringTable.ReadString (15056), 1);

            try
            {
                connection.Open ();

                string query = "";

                // The batch is assembled in a fixed order. The version script comes first, then
                // one copy of the first template per board, then a fixed fragment, then one copy
                // of the second template per board. For example, with two boards the batch is
                // script, T1(1), T1(2), fragment, T2(1), T2(2), all sent in a single
                // ExecuteBatchQuery call.
                query += LocalizedResources.Update_4400;
                for (int i = 1; i <= sRBoardCount; ++i)
                {
                    query += string.Format (StringTable.ReadString (90854), i);
                }

                query += StringTable.ReadString (91066);

                for (int i = 1; i <= sRBoardCount; ++i)
                {
                    query += string.Format (StringTable.ReadString (91230), i);
                }

                Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                // deserializzazione il contenuto della colonna options e per ogni
                // oggetto che trovo
                // verifico se ci sono entries in quick insert
                // le aggiungo nel database e mi segno da qualche parte l'Id ottenuto
                // aggiorno la visitControlOptions
                // e la riserializzo - la risalvo su database
                BinaryFormatter formatter = new BinaryFormatter ();
                for (int i = 1; i <= sRBoardCount; ++i)
                {
                    // The board number is concatenated directly onto the query text rather than
                    // passed as a parameter.
                    query = StringTable.ReadString (91331) + i.ToString ();
                    SqlCommand command = new SqlCommand (query, connection);
                    object read = command.ExecuteScalar ();
                    command.Dispose ();
                    VisitControlOptions optionsRead = null;

                    // A board is skipped entirely when ExecuteScalar finds no row (null) or a NULL
                    // column (DBNull.Value). No list, entry or detail row is written for that
                    // board.
                    if (!(read == DBNull.Value || read == null))
                    {
                        byte[] buffer = (byte[])read;
                        MemoryStream stream = new MemoryStream (buffer);
                        optionsRead = (VisitControlOptions)formatter.Deserialize (stream);
                        stream.Dispose ();

                        // Each slot is indexed by the numeric QuickInsertType value, and slot 0 is
                        // deliberately null. A value of 0 therefore never creates a list, and
                        // entry j lines up with enum value j.
                        TextBoxWithQuickInsertSettings[] quickInsertSettingsArray = new TextBoxWithQuickInsertSettings[] {
                            null,
                            optionsRead.VisualExamQuickInsertSettings,
                            optionsRead.StrumentalExamsQuickInsertSettings,
                            optionsRead.DrugsQuickInsertSettings,
                            optionsRead.TherapiesQuickInsertSettings,
                            optionsRead.PrecedentDiseasesQuickInsertSettings,
                            optionsRead.PrecedentOperationsQuickInsertSettings,
                            optionsRead.AnamnesisQuickInsertSettings,
                            optionsRead.AllergiesQuickInsertSettings,
                            optionsRead.PathologyQuickInsertSettings,
                            optionsRead.OperationsQuickInsertSettings,
                            optionsRead.OperationsDetailsQuickInsertSettings,
                            optionsRead.NextCheckupQuickInsertSettings,
                            optionsRead.SignatureQuickInsertSettings,
                            optionsRead.PathologyCodeQuickInsertSettings,
                            optionsRead.OperationCodeQuickInsertSettings,
                            optionsRead.GeneratedDRGQuickInsertSettings
                        };


                        // The loop bound comes from the enum's value count while the array has 17
                        // slots. This works only while the enum's values are exactly 0 through 16,
                        // because (QuickInsertType)j and quickInsertSettingsArray[j] both assume
                        // contiguous values from 0.
                        for (int j = 0; j < Enum.GetValues (typeof (QuickInsertType)).Length; ++j)
                        {
                            QuickInsertType type = (QuickInsertType)j;
                            TextBoxWithQuickInsertSettings settings = quickInsertSettingsArray[j];

                            if (settings != null)
                            {
                                // crea un utente custom list e ottieni il suo id
                                string idRefName = optionsRead.GetQuickInsertTypeName (type);

                                // Creates one list per board and kind. The parameters are the
                                // board number, the reference name and a fixed creator string, and
                                // the scalar result is taken as the new list id.
                                SqlCommand createListCommand = new SqlCommand (StringTable.ReadString (91477), connection);

                                createListCommand.Parameters.AddWithValue (StringTable.ReadString (5781), i);
                                SqlParameter refNameParam = createListCommand.Parameters.AddWithValue (StringTable.ReadString (14116), idRefName);
                                SqlParameter creatorParam = createListCommand.Parameters.AddWithValue (StringTable.ReadString (14127), StringTable.ReadString (91699));

                                // Convert.ToInt32 turns a null scalar into 0 and throws on DBNull.
                                // The id obtained here is used both for matching details and for
                                // every entry inserted below.
                                int listID = Convert.ToInt32 (createListCommand.ExecuteScalar ());
                                createListCommand.Dispose ();

                                // This pass runs once for every non-null quick-insert kind.
                                // CustomListID is assigned only to details whose quickInsertType
                                // matches the current kind, while text3 is rewritten from the
                                // header table on every pass. Values details are never
                                // touched here.
                                foreach (VisitDetailSettings setting in optionsRead.AllKindOfVisitDetailsSettings)
                                {
                                    if (setting.panel != AllKindsOfVisitDetailsPanel.Values)
                                    {
                                        if (setting.quickInsertType == type)
                                            setting.CustomListID = listID;

                                        // The header is looked up by the detail's type cast to
                                        // int, so AllKindsOfVisitsDetailsHeadersComplete must have
                                        // a slot for every detail type reached here.
                                        setting.text3 = optionsRead.AllKindsOfVisitsDetailsHeadersComplete[(int)setting.detailType];
                                    }
                                }

                                if (settings.QuickInsertEntries != null)
                                {
                                    foreach (KeyValuePair<string, string> entry in settings.QuickInsertEntries)
                                    {
                                        // Entries with a null value are skipped, yet they are
                                        // still removed by the Clear below.
                                        if (entry.Value != null)
                                        {
                                            SqlCommand insertEntryCommand = new SqlCommand (
                                                StringTable.ReadString (91760),
                                                connection);

                                            insertEntryCommand.Parameters.AddWithValue (StringTable.ReadString (91948), listID);

                                            string entryDescription = entry.Key;

                                            // Titles are cut to their first 100 characters. For
                                            // example, a 130-character key is stored as characters
                                            // 0 to 99 and the remaining 30 are lost.
                                            if (entryDescription.Length > 100)
                                                entryDescription = entryDescription.Remove (100);

                                            SqlParameter titleParam = insertEntryCommand.Parameters.AddWithValue (
                                                StringTable.ReadString (24591), entryDescription);

                                            string entryValue = entry.Value;

                                            // Values are cut to 8000 characters in the same way,
                                            // so an 8500-character text keeps only its first 8000.
                                            if (entryValue.Length > 8000)
                                                entryValue = entryValue.Remove (8000);

                                            SqlParameter valueParam = insertEntryCommand.Parameters.AddWithValue (
                                                StringTable.ReadString (91975), entryValue);

                                            int result = insertEntryCommand.ExecuteNonQuery ();
                                            insertEntryCommand.Dispose ();
                                        }
                                    }

                                    // Clearing the entries after they are copied into the list
                                    // table means the reserialized options no longer hold them.
                                    // The data then exists only as rows under listID.
                                    settings.QuickInsertEntries.Clear ();
                                }
                            }
                        }

                        // Takes the dismission intro from the header of the DismissionPathology
                        // detail type, so it matches the headers written into text3 above.
                        optionsRead.DismissionIntro = optionsRead.AllKindsOfVisitsDetailsHeadersComplete[(int)VisitDetailsType.DismissionPathology];

                        // riserializza le opzioni aggiornate
                        query = StringTable.ReadString (91986) + i.ToString ();
                        command = new SqlCommand (query, connection);
                        stream = new MemoryStream ();
                        formatter.Serialize (stream, optionsRead);
                        buffer = stream.ToArray ();
                        stream.Dispose ();
                        // The whole serialized object travels as a single byte[] parameter.
                        SqlParameter optionsParam = command.Parameters.AddWithValue (StringTable.ReadString (92128), buffer);
                        int toRet = command.ExecuteNonQuery ();
                        command.Dispose ();

                        // aggiorna i campi dei dettagli, con custom list id, e con header aggiornato
                        foreach (VisitDetailSettings setting in optionsRead.DetailAndValuesSettings)
                        {
                            if (setting.panel == AllKindsOfVisitDetailsPanel.Values)
                            {
                                // Values details get a detail type derived from their
                                // position. For example, generalIndex 2 gives
                                // Values1 + 2.
                                setting.detailType = setting.generalIndex + VisitDetailsType.Values1;
                            }

                            // A fresh command is built per setting, carrying the board number,
                            // type, index, the three texts, image index, height, text generation
                            // flag and list id.
                            SqlCommand updateSettingCommand = new SqlCommand
                            {
                                Connection = connection,

                                CommandText = StringTable.ReadString (92157)
                            };

                            updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (5781), i);
                            SqlParameter type = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93473), (int)setting.detailType);
                            SqlParameter generalIndex = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93496), setting.generalIndex);
                            // Null texts are mapped to DBNull.Value so the column receives SQL
                            // NULL; AddWithValue with a plain null would leave the parameter
                            // without a value.
                            SqlParameter text1 = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93525), (object)setting.text ?? DBNull.Value);
                            SqlParameter text2 = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93538), (object)setting.text2 ?? DBNull.Value);
                            SqlParameter text3 = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93551), (object)setting.text3 ?? DBNull.Value);
                            SqlParameter imageIndex = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93564), setting.imageIndex);
                            SqlParameter height = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93587), setting.height);
                            SqlParameter generation = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (93602), setting.generatesText);
                            // Settings whose quick-insert kind had null settings keep whatever
                            // CustomListID they already held, because no list was created to
                            // assign.
                            SqlParameter listIDParam = updateSettingCommand.Parameters.AddWithValue (StringTable.ReadString (91948), setting.CustomListID);

                            int result = updateSettingCommand.ExecuteNonQuery ();
                            updateSettingCommand.Dispose ();
                        }
                    }
                }

                // These two statements run only when exactly one doctor exists, and they run once
                // for the whole database rather than once per board. DatabaseHelper here is the
                // alias for the GenericDatabaseLibrary type.
                if (DatabaseHelper.DoctorCount == 1)
                {
                    SqlCommand setProminenceCommand = new SqlCommand (StringTable.ReadString (93631), connection);
                    int result = setProminenceCommand.ExecuteNonQuery ();
                    setProminenceCommand.Dispose ();

                    SqlCommand changeSessionsPerDayOptionsToClosedStatus = new SqlCommand (StringTable.ReadString (93754), connection);
                    int result2 = changeSessionsPerDayOptionsToClosedStatus.ExecuteNonQuery ();
                    changeSessionsPerDayOptionsToClosedStatus.Dispose ();
                }

                PropertiesHelper.SetDatabaseVersion (updatedVersion, connection);
            }
            catch (Exception exc)
            {
                string excInfo = LogHelper.FormatTextualException (exc);
                LogHelper.LogMe (excInfo);
                // The message joins the localized prefix, the four-part version, a separator and
                // the formatted exception text, so the caller sees the same details that were just
                // logged.
                throw new DBUpdateFailedException (LocalizedResources.WhileUpdatingString + updatedVersion.ToString (4) + StringTable.ReadString (15194) + excInfo, exc);
            }
            finally
            {
                // Runs on success and failure alike. Open is inside the try block, so if Open
                // itself failed, Close is called on a connection that never opened, which
                // SqlConnection allows.
                connection.Close ();
                connection.Dispose ();
            }
        }

        /// <summary>
        /// Runs the version script with one template copy per board, optionally installs a patch
        /// script read from disk, and then inserts thirteen localized records in a single batch.
        /// </summary>
        private static void UpdateTo4401 ()
        {
            Version updatedVersion = update4401Version;
            LogHelper.LogMe (StringTable.ReadString (43018) + updatedVersion.ToString (4));

            SqlConnection connection = new SqlConnection (mainDatabase.BaseConnectionString + StringTable.ReadString (36110) + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            int sRBoardCount = (int)Registry.GetValue (Helpers.baseRegistryKey, StringTable.ReadString (15056), 1);

            try
            {
                connection.Open ();

                string query = LocalizedResources.Update_4401;

                for (int i = 1; i <= sRBoardCount; ++i)
                {
                    query += string.Format (StringTable.ReadString (93865), i);
                }

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                // If the registry value is missing, the default empty string leaves the path as
                // just the suffix, which is resolved against the current directory.
                string patchPath = (string)Registry.GetValue (Helpers.baseRegistryKey, StringTable.ReadString (85116), "")
                    + StringTable.ReadString (94089);

                // The whole patch step is optional; when the file is absent, this step writes
                // nothing for it and the update continues.
                if (File.Exists (patchPath))
                {
                    string script = File.ReadAllText (patchPath);
                    // The twelve replacements run in sequence, so each one sees the output of the
                    // previous ones. The last six map a second set of source strings onto the same
                    // six replacement strings used by the first six.
                    script = script.Replace (StringTable.ReadString (94166), StringTable.ReadString (94209));
                    script = script.Replace (StringTable.ReadString (94252), StringTable.ReadString (94293));
                    script = script.Replace (StringTable.ReadString (94320), StringTable.ReadString (94369));
                    script = script.Replace (StringTable.ReadString (94402), StringTable.ReadString (94453));
                    script = script.Replace (StringTable.ReadString (94464), StringTable.ReadString (94517));
                    script = script.Replace (StringTable.ReadString (94546), StringTable.ReadString (94593));
                    script = script.Replace (StringTable.ReadString (94632), StringTable.ReadString (94209));
                    script = script.Replace (StringTable.ReadString (94665), StringTable.ReadString (94293));
                    script = script.Replace (StringTable.ReadString (94682), StringTable.ReadString (94369));
                    script = script.Replace (StringTable.ReadString (94715), StringTable.ReadString (94453));
                    script = script.Replace (StringTable.ReadString (94746), StringTable.ReadString (94517));
                    script = script.Replace (StringTable.ReadString (94795), StringTable.ReadString (94593));

                    SqlCommand customLaunchQueryCommand = new SqlCommand ();
                    customLaunchQueryCommand.Connection = connection;
                    // The edited script is not executed directly but passed as a parameter value,
                    // together with a fixed name string and a flag of 0.
                    customLaunchQueryCommand.CommandText = StringTable.ReadString (94838);
                    SqlParameter scriptParam = customLaunchQueryCommand.Parameters.AddWithValue (StringTable.ReadString (14116), StringTable.ReadString (95072));
                    SqlParameter sqlParam = customLaunchQueryCommand.Parameters.AddWithValue (StringTable.ReadString (95125), script);
                    SqlParameter flag = customLaunchQueryCommand.Parameters.AddWithValue (StringTable.ReadString (5781), 0);
                    int optimizationResult = Convert.ToInt32 (customLaunchQueryCommand.ExecuteScalar ());
                    customLaunchQueryCommand.Dispose ();
                }

                query = "";

                // These values are formatted into the statement text rather than sent as
                // parameters, so each localized string is first passed through
                // Helpers.EscapeSQLString.
                query += string.Format (StringTable.ReadString (95142), Helpers.EscapeSQLString (LocalizedResources.Costituzione));
                query += string.Format (StringTable.ReadString (95336), Helpers.EscapeSQLString (LocalizedResources.GuarigioneConPostumi));
                query += string.Format (StringTable.ReadString (95550), Helpers.EscapeSQLString (LocalizedResources.GuarigioneNoPostumi));
                query += string.Format (StringTable.ReadString (95768), Helpers.EscapeSQLString (LocalizedResources.Permesso));
                query += string.Format (StringTable.ReadString (95954), Helpers.EscapeSQLString (LocalizedResources.SportNonAgonistico));
                query += string.Format (StringTable.ReadString (96164), Helpers.EscapeSQLString (LocalizedResources.BuonaSalute));
                query += string.Format (StringTable.ReadString (96358), Helpers.EscapeSQLString (LocalizedResources.InailApertura));
                query += string.Format (StringTable.ReadString (96556), Helpers.EscapeSQLString (LocalizedResources.InailChiusura));
                query += string.Format (StringTable.ReadString (96754), Helpers.EscapeSQLString (LocalizedResources.InailContinuazione));
                query += string.Format (StringTable.ReadString (96962), Helpers.EscapeSQLString (LocalizedResources.Esame_istopatologico));
                query += string.Format (StringTable.ReadString (97172), Helpers.EscapeSQLString (LocalizedResources.esame_micologico_1));
                query += string.Format (StringTable.ReadString (97378), Helpers.EscapeSQLString (LocalizedResources.esame_micologico_2));
                query += string.Format (StringTable.ReadString (97584), Helpers.EscapeSQLString (LocalizedResources.Notifica_malattia_infettiva));

                // All thirteen statements go to the server as one batch after the patch step has
                // finished.
                object result2 = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                PropertiesHelper.SetDatabaseVersion (updatedVersion, connection);
            }
            catch (Exception exc)
            {
                string excInfo = LogHelper.FormatTextualException (exc);
                LogHelper.LogMe (excInfo);
                throw new DBUpdateFailedException (LocalizedResources.WhileUpdatingString + updatedVersion.ToString (4) + StringTable.ReadString (15194) + excInfo, exc);
            }
            finally
            {
                connection.Close ();
                connection.Dispose ();
            }
        }

        /// <summary>
        /// Runs the version script, then fills a table with one row per default 32-pixel custom
        /// icon.
        /// </summary>
        private static void UpdateTo4410 ()
        {
            Version updatedVersion = update4410Version;
            LogHelper.LogMe (StringTable.ReadString (43018) + updatedVersion.ToString (4));

            SqlConnection connection = new SqlConnection (mainDatabase.BaseConnectionString + StringTable.ReadString (36110) + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            int sRBoardCount = (int)Registry.GetValue (Helpers.baseRegistryKey, StringTable.ReadString (15056), 1);

            try
            {
                connection.Open ();
                string query = LocalizedResources.Update_4410;
                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                // CreateDefaultCustomIcons is called before CustomIcons32 is read, so the list
                // holds the defaults when the rows are generated.
                Brividor.IconsProvider.ScheduleIconsProvider.CreateDefaultCustomIcons ();
                query = "";
                for (int i = 0; i < Brividor.IconsProvider.ScheduleIconsProvider.CustomIcons32.Count; ++i)
                {
                    Brividor.IconsProvider.CustomIcon icon = Brividor.IconsProvider.ScheduleIconsProvider.CustomIcons32[i];
                    // Each row gets the icon's escaped resource name, its zero-based position in
                    // the list and its escaped meaning. For example, the third icon is written
                    // with index 2.
                    query += string.Format (StringTable.ReadString (97808), Helpers.EscapeSQLString (icon.BaseResourceName), i, Helpers.EscapeSQLString (icon.Meaning));
                }

                // When the icon list is empty the query stays an empty string and is still passed
                // to ExecuteBatchQuery.
                object resultCustomIconPopulate = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                PropertiesHelper.SetDatabaseVersion (updatedVersion, connection);
            }
            catch (Exception exc)
            {
                string excInfo = LogHelper.FormatTextualException (exc);
                LogHelper.LogMe (excInfo);
                throw new DBUpdateFailedException (LocalizedResources.WhileUpdatingString + updatedVersion.ToString (4) + StringTable.ReadString (15194) + excInfo, exc);
            }
            finally
            {
                connection.Close ();
                connection.Dispose ();
            }
        }

        /// <summary>
        /// Runs the version script and then sets a database status through mainDatabase before
        /// recording the version.
        /// </summary>
        private static void UpdateTo4420 ()
        {
            Version updatedVersion = update4420Version;
            LogHelper.LogMe (StringTable.ReadString (43018) + updatedVersion.ToString (4));

            SqlConnection connection = new SqlConnection (mainDatabase.BaseConnectionString + StringTable.ReadString (36110) + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            int sRBoardCount = (int)Registry.GetValue (Helpers.baseRegistryKey, StringTable.ReadString (15056), 1);

            try
            {
                connection.Open ();
                string query = LocalizedResources.Update_4420;
                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);
                // The status is set through mainDatabase rather than through this step's
                // connection.
                mainDatabase.SetDatabaseStatus (StringTable.ReadString (25454), StringTable.ReadString (28281));

                bool changed = PropertiesHelper.SetDatabaseVersion (updatedVersion, connection);
            }
            catch (Exception exc)
            {
                string excInfo = LogHelper.FormatTextualException (exc);
                LogHelper.LogMe (excInfo);
                throw new DBUpdateFailedException (LocalizedResources.WhileUpdatingString + updatedVersion.ToString (4) + StringTable.ReadString (15194) + excInfo, exc);
            }
            finally
            {
                connection.Close ();
                connection.Dispose ();
            }
        }


        /// <summary>
        /// Runs the version script plus one template copy per doctor, then records the version.
        /// </summary>
        private static void UpdateTo4500 ()
        {
            Version updatedVersion = update4500Version;
            LogHelper.LogMe (StringTable.ReadString (43018) + updatedVersion.ToString (4));

            SqlConnection connection = new SqlConnection (mainDatabase.BaseConnectionString + StringTable.ReadString (36110) + adminPassword);
            Brividor.VelriTra.Sql.Helpers.DefaultConnection = connection;

            try
            {
                connection.Open ();

                string query = LocalizedResources.Update_4500;

                // This loop is bounded by Helpers.DoctorCount, starting at 1, rather than by the
                // registry board count. With a count of 0, only the version script is sent.
                for (int i = 1; i <= Helpers.DoctorCount; ++i)
                {
                    query += string.Format (StringTable.ReadString (98016), i);
                }

                object result = Brividor.VelriTra.Sql.Helpers.ExecuteBatchQuery (query);

                bool resultBool = PropertiesHelper.SetDatabaseVersion (updatedVersion, connection);
            }
            catch (Exception exc)
            {
                string excInfo = LogHelper.FormatTextualException (exc);
                LogHelper.LogMe (excInfo);
                throw new DBUpdateFailedException (LocalizedResources.WhileUpdatingString + updatedVersion.ToString (4) + StringTable.ReadString (15194) + excInfo, exc);
            }
            finally
            {
                connection.Close ();
                connection.Dispose ();
            }
        }

        #endregion

    }
}
