using System;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
	/// <summary>
	/// Introduction to the visit details: shown the first time the details section opens. Like VisitMediaIntroductionDialog, it closes with Cancel when "do not show
	/// again" is checked, so the caller turns the automatic hint off.
	/// </summary>
	public class VisitDetailsIntroductionDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.CheckBox doNotShowCheckBox;
		private System.Windows.Forms.Button okButton;

		public VisitDetailsIntroductionDialog()
		{
			InitializeComponent();

			this.AcceptButton = okButton;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (doNotShowCheckBox.Checked)
				this.DialogResult = DialogResult.Cancel;
			else
				this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.hintLabel = new System.Windows.Forms.Label();
			this.doNotShowCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// hintLabel
			// 
			this.hintLabel.Location = new System.Drawing.Point(12, 12);
			this.hintLabel.Name = "hintLabel";
			this.hintLabel.Size = new System.Drawing.Size(360, 80);
			this.hintLabel.TabIndex = 0;
			this.hintLabel.Text = "The detail fields of the visit, chart, operation and dismission are filled in here; their names, heights and quick-insert lists are set in the options.";
			// 
			// doNotShowCheckBox
			// 
			this.doNotShowCheckBox.AutoSize = true;
			this.doNotShowCheckBox.Location = new System.Drawing.Point(12, 104);
			this.doNotShowCheckBox.Name = "doNotShowCheckBox";
			this.doNotShowCheckBox.TabIndex = 1;
			this.doNotShowCheckBox.Text = "Do not show again";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(297, 100);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// VisitDetailsIntroductionDialog
			// 
			this.ClientSize = new System.Drawing.Size(384, 135);
			this.Controls.Add(this.hintLabel);
			this.Controls.Add(this.doNotShowCheckBox);
			this.Controls.Add(this.okButton);
			this.Name = "VisitDetailsIntroductionDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
