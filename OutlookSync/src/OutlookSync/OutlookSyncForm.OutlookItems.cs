/*
 * Copies scheduling records between the application's database and Outlook, in both directions.
 * Add methods create an Outlook item in a given folder, fill it from the database record, tag it
 * with a numeric user property holding the record ID, save it, append it to the form's shared
 * appointmentItems or contactItems list and store it on the sync entry. Update methods rewrite the
 * same fields on the item already held by the entry. Import and UpdateAppointmentFromOutlook go
 * the other way: they build or change a database record from the Outlook item through the
 * ScheduleDB synchronous calls, then write the record's ID back onto the item. Remove methods take
 * the item out of the shared list before deleting it in Outlook.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
namespace OutlookSync
{
    using _AppointmentItem = Microsoft.Office.Interop.Outlook._AppointmentItem;
    using Recipient = Microsoft.Office.Interop.Outlook.Recipient;
    using _ContactItem = Microsoft.Office.Interop.Outlook._ContactItem;
    using MAPIFolder = Microsoft.Office.Interop.Outlook.MAPIFolder;
    using OlDefaultFolders = Microsoft.Office.Interop.Outlook.OlDefaultFolders;
    using Link = Microsoft.Office.Interop.Outlook.Link;
    using UserProperty = Microsoft.Office.Interop.Outlook.UserProperty;
    public partial class OutlookSyncForm : Form
    {
        #region Private functions

        /// <summary>
        /// Builds a new Outlook appointment in folder from appLink.SyncAppointment. When it
        /// finishes, the item is saved, tracked in appointmentItems and referenced by
        /// appLink.OutlookAppointment, so later updates and removals on the same entry find it.
        /// </summary>
        private void AddAppointmentToOutlook(AppointmentSyncEntry appLink, MAPIFolder folder)
        {
            // Items.Add only creates the item in memory; nothing is stored in the folder until
            // Save is called below.
            _AppointmentItem appointment = (_AppointmentItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem);
            Appointment visistAppointment = appLink.SyncAppointment;
            appointment.Start = visistAppointment.DateTime;
            appointment.Duration = visistAppointment.DurationMinutes;
            appointment.Subject = BuildAppointmentSubject(visistAppointment);
            appointment.Location = GetAppointmentLocationName(visistAppointment);

            // Linking happens for every setting except No. It needs a client on the appointment
            // and a matching contact already in contactItems, so contacts should be synced before
            // appointments.
            if (contactLinkSetting != TriState.No && visistAppointment.Client != null)
            {
                try
                {
                    // The lookup is by client ID among the already loaded contact items. Any
                    // exception from the lookup or from Links.Add is caught below.
                    _ContactItem contactItem = FindContactById(contactItems, visistAppointment.ClientID);

                        Link newLink = appointment.Links.Add(contactItem);

                }
                catch (Exception ex)
                {
                    // A linking failure is only reported to the user. Execution continues, so the
                    // appointment is still tagged and saved without a contact link.
                    DialogResult result = MessageBox.Show(this, ResourceStrings.ErrorWhileLinkingAppToContactString + ex.Message);
                }
            }

            // Stores the database appointment ID as a numeric user property under the
            // resource-provided name. This is the value a later sync run can use to match the
            // Outlook item to its record.
            appointment.UserProperties.Add(ResourceStrings2.GetString(47042),
                Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber, null, null).Value = visistAppointment.ID;

            appointment.Save();

            // Saving comes before this line, so the shared list only ever receives items that have
            // already been written to Outlook.
            appointmentItems.Add(appointment);

            appLink.OutlookAppointment = appointment;
        }

        /// <summary>
        /// This function changes an existing AppointmentItem
        /// </summary>
        /// <param name="appLink"> The link object that represents the appointment</param>
        private void UpdateOutlookAppointment(AppointmentSyncEntry appLink)
        {
            _AppointmentItem appointment = appLink.OutlookAppointment;
            Appointment visistAppointment = appLink.SyncAppointment;
            appointment.Start = visistAppointment.DateTime;
            appointment.Duration = visistAppointment.DurationMinutes;
            appointment.Subject = BuildAppointmentSubject(visistAppointment);
            appointment.Location = GetAppointmentLocationName(visistAppointment);

            // Follows the same linking rule as AddAppointmentToOutlook. Links.Add runs again on
            // each update, and any failure is shown to the user without stopping the save.
            if (contactLinkSetting != TriState.No)
            {
                if (visistAppointment.Client != null)
                {
                    try
                    {
                        _ContactItem contactItem = FindContactById(contactItems, visistAppointment.ClientID);

                        Link newLink = appointment.Links.Add(contactItem);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ResourceStrings.ErrorWhileLinkingAppToContactString + ex.Message);
                    }
                }
            }

            // Add is called again on an item that already exists, unlike UpdateOutlookContact,
            // which writes through the UserProperties indexer.
            appointment.UserProperties.Add(ResourceStrings2.GetString(47042),
                Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber, null, null).Value = visistAppointment.ID;

            appointment.Save();
        }

        /// <summary>
        /// Removes the entry's Outlook appointment from the tracked list and from Outlook.
        /// </summary>
        private void RemoveOutlookAppointment(AppointmentSyncEntry link)
        {
            try
            {
                // Any exception from removing the item from the local list is swallowed, so the
                // Outlook item is still deleted below.
                appointmentItems.Remove(link.OutlookAppointment);
            }
            catch
            {}
            // Delete is called on the entry's item even when it was not found in appointmentItems.
            // The entry keeps its reference to the now-deleted item.
            link.OutlookAppointment.Delete();
        }

        /// <summary>
        /// Builds a new Outlook contact from link.SyncPatient, tags it with the patient ID, saves
        /// it, adds it to contactItems and stores it on link.Contact. Appointment linking later
        /// finds the contact through contactItems.
        /// </summary>
        private void AddContactToOutlook(ContactSyncEntry link, MAPIFolder folder)
        {
            _ContactItem contactItem = (_ContactItem)folder.Items.Add(Microsoft.Office.Interop.Outlook.OlItemType.olContactItem);
            Patient client = link.SyncPatient;
            contactItem.LastName = client.Surname;
            contactItem.FirstName = client.Name;
            contactItem.Birthday = client.BirthDate;

            // Only one address block is written, chosen by the option. The other block of the new
            // contact is left empty.
            if (syncOptions.useOutlookHomeAddress)
            {
                contactItem.HomeAddressStreet = client.Address;
                contactItem.HomeAddressPostalCode = client.PostalCode;
                contactItem.HomeAddressCity = client.City;
                contactItem.HomeAddressState = client.Province;
            }
            else
            {
                contactItem.BusinessAddressStreet = client.Address;
                contactItem.BusinessAddressPostalCode = client.PostalCode;
                contactItem.BusinessAddressCity = client.City;
                contactItem.BusinessAddressState = client.Province;
            }

            contactItem.Email1Address = client.Email;

            // Only the three listed Gender values set a gender. For any other value, the item
            // keeps whatever gender Outlook gave it.
            switch (client.Gender)
            {
                case Gender.Female:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olFemale;
                    break;
                case Gender.Male:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olMale;
                    break;
                case Gender.Unspecified:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olUnspecified;
                    break;
            }

            contactItem.Profession = client.Profession;
            contactItem.ReferredBy = client.Referral;
            contactItem.Profession = client.Profession;
            contactItem.HomeTelephoneNumber = client.PhoneNumber;
            contactItem.BusinessTelephoneNumber = client.OfficeNumber;
            contactItem.MobileTelephoneNumber = client.MobileNumber;
            contactItem.BillingInformation = link.SyncPatient.BillingAddress;
            contactItem.Categories = link.SyncPatient.Category;

            // Tags the contact with the patient ID as a numeric user property.
            // UpdateOutlookContact later reads this same property through the indexer.
            contactItem.UserProperties.Add(ResourceStrings2.GetString(47095),
                Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber, null, null).Value = client.ID;

            contactItem.Save();

            contactItems.Add(contactItem);

            link.Contact = contactItem;
        }

        /// <summary>
        /// This function changes an existing ContactItem
        /// </summary>
        /// <param name="link"> The link object that represents the contact</param>
        private void UpdateOutlookContact(ContactSyncEntry link)
        {
            // Rewrites the fields of the contact already held by link.Contact, using the same
            // mapping as AddContactToOutlook.
            _ContactItem contactItem = link.Contact;
            Patient client = link.SyncPatient;
            contactItem.LastName = client.Surname;
            contactItem.FirstName = client.Name;
            contactItem.Birthday = client.BirthDate;

            // If the option has changed since the contact was created, the previously used address
            // block keeps its old values, because only the selected block is overwritten.
            if (syncOptions.useOutlookHomeAddress)
            {
                contactItem.HomeAddressStreet = client.Address;
                contactItem.HomeAddressPostalCode = client.PostalCode;
                contactItem.HomeAddressCity = client.City;
                contactItem.HomeAddressState = client.Province;
            }
            else
            {
                contactItem.BusinessAddressStreet = client.Address;
                contactItem.BusinessAddressPostalCode = client.PostalCode;
                contactItem.BusinessAddressCity = client.City;
                contactItem.BusinessAddressState = client.Province;
            }

            contactItem.Email1Address = client.Email;

            switch (client.Gender)
            {
                case Gender.Female:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olFemale;
                    break;
                case Gender.Male:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olMale;
                    break;
                case Gender.Unspecified:
                    contactItem.Gender = Microsoft.Office.Interop.Outlook.OlGender.olUnspecified;
                    break;
            }

            contactItem.Profession = client.Profession;
            contactItem.ReferredBy = client.Referral;
            contactItem.HomeTelephoneNumber = client.PhoneNumber;
            contactItem.BusinessTelephoneNumber = client.OfficeNumber;
            contactItem.MobileTelephoneNumber = client.MobileNumber;
            contactItem.BillingInformation = link.SyncPatient.BillingAddress;
            contactItem.Categories = link.SyncPatient.Category;

            // The indexer expects the property to exist already, as AddContactToOutlook creates
            // it. A contact without it may not accept this assignment.
            contactItem.UserProperties[ResourceStrings2.GetString(47095)].Value = client.ID;
            contactItem.Save();
        }

        /// <summary>
        /// Mirrors RemoveOutlookAppointment: a failure to remove from contactItems is ignored, and
        /// the contact is deleted in Outlook regardless.
        /// </summary>
        private void RemoveOutlookContact(ContactSyncEntry link)
        {
            try
            {
                contactItems.Remove(link.Contact);
            }
            catch { }
            link.Contact.Delete();
        }

        /// <summary>
        /// Deletes recurring-series master appointments in the calendar folder whose Start equals
        /// one of the given dates exactly. For example, a master starting at 09:00 on a listed day
        /// is kept when the list holds that day at midnight. Single and non-master occurrences are
        /// never touched.
        /// </summary>
        private void DeleteOutlookAppointmentsOn(List<DateTime> olderThanTheseDates)
        {
            MAPIFolder folder = GetCalendarFolder();
            List<_AppointmentItem> appointmentsToDelete = new List<_AppointmentItem>();
            // Matches are collected first and deleted in a second pass, so the folder's Items
            // collection is not modified while it is being enumerated.
            foreach (_AppointmentItem o in folder.Items)
            {
                if (o.RecurrenceState == Microsoft.Office.Interop.Outlook.OlRecurrenceState.olApptMaster)
                {
                    if (olderThanTheseDates.Contains(o.Start))
                    {
                        appointmentsToDelete.Add(o);
                    }
                }
            }

            foreach (_AppointmentItem appointment in appointmentsToDelete)
            {
                appointment.Delete();
            }
        }

        /// <summary>
        /// This function creates a database appointment from an Outlook AppointmentItem
        /// </summary>
        /// <param name="link"> The link object that represents the appointment</param>
        private void ImportOutlookAppointment(AppointmentSyncEntry link)
        {
            // Creates a database record for an Outlook appointment that has no database record
            // yet. clientID stays 0 when the item has no linked contact, or when the contact
            // yields ID 0.
            _AppointmentItem outlookAppointment = link.OutlookAppointment;
            Appointment newAppointment = null;
            _ContactItem invitee = FindLinkedContact(outlookAppointment);
            int clientID = 0;
            if (invitee != null)
                clientID = GetContactId(invitee);
            // A nonzero client ID produces a patient appointment. Otherwise the item becomes an
            // UnavailableTime block with the Outlook subject as its text. For example, an item
            // with no link to a contact is imported as unavailable time.
            if (clientID != 0)
            {
                newAppointment = new Appointment(0, outlookAppointment.Start,
                new TimeSpan(0, outlookAppointment.Duration, 0), null, outlookAppointment.Subject,
                dataContext.Database.CurrentDoctor.DoctorIndex);

                Patient patient = dataContext.ClientListing.ClientDB.GetPatient(clientID, true);
                newAppointment.Client = patient;
            }
            else
            {
                newAppointment = new UnavailableTime(0, outlookAppointment.Start,
                    new TimeSpan(0, outlookAppointment.Duration, 0), outlookAppointment.Subject,
                    dataContext.Database.CurrentDoctor.DoctorIndex);
            }

            // The entry's SyncFlags value is stored as the location ID of the new record.
            newAppointment.LocationID = link.SyncFlags;

            // The create call is chosen by whether a client ended up set. A record without a
            // client is cast to MarkedTimeSpan and stored as unavailable time.
            if (newAppointment.Client != null)
            { 
                dataContext.ScheduleView.ScheduleDB.CreateAppointmentSynchronous(newAppointment, false);
            }
            else
            {
                dataContext.ScheduleView.ScheduleDB.CreateMarkedTimeSpanSynchronous(
                    (MarkedTimeSpan)newAppointment, TimeSpanType.UnavailableTime, false);
            }
            // The ID is read from the record only after the synchronous create, so the value
            // written to Outlook below is whatever the create left on the record.
            appointments.Add(newAppointment);
            // The Outlook subject and location are rebuilt from the new record, so the item
            // matches the format used by AddAppointmentToOutlook from then on.
            outlookAppointment.Subject = BuildAppointmentSubject(newAppointment);
            outlookAppointment.Location = GetAppointmentLocationName(newAppointment);
            outlookAppointment.UserProperties.Add(ResourceStrings2.GetString(47042),
                Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber, null, null).Value = newAppointment.ID;

            outlookAppointment.Save();
        }

        /// <summary>
        /// This function changes an existing Appointment 
        /// </summary>
        /// <param name="link"> The link object that represents the appointment</param>
        private void UpdateAppointmentFromOutlook(AppointmentSyncEntry link)
        {
            // Copies start, duration and subject from the Outlook item onto the existing database
            // appointment, then saves it through ModifyAppointmentSynchronous.
            _AppointmentItem outlookAppointment = link.OutlookAppointment;
            Appointment appointment = link.SyncAppointment;
            appointment.DateTime = outlookAppointment.Start;
            appointment.DurationMinutes = outlookAppointment.Duration;
            appointment.Description = outlookAppointment.Subject;
            _ContactItem invitee = FindLinkedContact(outlookAppointment);
            // The client is replaced only when a linked contact gives a nonzero ID. With no linked
            // contact, the appointment keeps its current client instead of losing it.
            if (invitee != null)
            {
                int clientID = GetContactId(invitee);
                if (clientID != 0)
                {
                    Patient patient = dataContext.ClientListing.ClientDB.GetPatient(clientID, true);
                    appointment.Client = patient;
                }
            }
            appointment.LocationID = link.SyncFlags;
            dataContext.ScheduleView.ScheduleDB.ModifyAppointmentSynchronous(appointment, false, null);

            // Tags the Outlook item with the database ID after the modify call, then saves the
            // item.
            outlookAppointment.UserProperties.Add(ResourceStrings2.GetString(47042),
                   Microsoft.Office.Interop.Outlook.OlUserPropertyType.olNumber, null, null).Value = appointment.ID;

            outlookAppointment.Save();
        }

        /// <summary>
        /// Takes the entry's appointment out of the form's appointments list and deletes it from
        /// the schedule database. The database delete runs whether or not the object was found in
        /// the list.
        /// </summary>
        private void DeleteAppointmentRecord(AppointmentSyncEntry link)
        {
            bool removed = appointments.Remove(link.SyncAppointment);

            dataContext.ScheduleView.ScheduleDB.DeleteAppointment(link.SyncAppointment);
        }

        #endregion
    }
}
