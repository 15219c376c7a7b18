/*
 * Edits a StickyNoteSettings. The Settings setter stores the value and loads its fields into the
 * controls, and the getter writes the controls back into the stored settings and returns them. Set
 * Settings before showing the dialog and read it after OK. The colour buttons keep their colour in
 * BackColor. A date of DateTime.MinValue means no date and shows as an unchecked date box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls.StickyNotes
{
	/// <summary>
	/// Edits a note's settings: colours, word wrap, size on content, date and time, alarm,
	/// importance and deletion once the date has passed. Settings gives back the settings given, changed.
	/// </summary>
	public class StickyNoteSettingsDialog : Form
	{
		/// <summary>
		/// A default instance, so the getter works even if the setter was never called.
		/// </summary>
		private StickyNoteSettings settings = new StickyNoteSettings();
		private Button backColourButton;
		private Button titleColourButton;
		private CheckBox wordWrapCheckBox;
		private CheckBox autoSizeCheckBox;
		private CheckBox dateCheckBox;
		private DateTimePicker datePicker;
		private DateTimePicker timePicker;
		private ComboBox alarmCombo;
		private ComboBox importanceCombo;
		private CheckBox deleteAfterCheckBox;
		private Button okButton;
		private Button cancelButton;

		public StickyNoteSettingsDialog()
		{
			InitializeComponent();
		}

		public StickyNoteSettings Settings
		{
			get
			{
				// Called after OK: the settings given are changed in place and returned.
				StickyNoteSettings result = settings;
				result.backColour = backColourButton.BackColor;
				result.titleColour = titleColourButton.BackColor;
				result.wordWrap = wordWrapCheckBox.Checked;
				result.autoSizeOnContent = autoSizeCheckBox.Checked;
				// Takes the date from one picker and the time of day from the other. An unchecked
				// box stores MinValue, meaning no date.
				result.dateTime = dateCheckBox.Checked ? datePicker.Value.Date + timePicker.Value.TimeOfDay : DateTime.MinValue;
				// The selected index is cast straight to the enum. This matches the listed names
				// only while the enum's values run 0, 1, 2 and so on in order.
				result.alarmMode = (NoteAlarm)alarmCombo.SelectedIndex;
				result.importance = (Importance)importanceCombo.SelectedIndex;
				result.deleteAfterDateTimePassed = deleteAfterCheckBox.Checked;
				return result;
			}
			set
			{
				settings = value;
				backColourButton.BackColor = value.backColour;
				titleColourButton.BackColor = value.titleColour;
				wordWrapCheckBox.Checked = value.wordWrap;
				autoSizeCheckBox.Checked = value.autoSizeOnContent;
				dateCheckBox.Checked = value.dateTime != DateTime.MinValue;
				// With no date, the pickers keep their current values. DateTimePicker rejects
				// values below its MinDate, so MinValue must never be assigned to them.
				if (value.dateTime != DateTime.MinValue)
				{
					datePicker.Value = value.dateTime;
					timePicker.Value = value.dateTime;
				}
				alarmCombo.SelectedIndex = (int)value.alarmMode;
				importanceCombo.SelectedIndex = (int)value.importance;
				deleteAfterCheckBox.Checked = value.deleteAfterDateTimePassed;
			}
		}

		private void InitializeComponent()
		{
			this.backColourButton = new Button();
			this.titleColourButton = new Button();
			this.wordWrapCheckBox = new CheckBox();
			this.autoSizeCheckBox = new CheckBox();
			this.dateCheckBox = new CheckBox();
			this.datePicker = new DateTimePicker();
			this.timePicker = new DateTimePicker();
			this.alarmCombo = new ComboBox();
			this.importanceCombo = new ComboBox();
			this.deleteAfterCheckBox = new CheckBox();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.backColourButton.Location = new Point(8, 8);
			this.backColourButton.Click += new EventHandler(colourButton_Click);
			this.titleColourButton.Location = new Point(96, 8);
			this.titleColourButton.Click += new EventHandler(colourButton_Click);
			this.wordWrapCheckBox.Location = new Point(8, 40);
			this.autoSizeCheckBox.Location = new Point(120, 40);
			this.dateCheckBox.Location = new Point(8, 72);
			this.datePicker.Location = new Point(32, 72);
			this.datePicker.Width = 120;
			this.datePicker.Format = DateTimePickerFormat.Short;
			this.timePicker.Location = new Point(160, 72);
			this.timePicker.Width = 90;
			this.timePicker.Format = DateTimePickerFormat.Time;
			this.timePicker.ShowUpDown = true;
			this.alarmCombo.Location = new Point(8, 104);
			this.alarmCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.alarmCombo.Items.AddRange(Enum.GetNames(typeof(NoteAlarm)));
			this.alarmCombo.SelectedIndex = 0;
			this.importanceCombo.Location = new Point(140, 104);
			this.importanceCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			this.importanceCombo.Items.AddRange(Enum.GetNames(typeof(Importance)));
			this.importanceCombo.SelectedIndex = (int)Importance.Normal;
			this.deleteAfterCheckBox.Location = new Point(8, 136);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(96, 168);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(180, 168);
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(270, 200);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { backColourButton, titleColourButton, wordWrapCheckBox, autoSizeCheckBox, dateCheckBox, datePicker, timePicker, alarmCombo, importanceCombo, deleteAfterCheckBox, okButton, cancelButton });
		}

		/// <summary>
		/// Both colour buttons share this handler, and sender tells which one was clicked.
		/// Cancelling the colour dialog keeps the old colour.
		/// </summary>
		private void colourButton_Click(object sender, EventArgs e)
		{
			Button button = (Button)sender;
			using (ColorDialog dialog = new ColorDialog())
			{
				dialog.Color = button.BackColor;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					button.BackColor = dialog.Color;
				}
			}
		}
	}
}
