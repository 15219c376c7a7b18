namespace DatabaseManager
{
    partial class DatabaseChooserForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DatabaseChooserForm));
            this.button4 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.remoteDatabaseGroupBox = new System.Windows.Forms.GroupBox();
            this.advPanel = new System.Windows.Forms.Panel();
            this.sslCheckBox = new System.Windows.Forms.CheckBox();
            this.portLabelClient = new System.Windows.Forms.Label();
            this.portNumericUpDownClient = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.remoteDatabaseComputerComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.localDatabaseGroupBox = new System.Windows.Forms.GroupBox();
            this.advPanel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.portNumericUpDownServer = new System.Windows.Forms.NumericUpDown();
            this.localDatabaseDirectoryComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.localDatabaseBrowseButton = new System.Windows.Forms.Button();
            this.remoteDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.localDatabaseRadioButton = new System.Windows.Forms.RadioButton();
            this.commitButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.statusTextBox = new System.Windows.Forms.TextBox();
            this.advancedCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.remoteDatabaseGroupBox.SuspendLayout();
            this.advPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDownClient)).BeginInit();
            this.localDatabaseGroupBox.SuspendLayout();
            this.advPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDownServer)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Image = global::DatabaseManager.Properties.Resources.do2014;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::DatabaseManager.Properties.Resources.server_unknown1;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // remoteDatabaseGroupBox
            // 
            resources.ApplyResources(this.remoteDatabaseGroupBox, "remoteDatabaseGroupBox");
            this.remoteDatabaseGroupBox.Controls.Add(this.advPanel);
            this.remoteDatabaseGroupBox.Controls.Add(this.label3);
            this.remoteDatabaseGroupBox.Controls.Add(this.remoteDatabaseComputerComboBox);
            this.remoteDatabaseGroupBox.Controls.Add(this.label1);
            this.remoteDatabaseGroupBox.Name = "remoteDatabaseGroupBox";
            this.remoteDatabaseGroupBox.TabStop = false;
            // 
            // advPanel
            // 
            resources.ApplyResources(this.advPanel, "advPanel");
            this.advPanel.Controls.Add(this.sslCheckBox);
            this.advPanel.Controls.Add(this.portLabelClient);
            this.advPanel.Controls.Add(this.portNumericUpDownClient);
            this.advPanel.Name = "advPanel";
            // 
            // sslCheckBox
            // 
            resources.ApplyResources(this.sslCheckBox, "sslCheckBox");
            this.sslCheckBox.Name = "sslCheckBox";
            this.sslCheckBox.UseVisualStyleBackColor = true;
            // 
            // portLabelClient
            // 
            resources.ApplyResources(this.portLabelClient, "portLabelClient");
            this.portLabelClient.Name = "portLabelClient";
            // 
            // portNumericUpDownClient
            // 
            resources.ApplyResources(this.portNumericUpDownClient, "portNumericUpDownClient");
            this.portNumericUpDownClient.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.portNumericUpDownClient.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.portNumericUpDownClient.Name = "portNumericUpDownClient";
            this.portNumericUpDownClient.Value = new decimal(new int[] {
            2301,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Name = "label3";
            // 
            // remoteDatabaseComputerComboBox
            // 
            resources.ApplyResources(this.remoteDatabaseComputerComboBox, "remoteDatabaseComputerComboBox");
            this.remoteDatabaseComputerComboBox.FormattingEnabled = true;
            this.remoteDatabaseComputerComboBox.Name = "remoteDatabaseComputerComboBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // localDatabaseGroupBox
            // 
            resources.ApplyResources(this.localDatabaseGroupBox, "localDatabaseGroupBox");
            this.localDatabaseGroupBox.Controls.Add(this.advPanel2);
            this.localDatabaseGroupBox.Controls.Add(this.localDatabaseDirectoryComboBox);
            this.localDatabaseGroupBox.Controls.Add(this.label2);
            this.localDatabaseGroupBox.Controls.Add(this.localDatabaseBrowseButton);
            this.localDatabaseGroupBox.Name = "localDatabaseGroupBox";
            this.localDatabaseGroupBox.TabStop = false;
            // 
            // advPanel2
            // 
            resources.ApplyResources(this.advPanel2, "advPanel2");
            this.advPanel2.Controls.Add(this.label4);
            this.advPanel2.Controls.Add(this.portNumericUpDownServer);
            this.advPanel2.Name = "advPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // portNumericUpDownServer
            // 
            resources.ApplyResources(this.portNumericUpDownServer, "portNumericUpDownServer");
            this.portNumericUpDownServer.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.portNumericUpDownServer.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.portNumericUpDownServer.Name = "portNumericUpDownServer";
            this.portNumericUpDownServer.Value = new decimal(new int[] {
            2301,
            0,
            0,
            0});
            // 
            // localDatabaseDirectoryComboBox
            // 
            resources.ApplyResources(this.localDatabaseDirectoryComboBox, "localDatabaseDirectoryComboBox");
            this.localDatabaseDirectoryComboBox.FormattingEnabled = true;
            this.localDatabaseDirectoryComboBox.Name = "localDatabaseDirectoryComboBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // localDatabaseBrowseButton
            // 
            resources.ApplyResources(this.localDatabaseBrowseButton, "localDatabaseBrowseButton");
            this.localDatabaseBrowseButton.Name = "localDatabaseBrowseButton";
            this.localDatabaseBrowseButton.UseVisualStyleBackColor = true;
            this.localDatabaseBrowseButton.Click += new System.EventHandler(this.localDatabaseBrowseButton_Click);
            // 
            // remoteDatabaseRadioButton
            // 
            resources.ApplyResources(this.remoteDatabaseRadioButton, "remoteDatabaseRadioButton");
            this.remoteDatabaseRadioButton.Image = global::DatabaseManager.Properties.Resources.server_client;
            this.remoteDatabaseRadioButton.Name = "remoteDatabaseRadioButton";
            this.remoteDatabaseRadioButton.UseVisualStyleBackColor = true;
            this.remoteDatabaseRadioButton.CheckedChanged += new System.EventHandler(this.remoteDatabaseRadioButton_CheckedChanged);
            // 
            // localDatabaseRadioButton
            // 
            resources.ApplyResources(this.localDatabaseRadioButton, "localDatabaseRadioButton");
            this.localDatabaseRadioButton.Image = global::DatabaseManager.Properties.Resources.server;
            this.localDatabaseRadioButton.Name = "localDatabaseRadioButton";
            this.localDatabaseRadioButton.UseVisualStyleBackColor = true;
            this.localDatabaseRadioButton.CheckedChanged += new System.EventHandler(this.localDatabaseRadioButton_CheckedChanged);
            // 
            // commitButton
            // 
            resources.ApplyResources(this.commitButton, "commitButton");
            this.commitButton.Image = global::DatabaseManager.Properties.Resources.check;
            this.commitButton.Name = "commitButton";
            this.commitButton.UseVisualStyleBackColor = true;
            this.commitButton.Click += new System.EventHandler(this.commitButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.statusTextBox);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // statusTextBox
            // 
            resources.ApplyResources(this.statusTextBox, "statusTextBox");
            this.statusTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.statusTextBox.ForeColor = System.Drawing.Color.DarkRed;
            this.statusTextBox.Name = "statusTextBox";
            this.statusTextBox.ReadOnly = true;
            // 
            // advancedCheckBox
            // 
            resources.ApplyResources(this.advancedCheckBox, "advancedCheckBox");
            this.advancedCheckBox.Name = "advancedCheckBox";
            this.advancedCheckBox.UseVisualStyleBackColor = true;
            this.advancedCheckBox.CheckedChanged += new System.EventHandler(this.advancedCheckBox_CheckedChanged);
            // 
            // DatabaseChooserForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.advancedCheckBox);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.commitButton);
            this.Controls.Add(this.remoteDatabaseGroupBox);
            this.Controls.Add(this.localDatabaseGroupBox);
            this.Controls.Add(this.remoteDatabaseRadioButton);
            this.Controls.Add(this.localDatabaseRadioButton);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button4);
            this.MaximizeBox = false;
            this.Name = "DatabaseChooserForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseChooserForm_FormClosing);
            this.Load += new System.EventHandler(this.DatabaseChooserForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.remoteDatabaseGroupBox.ResumeLayout(false);
            this.remoteDatabaseGroupBox.PerformLayout();
            this.advPanel.ResumeLayout(false);
            this.advPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDownClient)).EndInit();
            this.localDatabaseGroupBox.ResumeLayout(false);
            this.localDatabaseGroupBox.PerformLayout();
            this.advPanel2.ResumeLayout(false);
            this.advPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDownServer)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox remoteDatabaseGroupBox;
        private System.Windows.Forms.GroupBox localDatabaseGroupBox;
        private System.Windows.Forms.RadioButton remoteDatabaseRadioButton;
        private System.Windows.Forms.RadioButton localDatabaseRadioButton;
        private System.Windows.Forms.Button localDatabaseBrowseButton;
        private System.Windows.Forms.Button commitButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox statusTextBox;
        private System.Windows.Forms.ComboBox remoteDatabaseComputerComboBox;
        private System.Windows.Forms.ComboBox localDatabaseDirectoryComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label portLabelClient;
        private System.Windows.Forms.NumericUpDown portNumericUpDownClient;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown portNumericUpDownServer;
        private System.Windows.Forms.CheckBox advancedCheckBox;
        private System.Windows.Forms.Panel advPanel;
        private System.Windows.Forms.Panel advPanel2;
        private System.Windows.Forms.CheckBox sslCheckBox;
    }
}
