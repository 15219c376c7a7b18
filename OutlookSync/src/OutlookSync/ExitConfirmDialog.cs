using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookSync
{
    /// <summary>
    /// Asked on closing while a report is still being sent: OK closes, Cancel keeps the program
    /// open, Retry asks the password to unlock and keep working.
    /// </summary>
    public class ExitConfirmDialog : Form
    {
        public ExitConfirmDialog()
        {
            Button buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(12, 12);
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonRetry = new Button();
            buttonRetry.Text = "Retry";
            buttonRetry.Location = new Point(93, 12);
            buttonRetry.DialogResult = DialogResult.Retry;

            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(174, 12);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { buttonOk, buttonRetry, buttonCancel });
            ClientSize = new Size(261, 47);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
