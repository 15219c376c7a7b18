using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
	/// <summary>
	/// The hints shown when the billing panel opens. Cancel tells the caller not to show them
	/// again, OK means keep showing them.
	/// </summary>
	public class IntroductionDialog : Form
	{
		private CheckBox dontShowAgainCheckBox;
		private Button okayButton;

		public IntroductionDialog()
		{
			dontShowAgainCheckBox = new CheckBox();
			dontShowAgainCheckBox.Text = "Non mostrare più";
			dontShowAgainCheckBox.AutoSize = true;
			dontShowAgainCheckBox.Location = new Point(12, 12);

			okayButton = new Button();
			okayButton.Text = "OK";
			okayButton.Location = new Point(12, 44);
			okayButton.Click += new EventHandler(okayButton_Click);

			this.Controls.Add(dontShowAgainCheckBox);
			this.Controls.Add(okayButton);
			this.AcceptButton = okayButton;
			this.ClientSize = new Size(260, 80);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private void okayButton_Click(object sender, EventArgs e)
		{
			if (dontShowAgainCheckBox.Checked)
				DialogResult = DialogResult.Cancel;
			else
				DialogResult = DialogResult.OK;
		}
	}
}
