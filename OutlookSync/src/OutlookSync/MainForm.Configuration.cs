/*
 * Sets up the main form's back end: the database connection, peer-to-peer communications, a
 * plugin-loaded SMS gateway and the stored options. It also lets the user edit and save those
 * options and polls for internet bookings on a timer. The methods share the form's fields
 * `database`, `options`, `sharedLoginOptions`, `smsGateway` and `internetBookingTimer`.
 * `InitializeDatabase` has to run first, because every other setup method reads `database`.
 * `InitializeCommunications` and `InitializeSmsGateway` read `options`, so they depend on
 * `LoadConfiguration` having filled it.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Reflection;
using Brividor.DoctorsOffice;
using Brividor.MedicalCabinetDatabase;
using Brividor.DoctorsOffice.Configuration;
using Brividor.VelriTra;
using Brividor.VelriTra;
using Brividor.SmsProviderGateway;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalVisitControl;
using Brividor.ClientClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.ClientListingControlLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.Billing.BillingControlLibrary;
using System.Security;
using Brividor.ExtendedElleliaControls;
using Brividor.AppointmentClassLibrary;
using Brividor.Billing;
using Brividor.DrugsAndRecipes;
using Brividor.LabClassLibrary;
using Brividor.Prestations;
using Brividor.WarehouseClassLibrary;
using VisitsDatabaseLibrary;
using Brividor.ScheduleDatabaseLibrary;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Helpers

		/// <summary>
		/// Gives other parts of the program the gateway that `InitializeSmsGateway` creates. It is
		/// null when no loaded type derives directly from `SmsBaseGateway`.
		/// </summary>
		public SmsBaseGateway SmsGateway { get { return smsGateway; } }

		/// <summary>
		/// Starts an asynchronous mail send through `MailSender` with the connection details, the
		/// form's options and the recipient list. The task is kept only in a local and is not
		/// awaited, so this method returns before the send completes.
		/// </summary>
		private void SendNotification( string hostName, string databaseName, string userName, string password, List<string> recipients )
		{
			Task<bool> sendTask = MailSender.SendEmailAsync(hostName, databaseName, userName, password, options, recipients);
		}

		/// <summary>
		/// Adds the form's options to the message details and passes them to `MailSender`. The task
		/// is returned so the caller can await the bool it yields.
		/// </summary>
		private Task<bool> SendEmailAsync(string body, string email, string toName, string subject, List<string> attachments)
		{
			return MailSender.SendEmailAsync(body, email, toName, subject, options, attachments);
		}

		/// <summary>
		/// Automatically sets the main window to edit the patient's client record
		/// </summary>
		/// <param name="clientID">ID of the client</param>
		private Patient SelectClientById(int clientID)
		{
			// get client details
			Client c = database.ClientDB.GetBaseClient(clientID, false);
			// select client and bring up visit screen
			clientListing.SelectClient(clientID, c.Surname[0], false);
			// Clicking the clients button switches the window to the client view once the listing
			// has the client selected.
			clientsButton.PerformClick();
			return null;
		}

		/// <summary>
		/// Runs the closure's `RunCheckAsync` on the thread pool with the connection details and
		/// this form. `Task.Run` unwraps the inner `Task&lt;bool&gt;`, and the resulting task is
		/// not kept, so the caller never waits for the check.
		/// </summary>
		private void StartAsyncOperation( string hostName, string databaseName, string userName, string password )
		{
			Task.Run<bool>(new Func<Task<bool>>(new ConnectionCheckClosure
			{
				HostName = hostName,
				DatabaseName = databaseName,
				UserName = userName,
				Password = password,
				ParentForm = this
			}.RunCheckAsync));
		}
		#endregion


		#region Button Events

		private void OnCloseBillsClick( object sender, EventArgs e )
		{
			// close the current bill that is open
			billingControl.CloseAllBills();
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Opens the database with the logged-in user's ID and password. The signature provider and
		/// the logger are set up afterwards because both need this instance.
		/// </summary>
		private void InitializeDatabase()
		{
			database = new MainDatabase(sharedLoginOptions.CurrentUserID, sharedLoginOptions.CurrentUserPassword);
			// The visit control reads the user's permission when InitializeComponents builds it.
			Brividor.MedicalVisitControl.MedicalVisitControl.VisitPermission = database.CurrentUserDetails.VisitsPermission;

			// initialize shared objects
			DigitalSignatureProvider.Initialize((IMainDatabase)database);

			// initialize logger
			database.InitializeLogger();
		}

		private void InitializeCommunications()
		{
			// With communications off, only the button is disabled and the method returns before
			// any event is subscribed, so none of the handlers below ever run.
			if( !options.CommunicationOptions.UseCommunications )
			{
				communicationsButton.Enabled = false;
				return;
			}

			// subscribe events
			CommunicationHelper.UserListChanged += OnUsersDropDownOpening;
			// These handlers are attached before `CommunicationHelper.Initialize` runs. Any of
			// these events raised during initialization, such as `ListenerStarted`, therefore
			// already reaches its handler.
			CommunicationHelper.ReloadNeededReceived += OnTableUpdated;
			CommunicationHelper.ChatMessageReceived += NotifyIncomingMessage;
			CommunicationHelper.StickyNoteMessageReceived += ShowStickyNote;
			CommunicationHelper.ListenerStarted += SetActualListeningPort;

			// subscribe local events
			if( options.CommunicationOptions.UpdateMethod == UpdateMethod.OnLoadAndMouseClick )
			{
				// Mouse moves, clicks and form activation feed the update handlers only in the
				// `OnLoadAndMouseClick` update mode.
				MouseMove += OnMouseActivity;
				MouseClick += OnMouseActivity;
				Activated += OnFormActivated;
			}

			// get sender name
			string senderName;
			// A screen name that is null or empty falls back to the login ID. For example, a
			// `ScreenName` of "" makes the sender name `CurrentUserID`.
			if( !string.IsNullOrEmpty( options.CommunicationOptions.ScreenName ) )
				senderName = options.CommunicationOptions.ScreenName;
			else
				senderName = sharedLoginOptions.CurrentUserID;

			// initialze
			CommunicationHelper.Initialize(database, sharedLoginOptions.CurrentUserID, senderName, options.CommunicationOptions, sharedLoginOptions.DefaultCommunicationsPort, sharedLoginOptions.OverriddenComputerName);
		}

		/// <summary>
		/// Each gateway choice sets three values: a default options file name (`efhst`), a
		/// per-login override read from app settings under a prefix plus the login name (`erlm`),
		/// and the plugin assembly file (`fname`). A gateway value that no case matches leaves all
		/// three null.
		/// </summary>
		private void InitializeSmsGateway()
		{
			string efhst = null;
			string erlm = null;
			string fname = null;

			switch( options.ScheduleOptions.SelectedSmsGateway )
			{
				case Brividor.WeeklyScheduleControl.SmsGateway.Nikandev:
					efhst = Strings.clsmfl;
					erlm = ConfigurationManager.AppSettings[Strings.stsApp + database.CurrentUserDetails.LoginName];
					fname = Strings.hlpdll;
					break;
				case Brividor.WeeklyScheduleControl.SmsGateway.ICServer:
					efhst = Strings.mslfl;
					erlm = ConfigurationManager.AppSettings[Strings.ascApp + database.CurrentUserDetails.LoginName];
					fname = Strings.nglGate;
					break;
				case Brividor.WeeklyScheduleControl.SmsGateway.ICServer1:
					efhst = Strings.mslfl;
					erlm = ConfigurationManager.AppSettings[Strings.ascApp + database.CurrentUserDetails.LoginName];
					fname = Strings.mslg1;
					break;
			}

			// get config path
			if( !string.IsNullOrEmpty( erlm ) )
                efhst = erlm;
			// A non-empty override replaces the default file name. The path built here is stored
			// in `lastMessage` and passed to `LoadOptions` below.
			lastMessage = string.Format( Strings.mkHop, Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ), Strings.gspath, efhst );

			// The outer catch covers failures to load the assembly or list its types. They are
			// logged, and the method still reaches the control initialization below, passing
			// whatever `smsGateway` holds.
			try
			{
                LogHelper.LogApplicationStarting("Loading custom assemblies...");

				// get all files in directory and load assemblies 
				string cstPath = Directory.GetCurrentDirectory() + Strings.phSep + fname;
				foreach( Type t in Assembly.LoadFrom( cstPath ).GetTypes() )
				{
					try
					{
                        // Only classes whose immediate base is `SmsBaseGateway` qualify; a class
                        // deriving through another class is skipped. If several qualify, each one
                        // is created and initialized, and the last one stays in `smsGateway`.
                        if (t.IsClass && t.BaseType == typeof(SmsBaseGateway))
						{
                            smsGateway = (SmsBaseGateway)Activator.CreateInstance(t);
							// Each placeholder pairs display text with a token, and the whole set
							// is handed to the gateway's `InitializeService`.
							Placeholder[] smsp = new Placeholder[]
							{
								new Placeholder( ResourceStrings.NameString, Strings.prmpf ),
								new Placeholder( ResourceStrings.SurnameString, Strings.prmsn ),
								new Placeholder( ResourceStrings.AddressString, Strings.prmad ),
								new Placeholder( ResourceStrings.BirthDateString, Strings.prmdt ),
								new Placeholder( ResourceStrings.BirthPlaceString, Strings.prmpl ),
								new Placeholder( Strings.prmag, Strings.prmag ),
								new Placeholder( ResourceStrings.MobileString, Strings.prmmb ),
								new Placeholder( ResourceStrings.OfficeString, Strings.prmof ),
								new Placeholder( ResourceStrings.PhoneString, Strings.prmhm ),
								new Placeholder( ResourceStrings.ProfessionString, Strings.prmpr ),
								new Placeholder( ResourceStrings.TaxIDNumberString, Strings.prmfc ),
								new Placeholder( ResourceStrings.TaxIDNumber2String, Strings.prmfc2 ),
								new Placeholder( ResourceStrings.AppointmentDateString, Strings.prmad1 ),
								new Placeholder( ResourceStrings.AppointmentTimeString, Strings.prmat ),
								new Placeholder( ResourceStrings.AppointmentDuration, Strings.prmad2 ),
								new Placeholder( ResourceStrings.AppointmentEndString, Strings.prmae ),
								new Placeholder( ResourceStrings.AppointmentTasksString, Strings.prmtl ),
								new Placeholder( ResourceStrings.AppointmentLocationString, Strings.prmal ),
								new Placeholder( ResourceStrings.AppointmentDescriptionString, Strings.prmdesc )
							};
							// initialize service
							smsGateway.InitializeService( false, smsp );
							// load options
							bool ret = smsGateway.LoadOptions( lastMessage );
							// be sure !testing is fine
							smsGateway.Testing = false;
							// init service
							bool ini = CheckSmsLogin(true);
                            LogHelper.LogApplicationStarting(Strings.ltrgt);
						}
					}
					catch (Exception ex)
					{
                        // The inner catch logs a failure for one type and lets the loop go on to
                        // the next type.
                        LogHelper.LogApplicationStarting(Strings.ltrer + ex.Message);
						LogHelper.LogError(ex);
					}
				} //foreach loaded type
			}
			catch (Exception ex)
			{
                LogHelper.LogApplicationStarting(Strings.ltrer + ex.Message);
				LogHelper.LogError(ex);
			}

			// the gateway made, or none, to the schedule's reminders and the patients' listing
			scheduleControl.InitializeSmsServices(smsGateway);
			clientListing.InitializeSmsServices(smsGateway);
            LogHelper.LogApplicationStarting(Strings.lfinl);
		}

		/// <summary>
		/// Read-only access for other parts of the program to the database, the schedule view and
		/// the client listing.
		/// </summary>
		public MainDatabase Database { get { return database; } }
		public ScheduleControl ScheduleView { get { return scheduleControl; } }
		public ClientListingControl ClientListing { get { return clientListing; } }

		/// <summary>
		/// The per-user local application data folder with a fixed suffix appended. The property is
		/// static, so it can be read without a form instance.
		/// </summary>
		public static string LocalAppDataPath
		{
			get
			{ return Environment.GetFolderPath( Environment.SpecialFolder.LocalApplicationData ) + Strings.alptp; }
		}

		/// <summary>
		/// Loads referrals and the stored options. If stored options exist, it attaches the current
		/// doctor's visit detail settings to them. If none exist, it builds new options, runs
		/// first-boot setup when needed, may show the options dialog, and then saves the result.
		/// </summary>
		private void LoadConfiguration()
		{
			bool firstTime = false;

			// load referrals
			GenericClient.Referrals = database.LoadReferrals();

			// load primary options
            options = Options.Load(database);

			// get id of doctor
			if( options != null )
			{
				// Visit detail settings are stored per doctor index and are loaded separately from
				// `Options.Load`.
				int drIndex = database.CurrentDoctor.DoctorIndex;

                VisitsDatabase vsDb = (VisitsDatabase)database.VisitsDB;
                options.VisitOptions.DetailAndValuesSettings = vsDb.LoadDetailAndValuesSettings(drIndex);
			}

			List<AppointmentLocation> ls = null;

            // A null result means no options were stored, which is the first-run path.
            if ((options == null))
            {
                LogHelper.LogApplicationStarting("primaryOptions == null");

				// first boot
				if( database.FirstBoot )
                {
                    LogHelper.LogApplicationStarting("primaryDb.BFirstBoot:true");

					database.DoFirstBootStuff();
                }

                LogHelper.LogApplicationStarting("creating primaryOptions from parts");
				// new options
				options = new Options();
				options.ScheduleOptions.Locations = database.ScheduleDB.LoadLocations();
				options.ScheduleOptions.LocationGroups = database.ScheduleDB.LoadLocationGroups();
				// Default visit custom lists are created only for doctor users, keyed by their
				// default doctor index.
				if ( database.CurrentUserDetails.UserType == UserType.Doctor )
				{
                    database.VisitsDB.CreateDefaultVisitCustomLists(options.VisitOptions, database.CurrentUserDetails.DefaultUserDoctorIndex);
				}

				firstTime = true;

				// options for the first time only
				if( !AppEnvironment.IsAppSettingTrue( ResourceStrings2.GetString(13755) ) )
				{
					// The first-run dialog works on fresh billing options. If the dialog is
					// cancelled, the newly built options stay and `isDirty` is not set here.
					billConfigOptions = new BillConfigurationOptions();
                    OptionsForm optForm = new OptionsForm(options, billConfigOptions);
					if( optForm.ShowDialog() == DialogResult.OK )
					{
						options = optForm.CollectedOptions;
						isDirty = true;
						// Copies the dialog's locations into a new list. The reassignment below
						// then uses this copy rather than the dialog's own list.
						ls = new List<AppointmentLocation>( optForm.CollectedOptions.ScheduleOptions.Locations.ToArray() );
					}

					optForm.Dispose();
				}
			}


			if( isDirty )
				options.ScheduleOptions.Locations = ls;

			// save first options
			if( firstTime )
            {
                // Saves only on first run, so the defaults built above are stored. `SaveOptions`
                // returns early when there is no current doctor, but the visit detail settings are
                // still saved under the user's default doctor index.
                SaveOptions();
                database.VisitsDB.SaveVisitDetailSettings(options.VisitOptions, database.CurrentUserDetails.DefaultUserDoctorIndex);
            }
		}

		#endregion  

		#region Settings

		/// <summary>
		/// Shows the settings dialog and applies the changes
		/// </summary>
		private void EditOptions()
		{
			// Stored values are collected first, and referrals and detail settings are reloaded.
			// `NewReferrals` is set to null so that a non-null value after the dialog signals that
			// the referrals were edited.
			StoreAllOptions();
			GenericClient.Referrals = database.LoadReferrals();
			options.ClientOptions.NewReferrals = null;
			options.VisitOptions.DetailAndValuesSettings = ((VisitsDatabase)database.VisitsDB).LoadDetailAndValuesSettings(CurrentDoctor.DoctorIndex);

			SettingsForm settingsForm = new SettingsForm(this, options, billingControl);
			// When colours are not shared and the view covers all doctors, the dialog gets null
			// colours. Otherwise it gets the stored appointment colours.
			if( !database.CustomColoursAreShared && CurrentDoctor == Doctor.allDoctors )
				settingsForm.ScheduleAppointmentColours = null;
			else
				settingsForm.ScheduleAppointmentColours = database.ScheduleDB.GetAppointmentColours(false);

			// Captures the port before the dialog runs so `ApplyCommunicationSettings` can be
			// given the earlier value.
			int previousPort = sharedLoginOptions.DefaultCommunicationsPort;
			if( settingsForm.ShowDialog() == DialogResult.OK )
			{
				// Only OK applies anything. The new options are applied first, then colours,
				// locations, referrals and visit settings are saved and the controls reconfigured,
				// and `SaveOptions` persists everything last. Cancel discards the dialog's
				// changes.
				options = settingsForm.AppOptions;
				ApplyOptions();
				ApplyCommunicationSettings(previousPort);

				if( settingsForm.ScheduleCustomColoursModified )
					database.ScheduleDB.SaveAppointmentColours(settingsForm.ScheduleAppointmentColours, database.CurrentDoctor);

				// The schedule is reconfigured after the changed colours are saved.
				ConfigureScheduleControl(false);

				if( settingsForm.ScheduleLocationsModified )
					database.ScheduleDB.SaveLocations(options.ScheduleOptions.Locations, options.ScheduleOptions.LocationGroups);

				ConfigureClientListing();

				// After the referrals are saved, the delete list is cleared and `NewReferrals`
				// reset so the next edit starts from nothing.
				if( options.ClientOptions.NewReferrals != null )
				{
					GenericClient.Referrals = options.ClientOptions.NewReferrals;
					database.SaveReferrals(GenericClient.Referrals, options.ClientOptions.ReferralIDsToDelete, options.ClientOptions.ReferralIDsToJoin);
					options.ClientOptions.ReferralIDsToDelete.Clear();
					options.ClientOptions.NewReferrals = null;
				}

				ConfigureMedicalVisit();
				((VisitsDatabase)database.VisitsDB).SaveVisitDetailSettings(options.VisitOptions, CurrentDoctor.DoctorIndex);
				billingControl.OptionsPermissionChanged(database.CurrentUserDetails.BillingRecapPermission);
				SaveOptions();
			}

			// The dialog is disposed whichever button closed it.
			settingsForm.Dispose();
		}

		/// <summary>
		/// Saves options, billing numbering and login options
		/// </summary>
		internal void SaveOptions()
		{
			// Without a current doctor, nothing is saved and no message is shown.
			if( CurrentDoctor == null )
				return;

			// The three saves run in order. An exception in one skips the rest and is shown in a
			// message box instead of being thrown to the caller.
			try
			{
				options.Save(database, true);
				database.BillingDB.SaveBillingOptions(billingControl.CurrentBillNumbering);
				sharedLoginOptions.Save();
			}
			catch (Exception ex)
			{
				Win32MessageBox.Show(ex.Message, ResourceStrings2.GetString(13772), true, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Updates all from options
		/// </summary>
		private void ApplyOptions()
		{
			// loader animation index
			loaderState.DisplayMode = options.LoaderAnimationIndex;

			// Copies the command timeout and cache level from the communication options onto the
			// database, then switches booking polling on or off.
			database.CommandTimeout = options.CommunicationOptions.CommandTimeout;
			database.CacheLevel = options.CommunicationOptions.CacheLevel;

			SetInternetBookingChecking (options.CommunicationOptions.CheckInternetBookings);
		}

		/// <summary>
		/// Sets the Internet booking policy.
		/// </summary>
		/// <param name="bPolicy">Policy ('True' to enable, 'False'otherwise).</param>
		/// <remarks>If 'True', the internet booking Timer is (re/)sarted each 60 seconds, otherwise is stopped. The timer is disposed and set to null when stopped.</remarks>
		public void SetInternetBookingChecking(bool bPolicy)
		{
			// The method acts only on a change of state. Passing true while a timer exists, or
			// false while there is none, does nothing. Turning polling off clears the notice.
			if (internetBookingTimer != null && !bPolicy)
			{
				internetBookingTimer.Stop();
				internetBookingTimer.Dispose();
				internetBookingTimer = null;

				InternetBookingNotice = string.Empty;
			}
			else if (internetBookingTimer == null && bPolicy)
			{
				// Refreshes at once so the notice is current without waiting for the first
				// 60-second tick.
				RefreshBookingNotice(true);

				// Create a timer to run every 60 seconds
				internetBookingTimer = new System.Timers.Timer(60000.0);
	            internetBookingTimer.Elapsed += OnInternetBookingTimerElapsed;
	            internetBookingTimer.AutoReset = true;
	            internetBookingTimer.Start();
			}
		}

		/// <summary>
		/// Called by Timer.Elapsed();  checks for internet bookings.
		/// </summary>
		/// <remarks>Timer semantes: once the timer (AutoRest == true) leaves the method, it is restarted after 60 seconds (- expiration time).</remarks>
		private void OnInternetBookingTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The timer is stopped during the refresh so a slow refresh cannot overlap the next
			// `Elapsed` call. Restarting afterwards begins a full 60-second interval, so each
			// check runs 60 seconds after the previous refresh ended.
			internetBookingTimer.Stop();

			this.RefreshBookingNotice(false);

			internetBookingTimer.Start();
		}

		/// <summary>
		/// Stores the internet booking notice.
		/// </summary>
		public static string InternetBookingNotice { get { return internetBookingNotice; } private set { internetBookingNotice = value; } }

		#endregion
	}
}
