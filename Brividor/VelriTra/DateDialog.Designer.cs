namespace Brividor.VelriTra
{
	partial class DateDialog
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateDialog));
			this._btnSelectDate = new System.Windows.Forms.Button();
			this._btnCancelDate = new System.Windows.Forms.Button();
			this._mcDate = new System.Windows.Forms.MonthCalendar();
			this._grpSelectDate = new System.Windows.Forms.GroupBox();
			this._grpSelectDate.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this._btnSelectDate, "_btnSelectDate");
			this._btnSelectDate.Name = "_btnSelectDate";
			this._btnSelectDate.UseVisualStyleBackColor = true;
			resources.ApplyResources(this._btnCancelDate, "_btnCancelDate");
			this._btnCancelDate.Name = "_btnCancelDate";
			this._btnCancelDate.UseVisualStyleBackColor = true;
			resources.ApplyResources(this._mcDate, "_mcDate");
			this._mcDate.Name = "_mcDate";
			this._grpSelectDate.Controls.Add(this._mcDate);
			resources.ApplyResources(this._grpSelectDate, "_grpSelectDate");
			this._grpSelectDate.Name = "_grpSelectDate";
			this._grpSelectDate.TabStop = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grpSelectDate);
			this.Controls.Add(this._btnCancelDate);
			this.Controls.Add(this._btnSelectDate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "DateDialog";
			this._grpSelectDate.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
		private System.Windows.Forms.Button _btnSelectDate;
		private System.Windows.Forms.Button _btnCancelDate;
		private System.Windows.Forms.MonthCalendar _mcDate;
		private System.Windows.Forms.GroupBox _grpSelectDate;
	}
}
