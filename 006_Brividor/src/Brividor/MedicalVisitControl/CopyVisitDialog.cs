using System;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Chooses which sections of another visit are copied into the current one. The checks start
	/// from the options' CopyVisitFlags and OK writes them back there, one bit per section, lowest
	/// bit first: memo, letter, visit, chart, operation, dismission, values (the order the control
	/// reads them in).
	/// </summary>
	public class CopyVisitDialog : System.Windows.Forms.Form
	{
		private MedicalVisitControl control;
		private System.Windows.Forms.CheckedListBox sectionsList;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public CopyVisitDialog(MedicalVisitControl control)
		{
			InitializeComponent();

			this.control = control;
			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;

			for (int i = 0; i < sectionsList.Items.Count; i++)
				sectionsList.SetItemChecked(i, (control.Options.CopyVisitFlags & (1 << i)) != 0);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			int flags = 0;
			for (int i = 0; i < sectionsList.Items.Count; i++)
			{
				if (sectionsList.GetItemChecked(i))
					flags |= 1 << i;
			}
			control.Options.CopyVisitFlags = flags;

			this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.sectionsList = new System.Windows.Forms.CheckedListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// sectionsList
			// 
			this.sectionsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.sectionsList.CheckOnClick = true;
			this.sectionsList.IntegralHeight = false;
			this.sectionsList.Items.AddRange(new object[] {
				"Memo",
				"Letter",
				"Visit",
				"Chart",
				"Operation",
				"Dismission",
				"Values"});
			this.sectionsList.Location = new System.Drawing.Point(12, 12);
			this.sectionsList.Name = "sectionsList";
			this.sectionsList.Size = new System.Drawing.Size(236, 136);
			this.sectionsList.TabIndex = 0;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(92, 154);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(173, 154);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// CopyVisitDialog
			// 
			this.ClientSize = new System.Drawing.Size(260, 189);
			this.Controls.Add(this.sectionsList);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "CopyVisitDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
