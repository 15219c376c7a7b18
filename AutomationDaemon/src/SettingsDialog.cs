/*
 * Lets the user edit the e-mail account fields, the office name and the two log-only switches,
 * laid out as label and control pairs in a two-column table. OK copies every box and check box
 * into the options object it was given. Cancel leaves those fields as they were. The SMS button
 * works apart from OK: it hands the stored SMS options to the gateway's own dialog and, if that
 * dialog accepts, writes the result back into the options at once.
 */
using System;
using System.Windows.Forms;
using Brividor.SmsProviderGateway;

namespace AutomationDaemon
{
    /// <summary>
    /// Edits the e-mail account, the office name and the log-only switches; the SMS button opens
    /// the gateway's own options. OK copies the boxes into the options.
    /// </summary>
    public class SettingsDialog : Form
    {
        private Options options;
        private SmsBaseGateway gateway;
        private TableLayoutPanel tableLayoutPanel;
        private TextBox accountTextBox, passwordTextBox, serverTextBox, portTextBox, officeTextBox;
        private CheckBox smsOnlyLogCheckBox, emailOnlyLogCheckBox;

        public SettingsDialog(Options options, SmsBaseGateway gateway)
        {
            this.options = options;
            this.gateway = gateway;
            // Two columns: controls fill the cells in the order they are added, so each label
            // lands on the left and its control on the right.
            tableLayoutPanel = new TableLayoutPanel { ColumnCount = 2, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(360, 220) };
            accountTextBox = AddRow("E-mail", options.EmailAccount);
            passwordTextBox = AddRow("Password", options.EmailPassword);
            passwordTextBox.UseSystemPasswordChar = true;
            serverTextBox = AddRow("SMTP", options.EmailSmtpServer);
            // The port is kept as text, and this dialog never checks that it is a number.
            portTextBox = AddRow("Port", options.EmailSmtpPort);
            officeTextBox = AddRow("Office", options.OfficeName);
            smsOnlyLogCheckBox = new CheckBox { Text = "SMS log", Checked = options.SmsOnlyLog, AutoSize = true };
            emailOnlyLogCheckBox = new CheckBox { Text = "E-mail log", Checked = options.EmailOnlyLog, AutoSize = true };
            // Added after the five text rows, the two check boxes share the next row, with SMS on
            // the left and e-mail on the right.
            tableLayoutPanel.Controls.Add(smsOnlyLogCheckBox);
            tableLayoutPanel.Controls.Add(emailOnlyLogCheckBox);
            var smsButton = new Button { Text = "SMS...", Location = new System.Drawing.Point(12, 242), Size = new System.Drawing.Size(75, 23) };
            var okButton = new Button { Text = "OK", Location = new System.Drawing.Point(216, 242), Size = new System.Drawing.Size(75, 23) };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(297, 242), Size = new System.Drawing.Size(75, 23) };
            smsButton.Click += new EventHandler(smsButton_Click);
            okButton.Click += new EventHandler(okButton_Click);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(384, 277);
            Controls.AddRange(new Control[] { tableLayoutPanel, smsButton, okButton, cancelButton });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Adds the label first and then the box, so each call fills exactly one row, and it
        /// returns the box so OK can read it later.
        /// </summary>
        private TextBox AddRow(string label, string value)
        {
            var textBox = new TextBox { Text = value, Dock = DockStyle.Fill };
            tableLayoutPanel.Controls.Add(new Label { Text = label, AutoSize = true });
            tableLayoutPanel.Controls.Add(textBox);
            return textBox;
        }

        private void smsButton_Click(object sender, EventArgs e)
        {
            // The gateway is given the stored SMS options first, so its dialog opens on them
            // rather than on whatever it held before.
            gateway.Options = options.SmsHostingOptions;
            // Only a true result copies the options back, and they go into the options right away,
            // so Cancel on this dialog does not undo them. The cast requires the gateway's Options
            // to be of the ClickATell type.
            if (gateway.ShowOptionsDialog(true))
                options.SmsHostingOptions = (Brividor.ClickATellProviderGateway.Options)gateway.Options;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            options.EmailAccount = accountTextBox.Text;
            options.EmailPassword = passwordTextBox.Text;
            options.EmailSmtpServer = serverTextBox.Text;
            options.EmailSmtpPort = portTextBox.Text;
            options.OfficeName = officeTextBox.Text;
            options.SmsOnlyLog = smsOnlyLogCheckBox.Checked;
            options.EmailOnlyLog = emailOnlyLogCheckBox.Checked;
            // Reached only through OK; Cancel closes through its DialogResult and leaves the
            // fields copied above unchanged.
            DialogResult = DialogResult.OK;
        }
    }
}
