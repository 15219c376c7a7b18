/*
 * Exercises the doctor model and two dialogs: how a doctor index turns into SQL table names, how
 * names, colours and sort order are derived, group cloning and save status, user permissions, and
 * per-doctor last locations. The two dialog tests hand JobDialogs an action to run on the form
 * before the code that opens it, because that code does not return until the form is closed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;
using Xunit;

namespace Brividor.Tests
{
    /// <summary>
    /// Shares the Forms collection with the image test class, so xUnit runs their tests one after
    /// the other instead of in parallel.
    /// </summary>
    [Collection("Forms")]
    public class GenericDatabaseLibraryTests
    {
        [Fact]
        public void DoctorTablesFollowTheirOwnIndexesAndClientsStayShared()
        {
            Doctor doctor = new Doctor(2, "Rossi", "Mario");
            Assert.Equal("Appointments_2", doctor.GetSqlTableName(DoctorTables.AppointmentsTable));
            // Visits and thumbnails follow the appointments table, discounted prices the prestations.
            Assert.Equal("Visits_2", doctor.GetSqlTableName(DoctorTables.VisitsTable));
            Assert.Equal("Thumbnails_2", doctor.GetSqlTableName(DoctorTables.ThumbnailsTable));
            Assert.Equal("DiscountedPrices_2", doctor.GetSqlTableName(DoctorTables.DiscountedPricesTable));
            // Clients take no suffix, and locations take index 1 even for doctor 2, so not every
            // table follows the doctor's own index.
            Assert.Equal("Clients", doctor.GetSqlTableName(DoctorTables.ClientsTable));
            Assert.Equal("Locations_1", doctor.GetSqlTableName(DoctorTables.LocationsTable));
        }

        [Fact]
        public void SharedIndexGivesUnsuffixedTablesButBillsAreAlwaysSuffixed()
        {
            // With index 0, prestations drop the suffix entirely while bills and bill items still
            // get _0.
            Assert.Equal("Prestations", Doctor.GetSqlTableName(DoctorTables.PrestationsTable, 0));
            Assert.Equal("Bills_0", Doctor.GetSqlTableName(DoctorTables.BillsTable, 0));
            Assert.Equal("BillItems_0", Doctor.GetSqlTableName(DoctorTables.BillItemsTable, 0));
            // allDoctors carries index 0, so its instance lookup gives the unsuffixed appointments
            // name.
            Assert.Equal(0, Doctor.allDoctors.DoctorIndex);
            Assert.Equal("Appointments", Doctor.allDoctors.GetSqlTableName(DoctorTables.AppointmentsTable));
        }

        [Fact]
        public void DoctorNamesAreBuiltFromTitleSurnameAndInitial()
        {
            // The full names keep the lower-case first name as given, while the short forms
            // upper-case its initial and add a dot.
            Doctor doctor = new Doctor(3, "Smith", "john") { Title = "Dr" };
            Assert.Equal("Dr Smith john", doctor.FullName);
            Assert.Equal("Dr Smith J.", doctor.ShortName);
            Assert.Equal("Smith J.", doctor.ShortNameNoTitle);
            Assert.Equal("Smith john", doctor.FullNameNoTitle);
        }

        [Fact]
        public void FirstReportButtonChoosesTheFirstReport()
        {
            using (ExportFormatDialog dialog = new ExportFormatDialog(TargetExportFormat.Report, new[] { "Files", "Tests" }))
            {
                // Clicks the btnEdtSaveAs button once the dialog is shown; with the Report target
                // this must close with OK and select report 0, the first entry of the array passed
                // in.
                JobDialogs.Answer<ExportFormatDialog>(format => JobDialogs.Find<Button>(format, b => b.Name == "btnEdtSaveAs").PerformClick());
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(TargetExportFormat.Report, dialog.TargetExportFormat);
                Assert.Equal(0, dialog.ReportIndex);
            }
        }

        [Fact]
        public void SignatureIsAskedForATemplateEndingWithItsLabel()
        {
            // A letter whose template ends with the patient's signature label, as the letter from a template checks it.
            using (AdvRichTextBox letter = new AdvRichTextBox { Text = "Referto\nUnterschrift des Patienten:" })
            {
                bool asked = false;
                // Any form whose type name is MessageBoxForm counts as the question; answering No
                // closes it, and asked proves that the check showed it.
                JobDialogs.Answer(form => form.GetType().Name == "MessageBoxForm", form => { asked = true; form.DialogResult = DialogResult.No; });
                SignatureHelper.CheckForSignatureTemplate(new Client(1, "Rossi", "Mario", new System.DateTime(1970, 1, 2), System.DateTime.Now, System.Drawing.Color.Black),
                    letter, new System.Data.SqlClient.SqlConnection(MainDatabaseTests.ConnectionString));
                Assert.True(asked);
            }
        }

        [Fact]
        public void SortBySurnameKeepsAllDoctorsFirstAndIgnoresCase()
        {
            DoctorList list = new DoctorList();
            list.Add(new Doctor(1, "verdi", "Anna"));
            list.Add(new Doctor(2, "Bianchi", "Luca"));
            // The list ends up with three entries although only two are added: allDoctors first,
            // then the rest ordered ignoring case, so the capitalised B surname (index 2) comes
            // before the lower-case v surname (index 1).
            list.SortByDoctorSurname();
            Assert.Same(Doctor.allDoctors, list[0]);
            Assert.Equal(2, list[1].DoctorIndex);
            Assert.Equal(1, list[2].DoctorIndex);
        }

        [Fact]
        public void DoctorColourComesFromThePaletteWrappingAround()
        {
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), new Doctor(1).Colour.ToArgb());
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), new Doctor(3).Colour.ToArgb());
            // Index 52 gives the same colour as index 1, so indexes past the palette's end wrap
            // back onto it rather than failing.
            Assert.Equal(System.Drawing.Color.Black.ToArgb(), new Doctor(52).Colour.ToArgb());
        }

        [Fact]
        public void DoctorGroupCloneHasItsOwnListsAndIgnoresRepeatedIndexes()
        {
            DoctorGroup group = new DoctorGroup(5, "Morning", null);
            group.AddDoctorIndex(1);
            group.AddDoctorIndex(1);
            // Adding index 1 twice stores it once; adding 2 to the clone must leave the original's
            // list at one entry, so Clone cannot share the list.
            DoctorGroup clone = (DoctorGroup)group.Clone();
            clone.AddDoctorIndex(2);
            Assert.Equal(new List<int> { 1 }, group.DoctorIndexes);
            Assert.Equal(new List<int> { 1, 2 }, clone.DoctorIndexes);
            // A group built with a number and a name starts with no pending save, while one built
            // from only a name is pending creation.
            Assert.Equal(SaveStatus.None, group.SaveStatus);
            Assert.Equal(SaveStatus.PendingCreation, new DoctorGroup("New").SaveStatus);
        }

        [Fact]
        public void SecretariesHaveNoVisitsPermission()
        {
            // Only the user type differs between the two users, so the permission follows it:
            // false for a secretary, true for a doctor.
            Assert.False(new CurrentUserDetails("anna") { UserType = UserType.Secretary }.VisitsPermission);
            Assert.True(new CurrentUserDetails("mario") { UserType = UserType.Doctor }.VisitsPermission);
        }

        [Fact]
        public void LastLocationsAreKeptPerDoctor()
        {
            NonSharedOptions options = new NonSharedOptions();
            options.SetLastLocation(2, 4);
            options.SetLastMultiLocation(2, new List<int> { 1, 3 });
            Assert.Equal(4, options.GetLastLocation(2));
            // Doctors never set give defaults: 0 for the single location and an empty list, not
            // null, for the multi-location choice, since Assert.Empty would fail on null.
            Assert.Equal(0, options.GetLastLocation(3));
            Assert.Equal(new List<int> { 1, 3 }, options.GetLastMultiLocation(2));
            Assert.Empty(options.GetLastMultiLocation(3));
        }
    }
}
