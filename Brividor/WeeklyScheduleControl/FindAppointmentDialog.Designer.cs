using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    partial class FindAppointmentDialog
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAppointmentDialog));
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.birthDatePicker = new System.Windows.Forms.DateTimePicker();
            this.surnameTextBox = new System.Windows.Forms.TextBox();
            this.surnameLabel = new System.Windows.Forms.Label();
            this.findButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.rangeEndPicker = new System.Windows.Forms.DateTimePicker();
            this.rangeStartPicker = new System.Windows.Forms.DateTimePicker();
            this.clientGroupBox = new System.Windows.Forms.GroupBox();
            this.findClientButton = new System.Windows.Forms.Button();
            this.checkClientButton = new System.Windows.Forms.Button();
            this.birthDateLabel = new System.Windows.Forms.Label();
            this.descriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.dateGroupBox = new System.Windows.Forms.GroupBox();
            this.datePresetsButton = new Brividor.DorriVio.DropdownButton(this.components);
            this.datePresetItem1 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem2 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem3 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem4 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem5 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem6 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem7 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem8 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem9 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem10 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem11 = new System.Windows.Forms.ToolStripButton();
            this.datePresetItem12 = new System.Windows.Forms.ToolStripButton();
            this.rangeEndLabel = new System.Windows.Forms.Label();
            this.rangeStartLabel = new System.Windows.Forms.Label();
            this.clientCheckBox = new System.Windows.Forms.CheckBox();
            this.dateCheckBox = new System.Windows.Forms.CheckBox();
            this.descriptionCheckBox = new System.Windows.Forms.CheckBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.locationCheckBox = new System.Windows.Forms.CheckBox();
            this.locationGroupBox = new System.Windows.Forms.GroupBox();
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationButton = new System.Windows.Forms.Button();
            this.prestationsCheckBox = new System.Windows.Forms.CheckBox();
            this.prestationsGroupBox = new System.Windows.Forms.GroupBox();
            this.addCategoryButton = new System.Windows.Forms.Button();
            this.removePrestationButton = new System.Windows.Forms.Button();
            this.prestationsListView = new System.Windows.Forms.ListView();
            this.prestationsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.addPrestationButton = new System.Windows.Forms.Button();
            this.colourCheckBox = new System.Windows.Forms.CheckBox();
            this.colourGroupBox = new System.Windows.Forms.GroupBox();
            this.coloursListView = new System.Windows.Forms.ListView();
            this.coloursColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ImageList32 = new System.Windows.Forms.ImageList(this.components);
            this.durationCheckBox = new System.Windows.Forms.CheckBox();
            this.durationGroupBox = new System.Windows.Forms.GroupBox();
            this.maxDurationUpDown = new System.Windows.Forms.NumericUpDown();
            this.minDurationUpDown = new System.Windows.Forms.NumericUpDown();
            this.maxDurationLabel = new System.Windows.Forms.Label();
            this.minDurationLabel = new System.Windows.Forms.Label();
            this.iconsCheckBox = new System.Windows.Forms.CheckBox();
            this.iconsGroupBox = new System.Windows.Forms.GroupBox();
            this.iconsListView = new System.Windows.Forms.ListView();
            this.iconsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ImageList16 = new System.Windows.Forms.ImageList(this.components);
            this.creationDateCheckBox = new System.Windows.Forms.CheckBox();
            this.creationDateGroupBox = new System.Windows.Forms.GroupBox();
            this.maxWaitingLabel = new System.Windows.Forms.Label();
            this.maxWaitingComboBox = new System.Windows.Forms.ComboBox();
            this.waitingDaysLabel = new System.Windows.Forms.Label();
            this.minWaitingLabel = new System.Windows.Forms.Label();
            this.minWaitingComboBox = new System.Windows.Forms.ComboBox();
            this.creationStartLabel = new System.Windows.Forms.Label();
            this.creationEndLabel = new System.Windows.Forms.Label();
            this.creationRangeEndPicker = new System.Windows.Forms.DateTimePicker();
            this.creationRangeStartPicker = new System.Windows.Forms.DateTimePicker();
            this.billCheckBox = new System.Windows.Forms.CheckBox();
            this.billGroupBox = new System.Windows.Forms.GroupBox();
            this.manualBillingCheckBox = new System.Windows.Forms.CheckBox();
            this.billedRadioButton = new System.Windows.Forms.RadioButton();
            this.notBilledRadioButton = new System.Windows.Forms.RadioButton();
            this.separatorGroupBox = new System.Windows.Forms.GroupBox();
            this.saveSearchButton = new System.Windows.Forms.Button();
            this.clientGroupBox.SuspendLayout();
            this.descriptionGroupBox.SuspendLayout();
            this.dateGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.locationGroupBox.SuspendLayout();
            this.prestationsGroupBox.SuspendLayout();
            this.colourGroupBox.SuspendLayout();
            this.durationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxDurationUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDurationUpDown)).BeginInit();
            this.iconsGroupBox.SuspendLayout();
            this.creationDateGroupBox.SuspendLayout();
            this.billGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, ResourceStrings.GetString(13385));
            this.nameTextBox.Name = ResourceStrings.GetString(13385);
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, ResourceStrings.GetString(251));
            this.nameLabel.Name = ResourceStrings.GetString(251);
            // 
            // birthDatePicker
            // 
            resources.ApplyResources(this.birthDatePicker, ResourceStrings.GetString(13408));
            this.birthDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.birthDatePicker.Name = ResourceStrings.GetString(13408);
            // 
            // surnameTextBox
            // 
            resources.ApplyResources(this.surnameTextBox, ResourceStrings.GetString(13439));
            this.surnameTextBox.Name = ResourceStrings.GetString(13439);
            // 
            // surnameLabel
            // 
            resources.ApplyResources(this.surnameLabel, ResourceStrings.GetString(483));
            this.surnameLabel.Name = ResourceStrings.GetString(483);
            // 
            // findButton
            // 
            resources.ApplyResources(this.findButton, ResourceStrings.GetString(13468));
            this.findButton.Image = SchedulerResources.view1;
            this.findButton.Name = ResourceStrings.GetString(13468);
            this.findButton.UseVisualStyleBackColor = true;
            this.findButton.Click += new System.EventHandler(this.findButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, ResourceStrings.GetString(1458));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = ResourceStrings.GetString(1458);
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // rangeEndPicker
            // 
            resources.ApplyResources(this.rangeEndPicker, ResourceStrings.GetString(13489));
            this.rangeEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.rangeEndPicker.Name = ResourceStrings.GetString(13489);
            this.rangeEndPicker.ValueChanged += new System.EventHandler(this.rangeEndPicker_ValueChanged);
            // 
            // rangeStartPicker
            // 
            resources.ApplyResources(this.rangeStartPicker, ResourceStrings.GetString(13518));
            this.rangeStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.rangeStartPicker.Name = ResourceStrings.GetString(13518);
            this.rangeStartPicker.ValueChanged += new System.EventHandler(this.rangeStartPicker_ValueChanged);
            // 
            // clientGroupBox
            // 
            this.clientGroupBox.Controls.Add(this.findClientButton);
            this.clientGroupBox.Controls.Add(this.checkClientButton);
            this.clientGroupBox.Controls.Add(this.birthDateLabel);
            this.clientGroupBox.Controls.Add(this.nameTextBox);
            this.clientGroupBox.Controls.Add(this.surnameLabel);
            this.clientGroupBox.Controls.Add(this.birthDatePicker);
            this.clientGroupBox.Controls.Add(this.nameLabel);
            this.clientGroupBox.Controls.Add(this.surnameTextBox);
            resources.ApplyResources(this.clientGroupBox, ResourceStrings.GetString(13551));
            this.clientGroupBox.Name = ResourceStrings.GetString(13551);
            this.clientGroupBox.TabStop = false;
            // 
            // findClientButton
            // 
            resources.ApplyResources(this.findClientButton, ResourceStrings.GetString(13580));
            this.findClientButton.Image = SchedulerResources.users2;
            this.findClientButton.Name = ResourceStrings.GetString(13580);
            this.findClientButton.Click += new System.EventHandler(this.findClientButton_Click);
            // 
            // checkClientButton
            // 
            resources.ApplyResources(this.checkClientButton, ResourceStrings.GetString(13615));
            this.checkClientButton.Name = ResourceStrings.GetString(13615);
            this.checkClientButton.Click += new System.EventHandler(this.checkClientButton_Click);
            // 
            // birthDateLabel
            // 
            resources.ApplyResources(this.birthDateLabel, ResourceStrings.GetString(408));
            this.birthDateLabel.Name = ResourceStrings.GetString(408);
            // 
            // descriptionGroupBox
            // 
            this.descriptionGroupBox.Controls.Add(this.descriptionTextBox);
            resources.ApplyResources(this.descriptionGroupBox, ResourceStrings.GetString(13648));
            this.descriptionGroupBox.Name = ResourceStrings.GetString(13648);
            this.descriptionGroupBox.TabStop = false;
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, ResourceStrings.GetString(13687));
            this.descriptionTextBox.Name = ResourceStrings.GetString(13687);
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.Controls.Add(this.datePresetsButton);
            this.dateGroupBox.Controls.Add(this.rangeEndLabel);
            this.dateGroupBox.Controls.Add(this.rangeStartLabel);
            this.dateGroupBox.Controls.Add(this.rangeEndPicker);
            this.dateGroupBox.Controls.Add(this.rangeStartPicker);
            resources.ApplyResources(this.dateGroupBox, ResourceStrings.GetString(13724));
            this.dateGroupBox.Name = ResourceStrings.GetString(13724);
            this.dateGroupBox.TabStop = false;
            // 
            // datePresetsButton
            // 
            this.datePresetsButton.DropDown.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datePresetItem1,
            this.datePresetItem2,
            this.datePresetItem3,
            this.datePresetItem4,
            this.datePresetItem5,
            this.datePresetItem6,
            this.datePresetItem7,
            this.datePresetItem8,
            this.datePresetItem9,
            this.datePresetItem10,
            this.datePresetItem11,
            this.datePresetItem12});
            this.datePresetsButton.DropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.datePresetsButton.DropDown.Name = "";
            this.datePresetsButton.DropDown.Size = ((System.Drawing.Size)(resources.GetObject(ResourceStrings.GetString(13749))));
            this.datePresetsButton.DropDown.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.datePresetsButton_DropDown_ItemClicked);
            resources.ApplyResources(this.datePresetsButton, ResourceStrings.GetString(13808));
            this.datePresetsButton.Image = SchedulerResources.calendar_preferences;
            this.datePresetsButton.Name = ResourceStrings.GetString(13808);
            this.datePresetsButton.UseVisualStyleBackColor = true;
            // 
            // datePresetItem1
            // 
            this.datePresetItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem1, ResourceStrings.GetString(13839));
            this.datePresetItem1.Name = ResourceStrings.GetString(13839);
            this.datePresetItem1.Tag = ResourceStrings.GetString(13872);
            // 
            // datePresetItem2
            // 
            this.datePresetItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem2, ResourceStrings.GetString(13875));
            this.datePresetItem2.Name = ResourceStrings.GetString(13875);
            this.datePresetItem2.Tag = ResourceStrings.GetString(13908);
            // 
            // datePresetItem3
            // 
            this.datePresetItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem3, ResourceStrings.GetString(13911));
            this.datePresetItem3.Name = ResourceStrings.GetString(13911);
            this.datePresetItem3.Tag = ResourceStrings.GetString(13944);
            // 
            // datePresetItem4
            // 
            this.datePresetItem4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem4, ResourceStrings.GetString(13947));
            this.datePresetItem4.Name = ResourceStrings.GetString(13947);
            this.datePresetItem4.Tag = ResourceStrings.GetString(13980);
            // 
            // datePresetItem5
            // 
            this.datePresetItem5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem5, ResourceStrings.GetString(13983));
            this.datePresetItem5.Name = ResourceStrings.GetString(13983);
            this.datePresetItem5.Tag = ResourceStrings.GetString(14016);
            // 
            // datePresetItem6
            // 
            this.datePresetItem6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem6, ResourceStrings.GetString(14019));
            this.datePresetItem6.Name = ResourceStrings.GetString(14019);
            this.datePresetItem6.Tag = ResourceStrings.GetString(14052);
            // 
            // datePresetItem7
            // 
            this.datePresetItem7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem7, ResourceStrings.GetString(14055));
            this.datePresetItem7.Name = ResourceStrings.GetString(14055);
            this.datePresetItem7.Tag = ResourceStrings.GetString(14088);
            // 
            // datePresetItem8
            // 
            this.datePresetItem8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem8, ResourceStrings.GetString(14091));
            this.datePresetItem8.Name = ResourceStrings.GetString(14091);
            this.datePresetItem8.Tag = ResourceStrings.GetString(14124);
            // 
            // datePresetItem9
            // 
            this.datePresetItem9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem9, ResourceStrings.GetString(14127));
            this.datePresetItem9.Name = ResourceStrings.GetString(14127);
            this.datePresetItem9.Tag = ResourceStrings.GetString(14160);
            // 
            // datePresetItem10
            // 
            this.datePresetItem10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem10, ResourceStrings.GetString(14163));
            this.datePresetItem10.Name = ResourceStrings.GetString(14163);
            this.datePresetItem10.Tag = ResourceStrings.GetString(14198);
            // 
            // datePresetItem11
            // 
            this.datePresetItem11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem11, ResourceStrings.GetString(14201));
            this.datePresetItem11.Name = ResourceStrings.GetString(14201);
            this.datePresetItem11.Tag = ResourceStrings.GetString(14236);
            // 
            // datePresetItem12
            // 
            this.datePresetItem12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.datePresetItem12, ResourceStrings.GetString(14241));
            this.datePresetItem12.Name = ResourceStrings.GetString(14241);
            this.datePresetItem12.Tag = ResourceStrings.GetString(14276);
            // 
            // rangeEndLabel
            // 
            resources.ApplyResources(this.rangeEndLabel, ResourceStrings.GetString(2476));
            this.rangeEndLabel.Name = ResourceStrings.GetString(2476);
            // 
            // rangeStartLabel
            // 
            resources.ApplyResources(this.rangeStartLabel, ResourceStrings.GetString(2305));
            this.rangeStartLabel.Name = ResourceStrings.GetString(2305);
            // 
            // clientCheckBox
            // 
            resources.ApplyResources(this.clientCheckBox, ResourceStrings.GetString(14281));
            this.clientCheckBox.Image = SchedulerResources.UserIcon;
            this.clientCheckBox.Name = ResourceStrings.GetString(14281);
            this.clientCheckBox.UseVisualStyleBackColor = true;
            this.clientCheckBox.CheckedChanged += new System.EventHandler(this.clientCheckBox_CheckedChanged);
            // 
            // dateCheckBox
            // 
            resources.ApplyResources(this.dateCheckBox, ResourceStrings.GetString(14310));
            this.dateCheckBox.Image = SchedulerResources.calendar;
            this.dateCheckBox.Name = ResourceStrings.GetString(14310);
            this.dateCheckBox.UseVisualStyleBackColor = true;
            this.dateCheckBox.CheckedChanged += new System.EventHandler(this.dateCheckBox_CheckedChanged);
            // 
            // descriptionCheckBox
            // 
            resources.ApplyResources(this.descriptionCheckBox, ResourceStrings.GetString(14335));
            this.descriptionCheckBox.AutoEllipsis = true;
            this.descriptionCheckBox.Name = ResourceStrings.GetString(14335);
            this.descriptionCheckBox.UseVisualStyleBackColor = true;
            this.descriptionCheckBox.CheckedChanged += new System.EventHandler(this.descriptionCheckBox_CheckedChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // locationCheckBox
            // 
            resources.ApplyResources(this.locationCheckBox, ResourceStrings.GetString(14374));
            this.locationCheckBox.Name = ResourceStrings.GetString(14374);
            this.locationCheckBox.CheckedChanged += new System.EventHandler(this.locationCheckBox_CheckedChanged);
            // 
            // locationGroupBox
            // 
            this.locationGroupBox.Controls.Add(this.locationLabel);
            this.locationGroupBox.Controls.Add(this.locationButton);
            resources.ApplyResources(this.locationGroupBox, ResourceStrings.GetString(14407));
            this.locationGroupBox.Name = ResourceStrings.GetString(14407);
            this.locationGroupBox.TabStop = false;
            // 
            // locationLabel
            // 
            resources.ApplyResources(this.locationLabel, ResourceStrings.GetString(14440));
            this.locationLabel.Name = ResourceStrings.GetString(14440);
            // 
            // locationButton
            // 
            resources.ApplyResources(this.locationButton, ResourceStrings.GetString(14467));
            this.locationButton.Name = ResourceStrings.GetString(14467);
            this.locationButton.UseVisualStyleBackColor = true;
            this.locationButton.Click += new System.EventHandler(this.locationButton_Click);
            // 
            // prestationsCheckBox
            // 
            resources.ApplyResources(this.prestationsCheckBox, ResourceStrings.GetString(14496));
            this.prestationsCheckBox.Image = SchedulerResources.medical_bag;
            this.prestationsCheckBox.Name = ResourceStrings.GetString(14496);
            this.prestationsCheckBox.CheckedChanged += new System.EventHandler(this.prestationsCheckBox_CheckedChanged);
            // 
            // prestationsGroupBox
            // 
            this.prestationsGroupBox.Controls.Add(this.addCategoryButton);
            this.prestationsGroupBox.Controls.Add(this.removePrestationButton);
            this.prestationsGroupBox.Controls.Add(this.prestationsListView);
            this.prestationsGroupBox.Controls.Add(this.addPrestationButton);
            resources.ApplyResources(this.prestationsGroupBox, ResourceStrings.GetString(14535));
            this.prestationsGroupBox.Name = ResourceStrings.GetString(14535);
            this.prestationsGroupBox.TabStop = false;
            // 
            // addCategoryButton
            // 
            this.addCategoryButton.Image = SchedulerResources.folder;
            resources.ApplyResources(this.addCategoryButton, ResourceStrings.GetString(14574));
            this.addCategoryButton.Name = ResourceStrings.GetString(14574);
            this.addCategoryButton.UseVisualStyleBackColor = true;
            this.addCategoryButton.Click += new System.EventHandler(this.addCategoryButton_Click);
            // 
            // removePrestationButton
            // 
            this.removePrestationButton.Image = SchedulerResources.Minus;
            resources.ApplyResources(this.removePrestationButton, ResourceStrings.GetString(14609));
            this.removePrestationButton.Name = ResourceStrings.GetString(14609);
            this.removePrestationButton.UseVisualStyleBackColor = true;
            this.removePrestationButton.Click += new System.EventHandler(this.removePrestationButton_Click);
            // 
            // prestationsListView
            // 
            this.prestationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.prestationsColumnHeader});
            this.prestationsListView.FullRowSelect = true;
            this.prestationsListView.GridLines = true;
            this.prestationsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.prestationsListView, ResourceStrings.GetString(14632));
            this.prestationsListView.Name = ResourceStrings.GetString(14632);
            this.prestationsListView.UseCompatibleStateImageBehavior = false;
            this.prestationsListView.View = System.Windows.Forms.View.Details;
            // 
            // prestationsColumnHeader
            // 
            resources.ApplyResources(this.prestationsColumnHeader, ResourceStrings.GetString(5278));
            // 
            // addPrestationButton
            // 
            this.addPrestationButton.Image = SchedulerResources.add2;
            resources.ApplyResources(this.addPrestationButton, ResourceStrings.GetString(14671));
            this.addPrestationButton.Name = ResourceStrings.GetString(14671);
            this.addPrestationButton.UseVisualStyleBackColor = true;
            this.addPrestationButton.Click += new System.EventHandler(this.addPrestationButton_Click);
            // 
            // colourCheckBox
            // 
            resources.ApplyResources(this.colourCheckBox, ResourceStrings.GetString(14690));
            this.colourCheckBox.Image = SchedulerResources.colors;
            this.colourCheckBox.Name = ResourceStrings.GetString(14690);
            this.colourCheckBox.CheckedChanged += new System.EventHandler(this.colourCheckBox_CheckedChanged);
            // 
            // colourGroupBox
            // 
            this.colourGroupBox.Controls.Add(this.coloursListView);
            resources.ApplyResources(this.colourGroupBox, ResourceStrings.GetString(14731));
            this.colourGroupBox.Name = ResourceStrings.GetString(14731);
            this.colourGroupBox.TabStop = false;
            // 
            // coloursListView
            // 
            this.coloursListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coloursColumnHeader});
            this.coloursListView.FullRowSelect = true;
            this.coloursListView.GridLines = true;
            this.coloursListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.coloursListView.HideSelection = false;
            resources.ApplyResources(this.coloursListView, ResourceStrings.GetString(14772));
            this.coloursListView.MultiSelect = false;
            this.coloursListView.Name = ResourceStrings.GetString(14772);
            this.coloursListView.SmallImageList = this.ImageList32;
            this.coloursListView.UseCompatibleStateImageBehavior = false;
            this.coloursListView.View = System.Windows.Forms.View.Details;
            // 
            // coloursColumnHeader
            // 
            resources.ApplyResources(this.coloursColumnHeader, ResourceStrings.GetString(5305));
            // 
            // ImageList32
            // 
            this.ImageList32.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            resources.ApplyResources(this.ImageList32, ResourceStrings.GetString(5640));
            this.ImageList32.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // durationCheckBox
            // 
            resources.ApplyResources(this.durationCheckBox, ResourceStrings.GetString(14813));
            this.durationCheckBox.Image = SchedulerResources.clock1;
            this.durationCheckBox.Name = ResourceStrings.GetString(14813);
            this.durationCheckBox.CheckedChanged += new System.EventHandler(this.durationCheckBox_CheckedChanged);
            // 
            // durationGroupBox
            // 
            this.durationGroupBox.Controls.Add(this.maxDurationUpDown);
            this.durationGroupBox.Controls.Add(this.minDurationUpDown);
            this.durationGroupBox.Controls.Add(this.maxDurationLabel);
            this.durationGroupBox.Controls.Add(this.minDurationLabel);
            resources.ApplyResources(this.durationGroupBox, ResourceStrings.GetString(14846));
            this.durationGroupBox.Name = ResourceStrings.GetString(14846);
            this.durationGroupBox.TabStop = false;
            // 
            // maxDurationUpDown
            // 
            resources.ApplyResources(this.maxDurationUpDown, ResourceStrings.GetString(9682));
            this.maxDurationUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maxDurationUpDown.Name = ResourceStrings.GetString(9682);
            this.maxDurationUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // minDurationUpDown
            // 
            resources.ApplyResources(this.minDurationUpDown, ResourceStrings.GetString(9391));
            this.minDurationUpDown.Name = ResourceStrings.GetString(9391);
            // 
            // maxDurationLabel
            // 
            resources.ApplyResources(this.maxDurationLabel, ResourceStrings.GetString(2292));
            this.maxDurationLabel.Name = ResourceStrings.GetString(2292);
            // 
            // minDurationLabel
            // 
            resources.ApplyResources(this.minDurationLabel, ResourceStrings.GetString(2318));
            this.minDurationLabel.Name = ResourceStrings.GetString(2318);
            // 
            // iconsCheckBox
            // 
            resources.ApplyResources(this.iconsCheckBox, ResourceStrings.GetString(14879));
            this.iconsCheckBox.Image = SchedulerResources.potion_blue;
            this.iconsCheckBox.Name = ResourceStrings.GetString(14879);
            this.iconsCheckBox.CheckedChanged += new System.EventHandler(this.iconsCheckBox_CheckedChanged);
            // 
            // iconsGroupBox
            // 
            this.iconsGroupBox.Controls.Add(this.iconsListView);
            resources.ApplyResources(this.iconsGroupBox, ResourceStrings.GetString(14904));
            this.iconsGroupBox.Name = ResourceStrings.GetString(14904);
            this.iconsGroupBox.TabStop = false;
            // 
            // iconsListView
            // 
            this.iconsListView.CheckBoxes = true;
            this.iconsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.iconsColumnHeader});
            this.iconsListView.FullRowSelect = true;
            this.iconsListView.GridLines = true;
            this.iconsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            resources.ApplyResources(this.iconsListView, ResourceStrings.GetString(14929));
            this.iconsListView.MultiSelect = false;
            this.iconsListView.Name = ResourceStrings.GetString(14929);
            this.iconsListView.SmallImageList = this.ImageList16;
            this.iconsListView.UseCompatibleStateImageBehavior = false;
            this.iconsListView.View = System.Windows.Forms.View.Details;
            // 
            // iconsColumnHeader
            // 
            resources.ApplyResources(this.iconsColumnHeader, ResourceStrings.GetString(5332));
            // 
            // ImageList16
            // 
            this.ImageList16.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.ImageList16, ResourceStrings.GetString(14954));
            this.ImageList16.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // creationDateCheckBox
            // 
            resources.ApplyResources(this.creationDateCheckBox, ResourceStrings.GetString(14975));
            this.creationDateCheckBox.Image = SchedulerResources.date_time32;
            this.creationDateCheckBox.Name = ResourceStrings.GetString(14975);
            this.creationDateCheckBox.UseVisualStyleBackColor = true;
            this.creationDateCheckBox.CheckedChanged += new System.EventHandler(this.creationDateCheckBox_CheckedChanged);
            // 
            // creationDateGroupBox
            // 
            this.creationDateGroupBox.Controls.Add(this.maxWaitingLabel);
            this.creationDateGroupBox.Controls.Add(this.maxWaitingComboBox);
            this.creationDateGroupBox.Controls.Add(this.waitingDaysLabel);
            this.creationDateGroupBox.Controls.Add(this.minWaitingLabel);
            this.creationDateGroupBox.Controls.Add(this.minWaitingComboBox);
            this.creationDateGroupBox.Controls.Add(this.creationStartLabel);
            this.creationDateGroupBox.Controls.Add(this.creationEndLabel);
            this.creationDateGroupBox.Controls.Add(this.creationRangeEndPicker);
            this.creationDateGroupBox.Controls.Add(this.creationRangeStartPicker);
            resources.ApplyResources(this.creationDateGroupBox, ResourceStrings.GetString(15006));
            this.creationDateGroupBox.Name = ResourceStrings.GetString(15006);
            this.creationDateGroupBox.TabStop = false;
            // 
            // maxWaitingLabel
            // 
            resources.ApplyResources(this.maxWaitingLabel, ResourceStrings.GetString(15035));
            this.maxWaitingLabel.Name = ResourceStrings.GetString(15035);
            // 
            // maxWaitingComboBox
            // 
            this.maxWaitingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.maxWaitingComboBox.FormattingEnabled = true;
            this.maxWaitingComboBox.Items.AddRange(new object[] {
            resources.GetString(ResourceStrings.GetString(15050)),
            resources.GetString(ResourceStrings.GetString(15099)),
            resources.GetString(ResourceStrings.GetString(15150)),
            resources.GetString(ResourceStrings.GetString(15201)),
            resources.GetString(ResourceStrings.GetString(15252)),
            resources.GetString(ResourceStrings.GetString(15303)),
            resources.GetString(ResourceStrings.GetString(15354)),
            resources.GetString(ResourceStrings.GetString(15405)),
            resources.GetString(ResourceStrings.GetString(15456)),
            resources.GetString(ResourceStrings.GetString(15507)),
            resources.GetString(ResourceStrings.GetString(15558)),
            resources.GetString(ResourceStrings.GetString(15611)),
            resources.GetString(ResourceStrings.GetString(15664))});
            resources.ApplyResources(this.maxWaitingComboBox, ResourceStrings.GetString(15717));
            this.maxWaitingComboBox.Name = ResourceStrings.GetString(15717);
            // 
            // waitingDaysLabel
            // 
            resources.ApplyResources(this.waitingDaysLabel, ResourceStrings.GetString(15754));
            this.waitingDaysLabel.Name = ResourceStrings.GetString(15754);
            // 
            // minWaitingLabel
            // 
            resources.ApplyResources(this.minWaitingLabel, ResourceStrings.GetString(15769));
            this.minWaitingLabel.Name = ResourceStrings.GetString(15769);
            // 
            // minWaitingComboBox
            // 
            this.minWaitingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.minWaitingComboBox.FormattingEnabled = true;
            this.minWaitingComboBox.Items.AddRange(new object[] {
            resources.GetString(ResourceStrings.GetString(15784)),
            resources.GetString(ResourceStrings.GetString(15833)),
            resources.GetString(ResourceStrings.GetString(15884)),
            resources.GetString(ResourceStrings.GetString(15935)),
            resources.GetString(ResourceStrings.GetString(15986)),
            resources.GetString(ResourceStrings.GetString(16037)),
            resources.GetString(ResourceStrings.GetString(16088)),
            resources.GetString(ResourceStrings.GetString(16139)),
            resources.GetString(ResourceStrings.GetString(16190)),
            resources.GetString(ResourceStrings.GetString(16241)),
            resources.GetString(ResourceStrings.GetString(16292)),
            resources.GetString(ResourceStrings.GetString(16345)),
            resources.GetString(ResourceStrings.GetString(16398))});
            resources.ApplyResources(this.minWaitingComboBox, ResourceStrings.GetString(16451));
            this.minWaitingComboBox.Name = ResourceStrings.GetString(16451);
            // 
            // creationStartLabel
            // 
            resources.ApplyResources(this.creationStartLabel, ResourceStrings.GetString(2512));
            this.creationStartLabel.Name = ResourceStrings.GetString(2512);
            // 
            // creationEndLabel
            // 
            resources.ApplyResources(this.creationEndLabel, ResourceStrings.GetString(2548));
            this.creationEndLabel.Name = ResourceStrings.GetString(2548);
            // 
            // creationRangeEndPicker
            // 
            resources.ApplyResources(this.creationRangeEndPicker, ResourceStrings.GetString(16488));
            this.creationRangeEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.creationRangeEndPicker.Name = ResourceStrings.GetString(16488);
            // 
            // creationRangeStartPicker
            // 
            resources.ApplyResources(this.creationRangeStartPicker, ResourceStrings.GetString(16535));
            this.creationRangeStartPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.creationRangeStartPicker.Name = ResourceStrings.GetString(16535);
            // 
            // billCheckBox
            // 
            resources.ApplyResources(this.billCheckBox, ResourceStrings.GetString(16586));
            this.billCheckBox.Image = SchedulerResources.currency_euro1;
            this.billCheckBox.Name = ResourceStrings.GetString(16586);
            this.billCheckBox.CheckedChanged += new System.EventHandler(this.billCheckBox_CheckedChanged);
            // 
            // billGroupBox
            // 
            this.billGroupBox.Controls.Add(this.manualBillingCheckBox);
            this.billGroupBox.Controls.Add(this.billedRadioButton);
            this.billGroupBox.Controls.Add(this.notBilledRadioButton);
            resources.ApplyResources(this.billGroupBox, ResourceStrings.GetString(16617));
            this.billGroupBox.Name = ResourceStrings.GetString(16617);
            this.billGroupBox.TabStop = false;
            // 
            // manualBillingCheckBox
            // 
            this.manualBillingCheckBox.Image = SchedulerResources.user1_preferences;
            resources.ApplyResources(this.manualBillingCheckBox, ResourceStrings.GetString(16648));
            this.manualBillingCheckBox.Name = ResourceStrings.GetString(16648);
            this.manualBillingCheckBox.UseVisualStyleBackColor = true;
            // 
            // billedRadioButton
            // 
            resources.ApplyResources(this.billedRadioButton, ResourceStrings.GetString(291));
            this.billedRadioButton.Checked = true;
            this.billedRadioButton.Image = SchedulerResources.currency_euro1;
            this.billedRadioButton.Name = ResourceStrings.GetString(291);
            this.billedRadioButton.TabStop = true;
            this.billedRadioButton.UseVisualStyleBackColor = true;
            // 
            // notBilledRadioButton
            // 
            resources.ApplyResources(this.notBilledRadioButton, ResourceStrings.GetString(16691));
            this.notBilledRadioButton.Image = SchedulerResources.hourglass;
            this.notBilledRadioButton.Name = ResourceStrings.GetString(16691);
            this.notBilledRadioButton.UseVisualStyleBackColor = true;
            // 
            // separatorGroupBox
            // 
            resources.ApplyResources(this.separatorGroupBox, ResourceStrings.GetString(1506));
            this.separatorGroupBox.Name = ResourceStrings.GetString(1506);
            this.separatorGroupBox.TabStop = false;
            // 
            // saveSearchButton
            // 
            resources.ApplyResources(this.saveSearchButton, ResourceStrings.GetString(16732));
            this.saveSearchButton.Name = ResourceStrings.GetString(16732);
            this.saveSearchButton.UseVisualStyleBackColor = true;
            this.saveSearchButton.Click += new System.EventHandler(this.saveSearchButton_Click);
            // 
            // FindAppointmentDialog
            // 
            this.AcceptButton = this.findButton;
            resources.ApplyResources(this, ResourceStrings.GetString(662));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.saveSearchButton);
            this.Controls.Add(this.separatorGroupBox);
            this.Controls.Add(this.billCheckBox);
            this.Controls.Add(this.billGroupBox);
            this.Controls.Add(this.creationDateCheckBox);
            this.Controls.Add(this.creationDateGroupBox);
            this.Controls.Add(this.iconsCheckBox);
            this.Controls.Add(this.durationCheckBox);
            this.Controls.Add(this.iconsGroupBox);
            this.Controls.Add(this.durationGroupBox);
            this.Controls.Add(this.colourCheckBox);
            this.Controls.Add(this.prestationsCheckBox);
            this.Controls.Add(this.colourGroupBox);
            this.Controls.Add(this.prestationsGroupBox);
            this.Controls.Add(this.locationCheckBox);
            this.Controls.Add(this.locationGroupBox);
            this.Controls.Add(this.descriptionCheckBox);
            this.Controls.Add(this.dateCheckBox);
            this.Controls.Add(this.clientCheckBox);
            this.Controls.Add(this.dateGroupBox);
            this.Controls.Add(this.descriptionGroupBox);
            this.Controls.Add(this.clientGroupBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.findButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = ResourceStrings.GetString(16765);
            this.clientGroupBox.ResumeLayout(false);
            this.clientGroupBox.PerformLayout();
            this.descriptionGroupBox.ResumeLayout(false);
            this.descriptionGroupBox.PerformLayout();
            this.dateGroupBox.ResumeLayout(false);
            this.dateGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.locationGroupBox.ResumeLayout(false);
            this.prestationsGroupBox.ResumeLayout(false);
            this.colourGroupBox.ResumeLayout(false);
            this.durationGroupBox.ResumeLayout(false);
            this.durationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxDurationUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDurationUpDown)).EndInit();
            this.iconsGroupBox.ResumeLayout(false);
            this.creationDateGroupBox.ResumeLayout(false);
            this.creationDateGroupBox.PerformLayout();
            this.billGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.DateTimePicker birthDatePicker;
        private System.Windows.Forms.TextBox surnameTextBox;
        private System.Windows.Forms.Label surnameLabel;
        private System.Windows.Forms.Button findButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.DateTimePicker rangeEndPicker;
        private System.Windows.Forms.DateTimePicker rangeStartPicker;
        private System.Windows.Forms.GroupBox clientGroupBox;
        private System.Windows.Forms.GroupBox descriptionGroupBox;
        private System.Windows.Forms.GroupBox dateGroupBox;
        private System.Windows.Forms.Label birthDateLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label rangeEndLabel;
        private System.Windows.Forms.Label rangeStartLabel;
        private System.Windows.Forms.CheckBox clientCheckBox;
        private System.Windows.Forms.CheckBox dateCheckBox;
        private System.Windows.Forms.CheckBox descriptionCheckBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button checkClientButton;
        private System.Windows.Forms.CheckBox locationCheckBox;
        private System.Windows.Forms.GroupBox locationGroupBox;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.Button locationButton;
        private Brividor.DorriVio.DropdownButton datePresetsButton;
        private System.Windows.Forms.ToolStripButton datePresetItem1;
        private System.Windows.Forms.ToolStripButton datePresetItem2;
        private System.Windows.Forms.ToolStripButton datePresetItem3;
        private System.Windows.Forms.ToolStripButton datePresetItem4;
        private System.Windows.Forms.ToolStripButton datePresetItem5;
        private System.Windows.Forms.ToolStripButton datePresetItem6;
        private System.Windows.Forms.ToolStripButton datePresetItem7;
        private System.Windows.Forms.ToolStripButton datePresetItem8;
        private System.Windows.Forms.ToolStripButton datePresetItem9;
        private System.Windows.Forms.CheckBox prestationsCheckBox;
        private System.Windows.Forms.GroupBox prestationsGroupBox;
        private System.Windows.Forms.ListView prestationsListView;
        private System.Windows.Forms.ColumnHeader prestationsColumnHeader;
        private System.Windows.Forms.Button removePrestationButton;
        private System.Windows.Forms.Button addPrestationButton;
        private System.Windows.Forms.CheckBox colourCheckBox;
        private System.Windows.Forms.GroupBox colourGroupBox;
        private System.Windows.Forms.ListView coloursListView;
        private System.Windows.Forms.ColumnHeader coloursColumnHeader;
        private System.Windows.Forms.ImageList ImageList32;
        private System.Windows.Forms.Button findClientButton;
        private System.Windows.Forms.CheckBox durationCheckBox;
        private System.Windows.Forms.GroupBox durationGroupBox;
        private System.Windows.Forms.NumericUpDown maxDurationUpDown;
        private System.Windows.Forms.NumericUpDown minDurationUpDown;
        private System.Windows.Forms.Label maxDurationLabel;
        private System.Windows.Forms.Label minDurationLabel;
        private System.Windows.Forms.CheckBox iconsCheckBox;
        private System.Windows.Forms.GroupBox iconsGroupBox;
        private System.Windows.Forms.ListView iconsListView;
        private System.Windows.Forms.ColumnHeader iconsColumnHeader;
        private System.Windows.Forms.ImageList ImageList16;
        private System.Windows.Forms.CheckBox creationDateCheckBox;
        private System.Windows.Forms.GroupBox creationDateGroupBox;
        private System.Windows.Forms.Label creationStartLabel;
        private System.Windows.Forms.Label creationEndLabel;
        private System.Windows.Forms.DateTimePicker creationRangeEndPicker;
        private System.Windows.Forms.DateTimePicker creationRangeStartPicker;
        private System.Windows.Forms.CheckBox billCheckBox;
        private System.Windows.Forms.GroupBox billGroupBox;
        private System.Windows.Forms.RadioButton notBilledRadioButton;
        private System.Windows.Forms.RadioButton billedRadioButton;
        private System.Windows.Forms.Label minWaitingLabel;
        private System.Windows.Forms.ComboBox minWaitingComboBox;
        private System.Windows.Forms.Label maxWaitingLabel;
        private System.Windows.Forms.ComboBox maxWaitingComboBox;
        private System.Windows.Forms.Label waitingDaysLabel;
        private System.Windows.Forms.GroupBox separatorGroupBox;
        private System.Windows.Forms.CheckBox manualBillingCheckBox;
        private System.Windows.Forms.ToolStripButton datePresetItem10;
        private System.Windows.Forms.ToolStripButton datePresetItem11;
        private System.Windows.Forms.ToolStripButton datePresetItem12;
        private System.Windows.Forms.Button saveSearchButton;
        private System.Windows.Forms.Button addCategoryButton;
    }
}
