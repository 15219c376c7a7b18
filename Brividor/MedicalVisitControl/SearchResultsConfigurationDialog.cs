/*
 * Fills a checked list from the options' SearchResultsFieldsColumns, with each entry's check mark
 * taken from its visible flag. Up and Down move the selected entry one place and carry its check
 * mark with it. OK copies the list's order and check marks back into the options before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Chooses which fields the visit search results show as columns, and their order. OK writes
	/// the checks and the order back into the options' SearchResultsFieldsColumns; Cancel leaves
	/// them as they were.
	/// </summary>
	public class SearchResultsConfigurationDialog : System.Windows.Forms.Form
	{
		private VisitControlOptions options;
		private System.Windows.Forms.CheckedListBox fieldsList;
		private System.Windows.Forms.Button moveUpButton;
		private System.Windows.Forms.Button moveDownButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public SearchResultsConfigurationDialog(VisitControlOptions options)
		{
			InitializeComponent();

			this.options = options;
			// okButton gets no DialogResult, so the form closes only after okButton_Click has
			// written the options and set OK itself.
			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;

			// Each field shows its column title through SearchResultsField.ToString.
			foreach (SearchResultsField field in options.SearchResultsFieldsColumns)
				fieldsList.Items.Add(field, field.visible);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			List<SearchResultsField> fields = new List<SearchResultsField>();
			// The entries are read in their shown order, so the order left by MoveSelected becomes
			// the column order.
			for (int i = 0; i < fieldsList.Items.Count; i++)
			{
				SearchResultsField field = (SearchResultsField)fieldsList.Items[i];
				field.visible = fieldsList.GetItemChecked(i);
				fields.Add(field);
			}
			// Clearing before AddRange keeps each field once; the same field objects return, with
			// visible updated.
			options.SearchResultsFieldsColumns.Clear();
			options.SearchResultsFieldsColumns.AddRange(fields);

			this.DialogResult = DialogResult.OK;
		}

		private void moveUpButton_Click(object sender, EventArgs e)
		{
			MoveSelected(-1);
		}

		private void moveDownButton_Click(object sender, EventArgs e)
		{
			MoveSelected(1);
		}

		private void MoveSelected(int step)
		{
			int index = fieldsList.SelectedIndex;
			int newIndex = index + step;
			// With 4 entries and index 3 selected, a step of 1 gives 4, which is out of range, so
			// nothing moves; with nothing selected the index is -1 and the method also returns.
			if (index < 0 || newIndex < 0 || newIndex >= fieldsList.Items.Count)
				return;

			object field = fieldsList.Items[index];
			// The check mark must be read before RemoveAt, because a reinserted entry starts
			// unchecked.
			bool isChecked = fieldsList.GetItemChecked(index);
			fieldsList.Items.RemoveAt(index);
			fieldsList.Items.Insert(newIndex, field);
			fieldsList.SetItemChecked(newIndex, isChecked);
			fieldsList.SelectedIndex = newIndex;
		}

		private void InitializeComponent()
		{
			this.fieldsList = new System.Windows.Forms.CheckedListBox();
			this.moveUpButton = new System.Windows.Forms.Button();
			this.moveDownButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// fieldsList
			// 
			this.fieldsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fieldsList.CheckOnClick = true;
			this.fieldsList.IntegralHeight = false;
			this.fieldsList.Location = new System.Drawing.Point(12, 12);
			this.fieldsList.Name = "fieldsList";
			this.fieldsList.Size = new System.Drawing.Size(260, 338);
			this.fieldsList.TabIndex = 0;
			// 
			// moveUpButton
			// 
			this.moveUpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.moveUpButton.Location = new System.Drawing.Point(278, 12);
			this.moveUpButton.Name = "moveUpButton";
			this.moveUpButton.Size = new System.Drawing.Size(75, 23);
			this.moveUpButton.TabIndex = 1;
			this.moveUpButton.Text = "Up";
			this.moveUpButton.Click += new System.EventHandler(this.moveUpButton_Click);
			// 
			// moveDownButton
			// 
			this.moveDownButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.moveDownButton.Location = new System.Drawing.Point(278, 41);
			this.moveDownButton.Name = "moveDownButton";
			this.moveDownButton.Size = new System.Drawing.Size(75, 23);
			this.moveDownButton.TabIndex = 2;
			this.moveDownButton.Text = "Down";
			this.moveDownButton.Click += new System.EventHandler(this.moveDownButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(197, 356);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(278, 356);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			// 
			// SearchResultsConfigurationDialog
			// 
			this.ClientSize = new System.Drawing.Size(365, 391);
			this.Controls.Add(this.fieldsList);
			this.Controls.Add(this.moveUpButton);
			this.Controls.Add(this.moveDownButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "SearchResultsConfigurationDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
