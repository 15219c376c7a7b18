namespace Brividor.Prestations
{
    partial class ImportConflictDialog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label message;
        private System.Windows.Forms.RadioButton cancelImport;
        private System.Windows.Forms.RadioButton usePrestationDetails;
        private System.Windows.Forms.RadioButton useScheduleDetails;
        private System.Windows.Forms.CheckBox saveActionCheckBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportConflictDialog));
            this.message = new System.Windows.Forms.Label();
            this.cancelImport = new System.Windows.Forms.RadioButton();
            this.usePrestationDetails = new System.Windows.Forms.RadioButton();
            this.useScheduleDetails = new System.Windows.Forms.RadioButton();
            this.saveActionCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // message
            // 
            this.message.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.message.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.message, "message");
            this.message.Name = "message";
            // 
            // cancelImport
            // 
            resources.ApplyResources(this.cancelImport, "cancelImport");
            this.cancelImport.Name = "cancelImport";
            this.cancelImport.UseVisualStyleBackColor = true;
            // 
            // usePrestationDetails
            // 
            resources.ApplyResources(this.usePrestationDetails, "usePrestationDetails");
            this.usePrestationDetails.Checked = true;
            this.usePrestationDetails.Name = "usePrestationDetails";
            this.usePrestationDetails.TabStop = true;
            this.usePrestationDetails.UseVisualStyleBackColor = true;
            // 
            // useScheduleDetails
            // 
            resources.ApplyResources(this.useScheduleDetails, "useScheduleDetails");
            this.useScheduleDetails.Name = "useScheduleDetails";
            this.useScheduleDetails.UseVisualStyleBackColor = true;
            // 
            // saveActionCheckBox
            // 
            resources.ApplyResources(this.saveActionCheckBox, "saveActionCheckBox");
            this.saveActionCheckBox.Name = "saveActionCheckBox";
            this.saveActionCheckBox.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ImportConflictDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.saveActionCheckBox);
            this.Controls.Add(this.useScheduleDetails);
            this.Controls.Add(this.usePrestationDetails);
            this.Controls.Add(this.cancelImport);
            this.Controls.Add(this.message);
            this.MaximizeBox = false;
            this.Name = "ImportConflictDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
