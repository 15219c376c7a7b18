/*
 * A dialog for editing a preset's name and text, with a drop-down of placeholders that can be
 * appended to the text.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Media;
using EmbeddedResources;

namespace Brividor.SmsProviderGateway {
	public partial class SmsPresetDialog : Form {
		private Placeholder[] placeholders;

		public SmsPresetDialog(Placeholder[] placeholders, bool topmost) {
			InitializeComponent();
			TopMost = topmost;
			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;
			AcceptButton = okButton;

			this.placeholders = placeholders;

			placeholdersComboBox.DisplayMember = StringTable.GetString(1094);
			placeholdersComboBox.ValueMember = StringTable.GetString(1117);
			placeholdersComboBox.DataSource = placeholders;
			try {
				// Selecting index 0 throws when the placeholder list is empty; the error message
				// is then shown and placeholder insertion is disabled.
				placeholdersComboBox.SelectedIndex = 0;
			} catch (Exception exc) {
				label3.Visible = true;
				label3.Text = exc.Message;
				placeholdersComboBox.Enabled = insertPlaceholderButton.Enabled = false;
			}
		}

		/// <summary>
		/// The setter must run before the getter, because the getter writes the text boxes back
		/// into the same preset object it was given and returns that object.
		/// </summary>
		public SmsPreset Preset {
			get {
				preset.Name = nameTextBox.Text;
				preset.MessageText = messageTextBox.Text;

				return preset;
			}
			set {
				preset = value;
				nameTextBox.Text = preset.Name;
				messageTextBox.Text = preset.MessageText;
			}
		}

		private void insertPlaceholderButton_Click(object sender, EventArgs e) {
			try {
				string placeholder = (string)placeholdersComboBox.SelectedValue;
				// Inserting at the text's length appends the selected placeholder's value plus a
				// suffix from the string table; any failure leaves the text unchanged.
				string updatedText = messageTextBox.Text.Insert(messageTextBox.Text.Length, placeholder + StringTable.GetString(881));
				messageTextBox.Text = updatedText;
			} catch { }
		}
	}
}
