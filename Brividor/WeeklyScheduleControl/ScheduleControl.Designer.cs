using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : UserControl
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleControl));
            this.appointmentMenu = new ContextMenuStrip(this.components);
            this.printPreviewItem = new ToolStripMenuItem();
            this.exportXmlItem = new ToolStripMenuItem();
            this.viewSeparatorTwo = new ToolStripSeparator();
            this.appointmentMenuEdit = new ToolStripMenuItem();
            this.appointmentMenuMove = new ToolStripMenuItem();
            this.filterMenuItem = new ToolStripMenuItem();
            this.filterClearItem = new ToolStripMenuItem();
            this.filterSeparatorOne = new ToolStripSeparator();
            this.renameMenuItem = new ToolStripMenuItem();
            this.helpMenuItem = new ToolStripMenuItem();
            this.helpSeparator = new ToolStripSeparator();
            this.menuSeparatorOne = new ToolStripSeparator();
            this.printMenuItem = new ToolStripMenuItem();
            this.contextSaveItem = new ToolStripMenuItem();
            this.contextCopyItem = new ToolStripMenuItem();
            this.reportPrintItem = new ToolStripMenuItem();
            this.reportExportItem = new ToolStripMenuItem();
            this.reportEmailItem = new ToolStripMenuItem();
            this.reportSeparatorOne = new ToolStripSeparator();
            this.contextPasteItem = new ToolStripMenuItem();
            this.reportSeparatorTwo = new ToolStripSeparator();
            this.contextDeleteItem = new ToolStripMenuItem();
            this.contextInsertItem = new ToolStripMenuItem();
            this.contextMoveItem = new ToolStripMenuItem();
            this.contextRepeatItem = new ToolStripMenuItem();
            this.contextPrintItem = new ToolStripMenuItem();
            this.contextSeparatorOne = new ToolStripSeparator();
            this.contextExportItem = new ToolStripMenuItem();
            this.contextImportItem = new ToolStripMenuItem();
            this.contextRefreshItem = new ToolStripMenuItem();
            this.contextSettingsItem = new ToolStripMenuItem();
            this.contextHelpItem = new ToolStripMenuItem();
            this.contextSeparatorTwo = new ToolStripSeparator();
            this.reportMenuItem = new ToolStripMenuItem();
            this.printOptionsItem = new ToolStripMenuItem();
            this.printRangeItem = new ToolStripMenuItem();
            this.printCopiesItem = new ToolStripMenuItem();
            this.printHeaderItem = new ToolStripMenuItem();
            this.menuSeparatorTwo = new ToolStripSeparator();
            this.appointmentMenuDelete = new ToolStripMenuItem();
            this.dayMenuClose = new ToolStripMenuItem();
            this.historyItem = new ToolStripMenuItem();
            this.historyClearItem = new ToolStripMenuItem();
            this.historyBackItem = new ToolStripMenuItem();
            this.slotMenuSeparatorTwo = new ToolStripSeparator();
            this.exportMenuItem = new ToolStripMenuItem();
            this.viewDayItem = new ToolStripMenuItem();
            this.viewWeekItem = new ToolStripMenuItem();
            this.mainToolStrip = new ToolStrip();
            this.todayButton = new ToolStripButton();
            this.exportSplitButton = new ToolStripSplitButton();
            this.exportPdfItem = new ToolStripMenuItem();
            this.layoutResetItem = new ToolStripMenuItem();
            this.historySeparator = new ToolStripSeparator();
            this.settingsItem = new ToolStripMenuItem();
            this.languageEnglishItem = new ToolStripMenuItem();
            this.shareSplitButton = new ToolStripSplitButton();
            this.shareEmailItem = new ToolStripMenuItem();
            this.exportPrinterItem = new ToolStripMenuItem();
            this.exportSeparator = new ToolStripSeparator();
            this.exportCsvItem = new ToolStripMenuItem();
            this.toolbarSeparatorOne = new ToolStripSeparator();
            this.savedSearchesButton = new ToolStripSplitButton();
            this.printSetupItem = new ToolStripMenuItem();
            this.settingsSeparatorTwo = new ToolStripSeparator();
            this.languageItem = new ToolStripMenuItem();
            this.languageSeparatorThree = new ToolStripSeparator();
            this.languageFrenchItem = new ToolStripMenuItem();
            this.languageSeparatorFour = new ToolStripSeparator();
            this.layoutItem = new ToolStripMenuItem();
            this.refreshButton = new ToolStripButton();
            this.gridSeparatorOne = new ToolStripSeparator();
            this.undoButton = new ToolStripButton();
            this.navRightButton = new ToolStripButton();
            this.backButton = new ToolStripButton();
            this.exportButton = new ToolStripButton();
            this.gridSeparatorTwo = new ToolStripSeparator();
            this.exportMenuSeparator = new ToolStripSeparator();
            this.headerLabel = new ToolStripButton();
            this.toolbarSeparatorTwo = new ToolStripSeparator();
            this.columnToggleButton = new ToolStripButton();
            this.languageSeparatorOne = new ToolStripSeparator();
            this.languageButton = new ToolStripButton();
            this.languageSeparatorTwo = new ToolStripSeparator();
            this.categoryButton = new ToolStripDropDownButton();
            this.layoutSeparator = new ToolStripSeparator();
            this.slotMenu = new ContextMenuStrip(this.components);
            this.viewMonthItem = new ToolStripMenuItem();
            this.viewSeparatorOne = new ToolStripSeparator();
            this.slotMenuBlock = new ToolStripMenuItem();
            this.statusSeparatorOne = new ToolStripSeparator();
            this.contextLoadItem = new ToolStripMenuItem();
            this.contextResetItem = new ToolStripMenuItem();
            this.statusSeparatorTwo = new ToolStripSeparator();
            this.statusDetailItem = new ToolStripMenuItem();
            this.statusMenuItem = new ToolStripMenuItem();
            this.filterSeparatorTwo = new ToolStripSeparator();
            this.redoMenuItem = new ToolStripMenuItem();
            this.copyMenuItem = new ToolStripMenuItem();
            this.pasteMenuItem = new ToolStripMenuItem();
            this.cutMenuItem = new ToolStripMenuItem();
            this.selectAllMenuItem = new ToolStripMenuItem();
            this.deleteMenuItem = new ToolStripMenuItem();
            this.slotMenuSeparatorOne = new ToolStripSeparator();
            this.settingsResetItem = new ToolStripMenuItem();
            this.menuSeparator = new ToolStripSeparator();
            this.blockMenuCreate = new ToolStripMenuItem();
            this.blockMenuEdit = new ToolStripMenuItem();
            this.blockMenu = new ContextMenuStrip(this.components);
            this.zoomItem = new ToolStripMenuItem();
            this.zoomSeparator = new ToolStripSeparator();
            this.blockMenuDelete = new ToolStripMenuItem();
            this.filterApplyItem = new ToolStripMenuItem();
            this.printFooterItem = new ToolStripMenuItem();
            this.historyForwardItem = new ToolStripMenuItem();
            this.blockMenuSeparatorOne = new ToolStripSeparator();
            this.blockMenuPrint = new ToolStripMenuItem();
            this.shareFaxItem = new ToolStripMenuItem();
            this.slotMenuBook = new ToolStripMenuItem();
            this.slotMenuRepeat = new ToolStripMenuItem();
            this.dayMenu = new ContextMenuStrip(this.components);
            this.dayMenuOpen = new ToolStripMenuItem();
            this.dayMenuSeparator = new ToolStripSeparator();
            this.dayMenuPrint = new ToolStripMenuItem();
            this.dayMenuExport = new ToolStripMenuItem();
            this.column1Button = new Button();
            this.cancelButton = new Button();
            this.applyButton = new Button();
            this.closeButton = new Button();
            this.callbackLabel = new Label();
            this.printMenu = new ContextMenuStrip(this.components);
            this.printMenuStart = new ToolStripMenuItem();
            this.printMenuSeparator = new ToolStripSeparator();
            this.printMenuEnd = new ToolStripMenuItem();
            this.printMenuCancel = new ToolStripMenuItem();
            this.settingsColourItem = new ToolStripMenuItem();
            this.appointmentMenu.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.slotMenu.SuspendLayout();
            this.blockMenu.SuspendLayout();
            this.dayMenu.SuspendLayout();
            this.printMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // appointmentMenu
            // 
            this.appointmentMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.appointmentMenu.Items.AddRange(new ToolStripItem[] {
            this.printPreviewItem,
            this.exportXmlItem,
            this.viewSeparatorTwo,
            this.appointmentMenuEdit,
            this.appointmentMenuMove,
            this.filterMenuItem,
            this.renameMenuItem,
            this.menuSeparatorOne,
            this.printMenuItem,
            this.contextSaveItem,
            this.contextCopyItem,
            this.printOptionsItem,
            this.printHeaderItem,
            this.menuSeparatorTwo,
            this.appointmentMenuDelete,
            this.dayMenuClose,
            this.historyItem,
            this.slotMenuSeparatorTwo,
            this.exportMenuItem,
            this.viewDayItem,
            this.viewWeekItem});
            this.appointmentMenu.Name = Scheduling.LocalizedStrings.GetString(71302);
            resources.ApplyResources(this.appointmentMenu, Scheduling.LocalizedStrings.GetString(71351));
            this.appointmentMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnDropDownClosed);
            this.appointmentMenu.Opened += new System.EventHandler(this.OnContextMenuOpening);
            // 
            // printPreviewItem
            // 
            resources.ApplyResources(this.printPreviewItem, Scheduling.LocalizedStrings.GetString(71392));
            this.printPreviewItem.Image = Scheduling.SchedulerResources.calendar;
            this.printPreviewItem.Name = Scheduling.LocalizedStrings.GetString(71392);
            // 
            // exportXmlItem
            // 
            resources.ApplyResources(this.exportXmlItem, Scheduling.LocalizedStrings.GetString(71463));
            this.exportXmlItem.Name = Scheduling.LocalizedStrings.GetString(71463);
            // 
            // viewSeparatorTwo
            // 
            this.viewSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(71536);
            resources.ApplyResources(this.viewSeparatorTwo, Scheduling.LocalizedStrings.GetString(71536));
            // 
            // appointmentMenuEdit
            // 
            this.appointmentMenuEdit.Image = Scheduling.SchedulerResources.datetime;
            this.appointmentMenuEdit.Name = Scheduling.LocalizedStrings.GetString(71577);
            resources.ApplyResources(this.appointmentMenuEdit, Scheduling.LocalizedStrings.GetString(71577));
            this.appointmentMenuEdit.Click += new System.EventHandler(this.OnEditAppointmentClick);
            // 
            // appointmentMenuMove
            // 
            this.appointmentMenuMove.Image = Scheduling.SchedulerResources.delete2;
            this.appointmentMenuMove.Name = Scheduling.LocalizedStrings.GetString(71654);
            resources.ApplyResources(this.appointmentMenuMove, Scheduling.LocalizedStrings.GetString(71654));
            this.appointmentMenuMove.Click += new System.EventHandler(this.OnDeleteAppointmentClick);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.filterClearItem,
            this.filterSeparatorOne});
            this.filterMenuItem.Image = Scheduling.SchedulerResources.colors1;
            this.filterMenuItem.Name = Scheduling.LocalizedStrings.GetString(71723);
            resources.ApplyResources(this.filterMenuItem, Scheduling.LocalizedStrings.GetString(71723));
            // 
            // filterClearItem
            // 
            this.filterClearItem.Name = Scheduling.LocalizedStrings.GetString(71788);
            resources.ApplyResources(this.filterClearItem, Scheduling.LocalizedStrings.GetString(71788));
            this.filterClearItem.Tag = Scheduling.LocalizedStrings.GetString(13872);
            this.filterClearItem.Click += new System.EventHandler(this.OnColourMenuClick);
            // 
            // filterSeparatorOne
            // 
            this.filterSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(71859);
            resources.ApplyResources(this.filterSeparatorOne, Scheduling.LocalizedStrings.GetString(71859));
            // 
            // renameMenuItem
            // 
            this.renameMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.helpMenuItem,
            this.helpSeparator});
            this.renameMenuItem.Image = Scheduling.SchedulerResources.potion_blue1;
            this.renameMenuItem.Name = Scheduling.LocalizedStrings.GetString(71898);
            resources.ApplyResources(this.renameMenuItem, Scheduling.LocalizedStrings.GetString(71898));
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Name = Scheduling.LocalizedStrings.GetString(71959);
            resources.ApplyResources(this.helpMenuItem, Scheduling.LocalizedStrings.GetString(71959));
            this.helpMenuItem.Click += new System.EventHandler(this.OnCustomIconMenuClick);
            // 
            // helpSeparator
            // 
            this.helpSeparator.Name = Scheduling.LocalizedStrings.GetString(72026);
            resources.ApplyResources(this.helpSeparator, Scheduling.LocalizedStrings.GetString(72026));
            // 
            // menuSeparatorOne
            // 
            this.menuSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(72065);
            resources.ApplyResources(this.menuSeparatorOne, Scheduling.LocalizedStrings.GetString(72065));
            // 
            // printMenuItem
            // 
            this.printMenuItem.Image = Scheduling.SchedulerResources.user1;
            this.printMenuItem.Name = Scheduling.LocalizedStrings.GetString(72104);
            resources.ApplyResources(this.printMenuItem, Scheduling.LocalizedStrings.GetString(72104));
            this.printMenuItem.Click += new System.EventHandler(this.OnGoToClientClick);
            // 
            // contextSaveItem
            // 
            this.contextSaveItem.Image = Scheduling.SchedulerResources.note1;
            this.contextSaveItem.Name = Scheduling.LocalizedStrings.GetString(72173);
            resources.ApplyResources(this.contextSaveItem, Scheduling.LocalizedStrings.GetString(72173));
            this.contextSaveItem.Click += new System.EventHandler(this.OnPrintAppointmentReminderClick);
            // 
            // contextCopyItem
            // 
            this.contextCopyItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.reportPrintItem,
            this.reportExportItem,
            this.reportEmailItem,
            this.reportSeparatorOne,
            this.contextPasteItem,
            this.reportSeparatorTwo,
            this.contextDeleteItem,
            this.contextInsertItem,
            this.contextMoveItem,
            this.contextRepeatItem,
            this.contextPrintItem,
            this.contextSeparatorOne,
            this.contextExportItem,
            this.contextImportItem,
            this.contextRefreshItem,
            this.contextSettingsItem,
            this.contextHelpItem,
            this.contextSeparatorTwo,
            this.reportMenuItem});
            this.contextCopyItem.Image = Scheduling.SchedulerResources.alarmclock1;
            this.contextCopyItem.Name = Scheduling.LocalizedStrings.GetString(72258);
            resources.ApplyResources(this.contextCopyItem, Scheduling.LocalizedStrings.GetString(72258));
            // 
            // reportPrintItem
            // 
            this.reportPrintItem.Name = Scheduling.LocalizedStrings.GetString(72341);
            resources.ApplyResources(this.reportPrintItem, Scheduling.LocalizedStrings.GetString(72341));
            this.reportPrintItem.Click += new System.EventHandler(this.OnCheckTimeSpanClick);
            // 
            // reportExportItem
            // 
            this.reportExportItem.Name = Scheduling.LocalizedStrings.GetString(72402);
            resources.ApplyResources(this.reportExportItem, Scheduling.LocalizedStrings.GetString(72402));
            this.reportExportItem.Click += new System.EventHandler(this.AlertTenSecondsBefore);
            // 
            // reportEmailItem
            // 
            this.reportEmailItem.Name = Scheduling.LocalizedStrings.GetString(72465);
            resources.ApplyResources(this.reportEmailItem, Scheduling.LocalizedStrings.GetString(72465));
            this.reportEmailItem.Click += new System.EventHandler(this.AlertFifteenSecondsBefore);
            // 
            // reportSeparatorOne
            // 
            this.reportSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(72528);
            resources.ApplyResources(this.reportSeparatorOne, Scheduling.LocalizedStrings.GetString(72528));
            // 
            // contextPasteItem
            // 
            this.contextPasteItem.Name = Scheduling.LocalizedStrings.GetString(72569);
            resources.ApplyResources(this.contextPasteItem, Scheduling.LocalizedStrings.GetString(72569));
            this.contextPasteItem.Click += new System.EventHandler(this.AlertAtAppointmentTime);
            // 
            // reportSeparatorTwo
            // 
            this.reportSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(72618);
            resources.ApplyResources(this.reportSeparatorTwo, Scheduling.LocalizedStrings.GetString(72618));
            // 
            // contextDeleteItem
            // 
            this.contextDeleteItem.Name = Scheduling.LocalizedStrings.GetString(72659);
            resources.ApplyResources(this.contextDeleteItem, Scheduling.LocalizedStrings.GetString(72659));
            this.contextDeleteItem.Click += new System.EventHandler(this.AlertFiveMinutesAfter);
            // 
            // contextInsertItem
            // 
            this.contextInsertItem.Name = Scheduling.LocalizedStrings.GetString(72726);
            resources.ApplyResources(this.contextInsertItem, Scheduling.LocalizedStrings.GetString(72726));
            this.contextInsertItem.Click += new System.EventHandler(this.AlertTenMinutesAfter);
            // 
            // contextMoveItem
            // 
            this.contextMoveItem.Name = Scheduling.LocalizedStrings.GetString(72795);
            resources.ApplyResources(this.contextMoveItem, Scheduling.LocalizedStrings.GetString(72795));
            this.contextMoveItem.Click += new System.EventHandler(this.AlertFifteenMinutesAfter);
            // 
            // contextRepeatItem
            // 
            this.contextRepeatItem.Name = Scheduling.LocalizedStrings.GetString(72864);
            resources.ApplyResources(this.contextRepeatItem, Scheduling.LocalizedStrings.GetString(72864));
            this.contextRepeatItem.Click += new System.EventHandler(this.AlertTwentyMinutesAfter);
            // 
            // contextPrintItem
            // 
            this.contextPrintItem.Name = Scheduling.LocalizedStrings.GetString(72933);
            resources.ApplyResources(this.contextPrintItem, Scheduling.LocalizedStrings.GetString(72933));
            this.contextPrintItem.Click += new System.EventHandler(this.AlertThirtyMinutesAfter);
            // 
            // contextSeparatorOne
            // 
            this.contextSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(73002);
            resources.ApplyResources(this.contextSeparatorOne, Scheduling.LocalizedStrings.GetString(73002));
            // 
            // contextExportItem
            // 
            this.contextExportItem.Name = Scheduling.LocalizedStrings.GetString(73043);
            resources.ApplyResources(this.contextExportItem, Scheduling.LocalizedStrings.GetString(73043));
            this.contextExportItem.Click += new System.EventHandler(this.AlertFiveMinutesFromNow);
            // 
            // contextImportItem
            // 
            this.contextImportItem.Name = Scheduling.LocalizedStrings.GetString(73106);
            resources.ApplyResources(this.contextImportItem, Scheduling.LocalizedStrings.GetString(73106));
            this.contextImportItem.Click += new System.EventHandler(this.AlertTenMinutesFromNow);
            // 
            // contextRefreshItem
            // 
            this.contextRefreshItem.Name = Scheduling.LocalizedStrings.GetString(73171);
            resources.ApplyResources(this.contextRefreshItem, Scheduling.LocalizedStrings.GetString(73171));
            this.contextRefreshItem.Click += new System.EventHandler(this.AlertFifteenMinutesFromNow);
            // 
            // contextSettingsItem
            // 
            this.contextSettingsItem.Name = Scheduling.LocalizedStrings.GetString(73236);
            resources.ApplyResources(this.contextSettingsItem, Scheduling.LocalizedStrings.GetString(73236));
            this.contextSettingsItem.Click += new System.EventHandler(this.AlertTwentyMinutesFromNow);
            // 
            // contextHelpItem
            // 
            this.contextHelpItem.Name = Scheduling.LocalizedStrings.GetString(73301);
            resources.ApplyResources(this.contextHelpItem, Scheduling.LocalizedStrings.GetString(73301));
            this.contextHelpItem.Click += new System.EventHandler(this.AlertThirtyMinutesFromNow);
            // 
            // contextSeparatorTwo
            // 
            this.contextSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(73366);
            resources.ApplyResources(this.contextSeparatorTwo, Scheduling.LocalizedStrings.GetString(73366));
            // 
            // reportMenuItem
            // 
            this.reportMenuItem.Name = Scheduling.LocalizedStrings.GetString(73407);
            resources.ApplyResources(this.reportMenuItem, Scheduling.LocalizedStrings.GetString(73407));
            this.reportMenuItem.Click += new System.EventHandler(this.ToggleShowDialogOption);
            // 
            // printOptionsItem
            // 
            this.printOptionsItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.printRangeItem,
            this.printCopiesItem});
            this.printOptionsItem.Image = Scheduling.SchedulerResources.selection_view;
            this.printOptionsItem.Name = Scheduling.LocalizedStrings.GetString(73472);
            resources.ApplyResources(this.printOptionsItem, Scheduling.LocalizedStrings.GetString(73472));
            // 
            // printRangeItem
            // 
            this.printRangeItem.Image = Scheduling.SchedulerResources.day;
            this.printRangeItem.Name = Scheduling.LocalizedStrings.GetString(73543);
            resources.ApplyResources(this.printRangeItem, Scheduling.LocalizedStrings.GetString(73543));
            this.printRangeItem.Click += new System.EventHandler(this.OnFindTimeSpanForClientClick);
            // 
            // printCopiesItem
            // 
            this.printCopiesItem.Image = Scheduling.SchedulerResources.nav_right_blue1;
            this.printCopiesItem.Name = Scheduling.LocalizedStrings.GetString(73640);
            resources.ApplyResources(this.printCopiesItem, Scheduling.LocalizedStrings.GetString(73640));
            this.printCopiesItem.Click += new System.EventHandler(this.OnFindAndMoveAppointmentClick);
            // 
            // printHeaderItem
            // 
            this.printHeaderItem.Image = Scheduling.SchedulerResources.clock;
            this.printHeaderItem.Name = Scheduling.LocalizedStrings.GetString(73717);
            resources.ApplyResources(this.printHeaderItem, Scheduling.LocalizedStrings.GetString(73717));
            this.printHeaderItem.Click += new System.EventHandler(this.OnFindClientAppointmentsClick);
            // 
            // menuSeparatorTwo
            // 
            this.menuSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(73804);
            resources.ApplyResources(this.menuSeparatorTwo, Scheduling.LocalizedStrings.GetString(73804));
            // 
            // appointmentMenuDelete
            // 
            this.appointmentMenuDelete.Name = Scheduling.LocalizedStrings.GetString(73843);
            resources.ApplyResources(this.appointmentMenuDelete, Scheduling.LocalizedStrings.GetString(73843));
            this.appointmentMenuDelete.Click += new System.EventHandler(this.OnViewAppointmentClick);
            // 
            // dayMenuClose
            // 
            this.dayMenuClose.Name = Scheduling.LocalizedStrings.GetString(73904);
            resources.ApplyResources(this.dayMenuClose, Scheduling.LocalizedStrings.GetString(73904));
            this.dayMenuClose.Click += new System.EventHandler(this.OnSecondaryActionClick);
            // 
            // historyItem
            // 
            this.historyItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.historyClearItem,
            this.historyBackItem});
            this.historyItem.Name = Scheduling.LocalizedStrings.GetString(73965);
            resources.ApplyResources(this.historyItem, Scheduling.LocalizedStrings.GetString(73965));
            // 
            // historyClearItem
            // 
            this.historyClearItem.Image = Scheduling.SchedulerResources.cut;
            this.historyClearItem.Name = Scheduling.LocalizedStrings.GetString(74032);
            resources.ApplyResources(this.historyClearItem, Scheduling.LocalizedStrings.GetString(74032));
            this.historyClearItem.Click += new System.EventHandler(this.OnCutMenuClick);
            // 
            // historyBackItem
            // 
            this.historyBackItem.Image = Scheduling.SchedulerResources.copy;
            this.historyBackItem.Name = Scheduling.LocalizedStrings.GetString(74095);
            resources.ApplyResources(this.historyBackItem, Scheduling.LocalizedStrings.GetString(74095));
            this.historyBackItem.Click += new System.EventHandler(this.OnCopyMenuClick);
            // 
            // slotMenuSeparatorTwo
            // 
            this.slotMenuSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(74160);
            resources.ApplyResources(this.slotMenuSeparatorTwo, Scheduling.LocalizedStrings.GetString(74160));
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Image = Scheduling.SchedulerResources.Week;
            this.exportMenuItem.Name = Scheduling.LocalizedStrings.GetString(74201);
            resources.ApplyResources(this.exportMenuItem, Scheduling.LocalizedStrings.GetString(74201));
            this.exportMenuItem.Click += new System.EventHandler(this.OnToggleDayModeClick);
            // 
            // viewDayItem
            // 
            this.viewDayItem.Image = Scheduling.SchedulerResources.nav_left_green1;
            this.viewDayItem.Name = Scheduling.LocalizedStrings.GetString(74268);
            resources.ApplyResources(this.viewDayItem, Scheduling.LocalizedStrings.GetString(74268));
            this.viewDayItem.Click += new System.EventHandler(this.OnMoveBackwardClick);
            // 
            // viewWeekItem
            // 
            this.viewWeekItem.Image = Scheduling.SchedulerResources.nav_right_green1;
            this.viewWeekItem.Name = Scheduling.LocalizedStrings.GetString(74331);
            resources.ApplyResources(this.viewWeekItem, Scheduling.LocalizedStrings.GetString(74331));
            this.viewWeekItem.Click += new System.EventHandler(this.OnMoveForwardClick);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mainToolStrip.Items.AddRange(new ToolStripItem[] {
            this.todayButton,
            this.exportSplitButton,
            this.shareSplitButton,
            this.toolbarSeparatorOne,
            this.savedSearchesButton,
            this.refreshButton,
            this.gridSeparatorOne,
            this.undoButton,
            this.navRightButton,
            this.backButton,
            this.exportButton,
            this.gridSeparatorTwo,
            this.exportMenuSeparator,
            this.headerLabel,
            this.toolbarSeparatorTwo,
            this.columnToggleButton,
            this.languageSeparatorOne,
            this.languageButton,
            this.languageSeparatorTwo,
            this.categoryButton,
            this.layoutSeparator});
            resources.ApplyResources(this.mainToolStrip, Scheduling.LocalizedStrings.GetString(1834));
            this.mainToolStrip.Name = Scheduling.LocalizedStrings.GetString(1834);
            // 
            // todayButton
            // 
            this.todayButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.todayButton.Image = Scheduling.SchedulerResources.New;
            resources.ApplyResources(this.todayButton, Scheduling.LocalizedStrings.GetString(74392));
            this.todayButton.Name = Scheduling.LocalizedStrings.GetString(74392);
            this.todayButton.Click += new System.EventHandler(this.OnNewAppointmentClick);
            // 
            // exportSplitButton
            // 
            this.exportSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.exportSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.exportPdfItem,
            this.layoutResetItem,
            this.historySeparator,
            this.settingsItem,
            this.languageEnglishItem});
            this.exportSplitButton.Image = Scheduling.SchedulerResources.forbidden_3;
            resources.ApplyResources(this.exportSplitButton, Scheduling.LocalizedStrings.GetString(74451));
            this.exportSplitButton.Name = Scheduling.LocalizedStrings.GetString(74451);
            this.exportSplitButton.ButtonClick += new System.EventHandler(this.OnCreateTimeSpansClick);
            // 
            // exportPdfItem
            // 
            this.exportPdfItem.Image = Scheduling.SchedulerResources.delete2;
            this.exportPdfItem.Name = Scheduling.LocalizedStrings.GetString(74494);
            resources.ApplyResources(this.exportPdfItem, Scheduling.LocalizedStrings.GetString(74494));
            this.exportPdfItem.Click += new System.EventHandler(this.OnDeleteAllFutureAppointmentsClick);
            // 
            // layoutResetItem
            // 
            this.layoutResetItem.Image = Scheduling.SchedulerResources.link;
            this.layoutResetItem.Name = Scheduling.LocalizedStrings.GetString(74591);
            resources.ApplyResources(this.layoutResetItem, Scheduling.LocalizedStrings.GetString(74591));
            this.layoutResetItem.Click += new System.EventHandler(this.OnJoinUnavailableTimesClick);
            // 
            // historySeparator
            // 
            this.historySeparator.Name = Scheduling.LocalizedStrings.GetString(74706);
            resources.ApplyResources(this.historySeparator, Scheduling.LocalizedStrings.GetString(74706));
            // 
            // settingsItem
            // 
            this.settingsItem.Image = Scheduling.SchedulerResources.palm;
            this.settingsItem.Name = Scheduling.LocalizedStrings.GetString(74745);
            resources.ApplyResources(this.settingsItem, Scheduling.LocalizedStrings.GetString(74745));
            this.settingsItem.Click += new System.EventHandler(this.OnUnavailableTimesClick);
            // 
            // languageEnglishItem
            // 
            this.languageEnglishItem.Image = Scheduling.SchedulerResources.calendar;
            this.languageEnglishItem.Name = Scheduling.LocalizedStrings.GetString(74856);
            resources.ApplyResources(this.languageEnglishItem, Scheduling.LocalizedStrings.GetString(74856));
            this.languageEnglishItem.Click += new System.EventHandler(this.OnYearCalendarClick);
            // 
            // shareSplitButton
            // 
            this.shareSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.shareSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.shareEmailItem,
            this.exportPrinterItem,
            this.exportSeparator,
            this.exportCsvItem});
            this.shareSplitButton.Image = Scheduling.SchedulerResources.star_yellow;
            resources.ApplyResources(this.shareSplitButton, Scheduling.LocalizedStrings.GetString(74921));
            this.shareSplitButton.Name = Scheduling.LocalizedStrings.GetString(74921);
            this.shareSplitButton.ButtonClick += new System.EventHandler(this.OnAddTimeSpanClick);
            // 
            // shareEmailItem
            // 
            this.shareEmailItem.CheckOnClick = true;
            this.shareEmailItem.Name = Scheduling.LocalizedStrings.GetString(74980);
            resources.ApplyResources(this.shareEmailItem, Scheduling.LocalizedStrings.GetString(74980));
            this.shareEmailItem.CheckedChanged += new System.EventHandler(this.OnHideNonPreferredCheckedChanged);
            // 
            // exportPrinterItem
            // 
            this.exportPrinterItem.CheckOnClick = true;
            this.exportPrinterItem.Name = Scheduling.LocalizedStrings.GetString(75063);
            resources.ApplyResources(this.exportPrinterItem, Scheduling.LocalizedStrings.GetString(75063));
            this.exportPrinterItem.CheckedChanged += new System.EventHandler(this.OnHighlightCheckedChanged);
            // 
            // exportSeparator
            // 
            this.exportSeparator.Name = Scheduling.LocalizedStrings.GetString(75142);
            resources.ApplyResources(this.exportSeparator, Scheduling.LocalizedStrings.GetString(75142));
            // 
            // exportCsvItem
            // 
            this.exportCsvItem.Image = Scheduling.SchedulerResources.delete2;
            this.exportCsvItem.Name = Scheduling.LocalizedStrings.GetString(75181);
            resources.ApplyResources(this.exportCsvItem, Scheduling.LocalizedStrings.GetString(75181));
            this.exportCsvItem.Click += new System.EventHandler(this.OnDeleteAllFutureEventsClick);
            // 
            // toolbarSeparatorOne
            // 
            this.toolbarSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(75274);
            resources.ApplyResources(this.toolbarSeparatorOne, Scheduling.LocalizedStrings.GetString(75274));
            // 
            // savedSearchesButton
            // 
            this.savedSearchesButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.savedSearchesButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.printSetupItem,
            this.settingsSeparatorTwo,
            this.languageItem,
            this.languageSeparatorThree,
            this.languageFrenchItem,
            this.languageSeparatorFour,
            this.layoutItem});
            this.savedSearchesButton.Image = Scheduling.SchedulerResources.search;
            resources.ApplyResources(this.savedSearchesButton, Scheduling.LocalizedStrings.GetString(75313));
            this.savedSearchesButton.Name = Scheduling.LocalizedStrings.GetString(75313);
            this.savedSearchesButton.ButtonClick += new System.EventHandler(this.OnFindAppointmentsClick);
            // 
            // printSetupItem
            // 
            this.printSetupItem.Image = Scheduling.SchedulerResources.selection_view;
            this.printSetupItem.Name = Scheduling.LocalizedStrings.GetString(75352);
            resources.ApplyResources(this.printSetupItem, Scheduling.LocalizedStrings.GetString(75352));
            this.printSetupItem.Click += new System.EventHandler(this.OnRefreshCurrentViewClick);
            // 
            // settingsSeparatorTwo
            // 
            this.settingsSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(75429);
            resources.ApplyResources(this.settingsSeparatorTwo, Scheduling.LocalizedStrings.GetString(75429));
            // 
            // languageItem
            // 
            this.languageItem.Image = Scheduling.SchedulerResources.reload;
            this.languageItem.Name = Scheduling.LocalizedStrings.GetString(75470);
            resources.ApplyResources(this.languageItem, Scheduling.LocalizedStrings.GetString(75470));
            this.languageItem.Click += new System.EventHandler(this.OnFindAppointmentsAgainClick);
            // 
            // languageSeparatorThree
            // 
            this.languageSeparatorThree.Name = Scheduling.LocalizedStrings.GetString(75557);
            resources.ApplyResources(this.languageSeparatorThree, Scheduling.LocalizedStrings.GetString(75557));
            // 
            // languageFrenchItem
            // 
            this.languageFrenchItem.Image = Scheduling.SchedulerResources.folder_time_small;
            this.languageFrenchItem.Name = Scheduling.LocalizedStrings.GetString(75598);
            resources.ApplyResources(this.languageFrenchItem, Scheduling.LocalizedStrings.GetString(75598));
            this.languageFrenchItem.Click += new System.EventHandler(this.OnPendingTasksClick);
            // 
            // languageSeparatorFour
            // 
            this.languageSeparatorFour.Name = Scheduling.LocalizedStrings.GetString(75681);
            resources.ApplyResources(this.languageSeparatorFour, Scheduling.LocalizedStrings.GetString(75681));
            // 
            // layoutItem
            // 
            this.layoutItem.Image = Scheduling.SchedulerResources.hourglass;
            this.layoutItem.Name = Scheduling.LocalizedStrings.GetString(75722);
            resources.ApplyResources(this.layoutItem, Scheduling.LocalizedStrings.GetString(75722));
            this.layoutItem.Click += new System.EventHandler(this.OnForcedInternetBookingCheck);
            // 
            // refreshButton
            // 
            this.refreshButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.refreshButton.Image = Scheduling.SchedulerResources.id_card_view;
            resources.ApplyResources(this.refreshButton, Scheduling.LocalizedStrings.GetString(75811));
            this.refreshButton.Name = Scheduling.LocalizedStrings.GetString(75811);
            this.refreshButton.Click += new System.EventHandler(this.OnFindAppointmentsResponse);
            // 
            // gridSeparatorOne
            // 
            this.gridSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(75852);
            resources.ApplyResources(this.gridSeparatorOne, Scheduling.LocalizedStrings.GetString(75852));
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.undoButton.Image = Scheduling.SchedulerResources.colors1;
            resources.ApplyResources(this.undoButton, Scheduling.LocalizedStrings.GetString(75893));
            this.undoButton.Name = Scheduling.LocalizedStrings.GetString(75893);
            this.undoButton.Click += new System.EventHandler(this.OnShowColourLegendClick);
            // 
            // navRightButton
            // 
            this.navRightButton.Alignment = ToolStripItemAlignment.Right;
            this.navRightButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.navRightButton.Image = Scheduling.SchedulerResources.nav_right_blue1;
            resources.ApplyResources(this.navRightButton, Scheduling.LocalizedStrings.GetString(75942));
            this.navRightButton.Name = Scheduling.LocalizedStrings.GetString(75942);
            this.navRightButton.Overflow = ToolStripItemOverflow.Never;
            this.navRightButton.Click += new System.EventHandler(this.OnMoveForwardClick);
            // 
            // backButton
            // 
            this.backButton.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.backButton, Scheduling.LocalizedStrings.GetString(75981));
            this.backButton.Image = Scheduling.SchedulerResources.Week;
            this.backButton.Name = Scheduling.LocalizedStrings.GetString(75981);
            this.backButton.Overflow = ToolStripItemOverflow.Never;
            this.backButton.Click += new System.EventHandler(this.OnRefreshGridClick);
            // 
            // exportButton
            // 
            this.exportButton.Alignment = ToolStripItemAlignment.Right;
            this.exportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.exportButton.Image = Scheduling.SchedulerResources.nav_left_blue1;
            resources.ApplyResources(this.exportButton, Scheduling.LocalizedStrings.GetString(76028));
            this.exportButton.Name = Scheduling.LocalizedStrings.GetString(76028);
            this.exportButton.Overflow = ToolStripItemOverflow.Never;
            this.exportButton.Click += new System.EventHandler(this.OnMoveBackwardClick);
            // 
            // gridSeparatorTwo
            // 
            this.gridSeparatorTwo.Alignment = ToolStripItemAlignment.Right;
            this.gridSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(76067);
            this.gridSeparatorTwo.Overflow = ToolStripItemOverflow.Never;
            resources.ApplyResources(this.gridSeparatorTwo, Scheduling.LocalizedStrings.GetString(76067));
            // 
            // exportMenuSeparator
            // 
            this.exportMenuSeparator.Name = Scheduling.LocalizedStrings.GetString(76108);
            resources.ApplyResources(this.exportMenuSeparator, Scheduling.LocalizedStrings.GetString(76108));
            // 
            // headerLabel
            // 
            this.headerLabel.Alignment = ToolStripItemAlignment.Right;
            resources.ApplyResources(this.headerLabel, Scheduling.LocalizedStrings.GetString(76149));
            this.headerLabel.Image = Scheduling.SchedulerResources.GoToDay;
            this.headerLabel.Name = Scheduling.LocalizedStrings.GetString(76149);
            this.headerLabel.Click += new System.EventHandler(this.OnGoToDateClick);
            // 
            // toolbarSeparatorTwo
            // 
            this.toolbarSeparatorTwo.Alignment = ToolStripItemAlignment.Right;
            this.toolbarSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(76178);
            this.toolbarSeparatorTwo.Overflow = ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolbarSeparatorTwo, Scheduling.LocalizedStrings.GetString(76178));
            // 
            // columnToggleButton
            // 
            this.columnToggleButton.Image = Scheduling.SchedulerResources.table_selection_column;
            resources.ApplyResources(this.columnToggleButton, Scheduling.LocalizedStrings.GetString(76217));
            this.columnToggleButton.Name = Scheduling.LocalizedStrings.GetString(76217);
            this.columnToggleButton.Click += new System.EventHandler(this.OnRefreshAfterChangeClick);
            // 
            // languageSeparatorOne
            // 
            this.languageSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(76268);
            resources.ApplyResources(this.languageSeparatorOne, Scheduling.LocalizedStrings.GetString(76268));
            // 
            // languageButton
            // 
            this.languageButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.languageButton.Image = Scheduling.SchedulerResources.text_align_justified;
            resources.ApplyResources(this.languageButton, Scheduling.LocalizedStrings.GetString(76309));
            this.languageButton.Name = Scheduling.LocalizedStrings.GetString(76309);
            this.languageButton.Click += new System.EventHandler(this.OnToggleListClick);
            // 
            // languageSeparatorTwo
            // 
            this.languageSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(76356);
            resources.ApplyResources(this.languageSeparatorTwo, Scheduling.LocalizedStrings.GetString(76356));
            // 
            // categoryButton
            // 
            this.categoryButton.Image = Scheduling.SchedulerResources.folder1;
            resources.ApplyResources(this.categoryButton, Scheduling.LocalizedStrings.GetString(76397));
            this.categoryButton.Name = Scheduling.LocalizedStrings.GetString(76397);
            // 
            // layoutSeparator
            // 
            this.layoutSeparator.Name = Scheduling.LocalizedStrings.GetString(76442);
            resources.ApplyResources(this.layoutSeparator, Scheduling.LocalizedStrings.GetString(76442));
            // 
            // slotMenu
            // 
            this.slotMenu.BackColor = System.Drawing.Color.LemonChiffon;
            this.slotMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.slotMenu.Items.AddRange(new ToolStripItem[] {
            this.viewMonthItem,
            this.viewSeparatorOne,
            this.slotMenuBlock,
            this.statusSeparatorOne,
            this.contextLoadItem,
            this.contextResetItem,
            this.statusSeparatorTwo,
            this.statusDetailItem,
            this.statusMenuItem,
            this.filterSeparatorTwo,
            this.redoMenuItem,
            this.cutMenuItem,
            this.slotMenuSeparatorOne,
            this.settingsResetItem,
            this.menuSeparator,
            this.blockMenuCreate,
            this.blockMenuEdit});
            this.slotMenu.Name = Scheduling.LocalizedStrings.GetString(76483);
            resources.ApplyResources(this.slotMenu, Scheduling.LocalizedStrings.GetString(76483));
            this.slotMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnDropDownClosed);
            this.slotMenu.Opened += new System.EventHandler(this.OnContextMenuOpening);
            // 
            // viewMonthItem
            // 
            resources.ApplyResources(this.viewMonthItem, Scheduling.LocalizedStrings.GetString(76510));
            this.viewMonthItem.Name = Scheduling.LocalizedStrings.GetString(76510);
            // 
            // viewSeparatorOne
            // 
            this.viewSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(76559);
            resources.ApplyResources(this.viewSeparatorOne, Scheduling.LocalizedStrings.GetString(76559));
            // 
            // slotMenuBlock
            // 
            this.slotMenuBlock.Image = Scheduling.SchedulerResources.GoToDay;
            this.slotMenuBlock.Name = Scheduling.LocalizedStrings.GetString(76600);
            resources.ApplyResources(this.slotMenuBlock, Scheduling.LocalizedStrings.GetString(76600));
            this.slotMenuBlock.Click += new System.EventHandler(this.OnSelectDayClick);
            // 
            // statusSeparatorOne
            // 
            this.statusSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(76649);
            resources.ApplyResources(this.statusSeparatorOne, Scheduling.LocalizedStrings.GetString(76649));
            // 
            // contextLoadItem
            // 
            this.contextLoadItem.Image = Scheduling.SchedulerResources.eraser;
            this.contextLoadItem.Name = Scheduling.LocalizedStrings.GetString(76690);
            resources.ApplyResources(this.contextLoadItem, Scheduling.LocalizedStrings.GetString(76690));
            this.contextLoadItem.Click += new System.EventHandler(this.OnDeleteDayEventsClick);
            // 
            // contextResetItem
            // 
            this.contextResetItem.Image = Scheduling.SchedulerResources.eraser;
            this.contextResetItem.Name = Scheduling.LocalizedStrings.GetString(76753);
            resources.ApplyResources(this.contextResetItem, Scheduling.LocalizedStrings.GetString(76753));
            this.contextResetItem.Click += new System.EventHandler(this.OnDeleteDayAppointmentsClick);
            // 
            // statusSeparatorTwo
            // 
            this.statusSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(76828);
            resources.ApplyResources(this.statusSeparatorTwo, Scheduling.LocalizedStrings.GetString(76828));
            // 
            // statusDetailItem
            // 
            this.statusDetailItem.Image = Scheduling.SchedulerResources.day;
            this.statusDetailItem.Name = Scheduling.LocalizedStrings.GetString(76869);
            resources.ApplyResources(this.statusDetailItem, Scheduling.LocalizedStrings.GetString(76869));
            this.statusDetailItem.Click += new System.EventHandler(this.OnShowDaysClick);
            // 
            // statusMenuItem
            // 
            this.statusMenuItem.Image = Scheduling.SchedulerResources.day;
            this.statusMenuItem.Name = Scheduling.LocalizedStrings.GetString(76930);
            resources.ApplyResources(this.statusMenuItem, Scheduling.LocalizedStrings.GetString(76930));
            this.statusMenuItem.Click += new System.EventHandler(this.OnHideDaysClick);
            // 
            // filterSeparatorTwo
            // 
            this.filterSeparatorTwo.Name = Scheduling.LocalizedStrings.GetString(77003);
            resources.ApplyResources(this.filterSeparatorTwo, Scheduling.LocalizedStrings.GetString(77003));
            // 
            // redoMenuItem
            // 
            this.redoMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.copyMenuItem,
            this.pasteMenuItem});
            this.redoMenuItem.Image = Scheduling.SchedulerResources.printer21;
            this.redoMenuItem.Name = Scheduling.LocalizedStrings.GetString(77044);
            resources.ApplyResources(this.redoMenuItem, Scheduling.LocalizedStrings.GetString(77044));
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Image = Scheduling.SchedulerResources.Week;
            this.copyMenuItem.Name = Scheduling.LocalizedStrings.GetString(77121);
            resources.ApplyResources(this.copyMenuItem, Scheduling.LocalizedStrings.GetString(77121));
            this.copyMenuItem.Click += new System.EventHandler(this.OnPrintWeekAllLocationsClick);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Image = Scheduling.SchedulerResources.GoToDay;
            this.pasteMenuItem.Name = Scheduling.LocalizedStrings.GetString(77210);
            resources.ApplyResources(this.pasteMenuItem, Scheduling.LocalizedStrings.GetString(77210));
            this.pasteMenuItem.Click += new System.EventHandler(this.OnPrintDayAllLocationsClick);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.selectAllMenuItem,
            this.deleteMenuItem});
            this.cutMenuItem.Image = Scheduling.SchedulerResources.printer21;
            this.cutMenuItem.Name = Scheduling.LocalizedStrings.GetString(77297);
            resources.ApplyResources(this.cutMenuItem, Scheduling.LocalizedStrings.GetString(77297));
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Image = Scheduling.SchedulerResources.Week;
            this.selectAllMenuItem.Name = Scheduling.LocalizedStrings.GetString(77376);
            resources.ApplyResources(this.selectAllMenuItem, Scheduling.LocalizedStrings.GetString(77376));
            this.selectAllMenuItem.Click += new System.EventHandler(this.OnShowControlImageClick);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = Scheduling.SchedulerResources.GoToDay;
            this.deleteMenuItem.Name = Scheduling.LocalizedStrings.GetString(77467);
            resources.ApplyResources(this.deleteMenuItem, Scheduling.LocalizedStrings.GetString(77467));
            this.deleteMenuItem.Click += new System.EventHandler(this.OnPrintDayViewClick);
            // 
            // slotMenuSeparatorOne
            // 
            this.slotMenuSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(77558);
            resources.ApplyResources(this.slotMenuSeparatorOne, Scheduling.LocalizedStrings.GetString(77558));
            // 
            // settingsResetItem
            // 
            this.settingsResetItem.Image = Scheduling.SchedulerResources.mobilephone1;
            this.settingsResetItem.Name = Scheduling.LocalizedStrings.GetString(77599);
            resources.ApplyResources(this.settingsResetItem, Scheduling.LocalizedStrings.GetString(77599));
            this.settingsResetItem.Click += new System.EventHandler(this.OnSendSmsClick);
            // 
            // menuSeparator
            // 
            this.menuSeparator.Name = Scheduling.LocalizedStrings.GetString(77686);
            resources.ApplyResources(this.menuSeparator, Scheduling.LocalizedStrings.GetString(77686));
            // 
            // blockMenuCreate
            // 
            this.blockMenuCreate.Image = Scheduling.SchedulerResources.nav_left_blue1;
            this.blockMenuCreate.Name = Scheduling.LocalizedStrings.GetString(77745);
            resources.ApplyResources(this.blockMenuCreate, Scheduling.LocalizedStrings.GetString(77745));
            this.blockMenuCreate.Click += new System.EventHandler(this.OnMoveBackwardClick);
            // 
            // blockMenuEdit
            // 
            this.blockMenuEdit.Image = Scheduling.SchedulerResources.nav_right_blue1;
            this.blockMenuEdit.Name = Scheduling.LocalizedStrings.GetString(77796);
            resources.ApplyResources(this.blockMenuEdit, Scheduling.LocalizedStrings.GetString(77796));
            this.blockMenuEdit.Click += new System.EventHandler(this.OnMoveForwardClick);
            // 
            // blockMenu
            // 
            this.blockMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.blockMenu.Items.AddRange(new ToolStripItem[] {
            this.zoomItem,
            this.zoomSeparator,
            this.blockMenuDelete,
            this.filterApplyItem,
            this.printFooterItem,
            this.historyForwardItem,
            this.blockMenuSeparatorOne,
            this.blockMenuPrint,
            this.shareFaxItem,
            this.slotMenuBook,
            this.slotMenuRepeat});
            this.blockMenu.Name = Scheduling.LocalizedStrings.GetString(77847);
            resources.ApplyResources(this.blockMenu, Scheduling.LocalizedStrings.GetString(77847));
            this.blockMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnDropDownClosed);
            this.blockMenu.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuOpening);
            this.blockMenu.Opened += new System.EventHandler(this.OnContextMenuOpening);
            // 
            // zoomItem
            // 
            resources.ApplyResources(this.zoomItem, Scheduling.LocalizedStrings.GetString(77890));
            this.zoomItem.Name = Scheduling.LocalizedStrings.GetString(77890);
            // 
            // zoomSeparator
            // 
            this.zoomSeparator.Name = Scheduling.LocalizedStrings.GetString(77949);
            resources.ApplyResources(this.zoomSeparator, Scheduling.LocalizedStrings.GetString(77949));
            // 
            // blockMenuDelete
            // 
            this.blockMenuDelete.Image = Scheduling.SchedulerResources.New;
            this.blockMenuDelete.Name = Scheduling.LocalizedStrings.GetString(77990);
            resources.ApplyResources(this.blockMenuDelete, Scheduling.LocalizedStrings.GetString(77990));
            this.blockMenuDelete.Click += new System.EventHandler(this.OnRefreshColumnClick);
            // 
            // filterApplyItem
            // 
            this.filterApplyItem.Image = Scheduling.SchedulerResources.forbidden_3;
            this.filterApplyItem.Name = Scheduling.LocalizedStrings.GetString(78067);
            resources.ApplyResources(this.filterApplyItem, Scheduling.LocalizedStrings.GetString(78067));
            this.filterApplyItem.Click += new System.EventHandler(this.OnAddUnavailableTimeClick);
            // 
            // printFooterItem
            // 
            this.printFooterItem.Image = Scheduling.SchedulerResources.star_yellow;
            this.printFooterItem.Name = Scheduling.LocalizedStrings.GetString(78152);
            resources.ApplyResources(this.printFooterItem, Scheduling.LocalizedStrings.GetString(78152));
            this.printFooterItem.Click += new System.EventHandler(this.OnAddPreferredTimeClick);
            // 
            // historyForwardItem
            // 
            this.historyForwardItem.Image = Scheduling.SchedulerResources.paste;
            this.historyForwardItem.Name = Scheduling.LocalizedStrings.GetString(78233);
            resources.ApplyResources(this.historyForwardItem, Scheduling.LocalizedStrings.GetString(78233));
            this.historyForwardItem.Click += new System.EventHandler(this.OnPasteMenuClick);
            // 
            // blockMenuSeparatorOne
            // 
            this.blockMenuSeparatorOne.Name = Scheduling.LocalizedStrings.GetString(78300);
            resources.ApplyResources(this.blockMenuSeparatorOne, Scheduling.LocalizedStrings.GetString(78300));
            // 
            // blockMenuPrint
            // 
            this.blockMenuPrint.Image = Scheduling.SchedulerResources.Week;
            this.blockMenuPrint.Name = Scheduling.LocalizedStrings.GetString(78339);
            resources.ApplyResources(this.blockMenuPrint, Scheduling.LocalizedStrings.GetString(78339));
            this.blockMenuPrint.Click += new System.EventHandler(this.OnToggleDayModeClick);
            // 
            // shareFaxItem
            // 
            this.shareFaxItem.Image = Scheduling.SchedulerResources.clock;
            this.shareFaxItem.Name = Scheduling.LocalizedStrings.GetString(78398);
            resources.ApplyResources(this.shareFaxItem, Scheduling.LocalizedStrings.GetString(78398));
            this.shareFaxItem.Click += new System.EventHandler(this.OnSelectDaySegmentClick);
            // 
            // slotMenuBook
            // 
            this.slotMenuBook.Image = Scheduling.SchedulerResources.nav_left_green1;
            this.slotMenuBook.Name = Scheduling.LocalizedStrings.GetString(78473);
            resources.ApplyResources(this.slotMenuBook, Scheduling.LocalizedStrings.GetString(78473));
            this.slotMenuBook.Click += new System.EventHandler(this.OnMoveBackwardClick);
            // 
            // slotMenuRepeat
            // 
            this.slotMenuRepeat.Image = Scheduling.SchedulerResources.nav_right_green1;
            this.slotMenuRepeat.Name = Scheduling.LocalizedStrings.GetString(78534);
            resources.ApplyResources(this.slotMenuRepeat, Scheduling.LocalizedStrings.GetString(78534));
            this.slotMenuRepeat.Click += new System.EventHandler(this.OnMoveForwardClick);
            // 
            // dayMenu
            // 
            this.dayMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.dayMenu.Items.AddRange(new ToolStripItem[] {
            this.dayMenuOpen,
            this.dayMenuSeparator,
            this.dayMenuPrint,
            this.dayMenuExport});
            this.dayMenu.Name = Scheduling.LocalizedStrings.GetString(78593);
            resources.ApplyResources(this.dayMenu, Scheduling.LocalizedStrings.GetString(78593));
            this.dayMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnDropDownClosed);
            this.dayMenu.Opened += new System.EventHandler(this.OnContextMenuOpening);
            // 
            // dayMenuOpen
            // 
            resources.ApplyResources(this.dayMenuOpen, Scheduling.LocalizedStrings.GetString(78642));
            this.dayMenuOpen.Name = Scheduling.LocalizedStrings.GetString(78642);
            // 
            // dayMenuSeparator
            // 
            this.dayMenuSeparator.Name = Scheduling.LocalizedStrings.GetString(78721);
            resources.ApplyResources(this.dayMenuSeparator, Scheduling.LocalizedStrings.GetString(78721));
            // 
            // dayMenuPrint
            // 
            this.dayMenuPrint.Image = Scheduling.SchedulerResources.forbidden_3;
            this.dayMenuPrint.Name = Scheduling.LocalizedStrings.GetString(78762);
            resources.ApplyResources(this.dayMenuPrint, Scheduling.LocalizedStrings.GetString(78762));
            this.dayMenuPrint.Click += new System.EventHandler(this.OnModifyUnavailableTimeClick);
            // 
            // dayMenuExport
            // 
            this.dayMenuExport.Image = Scheduling.SchedulerResources.delete2;
            this.dayMenuExport.Name = Scheduling.LocalizedStrings.GetString(78839);
            resources.ApplyResources(this.dayMenuExport, Scheduling.LocalizedStrings.GetString(78839));
            this.dayMenuExport.Click += new System.EventHandler(this.OnDeleteUnavailableTimeClick);
            // 
            // column1Button
            // 
            resources.ApplyResources(this.column1Button, Scheduling.LocalizedStrings.GetString(78916));
            this.column1Button.Name = Scheduling.LocalizedStrings.GetString(78916);
            this.column1Button.UseVisualStyleBackColor = false;
            this.column1Button.Click += new System.EventHandler(this.OnSegmentSizeMenuClick);
            this.column1Button.KeyUp += new KeyEventHandler(this.OnScheduleKeyDown);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, Scheduling.LocalizedStrings.GetString(78949));
            this.cancelButton.Name = Scheduling.LocalizedStrings.GetString(78949);
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.OnSegmentSizeMenuClick);
            this.cancelButton.KeyUp += new KeyEventHandler(this.OnScheduleKeyDown);
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, Scheduling.LocalizedStrings.GetString(78982));
            this.applyButton.Name = Scheduling.LocalizedStrings.GetString(78982);
            this.applyButton.UseVisualStyleBackColor = false;
            this.applyButton.Click += new System.EventHandler(this.OnSegmentSizeMenuClick);
            this.applyButton.KeyUp += new KeyEventHandler(this.OnScheduleKeyDown);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, Scheduling.LocalizedStrings.GetString(79015));
            this.closeButton.Name = Scheduling.LocalizedStrings.GetString(79015);
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.OnSegmentSizeMenuClick);
            this.closeButton.KeyUp += new KeyEventHandler(this.OnScheduleKeyDown);
            // 
            // callbackLabel
            // 
            resources.ApplyResources(this.callbackLabel, Scheduling.LocalizedStrings.GetString(79048));
            this.callbackLabel.BackColor = System.Drawing.Color.AliceBlue;
            this.callbackLabel.BorderStyle = BorderStyle.FixedSingle;
            this.callbackLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.callbackLabel.Name = Scheduling.LocalizedStrings.GetString(79048);
            this.callbackLabel.Click += new System.EventHandler(this.HideCallbackLabel);
            // 
            // printMenu
            // 
            this.printMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.printMenu.Items.AddRange(new ToolStripItem[] {
            this.printMenuStart,
            this.printMenuSeparator,
            this.printMenuEnd,
            this.printMenuCancel,
            this.settingsColourItem});
            this.printMenu.Name = Scheduling.LocalizedStrings.GetString(79083);
            resources.ApplyResources(this.printMenu, Scheduling.LocalizedStrings.GetString(79118));
            this.printMenu.Closed += new ToolStripDropDownClosedEventHandler(this.OnDropDownClosed);
            this.printMenu.Opened += new System.EventHandler(this.OnContextMenuOpening);
            // 
            // printMenuStart
            // 
            resources.ApplyResources(this.printMenuStart, Scheduling.LocalizedStrings.GetString(79169));
            this.printMenuStart.Name = Scheduling.LocalizedStrings.GetString(79169);
            // 
            // printMenuSeparator
            // 
            this.printMenuSeparator.Name = Scheduling.LocalizedStrings.GetString(79230);
            resources.ApplyResources(this.printMenuSeparator, Scheduling.LocalizedStrings.GetString(79230));
            // 
            // printMenuEnd
            // 
            this.printMenuEnd.Image = Scheduling.SchedulerResources.star_yellow_edit;
            this.printMenuEnd.Name = Scheduling.LocalizedStrings.GetString(79271);
            resources.ApplyResources(this.printMenuEnd, Scheduling.LocalizedStrings.GetString(79271));
            this.printMenuEnd.Click += new System.EventHandler(this.OnModifyPreferredTimeClick);
            // 
            // printMenuCancel
            // 
            this.printMenuCancel.Image = Scheduling.SchedulerResources.star_yellow_delete;
            this.printMenuCancel.Name = Scheduling.LocalizedStrings.GetString(79336);
            resources.ApplyResources(this.printMenuCancel, Scheduling.LocalizedStrings.GetString(79336));
            this.printMenuCancel.Click += new System.EventHandler(this.OnDeletePreferredTimeClick);
            // 
            // settingsColourItem
            // 
            this.settingsColourItem.Image = Scheduling.SchedulerResources.paste;
            this.settingsColourItem.Name = Scheduling.LocalizedStrings.GetString(79401);
            resources.ApplyResources(this.settingsColourItem, Scheduling.LocalizedStrings.GetString(79401));
            this.settingsColourItem.Click += new System.EventHandler(this.OnPasteMenuClick);
            // 
            // ScheduleControl
            // 
            resources.ApplyResources(this, Scheduling.LocalizedStrings.GetString(662));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.callbackLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.column1Button);
            this.Controls.Add(this.mainToolStrip);
            this.DoubleBuffered = true;
            this.Name = Scheduling.LocalizedStrings.GetString(79446);
            this.Paint += new PaintEventHandler(this.OnSchedulePaint);
            this.KeyUp += new KeyEventHandler(this.OnScheduleKeyDown);
            this.MouseClick += new MouseEventHandler(this.OnScheduleMouseDown);
            this.MouseMove += new MouseEventHandler(this.OnScheduleMouseMove);
            this.Resize += new System.EventHandler(this.HandleResize);
            this.appointmentMenu.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.slotMenu.ResumeLayout(false);
            this.blockMenu.ResumeLayout(false);
            this.dayMenu.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
