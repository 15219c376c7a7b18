/*
 * Modal form that edits the SuperSaas user name, API key and sync PC name. The constructor copies
 * the current values from the options object into the text boxes. The confirm button tests the
 * login first. Only on success does it write the three values back into that same object and close
 * with OK, so a failed test leaves the options unchanged and the form open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.SyncLibrary
{
    public class SuperSaasSyncLoginOptionsDialog : System.Windows.Forms.Form
    {
        SuperSaasSyncOptions options;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox apiKeyTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;

        public SuperSaasSyncLoginOptionsDialog(SuperSaasSyncOptions options)
        {
            this.InitializeComponent();
            this.options = options;
            this.userNameTextBox.Text = options.UserName;
            this.apiKeyTextBox.Text = options.ApiKey;
            this.textBox1.Text = options.SyncPCName;

        }

        private void Button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the login test is shown in a message box and the method
                // returns, leaving DialogResult unset so the form stays open.
                SuperSaasSyncHelper.TestLogin(userNameTextBox.Text, apiKeyTextBox.Text, false);

            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            options.UserName = userNameTextBox.Text;
            options.ApiKey = apiKeyTextBox.Text;
            options.SyncPCName = textBox1.Text;
            this.DialogResult = DialogResult.OK;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Fills the PC name box with this machine's name; the value is saved only if the login
            // test then passes.
            this.textBox1.Text = Environment.MachineName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperSaasSyncLoginOptionsDialog));
            this.apiKeyTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // apiKeyTextBox
            // 
            resources.ApplyResources(this.apiKeyTextBox, "apiKeyTextBox");
            this.apiKeyTextBox.Name = "apiKeyTextBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.Button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // SuperSaasSyncLoginOptionsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.apiKeyTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SuperSaasSyncLoginOptionsDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
