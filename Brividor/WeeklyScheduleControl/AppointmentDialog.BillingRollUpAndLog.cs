/*
 * Event handlers and helpers for the appointment dialog: choosing and checking the client, showing
 * and changing how the appointment is billed, adding a prestation from a client's or linked
 * society's schedule, rolling the window up instead of minimizing it, and filling an action
 * history. Edits that change the appointment call ApplyModifyState so the dialog records the
 * change. UpdateBillingInfo rebuilds both billing labels from BillID, BillToClientID and the
 * prestations whenever one of them changes. The history is read in two steps: LoadLogEntries fills
 * logEntries on a background worker, then LogWorkerCompleted turns it into rows and the
 * last-update button, checking IsDisposed in case the dialog closed meanwhile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.GenericDatabaseLibrary;
using Brividor.Prestations;

namespace Brividor.WeeklyScheduleControl
{
	public partial class AppointmentDialog : Form
	{
		/// <summary>
		/// Window message sent for system-menu commands such as minimize; WndProc watches for it.
		/// </summary>
		const int WM_SYSCOMMAND = 0x0112;
		const int SC_MINIMIZE = 61472;
		/// <summary>
		/// Height in pixels the form shrinks to when rolled up; savedHeight keeps the height to
		/// restore.
		/// </summary>
		const int ROLLED_HEIGHT = 20;
		
		#region Functions
		
		#region Appointment loading and closing
		/// <summary>
		/// Find a client in the database
		/// </summary>
		void FindClientClicked(object sender, EventArgs e)
		{
			// Find the client
			Client cliToCheck;
			try
			{
				// Both search strings are empty, so the search opens with no prefilled name; a
				// cancel raises FindClientCancelledException and leaves the dialog unchanged.
				cliToCheck = scheduleControl.ScheduleDB.ClientSupplier.FindBaseClient(string.Empty, string.Empty);
			}
			catch (FindClientCancelledException)
			{
				return;
			}
			
			// Load it
			if (cliToCheck != null)
			{
				LoadClient(cliToCheck);
			}
		}
		
		/// <summary>
		/// Refresh button
		/// </summary>
		private void HandleRefreshClicked(object sender, EventArgs e)
		{
			ToggleLocation();
		}
		
		/// <summary>
		/// Cancel button
		/// </summary>
		void HandleCancelClick(object sender, EventArgs e)
		{
			ClearClient();
		}
		
		private void HandleConfirmClick(object sender, EventArgs e)
		{
			OnAddPrestationClicked();
		}
		
		private void HandleDiscardClick(object sender, EventArgs e)
		{
			RemoveSelectedPrestation();
		}
		
		/// <summary>
		/// Owner text checking
		/// </summary>
		void ValidateNameInput(object sender, EventArgs e)
		{
			// Remove error
			nameErrorProvider.SetError(nameTextBox2, string.Empty);
			
			// Invalid name
			if (!Client.IsNameValid(nameTextBox2.Text))
			{
				// An empty name is not flagged, so it falls through, still clears the client error
				// and runs the lookup.
				if (nameTextBox2.Text.Length > 0)
				{
					nameErrorProvider.SetError(nameTextBox2, Scheduling.SchedulerResources.WrongClientString);
					return;
				}
			}
			
			// Remove error
			clientErrorProvider.SetError(nameTextBox, string.Empty);
			
			// Look up the client
			LookupClient();
		}
		
		/// <summary>
		/// For a company the name box and birth date picker are disabled and the birth date label
		/// is reused as the company caption.
		/// </summary>
		void ApplyCompanyMode(bool isCompany)
		{
			if (isCompany)
			{
				nameTextBox.Enabled = birthDatePicker.Enabled = false;
				birthDateLabel.Text = Scheduling.SchedulerResources.CompanyString;
			}
			else
			{
				nameTextBox.Enabled = birthDatePicker.Enabled = true;
				birthDateLabel.Text = Scheduling.SchedulerResources.SurnameString;
			}
		}
		
		private void OnDialogLoad(object sender, EventArgs e)
		{
			// Write creation date of appointment
			UpdateCreationDate();
			
			// Billing and prestations
			UpdateBillingInfo();
			
			// Expand
			Height = ExpandedHeight2;
			// Set before disabling the confirm button, so loading itself leaves nothing to
			// confirm.
			hasPendingChanges = true;
			
			// Nothing modified yet
			confirmButton.Enabled = false;
		}
		#endregion
		
		#region Description
		
		void ChangeDateClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DateDialog goDiag = new DateDialog();
			// The picker starts at the appointment's own date when it has one, else at today; the
			// chosen value is stored as the creation date.
			if (appointment.DateTime != DateTime.MinValue)
				goDiag.Date = appointment.DateTime;
			else
				goDiag.Date = DateTime.Now;
			
			if (goDiag.ShowDialog() == DialogResult.OK)
			{
				// Se modifie l'event
				appointment.CreationDateTime = goDiag.Date;
				UpdateCreationDate();
				// Changed
				ApplyModifyState(null, null);
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			goDiag.Dispose();
		}
		
		void UpdateCreationDate() {
			// DateTime.MinValue marks an unset creation date, which gets a localized placeholder
			// instead of a date.
			if (appointment.CreationDateTime != DateTime.MinValue)
				clientInfoLabel.Text = appointment.CreationDateTime.ToLongDateString();
			else
				clientInfoLabel.Text = Scheduling.LocalizedStrings.GetString(17373);
		}
		
		#endregion
		
		#region Billing and prestations
		
		void RefreshPrestations(object sender, EventArgs e) {
			if (prestationsSupplier != null) {
				if (appointment.Prestations == null) {
					appointment.Prestations = new List<PrestationInApp>();
				}
				// index counts balloon tips, not rows: each prestation takes one, plus one more
				// when its discounted price has notes, so two prestations with notes only on the
				// first use indices 0, 1 and 2.
				int index = 0;
				foreach (ListViewItem item in prestationsList.Items) {
					PrestationInApp prestation = (PrestationInApp)item.Tag;
					ShowBalloonTip(index, prestation.Name, prestation.LongDescription, null);
					index++;
					if (prestation.DiscountedPrice != null && !string.IsNullOrEmpty(prestation.DiscountedPrice.Notes)) {
						ShowBalloonTip(index, prestation.DiscountedPrice.DiscountedPriceList.Name, prestation.DiscountedPrice.Notes, Color.LightGreen);
						index++;
					}
				}
			}
			// Cleared on every refresh, even when there is no prestations supplier.
			notesErrorProvider.Clear();
		}
		
		void UpdateBillingInfo() {
			// Precedence: an existing bill wins, then an explicit bill-to client, then companies
			// found through discounted prestations.
			if (appointment.BillID != 0) {
				string billDetails = scheduleControl.RequestBillDetails(appointment.BillID);
				billedLabel.Text = Scheduling.SchedulerResources.BilledString + Scheduling.LocalizedStrings.GetString(12465);
				billToValueLabel.Text = billDetails;
			} else if (appointment.BillToClientID != 0) {
				billedLabel.Text = Scheduling.SchedulerResources.BillToClientString;
				billToValueLabel.Text = scheduleControl.RequestBillToClientDetails(appointment.BillToClientID);
			} else {
				billedLabel.Text = Scheduling.SchedulerResources.BillToClientString;
				// Collect the companies that are billed for discounted prestations
				string companies = null;
				// A null prestation list is treated as empty.
				foreach (PrestationInApp prestation in appointment.Prestations ?? new List<PrestationInApp>()) {
					if (prestation.DiscountedPrice != null && prestation.DiscountedPriceCompany != null) {
						Patient company = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(prestation.DiscountedPriceCompany.ID, false);
						if (company.IsSociety && company.BillLinkedWithCompany) {
							if (string.IsNullOrEmpty(companies)) {
								companies = company.FullName;
							} else if (!companies.Contains(company.FullName)) {
								companies = companies + Scheduling.LocalizedStrings.GetString(5579) + company.FullName;
							}
						}
					}
				}
				if (string.IsNullOrEmpty(companies)) {
					billToValueLabel.Text = Scheduling.SchedulerResources.BillToClientDefaultString;
				} else {
					billToValueLabel.Text = companies + Scheduling.LocalizedStrings.GetString(17320);
				}
			}
		}
		
		void BillingLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Ctrl-click clears only BillID; BillToClientID is kept, so the labels fall back to
			// the bill-to client when one is set.
			if (KeyboardHelper.IsControlKeyPressed)
			{
				appointment.BillID = 0;
				UpdateBillingInfo();
				// Changed
				ApplyModifyState(null, null);
			} else { 
				AppointmentBillingDialog dlg = new AppointmentBillingDialog(scheduleControl, appointment);
				if (dlg.ShowDialog() == DialogResult.OK) {
					// Both ids are taken from the dialog together before the labels are rebuilt.
					appointment.BillToClientID = dlg.BillToClientID;
					appointment.BillID = dlg.BillID;
					
					UpdateBillingInfo();
					// Changed
					ApplyModifyState(null, null);
				}
			}
		}
		
		void GoToBilledClient(object sender, LinkLabelLinkClickedEventArgs e) {
			// Same precedence as UpdateBillingInfo: the bill first, then the bill-to client; with
			// neither set nothing happens.
			if (appointment.BillID != 0) { 
				scheduleControl.RequestGoToBill(appointment.BillID);
			} else if (appointment.BillToClientID != 0) {
				Client toUpdate = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(appointment.BillToClientID, false);
				if (toUpdate != null) {
					scheduleControl.GoToClient(toUpdate);
				}
			}
		}
		
		void UpdateScheduleLink() {
			int patientScheduleID = 0;
			// Without a selected client the id stays 0 and the schedule button ends up hidden.
			if (clientSelected) {
				// We get first patient who is concerned by bill
				Patient patient = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(nameTextBox2.Text, nameTextBox.Text, birthDatePicker.Value, false);	
				if (patient != null) {
					patientScheduleID = patient.ScheduleID;
				}
				// We get first society that is concerned with bill
				if (patientScheduleID == 0 && patient != null) {
					// Let see if the patient is not linked with a society where a link between society and patient exist
					patient.ContactLinks = scheduleControl.ScheduleDB.ClientSupplier.GetAllContactLinks(patient.ID);
					foreach(ContactLink link in patient.ContactLinks) {
						Client society = link.GetTheLinkedContactTo(patient.ID);
						Patient societyPatient = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(society.ID, false);
						// The other side of each link is loaded as a patient; only a society with
						// a nonzero ScheduleID counts, and the first in link order is kept.
						if (societyPatient.IsSociety) {
							// We only get patient if he is a society
							if (societyPatient.ScheduleID != 0) { 
								// There is a schedule for this society/client
								patientScheduleID = societyPatient.ScheduleID;
								break; // Get only the first
							}
						}
					}
				} 
			}
			
			if (patientScheduleID == 0) {
				// We didn't find any onset for a total bill
				printButton.Visible = false;
				printButton.Tag = 0;
			} else {
				// We found a client link preparation is ok
				printButton.Visible = true;
				// The id is kept in the button's Tag for ScheduleButtonClicked; a hidden button
				// with Tag 0 means no schedule was found.
				printButton.Tag = patientScheduleID;
			}
		}
		
		void ScheduleButtonClicked(object sender, EventArgs e) {
			int patientScheduleID = 0;
			if (printButton.Tag != null) {
				// Tag holds the int boxed by UpdateScheduleLink; when unset the id stays 0.
				patientScheduleID = (int)printButton.Tag;
			}
			Schedule schedule = prestationsSupplier.GetSchedule(patientScheduleID);
			ScheduleTask schedTask = prestationsSupplier.SelectScheduleTask(schedule);
			// null means no task was picked, so nothing is added.
			if (schedTask == null) {
				return;
			}
			// The new prestation records the schedule task id so it stays tied to that task.
			PrestationInApp previewed = new PrestationInApp(prestationsSupplier.FindPrestation(schedTask.PrestationID), null);
			previewed.ScheduleTaskID = schedTask.ID;
			AddPrestationToList(previewed);
		}
		#endregion
		
		#region Unroll and roll
		
		/// <summary>
		/// Roll the dialog up instead of minimizing it
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (m.Msg == WM_SYSCOMMAND) {
				if (m.WParam.ToInt32() == SC_MINIMIZE) {
					// Each minimize toggles rolled and unrolled, e.g. height 400 becomes 20, then
					// 400 again; returning before base.WndProc keeps the window from really
					// minimizing.
					m.Result = IntPtr.Zero;
					isCollapsed = !isCollapsed;
					if (isCollapsed)
					{
						savedHeight = Height;
						Height = ROLLED_HEIGHT;
					}
					else
					{
						Height = savedHeight;
					}
					return ;
				}
			}
			// Every other message, including other system commands, gets default handling.
			base.WndProc(ref m);
		}
		#endregion
		
		#region Internet booking disable
		/// <summary>
		/// Disable internet booking
		/// </summary>
		void DisableInternetBooking(object sender, LinkLabelLinkClickedEventArgs e) {
			// Changed
			ApplyModifyState(null, null);
			
			// Unvalidated the booking
			appointment.InternetBooking = BookingState.ClientHasCanceledState;
			
			// Hide
			internetBookingLink.Enabled = false;
			// The link is disabled and relabeled so the cancellation cannot be clicked again.
			internetBookingLink.Text = Scheduling.LocalizedStrings.GetString(17380);
		}
		#endregion
		
		#region Cut and paste
		
		void MoveToOtherDoctor(object sender, EventArgs e) {
			scheduleControl.CutAndPasteAppointmentToOtherDoctor(appointment, this, true);
		}
		#endregion
		
		#region Logs
		
		void LogWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			LogEntry lastUserLog = null;
			// Entries are walked in the order the logger returned them; only Create and Modify set
			// lastUserLog, so the last such entry names the user on the last-update button.
			foreach (LogEntry entry in logEntries) {
				string actionDescription;
				switch (entry.Action) {
					case Brividor.GenericDatabaseLibrary.Action.Create:
						actionDescription = Scheduling.LocalizedStrings.GetString(17431);
						lastUserLog = entry;
						break;
					case Brividor.GenericDatabaseLibrary.Action.Modify:
						actionDescription = Scheduling.LocalizedStrings.GetString(17450);
						lastUserLog = entry;
						break;
					case Brividor.GenericDatabaseLibrary.Action.Delete:
						actionDescription = Scheduling.LocalizedStrings.GetString(17467);
						break;
					// LoadLogEntries asks only for Create, Modify and Delete; these branches label
					// any other action that still comes back.
					case Brividor.GenericDatabaseLibrary.Action.MovedToOtherDoctor:
						actionDescription = Scheduling.LocalizedStrings.GetString(17492);
						break;
					default:
						actionDescription = Scheduling.LocalizedStrings.GetString(17507);
						break;
				}
				// Checked before each row because the dialog may have closed while the worker ran;
				// controls of a closed dialog are not touched.
				if (IsDisposed) {
					// Too much user/slow machine, dialog has been closed
					return;
				}
				ListViewItem item = historyList.Items.Add(entry.ActionDateTime.ToShortDateString() + Scheduling.LocalizedStrings.GetString(2627) + entry.ActionDateTime.ToShortTimeString());
				item.SubItems.Add(entry.User);
				item.SubItems.Add(actionDescription);
			}
			
			if (IsDisposed) {
				// Too much user/slow machine, dialog has been closed
				return;
			}
			
			if (lastUserLog != null) {
				lastUpdateButton.Text = Scheduling.SchedulerResources.LastUpdateString + Scheduling.LocalizedStrings.GetString(12465) + lastUserLog.User;
				lastUpdateButton.Enabled = true;
			} else {
				// With no create or modify entry there is no user to show, so the button is
				// hidden.
				lastUpdateButton.Visible = false;
			}
			
			// Release the worker
			if (logWorker != null) {
				// The worker is released once its result has been used.
				logWorker.Dispose();
			}
		}

		/// <summary>
		/// Runs on the worker thread and touches no controls; it only stores the result in
		/// logEntries for LogWorkerCompleted.
		/// </summary>
		void LoadLogEntries(object sender, DoWorkEventArgs e) {
			List<Brividor.GenericDatabaseLibrary.Action> actions = new List<Brividor.GenericDatabaseLibrary.Action>();
			actions.Add(Brividor.GenericDatabaseLibrary.Action.Create);
			actions.Add(Brividor.GenericDatabaseLibrary.Action.Modify);
			actions.Add(Brividor.GenericDatabaseLibrary.Action.Delete);
			IDatabaseLogger logger = scheduleControl.ScheduleDB.MainDB as IDatabaseLogger;
			logEntries = logger.GetLogForAppointment(appointment, actions);
		}
		
		void ShowHistoryPanel(object sender, EventArgs e) {
			lastUpdateButton.Enabled = false;
			// The form widens by the group box's width so the panel shows beside the existing
			// content; disabling the button keeps the width from being added twice.
			this.Width = this.Width + historyGroupBox.Width;
			historyGroupBox.Visible = true;
		}
		#endregion
		
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, not from the finalizer path.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		#endregion
	}
}
