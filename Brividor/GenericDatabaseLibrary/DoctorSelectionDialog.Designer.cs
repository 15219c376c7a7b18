namespace Brividor.GenericDatabaseLibrary
{
    partial class DoctorSelectionDialog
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DoctorSelectionDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.doctorNamesGroupBox = new System.Windows.Forms.GroupBox();
            this.doctorNamesComboBox = new System.Windows.Forms.ComboBox();
            this.filterGroupBox = new System.Windows.Forms.GroupBox();
            this.professioneFilterTextBox = new System.Windows.Forms.TextBox();
            this.professionLabel = new System.Windows.Forms.Label();
            this.nomeFilterTextBox = new System.Windows.Forms.TextBox();
            this.cognomeLabel = new System.Windows.Forms.Label();
            this.doctorNamesGroupBox.SuspendLayout();
            this.filterGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // doctorNamesGroupBox
            // 
            this.doctorNamesGroupBox.Controls.Add(this.doctorNamesComboBox);
            resources.ApplyResources(this.doctorNamesGroupBox, "doctorNamesGroupBox");
            this.doctorNamesGroupBox.Name = "doctorNamesGroupBox";
            this.doctorNamesGroupBox.TabStop = false;
            // 
            // doctorNamesComboBox
            // 
            this.doctorNamesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.doctorNamesComboBox, "doctorNamesComboBox");
            this.doctorNamesComboBox.FormattingEnabled = true;
            this.doctorNamesComboBox.Name = "doctorNamesComboBox";
            // 
            // filterGroupBox
            // 
            this.filterGroupBox.Controls.Add(this.professioneFilterTextBox);
            this.filterGroupBox.Controls.Add(this.professionLabel);
            this.filterGroupBox.Controls.Add(this.nomeFilterTextBox);
            this.filterGroupBox.Controls.Add(this.cognomeLabel);
            resources.ApplyResources(this.filterGroupBox, "filterGroupBox");
            this.filterGroupBox.Name = "filterGroupBox";
            this.filterGroupBox.TabStop = false;
            // 
            // professioneFilterTextBox
            // 
            resources.ApplyResources(this.professioneFilterTextBox, "professioneFilterTextBox");
            this.professioneFilterTextBox.Name = "professioneFilterTextBox";
            this.professioneFilterTextBox.TextChanged += new System.EventHandler(this.ProfessioneFilterTextBox_TextChanged);
            // 
            // professionLabel
            // 
            resources.ApplyResources(this.professionLabel, "professionLabel");
            this.professionLabel.Name = "professionLabel";
            // 
            // nomeFilterTextBox
            // 
            resources.ApplyResources(this.nomeFilterTextBox, "nomeFilterTextBox");
            this.nomeFilterTextBox.Name = "nomeFilterTextBox";
            this.nomeFilterTextBox.TextChanged += new System.EventHandler(this.CognomeFilterTextBox_TextChanged);
            // 
            // cognomeLabel
            // 
            resources.ApplyResources(this.cognomeLabel, "cognomeLabel");
            this.cognomeLabel.Name = "cognomeLabel";
            // 
            // DoctorSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filterGroupBox);
            this.Controls.Add(this.doctorNamesGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DoctorSelectionDialog";
            this.doctorNamesGroupBox.ResumeLayout(false);
            this.filterGroupBox.ResumeLayout(false);
            this.filterGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
