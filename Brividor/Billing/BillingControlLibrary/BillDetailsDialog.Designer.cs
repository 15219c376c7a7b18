using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.Billing.BillingControlLibrary
{
	partial class BillDetailsDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillDetailsDialog));
			this.labelBillOrRefundNr = new System.Windows.Forms.Label();
			this.txtBillNumber = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.datePicker = new System.Windows.Forms.DateTimePicker();
			this.labelDate = new System.Windows.Forms.Label();
			this.clientdatagroupbox = new System.Windows.Forms.GroupBox();
			this.labelWarningBirthdate = new System.Windows.Forms.Label();
			this.labelWarningSurname = new System.Windows.Forms.Label();
			this.radioSociety = new System.Windows.Forms.RadioButton();
			this.radioIndividual = new System.Windows.Forms.RadioButton();
			this.buttonSelectClient = new System.Windows.Forms.Button();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.labelNotes = new System.Windows.Forms.Label();
			this.searchclientbtn = new System.Windows.Forms.Button();
			this.txtClientName = new System.Windows.Forms.TextBox();
			this.labelName2 = new System.Windows.Forms.Label();
			this.txtClientSurname = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbExpandIfSociety = new System.Windows.Forms.CheckBox();
			this.txtTaxID2 = new System.Windows.Forms.TextBox();
			this.labelTaxID2 = new System.Windows.Forms.Label();
			this.txtTaxID = new System.Windows.Forms.TextBox();
			this.labelTaxID = new System.Windows.Forms.Label();
			this.txtClientAddress = new System.Windows.Forms.TextBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.dateTimePickerBirthdate = new System.Windows.Forms.DateTimePicker();
			this.labelBirthDate = new System.Windows.Forms.Label();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.topPanel = new System.Windows.Forms.GroupBox();
			this.labelPrivacyInfo = new System.Windows.Forms.Label();
			this.labelInsuranceInfo = new System.Windows.Forms.Label();
			this.labelInsuranceTypeInfo = new System.Windows.Forms.Label();
			this.labelReferralInfo = new System.Windows.Forms.Label();
			this.labelASLInfo = new System.Windows.Forms.Label();
			this.labelCreationDateInfo = new System.Windows.Forms.Label();
			this.labelOfficeInfo = new System.Windows.Forms.Label();
			this.labelEmailInfo = new System.Windows.Forms.Label();
			this.labelMobileInfo = new System.Windows.Forms.Label();
			this.labelPhoneInfo = new System.Windows.Forms.Label();
			this.btnMissingClientData = new System.Windows.Forms.Button();
			this.txtClientPostalCode = new System.Windows.Forms.TextBox();
			this.labelProvince = new System.Windows.Forms.Label();
			this.txtClientProvince = new System.Windows.Forms.TextBox();
			this.txtClientCity = new System.Windows.Forms.TextBox();
			this.billpropertiesgroupbox = new System.Windows.Forms.GroupBox();
			this.labelStatus2 = new System.Windows.Forms.Label();
			this.locationGroupGroupbox = new System.Windows.Forms.GroupBox();
			this.locationGroupCB = new System.Windows.Forms.ComboBox();
			this.plogo = new System.Windows.Forms.Label();
			this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
			this.btnUsernameWhoCreatedBill = new System.Windows.Forms.Button();
			this.labelCreatedBy = new System.Windows.Forms.Label();
			this.clientdatagroupbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.topPanel.SuspendLayout();
			this.billpropertiesgroupbox.SuspendLayout();
			this.locationGroupGroupbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
			this.SuspendLayout();
			// 
			// labelBillOrRefundNr
			// 
			resources.ApplyResources(this.labelBillOrRefundNr, "labelName");
			this.labelBillOrRefundNr.Name = "labelName";
			// 
			// txtBillNumber
			// 
			resources.ApplyResources(this.txtBillNumber, "txtBillNumber");
			this.txtBillNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtBillNumber.Name = "txtBillNumber";
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = false;
			this.buttonOk.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			// 
			// datePicker
			// 
			this.datePicker.Checked = false;
			resources.ApplyResources(this.datePicker, "datePicker");
			this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.datePicker.Name = "datePicker";
			this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
			// 
			// labelDate
			// 
			resources.ApplyResources(this.labelDate, "labelDate");
			this.labelDate.Name = "labelDate";
			// 
			// clientdatagroupbox
			// 
			this.clientdatagroupbox.Controls.Add(this.labelWarningBirthdate);
			this.clientdatagroupbox.Controls.Add(this.labelWarningSurname);
			this.clientdatagroupbox.Controls.Add(this.radioSociety);
			this.clientdatagroupbox.Controls.Add(this.radioIndividual);
			this.clientdatagroupbox.Controls.Add(this.buttonSelectClient);
			this.clientdatagroupbox.Controls.Add(this.txtNotes);
			this.clientdatagroupbox.Controls.Add(this.labelNotes);
			this.clientdatagroupbox.Controls.Add(this.searchclientbtn);
			this.clientdatagroupbox.Controls.Add(this.txtClientName);
			this.clientdatagroupbox.Controls.Add(this.labelName2);
			this.clientdatagroupbox.Controls.Add(this.txtClientSurname);
			this.clientdatagroupbox.Controls.Add(this.label1);
			resources.ApplyResources(this.clientdatagroupbox, "clientdatagroupbox");
			this.clientdatagroupbox.Name = "clientdatagroupbox";
			this.clientdatagroupbox.TabStop = false;
			// 
			// labelWarningBirthdate
			// 
			resources.ApplyResources(this.labelWarningBirthdate, "labelWarningBirthdate");
			this.labelWarningBirthdate.Name = "labelWarningBirthdate";
			// 
			// labelWarningSurname
			// 
			resources.ApplyResources(this.labelWarningSurname, "labelWarningSurname");
			this.labelWarningSurname.Name = "labelWarningSurname";
			// 
			// radioSociety
			// 
			resources.ApplyResources(this.radioSociety, "radioSociety");
			this.radioSociety.Name = "radioSociety";
			this.radioSociety.CheckedChanged += new System.EventHandler(this.radioIndividual_CheckedChanged);
			// 
			// radioIndividual
			// 
			resources.ApplyResources(this.radioIndividual, "radioIndividual");
			this.radioIndividual.Checked = true;
			this.radioIndividual.Name = "radioIndividual";
			this.radioIndividual.TabStop = true;
			this.radioIndividual.CheckedChanged += new System.EventHandler(this.radioIndividual_CheckedChanged);
			// 
			// buttonSelectClient
			// 
			resources.ApplyResources(this.buttonSelectClient, "buttonSelectClient");
			this.buttonSelectClient.Image = global::BillPrinting.BillingStrings.users2;
			this.buttonSelectClient.Name = "buttonSelectClient";
			this.buttonSelectClient.Click += new System.EventHandler(this.btnSearchClientInDatabase);
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			resources.ApplyResources(this.txtNotes, "txtNotes");
			this.txtNotes.Name = "txtNotes";
			// 
			// labelNotes
			// 
			resources.ApplyResources(this.labelNotes, "labelNotes");
			this.labelNotes.Name = "labelNotes";
			// 
			// searchclientbtn
			// 
			resources.ApplyResources(this.searchclientbtn, "searchclientbtn");
			this.searchclientbtn.Image = global::BillPrinting.ImageResources.People7;
			this.searchclientbtn.Name = "searchclientbtn";
			this.searchclientbtn.Click += new System.EventHandler(this.btnSelectClientFromDatabase);
			// 
			// txtClientName
			// 
			resources.ApplyResources(this.txtClientName, "txtClientName");
			this.txtClientName.Name = "txtClientName";
			this.txtClientName.TextChanged += new System.EventHandler(this.txtClientName_TextChanged);
			// 
			// labelName2
			// 
			resources.ApplyResources(this.labelName2, "labelName2");
			this.labelName2.Name = "labelName2";
			// 
			// txtClientSurname
			// 
			resources.ApplyResources(this.txtClientSurname, "txtClientSurname");
			this.txtClientSurname.Name = "txtClientSurname";
			this.txtClientSurname.TextChanged += new System.EventHandler(this.txtClientSurname_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// cbExpandIfSociety
			// 
			resources.ApplyResources(this.cbExpandIfSociety, "cbExpandIfSociety");
			this.cbExpandIfSociety.Checked = true;
			this.cbExpandIfSociety.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbExpandIfSociety.Image = global::BillPrinting.ImageResources.id_card_view;
			this.cbExpandIfSociety.Name = "cbExpandIfSociety";
			this.cbExpandIfSociety.UseVisualStyleBackColor = true;
			this.cbExpandIfSociety.CheckedChanged += new System.EventHandler(this.cbExpandIfSociety_CheckedChanged);
			// 
			// txtTaxID2
			// 
			resources.ApplyResources(this.txtTaxID2, "txtTaxID2");
			this.txtTaxID2.Name = "txtTaxID2";
			this.txtTaxID2.TextChanged += new System.EventHandler(this.txtTaxID2_TextChanged);
			// 
			// labelTaxID2
			// 
			resources.ApplyResources(this.labelTaxID2, "labelTaxID2");
			this.labelTaxID2.Name = "labelTaxID2";
			// 
			// txtTaxID
			// 
			resources.ApplyResources(this.txtTaxID, "txtTaxID");
			this.txtTaxID.Name = "txtTaxID";
			this.txtTaxID.TextChanged += new System.EventHandler(this.txtTaxID_TextChanged);
			// 
			// labelTaxID
			// 
			resources.ApplyResources(this.labelTaxID, "labelTaxID");
			this.labelTaxID.Name = "labelTaxID";
			// 
			// txtClientAddress
			// 
			this.txtClientAddress.AcceptsReturn = true;
			resources.ApplyResources(this.txtClientAddress, "txtClientAddress");
			this.txtClientAddress.Name = "txtClientAddress";
			this.txtClientAddress.TextChanged += new System.EventHandler(this.txtClientAddress_TextChanged);
			// 
			// labelAddress
			// 
			resources.ApplyResources(this.labelAddress, "labelAddress");
			this.labelAddress.Name = "labelAddress";
			// 
			// dateTimePickerBirthdate
			// 
			resources.ApplyResources(this.dateTimePickerBirthdate, "dateTimePickerBirthdate");
			this.dateTimePickerBirthdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePickerBirthdate.Name = "dateTimePickerBirthdate";
			this.dateTimePickerBirthdate.ValueChanged += new System.EventHandler(this.datePickerBirthDate_ValueChanged);
			// 
			// labelBirthDate
			// 
			resources.ApplyResources(this.labelBirthDate, "labelBirthDate");
			this.labelBirthDate.Name = "labelBirthDate";
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// topPanel
			// 
			this.topPanel.Controls.Add(this.labelPrivacyInfo);
			this.topPanel.Controls.Add(this.labelInsuranceInfo);
			this.topPanel.Controls.Add(this.labelInsuranceTypeInfo);
			this.topPanel.Controls.Add(this.labelReferralInfo);
			this.topPanel.Controls.Add(this.labelASLInfo);
			this.topPanel.Controls.Add(this.dateTimePickerBirthdate);
			this.topPanel.Controls.Add(this.labelBirthDate);
			this.topPanel.Controls.Add(this.labelCreationDateInfo);
			this.topPanel.Controls.Add(this.labelOfficeInfo);
			this.topPanel.Controls.Add(this.labelEmailInfo);
			this.topPanel.Controls.Add(this.labelMobileInfo);
			this.topPanel.Controls.Add(this.labelPhoneInfo);
			resources.ApplyResources(this.topPanel, "topPanel");
			this.topPanel.Name = "topPanel";
			this.topPanel.TabStop = false;
			// 
			// labelPrivacyInfo
			// 
			resources.ApplyResources(this.labelPrivacyInfo, "labelPrivacyInfo");
			this.labelPrivacyInfo.Name = "labelPrivacyInfo";
			// 
			// labelInsuranceInfo
			// 
			resources.ApplyResources(this.labelInsuranceInfo, "labelInsuranceInfo");
			this.labelInsuranceInfo.Name = "labelInsuranceInfo";
			// 
			// labelInsuranceTypeInfo
			// 
			resources.ApplyResources(this.labelInsuranceTypeInfo, "labelInsuranceTypeInfo");
			this.labelInsuranceTypeInfo.Name = "labelInsuranceTypeInfo";
			// 
			// labelReferralInfo
			// 
			resources.ApplyResources(this.labelReferralInfo, "labelReferralInfo");
			this.labelReferralInfo.Name = "labelReferralInfo";
			// 
			// labelASLInfo
			// 
			resources.ApplyResources(this.labelASLInfo, "labelASLInfo");
			this.labelASLInfo.Name = "labelASLInfo";
			// 
			// labelCreationDateInfo
			// 
			resources.ApplyResources(this.labelCreationDateInfo, "labelCreationDateInfo");
			this.labelCreationDateInfo.Name = "labelCreationDateInfo";
			// 
			// labelOfficeInfo
			// 
			resources.ApplyResources(this.labelOfficeInfo, "labelOfficeInfo");
			this.labelOfficeInfo.Name = "labelOfficeInfo";
			// 
			// labelEmailInfo
			// 
			resources.ApplyResources(this.labelEmailInfo, "labelEmailInfo");
			this.labelEmailInfo.Name = "labelEmailInfo";
			// 
			// labelMobileInfo
			// 
			resources.ApplyResources(this.labelMobileInfo, "labelMobileInfo");
			this.labelMobileInfo.Name = "labelMobileInfo";
			// 
			// labelPhoneInfo
			// 
			resources.ApplyResources(this.labelPhoneInfo, "labelPhoneInfo");
			this.labelPhoneInfo.Name = "labelPhoneInfo";
			// 
			// btnMissingClientData
			// 
			resources.ApplyResources(this.btnMissingClientData, "btnMissingClientData");
			this.btnMissingClientData.Image = global::BillPrinting.ImageResources.id_card_edit;
			this.btnMissingClientData.Name = "btnMissingClientData";
			this.btnMissingClientData.UseVisualStyleBackColor = true;
			this.btnMissingClientData.Click += new System.EventHandler(this.btnGetMissingClientData_Click);
			// 
			// txtClientPostalCode
			// 
			this.txtClientPostalCode.AcceptsReturn = true;
			resources.ApplyResources(this.txtClientPostalCode, "txtClientPostalCode");
			this.txtClientPostalCode.Name = "txtClientPostalCode";
			this.txtClientPostalCode.TextChanged += new System.EventHandler(this.txtClientAddress_TextChanged);
			// 
			// labelProvince
			// 
			resources.ApplyResources(this.labelProvince, "labelProvince");
			this.labelProvince.Name = "labelProvince";
			// 
			// txtClientProvince
			// 
			this.txtClientProvince.AcceptsReturn = true;
			resources.ApplyResources(this.txtClientProvince, "txtClientProvince");
			this.txtClientProvince.Name = "txtClientProvince";
			this.txtClientProvince.TextChanged += new System.EventHandler(this.txtClientAddress_TextChanged);
			// 
			// txtClientCity
			// 
			this.txtClientCity.AcceptsReturn = true;
			resources.ApplyResources(this.txtClientCity, "txtClientCity");
			this.txtClientCity.Name = "txtClientCity";
			this.txtClientCity.TextChanged += new System.EventHandler(this.txtClientAddress_TextChanged);
			// 
			// billpropertiesgroupbox
			// 
			this.billpropertiesgroupbox.Controls.Add(this.labelStatus2);
			this.billpropertiesgroupbox.Controls.Add(this.txtClientAddress);
			this.billpropertiesgroupbox.Controls.Add(this.txtClientCity);
			this.billpropertiesgroupbox.Controls.Add(this.labelAddress);
			this.billpropertiesgroupbox.Controls.Add(this.labelProvince);
			this.billpropertiesgroupbox.Controls.Add(this.txtClientProvince);
			this.billpropertiesgroupbox.Controls.Add(this.txtClientPostalCode);
			resources.ApplyResources(this.billpropertiesgroupbox, "billpropertiesgroupbox");
			this.billpropertiesgroupbox.Name = "billpropertiesgroupbox";
			this.billpropertiesgroupbox.TabStop = false;
			// 
			// labelStatus2
			// 
			resources.ApplyResources(this.labelStatus2, "labelStatus2");
			this.labelStatus2.Name = "labelStatus2";
			// 
			// locationGroupGroupbox
			// 
			this.locationGroupGroupbox.Controls.Add(this.txtTaxID);
			this.locationGroupGroupbox.Controls.Add(this.labelTaxID);
			this.locationGroupGroupbox.Controls.Add(this.labelTaxID2);
			this.locationGroupGroupbox.Controls.Add(this.txtTaxID2);
			this.locationGroupGroupbox.Controls.Add(this.cbExpandIfSociety);
			resources.ApplyResources(this.locationGroupGroupbox, "locationGroupGroupbox");
			this.locationGroupGroupbox.Name = "locationGroupGroupbox";
			this.locationGroupGroupbox.TabStop = false;
			// 
			// locationGroupCB
			// 
			this.locationGroupCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.locationGroupCB.FormattingEnabled = true;
			this.locationGroupCB.Items.AddRange(new object[] {
			resources.GetString("locationGroupCB.Items")});
			resources.ApplyResources(this.locationGroupCB, "locationGroupCB");
			this.locationGroupCB.Name = "locationGroupCB";
			// 
			// plogo
			// 
			this.plogo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.plogo, "plogo");
			this.plogo.Name = "plogo";
			// 
			// errorProvider2
			// 
			this.errorProvider2.ContainerControl = this;
			resources.ApplyResources(this.errorProvider2, "errorProvider2");
			// 
			// btnUsernameWhoCreatedBill
			// 
			this.btnUsernameWhoCreatedBill.Image = global::BillPrinting.ImageResources.information2;
			resources.ApplyResources(this.btnUsernameWhoCreatedBill, "btnUsernameWhoCreatedBill");
			this.btnUsernameWhoCreatedBill.Name = "btnUsernameWhoCreatedBill";
			this.btnUsernameWhoCreatedBill.UseVisualStyleBackColor = true;
			this.btnUsernameWhoCreatedBill.Click += new System.EventHandler(this.handleUsernameWhoCreatedBill);
			// 
			// labelCreatedBy
			// 
			resources.ApplyResources(this.labelCreatedBy, "labelCreatedBy");
			this.labelCreatedBy.Name = "labelCreatedBy";
			// 
			// BillDetailsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.labelCreatedBy);
			this.Controls.Add(this.btnUsernameWhoCreatedBill);
			this.Controls.Add(this.txtBillNumber);
			this.Controls.Add(this.plogo);
			this.Controls.Add(this.locationGroupCB);
			this.Controls.Add(this.locationGroupGroupbox);
			this.Controls.Add(this.billpropertiesgroupbox);
			this.Controls.Add(this.btnMissingClientData);
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.labelBillOrRefundNr);
			this.Controls.Add(this.clientdatagroupbox);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.datePicker);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.MaximizeBox = false;
			this.Name = "BillDetailsDialog";
			this.clientdatagroupbox.ResumeLayout(false);
			this.clientdatagroupbox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.topPanel.ResumeLayout(false);
			this.topPanel.PerformLayout();
			this.billpropertiesgroupbox.ResumeLayout(false);
			this.billpropertiesgroupbox.PerformLayout();
			this.locationGroupGroupbox.ResumeLayout(false);
			this.locationGroupGroupbox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		//plain
		private Label labelBillOrRefundNr;
		private Label txtBillNumber;
		private Button buttonOk;
		private Button buttonCancel;
		private DateTimePicker datePicker;
		private Label labelDate;
		private GroupBox clientdatagroupbox;
		private TextBox txtNotes;
		private Label labelNotes;
		private Button searchclientbtn;
		private TextBox txtClientName;
		private Label labelName2;
		private TextBox txtClientSurname;
		private Label label1;
		private TextBox txtTaxID2;
		private Label labelTaxID2;
		private TextBox txtTaxID;
		private Label labelTaxID;
		private TextBox txtClientAddress;
		private Label labelAddress;
		private DateTimePicker dateTimePickerBirthdate;
		private Label labelBirthDate;
		private ErrorProvider errorProvider;
		private CheckBox cbExpandIfSociety;
		private Button btnMissingClientData;
		private GroupBox topPanel;
		private Label labelMobileInfo;
		private Label labelCreationDateInfo;
		private Label labelReferralInfo;
		private Label labelPrivacyInfo;
		private Label labelPhoneInfo;
		private Label labelOfficeInfo;
		private Label labelEmailInfo;
		private Label labelASLInfo;
		private Label labelInsuranceInfo;
		private Label labelInsuranceTypeInfo;
		private TextBox txtClientPostalCode;
		private Label labelProvince;
		private TextBox txtClientProvince;
		private TextBox txtClientCity;
		private GroupBox billpropertiesgroupbox;
		private Label labelStatus2;
		private GroupBox locationGroupGroupbox;
		private ComboBox locationGroupCB;
		private Label plogo;
		private ErrorProvider errorProvider2;
		private Button btnUsernameWhoCreatedBill;
		private Label labelWarningBirthdate;
		private Label labelWarningSurname;
		private Label labelCreatedBy;
		private RadioButton radioSociety;
		private RadioButton radioIndividual;
		private Button buttonSelectClient;
	}
}
