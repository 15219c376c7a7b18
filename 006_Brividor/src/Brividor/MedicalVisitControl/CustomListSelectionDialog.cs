using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Brividor.Prestations;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Picks one of the given custom lists; OK or a double click confirms it, and OK needs a
	/// selection.
	/// </summary>
	public class CustomListSelectionDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox customListsList;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public CustomListSelectionDialog(List<CustomList> customLists)
		{
			InitializeComponent();

			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;

			// Each list shows its name through CustomList.ToString.
			customListsList.Items.AddRange(customLists.ToArray());
		}

		/// <summary>
		/// Null when no list is selected.
		/// </summary>
		public CustomList SelectedCustomList
		{
			get { return customListsList.SelectedItem as CustomList; }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (customListsList.SelectedItem != null)
				this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.customListsList = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// customListsList
			// 
			this.customListsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.customListsList.IntegralHeight = false;
			this.customListsList.Location = new System.Drawing.Point(12, 12);
			this.customListsList.Name = "customListsList";
			this.customListsList.Size = new System.Drawing.Size(260, 238);
			this.customListsList.TabIndex = 0;
			this.customListsList.DoubleClick += new System.EventHandler(this.okButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(116, 256);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(197, 256);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// CustomListSelectionDialog
			// 
			this.ClientSize = new System.Drawing.Size(284, 291);
			this.Controls.Add(this.customListsList);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "CustomListSelectionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
