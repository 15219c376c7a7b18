/*
 * A modal login prompt that shows a read-only user name and collects a password plus two remember
 * choices, which callers read through properties after the dialog closes. Check-box handlers keep
 * the choices consistent: remembering the password forces remembering the user, and unchecking the
 * user clears the password choice.
 */
using System;
using System.Windows.Forms;


namespace OutlookSync
{
    public class PasswordDialog : Form
    {
        public PasswordDialog(string userName)
        {
            // Must run first, because it creates every control the following lines touch.
            InitializeComponent();
            textBoxLoginUser.Text = userName;
            // Giving the buttons a DialogResult makes either one close the dialog and set what
            // ShowDialog returns.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
        }

        public string Password
        {
            get { return textBoxLoginPassword.Text; }
        }

        public bool RememberUser
        {
            get { return checkBoxRememberUser.Checked; }
        }

        public bool RememberPassword
        {
            get { return checkBoxRememberPassword.Checked; }
        }

        private void checkBoxShowPassword_CheckedChanged(object
            sender, EventArgs e)
        {
            // The box starts masked, so showing the password means turning the system password
            // character off.
            textBoxLoginPassword.UseSystemPasswordChar = !checkBoxShowPassword.Checked;
        }

        private void checkBoxRememberPassword_CheckedChanged(object
            sender, EventArgs e)
        {
            // Only the checked case acts; this pairs with the user handler so that remembering a
            // password without the user is never left selected.
            if (checkBoxRememberPassword.Checked)
            {
                checkBoxRememberUser.Checked = true;
            }
        }

        private void checkBoxRememberUser_CheckedChanged(object sender,
            EventArgs e)
        {
            if (!checkBoxRememberUser.Checked)
            {
                checkBoxRememberPassword.Checked = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components;

        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager m = new
                System.ComponentModel.ComponentResourceManager(typeof(PasswordDialog));
            buttonOk = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            groupBoxLogin = new System.Windows.Forms.GroupBox();
            checkBoxRememberPassword = new System.Windows.Forms.CheckBox();
            checkBoxShowPassword = new System.Windows.Forms.CheckBox();
            labelLoginStatus = new System.Windows.Forms.Label();
            labelLoginPassword = new System.Windows.Forms.Label();
            textBoxLoginPassword = new System.Windows.Forms.TextBox();
            labelLoginUser = new System.Windows.Forms.Label();
            textBoxLoginUser = new System.Windows.Forms.TextBox();
            checkBoxRememberUser = new System.Windows.Forms.CheckBox();
            groupBoxLogin.SuspendLayout();
            this.SuspendLayout();
            //
            // buttonOk
            //
            buttonOk.AccessibleDescription = null;
            buttonOk.AccessibleName = null;
            m.ApplyResources(buttonOk,
                ResourceStrings2.GetString(321));
            buttonOk.BackgroundImage = null;
            buttonOk.Font = null;
            buttonOk.Name = ResourceStrings2.GetString(321);
            buttonOk.UseVisualStyleBackColor = true;
            //
            // buttonCancel
            //
            buttonCancel.AccessibleDescription = null;
            buttonCancel.AccessibleName = null;
            m.ApplyResources(buttonCancel,
                ResourceStrings2.GetString(589));
            buttonCancel.BackgroundImage = null;
            buttonCancel.Font = null;
            buttonCancel.Name = ResourceStrings2.GetString(589);
            buttonCancel.UseVisualStyleBackColor = true;
            //
            // groupBoxLogin
            //
            groupBoxLogin.AccessibleDescription = null;
            groupBoxLogin.AccessibleName = null;
            m.ApplyResources(groupBoxLogin,
                ResourceStrings2.GetString(351));
            groupBoxLogin.BackgroundImage = null;
            groupBoxLogin.Controls.Add(checkBoxRememberPassword);
            groupBoxLogin.Controls.Add(checkBoxShowPassword);
            groupBoxLogin.Controls.Add(labelLoginStatus);
            groupBoxLogin.Controls.Add(labelLoginPassword);
            groupBoxLogin.Controls.Add(textBoxLoginPassword);
            groupBoxLogin.Controls.Add(labelLoginUser);
            groupBoxLogin.Controls.Add(textBoxLoginUser);
            groupBoxLogin.Controls.Add(checkBoxRememberUser);
            groupBoxLogin.Font = null;
            groupBoxLogin.Name = ResourceStrings2.GetString(351);
            groupBoxLogin.TabStop = false;
            //
            // checkBoxRememberPassword
            //
            checkBoxRememberPassword.AccessibleDescription = null;
            checkBoxRememberPassword.AccessibleName = null;
            m.ApplyResources(checkBoxRememberPassword,
                ResourceStrings2.GetString(614));
            checkBoxRememberPassword.BackgroundImage = null;
            checkBoxRememberPassword.Font = null;
            checkBoxRememberPassword.Name = ResourceStrings2.GetString(614);
            checkBoxRememberPassword.UseVisualStyleBackColor = true;
            checkBoxRememberPassword.CheckedChanged += checkBoxRememberPassword_CheckedChanged;
            //
            // checkBoxShowPassword
            //
            checkBoxShowPassword.AccessibleDescription = null;
            checkBoxShowPassword.AccessibleName = null;
            m.ApplyResources(checkBoxShowPassword,
                ResourceStrings2.GetString(633));
            checkBoxShowPassword.BackgroundImage = null;
            checkBoxShowPassword.Font = null;
            checkBoxShowPassword.Name = ResourceStrings2.GetString(633);
            checkBoxShowPassword.UseVisualStyleBackColor = true;
            checkBoxShowPassword.CheckedChanged += checkBoxShowPassword_CheckedChanged;
            //
            // labelLoginStatus
            //
            labelLoginStatus.AccessibleDescription = null;
            labelLoginStatus.AccessibleName = null;
            m.ApplyResources(labelLoginStatus,
                ResourceStrings2.GetString(652));
            labelLoginStatus.BorderStyle = BorderStyle.Fixed3D;
            labelLoginStatus.Font = null;
            labelLoginStatus.Name = ResourceStrings2.GetString(652);
            //
            // labelLoginPassword
            //
            labelLoginPassword.AccessibleDescription = null;
            labelLoginPassword.AccessibleName = null;
            m.ApplyResources(labelLoginPassword,
                ResourceStrings2.GetString(665));
            labelLoginPassword.Font = null;
            labelLoginPassword.Name = ResourceStrings2.GetString(665);
            //
            // textBoxLoginPassword
            //
            textBoxLoginPassword.AccessibleDescription = null;
            textBoxLoginPassword.AccessibleName = null;
            m.ApplyResources(textBoxLoginPassword,
                ResourceStrings2.GetString(678));
            textBoxLoginPassword.BackgroundImage = null;
            textBoxLoginPassword.Font = null;
            textBoxLoginPassword.Name = ResourceStrings2.GetString(678);
            textBoxLoginPassword.UseSystemPasswordChar = true;
            //
            // labelLoginUser
            //
            labelLoginUser.AccessibleDescription = null;
            labelLoginUser.AccessibleName = null;
            m.ApplyResources(labelLoginUser,
                ResourceStrings2.GetString(695));
            labelLoginUser.Font = null;
            labelLoginUser.Name = ResourceStrings2.GetString(695);
            //
            // textBoxLoginUser
            //
            textBoxLoginUser.AccessibleDescription = null;
            textBoxLoginUser.AccessibleName = null;
            m.ApplyResources(textBoxLoginUser,
                ResourceStrings2.GetString(413));
            textBoxLoginUser.BackgroundImage = null;
            textBoxLoginUser.Font = null;
            textBoxLoginUser.Name = ResourceStrings2.GetString(413);
            textBoxLoginUser.ReadOnly = true;
            //
            // checkBoxRememberUser
            //
            checkBoxRememberUser.AccessibleDescription = null;
            checkBoxRememberUser.AccessibleName = null;
            m.ApplyResources(checkBoxRememberUser,
                ResourceStrings2.GetString(708));
            checkBoxRememberUser.BackgroundImage = null;
            checkBoxRememberUser.Checked = true;
            checkBoxRememberUser.CheckState = CheckState.Checked;
            checkBoxRememberUser.Font = null;
            checkBoxRememberUser.Name = ResourceStrings2.GetString(708);
            checkBoxRememberUser.UseVisualStyleBackColor = true;
            checkBoxRememberUser.CheckedChanged += checkBoxRememberUser_CheckedChanged;
            //
            // PasswordDialog
            //
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            m.ApplyResources(this, ResourceStrings2.GetString(727));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            Controls.Add(groupBoxLogin);
            Controls.Add(buttonCancel);
            Controls.Add(buttonOk);
            this.Font = null;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = ResourceStrings2.GetString(738);
            groupBoxLogin.ResumeLayout(false);
            groupBoxLogin.PerformLayout();
            ResumeLayout(false);
        }

        Button buttonOk;
        Button buttonCancel;
        GroupBox groupBoxLogin;
        Label labelLoginPassword;
        TextBox textBoxLoginPassword;
        Label labelLoginUser;
        TextBox textBoxLoginUser;
        CheckBox checkBoxRememberUser;
        Label labelLoginStatus;
        CheckBox checkBoxShowPassword;
        CheckBox checkBoxRememberPassword;
    }
}
