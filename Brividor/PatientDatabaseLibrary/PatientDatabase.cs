/*
 * Keeps one doctor's patient records in a DataTable inside the shared DataSet and moves them to
 * and from SQL Server through SqlDataAdapters. The adapters' command texts are rebuilt whenever
 * the current doctor, and so the table name, changes. Lookups search the cached table first and
 * fill it from the database when a row is missing or a reload is forced. CommitChanges sends the
 * pending row changes through the insert, update and delete commands of clientsDataAdapter. Letter
 * changes and searches run on a BackgroundWorker: a ComplexType carries the request in and the
 * result out, and WorkerCompleted hands it to the listing control. Contact links, extra letters,
 * patient categories and a few single-column updates bypass the cached table and run their own
 * commands.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra.Sql;
using Brividor.VelriTra.People;
using Brividor.Prestations;

namespace PatientDatabaseLibrary
{
	public class PatientDatabase : IClientDatabase, IContactLinks
	{
		/// <summary>
		/// Shared by the adapters and most commands. Methods that call Open without checking State
		/// need it closed on entry. Methods that check connection.State first leave it as they
		/// found it.
		/// </summary>
		protected SqlConnection connection;
		/// <summary>
		/// Taken from the main database object, so clientsTable sits in the same DataSet as the
		/// tables other parts of the program keep there.
		/// </summary>
		protected DataSet dataSet;

		/// <summary>
		/// Set by the CurrentDoctor setter and spliced into every command text. Fill calls use it
		/// too, so their rows land in clientsTable rather than in a new table.
		/// </summary>
		protected string clientsTableName;
		protected DataTable clientsTable;
		/// <summary>
		/// Letters whose whole surname range has been filled into clientsTable. A letter listed
		/// here lets the letter listings answer from the cache without a query. It is cleared
		/// together with the table.
		/// </summary>
		protected List<char> clientsRetrieved = new List<char>();

		/// <summary>
		/// Supplies the current letter, the current client and options such as capitalization,
		/// gender autodetection and hiding no-shows. Several methods read it without a null check,
		/// so it must be assigned before creating, modifying or listing clients.
		/// </summary>
		protected ClientListingControl clientsControl;
		
		protected IMainDatabase mainDB;
		/// <summary>
		/// One worker serves both letter changes and searches. A new request is refused while
		/// IsBusy is true.
		/// </summary>
		protected BackgroundWorker backWorker;
		/// <summary>
		/// Milliseconds each worker method sleeps before it starts working; at 0 there is no delay.
		/// </summary>
		protected int debugTime = 0;

		private int clientIndex;

		/// <summary>
		/// Only clientsDataAdapter carries insert, update and delete commands, so CommitChanges
		/// writes back changes to any row of clientsTable, whichever adapter filled it. The other
		/// three adapters only select into the same table.
		/// </summary>
		public SqlDataAdapter clientsDataAdapter;
		public SqlDataAdapter clientsDataAdapterID;
		public SqlDataAdapter clientsDataAdapterComplete;
		public SqlDataAdapter clientsDataAdapterFullName;

		/// <summary>
		/// These commands are created once in the constructor and then kept. Only their CommandText
		/// is rewritten when the doctor changes, so parameter objects and values set on them
		/// survive a doctor switch.
		/// </summary>
		public SqlCommand clientsSelectBySurname;
		public SqlCommand clientsSelectComplete;
		public SqlCommand clientsSelectByID;
		public SqlCommand clientsSelectByFullName;

		public SqlCommand clientsInsert;
		public SqlCommand clientsUpdate;
		public SqlCommand clientsDelete;

		/// <summary>
		/// Order matters here. CurrentDoctor is set before any command exists, so the table name
		/// and doctor index are known when the command texts are built. At that point the setter
		/// skips clearing the cache and rewriting texts, because clientsTable and the commands are
		/// still null.
		/// </summary>
		public PatientDatabase(IMainDatabase mainDB)
		{
			LogHelper.LogIt();
			LogHelper.LogIt("constructing PatientDatabase");
			this.mainDB = mainDB;

			// This object gets a connection of its own, while the DataSet is the one shared
			// through the main database.
			connection = mainDB.CreateNewConnection();
			dataSet = mainDB.DataSet;

			LogHelper.LogIt("gathering connection stuff");

			backWorker = new BackgroundWorker();
			backWorker.WorkerReportsProgress = true;
			backWorker.WorkerSupportsCancellation = true;
			backWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(WorkerCompleted);

			LogHelper.LogIt("started background worker");

			CurrentDoctor = mainDB.CurrentDoctor;

			LogHelper.LogIt("set doctor and index");

			clientsDataAdapter = new SqlDataAdapter();
			// AddWithKey brings the table's primary key in. A later Fill that returns an ID
			// already cached then refreshes that row instead of adding a second one, which the
			// ID-based Select lookups depend on to find at most one row.
			clientsDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			clientsDataAdapterID = new SqlDataAdapter();
			clientsDataAdapterID.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			clientsDataAdapterComplete = new SqlDataAdapter();
			clientsDataAdapterComplete.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			clientsDataAdapterFullName = new SqlDataAdapter();
			clientsDataAdapterFullName.MissingSchemaAction = MissingSchemaAction.AddWithKey;

			LogHelper.LogIt("created SqlDataAdapters");

			// The select creation also sets the texts of all four selects. Insert, update and
			// delete each set their own text before adding parameters.
			CreateClientsSelectCommand();
			CreateClientsInsertCommand();
			CreateClientsUpdateCommand();
			CreateClientsDeleteCommand();

			clientsDataAdapter.SelectCommand = clientsSelectBySurname;
			clientsDataAdapterID.SelectCommand = clientsSelectByID;
			clientsDataAdapterComplete.SelectCommand = clientsSelectComplete;
			clientsDataAdapterFullName.SelectCommand = clientsSelectByFullName;
			clientsDataAdapter.UpdateCommand = clientsUpdate;
			clientsDataAdapter.InsertCommand = clientsInsert;
			clientsDataAdapter.DeleteCommand = clientsDelete;

			LogHelper.LogIt("assigned updateCommands");

			// The schema is read through the surname select, whose column list is the full client
			// row, so the table gets every column the insert and update map. FillSchema names the
			// table after the adapter's default source table. It is renamed so that later
			// Fill(dataSet, clientsTableName) calls land in this same table.
			clientsTable = clientsDataAdapter.FillSchema(dataSet, SchemaType.Source)[0];
			clientsTable.TableName = clientsTableName;

			// The comparison ignores case: a setting of "yes" or "YES" deletes the current table's
			// rows flagged isUnderTest. A missing setting compares unequal, and nothing is
			// deleted.
			if (string.Compare(System.Configuration.ConfigurationManager.AppSettings["ReloadDatabase"], "yes", true) == 0)
			{
				LogHelper.LogIt("reloading Database");
				SqlCommand cmd = mainDB.NewSqlCommand(string.Format(
					"DELETE FROM {0} WHERE isUnderTest = 1", clientsTableName), connection);
				// Any failure of the delete is swallowed, and finally still closes the connection,
				// so construction goes on either way.
				try
				{
					connection.Open();
					int res = cmd.ExecuteNonQuery();
				}
				catch
				{
				}
				finally
				{
					connection.Close();
				}
			}

			LogHelper.LogIt("finished schema init");
		}

		/// <summary>
		/// Lets callers check IsBusy before asking for work, or hook the worker's events.
		/// </summary>
		public BackgroundWorker BackWorker
		{
			get { return backWorker; }
		}

		private Doctor currentDoctor;
		public Doctor CurrentDoctor
		{
			get { return currentDoctor; }
			set
			{
				// Switching doctor first runs ClearCache, which commits the old table's pending
				// changes before emptying it. Edits therefore reach the old doctor's table, and no
				// cached row stays under the new table name.
				if (clientsTable != null)
					ClearCache();

				currentDoctor = value;

				clientIndex = currentDoctor.objectIndexes[DoctorTables.ClientsTable];
				// After the name changes, the cached table is renamed and the command texts are
				// rebuilt, so every later fill and query targets the new doctor's table.
				clientsTableName = currentDoctor.GetSqlTableName(DoctorTables.ClientsTable);

				if (clientsTable != null)
				{
					clientsTable.TableName = clientsTableName;

					SetClientSelectBySurnameCommandText();
					SetClientInsertCommandText();
					// @doctorIndex has no source column, so its fixed value is refreshed by hand
					// here. The text setters only rewrite CommandText and leave parameter values
					// alone.
					clientsInsert.Parameters["@doctorIndex"].Value = currentDoctor.DoctorIndex;
					SetClientUpdateCommandText();
					SetClientDeleteCommandText();
				}
			}
		}

		// The columns of a whole client row: the listing's surname select reads the same row as the look-up by ID.
		private const string ClientColumnsSelect = "SELECT "
			+ " ID, Surname, Name, BirthDate, CreationDate, "
			+ " Gender, Address, PostalCode, City, Province, "
			+ " BirthPlace, PhoneNumber, MobileNumber, OfficeNumber, EMail, "
			+ " PEC, Profession, referralID, privacyModule, "
			+ " DidNotCome, Registered, Nationality, IsSociety, isUnderTest, paintColour, "
			+ " SSNumber, OtherID, TaxIDNumber, TaxIDNumber2, "
			+ " BillingAddress, defaultPaymentMethod, category, insuranceASL, "
			+ " insuranceType, insuranceName, billLinkedWithCompany, scheduleID, "
			+ " discountedPriceListID, discountedPriceListExpiration, Profile ";

		/// <summary>
		/// Despite its name, rebuilds the texts of all four select commands for the current table
		/// name. It runs once at creation and again on every doctor change.
		/// </summary>
		private void SetClientSelectBySurnameCommandText()
		{
			clientsSelectBySurname.CommandText = string.Format(
				ClientColumnsSelect
			+ "FROM {0} "
			+ "WHERE surname LIKE @surname "
			+ "ORDER BY surname, name, birthDate", clientsTableName);

			// Returns only the six columns a base Client needs. New rows it adds to the cache hold
			// NULL in every other column, including gender, which is what makes GetPatient refetch
			// them.
			clientsSelectByFullName.CommandText = string.Format(
				"SELECT ID, Surname, Name, BirthDate, CreationDate, PaintColour "
			+ "FROM {0} "
			+ "WHERE surname LIKE @surname AND name LIKE @name "
			+ "ORDER BY surname, name, birthDate", clientsTableName);

			// Reads a narrower column set than ClientColumnsSelect. The tax, insurance, billing,
			// schedule, price list and profile columns are not among them, so rows it adds to the
			// cache lack those values.
			clientsSelectComplete.CommandText = string.Format(
				"SELECT "
			+ " ID, Surname, Name, BirthDate, CreationDate, "
			+ " Gender, Address, PostalCode, City, Province, "
			+ " BirthPlace, PhoneNumber, MobileNumber, OfficeNumber, EMail, "
			+ " PEC, Profession, referralID, privacyModule, "
			+ " DidNotCome, Registered, Nationality, "
			+ " IsSociety, isUnderTest, paintColour "
			+ "FROM {0} "
			+ "WHERE surname LIKE @surname AND name LIKE @name AND birthDate = @birthDate", clientsTableName);

			// The by-ID select returns the full row. This is why GetPatient can build a complete
			// Patient from what it fills.
			clientsSelectByID.CommandText = string.Format(
				ClientColumnsSelect
			+ "FROM {0} "
			+ "WHERE ID = @ID", clientsTableName);
		}

		protected void CreateClientsSelectCommand()
		{
			clientsSelectBySurname = mainDB.NewSqlCommand();
			clientsSelectBySurname.Connection = connection;

			SqlParameter nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@surname";
			nameParameter.DbType = DbType.String;
			SqlParameter reloadParameter = clientsSelectBySurname.Parameters.Add(nameParameter);


			clientsSelectByFullName = mainDB.NewSqlCommand();
			clientsSelectByFullName.Connection = connection;

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@surname";
			nameParameter.DbType = DbType.String;
			SqlParameter fullRSurname = clientsSelectByFullName.Parameters.Add(nameParameter);

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@name";
			nameParameter.DbType = DbType.String;
			SqlParameter fullRName = clientsSelectByFullName.Parameters.Add(nameParameter);


			clientsSelectComplete = mainDB.NewSqlCommand();
			clientsSelectComplete.Connection = connection;

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@surname";
			nameParameter.DbType = DbType.String;
			SqlParameter completeReloadSurname = clientsSelectComplete.Parameters.Add(nameParameter);

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@name";
			nameParameter.DbType = DbType.String;
			SqlParameter completeReloadName = clientsSelectComplete.Parameters.Add(nameParameter);

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@birthDate";
			nameParameter.DbType = DbType.Date;
			clientsSelectComplete.Parameters.Add(nameParameter);


			clientsSelectByID = mainDB.NewSqlCommand();
			clientsSelectByID.Connection = connection;

			nameParameter = new SqlParameter();
			nameParameter.ParameterName = "@ID";
			nameParameter.DbType = DbType.Int32;
			clientsSelectByID.Parameters.Add(nameParameter);

			SetClientSelectBySurnameCommandText();
		}

		/// <summary>
		/// OUTPUT INSERTED.ID makes the insert return a one-row result holding the new identity.
		/// The adapter copies that result into the inserted row's ID column.
		/// </summary>
		private void SetClientInsertCommandText()
		{
			clientsInsert.CommandText = string.Format(
							"INSERT INTO {0} "
				+ "("
				+ " surname, name, doctorIndex, birthDate, creationDate, isArchived, "
				+ " gender, address, postalCode, city, province, birthPlace, "
				+ " phoneNumber, mobileNumber, officeNumber, EMail, PEC, profession, "
				+ " referralID, privacyModule, DidNotCome, Registered, Nationality, "
				+ " isSociety, isUnderTest, paintColour, "
				+ " SSNumber, OtherID, TaxIDNumber, TaxIDNumber2, "
				+ " billingAddress, defaultPaymentMethod, category, insuranceASL, "
				+ " insuranceType, insuranceName, billLinkedWithCompany, scheduleID, "
				+ " discountedPriceListID, discountedPriceListExpiration, Profile"
				+ ") "
				+ "OUTPUT INSERTED.ID AS ID "
				+ "VALUES "
				+ "("
				+ " @surname, @name, @doctorIndex, @birthDate, @creationDate, @isArchived, "
				+ " @gender, @address, @postalCode, @city, @province, @birthPlace, "
				+ " @phoneNumber, @mobileNumber, @officeNumber, @eMail, @PEC, @profession, "
				+ " @referralID, @privacyModule, @didNotCome, @registered, @nationality, "
				+ " @isSociety, @isUnderTest, @paintColour, "
				+ " @SSNumber, @otherID, @taxIDNumber, @taxIDNumber2, "
				+ " @billingAddress, @defaultPaymentMethod, @category, @insuranceAsl, "
				+ " @insuranceType, @insuranceName, @billLinkedWithCompany, @scheduleID, "
				+ " @discountedPriceListID, @discountedPriceListExpiration, @profile" // no comma, last element!!!
				+ ")", clientsTableName);
		}

		/// <summary>
		/// Needs currentDoctor already set, since the doctor index is read here. All other
		/// parameters take their values, through SourceColumn, from the row being inserted at
		/// Update time.
		/// </summary>
		protected void CreateClientsInsertCommand()
		{
			clientsInsert = mainDB.NewSqlCommand();
			clientsInsert.Connection = connection;

			SetClientInsertCommandText();

			// The insert names these three with no column behind them: a new patient belongs to the
			// current doctor and starts neither archived nor under test.
			clientsInsert.Parameters.Add("@doctorIndex", DbType.Int32).Value = currentDoctor.DoctorIndex;
			clientsInsert.Parameters.Add("@isArchived", DbType.Boolean).Value = false;
			clientsInsert.Parameters.Add("@isUnderTest", DbType.Boolean).Value = false;

			// SourceColumn names the DataRow column the adapter copies into this parameter for
			// each inserted row. The names must match columns of clientsTable; DataTable column
			// lookup falls back to a case-insensitive match when no exact match exists.
			SqlParameter nameParameter = clientsInsert.Parameters.Add("@surname", DbType.String);
			nameParameter.SourceColumn = "surname";

			nameParameter = clientsInsert.Parameters.Add("@name", DbType.String);
			nameParameter.SourceColumn = "name";

			SqlParameter genderParameter = clientsInsert.Parameters.Add("@gender", DbType.Boolean);
			genderParameter.SourceColumn = "gender";

			SqlParameter birthDateParameter = clientsInsert.Parameters.Add("@birthDate", DbType.Date);
			birthDateParameter.SourceColumn = "birthDate";

			SqlParameter colourParameter = clientsInsert.Parameters.Add("@paintColour", DbType.Int32);
			colourParameter.SourceColumn = "paintColour";

			SqlParameter birthPlaceParameter = clientsInsert.Parameters.Add("@birthPlace", DbType.String);
			birthPlaceParameter.SourceColumn = "birthPlace";

			SqlParameter addressParameter = clientsInsert.Parameters.Add("@address", DbType.String);
			addressParameter.SourceColumn = "address";

			SqlParameter postalCodeParameter = clientsInsert.Parameters.Add("@postalCode", DbType.String);
			postalCodeParameter.SourceColumn = "postalCode";

			SqlParameter cityParameter = clientsInsert.Parameters.Add("@city", DbType.String);
			cityParameter.SourceColumn = "city";

			SqlParameter provinceParameter = clientsInsert.Parameters.Add("@province", DbType.String);
			provinceParameter.SourceColumn = "province";

			SqlParameter phoneParameter = clientsInsert.Parameters.Add("@phoneNumber", DbType.String);
			phoneParameter.SourceColumn = "phoneNumber";

			SqlParameter mobileParameter = clientsInsert.Parameters.Add("@mobileNumber", DbType.String);
			mobileParameter.SourceColumn = "mobileNumber";

			SqlParameter officeParameter = clientsInsert.Parameters.Add("@officeNumber", DbType.String);
			officeParameter.SourceColumn = "officeNumber";

			SqlParameter fiscalNumber1Parameter = clientsInsert.Parameters.Add("@taxIDNumber", DbType.String);
			fiscalNumber1Parameter.SourceColumn = "TaxIDNumber";

			SqlParameter fiscalNumber2Parameter = clientsInsert.Parameters.Add("@taxIDNumber2", DbType.String);
			fiscalNumber2Parameter.SourceColumn = "TaxIDNumber2";

			SqlParameter ssnumberParameter = clientsInsert.Parameters.Add("@SSNumber", DbType.String);
			ssnumberParameter.SourceColumn = "SSNumber";

			SqlParameter otherIDParameter = clientsInsert.Parameters.Add("@otherID", DbType.String);
			otherIDParameter.SourceColumn = "OtherID";

			SqlParameter profileParameter = clientsInsert.Parameters.Add("@profile", DbType.String);
			profileParameter.SourceColumn = "profile";

			SqlParameter privacyParameter = clientsInsert.Parameters.Add("@privacyModule", DbType.Boolean);
			privacyParameter.SourceColumn = "privacyModule";

			SqlParameter didNotComeParameter = clientsInsert.Parameters.Add("@DidNotCome", DbType.Boolean);
			didNotComeParameter.SourceColumn = "DidNotCome";

			SqlParameter internetRegParameter = clientsInsert.Parameters.Add("@registered", DbType.Boolean);
			internetRegParameter.SourceColumn = "Registered";

			SqlParameter emailParameter = clientsInsert.Parameters.Add("@EMail", DbType.String);
			emailParameter.SourceColumn = "EMail";

			SqlParameter PECParameter = clientsInsert.Parameters.Add("@PEC", DbType.String);
			PECParameter.SourceColumn = "PEC";

			SqlParameter professionParameter = clientsInsert.Parameters.Add("@profession", DbType.String);
			professionParameter.SourceColumn = "profession";

			SqlParameter referralIDParameter = clientsInsert.Parameters.Add("@referralID", DbType.Int32);
			referralIDParameter.SourceColumn = "referralID";

			SqlParameter creationDateParameter = clientsInsert.Parameters.Add("@creationDate", DbType.Date);
			creationDateParameter.SourceColumn = "creationDate";

			SqlParameter billingAddressParameters = clientsInsert.Parameters.Add("@billingAddress", DbType.String);
			billingAddressParameters.SourceColumn = "billingAddress";

			SqlParameter defaultPaymentMethodParameter = clientsInsert.Parameters.Add("@defaultPaymentMethod", DbType.Int32);
			defaultPaymentMethodParameter.SourceColumn = "defaultPaymentMethod";

			SqlParameter isSocietyParameter = clientsInsert.Parameters.Add("@isSociety", DbType.Boolean);
			isSocietyParameter.SourceColumn = "isSociety";

			SqlParameter nationalityParameter = clientsInsert.Parameters.Add("@nationality", DbType.String);
			nationalityParameter.SourceColumn = "nationality";

			SqlParameter categoryParameter = clientsInsert.Parameters.Add("@category", DbType.String);
			categoryParameter.SourceColumn = "category";

			SqlParameter aslParameter = clientsInsert.Parameters.Add("@insuranceAsl", DbType.String);
			aslParameter.SourceColumn = "insuranceAsl";

			SqlParameter typeParameter = clientsInsert.Parameters.Add("@insuranceType", DbType.String);
			typeParameter.SourceColumn = "insuranceType";

			SqlParameter nameIParameter = clientsInsert.Parameters.Add("@insuranceName", DbType.String);
			nameIParameter.SourceColumn = "insuranceName";

			SqlParameter billLinkedParameter = clientsInsert.Parameters.Add("@billLinkedWithCompany", DbType.Boolean);
			billLinkedParameter.SourceColumn = "billLinkedWithCompany";

			SqlParameter discPriceListIDParameter = clientsInsert.Parameters.Add("@discountedPriceListID", DbType.Int32);
			discPriceListIDParameter.SourceColumn = "discountedPriceListID";

			SqlParameter discPriceListDateParameter = clientsInsert.Parameters.Add("@discountedPriceListExpiration", DbType.Date);
			discPriceListDateParameter.SourceColumn = "discountedPriceListExpiration";

			SqlParameter scheduleIDParameter = clientsInsert.Parameters.Add("@scheduleID", DbType.Int32);
			scheduleIDParameter.SourceColumn = "scheduleID";

			SqlParameter returnValue = new SqlParameter();
			returnValue.DbType = DbType.Int32;
			returnValue.ParameterName = "@newId";
			returnValue.SourceColumn = "ID";
			returnValue.Direction = ParameterDirection.Output;
			SqlParameter output = clientsInsert.Parameters.Add(returnValue);
			// The new ID comes back from OUTPUT INSERTED.ID; the SQL never sets @newId, whose NULL would
			// otherwise overwrite it.
			clientsInsert.UpdatedRowSource = UpdateRowSource.FirstReturnedRecord;
		}

		/// <summary>
		/// Writes every mapped column of the row back, keyed by ID. Any value held in the cached
		/// row is therefore written again, even if the caller left it unchanged.
		/// </summary>
		private void SetClientUpdateCommandText()
		{
			clientsUpdate.CommandText = string.Format(
							  "UPDATE {0} "
				+ "SET "
				+ " surname = @surname, name = @name, birthDate = @birthDate, paintColour = @paintColour, "
				+ " gender = @gender, address = @address, postalCode = @postalCode, city = @city, province = @province, "
				+ " birthPlace = @birthPlace, phoneNumber = @phoneNumber, mobileNumber = @mobileNumber, officeNumber = @officeNumber, "
				+ " EMail = @EMail, PEC = @PEC, profession = @profession, referralID = @referralID, "
				+ " privacyModule = @privacyModule, DidNotCome = @DidNotCome, Registered = @registered, nationality = @nationality, "
				+ " SSNumber = @SSNumber, otherID = @otherID, taxIDNumber = @taxIDNumber, taxIDNumber2 = @taxIDNumber2, "
				+ " billingAddress = @billingAddress, defaultPaymentMethod = @defaultPaymentMethod, category = @category, insuranceAsl = @insuranceAsl, "
				+ " insuranceType = @insuranceType, insuranceName = @insuranceName, billLinkedWithCompany = @billLinkedWithCompany, scheduleID = @scheduleID, "
				+ " discountedPriceListID = @discountedPriceListID, discountedPriceListExpiration = @discountedPriceListExpiration, profile = @profile "
				+ "WHERE ID = @ID", clientsTableName);
		}

		protected void CreateClientsUpdateCommand()
		{
			clientsUpdate = mainDB.NewSqlCommand();
			clientsUpdate.Connection = connection;

			SetClientUpdateCommandText();

			SqlParameter nameParameter = clientsUpdate.Parameters.Add("@surname", SqlDbType.VarChar);
			nameParameter.SourceColumn = "surname";

			nameParameter = clientsUpdate.Parameters.Add("@name", SqlDbType.VarChar);
			nameParameter.SourceColumn = "name";

			SqlParameter genderParameter = clientsUpdate.Parameters.Add("@gender", DbType.Boolean);
			genderParameter.SourceColumn = "gender";

			SqlParameter birthDateParameter = clientsUpdate.Parameters.Add("@birthDate", DbType.Date);
			birthDateParameter.SourceColumn = "birthDate";

			SqlParameter birthPlaceParameter = clientsUpdate.Parameters.Add("@birthPlace", SqlDbType.VarChar);
			birthPlaceParameter.SourceColumn = "birthPlace";

			SqlParameter addressParameter = clientsUpdate.Parameters.Add("@address", SqlDbType.VarChar);
			addressParameter.SourceColumn = "address";

			SqlParameter postalCodeParameter = clientsUpdate.Parameters.Add("@postalCode", SqlDbType.VarChar);
			postalCodeParameter.SourceColumn = "postalCode";

			SqlParameter cityParameter = clientsUpdate.Parameters.Add("@city", SqlDbType.VarChar);
			cityParameter.SourceColumn = "city";

			SqlParameter provinceParameter = clientsUpdate.Parameters.Add("@province", SqlDbType.VarChar);
			provinceParameter.SourceColumn = "province";

			SqlParameter phoneParameter = clientsUpdate.Parameters.Add("@phoneNumber", SqlDbType.VarChar);
			phoneParameter.SourceColumn = "phoneNumber";

			SqlParameter mobileParameter = clientsUpdate.Parameters.Add("@mobileNumber", SqlDbType.VarChar);
			mobileParameter.SourceColumn = "mobileNumber";

			SqlParameter officeParameter = clientsUpdate.Parameters.Add("@officeNumber", SqlDbType.VarChar);
			officeParameter.SourceColumn = "officeNumber";

			SqlParameter fiscalNumber1Parameter = clientsUpdate.Parameters.Add("@taxIDNumber", SqlDbType.VarChar);
			fiscalNumber1Parameter.SourceColumn = "TaxIDNumber";

			SqlParameter fiscalNumber2Parameter = clientsUpdate.Parameters.Add("@taxIDNumber2", SqlDbType.VarChar);
			fiscalNumber2Parameter.SourceColumn = "TaxIDNumber2";

			SqlParameter ssNumberParameter = clientsUpdate.Parameters.Add("@SSNumber", SqlDbType.VarChar);
			ssNumberParameter.SourceColumn = "SSNumber";

			SqlParameter otherIDParameter = clientsUpdate.Parameters.Add("@otherID", SqlDbType.VarChar);
			otherIDParameter.SourceColumn = "OtherID";

			SqlParameter profileParameter = clientsUpdate.Parameters.Add("@profile", SqlDbType.Text);
			profileParameter.SourceColumn = "profile";

			SqlParameter colourParameter = clientsUpdate.Parameters.Add("@paintColour", SqlDbType.Int);
			colourParameter.SourceColumn = "paintColour";

			SqlParameter privacyParameter = clientsUpdate.Parameters.Add("@privacyModule", DbType.Boolean);
			privacyParameter.SourceColumn = "privacyModule";

			SqlParameter didNotComeParameter = clientsUpdate.Parameters.Add("@DidNotCome", DbType.Boolean);
			didNotComeParameter.SourceColumn = "DidNotCome";

			SqlParameter internetRegParameter = clientsUpdate.Parameters.Add("@registered", DbType.Boolean);
			internetRegParameter.SourceColumn = "Registered";

			SqlParameter emailParameter = clientsUpdate.Parameters.Add("@EMail", SqlDbType.VarChar);
			emailParameter.SourceColumn = "EMail";

			SqlParameter PECParameter = clientsUpdate.Parameters.Add("@PEC", SqlDbType.VarChar);
			PECParameter.SourceColumn = "PEC";

			SqlParameter professionParameter = clientsUpdate.Parameters.Add("@profession", SqlDbType.VarChar);
			professionParameter.SourceColumn = "profession";

			SqlParameter referralIDParameter = clientsUpdate.Parameters.Add("@referralID", SqlDbType.Int);
			referralIDParameter.SourceColumn = "referralID";

			SqlParameter creationDateParameter = clientsUpdate.Parameters.Add("@creationDate", DbType.Date);
			creationDateParameter.SourceColumn = "creationDate";

			SqlParameter billingAddressParameters = clientsUpdate.Parameters.Add("@billingAddress", SqlDbType.VarChar);
			billingAddressParameters.SourceColumn = "billingAddress";

			SqlParameter defaultPaymentMethodParameter = clientsUpdate.Parameters.Add("@defaultPaymentMethod", SqlDbType.Int);
			defaultPaymentMethodParameter.SourceColumn = "defaultPaymentMethod";

			SqlParameter isSocietyParameter = clientsUpdate.Parameters.Add("@isSociety", DbType.Boolean);
			isSocietyParameter.SourceColumn = "isSociety";

			SqlParameter nationalityParameter = clientsUpdate.Parameters.Add("@nationality", SqlDbType.VarChar);
			nationalityParameter.SourceColumn = "nationality";

			SqlParameter categoryParameter = clientsUpdate.Parameters.Add("@category", SqlDbType.VarChar);
			categoryParameter.SourceColumn = "category";

			SqlParameter aslParameter = clientsUpdate.Parameters.Add("@insuranceAsl", SqlDbType.VarChar);
			aslParameter.SourceColumn = "insuranceAsl";

			SqlParameter typeParameter = clientsUpdate.Parameters.Add("@insuranceType", SqlDbType.VarChar);
			typeParameter.SourceColumn = "insuranceType";

			SqlParameter nameIParameter = clientsUpdate.Parameters.Add("@insuranceName", SqlDbType.VarChar);
			nameIParameter.SourceColumn = "insuranceName";

			SqlParameter billLinkedParameter = clientsUpdate.Parameters.Add("@billLinkedWithCompany", SqlDbType.Bit);
			billLinkedParameter.SourceColumn = "billLinkedWithCompany";

			SqlParameter scheduleIDParameter = clientsUpdate.Parameters.Add("@scheduleID", SqlDbType.Int);
			scheduleIDParameter.SourceColumn = "scheduleID";

			clientsUpdate.Parameters.Add("@discountedPriceListID", DbType.Int32).SourceColumn = "discountedPriceListID";
			clientsUpdate.Parameters.Add("@discountedPriceListExpiration", DbType.Date).SourceColumn = "discountedPriceListExpiration";

			// The WHERE parameter comes from the row's ID column like the others, so only the row
			// being updated is matched.
			SqlParameter IDParameter = new SqlParameter();
			IDParameter.ParameterName = "@ID";
			IDParameter.DbType = DbType.Int32;
			IDParameter.SourceColumn = "ID";
			SqlParameter reloadParameter = clientsUpdate.Parameters.Add(IDParameter);
		}

		private void SetClientDeleteCommandText()
		{
			clientsDelete.CommandText = string.Format(
								"DELETE "
				+ "FROM {0} "
				+ "WHERE ID = @ID", clientsTableName);
		}

		protected void CreateClientsDeleteCommand()
		{
			clientsDelete = mainDB.NewSqlCommand();
			clientsDelete.Connection = connection;

			SetClientDeleteCommandText();

			SqlParameter IDParameter = new SqlParameter();
			IDParameter.ParameterName = "@ID";
			IDParameter.DbType = DbType.Int32;
			IDParameter.SourceColumn = "ID";
			clientsDelete.Parameters.Add(IDParameter);
		}

		#region IClientDatabase Members

		/// <summary>
		/// ClientCreated is raised after a successful create, and ClientModified after
		/// ModifyPatient commits. Handlers receive the client and a flag telling whether the
		/// listing control started the change.
		/// </summary>
		public event ClientHandler ClientCreated;
		public event ClientHandler ClientModified;
		/// <summary>
		/// ClientDeleting is raised before links and the row are removed. ClientDeleted is raised
		/// after the commit, and also by CommitChanges when a concurrency conflict drops a row.
		/// </summary>
		public event ClientIDHandler ClientDeleting;
		public event ClientIDHandler ClientDeleted;
		/// <summary>
		/// Raised from the worker methods, so its handlers run on the worker's thread.
		/// </summary>
		public event EventHandler PageChanged;
		/// <summary>
		/// Raised with ClientsTable and 0 when a commit affected at least one row.
		/// </summary>
		public event DatabaseTableHandler DatabaseModified;

		public string ClientsTableName
		{
			get { return clientsTableName; }
		}

		public ClientListingControl ClientsControl
		{
			get { return clientsControl; }
			set { clientsControl = value; }
		}

		public IMainDatabase MainDB
		{
			get { return mainDB; }
		}

		/// <summary>
		/// Saves the client modifications and RETURNS FALSE IF THE USER
		/// CANCELED IN THE CONCURRENCY EXCEPTION
		/// </summary>
		/// <returns></returns>
		public virtual bool CommitChanges()
		{
			try
			{
				// Update runs the insert, update or delete command for each added, modified or
				// deleted row and accepts each row once its command succeeds. rowsAffected counts
				// those rows, so it is 0 when nothing was pending.
				int rowsAffected = clientsDataAdapter.Update(clientsTable);
				if (rowsAffected > 0)
				{
					if (DatabaseModified != null)
						DatabaseModified(DoctorTables.ClientsTable, 0);
				}
			}
			catch (System.Data.DBConcurrencyException x)
			{
				// A DBConcurrencyException means the command for x.Row matched no database row.
				// The client is read from that row only to name it in the caption; if the row
				// cannot be read, the name is left out.
				Client deletedOrChangedClient = null;
				try
				{
					deletedOrChangedClient = GetBaseClientFromDataRow(x.Row);
				}
				catch { } // se il client non è leggibile itne uguale
				string caption = "Concurrency Problem Title";
				if (deletedOrChangedClient != null)
					caption = caption + " con " + deletedOrChangedClient.Surname + " " + deletedOrChangedClient.Name;

				// On Cancel the conflicting change stays pending in the table and false is
				// returned. ModifyPatient and DeleteClientSynchronous pass that false on to their
				// callers.
				if (MessageBox.Show(Properties.Resources.ConcurrencyString, caption,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
				{
					return false;
				}
				else
				{
					// removing returnedRow
					try
					{
						// On OK the conflicting row is dropped from the cache, discarding its
						// local change, and ClientDeleted is raised for it. A null client makes
						// that call throw, which is swallowed. Then the commit is retried
						// recursively, and each further conflict asks again.
						clientsTable.Rows.Remove(x.Row);
					}
					catch { }

					try
					{
						if (ClientDeleted != null)
							ClientDeleted(deletedOrChangedClient.ID);
					}
					catch { }

					// re-trying to commit
					if (CommitChanges())
					{
						// now i can refresh clients
						bool clientsRefreshed = clientsControl.SelectClient(0, 26, false);
						// Reached only after the retry succeeded and the listing control was asked
						// to select again, so the whole chain reports success.
						return true;
					}
					else
						return false;
				}
			}
			catch (System.Exception x)
			{
				// Any other failure goes to the main database's handler and returns false. The
				// rows that were not sent stay pending in the table.
				mainDB.DataExceptionCaught(x);
				return false;
			}
			// Also reached when nothing was pending; DatabaseModified is raised only when some row
			// was written.
			return true;
		}

		public bool ReloadEverything()
		{
			// Unlike ClearCache, this clears without committing first, so uncommitted row changes
			// are discarded. Categories are reloaded, and RefreshClients fills the current letter
			// again.
			clientsTable.Clear();
			clientsRetrieved.Clear();
			LoadPatientCategories();

			return RefreshClients();
		}

		public virtual bool RefreshClients()
		{
			// Remembers the shown letter and client, so the same view can be restored after the
			// reload.
			short letterIndex = clientsControl.CurrentLetterIndex;
			int currentClientID = 0;

			try
			{
				// Reading CurrentClientInfo can fail when nothing is selected. The exception is
				// ignored and the ID stays 0.
				currentClientID = clientsControl.CurrentClientInfo.ID;
			}
			catch
			{
			}

			// The busy indicator started here is ended below even when the refresh fails, because
			// errors are caught in between.
			mainDB.BusyProcessingDataStart(Properties.Resources.RefreshingClients, 4000);

			try
			{
				char ch = ClientListingControl.GetCharFromLetterIndex(letterIndex);

				// With forceReload false, a letter loaded before comes from the cache. After
				// ReloadEverything has cleared clientsRetrieved, the same call goes to the
				// database.
				List<Patient> clients = GetAllPatientsWithLetter(ch, false);
				clients.Sort(Client.CompareClients);

				// An ID of 0 means nothing was selected, so the first client of the sorted list is
				// taken. With an empty list the ID stays 0; GetPatient then finds no row and the
				// control receives null.
				if (currentClientID == 0)
				{
					// Index == 0 has been selected and no client were selected, so get the first client
					if (clients.Count > 0)
						currentClientID = clients[0].ID;
				}

				Patient currentClient = GetPatient(currentClientID, false);

				clientsControl.CurrentLetterIndex = 26;

				List<Client> retVal = clients.ConvertAll(new Converter<Patient, Client>(Client.GenericClientClientConverter));

				clientsControl.SelectClientResponse(currentClient, letterIndex, retVal);
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}

			mainDB.BusyProcessingDataEnd(null);
			return true;
		}

		public bool SaveNewReferral(ReferralLevel newReferral)
		{
			// Only new referrals are saved. A referral with a non-zero ID returns false and
			// nothing is written.
			if (newReferral.ID != 0)
				return false; // used to modify an existing one

			// Opens the shared connection directly, so it must be closed on entry.
			connection.Open();

			const string commandString = "INSERT INTO referrals "
				+ "(name, parent) "
				+ "OUTPUT INSERTED.ID AS ID "
				+ "VALUES "
				+ "(@name, @parent)";

			SqlCommand myCommand = new SqlCommand(commandString, connection);
			myCommand.Parameters.AddWithValue("@name", newReferral.Name);
			// A referral without a parent is stored with parent 0.
			SqlParameter parentParameter = myCommand.Parameters.AddWithValue(
				"parent", newReferral.Parent != null ? newReferral.Parent.ID : 0);

			// The returned value is unboxed as decimal before being narrowed to int, so the ID
			// must arrive as a decimal; any other type throws InvalidCastException.
			object result = myCommand.ExecuteScalar();
			newReferral.ID = (int)(decimal)result;
			myCommand.Dispose();

			connection.Close();

			return true;
		}

		/// <summary>
		/// ClientCreated is raised only when CreateClientHelper returns true, not when the user
		/// picked an existing client instead. Any exception goes to the main database's handler and
		/// returns false.
		/// </summary>
		public virtual bool CreateNewClientSynchronous(Client client, bool fromClientControl, bool skipCheckIfExisting = false)
		{
			try
			{
				bool res = CreateClientHelper(client, skipCheckIfExisting);
				if (res)
				{
					if (ClientCreated != null)
						ClientCreated(client, fromClientControl);
				}
				return res;
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
				return false;
			}
		}

		/// <summary>
		/// Works only on a row already in the cache; a patient that is not cached returns false
		/// without touching the database. Fields are copied into the row, contact links are written
		/// at once, and then CommitChanges sends the row's update.
		/// </summary>
		public virtual bool ModifyPatient(Patient patient, bool fromClientListing)
		{
			LogHelper.LogIt("trying to modify client " + patient.FullName);
			DataRow[] foundRows;
			foundRows = clientsTable.Select(string.Format("ID = {0}", patient.ID));
			if (foundRows.Length == 0)
				return false;

			DataRow dataRow = foundRows[0];
			LogHelper.LogIt("found client " + patient.FullName + " fromClientListing=" + fromClientListing.ToString()
				+ ", profile is empty " + string.IsNullOrEmpty(patient.Profile));

			// Surname and name pass through the capitalization option before being stored.
			CopyClientPropertyToDataRow(patient, dataRow);

			dataRow["birthDate"] = patient.BirthDate;
			// Uses the same encoding GetNullableSexFromDB reads back: false for male, true for
			// female, NULL for unspecified.
			switch (patient.Gender)
			{
			case Gender.Male:
				dataRow["gender"] = false;
				break;

			case Gender.Female:
				dataRow["gender"] = true;
				break;

			case Gender.Unspecified:
				dataRow["gender"] = DBNull.Value;
				break;
			}

			dataRow["address"] = patient.Address;
			dataRow["postalCode"] = patient.PostalCode;
			dataRow["city"] = patient.City;
			dataRow["province"] = patient.Province;
			dataRow["birthPlace"] = patient.BirthPlace;
			dataRow["phoneNumber"] = patient.PhoneNumber;
			dataRow["mobileNumber"] = patient.MobileNumber;
			dataRow["officeNumber"] = patient.OfficeNumber;
			dataRow["SSNumber"] = patient.SSNumber;
			dataRow["OtherID"] = patient.OtherID;
			dataRow["TaxIDNumber"] = patient.TaxIDNumber;
			dataRow["TaxIDNumber2"] = patient.TaxIDNumber2;
			dataRow["privacyModule"] = patient.PrivacyModule;
			dataRow["DidNotCome"] = patient.DidNotCome;
			dataRow["Registered"] = patient.InternetRegistration;
			dataRow["EMail"] = patient.Email;
			dataRow["PEC"] = patient.PEC;
			dataRow["profession"] = patient.Profession;
			dataRow["referralID"] = patient.ReferralID;
			dataRow["creationDate"] = patient.CreationDate;
			dataRow["nationality"] = patient.Nationality;
			dataRow["billingAddress"] = patient.BillingAddress;
			// A payment method of 0 is stored as NULL; GetNullableIntFromDB turns NULL back into
			// 0, so the value survives the round trip.
			if (patient.DefaultPaymentMethod == 0)
				dataRow["defaultPaymentMethod"] = DBNull.Value;
			else
				dataRow["defaultPaymentMethod"] = patient.DefaultPaymentMethod;
			dataRow["isSociety"] = patient.IsSociety;
			dataRow["category"] = patient.Category;
			dataRow["insuranceAsl"] = patient.InsuranceAsl;
			dataRow["insuranceName"] = patient.InsuranceName;
			dataRow["insuranceType"] = patient.InsuranceType;
			dataRow["billLinkedWithCompany"] = patient.BillLinkedWithCompany;
			dataRow["scheduleID"] = patient.ScheduleID;
			// The discounted price list columns are not set here. The update writes back whatever
			// the cached row holds for them, while SavePatientDiscountedPriceList changes them
			// directly in the database.
			dataRow["profile"] = patient.Profile;

			// puts agains the db update companies that can eventually rebuild cache
			if (patient.IsSociety)
				companies = null;

			// saving / updating contact links
			foreach (ContactLink contactLink in patient.ContactLinks)
			{
				// A link with ID 0 is new and is inserted; an existing link marked ToBeDeleted is
				// removed. Both take effect in the database at once, independent of the patient
				// commit below, so a cancelled commit still leaves the link changes saved.
				if (contactLink.ID == 0)
				{
					// new link, NB the firstlink is allways the patient
					// and also the link.FirstContact.ClientIndex = clientIndex
					// this condition is already verified
					bool res = CreateContactLink(contactLink);
				}
				else
				{
					if (contactLink.ToBeDeleted)
						DeleteContactLink(contactLink.ID);
				}
			}

			LogHelper.LogIt("saving client " + patient.FullName);
			// Cancel in the concurrency prompt, or any error, returns false here without raising
			// ClientModified or writing the audit entry.
			if (!CommitChanges())
				return false;

			if (ClientModified != null)
				ClientModified(patient, fromClientListing);

			// fieldString collects text for the logs: a fixed note when the tested field pattern
			// holds, plus the full details when extra debugging is on. The log-file line is
			// written only when some text was collected.
			if (patient != null)
			{
				string fieldString = null;
				if (!string.IsNullOrEmpty(patient.Address) && !string.IsNullOrEmpty(patient.City)
					&& !string.IsNullOrEmpty(patient.PostalCode) && patient.BirthDate != Client.DefaultBirthDate && string.IsNullOrEmpty(patient.AnyPhoneNumber)
					&& string.IsNullOrEmpty(patient.BirthPlace) && string.IsNullOrEmpty(patient.Profession) && string.IsNullOrEmpty(patient.Referral)
					&& string.IsNullOrEmpty(patient.EmailorPEC) && string.IsNullOrEmpty(patient.Province))
				{
					fieldString += "Alcune informazioni chiave sono incomplete";
				}
				if (LogHelper.isDebuggingExtra)
					fieldString += patient.GetCompleteDetailsWithFullName(true);
				if (!string.IsNullOrEmpty(fieldString))
				{
					LogHelper.LogIt("Atttention: db write for " + fieldString + " / " + System.Environment.StackTrace);
				}
				// mainDB is cast to IDatabaseLogger, so the main database object must implement
				// that interface or the cast throws.
				if (((IDatabaseLogger)mainDB).LoggingEnabled)
					((IDatabaseLogger)mainDB).LogAction(AppSection.Patients, Brividor.GenericDatabaseLibrary.Action.Modify, currentDoctor.DoctorIndex, patient.BirthDate, patient.ID, patient.FullName, null, fieldString);
			}

			LogHelper.LogIt("finished schema client " + patient.FullName);
			return true;
		}

		/// <summary>
		/// When the row is not cached, it is loaded by ID from PATIENTS through a select command
		/// swapped in for that one fill and then restored. The address change is then committed
		/// like any other row edit.
		/// </summary>
		public bool ModifyGenericClientAddress(int clientID, string correctAddress)
		{
			DataRow[] foundRows;
			foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
			if (foundRows.Length == 0)
			{
				// try to search it on db
				SqlCommand selectCommand = clientsDataAdapter.SelectCommand;
				clientsDataAdapter.SelectCommand
					= new SqlCommand("SELECT * FROM PATIENTS WHERE id = " + clientID.ToString(), connection);
				int name = clientsDataAdapter.Fill(dataSet, clientsTableName);
				clientsDataAdapter.SelectCommand = selectCommand;
				foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
				if (foundRows.Length == 0)
					return false;
			}

			DataRow dataRow = foundRows[0];
			dataRow["address"] = correctAddress;

			if (!CommitChanges())
				return false;
			return true;
		}

		/// <summary>
		/// Writes straight to the database and bypasses the cached table, so a cached row keeps its
		/// old values until it is reloaded. A price list ID of 0 and DateTime.MinValue are sent as
		/// NULL, mirroring how the readers map NULL back.
		/// </summary>
		public void SavePatientDiscountedPriceList(Patient patient)
		{
			SqlCommand command = new SqlCommand(
				  "UPDATE PATIENTS SET "
				+ "   discountedPriceListID = @discountedPriceListID, discountedPriceListExpiration = @discountedPriceListExpiration "
				+ "WHERE ID = @ID", connection);

			if (patient.DiscountedPriceListID != 0)
				command.Parameters.AddWithValue("@discountedPriceListID", patient.DiscountedPriceListID);
			else
				command.Parameters.AddWithValue("@discountedPriceListID", DBNull.Value);
			if (patient.DiscountedPriceListExpiration == DateTime.MinValue)
				command.Parameters.AddWithValue("@discountedPriceListExpiration", DBNull.Value);
			else
				command.Parameters.AddWithValue("@discountedPriceListExpiration", patient.DiscountedPriceListExpiration);
			SqlParameter clientIDParameter = command.Parameters.AddWithValue("@ID", patient.ID);

			try
			{
				connection.Open();
				command.ExecuteNonQuery();
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Steps run in order: confirmation, cached-row check, ClientDeleting, link removal in the
		/// database, row marked deleted, commit, companies list reset, optional refresh,
		/// ClientDeleted, and the audit entry.
		/// </summary>
		public virtual bool DeleteClientSynchronous(Client client, bool askConfirmation, bool refreshClients, bool fireEvent)
		{
			if (askConfirmation)
			{
				// Cancelling the dialog returns false before anything has changed.
				DeletePatientDialog askDialog = new DeletePatientDialog();
				if (askDialog.ShowDialog() == DialogResult.Cancel)
				{
					askDialog.Dispose();
					return false;
				}
				askDialog.Dispose();
			}

			try
			{
				// taking for granted that client is allways the selected one
				// this allows to select also not searched clients (constants constructors);
				DataRow[] foundRows = clientsTable.Select(string.Format("ID = {0}", client.ID));
				// A client that is not in the cache returns false without deleting anything. So
				// does any exception thrown in this block.
				if (foundRows.Length == 0)
					return false;

				if (fireEvent)
				{
					if (ClientDeleting != null)
						ClientDeleting(client.ID);
				}

				// Links are removed by their own command before the row commit, so they stay
				// deleted even if that commit later fails or is cancelled.
				bool res = DeleteAllContactLinks(client.ID);

				foundRows[0].Delete();
			}
			catch (Exception)
			{
				return false;
			}

			if (!CommitChanges())
				return false;

			companies = null;

			if (refreshClients)
			{
				bool res = RefreshClients();
			}

			if (fireEvent)
			{
				if (ClientDeleted != null)
					ClientDeleted(client.ID);
			}

			if (client != null)
				((IDatabaseLogger)mainDB).LogAction(AppSection.Patients, Brividor.GenericDatabaseLibrary.Action.Delete, currentDoctor.DoctorIndex, client.BirthDate, client.ID, client.FullName, null, null);

			return true;
		}

		/// <summary>
		/// Starts a background letter change or client reload and returns at once. When the worker
		/// is busy it shows a message and returns false.
		/// </summary>
		public virtual bool ChangeLetterAndClientRequest(short letterIndex, string quickSearchFilter, int clientID, bool forceReload)
		{
			if (backWorker.IsBusy)
			{
				DialogResult res = MessageBox.Show("db già occupato, vuoi provare più tardi?");
				return false;
			}

			// The handler is attached per request, and each worker method detaches itself as its
			// first step, so only the current request's handler runs on the worker.
			backWorker.DoWork += new DoWorkEventHandler(ChangeLetterAndClientWorker);

			// send answer back
			ComplexType returnVal = new ComplexType();
			Call call;
			// Call decides how the result is delivered. A different letter reloads the list; the
			// same letter reloads only the selected patient.
			if (clientsControl.CurrentLetterIndex != letterIndex)
				call = Call.ChangeLetter;
			else
				call = Call.ForceReload;
			returnVal.call = call;
			// Slot types are fixed: first is the letter index as short, second the client ID,
			// third the reload flag, fourth the filter. ChangeLetterAndClientWorker casts them
			// back in this order.
			returnVal.first = letterIndex;
			returnVal.second = clientID;
			returnVal.third = forceReload;
			returnVal.fourth = quickSearchFilter;

			mainDB.BusyProcessingDataStart(Properties.Resources.LoadingString, 4000);

			// WorkerCompleted ends the busy indicator started just before.
			backWorker.RunWorkerAsync(returnVal);
			return true;
		}

		/// <summary>
		/// Follows the same pattern as ChangeLetterAndClientRequest, carrying the search criteria
		/// in the first slot and delivering the result through FindClientsResponse.
		/// </summary>
		public bool FindClientsRequest(FindClientData findData)
		{
			if (backWorker.IsBusy)
			{
				DialogResult res = MessageBox.Show("db già occupato, vuoi provare più tardi?");
				return false;
			}

			backWorker.DoWork += new DoWorkEventHandler(FindClientsWorker);

			// send answer back
			ComplexType returnVal = new ComplexType();
			Call call = Call.SearchingClients;
			returnVal.call = call;
			returnVal.first = findData;

			mainDB.BusyProcessingDataStart(Properties.Resources.FindingClientsString, 4000);

			backWorker.RunWorkerAsync(returnVal);
			return true;
		}

		/// <summary>
		/// Loads the full Patient, which also writes an access entry to the log, and wraps it as a
		/// base Client. Returns null when no row matches.
		/// </summary>
		public virtual Client GetBaseClient(string surname, string name, DateTime birthDate)
		{
			Patient baseClient = GetPatient(surname, name, birthDate, false);
			if (baseClient != null)
				return new Client(baseClient);
			else
				return null;
		}

		/// <summary>
		/// Looks in the cache first, then fills by ID. Unlike GetPatient it does not refetch a row
		/// whose gender is NULL, because a base client needs only the six columns every select
		/// returns.
		/// </summary>
		public virtual Client GetBaseClient(int clientID, bool forceReload)
		{
			Client result = null;

			// added, just to be sure after all other code
			this.clientsDataAdapterID.SelectCommand = this.clientsSelectByID;
			this.clientsDataAdapterID.SelectCommand.Parameters["@ID"].Value = clientID;

			// searching cached table first
			DataRow[] foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
			if (forceReload || foundRows.Length == 0)
			{
				// after searching in cache load db
				clientsDataAdapterID.Fill(dataSet, clientsTableName);
				foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
			}

			if (foundRows.Length != 0)
				result = GetBaseClientFromDataRow(foundRows[0]);

			if (result != null)
				LogHelper.LogIt("Loaded client " + result.FullName);

			return result;
		}

		/// <summary>
		/// Loads a patient by ID and logs an access entry for the current doctor. Returns null when
		/// no row exists.
		/// </summary>
		public virtual Patient GetPatient(int clientID, bool forceReload)
		{
			LogHelper.LogIt("{{{ Loading client from id: " + clientID.ToString());
			Patient result = null;

			// added, just to be sure after all other code
			this.clientsDataAdapterID.SelectCommand = this.clientsSelectByID;
			this.clientsDataAdapterID.SelectCommand.Parameters["@ID"].Value = clientID;

			// searching cached table first
			DataRow[] foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
			// A cached row is also refetched when its gender is NULL. This catches rows added by
			// the full-name select, and it also means a patient stored with no gender is fetched
			// again on every call.
			if (forceReload || foundRows.Length == 0 || GetNullableTypeFromDB(foundRows[0]["gender"]) == null)
			{
				// after searching in cache load db
				int name = clientsDataAdapterID.Fill(dataSet, clientsTableName);
				foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
			}

			if (foundRows.Length != 0)
				result = GetPatientFromDataRow(foundRows[0]);

			if (result != null)
			{
				LogHelper.LogIt("client loaded from id: " + result.FullName);
				if (result.IsMostDataGone)
					LogHelper.LogIt("Warning: maybe there are some unknown characters in the db, patient= " + result.FullName);
				string lastDBValues = null;
				if (LogHelper.isDebuggingExtra)
					lastDBValues = result.GetCompleteDetailsWithFullName(true).ToString();
				((IDatabaseLogger)mainDB).LogAction(AppSection.Patients, Brividor.GenericDatabaseLibrary.Action.Access, currentDoctor.DoctorIndex, result.BirthDate, result.ID, result.FullName, null, lastDBValues);
			}

			LogHelper.LogIt("}}} Client loaded from id: " + clientID.ToString());
			return result;
		}

		/// <summary>
		/// In the cache filter, single quotes are doubled so names containing an apostrophe still
		/// parse, and the date is written with the invariant culture between # signs, as DataTable
		/// expressions require.
		/// </summary>
		public virtual Patient GetPatient(string surname, string name, DateTime birthDate, bool forceReload)
		{
			Patient result = null;

			// added, just to be sure after all other code
			this.clientsDataAdapterComplete.SelectCommand = this.clientsSelectComplete;
			this.clientsDataAdapterComplete.SelectCommand.Parameters["@surname"].Value = surname;
			this.clientsDataAdapterComplete.SelectCommand.Parameters["@name"].Value = name;
			this.clientsDataAdapterComplete.SelectCommand.Parameters["@birthDate"].Value = birthDate;

			// searching cached table first
			DataRow[] foundRows = clientsTable.Select(string.Format("surname = '{0}' AND name = '{1}' AND birthDate = #{2}#",
				surname.Replace("'", "''"), name.Replace("'", "''"), birthDate.ToString(CultureInfo.InvariantCulture)));
			if (forceReload || foundRows.Length == 0 || GetNullableTypeFromDB(foundRows[0]["gender"]) == null)
			{
				// after searching in cache load db
				clientsDataAdapterComplete.Fill(dataSet, clientsTableName);
				foundRows = clientsTable.Select(string.Format("surname = '{0}' AND name = '{1}' AND birthDate = #{2}#",
					surname.Replace("'", "''"), name.Replace("'", "''"), birthDate.ToString(CultureInfo.InvariantCulture)));
			}

			if (foundRows.Length != 0)
				result = GetPatientFromDataRow(foundRows[0]);

			if (result != null)
			{
				LogHelper.LogIt("client loaded from fullname: " + result.FullName);
				string completeDetails = null;
				if (result.IsMostDataGone)
				{
					LogHelper.LogIt("Warning: maybe there are some unknown characters in the db, patient= " + result.FullName);
					completeDetails += "ODIATE";
				}
				// With extra debugging on, the full details replace any marker text set just above
				// instead of being appended to it.
				if (LogHelper.isDebuggingExtra)
					completeDetails = result.GetCompleteDetailsWithFullName(true).ToString();
				((IDatabaseLogger)mainDB).LogAction(AppSection.Patients, Brividor.GenericDatabaseLibrary.Action.Access, currentDoctor.DoctorIndex, result.BirthDate, result.ID, result.FullName, null, completeDetails);
			}

			return result;
		}

		/// <summary>
		/// Fills every row of PATIENTS through a temporarily swapped select and restores the
		/// adapter's command in finally. It then returns all cached rows, so rows cached earlier
		/// are included as well.
		/// </summary>
		public List<Patient> GetAllPatients()
		{
			List<Patient> retVal = new List<Patient>();

			// creating a list of all patients
			SqlCommand command = new SqlCommand("SELECT * FROM PATIENTS", connection);
			SqlCommand oldCommand = clientsDataAdapter.SelectCommand;
			clientsDataAdapter.SelectCommand = command;
			// Opens only when closed and closes only what it opened, so a caller that already
			// holds the connection open keeps it open.
			bool isOpen = (connection.State == ConnectionState.Open);
			if (!isOpen) connection.Open();
			try
			{
				clientsDataAdapter.Fill(dataSet, clientsTableName);
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				if (!isOpen) connection.Close();
				clientsDataAdapter.SelectCommand = oldCommand;
				command.Dispose();
			}

			foreach (DataRow dataRow in clientsTable.Select())
			{
				Patient myClient = GetPatientFromDataRow(dataRow);
				retVal.Add(myClient);
			}

			return retVal;
		}

		/// <summary>
		/// Example: 'R' sends "R%" to SQL and then filters the cache with "surname LIKE 'R*'". The
		/// fill runs only when forced or when the letter is not yet in clientsRetrieved.
		/// </summary>
		public virtual List<Patient> GetAllPatientsWithLetter(char letter, bool forceReload)
		{
			List<Patient> retVal = new List<Patient>();

			clientsDataAdapter.SelectCommand = clientsSelectBySurname;
			clientsDataAdapter.SelectCommand.Parameters["@surname"].Value = letter + "%";

			bool letterAlreadyRetrieved = IsClientLetterRetrieved(letter);

			if (forceReload || !letterAlreadyRetrieved)
			{
				// seleting and converting all the clients from db
				int affected = clientsDataAdapter.Fill(dataSet, clientsTableName);

				// The letter is recorded only when it was missing, so a forced reload of a known
				// letter adds no duplicate.
				if (!letterAlreadyRetrieved)
					clientsRetrieved.Add(letter);
			}

			DataRow[] foundRows = null;
			try
			{
				foundRows = clientsTable.Select(string.Format("surname LIKE '{0}*'", letter));
			}
			catch
			{
				// if the letter is a quote will throw an exception
				foundRows = new DataRow[0];
			}

			Patient patient = null;
			foreach (DataRow row in foundRows)
			{
				patient = GetPatientFromDataRow(row);
				// No-shows are skipped when the listing control's option asks for it, so the
				// returned count can be lower than the number of cached rows.
				if (clientsControl.Options.HideDidNotCome && patient.DidNotCome)
					continue;
				retVal.Add(patient);
			}

			return retVal;
		}

		/// <summary>
		/// Serves quick-search text longer than one character. The first letter decides whether the
		/// cache already holds the range. The prefix fill loads only part of that letter, so it
		/// does not mark the letter as retrieved. An empty string throws on surname[0].
		/// </summary>
		public virtual List<Client> GetAllBaseClientsThatStartWith(string surname, bool forceReload)
		{
			List<Client> retVal = new List<Client>();

			clientsDataAdapter.SelectCommand = clientsSelectBySurname;
			clientsDataAdapter.SelectCommand.Parameters["@surname"].Value = surname + "%";

			bool letterAlreadyRetrieved = IsClientLetterRetrieved(surname[0]);

			if (forceReload || !letterAlreadyRetrieved)
			{
				// seleting and converting all the clients from db
				int affected = clientsDataAdapter.Fill(dataSet, clientsTableName);
			}

			DataRow[] foundRows = null;
			try
			{
				// Quotes are doubled here, while the letter listings do not double them and
				// instead catch the filter error.
				foundRows = clientsTable.Select(string.Format("surname LIKE '{0}*'", surname.Replace("'", "''")));
			}
			catch
			{
				// if the text holds a character the filter cannot read will throw an exception
				foundRows = new DataRow[0];
			}

			foreach (DataRow row in foundRows)
			{
				retVal.Add(GetBaseClientFromDataRow(row));
			}

			return retVal;
		}

		/// <summary>
		/// Works like GetAllPatientsWithLetter, but returns base clients and keeps no-shows.
		/// </summary>
		public virtual List<Client> GetAllBaseClientsWithLetter(char letter, bool forceReload)
		{
			List<Client> retVal = new List<Client>();

			clientsDataAdapter.SelectCommand = clientsSelectBySurname;
			clientsDataAdapter.SelectCommand.Parameters["@surname"].Value = letter + "%";

			bool letterAlreadyRetrieved = IsClientLetterRetrieved(letter);

			if (forceReload || !letterAlreadyRetrieved)
			{
				// seleting and converting all the clients from db
				int affected = clientsDataAdapter.Fill(dataSet, clientsTableName);

				if (!letterAlreadyRetrieved)
					clientsRetrieved.Add(letter);
			}

			DataRow[] foundRows = null;
			try
			{
				foundRows = clientsTable.Select(string.Format("surname LIKE '{0}*'", letter));
			}
			catch
			{
				// if the letter is a quote will throw an exception
				foundRows = new DataRow[0];
			}

			foreach (DataRow row in foundRows)
			{
				retVal.Add(GetBaseClientFromDataRow(row));
			}

			return retVal;
		}

		/// <summary>
		/// The fill uses LIKE on both names, so % or _ in the inputs act as server-side wildcards.
		/// The cache filter afterward keeps only rows whose names equal the inputs.
		/// </summary>
		public virtual List<Client> GetAllBaseClientsWithFullName(string surname, string name)
		{
			List<Client> retVal = new List<Client>();

			clientsDataAdapterFullName.SelectCommand = clientsSelectByFullName;
			clientsDataAdapterFullName.SelectCommand.Parameters["@surname"].Value = surname;
			clientsDataAdapterFullName.SelectCommand.Parameters["@name"].Value = name;

			// seleting and converting all the clients from db
			int affected = clientsDataAdapterFullName.Fill(dataSet, clientsTableName);

			DataRow[] foundRows = clientsTable.Select(string.Format("surname = '{0}' AND name = '{1}'",
				surname.Replace("'", "''"), name.Replace("'", "''")));

			foreach (DataRow row in foundRows)
			{
				retVal.Add(GetBaseClientFromDataRow(row));
			}

			return retVal;
		}

		/// <summary>
		/// Builds one OR list from the IDs. Example: IDs 5 and 9 give "WHERE (ID = 5) OR (ID = 9)
		/// OR ". Remove then drops the final "OR" and keeps its spaces before "ORDER BY". An empty
		/// list returns without any query.
		/// </summary>
		public virtual void LoadRangeOfBaseClientsInDataSet(List<int> clientIDList)
		{
			if (clientIDList.Count == 0)
				return;

			StringBuilder cmdString = new StringBuilder();
			cmdString = cmdString.AppendFormat("SELECT * FROM {0} WHERE ", clientsTableName);

			foreach (int clientID in clientIDList)
			{
				cmdString = cmdString.AppendFormat("(ID = {0}) OR ", clientID);
			}

			cmdString = cmdString.Remove(cmdString.Length - 3, 2);
			cmdString = cmdString.Append("ORDER BY surname, name, birthDate");

			// The adapter's normal select is set aside and put back after the fill.
			SqlCommand tempCommand = clientsDataAdapter.SelectCommand;
			clientsDataAdapter.SelectCommand = mainDB.NewSqlCommand();
			clientsDataAdapter.SelectCommand.CommandText = cmdString.ToString();
			clientsDataAdapter.SelectCommand.Connection = connection;

			int fnakds = clientsDataAdapter.Fill(dataSet, clientsTableName);

			clientsDataAdapter.SelectCommand = tempCommand;
		}

		/// <summary>
		/// Loads all the IDs with one query, then returns clients in the order of clientIDList,
		/// skipping IDs with no row. A repeated ID yields the same client twice.
		/// </summary>
		public virtual List<Client> GetRangeOfBaseClientsFromDataSet(List<int> clientIDList)
		{
			List<Client> retVal = new List<Client>();

			if (clientIDList.Count == 0)
				return retVal;

			LoadRangeOfBaseClientsInDataSet(clientIDList);

			foreach (int clientID in clientIDList)
			{
				DataRow[] foundRows = clientsTable.Select(string.Format("ID = {0}", clientID));
				if (foundRows.Length != 0)
				{
					Client convClient = GetBaseClientFromDataRow(foundRows[0]);
					retVal.Add(convClient);
				}
			}

			return retVal;
		}

		/// <summary>
		/// Example: with Medium and 260 cached rows, the cache is committed and emptied. Big clears
		/// at 500 rows, Small at 100, CacheEverything keeps everything, and any other level clears
		/// each time this runs.
		/// </summary>
		public void CheckCacheLevel()
		{
			switch (mainDB.CacheLevel)
			{
			case CacheLevel.CacheEverything:
				{
					break;
				}
			case CacheLevel.Big:
				{
					if (clientsTable.Rows.Count >= 500)
						ClearCache();
					break;
				}
			case CacheLevel.Medium:
				{
					if (clientsTable.Rows.Count >= 250)
						ClearCache();
					break;
				}
			case CacheLevel.Small:
				{
					if (clientsTable.Rows.Count >= 100)
						ClearCache();
					break;
				}
			default:
				{
					ClearCache();
					break;
				}
			}
		}

		/// <summary>
		/// Commits first so pending edits reach the database before the rows are dropped. The table
		/// is cleared whatever the commit returned.
		/// </summary>
		public virtual void ClearCache()
		{
			bool good = CommitChanges();
			clientsTable.Clear();
			clientsRetrieved.Clear();
			companies = null;
		}

		/// <summary>
		/// The list of companies is built by a search with isSociety set. Creating, modifying or
		/// deleting a company, or clearing the cache, sets it back to null so the next call
		/// searches again.
		/// </summary>
		public List<Client> GetCompanies()
		{
			if (companies == null)
			{
				FindClientData findData = new FindClientData();
				findData.isSociety = true;
				companies = FindBaseClients(findData);
			}
			return companies;
		}

		/// <summary>
		/// Fills in PEC addresses for the dictionary's keys: each ID whose patient has a non-empty
		/// PEC gets it as its value, and other entries keep theirs. It uses a connection of its
		/// own, and any failure is swallowed, leaving the dictionary partly updated or unchanged.
		/// </summary>
		public void GetClientsPecs(Dictionary<int, string> pecForClientIds)
		{
			List<string> clientIds = new List<string>();

			foreach (KeyValuePair<int, string> kvp in pecForClientIds)
				clientIds.Add(kvp.Key.ToString());

			if (clientIds.Count == 0)
				return;

			// Example: keys 3 and 8 give "ID IN (3,8)". An empty dictionary returns before this
			// point.
			string ids = string.Join(",", clientIds.ToArray());
			string commandText = string.Format("SELECT ID, PEC FROM PATIENTS WHERE ID IN ({0}) AND PEC IS NOT NULL AND PEC<>''", ids);

			SqlConnection conn = null;
			SqlDataReader reader = null;

			try
			{
				conn = mainDB.CreateNewConnection();
				conn.Open();

				SqlCommand cmd = new SqlCommand(commandText, conn);
				reader = cmd.ExecuteReader();
				cmd.Dispose();
				while (reader.Read())
				{
					int patientId = (int)reader["ID"];
					string pec = DataRowHelper.GetNullableStringFromDB(reader["PEC"]);

					pecForClientIds[patientId] = pec;
				}
			}
			catch { }
			finally
			{
				if (reader != null) { reader.Close(); reader.Dispose(); }
				if (conn != null) { conn.Close(); conn.Dispose(); }
			}
		}

		/// <summary>
		/// Reduces the clients to distinct non-zero IDs in first-seen order, then loads them as
		/// full patients.
		/// </summary>
		public List<Patient> GetPatientList(List<Client> clientList)
		{
			List<int> tempList = new List<int>();
			foreach (Client patient in clientList)
			{
				if (!tempList.Contains(patient.ID))
				{
					if (patient.ID != 0)
						tempList.Add(patient.ID);
				}
			}

			return GetPatientList(tempList);
		}

		/// <summary>
		/// The same " ID IN (...)" text is used as the SQL condition and as the DataTable filter,
		/// which accepts IN lists too. An empty list returns an empty result without querying.
		/// </summary>
		public List<Patient> GetPatientList(List<int> ids)
		{
			List<Patient> retList = new List<Patient>();

			if (ids.Count == 0)
				return retList;

			SqlCommand myCommand = new SqlCommand(string.Format(
				"IF NOT EXISTS (SELECT * FROM {0} LEFT JOIN COMPANY_COLLABORATORS ON {0}.ID = COMPANY_COLLABORATORS.patientID WHERE COMPANY_COLLABORATORS.notes is NULL) "
					+ "SELECT * FROM {0} INNER JOIN COMPANY_COLLABORATORS ON {0}.ID = COMPANY_COLLABORATORS.companyID WHERE ", clientsTableName), connection);

			string idString = string.Join(",", ids.ConvertAll(delegate(int i) { return i.ToString(); }).ToArray());
			string idWhere = string.Format(" ID IN ({0})", idString);
			myCommand.CommandText += idWhere;

			SqlCommand oldCommand = clientsDataAdapter.SelectCommand;
			clientsDataAdapter.SelectCommand = myCommand;
			bool isOpen = (connection.State == ConnectionState.Open);
			if (!isOpen) connection.Open();
			try
			{
				int affected = clientsDataAdapter.Fill(dataSet, clientsTableName);
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				if (!isOpen) connection.Close();
				clientsDataAdapter.SelectCommand = oldCommand;
				myCommand.Dispose();
			}

			foreach (DataRow dataRow in clientsTable.Select(idWhere))
			{
				Patient myClient = GetPatientFromDataRow(dataRow);
				LogHelper.LogIt("inserting " + myClient.FullName + " in client list / profile is empty " + string.IsNullOrEmpty(myClient.Profile));
				retList.Add(myClient);
			}

			return retList;
		}

		/// <summary>
		/// Stores the ID returned by the OUTPUT clause into the link. Opens the shared connection
		/// unconditionally, so it must be closed on entry; errors go to the main handler and return
		/// false.
		/// </summary>
		public bool CreateContactLink(ContactLink contactLink)
		{
			const string commandString = "INSERT INTO CLIENT_LINKS "
				+ "(firstContactID, secondContactId, relationName) "
				+ "OUTPUT INSERTED.ID AS ID "
				+ "VALUES "
				+ "(@firstContactID, @secondContactID, @relationName)";

			SqlCommand myCommand = new SqlCommand(commandString);
			myCommand.Connection = connection;
			myCommand.Parameters.Add("@firstContactID", SqlDbType.Int).Value = contactLink.FirstContact.ID;
			myCommand.Parameters.Add("@secondContactID", SqlDbType.Int).Value = contactLink.SecondContact.ID;
			myCommand.Parameters.Add("@relationName", SqlDbType.VarChar).Value = contactLink.FirstToSecondRelation;

			try
			{
				connection.Open();
				contactLink.ID = (int)myCommand.ExecuteScalar();

				return true;
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
				return false;
			}
			finally
			{
				connection.Close();
				myCommand.Dispose();
			}
		}

		/// <summary>
		/// The ID is an int formatted into the command text, then executed on the shared
		/// connection, which must be closed on entry.
		/// </summary>
		public bool DeleteContactLink(int linkID)
		{
			const string commandString = "DELETE "
				+ "FROM CLIENT_LINKS "
				+ "WHERE ID = ";

			SqlCommand myCommand = new SqlCommand(commandString + linkID.ToString());
			myCommand.Connection = connection;

			try
			{
				connection.Open();
				myCommand.ExecuteNonQuery();

				return true;
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
				return false;
			}
			finally
			{
				connection.Close();
				myCommand.Dispose();
			}
		}

		/// <summary>
		/// Removes every link where the client appears on either side. Called before a client row
		/// is deleted.
		/// </summary>
		public virtual bool DeleteAllContactLinks(int anyContactID)
		{
			string commandString = string.Format(
				"DELETE FROM CLIENT_LINKS WHERE firstContactID = {0} OR secondContactId = {0}", anyContactID);

			SqlCommand myCommand = new SqlCommand(commandString);
			myCommand.Connection = connection;

			try
			{
				connection.Open();
				int res = myCommand.ExecuteNonQuery();

				return true;
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
				return false;
			}
			finally
			{
				connection.Close();
				myCommand.Dispose();
			}
		}

		/// <summary>
		/// Returns the client's links, or null after an error. The reader gets its own connection
		/// because GetBaseClient and DeleteContactLink, called inside the loop, use the shared one.
		/// By default, a connection with an open reader cannot run another command.
		/// </summary>
		public virtual List<ContactLink> GetAllContactLinks(int contactID)
		{
			string commandString = String.Format(
				"SELECT ID, firstContactID, secondContactID, relationName "
				+ "FROM CLIENT_LINKS "
				+ "WHERE firstContactID = {0} OR secondContactID = {0}", contactID);

			SqlCommand myCommand = new SqlCommand(commandString);
			myCommand.Connection = mainDB.CreateNewConnection();

			SqlDataReader dataReader = null;
			try
			{
				myCommand.Connection.Open();
				dataReader = myCommand.ExecuteReader();

				List<ContactLink> retLinks = new List<ContactLink>();
				while (dataReader.Read())
				{
					ContactLink cont = new ContactLink();

					cont.ID = (int)dataReader["ID"];

					int firstContactID = (int)dataReader["firstContactID"];
					int secondContactID = (int)dataReader["secondContactID"];

					cont.FirstContact = GetBaseClient(firstContactID, false);
					cont.SecondContact = GetBaseClient(secondContactID, false);

					// A link whose other side no longer loads is deleted from the database and
					// left out of the result.
					if (cont.FirstContact == null || cont.SecondContact == null)
					{
						bool deleted = DeleteContactLink(cont.ID);
						continue;
					}

					// Tells whether the requested client is the first contact. The relation name
					// is stored as read from first to second.
					cont.RelativeToFirstContact = (contactID == firstContactID);
					cont.FirstToSecondRelation = dataReader["relationName"].ToString();

					retLinks.Add(cont);
				}

				return retLinks;
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
				return null;
			}
			finally
			{
				if (dataReader != null)
				{
					dataReader.Close();
					dataReader.Dispose();
				}
				myCommand.Connection.Close();
				myCommand.Connection.Dispose();
				myCommand.Dispose();
			}
		}

		/// <summary>
		/// Preset storage is handled by the main database; these three methods only pass calls
		/// through.
		/// </summary>
		public List<string> LoadTextPresets(TextPresetTypes presetType)
		{
			return mainDB.LoadTextPresets(presetType);
		}

		public void SaveTextPresets(TextPresetTypes type, string[] textPresets)
		{
			mainDB.SaveTextPresets(type, textPresets);
		}
		/// <summary>
		/// Seeds four preset lists from resource strings split on "*SEP*", dropping empty pieces.
		/// </summary>
		public void CreateDefaultTextPresets()
		{
			SaveTextPresets(TextPresetTypes.PatientNationality, Properties.Resources.Nationalities.Split(new string[] { "*SEP*" }, StringSplitOptions.RemoveEmptyEntries));
			SaveTextPresets(TextPresetTypes.PatientInsuranceAsl, Properties.Resources.InsuranceAsls.Split(new string[] { "*SEP*" }, StringSplitOptions.RemoveEmptyEntries));
			SaveTextPresets(TextPresetTypes.PatientInsuranceType, Properties.Resources.InsuranceTypes.Split(new string[] { "*SEP*" }, StringSplitOptions.RemoveEmptyEntries));
			SaveTextPresets(TextPresetTypes.PatientProfession, Properties.Resources.Professions.Split(new string[] { "*SEP*" }, StringSplitOptions.RemoveEmptyEntries));
		}

		/// <summary>
		/// Commits on the worker thread. A failed commit marks the run as cancelled, which makes
		/// WorkerCompleted return without a response.
		/// </summary>
		protected void SaveClientsWorker(object sender, DoWorkEventArgs e)
		{
			backWorker.DoWork -= new DoWorkEventHandler(SaveClientsWorker);
			Thread.Sleep(debugTime);
			if (!CommitChanges())
				e.Cancel = true;

			e.Result = null;
		}

		/// <summary>
		/// Creates a client on the worker. The result holds the client, the sorted list for its
		/// letter and that letter's index.
		/// </summary>
		protected void CreateClientWorker(object sender, DoWorkEventArgs e)
		{
			// workers do not inherits current culture
			Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture
				= new System.Globalization.CultureInfo(mainDB.CurrentCultureFourLetterString);
			backWorker.DoWork -= new DoWorkEventHandler(CreateClientWorker);
			Thread.Sleep(debugTime);

			ComplexType returnVal = e.Argument as ComplexType;
			Client client = returnVal.first as Client;
			CreateClientHelper(client, false);

			// re-load data for selected client, in case it is the one that has been
			// created
			List<Client> newClients = GetAllBaseClientsWithLetter(client.Surname[0], false);
			newClients.Sort(Client.CompareClients);

			// Raised from this worker thread when the new client's letter differs from the one the
			// control shows.
			if (ClientListingControl.GetIndexFromLetter(client.Surname[0]) != clientsControl.CurrentLetterIndex)
			{
				if (PageChanged != null)
					PageChanged(this, null);
			}

			returnVal.first = client;
			returnVal.second = newClients;
			returnVal.third = ClientListingControl.GetIndexFromLetter(client.Surname[0]);
			e.Result = returnVal;
		}
		/// <summary>
		/// On return the slots hold, in order, the selected Patient or null, the loaded list (null
		/// for ForceReload) and the letter index.
		/// </summary>
		protected void ChangeLetterAndClientWorker(object sender, DoWorkEventArgs e)
		{
			LogHelper.LogIt("   started ChangeLetterAndClientWorker");

			backWorker.DoWork -= new DoWorkEventHandler(ChangeLetterAndClientWorker);
			Thread.Sleep(debugTime);

			ComplexType returnVal = e.Argument as ComplexType;
			short letterIndex = (short)returnVal.first;
			int clientID = (int)returnVal.second;
			bool forceReload = (bool)returnVal.third;
			string quickSearchFilter = (string)returnVal.fourth;
			Call call = returnVal.call;

			// if a single client is requested means we are going back to list, so we cn reload outdated (name) data
			CheckCacheLevel();

			// CheckCacheLevel just above may commit and empty the cache on this worker thread
			// before anything is loaded.
			Patient newSelectedClient;
			List<Client> loadedClients = null;

			if (call == Call.ChangeLetter)
			{
				LogHelper.LogIt("     calling letter changed event");
				if (PageChanged != null)
					PageChanged(this, null);

				// onlly patient list updated on an external page changed event
				LogHelper.LogIt("     client letter event finished");

				// Example: "R" or an empty filter lists the whole letter R, while "Ros" lists only
				// surnames starting with "Ros".
				if (string.IsNullOrEmpty(quickSearchFilter) || quickSearchFilter.Length == 1)
				{
					LogHelper.LogIt("loading all clients with letter " + letterIndex.ToString());
					loadedClients = GetAllBaseClientsWithLetter(ClientListingControl.GetCharFromLetterIndex(letterIndex), forceReload);
					LogHelper.LogIt("loaded all clients with letter " + letterIndex.ToString());
				}
				else
				{
					LogHelper.LogIt("loading all clients with text " + quickSearchFilter);
					loadedClients = GetAllBaseClientsThatStartWith(quickSearchFilter, forceReload);
					LogHelper.LogIt("loaded all clients with text " + quickSearchFilter);
				}

				loadedClients.Sort(Client.CompareClients);

				// With no client requested, the first client in sorted order is selected.
				if (loadedClients.Count != 0 && clientID == 0)
					clientID = loadedClients[0].ID;

				LogHelper.LogIt("     loaded clients in search parameters for page " + letterIndex.ToString());
			}

			LogHelper.LogIt("   loading a particular client / has clients");
			// ForceReload reaches this point with loadedClients still null, so only the patient is
			// reloaded.
			if (clientID != 0)
				newSelectedClient = GetPatient(clientID, forceReload);
			else
				newSelectedClient = null;

			returnVal.first = newSelectedClient;
			returnVal.second = loadedClients;
			returnVal.third = letterIndex;
			e.Result = returnVal;

			LogHelper.LogIt("   ended change letter / client worker");
		}
		/// <summary>
		/// FindBaseClients catches its own errors, so a failed search comes back as an empty list
		/// rather than as e.Error.
		/// </summary>
		protected void FindClientsWorker(object sender, DoWorkEventArgs e)
		{
			backWorker.DoWork -= new DoWorkEventHandler(FindClientsWorker);
			Thread.Sleep(debugTime);

			ComplexType returnVal = e.Argument as ComplexType;
			FindClientData findData = returnVal.first as FindClientData;

			List<Client> retPatientList = FindBaseClients(findData);

			returnVal.first = retPatientList;
			e.Result = returnVal;
		}

		/// <summary>
		/// Runs from the BackgroundWorker's completion event after the worker method ends, so the
		/// listing control is updated here rather than on the worker. The busy indicator is ended
		/// first; a cancelled run or an error returns before any response.
		/// </summary>
		protected void WorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
		{
			mainDB.BusyProcessingDataEnd(null);

			if (e.Cancelled)
				return;

			if (e.Error != null)
			{
				mainDB.DataExceptionCaught(e.Error);
				return;
			}

			ComplexType returnVal = e.Result as ComplexType;
			if (returnVal != null)
			{
				Call call = returnVal.call;
				// CreateClient and None have no case, so results carrying them are not delivered.
				switch (call)
				{
				case Call.ChangeLetter:
					{
						Patient newClient = (Patient)returnVal.first;
						clientsControl.SelectClientResponse(newClient, (short)returnVal.third, (List<Client>)returnVal.second);
						break;
					}

				case Call.ForceReload:
					{
						Patient newClient = (Patient)returnVal.first;
						clientsControl.SelectClientResponse(newClient, (short)returnVal.third, null);
						break;
					}

				case Call.SearchingClients:
					{
						clientsControl.FindClientsResponse((List<Client>)returnVal.first);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The comparison is case-sensitive, so 'r' and 'R' count as different letters.
		/// </summary>
		protected bool IsClientLetterRetrieved(char letter)
		{
			foreach (char l in clientsRetrieved)
				if (letter == l)
					return true;

			return false;
		}

		/// <summary>
		/// Turns DBNull into null and returns any other value unchanged; callers cast the result.
		/// </summary>
		public object GetNullableTypeFromDB(object dbObject)
		{
			if (dbObject == System.DBNull.Value)
				return null;
			return dbObject;
		}

		/// <summary>
		/// NULL becomes 0; a value that is not an int throws on the cast.
		/// </summary>
		public int GetNullableIntFromDB(object dbObject)
		{
			if (dbObject == System.DBNull.Value)
				return 0;
			return (int)dbObject;
		}

		/// <summary>
		/// NULL becomes false.
		/// </summary>
		protected bool GetNullableBooleanFromDB(object obj)
		{
			if (obj == System.DBNull.Value)
				return false;

			return (bool)GetNullableTypeFromDB(obj);
		}

		/// <summary>
		/// NULL becomes DateTime.MinValue, the same value CreateClientHelper and
		/// SavePatientDiscountedPriceList turn back into NULL.
		/// </summary>
		private DateTime GetNullableDateTimeFromDB(object obj)
		{
			if (obj == System.DBNull.Value)
				return DateTime.MinValue;

			return (DateTime)obj;
		}

		/// <summary>
		/// Reverses the stored encoding: NULL is unspecified, false is male, true is female.
		/// </summary>
		protected Gender GetNullableSexFromDB(object obj)
		{
			if (obj == System.DBNull.Value)
				return Gender.Unspecified;
			if ((bool)GetNullableTypeFromDB(obj) == false)
				return Gender.Male;
			else
				return Gender.Female;
		}

		/// <summary>
		/// Returns null when nothing matches; otherwise the user picks from a dialog. Cancelling
		/// throws FindClientCancelledException rather than returning null, which keeps a cancel
		/// apart from no match.
		/// </summary>
		public virtual Client FindBaseClient(string surname, string name)
		{
			List<Client> verifClients;

			FindClientData findData = new FindClientData();
			findData.surname = surname;
			findData.name = name;
			verifClients = FindBaseClients(findData);

			if (verifClients.Count == 0)
			{
				return null;
			}

			ClientChoiceDialog verifDialog = new ClientChoiceDialog();
			verifDialog.Clients = verifClients;

			if (verifDialog.ShowDialog() == DialogResult.OK)
			{
				verifDialog.Dispose();

				return verifDialog.SelectedClient;
			}

			verifDialog.Dispose();
			throw new FindClientCancelledException();
		}

		/// <summary>
		/// Reads the six base columns with a reader and bypasses the cached table. The filter text
		/// comes from the search criteria; an empty filter lists the whole table.
		/// </summary>
		public virtual List<Client> FindBaseClients(FindClientData findData)
		{
			SqlCommand command = mainDB.NewSqlCommand();
			command.Connection = connection;

			string filterString = findData.CreateFilterString();
			if (filterString.Length > 0)
			{
				string selectString = string.Format("SELECT ID, Surname, Name, birthDate, creationDate, PaintColour FROM {0} WHERE ",
					clientsTableName);
				command.CommandText = selectString + filterString;
			}
			else
			{
				command.CommandText = string.Format("SELECT ID, Surname, Name, birthDate, creationDate, PaintColour FROM {0} ORDER BY surname, name, birthDate",
				clientsTableName);
			}

			List<Client> retVal = new List<Client>();

			DbDataReader reader = null;
			try
			{
				// Opens the shared connection unconditionally. If it is already open, Open throws,
				// the handler is called, and the list comes back empty.
				connection.Open();
				reader = command.ExecuteReader();
				mainDB.LogMe("Db opened client");
				while (reader.Read())
				{
					// Every column is cast directly, so a NULL in any of them throws. The read
					// then ends, and the clients collected so far are sorted and returned.
					Client client = new Client
					(
						(int)reader["ID"],
						(string)reader["Surname"],
						(string)reader["Name"],
						(DateTime)reader["birthDate"],
						(DateTime)reader["creationDate"],
						Color.FromArgb((int)reader["PaintColour"])
					);

					// saving bad clients...with no info at all
					if (!string.IsNullOrEmpty(client.Surname))
					{
						// Rows with an empty surname were skipped just above. A null name becomes
						// an empty string before the client is added.
						if (client.Name == null)
							client.Name = "";

						retVal.Add(client);
					}
				}
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					mainDB.LogMe("Db closed client");
				}

				connection.Close();
			}

			// The list is sorted in memory with Client.CompareClients, so the SQL ORDER BY does
			// not decide the final order.
			retVal.Sort(Client.CompareClients);

			return retVal;
		}

		/// <summary>
		/// The caller's text is used as the WHERE clause as given, so it must be valid SQL for the
		/// current table. Reading, filtering and sorting match the other overload.
		/// </summary>
		public virtual List<Client> FindBaseClients(string filterQuery)
		{
			SqlCommand command = mainDB.NewSqlCommand();
			command.Connection = connection;

			command.CommandText = string.Format("SELECT ID, Surname, Name, birthDate, creationDate, PaintColour FROM {0} WHERE {1}",
				clientsTableName, filterQuery);

			List<Client> retVal = new List<Client>();

			DbDataReader reader = null;
			try
			{
				connection.Open();
				reader = command.ExecuteReader();
				mainDB.LogMe("Db opened client");
				while (reader.Read())
				{
					Client client = new Client
					(
						(int)reader["ID"],
						(string)reader["Surname"],
						(string)reader["Name"],
						(DateTime)reader["birthDate"],
						(DateTime)reader["creationDate"],
						Color.FromArgb((int)reader["PaintColour"])
					);

					// saving bad clients...with no info at all
					if (!string.IsNullOrEmpty(client.Surname))
					{
						if (client.Name == null)
							client.Name = "";

						retVal.Add(client);
					}
				}
			}
			catch (System.Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
					mainDB.LogMe("Db closed client");
				}

				connection.Close();
			}

			retVal.Sort(Client.CompareClients);

			return retVal;
		}

		/// <summary>
		/// Returns false only when the user says the new client is an existing one, after setting
		/// client.ID to that client's ID. Otherwise it adds and commits a row and returns true.
		/// </summary>
		protected bool CreateClientHelper(Client client, bool skipCheckIfExisting = false)
		{
			if (!skipCheckIfExisting)
			{
				try
				{
					// Checks for duplicates by surname and name. Errors in this check are
					// swallowed and creation goes on.
					List<Client> verifClients = GetAllBaseClientsWithFullName(client.Surname, client.Name);
					if (verifClients.Count > 0)
					{
						// Ends the busy indicator first so it does not cover the dialogs that
						// follow.
						mainDB.BusyProcessingDataEnd(null);

						// Yes creates the client anyway. No opens the choice dialog, and closing
						// that dialog without a choice also goes on to create.
						if (MessageBox.Show(null, string.Format(Properties.Resources.SameNamePatientString,
							verifClients[0].FullName, verifClients[0].BirthDate.ToShortDateString()),
							"Found identical client", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							ClientChoiceDialog verifDialog = new ClientChoiceDialog();
							verifDialog.Clients = verifClients;
							int selectedClientID = 0;

							if (verifDialog.ShowDialog() == DialogResult.OK)
							{
								selectedClientID = verifDialog.SelectedClientID;
							}

							verifDialog.Dispose();

							if (selectedClientID != 0)
							{
								// client already existing
								client.ID = selectedClientID;
								return false;
							}
						}
					}
				}
				catch { }
			}

			DataRow dataRow = clientsTable.NewRow();

			// The ID is a placeholder: during the commit below, the insert's OUTPUT row replaces
			// it with the new identity.
			dataRow["ID"] = client.ID;
			CopyClientPropertyToDataRow(client, dataRow);
			dataRow["birthDate"] = client.BirthDate;

			dataRow["creationDate"] = client.CreationDate;
			// New rows start with colour 0 and the generic referral ID. For a Patient, its own
			// referral ID replaces the generic one below.
			dataRow["paintColour"] = 0;

			dataRow["referralID"] = GenericClient.Referrals.ID;
			Gender gender = Gender.Unspecified;
			Patient p = client as Patient;
			// A Patient states whether it is a company. A plain Client counts as one when its name
			// is empty.
			bool isCompany;
			if (p != null)
			{
				gender = p.Gender;
				isCompany = p.IsSociety;
			}
			else
				isCompany = string.IsNullOrEmpty(client.Name);

			// attempt to autodetect gender
			if (clientsControl.Options.AutoDetectPatientGender && gender == Gender.Unspecified)
			{
				// Autodetection only fills an unspecified gender for a person. Companies, and
				// names the helper cannot place, stay unspecified. The result is also written back
				// to the Patient below.
				if (isCompany)
					gender = Gender.Unspecified;
				else
				{
					bool? isFemale = NameHelper.IsNameFemale(client.Name);
					if (isFemale == null)
						gender = Gender.Unspecified;
					else if (isFemale == true)
						gender = Gender.Female;
					else
						gender = Gender.Male;
				}
			}

			switch (gender)
			{
			case Gender.Male:
				dataRow["gender"] = false;
				break;

			case Gender.Female:
				dataRow["gender"] = true;
				break;

			case Gender.Unspecified:
				dataRow["gender"] = DBNull.Value;
				break;
			}

			// A new company sets the companies list back to null so it is rebuilt with the new
			// entry.
			dataRow["isSociety"] = isCompany;
			if (isCompany)
				companies = null;
			
			if (p != null)
			{
				p.Gender = gender;
				dataRow["birthPlace"] = p.BirthPlace;
				dataRow["address"] = p.Address;
				dataRow["postalCode"] = p.PostalCode;
				dataRow["city"] = p.City;
				dataRow["province"] = p.Province;
				dataRow["phoneNumber"] = p.PhoneNumber;
				dataRow["mobileNumber"] = p.MobileNumber;
				dataRow["officeNumber"] = p.OfficeNumber;
				dataRow["SSNumber"] = p.SSNumber;
				dataRow["OtherID"] = p.OtherID;
				dataRow["TaxIDNumber"] = p.TaxIDNumber;
				dataRow["TaxIDNumber2"] = p.TaxIDNumber2;
				dataRow["privacyModule"] = p.PrivacyModule;
				dataRow["DidNotCome"] = p.DidNotCome;
				dataRow["Registered"] = p.InternetRegistration;
				dataRow["EMail"] = p.Email;
				dataRow["PEC"] = p.PEC;
				dataRow["profession"] = p.Profession;
				dataRow["referralID"] = p.ReferralID;
				dataRow["creationDate"] = p.CreationDate;
				dataRow["nationality"] = p.Nationality;
				dataRow["billingAddress"] = p.BillingAddress;
				if (p.DefaultPaymentMethod == 0)
					dataRow["defaultPaymentMethod"] = DBNull.Value;
				else
					dataRow["defaultPaymentMethod"] = p.DefaultPaymentMethod;
				dataRow["category"] = p.Category;
				dataRow["insuranceAsl"] = p.InsuranceAsl;
				dataRow["insuranceType"] = p.InsuranceType;
				dataRow["insuranceName"] = p.InsuranceName;
				dataRow["billLinkedWithCompany"] = p.BillLinkedWithCompany;
				dataRow["scheduleID"] = p.ScheduleID;

				// A price list ID of 0 and DateTime.MinValue are stored as NULL, matching what the
				// readers map back.
				if (p.DiscountedPriceListID != 0)
					dataRow["discountedPriceListID"] = p.DiscountedPriceListID;
				else
					dataRow["discountedPriceListID"] = DBNull.Value;

				if (p.DiscountedPriceListExpiration == DateTime.MinValue)
					dataRow["discountedPriceListExpiration"] = DBNull.Value;
				else
					dataRow["discountedPriceListExpiration"] = p.DiscountedPriceListExpiration;

				dataRow["profile"] = p.Profile;
			}

			// Adds the row to the cache and commits it, then reads the new ID back from the row.
			clientsTable.Rows.Add(dataRow);
			bool good = CommitChanges();
			client.ID = (int)dataRow["ID"];

			// saving contact links
			if (p != null)
			{
				// The links were built before the client had an ID, so each first contact gets the
				// new ID before its insert.
				foreach (ContactLink contactLink in p.ContactLinks)
				{
					// client is new, easy
					// NB the firstlink is allways the patient
					// and also the link.FirstContact.ClientIndex = clientIndex
					// this condition is already verified
					contactLink.FirstContact.ID = client.ID;
					bool res = CreateContactLink(contactLink);
				}
			}

			if (client != null)
			{
				if (((IDatabaseLogger)mainDB).LoggingEnabled)
					((IDatabaseLogger)mainDB).LogAction(AppSection.Patients, Brividor.GenericDatabaseLibrary.Action.Create, currentDoctor.DoctorIndex, client.BirthDate, client.ID, client.FullName, null, null);
			}

			return true;
		}

		/// <summary>
		/// Applies the listing's capitalization option to surname and name. DontModify, and any
		/// value not listed, store them as given.
		/// </summary>
		private void CopyClientPropertyToDataRow(Client c, DataRow dr)
		{
			switch (clientsControl.Options.PatientCaps)
			{
			case PatientCapitalization.FirstUpper:
				dr["surname"] = NameHelper.MakeNameFirstUppercase(c.Surname);
				dr["name"] = NameHelper.MakeNameFirstUppercase(c.Name);
				break;

			case PatientCapitalization.AllUpper:
				dr["surname"] = NameHelper.MakeNameAllUppercase(c.Surname);
				dr["name"] = NameHelper.MakeNameAllUppercase(c.Name);
				break;

			case PatientCapitalization.AllLower:
				dr["surname"] = NameHelper.MakeNameAllLowercase(c.Surname);
				dr["name"] = NameHelper.MakeNameAllLowercase(c.Name);
				break;

			case PatientCapitalization.DontModify:
				dr["surname"] = c.Surname;
				dr["name"] = c.Name;
				break;

			default:
				dr["surname"] = c.Surname;
				dr["name"] = c.Name;
				break;
			}
		}

		/// <summary>
		/// Reads only the six columns every select returns, so it works on rows filled by any of
		/// the selects. A NULL in any of them throws.
		/// </summary>
		private Client GetBaseClientFromDataRow(DataRow dr)
		{
			Client retVal = new Client(
				(int)dr["ID"],
				(string)dr["surname"],
				(string)dr["name"],
				(DateTime)dr["birthDate"],
				(DateTime)dr["creationDate"],
				Color.FromArgb((int)dr["paintColour"])
			);
			return retVal;
		}

		/// <summary>
		/// ID, names, birth date, colour, referral and creation date are cast directly and must not
		/// be NULL. The remaining columns go through the null-mapping helpers and fall back to
		/// null, 0, false or DateTime.MinValue.
		/// </summary>
		private Patient GetPatientFromDataRow(DataRow dr)
		{
			Patient retVal = new Patient((int)dr["ID"], (string)dr["surname"], (string)dr["name"], (DateTime)dr["birthDate"],
				Color.FromArgb((int)dr["paintColour"]), GetNullableSexFromDB(dr["gender"]),
				(string)GetNullableTypeFromDB(dr["address"]), (string)GetNullableTypeFromDB(dr["postalCode"]), (string)GetNullableTypeFromDB(dr["city"]),
				(string)GetNullableTypeFromDB(dr["province"]), (string)GetNullableTypeFromDB(dr["birthPlace"]), (string)GetNullableTypeFromDB(dr["phoneNumber"]),
				(string)GetNullableTypeFromDB(dr["mobileNumber"]), (string)GetNullableTypeFromDB(dr["officeNumber"]),
				(string)GetNullableTypeFromDB(dr["EMail"]), (string)GetNullableTypeFromDB(dr["PEC"]), (string)GetNullableTypeFromDB(dr["profession"]),
				(int)dr["referralID"], (DateTime)dr["creationDate"], (string)GetNullableTypeFromDB(dr["nationality"]), GetNullableBooleanFromDB(dr["isSociety"]))
			{
				Profile = (string)GetNullableTypeFromDB(dr["profile"]),
				SSNumber = (string)GetNullableTypeFromDB(dr["SSNumber"]),
				OtherID = (string)GetNullableTypeFromDB(dr["OtherID"]),
				TaxIDNumber = (string)GetNullableTypeFromDB(dr["TaxIDNumber"]),
				TaxIDNumber2 = (string)GetNullableTypeFromDB(dr["TaxIDNumber2"]),
				PrivacyModule = GetNullableBooleanFromDB(dr["privacyModule"]),
				DidNotCome = GetNullableBooleanFromDB(dr["DidNotCome"]),
				InternetRegistration = GetNullableBooleanFromDB(dr["Registered"]),
				BillingAddress = (string)GetNullableTypeFromDB(dr["billingAddress"]),
				DefaultPaymentMethod = GetNullableIntFromDB(dr["defaultPaymentMethod"]),
				Category = (string)GetNullableTypeFromDB(dr["category"]),
				InsuranceAsl = (string)GetNullableTypeFromDB(dr["insuranceAsl"]),
				InsuranceType = (string)GetNullableTypeFromDB(dr["insuranceType"]),
				InsuranceName = (string)GetNullableTypeFromDB(dr["insuranceName"]),
				BillLinkedWithCompany = GetNullableBooleanFromDB(dr["billLinkedWithCompany"]),
				ScheduleID = GetNullableIntFromDB(dr["scheduleID"]),
				DiscountedPriceListID = GetNullableIntFromDB(dr["discountedPriceListID"]),
				DiscountedPriceListExpiration = GetNullableDateTimeFromDB(dr["discountedPriceListExpiration"])
			};

			LogHelper.LogIt("got patient from DB: " + retVal.FullName + ", is most data gone " + retVal.IsMostDataGone.ToString());

			return retVal;
		}

		/// <summary>
		/// Maps each extra letter's ID to its name for the given client. Opens the shared
		/// connection unconditionally, so it must be closed on entry.
		/// </summary>
		public Dictionary<int, string> GetExtraLetters(int clientID)
		{
			Dictionary<int, string> retVal = new Dictionary<int, string>();

			SqlCommand myCommand = new SqlCommand("SELECT * FROM CLIENT_EXTRA_LETTER WHERE parentid=@ID", connection);

			SqlParameter letterIDParameter = myCommand.Parameters.AddWithValue("@ID", clientID);
			connection.Open();

			SqlDataReader dataReader = myCommand.ExecuteReader();
			while (dataReader.Read())
			{
				string letterName = (string)dataReader["name"];
				int letterIndex = (int)dataReader["ID"];

				retVal.Add(letterIndex, letterName);
			}

			dataReader.Close();
			myCommand.Dispose();
			connection.Close();
			return retVal;
		}

		/// <summary>
		/// Inserts the letter with category 0 and returns its new ID from the OUTPUT clause.
		/// </summary>
		public int InsertExtraLetter(int clientID, string name)
		{
			SqlCommand myCommand = new SqlCommand(
					"INSERT INTO CLIENT_EXTRA_LETTER "
					+ "(parentID, name, letterCategory) "
					+ "OUTPUT INSERTED.ID AS ID "
					+ "VALUES "
					+ "(@ID, @name, 0) "
					, connection);

			SqlParameter idParameter = myCommand.Parameters.AddWithValue("@ID", clientID);
			SqlParameter nameParameter = myCommand.Parameters.AddWithValue("@name", name);

			connection.Open();
			object obj = myCommand.ExecuteScalar();
			myCommand.Dispose();
			connection.Close();

			return (int)obj;
		}

		public void DeleteExtraLetter(int id)
		{
			SqlCommand myCommand = new SqlCommand("DELETE FROM CLIENT_EXTRA_LETTER WHERE ID=@ID", connection);

			SqlParameter letterIDParameter = myCommand.Parameters.AddWithValue("@ID", id);
			connection.Open();

			myCommand.ExecuteNonQuery();
			myCommand.Dispose();
			connection.Close();
		}

		/// <summary>
		/// Built lazily by GetCompanies; null means it must be rebuilt.
		/// </summary>
		protected List<Client> companies;

		private List<PatientCategory> patientCategories;
		public List<PatientCategory> PatientCategories
		{
			get { return patientCategories; }
			private set { patientCategories = value; }
		}
		/// <summary>
		/// An existing list is cleared in place instead of replaced, so references taken earlier
		/// from PatientCategories see the new contents.
		/// </summary>
		public void LoadPatientCategories()
		{
			if (PatientCategories == null)
				PatientCategories = new List<PatientCategory>();
			else
				PatientCategories.Clear();

			SqlCommand cmd = new SqlCommand("SELECT * FROM PATIENT_CATEGORIES", connection);
			bool needToClose = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				needToClose = true;
				connection.Open();
			}
			SqlDataReader r = cmd.ExecuteReader();
			while (r.Read())
			{
				PatientCategory pc = new PatientCategory();
				pc.ID = (int)r["ID"];
				pc.Name = (string)r["name"];

				PatientCategories.Add(pc);
			}
			r.Close();
			cmd.Dispose();
			if (needToClose)
				connection.Close();
		}
		/// <summary>
		/// Replaces the list reference with the caller's list, deletes the given IDs, then updates
		/// entries with a non-zero ID and inserts the rest, writing their new IDs into the objects.
		/// Example: IDs 4 and 7 give "ID IN (4,7)"; an empty list skips the delete.
		/// </summary>
		public void SavePatientCategories(List<PatientCategory> patientCategories, List<int> idsToDelete)
		{
			this.PatientCategories = patientCategories;
			bool needToClose = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				needToClose = true;
				connection.Open();
			}

			if (idsToDelete.Count > 0)
			{
				SqlCommand cmd = new SqlCommand(string.Format("DELETE FROM PATIENT_CATEGORIES WHERE ID IN ({0})", string.Join(",", idsToDelete.ToArray())), connection);
				int ret = cmd.ExecuteNonQuery();
				cmd.Dispose();
			}

			foreach (PatientCategory pc in patientCategories)
			{
				SqlCommand cmd;
				if (pc.ID != 0)
				{
					cmd = new SqlCommand("UPDATE PATIENT_CATEGORIES SET name=@name WHERE ID=@ID", connection);
					SqlParameter p1 = cmd.Parameters.AddWithValue("@ID", pc.ID);
					SqlParameter p2 = cmd.Parameters.AddWithValue("@name", pc.Name);
					int affectedRows = cmd.ExecuteNonQuery();
				}
				else
				{
					cmd = new SqlCommand("INSERT INTO PATIENT_CATEGORIES (name) OUTPUT INSERTED.ID VALUES (@name);", connection);
					cmd.Parameters.AddWithValue("@name", pc.Name);
					pc.ID = Convert.ToInt32(cmd.ExecuteScalar());
				}
				cmd.Dispose();
			}

			if (needToClose)
				connection.Close();
		}

		/// <summary>
		/// Needs LoadPatientCategories to have run, since each link's category is looked up in
		/// PatientCategories. A category missing from that list leaves Category null.
		/// </summary>
		public List<PatientCategoryLink> GetPatientCategoriesLinks(int patientID)
		{
			List<PatientCategoryLink> links = new List<PatientCategoryLink>();

			SqlCommand cmd = new SqlCommand("SELECT * FROM PATIENT_CATEGORIES_LINKS WHERE patientID=@ID", connection);
			SqlParameter p1 = cmd.Parameters.AddWithValue("@ID", patientID);
			bool needToClose = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				needToClose = true;
				connection.Open();
			}
			SqlDataReader r = cmd.ExecuteReader();
			while (r.Read())
			{
				PatientCategoryLink pc = new PatientCategoryLink();
				pc.ID = (int)r["ID"];
				int categoryID = (int)r["category"];
				pc.Category = this.PatientCategories.Find(delegate(PatientCategory c) { return c.ID == categoryID; });
				pc.PatientID = patientID;

				links.Add(pc);
			}
			r.Close();
			cmd.Dispose();
			if (needToClose)
				connection.Close();

			return links;
		}

		/// <summary>
		/// Deletes the given links first, then inserts the links with ID 0 and writes their new IDs
		/// back. Links that already have an ID are left as they are; a new link must have its
		/// Category set.
		/// </summary>
		public void SavePatientCategoriesLinks(List<PatientCategoryLink> links, List<PatientCategoryLink> toDelete)
		{
			bool needToClose = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				needToClose = true;
				connection.Open();
			}

			foreach (PatientCategoryLink link in toDelete)
			{
				SqlCommand cmd = new SqlCommand("DELETE FROM PATIENT_CATEGORIES_LINKS WHERE ID=@ID", connection);
				SqlParameter p1 = cmd.Parameters.AddWithValue("@ID", link.ID);
				object o1 = cmd.ExecuteScalar();
				int ret = cmd.ExecuteNonQuery();

				cmd.Dispose();
			}

			foreach (PatientCategoryLink link in links)
			{
				if (link.ID == 0)
				{
					SqlCommand cmd = new SqlCommand("INSERT INTO PATIENT_CATEGORIES_LINKS (patientID, category) OUTPUT INSERTED.ID AS ID VALUES (@ID, @category)", connection);

					cmd.Parameters.AddWithValue("@ID", link.PatientID);
					cmd.Parameters.AddWithValue("@category", link.Category.ID);

					object o = cmd.ExecuteScalar();
					link.ID = (int)o;

					cmd.Dispose();
				}
			}

			if (needToClose)
				connection.Close();
		}

		/// <summary>
		/// Updates through a new connection and bypasses the cached table, so a cached row keeps
		/// its old billing address until it is reloaded. Errors go to the main handler.
		/// </summary>
		public void SaveClientBillingAddress(int clientID, string csvBillingAddress)
		{
			SqlConnection conn = mainDB.CreateNewConnection();
			SqlCommand cmd = new SqlCommand("UPDATE PATIENTS SET billingAddress=@billingAddress WHERE ID=@ID", conn);
			SqlParameter p1 = cmd.Parameters.AddWithValue("@billingAddress", csvBillingAddress);
			SqlParameter p2 = cmd.Parameters.AddWithValue("@ID", clientID);

			try
			{
				conn.Open();
				int ret = cmd.ExecuteNonQuery();
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				cmd.Dispose();
				conn.Dispose();
			}
		}

		/// <summary>
		/// Works the same way for the colour: the database changes at once, while a cached row
		/// keeps the old value until reloaded.
		/// </summary>
		public void ChangeColour(int clientID, int colour)
		{
			SqlConnection conn = mainDB.CreateNewConnection();
			SqlCommand cmd = new SqlCommand("UPDATE PATIENTS SET paintColour=@paintColour WHERE ID=@ID", conn);
			cmd.Parameters.AddWithValue("@paintColour", colour);
			SqlParameter p2 = cmd.Parameters.AddWithValue("@ID", clientID);

			try
			{
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				cmd.Dispose();
				conn.Dispose();
			}
		}

		/// <summary>
		/// Lists patients whose ID does not appear in BILLED_WORK.patientID, using a connection of
		/// its own. Rows with an empty surname are left out.
		/// </summary>
		public List<Client> GetNonBilledClients()
		{
			SqlConnection conn = mainDB.CreateNewConnection();
			SqlCommand cmd = new SqlCommand();
			cmd.Connection = conn;

			cmd.CommandText = string.Format(
				"SELECT ID, Surname, Name, BirthDate, CreationDate, PaintColour FROM PATIENTS "
				+ "WHERE ID NOT IN (SELECT patientID FROM BILLED_WORK)", "");

			SqlDataReader reader = null;
			List<Client> retVal = new List<Client>();
			try
			{
				conn.Open();
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					Client client = new Client
					(
						(int)reader["ID"],
						(string)reader["Surname"],
						(string)reader["Name"],
						(DateTime)reader["birthDate"],
						(DateTime)reader["creationDate"],
						Color.FromArgb((int)reader["PaintColour"])
					);

					// saving bad clients...with no info at all
					if (!string.IsNullOrEmpty(client.Surname))
					{
						if (client.Name == null)
							client.Name = "";

						retVal.Add(client);
					}
				}
			}
			catch (Exception x)
			{
				mainDB.DataExceptionCaught(x);
			}
			finally
			{
				if (reader != null)
					reader.Dispose();
				cmd.Dispose();
				conn.Dispose();
			}

			return retVal;
		}

		#endregion

		/// <summary>
		/// Finds patients who had one of the selected services within the last monthsToLookBack
		/// months but none within the last monthsNotCameBack months. Returns one entry per such
		/// patient, describing their latest matching service.
		/// </summary>
		public List<Brividor.Prestations.PatientTask> FindPatientsNotComingBackForTasks(List<Brividor.Prestations.Prestation> selectedTasks, int monthsToLookBack, int monthsNotCameBack)
		{
			string[] selectedIDsS = new string[selectedTasks.Count];
			for (int i=0; i<selectedTasks.Count; i++) 
				selectedIDsS[i] = selectedTasks[i].ID.ToString();
			
			string doctorClause;
			// A doctor index of 0 adds no doctor clause, so movements of all doctors are searched.
			if (mainDB.CurrentDoctor.DoctorIndex != 0)
				doctorClause = "AND DOCTOR=" + mainDB.CurrentDoctor.DoctorIndex.ToString();
			else
				doctorClause = "";
			// Reader positions used below: 0 patientID, 1 datetime, 2 servicelkp, 3 name, 4
			// category, 5 code, 6 doctor, 8 the patient's Name. The doctor is cast to nvarchar(4)
			// so it reads as a string. An empty selectedTasks produces an empty IN list, which SQL
			// Server rejects; the error is shown and the result comes back empty.
			SqlCommand cmd = new SqlCommand(string.Format(
@"SELECT P.*, Pat.[ID], Pat.[Name], Pat.[Surname], Pat.[BirthDate]
  FROM 
	(SELECT patientID, datetime, servicelkp, name, category, pc.code, CAST(doctorlkp AS nvarchar(4)) AS doctor
	FROM PATIENT_AND_MOVEMENT_INFO pami
		JOIN [PRESTATIONS_LOOKUP] pl ON pami.servicelkp = pl.ID
		LEFT JOIN [PRESTATION_CATEGORIES] pc ON pl.category = pc.ID
	WHERE (datetime BETWEEN DATEADD(month, -{1}, GETDATE()) AND GETDATE()) AND (servicelkp IN ({0})) {2} ) P
		INNER JOIN	PATIENTS AS Pat ON Pat.ID = P.patientID", string.Join(",", selectedIDsS),
					monthsToLookBack, doctorClause), connection);

			SqlDataReader reader = null;
			// Groups the rows by patient ID, so each patient's movements can be judged together.
			Dictionary<int, List<Brividor.Prestations.PatientTask>> tasksForPatients = new Dictionary<int, List<PatientTask>>();
			try
			{
				connection.Open();
				reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					PatientTask pt = new PatientTask()
					{
						lastDateAndTime = (DateTime)reader[1],
						patientID = (int)reader[0],
						patientName = (string)reader[8],
						lastTaskID = (int)reader[2],
						lastTaskName = (string)reader[3],
						lastTaskCategory = reader[4] == DBNull.Value ? "" : (string)reader[4],
						lastTaskCode = (string)reader[5],
						lastTaskDoctor = (string)reader[6]
					};

					if (!tasksForPatients.ContainsKey(pt.patientID))
						tasksForPatients.Add(pt.patientID, new List<PatientTask>());

					tasksForPatients[pt.patientID].Add(pt);
				}
			}
			catch (Exception ex)
			{
				// Errors are shown in a message box, and processing goes on with whatever rows
				// were read.
				DialogResult res = MessageBox.Show(ex.Message);
			}
			finally
			{
				if (reader != null)
					reader.Close();
				connection.Close();
				cmd.Dispose();
			}

			// Example: with monthsToLookBack 12 and monthsNotCameBack 6, a patient with selected
			// services 10 and 8 months ago is returned. One who also had a selected service 3
			// months ago is not.
			DateTime someMonthsBackDate = DateTime.Now.Date.AddMonths(-monthsNotCameBack);
			List<PatientTask> names = new List<PatientTask>();

			foreach (KeyValuePair<int, List<Brividor.Prestations.PatientTask>> patientTasks in tasksForPatients)
			{
				List<PatientTask> patientTasksBefore = patientTasks.Value.FindAll(pt => pt.lastDateAndTime > someMonthsBackDate);

				if (patientTasksBefore.Count == 0)
				{
					// Each returned patient is loaded in full, which also writes an access entry
					// to the log.
					Patient patient = GetPatient(patientTasks.Key, false);

					// sort: first older appointment will be the last that was returned
					patientTasks.Value.Sort(delegate(PatientTask pt1, PatientTask pt2)
					{
						// Sorts by ascending date. TotalDays is truncated to int, so dates less
						// than a day apart compare equal, and the last element is the latest visit
						// up to that rounding.
						return (int)(pt1.lastDateAndTime - pt2.lastDateAndTime).TotalDays;
					});

					PatientTask lastTask = patientTasks.Value[patientTasks.Value.Count - 1];
					names.Add(new PatientTask()
					{
						patient = patient,
						patientID = patientTasks.Key,
						patientName = patient.FullName,
						lastDateAndTime=lastTask.lastDateAndTime,
						lastTaskID = lastTask.lastTaskID,
						lastTaskName = lastTask.lastTaskName,
						lastTaskCategory = lastTask.lastTaskCategory,
						lastTaskCode = lastTask.lastTaskCode,
						lastTaskDoctor = lastTask.lastTaskDoctor});
				}
			}

			return names;
		}

		/// <summary>
		/// Carries the request to a worker and its result back. What each slot holds depends on
		/// call and changes between request and result.
		/// </summary>
		private class ComplexType
		{
			public Call call;
			public object first;
			public object second;
			public object third;
			public object fourth;
		}

		/// <summary>
		/// Tells WorkerCompleted which response to deliver. CreateClient and None have no case
		/// there.
		/// </summary>
		private enum Call
		{
			None = 0,
			CreateClient = 1,
			ForceReload = 2,
			ChangeLetter = 3,
			SearchingClients = 4
		}
	}
}
