namespace DoctorsOfficeInstaller
{
    partial class DoctorsOfficeSetup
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.introPage = new System.Windows.Forms.TabPage();
            this.licensePage = new System.Windows.Forms.TabPage();
            this.serverPage = new System.Windows.Forms.TabPage();
            this.componentsPage = new System.Windows.Forms.TabPage();
            this.doctorsPage = new System.Windows.Forms.TabPage();
            this.mainInstallPage = new System.Windows.Forms.TabPage();
            this.miscPage = new System.Windows.Forms.TabPage();
            this.endPage = new System.Windows.Forms.TabPage();
            this.introLabel = new System.Windows.Forms.Label();
            this.howTextBox = new System.Windows.Forms.TextBox();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.eulaTextBox = new System.Windows.Forms.TextBox();
            this.serverCheckBox = new System.Windows.Forms.CheckBox();
            this.programDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.webServicesCheckBox = new System.Windows.Forms.CheckBox();
            this.doctorsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addDoctorButton = new System.Windows.Forms.Button();
            this.launchButton = new System.Windows.Forms.Button();
            this.manualButton = new System.Windows.Forms.Button();
            this.appButton = new System.Windows.Forms.Button();
            this.blogButton = new System.Windows.Forms.Button();
            this.customFormsButton = new System.Windows.Forms.Button();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl.Controls.Add(this.introPage);
            this.tabControl.Controls.Add(this.licensePage);
            this.tabControl.Controls.Add(this.serverPage);
            this.tabControl.Controls.Add(this.componentsPage);
            this.tabControl.Controls.Add(this.doctorsPage);
            this.tabControl.Controls.Add(this.mainInstallPage);
            this.tabControl.Controls.Add(this.miscPage);
            this.tabControl.Controls.Add(this.endPage);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(560, 400);
            this.tabControl.TabIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // introPage
            // 
            this.introPage.Controls.Add(this.introLabel);
            this.introPage.Controls.Add(this.howTextBox);
            this.introPage.Controls.Add(this.commentTextBox);
            this.introPage.Name = "introPage";
            // 
            // introLabel
            // 
            this.introLabel.Location = new System.Drawing.Point(8, 8);
            this.introLabel.Name = "introLabel";
            this.introLabel.Size = new System.Drawing.Size(536, 120);
            // 
            // howTextBox
            // 
            this.howTextBox.Location = new System.Drawing.Point(8, 136);
            this.howTextBox.Name = "howTextBox";
            this.howTextBox.Size = new System.Drawing.Size(536, 20);
            this.howTextBox.TabIndex = 0;
            // 
            // commentTextBox
            // 
            this.commentTextBox.Location = new System.Drawing.Point(8, 164);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new System.Drawing.Size(536, 180);
            this.commentTextBox.TabIndex = 1;
            // 
            // licensePage
            // 
            this.licensePage.Controls.Add(this.eulaTextBox);
            this.licensePage.Name = "licensePage";
            // 
            // eulaTextBox
            // 
            this.eulaTextBox.Location = new System.Drawing.Point(8, 8);
            this.eulaTextBox.Multiline = true;
            this.eulaTextBox.Name = "eulaTextBox";
            this.eulaTextBox.ReadOnly = true;
            this.eulaTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.eulaTextBox.Size = new System.Drawing.Size(536, 336);
            // 
            // serverPage
            // 
            this.serverPage.Controls.Add(this.serverCheckBox);
            this.serverPage.Name = "serverPage";
            // 
            // serverCheckBox
            // 
            this.serverCheckBox.Checked = true;
            this.serverCheckBox.Location = new System.Drawing.Point(8, 8);
            this.serverCheckBox.Name = "serverCheckBox";
            this.serverCheckBox.Size = new System.Drawing.Size(536, 24);
            this.serverCheckBox.Text = "Server";
            // 
            // componentsPage
            // 
            this.componentsPage.Controls.Add(this.programDirectoryTextBox);
            this.componentsPage.Controls.Add(this.webServicesCheckBox);
            this.componentsPage.Name = "componentsPage";
            // 
            // programDirectoryTextBox
            // 
            this.programDirectoryTextBox.Location = new System.Drawing.Point(8, 8);
            this.programDirectoryTextBox.Name = "programDirectoryTextBox";
            this.programDirectoryTextBox.Size = new System.Drawing.Size(536, 20);
            // 
            // webServicesCheckBox
            // 
            this.webServicesCheckBox.Location = new System.Drawing.Point(8, 36);
            this.webServicesCheckBox.Name = "webServicesCheckBox";
            this.webServicesCheckBox.Size = new System.Drawing.Size(536, 24);
            // 
            // doctorsPage
            // 
            this.doctorsPage.Controls.Add(this.doctorsPanel);
            this.doctorsPage.Controls.Add(this.addDoctorButton);
            this.doctorsPage.Name = "doctorsPage";
            // 
            // doctorsPanel
            // 
            this.doctorsPanel.AutoScroll = true;
            this.doctorsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.doctorsPanel.Location = new System.Drawing.Point(8, 8);
            this.doctorsPanel.Name = "doctorsPanel";
            this.doctorsPanel.Size = new System.Drawing.Size(536, 300);
            this.doctorsPanel.WrapContents = false;
            // 
            // addDoctorButton
            // 
            this.addDoctorButton.Location = new System.Drawing.Point(8, 316);
            this.addDoctorButton.Name = "addDoctorButton";
            this.addDoctorButton.Size = new System.Drawing.Size(40, 23);
            this.addDoctorButton.Text = "+";
            this.addDoctorButton.Click += new System.EventHandler(this.addDoctorButton_Click);
            // 
            // mainInstallPage, miscPage
            // 
            this.mainInstallPage.Name = "mainInstallPage";
            this.miscPage.Name = "miscPage";
            // 
            // endPage
            // 
            this.endPage.Controls.Add(this.launchButton);
            this.endPage.Controls.Add(this.manualButton);
            this.endPage.Controls.Add(this.appButton);
            this.endPage.Controls.Add(this.blogButton);
            this.endPage.Controls.Add(this.customFormsButton);
            this.endPage.Name = "endPage";
            this.launchButton.Location = new System.Drawing.Point(8, 8);
            this.launchButton.Name = "launchButton";
            this.launchButton.Size = new System.Drawing.Size(200, 23);
            this.launchButton.Text = "DoctorsOffice";
            this.launchButton.Click += new System.EventHandler(this.launchButton_Click);
            this.manualButton.Location = new System.Drawing.Point(8, 39);
            this.manualButton.Name = "manualButton";
            this.manualButton.Size = new System.Drawing.Size(200, 23);
            this.manualButton.Text = "Manual";
            this.manualButton.Click += new System.EventHandler(this.manualButton_Click);
            this.appButton.Location = new System.Drawing.Point(8, 70);
            this.appButton.Name = "appButton";
            this.appButton.Size = new System.Drawing.Size(200, 23);
            this.appButton.Text = "App";
            this.appButton.Click += new System.EventHandler(this.appButton_Click);
            this.blogButton.Location = new System.Drawing.Point(8, 101);
            this.blogButton.Name = "blogButton";
            this.blogButton.Size = new System.Drawing.Size(200, 23);
            this.blogButton.Text = "Blog";
            this.blogButton.Click += new System.EventHandler(this.blogButton_Click);
            this.customFormsButton.Location = new System.Drawing.Point(8, 132);
            this.customFormsButton.Name = "customFormsButton";
            this.customFormsButton.Size = new System.Drawing.Size(200, 23);
            this.customFormsButton.Text = "Custom forms";
            this.customFormsButton.Click += new System.EventHandler(this.customFormsButton_Click);
            // 
            // backButton
            // 
            this.backButton.Location = new System.Drawing.Point(416, 420);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(75, 23);
            this.backButton.TabIndex = 1;
            this.backButton.Text = "< Back";
            this.backButton.Click += new System.EventHandler(this.backButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(497, 420);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 2;
            this.nextButton.Text = "Next >";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // DoctorsOfficeSetup
            // 
            this.ClientSize = new System.Drawing.Size(584, 455);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DoctorsOfficeSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DoctorsOffice";
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage introPage;
        private System.Windows.Forms.TabPage licensePage;
        private System.Windows.Forms.TabPage serverPage;
        private System.Windows.Forms.TabPage componentsPage;
        private System.Windows.Forms.TabPage doctorsPage;
        private System.Windows.Forms.TabPage mainInstallPage;
        private System.Windows.Forms.TabPage miscPage;
        private System.Windows.Forms.TabPage endPage;
        private System.Windows.Forms.Label introLabel;
        private System.Windows.Forms.TextBox howTextBox;
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.TextBox eulaTextBox;
        private System.Windows.Forms.CheckBox serverCheckBox;
        private System.Windows.Forms.TextBox programDirectoryTextBox;
        private System.Windows.Forms.CheckBox webServicesCheckBox;
        private System.Windows.Forms.FlowLayoutPanel doctorsPanel;
        private System.Windows.Forms.Button addDoctorButton;
        private System.Windows.Forms.Button launchButton;
        private System.Windows.Forms.Button manualButton;
        private System.Windows.Forms.Button appButton;
        private System.Windows.Forms.Button blogButton;
        private System.Windows.Forms.Button customFormsButton;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
    }
}
