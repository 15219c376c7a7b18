/*
 * Works on copies of the categories passed in, so the caller's objects stay unchanged if the
 * dialog is cancelled. Add, rename and delete each change the copied list and then call FillList
 * to rebuild the list box from it. ID 0 marks a category not yet stored. Deleting a stored
 * category records its ID, so the caller can insert, update and delete in one pass after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.ClientClassLibrary;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// Edits the list of patient categories. The dialog works on a copy of the list: the caller
	/// reads PatientCategories and PatientCategoriesIDsToDelete after OK and saves them together.
	/// </summary>
	public class PatientCategoriesDialog : Form
	{
		private List<PatientCategory> patientCategories = new List<PatientCategory>();
		private List<int> idsToDelete = new List<int>();

		private ListBox categoryListBox;
		private TextBox nameTextBox;
		private Button addButton;
		private Button renameButton;
		private Button deleteButton;
		private Button okButton;
		private Button cancelButton;

		public PatientCategoriesDialog(List<PatientCategory> categories)
		{
			InitializeComponent();

			if (categories != null)
			{
				foreach (PatientCategory category in categories)
				{
					// Copying field by field means a rename in the dialog does not reach the
					// caller's list.
					PatientCategory copy = new PatientCategory();
					copy.ID = category.ID;
					copy.Name = category.Name;
					this.patientCategories.Add(copy);
				}
			}
			FillList();
		}

		public List<PatientCategory> PatientCategories
		{
			get { return this.patientCategories; }
		}

		/// <summary>
		/// IDs of stored categories removed in the dialog; new categories (ID 0) never appear here.
		/// </summary>
		public List<int> PatientCategoriesIDsToDelete
		{
			get { return this.idsToDelete; }
		}

		private void FillList()
		{
			// Clearing the items also clears the selection, so after any change nothing is
			// selected.
			this.categoryListBox.Items.Clear();
			this.categoryListBox.Items.AddRange(this.patientCategories.ToArray());
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			string name = this.nameTextBox.Text.Trim();
			if (name.Length == 0)
				return;
			// The ID is left as constructed; deleteButton_Click treats ID 0 as never stored.
			PatientCategory category = new PatientCategory();
			category.Name = name;
			this.patientCategories.Add(category);
			FillList();
			this.nameTextBox.Clear();
		}

		private void renameButton_Click(object sender, EventArgs e)
		{
			PatientCategory category = this.categoryListBox.SelectedItem as PatientCategory;
			string name = this.nameTextBox.Text.Trim();
			// Needs both a selected category and a non-blank name; otherwise nothing changes.
			if (category == null || name.Length == 0)
				return;
			category.Name = name;
			FillList();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			PatientCategory category = this.categoryListBox.SelectedItem as PatientCategory;
			if (category == null)
				return;
			// Only stored categories are recorded. A new one removed here simply disappears, so it
			// is never sent for deletion.
			if (category.ID != 0)
				this.idsToDelete.Add(category.ID);
			this.patientCategories.Remove(category);
			FillList();
		}

		private void categoryListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			PatientCategory category = this.categoryListBox.SelectedItem as PatientCategory;
			// The guard also covers the empty selection left by FillList. Copying the name into
			// the box lets a rename start from the current text.
			if (category != null)
				this.nameTextBox.Text = category.Name;
		}

		private void InitializeComponent()
		{
			this.categoryListBox = new ListBox();
			this.nameTextBox = new TextBox();
			this.addButton = new Button();
			this.renameButton = new Button();
			this.deleteButton = new Button();
			this.okButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();

			this.categoryListBox.SetBounds(12, 12, 220, 200);
			this.categoryListBox.SelectedIndexChanged += new EventHandler(this.categoryListBox_SelectedIndexChanged);
			this.nameTextBox.SetBounds(12, 218, 220, 20);
			this.addButton.SetBounds(240, 12, 80, 23);
			this.addButton.Text = "+";
			this.addButton.Click += new EventHandler(this.addButton_Click);
			this.renameButton.SetBounds(240, 41, 80, 23);
			this.renameButton.Text = "...";
			this.renameButton.Click += new EventHandler(this.renameButton_Click);
			this.deleteButton.SetBounds(240, 70, 80, 23);
			this.deleteButton.Text = "-";
			this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
			this.okButton.SetBounds(240, 189, 80, 23);
			this.okButton.Text = "OK";
			this.okButton.DialogResult = DialogResult.OK;
			this.cancelButton.SetBounds(240, 218, 80, 23);
			this.cancelButton.DialogResult = DialogResult.Cancel;

			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(332, 252);
			this.Controls.AddRange(new Control[] { this.categoryListBox, this.nameTextBox, this.addButton, this.renameButton, this.deleteButton, this.okButton, this.cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
