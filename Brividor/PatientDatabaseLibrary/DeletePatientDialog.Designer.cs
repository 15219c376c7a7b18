using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatientDatabaseLibrary
{
    partial class DeletePatientDialog
    {
        #region design
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DeletePatientDialog));
            this.deletePatientButton = new global::System.Windows.Forms.Button();
            this.closeButton = new global::System.Windows.Forms.Button();
            this.toBeDeletedGroupBox = new global::System.Windows.Forms.GroupBox();
            this.connectedToLabel = new global::System.Windows.Forms.Label();
            this.directoryLabel = new global::System.Windows.Forms.Label();
            this.attentionLabel = new global::System.Windows.Forms.Label();
            this.pictureBox = new global::System.Windows.Forms.PictureBox();
            this.toBeDeletedGroupBox.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // deletePatientButton
            // 
            this.deletePatientButton.AccessibleDescription = null;
            this.deletePatientButton.AccessibleName = null;
            resources.ApplyResources(this.deletePatientButton, "deletePatientButton");
            this.deletePatientButton.BackgroundImage = null;
            this.deletePatientButton.Font = null;
            this.deletePatientButton.Image = global::PatientDatabaseLibrary.Properties.Resources.delete21;
            this.deletePatientButton.Name = "deletePatientButton";
            this.deletePatientButton.UseVisualStyleBackColor = true;
            this.deletePatientButton.Click += new global::System.EventHandler(this.DeletePatientButtonClicked);
            // 
            // closeButton
            // 
            this.closeButton.AccessibleDescription = null;
            this.closeButton.AccessibleName = null;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.BackgroundImage = null;
            this.closeButton.Font = null;
            this.closeButton.Image = global::PatientDatabaseLibrary.Properties.Resources.nav_right_green;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // toBeDeletedGroupBox
            // 
            this.toBeDeletedGroupBox.AccessibleDescription = null;
            this.toBeDeletedGroupBox.AccessibleName = null;
            resources.ApplyResources(this.toBeDeletedGroupBox, "toBeDeletedGroupBox");
            this.toBeDeletedGroupBox.BackgroundImage = null;
            this.toBeDeletedGroupBox.Controls.Add(this.connectedToLabel);
            this.toBeDeletedGroupBox.Controls.Add(this.directoryLabel);
            this.toBeDeletedGroupBox.Controls.Add(this.attentionLabel);
            this.toBeDeletedGroupBox.Controls.Add(this.pictureBox);
            this.toBeDeletedGroupBox.Font = null;
            this.toBeDeletedGroupBox.Name = "toBeDeletedGroupBox";
            this.toBeDeletedGroupBox.TabStop = false;
            // 
            // connectedToLabel
            // 
            this.connectedToLabel.AccessibleDescription = null;
            this.connectedToLabel.AccessibleName = null;
            resources.ApplyResources(this.connectedToLabel, "connectedToLabel");
            this.connectedToLabel.ForeColor = global::System.Drawing.Color.Red;
            this.connectedToLabel.Name = "connectedToLabel";
            // 
            // directoryLabel
            // 
            this.directoryLabel.AccessibleDescription = null;
            this.directoryLabel.AccessibleName = null;
            resources.ApplyResources(this.directoryLabel, "directoryLabel");
            this.directoryLabel.Name = "directoryLabel";
            // 
            // attentionLabel
            // 
            this.attentionLabel.AccessibleDescription = null;
            this.attentionLabel.AccessibleName = null;
            resources.ApplyResources(this.attentionLabel, "attentionLabel");
            this.attentionLabel.Name = "attentionLabel";
            // 
            // pictureBox
            // 
            this.pictureBox.AccessibleDescription = null;
            this.pictureBox.AccessibleName = null;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.BackgroundImage = null;
            this.pictureBox.Font = null;
            this.pictureBox.Image = global::PatientDatabaseLibrary.Properties.Resources.warning;
            this.pictureBox.ImageLocation = null;
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // DeletePatientDialog
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.toBeDeletedGroupBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.deletePatientButton);
            this.Font = null;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeletePatientDialog";
            this.toBeDeletedGroupBox.ResumeLayout(false);
            this.toBeDeletedGroupBox.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private global::System.Windows.Forms.Button deletePatientButton;
        private global::System.Windows.Forms.Button closeButton;
        private global::System.Windows.Forms.GroupBox toBeDeletedGroupBox;
        private global::System.Windows.Forms.PictureBox pictureBox;
        private global::System.Windows.Forms.Label directoryLabel;
        private global::System.Windows.Forms.Label attentionLabel;
        private global::System.Windows.Forms.Label connectedToLabel;
    }
}
