namespace Brividor.VelriTra
{
	partial class DateTimeDialog
	{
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeDialog));
			this._btnSelectDate = new System.Windows.Forms.Button();
			this._btnCancelDate = new System.Windows.Forms.Button();
			this._grpSelectDate = new System.Windows.Forms.GroupBox();
			this._mcDate = new System.Windows.Forms.MonthCalendar();
			this._grpSelectTime = new System.Windows.Forms.GroupBox();
			this._dtpTime = new System.Windows.Forms.DateTimePicker();
			this._grpSelectDate.SuspendLayout();
			this._grpSelectTime.SuspendLayout();
			this.SuspendLayout();
			this._btnSelectDate.AccessibleDescription = null;
			this._btnSelectDate.AccessibleName = null;
			resources.ApplyResources(this._btnSelectDate, "_btnSelectDate");
			this._btnSelectDate.BackgroundImage = null;
			this._btnSelectDate.Font = null;
			this._btnSelectDate.Name = "_btnSelectDate";
			this._btnSelectDate.UseVisualStyleBackColor = true;
			this._btnCancelDate.AccessibleDescription = null;
			this._btnCancelDate.AccessibleName = null;
			resources.ApplyResources(this._btnCancelDate, "_btnCancelDate");
			this._btnCancelDate.BackgroundImage = null;
			this._btnCancelDate.Font = null;
			this._btnCancelDate.Name = "_btnCancelDate";
			this._btnCancelDate.UseVisualStyleBackColor = true;
			this._grpSelectDate.AccessibleDescription = null;
			this._grpSelectDate.AccessibleName = null;
			resources.ApplyResources(this._grpSelectDate, "_grpSelectDate");
			this._grpSelectDate.BackgroundImage = null;
			this._grpSelectDate.Controls.Add(this._mcDate);
			this._grpSelectDate.Font = null;
			this._grpSelectDate.Name = "_grpSelectDate";
			this._grpSelectDate.TabStop = false;
			this._mcDate.AccessibleDescription = null;
			this._mcDate.AccessibleName = null;
			resources.ApplyResources(this._mcDate, "_mcDate");
			this._mcDate.BackgroundImage = null;
			this._mcDate.MaxSelectionCount = 1;
			this._mcDate.Name = "_mcDate";
			this._grpSelectTime.AccessibleDescription = null;
			this._grpSelectTime.AccessibleName = null;
			resources.ApplyResources(this._grpSelectTime, "_grpSelectTime");
			this._grpSelectTime.BackgroundImage = null;
			this._grpSelectTime.Controls.Add(this._dtpTime);
			this._grpSelectTime.Font = null;
			this._grpSelectTime.Name = "_grpSelectTime";
			this._grpSelectTime.TabStop = false;
			this._dtpTime.AccessibleDescription = null;
			this._dtpTime.AccessibleName = null;
			resources.ApplyResources(this._dtpTime, "_dtpTime");
			this._dtpTime.BackgroundImage = null;
			this._dtpTime.CalendarFont = null;
			this._dtpTime.CustomFormat = null;
			this._dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this._dtpTime.Name = "_dtpTime";
			this._dtpTime.ShowUpDown = true;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this._grpSelectTime);
			this.Controls.Add(this._grpSelectDate);
			this.Controls.Add(this._btnCancelDate);
			this.Controls.Add(this._btnSelectDate);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "DateTimeDialog";
			this._grpSelectDate.ResumeLayout(false);
			this._grpSelectTime.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button _btnSelectDate;
		private System.Windows.Forms.Button _btnCancelDate;
		private System.Windows.Forms.GroupBox _grpSelectDate;
		private System.Windows.Forms.MonthCalendar _mcDate;
		private System.Windows.Forms.GroupBox _grpSelectTime;
		private System.Windows.Forms.DateTimePicker _dtpTime;
	}
}
