/*
 * Shows the pending sync operations as two checkable lists: appointment entries in
 * applicationListView and contact entries in outlookListView. Each row keeps its entry in Tag and
 * is colored by operation type to match the legend labels. showAppointments picks which header
 * panel is visible and which side's fields fill the first five columns and which fill the last
 * five. All rows start checked, and the uncheck buttons clear one list. On OK, the two lists
 * passed to the constructor are cleared and refilled with the entries of the checked rows, so
 * those same list objects end up holding only the selected operations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor;
using Brividor.DoctorsOffice;
using Brividor.VelriTra.Office;
using Microsoft.Office.Interop.Outlook;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;

namespace OutlookSync
{
    /// <summary>
    /// Formular de confirmare a operatiilor sincronizarii
    /// </summary>
    public partial class SyncSelectionForm : Form
    {
        /// <summary>
        /// Holds the caller's own list object rather than a copy, because okButton_Click rewrites
        /// it in place to report the selection.
        /// </summary>
        private List<ContactSyncEntry> contactOperations;   //  operatiile cu Outlook
        private List<AppointmentSyncEntry> appointmentOperations;   //  operatiile cu aplicatia

        /// <summary>
        /// True puts application data in the first five columns of each row; false puts the Outlook
        /// data there.
        /// </summary>
        private bool showAppointments;   //  afisare operatii privind programari sau privind contactele

        /// <summary>
        /// Constructorul formularului
        /// </summary>
        public SyncSelectionForm(List<AppointmentSyncEntry> 
            appointmentOperations,
            List<ContactSyncEntry> contactOperations,
            bool showAppointments)
        {
            // Must run first, since every later statement uses controls that are created here.
            InitializeComponent();

            // Exactly one of the two header panels is visible, chosen by the same flag that orders
            // the columns.
            appointmentsHeaderPanel.Visible = showAppointments;
            contactsHeaderPanel.Visible = !showAppointments;

            // With these set, clicking OK runs okButton_Click and also ends a modal ShowDialog
            // with OK. Cancel closes without touching the lists.
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;

            // Enter acts as OK and Esc acts as Cancel, so the keyboard follows the same paths as
            // the buttons.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // Repeats the designer's grid and full-row settings and adds multi-row selection to
            // both lists.
            applicationListView.GridLines = outlookListView.GridLines = true;
            applicationListView.FullRowSelect = outlookListView.FullRowSelect = true;
            applicationListView.MultiSelect = outlookListView.MultiSelect = true;

            // The references are stored so that okButton_Click can clear and refill the caller's
            // lists.
            this.contactOperations = contactOperations;
            this.appointmentOperations = appointmentOperations;
            this.showAppointments = showAppointments;

            //  adaugarea in lista a operatiilor legate de aplicatie
            foreach (AppointmentSyncEntry appointmentEntry in appointmentOperations)
            {
                ListViewItem x = new ListViewItem();

                // Keeping the entry in Tag lets okButton_Click rebuild the list from checked rows
                // without any lookup.
                x.Tag = appointmentEntry;

                // The colors match the create, modify and delete legend labels. Any other
                // operation type keeps the default colors.
                switch (appointmentEntry.OperationType)
                {
                    case SyncOperationType.Create:

                        x.BackColor = Color.Lavender;
                        x.ForeColor = Color.DarkBlue;

                        break;
                    case SyncOperationType.Modify:

                        x.BackColor = Color.PaleGreen;
                        x.ForeColor = Color.DarkGreen;

                        break;
                    case SyncOperationType.Delete:

                        x.BackColor = Color.AntiqueWhite;
                        x.ForeColor = Color.DarkRed;

                        break;
                }

                // Each row has ten columns split five and five. Here the application appointment
                // takes Text plus four subitems, and the Outlook appointment takes the next five.
                if (showAppointments)
                {
                    //  daca s-a specificat afisarea operatiilor legate de programari

                    if (appointmentEntry.OperationType != SyncOperationType.Delete)
                    {
                        // The entry is cast to ScheduleTimeSpan to read its start. "hh" is a
                        // 12-hour hour with no AM/PM marker, so a 14:30 start shows its hour as
                        // 02.
                        x.Text = ((ScheduleTimeSpan)appointmentEntry.SyncAppointment).DateTime.
                            ToString("dd/MM/yyyy hh:mm");

                        //  nu se da o eroare daca clientul este null
                        if (appointmentEntry.SyncAppointment.ClientID != 0)
                            x.SubItems.Add(appointmentEntry.SyncAppointment.ClientFullName);
                        else
                            x.SubItems.Add("n/a");

                        // The duration comes from the same ScheduleTimeSpan cast, in minutes.
                        x.SubItems.Add(((ScheduleTimeSpan)appointmentEntry.SyncAppointment).DurationMinutes.ToString());
                        // EntryId and Location are read from the entry itself, not from its
                        // appointment.
                        x.SubItems.Add(appointmentEntry.EntryId);
                        x.SubItems.Add(appointmentEntry.Location);
                    }
                    else
                    {
                        // Delete rows get five "n/a" cells so that the Outlook values still land
                        // in columns six to ten.
                        x.Text = "n/a";
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                    }

                    // The Outlook half is added only when a linked Outlook appointment exists.
                    // Otherwise the last five columns stay empty.
                    if (appointmentEntry.OutlookAppointment != null)
                    {
                        // Uses the same format as the application start, so the two can be
                        // compared in one row.
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Start.ToString("dd/MM/yyyy hh:mm"));

                        //  apelul FindLinkedContact
                        //  intoarce NULL daca in calendarul Outlook nu exista 
                        //  contactul corespunzator clientului corespunzator programarii
                        try
                        {
                            // The lookup is wrapped in try/catch, so an exception from it does not
                            // stop the list from being filled.
                            _ContactItem linkedContact =
                                OutlookSyncForm.FindLinkedContact(
                                appointmentEntry.OutlookAppointment);

                            if (linkedContact != null)
                                x.SubItems.Add(linkedContact.FullName);
                            else
                                x.SubItems.Add("n/a");
                        }
                        catch { }

                        // Outlook's Duration is in minutes, which matches the application's
                        // DurationMinutes column.
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Duration.ToString());
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Subject);
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Location);
                    }
                }
                else
                {
                    //  daca s-a specificat afisarea operatiilor legate de contacte

                    if (appointmentEntry.OperationType != SyncOperationType.Delete)
                    {
                        // In the contacts layout the halves are swapped: the Outlook appointment
                        // fills the first five columns.
                        x.Text = appointmentEntry.OutlookAppointment.Start.ToString("dd/MM/yyyy hh:mm");

                        //  apelul FindLinkedContact
                        //  intoarce NULL daca in calendarul Outlook nu exista 
                        //  contactul corespunzator clientului corespunzator programarii
                        try
                        {
                            _ContactItem linkedContact =
                                OutlookSyncForm.FindLinkedContact(
                                appointmentEntry.OutlookAppointment);

                            if (linkedContact != null)
                                x.SubItems.Add(linkedContact.FullName);
                            else
                                x.SubItems.Add("n/a");
                        }
                        catch { }

                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Duration.ToString());
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Subject);
                        x.SubItems.Add(appointmentEntry.OutlookAppointment.Location);
                    }
                    else
                    {
                        x.Text = "n/a";
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                    }

                    // The application half is appended only when there is an application
                    // appointment.
                    if (appointmentEntry.SyncAppointment != null)
                    {
                        //  nu se da o eroare daca clientul este null
                        if (appointmentEntry.SyncAppointment.ClientID != 0)
                            x.SubItems.Add(appointmentEntry.SyncAppointment.ClientFullName);
                        else
                            x.SubItems.Add("n/a");

                        x.SubItems.Add(((ScheduleTimeSpan)appointmentEntry.SyncAppointment).DurationMinutes.ToString());
                        x.SubItems.Add(appointmentEntry.EntryId);
                        x.SubItems.Add(appointmentEntry.Location);
                    }
                }

                // Every row starts checked, so pressing OK without changes keeps every operation.
                x.Checked = true;

                applicationListView.Items.Add(x);
            }

            //  adaugarea in lista a operatiilor legate de Outlook
            foreach (ContactSyncEntry contactEntry in contactOperations)
            {
                ListViewItem x = new ListViewItem();

                // The tag is read back as a ContactSyncEntry when OK is pressed.
                x.Tag = contactEntry;

                switch (contactEntry.OperationType)
                {
                    case SyncOperationType.Create:

                        x.BackColor = Color.Lavender;
                        x.ForeColor = Color.DarkBlue;

                        break;
                    case SyncOperationType.Modify:

                        x.BackColor = Color.PaleGreen;
                        x.ForeColor = Color.DarkGreen;

                        break;
                    case SyncOperationType.Delete:

                        x.BackColor = Color.AntiqueWhite;
                        x.ForeColor = Color.DarkRed;

                        break;
                }

                if (showAppointments)
                {
                    //  daca s-a specificat afisarea operatiilor legate de programari

                    if (contactEntry.OperationType != SyncOperationType.Delete)
                    {
                        // The patient is cast to Client for the name and birth date and to
                        // GenericClient for profession and phones. The surname comes first to
                        // match the Outlook side's LastName FirstName order.
                        x.Text = ((Client)contactEntry.SyncPatient).Surname + " " +
                            ((Client)contactEntry.SyncPatient).Name;

                        x.SubItems.Add(((Client)contactEntry.SyncPatient).BirthDate.
                            ToString("dd/MM/yyyy"));

                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).Profession);
                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).PhoneNumber);
                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).MobileNumber);
                    }
                    else
                    {
                        x.Text = "n/a";
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                    }

                    // Outlook contact columns are filled only when a contact is attached. For a
                    // create without one, columns six to ten stay empty.
                    if (contactEntry.Contact != null)
                    {
                        x.SubItems.Add(contactEntry.Contact.LastName + " " +
                            contactEntry.Contact.FirstName);

                        // The date is formatted as dd/MM/yyyy, the same as the application birth
                        // date, so the two line up.
                        x.SubItems.Add(contactEntry.Contact.Birthday.ToString("dd/MM/yyyy"));
                        x.SubItems.Add(contactEntry.Contact.Profession);
                        x.SubItems.Add(contactEntry.Contact.HomeTelephoneNumber);
                        x.SubItems.Add(contactEntry.Contact.MobileTelephoneNumber);
                    }
                }
                else
                {
                    //  daca s-a specificat afisarea operatiilor legate de contacte

                    //  daca operatia nu este stergerea unui contact,
                    //  atunci antetul listviewitemului va contine numele contactului

                    if (contactEntry.OperationType != SyncOperationType.Delete)
                    {
                        // In the contacts layout the Outlook contact heads the row, with last name
                        // first.
                        x.Text = contactEntry.Contact.LastName + " " +
                            contactEntry.Contact.FirstName;

                        x.SubItems.Add(contactEntry.Contact.Birthday.ToString("dd/MM/yyyy"));
                        x.SubItems.Add(contactEntry.Contact.Profession);
                        x.SubItems.Add(contactEntry.Contact.HomeTelephoneNumber);
                        x.SubItems.Add(contactEntry.Contact.MobileTelephoneNumber);
                    }
                    else
                    {
                        x.Text = "n/a";
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                        x.SubItems.Add("n/a");
                    }

                    // The application patient goes in columns six to ten, using the same casts as
                    // in the other layout.
                    if (contactEntry.SyncPatient != null)
                    {
                        x.SubItems.Add(((Client)contactEntry.SyncPatient).Surname + " " +
                            ((Client)contactEntry.SyncPatient).Name);

                        x.SubItems.Add(((Client)contactEntry.SyncPatient).BirthDate.ToString("dd/MM/yyyy"));
                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).Profession);
                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).PhoneNumber);
                        x.SubItems.Add(((GenericClient)contactEntry.SyncPatient).MobileNumber);
                    }
                }

                // Every row starts checked, as in the application list.
                x.Checked = true;

                outlookListView.Items.Add(x);
            }
        }

        /// <summary>
        /// Rebuilds both caller lists from the checked rows, in display order. Unchecked entries
        /// are dropped: for example, five rows with two unchecked leave three entries. Clear comes
        /// first so that entries are not duplicated.
        /// </summary>
        private void okButton_Click(object sender,
            EventArgs e)
        {
            //  formarea listei cu operatiile de efectuat in legatura 
            //  cu aplicatia
            appointmentOperations.Clear();
            // The cast holds because every application row's Tag was set to an
            // AppointmentSyncEntry in the constructor.
            foreach (ListViewItem item in applicationListView.CheckedItems)
                appointmentOperations.Add((AppointmentSyncEntry)item.Tag);

            //  formarea listei cu operatiile de efectuat in legatura 
            //  cu operatiile in Outlook
            contactOperations.Clear();
            foreach (ListViewItem item in outlookListView.CheckedItems)
                contactOperations.Add((ContactSyncEntry)item.Tag);
        }

        /// <summary>
        /// Unchecks every application row. If OK is pressed right after, the appointment list comes
        /// back empty.
        /// </summary>
        private void uncheckApplicationButton_Click(object sender, 
            EventArgs e)
        {
            foreach (ListViewItem x in applicationListView.Items)
                x.Checked = false;
        }

        /// <summary>
        /// Unchecks every Outlook row. If OK is pressed right after, the contact list comes back
        /// empty.
        /// </summary>
        private void uncheckOutlookButton_Click(object sender, 
            EventArgs e)
        {
            foreach (ListViewItem x in outlookListView.Items)
                x.Checked = false;
        }
    }
}
