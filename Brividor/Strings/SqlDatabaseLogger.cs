/*
 * Writes audit entries for application actions to SQL tables, reads them back with filters, and
 * keeps an enabled flag stored as a table property. The constructor reads that flag from the main
 * connection and, if it is set, logs a first entry. LogAction keeps the last entry written for
 * each AppSection, so that a repeated Create for the same item within ten minutes updates that row
 * rather than adding a new one. Writes alternate between two connections through a static counter,
 * while reads, the flag setter and clearing use only the main connection. Failed writes and reads
 * are reported in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra.Sql;
using Action = Brividor.GenericDatabaseLibrary.Action;
using Brividor.CommonElleliaHelpers.Sql;

namespace Strings
{
    /// <summary>
    /// Every SQL text, parameter name and column name comes from StringTable by number, so reads
    /// and writes only match while they share the same numbers, for example 11889 for the id or
    /// number and 11793 for the section.
    /// </summary>
    class SqlDatabaseLogger : IDatabaseLogger
    {

        /// <summary>
        /// User name stamped on each new entry and compared when deciding whether a Create repeats
        /// the last entry.
        /// </summary>
        private string user;

        private SqlConnection connMain;

        /// <summary>
        /// Second connection. LogAction sends every other write here.
        /// </summary>
        private SqlConnection connLogging;

        /// <summary>
        /// Cached copy of the enabled flag. It is read once from the database in the constructor,
        /// and after that only the LoggingEnabled setter changes it.
        /// </summary>
        private bool loggingActivated;

        /// <summary>
        /// Static, so every logger instance shares one count and one alternation order.
        /// </summary>
        private static int counter = 0;

        /// <summary>
        /// One slot per AppSection value, indexed by casting the section to int, so this only works
        /// while the enum values run from 0 to count minus 1. A null slot means nothing has been
        /// written for that section since this instance was created.
        /// </summary>
        private LogEntry[] lastEntries;


        public SqlDatabaseLogger(string user, SqlConnection connMain, SqlConnection connLogging)
        {
            this.user = user;
            this.connMain = connMain;
            this.connLogging = connLogging;

            // Sized from the enum's value count, so adding a section automatically adds a slot.
            this.lastEntries = new LogEntry[Enum.GetValues(typeof(AppSection)).Length];

            // find out if the logging is enabled
            connMain.Open();
            // The database is switched before the property is read. The connection is closed again
            // afterwards, so the first LogAction call can open it.
            connMain.ChangeDatabase(StringTable.ReadString(13029));
            Object prop = PropertiesHelper.GetTableProperty(StringTable.ReadString(12930), StringTable.ReadString(12959), connMain);
            if (prop != null)
            {
                // The flag is on only when the stored property's text equals this string exactly.
                // A missing property or any other value leaves it false.
                if (prop.ToString() == StringTable.ReadString(13058))
                {
                    this.loggingActivated = true;
                }
            }
            connMain.Close();
            
            // Only this call is gated by the flag. LogAction itself does not check it.
            if (this.loggingActivated)
                LogAction(AppSection.Any, Action.SystemLocked, 0, DateTime.Now, 0, (string)null, (string)null, StringTable.ReadString(13067));
        }


        /// <summary>
        /// Converts domain objects into the flat values the string overload stores. A null client
        /// or an empty or null task list becomes a placeholder string rather than null, so these
        /// two columns are never written as DBNull from this overload.
        /// </summary>
        public void LogAction(AppSection appSection, Action action, Doctor doctor, DateTime itemDateTime, int idOrNumber, Client client, List<Prestation> tasks, string moreDetails)
        {
            string clientFullName = client != null ? client.FullName : StringTable.ReadString(10671);
            string tasksStr = StringTable.ReadString(10671);
            if (tasks != null && tasks.Count > 0)
            {
                tasksStr = "";
                foreach (Prestation pr in tasks)
                {
                    // Each task is formatted from its Name and Code, and the results are joined
                    // with no separator beyond what the format string contains. For example, two
                    // tasks give two formatted pieces placed back to back.
                    tasksStr += string.Format(StringTable.ReadString(10678), pr.Name, pr.Code);
                }
            }

            // A missing doctor is stored as index 0. GetLog treats 0 as "no doctor filter".
            int doctorIndex = doctor != null ? doctor.DoctorIndex : 0;
            LogAction(appSection, action, doctorIndex, itemDateTime, idOrNumber, clientFullName, tasksStr, moreDetails);
        }


        /// <summary>
        /// Either inserts a new row or updates the last row of the same section, then records the
        /// result in lastEntries so the next call can compare against it.
        /// </summary>
        public void LogAction(AppSection appSection, Action action, int doctorIndex, 
            DateTime itemDateTime, int idOrNumber, string clientFullName, 
            string tasks, string moreDetails)
        {
            // alternate (jump-dance) between the two connections to prevent error of 2nd command 
            // not being allowed to execute while waiting for data
            SqlConnection conn = counter % 2 == 0 ? connMain : connLogging;
            // With counter at 0 the write uses connMain, at 1 connLogging, at 2 connMain again.
            // The constructor's own call already uses up one turn.
            counter++;

            // create the command
            SqlCommand command = null;

            bool shouldUpdate = false;
            // Only Create actions are merged. Any other action always inserts a new row.
            if (action == Action.Create)
            {
                if (IsDuplicateOfLastEntry(appSection, doctorIndex, itemDateTime, idOrNumber, clientFullName, tasks, this.user))
                {
                    shouldUpdate = true;
                }
            }

            if (shouldUpdate)
            {
                // if the previous command was this command - the item was updated
                command = new SqlCommand(StringTable.ReadString(10703), conn);
                // The update is keyed only by the stored EntryID. User, section and action
                // parameters are not added, so those columns keep the values from the original
                // insert.
                command.Parameters.AddWithValue(StringTable.ReadString(11159), this.lastEntries[(int)appSection].EntryID);
            }
            else
            {
                // otherwise we create
                command = new SqlCommand(StringTable.ReadString(11176), conn);
                SqlParameter pUser = command.Parameters.AddWithValue(StringTable.ReadString(11782), this.user);
                SqlParameter pAppSection = command.Parameters.AddWithValue(StringTable.ReadString(11793), (int)appSection);
                SqlParameter pAction = command.Parameters.AddWithValue(StringTable.ReadString(11816), (int)action);
            }

            // write new info
            command.Parameters.AddWithValue(StringTable.ReadString(11831), DateTime.Now);
            // Time, doctor and the item fields below are bound on both paths, so an update
            // refreshes them along with the action time.
            command.Parameters.AddWithValue(StringTable.ReadString(5781), doctorIndex);

            SqlParameter pItemDateTime = command.Parameters.AddWithValue(StringTable.ReadString(11862), itemDateTime);
            // An id or number of 0 is written as DBNull.
            if (idOrNumber != 0)
            {
                SqlParameter pIdOrNumber = command.Parameters.AddWithValue(StringTable.ReadString(11889), idOrNumber);
            }
            else
            {
                command.Parameters.AddWithValue(StringTable.ReadString(11889), DBNull.Value);
            }
            if (clientFullName != null)
            {
                SqlParameter pClientFullName = command.Parameters.AddWithValue(StringTable.ReadString(11912), clientFullName);
            }
            else
            {
                SqlParameter pClientFullName = command.Parameters.AddWithValue(StringTable.ReadString(11912), DBNull.Value);
            }
            if (tasks != null)
            {
                command.Parameters.AddWithValue(StringTable.ReadString(11943), tasks);
            }
            else
            {
                command.Parameters.AddWithValue(StringTable.ReadString(11943), DBNull.Value);
            }
            if (moreDetails != null)
            {
                command.Parameters.AddWithValue(StringTable.ReadString(11956), moreDetails);
            }
            else
            {
                SqlParameter pMoreDetails = command.Parameters.AddWithValue(StringTable.ReadString(11956), DBNull.Value);
            }

            try
            {
                // execute command and get an id on which the next update will work on
                conn.Open();

                // lastEntries is changed only after the command has run, so a failing command
                // leaves the previous comparison entry in place.
                if (shouldUpdate)
                {
                    int rowsAffected = command.ExecuteNonQuery();

                    // EntryID, Action, DoctorIndex and User are kept as they were. Doctor and user
                    // have already been checked to be equal.
                    this.lastEntries[(int)appSection].ClientFullName = clientFullName;
                    this.lastEntries[(int)appSection].IDOrNumber = idOrNumber;
                    this.lastEntries[(int)appSection].ItemDateTime = itemDateTime;
                    this.lastEntries[(int)appSection].MoreDetails = moreDetails;
                    this.lastEntries[(int)appSection].Tasks = tasks;
                    this.lastEntries[(int)appSection].ActionDateTime = DateTime.Now;
                }
                else
                {
                    // The scalar the insert returns becomes the EntryID that a later merged Create
                    // will update. A null scalar converts to 0.
                    int newItemId = Convert.ToInt32(command.ExecuteScalar());
                    this.lastEntries[(int)appSection] = new LogEntry()
                    {
                        Action = action,
                        EntryID = newItemId,
                        ActionDateTime = DateTime.Now,
                        AppSection = appSection,
                        ClientFullName = clientFullName,
                        DoctorIndex = doctorIndex,
                        IDOrNumber = idOrNumber,
                        ItemDateTime = itemDateTime,
                        MoreDetails = moreDetails,
                        Tasks = tasks,
                        User = user
                    };
                }

                // close the connection
                conn.Close();
            }
            catch (Exception ex)
            {
                // Closed here so that the alternating connection can be opened again on its next
                // turn.
                if (conn.State==System.Data.ConnectionState.Open)
                    conn.Close();
                // Errors are shown to the user and not rethrown, so callers cannot tell that a
                // write failed.
                DialogResult mesRes = MessageBox.Show(StringTable.ReadString(11981) + ex.Message);
            }
            finally
            {
                command.Dispose();
            }
        }



        /// <summary>
        /// Decides whether a Create repeats the last entry of the same section. It compares the
        /// doctor index (passed in as curUserID), the user, the id or number, and the item times.
        /// The client name and task strings passed in are not compared.
        /// </summary>
        private bool IsDuplicateOfLastEntry(AppSection appSection, int curUserID, DateTime newDateTime, int newIdOrNumber, 
                string newClientFullName, string newTasks, string newUser)
        {
            // Null when nothing has been written for this section by this instance.
            LogEntry lastEntry = this.lastEntries[(int)appSection];

            // if the last entry does not exist
            if (lastEntry == null)
                return false;

            // if the doctor is not the same
            if (lastEntry.DoctorIndex != curUserID)
                return false;

            // if the user is not the same
            if (lastEntry.User != newUser)
                return false;

            // if the id is not the same
            if (lastEntry.IDOrNumber != newIdOrNumber)
                return false;

            // if the date/time doesnt is not the same - if there is more than 10 minutes between the 2 modifications
            if (Math.Abs((lastEntry.ItemDateTime - newDateTime).TotalMinutes) > 10)
                return false;

            // For example, a last item time of 10:00 with a new one at 10:08 gives 8 minutes and
            // counts as a duplicate. A new time of 10:12 gives 12 minutes, which is more than 10,
            // so a new row is inserted.
            return true;
        }







        /// <summary>
        /// Builds the query by appending a text fragment for each filter that is set.
        /// AppSection.Any, doctorIndex 0, an empty patient filter and a null action list each leave
        /// that filter out.
        /// </summary>
        public List<LogEntry> GetLog(DateTime startDateTime, DateTime endDateTime,
                    AppSection appSection = AppSection.Any, int doctorIndex = 0, 
                    string patientFilter = null, List<Action> actionsFilter = null)
        {
            List<LogEntry> entries = new List<LogEntry>();

            SqlCommand command = new SqlCommand(StringTable.ReadString(12012), connMain);
            // The two dates are bound under the parameter names 12214 and 12239, in the order
            // shown.
            SqlParameter pStart = command.Parameters.AddWithValue(StringTable.ReadString(12214), endDateTime);
            SqlParameter pEnd = command.Parameters.AddWithValue(StringTable.ReadString(12239), startDateTime);

            // appsection
            if (appSection != AppSection.Any)
            {
                command.CommandText += StringTable.ReadString(12268);
                SqlParameter pApp = command.Parameters.AddWithValue(StringTable.ReadString(11793), (int)appSection);
            }
            // doctorindex
            if (doctorIndex != 0)
            {
                command.CommandText += StringTable.ReadString(12327);
                SqlParameter pDocIndex = command.Parameters.AddWithValue(StringTable.ReadString(5781), doctorIndex);
            }
            // filter with patient full name
            if (!string.IsNullOrEmpty(patientFilter))
            {
                // The patient text is put into the command text itself, with each single quote
                // doubled, rather than bound as a parameter.
                command.CommandText += string.Format(StringTable.ReadString(12392), 
                    patientFilter.Replace("'", "''"));
            }
            // filter with actions
            if (actionsFilter != null)
            {
                // The opening fragment is followed by each action's integer value plus a separator
                // fragment, then the closing fragment. An empty list still appends both the
                // opening and the closing fragment.
                command.CommandText += StringTable.ReadString(12457);
                foreach (Action act in actionsFilter)
                {
                    command.CommandText += ((int)act).ToString() + StringTable.ReadString(12490);
                }
                command.CommandText += StringTable.ReadString(12495);
            }

            SqlDataReader reader = null;
            try
            {
                connMain.Open();

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    LogEntry entry = new LogEntry();
                    // Required columns are cast directly, so a DBNull in any of them throws and
                    // ends the loop through the catch below.
                    entry.EntryID = (int)reader[StringTable.ReadString(12504)];
                    entry.User = (string)reader[StringTable.ReadString(12519)];
                    entry.AppSection = (AppSection)reader[StringTable.ReadString(12528)];
                    entry.Action = (Action)reader[StringTable.ReadString(12549)];
                    entry.ActionDateTime = (DateTime)reader[StringTable.ReadString(12562)];
                    entry.DoctorIndex = (int)reader[StringTable.ReadString(12591)];
                    entry.ItemDateTime = (DateTime)reader[StringTable.ReadString(12614)];
                    object idOrNumberObj = reader[StringTable.ReadString(12639)];
                    // Nullable columns are copied only when they hold a value. Otherwise the
                    // entry's property keeps whatever LogEntry sets for it.
                    if (idOrNumberObj!=DBNull.Value)
                        entry.IDOrNumber = (int)idOrNumberObj;
                    object clientName = reader[StringTable.ReadString(12660)];
                    if (clientName != DBNull.Value)
                        entry.ClientFullName = (string)clientName;
                    object tasks = reader[StringTable.ReadString(12689)];
                    if (tasks != DBNull.Value)
                        entry.Tasks = (string)tasks;
                    object moreDetails = reader[StringTable.ReadString(12700)];
                    if (moreDetails != DBNull.Value)
                        entry.MoreDetails = (string)moreDetails;

                    entries.Add(entry);
                }
            }
            catch (Exception ex)
            {
                // On failure the entries read so far are still returned, so an error can produce a
                // partial list.
                MessageBox.Show(StringTable.ReadString(12723) + ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                // Runs after errors too. Closing a connection that is already closed does nothing.
                connMain.Close();
            }

            return entries;
        }











        /// <summary>
        /// Lists the entries logged in the Appointments section whose id or number is the
        /// appointment's ID. The parameter names match those LogAction writes. The action filter
        /// and the row reading are the same as in GetLog.
        /// </summary>
        public List<LogEntry> GetLogForAppointment(Appointment appointment, List<Action> actionsFilter)
        {
            List<LogEntry> entries = new List<LogEntry>();

            SqlCommand command = new SqlCommand(StringTable.ReadString(12756), connMain);
            // The appointment is not checked for null, so a null appointment throws here, before
            // the try block.
            command.Parameters.AddWithValue(StringTable.ReadString(11889), appointment.ID);
            SqlParameter pApp = command.Parameters.AddWithValue(StringTable.ReadString(11793), (int)AppSection.Appointments);

            // filter with actions
            if (actionsFilter != null)
            {
                command.CommandText += StringTable.ReadString(12457);
                foreach (Action act in actionsFilter)
                {
                    command.CommandText += ((int)act).ToString() + StringTable.ReadString(12490);
                }
                command.CommandText += StringTable.ReadString(12495);
            }

            SqlDataReader reader = null;
            try
            {
                connMain.Open();

                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    LogEntry entry = new LogEntry();
                    entry.EntryID = (int)reader[StringTable.ReadString(12504)];
                    entry.User = (string)reader[StringTable.ReadString(12519)];
                    entry.AppSection = (AppSection)reader[StringTable.ReadString(12528)];
                    entry.Action = (Action)reader[StringTable.ReadString(12549)];
                    entry.ActionDateTime = (DateTime)reader[StringTable.ReadString(12562)];
                    entry.DoctorIndex = (int)reader[StringTable.ReadString(12591)];
                    entry.ItemDateTime = (DateTime)reader[StringTable.ReadString(12614)];
                    object idOrNumberObj = reader[StringTable.ReadString(12639)];
                    if (idOrNumberObj != DBNull.Value)
                        entry.IDOrNumber = (int)idOrNumberObj;
                    object clientName = reader[StringTable.ReadString(12660)];
                    if (clientName != DBNull.Value)
                        entry.ClientFullName = (string)clientName;
                    object tasks = reader[StringTable.ReadString(12689)];
                    if (tasks != DBNull.Value)
                        entry.Tasks = (string)tasks;
                    object moreDetails = reader[StringTable.ReadString(12700)];
                    if (moreDetails != DBNull.Value)
                        entry.MoreDetails = (string)moreDetails;

                    entries.Add(entry);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(StringTable.ReadString(12723) + ex.Message);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                command.Dispose();
                connMain.Close();
            }

            return entries;
        }







        /// <summary>
        /// The getter returns the cached flag without querying the database. The setter updates the
        /// cache first and then writes the new value as the same table property the constructor
        /// reads.
        /// </summary>
        public bool LoggingEnabled
        {
            get
            {
                return this.loggingActivated;
            }
            set
            {
                this.loggingActivated = value;
                // set this value in database
                Object result = PropertiesHelper.SetTableProperty(
                    StringTable.ReadString(12930), this.loggingActivated, 
                    StringTable.ReadString(12959), connMain);
            }
        }


      

        /// <summary>
        /// Runs a single parameterless command on the main connection. It has no try block, so
        /// unlike the other methods its exceptions reach the caller.
        /// </summary>
        public void ClearDatabaseLog()
        {
            SqlCommand command = new SqlCommand(StringTable.ReadString(12982), connMain);
            connMain.Open();
            command.ExecuteNonQuery();
            connMain.Close();
            command.Dispose();
        }
    }
}
