using System;
using Brividor.ClientListingControlLibrary;
using Xunit;

namespace Brividor.Tests
{
    public class Part030Tests
    {
        [Fact]
        public void MergeSwitchTakesTheFinalValueWhenBothSidesHoldOne()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                mergeSwitch.SetValues("Rossi", "Bianchi", "Bianchi");
                Assert.Equal("Bianchi", mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void MergeSwitchKeepsTheStoredValueWhenTheImportedOneIsEmpty()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                mergeSwitch.SetValues("Rossi", "", "ignored");
                Assert.Equal("Rossi", mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void MergeSwitchTakesTheImportedValueWhenTheStoredOneIsEmpty()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Cognome"))
            {
                mergeSwitch.SetValues(null, "Bianchi", null);
                Assert.Equal("Bianchi", mergeSwitch.SelectedValue);
            }
        }
    }
}
