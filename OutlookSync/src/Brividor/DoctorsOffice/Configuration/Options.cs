/*
 * Holds one user's application settings as a single serializable object: general flags plus one
 * options object per panel. It stores them in the Options and Users tables as BinaryFormatter
 * blobs. Load tries up to three queries to find a row for the current user, deserializes the
 * general blob, replaces the panel objects from their own columns, and then runs
 * CheckVersionUpgrade, which migrates older settings and saves them at once. Save detaches the
 * schedule, client, visit and recipe objects so the general blob leaves them out, and writes each
 * one to its own column. One NonSharedOptions instance is shared by reference with the schedule,
 * client and bill option objects through the property setters and the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using Brividor.MedicalCabinetDatabase;
using System.Runtime.Serialization.Formatters.Binary;
using Brividor.WeeklyScheduleControl;
using Brividor.ClientListingControlLibrary;
using Brividor.MedicalVisitControl;
using Brividor.Billing.BillingControlLibrary;
using System.Windows.Forms;
using Brividor.Prestations.PanelLibrary;
using System.IO;
using System.Security.Cryptography;
using Brividor.DrugsAndRecipes;
using Brividor.DoctorsOffice;
using Brividor.DoctorsOffice.Properties;
using Brividor.GenericDatabaseLibrary;
using Brividor.VelriTra.Office;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.ComponentModel;
using Brividor.WarehousePanelLibrary;
using Brividor.DorriVio;
using Brividor.Billing;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.SyncLibrary;
using System.Xml.Serialization;
using OutlookSync;

namespace Brividor.DoctorsOffice.Configuration
{
	[Serializable]
	public class Options
	{
		#region Generica

        /// <summary>
        /// Every serialize and deserialize call in this class uses this one formatter; being
        /// static, it is not part of the serialized instance.
        /// </summary>
        static BinaryFormatter binFormat = new();
		public bool MultiDoctorCheckOverlappings { get; set; }
		public bool MultiDoctorSaveScheduleDate { get; set; }
		public bool SortDoctorsInToolbar { get; set; }
		public bool HideNormalDoctorsIcon { get; set; }
		public string EmailAccount { get; set; }
		public string EmailPassword { get; set; }
		public string EmailSmtpServer { get; set; }
		public string EmailSmtpPort { get; set; }
		public DateTime LastStats { get; set; }
		
		#endregion

		#region Pannelli
		/// <summary>
		/// The setter links a newly assigned schedule object to the current shared NonSharedOptions
		/// so both refer to the same instance; a null value is stored without linking.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ScheduleControlOptions ScheduleOptions
		{
			get
			{
				return scheduleOptions;
			}
			set
			{
				scheduleOptions = value;

				if (scheduleOptions != null && nonSharedOptions != null)
				{
					scheduleOptions.NonSharedOptions = nonSharedOptions;
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public VisitControlOptions VisitOptions { get { return visitOptions; } set { visitOptions = value; } }

		/// <summary>
		/// Same linking rule as ScheduleOptions: a non-null client object gets the shared
		/// NonSharedOptions instance.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ClientControlOptions ClientOptions
		{
			get
			{
				return clientOptions;
			}
			set
			{
				clientOptions = value;

				if (clientOptions != null && nonSharedOptions != null)
				{
					clientOptions.NonSharedOptions = nonSharedOptions;
				}
			}
		}
		/// <summary>
		/// Save does not detach this object, so it travels inside the general blob; the setter
		/// links it to the shared NonSharedOptions like the schedule and client setters do.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		[Obsolete]
		public BillConfigurationOptions BillOptions
		{
			get
			{
				return billOptions;
			}
			set
			{
				billOptions = value;

				if (billOptions != null && nonSharedOptions != null)
				{
					billOptions.NonSharedOptions = nonSharedOptions;
				}
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PrestationsOptions PrestationsOptions { get { return prestationsOptions; } set { prestationsOptions = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WarehouseOptions WarehouseOptions { get { return warehouseOptions; } set { warehouseOptions = value; } }

		/// <summary>
		/// XmlSerializer skips this property, but BinaryFormatter does not use it; Save writes the
		/// backing field to the DrugsOptions column.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), XmlIgnore]
		public RecipesControlSettings RecipeControlOptions { get { return recipesControlOptions; } set { recipesControlOptions = value; } }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public OutlookSyncOptions OutlookSyncOptions { get { return outlookSyncOptions; } set { outlookSyncOptions = value; } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public SyncOptions SyncOptions { get { return syncOptions; } set { syncOptions = value; } }
		
		#endregion

		public NonSharedOptions NonSharedOptions
		{
			get
			{
				return nonSharedOptions;
			}
			// Pushes the new instance, or null, into the schedule and client objects. Bill options
			// get the instance only from the constructor or from the BillOptions setter.
			set
			{
				nonSharedOptions = value;

				if (scheduleOptions != null)
				{
					scheduleOptions.NonSharedOptions = nonSharedOptions;
				}

				if (clientOptions != null)
				{
					clientOptions.NonSharedOptions = nonSharedOptions;
				}
			}
		}

		[Obsolete]
		public bool AutoShowHints
		{
			get
			{
				return autoShowHints;
			}
			set
			{
				autoShowHints = value;
			}
		}

		/// <summary>
		/// The chained assignment sets every hint flag of the schedule, visit, client, prestations
		/// and warehouse objects, plus the sticky-notes flag, to the same value. All five panel
		/// objects must be non-null or this throws.
		/// </summary>
		internal void RestoreAutoHints(bool valueToSet = true)
		{
			scheduleOptions.AutoShowHintsWeek = scheduleOptions.AutoShowHintsDay = scheduleOptions.AutoShowHintsDetails = visitOptions.AutoShowHintsGeneral = visitOptions.AutoShowHintsMedia = visitOptions.AutoShowHintsDetails = clientOptions.autoShowHints = prestationsOptions.autoShowHints = warehouseOptions.autoShowHints = AutoShowHintsStickyNotes = valueToSet;
		}
		
		public byte LoaderAnimationIndex
		{
			get
			{
				return loaderAnimationIndex;
			}
			set
			{
				loaderAnimationIndex = value;
			}
		}

		/// <summary>
		/// The backing field is NonSerialized, so after Load this is 0 until runtime code sets it.
		/// </summary>
		public int ActualListeningPort
		{
			get
			{
				return actualListeningPort;
			}
			set
			{
				actualListeningPort = value;
			}
		}
		public CommunicationOptions CommunicationOptions
        {
			get
            {
				return communicationOptions;
            }
			set
            {
				communicationOptions = value;
            }
        }

		/// <summary>
		/// Returns null both for an unknown user name and when Decrypt fails, for example on a blob
		/// protected under another Windows account.
		/// </summary>
		public string GetPassword(string userName)
		{
			return otherUsersPasswords.ContainsKey(userName) ? Decrypt(otherUsersPasswords[userName]) : null;
		}
		/// <summary>
		/// XmlSerializer skips this, but the backing field still goes into the BinaryFormatter
		/// general blob, in encrypted form.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, byte[]> OtherUsersPasswords
		{
			get
			{
				return otherUsersPasswords;
			}
			set
			{
				otherUsersPasswords = value;
			}
		}

		/// <summary>
		/// Encrypts the text with the current user's data protection key, then adds the entry or
		/// overwrites it through the byte[] overload.
		/// </summary>
		public void SetPassword(string userName, string password)
		{
			SetPassword(userName, Encrypt(password));
		}
		/// <summary>
		/// Adds a new user or replaces that user's stored bytes; the bytes are kept exactly as
		/// given, with no encryption here.
		/// </summary>
		public void SetPassword(string userName, byte[] password)
		{
			if (otherUsersPasswords.ContainsKey(userName))
			{
				otherUsersPasswords[userName] = password;
			}
			else
			{
				otherUsersPasswords.Add(userName, password);
			}
		}

		public DoctorListSettings DoctorListSettings
		{
			get
			{
				return doctorListSettings;
			}
			set
			{
				doctorListSettings = value;
			}
		}
		#region Fields
		ScheduleControlOptions scheduleOptions;
		ClientControlOptions clientOptions;
		VisitControlOptions visitOptions;
		[Obsolete]
		BillConfigurationOptions billOptions;
		PrestationsOptions prestationsOptions;
		WarehouseOptions warehouseOptions;
		/// <summary>
		/// These field initializers, like the constructor, do not run during BinaryFormatter
		/// deserialization. An Options object read from an old blob has null here for any field
		/// that blob did not contain, which is why CheckVersionUpgrade tests some of them for null.
		/// </summary>
		OutlookSyncOptions outlookSyncOptions = new OutlookSyncOptions();
		CommunicationOptions communicationOptions = new CommunicationOptions();
		SyncOptions syncOptions = new SyncOptions();
		[XmlIgnore]
		RecipesControlSettings recipesControlOptions;
		NonSharedOptions nonSharedOptions = new NonSharedOptions();
		/// <summary>
		/// Runtime-only value, left out of the binary blob.
		/// </summary>
		[NonSerialized]
		int actualListeningPort;
		/// <summary>
		/// The application version that last saved these options. CheckVersionUpgrade compares it
		/// with the running version to decide which migrations to run.
		/// </summary>
		public Version optionsVersion;
		byte loaderAnimationIndex = 6;
		[XmlIgnore]
		Dictionary<string, byte[]> otherUsersPasswords = new Dictionary<string, byte[]>();
		DoctorListSettings doctorListSettings = new DoctorListSettings();
        /// <summary>
        /// Backing field of the obsolete AutoShowHints property; RestoreAutoHints does not touch
        /// it.
        /// </summary>
        bool autoShowHints = true;

        /// <summary>
        /// Serialized with the general blob; after a successful Load it is also published as
        /// PracticeInfo.Default.
        /// </summary>
        public PracticeInfo PracticeInfo { get; set; }
        #endregion

        /// <summary>
        /// Builds a fresh default set in which every panel object exists and the schedule, client
        /// and bill objects share one NonSharedOptions.
        /// </summary>
        public Options()
        {
            scheduleOptions = new ScheduleControlOptions();
            clientOptions = new ClientControlOptions();
            visitOptions = new VisitControlOptions();
            billOptions = new BillConfigurationOptions();
            prestationsOptions = new PrestationsOptions();
            warehouseOptions = new WarehouseOptions(); 
            recipesControlOptions = new RecipesControlSettings();
            // Replaces the instance made by the field initializer, so the three links below must
            // come after this line.
            nonSharedOptions = new NonSharedOptions();

            scheduleOptions.NonSharedOptions = nonSharedOptions;
            clientOptions.NonSharedOptions = nonSharedOptions;
            billOptions.NonSharedOptions = nonSharedOptions;
            
            SortDoctorsInToolbar = true;

            // Stamping the running version means a brand-new Options would make
            // CheckVersionUpgrade return at once.
            optionsVersion = AppEnvironment.AssemblyVersion;

            // With the NoFirstTimeTips app setting true, every first-time hint flag starts as
            // false.
            if (AppEnvironment.IsAppSettingTrue("NoFirstTimeTips"))
            {
                RestoreAutoHints(false);
            }
        }

		#region Static/Non-Static Methods
		/// <summary>
		/// Loads Options FROM db.
		/// </summary>
		/// <param name="mainDB">The Main Databse Object.</param>
		/// <returns>The Options Loaded.</returns>
		public static Options Load(MainDatabase mainDB)
		{
			LogHelper.LogMe("Start loading options");

			// Declared outside the try so the finally block can release whatever exists when a
			// step fails.
			SqlCommand cmd = null;
			SqlConnection conn = null;
			SqlDataReader r = null;

			Options options = null;
			// Holds a letter for the last step reached; the catch block writes it to the log and
			// shows it in the error dialog to locate the failure.
			string debugmsg = "";
			try
			{
				conn = mainDB.CreateNewConnection();
				conn.Open();
				object obj = null;
				// try 1: sono l'utente assegnato alle opzioni
				debugmsg = "a";
				// First attempt: the options row whose UserID is the current user's ID. Only
				// GeneralOptions is read now; the other columns are read later from this same
				// reader.
				cmd = mainDB.NewSqlCommand("SELECT TOP 1 O.GeneralOptions, O.ScheduleOptions, O.ClientsOptions, O.VisitsOptions, O.DrugsOptions, U.NonSharedOptions\r\n" +
						"                        FROM Options O INNER JOIN Users U ON O.UserID = U.ID WHERE O.UserID = @UserID", conn);
				cmd.Parameters.Add("@UserID", System.Data.SqlDbType.Int).Value = mainDB.CurrentUserDetails.ID;
				debugmsg = "b";
				r = cmd.ExecuteReader();
				if (r.Read())
				{
					debugmsg = "c";
					obj = r["GeneralOptions"];
				}
				else
				{
					debugmsg = "d";
					// try 2: sono uno che è stato configurato per DoctorIndex e UserType, per cui dovrebbero essere le stesse dei normali Doctor
					r.Dispose();
					cmd.Dispose();
					// Second attempt: any options row that matches the DoctorIndex and UserType of
					// the user with this login name.
					cmd = mainDB.NewSqlCommand("SELECT TOP 1 O.GeneralOptions, O.ScheduleOptions, O.ClientsOptions, O.VisitsOptions, O.DrugsOptions, U.NonSharedOptions\r\n" +
							"\t\t\t\t\t\t\tFROM Options O INNER JOIN Users U ON O.DoctorIndex = U.DoctorIndex AND O.UserType = U.UserType WHERE U.LoginName = @LoginName", conn);
					cmd.Parameters.Add("@LoginName", System.Data.SqlDbType.VarChar).Value = mainDB.CurrentUserDetails.LoginName;
					r = cmd.ExecuteReader();
					debugmsg = "e";
					if (r.Read())
					{
						debugmsg = "f";
						obj = r["GeneralOptions"];
					}
					else if (mainDB.CurrentUserDetails.DefaultUserDoctorIndex == 0 && mainDB.CurrentUserDetails.UserType == UserType.Doctor)
					{
						// Third attempt, only for a Doctor user whose DefaultUserDoctorIndex is 0:
						// take the row with DoctorIndex 1 and UserType 0.
						debugmsg = "g";
						// try 3...sono l'utente normale: SOLO se il DoctorIndex è 0 allora vado a vedere di prendere quello di DoctorIndex = 1, cioè quello del normale Doctor
						r.Dispose();
						cmd.Dispose();
						// The Options row has no link to the user here, so NonSharedOptions comes
						// from a subquery on this login's Users row.
						cmd = mainDB.NewSqlCommand("SELECT O.GeneralOptions, O.ScheduleOptions, O.ClientsOptions, O.VisitsOptions, O.DrugsOptions, (SELECT TOP 1 U.NonSharedOptions FROM Users U WHERE U.LoginName = @LoginName) AS NonSharedOptions\r\n" +
							"\t\t\t\t\t\t\t    FROM Options O WHERE O.DoctorIndex = 1 AND O.UserType = 0", conn);
						cmd.Parameters.Add("@LoginName", System.Data.SqlDbType.VarChar).Value = mainDB.CurrentUserDetails.LoginName;
						r = cmd.ExecuteReader();
						debugmsg = "h";
						if (r.Read())
						{
							obj = r["GeneralOptions"];
						}
					}
				}

				debugmsg = "i";
				// Null here means no query returned a row; Load then returns null and neither sets
				// PracticeInfo.Default nor runs the upgrade.
				if (obj == null)
				{
					debugmsg = "j";
					LogHelper.LogMe("No options found, returning null");
					return null;
				}

				debugmsg = "k";
				// r is still on the row found by whichever query matched, so the panel columns
				// below come from that same row.
				options = (Options)LoadBinary(obj);
				debugmsg = "l";
				// The panel columns are read only if ScheduleOptions holds data. Otherwise the
				// panel fields keep what the general blob held, which is null for blobs written by
				// Save because Save clears those fields before serializing.
				if (r["ScheduleOptions"] != DBNull.Value)
				{
					debugmsg = "m";
					// Assigning the fields directly skips the property setters, so no
					// NonSharedOptions link is made here. Any column that is DBNull or cannot be
					// deserialized leaves its field null.
					options.scheduleOptions = (ScheduleControlOptions)LoadBinary(r["ScheduleOptions"]);

					debugmsg = "n";
					options.clientOptions = (ClientControlOptions)LoadBinary(r["ClientsOptions"]);

					debugmsg = "o";
					options.visitOptions = (VisitControlOptions)LoadBinary(r["VisitsOptions"]);

					debugmsg = "p";
					options.recipesControlOptions = (RecipesControlSettings)LoadBinary(r["DrugsOptions"]);

					// se ci siamo collegati da un altro PC, nonSharedOptions presenta la configurazione del PC e non quella dell'utente. Dopo Sotto in ogni caso
					// SE INVECE SIAMO IN PRESENZA DI UN USER NON-CLONE (ovvero NonSharedOptions == null) allora dobbiamo SOVRASCRIVERE nonSharedOptions
					debugmsg = "s";
					// Going through the property setter links the loaded instance into the newly
					// loaded schedule and client objects.
					options.NonSharedOptions = (NonSharedOptions)LoadBinary(r["NonSharedOptions"]);
					debugmsg = "t";
					// If the column was DBNull or unreadable, the setter got null. A new default
					// instance replaces it and is linked the same way.
					if (options.NonSharedOptions == null)
					{
						debugmsg = "u";
						options.NonSharedOptions = new NonSharedOptions();
					}
				}
			}
			catch (Exception ex)
			{
				// Answering No passes the exception to the caller. Answering Yes returns null, the
				// same result as finding no saved options.
				LogHelper.LogApplicationStarting("Exception while loading Options at step: " + debugmsg);
				LogHelper.LogError("Exception while loading Options at step: " + debugmsg);
				LogHelper.LogError(ex);
                if (System.Windows.Forms.MessageBox.Show($"Errore durante il caricamento opzioni ({debugmsg}). Si sconsiglia di continuare per evitare di perdere qualche impostazione. Continuare ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                {
					throw ex;
                }
				return null;
			}
			finally
			{
				// Cancelling the command before closing the reader keeps Close from reading
				// through any rows the query still has pending.
				if (r != null)
				{
					cmd.Cancel();
					r.Close();
					r.Dispose();
				}
				if (conn != null)
				{
					conn.Dispose();
				}
				if (cmd != null)
				{
					cmd.Dispose();
				}
			}
			// Runs after all database objects are released. On the null-returning paths above it
			// is never reached.
			if (options != null && options.PracticeInfo != null)
			{
				PracticeInfo.Default = options.PracticeInfo;
			}
			if (options != null)
			{
				// The upgrade may call Save, which opens its own connection, so it runs after this
				// method's connection is disposed.
				options.CheckVersionUpgrade(mainDB);
			}
			return options;
		}

		/// <summary>
		/// Saves Options to db.
		/// </summary>
		/// <param name="MainDB">The Main Databse Object.</param>
		internal void Save(MainDatabase mainDB, bool saveBillingToo)
		{
			// The row is keyed by the user's DefaultUserDoctorIndex and UserType. The INSERT below
			// sets only those two columns, so Load reaches such rows through its second query,
			// which joins on them.
			int doctorIndex = mainDB.CurrentUserDetails.DefaultUserDoctorIndex;
			UserType userType = mainDB.CurrentUserDetails.UserType;

			// The four panel fields are cleared so the general blob below leaves them out, and
			// each is serialized into its own column. CreateBinaryParameterValue catches its own
			// errors, so the fields are always restored.
			ScheduleControlOptions tempSchedule = scheduleOptions;
			scheduleOptions = null;
			ClientControlOptions tempClient = clientOptions;
			clientOptions = null;
			VisitControlOptions tempVisit = visitOptions;
			visitOptions = null;
			RecipesControlSettings tempRecipes = recipesControlOptions;
			recipesControlOptions = null;

			byte[] binaryData = CreateBinaryParameterValue(this);
			byte[] scheduleData = CreateBinaryParameterValue(tempSchedule);
			byte[] clientData = CreateBinaryParameterValue(tempClient);
			byte[] visitData = CreateBinaryParameterValue(tempVisit);
			byte[] recipesData = CreateBinaryParameterValue(tempRecipes);
			scheduleOptions = tempSchedule;
			clientOptions = tempClient;
			visitOptions = tempVisit;
			recipesControlOptions = tempRecipes;

			// recipesData is not checked here; a null recipe blob is written as DBNull without
			// asking. Answering No returns before any database write.
			if (binaryData == null || scheduleData == null || clientData == null || visitData == null)
			{
				if (MessageBox.Show("Errore nel Salvataggio Opzioni (BinaryData = NULL)\r\n\r\nContinuare ugualmente ? Alcune impostazioni potrebbero andare perse",
					"", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
				{
					return;
				}
			}

			SqlCommand cmd = null;
			SqlConnection conn = mainDB.CreateNewConnection();

			try
			{
				// Checks that a row exists for this doctor index and user type and inserts one if
				// not, so the UPDATE below always has a row to change.
				cmd = mainDB.NewSqlCommand("SELECT DoctorIndex FROM Options WHERE DoctorIndex=@DoctorIndex AND UserType=@UserType", conn);
				cmd.Parameters.Add("@UserType", System.Data.SqlDbType.Int).Value = userType;
				cmd.Parameters.Add("@DoctorIndex", System.Data.SqlDbType.Int).Value = doctorIndex;
				conn.Open();
				object answer = cmd.ExecuteScalar();
				cmd.Dispose();

				if (answer == null || answer == DBNull.Value)
				{
					cmd = new SqlCommand("INSERT INTO Options (DoctorIndex, UserType) VALUES(@DoctorIndex, @UserType)", conn);
					cmd.Parameters.Add("@UserType", System.Data.SqlDbType.Int).Value = userType;
					cmd.Parameters.Add("@DoctorIndex", System.Data.SqlDbType.Int).Value = doctorIndex;
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}

				cmd = mainDB.NewSqlCommand("UPDATE Options SET GeneralOptions=@GeneralOptions, \r\n" +
						"\t\t\t\t\t\tScheduleOptions=@ScheduleOptions,\r\n" +
						"\t\t\t\t\t\tClientsOptions=@ClientsOptions,\r\n" +
						"\t\t\t\t\t\tVisitsOptions=@VisitsOptions, \r\n" +
						"\t\t\t\t\t\tDrugsOptions=@DrugsOptions WHERE DoctorIndex=@DoctorIndex AND UserType=@UserType", conn);

				// A SqlParameter whose Value is null counts as not supplied and makes the command
				// fail, so a failed serialization is sent as DBNull instead.
				if (binaryData != null)
				{
					cmd.Parameters.Add("@GeneralOptions", System.Data.SqlDbType.VarBinary).Value = binaryData;
				}
				else
				{
					cmd.Parameters.Add("@GeneralOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				if (scheduleData != null)
				{
					cmd.Parameters.Add("@ScheduleOptions", System.Data.SqlDbType.VarBinary).Value = scheduleData;
				}
				else
				{
					cmd.Parameters.Add("@ScheduleOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				if (clientData != null)
				{
					cmd.Parameters.Add("@ClientsOptions", System.Data.SqlDbType.VarBinary).Value = clientData;
				}
				else
				{
					cmd.Parameters.Add("@ClientsOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				if (visitData != null)
				{
					cmd.Parameters.Add("@VisitsOptions", System.Data.SqlDbType.VarBinary).Value = visitData;
				}
				else
				{
					cmd.Parameters.Add("@VisitsOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				if (recipesData != null)
				{
					cmd.Parameters.Add("@DrugsOptions", System.Data.SqlDbType.VarBinary).Value = recipesData;
				}
				else
				{
					cmd.Parameters.Add("@DrugsOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				cmd.Parameters.Add("@UserType", System.Data.SqlDbType.Int).Value = userType;
				cmd.Parameters.Add("@DoctorIndex", System.Data.SqlDbType.Int).Value = doctorIndex;

				cmd.ExecuteNonQuery();
				cmd.Dispose();

				// NonSharedOptions is stored on the Users row matched by login name, so it follows
				// the user rather than the shared doctor/type options row.
				cmd = new SqlCommand("UPDATE Users SET NonSharedOptions=@NonSharedOptions WHERE LoginName=@LoginName", conn);

				byte[] nonSharedOptionsBinary = CreateBinaryParameterValue(NonSharedOptions);

				if (nonSharedOptionsBinary != null)
				{
					cmd.Parameters.Add("@NonSharedOptions", System.Data.SqlDbType.VarBinary).Value = nonSharedOptionsBinary;
				}
				else
				{
					cmd.Parameters.Add("@NonSharedOptions", System.Data.SqlDbType.VarBinary).Value = DBNull.Value;
				}
				cmd.Parameters.AddWithValue("@LoginName", mainDB.CurrentUserDetails.LoginName);
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The connection and the last command are disposed on both success and failure.
				if (conn != null)
				{
					conn.Dispose();
				}
				if (cmd != null)
				{
					cmd.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Serializes the whole object graph reachable from o. On any failure, such as a
		/// non-serializable type in the graph, it logs the error and returns null instead of
		/// throwing.
		/// </summary>
		internal byte[] CreateBinaryParameterValue(object o)
		{
			byte[] binaryData;
			MemoryStream ms = new MemoryStream();
			try
			{
				binFormat.Serialize(ms, o);
				binaryData = ms.ToArray();

				return binaryData;
			}
			catch (Exception ex)
			{
				LogHelper.LogError("Error while creating binary (options), detail follows\r\n");
				LogHelper.LogError(ex);
				return null;
			}
			finally
			{
				if (ms != null)
				{
					ms.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns null for DBNull, null or any non-byte[] value, and for any deserialization
		/// failure, so callers cannot tell missing data from corrupt data.
		/// </summary>
		public static object LoadBinary(object o)
		{
			if (!(o is byte[]))
			{
				return null;
			}
			MemoryStream serializationStream = new MemoryStream((byte[])o);
			try
			{
				return binFormat.Deserialize(serializationStream);
			}
			catch (Exception)
			{
				return null;
			}
			finally
			{
				if (serializationStream != null)
				{
					serializationStream.Dispose();
				}
			}
		}

		#endregion
		#region Aggiornamenti Opzioni
		private void CheckVersionUpgrade(MainDatabase mainDB)
		{
            // Version equality compares values, so options saved by the running version are left
            // untouched and not saved again.
            if (optionsVersion == AppEnvironment.AssemblyVersion) return;

            if (optionsVersion == null || optionsVersion < new Version(3, 0, 2, 0))
            {
                //3.0.2.0
                clientOptions.PatientExportSettingsExcel = new ImportExportOptions(ImportExportMode.Excel);
                clientOptions.PatientExportSettingsCSV = new ImportExportOptions(ImportExportMode.CSV);
                clientOptions.PatientExportSettingsCSV.Separator = clientOptions.CsvExportSeparator;
                scheduleOptions.ExportToCSVOptions = new ImportExportOptions(ImportExportMode.CSV);
                scheduleOptions.ExportToExcelOptions = new ImportExportOptions(ImportExportMode.Excel);
                visitOptions.ExportToCSVOptions = new ImportExportOptions(ImportExportMode.CSV);
                visitOptions.ExportToExcelOptions = new ImportExportOptions(ImportExportMode.Excel);

                if (scheduleOptions.GridHoursFont == null)
                {
                    scheduleOptions.GridHoursFont = new Font("Microsoft Sans Serif", 7);
                }
            }
            // Starts a new password dictionary, discarding any stored entries.
            if (optionsVersion < new Version(3, 0, 3, 12))
            {
                //3.0.3.12
                otherUsersPasswords = new Dictionary<string, byte[]>();
            }
            if (optionsVersion < new Version(3, 0, 7, 1))
            {
                //3.0.7.1
                BillOptions.AddressLabel = ResourceStrings.AddressString + ": ";
            }
            if (optionsVersion < new Version(3, 1, 99, 1))
            {
                // Fills the client preset lists with placeholder entries that tell the user where
                // to set the real lists.
                clientOptions.NationalityPresets = new string[] { "La lista nazionalità", "può essere impostata", "dalle Opzioni Pazienti" };
                clientOptions.InsuranceTypePresets = new string[] { "La lista tipo assicurazione", "può essere impostata", "dalle Opzioni Pazienti" };
                clientOptions.CategoryPresets = new string[] { "La lista categorie", "può essere impostata", "dalle Opzioni Pazienti" };
                clientOptions.InsuranceNamePresets = new string[] { "La lista nome assicurazione", "può essere impostata", "dalle Opzioni Pazienti" };
                clientOptions.InsuranceAslPresets = new string[] { "La lista Asl", "può essere impostata", "dalle Opzioni Pazienti" };
            }
            if (optionsVersion < new Version(3, 2, 1, 99))
            {
                //3.2.1.99
                billOptions.PrintEndNotes = billOptions.ShowEndNotes;
            }
            if (optionsVersion < new Version(3, 3, 1, 99))
            {
                //3.3.1.99
                communicationOptions = new CommunicationOptions();
            }
            // Adds a default total-rows preset, creating the list first if the stored object had
            // none, and makes it the default by name.
            if (optionsVersion < new Version(3, 3, 2, 100))
            {
                //3.3.2.100
                if (billOptions.TotalRowsPresets == null)
                {
                    billOptions.TotalRowsPresets = new List<TotalRowsPreset>();
                }
                TotalRowsPreset p = new TotalRowsPreset();
                p.name = "Predefinito 1";
                billOptions.TotalRowsPresets.Add(p);
                billOptions.TotalRowsDefaultPresetName = p.name;
            }
            if (optionsVersion < new Version(3, 4, 0, 0))
            {
                //3.4.0.0
                scheduleOptions.SelectedSmsGateway = SmsGateway.Bestmore2;
            }
            if (optionsVersion < new Version(3, 5, 3, 100))
            {
                //3.5.3.100
                clientOptions.ProfessionPresets = clientOptions.ReferralPresets = new string[] { "" };
            }
            if (optionsVersion < new Version(3, 5, 3, 100))
            {
                //3.5.3.100
                clientOptions.ProfessionPresets = clientOptions.ReferralPresets = new string[] { "" };
            }
            // The label texts are fixed strings stored in the bill options as they are.
            if (optionsVersion < new Version(3, 5, 6, 200) && BillOptions != null)
            {
                //3.5.6.200
                billOptions.RefundNumberLabel = "Nota d'Accredito N.";
                billOptions.EstimateNumberLabel = "Preventivo N.";
            }
            // Builds each new box-colour setting from the colours already stored in the older
            // individual fields, so existing colour choices carry over.
            if (optionsVersion < new Version(3, 6, 1, 0))
            {
                //3.6.1.0
                scheduleOptions.WeekBoxColourSetting1 = new BoxColourSetting(scheduleOptions.WeekGridColor1, Color.Black, Color.Black);
                scheduleOptions.WeekBoxColourSetting2 = new BoxColourSetting(scheduleOptions.WeekGridColor2, Color.Black, Color.Black);
                scheduleOptions.DayBoxColourSetting1 = new BoxColourSetting(scheduleOptions.DayGridColor1, Color.Black, Color.Black);
                scheduleOptions.DayBoxColourSetting2 = new BoxColourSetting(scheduleOptions.DayGridColor2, Color.Black, Color.Black);
                scheduleOptions.PastApptColourSetting = new BoxColourSetting(scheduleOptions.PastApptColorFill, scheduleOptions.PastApptColorBorder, scheduleOptions.PastApptDescriptionColor);
                scheduleOptions.NextApptColourSetting = new BoxColourSetting(scheduleOptions.NextApptColorFill, scheduleOptions.NextApptColorBorder, scheduleOptions.NextApptDescriptionColor);
                scheduleOptions.UnavailableTimesColourSetting = new BoxColourSetting(Color.FromArgb(160, Color.Gray), Color.Black, Color.Black);
                scheduleOptions.PreferredTimesColourSetting = new BoxColourSetting(HatchStyle.Weave, Color.FromArgb(100, Color.White), Color.FromArgb(60, Color.White), Color.Gold, Color.Orange);
            }
            if (optionsVersion < new Version(3, 9, 0, 0))
            {
                //3.9.0.0
                warehouseOptions = new WarehouseOptions();
            }
            if (optionsVersion < new Version(4, 0, 0, 6))
            {
                //4.0.0.6
                VisitOptions.HeadingTextColour = Color.Black;
            }
            // Copies the bill-level first-total amount flag and text into every preset that has no
            // value of its own.
            if (optionsVersion < new Version(4, 0, 6, 91) && BillOptions != null)
            {
                //4.0.6.91
                foreach (TotalRowsPreset preset in billOptions.TotalRowsPresets)
                {
                    if (!preset.FirstTotalByAmount.HasValue)
                    {
                        preset.FirstTotalByAmount = billOptions.FirstTotalByAmount;
                    }
                    if (string.IsNullOrEmpty(preset.FirstTotalString))
                    {
                        preset.FirstTotalString = billOptions.FirstTotalString;
                    }
                }
            }
            // The ratio is the primary screen width divided by 1000; a 1920-pixel-wide screen
            // gives 1.92.
            if (optionsVersion < new Version(4, 0, 6, 105) && BillOptions != null)
            {
                //4.0.6.105
                billOptions.PrintingRatio = (float)(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 1000.0);
            }
            // Goes through the property setter, so the schedule and client objects are relinked to
            // the new instance.
            if (optionsVersion < new Version(4, 2, 3, 102))
            {
                //4.2.3.102
                NonSharedOptions = new NonSharedOptions();
            }
            if (optionsVersion < new Version(4, 3, 6, 90))
            {
                //4.3.6.90
                visitOptions.DismissionTherapiesQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.DismissionDrugsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.DismissionOperationQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.DismissionPathologyQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.ChartStrumentalExamsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.ChartVisualExamQuickInsertSettings = new TextBoxWithQuickInsertSettings();
                visitOptions.ProposedOperationsQuickInsertSettings = new TextBoxWithQuickInsertSettings();
            }
            if (optionsVersion < new Version(4, 3, 6, 96))
            {
                //4.3.6.96
                clientOptions.PrivacyFormTemplateID = 1;
            }
            if (optionsVersion < new Version(4, 4, 1, 9) && BillOptions != null)
            {
				//4.4.1.9
				billOptions.WarnWhenModifying = true;
            }

            // Drops one leading slash from the bill number suffix; "/A" becomes "A".
            if (optionsVersion < new Version(5, 1, 100, 1) && BillOptions != null)
            {
                //5.1.100.1
                if (!string.IsNullOrEmpty(billOptions.BillNumberSuffix) && billOptions.BillNumberSuffix.StartsWith("/"))
                {
                    billOptions.BillNumberSuffix = billOptions.BillNumberSuffix.Substring(1);
                }
            }
            // In each preset whose upper-cased name contains BOLLO, the first row with a
            // FixedValue operation and a custom value of 2 becomes AddIfNotZero. The break limits
            // this to one row per preset.
            if (optionsVersion < new Version(5, 1, 100, 2) && BillOptions != null)
            {
                //5.1.100.2
                foreach (TotalRowsPreset preset in billOptions.TotalRowsPresets)
                {
                    if (preset.name.ToUpper().Contains("BOLLO"))
                    {
                        foreach (TotalRow row in preset.totalRows)
                        {
                            if (row.OperationToPerform == Billing.Operation.FixedValue && row.CustomValue == 2)
                            {
                                row.OperationToPerform = Billing.Operation.AddIfNotZero;
                                break;
                            }
                        }
                    }
                }
            }
            if (optionsVersion < new Version(5, 3, 0, 0) && BillOptions != null && billOptions.FatturaElettronicaOptions == null)
            {
                billOptions.FatturaElettronicaOptions = new FatturaElettronicaOptions();
            }
            // The field can be null only when the options were deserialized from a blob that did
            // not contain it.
            if (optionsVersion < new Version(5, 3, 4, 1006) && syncOptions == null)
            {
                syncOptions = new SyncOptions();
            }
            // Sets a static value on GenericClient, so the change applies process-wide rather than
            // only to this options object.
            if (optionsVersion < new Version(6, 4, 2, 0) && GenericClient.Referrals == null)
            {
                GenericClient.Referrals = new ReferralLevel { ID = 0, Name = "-Principale-" };
            }
			// A list holding only -1 becomes the starting category filter when the stored schedule
			// options have none.
			if (optionsVersion < new Version(7, 1, 99, 1) && scheduleOptions.CategoryFilter == null)
			{
				scheduleOptions.CategoryFilter = new List<int> { -1 };
			}
			// Stamping the version before saving makes these migrations run only once per upgrade.
			optionsVersion = AppEnvironment.AssemblyVersion;
			Save(mainDB, true);
        }
		#endregion

		#region Cipher
		#region Decrypt
		/// <summary>
		/// Uses data protection with CurrentUser scope, so only the same Windows account can
		/// unprotect the bytes. Any failure, including null input, returns null.
		/// </summary>
		public static string Decrypt(byte[] encrypted)
		{
			try
			{
				return Encoding.Unicode.GetString(ProtectedData.Unprotect(encrypted, null, DataProtectionScope.CurrentUser));
			}
			catch
			{
				return null;
			}
		}
		#endregion
		#region Encrypt
		/// <summary>
		/// Protects the UTF-16 bytes of the string for the current Windows user. A null string
		/// throws, because nothing here catches the error.
		/// </summary>
		public static byte[] Encrypt(string decrypted)
		{
            return ProtectedData.Protect(Encoding.Unicode.GetBytes(decrypted), null, DataProtectionScope.CurrentUser);
		}
		#endregion
		#endregion

		/// <summary>
		/// Counts rows with a general blob across all users, not only the current user's rows.
		/// </summary>
		public static bool IsThereAnySaved(MainDatabase mainDB)
		{
			SqlConnection conn = mainDB.CreateNewConnection();
			try
			{
				conn.Open();
				SqlCommand cmd = mainDB.NewSqlCommand("SELECT COUNT(*) FROM Options WHERE GeneralOptions IS NOT NULL", conn);
				int count = (int)cmd.ExecuteScalar();
				cmd.Dispose();

				if (count > 0)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return true;
			}
			finally
			{
				conn.Dispose();
			}
		}
        /// <summary>
        /// RestoreAutoHints sets this flag together with the panel hint flags.
        /// </summary>
        public bool AutoShowHintsStickyNotes { get; set; }
    }
}
