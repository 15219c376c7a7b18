namespace Brividor.WarehouseDatabaseLibrary
{
    using Brividor.GenericDatabaseLibrary;
    using Brividor.WarehouseClassLibrary;
    using Brividor.WarehousePanelLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    /// <summary>
    /// Keeps the current doctor's warehouse table in the shared DataSet and mirrors its rows into a
    /// list of WarehouseItem. Writes go through one SqlDataAdapter whose four commands are bound to
    /// that doctor's table name.
    /// </summary>
    public class WarehouseDatabase : IWarehouseDatabase, IWarehouseSupplier
    {
        /// <summary>
        /// This connection is shared by the adapter commands and GetMostUsedStringsInField.
        /// FindItems and GetExistingCodesForAllDoctors open their own.
        /// </summary>
        private SqlConnection connection = null;                     private DataSet dataSet = null;
        private string tableName = null;
        protected int warehouseTableIndex;
        private DataTable warehouseTable = null;
        private WarehousePanelControl warehouseControl = null;
        private IMainDatabase mainDatabase;
        /// <summary>
        /// Null until GetItemsList is first called. RefreshWarehouse refills this same instance, so
        /// a reference handed out earlier sees the new contents.
        /// </summary>
        private List<WarehouseItem> items;
        protected Doctor currentDoctor;
        public SqlDataAdapter warehouseDataAdapter = null;
        public SqlCommand itemSelect = null;
        public SqlCommand itemInsert = null;
        public SqlCommand itemUpdate = null;
        public SqlCommand itemDelete = null;

        public event EventHandler WarehouseModified;

        public WarehouseDatabase(IMainDatabase mainDB)
        {
            this.mainDatabase = mainDB;
            this.connection = mainDB.CreateNewConnection();
            this.dataSet = mainDB.DataSet;
            // This runs before the commands exist. warehouseTable is still null, so the setter
            // only records tableName, which the Create...Command methods below then read.
            this.CurrentDoctor = mainDB.CurrentDoctor;
            this.warehouseDataAdapter = new SqlDataAdapter();
            // Brings the primary key and column constraints into warehouseTable from FillSchema
            // and later Fill.
            this.warehouseDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            this.CreateItemSelectCommand();
            this.CreateItemInsertCommand();
            this.CreateItemUpdateCommand();
            this.CreateItemDeleteCommand();
            this.warehouseDataAdapter.SelectCommand = this.itemSelect;
            this.warehouseDataAdapter.UpdateCommand = this.itemUpdate;
            this.warehouseDataAdapter.InsertCommand = this.itemInsert;
            this.warehouseDataAdapter.DeleteCommand = this.itemDelete;
            // FillSchema executes the select against the source and adds the table under the
            // adapter's default name. Renaming it lets GetWarehouseTable find it by tableName.
            this.warehouseTable = this.warehouseDataAdapter.FillSchema(this.dataSet, SchemaType.Source)[0];
            this.warehouseTable.TableName = this.tableName;
        }

        public int WarehouseTableIndex => 
            this.warehouseTableIndex;

        /// <summary>
        /// The value must not be null. Switching doctor renames the table and rewrites the text of
        /// all four commands; their parameters stay as they are. Neither items nor the table's rows
        /// are reloaded here.
        /// </summary>
        public Doctor CurrentDoctor
        {
            get => 
                this.currentDoctor;
            set
            {
                this.currentDoctor = value;
                this.tableName = this.currentDoctor.GetSqlTableName(DoctorTables.WarehouseItemsTable);
                this.warehouseTableIndex = this.currentDoctor.objectIndexes[DoctorTables.WarehouseItemsTable];
                if (this.warehouseTable != null)
                {
                    this.warehouseTable.TableName = this.tableName;
                    this.InitialiseItemSelectCommand();
                    this.InitialiseItemUpdateCommand();
                    this.InitialiseItemInsertCommand();
                    this.InitialiseItemDeleteCommand();
                }
            }
        }

        private void InitialiseItemDeleteCommand()
        {
            this.itemDelete.CommandText = $"DELETE FROM dbo.[{this.tableName}] WHERE {"WarehouseIndex"} = @{"WarehouseIndex"}";
        }

        private void InitialiseItemInsertCommand()
        {
            // SCOPE_IDENTITY returns the identity created by this INSERT. It reaches the row
            // through @NewWarehouseIndex, whose SourceColumn is WarehouseIndex.
            this.itemInsert.CommandText = $"INSERT INTO dbo.[{this.tableName}] ({"DoctorIndex"}, {"Name"}, {"Description"}, {"LongDescription"}, {"Category"}, {"Pathology"}, {"Dosage"}, {"Code"}, {"BarCode"}, {"QuantityAdded"}, {"QuantityRemoved"}, {"DefaultStep"}, {"UnitName"}, {"WarningTreshold"}, {"CostRetail"}, {"AvailableForRetail"}, {"CustomVAT"}, {"CostInternal"}, {"SupplierName"}, {"ExpirationDate"}, {"FirstAdded"}, {"LastAdded"}, {"LastRemoved"}, {"SupplyNotes"}) VALUES (@{"DoctorIndex"}, @{"Name"}, @{"Description"}, @{"LongDescription"}, @{"Category"}, @{"Pathology"}, @{"Dosage"}, @{"Code"}, @{"BarCode"}, @{"QuantityAdded"}, @{"QuantityRemoved"}, @{"DefaultStep"}, @{"UnitName"}, @{"WarningTreshold"}, @{"CostRetail"}, @{"AvailableForRetail"}, @{"CustomVAT"}, @{"CostInternal"}, @{"SupplierName"}, @{"ExpirationDate"}, @{"FirstAdded"}, @{"LastAdded"}, @{"LastRemoved"}, @{"SupplyNotes"}); SET @NewWarehouseIndex = SCOPE_IDENTITY()";
        }

        private void InitialiseItemSelectCommand()
        {
            this.itemSelect.CommandText = $"SELECT * FROM dbo.[{this.tableName}]";
        }

        private void InitialiseItemUpdateCommand()
        {
            // The row is matched on its key alone, and no other column is compared. The adapter
            // therefore raises DBConcurrencyException only when no row has that key.
            this.itemUpdate.CommandText = $"UPDATE dbo.[{this.tableName}] SET {"Name"}=@{"Name"}, {"Description"}=@{"Description"}, {"LongDescription"}=@{"LongDescription"}, {"Category"}=@{"Category"}, {"Pathology"}=@{"Pathology"}, {"Dosage"}=@{"Dosage"}, {"Code"}=@{"Code"}, {"BarCode"}=@{"BarCode"}, {"QuantityAdded"}=@{"QuantityAdded"}, {"QuantityRemoved"}=@{"QuantityRemoved"}, {"DefaultStep"}=@{"DefaultStep"}, {"UnitName"}=@{"UnitName"}, {"WarningTreshold"}=@{"WarningTreshold"}, {"CostRetail"}=@{"CostRetail"}, {"AvailableForRetail"}=@{"AvailableForRetail"}, {"CustomVAT"}=@{"CustomVAT"}, {"CostInternal"}=@{"CostInternal"}, {"SupplierName"}=@{"SupplierName"}, {"ExpirationDate"}=@{"ExpirationDate"}, {"FirstAdded"}=@{"FirstAdded"}, {"LastAdded"}=@{"LastAdded"}, {"LastRemoved"}=@{"LastRemoved"}, {"SupplyNotes"}=@{"SupplyNotes"} WHERE (@{"WarehouseIndex"} IS NULL AND {"WarehouseIndex"} IS NULL) OR ({"WarehouseIndex"} = @{"WarehouseIndex"})";
        }

        private void CreateItemSelectCommand()
        {
            this.itemSelect = this.mainDatabase.NewSqlCommand();
            this.itemSelect.Connection = this.connection;
            this.InitialiseItemSelectCommand();
        }

        private void CreateItemInsertCommand()
        {
            this.itemInsert = this.mainDatabase.NewSqlCommand();
            this.itemInsert.Connection = this.connection;
            this.InitialiseItemInsertCommand();
            // Only the insert writes DoctorIndex. The update command has no DoctorIndex parameter,
            // so updates leave the stored value as is.
            this.itemInsert.Parameters.Add(new SqlParameter("@DoctorIndex", SqlDbType.Int) { SourceColumn = "DoctorIndex" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Name", SqlDbType.Text) { SourceColumn = "Name" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Description", SqlDbType.Text) { SourceColumn = "Description" });
            this.itemInsert.Parameters.Add(new SqlParameter("@LongDescription", SqlDbType.Text) { SourceColumn = "LongDescription" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Category", SqlDbType.Text) { SourceColumn = "Category" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Pathology", SqlDbType.Text) { SourceColumn = "Pathology" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Dosage", SqlDbType.Text) { SourceColumn = "Dosage" });
            this.itemInsert.Parameters.Add(new SqlParameter("@Code", SqlDbType.Text) { SourceColumn = "Code" });
            this.itemInsert.Parameters.Add(new SqlParameter("@BarCode", SqlDbType.Text) { SourceColumn = "BarCode" });
            this.itemInsert.Parameters.Add(new SqlParameter("@QuantityAdded", SqlDbType.Float) { SourceColumn = "QuantityAdded" });
            this.itemInsert.Parameters.Add(new SqlParameter("@QuantityRemoved", SqlDbType.Float) { SourceColumn = "QuantityRemoved" });
            this.itemInsert.Parameters.Add(new SqlParameter("@DefaultStep", SqlDbType.Float) { SourceColumn = "DefaultStep" });
            this.itemInsert.Parameters.Add(new SqlParameter("@UnitName", SqlDbType.Text) { SourceColumn = "UnitName" });
            this.itemInsert.Parameters.Add(new SqlParameter("@WarningTreshold", SqlDbType.Float) { SourceColumn = "WarningTreshold" });
            this.itemInsert.Parameters.Add(new SqlParameter("@CostRetail", SqlDbType.Money) { SourceColumn = "CostRetail" });
            this.itemInsert.Parameters.Add(new SqlParameter("@AvailableForRetail", SqlDbType.Bit) { SourceColumn = "AvailableForRetail" });
            this.itemInsert.Parameters.Add(new SqlParameter("@CustomVAT", SqlDbType.Float) { SourceColumn = "CustomVAT" });
            this.itemInsert.Parameters.Add(new SqlParameter("@CostInternal", SqlDbType.Money) { SourceColumn = "CostInternal" });
            this.itemInsert.Parameters.Add(new SqlParameter("@SupplierName", SqlDbType.Text) { SourceColumn = "SupplierName" });
            this.itemInsert.Parameters.Add(new SqlParameter("@ExpirationDate", SqlDbType.SmallDateTime) { SourceColumn = "ExpirationDate" });
            this.itemInsert.Parameters.Add(new SqlParameter("@FirstAdded", SqlDbType.SmallDateTime) { SourceColumn = "FirstAdded" });
            this.itemInsert.Parameters.Add(new SqlParameter("@LastAdded", SqlDbType.SmallDateTime) { SourceColumn = "LastAdded" });
            this.itemInsert.Parameters.Add(new SqlParameter("@LastRemoved", SqlDbType.SmallDateTime) { SourceColumn = "LastRemoved" });
            this.itemInsert.Parameters.Add(new SqlParameter("@SupplyNotes", SqlDbType.Text) { SourceColumn = "SupplyNotes" });
            // After the insert runs, the adapter copies this output value into the row's
            // WarehouseIndex. CreateWarehouseItem reads it from there.
            this.itemInsert.Parameters.Add(new SqlParameter("@NewWarehouseIndex", SqlDbType.Int) { SourceColumn = "WarehouseIndex", Direction = ParameterDirection.Output });
        }

        private void CreateItemDeleteCommand()
        {
            this.itemDelete = this.mainDatabase.NewSqlCommand();
            this.itemDelete.Connection = this.connection;
            this.InitialiseItemDeleteCommand();
            this.itemDelete.Parameters.Add(new SqlParameter { ParameterName = "@WarehouseIndex", DbType = DbType.Int32, SourceColumn = "WarehouseIndex" });
        }

        private void CreateItemUpdateCommand()
        {
            this.itemUpdate = this.mainDatabase.NewSqlCommand();
            this.itemUpdate.Connection = this.connection;
            this.InitialiseItemUpdateCommand();
            this.itemUpdate.Parameters.Add(new SqlParameter("@Name", SqlDbType.Text) { SourceColumn = "Name" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@Description", SqlDbType.Text) { SourceColumn = "Description" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@LongDescription", SqlDbType.Text) { SourceColumn = "LongDescription" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@Category", SqlDbType.Text) { SourceColumn = "Category" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@Pathology", SqlDbType.Text) { SourceColumn = "Pathology" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@Dosage", SqlDbType.Text) { SourceColumn = "Dosage" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@Code", SqlDbType.Text) { SourceColumn = "Code" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@BarCode", SqlDbType.Text) { SourceColumn = "BarCode" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@QuantityAdded", SqlDbType.Float) { SourceColumn = "QuantityAdded" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@QuantityRemoved", SqlDbType.Float) { SourceColumn = "QuantityRemoved" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@DefaultStep", SqlDbType.Float) { SourceColumn = "DefaultStep" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@UnitName", SqlDbType.Text) { SourceColumn = "UnitName" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@WarningTreshold", SqlDbType.Float) { SourceColumn = "WarningTreshold" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@CostRetail", SqlDbType.Money) { SourceColumn = "CostRetail" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@AvailableForRetail", SqlDbType.Bit) { SourceColumn = "AvailableForRetail" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@CustomVAT", SqlDbType.Float) { SourceColumn = "CustomVAT" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@CostInternal", SqlDbType.Money) { SourceColumn = "CostInternal" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@SupplierName", SqlDbType.Text) { SourceColumn = "SupplierName" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@ExpirationDate", SqlDbType.SmallDateTime) { SourceColumn = "ExpirationDate" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@FirstAdded", SqlDbType.SmallDateTime) { SourceColumn = "FirstAdded" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@LastAdded", SqlDbType.SmallDateTime) { SourceColumn = "LastAdded" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@LastRemoved", SqlDbType.SmallDateTime) { SourceColumn = "LastRemoved" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@SupplyNotes", SqlDbType.Text) { SourceColumn = "SupplyNotes" });
            this.itemUpdate.Parameters.Add(new SqlParameter("@WarehouseIndex", SqlDbType.Int) { SourceColumn = "WarehouseIndex" });
        }

        /// <summary>
        /// Returns the new WarehouseIndex, or 0 when the commit fails. With reload false, items is
        /// not rebuilt. Unlike delete and modify, this raises no WarehouseModified.
        /// </summary>
        public virtual int CreateWarehouseItem(WarehouseItem item, bool reload = true)
        {
            DataRow row = this.warehouseTable.NewRow();
            row["DoctorIndex"] = item.DoctorIndex;
            row["Name"] = item.Name;
            row["Description"] = item.Description;
            row["LongDescription"] = item.LongDescription;
            row["Category"] = item.Category;
            row["Pathology"] = item.Pathology;
            row["Dosage"] = item.Dosage;
            row["Code"] = item.Code;
            row["BarCode"] = item.BarCode;
            row["QuantityAdded"] = item.QuantityAdded;
            row["QuantityRemoved"] = item.QuantityRemoved;
            row["DefaultStep"] = item.DefaultStep;
            row["UnitName"] = item.UnitName;
            row["WarningTreshold"] = item.WarningTreshold;
            row["CostRetail"] = item.CostRetail;
            row["AvailableForRetail"] = item.AvailableForRetail;
            row["CustomVAT"] = item.CustomVAT;
            row["CostInternal"] = item.CostInternal;
            row["SupplierName"] = item.SupplierName;
            // A missing date is stored as DBNull; GetNullableDateFromDB reads it back as null.
            if (item.ExpirationDate.HasValue)
            {
                row["ExpirationDate"] = item.ExpirationDate;
            }
            else
            {
                row["ExpirationDate"] = DBNull.Value;
            }
            row["FirstAdded"] = item.FirstAdded;
            row["LastAdded"] = item.LastAdded;
            row["LastRemoved"] = item.LastRemoved;
            row["SupplyNotes"] = item.SupplyNotes;
            // CommitChanges sends every pending change in warehouseTable, not only this row.
            this.warehouseTable.Rows.Add(row);
            if (!this.CommitChanges())
            {
                // For an Added row, RejectChanges removes it from the table. The concurrency path
                // in CommitChanges may already have detached it.
                if (row.RowState != DataRowState.Detached)
                {
                    row.RejectChanges();
                }
                return 0;
            }
            int newIndex = (int) row["WarehouseIndex"];
            if (reload)
            {
                this.RefreshWarehouse();
            }
            return newIndex;
        }

        /// <summary>
        /// An unknown id marks no row. The method still commits and refreshes, and returns true
        /// when the commit succeeds.
        /// </summary>
        public virtual bool DeleteWarehouseItem(int id)
        {
            DataRow[] rowArray = this.warehouseTable.Select("WarehouseIndex=" + id.ToString());
            if (rowArray.Length > 0)
            {
                rowArray[0].Delete();
            }
            if (!this.CommitChanges())
            {
                return false;
            }
            this.RefreshWarehouse();
            if (this.WarehouseModified != null)
            {
                this.WarehouseModified(this, null);
            }
            return true;
        }

        public virtual bool ModifyWarehouseItem(WarehouseItem item)
        {
            // Only rows already in warehouseTable can be modified, so the table must have been
            // loaded. Otherwise the method returns false.
            DataRow[] rowArray = this.warehouseTable.Select($"WarehouseIndex={item.ID}");
            if (rowArray.Length == 0)
            {
                return false;
            }
            DataRow row = rowArray[0];
            row["DoctorIndex"] = item.DoctorIndex;
            row["Name"] = item.Name;
            row["Description"] = item.Description;
            row["LongDescription"] = item.LongDescription;
            row["Category"] = item.Category;
            row["Pathology"] = item.Pathology;
            row["Dosage"] = item.Dosage;
            row["Code"] = item.Code;
            row["BarCode"] = item.BarCode;
            row["QuantityAdded"] = item.QuantityAdded;
            row["QuantityRemoved"] = item.QuantityRemoved;
            row["DefaultStep"] = item.DefaultStep;
            row["UnitName"] = item.UnitName;
            row["WarningTreshold"] = item.WarningTreshold;
            row["AvailableForRetail"] = item.AvailableForRetail;
            row["CostRetail"] = item.CostRetail;
            row["CustomVAT"] = item.CustomVAT;
            row["CostInternal"] = item.CostInternal;
            row["SupplierName"] = item.SupplierName;
            if (item.ExpirationDate.HasValue)
            {
                row["ExpirationDate"] = item.ExpirationDate;
            }
            else
            {
                row["ExpirationDate"] = DBNull.Value;
            }
            row["FirstAdded"] = item.FirstAdded;
            row["LastAdded"] = item.LastAdded;
            row["LastRemoved"] = item.LastRemoved;
            row["SupplyNotes"] = item.SupplyNotes;
            if (!this.CommitChanges())
            {
                // Only the row is restored to its original values; the WarehouseItem passed in
                // keeps its new values.
                if (row.RowState != DataRowState.Detached)
                {
                    row.RejectChanges();
                }
                return false;
            }
            // The refresh replaces the list's entries with new WarehouseItem objects, so the
            // caller's item is no longer in items.
            this.RefreshWarehouse();
            if (this.WarehouseModified != null)
            {
                this.WarehouseModified(this, null);
            }
            return true;
        }

        public DataSet DataSet =>
            this.dataSet;

        public IMainDatabase MainDB =>
            this.mainDatabase;

        public WarehousePanelControl WarehouseControl
        {
            set => 
                this.warehouseControl = value;
        }

        /// <summary>
        /// Returns null if no table of that name is in the DataSet.
        /// </summary>
        public virtual DataTable GetWarehouseTable() => 
            this.dataSet.Tables[this.tableName];

        /// <summary>
        /// Returns up to count distinct non-empty values of the field, most frequent first. With
        /// openCloseConnection false, the caller must already have opened the shared connection.
        /// Errors are shown in a message box, and whatever was read so far is returned.
        /// </summary>
        public List<string> GetMostUsedStringsInField(string fieldName, int count, bool openCloseConnection)
        {
            string quotedField;
            using (SqlCommandBuilder builder = new SqlCommandBuilder())
            {
                // QuoteIdentifier wraps the name in brackets and doubles any ']' inside it.
                quotedField = builder.QuoteIdentifier(fieldName);
            }
            // NOT x = '' also drops NULLs, since a comparison with NULL is unknown. Values tied in
            // count come back in no fixed order.
            SqlCommand selectCommand = new SqlCommand($"SELECT TOP {count} {quotedField}, COUNT(*) AS NumberOfOccurences FROM dbo.[{this.tableName}] WHERE NOT {quotedField} = '' GROUP BY {quotedField} ORDER BY NumberOfOccurences DESC", this.connection);
            List<string> list = new List<string>();
            SqlDataReader reader = null;
            try
            {
                if (openCloseConnection)
                {
                    this.connection.Open();
                }
                reader = selectCommand.ExecuteReader();
                while (reader.Read())
                {
                    list.Add(reader[0].ToString());
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show($"Obtainment error in search for most used {fieldName}: {exception.Message}");
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
                if (openCloseConnection)
                {
                    this.connection.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Runs a one-off query on its own connection and combines every filled criterion with AND.
        /// Results are ordered by name. On error the exception goes to DataExceptionCaught and the
        /// rows read so far are returned.
        /// </summary>
        public List<WarehouseItem> FindItems(WarehouseItemFindData findData)
        {
            SqlCommand command = this.mainDatabase.NewSqlCommand();
            SqlConnection connection = this.mainDatabase.CreateNewConnection();
            command.Connection = connection;
            // Gives every later filter a preceding WHERE term to join with AND.
            command.CommandText = $"SELECT * FROM dbo.[{this.tableName}] WHERE WarehouseIndex>-1";
            if (!string.IsNullOrEmpty(findData.name))
            {
                // Text criteria match anywhere in the column. For example "asp" matches "Aspirin"
                // under case-insensitive collations. A % or _ typed by the user still acts as a
                // wildcard.
                command.CommandText += " AND [Name] LIKE @FindName";
                command.Parameters.AddWithValue("@FindName", "%" + findData.name + "%");
            }
            if (!string.IsNullOrEmpty(findData.category))
            {
                command.CommandText += " AND [Category] LIKE @FindCategory";
                command.Parameters.AddWithValue("@FindCategory", "%" + findData.category + "%");
            }
            if (!string.IsNullOrEmpty(findData.dosage))
            {
                command.CommandText += " AND [Dosage] LIKE @FindDosage";
                command.Parameters.AddWithValue("@FindDosage", "%" + findData.dosage + "%");
            }
            if (!string.IsNullOrEmpty(findData.code))
            {
                command.CommandText += " AND [Code] LIKE @FindCode";
                command.Parameters.AddWithValue("@FindCode", "%" + findData.code + "%");
            }
            if (!string.IsNullOrEmpty(findData.barCode))
            {
                command.CommandText += " AND [BarCode] LIKE @FindBarCode";
                command.Parameters.AddWithValue("@FindBarCode", "%" + findData.barCode + "%");
            }
            if (!string.IsNullOrEmpty(findData.description))
            {
                // One parameter serves both description columns: a match in either is enough.
                command.CommandText += " AND ([Description] LIKE @FindDescription OR [LongDescription] LIKE @FindDescription)";
                command.Parameters.AddWithValue("@FindDescription", "%" + findData.description + "%");
            }
            if (!string.IsNullOrEmpty(findData.supplierName))
            {
                command.CommandText += " AND [SupplierName] LIKE @FindSupplierName";
                command.Parameters.AddWithValue("@FindSupplierName", "%" + findData.supplierName + "%");
            }
            if (findData.expirationDate.HasValue)
            {
                // The "s" format is culture-independent (yyyy-MM-ddTHH:mm:ss), so the server
                // parses it the same way on any client locale.
                command.CommandText += string.Format(" AND [ExpirationDate]='{0}'", findData.expirationDate.Value.ToString("s"));
            }
            if (findData.firstAddedBefore.HasValue)
            {
                // Both bounds are strict. With the dialog's midnight dates, "before D" excludes
                // all of day D, while "after D" includes anything later on day D.
                command.CommandText += string.Format(" AND [FirstAdded]<'{0}'", findData.firstAddedBefore.Value.ToString("s"));
            }
            if (findData.firstAddedAfter.HasValue)
            {
                command.CommandText += string.Format(" AND [FirstAdded]>'{0}'", findData.firstAddedAfter.Value.ToString("s"));
            }
            if (findData.availableForRetail.HasValue)
            {
                // The bool is written as 'True' or 'False', which SQL Server converts to bit for
                // the comparison.
                command.CommandText += $" AND [AvailableForRetail]='{((bool) findData.availableForRetail.Value)}'";
            }
            if (findData.underWarningTreshold)
            {
                // Stock is added minus removed, and equality counts as under. For example, added
                // 10, removed 7 and threshold 3 matches.
                command.CommandText += " AND [WarningTreshold] >= QuantityAdded - QuantityRemoved";
            }
            // Each pathology gets its own parameter (@FindPathology0, @FindPathology1, …) inside
            // an IN list. Unlike the text fields, this is a whole-value match.
            if ((findData.pathologies != null) && (findData.pathologies.Count > 0))
            {
                using (List<string>.Enumerator enumerator = findData.pathologies.GetEnumerator())
                {
                    int pathologyIndex = 0;
                    string pathologyParams = "";
                    while (true)
                    {
                        if (!enumerator.MoveNext())
                        {
                            break;
                        }
                        string paramName = "@FindPathology" + pathologyIndex++;
                        command.Parameters.AddWithValue(paramName, enumerator.Current);
                        pathologyParams += ((pathologyParams.Length > 0) ? ", " : "") + paramName;
                    }
                    command.CommandText = command.CommandText + " AND [Pathology] in (" + pathologyParams + ")";
                }
            }
            command.CommandText = command.CommandText + " ORDER BY [Name]";
            List<WarehouseItem> list = new List<WarehouseItem>();
            SqlDataReader reader = null;
            try
            {
                connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    WarehouseItem item = this.GetDBWarehouseItem(reader);
                    list.Add(item);
                }
            }
            catch (Exception exception)
            {
                this.mainDatabase.DataExceptionCaught(exception);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
            }
            return list;
        }

        public string WarehouseTableName =>
            this.tableName;

        /// <summary>
        /// The first call always loads. Every call returns the same list instance.
        /// </summary>
        public virtual List<WarehouseItem> GetItemsList(bool reload)
        {
            if (this.items == null)
            {
                this.items = new List<WarehouseItem>();
                reload = true;
            }
            if (reload)
            {
                this.RefreshWarehouse();
            }
            return this.items;
        }

        /// <summary>
        /// Shows the cached items without reloading them. The quantity is removed through
        /// SetRetailStation before the dialog closes. Returns null when the dialog is cancelled.
        /// </summary>
        public virtual SelectedWarehouseItem SelectItem(bool billingPermission, string pathologyFilter = null)
        {
            WarehouseListDialog dialog = new WarehouseListDialog(billingPermission);
            if (!string.IsNullOrEmpty(pathologyFilter))
            {
                dialog.PathologyFilter = pathologyFilter;
            }
            dialog.RemoveFromWarehouse += new SelectedWarehouseItemHandler(this.SetRetailStation);
            dialog.WarehouseList = this.items;
            SelectedWarehouseItem selectedItem = null;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                selectedItem = dialog.SelectedItem;
            }
            dialog.Dispose();
            return selectedItem;
        }

        /// <summary>
        /// Searches only the cached list and loads it on first use. Returns the first match or
        /// null.
        /// </summary>
        public virtual WarehouseItem FindItem(int itemID)
        {
            if (this.items == null)
            {
                this.GetItemsList(false);
            }
            foreach (WarehouseItem item in this.items)
            {
                if (item.ID == itemID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses ordinal, case-sensitive comparison, and returns the first match.
        /// </summary>
        public WarehouseItem FindItemByCode(string code)
        {
            if (this.items == null)
            {
                this.GetItemsList(false);
            }
            foreach (WarehouseItem item in this.items)
            {
                if (item.Code == code)
                {
                    return item;
                }
            }
            return null;
        }

        public WarehouseItem FindItemByName(string name)
        {
            if (this.items == null)
            {
                this.GetItemsList(false);
            }
            foreach (WarehouseItem item in this.items)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the fixed table dbo.Warehouse rather than the current doctor's tableName, and maps
        /// each non-empty code to a category. The first category seen is kept; a later "-S-" or
        /// "-F-" is appended once each. For example, rows (X,"A"), (X,"-S-"), (X,"-S-") give
        /// "A-S-". Other categories for a code already present are ignored.
        /// </summary>
        public Dictionary<string, string> GetExistingCodesForAllDoctors()
        {
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            SqlConnection formConnection = this.mainDatabase.CreateNewConnection();
            try
            {
                formConnection.Open();
            }
            catch (Exception exception)
            {
                if (formConnection != null)
                {
                    formConnection.Dispose();
                }
                this.mainDatabase.DataExceptionCaught(exception);
                return dictionary;
            }
            SqlCommand command = this.mainDatabase.NewSqlCommand();
            command.Connection = formConnection;
            command.CommandText = "SELECT DISTINCT Code, Category FROM dbo.Warehouse";
            SqlDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    object codeValue = reader["Code"];
                    if (codeValue != DBNull.Value)
                    {
                        string key = (string) codeValue;
                        if (!string.IsNullOrEmpty(key))
                        {
                            string category = (string) reader["Category"];
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary.Add(key, category);
                            }
                            else if (category == "-S-")
                            {
                                if (!dictionary[key].Contains("-S-"))
                                {
                                    dictionary[key] = dictionary[key] + "-S-";
                                }
                            }
                            else if ((category == "-F-") && !dictionary[key].Contains("-F-"))
                            {
                                dictionary[key] = dictionary[key] + "-F-";
                            }
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                this.mainDatabase.DataExceptionCaught(exception2);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
                if (command != null)
                {
                    command.Dispose();
                }
            }
            // Disposed here on the success path; an open failure disposes it in the catch above.
            if (formConnection != null)
            {
                formConnection.Dispose();
            }
            return dictionary;
        }

        /// <summary>
        /// Changes the item in place before saving. warehouseControl must have been set through
        /// WarehouseControl before a call that succeeds.
        /// </summary>
        public bool RemoveQuantity(WarehouseItem item, float quantity)
        {
            item.QuantityRemoved += quantity;
            bool modified = this.ModifyWarehouseItem(item);
            if (modified)
            {
                this.warehouseControl.ReloadWarehouse();
            }
            return modified;
        }

        /// <summary>
        /// The reverse of RemoveQuantity: QuantityRemoved goes down by the quantity.
        /// </summary>
        public bool AddBackQuantity(WarehouseItem item, float quantity)
        {
            item.QuantityRemoved -= quantity;
            bool modified = this.ModifyWarehouseItem(item);
            if (modified)
            {
                this.warehouseControl.ReloadWarehouse();
            }
            return modified;
        }

        /// <summary>
        /// Handler for the dialog's RemoveFromWarehouse. Its result decides whether the dialog
        /// closes.
        /// </summary>
        private bool SetRetailStation(SelectedWarehouseItem selItem)
        {
            WarehouseItem selectedItem = selItem.SelectedItem;
            float quantity = selItem.QuantitySelected;
            return this.RemoveQuantity(selectedItem, quantity);
        }

        public object GetNullableTypeFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
            {
                return null;
            }
            return dbObject;
        }

        public DateTime? GetNullableDateFromDB(object dbObject)
        {
            if (dbObject != DBNull.Value)
            {
                return new DateTime?((DateTime) dbObject);
            }
            return null;
        }

        /// <summary>
        /// On a concurrency conflict the user is asked. OK drops the conflicting row from the
        /// table, losing its pending change, and retries the rest; every later conflict asks again.
        /// Cancel returns false and leaves the changes pending. Other errors go to
        /// DataExceptionCaught.
        /// </summary>
        public bool CommitChanges()
        {
            try
            {
                this.warehouseDataAdapter.Update(this.warehouseTable);
                return true;
            }
            catch (DBConcurrencyException exception)
            {
                if (MessageBox.Show(Warnings.ConcurrencyErrorString, "Concurrency exception", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.Cancel)
                {
                    try
                    {
                        // The row may already be gone from the table.
                        this.warehouseTable.Rows.Remove(exception.Row);
                    }
                    catch
                    {
                    }
                    if (this.CommitChanges())
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exception2)
            {
                this.mainDatabase.DataExceptionCaught(exception2);
                return false;
            }
        }

        /// <summary>
        /// Columns cast directly must not be NULL. SQL float comes back as double, money as decimal
        /// and bit as bool; numbers are then narrowed to float.
        /// </summary>
        private WarehouseItem GetDBWarehouseItem(DataRow dr) => 
            new WarehouseItem((int) dr["WarehouseIndex"], (int) dr["DoctorIndex"], (string) dr["Name"], (float) ((double) dr["QuantityAdded"])) { 
                AvailableForRetail = (bool) dr["AvailableForRetail"],
                BarCode = (string) this.GetNullableTypeFromDB(dr["BarCode"]),
                Category = (string) this.GetNullableTypeFromDB(dr["Category"]),
                Pathology = (string) this.GetNullableTypeFromDB(dr["Pathology"]),
                Dosage = (string) this.GetNullableTypeFromDB(dr["Dosage"]),
                Code = (string) this.GetNullableTypeFromDB(dr["Code"]),
                CostRetail = (float) ((decimal) dr["CostRetail"]),
                CustomVAT = (float) ((double) dr["CustomVAT"]),
                CostInternal = (float) ((decimal) dr["CostInternal"]),
                DefaultStep = (float) ((double) this.GetNullableTypeFromDB(dr["DefaultStep"])),
                Description = (string) this.GetNullableTypeFromDB(dr["Description"]),
                LongDescription = (string) this.GetNullableTypeFromDB(dr["LongDescription"]),
                QuantityRemoved = (float) ((double) dr["QuantityRemoved"]),
                SupplierName = (string) this.GetNullableTypeFromDB(dr["SupplierName"]),
                UnitName = (string) this.GetNullableTypeFromDB(dr["UnitName"]),
                WarningTreshold = (float) ((double) this.GetNullableTypeFromDB(dr["WarningTreshold"])),
                SupplyNotes = (string) this.GetNullableTypeFromDB(dr["SupplyNotes"]),
                FirstAdded = (DateTime) dr["FirstAdded"],
                ExpirationDate = this.GetNullableDateFromDB(dr["ExpirationDate"]),
                LastAdded = (DateTime) dr["LastAdded"],
                LastRemoved = (DateTime) dr["LastRemoved"]
            };

        /// <summary>
        /// Same mapping as the DataRow overload; keep the two in step.
        /// </summary>
        private WarehouseItem GetDBWarehouseItem(SqlDataReader dr) => 
            new WarehouseItem((int) dr["WarehouseIndex"], (int) dr["DoctorIndex"], (string) dr["Name"], (float) ((double) dr["QuantityAdded"])) { 
                AvailableForRetail = (bool) dr["AvailableForRetail"],
                BarCode = (string) this.GetNullableTypeFromDB(dr["BarCode"]),
                Category = (string) this.GetNullableTypeFromDB(dr["Category"]),
                Pathology = (string) this.GetNullableTypeFromDB(dr["Pathology"]),
                Dosage = (string) this.GetNullableTypeFromDB(dr["Dosage"]),
                Code = (string) this.GetNullableTypeFromDB(dr["Code"]),
                CostRetail = (float) ((decimal) dr["CostRetail"]),
                CustomVAT = (float) ((double) dr["CustomVAT"]),
                CostInternal = (float) ((decimal) dr["CostInternal"]),
                DefaultStep = (float) ((double) this.GetNullableTypeFromDB(dr["DefaultStep"])),
                Description = (string) this.GetNullableTypeFromDB(dr["Description"]),
                LongDescription = (string) this.GetNullableTypeFromDB(dr["LongDescription"]),
                QuantityRemoved = (float) ((double) dr["QuantityRemoved"]),
                SupplierName = (string) this.GetNullableTypeFromDB(dr["SupplierName"]),
                UnitName = (string) this.GetNullableTypeFromDB(dr["UnitName"]),
                WarningTreshold = (float) ((double) this.GetNullableTypeFromDB(dr["WarningTreshold"])),
                FirstAdded = (DateTime) dr["FirstAdded"],
                ExpirationDate = this.GetNullableDateFromDB(dr["ExpirationDate"]),
                LastAdded = (DateTime) dr["LastAdded"],
                LastRemoved = (DateTime) dr["LastRemoved"],
                SupplyNotes = (string) this.GetNullableTypeFromDB(dr["SupplyNotes"])
            };

        /// <summary>
        /// Rebuilds items from a fresh fill. items must already exist, which GetItemsList ensures.
        /// If the fill fails, the list is left empty or partial.
        /// </summary>
        private void RefreshWarehouse()
        {
            // The adapter is public, so its SelectCommand is reset here before filling.
            this.warehouseDataAdapter.SelectCommand = this.itemSelect;
            try
            {
                this.items.Clear();
                // Clearing the rows discards any changes not yet committed.
                this.warehouseTable.Rows.Clear();
                this.warehouseDataAdapter.Fill(this.warehouseTable);
                foreach (DataRow row in this.warehouseTable.Select())
                {
                    WarehouseItem item = this.GetDBWarehouseItem(row);
                    this.items.Add(item);
                }
            }
            catch (Exception exception)
            {
                this.mainDatabase.DataExceptionCaught(exception);
            }
        }
    }
}
