namespace Brividor.Prestations
{
    partial class DiscountedPriceDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscountedPriceDialog));
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.numCostValue = new System.Windows.Forms.NumericUpDown();
            this.lblCostCurrency = new System.Windows.Forms.Label();
            this.lblVATPercent = new System.Windows.Forms.Label();
            this.picVAT = new System.Windows.Forms.PictureBox();
            this.numVAT = new System.Windows.Forms.NumericUpDown();
            this.lblVAT = new System.Windows.Forms.Label();
            this.picCost = new System.Windows.Forms.PictureBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCost = new System.Windows.Forms.GroupBox();
            this.grpNotes = new System.Windows.Forms.GroupBox();
            this.picNotes = new System.Windows.Forms.PictureBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.chkDisabled = new System.Windows.Forms.CheckBox();
            this.grpDoctorFee = new System.Windows.Forms.GroupBox();
            this.numMedicFeeFixedCost = new System.Windows.Forms.NumericUpDown();
            this.lblFixedCost = new System.Windows.Forms.Label();
            this.numMedicFeePercentage = new System.Windows.Forms.NumericUpDown();
            this.chkIsPercentage = new System.Windows.Forms.CheckBox();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.picDoctorFee = new System.Windows.Forms.PictureBox();
            this.lblMedicFee = new System.Windows.Forms.Label();
            this.numMedicFee = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numCostValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCost)).BeginInit();
            this.grpCost.SuspendLayout();
            this.grpNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNotes)).BeginInit();
            this.grpDoctorFee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFeeFixedCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFeePercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDoctorFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFee)).BeginInit();
            this.SuspendLayout();
            //
            // txtNotes
            //
            this.txtNotes.AcceptsReturn = true;
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            //
            // lblCost
            //
            resources.ApplyResources(this.lblCost, "lblCost");
            this.lblCost.Name = "lblCost";
            //
            // numCostValue
            //
            this.numCostValue.DecimalPlaces = 2;
            resources.ApplyResources(this.numCostValue, "numCostValue");
            this.numCostValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numCostValue.Name = "numCostValue";
            this.numCostValue.ValueChanged += new System.EventHandler(this.numCost_ValueChanged);
            //
            // lblCostCurrency
            //
            resources.ApplyResources(this.lblCostCurrency, "lblCostCurrency");
            this.lblCostCurrency.Name = "lblCostCurrency";
            //
            // lblVATPercent
            //
            resources.ApplyResources(this.lblVATPercent, "lblVATPercent");
            this.lblVATPercent.Name = "lblVATPercent";
            //
            // picVAT
            //
            this.picVAT.Image = Properties.Resources.percent1;
            resources.ApplyResources(this.picVAT, "picVAT");
            this.picVAT.Name = "picVAT";
            this.picVAT.TabStop = false;
            //
            // numVAT
            //
            this.numVAT.DecimalPlaces = 2;
            resources.ApplyResources(this.numVAT, "numVAT");
            this.numVAT.Name = "numVAT";
            this.numVAT.ValueChanged += new System.EventHandler(this.numVAT_ValueChanged);
            //
            // lblVAT
            //
            resources.ApplyResources(this.lblVAT, "lblVAT");
            this.lblVAT.Name = "lblVAT";
            //
            // picCost
            //
            this.picCost.Image = Properties.Resources.currency_euro;
            resources.ApplyResources(this.picCost, "picCost");
            this.picCost.Name = "picCost";
            this.picCost.TabStop = false;
            //
            // btnConfirm
            //
            resources.ApplyResources(this.btnConfirm, "btnConfirm");
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // grpCost
            //
            this.grpCost.Controls.Add(this.picCost);
            this.grpCost.Controls.Add(this.lblVAT);
            this.grpCost.Controls.Add(this.numVAT);
            this.grpCost.Controls.Add(this.picVAT);
            this.grpCost.Controls.Add(this.lblVATPercent);
            this.grpCost.Controls.Add(this.lblCostCurrency);
            this.grpCost.Controls.Add(this.numCostValue);
            this.grpCost.Controls.Add(this.lblCost);
            resources.ApplyResources(this.grpCost, "grpCost");
            this.grpCost.Name = "grpCost";
            this.grpCost.TabStop = false;
            //
            // grpNotes
            //
            this.grpNotes.Controls.Add(this.picNotes);
            this.grpNotes.Controls.Add(this.lblNotes);
            this.grpNotes.Controls.Add(this.txtNotes);
            resources.ApplyResources(this.grpNotes, "grpNotes");
            this.grpNotes.Name = "grpNotes";
            this.grpNotes.TabStop = false;
            //
            // picNotes
            //
            this.picNotes.Image = Properties.Resources.edit;
            resources.ApplyResources(this.picNotes, "picNotes");
            this.picNotes.Name = "picNotes";
            this.picNotes.TabStop = false;
            //
            // lblNotes
            //
            resources.ApplyResources(this.lblNotes, "lblNotes");
            this.lblNotes.Name = "lblNotes";
            //
            // chkDisabled
            //
            resources.ApplyResources(this.chkDisabled, "chkDisabled");
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.UseVisualStyleBackColor = true;
            //
            // grpDoctorFee
            //
            this.grpDoctorFee.Controls.Add(this.numMedicFeeFixedCost);
            this.grpDoctorFee.Controls.Add(this.lblFixedCost);
            this.grpDoctorFee.Controls.Add(this.numMedicFeePercentage);
            this.grpDoctorFee.Controls.Add(this.chkIsPercentage);
            this.grpDoctorFee.Controls.Add(this.lblPercentage);
            this.grpDoctorFee.Controls.Add(this.picDoctorFee);
            this.grpDoctorFee.Controls.Add(this.lblMedicFee);
            this.grpDoctorFee.Controls.Add(this.numMedicFee);
            resources.ApplyResources(this.grpDoctorFee, "grpDoctorFee");
            this.grpDoctorFee.Name = "grpDoctorFee";
            this.grpDoctorFee.TabStop = false;
            //
            // numMedicFeeFixedCost
            //
            this.numMedicFeeFixedCost.DecimalPlaces = 2;
            resources.ApplyResources(this.numMedicFeeFixedCost, "numMedicFeeFixedCost");
            this.numMedicFeeFixedCost.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMedicFeeFixedCost.Name = "numMedicFeeFixedCost";
            this.numMedicFeeFixedCost.ValueChanged += new System.EventHandler(this.numMedicFeeFixedCost_ValueChanged);
            //
            // lblFixedCost
            //
            resources.ApplyResources(this.lblFixedCost, "lblFixedCost");
            this.lblFixedCost.Name = "lblFixedCost";
            //
            // numMedicFeePercentage
            //
            resources.ApplyResources(this.numMedicFeePercentage, "numMedicFeePercentage");
            this.numMedicFeePercentage.Name = "numMedicFeePercentage";
            this.numMedicFeePercentage.ValueChanged += new System.EventHandler(this.numMedicFeePercentage_ValueChanged);
            //
            // chkIsPercentage
            //
            resources.ApplyResources(this.chkIsPercentage, "chkIsPercentage");
            this.chkIsPercentage.Name = "chkIsPercentage";
            this.chkIsPercentage.UseVisualStyleBackColor = true;
            this.chkIsPercentage.CheckedChanged += new System.EventHandler(this.chkIsPercentage_CheckedChanged);
            //
            // lblPercentage
            //
            resources.ApplyResources(this.lblPercentage, "lblPercentage");
            this.lblPercentage.Name = "lblPercentage";
            //
            // picDoctorFee
            //
            this.picDoctorFee.Image = Properties.Resources.doctor;
            resources.ApplyResources(this.picDoctorFee, "picDoctorFee");
            this.picDoctorFee.Name = "picDoctorFee";
            this.picDoctorFee.TabStop = false;
            //
            // lblMedicFee
            //
            resources.ApplyResources(this.lblMedicFee, "lblMedicFee");
            this.lblMedicFee.Name = "lblMedicFee";
            //
            // numMedicFee
            //
            this.numMedicFee.DecimalPlaces = 2;
            resources.ApplyResources(this.numMedicFee, "numMedicFee");
            this.numMedicFee.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMedicFee.Name = "numMedicFee";
            //
            // DiscountedPriceDialog
            //
            this.AcceptButton = this.btnConfirm;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.grpDoctorFee);
            this.Controls.Add(this.chkDisabled);
            this.Controls.Add(this.grpNotes);
            this.Controls.Add(this.grpCost);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscountedPriceDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numCostValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCost)).EndInit();
            this.grpCost.ResumeLayout(false);
            this.grpCost.PerformLayout();
            this.grpNotes.ResumeLayout(false);
            this.grpNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNotes)).EndInit();
            this.grpDoctorFee.ResumeLayout(false);
            this.grpDoctorFee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFeeFixedCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFeePercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDoctorFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMedicFee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.NumericUpDown numCostValue;
        private System.Windows.Forms.Label lblCostCurrency;
        private System.Windows.Forms.Label lblVATPercent;
        private System.Windows.Forms.PictureBox picVAT;
        private System.Windows.Forms.NumericUpDown numVAT;
        private System.Windows.Forms.Label lblVAT;
        private System.Windows.Forms.PictureBox picCost;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpCost;
        private System.Windows.Forms.GroupBox grpNotes;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.PictureBox picNotes;
        private System.Windows.Forms.CheckBox chkDisabled;
        private System.Windows.Forms.GroupBox grpDoctorFee;
        private System.Windows.Forms.NumericUpDown numMedicFeeFixedCost;
        private System.Windows.Forms.Label lblFixedCost;
        private System.Windows.Forms.NumericUpDown numMedicFeePercentage;
        private System.Windows.Forms.CheckBox chkIsPercentage;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.PictureBox picDoctorFee;
        private System.Windows.Forms.Label lblMedicFee;
        private System.Windows.Forms.NumericUpDown numMedicFee;
    }
}
