namespace Brividor.WeeklyScheduleControl
{
    partial class LocationDialog 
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationDialog));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.locationsGroupBox = new System.Windows.Forms.GroupBox();
            this.btnIcon = new System.Windows.Forms.Button();
            this.namegroupBox = new System.Windows.Forms.GroupBox();
            this.txLocationName = new System.Windows.Forms.TextBox();
            this.locationGroupsGroupBox = new System.Windows.Forms.GroupBox();
            this.cbLocationGroups = new System.Windows.Forms.ComboBox();
            this.chbInternetBooking = new System.Windows.Forms.CheckBox();
            this.locationsGroupBox.SuspendLayout();
            this.namegroupBox.SuspendLayout();
            this.locationGroupsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // locationsGroupBox
            // 
            resources.ApplyResources(this.locationsGroupBox, "locationsGroupBox");
            this.locationsGroupBox.Controls.Add(this.btnIcon);
            this.locationsGroupBox.Name = "locationsGroupBox";
            this.locationsGroupBox.TabStop = false;
            // 
            // btnIcon
            // 
            resources.ApplyResources(this.btnIcon, "btnIcon");
            this.btnIcon.Name = "btnIcon";
            this.btnIcon.UseVisualStyleBackColor = true;
            this.btnIcon.Click += new System.EventHandler(this.btnIcon_Click);
            // 
            // namegroupBox
            // 
            resources.ApplyResources(this.namegroupBox, "namegroupBox");
            this.namegroupBox.Controls.Add(this.txLocationName);
            this.namegroupBox.Name = "namegroupBox";
            this.namegroupBox.TabStop = false;
            // 
            // txLocationName
            // 
            resources.ApplyResources(this.txLocationName, "txLocationName");
            this.txLocationName.Name = "txLocationName";
            // 
            // locationGroupsGroupBox
            // 
            resources.ApplyResources(this.locationGroupsGroupBox, "locationGroupsGroupBox");
            this.locationGroupsGroupBox.Controls.Add(this.cbLocationGroups);
            this.locationGroupsGroupBox.Name = "locationGroupsGroupBox";
            this.locationGroupsGroupBox.TabStop = false;
            // 
            // cbLocationGroups
            // 
            resources.ApplyResources(this.cbLocationGroups, "cbLocationGroups");
            this.cbLocationGroups.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocationGroups.FormattingEnabled = true;
            this.cbLocationGroups.Name = "cbLocationGroups";
            // 
            // chbInternetBooking
            // 
            resources.ApplyResources(this.chbInternetBooking, "chbInternetBooking");
            this.chbInternetBooking.Name = "chbInternetBooking";
            this.chbInternetBooking.UseVisualStyleBackColor = true;
            // 
            // LocationDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chbInternetBooking);
            this.Controls.Add(this.locationGroupsGroupBox);
            this.Controls.Add(this.namegroupBox);
            this.Controls.Add(this.locationsGroupBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocationDialog";
            this.locationsGroupBox.ResumeLayout(false);
            this.namegroupBox.ResumeLayout(false);
            this.namegroupBox.PerformLayout();
            this.locationGroupsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
