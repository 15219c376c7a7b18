/*
 * Serves as the central data object for one logged-in user. The constructor builds the connection
 * string from configuration plus the user's credentials and runs the database update checks. It
 * then loads the doctor list, the shared-setup flags and the user's permission row, picks the
 * current doctor, and creates the schedule, billing, patient, visits, prestations and warehouse
 * sub-databases, each given a reference to this object. The sub-databases are then linked back to
 * it as their client supplier, and their change events are forwarded as reload notifications. Most
 * other members either delegate to a sub-database or run short SQL commands, opening the shared
 * connection only when it was closed and closing it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.Billing.BillingControlLibrary;
using Brividor.MedicalVisitControl;
using Brividor.ClientListingControlLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.WarehousePanelLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.BillingDatabaseLibrary;
using Brividor.ScheduleDatabaseLibrary;
using PatientDatabaseLibrary;
using VisitsDatabaseLibrary;
using PrestationsDatabaseLibrary;
using Brividor.WarehouseDatabaseLibrary;
using Brividor.Prestations;
using Brividor.RichEditorControls.StickyNotes;
using Brividor.RichEditorControls;
using Strings;
using Action = Brividor.GenericDatabaseLibrary.Action;
using Brividor.CommonElleliaHelpers;

namespace Brividor.MedicalCabinetDatabase

{
	/// <summary>
	/// Summary description for MainDatabase.
	/// </summary>
	public class MainDatabase : IMainDatabase, IClientSupplier, IBillingClientSupplier,
		IDatabaseLogger, ICustomListSupplier, IStickyNotesDatabase, ILocationsSupplier
	{
		/// <summary>
		/// Shared connection used by most methods. Its connection string is set once in the
		/// constructor. Many methods check State first and open or close it only when they found it
		/// closed, so a caller that already holds it open keeps it open.
		/// </summary>
		protected SqlConnection connection;
		/// <summary>
		/// Connection string read from configuration without credentials; SetConnectionString
		/// appends User ID and Password to it for every connection this class creates.
		/// </summary>
		protected string baseConnectionString;

		/// <summary>
		/// DataSet named "database"; LoadRelations adds its two relations here, and
		/// GetUncommittedChanges and MergeReloadedChanges work on it directly.
		/// </summary>
		protected DataSet dataSet;

		protected string userName;
		/// <summary>
		/// Kept so that CreateNewConnection can give every extra connection the same login as the
		/// main one.
		/// </summary>
		protected string readablePassword;

	    /// <summary>
	    /// Doctor whose tables the sub-databases and several queries here use; replaced by
	    /// ChangeDatabasesExceptBilling and TemporarilySwitchAppointmentDatabases, and compared
	    /// with Doctor.allDoctors in IsTableRelevant.
	    /// </summary>
	    protected Doctor currentDoctor;

		/// <summary>
		/// Sub-databases created in the constructor, in the order billing, schedule, patient,
		/// visits, prestations, warehouse; many public members of this class simply forward to
		/// them.
		/// </summary>
		protected IScheduleDatabase scheduleDB;
		protected IBillingDatabase billingDB;
		protected IClientDatabase clientDB;
		protected IMedicalVisitDatabase visitsDB;
		protected IPrestationsDatabase prestationsDB;
		protected IWarehouseDatabase warehouseDB;

		/// <summary>
		/// Seconds applied to commands built through NewSqlCommand and to GetDBDoctorsCount;
		/// commands created directly with new SqlCommand keep the provider's default timeout.
		/// </summary>
		protected int commandTimeout = 60;

		/// <summary>
		/// Only stored and exposed through the CacheLevel property; nothing in this class reads it.
		/// </summary>
		protected CacheLevel cacheLevel;

		/// <summary>
		/// Overwritten in the constructor with the UI culture name of the creating thread (for
		/// example "it-IT"), so "en-US" holds only until then.
		/// </summary>
		protected string currentCultureFourLetterString = "en-US";

		/// <summary>
		/// Null until GetCurrentUserDetails runs in the constructor; the permission properties,
		/// AreOtherSimilarUsers, the sticky-note methods and InitializeLogger all read it.
		/// </summary>
		protected CurrentUserDetails currentUserDetails;

		/// <summary>
		/// Set once in the constructor from a plain substring test on the base connection string.
		/// </summary>
		protected bool serverIsLocalhost;

		/// <summary>
		/// When false, SubDatabase_DatabaseModified stops forwarding change notifications; nothing
		/// else consults it.
		/// </summary>
		protected bool sendReloadNotifications = true;

		/// <summary>
		/// Raised through BusyProcessingDataStart and BusyProcessingDataEnd; both events are
		/// optional and are checked for null before raising.
		/// </summary>
		public event BusyStartHandler BusyStart;
		public event BusyEndHandler BusyEnd;
		public delegate void BusyStartHandler(string busyMessage, int maxTime);
		public delegate void BusyEndHandler(string readyMessage);

        #region "shared"
        /// <summary>
        /// These sharing flags are filled in the constructor by GetSharedSetup; that method sets
        /// PatientListIsShared and LocationsAreShared to true and TasksAreShared to false without
        /// asking the database, and it leaves WarehouseIsShared at false.
        /// </summary>
        bool _billingIsShared = false;
		public bool BillingIsShared
		{
			get { return _billingIsShared; }
			set { _billingIsShared = value; }
		}

		bool _patientListIsShared = false;
		public bool PatientListIsShared
		{
			get { return _patientListIsShared; }
			set { _patientListIsShared = value; }
		}

		bool _tasksAreShared = false;
		public bool TasksAreShared
		{
			get { return _tasksAreShared; }
			set { _tasksAreShared = value; }
		}

		bool _locationsAreShared = false;
		public bool LocationsAreShared
		{
			get { return _locationsAreShared; }
			set { _locationsAreShared = value; }
		}

		bool _customColoursAreShared = false;
		public bool CustomColoursAreShared
		{
			get { return _customColoursAreShared; }
			set { _customColoursAreShared = value; }
		}

		bool _warehouseIsShared = false;
		public bool WarehouseIsShared
		{
			get { return _warehouseIsShared; }
			set { _warehouseIsShared = value; }
		}
		#endregion


		/// <summary>
		/// The order of steps matters. Credentials must be set before any Open. User details must
		/// be loaded before the current doctor is chosen. The doctor must exist before
		/// BillingDatabase takes its bills table index. All sub-databases must exist before they
		/// are linked and before LoadRelations looks up their tables in the DataSet.
		/// </summary>
		public MainDatabase(string userName, string readablePassword)
		{
			LogHelper.LogMe("entering constructor for user " + userName);

			// Captured first so CurrentCultureFourLetterString already holds the real culture when
			// the sub-databases are created.
			currentCultureFourLetterString = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;

			this.baseConnectionString = GetDoctorBaseConnectionString(userName);

			serverIsLocalhost = baseConnectionString.Contains("localhost") ||
				baseConnectionString.Contains ("127.0.0.1");			

			connection = new SqlConnection();
			dataSet = new DataSet("database");

			this.userName = userName;
			this.readablePassword = readablePassword;

			// Gives the shared connection its full login string; DBUpdateHelper and DoctorList
			// below open this same object.
			this.SetConnectionString(this.connection);

			LogHelper.LogMe("initializing DBUpdateHelper");
			try
			{
				// On DBUpdateFailedException the message is shown, application shutdown is
				// requested and the constructor returns at once. The sub-database fields and
				// currentDoctor then stay null.
				DBUpdateHelper.Initialize(connection, userName, this);
			}
			catch (DBUpdateFailedException ex)
			{
				var result = Win32MessageBox.Show(ex.Message, "", true);
				if (ex.InnerException != null)
					result = Win32MessageBox.Show ("Optional logged message: " + ex.Message);
				Application.Exit();
				return;
			}

			//carico subito le doctor list per avere subito i nomi nella finestra principale e la window title
			try {
				// A failure here is only shown to the user; construction continues with whatever
				// doctor list DoctorList holds.
				DoctorList.LoadDoctorList (connection);
			} catch(Exception ex){
				MessageBox.Show (ex.Message, "Initial database error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs on its own short-lived connection and sets the sharing flags before any
			// sub-database is created.
			GetSharedSetup();

			LogHelper.LogMe("calling GetCurrentUserDetails");
			// Throws MainDBException out of the constructor if the user's row can't be read;
			// DefaultUserDoctorIndex from that row drives the doctor choice below.
			GetCurrentUserDetails();

			// In single-doctor mode a stored index of 0 maps to doctor 1 and any other index is
			// used as stored, so index 3 gives doctor 3. In multi-doctor mode the stored index is
			// always used, 0 included.
			if (!Doctor.MultiDoctorEnabled) {
				if (currentUserDetails.DefaultUserDoctorIndex == 0) {
					currentDoctor = Doctor.GetByDoctorIndex(1); //questo succede quando il profile è messo su alldoctors
					// ma siccome il flag è a false vuol dire che si usa il dottore 1.
				} else {
					currentDoctor = Doctor.GetByDoctorIndex(currentUserDetails.DefaultUserDoctorIndex);
				}
			} else {
				currentDoctor = Doctor.GetByDoctorIndex(currentUserDetails.DefaultUserDoctorIndex); 
			}

			LogHelper.LogMe("instantiating BillingDatabase");
			// Billing gets the current doctor's bills table index only here; the two
			// doctor-switching methods never reassign billingDB.CurrentDoctor.
			billingDB = new BillingDatabase(this, currentDoctor.objectIndexes[DoctorTables.BillsTable]);

            LogHelper.LogMe("instantiating ScheduleDatabase");
			scheduleDB = new ScheduleDatabase(this); 
			
			LogHelper.LogMe("instantiating PatientDatabase");
			clientDB = new PatientDatabase(this);

			LogHelper.LogMe("instantiating VisitsDatabase");
			visitsDB = new VisitsDatabase(this);

			LogHelper.LogMe("instantiating PrestationsDatabase");
			prestationsDB = new PrestationsDatabase(this);

			LogHelper.LogMe("instantiating WarehouseDatabase");
            warehouseDB = new WarehouseDatabase(this);

			LogHelper.LogMe("loading BillNumbering config");
			// Errors are only shown in a message box. The cast ties this step to the concrete
			// BillingDatabase class.
			try
			{
				((BillingDatabase) billingDB).LoadBillNumberingConfig ();
			} catch (Exception ex)
			{
                var result = MessageBox.Show(ex.Message, "Initial database error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// the following calls are used for inter-datatable references
			LogHelper.LogMe("linking SubDatabases");
			// Set only after every sub-database exists. Their client lookups then come back
			// through this object's IClientSupplier and IBillingClientSupplier members, which
			// forward to clientDB.
			this.scheduleDB.ClientSupplier  = this;
			this.billingDB.BillingClientSupplier = this;
			this.visitsDB.ClientSupplier = this;

			// Gives the visits database direct access to the schedule database.
			this.visitsDB.ScheduleDB = scheduleDB;

			LogHelper.LogMe("linking DB changed events");
			// Changes in schedule, patients, visits and billing are forwarded by
			// SubDatabase_DatabaseModified; the prestations and warehouse databases are not hooked
			// here.
			this.scheduleDB.DatabaseModified +=new DatabaseTableHandler(SubDatabase_DatabaseModified);
			this.clientDB.DatabaseModified +=new DatabaseTableHandler(SubDatabase_DatabaseModified);
			this.visitsDB.DatabaseModified +=new DatabaseTableHandler(SubDatabase_DatabaseModified);
			this.billingDB.DatabaseModified +=new DatabaseTableHandler(SubDatabase_DatabaseModified);
			// When billing deletes a bill, billingDB_BillDeleted removes that bill ID from the
			// schedule data.
			this.billingDB.BillDeleted += new BillIDHandler (billingDB_BillDeleted);	

            // Placed last because it needs the appointment, client and visit tables that the
            // sub-databases added to the DataSet.
            LoadRelations();
		    LogHelper.LogMe("exiting constructor for user " + userName);
		}

		/// <summary>
		/// Links clients to appointments (client ID to clientID) and appointments to visits
		/// (appointment ID to appointmentID) for the current doctor's tables. Any existing pair is
		/// removed first, so calling it after each doctor switch rebinds the relations. A table
		/// missing from the DataSet yields null here and makes the relation constructor throw.
		/// </summary>
		private void LoadRelations()
		{
			LogHelper.LogMe("loading relations");

			DataTable appointmentsTable = dataSet.Tables[currentDoctor.GetSqlTableName(DoctorTables.AppointmentsTable)];
			DataTable clientsTable = dataSet.Tables[currentDoctor.GetSqlTableName(DoctorTables.ClientsTable)];
			DataTable visitsTable = dataSet.Tables[currentDoctor.GetSqlTableName(DoctorTables.VisitsTable)];

			LogHelper.LogMe("tables found");

			// Only ClientAppointments is checked, because the two relations are always added and
			// removed together in this method.
			if (dataSet.Relations.Contains("ClientAppointments"))
			{
				dataSet.Relations.Remove("ClientAppointments");
				dataSet.Relations.Remove("AppointmentVisits");
			}

			// The false argument skips constraint creation. Appointments whose clientID matches no
			// loaded client, and visits whose appointment is not loaded, can therefore still sit
			// in the DataSet.
			dataSet.Relations.Add(new DataRelation("ClientAppointments",
				clientsTable.Columns["ID"], appointmentsTable.Columns["clientID"], false));
			dataSet.Relations.Add(new DataRelation("AppointmentVisits",
				appointmentsTable.Columns["ID"], visitsTable.Columns["appointmentID"], false));
		}

		public Doctor CurrentDoctor
		{
			get { return currentDoctor; }
		}

        #region TemporarilySwitchAppointmentDatabases
        /// <summary>
		/// This is means to be used only temporarily to swich DBs. When used all the subdatabases will switch to the themporary Doctor
		/// you must take care to set the old CurentDoctor back yourself.
		/// </summary>
		/// <param name="doctorFilter"></param>
		public void ChangeDatabasesExceptBilling(Doctor doctorFilter)
		{
			// Points every sub-database except billing at the new doctor and rebuilds the
			// relations for that doctor's tables; switching back needs another call with the
			// previous doctor.
			currentDoctor = doctorFilter;

			this.scheduleDB.CurrentDoctor = this.currentDoctor;
			this.clientDB.CurrentDoctor = this.currentDoctor;
			this.visitsDB.CurrentDoctor = this.currentDoctor;
			this.prestationsDB.CurrentDoctor = this.currentDoctor;
			this.warehouseDB.CurrentDoctor = this.currentDoctor;

            LoadRelations();
		}


		public void TemporarilySwitchAppointmentDatabases (Doctor doctorFilter)
		{
			// Same as ChangeDatabasesExceptBilling, except that the warehouse database also keeps
			// its previous doctor.
			currentDoctor = doctorFilter;
			
			this.scheduleDB.CurrentDoctor = this.currentDoctor;
			this.clientDB.CurrentDoctor = this.currentDoctor;
			this.visitsDB.CurrentDoctor = this.currentDoctor;
			this.prestationsDB.CurrentDoctor = this.currentDoctor;

            LoadRelations();
		}

		bool billingDB_BillDeleted (int billID)
		{
			// Always returns true after the schedule database clears the bill ID.
			scheduleDB.ClearBillID (billID);
			
			return true;
		}

#endregion

		protected void GetCurrentUserDetails()
		{
			// Reads the first GenericAssignments row for this login into a fresh
			// CurrentUserDetails. The shared connection is opened and closed here regardless of
			// its prior state.
			currentUserDetails = new CurrentUserDetails (userName);

			SqlCommand cmd = NewSqlCommand();

			cmd.Connection = this.connection;
			
			cmd.CommandText = "SELECT * FROM [dravivia].[GenericAssignments] WHERE loginName=@loginName";

			cmd.Parameters.Add(new SqlParameter("@loginName", SqlDbType.VarChar)).Value = userName;
			
			SqlDataReader reader = null;

			try
			{
				cmd.Connection.Open();
			    LogMe("opened connection");

				reader = cmd.ExecuteReader();

				// The result isn't checked. With no matching row, the field reads below throw, and
				// the catch turns that into MainDBException.
				bool res = reader.Read();

				// Each column is unboxed directly, so a NULL in any of these columns also ends in
				// MainDBException.
				currentUserDetails.ID = (int)reader ["UserID"];
				currentUserDetails.DefaultUserDoctorIndex = (int)reader["UserDoctorIndex"];

                currentUserDetails.ClientProfilePermission = (bool)reader["ClientProfilePermission"];
                currentUserDetails.BillingRecapPermission = (bool)reader["BillingRecapPerm"];
				currentUserDetails.BillingPermission = (bool)reader["ChangeBillsPerm"];
				currentUserDetails.ReportsPermission = (bool)reader["ReportsPerm"];
				currentUserDetails.PrestationsEditPermission = (bool)reader["EditPrestPerm"];
				currentUserDetails.FeesPermission = (bool)reader["FeesPerm"];
				currentUserDetails.ScheduleEditPermission = (bool)reader["EditSchedulePerm"];
                currentUserDetails.GenericExportPermission = (bool)reader["GenericExportPerm"];

                currentUserDetails.DatabaseLogPermission = (bool)reader["DatabaseLogPerm"];
				
				currentUserDetails.UserType = (UserType)(int)reader ["UserType"];
				
				return;
			}
			catch (Exception ex)
			{
				LogHelper.LogMe ("GetCurrentUserDetails exception " + ex.Message);
				throw new MainDBException(
					"Critical error encountered while loading user details\n", ex);
			}
			finally
			{
				// Runs on the normal return as well as after the rethrow, so the reader and the
				// connection are closed in both cases.
				if ((reader != null) && !reader.IsClosed)
				{
					reader.Close();

					LogMe ("closed reader");
				}
				if (cmd.Connection.State == ConnectionState.Open)
					cmd.Connection.Close();
			}
		}

		public Brividor.ClientClassLibrary.ReferralLevel LoadReferrals ()
		{
			// Reads all referral rows into a flat list and then links each one to its parent by
			// TempParentID. It returns the row whose parentID is 0. For example, rows (1,"A",0),
			// (2,"B",1) and (3,"C",1) give root 1 with sublevels 2 and 3.
			ReferralLevel rootItem = null;

			LogHelper.LogMe("loading referrals...");

			// Opens only when the connection was closed, and closes it on the way out only in that
			// case, so a caller holding it open keeps it open.
			bool wasOpen = connection.State == ConnectionState.Open;
			if (!wasOpen)
				connection.Open();
			LogHelper.LogMe("connection is open");
			
			List<ReferralLevel> referralLevels = new List<ReferralLevel>();

			SqlCommand cmd = new SqlCommand ("SELECT ID, name, parentID FROM [dravivia].[Referrals]", connection);

			SqlDataReader reader = cmd.ExecuteReader ();
			LogHelper.LogMe("entering while loop");
			while (reader.Read ())
			{
				LogHelper.LogMe("reading Referrals one by one");
				int id = (int) reader ["ID"];
				string name = (string) reader ["name"];
				int parentID = (int) reader ["parentID"];
				LogHelper.LogMe("adding item");
				ReferralLevel item = new ReferralLevel () {
					ID = id,
					Name = name,
					TempParentID = parentID
				};
				LogHelper.LogMe("adding");
				referralLevels.Add (item);
				LogHelper.LogMe("added item");
			}
			reader.Close ();
			cmd.Dispose ();
		
			LogHelper.LogMe("finding items with no parent");
			//find root and fill relationships.
			foreach (ReferralLevel item in referralLevels) 
			{
				LogHelper.LogMe("ciclyng");
			
				// ParentID 0 marks the root; if several rows have it, the last one read becomes
				// the root.
				if (item.TempParentID == 0) {
					rootItem = item;
				LogHelper.LogMe("found at index");
				} else {
				LogHelper.LogMe("finding..");
					// Linear search for each item. An item whose parent ID matches no row stays
					// unlinked and is not reachable from the returned root.
					var parent = referralLevels.Find (e => e.ID == item.TempParentID);
					if (parent != null) {
				LogHelper.LogMe("found");
						item.Parent = parent;
				LogHelper.LogMe("linked child");
						parent.SubLevels.Add (item);
				LogHelper.LogMe("linked parent");
					}
				}
			}

			LogHelper.LogMe("completed fill");

			// With no root row, an empty level with ID 0 is returned, which SaveReferralLevel
			// would treat as a new row to insert.
			if (rootItem == null)
			{
				LogHelper.LogMe("creating root item...");
				if (!wasOpen)
					connection.Close ();

				return new ReferralLevel () {
					ID = 0,
					Name = ""
				};
			}
			LogHelper.LogMe("exiting");
			if (!wasOpen)
				connection.Close ();

			LogHelper.LogMe("RETURNING");
			return rootItem;
		}

		public void SaveReferrals (ReferralLevel newReferrals, List<int> toDelete, List<int[]> toJoin)
		{
			// A null tree means there is nothing to save; the toDelete list is then also left
			// untouched.
			if (newReferrals == null)
				return;
			
			bool wasOpen = connection.State == ConnectionState.Open;
			if (!wasOpen)
				connection.Open();
			
			ReferralLevel parentReferral = newReferrals;

            // The tree is written first and the deletions come after it. Nodes listed in toDelete
            // are skipped by the update pass, and their rows are removed last.
            SaveReferralLevel(parentReferral, toDelete, toJoin);

			foreach (int index in toDelete)
			{
				SqlCommand cmd = new SqlCommand ("DELETE [dravivia].[Referrals] WHERE ID = @ID", connection);
				
				cmd.Parameters.AddWithValue ("@ID", index);

				int result = cmd.ExecuteNonQuery ();
				cmd.Dispose ();
			}
			// Emptied so that the same IDs are not deleted again on the next save with the same
			// list.
			toDelete.Clear ();
			
			if (!wasOpen)
				connection.Close ();
		}

		void SaveReferralLevel(ReferralLevel parentReferral, List<int> toDelete, List<int[]> toJoin)
		{
			//this join loop is really for referrals that are moved up one level so you can delete the parent levels and put
			// a referral up a level.
			if (toJoin != null) {
				foreach (int[] ints in toJoin) {
					// Each toJoin array holds the new parent ID followed by the child IDs. For
					// example, {4, 7, 9} sets parentID 4 on rows 7 and 9.
					int parentIndex = ints [0];
					List<int> toChangeList = new List<int> ();
					for (int i = 1; i < ints.Length; i++) {
						toChangeList.Add (ints [i]);
					}
					string updateString = "UPDATE [dravivia].[Referrals] SET parentID=@parentID WHERE ID IN (" +
					                      string.Join (",", toChangeList.ToArray ()) + ")";
					SqlCommand cmd = new SqlCommand (updateString, connection);
					SqlParameter param = cmd.Parameters.AddWithValue ("@parentID", parentIndex);
					int result = cmd.ExecuteNonQuery ();
					cmd.Dispose ();
				}
			}

			// ID 0 means the level is not in the database yet: it is inserted and its new identity
			// is read back. SCOPE_IDENTITY() comes back as decimal, which is why there are two
			// casts.
			if (parentReferral.ID == 0)
			{
				SqlCommand cmd = new SqlCommand ("INSERT INTO [dravivia].[Referrals] (name, parentID) " +
					                   "VALUES(@name, @parentID)" + " SELECT SCOPE_IDENTITY()", connection);
				
				cmd.Parameters.AddWithValue ("@name", parentReferral.Name);
				// The parent's ID must already be known. The recursion below saves each parent
				// before its SubLevels, so a new child under a new parent gets the parent's fresh
				// ID.
				cmd.Parameters.AddWithValue ("@parentID", parentReferral.Parent != null ? parentReferral.Parent.ID : 0);


				object lastInsertIdObj = cmd.ExecuteScalar ();

				parentReferral.ID = (int) (decimal) lastInsertIdObj;

				cmd.Dispose ();
			}
			else
			{
				// Existing levels are updated only when a toDelete list is given and the level
				// isn't marked for deletion.
				if (toDelete != null)
				{
					if (!toDelete.Contains(parentReferral.ID))
					{
						SqlCommand cmd = new SqlCommand ("UPDATE [dravivia].[Referrals] SET name=@name, parentID=@parentID WHERE ID=@ID", connection);
						cmd.Parameters.AddWithValue ("@name", parentReferral.Name);
						cmd.Parameters.AddWithValue ("@parentID", parentReferral.Parent != null ? parentReferral.Parent.ID : 0);
						cmd.Parameters.AddWithValue ("@ID", parentReferral.ID);

						int result = cmd.ExecuteNonQuery ();
						cmd.Dispose ();
					}
				}
			}

			// Children are saved after their parent, depth first, so every parent ID they
			// reference is set by the time they are written.
			foreach (var item in parentReferral.SubLevels)
			{
				SaveReferralLevel (item, toDelete, toJoin);
			}
		}

		public void SubDatabase_DatabaseModified(DoctorTables tableModified, int tableIndex)
		{
			// The flag lets callers suppress the broadcast, for example while applying changes
			// that came from elsewhere.
			if (sendReloadNotifications)
			//forward notification to other machines connected to database
				CommunicationHelper.SendReloadNeeded (tableModified, tableIndex);
		}

	    public string BaseConnectionString
		{
			get
			{
				return this.baseConnectionString;
			}
			set
			{
				this.baseConnectionString = value;
			}
		}

		public bool IsConnected
		{
			get
			{
				// True only while the shared connection is open; most methods close it again after
				// use.
				return (connection.State == System.Data.ConnectionState.Open);
			}
		}

		public void SetConnectionString(SqlConnection connection)
		{
			SetConnectionString (connection, userName, readablePassword);
		}

		public void SetConnectionString (SqlConnection connection, string login, string pw)
		{
			// Produces "{base};User ID={login};Password={pw}". With base "Data Source=srv;Initial
			// Catalog=db", login "u" and password "p" this gives "Data Source=srv;Initial
			// Catalog=db;User ID=u;Password=p".
			connection.ConnectionString = string.Format("{0};User ID={1};Password={2}", baseConnectionString, login, pw);			
		}


		//these are used for unchecked downloading of appointments while still keeping changes
		#region functions for backgroundwork
		public DataSet GetUncommittedChanges()
		{
			// DataSet.GetChanges returns null when nothing has changed since the last
			// AcceptChanges.
			return dataSet.GetChanges();
		}
		public bool MergeReloadedChanges(DataSet changes)
		{
			// Merges the reloaded rows into the local DataSet and then commits schedule, clients,
			// visits and billing in that order. It stops at the first commit that fails and
			// returns false, so commits that already succeeded stay written; true means all four
			// succeeded.
			dataSet.Merge(changes);
			if (scheduleDB.CommitAppointmentsChanges())
				if (this.clientDB.CommitChanges())
					if (this.visitsDB.CommitChanges())
						return this.billingDB.CommitToDatabase();
			
			//if we got here there has been a failure.
			return false;
		}
	    #endregion

        public int GetDBDoctorsCount()
		{
			// The highest doctor number found in Visits is used as the doctor count.
			SqlCommand command = new SqlCommand("SELECT MAX (dottore) FROM [dbo].[Visits]", connection);
			command.CommandTimeout = commandTimeout;

			// Stays 1 whenever the query fails, including an empty Visits table, where MAX returns
			// DBNull and the int cast throws into the catch.
			int doctorsCount = 1;
			try
			{
				connection.Open();
				//numero del dottore più elevato
				doctorsCount = (int) command.ExecuteScalar();
			}
			catch (Exception ex) 
			{
                ErrorHelper.LogErrorSilent("exception occurred getting doctor count");
                ErrorHelper.LogException(ex, true);
			}
			finally
			{
				if (connection.State == System.Data.ConnectionState.Open)
						connection.Close();
			}
			return doctorsCount;
		}

		#region properties
		public string DatabaseName
		{
			// Database name taken from the shared connection's connection string.
			get { return connection.Database; }
		}
	

		public IScheduleDatabase ScheduleDB
		{
			get { return scheduleDB; }
		}

		public IBillingDatabase BillingDB
		{
			get { return billingDB; }
		}
	

		public IClientDatabase ClientDB
		{
			get { return clientDB; }
		}

		/// <summary>
		/// Unlike the schedule, billing and client databases, visits, prestations and warehouse can
		/// be replaced from outside after construction.
		/// </summary>
		public IMedicalVisitDatabase VisitsDB
		{
			get 
            {
                return visitsDB; 
            }
            set 
            { 
                visitsDB = value; 
            }
		}

        public IPrestationsDatabase PrestationsDB
        {
            get
            {
                return prestationsDB;
            }
            set
            {
                prestationsDB = value;
            }
        }

        public IWarehouseDatabase WarehouseDB
		{
            get
            {
                return warehouseDB;
            }
            set
            {
                this.warehouseDB = value;
            }
		}

		public DataSet DataSet
		{
			get { return dataSet; }
		}

		public SqlConnection Connection
		{
			get { return connection; }
		}

	    /// <summary>
	    /// Static and shared by every instance. LogErrorSilent, LogException, DataExceptionCaught
	    /// and GetDBDoctorsCount call through it, so it has to be assigned before they run.
	    /// </summary>
	    static IErrorHelper errorHelper;
		public static IErrorHelper ErrorHelper
		{
			get { return errorHelper; }
            set 
            { 
                errorHelper = value; 
            }
		}


	    /// <summary>
	    /// Read from currentUserDetails, so it can only be used after the constructor has loaded
	    /// the user's row.
	    /// </summary>
	    public bool VisitsPermission
	    {
	        get
	        {
	            return this.CurrentUserDetails.VisitsPermission;
	        }
	    }

	    public bool ClientProfilePermission
		{
			get { return this.CurrentUserDetails.ClientProfilePermission; }
			set { this.CurrentUserDetails.ClientProfilePermission = value; }
		}

			public CacheLevel CacheLevel
			{ 
				get { return this.cacheLevel; }
				set { this.cacheLevel = value; }
			}

			public bool ServerIsLocalhost 
			{
				get { return serverIsLocalhost; }
			}

		public bool SendReloadNotifications
		{
			get { return sendReloadNotifications; }
			set { sendReloadNotifications = value; }
		}

		public int CommandTimeout
		{
			set
			{
				this.commandTimeout = value;
			}
			get
			{
				return commandTimeout;
			}
		}
		#endregion

		#region DatabaseHelpers

	    /// <summary>
	    /// Returns whether a table copy with the given index concerns the current view. Index 0 or
	    /// the all-doctors view count as relevant, except a visits table for users without visits
	    /// permission. Otherwise the index must equal the current doctor's index for that table.
	    /// For example, if the doctor's visits index is 2, (VisitsTable, 2) returns true and
	    /// (VisitsTable, 3) returns false.
	    /// </summary>
	    public bool IsTableRelevant (DoctorTables table, int tableIndex)
	    {
	        if (tableIndex == 0 || currentDoctor == Doctor.allDoctors)
	        {
	            if (this.CurrentUserDetails.VisitsPermission == false && table == DoctorTables.VisitsTable)
	                return false;
	            return true;

	        }
	        if (tableIndex == currentDoctor.objectIndexes[table])
	            return true;


	        return false;
	    }

        /// <summary>
        /// Turns DBNull into null so callers can cast straight to string and get null for empty
        /// columns.
        /// </summary>
        public object GetNullableTypeFromDB(object dbObject)
        {
            if (dbObject == DBNull.Value)
            {
                return null;
            }

            return dbObject;
        }

        /// <summary>
        /// Any value that is not a boxed bool, including DBNull, ends in the catch and gives false.
        /// </summary>
        protected bool GetNullableBooleanFromDB(object obj)
        {
            try
            {
                var val = GetNullableTypeFromDB(obj);

                return (bool) val;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True maps to Male and false to Female. DBNull becomes null, the bool cast then throws,
        /// and the result is Unspecified.
        /// </summary>
        protected Brividor.ClientClassLibrary.Gender GetNullableSexFromDB(object obj)
        {
            try
            {
                var val = GetNullableTypeFromDB(obj);

                return (bool)val == true ? Brividor.ClientClassLibrary.Gender.Male : Brividor.ClientClassLibrary.Gender.Female;
            }
            catch
            {
                return Brividor.ClientClassLibrary.Gender.Unspecified;
            }
        }

	    /// <summary>
	    /// Removes the client's appointments from the schedule data first; visits are removed only
	    /// when a visits database is present.
	    /// </summary>
	    public void RemoveAllClientAppointmentsAndVisits(int clientID)
	    {
	        scheduleDB.RemoveClientAppointmentsFromDataSet(clientID);
	        if (visitsDB != null)
	            visitsDB.RemoveClientVisitsFromDataSet(clientID);
	    }

		public SqlConnection CreateNewConnection()
		{
			// The new connection is not opened; the caller opens, closes and disposes it, as
			// GetStats and the sticky-note methods do.
			SqlConnection connection = new SqlConnection();

			SetConnectionString(connection);

			return connection;
		}

		public SqlCommand NewSqlCommand()
		{
			// Text and connection are left null for the caller to set; only the timeout is
			// applied.
			return NewSqlCommand(null, null);
		}

		public SqlCommand NewSqlCommand(string commandText, SqlConnection connection)
		{
			SqlCommand result = new SqlCommand(commandText, connection);
			// Applies the configurable timeout that plain new SqlCommand calls in this class don't
			// get.
			result.CommandTimeout = commandTimeout;
			return result;
		}

		public string CurrentCultureFourLetterString
		{
			get {
				return currentCultureFourLetterString;
			}
		}
		
		public void LogMe(string text)
		{
			LogHelper.LogMe(text);
		}

		public void LogErrorSilent(Exception ex)
		{
			ErrorHelper.LogException(ex, false);
		}

		public void LogException(Exception ex)
		{
			ErrorHelper.LogException(ex, true);
		}

		public void LogErrorSilent(string errorText)
		{
			ErrorHelper.LogErrorSilent (errorText);
		}

		public void BusyProcessingDataStart(string busyMessage, int maxTime)
		{
			// Raises BusyStart only when it has subscribers; maxTime is passed through unchanged.
			if (BusyStart != null)
				BusyStart(busyMessage, maxTime);
		}

		public void BusyProcessingDataEnd(string readyMessage)
		{
			if (BusyEnd != null)
				BusyEnd(readyMessage);
		}

		public void BusyProcessingDataEnd()
		{
			// Raises BusyEnd with a null message.
			if (BusyEnd != null)
				BusyEnd(null);
		}

		public void DataExceptionCaught(Exception exception)
		{
			ErrorHelper.DataExceptionCaught (exception);
		}

		public CurrentUserDetails CurrentUserDetails
		{
			get {
				return this.currentUserDetails;
			}
		}

        #endregion


        #region IClientSupplier Members
		public Brividor.ClientClassLibrary.Patient GetPatient	(int clientID, bool forceReload)
		{
			// The IClientSupplier members below forward to clientDB without adding any logic of
			// their own.
			return ((IClientDatabase) clientDB).GetPatient(clientID, forceReload);
		}

		public Brividor.ClientClassLibrary.Patient GetPatient(string surname, string name, DateTime birthDate, bool forceReload)
		{
			return ((IClientDatabase) clientDB).GetPatient(surname, name, birthDate, forceReload);
		}

		public List <Brividor.ClientClassLibrary.Client> FindBaseClients (FindClientData findClientData)
		{
			return ((IClientDatabase) clientDB).FindBaseClients (findClientData);
		}

		/// <summary>
		/// This is used to search patients when you rely only on a string (case for the find button)
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public List <Brividor.ClientClassLibrary.Client> FindBaseClients (string query)
		{
			return ((IClientDatabase)clientDB).FindBaseClients (query);
		}

		public Brividor.ClientClassLibrary.Client GetBaseClient (string surname, string name, DateTime birthDate)
		{
			return ((IClientDatabase)clientDB).GetBaseClient (surname, name, birthDate);

		}

		public ClientClassLibrary.Client GetBaseClient(int clientID, bool forceReload)
		{
			return ((IClientDatabase)clientDB).GetBaseClient (clientID, forceReload);
		}

		public Brividor.ClientClassLibrary.Client FindBaseClient (string surname, string name)
		{
			return ((IClientDatabase)clientDB).FindBaseClient(surname, name);
		}

		public bool CreateNewClientSynchronous (Brividor.ClientClassLibrary.Client client, bool fromClientControl)
		{
			return ((IClientDatabase)clientDB).CreateNewClientSynchronous (client, fromClientControl, false);
		}

		public bool DeleteClientSynchronous (Client client, bool askConfirmation, bool refreshClients, bool fireEvent)
		{
			return ((IClientDatabase)clientDB).DeleteClientSynchronous(client, askConfirmation, refreshClients, fireEvent);
		}

		public void LoadRangeOfBaseClientsInDataSet (List<int> clientIDList)
		{
			clientDB.LoadRangeOfBaseClientsInDataSet (clientIDList);
		}

        public List<Client> GetCompanies()
		{
			return ((IClientDatabase) clientDB).GetCompanies();
		}

		public void GetClientsPecs (Dictionary<int, string> pecForClientIds)
		{
			((IClientDatabase) clientDB).GetClientsPecs (pecForClientIds);
		}

		public List<Brividor.ClientClassLibrary.ContactLink> GetAllContactLinks(int contactID)
		{
			// Requires clientDB to also implement IContactLinks; otherwise the cast throws
			// InvalidCastException.
			return ((IContactLinks)clientDB).GetAllContactLinks(contactID);			
		}

		public void ModifyPatient (Patient patient)
		{
			bool result = ((IClientDatabase) clientDB).ModifyPatient (patient, false);
		}

		public bool ModifyGenericClientAddress(int clientID, string correctAddress)
		{
			return ((IClientDatabase)clientDB).ModifyGenericClientAddress (clientID, correctAddress);
		}
			
		#endregion

		#region IBillingClientSupplier Members
		public BillingClient GetBillingClient (int clientID)
		{
			// Always reloads the patient (forceReload true), and the cast needs the returned
			// object to be a BillingClient.
			return (BillingClient) ((IClientDatabase) clientDB).GetPatient(clientID, true);
		}

		public void SaveClientBillingAddress (int clientID, string csvBillingAddress)
		{
			((IClientDatabase) clientDB).SaveClientBillingAddress (clientID, csvBillingAddress);
		}

		public List<Brividor.ClientClassLibrary.Patient> LoadPatients (List<int> patientIDs)
		{
			// Exposed to billing as LoadPatients but served by clientDB.GetPatientList.
			return ((IClientDatabase) clientDB).GetPatientList (patientIDs);
		}

		public bool CreatePatient (Brividor.ClientClassLibrary.Patient newPatient)
		{
			return ((IClientDatabase)clientDB).CreateNewClientSynchronous (newPatient, false, false);
		}
		
		
		#endregion

		#region reports
		/// <summary>
		/// Get a list of clients that were billed between two amounts.
		/// </summary>
		/// <param name="fromAmount"></param>
		/// <param name="toAmount"></param>
		/// <returns></returns>
		public List <Client> GetBilledClientsByAmount (float fromAmount, float toAmount, DateTime fromDate, DateTime toDate)
		{
			
			// Sums the bill totals per patient over the date range and keeps patients whose sum
			// lies strictly between the two amounts. BETWEEN makes both dates inclusive. For
			// example, bills of 40 and 70 give 110, which passes a range of 100 to 200 but not 110
			// to 200. Any query error returns an empty list.
			SqlCommand cmd = NewSqlCommand();
			cmd.Connection = this.connection;

			cmd.CommandText = string.Format("SELECT total, patientID FROM [dbo].[{0}] WHERE date between '{1}' and '{2}' AND type < 10 AND type != 5 AND type != 6"
				,this.billingDB.BillsTableName, fromDate.ToString ("yyyy-MM-dd"), toDate.ToString ("yyyy-MM-dd"));
			
			SqlDataReader reader = null;

			var result = new List<Client>();

			var amounts = new Dictionary<int, float>();

			try
			{
				connection.Open();
				
				reader = cmd.ExecuteReader();

				while (reader.Read ())
				{
					//reused the amounts list to hold amounts and int together
					int patientID = (int) reader [1];
					float sum;
					// On a patient's first bill TryGetValue leaves sum at 0, so the first total
					// starts the running sum; the column is read as double and narrowed to float.
					amounts.TryGetValue (patientID, out sum);
					amounts [patientID] = sum + (float) (Double) reader [0];
				}
			}
			catch (Exception ex)
			{
				DataExceptionCaught(ex);  
				return result;

			}
			finally
			{
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				if (reader != null)
				{
					reader.Close();
					LogMe("closed reader");
				}
			}

			foreach (var index in amounts)
			{
				if (fromAmount < index.Value && index.Value < toAmount)
				{
					//ce ne dovrebbe sempre essere uno.
					var client = this.GetBaseClient(index.Key, false);
					result.Add (client);
				}
			}
			return result;	
		}
		#endregion

		#region database utils
		//general billing client supplier
		public List <Client> GetBilledClients ()
		{
			// Builds a list in two passes. The first reads clients through a right outer join on
			// the bills table, which keeps every client row whether or not it has bills; DISTINCT
			// collapses clients with several bills into one row. The second pass turns each row of
			// the current doctor's bills table into a partial Patient. An error in either pass
			// returns what was collected up to that point.
			SqlCommand cmd = NewSqlCommand();
			cmd.Connection = this.connection;

			cmd.CommandText = string.Format (@"SELECT DISTINCT [{0}].* FROM [{1}] RIGHT OUTER JOIN [dbo].[{0}] 
			ON [{1}].patientID = [dbo].[{0}].clientID;", clientDB.ClientsTableName, billingDB.BillsTableName);

			var result = new List<Client>();
			
			SqlDataReader reader = null;

			try
			{
				connection.Open();

				reader = cmd.ExecuteReader();

				LogMe("opened and reading");

				Patient client = null;

				while (reader.Read ())
				{
					// Nullable text columns pass through GetNullableTypeFromDB, so DBNull becomes
					// null. The columns cast directly must be non-NULL, or the row throws and the
					// catch ends the read.
					client = new Patient (
						(int) reader ["clientID"],
						(string) reader ["surname"],
						(string) reader ["name"],
						(DateTime) reader ["birthDate"],
						Color.FromArgb ((int) reader ["colourCode"]),
                        GetNullableSexFromDB(reader["male"]),
						(string) GetNullableTypeFromDB (reader ["dummy"]),
						(string) GetNullableTypeFromDB (reader ["CFCode"]),
						(string) GetNullableTypeFromDB (reader ["otherPersonalData"]),
						(string) GetNullableTypeFromDB (reader ["IDNumber"]),
						(string) GetNullableTypeFromDB (reader ["PhoneNumber"]),
						(string) GetNullableTypeFromDB (reader ["CurrentAddress"]),
						(string) GetNullableTypeFromDB (reader ["Email"]),
						(string) GetNullableTypeFromDB (reader ["CorrAddress"]),
						(string) GetNullableTypeFromDB (reader ["Scadenza"]),
						(string) GetNullableTypeFromDB (reader ["ageNotes"]),
						(string) GetNullableTypeFromDB (reader ["Other"]),
						(int) reader ["referralIndex"],
						(DateTime) reader ["insertDate"],
						(string) GetNullableTypeFromDB (reader ["notes"]),
						GetNullableBooleanFromDB (reader ["doNotCome"])
						);

				    client.SSNumber = (string) GetNullableTypeFromDB(reader["SSNumber"]);
				    client.OtherID = (string) GetNullableTypeFromDB(reader["OtherID"]);

				    client.TaxIDNumber = (string) GetNullableTypeFromDB(reader["TaxID"]);
				    client.TaxIDNumber2 = (string) GetNullableTypeFromDB(reader["TaxID2"]);

				    client.PrivacyModule  = GetNullableBooleanFromDB (reader ["privacyModule"]);
				    client.DidNotCome  = GetNullableBooleanFromDB (reader ["didNotCome"]);

				    client.InternetRegistration = GetNullableBooleanFromDB (reader ["ImportedFromInternet"]);

				    client.BillingAddress = (string) GetNullableTypeFromDB (reader ["BillingAddress"]);

				    client.Category = (string) GetNullableTypeFromDB (reader ["Category"]);
				    client.InsuranceAsl = (string) GetNullableTypeFromDB (reader ["InsuranceAsl"]);
				    client.InsuranceType = (string) GetNullableTypeFromDB (reader ["InsuranceType"]);
				    client.InsuranceName = (string) GetNullableTypeFromDB (reader ["InsuranceName"]);

				    result.Add(client);
				}
			}
			catch (Exception ex)
			{
				DataExceptionCaught(ex);
				return result;
			}
			finally
			{
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				if (reader != null)
				{
					reader.Close();
					LogMe("closed reader");
				}
			}


			// The second pass reuses the same connection, cmd and reader variables after the first
			// pass has closed them.
			cmd = NewSqlCommand();
			cmd.Connection = this.connection;
			cmd.CommandText = string.Format (@"select * from [dbo].[{0}]", currentDoctor.GetSqlTableName(DoctorTables.BillsTable));
			
			try
			{
				connection.Open();
								
				reader = cmd.ExecuteReader();

				Patient client = null;

				while (reader.Read ())
				{
					// ID 0, black colour, Unspecified gender and empty strings fill fields a bill
					// row doesn't carry; the bill's insertDate fills the birth-date slot.
					client = new Patient (
						0,
						(string) reader ["surname"],
						(string) reader ["name"],
						(DateTime) reader ["insertDate"],
						Color.Black,
						Gender.Unspecified,
						(string) GetNullableTypeFromDB (reader ["dummy"]),
						"",
						"",
						"",
						"",
						"",
						"",
						"",
						"",
						"",
						"",
						0,
						DateTime.Now,
						"",
						GetNullableBooleanFromDB (reader ["doNotCome"])
						);

					client.TaxIDNumber = (string) GetNullableTypeFromDB (reader ["TaxID"]);
					client.TaxIDNumber2 = (string) GetNullableTypeFromDB (reader ["TaxID2"]);

					result.Add(client);
				}
			}
			catch (Exception ex)
			{
				DataExceptionCaught(ex);
				return result;
			}
			finally
			{
				if (connection.State != ConnectionState.Closed)
					connection.Close();

				if (reader != null)
				{
					reader.Close();
				}
			}

            return result;
		}

		#endregion

        public static string GetDoctorBaseConnectionString(string userName)
        {
            // Prefers a per-user entry named "CustomerSpecialised" followed by the login, so login
            // "desk1" looks for "CustomerSpecialiseddesk1". It falls back to the plain entry when
            // that one is missing, and any error during the per-user lookup is swallowed.
            try
            {
                if (System.Configuration.ConfigurationManager.ConnectionStrings["CustomerSpecialised" + userName] != null)
                {
                return System.Configuration.ConfigurationManager.ConnectionStrings["CustomerSpecialised" + userName].ConnectionString;    
                }
            }
            catch
            {
            }

            return System.Configuration.ConfigurationManager.ConnectionStrings["CustomerSpecialised"].ConnectionString;
        }

        #region LOGGING

        /// <summary>
        /// Static, so one logger serves every MainDatabase instance in the process.
        /// </summary>
        static SqlDatabaseLogger log;

	    public void InitializeLogger()
	    {
	        // An existing logger only triggers a message; it is still replaced below.
	        if (log != null)
	        {
	            var result = MessageBox.Show("It is normal to get this error when logging after a new profile is created, the old one is still opened. Restart client and it will work again");
	        }

	        // User details supply the login name the logger records, so this must run after the
	        // constructor has loaded them.
	        if (this.currentUserDetails == null)
	        {
                MessageBox.Show("it is a bug to attempt to initialize logger before determining userdetails");
	            return;
	        }
	        // The logger gets two separate new connections, independent of the shared one.
	        log = new SqlDatabaseLogger(this.currentUserDetails.LoginName, this.CreateNewConnection(), this.CreateNewConnection());
	    }

	    public bool LoggingEnabled
	    {
  
	        get 
            { 
                // False until InitializeLogger has run; the setter, by contrast, needs an
                // initialized logger.
                return log != null && log.LoggingEnabled; 

            }
	        set 
            {
                log.LoggingEnabled = value;
            }
	    }

        public void LogAction(AppSection appSection, Action action, Doctor doctor, 
            DateTime itemDateTime, int idOrNumber, Client client, List<Prestation> tasks, string moreDetails)
        {
            // Does nothing when logging is disabled or not initialized, so callers can log without
            // checking first.
            if (this.LoggingEnabled)
                log.LogAction(appSection, action, doctor, itemDateTime, idOrNumber, client, tasks, moreDetails);
        }

        public void LogAction(AppSection appSection, Action action, int doctorIndex, 
            DateTime itemDateTime, int idOrNumber, string clientFullName, string tasks, string moreDetails)
        {
            if (this.LoggingEnabled)
            log.LogAction(appSection, action, doctorIndex, itemDateTime, idOrNumber, clientFullName, tasks, moreDetails);
        }

        public List<LogEntry> GetLog(DateTime startDateTime, DateTime endDateTime, AppSection appSection=AppSection.Any,
    int doctorIndex = 0, string patientFilter = null, List<Action> actionsFilter = null)
        {
            // GetLog, ClearDatabaseLog and GetLogForAppointment call the logger directly and
            // require InitializeLogger to have run.
            return log.GetLog(startDateTime, endDateTime, appSection, doctorIndex, patientFilter, actionsFilter);
        }

        public void ClearDatabaseLog()
        {
            log.ClearDatabaseLog();
        }

        public List<LogEntry> GetLogForAppointment(Appointment appointment, List<Action> actionsFilter)
        {
            return log.GetLogForAppointment(appointment, actionsFilter);
        }

        #endregion

        public string GetStats()
        {
            int visitsCount = 0;

            // Uses its own connection and counts every row in the current doctor's visits table.
            // It reports that count with the current time and two sharing flags as multi-line
            // text.
            SqlConnection newConnection = CreateNewConnection();
            newConnection.Open();
            SqlCommand cmd =
                new SqlCommand(
                    "SELECT COUNT(*) FROM [dbo].[" + currentDoctor.GetSqlTableName(DoctorTables.VisitsTable) + "]",
                    newConnection);
            visitsCount = (int) cmd.ExecuteScalar();

            cmd.Dispose();

            newConnection.Close();
            newConnection.Dispose();

            return string.Format
                (@"Connection to database opened correctly: {0}
Shared setup:
    Billing shared: {1}
    Custom colors shared: {2}
Number of visits in database: {3}            
            ", DateTime.Now, this.BillingIsShared, this.CustomColoursAreShared, visitsCount);

        }

        public void GetOldSharedSetup()
        {
            SqlConnection newConnection = CreateNewConnection();
            newConnection.Open();
            SqlCommand cmd;

            // A value of "1" for CambiaBillsTable in appSettings forces shared billing without
            // querying the database.
            if (ConfigurationManager.AppSettings["CambiaBillsTable"] == "1")
            {
                this.BillingIsShared = true;
            }
            else
            {
                cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int) GenericSubjectGroup.Billing, newConnection);

                // Each flag is read from the GenericSubjects row for its category, and a shared
                // value of 1 means true. A missing row makes ExecuteScalar return null, and the
                // int cast then throws.
                this.BillingIsShared = ((int) cmd.ExecuteScalar()) == 1;
                cmd.Dispose();
            }

            cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.Prestations, newConnection);
					
			this.TasksAreShared = ((int) cmd.ExecuteScalar()) == 1;
			cmd.Dispose();

			cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.AppointmentLocations, newConnection);
					
			this.LocationsAreShared = ((int) cmd.ExecuteScalar()) == 1;
			cmd.Dispose();

			cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.Colours, newConnection);
					
			this.CustomColoursAreShared = ((int) cmd.ExecuteScalar()) == 1;
			cmd.Dispose();

            cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.WarehouseArticles, newConnection);
                    
            this.WarehouseIsShared = ((int)cmd.ExecuteScalar()) == 1;
            cmd.Dispose();			
					
			newConnection.Close();
			newConnection.Dispose();
            
		}



        public void GetSharedSetup()
        {
            // Reads only billing (unless configuration forces it) and custom colours from
            // GenericSubjects. Patient list and locations are fixed as shared and tasks as not
            // shared, and WarehouseIsShared is left unchanged.
            SqlConnection newConnection = CreateNewConnection();
            newConnection.Open();
            SqlCommand cmd;

            this.PatientListIsShared = true;

            if (ConfigurationManager.AppSettings["CambiaBillsTable"] == "1")
            {
                this.BillingIsShared = true;
            }
            else
            {
                cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.Billing, newConnection);

                this.BillingIsShared = ((int)cmd.ExecuteScalar()) == 1;
                cmd.Dispose();
            }

            this.TasksAreShared = false;

            this.LocationsAreShared = true;

            cmd = new SqlCommand(@"SELECT shared FROM GenericSubjects WHERE category=" + (int)GenericSubjectGroup.Colours, newConnection);

            this.CustomColoursAreShared = ((int)cmd.ExecuteScalar()) == 1;
            cmd.Dispose();


            newConnection.Close();
            newConnection.Dispose();
        }

		public Client FindAndSelectClient(FindClientData findData)
		{
			// The choice dialog is shown even when the search returns no clients; null is returned
			// unless the user confirms with OK.
			List<Client> list = clientDB.FindBaseClients (findData);
			
			ClientChoiceDialog dlg = new ClientChoiceDialog ();
			dlg.Clients = list;
			
			Client result = null;
			if (dlg.ShowDialog () == DialogResult.OK)
			{
				result = dlg.SelectedClient;
			}

			dlg.Dispose ();

			return result;
		}

		public bool CheckIfItsOkToModifyADiscountedPriceInUse (Brividor.Prestations.DiscountedPrice price)
		{
			// Looks for acts that use this price, either through the tariff joins or as a custom
			// override price. With none found it returns true without showing anything; otherwise
			// it lists them in a dialog and returns true only when the user confirms with OK.
			bool transient = false;

			if (connection.State == ConnectionState.Closed)
			{
				transient = true;
				connection.Open();
			}

			var condition = @"((";

			// For doctor 2 the WHERE clause becomes "((dottore=2 AND 1 = 1) AND
			// cod_PrestazioneTariffa = id) OR ..."; for doctor index 0 only "1 = 1" stays in
			// front.
			if (currentDoctor.DoctorIndex != 0)
			{
				condition += @"dottore=" + currentDoctor.DoctorIndex + " AND ";
			}

			var list = new List<ListViewItem>();

			var cmd = new SqlCommand (string.Format (
				@"SELECT a.cod_Visita, code, p.name,v.dateTime " +
				@"FROM[dbo].[Visits] AS v " +
				@"RIGHT OUTER JOIN[dbo].[Artisan_Acts] AS a on v.cod_Visita = a.cod_visita " +
				@"JOIN[dbo].[tariffa_prestazioni] AS t on t.code = a.cod_PrestazioneTariffa " +
				@"JOIN[dbo].[TariffaFissaIDs] AS i on i.defaultTariffaID = t.cod_Tariffa " +
				@"AND i.patientTariffaID = v.insurerID " +
				@"JOIN prestazioni as p on a.cod_PrestazioneTariffa = p.cod_Prestazione " +
				@"AND t.cod_Tariffa = p.cod_Tariffa " +
				@"AND p.codice = t.code " +
				@"WHERE {0}1 = 1) " +
				@"AND cod_PrestazioneTariffa = {1}) " +
				@"OR cod_PrestazioneTariffa = '{1}'; ", condition, price.ID), connection);


			// There is no catch, so query errors propagate to the caller; the finally block only
			// restores the connection state found on entry.
			try
			{
			var reader = cmd.ExecuteReader ();

			while (reader.Read())
			{
				// Each row becomes a ListViewItem with a type label, followed by sub-items for the
				// visit code, the act code and the date.
				var item = new ListViewItem ("Act");
				item.SubItems.Add(reader["cod_Visita"].ToString());
				item.SubItems.Add(reader["code"].ToString());
				item.SubItems.Add(reader["dateTime"].ToString());

				list.Add(item);
			}

			reader.Dispose();

			cmd.Dispose();

			cmd = new SqlCommand(@"SELECT cod_Visita, cod_PrestazioneTariffa AS code, dateTime FROM dbo.Artisan_Acts WHERE overridePrice=" + price.ID, connection);

			reader = cmd.ExecuteReader();


			while (reader.Read())
			{
				var item = new ListViewItem("Act with custom price");
				item.SubItems.Add(reader["cod_Visita"].ToString());
				item.SubItems.Add(reader["code"].ToString());
				item.SubItems.Add(reader["dateTime"].ToString());

				list.Add(item);
			}

			reader.Dispose();

			cmd.Dispose();
			}
			finally
			{
			if (transient)
			{
				connection.Close();
			}
			}

			if (list.Count == 0)
				return true;

			var dlg = new DiscountedPriceInUseDialog(list);

			if (dlg.ShowDialog() == DialogResult.OK)
				return true;

			return false;
		}

		public bool DetachVisitFromAppointment(Appointment appointment)
		{
			return visitsDB.DetachVisitFromAppointment(appointment);
		}

		public bool CustomListEntryDelete(CustomListEntry customListEntry, SystemListType systemListType)
		{
			// Referrals show a message and refuse. NoSub asks the user and then deletes the entry
			// row. Every other list type returns true without touching the database.
			switch (systemListType)
			{
				case SystemListType.Referrals:
					MessageBox.Show ("Referrals Entry Delete");
					return false;
				case SystemListType.NoSub:
					break;
				default:
					return true;
			}

			var result = MessageBox.Show("The following item will be removed from the list.", "", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question);
			
			if (result == DialogResult.No)
				return false;

			var cmd = new SqlCommand("", connection);

			cmd.CommandText = @"DELETE from CustomEntries WHERE ID=@ID";
			var param = cmd.Parameters.AddWithValue("ID", customListEntry.ID);

			// Opens the shared connection unconditionally, so it has to be closed on entry.
			connection.Open();
			int rowCount = cmd.ExecuteNonQuery();
			connection.Close();			
			return true;
		}

		public bool CodeExists(string code, int excludedID = 0)
		{
			// True when another warehouse article already uses the code. Its own ID is excluded,
			// so editing article 5 whose code "A1" exists only on article 5 returns false.
			bool transient = false;

			if (connection.State == ConnectionState.Closed)
			{
				transient = true;
				connection.Open();
			}

			SqlCommand cmd = new SqlCommand("SELECT ProductCode from [warehouse].[WarehouseArticlesView] " +
				"WHERE ProductCode=@Code AND ID!=@ID", connection);

			SqlParameter pCode = cmd.Parameters.AddWithValue("@Code", code);
			SqlParameter pID = cmd.Parameters.AddWithValue("@ID", excludedID);
			
			object result = cmd.ExecuteScalar();
			
			cmd.Dispose();

			if (transient)
			{
				connection.Close();
			}

			// ExecuteScalar returns null when no row matches; DBNull is also treated as not found.
			return result != DBNull.Value && result != null;
		}

		public bool AreOtherSimilarUsers(bool connectedOnly = false)
		{
			// Counts users who share the current user's default doctor index and user type. The
			// current user is part of that count, so only a count above 1 means someone else; for
			// example, a count of 1 returns false and 2 returns true.
			bool transient = false;

			if (connection.State == ConnectionState.Closed)
			{
				transient = true;
				connection.Open();
			}

			SqlCommand cmd = new SqlCommand(string.Format(
				@"SELECT COUNT (UserDoctorIndex) FROM [dravivia].[GenericAssignments] AS g JOIN [Operators] as o " +
				@"on g.loginName = o.loginName WHERE UserDoctorIndex={0} AND UserType={1}",
				currentUserDetails.DefaultUserDoctorIndex,
				(int) currentUserDetails.UserType), connection);
				
			if (connectedOnly)
			{
				// Optionally narrows the count to operators currently flagged as connected.
				cmd.CommandText += @" AND o.connected = 1";
			}
			int result = (int) cmd.ExecuteScalar();

			cmd.Dispose();

			if (transient)
			{
				connection.Close();
			}

			return result > 1;
		}


        #region ICustomListSupplier Members

        /// <summary>
        /// The custom-list members forward to prestationsDB, cast either to ICustomListSupplier or
        /// to ICustomListsDatabase, so it must implement both.
        /// </summary>
        public void CreateCustomList(CustomList customList, bool shared)
        {
            ((ICustomListSupplier)prestationsDB).CreateCustomList(customList, shared);
        }

		public List<CustomList> GetCustomLists (string filterString = null) 
		{
			return ((ICustomListSupplier) prestationsDB).GetCustomLists (filterString);
		} 

		public List <CustomList> GetCustomLists (SystemListType filter)
		{
			return ((ICustomListSupplier) prestationsDB).GetCustomLists (filter);
		}

		public CustomList GetCustomList (string listName)
		{
			return ((ICustomListSupplier) prestationsDB).GetCustomList (listName);
		}

		public CustomList GetCustomList (SystemListType systemListType)
		{
			return ((ICustomListSupplier) prestationsDB).GetCustomList (systemListType);
		}

		public void DeleteCustomList (CustomList customList)
		{
			((Brividor.Prestations.PanelLibrary.ICustomListsDatabase)prestationsDB).DeleteCustomList(customList);
		}

        public List<CustomListEntry> GetCustomListEntries(CustomList customList)
        {
            return ((ICustomListSupplier) prestationsDB).GetCustomListEntries(customList);
        }

		public List<CustomListEntry> GetCustomListEntries (int customListID)
		{
			return ((ICustomListSupplier)prestationsDB).GetCustomListEntries (customListID);
		}

		public List<CustomListEntry> GetCustomListEntries (string name)
		{
			CustomList customList = ((ICustomListSupplier) prestationsDB).GetCustomList (name);
			
			// An unknown list name gives null, not an empty list.
			if (customList == null)
				return null;
		
			return ((ICustomListSupplier) prestationsDB).GetCustomListEntries (customList);
		}

		public void AddCustomListEntry (CustomList customList, CustomListEntry customListEntry)
		{
			((Brividor.Prestations.PanelLibrary.ICustomListsDatabase)prestationsDB).AddCustomListEntry (customList, customListEntry);
		}

        public string[] GetCustomListEntriesAsString(string listName)
        {
            return ((ICustomListSupplier)prestationsDB).GetCustomListEntriesAsString(listName);
        }


		public Brividor.RichEditorControls.TextTemplate[] LoadTextTemplates (bool reload)
		{
			return ((ICustomListSupplier) prestationsDB).LoadTextTemplates (reload);
		}

		public void SaveTextTemplates (Brividor.RichEditorControls.TextTemplate[] templates)
		{
			((ICustomListSupplier) prestationsDB).SaveTextTemplates (templates);
		}

        #endregion


        #region IStickyNotesDatabase Members

		public List<StickyNoteSettings> LoadStickyNotes (DateTime? weekStartDate = null)
		{
			// Runs on a fresh connection that is disposed in the finally block. Notes are filtered
			// by the user's default doctor index and user type; with a week start, only notes
			// dated within seven days of it or fixed on the page are added. Any error returns null
			// rather than an empty list.
			var cmd = new SqlCommand(@"SELECT * FROM GenericStickyNotes
			WHERE doctorIndex=@doctorIndex OR doctorIndex = 0
			AND ((privateOrPublic=0 AND userType=@userType) OR privateOrPublic=1)", CreateNewConnection());

			cmd.Parameters.Add("@doctorIndex", SqlDbType.Int).Value = CurrentUserDetails.DefaultUserDoctorIndex;
			cmd.Parameters.Add("@userType", SqlDbType.Int).Value = (int)CurrentUserDetails.UserType;

			if (weekStartDate.HasValue)
			{
				cmd.CommandText += @" AND ((refDate between @fromDate and
				@toDate) OR (fixedOnPage = 1)); ";

				cmd.Parameters.AddWithValue("fromDate",  weekStartDate.Value);
				// The window runs from weekStartDate to seven days later, and BETWEEN includes
				// both ends.
				cmd.Parameters.AddWithValue ("@toDate", weekStartDate.Value.AddDays(7));
			}

			var stickyNotes = new List<StickyNoteSettings>();
			
			MemoryStream memoryStream = null;
			SqlDataReader reader = null;
			try
			{
				cmd.Connection.Open();

				reader = cmd.ExecuteReader();

				while (reader.Read())
				{
                    // GetValues fills at most 14 slots, so SetFromSqlFields relies on the
                    // GenericStickyNotes column order.
                    var values = new object[14];
				    reader.GetValues(values);
				    var stickyNote = new StickyNoteSettings();
				    stickyNote.SetFromSqlFields(values);
                    stickyNotes.Add(stickyNote);
				}
				return stickyNotes;
			}
			catch
			{
				return null;
			}
			finally
			{
			    if (reader != null)
			        reader.Dispose();
				cmd.Connection.Close();
				cmd.Connection.Dispose();
				cmd.Dispose();

				if (memoryStream != null)
				{
					memoryStream.Close();
					memoryStream.Dispose();
				}
			}
		}

		public bool SaveStickyNote (StickyNoteSettings stickyNote)
		{
			// A note with ID 0 is inserted with the doctor index and user type, then updated with
			// its own fields and its new identity read back. An existing note is updated by ID. It
			// returns true when a nonzero ID or an updated row results, and false after an error
			// reported through DataExceptionCaught.
			var cmd = new SqlCommand("", CreateNewConnection());

			try
			{
				if (stickyNote.ID == 0)
				{
					cmd.CommandText = string.Format(@"INSERT INTO GenericStickyNotes 
						(doctorIndex, userType)
						VALUES({1}, {2}) 
						UPDATE GenericStickyNotes SET {0} WHERE ID = SCOPE_IDENTITY()
						SELECT SCOPE_IDENTITY()"					   
					, stickyNote.GetSqlFields()
					, CurrentUserDetails.DefaultUserDoctorIndex,
					(int) CurrentUserDetails.UserType
					);

					cmd.Connection.Open();

					var result = cmd.ExecuteScalar();

					// SCOPE_IDENTITY() comes back as decimal, hence the double cast; the new ID is
					// written back to the note so later saves take the update branch.
					stickyNote.ID = (int) (decimal) result;

                    return stickyNote.ID != 0;
				}
				else
				{
					cmd.CommandText = string.Format (@"UPDATE GenericStickyNotes SET {0} WHERE ID={1}"					  
						, stickyNote.GetSqlFieldsForUpdate(),
					stickyNote.ID);

					cmd.Connection.Open();
					return cmd.ExecuteNonQuery() != 0;
				}
			}
			catch (Exception ex)
			{
				DataExceptionCaught (ex);
			}
			finally
			{
				cmd.Connection.Close();
				cmd.Connection.Dispose();
				cmd.Dispose();
			}
							//if we got here there has been a failure
			return false;
		}

		public void DeleteStickyNote (StickyNoteSettings stickyNoteSettings)
		{

			// Runs on a fresh connection; errors are reported through DataExceptionCaught instead
			// of being thrown.
			var cmd = new SqlCommand(@"DELETE FROM GenericStickyNotes
			WHERE ID=@ID", CreateNewConnection());

			cmd.Parameters.AddWithValue("ID", stickyNoteSettings.ID);

			try
			{
				cmd.Connection.Open();
				cmd.ExecuteNonQuery();

				cmd.Connection.Close();
			}
			catch (Exception ex)
			{
				DataExceptionCaught (ex);
			}
			finally
			{
				cmd.Connection.Dispose();
				cmd.Dispose();
			}
		}
        #endregion

        #region IDatabaseConfiguration Members

		public bool FirstBoot
		{
			get
			{
				try
				{
					// True when the DatabaseStatus entry is missing, empty or "1". Any other text,
					// such as the "OK" written by DoFirstBootStuff, gives false, and so does an
					// error.
					var statusText = this.GetDatabaseStatusText("DatabaseStatus");

					if (!string.IsNullOrEmpty (statusText))
					    if (statusText != "1")
                            return false;

				    return true;
				}
				catch
				{
					return false;
				}
			}
		}

		public void DoFirstBootStuff()
		{
			// Inserts fourteen communication texts from the localized resources in one batch, each
			// escaped with DatabaseHelper.EscapeSQLString before being placed inside quotes. It
			// then has clientDB create the default text presets and finally sets DatabaseStatus to
			// "OK", after which FirstBoot returns false.
			string commandText =
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('privacy_information', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.privacyform)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Health', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.Costituzione)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('GuarigioneConPostumi', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.GuarigioneConPostumi)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('GuarigioneNoPostumi', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.GuarigioneNoPostumi)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Permesso', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.Permesso)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('SportNonAgonistico', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.SportNonAgonistico)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('BuonaSalute', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.BuonaSalute)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Inail_Apertura', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.InailApertura)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Inail_Chiusura', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.InailChiusura)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Inail_Continuazione', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.InailContinuazione)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Esame_istopatologico', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.Esame_istopatologico)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('esame_micologico_1', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.esame_micologico_1)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('esame_micologico_2', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.esame_micologico_2)) +
				string.Format(@"INSERT INTO [dravivia].[Comunications] (name, text) VALUES ('Notifica_malattia_infettiva', '{0}');",
					DatabaseHelper.EscapeSQLString(LocalizedResources.Notifica_malattia_infettiva));

            SqlCommand cmd = new SqlCommand(commandText, connection);

            connection.Open();

            int result = cmd.ExecuteNonQuery();

            connection.Close();
            cmd.Dispose();

            clientDB.CreateDefaultTextPresets();

		    SetDatabaseStatus ("DatabaseStatus", "OK");
		}


		public void SetDatabaseStatus (string entryName, string textValue)
		{
			// Despite its name, transient is true when the connection was already open; the
			// connection is opened and closed only when it was not.
			bool transient = connection.State == ConnectionState.Open;

			if (!transient)
				connection.Open();

			// Only updates an existing row; when no row is named entryName, nothing is written.
			var cmd = new SqlCommand(@"UPDATE [dravivia].[Comunications] SET text=@text WHERE name=@name", connection);

			var nameParam = cmd.Parameters.AddWithValue("@text", textValue);

			var textParam = cmd.Parameters.AddWithValue("@name", entryName);


			cmd.ExecuteNonQuery();
			cmd.Dispose();

			if (!transient)
				connection.Close();
		}

		public string GetDatabaseStatusText (string entryName)
		{
			string returnValue = null;
			bool transient = connection.State == ConnectionState.Open;

			if (!transient)
				connection.Open();

			var cmd = new SqlCommand(@"SELECT text FROM [dravivia].[Comunications] WHERE name=@name", connection);

			var textParam = cmd.Parameters.AddWithValue("@name", entryName);



			var result = cmd.ExecuteScalar();
			// Null is returned both when no row matches and when the text column is NULL.
			if (result != null && result != DBNull.Value)
			{
				returnValue = (string)result;
			}

			cmd.Dispose();

			if (!transient)
				connection.Close();

			return returnValue;
		}

	    public List<string> LoadTextPresets(TextPresetTypes presetType)
		{
			var presets = new List<string>();

			// Errors are reported, and whatever presets were read before the failure are still
			// returned.
			bool wasClosed = connection.State == ConnectionState.Closed;
			try
			{
				if (wasClosed)
				connection.Open();

				var cmd = new SqlCommand(@"SELECT text FROM [dravivia].[TextPresets] WHERE type=" + ((int) presetType), connection);
				
				var reader = cmd.ExecuteReader();

				while (reader.Read())
				{
					presets.Add((string) reader["text"]);
				}
				reader.Dispose();
				cmd.Dispose();

			}
			catch (Exception ex)
			{
				DataExceptionCaught (ex);
			}
			finally 
			{
				if (wasClosed)
					connection.Close();
			}
			return presets;
		}

		public void SaveTextPresets(TextPresetTypes type, string[] textPresets)
		{
			// Deletes every preset of the type and then writes the new ones.
			bool wasClosed = connection.State == ConnectionState.Closed;
			try
			{

				if (wasClosed)
				connection.Open();

				//primo deletiamo tutto in giallo:
				var cmd = new SqlCommand(@"DELETE FROM [dravivia].[TextPresets] WHERE type=" + ((int) type), connection);
				var result = cmd.ExecuteNonQuery();
				
				cmd.Dispose();

				//prima di fare un update a 0 rows forzo l'uscita in caso di nessun preset
				if (textPresets.Length == 0)
					return;

				//facciamo i vari insert.
				for (int i = 0; i < textPresets.Length; i++)
				{
					// All inserts are batched into one command with one parameter each. For
					// example, three presets produce three INSERT statements with @text0, @text1
					// and @text2, sent in a single ExecuteNonQuery.
					if (i == 0) 
					{
						cmd = new SqlCommand(string.Format
						(@"INSERT INTO [dravivia].[TextPresets] (type, text) VALUES ({0},@text{1})",
						(int) type, i), connection);
					}
					else
					{
						cmd.CommandText = cmd.CommandText + string.Format
						(@" INSERT INTO [dravivia].[TextPresets] (type, text) VALUES ({0},@text{1})",
						(int) type, i);

					}
					// A null preset is stored as NULL because a null parameter value would
					// otherwise not be sent.
					cmd.Parameters.AddWithValue("@text" + i, (object) textPresets[i] ?? DBNull.Value);
				}

				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				DataExceptionCaught (ex);
			}
			finally 
			{
				if (wasClosed)
					connection.Close();
			}
		}

        #endregion



        #region IMainDatabase Members


        public Brividor.GenericDatabaseLibrary.IPrestationsSupplier PrestationsSupplier
        {
            // Exposes the prestations database through its IPrestationsSupplier side.
            get { return prestationsDB; }
        }

        #endregion

        #region IAppointmentLocationGroupSupplier


        public List<AppointmentLocationGroup> AppointmentLocationGroups
        {
            get { return scheduleDB.LocationGroups; }
        }

        public AppointmentLocationGroup GetAppointmentLocationGroup(int id)
        {
            // An unknown ID yields AppointmentLocationGroup.NoLocationGroup instead of null.
            var result = scheduleDB.LocationGroups.Find(cr => cr.ID == id);
            if (result == null)
            {
                return AppointmentLocationGroup.NoLocationGroup;
            }
            return result;
        }
        #endregion


        #region IDoctorFee Suppliers

        public Brividor.Prestations.DoctorFee LoadDoctorFeeFromSchedule(PrestationInApp pInApp)
        {
            return LoadDoctorFee(pInApp.ID, Brividor.Prestations.DoctorFee.DoctorFeeType.AssociatedWithAppointment);
        }

        public Brividor.Prestations.DoctorFee LoadDoctorFeeFromBilling(Brividor.Billing.BillItem item)
        {
            return LoadDoctorFee(item.ID, Brividor.Prestations.DoctorFee.DoctorFeeType.AssociatedWithBill);
        }

        private Brividor.Prestations.DoctorFee LoadDoctorFee(int referenceId, DoctorFee.DoctorFeeType feeType)
        {
            // Reads the first fee row for the reference and fee type. With no row, the returned
            // fee carries only FeeType and ReferenceID, and its other fields keep their defaults.
            SqlCommand cmd = new SqlCommand(@"SELECT ID, amount, doctorIndex
                          FROM [dravivia].[DoctorFees] WHERE referenceID = @referenceID
						  AND feeType = @feeType", connection);

            bool wasClosed = false;
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                wasClosed = true;
            }
            cmd.Parameters.AddWithValue("@referenceID", referenceId);
            cmd.Parameters.AddWithValue("@feeType", (int)feeType);

            Brividor.Prestations.DoctorFee doctorFee = new Brividor.Prestations.DoctorFee();
            var reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                doctorFee.ID = (int)reader["ID"];
                // The unboxing cast needs the amount column to come back as a .NET float, which is
                // a SQL real column.
                doctorFee.Amount = (float)reader["amount"];
                doctorFee.DoctorIndex = (int)reader["doctorIndex"];
            }
            doctorFee.FeeType = feeType;
            doctorFee.ReferenceID = referenceId;

            reader.Close();
            cmd.Dispose();
            
            // Closes the connection only if this method opened it.
            if (wasClosed)
                connection.Close();

            return doctorFee;
        }



        public List<string> LoadAppointmentLocations()
        {
            // Returns only the location names, in the order the schedule database gives them.
            var locs = this.scheduleDB.LoadLocations();

            var result = new List<string> ();

            foreach (var loc in locs)
            {
                result.Add(loc.Name);
            }

            return result;
        }
        #endregion
    }
}
