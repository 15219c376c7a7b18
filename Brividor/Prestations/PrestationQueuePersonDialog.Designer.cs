namespace Brividor.Prestations
{
	partial class PrestationQueuePersonDialog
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

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrestationQueuePersonDialog));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFullName = new System.Windows.Forms.TextBox();
			this.dtpEntryDate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.ckDoorStep = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.timePicker = new System.Windows.Forms.DateTimePicker();
			this.ckBookAM = new System.Windows.Forms.CheckBox();
			this.txtDays = new System.Windows.Forms.TextBox();
			this.txtHours = new System.Windows.Forms.TextBox();
			this.txtMinutes = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, App.EncodedStringTable.DecodeString(746));
			this.btnOK.Name = App.EncodedStringTable.DecodeString(746);
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, App.EncodedStringTable.DecodeString(763));
			this.btnCancel.Name = App.EncodedStringTable.DecodeString(763);
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, App.EncodedStringTable.DecodeString(788));
			this.label1.Name = App.EncodedStringTable.DecodeString(788);
			// 
			// txtFullName
			// 
			resources.ApplyResources(this.txtFullName, App.EncodedStringTable.DecodeString(801));
			this.txtFullName.Name = App.EncodedStringTable.DecodeString(801);
			// 
			// dtpEntryDate
			// 
			resources.ApplyResources(this.dtpEntryDate, App.EncodedStringTable.DecodeString(832));
			this.dtpEntryDate.Name = App.EncodedStringTable.DecodeString(832);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, App.EncodedStringTable.DecodeString(853));
			this.label2.Name = App.EncodedStringTable.DecodeString(853);
			// 
			// ckDoorStep
			// 
			resources.ApplyResources(this.ckDoorStep, App.EncodedStringTable.DecodeString(866));
			this.ckDoorStep.Name = App.EncodedStringTable.DecodeString(866);
			this.ckDoorStep.UseVisualStyleBackColor = true;
			this.ckDoorStep.CheckedChanged += new System.EventHandler(this.ckDoorStep_CheckedChanged);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, App.EncodedStringTable.DecodeString(905));
			this.label3.Name = App.EncodedStringTable.DecodeString(905);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, App.EncodedStringTable.DecodeString(918));
			this.label4.Name = App.EncodedStringTable.DecodeString(918);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, App.EncodedStringTable.DecodeString(931));
			this.label5.Name = App.EncodedStringTable.DecodeString(931);
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, App.EncodedStringTable.DecodeString(944));
			this.label6.Name = App.EncodedStringTable.DecodeString(944);
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			resources.ApplyResources(this.txtNotes, App.EncodedStringTable.DecodeString(957));
			this.txtNotes.Name = App.EncodedStringTable.DecodeString(957);
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, App.EncodedStringTable.DecodeString(982));
			this.label7.Name = App.EncodedStringTable.DecodeString(982);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, App.EncodedStringTable.DecodeString(995));
			this.label8.Name = App.EncodedStringTable.DecodeString(995);
			// 
			// timePicker
			// 
			resources.ApplyResources(this.timePicker, App.EncodedStringTable.DecodeString(1008));
			this.timePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timePicker.Name = App.EncodedStringTable.DecodeString(1008);
			this.timePicker.ShowUpDown = true;
			// 
			// ckBookAM
			// 
			resources.ApplyResources(this.ckBookAM, App.EncodedStringTable.DecodeString(1029));
			this.ckBookAM.Name = App.EncodedStringTable.DecodeString(1029);
			this.ckBookAM.UseVisualStyleBackColor = true;
			this.ckBookAM.CheckedChanged += new System.EventHandler(this.ckBookAM_CheckedChanged);
			// 
			// txtDays
			// 
			resources.ApplyResources(this.txtDays, App.EncodedStringTable.DecodeString(1068));
			this.txtDays.Name = App.EncodedStringTable.DecodeString(1068);
			this.txtDays.Enter += new System.EventHandler(this.TextBox_Enter);
			// 
			// txtHours
			// 
			resources.ApplyResources(this.txtHours, App.EncodedStringTable.DecodeString(1089));
			this.txtHours.Name = App.EncodedStringTable.DecodeString(1089);
			this.txtHours.Enter += new System.EventHandler(this.TextBox_Enter);
			// 
			// txtMinutes
			// 
			resources.ApplyResources(this.txtMinutes, App.EncodedStringTable.DecodeString(1114));
			this.txtMinutes.Name = App.EncodedStringTable.DecodeString(1114);
			this.txtMinutes.Enter += new System.EventHandler(this.TextBox_Enter);
			// 
			// PrestationQueuePersonDialog
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, App.EncodedStringTable.DecodeString(690));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.txtMinutes);
			this.Controls.Add(this.txtHours);
			this.Controls.Add(this.txtDays);
			this.Controls.Add(this.ckBookAM);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.timePicker);
			this.Controls.Add(this.txtNotes);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.ckDoorStep);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dtpEntryDate);
			this.Controls.Add(this.txtFullName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = App.EncodedStringTable.DecodeString(1143);
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtFullName;
		private System.Windows.Forms.DateTimePicker dtpEntryDate;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox ckDoorStep;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DateTimePicker timePicker;
		private System.Windows.Forms.CheckBox ckBookAM;
		private System.Windows.Forms.TextBox txtDays;
		private System.Windows.Forms.TextBox txtHours;
		private System.Windows.Forms.TextBox txtMinutes;
	}
}
