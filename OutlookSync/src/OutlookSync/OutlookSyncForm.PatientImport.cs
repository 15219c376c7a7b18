/*
 * Copies Outlook contact data into patient records and back, resolves the Outlook folders used for
 * syncing, and decides whether an appointment differs from its Outlook item. Import builds a new
 * patient from a contact, asks the database to create it, then writes the patient ID into a
 * numeric user property on the contact. Update later reads that same property by name and reuses
 * the patient held in the sync entry. Import, update and remove all keep the form's patients list
 * and the client database in step. Folder lookups and the appointment comparison use the form's
 * syncOptions, outlookApp and contactLinkSetting.
 */
using Microsoft.Office.Interop.Outlook;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Brividor.DrugsAndRecipes;

namespace OutlookSync
{
	public partial class OutlookSyncForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a new Patient from the entry's contact, checks and completes its names, creates
		/// it in the client database, then links the contact to the patient ID. Each early return
		/// leaves both the database and the contact untouched.
		/// </summary>
		private void ImportContactAsPatient(ContactSyncEntry entry)
		{
			Microsoft.Office.Interop.Outlook._ContactItem contact = entry.Contact;
			Brividor.ClientClassLibrary.Patient oPatient = new Brividor.ClientClassLibrary.Patient();
			oPatient.Surname = contact.LastName;
			oPatient.Name = contact.FirstName;
			// Name fallback: a contact with LastName empty and FirstName "Anna" gets Surname
			// "Anna" and a placeholder first name, and the user is asked to confirm. If both names
			// are empty, FileAs becomes the surname.
			if (string.IsNullOrEmpty(oPatient.Surname))
			{
				if (string.IsNullOrEmpty(oPatient.Name))
				{
					oPatient.Surname = contact.FileAs;
				}
				else
				{
					oPatient.Surname = oPatient.Name;
				} //if
				oPatient.Name = ResourceStrings2.GetString(18214);
				// Still empty after the FileAs fallback means there is no usable name, so the user
				// is told and nothing is created.
				if (string.IsNullOrEmpty(oPatient.Surname))
				{
					DialogResult res = MessageBox.Show(this, ResourceStrings2.GetString(47138));
					return;
				}
				else
				{
					// Shows the contact's original last and first names beside the substituted
					// ones; answering No cancels the import.
					if (DialogResult.No == MessageBox.Show(this, string.Format(ResourceStrings.InvalidNameString, new object[] {contact.LastName, 
						contact.FirstName, oPatient.Surname, oPatient.Name}), ResourceStrings.InvalidNameString2, 
						MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
					{
						return;
					} //if
				} //if
			} //if
			if (string.IsNullOrEmpty(oPatient.Name))
			{
				oPatient.Name = ResourceStrings2.GetString(18214);
			} //if
			// Both names must begin with a letter. Surname cannot be empty here, because the empty
			// case returned above; Name was given the placeholder just before.
			if (!char.IsLetter(oPatient.Surname[0]) || !char.IsLetter(oPatient.Name[0]))
			{
				DialogResult res = MessageBox.Show(ResourceStrings.InvalidNameString2 + oPatient.Surname + ResourceStrings2.GetString(2168) + oPatient.Name);
				return;
			} //if
			if (syncOptions.useOutlookHomeAddress)
			{
				oPatient.Address = contact.HomeAddressStreet;
				oPatient.PostalCode = contact.HomeAddressPostalCode;
				oPatient.City = contact.HomeAddressCity;
				oPatient.Province = contact.HomeAddressState;
			}
			else
			{
				oPatient.Address = contact.BusinessAddressStreet;
				oPatient.PostalCode = contact.BusinessAddressPostalCode;
				oPatient.City = contact.BusinessAddressCity;
				oPatient.Province = contact.BusinessAddressState;
			} //if
			// The chosen address set is replaced only when it has neither a city nor a street. The
			// business, then home, then other address is taken, whichever first has a city.
			if (string.IsNullOrEmpty(oPatient.City))
			{
				if (string.IsNullOrEmpty(oPatient.Address))
				{
					if (!string.IsNullOrEmpty(contact.BusinessAddressCity))
					{
						oPatient.Address = contact.BusinessAddressStreet;
						oPatient.PostalCode = contact.BusinessAddressPostalCode;
						oPatient.City = contact.BusinessAddressCity;
						oPatient.Province = contact.BusinessAddressState;
					}
					else
					{
						if (!string.IsNullOrEmpty(contact.HomeAddressCity))
						{
							oPatient.Address = contact.HomeAddressStreet;
							oPatient.PostalCode = contact.HomeAddressPostalCode;
							oPatient.City = contact.HomeAddressCity;
							oPatient.Province = contact.HomeAddressState;
						}
						else
						{
							if (!string.IsNullOrEmpty(contact.OtherAddressCity))
							{
								oPatient.Address = contact.OtherAddressStreet;
								oPatient.PostalCode = contact.OtherAddressPostalCode;
								oPatient.City = contact.OtherAddressCity;
								oPatient.Province = contact.OtherAddressState;
							} //if
						} //if
					} //if
				} //if
			} //if
			oPatient.BirthDate = contact.Birthday;
			oPatient.Email = contact.Email1Address;
			// Any Outlook gender other than these three leaves Gender as the new Patient has it.
			if (contact.Gender == OlGender.olMale)
			{
				oPatient.Gender = Gender.Male;
			}
			else
			{
				if (contact.Gender == OlGender.olFemale)
				{
					oPatient.Gender = Gender.Female;
				}
				else
				{
					if (contact.Gender == OlGender.olUnspecified)
					{
						oPatient.Gender = Gender.Unspecified;
					} //if
				} //if
			} //if
			// Numbers longer than 30 characters keep only their first 30, e.g. a 35-character
			// number loses its last 5. A null number leaves the field unset.
			if (contact.MobileTelephoneNumber != null)
			{
				if (contact.MobileTelephoneNumber.Length <= 30)
				{
					oPatient.MobileNumber = contact.MobileTelephoneNumber;
				}
				else
				{
					oPatient.MobileNumber = contact.MobileTelephoneNumber.Remove(30);
				} //if
			} //if
			if (contact.BusinessTelephoneNumber != null)
			{
				if (contact.BusinessTelephoneNumber.Length <= 30)
				{
					oPatient.OfficeNumber = contact.BusinessTelephoneNumber;
				}
				else
				{
					oPatient.OfficeNumber = contact.BusinessTelephoneNumber.Remove(30);
				} //if
			} //if
			if (contact.HomeTelephoneNumber != null)
			{
				if (contact.HomeTelephoneNumber.Length <= 30)
				{
					oPatient.PhoneNumber = contact.HomeTelephoneNumber;
				}
				else
				{
					oPatient.PhoneNumber = contact.HomeTelephoneNumber.Remove(30);
				} //if
			} //if
			oPatient.Profession = contact.Profession;
			oPatient.Category = contact.Categories;
			oPatient.BillingAddress = contact.BillingInformation;
			oPatient.Profile = contact.Body;
			// Gender auto-detection is turned off only around the create call so the gender mapped
			// above is kept, and the previous setting is restored right after.
			bool bSavedAutoDect = dataContext.ClientListing.Options.AutoDetectPatientGender;
			dataContext.ClientListing.Options.AutoDetectPatientGender = false;
			//autodetection for gender may be false sometimes, so we disable it for this operation.
			bool bCreated = dataContext.ClientListing.ClientDB.CreateNewClientSynchronous(oPatient, false, false);
			dataContext.ClientListing.Options.AutoDetectPatientGender = bSavedAutoDect;
			// False with an ID is the existing patient that the user chose instead: the contact is linked to it.
			if (!bCreated && oPatient.ID == 0) return;
			// Only created or linked patients reach this point, so the list gets no entry for a
			// cancelled import.
			patients.Add(oPatient);
			// The contact gets back the names as they were finally stored, including any
			// placeholder or substitution.
			contact.LastName = oPatient.Surname;
			contact.FirstName = oPatient.Name;
			contact.Birthday = oPatient.BirthDate;
			// Adds the numeric user property that UpdatePatientFromContact later reads by the same
			// resource name; Save makes the link persist in Outlook.
			contact.UserProperties.Add(ResourceStrings2.GetString(47095), OlUserPropertyType.olNumber, null, null).Value = oPatient.ID;
			contact.Save();
		} //ImportContactAsPatient
		
		/// <summary>
		/// Overwrites the entry's linked patient with the contact's current data and saves it.
		/// Unlike import, it asks nothing, only fills empty names with the placeholder, and copies
		/// neither category nor billing information.
		/// </summary>
		private void UpdatePatientFromContact(ContactSyncEntry entry)
		{
			Microsoft.Office.Interop.Outlook._ContactItem contact = entry.Contact;
			Brividor.ClientClassLibrary.Patient oPatient = entry.SyncPatient;
			oPatient.Surname = contact.LastName;
			oPatient.Name = contact.FirstName;
			if (string.IsNullOrEmpty(oPatient.Name))
			{
				oPatient.Name = ResourceStrings2.GetString(18214);
			} //if
			if (string.IsNullOrEmpty(oPatient.Surname))
			{
				oPatient.Surname = ResourceStrings2.GetString(18214);
			} //if
			// No fallback to another address here: an empty chosen address set clears the
			// patient's address.
			if (syncOptions.useOutlookHomeAddress)
			{
				oPatient.Address = contact.HomeAddressStreet;
				oPatient.PostalCode = contact.HomeAddressPostalCode;
				oPatient.City = contact.HomeAddressCity;
				oPatient.Province = contact.HomeAddressState;
			}
			else
			{
				oPatient.Address = contact.BusinessAddressStreet;
				oPatient.PostalCode = contact.BusinessAddressPostalCode;
				oPatient.City = contact.BusinessAddressCity;
				oPatient.Province = contact.BusinessAddressState;
			} //if
			oPatient.BirthDate = contact.Birthday;
			oPatient.Email = contact.Email1Address;
			// Gender values outside these three keep the patient's previous gender.
			if (contact.Gender == OlGender.olMale)
			{
				oPatient.Gender = Gender.Male;
			}
			else
			{
				if (contact.Gender == OlGender.olFemale)
				{
					oPatient.Gender = Gender.Female;
				}
				else
				{
					if (contact.Gender == OlGender.olUnspecified)
					{
						oPatient.Gender = Gender.Unspecified;
					} //if
				} //if
			} //if
			if (contact.MobileTelephoneNumber != null)
			{
				if (contact.MobileTelephoneNumber.Length <= 30)
				{
					oPatient.MobileNumber = contact.MobileTelephoneNumber;
				}
				else
				{
					oPatient.MobileNumber = contact.MobileTelephoneNumber.Remove(30);
				} //if
			} //if
			if (contact.BusinessTelephoneNumber != null)
			{
				if (contact.BusinessTelephoneNumber.Length <= 30)
				{
					oPatient.OfficeNumber = contact.BusinessTelephoneNumber;
				}
				else
				{
					oPatient.OfficeNumber = contact.BusinessTelephoneNumber.Remove(30);
				} //if
			} //if
			if (contact.HomeTelephoneNumber != null)
			{
				if (contact.HomeTelephoneNumber.Length <= 30)
				{
					oPatient.PhoneNumber = contact.HomeTelephoneNumber;
				}
				else
				{
					oPatient.PhoneNumber = contact.HomeTelephoneNumber.Remove(30);
				} //if
			} //if
			oPatient.Profession = contact.Profession;
			oPatient.Profile = contact.Body;
			dataContext.ClientListing.ClientDB.ModifyPatient(oPatient, false);
			// Uses the user property added at import and saves the contact with the current
			// patient ID.
			contact.UserProperties[ResourceStrings2.GetString(47095)].Value = oPatient.ID;
			contact.Save();
		} //UpdatePatientFromContact
		
		/// <summary>
		/// Removes the linked patient first from the in-memory list, then from the client database.
		/// </summary>
		private void RemovePatientForContact(ContactSyncEntry entry)
		{
			bool Dummy1 = patients.Remove(entry.SyncPatient);
			bool Dummy2 = dataContext.ClientListing.ClientDB.DeleteClientSynchronous(entry.SyncPatient, false, false, false);
		}
		
		/// <summary>
		/// Returns the default Contacts folder, or its subfolder named in syncOptions when one is
		/// set.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.MAPIFolder GetContactsFolder()
		{
			Microsoft.Office.Interop.Outlook.MAPIFolder oFolder = 
				outlookApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
			if (string.IsNullOrEmpty(syncOptions.contactsSubFolder)) return oFolder;
			Microsoft.Office.Interop.Outlook.MAPIFolder oContactsFolder = null;
			try
			{
				oContactsFolder = oFolder.Folders[syncOptions.contactsSubFolder];
			} //try
			catch (System.Exception ex)
			{
				// Any failure to open the named subfolder is reported and the default Contacts
				// folder is used instead, so callers still get a folder.
				DialogResult res = MessageBox.Show(ResourceStrings2.GetString(47181) + ex.Message, ResourceStrings2.GetString(47377));
				return oFolder;
			} //catch
			return oContactsFolder;
		} //GetContactsFolder
		
		/// <summary>
		/// Same lookup as GetContactsFolder, for the default Calendar folder and the configured
		/// calendar subfolder.
		/// </summary>
		private Microsoft.Office.Interop.Outlook.MAPIFolder GetCalendarFolder()
		{
			Microsoft.Office.Interop.Outlook.MAPIFolder oFolder = 
				outlookApp.Session.GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
			if (string.IsNullOrEmpty(syncOptions.calendarSubFolder)) return oFolder;
			Microsoft.Office.Interop.Outlook.MAPIFolder oCalendarFolder = null;
			try
			{
				oCalendarFolder = oFolder.Folders[syncOptions.calendarSubFolder];
			} //try
			catch (System.Exception ex)
			{
				DialogResult res = MessageBox.Show(ResourceStrings2.GetString(47408) + ex.Message, ResourceStrings2.GetString(47377));
				return oFolder;
			} //catch
			return oCalendarFolder;
		} //GetCalendarFolder
		
		/// <summary>
		/// Returns true as soon as start time, duration, location index, subject or, when contact
		/// linking is not off, the linked contact differs.
		/// </summary>
		private bool IsAppointmentOutOfSync(Brividor.AppointmentClassLibrary.Appointment pApp, Microsoft.Office.Interop.Outlook._AppointmentItem item)
		{
			try
			{
				if (pApp.DateTime != item.Start) return true;
				if (pApp.DurationMinutes != item.Duration) return true;
				if (pApp.LocationID != GetLocationIndex(item)) return true;
				// The subject is rebuilt from the appointment and compared to the Outlook subject,
				// so a changed subject format also counts as a difference.
				if (AreStringsDifferent(BuildAppointmentSubject(pApp), item.Subject)) return true;
				// The contact check runs only for appointments with a client; a missing linked
				// contact or a contact whose ID is not the client's counts as out of sync.
				if (contactLinkSetting != TriState.No)
				{
					if (pApp.ClientID != 0)
					{
						Microsoft.Office.Interop.Outlook._ContactItem pContact = FindLinkedContact(item);
						if (null == pContact) return true;
						if (GetContactId(pContact) != pApp.ClientID) return true;
					} //if
				} //if
				return false;
			} //try
			catch
			{
				// An exception while reading or comparing counts as out of sync, so the
				// appointment is treated as needing a sync rather than skipped.
				return true;
			} //catch
		} //IsAppointmentOutOfSync
	} //OutlookSyncForm
} //OutlookSync
