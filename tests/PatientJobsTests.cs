/*
 * Drives patient work through ClientListingControl and the patient database: adding patients
 * through NewClientDialog, finding them by surname, full name and prefix, editing and deleting
 * them, discount lists, categories and links, address labels, and file import and export.
 * OpenListing links a listing to the client database in both directions and gives it options.
 * AddThroughDialog queues an answer for the new-patient dialog, calls CreateNewClient, waits on
 * the database's BackWorker and reads the patient back by name and birth date. Every test adds a
 * random suffix to its surname, so searches by surname find only the patients that test made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.ClientListingControlLibrary.Reports;
using Brividor.MedicalCabinetDatabase;
using Brividor.VelriTra.Office;
using Brividor.GenericDatabaseLibrary;
using Brividor.RichEditorControls;
using PatientDatabaseLibrary;
using Xunit;

namespace Brividor.Tests
{
    // The patient jobs from the listing control that the user works, joined to MainDatabase as MainForm joins it
    // (MainForm.Panels.cs), against the SQL Server stand-in on 2301.
    public class PatientJobsTests
    {
        /// <summary>
        /// The link is set in both directions, listing.ClientDB and ClientDB.ClientsControl, and
        /// the export permission is copied from the current user before the profile templates load.
        /// Options is replaced with defaults last, and tests later change that object in place.
        /// </summary>
        internal static ClientListingControl OpenListing(out MainDatabase mainDB)
        {
            mainDB = MainDatabaseTests.OpenMainDatabase();
            ClientListingControl listing = new ClientListingControl();
            listing.ClientDB = mainDB.ClientDB;
            mainDB.ClientDB.ClientsControl = listing;
            listing.GenericExportPermission = mainDB.CurrentUserDetails.GenericExportPermission;
            listing.LoadProfileTemplates();
            listing.Options = new ClientControlOptions();
            return listing;
        }

        /// <summary>
        /// Expects the dialog's first two TextBoxes to be surname and then name, and exactly one
        /// DateTimePicker; Checked is set after Value so the picker counts as holding a date.
        /// </summary>
        internal static Patient AddThroughDialog(ClientListingControl listing, string surname, string name, DateTime birthDate)
        {
            JobDialogs.Answer<NewClientDialog>(dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = surname;
                boxes[1].Text = name;
                DateTimePicker picker = dialog.Controls.OfType<DateTimePicker>().Single();
                picker.Value = birthDate;
                picker.Checked = true;
                ((Button)dialog.AcceptButton).PerformClick();
            });
            listing.CreateNewClient();
            // CreateNewClient finishes on the worker, so the read-back waits for it first.
            WaitForListing(listing);
            // The patient is read back by surname, name and birth date, so two patients who share
            // a surname still resolve apart.
            return listing.ClientDB.GetPatient(surname, name, birthDate, true);
        }

        /// <summary>The listing loads its letter on the patient database's worker; its answer comes back
        /// through the message loop.</summary>
        internal static void WaitForListing(ClientListingControl listing)
        {
            // Pumps messages while the worker is busy, then once more after it stops, so messages
            // still queued at that moment are handled as well.
            while (((PatientDatabase)listing.ClientDB).BackWorker.IsBusy)
                Application.DoEvents();
            Application.DoEvents();
        }

        [Fact]
        public void TwoPatientsAddedThroughTheNewPatientDialogAreFoundByName()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            // The apostrophe in the surname carries a quote character through every lookup below.
            string surname = "D'Verdi" + Guid.NewGuid().ToString("N").Substring(0, 6);

            Patient first = AddThroughDialog(listing, surname, "Giulia", new DateTime(1970, 1, 2));
            Patient second = AddThroughDialog(listing, surname, "Paolo", new DateTime(1972, 3, 4));

            Assert.NotNull(first);
            Assert.NotNull(second);
            // A search on surname alone returns both patients; the names are sorted so the order
            // the database returns them in does not matter.
            List<Client> found = mainDB.ClientDB.FindBaseClients(new FindClientData { surname = surname });
            Assert.Equal(new[] { "Giulia", "Paolo" }, found.Select(c => c.Name).OrderBy(n => n).ToArray());
            // As the billing import looks a patient up by the name it read, name first; and surname first.
            Assert.Equal(first.ID, mainDB.ClientDB.FindBaseClients(new FindClientData { FullName = "Giulia " + surname }).Single().ID);
            // Both word orders resolve to the same patient, and Single also fails if a second
            // patient matches.
            Assert.Equal(first.ID, mainDB.ClientDB.FindBaseClients(new FindClientData { FullName = surname + " Giulia" }).Single().ID);
            // As the listing's search box lists the patients whose surname starts with what is typed.
            Assert.Equal(2, mainDB.ClientDB.GetAllBaseClientsThatStartWith(surname.Substring(0, 4), false).Count(c => c.ID == first.ID || c.ID == second.ID));
            // As the appointment dialog looks its patient up by name and birth date, under a day-first culture.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under it-IT, 4 March 1972 is written 04/03/1972; the lookup must still find the
            // second patient, so a date turned into text on the way must not swap day and month.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            // The culture is put back in finally, so a failing assert does not leave it set on the
            // thread.
            try { Assert.Equal(second.ID, mainDB.ClientDB.GetPatient(surname, "Paolo", new DateTime(1972, 3, 4), false).ID); }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    
        /// <summary>The found patients exported from the found-patients dialog: the spreadsheet export, in the
        /// mode chosen in the export settings dialog.</summary>
        private static void ExportFound(ClientListingControl listing, List<Client> found, ImportExportMode mode)
        {
            // Everything runs inside the answer to the found-patients dialog, which
            // FindClientsResponse opens: every row is selected, the format and settings answers
            // are queued, the export button is pressed, and the dialog is closed.
            JobDialogs.Answer<ClientsFoundDialog>(dialog =>
            {
                foreach (ListViewItem item in JobDialogs.Find<ListView>(dialog, l => l.Name == "ListViewClients").Items)
                    item.Selected = true;
                JobDialogs.Answer<ExportFormatDialog>(format => JobDialogs.Find<Button>(format, b => b.Name == "btnExcel2").PerformClick());
                JobDialogs.Answer<ImportExportSettingsDialog>(settings =>
                {
                    // The settings dialog is expected to hold exactly one combo and one check box;
                    // the mode is set as the combo's item and the box is ticked before OK.
                    settings.Controls.OfType<ComboBox>().Single().SelectedItem = mode;
                    settings.Controls.OfType<CheckBox>().Single().Checked = true;
                    ((Button)settings.AcceptButton).PerformClick();
                });
                JobDialogs.Find<Button>(dialog, b => b.Name == "ButtonExport").PerformClick();
                // Closing the dialog once the export returns lets FindClientsResponse return too.
                dialog.Close();
            });
            listing.FindClientsResponse(found);
        }

        [Fact]
        public void FoundPatientsExportedToExcelReachTheMessageThatOfficeIsMissing()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            string surname = "Gialli" + Guid.NewGuid().ToString("N").Substring(0, 6);
            AddThroughDialog(listing, surname, "Elena", new DateTime(1990, 5, 6));
            List<Client> found = mainDB.ClientDB.FindBaseClients(new FindClientData { surname = surname });
            bool told = false;

            // Excel is not installed here (its stand-in does not start): the exporter says so and stops.
            JobDialogs.Answer(form => form.GetType().Name == "MessageBoxForm", form => { told = true; form.DialogResult = DialogResult.OK; });
            // told turns true only if a form whose type is named MessageBoxForm appears during the
            // export; that form is matched by type name and answered OK.
            ExportFound(listing, found, ImportExportMode.Excel);

            Assert.True(told);
        }
    
        [Fact]
        public void PatientShownIsEditedAndDeleted()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            string surname = "Blu" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Patient added = AddThroughDialog(listing, surname, "Marco", new DateTime(1980, 9, 10));
            // Adding through the dialog leaves the new patient shown in the listing's
            // ClientInfoControl, which the ID check confirms.
            ClientInfoControl panel = JobDialogs.Find<ClientInfoControl>(listing);
            Assert.Equal(added.ID, panel.Patient.ID);

            // Edited in the patient panel and the profile editor, then stored as the listing stores the patient shown.
            Patient shown = panel.Patient;
            shown.City = "Torino";
            // The edited copy is assigned back to panel.Patient, so the panel holds the new city
            // before the store.
            panel.Patient = shown;
            JobDialogs.Find<RichEditorControl>(listing).PlainText = "Allergico alla penicillina";
            // ClientInfoChanged is set so the listing treats the panel as changed;
            // GetAndStoreCurrentClient returns true once the shown patient is stored.
            panel.ClientInfoChanged = true;
            Assert.True(listing.GetAndStoreCurrentClient());
            Patient edited = mainDB.ClientDB.GetPatient(added.ID, true);
            Assert.Equal("Torino", edited.City);
            // The profile is only checked to contain the typed text, not to equal it.
            Assert.Contains("Allergico alla penicillina", edited.Profile);

            // The listing's delete (its confirmation dialog takes a Ctrl-click, which Xvfb gets no keyboard for).
            Assert.True(mainDB.ClientDB.DeleteClientSynchronous(panel.Patient, false, false, true));
            // After the delete, the surname search finds no patient.
            Assert.Empty(mainDB.ClientDB.FindBaseClients(new FindClientData { surname = surname }));
        }
    
        [Fact]
        public void DiscountListChosenInThePatientPanelTakesTheDateShown()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            string surname = "Viola" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The discount list gets a unique name and is saved before the patient exists, so it
            // is among the lists the panel's combo reloads.
            mainDB.PrestationsDB.SaveDiscountedPriceLists(new List<Brividor.Prestations.DiscountedPriceList> { new Brividor.Prestations.DiscountedPriceList(0, "Convenzione " + surname) }, null, null, null);
            AddThroughDialog(listing, surname, "Sara", new DateTime(1985, 2, 3));
            ClientInfoControl panel = JobDialogs.Find<ClientInfoControl>(listing);

            // The panel's discount list combo, opened (it reloads the lists) and a list chosen; the picker's date kept.
            ComboBox lists = JobDialogs.Find<ComboBox>(panel, c => c.Sorted && c.Parent.Controls.OfType<DateTimePicker>().Any());
            DateTimePicker expiration = lists.Parent.Controls.OfType<DateTimePicker>().Single();
            lists.DroppedDown = true;
            lists.DroppedDown = false;
            // Single fails if the name matches no item or more than one, so the reload must have
            // brought exactly this new list.
            lists.SelectedItem = lists.Items.Cast<Brividor.Prestations.DiscountedPriceList>().Single(l => l.Name == "Convenzione " + surname);

            // What the panel hands to the listing's save of the patient's discount list.
            Patient saved = panel.Patient;
            // panel.Patient carries what the panel shows: the selected list's ID and the picker's
            // date.
            Assert.Equal(((Brividor.Prestations.DiscountedPriceList)lists.SelectedItem).ID, saved.DiscountedPriceListID);
            // Value.Date drops the time of day, so the expiration is compared as a date alone.
            Assert.Equal(expiration.Value.Date, saved.DiscountedPriceListExpiration);
        }
    
        [Fact]
        public void CategoryMadeInItsDialogAndALinkBetweenPatientsAreSavedAndReadBack()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            PatientDatabase clientDB = (PatientDatabase)mainDB.ClientDB;
            string surname = "Rosa" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Patient mother = AddThroughDialog(listing, surname, "Anna", new DateTime(1960, 1, 1));
            Patient son = AddThroughDialog(listing, surname, "Luca", new DateTime(1990, 1, 1));

            // A category added in the categories dialog, saved as the listing options panel saves it.
            clientDB.LoadPatientCategories();
            string category = "Sportivi " + surname;
            // The answer is queued before ShowDialog: it types the name, adds it with the + button
            // and accepts, so ShowDialog returns OK.
            using (PatientCategoriesDialog dialog = new PatientCategoriesDialog(clientDB.PatientCategories))
            {
                JobDialogs.Answer<PatientCategoriesDialog>(shown =>
                {
                    shown.Controls.OfType<TextBox>().Single().Text = category;
                    shown.Controls.OfType<Button>().Single(b => b.Text == "+").PerformClick();
                    ((Button)shown.AcceptButton).PerformClick();
                });
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                // Both the dialog's categories and the IDs it marked for deletion go to the save.
                clientDB.SavePatientCategories(dialog.PatientCategories, dialog.PatientCategoriesIDsToDelete);
            }
            // Reloaded so the new category carries its database ID before a link to it is saved.
            clientDB.LoadPatientCategories();
            PatientCategory saved = clientDB.PatientCategories.Single(c => c.Name == category);
            clientDB.SavePatientCategoriesLinks(new List<PatientCategoryLink> { new PatientCategoryLink { PatientID = son.ID, Category = saved } }, new List<PatientCategoryLink>());
            // Same, not Equal: the link read back refers to the very PatientCategory object held
            // in clientDB.PatientCategories.
            Assert.Same(saved, clientDB.GetPatientCategoriesLinks(son.ID).Single().Category);

            // A link from one patient to another, saved with the patient shown.
            mother = clientDB.GetPatient(mother.ID, true);
            mother.ContactLinks.Add(new ContactLink { FirstContact = mother, SecondContact = son, FirstToSecondRelation = "Madre" });
            Assert.True(clientDB.ModifyPatient(mother, false));
            ContactLink link = clientDB.GetAllContactLinks(son.ID).Single();
            Assert.Equal(mother.ID, link.FirstContact.ID);
            Assert.Equal("Madre", link.FirstToSecondRelation);
            // ModifyPatient writes the new link's database ID back into the object in the list, so
            // it is no longer 0.
            Assert.NotEqual(0, mother.ContactLinks[0].ID);
        }
    
        [Fact]
        public void AddressLabelOfAPatientIsFilledInTheLabelReport()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            Patient added = AddThroughDialog(listing, "Bruni" + Guid.NewGuid().ToString("N").Substring(0, 6), "Teresa", new DateTime(1948, 6, 7));
            Patient patient = mainDB.ClientDB.GetPatient(added.ID, true);
            patient.Address = "Via Garibaldi 3";
            patient.City = "Siena";
            Assert.True(mainDB.ClientDB.ModifyPatient(patient, false));
            ClientControlOptions options = listing.Options;
            // Each row is a template of bracketed fields, with ten rows and the last seven empty;
            // the first row puts the name and the surname apart by a space, which gives the
            // "Teresa " plus surname checked below.
            options.PatientLabelSettings.Rows = new[] { "[PatientName] [PatientSName]", "[PatientAddress]", "[PatientCity]", "", "", "", "", "", "", "" };
            // Margins are in inches; only the first two are checked, 0.2 as LeftMargin and 0.3 as
            // TopMargin, so the array starts with left and then top.
            options.PatientLabelSettings.labelMargins = new float[] { 0.2f, 0.3f, 0.4f, 0.5f };

            // As the listing's label menu opens it for the patient.
            using (LabelReportDialog dialog = new LabelReportDialog(mainDB.ClientDB.GetPatient(added.ID, false), options))
            {
                Microsoft.Reporting.WinForms.LocalReport report = JobDialogs.Find<Microsoft.Reporting.WinForms.ReportViewer>(dialog).LocalReport;
                Assert.Equal("Teresa " + added.Surname, report.Parameters.Single(p => p.Name == "PresetLabel1").Values[0]);
                Assert.Equal("Via Garibaldi 3", report.Parameters.Single(p => p.Name == "PresetLabel2").Values[0]);
                Assert.Equal("Siena", report.Parameters.Single(p => p.Name == "PresetLabel3").Values[0]);
                string definition = report.ReportDefinition.ReadToEnd();
                Assert.Contains("<LeftMargin>0.2in</LeftMargin>", definition);
                Assert.Contains("<TopMargin>0.3in</TopMargin>", definition);
            }
        }
    
        [Fact]
        public void SmallListImportedFromATextFileReadsBackAsPatients()
        {
            MainDatabase mainDB;
            // Only the database is needed here; the listing that OpenListing returns is not kept.
            OpenListing(out mainDB);
            string surname = "Neri" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), surname + ".csv");
            // The importer's columns: surname, name, birth date, birth place, gender, address, postal code, city, ... e-mail (17th) ... insurance name (25th).
            System.IO.File.WriteAllLines(path, new[] { surname + ";Anna;5/3/1980;Roma;F;Via Roma 1;00100;Roma;RM;;;;;;;;anna@example.org;;;;;P;;;" });

            // The main window's import: the file chosen, its field separator typed, the contents confirmed.
            JobDialogs.AnswerFileDialog(path);
            // The separator typed is ";", the one the file's fields are split on.
            JobDialogs.Answer<Brividor.VelriTra.SimpleTextInputDialog>(dialog => { dialog.TextInput = ";"; ((Button)dialog.AcceptButton).PerformClick(); });
            JobDialogs.Answer<OutlookSync.SaveFileImportForm>(form => ((Button)form.AcceptButton).PerformClick());
            // ImportFile gets null as its first argument and returns true once the file is
            // imported.
            Assert.True(OutlookSync.DataTransfer.ImportFile(null, mainDB));

            // The file's 5/3/1980 is read day first, so the patient is looked up with 5 March
            // 1980.
            Patient imported = mainDB.ClientDB.GetPatient(surname, "Anna", new DateTime(1980, 3, 5), true);
            Assert.Equal("Via Roma 1", imported.Address);
            Assert.Equal("anna@example.org", imported.Email);
        }

        [Fact]
        public void PatientWithACategoryIsExportedToASaveFile()
        {
            MainDatabase mainDB;
            ClientListingControl listing = OpenListing(out mainDB);
            string surname = "Gialli" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Patient patient = AddThroughDialog(listing, surname, "Anna", new DateTime(1975, 1, 2));
            // The links the patient panel gives the patient it shows (ClientInfoControl.PatientBinding.cs).
            patient.Categories = new List<PatientCategoryLink> { new PatientCategoryLink { Category = new PatientCategory { Name = "Diabete" }, PatientID = patient.ID } };
            // The schedule database is given the prestations supplier, as the sync form setup
            // does.
            mainDB.ScheduleDB.PrestationsSupplier = mainDB.PrestationsDB;
            // The path has no extension; the check afterwards looks for any file whose name starts
            // with the surname, so it finds the file whatever ending the export adds.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), surname);

            // The main window's export: the contents confirmed, the file named.
            JobDialogs.Answer<OutlookSync.SaveFileImportForm>(form => ((Button)form.AcceptButton).PerformClick());
            JobDialogs.AnswerFileDialog(path);
            Assert.True(OutlookSync.DataTransfer.ExportPatients(mainDB, new List<Patient> { patient }));
            Assert.NotEmpty(System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), surname + "*"));
        }
    }
}
