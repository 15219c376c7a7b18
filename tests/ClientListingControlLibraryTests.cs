/*
 * Tests for the client-listing controls. Three tests drive one PatientInfoMergeSwitch through
 * SetValues and read which value it selects; the fourth expands label placeholders against a
 * Patient. Each switch is a disposable control, created with only its caption and disposed by its
 * using block.
 */
using System;
using System.Drawing;
using Brividor.ClientClassLibrary;
using Brividor.ClientListingControlLibrary;
using Brividor.ClientListingControlLibrary.Reports;
using Xunit;

namespace Brividor.Tests
{
    public class ClientListingControlLibraryTests
    {
        [Fact]
        public void MergeSwitchTakesTheFinalValueWhenBothSidesHoldOne()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                // The arguments are the stored, imported and final values; when the stored and
                // imported sides are both non-empty, the third one is selected.
                mergeSwitch.SetValues("Rossi", "Bianchi", "Bianchi");
                Assert.Equal("Bianchi", mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void MergeSwitchKeepsTheStoredValueWhenTheImportedOneIsEmpty()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                // An empty imported value keeps the stored one, and the final argument is not
                // selected.
                mergeSwitch.SetValues("Rossi", "", "ignored");
                Assert.Equal("Rossi", mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void MergeSwitchTakesTheImportedValueWhenTheStoredOneIsEmpty()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                // A null stored value yields the imported one, even when the final value is null.
                mergeSwitch.SetValues(null, "Bianchi", null);
                Assert.Equal("Bianchi", mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void LabelRowTakesTheOfficeAndHomePhoneNumbers()
        {
            Patient patient = new Patient(1, "Rossi", "Anna", new DateTime(1970, 1, 1), DateTime.Now, Color.Black)
                { MobileNumber = "333 1", OfficeNumber = "06 2", PhoneNumber = "06 3" };
            // Each bracketed placeholder is replaced by the matching patient property, and the
            // text between placeholders is kept unchanged.
            Assert.Equal("333 1 / 06 2 / 06 3", LabelReportDialog.ProcessPlaceholders("[PatientMobileNumber] / [PatientOfficeNumber] / [PatientPhoneNumber]", patient));
        }
    }
}
