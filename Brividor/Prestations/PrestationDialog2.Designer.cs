namespace Brividor.Prestations
{
    partial class PrestationDialog2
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrestationDialog2));
            this.priceListView = new System.Windows.Forms.ListView();
            this.priceListColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.costColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.vatColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.doctorFeeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.notesColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addPriceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editPriceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removePriceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.applyToAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.doctorFeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchPriceToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.infoTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.vatLabel = new System.Windows.Forms.Label();
            this.codeTextBox = new System.Windows.Forms.TextBox();
            this.codeLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.doctorFeeIconLabel = new System.Windows.Forms.Label();
            this.nameErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.callbackTextBox = new System.Windows.Forms.TextBox();
            this.callbackLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.discountedPricesGroupBox = new System.Windows.Forms.GroupBox();
            this.percentPictureBox = new System.Windows.Forms.PictureBox();
            this.costLabel = new System.Windows.Forms.Label();
            this.vatHelpButton = new System.Windows.Forms.Button();
            this.euroPictureBox = new System.Windows.Forms.PictureBox();
            this.vatNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.vatPercentLabel = new System.Windows.Forms.Label();
            this.costNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.clockPictureBox = new System.Windows.Forms.PictureBox();
            this.timedNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.nameGroupBox = new System.Windows.Forms.GroupBox();
            this.shortDescriptionHelpButton = new System.Windows.Forms.Button();
            this.minutesLabel = new System.Windows.Forms.Label();
            this.namePictureBox = new System.Windows.Forms.PictureBox();
            this.barcodePictureBox = new System.Windows.Forms.PictureBox();
            this.callbackPictureBox = new System.Windows.Forms.PictureBox();
            this.deleteCallbackButton = new System.Windows.Forms.Button();
            this.addCallbackButton = new System.Windows.Forms.Button();
            this.autoCallbackListView = new System.Windows.Forms.ListView();
            this.daysColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.prestationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.infoGroupBox = new System.Windows.Forms.GroupBox();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.notesGroupBox = new System.Windows.Forms.GroupBox();
            this.notesPictureBox = new System.Windows.Forms.PictureBox();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.doctorFeeGroupBox = new System.Windows.Forms.GroupBox();
            this.colorWarningLabel = new System.Windows.Forms.Label();
            this.doctorFeeFixedCostNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.doctorFeeFixedCostLabel = new System.Windows.Forms.Label();
            this.doctorFeePercentageNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.calculateDoctorFeeCheckBox = new System.Windows.Forms.CheckBox();
            this.doctorFeePercentageLabel = new System.Windows.Forms.Label();
            this.doctorPictureBox = new System.Windows.Forms.PictureBox();
            this.doctorFeeLabel = new System.Windows.Forms.Label();
            this.doctorFeeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.iconGroupBox = new System.Windows.Forms.GroupBox();
            this.iconsListView = new System.Windows.Forms.ListView();
            this.iconColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.categoryGroupBox = new System.Windows.Forms.GroupBox();
            this.callbackHelpButton = new System.Windows.Forms.Button();
            this.codeHelpButton = new System.Windows.Forms.Button();
            this.codeGenerationButton = new System.Windows.Forms.Button();
            this.categoryComboBox = new System.Windows.Forms.ComboBox();
            this.categoryLabel = new System.Windows.Forms.Label();
            this.categoryPictureBox = new System.Windows.Forms.PictureBox();
            this.pricesTabPage = new System.Windows.Forms.TabPage();
            this.autoCallbackTabPage = new System.Windows.Forms.TabPage();
            this.autoCallbackEditGroupBox = new System.Windows.Forms.GroupBox();
            this.daysLabel = new System.Windows.Forms.Label();
            this.callbackPrestationLabel = new System.Windows.Forms.Label();
            this.chkAskForConfirmation = new System.Windows.Forms.CheckBox();
            this.doctorComboBox = new System.Windows.Forms.ComboBox();
            this.daysNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.callbackDescriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.discountedPricingTabPage = new System.Windows.Forms.TabPage();
            this.optionsTabPage = new System.Windows.Forms.TabPage();
            this.skipAppointmentConfirmationLabel = new System.Windows.Forms.Label();
            this.skipAppointmentConfirmationCheckBox = new System.Windows.Forms.CheckBox();
            this.internetBookingLabel = new System.Windows.Forms.Label();
            this.internetBookingCheckBox = new System.Windows.Forms.CheckBox();
            this.skipBillingLabel = new System.Windows.Forms.Label();
            this.skipBillingCheckBox = new System.Windows.Forms.CheckBox();
            this.disabledLabel = new System.Windows.Forms.Label();
            this.disabledCheckBox = new System.Windows.Forms.CheckBox();
            this.availabilityTabPage = new System.Windows.Forms.TabPage();
            this.availabilityListView = new System.Windows.Forms.ListView();
            this.dayColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.startColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.endColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.availabilityNotesColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.addAvailabilityButton = new System.Windows.Forms.ToolStripButton();
            this.deleteAvailabilityButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.availabilityWarningToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.locationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameErrorProvider)).BeginInit();
            this.discountedPricesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.percentPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.euroPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.costNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clockPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timedNumericUpDown)).BeginInit();
            this.nameGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.namePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.callbackPictureBox)).BeginInit();
            this.infoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.notesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).BeginInit();
            this.doctorFeeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeeFixedCostNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeePercentageNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeeNumericUpDown)).BeginInit();
            this.iconGroupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            this.categoryGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryPictureBox)).BeginInit();
            this.pricesTabPage.SuspendLayout();
            this.autoCallbackTabPage.SuspendLayout();
            this.autoCallbackEditGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).BeginInit();
            this.discountedPricingTabPage.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.availabilityTabPage.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // priceListView
            // 
            this.priceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.priceListColumnHeader,
            this.costColumnHeader,
            this.vatColumnHeader,
            this.doctorFeeColumnHeader,
            this.notesColumnHeader});
            resources.ApplyResources(this.priceListView, "priceListView");
            this.priceListView.FullRowSelect = true;
            this.priceListView.GridLines = true;
            this.priceListView.HideSelection = false;
            this.priceListView.MultiSelect = false;
            this.priceListView.Name = "priceListView";
            this.priceListView.UseCompatibleStateImageBehavior = false;
            this.priceListView.View = System.Windows.Forms.View.Details;
            this.priceListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.priceListView_ColumnClick);
            this.priceListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.priceListView_MouseDoubleClick);
            // 
            // priceListColumnHeader
            // 
            resources.ApplyResources(this.priceListColumnHeader, "priceListColumnHeader");
            // 
            // costColumnHeader
            // 
            resources.ApplyResources(this.costColumnHeader, "costColumnHeader");
            // 
            // vatColumnHeader
            // 
            resources.ApplyResources(this.vatColumnHeader, "vatColumnHeader");
            // 
            // doctorFeeColumnHeader
            // 
            resources.ApplyResources(this.doctorFeeColumnHeader, "doctorFeeColumnHeader");
            // 
            // notesColumnHeader
            // 
            resources.ApplyResources(this.notesColumnHeader, "notesColumnHeader");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPriceToolStripButton,
            this.editPriceToolStripButton,
            this.removePriceToolStripButton,
            this.toolStripSeparator1,
            this.toolsToolStripDropDownButton,
            this.searchPriceToolStripButton});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // addPriceToolStripButton
            // 
            this.addPriceToolStripButton.Image = global::Brividor.Prestations.Properties.Resources.add2;
            resources.ApplyResources(this.addPriceToolStripButton, "addPriceToolStripButton");
            this.addPriceToolStripButton.Name = "addPriceToolStripButton";
            this.addPriceToolStripButton.Click += new System.EventHandler(this.loadDiscountedPrices_Click);
            // 
            // editPriceToolStripButton
            // 
            this.editPriceToolStripButton.Image = global::Brividor.Prestations.Properties.Resources.pencil;
            resources.ApplyResources(this.editPriceToolStripButton, "editPriceToolStripButton");
            this.editPriceToolStripButton.Name = "editPriceToolStripButton";
            this.editPriceToolStripButton.Click += new System.EventHandler(this.button7_Click);
            // 
            // removePriceToolStripButton
            // 
            this.removePriceToolStripButton.Image = global::Brividor.Prestations.Properties.Resources.navigate_minus;
            resources.ApplyResources(this.removePriceToolStripButton, "removePriceToolStripButton");
            this.removePriceToolStripButton.Name = "removePriceToolStripButton";
            this.removePriceToolStripButton.Click += new System.EventHandler(this.button6_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolsToolStripDropDownButton
            // 
            this.toolsToolStripDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolsToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem,
            this.toolStripSeparator2,
            this.removeAllToolStripMenuItem,
            this.toolStripSeparator3,
            this.applyToAllToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.toolStripSeparator4,
            this.doctorFeeToolStripMenuItem});
            this.toolsToolStripDropDownButton.Image = global::Brividor.Prestations.Properties.Resources.toolbox;
            resources.ApplyResources(this.toolsToolStripDropDownButton, "toolsToolStripDropDownButton");
            this.toolsToolStripDropDownButton.Name = "toolsToolStripDropDownButton";
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = global::Brividor.Prestations.Properties.Resources.export1;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.button9_Click);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Image = global::Brividor.Prestations.Properties.Resources.import1;
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.buttonImportDiscountedSchedule_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // removeAllToolStripMenuItem
            // 
            this.removeAllToolStripMenuItem.Image = global::Brividor.Prestations.Properties.Resources.navigate_minus;
            this.removeAllToolStripMenuItem.Name = "removeAllToolStripMenuItem";
            resources.ApplyResources(this.removeAllToolStripMenuItem, "removeAllToolStripMenuItem");
            this.removeAllToolStripMenuItem.Click += new System.EventHandler(this.removeAllDiscountsButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // applyToAllToolStripMenuItem
            // 
            this.applyToAllToolStripMenuItem.Image = global::Brividor.Prestations.Properties.Resources.nav_down_green;
            this.applyToAllToolStripMenuItem.Name = "applyToAllToolStripMenuItem";
            resources.ApplyResources(this.applyToAllToolStripMenuItem, "applyToAllToolStripMenuItem");
            this.applyToAllToolStripMenuItem.Click += new System.EventHandler(this.modifyButton_Click);
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Image = global::Brividor.Prestations.Properties.Resources.undo;
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            resources.ApplyResources(this.resetToolStripMenuItem, "resetToolStripMenuItem");
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetDiscountsAndFeesFollowingNewDiscountList_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // doctorFeeToolStripMenuItem
            // 
            this.doctorFeeToolStripMenuItem.Checked = true;
            this.doctorFeeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.doctorFeeToolStripMenuItem.Name = "doctorFeeToolStripMenuItem";
            resources.ApplyResources(this.doctorFeeToolStripMenuItem, "doctorFeeToolStripMenuItem");
            // 
            // searchPriceToolStripButton
            // 
            this.searchPriceToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.searchPriceToolStripButton.Image = global::Brividor.Prestations.Properties.Resources.view;
            resources.ApplyResources(this.searchPriceToolStripButton, "searchPriceToolStripButton");
            this.searchPriceToolStripButton.Name = "searchPriceToolStripButton";
            this.searchPriceToolStripButton.Click += new System.EventHandler(this.searchPriceButton_Click);
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // infoTextBox
            // 
            this.infoTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.infoTextBox, "infoTextBox");
            this.infoTextBox.Name = "infoTextBox";
            this.infoTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // vatLabel
            // 
            resources.ApplyResources(this.vatLabel, "vatLabel");
            this.vatLabel.Name = "vatLabel";
            // 
            // codeTextBox
            // 
            resources.ApplyResources(this.codeTextBox, "codeTextBox");
            this.codeTextBox.Name = "codeTextBox";
            this.codeTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            this.codeTextBox.Enter += new System.EventHandler(this.codeTextBox_Enter);
            // 
            // codeLabel
            // 
            resources.ApplyResources(this.codeLabel, "codeLabel");
            this.codeLabel.Name = "codeLabel";
            // 
            // timeLabel
            // 
            resources.ApplyResources(this.timeLabel, "timeLabel");
            this.timeLabel.Name = "timeLabel";
            // 
            // doctorFeeIconLabel
            // 
            resources.ApplyResources(this.doctorFeeIconLabel, "doctorFeeIconLabel");
            this.doctorFeeIconLabel.Name = "doctorFeeIconLabel";
            // 
            // nameErrorProvider
            // 
            this.nameErrorProvider.ContainerControl = this;
            // 
            // callbackTextBox
            // 
            resources.ApplyResources(this.callbackTextBox, "callbackTextBox");
            this.callbackTextBox.Name = "callbackTextBox";
            this.callbackTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // callbackLabel
            // 
            resources.ApplyResources(this.callbackLabel, "callbackLabel");
            this.callbackLabel.Name = "callbackLabel";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // discountedPricesGroupBox
            // 
            resources.ApplyResources(this.discountedPricesGroupBox, "discountedPricesGroupBox");
            this.discountedPricesGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.discountedPricesGroupBox.Controls.Add(this.percentPictureBox);
            this.discountedPricesGroupBox.Controls.Add(this.costLabel);
            this.discountedPricesGroupBox.Controls.Add(this.vatHelpButton);
            this.discountedPricesGroupBox.Controls.Add(this.euroPictureBox);
            this.discountedPricesGroupBox.Controls.Add(this.vatNumericUpDown);
            this.discountedPricesGroupBox.Controls.Add(this.vatLabel);
            this.discountedPricesGroupBox.Controls.Add(this.vatPercentLabel);
            this.discountedPricesGroupBox.Controls.Add(this.costNumericUpDown);
            this.discountedPricesGroupBox.Controls.Add(this.doctorFeeIconLabel);
            this.discountedPricesGroupBox.Name = "discountedPricesGroupBox";
            this.discountedPricesGroupBox.TabStop = false;
            // 
            // percentPictureBox
            // 
            this.percentPictureBox.Image = global::Brividor.Prestations.Properties.Resources.percent1;
            resources.ApplyResources(this.percentPictureBox, "percentPictureBox");
            this.percentPictureBox.Name = "percentPictureBox";
            this.percentPictureBox.TabStop = false;
            // 
            // costLabel
            // 
            resources.ApplyResources(this.costLabel, "costLabel");
            this.costLabel.Name = "costLabel";
            // 
            // vatHelpButton
            // 
            resources.ApplyResources(this.vatHelpButton, "vatHelpButton");
            this.vatHelpButton.Image = global::Brividor.Prestations.Properties.Resources.help2;
            this.vatHelpButton.Name = "vatHelpButton";
            this.vatHelpButton.UseVisualStyleBackColor = true;
            this.vatHelpButton.Click += new System.EventHandler(this.vatHelpButton_Click);
            // 
            // euroPictureBox
            // 
            this.euroPictureBox.Image = global::Brividor.Prestations.Properties.Resources.currency_euro;
            resources.ApplyResources(this.euroPictureBox, "euroPictureBox");
            this.euroPictureBox.Name = "euroPictureBox";
            this.euroPictureBox.TabStop = false;
            // 
            // vatNumericUpDown
            // 
            this.vatNumericUpDown.DecimalPlaces = 2;
            resources.ApplyResources(this.vatNumericUpDown, "vatNumericUpDown");
            this.vatNumericUpDown.Name = "vatNumericUpDown";
            this.vatNumericUpDown.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // vatPercentLabel
            // 
            resources.ApplyResources(this.vatPercentLabel, "vatPercentLabel");
            this.vatPercentLabel.Name = "vatPercentLabel";
            // 
            // costNumericUpDown
            // 
            this.costNumericUpDown.DecimalPlaces = 2;
            resources.ApplyResources(this.costNumericUpDown, "costNumericUpDown");
            this.costNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.costNumericUpDown.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.costNumericUpDown.Name = "costNumericUpDown";
            this.costNumericUpDown.ValueChanged += new System.EventHandler(this.possibleCheckboxTrigger);
            // 
            // clockPictureBox
            // 
            this.clockPictureBox.Image = global::Brividor.Prestations.Properties.Resources.clock;
            resources.ApplyResources(this.clockPictureBox, "clockPictureBox");
            this.clockPictureBox.Name = "clockPictureBox";
            this.clockPictureBox.TabStop = false;
            // 
            // timedNumericUpDown
            // 
            resources.ApplyResources(this.timedNumericUpDown, "timedNumericUpDown");
            this.timedNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.timedNumericUpDown.Name = "timedNumericUpDown";
            this.timedNumericUpDown.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // nameGroupBox
            // 
            this.nameGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.nameGroupBox.Controls.Add(this.shortDescriptionHelpButton);
            this.nameGroupBox.Controls.Add(this.clockPictureBox);
            this.nameGroupBox.Controls.Add(this.minutesLabel);
            this.nameGroupBox.Controls.Add(this.timeLabel);
            this.nameGroupBox.Controls.Add(this.namePictureBox);
            this.nameGroupBox.Controls.Add(this.nameTextBox);
            this.nameGroupBox.Controls.Add(this.timedNumericUpDown);
            this.nameGroupBox.Controls.Add(this.nameLabel);
            resources.ApplyResources(this.nameGroupBox, "nameGroupBox");
            this.nameGroupBox.Name = "nameGroupBox";
            this.nameGroupBox.TabStop = false;
            // 
            // shortDescriptionHelpButton
            // 
            resources.ApplyResources(this.shortDescriptionHelpButton, "shortDescriptionHelpButton");
            this.shortDescriptionHelpButton.Image = global::Brividor.Prestations.Properties.Resources.help2;
            this.shortDescriptionHelpButton.Name = "shortDescriptionHelpButton";
            this.shortDescriptionHelpButton.UseVisualStyleBackColor = true;
            this.shortDescriptionHelpButton.Click += new System.EventHandler(this.shortDescriptionHelpbutton2_Click);
            // 
            // minutesLabel
            // 
            resources.ApplyResources(this.minutesLabel, "minutesLabel");
            this.minutesLabel.Name = "minutesLabel";
            // 
            // namePictureBox
            // 
            this.namePictureBox.Image = global::Brividor.Prestations.Properties.Resources.medical_bag1;
            resources.ApplyResources(this.namePictureBox, "namePictureBox");
            this.namePictureBox.Name = "namePictureBox";
            this.namePictureBox.TabStop = false;
            // 
            // barcodePictureBox
            // 
            this.barcodePictureBox.Image = global::Brividor.Prestations.Properties.Resources.barcode;
            resources.ApplyResources(this.barcodePictureBox, "barcodePictureBox");
            this.barcodePictureBox.Name = "barcodePictureBox";
            this.barcodePictureBox.TabStop = false;
            // 
            // callbackPictureBox
            // 
            this.callbackPictureBox.Image = global::Brividor.Prestations.Properties.Resources.undo;
            resources.ApplyResources(this.callbackPictureBox, "callbackPictureBox");
            this.callbackPictureBox.Name = "callbackPictureBox";
            this.callbackPictureBox.TabStop = false;
            // 
            // deleteCallbackButton
            // 
            this.deleteCallbackButton.BackColor = System.Drawing.SystemColors.Control;
            this.deleteCallbackButton.Image = global::Brividor.Prestations.Properties.Resources.navigate_minus;
            resources.ApplyResources(this.deleteCallbackButton, "deleteCallbackButton");
            this.deleteCallbackButton.Name = "deleteCallbackButton";
            this.deleteCallbackButton.UseVisualStyleBackColor = false;
            this.deleteCallbackButton.Click += new System.EventHandler(this.deleteCallbackButton_Click);
            // 
            // addCallbackButton
            // 
            this.addCallbackButton.BackColor = System.Drawing.SystemColors.Control;
            this.addCallbackButton.Image = global::Brividor.Prestations.Properties.Resources.add2;
            resources.ApplyResources(this.addCallbackButton, "addCallbackButton");
            this.addCallbackButton.Name = "addCallbackButton";
            this.addCallbackButton.UseVisualStyleBackColor = false;
            this.addCallbackButton.Click += new System.EventHandler(this.addCallbackButton_Click);
            // 
            // autoCallbackListView
            // 
            resources.ApplyResources(this.autoCallbackListView, "autoCallbackListView");
            this.autoCallbackListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.daysColumnHeader,
            this.prestationColumnHeader,
            this.descriptionColumnHeader});
            this.autoCallbackListView.FullRowSelect = true;
            this.autoCallbackListView.GridLines = true;
            this.autoCallbackListView.HideSelection = false;
            this.autoCallbackListView.MultiSelect = false;
            this.autoCallbackListView.Name = "autoCallbackListView";
            this.autoCallbackListView.UseCompatibleStateImageBehavior = false;
            this.autoCallbackListView.View = System.Windows.Forms.View.Details;
            this.autoCallbackListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.autoCallbackListView_ItemSelectionChanged);
            // 
            // daysColumnHeader
            // 
            resources.ApplyResources(this.daysColumnHeader, "daysColumnHeader");
            // 
            // prestationColumnHeader
            // 
            resources.ApplyResources(this.prestationColumnHeader, "prestationColumnHeader");
            // 
            // descriptionColumnHeader
            // 
            resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
            // 
            // infoGroupBox
            // 
            resources.ApplyResources(this.infoGroupBox, "infoGroupBox");
            this.infoGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.infoGroupBox.Controls.Add(this.infoPictureBox);
            this.infoGroupBox.Controls.Add(this.infoTextBox);
            this.infoGroupBox.Name = "infoGroupBox";
            this.infoGroupBox.TabStop = false;
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.Image = global::Brividor.Prestations.Properties.Resources.form_yellow;
            resources.ApplyResources(this.infoPictureBox, "infoPictureBox");
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.TabStop = false;
            // 
            // notesGroupBox
            // 
            resources.ApplyResources(this.notesGroupBox, "notesGroupBox");
            this.notesGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.notesGroupBox.Controls.Add(this.notesPictureBox);
            this.notesGroupBox.Controls.Add(this.notesTextBox);
            this.notesGroupBox.Name = "notesGroupBox";
            this.notesGroupBox.TabStop = false;
            // 
            // notesPictureBox
            // 
            this.notesPictureBox.Image = global::Brividor.Prestations.Properties.Resources.edit;
            resources.ApplyResources(this.notesPictureBox, "notesPictureBox");
            this.notesPictureBox.Name = "notesPictureBox";
            this.notesPictureBox.TabStop = false;
            // 
            // notesTextBox
            // 
            this.notesTextBox.AcceptsReturn = true;
            resources.ApplyResources(this.notesTextBox, "notesTextBox");
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // doctorFeeGroupBox
            // 
            resources.ApplyResources(this.doctorFeeGroupBox, "doctorFeeGroupBox");
            this.doctorFeeGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.doctorFeeGroupBox.Controls.Add(this.colorWarningLabel);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeeFixedCostNumericUpDown);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeeFixedCostLabel);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeePercentageNumericUpDown);
            this.doctorFeeGroupBox.Controls.Add(this.calculateDoctorFeeCheckBox);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeePercentageLabel);
            this.doctorFeeGroupBox.Controls.Add(this.doctorPictureBox);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeeLabel);
            this.doctorFeeGroupBox.Controls.Add(this.doctorFeeNumericUpDown);
            this.doctorFeeGroupBox.Name = "doctorFeeGroupBox";
            this.doctorFeeGroupBox.TabStop = false;
            // 
            // colorWarningLabel
            // 
            resources.ApplyResources(this.colorWarningLabel, "colorWarningLabel");
            this.colorWarningLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.colorWarningLabel.Name = "colorWarningLabel";
            // 
            // doctorFeeFixedCostNumericUpDown
            // 
            this.doctorFeeFixedCostNumericUpDown.DecimalPlaces = 2;
            resources.ApplyResources(this.doctorFeeFixedCostNumericUpDown, "doctorFeeFixedCostNumericUpDown");
            this.doctorFeeFixedCostNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.doctorFeeFixedCostNumericUpDown.Name = "doctorFeeFixedCostNumericUpDown";
            this.doctorFeeFixedCostNumericUpDown.ValueChanged += new System.EventHandler(this.doctorFeeFixedCostNumericUpDown_ValueChanged);
            // 
            // doctorFeeFixedCostLabel
            // 
            resources.ApplyResources(this.doctorFeeFixedCostLabel, "doctorFeeFixedCostLabel");
            this.doctorFeeFixedCostLabel.Name = "doctorFeeFixedCostLabel";
            // 
            // doctorFeePercentageNumericUpDown
            // 
            resources.ApplyResources(this.doctorFeePercentageNumericUpDown, "doctorFeePercentageNumericUpDown");
            this.doctorFeePercentageNumericUpDown.Name = "doctorFeePercentageNumericUpDown";
            this.doctorFeePercentageNumericUpDown.ValueChanged += new System.EventHandler(this.doctorFeePercentageNumericUpDown_Click);
            // 
            // calculateDoctorFeeCheckBox
            // 
            resources.ApplyResources(this.calculateDoctorFeeCheckBox, "calculateDoctorFeeCheckBox");
            this.calculateDoctorFeeCheckBox.Name = "calculateDoctorFeeCheckBox";
            this.calculateDoctorFeeCheckBox.UseVisualStyleBackColor = true;
            this.calculateDoctorFeeCheckBox.CheckedChanged += new System.EventHandler(this.fixedDoctorFeeNumericUpDown_Click);
            // 
            // doctorFeePercentageLabel
            // 
            resources.ApplyResources(this.doctorFeePercentageLabel, "doctorFeePercentageLabel");
            this.doctorFeePercentageLabel.Name = "doctorFeePercentageLabel";
            // 
            // doctorPictureBox
            // 
            this.doctorPictureBox.Image = global::Brividor.Prestations.Properties.Resources.doctor;
            resources.ApplyResources(this.doctorPictureBox, "doctorPictureBox");
            this.doctorPictureBox.Name = "doctorPictureBox";
            this.doctorPictureBox.TabStop = false;
            // 
            // doctorFeeLabel
            // 
            resources.ApplyResources(this.doctorFeeLabel, "doctorFeeLabel");
            this.doctorFeeLabel.Name = "doctorFeeLabel";
            // 
            // doctorFeeNumericUpDown
            // 
            this.doctorFeeNumericUpDown.DecimalPlaces = 2;
            resources.ApplyResources(this.doctorFeeNumericUpDown, "doctorFeeNumericUpDown");
            this.doctorFeeNumericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.doctorFeeNumericUpDown.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.doctorFeeNumericUpDown.Name = "doctorFeeNumericUpDown";
            this.doctorFeeNumericUpDown.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // iconGroupBox
            // 
            this.iconGroupBox.Controls.Add(this.iconsListView);
            resources.ApplyResources(this.iconGroupBox, "iconGroupBox");
            this.iconGroupBox.Name = "iconGroupBox";
            this.iconGroupBox.TabStop = false;
            // 
            // iconsListView
            // 
            resources.ApplyResources(this.iconsListView, "iconsListView");
            this.iconsListView.CheckBoxes = true;
            this.iconsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.iconColumnHeader});
            this.iconsListView.FullRowSelect = true;
            this.iconsListView.GridLines = true;
            this.iconsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.iconsListView.HideSelection = false;
            this.iconsListView.Name = "iconsListView";
            this.iconsListView.SmallImageList = this.imageList3;
            this.iconsListView.UseCompatibleStateImageBehavior = false;
            this.iconsListView.View = System.Windows.Forms.View.Details;
            this.iconsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.iconsListView_ItemCheckedOrNot);
            this.iconsListView.SelectedIndexChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // iconColumnHeader
            // 
            resources.ApplyResources(this.iconColumnHeader, "iconColumnHeader");
            // 
            // imageList3
            // 
            this.imageList3.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.imageList3, "imageList3");
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.generalTabPage);
            this.tabControl1.Controls.Add(this.pricesTabPage);
            this.tabControl1.Controls.Add(this.autoCallbackTabPage);
            this.tabControl1.Controls.Add(this.discountedPricingTabPage);
            this.tabControl1.Controls.Add(this.optionsTabPage);
            this.tabControl1.Controls.Add(this.availabilityTabPage);
            this.tabControl1.ImageList = this.tabImageList;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.categoryGroupBox);
            this.generalTabPage.Controls.Add(this.nameGroupBox);
            this.generalTabPage.Controls.Add(this.iconGroupBox);
            this.generalTabPage.Controls.Add(this.notesGroupBox);
            resources.ApplyResources(this.generalTabPage, "generalTabPage");
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // categoryGroupBox
            // 
            this.categoryGroupBox.Controls.Add(this.callbackHelpButton);
            this.categoryGroupBox.Controls.Add(this.codeHelpButton);
            this.categoryGroupBox.Controls.Add(this.codeGenerationButton);
            this.categoryGroupBox.Controls.Add(this.barcodePictureBox);
            this.categoryGroupBox.Controls.Add(this.categoryComboBox);
            this.categoryGroupBox.Controls.Add(this.categoryLabel);
            this.categoryGroupBox.Controls.Add(this.categoryPictureBox);
            this.categoryGroupBox.Controls.Add(this.codeTextBox);
            this.categoryGroupBox.Controls.Add(this.codeLabel);
            resources.ApplyResources(this.categoryGroupBox, "categoryGroupBox");
            this.categoryGroupBox.Name = "categoryGroupBox";
            this.categoryGroupBox.TabStop = false;
            // 
            // callbackHelpButton
            // 
            resources.ApplyResources(this.callbackHelpButton, "callbackHelpButton");
            this.callbackHelpButton.Image = global::Brividor.Prestations.Properties.Resources.help2;
            this.callbackHelpButton.Name = "callbackHelpButton";
            this.callbackHelpButton.UseVisualStyleBackColor = true;
            this.callbackHelpButton.Click += new System.EventHandler(this.callbackHelpButton_Click);
            // 
            // codeHelpButton
            // 
            resources.ApplyResources(this.codeHelpButton, "codeHelpButton");
            this.codeHelpButton.Image = global::Brividor.Prestations.Properties.Resources.help2;
            this.codeHelpButton.Name = "codeHelpButton";
            this.codeHelpButton.UseVisualStyleBackColor = true;
            this.codeHelpButton.Click += new System.EventHandler(this.codeHelpButton_Click);
            // 
            // codeGenerationButton
            // 
            resources.ApplyResources(this.codeGenerationButton, "codeGenerationButton");
            this.codeGenerationButton.Name = "codeGenerationButton";
            this.codeGenerationButton.UseVisualStyleBackColor = true;
            this.codeGenerationButton.Click += new System.EventHandler(this.codeGenerationButton_Click);
            // 
            // categoryComboBox
            // 
            this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.categoryComboBox, "categoryComboBox");
            this.categoryComboBox.Name = "categoryComboBox";
            this.categoryComboBox.SelectedIndexChanged += new System.EventHandler(this.textBox_TextChanged);
            this.categoryComboBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // categoryLabel
            // 
            resources.ApplyResources(this.categoryLabel, "categoryLabel");
            this.categoryLabel.Name = "categoryLabel";
            // 
            // categoryPictureBox
            // 
            this.categoryPictureBox.Image = global::Brividor.Prestations.Properties.Resources.folder;
            resources.ApplyResources(this.categoryPictureBox, "categoryPictureBox");
            this.categoryPictureBox.Name = "categoryPictureBox";
            this.categoryPictureBox.TabStop = false;
            // 
            // pricesTabPage
            // 
            this.pricesTabPage.Controls.Add(this.discountedPricesGroupBox);
            this.pricesTabPage.Controls.Add(this.doctorFeeGroupBox);
            this.pricesTabPage.Controls.Add(this.infoGroupBox);
            resources.ApplyResources(this.pricesTabPage, "pricesTabPage");
            this.pricesTabPage.Name = "pricesTabPage";
            this.pricesTabPage.UseVisualStyleBackColor = true;
            // 
            // autoCallbackTabPage
            // 
            this.autoCallbackTabPage.Controls.Add(this.autoCallbackEditGroupBox);
            this.autoCallbackTabPage.Controls.Add(this.callbackPictureBox);
            this.autoCallbackTabPage.Controls.Add(this.callbackLabel);
            this.autoCallbackTabPage.Controls.Add(this.callbackTextBox);
            this.autoCallbackTabPage.Controls.Add(this.autoCallbackListView);
            this.autoCallbackTabPage.Controls.Add(this.deleteCallbackButton);
            this.autoCallbackTabPage.Controls.Add(this.addCallbackButton);
            resources.ApplyResources(this.autoCallbackTabPage, "autoCallbackTabPage");
            this.autoCallbackTabPage.Name = "autoCallbackTabPage";
            this.autoCallbackTabPage.UseVisualStyleBackColor = true;
            // 
            // autoCallbackEditGroupBox
            // 
            this.autoCallbackEditGroupBox.Controls.Add(this.daysLabel);
            this.autoCallbackEditGroupBox.Controls.Add(this.callbackPrestationLabel);
            this.autoCallbackEditGroupBox.Controls.Add(this.chkAskForConfirmation);
            this.autoCallbackEditGroupBox.Controls.Add(this.doctorComboBox);
            this.autoCallbackEditGroupBox.Controls.Add(this.daysNumericUpDown);
            this.autoCallbackEditGroupBox.Controls.Add(this.callbackDescriptionLabel);
            this.autoCallbackEditGroupBox.Controls.Add(this.descriptionTextBox);
            resources.ApplyResources(this.autoCallbackEditGroupBox, "autoCallbackEditGroupBox");
            this.autoCallbackEditGroupBox.Name = "autoCallbackEditGroupBox";
            this.autoCallbackEditGroupBox.TabStop = false;
            this.autoCallbackEditGroupBox.Enter += new System.EventHandler(this.autoCallbackEditGroupBox_Enter);
            this.autoCallbackEditGroupBox.Leave += new System.EventHandler(this.cancelautobutton_Click);
            // 
            // daysLabel
            // 
            resources.ApplyResources(this.daysLabel, "daysLabel");
            this.daysLabel.Name = "daysLabel";
            // 
            // callbackPrestationLabel
            // 
            resources.ApplyResources(this.callbackPrestationLabel, "callbackPrestationLabel");
            this.callbackPrestationLabel.Name = "callbackPrestationLabel";
            // 
            // chkAskForConfirmation
            // 
            resources.ApplyResources(this.chkAskForConfirmation, "chkAskForConfirmation");
            this.chkAskForConfirmation.Checked = true;
            this.chkAskForConfirmation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAskForConfirmation.Name = "chkAskForConfirmation";
            this.chkAskForConfirmation.UseVisualStyleBackColor = true;
            this.chkAskForConfirmation.CheckedChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // doctorComboBox
            // 
            this.doctorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.doctorComboBox.DropDownWidth = 400;
            this.doctorComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.doctorComboBox, "doctorComboBox");
            this.doctorComboBox.Name = "doctorComboBox";
            this.doctorComboBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // daysNumericUpDown
            // 
            resources.ApplyResources(this.daysNumericUpDown, "daysNumericUpDown");
            this.daysNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.daysNumericUpDown.Name = "daysNumericUpDown";
            this.daysNumericUpDown.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // callbackDescriptionLabel
            // 
            resources.ApplyResources(this.callbackDescriptionLabel, "callbackDescriptionLabel");
            this.callbackDescriptionLabel.Name = "callbackDescriptionLabel";
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // discountedPricingTabPage
            // 
            this.discountedPricingTabPage.Controls.Add(this.priceListView);
            this.discountedPricingTabPage.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.discountedPricingTabPage, "discountedPricingTabPage");
            this.discountedPricingTabPage.Name = "discountedPricingTabPage";
            this.discountedPricingTabPage.UseVisualStyleBackColor = true;
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.skipAppointmentConfirmationLabel);
            this.optionsTabPage.Controls.Add(this.skipAppointmentConfirmationCheckBox);
            this.optionsTabPage.Controls.Add(this.internetBookingLabel);
            this.optionsTabPage.Controls.Add(this.internetBookingCheckBox);
            this.optionsTabPage.Controls.Add(this.skipBillingLabel);
            this.optionsTabPage.Controls.Add(this.skipBillingCheckBox);
            this.optionsTabPage.Controls.Add(this.disabledLabel);
            this.optionsTabPage.Controls.Add(this.disabledCheckBox);
            resources.ApplyResources(this.optionsTabPage, "optionsTabPage");
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // skipAppointmentConfirmationLabel
            // 
            this.skipAppointmentConfirmationLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.skipAppointmentConfirmationLabel, "skipAppointmentConfirmationLabel");
            this.skipAppointmentConfirmationLabel.Name = "skipAppointmentConfirmationLabel";
            // 
            // skipAppointmentConfirmationCheckBox
            // 
            resources.ApplyResources(this.skipAppointmentConfirmationCheckBox, "skipAppointmentConfirmationCheckBox");
            this.skipAppointmentConfirmationCheckBox.Name = "skipAppointmentConfirmationCheckBox";
            this.skipAppointmentConfirmationCheckBox.UseVisualStyleBackColor = true;
            // 
            // internetBookingLabel
            // 
            this.internetBookingLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.internetBookingLabel, "internetBookingLabel");
            this.internetBookingLabel.Name = "internetBookingLabel";
            // 
            // internetBookingCheckBox
            // 
            resources.ApplyResources(this.internetBookingCheckBox, "internetBookingCheckBox");
            this.internetBookingCheckBox.Name = "internetBookingCheckBox";
            this.internetBookingCheckBox.UseVisualStyleBackColor = true;
            // 
            // skipBillingLabel
            // 
            this.skipBillingLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.skipBillingLabel, "skipBillingLabel");
            this.skipBillingLabel.Name = "skipBillingLabel";
            // 
            // skipBillingCheckBox
            // 
            resources.ApplyResources(this.skipBillingCheckBox, "skipBillingCheckBox");
            this.skipBillingCheckBox.Name = "skipBillingCheckBox";
            this.skipBillingCheckBox.UseVisualStyleBackColor = true;
            // 
            // disabledLabel
            // 
            this.disabledLabel.ForeColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.disabledLabel, "disabledLabel");
            this.disabledLabel.Name = "disabledLabel";
            // 
            // disabledCheckBox
            // 
            resources.ApplyResources(this.disabledCheckBox, "disabledCheckBox");
            this.disabledCheckBox.Name = "disabledCheckBox";
            this.disabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // availabilityTabPage
            // 
            this.availabilityTabPage.Controls.Add(this.availabilityListView);
            this.availabilityTabPage.Controls.Add(this.toolStrip2);
            resources.ApplyResources(this.availabilityTabPage, "availabilityTabPage");
            this.availabilityTabPage.Name = "availabilityTabPage";
            this.availabilityTabPage.UseVisualStyleBackColor = true;
            // 
            // availabilityListView
            // 
            this.availabilityListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dayColumnHeader,
            this.startColumnHeader,
            this.endColumnHeader,
            this.locationColumnHeader,
            this.availabilityNotesColumnHeader});
            resources.ApplyResources(this.availabilityListView, "availabilityListView");
            this.availabilityListView.FullRowSelect = true;
            this.availabilityListView.GridLines = true;
            this.availabilityListView.HideSelection = false;
            this.availabilityListView.MultiSelect = false;
            this.availabilityListView.Name = "availabilityListView";
            this.availabilityListView.UseCompatibleStateImageBehavior = false;
            this.availabilityListView.View = System.Windows.Forms.View.Details;
            // 
            // dayColumnHeader
            // 
            resources.ApplyResources(this.dayColumnHeader, "dayColumnHeader");
            // 
            // startColumnHeader
            // 
            resources.ApplyResources(this.startColumnHeader, "startColumnHeader");
            // 
            // endColumnHeader
            // 
            resources.ApplyResources(this.endColumnHeader, "endColumnHeader");
            // 
            // availabilityNotesColumnHeader
            // 
            resources.ApplyResources(this.availabilityNotesColumnHeader, "availabilityNotesColumnHeader");
            // 
            // toolStrip2
            // 
            this.toolStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAvailabilityButton,
            this.deleteAvailabilityButton,
            this.toolStripSeparator5,
            this.availabilityWarningToolStripLabel});
            resources.ApplyResources(this.toolStrip2, "toolStrip2");
            this.toolStrip2.Name = "toolStrip2";
            // 
            // addAvailabilityButton
            // 
            this.addAvailabilityButton.Image = global::Brividor.Prestations.Properties.Resources.add2;
            resources.ApplyResources(this.addAvailabilityButton, "addAvailabilityButton");
            this.addAvailabilityButton.Name = "addAvailabilityButton";
            this.addAvailabilityButton.Click += new System.EventHandler(this.addAvailabilityButton_Click);
            // 
            // deleteAvailabilityButton
            // 
            this.deleteAvailabilityButton.Image = global::Brividor.Prestations.Properties.Resources.navigate_minus;
            resources.ApplyResources(this.deleteAvailabilityButton, "deleteAvailabilityButton");
            this.deleteAvailabilityButton.Name = "deleteAvailabilityButton";
            this.deleteAvailabilityButton.Click += new System.EventHandler(this.deleteAvailabilityButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // availabilityWarningToolStripLabel
            // 
            this.availabilityWarningToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.availabilityWarningToolStripLabel.ForeColor = System.Drawing.Color.Red;
            this.availabilityWarningToolStripLabel.Name = "availabilityWarningToolStripLabel";
            resources.ApplyResources(this.availabilityWarningToolStripLabel, "availabilityWarningToolStripLabel");
            // 
            // tabImageList
            // 
            this.tabImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.tabImageList, "tabImageList");
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // locationColumnHeader
            // 
            resources.ApplyResources(this.locationColumnHeader, "locationColumnHeader");
            // 
            // PrestationDialog2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PrestationDialog2";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nameErrorProvider)).EndInit();
            this.discountedPricesGroupBox.ResumeLayout(false);
            this.discountedPricesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.percentPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.euroPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.costNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clockPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timedNumericUpDown)).EndInit();
            this.nameGroupBox.ResumeLayout(false);
            this.nameGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.namePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barcodePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.callbackPictureBox)).EndInit();
            this.infoGroupBox.ResumeLayout(false);
            this.infoGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.notesGroupBox.ResumeLayout(false);
            this.notesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notesPictureBox)).EndInit();
            this.doctorFeeGroupBox.ResumeLayout(false);
            this.doctorFeeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeeFixedCostNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeePercentageNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doctorFeeNumericUpDown)).EndInit();
            this.iconGroupBox.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.categoryGroupBox.ResumeLayout(false);
            this.categoryGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.categoryPictureBox)).EndInit();
            this.pricesTabPage.ResumeLayout(false);
            this.autoCallbackTabPage.ResumeLayout(false);
            this.autoCallbackTabPage.PerformLayout();
            this.autoCallbackEditGroupBox.ResumeLayout(false);
            this.autoCallbackEditGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysNumericUpDown)).EndInit();
            this.discountedPricingTabPage.ResumeLayout(false);
            this.discountedPricingTabPage.PerformLayout();
            this.optionsTabPage.ResumeLayout(false);
            this.optionsTabPage.PerformLayout();
            this.availabilityTabPage.ResumeLayout(false);
            this.availabilityTabPage.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.TextBox infoTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label vatLabel;
        private System.Windows.Forms.TextBox codeTextBox;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label doctorFeeIconLabel;
        private System.Windows.Forms.ErrorProvider nameErrorProvider;
        private System.Windows.Forms.TextBox callbackTextBox;
        private System.Windows.Forms.Label callbackLabel;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.GroupBox nameGroupBox;
        private System.Windows.Forms.GroupBox discountedPricesGroupBox;
        private System.Windows.Forms.GroupBox infoGroupBox;
        private System.Windows.Forms.Label minutesLabel;
        private System.Windows.Forms.Button deleteCallbackButton;
        private System.Windows.Forms.Button addCallbackButton;
        private System.Windows.Forms.ListView autoCallbackListView;
        private System.Windows.Forms.ColumnHeader prestationColumnHeader;
        private System.Windows.Forms.ColumnHeader daysColumnHeader;
        private System.Windows.Forms.NumericUpDown costNumericUpDown;
        private System.Windows.Forms.NumericUpDown timedNumericUpDown;
        private System.Windows.Forms.PictureBox euroPictureBox;
        private System.Windows.Forms.PictureBox clockPictureBox;
        private System.Windows.Forms.PictureBox callbackPictureBox;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.PictureBox barcodePictureBox;
        private System.Windows.Forms.PictureBox namePictureBox;
        private System.Windows.Forms.GroupBox notesGroupBox;
        private System.Windows.Forms.PictureBox notesPictureBox;
        private System.Windows.Forms.TextBox notesTextBox;
        private System.Windows.Forms.GroupBox doctorFeeGroupBox;
        private System.Windows.Forms.NumericUpDown doctorFeeNumericUpDown;
        private System.Windows.Forms.PictureBox doctorPictureBox;
        private System.Windows.Forms.Label doctorFeeLabel;
        private System.Windows.Forms.GroupBox iconGroupBox;
        private System.Windows.Forms.ListView iconsListView;
        private System.Windows.Forms.ColumnHeader iconColumnHeader;
        private System.Windows.Forms.ImageList imageList3;
        private System.Windows.Forms.NumericUpDown vatNumericUpDown;
        private System.Windows.Forms.Label vatPercentLabel;
        private System.Windows.Forms.Button vatHelpButton;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage generalTabPage;
        private System.Windows.Forms.TabPage pricesTabPage;
        private System.Windows.Forms.Label costLabel;
        private System.Windows.Forms.TabPage autoCallbackTabPage;
        private System.Windows.Forms.TabPage discountedPricingTabPage;
        private System.Windows.Forms.ListView priceListView;
        private System.Windows.Forms.ColumnHeader priceListColumnHeader;
        private System.Windows.Forms.ColumnHeader costColumnHeader;
        private System.Windows.Forms.ColumnHeader vatColumnHeader;
        private System.Windows.Forms.ImageList tabImageList;
        private System.Windows.Forms.PictureBox percentPictureBox;
        private System.Windows.Forms.ColumnHeader doctorFeeColumnHeader;
        private System.Windows.Forms.GroupBox autoCallbackEditGroupBox;
        private System.Windows.Forms.Label daysLabel;
        private System.Windows.Forms.Label callbackPrestationLabel;
        private System.Windows.Forms.CheckBox chkAskForConfirmation;
        private System.Windows.Forms.ComboBox doctorComboBox;
        private System.Windows.Forms.NumericUpDown daysNumericUpDown;
        private System.Windows.Forms.Label callbackDescriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
        private System.Windows.Forms.Label doctorFeePercentageLabel;
        private System.Windows.Forms.CheckBox disabledCheckBox;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addPriceToolStripButton;
        private System.Windows.Forms.ToolStripButton editPriceToolStripButton;
        private System.Windows.Forms.ToolStripButton removePriceToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolsToolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem applyToAllToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader notesColumnHeader;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem removeAllToolStripMenuItem;
        private System.Windows.Forms.GroupBox categoryGroupBox;
        private System.Windows.Forms.ComboBox categoryComboBox;
        private System.Windows.Forms.Label categoryLabel;
        private System.Windows.Forms.PictureBox categoryPictureBox;
        private System.Windows.Forms.Button codeGenerationButton;
        private System.Windows.Forms.TabPage optionsTabPage;
        private System.Windows.Forms.Label disabledLabel;
        private System.Windows.Forms.Label skipBillingLabel;
        private System.Windows.Forms.CheckBox skipBillingCheckBox;
        private System.Windows.Forms.Button codeHelpButton;
        private System.Windows.Forms.Button callbackHelpButton;
        private System.Windows.Forms.Button shortDescriptionHelpButton;
        private System.Windows.Forms.ToolStripButton searchPriceToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.Label internetBookingLabel;
        private System.Windows.Forms.CheckBox internetBookingCheckBox;
        private System.Windows.Forms.Label skipAppointmentConfirmationLabel;
        private System.Windows.Forms.CheckBox skipAppointmentConfirmationCheckBox;
        private System.Windows.Forms.TabPage availabilityTabPage;
        private System.Windows.Forms.ListView availabilityListView;
        private System.Windows.Forms.ColumnHeader dayColumnHeader;
        private System.Windows.Forms.ColumnHeader startColumnHeader;
        private System.Windows.Forms.ColumnHeader endColumnHeader;
        private System.Windows.Forms.ColumnHeader availabilityNotesColumnHeader;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton addAvailabilityButton;
        private System.Windows.Forms.ToolStripButton deleteAvailabilityButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel availabilityWarningToolStripLabel;
        private System.Windows.Forms.NumericUpDown doctorFeeFixedCostNumericUpDown;
        private System.Windows.Forms.Label doctorFeeFixedCostLabel;
        private System.Windows.Forms.NumericUpDown doctorFeePercentageNumericUpDown;
        private System.Windows.Forms.CheckBox calculateDoctorFeeCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem doctorFeeToolStripMenuItem;
        private System.Windows.Forms.Label colorWarningLabel;
        private System.Windows.Forms.ColumnHeader locationColumnHeader;
    }
}
