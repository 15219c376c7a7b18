/*
 * Tests for the lab interface's dialogs and test list, each built and driven in-process with no
 * user. The price dialog tests read FinalPrice after setting its radio buttons. The lab file test
 * and the import test first write rows through the database opened by
 * MainDatabaseTests.OpenMainDatabase. The search bar test raises key presses through reflection.
 * The import test queues JobDialogs.AnswerFileDialog before clicking the import menu item, so the
 * modal file dialog gets answered.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;
using Brividor.LabClassLibrary;
using Brividor.LabDatabaseLibrary;
using Brividor.LabInterfaceLibrary;
using Brividor.MedicalCabinetDatabase;
using Brividor.Prestations;
using Xunit;

namespace Brividor.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, so these forms don't overlap the other
    /// tests in the "Forms" collection.
    /// </summary>
    [Collection("Forms")]
    public class LabInterfaceLibraryTests
    {
        private static RadioButton Radio(LabFileTestPriceDialog dialog, string name)
        {
            // Searches nested controls too and takes the first match; a missing name throws
            // IndexOutOfRangeException rather than returning null.
            return (RadioButton)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TestPriceAppliesPercentageToChosenPrice()
        {
            using (LabFileTestPriceDialog dialog = new LabFileTestPriceDialog(100f, 80f))
            {
                // Before any choice is made, the price is the first constructor argument.
                Assert.Equal(100f, dialog.FinalPrice);

                Radio(dialog, "companyPriceRadioButton").Checked = true;
                Radio(dialog, "plus5PercentRadioButton").Checked = true;

                // With prices 100 and 80, choosing the second price and this radio button gives
                // 72.
                Assert.Equal(72f, dialog.FinalPrice);
            }
        }

        [Fact]
        public void TestPriceWithoutCompanyPriceOffersOnlyPrivatePrice()
        {
            // With only one price, the second price's radio button is disabled and the first price
            // stands.
            using (LabFileTestPriceDialog dialog = new LabFileTestPriceDialog(40f))
            {
                Assert.False(Radio(dialog, "companyPriceRadioButton").Enabled);
                Assert.Equal(40f, dialog.FinalPrice);
            }
        }

        [Fact]
        public void LabFileOpenedInItsDialogKeepsItsOwnNumberAndIsConfirmedWithIt()
        {
            MainDatabase mainDB = MainDatabaseTests.OpenMainDatabase();
            LabDatabase labDB = new LabDatabase(mainDB);
            // Six hex characters keep the names of this run's rows apart from earlier runs' rows
            // in the same database.
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            // A lab location, added to the program's custom list of lab locations.
            mainDB.AddCustomListEntry(mainDB.GetCustomList(SystemListType.LabLocations), new CustomListEntry { Text = "Sede" + suffix, Code = suffix });
            // Without the reload, LabLocations lacks the new entry, Find returns null and
            // location.ID throws.
            labDB.ReloadLabLocations();
            LabLocation location = labDB.LabLocations.Find(l => l.Name == "Sede" + suffix);
            DateTime date = new DateTime(2031, 3, 4);
            // The number is asked for this date and location, so the insert doesn't clash with a
            // file already there.
            int number = labDB.GetNextAvailableLabFileNumberForDate(date, location.ID);
            LabFile labFile = new LabFile(number, date, location, new Patient(ScheduleDatabaseTests.MakePatient("Verdi" + suffix)));
            Assert.True(labDB.InsertLabFile(labFile));

            using (LabFileInfoDialog dialog = new LabFileInfoDialog(labDB, new LabOptions(), labFile))
            {
                Assert.Equal(number.ToString(), dialog.Controls.Find("cbLabNumber", true)[0].Text);
                // Button.PerformClick does nothing unless the button can be selected, which needs
                // a shown form.
                dialog.Show();
                ((Button)dialog.Controls.Find("btOK", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(number, dialog.Number);
            }
        }

        private static LabFileTest NewLabFileTest(string code)
        {
            LabTest labTest = new LabTest { Code = code, Description = "Esame " + code };
            // Only the lab test's code is checked, so the file, patient, price and VAT are
            // placeholders.
            return new LabFileTest(new LabFile(1, DateTime.Today, null, new Patient(1)), labTest, 10f, 22);
        }

        [Fact]
        public void TestsAddedInARangeFollowTheListedOnes()
        {
            using (LabFileTestListControl list = new LabFileTestListControl())
            {
                list.AddLabFileTest(NewLabFileTest("GLU"));
                list.AddRange(new List<LabFileTest> { NewLabFileTest("FER"), NewLabFileTest("AZO") });

                // The range is appended after the test added singly, keeping its own order.
                Assert.Equal(new[] { "GLU", "FER", "AZO" }, list.LabFileTestList.ConvertAll(t => t.LabTest.Code));
            }
        }

        [Fact]
        public void LabTestSearchNameTakesLettersAndNumericCodeOnlyDigits()
        {
            using (LabTestManagementDialog dialog = new LabTestManagementDialog(new LabDatabase(MainDatabaseTests.OpenMainDatabase())))
            {
                ToolStrip searchBar = (ToolStrip)dialog.Controls.Find("showLabTestsToolStrip", true)[0];
                Func<string, char, bool> dropped = (box, key) =>
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    // OnKeyPress is protected, so reflection raises the box's KeyPress handlers;
                    // Handled set to true means the key is dropped.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(((ToolStripTextBox)searchBar.Items[box]).TextBox, new object[] { press });
                    return press.Handled;
                };

                Assert.False(dropped("nomeTextBox", 'a'));
                Assert.True(dropped("numericaTextBox", 'a'));
                Assert.False(dropped("numericaTextBox", '7'));
            }
        }

        [Fact]
        public void LabTestListImportTakesShortRowsBlankLinesAndAMaterialWithoutQuantity()
        {
            LabDatabase labDB = new LabDatabase(MainDatabaseTests.OpenMainDatabase());
            string suffix = Guid.NewGuid().ToString("N").Substring(0, 6);
            int code = labDB.GetNextLabTestNumericCode();
            // A random code between 900000 and 989999 makes a clash with an existing material
            // unlikely.
            int materialCode = 900000 + new Random().Next(90000);
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "allegato" + suffix + ".csv");
            // A header, a test with its material and no quantity, a row of only code and description, a blank line.
            System.IO.File.WriteAllText(path, "Codice;Descrizione;;;;;;;Giorni;Regionale;Materiale;Descrizione;Quantita\n" +
                "P" + code + ";Glicemia " + suffix + ";;;;;;;2;R" + suffix + ";" + materialCode + ";Provetta " + suffix + ";\n" +
                (code + 1) + ";Ferritina " + suffix + "\n\n");

            using (LabTestManagementDialog dialog = new LabTestManagementDialog(labDB))
            {
                dialog.Show();
                // Queued before the click, because the import opens the file dialog modally and
                // blocks until it closes; the timer polls inside that modal loop.
                JobDialogs.AnswerFileDialog(path);
                ToolStrip toolbar = (ToolStrip)dialog.Controls.Find("toolStrip1", true)[0];
                ((ToolStripDropDownItem)toolbar.Items["gestioneToolStripDropDownButton"]).DropDownItems["importaListinoToolStripMenuItem1"].PerformClick();
            }

            // The blank quantity is read back as 1, and the short row still makes exactly one
            // test.
            List<LabTest> tests = labDB.LoadLabTests(new FindLabTestData());
            LabTest glucose = tests.Find(t => t.Description == "Glicemia " + suffix);
            Assert.Equal(materialCode, glucose.LabMaterial.NumericCode);
            Assert.Equal(1, glucose.LabMaterialQuantity);
            Assert.Equal(1, tests.FindAll(t => t.Description == "Ferritina " + suffix).Count);
        }
    }
}
