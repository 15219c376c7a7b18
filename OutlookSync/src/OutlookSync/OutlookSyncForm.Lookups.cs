/*
 * Helper part of the Outlook sync form that compares local patients with Outlook contacts, finds
 * items on each side by their stored numeric IDs, and handles several form events. Contacts and
 * appointment items carry the local record ID in an Outlook user property. GetContactId and
 * GetAppointmentId read that property and cache the results in shared dictionaries (ID to item)
 * and pending lists (items without an ID). FindContactById and FindAppointmentItemById check those
 * caches before scanning, and each scan fills them further. ClearCaches empties all of this shared
 * state so that a new pass starts from fresh reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;

using Microsoft.Office.Interop.Outlook;

using Brividor.VelriTra;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;

namespace OutlookSync
{
    public partial class OutlookSyncForm : Form
    {
        #region PATIENT

        /// <summary>
        /// Reports whether any mapped field differs between the local patient and the Outlook
        /// contact, and stops at the first difference. Any exception while reading the contact also
        /// counts as out of sync, so a contact that cannot be read is treated as needing an update
        /// rather than being skipped.
        /// </summary>
        private bool IsOutOfSync(Patient p, _ContactItem c)
        {
            try
            {
                if (p.Surname != c.LastName) return true;
                if (p.Name != c.FirstName) return true;

                // The option picks which Outlook address block the patient's single address is
                // compared against; the other block is ignored.
                if (syncOptions.useOutlookHomeAddress)
                {
                    if (AreStringsDifferent(p.Address, c.HomeAddressStreet)) return true;
                    if (AreStringsDifferent(p.PostalCode, c.HomeAddressPostalCode)) return true;
                    if (AreStringsDifferent(p.City, c.HomeAddressCity)) return true;
                    if (AreStringsDifferent(p.Province, c.HomeAddressState)) return true;
                }
                else
                {
                    if (AreStringsDifferent(p.Address, c.BusinessAddressStreet)) return true;
                    if (AreStringsDifferent(p.PostalCode, c.BusinessAddressPostalCode)) return true;
                    if (AreStringsDifferent(p.City, c.BusinessAddressCity)) return true;
                    if (AreStringsDifferent(p.Province, c.BusinessAddressState)) return true;
                }

                // This is an exact DateTime comparison, so a time-of-day part on either side makes
                // the dates differ.
                if (p.BirthDate != c.Birthday) return true;
                if (AreStringsDifferent(p.Email, c.Email1Address)) return true;

                // A Gender value other than Male, Female or Unspecified matches none of these
                // checks and never reports a gender difference.
                if( p.Gender == Gender.Male && c.Gender != OlGender.olMale) return true;
                if( p.Gender == Gender.Female && c.Gender != OlGender.olFemale) return true;
                if( p.Gender == Gender.Unspecified)
                {
                    if( c.Gender != OlGender.olUnspecified) return true;
                }

                if (AreStringsDifferent(p.MobileNumber, c.MobileTelephoneNumber)) return true;
                if (AreStringsDifferent(p.OfficeNumber, c.BusinessTelephoneNumber)) return true;
                if (AreStringsDifferent(p.PhoneNumber, c.HomeTelephoneNumber)) return true;

                if (AreStringsDifferent(p.Profession, c.Profession)) return true;
                if (AreStringsDifferent(p.Referral, c.ReferredBy)) return true;

                if (AreStringsDifferent(p.BillingAddress, c.BillingInformation)) return true;

                if (AreStringsDifferent(p.Category, c.Categories)) return true;

                return false;
            }
            catch 
            {
                return true;
            }
        }

        /// <summary>
        /// Compares two strings loosely: a specific resource string counts as empty, null and empty
        /// are equal, and the rest are trimmed and normalised before an ordinal, case-sensitive
        /// comparison. Example: null against "" gives false, and "  abc " against "abc" gives false
        /// after trimming.
        /// </summary>
        private bool AreStringsDifferent(string s, string t)
        {
            if (s == ResourceStrings2.GetString(1703)) s = null;
            if (t == ResourceStrings2.GetString(1703)) t = null;
            bool sNull = string.IsNullOrEmpty(s);
            bool tNull = string.IsNullOrEmpty(t);
            // The string methods below run only when both values are non-empty, so no null reaches
            // Trim.
            if (sNull && tNull) return false;
            if (sNull != tNull) return true;
            // Both sides get the same two substring replacements in the same order, so values that
            // differ only in those substrings compare equal.
            s = s.Trim().Replace(ResourceStrings2.GetString(47608), ResourceStrings2.GetString(2168)).Replace(ResourceStrings2.GetString(47613), ResourceStrings2.GetString(47618));
            t = t.Trim().Replace(ResourceStrings2.GetString(47608), ResourceStrings2.GetString(2168)).Replace(ResourceStrings2.GetString(47613), ResourceStrings2.GetString(47618));
            return s != t;
        }

        #endregion

        #region CONTACT

        /// <summary>
        /// Returns the value of the named user property, or null if reading it throws for any
        /// reason, such as a property the contact does not have.
        /// </summary>
        private object GetContactUserProperty(_ContactItem c, string name)
        {
            try
            {
                return c.UserProperties[name].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The cast unboxes the value, so it succeeds only when the property holds a boxed double.
        /// A null value, or a value of another type such as an int or a string, throws and gives
        /// 0.0.
        /// </summary>
        private double GetContactUserPropertyAsDouble(_ContactItem c, string name)
        {
            try
            {
                return (double)GetContactUserProperty(c, name);
            }
            catch
            {
                return 0.0;
            }
        }

        /// <summary>
        /// The same as the contact version, for appointment items: null when the property cannot be
        /// read.
        /// </summary>
        private object GetAppointmentUserProperty(_AppointmentItem c, string name)
        {
            try
            {
                return c.UserProperties[name].Value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gives 0.0 when the property is missing or does not hold a boxed double, for the same
        /// unboxing reason as the contact version.
        /// </summary>
        private double GetAppointmentUserPropertyAsDouble(_AppointmentItem c, string name)
        {
            try
            {
                return (double)GetAppointmentUserProperty(c, name);
            }
            catch
            {
                return 0.0;
            }
        }



        // get first clientContact associated with an appointment
        public static _ContactItem FindLinkedContact(_AppointmentItem a)
        {
            try
            {
                // Links are checked in order and the first one whose item is a contact wins. A
                // failure while enumerating gives null, the same as having no linked contact.
                foreach (Link link in a.Links)
                {
                    if( link.Item is _ContactItem)
                    {
                        return (_ContactItem) link.Item;
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region MISC


        /// <summary>
        /// Gives the zero-based position of the configured location whose name equals the
        /// appointment's Location text. No match, or any error, gives 0, which cannot be told apart
        /// from the first configured location.
        /// </summary>
        private byte GetLocationIndex(_AppointmentItem a)
        {
            try
            {
                byte lid = 0;
                foreach( AppointmentLocation loc in dataContext.Configuration.ScheduleOptions.Locations )
                {
                    if( loc.Name == a.Location)
                    {
                        return lid;
                    }
                    lid++;
                }
            }
            catch
            {
            }
            return 0;
        }

        /// <summary>
        /// Reads the name by using LocationID as an index into the configured locations. An index
        /// out of range, or any other failure, falls back to a resource string.
        /// </summary>
        private string GetAppointmentLocationName( Appointment appointment)
        {
            try
            {
                return dataContext.Configuration.ScheduleOptions.Locations[appointment.LocationID].Name;
            }
            catch
            {
            }
            return ResourceStrings2.GetString(15794);
        }

        private string BuildAppointmentSubject( Appointment appointment )
        {
            string subject = "";

            // Client ID 0 means the appointment has no client, so only its description is used and
            // no service lookup is made.
            if( appointment.ClientID == 0 ) // RES
            {
                subject = appointment.Description;
            }
            else
            {
                if( syncOptions.addPatientInSubject )
                {
                    subject = appointment.ClientFullName + ResourceStrings2.GetString(25304);
                }

                // If the service lookup throws, the subject keeps whatever was built so far, which
                // may be just the client-name prefix.
                try
                {
                    List<PrestationInApp> prestations = ((IPrestationsSupplier)dataContext.Database.PrestationsDB).GetPrestationsInAppointment(appointment.ID, false);
                    subject += ((IPrestationsSupplier)dataContext.Database.PrestationsDB).GetPrestationsString(prestations, false );
                    if( String.IsNullOrEmpty(appointment.Description) == true)
                    {
                        // The trailing separator is dropped only when there is no description to
                        // follow it. A subject shorter than three characters is left as is, so
                        // Remove never gets a negative start.
                        if( subject.Length  >= 3)
                        {
                            subject = subject.Remove(subject.Length - 3); // remove last comma and 2 spaces
                        }
                    }
                    else
                    {
                        subject += appointment.Description;
                    }
                }
                catch
                {
                    
                }
            }

            return subject;
        }

        // given a patient ID, look for the contact holding it and return it;
        private _ContactItem FindContactById(List<_ContactItem> contacts, int clientId)
        {
            // in cache already?
            if (contactsById.ContainsKey(clientId))
            {
                return contactsById[clientId];
            }
            // not in cache
            if( appointmentIds.Contains(clientId))
            {
                return null;
            }

            // Each GetContactId call also fills the cache, so contacts scanned before a match are
            // found directly on later lookups. Contacts after the match stay unread until a later
            // scan reaches them.
            foreach (_ContactItem c in contacts)
            {
                try
                {
                    // An ID of 0 means the contact has no readable ID property. Such contacts are
                    // recorded as pending and never match.
                    int id = GetContactId(c);

                    if (id == 0)
                    {
                        continue;
                    }

                    // found!
                    if (id == clientId)
                    {
                        // Return immediately to decrease execution time.
                        return c; 
                    }
                }
                catch
                {
                }
            }

            return null;
        }

        // given an appointment ID, look for the appointment item holding it and return it;
        private _AppointmentItem FindAppointmentItemById(List<_AppointmentItem> appointments, int clientId)
        {
            // in cache already?
            if (appointmentsById.ContainsKey(clientId))
            {
                return appointmentsById[clientId];
            }
            // not in cache
            if (contactIds.Contains(clientId))
            {
                return null;
            }

            // Unlike the contact scan, this loop has no try/catch, so an exception from
            // GetAppointmentId reaches the caller. GetAppointmentId already catches failures while
            // reading the property itself.
            foreach (_AppointmentItem c in appointments)
            {
                int id = GetAppointmentId(c);

                if( id == 0)
                {
                    continue;
                }

                // found!
                if (id == clientId)
                {
                    // Return immediately to decrease execution time.
                    return c; 
                }
            }

            return null;
        }

        /// <summary>
        /// All six collections are cleared together, because the ID lookups trust them and would
        /// keep returning items or pending entries left over from an earlier pass.
        /// </summary>
        private void ClearCaches()
        {
            contactsById.Clear();
            appointmentsById.Clear();
            contactIds.Clear();
            appointmentIds.Clear();

            pendingAppointments.Clear();
            pendingContacts.Clear();
        }

        // keep Appointment.ID in UserProperty of AppointmentItem
        private int GetAppointmentId( _AppointmentItem a )
        {
            // The cached state is checked in this order: an item known to have no ID returns 0 at
            // once, an item already in the cache is found by its reference, and only otherwise is
            // the user property read and parsed.
            int id = 0;

            if( pendingAppointments.Contains(a))
            {
                id = 0;
            }
            else if( appointmentsById.ContainsValue(a))
            {
                // This reverse lookup is a linear scan that matches by reference, so it finds only
                // the same wrapper object that was stored earlier.
                foreach( KeyValuePair<int, _AppointmentItem> kp in appointmentsById)
                {
                    if( kp.Value  == a )
                    {
                        id = kp.Key;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // A missing property, a null value or text that is not an integer all throw
                    // here and end up as ID 0.
                    id = int.Parse(a.UserProperties[ResourceStrings2.GetString(47042)].Value.ToString());
                }
                catch
                {
                    id = 0;
                }

                if( id != 0 )
                {
                    // If two items carry the same ID, the one read most recently replaces the
                    // earlier one in the cache.
                    if( appointmentsById.ContainsKey(id))
                    {
                        appointmentsById[id] = a;
                    }
                    else
                    {
                        appointmentsById.Add(id, a);
                    }
                }
                else
                {
                    // The item is recorded as pending, so later calls return 0 without reading the
                    // property again, until ClearCaches runs.
                    pendingAppointments.Add(a);
                }
            }
            
            return id;
        }

        // keep Patient.ID in UserProperty of ContactItem
        private int GetContactId( _ContactItem c )
        {
            int id = 0;

            // This mirrors GetAppointmentId: pending contacts return 0, cached contacts are found
            // by reference, and other contacts have their ID property parsed and cached.
            if( pendingContacts.Contains(c))
            {
                id = 0;
            }
            else if( contactsById.ContainsValue(c))
            {
                foreach( KeyValuePair<int, _ContactItem> kp in contactsById)
                {
                    if( kp.Value  == c )
                    {
                        id = kp.Key;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // Parse failures and missing properties give 0, which sends the contact to the
                    // pending list below.
                    id = int.Parse(c.UserProperties[ResourceStrings2.GetString(47095)].Value.ToString());
                }
                catch
                {
                    id = 0;
                }

                if( id != 0 )
                {
                    // A duplicate ID replaces the earlier contact in the cache, so lookups return
                    // the last contact read with that ID.
                    if( contactsById.ContainsKey(id))
                    {
                        contactsById[id] = c;
                    }
                    else
                    {
                        contactsById.Add(id, c);
                    }
                }
                else
                {
                    pendingContacts.Add(c);
                }
            }
            
            return id;
        }

        /// <summary>
        /// A linear search that returns the first patient with the ID, or null if none has it.
        /// </summary>
        private Patient FindPatientById(List<Patient> patients, int id)
        {
            foreach( Patient p in patients )
            {
                if( p.ID == id )
                {
                    return p;
                }
            }
            return null;
        }

        private Appointment FindAppointmentById(int id)
        {
            // Goes to the schedule database each time. The cached lists and dictionaries are not
            // used here.
            return dataContext.Database.ScheduleDB.GetAppointmentByID(id, true);
        }

        /// <summary>
        /// A linear search over an already loaded list: the first appointment with the ID is
        /// returned, or null if none has it.
        /// </summary>
        private Appointment FindAppointmentById(List<Appointment> appointments, int id)
        {
            foreach( Appointment app in appointments )
            {
                Appointment app2 = app;
                if( app2.ID == id )
                {
                    return app;
                }
            }
            return null;
        }

       // we get appointments between startRange and endRange
        private List<_AppointmentItem> GetAppointmentsInRange(DateTime startRange, DateTime endRange)
        {
            MAPIFolder appointmentsFolder;
            appointmentsFolder = GetCalendarFolder();
            List<_AppointmentItem> results = new List<_AppointmentItem>();
            foreach (_AppointmentItem item in appointmentsFolder.Items)
            {
                // appointment is in inter-date range
                if (item.Start >= startRange)
                {
                    if (item.Start < endRange)
                    {
                        results.Add(item);
                    }
                }
            }
            return results;
        }

        // get all contacts and return in a List:
        private List<_ContactItem> GetContacts()
        {
            List<_ContactItem> contacts = new List<_ContactItem>();
            MAPIFolder contactsFolder = GetContactsFolder();
            // Items in that folder that are not contacts, such as distribution lists, are skipped.
            foreach (object oItem in contactsFolder.Items)
            {
                _ContactItem item = oItem as _ContactItem;
                if (item != null) contacts.Add(item);
            }
            return contacts;
        }

        // get all contacts linked to passed appointments and return in a List:
        private List<_ContactItem> GetLinkedContacts(List<_AppointmentItem> appointmentsBetween)
        {
            List<_ContactItem> contacts = new List<_ContactItem>();
            MAPIFolder contactsFolder = GetContactsFolder();

            // for each appointment, find contact link
            foreach (var appointment in appointmentsBetween)
            {
                // assume single relevant patient per appointment:
                _ContactItem client = FindLinkedContact(appointment);
                if (client != null) contacts.Add(client);
            }
            return contacts;
        }

        // close outlook window
        private void CloseContact(_ContactItem myContact)
        {
            if (myContact != null)
            {
                try
                {
                    // Closing with olSave saves any changes made to the item before its window is
                    // closed. Failures are ignored, so a close that fails is silent.
                    myContact.Close(OlInspectorClose.olSave);
                }
                catch
                {
                }
            }
        }

        // close outlook window
        private void CloseAppointment(_AppointmentItem myAppointment)
        {
            if (myAppointment != null)
            {
                try
                {
                    myAppointment.Close(OlInspectorClose.olSave);
                }
                catch
                {
                }
            }
        }

        private void OpenSettingsDialog(object sender, EventArgs e)
        {
            // The dialog gets the current options object. Its DialogResult is stored but not
            // checked afterwards.
            OutlookSyncOptionsForm dlg = new OutlookSyncOptionsForm(this.syncOptions);
            DialogResult drc = dlg.ShowDialog();
            dlg.Dispose();
        }

        private void ShowSecondPanel(object sender, EventArgs e)
        {
            // Hides the apply button and shows the label and panel in its place, then widens the
            // group so the panel fits.
            doOuApplyButton.Visible = false;
            doOuPatientsLabel.Visible = ouDoPanel.Visible = true;

            doOuGroup.Width = 940;
        }

        private void ShowThirdPanel(object sender, EventArgs e)
        {
            // Does the same for the second group: the help button is replaced by the title label
            // and the rules panel, and the group is widened.
            ouDoHelpButton.Visible = false;
            ouDoTitleLabel.Visible = ouDoRulesPanel.Visible = true;

            ouDoGroup.Width = 940;
        }

        private void HandleRefreshClick(object sender, EventArgs e)
        {
            RunSyncToOutlook();
        }

        private void HandleSyncClick(object sender, EventArgs e)
        {
            RunSync();
        }

  
        private void HandleDateSelectionChanged(object sender, EventArgs e)
        {
            // The flag blocks re-entry. The handler itself changes the combo's items and
            // SelectedIndex below, which would raise this event again.
            if (doOuFromGuard == false)
            {
                return;
            }
            doOuFromGuard = false;
            // The second combo is enabled again before the switch, so only the do-not-synchronise
            // choice leaves it disabled.
            ouDoToCombo.Enabled = true;
            switch (ouDoFromCombo.SelectedIndex)
            {
                case (int)Brividor.DoctorsOffice.FromDatePreset.CustomDate:
                    {
                        // free range
                        DateDialog d = new DateDialog();
                        if (d.ShowDialog() == DialogResult.OK)
                        {
                            // Inserting at index 9 moves the old entry from 9 to 10, and
                            // RemoveAt(10) then removes it. In effect the entry at index 9 is
                            // replaced by the new label with the chosen date.
                            ouDoFromCombo.Items.Insert(9, ResourceStrings.CustomDateString + string.Format(ResourceStrings2.GetString(47621), d.Date));
                            ouDoCustomDate = d.Date;
                            ouDoFromCombo.Items.RemoveAt(10);
                            // Selecting the custom entry again keeps it selected after the item
                            // list changes. The guard is still false, so this does not reopen the
                            // dialog.
                            ouDoFromCombo.SelectedIndex = (int)Brividor.DoctorsOffice.FromDatePreset.CustomDate;
                        }
                        // The dialog is disposed whether or not the user confirmed a date. If
                        // cancelled, the list and the stored custom date stay unchanged.
                        d.Dispose();
                        break;
                    }
                case (int)Brividor.DoctorsOffice.FromDatePreset.DontSynchronize:
                    {
                        // current range
                        ouDoToCombo.Enabled = false;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            // The guard is turned back on only after all changes to the combo are done, so later
            // selections by the user are handled again.
            doOuFromGuard = true;
        }

        #endregion
    }
}
