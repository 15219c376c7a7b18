using S = A.Resources;

namespace Brividor.LabInterfaceLibrary
{
    partial class LabMaterialDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLabMaterialPrintOnLabelRow1;
        private System.Windows.Forms.TextBox txtLabMaterialPrintOnLabelRow1;
        private System.Windows.Forms.Label lblLabMaterialNumericCode;
        private System.Windows.Forms.Label lblLabMaterialDescription;
        private System.Windows.Forms.TextBox txtLabMaterialDescription;
        private System.Windows.Forms.NumericUpDown numLabMaterialNumericCode;
        private System.Windows.Forms.TextBox txtLabMaterialCode;
        private System.Windows.Forms.Label lblLabMaterialCode;
        private System.Windows.Forms.Label lblLabMaterialPrintOnLabelRow2;
        private System.Windows.Forms.TextBox txtLabMaterialPrintOnLabelRow2;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ErrorProvider _errorProv;
        private System.Windows.Forms.GroupBox grpPrintOnLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabMaterialDialog));
            this.lblLabMaterialPrintOnLabelRow1 = new System.Windows.Forms.Label();
            this.txtLabMaterialPrintOnLabelRow1 = new System.Windows.Forms.TextBox();
            this.lblLabMaterialNumericCode = new System.Windows.Forms.Label();
            this.lblLabMaterialDescription = new System.Windows.Forms.Label();
            this.txtLabMaterialDescription = new System.Windows.Forms.TextBox();
            this.numLabMaterialNumericCode = new System.Windows.Forms.NumericUpDown();
            this.txtLabMaterialCode = new System.Windows.Forms.TextBox();
            this.lblLabMaterialCode = new System.Windows.Forms.Label();
            this.lblLabMaterialPrintOnLabelRow2 = new System.Windows.Forms.Label();
            this.txtLabMaterialPrintOnLabelRow2 = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this._errorProv = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpPrintOnLabel = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numLabMaterialNumericCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProv)).BeginInit();
            this.grpPrintOnLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLabMaterialPrintOnLabelRow1
            // 
            resources.ApplyResources(this.lblLabMaterialPrintOnLabelRow1, "lblLabMaterialPrintOnLabelRow1");
            this._errorProv.SetError(this.lblLabMaterialPrintOnLabelRow1, resources.GetString("lblLabMaterialPrintOnLabelRow1.Error"));
            this._errorProv.SetIconAlignment(this.lblLabMaterialPrintOnLabelRow1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabMaterialPrintOnLabelRow1.IconAlignment"))));
            this._errorProv.SetIconPadding(this.lblLabMaterialPrintOnLabelRow1, ((int)(resources.GetObject("lblLabMaterialPrintOnLabelRow1.IconPadding"))));
            this.lblLabMaterialPrintOnLabelRow1.Name = "lblLabMaterialPrintOnLabelRow1";
            // 
            // txtLabMaterialPrintOnLabelRow1
            // 
            resources.ApplyResources(this.txtLabMaterialPrintOnLabelRow1, "txtLabMaterialPrintOnLabelRow1");
            this._errorProv.SetError(this.txtLabMaterialPrintOnLabelRow1, resources.GetString("txtLabMaterialPrintOnLabelRow1.Error"));
            this._errorProv.SetIconAlignment(this.txtLabMaterialPrintOnLabelRow1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabMaterialPrintOnLabelRow1.IconAlignment"))));
            this._errorProv.SetIconPadding(this.txtLabMaterialPrintOnLabelRow1, ((int)(resources.GetObject("txtLabMaterialPrintOnLabelRow1.IconPadding"))));
            this.txtLabMaterialPrintOnLabelRow1.Name = "txtLabMaterialPrintOnLabelRow1";
            // 
            // lblLabMaterialNumericCode
            // 
            resources.ApplyResources(this.lblLabMaterialNumericCode, "lblLabMaterialNumericCode");
            this._errorProv.SetError(this.lblLabMaterialNumericCode, resources.GetString("lblLabMaterialNumericCode.Error"));
            this._errorProv.SetIconAlignment(this.lblLabMaterialNumericCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabMaterialNumericCode.IconAlignment"))));
            this._errorProv.SetIconPadding(this.lblLabMaterialNumericCode, ((int)(resources.GetObject("lblLabMaterialNumericCode.IconPadding"))));
            this.lblLabMaterialNumericCode.Name = "lblLabMaterialNumericCode";
            // 
            // lblLabMaterialDescription
            // 
            resources.ApplyResources(this.lblLabMaterialDescription, "lblLabMaterialDescription");
            this._errorProv.SetError(this.lblLabMaterialDescription, resources.GetString("lblLabMaterialDescription.Error"));
            this._errorProv.SetIconAlignment(this.lblLabMaterialDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabMaterialDescription.IconAlignment"))));
            this._errorProv.SetIconPadding(this.lblLabMaterialDescription, ((int)(resources.GetObject("lblLabMaterialDescription.IconPadding"))));
            this.lblLabMaterialDescription.Name = "lblLabMaterialDescription";
            // 
            // txtLabMaterialDescription
            // 
            resources.ApplyResources(this.txtLabMaterialDescription, "txtLabMaterialDescription");
            this._errorProv.SetError(this.txtLabMaterialDescription, resources.GetString("txtLabMaterialDescription.Error"));
            this._errorProv.SetIconAlignment(this.txtLabMaterialDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabMaterialDescription.IconAlignment"))));
            this._errorProv.SetIconPadding(this.txtLabMaterialDescription, ((int)(resources.GetObject("txtLabMaterialDescription.IconPadding"))));
            this.txtLabMaterialDescription.Name = "txtLabMaterialDescription";
            // 
            // numLabMaterialNumericCode
            // 
            resources.ApplyResources(this.numLabMaterialNumericCode, "numLabMaterialNumericCode");
            this._errorProv.SetError(this.numLabMaterialNumericCode, resources.GetString("numLabMaterialNumericCode.Error"));
            this._errorProv.SetIconAlignment(this.numLabMaterialNumericCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("numLabMaterialNumericCode.IconAlignment"))));
            this._errorProv.SetIconPadding(this.numLabMaterialNumericCode, ((int)(resources.GetObject("numLabMaterialNumericCode.IconPadding"))));
            this.numLabMaterialNumericCode.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numLabMaterialNumericCode.Name = "numLabMaterialNumericCode";
            // 
            // txtLabMaterialCode
            // 
            resources.ApplyResources(this.txtLabMaterialCode, "txtLabMaterialCode");
            this._errorProv.SetError(this.txtLabMaterialCode, resources.GetString("txtLabMaterialCode.Error"));
            this._errorProv.SetIconAlignment(this.txtLabMaterialCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabMaterialCode.IconAlignment"))));
            this._errorProv.SetIconPadding(this.txtLabMaterialCode, ((int)(resources.GetObject("txtLabMaterialCode.IconPadding"))));
            this.txtLabMaterialCode.Name = "txtLabMaterialCode";
            // 
            // lblLabMaterialCode
            // 
            resources.ApplyResources(this.lblLabMaterialCode, "lblLabMaterialCode");
            this._errorProv.SetError(this.lblLabMaterialCode, resources.GetString("lblLabMaterialCode.Error"));
            this._errorProv.SetIconAlignment(this.lblLabMaterialCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabMaterialCode.IconAlignment"))));
            this._errorProv.SetIconPadding(this.lblLabMaterialCode, ((int)(resources.GetObject("lblLabMaterialCode.IconPadding"))));
            this.lblLabMaterialCode.Name = "lblLabMaterialCode";
            // 
            // lblLabMaterialPrintOnLabelRow2
            // 
            resources.ApplyResources(this.lblLabMaterialPrintOnLabelRow2, "lblLabMaterialPrintOnLabelRow2");
            this._errorProv.SetError(this.lblLabMaterialPrintOnLabelRow2, resources.GetString("lblLabMaterialPrintOnLabelRow2.Error"));
            this._errorProv.SetIconAlignment(this.lblLabMaterialPrintOnLabelRow2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLabMaterialPrintOnLabelRow2.IconAlignment"))));
            this._errorProv.SetIconPadding(this.lblLabMaterialPrintOnLabelRow2, ((int)(resources.GetObject("lblLabMaterialPrintOnLabelRow2.IconPadding"))));
            this.lblLabMaterialPrintOnLabelRow2.Name = "lblLabMaterialPrintOnLabelRow2";
            // 
            // txtLabMaterialPrintOnLabelRow2
            // 
            resources.ApplyResources(this.txtLabMaterialPrintOnLabelRow2, "txtLabMaterialPrintOnLabelRow2");
            this._errorProv.SetError(this.txtLabMaterialPrintOnLabelRow2, resources.GetString("txtLabMaterialPrintOnLabelRow2.Error"));
            this._errorProv.SetIconAlignment(this.txtLabMaterialPrintOnLabelRow2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtLabMaterialPrintOnLabelRow2.IconAlignment"))));
            this._errorProv.SetIconPadding(this.txtLabMaterialPrintOnLabelRow2, ((int)(resources.GetObject("txtLabMaterialPrintOnLabelRow2.IconPadding"))));
            this.txtLabMaterialPrintOnLabelRow2.Name = "txtLabMaterialPrintOnLabelRow2";
            // 
            // cmdOK
            // 
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._errorProv.SetError(this.cmdOK, resources.GetString("cmdOK.Error"));
            this._errorProv.SetIconAlignment(this.cmdOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdOK.IconAlignment"))));
            this._errorProv.SetIconPadding(this.cmdOK, ((int)(resources.GetObject("cmdOK.IconPadding"))));
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._errorProv.SetError(this.cmdCancel, resources.GetString("cmdCancel.Error"));
            this._errorProv.SetIconAlignment(this.cmdCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmdCancel.IconAlignment"))));
            this._errorProv.SetIconPadding(this.cmdCancel, ((int)(resources.GetObject("cmdCancel.IconPadding"))));
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Text = S.Cancel;
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // _errorProv
            // 
            this._errorProv.ContainerControl = this;
            resources.ApplyResources(this._errorProv, "_errorProv");
            // 
            // grpPrintOnLabel
            // 
            resources.ApplyResources(this.grpPrintOnLabel, "grpPrintOnLabel");
            this.grpPrintOnLabel.Controls.Add(this.lblLabMaterialPrintOnLabelRow1);
            this.grpPrintOnLabel.Controls.Add(this.txtLabMaterialPrintOnLabelRow1);
            this.grpPrintOnLabel.Controls.Add(this.txtLabMaterialPrintOnLabelRow2);
            this.grpPrintOnLabel.Controls.Add(this.lblLabMaterialPrintOnLabelRow2);
            this._errorProv.SetError(this.grpPrintOnLabel, resources.GetString("grpPrintOnLabel.Error"));
            this._errorProv.SetIconAlignment(this.grpPrintOnLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grpPrintOnLabel.IconAlignment"))));
            this._errorProv.SetIconPadding(this.grpPrintOnLabel, ((int)(resources.GetObject("grpPrintOnLabel.IconPadding"))));
            this.grpPrintOnLabel.Name = "grpPrintOnLabel";
            this.grpPrintOnLabel.TabStop = false;
            // 
            // LabMaterialDialog
            // 
            this.AcceptButton = this.cmdOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.grpPrintOnLabel);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblLabMaterialNumericCode);
            this.Controls.Add(this.lblLabMaterialDescription);
            this.Controls.Add(this.txtLabMaterialDescription);
            this.Controls.Add(this.numLabMaterialNumericCode);
            this.Controls.Add(this.txtLabMaterialCode);
            this.Controls.Add(this.lblLabMaterialCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LabMaterialDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numLabMaterialNumericCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProv)).EndInit();
            this.grpPrintOnLabel.ResumeLayout(false);
            this.grpPrintOnLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
