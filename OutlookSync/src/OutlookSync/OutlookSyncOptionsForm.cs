/*
 * Dialog that edits the Outlook preference fields of a caller-supplied OutlookSyncOptions in
 * place. The constructor copies the fields into the controls, and only the OK click copies them
 * back. Cancel therefore leaves the object untouched. Fields such as the date presets and sync
 * modes are not shown and pass through unchanged.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
using Brividor.DoctorsOffice;

namespace OutlookSync
{
	public class OutlookSyncOptionsForm : Form
	{		
		private OutlookSyncOptions options;
		
		private System.ComponentModel.IContainer components = null;
		private Button btnOk;
		private Button btnCancel;
		private GroupBox gbOutlookPreferences;
		private CheckBox cbUseOutlookHomeAddress;
		private CheckBox cbAddPatientInSubject;
		private CheckBox cbRemoveBirthdays;
		private CheckBox cbCalendarSubFolder;
		private TextBox txtCalendarSubFolder;
		private CheckBox cbContactsSubFolder;
		private TextBox txtContactsSubFolder;
		
		public OutlookSyncOptionsForm(OutlookSyncOptions options)
		{
			// Must run first, since the lines below use the controls it creates.
			InitializeComponent();
			
			// Buttons with a DialogResult close a modal dialog with that result after their Click
			// handlers run, so btnOk_Click writes the options before the dialog returns.
			btnOk.DialogResult = DialogResult.OK;
			btnCancel.DialogResult = DialogResult.Cancel;
			
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = MinimizeBox = false;
			
			this.options = options;
			
			// Outlook Preferences
			cbUseOutlookHomeAddress.Checked = options.useOutlookHomeAddress;
			cbAddPatientInSubject.Checked = options.addPatientInSubject;			
			cbRemoveBirthdays.Checked = options.removeBirthdays;
			
			// A null or empty subfolder leaves the box unchecked and the text box blank.
			if (!String.IsNullOrEmpty(options.calendarSubFolder))
			{
				cbCalendarSubFolder.Checked = true;
				txtCalendarSubFolder.Text = options.calendarSubFolder;
			}			
			if (!String.IsNullOrEmpty(options.contactsSubFolder))
			{
				cbContactsSubFolder.Checked = true;
				txtContactsSubFolder.Text = options.contactsSubFolder;
			}
		}
		
		private void btnOk_Click(object sender, EventArgs e)
		{
			// outlook preferences
			options.useOutlookHomeAddress = cbUseOutlookHomeAddress.Checked;
			options.addPatientInSubject = cbAddPatientInSubject.Checked;
			options.removeBirthdays = cbRemoveBirthdays.Checked;
			
			// Text typed while the box is unchecked is dropped. A checked box with empty text
			// stores "", which shows as unchecked when the form is opened again.
			if (cbCalendarSubFolder.Checked)
				options.calendarSubFolder = txtCalendarSubFolder.Text;
			else
				options.calendarSubFolder = null;
			
			if (cbContactsSubFolder.Checked)
				options.contactsSubFolder = txtContactsSubFolder.Text;
			else
				options.contactsSubFolder = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookSyncOptionsForm));
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.gbOutlookPreferences = new GroupBox();
			this.cbCalendarSubFolder = new CheckBox();
			this.txtCalendarSubFolder = new TextBox();
			this.cbContactsSubFolder = new CheckBox();
			this.txtContactsSubFolder = new TextBox();
			this.cbRemoveBirthdays = new CheckBox();
			this.cbAddPatientInSubject = new CheckBox();
			this.cbUseOutlookHomeAddress = new CheckBox();
			this.gbOutlookPreferences.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, ResourceStrings2.GetString(321));
			this.btnOk.Name = ResourceStrings2.GetString(321);
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, ResourceStrings2.GetString(589));
			this.btnCancel.Name = ResourceStrings2.GetString(589);
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// gbOutlookPreferences
			// 
			resources.ApplyResources(this.gbOutlookPreferences, ResourceStrings2.GetString(351));
			this.gbOutlookPreferences.Controls.Add(this.cbCalendarSubFolder);
			this.gbOutlookPreferences.Controls.Add(this.txtCalendarSubFolder);
			this.gbOutlookPreferences.Controls.Add(this.cbContactsSubFolder);
			this.gbOutlookPreferences.Controls.Add(this.txtContactsSubFolder);
			this.gbOutlookPreferences.Controls.Add(this.cbRemoveBirthdays);
			this.gbOutlookPreferences.Controls.Add(this.cbAddPatientInSubject);
			this.gbOutlookPreferences.Controls.Add(this.cbUseOutlookHomeAddress);
			this.gbOutlookPreferences.Name = ResourceStrings2.GetString(351);
			this.gbOutlookPreferences.TabStop = false;
			// 
			// cbCalendarSubFolder
			// 
			resources.ApplyResources(this.cbCalendarSubFolder, ResourceStrings2.GetString(51697));
			this.cbCalendarSubFolder.Name = ResourceStrings2.GetString(51697);
			this.cbCalendarSubFolder.UseVisualStyleBackColor = true;
			// 
			// txtCalendarSubFolder
			// 
			resources.ApplyResources(this.txtCalendarSubFolder, ResourceStrings2.GetString(678));
			this.txtCalendarSubFolder.Name = ResourceStrings2.GetString(678);
			// 
			// cbContactsSubFolder
			// 
			resources.ApplyResources(this.cbContactsSubFolder, ResourceStrings2.GetString(51716));
			this.cbContactsSubFolder.Name = ResourceStrings2.GetString(51716);
			this.cbContactsSubFolder.UseVisualStyleBackColor = true;
			// 
			// txtContactsSubFolder
			// 
			resources.ApplyResources(this.txtContactsSubFolder, ResourceStrings2.GetString(413));
			this.txtContactsSubFolder.Name = ResourceStrings2.GetString(413);
			// 
			// cbRemoveBirthdays
			// 
			resources.ApplyResources(this.cbRemoveBirthdays, ResourceStrings2.GetString(614));
			this.cbRemoveBirthdays.Name = ResourceStrings2.GetString(614);
			this.cbRemoveBirthdays.UseVisualStyleBackColor = true;
			// 
			// cbAddPatientInSubject
			// 
			resources.ApplyResources(this.cbAddPatientInSubject, ResourceStrings2.GetString(633));
			this.cbAddPatientInSubject.Name = ResourceStrings2.GetString(633);
			this.cbAddPatientInSubject.UseVisualStyleBackColor = true;
			// 
			// cbUseOutlookHomeAddress
			// 
			resources.ApplyResources(this.cbUseOutlookHomeAddress, ResourceStrings2.GetString(708));
			this.cbUseOutlookHomeAddress.Name = ResourceStrings2.GetString(708);
			this.cbUseOutlookHomeAddress.UseVisualStyleBackColor = true;
			// 
			// OutlookSyncOptionsForm
			// 
			resources.ApplyResources(this, ResourceStrings2.GetString(727));
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.gbOutlookPreferences);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings2.GetString(51735);
			this.gbOutlookPreferences.ResumeLayout(false);
			this.gbOutlookPreferences.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
