/*
 * Fixed-size dialog whose InitializeComponent places the three controls and wires the OK click;
 * that handler sets DialogResult, which closes the modal dialog.
 */
using System;
using System.Windows.Forms;

namespace Brividor.ClientListingControlLibrary
{
	/// <summary>
	/// First-use hints of the patient listing. The result reports the check box state: Cancel when
	/// it is checked (do not show again), OK otherwise.
	/// </summary>
	public class IntroductionDialog : Form
	{
		private Label labelIntro;
		private CheckBox checkBoxIntro;
		private Button buttonOk;

		public IntroductionDialog()
		{
			InitializeComponent();
			// Enter runs buttonOk_Click too, so the check box state is reported either way.
			this.AcceptButton = this.buttonOk;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = this.MinimizeBox = false;
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			// Closing from the title bar also returns Cancel, the same as a checked box.
			if (this.checkBoxIntro.Checked)
				this.DialogResult = DialogResult.Cancel;
			else
				this.DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.labelIntro = new Label();
			this.checkBoxIntro = new CheckBox();
			this.buttonOk = new Button();
			this.SuspendLayout();

			this.labelIntro.SetBounds(12, 12, 360, 120);
			this.checkBoxIntro.SetBounds(12, 140, 270, 20);
			this.buttonOk.SetBounds(297, 138, 75, 23);
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new EventHandler(this.buttonOk_Click);

			this.ClientSize = new System.Drawing.Size(384, 173);
			this.Controls.AddRange(new Control[] { this.labelIntro, this.checkBoxIntro, this.buttonOk });
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
