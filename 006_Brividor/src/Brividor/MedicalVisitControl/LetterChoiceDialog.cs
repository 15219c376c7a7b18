using System;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Chooses one of the visit's letters; letter 1 is the patient letter, the others are the
	/// extra letter tabs in their order.
	/// </summary>
	public class LetterChoiceDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lettersList;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public LetterChoiceDialog(int nLetters)
		{
			InitializeComponent();

			okButton.DialogResult = DialogResult.OK;
			cancelButton.DialogResult = DialogResult.Cancel;
			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;

			for (int i = 0; i < nLetters; i++)
				lettersList.Items.Add(string.Format("Letter {0}", i + 1));
			if (nLetters > 0)
				lettersList.SelectedIndex = 0;
		}

		/// <summary>
		/// Zero-based index of the chosen letter: 0 is the patient letter.
		/// </summary>
		public int SelectedLetterIndex
		{
			get { return lettersList.SelectedIndex; }
		}

		private void lettersList_DoubleClick(object sender, EventArgs e)
		{
			if (lettersList.SelectedIndex >= 0)
				this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lettersList = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lettersList
			// 
			this.lettersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lettersList.IntegralHeight = false;
			this.lettersList.Location = new System.Drawing.Point(12, 12);
			this.lettersList.Name = "lettersList";
			this.lettersList.Size = new System.Drawing.Size(236, 136);
			this.lettersList.TabIndex = 0;
			this.lettersList.DoubleClick += new System.EventHandler(this.lettersList_DoubleClick);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Location = new System.Drawing.Point(92, 154);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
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
			// LetterChoiceDialog
			// 
			this.ClientSize = new System.Drawing.Size(260, 189);
			this.Controls.Add(this.lettersList);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Name = "LetterChoiceDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
