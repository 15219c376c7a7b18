using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

using App.Scheduling;

using Brividor.Prestations;
using Brividor.WeeklyScheduleControl;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.Sql;

using LogHelper = Brividor.VelriTra.LogHelper;
using DatabaseHelper = Brividor.GenericDatabaseLibrary.DatabaseHelper;
using LanguageHelper = Brividor.GenericDatabaseLibrary.LanguageHelper;
using Helpers = Brividor.WeeklyScheduleControl.Helpers;

namespace Brividor.ScheduleDatabaseLibrary
{
    public class ScheduleDatabase : IScheduleDatabase
    {
        #region Protected

        /// <summary>
        /// Used by the adapter commands and by several direct queries that open and close it
        /// themselves. The adapter opens a closed connection for Fill and Update and closes it
        /// again, so the connection should be closed whenever no direct query is running.
        /// SaveAppointmentColours keeps it open while CreateNewColour and UpdateColour run, and
        /// those two leave it open because it was already open.
        /// </summary>
        protected SqlConnection connection;
        /// <summary>
        /// Comes from the main database object and is shared with it. The appointments table lives
        /// in this set, so a row can reach its client row through the Client.parentRelationName
        /// relation with GetParentRow.
        /// </summary>
        protected DataSet dataSet;

        /// <summary>
        /// Set by the CurrentDoctor setter and formatted into every appointment SQL text and every
        /// DataSet Fill call, so it must be assigned before any command text is built.
        /// </summary>
        protected string appointmentsTableName;
        protected string coloursTableName;

        /// <summary>
        /// Cast from the doctor's objectIndexes. It is passed to DatabaseModified and to LogAction
        /// so listeners know which doctor table changed.
        /// </summary>
        private int appointmentsDatabaseIndex;
        private int coloursDatabaseIndex;

        /// <summary>
        /// Created by FillSchema in the constructor and renamed to match the current doctor. It
        /// stays null until that call, which is why the CurrentDoctor setter checks it before
        /// committing or re-targeting commands.
        /// </summary>
        protected DataTable appointmentsTable;

        protected ScheduleControl scheduleControl;
        protected IMainDatabase mainDB;
        protected IClientSupplier clientSupplier;
        protected IPrestationsSupplier prestationsSupplier;
        /// <summary>
        /// One worker serves every asynchronous request, so only one operation runs at a time.
        /// Requests made while IsBusy is true are dropped, not queued.
        /// </summary>
        protected BackgroundWorker backWorker;

        /// <summary>
        /// For debugging purposes only!! Adds an extra sleep time in certain methods (0 millisec by default)
        /// </summary>
        protected int debugTime = 0; 

        private Doctor currentDoctor;

        /// <summary>
        /// Its SelectCommand is switched between the three select commands. Code that switches to
        /// the by-ID command switches back to by-date after the Fill; GetClientAppointments leaves
        /// the by-client command in place, and GetAppointmentsInInterval sets by-date again before
        /// each use.
        /// </summary>
        public SqlDataAdapter appDataAdapter;
        public SqlCommand appSelectByDate;
        public SqlCommand appSelectByClient;
        public SqlCommand appSelectByID;
        public SqlCommand appInsert;
        public SqlCommand appUpdate;
        public SqlCommand appDelete;

        /// <summary>
        /// Cache of the colour rows. GetAppointmentColours returns it without a query unless a
        /// reload is asked for, and SaveAppointmentColours replaces it with the caller's list.
        /// </summary>
        protected List<AppointmentColour> colours = new List<AppointmentColour>();
        /// <summary>
        /// Week start values that have been filled from the server since the last ClearCache.
        /// IsWeekRetrieved compares them for exact equality, so a value with a time of day does not
        /// match its midnight form.
        /// </summary>
        protected List<DateTime> weeksRetrieved = new List<DateTime>();

        #endregion Protected

        #region Public   


        /// <summary>
        /// Opens no connection yet: it creates a dedicated connection object from mainDB but shares
        /// mainDB's DataSet, so the appointments table sits alongside the client tables that the
        /// relation uses.
        /// </summary>
        public ScheduleDatabase(IMainDatabase mainDB)
        {
            LogHelper.TraceInMethod();
            this.mainDB = mainDB;
            connection = mainDB.CreateNewConnection();
            dataSet = mainDB.DataSet;

            LogHelper.TraceMessage(LanguageHelper.Strings._060_Initializing_Schedule_Database);

            backWorker = new BackgroundWorker();
            backWorker.WorkerReportsProgress = true;
            backWorker.WorkerSupportsCancellation = true;
            LogHelper.TraceMessage(LanguageHelper.Strings._061_Adding_worker_completed_handler);
            // The completion handler is attached once for the instance's lifetime; the DoWork
            // handlers, by contrast, are attached per request and remove themselves when they run.
            backWorker.RunWorkerCompleted += WorkerCompleted;


            // The order matters. The doctor is set before the commands are created because each
            // Create method formats its SQL text with appointmentsTableName. appointmentsTable is
            // still null here, so the setter skips both the commit and the command re-targeting.
            CurrentDoctor = mainDB.CurrentDoctor;

            LogHelper.TraceMessage(LanguageHelper.Strings._062_Creating_Adapter);
            appDataAdapter = new SqlDataAdapter();
            // AddWithKey brings in the primary key. Later Fill calls over overlapping date ranges
            // therefore refresh cached rows by key instead of appending duplicate rows.
            appDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            LogHelper.TraceMessage(LanguageHelper.Strings._063_Generating_SQL_commands);
            CreateAppointmentsSelectCommand();
            CreateAppointmentsInsertCommand();
            CreateAppointmentsUpdateCommand();
            CreateAppointmentsDeleteCommand();

            LogHelper.TraceMessage(LanguageHelper.Strings._064_Assigning_commands);
            // By-date is the default select command. FillSchema below runs it only to read the
            // schema, so its parameters need no values yet.
            appDataAdapter.SelectCommand = appSelectByDate;
            appDataAdapter.UpdateCommand = appUpdate;
            appDataAdapter.InsertCommand = appInsert;
            appDataAdapter.DeleteCommand = appDelete;

            LogHelper.TraceMessage(LanguageHelper.Strings._065_Filling_dataset);
            // FillSchema with SchemaType.Source creates the table under the adapter's default name
            // and returns it first. It is renamed so that later Fill calls that pass
            // appointmentsTableName land in this same table.
            appointmentsTable = appDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
            appointmentsTable.TableName = appointmentsTableName;
            LogHelper.TraceMessage("Schedule database initialized");
        }


        #endregion

        #region Properties
        /// <summary>
        /// Static counters shared by every instance. Each use takes the current value and then
        /// decrements it, so the values handed out run -1, -2, -3 and so on for the life of the
        /// process. They label tasks in CheckPendingScheduleTasks.
        /// </summary>
        static int objectHashCounter = -1;
        static int pendingHashCounter = -1;

        /// <summary>
        /// Switches the working instances and name of tables between doctors, 
        /// without the need of creating another instance
        /// </summary>
        public Doctor CurrentDoctor
        {
            get
            {
                return currentDoctor;
            }
            set
            { //make sure when changing doctor that what we already have is completely flushed and commited to the database
                if (appointmentsTable != null)
                    ClearCache(true);

                currentDoctor = value;
                // objectIndexes is keyed by DoctorTables value and cast to int. These indexes
                // travel with DatabaseModified and LogAction calls for the new doctor.
                appointmentsDatabaseIndex = (int)currentDoctor.objectIndexes[DoctorTables.AppointmentsTable];
                coloursDatabaseIndex = (int)currentDoctor.objectIndexes[DoctorTables.ColoursTable];
                appointmentsTableName = CurrentDoctor.GetSqlTableName(DoctorTables.AppointmentsTable);
                coloursTableName = CurrentDoctor.GetSqlTableName(DoctorTables.ColoursTable);


                // This branch only runs after construction. During construction the Create methods
                // format the texts themselves from the names assigned above.
                if (appointmentsTable != null)
                {
                    appointmentsTable.TableName = appointmentsTableName;

                    #region Set sql commands
                    // These formats repeat the ones in the Set...CommandsText helpers. If a
                    // resource format changes, both places build the same text, but any new
                    // command must be re-targeted here as well.
                    appSelectByDate.CommandText = String.Format(ScheduleDatabaseResources.appSelectByDateText, appointmentsTableName);

                    appSelectByClient.CommandText = String.Format(ScheduleDatabaseResources.appSelectByClientText, appointmentsTableName);

                    appSelectByID.CommandText = String.Format(ScheduleDatabaseResources.appSelectByIDText, appointmentsTableName);

                    // The insert text has two resource parts; only the first takes the table name,
                    // and the second is appended unformatted.
                    appInsert.CommandText = String.Format(ScheduleDatabaseResources.appInsertText, appointmentsTableName)
                        + ScheduleDatabaseResources.appInsertText2;

                    appUpdate.CommandText = String.Format(ScheduleDatabaseResources.appUpdateText, appointmentsTableName);


                    appDelete.CommandText = String.Format(ScheduleDatabaseResources.appDeleteText, appointmentsTableName);


                    #endregion
                }
            }
        }

        /// <summary>
        /// Name of the appointment ID column in the appointments table rows
        /// </summary>
        public string AppointmentIDColumn
        {
            get { return "ID"; }
        }

        protected void CreateAppointmentsSelectCommand()
        {
            #region appSelectByDate

            appSelectByDate = mainDB.NewSqlCommand();
            appSelectByDate.Connection = connection;
            SqlParameter date1Param = new SqlParameter();
            date1Param.ParameterName = "@Date1";
            date1Param.DbType = DbType.DateTime;
            appSelectByDate.Parameters.Add(date1Param);

            SqlParameter date2Param = new SqlParameter();
            date2Param.ParameterName = "@Date2";
            date2Param.DbType = DbType.DateTime;
            appSelectByDate.Parameters.Add(date2Param);
            
            #endregion appSelectByTime

            #region appSelectByClient

            appSelectByClient = mainDB.NewSqlCommand();
            appSelectByClient.Connection = connection;

            SqlParameter clientIDParam = new SqlParameter();

            clientIDParam.ParameterName = "@ClientID";
            clientIDParam.DbType = DbType.Int32;
            appSelectByClient.Parameters.Add(clientIDParam);
            #endregion appSelectByClient


            #region appSelectByID

            appSelectByID = mainDB.NewSqlCommand();
            appSelectByID.Connection = connection;

            SqlParameter idSelParam = new SqlParameter();

            idSelParam.ParameterName = "@ID";
            idSelParam.DbType = DbType.Int32;
            appSelectByID.Parameters.Add(idSelParam);
            #endregion appSelectByID

            // Texts are set last so the shared helper can also be reused without touching the
            // parameter lists.
            SetAppointmentsSelectCommandsText();
           
        }
        private void SetAppointmentsSelectCommandsText()
        {
            appSelectByDate.CommandText = String.Format(ScheduleDatabaseResources.appSelectByDateText, appointmentsTableName);

            appSelectByClient.CommandText = String.Format(ScheduleDatabaseResources.appSelectByClientText, appointmentsTableName);

            appSelectByID.CommandText = String.Format(ScheduleDatabaseResources.appSelectByIDText, appointmentsTableName);
        }

        private void SetAppointmentsInsertCommandsText()
        {
            appInsert.CommandText = String.Format(ScheduleDatabaseResources.appInsertText, appointmentsTableName)
                        + ScheduleDatabaseResources.appInsertText2;

        }
        /// <summary>
        /// Parameters are bound by SourceColumn, so during Update the adapter copies each added
        /// row's current values into them. The command must exist before the adapter's
        /// InsertCommand is assigned in the constructor.
        /// </summary>
        protected void CreateAppointmentsInsertCommand()
        {
            appInsert = mainDB.NewSqlCommand();
            appInsert.Connection = connection;
            SetAppointmentsInsertCommandsText();

            #region appInsert
            SqlParameter idParam = new SqlParameter();
            idParam.SourceColumn = "DoctorIndex";
            idParam.SqlDbType = SqlDbType.Int;
            idParam.ParameterName = "@DoctorIndex";
            appInsert.Parameters.Add(idParam);
            SqlParameter clientIDParam = new SqlParameter();
            clientIDParam.SourceColumn = "ClientID";
            clientIDParam.SqlDbType = SqlDbType.Int;
            clientIDParam.ParameterName = "@ClientID";
            appInsert.Parameters.Add(clientIDParam);

            SqlParameter dateParam = new SqlParameter();
            dateParam.SourceColumn = "DateTime";
            // smalldatetime stores values to the minute, so seconds on an appointment time are not
            // kept on the server.
            dateParam.SqlDbType = SqlDbType.SmallDateTime;
            dateParam.ParameterName = "@Date";
            appInsert.Parameters.Add(dateParam);

            SqlParameter minutesParam = new SqlParameter();
            minutesParam.SourceColumn = "DurationMinutes";
            minutesParam.SqlDbType = SqlDbType.SmallInt;
            minutesParam.ParameterName = "@Minutes";
            appInsert.Parameters.Add(minutesParam);

            SqlParameter descParam = new SqlParameter();
            descParam.SourceColumn = "Description";
            descParam.DbType = DbType.String;
            descParam.ParameterName = "@Description";
            appInsert.Parameters.Add(descParam);

            SqlParameter customColourParam = new SqlParameter();
            customColourParam.SourceColumn = "CustomColourID";
            customColourParam.SqlDbType = SqlDbType.Int;
            customColourParam.ParameterName = "@CustomColourID";
            appInsert.Parameters.Add(customColourParam);

            SqlParameter customIconParam = new SqlParameter();
            customIconParam.SourceColumn = "CustomIconID";
            customIconParam.SqlDbType = SqlDbType.Int;
            customIconParam.ParameterName = "@CustomIconID";
            appInsert.Parameters.Add(customIconParam);

            SqlParameter locationParam = new SqlParameter();
            locationParam.SourceColumn = "LocationID";
            locationParam.SqlDbType = SqlDbType.TinyInt;
            locationParam.ParameterName = "@LocationID";
            appInsert.Parameters.Add(locationParam);

            SqlParameter timeTypeParam = new SqlParameter();
            timeTypeParam.SourceColumn = "TimeType";
            timeTypeParam.SqlDbType = SqlDbType.Int;
            timeTypeParam.ParameterName = "@TimeType";
            appInsert.Parameters.Add(timeTypeParam);

            SqlParameter creationDateParam = new SqlParameter();
            creationDateParam.SourceColumn = "CreationDateTime";
            creationDateParam.SqlDbType = SqlDbType.SmallDateTime;
            creationDateParam.ParameterName = "@CreationDateTime";
            appInsert.Parameters.Add(creationDateParam);

            SqlParameter billIDParam = new SqlParameter();
            billIDParam.SourceColumn = "BillID";
            billIDParam.SqlDbType = SqlDbType.Int;
            billIDParam.ParameterName = "@BillID";
            appInsert.Parameters.Add(billIDParam);

            SqlParameter billToClientIDParam = new SqlParameter();
            billToClientIDParam.SourceColumn = "BillToClientID";
            billToClientIDParam.SqlDbType = SqlDbType.Int;
            // The parameter name differs from its source column: it reads BillToClientID from the
            // row, and the resource SQL text must refer to it as @BillToPatientID.
            billToClientIDParam.ParameterName = "@BillToPatientID";
            appInsert.Parameters.Add(billToClientIDParam);

            SqlParameter internetBookingParam = new SqlParameter();
            internetBookingParam.SourceColumn = "InternetBooking";
            internetBookingParam.SqlDbType = SqlDbType.TinyInt;
            internetBookingParam.ParameterName = "@InternetBooking";
            appInsert.Parameters.Add(internetBookingParam);


            // An output parameter mapped to the ID column. After each insert the adapter writes
            // the new key back into the row, which is what CreateAppointmentSynchronous,
            // CreateMarkedTimeSpanSynchronous and CreateTimeListWorker read as the new ID.
            SqlParameter outputID = new SqlParameter();
            outputID.SqlDbType = SqlDbType.Int;
            outputID.ParameterName = "@NewID";
            outputID.SourceColumn = "ID";
            outputID.Direction = ParameterDirection.Output;
            appInsert.Parameters.Add(outputID);


            #endregion appInsert

        }

        private void SetAppointmentsDeleteCommandsText()
        {
            appDelete.CommandText = String.Format(ScheduleDatabaseResources.appDeleteText, appointmentsTableName);
        }
        protected void CreateAppointmentsDeleteCommand()
        {
            appDelete = mainDB.NewSqlCommand();
            appDelete.Connection = connection;

            SetAppointmentsDeleteCommandsText();
            #region appDelete
            SqlParameter idDelParam = new SqlParameter();

            idDelParam.ParameterName = "@ID";
            idDelParam.DbType = DbType.Int32;
            idDelParam.SourceColumn = "ID";
            appDelete.Parameters.Add(idDelParam);

            #endregion appDelete
        }



        private void SetAppointmentsUpdateCommandsText()
        {
            appUpdate.CommandText = String.Format(ScheduleDatabaseResources.appUpdateText, appointmentsTableName);
        }
        protected void CreateAppointmentsUpdateCommand()
        {
            appUpdate = mainDB.NewSqlCommand();
            appUpdate.Connection = connection;

            SetAppointmentsUpdateCommandsText();
           
            #region appUpd

            SqlParameter clientIDUpdParam = new SqlParameter();
            clientIDUpdParam.ParameterName = "@ClientID";
            clientIDUpdParam.DbType = DbType.Int32;
            clientIDUpdParam.SourceColumn = "ClientID";
            appUpdate.Parameters.Add(clientIDUpdParam);

            SqlParameter dateTimeUpdParam = new SqlParameter();
            dateTimeUpdParam.ParameterName = "@Date";
            dateTimeUpdParam.DbType = DbType.DateTime;
            dateTimeUpdParam.SourceColumn = "DateTime";
            appUpdate.Parameters.Add(dateTimeUpdParam);

            SqlParameter minutesUpdParam = new SqlParameter();
            minutesUpdParam.ParameterName = "@Minutes";
            // Duration is sent as Int16, matching the smallint column that GetAppointmentFromRow
            // reads back as Int16.
            minutesUpdParam.DbType = DbType.Int16;
            minutesUpdParam.SourceColumn = "DurationMinutes";
            appUpdate.Parameters.Add(minutesUpdParam);

            SqlParameter descParamUpd = new SqlParameter();
            descParamUpd.ParameterName = "@Description";
            descParamUpd.DbType = DbType.String;
            descParamUpd.SourceColumn = "Description";
            appUpdate.Parameters.Add(descParamUpd);

            SqlParameter customColourParam = new SqlParameter();
            customColourParam.ParameterName = "@CustomColourID";
            customColourParam.DbType = DbType.Int32;
            customColourParam.SourceColumn = "CustomColourID";
            appUpdate.Parameters.Add(customColourParam);

            SqlParameter customIconParam = new SqlParameter();
            customIconParam.ParameterName = "@CustomIconID";
            customIconParam.DbType = DbType.Int32;
            customIconParam.SourceColumn = "CustomIconID";
            appUpdate.Parameters.Add(customIconParam);

            SqlParameter locationParam = new SqlParameter();
            locationParam.ParameterName = "@LocationID";
            locationParam.DbType = DbType.Byte;
            locationParam.SourceColumn = "LocationID";
            appUpdate.Parameters.Add(locationParam);

            SqlParameter timeTypeParam = new SqlParameter();
            timeTypeParam.ParameterName = "@TimeType";
            timeTypeParam.DbType = DbType.Int32;
            timeTypeParam.SourceColumn = "TimeType";
            appUpdate.Parameters.Add(timeTypeParam);

            SqlParameter creationDateParam = new SqlParameter();
            creationDateParam.SourceColumn = "CreationDateTime";
            creationDateParam.SqlDbType = SqlDbType.SmallDateTime;
            creationDateParam.ParameterName = "@CreationDateTime";
            appUpdate.Parameters.Add(creationDateParam);

            SqlParameter billIDParam = new SqlParameter();
            billIDParam.SourceColumn = "BillID";
            billIDParam.SqlDbType = SqlDbType.Int;
            billIDParam.ParameterName = "@BillID";
            appUpdate.Parameters.Add(billIDParam);

            SqlParameter billToClientIDParam = new SqlParameter();
            billToClientIDParam.SourceColumn = "BillToClientID";
            billToClientIDParam.SqlDbType = SqlDbType.Int;
            billToClientIDParam.ParameterName = "@BillToPatientID";
            appUpdate.Parameters.Add(billToClientIDParam);

            SqlParameter internetBookingParam = new SqlParameter();
            internetBookingParam.SourceColumn = "InternetBooking";
            internetBookingParam.SqlDbType = SqlDbType.TinyInt;
            internetBookingParam.ParameterName = "@InternetBooking";
            appUpdate.Parameters.Add(internetBookingParam);

            SqlParameter idChgParam = new SqlParameter();
            idChgParam.ParameterName = "@ID";
            idChgParam.DbType = DbType.Int32;
            idChgParam.SourceColumn = "ID";
            appUpdate.Parameters.Add(idChgParam);

            #endregion appUpdate
        }
        
        #endregion

        #region Server access
          
        /// <summary>
        /// Gets appointments in interval from client side memory
        /// </summary>
        public virtual List<Appointment> GetAppointmentsInInterval(DateTime fromDateTime, DateTime toDateTime
            , bool loadFromDatabase)
        {
            // The result holds only the rows that could be converted; rows whose client is missing
            // are converted into unavailable times by ClientNotFound and left out.
            List<Appointment> appoints = new List<Appointment>();

            LogHelper.TraceMessage(LanguageHelper.Strings._066_Preparing_commands_with_parameters);
            // Set on every call because GetClientAppointments can leave the by-client command
            // assigned.
            appDataAdapter.SelectCommand = appSelectByDate;//set data adapter to use proper select by date command
            appDataAdapter.SelectCommand.Parameters["@Date1"].Value = fromDateTime;
            appDataAdapter.SelectCommand.Parameters["@Date2"].Value = toDateTime;
            
            LogHelper.TraceMessage(LanguageHelper.Strings._067_Retrieving_data_from_server);
            if (loadFromDatabase)
            {
                LogHelper.TraceMessage("Filling appointments table");
                // With the primary key in place, Fill merges server rows into the cached ones, so
                // repeated loads of the same week refresh rows rather than duplicating them.
                appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server

                LogHelper.TraceMessage(LanguageHelper.Strings._068_Data_retrieved_N_records);
            }
            LogHelper.TraceMessage(LanguageHelper.Strings._069_Getting_local_memory_data);
            // The filter runs against every cached row, including rows from earlier fills, so with
            // loadFromDatabase false the result comes from memory alone.
            DataRow[] apRows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByDateText, fromDateTime, toDateTime));  //retrieve appointments from appointment table

            LogHelper.TraceMessage(LanguageHelper.Strings._070_Local_data_selected_N_records);
            List<int> patientIDs = new List<int>();
            foreach (DataRow dataRow in apRows)
            {
                // Without a reload, rows whose client row is already in the data set are skipped,
                // so only clients not yet cached are requested. With a reload, every row's client
                // ID is collected.
                if (!loadFromDatabase)
                    if (dataRow.GetParentRow(Client.parentRelationName) != null)
                        continue;
                patientIDs.Add((int)dataRow["ClientID"]);
            }
            LogHelper.TraceMessage(LanguageHelper.Strings._071_Getting_client_data);
            // The supplier is only called when there is at least one ID to load.
            if (patientIDs.Count != 0)
                clientSupplier.LoadRangeOfBaseClientsInDataSet(patientIDs);
            LogHelper.TraceMessage(LanguageHelper.Strings._072_Processing_received_data);
            List<int> appointmentIDs = new List<int>();
            foreach (DataRow dataRow in apRows)
            {
                LogHelper.TraceMessage(LanguageHelper.Strings._073_Retrieving_officially_client_data);
                Appointment app = null;

                try
                {
                    // A client that cannot be found even after loading raises NullClientException.
                    // ClientNotFound then turns the stored row into an unavailable time, and this
                    // row is skipped.
                    app = GetAppointmentFromRow(dataRow);

                }
                catch (Brividor.AppointmentClassLibrary.NullClientException ex)
                { 
                    ClientNotFound(ex.AppointmentID, true);
                    continue;
                }
                appoints.Add(app);
                // Unavailable and preferred times carry no prestations, so their IDs are not
                // included in the batch load below.
                if (app is MarkedTimeSpan == false)
                    appointmentIDs.Add(app.ID);
                
            }
            if (prestationsSupplier != null)
            {
                // Loading every prestation ID in one batch first lets the per-appointment lookups
                // below be served from the supplier's cache.
                prestationsSupplier.LoadAppointmentPrestationsIDsRangeInCache(appointmentIDs, loadFromDatabase);
                LogHelper.TraceMessage(LanguageHelper.Strings._074_Getting_preparations);
                foreach (Appointment app in appoints)
                {
                    if (app is MarkedTimeSpan == false)
                        app.Prestations = prestationsSupplier.GetPrestationsInAppointment(app.ID, true);
                }
            }
            LogHelper.TraceMessage(LanguageHelper.Strings._075_Returning_list);
            return appoints;
        }

        public IPrestationsSupplier PrestationsSupplier
        {
            get { return prestationsSupplier; }
            set { prestationsSupplier = value; }
        }


        public ScheduleControl ScheduleControl
        {
            set { scheduleControl = value; }
        }

        public virtual IClientSupplier ClientSupplier
        {
            get { return clientSupplier; }
            set { clientSupplier = value; }
        }

        public IMainDatabase MainDB
        {
            get { return mainDB; }
        }

        public BackgroundWorker BackWorker
        {
            get { return backWorker; }
        }

        /// <summary>
        /// Raised when new week data is requested for display
        /// </summary>
        public event EventHandler PageChanged;
        /// <summary>
        /// Raised when new appointment is created
        /// </summary>
        public virtual event AppointmentHandler AppointmentCreated;
        /// <summary>
        /// Raised when appointment is modified
        /// </summary>
        public virtual event AppointmentHandler AppointmentModified;
        /// <summary>
        /// Raised when appointment is deleted
        /// </summary>
        public virtual event IDDoubleHandler AppointmentDeleted;
        /// <summary>
        /// Raised when a range of appointments keyed by ID is deleted
        /// </summary>
        public event AppointmentRangeHandler AppointmentRangeDeleted;
        /// <summary>
        /// Raised when loaded data from one of the doctors tables has been modified, e.g. colour list changed
        /// </summary>
        public event DatabaseTableHandler DatabaseModified;

        public virtual bool ReloadAppointmentsAndUpdateScheduleControl()
        {
            // Returns false when the control shows no week yet (its start date is MinValue), so
            // nothing is cleared or loaded.
            if (scheduleControl.WeekStartDate == DateTime.MinValue)
                return false;
            // Clears without committing, so uncommitted row edits are dropped. Because
            // weeksRetrieved is emptied too, RefreshAppointments below has to go back to the
            // server.
            ClearCache(false);

            // The returned list is not used here; the call matters because it refreshes the
            // colours field from the database.
            List<AppointmentColour> reloadedColours = GetAppointmentColours(true);

            scheduleControl.Options.Locations = LoadLocations();

            scheduleControl.Options.LocationGroups = LoadLocationGroups();

            RefreshAppointments();
            return true;
        }


        public void RefreshAppointments()
        {
            // Without a displayed week there is nothing to refresh.
            if (scheduleControl.WeekStartDate == DateTime.MinValue)
                return;

            mainDB.BusyProcessingDataStart(ScheduleStrings.LoadingAppointmentsString, 4000);
            DateTime weekDate = scheduleControl.WeekStartDate.Date;
            byte dayIndex = scheduleControl.CurrentDayIndex;
            List<Appointment> apps = null;

            #region Retrieve remote data
            try
            {

                // forceReload is false, so a week already in weeksRetrieved is read from the cache
                // alone; only a cleared cache makes this call hit the server.
                apps = GetWeekAppointments(weekDate, false);

            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                // The busy indicator is closed in finally, before the data goes to the control, so
                // it closes even when the load fails.
                mainDB.BusyProcessingDataEnd();
            }
            #endregion

            #region Send them to shedule control

            try
            {
                scheduleControl.SetCurrentWeekResponse(apps, weekDate, dayIndex);

            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
            }
            #endregion
        }
        public virtual bool CommitAppointmentsChanges()
        {
            try
            {
                // Update sends the pending inserts, updates and deletes of the cached table and
                // returns how many rows it changed. DatabaseModified is raised only when that
                // count is above zero.
                if (appDataAdapter.Update(appointmentsTable) > 0)
                {
                    if (DatabaseModified != null)
                        DatabaseModified(DoctorTables.AppointmentsTable, appointmentsDatabaseIndex);
                }
                // Also returns true when there was nothing to send.
                return true;
            }

            #region Database concurrency error handling
            catch (DBConcurrencyException ex)
            {
                #region Try to get appointment details from row

                // The failing row may not convert cleanly, for example when its client is missing,
                // so conversion errors are swallowed and the message is built without details.
                Appointment apcm = null;
                try
                {
                    apcm = GetAppointmentFromRow(ex.Row);
                }
                catch { }
                #endregion

                string msg = ScheduleStrings.ConcurrencyErrorString;

                if (apcm != null)
                {
                    string clientName = "";
                    try
                    {
                        clientName = apcm.ClientFullName;
                    }
                    catch
                    {
                        clientName = "null";
                    }
                    // The message becomes the base text, a space, the client name (or "null" if it
                    // could not be read), a space and the date as dd/MM/yyyy.
                    msg = msg
                        + " " + clientName
                        + " " + apcm.DateTime.ToString("dd/MM/yyyy");
                }

                // On Cancel the conflicting row stays in the table with its pending change, and
                // false is returned.
                if (MessageBox.Show(msg
                    , ScheduleStrings.ConcurrencyCaptionString
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    return false;

                #region Remove row from table and re-commit changes TRY
                try
                {
                    // Removing the row from the cache keeps the retry below from sending it again.
                    appointmentsTable.Rows.Remove(ex.Row);
                }
                catch
                {
                }
                #endregion remove row from table and re-commit changes TRY

                #region Notify appointment deletion
                try
                {
                    // Listeners are told the appointment is gone. When apcm could not be built,
                    // the call fails inside this try and no event is raised.
                    if (AppointmentDeleted != null)
                        AppointmentDeleted(apcm.ID, apcm.DoctorIndex);
                }
                catch
                {
                }
                #endregion Notify appointment deletion
                #endregion
                //repeat changes still valid after update from server
                if (CommitAppointmentsChanges())
                    return true;
                // Reached when the retry failed too; each nested retry can show its own prompt for
                // the next conflicting row.
                return false;
            }
            catch (Exception ex)
            {
                // Any other error is reported through mainDB and reported to the caller as false;
                // pending changes stay in the table.
                mainDB.DataExceptionCaught(ex);
                return false;
            }
        }

        public bool ChangeWeekRequest(DateTime dateTime, byte dayIndex, bool forceReload)
        {
            LogHelper.TraceMessage(LanguageHelper.Strings._076_Creating_info_class_to_be_passed_to_worker);
            // A request made while another operation runs is refused with false, so callers must
            // retry it later.
            if (backWorker.IsBusy)
                return false;

            //get the starting date
            dateTime = dateTime.Date;

            #region Assign static method calls and arguments to delegates
            LogHelper.TraceMessage(LanguageHelper.Strings._077_Assigning_static_method_delegate_arguments);
            // Attached per request; ChangeWeekRequestWorker removes itself as its first step, so
            // handlers do not pile up on the shared worker.
            backWorker.DoWork += new DoWorkEventHandler(ChangeWeekRequestWorker);

            // The generic fields are reused: Payload holds the week date, ResultValue the day
            // index, and ForceReload the reload flag. The worker later replaces ForceReload with
            // the loaded list.
            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.WeekChange;
            info.Payload = dateTime;
            info.ResultValue = dayIndex;
            info.ForceReload = forceReload;
            #endregion

            // The busy indicator opened here is closed in WorkerCompleted.
            mainDB.BusyProcessingDataStart(ScheduleStrings.LoadingAppointmentsString, 4000);
            #region Start background worker
            backWorker.RunWorkerAsync(info);
            #endregion
            LogHelper.TraceMessage(LanguageHelper.Strings._079_Returning_true);
            return true;
         
        }

        /// <summary>
        /// Same steps as the background path but on the calling thread. weekStartDate is not
        /// reduced to its date here, so the exact value is what GetWeekAppointments records.
        /// </summary>
        public bool ChangeWeekSynchronous(DateTime weekStartDate, byte dayIndex, bool forceReload)
        {
            LogHelper.TraceMessage(LanguageHelper.Strings._080_Change_week_request_);
            mainDB.BusyProcessingDataStart(ScheduleStrings.LoadingAppointmentsString, 4000);
            List<Appointment> apps = null;

           
            #region Retrieve remote data
            try
            {
                LogHelper.TraceMessage(LanguageHelper.Strings._081_Firing_Page_changed_event);
                if (PageChanged != null)
                    PageChanged(this, null); //page has changed, views can detach from observers when needed
                LogHelper.TraceMessage(LanguageHelper.Strings._082_Sleeping_current_thread);
                // debugTime is 0 by default, so this adds no delay unless it is changed.
                Thread.Sleep(debugTime); // sleep for a seemingly long time

                // Done before loading so that the new week's rows are counted against the cache
                // limit only after any needed clear.
                CheckCacheLevel(); //check to see if we can cache this new week at current cache level, otherwise clear the cache and recache

                LogHelper.TraceMessage(LanguageHelper.Strings._083_Retrieving_server_data); //get data
                apps = GetWeekAppointments(weekStartDate, forceReload); 
                LogHelper.TraceMessage(LanguageHelper.Strings._084_Data_retrieved_from_server_in_workerthread_N_records1);

            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                mainDB.BusyProcessingDataEnd();
            }
            #endregion

            #region Send them to shedule control

            try
            { //note that current data may be older than thrown data! this is because of concurrency
                LogHelper.TraceMessage(LanguageHelper.Strings._085_Setting_current_week_response);
                // The control receives the apps for the requested week and the day index to show.
                scheduleControl.SetCurrentWeekResponse(apps, weekStartDate, dayIndex);
                LogHelper.TraceMessage(LanguageHelper.Strings._086_Current_week_response_set); 
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Adds an appointment to data set and data base table asynchronously
        /// </summary>
        public virtual void CreateAppointment(Appointment app)
        {
            // Ignored while the worker is busy; the caller gets no signal that nothing was
            // created.
            if (backWorker.IsBusy)
                return;

            #region Assign static method calls and arguments to delegates
            backWorker.DoWork += new DoWorkEventHandler(CreateAppointmentWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.CreateAppointment2;
            info.Payload = app;
            #endregion

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.CreatingAppointmentString, 4000);
            backWorker.RunWorkerAsync(info);

            #endregion
        }

        /// <summary>
        /// Creates appointment synchronously, without worker thread
        /// </summary>
        public virtual void CreateAppointmentSynchronous(Appointment appointment, bool fireEvent)
        {
            // The row is built from the appointment, added to the cache and committed. After the
            // commit the insert command's output parameter has written the new key into the row's
            // ID column.
            DataRow dataRow = appointmentsTable.NewRow();

            SetAppointmentRow(dataRow, appointment);
            appointmentsTable.Rows.Add(dataRow);

            CommitAppointmentsChanges();

            // The key is copied back to the object so that prestations and the log entry below
            // refer to the stored row.
            int id = (int)dataRow["ID"];
            appointment.ID = id;

            if (prestationsSupplier != null)
            {
                // Prestations are saved only after the ID is known, because they are stored
                // against it.
                if (appointment.Prestations != null)
                    prestationsSupplier.SetAppointmentPrestations(appointment);
            }

            ((IDatabaseLogger)mainDB).LogAction(AppSection.Appointments, Brividor.GenericDatabaseLibrary.Action.Create
                , appointmentsDatabaseIndex, appointment.DateTime,
                appointment.ID, appointment.ClientFullName,
                prestationsSupplier.GetPrestationsString(appointment.Prestations, false));
          
            
            // The background path passes false here, and WorkerCompleted raises the event after
            // refreshing the view.
            if(fireEvent)
                if (AppointmentCreated != null)
                    AppointmentCreated(appointment);
        }

        public virtual void CreateMarkedTimeSpanSynchronous(MarkedTimeSpan time, TimeSpanType type
            , bool fireEvent)
        {
            // A preferred time needs a doctor index other than 0; otherwise an exception with
            // ScheduleStrings.NotEnoughInfoToProceed is thrown before anything is stored.
            if (time is PreferredTime)
                if (time.DoctorIndex == 0)
                    throw new Exception(ScheduleStrings.NotEnoughInfoToProceed);
            DataRow dataRow = ConvertTimeToDataRow(time);
            // The caller's type replaces the TimeType that ConvertTimeToDataRow chose from the
            // object's class.
            dataRow["TimeType"] = type;

            appointmentsTable.Rows.Add(dataRow);
            CommitAppointmentsChanges();

            // Copied from the row, where the insert's output parameter placed the new key.
            time.ID = (int)dataRow["ID"];

            if (fireEvent)
                if (AppointmentCreated != null)
                    AppointmentCreated(time);
        }
        /// <summary>
        /// Adds list of busy times to data set and data base table
        /// </summary>
        public virtual void CreateMarkedTimeSpanList(List<MarkedTimeSpan> times, TimeSpanType type)
        {
            // Dropped silently when the worker is busy.
            if (backWorker.IsBusy)
                return;

            #region Assign static method calls and arguments to delegates
            backWorker.DoWork += new DoWorkEventHandler(CreateTimeListWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.CreateTimeList;
            info.Payload = times;
            // ResultValue carries the TimeSpanType that CreateTimeListWorker writes into every
            // row.
            info.ResultValue = type;
            #endregion

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.CreatingAppointmentString, 4000);
            backWorker.RunWorkerAsync(info);
            #endregion
        }

        /// <summary>
        /// Modifies appointment asynchronously
        /// </summary>
        /// <param name="appointment"></param>
        public virtual void ModifyAppointment(Appointment appointment)
        {
            // Dropped silently when the worker is busy. The background path does not pass any
            // prestations to delete.
            if (backWorker.IsBusy)
                return;

            #region Assign static method calls and arguments to delegates
            backWorker.DoWork += new DoWorkEventHandler(ModifyAppointmentWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.ModifyAppointment2;
            info.Payload = appointment;
            #endregion

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.ModifyingAppointmentString, 4000);
            backWorker.RunWorkerAsync(info);
            #endregion
        }

        /// <summary>
        /// Modifies appointment synchronously
        /// </summary>
        public virtual void ModifyAppointmentSynchronous(Appointment appointment, bool notifyEvent, List<PrestationInApp> toDelete=null)
        {
            // Shows the busy indicator around the write; errors are reported through mainDB, and
            // then the event is not raised.
            mainDB.BusyProcessingDataStart(ScheduleStrings.ModifyingAppointmentString, 4000);
            Thread.Sleep(debugTime);
            try
            {
                // toDelete is passed on to the prestations supplier together with the appointment.
                ModifyRow(appointment, toDelete);

            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                mainDB.BusyProcessingDataEnd();
            }

            if (notifyEvent)
            {
                if (AppointmentModified != null)
                    AppointmentModified(appointment);
            }
        }
        /// <summary>
        /// Finds the cached row by ID, fetching it from the server first if its week was never
        /// loaded. If the server no longer has it, the method returns without writing, committing
        /// or logging.
        /// </summary>
        void ModifyRow(Appointment app, List<PrestationInApp> prestationsToDelete=null)
        {
            DataRow[] rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, app.ID));
            if (rows.Length == 0)
            {
                appDataAdapter.SelectCommand = appSelectByID;
                appDataAdapter.SelectCommand.Parameters["@ID"].Value = app.ID;
                appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server
                // The by-date command is put back because other methods expect it to be assigned.
                appDataAdapter.SelectCommand = appSelectByDate; //restore original select command
                rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, app.ID));

                if (rows.Length == 0)
                    //it's really not here because maybe it was deleted already. return and ignore
                    return;
                
            }

            // All row fields are overwritten from the object, then prestations are saved, then the
            // row change is committed.
            SetAppointmentRow(rows[0], app);

            if (prestationsSupplier != null)
            {
                if (app.Prestations != null)
                    prestationsSupplier.SetAppointmentPrestations(app, prestationsToDelete);
            }
            CommitAppointmentsChanges();

            // Unavailable and preferred times are not written to the action log.
            if (!(app is UnavailableTime) && !(app is PreferredTime))
                ((IDatabaseLogger)mainDB).LogAction(AppSection.Appointments, Brividor.GenericDatabaseLibrary.Action.Modify
                , appointmentsDatabaseIndex, app.DateTime,
                app.ID, app.ClientFullName,
                prestationsSupplier.GetPrestationsString(app.Prestations, false));
        }
        /// <summary>
        /// Deletes appointment asynchronously
        /// </summary>
        public virtual bool DeleteAppointment(Appointment appointment)
        {
            // Returns false when busy; true only means the request was started.
            if (backWorker.IsBusy)
                return false;

            #region Assign static method calls and arguments to delegates
            backWorker.DoWork += new DoWorkEventHandler(DeleteAppointmentWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.DeleteAppointment2;
            info.Payload = appointment;
            #endregion

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.DeletingAppointmentString, 4000);
            backWorker.RunWorkerAsync(info);
            #endregion
            return true;
        }

        /// <summary>
        /// Deletes appointment synchronously and just returns true or false
        /// </summary>
        public virtual bool DeleteAppointmentSynchronous(Appointment appointment)
        {
            // The cached row is marked Deleted, and the following commit sends the DELETE. If the
            // appointment's week was never loaded, the row is fetched from the server by ID first.
            // A row no longer on the server is not deleted, but the action is still logged.
            DataRow[] rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, appointment.ID));
            if (rows.Length == 0)
            {
                appDataAdapter.SelectCommand = appSelectByID;
                appDataAdapter.SelectCommand.Parameters["@ID"].Value = appointment.ID;
                appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server
                appDataAdapter.SelectCommand = appSelectByDate; //restore original select command
                rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, appointment.ID));
            }
            if (rows.Length != 0)
            {
                // Delete marks a fetched row as Deleted so the commit sends a DELETE; a row still
                // in the Added state would just be removed from the table instead.
                rows[0].Delete();
            }

            CommitAppointmentsChanges();
            if (!(appointment is UnavailableTime) && !(appointment is PreferredTime))
                ((IDatabaseLogger)mainDB).LogAction(AppSection.Appointments, Brividor.GenericDatabaseLibrary.Action.Delete
                    , appointmentsDatabaseIndex, appointment.DateTime,
                    appointment.ID, appointment.ClientFullName,
                    prestationsSupplier.GetPrestationsString(appointment.Prestations, false));
            // Returns true whenever it finishes without an exception; conflicts are handled inside
            // CommitAppointmentsChanges.
            return true;
        }

        public virtual bool DeleteRangeOfAppointments(List<Appointment> appList)
        {
            // Returns false when busy; true only means the request was started.
            if (backWorker.IsBusy)
                return false;

            backWorker.DoWork += new DoWorkEventHandler(DeleteAppointmentRangeWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.DeleteAppointmentRange;
            info.Payload = appList;

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.DeletingAppointmentString, 4000);
            backWorker.RunWorkerAsync(info);
            #endregion

            return true;
        }

        /// <summary>
        /// Results reach the view through scheduleControl.FindAppointmentsResponse in
        /// WorkerCompleted.
        /// </summary>
        public void FindAppointmentsRequest(FindAppointmentData findApptData)
        {
            if (backWorker.IsBusy)
                return;

            #region Assign static method calls and arguments to delegates
            backWorker.DoWork += new DoWorkEventHandler(FindAppointmentsRequestWorker);

            WorkerArgument info = new WorkerArgument();
            info.Operation = WorkerOperation.FindAppointmentsRequest2;
            info.Payload = findApptData;

            #endregion

            #region Start background worker
            mainDB.BusyProcessingDataStart(ScheduleStrings.FindAppointmentsString, 4000);
            backWorker.RunWorkerAsync(info);
            #endregion
        }
        /// <summary>
        /// Creates a new client (given name, surname and birth date), assigns it a client ID then proceeds to adding it to database
        /// 
        /// Called when a client surname-name-birthdate are not found matching and he needs to be created
        /// </summary>
        public virtual int CreateClient(string surname, string name, DateTime birthDate)
        {
            mainDB.BusyProcessingDataStart(ScheduleStrings.CreatingClientString, 5000);
            // The client starts with ID 0, the current time as its creation date and black as its
            // colour; the method returns the ID found on the object after the supplier has stored
            // it.
            Client newClient = new Client(0, surname, name, birthDate, DateTime.Now, System.Drawing.Color.Black);
            try
            {
                clientSupplier.CreateNewClientSynchronous(newClient, false);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                // 0 is returned on failure, which is the same value as an unset ID.
                return 0;
            }
            mainDB.BusyProcessingDataEnd();
            return newClient.ID;
        }

        /// <summary>
        /// Call this method when appointment colours have been deleted. Updates the schedule by setting 0 as custom colour ID for all appointments having the coloursID's of deleted ones 
        /// </summary>
        public virtual bool AppointmentColourDeleted(List<int> colourIDs)
        {
            // An empty list changes nothing and returns false.
            if (colourIDs.Count == 0)
                return false;
            int updateCounter = 0;

            // The IN list is built with a trailing comma and then closed with the first ID again,
            // so it stays valid SQL. For IDs 3 and 5 this gives "(3,5,3)".
            string coloursIDsJoined = "(";

            foreach (int colourID in colourIDs)
                coloursIDsJoined = coloursIDsJoined + colourID.ToString() + ",";

            coloursIDsJoined = coloursIDsJoined + colourIDs[0].ToString() + ")";

            // First the cached rows are reset so that the view shows colour 0 right away.
            DataRow[] rowsToUpdate = appointmentsTable.Select(String.Format("CustomColourID IN {0}", coloursIDsJoined));
            updateCounter = rowsToUpdate.Length;
            foreach (DataRow row in rowsToUpdate)
                row["CustomColourID"] = 0;
            // AcceptChanges runs on the whole shared data set, so the rows reset above are marked
            // unchanged and the adapter will not send them. The server is updated by the direct
            // UPDATE below.
            dataSet.AcceptChanges();

            SqlCommand updateCommand = mainDB.NewSqlCommand();
            updateCommand.Connection = connection;
            updateCommand.CommandText = String.Format("UPDATE {0} SET CustomColourID = 0 WHERE CustomColourID IN {1}"
                , appointmentsTableName, coloursIDsJoined);

            try
            {
                
                connection.Open();
                try
                {
                    // The counter adds the cached rows changed to the server rows changed. Any
                    // total above zero raises DatabaseModified and returns true.
                    updateCounter += updateCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    mainDB.DataExceptionCaught(ex);
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                connection.Close();
            }
            if (updateCounter > 0)
            {
                if (DatabaseModified != null)
                    DatabaseModified(DoctorTables.AppointmentsTable, appointmentsDatabaseIndex);
                return true;
            }
            return false;

        }

        public virtual Appointment GetAppointmentByID(int appointmentID, bool forceReload)
        {
            try
            {
                // A cached row is used unless forceReload is set or the row is missing, in which
                // case it is fetched by ID.
                DataRow[] rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, appointmentID));
                if (rows.Length == 0 || forceReload)
                {
                    appDataAdapter.SelectCommand = appSelectByID;
                    appDataAdapter.SelectCommand.Parameters["@ID"].Value = appointmentID;
                    appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server
                    appDataAdapter.SelectCommand = appSelectByDate; //restore original select command
                    rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, appointmentID));
                }

                // null means the appointment exists neither in the cache nor on the server.
                if (rows.Length == 0)
                    return null;
                Appointment app = null;
                try
                {
                    app = GetAppointmentFromRow(rows[0]);

                }
                catch (Brividor.AppointmentClassLibrary.NullClientException ex)
                {
                    // A missing client converts the stored row into an unavailable time, and null
                    // is returned.
                    ClientNotFound(ex.AppointmentID, true);
                    return null;
                }

                if (prestationsSupplier != null
                    && app is MarkedTimeSpan == false)
                    app.Prestations = prestationsSupplier.GetPrestationsInAppointment(app.ID, false);

                return app;
            }
            catch (Exception ex)
            {
                // Any other failure is reported through mainDB and reported to the caller as null.
                mainDB.DataExceptionCaught(ex);
                return null;
            }
        }

        public List<Appointment> CheckForOverlappings(Appointment appointment)
        {
            // Unavailable times are included in the check.
            return CheckForOverlappings(appointment, false);
        }

        public List<Appointment> CheckForOverlappings(Appointment appointment, bool ignoreUnavailableTimes)
        {
            //First of all, get a data picture of all appointments that take place in the appointment's day
            DateTime date = appointment.DateTime;
            // This loads the appointment's week from the server if it has not been retrieved yet,
            // then reads the day from the cache.
            List<Appointment> currentDateAppointments = GetDayAppointments(date.Date, false);

            List<Appointment> overlappingAppointments = null;

            //now run a for loop to detect overlappings.
            DateTime appDateTimeStart = appointment.DateTime;
            DateTime appDateTimeEnd = appDateTimeStart.Add(appointment.Duration);

            foreach (Appointment app in currentDateAppointments)
            {
                if (ignoreUnavailableTimes)
                    if (app is UnavailableTime)
                        continue;
                
                // Whether different locations count as overlapping depends on the schedule
                // control's option.
                if (ScheduleChecker.DoAppointmentsOverlap(appointment, app, scheduleControl.Options.CheckDifferentLocationOverlappings))
                {
                    if (overlappingAppointments == null)
                        overlappingAppointments = new List<Appointment>();
                    overlappingAppointments.Add(app);
                }
            }
            // Returns null, not an empty list, when nothing overlaps, so callers must test for
            // null.
            return overlappingAppointments;
        }

        /// <summary>
        /// <para>Gets all appointment colours</para>
        /// </summary>
        public virtual List<AppointmentColour> GetAppointmentColours(bool reload)
        {
            // The cached list is returned as long as it is not null; only reload true or a null
            // list reaches the database.
            if (reload == false)
                if (colours != null)
                    return colours;

            SqlCommand sqlCmd = mainDB.NewSqlCommand();
            // A fresh connection is used and disposed in finally, so the shared connection is left
            // alone.
            SqlConnection conn = mainDB.CreateNewConnection();

            #region Set sqlCmd options
            sqlCmd.Connection = conn;
            sqlCmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY ID", coloursTableName);
            #endregion

            SqlDataReader sqlReader = null;
            // The cached list is emptied before reading, so after a failure it may hold only part
            // of the rows.
            colours.Clear();
            try
            {
                sqlCmd.Connection.Open();
                sqlReader = sqlCmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    AppointmentColour colour = new AppointmentColour();
                    #region Read from database
                    colour.ID = (int)sqlReader["ID"];

                    colour.BoxColourSetting.backFillColour = Color.FromArgb((int)sqlReader["BackFillColourARGB"]);

                    colour.BoxColourSetting.borderColour = Color.FromArgb((int)sqlReader["BorderColourARGB"]);

                    // A null hatch style leaves the default setting in place.
                    object hatchStyle = GetNullableTypeFromDB(sqlReader["BoxHatchStyle"]);
                    if (hatchStyle != null)
                        colour.BoxColourSetting.hatchStyle = (HatchStyle)hatchStyle;

                    object foreFillColour = GetNullableTypeFromDB(sqlReader["ForeFillColourARGB"]);
                    if (foreFillColour != null)
                        colour.BoxColourSetting.foreFillColour = Color.FromArgb((int)foreFillColour);
                    else
                        colour.BoxColourSetting.foreFillColour = colour.BoxColourSetting.backFillColour;

                    colour.Meaning = (string)sqlReader["Meaning"];
                    // A null DefaultForDoctorIndex leaves the property at its default value.
                    if (sqlReader["DefaultForDoctorIndex"] != System.DBNull.Value)
                        colour.DefaultForDoctorIndex = (int)sqlReader["DefaultForDoctorIndex"];
                    

                    #endregion
                    colours.Add(colour);
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                // null is returned on error, which makes the next call without reload query again.
                return null;
            }
            finally
            {
                if (sqlReader != null)
                {
                    if (!sqlReader.IsClosed)
                        sqlReader.Close();
                }
                sqlCmd.Connection.Close();
                sqlCmd.Connection.Dispose();
                sqlCmd.Dispose();
            }
            return colours;
        }

        /// <summary>
        /// <para>Saves current status of custom colours to the database</para>
        /// <para>If any colours have ID == 0, then the call CreateNewColour is issued</para>
        /// <para>If any colours are not present in database, then the call CreateNewColour is issued</para>
        /// </summary>
        public virtual bool SaveAppointmentColours(List<AppointmentColour> colours, Doctor currentDoctor)
        {
            // A null list shows a message and returns false without touching the database.
            if (colours == null)
            {

                DialogResult result = MessageBox.Show(ScheduleStrings.TryingToSave0ColoursToDatabase);

              
                return false;
            }

            #region Reassign local colour to colours and open database connection
            // The cache is replaced before the database write, so it holds the caller's list even
            // if the save fails.
            this.colours = colours;
            try
            {
                connection.Open();
                SqlCommand sqlCmd = mainDB.NewSqlCommand();
                sqlCmd.Connection = connection;

                #region Delete the colours not in the saved list
                // The delete statement is built as the loop runs. For colours with IDs 2 and 7 it
                // ends as "DELETE <table> WHERE ID NOT IN (2,7,-1)", so every stored colour that
                // is not in the list is removed.
                sqlCmd.CommandText = String.Format("DELETE {0} WHERE ID NOT IN (", coloursTableName);
                #endregion

                foreach (AppointmentColour colour in colours)
                {
                    #region Create and i update
                    // Colours with ID 0 are inserted first, and CreateNewColour gives them their
                    // new ID before it is appended to the keep-list below.
                    if (colour.ID == 0)
                    {
                    

                    
                            CreateNewColour(colour, currentDoctor);
                        
                    }
                    else
                    {
                        #region try to update or create if doesn't exist
                        // An update that changes no row means the ID is not on the server, so the
                        // colour is inserted and gets a new ID.
                        if (UpdateColour(colour) == false)
                        {
                  
                      
                                CreateNewColour(colour, currentDoctor);
                           
                        }
                        #endregion
                    }
                    #endregion

                    #region Update must-not-delete list
                    sqlCmd.CommandText = sqlCmd.CommandText + colour.ID.ToString() + ",";
                    #endregion
                }
                #region Finish must-not-delete string formatting portion
                // "-1" closes the list after the last trailing comma; it also keeps the list from
                // being empty when no colours remain.
                sqlCmd.CommandText += "-1)";
                #endregion

                sqlCmd.ExecuteNonQuery();
                sqlCmd.Dispose();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            finally
            {
                connection.Close();
            }
            #endregion
            // The event is raised only after the whole save succeeded.
            if (DatabaseModified != null)
                DatabaseModified(DoctorTables.ColoursTable, coloursDatabaseIndex);
            return true;
        }

        /// <summary>
        /// Inserts one colour and writes the generated key into colour.ID. The doctor index comes
        /// from the currentDoctor parameter, not from the field.
        /// </summary>
        public void CreateNewColour(AppointmentColour colour, Doctor currentDoctor)
        {
            SqlCommand newCmd = mainDB.NewSqlCommand();
            newCmd.Connection = connection;
            newCmd.CommandText = String.Format(ScheduleDatabaseResources.insertIntoColoursText, coloursTableName);

            newCmd.Parameters.Add("@DoctorIndex", System.Data.SqlDbType.Int).Value
                = currentDoctor.objectIndexes[DoctorTables.ColoursTable];
            newCmd.Parameters.Add("@Meaning", System.Data.SqlDbType.VarChar).Value
                = colour.Meaning;
            newCmd.Parameters.Add("@BackFillColourARGB", System.Data.SqlDbType.Int).Value
                = colour.BoxColourSetting.backFillColour.ToArgb();
            newCmd.Parameters.Add("@BorderColourARGB", System.Data.SqlDbType.Int).Value
                = colour.BoxColourSetting.borderColour.ToArgb();

            if (colour.BoxColourSetting.hatchStyle.HasValue)
                newCmd.Parameters.Add("@BoxHatchStyle", System.Data.SqlDbType.Int).Value
                    = (int)colour.BoxColourSetting.hatchStyle.Value;
            else
                newCmd.Parameters.Add("@BoxHatchStyle", System.Data.SqlDbType.Int).Value
                    = DBNull.Value;
            
            newCmd.Parameters.Add("@ForeFillColourARGB", System.Data.SqlDbType.Int).Value
                    = colour.BoxColourSetting.foreFillColour.ToArgb();

            // The resource insert text must set @NewID; the key is read from this output parameter
            // after execution.
            newCmd.Parameters.Add("@NewID", System.Data.SqlDbType.Int).Direction = ParameterDirection.Output;

            newCmd.Parameters.AddWithValue("@DefaultForDoctorIndex", colour.DefaultForDoctorIndex);

            // The connection is opened only if it was closed, and then closed again. When
            // SaveAppointmentColours already has it open, it stays open.
            bool wasopen = true;
            if (newCmd.Connection.State == ConnectionState.Closed)
            {
                wasopen = false;
                newCmd.Connection.Open();
            }

            // The scalar result is not used; the new key comes from @NewID.
            var scalar = newCmd.ExecuteScalar();
            if (!wasopen)
                newCmd.Connection.Close();


            colour.ID = (int)newCmd.Parameters["@NewID"].Value;
            newCmd.Dispose();
        }


        /// <summary>
        /// Returns true when a row with the colour's ID was changed. false means the row is
        /// missing, and SaveAppointmentColours then inserts the colour instead.
        /// </summary>
        bool UpdateColour(AppointmentColour colour)
        {
           



            SqlCommand sqlCmd = mainDB.NewSqlCommand();
            sqlCmd.Connection = connection;
            sqlCmd.CommandText = String.Format("UPDATE {0} SET Meaning= @Meaning, "
                                + "BackFillColourARGB= @BackFillColourARGB, "
                                + "BorderColourARGB= @BorderColourARGB, "
                                + "BoxHatchStyle= @BoxHatchStyle, "
                                + "ForeFillColourARGB= @ForeFillColourARGB, "
                                + "DefaultForDoctorIndex= @DefaultForDoctorIndex "
                                + "WHERE ID={1}", coloursTableName, colour.ID);


            sqlCmd.Parameters.Add("@Meaning", System.Data.SqlDbType.VarChar).Value = colour.Meaning;

            sqlCmd.Parameters.Add("@BackFillColourARGB", System.Data.SqlDbType.Int).Value = colour.BoxColourSetting.backFillColour.ToArgb();

            sqlCmd.Parameters.Add("@BorderColourARGB", System.Data.SqlDbType.Int).Value = colour.BoxColourSetting.borderColour.ToArgb();

            if (colour.BoxColourSetting.hatchStyle.HasValue)
                sqlCmd.Parameters.Add("@BoxHatchStyle", System.Data.SqlDbType.Int).Value
                    = (int)colour.BoxColourSetting.hatchStyle.Value;
            else
                sqlCmd.Parameters.Add("@BoxHatchStyle", System.Data.SqlDbType.Int).Value
                    = DBNull.Value;
            sqlCmd.Parameters.Add("@ForeFillColourARGB", System.Data.SqlDbType.Int).Value = colour.BoxColourSetting.foreFillColour.ToArgb();

            sqlCmd.Parameters.AddWithValue("@DefaultForDoctorIndex",colour.DefaultForDoctorIndex);
            
            // Same open-if-closed handling as CreateNewColour, so a caller's open connection is
            // not closed here.
            bool wasopen = true;
            if (sqlCmd.Connection.State == ConnectionState.Closed)
            {
                wasopen = false;
                sqlCmd.Connection.Open();
            }

            var affected = sqlCmd.ExecuteNonQuery();
            if (!wasopen)
                sqlCmd.Connection.Close();


            sqlCmd.Dispose();
            return affected > 0;
        }




        #endregion

        #region Cache handling

        /// <summary>
        /// Checks cache size and config to see if there's room for more appointments, and clears cache if neccessary.
        /// </summary>
        public virtual void CheckCacheLevel()
        { 
            // Each cache level allows a row limit before the cache is cleared: CacheEverything has no limit,
            // Big 5000 rows, Medium 2000 and Small 1000. Other levels (NoCache) fall through and clear the
            // cache.
            switch (mainDB.CacheLevel)
            {
                case CacheLevel.CacheEverything:
                    return;
                case CacheLevel.Big:
                    if (appointmentsTable.Rows.Count < 5000)
                        return;
                    break;
                case CacheLevel.Medium:
                    if (appointmentsTable.Rows.Count < 2000)
                        return;
                    break;
                case CacheLevel.Small:
                    if (appointmentsTable.Rows.Count < 1000)
                        return;
                    break;
                default:
                    break;
            }
            // ClearCache(true) commits pending edits before emptying the table, so they are not
            // lost.
            ClearCache(true);
        }
  
        /// <summary>
        /// Clears cache of appointment data
        /// </summary>
        public virtual void ClearCache(bool commitFirst)
        {
            // With commitFirst false, any uncommitted row edits are discarded together with the
            // rows.
            if (commitFirst)
                CommitAppointmentsChanges();

            // Forgetting the weeks makes the next week request fetch its rows from the server.
            weeksRetrieved.Clear();
            // The prestation ID cache is cleared together with the appointments so the two stay
            // consistent.
            if (prestationsSupplier != null)
                prestationsSupplier.ClearAppointmentPrestationsIDsCache();

            // Clear removes the rows but keeps the schema and the table name.
            appointmentsTable.Clear();
        }




        #endregion

        #region Locations/Rooms
        public DataSet DataSet
        {
            get { return dataSet; }
        }
        public virtual void SaveLocations(List<AppointmentLocation> locationsList, List<AppointmentLocationGroup> locationGroupsList)
        {
            // An empty list returns before anything is saved, including the location groups.
            if (locationsList.Count == 0)
                return;

            // Groups are saved first so that new groups, which carry temporary IDs of 0 or less,
            // receive real IDs that the locations can refer to.
            Dictionary<int, int> newIDs = SaveLocationGroups(locationGroupsList);

            foreach (var location in locationsList)
            {
                if (location.LocationGroupID < 0)
                    location.LocationGroupID = newIDs[location.LocationGroupID];
            }
            SqlConnection conn = mainDB.CreateNewConnection();
            // The whole Locations table is rewritten: it is truncated here and filled again below.
            SqlCommand sqlCmd = mainDB.NewSqlCommand(String.Format("TRUNCATE TABLE Locations"), conn);
                
            try
            {
                conn.Open();
                sqlCmd.ExecuteNonQuery();
                string locGrIDstring = "null";
                int locGrID;
                // A group ID of 0 is written as SQL null.
                if (locationsList[0].LocationGroupID != 0)
                {
                    locGrID = locationsList[0].LocationGroupID;
                    locGrIDstring = locGrID.ToString();
                }
                // The first location gets ID 1 and starts the batch; the loop below appends the
                // others. IDs follow list order, so three locations become 1, 2 and 3 whatever IDs
                // they had before.
                sqlCmd = mainDB.NewSqlCommand(String.Format(@"INSERT INTO Locations ([ID],[Name],[IconIndex],[LocationGroupID],[InternetBooking]) VALUES ({0},'{1}',{2},{3},{4});", 1, Brividor.GenericDatabaseLibrary.DatabaseHelper.EscapeSQLString(locationsList[0].Name), locationsList[0].IconIndex,locGrIDstring, locationsList[0].InternetBooking ? 1 : 0), conn);
                for (int i = 1; i < locationsList.Count; i++)
                {

                    locGrIDstring = "null";
                    if (locationsList[i].LocationGroupID != 0)
                    {
                        locGrID = locationsList[i].LocationGroupID;
                        locGrIDstring = locGrID.ToString();
                    }

                    // Names pass through EscapeSQLString because they are placed inside quotes in
                    // the text; the InternetBooking flag is written as 1 or 0.
                    sqlCmd.CommandText += String.Format(@" INSERT INTO Locations ([ID],[Name],[IconIndex],[LocationGroupID],[InternetBooking]) VALUES ({0},'{1}',{2},{3},{4});", i + 1
                        , Brividor.GenericDatabaseLibrary.DatabaseHelper.EscapeSQLString(locationsList[i].Name), locationsList[i].IconIndex, locGrIDstring, locationsList[i].InternetBooking?1:0);
                    
                }
                // All inserts run as one batch.
                sqlCmd.ExecuteNonQuery();

                // Index 0 is passed because the locations table is not tied to a doctor.
                if (DatabaseModified != null)
                    DatabaseModified(DoctorTables.LocationsTable, 0);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }

        public virtual List<AppointmentLocation> LoadLocations()
        {
            List<AppointmentLocation> loc = new List<AppointmentLocation>();
            SqlConnection conn = mainDB.CreateNewConnection();
            SqlCommand sqlCmd = mainDB.NewSqlCommand(ScheduleStrings.LoadLocationsCommand, conn);
            try
            {
                conn.Open();
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    AppointmentLocation newL = new AppointmentLocation();
                    newL.IndexBaseOne = (int)sqlReader["ID"];
                    newL.Name = (string)sqlReader["Name"];

                    // Without a stored icon, the icon index is derived from the ID as (ID - 1) mod
                    // 10; ID 13 gives 12 and then 2.
                    if (sqlReader["IconIndex"] == System.DBNull.Value)
                    {
                        newL.IconIndex = newL.IndexBaseOne - 1;
                        if (newL.IconIndex >= 10)
                            newL.IconIndex %= 10;
                    }
                    else newL.IconIndex = (int)sqlReader["IconIndex"];

                    // A null group ID reads as 0, which SaveLocations writes back as null.
                    newL.LocationGroupID = DataRowHelper.GetNullableIntOrZeroFromDB(sqlReader["LocationGroupID"]);
                    newL.InternetBooking = GetBoolFromDB(sqlReader["InternetBooking"]);
                    loc.Add(newL);
                }
                // An empty table still yields one default location with ID 1 and icon 0.
                if (loc.Count == 0)
                {
                    loc.Add(new AppointmentLocation(1, ScheduleStrings.LocationString + "1",0));
                }
                sqlReader.Close();
                sqlReader.Dispose();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                // On error the locations read so far are returned.
                return loc;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return loc;
        }



        public List<AppointmentLocationGroup> LocationGroups
        {
            get
            {
                // Loaded on first read. If that load fails the field stays null, and the next read
                // tries again.
                if (__locationGroups == null)
                    LoadLocationGroups();
                return __locationGroups;
            }
        }
        List<AppointmentLocationGroup> __locationGroups;
        public virtual List<AppointmentLocationGroup> LoadLocationGroups()
        {
            List<AppointmentLocationGroup> locGroups = new List<AppointmentLocationGroup>();
            SqlConnection conn = mainDB.CreateNewConnection();
            SqlCommand sqlCmd = mainDB.NewSqlCommand(ScheduleStrings.LoadLocationGroupsCommand, conn);
            try
            {
                conn.Open();
                SqlDataReader sqlReader = sqlCmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    AppointmentLocationGroup newL = new AppointmentLocationGroup();
                    newL.ID = (int)sqlReader["LocationGroupID"];
                    newL.Name = (string)sqlReader["Name"];
                    newL.Notes = DataRowHelper.GetNullableStringFromDB(sqlReader["Notes"]);

                    locGroups.Add(newL);
                }
                int n = locGroups.Count;
                sqlReader.Close();
                sqlReader.Dispose();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return locGroups;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            // The cache is set only when the load succeeds.
            __locationGroups = locGroups;
            return locGroups;
        }

        Dictionary<int, int> SaveLocationGroups(List<AppointmentLocationGroup> locationGroupsList)
        {
            Dictionary<int, int> newIDs = new Dictionary<int, int>();
            SqlConnection conn = mainDB.CreateNewConnection();
            List<string> idsInUse = new List<string>();
            try
            {
                conn.Open();
                foreach (AppointmentLocationGroup group in locationGroupsList)
                {
                    // Positive IDs are updated in place; any other ID is inserted, and its new key
                    // is recorded in the map against the old value.
                    if (group.ID > 0)
                    {//update
                        idsInUse.Add(group.ID.ToString());
                        SqlCommand cmd = new SqlCommand(ScheduleStrings.UpdateLocationGroupCommand, conn);
                        cmd.Parameters.AddWithValue("@Name", group.Name);
                        cmd.Parameters.AddWithValue("@Notes", group.Notes ?? (object)DBNull.Value);
                        cmd.Parameters.AddWithValue("@ID", group.ID);
                        int updated = cmd.ExecuteNonQuery();
                        cmd.Dispose();
                    }
                    else
                    {//insert
                        int prevID = group.ID;
                        SqlCommand cmd = new SqlCommand(ScheduleStrings.InsertLocationGroupCommand, conn);
                        cmd.Parameters.AddWithValue("@Name", group.Name);
                        cmd.Parameters.AddWithValue("@Notes", group.Notes ?? (object)DBNull.Value);
                        // The insert command returns the new key as its scalar result.
                        int newID = Convert.ToInt32(cmd.ExecuteScalar());
                        group.ID = newID;
                        idsInUse.Add(newID.ToString());
                        cmd.Dispose();
                        // The old IDs are dictionary keys, so new groups must carry distinct
                        // temporary IDs; two groups with ID 0 would make this Add throw.
                        newIDs.Add(prevID, newID);
                    }
                }
                SqlCommand deleteCmd;
                // Every group that was not saved in this call is deleted. An empty list deletes
                // all groups.
                if (idsInUse.Count > 0)
                {
                    string idList = String.Join(",", idsInUse.ToArray());

                    deleteCmd = mainDB.NewSqlCommand(String.Format(ScheduleStrings.DeleteLocationGroupsNotIn, idList), conn);
                }
                else
                    deleteCmd = mainDB.NewSqlCommand(ScheduleStrings.DeleteAllLocationGroups, conn);
                int deletedCount = deleteCmd.ExecuteNonQuery();
                deleteCmd.Dispose();
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                // On error the map holds only the groups inserted before the failure.
                return newIDs;

            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
            return newIDs;
        }


        #endregion
      
        /// <summary>
        /// Finds appointments matching the findApptData serverside
        /// </summary>
        public virtual List<Appointment> FindAppointments(FindAppointmentData findApptData, bool fromMainAppointmentTable = false)
        {
            // Doctor users can only search the current doctor's table, never the shared
            // Appointments table.
            if (mainDB.CurrentUserDetails.UserType == UserType.Doctor)
                fromMainAppointmentTable = false; 
            string surname = findApptData.surname;
            string name = findApptData.name;
            DateTime? birthDate = findApptData.birthDate;
            DateTime? startDate = findApptData.rangeStart;
            DateTime? endDate = findApptData.rangeEnd;
            string description = findApptData.descriptionContains;
            byte locationID = findApptData.locationID;
            List<int> prestationIDList = findApptData.prestationIDList;
            int customColourID = findApptData.customColourID;
            // The prestation filter is used only when a supplier exists and the list has at least
            // one ID.
            if (prestationsSupplier == null || prestationIDList == null || prestationIDList.Count == 0)
                prestationIDList = null;
            
            int clientID = 0;
            SqlDataReader findAppReader = null;
            Client patient = null;

            List<Appointment> foundApps = new List<Appointment>();

            if (surname != null) //assume that birth date is not null either. so get client ID
            {
                // The client is looked up by surname, name and birth date. If none matches, a
                // warning is shown and an empty list is returned.
                patient = clientSupplier.GetPatient(surname, name, birthDate.Value, true);
                if (patient == null)
                {
                    DialogResult result = MessageBox.Show(ScheduleStrings.ClientNotFoundString,
                        ScheduleStrings.PatientNotFoundCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return foundApps;
                }
                clientID = patient.ID;
            }


            SqlCommand sqlCmd = mainDB.NewSqlCommand();
            sqlCmd.Connection = connection;
            StringBuilder cmdText = new StringBuilder();


            // With a prestation filter the query is built from three resource parts around the
            // appointments table, and a closing parenthesis is added at the end.
            bool prestationIDListJoin = false;
            if (prestationIDList != null)
            {
                if (prestationIDList.Count > 0)
                {
                    prestationIDListJoin = true;
                    cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_PrestationIDQueryPart,
                        (fromMainAppointmentTable ? "Appointments" : appointmentsTableName));

                    cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_PrestationIDQueryPart_WHERE,
                        String.Join(",", prestationIDList));

                    cmdText = cmdText.Append(ScheduleDatabaseResources.findAppointments_PrestationIDQueryPart_END);
                }
            }
            // Without that filter a plain select is used. The shared "Appointments" table is
            // searched only when fromMainAppointmentTable is still true.
            if (prestationIDListJoin == false)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_SELECT, (fromMainAppointmentTable ? "Appointments" : appointmentsTableName));
            
            if (clientID != 0)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_ClientIDQueryPart, clientID);

            // 255 means any location, so no location clause is added.
            if (locationID != 255)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_LocationIDQueryPart, locationID);

            // The description is escaped because it is placed inside the SQL text.
            if (description != null)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_DescriptionContainsQueryPart, DatabaseHelper.EscapeSQLString(description));

            // int.MaxValue means any colour; 0 is a real filter value here.
            if (customColourID != int.MaxValue)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_CustomColourQueryPart, customColourID );

            // Icon 0 means any icon.
            if(findApptData.customIconID !=0)
                cmdText = cmdText.AppendFormat(@" AND CustomIconID={0} ",findApptData.customIconID);
            // With the defaults of 0 and int.MaxValue no duration clause is added; changing either
            // bound adds a clause with both.
            if (findApptData.minDurationMinutes != 0 || findApptData.maxDurationMinutes != int.MaxValue)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_DurationMinutesQueryPart, 
                    findApptData.minDurationMinutes, findApptData.maxDurationMinutes);

            // endDate must have a value whenever startDate does, or .Value throws.
            if (startDate != null)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_TimeIntervalQueryPart, 
                    startDate.Value , endDate.Value);

            // null adds no billing clause; true and false each pick one of the two billing query
            // parts.
            if (findApptData.billed != null)
                if (findApptData.billed.Value)
                {
                    cmdText = cmdText.Append(ScheduleDatabaseResources.findAppointments_NotBilledQueryPart);
                }
                else
                {
                    cmdText = cmdText.Append(ScheduleDatabaseResources.findAppointments_AlreadyBilledQueryPart);
                }

            if (findApptData.manualBillingOnly != null)
                if (findApptData.manualBillingOnly.Value)
                {
                    cmdText = cmdText.Append(ScheduleDatabaseResources.findAppointments_ManualBillingOnly);
                }
                else
                {
                    cmdText = cmdText.Append(ScheduleDatabaseResources.findAppointments_AutomatedBillingOnly);
                }

            if (findApptData.billID != 0)
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_HasBillIDQueryPart, findApptData.billID);

            // creationRangeEnd must be set whenever creationRangeStart is.
            if (findApptData.creationRangeStart.HasValue)
            {

                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_CreationTimeIntervalQueryPart,
                     findApptData.creationRangeStart.Value, findApptData.creationRangeEnd.Value);
            }

            if(findApptData.minWaitingDays>0)
            {
                var noCreationSpecifiedDate = new DateTime(1900, 1, 1);
                // The day count is sent as an offset from a fixed base date; minWaitingDays 30
                // gives 1900-01-31 in the query.
                var ncsMinus = noCreationSpecifiedDate.AddDays(findApptData.minWaitingDays);
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_CreationOlderThan,ncsMinus);
            }

            if (findApptData.maxWaitingDays > 0)
            {

                var noCreationSpecifiedDate = new DateTime(1900, 1, 1);
                // Same encoding for the upper bound; maxWaitingDays 90 gives 1900-04-01.
                var ncsMax = noCreationSpecifiedDate.AddDays(findApptData.maxWaitingDays);
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_CreationNewerThan, ncsMax);
            }

            if(findApptData.internetBookingState!=null)
            {
                cmdText = cmdText.AppendFormat(ScheduleDatabaseResources.findAppointments_InternetBookingState, (int)findApptData.internetBookingState.Value);
            }

            // Each query part ends with "AND ", so a trailing one is cut off. Otherwise the last
            // six characters are cut, and the resource select texts must be shaped so that what
            // remains is valid SQL.
            if (cmdText.ToString(cmdText.Length - 4, 4) == "AND ")
                cmdText = cmdText.Remove(cmdText.Length - 4, 4);
            else
                cmdText = cmdText.Remove(cmdText.Length - 6, 6);
            
            
            if (prestationIDListJoin)
                cmdText = cmdText.Append(")");
            
            
            sqlCmd.CommandText = cmdText.ToString();

            try
            {
                // The shared connection is opened here and closed in finally.
                connection.Open();
                findAppReader = sqlCmd.ExecuteReader();
                mainDB.LogMe("FindAppReader loaded");
                while (findAppReader.Read())
                {
                        int retrievedClientID;
                        // When searching by name, every result shares the found patient. Otherwise
                        // each row gets a placeholder client holding only its ID, and rows with
                        // client ID 0 are skipped.
                        if (clientID == 0)
                        {
                            retrievedClientID = (int)findAppReader["ClientID"];
                            if (retrievedClientID == 0)
                                continue;
                            patient = new Brividor.ClientClassLibrary.Client(retrievedClientID, null, null,
                                DateTime.Now, DateTime.Now,Color.Black);
                            
                        }

                    // DurationMinutes is a smallint and becomes a TimeSpan of that many minutes.
                    TimeSpan duration = new TimeSpan(0
                        , (short)findAppReader["DurationMinutes"]
                        , 0);


                    Appointment app = new Appointment(
                        (int)findAppReader["ID"]
                        , (DateTime)findAppReader["DateTime"]
                        , duration, patient
                        , (string)GetNullableTypeFromDB(findAppReader["Description"])
                        , (int)findAppReader["DoctorIndex"])
                          ;
                    app.LocationID = (byte)findAppReader["LocationID"];
                    app.CustomColourID = (int)findAppReader["CustomColourID"];
                    app.CustomIconID = (int)findAppReader["CustomIconID"];
                    app.SmsScheduled = GetBoolFromDB(findAppReader["SmsScheduled"]);
                    if (findAppReader["CreationDateTime"] != DBNull.Value)
                    {
                        app.CreationDateTime = (DateTime) findAppReader["CreationDateTime"];
                    }
                    else
                    {
                        app.CreationDateTime = DateTime.MinValue;
                    }

                    if (findAppReader["InternetBooking"] != DBNull.Value)
                    {
                        // The stored byte is widened to int and cast to BookingState.
                        app.InternetBooking = (BookingState)(int)(byte)findAppReader["InternetBooking"];
                    }
                    else
                    {
                        app.InternetBooking = BookingState.NotBooked;
                    }
                    if (findAppReader["BillID"] != DBNull.Value)
                    {
                        app.BillID = (int)findAppReader["BillID"];
                    }
                    else
                    {
                        app.BillID = 0;
                    }
                    if (findAppReader["BillToClientID"] != DBNull.Value)
                    {
                        app.BillToClientID = (int)findAppReader["BillToClientID"];
                    }
                    else
                    {
                        app.BillToClientID = 0;
                    }
                    foundApps.Add(app);
                }
            }
            catch (Exception ex)
            {
                // Query errors are shown to the user, and the appointments read so far are
                // returned.
                DialogResult result = MessageBox.Show(ex.Message);
                return foundApps;
            }
            finally
            {
                if (findAppReader != null)
                {
                    findAppReader.Close();
                    mainDB.LogMe("FindAppReader closed");
                }
                connection.Close();
            }

            #region Get patient list from server and attach to appointments
            // The placeholder clients are replaced by full client objects after one batch load for
            // all IDs.
            if (clientID == 0) //if we have not provided a client ID, then get client data from server
            {
                var apptClientIDs = new List<int>();
                foreach (Appointment app in foundApps)
                {
                    // Only appointments with a client and a non-zero client ID are batch-loaded.
                    if (app.Client != null && app.ClientID != 0)
                        apptClientIDs.Add(app.ClientID);
                }

                //get those from clientSupplier
                clientSupplier.LoadRangeOfBaseClientsInDataSet(apptClientIDs);

                foreach (Appointment app in foundApps)
                {
                    app.Client = clientSupplier.GetPatient(app.ClientID, false);
                }
            }

            #endregion Get patient list from server and attach to appointments
            if (prestationsSupplier != null)
            {
                #region Get service list from server and attach to appointments
                List<int> appointmentIDs = new List<int>();
                foreach (Appointment app in foundApps)
                {
                    appointmentIDs.Add(app.ID);
                }
                // One batch load of prestation IDs lets the per-appointment lookups below use the
                // cache.
                prestationsSupplier.LoadAppointmentPrestationsIDsRangeInCache(appointmentIDs, false);
                foreach (Appointment app in foundApps)
                {
                    if (app is MarkedTimeSpan == false)
                        app.Prestations = prestationsSupplier.GetPrestationsInAppointment(app.ID, true);
                }
            }
            #endregion prestations

            // Results are sorted by date before they are returned.
            foundApps.Sort(Brividor.AppointmentClassLibrary.ScheduleTimeSpan.CompareByDate); //sort them by date
      
            return foundApps;
        }


        public void DeleteEvents(TimeSpanType eventType, RelativeTime relativeTime)
        {

            // Deletes this doctor's entries of the given type dated from the current moment on,
            // straight on the server, then asks the control to reload its week.
            SqlCommand deleteCmd = new SqlCommand(String.Format("DELETE FROM {0} WHERE TimeType={1} AND [DateTime] >= '{2}';"
                , appointmentsTableName, (int)eventType, DateTime.Now));
            deleteCmd.Connection = mainDB.CreateNewConnection();
            try
            {
                deleteCmd.Connection.Open();
                deleteCmd.ExecuteNonQuery();
                scheduleControl.ReloadCurrentWeek(true);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                if (deleteCmd.Connection != null)
                {
                    deleteCmd.Connection.Close();
                    deleteCmd.Connection.Dispose();
                }
                deleteCmd.Dispose();
            }
        }

        public void ClearBillID(int billID)
        {
            SqlCommand deleteCmd = mainDB.NewSqlCommand();
            deleteCmd.Connection = mainDB.CreateNewConnection();
            // Clears the bill reference on this doctor's appointments through a resource SQL text.
            deleteCmd.CommandText = String.Format(ScheduleDatabaseResources.ClearBillIDText, appointmentsTableName, billID);
            try
            {
                deleteCmd.Connection.Open();
                deleteCmd.ExecuteNonQuery();
                // The cache is dropped without committing, and the control is flagged to load
                // fresh data, because the server rows changed behind the cache.
                ClearCache(false);
                scheduleControl.NeedsUpdateFromDB = true;
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                deleteCmd.Connection.Dispose();
                deleteCmd.Dispose();
            }

        }
        public void SetScheduledSms(int smsIDWithMultiplier, bool scheduled)
        {
            // The ID is the remainder after dividing by Appointment.doctorMultiplier.
            int id = smsIDWithMultiplier % Appointment.doctorMultiplier;
            SqlConnection conn = mainDB.CreateNewConnection();
            // The flag is written as the text of bool.ToString, so true is sent as 'True'.
            SqlCommand sqlCmd = new SqlCommand(String.Format("UPDATE {0} SET SmsScheduled='{1}' WHERE AppointmentID={2}"
                , appointmentsTableName, scheduled.ToString(), id), conn);
            try
            {
                conn.Open();
                sqlCmd.ExecuteNonQuery();                
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
                sqlCmd.Dispose();
            }
        }

        /// <summary>
        /// Asynchronous change week
        /// </summary>
        protected void ChangeWeekRequestWorker(object sender, DoWorkEventArgs e)
        {
            // Detaches itself first so the next request on the shared worker runs only its own
            // handler.
            backWorker.DoWork -= ChangeWeekRequestWorker;

            LogHelper.TraceMessage("Page changed");
            // This runs on the worker thread, so PageChanged handlers must not touch UI controls
            // directly.
            if (PageChanged != null)
                PageChanged(this, null); //page has changed, views can detach from observers when needed

            LogHelper.TraceMessage(LanguageHelper.Strings._155_Sleeping_current_thread);
            Thread.Sleep(debugTime); // sleep for a seemingly long time
            WorkerArgument info = e.Argument as WorkerArgument;

            LogHelper.TraceMessage(LanguageHelper.Strings._156_Retrieving_argument_data);
            DateTime dateTime = (DateTime)info.Payload;

            LogHelper.TraceMessage(LanguageHelper.Strings._157_Calling_static_logic_method);
            CheckCacheLevel(); //check to see if we can cache this new week at current cache level, otherwise clear the cache and recache

            LogHelper.TraceMessage("Getting week appointments");
            // On the way in, ForceReload carries the caller's bool.
            List<Appointment> apps = GetWeekAppointments(dateTime, (bool)info.ForceReload);

            LogHelper.TraceMessage(LanguageHelper.Strings._158_Setting_work_result);
            // The loaded list replaces the bool in ForceReload; WorkerCompleted reads it back from
            // there.
            info.ForceReload = apps;
            e.Result = info;
            LogHelper.TraceMessage(LanguageHelper.Strings._159_Finalizing_worker_thread);
        }
        /// <summary>
        /// Asynchronous add appointment
        /// </summary>
        protected void CreateAppointmentWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= CreateAppointmentWorker;

            #region Just for testing TEST
            Thread.Sleep(debugTime);
            #endregion

            WorkerArgument info = e.Argument as WorkerArgument;

            Appointment app = info.Payload as Appointment;


            // The event is not raised here; WorkerCompleted refreshes the view and raises it on
            // the completing thread.
            CreateAppointmentSynchronous(app, false);


            e.Result = info;
        }

        /// <summary>
        /// Asynchronously generates database entries for a list of busy times
        /// </summary>
        protected void CreateTimeListWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= CreateTimeListWorker;

            Thread.Sleep(debugTime);

            WorkerArgument info = e.Argument as WorkerArgument;

            // Each item is committed on its own so its new key can be read back. A preferred time
            // with doctor index 0 throws and ends the worker with an error, leaving the items
            // before it already stored.
            foreach (MarkedTimeSpan time in info.Payload as List<MarkedTimeSpan>)
            {
                if (time is PreferredTime)
                    if (time.DoctorIndex == 0)
                        throw new Exception(ScheduleStrings.NotEnoughInfoToProceed);

                DataRow dataRow = ConvertTimeToDataRow(time);
                dataRow["TimeType"] = (TimeSpanType)info.ResultValue;

                appointmentsTable.Rows.Add(dataRow);
                CommitAppointmentsChanges();
                time.ID = (int)dataRow["ID"];
            }

            e.Result = info;

        }
        /// <summary>
        /// Asynchronous update appointment
        /// </summary>
        protected void ModifyAppointmentWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= ModifyAppointmentWorker;

            #region Just for testing TEST
            Thread.Sleep(debugTime);
            #endregion

            WorkerArgument info = e.Argument as WorkerArgument;

            Appointment app = info.Payload as Appointment;

            // ModifyRow is called directly, with no busy indicator of its own and no list of
            // prestations to delete.
            ModifyRow(app);

            e.Result = info;
        }
        /// <summary>
        /// Asynchronous delete appointment
        /// </summary>
        protected void DeleteAppointmentWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= DeleteAppointmentWorker;

            #region Just for testing TEST
            Thread.Sleep(debugTime);
            #endregion

            WorkerArgument info = e.Argument as WorkerArgument;

            Appointment app = (Appointment)info.Payload;

            // DeleteAppointmentSynchronous already commits. The second commit sends whatever is
            // still pending, and neither result is used.
            bool isOk = DeleteAppointmentSynchronous(app);
            bool appDel = CommitAppointmentsChanges();

            e.Result = info;
            
        }
        /// <summary>
        /// Asynchronous delete range of appointments
        /// </summary>
        protected void DeleteAppointmentRangeWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= DeleteAppointmentRangeWorker;

            #region Just for testing TEST
            Thread.Sleep(debugTime);
            #endregion

            WorkerArgument info = e.Argument as WorkerArgument;

            foreach (Appointment app in info.Payload as List<Appointment>)
            {
                // Each delete commits on its own, and the final commit below sends anything still
                // pending.
                DeleteAppointmentSynchronous(app);
            }
            bool appDel = CommitAppointmentsChanges();
            e.Result = info;

        }

        /// <summary>
        /// Asynchronous find appointments request
        /// </summary>
        protected void FindAppointmentsRequestWorker(object sender, DoWorkEventArgs e)
        {
            backWorker.DoWork -= FindAppointmentsRequestWorker;

            #region Just for testing TEST
            Thread.Sleep(debugTime);
            #endregion


            WorkerArgument info = e.Argument as WorkerArgument;


            FindAppointmentData findApptData = info.Payload as FindAppointmentData;


            // The doctor's own table is searched, since fromMainAppointmentTable defaults to
            // false.
            List<Appointment> foundApps = FindAppointments(findApptData);

            info.ResultValue = foundApps;
            e.Result = info;

        }

        /// <summary>
        /// Called by background worker when it does work for async call
        /// 
        /// Completes the background work process.
        /// </summary>
        protected void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //close busy window
            mainDB.BusyProcessingDataEnd();

            #region If cancelled or there were errors notify and exit
            if (e.Cancelled)
            {
                return;
            }
            // An exception thrown inside a DoWork handler arrives here and is reported through
            // mainDB.
            if (e.Error != null)
            {
                mainDB.DataExceptionCaught(e.Error);
                return;
            }
            #endregion

            // BackgroundWorker raises this event on the context that started it, so the control
            // and event handlers below run there.
            WorkerArgument info = e.Result as WorkerArgument;
            Appointment app;
            switch (info.Operation)
            {
                case WorkerOperation.WeekChange:
                    LogHelper.TraceMessage(LanguageHelper.Strings._190_ChangeWeek);
                    try
                    {
                        // Casts undo the slot reuse: ForceReload holds the list, Payload the date
                        // and ResultValue the day index.
                        scheduleControl.SetCurrentWeekResponse((List<Appointment>)info.ForceReload, (DateTime)info.Payload, (byte)info.ResultValue);
                    }
                    catch
                    {
                        mainDB.DataExceptionCaught(e.Error);
                    }
                    LogHelper.TraceMessage(LanguageHelper.Strings._191_Complete);
                    break;
                case WorkerOperation.CreateAppointment2:
                    // The view is refreshed from the cache, which the worker has already updated,
                    // before the event is raised.
                    this.RefreshAppointments();
                    app = info.Payload as Appointment;
                     if (AppointmentCreated != null)
                        AppointmentCreated(app);
                    break;

                case WorkerOperation.CreateTimeList:
                    this.RefreshAppointments();                    
                    break;


                case WorkerOperation.ModifyAppointment2:
                    this.RefreshAppointments();
                    app = info.Payload as Appointment;
                    if (AppointmentModified != null)
                        AppointmentModified(app);
                    break;

                case WorkerOperation.DeleteAppointment2:
                    this.RefreshAppointments();
                    app = info.Payload as Appointment;
                    if (AppointmentDeleted != null)
                        AppointmentDeleted(app.ID, app.DoctorIndex);
                    break;

                case WorkerOperation.DeleteAppointmentRange:
                    this.RefreshAppointments();
                    List<Appointment> apps = info.Payload as List<Appointment>;
                    if (AppointmentRangeDeleted != null)
                        AppointmentRangeDeleted(apps);
                    break;

                case WorkerOperation.FindAppointmentsRequest2:
                    List<Appointment> foundApps = info.ResultValue as List<Appointment>;
                    scheduleControl.FindAppointmentsResponse(foundApps);
                    break;

                default:
                    break;
            }

        }

        #region Utility query methods

        public List<Appointment> GetWeekAppointments(DateTime weekStart, bool forceReload)
        {
            // The week counts as retrieved only for an exact match of weekStart.
            bool wasRetrieved = IsWeekRetrieved(weekStart);
            bool doLoad = (forceReload || !wasRetrieved);
            // Covers seven days from the start date's midnight; the cache filter decides whether
            // the end bound is included.
            List<Appointment> apps
                = GetAppointmentsInInterval(weekStart.Date, weekStart.Date.AddDays(7), doLoad);

            if (!wasRetrieved)
            {
                // weekStart is recorded as given, so callers should pass a date without a time of
                // day.
                weeksRetrieved.Add(weekStart);
            }

            return apps;
        }

        public List<Appointment> GetDayAppointments(DateTime day, bool forceReload)
        {
            // The day's week is loaded first if needed, so the day is then read from the cache
            // alone. A Wednesday at 14:30 is read as Wednesday 00:00 to Thursday 00:00.
            DateTime weekstart = Appointment.GetFirstDayOfWeek(day);
            bool weekRetrieved = IsWeekRetrieved(weekstart);
            bool doLoad = (forceReload || !weekRetrieved);
            if (doLoad)
                GetWeekAppointments(weekstart, doLoad);
            return GetAppointmentsInInterval(day.Date, day.Date.AddHours(24), false);
        }


        /// <summary>
        /// Gets all appointments for a client
        /// </summary>
        public virtual List<Appointment> GetClientAppointments(int clientID, bool forceReload)
        {

            // The by-client command stays assigned after this method; other callers set their own
            // command before filling.
            appDataAdapter.SelectCommand = appSelectByClient;
            appDataAdapter.SelectCommand.Parameters["@ClientID"].Value = clientID;
            // Without forceReload only cached rows for this client are returned.
            if (forceReload)
                appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server


            DataRow[] apRows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByClientIDText, clientID));  //retrieve appointments from appointment table

            List<Appointment> apps = new List<Appointment>();
            List<int> appointmentIDs = new List<int>();
            foreach (DataRow dataRow in apRows)
            {
                // A client missing from the database makes GetAppointmentFromRow throw
                // NullClientException, which this method does not catch.
                Appointment app = GetAppointmentFromRow(dataRow);
                appointmentIDs.Add(app.ID);
                apps.Add(app);
            }

            prestationsSupplier.LoadAppointmentPrestationsIDsRangeInCache(appointmentIDs, false); //preload needed prestations

            foreach (Appointment app in apps)
            {
                if (prestationsSupplier != null
                    && app is MarkedTimeSpan == false)
                    app.Prestations = prestationsSupplier.GetPrestationsInAppointment(app.ID, true);
            }

            return apps;
        }
        /// <summary>
        /// converts a busy time obj to a new data row that can be inserted in appointments table
        /// </summary>
        private DataRow ConvertTimeToDataRow(MarkedTimeSpan time)
        {
            DataRow dataRow = appointmentsTable.NewRow();
            // Client ID 0 marks the row as a time span, not an appointment; GetAppointmentFromRow
            // relies on this.
            dataRow["DoctorIndex"] = time.DoctorIndex;
            dataRow["ClientID"] = 0;
            dataRow["DateTime"] = String.Format("{0}", time.DateTime);
            // Minutes are truncated to a short, so 90.5 minutes becomes 90.
            dataRow["DurationMinutes"] = (short)time.Duration.TotalMinutes;
            dataRow["Description"] = time.Description;
            dataRow["CustomColourID"] = 0;
            dataRow["CustomIconID"] = 0;
            dataRow["LocationID"] = time.LocationID;

            #region get type
            // This default can be replaced by the caller's TimeSpanType.
            if (time is UnavailableTime)
                dataRow["TimeType"] = TimeSpanType.UnavailableTime;
            else
                dataRow["TimeType"] = TimeSpanType.PreferredTime;
            #endregion
            return dataRow;
        }

        /// <summary>
        /// Checks to see if given week is already loaded
        /// </summary>
        protected bool IsWeekRetrieved(DateTime fromDateTime)
        {
            foreach (var dt in weeksRetrieved)
                if (dt == fromDateTime)
                    return true;

            return false;
        }

        public virtual void RemoveClientAppointmentsFromDataSet(int clientID)
        {
            // Select returns a copy of the matching rows, so removing rows inside the loop is safe
            // for the iteration.
            foreach (DataRow row in appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByClientIDText, clientID)))
            {
                if (AppointmentDeleted != null)
                    AppointmentDeleted((int)row["ID"], (int)row["DoctorIndex"]);
                // Remove takes the row out of the cache without marking it deleted, so no DELETE
                // is sent to the server.
                appointmentsTable.Rows.Remove(row); //delete from cache
            }
            return;
        }


        /// <summary>
        /// Returns appointment from given data row of appointments table
        /// </summary>
        /// <returns>appointment</returns>
        protected Appointment GetAppointmentFromRow(DataRow row)
        {
            int clientID = (int)row["ClientID"];
            // A non-zero client ID means a real appointment; 0 means a time span typed by its
            // TimeType.
            if (clientID != 0)
            {
                DataRow clientRow = row.GetParentRow(Client.parentRelationName);

                if (clientRow == null)
                {
                    List<int> idToDownload = new List<int>(new int[] { clientID });
                    // A missing client row is loaded once and looked up again; if it is still
                    // missing, NullClientException carries the appointment ID.
                    clientSupplier.LoadRangeOfBaseClientsInDataSet(idToDownload);
                    clientRow = row.GetParentRow(Client.parentRelationName);
                    if (clientRow == null) //if still can't find it, something is wrong!
                        throw new NullClientException(ScheduleStrings.ClientIDNotInDB, (int)row["ID"]);
                }

                // Client details come from the related client row, not from the appointment row.
                var app = new Appointment(
                          (int)row["ID"]
                          , (DateTime)row["DateTime"]
                          , new TimeSpan(0, (Int16)row["DurationMinutes"], 0)
                          , (int)clientRow["ID"]
                          , (String)clientRow["Surname"]
                          , (String)clientRow["Name"]
                          , (DateTime)clientRow["BirthDate"]
                          , (DateTime)clientRow["CreationDate"]
                          , Color.FromArgb((int)clientRow["PaintColour"])
                          , (string)GetNullableTypeFromDB(row["Description"])
                          , (int)row["DoctorIndex"]);
                app.CustomColourID = (int)row["CustomColourID"];
              
                app.CustomIconID = (int)row["CustomIconID"];
                app.LocationID = (byte)row["LocationID"];

                app.SmsScheduled = GetBoolFromDB(row["SmsScheduled"]);
                if (row["CreationDateTime"] != DBNull.Value)
                {
                    app.CreationDateTime = (DateTime) row["CreationDateTime"];
                }
                else
                {
                    app.CreationDateTime = DateTime.MinValue;
                }

                if (row["InternetBooking"] != DBNull.Value)
                {
                    app.InternetBooking = (BookingState)(int)(byte)row["InternetBooking"];
                }
                else
                {
                    app.InternetBooking = BookingState.NotBooked;
                }

                
                if (row["BillID"] != DBNull.Value)
                {
                    app.BillID = (int)row["BillID"];
                }
                else
                {
                    app.BillID = 0;
                }
                if (row["BillToClientID"] != DBNull.Value)
                {
                    app.BillToClientID = (int)row["BillToClientID"];
                }
                else
                {
                    app.BillToClientID = 0;
                }
                return app;
            }
            else
            {
                // Rows without a client become unavailable or preferred times, depending on
                // TimeType.
                if ((TimeSpanType)row["TimeType"] == TimeSpanType.UnavailableTime)
                {
                    var unavailable = new UnavailableTime(
                          (int)row["ID"]
                          , (DateTime)row["DateTime"]
                          , new TimeSpan(0, (Int16)row["DurationMinutes"], 0)
                          , (string)GetNullableTypeFromDB(row["Description"])
                          , (int)row["DoctorIndex"]);
                    unavailable.LocationID = (byte)row["LocationID"];
                    return unavailable;
                }
                if ((TimeSpanType)row["TimeType"] == TimeSpanType.PreferredTime)
                {
                    var preferred = new PreferredTime(
                          (int)row["ID"]
                          , (DateTime)row["DateTime"]
                          , new TimeSpan(0, (Int16)row["DurationMinutes"], 0)
                          , (string)GetNullableTypeFromDB(row["Description"])
                          , (int)row["DoctorIndex"]);
                    preferred.LocationID = (byte)row["LocationID"];
                    return preferred;
                }
                else
                {
                    // Any other TimeType is logged with its data and still returned as an
                    // unavailable time.
                    mainDB.LogException(new Exception(String.Format(ScheduleStrings.UnknownTimeTypeAndData
                        , (TimeSpanType)row["TimeType"], clientID, (int)row["ID"], (Int16)row["DurationMinutes"])));

                    var unav = new UnavailableTime(
                          (int)row["ID"]
                          , (DateTime)row["DateTime"]
                          , new TimeSpan(0, (Int16)row["DurationMinutes"], 0)
                          , (string)GetNullableTypeFromDB(row["Description"])
                          , (int)row["DoctorIndex"]);
                    unav.LocationID = (byte)row["LocationID"];
                    return unav;
                }
            }
        }
        /// <summary>
        /// Converts and sets a row in the appointment table to match the appointment contents
        /// </summary>
        public void SetAppointmentRow(DataRow dataRow, Appointment appointment)
        {

            // The inverse of GetAppointmentFromRow: 0 and MinValue values are written as DBNull
            // and read back as the same defaults.
            dataRow["DoctorIndex"] = appointment.DoctorIndex;
            dataRow["ClientID"] = appointment.ClientID;
            dataRow["DateTime"] = String.Format("{0}", appointment.DateTime);
            dataRow["DurationMinutes"] = (short)appointment.Duration.TotalMinutes;
            dataRow["Description"] = appointment.Description;
            dataRow["CustomColourID"] = appointment.CustomColourID;
            dataRow["CustomIconID"] = appointment.CustomIconID;
            dataRow["LocationID"] = appointment.LocationID;
            dataRow["SmsScheduled"] = appointment.SmsScheduled;

            #region get type
            // Subclass checks come first. A plain appointment is stored as Appointment only when
            // it has a client; otherwise it is logged and stored as unavailable time.
            if (appointment is UnavailableTime)
                dataRow["TimeType"] = TimeSpanType.UnavailableTime;
            else if (appointment is PreferredTime)
                dataRow["TimeType"] = TimeSpanType.PreferredTime;
            else if (appointment.ClientID != 0)
                dataRow["TimeType"] = TimeSpanType.Appointment;
            else
            {//this means an appointment without a valid client ID. log it and mark as unavailable
                mainDB.LogException(new Exception(ScheduleStrings.Err_ClientNotSet));
                dataRow["TimeType"] = TimeSpanType.UnavailableTime;
            }

            #endregion

            if (appointment.CreationDateTime != DateTime.MinValue)
                dataRow["CreationDateTime"] = appointment.CreationDateTime;
            else
                dataRow["CreationDateTime"] = DBNull.Value;

            dataRow["InternetBooking"] = (byte)appointment.InternetBooking;

            if (appointment.BillID != 0)
            {
                dataRow["BillID"] = appointment.BillID;
            }
            else
            {
                dataRow["BillID"] = DBNull.Value;
            }
            if (appointment.BillToClientID != 0)
            {
                dataRow["BillToClientID"] = appointment.BillToClientID;
            }
            else
            {
                dataRow["BillToClientID"] = DBNull.Value;
            }
        }

        protected object GetNullableTypeFromDB(object dbObject)
        {
            // Database null becomes null; any other value is returned as is.
            if (dbObject == System.DBNull.Value)
                return null;
            return dbObject;
        }

        /// <summary>
        /// Returns false for database nulls, otherwise the stored boolean
        /// </summary>
        private bool GetBoolFromDB(object dbObject)
        {
            if (dbObject == System.DBNull.Value)
                return false;
            return (bool)dbObject;
        }



        /// <summary>
        /// Notifies user when a client is not found in the database, and adds an unavailable time marking the missed appointment.
        /// 
        /// Generally called when missing schemas for clients are allowed (e.g. in FindAppointments or single appointment request)
        /// </summary>
        private void ClientNotFound(int appID, bool notifyUser)
        {
            // The user is told first; the stored row is then fetched again by ID.
            if (notifyUser)
            {
                DialogResult boxResult2 = MessageBox.Show
                    (ScheduleStrings.ClientIDNotInDB_ConvertingToUnavailable
                    , ScheduleStrings.ErrorString, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            appDataAdapter.SelectCommand = appSelectByID;
            appDataAdapter.SelectCommand.Parameters["@ID"].Value = appID;
            appDataAdapter.Fill(dataSet, appointmentsTableName); //download data from server
            appDataAdapter.SelectCommand = appSelectByDate; //restore original select command

            DataRow[] rows = appointmentsTable.Select(String.Format(ScheduleDatabaseResources.selectByIDText, appID));

            // If the row is gone from the server, nothing is converted.
            if (rows.Length == 0)
                return;
            DataRow row = rows[0];

            UnavailableTime untime = new UnavailableTime((int)row["ID"], (DateTime)row["DateTime"]
                                   , new TimeSpan(0, (Int16)row["DurationMinutes"], 0)
                                   , (string)GetNullableTypeFromDB(row["Description"])
                                   , (int)row["DoctorIndex"]);

            // A marker text is appended to the description so the converted entry can be
            // recognised.
            untime.Description += ScheduleStrings.WasCreatedFromPatientData;
            untime.LocationID = (byte)row["LocationID"];
            // The entry is wrapped as a plain Appointment for deletion, so
            // DeleteAppointmentSynchronous writes the delete to the action log.
            Appointment deleteThis = new Appointment(untime);

            bool deleted = DeleteAppointmentSynchronous(deleteThis);

            // The unavailable time is inserted as a new row with its own new ID, and
            // AppointmentCreated is raised for it.
            CreateMarkedTimeSpanSynchronous(untime, TimeSpanType.UnavailableTime, true);
        }

        #endregion


        /// <summary>
        /// For each allowed day and location, a cursor walks the sorted appointments and measures
        /// each gap up to the next start. Gaps of at least the minimum length are intersected with
        /// the preferred times. With workDayStart, earliestTimeOfDay 8:00, latestTimeOfDay 18:00, a
        /// 30 minute minimum, and appointments 9:00–10:00 and 10:15–11:00, the gaps found are
        /// 8:00–9:00 and then 11:00–18:00. The 15 minute gap is skipped.
        /// </summary>
        public List<AvailableTimeSpan> FindAvailableTimeSpans(FindAvailableTimeSpanData findData)
        {
            List<Appointment> appointmentsOnStartDate;
            List<PreferredTime> preferredTimesOnStartDate = null;
            List<AvailableTimeSpan> results = new List<AvailableTimeSpan>();
            AvailableTimeSpan found;
            for (DateTime appDateTimeStart = findData.startCustomDate; appDateTimeStart <= findData.endCustomDate;
                appDateTimeStart = appDateTimeStart.AddDays(1))
            {
                // Days whose weekday is not in possibleDaysOfWeek are skipped.
                if (!findData.possibleDaysOfWeek.Contains(appDateTimeStart.DayOfWeek))
                    continue;
                // The cache supplies the day, after loading its week if needed; sorting makes the
                // cursor walk in time order.
                List<Appointment> dayApps = GetDayAppointments(appDateTimeStart, false);
                dayApps.Sort(ScheduleTimeSpan.CompareByDate);

                appointmentsOnStartDate = new List<Appointment>();
                preferredTimesOnStartDate = new List<PreferredTime>();

                // Preferred times are set apart: they do not block time and only limit where
                // results may fall.
                foreach (Appointment existingAppointment in dayApps)
                {
                    if (existingAppointment is PreferredTime)
                    {
                        preferredTimesOnStartDate.Add(existingAppointment as PreferredTime);
                    }
                    else
                        appointmentsOnStartDate.Add(existingAppointment);
                }

                //iterate through all possible durations
                if (findData.preferredTimeSpansSearch == false) //if they want all time spans, ignore preferred times!
                {
                    // When preferred times are not wanted, one 24 hour preferred time at any
                    // location stands for the whole day, so each gap is kept whole.
                    preferredTimesOnStartDate.Clear();
                    PreferredTime dummy = new PreferredTime(0, appDateTimeStart.Date, new TimeSpan(24, 0, 0), "", appointmentsDatabaseIndex);
                    dummy.LocationID = ScheduleTimeSpan.anyLocationValue;
                    preferredTimesOnStartDate.Add(dummy);
                }
                foreach (byte possibleLocationID in findData.possibleLocationIDs)
                {

                    // For each location the cursor starts at workDayStart.
                    DateTime appDateTimeEnd = appDateTimeStart.Date.Add(findData.workDayStart);

                    foreach (Appointment existingAppointment in appointmentsOnStartDate)
                    {
                        // Appointments at other locations are ignored, except unavailable times at
                        // location 255, which block every location.
                        if (existingAppointment.LocationID != possibleLocationID
                            && !(existingAppointment is UnavailableTime && existingAppointment.LocationID == 255))
                            continue;
                        if (existingAppointment is PreferredTime)
                            continue;

                        // Once the cursor reaches latestTimeOfDay, no later gap can start in
                        // range.
                        if (appDateTimeEnd.TimeOfDay >= findData.latestTimeOfDay)
                            break;

                        DateTime existingStart = existingAppointment.DateTime; //get start time
                        DateTime existingEnd = existingAppointment.End; //get end time

                        //check if the appointment
                        if (existingEnd.TimeOfDay < findData.earliestTimeOfDay)
                        {//has left the acceptable time of day
                            // An appointment ending before the earliest time just moves the cursor
                            // to its end.
                            if (appDateTimeEnd < existingAppointment.End)
                                appDateTimeEnd = existingAppointment.End;
                            continue;
                        }
                        if (existingStart.TimeOfDay > findData.latestTimeOfDay)
                        {
                            // A start after latestTimeOfDay is cut back to latestTimeOfDay so the
                            // gap does not reach past it.
                            existingStart = appDateTimeStart.Date.Add(findData.latestTimeOfDay);
                        }


                        // The gap runs from the cursor to the appointment's start; overlapping
                        // appointments give zero or negative minutes, which fail the minimum
                        // check.
                        TimeSpan durationBetween = existingStart - appDateTimeEnd;
                        int durationInMinutes = (int)durationBetween.TotalMinutes;


                        found = new AvailableTimeSpan(appDateTimeEnd, durationInMinutes, possibleLocationID);
                        found.SameDayAppointments = appointmentsOnStartDate;
                        if (durationInMinutes >= findData.minimumDurationMinutes)
                        {
                            #region scan prefered times, and fragment found time to get possible locations
                            foreach (PreferredTime preftime in preferredTimesOnStartDate)
                            {
                                AvailableTimeSpan overlapped = Helpers.CalculateOverlappingTimespan(
                                    found, new AvailableTimeSpan(preftime.DateTime, preftime.DurationMinutes, preftime.LocationID));

                                // Only overlaps of at least the minimum count; the search stops as
                                // soon as maximumResults is reached.
                                if (overlapped != null && overlapped.DurationMinutes >= findData.minimumDurationMinutes)
                                {
                                    results.Add(overlapped);
                                    if (results.Count >= findData.maximumResults)
                                        return results;
                                    
                                    appDateTimeEnd = overlapped.End;
                                }
                            }
                            #endregion

                            // After the scan, the cursor moves to the end of the gap, which is the
                            // appointment's start.
                            appDateTimeEnd = found.End; //assume end to be equal to existing start time
                        }

                        // The cursor never moves backwards: it is pushed to the appointment's end
                        // when that is later.
                        if (appDateTimeEnd < existingAppointment.End)
                            appDateTimeEnd = existingAppointment.End;

                    }

                    // The time after the last appointment is checked too, as long as the cursor is
                    // before workDayEnd.
                    if (appDateTimeEnd.TimeOfDay < findData.workDayEnd)
                    {
                        if (appDateTimeEnd.TimeOfDay < findData.earliestTimeOfDay)
                        {
                            // A cursor before the earliest time is moved forward to it.
                            appDateTimeEnd = appDateTimeEnd.Date;
                            appDateTimeEnd = appDateTimeEnd.Add(findData.earliestTimeOfDay);
                        }
                        // The final gap runs to latestTimeOfDay.
                        TimeSpan durationBetween = findData.latestTimeOfDay - appDateTimeEnd.TimeOfDay;
                        int durationInMinutes = (int)durationBetween.TotalMinutes;
                        found = new AvailableTimeSpan(appDateTimeEnd, durationInMinutes, possibleLocationID);
                        found.SameDayAppointments = appointmentsOnStartDate;
                        if (durationInMinutes >= findData.minimumDurationMinutes)
                        {
                            #region scan prefered times, and fragment found time
                            foreach (PreferredTime preftime in preferredTimesOnStartDate)
                            {
                                AvailableTimeSpan overlapped = Helpers.CalculateOverlappingTimespan(
                                    found, new AvailableTimeSpan(preftime.DateTime, preftime.DurationMinutes, preftime.LocationID));

                                if (overlapped != null && overlapped.DurationMinutes >= findData.minimumDurationMinutes)
                                {
                                    results.Add(overlapped);
                                    if (results.Count >= findData.maximumResults)
                                        return results;
                                    
                                    appDateTimeEnd = overlapped.End;
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Finds patients without appointments since the given date, skipping unavailable and preferred time types
        /// </summary>
        public List<Brividor.ClientClassLibrary.Client> FindPatientsWithoutAppointmentsSince(DateTime date)
        {
            List<Brividor.ClientClassLibrary.Client> foundClients = new List<Brividor.ClientClassLibrary.Client>();
       
            // Uses the shared connection, which is opened and closed in this method.
            SqlCommand sqlCmd = new SqlCommand(string.Format(ScheduleDatabaseResources.FindPatientsWithoutAppointmentsSince
                                                                    , appointmentsTableName), connection);
            SqlParameter datePar = sqlCmd.Parameters.AddWithValue("@Date",date);

            connection.Open();
            SqlDataReader sqlReader = sqlCmd.ExecuteReader();
            while (sqlReader.Read())
            {
                // The query's FirstVisitDate is used as the creation date and BackFillColourARGB
                // as the client colour.
                Brividor.ClientClassLibrary.Client client =
                    new Client((int)sqlReader["ClientID"], (string)sqlReader["Surname"]
                        , (string)sqlReader["Name"], (DateTime)sqlReader["BirthDate"], (DateTime)sqlReader["FirstVisitDate"]
                        , Color.FromArgb((int)sqlReader["BackFillColourARGB"]));
                foundClients.Add(client);
            }
            sqlReader.Close();
            sqlReader.Dispose();
            sqlCmd.Dispose();
            connection.Close();
            return foundClients;
        }

        /// <summary>
        /// Checks for pending scehdule tasks in the given time period.
        /// </summary>
        /// <param name="marginDays">e.g. check if there's a prestation today the client had in his last appointment and 3 days ago</param>
        public List<Brividor.Prestations.PendingScheduleTask> CheckPendingScheduleTasks(DateTime from, DateTime to, int marginDays, int clientIDFilter=0, int scheduleIDFilter = 0)
        {
            var givenSchedule = scheduleIDFilter;
            SqlConnection conn = MainDB.CreateNewConnection();
            // All schedules are loaded and their tasks flattened, so tasks can be found by ID for
            // each row.
            var allSchedules = prestationsSupplier.LoadSchedules(true);
            List<Brividor.Prestations.ScheduleTask> allTasks = new List<Brividor.Prestations.ScheduleTask>();
            foreach (var sche in allSchedules)
            {
                allTasks.AddRange(sche.ScheduleTasks.ToArray());
            }
            List<Brividor.Prestations.CurrentlyScheduledTask> currentTaskList = new List<Brividor.Prestations.CurrentlyScheduledTask>();
            List<Brividor.Prestations.PendingScheduleTask> pendingTaskList = new List<Brividor.Prestations.PendingScheduleTask>();
            DateTime toLimit = to;
            // The base query picks appointments in the from–to range from the doctor's table and
            // the prestations table; dates use the resource format.
            SqlCommand sqlCmd = new SqlCommand(String.Format(ScheduleDatabaseResources.CheckPendingScheduleTasks_Begin
                , appointmentsTableName, from.ToString(ScheduleDatabaseResources.CheckPendingScheduleTasks_DateFormat)
                , toLimit.ToString(ScheduleDatabaseResources.CheckPendingScheduleTasks_DateFormat)
                , prestationsSupplier.PrestationsInAppointmentsTableName), conn);
            if (clientIDFilter != 0)
                sqlCmd.CommandText += String.Format(ScheduleDatabaseResources.CheckPendingScheduleTasks_ClientIDFilter, clientIDFilter);

            {/* scope of local variables */
                
                // With a schedule filter, only the IDs of that schedule's tasks are added to the
                // query.
                if (givenSchedule != 0)
                {
                    var idlist = new List<string>();
                    var schedule = allSchedules.Find(s => s.ID == givenSchedule);
                    if (schedule != null)
                        foreach (var t in schedule.ScheduleTasks)
                            idlist.Add(t.ID.ToString());
                    string listString = String.Join(",", idlist.ToArray());
                    sqlCmd.CommandText += String.Format(ScheduleDatabaseResources.CheckPendingScheduleTasks_FilterScheduleID, listString);

                }

                conn.Open();

                SqlDataReader sqlReader = sqlCmd.ExecuteReader();
                while (sqlReader.Read())
                {
                    var appId = (int)sqlReader["ID"];

                    var app_PrestationInAppID = ((int)sqlReader["PrestationInAppID"]);

                    int patientID = (int)sqlReader["ClientID"];

                    DateTime date = (DateTime)sqlReader["DateTime"];
                    var did= (int)sqlReader["PreviousScheduleTaskID"];
                    var scheduleTask = allTasks.Find(t => t.ID == did);

                    var patient = clientSupplier.GetPatient(patientID, false);
                    // scheduleTask comes from the row's PreviousScheduleTaskID; its prestation and
                    // schedule are resolved from the loaded lists.
                    var prestationfromdid = prestationsSupplier.FindPrestation(scheduleTask.PrestationID);
                    var sched = allSchedules.Find(s => s.ID == scheduleTask.ScheduleID);

                    // InternalID takes the next negative value from the static counter.
                    Brividor.Prestations.CurrentlyScheduledTask currentTask = new Brividor.Prestations.CurrentlyScheduledTask()
                    {
                        InternalID = objectHashCounter--, //to link it to a datagridview
                        PinAppID = app_PrestationInAppID,
                        AppointmentID = appId,
                        Patient = patient,
                        Prestation = prestationfromdid,
                        Schedule = sched,
                        ScheduleTask = scheduleTask,
                        Date = date.Date
                    };
                    currentTaskList.Add(currentTask);
                }
                sqlReader.Close();
                sqlCmd.Dispose();


                //Check if any further tasks do exist
                foreach (Brividor.Prestations.CurrentlyScheduledTask currentTask in currentTaskList)
                {
                    //get all next schedule tasks
                    List<Brividor.Prestations.ScheduleTask> nextTasks = new List<Brividor.Prestations.ScheduleTask>();
                    nextTasks.AddRange(currentTask.ScheduleTask.NextScheduleTasks);
                    // A repeating task adds a copy of itself as the next task, with the repeat
                    // period as its interval.
                    if (currentTask.ScheduleTask.RepeatsInDays > 0)
                    {
                        Brividor.Prestations.ScheduleTask newst = (Brividor.Prestations.ScheduleTask)currentTask.ScheduleTask.Clone();
                        newst.PreviousScheduleTaskID = currentTask.ScheduleTask.ID;
                        newst.IntervalDays = currentTask.ScheduleTask.RepeatsInDays;
                        nextTasks.Add(newst);
                    }
                     foreach (Brividor.Prestations.ScheduleTask nextScheduleTask in nextTasks)
                     {
                         string timeSpanQueryURL = ScheduleDatabaseResources.CheckPendingScheduleTasks_NoMorePrestationsSince;

                            // The window spans interval plus or minus marginDays around the task
                            // date. With interval 14 and margin 3, it runs from day 11 to day 17
                            // after the current task.
                            SqlCommand checkSqlCmd = new SqlCommand(string.Format(timeSpanQueryURL, appointmentsTableName,nextScheduleTask.ID, currentTask.Patient.ID 
                                ,(currentTask.Date.AddDays(nextScheduleTask.IntervalDays - marginDays)).ToString(ScheduleDatabaseResources.CheckPendingScheduleTasks_DateFormat)
                                ,(currentTask.Date.AddDays(nextScheduleTask.IntervalDays + marginDays)).ToString(ScheduleDatabaseResources.CheckPendingScheduleTasks_DateFormat)
                                ,prestationsSupplier.PrestationsInAppointmentsTableName
                                ), conn);
                            object result = checkSqlCmd.ExecuteScalar();

                            // No matching prestation in the window makes the next task pending.
                            if (result == System.DBNull.Value || result == null) //no prestation done since IntervalDays
                            {
                                var currentScheduleTask = currentTask.ScheduleTask;


                                // DaysFromNow is the interval minus the days already passed; a
                                // task done 10 days ago with interval 14 gives 4, and negative
                                // values mean overdue.
                                var taskDaysDiff = (nextScheduleTask.IntervalDays - (DateTime.Now.Date - currentTask.Date).Days);
                                var prestation = prestationsSupplier.FindPrestation(nextScheduleTask.PrestationID);

                                Brividor.Prestations.PendingScheduleTask pendingTask = new Brividor.Prestations.PendingScheduleTask()
                                {
                                    Patient = currentTask.Patient,
                                    DaysFromNow = taskDaysDiff,                                    
                                    Prestation = prestation,
                                    PreviousPrestation = currentTask.Prestation,
                                    InternalID = pendingHashCounter--,
                                    ScheduleTask = nextScheduleTask,
                                    Schedule = currentTask.Schedule
                                };
                                pendingTaskList.Add(pendingTask);
                                
                            }
                            checkSqlCmd.Dispose();
                        }
             }
                conn.Close();
                conn.Dispose();
                return pendingTaskList;
            }
        }
        /// <summary>
        /// Deletes an internet booking from the database
        /// </summary>
        public void DeleteInternetBooking(int iD)
        {
            // Uses the shared connection and deletes from the fixed InternetBookings table by ID.
            connection.Open();
            var cmd = new SqlCommand("DELETE FROM InternetBookings WHERE ID=@ID", connection);
            var idParam = cmd.Parameters.AddWithValue("@ID", iD);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            connection.Close();
        }

        /// <summary>
        /// Runs JoinAllFutureOverlappingUnavailableTimes for every doctor, or only for the current one
        /// </summary>
        public void JoinAllFutureOverlappingUnavailableTimes()
        {
            if (currentDoctor == Doctor.allDoctors)
            {
                // With all doctors selected, it runs for every index from 0 through
                // Doctor.DoctorCount inclusive.
                for (int svcDoctorIndex = 0; svcDoctorIndex <= Doctor.DoctorCount; svcDoctorIndex++)
                {
                    JoinAllFutureOverlappingUnavailableTimes(svcDoctorIndex);
                }
            }
            else
                JoinAllFutureOverlappingUnavailableTimes(currentDoctor.DoctorIndex);
        }

        /// <summary>
        /// Finds all future unavailable times that overlap another and joins them with bringin the first unavailabe time to start (or instance) and include the duration 
        /// of the second appointment in the first one (or instance)
        /// For the overlapped unavailable time, found for each location - including the special location 255
        /// </summary>
        public void JoinAllFutureOverlappingUnavailableTimes(int doctorIndex)
        {
            List<AppointmentLocation> locs = LoadLocations();
            // An extra location with index 256 is added so that its entries are joined too.
            locs.Add(new AppointmentLocation(256, "InternetBooking", 0));
            foreach (AppointmentLocation location in locs)
            {
                SqlCommand cmd = new SqlCommand(String.Format(ScheduleDatabaseResources.JoinAllFutureOverlappingUnavailTimes, appointmentsTableName));
                SqlParameter docIndexPar = cmd.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
                SqlParameter locIDPar = cmd.Parameters.AddWithValue("@LocationID", location.IndexBaseZero);
                // The query runs on mainDB's connection, which is opened here and closed in
                // finally.
                cmd.Connection = mainDB.Connection;
                cmd.Connection.Open();
                SqlDataReader sqlReader = null;
                List<UnavailableTime> overlappings = new List<UnavailableTime>();
                try
                {
                    sqlReader = cmd.ExecuteReader();
                    while (sqlReader.Read())
                    {
                        // Columns are read by position: ID, start, minutes, description and
                        // location.
                        int aID = (int)sqlReader[0];
                        DateTime aDt = (DateTime)sqlReader[1];
                        int aMin = (Int16)sqlReader[2];
                        string aDesc = null;
                        if (sqlReader[3] != DBNull.Value)
                            aDesc = (string)sqlReader[3];
                        byte aLocID = (byte)sqlReader[4];
                        UnavailableTime find = new UnavailableTime(aID, aDt, System.TimeSpan.FromMinutes(aMin), aDesc, doctorIndex);
                        find.LocationID = aLocID;
                        overlappings.Add(find);
                    }
                }
                catch (Exception ex)
                {
                    mainDB.DataExceptionCaught(ex);
                }
                finally
                {
                    if (sqlReader != null)
                    {
                        sqlReader.Close();
                    }
                    cmd.Connection.Close();
                    cmd.Dispose();
                }

                List<UnavailableTime> toModify = new List<UnavailableTime>();
                List<UnavailableTime> toDelete = new List<UnavailableTime>();

                // Each entry absorbs every later entry that overlaps its current span, so a chain
                // of overlaps grows into one entry as the span widens.
                for (int i = 0; i < overlappings.Count; i++)
                {
                    var first = overlappings[i];
                    if (first == null)
                        continue;
                    for (int j = i + 1; j < overlappings.Count; j++)
                    {
                        var second = overlappings[j];
                        if (second == null)
                            continue;
                        DateTime aStart = first.DateTime;
                        DateTime bStart = second.DateTime;
                        DateTime aEnd = first.End;
                        DateTime bEnd = second.End;


                        // Strict comparisons mean spans that only touch, where one ends as the
                        // other starts, are not joined.
                        if (aStart < bEnd && bStart < aEnd)
                        { //so, they overlap
                            //grab the earliest start and the latest end between them
                            if (aStart > bStart)
                                first.DateTime = bStart;
                            // The span becomes earliest start to latest end; 9:00–10:00 joined
                            // with 9:30–11:00 becomes 9:00 for 120 minutes.
                            if (bEnd > aEnd)
                                first.Duration = bEnd - first.DateTime;
                            else
                                first.Duration = aEnd - first.DateTime;
                            #region Merge Descriptions

                            if (string.IsNullOrEmpty(first.Description))
                                first.Description = second.Description;
                            else if (!string.IsNullOrEmpty(second.Description))
                                first.Description = first.Description + ", " + second.Description;
                            #endregion

                            if (!toModify.Contains(first))
                                toModify.Add(first);

                            toDelete.Add(second); //earlier or later in calendar 

                            // The absorbed entry is nulled so it is not compared again.
                            overlappings[j] = null;
                        }
                    }
                }
                // Joined entries are saved first and the absorbed ones deleted after, with no
                // events raised.
                foreach (var modified in toModify)
                    ModifyAppointmentSynchronous(modified, false);
                foreach (var deleted in toDelete)
                    DeleteAppointmentSynchronous(deleted);
            }
        }
        /// <summary>
        /// Finds wether or not there's any appointment with same client ID and date=App's DateTime
        /// </summary>
        public bool FindSamePatientAndDateTimeAppointments(Appointment app)
        {
            SqlCommand find = null;
            
            try
            {
                find = new SqlCommand(ScheduleDatabaseResources.FindSamePatienAndDateTimeApp, connection);
                connection.Open();

                SqlParameter datePar = find.Parameters.AddWithValue("@Date", app.DateTime);
                SqlParameter patientPar = find.Parameters.AddWithValue("@ClientID", app.ClientID);
                SqlParameter idPar = find.Parameters.AddWithValue("@ID", app.ID);
                var result = find.ExecuteScalar();
                // A count of one or more means a match; any error is reported as false.
                return ((int)result >= 1);
            }
            catch(Exception ex)
            {
                return false;
            }
            finally
            {
                connection.Close();
                find.Dispose();
            }
        }

        /// <summary>
        /// Modifies an existing appointment by deleting appointments' overlappings with new app's duration space
        /// </summary>
        public void EraseTimeSlot(List<Appointment> overlappingAppointments, DateTime newAppDateTimeStart, DateTime newAppDateTimeEnd)
        {
            foreach (Appointment existingAppointment in overlappingAppointments)
            {
                // An appointment lying fully inside the slot, its ends included, is deleted.
                if (existingAppointment.DateTime >= newAppDateTimeStart)
                {
                    if (existingAppointment.End <= newAppDateTimeEnd)
                    {
                        DeleteAppointmentSynchronous(existingAppointment);
                        continue;
                    }
                }
                // An appointment starting inside the slot and ending after it is cut at the front:
                // 10:30–11:30 against a 10:00–11:00 slot loses 30 minutes and becomes 11:00–11:30.
                if (existingAppointment.DateTime >= newAppDateTimeStart)
                {
                    existingAppointment.DurationMinutes -= (int)(newAppDateTimeEnd - existingAppointment.DateTime).TotalMinutes;                    
                    existingAppointment.DateTime = newAppDateTimeEnd;
                    ModifyAppointmentSynchronous(existingAppointment, false);
                }
                else if (existingAppointment.End <= newAppDateTimeEnd)
                {
                    // An appointment that starts before the slot and ends inside it is cut at the
                    // slot start. For example, 9:00–10:15 against a 10:00–11:00 slot becomes 9:00
                    // for 60 minutes.
                    existingAppointment.DurationMinutes -= (int)(existingAppointment.End - newAppDateTimeStart).TotalMinutes;
                    ModifyAppointmentSynchronous(existingAppointment, false);  
                }
                else
                { // break appointment in two
                    // An appointment that covers the whole slot is split in two: 9:00–12:00
                    // against a 10:00–11:00 slot becomes a new 11:00–12:00 copy and the original
                    // cut to 9:00–10:00.
                    Appointment newApp = (Appointment)existingAppointment.Clone();
                    newApp.Duration = existingAppointment.End - newAppDateTimeEnd;
                    newApp.DateTime = newAppDateTimeEnd;
                    CreateAppointmentSynchronous(newApp, false);
                    existingAppointment.DurationMinutes = (int)(newAppDateTimeStart - existingAppointment.DateTime).TotalMinutes;
                    
                    ModifyAppointmentSynchronous(existingAppointment, false);

                }
            }
        }

        /// <summary>
        /// Carries one request's data into DoWork and back out as e.Result. Fields are reused
        /// across operations, so their meaning depends on Operation.
        /// </summary>
        private class WorkerArgument
        {
            public WorkerOperation Operation;
            /// <summary>
            /// The operation's input: a date, an appointment, a list or search data.
            /// </summary>
            public object Payload;
            /// <summary>
            /// Day index for a week change, TimeSpanType for a time list, or the list of found
            /// appointments.
            /// </summary>
            public object ResultValue;
            /// <summary>
            /// Holds the reload flag going into a week change and the loaded appointment list
            /// coming out of it.
            /// </summary>
            public object ForceReload;
        }

        /// <summary>
        /// Selects the branch that WorkerCompleted runs for the finished request.
        /// </summary>
        private enum WorkerOperation
        {
            WeekChange = 0,
            CreateAppointment2 = 1,
            CreateTimeList = 2,
            ModifyAppointment2 = 3,
            DeleteAppointment2 = 4,
            DeleteAppointmentRange = 5,
            FindAppointmentsRequest2 = 6,
        }
    }
}
