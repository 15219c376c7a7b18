/*
 * Helpers behind the Outlook synchronisation form. They read the Outlook calendar and contacts
 * folders and map each Outlook item to a store ID kept in the Definition.ITEMIDUDA user property.
 * They also look up matching store records, read and write typed user properties, and compare
 * address text. ID lookups share the form's caches (_refToOutlookAppointments,
 * _refToOutlookContacts, _newApptsForOl, _newContactsForOl, _appsOlToDelete, _contactsOlToDelete):
 * GetOutlookAppointmentID and GetOutlookContactID fill them as a side effect, the
 * getOutlook...ByID lookups consult them first, and PurgeOutlookCache empties them all. The
 * remaining handlers reveal the sync panels, start a run and react to the start-date choice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Brividor.DoctorsOffice;
using Brividor.WeeklyScheduleControl;
using Brividor.VelriTra.Office;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// This form is designed to provide users with the ability to synchronize Outlook appointments and contacts with their application data.
    /// </summary>
    public partial class OutlookSyncForm : Form
    {
        #region "Utility methods"

        /// <summary>
        /// Returns true when the two addresses differ, meaning the pair needs syncing. "~", null
        /// and empty all count as no value, so two empty sides agree and one empty side disagrees.
        /// Otherwise both are trimmed, inner spaces and line feeds are removed, and the results are
        /// compared; for example "12 Rue\n" becomes "12Rue", which matches "12rue" when IgnoreCase
        /// is true.
        /// </summary>
        private bool OutlookSyncErrors(string storeAddress, string outlookAddress, bool IgnoreCase)
        { //This function doesn't need OutlookSyncForm resources to do its job

            if (storeAddress == "~") storeAddress = null;
            if (outlookAddress == "~") outlookAddress = null;

            bool isStoreEmpty, isOutlookEmpty;
            isStoreEmpty = string.IsNullOrEmpty(storeAddress);
            isOutlookEmpty = string.IsNullOrEmpty(outlookAddress);

            // Only when both sides have text does the code reach the normalising steps below, so
            // Trim never sees null.
            if (isStoreEmpty && isOutlookEmpty) return false;
            if (isStoreEmpty != isOutlookEmpty) return true;

            //Replacing whitespaces...
            storeAddress = storeAddress.Trim().Replace(" ", string.Empty).Replace(((char)10).ToString(), string.Empty);
            outlookAddress = outlookAddress.Trim().Replace(" ", string.Empty).Replace(((char)10).ToString(), string.Empty);

            //Comparison...
            return string.Compare(storeAddress, outlookAddress, IgnoreCase) != 0;

        }

        /// <summary>
        /// Case-insensitive comparison, used when the caller gives no case rule.
        /// </summary>
        private bool OutlookSyncErrors(string storeAddress, string outlookAddress)
        { //Same goes here
            return OutlookSyncErrors(storeAddress, outlookAddress, true);
        }

        /// <summary>
        /// Unboxes the result of OutlookUDA as a double. A value that is not a boxed double, a
        /// missing property or any other failure gives 0.0 instead of throwing.
        /// </summary>
        private double OutlookUDA_Double(_ContactItem outlookContact, string udaName)
        {
            try
            {
                return (double)OutlookUDA(outlookContact, udaName);
            }
            catch { return 0.0d; }
        }

        /// <summary>
        /// Reads a contact user property and normalises its value by the property's declared type.
        /// Dates and yes/no values are unboxed, numbers are reparsed from their text into a double,
        /// text becomes a string, and the other types are returned as Outlook gave them. Any
        /// exception, including one from an absent property, gives null, so a missing property and
        /// a failed read look the same to callers.
        /// </summary>
        private object OutlookUDA(_ContactItem outlookContact, string udaName)
        {
            try
            {
                object returnValue = outlookContact.UserProperties[udaName].Value;
                switch (outlookContact.UserProperties[udaName].Type)
                {
                    case OlUserPropertyType.olCombination:
                    case OlUserPropertyType.olCurrency:
                        break;
                    case OlUserPropertyType.olDateTime:
                        return (DateTime)returnValue;
                    case OlUserPropertyType.olDuration:
                    case OlUserPropertyType.olFormula:
                    case OlUserPropertyType.olKeywords:
                        break;
                    case OlUserPropertyType.olNumber:
                        // When this parse succeeds the number comes back as a boxed double, which
                        // is the shape OutlookUDA_Double unboxes.
                        return double.Parse(returnValue.ToString());
                    case OlUserPropertyType.olOutlookInternal:
                    case OlUserPropertyType.olPercent:
                        break;
                    case OlUserPropertyType.olText:
                        return returnValue.ToString();
                    case OlUserPropertyType.olYesNo:
                        return (bool)returnValue;
                }
                return returnValue;

            }
            catch { return null; }
        }

        /// <summary>
        /// Applies the same type-based normalisation as the contact overload to an appointment's
        /// user properties; any failure yields null.
        /// </summary>
        private object OutlookUDA(_AppointmentItem outlookAppointment, string udaName)
        {
            try
            {
                object returnValue = outlookAppointment.UserProperties[udaName].Value;
                switch (outlookAppointment.UserProperties[udaName].Type)
                {
                    case OlUserPropertyType.olCombination:
                    case OlUserPropertyType.olCurrency:
                        break;
                    case OlUserPropertyType.olDateTime:
                        return (DateTime)returnValue;
                    case OlUserPropertyType.olDuration:
                    case OlUserPropertyType.olFormula:
                    case OlUserPropertyType.olKeywords:
                        break;
                    case OlUserPropertyType.olNumber:
                        return double.Parse(returnValue.ToString());
                    case OlUserPropertyType.olOutlookInternal:
                    case OlUserPropertyType.olPercent:
                        break;
                    case OlUserPropertyType.olText:
                        return returnValue.ToString();
                    case OlUserPropertyType.olYesNo:
                        return (bool)returnValue;
                }
                return returnValue;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the first linked item of the appointment that is a contact, or null when no link
        /// points to one; links to other item kinds are skipped.
        /// </summary>
        public static _ContactItem GetOutlookAppointmentContact(_AppointmentItem outlookAppointment)
        {
            foreach (Link curLink in outlookAppointment.Links)
            {
                if (curLink.Item is _ContactItem)
                {
                    return (_ContactItem)curLink.Item;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every linked contact of the appointment in link order; an appointment without
        /// contact links yields an empty list rather than null.
        /// </summary>
        public static List<_ContactItem> GetOutlookAppointmentContacts(_AppointmentItem outlookAppointment)
        {
            List<_ContactItem> outlookContacts = new List<_ContactItem>();
            foreach (Link curLink in outlookAppointment.Links)
            {
                if (curLink.Item is _ContactItem)
                {
                    outlookContacts.Add((_ContactItem)curLink.Item);
                }
            }
            return outlookContacts;
        }

        /// <summary>
        /// Builds the subject written to Outlook. The first contact's name is prefixed only when
        /// the option to add the patient is on and the appointment has at least one contact. The
        /// in-memory contact list is searched before the database connection, and a contact found
        /// in neither gives the "Inconnu" prefix instead.
        /// </summary>
        private string GetAppointmentSubjectExtended(GenericAppointment appointment)
        {
            if (_options.addPatientInSubject && appointment.ContactIDs.Count > 0)
            {
                GenericContact contact = GetStoreContactByID(_dbOrganizerContacts, appointment.ContactIDs[0]);
                if (contact == null) contact = _dbConnectionToUse.GetContactByID(appointment.ContactIDs[0]);

                if (contact != null)
                {
                    // The result has the form FullName + " - " + Subject.
                    return contact.FullName + " - " + appointment.Subject;
                }
                else
                {
                    return "Inconnu - " + appointment.Subject;
                }


            }
            else
            {
                return appointment.Subject;
            }
        }

        /// <summary>
        /// Resolves the name of the appointment's first contact, searching the in-memory list
        /// before the database as GetAppointmentSubjectExtended does. Having no contacts and
        /// finding no match both give "Inconnu".
        /// </summary>
        private string GetAppointmentContactString(GenericAppointment appointment)
        {
            if (appointment.ContactIDs.Count == 0) return "Inconnu";

            GenericContact contact = GetStoreContactByID(_dbOrganizerContacts, appointment.ContactIDs[0]);
            if (contact == null) contact = _dbConnectionToUse.GetContactByID(appointment.ContactIDs[0]);

            if (contact != null)
            {
                return contact.FullName;
            }
            else
            {
                return "Inconnu";
            }
        }

        /// <summary>
        /// Finds the Outlook contact stored for a store ID. The cache is checked first, and IDs
        /// queued in _contactsOlToDelete are reported as absent even if an item still carries them.
        /// Otherwise the list is scanned, and each GetOutlookContactID call caches the item it
        /// reads, so a later lookup for an already scanned ID is answered from the cache.
        /// </summary>
        private _ContactItem getOutlookContactByID(List<_ContactItem> outlookContacts, int ID)
        {
            if (_refToOutlookContacts.ContainsKey(ID)) return _refToOutlookContacts[ID];
            if (_contactsOlToDelete.Contains(ID)) return null;

            foreach (_ContactItem outlookContact in outlookContacts)
            {
                try
                {
                    int outlookContactID = GetOutlookContactID(outlookContact);
                    // An ID of 0 marks an item with no store ID; it is skipped rather than ending
                    // the search.
                    if (outlookContactID == 0)
                    {
                        continue; // on continue car éventuellement, on découvre de la selection d'une valeur existante en parcourant la liste
                    }
                    if (outlookContactID == ID)
                    {
                        return outlookContact;
                    }
                }
                catch { } //If the desired outlook contact is different from the current item in the list, leaving thrown exception. Enough...
            }

            return null;
        }

        /// <summary>
        /// Appointment counterpart of getOutlookContactByID, in the same order: cache, then
        /// deletion queue, then a scan that fills the cache as it goes. An exception on one item
        /// only skips that item.
        /// </summary>
        private _AppointmentItem getOutlookAppointmentByID(List<_AppointmentItem> outlookAppointments, int ID)
        {
            if (_refToOutlookAppointments.ContainsKey(ID)) return _refToOutlookAppointments[ID];
            if (_appsOlToDelete.Contains(ID)) return null;
            foreach (_AppointmentItem outlookAppointment in outlookAppointments)
            {
                try
                {
                    int outlookContactID = GetOutlookAppointmentID(outlookAppointment);
                    if (outlookContactID == 0)
                    {
                        continue; // on continue car éventuellement, on découvre de la selection d'une valeur existante en parcourant la liste
                    }
                    if (outlookContactID == ID)
                    {
                        return outlookAppointment;
                    }
                }
                catch { } //If the desired outlook contact is different from the current item in the list, leaving thrown exception. Enough...
            }

            return null;
        }

        /// <summary>
        /// Empties every ID cache and queue. Until this runs, IDs resolved earlier are returned
        /// without rereading the items, so a pass that must see changed user properties has to
        /// follow a call here.
        /// </summary>
        private void PurgeOutlookCache()
        {
            _refToOutlookContacts.Clear();
            _refToOutlookAppointments.Clear();
            _appsOlToDelete.Clear();
            _contactsOlToDelete.Clear();
            _newApptsForOl.Clear();
            _newContactsForOl.Clear();

        }

        /// <summary>
        /// Returns the store ID of an Outlook appointment, or 0 when it has none. Known-new items
        /// give 0 at once and cached items give their key; only an item seen for the first time has
        /// its ITEMIDUDA property read. That read also records the result: a nonzero ID replaces or
        /// adds the cache entry, while 0 (missing, unreadable or non-numeric) puts the item in
        /// _newApptsForOl.
        /// </summary>
        private int GetOutlookAppointmentID(_AppointmentItem outlookAppointment)
        {
            int id = 0;
            if (_newApptsForOl.Contains(outlookAppointment)) id = 0;
            else if (_refToOutlookAppointments.ContainsValue(outlookAppointment))
            {
                // This is a reverse lookup by linear scan; the first key whose value matches wins.
                foreach (KeyValuePair<int, _AppointmentItem> kv in _refToOutlookAppointments)
                {
                    if (kv.Value == outlookAppointment)
                    {
                        id = kv.Key;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // For example, a property value "57" parses to 57, while "abc" or a missing
                    // property throws and falls back to 0.
                    id = int.Parse(outlookAppointment.UserProperties[Definition.ITEMIDUDA].Value.ToString());
                }
                catch { id = 0; }

                if (id != 0)
                {
                    if (_refToOutlookAppointments.ContainsKey(id))
                    {
                        _refToOutlookAppointments[id] = outlookAppointment;
                    }
                    else
                    {
                        _refToOutlookAppointments.Add(id, outlookAppointment);
                    }
                }
                else
                {
                    _newApptsForOl.Add(outlookAppointment);
                }

            }

            return id;
        }

        /// <summary>
        /// Contact counterpart of GetOutlookAppointmentID, with the same three cases and the same
        /// side effects on _refToOutlookContacts and _newContactsForOl.
        /// </summary>
        private int GetOutlookContactID(_ContactItem outlookContact)
        {
            int id = 0;
            if (_newContactsForOl.Contains(outlookContact)) id = 0;
            else if (_refToOutlookContacts.ContainsValue(outlookContact))
            {
                foreach (KeyValuePair<int, _ContactItem> kv in _refToOutlookContacts)
                {
                    if (kv.Value == outlookContact)
                    {
                        id = kv.Key;
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    id = int.Parse(outlookContact.UserProperties[Definition.ITEMIDUDA].Value.ToString());
                }
                catch { id = 0; }

                if (id != 0)
                {
                    if (_refToOutlookContacts.ContainsKey(id)) _refToOutlookContacts[id] = outlookContact;
                    else _refToOutlookContacts.Add(id, outlookContact);
                }
                else
                {
                    _newContactsForOl.Add(outlookContact);
                }
            }

            return id;

        }

        /// <summary>
        /// Linear search returning the first store contact with the given ID; 0 is treated as no ID
        /// and gives null without searching.
        /// </summary>
        private GenericContact GetStoreContactByID(List<GenericContact> storeContacts, int ID)
        {
            if (ID == 0) return null;
            foreach (GenericContact storeContact in storeContacts)
            {
                if (storeContact.ID == ID)
                {
                    return storeContact;
                }
            }
            return null;
        }

        /// <summary>
        /// Same lookup for appointments: the first match by ID, or null for 0 or when nothing
        /// matches.
        /// </summary>
        private GenericAppointment GetStoreAppointmentByID(List<GenericAppointment> storeAppointments, int ID)
        {
            if (ID == 0) return null;
            foreach (GenericAppointment storeAppointment in storeAppointments)
            {
                if (storeAppointment.ID == ID)
                {
                    return storeAppointment;
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the default calendar and keeps appointments whose start lies in the half-open
        /// range from _strtDate up to but not including _endDate, so an appointment starting
        /// exactly at _endDate is left out.
        /// </summary>
        private List<_AppointmentItem> GetOutlookAppointments(DateTime _strtDate, DateTime _endDate)
        {
            MAPIFolder folder = outlookApplication.Session.GetDefaultFolder
            (OlDefaultFolders.olFolderCalendar);
            List<_AppointmentItem> outlookAppointments = new List<_AppointmentItem>();
            foreach (_AppointmentItem outlookAppointment in folder.Items)
            {

                if (outlookAppointment.Start >= _strtDate
                && outlookAppointment.Start < _endDate) outlookAppointments.Add(outlookAppointment);
            }

            return outlookAppointments;
        }

        /// <summary>
        /// Returns the contact items of the default contacts folder, in folder order.
        /// </summary>
        private List<_ContactItem> GetOutlookContacts()
        {
            List<_ContactItem> outlookContacts = new List<_ContactItem>();
            MAPIFolder oContacts = outlookApplication.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            // Items in that folder that are not contacts, such as distribution lists, are skipped.
            foreach (object oItem in oContacts.Items)
            {
                _ContactItem outlookContac = oItem as _ContactItem;
                if (outlookContac != null) outlookContacts.Add(outlookContac);
            }

            return outlookContacts;
        }

    	/// <summary>
    	/// Collects the first linked contact of each appointment, in appointment order.
    	/// Appointments without one add nothing, and a contact linked from several appointments
    	/// appears once per appointment.
    	/// </summary>
    	private List<_ContactItem> GetOutlookContacts(List<_AppointmentItem> outlookAppointments)
        {
            List<_ContactItem> outlookContacts = new List<_ContactItem>();
            MAPIFolder oContacts = outlookApplication.Session.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            foreach (_AppointmentItem outlookAppointment in outlookAppointments)
            {
                _ContactItem outlookContact = GetOutlookAppointmentContact(outlookAppointment);
                if(outlookContact != null)
                {
					outlookContacts.Add(outlookContact);
                }
            }

            return outlookContacts;
        }

        /// <summary>
        /// Picks the property type from the value's runtime type before storing it. A string gives
        /// text, a DateTime a date, and a bool yes/no. Anything whose text parses as an int, such
        /// as 42, becomes a number, and anything else, such as 3.5, falls back to text.
        /// </summary>
        private void SetOutlookAppointmentUDA(_AppointmentItem outlookAppointment, string udaName, object value)
        {
            OlUserPropertyType udaType = OlUserPropertyType.olText;
            if (value is string) udaType = OlUserPropertyType.olText;
            else if (value is DateTime) udaType = OlUserPropertyType.olDateTime;
            else if (value is bool) udaType = OlUserPropertyType.olYesNo;
            else
            {
                int n = 0;
                if (int.TryParse(value.ToString(), out n)) udaType = OlUserPropertyType.olNumber;
            }

            SetOutlookAppointmentUDA(outlookAppointment, udaName, value, udaType);
        }

        /// <summary>
        /// Reuses the property if the appointment already has it, so udaType matters only when the
        /// property is first added and an existing property keeps its type. The item is saved on
        /// every call.
        /// </summary>
        private void SetOutlookAppointmentUDA(_AppointmentItem outlookAppointment, string udaName, object value, OlUserPropertyType udaType)
        {
            Microsoft.Office.Interop.Outlook.UserProperty uda = outlookAppointment.UserProperties[udaName];
            if (uda == null) uda = outlookAppointment.UserProperties.Add(udaName, udaType);

            uda.Value = value;
            outlookAppointment.Save();
        }

        /// <summary>
        /// Infers the type as the appointment overload does, except that a null value is stored as
        /// text instead of reaching ToString.
        /// </summary>
        private void SetOutlookContactUDA(_ContactItem outlookContact, string udaName, object value)
        {
            OlUserPropertyType udaType = OlUserPropertyType.olText;
            if (value is string) udaType = OlUserPropertyType.olText;
            else if (value is DateTime) udaType = OlUserPropertyType.olDateTime;
            else if (value is bool) udaType = OlUserPropertyType.olYesNo;
            else if (value == null) {}
            else
            {
                int n = 0;
                if (int.TryParse(value.ToString(), out n)) udaType = OlUserPropertyType.olNumber;
            }

            SetOutlookContactUDA(outlookContact, udaName, value, udaType);
        }

        /// <summary>
        /// Contact counterpart: adds the property only when it is missing, assigns the value and
        /// saves the contact on every call.
        /// </summary>
        private void SetOutlookContactUDA(_ContactItem outlookContact, string udaName, object value, OlUserPropertyType udaType)
        {
            Microsoft.Office.Interop.Outlook.UserProperty uda = outlookContact.UserProperties[udaName];
            if (uda == null) uda = outlookContact.UserProperties.Add(udaName, udaType);

            uda.Value = value;
            outlookContact.Save();
        }

        /// <summary>
        /// Hides the start button and shows the appointment sync label and panel, widening the
        /// group box to fit them; the sync itself runs from a separate button.
        /// </summary>
        private void btn_SynchronizeAppointments_Click(object sender, EventArgs e)
        {
            button2.Visible = false;
            label2.Visible = panel3.Visible = true;
            groupBox1.Width = 940;
        }

        /// <summary>
        /// Does the same for the contact section: hides its button, shows its label and panel, and
        /// widens its group box.
        /// </summary>
        private void btn_SynchronizeContacts_Click(object sender, EventArgs e)
        {
            button4.Visible = false;
            label10.Visible = panel5.Visible = true;
            groupBox5.Width = 940;
        }

        /// <summary>
        /// The appointment run goes through SynchronizeClick, while the contact run below calls
        /// synchronize directly.
        /// </summary>
        private void btn_RunAppointmentSync_Click(object sender, EventArgs e)
        {
            SynchronizeClick();
        }

        private void btn_RunContactSync_Click(object sender, EventArgs e)
        {
            synchronize();
        }

        /// <summary>
        /// Reacts to the start-date choice. _fromDateHandlerEnabled is cleared on entry and
        /// restored at the end because editing Items and SelectedIndex below raises this event
        /// again; the guard makes that nested call return at once.
        /// </summary>
        private void syncDateRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_fromDateHandlerEnabled) return;
            _fromDateHandlerEnabled = false;

            // Every choice re-enables the end-date list, and only DontSynchronize disables it
            // again below.
            cbOuDateTo.Enabled = true;

            if (cbOuDateFrom.SelectedIndex == (int)FromDatePreset.CustomDate)
            {
                DateDialog frmDate = new DateDialog();
                DialogResult dialogResult = frmDate.ShowDialog();

                // The new caption is inserted at index 9 before the old entry is removed, so the
                // old one moves to 10 and RemoveAt(10) drops it; the option count stays the same
                // and index 10 keeps meaning the same option. The date is used only when the
                // dialog is confirmed.
                if (dialogResult == DialogResult.OK)
                {
                    cbOuDateFrom.Items.Insert(9, App.Resources.LocalizedStrings.CustomDateString + " (" + frmDate.Date.ToShortDateString() + ")");
                    _customFromDate = frmDate.Date;
                    cbOuDateFrom.Items.RemoveAt(10);
                    cbOuDateFrom.SelectedIndex = 9;
                }

                // The dialog is disposed whether or not it was confirmed; a cancelled dialog
                // leaves _customFromDate and the item captions unchanged.
                frmDate.Dispose();
            }
            else if (cbOuDateFrom.SelectedIndex == (int)FromDatePreset.DontSynchronize)
            {
                cbOuDateTo.Enabled = false;
            }

            _fromDateHandlerEnabled = true;
        }

        #endregion

    }
}
