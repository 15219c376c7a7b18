using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    /// <summary>
    /// Hints shown the first time the day view opens. Closes with OK, or with Cancel when "don't show
    /// again" is checked, so the caller can turn the hints off for that view.
    /// </summary>
    public class DayIntroductionDialog : Form
    {
        private Button btnOk;
        private CheckBox chkDontShowAgain;

        public DayIntroductionDialog()
        {
            btnOk = new Button();
            chkDontShowAgain = new CheckBox();

            chkDontShowAgain.Location = new Point(12, 15);
            chkDontShowAgain.AutoSize = true;
            btnOk.Location = new Point(210, 10);
            btnOk.Text = "OK";
            btnOk.Click += new EventHandler(btnOk_Click);

            this.ClientSize = new Size(300, 45);
            this.Controls.Add(chkDontShowAgain);
            this.Controls.Add(btnOk);
            this.AcceptButton = btnOk;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (chkDontShowAgain.Checked)
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = DialogResult.OK;
        }
    }
}
