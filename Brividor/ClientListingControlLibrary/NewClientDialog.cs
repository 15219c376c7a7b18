/*
 * Builds its controls in code and keeps OK disabled until the surname holds a non-blank character.
 * After the dialog closes with DialogResult.OK, the caller reads the four public properties.
 * Surname and name are trimmed and passed through Capitalize on every read, so they follow the
 * owner's PatientCaps setting at the time they are read.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Asks for the surname, name and birth date of a new patient, or marks it as a company. The
	/// names are returned with the capitalization chosen in the listing control's options.
	/// </summary>
	public class NewClientDialog : Form
	{
		private ClientListingControl owner;

		private TextBox surnameTextBox;
		private TextBox nameTextBox;
		private DateTimePicker birthDatePicker;
		private CheckBox companyCheckBox;
		private Button okButton;
		private Button cancelButton;

		public NewClientDialog(ClientListingControl owner)
		{
			this.owner = owner;
			InitializeComponent();
		}

		public string ClientSurname
		{
			get { return Capitalize(this.surnameTextBox.Text.Trim()); }
		}

		public string ClientName
		{
			get { return Capitalize(this.nameTextBox.Text.Trim()); }
		}

		/// <summary>
		/// DateTime.MinValue when no birth date was given (the picker's box left unchecked).
		/// </summary>
		public DateTime ClientBirthDate
		{
			get { return this.birthDatePicker.Checked ? this.birthDatePicker.Value.Date : DateTime.MinValue; }
		}

		public bool IsCompany
		{
			get { return this.companyCheckBox.Checked; }
		}

		private string Capitalize(string text)
		{
			// Falls back to FirstUpper when the dialog has no owner or the owner has no options.
			PatientCapitalization caps = PatientCapitalization.FirstUpper;
			if (this.owner != null && this.owner.Options != null)
				caps = this.owner.Options.PatientCaps;

			switch (caps)
			{
				case PatientCapitalization.AllUpper:
					return text.ToUpper();
				case PatientCapitalization.AllLower:
					return text.ToLower();
				case PatientCapitalization.FirstUpper:
					// Lowering first is needed because ToTitleCase leaves all-capital words as
					// they are. With it, "DE ROSSI" becomes "De Rossi"; without it, the text would
					// stay unchanged.
					return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text.ToLower());
				default:
					// Any other capitalization value returns the trimmed text as typed.
					return text;
			}
		}

		private void surnameTextBox_TextChanged(object sender, EventArgs e)
		{
			// A patient needs at least a surname.
			this.okButton.Enabled = this.surnameTextBox.Text.Trim().Length > 0;
		}

		private void InitializeComponent()
		{
			this.surnameTextBox = new TextBox();
			this.nameTextBox = new TextBox();
			this.birthDatePicker = new DateTimePicker();
			this.companyCheckBox = new CheckBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();

			this.surnameTextBox.SetBounds(12, 12, 240, 20);
			this.surnameTextBox.TextChanged += new EventHandler(this.surnameTextBox_TextChanged);
			this.nameTextBox.SetBounds(12, 38, 240, 20);
			this.birthDatePicker.SetBounds(12, 64, 240, 20);
			this.birthDatePicker.Format = DateTimePickerFormat.Short;
			this.birthDatePicker.ShowCheckBox = true;
			this.birthDatePicker.Checked = false;
			this.companyCheckBox.SetBounds(12, 90, 240, 20);
			this.okButton.SetBounds(96, 120, 75, 23);
			this.okButton.Text = "OK";
			this.okButton.Enabled = false;
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.SetBounds(177, 120, 75, 23);
			this.cancelButton.DialogResult = DialogResult.Cancel;

			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(264, 155);
			this.Controls.AddRange(new Control[] { this.surnameTextBox, this.nameTextBox, this.birthDatePicker, this.companyCheckBox, this.okButton, this.cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
