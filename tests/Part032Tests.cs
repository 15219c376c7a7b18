using System;
using System.Reflection;
using System.Windows.Forms;
using Brividor.DoctorsOffice;
using Brividor.GenericDatabaseLibrary;
using OutlookSync;
using Xunit;

namespace Brividor.Tests
{
    public class Part032Tests
    {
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
            comparer.SortColumn = 1;

            Assert.True(comparer.Compare(first, second) < 0);
            comparer.Order = SortOrder.Descending;
            Assert.True(comparer.Compare(first, second) > 0);
            comparer.Order = SortOrder.None;
            Assert.Equal(0, comparer.Compare(first, second));
        }

        [Fact]
        public void DoctorListSortsTheBirthDateColumnByDate()
        {
            ListViewItem older = DoctorRow(9, new DateTime(1960, 5, 1));
            ListViewItem younger = DoctorRow(1, new DateTime(1980, 5, 1));
            ListViewItemComparer comparer = new ListViewItemComparer();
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
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((CheckBox)typeof(OutlookSyncOptionsForm).GetField("cbContactsSubFolder", flags).GetValue(form)).Checked = false;
                typeof(OutlookSyncOptionsForm).GetMethod("btnOk_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
            }

            Assert.Equal("Calendar", options.calendarSubFolder);
            Assert.Null(options.contactsSubFolder);
        }
    }
}
