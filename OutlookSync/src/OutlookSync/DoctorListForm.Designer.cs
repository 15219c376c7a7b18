namespace OutlookSync {
    partial class DoctorListForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DoctorListForm ) );
            this.doctorListView = new System.Windows.Forms.ListView();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.doctorIDcolumn = new System.Windows.Forms.ColumnHeader();
            this.colProfession = new System.Windows.Forms.ColumnHeader();
            this.doctorCommunication = new System.Windows.Forms.ColumnHeader();
            this.doctorNotes = new System.Windows.Forms.ColumnHeader();
            this.doctorBirthdate = new System.Windows.Forms.ColumnHeader();
            this.colBirthPlace = new System.Windows.Forms.ColumnHeader();
            this.colSexLetter = new System.Windows.Forms.ColumnHeader();
            this.colAddress = new System.Windows.Forms.ColumnHeader();
            this.colPhone = new System.Windows.Forms.ColumnHeader();
            this.colMobile = new System.Windows.Forms.ColumnHeader();
            this.colEmail = new System.Windows.Forms.ColumnHeader();
            this.colTaxId1 = new System.Windows.Forms.ColumnHeader();
            this.doctorImageList = new System.Windows.Forms.ImageList(this.components);
            this.toolstrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbProfile = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSendSms = new System.Windows.Forms.ToolStripDropDownButton();
            this.bSendSMSAll = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSendEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSendEmailSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendEmailAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuViewOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbShowSelectable = new System.Windows.Forms.ToolStripButton();
            this.contextMenuDoctorSelected = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.menuDoctorEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDoctorSms = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuDoctorInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDoctorDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstrip1.SuspendLayout();
            this.contextMenuDoctorSelected.SuspendLayout();
            this.SuspendLayout();
            // 
            // doctorListView
            // 
            resources.ApplyResources( this.doctorListView, "doctorListView" );
            this.doctorListView.AllowColumnReorder = true;
            this.doctorListView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.doctorListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn,
            this.doctorIDcolumn,
            this.colProfession,
            this.doctorBirthdate,
            this.colBirthPlace,
            this.colSexLetter,
            this.colAddress,
            this.colPhone,
            this.colMobile,
            this.colEmail,
            this.colTaxId1,
            this.doctorCommunication,
            this.doctorNotes} );
            this.doctorListView.FullRowSelect = true;
            this.doctorListView.GridLines = true;
            this.doctorListView.Name = "doctorListView";
            this.doctorListView.SmallImageList = this.doctorImageList;
            this.doctorListView.UseCompatibleStateImageBehavior = false;
            this.doctorListView.View = System.Windows.Forms.View.Details;
            this.doctorListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.doctorListView_ColumnClick );
            this.doctorListView.MouseClick += new System.Windows.Forms.MouseEventHandler( this.doctorListView_MouseClick );
            this.doctorListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler( this.doctorListView_MouseDoubleClick );
            // 
            // nameColumn
            // 
            resources.ApplyResources( this.nameColumn, "nameColumn" );
            // 
            // doctorIDcolumn
            // 
            resources.ApplyResources( this.doctorIDcolumn, "doctorIDcolumn" );
            // 
            // colProfession
            // 
            resources.ApplyResources( this.colProfession, "colProfession" );
            // 
            // doctorCommunication
            // 
            resources.ApplyResources( this.doctorCommunication, "doctorCommunication" );
            // 
            // doctorNotes
            // 
            resources.ApplyResources( this.doctorNotes, "doctorNotes" );
            // 
            // doctorBirthdate
            // 
            resources.ApplyResources( this.doctorBirthdate, "doctorBirthdate" );
            // 
            // colBirthPlace
            // 
            resources.ApplyResources( this.colBirthPlace, "colBirthPlace" );
            // 
            // colSexLetter
            // 
            resources.ApplyResources( this.colSexLetter, "colSexLetter" );
            // 
            // colAddress
            // 
            resources.ApplyResources( this.colAddress, "colAddress" );
            // 
            // colPhone
            // 
            resources.ApplyResources( this.colPhone, "colPhone" );
            // 
            // colMobile
            // 
            resources.ApplyResources( this.colMobile, "colMobile" );
            // 
            // colEmail
            // 
            resources.ApplyResources( this.colEmail, "colEmail" );
            // 
            // colTaxId1
            // 
            resources.ApplyResources( this.colTaxId1, "colTaxId1" );
            // 
            // doctorImageList
            // 
            this.doctorImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources( this.doctorImageList, "doctorImageList" );
            this.doctorImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolstrip1
            // 
            resources.ApplyResources( this.toolstrip1, "toolstrip1" );
            this.toolstrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.tsbProfile,
            this.ToolStripSeparator1,
            this.btnSendSms,
            this.ToolStripSeparator2,
            this.btnSettings,
            this.tsbShowSelectable} );
            this.toolstrip1.Name = "toolstrip1";
            // 
            // tsbProfile
            // 
            resources.ApplyResources( this.tsbProfile, "tsbProfile" );
            this.tsbProfile.Image = global::OutlookSync.ImageResources.printer2;
            this.tsbProfile.Name = "tsbProfile";
            this.tsbProfile.Click += new System.EventHandler( this.tsbProfile_Click );
            // 
            // ToolStripSeparator1
            // 
            resources.ApplyResources( this.ToolStripSeparator1, "ToolStripSeparator1" );
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            // 
            // btnSendSms
            // 
            resources.ApplyResources( this.btnSendSms, "btnSendSms" );
            this.btnSendSms.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.btnSendEmail,
            this.bSendSMSAll} );
            this.btnSendSms.Image = global::OutlookSync.ResourceStrings.doctors;
            this.btnSendSms.Name = "btnSendSms";
            // 
            // bSendSMSAll
            // 
            resources.ApplyResources( this.bSendSMSAll, "bSendSMSAll" );
            this.bSendSMSAll.Image = global::OutlookSync.ImageResources.mobilephone1;
            this.bSendSMSAll.Name = "bSendSMSAll";
            this.bSendSMSAll.Click += new System.EventHandler( this.menuSendSmsSelected_Click );
            // 
            // btnSendEmail
            // 
            resources.ApplyResources( this.btnSendEmail, "btnSendEmail" );
            this.btnSendEmail.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.menuSendEmailAll,
            this.btnSendEmailSelected} );
            this.btnSendEmail.Image = global::OutlookSync.ImageResources.AtIcon;
            this.btnSendEmail.Name = "btnSendEmail";
            // 
            // btnSendEmailSelected
            // 
            resources.ApplyResources( this.btnSendEmailSelected, "btnSendEmailSelected" );
            this.btnSendEmailSelected.Name = "btnSendEmailSelected";
            this.btnSendEmailSelected.Click += new System.EventHandler( this.btnSendEmailSelected_Click );
            // 
            // menuSendEmailAll
            // 
            resources.ApplyResources( this.menuSendEmailAll, "menuSendEmailAll" );
            this.menuSendEmailAll.Name = "menuSendEmailAll";
            this.menuSendEmailAll.Click += new System.EventHandler( this.btnSendEmailtoAll_Click );
            // 
            // ToolStripSeparator2
            // 
            resources.ApplyResources( this.ToolStripSeparator2, "ToolStripSeparator2" );
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            // 
            // btnSettings
            // 
            resources.ApplyResources( this.btnSettings, "btnSettings" );
            this.btnSettings.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.menuViewOnTop,
            this.ToolStripSeparator3} );
            this.btnSettings.Image = global::OutlookSync.ResourceStrings.gear;
            this.btnSettings.Name = "btnSettings";
            // 
            // menuViewOnTop
            // 
            resources.ApplyResources( this.menuViewOnTop, "menuViewOnTop" );
            this.menuViewOnTop.Name = "menuViewOnTop";
            this.menuViewOnTop.Click += new System.EventHandler( this.menuViewOnTop_Click );
            // 
            // ToolStripSeparator3
            // 
            resources.ApplyResources( this.ToolStripSeparator3, "ToolStripSeparator3" );
            this.ToolStripSeparator3.Name = "ToolStripSeparator3";
            // 
            // tsbShowSelectable
            // 
            resources.ApplyResources( this.tsbShowSelectable, "tsbShowSelectable" );
            this.tsbShowSelectable.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbShowSelectable.Image = global::OutlookSync.ResourceStrings.doctors;
            this.tsbShowSelectable.Name = "tsbShowSelectable";
            this.tsbShowSelectable.Click += new System.EventHandler( this.tsbShowSelectable_Click );
            // 
            // contextMenuDoctorSelected
            // 
            resources.ApplyResources( this.contextMenuDoctorSelected, "contextMenuDoctorSelected" );
            this.contextMenuDoctorSelected.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.menuDoctorEmail,
            this.menuDoctorSms,
            this.ToolStripSeparator4,
            this.menuDoctorInfo,
            this.menuDoctorDetails} );
            this.contextMenuDoctorSelected.Name = "contextMenuDoctorSelected";
            // 
            // menuDoctorEmail
            // 
            resources.ApplyResources( this.menuDoctorEmail, "menuDoctorEmail" );
            this.menuDoctorEmail.Image = global::OutlookSync.ImageResources.AtIcon;
            this.menuDoctorEmail.Name = "menuDoctorEmail";
            this.menuDoctorEmail.Click += new System.EventHandler( this.menuDoctorEmail_Click );
            // 
            // menuDoctorSms
            // 
            resources.ApplyResources( this.menuDoctorSms, "menuDoctorSms" );
            this.menuDoctorSms.Image = global::OutlookSync.ImageResources.mobilephone1;
            this.menuDoctorSms.Name = "menuDoctorSms";
            this.menuDoctorSms.Click += new System.EventHandler( this.menuDoctorSms_Click );
            // 
            // ToolStripSeparator4
            // 
            resources.ApplyResources( this.ToolStripSeparator4, "ToolStripSeparator4" );
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            // 
            // menuDoctorInfo
            // 
            resources.ApplyResources( this.menuDoctorInfo, "menuDoctorInfo" );
            this.menuDoctorInfo.Image = global::OutlookSync.ResourceStrings.information2;
            this.menuDoctorInfo.Name = "menuDoctorInfo";
            this.menuDoctorInfo.Click += new System.EventHandler( this.menuDoctorInfo_Click );
            // 
            // menuDoctorDetails
            // 
            resources.ApplyResources( this.menuDoctorDetails, "menuDoctorDetails" );
            this.menuDoctorDetails.Image = global::OutlookSync.ImageResources.doctor1;
            this.menuDoctorDetails.Name = "menuDoctorDetails";
            this.menuDoctorDetails.Click += new System.EventHandler( this.menuDoctorDetails_Click );
            // 
            // DoctorListForm
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.doctorListView );
            this.Controls.Add( this.toolstrip1 );
            this.Name = "DoctorListForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.toolstrip1.ResumeLayout( false );
            this.toolstrip1.PerformLayout();
            this.contextMenuDoctorSelected.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView doctorListView;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader doctorIDcolumn;
        private System.Windows.Forms.ColumnHeader doctorBirthdate;
        private System.Windows.Forms.ColumnHeader doctorCommunication;
        private System.Windows.Forms.ColumnHeader doctorNotes;
        private System.Windows.Forms.ImageList doctorImageList;
        private System.Windows.Forms.ColumnHeader colBirthPlace;
        private System.Windows.Forms.ColumnHeader colSexLetter;
        private System.Windows.Forms.ColumnHeader colAddress;
        private System.Windows.Forms.ColumnHeader colEmail;
        private System.Windows.Forms.ToolStrip toolstrip1;
        private System.Windows.Forms.ToolStripButton tsbProfile;
        private System.Windows.Forms.ColumnHeader colMobile;
        private System.Windows.Forms.ColumnHeader colPhone;
        private System.Windows.Forms.ColumnHeader colTaxId1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton btnSendSms;
        private System.Windows.Forms.ContextMenuStrip contextMenuDoctorSelected;
        private System.Windows.Forms.ToolStripMenuItem menuDoctorEmail;
        private System.Windows.Forms.ToolStripMenuItem menuDoctorSms;
        private System.Windows.Forms.ToolStripMenuItem btnSendEmail;
        private System.Windows.Forms.ToolStripMenuItem btnSendEmailSelected;
        private System.Windows.Forms.ColumnHeader colProfession;
        private System.Windows.Forms.ToolStripDropDownButton btnSettings;
        private System.Windows.Forms.ToolStripMenuItem menuViewOnTop;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem bSendSMSAll;
        private System.Windows.Forms.ToolStripMenuItem menuSendEmailAll;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menuDoctorInfo;
        private System.Windows.Forms.ToolStripMenuItem menuDoctorDetails;
        private System.Windows.Forms.ToolStripButton tsbShowSelectable;
    }
}
