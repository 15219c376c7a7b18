namespace OutlookSync
{
    partial class WelcomeForm {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.dontShowAgainCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBoxPhone = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.pictureBoxHelpEarth = new System.Windows.Forms.PictureBox();
            this.manualButton = new System.Windows.Forms.Button();
            this.pictureBoxServer = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpEarth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, ResourceStrings2.GetString(652));
            this.label1.Name = ResourceStrings2.GetString(652);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, ResourceStrings2.GetString(695));
            this.label2.Name = ResourceStrings2.GetString(695);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, ResourceStrings2.GetString(321));
            this.okButton.Name = ResourceStrings2.GetString(321);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // dontShowAgainCheckBox
            // 
            resources.ApplyResources(this.dontShowAgainCheckBox, ResourceStrings2.GetString(7150));
            this.dontShowAgainCheckBox.Name = ResourceStrings2.GetString(7150);
            this.dontShowAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, ResourceStrings2.GetString(665));
            this.label3.Name = ResourceStrings2.GetString(665);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, ResourceStrings2.GetString(1341));
            this.label4.Name = ResourceStrings2.GetString(1341);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, ResourceStrings2.GetString(7183));
            this.label5.Name = ResourceStrings2.GetString(7183);
            // 
            // pictureBoxPhone
            // 
            this.pictureBoxPhone.Image = ImageResources.iphone;
            resources.ApplyResources(this.pictureBoxPhone, ResourceStrings2.GetString(7196));
            this.pictureBoxPhone.Name = ResourceStrings2.GetString(7196);
            this.pictureBoxPhone.TabStop = false;
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Image = ImageResources.help3;
            resources.ApplyResources(this.pictureBoxHelp, ResourceStrings2.GetString(1107));
            this.pictureBoxHelp.Name = ResourceStrings2.GetString(1107);
            this.pictureBoxHelp.TabStop = false;
            // 
            // pictureBoxHelpEarth
            // 
            this.pictureBoxHelpEarth.Image = ImageResources.help_earth;
            resources.ApplyResources(this.pictureBoxHelpEarth, ResourceStrings2.GetString(1149));
            this.pictureBoxHelpEarth.Name = ResourceStrings2.GetString(1149);
            this.pictureBoxHelpEarth.TabStop = false;
            // 
            // manualButton
            // 
            resources.ApplyResources(this.manualButton, ResourceStrings2.GetString(7219));
            this.manualButton.Image = ImageResources.book_open2;
            this.manualButton.Name = ResourceStrings2.GetString(7219);
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Click += new System.EventHandler(this.manualButton_Click);
            // 
            // pictureBoxServer
            // 
            this.pictureBoxServer.Image = ImageResources.server_client;
            resources.ApplyResources(this.pictureBoxServer, ResourceStrings2.GetString(904));
            this.pictureBoxServer.Name = ResourceStrings2.GetString(904);
            this.pictureBoxServer.TabStop = false;
            // 
            // WelcomeForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, ResourceStrings2.GetString(727));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBoxPhone);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBoxHelpEarth);
            this.Controls.Add(this.dontShowAgainCheckBox);
            this.Controls.Add(this.manualButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings2.GetString(7244);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpEarth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button manualButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxServer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox dontShowAgainCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxHelpEarth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBoxPhone;
    }
}
