/*
 * Shows one note's plain text in a small topmost dialog, titled with the note's date and time and
 * tinted with its background colour. When the note's alarm mode is AudioAndVisual, it plays the
 * system Exclamation sound once the window has been shown.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace Brividor.RichEditorControls.StickyNotes
{
	/// <summary>
	/// Alarm window of a note: shows the note's text; with the audio alarm it also sounds.
	/// </summary>
	public class StickyNoteAlarm : Form
	{
		private StickyNote note;
		private Label textLabel;
		private Button okButton;

		public StickyNoteAlarm(StickyNote note)
		{
			this.note = note;
			this.textLabel = new Label();
			this.okButton = new Button();
			this.textLabel.Dock = DockStyle.Top;
			this.textLabel.Height = 120;
			this.textLabel.Text = note.PlainText;
			this.textLabel.BackColor = note.BackgroundColour;
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.okButton.Location = new Point(110, 128);
			this.AcceptButton = this.okButton;
			this.ClientSize = new Size(300, 160);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			// Keeps the alarm above other windows so it is not hidden behind them.
			this.TopMost = true;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = note.DateAndTime.ToString();
			this.Controls.AddRange(new Control[] { textLabel, okButton });
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Checked in OnShown, not the constructor, so the sound plays when the window actually
			// appears.
			if (note.Settings.alarmMode == NoteAlarm.AudioAndVisual)
			{
				SystemSounds.Exclamation.Play();
			}
		}
	}
}
