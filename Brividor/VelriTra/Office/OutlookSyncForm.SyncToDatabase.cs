/*
 * Compares Outlook with the practice database and applies the differences the user approves.
 * synchronize turns the form's date combos and radio buttons into a date range and three
 * Yes/No/Some choices for create, modify and delete. It then loads Outlook items and database
 * records, pairs them by the database ID kept on each Outlook item, and builds contact and
 * appointment operation lists. The recap dialog shows these lists, and on OK each operation is
 * carried out. The three Outlook-side helpers use the same shared fields (outlookApplication,
 * _outlookAppointments, _outlookContacts) and keep the cached appointment list in step with the
 * calendar.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Exception = System.Exception;

using Brividor.VelriTra;
using Brividor.VelriTra.Office;
using Brividor.CommonElleliaHelpers;

namespace Brividor.VelriTra.Office {
	using Strings = App.Resources.LocalizedStrings;

	public partial class OutlookSyncForm : Form {
		/// <summary>
		/// Stops at the first step that fails. An invalid combo choice returns before any
		/// connection is made. A read failure from Outlook or the database closes the splash, shows
		/// a message and rethrows to the caller. Failures while applying single operations are only
		/// reported, and the loop moves on to the next one.
		/// </summary>
		private void synchronize() {
			errorProvider1.Clear();

			PurgeOutlookCache();
			SplashScreen.StatusText = "Attendere...";
			SplashScreen.StartSplashScreen(true, true, true, false);
			SplashScreen.AutoAdvanceProgress = 2;
			SplashScreen.ProgressOverflowToZero = true;

			// prepare sync dates; each pass syncs its range unless its from-date combo says not to
			syncDateRange = true;
			// The combo's SelectedIndex is cast straight to the enum, so the list order must match
			// the enum order. No selection (-1) or an unknown index reaches default, which marks
			// the combo and returns. Example: Yesterday gives today's midnight minus
			// HelperTimespan1Day.
			switch ((FromDatePreset)cbOuDateFrom.SelectedIndex) {
				case FromDatePreset.Today: _syncFromDate = DateTime.Now.Date; break;
				case FromDatePreset.Yesterday: _syncFromDate = DateTime.Now.Date.Subtract(HelperTimespan1Day); break;
				case FromDatePreset.FourDaysAgo: _syncFromDate = DateTime.Now.Date.Subtract(MinTimeSpan); break;
				case FromDatePreset.AWeekAgo: _syncFromDate = DateTime.Now.Date.Subtract(OneWeekTimeSpan); break;
				case FromDatePreset.TwoWeeksAgo: _syncFromDate = DateTime.Now.Date.Subtract(TwoWeeksTimeSpan); break;
				case FromDatePreset.AMonthAgo: _syncFromDate = DateTime.Now.Date.Subtract(OneMonthTimeSpan); break;
				case FromDatePreset.TwoMonthsAgo: _syncFromDate = DateTime.Now.Date.Subtract(OneHalfMonthTimeSpan); break;
				case FromDatePreset.SixMonthsAgo: _syncFromDate = DateTime.Now.Date.Subtract(HalfYearTimeSpan); break;
				case FromDatePreset.OneYearAgo: _syncFromDate = DateTime.Now.Date.Subtract(YearTimeSpan); break;
				case FromDatePreset.CustomDate: _syncFromDate = _customFromDate; break;
				// MaxValue turns off the appointment pass. The to-date combo below must still hold
				// a valid choice, or the method returns even though the range would not be used.
				case FromDatePreset.DontSynchronize: _syncFromDate = DateTime.MaxValue; syncDateRange = false; break;
				default:
					errorProvider1.SetError(cbOuDateFrom, Strings.PleaseChooseDateString);
					SplashScreen.CloseForm(true);
					return;
			}
			// There is no "don't synchronize" preset here; every valid choice is counted from
			// today's midnight. AddMonths clamps the day, so on 31 January OneMonthFromNow gives
			// the last day of February.
			switch ((ToDatePreset)cbOuDateTo.SelectedIndex) {
				case ToDatePreset.Tomorrow: _syncToDate = DateTime.Now.Date.AddDays(1.0); break;
				case ToDatePreset.OneWeekFromNow: _syncToDate = DateTime.Now.Date.AddDays(7.0); break;
				case ToDatePreset.TwoWeeksFromNow: _syncToDate = DateTime.Now.Date.AddDays(14.0); break;
				case ToDatePreset.OneMonthFromNow: _syncToDate = DateTime.Now.Date.AddMonths(1); break;
				case ToDatePreset.TwoMonthsFromNow: _syncToDate = DateTime.Now.Date.AddMonths(2); break;
				case ToDatePreset.SixMonthsFromNow: _syncToDate = DateTime.Now.Date.AddMonths(6); break;
				case ToDatePreset.OneYearFromNow: _syncToDate = DateTime.Now.Date.AddYears(1); break;
				case ToDatePreset.CustomDate: _syncToDate = _customToDate; break;

				default:
					errorProvider1.SetError(cbOuDateTo, Strings.PleaseChooseDateString);
					SplashScreen.CloseForm(true);
					return;
			}

			// prepare sync flags
			if (rbOuSyncContactsYes.Checked) _contactsToSync = TriState.Yes;
			else if (rbOuSyncContactsNo.Checked) _contactsToSync = TriState.No;
			else _contactsToSync = TriState.Some;

			// Each choice has three states. Yes records the operation and applies it without
			// asking. No never records it. Some records it and asks for confirmation per item
			// while applying.
			if (rbOuHowCreateYesDb.Checked) _howCreate = TriState.Yes;
			else if (rbOuHowCreateNoDb.Checked) _howCreate = TriState.No;
			else _howCreate = TriState.Some;

			if (rbOuHowModifyYesDb.Checked) _howModify = TriState.Yes;
			else if (rbOuHowModifyNoDb.Checked) _howModify = TriState.No;
			else _howModify = TriState.Some;

			if (rbOuHowDeleteYesDb.Checked) _howDelete = TriState.Yes;
			else if (rbOuHowDeleteNoDb.Checked) _howDelete = TriState.No;
			else _howDelete = TriState.Some;

			// quit if nothing to do
			if (_contactsToSync != TriState.Yes && syncDateRange == false) {
				// Contacts set to Some with no date range also end here, because Some collects
				// contacts from the fetched appointments and there would be none.
				MessageBox.Show(Strings.NothingToDoString);
				// and we're done
			} else {
				
				// Cleared so that lists from an earlier run are never reused. A pass that is
				// turned off leaves its list null.
				_outlookAppointments = null;
				_outlookContacts = null;

				try {
					// connect with outlook
					outlookApplication = new ApplicationClass();

					// get outlook appointments
					if (syncDateRange) _outlookAppointments = GetOutlookAppointments(_syncFromDate, _syncToDate);
					if (_contactsToSync == TriState.Yes) _outlookContacts = GetOutlookContacts();
					else if (_contactsToSync == TriState.Some) {
						// Under Some, only contacts found through the appointments just fetched
						// are loaded, so the appointments must be fetched first.
						_outlookContacts = GetOutlookContacts(_outlookAppointments);
					}
				} catch (Exception ex) {
					SplashScreen.CloseForm(true);
					MessageBox.Show(Strings.SyncFailedFromOutlookString);
					throw ex;
				}

				SplashScreen.StatusText = "Attendere...";
				// Empty defaults let the Count reads below work when a pass is turned off.
				_dbOrganizerAppointments = new List<GenericAppointment>();
				_dbOrganizerContacts = new List<GenericContact>();
				try {
					if (syncDateRange) _dbOrganizerAppointments = _dbConnectionToUse.GetAppointmentsInRange(_syncFromDate, _syncToDate);
					// Some also loads every database contact, because any Outlook contact may
					// match any database record.
					if (_contactsToSync != TriState.No) {
						_dbOrganizerContacts = _dbConnectionToUse.GetAllContacts();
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
				SplashScreen.ProgressBarMaximum = _dbOrganizerContacts.Count;
				SplashScreen.Progress = 0;
				List<ContactSyncOperation> contactSync = new List<ContactSyncOperation>();
				// When contacts are set to No, contactSync stays empty and no contact operation is
				// applied.
				if (_contactsToSync != TriState.No) {
					SplashScreen.ProgressBarText = String.Format("{0} di {1}", dbContactMatchCounter++, _dbOrganizerContacts.Count);
					SplashScreen.Progress = dbContactMatchCounter;

					// loop through outlook contacts
					foreach (_ContactItem outlookContact in _outlookContacts) {
						// The database ID stored on the Outlook contact pairs the two records; no
						// match means the Outlook contact is new to the database.
						GenericContact dbContact = GetStoreContactByID(_dbOrganizerContacts, GetOutlookContactID(outlookContact));
						// A null result means no database record has the ID stored on this Outlook
						// contact, so the contact is treated as new.
						if (dbContact != null) {
							// if there's a match and we're syncing updates
							// to db, then record the match; if it's an exact
							// match, ignore it
							if (_howModify != TriState.No && IsDifferent(dbContact, outlookContact)) {
								ContactSyncOperation match = new ContactSyncOperation();
								match.dbContact = dbContact;
								match.outlookContact = outlookContact;
								match.type = SyncOperationType.Modify;
								contactSync.Add(match);
							}
						} else {
							// Create operations carry no database record. The record is built from
							// outlookContact when the operation is applied.
							if (_howCreate != TriState.No) {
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
					if (_contactsToSync == TriState.Yes && _howDelete != TriState.No) {
						// Deletions are proposed only under Yes, where the Outlook contact list
						// comes from the full fetch and not from the appointment-based one used by
						// Some.
						foreach (GenericContact dbContact in _dbOrganizerContacts) {
							// Unmatched database entries are found by their stored database ID,
							// so a contact already known to Outlook is never proposed
							// for deletion just because its fields changed.
							_ContactItem outlookContact = getOutlookContactByID(_outlookContacts, dbContact.ID);
							// Null means no loaded Outlook contact carries this database ID, so
							// the record is proposed for deletion.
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

				// Reused as the progress counter for the appointment pass.
				dbContactMatchCounter = 0;

				// *** compare appointment list **
				SplashScreen.StatusText = Strings.ComparingAppointmentsString;
				SplashScreen.ProgressBarText = "";
				SplashScreen.Progress = 0;
				SplashScreen.ProgressBarMaximum = _dbOrganizerAppointments.Count;
				List<AppointmentSyncOperation> appointmentSync = new List<AppointmentSyncOperation>();
				if (syncDateRange) {
					// loop through outlook appointments
					foreach (_AppointmentItem outlookAppointment in _outlookAppointments) {
						SplashScreen.ProgressBarText = String.Format("{0} di {1}", dbContactMatchCounter++, _dbOrganizerAppointments.Count);
						SplashScreen.Progress = dbContactMatchCounter;

						// Pairing works as for contacts. Both lists cover the same from/to range,
						// so an item missing on one side is a create or a delete candidate.
						GenericAppointment dbAppointment = GetStoreAppointmentByID(_dbOrganizerAppointments, GetOutlookAppointmentID(outlookAppointment));
						if (dbAppointment != null) {
							// if there's a match and we're syncing updates
							// to db, then record the match; if it's an exact
							// match, ignore it
							if (_howModify != TriState.No && IsDifferent(dbAppointment, outlookAppointment)) {
								AppointmentSyncOperation match = new AppointmentSyncOperation();
								match.dbAppointment = dbAppointment;
								// Modify operations also hold the database record's extended
								// subject and contact text, built by the same helper that
								// createAppointmentInOutlook uses for the Outlook subject.
								match.dbAppointmentSubject = GetAppointmentSubjectExtended(dbAppointment);
								match.dbAppointmentContact = GetAppointmentContactString(dbAppointment);
								match.outlookAppointment = outlookAppointment;
								match.type = SyncOperationType.Modify;
								appointmentSync.Add(match);
							}
						} else {
							if (_howCreate != TriState.No) {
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
					if (_howDelete != TriState.No) {
						// Unlike contacts, appointment deletions are proposed under both Yes and
						// Some. Each database appointment in the range that has no Outlook
						// counterpart becomes a Delete.
						foreach (GenericAppointment dbAppointment in _dbOrganizerAppointments) {
							_AppointmentItem outlookAppointment = getOutlookAppointmentByID(_outlookAppointments, dbAppointment.ID);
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
				PurgeOutlookCache();
				SplashScreen.ProgressBarText = "";
				SplashScreen.Progress = 0;
				// The dialog is built from both operation lists before the splash closes. Its
				// result decides whether any operation runs.
				OutlookRecapDialog recapDialog = new OutlookRecapDialog(appointmentSync, contactSync, false);
				SplashScreen.CloseForm(true);

				// Any result other than OK applies nothing, but the dispose and purge cleanup
				// below still runs.
				if (recapDialog.ShowDialog() == DialogResult.OK) {

					// *** CONTACTS ***
					foreach (ContactSyncOperation match in contactSync) {
						switch (match.type) {
							case SyncOperationType.Create:
								// For Create and Modify the label comes from the Outlook side,
								// because dbContact is null for Create.
								string contactName = match.outlookContact.LastName + ", " + match.outlookContact.FirstName;
								if (_howCreate == TriState.Some) {
									// Answering No breaks out of the switch, which skips only this
									// one operation.
									if (MessageBox.Show(contactName, Strings.AskCreateContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								// A failure is shown with the contact's name and the loop
								// continues. Operations already applied stay applied.
								try {
									AddDatabaseContact(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileCreatingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Modify:
								contactName = match.outlookContact.LastName + ", " + match.outlookContact.FirstName;
								if (_howModify == TriState.Some) {
									if (MessageBox.Show(contactName, Strings.AskModifyContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									ModifyDatabaseContact(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileModifyingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Delete:
								// Delete operations have no Outlook contact, so the label is built
								// from the database record.
								contactName = match.dbContact.Surname + ", " + match.dbContact.Name;
								if (_howDelete == TriState.Some) {
									if (MessageBox.Show(contactName, Strings.AskDeleteContactInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									DeleteDatabaseContact(match);
								} catch (Exception ex) {
									MessageBox.Show(Strings.ErrorWhileDeletingContactString + contactName + ":\r\n" + ex.Message);
								}
								break;
						}
					}


					// *** APPOINTMENTS ***
					PurgeOutlookCache();
					foreach (AppointmentSyncOperation match in appointmentSync) {
						switch (match.type) {
							case SyncOperationType.Create:
								// The label is the start date plus the subject, for example
								// "03/05/2024, Visita" in the short date format of the current
								// culture.
								string appointmentName = match.outlookAppointment.Start.ToShortDateString() + ", " + match.outlookAppointment.Subject;
								if (_howCreate == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskCreateAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									AddAppointment(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileCreatingAppointmentString + appointmentName + ":\r\n" + ex.Message);
								}
								break;
							case SyncOperationType.Modify:
								appointmentName = match.outlookAppointment.Start.ToShortDateString() + ", " + match.outlookAppointment.Subject;
								if (_howModify == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskModifyAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									ModifyAppointment(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileModifyingAppointmentString + appointmentName + ":\r\n" + ex.Message);

								}
								break;
							case SyncOperationType.Delete:
								// outlookAppointment is null for Delete, so the date and subject
								// come from the database record.
								appointmentName = match.dbAppointment.DateTime.ToShortDateString() + ", " + match.dbAppointment.Subject;
								if (_howDelete == TriState.Some) {
									if (MessageBox.Show(appointmentName, Strings.AskDeleteAppointmentInDoString, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) break;
								}
								try {
									DeleteAppointment(match);
								} catch (Exception ex) {
									DialogResult mbr = MessageBox.Show(Strings.ErrorWhileDeletingAppointmentString + appointmentName + ":\r\n" + ex.Message);
								}
								break;
						}
					}
				}
				// cleanup
				recapDialog.Dispose();
				// The splash is closed again here, as the last step of every run that got past the
				// "nothing to do" check.
				PurgeOutlookCache();
				SplashScreen.CloseForm(true);
			}
		}
		/// <summary>
		/// Drops the item from the cached list, ignoring any error from Remove, such as a null
		/// list, and then deletes it in Outlook. match.outlookAppointment must not be null.
		/// </summary>
		private void deleteAppointmentInOutlook(AppointmentSyncOperation match) {
			try {
				_outlookAppointments.Remove(match.outlookAppointment);
			} catch { }
			// Runs even when Remove failed, so the calendar item is deleted in any case.
			match.outlookAppointment.Delete();
		}
		/// <summary>
		/// Creates a new item in the session's default calendar folder, so outlookApplication must
		/// already be connected. Duration is taken from the record in minutes, as DurationMinutes
		/// states.
		/// </summary>
		private void createAppointmentInOutlook(AppointmentSyncOperation match) {
			MAPIFolder f = (MAPIFolder)outlookApplication.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
			_AppointmentItem app = (_AppointmentItem)f.Items.Add(OlItemType.olAppointmentItem);
			app.Start = match.dbAppointment.DateTime;
			app.Duration = match.dbAppointment.DurationMinutes;
			app.Subject = GetAppointmentSubjectExtended(match.dbAppointment);
			app.Location = match.dbAppointment.Location;
			app.Body = match.dbAppointment.Body;

			// Contacts are linked only when contacts are synced, since _outlookContacts is null
			// otherwise. Each failed link, for example a contact ID missing from the loaded list,
			// is reported on its own and the other links are still tried.
			if (_contactsToSync != TriState.No) {
				if (match.dbAppointment.ContactIDs.Count > 0) {
					foreach (int contactId in match.dbAppointment.ContactIDs) {
						try {
							_ContactItem cont = getOutlookContactByID(_outlookContacts, contactId);
							Link l = app.Links.Add(cont);
						} catch (Exception ex) {
							DialogResult mbr = MessageBox.Show(Strings.ErrorWhileLinkingAppToContactString + ex.Message);
						}
					}
				}
			}
			// Stores the database ID under Definition.ITEMIDUDA and then copies every custom
			// property of the record, each with its own key.
			SetOutlookAppointmentUDA(app, Definition.ITEMIDUDA, match.dbAppointment.ID);
			foreach (KeyValuePair<string, object> customProperty in match.dbAppointment.CustomProperties) {
				SetOutlookAppointmentUDA(app, customProperty.Key, customProperty.Value);
			}


			// Adding the item to the cache lets later lookups in the same run find it.
			_outlookAppointments.Add(app);
		}

		/// <summary>
		/// Overwrites the paired Outlook item's fields with the database values, in the same order
		/// as createAppointmentInOutlook. The contact links are only added to the links the item
		/// already has.
		/// </summary>
		private void modifyAppointmentInOutlook(AppointmentSyncOperation match) {
			_AppointmentItem app = match.outlookAppointment;

			app.Start = match.dbAppointment.DateTime;
			app.Duration = match.dbAppointment.DurationMinutes;
			app.Subject = GetAppointmentSubjectExtended(match.dbAppointment);
			app.Location = match.dbAppointment.Location;
			app.Body = match.dbAppointment.Body;
			
			if (_contactsToSync != TriState.No) {
				if (match.dbAppointment.ContactIDs.Count > 0) {
					foreach (int contactId in match.dbAppointment.ContactIDs) {
						try {
							_ContactItem cont = getOutlookContactByID(_outlookContacts, contactId);
							Link l = app.Links.Add(cont);
						} catch (Exception ex) {
							DialogResult mbr = MessageBox.Show(Strings.ErrorWhileLinkingAppToContactString + ex.Message);
						}
					}
				}
			}

			// add dbID
			SetOutlookAppointmentUDA(app, Definition.ITEMIDUDA, match.dbAppointment.ID);
			// Every custom property of the record is written again, so values changed in Outlook
			// are replaced by the database values.
			foreach (KeyValuePair<string, object> customProperty in match.dbAppointment.CustomProperties) {
				SetOutlookAppointmentUDA(app, customProperty.Key, customProperty.Value);
			}
			
		}
	}
}
