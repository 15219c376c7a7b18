/*
 * Builds a fixed-size form of captioned text boxes and check boxes, which AddRow and AddCheck
 * stack from the top, with the three buttons under the last row. The Options setter keeps the
 * given options and copies them into the controls. The getter writes the controls back into that
 * kept value and returns it, so typed values are stored only when Options is read. The balance
 * button raises QueryBalance and shows its answer in a message box.
 */
using System;
using System.Windows.Forms;
using Brividor.SmsProviderGateway;

namespace Brividor.ClickATellProviderGateway
{
    /// <summary>
    /// Edits the ClickATell options: the credentials (from, api_id, user, password), the default
    /// international prefix and the sending switches. The balance button asks the gateway through
    /// QueryBalance with the values shown.
    /// </summary>
    public class OptionsDialog : Form
    {
        public event SmsRequestHandler QueryBalance;

        ClickATellProviderGateway gateway;
        Options options = new Options();

        TextBox fromTextBox = new TextBox();
        TextBox apiIdTextBox = new TextBox();
        TextBox userTextBox = new TextBox();
        TextBox passwordTextBox = new TextBox();
        TextBox prefixTextBox = new TextBox();
        CheckBox newApiCheckBox = new CheckBox();
        CheckBox escalateCheckBox = new CheckBox();
        CheckBox senderIdCheckBox = new CheckBox();
        Button balanceButton = new Button();
        Button okButton = new Button();
        Button cancelButton = new Button();

        public OptionsDialog(ClickATellProviderGateway gateway, bool topmost)
        {
            this.gateway = gateway;
            TopMost = topmost;
            Text = "ClickATell";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 330);

            // top is the y of the next row. Each AddRow moves it down 30 and each AddCheck 26, so
            // after five rows and three checks it is 12 + 150 + 78 = 240, and the buttons sit at
            // 248.
            int top = 12;
            AddRow("Mittente (from)", fromTextBox, ref top);
            AddRow("API ID", apiIdTextBox, ref top);
            AddRow("Utente", userTextBox, ref top);
            passwordTextBox.UseSystemPasswordChar = true;
            AddRow("Password", passwordTextBox, ref top);
            AddRow("Prefisso internazionale", prefixTextBox, ref top);
            AddCheck("Nuove API (platform.clickatell.com)", newApiCheckBox, ref top);
            AddCheck("Rotte alternative (escalate)", escalateCheckBox, ref top);
            AddCheck("Richiedi ID mittente", senderIdCheckBox, ref top);

            balanceButton.Text = "Credito...";
            balanceButton.SetBounds(12, top + 8, 100, 26);
            balanceButton.Click += BalanceButton_Click;
            okButton.Text = "OK";
            okButton.SetBounds(180, top + 8, 80, 26);
            okButton.DialogResult = DialogResult.OK;
            cancelButton.Text = "Annulla";
            cancelButton.SetBounds(268, top + 8, 80, 26);
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { balanceButton, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        void AddRow(string caption, TextBox textBox, ref int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.SetBounds(12, top + 3, 150, 20);
            textBox.SetBounds(168, top, 180, 22);
            Controls.Add(label);
            Controls.Add(textBox);
            top += 30;
        }

        void AddCheck(string caption, CheckBox checkBox, ref int top)
        {
            checkBox.Text = caption;
            checkBox.SetBounds(12, top, 336, 22);
            Controls.Add(checkBox);
            top += 26;
        }

        /// <summary>
        /// Setting fills the fields from the given options; getting writes the fields into them
        /// and returns them.
        /// </summary>
        public Options Options
        {
            get
            {
                // All four credential keys are written on every read, empty fields included, into
                // the kept options, which the getter then returns.
                options.Credentials["from"] = fromTextBox.Text;
                options.Credentials["api_id"] = apiIdTextBox.Text;
                options.Credentials["user"] = userTextBox.Text;
                options.Credentials["password"] = passwordTextBox.Text;
                options.TwoDigitDefaultPrefix = prefixTextBox.Text;
                options.UseNewApiUrl = newApiCheckBox.Checked;
                options.Escalate = escalateCheckBox.Checked;
                options.RequireSenderID = senderIdCheckBox.Checked;
                return options;
            }
            set
            {
                // The value is stored before the boxes are filled, so a later read of Options
                // writes into this same options value.
                options = value;
                string text;
                // A key absent from Credentials shows as an empty box.
                fromTextBox.Text = options.Credentials.TryGetValue("from", out text) ? text : "";
                apiIdTextBox.Text = options.Credentials.TryGetValue("api_id", out text) ? text : "";
                userTextBox.Text = options.Credentials.TryGetValue("user", out text) ? text : "";
                passwordTextBox.Text = options.Credentials.TryGetValue("password", out text) ? text : "";
                prefixTextBox.Text = options.TwoDigitDefaultPrefix;
                newApiCheckBox.Checked = options.UseNewApiUrl;
                escalateCheckBox.Checked = options.Escalate;
                senderIdCheckBox.Checked = options.RequireSenderID;
            }
        }

        private void BalanceButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, the click does nothing and no message is shown.
            if (QueryBalance == null)
                return;
            // The handler receives null as its argument. With several subscribers, only the last
            // one's result is shown, because a multicast delegate returns the last return value.
            SmsRequestResult result = QueryBalance(null);
            // An OK status shows the response as it is. Any other status prefixes it with "Errore:
            // ". The caption is the form's Text.
            MessageBox.Show(this, result.status == SmsRequestStatus.OK ? result.response : "Errore: " + result.response, Text);
        }
    }
}
