namespace Brividor.WeeklyScheduleControl
{
    partial class AppointmentBillingDialog
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppointmentBillingDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelClientLabel = new System.Windows.Forms.Label();
            this.textBoxClientName = new System.Windows.Forms.TextBox();
            this.radioBillToClient = new System.Windows.Forms.RadioButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.groupBoxBill = new System.Windows.Forms.GroupBox();
            this.billRefText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonBill = new System.Windows.Forms.Button();
            this.groupBoxTo = new System.Windows.Forms.GroupBox();
            this.labelToClient = new System.Windows.Forms.Label();
            this.buttonOtherOrg = new System.Windows.Forms.Button();
            this.buttonComissioner = new System.Windows.Forms.Button();
            this.buttonHospital = new System.Windows.Forms.Button();
            this.buttonLinkedBillTo = new System.Windows.Forms.Button();
            this.radioPatientBillTyp = new System.Windows.Forms.RadioButton();
            this.radioBillToClientTyp = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBoxBill.SuspendLayout();
            this.groupBoxTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.labelClientLabel);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // labelClientLabel
            // 
            resources.ApplyResources(this.labelClientLabel, "labelClientLabel");
            this.labelClientLabel.Name = "labelClientLabel";
            // 
            // textBoxClientName
            // 
            resources.ApplyResources(this.textBoxClientName, "textBoxClientName");
            this.textBoxClientName.Name = "textBoxClientName";
            this.textBoxClientName.ReadOnly = true;
            // 
            // radioBillToClient
            // 
            resources.ApplyResources(this.radioBillToClient, "radioBillToClient");
            this.radioBillToClient.Image = global::Scheduling.SchedulerResources.currency_euro;
            this.radioBillToClient.Name = "radioBillToClient";
            this.radioBillToClient.UseVisualStyleBackColor = true;
            this.radioBillToClient.CheckedChanged += new System.EventHandler(this.radioBillNo_CheckedChanged);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Image = global::Scheduling.SchedulerResources.checkbox;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // groupBoxBill
            // 
            resources.ApplyResources(this.groupBoxBill, "groupBoxBill");
            this.groupBoxBill.Controls.Add(this.billRefText);
            this.groupBoxBill.Controls.Add(this.label2);
            this.groupBoxBill.Controls.Add(this.buttonBill);
            this.groupBoxBill.Name = "groupBoxBill";
            this.groupBoxBill.TabStop = false;
            // 
            // billRefText
            // 
            resources.ApplyResources(this.billRefText, "billRefText");
            this.billRefText.Name = "billRefText";
            this.billRefText.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // buttonBill
            // 
            resources.ApplyResources(this.buttonBill, "buttonBill");
            this.buttonBill.Image = global::Scheduling.SchedulerResources.view;
            this.buttonBill.Name = "buttonBill";
            this.buttonBill.UseVisualStyleBackColor = true;
            this.buttonBill.Click += new System.EventHandler(this.buttonBill_Click);
            // 
            // groupBoxTo
            // 
            resources.ApplyResources(this.groupBoxTo, "groupBoxTo");
            this.groupBoxTo.Controls.Add(this.labelToClient);
            this.groupBoxTo.Controls.Add(this.buttonOtherOrg);
            this.groupBoxTo.Controls.Add(this.textBoxClientName);
            this.groupBoxTo.Controls.Add(this.buttonComissioner);
            this.groupBoxTo.Controls.Add(this.buttonHospital);
            this.groupBoxTo.Controls.Add(this.buttonLinkedBillTo);
            this.groupBoxTo.Name = "groupBoxTo";
            this.groupBoxTo.TabStop = false;
            // 
            // labelToClient
            // 
            resources.ApplyResources(this.labelToClient, "labelToClient");
            this.labelToClient.Name = "labelToClient";
            // 
            // buttonOtherOrg
            // 
            resources.ApplyResources(this.buttonOtherOrg, "buttonOtherOrg");
            this.buttonOtherOrg.Image = global::Scheduling.SchedulerResources.users21;
            this.buttonOtherOrg.Name = "buttonOtherOrg";
            this.buttonOtherOrg.UseVisualStyleBackColor = true;
            this.buttonOtherOrg.Click += new System.EventHandler(this.buttonOtherOrg_Click);
            // 
            // buttonComissioner
            // 
            resources.ApplyResources(this.buttonComissioner, "buttonComissioner");
            this.buttonComissioner.Image = global::Scheduling.SchedulerResources.hospital;
            this.buttonComissioner.Name = "buttonComissioner";
            this.buttonComissioner.UseVisualStyleBackColor = true;
            this.buttonComissioner.Click += new System.EventHandler(this.buttonComissioner_Click);
            // 
            // buttonHospital
            // 
            resources.ApplyResources(this.buttonHospital, "buttonHospital");
            this.buttonHospital.Image = global::Scheduling.SchedulerResources.user11;
            this.buttonHospital.Name = "buttonHospital";
            this.buttonHospital.UseVisualStyleBackColor = true;
            this.buttonHospital.Click += new System.EventHandler(this.buttonHospital_Click);
            // 
            // buttonLinkedBillTo
            // 
            resources.ApplyResources(this.buttonLinkedBillTo, "buttonLinkedBillTo");
            this.buttonLinkedBillTo.Image = global::Scheduling.SchedulerResources.link;
            this.buttonLinkedBillTo.Name = "buttonLinkedBillTo";
            this.buttonLinkedBillTo.UseVisualStyleBackColor = true;
            this.buttonLinkedBillTo.Click += new System.EventHandler(this.buttonLinkedBillTo_Click);
            // 
            // radioPatientBillTyp
            // 
            resources.ApplyResources(this.radioPatientBillTyp, "radioPatientBillTyp");
            this.radioPatientBillTyp.Checked = true;
            this.radioPatientBillTyp.Image = global::Scheduling.SchedulerResources.form_blue;
            this.radioPatientBillTyp.Name = "radioPatientBillTyp";
            this.radioPatientBillTyp.TabStop = true;
            this.radioPatientBillTyp.UseVisualStyleBackColor = true;
            this.radioPatientBillTyp.CheckedChanged += new System.EventHandler(this.radioBillNoTyp_CheckedChanged);
            // 
            // radioBillToClientTyp
            // 
            resources.ApplyResources(this.radioBillToClientTyp, "radioBillToClientTyp");
            this.radioBillToClientTyp.Image = global::Scheduling.SchedulerResources.user1_view1;
            this.radioBillToClientTyp.Name = "radioBillToClientTyp";
            this.radioBillToClientTyp.UseVisualStyleBackColor = true;
            this.radioBillToClientTyp.CheckedChanged += new System.EventHandler(this.radioBillToClientTyp_CheckedChanged);
            // 
            // AppointmentBillingDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.radioBillToClientTyp);
            this.Controls.Add(this.radioPatientBillTyp);
            this.Controls.Add(this.groupBoxTo);
            this.Controls.Add(this.groupBoxBill);
            this.Controls.Add(this.radioBillToClient);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppointmentBillingDialog";
            this.groupBox1.ResumeLayout(false);
            this.groupBoxBill.ResumeLayout(false);
            this.groupBoxBill.PerformLayout();
            this.groupBoxTo.ResumeLayout(false);
            this.groupBoxTo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioBillToClient;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.TextBox textBoxClientName;
        private System.Windows.Forms.GroupBox groupBoxBill;
        private System.Windows.Forms.RadioButton radioPatientBillTyp;
        private System.Windows.Forms.GroupBox groupBoxTo;
        private System.Windows.Forms.RadioButton radioBillToClientTyp;
        private System.Windows.Forms.Label labelClientLabel;
        private System.Windows.Forms.Button buttonLinkedBillTo;
        private System.Windows.Forms.Button buttonHospital;
        private System.Windows.Forms.Button buttonComissioner;
        private System.Windows.Forms.Button buttonOtherOrg;
        private System.Windows.Forms.Label labelToClient;
        private System.Windows.Forms.Button buttonBill;
        private System.Windows.Forms.TextBox billRefText;
        private System.Windows.Forms.Label label2;

    }
}
