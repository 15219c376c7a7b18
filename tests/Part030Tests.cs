using System;
using System.Windows.Forms;
using Brividor.ClientListingControlLibrary;
using Brividor.ClientListingControlLibrary.Reports;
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

        [Fact]
        public void MergeSwitchPrefersARealBirthDateToTheUnsetOne()
        {
            using (PatientInfoMergeSwitch mergeSwitch = new PatientInfoMergeSwitch("Nato il"))
            {
                mergeSwitch.SetValues(new DateTime(1950, 1, 1), new DateTime(1980, 5, 2), new DateTime(1950, 1, 1));
                Assert.Equal(new DateTime(1980, 5, 2), mergeSwitch.SelectedValue);
            }
        }

        [Fact]
        public void LabelSettingsAreWrittenBackOnOk()
        {
            PatientLabelSettings settings = new PatientLabelSettings();
            settings.Rows[1] = "[Cognome] [Nome]";
            settings.labelMargins = new float[] { 0.1f, 0.2f, 0.3f, 0.4f };
            settings.labelCount = 3;

            using (LabelSettingsDialog dialog = new LabelSettingsDialog(settings))
            {
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();

                Assert.Same(settings, dialog.Settings);
                Assert.Equal("[Cognome] [Nome]", settings.Rows[1]);
                Assert.Equal(new float[] { 0.1f, 0.2f, 0.3f, 0.4f }, settings.labelMargins);
                Assert.Equal(3, settings.labelCount);
            }
        }

        [Fact]
        public void LabelCountOutOfRangeFallsBackToOne()
        {
            PatientLabelSettings settings = new PatientLabelSettings();
            settings.labelCount = 7;

            using (LabelSettingsDialog dialog = new LabelSettingsDialog(settings))
            {
                dialog.Show();
                ((Button)dialog.AcceptButton).PerformClick();
                Assert.Equal(1, settings.labelCount);
            }
        }
    }
}
