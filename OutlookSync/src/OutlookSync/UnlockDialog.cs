/*
 * Builds a small fixed-size dialog in code that shows the user ID read-only beside a masked
 * password box. The expected password is stored when the form is made and is compared only when
 * Unlocked is read, after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OutlookSync
{
    /// <summary>
    /// Asks the logged-in user's password again to unlock the program. Unlocked is true only when
    /// the password typed matches the one of the session.
    /// </summary>
    public class UnlockDialog : Form
    {
        private string userPassword;
        private TextBox textBoxUser;
        private TextBox textBoxPassword;
        private Button buttonOk;
        private Button buttonCancel;

        public UnlockDialog(string userID, string password)
        {
            // Kept as given for the life of the form and used only by Unlocked.
            userPassword = password;

            textBoxUser = new TextBox();
            textBoxUser.Location = new Point(12, 12);
            textBoxUser.Width = 260;
            textBoxUser.ReadOnly = true;
            textBoxUser.Text = userID;

            textBoxPassword = new TextBox();
            textBoxPassword.Location = new Point(12, 40);
            textBoxPassword.Width = 260;
            textBoxPassword.UseSystemPasswordChar = true;

            buttonOk = new Button();
            buttonOk.Text = "OK";
            buttonOk.Location = new Point(116, 72);
            // On a modal form, clicking this button sets the form's DialogResult and closes it;
            // AcceptButton makes Enter do the same.
            buttonOk.DialogResult = DialogResult.OK;

            buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(197, 72);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { textBoxUser, textBoxPassword, buttonOk, buttonCancel });
            ClientSize = new Size(284, 107);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public bool Unlocked
        {
            // Cancel, Escape, closing the window or a wrong password all give false. The
            // comparison is ordinal and case-sensitive, so "Secret" does not match "secret".
            get { return DialogResult == DialogResult.OK && textBoxPassword.Text == userPassword; }
        }
    }
}
