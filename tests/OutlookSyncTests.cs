using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brividor.DoctorsOffice;
using Brividor.GenericDatabaseLibrary;
using OutlookSync;
using Xunit;

namespace Brividor.Tests
{
    public class OutlookSyncTests
    {
        /// <summary>
        /// Each row's four texts are empty, so any order the comparer gives comes from the Doctor
        /// held in Tag.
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
            ListViewItem first = DoctorRow(2, new DateTime(1970, 1, 1));
            ListViewItem second = DoctorRow(7, new DateTime(1960, 1, 1));
            ListViewItemComparer comparer = new ListViewItemComparer();
            // Column 1 orders by doctor number: 2 comes before 7, though the birth dates would put
            // them the other way round.
            comparer.SortColumn = 1;

            Assert.True(comparer.Compare(first, second) < 0);
            comparer.Order = SortOrder.Descending;
            Assert.True(comparer.Compare(first, second) > 0);
            // With SortOrder.None every pair compares equal, so the list keeps its order.
            comparer.Order = SortOrder.None;
            Assert.Equal(0, comparer.Compare(first, second));
        }

        [Fact]
        public void DoctorListSortsTheBirthDateColumnByDate()
        {
            ListViewItem older = DoctorRow(9, new DateTime(1960, 5, 1));
            ListViewItem younger = DoctorRow(1, new DateTime(1980, 5, 1));
            ListViewItemComparer comparer = new ListViewItemComparer();
            // Column 3 compares birth dates: 1960 comes before 1980 although doctor 9 is after
            // doctor 1.
            comparer.SortColumn = 3;

            Assert.True(comparer.Compare(older, younger) < 0);
        }

        [Fact]
        public void SyncOptionsOkKeepsTickedSubFoldersAndDropsUntickedOnes()
        {
            OutlookSyncOptions options = new OutlookSyncOptions();
            options.calendarSubFolder = "Calendar";
            options.contactsSubFolder = "Contacts";
            using (OutlookSyncOptionsForm form = new OutlookSyncOptionsForm(options))
            {
                // The names are hidden strings: the contacts one is the preferences group's second check box.
                form.Controls[0].Controls.OfType<CheckBox>().ElementAt(1).Checked = false;
                // Button.PerformClick does nothing unless the button can be selected, so the form
                // must be shown first.
                form.Show();
                form.AcceptButton.PerformClick();
            }

            // Confirming keeps the ticked folder's name and sets the unticked one to null.
            Assert.Equal("Calendar", options.calendarSubFolder);
            Assert.Null(options.contactsSubFolder);
        }

        [Fact]
        public void LoginFormBuildsAndAStandInDoctorLogsInThenTheLicenceCheckRefuses()
        {
            // The SQL Server stand-in that .ci/run starts on 2301, with the doctor's SQL login made as 035 makes it.
            string connectionString = @"Data Source=127.0.0.1,2301\DO_SQLEXPRESS;Initial Catalog=MedicalCabinet;User ID=start032;Password=x";
            StartPathTests.MakeLogin("start032", "x");
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // Deleting first lets the test run again without colliding with a row left on
                // index 7032.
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
                loginForm.LoginOptions.HideLoginHelp = loginForm.LoginOptions.HideWebDOHelp = true;
                loginForm.Show();
                // The users load on another thread, which hands back to the form's thread.
                for (int wait = 0; wait < 300 && !loginForm.PanelEnabled; wait++)
                {
                    Application.DoEvents();
                    // This waits at most 300 rounds of 100 ms, about 30 seconds. If the panel
                    // never enables, the loop still ends and TryConnect decides the test.
                    Thread.Sleep(100);
                }

                // The login matches the Doctors row whose Surname is start032, which gives index
                // 7032 and a Doctor user type.
                Assert.True(loginForm.TryConnect(new System.Data.SqlClient.SqlConnection(connectionString), "start032"));
                Assert.Equal(7032, loginForm.LoginOptions.DoctorIndex);
                Assert.Equal(UserType.Doctor, loginForm.LoginOptions.UserType);
            }
            // The licence check still refuses after a successful login.
            Assert.False(RegistrationForm.IsLicenseValid());
        }
    }
}
