using System;
using System.ComponentModel;
using System.Windows.Forms;

using App.Appointments;
using App;

namespace Brividor.MedicalVisitControl
{
    partial class SendVisitByEmailDialog
    {
        private IContainer components = null;

        private Button btnSendAndCreate;
        private Button btnCancel;
        private GroupBox grpMain;
        private CheckBox chkMemo;
        private Label lblRecipient;
        private ComboBox cboEmails;
        private CheckBox chkMedias;
        private CheckBox chkPrescriptions;
        private CheckBox chkLetter;
        private CheckBox chkPatientName;
        private GroupBox grpMedias;
        private GroupBox grpPrescriptions;
        private GroupBox grpLetter;
        private CheckBox chkLetterRichText;
        private GroupBox grpMemo;
        private GroupBox grpPatient;
        private RadioButton rdbClassicEmail;
        private RadioButton rdbOutlook;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SendVisitByEmailDialog));
            this.btnSendAndCreate = new Button();
            this.btnCancel = new Button();
            this.grpMain = new GroupBox();
            this.grpMedias = new GroupBox();
            this.chkMedias = new CheckBox();
            this.grpPrescriptions = new GroupBox();
            this.chkPrescriptions = new CheckBox();
            this.grpLetter = new GroupBox();
            this.chkLetterRichText = new CheckBox();
            this.chkLetter = new CheckBox();
            this.grpMemo = new GroupBox();
            this.chkMemo = new CheckBox();
            this.grpPatient = new GroupBox();
            this.chkPatientName = new CheckBox();
            this.lblRecipient = new Label();
            this.cboEmails = new ComboBox();
            this.rdbOutlook = new RadioButton();
            this.rdbClassicEmail = new RadioButton();
            this.grpMain.SuspendLayout();
            this.grpMedias.SuspendLayout();
            this.grpPrescriptions.SuspendLayout();
            this.grpLetter.SuspendLayout();
            this.grpMemo.SuspendLayout();
            this.grpPatient.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSendAndCreate
            // 
            resources.ApplyResources(this.btnSendAndCreate, EncodedStringTable.ReadString(1802));
            this.btnSendAndCreate.Name = EncodedStringTable.ReadString(1802);
            this.btnSendAndCreate.UseVisualStyleBackColor = true;
            this.btnSendAndCreate.Click += new EventHandler(this.btn_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, EncodedStringTable.ReadString(4867));
            this.btnCancel.Name = EncodedStringTable.ReadString(4867);
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpMain
            // 
            resources.ApplyResources(this.grpMain, EncodedStringTable.ReadString(381));
            this.grpMain.Controls.Add(this.rdbClassicEmail);
            this.grpMain.Controls.Add(this.rdbOutlook);
            this.grpMain.Controls.Add(this.grpMedias);
            this.grpMain.Controls.Add(this.grpPrescriptions);
            this.grpMain.Controls.Add(this.grpLetter);
            this.grpMain.Controls.Add(this.grpMemo);
            this.grpMain.Controls.Add(this.grpPatient);
            this.grpMain.Controls.Add(this.lblRecipient);
            this.grpMain.Controls.Add(this.cboEmails);
            this.grpMain.Name = EncodedStringTable.ReadString(381);
            this.grpMain.TabStop = false;
            // 
            // grpMedias
            // 
            this.grpMedias.Controls.Add(this.chkMedias);
            resources.ApplyResources(this.grpMedias, EncodedStringTable.ReadString(11275));
            this.grpMedias.Name = EncodedStringTable.ReadString(11275);
            this.grpMedias.TabStop = false;
            // 
            // chkMedias
            // 
            resources.ApplyResources(this.chkMedias, EncodedStringTable.ReadString(11294));
            this.chkMedias.Checked = true;
            this.chkMedias.CheckState = CheckState.Checked;
            this.chkMedias.Name = EncodedStringTable.ReadString(11294);
            this.chkMedias.UseVisualStyleBackColor = true;
            // 
            // grpPrescriptions
            // 
            this.grpPrescriptions.Controls.Add(this.chkPrescriptions);
            resources.ApplyResources(this.grpPrescriptions, EncodedStringTable.ReadString(11313));
            this.grpPrescriptions.Name = EncodedStringTable.ReadString(11313);
            this.grpPrescriptions.TabStop = false;
            // 
            // chkPrescriptions
            // 
            resources.ApplyResources(this.chkPrescriptions, EncodedStringTable.ReadString(11332));
            this.chkPrescriptions.Checked = true;
            this.chkPrescriptions.CheckState = CheckState.Checked;
            this.chkPrescriptions.Name = EncodedStringTable.ReadString(11332);
            this.chkPrescriptions.UseVisualStyleBackColor = true;
            // 
            // grpLetter
            // 
            this.grpLetter.Controls.Add(this.chkLetterRichText);
            this.grpLetter.Controls.Add(this.chkLetter);
            resources.ApplyResources(this.grpLetter, EncodedStringTable.ReadString(11351));
            this.grpLetter.Name = EncodedStringTable.ReadString(11351);
            this.grpLetter.TabStop = false;
            // 
            // chkLetterRichText
            // 
            resources.ApplyResources(this.chkLetterRichText, EncodedStringTable.ReadString(11370));
            this.chkLetterRichText.Checked = true;
            this.chkLetterRichText.CheckState = CheckState.Checked;
            this.chkLetterRichText.Name = EncodedStringTable.ReadString(11370);
            this.chkLetterRichText.UseVisualStyleBackColor = true;
            // 
            // chkLetter
            // 
            resources.ApplyResources(this.chkLetter, EncodedStringTable.ReadString(11397));
            this.chkLetter.Checked = true;
            this.chkLetter.CheckState = CheckState.Checked;
            this.chkLetter.Name = EncodedStringTable.ReadString(11397);
            this.chkLetter.UseVisualStyleBackColor = true;
            // 
            // grpMemo
            // 
            this.grpMemo.Controls.Add(this.chkMemo);
            resources.ApplyResources(this.grpMemo, EncodedStringTable.ReadString(11416));
            this.grpMemo.Name = EncodedStringTable.ReadString(11416);
            this.grpMemo.TabStop = false;
            // 
            // chkMemo
            // 
            resources.ApplyResources(this.chkMemo, EncodedStringTable.ReadString(2132));
            this.chkMemo.Checked = true;
            this.chkMemo.CheckState = CheckState.Checked;
            this.chkMemo.Name = EncodedStringTable.ReadString(2132);
            this.chkMemo.UseVisualStyleBackColor = true;
            // 
            // grpPatient
            // 
            this.grpPatient.Controls.Add(this.chkPatientName);
            resources.ApplyResources(this.grpPatient, EncodedStringTable.ReadString(10530));
            this.grpPatient.Name = EncodedStringTable.ReadString(10530);
            this.grpPatient.TabStop = false;
            // 
            // chkPatientName
            // 
            resources.ApplyResources(this.chkPatientName, EncodedStringTable.ReadString(11435));
            this.chkPatientName.Checked = true;
            this.chkPatientName.CheckState = CheckState.Checked;
            this.chkPatientName.Name = EncodedStringTable.ReadString(11435);
            this.chkPatientName.UseVisualStyleBackColor = true;
            // 
            // lblRecipient
            // 
            resources.ApplyResources(this.lblRecipient, EncodedStringTable.ReadString(1819));
            this.lblRecipient.Name = EncodedStringTable.ReadString(1819);
            // 
            // cboEmails
            // 
            this.cboEmails.FormattingEnabled = true;
            resources.ApplyResources(this.cboEmails, EncodedStringTable.ReadString(6817));
            this.cboEmails.Name = EncodedStringTable.ReadString(6817);
            // 
            // rdbOutlook
            // 
            resources.ApplyResources(this.rdbOutlook, EncodedStringTable.ReadString(11454));
            this.rdbOutlook.Checked = true;
            this.rdbOutlook.Name = EncodedStringTable.ReadString(11454);
            this.rdbOutlook.TabStop = true;
            this.rdbOutlook.UseVisualStyleBackColor = true;
            // 
            // rdbClassicEmail
            // 
            resources.ApplyResources(this.rdbClassicEmail, EncodedStringTable.ReadString(11479));
            this.rdbClassicEmail.Name = EncodedStringTable.ReadString(11479);
            this.rdbClassicEmail.UseVisualStyleBackColor = true;
            // 
            // SendVisitByEmailDialog
            // 
            resources.ApplyResources(this, EncodedStringTable.ReadString(774));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSendAndCreate);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = EncodedStringTable.ReadString(11504);
            this.grpMain.ResumeLayout(false);
            this.grpMain.PerformLayout();
            this.grpMedias.ResumeLayout(false);
            this.grpMedias.PerformLayout();
            this.grpPrescriptions.ResumeLayout(false);
            this.grpPrescriptions.PerformLayout();
            this.grpLetter.ResumeLayout(false);
            this.grpLetter.PerformLayout();
            this.grpMemo.ResumeLayout(false);
            this.grpMemo.PerformLayout();
            this.grpPatient.ResumeLayout(false);
            this.grpPatient.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
