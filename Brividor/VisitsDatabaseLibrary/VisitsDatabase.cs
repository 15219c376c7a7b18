/*
 * Builds and keeps the SQL Server commands and ADO.NET data adapters that read and write one
 * doctor's visit records and visit thumbnails, with every table name derived from the current
 * doctor. The constructor takes a connection and the shared DataSet from the main database object,
 * assigns the doctor so the table names exist, creates commands according to the user's visits
 * permission, and then reads each table's schema into the DataSet. Parameters are built once in
 * the Create methods and bound by SourceColumn to DataTable columns. Command texts are built in
 * separate Set methods, so assigning a new doctor rewrites them against that doctor's tables
 * without rebuilding parameters. Users without visits permission get a reduced select and insert,
 * no update command, and no thumbnail commands or table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalVisitControl;
using Brividor.ClientClassLibrary;
using System.ComponentModel;
using Brividor.Prestations;
using Brividor.AppointmentClassLibrary;
using System.Drawing;
using System.Drawing.Imaging;
using Brividor.WeeklyScheduleControl;

namespace VisitsDatabaseLibrary
{
    public partial class VisitsDatabase : IMedicalVisitDatabase, IMedicalMediaDatabase
    {
        /// <summary>
        /// A single connection created through mainDB and shared by every command built in this
        /// class.
        /// </summary>
        protected SqlConnection connection;
        /// <summary>
        /// The DataSet owned by mainDB; FillSchema adds the visits and thumbnails tables to it, so
        /// other users of that DataSet can see them.
        /// </summary>
        protected DataSet dataSet;
        protected string visitsTableName;
        protected string thumbnailsTableName;
        protected int visitsTableIndex;
        protected int thumbnailsTableIndex;
        protected string appointmentsTableName;
        protected string clientsTableName;

        /// <summary>
        /// Set from FillSchema in the constructor; the CurrentDoctor setter treats a null value as
        /// "still constructing" and skips the cache and command-text work.
        /// </summary>
        protected DataTable visitsTable;
        /// <summary>
        /// Stays null when the user lacks visits permission, because only the permitted branch of
        /// the constructor reads the thumbnail schema.
        /// </summary>
        protected DataTable thumbnailsTable;

        protected MedicalVisitControl visitsControl;

        protected IMainDatabase mainDB;

        protected IClientSupplier clientSupplier;
        protected BackgroundWorker backWorker;
        protected BackgroundWorker imageBackWorker;
        protected int debugTime;
        protected List<int> clientVisitsRetrieved = new List<int>();

        protected List<int> visitThumbnailsRetrieved = new List<int>();


        protected ScheduleControl scheduleControl;
        protected IScheduleDatabase scheduleDB;

        private Doctor currentDoctor;
        private const int MemoSizeLimit = 100000;

        public SqlDataAdapter visitsDataAdapter;
        public SqlCommand visSelect;
        public SqlCommand visSelectByClientID;
        public SqlCommand visInsert;
        public SqlCommand visUpdate;
        public SqlCommand visDelete;
        public SqlCommand visDetach;

        public DbDataAdapter thumbDataAdapter;
        public DbCommand thumbSelectByVisitID;
        public DbCommand thumbSelectByID;
        public DbCommand thumbInsert;
        public DbCommand thumbUpdate;
        public DbCommand thumbDelete;

        private VisitHandler visitHandler;
        private VisitIDHandler visitDeletedHandler;
        private EventHandler clientChangedHandler;
        private DatabaseTableHandler tableChangedHandler;

        /// <summary>
        /// The 26 free-text columns of a visit. Insert and update parameters and SQL texts are all
        /// generated from this array in its order, so adding a name here adds a parameter and a
        /// column to both statements at once, and the table must have a column of that name.
        /// </summary>
        protected string[] detailColumnNames = new string[]{
                "visitVisualExams",
                "visitStrumentalExams",
                "visitDrugs",
                "visitTherapies",
                "visitProposedOperation",
                "chartPrecedentDiseases",
                "chartPrecedentOperations",
                "chartAnamnesis",
                "chartAllergies",
                "chartVisualExams",
                "chartStrumentalExams",
                "chartNotes",
                "operationPathology",
                "operationOperation",
                "operationDescription",
                "operationPathologyCode",
                "operationOperationCode",
                "operationGeneratedDRG",
                "dismissionPathology",
                "dismissionOperation",
                "dismissionDrugs",
                "dismissionTherapies",
                "dismissionNextCheckup",
                "dismissionSignature",
                "memoText",
                "letterText"};

        /// <summary>
        /// Filled in the constructor with S1 to S20. The loops that build parameters and SQL text
        /// hard-code 20, so the array length must stay in step with them.
        /// </summary>
        protected string[] valuesColumnNames = new string[20];

        private Dictionary<int, byte[]> thumbnailCache = new Dictionary<int, byte[]>();

        /// <summary>
        /// Reads everything it needs from mainDB, so mainDB must already have a connection factory,
        /// a DataSet, a current doctor and the current user's details.
        /// </summary>
        public VisitsDatabase(IMainDatabase mainDB)
        {
            LogHelper.WriteEntry("Creating VisitsDatabase...");

            // Builds the decimal column names: i = 0 gives "S1" and i = 19 gives "S20".
            for (int i = 0; i < 20; i++)
            {
                valuesColumnNames[i] = "S" + (i + 1).ToString();
            }

            this.mainDB = mainDB;
            connection = mainDB.CreateNewConnection();
            dataSet = mainDB.DataSet;

            // Two separate workers, each with its own completion handler, so visit loading and
            // media loading can run and finish independently.
            backWorker = new BackgroundWorker();
            backWorker.WorkerReportsProgress = true;
            backWorker.WorkerSupportsCancellation = true;
            backWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(WorkerCompleted);

            imageBackWorker = new BackgroundWorker();
            imageBackWorker.WorkerReportsProgress = true;
            imageBackWorker.WorkerSupportsCancellation = true;
            imageBackWorker.RunWorkerCompleted +=
                new RunWorkerCompletedEventHandler(MediaWorkerCompleted);

            // Must run before the Create calls below. visitsTable is still null here, so the
            // setter only computes the table names, which the Set text methods then format into
            // each command.
            CurrentDoctor = mainDB.CurrentDoctor;


            visitsDataAdapter = new SqlDataAdapter();
            // AddWithKey brings primary key information along with the columns, so the DataTables
            // know their key and rows can be found or merged by it.
            visitsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            thumbDataAdapter = new SqlDataAdapter();
            thumbDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            // Full permission gets every visit and thumbnail command. Otherwise only reduced
            // select and insert commands plus the normal delete are built, and the update and
            // thumbnail command fields stay null.
            if (mainDB.CurrentUserDetails.VisitsPermission)
            {
                CreateVisitsSelectCommand();
                CreateVisitsInsertCommand();
                CreateVisitsUpdateCommand();
                CreateVisitsDeleteCommand();
                CreateThumbnailsSelectCommand();
                CreateThumbnailsInsertCommand();
                CreateThumbnailsUpdateCommand();
                CreateThumbnailsDeleteCommand();
            }
            else
            {
                CreateVisitsSelectCommandRestricted();
                CreateVisitsInsertCommandRestricted();
                CreateVisitsDeleteCommand();
            }

            // Created in both modes, outside the permission branch.
            CreateVisitsDetachCommand();

            // The UpdateCommand is only attached further down for permitted users. Without it,
            // DataAdapter.Update throws when it meets a modified row, so restricted users can add
            // and delete visits through the adapter but not change them.
            visitsDataAdapter.SelectCommand = visSelect;
            visitsDataAdapter.InsertCommand = visInsert;
            visitsDataAdapter.DeleteCommand = visDelete;

            // FillSchema runs the select for schema only and returns the tables it added; with
            // SchemaType.Source, table mappings are ignored and the table gets the adapter's
            // default name, so it is renamed to the doctor's visits table right away.
            visitsTable = visitsDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
            visitsTable.TableName = visitsTableName;

            // Thumbnail schema is read only when the thumbnail commands exist, because its select
            // command is created only in the permitted branch.
            if (mainDB.CurrentUserDetails.VisitsPermission)
            {
                visitsDataAdapter.UpdateCommand = visUpdate;
                thumbDataAdapter.SelectCommand = thumbSelectByVisitID;
                thumbDataAdapter.UpdateCommand = thumbUpdate;
                thumbDataAdapter.InsertCommand = thumbInsert;
                thumbDataAdapter.DeleteCommand = thumbDelete;
                thumbnailsTable = thumbDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
                thumbnailsTable.TableName = thumbnailsTableName;
            }

            LogHelper.WriteEntry("VisitsDatabase created.");
        }

        /// <summary>
        /// Switching doctors keeps the same DataTables and command objects and only renames the
        /// tables and rewrites the SQL, so the parameters built in the constructor stay valid.
        /// </summary>
        public Doctor CurrentDoctor
        {
            get { return currentDoctor; }
            set
            {
                // ClearCache runs only on a real switch after construction, while the old doctor's
                // names are still in place.
                if (visitsTable != null)
                {
                    ClearCache();
                }

                currentDoctor = value;
                visitsTableName = currentDoctor.GetSqlTableName(DoctorTables.VisitsTable);
                thumbnailsTableName = currentDoctor.GetSqlTableName(DoctorTables.ThumbnailsTable);
                appointmentsTableName = currentDoctor.GetSqlTableName(DoctorTables.AppointmentsTable);
                clientsTableName = currentDoctor.GetSqlTableName(DoctorTables.ClientsTable);
                visitsTableIndex = currentDoctor.objectIndexes[DoctorTables.AppointmentsTable];
                thumbnailsTableIndex = currentDoctor.objectIndexes[DoctorTables.AppointmentsTable];
                // During construction the commands do not exist yet when this runs, so the text
                // rewriting is limited to later assignments.
                if (visitsTable != null)
                {
                    visitsTable.TableName = visitsTableName;

                    SetVisitsDeleteText();
                    SetVisitsDetachText();

                    // Mirrors the constructor's permission branch so only commands that were
                    // created get new text; in restricted mode visUpdate and the thumbnail
                    // commands are null, and setting their text would throw.
                    if (mainDB.CurrentUserDetails.VisitsPermission)
                    {
                        SetVisitsSelectText();
                        SetVisitsInsertText();
                        SetVisitsUpdateText();

                        thumbnailsTable.TableName = thumbnailsTableName;
                        SetThumbSelectText();
                        SetThumbUpdateText();
                        SetThumbDeleteText();
                        SetThumbInsertText();
                    }
                    else
                    {
                        // Restricted users get back their reduced select and insert texts, now
                        // pointing at the new doctor's visits table.
                        SetRestrictedSelectText();
                        SetRestrictedInsertText();
                    }
                }
            }
        }

        public ScheduleControl ScheduleControl
        {
            set { scheduleControl = value; }
        }

        public virtual IScheduleDatabase ScheduleDB
        {
            get { return scheduleDB; }
            set { scheduleDB = value; }
        }

        public virtual IClientSupplier ClientSupplier
        {
            get { return clientSupplier; }
            set { clientSupplier = value; }
        }

        /// <summary>
        /// Builds both visit selects: visSelect by ID, which also serves the adapter and
        /// FillSchema, and visSelectByClientID for all visits of one client. The text is set last,
        /// after the parameters exist.
        /// </summary>
        protected void CreateVisitsSelectCommand()
        {
            visSelect = mainDB.NewSqlCommand();
            visSelect.Connection = connection;

            SqlParameter param = new SqlParameter();
            param.ParameterName = "@Id";
            // A starting value of 0 means the command can run before any caller sets an ID, as
            // FillSchema does in the constructor.
            param.Value = 0;
            param.DbType = DbType.Int32;
            visSelect.Parameters.Add(param);

            visSelectByClientID = mainDB.NewSqlCommand();
            visSelectByClientID.Connection = connection;

            // Unlike @Id, the client parameter gets no starting value, so a caller has to set it
            // before running the command.
            param = new SqlParameter();
            param.ParameterName = "@ClientID";
            param.DbType = DbType.Int32;
            visSelectByClientID.Parameters.Add(param);

            SetVisitsSelectText();
        }

        /// <summary>
        /// Each parameter's SourceColumn names the DataRow column the adapter reads when it inserts
        /// a row, so the order of parameters here does not have to match the column order in the
        /// SQL text.
        /// </summary>
        protected void CreateVisitsInsertCommand()
        {
            visInsert = mainDB.NewSqlCommand();
            visInsert.Connection = connection;
            SetVisitsInsertText();

            SqlParameter idParam = new SqlParameter();
            idParam.SourceColumn = "ID";
            idParam.DbType = DbType.Int32;
            idParam.ParameterName = "@ID";
            SqlParameter idParam2 = visInsert.Parameters.Add(idParam);

            SqlParameter clientIDParam = new SqlParameter();
            clientIDParam.SourceColumn = "ClientID";
            clientIDParam.DbType = DbType.Int32;
            clientIDParam.ParameterName = "@ClientID";
            visInsert.Parameters.Add(clientIDParam);

            SqlParameter visitDateParam = new SqlParameter();
            visitDateParam.SourceColumn = "VisitDate";
            visitDateParam.DbType = DbType.String;
            visitDateParam.ParameterName = "@VisitDate";
            SqlParameter visitDateParam2 = visInsert.Parameters.Add(visitDateParam);

            SqlParameter lastExamedParam = new SqlParameter();
            lastExamedParam.SourceColumn = "LastExamed";
            lastExamedParam.DbType = DbType.String;
            lastExamedParam.ParameterName = "@LastExamed";
            SqlParameter lastExamedParam2 = visInsert.Parameters.Add(lastExamedParam);

            SqlParameter recallSetParam = new SqlParameter();
            recallSetParam.SourceColumn = "RecallSet";
            recallSetParam.DbType = DbType.Int32;
            recallSetParam.ParameterName = "@RecallSet";
            SqlParameter recallSetParam2 = visInsert.Parameters.Add(recallSetParam);

            SqlParameter unknownRecallParam = new SqlParameter();
            unknownRecallParam.SourceColumn = "UnknownRecall";
            unknownRecallParam.DbType = DbType.Boolean;
            unknownRecallParam.ParameterName = "@UnknownRecall";
            SqlParameter unknownRecallParam2 = visInsert.Parameters.Add(unknownRecallParam);

            // Each detail column is bound as a string parameter named after its column. For
            // example, "visitDrugs" becomes @visitDrugs, fed from the row's visitDrugs column.
            for (int i = 0; i < detailColumnNames.Length; i++)
            {
                SqlParameter detailParam = new SqlParameter();
                detailParam.SourceColumn = detailColumnNames[i];
                detailParam.DbType = DbType.String;
                detailParam.ParameterName = "@" + detailColumnNames[i];
                SqlParameter detailParam2 = visInsert.Parameters.Add(detailParam);
            }

            // The 20 numeric columns are bound as decimals, @S1 fed from S1 through @S20 fed from
            // S20.
            for (int i = 0; i < 20; i++)
            {
                SqlParameter field1Param = new SqlParameter();
                field1Param.SourceColumn = valuesColumnNames[i];
                field1Param.DbType = DbType.Decimal;
                field1Param.ParameterName = "@" + valuesColumnNames[i];
                SqlParameter field1Param3 = visInsert.Parameters.Add(field1Param);
            }
        }
        /// <summary>
        /// Same column bindings as the insert, minus ClientID and plus three columns bound through
        /// VisitColumnNames. The client of a visit is therefore not changed by this command;
        /// visDetach sets it instead.
        /// </summary>
        protected void CreateVisitsUpdateCommand()
        {
            visUpdate = mainDB.NewSqlCommand();
            visUpdate.Connection = connection;
            SetVisitsUpdateText();

            SqlParameter idParam = new SqlParameter();
            idParam.ParameterName = "@ID";
            idParam.DbType = DbType.Int32;
            idParam.SourceColumn = "ID";
            SqlParameter idParam2 = visUpdate.Parameters.Add(idParam);

            SqlParameter visitDateParam = new SqlParameter();
            visitDateParam.ParameterName = "@VisitDate";
            visitDateParam.DbType = DbType.String;
            visitDateParam.SourceColumn = "VisitDate";
            visUpdate.Parameters.Add(visitDateParam);

            SqlParameter lastExamedParam = new SqlParameter();
            lastExamedParam.ParameterName = "@LastExamed";
            lastExamedParam.DbType = DbType.String;
            lastExamedParam.SourceColumn = "LastExamed";
            SqlParameter lastExamedParam2 = visUpdate.Parameters.Add(lastExamedParam);

            SqlParameter recallSetParam = new SqlParameter();
            recallSetParam.SourceColumn = "RecallSet";
            recallSetParam.DbType = DbType.Int32;
            recallSetParam.ParameterName = "@RecallSet";
            SqlParameter recallSetParam2 = visUpdate.Parameters.Add(recallSetParam);

            SqlParameter unknownRecallParam = new SqlParameter();
            unknownRecallParam.SourceColumn = "UnknownRecall";
            unknownRecallParam.DbType = DbType.Boolean;
            unknownRecallParam.ParameterName = "@UnknownRecall";
            visUpdate.Parameters.Add(unknownRecallParam);
            // visitType, sharedVisit and savedDoctorName are written by this update; the full
            // insert text does not list them.
            visUpdate.Parameters.Add(new SqlParameter { ParameterName = "@visitType", DbType = DbType.Int32, SourceColumn = VisitColumnNames.visitType });
            visUpdate.Parameters.Add(new SqlParameter { ParameterName = "@sharedVisit", DbType = DbType.Boolean, SourceColumn = VisitColumnNames.sharedVisit });
            visUpdate.Parameters.Add(new SqlParameter { ParameterName = "@savedDoctorName", DbType = DbType.String, SourceColumn = VisitColumnNames.savedDoctorName });

            for (int i = 0; i < detailColumnNames.Length; i++)
            {
                SqlParameter detailParam = new SqlParameter();
                detailParam.SourceColumn = detailColumnNames[i];
                detailParam.DbType = DbType.String;
                detailParam.ParameterName = "@" + detailColumnNames[i];
                SqlParameter detailParam2 = visUpdate.Parameters.Add(detailParam);
            }

            for (int i = 0; i < 20; i++)
            {
                SqlParameter field1Param = new SqlParameter();
                field1Param.SourceColumn = valuesColumnNames[i];
                field1Param.DbType = DbType.Decimal;
                field1Param.ParameterName = "@" + valuesColumnNames[i];
                visUpdate.Parameters.Add(field1Param);
            }
        }
        /// <summary>
        /// Shared by both permission modes and bound to the row's ID column through SourceColumn.
        /// </summary>
        protected void CreateVisitsDeleteCommand()
        {
            visDelete = mainDB.NewSqlCommand();
            visDelete.Connection = connection;
            SetVisitsDeleteText();

            SqlParameter idParam = new SqlParameter();
            idParam.ParameterName = "@ID";
            idParam.DbType = DbType.Int32;
            idParam.SourceColumn = "ID";
            visDelete.Parameters.Add(idParam);
        }

        /// <summary>
        /// Changes a visit's client and date in one UPDATE by ID. Its values come from NewClientID
        /// and NewVisitDate rather than from the visit's own columns. The constructor attaches it
        /// to no adapter, and SourceColumn only takes effect when an adapter runs the command.
        /// </summary>
        protected void CreateVisitsDetachCommand()
        {
            visDetach = mainDB.NewSqlCommand();
            visDetach.Connection = connection;
            SetVisitsDetachText();

            SqlParameter idParam = new SqlParameter();
            idParam.ParameterName = "@ID";
            idParam.DbType = DbType.Int32;
            idParam.SourceColumn = "ID";
            visDetach.Parameters.Add(idParam);

            idParam = new SqlParameter();
            idParam.ParameterName = "@ClientID";
            idParam.DbType = DbType.Int32;
            idParam.SourceColumn = "NewClientID";
            visDetach.Parameters.Add(idParam);

            idParam = new SqlParameter();
            idParam.ParameterName = "@VisitDate";
            // Here the date is bound as DateTime, whereas the insert and update commands bind
            // VisitDate as a string.
            idParam.DbType = DbType.DateTime;
            idParam.SourceColumn = "NewVisitDate";
            SqlParameter visitDateParam = visDetach.Parameters.Add(idParam);
        }

        protected void CreateVisitsSelectCommandRestricted()
        {
            visSelect = mainDB.NewSqlCommand();
            visSelect.Connection = connection;

            SetRestrictedSelectText();

            SqlParameter param = new SqlParameter();
            param.ParameterName = "@Id";
            param.Value = 0;
            param.DbType = DbType.Int32;
            visSelect.Parameters.Add(param);
        }

        /// <summary>
        /// Binds only ID and ClientID. Its text inserts just the client, so every other column
        /// takes the table's default, and no identity select follows the insert.
        /// </summary>
        protected void CreateVisitsInsertCommandRestricted()
        {
            visInsert = mainDB.NewSqlCommand();
            visInsert.Connection = connection;
            SetRestrictedInsertText();

            SqlParameter idParam = new SqlParameter();
            idParam.SourceColumn = "ID";
            idParam.DbType = DbType.Int32;
            idParam.ParameterName = "@ID";
            SqlParameter idParam2 = visInsert.Parameters.Add(idParam);

            SqlParameter clientIDParam = new SqlParameter();
            clientIDParam.SourceColumn = "ClientID";
            clientIDParam.DbType = DbType.Int32;
            clientIDParam.ParameterName = "@ClientID";
            visInsert.Parameters.Add(clientIDParam);
        }

        private void SetRestrictedSelectText()
        {
            // Table names cannot be passed as SQL parameters, so the doctor's table name is
            // formatted into the text while the key stays a parameter.
            visSelect.CommandText = String.Format(
                @"SELECT
                    ID,
                    ClientID,
                    VisitDate
                    FROM {0} WHERE ID = @ID",
               visitsTableName);
        }

        private void SetRestrictedInsertText()
        {
            visInsert.CommandText = String.Format(
                @"INSERT INTO {0} (
                    ClientID)
                    VALUES (
                        @ClientID
                    )",
               visitsTableName);
        }

        private void SetVisitsDetachText()
        {
            // Both new values and the key are parameters; only the table name is formatted in.
            visDetach.CommandText = String.Format(
                @"UPDATE {0} SET
                        ClientID = @ClientID,
                        VisitDate = @VisitDate
                    WHERE ID = @ID",
                visitsTableName);
        }

        private void SetThumbDeleteText()
        {
            // A thumbnail is identified for deletion by its visit and its Sequence position, not
            // by its own ID.
            thumbDelete.CommandText = String.Format(
                @"DELETE FROM {0} WHERE VisitID = @VisitID AND Sequence = @Sequence",
                thumbnailsTableName);
        }


        private void SetThumbInsertText()
        {
            // The SCOPE_IDENTITY select is in the same batch, so it returns the identity created
            // by this insert and not one from another session, as a single column named COL_1.
            thumbInsert.CommandText = String.Format(
                @"INSERT INTO {0}
                    (VisitID, Title, Notes, Sequence, ImageType, ImageSource, HorizontalPrism, 
                     Color, PixelResolution, CaptureMethod, RelatedEye, MediaClassification,
                     ThumbnailData, Width, Height)
                     VALUES (@VisitID, @Title, @Notes, @Sequence, @ImageType, @ImageSource,
                    @HorizontalPrism, @Color, @PixelResolution, @CaptureMethod, @RelatedEye, @MediaClassification,
                    @ThumbnailData, @Width, @Height);",
                    thumbnailsTableName) +
                    "SELECT SCOPE_IDENTITY() AS COL_1";
        }

        private void SetThumbUpdateText()
        {
            // Keyed by the thumbnail's own ID. VisitID, ImageSource, RelatedEye and
            // MediaClassification are set on insert but are not in this SET list, so they keep
            // their inserted values.
            thumbUpdate.CommandText = String.Format(
                @"UPDATE {0} SET 
                            Title = @Title,
                            Notes = @Notes,
                            Sequence = @Sequence,
                            ImageType = @ImageType,
                            CaptureMethod = @CaptureMethod,
                            Color = @Color,
                            PixelResolution = @PixelResolution,
                            HorizontalPrism = @HorizontalPrism,
                            ThumbnailData = @ThumbnailData,
                            Width = @Width,
                            Height = @Height
                        WHERE ID = @ID",
                    thumbnailsTableName);

        }

        private void SetThumbSelectText()
        {
            thumbSelectByID.CommandText = String.Format(
                @"SELECT * FROM {0} WHERE ID = @ID",
                    thumbnailsTableName);

            // The VisitID query is the adapter's SelectCommand, so filling through the adapter
            // loads every thumbnail of one visit; the ID query fetches a single row.
            thumbSelectByVisitID.CommandText = String.Format(
                @"SELECT * FROM {0} WHERE VisitID = @VisitID",
                    thumbnailsTableName);

        }


        private void SetVisitsInsertText()
        {
            string detailValues = "";
            string details = "";

            // Builds the column list and the matching parameter list from the same arrays, so both
            // have 46 entries in the same order. Example with two names a and b: Join gives "a,
            // b", and "@" + Join(", @") gives "@a, @b".
            detailValues = string.Join(", ", detailColumnNames);
            details = "@" + string.Join(", @", detailColumnNames);

            // The decimal columns are appended after the text columns in both lists, keeping the
            // positional match that INSERT ... VALUES relies on.
            detailValues += ", " + string.Join(", ", valuesColumnNames);
            details = details + ", @" + string.Join(", @", valuesColumnNames);

            visInsert.CommandText = String.Format(
                @"INSERT INTO {0} (
                    ClientID,
                    VisitDate,
                    LastExamed,
                    RecallSet,
                    UnknownRecall,
                    {1})
                    VALUES(
                        @ClientID,
                        @VisitDate,
                        @LastExamed,
                        @RecallSet,
                        @UnknownRecall,
                        {2}
                    );" +
                    "SELECT SCOPE_IDENTITY() AS COL_1",
                    visitsTableName, detailValues, details);
        }

        private void SetVisitsDeleteText()
        {
            visDelete.CommandText = String.Format(
                @"DELETE FROM {0} WHERE ID = @ID",
                    visitsTableName);
        }

        private void SetVisitsUpdateText()
        {
            string currentValues = "";

            // Each column adds the fragment "Name = @Name, ". With 26 text columns and 20
            // reading columns, that is 46 assignments after the seven fixed ones.
            for (int i = 0; i < detailColumnNames.Length; i++)
            {
                // The SET fragments are built in the same order as the update parameters, though
                // binding is by parameter name, not by position.
                currentValues = currentValues + String.Format(@"{0} = @{0}, ",
                    detailColumnNames[i]);
            }

            for (int i = 0; i < 20; i++)
            {
                currentValues = currentValues + String.Format(@"{0} = @{0}, ",
                    valuesColumnNames[i]);
            }

            // TrimEnd strips the last fragment's trailing comma and space, so "S20 = @S20, "
            // becomes "S20 = @S20" and the SET list ends cleanly before WHERE.
            visUpdate.CommandText = String.Format(
                @"UPDATE {0} SET 
                        VisitDate = @VisitDate,
                        LastExamed = @LastExamed,
                        RecallSet = @RecallSet,
                        UnknownRecall = @UnknownRecall,
                        visitType = @visitType,
                        sharedVisit = @sharedVisit,
                        savedDoctorName = @savedDoctorName,
                        {1}
                    WHERE ID = @ID",
                    visitsTableName, currentValues.TrimEnd(',', ' '));
        }

        private void SetVisitsSelectText()
        {
            // Full-permission users read every column, for one visit by ID or for all visits of a
            // client.
            visSelect.CommandText = String.Format(
               @"SELECT * FROM {0} WHERE ID = @ID",
               visitsTableName);

            visSelectByClientID.CommandText = String.Format(
                @"SELECT * FROM {0} WHERE ClientID = @ClientID",
                visitsTableName);
        }

        /// <summary>
        /// Both thumbnail selects start with 0 in their key parameter, so the adapter's VisitID
        /// select can run for FillSchema in the constructor before a real visit ID is set. The text
        /// is set after both commands exist, because SetThumbSelectText writes to both.
        /// </summary>
        protected void CreateThumbnailsSelectCommand()
        {
            thumbSelectByID = mainDB.NewSqlCommand();
            thumbSelectByID.Connection = connection;

            SqlParameter thumbIDParam = new SqlParameter();
            thumbIDParam.ParameterName = "@ID";
            thumbIDParam.Value = 0;
            thumbIDParam.DbType = DbType.Int32;
            thumbSelectByID.Parameters.Add(thumbIDParam);

            thumbSelectByVisitID = mainDB.NewSqlCommand();
            thumbSelectByVisitID.Connection = connection;

            thumbIDParam = new SqlParameter();
            thumbIDParam.Value = 0;
            thumbIDParam.ParameterName = "@VisitID";
            thumbIDParam.DbType = DbType.Int32;
            thumbSelectByVisitID.Parameters.Add(thumbIDParam);

            SetThumbSelectText();
        }
    }
}
