/*
 * Lets the user pick a starting price (private, or a discounted one if given), optionally adjust
 * it by a percentage, and read the result from FinalPrice. The Designer wires both starting-price
 * buttons to one handler and all ten percentage buttons to another; each handler writes into the
 * final price box.
 */
using System;
using System.Windows.Forms;

namespace Brividor.LabInterfaceLibrary
{
    public partial class LabFileTestPriceDialog : Form
    {
        float privatePrice, companyPrice;

        public float FinalPrice { get { return (float)finalPriceNumericUpDown.Value; } }

        public LabFileTestPriceDialog(float privatePrice, float companyPrice = -1f)
        {
            InitializeComponent();

            this.companyPrice = companyPrice;
            this.privatePrice = privatePrice;

            privatePriceRadioButton.Text = String.Format("{0} ({1:C})", A.Resources.PrivatePrice, privatePrice);
            privatePriceRadioButton.Checked = true;

            // The -1 default means no discounted price was given, so that choice stays disabled.
            if (companyPrice == -1)
                companyPriceRadioButton.Enabled = false;
            else
                companyPriceRadioButton.Text = String.Format("{0} ({1:C})", A.Resources.DiscountedPrice, companyPrice);

            finalPriceNumericUpDown.Value = (decimal)privatePrice;
        }

        private void privatePriceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (privatePriceRadioButton.Checked)
                finalPriceNumericUpDown.Value = (decimal)privatePrice;

            else if (companyPriceRadioButton.Checked)
                finalPriceNumericUpDown.Value = (decimal)companyPrice;
        }

        private void percentRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = (RadioButton)sender;

            // Each percentage button's Tag holds a signed percent, such as "-15".
            int value = int.Parse(rb.Tag.ToString());
            float price = 0;
            if (privatePriceRadioButton.Checked)
                price = privatePrice;
            else
                price = companyPrice;

            // For a price of 80 and a Tag of -15, this gives 80 * 85 / 100 = 68.
            float finalPrice = price * (100 + value) / 100;

            // Setting a value outside the box's range (Maximum 100000) throws, so the error
            // message is shown instead.
            try
            {
                finalPriceNumericUpDown.Value = (decimal)finalPrice;
            }
            catch (Exception err)
            {
                DialogResult dialogRes = MessageBox.Show(err.Message);
            }
        }
    }
}
