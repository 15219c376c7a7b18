/*
 * Holds an agreement form with a checkbox, whose state callers read or preset through Agreed, an
 * OK button that sets an OK result, and a button that opens the manual at the account-tab section.
 * Texts, positions and sizes come from the form's resources.
 */
namespace OutlookSync
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Brividor.GenericDatabaseLibrary;

    public class AgreementDialog : Form
    {

        public AgreementDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Opens the manual at the account-tab section and leaves the dialog open and its state
        /// unchanged.
        /// </summary>
        private void ManualButton_Click(object sender, EventArgs e)
        {
            DatabaseHelper.OpenManual(DatabaseHelper.ManualSections.ConfigurationOptions_AccountTab);
        }

        public bool Agreed
        {
            get
            {
                return this.agreementCheckBox.Checked;
            }
            set
            {
                this.agreementCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// When the form was shown with ShowDialog, setting DialogResult closes it. The checkbox is
        /// not examined here, so callers must read Agreed after the dialog returns.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each ApplyResources key must match an entry in the form's resources, and some keys
        /// differ from the field names. AcceptButton makes Enter run OkButton_Click.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgreementDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.agreementCheckBox = new System.Windows.Forms.CheckBox();
            this.manualButton = new System.Windows.Forms.Button();
            this.doctorsPictureBox = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lockPictureBox = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)this.doctorsPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.lockPictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.helpPictureBox).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.label1, "Label1");
            this.label1.Name = "Label1";
            resources.ApplyResources(this.label2, "Label2");
            this.label2.Name = "Label2";
            resources.ApplyResources(this.okButton, "Button1");
            this.okButton.Name = "Button1";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(OkButton_Click);
            resources.ApplyResources(this.agreementCheckBox, "LicenseAcceptanceCheckBox");
            this.agreementCheckBox.Name = "LicenseAcceptanceCheckBox";
            this.agreementCheckBox.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.manualButton, "Button2");
            this.manualButton.Image = ImageResources.book_open2;
            this.manualButton.Name = "Button2";
            this.manualButton.UseVisualStyleBackColor = true;
            this.manualButton.Click += new System.EventHandler(ManualButton_Click);
            resources.ApplyResources(this.doctorsPictureBox, "PictureBox1");
            this.doctorsPictureBox.Image = ImageResources.doctors;
            this.doctorsPictureBox.Name = "PictureBox1";
            this.doctorsPictureBox.TabStop = false;
            resources.ApplyResources(this.label3, "Label3");
            this.label3.Name = "Label3";
            resources.ApplyResources(this.lockPictureBox, "PictureBox2");
            this.lockPictureBox.Image = ImageResources.lock_closed;
            this.lockPictureBox.Name = "PictureBox2";
            this.lockPictureBox.TabStop = false;
            resources.ApplyResources(this.label4, "Label4");
            this.label4.Name = "Label4";
            resources.ApplyResources(this.helpPictureBox, "PictureBox3");
            this.helpPictureBox.Image = ImageResources.help3;
            this.helpPictureBox.Name = "PictureBox3";
            this.helpPictureBox.TabStop = false;
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lockPictureBox);
            this.Controls.Add(this.agreementCheckBox);
            this.Controls.Add(this.manualButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.doctorsPictureBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseDialog";
            ((System.ComponentModel.ISupportInitialize)this.doctorsPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.lockPictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.helpPictureBox).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;
        private Button manualButton;
        private Label label1;
        private PictureBox doctorsPictureBox;
        private Label label2;
        private Button okButton;
        private CheckBox agreementCheckBox;
        private Label label3;
        private PictureBox lockPictureBox;
        private Label label4;
        private PictureBox helpPictureBox;
    }
}
