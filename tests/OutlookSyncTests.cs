/*
 * Checks the doctor list comparer, the sync options form, the login form and the sync form by
 * driving their own controls and then reading what they leave behind. The comparer tests build
 * rows whose Tag holds a Doctor and compare two rows under different columns and orders.
 * SyncFormWithAppointment stores a patient's appointment a chosen number of days ahead and opens
 * the sync form. ListedToDelete then queues answers for the selection form and a message box,
 * clicks the run button, and reports whether a row for that ClientID appeared. The login test
 * writes an SQL login and a Doctors row before the form connects.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.DoctorsOffice;
using Brividor.GenericDatabaseLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.VelriTra;
using OutlookSync;
using Xunit;

namespace Brividor.Tests
{
    public class OutlookSyncTests
    {
        /// <summary>
        /// Every sub-item text is empty, so any order the comparer finds comes from the Doctor held
        /// in Tag; four texts give the row the columns the tests ask for (1 and 3).
        /// </summary>
        private static ListViewItem DoctorRow(int doctorIndex, DateTime birthDate)
        {
            Doctor doctor = new Doctor(doctorIndex);
            doctor.BirthDate = birthDate;
            return new ListViewItem(new[] { "", "", "", "" }) { Tag = doctor };
        }

        [Fact]
        public void DoctorListSortsByDoctorNumberThenTurnsWithTheOrder()
        {
            // Doctor 2 is born later than doctor 7, so sorting by number gives first before second
            // while sorting by birth date would give the opposite; the first assert tells the two
            // keys apart.
            ListViewItem first = DoctorRow(2, new DateTime(1970, 1, 1));
            ListViewItem second = DoctorRow(7, new DateTime(1960, 1, 1));
            ListViewItemComparer comparer = new ListViewItemComparer();
            comparer.SortColumn = 1;

            Assert.True(comparer.Compare(first, second) < 0);
            // Order is changed after SortColumn was set and the result follows it at once, so each
            // Compare reads Order: Descending flips the sign and None makes the pair equal.
            comparer.Order = SortOrder.Descending;
            Assert.True(comparer.Compare(first, second) > 0);
            comparer.Order = SortOrder.None;
            Assert.Equal(0, comparer.Compare(first, second));
        }

        [Fact]
        public void DoctorListSortsTheBirthDateColumnByDate()
        {
            // The indexes run against the dates (9 is the older doctor, 1 the younger), so a
            // result below zero shows column 3 orders by BirthDate and not by doctor number.
            ListViewItem older = DoctorRow(9, new DateTime(1960, 5, 1));
            ListViewItem younger = DoctorRow(1, new DateTime(1980, 5, 1));
            ListViewItemComparer comparer = new ListViewItemComparer();
            comparer.SortColumn = 3;

            Assert.True(comparer.Compare(older, younger) < 0);
        }

        [Fact]
        public void SyncOptionsOkKeepsTickedSubFoldersAndDropsUntickedOnes()
        {
            // Both subfolder names start set, so after OK one can be seen kept and the other
            // cleared.
            OutlookSyncOptions options = new OutlookSyncOptions();
            options.calendarSubFolder = "Calendar";
            options.contactsSubFolder = "Contacts";
            using (OutlookSyncOptionsForm form = new OutlookSyncOptionsForm(options))
            {
                // The names are hidden strings: the contacts one is the preferences group's second check box.
                form.Controls[0].Controls.OfType<CheckBox>().ElementAt(1).Checked = false;
                // The options object handed to the constructor is the one read after the form is
                // disposed, so OK writes its result back into that same instance.
                form.Show();
                form.AcceptButton.PerformClick();
            }

            // The ticked folder keeps its text unchanged, and the unticked one comes back null
            // rather than empty.
            Assert.Equal("Calendar", options.calendarSubFolder);
            Assert.Null(options.contactsSubFolder);
        }

        [Fact]
        public void LoginFormBuildsAndAStandInDoctorLogsInThenTheLicenceCheckRefuses()
        {
            // The SQL Server stand-in that .ci/run starts on 2301, with the doctor's SQL login made as 035 makes it.
            string connectionString = @"Data Source=127.0.0.1,2301\DO_SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID=start032;Password=x";
            // The SQL login is made first, so the later TryConnect with the same name and password
            // can open its connection.
            StartPathTests.MakeLogin("start032", "x");
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // Any row with index 7032 left by an earlier run is deleted first, so only the
                // newly inserted row carries that index.
                System.Data.SqlClient.SqlCommand delete = new System.Data.SqlClient.SqlCommand("DELETE FROM Doctors WHERE DoctorIndex = @index", connection);
                delete.Parameters.AddWithValue("@index", 7032);
                delete.ExecuteNonQuery();
                // The doctor's login name is its full name (the Doctors row's username).
                System.Data.SqlClient.SqlCommand insert = new System.Data.SqlClient.SqlCommand("INSERT INTO Doctors (DoctorIndex, Surname) VALUES (@index, @user)", connection);
                insert.Parameters.AddWithValue("@index", 7032);
                insert.Parameters.AddWithValue("@user", "start032");
                insert.ExecuteNonQuery();
            }

            using (LoginForm loginForm = new LoginForm())
            {
                // Both help options are set before Show, so they are already in force when the
                // form first appears.
                loginForm.LoginOptions.HideLoginHelp = loginForm.LoginOptions.HideWebDOHelp = true;
                loginForm.Show();
                // The users load on another thread, which hands back to the form's thread.
                for (int wait = 0; wait < 300 && !loginForm.PanelEnabled; wait++)
                {
                    // Each pass pumps messages and then sleeps 100 ms, so with the 300-pass cap
                    // the wait lasts about 30 seconds at most before TryConnect runs anyway.
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                // TryConnect with the name start032 resolves to the Doctors row inserted above, so
                // DoctorIndex comes back as 7032 and UserType as Doctor.
                Assert.True(loginForm.TryConnect(new System.Data.SqlClient.SqlConnection(connectionString), "start032"));
                Assert.Equal(7032, loginForm.LoginOptions.DoctorIndex);
                Assert.Equal(UserType.Doctor, loginForm.LoginOptions.UserType);
            }
            // The licence check still refuses after a successful login: logging in does not make
            // IsLicenseValid return true.
            Assert.False(RegistrationForm.IsLicenseValid());
        }

        /// <summary>The Outlook sync form as the main window opens it, set to sync appointments alone from Outlook to the
        /// database, with a patient's appointment the given days on in the schedule.</summary>
        private static OutlookSync.OutlookSyncForm SyncFormWithAppointment(int days, out int clientID)
        {
            OutlookSync.MainForm mainForm;
            // OpenMainDatabase also hands back the MainForm that the sync form is built on.
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase(out mainForm);
            // The schedule database gets the prestations database as its supplier before any
            // appointment is created.
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            // A six-character hex suffix from a new Guid gives each run a surname of its own, so
            // each call makes a fresh patient.
            string surname = "Custom" + Guid.NewGuid().ToString("N").Substring(0, 6);
            clientID = ScheduleDatabaseTests.MakePatient(surname);
            // The appointment starts at 9:00 on today plus the given days and lasts 30 minutes;
            // the date ranges chosen later decide whether that day falls inside a pass.
            mainDB.ScheduleDB.CreateAppointmentSynchronous(new Appointment(0, DateTime.Today.AddDays(days).AddHours(9), TimeSpan.FromMinutes(30), clientID, surname, "Anna",
                new DateTime(1970, 1, 2), new DateTime(2020, 5, 6), System.Drawing.Color.Empty, "Visita", 1), false);

            OutlookSync.OutlookSyncForm form = new OutlookSync.OutlookSyncForm(mainForm, null);
            form.Show();
            ((RadioButton)form.Controls.Find("c1a3341e54e7085e6a184a253c1990bea", true)[0]).Checked = true;
            ((RadioButton)form.Controls.Find("c4987bb0fb495b6e9c068ad4442d6f328", true)[0]).Checked = true;
            return form;
        }

        /// <summary>Runs the Outlook-to-database pass: whether it lists the patient's appointment, in the database and not
        /// in Outlook, to be deleted.</summary>
        private static bool ListedToDelete(Form form, int clientID)
        {
            bool listed = false;
            // The answer only records whether some row's AppointmentSyncEntry holds an appointment
            // for clientID, then cancels, so nothing is deleted from the database.
            JobDialogs.Answer<SyncSelectionForm>(selection =>
            {
                listed = JobDialogs.Find<ListView>(selection, list => list.Items.Cast<ListViewItem>().Any(item =>
                    item.Tag is AppointmentSyncEntry && ((AppointmentSyncEntry)item.Tag).SyncAppointment != null && ((AppointmentSyncEntry)item.Tag).SyncAppointment.ClientID == clientID)) != null;
                selection.DialogResult = DialogResult.Cancel;
            });
            // A message box answer is queued as well, so a box shown during the pass does not keep
            // the click from returning.
            JobDialogs.AnswerMessageBox(DialogResult.OK);
            ((Button)form.Controls.Find("c92f4b4cb3403685213208b682f93f51f", true)[0]).PerformClick();
            // listed stays false if the selection form never opens.
            return listed;
        }

        [Fact]
        public void EachSyncDirectionKeepsItsOwnCustomEndDate()
        {
            int clientID;
            using (OutlookSync.OutlookSyncForm form = SyncFormWithAppointment(40, out clientID))
            {
                // Outlook to the database: from today to a custom day 60 days on; then the other direction's custom end, 20 days on.
                ((ComboBox)form.Controls.Find("cd7b4c76027a5c626b1232d44c4bb4e43", true)[0]).SelectedIndex = (int)FromDatePreset.Today;
                // Each pair names a to-date combo and a day offset: choosing CustomDate opens a
                // DateDialog, answered with today plus 60 for the first combo and plus 20 for the
                // second. The appointment 40 days out lies inside the 60-day range but outside the
                // 20-day one, so it is listed only if this direction kept its own 60-day end.
                foreach (Tuple<string, int> pick in new[] { Tuple.Create("cf0a6ee9148f45f51b06466746483e24e", 60), Tuple.Create("ca805d7fc2c42f16e3e776f91c43e5ec5", 20) })
                {
                    // The answer is queued before the selection that opens the dialog, and pick is
                    // captured per pass, so each dialog gets its own offset.
                    JobDialogs.Answer<DateDialog>(dialog => { dialog.Date = DateTime.Today.AddDays(pick.Item2); dialog.DialogResult = DialogResult.OK; });
                    ((ComboBox)form.Controls.Find(pick.Item1, true)[0]).SelectedIndex = (int)ToDatePreset.CustomDate;
                }
                Assert.True(ListedToDelete(form, clientID));
            }
        }

        [Fact]
        public void APassWithoutDatesLeavesTheNextPassItsAppointments()
        {
            int clientID;
            using (OutlookSync.OutlookSyncForm form = SyncFormWithAppointment(3, out clientID))
            {
                // Neither dates nor patients: nothing to do. Then from today (to a month on), the appointment is there.
                ComboBox from = (ComboBox)form.Controls.Find("cd7b4c76027a5c626b1232d44c4bb4e43", true)[0];
                // With DontSynchronize the pass has no dates; the message box it shows is answered
                // OK so the click returns.
                from.SelectedIndex = (int)FromDatePreset.DontSynchronize;
                JobDialogs.AnswerMessageBox(DialogResult.OK);
                ((Button)form.Controls.Find("c92f4b4cb3403685213208b682f93f51f", true)[0]).PerformClick();
                // The appointment 3 days out lies inside the range from today, so the second pass
                // must still list it after the empty one ran.
                from.SelectedIndex = (int)FromDatePreset.Today;
                Assert.True(ListedToDelete(form, clientID));
            }
        }
    }
}
