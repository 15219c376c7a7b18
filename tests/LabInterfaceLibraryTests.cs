using System.Windows.Forms;
using Brividor.LabInterfaceLibrary;
using Xunit;

namespace Brividor.Tests
{
    /// <summary>
    /// Tests in the "Forms" collection do not run in parallel with each other.
    /// </summary>
    [Collection("Forms")]
    public class LabInterfaceLibraryTests
    {
        private static RadioButton Radio(LabFileTestPriceDialog dialog, string name)
        {
            return (RadioButton)dialog.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TestPriceAppliesPercentageToChosenPrice()
        {
            using (LabFileTestPriceDialog dialog = new LabFileTestPriceDialog(100f, 80f))
            {
                // By default the private price applies unchanged.
                Assert.Equal(100f, dialog.FinalPrice);

                Radio(dialog, "companyPriceRadioButton").Checked = true;
                Radio(dialog, "plus5PercentRadioButton").Checked = true;

                // With the company price of 80 and plus5PercentRadioButton checked, the final
                // price is 72, which is 0.9 × 80.
                Assert.Equal(72f, dialog.FinalPrice);
            }
        }

        [Fact]
        public void TestPriceWithoutCompanyPriceOffersOnlyPrivatePrice()
        {
            using (LabFileTestPriceDialog dialog = new LabFileTestPriceDialog(40f))
            {
                // Without a company price its button is disabled and the private price stands.
                Assert.False(Radio(dialog, "companyPriceRadioButton").Enabled);
                Assert.Equal(40f, dialog.FinalPrice);
            }
        }
    }
}
