namespace Brividor.WeeklyScheduleControl
{
    partial class WeekIntroductionDialog
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblIntro;
        private System.Windows.Forms.PictureBox picTableSelection;
        private System.Windows.Forms.Label lblTip1;
        private System.Windows.Forms.PictureBox picCalendar;
        private System.Windows.Forms.Label lblTip2;
        private System.Windows.Forms.Label lblTip3;
        private System.Windows.Forms.PictureBox picView;
        private System.Windows.Forms.Label lblTip4;
        private System.Windows.Forms.PictureBox picCalendarPreferences;
        private System.Windows.Forms.Label lblTip5;
        private System.Windows.Forms.PictureBox picNavRight;
        private System.Windows.Forms.Label lblTip6;
        private System.Windows.Forms.PictureBox picRun;
        private System.Windows.Forms.Label lblTip7;
        private System.Windows.Forms.PictureBox picCabinet;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Button lnkAMCTutorial;
        private System.Windows.Forms.CheckBox chkDontShowAgain;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeekIntroductionDialog));
            this.btnOk = new System.Windows.Forms.Button();
            this.lblIntro = new System.Windows.Forms.Label();
            this.picTableSelection = new System.Windows.Forms.PictureBox();
            this.lblTip1 = new System.Windows.Forms.Label();
            this.picCalendar = new System.Windows.Forms.PictureBox();
            this.lblTip2 = new System.Windows.Forms.Label();
            this.lblTip3 = new System.Windows.Forms.Label();
            this.picView = new System.Windows.Forms.PictureBox();
            this.lblTip4 = new System.Windows.Forms.Label();
            this.picCalendarPreferences = new System.Windows.Forms.PictureBox();
            this.lblTip5 = new System.Windows.Forms.Label();
            this.picNavRight = new System.Windows.Forms.PictureBox();
            this.lblTip6 = new System.Windows.Forms.Label();
            this.picRun = new System.Windows.Forms.PictureBox();
            this.lblTip7 = new System.Windows.Forms.Label();
            this.picCabinet = new System.Windows.Forms.PictureBox();
            this.btnManual = new System.Windows.Forms.Button();
            this.lnkAMCTutorial = new System.Windows.Forms.Button();
            this.chkDontShowAgain = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTableSelection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalendar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalendarPreferences)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCabinet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblIntro
            // 
            resources.ApplyResources(this.lblIntro, "lblIntro");
            this.lblIntro.Name = "lblIntro";
            // 
            // picTableSelection
            // 
            this.picTableSelection.Image = Scheduling.SchedulerResources.table_selection_row;
            resources.ApplyResources(this.picTableSelection, "picTableSelection");
            this.picTableSelection.Name = "picTableSelection";
            this.picTableSelection.TabStop = false;
            // 
            // lblTip1
            // 
            resources.ApplyResources(this.lblTip1, "lblTip1");
            this.lblTip1.Name = "lblTip1";
            // 
            // picCalendar
            // 
            this.picCalendar.Image = Scheduling.SchedulerResources.calendar;
            resources.ApplyResources(this.picCalendar, "picCalendar");
            this.picCalendar.Name = "picCalendar";
            this.picCalendar.TabStop = false;
            // 
            // lblTip2
            // 
            resources.ApplyResources(this.lblTip2, "lblTip2");
            this.lblTip2.Name = "lblTip2";
            // 
            // lblTip3
            // 
            resources.ApplyResources(this.lblTip3, "lblTip3");
            this.lblTip3.Name = "lblTip3";
            // 
            // picView
            // 
            this.picView.Image = Scheduling.SchedulerResources.view;
            resources.ApplyResources(this.picView, "picView");
            this.picView.Name = "picView";
            this.picView.TabStop = false;
            // 
            // lblTip4
            // 
            resources.ApplyResources(this.lblTip4, "lblTip4");
            this.lblTip4.Name = "lblTip4";
            // 
            // picCalendarPreferences
            // 
            this.picCalendarPreferences.Image = Scheduling.SchedulerResources.calendar_preferences;
            resources.ApplyResources(this.picCalendarPreferences, "picCalendarPreferences");
            this.picCalendarPreferences.Name = "picCalendarPreferences";
            this.picCalendarPreferences.TabStop = false;
            // 
            // lblTip5
            // 
            resources.ApplyResources(this.lblTip5, "lblTip5");
            this.lblTip5.Name = "lblTip5";
            // 
            // picNavRight
            // 
            this.picNavRight.Image = Scheduling.SchedulerResources.nav_right_blue;
            resources.ApplyResources(this.picNavRight, "picNavRight");
            this.picNavRight.Name = "picNavRight";
            this.picNavRight.TabStop = false;
            // 
            // lblTip6
            // 
            resources.ApplyResources(this.lblTip6, "lblTip6");
            this.lblTip6.Name = "lblTip6";
            // 
            // picRun
            // 
            this.picRun.Image = Scheduling.SchedulerResources.run;
            resources.ApplyResources(this.picRun, "picRun");
            this.picRun.Name = "picRun";
            this.picRun.TabStop = false;
            // 
            // lblTip7
            // 
            resources.ApplyResources(this.lblTip7, "lblTip7");
            this.lblTip7.Name = "lblTip7";
            // 
            // picCabinet
            // 
            this.picCabinet.Image = Scheduling.SchedulerResources.cabinet1_1;
            resources.ApplyResources(this.picCabinet, "picCabinet");
            this.picCabinet.Name = "picCabinet";
            this.picCabinet.TabStop = false;
            // 
            // btnManual
            // 
            this.btnManual.Image = Scheduling.SchedulerResources.book_open2;
            resources.ApplyResources(this.btnManual, "btnManual");
            this.btnManual.Name = "btnManual";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.btnManual_Click);
            // 
            // lnkAMCTutorial
            // 
            this.lnkAMCTutorial.Image = Scheduling.SchedulerResources.film;
            resources.ApplyResources(this.lnkAMCTutorial, "lnkAMCTutorial");
            this.lnkAMCTutorial.Name = "lnkAMCTutorial";
            this.lnkAMCTutorial.UseVisualStyleBackColor = true;
            this.lnkAMCTutorial.Click += new System.EventHandler(this.lnkAMCTutorial_Click);
            // 
            // chkDontShowAgain
            // 
            resources.ApplyResources(this.chkDontShowAgain, "chkDontShowAgain");
            this.chkDontShowAgain.Name = "chkDontShowAgain";
            this.chkDontShowAgain.UseVisualStyleBackColor = true;
            // 
            // WeekIntroductionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDontShowAgain);
            this.Controls.Add(this.lnkAMCTutorial);
            this.Controls.Add(this.btnManual);
            this.Controls.Add(this.lblTip7);
            this.Controls.Add(this.picCabinet);
            this.Controls.Add(this.lblTip6);
            this.Controls.Add(this.picRun);
            this.Controls.Add(this.lblTip5);
            this.Controls.Add(this.picNavRight);
            this.Controls.Add(this.lblTip4);
            this.Controls.Add(this.picCalendarPreferences);
            this.Controls.Add(this.lblTip3);
            this.Controls.Add(this.picView);
            this.Controls.Add(this.lblTip2);
            this.Controls.Add(this.picCalendar);
            this.Controls.Add(this.lblTip1);
            this.Controls.Add(this.picTableSelection);
            this.Controls.Add(this.lblIntro);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeekIntroductionDialog";
            ((System.ComponentModel.ISupportInitialize)(this.picTableSelection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalendar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCalendarPreferences)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNavRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCabinet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
