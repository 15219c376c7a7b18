using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.ComponentModel;

using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.AppointmentClassLibrary;
using Brividor.VelriTra.Sql;
using Brividor.VelriTra.People;


namespace Brividor.BillingDatabaseLibrary
{
    public partial class BillingDatabase : IBillingDatabase, IBillingRecapDatabase
    {
        /// <summary>
        /// Connection created by the main database for this instance only; every command object
        /// built in the constructor is bound to it, and most methods open it just before their
        /// queries and close it again afterwards instead of keeping it open between calls.
        /// </summary>
        protected SqlConnection connection;
        /// <summary>
        /// DataSet owned by the main database; the constructor adds the bills table, the items
        /// table and the BillRelation to it, so this cache lives inside an object other parts of
        /// the program also hold.
        /// </summary>
        protected DataSet dataSet;

        /// <summary>
        /// Physical table names for the current billsTableIndex, as returned by
        /// Doctor.GetSqlTableName; the insert, update, delete and select texts embed them, so they
        /// are recomputed and the texts rebuilt whenever the index changes.
        /// </summary>
        protected string billsTableName, billItemsTableName;
        /// <summary>
        /// Numbering index this instance works on; it is also written into the dottore column of
        /// new bills and items and passed along with every DatabaseModified notification.
        /// </summary>
        protected int billsTableIndex;

        /// <summary>
        /// Cached rows of the bills table; these are the rows the bills adapter sends on Update,
        /// and they are refilled by lookups and emptied by ClearCache, CheckCacheLevel and
        /// ReloadBills.
        /// </summary>
        protected DataTable billsTable;
        protected DataTable billItemsTable;

        /// <summary>
        /// Null until the BillingControl property is assigned; read for options, presets, the
        /// displayed bills and the prestations supplier, so methods that use it need it set first.
        /// </summary>
        protected BillingControl billingControl;

        /// <summary>
        /// Main database: supplies the connection, new commands, the shared DataSet, the busy
        /// indicator, exception reporting, the current doctor and the action log.
        /// </summary>
        protected IMainDatabase mainDB;
        protected IBillingClientSupplier billingClientSupplier;

        /// <summary>
        /// Runs searches started by FindBillsRequest off the calling thread; its completion handler
        /// is attached once in the constructor, while its DoWork handler is attached for each
        /// request and removed by the worker itself.
        /// </summary>
        protected BackgroundWorker backWorker;

        /// <summary>
        /// Filled by LoadBillNumberingConfig with one entry per row of the BillNumberingConfig
        /// table; stays null until that method first runs.
        /// </summary>
        private List<BillNumberingConfig> _BillNumberingConfigs = null;

        /// <summary>
        /// Filled by LoadBillNumberingConfig and keyed by bills table index; besides the stored
        /// rows it holds a default for index 0 and one for each index used by Doctor.List_Complete.
        /// </summary>
        private Dictionary<int, BillNumbering> _BillNumberings = null;

        #region database objects

        /// <summary>
        /// Bills adapter: its SelectCommand is switched between billsSelect and billsSelectByID by
        /// the lookup methods, while its insert, update and delete commands stay fixed after the
        /// constructor.
        /// </summary>
        public SqlDataAdapter billsDataAdapter;

        public SqlCommand billsSelect;
        public SqlCommand billsSelectByID;
        public SqlCommand billsInsert;
        public SqlCommand billsUpdate;
        public SqlCommand billsDelete;

        /// <summary>
        /// Items adapter; its SelectCommand is billItemsSelectAll except while
        /// LoadBillItemsForBills briefly replaces it with a query for many bills.
        /// </summary>
        public SqlDataAdapter billItemsDataAdapter;

        public SqlCommand billItemsSelect;
        public SqlCommand billItemsSelectAll;
        public SqlCommand billItemsInsert;
        public SqlCommand billItemsUpdate;
        public SqlCommand billItemsDelete;

        #endregion

        #region Events

        /// <summary>
        /// Raised by CreateBill and CreateProgressiveBill with the newly inserted bill, after its
        /// database ID is known.
        /// </summary>
        public event BillHandler BillCreated;
        /// <summary>
        /// Raised by DeleteBill with the ID of the deleted bill, after CommitBillsOnly has run.
        /// </summary>
        public event BillIDHandler BillDeleted;
        /// <summary>
        /// Raised by the commit helpers when an adapter update changed at least one row, carrying
        /// the current billsTableIndex.
        /// </summary>
        public event DatabaseTableHandler DatabaseModified;

        #endregion

        /// <summary>
        /// Order matters here: ChangeBillingIndex runs while billsTable is still null, so it only
        /// stores the index and table names that the Create*Command methods then embed in their
        /// texts; the commands must exist before the adapters receive them, and the adapters before
        /// FillSchema uses their select commands to read the schemas.
        /// </summary>
        public BillingDatabase(IMainDatabase mainDB, int billsTableIndex)
        {
            ChangeBillingIndex(billsTableIndex);

            this.mainDB = mainDB;

            // A connection of its own rather than one shared with the main database; every command
            // built below is bound to it.
            connection = mainDB.CreateNewConnection();
            dataSet = mainDB.DataSet;

            // Only the completion handler is attached here; DoWork is attached in FindBillsRequest
            // and detached again at the start of FindBillsRequestWorker.
            backWorker = new System.ComponentModel.BackgroundWorker();
            backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);

            billsDataAdapter = new SqlDataAdapter();
            // AddWithKey makes FillSchema and Fill bring in the primary key, so later Fill calls
            // refresh a cached row with the same ID instead of adding a duplicate, and Select by
            // ID finds a single row.
            billsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            billItemsDataAdapter = new SqlDataAdapter();
            billItemsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            CreateBillsSelectCommand();
            CreateBillsInsertCommand();
            CreateBillsUpdateCommand();
            CreateBillsDeleteCommand();

            CreateBillItemsSelectCommand();
            CreateBillItemsInsertCommand();
            CreateBillItemsUpdateCommand();
            CreateBillItemsDeleteCommand();

            billsDataAdapter.SelectCommand = billsSelect;
            billsDataAdapter.UpdateCommand = billsUpdate;
            billsDataAdapter.InsertCommand = billsInsert;
            billsDataAdapter.DeleteCommand = billsDelete;

            billItemsDataAdapter.SelectCommand = billItemsSelectAll;
            billItemsDataAdapter.UpdateCommand = billItemsUpdate;
            billItemsDataAdapter.InsertCommand = billItemsInsert;
            billItemsDataAdapter.DeleteCommand = billItemsDelete;
            
            // Load schemas, populate DataSet and create DataRelation

            billsTable = billsDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
            // FillSchema adds its table under the adapter's default name Table; renaming it here,
            // before the second FillSchema call, lets the items schema create a table of its own
            // instead of being merged into the bills table.
            billsTable.TableName = billsTableName;

            DataTable[] tables = billItemsDataAdapter.FillSchema(dataSet, SchemaType.Source);
            billItemsTable = tables[0];
            billItemsTable.TableName = billItemsTableName;
            // Item rows that never set the company price ID get 0 rather than DBNull;
            // GetBillItemFromRow also treats 0 as no company price, so both paths agree.
            billItemsTable.Columns[BillItemsTableHandler.discountedPriceCompanyIDCol].DefaultValue = 0;

            // The final false creates no constraints, so item rows may stay cached without their
            // bill row and deleting a bill row does not cascade to its items in memory.
            dataSet.Relations.Add(new DataRelation("BillRelation",
                        billsTable.Columns[BillTableHandler.IDCol],
                        billItemsTable.Columns[BillTableHandler.IDCol], false));
        }

        /// <summary>
        /// Both cached tables are cleared first, without reloading numberings, so rows of the old
        /// index do not remain in tables that are about to be renamed; ClearCache calls into
        /// billingControl, which must already be assigned.
        /// </summary>
        public void ChangeBillingIndex(int index)
        {
            if (this.billsTable != null)
                ClearCache(false);
            private_ChangeBillingIndex(index);
        }

        /// <summary>
        /// Only the command texts are regenerated: the parameter collections do not depend on table
        /// names, so they stay as built in the constructor. Before the constructor has created the
        /// tables, only the index and names are stored.
        /// </summary>
        private void private_ChangeBillingIndex(int index)
        {
            billsTableIndex = index;

            billsTableName = Doctor.GetSqlTableName(DoctorTables.BillsTable, billsTableIndex);
            billItemsTableName = Doctor.GetSqlTableName(DoctorTables.BillItemsTable, billsTableIndex);

            if (billsTable != null)
            {
                billsTable.TableName = billsTableName;
                billItemsTable.TableName = billItemsTableName;

                SetBillsSelectCommandText();
                SetBillsUpdateCommandText();
                SetBillsDeleteCommandText();
                SetBillsInsertCommandText();
                SetBillItemsSelectCommandText();
                SetBillItemsUpdateCommandText();
                SetBillItemsDeleteCommandText();
                SetBillItemsInsertCommandText();
            }
        }

        /// <summary>
        /// [Modif] caricamento numerazioni
        /// </summary>
        public List<BillNumberingConfig> BillNumberingConfigs
        {
            get { return _BillNumberingConfigs; }
            set { _BillNumberingConfigs = value; }
        }

        /// <summary>
        /// [modif] contatori di fattura, caricati usando il db.doctor, associa billTableIndex -> numbering
        /// </summary>
        public Dictionary<int, BillNumbering> BillNumberings
        {
            get { return _BillNumberings; }
            set { _BillNumberings = value; }
        }

        /// <summary>
        /// [Modif] Prepara i dati per il settaggio corretto dei parametri di fattura
        /// </summary>
        public void LoadBillNumberingConfig()
        {
            // wasClosed is true when the connection is already open; only in the other case is it
            // opened here and, if no exception escapes, closed at the end. Both collections are
            // rebuilt from scratch on every call, and existing instances are cleared rather than
            // replaced, so references held elsewhere see the new contents.
            bool wasClosed = connection.State == ConnectionState.Open;
            if (!wasClosed)
                connection.Open();

            if (BillNumberingConfigs != null)
                BillNumberingConfigs.Clear();
            else
                BillNumberingConfigs = new List<BillNumberingConfig>();

            #region Contabilizzazioni

            if (BillNumberings == null)
                BillNumberings = new Dictionary<int, BillNumbering>();
            else
                BillNumberings.Clear();

            try
            {
                // Contatore fatture
                SqlCommand command = new SqlCommand("SELECT * FROM billNumberings ", connection);
                SqlDataReader reader = command.ExecuteReader();

                int billTableIndex;
                string name;
                // Carica i dati dal db, si assicura che un Dictionary contenga
                // tutte le numerazioni esistenti
                while (reader.Read() == true)
                {
                    billTableIndex = (int)reader["billsTableIndex"];
                    name = (string)reader["name"];

                    // Dictionary.Add throws on a billsTableIndex that occurs twice in the table;
                    // the catch below rethrows it, leaving BillNumberings only partly filled and
                    // skipping the configuration rows.
                    BillNumberings.Add(billTableIndex, new BillNumbering
                    {
                        BillTableIndex = billTableIndex,
                        Name = name
                    });
                }

                reader.Close();
                command.Dispose();

                // inserimento default
                if (BillNumberings.ContainsKey(0) == false)
                {
                    // Index 0 always gets an entry, with null Options, even when the table has no
                    // row for it; SaveBillingOptions skips numberings whose Options is null.
                    BillNumberings.Add(0, new BillNumbering { BillTableIndex = 0, Name = "Contabilizzazioni", Options = null });
                }

                // carica eventuali mancanti
                for (int i = 0; i < Doctor.List_Complete.Count; i++)
                {
                    //di tutte le strutture definite in Doctor
                    int doctorIndex = Doctor.List_Complete[i].DoctorIndex;
                    // Each Doctor entry contributes the index of its bills table; an index with no
                    // stored row gets a numbering named after it with fresh default options.
                    // Example: stored rows for 0 and 1 and a doctor using index 3 add a third
                    // entry, key 3, named Libro tariffe 3.
                    int myBillsIndex = Doctor.List_Complete[i].objectIndexes[DoctorTables.BillsTable];
                    if (BillNumberings.ContainsKey(myBillsIndex) == false)
                    {
                        BillConfigurationOptions options = new BillConfigurationOptions();
                        BillNumberings.Add(myBillsIndex, new BillNumbering { BillTableIndex = myBillsIndex, Name = "Libro tariffe " + myBillsIndex.ToString(), Options = options });
                    }
                }


                // carica la configurazione per tradurre i parametri tramite le Operative

                // carica il contatore per ogni operativa
                command = new SqlCommand("SELECT * FROM BillNumberingConfig ", connection);
                reader = command.ExecuteReader();

                // Each row links a doctor index and a location index (sedeIndex) to a bills table
                // index; the rows are only collected here and are not checked against
                // BillNumberings.
                while (reader.Read())
                {
                    BillNumberingConfig billNumberingConfig = new BillNumberingConfig
                    {
                        ID = (int)reader["ID"],
                        DoctorIndex = (int)reader["dottore"],
                        BillTableIndex = (int)reader["billsTableIndex"],
                        LocationIndex = (int)reader["sedeIndex"]
                    };

                    BillNumberingConfigs.Add(billNumberingConfig);
                }

                reader.Close();
                command.Dispose();


                #endregion

            }
            catch (Exception e)
            {
                throw e;
            }

            if (wasClosed == false)
                connection.Close();
        }

        /// <summary>
        /// [modif] Restituisce il  i parametri del sistema di numerazione di una fattura
        /// </summary>

        public BillConfigurationOptions LoadBillNumberingOptions(int billsIndex)
        {

            // Reads the binary options of one numbering with ExecuteScalar. No row or a NULL
            // column yields fresh default options, while bytes LoadBinary cannot deserialize make
            // it return null, so the result can be null. The connection test matches
            // LoadBillNumberingConfig, but the close sits in a finally block and also runs after
            // an error.
            bool wasClosed = connection.State == ConnectionState.Open;

            if (!wasClosed)
                connection.Open();

            try
            {
                // carica il contatore per ogni operativa
                SqlCommand command = new SqlCommand("SELECT binaryOptions FROM billNumberings WHERE billsTableIndex = @billsTableIndex", connection);
                SqlParameter parameter = command.Parameters.AddWithValue("@billsTableIndex", billsIndex);
                object binaryBuffer = command.ExecuteScalar();

                BillConfigurationOptions options;

                if ((binaryBuffer != DBNull.Value) && (binaryBuffer != null))
                {
                    options = (BillConfigurationOptions)LoadBinary(binaryBuffer);
                }
                else
                {
                    options = new BillConfigurationOptions();
                }
                command.Dispose();

                return options;
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (!wasClosed)
                    connection.Close();
            }

        }

        private void SetBillsInsertCommandText()
        {
            billsInsert.CommandText = String.Format("INSERT INTO {0} (dottore, numero, suffisso, data, idCliente, idSede" +
                                   ", cognome, nome, noteCliente, indirizzoResidenza, CAP, citta, provincia, dataNascita " +
                                   ", cliente_ente, pagato, blobRighe, tipoPagamento, tipoPagamentoConfigurazione, dataScadenzaPagamento " +
                                   ", rigaPreimpostata, codiceSospeso, acconto, tipo, tipoRiferimento, metodoPagamentoAcconto) ", billsTableName) +

                                   "VALUES (@dottore, @numero, @suffisso, @data, @idCliente, @idSede" +
                                   ",@cognome, @nome, @noteCliente, @indirizzoResidenza, @CAP, @citta, @provincia, @dataNascita " +
                                   ",@ClienteSocieta, @pagato, @blobRighe, @tipoPagamento, @tipoPagamentoConfigurazione, @dataScadenzaPagamento " +
                                   ", @rigaPreimpostata,@codiceSospeso,@acconto,@tipo,@tipoRiferimento,@metodoPagamentoAcconto);" +

                                   "SELECT @newID = SCOPE_IDENTITY()";
        }

        private void SetBillsDeleteCommandText()
        {
            // Rows are matched by ID alone, with no comparison of other column values.
            billsDelete.CommandText = string.Format("DELETE FROM {0} WHERE ID = @ID", billsTableName);
        }

        private void SetBillsUpdateCommandText()
        {
            // Writes every mapped bill column back, keyed by ID; unlike the insert text it also
            // covers the two tax ID columns and the sospeso and totaleSospeso totals.
            billsUpdate.CommandText = string.Format("UPDATE {0} SET data = @data, idCliente = @idCliente, idSede = @idSede, " +
                    "numero = @numero, suffisso = @suffisso, cognome = @cognome, nome = @nome, " +
                    "noteCliente = @noteCliente, dataScadenzaPagamento = @dataScadenzaPagamento, " +
                    "tipoPagamento = @tipoPagamento, tipoPagamentoConfigurazione = @tipoPagamentoConfigurazione, " +
                    "indirizzoResidenza = @indirizzoResidenza, " +
                    "citta = @citta, " +
                    "provincia = @provincia, " +
                    "dataNascita = @dataNascita, " +
                    "CAP = @CAP, " +
                    "[Codice Fiscale Cliente / PIVA] = @CodiceFiscaleCliente, " +
                    "[Codice Fiscale Cliente / PIVA 2] = @CodiceFiscaleCliente2, " +
                    "cliente_ente = @ClienteSocieta, " +
                    "pagato = @pagato, " +
                    "blobRighe = @blobRighe, " +
                    "rigaPreimpostata = @rigaPreimpostata, " +
                    "codiceSospeso = @codiceSospeso, " +
                    "acconto = @acconto, " +
                    "sospeso = @sospeso, " +
                    "totaleSospeso = @totaleSospeso, " +
                    "tipo = @tipo, " +
                    "tipoRiferimento = @tipoRiferimento, " +
                    "metodoPagamentoAcconto = @metodoPagamentoAcconto " +

                    "WHERE ID = @ID", this.billsTableName);
        }

        private void SetBillsSelectCommandText()
        {
            // Both ranges are inclusive at both ends, so a bill dated exactly @dateHigh or
            // numbered exactly @numberHigh is returned; the ID query below is the one used for
            // single-bill lookups.
            billsSelect.CommandText = string.Format("SELECT * FROM {0} WHERE data >= @dateLow AND data <= @dateHigh " +
                    "AND numero >= @numberLow AND numero <= @numberHigh AND tipo = @tipo", billsTableName);
            billsSelectByID.CommandText = string.Format("SELECT * FROM {0} WHERE ID = @ID", billsTableName);
        }

        protected void CreateBillsSelectCommand()
        {
            // These parameters carry no SourceColumn because the command only reads; callers
            // assign each Value before Fill, as GetSingleBillWithoutItems does.
            billsSelect = mainDB.NewSqlCommand();
            billsSelect.Connection = connection;

            SqlParameter billDateLowParameter = new SqlParameter();
            billDateLowParameter.ParameterName = "@dateLow";
            billDateLowParameter.DbType = DbType.DateTime;
            SqlParameter billDateLowCondition = billsSelect.Parameters.Add(billDateLowParameter);
            SqlParameter billDateHighParameter = new SqlParameter();
            billDateHighParameter.ParameterName = "@dateHigh";
            billDateHighParameter.DbType = DbType.DateTime;
            SqlParameter billDateHighCondition = billsSelect.Parameters.Add(billDateHighParameter);

            SqlParameter billNumberLowParameter = new SqlParameter();
            billNumberLowParameter.ParameterName = "@numberLow";
            billNumberLowParameter.DbType = DbType.Int32;
            SqlParameter billNumberLowCondition = billsSelect.Parameters.Add(billNumberLowParameter);
            SqlParameter billNumberHighParameter = new SqlParameter();
            billNumberHighParameter.ParameterName = "@numberHigh";
            billNumberHighParameter.DbType = DbType.Int32;
            SqlParameter billNumberHighCondition = billsSelect.Parameters.Add(billNumberHighParameter);

            SqlParameter billMinTotalParameter = new SqlParameter();
            billMinTotalParameter.ParameterName = "@minTotal";
            billMinTotalParameter.DbType = DbType.Double;
            SqlParameter billMinTotalCondition = billsSelect.Parameters.Add(billMinTotalParameter);
            SqlParameter billMaxTotalParameter = new SqlParameter();
            billMaxTotalParameter.ParameterName = "@maxTotal";
            billMaxTotalParameter.DbType = DbType.Double;
            SqlParameter billMaxTotalCondition = billsSelect.Parameters.Add(billMaxTotalParameter);

            SqlParameter billTypeParameter = new SqlParameter();
            billTypeParameter.ParameterName = "@tipo";
            billTypeParameter.DbType = DbType.Int32;
            SqlParameter billTypeCondition = billsSelect.Parameters.Add(billTypeParameter);
            
            // select per id

            billsSelectByID = mainDB.NewSqlCommand();
            // Shares the bills adapter with billsSelect, which is why GetBillByID and DeleteBill
            // switch the adapter's SelectCommand to this command before filling.
            billsSelectByID.Connection = connection;

            SqlParameter billIDParameter = new SqlParameter();
            billIDParameter.ParameterName = "@ID";
            billIDParameter.DbType = DbType.Int32;
            SqlParameter billID = billsSelectByID.Parameters.Add(billIDParameter);

            SetBillsSelectCommandText();
        }

        protected void CreateBillsInsertCommand()
        {
            // The parameters are built in AddBillsInsertParameters, separately from the text, so
            // ChangeBillingIndex can rewrite the text alone and keep the parameters.
            billsInsert = mainDB.NewSqlCommand();
            billsInsert.Connection = connection;

            SetBillsInsertCommandText();
            AddBillsInsertParameters(billsInsert);
        }

        private void AddBillsInsertParameters(SqlCommand command)
        {
            // Parameters

            SqlParameter billDottoreParameter = new SqlParameter();
            // SourceColumn ties each parameter to a column of billsTable, so at Update time the
            // adapter reads the row's current value; every parameter name has to match a
            // placeholder in SetBillsInsertCommandText.
            billDottoreParameter.ParameterName = "@dottore";
            billDottoreParameter.DbType = DbType.Int32;
            billDottoreParameter.SourceColumn = BillTableHandler.doctorIndexCol;

            SqlParameter billNumberParameter = new SqlParameter();
            billNumberParameter.ParameterName = "@numero";
            billNumberParameter.DbType = DbType.Int32;
            billNumberParameter.SourceColumn = BillTableHandler.numberCol;

            SqlParameter billSuffixParameter = new SqlParameter();
            billSuffixParameter.ParameterName = "@suffisso";
            billSuffixParameter.DbType = DbType.String;
            billSuffixParameter.SourceColumn = BillTableHandler.suffixCol;

            SqlParameter billDateParameter = new SqlParameter();
            billDateParameter.ParameterName = "@data";
            // DbType.Date sends only the date part; CreateBill and ModifyBill store dates in the
            // row as yyyy-MM-dd strings, which the DataTable converts to the column's type.
            billDateParameter.DbType = DbType.Date;
            billDateParameter.SourceColumn = BillTableHandler.dateCol;

            SqlParameter billLocationIDParameter = new SqlParameter();
            billLocationIDParameter.ParameterName = "@idSede";
            billLocationIDParameter.DbType = DbType.Int32;
            billLocationIDParameter.SourceColumn = BillTableHandler.locationGroupIDCol;

            SqlParameter billClientIDParameter = new SqlParameter();
            billClientIDParameter.ParameterName = "@idCliente";
            billClientIDParameter.DbType = DbType.Int32;
            billClientIDParameter.SourceColumn = BillTableHandler.clientIDCol;

            SqlParameter billClientSurnameParameter = new SqlParameter();
            billClientSurnameParameter.ParameterName = "@cognome";
            billClientSurnameParameter.DbType = DbType.String;
            billClientSurnameParameter.SourceColumn = BillTableHandler.clientSurnameCol;

            SqlParameter billClientNameParameter = new SqlParameter();
            billClientNameParameter.ParameterName = "@nome";
            billClientNameParameter.DbType = DbType.String;
            billClientNameParameter.SourceColumn = BillTableHandler.clientNameCol;

            SqlParameter billClientNotesParameter = new SqlParameter();
            billClientNotesParameter.ParameterName = "@noteCliente";
            billClientNotesParameter.DbType = DbType.String;
            billClientNotesParameter.SourceColumn = BillTableHandler.clientNotesCol;

            SqlParameter billClientAddressParameter = new SqlParameter();
            billClientAddressParameter.ParameterName = "@indirizzoResidenza";
            billClientAddressParameter.DbType = DbType.String;
            billClientAddressParameter.SourceColumn = BillTableHandler.clientAddressCol;

            SqlParameter billClientPostalCodeParameter = new SqlParameter();
            billClientPostalCodeParameter.ParameterName = "@CAP";
            billClientPostalCodeParameter.DbType = DbType.String;
            billClientPostalCodeParameter.SourceColumn = BillTableHandler.clientPostalCodeCol;

            SqlParameter billClientCityParameter = new SqlParameter();
            billClientCityParameter.ParameterName = "@citta";
            billClientCityParameter.DbType = DbType.String;
            billClientCityParameter.SourceColumn = BillTableHandler.clientCityCol;

            SqlParameter billClientProvinceParameter = new SqlParameter();
            billClientProvinceParameter.ParameterName = "@provincia";
            billClientProvinceParameter.DbType = DbType.String;
            billClientProvinceParameter.SourceColumn = BillTableHandler.clientProvinceCol;

            SqlParameter billClientBirthDateParameter = new SqlParameter();
            billClientBirthDateParameter.ParameterName = "@dataNascita";
            billClientBirthDateParameter.DbType = DbType.Date;
            billClientBirthDateParameter.SourceColumn = BillTableHandler.clientBirthDateCol;

            SqlParameter billClientIsSocietyParameter = new SqlParameter();
            billClientIsSocietyParameter.ParameterName = "@ClienteSocieta";
            billClientIsSocietyParameter.DbType = DbType.Boolean;
            billClientIsSocietyParameter.SourceColumn = BillTableHandler.clientIsSocietyCol;

            SqlParameter billClientTaxIDTypeParameter = new SqlParameter();
            billClientTaxIDTypeParameter.ParameterName = "@ClienteConCF";
            billClientTaxIDTypeParameter.DbType = DbType.Boolean;
            billClientTaxIDTypeParameter.SourceColumn = BillTableHandler.clientTaxIDCol;

            SqlParameter billPaidParameter = new SqlParameter();
            billPaidParameter.ParameterName = "@pagato";
            billPaidParameter.DbType = DbType.Boolean;
            billPaidParameter.SourceColumn = BillTableHandler.paidCol;

            SqlParameter billTotalRowsParameter = new SqlParameter();
            billTotalRowsParameter.ParameterName = "@blobRighe";
            // The total rows are held as the byte array produced by the serialization helper;
            // GetBillFromRow deserializes the same column back into a list of TotalRow.
            billTotalRowsParameter.DbType = DbType.Binary;
            billTotalRowsParameter.SourceColumn = BillTableHandler.totalRowsCol;

            SqlParameter billPaymentMethodParameter = new SqlParameter("@tipoPagamento", DbType.Int32);
            billPaymentMethodParameter.SourceColumn = BillTableHandler.paymentMethodCol;

            SqlParameter billPaymentMethodConfigParameter = new SqlParameter("@tipoPagamentoConfigurazione", DbType.String);
            billPaymentMethodConfigParameter.SourceColumn = BillTableHandler.paymentMethodConfigCol;

            SqlParameter billPaymentDateParameter = new SqlParameter();
            billPaymentDateParameter.ParameterName = "@dataScadenzaPagamento";
            billPaymentDateParameter.DbType = DbType.Date;
            billPaymentDateParameter.SourceColumn = BillTableHandler.dueDateCol;

            SqlParameter billLineBasedNumberingParameter = new SqlParameter();
            billLineBasedNumberingParameter.ParameterName = "@rigaPreimpostata";
            billLineBasedNumberingParameter.DbType = DbType.String;
            billLineBasedNumberingParameter.SourceColumn = BillTableHandler.formatPresetNameCol;

            SqlParameter billTypeParameter = new SqlParameter();
            billTypeParameter.ParameterName = "@tipo";
            billTypeParameter.DbType = DbType.Int32;
            billTypeParameter.SourceColumn = BillTableHandler.typeCol;

            SqlParameter billReferenceIDParameter = new SqlParameter();
            billReferenceIDParameter.ParameterName = "@tipoRiferimento";
            billReferenceIDParameter.DbType = DbType.Int32;
            billReferenceIDParameter.SourceColumn = BillTableHandler.referenceIDCol;

            SqlParameter billAdvancedPaymentParameter = new SqlParameter();
            billAdvancedPaymentParameter.ParameterName = "@acconto";
            billAdvancedPaymentParameter.DbType = DbType.Double;
            billAdvancedPaymentParameter.SourceColumn = BillTableHandler.AdvancedPaymentCol;

            SqlParameter billAdvancedPaymentMethodParameter = new SqlParameter("@metodoPagamentoAcconto", DbType.Int32);
            billAdvancedPaymentMethodParameter.SourceColumn = BillTableHandler.advancePaymentMethodCol;

            SqlParameter billImportIDParameter = new SqlParameter("@codiceSospeso", DbType.Int32);
            billImportIDParameter.SourceColumn = BillTableHandler.importIDCol;


            // id dell'oggetto appena inserito per gestioni ulteriori da suite
            SqlParameter newIDParameter = new SqlParameter();
            newIDParameter.DbType = DbType.Int32;
            newIDParameter.ParameterName = "@newID";
            newIDParameter.SourceColumn = BillTableHandler.IDCol;
            // This output parameter maps to the ID column of the row. The SELECT at the end of the
            // text sets it to the generated key.
            newIDParameter.Direction = ParameterDirection.Output;


            // aggiunta parametri
            command.Parameters.Add(billDottoreParameter);
            // SqlClient binds parameters by name, so the order of these Add calls does not need to
            // follow the column list of the INSERT text.
            command.Parameters.Add(billNumberParameter);
            command.Parameters.Add(billSuffixParameter);
            command.Parameters.Add(billDateParameter);
            command.Parameters.Add(billLocationIDParameter);
            command.Parameters.Add(billClientIDParameter);
            command.Parameters.Add(billClientSurnameParameter);
            command.Parameters.Add(billClientNameParameter);
            command.Parameters.Add(billClientNotesParameter);
            command.Parameters.Add(billClientAddressParameter);
            command.Parameters.Add(billClientPostalCodeParameter);
            command.Parameters.Add(billClientCityParameter);
            command.Parameters.Add(billClientProvinceParameter);
            command.Parameters.Add(billClientBirthDateParameter);
            command.Parameters.Add(billClientIsSocietyParameter);
            command.Parameters.Add(billClientTaxIDTypeParameter);
            command.Parameters.Add(billPaidParameter);
            command.Parameters.Add(billTotalRowsParameter);
            command.Parameters.Add(billPaymentMethodParameter);
            command.Parameters.Add(billPaymentMethodConfigParameter);
            command.Parameters.Add(billPaymentDateParameter);
            command.Parameters.Add(billLineBasedNumberingParameter);
            command.Parameters.Add(billTypeParameter);
            command.Parameters.Add(billReferenceIDParameter);
            command.Parameters.Add(billAdvancedPaymentParameter);
            command.Parameters.Add(billAdvancedPaymentMethodParameter);
            command.Parameters.Add(billImportIDParameter);

            command.Parameters.Add(newIDParameter);
        }

        protected void CreateBillsDeleteCommand()
        {
            // @ID takes the row's current ID, which is the key it was loaded or inserted with,
            // since no method here edits the ID column.
            billsDelete = mainDB.NewSqlCommand();
            billsDelete.Connection = connection;

            SetBillsDeleteCommandText();

            SqlParameter billIDDeleteParameter = new SqlParameter();
            billIDDeleteParameter.ParameterName = "@ID";
            billIDDeleteParameter.DbType = DbType.Int32;
            billIDDeleteParameter.SourceColumn = BillTableHandler.IDCol;
            billsDelete.Parameters.Add(billIDDeleteParameter);
        }

        protected void CreateBillsUpdateCommand()
        {
            // Built like the insert but with its own parameter objects, because an SqlParameter
            // can belong to only one parameter collection at a time and the two commands cannot
            // share them.
            billsUpdate = mainDB.NewSqlCommand();
            billsUpdate.Connection = connection;

            SetBillsUpdateCommandText();

            // Parameters

            SqlParameter billDateParameter = new SqlParameter();
            billDateParameter.ParameterName = "@data";
            billDateParameter.DbType = DbType.Date;
            billDateParameter.SourceColumn = BillTableHandler.dateCol;

            SqlParameter billLocationIDParameter = new SqlParameter();
            billLocationIDParameter.ParameterName = "@idSede";
            billLocationIDParameter.DbType = DbType.Int32;
            billLocationIDParameter.SourceColumn = BillTableHandler.locationGroupIDCol;

            SqlParameter billNumberParameter = new SqlParameter();
            billNumberParameter.ParameterName = "@numero";
            billNumberParameter.DbType = DbType.Int32;
            billNumberParameter.SourceColumn = BillTableHandler.numberCol;

            SqlParameter billSuffixParameter = new SqlParameter();
            billSuffixParameter.ParameterName = "@suffisso";
            billSuffixParameter.DbType = DbType.String;
            billSuffixParameter.SourceColumn = BillTableHandler.suffixCol;

            SqlParameter billClientIDParameter = new SqlParameter();
            billClientIDParameter.ParameterName = "@idCliente";
            billClientIDParameter.DbType = DbType.Int32;
            billClientIDParameter.SourceColumn = BillTableHandler.clientIDCol;

            SqlParameter billClientSurnameParameter = new SqlParameter();
            billClientSurnameParameter.ParameterName = "@cognome";
            billClientSurnameParameter.DbType = DbType.String;
            billClientSurnameParameter.SourceColumn = BillTableHandler.clientSurnameCol;


            SqlParameter billClientNameParameter = new SqlParameter();
            billClientNameParameter.ParameterName = "@nome";
            billClientNameParameter.DbType = DbType.String;
            billClientNameParameter.SourceColumn = BillTableHandler.clientNameCol;


            SqlParameter billClientNotesParameter = new SqlParameter();
            billClientNotesParameter.ParameterName = "@noteCliente";
            billClientNotesParameter.DbType = DbType.String;
            billClientNotesParameter.SourceColumn = BillTableHandler.clientNotesCol;


            SqlParameter billClientBirthDateParameter = new SqlParameter();
            billClientBirthDateParameter.ParameterName = "@dataNascita";
            billClientBirthDateParameter.DbType = DbType.Date;
            billClientBirthDateParameter.SourceColumn = BillTableHandler.clientBirthDateCol;


            SqlParameter billClientAddressParameter = new SqlParameter();
            billClientAddressParameter.ParameterName = "@indirizzoResidenza";
            billClientAddressParameter.DbType = DbType.String;
            billClientAddressParameter.SourceColumn = BillTableHandler.clientAddressCol;


            SqlParameter billClientPostalCodeParameter = new SqlParameter();
            billClientPostalCodeParameter.ParameterName = "@CAP";
            billClientPostalCodeParameter.DbType = DbType.String;
            billClientPostalCodeParameter.SourceColumn = BillTableHandler.clientPostalCodeCol;


            SqlParameter billClientCityParameter = new SqlParameter();
            billClientCityParameter.ParameterName = "@citta";
            billClientCityParameter.DbType = DbType.String;
            billClientCityParameter.SourceColumn = BillTableHandler.clientCityCol;


            SqlParameter billClientProvinceParameter = new SqlParameter();
            billClientProvinceParameter.ParameterName = "@provincia";
            billClientProvinceParameter.DbType = DbType.String;
            billClientProvinceParameter.SourceColumn = BillTableHandler.clientProvinceCol;


            SqlParameter billClientTaxIDNumberParameter = new SqlParameter();
            billClientTaxIDNumberParameter.ParameterName = "@CodiceFiscaleCliente";
            billClientTaxIDNumberParameter.DbType = DbType.String;
            billClientTaxIDNumberParameter.SourceColumn = BillTableHandler.clientTaxIDNumberCol;


            SqlParameter billClientTaxIDNumber2Parameter = new SqlParameter();
            billClientTaxIDNumber2Parameter.ParameterName = "@CodiceFiscaleCliente2";
            billClientTaxIDNumber2Parameter.DbType = DbType.String;
            billClientTaxIDNumber2Parameter.SourceColumn = BillTableHandler.clientTaxIDNumber2Col;


            SqlParameter billClientIsSocietyParameter = new SqlParameter();
            billClientIsSocietyParameter.ParameterName = "@ClienteSocieta";
            billClientIsSocietyParameter.DbType = DbType.Boolean;
            billClientIsSocietyParameter.SourceColumn = BillTableHandler.clientIsSocietyCol;


            SqlParameter billClientTaxIDTypeParameter = new SqlParameter();
            billClientTaxIDTypeParameter.ParameterName = "@ClienteConCF";
            billClientTaxIDTypeParameter.DbType = DbType.Boolean;
            billClientTaxIDTypeParameter.SourceColumn = BillTableHandler.clientTaxIDCol;


            SqlParameter billPaidParameter = new SqlParameter();
            billPaidParameter.ParameterName = "@pagato";
            billPaidParameter.DbType = DbType.Boolean;
            billPaidParameter.SourceColumn = BillTableHandler.paidCol;


            SqlParameter billTotalRowsParameter = new SqlParameter();
            billTotalRowsParameter.ParameterName = "@blobRighe";
            billTotalRowsParameter.DbType = DbType.Binary;
            billTotalRowsParameter.SourceColumn = BillTableHandler.totalRowsCol;


            SqlParameter billPaymentMethodParameter = new SqlParameter("@tipoPagamento", DbType.Int32);
            billPaymentMethodParameter.SourceColumn = BillTableHandler.paymentMethodCol;


            SqlParameter billPaymentMethodConfigParameter = new SqlParameter("@tipoPagamentoConfigurazione", DbType.String);
            billPaymentMethodConfigParameter.SourceColumn = BillTableHandler.paymentMethodConfigCol;

            SqlParameter billPaymentDateParameter = new SqlParameter();
            billPaymentDateParameter.ParameterName = "@dataScadenzaPagamento";
            billPaymentDateParameter.DbType = DbType.Date;
            billPaymentDateParameter.SourceColumn = BillTableHandler.dueDateCol;

            SqlParameter billFirstTotalParameter = new SqlParameter();
            billFirstTotalParameter.ParameterName = "@totaleSospeso";
            billFirstTotalParameter.DbType = DbType.Double;
            billFirstTotalParameter.SourceColumn = BillTableHandler.totalSuspendedCol;


            SqlParameter billFinalTotalParameter = new SqlParameter();
            billFinalTotalParameter.ParameterName = "@sospeso";
            billFinalTotalParameter.DbType = DbType.Double;
            billFinalTotalParameter.SourceColumn = BillTableHandler.suspendedCol;


            SqlParameter billLineBasedNumberingParameter = new SqlParameter();
            billLineBasedNumberingParameter.ParameterName = "@rigaPreimpostata";
            billLineBasedNumberingParameter.DbType = DbType.String;
            billLineBasedNumberingParameter.SourceColumn = BillTableHandler.formatPresetNameCol;


            SqlParameter billTypeParameter = new SqlParameter();
            billTypeParameter.ParameterName = "@tipo";
            billTypeParameter.DbType = DbType.Int32;
            billTypeParameter.SourceColumn = BillTableHandler.typeCol;


            SqlParameter billReferenceIDParameter = new SqlParameter();
            billReferenceIDParameter.ParameterName = "@tipoRiferimento";
            billReferenceIDParameter.DbType = DbType.Int32;
            billReferenceIDParameter.SourceColumn = BillTableHandler.referenceIDCol;


            SqlParameter billAdvancedPaymentParameter = new SqlParameter();
            billAdvancedPaymentParameter.ParameterName = "@acconto";
            billAdvancedPaymentParameter.DbType = DbType.Double;
            billAdvancedPaymentParameter.SourceColumn = BillTableHandler.AdvancedPaymentCol;


            SqlParameter billAdvancedPaymentMethodParameter = new SqlParameter("@metodoPagamentoAcconto", DbType.Int32);
            billAdvancedPaymentMethodParameter.SourceColumn = BillTableHandler.advancePaymentMethodCol;


            SqlParameter billImportIDParameter = new SqlParameter("@codiceSospeso", DbType.Int32);
            billImportIDParameter.SourceColumn = BillTableHandler.importIDCol;

            // Where condition

            SqlParameter billIDParameter = new SqlParameter();
            billIDParameter.ParameterName = "@ID";
            billIDParameter.DbType = DbType.Int32;
            billIDParameter.SourceColumn = BillTableHandler.IDCol;


            // Add parameters

            billsUpdate.Parameters.Add(billDateParameter);
            billsUpdate.Parameters.Add(billLocationIDParameter);
            billsUpdate.Parameters.Add(billNumberParameter);
            billsUpdate.Parameters.Add(billSuffixParameter);
            billsUpdate.Parameters.Add(billClientIDParameter);
            billsUpdate.Parameters.Add(billClientSurnameParameter);
            billsUpdate.Parameters.Add(billClientNameParameter);
            billsUpdate.Parameters.Add(billClientNotesParameter);
            billsUpdate.Parameters.Add(billClientBirthDateParameter);
            billsUpdate.Parameters.Add(billClientAddressParameter);
            billsUpdate.Parameters.Add(billClientPostalCodeParameter);
            billsUpdate.Parameters.Add(billClientCityParameter);
            billsUpdate.Parameters.Add(billClientProvinceParameter);
            billsUpdate.Parameters.Add(billClientTaxIDNumberParameter);

            billsUpdate.Parameters.Add(billClientTaxIDNumber2Parameter);
            billsUpdate.Parameters.Add(billClientIsSocietyParameter);
            billsUpdate.Parameters.Add(billClientTaxIDTypeParameter);
            billsUpdate.Parameters.Add(billPaidParameter);
            billsUpdate.Parameters.Add(billTotalRowsParameter);
            billsUpdate.Parameters.Add(billPaymentMethodParameter);
            billsUpdate.Parameters.Add(billPaymentMethodConfigParameter);
            billsUpdate.Parameters.Add(billPaymentDateParameter);
            billsUpdate.Parameters.Add(billFirstTotalParameter);
            billsUpdate.Parameters.Add(billFinalTotalParameter);
            billsUpdate.Parameters.Add(billLineBasedNumberingParameter);

            billsUpdate.Parameters.Add(billTypeParameter);
            billsUpdate.Parameters.Add(billReferenceIDParameter);
            billsUpdate.Parameters.Add(billAdvancedPaymentParameter);
            billsUpdate.Parameters.Add(billAdvancedPaymentMethodParameter);
            billsUpdate.Parameters.Add(billImportIDParameter);

            billsUpdate.Parameters.Add(billIDParameter);
        }

        private void SetBillItemsInsertCommandText()
        {
            billItemsInsert.CommandText = string.Format("INSERT INTO {0} (dottore, idFattura, codice, descrizione " +
                    ", unita, quantita, [prezzo unitario], totale " +
                    ", [Importo Iva], idPrestazioneListino, idClientePrezziListino ) VALUES" +
                    "(@dottore, @ID, @codice, @descrizione, @unita, @quantita, @prezzo_unitario, @totale, @importo_iva, @idPrestazioneListino, @idClientePrezziListino);", billItemsTableName) +
                    "SELECT @newID = SCOPE_IDENTITY()";
        }

        private void SetBillItemsDeleteCommandText()
        {
            // Items are deleted by their own key (@itemID), not by the bill they belong to.
            billItemsDelete.CommandText = string.Format("DELETE FROM {0} WHERE ID = @itemID",
                                        billItemsTableName);
        }

        private void SetBillItemsUpdateCommandText()
        {
            // Neither dottore nor idFattura appears in the SET list, so an item update never moves
            // an item to another bill or index.
            billItemsUpdate.CommandText = string.Format("UPDATE {0} SET codice = @codice, " +
                    "descrizione = @descrizione, unita = @unita, quantita = @quantita, [prezzo unitario] = @prezzo_unitario, " +
                    "totale = @totale, [Importo Iva] = @importo_iva, idPrestazioneListino = @idPrestazioneListino, idClientePrezziListino = @idClientePrezziListino " +
                    "WHERE ID = @itemID", billItemsTableName);
        }

        private void SetBillItemsSelectCommandText()
        {
            // Selects the items of one bill by idFattura in the items table of the current index;
            // the text is rebuilt on every index change.
            billItemsSelect.CommandText = string.Format("SELECT * FROM {0} WHERE idFattura = @ID", billItemsTableName);
        }

        protected void CreateBillItemsSelectCommand()
        {
            // Two item selects are built: billItemsSelect on the current items table and
            // billItemsSelectAll, which becomes the adapter's default select and is filled by
            // AddItemsToBill.
            billItemsSelect = mainDB.NewSqlCommand();
            billItemsSelect.Connection = connection;

            SetBillItemsSelectCommandText();

            SqlParameter billIDParameter = new SqlParameter();
            billIDParameter.ParameterName = "@ID";
            billIDParameter.DbType = DbType.Int32;
            SqlParameter fatturaID = billItemsSelect.Parameters.Add(billIDParameter);

            billItemsSelectAll = mainDB.NewSqlCommand();
            billItemsSelectAll.Connection = connection;
            billItemsSelectAll.CommandText = "SELECT * FROM billItems WHERE idfattura IN (SELECT ID FROM bills WHERE ID = @ID)";

            SqlParameter fatturaIDabc = new SqlParameter();
            fatturaIDabc.ParameterName = "@ID";
            fatturaIDabc.DbType = DbType.Int32;
            SqlParameter fatturaIDa = billItemsSelectAll.Parameters.Add(fatturaIDabc); 

        }

        protected void CreateBillItemsInsertCommand()
        {
            // Each parameter's SourceColumn points into billItemsTable, where IDCol holds the
            // owning bill's ID and itemIDCol the item's own key.
            billItemsInsert = mainDB.NewSqlCommand();
            billItemsInsert.Connection = connection;

            SetBillItemsInsertCommandText();

            // Associate parameters with a source column
            SqlParameter Parameter;
            // Doctor index
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.doctorIndexCol;
            Parameter.DbType = DbType.Int32;
            Parameter.ParameterName = "@dottore";
            billItemsInsert.Parameters.Add(Parameter);
            // bill ID
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.IDCol;
            Parameter.DbType = DbType.Int32;
            Parameter.ParameterName = "@ID";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation code
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.codeCol;
            Parameter.DbType = DbType.String;
            Parameter.ParameterName = "@codice";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation description
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.descriptionCol;
            Parameter.DbType = DbType.String;
            Parameter.ParameterName = "@descrizione";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation quantity
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.quantityCol;
            Parameter.DbType = DbType.Double;
            Parameter.ParameterName = "@quantita";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation unit price
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.unitPriceCol;
            Parameter.DbType = DbType.Double;
            Parameter.ParameterName = "@prezzo_unitario";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation unit name
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.unitNameCol;
            Parameter.DbType = DbType.String;
            Parameter.ParameterName = "@unita";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation amount
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.amountCol;
            Parameter.DbType = DbType.Double;
            Parameter.ParameterName = "@totale";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation vat
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.vatPercentCol;
            Parameter.DbType = DbType.Double;
            Parameter.ParameterName = "@importo_iva";
            billItemsInsert.Parameters.Add(Parameter);
            // Prestation amount plus vat
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.amountPlusVatCol;
            Parameter.DbType = DbType.Double;
            Parameter.ParameterName = "@totaleIvato";
            billItemsInsert.Parameters.Add(Parameter);
            // Discounted price ID
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.discountedPriceIDCol;
            Parameter.DbType = DbType.Int32;
            Parameter.ParameterName = "@idPrestazioneListino";
            billItemsInsert.Parameters.Add(Parameter);
            // Discounted price company ID
            Parameter = new SqlParameter();
            Parameter.SourceColumn = BillItemsTableHandler.discountedPriceCompanyIDCol;
            Parameter.DbType = DbType.Int32;
            Parameter.ParameterName = "@idClientePrezziListino";
            billItemsInsert.Parameters.Add(Parameter);
            // Output Parameter
            Parameter = new SqlParameter();
            // After each inserted item the adapter writes this output value into itemIDCol;
            // CreateBillItem reads the new key from the row right after committing.
            Parameter.DbType = DbType.Int32;
            Parameter.ParameterName = "@newID";
            Parameter.SourceColumn = BillItemsTableHandler.itemIDCol;
            Parameter.Direction = ParameterDirection.Output;
            billItemsInsert.Parameters.Add(Parameter);
        }

        protected void CreateBillItemsDeleteCommand()
        {
            // The key comes from itemIDCol, matching the @itemID placeholder of the DELETE text.
            billItemsDelete = mainDB.NewSqlCommand();
            billItemsDelete.Connection = connection;

            SetBillItemsDeleteCommandText();

            SqlParameter Parameter = new SqlParameter();
            Parameter.ParameterName = "@itemID";
            Parameter.DbType = DbType.Int32;
            Parameter.SourceColumn = BillItemsTableHandler.itemIDCol;
            billItemsDelete.Parameters.Add(Parameter);
        }

        protected void CreateBillItemsUpdateCommand()
        {
            // The parameters mirror those of the insert, with @itemID added for the WHERE clause.
            billItemsUpdate = mainDB.NewSqlCommand();
            billItemsUpdate.Connection = connection;

            SetBillItemsUpdateCommandText();

            // Parameters

            // SqlDataAdapter non può aggiornare
            //    1) dottore, 2) id nel db
            //   (l'associazione alla tabella esterna, ovvero billsTableName.idFattura, è esterna quindi anche quella non viene aggiornata)

            SqlParameter billItemBillIDParameter = new SqlParameter();
            // @ID and @totaleIvato are bound but the UPDATE text does not reference them. The bill
            // link is not changed by an item update; the amount-plus-VAT is a computed column.
            billItemBillIDParameter.SourceColumn = BillItemsTableHandler.IDCol;
            billItemBillIDParameter.DbType = DbType.Int32;
            billItemBillIDParameter.ParameterName = "@ID";

            SqlParameter billItemCodeParameter = new SqlParameter();
            billItemCodeParameter.SourceColumn = BillItemsTableHandler.codeCol;
            billItemCodeParameter.DbType = DbType.String;
            billItemCodeParameter.ParameterName = "@codice";

            SqlParameter billItemDescriptionParameter = new SqlParameter();
            billItemDescriptionParameter.SourceColumn = BillItemsTableHandler.descriptionCol;
            billItemDescriptionParameter.DbType = DbType.String;
            billItemDescriptionParameter.ParameterName = "@descrizione";

            SqlParameter billItemQuantityParameter = new SqlParameter();
            billItemQuantityParameter.SourceColumn = BillItemsTableHandler.quantityCol;
            billItemQuantityParameter.DbType = DbType.Double;
            billItemQuantityParameter.ParameterName = "@quantita";

            SqlParameter billItemUnitPriceParameter = new SqlParameter();
            billItemUnitPriceParameter.SourceColumn = BillItemsTableHandler.unitPriceCol;
            billItemUnitPriceParameter.DbType = DbType.Double;
            billItemUnitPriceParameter.ParameterName = "@prezzo_unitario";

            SqlParameter billItemUnitNameParameter = new SqlParameter();
            billItemUnitNameParameter.SourceColumn = BillItemsTableHandler.unitNameCol;
            billItemUnitNameParameter.DbType = DbType.String;
            billItemUnitNameParameter.ParameterName = "@unita";

            SqlParameter billItemAmountParameter = new SqlParameter();
            billItemAmountParameter.SourceColumn = BillItemsTableHandler.amountCol;
            billItemAmountParameter.DbType = DbType.Double;
            billItemAmountParameter.ParameterName = "@totale";

            SqlParameter billItemVatPercentParameter = new SqlParameter();
            billItemVatPercentParameter.SourceColumn = BillItemsTableHandler.vatPercentCol;
            billItemVatPercentParameter.DbType = DbType.Double;
            billItemVatPercentParameter.ParameterName = "@importo_iva";

            SqlParameter billItemAmountPlusVatParameter = new SqlParameter();
            billItemAmountPlusVatParameter.SourceColumn = BillItemsTableHandler.amountPlusVatCol;
            billItemAmountPlusVatParameter.DbType = DbType.Double;
            billItemAmountPlusVatParameter.ParameterName = "@totaleIvato";

            SqlParameter billItemDiscountedPriceIDParameter = new SqlParameter();
            billItemDiscountedPriceIDParameter.SourceColumn = BillItemsTableHandler.discountedPriceIDCol;
            billItemDiscountedPriceIDParameter.DbType = DbType.Int32;
            billItemDiscountedPriceIDParameter.ParameterName = "@idPrestazioneListino";

            SqlParameter billItemDiscountedPriceCompanyIDParameter = new SqlParameter();
            billItemDiscountedPriceCompanyIDParameter.SourceColumn = BillItemsTableHandler.discountedPriceCompanyIDCol;
            billItemDiscountedPriceCompanyIDParameter.DbType = DbType.Int32;
            billItemDiscountedPriceCompanyIDParameter.ParameterName = "@idClientePrezziListino";

            // Where condition

            SqlParameter billItemIDParameter = new SqlParameter();
            // itemIDCol holds the item's own key, which is what the WHERE clause compares with.
            billItemIDParameter.SourceColumn = BillItemsTableHandler.itemIDCol;
            billItemIDParameter.DbType = DbType.Int32;
            billItemIDParameter.ParameterName = "@itemID";


            // Add parameters

            billItemsUpdate.Parameters.Add(billItemBillIDParameter);
            billItemsUpdate.Parameters.Add(billItemCodeParameter);
            billItemsUpdate.Parameters.Add(billItemDescriptionParameter);
            billItemsUpdate.Parameters.Add(billItemQuantityParameter);
            billItemsUpdate.Parameters.Add(billItemUnitPriceParameter);
            billItemsUpdate.Parameters.Add(billItemUnitNameParameter);
            billItemsUpdate.Parameters.Add(billItemAmountParameter);
            billItemsUpdate.Parameters.Add(billItemVatPercentParameter);
            billItemsUpdate.Parameters.Add(billItemAmountPlusVatParameter);
            billItemsUpdate.Parameters.Add(billItemDiscountedPriceIDParameter);
            billItemsUpdate.Parameters.Add(billItemDiscountedPriceCompanyIDParameter);

            billItemsUpdate.Parameters.Add(billItemIDParameter);
        }

        public Brividor.Billing.BillingControlLibrary.BillingControl BillingControl
        {
            // Write-only; has to be set before calling methods that read billingControl, such as
            // ReloadBills, ClearCache, CreateBill, CreateProgressiveBill or GetBillFromRow.
            set { billingControl = value; }
        }

        public string BillsTableName
        {
            get { return billsTableName; }
        }
        public string BillItemsTableName
        {
            get { return billItemsTableName; }
        }

        public virtual IBillingClientSupplier BillingClientSupplier
        {
            // Client source used by GetClient, FindClient, GetClientFromFullName, CreatePatient,
            // GetBillItemFromRow and LoadFullPatients.
            get { return billingClientSupplier; }
            set { billingClientSupplier = value; }
        }



        public void ReloadBills()
        {
            // The shown IDs and the selected bill are read before ClearControlBills empties the
            // control; each bill is then read again from the database, so the display shows stored
            // data. -1 stands for no selected bill.
            List<int> shownIDs = billingControl.ShownBillIDs;
            int prevActiveBill = -1;
            if (billingControl.SelectedBill != null)
                prevActiveBill = billingControl.SelectedBill.ID;

            billingControl.ClearControlBills(false);
            billsTable.Clear();
            billItemsTable.Clear();

            if (shownIDs.Count == 0)
                return;

            List<Bill> bills = new List<Bill>();

            // A bill that fails to load or no longer exists is skipped silently, so the
            // redisplayed list can be shorter than shownIDs.
            foreach (int id in shownIDs)
            {
                try
                {
                    Bill newBill = GetBillByID(id);
                    if (newBill != null)
                        bills.Add(newBill);
                }
                catch { }
            }
            billingControl.DisplayBills(bills, prevActiveBill);
        }

        public virtual void ModifyBill(Bill bill)
        {
            // Copies every field of bill into its cached row, deletes cached items that bill.Items
            // no longer contains, updates the remaining cached items and commits them. The busy
            // indicator started here is ended on both return paths.
            mainDB.BusyProcessingDataStart(MultiLanguageStrings.SavingBillsString, 4000);
            DataRow[] pickedRow = billsTable.Select(String.Format("ID = {0}", bill.ID));

            // The row may have been dropped by cache clearing; GetBillByID refills it. If the bill
            // no longer exists in the database, the method ends without saving anything.
            if (pickedRow.Length == 0)
            {
                GetBillByID(bill.ID);
                pickedRow = billsTable.Select(String.Format("ID = {0}", bill.ID));
                if (pickedRow.Length == 0)
                {
                    mainDB.BusyProcessingDataEnd(null);
                    return;
                }
            }
            // The row is tagged with this instance's index whatever index the bill object was
            // built with.
            pickedRow[0][BillTableHandler.doctorIndexCol] = billsTableIndex;

            pickedRow[0][BillTableHandler.clientIDCol] = bill.ClientID;
            pickedRow[0][BillTableHandler.dateCol] = String.Format("{0:yyyy-MM-dd}", bill.Date.Date);
            pickedRow[0][BillTableHandler.numberCol] = bill.Number;
            pickedRow[0][BillTableHandler.suffixCol] = bill.Suffix;

            // 0 stands for no location group and is stored as NULL; GetBillFromRow turns NULL back
            // into 0.
            if (bill.LocationGroupID != 0)
                pickedRow[0][BillTableHandler.locationGroupIDCol] = bill.LocationGroupID;
            else
                pickedRow[0][BillTableHandler.locationGroupIDCol] = DBNull.Value;

            pickedRow[0][BillTableHandler.clientSurnameCol] = bill.ClientSurname;
            pickedRow[0][BillTableHandler.clientNameCol] = bill.ClientName;
            pickedRow[0][BillTableHandler.clientNotesCol] = bill.ClientNotes;
            pickedRow[0][BillTableHandler.clientAddressCol] = bill.ClientAddress;
            pickedRow[0][BillTableHandler.clientPostalCodeCol] = bill.ClientPostalCode;
            pickedRow[0][BillTableHandler.clientCityCol] = bill.ClientCity;
            pickedRow[0][BillTableHandler.clientProvinceCol] = bill.ClientProvince;
            pickedRow[0][BillTableHandler.clientBirthDateCol] = String.Format("{0:yyyy-MM-dd}", bill.ClientBirthDate);
            pickedRow[0][BillTableHandler.clientTaxIDNumberCol] = bill.ClientTaxIDNumber;
            pickedRow[0][BillTableHandler.clientTaxIDNumber2Col] = bill.ClientTaxIDNumber2;
            pickedRow[0][BillTableHandler.clientIsSocietyCol] = bill.ClientIsSociety;
            // The boolean column is true for a personal tax ID; GetBillFromRow reads true as
            // TaxIDType.Personal and false as Professional.
            pickedRow[0][BillTableHandler.clientTaxIDCol] = (bill.ClientTaxIDType == TaxIDType.Personal);
            pickedRow[0][BillTableHandler.paidCol] = bill.Paid;
            // TotalRows is stored as a serialized binary blob and restored by GetBillFromRow.
            pickedRow[0][BillTableHandler.totalRowsCol] = Brividor.VelriTra.Serialization.SerializationHelper.SerializeToBinary(bill.TotalRows);

            // An out-of-range method is reset to 0 on the bill object itself as well as in the
            // row; the test keeps values from 0 up to and including Bill.PaymentMethodsCount.
            if (bill.PaymentMethod < 0 || bill.PaymentMethod > Bill.PaymentMethodsCount)
                bill.PaymentMethod = 0;
            pickedRow[0][BillTableHandler.paymentMethodCol] = bill.PaymentMethod;

            if (bill.AdvancePaymentMethod < 0 || bill.AdvancePaymentMethod > Bill.PaymentMethodsCount)
                bill.AdvancePaymentMethod = 0;
            pickedRow[0][BillTableHandler.advancePaymentMethodCol] = bill.AdvancePaymentMethod;
            pickedRow[0][BillTableHandler.importIDCol] = bill.DueID;
            pickedRow[0][BillTableHandler.paymentMethodConfigCol] = bill.PaymentCode;

            // PaymentDate is nullable; a missing date is stored as NULL and read back as null.
            if (bill.PaymentDate != null)
                pickedRow[0][BillTableHandler.dueDateCol] = bill.PaymentDate.Value;
            else
                pickedRow[0][BillTableHandler.dueDateCol] = System.DBNull.Value;

            // Both totals are rounded to two decimals before storage; Example: a final total of
            // 10.006 is stored as 10.01.
            pickedRow[0][BillTableHandler.totalSuspendedCol] = Math.Round(bill.FirstTotal, 2);
            pickedRow[0][BillTableHandler.suspendedCol] = Math.Round(bill.FinalTotal, 2);
            pickedRow[0][BillTableHandler.formatPresetNameCol] = bill.FormatPresetName;
            pickedRow[0][BillTableHandler.typeCol] = bill.Type;
            pickedRow[0][BillTableHandler.referenceIDCol] = bill.IDRef;
            if (bill.AdvancedPayment == 0)
            {
                pickedRow[0][BillTableHandler.AdvancedPaymentCol] = DBNull.Value;
            }
            pickedRow[0][BillTableHandler.AdvancedPaymentCol] = bill.AdvancedPayment;

            // Every cached item row of this bill whose key is not among bill.Items is deleted and
            // sent through the items adapter at once, one Update call per removed row; each call
            // also sends any other pending item change in the table. Failures are reported and the
            // loop goes on.
            foreach (DataRow row in billItemsTable.Select(String.Format("idFattura = {0}", bill.ID)))
            {
                bool itemStillExists = false;
                foreach (BillItem item in bill.Items)
                {
                    if ((int)row[BillItemsTableHandler.itemIDCol] == item.ID)
                    {
                        itemStillExists = true;
                        break;
                    }
                }

                #region rimozione

                if (!itemStillExists)
                {
                    row.Delete();
                    try
                    {
                        int n = billItemsDataAdapter.Update(billItemsTable);
                    }
                    catch (System.Exception ex)
                    {
                        mainDB.DataExceptionCaught(ex);
                    }
                }

                #endregion

            }

            string logItemsStr = null;
            foreach (BillItem item in bill.Items)
            {
                // Only items that already have a cached row are updated; an item with no row is
                // skipped, so new items have to be created through CreateBillItem first.
                // CommitToDatabase runs inside the loop, once per updated item.
                DataRow[] results = billItemsTable.Select(String.Format("ID = {0}", item.ID));
                if (results.Length == 0)
                    continue;
                results[0][BillItemsTableHandler.codeCol] = item.Code;
                results[0][BillItemsTableHandler.descriptionCol] = item.Description;
                results[0][BillItemsTableHandler.quantityCol] = item.Quantity;
                results[0][BillItemsTableHandler.unitPriceCol] = item.UnitPrice;
                results[0][BillItemsTableHandler.unitNameCol] = item.UnitName;
                results[0][BillItemsTableHandler.amountCol] = item.Amount;
                results[0][BillItemsTableHandler.vatPercentCol] = item.VatPercent;
                results[0][BillItemsTableHandler.amountPlusVatCol] = item.AmountPlusVat;
                results[0][BillItemsTableHandler.discountedPriceIDCol] = item.DiscountedPriceID;
                results[0][BillItemsTableHandler.discountedPriceCompanyIDCol] = item.DiscountedPriceCompanyID;
                // logItemsStr starts null and C# concatenation treats null as empty, so codes A
                // and B give A;B;, while a bill without items passes null to the log.
                logItemsStr += item.Code + ';';
                CommitToDatabase();
            }
            ((IDatabaseLogger)mainDB).LogAction(Brividor.GenericDatabaseLibrary.AppSection.Bills, Brividor.GenericDatabaseLibrary.Action.Modify, mainDB.CurrentDoctor.DoctorIndex, bill.Date, bill.Number, bill.ClientFullName, logItemsStr);
            // Pairs with the BusyProcessingDataStart call at the top of the method.
            mainDB.BusyProcessingDataEnd(null);

        }

        public virtual Bill CreateProgressiveBill(string suffix, BillType billType)
        {
            // Inserts a placeholder bill dated today, lets the database choose its number inside
            // the same INSERT and reloads it by ID. The number is the largest numero of the same
            // year and type plus one: with bills 1 to 7 of that type this year the new one gets 8,
            // with none it gets 1.
            DateTime date = DateTime.Now;

            // si affida alla sola query sulla data perchè tanto la fattura viene inserita subito

            DateTime trimmedNow = new DateTime(date.Year, date.Month, date.Day);

            // A standalone command rather than billsInsert, because the number comes from a
            // subquery and several columns are written as fixed literals.
            SqlCommand command = new SqlCommand();
            command.Connection = connection;

            ConnectionState oldState = connection.State;

            //inserire un record per mantenere solo i valori statici
            command.CommandText = String.Format("INSERT INTO {0} (dottore, numero, suffisso, data, idCliente, idSede" +
                       ", cognome, nome, noteCliente, indirizzoResidenza, CAP, citta, provincia, dataNascita " +
                       ", cliente_ente, pagato, blobRighe, tipoPagamento, tipoPagamentoConfigurazione, dataScadenzaPagamento " +
                       ", rigaPreimpostata, codiceSospeso, acconto, tipo, tipoRiferimento, metodoPagamentoAcconto) ", billsTableName) +
                       "VALUES (@dottore, " +
                       String.Format("(SELECT ISNULL(MAX(numero), 0) + 1 FROM {0} WHERE YEAR(data) = YEAR(CAST(@data AS date)) AND tipo = @tipo)", billsTableName) +
                       ", @suffisso, @data, @idCliente, @idSede, @cognome, @nome, @noteCliente, '', '', '', '', @dataNascita " +
                       ", @ClienteSocieta, @pagato, @blobRighe, @tipoPagamento, NULL, @dataScadenzaPagamento " +
                       ", @rigaPreimpostata, @codiceSospeso, @acconto, @tipo, @tipoRiferimento, @metodoPagamentoAcconto);" +
                       " SELECT SCOPE_IDENTITY() as 'newID'";

            // dottore receives the bills table index, as in every other writer of this class.
            command.Parameters.AddWithValue("@dottore", billsTableIndex);
            if (suffix != null)
            {
                SqlParameter suffixParameter = command.Parameters.AddWithValue("@suffisso", suffix);
            }
            else
            {
                command.Parameters.AddWithValue("@suffisso", DBNull.Value);
            }

            // @data is passed as a yyyy-MM-dd string; the number subquery casts it to date to
            // compare years.
            command.Parameters.AddWithValue("@data", String.Format("{0:yyyy-MM-dd}", trimmedNow));

            
            command.Parameters.AddWithValue("@idCliente", 0);
            command.Parameters.AddWithValue("@cognome", "");
            command.Parameters.AddWithValue("@nome", "");
            command.Parameters.AddWithValue("@dataNascita", String.Format("{0:yyyy-MM-dd}", DateTime.Now));
            command.Parameters.AddWithValue("@noteCliente", "");
            command.Parameters.AddWithValue("@ClienteSocieta", false);
            command.Parameters.AddWithValue("@ClienteConCF", TaxIDType.Personal);

            command.Parameters.AddWithValue("@pagato", false);

            // -------------------------

            TotalRowsPreset usedPreset = null;
            // Bills and refunds use the default preset and estimates the default estimate preset;
            // any other type, or a missing preset, falls back to
            // TotalRowsPreset.CreateSimplePreset.
            if (billType == BillType.Bill || billType == BillType.Refund)
            {
                usedPreset = billingControl.Options.GetDefaultPreset();
            }
            else if (billType == BillType.Estimate)
            {
                usedPreset = billingControl.Options.GetDefaultEstimatePreset();
            }

            if (usedPreset == null)
                usedPreset = TotalRowsPreset.CreateSimplePreset();


            command.Parameters.AddWithValue("@rigaPreimpostata", usedPreset.name);

            #region blob rows; la prima createProgressiveBill fissa i dati

            // The preset's total rows are serialized into the new bill, so the bill keeps these
            // bytes even if the preset changes later.
            SqlParameter blobRowsParameter = command.Parameters.AddWithValue("@blobRighe", Brividor.VelriTra.Serialization.SerializationHelper.SerializeToBinary(usedPreset.totalRows));

            #endregion

            // payment method
            SqlParameter paymentMethodParameter = command.Parameters.AddWithValue("@tipoPagamento", (int)billingControl.Options.DefaultPaymentMethod);
            // Both the payment method and the advance payment method start from the options'
            // default.
            SqlParameter advancePaymentMethodParameter = command.Parameters.AddWithValue("@metodoPagamentoAcconto", (int)billingControl.Options.DefaultPaymentMethod);

            SqlParameter importIDParameter = command.Parameters.AddWithValue("@codiceSospeso", 0);

            SqlParameter dueDateParameter = command.Parameters.AddWithValue("@dataScadenzaPagamento", DBNull.Value);


            SqlParameter billFirstTotalParameter = command.Parameters.AddWithValue("@totaleSospeso", 0);
            SqlParameter billFinalTotalParameter = command.Parameters.AddWithValue("@sospeso", 0);

            command.Parameters.AddWithValue("@tipo", (int)billType);
            SqlParameter referenceIDParameter = command.Parameters.AddWithValue("@tipoRiferimento", 0);
            command.Parameters.AddWithValue("@acconto", DBNull.Value); // valore nullable
            // NULL when no default location group is configured locally; see getGroupIDForRow.
            SqlParameter locationGroupParameter = command.Parameters.AddWithValue("@idSede", getGroupIDForRow());

            // Inserimento bill e lettura del nuovo ID

            int newID = 0;
            try
            {
                // ExecuteScalar returns the first column of the first row, which here is the
                // SCOPE_IDENTITY value of the final SELECT.
                connection.Open();
                Object o = command.ExecuteScalar();
                command.Dispose();
                if (oldState == ConnectionState.Closed)
                    connection.Close();

                if (o != null && o != DBNull.Value)
                {
                    // SCOPE_IDENTITY returns a numeric value that arrives as decimal, so it is
                    // unboxed to decimal before the conversion to int.
                    newID = (int)((decimal)o);
                }
            }
            catch (Exception e)
            {
                mainDB.DataExceptionCaught(e);
                return null;
            }
            finally
            {
                connection.Close();
            }

            Bill returnBill = null;

            // An ID of 0 means no identity came back; the method then returns null without raising
            // BillCreated or logging.
            if (newID != 0)
            {
                returnBill = GetBillByID(newID);
            }
            else
            {
                return null;
            }

            // Listeners receive the bill as reloaded from the database, including the number the
            // subquery assigned.
            if (BillCreated != null)
                BillCreated(returnBill);
            
            ((IDatabaseLogger)mainDB).LogAction(Brividor.GenericDatabaseLibrary.AppSection.Bills, Brividor.GenericDatabaseLibrary.Action.Create, mainDB.CurrentDoctor.DoctorIndex, trimmedNow, returnBill.Number);
            return returnBill;
        }

        /// <summary>
        /// la numerazione di base va memorizzata. NON memorizza in fattura i totalRows
        /// </summary>
        public virtual Bill CreateBill(int billNumber, string suffix, DateTime date, BillingClient client, BillType billType = BillType.Bill)
        {
            // Unlike CreateProgressiveBill, the caller supplies the number; the row is built in
            // the cache, committed through the bills adapter and turned into a Bill. Only the date
            // part of date is kept.
            date = date.Date;

            DataRow newRow = billsTable.NewRow();
            newRow[BillTableHandler.doctorIndexCol] = billsTableIndex;

            newRow[BillTableHandler.numberCol] = billNumber;
            newRow[BillTableHandler.suffixCol] = suffix;
            newRow[BillTableHandler.dateCol] = String.Format("{0:yyyy-MM-dd}", date); ;

            // When the client has a billing address it replaces the client's own name, address and
            // tax data; without a client the bill gets client ID 0, empty name and address fields
            // and today as birth date.
            if (client != null)
            {
                newRow[BillTableHandler.clientIDCol] = client.ID;
                newRow[BillTableHandler.clientBirthDateCol] = String.Format("{0:yyyy-MM-dd}", client.BirthDate);

                if (client.BillingAddress == null)
                {
                    newRow[BillTableHandler.clientSurnameCol] = client.Surname;
                    newRow[BillTableHandler.clientNameCol] = client.Name;
                    newRow[BillTableHandler.clientAddressCol] = client.Address;
                    newRow[BillTableHandler.clientPostalCodeCol] = client.PostalCode;
                    newRow[BillTableHandler.clientCityCol] = client.City;
                    newRow[BillTableHandler.clientProvinceCol] = client.Province;
                    newRow[BillTableHandler.clientTaxIDNumberCol] = client.TaxIDNumber;
                    newRow[BillTableHandler.clientTaxIDNumber2Col] = client.TaxIDNumber2;
                    newRow[BillTableHandler.clientIsSocietyCol] = client.IsSociety;
                    newRow[BillTableHandler.clientTaxIDCol] = TaxIDType.Personal;
                }
                else
                {
                    // SplittedBillingAddress parses the stored billing address; LoadedFromLegacy
                    // marks the old single-string form, which is split through a dialog before
                    // use.
                    SplittedBillingAddress splittedAddress = new SplittedBillingAddress(client.BillingAddress);

                    // convertte eventuale formattazione legacy

                    if (splittedAddress.LoadedFromLegacy)
                    {
                        AddressHelper.Address address = Client.ShowAddressConversionDialog(splittedAddress.legacyFullAddress);

                        splittedAddress.streetAddress = address.Street;
                        splittedAddress.postalCode = address.PostalCode;
                        splittedAddress.province = address.Province;
                        splittedAddress.city = address.City;

                        splittedAddress.legacyFullAddress = null;

                        string csvBillingAddress = SplittedBillingAddress.GetCSVBillingAddress(splittedAddress);

                        // The split address is written back to the client as CSV through the
                        // billing client supplier reached via billingControl.
                        billingControl.BillingDB.BillingClientSupplier.SaveClientBillingAddress(client.ID, csvBillingAddress);

                    }



                    newRow[BillTableHandler.clientSurnameCol] = splittedAddress.surname;
                    newRow[BillTableHandler.clientNameCol] = splittedAddress.name;
                    newRow[BillTableHandler.clientAddressCol] = splittedAddress.streetAddress;
                    newRow[BillTableHandler.clientPostalCodeCol] = splittedAddress.postalCode;
                    newRow[BillTableHandler.clientCityCol] = splittedAddress.city;
                    newRow[BillTableHandler.clientProvinceCol] = splittedAddress.province;
                    newRow[BillTableHandler.clientTaxIDNumberCol] = splittedAddress.taxID1;
                    newRow[BillTableHandler.clientTaxIDNumber2Col] = splittedAddress.taxID2;
                    newRow[BillTableHandler.clientIsSocietyCol] = splittedAddress.isSociety;
                    // Society clients get TaxIDType.Professional, all others Personal.
                    newRow[BillTableHandler.clientTaxIDCol] = (splittedAddress.isSociety == true) ? TaxIDType.Professional : TaxIDType.Personal;
                }
            }
            else
            {
                newRow[BillTableHandler.clientIDCol] = 0;
                newRow[BillTableHandler.clientSurnameCol] = "";
                newRow[BillTableHandler.clientNameCol] = "";
                newRow[BillTableHandler.clientAddressCol] = "";
                newRow[BillTableHandler.clientBirthDateCol] = String.Format("{0:yyyy-MM-dd}", DateTime.Now);
                newRow[BillTableHandler.clientIsSocietyCol] = false;
                newRow[BillTableHandler.clientTaxIDCol] = TaxIDType.Personal;
            }
            newRow[BillTableHandler.clientNotesCol] = "";

            newRow[BillTableHandler.paidCol] = false;

            // Without a default preset a new empty TotalRowsPreset is used, where
            // CreateProgressiveBill would use CreateSimplePreset.
            TotalRowsPreset preset = billingControl.Options.GetDefaultPreset();
            if (preset == null)
            {
                preset = new TotalRowsPreset();
            }
            newRow[BillTableHandler.formatPresetNameCol] = preset.name;
            newRow[BillTableHandler.totalRowsCol] = Brividor.VelriTra.Serialization.SerializationHelper.SerializeToBinary(preset.totalRows);

            // Negative methods become 0, and the same value fills both the payment method and the
            // advance payment method columns.
            PaymentMethodType methodType = GetPaymentMethodForClient(client);
            if (methodType < 0)
                methodType = 0;

            newRow[BillTableHandler.paymentMethodCol] = (int)methodType;
            newRow[BillTableHandler.advancePaymentMethodCol] = (int)methodType;

            newRow[BillTableHandler.importIDCol] = 0;
            newRow[BillTableHandler.dueDateCol] = System.DBNull.Value;

            newRow[BillTableHandler.totalSuspendedCol] = 0;
            newRow[BillTableHandler.suspendedCol] = 0;

            newRow[BillTableHandler.typeCol] = (int)billType;
            newRow[BillTableHandler.referenceIDCol] = 0;
            newRow[BillTableHandler.AdvancedPaymentCol] = DBNull.Value;

            // Fills the location group from the local default settings, NULL when none is set.
            CheckLocationGroupAssignment(newRow);

            billsTable.Rows.Add(newRow);
            try
            {
                // CommitBillsOnly reports its own exceptions and returns false instead of
                // throwing, and it sends every pending change of billsTable, not only the new row.
                bool ret = CommitBillsOnly();
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return null;
            }

            // After a successful insert the adapter has copied the new identity into the row
            // through @newID, so the Bill built here carries its database ID.
            Bill newBill = GetBillFromRow(newRow);

            if (BillCreated != null)
                BillCreated(newBill);

            ((IDatabaseLogger)mainDB).LogAction(Brividor.GenericDatabaseLibrary.AppSection.Bills, Brividor.GenericDatabaseLibrary.Action.Create, mainDB.CurrentDoctor.DoctorIndex, newBill.Date, newBill.Number, newBill.ClientFullName);
            return newBill;
        }

        private static void CheckLocationGroupAssignment(DataRow newRow)
        {
            // Reads the default location group from local settings; 0 means none and is stored as
            // NULL.
            int groupID = 0;


            groupID = AppointmentLocationGroup.LocationGroupLocalSetting.LoadDefaultLocationsGroupSettings().DefaultLocationGroupID;
            if (groupID == 0)
                newRow[BillTableHandler.locationGroupIDCol] = DBNull.Value;
            else
            newRow[BillTableHandler.locationGroupIDCol] = groupID;
        }

        private static object getGroupIDForRow()
        {
            // Same rule as CheckLocationGroupAssignment, but returns the value for a command
            // parameter instead of writing it into a row.
            int groupID = 0;
            groupID = AppointmentLocationGroup.LocationGroupLocalSetting.LoadDefaultLocationsGroupSettings().DefaultLocationGroupID;
            if (groupID == 0)
                return DBNull.Value;

            return groupID;
        }


        /// <summary>
        /// 1) il tipo di fattura deve essere determinato dai parametri della clientProfile, 2) i parametri disponibili sono nell'enumerativo
        /// </summary>
        public PaymentMethodType GetPaymentMethodForClient(BillingClient client)
        {
            // Precedence: no client uses the options' default; a negative client setting gives
            // Money; a nonzero one is used as is; 0 falls back to the client's earlier bills.
            // Example: client setting 0 and earlier bills with tipoPagamento 1 and 3 give 3.
            PaymentMethodType payment = PaymentMethodType.Money;

            if (client == null)
            {
                payment = billingControl.Options.DefaultPaymentMethod;
            }
            else
            {
                // il driver costruisce il client senza query specifica e pertanto il parametro è nullable
                if (client.DefaultPaymentMethod < 0)
                    payment = PaymentMethodType.Money;
                else if (client.DefaultPaymentMethod != 0)
                    payment = (PaymentMethodType)client.DefaultPaymentMethod;
                else
                    payment = GetPaymentFromClientBillsAndPrestaions(client);
            }



            // A negative result from any branch is replaced by Money.
            if (payment >= 0)
                return payment;
            return PaymentMethodType.Money;
        }

        /// <summary>
        /// prove a leggere il tipo di pagamento dalle fatture del cliente, se fallisce usa il default
        /// </summary>
        private PaymentMethodType GetPaymentFromClientBillsAndPrestaions(BillingClient client)
        {
            // Takes the highest payment method number among the client's bills, not the most
            // recent one.
            SqlCommand command = new SqlCommand("SELECT MAX(tipoPagamento) as 'manydue' FROM bills WHERE idCliente = @idCliente", connection);

            // The connection is opened without checking its state and closed afterwards only if it
            // was closed before.
            ConnectionState oldState = connection.State; connection.Open();

            SqlParameter param = command.Parameters.AddWithValue("@idCliente", client.ID);
            Object o = command.ExecuteScalar(); command.Dispose();
            if (oldState == ConnectionState.Closed)
                connection.Close();

            // A client without bills makes MAX return NULL, which maps to the options' default
            // method.
            if (o == null || o == DBNull.Value)
                return billingControl.Options.DefaultPaymentMethod;

            return (PaymentMethodType)((int)o);
        }

        public virtual void DeleteBill(Bill bill)
        {
            // La cancellazione degli item viene delegata a SQL Server (a causa della quasi assenza di valori logici per ON UPDATE)

            try
            {
                // The bill row is loaded by ID first, so it is in the cache to be marked deleted
                // even if no earlier lookup loaded it; the adapter's DELETE then removes it by ID.
                billsDataAdapter.SelectCommand = billsSelectByID;
                billsSelectByID.Parameters["@ID"].Value = bill.ID;
                Int32 retcode = billsDataAdapter.Fill(billsTable);

                DataRow[] selRows = billsTable.Select(String.Format("ID = {0}", bill.ID));
                if (selRows.Length > 0)
                {
                    selRows[0].Delete();
                }

                // Only the bill row is sent from here; item rows of the bill already cached stay
                // in billItemsTable.
                CommitBillsOnly();

                if (BillDeleted != null)
                    BillDeleted(bill.ID);

                // The log records the codes of the deleted items joined with ';', e.g. codes A and
                // B give A;B;.
                string logItemsStr = "";
                foreach (BillItem item in bill.Items)
                {
                    logItemsStr += item.Code + ';';
                }
                ((IDatabaseLogger)mainDB).LogAction(Brividor.GenericDatabaseLibrary.AppSection.Bills, Brividor.GenericDatabaseLibrary.Action.Delete, mainDB.CurrentDoctor.DoctorIndex, bill.Date, bill.Number, bill.ClientFullName, logItemsStr);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
            }
        }

        // ===============  client management ===============


        public virtual BillingClient GetClient(int id)
        {
            try
            {
                // Errors from the supplier are reported through the main database and turned into
                // a null result.
                return billingClientSupplier.GetBillingClient(id);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return null;
            }
        }

        public virtual BillingClient FindClient(string surname, string name, DateTime? birthDate)
        {
            BillingClient client = null;

            // With a birth date the search is limited to that date, start and end equal, and the
            // first match is returned without asking; without one, a chooser dialog lists every
            // match, even a single one, and cancelling gives null. No match shows a warning and
            // returns null.
            FindClientData data = new FindClientData();
            data.surname = surname;
            data.name = name;
            if (birthDate.HasValue)
            {
                data.birthDateStart = birthDate;
                data.birthDateEnd = birthDate;
                data.birthDateYear = true;
            }
            List<Client> clientResults = billingClientSupplier.FindBaseClients(data);

            if (clientResults.Count == 0)
            {
                MessageBox.Show(MultiLanguageStrings.ClientNotFoundString, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            if (birthDate != null)
                return billingClientSupplier.GetBillingClient(clientResults[0].ID); ;

            ClientChoiceDialog dialog = new ClientChoiceDialog();
            dialog.Clients = clientResults;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                client = billingClientSupplier.GetBillingClient(dialog.SelectedClientID);
            }

            dialog.Dispose();
            return client;
        }

        public BillingClient GetClientFromFullName(string fullName)
        {
            BillingClient client = null;

            // Searches by full name: no match warns and returns null, exactly one match is
            // returned directly, several open the chooser dialog.
            FindClientData data = new FindClientData();
            data.FullName = fullName;

            List<Client> clientResults = billingClientSupplier.FindBaseClients(data);
            if (clientResults.Count == 0)
            {
                DialogResult tres = MessageBox.Show(MultiLanguageStrings.ClientNotFoundString, fullName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            if (clientResults.Count == 1)
                return billingClientSupplier.GetBillingClient(clientResults[0].ID); ;

            ClientChoiceDialog dialog = new ClientChoiceDialog();
            dialog.Clients = clientResults;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                client = billingClientSupplier.GetBillingClient(dialog.SelectedClientID);
            }

            dialog.Dispose();
            return client;
        }

        public bool CreatePatient(Patient newClient)
        {
            // Delegates patient creation to the billing client supplier and returns its result.
            return billingClientSupplier.CreatePatient(newClient);
        }
        #region tasks

        public Prestation FindTaskByName(string descrizione)
        {
            // Looks up a prestation by description for the main database's current doctor.
            return mainDB.PrestationsSupplier.FindPrestationByName(descrizione, mainDB.CurrentDoctor.DoctorIndex);
        }

        #endregion

        public virtual void FindBillsRequest(BillFindData data)
        {
            #region job creation and assignment

            // ignora la richiesta se una ricerca è in corso
            if (backWorker.IsBusy)
                return;

            // A request made while a search runs is dropped, not queued. DoWork is attached here
            // and detached by FindBillsRequestWorker, so one handler is attached per run; results
            // come back through WorkerCompleted, which also ends the busy indicator started below.
            backWorker.DoWork += new DoWorkEventHandler(FindBillsRequestWorker);
            FindBillsJobRequest jobData = new FindBillsJobRequest();
            jobData.type = JobType.FindBills;
            jobData.billFindData = data;

            mainDB.BusyProcessingDataStart(MultiLanguageStrings.SearchingBillsString, 4000);
            backWorker.RunWorkerAsync(jobData);

            #endregion
        }

        public virtual List<Bill> FindBillsSynchronous(BillFindData data)
        {
            // Runs the same search on the calling thread and returns the list instead of passing
            // it to billingControl.
            return FindBillsHelper(data);
        }
        #region numero fattura; non fa vera ricerca ma calcola il max

        public virtual int GetProgressiveBillNumberInYear(int year, BillType billType)
        {
            // Returns the next number of the year for the type: the largest numero in [1 January
            // year, 1 January year+1) plus one, so a maximum of 41 gives 42. With no bills MAX is
            // NULL, the int cast throws and the inner catch yields 1; a connection error is
            // reported and also yields 1.
            int result = 0;
            DateTime start = new DateTime(year, 1, 1), end = new DateTime(year + 1, 1, 1);
            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;

            command.CommandText = String.Format("SELECT MAX(numero) FROM {0} WHERE ('{1:yyyy-MM-dd}' <= [data] AND [data] < '{2:yyyy-MM-dd}') AND tipo = {3}", billsTableName, start, end, (int)billType);
            try
            {
                connection.Open();
                try
                {
                    result = (int)command.ExecuteScalar();
                }
                catch
                {
                    result = 0;
                }
            }
            catch (Exception ex) { mainDB.DataExceptionCaught(ex); }
            finally { connection.Close(); }

            return result + 1;
        }

        public virtual int CreateProgressiveBillNumberInYear(int year, BillType billType)
        {
            // Same query and result as GetProgressiveBillNumberInYear; nothing is inserted or
            // reserved here, so two callers can receive the same number.
            int result = 0;
            DateTime start = new DateTime(year, 1, 1), end = new DateTime(year + 1, 1, 1);
            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;

            command.CommandText = String.Format("SELECT MAX(numero) FROM {0} WHERE ('{1:yyyy-MM-dd}' <= [data] AND [data] < '{2:yyyy-MM-dd}') AND tipo = {3}", billsTableName, start, end, (int)billType);
            try
            {
                connection.Open();
                try
                {
                    result = (int)command.ExecuteScalar();
                }
                catch
                {
                    result = 0;
                }
            }
            catch (Exception ex) { mainDB.DataExceptionCaught(ex); }
            finally { connection.Close(); }

            return result + 1;
        }

        #endregion

        public virtual BillItem CreateBillItem(int billID)
        {
            // Creates an empty item row (quantity 1, zero prices and VAT) for the given bill,
            // sends only the items table and returns a BillItem carrying the key the insert wrote
            // back into itemIDCol.
            DataRow newRow = billItemsTable.NewRow();
            newRow[BillItemsTableHandler.doctorIndexCol] = billsTableIndex;
            newRow[BillItemsTableHandler.IDCol] = billID;
            newRow[BillItemsTableHandler.descriptionCol] = "";
            newRow[BillItemsTableHandler.quantityCol] = 1;
            newRow[BillItemsTableHandler.unitPriceCol] = 0;
            newRow[BillItemsTableHandler.amountCol] = 0;
            newRow[BillItemsTableHandler.vatPercentCol] = 0;
            newRow[BillItemsTableHandler.amountPlusVatCol] = 0;
            billItemsTable.Rows.Add(newRow);
            try
            {
                bool ret = CommitBillItemsOnly();
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return null;
            }
            return new BillItem(billsTableIndex) { ID = (int)newRow[BillItemsTableHandler.itemIDCol], BillID = billID, Quantity = 1 };
        }

        public virtual bool CreateBillItem(BillItem item)
        {
            // Inserts a filled item for item.BillID; when the commit succeeds, the generated key
            // is copied back into item.ID.
            DataRow newRow = billItemsTable.NewRow();
            newRow[BillItemsTableHandler.doctorIndexCol] = item.DoctorIndex;
            newRow[BillItemsTableHandler.IDCol] = item.BillID;
            newRow[BillItemsTableHandler.codeCol] = item.Code;
            newRow[BillItemsTableHandler.discountedPriceIDCol] = item.DiscountedPriceID;
            newRow[BillItemsTableHandler.discountedPriceCompanyIDCol] = item.DiscountedPriceCompanyID;
            newRow[BillItemsTableHandler.descriptionCol] = item.Description;
            newRow[BillItemsTableHandler.quantityCol] = item.Quantity;
            newRow[BillItemsTableHandler.unitPriceCol] = item.UnitPrice;
            newRow[BillItemsTableHandler.amountCol] = item.Amount;
            newRow[BillItemsTableHandler.vatPercentCol] = item.VatPercent;
            newRow[BillItemsTableHandler.amountPlusVatCol] = item.AmountPlusVat;
            billItemsTable.Rows.Add(newRow);
            try
            {
                bool ret = CommitBillItemsOnly();
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            item.ID = (int)newRow[BillItemsTableHandler.itemIDCol];
            return true;
        }

        public virtual bool CommitToDatabase()
        {
            // Bills are sent before items. DatabaseModified fires once if either adapter changed
            // at least one row, and any exception is reported and makes the result false.
            try
            {
                bool successful = false;
                if (billsDataAdapter.Update(billsTable) > 0)
                    successful = true;

                if (billItemsDataAdapter.Update(billItemsTable) > 0)
                    successful = true;

                if (successful && DatabaseModified != null)
                    DatabaseModified(Brividor.GenericDatabaseLibrary.DoctorTables.BillsTable, billsTableIndex);
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            return true;
        }

        public virtual List<Bill> GetSingleBillWithoutItems(int number, int year, BillType billType)
        {
            // Finds the bills with one number in one year and type without loading their items.
            // billsTable is filled through billsSelect and then filtered, because the cache may
            // also hold rows loaded earlier; no match returns null rather than an empty list, and
            // so does an error.
            BillFindData data = new BillFindData
            {
                SingleTypeFind = billType,
                dateLow = new DateTime(year, 1, 1),
                dateHigh = new DateTime(year + 1, 1, 1),
                numberLow = number,
                numberHigh = number
            };

            billsDataAdapter.SelectCommand = billsSelect;
            billsSelect.Parameters["@dateLow"].Value = data.dateLow;
            billsSelect.Parameters["@dateHigh"].Value = data.dateHigh;
            billsSelect.Parameters["@numberLow"].Value = data.numberLow;
            billsSelect.Parameters["@numberHigh"].Value = data.numberHigh;
            billsSelect.Parameters["@minTotal"].Value = data.minFinalTotal;
            billsSelect.Parameters["@maxTotal"].Value = data.maxFinalTotal;
            billsSelect.Parameters["@tipo"].Value = (int)billType;

            // la tabella in memoria contiene anche righe caricate in precedenza, pertanto qui si rifiltra

            List<Bill> billFound = new List<Bill>();
            try
            {
                Int32 count = billsDataAdapter.Fill(billsTable);


                // The cache filter repeats the date and number bounds in DataTable expression
                // syntax. Example: number 12 in 2021 gives data >= '2021-01-01' AND data <
                // '2022-01-01' AND numero >= 12 AND numero <= 12.
                string expression = String.Format("data >= '{0:yyyy-MM-dd}' AND data < '{1:yyyy-MM-dd}' AND numero >= {2} AND numero <= {3}",
                    data.dateLow, data.dateHigh, data.numberLow, data.numberHigh);

                DataRow[] billRows = billsTable.Select(expression);
                if (billRows.Length == 0)
                    return null;



                foreach (DataRow billRow in billRows)
                {
                    Bill newBill = GetBillFromRow(billRow);
                    billFound.Add(newBill);
                }

            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return null;
            }

            return billFound;
        }

        /// <summary>
        /// compila tutte le date disponibili per la numerazione richiesta.
        ///  Funziona su columnDate ovvero il cui tipo default è il metodo di ordinamento
        /// </summary>
        public virtual List<DateTime> GetAvailableDateIntervalForNumber(int number, int year, BillType billType)
        {
            #region considere la numerazione precedente (visto che non sappiamo)
            // Returns two dates, the earliest and latest allowed date for a bill with this number,
            // taken from its neighbours in numbering: the latest date of the largest number not
            // above number and the latest date of the smallest number above it. Example: bill 5 on
            // 3 March and bill 8 on 10 March give [3 March, 10 March] for number 6.
            int minNumberNext = 0;
            int maxNumberNext = 0;
            DateTime minDate = DateTime.MinValue;
            DateTime maxDate = DateTime.MaxValue;
            List<DateTime> returnDates = new List<DateTime>();

            // la select peraltro non tiene conto dell'ordinamento
            CommitBillsOnly();

            #region open connection

            try
            {
                // Pending bill changes were committed just before, so the queries see them. If the
                // connection cannot be opened an empty list is returned instead of two dates.
                connection.Open();
            }
            catch (Exception e)
            {
                mainDB.DataExceptionCaught(e);
                connection.Close();
                return returnDates;
            }

            #endregion

            #region estremi del range con numero massimo <= number

            DateTime start = new DateTime(year, 1, 1), end = new DateTime(year + 1, 1, 1);
            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandText = String.Format("SELECT MAX(numero) FROM {0} WHERE numero <= {1} AND ('{2:yyyy-MM-dd}' <= [data] AND [data] < '{3:yyyy-MM-dd}') AND tipo = {4}", billsTableName, number, start, end, (int)billType);
            try
            {
                // Failures of each query, including the InvalidCastException when MAX or MIN finds
                // no rows, are swallowed and leave the previous value in place.
                minNumberNext = (int)command.ExecuteScalar();
            }
            catch
            {
            }
            command.Dispose();

            command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandText = String.Format("SELECT MAX([data]) FROM {0} WHERE numero = {1} AND ('{2:yyyy-MM-dd}' <= [data] AND [data] < '{3:yyyy-MM-dd}') AND tipo = {4}", billsTableName, minNumberNext, start, end, (int)billType);
            try
            {
                minDate = (DateTime)command.ExecuteScalar();
                minDate = minDate.Date;
            }
            catch
            {
            }
            command.Dispose();

            #endregion
            #region estremi del range con numero minimo > number

            command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandText = String.Format("SELECT MIN(numero) FROM {0} WHERE numero > {1} AND ('{2:yyyy-MM-dd}' <= [data] AND [data] < '{3:yyyy-MM-dd}') AND tipo = {4}", billsTableName, number, start, end, (int)billType);
            try
            {
                maxNumberNext = (int)command.ExecuteScalar();
            }
            catch
            {
            }
            command.Dispose();

            command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandText = String.Format("SELECT MAX([data]) FROM {0} WHERE numero = {1} AND ('{2:yyyy-MM-dd}' <= [data] AND [data] < '{3:yyyy-MM-dd}') AND tipo = {4}", billsTableName, maxNumberNext, start, end, (int)billType);
            try
            {
                maxDate = (DateTime)command.ExecuteScalar();
                maxDate = maxDate.Date;
            }
            catch
            {
            }
            command.Dispose();



            #endregion

            connection.Close();

            #endregion


            // Missing neighbours fall back to the limits of the year: no earlier number gives 1
            // January, no later number gives 31 December.
            if (minDate == DateTime.MinValue)
                minDate = new DateTime(year, 1, 1);
            if (maxDate == DateTime.MaxValue)
                maxDate = new DateTime(year, 12, 31);

            returnDates.Add(minDate);
            returnDates.Add(maxDate);

            return returnDates;
        }

        public virtual List<int> GetAvailableNumbersForDate(DateTime date, BillType billType)
        {

            #region trova l'intervallo dei numeri precedenti in ordine date

            // la scelta delle date estreme avviene considerando la data della fattura e NON il n° del record inserito
            int minNumberPrevious;
            int minNumberNext;
            // Lists the numbers a bill dated date can still take without breaking date order:
            // above the largest number dated from 1 January to date and below the smallest number
            // dated after it, minus the numbers already used on or after date.
            List<int> usedNumbers = new List<int>();
            List<int> possibleNumbers = new List<int>();

            date = date.Date;
            // Despite their names, start is the day after date and end is 1 January of its year,
            // while startShort is 31 December.
            DateTime start = date.AddDays(1);
            DateTime end = new DateTime(date.Year, 1, 1);
            DateTime startShort = new DateTime(date.Year, 12, 31);

            // la select peraltro non tiene conto dell'ordinamento
            CommitBillsOnly();


            try
            {
                connection.Open();
            }
            catch (Exception e)
            {
                mainDB.DataExceptionCaught(e);
                connection.Close();
                return possibleNumbers;
            }

            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;

            // Largest number dated from 1 January to date inclusive; with no such bill the NULL
            // result falls into the catch and becomes 0.
            command.CommandText = String.Format("SELECT MAX(numero) FROM {0} WHERE ([data] <= '{1:yyyy-MM-dd}'" +
                " AND '{2:yyyy-MM-dd}' <= [data]) AND tipo = {3}", billsTableName, date, end, (int)billType);
            try
            {
                minNumberPrevious = (int)command.ExecuteScalar();
            }
            catch
            {
                minNumberPrevious = 0;
            }
            command.Dispose();


            command = mainDB.NewSqlCommand();
            command.Connection = connection;

            // Smallest number dated from the day after date to 31 December; 0 when there is none.
            command.CommandText = String.Format("SELECT MIN(numero) FROM {0} WHERE ([data] >= '{1:yyyy-MM-dd}'" +
                " AND '{2:yyyy-MM-dd}' >= [data]) AND tipo = {3}", billsTableName, start, startShort, (int)billType);
            try
            {
                minNumberNext = (int)command.ExecuteScalar();
            }
            catch (Exception)
            {
                minNumberNext = 0;
            }
            command.Dispose();

            #endregion
            #region scorre gli id precedenti in ordine

            command = mainDB.NewSqlCommand();
            command.Connection = connection;

            // Collects the numbers of every bill of this type dated on or after date, later years
            // included; they are removed from the candidates below.
            command.CommandText = String.Format("SELECT numero FROM {0} WHERE [data] >= '{1:yyyy-MM-dd}' AND tipo = {2} ORDER BY  [data]", billsTableName, date, (int)billType);
            SqlDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();
                mainDB.LogMe("reader letto da GetAvailableNumbers");
                while (reader.Read())
                {
                    usedNumbers.Add((int)reader[0]);
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return possibleNumbers;
            }
            finally
            {
                if (reader != null)
                {
                    mainDB.LogMe("Fine Lettura");
                    reader.Close();
                }
                connection.Close();
                command.Dispose();
            }
            // With no later bill the upper bound is open, so a window ending 50 past the highest
            // used number, or past minNumberPrevious, is offered. Example: previous maximum 4 and
            // no later bills give 5 to 53.
            if (minNumberNext == 0)
            {
                if (usedNumbers.Count > 0)
                {
                    usedNumbers.Sort();
                    minNumberNext = usedNumbers[usedNumbers.Count - 1] + 50;
                }
                else
                {
                    minNumberNext = minNumberPrevious + 50;
                }
            }

            #endregion

            // Example: previous maximum 4, next later number 7 and used numbers {7} leave the
            // candidates 5 and 6.
            for (int i = minNumberPrevious + 1; i < minNumberNext; i++)
            {
                possibleNumbers.Add(i);
            }

            foreach (int number in usedNumbers)
            {
                possibleNumbers.Remove(number);
            }

            return possibleNumbers;
        }

        public virtual void CheckCacheLevel()
        {
            // Trims the cache according to the main database's cache level; ClearCache(false)
            // keeps the numbering collections as they are.
            switch (mainDB.CacheLevel)
            {
                case CacheLevel.CacheEverything: break;
                // Item rows are counted against the threshold of each cache level: 10, 50 or 200.
                // Past it, both tables are cleared. NoCache and any unknown level always
                // clear.
                case CacheLevel.Small: if (billItemsTable.Rows.Count >= 10) ClearCache(false); break;
                case CacheLevel.Medium: if (billItemsTable.Rows.Count >= 50) ClearCache(false); break;
                case CacheLevel.Big: if (billItemsTable.Rows.Count >= 200) ClearCache(false); break;
                case CacheLevel.NoCache:
                default: ClearCache(false); break;
            }
        }

        public virtual void ClearCache(bool reloadBillNumberings)
        {
            #region preserva la fattura selezionata

            // The control stores its current bill first, since that bill's rows are about to
            // disappear from the cache.
            billingControl.GetAndStoreCurrentBill();

            #endregion

            billsTable.Clear();
            billItemsTable.Clear();

            // true also reruns LoadBillNumberingConfig, which reads both numbering tables from the
            // database.
            if (reloadBillNumberings)
                LoadBillNumberingConfig();
        }

        public virtual Bill GetBillByID(int billID)
        {
            // Fills billsTable with the single row, refreshing it if already cached, converts it
            // and loads its items; returns null when the ID is not found or an error is reported.
            // The adapter's SelectCommand is set back to billsSelect afterwards, also after an
            // error.
            Bill returnBill = null;

            billsDataAdapter.SelectCommand = billsSelectByID;
            billsSelectByID.Parameters["@ID"].Value = billID;

            try
            {
                Int32 retCode = billsDataAdapter.Fill(billsTable);
                DataRow[] pickedBill = billsTable.Select(String.Format("ID = {0}", billID));

                if (pickedBill.Length != 0)
                {
                    returnBill = GetBillFromRow(pickedBill[0]);
                    AddItemsToBill(returnBill, false);
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
            }
            billsDataAdapter.SelectCommand = billsSelect;
            return returnBill;
        }

        /// <summary>
        /// carica tutte le voci delle fatture selezionate dalla base
        /// </summary>
        /// <param name="ids"></param>
        private void LoadBillItemsForBills(List<int> ids)
        {
            // Loads the items of many bills with one query into billItemsTable; an empty list runs
            // nothing.
            if (ids.Count == 0)
                return;

            // Example: IDs 3, 8 and 15 become the text 3,8,15 inside the IN clause.
            string idArray = String.Join(",", Array.ConvertAll<int, string>(ids.ToArray(), Convert.ToString));


            billItemsDataAdapter.SelectCommand = new SqlCommand
                (String.Format("SELECT * FROM billItems WHERE idFattura IN ({0})", idArray));
            billItemsDataAdapter.SelectCommand.Connection = connection;
            billItemsDataAdapter.Fill(billItemsTable);
            billItemsDataAdapter.SelectCommand.Dispose();
            // The temporary command is disposed and the default item select restored, so later
            // AddItemsToBill calls use billItemsSelectAll again.
            billItemsDataAdapter.SelectCommand = billItemsSelectAll; 
        }

        private void AddItemsToBill(Bill bill, bool fromBillsSearchList = false)
        {
            // With fromBillsSearchList false the bill's items are fetched first; with true the
            // caller has already loaded them. Either way the cached rows of the bill are converted
            // and appended to bill.Items, which is not cleared, so calling this twice on one Bill
            // lists its items twice.
            if (fromBillsSearchList == false)
            {
                billItemsDataAdapter.SelectCommand = billItemsSelectAll;
                billItemsSelectAll.Parameters["@ID"].Value = bill.ID;
                Int32 retCode = billItemsDataAdapter.Fill(billItemsTable);
            }
            foreach (DataRow row in billItemsTable.Select(String.Format("idFattura = {0}", bill.ID)))
            {
                BillItem newItem = GetBillItemFromRow(row);
                bill.Items.Add(newItem);
            }
        }

        private BillItem GetBillItemFromRow(DataRow row)
        {
            // The row's doctor index goes into the BillItem constructor; code and unit name may be
            // NULL and then become null.
            BillItem newBillItem = new BillItem((int)row[BillItemsTableHandler.doctorIndexCol]);

            newBillItem.ID = (int)row[BillItemsTableHandler.itemIDCol];
            newBillItem.BillID = (int)row[BillItemsTableHandler.IDCol];
            newBillItem.Code = (string)GetNullableTypeFromDB(row[BillItemsTableHandler.codeCol]);
            newBillItem.Description = (string)row[BillItemsTableHandler.descriptionCol];
            newBillItem.UnitName = (string)GetNullableTypeFromDB(row[BillItemsTableHandler.unitNameCol]);
            newBillItem.Quantity = (double)row[BillItemsTableHandler.quantityCol];
            newBillItem.UnitPrice = (double)row[BillItemsTableHandler.unitPriceCol];
            newBillItem.Amount = (double)row[BillItemsTableHandler.amountCol];
            newBillItem.VatPercent = (double)row[BillItemsTableHandler.vatPercentCol];
            newBillItem.AmountPlusVat = (double)row[BillItemsTableHandler.amountPlusVatCol];

            // 0 or NULL means no discounted price; otherwise the price is loaded through the
            // prestations supplier, one call per item.
            int prestIDlist = (int)GetNullableNumberFromDB(row[BillItemsTableHandler.discountedPriceIDCol]);
            if (prestIDlist != 0)
                newBillItem.DiscountedPrice = billingControl.PrestationsSupplier.LoadDiscountedPriceFromID(prestIDlist, null, true);

            int prestCompanyIDlist = (int)GetNullableNumberFromDB(row[BillItemsTableHandler.discountedPriceCompanyIDCol]);
            if (prestCompanyIDlist != 0)
                newBillItem.DiscountedPriceCompany = billingClientSupplier.GetBaseClient(prestCompanyIDlist, false);


            return newBillItem;
        }


        public IMainDatabase MainDB
        {
            get { return mainDB; }
        }

        public virtual Dictionary<string, string> GetBillItemsCodes()
        {
            // Commits pending changes, then maps each item code to the idPrestazioneListino of the
            // first row read with that code; rows without a code are skipped.
            Dictionary<string, string> returnDictionary = new Dictionary<string, string>();
            CommitToDatabase();
            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;
            command.CommandText = String.Format("SELECT [codice], [idPrestazioneListino] FROM {0}", billItemsTableName);
            SqlDataReader reader = null;
            try
            {
                connection.Open();
                reader = command.ExecuteReader();

                while (reader.Read())
                {
                    if (reader[0] != DBNull.Value)
                    {
                        string code = (string)reader[0];
                        if (!returnDictionary.ContainsKey(code))
                        {
                            returnDictionary.Add(code, (string)reader[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
            }
            finally
            {
                if (reader != null)
                    reader.Dispose();
                connection.Close();
            }
            return returnDictionary;
        }

        public virtual List<int> CheckMissingOrEmpty(DateTime dateTime, BillType billType, int max)
        {
            // Collects the free numbers below max from GetAvailableNumbersForDate, then adds the
            // numbers below max of bills in the same year that have no items at all, in number
            // order.
            List<int> result = new List<int>();

            foreach (int number in GetAvailableNumbersForDate(dateTime, billType))
            {
                if (number < max)
                    result.Add(number);
            }

            SqlDataReader reader = null;
            SqlCommand command = null;
            try
            {
                command = new SqlCommand(String.Format("SELECT numero FROM {0} WHERE YEAR(data) = YEAR(@data) AND numero < @max " +
                    "AND ID NOT IN (SELECT idFattura FROM billItems) ORDER BY numero", billsTableName), connection);
                SqlParameter dateParameter = command.Parameters.AddWithValue("@data", dateTime.Date);
                SqlParameter maxParameter = command.Parameters.AddWithValue("@max", max);

                connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    result.Add((int)reader["numero"]);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user in a message box instead of going to the main
                // database; the numbers gathered so far are still returned.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (reader != null)
                    reader.Close();
                connection.Close();
            }
            return result;
        }

        public int BillsTableIndex
        {
            get { return billsTableIndex; }
        }

        public List<Patient> LoadFullPatients(List<Bill> bills)
        {
            // Distinct non-zero client IDs are collected, so a client with several bills is loaded
            // once and bills without a client are ignored.
            List<int> clientIDs = new List<int>();
            foreach (Bill bill in bills)
            {
                if (bill.ClientID != 0)
                {
                    if (!clientIDs.Contains(bill.ClientID))
                        clientIDs.Add(bill.ClientID);
                }
            }
            return billingClientSupplier.LoadPatients(clientIDs);
        }

        #region Common Bill Helpers

        /// <summary>
        /// Searches the bills: every criterion of data that is set narrows the search. The bills
        /// come with their items, ordered by date and number, and their rows join the cache so
        /// that they can be modified. referralIDs and amountLow/amountHigh are not looked at.
        /// </summary>
        protected List<Bill> FindBillsHelper(BillFindData data)
        {
            // Each selected kind adds its BillType number to the IN list; with none selected no
            // query runs and the list comes back empty.
            List<Bill> foundBills = new List<Bill>();

            List<string> types = new List<string>();
            if (data.findBills)
                types.Add(((int)BillType.Bill).ToString());
            if (data.findRefunds)
                types.Add(((int)BillType.Refund).ToString());
            if (data.findEstimates)
                types.Add(((int)BillType.Estimate).ToString());
            if (data.findAdvances)
                types.Add(((int)BillType.AdvanceReceipt).ToString());
            if (types.Count == 0)
                return foundBills;

            SqlCommand command = mainDB.NewSqlCommand();
            command.Connection = connection;
            string sql = String.Format("SELECT * FROM {0} WHERE tipo IN ({1}) AND data >= @dateLow AND data <= @dateHigh " +
                "AND numero >= @numberLow AND numero <= @numberHigh", billsTableName, String.Join(",", types.ToArray()));
            command.Parameters.AddWithValue("@dateLow", data.dateLow);
            command.Parameters.AddWithValue("@dateHigh", data.dateHigh);
            command.Parameters.AddWithValue("@numberLow", data.numberLow);
            command.Parameters.AddWithValue("@numberHigh", data.numberHigh);
            // Single.MinValue and Single.MaxValue mean no limit on the final total, which is held
            // in the sospeso column.
            if (data.minFinalTotal != Single.MinValue)
            {
                sql += " AND sospeso >= @minTotal";
                command.Parameters.AddWithValue("@minTotal", data.minFinalTotal);
            }
            if (data.maxFinalTotal != Single.MaxValue)
            {
                sql += " AND sospeso <= @maxTotal";
                command.Parameters.AddWithValue("@maxTotal", data.maxFinalTotal);
            }
            if (data.locationGroupID.HasValue)
            {
                sql += " AND idSede = @idSede";
                command.Parameters.AddWithValue("@idSede", data.locationGroupID.Value);
            }
            if (data.clientID != 0)
            {
                sql += " AND idCliente = @idCliente";
                command.Parameters.AddWithValue("@idCliente", data.clientID);
            }
            if (!String.IsNullOrEmpty(data.surname))
            {
                sql += " AND cognome LIKE @cognome";
                // Surname and name match anywhere in the stored value: surname ross becomes LIKE
                // '%ross%'.
                command.Parameters.AddWithValue("@cognome", "%" + data.surname + "%");
            }
            if (!String.IsNullOrEmpty(data.name))
            {
                sql += " AND nome LIKE @nome";
                command.Parameters.AddWithValue("@nome", "%" + data.name + "%");
            }
            if (data.paid.HasValue)
            {
                sql += " AND pagato = @pagato";
                command.Parameters.AddWithValue("@pagato", data.paid.Value);
            }
            if (data.advancePaid.HasValue)
            {
                // advancePaid true needs a positive acconto, false accepts NULL or 0.
                sql += data.advancePaid.Value ? " AND acconto > 0" : " AND (acconto IS NULL OR acconto = 0)";
            }
            // The SQL date limits act as the values meaning unset for the payment due date range.
            if (data.paymentDateLow != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
            {
                sql += " AND dataScadenzaPagamento >= @paymentDateLow";
                command.Parameters.AddWithValue("@paymentDateLow", data.paymentDateLow);
            }
            if (data.paymentDateHigh != System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
            {
                sql += " AND dataScadenzaPagamento <= @paymentDateHigh";
                command.Parameters.AddWithValue("@paymentDateHigh", data.paymentDateHigh);
            }
            if (data.paymentMethod.HasValue)
            {
                sql += " AND tipoPagamento = @tipoPagamento";
                command.Parameters.AddWithValue("@tipoPagamento", data.paymentMethod.Value);
            }
            if (!String.IsNullOrEmpty(data.formatPresetName))
            {
                sql += " AND rigaPreimpostata = @rigaPreimpostata";
                command.Parameters.AddWithValue("@rigaPreimpostata", data.formatPresetName);
            }
            if (data.taskCodes != null && data.taskCodes.Count > 0)
            {
                // A bill matches when one of its items has one of the codes.
                List<string> codeParameters = new List<string>();
                for (int i = 0; i < data.taskCodes.Count; i++)
                {
                    codeParameters.Add("@code" + i);
                    command.Parameters.AddWithValue("@code" + i, data.taskCodes[i]);
                }
                sql += String.Format(" AND ID IN (SELECT idFattura FROM {0} WHERE codice IN ({1}))",
                    billItemsTableName, String.Join(",", codeParameters.ToArray()));
            }
            command.CommandText = sql + " ORDER BY data, numero";

            try
            {
                // The search fills a clone of billsTable, so the result holds only matching rows,
                // then merges them into the cache, adding new rows and refreshing cached ones by
                // key so they can be modified later.
                DataTable foundTable = billsTable.Clone();
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(foundTable);
                }
                billsTable.Merge(foundTable);

                List<int> ids = new List<int>();
                foreach (DataRow row in foundTable.Rows)
                {
                    Bill bill = GetBillFromRow(row);
                    foundBills.Add(bill);
                    ids.Add(bill.ID);
                }
                // All items come from one query; AddItemsToBill with true then only reads them
                // from the cache.
                LoadBillItemsForBills(ids);
                foreach (Bill bill in foundBills)
                    AddItemsToBill(bill, true);
            }
            catch (Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
            }
            finally
            {
                command.Dispose();
            }
            return foundBills;
        }

        protected void FindBillsRequestWorker(object sender, DoWorkEventArgs e)
        {
            // Detaches itself so that the next FindBillsRequest can attach the handler again
            // without handlers piling up.
            backWorker.DoWork -= new DoWorkEventHandler(FindBillsRequestWorker);

            // The job's fields are typed object and are cast back here and in WorkerCompleted.
            FindBillsJobRequest job = e.Argument as FindBillsJobRequest;
            BillFindData data = job.billFindData as BillFindData;

            List<Bill> returnList = FindBillsHelper(data);
            job.bills = returnList;

            e.Result = job;
        }

        protected void WorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the context that called RunWorkerAsync. The busy indicator is ended before
            // any check, so cancelled or failed searches still clear it.
            mainDB.BusyProcessingDataEnd(null);
            if (e.Cancelled == true)
            {
                return;
            }
            if (e.Error != null)
            {
                mainDB.DataExceptionCaught(e.Error);
                return;
            }

            // Reached only without error, so e.Result is the job set by FindBillsRequestWorker.
            FindBillsJobRequest job = e.Result as FindBillsJobRequest;

            if (job.type == JobType.FindBills)
            {
                List<Bill> resultBills = job.bills as List<Bill>;

                billingControl.BillsFoundResponse(resultBills);
            }
        }

        protected bool CommitBillsOnly()
        {
            // Sends only the bills table; exceptions are reported through the main database and
            // turned into false.
            try
            {
                if (billsDataAdapter.Update(billsTable) > 0)
                {
                    if (DatabaseModified != null)
                        DatabaseModified(Brividor.GenericDatabaseLibrary.DoctorTables.BillsTable, billsTableIndex);
                }
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            return true;
        }

        protected bool CommitBillItemsOnly()
        {
            try
            {
                // Item changes are also reported under DoctorTables.BillsTable, together with the
                // current index.
                if (billItemsDataAdapter.Update(billItemsTable) > 0)
                {
                    if (DatabaseModified != null)
                        DatabaseModified(Brividor.GenericDatabaseLibrary.DoctorTables.BillsTable, billsTableIndex);
                }
            }
            catch (System.Exception ex)
            {
                mainDB.DataExceptionCaught(ex);
                return false;
            }
            return true;
        }

        protected Bill GetBillFromRow(DataRow row)
        {
            // Builds a Bill from a bills row: columns that may be NULL go through the helpers
            // below, while the others are cast directly and need a value.
            Bill returnBill = new Bill((int)row[BillTableHandler.doctorIndexCol]);
            returnBill.ID = (int)row[BillTableHandler.IDCol];
            returnBill.Date = (DateTime)row[BillTableHandler.dateCol];
            returnBill.Number = (int)row[BillTableHandler.numberCol];
            returnBill.LocationGroupID = DataRowHelper.GetNullableIntOrZeroFromDB(row[BillTableHandler.locationGroupIDCol]);
            returnBill.Suffix = (string)GetNullableTypeFromDB(row[BillTableHandler.suffixCol]);
            // An empty stored suffix takes the options' suffix when that suffix contains the
            // bill's year and the year is 2014 or later. Example: options suffix /2016 fills in a
            // bill of 2016 but not one of 2015.
            if (String.IsNullOrEmpty(returnBill.Suffix) == true)
            {
                if (String.IsNullOrEmpty(billingControl.Options.BillNumberSuffix) == false)
                {
                    if (billingControl.Options.BillNumberSuffix.Contains(returnBill.Date.Year.ToString()))
                    {
                        if (returnBill.Date.Year >= 2014)
                        {
                            returnBill.Suffix = billingControl.Options.BillNumberSuffix;
                        }
                    }
                }
            }
            returnBill.ClientID = (int)row[BillTableHandler.clientIDCol];
            returnBill.ClientSurname = (string)row[BillTableHandler.clientSurnameCol];
            returnBill.ClientName = (string)row[BillTableHandler.clientNameCol];
            returnBill.ClientNotes = (string)GetNullableTypeFromDB(row[BillTableHandler.clientNotesCol]);
            returnBill.ClientBirthDate = (DateTime)row[BillTableHandler.clientBirthDateCol];
            string billingAddress = (string)GetNullableTypeFromDB(row[BillTableHandler.clientAddressCol]);
            // An address containing '#' is kept whole as the legacy address, and the postal code,
            // city and province columns are then not read.
            if (billingAddress != null && billingAddress.Contains("#")) // The rule for now..
                returnBill.ClientLegacyAddress = billingAddress;
            else
            {
                returnBill.ClientAddress = billingAddress;
                returnBill.ClientPostalCode = (string)GetNullableTypeFromDB(row[BillTableHandler.clientPostalCodeCol]);
                returnBill.ClientCity = (string)GetNullableTypeFromDB(row[BillTableHandler.clientCityCol]);
                returnBill.ClientProvince = (string)GetNullableTypeFromDB(row[BillTableHandler.clientProvinceCol]);
            }

            returnBill.ClientTaxIDNumber = (string)GetNullableTypeFromDB(row[BillTableHandler.clientTaxIDNumberCol]);
            returnBill.ClientTaxIDNumber2 = (string)GetNullableTypeFromDB(row[BillTableHandler.clientTaxIDNumber2Col]);
            returnBill.ClientIsSociety = (bool)row[BillTableHandler.clientIsSocietyCol];
            if ((bool)row[BillTableHandler.clientTaxIDCol] == true)
                returnBill.ClientTaxIDType = TaxIDType.Personal;
            else
                returnBill.ClientTaxIDType = TaxIDType.Professional;
            // NULL leaves TotalRows as the Bill constructor set it.
            if (row[BillTableHandler.totalRowsCol] != System.DBNull.Value)
            {
                returnBill.TotalRows = (List<TotalRow>)Brividor.VelriTra.Serialization.SerializationHelper.Deserialize((byte[])row[BillTableHandler.totalRowsCol]);
            }

            returnBill.FormatPresetName = (string)GetNullableTypeFromDB(row[BillTableHandler.formatPresetNameCol]);
            returnBill.Type = (BillType)((int)row[BillTableHandler.typeCol]);
            returnBill.IDRef = (int)row[BillTableHandler.referenceIDCol];

            returnBill.FirstTotal = (Double)row[BillTableHandler.totalSuspendedCol];
            returnBill.FinalTotal = (Double)row[BillTableHandler.suspendedCol];
            returnBill.Paid = (bool)row[BillTableHandler.paidCol];

            // A NULL advance payment reads as 0.
            if (row[BillTableHandler.AdvancedPaymentCol] == DBNull.Value)
            {
                returnBill.AdvancedPayment = 0;
            }
            else
            {
                returnBill.AdvancedPayment = (double)row[BillTableHandler.AdvancedPaymentCol];
            }


            // NULL or negative payment methods read as 0, for both method columns.
            if (row[BillTableHandler.paymentMethodCol] != DBNull.Value)
            {
                returnBill.PaymentMethod = (int)row[BillTableHandler.paymentMethodCol];
                if (returnBill.PaymentMethod < 0)
                    returnBill.PaymentMethod = 0;
            }
            else
            {
                returnBill.PaymentMethod = 0;
            }


            if (row[BillTableHandler.advancePaymentMethodCol] != DBNull.Value)
            {
                returnBill.AdvancePaymentMethod = (int)row[BillTableHandler.advancePaymentMethodCol];
                if (returnBill.AdvancePaymentMethod < 0)
                    returnBill.AdvancePaymentMethod = 0;
            }
            else
            {
                returnBill.AdvancePaymentMethod = 0;
            }

            returnBill.DueID = GetNullableIntFromDB(row[BillTableHandler.importIDCol]);
            // The tassa column is read by its literal name, not through BillTableHandler.
            returnBill.DueTotalAmount = GetNullableIntFromDB(row["tassa"]);

            returnBill.PaymentCode = (string)GetNullableTypeFromDB(row[BillTableHandler.paymentMethodConfigCol]);
            if (row[BillTableHandler.dueDateCol] != DBNull.Value)
            {
                returnBill.PaymentDate = (DateTime)row[BillTableHandler.dueDateCol];
            }
            else
            {
                returnBill.PaymentDate = null;
            }

            return returnBill;
        }

        protected object GetNullableTypeFromDB(object dbObject)
        {
            // Maps DBNull to null for reference-typed columns, so the caller's cast to string
            // succeeds.
            if (dbObject == System.DBNull.Value)
                return null;
            return dbObject;
        }

        protected object GetNullableNumberFromDB(object dbObject)
        {
            // Returns a boxed int 0 for DBNull and the value unchanged otherwise; callers cast the
            // result to int.
            if (dbObject == System.DBNull.Value)
                return 0;
            return dbObject;
        }

        protected int GetNullableIntFromDB(object dbObject)
        {
            // Same as GetNullableNumberFromDB but already unboxed; used for DueID and
            // DueTotalAmount.
            if (dbObject == System.DBNull.Value)
                return 0;
            return (int)dbObject;
        }

        public static object LoadBinary(object o)
        {
            // Deserializes a byte array with BinaryFormatter; any other input, such as DBNull, and
            // any deserialization failure give null.
            BinaryFormatter formatter = new BinaryFormatter();

            if (!(o is byte[])) return null;
            MemoryStream stream = new MemoryStream((byte[])o);
            try
            {
                return formatter.Deserialize(stream);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        #endregion






        /// <summary>
        /// [Modif] salva il parametro nel DB a seconda del dottore in oggetto NOTA: il parametro è nullable
        /// </summary>
        public void SaveBillingOptions(BillNumbering billNumbering)
        {
            // Null options save nothing. Otherwise a row for the index is inserted with name and
            // options when missing, and the UPDATE then writes the options in every case, so a new
            // row receives the same bytes twice.
            if (billNumbering.Options == null)
                return;

            byte[] binaryData = SerializeObject(billNumbering.Options);

            SqlCommand command = null;
            // A fresh connection, disposed in finally; this local hides the field of the same
            // name.
            SqlConnection connection = mainDB.CreateNewConnection();
            
            try
            {
                command = mainDB.NewSqlCommand("SELECT billsTableIndex FROM billNumberings WHERE billsTableIndex = @billsTableIndex", connection);
                command.Parameters.Add("@billsTableIndex", System.Data.SqlDbType.Int).Value = billNumbering.BillTableIndex;

                connection.Open();

                // il record è stato precedentemente creato?
                object ret = command.ExecuteScalar();
                command.Dispose();
                if ((ret == null) || (ret == DBNull.Value))
                {
                    command = new SqlCommand("INSERT INTO billNumberings (billsTableIndex, name, binaryOptions) " +
                        "VALUES (@billsTableIndex, @name, @options)", connection);
                    command.Parameters.AddWithValue("@billsTableIndex", billNumbering.BillTableIndex);
                    SqlParameter nameParameter = command.Parameters.AddWithValue("@name", billNumbering.Name);
                    command.Parameters.AddWithValue("@options", SerializeObject(billNumbering.Options));

                    int dummy = command.ExecuteNonQuery();
                    command.Dispose();
                }

                // aggiorna
                command = mainDB.NewSqlCommand("UPDATE billNumberings SET  binaryOptions = @options " +
                    "WHERE billsTableIndex = @billsTableIndex", connection);
                // The options are serialized again here rather than reusing binaryData.
                command.Parameters.AddWithValue("@billsTableIndex", billNumbering.BillTableIndex);

                command.Parameters.AddWithValue("@options", SerializeObject(billNumbering.Options));

                int ret2 = command.ExecuteNonQuery();
                
            }
            catch (System.Exception e)
            {
                throw e;
            }
            finally
            {
                if (connection != null)
                    connection.Dispose();
                if (command != null)
                    command.Dispose(); 
            }
        }

        internal byte[] SerializeObject(object toBeSerialized)
        {
            // Prende in ingresso un oggetto qualisasi e ne restituisce la codifica
            // come array di byte
            // Viene utilizzato per memorizzare oggetti (le istanze della classe Libro tariffe)
            MemoryStream stream = new MemoryStream();
            // Counterpart of LoadBinary: returns the BinaryFormatter bytes of the object, or null
            // when serialization fails.
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                // Serializza
                formatter.Serialize(stream, toBeSerialized);
                // Restituisce il buffer di bytes
                return stream.ToArray();
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
            }
        }

        public string GetUserWhoCreatedBill(int billNumber, DateTime billDate)
        {
            // Reads log entries with tableID '03' for the bill number within the year of billDate,
            // first with actionID '0' and then '1', appending userID and date per row on its own
            // line. A row without a user replaces everything gathered so far with NA or Non
            // disponibile.
            string result = "";
            connection.Open();
            SqlCommand command = new SqlCommand(String.Format("select * from log where tableID = '03' AND actionID = '0' AND IDValue = '{0}' AND YEAR(date) = '{1}'", billNumber, billDate.Year), connection);
            SqlDataReader reader = command.ExecuteReader();



            while (reader.Read())
            {
                if (reader["userID"] == null || reader["userID"] == DBNull.Value) result = "NA";
                else
                {
                    result = result + reader["userID"] + " " + reader["date"] + "\n";
                }
            }
            reader.Close();
            command.Dispose();


            command = new SqlCommand(String.Format("select * from log where tableID = '03' AND actionID = '1' AND IDValue = '{0}' AND YEAR(date) = '{1}'", billNumber, billDate.Year), connection);
            reader = command.ExecuteReader();

            while (reader.Read())
            {
                if (reader["userID"] == null || reader["userID"] == DBNull.Value)
                    result = "Non disponibile";
                else
                {
                    result = result + reader["userID"] + " " + reader["date"] + "\n";
                }
            }
            reader.Close();
            command.Dispose();
            connection.Close();
            return result;
        }

        public virtual int[] GetMinMaxBillingYear()
        {
            // result[0] holds the year of the latest bill date and result[1] the year of the
            // earliest; an empty table gives the current year for both. Database errors close the
            // connection and are rethrown.
            int[] result = new int[2];
            SqlCommand command = mainDB.NewSqlCommand();
            command.CommandText = String.Format("SELECT MIN([data]) FROM {0}", billsTableName);
            command.Connection = connection;

            try
            {
                connection.Open();
                Object o = command.ExecuteScalar();
                if (o is DBNull)
                {
                    result[1] = DateTime.Now.Year;
                }
                else
                {
                    result[1] = ((DateTime)o).Year;
                }

                command = mainDB.NewSqlCommand();
                command.CommandText = String.Format("SELECT MAX([data]) FROM {0}", billsTableName);
                command.Connection = connection;

                o = command.ExecuteScalar();
                if (o is DBNull)
                {
                    result[0] = DateTime.Now.Year;
                }
                else
                {
                    result[0] = ((DateTime)o).Year;
                }

                connection.Close();
            }
            catch (DbException ex)
            {
                if (connection.State == ConnectionState.Open)
                    connection.Close();
                throw ex;
            }
            // ritorna un vettore con l'anno più alto e quello più basso
            return result;
        }

        public virtual List<Bill> GetBillsForRecap(DateTime minDate, DateTime maxDate)
        {
            // Bills and refunds dated within the range, with their items; the other BillFindData
            // fields keep their default values.
            BillFindData findBillData = new BillFindData();
            findBillData.dateLow = minDate;
            findBillData.dateHigh = maxDate;
            findBillData.findBills = true;
            findBillData.findRefunds = true;
            return FindBillsHelper(findBillData);
        }

        public virtual int GetBillCount(DateTime minDate, DateTime maxDate)
        {
            SqlCommand command = mainDB.NewSqlCommand();
            // BETWEEN includes both limits, so bills dated exactly minDate or maxDate are counted.
            command.CommandText = @"SELECT COUNT(ID) FROM " + billsTableName + @" WHERE data BETWEEN @MinDate AND @MaxDate ";
            command.Parameters.AddWithValue("@MinDate", minDate);
            command.Parameters.AddWithValue("@MaxDate", maxDate);
            command.Connection = connection;

            int result = 0;
            try
            {
                connection.Open();
                result = (int)command.ExecuteScalar();
                connection.Close();
            }
            catch (DbException ex)
            {
                if (connection.State == ConnectionState.Open)
                    connection.Close();
                throw ex;
            }
            return result;
        }

        #region protected classes

        /// <summary>
        /// Carries one search from FindBillsRequest through the BackgroundWorker argument and
        /// result to WorkerCompleted.
        /// </summary>
        private class FindBillsJobRequest
        {
            public JobType type;
            public object billFindData;
            public object bills;
        }

        private enum JobType
        {
            None = 0,
            FindBills = 1
        }

        #endregion
    }
}
