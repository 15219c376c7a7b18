/*
 * Switches the main window between its eight content views and handles menu actions that open
 * modal dialogs or start outside processes. Every Open* handler follows one order: some first
 * capture the current client or let the incoming view prepare, then all call SaveOpenData(false),
 * set one toolbar button to Checked and the other seven to Unchecked, show one view, hide the rest
 * and focus it. Other handlers copy the current client's contact, look up a patient, run the
 * letter dialog and copy its settings into options, or start processes from resource strings and
 * folder paths. Exit is deferred through the static cachedValue, which holds a path until the
 * ApplicationExit event fires.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.Prestations;
using Brividor.CommonElleliaHelpers;

namespace OutlookSync
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Captures the current client from the listing before the schedule prepares itself and
		/// before open data is saved, so the schedule is prepared with that client already stored.
		/// </summary>
		private void OpenSchedule(object sender, EventArgs e)
		{
			bool	got_it;

			got_it = this.clientListing.GetAndStoreCurrentClient();

			this.scheduleControl.ControlAboutToBeShown();
			this.SaveOpenData(false);

			// newButton is the toolbar button paired with the schedule view; each handler sets all
			// eight buttons, so adding a view means touching every handler.
			this.newButton.CheckState = CheckState.Checked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			// All eight views are listed in every handler, so exactly one stays visible after any
			// switch.
			this.scheduleControl.Show();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.stickyNotesPanel.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.clientPanelState.Hide();

			this.scheduleControl.Focus();
		}

		/// <summary>
		/// Unlike the schedule and medical visit, switching to the listing does not capture a
		/// current client first.
		/// </summary>
		private void OpenClientListing(object sender, EventArgs e)
		{
			this.clientListing.ControlAboutToBeShown();
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Checked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Show();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Hide();
			this.clientPanelState.Hide();

			this.clientListing.Focus();
		}

		private void OpenMedicalVisit(object sender, EventArgs e)
		{
			bool	got_it;

			// The client is stored before the medical visit control prepares, in the same order as
			// OpenSchedule.
			got_it = this.clientListing.GetAndStoreCurrentClient();

			this.medicalVisitControl.ControlAboutToBeShown();
			this.SaveOpenData(false);

			// Custom forms reload only while the flag is set; it is cleared here, so later
			// switches skip the splash screen until the flag is set again.
			if (this.customFormsNeedUpdate)
			{
				SplashScreen.StatusText = ResourceStrings.LoadingCustomFormsString;
				SplashScreen.StartSplashScreen();
				this.customFormsNeedUpdate = false;
				this.medicalVisitControl.UpdateCustomFormsDoctor();
				SplashScreen.CloseForm();
			}

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Checked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Show();
			this.billingControl.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Hide();
			this.clientPanelState.Hide();

			this.medicalVisitControl.Focus();
		}

		/// <summary>
		/// Billing, prestations, warehouse, sticky notes and extras skip both client capture and
		/// ControlAboutToBeShown; they only save open data and switch.
		/// </summary>
		private void OpenBilling(object sender, EventArgs e)
		{
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Checked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Show();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Hide();
			this.clientPanelState.Hide();

			this.billingControl.Focus();
		}

		private void OpenPrestations(object sender, EventArgs e)
		{
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			// notesButton is the button paired with the prestations panel.
			this.notesButton.CheckState = CheckState.Checked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.prestationsPanel.Show();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Hide();
			this.clientPanelState.Hide();

			this.prestationsPanel.Focus();
		}

		private void OpenWarehouse(object sender, EventArgs e)
		{
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Checked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Show();
			this.stickyNotesPanel.Hide();
			this.clientPanelState.Hide();

			this.warehousePanel.Focus();
		}

		private void OpenStickyNotes(object sender, EventArgs e)
		{
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			// reportsButton is the button paired with the sticky notes panel.
			this.reportsButton.CheckState = CheckState.Checked;
			this.extrasButton.CheckState = CheckState.Unchecked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Show();
			this.clientPanelState.Hide();

			this.stickyNotesPanel.Focus();
		}

		private void OpenExtras(object sender, EventArgs e)
		{
			this.SaveOpenData(false);

			this.newButton.CheckState = CheckState.Unchecked;
			this.clientsButton.CheckState = CheckState.Unchecked;
			this.medicalVisitButton.CheckState = CheckState.Unchecked;
			this.billingButton.CheckState = CheckState.Unchecked;
			this.notesButton.CheckState = CheckState.Unchecked;
			this.warehouseButton.CheckState = CheckState.Unchecked;
			this.reportsButton.CheckState = CheckState.Unchecked;
			this.extrasButton.CheckState = CheckState.Checked;

			this.scheduleControl.Hide();
			this.clientListing.Hide();
			this.medicalVisitControl.Hide();
			this.billingControl.Hide();
			this.prestationsPanel.Hide();
			this.warehousePanel.Hide();
			this.stickyNotesPanel.Hide();
			// extrasButton pairs with clientPanelState.
			this.clientPanelState.Show();

			this.clientPanelState.Focus();
		}

		/// <summary>
		/// Copies one contact value of the current client to the clipboard, preferring the mobile
		/// number and falling back to email. With no client, or neither value set, nothing is
		/// copied and no message appears. The process start below runs in every case.
		/// </summary>
		private void CopyContactAndOpenLink(object sender, EventArgs e)
		{
			GenericClient client_info = this.clientListing.CurrentClientInfo;

			if (client_info != null)
			{
				// The IsNullOrEmpty checks matter because Clipboard.SetText throws on a null or
				// empty string.
				if (!string.IsNullOrEmpty(client_info.MobileNumber))
				{
					Clipboard.SetText(client_info.MobileNumber);
					DialogResult result = MessageBox.Show(ResourceStrings2.GetString(14445));
				}
				else if (!string.IsNullOrEmpty(client_info.Email))
				{
					Clipboard.SetText(client_info.Email);
					DialogResult result = MessageBox.Show(ResourceStrings2.GetString(14687));
				}
			}
			Process link_process = Process.Start(ResourceStrings2.GetString(14907));
		}

		/// <summary>
		/// Returns null when no base client matches studioID, when no patient exists for that
		/// client's ID, or when any step throws, so callers only need a null check.
		/// </summary>
		private Patient FindPatient(string studioID)
		{
			try
			{
				Client found_client;
				Patient current_patient;

				found_client = this.database.FindBaseClient(studioID, "");
				if (found_client == null)
				{
                   return null;
				}
				current_patient = this.database.ClientDB.GetPatient(found_client.ID, false);
				if (current_patient == null)
				{
					return null;
				}
				if (current_patient.TaxIDNumber != null)
				{
					// Replace with an empty string removes every occurrence of the resource
					// string, and the result is written back onto the returned patient object
					// itself.
					current_patient.TaxIDNumber = current_patient.TaxIDNumber.Replace(ResourceStrings2.GetString(2168), "");
				}

				return current_patient;
			}
			catch { }

			return null;
		}

		/// <summary>
		/// Shows the letter dialog modally and then copies its settings into VisitOptions whatever
		/// the user answered.
		/// </summary>
		private void ShowLetterDialog(Patient patient, string description)
		{
			this.letterDialog = this.medicalVisitControl.CreateLetterDialog(patient, DateTime.Now, CurrentDoctor, description);
			DialogResult user_answer = letterDialog.ShowDialog();

			// Heading and footer are only overwritten when the dialog returns non-null values, so
			// an earlier choice survives; the saved lists and page settings are copied
			// unconditionally.
			if (letterDialog.HeadingInfo != null)
			{
				this.options.VisitOptions.LetterHeadingInfo = letterDialog.HeadingInfo;
			}
			this.options.VisitOptions.SavedLetterHeadingInfos = letterDialog.LetterControl.HeaderSavedHeadingInfos;
			if (letterDialog.FooterInfo != null)
			{
				this.options.VisitOptions.LetterFooterInfo = letterDialog.FooterInfo;
			}
			this.options.VisitOptions.SavedLetterFooterInfos = letterDialog.LetterControl.FooterSavedHeadingInfos;
			this.options.VisitOptions.LetterPageSettings = letterDialog.LetterControl.LetterEditorControl.PageSettings;

			// Runs after the options are updated, so the medical visit is reconfigured with the
			// new letter settings.
			this.ConfigureMedicalVisit();

			letterDialog.Dispose();
		}

		/// <summary>
		/// Returns the chosen prestation's description, or null when SelectPrestation yields
		/// nothing; callers must handle null.
		/// </summary>
		private string SelectPrestationDescription()
		{
			PrestationInApp prestation;
			
			prestation = this.database.PrestationsDB.SelectPrestation(null);
			if (prestation != null)
			{
				return prestation.Description;
			}
			return null;
		}

		private void OnSidebarToggled(object sender, EventArgs e)
		{
			this.ReloadAllData(false);
		}

		private void OnDataRefreshClicked(object sender, EventArgs e)
		{
			this.EditOptions();
		}

		/// <summary>
		/// Only a Yes answer continues; No leaves the form open and registers nothing.
		/// </summary>
		private void ConfirmAndExit(object sender, EventArgs e)
		{
			DialogResult result;
			result = MessageBox.Show(ResourceStrings.CloseProgramOpenManagement, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				// The exit path is registered before Close so the process starts when the
				// application shuts down rather than while this form is open.
				RegisterExitProgram(AppEnvironment.ReadStoredText() + ResourceStrings2.GetString(15105));

				this.Close();
			}
		}

		/// <summary>
		/// Each call overwrites cachedValue and adds one more ApplicationExit handler, so two calls
		/// would start the latest path twice.
		/// </summary>
		private static void RegisterExitProgram(string givenPath)
		{
			cachedValue = givenPath;
			Application.ApplicationExit += new EventHandler(LaunchExitProgram);
		}

		private static void LaunchExitProgram(object sender, EventArgs e)
		{
			// A null cachedValue means nothing was registered, so shutdown starts no process.
			if (cachedValue != null)
			{
				Process.Start(cachedValue);
			}
		}

		private void OpenOnlineHelp(object sender, EventArgs e)
		{
			string folderName = AppEnvironment.GetDataFolder();
			// The language match is an exact, case-sensitive string comparison; anything else
			// falls through to the second help file.
			if (sharedLoginOptions.Language == ResourceStrings2.GetString(15158))
				Process.Start(folderName + ResourceStrings2.GetString(15169));
			else
				Process.Start(folderName + ResourceStrings2.GetString(15230));
		}

		/// <summary>
		/// Starts the program under Program Files, the same executable LaunchBackupTool uses, with
		/// a data-folder file as its argument.
		/// </summary>
		private void LaunchExternalProgram(object sender, EventArgs e)
		{
			string folderName = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			folderName = folderName + ResourceStrings2.GetString(15297);
			string externalArgs = AppEnvironment.GetDataFolder() + ResourceStrings2.GetString(15360);
			try
			{
				// A missing argument file is turned into an exception so it takes the same path as
				// a failed start: the user is asked and, on OK, the program runs with a fixed
				// argument.
				if (!File.Exists(externalArgs))
				{
					throw new Exception();
				}
				Process external_process = Process.Start(folderName, externalArgs);
			}
			catch {
				if (MessageBox.Show(ResourceStrings2.GetString(15413), ResourceStrings2.GetString(15508), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
				{
					externalArgs = ResourceStrings2.GetString(15525);
					Process fallback_process = Process.Start(folderName, externalArgs);
				}
			};
		}

		private void ShowPreferences(object sender, EventArgs e)
		{
			// These static settings are set before the form is created and shown.
			SplashForm.CanDismiss = false;
			SplashForm.ShowProgress = false;
			SplashForm.IsLoading = false;
			SplashForm preferences_form = new SplashForm();
			preferences_form.TopMost = true;
			DialogResult result = preferences_form.ShowDialog();
			preferences_form.Dispose();
		}

		private void ShowAbout(object sender, EventArgs e)
		{
			RegistrationForm about_form = new RegistrationForm();
			DialogResult result = about_form.ShowDialog();
			about_form.Dispose();
		}

		/// <summary>
		/// Starts the same executable as LaunchExternalProgram with a different fixed argument; any
		/// failure is swallowed and the user sees nothing.
		/// </summary>
		private void LaunchBackupTool(object sender, EventArgs e)
		{
			try
			{
				string	process_path = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + ResourceStrings2.GetString(15297);
				string externalArgs = ResourceStrings2.GetString(15646);
				Process backup_process = Process.Start(process_path, externalArgs);
			}
			catch { };
		}
	}
}
