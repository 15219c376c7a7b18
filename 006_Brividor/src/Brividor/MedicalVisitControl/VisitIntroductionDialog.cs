using System;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Introduction shown on first use of the visit. Confirming with the check box ticked returns
    /// Cancel, which tells the caller not to show it again; closing the window does the same.
    /// </summary>
    public class VisitIntroductionDialog : Form
    {
        private Button okButton;
        private CheckBox doNotShowCheckBox;

        public VisitIntroductionDialog()
        {
            okButton = new Button();
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            okButton.Click += OkButton_Click;
            doNotShowCheckBox = new CheckBox();
            doNotShowCheckBox.Dock = DockStyle.Bottom;

            Controls.Add(doNotShowCheckBox);
            Controls.Add(okButton);
            AcceptButton = okButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            DialogResult = doNotShowCheckBox.Checked ? DialogResult.Cancel : DialogResult.OK;
        }
    }
}
