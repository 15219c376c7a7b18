using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Brividor.MedicalVisitControl
{
    partial class MedicalVisitControl
    {
        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.printButton = new System.Windows.Forms.ToolStripButton();
            this.saveButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.closeButton = new System.Windows.Forms.ToolStripButton();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.notesTab = new System.Windows.Forms.TabPage();
            this.memoEditor = new Brividor.RichEditorControls.RichEditorControl();
            this.diagnosisTab = new System.Windows.Forms.TabPage();
            this.letterTab = new System.Windows.Forms.TabPage();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.dateLabel = new System.Windows.Forms.ToolStripLabel();
            this.timeLabel = new System.Windows.Forms.ToolStripLabel();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.patientLabel = new System.Windows.Forms.ToolStripLabel();
            this.doctorLabel = new System.Windows.Forms.ToolStripLabel();
            this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.addVisitButton = new System.Windows.Forms.ToolStripButton();
            this.fifthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.editVisitButton = new System.Windows.Forms.ToolStripButton();
            this.printVisitButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.letterLabel = new System.Windows.Forms.ToolStripLabel();
            this.letterEditor = new Brividor.RichEditorControls.LetterControl();
            this.sixthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.visitListView = new System.Windows.Forms.ListView();
            this.dateColumn = new System.Windows.Forms.ColumnHeader();
            this.thumbnailBar = new Brividor.ImageToolsLibrary.ThumbnailBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.picturePanel = new Brividor.ImageToolsLibrary.PicturePanel();
            this.imagesTab = new System.Windows.Forms.TabPage();
            this.documentsTab = new System.Windows.Forms.TabPage();
            this.sectionTab3 = new System.Windows.Forms.TabPage();
            this.historyTab = new System.Windows.Forms.TabPage();
            this.titleLabel = new System.Windows.Forms.Label();
            this.complaintLabel = new System.Windows.Forms.Label();
            this.findingsLabel = new System.Windows.Forms.Label();
            this.sectionLabel3 = new System.Windows.Forms.Label();
            this.followUpLabel = new System.Windows.Forms.Label();
            this.adviceLabel = new System.Windows.Forms.Label();
            this.complaintBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.weightLabel = new System.Windows.Forms.Label();
            this.weightBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.heightLabel = new System.Windows.Forms.Label();
            this.heightBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.bloodPressureLabel = new System.Windows.Forms.Label();
            this.bloodPressureBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.pulseLabel = new System.Windows.Forms.Label();
            this.pulseBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.temperatureBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.oxygenLabel = new System.Windows.Forms.Label();
            this.oxygenBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.respirationLabel = new System.Windows.Forms.Label();
            this.respirationBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.glucoseLabel = new System.Windows.Forms.Label();
            this.glucoseBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.painLabel = new System.Windows.Forms.Label();
            this.painBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.allergyLabel = new System.Windows.Forms.Label();
            this.allergyBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.medicationLabel = new System.Windows.Forms.Label();
            this.medicationBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.diagnosisLabel = new System.Windows.Forms.Label();
            this.diagnosisBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.procedureLabel = new System.Windows.Forms.Label();
            this.procedureBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.referralLabel = new System.Windows.Forms.Label();
            this.referralBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.smokingLabel = new System.Windows.Forms.Label();
            this.smokingBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.alcoholLabel = new System.Windows.Forms.Label();
            this.alcoholBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.exerciseLabel = new System.Windows.Forms.Label();
            this.exerciseBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.headingTextBox = new System.Windows.Forms.TextBox();
            this.remarksLabel = new System.Windows.Forms.Label();
            this.followUpBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.followUpDateLabel = new System.Windows.Forms.Label();
            this.followUpDateBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.nextVisitTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.sidebarPanel = new System.Windows.Forms.Panel();
            this.summaryPanel = new System.Windows.Forms.Panel();
            this.detailPanel = new System.Windows.Forms.Panel();
            this.vitalsLabel = new System.Windows.Forms.Label();
            this.vitalsGroup = new System.Windows.Forms.GroupBox();
            this.vitalsNotesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.diagnosisGroup = new System.Windows.Forms.GroupBox();
            this.diagnosisNotesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.treatmentGroup = new System.Windows.Forms.GroupBox();
            this.treatmentNotesBox = new Brividor.DorriVio.TextBoxWithQuickInsert();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFollowUpVisit = new System.Windows.Forms.ToolStripMenuItem();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSpecialVisit = new System.Windows.Forms.ToolStripMenuItem();
            this.dropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorAfterExport = new System.Windows.Forms.ToolStripSeparator();
            this.imageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorAfterPrint = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noteLabel = new System.Windows.Forms.Label();
            this.signatureLabel = new System.Windows.Forms.Label();
            this.visitDateLabel = new System.Windows.Forms.Label();
            this.reasonLabel = new System.Windows.Forms.Label();
            this.resultLabel = new System.Windows.Forms.Label();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.statusTextLabel = new System.Windows.Forms.Label();
            this.codeLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.addressLabel = new System.Windows.Forms.Label();
            this.phoneLabel = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.insuranceLabel = new System.Windows.Forms.Label();
            this.policyLabel = new System.Windows.Forms.Label();
            this.groupLabel = new System.Windows.Forms.Label();
            this.ageLabel = new System.Windows.Forms.Label();
            this.genderLabel = new System.Windows.Forms.Label();
            this.occupationLabel = new System.Windows.Forms.Label();
            this.locationLabel = new System.Windows.Forms.Label();
            this.roomLabel = new System.Windows.Forms.Label();
            this.bedLabel = new System.Windows.Forms.Label();
            this.viewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayPanel = new System.Windows.Forms.Panel();
            this.weekPanel = new System.Windows.Forms.Panel();
            this.monthPanel = new System.Windows.Forms.Panel();
            this.yearPanel = new System.Windows.Forms.Panel();
            this.agendaPanel = new System.Windows.Forms.Panel();
            this.notePanel = new System.Windows.Forms.Panel();
            this.reminderPanel = new System.Windows.Forms.Panel();
            this.alertPanel = new System.Windows.Forms.Panel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.warningPanel = new System.Windows.Forms.Panel();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.commentPanel = new System.Windows.Forms.Panel();
            this.attachmentPanel = new System.Windows.Forms.Panel();
            this.imagePanel = new System.Windows.Forms.Panel();
            this.scanPanel = new System.Windows.Forms.Panel();
            this.documentPanel = new System.Windows.Forms.Panel();
            this.signaturePanel = new System.Windows.Forms.Panel();
            this.consentPanel = new System.Windows.Forms.Panel();
            this.reportPanel = new System.Windows.Forms.Panel();
            this.printPanel = new System.Windows.Forms.Panel();
            this.exportPanel = new System.Windows.Forms.Panel();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousNextSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.previousResultItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorA = new System.Windows.Forms.ToolStripSeparator();
            this.reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorB = new System.Windows.Forms.ToolStripSeparator();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorC = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.separatorD = new System.Windows.Forms.ToolStripSeparator();
            this.separatorE = new System.Windows.Forms.ToolStripSeparator();
            this.footerLabel = new System.Windows.Forms.Label();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.valueColumn = new System.Windows.Forms.ColumnHeader();
            this.detailSplitter = new System.Windows.Forms.SplitContainer();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeLabel = new System.Windows.Forms.ToolStripLabel();
            this.separatorF = new System.Windows.Forms.ToolStripSeparator();
            this.separatorG = new System.Windows.Forms.ToolStripSeparator();
            this.moreButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.separatorH = new System.Windows.Forms.ToolStripSeparator();
            this.firstMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thirdMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fourthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fifthMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorI = new System.Windows.Forms.ToolStripSeparator();
            this.separatorJ = new System.Windows.Forms.ToolStripSeparator();
            this.secondaryToolStrip = new System.Windows.Forms.ToolStrip();
            this.firstButton = new System.Windows.Forms.ToolStripButton();
            this.secondButton = new System.Windows.Forms.ToolStripButton();
            this.separatorK = new System.Windows.Forms.ToolStripSeparator();
            this.thirdButton = new System.Windows.Forms.ToolStripButton();
            this.separatorL = new System.Windows.Forms.ToolStripSeparator();
            this.fourthButton = new System.Windows.Forms.ToolStripButton();
            this.separatorM = new System.Windows.Forms.ToolStripSeparator();
            this.versionLabel = new System.Windows.Forms.ToolStripLabel();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.firstFilterButton = new System.Windows.Forms.ToolStripButton();
            this.secondFilterButton = new System.Windows.Forms.ToolStripButton();
            this.separatorN = new System.Windows.Forms.ToolStripSeparator();
            this.thirdFilterButton = new System.Windows.Forms.ToolStripButton();
            this.fourthFilterButton = new System.Windows.Forms.ToolStripButton();
            this.separatorO = new System.Windows.Forms.ToolStripSeparator();
            this.filterLabel = new System.Windows.Forms.ToolStripLabel();
            this.separatorP = new System.Windows.Forms.ToolStripSeparator();
            this.navToolStrip = new System.Windows.Forms.ToolStrip();
            this.backButton = new System.Windows.Forms.ToolStripButton();
            this.forwardButton = new System.Windows.Forms.ToolStripButton();
            this.homeButton = new System.Windows.Forms.ToolStripButton();
            this.separatorQ = new System.Windows.Forms.ToolStripSeparator();
            this.pageLabel = new System.Windows.Forms.ToolStripLabel();
            this.separatorR = new System.Windows.Forms.ToolStripSeparator();
            this.bottomToolStrip = new System.Windows.Forms.ToolStrip();
            this.firstBottomButton = new System.Windows.Forms.ToolStripButton();
            this.secondBottomButton = new System.Windows.Forms.ToolStripButton();
            this.separatorS = new System.Windows.Forms.ToolStripSeparator();
            this.thirdBottomButton = new System.Windows.Forms.ToolStripButton();
            this.fourthBottomButton = new System.Windows.Forms.ToolStripButton();
            this.separatorT = new System.Windows.Forms.ToolStripSeparator();
            this.bottomLabel = new System.Windows.Forms.ToolStripLabel();
            this.separatorU = new System.Windows.Forms.ToolStripSeparator();
            this.separatorV = new System.Windows.Forms.ToolStripSeparator();
            this.gridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorW = new System.Windows.Forms.ToolStripSeparator();
            this.listMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusColumn = new System.Windows.Forms.ColumnHeader();
            this.dateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorX = new System.Windows.Forms.ToolStripSeparator();
            this.separatorY = new System.Windows.Forms.ToolStripSeparator();
            this.separatorZ = new System.Windows.Forms.ToolStripSeparator();
            this.separatorAA = new System.Windows.Forms.ToolStripSeparator();
            this.previewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorAB = new System.Windows.Forms.ToolStripSeparator();
            this.menuInsertDosage = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInsertText = new System.Windows.Forms.ToolStripMenuItem();
            this.attachmentsTab = new System.Windows.Forms.TabPage();
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.attachmentToolStrip = new System.Windows.Forms.ToolStrip();
            this.addAttachmentButton = new System.Windows.Forms.ToolStripButton();
            this.removeAttachmentButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAC = new System.Windows.Forms.ToolStripSeparator();
            this.openAttachmentButton = new System.Windows.Forms.ToolStripButton();
            this.saveAttachmentButton = new System.Windows.Forms.ToolStripButton();
            this.separatorAD = new System.Windows.Forms.ToolStripSeparator();
            this.attachmentCountLabel = new System.Windows.Forms.ToolStripLabel();
            this.separatorAE = new System.Windows.Forms.ToolStripSeparator();
            this.attachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorAF = new System.Windows.Forms.ToolStripSeparator();
            this.separatorAG = new System.Windows.Forms.ToolStripSeparator();
            this.emailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorAH = new System.Windows.Forms.ToolStripSeparator();
            this.deleteAttachmentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPanel.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.notesTab.SuspendLayout();
            this.diagnosisTab.SuspendLayout();
            this.letterTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.imagesTab.SuspendLayout();
            this.documentsTab.SuspendLayout();
            this.sectionTab3.SuspendLayout();
            this.historyTab.SuspendLayout();
            this.rightPanel.SuspendLayout();
            this.footerPanel.SuspendLayout();
            this.bodyPanel.SuspendLayout();
            this.sidebarPanel.SuspendLayout();
            this.summaryPanel.SuspendLayout();
            this.detailPanel.SuspendLayout();
            this.vitalsGroup.SuspendLayout();
            this.diagnosisGroup.SuspendLayout();
            this.treatmentGroup.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.dayPanel.SuspendLayout();
            this.weekPanel.SuspendLayout();
            this.monthPanel.SuspendLayout();
            this.yearPanel.SuspendLayout();
            this.agendaPanel.SuspendLayout();
            this.notePanel.SuspendLayout();
            this.reminderPanel.SuspendLayout();
            this.alertPanel.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.warningPanel.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.commentPanel.SuspendLayout();
            this.attachmentPanel.SuspendLayout();
            this.imagePanel.SuspendLayout();
            this.scanPanel.SuspendLayout();
            this.documentPanel.SuspendLayout();
            this.signaturePanel.SuspendLayout();
            this.consentPanel.SuspendLayout();
            this.reportPanel.SuspendLayout();
            this.printPanel.SuspendLayout();
            this.exportPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitter)).BeginInit();
            this.detailSplitter.Panel1.SuspendLayout();
            this.detailSplitter.Panel2.SuspendLayout();
            this.detailSplitter.SuspendLayout();
            this.secondaryToolStrip.SuspendLayout();
            this.filterToolStrip.SuspendLayout();
            this.navToolStrip.SuspendLayout();
            this.bottomToolStrip.SuspendLayout();
            this.attachmentsTab.SuspendLayout();
            this.attachmentToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolPanel
            // 
            this.toolPanel.Controls.Add(this.mainToolStrip);
            this.toolPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolPanel.Size = new System.Drawing.Size(800, 25);
            this.toolPanel.Name = "toolPanel";
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printButton,
            this.saveButton,
            this.deleteButton,
            this.closeButton,
            this.firstSeparator,
            this.secondSeparator,
            this.dateLabel,
            this.timeLabel,
            this.thirdSeparator,
            this.patientLabel,
            this.doctorLabel,
            this.fourthSeparator,
            this.addVisitButton,
            this.fifthSeparator,
            this.editVisitButton,
            this.printVisitButton,
            this.exportButton,
            this.letterLabel,
            this.sixthSeparator,
            this.dropDownButton,
            this.previousNextSplitButton,
            this.undoButton,
            this.separatorD,
            this.separatorE,
            this.sizeLabel,
            this.separatorF,
            this.separatorG,
            this.moreButton,
            this.separatorH});
            this.mainToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainToolStrip.Name = "mainToolStrip";
            // 
            // printButton
            // 
            this.printButton.Name = "printButton";
            this.printButton.Click += new System.EventHandler(this.PrintSelectedVisit);
            // 
            // saveButton
            // 
            this.saveButton.Name = "saveButton";
            this.saveButton.Click += new System.EventHandler(this.OnStoreCurrentVisitClick);
            // 
            // deleteButton
            // 
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Click += new System.EventHandler(this.DeleteSelectedVisit);
            // 
            // closeButton
            // 
            this.closeButton.Name = "closeButton";
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.detailSplitter);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Size = new System.Drawing.Size(800, 575);
            this.contentPanel.Name = "contentPanel";
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.notesTab);
            this.mainTabs.Controls.Add(this.diagnosisTab);
            this.mainTabs.Controls.Add(this.letterTab);
            this.mainTabs.Controls.Add(this.imagesTab);
            this.mainTabs.Controls.Add(this.documentsTab);
            this.mainTabs.Controls.Add(this.sectionTab3);
            this.mainTabs.Controls.Add(this.historyTab);
            this.mainTabs.Controls.Add(this.attachmentsTab);
            this.mainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabs.Name = "mainTabs";
            this.mainTabs.SelectedIndexChanged += new System.EventHandler(this.OnMediaTabSelected);
            // 
            // notesTab
            // 
            this.notesTab.Controls.Add(this.memoEditor);
            this.notesTab.UseVisualStyleBackColor = true;
            this.notesTab.Name = "notesTab";
            // 
            // memoEditor
            // 
            this.memoEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditor.Name = "memoEditor";
            // 
            // diagnosisTab
            // 
            this.diagnosisTab.Controls.Add(this.picturePanel);
            this.diagnosisTab.UseVisualStyleBackColor = true;
            this.diagnosisTab.Name = "diagnosisTab";
            // 
            // letterTab
            // 
            this.letterTab.Controls.Add(this.letterEditor);
            this.letterTab.Controls.Add(this.statusLabel);
            this.letterTab.UseVisualStyleBackColor = true;
            this.letterTab.Name = "letterTab";
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "firstSeparator";
            // 
            // splitContainer
            // 
            this.splitContainer.Panel1.Controls.Add(this.mainTabs);
            this.splitContainer.Panel2.Controls.Add(this.thumbnailBar);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Size = new System.Drawing.Size(800, 450);
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.SplitterDistance = 310;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMoved);
            this.splitContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.OnSplitterMoving);
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "secondSeparator";
            // 
            // dateLabel
            // 
            this.dateLabel.Name = "dateLabel";
            // 
            // timeLabel
            // 
            this.timeLabel.DoubleClickEnabled = true;
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.DoubleClick += new System.EventHandler(this.OnClientDoubleClick);
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "thirdSeparator";
            // 
            // patientLabel
            // 
            this.patientLabel.Name = "patientLabel";
            this.patientLabel.Click += new System.EventHandler(this.RaiseClientSelected);
            // 
            // doctorLabel
            // 
            this.doctorLabel.Name = "doctorLabel";
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = "fourthSeparator";
            // 
            // addVisitButton
            // 
            this.addVisitButton.Name = "addVisitButton";
            this.addVisitButton.Click += new System.EventHandler(this.OnCreateVisitClick);
            // 
            // fifthSeparator
            // 
            this.fifthSeparator.Name = "fifthSeparator";
            // 
            // editVisitButton
            // 
            this.editVisitButton.Name = "editVisitButton";
            // 
            // printVisitButton
            // 
            this.printVisitButton.Name = "printVisitButton";
            this.printVisitButton.Click += new System.EventHandler(this.PrintSelectedVisit);
            // 
            // exportButton
            // 
            this.exportButton.Name = "exportButton";
            this.exportButton.Click += new System.EventHandler(this.OnExportVisitClick);
            // 
            // letterLabel
            // 
            this.letterLabel.Name = "letterLabel";
            // 
            // letterEditor
            // 
            this.letterEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.letterEditor.Name = "letterEditor";
            // 
            // sixthSeparator
            // 
            this.sixthSeparator.Name = "sixthSeparator";
            // 
            // visitListView
            // 
            this.visitListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.visitListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.dateColumn,
            this.nameColumn,
            this.valueColumn,
            this.statusColumn});
            this.visitListView.FullRowSelect = true;
            this.visitListView.HideSelection = false;
            this.visitListView.MultiSelect = false;
            this.visitListView.UseCompatibleStateImageBehavior = false;
            this.visitListView.View = System.Windows.Forms.View.Details;
            this.visitListView.Name = "visitListView";
            this.visitListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnVisitsSelectionChanged);
            this.visitListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnVisitsMouseDown);
            this.visitListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnVisitsMouseUp);
            // 
            // dateColumn
            // 
            this.dateColumn.Name = "dateColumn";
            // 
            // thumbnailBar
            // 
            this.thumbnailBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbnailBar.Name = "thumbnailBar";
            this.thumbnailBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnThumbnailBarMouseClick);
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabel.Name = "statusLabel";
            // 
            // picturePanel
            // 
            this.picturePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picturePanel.Name = "picturePanel";
            // 
            // imagesTab
            // 
            this.imagesTab.Controls.Add(this.leftPanel);
            this.imagesTab.Controls.Add(this.weekPanel);
            this.imagesTab.Controls.Add(this.monthPanel);
            this.imagesTab.Controls.Add(this.yearPanel);
            this.imagesTab.Controls.Add(this.agendaPanel);
            this.imagesTab.Controls.Add(this.dayPanel);
            this.imagesTab.Controls.Add(this.rightPanel);
            this.imagesTab.Controls.Add(this.complaintLabel);
            this.imagesTab.UseVisualStyleBackColor = true;
            this.imagesTab.AutoScroll = true;
            this.imagesTab.Name = "imagesTab";
            // 
            // documentsTab
            // 
            this.documentsTab.Controls.Add(this.headerPanel);
            this.documentsTab.Controls.Add(this.warningPanel);
            this.documentsTab.Controls.Add(this.statusPanel);
            this.documentsTab.Controls.Add(this.commentPanel);
            this.documentsTab.Controls.Add(this.infoPanel);
            this.documentsTab.Controls.Add(this.reminderPanel);
            this.documentsTab.Controls.Add(this.alertPanel);
            this.documentsTab.Controls.Add(this.notePanel);
            this.documentsTab.Controls.Add(this.footerPanel);
            this.documentsTab.Controls.Add(this.findingsLabel);
            this.documentsTab.UseVisualStyleBackColor = true;
            this.documentsTab.AutoScroll = true;
            this.documentsTab.Name = "documentsTab";
            // 
            // sectionTab3
            // 
            this.sectionTab3.Controls.Add(this.bodyPanel);
            this.sectionTab3.Controls.Add(this.filterPanel);
            this.sectionTab3.Controls.Add(this.attachmentPanel);
            this.sectionTab3.Controls.Add(this.imagePanel);
            this.sectionTab3.Controls.Add(this.scanPanel);
            this.sectionTab3.Controls.Add(this.sidebarPanel);
            this.sectionTab3.Controls.Add(this.sectionLabel3);
            this.sectionTab3.UseVisualStyleBackColor = true;
            this.sectionTab3.AutoScroll = true;
            this.sectionTab3.Name = "sectionTab3";
            // 
            // historyTab
            // 
            this.historyTab.Controls.Add(this.summaryPanel);
            this.historyTab.Controls.Add(this.reportPanel);
            this.historyTab.Controls.Add(this.printPanel);
            this.historyTab.Controls.Add(this.exportPanel);
            this.historyTab.Controls.Add(this.documentPanel);
            this.historyTab.Controls.Add(this.signaturePanel);
            this.historyTab.Controls.Add(this.consentPanel);
            this.historyTab.Controls.Add(this.detailPanel);
            this.historyTab.Controls.Add(this.followUpLabel);
            this.historyTab.UseVisualStyleBackColor = true;
            this.historyTab.AutoScroll = true;
            this.historyTab.Name = "historyTab";
            // 
            // titleLabel
            // 
            this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabel.Name = "titleLabel";
            // 
            // complaintLabel
            // 
            this.complaintLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.complaintLabel.Name = "complaintLabel";
            // 
            // findingsLabel
            // 
            this.findingsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.findingsLabel.Name = "findingsLabel";
            // 
            // sectionLabel3
            // 
            this.sectionLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionLabel3.Name = "sectionLabel3";
            // 
            // followUpLabel
            // 
            this.followUpLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.followUpLabel.Name = "followUpLabel";
            // 
            // adviceLabel
            // 
            this.adviceLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.adviceLabel.Name = "adviceLabel";
            // 
            // complaintBox
            // 
            this.complaintBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.complaintBox.Name = "complaintBox";
            // 
            // weightLabel
            // 
            this.weightLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.weightLabel.Name = "weightLabel";
            // 
            // weightBox
            // 
            this.weightBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weightBox.Name = "weightBox";
            // 
            // heightLabel
            // 
            this.heightLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.heightLabel.Name = "heightLabel";
            // 
            // heightBox
            // 
            this.heightBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.heightBox.Name = "heightBox";
            // 
            // bloodPressureLabel
            // 
            this.bloodPressureLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.bloodPressureLabel.Name = "bloodPressureLabel";
            // 
            // bloodPressureBox
            // 
            this.bloodPressureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bloodPressureBox.Name = "bloodPressureBox";
            // 
            // pulseLabel
            // 
            this.pulseLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pulseLabel.Name = "pulseLabel";
            // 
            // pulseBox
            // 
            this.pulseBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pulseBox.Name = "pulseBox";
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.temperatureLabel.Name = "temperatureLabel";
            // 
            // temperatureBox
            // 
            this.temperatureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.temperatureBox.Name = "temperatureBox";
            // 
            // oxygenLabel
            // 
            this.oxygenLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.oxygenLabel.Name = "oxygenLabel";
            // 
            // oxygenBox
            // 
            this.oxygenBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oxygenBox.Name = "oxygenBox";
            // 
            // respirationLabel
            // 
            this.respirationLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.respirationLabel.Name = "respirationLabel";
            // 
            // respirationBox
            // 
            this.respirationBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.respirationBox.Name = "respirationBox";
            // 
            // glucoseLabel
            // 
            this.glucoseLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.glucoseLabel.Name = "glucoseLabel";
            // 
            // glucoseBox
            // 
            this.glucoseBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glucoseBox.Name = "glucoseBox";
            // 
            // painLabel
            // 
            this.painLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.painLabel.Name = "painLabel";
            // 
            // painBox
            // 
            this.painBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.painBox.Name = "painBox";
            // 
            // allergyLabel
            // 
            this.allergyLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.allergyLabel.Name = "allergyLabel";
            // 
            // allergyBox
            // 
            this.allergyBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.allergyBox.Name = "allergyBox";
            // 
            // medicationLabel
            // 
            this.medicationLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.medicationLabel.Name = "medicationLabel";
            // 
            // medicationBox
            // 
            this.medicationBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.medicationBox.Name = "medicationBox";
            // 
            // diagnosisLabel
            // 
            this.diagnosisLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.diagnosisLabel.Name = "diagnosisLabel";
            // 
            // diagnosisBox
            // 
            this.diagnosisBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosisBox.Name = "diagnosisBox";
            // 
            // procedureLabel
            // 
            this.procedureLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.procedureLabel.Name = "procedureLabel";
            // 
            // procedureBox
            // 
            this.procedureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.procedureBox.Name = "procedureBox";
            // 
            // referralLabel
            // 
            this.referralLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.referralLabel.Name = "referralLabel";
            // 
            // referralBox
            // 
            this.referralBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.referralBox.Name = "referralBox";
            // 
            // smokingLabel
            // 
            this.smokingLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.smokingLabel.Name = "smokingLabel";
            // 
            // smokingBox
            // 
            this.smokingBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smokingBox.Name = "smokingBox";
            // 
            // alcoholLabel
            // 
            this.alcoholLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.alcoholLabel.Name = "alcoholLabel";
            // 
            // alcoholBox
            // 
            this.alcoholBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alcoholBox.Name = "alcoholBox";
            // 
            // exerciseLabel
            // 
            this.exerciseLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.exerciseLabel.Name = "exerciseLabel";
            // 
            // exerciseBox
            // 
            this.exerciseBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exerciseBox.Name = "exerciseBox";
            // 
            // headingTextBox
            // 
            this.headingTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.headingTextBox.Name = "headingTextBox";
            // 
            // remarksLabel
            // 
            this.remarksLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.remarksLabel.Name = "remarksLabel";
            // 
            // followUpBox
            // 
            this.followUpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.followUpBox.Name = "followUpBox";
            // 
            // followUpDateLabel
            // 
            this.followUpDateLabel.Dock = System.Windows.Forms.DockStyle.Right;
            this.followUpDateLabel.Name = "followUpDateLabel";
            // 
            // followUpDateBox
            // 
            this.followUpDateBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.followUpDateBox.Name = "followUpDateBox";
            // 
            // nextVisitTextBox
            // 
            this.nextVisitTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextVisitTextBox.Multiline = true;
            this.nextVisitTextBox.Name = "nextVisitTextBox";
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox.Size = new System.Drawing.Size(16, 16);
            this.pictureBox.Name = "pictureBox";
            // 
            // rightPanel
            // 
            this.rightPanel.Controls.Add(this.secondaryToolStrip);
            this.rightPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.rightPanel.Size = new System.Drawing.Size(780, 25);
            this.rightPanel.Name = "rightPanel";
            // 
            // leftPanel
            // 
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftPanel.Name = "leftPanel";
            // 
            // headerPanel
            // 
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerPanel.Name = "headerPanel";
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.filterToolStrip);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.footerPanel.Size = new System.Drawing.Size(780, 25);
            this.footerPanel.Name = "footerPanel";
            // 
            // bodyPanel
            // 
            this.bodyPanel.Controls.Add(this.vitalsGroup);
            this.bodyPanel.Controls.Add(this.treatmentGroup);
            this.bodyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bodyPanel.Name = "bodyPanel";
            // 
            // sidebarPanel
            // 
            this.sidebarPanel.Controls.Add(this.navToolStrip);
            this.sidebarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.sidebarPanel.Size = new System.Drawing.Size(780, 25);
            this.sidebarPanel.Name = "sidebarPanel";
            // 
            // summaryPanel
            // 
            this.summaryPanel.Controls.Add(this.headingTextBox);
            this.summaryPanel.Controls.Add(this.titleLabel);
            this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.summaryPanel.Name = "summaryPanel";
            // 
            // detailPanel
            // 
            this.detailPanel.Controls.Add(this.bottomToolStrip);
            this.detailPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailPanel.Size = new System.Drawing.Size(780, 25);
            this.detailPanel.Name = "detailPanel";
            // 
            // vitalsLabel
            // 
            this.vitalsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.vitalsLabel.Name = "vitalsLabel";
            // 
            // vitalsGroup
            // 
            this.vitalsGroup.Controls.Add(this.vitalsNotesBox);
            this.vitalsGroup.Controls.Add(this.vitalsLabel);
            this.vitalsGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vitalsGroup.Name = "vitalsGroup";
            // 
            // vitalsNotesBox
            // 
            this.vitalsNotesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vitalsNotesBox.Name = "vitalsNotesBox";
            // 
            // diagnosisGroup
            // 
            this.diagnosisGroup.Controls.Add(this.diagnosisNotesBox);
            this.diagnosisGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosisGroup.Name = "diagnosisGroup";
            // 
            // diagnosisNotesBox
            // 
            this.diagnosisNotesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.diagnosisNotesBox.Name = "diagnosisNotesBox";
            // 
            // treatmentGroup
            // 
            this.treatmentGroup.Controls.Add(this.treatmentNotesBox);
            this.treatmentGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.treatmentGroup.Size = new System.Drawing.Size(780, 60);
            this.treatmentGroup.Name = "treatmentGroup";
            // 
            // treatmentNotesBox
            // 
            this.treatmentNotesBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treatmentNotesBox.Name = "treatmentNotesBox";
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.diagnosisGroup);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.filterPanel.Size = new System.Drawing.Size(780, 60);
            this.filterPanel.Name = "filterPanel";
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.contextSeparator,
            this.copyMenuItem,
            this.menuFollowUpVisit,
            this.cutMenuItem,
            this.menuSpecialVisit,
            this.separatorAF,
            this.faxMenuItem,
            this.deleteMenuItem});
            this.contextMenu.Name = "contextMenu";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Click += new System.EventHandler(this.OnVisitMenuItemClicked);
            // 
            // contextSeparator
            // 
            this.contextSeparator.Name = "contextSeparator";
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Click += new System.EventHandler(this.DeleteSelectedVisit);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Click += new System.EventHandler(this.OnVisitTypeMenuClick);
            // 
            // menuFollowUpVisit
            // 
            this.menuFollowUpVisit.Name = "menuFollowUpVisit";
            this.menuFollowUpVisit.Click += new System.EventHandler(this.OnVisitTypeMenuClick);
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Click += new System.EventHandler(this.OnVisitTypeMenuClick);
            // 
            // menuSpecialVisit
            // 
            this.menuSpecialVisit.Name = "menuSpecialVisit";
            this.menuSpecialVisit.Click += new System.EventHandler(this.OnVisitTypeMenuClick);
            // 
            // dropDownButton
            // 
            this.dropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem,
            this.separatorAfterExport,
            this.imageMenuItem,
            this.separatorAfterPrint,
            this.closeMenuItem});
            this.dropDownButton.Name = "dropDownButton";
            this.dropDownButton.DropDownOpening += new System.EventHandler(this.UpdateImageMenuState);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Click += new System.EventHandler(this.OnCommandClick);
            // 
            // separatorAfterExport
            // 
            this.separatorAfterExport.Name = "separatorAfterExport";
            // 
            // imageMenuItem
            // 
            this.imageMenuItem.Name = "imageMenuItem";
            this.imageMenuItem.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // separatorAfterPrint
            // 
            this.separatorAfterPrint.Name = "separatorAfterPrint";
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Name = "closeMenuItem";
            // 
            // noteLabel
            // 
            this.noteLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.noteLabel.Name = "noteLabel";
            // 
            // signatureLabel
            // 
            this.signatureLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.signatureLabel.Name = "signatureLabel";
            // 
            // visitDateLabel
            // 
            this.visitDateLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.visitDateLabel.Name = "visitDateLabel";
            // 
            // reasonLabel
            // 
            this.reasonLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reasonLabel.Name = "reasonLabel";
            // 
            // resultLabel
            // 
            this.resultLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.resultLabel.Name = "resultLabel";
            // 
            // priorityLabel
            // 
            this.priorityLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.priorityLabel.Name = "priorityLabel";
            // 
            // statusTextLabel
            // 
            this.statusTextLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusTextLabel.Name = "statusTextLabel";
            // 
            // codeLabel
            // 
            this.codeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.codeLabel.Name = "codeLabel";
            // 
            // nameLabel
            // 
            this.nameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.nameLabel.Name = "nameLabel";
            // 
            // addressLabel
            // 
            this.addressLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.addressLabel.Name = "addressLabel";
            // 
            // phoneLabel
            // 
            this.phoneLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.phoneLabel.Name = "phoneLabel";
            // 
            // emailLabel
            // 
            this.emailLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.emailLabel.Name = "emailLabel";
            // 
            // insuranceLabel
            // 
            this.insuranceLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.insuranceLabel.Name = "insuranceLabel";
            // 
            // policyLabel
            // 
            this.policyLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.policyLabel.Name = "policyLabel";
            // 
            // groupLabel
            // 
            this.groupLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupLabel.Name = "groupLabel";
            // 
            // ageLabel
            // 
            this.ageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ageLabel.Name = "ageLabel";
            // 
            // genderLabel
            // 
            this.genderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.genderLabel.Name = "genderLabel";
            // 
            // occupationLabel
            // 
            this.occupationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.occupationLabel.Name = "occupationLabel";
            // 
            // locationLabel
            // 
            this.locationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.locationLabel.Name = "locationLabel";
            // 
            // roomLabel
            // 
            this.roomLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.roomLabel.Name = "roomLabel";
            // 
            // bedLabel
            // 
            this.bedLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bedLabel.Name = "bedLabel";
            // 
            // viewMenuItem
            // 
            this.viewMenuItem.Name = "viewMenuItem";
            // 
            // dayPanel
            // 
            this.dayPanel.Controls.Add(this.complaintBox);
            this.dayPanel.Controls.Add(this.adviceLabel);
            this.dayPanel.Controls.Add(this.resultLabel);
            this.dayPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.dayPanel.Size = new System.Drawing.Size(780, 60);
            this.dayPanel.Name = "dayPanel";
            // 
            // weekPanel
            // 
            this.weekPanel.Controls.Add(this.pulseBox);
            this.weekPanel.Controls.Add(this.pulseLabel);
            this.weekPanel.Controls.Add(this.noteLabel);
            this.weekPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.weekPanel.Size = new System.Drawing.Size(780, 60);
            this.weekPanel.Name = "weekPanel";
            // 
            // monthPanel
            // 
            this.monthPanel.Controls.Add(this.heightBox);
            this.monthPanel.Controls.Add(this.heightLabel);
            this.monthPanel.Controls.Add(this.signatureLabel);
            this.monthPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthPanel.Size = new System.Drawing.Size(780, 60);
            this.monthPanel.Name = "monthPanel";
            // 
            // yearPanel
            // 
            this.yearPanel.Controls.Add(this.bloodPressureBox);
            this.yearPanel.Controls.Add(this.bloodPressureLabel);
            this.yearPanel.Controls.Add(this.visitDateLabel);
            this.yearPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.yearPanel.Size = new System.Drawing.Size(780, 60);
            this.yearPanel.Name = "yearPanel";
            // 
            // agendaPanel
            // 
            this.agendaPanel.Controls.Add(this.weightBox);
            this.agendaPanel.Controls.Add(this.weightLabel);
            this.agendaPanel.Controls.Add(this.reasonLabel);
            this.agendaPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.agendaPanel.Size = new System.Drawing.Size(780, 60);
            this.agendaPanel.Name = "agendaPanel";
            // 
            // notePanel
            // 
            this.notePanel.Controls.Add(this.glucoseBox);
            this.notePanel.Controls.Add(this.glucoseLabel);
            this.notePanel.Controls.Add(this.phoneLabel);
            this.notePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.notePanel.Size = new System.Drawing.Size(780, 60);
            this.notePanel.Name = "notePanel";
            // 
            // reminderPanel
            // 
            this.reminderPanel.Controls.Add(this.oxygenBox);
            this.reminderPanel.Controls.Add(this.oxygenLabel);
            this.reminderPanel.Controls.Add(this.nameLabel);
            this.reminderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reminderPanel.Size = new System.Drawing.Size(780, 60);
            this.reminderPanel.Name = "reminderPanel";
            // 
            // alertPanel
            // 
            this.alertPanel.Controls.Add(this.respirationBox);
            this.alertPanel.Controls.Add(this.respirationLabel);
            this.alertPanel.Controls.Add(this.addressLabel);
            this.alertPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.alertPanel.Size = new System.Drawing.Size(780, 60);
            this.alertPanel.Name = "alertPanel";
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.temperatureBox);
            this.infoPanel.Controls.Add(this.temperatureLabel);
            this.infoPanel.Controls.Add(this.codeLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoPanel.Size = new System.Drawing.Size(780, 60);
            this.infoPanel.Name = "infoPanel";
            // 
            // warningPanel
            // 
            this.warningPanel.Controls.Add(this.nextVisitTextBox);
            this.warningPanel.Controls.Add(this.pictureBox);
            this.warningPanel.Controls.Add(this.emailLabel);
            this.warningPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.warningPanel.Size = new System.Drawing.Size(780, 60);
            this.warningPanel.Name = "warningPanel";
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.followUpBox);
            this.statusPanel.Controls.Add(this.remarksLabel);
            this.statusPanel.Controls.Add(this.priorityLabel);
            this.statusPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusPanel.Size = new System.Drawing.Size(780, 60);
            this.statusPanel.Name = "statusPanel";
            // 
            // commentPanel
            // 
            this.commentPanel.Controls.Add(this.painBox);
            this.commentPanel.Controls.Add(this.painLabel);
            this.commentPanel.Controls.Add(this.statusTextLabel);
            this.commentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.commentPanel.Size = new System.Drawing.Size(780, 60);
            this.commentPanel.Name = "commentPanel";
            // 
            // attachmentPanel
            // 
            this.attachmentPanel.Controls.Add(this.allergyBox);
            this.attachmentPanel.Controls.Add(this.allergyLabel);
            this.attachmentPanel.Controls.Add(this.insuranceLabel);
            this.attachmentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.attachmentPanel.Size = new System.Drawing.Size(780, 60);
            this.attachmentPanel.Name = "attachmentPanel";
            // 
            // imagePanel
            // 
            this.imagePanel.Controls.Add(this.medicationBox);
            this.imagePanel.Controls.Add(this.medicationLabel);
            this.imagePanel.Controls.Add(this.policyLabel);
            this.imagePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.imagePanel.Size = new System.Drawing.Size(780, 60);
            this.imagePanel.Name = "imagePanel";
            // 
            // scanPanel
            // 
            this.scanPanel.Controls.Add(this.diagnosisBox);
            this.scanPanel.Controls.Add(this.diagnosisLabel);
            this.scanPanel.Controls.Add(this.groupLabel);
            this.scanPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.scanPanel.Size = new System.Drawing.Size(780, 60);
            this.scanPanel.Name = "scanPanel";
            // 
            // documentPanel
            // 
            this.documentPanel.Controls.Add(this.smokingBox);
            this.documentPanel.Controls.Add(this.smokingLabel);
            this.documentPanel.Controls.Add(this.locationLabel);
            this.documentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.documentPanel.Size = new System.Drawing.Size(780, 60);
            this.documentPanel.Name = "documentPanel";
            // 
            // signaturePanel
            // 
            this.signaturePanel.Controls.Add(this.alcoholBox);
            this.signaturePanel.Controls.Add(this.alcoholLabel);
            this.signaturePanel.Controls.Add(this.roomLabel);
            this.signaturePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.signaturePanel.Size = new System.Drawing.Size(780, 60);
            this.signaturePanel.Name = "signaturePanel";
            // 
            // consentPanel
            // 
            this.consentPanel.Controls.Add(this.exerciseBox);
            this.consentPanel.Controls.Add(this.exerciseLabel);
            this.consentPanel.Controls.Add(this.bedLabel);
            this.consentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.consentPanel.Size = new System.Drawing.Size(780, 60);
            this.consentPanel.Name = "consentPanel";
            // 
            // reportPanel
            // 
            this.reportPanel.Controls.Add(this.followUpDateBox);
            this.reportPanel.Controls.Add(this.followUpDateLabel);
            this.reportPanel.Controls.Add(this.ageLabel);
            this.reportPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportPanel.Size = new System.Drawing.Size(780, 60);
            this.reportPanel.Name = "reportPanel";
            // 
            // printPanel
            // 
            this.printPanel.Controls.Add(this.procedureBox);
            this.printPanel.Controls.Add(this.procedureLabel);
            this.printPanel.Controls.Add(this.genderLabel);
            this.printPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.printPanel.Size = new System.Drawing.Size(780, 60);
            this.printPanel.Name = "printPanel";
            // 
            // exportPanel
            // 
            this.exportPanel.Controls.Add(this.referralBox);
            this.exportPanel.Controls.Add(this.referralLabel);
            this.exportPanel.Controls.Add(this.occupationLabel);
            this.exportPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportPanel.Size = new System.Drawing.Size(780, 60);
            this.exportPanel.Name = "exportPanel";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Click += new System.EventHandler(this.OnStoreCurrentVisitClick);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Name = "refreshMenuItem";
            this.refreshMenuItem.Click += new System.EventHandler(this.OnRefreshVisitsClick);
            // 
            // previousNextSplitButton
            // 
            this.previousNextSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previousResultItem,
            this.filterMenuItem});
            this.previousNextSplitButton.Name = "previousNextSplitButton";
            this.previousNextSplitButton.ButtonClick += new System.EventHandler(this.OnFindVisitClick);
            // 
            // previousResultItem
            // 
            this.previousResultItem.Name = "previousResultItem";
            this.previousResultItem.Click += new System.EventHandler(this.OnPreviousVisitClick);
            // 
            // filterMenuItem
            // 
            this.filterMenuItem.Name = "filterMenuItem";
            this.filterMenuItem.Click += new System.EventHandler(this.OnNextVisitClick);
            // 
            // groupMenuItem
            // 
            this.groupMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.separatorA,
            this.reportMenuItem});
            this.groupMenuItem.Name = "groupMenuItem";
            // 
            // separatorA
            // 
            this.separatorA.Name = "separatorA";
            // 
            // reportMenuItem
            // 
            this.reportMenuItem.Name = "reportMenuItem";
            this.reportMenuItem.Click += new System.EventHandler(this.OnReportClick);
            // 
            // separatorB
            // 
            this.separatorB.Name = "separatorB";
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.Click += new System.EventHandler(this.EditQuickMediaDirectories);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.CheckOnClick = true;
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.CheckedChanged += new System.EventHandler(this.OnSubstituteLinksChecked);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            // 
            // separatorC
            // 
            this.separatorC.Name = "separatorC";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            // 
            // undoButton
            // 
            this.undoButton.Name = "undoButton";
            this.undoButton.Click += new System.EventHandler(this.OnHideClick);
            // 
            // separatorD
            // 
            this.separatorD.Name = "separatorD";
            // 
            // separatorE
            // 
            this.separatorE.Name = "separatorE";
            // 
            // footerLabel
            // 
            this.footerLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerLabel.Visible = false;
            this.footerLabel.Name = "footerLabel";
            // 
            // nameColumn
            // 
            this.nameColumn.Name = "nameColumn";
            // 
            // valueColumn
            // 
            this.valueColumn.Name = "valueColumn";
            // 
            // detailSplitter
            // 
            this.detailSplitter.Panel1.Controls.Add(this.visitListView);
            this.detailSplitter.Panel1.Controls.Add(this.footerLabel);
            this.detailSplitter.Panel2.Controls.Add(this.splitContainer);
            this.detailSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailSplitter.Size = new System.Drawing.Size(800, 575);
            this.detailSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.detailSplitter.SplitterDistance = 120;
            this.detailSplitter.Name = "detailSplitter";
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            // 
            // sizeLabel
            // 
            this.sizeLabel.Name = "sizeLabel";
            // 
            // separatorF
            // 
            this.separatorF.Name = "separatorF";
            // 
            // separatorG
            // 
            this.separatorG.Name = "separatorG";
            // 
            // moreButton
            // 
            this.moreButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenuItem,
            this.saveMenuItem,
            this.refreshMenuItem,
            this.groupMenuItem,
            this.separatorB,
            this.settingsMenuItem,
            this.helpMenuItem,
            this.aboutMenuItem,
            this.separatorC,
            this.exitMenuItem,
            this.separatorV,
            this.editMenuItem,
            this.firstMenuItem,
            this.secondMenuItem,
            this.thirdMenuItem,
            this.fourthMenuItem,
            this.fifthMenuItem,
            this.separatorI,
            this.gridMenuItem,
            this.separatorW,
            this.listMenuItem,
            this.separatorX,
            this.dateMenuItem,
            this.separatorJ,
            this.previewMenuItem,
            this.menuInsertDosage,
            this.menuInsertText,
            this.separatorAB,
            this.attachmentMenuItem,
            this.separatorAG,
            this.emailMenuItem,
            this.mailMenuItem,
            this.archiveMenuItem,
            this.separatorAH,
            this.deleteAttachmentMenuItem});
            this.moreButton.Name = "moreButton";
            this.moreButton.DropDownOpening += new System.EventHandler(this.UpdateMenuState);
            // 
            // separatorH
            // 
            this.separatorH.Name = "separatorH";
            // 
            // firstMenuItem
            // 
            this.firstMenuItem.Name = "firstMenuItem";
            // 
            // secondMenuItem
            // 
            this.secondMenuItem.Name = "secondMenuItem";
            // 
            // thirdMenuItem
            // 
            this.thirdMenuItem.Name = "thirdMenuItem";
            // 
            // fourthMenuItem
            // 
            this.fourthMenuItem.Name = "fourthMenuItem";
            // 
            // fifthMenuItem
            // 
            this.fifthMenuItem.Name = "fifthMenuItem";
            // 
            // separatorI
            // 
            this.separatorI.Name = "separatorI";
            // 
            // separatorJ
            // 
            this.separatorJ.Name = "separatorJ";
            // 
            // secondaryToolStrip
            // 
            this.secondaryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstButton,
            this.secondButton,
            this.separatorK,
            this.thirdButton,
            this.separatorL,
            this.fourthButton,
            this.separatorM,
            this.versionLabel});
            this.secondaryToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondaryToolStrip.Name = "secondaryToolStrip";
            // 
            // firstButton
            // 
            this.firstButton.Name = "firstButton";
            // 
            // secondButton
            // 
            this.secondButton.Name = "secondButton";
            // 
            // separatorK
            // 
            this.separatorK.Name = "separatorK";
            // 
            // thirdButton
            // 
            this.thirdButton.Name = "thirdButton";
            // 
            // separatorL
            // 
            this.separatorL.Name = "separatorL";
            // 
            // fourthButton
            // 
            this.fourthButton.Name = "fourthButton";
            // 
            // separatorM
            // 
            this.separatorM.Name = "separatorM";
            // 
            // versionLabel
            // 
            this.versionLabel.Name = "versionLabel";
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstFilterButton,
            this.secondFilterButton,
            this.separatorN,
            this.thirdFilterButton,
            this.fourthFilterButton,
            this.separatorO,
            this.filterLabel,
            this.separatorP});
            this.filterToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterToolStrip.Name = "filterToolStrip";
            // 
            // firstFilterButton
            // 
            this.firstFilterButton.Name = "firstFilterButton";
            // 
            // secondFilterButton
            // 
            this.secondFilterButton.Name = "secondFilterButton";
            // 
            // separatorN
            // 
            this.separatorN.Name = "separatorN";
            // 
            // thirdFilterButton
            // 
            this.thirdFilterButton.Name = "thirdFilterButton";
            // 
            // fourthFilterButton
            // 
            this.fourthFilterButton.Name = "fourthFilterButton";
            // 
            // separatorO
            // 
            this.separatorO.Name = "separatorO";
            // 
            // filterLabel
            // 
            this.filterLabel.Name = "filterLabel";
            // 
            // separatorP
            // 
            this.separatorP.Name = "separatorP";
            // 
            // navToolStrip
            // 
            this.navToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backButton,
            this.forwardButton,
            this.homeButton,
            this.separatorQ,
            this.pageLabel,
            this.separatorR});
            this.navToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navToolStrip.Name = "navToolStrip";
            // 
            // backButton
            // 
            this.backButton.Name = "backButton";
            this.backButton.Click += new System.EventHandler(this.OnPreviousClick);
            // 
            // forwardButton
            // 
            this.forwardButton.Name = "forwardButton";
            this.forwardButton.Click += new System.EventHandler(this.OnNextClick);
            // 
            // homeButton
            // 
            this.homeButton.Name = "homeButton";
            // 
            // separatorQ
            // 
            this.separatorQ.Name = "separatorQ";
            // 
            // pageLabel
            // 
            this.pageLabel.Name = "pageLabel";
            // 
            // separatorR
            // 
            this.separatorR.Name = "separatorR";
            // 
            // bottomToolStrip
            // 
            this.bottomToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstBottomButton,
            this.secondBottomButton,
            this.separatorS,
            this.thirdBottomButton,
            this.fourthBottomButton,
            this.separatorT,
            this.bottomLabel,
            this.separatorU});
            this.bottomToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomToolStrip.Name = "bottomToolStrip";
            // 
            // firstBottomButton
            // 
            this.firstBottomButton.Name = "firstBottomButton";
            // 
            // secondBottomButton
            // 
            this.secondBottomButton.Name = "secondBottomButton";
            // 
            // separatorS
            // 
            this.separatorS.Name = "separatorS";
            // 
            // thirdBottomButton
            // 
            this.thirdBottomButton.Name = "thirdBottomButton";
            // 
            // fourthBottomButton
            // 
            this.fourthBottomButton.Name = "fourthBottomButton";
            // 
            // separatorT
            // 
            this.separatorT.Name = "separatorT";
            // 
            // bottomLabel
            // 
            this.bottomLabel.Name = "bottomLabel";
            // 
            // separatorU
            // 
            this.separatorU.Name = "separatorU";
            // 
            // separatorV
            // 
            this.separatorV.Name = "separatorV";
            // 
            // gridMenuItem
            // 
            this.gridMenuItem.Name = "gridMenuItem";
            // 
            // separatorW
            // 
            this.separatorW.Name = "separatorW";
            // 
            // listMenuItem
            // 
            this.listMenuItem.Name = "listMenuItem";
            // 
            // statusColumn
            // 
            this.statusColumn.Name = "statusColumn";
            // 
            // dateMenuItem
            // 
            this.dateMenuItem.Name = "dateMenuItem";
            // 
            // separatorX
            // 
            this.separatorX.Name = "separatorX";
            // 
            // separatorY
            // 
            this.separatorY.Name = "separatorY";
            // 
            // separatorZ
            // 
            this.separatorZ.Name = "separatorZ";
            // 
            // separatorAA
            // 
            this.separatorAA.Name = "separatorAA";
            // 
            // previewMenuItem
            // 
            this.previewMenuItem.Name = "previewMenuItem";
            // 
            // separatorAB
            // 
            this.separatorAB.Name = "separatorAB";
            // 
            // menuInsertDosage
            // 
            this.menuInsertDosage.Name = "menuInsertDosage";
            this.menuInsertDosage.Click += new System.EventHandler(this.OnInsertDrugClick);
            // 
            // menuInsertText
            // 
            this.menuInsertText.Name = "menuInsertText";
            this.menuInsertText.Click += new System.EventHandler(this.OnInsertWarehouseClick);
            // 
            // attachmentsTab
            // 
            this.attachmentsTab.Controls.Add(this.flowPanel);
            this.attachmentsTab.Controls.Add(this.attachmentToolStrip);
            this.attachmentsTab.UseVisualStyleBackColor = true;
            this.attachmentsTab.Name = "attachmentsTab";
            // 
            // flowPanel
            // 
            this.flowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanel.AutoScroll = true;
            this.flowPanel.Name = "flowPanel";
            // 
            // attachmentToolStrip
            // 
            this.attachmentToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAttachmentButton,
            this.removeAttachmentButton,
            this.separatorAC,
            this.openAttachmentButton,
            this.saveAttachmentButton,
            this.separatorAD,
            this.attachmentCountLabel,
            this.separatorAE});
            this.attachmentToolStrip.Name = "attachmentToolStrip";
            // 
            // addAttachmentButton
            // 
            this.addAttachmentButton.Name = "addAttachmentButton";
            this.addAttachmentButton.Click += new System.EventHandler(this.OnValidateClick);
            // 
            // removeAttachmentButton
            // 
            this.removeAttachmentButton.Name = "removeAttachmentButton";
            // 
            // separatorAC
            // 
            this.separatorAC.Name = "separatorAC";
            // 
            // openAttachmentButton
            // 
            this.openAttachmentButton.Name = "openAttachmentButton";
            // 
            // saveAttachmentButton
            // 
            this.saveAttachmentButton.Name = "saveAttachmentButton";
            // 
            // separatorAD
            // 
            this.separatorAD.Name = "separatorAD";
            // 
            // attachmentCountLabel
            // 
            this.attachmentCountLabel.Name = "attachmentCountLabel";
            // 
            // separatorAE
            // 
            this.separatorAE.Name = "separatorAE";
            // 
            // attachmentMenuItem
            // 
            this.attachmentMenuItem.Name = "attachmentMenuItem";
            // 
            // separatorAF
            // 
            this.separatorAF.Name = "separatorAF";
            // 
            // separatorAG
            // 
            this.separatorAG.Name = "separatorAG";
            // 
            // emailMenuItem
            // 
            this.emailMenuItem.Name = "emailMenuItem";
            this.emailMenuItem.Click += new System.EventHandler(this.SendCurrentVisitByEmail);
            // 
            // faxMenuItem
            // 
            this.faxMenuItem.Name = "faxMenuItem";
            this.faxMenuItem.Click += new System.EventHandler(this.SendSelectedVisitByEmail);
            // 
            // mailMenuItem
            // 
            this.mailMenuItem.Name = "mailMenuItem";
            this.mailMenuItem.Click += new System.EventHandler(this.SendMediaByEmail);
            // 
            // archiveMenuItem
            // 
            this.archiveMenuItem.Name = "archiveMenuItem";
            // 
            // separatorAH
            // 
            this.separatorAH.Name = "separatorAH";
            // 
            // deleteAttachmentMenuItem
            // 
            this.deleteAttachmentMenuItem.Name = "deleteAttachmentMenuItem";
            // 
            // MedicalVisitControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.toolPanel);
            this.Name = "MedicalVisitControl";
            this.Size = new System.Drawing.Size(800, 600);
            this.attachmentToolStrip.ResumeLayout(false);
            this.attachmentToolStrip.PerformLayout();
            this.attachmentsTab.ResumeLayout(false);
            this.bottomToolStrip.ResumeLayout(false);
            this.bottomToolStrip.PerformLayout();
            this.navToolStrip.ResumeLayout(false);
            this.navToolStrip.PerformLayout();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.secondaryToolStrip.ResumeLayout(false);
            this.secondaryToolStrip.PerformLayout();
            this.detailSplitter.Panel1.ResumeLayout(false);
            this.detailSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailSplitter)).EndInit();
            this.detailSplitter.ResumeLayout(false);
            this.exportPanel.ResumeLayout(false);
            this.printPanel.ResumeLayout(false);
            this.reportPanel.ResumeLayout(false);
            this.consentPanel.ResumeLayout(false);
            this.signaturePanel.ResumeLayout(false);
            this.documentPanel.ResumeLayout(false);
            this.scanPanel.ResumeLayout(false);
            this.imagePanel.ResumeLayout(false);
            this.attachmentPanel.ResumeLayout(false);
            this.commentPanel.ResumeLayout(false);
            this.statusPanel.ResumeLayout(false);
            this.warningPanel.ResumeLayout(false);
            this.infoPanel.ResumeLayout(false);
            this.alertPanel.ResumeLayout(false);
            this.reminderPanel.ResumeLayout(false);
            this.notePanel.ResumeLayout(false);
            this.agendaPanel.ResumeLayout(false);
            this.yearPanel.ResumeLayout(false);
            this.monthPanel.ResumeLayout(false);
            this.weekPanel.ResumeLayout(false);
            this.dayPanel.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.filterPanel.ResumeLayout(false);
            this.treatmentGroup.ResumeLayout(false);
            this.diagnosisGroup.ResumeLayout(false);
            this.vitalsGroup.ResumeLayout(false);
            this.detailPanel.ResumeLayout(false);
            this.summaryPanel.ResumeLayout(false);
            this.sidebarPanel.ResumeLayout(false);
            this.bodyPanel.ResumeLayout(false);
            this.footerPanel.ResumeLayout(false);
            this.rightPanel.ResumeLayout(false);
            this.historyTab.ResumeLayout(false);
            this.sectionTab3.ResumeLayout(false);
            this.documentsTab.ResumeLayout(false);
            this.imagesTab.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.letterTab.ResumeLayout(false);
            this.diagnosisTab.ResumeLayout(false);
            this.notesTab.ResumeLayout(false);
            this.mainTabs.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
