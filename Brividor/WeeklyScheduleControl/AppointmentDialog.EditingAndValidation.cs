/*
 * Edits and validates one appointment in the schedule dialog: its client, its start, end and
 * duration, its location and its list of prestations. The prestation list view is the working
 * copy: each row's Tag holds its PrestationInApp, and the total duration, the removal step and the
 * save step all read from those tags. The duration box and the end picker are kept in step through
 * the shared suppressEvents flag. OnSaveClicked runs the validators, resolves or creates the
 * client, copies every field back into the appointment and closes with an action code; the other
 * buttons only set that code and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.IconsProvider;

namespace Brividor.WeeklyScheduleControl
{
	/// <summary>
	/// Dialog do dodawania i modyfikowania terminu w rozk³adzie
	/// jazdy.
	/// </summary>
	public partial class AppointmentDialog : Form
	{
		/// <summary>
		/// Builds one list row: name, minutes and cost, then for Doctor users a fee amount and
		/// fee-type letters, then the discounted price list name when there is one. A null
		/// prestation is ignored.
		/// </summary>
		private void AddPrestationToList(PrestationInApp p)
		{
			if (p == null)
				return;

			ListViewItem item = new ListViewItem(p.Name);

			string detailedPriceInfo = String.Empty;

			if (p.DiscountedPrice != null)
			{
				// Only a default: the callback and task checks below override this icon.
				item.ImageIndex = p.DiscountedPrice.AgreementType;

				detailedPriceInfo = String.Format(Scheduling.LocalizedStrings.GetString(17107), Scheduling.SchedulerResources.DiscountedPriceNameString,
					p.DiscountedPrice.DiscountedPriceList.Name);
			}

			item.SubItems.Add(p.TimeMinutes.ToString());

			string cost = null;

			if (scheduleControl.BillingPermission)
			{
				// Without billing permission a localized placeholder is shown instead; the same
				// text also goes into the tooltip.
				cost = p.Cost.ToString();
			
			}
			else
			{
				cost = Scheduling.LocalizedStrings.GetString(17128);
			}

			

			item.SubItems.Add(cost);
			if (scheduleControl.ScheduleDB.MainDB.CurrentUserDetails.UserType == UserType.Doctor)
			{
				DoctorFee doctorFee = scheduleControl.ScheduleDB.MainDB.PrestationsSupplier.GetDoctorFee(appointment, p);

				item.SubItems.Add(doctorFee.Amount.ToString(Scheduling.LocalizedStrings.GetString(1132)));
				item.SubItems.Add(doctorFee.FeeTypeLetters);
			}

			if (p.DiscountedPrice != null)
			{
				// -1 means the discounted-price column does not exist yet. It is added once, for
				// the first discounted prestation, and its index is recorded.
				if (selectedPrestationIndex == -1)
				{
					selectedPrestationIndex = prestationsList.Columns.Count;

					prestationsList.Columns.Add(Scheduling.SchedulerResources.DiscountedPriceNameString, 250);
				}

				item.SubItems.Add(p.DiscountedPrice.DiscountedPriceList.Name);
			}

			// The save, total-duration and removal steps all read the prestation back from this
			// Tag.
			item.Tag = p;

			item.ToolTipText = String.Format(Scheduling.LocalizedStrings.GetString(17135),
				p.Name, Scheduling.SchedulerResources.TimeString, p.TimeMinutes,
				Scheduling.SchedulerResources.CostString, cost, Prestation.CurrencySymbol,
				Scheduling.SchedulerResources.CodeString, p.Code,
				Scheduling.SchedulerResources.CallbackString, p.Callback,
				Scheduling.SchedulerResources.DescriptionString, p.Description, detailedPriceInfo);

			// Icon 4 wins over icon 3, and both win over the agreement-type icon set above.
			if (p.GetAutoCallbackList().Count > 0)
			{
				item.ImageIndex = 4;
			}
			else if (p.ScheduleTaskID != 0)
			{
				item.ImageIndex = 3;
			}

			prestationsList.Items.Add(item);
		}

		private void ShowLocation(byte locationID)
		{
			locationLabel.Text = scheduleControl.Options.GetLocationString(locationID);
			// The Tag holds the byte ID, which ToggleLocation and the save step later cast back.
			locationButton.Tag = locationID;
			locationButton.Image = scheduleControl.Options.GetLocationIcon(locationID, IconSize.Size32);
		}

		private void OnDurationChanged(object sender, EventArgs e)
		{
			// Handlers only run their body while suppressEvents is true. They clear it while
			// setting the other control, so the change event that this raises returns early and
			// the two controls do not update each other in a loop.
			ApplyModifyState(null, null);

			DateModified = true;

			if (!suppressEvents)
				return;

			int duration = (int)durationUpDown.Value;

			suppressEvents = false;

			// A non-zero duration moves the end time. A zero duration is instead recomputed from
			// the pickers, and only if the end is not before the start: 10:00 to 10:45 gives 45.
			if (duration != 0)
			{
				DateTime endTime = startPicker.Value + new TimeSpan(0, duration, 0);

				endPicker.Value = endTime;
			}
			else
			{
				duration = (int)(endPicker.Value - startPicker.Value).TotalMinutes;

				if (duration >= 0)
				{
					durationUpDown.Value = duration;
				}
			}

			action = AppointmentDialogAction.Modify;

			suppressEvents = true;
		}

		private void OnEndTimeChanged(object sender, EventArgs e)
		{
			ApplyModifyState(null, null);

			if (!suppressEvents)
				return;

			// Start 9:30, end 9:15 gives -15, so the box keeps its old value.
			int duration = (int)(endPicker.Value - startPicker.Value).TotalMinutes;

			if (duration >= 0)
			{
				suppressEvents = false;
				durationUpDown.Value = duration;
				suppressEvents = true;
			}

			action = AppointmentDialogAction.Modify;
		}

		private void OnDurationLeave(object sender, EventArgs e)
		{
			UpdateEndTimeFromDuration();
		}

		private void OnDurationKeyPress(object sender, KeyPressEventArgs e)
		{
			UpdateEndTimeFromDuration();
		}

		private void OnDurationKeyDown(object sender, KeyEventArgs e)
		{
			UpdateEndTimeFromDuration();
		}

		/// <summary>
		/// Shared by the leave, key-press and key-down handlers. Unlike OnDurationChanged, a zero
		/// duration leaves the end time as it is.
		/// </summary>
		private void UpdateEndTimeFromDuration()
		{
			ApplyModifyState(null, null);

			if (!suppressEvents)
				return;

			int duration = (int)durationUpDown.Value;

			suppressEvents = false;

			if (duration != 0)
			{
				DateTime endTime = startPicker.Value + new TimeSpan(0, duration, 0);

				endPicker.Value = endTime;
			}

			action = AppointmentDialogAction.Modify;

			suppressEvents = true;
		}

		private void OnSaveClicked(object sender, EventArgs e)
		{
			// Saving accepts by default; each early exit that must keep the dialog open sets this
			// back to None.
			confirmClientButton.DialogResult = DialogResult.OK;

			if (scheduleControl.ReadOnly)
			{
				action = AppointmentDialogAction.NotModified;

				DialogResult = DialogResult.OK;
				return;
			}

			// A failing validator keeps the dialog open with its error icon showing.
			if (!ValidateChildren())
			{
				confirmClientButton.DialogResult = DialogResult.None;

				return;
			}

			string clientSurname = nameTextBox2.Text.Trim();
			string clientName = nameTextBox.Text.Trim();

			DateTime clientBirthDate = birthDatePicker.Value;

			int id = 0;

			Client client;

			// The client is looked up by surname, name and birth date. If that finds nothing and
			// the option is set, it is looked up by name only. If the user cancels the search, the
			// client counts as not found.
			try
			{
				client = scheduleControl.ScheduleDB.ClientSupplier.GetBaseClient(
					clientSurname, clientName,
					clientBirthDate);

				if (client == null)
				{
					if (scheduleControl.Options.AutoSearchSimilarPatients)
					{
						client = scheduleControl.ScheduleDB.ClientSupplier.FindBaseClient(
							clientSurname, clientName);
					}
				}
			}
			catch (FindClientCancelledException)
			{
				client = null;
			}

			if (client == null)
			{
				// A blank first name cannot be used to create a client, so an error is shown
				// instead.
				if (nameTextBox.Text.Trim().Length == 0)
				{
					clientErrorProvider.SetError(nameTextBox, Scheduling.SchedulerResources.WrongClientString);
					return;
				}

				switch (MessageBox.Show(Scheduling.SchedulerResources.CreateNewClientString, Scheduling.SchedulerResources.ClientNotFoundString,
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
				{
					case DialogResult.OK:
						// CreateClient returns the new ID, but the client object is taken from the
						// appointment itself.
						id = scheduleControl.ScheduleDB.CreateClient(clientSurname, clientName, clientBirthDate);

						client = this.appointment.Client;

						newClientCreated = true;
						break;
					case DialogResult.Cancel:
						DialogResult = DialogResult.None;

						newClientCreated = false;

						return;
				}
			}
			else
			{
				id = client.ID;
			}

			// The appointment's client gets the resolved ID.
			if (appointment.Client != null)
			{
				appointment.Client.ID = id;
			}

			if (ShouldGoToClient())
			{
				LookupClient();
			}

			clientBirthDate = birthDatePicker.Value;
			if (newClientCreated)
			{
				if (ScheduleControlOptions.WarnIfNoBirthdateEntered)
				{
					// Repeats while the birth date is still the default. OK keeps it as it is;
					// Cancel reopens the client lookup and reads the date again.
					while (clientBirthDate == Client.DefaultBirthDate)
					{
						if (MessageBox.Show(Scheduling.SchedulerResources.NoBirthdateEntered,
							Scheduling.SchedulerResources.WarningString, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
						{
							break;
						}
						else
						{
							LookupClient();
							clientBirthDate = birthDatePicker.Value;
						}
					}
				}
			}

			appointment.Client = client;
			appointment.Client.Name = clientName;
			appointment.Client.Surname = clientSurname;

			DateTime date = calendar.SelectionStart;
			// Drops the time of day from the calendar date, then adds the start picker's time: a
			// selection of 5 March 14:00 with a 9:30 start gives 5 March 9:30.
			date = date - date.TimeOfDay;

			TimeSpan time = startPicker.Value.TimeOfDay;
			appointment.DateTime = date.Add(time);

			int durationMinutes = (int)durationUpDown.Value;
			appointment.Duration = new TimeSpan(0, durationMinutes, 0);

			appointment.Description = descriptionTextBox.Text;

			appointment.LocationID = (byte)locationButton.Tag;

			// The list view is the source of truth: the appointment's prestations are rebuilt from
			// the row tags in their displayed order.
			appointment.Prestations.Clear();

			foreach (ListViewItem item in prestationsList.Items)
			{
				PrestationInApp prestation = item.Tag as PrestationInApp;

				appointment.Prestations.Add(prestation);
			}

			// Custom icons come from currentPrestations, not from the list rows. Each of the
			// CustomIconsCount slots set in a prestation's CustomIconID adds that icon to the
			// appointment.
			foreach(PrestationInApp prestation in currentPrestations)
			{
				for (int iconIndex = 0; iconIndex < ScheduleIconsProvider.CustomIconsCount; iconIndex++)
				{
					if (ScheduleIconsProvider.GetIconInID(prestation.CustomIconID, iconIndex))
					{
						appointment.AddCustomIconToAppointment(iconIndex);

					}
				}
			}

			// An ID of 0 marks a new appointment. Otherwise the action keeps whatever the edit
			// handlers last set.
			if (appointment.ID == 0)
			{
				action = AppointmentDialogAction.Create;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Like the next two handlers, this closes with OK and leaves the action code for the
		/// caller to act on.
		/// </summary>
		private void OnGoToClientDetailsClicked(object sender, EventArgs e)
		{
			action = AppointmentDialogAction.GoToClientDetails;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCustomActionClicked(object sender, EventArgs e)
		{
			action = AppointmentDialogAction.CustomAction1;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnDeleteClicked(object sender, EventArgs e)
		{
			action = AppointmentDialogAction.Delete;

			DialogResult = DialogResult.OK;
			Close();
		}

		private void ValidateDuration(object sender, CancelEventArgs e)
		{
			durationErrorProvider.SetError(durationUpDown, "");

			// Zero or negative minutes are rejected.
			if ((int)durationUpDown.Value <= 0)
			{
				durationErrorProvider.SetError(durationUpDown, Scheduling.SchedulerResources.WrongDurationString);
				e.Cancel = true;
			}

			// Counts from midnight of the selected day, so any duration of 1440 minutes or more
			// spills into the next day and is rejected as well.
			DateTime endTime = calendar.SelectionStart.Date + new TimeSpan(0, (int)durationUpDown.Value, 0);

			if (endTime.Date > calendar.SelectionStart.Date)
			{
				durationErrorProvider.SetError(durationUpDown, Scheduling.SchedulerResources.WrongDurationString);
				e.Cancel = true;
			}
		}

		private void ValidateStartTime(object sender, CancelEventArgs e)
		{
			// Reports through durationErrorProvider even though the control is the start picker.
			durationErrorProvider.SetError(startPicker, "");

			// Compares times of day only. A start before the work start time fails first and skips
			// the start-after-end check.
			if (startPicker.Value.TimeOfDay < scheduleControl.Options.WorkStartTime)
			{
				durationErrorProvider.SetError(startPicker, Scheduling.SchedulerResources.WrongStartTimeString);

				e.Cancel = true;
				return;
			}

			if (startPicker.Value.TimeOfDay > endPicker.Value.TimeOfDay)
			{
				durationErrorProvider.SetError(startPicker, Scheduling.SchedulerResources.WrongEndTimeString);
				e.Cancel = true;
				
			}
		}

		private void ValidateEndTime(object sender, CancelEventArgs e)
		{
			durationErrorProvider.SetError(endPicker, "");

			// The latest allowed end is the work start plus the work hours, cut to whole hours by
			// the int cast: 8:00 plus 10.5 hours gives 18:00, so an 18:01 end fails.
			TimeSpan lastTimeOnSchedule = scheduleControl.Options.WorkStartTime + new TimeSpan((int)scheduleControl.Options.WorkHoursCount, 0, 0);

			if (endPicker.Value.TimeOfDay > lastTimeOnSchedule)
			{
				durationErrorProvider.SetError(endPicker, Scheduling.SchedulerResources.WrongEndTimeString);

				e.Cancel = true;
			}
		}

		private void ValidateSurname(object sender, CancelEventArgs e)
		{
			this.nameErrorProvider.SetError(nameTextBox2, "");

			if (!ClientClassLibrary.Client.IsNameValid(nameTextBox2.Text))
			{
				this.nameErrorProvider.SetError(nameTextBox2, Scheduling.SchedulerResources.WrongClientString);
				e.Cancel = true;
			}
		}

		private void ValidateName(object sender, CancelEventArgs e)
		{
			this.clientErrorProvider.SetError(nameTextBox, "");

			// Once a client has been picked, the first-name check is skipped; the surname is
			// always checked.
			if (clientSelected)
				return;

			if (!ClientClassLibrary.Client.IsNameValid(nameTextBox.Text))
			{
				this.clientErrorProvider.SetError(nameTextBox, Scheduling.SchedulerResources.WrongClientString);
				e.Cancel = true;
			}
		}

		private void OnAddPrestationClicked()
		{
			// Does nothing without a supplier, apart from the billing refresh at the end.
			if (prestationsSupplier != null)
			{
				action = AppointmentDialogAction.Modify;

				PrestationInApp prestation = null;

				string clientSurname = nameTextBox2.Text.Trim();
				string clientName = nameTextBox.Text.Trim();

				DateTime clientBirthDate = birthDatePicker.Value;

				// The patient, with contact links when one is found, goes to the picker; a null
				// patient is passed on as it is.
				Patient patient = scheduleControl.ScheduleDB.ClientSupplier.GetPatient(
					clientSurname, clientName,
					clientBirthDate, false);

				if (patient != null)
				{
					patient.ContactLinks = scheduleControl.ScheduleDB.ClientSupplier.GetAllContactLinks(patient.ID);
				}

				if (scheduleControl.OverviewMode)
				{
					prestation = prestationsSupplier.SelectPrestationInOverview(appointment.DoctorIndex, patient);
				}
				else
				{
					prestation = prestationsSupplier.SelectPrestation(patient);
				}

				int tasksCount = 0;

				bool longDescriptionFound = false;

				if (prestation != null)
				{
					// Adds the row, records the prestation for the custom-icon step at save, then
					// sets the duration to the new total.
					AddPrestationToList(prestation);
					
					currentPrestations.Add(prestation);
					

					UpdateTotalDuration();

					if (!String.IsNullOrEmpty(prestation.LongDescription))
					{
						longDescriptionFound = true;
					}

					tasksCount++;
				}

				// A prestation with a long description shows the notes button, and if PopTaskNotes
				// is set, also puts an error-style hint on it.
				if (longDescriptionFound)
				{
					notesButton.Visible = true;

					if (scheduleControl.Options.PopTaskNotes)
					{
						notesErrorProvider.SetError(notesButton, Scheduling.LocalizedStrings.GetString(17273));		
					}
				}
			}

			if (hasPendingChanges)
			{
				UpdateBillingInfo();
			}
		}

		private void UpdateTotalDuration()
		{
			int newDuration = 0;

			// Sums the minutes of every row's prestation: rows of 30 and 15 give 45.
			foreach(ListViewItem item in prestationsList.Items)
			{
				PrestationInApp listItemPrestation = item.Tag as PrestationInApp;

				newDuration += listItemPrestation.TimeMinutes;
			}

			durationUpDown.Value = newDuration;
		}

		/// <summary>
		/// Shows a 20-second balloon relative to this form and returns the point it used. Modes 0
		/// to 3 pick the left or centre edge, either below the form or 20 pixels above it. Other
		/// modes use the right edge at a quarter step: mode 5 with a height of 400 gives Top + 100.
		/// </summary>
		private Point ShowBalloonTip(int mode, string title, string text, Color? color = null)
		{
			Point p;

			ToolTip t = new ToolTip();

			t.ToolTipTitle = title;

			if (color.HasValue)
			{
				t.BackColor = color.Value;
			}

			t.UseAnimation = true;
			t.UseFading = true;
			t.ToolTipIcon = ToolTipIcon.Info;
			t.ShowAlways = true;

			switch (mode)
			{
				case 0:
					{
						p = new Point(0, this.Bottom);
						break;
					}
				case 1:
					{
						p = new Point(0, -20);
						break;
					}
				case 2:
					{
						p = new Point(this.Width / 2, this.Bottom);
						break;
					}
				case 3:
					{
						p = new Point(this.Width / 2, -20);
						break;
					}
				default:
					{
						p = new Point(this.Right, this.Top + (mode % 4) * this.Height / 4);
						break;
					}
			}

			t.Show(text, this, p, 20000);

			return p;
		}

		private void RemoveSelectedPrestation()
		{
			// Only the first selected row is removed.
			if (prestationsList.SelectedItems.Count > 0)
			{
				action = AppointmentDialogAction.Modify;

				PrestationInApp prestation = prestationsList.SelectedItems[0].Tag as PrestationInApp;

				prestationsList.SelectedItems[0].Remove();

				// Keeps the duration from going below zero: with 20 minutes left and a 30-minute
				// prestation, it becomes 0.
				if (durationUpDown.Value - prestation.TimeMinutes > 0)
				{
					durationUpDown.Value -= prestation.TimeMinutes;
				}
				else
				{
					durationUpDown.Value = 0;
				}

				// The removed prestation is queued so it can be deleted later.
				PrestationsInAppToDelete.Add(prestation);
			}

			if (hasPendingChanges)
			{
				UpdateBillingInfo();
			}
		}

		private void ToggleLocation()
		{
			byte selectedLocation = (byte)locationButton.Tag;

			// With up to three locations a click steps to the next one and wraps around (with
			// three, index 2 becomes 0). With more, a picker dialog is shown, and cancelling it
			// leaves everything unchanged.
			if (scheduleControl.Options.Locations.Count <= 3)
			{
				selectedLocation++;

				if (selectedLocation >= scheduleControl.Options.Locations.Count)
				{
					selectedLocation = 0;
				}

				ShowLocation(selectedLocation);
			}
			else
			{
				LocationsListDialog ld = new LocationsListDialog(scheduleControl.Options.Locations, selectedLocation);

				if (ld.ShowDialog() == DialogResult.Cancel)
				{
					ld.Dispose();
					return;
				}

				ShowLocation(ld.SelectedLocation);

				ld.Dispose();
			}

			// A location change turns a DryCall into Modify and disables the actions that would
			// act on the unsaved appointment.
			if (action == AppointmentDialogAction.DryCall)
			{
				action = AppointmentDialogAction.Modify;
			}

			customActionButton.Enabled = false;
			deleteButton.Enabled = false;

			overviewButton.Enabled = false;
		}

		private void OnFindClientClicked(object sender, EventArgs e)
		{
			Client client = null;

			try
			{
				client = scheduleControl.ScheduleDB.ClientSupplier.FindBaseClient(nameTextBox2.Text.Trim(), nameTextBox.Text.Trim());
			}
			catch (FindClientCancelledException)
			{
				// A cancelled search ends silently, with no warning.
				return;
			}

			if (client != null)
			{
				LoadClient(client);
			}
			else
			{
				DialogResult res = MessageBox.Show(Scheduling.SchedulerResources.ClientNotFoundString, "",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
