/*
 * Fills a details list with one row per doctor from Doctor.List_Enabled_NoAllDoctors, each row
 * with a small drawn colour icon, and lets the user sort by column, open a doctor in the owning
 * MainForm, view its info, and reach doctors by email or SMS. Each row keeps its Doctor in Tag,
 * and the per-item handlers read that back from the first selected row. The bulk SMS and email
 * actions walk displayedDoctors, not the selection. Sending next-day appointment lists switches
 * the main database's appointment store to each doctor in turn and switches it back at the end.
 * WindowLayout reads and applies bounds, window state and the width and order of the 13 columns.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using System.Diagnostics;

using Brividor.GenericDatabaseLibrary;
using Brividor.SmsProviderGateway;
using Brividor.MedicalCabinetDatabase;
using Brividor.AppointmentClassLibrary;
using Brividor.WeeklyScheduleControl;
using Brividor.DoctorsOffice;

namespace OutlookSync
{
	public partial class DoctorListForm : Form
	{
		private System.Data.SqlClient.SqlConnection sqlConnection;
		/// <summary>
		/// The doctors shown in the list, also the source for every bulk SMS and email action, so
		/// those reach everyone listed whatever is selected.
		/// </summary>
		private List<Doctor> displayedDoctors;
		/// <summary>
		/// Owning form; supplies Database, SmsGateway, ScheduleView and ChangeDoctor to the
		/// handlers below.
		/// </summary>
		private MainForm parentForm;

		/// <summary>
		/// Holds the sort column and direction that doctorListView_ColumnClick changes before
		/// calling Sort.
		/// </summary>
		private ListViewItemComparer columnSorter;

        // constructor
        public DoctorListForm( MainForm f )
		{
            InitializeComponent();
            parentForm = f;

            sqlConnection = f.Database.Connection;
            displayedDoctors = Doctor.List_Enabled_NoAllDoctors;

            // The sorter is attached before RefreshDisplayedDoctors fills the list.
            columnSorter = new ListViewItemComparer();
            this.doctorListView.ListViewItemSorter = columnSorter;
            RefreshDisplayedDoctors();
		}

        // "refresh" methods
        private void RefreshDisplayedDoctors()
        {
            // Items and images are cleared together so that each new item's ImageIndex, taken as
            // the image count minus one, points at the icon drawn for its own doctor.
            this.doctorListView.Items.Clear();
            this.doctorImageList.Images.Clear();
            foreach (Doctor doctor in displayedDoctors)
            {
                // Draws a 16x16 icon: a 12x12 circle in the doctor's colour with a light blue
                // outline, inset by 2 pixels on each side.
                Bitmap symbol = new System.Drawing.Bitmap( 16, 16 );
                Graphics g = Graphics.FromImage( symbol as System.Drawing.Image );
                System.Drawing.SolidBrush myBrush = new System.Drawing.SolidBrush( doctor.Colour );
                g.FillEllipse( myBrush, 2, 2, 12, 12 );
                myBrush.Dispose();
                g.DrawEllipse( System.Drawing.Pens.LightBlue, new Rectangle( 2, 2, 12, 12 ) );
                // Only Collaborator doctors get an extra overlay, a handshake image drawn over the
                // circle; every other type keeps the plain circle.
                switch ((Doctor.DoctorType)doctor.Type)
                {
                    default:
                        break;
                    case Doctor.DoctorType.Collaborator:
                        g.DrawImage( ImageResources.handshake, 2, 2, 12, 12 );
                        break;
                }
                // The Graphics is released before the bitmap goes into the image list, so drawing
                // is finished by then.
                g.Dispose();
                doctorImageList.Images.Add( symbol );

                // The first cell is the name; Tag keeps the Doctor object so selection handlers
                // need no lookup.
                ListViewItem item = doctorListView.Items.Add( doctor.FullName );
                item.Tag = doctor;
                item.ImageIndex = this.doctorImageList.Images.Count - 1;

                // cria e adiciona os subItens
                item.SubItems.Add( doctor.DoctorIndex.ToString() );

                ListViewItem.ListViewSubItem profession = item.SubItems.Add( doctor.Profession );
                ListViewItem.ListViewSubItem birth = item.SubItems.Add( doctor.BirthDate.ToShortDateString() );
                ListViewItem.ListViewSubItem birthplace = item.SubItems.Add( doctor.BirthPlace );
                ListViewItem.ListViewSubItem sex = item.SubItems.Add( doctor.SexLetter.ToString() );
                ListViewItem.ListViewSubItem address = item.SubItems.Add( doctor.FullAddressOneLine );
                item.SubItems.Add( doctor.Phone );
                ListViewItem.ListViewSubItem mobile = item.SubItems.Add( doctor.Mobile );
                ListViewItem.ListViewSubItem email = item.SubItems.Add( doctor.Email );
                ListViewItem.ListViewSubItem taxId1 = item.SubItems.Add( doctor.TaxID1 );
                ListViewItem.ListViewSubItem taxId2 = item.SubItems.Add( doctor.TaxID2 );
                item.SubItems.Add( doctor.NotesOneLine ); 
            }
        }

        // properties
        public DoctorListSettings WindowLayout
        {
            get
            {
                DoctorListSettings settings = new DoctorListSettings();
                // Bounds are captured only in the Normal state, so a maximized or minimized window
                // does not overwrite the restored size with full-screen or minimized coordinates.
                if (this.WindowState == FormWindowState.Normal)
                    settings.bounds = this.Bounds;
                settings.windowState = this.WindowState;

                // 13 is the column count fixed in the designer; adding or removing a column means
                // changing this and the loop in the setter.
                settings.columnWidths = new int[13];
                settings.columnIndexes = new int[13];
                for (int i = 0; i < 13; ++i)
                {
                    settings.columnWidths[i] = this.doctorListView.Columns[i].Width;
                    settings.columnIndexes[i] = this.doctorListView.Columns[i].DisplayIndex;
                }

                return settings;
            }
            set
            {
                // A null layout, or one whose bounds are Rectangle.Empty, leaves the form and its
                // columns untouched.
                if (value == null)
                    return;

                if (value.bounds == Rectangle.Empty)
                    return;

                // Bounds are applied before WindowState, so a window restored as maximized still
                // returns to the saved normal rectangle when un-maximized.
                this.Bounds = value.bounds;
                this.Left = value.bounds.Left;
                this.Top = value.bounds.Top;
                this.WindowState = value.windowState;

                // Both arrays must hold at least 13 entries; a shorter saved array throws
                // IndexOutOfRangeException here, after bounds and state are already applied.
                for (int i = 0; i < 13; ++i)
                {
                    this.doctorListView.Columns[i].Width = value.columnWidths[i];
                    this.doctorListView.Columns[i].DisplayIndex = value.columnIndexes[i];
                }
            }
        }



        // block of tool buttons events
        private void tsbProfile_Click( object sender, EventArgs e )
		{
            // Shown modally and disposed by hand, since a form shown with ShowDialog is not
            // disposed when it closes.
            DoctorReportForm profilePrint = new DoctorReportForm();
            DialogResult result = profilePrint.ShowDialog();
            profilePrint.Dispose();
		}

        // settings stuff
        private void menuViewOnTop_Click(object sender, EventArgs e)
        {
            // The handler flips Checked itself and then mirrors it into TopMost, so the menu tick
            // and the window state stay in step.
            this.menuViewOnTop.Checked = !this.menuViewOnTop.Checked;
            this.TopMost = this.menuViewOnTop.Checked;
        }

        // block of context menu (sellected doctor in the list contextual menus)
        private void menuDoctorEmail_Click( object sender, EventArgs e )
		{
            // With no selection nothing happens; with several selected, only the first is used.
            if (doctorListView.SelectedItems.Count == 0)
                return;

            string email = (doctorListView.SelectedItems[0].Tag as Doctor).Email;
            if (!string.IsNullOrEmpty( email ))// if the doctor doesn't have an email, do nothing
            {
                // Hands the mailto URI to the system's default mail handler.
                Process.Start( "mailto:" + email );
            }
		}

        private void menuDoctorSms_Click(object sender, EventArgs e)
        {
            if (doctorListView.SelectedItems.Count == 0)
                return;

            // The mobile number is passed through even when empty; the gateway dialog receives it
            // as is.
            string phoneNumber = (doctorListView.SelectedItems[0].Tag as Doctor).Mobile;
            SmsRequestResult result = parentForm.SmsGateway.ShowSendDialogSingle( phoneNumber, "", true );
        }

        private void doctorListView_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu appears at the cursor only on a right click with at least one item
            // selected, so its handlers normally find a selection.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)// context menu
            {
                if (doctorListView.SelectedItems.Count > 0)
                {
                    contextMenuDoctorSelected.Show( System.Windows.Forms.Cursor.Position );
                }
            }
        }

        private void menuDoctorInfo_Click(object sender, EventArgs e)
        {
            PresentDoctorInformation();
        }

        private void menuDoctorDetails_Click(object sender, EventArgs e)
        {
            // Same action as a double click: the first selected doctor becomes the main form's
            // current doctor.
            if (doctorListView.SelectedItems.Count > 0)
            {
                Doctor doctor = doctorListView.SelectedItems[0].Tag as Doctor;
                parentForm.ChangeDoctor( doctor );
            }
        }

        // helper functions
        private void PresentDoctorInformation()
        {
            if (doctorListView.SelectedItems.Count > 0)
            {
                Doctor doctor = doctorListView.SelectedItems[0].Tag as Doctor;
                string infos = doctor.FullInfoString;

                // Shows the doctor's FullInfoString with the doctor's full name as the caption.
                DialogResult result = MessageBox.Show( this, infos, doctor.FullName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
            }
        }

        private void doctorListView_MouseDoubleClick( object sender, MouseEventArgs e )
        {
            if (doctorListView.SelectedItems.Count > 0)
            {
                Doctor doctor = doctorListView.SelectedItems[0].Tag as Doctor;
                parentForm.ChangeDoctor( doctor );
            }
        }

        /// <summary>
        /// Wired to bSendSMSAll; collects every listed doctor's non-empty mobile, regardless of
        /// selection, and opens one multi-recipient SMS dialog.
        /// </summary>
        private void menuSendSmsSelected_Click(object sender, EventArgs e)
        {
            List<string> doctorsMobiles = new List<string>();
            foreach (Doctor doctor in this.displayedDoctors)
            {
                if (!string.IsNullOrEmpty( doctor.Mobile ))
                    doctorsMobiles.Add( doctor.Mobile );
            }

            // With no stored mobiles the dialog is not opened and a message is shown instead.
            if (doctorsMobiles.Count == 0)
            {
                MessageBox.Show( Localization.DOCTORFORM_THERE_ARE_NO_STORED_MOBILEPHONES );
                return;
            }

            SmsRequestResult result = parentForm.SmsGateway.ShowSendDialogMultiple( doctorsMobiles.ToArray(), "", true );
        }

        /// <summary>
        /// Clicking the current sort column flips Ascending and Descending, with None going to
        /// Ascending; clicking another column sorts it ascending. For example, clicking Name twice
        /// gives ascending, then descending.
        /// </summary>
        private void doctorListView_ColumnClick( object sender, ColumnClickEventArgs e )
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == columnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                // "isAscending" toggling...
                if (columnSorter.Order == SortOrder.Ascending)
                {
                    columnSorter.Order = SortOrder.Descending;
                }
                else if (columnSorter.Order == SortOrder.Descending)
                {
                    columnSorter.Order = SortOrder.Ascending;
                }
                else if (columnSorter.Order == SortOrder.None)
                {
                    columnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                columnSorter.Order = SortOrder.Ascending;
                columnSorter.SortColumn = e.Column;
            }

            // Perform the sort_______
            doctorListView.Sort();
        }

        /// <summary>
        /// Tries an Outlook draft first; any exception from OpenMailItem, including Outlook not
        /// being available, falls back to a mailto link.
        /// </summary>
        private void btnSendEmailSelected_Click(object sender, EventArgs e)
        {
            try
            {
                OpenMailItem();
            }
            catch
            {
                OpenMailto();
            }
        }

        private void OpenMailItem()
        {
            Microsoft.Office.Interop.Outlook._Application oOutlook = new Microsoft.Office.Interop.Outlook.Application();
            Microsoft.Office.Interop.Outlook.MailItem oMailItem = (Microsoft.Office.Interop.Outlook.MailItem)
                    oOutlook.CreateItem( Microsoft.Office.Interop.Outlook.OlItemType.olMailItem );

            // Every listed doctor with an email goes into CC, separated by ";". For example "a@x"
            // and "b@y" build "a@x;b@y;", trimmed below to "a@x;b@y".
            string allEmails = "";
            foreach (Doctor doctor in this.displayedDoctors)
            {
                if (!string.IsNullOrEmpty( doctor.Email ))
                {
                    allEmails += doctor.Email + ";";// be careful to end with a ";" and not with a ",". Its possible that it couldn't find the correct place to fill the CC field
                }
            }

            // get rid of the last character
            allEmails = allEmails.Remove( allEmails.Length - 1 );
            // When no doctor has an email the string is empty and Remove(-1) throws, which sends
            // the caller into OpenMailto, where the no-emails message is shown.
            oMailItem.CC = allEmails;
            oMailItem.Subject = "";
            oMailItem.Body = "";

            // display in main
            oMailItem.Save();
            oMailItem.GetInspector.Display( System.Type.Missing );
        }

        private void OpenMailto()
        {
            string mailto = "mailto:";

            string allEmails = "";
            foreach (Doctor doctor in this.displayedDoctors)
            {
                if (!string.IsNullOrEmpty( doctor.Email ))
                {
                    allEmails += doctor.Email + ";";// be careful to end with a ";" and not with a ",". Its possible that it couldn't find the correct place to fill the CC field
                }
            }

            // Checked before trimming, so an empty list shows a message instead of starting a bare
            // "mailto:".
            if (string.IsNullOrEmpty( allEmails ))
            {
                MessageBox.Show( Localization.DOCTORS_LIST_CONTAINS_NO_EMAILS );
                return;
            }

            mailto += allEmails;
            // Drops the trailing ";" left by the loop.
            mailto = mailto.Remove( mailto.Length - 1 );

            // display in main
            try
            {
                Process.Start( mailto );
            }
            catch (Exception exception)
            {
                MessageBox.Show( Localization.NO_DEFAULT_EMAIL_TOOL + exception.Message );
            }
        }

        private void btnSendEmailtoAll_Click(object sender, EventArgs e)
        {
            // Runs only while the main form shows all doctors; tsbShowSelectable_Click sets that
            // state.
            if (parentForm.Database.CurrentDoctor != Doctor.allDoctors)
            {
                MessageBox.Show( Localization.YOU_MUST_SEE_THE_WHOLE_LIST );
                return;
            }


            MainDatabase database = parentForm.Database;
            // Kept so the appointment store can be switched back after the per-doctor loop.
            Doctor backupDoctor = database.CurrentDoctor;



            // cada email individual.
            foreach (Doctor doctor in displayedDoctors)
            {
                if (!string.IsNullOrEmpty( doctor.Email ))
                {
                    // Points database.ScheduleDB at this doctor's appointments, so the query below
                    // returns only theirs.
                    database.TemporarilySwitchAppointmentDatabases( doctor );

                    IScheduleDatabase appDB = database.ScheduleDB;
                    // Covers tomorrow from midnight up to the midnight after it; doctors with no
                    // appointments in that day get no email.
                    List<Appointment> nextDayApps = appDB.GetAppointmentsInInterval( DateTime.Now.Date.AddDays( 1 ), DateTime.Now.Date.AddDays( 2 ), true );

                    if (nextDayApps.Count == 0)
                        continue;

                    // organiza as marcações dssa lista
                    nextDayApps.Sort( Appointment.CompareByDate );                    

                    string email = "";
                    DateTime currentAppDay = DateTime.MinValue;
                    foreach (Appointment app in nextDayApps)
                    {
                        // A heading is written each time the date changes in the sorted list; over
                        // this one-day window that is normally one heading per email.
                        if (currentAppDay != app.DateTime.Date)// o inicio de um dia da consulta(marcação)
                        {
                            currentAppDay = app.DateTime.Date;
                            email += string.Format( Localization.APPOINTMENT_LIST_FOR_NEXT_DAY, currentAppDay );
                        }
                        
                        string emailLine = "";
                        try
                        {
                            // Adds a fixed leading character and the location name; a failed
                            // location lookup is ignored and the line is written without it.
                            emailLine += (char)0x002022 + " " + parentForm.ScheduleView.Options.Locations[app.LocationID].Name + ": ";
                        }
                        catch { }
                    
                        // Start, end (start plus duration), location part and client name share
                        // one line; prestations and description below are appended to it before
                        // the newline.
                        emailLine = string.Format( "{0}-{1} {2}: {3}", app.DateTime, app.DateTime.AddMinutes( app.Duration.TotalMinutes ), emailLine, app.ClientFullName );
                        email += emailLine;
                        emailLine = "";
                        // marca todas as prestações

                        if (app.Prestations != null)
                        {
                            emailLine += database.PrestationsDB.GetPrestationsString( app.Prestations, false );
                            // A separating ", " is added only when the prestations text is longer
                            // than 4 characters.
                            if (emailLine.Length > 4)
                                emailLine += ", ";// Marcar em inter-linha necessitaria o uso de RichText
                        }

                        if (!string.IsNullOrEmpty( app.Description ))
                        {
                            // marca a descrição
                            emailLine += app.Description.Replace( "\n", " : " );
                        }

                        emailLine += "\n";

                        email += emailLine;
                    }

                    email += Localization.CABINET_INFORMATION_AND_LINK;

                    // envia os dados por email
                    SendEmail( doctor.Email, email, string.Format( Localization.APPOINTMENTS_FOR_THE_DAY, DateTime.Now.Date.AddDays( 1 ) ) );
                }
            }

            // Switches the appointment store back to the doctor saved before the loop, which the
            // check above makes the all-doctors entry.
            database.TemporarilySwitchAppointmentDatabases( backupDoctor );
        }

        private void SendEmail( string email, string emailBody, string emailSubject )
        {
            try
            {
                // Opens a new Outlook Application for each message.
                Microsoft.Office.Interop.Outlook.MailItem mailItem = 
                    (Microsoft.Office.Interop.Outlook.MailItem)
                        new Microsoft.Office.Interop.Outlook.Application().CreateItem( Microsoft.Office.Interop.Outlook.OlItemType.olMailItem );

                bool destinationValid = mailItem.Recipients.Add( email ).Resolve();

                mailItem.Subject = emailSubject;
                mailItem.Body = emailBody;

                // Saved and sent directly, with no window shown to the user.
                mailItem.Save();

                mailItem.Send();
            }
            catch (Exception e)
            {
                // Failures are reported per message, so sending to several doctors can show
                // several boxes, and the caller's loop continues either way.
                DialogResult result = MessageBox.Show( Localization.SENDING_EMAILS_FAILED + e.Message );
            }
        }

        private void tsbShowSelectable_Click(object sender, EventArgs e)
        {
            // Makes the main form show all doctors, which btnSendEmailtoAll_Click requires.
            parentForm.ChangeDoctor( Doctor.allDoctors );
        }
	}
}
