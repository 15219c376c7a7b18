/*
 * Hosts a RichEditorControl filling a dialog-style window and passes its text, RTF and font
 * straight through to it. On closing, unless the close is already cancelled or DialogResult is
 * already OK, it turns the editor's Modified flag into the dialog result. With asking enabled, a
 * Yes/No/Cancel box keeps (OK), drops (No) or cancels the close. Without asking, modified text
 * gives OK and unmodified text gives Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Window holding a RichEditorControl, used to show, edit and print a rich text. When
	/// AskForSavingModifications is set, closing it with modified text asks whether to keep them;
	/// the answer is the dialog result (OK keeps them).
	/// </summary>
	public class RichEditorForm : Form
	{
		private RichEditorControl editorControl;
		/// <summary>
		/// Starts true, so closing with changes asks the user unless a caller turns it off.
		/// </summary>
		private bool askForSavingModifications = true;

		public RichEditorForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the editor exists before the title is set.
		/// </summary>
		public RichEditorForm(string title)
			: this()
		{
			this.Text = title;
		}

		private void InitializeComponent()
		{
			this.editorControl = new RichEditorControl();
			this.SuspendLayout();
			this.editorControl.Dock = DockStyle.Fill;
			this.editorControl.Name = "editorControl";
			this.ClientSize = new Size(800, 600);
			this.Controls.Add(this.editorControl);
			this.Name = "RichEditorForm";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RichEditorControl EditorControl
		{
			get { return editorControl; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RTFText
		{
			get { return editorControl.RTFText; }
			set { editorControl.RTFText = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PlainText
		{
			get { return editorControl.PlainText; }
			set { editorControl.PlainText = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font EditorFont
		{
			get { return editorControl.EditorFont; }
			set { editorControl.EditorFont = value; }
		}

		public bool AskForSavingModifications
		{
			get { return askForSavingModifications; }
			set { askForSavingModifications = value; }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The base call raises FormClosing first, so handlers can set e.Cancel, which the next
			// check honours.
			base.OnFormClosing(e);
			// An OK result that is already set counts as confirmed, so no question is asked.
			if (e.Cancel || this.DialogResult == DialogResult.OK)
			{
				return;
			}
			if (askForSavingModifications && editorControl.Modified)
			{
				DialogResult answer = MessageBox.Show(this, Properties.Resources.AskSaveString, Properties.Resources.ContentModifiedString, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				// Cancel leaves the form open and the DialogResult untouched.
				if (answer == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
				else
				{
					// No gives DialogResult.No rather than Cancel, so a caller can tell discarded
					// changes apart from a close with nothing modified.
					this.DialogResult = (answer == DialogResult.Yes) ? DialogResult.OK : DialogResult.No;
				}
			}
			else
			{
				this.DialogResult = editorControl.Modified ? DialogResult.OK : DialogResult.Cancel;
			}
		}
	}
}
