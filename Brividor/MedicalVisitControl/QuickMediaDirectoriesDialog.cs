/*
 * Binds the grid to a BindingList of directory entries, so rows the user adds, edits or deletes
 * change that list directly. QuickMediaDirs fills the list before the dialog is shown and copies
 * it out afterwards. OK and Cancel close the form only through the DialogResult values set on
 * their buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Edits the list of quick media directories: one row per directory, with its name, path,
	/// media name prefix and whether it holds video files.
	/// </summary>
	public class QuickMediaDirectoriesDialog : System.Windows.Forms.Form
	{
		private BindingList<QuickMediaDirectory> directories = new BindingList<QuickMediaDirectory>();
		private System.Windows.Forms.DataGridView directoriesGridView;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public QuickMediaDirectoriesDialog()
		{
			InitializeComponent();

			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			directoriesGridView.DataSource = directories;
		}

		/// <summary>
		/// The directories shown; reading it after OK gives the edited list.
		/// </summary>
		public List<QuickMediaDirectory> QuickMediaDirs
		{
			// Each read returns a new List, so changes to that list do not reach the grid; its
			// entries are the same objects the grid edits in place.
			get { return new List<QuickMediaDirectory>(directories); }
			set
			{
				// Clearing first makes assignment replace the rows instead of appending them; a
				// null value throws at the foreach.
				directories.Clear();
				foreach (QuickMediaDirectory qmd in value)
					directories.Add(qmd);
			}
		}

		private void InitializeComponent()
		{
			this.directoriesGridView = new System.Windows.Forms.DataGridView();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.directoriesGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// directoriesGridView
			// 
			this.directoriesGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.directoriesGridView.AllowUserToAddRows = true;
			this.directoriesGridView.AllowUserToDeleteRows = true;
			this.directoriesGridView.Location = new System.Drawing.Point(12, 12);
			this.directoriesGridView.Name = "directoriesGridView";
			this.directoriesGridView.Size = new System.Drawing.Size(560, 300);
			this.directoriesGridView.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(416, 324);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(497, 324);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// QuickMediaDirectoriesDialog
			// 
			this.ClientSize = new System.Drawing.Size(584, 359);
			this.Controls.Add(this.directoriesGridView);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "QuickMediaDirectoriesDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.directoriesGridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
