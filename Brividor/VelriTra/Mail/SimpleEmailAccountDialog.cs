/*
 * Lays out five labelled fields and fills them from the given settings. Once the dialog closes,
 * Settings hands back the values entered.
 */
namespace Brividor.VelriTra.Mail
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits an SMTP account. The settings passed in are shown, and Settings returns a new
    /// EmailSettings with what was entered.
    /// </summary>
    public class SimpleEmailAccountDialog : Form
    {
        private TextBox txtServer;
        private NumericUpDown nudPort;
        private CheckBox chkSsl;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private Button btnOk;
        private Button btnCancel;

        public SimpleEmailAccountDialog(EmailSettings settings)
        {
            InitializeComponent();
            if (settings != null)
            {
                txtServer.Text = settings.SmtpServer;
                // Port must lie within 0 to 65535, nudPort's range, or setting Value throws.
                nudPort.Value = settings.Port;
                chkSsl.Checked = settings.UseSSL;
                txtUserName.Text = settings.UserName;
                txtPassword.Text = settings.Password;
            }
        }

        public EmailSettings Settings
        {
            get
            {
                // Each read builds a new object. Server and user name are trimmed; the password is
                // kept exactly as typed.
                EmailSettings settings = new EmailSettings();
                settings.SmtpServer = txtServer.Text.Trim();
                settings.Port = (int)nudPort.Value;
                settings.UseSSL = chkSsl.Checked;
                settings.UserName = txtUserName.Text.Trim();
                settings.Password = txtPassword.Text;
                return settings;
            }
        }

        private void AddRow(string caption, Control control, int row)
        {
            Label label = new Label();
            label.Text = caption;
            // Rows are 28 pixels apart, and each label sits 3 pixels below its control so the text
            // lines up; row 4 puts the control at y 124.
            label.Location = new Point(12, 15 + row * 28);
            label.AutoSize = true;
            control.Location = new Point(110, 12 + row * 28);
            control.Width = 220;
            Controls.Add(label);
            Controls.Add(control);
        }

        private void InitializeComponent()
        {
            txtServer = new TextBox();
            nudPort = new NumericUpDown();
            nudPort.Maximum = 65535;
            chkSsl = new CheckBox();
            txtUserName = new TextBox();
            txtPassword = new TextBox();
            txtPassword.UseSystemPasswordChar = true;
            AddRow("Server SMTP", txtServer, 0);
            AddRow("Porta", nudPort, 1);
            AddRow("SSL", chkSsl, 2);
            AddRow("Utente", txtUserName, 3);
            AddRow("Password", txtPassword, 4);

            btnOk = new Button();
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(174, 156);
            btnCancel = new Button();
            btnCancel.Text = "Annulla";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(255, 156);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(342, 190);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
