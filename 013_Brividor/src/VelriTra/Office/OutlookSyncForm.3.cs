using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Exception = System.Exception;

using Brividor.VelriTra;
using Brividor.VelriTra.Office;
using Strings = App.Resources.LocalizedStrings;

namespace Brividor.VelriTra.Office {
	public partial class OutlookSyncForm : Form {
		/// <summary>
		/// Runs one full pass: read the chosen date range and option radios, load both sides, build
		/// the contact and appointment operation lists, show the recap, then apply the confirmed
		/// operations to the database. Returns early, with the splash closed, when either date
		/// toggle has no recognised selection.
		/// </summary>
		private void synchronize() {
			errorProvider1.Clear();

			verifyDiaryNumber();
			SplashScreen.StatusText = "Attendere...";
			SplashScreen.StartSplashScreen(true, true, true, false);
			SplashScreen.AutoAdvanceProgress = 2;
			SplashScreen.ProgressOverflowToZero = true;

			// prepare sync dates
			switch ((FromDatePreset)fromDateToggle.SelectedIndex) {
				case FromDatePreset.Today: fromDate = DateTime.Now.Date; break;
				case FromDatePreset.Yesterday: fromDate = DateTime.Now.Date.Subtract(fromDatePresetYesterday); break;
				case FromDatePreset.FourDaysAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset4DaysAgo); break;
				case FromDatePreset.AWeekAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset1WeekAgo); break;
				case FromDatePreset.TwoWeeksAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset2WeeksAgo); break;
				case FromDatePreset.AMonthAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset1MonthAgo); break;
				case FromDatePreset.TwoMonthsAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset2MonthsAgo); break;
				case FromDatePreset.SixMonthsAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset6MonthsAgo); break;
				case FromDatePreset.OneYearAgo: fromDate = DateTime.Now.Date.Subtract(fromDatePreset1YearAgo); break;
				case FromDatePreset.CustomDate: fromDate = customFromDate; break;
				// Skipping the date range sets fromDate to MaxValue and turns syncDateRange off,
				// so no appointments are read or compared from either side; only contacts can
				// still be synchronized.
				case FromDatePreset.DontSynchronize: fromDate = DateTime.MaxValue; syncDateRange = false; break;
				default:
					errorProvider1.SetError(fromDateToggle, Strings.PleaseChooseDateString);
					SplashScreen.CloseForm(true);
					return;
			}
			switch ((ToDatePreset)toDateToggle.SelectedIndex) {
				case ToDatePreset.Tomorrow: toDate = DateTime.Now.Date.AddDays(1.0); break;
				case ToDatePreset.OneWeekFromNow: toDate = DateTime.Now.Date.AddDays(7.0); break;
				case ToDatePreset.TwoWeeksFromNow: toDate = DateTime.Now.Date.AddDays(14.0); break;
				case ToDatePreset.OneMonthFromNow: toDate = DateTime.Now.Date.AddMonths(1); break;
				case ToDatePreset.TwoMonthsFromNow: toDate = DateTime.Now.Date.AddMonths(2); break;
				case ToDatePreset.SixMonthsFromNow: toDate = DateTime.Now.Date.AddMonths(6); break;
				case ToDatePreset.OneYearFromNow: toDate = DateTime.Now.Date.AddYears(1); break;
				case ToDatePreset.CustomDate: toDate = customToDate; break;

				default:
					errorProvider1.SetError(toDateToggle, Strings.PleaseChooseDateString);
					SplashScreen.CloseForm(true);
					return;
			}

			// prepare sync flags
			if (syncDirectionToOutlookRadio.Checked) appointmentsDirection = TriState.Yes;
			else if (syncDirectionFromOutlookRadio.Checked) appointmentsDirection = TriState.No;
			else appointmentsDirection = TriState.Some;

			if (createAppointmentsRadio.Checked) appointmentsCreation = TriState.Yes;
			else if (dontCreateAppointmentsRadio.Checked) appointmentsCreation = TriState.No;
			else appointmentsCreation = TriState.Some;

			if (modifyAppointmentsRadio.Checked) appointmentsModification = TriState.Yes;
			else if (dontModifyAppointmentsRadio.Checked) appointmentsModification = TriState.No;
			else appointmentsModification = TriState.Some;

			if (deleteAppointmentsRadio.Checked) appointmentsDeletion = TriState.Yes;
			else if (dontDeleteAppointmentsRadio.Checked) appointmentsDeletion = TriState.No;
			else appointmentsDeletion = TriState.Some;

			// quit if nothing to do
			if (appointmentsDirection != TriState.Yes && syncDateRange == false) {
				MessageBox.Show(Strings.NothingToDoString);
				// and we're done
			} else {
				
				// Cleared before connecting so a failure part way through never leaves lists from
				// an earlier run in place.
				outlookAppointments = null;
				outlookContacts = null;

				try {
					// connect with outlook
					outlookApplication = new ApplicationClass();

					// get outlook appointments
					if (syncDateRange) outlookAppointments = getOutlookAppointments(fromDate, toDate);
					if (appointmentsDirection == TriState.Yes) outlookContacts = getOutlookContacts();
					else if (appointmentsDirection == TriState.Some) {
						// In the Some mode, only the contacts reached from the loaded appointments
						// are gathered; if no range is synced, outlookAppointments is still null
						// here.
						outlookContacts = getOutlookContacts(outlookAppointments);
					}
				} catch (Exception ex) {
					SplashScreen.CloseForm(true);
					MessageBox.Show(Strings.SyncFailedFromOutlookString);
					// The splash is closed and the user told before rethrowing, so no modal splash
					// stays open over the error.
					throw ex;
				}

				SplashScreen.StatusText = "Attendere...";
				// Start from empty lists so the comparison loops and progress maximums below work
				// when a side is not loaded.
				dbAppointments = new List<GenericAppointment>();
				dbContacts = new List<GenericContact>();
				try {
					if (syncDateRange) dbAppointments = wip.GetAppointmentsInRange(fromDate, toDate);
					// The No direction loads no database contacts, and the contact comparison
					// below is skipped for it.
					if (appointmentsDirection != TriState.No) {
						dbContacts = wip.GetAllContacts();
					}
				} catch (Exception ex) {
					SplashScreen.CloseForm(true);
					DialogResult mbr = MessageBox.Show(Strings.SyncFailedFromDoString);
					throw ex;
				}
				int dbContactMatchCounter = 0;

				// *** compare contact list ***
				SplashScreen.StatusText = Strings.ComparingPatientsString;
				SplashScreen.AutoAdvanceProgress = 0;
				SplashScreen.ProgressBarMaximum = dbContacts.Count;
				SplashScreen.Progress = 0;
				List<ContactSyncOperation> contactSync = new List<ContactSyncOperation>();
				if (appointmentsDirection != TriState.No) {
					// The counter advances only once here, not inside the loop, so the contact
					// progress bar stays at 1 while contacts are compared.
					SplashScreen.ProgressBarText = String.Format(Resources.OutlookSyncForm_syncButton_Click_____0___1_, dbContactMatchCounter++, dbContacts.Count);
					SplashScreen.Progress = dbContactMatchCounter;

					// loop through outlook contacts
					foreach (_ContactItem outlookContact in outlookContacts) {
						// A hash match pairs the two records; no match means the Outlook contact
						// is new to the database.
						GenericContact dbContact = findDbContactByHash(dbContacts, getContactHash(outlookContact));
						if (dbContact != null) {
							// if there's a match and we're syncing updates
							// to db, then record the match; if it's an exact
							// match, ignore it
							if (appointmentsModification != TriState.No && contactsDiffer(dbContact, outlookContact)) {
								ContactSyncOperation match = new ContactSyncOperation();
								match.dbContact = dbContact;
								match.outlookContact = outlookContact;
								match.type = SyncOperationType.Modify;
								contactSync.Add(match);
							}
						} else {
							if (appointmentsCreation != TriState.No) {
								// record a create operation
								ContactSyncOperation match = new ContactSyncOperation();
								match.dbContact = null;
								match.outlookContact = outlookContact;
								match.type = SyncOperationType.Create;
								contactSync.Add(match);
							}
						}
					}
					// and db contacts that haven't matched
					if (appointmentsDirection == TriState.Yes && appointmentsDeletion != TriState.No) {
						foreach (GenericContact dbContact in dbContacts) {
							// Unmatched database entries are found by their stored database ID,
							// not by hash, so a contact already known to Outlook is never proposed
							// for deletion just because its fields changed.
							_ContactItem outlookContact = findContactByDbID(outlookContacts, dbContact.ID);
							if (outlookContact == null) {
								ContactSyncOperation match = new ContactSyncOperation();
								match.dbContact = dbContact;
								match.outlookContact = null;
								match.type = SyncOperationType.Delete;
								contactSync.Add(match);
							}
						}
					}
				}

				// Reused as the appointment progress counter.
				dbContactMatchCounter = 0;

				// *** compare appointment list **
				SplashScreen.StatusText = Strings.ComparingAppointmentsString;
				SplashScreen.ProgressBarText = "";
				SplashScreen.Progress = 0;
				SplashScreen.ProgressBarMaximum = dbAppointments.Count;
				List<AppointmentSyncOperation> appointmentSync = new List<AppointmentSyncOperation>();
				if (syncDateRange) {
					// loop through outlook appointments
					foreach (_AppointmentItem outlookAppointment in outlookAppointments) {
						// Progress counts Outlook appointments against the number of database
						// appointments, so the text can read past its maximum when Outlook holds
						// more.
						SplashScreen.ProgressBarText = String.Format(Resources.OutlookSyncForm_syncButton_Click_____0___1_, dbContactMatchCounter++, dbAppointments.Count);
						SplashScreen.Progress = dbContactMatchCounter;

						GenericAppointment dbAppointment = findDbAppointmentByHash(dbAppointments, getAppointmentHash(outlookAppointment));
						if (dbAppointment != null) {
							// if there's a match and we're syncing updates
							// to db, then record the match; if it's an exact
							// match, ignore it
							if (appointmentsModification != TriState.No && appointmentsDiffer(dbAppointment, outlookAppointment)) {
								AppointmentSyncOperation match = new AppointmentSyncOperation();
								match.dbAppointment = dbAppointment;
								match.dbAppointmentSubject = expandAppointmentSubject(dbAppointment);
								match.dbAppointmentContact = getDbAppointmentContactString(dbAppointment);
								match.outlookAppointment = outlookAppointment;
								match.type = SyncOperationType.Modify;
								appointmentSync.Add(match);
							}
						} else {
							if (appointmentsCreation != TriState.No) {
								// record a create operation
								AppointmentSyncOperation match = new AppointmentSyncOperation();
								match.dbAppointment = null;
								match.outlookAppointment = outlookAppointment;
								match.type = SyncOperationType.Create;
								appointmentSync.Add(match);
							}
						}
					}
					// and db appointments that haven't matched
					if (appointmentsDeletion != TriState.No) {
						foreach (GenericAppointment dbAppointment in dbAppointments) {
							_AppointmentItem outlookAppointment = findAppointmentByDbID(outlookAppointments, dbAppointment.ID);
							if (outlookAppointment == null) {
								AppointmentSyncOperation match = new AppointmentSyncOperation();
								match.dbAppointment = dbAppointment;
								match.outlookAppointment = null;
								match.type = SyncOperationType.Delete;
								appointmentSync.Add(match);
							}
						}
					}
				}
				
				// *** we're done; let the user check it out ***
				verifyDiaryNumber();
				SplashScreen.ProgressBarText = "";
				SplashScreen.Progress = 0;
				// The splash is closed only after the recap is built and before it is shown
				// modally, so the two never overlap on screen.
				OutlookRecapDialog unb = new OutlookRecapDialog(appointmentSync, contactSync, false);
				SplashScreen.CloseForm(true);

				// Nothing is written unless the recap is confirmed. Contacts are applied before
				// appointments, so contacts created here exist in the database by the time
				// appointments are processed.
				if (unb.ShowDialog() == DialogResult.OK) {

					// *** CONTACTS ***
					foreach (ContactSyncOperation match in contactSync) {
						switch (match.type) {
							case SyncOperationType.Create:
								string contactName = match.outlookContact.LastName + ", " + match.outlookContact.FirstName;
								// In the Some mode each operation is confirmed one by one;
								// answering No skips only that item.
								if (appointmentsCreation == TriState.Some) {
									if (MessageBox.Show(contactName, Strings.AskCreateContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								// A failure on one item is reported and the loop goes on with the
								// rest, so one bad record does not stop the run.
								try {
									createContactInDatabase(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileCreatingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Modify:
								contactName = match.outlookContact.LastName + ", " + match.outlookContact.FirstName;
								if (appointmentsModification == TriState.Some) {
									if (MessageBox.Show(contactName, Strings.AskModifyContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									modifyContactInDatabase(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileModifyingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Delete:
								// Delete operations carry no Outlook item, so the name shown comes
								// from the database record.
								contactName = match.dbContact.Surname + ", " + match.dbContact.Name;
								if (appointmentsDeletion == TriState.Some) {
									if (MessageBox.Show(contactName, Strings.AskDeleteContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									deleteContactInDatabase(match);
								} catch (Exception ex) {
									MessageBox.Show(Strings.ErrorWhileDeletingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
						}
					}


					// *** APPOINTMENTS ***
					verifyDiaryNumber();
					foreach (AppointmentSyncOperation match in appointmentSync) {
						switch (match.type) {
							case SyncOperationType.Create:
								string appointmentName = match.outlookAppointment.Start.ToShortDateString() + ", " + match.outlookAppointment.Subject;
								if (appointmentsCreation == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskCreateAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									createAppointmentInDatabase(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileCreatingAppointmentString + appointmentName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Modify:
								appointmentName = match.outlookAppointment.Start.ToShortDateString() + ", " + match.outlookAppointment.Subject;
								if (appointmentsModification == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskModifyAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									modifyAppointmentInDatabase(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileModifyingAppointmentString + appointmentName + ":\r\n" + ex.Message);

								}
								break;
							case SyncOperationType.Delete:
								// Same as for contacts: a delete has only the database appointment
								// to name.
								appointmentName = match.dbAppointment.DateTime.ToShortDateString() + ", " + match.dbAppointment.Subject;
								if (appointmentsDeletion == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskDeleteAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									deleteAppointmentInDatabase(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileDeletingAppointmentString + appointmentName + ":\r\n" + ex.Message);
								}
								break;
						}
					}
				}
				// cleanup
				unb.Dispose();
				verifyDiaryNumber();
				SplashScreen.CloseForm(true);
			}
		}
		/// <summary>
		/// The item is dropped from the cached list before being deleted in Outlook; a failed
		/// removal is ignored so the Outlook delete still happens.
		/// </summary>
		private void deleteAppointmentInOutlook(AppointmentSyncOperation match) {
			try {
				outlookAppointments.Remove(match.outlookAppointment);
			} catch { }
			match.outlookAppointment.Delete();
		}
		private void createAppointmentInOutlook(AppointmentSyncOperation match) {
			// New items go into the default calendar folder of the current session.
			MAPIFolder f = (MAPIFolder)outlookApplication.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
			_AppointmentItem app = (_AppointmentItem)f.Items.Add(OlItemType.olAppointmentItem);
			app.Start = match.dbAppointment.DateTime;
			app.Duration = match.dbAppointment.DurationMinutes;
			app.Subject = expandAppointmentSubject(match.dbAppointment);
			app.Location = match.dbAppointment.Location;
			app.Body = match.dbAppointment.Body;

			// Links are added only when contacts were loaded; with direction No, outlookContacts
			// was never filled.
			if (appointmentsDirection != TriState.No) {
				if (match.dbAppointment.ContactIDs.Count > 0) {
					foreach (int contactId in match.dbAppointment.ContactIDs) {
						try {
							// A contact ID with no Outlook contact reaches Links.Add and is
							// reported per contact; the appointment is still created.
							_ContactItem cont = findContactByDbID(outlookContacts, contactId);
							Link l = app.Links.Add(cont);
						} catch (Exception ex) {
							DialogResult mbr = MessageBox.Show(Strings.ErrorWhileLinkingAppToContactString + ex.Message);
						}
					}
				}
			}
			// The database ID is stored on the Outlook item so later runs can pair it by ID for
			// the deletion check.
			setCustomProperty(app, Resources.OutlookSyncForm_createAppointmentInOutlook, match.dbAppointment.ID);
			foreach (KeyValuePair<string, object> customProperty in match.dbAppointment.CustomProperties) {
				setCustomProperty(app, customProperty.Key, customProperty.Value);
			}


			// Kept in the cached list so later ID lookups in this run find the new item.
			outlookAppointments.Add(app);
		}

		/// <summary>
		/// Overwrites every synced field from the database record; links are added again for each
		/// contact ID, with existing links left as they are.
		/// </summary>
		private void modifyAppointmentInOutlook(AppointmentSyncOperation match) {
			_AppointmentItem app = match.outlookAppointment;

			app.Start = match.dbAppointment.DateTime;
			app.Duration = match.dbAppointment.DurationMinutes;
			app.Subject = expandAppointmentSubject(match.dbAppointment);
			app.Location = match.dbAppointment.Location;
			app.Body = match.dbAppointment.Body;
			
			if (appointmentsDirection != TriState.No) {
				if (match.dbAppointment.ContactIDs.Count > 0) {
					foreach (int contactId in match.dbAppointment.ContactIDs) {
						try {
							_ContactItem cont = findContactByDbID(outlookContacts, contactId);
							Link l = app.Links.Add(cont);
						} catch (Exception ex) {
							DialogResult mbr = MessageBox.Show(Strings.ErrorWhileLinkingAppToContactString + ex.Message);
						}
					}
				}
			}

			// add dbID
			setCustomProperty(app, Resources.OutlookSyncForm_createAppointmentInOutlook, match.dbAppointment.ID);
			foreach (KeyValuePair<string, object> customProperty in match.dbAppointment.CustomProperties) {
				setCustomProperty(app, customProperty.Key, customProperty.Value);
			}
			
		}
	}
}
