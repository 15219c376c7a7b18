/*
 * Builds a modal form that collects search criteria for visit media in three optional groups: a
 * patient, title, description and type filters, and tags. Each group's check box shows or hides
 * its group box. Clicking OK builds a new FindVisitMediaData from the checked groups, then either
 * closes with OK or sets DialogResult to None and shows an error. The patient lookup stores the
 * found client's ID in the patient check box Tag, and validation later reads it from there.
 */
using System;
using System.Data;
using System.Windows.Forms;
using App.Appointments;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using App;

namespace Brividor.MedicalVisitControl
{
	public class FindMediaDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the recent tags through its Options and the client supplier used by the patient
		/// lookup.
		/// </summary>
		private MedicalVisitControl visitsControl;
		/// <summary>
		/// Stays null until OK is first clicked and is replaced on every click, so after a failed
		/// click it can hold partial criteria.
		/// </summary>
		private FindVisitMediaData findData;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.CheckBox patientCheckBox;
		private System.Windows.Forms.GroupBox patientGroupBox;
		private System.Windows.Forms.Button findPatientButton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox surnameTextBox;
		private System.Windows.Forms.CheckBox mediaCheckBox;
		private System.Windows.Forms.GroupBox mediaGroupBox;
		private System.Windows.Forms.TextBox titleContainsTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox descriptionContainsTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox tagsCheckBox;
		private System.Windows.Forms.GroupBox tagsGroupBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tagsTextBox;
		private System.Windows.Forms.ListView recentMediaTagsListView;
		private System.Windows.Forms.ColumnHeader tagColumnHeader;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.DateTimePicker birthDatePicker;
		private System.Windows.Forms.ErrorProvider errorProvider;

		public FindMediaDialog(MedicalVisitControl visitsControl)
		{
			InitializeComponent();
			
			this.visitsControl = visitsControl;
			// RecentMediaTags may be null when no tags have been used; the list then stays empty.
			if (visitsControl.Options.RecentMediaTags != null)
				foreach (string mediaTag in visitsControl.Options.RecentMediaTags)
					recentMediaTagsListView.Items.Add(mediaTag);

			// Starts on the any-type entry.
			mediaTypeComboBox.SelectedIndex = 0;

			// With these results set, a click closes the form unless its handler resets
			// DialogResult to None, and okButton_Click relies on that reset.
			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
		}

		/// <summary>
		/// Callers should read this only after the dialog returns OK; before any OK click it is
		/// null.
		/// </summary>
		public FindVisitMediaData FindVisitMediaData
		{
			get { return findData; }
		}

		#region Event handling
		/// <summary>
		/// Wired to MouseDoubleClick, and only the first selected item is used.
		/// </summary>
		private void recentMediaTags_DoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (recentMediaTagsListView.SelectedItems.Count > 0)
			{
				string tag = recentMediaTagsListView.SelectedItems[0].Text;
				// A space separates a picked tag from text already typed.
				if (tagsTextBox.Text.Length > 0)
					tagsTextBox.Text += " " + tag;
				else
					tagsTextBox.Text = tag;
			}
		}

		/// <summary>
		/// Hiding a group does not clear its fields, and okButton_Click looks only at the check
		/// boxes, never at visibility.
		/// </summary>
		private void patientCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			patientGroupBox.Visible = patientCheckBox.Checked;
		}
		private void mediaCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			mediaGroupBox.Visible = mediaCheckBox.Checked;
		}
		private void tagsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			tagsGroupBox.Visible = tagsCheckBox.Checked;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Becomes true once at least one checked group supplies a criterion.
			bool input = false;

			// Errors from an earlier attempt are cleared before validating again.
			errorProvider.Clear();

			// A fresh object per attempt, so criteria from a cancelled or failed attempt never
			// carry over.
			findData = new FindVisitMediaData();

			if (patientCheckBox.Checked)
			{
				if (patientCheckBox.Tag == null)
				{
					findPatientButton.PerformClick();
					// PerformClick shows the client lookup; Tag is set only if a client was found,
					// so a cancelled or empty lookup leaves it null and the dialog stays open with
					// an error.
					if (patientCheckBox.Tag == null)
					{
						errorProvider.SetError(findPatientButton, "Patient is not selected");
						this.DialogResult = DialogResult.None;
						return;
					}
				}

				input = true;
				// Tag holds the boxed client ID set by findPatientButton_Click; the cast relies on
				// nothing else writing an object of another type to it.
				findData.patientID = (int)patientCheckBox.Tag;
			}

			if (mediaCheckBox.Checked)
			{
				input = true;
				// A checked media box counts as a criterion even when both text boxes are empty
				// and the type is left on its first entry.
				findData.titleContains = titleContainsTextBox.Text;
				findData.descriptionContains = descriptionContainsTextBox.Text;
				// Entries after the first map to MediaType by position, so index 3 becomes
				// MediaType value 2. The combo box order must therefore match the enum order.
				if (mediaTypeComboBox.SelectedIndex != 0)
					findData.mediaType = (MediaType) (mediaTypeComboBox.SelectedIndex - 1);
			}

			if (tagsCheckBox.Checked)
			{
				findData.tags = VisitMedia.SplitTagsString(tagsTextBox.Text);
				// A tags box that is blank or yields no tags does not count as a criterion, so
				// checking only this box still fails validation.
				if (findData.tags != null && findData.tags.Length > 0)
					input = true;
			}

			if (input)
				this.DialogResult = DialogResult.OK;
			else
			{
				errorProvider.SetError(mediaCheckBox, EncodedStringTable.ReadString(4681));
				// None cancels the close that the button's OK DialogResult would otherwise cause,
				// keeping the form open to show the error.
				this.DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// Searches with whatever surname and name are typed. A cancelled search is swallowed,
		/// leaving c null and Tag at its previous value.
		/// </summary>
		private void findPatientButton_Click(object sender, System.EventArgs e)
		{
			Client c = null;
			try
			{
				c = visitsControl.VisitsDB.ClientSupplier.FindBaseClient(
					surnameTextBox.Text, nameTextBox.Text);
			}
			catch (FindClientCancelledException) {}

			if (c != null)
			{
				// This is the only place Tag is written, and it stores the boxed int ID that
				// okButton_Click unboxes.
				patientCheckBox.Tag = c.ID;
				// The search boxes are overwritten with the found client's data, and the birth
				// date is shown for display only.
				surnameTextBox.Text = c.Surname;
				nameTextBox.Text = c.Name;
				birthDatePicker.Value = c.BirthDate;
			}
		}		
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// The container owns the ErrorProvider created with it in InitializeComponent,
					// so disposing the container releases the provider too.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the layout from localized resources. The media type combo box gets seven entries,
		/// and their order must stay in step with the index mapping in okButton_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindMediaDialog));
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.patientCheckBox = new System.Windows.Forms.CheckBox();
			this.patientGroupBox = new System.Windows.Forms.GroupBox();
			this.birthDatePicker = new System.Windows.Forms.DateTimePicker();
			this.findPatientButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.surnameTextBox = new System.Windows.Forms.TextBox();
			this.mediaCheckBox = new System.Windows.Forms.CheckBox();
			this.mediaGroupBox = new System.Windows.Forms.GroupBox();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.descriptionContainsTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.titleContainsTextBox = new System.Windows.Forms.TextBox();
			this.tagsCheckBox = new System.Windows.Forms.CheckBox();
			this.tagsGroupBox = new System.Windows.Forms.GroupBox();
			this.recentMediaTagsListView = new System.Windows.Forms.ListView();
			this.tagColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tagsTextBox = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.patientGroupBox.SuspendLayout();
			this.mediaGroupBox.SuspendLayout();
			this.tagsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, EncodedStringTable.ReadString(1802));
			this.okButton.BackgroundImage = null;
			this.errorProvider.SetError(this.okButton, resources.GetString(EncodedStringTable.ReadString(4752)));
			this.okButton.Font = null;
			this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(4781)))));
			this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject(EncodedStringTable.ReadString(4826)))));
			this.okButton.Image = LocalizedResources.ViewIcon;
			this.okButton.Name = EncodedStringTable.ReadString(1802);
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleDescription = null;
			this.cancelButton.AccessibleName = null;
			resources.ApplyResources(this.cancelButton, EncodedStringTable.ReadString(4867));
			this.cancelButton.BackgroundImage = null;
			this.errorProvider.SetError(this.cancelButton, resources.GetString(EncodedStringTable.ReadString(4892)));
			this.cancelButton.Font = null;
			this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(4929)))));
			this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject(EncodedStringTable.ReadString(4982)))));
			this.cancelButton.Name = EncodedStringTable.ReadString(4867);
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// patientCheckBox
			// 
			this.patientCheckBox.AccessibleDescription = null;
			this.patientCheckBox.AccessibleName = null;
			resources.ApplyResources(this.patientCheckBox, EncodedStringTable.ReadString(5031));
			this.patientCheckBox.BackgroundImage = null;
			this.errorProvider.SetError(this.patientCheckBox, resources.GetString(EncodedStringTable.ReadString(5060)));
			this.patientCheckBox.Font = null;
			this.errorProvider.SetIconAlignment(this.patientCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5101)))));
			this.errorProvider.SetIconPadding(this.patientCheckBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(5158)))));
			this.patientCheckBox.Image = LocalizedResources.user1;
			this.patientCheckBox.Name = EncodedStringTable.ReadString(5031);
			this.patientCheckBox.CheckedChanged += new System.EventHandler(this.patientCheckBox_CheckedChanged);
			// 
			// patientGroupBox
			// 
			this.patientGroupBox.AccessibleDescription = null;
			this.patientGroupBox.AccessibleName = null;
			resources.ApplyResources(this.patientGroupBox, EncodedStringTable.ReadString(5211));
			this.patientGroupBox.BackgroundImage = null;
			this.patientGroupBox.Controls.Add(this.birthDatePicker);
			this.patientGroupBox.Controls.Add(this.findPatientButton);
			this.patientGroupBox.Controls.Add(this.label1);
			this.patientGroupBox.Controls.Add(this.nameTextBox);
			this.patientGroupBox.Controls.Add(this.label2);
			this.patientGroupBox.Controls.Add(this.label3);
			this.patientGroupBox.Controls.Add(this.surnameTextBox);
			this.errorProvider.SetError(this.patientGroupBox, resources.GetString(EncodedStringTable.ReadString(5240)));
			this.patientGroupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.patientGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5281)))));
			this.errorProvider.SetIconPadding(this.patientGroupBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(5338)))));
			this.patientGroupBox.Name = EncodedStringTable.ReadString(5211);
			this.patientGroupBox.TabStop = false;
			// 
			// birthDatePicker
			// 
			this.birthDatePicker.AccessibleDescription = null;
			this.birthDatePicker.AccessibleName = null;
			resources.ApplyResources(this.birthDatePicker, EncodedStringTable.ReadString(5391));
			this.birthDatePicker.BackgroundImage = null;
			this.birthDatePicker.CalendarFont = null;
			this.errorProvider.SetError(this.birthDatePicker, resources.GetString(EncodedStringTable.ReadString(5422)));
			this.birthDatePicker.Font = null;
			this.birthDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.errorProvider.SetIconAlignment(this.birthDatePicker, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5465)))));
			this.errorProvider.SetIconPadding(this.birthDatePicker, ((int)(resources.GetObject(EncodedStringTable.ReadString(5524)))));
			this.birthDatePicker.Name = EncodedStringTable.ReadString(5391);
			// 
			// findPatientButton
			// 
			this.findPatientButton.AccessibleDescription = null;
			this.findPatientButton.AccessibleName = null;
			resources.ApplyResources(this.findPatientButton, EncodedStringTable.ReadString(5579));
			this.findPatientButton.BackgroundImage = null;
			this.errorProvider.SetError(this.findPatientButton, resources.GetString(EncodedStringTable.ReadString(5614)));
			this.findPatientButton.Font = null;
			this.errorProvider.SetIconAlignment(this.findPatientButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5661)))));
			this.errorProvider.SetIconPadding(this.findPatientButton, ((int)(resources.GetObject(EncodedStringTable.ReadString(5724)))));
			this.findPatientButton.Name = EncodedStringTable.ReadString(5579);
			this.findPatientButton.Click += new System.EventHandler(this.findPatientButton_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, EncodedStringTable.ReadString(1855));
			this.errorProvider.SetError(this.label1, resources.GetString(EncodedStringTable.ReadString(5783)));
			this.label1.Font = null;
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5808)))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject(EncodedStringTable.ReadString(5849)))));
			this.label1.Name = EncodedStringTable.ReadString(1855);
			// 
			// nameTextBox
			// 
			this.nameTextBox.AccessibleDescription = null;
			this.nameTextBox.AccessibleName = null;
			resources.ApplyResources(this.nameTextBox, EncodedStringTable.ReadString(5886));
			this.nameTextBox.BackgroundImage = null;
			this.errorProvider.SetError(this.nameTextBox, resources.GetString(EncodedStringTable.ReadString(5909)));
			this.nameTextBox.Font = null;
			this.errorProvider.SetIconAlignment(this.nameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(5944)))));
			this.errorProvider.SetIconPadding(this.nameTextBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(5995)))));
			this.nameTextBox.Name = EncodedStringTable.ReadString(5886);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = null;
			this.label2.AccessibleName = null;
			resources.ApplyResources(this.label2, EncodedStringTable.ReadString(1819));
			this.errorProvider.SetError(this.label2, resources.GetString(EncodedStringTable.ReadString(6042)));
			this.label2.Font = null;
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6067)))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject(EncodedStringTable.ReadString(6108)))));
			this.label2.Name = EncodedStringTable.ReadString(1819);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, EncodedStringTable.ReadString(6145));
			this.errorProvider.SetError(this.label3, resources.GetString(EncodedStringTable.ReadString(6158)));
			this.label3.Font = null;
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6183)))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject(EncodedStringTable.ReadString(6224)))));
			this.label3.Name = EncodedStringTable.ReadString(6145);
			// 
			// surnameTextBox
			// 
			this.surnameTextBox.AccessibleDescription = null;
			this.surnameTextBox.AccessibleName = null;
			resources.ApplyResources(this.surnameTextBox, EncodedStringTable.ReadString(6261));
			this.surnameTextBox.BackgroundImage = null;
			this.errorProvider.SetError(this.surnameTextBox, resources.GetString(EncodedStringTable.ReadString(6290)));
			this.surnameTextBox.Font = null;
			this.errorProvider.SetIconAlignment(this.surnameTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6331)))));
			this.errorProvider.SetIconPadding(this.surnameTextBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(6388)))));
			this.surnameTextBox.Name = EncodedStringTable.ReadString(6261);
			// 
			// mediaCheckBox
			// 
			this.mediaCheckBox.AccessibleDescription = null;
			this.mediaCheckBox.AccessibleName = null;
			resources.ApplyResources(this.mediaCheckBox, EncodedStringTable.ReadString(6441));
			this.mediaCheckBox.BackgroundImage = null;
			this.errorProvider.SetError(this.mediaCheckBox, resources.GetString(EncodedStringTable.ReadString(6472)));
			this.mediaCheckBox.Font = null;
			this.errorProvider.SetIconAlignment(this.mediaCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6515)))));
			this.errorProvider.SetIconPadding(this.mediaCheckBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(6574)))));
			this.mediaCheckBox.Name = EncodedStringTable.ReadString(6441);
			this.mediaCheckBox.CheckedChanged += new System.EventHandler(this.mediaCheckBox_CheckedChanged);
			// 
			// mediaGroupBox
			// 
			this.mediaGroupBox.AccessibleDescription = null;
			this.mediaGroupBox.AccessibleName = null;
			resources.ApplyResources(this.mediaGroupBox, EncodedStringTable.ReadString(6629));
			this.mediaGroupBox.BackgroundImage = null;
			this.mediaGroupBox.Controls.Add(this.mediaTypeComboBox);
			this.mediaGroupBox.Controls.Add(this.label6);
			this.mediaGroupBox.Controls.Add(this.label4);
			this.mediaGroupBox.Controls.Add(this.descriptionContainsTextBox);
			this.mediaGroupBox.Controls.Add(this.label5);
			this.mediaGroupBox.Controls.Add(this.titleContainsTextBox);
			this.errorProvider.SetError(this.mediaGroupBox, resources.GetString(EncodedStringTable.ReadString(6660)));
			this.mediaGroupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.mediaGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6703)))));
			this.errorProvider.SetIconPadding(this.mediaGroupBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(6762)))));
			this.mediaGroupBox.Name = EncodedStringTable.ReadString(6629);
			this.mediaGroupBox.TabStop = false;
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.AccessibleDescription = null;
			this.mediaTypeComboBox.AccessibleName = null;
			resources.ApplyResources(this.mediaTypeComboBox, EncodedStringTable.ReadString(6817));
			this.mediaTypeComboBox.BackgroundImage = null;
			this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.errorProvider.SetError(this.mediaTypeComboBox, resources.GetString(EncodedStringTable.ReadString(6836)));
			this.mediaTypeComboBox.Font = null;
			this.mediaTypeComboBox.FormattingEnabled = true;
			this.errorProvider.SetIconAlignment(this.mediaTypeComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(6867)))));
			this.errorProvider.SetIconPadding(this.mediaTypeComboBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(6914)))));
			this.mediaTypeComboBox.Items.AddRange(new object[] {
			resources.GetString(EncodedStringTable.ReadString(6957)),
			resources.GetString(EncodedStringTable.ReadString(6988)),
			resources.GetString(EncodedStringTable.ReadString(7021)),
			resources.GetString(EncodedStringTable.ReadString(7054)),
			resources.GetString(EncodedStringTable.ReadString(7087)),
			resources.GetString(EncodedStringTable.ReadString(7120)),
			resources.GetString(EncodedStringTable.ReadString(7153))});
			this.mediaTypeComboBox.Name = EncodedStringTable.ReadString(6817);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = null;
			this.label6.AccessibleName = null;
			resources.ApplyResources(this.label6, EncodedStringTable.ReadString(2012));
			this.errorProvider.SetError(this.label6, resources.GetString(EncodedStringTable.ReadString(7186)));
			this.label6.Font = null;
			this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7211)))));
			this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject(EncodedStringTable.ReadString(7252)))));
			this.label6.Name = EncodedStringTable.ReadString(2012);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, EncodedStringTable.ReadString(1904));
			this.errorProvider.SetError(this.label4, resources.GetString(EncodedStringTable.ReadString(7289)));
			this.label4.Font = null;
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7314)))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject(EncodedStringTable.ReadString(7355)))));
			this.label4.Name = EncodedStringTable.ReadString(1904);
			// 
			// descriptionContainsTextBox
			// 
			this.descriptionContainsTextBox.AccessibleDescription = null;
			this.descriptionContainsTextBox.AccessibleName = null;
			resources.ApplyResources(this.descriptionContainsTextBox, EncodedStringTable.ReadString(7392));
			this.descriptionContainsTextBox.BackgroundImage = null;
			this.errorProvider.SetError(this.descriptionContainsTextBox, resources.GetString(EncodedStringTable.ReadString(7429)));
			this.descriptionContainsTextBox.Font = null;
			this.errorProvider.SetIconAlignment(this.descriptionContainsTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7478)))));
			this.errorProvider.SetIconPadding(this.descriptionContainsTextBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(7543)))));
			this.descriptionContainsTextBox.Name = EncodedStringTable.ReadString(7392);
			// 
			// label5
			// 
			this.label5.AccessibleDescription = null;
			this.label5.AccessibleName = null;
			resources.ApplyResources(this.label5, EncodedStringTable.ReadString(1891));
			this.errorProvider.SetError(this.label5, resources.GetString(EncodedStringTable.ReadString(7604)));
			this.label5.Font = null;
			this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7629)))));
			this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject(EncodedStringTable.ReadString(7670)))));
			this.label5.Name = EncodedStringTable.ReadString(1891);
			// 
			// titleContainsTextBox
			// 
			this.titleContainsTextBox.AccessibleDescription = null;
			this.titleContainsTextBox.AccessibleName = null;
			resources.ApplyResources(this.titleContainsTextBox, EncodedStringTable.ReadString(7707));
			this.titleContainsTextBox.BackgroundImage = null;
			this.errorProvider.SetError(this.titleContainsTextBox, resources.GetString(EncodedStringTable.ReadString(7732)));
			this.titleContainsTextBox.Font = null;
			this.errorProvider.SetIconAlignment(this.titleContainsTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7769)))));
			this.errorProvider.SetIconPadding(this.titleContainsTextBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(7822)))));
			this.titleContainsTextBox.Name = EncodedStringTable.ReadString(7707);
			// 
			// tagsCheckBox
			// 
			this.tagsCheckBox.AccessibleDescription = null;
			this.tagsCheckBox.AccessibleName = null;
			resources.ApplyResources(this.tagsCheckBox, EncodedStringTable.ReadString(7871));
			this.tagsCheckBox.BackgroundImage = null;
			this.errorProvider.SetError(this.tagsCheckBox, resources.GetString(EncodedStringTable.ReadString(7896)));
			this.tagsCheckBox.Font = null;
			this.errorProvider.SetIconAlignment(this.tagsCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(7933)))));
			this.errorProvider.SetIconPadding(this.tagsCheckBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(7986)))));
			this.tagsCheckBox.Image = LocalizedResources.index1;
			this.tagsCheckBox.Name = EncodedStringTable.ReadString(7871);
			this.tagsCheckBox.CheckedChanged += new System.EventHandler(this.tagsCheckBox_CheckedChanged);
			// 
			// tagsGroupBox
			// 
			this.tagsGroupBox.AccessibleDescription = null;
			this.tagsGroupBox.AccessibleName = null;
			resources.ApplyResources(this.tagsGroupBox, EncodedStringTable.ReadString(8035));
			this.tagsGroupBox.BackgroundImage = null;
			this.tagsGroupBox.Controls.Add(this.recentMediaTagsListView);
			this.tagsGroupBox.Controls.Add(this.label7);
			this.tagsGroupBox.Controls.Add(this.label8);
			this.tagsGroupBox.Controls.Add(this.tagsTextBox);
			this.errorProvider.SetError(this.tagsGroupBox, resources.GetString(EncodedStringTable.ReadString(8060)));
			this.tagsGroupBox.Font = null;
			this.errorProvider.SetIconAlignment(this.tagsGroupBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(8097)))));
			this.errorProvider.SetIconPadding(this.tagsGroupBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(8150)))));
			this.tagsGroupBox.Name = EncodedStringTable.ReadString(8035);
			this.tagsGroupBox.TabStop = false;
			// 
			// recentMediaTagsListView
			// 
			this.recentMediaTagsListView.AccessibleDescription = null;
			this.recentMediaTagsListView.AccessibleName = null;
			resources.ApplyResources(this.recentMediaTagsListView, EncodedStringTable.ReadString(8199));
			this.recentMediaTagsListView.BackgroundImage = null;
			this.recentMediaTagsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.tagColumnHeader});
			this.errorProvider.SetError(this.recentMediaTagsListView, resources.GetString(EncodedStringTable.ReadString(8236)));
			this.recentMediaTagsListView.Font = null;
			this.recentMediaTagsListView.FullRowSelect = true;
			this.recentMediaTagsListView.GridLines = true;
			this.recentMediaTagsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.errorProvider.SetIconAlignment(this.recentMediaTagsListView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(8285)))));
			this.errorProvider.SetIconPadding(this.recentMediaTagsListView, ((int)(resources.GetObject(EncodedStringTable.ReadString(8350)))));
			this.recentMediaTagsListView.Name = EncodedStringTable.ReadString(8199);
			this.recentMediaTagsListView.UseCompatibleStateImageBehavior = false;
			this.recentMediaTagsListView.View = System.Windows.Forms.View.Details;
			this.recentMediaTagsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.recentMediaTags_DoubleClick);
			// 
			// tagColumnHeader
			// 
			resources.ApplyResources(this.tagColumnHeader, EncodedStringTable.ReadString(8411));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = null;
			this.label7.AccessibleName = null;
			resources.ApplyResources(this.label7, EncodedStringTable.ReadString(1940));
			this.errorProvider.SetError(this.label7, resources.GetString(EncodedStringTable.ReadString(8438)));
			this.label7.Font = null;
			this.errorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(8463)))));
			this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject(EncodedStringTable.ReadString(8504)))));
			this.label7.Name = EncodedStringTable.ReadString(1940);
			// 
			// label8
			// 
			this.label8.AccessibleDescription = null;
			this.label8.AccessibleName = null;
			resources.ApplyResources(this.label8, EncodedStringTable.ReadString(1976));
			this.errorProvider.SetError(this.label8, resources.GetString(EncodedStringTable.ReadString(8541)));
			this.label8.Font = null;
			this.errorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(8566)))));
			this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject(EncodedStringTable.ReadString(8607)))));
			this.label8.Name = EncodedStringTable.ReadString(1976);
			// 
			// tagsTextBox
			// 
			this.tagsTextBox.AccessibleDescription = null;
			this.tagsTextBox.AccessibleName = null;
			resources.ApplyResources(this.tagsTextBox, EncodedStringTable.ReadString(8644));
			this.tagsTextBox.BackgroundImage = null;
			this.errorProvider.SetError(this.tagsTextBox, resources.GetString(EncodedStringTable.ReadString(8667)));
			this.tagsTextBox.Font = null;
			this.errorProvider.SetIconAlignment(this.tagsTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject(EncodedStringTable.ReadString(8702)))));
			this.errorProvider.SetIconPadding(this.tagsTextBox, ((int)(resources.GetObject(EncodedStringTable.ReadString(8753)))));
			this.tagsTextBox.Name = EncodedStringTable.ReadString(8644);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			resources.ApplyResources(this.errorProvider, EncodedStringTable.ReadString(8800));
			// 
			// FindMediaDialog
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, EncodedStringTable.ReadString(774));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.tagsCheckBox);
			this.Controls.Add(this.tagsGroupBox);
			this.Controls.Add(this.mediaCheckBox);
			this.Controls.Add(this.mediaGroupBox);
			this.Controls.Add(this.patientCheckBox);
			this.Controls.Add(this.patientGroupBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EncodedStringTable.ReadString(8829);
			this.patientGroupBox.ResumeLayout(false);
			this.patientGroupBox.PerformLayout();
			this.mediaGroupBox.ResumeLayout(false);
			this.mediaGroupBox.PerformLayout();
			this.tagsGroupBox.ResumeLayout(false);
			this.tagsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
