/*
 * Builds and keeps the ADO.NET plumbing through which a doctor's prestations and the prestations
 * attached to appointments are loaded into, and written back from, the DataSet shared with the
 * main database. The constructor first sets CurrentDoctor, which computes the doctor-specific
 * table names, then creates every command against those names. Next it wires the commands into two
 * data adapters and calls FillSchema to create the empty DataTables. Switching CurrentDoctor later
 * commits and clears the cached data, then rewrites the text of every existing command for the new
 * doctor's tables. ClearCache drops the cached list and the table rows so that the next read
 * queries the database again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using Brividor;
using Brividor.Prestations;
using Brividor.Prestations.PanelLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;

namespace PrestationsDatabaseLibrary
{
    public partial class PrestationsDatabase : IPrestationsDatabase, IPrestationsSupplier, ICustomListsDatabase, ICustomListSupplier
    {
        /// <summary>
        /// Comes from mainDB.CreateNewConnection(), and every command created here is attached to
        /// it.
        /// </summary>
        private SqlConnection connection;
        /// <summary>
        /// Owned by the main database, so the tables that FillSchema adds here sit beside other
        /// modules' tables; that is why they get per-doctor names.
        /// </summary>
        private DataSet dataSet;
        /// <summary>
        /// Set only by the CurrentDoctor setter, and formatted into the command text templates.
        /// </summary>
        private string prestationsTableName;
        private string appointmentsTableName;
        private string discountedPricesSource;
        /// <summary>
        /// Stays null until the constructor's FillSchema runs; the CurrentDoctor setter reads null
        /// as a sign that the tables and commands are not built yet.
        /// </summary>
        private DataTable prestationsTable = null;
        private DataTable prestationsInAppointmentsTable;
        /// <summary>
        /// Copied from the current doctor's objectIndexes in the CurrentDoctor setter.
        /// </summary>
        protected int prestationsTableIndex, prestationsInAppointmentsTableIndex, discountedPricesTableIndex;
        private PrestationsPanelControl panelControl;
        private IMainDatabase mainDatabase;
        /// <summary>
        /// Cached prestation list; ClearCache sets it back to null so that the next read has to
        /// rebuild it.
        /// </summary>
        private List<Prestation> prestationList = null;
        protected Doctor currentDoctor;

        /// <summary>
        /// Carries the prestation select, insert, update and delete commands; DataAdapter.Update
        /// picks the insert, update or delete command by the state of each row.
        /// </summary>
        public SqlDataAdapter prestationsDataAdapter;

        // ---------------------->  Prestation <----------------------
        public SqlCommand prestationsSelect;
        public SqlCommand prestationsInsert;
        public SqlCommand prestationsUpdate;
        public SqlCommand prestationsDelete;

        // ------------------>  PrestationsInAppointments  <----------
        public DbDataAdapter prestationsInAppointmentsDataAdapter;
        /// <summary>
        /// Typed through the DbCommand base class, but the Create methods that fill these fields
        /// are the ones that pick the provider.
        /// </summary>
        public DbCommand prestationsInAppointmentsSelect;
        public DbCommand prestationsInAppointmentsInsert;
        public DbCommand prestationsInAppointmentsUpdate;
        public DbCommand prestationsInAppointmentsDelete;

        // ------------------>  DiscountedPrices  <---------------
        public SqlCommand discountedPricesSelect;
        public SqlCommand discountedPricesInsert;
        public SqlCommand discountedPricesUpdate;
        public SqlCommand discountedPricesDelete;
        private EventHandler dataChangedHandler = null;
        private List<Schedule> cachedSchedules;
        private System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

        /// <summary>
        /// The order of steps matters. CurrentDoctor must be set before any command is created,
        /// because each Set or Build text method formats a table name that the setter computes.
        /// </summary>
        public PrestationsDatabase(IMainDatabase mainDB)
        {
            this.mainDatabase = mainDB;
            // Gives this object a connection of its own instead of borrowing one from the main
            // database.
            connection = mainDB.CreateNewConnection();
            dataSet = mainDB.DataSet;
            // prestationsTable is still null at this point, so the setter only computes names and
            // indexes; it neither commits nor rebuilds command text.
            this.CurrentDoctor = mainDB.CurrentDoctor;
            prestationsDataAdapter = new SqlDataAdapter();
            // AddWithKey also brings in primary key information, so a later Fill can match
            // incoming rows to existing ones by key rather than add duplicates.
            prestationsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            prestationsInAppointmentsDataAdapter = new SqlDataAdapter();
            prestationsInAppointmentsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            // Each Init or Create call builds a command and its parameters, then sets its text
            // from the table names the setter just computed.
            InitPrestationsSelect();
            InitPrestationsInsert();
            InitPrestationsUpdate();
            InitPrestationsDelete();
            CreatePrestationsInAppointmentsSelect();
            CreatePrestationsInAppointmentsInsert();
            CreatePrestationsInAppointmentsUpdate();
            CreatePrestationsInAppointmentsDelete();
            CreateDiscountedPricesSelect();
            CreateDiscountedPricesInsert();
            CreateDiscountedPricesUpdate();
            CreateDiscountedPricesDelete();
            // The adapters can be wired only after all twelve Init and Create calls, because those
            // calls are what assign the command fields.
            prestationsDataAdapter.SelectCommand = prestationsSelect;
            prestationsDataAdapter.UpdateCommand = prestationsUpdate;
            prestationsDataAdapter.InsertCommand = prestationsInsert;
            prestationsDataAdapter.DeleteCommand = prestationsDelete;
            prestationsInAppointmentsDataAdapter.SelectCommand = prestationsInAppointmentsSelect;
            prestationsInAppointmentsDataAdapter.UpdateCommand = prestationsInAppointmentsUpdate;
            prestationsInAppointmentsDataAdapter.InsertCommand = prestationsInAppointmentsInsert;
            prestationsInAppointmentsDataAdapter.DeleteCommand = prestationsInAppointmentsDelete;

            // FillSchema runs the select command in schema-only mode and returns the tables it
            // added or updated; [0] is the single table produced by the prestation select.
            prestationsTable = prestationsDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
            // The table is renamed before the second FillSchema call. Both adapters use the
            // default source table name, so without the rename the second schema would be merged
            // into this same DataTable.
            prestationsTable.TableName = prestationsTableName;
            // Same schema-only step for the prestations-in-appointments select, which produces a
            // second table in the shared DataSet.
            prestationsInAppointmentsTable = prestationsInAppointmentsDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
            // New rows added without a final price hold 0 instead of DBNull.
            prestationsInAppointmentsTable.Columns[Properties.Resources.cFinalPrice].DefaultValue = 0;
            prestationsInAppointmentsTable.TableName = this.PrestationsInAppointmentsTableName;
        }

        /// <summary>
        /// the doctor whose tables are used; changing it commits and clears the cache
        /// </summary>
        public Doctor CurrentDoctor
        {
            get
            {
                return this.currentDoctor;
            }
            set
            {
                // Runs only after construction. It commits the pending changes of the outgoing
                // doctor while the commands still point at that doctor's tables, then empties the
                // tables and the list.
                if (prestationsTable != null)
                {
                    ClearCache(true);
                }
                // Every name and index below is derived from this new value, so it has to be
                // assigned first.
                this.currentDoctor = value;
                // calculate table names
                this.prestationsTableName = CurrentDoctor.GetSqlTableName(DoctorTables.PrestationsTable);
                // Its result lands in appointmentsTableName; the prestations-in-appointments table
                // itself is renamed through the PrestationsInAppointmentsTableName property.
                this.appointmentsTableName = CurrentDoctor.GetSqlTableName(DoctorTables.PrestationsInAppointmentsTable);
                this.discountedPricesSource = CurrentDoctor.GetSqlTableName(DoctorTables.DiscountedPricesTable);

                // set the DataTableIndexes
                this.prestationsTableIndex = currentDoctor.objectIndexes[DoctorTables.PrestationsTable];
                // This index is read from the AppointmentsTable entry, not from
                // PrestationsInAppointmentsTable.
                this.prestationsInAppointmentsTableIndex = currentDoctor.objectIndexes[DoctorTables.AppointmentsTable];
                this.discountedPricesTableIndex = currentDoctor.objectIndexes[DoctorTables.PrestationsTable];  // Prestation and DiscountedPrice have got the same index.

                // if the tables already exist, we can set table names and command texts
                if (prestationsTable != null)
                {
                    // The command objects outlive a doctor switch, so only their text is
                    // rewritten. Their parameters are bound by column name and stay valid for any
                    // doctor.
                    this.prestationsTable.TableName = prestationsTableName;
                    this.prestationsInAppointmentsTable.TableName = this.PrestationsInAppointmentsTableName;
                    SetPrestationsSelectText();
                    SetPrestationsUpdateText();
                    SetPrestationsDeleteText();
                    SetPrestationsInsertText();
                    BuildPrestationsInAppointmentsSelectText();
                    BuildPrestationsInAppointmentsUpdateText();
                    BuildPrestationsInAppointmentsDeleteText();
                    BuildPrestationsInAppointmentsInsertText();
                    BuildDiscountedPricesSelectText();
                    BuildDiscountedPricesUpdateText();
                    BuildDiscountedPricesDeleteText();
                    BuildDiscountedPricesInsertText();
                }
            }
        }

        private List<DiscountedPrice> cachedDiscountedPrices = new List<DiscountedPrice>();
        Dictionary<int, TextTemplate[]> templateCache = new Dictionary<int, TextTemplate[]>();

        /// <summary>
        /// clears the cache and forces a re-query of the database
        /// </summary>
        public virtual void ClearCache(bool commitFirst)
        {
            // Both commits run before anything is cleared; otherwise rows that were edited but not
            // yet written would be lost when the tables are emptied.
            if (commitFirst)
            {
                bool success1 = CommitPrestationChanges();
                bool success2 = CommitPrestationsInAppointmentsChanges();
            }
            // Setting the list back to null, and not just clearing it, is what marks the list as
            // needing a fresh query.
            if (this.prestationList != null)
            {
                this.prestationList.Clear();
                this.prestationList = null;
            }
            // Drops the cached links between appointments and prestations along with the
            // prestation data.
            ClearAppointmentPrestationsIDsCache();
            // Assumes the constructor has already created both tables. Clear removes the rows but
            // keeps the columns, keys and defaults that FillSchema set up.
            prestationsTable.Clear();
            prestationsInAppointmentsTable.Clear();
        }

        #region database commands

        /// <summary>
        /// Creates the select command and gives it its text right away, since the constructor's
        /// FillSchema runs this command.
        /// </summary>
        private void InitPrestationsSelect()
        {
            prestationsSelect = mainDatabase.NewSqlCommand();
            prestationsSelect.Connection = connection;
            SetPrestationsSelectText();
        }

        private void SetPrestationsSelectText()
        {
            // The resource template's {0} placeholder takes the doctor-specific table name; for
            // example, a doctor whose GetSqlTableName returns a prefixed name gets a SELECT
            // against that prefixed table.
            prestationsSelect.CommandText = string.Format(Properties.Resources.cSqlCommand_Prestation_Select, prestationsTableName);
        }

        private void SetPrestationsUpdateText()
        {
            prestationsUpdate.CommandText = string.Format(Properties.Resources.cSqlCommand_Prestation_Update, prestationsTableName);
        }

        // DELETE COMMAND

        private void SetPrestationsDeleteText()
        {
            // Rewritten through the CurrentDoctor setter whenever the doctor changes, just like
            // the other command texts.
            prestationsDelete.CommandText = string.Format(Properties.Resources.cSqlCommand_Prestation_Delete, prestationsTableName);
        }

        // INSERT COMMAND

        private void SetPrestationsInsertText()
        {

            // Same {0} formatting with prestationsTableName as the other prestation command
            // templates.
            prestationsInsert.CommandText = string.Format(Properties.Resources.cSqlCommand_Prestation_Insert, prestationsTableName);
        }

        /// <summary>
        /// Each parameter is named "@" plus a column name and bound to that column through
        /// SourceColumn. When the adapter inserts an Added row, it fills every value from the row's
        /// current data. SqlClient matches parameters by name, so their order here does not need to
        /// follow the order in the SQL text.
        /// </summary>
        private void InitPrestationsInsert()
        {
            prestationsInsert = mainDatabase.NewSqlCommand();
            SetPrestationsInsertText();
            prestationsInsert.Connection = connection;
            SqlParameter parameter;

            // ID
            parameter = new SqlParameter();
            // Binds the OrdinalIndex column, despite the "ID" heading above it; the real Id column
            // is handled by the output parameter at the end.
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_OrdinalIndex;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_OrdinalIndex;
            prestationsInsert.Parameters.Add(parameter);

            // Category
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Category;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Category;
            prestationsInsert.Parameters.Add(parameter);

            // Calculable
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Calculable;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Calculable;
            prestationsInsert.Parameters.Add(parameter);

            // Points
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PricePoints;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PricePoints;
            prestationsInsert.Parameters.Add(parameter);

            // Name
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Name;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Name;
            prestationsInsert.Parameters.Add(parameter);

            // Description
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Description;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Description;
            prestationsInsert.Parameters.Add(parameter);

            // PreText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PreText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PreText;
            prestationsInsert.Parameters.Add(parameter);

            // PostText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PostText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PostText;
            prestationsInsert.Parameters.Add(parameter);

            // DefaultText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_DefaultText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_DefaultText;
            prestationsInsert.Parameters.Add(parameter);

            // settings
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_SalesProvision;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_SalesProvision;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PrintOrderIndex;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PrintOrderIndex;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ComputedValue;
            // ComputedValue is sent as DbType.Single, while the point and provision values use
            // Double.
            parameter.DbType = DbType.Single;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ComputedValue;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PricePointsMinimum;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PricePointsMinimum;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_SpecialFlags;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_SpecialFlags;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Calculator;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Calculator;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Discount;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Discount;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowBoxText;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowBoxText;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowInfoDialog;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowInfoDialog;
            prestationsInsert.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowDescriptionInList;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowDescriptionInList;
            prestationsInsert.Parameters.Add(parameter);

            // find new number

            parameter = new SqlParameter();
            // Output direction: the database supplies the new Id instead of the row. Its
            // SourceColumn lets the adapter write the returned value back into the row's Id column
            // after the insert.
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Id;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Id;
            parameter.Direction = ParameterDirection.Output;
            prestationsInsert.Parameters.Add(parameter);
        }

        /// <summary>
        /// Needs only the key: one parameter bound to the Id column picks the row to delete.
        /// </summary>
        private void InitPrestationsDelete()
        {
            prestationsDelete = mainDatabase.NewSqlCommand();
            prestationsDelete.Connection = connection;
            SetPrestationsDeleteText();
            SqlParameter parameter;
            // ID
            parameter = new SqlParameter();
            // The "@Original_" prefix separates this key parameter from the value parameters used
            // by the insert and update commands.
            parameter.ParameterName = "@Original_" + Properties.Resources.cDatabasePrestation_Id;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Id;
            prestationsDelete.Parameters.Add(parameter);
        }

        private void InitPrestationsUpdate()
        {
            prestationsUpdate = mainDatabase.NewSqlCommand();
            prestationsUpdate.Connection = connection;
            SetPrestationsUpdateText();
            SqlParameter parameter;


            // Category
            parameter = new SqlParameter();
            // As in the insert command, each value parameter is named "@" plus the column name and
            // reads the row's current value through SourceColumn.
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Category;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Category;
            prestationsUpdate.Parameters.Add(parameter);

            // Calculable
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Calculable;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Calculable;
            prestationsUpdate.Parameters.Add(parameter);

            // Points
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PricePoints;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PricePoints;
            prestationsUpdate.Parameters.Add(parameter);

            // Name
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Name;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Name;
            prestationsUpdate.Parameters.Add(parameter);

            // Description
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Description;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Description;
            prestationsUpdate.Parameters.Add(parameter);

            // PreText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PreText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PreText;
            prestationsUpdate.Parameters.Add(parameter);

            // PostText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PostText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PostText;
            prestationsUpdate.Parameters.Add(parameter);

            // DefaultText
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_DefaultText;
            parameter.DbType = DbType.String;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_DefaultText;
            prestationsUpdate.Parameters.Add(parameter);

            // settings
            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_SalesProvision;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_SalesProvision;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PrintOrderIndex;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PrintOrderIndex;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ComputedValue;
            parameter.DbType = DbType.Single;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ComputedValue;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_PricePointsMinimum;
            parameter.DbType = DbType.Double;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_PricePointsMinimum;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_SpecialFlags;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_SpecialFlags;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Calculator;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Calculator;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_Discount;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Discount;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowBoxText;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowBoxText;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowInfoDialog;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowInfoDialog;
            prestationsUpdate.Parameters.Add(parameter);

            parameter = new SqlParameter();
            parameter.ParameterName = "@" + Properties.Resources.cDatabasePrestation_ShowDescriptionInList;
            parameter.DbType = DbType.Boolean;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_ShowDescriptionInList;
            prestationsUpdate.Parameters.Add(parameter);

            // old

            parameter = new SqlParameter();
            // The key parameter that decides which row the update changes. It is bound to the Id
            // column, and a primary key is not expected to change after insert.
            parameter.ParameterName = "@Original_" + Properties.Resources.cDatabasePrestation_Id;
            parameter.DbType = DbType.Int32;
            parameter.SourceColumn = Properties.Resources.cDatabasePrestation_Id;
            SqlParameter original_new_data_len = prestationsUpdate.Parameters.Add(parameter);
        }
        #endregion
    }
}
