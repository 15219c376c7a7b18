using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.DorriVio.NoStyleControls;

namespace Brividor.WeeklyScheduleControl
{
    public partial class AppointmentDialog
    {
        /// <summary>
        /// Creates the dialog's controls: client on top, date and time below it, then the
        /// prestations, description and billing; the history panel sits on the right and is
        /// shown by ShowHistoryPanel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.clientGroupBox = new GroupBox();
            this.surnameLabel = new Label();
            this.nameTextBox2 = new TextBox();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.birthDateLabel = new Label();
            this.birthDatePicker = new DateTimePicker();
            this.newClientLabel = new Label();
            this.clientInfoLabel = new Label();
            this.okButton = new Button();
            this.newClientButton = new Button();
            this.clearClientButton = new Button();
            this.editButton = new Button();
            this.notesButton = new Button();
            this.dateGroupBox = new GroupBox();
            this.calendar = new NoStyleMonthCalendar();
            this.editLinkLabel = new LinkLabel();
            this.timeGroupBox = new GroupBox();
            this.startLabel = new Label();
            this.startPicker = new DateTimePicker();
            this.endLabel = new Label();
            this.endPicker = new DateTimePicker();
            this.durationUpDown = new NumericUpDown();
            this.locationLabel = new Label();
            this.locationButton = new Button();
            this.prestationsGroupBox = new GroupBox();
            this.prestationsList = new ListView();
            this.prestationNameColumn = new ColumnHeader();
            this.prestationPriceColumn = new ColumnHeader();
            this.prestationDiscountColumn = new ColumnHeader();
            this.addPrestationButton = new Button();
            this.removePrestationButton = new Button();
            this.prestationsButton = new Button();
            this.printButton = new Button();
            this.callbackGroupBox = new GroupBox();
            this.createCallbacksCheckBox = new CheckBox();
            this.descriptionLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.reminderGroupBox = new GroupBox();
            this.billedLabel = new Label();
            this.billToValueLabel = new Label();
            this.reminderLinkLabel = new LinkLabel();
            this.historyLinkLabel = new LinkLabel();
            this.internetBookingLink = new LinkLabel();
            this.buttonPanel = new FlowLayoutPanel();
            this.confirmClientButton = new Button();
            this.cancelButton = new Button();
            this.deleteButton = new Button();
            this.customActionButton = new Button();
            this.confirmButton = new Button();
            this.overviewButton = new Button();
            this.lastUpdateButton = new Button();
            this.historyGroupBox = new GroupBox();
            this.historyList = new ListView();
            this.logDateColumn = new ColumnHeader();
            this.logUserColumn = new ColumnHeader();
            this.logActionColumn = new ColumnHeader();
            this.nameErrorProvider = new ErrorProvider(this.components);
            this.clientErrorProvider = new ErrorProvider(this.components);
            this.durationErrorProvider = new ErrorProvider(this.components);
            this.notesErrorProvider = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.durationUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // clientGroupBox
            // 
            this.clientGroupBox.Location = new Point(8, 4);
            this.clientGroupBox.Size = new Size(530, 100);
            this.surnameLabel.Location = new Point(8, 20);
            this.surnameLabel.Size = new Size(80, 20);
            this.nameTextBox2.Location = new Point(90, 18);
            this.nameTextBox2.Size = new Size(150, 20);
            this.nameTextBox2.TextChanged += new EventHandler(this.ValidateNameInput);
            this.nameTextBox2.Validating += new CancelEventHandler(this.ValidateSurname);
            this.nameLabel.Location = new Point(250, 20);
            this.nameLabel.Size = new Size(80, 20);
            this.nameTextBox.Location = new Point(330, 18);
            this.nameTextBox.Size = new Size(150, 20);
            this.nameTextBox.Validating += new CancelEventHandler(this.ValidateName);
            this.birthDateLabel.Location = new Point(8, 46);
            this.birthDateLabel.Size = new Size(80, 20);
            this.birthDatePicker.Format = DateTimePickerFormat.Short;
            this.birthDatePicker.Location = new Point(90, 44);
            this.birthDatePicker.Size = new Size(150, 20);
            this.newClientLabel.Location = new Point(250, 46);
            this.newClientLabel.Size = new Size(230, 20);
            this.clientInfoLabel.Location = new Point(8, 72);
            this.clientInfoLabel.Size = new Size(232, 20);
            this.okButton.Location = new Point(250, 68);
            this.okButton.Size = new Size(44, 24);
            this.okButton.Click += new EventHandler(this.OnFindClientClicked);
            this.newClientButton.Location = new Point(298, 68);
            this.newClientButton.Size = new Size(44, 24);
            this.newClientButton.Click += new EventHandler(this.FindClientClicked);
            this.clearClientButton.Location = new Point(346, 68);
            this.clearClientButton.Size = new Size(44, 24);
            this.clearClientButton.Click += new EventHandler(this.HandleCancelClick);
            this.editButton.Location = new Point(394, 68);
            this.editButton.Size = new Size(44, 24);
            this.editButton.Click += new EventHandler(this.OnGoToClientDetailsClicked);
            this.notesButton.Location = new Point(442, 68);
            this.notesButton.Size = new Size(44, 24);
            this.notesButton.Visible = false;
            this.clientGroupBox.Controls.AddRange(new Control[] {
                this.surnameLabel, this.nameTextBox2, this.nameLabel, this.nameTextBox,
                this.birthDateLabel, this.birthDatePicker, this.newClientLabel, this.clientInfoLabel,
                this.okButton, this.newClientButton, this.clearClientButton, this.editButton, this.notesButton });
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.Location = new Point(8, 108);
            this.dateGroupBox.Size = new Size(250, 200);
            this.calendar.Location = new Point(8, 18);
            this.calendar.MaxSelectionCount = 1;
            this.calendar.DateChanged += new DateRangeEventHandler(this.ApplyModifyState);
            this.editLinkLabel.Location = new Point(8, 176);
            this.editLinkLabel.Size = new Size(230, 18);
            this.editLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ChangeDateClicked);
            this.dateGroupBox.Controls.AddRange(new Control[] { this.calendar, this.editLinkLabel });
            // 
            // timeGroupBox
            // 
            this.timeGroupBox.Location = new Point(264, 108);
            this.timeGroupBox.Size = new Size(274, 200);
            this.startLabel.Location = new Point(8, 22);
            this.startLabel.Size = new Size(80, 20);
            this.startPicker.Location = new Point(90, 20);
            this.startPicker.Size = new Size(100, 20);
            this.startPicker.ValueChanged += new EventHandler(this.OnDurationChanged);
            this.startPicker.Validating += new CancelEventHandler(this.ValidateStartTime);
            this.endLabel.Location = new Point(8, 50);
            this.endLabel.Size = new Size(80, 20);
            this.endPicker.Location = new Point(90, 48);
            this.endPicker.Size = new Size(100, 20);
            this.endPicker.ValueChanged += new EventHandler(this.OnEndTimeChanged);
            this.endPicker.Validating += new CancelEventHandler(this.ValidateEndTime);
            this.durationUpDown.Location = new Point(196, 48);
            this.durationUpDown.Size = new Size(64, 20);
            this.durationUpDown.Maximum = 1440;
            this.durationUpDown.ValueChanged += new EventHandler(this.OnDurationChanged);
            this.durationUpDown.Leave += new EventHandler(this.OnDurationLeave);
            this.durationUpDown.KeyPress += new KeyPressEventHandler(this.OnDurationKeyPress);
            this.durationUpDown.KeyDown += new KeyEventHandler(this.OnDurationKeyDown);
            this.durationUpDown.Validating += new CancelEventHandler(this.ValidateDuration);
            this.locationLabel.Location = new Point(8, 90);
            this.locationLabel.Size = new Size(180, 20);
            this.locationButton.Location = new Point(196, 80);
            this.locationButton.Size = new Size(44, 44);
            this.locationButton.Click += new EventHandler(this.HandleRefreshClicked);
            this.timeGroupBox.Controls.AddRange(new Control[] {
                this.startLabel, this.startPicker, this.endLabel, this.endPicker, this.durationUpDown,
                this.locationLabel, this.locationButton });
            // 
            // prestationsGroupBox
            // 
            this.prestationsGroupBox.Location = new Point(8, 312);
            this.prestationsGroupBox.Size = new Size(530, 110);
            this.prestationsList.Columns.AddRange(new ColumnHeader[] {
                this.prestationNameColumn, this.prestationPriceColumn, this.prestationDiscountColumn });
            this.prestationNameColumn.Width = 220;
            this.prestationPriceColumn.Width = 80;
            this.prestationDiscountColumn.Width = 120;
            this.prestationsList.Location = new Point(8, 18);
            this.prestationsList.Size = new Size(440, 84);
            this.addPrestationButton.Location = new Point(454, 18);
            this.addPrestationButton.Size = new Size(32, 24);
            this.addPrestationButton.Click += new EventHandler(this.HandleConfirmClick);
            this.removePrestationButton.Location = new Point(490, 18);
            this.removePrestationButton.Size = new Size(32, 24);
            this.removePrestationButton.Click += new EventHandler(this.HandleDiscardClick);
            this.prestationsButton.Location = new Point(454, 46);
            this.prestationsButton.Size = new Size(32, 24);
            this.prestationsButton.Click += new EventHandler(this.RefreshPrestations);
            this.printButton.Location = new Point(490, 46);
            this.printButton.Size = new Size(32, 24);
            this.printButton.Visible = false;
            this.printButton.Click += new EventHandler(this.ScheduleButtonClicked);
            this.prestationsGroupBox.Controls.AddRange(new Control[] {
                this.prestationsList, this.addPrestationButton, this.removePrestationButton,
                this.prestationsButton, this.printButton });
            // 
            // callbackGroupBox
            // 
            this.callbackGroupBox.Location = new Point(8, 424);
            this.callbackGroupBox.Size = new Size(530, 40);
            this.createCallbacksCheckBox.Location = new Point(8, 14);
            this.createCallbacksCheckBox.Size = new Size(500, 20);
            this.callbackGroupBox.Controls.Add(this.createCallbacksCheckBox);
            this.descriptionLabel.Location = new Point(8, 470);
            this.descriptionLabel.Size = new Size(80, 20);
            this.descriptionTextBox.Location = new Point(90, 468);
            this.descriptionTextBox.Size = new Size(448, 20);
            this.descriptionTextBox.TextChanged += new EventHandler(this.ApplyModifyState);
            // 
            // reminderGroupBox
            // 
            this.reminderGroupBox.Location = new Point(8, 492);
            this.reminderGroupBox.Size = new Size(530, 44);
            this.billedLabel.Location = new Point(8, 18);
            this.billedLabel.Size = new Size(110, 20);
            this.billToValueLabel.Location = new Point(120, 18);
            this.billToValueLabel.Size = new Size(200, 20);
            this.reminderLinkLabel.Location = new Point(324, 18);
            this.reminderLinkLabel.Size = new Size(60, 20);
            this.reminderLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BillingLinkClicked);
            this.historyLinkLabel.Location = new Point(388, 18);
            this.historyLinkLabel.Size = new Size(60, 20);
            this.historyLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.GoToBilledClient);
            this.internetBookingLink.Location = new Point(452, 18);
            this.internetBookingLink.Size = new Size(70, 20);
            this.internetBookingLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DisableInternetBooking);
            this.reminderGroupBox.Controls.AddRange(new Control[] {
                this.billedLabel, this.billToValueLabel, this.reminderLinkLabel, this.historyLinkLabel,
                this.internetBookingLink });
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new Point(8, 540);
            this.buttonPanel.Size = new Size(530, 34);
            this.buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            this.confirmClientButton.Size = new Size(75, 26);
            this.confirmClientButton.Click += new EventHandler(this.OnSaveClicked);
            this.cancelButton.Size = new Size(75, 26);
            this.deleteButton.Size = new Size(75, 26);
            this.deleteButton.Click += new EventHandler(this.OnDeleteClicked);
            this.customActionButton.Size = new Size(75, 26);
            this.customActionButton.Click += new EventHandler(this.OnCustomActionClicked);
            this.confirmButton.Size = new Size(75, 26);
            this.confirmButton.Click += new EventHandler(this.OnSaveClicked);
            this.overviewButton.Size = new Size(75, 26);
            this.overviewButton.Click += new EventHandler(this.MoveToOtherDoctor);
            this.lastUpdateButton.Size = new Size(26, 26);
            this.lastUpdateButton.Click += new EventHandler(this.ShowHistoryPanel);
            this.buttonPanel.Controls.AddRange(new Control[] {
                this.confirmClientButton, this.cancelButton, this.deleteButton, this.customActionButton,
                this.confirmButton, this.overviewButton, this.lastUpdateButton });
            // 
            // historyGroupBox
            // 
            this.historyGroupBox.Location = new Point(546, 4);
            this.historyGroupBox.Size = new Size(300, 570);
            this.historyGroupBox.Visible = false;
            this.historyList.Columns.AddRange(new ColumnHeader[] {
                this.logDateColumn, this.logUserColumn, this.logActionColumn });
            this.logDateColumn.Width = 110;
            this.logUserColumn.Width = 80;
            this.logActionColumn.Width = 90;
            this.historyList.Location = new Point(8, 18);
            this.historyList.Size = new Size(284, 544);
            this.historyList.View = View.Details;
            this.historyGroupBox.Controls.Add(this.historyList);
            // 
            // AppointmentDialog
            // 
            this.ClientSize = new Size(546, 580);
            this.Controls.AddRange(new Control[] {
                this.clientGroupBox, this.dateGroupBox, this.timeGroupBox, this.prestationsGroupBox,
                this.callbackGroupBox, this.descriptionLabel, this.descriptionTextBox,
                this.reminderGroupBox, this.buttonPanel, this.historyGroupBox });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.OnDialogLoad);
            ((ISupportInitialize)(this.durationUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
