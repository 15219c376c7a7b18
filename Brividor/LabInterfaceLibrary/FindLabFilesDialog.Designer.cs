namespace Brividor.LabInterfaceLibrary
{
    partial class FindLabFilesDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindLabFilesDialog));
            this.btnSaveQuery = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCont = new System.Windows.Forms.Button();
            this.gbInterNumber = new System.Windows.Forms.GroupBox();
            this.cbNumberEnd = new System.Windows.Forms.CheckBox();
            this.nudend = new System.Windows.Forms.NumericUpDown();
            this.nudstart = new System.Windows.Forms.NumericUpDown();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.cbNumberInterval = new System.Windows.Forms.CheckBox();
            this.cbDateInterval = new System.Windows.Forms.CheckBox();
            this.cbIsPatientId = new System.Windows.Forms.CheckBox();
            this.gbDate = new System.Windows.Forms.GroupBox();
            this.dicTwoDates = new Brividor.DorriVio.Dates.DateIntervalControl();
            this.gbPatient = new System.Windows.Forms.GroupBox();
            this.btnSetPatient = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblSurname = new System.Windows.Forms.Label();
            this.txtSurname = new System.Windows.Forms.TextBox();
            this.cmbPatientWorkplace = new System.Windows.Forms.ComboBox();
            this.lblPatientWorkplace = new System.Windows.Forms.Label();
            this.cbNotes = new System.Windows.Forms.CheckBox();
            this.gbNotes = new System.Windows.Forms.GroupBox();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.cbMedLocation = new System.Windows.Forms.CheckBox();
            this.gbMedLocation = new System.Windows.Forms.GroupBox();
            this.cmbMedLocation = new System.Windows.Forms.ComboBox();
            this.cbPrescribingDoctor = new System.Windows.Forms.CheckBox();
            this.gbPrescribingDoc = new System.Windows.Forms.GroupBox();
            this.cmbPrescribingDoctor = new System.Windows.Forms.ComboBox();
            this.cbInsurance = new System.Windows.Forms.CheckBox();
            this.gbInsurance = new System.Windows.Forms.GroupBox();
            this.cmbInsurances = new System.Windows.Forms.ComboBox();
            this.cbAnalisys = new System.Windows.Forms.CheckBox();
            this.gbAnalisys = new System.Windows.Forms.GroupBox();
            this.lbLabTests = new System.Windows.Forms.ListBox();
            this.btnAddAnalisys = new System.Windows.Forms.Button();
            this.cbGeneric = new System.Windows.Forms.CheckBox();
            this.gbGeneric = new System.Windows.Forms.GroupBox();
            this.cmbIsHandedOut = new System.Windows.Forms.ComboBox();
            this.lblHandedOut = new System.Windows.Forms.Label();
            this.cmbIsBilled = new System.Windows.Forms.ComboBox();
            this.lblBilled = new System.Windows.Forms.Label();
            this.cmbSentByEmail = new System.Windows.Forms.ComboBox();
            this.lblSentByEmail = new System.Windows.Forms.Label();
            this.cmbIsPrinted = new System.Windows.Forms.ComboBox();
            this.lblPrinted = new System.Windows.Forms.Label();
            this.cmbIsUrgent = new System.Windows.Forms.ComboBox();
            this.lblUrgent = new System.Windows.Forms.Label();
            this.cbDatePickup = new System.Windows.Forms.CheckBox();
            this.gbDatePickup = new System.Windows.Forms.GroupBox();
            this.dfDates = new Brividor.DorriVio.Dates.DateFutureRangeControl();
            this.button1 = new System.Windows.Forms.Button();
            this.gbInterNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstart)).BeginInit();
            this.gbDate.SuspendLayout();
            this.gbPatient.SuspendLayout();
            this.gbNotes.SuspendLayout();
            this.gbMedLocation.SuspendLayout();
            this.gbPrescribingDoc.SuspendLayout();
            this.gbInsurance.SuspendLayout();
            this.gbAnalisys.SuspendLayout();
            this.gbGeneric.SuspendLayout();
            this.gbDatePickup.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveQuery
            // 
            resources.ApplyResources(this.btnSaveQuery, "btnSaveQuery");
            this.btnSaveQuery.Name = "btnSaveQuery";
            this.btnSaveQuery.UseVisualStyleBackColor = true;
            this.btnSaveQuery.Click += new System.EventHandler(this.btnSaveQuery_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnCont
            // 
            resources.ApplyResources(this.btnCont, "btnCont");
            this.btnCont.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCont.Image = global::A.Resources.view2;
            this.btnCont.Name = "btnCont";
            this.btnCont.UseVisualStyleBackColor = true;
            this.btnCont.Click += new System.EventHandler(this.btnCont_Click);
            // 
            // gbInterNumber
            // 
            this.gbInterNumber.Controls.Add(this.cbNumberEnd);
            this.gbInterNumber.Controls.Add(this.nudend);
            this.gbInterNumber.Controls.Add(this.nudstart);
            this.gbInterNumber.Controls.Add(this.lblEnd);
            this.gbInterNumber.Controls.Add(this.lblStart);
            resources.ApplyResources(this.gbInterNumber, "gbInterNumber");
            this.gbInterNumber.Name = "gbInterNumber";
            this.gbInterNumber.TabStop = false;
            // 
            // cbNumberEnd
            // 
            resources.ApplyResources(this.cbNumberEnd, "cbNumberEnd");
            this.cbNumberEnd.Name = "cbNumberEnd";
            this.cbNumberEnd.UseVisualStyleBackColor = true;
            this.cbNumberEnd.CheckedChanged += new System.EventHandler(this.cbNumberEnd_CheckedChanged);
            // 
            // nudend
            // 
            resources.ApplyResources(this.nudend, "nudend");
            this.nudend.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudend.Name = "nudend";
            this.nudend.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudstart
            // 
            resources.ApplyResources(this.nudstart, "nudstart");
            this.nudstart.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudstart.Name = "nudstart";
            this.nudstart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblEnd
            // 
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.Name = "lblEnd";
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.Name = "lblStart";
            // 
            // cbNumberInterval
            // 
            resources.ApplyResources(this.cbNumberInterval, "cbNumberInterval");
            this.cbNumberInterval.Name = "cbNumberInterval";
            this.cbNumberInterval.CheckedChanged += new System.EventHandler(this.cbNumberInterval_CheckedChanged);
            // 
            // cbDateInterval
            // 
            resources.ApplyResources(this.cbDateInterval, "cbDateInterval");
            this.cbDateInterval.Image = global::A.Resources.calendar1;
            this.cbDateInterval.Name = "cbDateInterval";
            this.cbDateInterval.CheckedChanged += new System.EventHandler(this.cbDateInterval_CheckedChanged);
            // 
            // cbIsPatientId
            // 
            resources.ApplyResources(this.cbIsPatientId, "cbIsPatientId");
            this.cbIsPatientId.Image = global::A.Resources.user1;
            this.cbIsPatientId.Name = "cbIsPatientId";
            this.cbIsPatientId.CheckedChanged += new System.EventHandler(this.cbIsPatientId_CheckedChanged);
            // 
            // gbDate
            // 
            this.gbDate.Controls.Add(this.dicTwoDates);
            resources.ApplyResources(this.gbDate, "gbDate");
            this.gbDate.Name = "gbDate";
            this.gbDate.TabStop = false;
            // 
            // dicTwoDates
            // 
            resources.ApplyResources(this.dicTwoDates, "dicTwoDates");
            this.dicTwoDates.Name = "dicTwoDates";
            // 
            // gbPatient
            // 
            this.gbPatient.Controls.Add(this.btnSetPatient);
            this.gbPatient.Controls.Add(this.txtName);
            this.gbPatient.Controls.Add(this.lblName);
            this.gbPatient.Controls.Add(this.lblSurname);
            this.gbPatient.Controls.Add(this.txtSurname);
            resources.ApplyResources(this.gbPatient, "gbPatient");
            this.gbPatient.Name = "gbPatient";
            this.gbPatient.TabStop = false;
            // 
            // btnSetPatient
            // 
            resources.ApplyResources(this.btnSetPatient, "btnSetPatient");
            this.btnSetPatient.Name = "btnSetPatient";
            this.btnSetPatient.Click += new System.EventHandler(this.btnSetPatient_Click);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblSurname
            // 
            resources.ApplyResources(this.lblSurname, "lblSurname");
            this.lblSurname.Name = "lblSurname";
            // 
            // txtSurname
            // 
            resources.ApplyResources(this.txtSurname, "txtSurname");
            this.txtSurname.Name = "txtSurname";
            // 
            // cmbPatientWorkplace
            // 
            this.cmbPatientWorkplace.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPatientWorkplace, "cmbPatientWorkplace");
            this.cmbPatientWorkplace.Name = "cmbPatientWorkplace";
            // 
            // lblPatientWorkplace
            // 
            resources.ApplyResources(this.lblPatientWorkplace, "lblPatientWorkplace");
            this.lblPatientWorkplace.Name = "lblPatientWorkplace";
            // 
            // cbNotes
            // 
            resources.ApplyResources(this.cbNotes, "cbNotes");
            this.cbNotes.AutoEllipsis = true;
            this.cbNotes.Name = "cbNotes";
            this.cbNotes.UseVisualStyleBackColor = true;
            this.cbNotes.CheckedChanged += new System.EventHandler(this.cbNotes_CheckedChanged);
            // 
            // gbNotes
            // 
            this.gbNotes.Controls.Add(this.txtNotes);
            resources.ApplyResources(this.gbNotes, "gbNotes");
            this.gbNotes.Name = "gbNotes";
            this.gbNotes.TabStop = false;
            // 
            // txtNotes
            // 
            resources.ApplyResources(this.txtNotes, "txtNotes");
            this.txtNotes.Name = "txtNotes";
            // 
            // cbMedLocation
            // 
            resources.ApplyResources(this.cbMedLocation, "cbMedLocation");
            this.cbMedLocation.Image = global::A.Resources.hospital1;
            this.cbMedLocation.Name = "cbMedLocation";
            this.cbMedLocation.CheckedChanged += new System.EventHandler(this.cbMedLocation_CheckedChanged);
            // 
            // gbMedLocation
            // 
            this.gbMedLocation.Controls.Add(this.cmbMedLocation);
            resources.ApplyResources(this.gbMedLocation, "gbMedLocation");
            this.gbMedLocation.Name = "gbMedLocation";
            this.gbMedLocation.TabStop = false;
            // 
            // cmbMedLocation
            // 
            this.cmbMedLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMedLocation.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMedLocation, "cmbMedLocation");
            this.cmbMedLocation.Name = "cmbMedLocation";
            // 
            // cbPrescribingDoctor
            // 
            resources.ApplyResources(this.cbPrescribingDoctor, "cbPrescribingDoctor");
            this.cbPrescribingDoctor.Image = global::A.Resources.doctor;
            this.cbPrescribingDoctor.Name = "cbPrescribingDoctor";
            this.cbPrescribingDoctor.CheckedChanged += new System.EventHandler(this.cbPrescribingDoctor_CheckedChanged);
            // 
            // gbPrescribingDoc
            // 
            this.gbPrescribingDoc.Controls.Add(this.cmbPrescribingDoctor);
            resources.ApplyResources(this.gbPrescribingDoc, "gbPrescribingDoc");
            this.gbPrescribingDoc.Name = "gbPrescribingDoc";
            this.gbPrescribingDoc.TabStop = false;
            // 
            // cmbPrescribingDoctor
            // 
            this.cmbPrescribingDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrescribingDoctor.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPrescribingDoctor, "cmbPrescribingDoctor");
            this.cmbPrescribingDoctor.Name = "cmbPrescribingDoctor";
            // 
            // cbInsurance
            // 
            resources.ApplyResources(this.cbInsurance, "cbInsurance");
            this.cbInsurance.Image = global::A.Resources.officebuilding;
            this.cbInsurance.Name = "cbInsurance";
            this.cbInsurance.CheckedChanged += new System.EventHandler(this.cbInsurance_CheckedChanged);
            // 
            // gbInsurance
            // 
            this.gbInsurance.Controls.Add(this.button1);
            this.gbInsurance.Controls.Add(this.cmbInsurances);
            this.gbInsurance.Controls.Add(this.cmbPatientWorkplace);
            this.gbInsurance.Controls.Add(this.lblPatientWorkplace);
            resources.ApplyResources(this.gbInsurance, "gbInsurance");
            this.gbInsurance.Name = "gbInsurance";
            this.gbInsurance.TabStop = false;
            // 
            // cmbInsurances
            // 
            this.cmbInsurances.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInsurances.FormattingEnabled = true;
            resources.ApplyResources(this.cmbInsurances, "cmbInsurances");
            this.cmbInsurances.Name = "cmbInsurances";
            // 
            // cbAnalisys
            // 
            resources.ApplyResources(this.cbAnalisys, "cbAnalisys");
            this.cbAnalisys.Image = global::A.Resources.potion_blue1;
            this.cbAnalisys.Name = "cbAnalisys";
            this.cbAnalisys.CheckedChanged += new System.EventHandler(this.cbAnalisys_CheckedChanged);
            // 
            // gbAnalisys
            // 
            this.gbAnalisys.Controls.Add(this.lbLabTests);
            this.gbAnalisys.Controls.Add(this.btnAddAnalisys);
            resources.ApplyResources(this.gbAnalisys, "gbAnalisys");
            this.gbAnalisys.Name = "gbAnalisys";
            this.gbAnalisys.TabStop = false;
            // 
            // lbLabTests
            // 
            this.lbLabTests.FormattingEnabled = true;
            resources.ApplyResources(this.lbLabTests, "lbLabTests");
            this.lbLabTests.Name = "lbLabTests";
            // 
            // btnAddAnalisys
            // 
            this.btnAddAnalisys.Image = global::A.Resources.add2;
            resources.ApplyResources(this.btnAddAnalisys, "btnAddAnalisys");
            this.btnAddAnalisys.Name = "btnAddAnalisys";
            this.btnAddAnalisys.UseVisualStyleBackColor = true;
            this.btnAddAnalisys.Click += new System.EventHandler(this.btnAddAnalisys_Click);
            // 
            // cbGeneric
            // 
            resources.ApplyResources(this.cbGeneric, "cbGeneric");
            this.cbGeneric.AutoEllipsis = true;
            this.cbGeneric.Image = global::A.Resources.printer21;
            this.cbGeneric.Name = "cbGeneric";
            this.cbGeneric.UseVisualStyleBackColor = true;
            this.cbGeneric.CheckedChanged += new System.EventHandler(this.cbGeneric_CheckedChanged);
            // 
            // gbGeneric
            // 
            this.gbGeneric.Controls.Add(this.cmbIsHandedOut);
            this.gbGeneric.Controls.Add(this.lblHandedOut);
            this.gbGeneric.Controls.Add(this.cmbIsBilled);
            this.gbGeneric.Controls.Add(this.lblBilled);
            this.gbGeneric.Controls.Add(this.cmbSentByEmail);
            this.gbGeneric.Controls.Add(this.lblSentByEmail);
            this.gbGeneric.Controls.Add(this.cmbIsPrinted);
            this.gbGeneric.Controls.Add(this.lblPrinted);
            this.gbGeneric.Controls.Add(this.cmbIsUrgent);
            this.gbGeneric.Controls.Add(this.lblUrgent);
            resources.ApplyResources(this.gbGeneric, "gbGeneric");
            this.gbGeneric.Name = "gbGeneric";
            this.gbGeneric.TabStop = false;
            // 
            // cmbIsHandedOut
            // 
            this.cmbIsHandedOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsHandedOut.FormattingEnabled = true;
            this.cmbIsHandedOut.Items.AddRange(new object[] {
            global::A.Resources.YesOrNo,
            global::A.Resources.Yes,
            global::A.Resources.No});
            resources.ApplyResources(this.cmbIsHandedOut, "cmbIsHandedOut");
            this.cmbIsHandedOut.Name = "cmbIsHandedOut";
            // 
            // lblHandedOut
            // 
            resources.ApplyResources(this.lblHandedOut, "lblHandedOut");
            this.lblHandedOut.Name = "lblHandedOut";
            // 
            // cmbIsBilled
            // 
            this.cmbIsBilled.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsBilled.FormattingEnabled = true;
            this.cmbIsBilled.Items.AddRange(new object[] {
            global::A.Resources.YesOrNo,
            global::A.Resources.Yes,
            global::A.Resources.No});
            resources.ApplyResources(this.cmbIsBilled, "cmbIsBilled");
            this.cmbIsBilled.Name = "cmbIsBilled";
            // 
            // lblBilled
            // 
            resources.ApplyResources(this.lblBilled, "lblBilled");
            this.lblBilled.Name = "lblBilled";
            // 
            // cmbSentByEmail
            // 
            this.cmbSentByEmail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSentByEmail.FormattingEnabled = true;
            this.cmbSentByEmail.Items.AddRange(new object[] {
            global::A.Resources.YesOrNo,
            global::A.Resources.Yes,
            global::A.Resources.No});
            resources.ApplyResources(this.cmbSentByEmail, "cmbSentByEmail");
            this.cmbSentByEmail.Name = "cmbSentByEmail";
            // 
            // lblSentByEmail
            // 
            resources.ApplyResources(this.lblSentByEmail, "lblSentByEmail");
            this.lblSentByEmail.Name = "lblSentByEmail";
            // 
            // cmbIsPrinted
            // 
            this.cmbIsPrinted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsPrinted.FormattingEnabled = true;
            this.cmbIsPrinted.Items.AddRange(new object[] {
            global::A.Resources.YesOrNo,
            global::A.Resources.Yes,
            global::A.Resources.No});
            resources.ApplyResources(this.cmbIsPrinted, "cmbIsPrinted");
            this.cmbIsPrinted.Name = "cmbIsPrinted";
            // 
            // lblPrinted
            // 
            resources.ApplyResources(this.lblPrinted, "lblPrinted");
            this.lblPrinted.Name = "lblPrinted";
            // 
            // cmbIsUrgent
            // 
            this.cmbIsUrgent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIsUrgent.FormattingEnabled = true;
            this.cmbIsUrgent.Items.AddRange(new object[] {
            global::A.Resources.YesOrNo,
            global::A.Resources.Yes,
            global::A.Resources.No});
            resources.ApplyResources(this.cmbIsUrgent, "cmbIsUrgent");
            this.cmbIsUrgent.Name = "cmbIsUrgent";
            // 
            // lblUrgent
            // 
            resources.ApplyResources(this.lblUrgent, "lblUrgent");
            this.lblUrgent.Name = "lblUrgent";
            // 
            // cbDatePickup
            // 
            resources.ApplyResources(this.cbDatePickup, "cbDatePickup");
            this.cbDatePickup.Image = global::A.Resources.hand_paper;
            this.cbDatePickup.Name = "cbDatePickup";
            this.cbDatePickup.CheckedChanged += new System.EventHandler(this.cbDatePickup_CheckedChanged);
            // 
            // gbDatePickup
            // 
            this.gbDatePickup.Controls.Add(this.dfDates);
            resources.ApplyResources(this.gbDatePickup, "gbDatePickup");
            this.gbDatePickup.Name = "gbDatePickup";
            this.gbDatePickup.TabStop = false;
            // 
            // dfDates
            // 
            resources.ApplyResources(this.dfDates, "dfDates");
            this.dfDates.Name = "dfDates";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Image = global::A.Resources.view;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FindLabFilesDialog
            // 
            this.AcceptButton = this.btnCont;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.cbDatePickup);
            this.Controls.Add(this.gbDatePickup);
            this.Controls.Add(this.cbGeneric);
            this.Controls.Add(this.gbGeneric);
            this.Controls.Add(this.cbAnalisys);
            this.Controls.Add(this.gbAnalisys);
            this.Controls.Add(this.cbInsurance);
            this.Controls.Add(this.cbPrescribingDoctor);
            this.Controls.Add(this.gbInsurance);
            this.Controls.Add(this.gbPrescribingDoc);
            this.Controls.Add(this.cbMedLocation);
            this.Controls.Add(this.gbMedLocation);
            this.Controls.Add(this.cbNotes);
            this.Controls.Add(this.gbNotes);
            this.Controls.Add(this.btnSaveQuery);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCont);
            this.Controls.Add(this.gbInterNumber);
            this.Controls.Add(this.cbNumberInterval);
            this.Controls.Add(this.cbDateInterval);
            this.Controls.Add(this.cbIsPatientId);
            this.Controls.Add(this.gbDate);
            this.Controls.Add(this.gbPatient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FindLabFilesDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.gbInterNumber.ResumeLayout(false);
            this.gbInterNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudstart)).EndInit();
            this.gbDate.ResumeLayout(false);
            this.gbPatient.ResumeLayout(false);
            this.gbPatient.PerformLayout();
            this.gbNotes.ResumeLayout(false);
            this.gbNotes.PerformLayout();
            this.gbMedLocation.ResumeLayout(false);
            this.gbPrescribingDoc.ResumeLayout(false);
            this.gbInsurance.ResumeLayout(false);
            this.gbInsurance.PerformLayout();
            this.gbAnalisys.ResumeLayout(false);
            this.gbGeneric.ResumeLayout(false);
            this.gbGeneric.PerformLayout();
            this.gbDatePickup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnSaveQuery;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCont;
        private System.Windows.Forms.GroupBox gbInterNumber;
        private System.Windows.Forms.CheckBox cbNumberEnd;
        private System.Windows.Forms.NumericUpDown nudend;
        private System.Windows.Forms.NumericUpDown nudstart;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.CheckBox cbNumberInterval;
        private System.Windows.Forms.CheckBox cbDateInterval;
        private System.Windows.Forms.CheckBox cbIsPatientId;
        private System.Windows.Forms.GroupBox gbDate;
        private System.Windows.Forms.GroupBox gbPatient;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblSurname;
        private System.Windows.Forms.TextBox txtSurname;
        private System.Windows.Forms.CheckBox cbNotes;
        private System.Windows.Forms.GroupBox gbNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.CheckBox cbMedLocation;
        private System.Windows.Forms.GroupBox gbMedLocation;
        private System.Windows.Forms.CheckBox cbPrescribingDoctor;
        private System.Windows.Forms.GroupBox gbPrescribingDoc;
        private System.Windows.Forms.CheckBox cbInsurance;
        private System.Windows.Forms.GroupBox gbInsurance;
        private System.Windows.Forms.CheckBox cbAnalisys;
        private System.Windows.Forms.GroupBox gbAnalisys;
        private System.Windows.Forms.CheckBox cbGeneric;
        private System.Windows.Forms.GroupBox gbGeneric;
        private System.Windows.Forms.ComboBox cmbSentByEmail;
        private System.Windows.Forms.Label lblSentByEmail;
        private System.Windows.Forms.ComboBox cmbIsPrinted;
        private System.Windows.Forms.Label lblPrinted;
        private System.Windows.Forms.ComboBox cmbIsUrgent;
        private System.Windows.Forms.Label lblUrgent;
        private System.Windows.Forms.ComboBox cmbMedLocation;
        private System.Windows.Forms.ComboBox cmbPrescribingDoctor;
        private System.Windows.Forms.ComboBox cmbInsurances;
        private System.Windows.Forms.Button btnAddAnalisys;
        private Brividor.DorriVio.Dates.DateIntervalControl dicTwoDates;
        private System.Windows.Forms.ComboBox cmbIsBilled;
        private System.Windows.Forms.Label lblBilled;
        private System.Windows.Forms.ComboBox cmbIsHandedOut;
        private System.Windows.Forms.Label lblHandedOut;
        private System.Windows.Forms.ListBox lbLabTests;
        private System.Windows.Forms.CheckBox cbDatePickup;
        private System.Windows.Forms.GroupBox gbDatePickup;
        private Brividor.DorriVio.Dates.DateFutureRangeControl dfDates;
        private System.Windows.Forms.ComboBox cmbPatientWorkplace;
        private System.Windows.Forms.Label lblPatientWorkplace;
        private System.Windows.Forms.Button btnSetPatient;
        private System.Windows.Forms.Button button1;
    }
}
