/*
 * Edits a copy of the caller's heading list, so saves and deletes reach the caller only through
 * SavedHeadingInfo. FillList rebuilds the list box after every change, keeping each item's index
 * equal to its list index, which SelectedHeadingInfo and deleteButton_Click rely on. Load and
 * double-click close the dialog with OK only when an item is selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.RichEditorControls
{
	/// <summary>
	/// Lists the saved page headings: the current heading can be saved under a name, a saved one
	/// deleted or chosen (SelectedHeadingInfo). SavedHeadingInfo is the list after the changes.
	/// </summary>
	public class LoadSaveHeadingDialog : Form
	{
		private List<HeadingInfo> savedInfos;
		private HeadingInfo currentInfo;
		private ListBox headingsListBox;
		private TextBox nameTextBox;
		private Button saveButton;
		private Button deleteButton;
		private Button loadButton;
		private Button closeButton;

		public LoadSaveHeadingDialog(List<HeadingInfo> savedInfos, HeadingInfo currentInfo)
		{
			// A null list starts the dialog empty instead of failing later in FillList.
			this.savedInfos = savedInfos != null ? new List<HeadingInfo>(savedInfos) : new List<HeadingInfo>();
			this.currentInfo = currentInfo;
			InitializeComponent();
			if (currentInfo != null) nameTextBox.Text = currentInfo.headingName;
			FillList();
		}

		public HeadingInfo SelectedHeadingInfo
		{
			get { return headingsListBox.SelectedIndex >= 0 ? savedInfos[headingsListBox.SelectedIndex] : null; }
		}

		public List<HeadingInfo> SavedHeadingInfo
		{
			get { return savedInfos; }
		}

		private void FillList()
		{
			headingsListBox.Items.Clear();
			foreach (HeadingInfo info in savedInfos)
			{
				headingsListBox.Items.Add(info.headingName ?? string.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.headingsListBox = new ListBox();
			this.nameTextBox = new TextBox();
			this.saveButton = new Button();
			this.deleteButton = new Button();
			this.loadButton = new Button();
			this.closeButton = new Button();
			this.headingsListBox.Location = new Point(8, 8);
			this.headingsListBox.Size = new Size(220, 200);
			this.headingsListBox.DoubleClick += new EventHandler(loadButton_Click);
			this.nameTextBox.Location = new Point(8, 216);
			this.nameTextBox.Width = 220;
			this.saveButton.Location = new Point(236, 214);
			this.saveButton.Text = "Save";
			this.saveButton.Click += new EventHandler(saveButton_Click);
			this.deleteButton.Location = new Point(236, 40);
			this.deleteButton.Text = "Delete";
			this.deleteButton.Click += new EventHandler(deleteButton_Click);
			this.loadButton.Location = new Point(236, 8);
			this.loadButton.Text = "Load";
			this.loadButton.Click += new EventHandler(loadButton_Click);
			this.closeButton.Location = new Point(236, 248);
			this.closeButton.Text = "Close";
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(320, 280);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { headingsListBox, nameTextBox, saveButton, deleteButton, loadButton, closeButton });
		}

		private void saveButton_Click(object sender, EventArgs e)
		{
			// Nothing is saved without a current heading or with a blank name; the name is
			// trimmed, so " A " is stored as "A".
			if (currentInfo == null || nameTextBox.Text.Trim().Length == 0) return;
			HeadingInfo info = (HeadingInfo)currentInfo.Clone();
			info.headingName = nameTextBox.Text.Trim();
			// A heading saved under an existing name replaces it.
			int index = savedInfos.FindIndex(delegate(HeadingInfo h) { return h.headingName == info.headingName; });
			if (index >= 0) savedInfos[index] = info;
			else savedInfos.Add(info);
			FillList();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			if (headingsListBox.SelectedIndex < 0) return;
			savedInfos.RemoveAt(headingsListBox.SelectedIndex);
			FillList();
		}

		private void loadButton_Click(object sender, EventArgs e)
		{
			if (headingsListBox.SelectedIndex < 0) return;
			// Setting DialogResult closes the modal dialog; SelectedHeadingInfo still reads the
			// selection afterwards.
			this.DialogResult = DialogResult.OK;
		}
	}
}
