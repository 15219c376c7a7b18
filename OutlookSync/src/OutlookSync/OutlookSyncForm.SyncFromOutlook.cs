/*
 * Compares Outlook appointments and contacts with DoctorsOffice appointments and patients, then
 * applies the differences the user chooses. RunSync first reads a date window and three
 * Yes/No/Some options from the form. It then loads items from Outlook over COM and from the
 * DoctorsOffice database, and pairs them by id into Create, Modify and Delete entries. A selection
 * dialog follows, after which the entries are applied one by one, contacts before appointments.
 * Form fields carry the window dates, option flags and loaded collections between these stages,
 * and each early exit closes the splash screen before returning.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using OutlookApp = Microsoft.Office.Interop.Outlook.Application;
using Application = System.Windows.Forms.Application;
using Exception = System.Exception;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra.Office;
using Microsoft.Office.Interop.Outlook;
using Brividor.CommonElleliaHelpers;
using LogHelper = Brividor.DoctorsOffice.LogHelper;

namespace OutlookSync
{
	public partial class OutlookSyncForm : Form
	{
		/// <summary>
		/// Runs a whole synchronization pass on the UI thread, keeping the splash screen responsive
		/// with Application.DoEvents. Each failure while loading data aborts the pass with a
		/// message. A failure while applying a single entry is shown and logged, and the loop moves
		/// on to the next entry.
		/// </summary>
		private void RunSync()
		{
			validationErrors.Clear();
			ClearCaches();
			SplashScreen.StatusText = Localization.GetStringLocalized(ResourceStrings.ConnectingToOutlook);
			SplashScreen.StartSplashScreen(true, true, true, false);
			SplashScreen.AutoAdvanceProgress = 2;
			SplashScreen.ProgressOverflowToZero = true;
			// Parse the options; each pass syncs its appointments unless its from-date combo says not to
			isFirstLoad = true;
			// SelectedIndex is cast straight to the enum, so -1 (nothing selected) or any index
			// without a matching member lands in the default branch, which marks the combo with an
			// error and aborts.
			FromDatePreset fromPreset = (FromDatePreset)ouDoFromCombo.SelectedIndex;
			switch (fromPreset)
			{
					case FromDatePreset.Today:
						// .Date drops the time of day, so the window starts at midnight; for
						// example, running at 15:30 with Yesterday selected gives the previous day
						// at 00:00.
						windowStartDate = DateTime.Now.Date;
						break;
					case FromDatePreset.Yesterday:
						windowStartDate = DateTime.Now.Date.Subtract(oneDay);
						break;
					case FromDatePreset.FourDaysAgo:
						windowStartDate = DateTime.Now.Date.Subtract(fourDays);
						break;
					case FromDatePreset.AWeekAgo:
						windowStartDate = DateTime.Now.Date.Subtract(oneWeek);
						break;
					case FromDatePreset.TwoWeeksAgo:
						windowStartDate = DateTime.Now.Date.Subtract(twoWeeks);
						break;
					case FromDatePreset.AMonthAgo:
						windowStartDate = DateTime.Now.Date.Subtract(oneMonth);
						break;
					case FromDatePreset.TwoMonthsAgo:
						windowStartDate = DateTime.Now.Date.Subtract(twoMonths);
						break;
					case FromDatePreset.SixMonthsAgo:
						windowStartDate = DateTime.Now.Date.Subtract(halfYear);
						break;
					case FromDatePreset.OneYearAgo:
						windowStartDate = DateTime.Now.Date.Subtract(oneYear);
						break;
					case FromDatePreset.CustomDate:
						windowStartDate = ouDoCustomDate;
						break;
					// DateTime.MaxValue plus isFirstLoad = false means no Outlook appointments are
					// fetched, no DoctorsOffice appointments are loaded and no appointment entries
					// are built.
					case FromDatePreset.DontSynchronize:
						windowStartDate = DateTime.MaxValue;
						isFirstLoad = false;
						break;
					default:
						validationErrors.SetError(ouDoFromCombo,ResourceStrings.PleaseChooseDateString);
						SplashScreen.CloseForm(true);
						return;
			}
			// The end combo has no "don't synchronize" choice, so a valid end date is required
			// even when appointments are skipped.
			ToDatePreset toPreset = (ToDatePreset)ouDoToCombo.SelectedIndex;
			switch (toPreset)
			{
				case ToDatePreset.Tomorrow:
					windowEndDate = DateTime.Now.Date.AddDays(1);
					break;
				case ToDatePreset.OneWeekFromNow:
					windowEndDate = DateTime.Now.Date.AddDays(7);
					break;
				case ToDatePreset.TwoWeeksFromNow:
					windowEndDate = DateTime.Now.Date.AddDays(14);
					break;
				case ToDatePreset.OneMonthFromNow:
					// AddMonths keeps the day of month where it can and clamps it otherwise; for
					// example, January 31 plus one month gives the last day of February.
					windowEndDate = DateTime.Now.Date.AddMonths(1);
					break;
				case ToDatePreset.TwoMonthsFromNow:
					windowEndDate = DateTime.Now.Date.AddMonths(2);
					break;
				case ToDatePreset.SixMonthsFromNow:
					windowEndDate = DateTime.Now.Date.AddMonths(6);
					break;
				case ToDatePreset.OneYearFromNow:
					windowEndDate = DateTime.Now.Date.AddYears(1);
					break;
				case ToDatePreset.CustomDate:
					windowEndDate = ouDoCustomToDate;
					break;
				default:
					validationErrors.SetError(ouDoToCombo,ResourceStrings.PleaseChooseDateString);
					SplashScreen.CloseForm(true);
					return;
			}

			// For contacts, Yes reads all Outlook contacts and Some reads only those linked to the
			// fetched appointments. For the create, modify and delete options, Some means each
			// entry is confirmed with a Yes/No prompt when it is applied.
			if (ouDoPatientsYesRadio.Checked) contactLinkSetting = TriState.Yes;
			else if (ouDoPatientsNoRadio.Checked) contactLinkSetting = TriState.No;
			else contactLinkSetting = TriState.Some;

			if (ouDoCreateYesRadio.Checked) doOuCreateSync = TriState.Yes;
			else if (ouDoCreateNoRadio.Checked) doOuCreateSync = TriState.No;
			else doOuCreateSync = TriState.Some;

			if (ouDoModifyYesRadio.Checked) doOuModifySync = TriState.Yes;
			else if (ouDoModifyNoRadio.Checked) doOuModifySync = TriState.No;
			else doOuModifySync = TriState.Some;

			if (ouDoDeleteYesRadio.Checked) doOuDeleteSync = TriState.Yes;
			else if (ouDoDeleteNoRadio.Checked) doOuDeleteSync = TriState.No;
			else doOuDeleteSync = TriState.Some;

			// Stops when neither appointments nor the full contact list would be read. This also
			// means the Some contact path below is reached only when appointmentItems has been
			// fetched.
			if (contactLinkSetting != TriState.Yes && !isFirstLoad)
			{
				SplashScreen.CloseForm(true);
				DialogResult result = MessageBox.Show(this, ResourceStrings.NothingToDoString);
				return;
			}

			// Open Outlook connection
			appointmentItems = null;
			// Both collections are reset so items from an earlier run are never compared again if
			// a fetch below is skipped or fails.
			contactItems = null;
			try
			{
				// Any exception here, whether from starting Outlook or from reading appointments
				// or contacts, is logged to both logs and ends the pass with a failure message.
				outlookApp = new OutlookApp();
				if (isFirstLoad)
				{
					appointmentItems = GetAppointmentsInRange(windowStartDate, windowEndDate);
				}
				if (contactLinkSetting == TriState.Yes)
				{
					contactItems = GetContacts();
				}
				else if (contactLinkSetting == TriState.Some)
				{
					contactItems = GetLinkedContacts(appointmentItems);
				}
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm(true);
				LogHelper.LogError(ex);
				syncHost.LogException(ex);
				DialogResult result = Win32MessageBox.Show(ResourceStrings.SyncFailedFromOutlookString, "", true);
				return;
			}

			// Prepare DoctorsOffice
			SplashScreen.StatusText = Localization.GetStringLocalized(ResourceStrings.GettingData);
			// Start empty so later Count reads and loops work when the database loads below are
			// skipped.
			appointments = new List<Brividor.AppointmentClassLibrary.Appointment>();
			patients = new List<Patient>();

			try
			{
				if (isFirstLoad)
				{
					appointments = dataContext.Database.ScheduleDB.GetAppointmentsInInterval(windowStartDate.Date, windowEndDate.Date, true);
				}
				if (contactLinkSetting != TriState.No)
				{
					// Patients are gathered with 26 calls, one per letter 'A' through 'Z'
					// ((char)('A' + i)), and appended into one list.
					for (int i = 0; i < 26; i++)
					{
						List<Patient> temp = dataContext.Database.ClientDB.GetAllPatientsWithLetter((char)('A' + i), true);
						patients.AddRange(temp.ToArray());
					}
				}
			}
			catch (Exception ex)
			{
				SplashScreen.CloseForm(true);
				syncHost.LogException(ex);
				Win32MessageBox.Show(ResourceStrings.SyncFailedFromDoString, "", true);
				return;
			}

			// Compare contacts
			int progress = 0;
			// The progress maximum is the patient count.
			SplashScreen.StatusText = ResourceStrings.ComparingPatientsString;
			SplashScreen.AutoAdvanceProgress = 0;
			SplashScreen.ProgressBarMaximum = patients.Count;
			SplashScreen.Progress = 0;
			List<ContactSyncEntry> contacts = new List<ContactSyncEntry>();
			if (contactLinkSetting != TriState.No)
			{
				SplashScreen.ProgressBarText = string.Format(ResourceStrings.SplashScreenSynchronizeProgressString, progress++, patients.Count);
				SplashScreen.Progress = progress;
				Application.DoEvents();
				// Each Outlook contact is looked up among the patients by the id GetContactId
				// returns. A match becomes a Modify entry only if the two differ and modify is not
				// set to No. No match becomes a Create entry unless create is set to No.
				foreach (_ContactItem outlookContact in contactItems)
				{
					Patient referringContact = FindPatientById(patients, GetContactId(outlookContact));
					if (referringContact != null)
					{
						if (doOuModifySync != TriState.No)
						{
							if (IsOutOfSync(referringContact, outlookContact))
							{
								ContactSyncEntry item = new ContactSyncEntry();
								item.SyncPatient = referringContact;
								item.Contact = outlookContact;
								item.OperationType = SyncOperationType.Modify;
								contacts.Add(item);
							}
						}
					}
					else
					{
						if (doOuCreateSync != TriState.No)
						{
							ContactSyncEntry item = new ContactSyncEntry();
							item.SyncPatient = null;
							item.Contact = outlookContact;
							item.OperationType = SyncOperationType.Create;
							contacts.Add(item);
						}
					}
				}
				// Delete the rest:
				if (contactLinkSetting == TriState.Yes && doOuDeleteSync != TriState.No)
				{
					foreach (Patient cl in patients)
					{
						if (FindContactById(contactItems,cl.ID) == null)
						{
							ContactSyncEntry item = new ContactSyncEntry();
							item.SyncPatient = cl;
							item.Contact = null;
							item.OperationType = SyncOperationType.Delete;
							contacts.Add(item);
						}
					}
				}
			}

			// Compare Appointments
			progress = 0;
			SplashScreen.StatusText = Localization.GetStringLocalized(ResourceStrings.ComparingAppointmentsString);
			SplashScreen.ProgressBarText = "";
			SplashScreen.Progress = 0;
			// Progress is reset for the appointment comparison.
			SplashScreen.ProgressBarMaximum = appointments.Count;
			Application.DoEvents();
			List<AppointmentSyncEntry> appointmentEntries = new List<AppointmentSyncEntry>();
			if (isFirstLoad)
			{
				// Same pairing as for contacts, by the id GetAppointmentId returns. Modify entries
				// also carry a subject, location name and location index computed from the two
				// sides here, so nothing needs recomputing when they are applied.
				foreach (_AppointmentItem outlookAppointment in appointmentItems)
				{
					SplashScreen.ProgressBarText = string.Format(ResourceStrings.SplashScreenSynchronizeProgressString, progress++, appointments.Count);
					SplashScreen.Progress = progress;
					Application.DoEvents();
					Brividor.AppointmentClassLibrary.Appointment doAppointment = FindAppointmentById(appointments, GetAppointmentId(outlookAppointment));
					if (doAppointment != null)
					{
						if (doOuModifySync != TriState.No)
						{
							if (IsAppointmentOutOfSync(doAppointment, outlookAppointment))
							{
								AppointmentSyncEntry tempAppointment = new AppointmentSyncEntry();
								tempAppointment.SyncAppointment = doAppointment;
								tempAppointment.EntryId = BuildAppointmentSubject(doAppointment);
								tempAppointment.Location = GetAppointmentLocationName(doAppointment);
								tempAppointment.SyncFlags = GetLocationIndex(outlookAppointment);
								tempAppointment.OutlookAppointment = outlookAppointment;
								tempAppointment.OperationType = SyncOperationType.Modify;
								appointmentEntries.Add(tempAppointment);
							}
						}
					}
					else
					{
						if (doOuCreateSync != TriState.No)
						{
							AppointmentSyncEntry tempAppointment = new AppointmentSyncEntry();
							tempAppointment.SyncAppointment = null;
							tempAppointment.OutlookAppointment = outlookAppointment;
							tempAppointment.SyncFlags = GetLocationIndex(outlookAppointment);
							tempAppointment.OperationType = SyncOperationType.Create;
							appointmentEntries.Add(tempAppointment);
						}
					}
				}
				// Delete the rest:
				if (doOuDeleteSync != TriState.No)
				{
					foreach (Brividor.AppointmentClassLibrary.Appointment app in appointments)
					{
						if (FindAppointmentItemById(appointmentItems, app.ID) == null)
						{
							AppointmentSyncEntry tempAppointment = new AppointmentSyncEntry();
							tempAppointment.SyncAppointment = app;
							tempAppointment.OutlookAppointment = null;
							tempAppointment.OperationType = SyncOperationType.Delete;
							appointmentEntries.Add(tempAppointment);
						}
					}
				}
			}

			// Show result and let the user run some, or none, or all synchronizations:
			ClearCaches();
			SplashScreen.ProgressBarText = "";
			SplashScreen.Progress = 0;
			Application.DoEvents();
			// The splash screen is closed before ShowDialog so it does not cover the modal
			// selection dialog.
			SyncSelectionForm form = new SyncSelectionForm(appointmentEntries, contacts, false);
			SplashScreen.CloseForm(true);
			// The dialog receives both entry lists, and OK applies the entries in those lists. Any
			// other result releases every Outlook item the entries hold, and nothing is written.
			if (form.ShowDialog() == DialogResult.OK)
			{
				System.Windows.Forms.MessageBox.Show(Localization.GetStringLocalized(ResourceStrings.ExplainForAppointments));
				SplashScreen.StatusText = Localization.GetStringLocalized(ResourceStrings.BackingUpDoctorsOfficeForContacts);
				SplashScreen.StartSplashScreen(false,true,false,false);
				// A No answer to a per-entry prompt closes the Outlook item itself and skips to
				// the next entry with continue, bypassing the shared CloseContact at the end of
				// the loop body.
				foreach (ContactSyncEntry item in contacts)
				{
					switch (item.OperationType)
					{
						case SyncOperationType.Create:
							{
								// The display name is built once, so the prompt and any error
								// message show the same text.
								string temp = item.Contact.LastName + ", " + item.Contact.FirstName;
								if (doOuCreateSync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this, temp, ResourceStrings.AskCreateContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseContact(item.Contact);
										continue;
									}
								}
								try
								{
									// Errors are caught per entry: the message names the contact,
									// the exception is logged, and the remaining entries still
									// run.
									ImportContactAsPatient(item);
								}
								catch (Exception ex)
								{
									MessageBox.Show(this,ResourceStrings.ErrorWhileCreatingContactString + temp + ": " + ex.Message);
									syncHost.LogException(ex);
								}
							}
							break;
						case SyncOperationType.Modify:
							{
								string temp = item.Contact.LastName + ", " + item.Contact.FirstName;
								if (doOuModifySync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this, temp, ResourceStrings.AskModifyContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseContact(item.Contact);
										continue;
									}
								}
								try
								{
									UpdatePatientFromContact(item);
								}
								catch (Exception ex)
								{
									MessageBox.Show(this,ResourceStrings.ErrorWhileModifyingContactString + temp + ": " + ex.Message);
									syncHost.LogException(ex);
								}
							}
							break;
						case SyncOperationType.Delete:
							{
								// Delete entries carry no Outlook contact, so the name comes from
								// the patient record instead.
								string temp = item.SyncPatient.Surname + ", " + item.SyncPatient.Name;
								if (doOuDeleteSync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this,temp,ResourceStrings.AskDeleteContactInDoString,MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseContact(item.Contact);
										continue;
									}
								}
								try
								{
									RemovePatientForContact(item);
								}
								catch (Exception ex)
								{
									DialogResult result = MessageBox.Show(this,ResourceStrings.ErrorWhileDeletingContactString + temp + ": " + ex.Message );
									syncHost.LogException(ex);
								}
							}
							break;
						default:
							break;
					}
					// Releases the Outlook contact after each applied or failed entry, whatever
					// the operation type.
					CloseContact(item.Contact);
				}
				// Caches are cleared after all contact changes and before the appointment entries
				// are applied.
				ClearCaches();
				foreach (AppointmentSyncEntry currentAppointment in appointmentEntries)
				{
					switch (currentAppointment.OperationType)
					{
						case SyncOperationType.Create:
							{
								// Create and Modify entries describe the item by its Outlook start
								// date and subject, both in the prompt and in any error message.
								string appointmentInfoString = currentAppointment.OutlookAppointment.Start.ToShortDateString() + ", " + currentAppointment.OutlookAppointment.Subject;
								if (doOuCreateSync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this, appointmentInfoString, ResourceStrings.AskCreateAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseAppointment(currentAppointment.OutlookAppointment);
										continue;
									}
								}
								try
								{
									ImportOutlookAppointment(currentAppointment);
								}
								catch (Exception ex)
								{
									DialogResult result = MessageBox.Show(this, ResourceStrings.ErrorWhileCreatingAppointmentString + appointmentInfoString + ": " + ex.Message);
									syncHost.LogException(ex);
								}
							}
							break;
						case SyncOperationType.Modify:

							{
								string appointmentInfoString = currentAppointment.OutlookAppointment.Start.ToShortDateString() + ", " + currentAppointment.OutlookAppointment.Subject;
								if (doOuModifySync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this, appointmentInfoString, ResourceStrings.AskModifyAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseAppointment(currentAppointment.OutlookAppointment);
										continue;
									}
								}
								try
								{
									UpdateAppointmentFromOutlook(currentAppointment);
								}
								catch (Exception ex)
								{
									MessageBox.Show(this, ResourceStrings.ErrorWhileModifyingAppointmentString + appointmentInfoString + ": " + ex.Message);
									syncHost.LogException(ex);
								}
							}
							break;
						case SyncOperationType.Delete:
							{
								// Delete entries have no Outlook item, so the description uses the
								// DoctorsOffice appointment's date and description.
								string appointmentInfoString = currentAppointment.SyncAppointment.DateTime.ToShortDateString() + ", " + currentAppointment.SyncAppointment.Description;
								if (doOuDeleteSync == TriState.Some)
								{
									if (System.Windows.Forms.MessageBox.Show(this, appointmentInfoString, ResourceStrings.AskDeleteAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
									{
										CloseAppointment(currentAppointment.OutlookAppointment);
										continue;
									}
								}
								try
								{
									DeleteAppointmentRecord(currentAppointment);
								}
								catch (Exception ex)
								{
									DialogResult result = MessageBox.Show(this, ResourceStrings.ErrorWhileDeletingAppointmentString + appointmentInfoString + ": " + ex.Message);
									syncHost.LogException(ex);
								}
							}
							break;
						default:
							break;
					}
					// Releases the Outlook appointment once the entry has been handled, including
					// when applying it failed.
					CloseAppointment(currentAppointment.OutlookAppointment);
				}
			}
			else
			{
				// Cancel path: releases each Outlook item held by an entry, and no DoctorsOffice
				// data is changed.
				foreach (ContactSyncEntry item in contacts)
				{
					CloseContact(item.Contact);
				}
				foreach (AppointmentSyncEntry item in appointmentEntries)
				{
					CloseAppointment(item.OutlookAppointment);
				}
			}
			// Runs after both the apply and the cancel paths.
			form.Dispose();
			ClearCaches();
            SplashScreen.CloseForm(true);
			DialogResult result2 = System.Windows.Forms.MessageBox.Show(Localization.GetStringLocalized(ResourceStrings.FinishedSynchronizingString));
			// The form reports OK to its caller and closes even when the user cancelled the
			// selection dialog.
			this.DialogResult = DialogResult.OK;
            Close();
		}
	}
}
