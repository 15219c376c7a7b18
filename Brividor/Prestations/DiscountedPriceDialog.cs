namespace Brividor.Prestations
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a dialog that allows to select a <see cref="DiscountedPrice"/>.
    /// </summary>
    public partial class DiscountedPriceDialog : Form
    {
        #region Construction Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="DiscountedPriceDialog"/> class.
        /// </summary>
        ///
        /// <param name="showCostGroupBox">
        /// True to show the cost group box, false if not.
        /// </param>
        public DiscountedPriceDialog(bool showCostGroupBox = true)
        {
            // Cleared so that value changes raised while the designer builds the controls do not
            // recompute the fee.
            this.isSelectingDoctorFeePercentage = false;
            this.InitializeComponent();

            if (!showCostGroupBox)
            {
                this.grpCost.Visible = false;
            }

            // From here on, edits to cost, fixed amount, percentage or the box recompute the fee.
            this.isSelectingDoctorFeePercentage = true;
        }

        #endregion

        #region Attributes

        /// <summary>
        /// True if is selecting doctor fee percentage.
        /// </summary>
        private bool isSelectingDoctorFeePercentage = true;

        /// <summary>
        /// The selected discounted price.
        /// </summary>
        private DiscountedPrice selectedDiscountedPrice;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selected discounted price.
        /// </summary>
        ///
        /// <value>
        /// The selected discounted price.
        /// </value>
        public DiscountedPrice SelectedDiscountedPrice
        {
            get
            {
                return this.selectedDiscountedPrice;
            }

            set
            {
                this.selectedDiscountedPrice = value;

                // The stored values must fit each control's range, or setting Value throws.
                this.numCostValue.Value = (decimal)this.selectedDiscountedPrice.Cost;
                this.numVAT.Value = (decimal)this.selectedDiscountedPrice.VAT;
                this.txtNotes.Text = this.selectedDiscountedPrice.Notes;

                // The flag is cleared before the three fee fields are set, because each of their
                // change events would otherwise recompute the stored fee.
                this.isSelectingDoctorFeePercentage = false;
                this.numMedicFee.Value = (decimal)this.selectedDiscountedPrice.DoctorFee;
                this.numMedicFeePercentage.Value = this.selectedDiscountedPrice.DoctorFeePercentage;
                this.numMedicFeeFixedCost.Value = (decimal)this.selectedDiscountedPrice.DoctorFeeFixedCost;
                // The box is only ever checked here, never cleared; a zero percentage leaves it as
                // it was.
                if (this.selectedDiscountedPrice.DoctorFeePercentage != 0)
                {
                    this.chkIsPercentage.Checked = true;
                }

                // The flag is restored only after the box is set, so checking it here leaves the
                // stored fee unchanged; later edits recompute it.
                this.isSelectingDoctorFeePercentage = true;

                this.chkDisabled.Checked = this.selectedDiscountedPrice.Disabled;
            }
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Event handler. Called by btnConfirm for click events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Writes into the price set through SelectedDiscountedPrice, so that property must be
            // set before the dialog is confirmed.
            this.SelectedDiscountedPrice.Cost =
                (double)Math.Round(this.numCostValue.Value, 2);
            this.SelectedDiscountedPrice.VAT =
                (double)Math.Round(this.numVAT.Value, 2);
            this.SelectedDiscountedPrice.Notes = this.txtNotes.Text;
            this.SelectedDiscountedPrice.DoctorFee =
                (double)Math.Round(this.numMedicFee.Value, 2);
            // Casting to int drops any fraction, so a fixed amount of 12.50 is stored as 12.
            this.SelectedDiscountedPrice.DoctorFeePercentage =
                (int) this.numMedicFeePercentage.Value;
            this.SelectedDiscountedPrice.DoctorFeeFixedCost =
                (int) this.numMedicFeeFixedCost.Value;
            this.SelectedDiscountedPrice.Disabled = this.chkDisabled.Checked;

            // The button is also marked as the dialog's OK button, so the form closes with OK
            // after these writes.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Event handler. Called by numMedicFeePercentage for value changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void numMedicFeePercentage_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkIsPercentage.Checked)
            {
                this.CalculateDoctorFeePercentage();
            }
        }

        /// <summary>
        /// Event handler. Called by chkIsPercentage for checked changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void chkIsPercentage_CheckedChanged(object sender, EventArgs e)
        {
            // While the box is checked the fee is read only and is always derived from the other
            // fields.
            this.numMedicFee.ReadOnly = this.chkIsPercentage.Checked;

            if (this.chkIsPercentage.Checked)
            {
                this.CalculateDoctorFeePercentage();
            }
        }

        /// <summary>
        /// Event handler. Called by numMedicFeeFixedCost for value changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void numMedicFeeFixedCost_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkIsPercentage.Checked)
            {
                this.CalculateDoctorFeePercentage();
            }
        }

        /// <summary>
        /// Event handler. Called by numCostValue for value changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void numCost_ValueChanged(object sender, EventArgs e)
        {
            if (this.chkIsPercentage.Checked)
            {
                this.CalculateDoctorFeePercentage();
            }
        }

        /// <summary>
        /// Event handler. Called by numVAT for value changed events.
        /// </summary>
        ///
        /// <param name="sender">
        /// Source of the event.
        /// </param>
        /// <param name="e">
        /// Event information.
        /// </param>
        private void numVAT_ValueChanged(object sender, EventArgs e)
        {
            // VAT is not part of the formula; this only recomputes the fee from the unchanged
            // inputs.
            if (this.chkIsPercentage.Checked)
            {
                this.CalculateDoctorFeePercentage();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calculates the doctor fee percentage.
        /// </summary>
        private void CalculateDoctorFeePercentage()
        {
            // Returns early while the setter loads a stored price, so the fee read from that price
            // is not overwritten by a value derived from the other fields being filled one by one.
            if (!this.isSelectingDoctorFeePercentage)
            {
                return;
            }

            // The fixed amount comes off the cost before the percentage applies; with cost 120.00,
            // fixed amount 20.00 and 30%, the fee is (120 - 20) * 0.30 = 30.00.
            var medicFee = (this.numCostValue.Value - this.numMedicFeeFixedCost.Value) *
                (this.numMedicFeePercentage.Value / 100.0m);

            // NumericUpDown throws if the value falls outside its range, so a fixed amount above
            // the cost gives the minimum.
            this.numMedicFee.Value = Math.Max(this.numMedicFee.Minimum, medicFee);
        }

        #endregion
    }
}
