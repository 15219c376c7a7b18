/*
 * The updating flag guards the two ValueChanged handlers, which each write to the other spinner.
 * It is raised around every programmatic write, including the constructor's initial load, so a
 * write does not fire the opposite handler back into it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Prestations
{
    /// <summary>
    /// Works out a doctor's fee as a percentage of a prestation's cost: the percentage starts at
    /// the share the current fee makes of the cost, and each change of either value sets the
    /// other (e.g. cost 80, 25% gives a fee of 20).
    /// </summary>
    public class PercentDialog : Form
    {
        private decimal cost;
        private bool updating;
        private NumericUpDown percentNumericUpDown;
        private NumericUpDown feeNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// The cost must not be zero; the caller asks for it first.
        /// </summary>
        public PercentDialog(decimal cost, decimal fee)
        {
            InitializeComponent();
            this.cost = cost;
            updating = true;
            // The maximum is raised before Value is assigned because NumericUpDown rejects a value
            // above its maximum, so a fee larger than the cost would otherwise fail.
            feeNumericUpDown.Maximum = Math.Max(cost, fee);
            feeNumericUpDown.Value = fee;
            percentNumericUpDown.Value = Math.Min(100m, Math.Round(fee * 100m / cost, 2));
            updating = false;
        }

        /// <summary>
        /// The fee chosen, rounded to cents.
        /// </summary>
        public decimal Fee
        {
            get { return feeNumericUpDown.Value; }
        }

        private void percentNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            updating = true;
            feeNumericUpDown.Value = Math.Round(cost * percentNumericUpDown.Value / 100m, 2);
            updating = false;
        }

        private void feeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (updating) return;
            updating = true;
            // The percent spinner keeps its default maximum of 100, so a fee above the cost is
            // capped: with cost 80 and fee 100 the result is 125, which shows as 100.
            percentNumericUpDown.Value = Math.Min(100m, Math.Round(feeNumericUpDown.Value * 100m / cost, 2));
            updating = false;
        }

        private void InitializeComponent()
        {
            this.percentNumericUpDown = new NumericUpDown();
            this.feeNumericUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            Label percentLabel = new Label();
            Label feeLabel = new Label();
            this.SuspendLayout();
            percentLabel.AutoSize = true;
            percentLabel.Location = new Point(12, 16);
            percentLabel.Text = "%";
            this.percentNumericUpDown.DecimalPlaces = 2;
            this.percentNumericUpDown.Location = new Point(100, 12);
            this.percentNumericUpDown.Width = 100;
            this.percentNumericUpDown.ValueChanged += new EventHandler(this.percentNumericUpDown_ValueChanged);
            feeLabel.AutoSize = true;
            feeLabel.Location = new Point(12, 44);
            feeLabel.Text = global::Resources.UiResources.FeeString;
            this.feeNumericUpDown.DecimalPlaces = 2;
            this.feeNumericUpDown.Location = new Point(100, 40);
            this.feeNumericUpDown.Width = 100;
            this.feeNumericUpDown.ValueChanged += new EventHandler(this.feeNumericUpDown_ValueChanged);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(44, 76);
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(125, 76);
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(214, 112);
            this.Controls.AddRange(new Control[] { percentLabel, this.percentNumericUpDown, feeLabel, this.feeNumericUpDown, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PercentDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = global::Resources.UiResources.FeeString;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
