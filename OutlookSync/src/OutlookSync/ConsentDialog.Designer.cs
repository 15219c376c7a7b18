namespace OutlookSync
{
    partial class ConsentDialog
    {
        /// <summary>
        /// A kód-tervező által létrehozott komponensek.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Takarítsuk el a felhasznált erőforrásokat.
        /// </summary>
        /// <param name="disposing">Ha felszabadítandó az irányított erőforrás, akkor <c>true</c>,
        ///  ha nem, akkor <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// A tervezőhöz szükséges metódus – ne módosítsa
        /// a kódszerkesztővel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager m = new System.ComponentModel.ComponentResourceManager(typeof(ConsentDialog));
            this.headerLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.agreeCheckBox = new System.Windows.Forms.CheckBox();
            this.manualButton = new System.Windows.Forms.Button();
            this.doctorsPictureBox = new System.Windows.Forms.PictureBox();
            this.lockLabel = new System.Windows.Forms.Label();
            this.lockPictureBox = new System.Windows.Forms.PictureBox();
            this.helpLabel = new System.Windows.Forms.Label();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.medicalBagLabel = new System.Windows.Forms.Label();
            this.medicalBagPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.doctorsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalBagPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            m.ApplyResources(this.headerLabel, ResourceStrings2.GetString(652));
            this.headerLabel.Name = ResourceStrings2.GetString(652);
            // 
            // descriptionLabel
            // 
            m.ApplyResources(this.descriptionLabel, ResourceStrings2.GetString(695));
            this.descriptionLabel.Name = ResourceStrings2.GetString(695);
            // 
            // okButton
            // 
            m.ApplyResources(this.okButton, ResourceStrings2.GetString(321));
            this.okButton.Name = ResourceStrings2.GetString(321);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // agreeCheckBox
            // 
            m.ApplyResources(this.agreeCheckBox, ResourceStrings2.GetString(7150));
            this.agreeCheckBox.Name = ResourceStrings2.GetString(7150);
            this.agreeCheckBox.UseVisualStyleBackColor = true;
            // 
            // manualButton
            // 
            m.ApplyResources(this.manualButton, ResourceStrings2.GetString(7219));
            this.manualButton.Image = global::OutlookSync.ImageResources.book_open2;
            this.manualButton.Name = ResourceStrings2.GetString(7219);
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Click += new System.EventHandler(this.ManualButton_Click);
            // 
            // doctorsPictureBox
            // 
            m.ApplyResources(this.doctorsPictureBox, ResourceStrings2.GetString(904));
            this.doctorsPictureBox.Image = global::OutlookSync.ImageResources.doctors;
            this.doctorsPictureBox.Name = ResourceStrings2.GetString(904);
            this.doctorsPictureBox.TabStop = false;
            // 
            // lockLabel
            // 
            m.ApplyResources(this.lockLabel, ResourceStrings2.GetString(665));
            this.lockLabel.Name = ResourceStrings2.GetString(665);
            // 
            // lockPictureBox
            // 
            m.ApplyResources(this.lockPictureBox, ResourceStrings2.GetString(1149));
            this.lockPictureBox.Image = global::OutlookSync.ImageResources.lock_closed;
            this.lockPictureBox.Name = ResourceStrings2.GetString(1149);
            this.lockPictureBox.TabStop = false;
            // 
            // helpLabel
            // 
            m.ApplyResources(this.helpLabel, ResourceStrings2.GetString(1341));
            this.helpLabel.Name = ResourceStrings2.GetString(1341);
            // 
            // helpPictureBox
            // 
            m.ApplyResources(this.helpPictureBox, ResourceStrings2.GetString(1107));
            this.helpPictureBox.Image = global::OutlookSync.ImageResources.help3;
            this.helpPictureBox.Name = ResourceStrings2.GetString(1107);
            this.helpPictureBox.TabStop = false;
            // 
            // medicalBagLabel
            // 
            m.ApplyResources(this.medicalBagLabel, ResourceStrings2.GetString(7183));
            this.medicalBagLabel.Name = ResourceStrings2.GetString(7183);
            // 
            // medicalBagPictureBox
            // 
            m.ApplyResources(this.medicalBagPictureBox, ResourceStrings2.GetString(7196));
            this.medicalBagPictureBox.Image = global::OutlookSync.ImageResources.medical_bag;
            this.medicalBagPictureBox.Name = ResourceStrings2.GetString(7196);
            this.medicalBagPictureBox.TabStop = false;
            // 
            // ConsentDialog
            // 
            this.AcceptButton = this.okButton;
            m.ApplyResources(this, ResourceStrings2.GetString(727));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.medicalBagLabel);
            this.Controls.Add(this.medicalBagPictureBox);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.lockLabel);
            this.Controls.Add(this.lockPictureBox);
            this.Controls.Add(this.agreeCheckBox);
            this.Controls.Add(this.manualButton);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.doctorsPictureBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings2.GetString(7291);
            ((System.ComponentModel.ISupportInitialize)(this.doctorsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lockPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.medicalBagPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button manualButton;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox doctorsPictureBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.CheckBox agreeCheckBox;
        private System.Windows.Forms.Label lockLabel;
        private System.Windows.Forms.PictureBox lockPictureBox;
        private System.Windows.Forms.Label helpLabel;
        private System.Windows.Forms.PictureBox helpPictureBox;
        private System.Windows.Forms.Label medicalBagLabel;
        private System.Windows.Forms.PictureBox medicalBagPictureBox;
    }
}
