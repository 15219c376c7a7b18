using System;
using System.Windows.Forms;

using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Edits the name and notes of a custom list. OK needs a name; after OK, CustomList gives the
	/// list that was set, with the edited name and notes.
	/// </summary>
	public class CustomListDialog : System.Windows.Forms.Form
	{
		private CustomList customList;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label notesLabel;
		private System.Windows.Forms.TextBox notesTextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <param name="readOnly">True shows the list without letting its name and notes change.</param>
		public CustomListDialog(bool readOnly)
		{
			InitializeComponent();

			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			nameTextBox.ReadOnly = notesTextBox.ReadOnly = readOnly;
		}

		public CustomList CustomList
		{
			get
			{
				if (customList != null && !nameTextBox.ReadOnly)
				{
					customList.Name = nameTextBox.Text;
					customList.Notes = notesTextBox.Text;
				}
				return customList;
			}
			set
			{
				customList = value;
				nameTextBox.Text = value.Name;
				notesTextBox.Text = value.Notes;
			}
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (nameTextBox.Text.Trim().Length == 0)
			{
				nameTextBox.Focus();
				return;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.notesLabel = new System.Windows.Forms.Label();
			this.notesTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 15);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 0;
			this.nameLabel.Text = "Name";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(80, 12);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(292, 20);
			this.nameTextBox.TabIndex = 1;
			// 
			// notesLabel
			// 
			this.notesLabel.AutoSize = true;
			this.notesLabel.Location = new System.Drawing.Point(12, 41);
			this.notesLabel.Name = "notesLabel";
			this.notesLabel.TabIndex = 2;
			this.notesLabel.Text = "Notes";
			// 
			// notesTextBox
			// 
			this.notesTextBox.Location = new System.Drawing.Point(80, 38);
			this.notesTextBox.Multiline = true;
			this.notesTextBox.Name = "notesTextBox";
			this.notesTextBox.Size = new System.Drawing.Size(292, 80);
			this.notesTextBox.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(216, 128);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 4;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(297, 128);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			// 
			// CustomListDialog
			// 
			this.ClientSize = new System.Drawing.Size(384, 163);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.notesLabel);
			this.Controls.Add(this.notesTextBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomListDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
