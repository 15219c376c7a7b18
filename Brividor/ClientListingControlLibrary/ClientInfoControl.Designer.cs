using App.Resources;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientInfoControl : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientInfoControl));
            this.groupBoxSchedule = new System.Windows.Forms.GroupBox();
            this.dateTimePickerLinkDate = new System.Windows.Forms.DateTimePicker();
            this.labelLinkCategory = new System.Windows.Forms.Label();
            this.comboBoxPaymentMethod = new System.Windows.Forms.ComboBox();
            this.labelPaymentMethod = new System.Windows.Forms.Label();
            this.comboBoxLinkCategory = new System.Windows.Forms.ComboBox();
            this.labelLinkDescription = new System.Windows.Forms.Label();
            this.pictureBoxSchedule = new System.Windows.Forms.PictureBox();
            this.checkBoxPaymentRefund = new System.Windows.Forms.CheckBox();
            this.referralComboBox = new System.Windows.Forms.ComboBox();
            this.comboBoxPresetSecond = new System.Windows.Forms.ComboBox();
            this.labelScheduleStart = new System.Windows.Forms.Label();
            this.labelCallToActive = new System.Windows.Forms.Label();
            this.buttonScheduleAdd = new System.Windows.Forms.Button();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.labelScheduleTitle = new System.Windows.Forms.Label();
            this.groupBoxConsents = new System.Windows.Forms.GroupBox();
            this.buttonLinkSync = new System.Windows.Forms.Button();
            this.internetRegistrationLabel = new System.Windows.Forms.Label();
            this.creationDatePicker = new System.Windows.Forms.DateTimePicker();
            this.labelScheduleDate = new System.Windows.Forms.Label();
            this.buttonScheduleRemove = new System.Windows.Forms.Button();
            this.pictureBoxConsents = new System.Windows.Forms.PictureBox();
            this.checkBoxConsentMarketing = new System.Windows.Forms.CheckBox();
            this.checkBoxConsentNewsletter = new System.Windows.Forms.CheckBox();
            this.groupBoxPersonal = new System.Windows.Forms.GroupBox();
            this.checkBoxDocumentVerified = new System.Windows.Forms.CheckBox();
            this.pictureBoxPersonal = new System.Windows.Forms.PictureBox();
            this.genderButton = new System.Windows.Forms.Button();
            this.labelScheduleEnd = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.labelPersonalName = new System.Windows.Forms.Label();
            this.surnameTextBox = new System.Windows.Forms.TextBox();
            this.labelPersonalSurname = new System.Windows.Forms.Label();
            this.groupBoxContact = new System.Windows.Forms.GroupBox();
            this.buttonLinkClose = new System.Windows.Forms.Button();
            this.buttonLinkExport = new System.Windows.Forms.Button();
            this.categoriesListBox = new System.Windows.Forms.ListBox();
            this.scheduleComboBox = new System.Windows.Forms.ComboBox();
            this.labelLinkOrder = new System.Windows.Forms.Label();
            this.idLabel = new System.Windows.Forms.Label();
            this.labelLinkName = new System.Windows.Forms.Label();
            this.labelDocumentExpiry = new System.Windows.Forms.Label();
            this.otherIdTextBox = new System.Windows.Forms.TextBox();
            this.labelScheduleTime = new System.Windows.Forms.Label();
            this.taxId2TextBox = new System.Windows.Forms.TextBox();
            this.labelScheduleNote = new System.Windows.Forms.Label();
            this.buttonNotesSave = new System.Windows.Forms.Button();
            this.pictureBoxContact = new System.Windows.Forms.PictureBox();
            this.ssNumberTextBox = new System.Windows.Forms.TextBox();
            this.labelContactPhone = new System.Windows.Forms.Label();
            this.taxIdTextBox = new System.Windows.Forms.TextBox();
            this.labelContactEmail = new System.Windows.Forms.Label();
            this.groupBoxBirth = new System.Windows.Forms.GroupBox();
            this.labelLinkStatus = new System.Windows.Forms.Label();
            this.comboBoxPresetFirst = new System.Windows.Forms.ComboBox();
            this.labelPresetFirst = new System.Windows.Forms.Label();
            this.pictureBoxBirth = new System.Windows.Forms.PictureBox();
            this.birthPlaceTextBox = new System.Windows.Forms.TextBox();
            this.labelBirthPlace = new System.Windows.Forms.Label();
            this.birthDatePicker = new System.Windows.Forms.DateTimePicker();
            this.labelBirthDate = new System.Windows.Forms.Label();
            this.groupBoxAddress = new System.Windows.Forms.GroupBox();
            this.buttonLinkRefresh = new System.Windows.Forms.Button();
            this.contactSearchTextBox = new System.Windows.Forms.TextBox();
            this.labelLinkFilter = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.buttonLinkEdit = new System.Windows.Forms.Button();
            this.labelDocumentIssuer = new System.Windows.Forms.Label();
            this.buttonDocumentSave = new System.Windows.Forms.Button();
            this.buttonCallDeactivate = new System.Windows.Forms.Button();
            this.buttonCallActivate = new System.Windows.Forms.Button();
            this.buttonCallExtra = new System.Windows.Forms.Button();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.provinceTextBox = new System.Windows.Forms.TextBox();
            this.postalCodeTextBox = new System.Windows.Forms.TextBox();
            this.labelScheduleLocation = new System.Windows.Forms.Label();
            this.pictureBoxAddress = new System.Windows.Forms.PictureBox();
            this.officeNumberTextBox = new System.Windows.Forms.TextBox();
            this.labelScheduleDetail = new System.Windows.Forms.Label();
            this.buttonScheduleEdit = new System.Windows.Forms.Button();
            this.mobileNumberTextBox = new System.Windows.Forms.TextBox();
            this.labelNotes = new System.Windows.Forms.Label();
            this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.labelAddressStreet = new System.Windows.Forms.Label();
            this.labelAddressCity = new System.Windows.Forms.Label();
            this.groupBoxPayments = new System.Windows.Forms.GroupBox();
            this.labelLinkOwner = new System.Windows.Forms.Label();
            this.buttonLinkConfirm = new System.Windows.Forms.Button();
            this.billingPostalCodeTextBox = new System.Windows.Forms.TextBox();
            this.labelLinkTitle = new System.Windows.Forms.Label();
            this.billingCityTextBox = new System.Windows.Forms.TextBox();
            this.billingProvinceTextBox = new System.Windows.Forms.TextBox();
            this.streetAddressTextBox = new System.Windows.Forms.TextBox();
            this.billingIsSocietyCheckBox = new System.Windows.Forms.CheckBox();
            this.labelDocumentStatus = new System.Windows.Forms.Label();
            this.billingNameTextBox = new System.Windows.Forms.TextBox();
            this.billingSurnameTextBox = new System.Windows.Forms.TextBox();
            this.labelPaymentCode = new System.Windows.Forms.Label();
            this.pictureBoxPayments = new System.Windows.Forms.PictureBox();
            this.billingTaxId2TextBox = new System.Windows.Forms.TextBox();
            this.billingTaxIdTextBox = new System.Windows.Forms.TextBox();
            this.labelPaymentAmount = new System.Windows.Forms.Label();
            this.labelPaymentReference = new System.Windows.Forms.Label();
            this.labelLinkValue = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.groupBoxLinks = new System.Windows.Forms.GroupBox();
            this.billLinkedWithCompanyCheckBox = new System.Windows.Forms.CheckBox();
            this.buttonLinkRemove = new System.Windows.Forms.Button();
            this.buttonLinkAdd = new System.Windows.Forms.Button();
            this.contactLinksListBox = new System.Windows.Forms.ListBox();
            this.pictureBoxLinks = new System.Windows.Forms.PictureBox();
            this.groupBoxDocuments = new System.Windows.Forms.GroupBox();
            this.comboBoxPresetFifth = new System.Windows.Forms.ComboBox();
            this.comboBoxPresetThird = new System.Windows.Forms.ComboBox();
            this.labelDocumentDate = new System.Windows.Forms.Label();
            this.comboBoxPresetFourth = new System.Windows.Forms.ComboBox();
            this.labelDocumentType = new System.Windows.Forms.Label();
            this.labelDocumentNumber = new System.Windows.Forms.Label();
            this.pictureBoxDocuments = new System.Windows.Forms.PictureBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedule)).BeginInit();
            this.groupBoxConsents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConsents)).BeginInit();
            this.groupBoxPersonal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersonal)).BeginInit();
            this.groupBoxContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).BeginInit();
            this.groupBoxBirth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBirth)).BeginInit();
            this.groupBoxAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddress)).BeginInit();
            this.groupBoxPayments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayments)).BeginInit();
            this.panelMain.SuspendLayout();
            this.groupBoxLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).BeginInit();
            this.groupBoxDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSchedule
            // 
            this.groupBoxSchedule.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSchedule.Controls.Add(this.dateTimePickerLinkDate);
            this.groupBoxSchedule.Controls.Add(this.labelLinkCategory);
            this.groupBoxSchedule.Controls.Add(this.comboBoxPaymentMethod);
            this.groupBoxSchedule.Controls.Add(this.labelPaymentMethod);
            this.groupBoxSchedule.Controls.Add(this.comboBoxLinkCategory);
            this.groupBoxSchedule.Controls.Add(this.labelLinkDescription);
            this.groupBoxSchedule.Controls.Add(this.pictureBoxSchedule);
            resources.ApplyResources(this.groupBoxSchedule, StringPool.ReadPooledString(2040));
            this.groupBoxSchedule.Name = StringPool.ReadPooledString(2040);
            this.groupBoxSchedule.TabStop = false;
            // 
            // dateTimePickerLinkDate
            // 
            this.dateTimePickerLinkDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePickerLinkDate, StringPool.ReadPooledString(3001));
            this.dateTimePickerLinkDate.MaxDate = new System.DateTime(2078, 12, 31, 0, 0, 0, 0);
            this.dateTimePickerLinkDate.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerLinkDate.Name = StringPool.ReadPooledString(3001);
            this.dateTimePickerLinkDate.ValueChanged += new System.EventHandler(this.OnDiscountDateChanged);
            // 
            // labelLinkCategory
            // 
            resources.ApplyResources(this.labelLinkCategory, StringPool.ReadPooledString(3066));
            this.labelLinkCategory.Name = StringPool.ReadPooledString(3066);
            // 
            // comboBoxPaymentMethod
            // 
            this.comboBoxPaymentMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaymentMethod.DropDownWidth = 230;
            this.comboBoxPaymentMethod.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPaymentMethod, StringPool.ReadPooledString(3081));
            this.comboBoxPaymentMethod.Name = StringPool.ReadPooledString(3081);
            this.comboBoxPaymentMethod.SelectedIndexChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelPaymentMethod
            // 
            resources.ApplyResources(this.labelPaymentMethod, StringPool.ReadPooledString(388));
            this.labelPaymentMethod.Name = StringPool.ReadPooledString(388);
            this.labelPaymentMethod.Click += new System.EventHandler(this.OnPaymentMethodLabelClick);
            // 
            // comboBoxLinkCategory
            // 
            this.comboBoxLinkCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLinkCategory.DropDownWidth = 230;
            this.comboBoxLinkCategory.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLinkCategory, StringPool.ReadPooledString(3124));
            this.comboBoxLinkCategory.Name = StringPool.ReadPooledString(3124);
            this.comboBoxLinkCategory.Sorted = true;
            this.comboBoxLinkCategory.DropDown += new System.EventHandler(this.OnDiscountListRefreshClick);
            this.comboBoxLinkCategory.SelectedIndexChanged += new System.EventHandler(this.OnDiscountListChanged);
            this.comboBoxLinkCategory.DropDownClosed += new System.EventHandler(this.OnLinkCategoryDropDownClosed);
            // 
            // labelLinkDescription
            // 
            resources.ApplyResources(this.labelLinkDescription, StringPool.ReadPooledString(3179));
            this.labelLinkDescription.Name = StringPool.ReadPooledString(3179);
            this.labelLinkDescription.Click += new System.EventHandler(this.OnLinkDescriptionLabelClick);
            // 
            // pictureBoxSchedule
            // 
            resources.ApplyResources(this.pictureBoxSchedule, StringPool.ReadPooledString(3194));
            this.pictureBoxSchedule.Image = ResourceStrings.handshake;
            this.pictureBoxSchedule.Name = StringPool.ReadPooledString(3194);
            this.pictureBoxSchedule.TabStop = false;
            // 
            // checkBoxPaymentRefund
            // 
            resources.ApplyResources(this.checkBoxPaymentRefund, StringPool.ReadPooledString(3217));
            this.checkBoxPaymentRefund.Checked = true;
            this.checkBoxPaymentRefund.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPaymentRefund.Name = StringPool.ReadPooledString(3217);
            this.checkBoxPaymentRefund.UseVisualStyleBackColor = true;
            this.checkBoxPaymentRefund.CheckedChanged += new System.EventHandler(this.OnRefreshClick);
            this.checkBoxPaymentRefund.CheckStateChanged += new System.EventHandler(this.OnPrivacyCheckChanged);
            // 
            // referralComboBox
            // 
            this.referralComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.referralComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.referralComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.referralComboBox.FormattingEnabled = true;
            this.referralComboBox.Items.AddRange(new object[] {
            resources.GetString(StringPool.ReadPooledString(3276)),
            resources.GetString(StringPool.ReadPooledString(3321)),
            resources.GetString(StringPool.ReadPooledString(3368))});
            resources.ApplyResources(this.referralComboBox, StringPool.ReadPooledString(3415));
            this.referralComboBox.Name = StringPool.ReadPooledString(3415);
            this.referralComboBox.SelectedIndexChanged += new System.EventHandler(this.OnReferralLevelDoubleClick);
            this.referralComboBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // comboBoxPresetSecond
            // 
            this.comboBoxPresetSecond.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPresetSecond.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPresetSecond.DropDownWidth = 250;
            this.comboBoxPresetSecond.FormattingEnabled = true;
            this.comboBoxPresetSecond.Items.AddRange(new object[] {
            resources.GetString(StringPool.ReadPooledString(3448)),
            resources.GetString(StringPool.ReadPooledString(3497)),
            resources.GetString(StringPool.ReadPooledString(3548))});
            resources.ApplyResources(this.comboBoxPresetSecond, StringPool.ReadPooledString(3599));
            this.comboBoxPresetSecond.Name = StringPool.ReadPooledString(3599);
            this.comboBoxPresetSecond.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleStart
            // 
            resources.ApplyResources(this.labelScheduleStart, StringPool.ReadPooledString(3636));
            this.labelScheduleStart.Name = StringPool.ReadPooledString(3636);
            // 
            // labelCallToActive
            // 
            resources.ApplyResources(this.labelCallToActive, StringPool.ReadPooledString(3663));
            this.labelCallToActive.Name = StringPool.ReadPooledString(3663);
            // 
            // buttonScheduleAdd
            // 
            resources.ApplyResources(this.buttonScheduleAdd, StringPool.ReadPooledString(3694));
            this.buttonScheduleAdd.Name = StringPool.ReadPooledString(3694);
            this.buttonScheduleAdd.UseVisualStyleBackColor = true;
            this.buttonScheduleAdd.Click += new System.EventHandler(this.OnOpenLinkClick);
            // 
            // emailTextBox
            // 
            resources.ApplyResources(this.emailTextBox, StringPool.ReadPooledString(3717));
            this.emailTextBox.Name = StringPool.ReadPooledString(3717);
            this.emailTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleTitle
            // 
            resources.ApplyResources(this.labelScheduleTitle, StringPool.ReadPooledString(3742));
            this.labelScheduleTitle.Name = StringPool.ReadPooledString(3742);
            // 
            // groupBoxConsents
            // 
            this.groupBoxConsents.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxConsents.Controls.Add(this.buttonLinkSync);
            this.groupBoxConsents.Controls.Add(this.internetRegistrationLabel);
            this.groupBoxConsents.Controls.Add(this.creationDatePicker);
            this.groupBoxConsents.Controls.Add(this.labelScheduleDate);
            this.groupBoxConsents.Controls.Add(this.buttonScheduleRemove);
            this.groupBoxConsents.Controls.Add(this.pictureBoxConsents);
            this.groupBoxConsents.Controls.Add(this.checkBoxConsentMarketing);
            this.groupBoxConsents.Controls.Add(this.referralComboBox);
            this.groupBoxConsents.Controls.Add(this.labelScheduleStart);
            this.groupBoxConsents.Controls.Add(this.checkBoxConsentNewsletter);
            resources.ApplyResources(this.groupBoxConsents, StringPool.ReadPooledString(1427));
            this.groupBoxConsents.Name = StringPool.ReadPooledString(1427);
            this.groupBoxConsents.TabStop = false;
            // 
            // buttonLinkSync
            // 
            resources.ApplyResources(this.buttonLinkSync, StringPool.ReadPooledString(3763));
            this.buttonLinkSync.Image = ResourceStrings.users_back;
            this.buttonLinkSync.Name = StringPool.ReadPooledString(3763);
            this.buttonLinkSync.UseVisualStyleBackColor = true;
            this.buttonLinkSync.Click += new System.EventHandler(this.OnReferralButtonClick);
            // 
            // internetRegistrationLabel
            // 
            resources.ApplyResources(this.internetRegistrationLabel, StringPool.ReadPooledString(3794));
            this.internetRegistrationLabel.Name = StringPool.ReadPooledString(3794);
            // 
            // creationDatePicker
            // 
            resources.ApplyResources(this.creationDatePicker, StringPool.ReadPooledString(3821));
            this.creationDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.creationDatePicker.MaxDate = new System.DateTime(2078, 12, 31, 0, 0, 0, 0);
            this.creationDatePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.creationDatePicker.Name = StringPool.ReadPooledString(3821);
            this.creationDatePicker.ValueChanged += new System.EventHandler(this.OnPatientEdited);
            // 
            // labelScheduleDate
            // 
            resources.ApplyResources(this.labelScheduleDate, StringPool.ReadPooledString(3874));
            this.labelScheduleDate.Name = StringPool.ReadPooledString(3874);
            // 
            // buttonScheduleRemove
            // 
            resources.ApplyResources(this.buttonScheduleRemove, StringPool.ReadPooledString(3901));
            this.buttonScheduleRemove.Name = StringPool.ReadPooledString(3901);
            this.buttonScheduleRemove.UseVisualStyleBackColor = true;
            this.buttonScheduleRemove.Click += new System.EventHandler(this.OnPatientLinkClick);
            // 
            // pictureBoxConsents
            // 
            resources.ApplyResources(this.pictureBoxConsents, StringPool.ReadPooledString(3940));
            this.pictureBoxConsents.Image = ResourceStrings.contract;
            this.pictureBoxConsents.Name = StringPool.ReadPooledString(3940);
            this.pictureBoxConsents.TabStop = false;
            // 
            // checkBoxConsentMarketing
            // 
            resources.ApplyResources(this.checkBoxConsentMarketing, StringPool.ReadPooledString(3963));
            this.checkBoxConsentMarketing.Name = StringPool.ReadPooledString(3963);
            this.checkBoxConsentMarketing.UseVisualStyleBackColor = true;
            this.checkBoxConsentMarketing.CheckStateChanged += new System.EventHandler(this.OnPrivacyCheckChanged);
            // 
            // checkBoxConsentNewsletter
            // 
            resources.ApplyResources(this.checkBoxConsentNewsletter, StringPool.ReadPooledString(4000));
            this.checkBoxConsentNewsletter.Name = StringPool.ReadPooledString(4000);
            this.checkBoxConsentNewsletter.UseVisualStyleBackColor = true;
            this.checkBoxConsentNewsletter.CheckStateChanged += new System.EventHandler(this.OnPrivacyCheckChanged);
            // 
            // groupBoxPersonal
            // 
            this.groupBoxPersonal.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPersonal.Controls.Add(this.checkBoxDocumentVerified);
            this.groupBoxPersonal.Controls.Add(this.pictureBoxPersonal);
            this.groupBoxPersonal.Controls.Add(this.genderButton);
            this.groupBoxPersonal.Controls.Add(this.labelScheduleEnd);
            this.groupBoxPersonal.Controls.Add(this.nameTextBox);
            this.groupBoxPersonal.Controls.Add(this.labelPersonalName);
            this.groupBoxPersonal.Controls.Add(this.surnameTextBox);
            this.groupBoxPersonal.Controls.Add(this.labelPersonalSurname);
            resources.ApplyResources(this.groupBoxPersonal, StringPool.ReadPooledString(1199));
            this.groupBoxPersonal.Name = StringPool.ReadPooledString(1199);
            this.groupBoxPersonal.TabStop = false;
            // 
            // checkBoxDocumentVerified
            // 
            resources.ApplyResources(this.checkBoxDocumentVerified, StringPool.ReadPooledString(4031));
            this.checkBoxDocumentVerified.Name = StringPool.ReadPooledString(4031);
            this.checkBoxDocumentVerified.UseVisualStyleBackColor = true;
            this.checkBoxDocumentVerified.CheckedChanged += new System.EventHandler(this.OnNoFiscalCodeCheckChanged);
            // 
            // pictureBoxPersonal
            // 
            resources.ApplyResources(this.pictureBoxPersonal, StringPool.ReadPooledString(4066));
            this.pictureBoxPersonal.Image = ResourceStrings.dude3;
            this.pictureBoxPersonal.Name = StringPool.ReadPooledString(4066);
            this.pictureBoxPersonal.TabStop = false;
            // 
            // genderButton
            // 
            this.genderButton.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.genderButton, StringPool.ReadPooledString(4089));
            this.genderButton.Name = StringPool.ReadPooledString(4089);
            this.genderButton.UseVisualStyleBackColor = false;
            this.genderButton.Click += new System.EventHandler(this.OnGenderButtonClick);
            this.genderButton.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnGenderKeyPress);
            // 
            // labelScheduleEnd
            // 
            resources.ApplyResources(this.labelScheduleEnd, StringPool.ReadPooledString(4114));
            this.labelScheduleEnd.Name = StringPool.ReadPooledString(4114);
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, StringPool.ReadPooledString(4137));
            this.nameTextBox.Name = StringPool.ReadPooledString(4137);
            this.nameTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            this.nameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateTextUnlessExempt);
            // 
            // labelPersonalName
            // 
            resources.ApplyResources(this.labelPersonalName, StringPool.ReadPooledString(4160));
            this.labelPersonalName.Name = StringPool.ReadPooledString(4160);
            // 
            // surnameTextBox
            // 
            resources.ApplyResources(this.surnameTextBox, StringPool.ReadPooledString(4179));
            this.surnameTextBox.Name = StringPool.ReadPooledString(4179);
            this.surnameTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            this.surnameTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.ValidateRequiredText);
            // 
            // labelPersonalSurname
            // 
            resources.ApplyResources(this.labelPersonalSurname, StringPool.ReadPooledString(4208));
            this.labelPersonalSurname.Name = StringPool.ReadPooledString(4208);
            // 
            // groupBoxContact
            // 
            this.groupBoxContact.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxContact.Controls.Add(this.buttonLinkClose);
            this.groupBoxContact.Controls.Add(this.buttonLinkExport);
            this.groupBoxContact.Controls.Add(this.categoriesListBox);
            this.groupBoxContact.Controls.Add(this.scheduleComboBox);
            this.groupBoxContact.Controls.Add(this.labelLinkOrder);
            this.groupBoxContact.Controls.Add(this.idLabel);
            this.groupBoxContact.Controls.Add(this.labelLinkName);
            this.groupBoxContact.Controls.Add(this.labelDocumentExpiry);
            this.groupBoxContact.Controls.Add(this.comboBoxPresetSecond);
            this.groupBoxContact.Controls.Add(this.otherIdTextBox);
            this.groupBoxContact.Controls.Add(this.labelCallToActive);
            this.groupBoxContact.Controls.Add(this.labelScheduleTime);
            this.groupBoxContact.Controls.Add(this.taxId2TextBox);
            this.groupBoxContact.Controls.Add(this.labelScheduleNote);
            this.groupBoxContact.Controls.Add(this.buttonNotesSave);
            this.groupBoxContact.Controls.Add(this.pictureBoxContact);
            this.groupBoxContact.Controls.Add(this.ssNumberTextBox);
            this.groupBoxContact.Controls.Add(this.labelContactPhone);
            this.groupBoxContact.Controls.Add(this.taxIdTextBox);
            this.groupBoxContact.Controls.Add(this.labelContactEmail);
            resources.ApplyResources(this.groupBoxContact, StringPool.ReadPooledString(1489));
            this.groupBoxContact.Name = StringPool.ReadPooledString(1489);
            this.groupBoxContact.TabStop = false;
            // 
            // buttonLinkClose
            // 
            resources.ApplyResources(this.buttonLinkClose, StringPool.ReadPooledString(4233));
            this.buttonLinkClose.Image = ResourceStrings.navigate_minus;
            this.buttonLinkClose.Name = StringPool.ReadPooledString(4233);
            this.buttonLinkClose.UseVisualStyleBackColor = true;
            this.buttonLinkClose.Click += new System.EventHandler(this.RemovePatientCategory);
            // 
            // buttonLinkExport
            // 
            resources.ApplyResources(this.buttonLinkExport, StringPool.ReadPooledString(4274));
            this.buttonLinkExport.Image = ResourceStrings.add21;
            this.buttonLinkExport.Name = StringPool.ReadPooledString(4274);
            this.buttonLinkExport.UseVisualStyleBackColor = true;
            this.buttonLinkExport.Click += new System.EventHandler(this.AddPatientCategory);
            // 
            // categoriesListBox
            // 
            this.categoriesListBox.FormattingEnabled = true;
            resources.ApplyResources(this.categoriesListBox, StringPool.ReadPooledString(4309));
            this.categoriesListBox.Name = StringPool.ReadPooledString(4309);
            // 
            // scheduleComboBox
            // 
            this.scheduleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scheduleComboBox.DropDownWidth = 230;
            this.scheduleComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.scheduleComboBox, StringPool.ReadPooledString(4340));
            this.scheduleComboBox.Name = StringPool.ReadPooledString(4340);
            this.scheduleComboBox.Sorted = true;
            this.scheduleComboBox.DropDown += new System.EventHandler(this.OnScheduleDropDown);
            this.scheduleComboBox.SelectedIndexChanged += new System.EventHandler(this.OnScheduleSelectedIndexChanged);
            this.scheduleComboBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelLinkOrder
            // 
            resources.ApplyResources(this.labelLinkOrder, StringPool.ReadPooledString(4373));
            this.labelLinkOrder.Name = StringPool.ReadPooledString(4373);
            // 
            // idLabel
            // 
            resources.ApplyResources(this.idLabel, StringPool.ReadPooledString(4388));
            this.idLabel.Name = StringPool.ReadPooledString(4388);
            // 
            // labelLinkName
            // 
            resources.ApplyResources(this.labelLinkName, StringPool.ReadPooledString(4419));
            this.labelLinkName.Name = StringPool.ReadPooledString(4419);
            // 
            // labelDocumentExpiry
            // 
            resources.ApplyResources(this.labelDocumentExpiry, StringPool.ReadPooledString(4434));
            this.labelDocumentExpiry.Name = StringPool.ReadPooledString(4434);
            // 
            // otherIdTextBox
            // 
            resources.ApplyResources(this.otherIdTextBox, StringPool.ReadPooledString(4449));
            this.otherIdTextBox.Name = StringPool.ReadPooledString(4449);
            this.otherIdTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleTime
            // 
            resources.ApplyResources(this.labelScheduleTime, StringPool.ReadPooledString(220));
            this.labelScheduleTime.Name = StringPool.ReadPooledString(220);
            // 
            // taxId2TextBox
            // 
            resources.ApplyResources(this.taxId2TextBox, StringPool.ReadPooledString(4478));
            this.taxId2TextBox.Name = StringPool.ReadPooledString(4478);
            this.taxId2TextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleNote
            // 
            resources.ApplyResources(this.labelScheduleNote, StringPool.ReadPooledString(4505));
            this.labelScheduleNote.Name = StringPool.ReadPooledString(4505);
            // 
            // buttonNotesSave
            // 
            resources.ApplyResources(this.buttonNotesSave, StringPool.ReadPooledString(4528));
            this.buttonNotesSave.Image = ResourceStrings.barcode;
            this.buttonNotesSave.Name = StringPool.ReadPooledString(4528);
            this.buttonNotesSave.UseVisualStyleBackColor = true;
            this.buttonNotesSave.Click += new System.EventHandler(this.OnCodiceFiscaleButtonClick);
            // 
            // pictureBoxContact
            // 
            resources.ApplyResources(this.pictureBoxContact, StringPool.ReadPooledString(4551));
            this.pictureBoxContact.Image = ResourceStrings.id_card;
            this.pictureBoxContact.Name = StringPool.ReadPooledString(4551);
            this.pictureBoxContact.TabStop = false;
            // 
            // ssNumberTextBox
            // 
            resources.ApplyResources(this.ssNumberTextBox, StringPool.ReadPooledString(4574));
            this.ssNumberTextBox.Name = StringPool.ReadPooledString(4574);
            this.ssNumberTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelContactPhone
            // 
            resources.ApplyResources(this.labelContactPhone, StringPool.ReadPooledString(4593));
            this.labelContactPhone.Name = StringPool.ReadPooledString(4593);
            // 
            // taxIdTextBox
            // 
            resources.ApplyResources(this.taxIdTextBox, StringPool.ReadPooledString(4608));
            this.taxIdTextBox.Name = StringPool.ReadPooledString(4608);
            this.taxIdTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelContactEmail
            // 
            resources.ApplyResources(this.labelContactEmail, StringPool.ReadPooledString(4633));
            this.labelContactEmail.Name = StringPool.ReadPooledString(4633);
            // 
            // groupBoxBirth
            // 
            this.groupBoxBirth.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxBirth.Controls.Add(this.labelLinkStatus);
            this.groupBoxBirth.Controls.Add(this.comboBoxPresetFirst);
            this.groupBoxBirth.Controls.Add(this.labelPresetFirst);
            this.groupBoxBirth.Controls.Add(this.pictureBoxBirth);
            this.groupBoxBirth.Controls.Add(this.birthPlaceTextBox);
            this.groupBoxBirth.Controls.Add(this.labelBirthPlace);
            this.groupBoxBirth.Controls.Add(this.birthDatePicker);
            this.groupBoxBirth.Controls.Add(this.labelBirthDate);
            resources.ApplyResources(this.groupBoxBirth, StringPool.ReadPooledString(910));
            this.groupBoxBirth.Name = StringPool.ReadPooledString(910);
            this.groupBoxBirth.TabStop = false;
            // 
            // labelLinkStatus
            // 
            resources.ApplyResources(this.labelLinkStatus, StringPool.ReadPooledString(4654));
            this.labelLinkStatus.Name = StringPool.ReadPooledString(4654);
            // 
            // comboBoxPresetFirst
            // 
            this.comboBoxPresetFirst.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPresetFirst.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPresetFirst.FormattingEnabled = true;
            this.comboBoxPresetFirst.Items.AddRange(new object[] {
            resources.GetString(StringPool.ReadPooledString(4671)),
            resources.GetString(StringPool.ReadPooledString(4722)),
            resources.GetString(StringPool.ReadPooledString(4775))});
            resources.ApplyResources(this.comboBoxPresetFirst, StringPool.ReadPooledString(4828));
            this.comboBoxPresetFirst.Name = StringPool.ReadPooledString(4828);
            this.comboBoxPresetFirst.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelPresetFirst
            // 
            resources.ApplyResources(this.labelPresetFirst, StringPool.ReadPooledString(408));
            this.labelPresetFirst.Name = StringPool.ReadPooledString(408);
            // 
            // pictureBoxBirth
            // 
            resources.ApplyResources(this.pictureBoxBirth, StringPool.ReadPooledString(4867));
            this.pictureBoxBirth.Image = ResourceStrings.star_yellow;
            this.pictureBoxBirth.Name = StringPool.ReadPooledString(4867);
            this.pictureBoxBirth.TabStop = false;
            // 
            // birthPlaceTextBox
            // 
            this.birthPlaceTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.birthPlaceTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.birthPlaceTextBox, StringPool.ReadPooledString(4890));
            this.birthPlaceTextBox.Name = StringPool.ReadPooledString(4890);
            this.birthPlaceTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelBirthPlace
            // 
            resources.ApplyResources(this.labelBirthPlace, StringPool.ReadPooledString(4925));
            this.labelBirthPlace.Name = StringPool.ReadPooledString(4925);
            // 
            // birthDatePicker
            // 
            resources.ApplyResources(this.birthDatePicker, StringPool.ReadPooledString(4956));
            this.birthDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthDatePicker.MaxDate = new System.DateTime(2078, 12, 31, 0, 0, 0, 0);
            this.birthDatePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.birthDatePicker.Name = StringPool.ReadPooledString(4956);
            this.birthDatePicker.ValueChanged += new System.EventHandler(this.OnBirthDateChanged);
            // 
            // labelBirthDate
            // 
            resources.ApplyResources(this.labelBirthDate, StringPool.ReadPooledString(4987));
            this.labelBirthDate.Name = StringPool.ReadPooledString(4987);
            // 
            // groupBoxAddress
            // 
            this.groupBoxAddress.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxAddress.Controls.Add(this.buttonLinkRefresh);
            this.groupBoxAddress.Controls.Add(this.contactSearchTextBox);
            this.groupBoxAddress.Controls.Add(this.labelLinkFilter);
            this.groupBoxAddress.Controls.Add(this.addressTextBox);
            this.groupBoxAddress.Controls.Add(this.buttonLinkEdit);
            this.groupBoxAddress.Controls.Add(this.labelDocumentIssuer);
            this.groupBoxAddress.Controls.Add(this.buttonDocumentSave);
            this.groupBoxAddress.Controls.Add(this.buttonScheduleAdd);
            this.groupBoxAddress.Controls.Add(this.buttonCallDeactivate);
            this.groupBoxAddress.Controls.Add(this.emailTextBox);
            this.groupBoxAddress.Controls.Add(this.labelScheduleTitle);
            this.groupBoxAddress.Controls.Add(this.buttonCallActivate);
            this.groupBoxAddress.Controls.Add(this.buttonCallExtra);
            this.groupBoxAddress.Controls.Add(this.cityTextBox);
            this.groupBoxAddress.Controls.Add(this.provinceTextBox);
            this.groupBoxAddress.Controls.Add(this.postalCodeTextBox);
            this.groupBoxAddress.Controls.Add(this.labelScheduleLocation);
            this.groupBoxAddress.Controls.Add(this.pictureBoxAddress);
            this.groupBoxAddress.Controls.Add(this.officeNumberTextBox);
            this.groupBoxAddress.Controls.Add(this.labelScheduleDetail);
            this.groupBoxAddress.Controls.Add(this.buttonScheduleEdit);
            this.groupBoxAddress.Controls.Add(this.mobileNumberTextBox);
            this.groupBoxAddress.Controls.Add(this.labelNotes);
            this.groupBoxAddress.Controls.Add(this.phoneNumberTextBox);
            this.groupBoxAddress.Controls.Add(this.labelAddressStreet);
            this.groupBoxAddress.Controls.Add(this.labelAddressCity);
            resources.ApplyResources(this.groupBoxAddress, StringPool.ReadPooledString(1045));
            this.groupBoxAddress.Name = StringPool.ReadPooledString(1045);
            this.groupBoxAddress.TabStop = false;
            // 
            // buttonLinkRefresh
            // 
            resources.ApplyResources(this.buttonLinkRefresh, StringPool.ReadPooledString(5016));
            this.buttonLinkRefresh.Name = StringPool.ReadPooledString(5016);
            this.buttonLinkRefresh.UseVisualStyleBackColor = true;
            this.buttonLinkRefresh.Click += new System.EventHandler(this.OnContactSearchChanged);
            // 
            // contactSearchTextBox
            // 
            resources.ApplyResources(this.contactSearchTextBox, StringPool.ReadPooledString(5035));
            this.contactSearchTextBox.Name = StringPool.ReadPooledString(5035);
            this.contactSearchTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelLinkFilter
            // 
            resources.ApplyResources(this.labelLinkFilter, StringPool.ReadPooledString(5056));
            this.labelLinkFilter.Name = StringPool.ReadPooledString(5056);
            // 
            // addressTextBox
            // 
            resources.ApplyResources(this.addressTextBox, StringPool.ReadPooledString(5071));
            this.addressTextBox.Name = StringPool.ReadPooledString(5071);
            this.addressTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // buttonLinkEdit
            // 
            resources.ApplyResources(this.buttonLinkEdit, StringPool.ReadPooledString(5100));
            this.buttonLinkEdit.Image = ResourceStrings.view;
            this.buttonLinkEdit.Name = StringPool.ReadPooledString(5100);
            this.buttonLinkEdit.UseVisualStyleBackColor = true;
            this.buttonLinkEdit.Click += new System.EventHandler(this.OnMapClick);
            // 
            // labelDocumentIssuer
            // 
            resources.ApplyResources(this.labelDocumentIssuer, StringPool.ReadPooledString(5147));
            this.labelDocumentIssuer.Name = StringPool.ReadPooledString(5147);
            // 
            // buttonDocumentSave
            // 
            resources.ApplyResources(this.buttonDocumentSave, StringPool.ReadPooledString(5162));
            this.buttonDocumentSave.Image = ResourceStrings.view;
            this.buttonDocumentSave.Name = StringPool.ReadPooledString(5162);
            this.buttonDocumentSave.UseVisualStyleBackColor = true;
            this.buttonDocumentSave.Click += new System.EventHandler(this.OnCapFinderClick);
            // 
            // buttonCallDeactivate
            // 
            resources.ApplyResources(this.buttonCallDeactivate, StringPool.ReadPooledString(5193));
            this.buttonCallDeactivate.Name = StringPool.ReadPooledString(5193);
            this.buttonCallDeactivate.UseVisualStyleBackColor = true;
            this.buttonCallDeactivate.Click += new System.EventHandler(this.OnLookupFieldThreeChanged);
            // 
            // buttonCallActivate
            // 
            resources.ApplyResources(this.buttonCallActivate, StringPool.ReadPooledString(5216));
            this.buttonCallActivate.Name = StringPool.ReadPooledString(5216);
            this.buttonCallActivate.UseVisualStyleBackColor = true;
            this.buttonCallActivate.Click += new System.EventHandler(this.OnLookupFieldTwoChanged);
            // 
            // buttonCallExtra
            // 
            resources.ApplyResources(this.buttonCallExtra, StringPool.ReadPooledString(5239));
            this.buttonCallExtra.Image = ResourceStrings.phone;
            this.buttonCallExtra.Name = StringPool.ReadPooledString(5239);
            this.buttonCallExtra.UseVisualStyleBackColor = true;
            this.buttonCallExtra.Click += new System.EventHandler(this.OnLookupFieldOneChanged);
            // 
            // cityTextBox
            // 
            this.cityTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cityTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.cityTextBox, StringPool.ReadPooledString(5262));
            this.cityTextBox.Name = StringPool.ReadPooledString(5262);
            this.cityTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // provinceTextBox
            // 
            resources.ApplyResources(this.provinceTextBox, StringPool.ReadPooledString(5285));
            this.provinceTextBox.Name = StringPool.ReadPooledString(5285);
            this.provinceTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // postalCodeTextBox
            // 
            resources.ApplyResources(this.postalCodeTextBox, StringPool.ReadPooledString(5316));
            this.postalCodeTextBox.Name = StringPool.ReadPooledString(5316);
            this.postalCodeTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleLocation
            // 
            resources.ApplyResources(this.labelScheduleLocation, StringPool.ReadPooledString(252));
            this.labelScheduleLocation.Name = StringPool.ReadPooledString(252);
            // 
            // pictureBoxAddress
            // 
            resources.ApplyResources(this.pictureBoxAddress, StringPool.ReadPooledString(5351));
            this.pictureBoxAddress.Image = ResourceStrings.home1;
            this.pictureBoxAddress.Name = StringPool.ReadPooledString(5351);
            this.pictureBoxAddress.TabStop = false;
            // 
            // officeNumberTextBox
            // 
            resources.ApplyResources(this.officeNumberTextBox, StringPool.ReadPooledString(5374));
            this.officeNumberTextBox.Name = StringPool.ReadPooledString(5374);
            this.officeNumberTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelScheduleDetail
            // 
            resources.ApplyResources(this.labelScheduleDetail, StringPool.ReadPooledString(5413));
            this.labelScheduleDetail.Name = StringPool.ReadPooledString(5413);
            // 
            // buttonScheduleEdit
            // 
            resources.ApplyResources(this.buttonScheduleEdit, StringPool.ReadPooledString(5436));
            this.buttonScheduleEdit.Name = StringPool.ReadPooledString(5436);
            this.buttonScheduleEdit.UseVisualStyleBackColor = true;
            this.buttonScheduleEdit.Click += new System.EventHandler(this.OnSendSmsClick);
            // 
            // mobileNumberTextBox
            // 
            resources.ApplyResources(this.mobileNumberTextBox, StringPool.ReadPooledString(5455));
            this.mobileNumberTextBox.Name = StringPool.ReadPooledString(5455);
            this.mobileNumberTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelNotes
            // 
            resources.ApplyResources(this.labelNotes, StringPool.ReadPooledString(5482));
            this.labelNotes.Name = StringPool.ReadPooledString(5482);
            // 
            // phoneNumberTextBox
            // 
            resources.ApplyResources(this.phoneNumberTextBox, StringPool.ReadPooledString(5505));
            this.phoneNumberTextBox.Name = StringPool.ReadPooledString(5505);
            this.phoneNumberTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelAddressStreet
            // 
            resources.ApplyResources(this.labelAddressStreet, StringPool.ReadPooledString(5530));
            this.labelAddressStreet.Name = StringPool.ReadPooledString(5530);
            // 
            // labelAddressCity
            // 
            resources.ApplyResources(this.labelAddressCity, StringPool.ReadPooledString(5551));
            this.labelAddressCity.Name = StringPool.ReadPooledString(5551);
            // 
            // groupBoxPayments
            // 
            this.groupBoxPayments.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxPayments.Controls.Add(this.labelLinkOwner);
            this.groupBoxPayments.Controls.Add(this.buttonLinkConfirm);
            this.groupBoxPayments.Controls.Add(this.billingPostalCodeTextBox);
            this.groupBoxPayments.Controls.Add(this.labelLinkTitle);
            this.groupBoxPayments.Controls.Add(this.billingCityTextBox);
            this.groupBoxPayments.Controls.Add(this.billingProvinceTextBox);
            this.groupBoxPayments.Controls.Add(this.streetAddressTextBox);
            this.groupBoxPayments.Controls.Add(this.billingIsSocietyCheckBox);
            this.groupBoxPayments.Controls.Add(this.labelDocumentStatus);
            this.groupBoxPayments.Controls.Add(this.checkBoxPaymentRefund);
            this.groupBoxPayments.Controls.Add(this.billingNameTextBox);
            this.groupBoxPayments.Controls.Add(this.billingSurnameTextBox);
            this.groupBoxPayments.Controls.Add(this.labelPaymentCode);
            this.groupBoxPayments.Controls.Add(this.pictureBoxPayments);
            this.groupBoxPayments.Controls.Add(this.billingTaxId2TextBox);
            this.groupBoxPayments.Controls.Add(this.billingTaxIdTextBox);
            this.groupBoxPayments.Controls.Add(this.labelPaymentAmount);
            this.groupBoxPayments.Controls.Add(this.labelPaymentReference);
            this.groupBoxPayments.Controls.Add(this.labelLinkValue);
            resources.ApplyResources(this.groupBoxPayments, StringPool.ReadPooledString(1932));
            this.groupBoxPayments.Name = StringPool.ReadPooledString(1932);
            this.groupBoxPayments.TabStop = false;
            // 
            // labelLinkOwner
            // 
            resources.ApplyResources(this.labelLinkOwner, StringPool.ReadPooledString(5576));
            this.labelLinkOwner.Name = StringPool.ReadPooledString(5576);
            // 
            // buttonLinkConfirm
            // 
            resources.ApplyResources(this.buttonLinkConfirm, StringPool.ReadPooledString(5591));
            this.buttonLinkConfirm.Image = ResourceStrings.view;
            this.buttonLinkConfirm.Name = StringPool.ReadPooledString(5591);
            this.buttonLinkConfirm.UseVisualStyleBackColor = true;
            this.buttonLinkConfirm.Click += new System.EventHandler(this.OnCapFinderClick);
            // 
            // billingPostalCodeTextBox
            // 
            resources.ApplyResources(this.billingPostalCodeTextBox, StringPool.ReadPooledString(5646));
            this.billingPostalCodeTextBox.Name = StringPool.ReadPooledString(5646);
            this.billingPostalCodeTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelLinkTitle
            // 
            resources.ApplyResources(this.labelLinkTitle, StringPool.ReadPooledString(5695));
            this.labelLinkTitle.Name = StringPool.ReadPooledString(5695);
            // 
            // billingCityTextBox
            // 
            this.billingCityTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.billingCityTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            resources.ApplyResources(this.billingCityTextBox, StringPool.ReadPooledString(5708));
            this.billingCityTextBox.Name = StringPool.ReadPooledString(5708);
            this.billingCityTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // billingProvinceTextBox
            // 
            resources.ApplyResources(this.billingProvinceTextBox, StringPool.ReadPooledString(5745));
            this.billingProvinceTextBox.Name = StringPool.ReadPooledString(5745);
            this.billingProvinceTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // streetAddressTextBox
            // 
            resources.ApplyResources(this.streetAddressTextBox, StringPool.ReadPooledString(5790));
            this.streetAddressTextBox.Name = StringPool.ReadPooledString(5790);
            this.streetAddressTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // billingIsSocietyCheckBox
            // 
            resources.ApplyResources(this.billingIsSocietyCheckBox, StringPool.ReadPooledString(5833));
            this.billingIsSocietyCheckBox.Name = StringPool.ReadPooledString(5833);
            this.billingIsSocietyCheckBox.UseVisualStyleBackColor = true;
            this.billingIsSocietyCheckBox.CheckStateChanged += new System.EventHandler(this.OnPrivacyCheckChanged);
            // 
            // labelDocumentStatus
            // 
            resources.ApplyResources(this.labelDocumentStatus, StringPool.ReadPooledString(5878));
            this.labelDocumentStatus.Name = StringPool.ReadPooledString(5878);
            // 
            // billingNameTextBox
            // 
            resources.ApplyResources(this.billingNameTextBox, StringPool.ReadPooledString(5893));
            this.billingNameTextBox.Name = StringPool.ReadPooledString(5893);
            this.billingNameTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // billingSurnameTextBox
            // 
            resources.ApplyResources(this.billingSurnameTextBox, StringPool.ReadPooledString(5930));
            this.billingSurnameTextBox.Name = StringPool.ReadPooledString(5930);
            this.billingSurnameTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelPaymentCode
            // 
            resources.ApplyResources(this.labelPaymentCode, StringPool.ReadPooledString(5973));
            this.labelPaymentCode.Name = StringPool.ReadPooledString(5973);
            // 
            // pictureBoxPayments
            // 
            resources.ApplyResources(this.pictureBoxPayments, StringPool.ReadPooledString(5986));
            this.pictureBoxPayments.Image = ResourceStrings.currency_euro2;
            this.pictureBoxPayments.Name = StringPool.ReadPooledString(5986);
            this.pictureBoxPayments.TabStop = false;
            // 
            // billingTaxId2TextBox
            // 
            resources.ApplyResources(this.billingTaxId2TextBox, StringPool.ReadPooledString(6009));
            this.billingTaxId2TextBox.Name = StringPool.ReadPooledString(6009);
            this.billingTaxId2TextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // billingTaxIdTextBox
            // 
            resources.ApplyResources(this.billingTaxIdTextBox, StringPool.ReadPooledString(6050));
            this.billingTaxIdTextBox.Name = StringPool.ReadPooledString(6050);
            this.billingTaxIdTextBox.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelPaymentAmount
            // 
            resources.ApplyResources(this.labelPaymentAmount, StringPool.ReadPooledString(6091));
            this.labelPaymentAmount.Name = StringPool.ReadPooledString(6091);
            // 
            // labelPaymentReference
            // 
            resources.ApplyResources(this.labelPaymentReference, StringPool.ReadPooledString(6104));
            this.labelPaymentReference.Name = StringPool.ReadPooledString(6104);
            // 
            // labelLinkValue
            // 
            resources.ApplyResources(this.labelLinkValue, StringPool.ReadPooledString(6117));
            this.labelLinkValue.Name = StringPool.ReadPooledString(6117);
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, StringPool.ReadPooledString(6132));
            this.panelMain.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Controls.Add(this.groupBoxLinks);
            this.panelMain.Controls.Add(this.groupBoxDocuments);
            this.panelMain.Controls.Add(this.groupBoxPersonal);
            this.panelMain.Controls.Add(this.groupBoxPayments);
            this.panelMain.Controls.Add(this.groupBoxContact);
            this.panelMain.Controls.Add(this.groupBoxSchedule);
            this.panelMain.Controls.Add(this.groupBoxConsents);
            this.panelMain.Controls.Add(this.groupBoxAddress);
            this.panelMain.Controls.Add(this.groupBoxBirth);
            this.panelMain.Name = StringPool.ReadPooledString(6132);
            // 
            // groupBoxLinks
            // 
            this.groupBoxLinks.Controls.Add(this.billLinkedWithCompanyCheckBox);
            this.groupBoxLinks.Controls.Add(this.buttonLinkRemove);
            this.groupBoxLinks.Controls.Add(this.buttonLinkAdd);
            this.groupBoxLinks.Controls.Add(this.contactLinksListBox);
            this.groupBoxLinks.Controls.Add(this.pictureBoxLinks);
            resources.ApplyResources(this.groupBoxLinks, StringPool.ReadPooledString(6159));
            this.groupBoxLinks.Name = StringPool.ReadPooledString(6159);
            this.groupBoxLinks.TabStop = false;
            // 
            // billLinkedWithCompanyCheckBox
            // 
            resources.ApplyResources(this.billLinkedWithCompanyCheckBox, StringPool.ReadPooledString(6200));
            this.billLinkedWithCompanyCheckBox.Name = StringPool.ReadPooledString(6200);
            this.billLinkedWithCompanyCheckBox.UseVisualStyleBackColor = true;
            this.billLinkedWithCompanyCheckBox.CheckStateChanged += new System.EventHandler(this.OnPrivacyCheckChanged);
            // 
            // buttonLinkRemove
            // 
            resources.ApplyResources(this.buttonLinkRemove, StringPool.ReadPooledString(6245));
            this.buttonLinkRemove.Image = ResourceStrings.navigate_minus1;
            this.buttonLinkRemove.Name = StringPool.ReadPooledString(6245);
            this.buttonLinkRemove.UseVisualStyleBackColor = true;
            this.buttonLinkRemove.Click += new System.EventHandler(this.OnRemoveContactLinkClick);
            // 
            // buttonLinkAdd
            // 
            resources.ApplyResources(this.buttonLinkAdd, StringPool.ReadPooledString(6278));
            this.buttonLinkAdd.Image = ResourceStrings.add2;
            this.buttonLinkAdd.Name = StringPool.ReadPooledString(6278);
            this.buttonLinkAdd.UseVisualStyleBackColor = true;
            this.buttonLinkAdd.Click += new System.EventHandler(this.OnEditContactLinksClick);
            // 
            // contactLinksListBox
            // 
            this.contactLinksListBox.FormattingEnabled = true;
            resources.ApplyResources(this.contactLinksListBox, StringPool.ReadPooledString(6305));
            this.contactLinksListBox.Name = StringPool.ReadPooledString(6305);
            this.contactLinksListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnContactLinkDoubleClick);
            // 
            // pictureBoxLinks
            // 
            resources.ApplyResources(this.pictureBoxLinks, StringPool.ReadPooledString(6344));
            this.pictureBoxLinks.Image = ResourceStrings.link1;
            this.pictureBoxLinks.Name = StringPool.ReadPooledString(6344);
            this.pictureBoxLinks.TabStop = false;
            // 
            // groupBoxDocuments
            // 
            this.groupBoxDocuments.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxDocuments.Controls.Add(this.comboBoxPresetFifth);
            this.groupBoxDocuments.Controls.Add(this.comboBoxPresetThird);
            this.groupBoxDocuments.Controls.Add(this.labelDocumentDate);
            this.groupBoxDocuments.Controls.Add(this.comboBoxPresetFourth);
            this.groupBoxDocuments.Controls.Add(this.labelDocumentType);
            this.groupBoxDocuments.Controls.Add(this.labelDocumentNumber);
            this.groupBoxDocuments.Controls.Add(this.pictureBoxDocuments);
            resources.ApplyResources(this.groupBoxDocuments, StringPool.ReadPooledString(6369));
            this.groupBoxDocuments.Name = StringPool.ReadPooledString(6369);
            this.groupBoxDocuments.TabStop = false;
            // 
            // comboBoxPresetFifth
            // 
            this.comboBoxPresetFifth.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPresetFifth, StringPool.ReadPooledString(6388));
            this.comboBoxPresetFifth.Name = StringPool.ReadPooledString(6388);
            this.comboBoxPresetFifth.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // comboBoxPresetThird
            // 
            this.comboBoxPresetThird.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPresetThird, StringPool.ReadPooledString(6431));
            this.comboBoxPresetThird.Name = StringPool.ReadPooledString(6431);
            this.comboBoxPresetThird.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelDocumentDate
            // 
            resources.ApplyResources(this.labelDocumentDate, StringPool.ReadPooledString(6472));
            this.labelDocumentDate.Name = StringPool.ReadPooledString(6472);
            // 
            // comboBoxPresetFourth
            // 
            this.comboBoxPresetFourth.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxPresetFourth.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxPresetFourth.FormattingEnabled = true;
            this.comboBoxPresetFourth.Items.AddRange(new object[] {
            resources.GetString(StringPool.ReadPooledString(6487)),
            resources.GetString(StringPool.ReadPooledString(6542)),
            resources.GetString(StringPool.ReadPooledString(6599))});
            resources.ApplyResources(this.comboBoxPresetFourth, StringPool.ReadPooledString(6656));
            this.comboBoxPresetFourth.Name = StringPool.ReadPooledString(6656);
            this.comboBoxPresetFourth.TextChanged += new System.EventHandler(this.OnPatientTextChanged);
            // 
            // labelDocumentType
            // 
            resources.ApplyResources(this.labelDocumentType, StringPool.ReadPooledString(6699));
            this.labelDocumentType.Name = StringPool.ReadPooledString(6699);
            // 
            // labelDocumentNumber
            // 
            resources.ApplyResources(this.labelDocumentNumber, StringPool.ReadPooledString(6714));
            this.labelDocumentNumber.Name = StringPool.ReadPooledString(6714);
            // 
            // pictureBoxDocuments
            // 
            resources.ApplyResources(this.pictureBoxDocuments, StringPool.ReadPooledString(6727));
            this.pictureBoxDocuments.Image = ResourceStrings.hospital;
            this.pictureBoxDocuments.Name = StringPool.ReadPooledString(6727);
            this.pictureBoxDocuments.TabStop = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ClientInfoControl
            // 
            resources.ApplyResources(this, StringPool.ReadPooledString(2149));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ResourceStrings.clientinfobackground;
            this.Controls.Add(this.panelMain);
            this.DoubleBuffered = true;
            this.Name = StringPool.ReadPooledString(6750);
            this.groupBoxSchedule.ResumeLayout(false);
            this.groupBoxSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSchedule)).EndInit();
            this.groupBoxConsents.ResumeLayout(false);
            this.groupBoxConsents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConsents)).EndInit();
            this.groupBoxPersonal.ResumeLayout(false);
            this.groupBoxPersonal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPersonal)).EndInit();
            this.groupBoxContact.ResumeLayout(false);
            this.groupBoxContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxContact)).EndInit();
            this.groupBoxBirth.ResumeLayout(false);
            this.groupBoxBirth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBirth)).EndInit();
            this.groupBoxAddress.ResumeLayout(false);
            this.groupBoxAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAddress)).EndInit();
            this.groupBoxPayments.ResumeLayout(false);
            this.groupBoxPayments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPayments)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.groupBoxLinks.ResumeLayout(false);
            this.groupBoxLinks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).EndInit();
            this.groupBoxDocuments.ResumeLayout(false);
            this.groupBoxDocuments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
