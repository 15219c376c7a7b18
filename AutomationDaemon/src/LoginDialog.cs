/*
 * Collects the administrator password and accepts it only once DatabaseHelpers.CheckLogin succeeds
 * with it, then has the options store and persist it. The OK button carries no DialogResult, so
 * the form stays open through failed attempts until the handler closes it.
 */
using System;
using System.Windows.Forms;

namespace AutomationDaemon
{
    /// <summary>
    /// Asks for the database administrator password. OK keeps the dialog open until the login
    /// succeeds, then saves the password in the options.
    /// </summary>
    public class LoginDialog : Form
    {
        private Options options;
        private TextBox passwordTextBox;
        private Button okButton;
        private Button cancelButton;

        public LoginDialog(Options options)
        {
            this.options = options;
            passwordTextBox = new TextBox { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(260, 20), UseSystemPasswordChar = true };
            okButton = new Button { Text = "OK", Location = new System.Drawing.Point(116, 44), Size = new System.Drawing.Size(75, 23) };
            cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(197, 44), Size = new System.Drawing.Size(75, 23) };
            okButton.Click += new EventHandler(okButton_Click);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(284, 79);
            Controls.AddRange(new Control[] { passwordTextBox, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Login";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The typed password is handed to DatabaseHelpers before the check, and it stays there
            // even when the check fails.
            DatabaseHelpers.AdminPassword = passwordTextBox.Text;
            if (!DatabaseHelpers.CheckLogin())
                return;
            // Reached only after a successful check, so a rejected password never reaches the
            // options.
            options.SaveCurrentPassword();
            options.SaveOptions();
            // Setting DialogResult closes the modal dialog and reports OK to the caller; pressing
            // Enter also reaches this handler through AcceptButton.
            DialogResult = DialogResult.OK;
        }
    }
}
