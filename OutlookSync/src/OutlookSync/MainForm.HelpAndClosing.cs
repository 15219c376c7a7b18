/*
 * Handles the main form's help actions, a manual update check that downloads and runs an
 * installer, the startup action dialog, the closing shutdown sequence, status-bar messages and
 * helpers for patients and appointment overlaps. On closing, optional confirmation dialogs run
 * first. Then status work ends, the window hides, the sync and communication helpers close,
 * options and the current visit and client are saved, and controls shut down. Each database is
 * then committed, and anything still uncommitted is serialized to a file under the local
 * application data path. FindOrCreatePatient chains LookupPatient, EditPatientDetails and then
 * creation or modification of the record.
 */
using System;
using System.Xml;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;

using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.Prestations;
using Brividor.LabClassLibrary;
using Brividor.ScheduleDatabaseLibrary;
using VisitsDatabaseLibrary;
using Brividor.WarehouseClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.SyncLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.DoctorsOffice;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Update Check

		/// <summary>
		/// Quick and dirty method to check manually for updates
		/// </summary>
		private void CheckForUpdates	(	object				sender,
											EventArgs			e	)
		{
			// Declared outside the try so the finally block can dispose it whether the check
			// succeeds or throws.
			System.Net.WebClient client = null;
			try
			{
				client = new WebClient();
				
				// The update feed is read directly from the web stream, and any network or parse
				// failure ends up in the outer catch.
				System.IO.Stream xmlStream = client.OpenRead(ResourceStrings2.GetString(15689));
				XmlTextReader xmlReader = new XmlTextReader(xmlStream);
				// With a null XmlResolver the reader does not fetch external DTDs or entities
				// referenced by the feed.
				xmlReader.XmlResolver = null;
				
				// This starting value stays if no matching element is found, and it must still
				// parse as a Version below or the outer catch reports the error.
				string newVersionString = ResourceStrings2.GetString(15794);

				while(xmlReader.Read()) 
				{
					if(xmlReader.NodeType == XmlNodeType.Element) 
					{
						// Only the first element with this name is used, because the break after
						// its subtree ends the outer loop.
						if(xmlReader.Name == ResourceStrings2.GetString(15801))
						{
							// If the attribute is missing, GetAttribute returns null, new
							// Version(null) throws, and the outer catch shows the message.
							newVersionString = xmlReader.GetAttribute(ResourceStrings2.GetString(15816));
							string releaseDate = xmlReader.GetAttribute(ResourceStrings2.GetString(15829));	
							// ReadSubtree limits reading to this element and its descendants, and
							// advancing it also advances xmlReader, which is why the checks inside
							// test xmlReader.
							XmlReader subReader = xmlReader.ReadSubtree();
							while(subReader.Read()) 
							{
								if(xmlReader.NodeType == XmlNodeType.Element) 
								{
									if(xmlReader.Name == ResourceStrings2.GetString(15838))
									{
										string description = xmlReader.ReadInnerXml();
										continue;
									}
								}

								if(xmlReader.NodeType == XmlNodeType.Element) 
								{
									if(xmlReader.Name == ResourceStrings2.GetString(15867))
									{
										string requirements = xmlReader.ReadInnerXml();
									}
								}
							}
							break;
						}
					}
				}

				xmlReader.Close();
				xmlStream.Close();

				System.Version newVersion = new Version(newVersionString);
				if(AppEnvironment.AssemblyVersion >= newVersion)
				{
					DialogResult res = Win32MessageBox.Show(ResourceStrings2.GetString(15896));
					return;
				}

				// Both versions are shown with four components, and answering No ends the check
				// without downloading.
				DialogResult rs = Win32MessageBox.Show(string.Format(ResourceStrings2.GetString(15961),newVersion.ToString(4), AppEnvironment.AssemblyVersion.ToString(4)),
					ResourceStrings2.GetString(16309),
					true,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question);

				if(rs == DialogResult.No) return;

				// The file name embeds the four-part new version, and the URL is a fixed prefix
				// followed by that name.
				string fileToDownload = String.Format(ResourceStrings2.GetString(16336), newVersion.ToString(4));
				string url = ResourceStrings2.GetString(16395) + fileToDownload;
				string fileName = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + ResourceStrings2.GetString(12947) + fileToDownload;
				
				try
				{
					// Any earlier copy on the desktop is removed first, and a failure here is
					// ignored and would show up later from DownloadFile.
					System.IO.File.Delete(fileName);
				}
				catch{}

				SplashScreen.StatusText = ResourceStrings2.GetString(16498);
				// The splash stays up while DownloadFile blocks the UI thread until the whole file
				// has arrived.
				SplashScreen.StartSplashScreen(false, true, true, false);

				client.DownloadFile(url, fileName);

				ProcessStartInfo ir = new ProcessStartInfo();
				ir.FileName = fileName;
				ir.WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

				// The downloaded file is started from the desktop directory, and the method does
				// not wait for it to finish.
				Process updateProcess = Process.Start(ir);
			}
			catch(Exception exx)
			{
				// The splash is closed before the error box appears, and the finally block calls
				// CloseForm again on every path.
				SplashScreen.CloseForm(true);
				DialogResult rs = MessageBox.Show(ResourceStrings2.GetString(16573) + exx.Message);
			}
			finally
			{
				if(client != null) 
				{
					client.Dispose();
				}
				SplashScreen.CloseForm(true);
			}
			
		}
		#endregion

		#region Startup Choice

		private void ShowStartupChoice	(	object				sender,
											EventArgs			e	)
		{
			ActionDialog tools = new ActionDialog();
			// Cancelling the dialog raises Cancelled, which runs the patient export. The returned
			// DialogResult is not used, because ActionOnClose decides what happens next.
			tools.Cancelled += new EventHandler(LoadPatientsAndVisits);
			DialogResult res = tools.ShowDialog();
				
			switch(tools.ActionOnClose)
			{
				case ActionDialog.CloseAction.Import:
					LaunchSecondaryWindow();
					break;
				
				case ActionDialog.CloseAction.Exchange:
					OpenOutlookSync();
					break;
			
				case ActionDialog.CloseAction.Consult:
					ShowLabInterface();
					break;
				
				case ActionDialog.CloseAction.None:
					break;
			}

			// Disposed only after ActionOnClose has been read.
			tools.Dispose();
	
		}

		private void LoadPatientsAndVisits(	object				sender,
												EventArgs			e	)
		{
			SplashScreen.StatusText = ResourceStrings2.GetString(16642);
			SplashScreen.Position = SplashScreen.PositionPresets.TopCenter;
			SplashScreen.StartSplashScreen();

			// Every patient is loaded into one list and exported synchronously with the visits
			// database, visit options and billing control while the splash is shown.
			List<Patient> allPatients = database.ClientDB.GetAllPatients();
			PatientExporter.ExportPatientsToFolder(database.VisitsDB, allPatients, options.VisitOptions, billingControl );
			
			SplashScreen.CloseForm();
		}

		#endregion

		private void OpenUserManual	(	object				sender,
											EventArgs			e	)
		{
			// There is no try here, so a failure to start propagates out of the event handler.
			Process helpWindow = Process.Start(ResourceStrings2.GetString(16772));
		}

		private void OpenManualFolder	(	object				sender,
											EventArgs			e	)
		{
			// The setup path is the stored text plus two fixed fragments, and a start failure is
			// shown in a message box.
			string setupInitialDir = AppEnvironment.ReadStoredText() + ResourceStrings2.GetString(16873);
			string setupFileName = setupInitialDir + ResourceStrings2.GetString(16886);
			try
			{
				Process helpWindows = Process.Start(new ProcessStartInfo() {  FileName = setupFileName, WorkingDirectory = setupInitialDir } );
			}
			catch(Exception exc)
			{
				DialogResult rs = MessageBox.Show(exc.Message);
			}
		}

		#region External Tool
		private void RunExternalTool	(	object				sender,
											EventArgs			e	)
		{

			try
			{
				// The tool is started and the message follows immediately, without waiting for the
				// tool.
				Process helpWindows = Process.Start(ResourceStrings2.GetString(16937));
				MessageBox.Show(ResourceStrings2.GetString(17077));
			}
			catch(Exception exc)
			{
				DialogResult rs = MessageBox.Show(exc.Message);
			}
		}
		#endregion


		#region Tour and Tips Buttons and Functions
		private void OnHelpTipsClicked	(	object				sender,
											EventArgs			e	)
		{
			ShowActiveHelpTips();
		}

		private void ShowActiveHelpTips()
		{
			// Stage0, when no known panel is visible, shows nothing.
			switch(ActiveHelpPanel)
			{
				case Stage.Stage1:
					scheduleControl.ShowIntroductionTips(true);
					break;
		
				case Stage.Stage2:
					clientListing.ShowHelpTips(true);
					break;
		
				case Stage.Stage3:
					medicalVisitControl.ShowHelpToolTips(true);
					break;
					
				case Stage.Stage4:
					billingControl.ShowHelpTips(true);
					break;
		
				case Stage.Stage5:
					prestationsPanel.ShowHelpToolTips(true);
					break;
		
				case Stage.Stage6:
					warehousePanel.ShowHelpToolTips(true);
					break;
					
				case Stage.Stage7:
					stickyNotesPanel.ShowHelpToolTips(true);
					break;
		
				case Stage.Stage8:
					clientPanelState.ShowRecipesTip(true);
					break;
		
				case Stage.Stage0:
					break;
			}
		}

		/// <summary>
		/// Panels are tested in a fixed order and the first visible one wins, so if both
		/// scheduleControl and clientListing are visible the result is Stage1.
		/// </summary>
		public Stage ActiveHelpPanel
		{
			get
			{
				if(scheduleControl.Visible)
				{
					return Stage.Stage1;
				}
				else if(clientListing.Visible)
				{
					return Stage.Stage2;
				}
				else if(medicalVisitControl.Visible)
				{
					return Stage.Stage3;
				}
				else if(billingControl.Visible)
				{
					return Stage.Stage4;
				}
				else if(prestationsPanel.Visible)
				{
					return Stage.Stage5;
				}
				else if(warehousePanel.Visible)
				{
					return Stage.Stage6;
				}
				else if(stickyNotesPanel.Visible)
				{
					return Stage.Stage7;
				}
				else if(clientPanelState.Visible)
				{
					return Stage.Stage8;
				}
				else
				{
					return Stage.Stage0;
				}
			}
		}

		#endregion
		
		/// <summary>
		/// Shuts down all infrastructure
		/// </summary>
		private void OnMainFormClosing	(	object							sender,
											System.Windows.Forms.FormClosingEventArgs e	)
		{
			// Extra confirmation happens only while a submission is in progress. Cancel keeps the
			// form open, Retry keeps it open only if the unlock succeeds, and any other result
			// continues the shutdown.
			if(isSubmitting)
			{
				ExitConfirmDialog sv = new ExitConfirmDialog();
				DialogResult dr = sv.ShowDialog();
				

				sv.Dispose();
				
				if( dr == DialogResult.Cancel )
				{	// Cancel the close
					e.Cancel = true;
					return;
				}

				if( dr == DialogResult.Retry )
				{
					// The dialog is given the current user's ID and password for checking the
					// unlock.
					UnlockDialog form = new UnlockDialog(sharedLoginOptions.CurrentUserID, sharedLoginOptions.CurrentUserPassword);
					DialogResult res = form.ShowDialog();
					bool unlocked = form.Unlocked;
					form.Dispose();

					if(unlocked) 
					{	// Cancel the close
						e.Cancel = true;
						return;
					}
				}
			}
		
			LogHelper.LogMe(ResourceStrings2.GetString(17359));
	
			// When SMSs are pending, choosing OK on the warning keeps the application open, while
			// Cancel lets the close continue.
			if(smsGateway != null)
			{	// Wait for SMSs already handed to the gateway to be processed
				if(clientListing.PendingSms > 0 || scheduleControl.IsBusySendingSms)
				{	
					if(MessageBox.Show(ResourceStrings.PendingSmsString, ResourceStrings2.GetString(17444),MessageBoxButtons.OKCancel,
						System.Windows.Forms.MessageBoxIcon.Warning) == DialogResult.OK )
					{
						e.Cancel = true;	// Cancel the close
						LogHelper.LogMe(ResourceStrings2.GetString(17491));
						return;
					}
				}
			}

			// Both flags are set before the helpers are stopped.
			isClosing = true;
			isChatVisible = false;
			LogHelper.LogMe(ResourceStrings2.GetString(17570) + DateTime.Now.ToString(ResourceStrings2.GetString(17615)));
			
			// Passing null finishes any loader work and leaves the current status text unchanged.
			EndStatusUpdate(null);

			// Blocks the UI thread for 500 ms before the window is hidden.
			System.Threading.Thread.Sleep(500);
					
			Hide();
			
			LogHelper.LogMe(ResourceStrings2.GetString(17654));

			// The sync helper is closed before the communication helper, with a second 500 ms
			// pause after both.
			SyncHelper.Close();
			LogHelper.LogMe(ResourceStrings2.GetString(17733));
			CommunicationHelper.StopAndCloseHelper();

			System.Threading.Thread.Sleep(500);

			LogHelper.LogMe(ResourceStrings2.GetString(17796));

			LogHelper.LogMe(ResourceStrings2.GetString(17821));
			// Options are stored and saved, and the current visit and client are written back
			// before the controls shut down.
			StoreAllOptions();

			SaveOptions();
			medicalVisitControl.GetAndStoreCurrentVisit();
			bool visitSaved = clientListing.GetAndStoreCurrentClient();

			billingControl.ShutDown();
			scheduleControl.ShutDown();
			medicalVisitControl.ShutdownCustomForms();

			// Commits run in the order schedule, clients, visits, billing. An exception skips the
			// remaining commits, is logged, and execution still reaches the uncommitted-changes
			// check.
			try
			{		
				database.ScheduleDB.CommitAppointmentsChanges();
				database.ClientDB.CommitChanges();
				bool r2 = database.VisitsDB.CommitChanges();
				bool r3 = database.BillingDB.CommitToDatabase();
			}
			catch(Exception exc) 
			{
				currentReportKind.LogException(exc, true);
			}

			// A null result means nothing is pending. Otherwise the user is warned and the DataSet
			// is binary-serialized, and FileMode.Create overwrites any earlier file.
			DataSet ddg = database.GetUncommittedChanges();
			if(ddg != null)
			{
				DialogResult auf = MessageBox.Show( 
					ResourceStrings.SavingPendingOperationsString, "", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);

				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				Stream s = new FileStream( LocalAppDataPath + ResourceStrings2.GetString(525), FileMode.Create, FileAccess.Write, FileShare.None );
				bf.Serialize(s,ddg);
				s.Close();
			}

			LogHelper.LogMe(ResourceStrings2.GetString(17850));
			// The log is closed last, so nothing is logged after this point.
			LogHelper.CloseLog();
		}

		private void OnClockTick	(	object				sender,
										EventArgs			e	)
		{
			// Each tick refreshes both labels, and the label named for the user receives the short
			// date.
			statusTimeLabel.Text = DateTime.Now.ToLongTimeString();
			statusUserLabel.Text = DateTime.Now.ToShortDateString();
		}
		#region Status Messages
		/// <summary>
		/// A running loader is finished first so the new message restarts with the new duration,
		/// and IsUpdating stays true until EndStatusUpdate.
		/// </summary>
		public void SetStatusMessage(string message, int duration)
		{
			LogHelper.LogMe( ResourceStrings2.GetString(17887) + message );
			currentViewMode.IsUpdating = true;
			if(loaderState.IsRunning)
			{
				loaderState.FinishWork();	
			}
			loaderState.StatusText = message;
			loaderState.StartWork(duration);
		}

		/// <summary>
		/// A null message finishes the work but keeps the text already shown.
		/// </summary>
		public void EndStatusUpdate(string message)
		{
			LogHelper.LogMe( ResourceStrings2.GetString(17904));
			currentViewMode.IsUpdating = false;
			loaderState.FinishWork();
			if(message != null) 
			{
				loaderState.StatusText = message;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Returns true in every case, and the lab interface is notified only when it exists.
		/// </summary>
		private bool OnBillDeleted(int billID)
		{
			if(labInterface != null )
			{
				labInterface.BillHasBeenDeleted(billID);
			}
			
			return true;
		}
		private bool FindAppointmentsForBill(int billID)
		{
			FindAppointmentData fad = new FindAppointmentData();
			fad.billID = billID;
			
			// The schedule searches for appointments by bill ID, and the method returns true in
			// every case.
			scheduleControl.FindAppointments(fad);

			return true;
		}

		/// <summary>
		/// Returns null if lookup is declined or editing is cancelled. An existing patient keeps
		/// res true and is saved with ModifyPatient, while a new one is first created; if creation
		/// fails, the record is reloaded by ret.ID.
		/// </summary>
		private Patient FindOrCreatePatient(string surname, string name, DateTime dob )
		{
			bool createdNewClient = false;
			Patient ret = LookupPatient(surname, name, dob, ref createdNewClient);

			if(ret == null)
			{
				return null;
			}
			
			if( !EditPatientDetails(ref ret) )
			{
				return null;
			}
						
			bool res = true;
			if(createdNewClient) 
			{
				res = database.CreateNewClientSynchronous(ret, false);
			}

			if(res)
			{	
				database.ClientDB.ModifyPatient(ret, false);
			}
			else
			{
				ret = database.GetPatient(ret.ID, false);
			}

			return ret;
		}

		private bool EditPatientDetails(ref Patient ret)
		{
			// Opens an editor on the patient, returns false on Cancel, and otherwise replaces the
			// caller's reference with the popup's patient.
			Brividor.ClientListingControlLibrary.ClientInfoPopup nc = new Brividor.ClientListingControlLibrary.ClientInfoPopup(database.ClientDB);
	
			nc.Patient = ret;
			nc.SmsGateway = smsGateway;
			nc.ClientControlOptions = clientListing.Options;

			// The popup is placed a quarter of the free space from the top left. For example, a
			// display width of 1200 and a popup width of 400 give Left = (1200 - 400) / 4 = 200.
			nc.Top = (this.DisplayRectangle.Height - nc.Height)/4;
			nc.Left = (this.DisplayRectangle.Width - nc.Width)/4;

			if(nc.ShowDialog()==DialogResult.Cancel) 
			{
				return false;
			} 
			else 
			{	// We need to return the NEW patient.
				ret = nc.Patient;
			}
			nc.Dispose();
			
			return true;
		}

		private Patient LookupPatient(string surname, string name, DateTime dob, ref bool doCreateNewClient)
		{
			Patient ret = null;
			try
			{
				// An exact match on surname, name and date of birth is tried first. Only if that
				// fails, and the option is on, does a similar-client search by surname and name
				// run, ignoring the date.
				ret = database.GetPatient( surname, name, dob, true );
				if(ret == null)
				{
					if(options.ScheduleOptions.AutoSearchSimilarPatients)
					{
						Client similarClient = database.FindBaseClient(surname, name);

						if(similarClient != null)
						{
							ret = database.GetPatient(similarClient.ID, false);
						}
					}
				}
			}
			catch(FindClientCancelledException)
			{
				// A cancelled search is treated as not found, which leads to the create prompt
				// below.
				ret = null;
			}
			
			if(ret == null)
			{ 
				// When both names are empty, a blank patient is created without asking; otherwise
				// the user must confirm with OK.
				if( (surname.Length == 0 && name.Length == 0) ||
					(MessageBox.Show(ResourceStrings.AskCreateClientString, 
					ResourceStrings.ClientNotFoundString,
					System.Windows.Forms.MessageBoxButtons.OKCancel, 
					System.Windows.Forms.MessageBoxIcon.Question )== System.Windows.Forms.DialogResult.OK) )
				{
					// The new patient gets ID 0, the current time and black, and the ref flag
					// tells the caller to insert it into the database.
					ret = new Patient(0, surname, name, dob, DateTime.Now, Color.Black);
					doCreateNewClient = true;
				}
				else
				{
					ret = null;
				}
			}

			return ret;
		}


		#region New Visit Clicked
		private void SelectClientAndOpen(Client client) 
		{
			clientsButton.PerformClick();
			// The clients view is switched on first, then the client is selected by ID and the
			// first character of the surname.
			clientListing.SelectClient(client.ID, client.Surname[0], false);
		}

		/// <summary>
		/// This functions is used to show visit details.
		/// </summary>
		private void LoadVisitsForAppointment(Appointment app )
		{
			try
			{
				// An unknown client returns without changing the view, and exceptions go to
				// DataExceptionCaught.
				GenericClient p = database.ClientDB.GetPatient(app.ClientID, false );
				
				if(p == null)
				{
					return;
				}

				// The visits view is shown before the asynchronous load for this appointment's ID
				// starts.
				medicalVisitButton.PerformClick();

				medicalVisitControl.LoadVisitsAsynchronous((Client)p, app.ID );
			}
			catch(Exception exc)
			{
				database.DataExceptionCaught(exc);
			}
		}

		#endregion

		#region Multidoctor Helper function that check that the appointment added overlaps allowed appointments of current doctor only
		private bool HasOverlappingAppointment(Appointment appToCheckFor)
		{
			// With multi-doctor disabled or overlap checking turned off, only the current schedule
			// database is checked.
			if(!Doctor.MultiDoctorEnabled || !options.MultiDoctorCheckOverlappings)
			{
				return ScheduleChecker.CheckForOverlappings(appToCheckFor, database.ScheduleDB, true);
			}

			Doctor currentDoctor = database.CurrentDoctor;
			// The appointment databases are switched to all doctors for the check and then
			// switched back to the doctor saved beforehand. Preferred times use their own check.
			database.TemporarilySwitchAppointmentDatabases(Doctor.allDoctors);

			bool overlapping;
			if(appToCheckFor is PreferredTime)
			{
				overlapping = ScheduleChecker.CheckForOverlappingsPreferredTimesOnly((PreferredTime)appToCheckFor, database.ScheduleDB);
			}
			else
			{
				overlapping = ScheduleChecker.CheckForOverlappings(appToCheckFor, database.ScheduleDB, false);
			}

			database.TemporarilySwitchAppointmentDatabases(currentDoctor);
			return overlapping;
		}
		#endregion
		#endregion
	}
}
