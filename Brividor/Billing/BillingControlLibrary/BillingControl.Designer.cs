namespace Brividor.Billing.BillingControlLibrary {
  public partial class BillingControl: System.Windows.Forms.UserControl {
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillingControl));
      this.toolStrip = new System.Windows.Forms.ToolStrip();
      this.newBillButton = new System.Windows.Forms.ToolStripButton();
      this.refreshNotesButton = new System.Windows.Forms.ToolStripButton();
      this.reprintButton = new System.Windows.Forms.ToolStripButton();
      this.layoutDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
      this.layoutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.layoutSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.idRefMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showHeadingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.pdfMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.saveToolButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.refreshButton = new System.Windows.Forms.ToolStripButton();
      this.cancelButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.savedSearchesButton = new System.Windows.Forms.ToolStripSplitButton();
      this.sendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportSplitButton = new System.Windows.Forms.ToolStripSplitButton();
      this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.newItemButton = new System.Windows.Forms.ToolStripButton();
      this.deleteButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.printButton = new System.Windows.Forms.ToolStripButton();
      this.printSplitButton = new System.Windows.Forms.ToolStripSplitButton();
      this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.printSplitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.headerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.footerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.printPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator14 = new System.Windows.Forms.ToolStripSeparator();
      this.csvMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.emailButton = new System.Windows.Forms.ToolStripButton();
      this.toolbarSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.moreSplitButton = new System.Windows.Forms.ToolStripSplitButton();
      this.moreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator15 = new System.Windows.Forms.ToolStripSeparator();
      this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.duplicateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.voidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.creditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.reverseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showBillHeadingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showBillFooterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.showEndNotesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.optionsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
      this.defaultOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.printSetupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolbarSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.helpButton = new System.Windows.Forms.ToolStripButton();
      this.recapButton = new System.Windows.Forms.ToolStripButton();
      this.billNumberingButton = new System.Windows.Forms.ToolStripDropDownButton();
      this.billTabs = new System.Windows.Forms.TabControl();
      this.billTabPage = new System.Windows.Forms.TabPage();
      this.backgroundPanel = new System.Windows.Forms.Panel();
      this.idRefButton = new System.Windows.Forms.Button();
      this.applyButton = new System.Windows.Forms.Button();
      this.actionPanel = new System.Windows.Forms.Panel();
      this.advancePaymentCheckBox = new System.Windows.Forms.CheckBox();
      this.paidCheckBox = new System.Windows.Forms.CheckBox();
      this.cashGroup = new System.Windows.Forms.GroupBox();
      this.buttonFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.paymentMethodCombo = new System.Windows.Forms.ComboBox();
      this.noteLabel = new System.Windows.Forms.Label();
      this.paymentCodeTextBox = new System.Windows.Forms.TextBox();
      this.closeButton = new System.Windows.Forms.Button();
      this.searchButton = new System.Windows.Forms.Button();
      this.rightPanel = new System.Windows.Forms.Panel();
      this.itemsTable = new Brividor.DorriVio.DoubleBufferedTableLayoutPanel(this.components);
      this.billLayoutPanel = new Brividor.DorriVio.DoubleBufferedTableLayoutPanel(this.components);
      this.dateLabel = new System.Windows.Forms.Label();
      this.footerTable = new Brividor.DorriVio.DoubleBufferedTableLayoutPanel(this.components);
      this.patientLabel = new System.Windows.Forms.Label();
      this.searchTextBox = new System.Windows.Forms.TextBox();
      this.notesHeading = new Brividor.RichEditorControls.PageHeading();
      this.footerHeading = new Brividor.RichEditorControls.PageHeading();
      this.amountLabel = new System.Windows.Forms.Label();
      this.clientPanel = new System.Windows.Forms.Panel();
      this.infoPanel = new System.Windows.Forms.Panel();
      this.labelPanel = new System.Windows.Forms.Panel();
      this.totalLabel = new System.Windows.Forms.Label();
      this.detailsHeading = new Brividor.RichEditorControls.PageHeading();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.toolStrip.SuspendLayout();
      this.billTabs.SuspendLayout();
      this.billTabPage.SuspendLayout();
      this.backgroundPanel.SuspendLayout();
      this.actionPanel.SuspendLayout();
      this.cashGroup.SuspendLayout();
      this.buttonFlowPanel.SuspendLayout();
      this.rightPanel.SuspendLayout();
      this.billLayoutPanel.SuspendLayout();
      this.footerTable.SuspendLayout();
      this.clientPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newBillButton,
            this.refreshNotesButton,
            this.reprintButton,
            this.layoutDropDownButton,
            this.saveToolButton,
            this.toolbarSeparator1,
            this.refreshButton,
            this.cancelButton,
            this.toolbarSeparator7,
            this.savedSearchesButton,
            this.exportSplitButton,
            this.toolbarSeparator6,
            this.newItemButton,
            this.deleteButton,
            this.toolbarSeparator2,
            this.printButton,
            this.printSplitButton,
            this.emailButton,
            this.toolbarSeparator4,
            this.moreSplitButton,
            this.toolbarSeparator3,
            this.optionsDropDownButton,
            this.toolbarSeparator5,
            this.helpButton,
            this.recapButton,
            this.billNumberingButton});
      this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
      resources.ApplyResources(this.toolStrip, "toolStrip1");
      this.toolStrip.Name = "toolStrip1";
      // 
      // newBillButton
      // 
      this.newBillButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.newBillButton.Image = global::BillPrinting.ImageResources.ayernewlayer;
      resources.ApplyResources(this.newBillButton, "infoButton");
      this.newBillButton.Name = "infoButton";
      this.newBillButton.Click += new System.EventHandler(this.OnNewBillClicked);
      // 
      // refreshNotesButton
      // 
      this.refreshNotesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.refreshNotesButton.Image = global::BillPrinting.ImageResources.calendar1;
      resources.ApplyResources(this.refreshNotesButton, "datetimeButton");
      this.refreshNotesButton.Name = "datetimeButton";
      this.refreshNotesButton.Click += new System.EventHandler(this.OnNewBillByDateClicked);
      // 
      // reprintButton
      // 
      this.reprintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.reprintButton.Image = global::BillPrinting.ImageResources.number;
      resources.ApplyResources(this.reprintButton, "billNumberButton");
      this.reprintButton.Name = "billNumberButton";
      this.reprintButton.Click += new System.EventHandler(this.CreateNumberedBill);
      // 
      // layoutDropDownButton
      // 
      this.layoutDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.layoutDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.layoutMenuItem,
            this.layoutSettingsMenuItem,
            this.toolbarSeparator11,
            this.idRefMenuItem,
            this.showHeadingMenuItem,
            this.helpMenuItem,
            this.toolbarSeparator13,
            this.pdfMenuItem});
      this.layoutDropDownButton.Image = global::BillPrinting.ImageResources.document_add;
      resources.ApplyResources(this.layoutDropDownButton, "addSpecialButton");
      this.layoutDropDownButton.Name = "addSpecialButton";
      // 
      // layoutMenuItem
      // 
      this.layoutMenuItem.Image = global::BillPrinting.ImageResources.undo1;
      this.layoutMenuItem.Name = "addDiscountToolStripMenuItem";
      resources.ApplyResources(this.layoutMenuItem, "addDiscountToolStripMenuItem");
      this.layoutMenuItem.Click += new System.EventHandler(this.CreateProgressiveBill);
      // 
      // layoutSettingsMenuItem
      // 
      this.layoutSettingsMenuItem.Image = global::BillPrinting.ImageResources.information2;
      this.layoutSettingsMenuItem.Name = "addPayExternalToolStripMenuItem";
      resources.ApplyResources(this.layoutSettingsMenuItem, "addPayExternalToolStripMenuItem");
      this.layoutSettingsMenuItem.Click += new System.EventHandler(this.CreateBillTypeTwo);
      // 
      // toolbarSeparator11
      // 
      this.toolbarSeparator11.Name = "toolStripSeparator5";
      resources.ApplyResources(this.toolbarSeparator11, "toolStripSeparator5");
      // 
      // idRefMenuItem
      // 
      this.idRefMenuItem.Image = global::BillPrinting.ImageResources.link;
      this.idRefMenuItem.Name = "addLinkedBillToolStripMenuItem";
      resources.ApplyResources(this.idRefMenuItem, "addLinkedBillToolStripMenuItem");
      this.idRefMenuItem.Click += new System.EventHandler(this.ToggleBillIdRef);
      // 
      // showHeadingMenuItem
      // 
      this.showHeadingMenuItem.Image = global::BillPrinting.ImageResources.document_info;
      this.showHeadingMenuItem.Name = "addAuditoryToolStripMenuItem";
      resources.ApplyResources(this.showHeadingMenuItem, "addAuditoryToolStripMenuItem");
      this.showHeadingMenuItem.Click += new System.EventHandler(this.ValidateCurrentBill);
      // 
      // helpMenuItem
      // 
      this.helpMenuItem.Image = global::BillPrinting.ImageResources.undo1;
      this.helpMenuItem.Name = "addPaymentToolStripMenuItem";
      resources.ApplyResources(this.helpMenuItem, "addPaymentToolStripMenuItem");
      this.helpMenuItem.Click += new System.EventHandler(this.CheckBillPrintable);
      // 
      // toolbarSeparator13
      // 
      this.toolbarSeparator13.Name = "toolStripSeparator12";
      resources.ApplyResources(this.toolbarSeparator13, "toolStripSeparator12");
      // 
      // pdfMenuItem
      // 
      this.pdfMenuItem.Name = "addSignatureDateToolStripMenuItem";
      resources.ApplyResources(this.pdfMenuItem, "addSignatureDateToolStripMenuItem");
      this.pdfMenuItem.Click += new System.EventHandler(this.BrowseImportFolder);
      // 
      // saveToolButton
      // 
      this.saveToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.saveToolButton.Image = global::BillPrinting.ImageResources.delete2;
      this.saveToolButton.Name = "suppressButton";
      resources.ApplyResources(this.saveToolButton, "suppressButton");
      this.saveToolButton.Click += new System.EventHandler(this.OnBillsReloadClicked);
      // 
      // toolbarSeparator1
      // 
      this.toolbarSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolbarSeparator1, "toolStripSeparator1");
      // 
      // refreshButton
      // 
      this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.refreshButton.Image = global::BillPrinting.BillingStrings.refresh;
      resources.ApplyResources(this.refreshButton, "refreshButton");
      this.refreshButton.Name = "refreshButton";
      this.refreshButton.Click += new System.EventHandler(this.ReloadAll);
      // 
      // cancelButton
      // 
      this.cancelButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.cancelButton.Image = global::BillPrinting.BillingStrings.disk_blue;
      resources.ApplyResources(this.cancelButton, "saveButton");
      this.cancelButton.Name = "saveButton";
      this.cancelButton.Click += new System.EventHandler(this.StoreCurrentBill);
      // 
      // toolbarSeparator7
      // 
      this.toolbarSeparator7.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolbarSeparator7, "toolStripSeparator2");
      // 
      // savedSearchesButton
      // 
      this.savedSearchesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.savedSearchesButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendMenuItem});
      this.savedSearchesButton.Image = global::BillPrinting.ImageResources.search;
      resources.ApplyResources(this.savedSearchesButton, "searchButton");
      this.savedSearchesButton.Name = "searchButton";
      this.savedSearchesButton.ButtonClick += new System.EventHandler(this.ClearCurrentSelection);
      // 
      // sendMenuItem
      // 
      this.sendMenuItem.Image = global::BillPrinting.ImageResources.reload;
      this.sendMenuItem.Name = "reloadToolStripMenuItem";
      resources.ApplyResources(this.sendMenuItem, "reloadToolStripMenuItem");
      this.sendMenuItem.Click += new System.EventHandler(this.OnCurrentSearchClick);
      // 
      // exportSplitButton
      // 
      this.exportSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.exportSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMenuItem});
      resources.ApplyResources(this.exportSplitButton, "toolStripSplitButton1");
      this.exportSplitButton.Name = "toolStripSplitButton1";
      this.exportSplitButton.ButtonClick += new System.EventHandler(this.ShowFoundBills);
      // 
      // exportMenuItem
      // 
      this.exportMenuItem.Name = "suggestedCostToolStripMenuItem";
      resources.ApplyResources(this.exportMenuItem, "suggestedCostToolStripMenuItem");
      this.exportMenuItem.Click += new System.EventHandler(this.ShowBillsFoundDialog);
      // 
      // toolbarSeparator6
      // 
      this.toolbarSeparator6.Name = "toolStripSeparator3";
      resources.ApplyResources(this.toolbarSeparator6, "toolStripSeparator3");
      // 
      // newItemButton
      // 
      this.newItemButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.newItemButton, "toolStripButton3");
      this.newItemButton.Name = "toolStripButton3";
      this.newItemButton.Click += new System.EventHandler(this.OnCloseCurrentBillClicked);
      // 
      // deleteButton
      // 
      this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      resources.ApplyResources(this.deleteButton, "toolStripButton2");
      this.deleteButton.Name = "toolStripButton2";
      this.deleteButton.Click += new System.EventHandler(this.OnCloseAllBillsClicked);
      // 
      // toolbarSeparator2
      // 
      this.toolbarSeparator2.Name = "toolStripSeparator4";
      resources.ApplyResources(this.toolbarSeparator2, "toolStripSeparator4");
      // 
      // printButton
      // 
      this.printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.printButton.Image = global::BillPrinting.BillingStrings.PrintPreview2;
      resources.ApplyResources(this.printButton, "printPreviewButton");
      this.printButton.Name = "printPreviewButton";
      this.printButton.Click += new System.EventHandler(this.OnPrintPreviewClicked);
      // 
      // printSplitButton
      // 
      this.printSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.printSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterMenuItem,
            this.showAllMenuItem,
            this.sortMenuItem,
            this.toolbarSeparator8,
            this.printSplitMenuItem,
            this.toolbarSeparator10,
            this.headerMenuItem,
            this.footerMenuItem,
            this.toolbarSeparator12,
            this.printPreviewMenuItem,
            this.toolbarSeparator14,
            this.csvMenuItem});
      this.printSplitButton.Image = global::BillPrinting.BillingStrings.print2;
      resources.ApplyResources(this.printSplitButton, "printButton");
      this.printSplitButton.Name = "printButton";
      this.printSplitButton.ButtonClick += new System.EventHandler(this.OnPrintAndExportClicked);
      // 
      // filterMenuItem
      // 
      this.filterMenuItem.Name = "printNormalToolStripMenuItem";
      resources.ApplyResources(this.filterMenuItem, "printNormalToolStripMenuItem");
      this.filterMenuItem.Click += new System.EventHandler(this.PrintCurrentBill);
      // 
      // showAllMenuItem
      // 
      this.showAllMenuItem.Name = "printNoTaxToolStripMenuItem";
      resources.ApplyResources(this.showAllMenuItem, "printNoTaxToolStripMenuItem");
      this.showAllMenuItem.Click += new System.EventHandler(this.PrintCurrentBillSecondMode);
      // 
      // sortMenuItem
      // 
      this.sortMenuItem.Name = "printDebtorToolStripMenuItem";
      resources.ApplyResources(this.sortMenuItem, "printDebtorToolStripMenuItem");
      this.sortMenuItem.Click += new System.EventHandler(this.PrintCurrentBillThirdMode);
      // 
      // toolbarSeparator8
      // 
      this.toolbarSeparator8.Name = "toolStripSeparator13";
      resources.ApplyResources(this.toolbarSeparator8, "toolStripSeparator13");
      // 
      // printSplitMenuItem
      // 
      this.printSplitMenuItem.Name = "printingToolStripMenuItem";
      resources.ApplyResources(this.printSplitMenuItem, "printingToolStripMenuItem");
      this.printSplitMenuItem.Click += new System.EventHandler(this.PrintAllBillTabs);
      // 
      // toolbarSeparator10
      // 
      this.toolbarSeparator10.Name = "toolStripSeparator8";
      resources.ApplyResources(this.toolbarSeparator10, "toolStripSeparator8");
      // 
      // headerMenuItem
      // 
      this.headerMenuItem.Name = "emailToPatientToolStripMenuItem";
      resources.ApplyResources(this.headerMenuItem, "emailToPatientToolStripMenuItem");
      this.headerMenuItem.Click += new System.EventHandler(this.PrintCurrentBillToFile);
      // 
      // footerMenuItem
      // 
      this.footerMenuItem.Name = "emailToAccountingToolStripMenuItem";
      resources.ApplyResources(this.footerMenuItem, "emailToAccountingToolStripMenuItem");
      this.footerMenuItem.Click += new System.EventHandler(this.EmailCurrentBill);
      // 
      // toolbarSeparator12
      // 
      this.toolbarSeparator12.Name = "toolStripSeparator9";
      resources.ApplyResources(this.toolbarSeparator12, "toolStripSeparator9");
      // 
      // printPreviewMenuItem
      // 
      this.printPreviewMenuItem.Name = "compareBillsToolStripMenuItem";
      resources.ApplyResources(this.printPreviewMenuItem, "compareBillsToolStripMenuItem");
      this.printPreviewMenuItem.Click += new System.EventHandler(this.PrintAllBillsToPdf);
      // 
      // toolbarSeparator14
      // 
      this.toolbarSeparator14.Name = "toolStripSeparator10";
      resources.ApplyResources(this.toolbarSeparator14, "toolStripSeparator10");
      // 
      // csvMenuItem
      // 
      this.csvMenuItem.Name = "simulateLaserPrintToolStripMenuItem";
      resources.ApplyResources(this.csvMenuItem, "simulateLaserPrintToolStripMenuItem");
      this.csvMenuItem.Click += new System.EventHandler(this.OnExportElectronicBillClicked);
      // 
      // emailButton
      // 
      this.emailButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.emailButton.Image = global::BillPrinting.ImageResources.pageSetup;
      resources.ApplyResources(this.emailButton, "printSetupButton");
      this.emailButton.Name = "printSetupButton";
      this.emailButton.Click += new System.EventHandler(this.OnPrintClicked);
      // 
      // toolbarSeparator4
      // 
      this.toolbarSeparator4.Name = "toolStripSeparator11";
      resources.ApplyResources(this.toolbarSeparator4, "toolStripSeparator11");
      // 
      // moreSplitButton
      // 
      this.moreSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moreMenuItem,
            this.toolbarSeparator15,
            this.deleteMenuItem,
            this.reverseMenuItem});
      this.moreSplitButton.Image = global::BillPrinting.ImageResources.document;
      resources.ApplyResources(this.moreSplitButton, "attachmentsButton");
      this.moreSplitButton.Name = "attachmentsButton";
      this.moreSplitButton.ButtonClick += new System.EventHandler(this.OnEditBillClicked);
      // 
      // moreMenuItem
      // 
      this.moreMenuItem.Image = global::BillPrinting.ImageResources.datetime;
      this.moreMenuItem.Name = "addArrivalDateToolStripMenuItem";
      resources.ApplyResources(this.moreMenuItem, "addArrivalDateToolStripMenuItem");
      this.moreMenuItem.Click += new System.EventHandler(this.OnBillIdRequested);
      // 
      // toolbarSeparator15
      // 
      this.toolbarSeparator15.Name = "toolStripSeparator6";
      resources.ApplyResources(this.toolbarSeparator15, "toolStripSeparator6");
      // 
      // deleteMenuItem
      // 
      this.deleteMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicateMenuItem,
            this.voidMenuItem,
            this.creditMenuItem});
      this.deleteMenuItem.Image = global::BillPrinting.ImageResources.text_rich_colored_small;
      this.deleteMenuItem.Name = "uploadDocumentToolStripMenuItem";
      resources.ApplyResources(this.deleteMenuItem, "uploadDocumentToolStripMenuItem");
      // 
      // duplicateMenuItem
      // 
      this.duplicateMenuItem.Image = global::BillPrinting.ImageResources.text_rich_colored_small;
      this.duplicateMenuItem.Name = "scannedDocumentToolStripMenuItem";
      resources.ApplyResources(this.duplicateMenuItem, "scannedDocumentToolStripMenuItem");
      this.duplicateMenuItem.Click += new System.EventHandler(this.OnDetailsHeadingPopped);
      // 
      // voidMenuItem
      // 
      this.voidMenuItem.Image = global::BillPrinting.ImageResources.text_rich_colored_small;
      this.voidMenuItem.Name = "attachmentDocumentToolStripMenuItem";
      resources.ApplyResources(this.voidMenuItem, "attachmentDocumentToolStripMenuItem");
      this.voidMenuItem.Click += new System.EventHandler(this.OnFooterHeadingPopped);
      // 
      // creditMenuItem
      // 
      this.creditMenuItem.Image = global::BillPrinting.ImageResources.text_rich_colored_small;
      this.creditMenuItem.Name = "attachmentImageToolStripMenuItem";
      resources.ApplyResources(this.creditMenuItem, "attachmentImageToolStripMenuItem");
      this.creditMenuItem.Click += new System.EventHandler(this.OnNotesHeadingPopped);
      // 
      // reverseMenuItem
      // 
      this.reverseMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showBillHeadingMenuItem,
            this.showBillFooterMenuItem,
            this.showEndNotesMenuItem});
      this.reverseMenuItem.Image = global::BillPrinting.ImageResources.PrintPreview;
      this.reverseMenuItem.Name = "viewInternalAttachedDocumentsToolStripMenuItem";
      resources.ApplyResources(this.reverseMenuItem, "viewInternalAttachedDocumentsToolStripMenuItem");
      // 
      // showBillHeadingMenuItem
      // 
      this.showBillHeadingMenuItem.Image = global::BillPrinting.ImageResources.PrintPreview;
      this.showBillHeadingMenuItem.Name = "scannedDocumentsToolStripMenuItem";
      resources.ApplyResources(this.showBillHeadingMenuItem, "scannedDocumentsToolStripMenuItem");
      this.showBillHeadingMenuItem.Click += new System.EventHandler(this.ToggleBillHeading);
      // 
      // showBillFooterMenuItem
      // 
      this.showBillFooterMenuItem.Image = global::BillPrinting.ImageResources.PrintPreview;
      this.showBillFooterMenuItem.Name = "attachmentDocumentsToolStripMenuItem";
      resources.ApplyResources(this.showBillFooterMenuItem, "attachmentDocumentsToolStripMenuItem");
      this.showBillFooterMenuItem.Click += new System.EventHandler(this.ToggleBillFooter);
      // 
      // showEndNotesMenuItem
      // 
      this.showEndNotesMenuItem.Image = global::BillPrinting.ImageResources.PrintPreview;
      this.showEndNotesMenuItem.Name = "attachmentImagesToolStripMenuItem";
      resources.ApplyResources(this.showEndNotesMenuItem, "attachmentImagesToolStripMenuItem");
      this.showEndNotesMenuItem.Click += new System.EventHandler(this.ToggleEndNotes);
      // 
      // toolbarSeparator3
      // 
      this.toolbarSeparator3.Name = "toolStripSeparator14";
      resources.ApplyResources(this.toolbarSeparator3, "toolStripSeparator14");
      // 
      // optionsDropDownButton
      // 
      this.optionsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultOptionsMenuItem,
            this.toolbarSeparator9,
            this.printSetupMenuItem});
      this.optionsDropDownButton.Image = global::BillPrinting.BillingStrings.percent;
      resources.ApplyResources(this.optionsDropDownButton, "taxButton");
      this.optionsDropDownButton.Name = "taxButton";
      // 
      // defaultOptionsMenuItem
      // 
      this.defaultOptionsMenuItem.Image = global::BillPrinting.ImageResources.box;
      this.defaultOptionsMenuItem.Name = "noTaxToolStripMenuItem";
      resources.ApplyResources(this.defaultOptionsMenuItem, "noTaxToolStripMenuItem");
      // 
      // toolbarSeparator9
      // 
      this.toolbarSeparator9.Name = "toolStripSeparator7";
      resources.ApplyResources(this.toolbarSeparator9, "toolStripSeparator7");
      // 
      // printSetupMenuItem
      // 
      resources.ApplyResources(this.printSetupMenuItem, "manualInputOfTaxesToolStripMenuItem");
      this.printSetupMenuItem.Image = global::BillPrinting.BillingStrings.pencil2;
      this.printSetupMenuItem.Name = "manualInputOfTaxesToolStripMenuItem";
      // 
      // toolbarSeparator5
      // 
      this.toolbarSeparator5.Name = "toolStripSeparator16";
      resources.ApplyResources(this.toolbarSeparator5, "toolStripSeparator16");
      // 
      // helpButton
      // 
      this.helpButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.helpButton.Image = global::BillPrinting.ImageResources.user1;
      resources.ApplyResources(this.helpButton, "contactsButton");
      this.helpButton.Name = "contactsButton";
      this.helpButton.Click += new System.EventHandler(this.LoadPatientForBill);
      // 
      // recapButton
      // 
      this.recapButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.recapButton.Image = global::BillPrinting.BillingStrings.moneybag_euro;
      resources.ApplyResources(this.recapButton, "euroButton");
      this.recapButton.Name = "euroButton";
      this.recapButton.Click += new System.EventHandler(this.ShowBillingRecap);
      // 
      // billNumberingButton
      // 
      this.billNumberingButton.Image = global::BillPrinting.ImageResources.currency_euro;
      resources.ApplyResources(this.billNumberingButton, "currencyButton");
      this.billNumberingButton.Name = "currencyButton";
      // 
      // billTabs
      // 
      this.billTabs.Controls.Add(this.billTabPage);
      resources.ApplyResources(this.billTabs, "billsTabControl");
      this.billTabs.Name = "billsTabControl";
      this.billTabs.SelectedIndex = 0;
      this.billTabs.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnBillTabSelected);
      this.billTabs.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnBillTabSelecting);
      // 
      // billTabPage
      // 
      resources.ApplyResources(this.billTabPage, "newBillsTabPage");
      this.billTabPage.Controls.Add(this.backgroundPanel);
      this.billTabPage.Name = "newBillsTabPage";
      this.billTabPage.UseVisualStyleBackColor = true;
      // 
      // backgroundPanel
      // 
      this.backgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.backgroundPanel.Controls.Add(this.idRefButton);
      this.backgroundPanel.Controls.Add(this.applyButton);
      this.backgroundPanel.Controls.Add(this.actionPanel);
      this.backgroundPanel.Controls.Add(this.cashGroup);
      this.backgroundPanel.Controls.Add(this.closeButton);
      this.backgroundPanel.Controls.Add(this.searchButton);
      this.backgroundPanel.Controls.Add(this.rightPanel);
      this.backgroundPanel.Controls.Add(this.footerHeading);
      this.backgroundPanel.Controls.Add(this.amountLabel);
      this.backgroundPanel.Controls.Add(this.clientPanel);
      this.backgroundPanel.Controls.Add(this.totalLabel);
      this.backgroundPanel.Controls.Add(this.detailsHeading);
      resources.ApplyResources(this.backgroundPanel, "contentPanel");
      this.backgroundPanel.Name = "contentPanel";
      this.backgroundPanel.SizeChanged += new System.EventHandler(this.OnPaymentCodeChanged);
      this.backgroundPanel.Click += new System.EventHandler(this.OnTabPanelFocusRequested);
      // 
      // idRefButton
      // 
      this.idRefButton.Image = global::BillPrinting.ImageResources.link1;
      resources.ApplyResources(this.idRefButton, "unlinkButton");
      this.idRefButton.Name = "unlinkButton";
      this.idRefButton.UseVisualStyleBackColor = true;
      this.idRefButton.Click += new System.EventHandler(this.ShowLinkedBill);
      // 
      // applyButton
      // 
      this.applyButton.BackColor = System.Drawing.Color.PowderBlue;
      this.applyButton.Image = global::BillPrinting.BillingStrings.first_aid_box;
      resources.ApplyResources(this.applyButton, "isrButton");
      this.applyButton.Name = "isrButton";
      this.applyButton.UseVisualStyleBackColor = false;
      this.applyButton.Click += new System.EventHandler(this.ApplyBillSettings);
      // 
      // actionPanel
      // 
      this.actionPanel.Controls.Add(this.advancePaymentCheckBox);
      this.actionPanel.Controls.Add(this.paidCheckBox);
      resources.ApplyResources(this.actionPanel, "panel1");
      this.actionPanel.Name = "panel1";
      // 
      // advancePaymentCheckBox
      // 
      resources.ApplyResources(this.advancePaymentCheckBox, "hoursCheckBox");
      this.advancePaymentCheckBox.AutoCheck = false;
      this.advancePaymentCheckBox.Image = global::BillPrinting.ImageResources.currency_euro_halfred;
      this.advancePaymentCheckBox.Name = "hoursCheckBox";
      this.advancePaymentCheckBox.UseVisualStyleBackColor = false;
      this.advancePaymentCheckBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShowBillMenu);
      // 
      // paidCheckBox
      // 
      resources.ApplyResources(this.paidCheckBox, "iscCheckBox");
      this.paidCheckBox.Image = global::BillPrinting.ImageResources.billingmediumnotpaid;
      this.paidCheckBox.Name = "iscCheckBox";
      this.paidCheckBox.UseVisualStyleBackColor = false;
      this.paidCheckBox.CheckedChanged += new System.EventHandler(this.ReloadBillTabs);
      this.paidCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.HandleRightClickMenu);
      // 
      // cashGroup
      // 
      resources.ApplyResources(this.cashGroup, "billDataGroupBox");
      this.cashGroup.Controls.Add(this.buttonFlowPanel);
      this.cashGroup.Name = "billDataGroupBox";
      this.cashGroup.TabStop = false;
      // 
      // buttonFlowPanel
      // 
      resources.ApplyResources(this.buttonFlowPanel, "flowLayoutPanel1");
      this.buttonFlowPanel.Controls.Add(this.paymentMethodCombo);
      this.buttonFlowPanel.Controls.Add(this.noteLabel);
      this.buttonFlowPanel.Controls.Add(this.paymentCodeTextBox);
      this.buttonFlowPanel.Name = "flowLayoutPanel1";
      // 
      // paymentMethodCombo
      // 
      this.paymentMethodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.paymentMethodCombo.FormattingEnabled = true;
      this.paymentMethodCombo.Items.AddRange(new object[] {
            resources.GetString("paymentMethodCombo.Items"),
            resources.GetString("paymentMethodCombo.Items1"),
            resources.GetString("paymentMethodCombo.Items2"),
            resources.GetString("paymentMethodCombo.Items3"),
            resources.GetString("paymentMethodCombo.Items4"),
            resources.GetString("paymentMethodCombo.Items5")});
      resources.ApplyResources(this.paymentMethodCombo, "dataComboBox");
      this.paymentMethodCombo.Name = "dataComboBox";
      this.paymentMethodCombo.SelectedIndexChanged += new System.EventHandler(this.ShowBillsOverview);
      // 
      // noteLabel
      // 
      resources.ApplyResources(this.noteLabel, "dataLabel");
      this.noteLabel.Name = "dataLabel";
      // 
      // paymentCodeTextBox
      // 
      resources.ApplyResources(this.paymentCodeTextBox, "discountBox");
      this.paymentCodeTextBox.Name = "discountBox";
      this.paymentCodeTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PaymentCodeChanged);
      // 
      // closeButton
      // 
      this.closeButton.BackColor = System.Drawing.Color.PowderBlue;
      this.closeButton.Image = global::BillPrinting.BillingStrings.medical_bag;
      resources.ApplyResources(this.closeButton, "paymentButton");
      this.closeButton.Name = "paymentButton";
      this.closeButton.UseVisualStyleBackColor = false;
      this.closeButton.Click += new System.EventHandler(this.ClearBillDisplay);
      // 
      // searchButton
      // 
      this.searchButton.BackColor = System.Drawing.Color.PowderBlue;
      this.searchButton.Image = global::BillPrinting.ImageResources.document_into;
      resources.ApplyResources(this.searchButton, "externalButton");
      this.searchButton.Name = "externalButton";
      this.searchButton.UseVisualStyleBackColor = false;
      this.searchButton.Click += new System.EventHandler(this.OnReloadBillRequested);
      // 
      // rightPanel
      // 
      this.rightPanel.Controls.Add(this.itemsTable);
      this.rightPanel.Controls.Add(this.billLayoutPanel);
      this.rightPanel.Controls.Add(this.footerTable);
      resources.ApplyResources(this.rightPanel, "panel2");
      this.rightPanel.Name = "panel2";
      this.rightPanel.Click += new System.EventHandler(this.OnTabPanelFocusRequested);
      // 
      // itemsTable
      // 
      resources.ApplyResources(this.itemsTable, "tableLayoutPanel3");
      this.itemsTable.Name = "tableLayoutPanel3";
      // 
      // billLayoutPanel
      // 
      resources.ApplyResources(this.billLayoutPanel, "tableLayoutPanel2");
      this.billLayoutPanel.Controls.Add(this.dateLabel, 0, 0);
      this.billLayoutPanel.Name = "tableLayoutPanel2";
      // 
      // dateLabel
      // 
      resources.ApplyResources(this.dateLabel, "label8");
      this.dateLabel.Name = "label8";
      // 
      // footerTable
      // 
      resources.ApplyResources(this.footerTable, "tableLayoutPanel1");
      this.footerTable.Controls.Add(this.patientLabel, 1, 0);
      this.footerTable.Controls.Add(this.searchTextBox, 2, 0);
      this.footerTable.Controls.Add(this.notesHeading, 0, 0);
      this.footerTable.Name = "tableLayoutPanel1";
      // 
      // patientLabel
      // 
      resources.ApplyResources(this.patientLabel, "label1");
      this.patientLabel.Name = "label1";
      // 
      // searchTextBox
      // 
      resources.ApplyResources(this.searchTextBox, "registrationNumberBox");
      this.searchTextBox.Name = "registrationNumberBox";
      // 
      // notesHeading
      // 
      this.notesHeading.AvailableSize = new System.Drawing.Size(10000, 10000);
      this.notesHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.notesHeading.ComponentsMargin = 20;
      resources.ApplyResources(this.notesHeading, "headerRTF");
      this.notesHeading.Image = null;
      this.notesHeading.ImageSize = new System.Drawing.Size(0, 0);
      this.notesHeading.Name = "headerRTF";
      this.notesHeading.PageWidth = 0;
      this.notesHeading.RtfText = "";
      this.notesHeading.RtfTextSize = new System.Drawing.Size(0, 0);
      this.notesHeading.TextBackground = System.Drawing.Color.WhiteSmoke;
      this.notesHeading.TextColour = System.Drawing.SystemColors.WindowText;
      this.notesHeading.OnHeadingModified += new System.EventHandler(this.OnHeadingsSettingsChanged);
      // 
      // footerHeading
      // 
      this.footerHeading.AvailableSize = new System.Drawing.Size(10000, 10000);
      this.footerHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.footerHeading.ComponentsMargin = 20;
      this.footerHeading.Image = null;
      this.footerHeading.ImageSize = new System.Drawing.Size(0, 0);
      resources.ApplyResources(this.footerHeading, "billMessageRTF");
      this.footerHeading.Name = "billMessageRTF";
      this.footerHeading.PageWidth = 0;
      this.footerHeading.RtfText = "";
      this.footerHeading.RtfTextSize = new System.Drawing.Size(0, 0);
      this.footerHeading.TextBackground = System.Drawing.SystemColors.Window;
      this.footerHeading.TextColour = System.Drawing.SystemColors.WindowText;
      this.footerHeading.OnHeadingModified += new System.EventHandler(this.OnHeadingsSettingsChanged);
      this.footerHeading.SizeChanged += new System.EventHandler(this.OnPaymentFieldChanged);
      // 
      // amountLabel
      // 
      resources.ApplyResources(this.amountLabel, "label15");
      this.amountLabel.Name = "label15";
      // 
      // clientPanel
      // 
      this.clientPanel.BackColor = System.Drawing.Color.WhiteSmoke;
      this.clientPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.clientPanel.Controls.Add(this.infoPanel);
      this.clientPanel.Controls.Add(this.labelPanel);
      resources.ApplyResources(this.clientPanel, "billModificationPanel");
      this.clientPanel.Name = "billModificationPanel";
      this.clientPanel.Click += new System.EventHandler(this.OnEditBillMenuClicked);
      // 
      // infoPanel
      // 
      this.infoPanel.BackColor = System.Drawing.Color.WhiteSmoke;
      resources.ApplyResources(this.infoPanel, "flashMessagePanel");
      this.infoPanel.Name = "flashMessagePanel";
      this.infoPanel.Click += new System.EventHandler(this.OnEditBillMenuClicked);
      this.infoPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnLayoutForegroundPaint);
      // 
      // labelPanel
      // 
      this.labelPanel.BackColor = System.Drawing.Color.WhiteSmoke;
      resources.ApplyResources(this.labelPanel, "resetPanel");
      this.labelPanel.Name = "resetPanel";
      this.labelPanel.Click += new System.EventHandler(this.OnEditBillMenuClicked);
      this.labelPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.OnLayoutBackgroundPaint);
      // 
      // totalLabel
      // 
      resources.ApplyResources(this.totalLabel, "label14");
      this.totalLabel.Name = "label14";
      // 
      // detailsHeading
      // 
      this.detailsHeading.AvailableSize = new System.Drawing.Size(10000, 10000);
      this.detailsHeading.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.detailsHeading.ComponentsMargin = 20;
      this.detailsHeading.Image = null;
      this.detailsHeading.ImageSize = new System.Drawing.Size(0, 0);
      resources.ApplyResources(this.detailsHeading, "footerRTF");
      this.detailsHeading.Name = "footerRTF";
      this.detailsHeading.PageWidth = 0;
      this.detailsHeading.RtfText = "";
      this.detailsHeading.RtfTextSize = new System.Drawing.Size(0, 0);
      this.detailsHeading.TextBackground = System.Drawing.SystemColors.Window;
      this.detailsHeading.TextColour = System.Drawing.SystemColors.WindowText;
      this.detailsHeading.OnHeadingModified += new System.EventHandler(this.OnHeadingsSettingsChanged);
      this.detailsHeading.SizeChanged += new System.EventHandler(this.OnPaymentFieldChanged);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // BillingControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.billTabs);
      this.Controls.Add(this.toolStrip);
      this.DoubleBuffered = true;
      this.Name = "BillingControl";
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.billTabs.ResumeLayout(false);
      this.billTabPage.ResumeLayout(false);
      this.backgroundPanel.ResumeLayout(false);
      this.backgroundPanel.PerformLayout();
      this.actionPanel.ResumeLayout(false);
      this.cashGroup.ResumeLayout(false);
      this.cashGroup.PerformLayout();
      this.buttonFlowPanel.ResumeLayout(false);
      this.buttonFlowPanel.PerformLayout();
      this.rightPanel.ResumeLayout(false);
      this.billLayoutPanel.ResumeLayout(false);
      this.billLayoutPanel.PerformLayout();
      this.footerTable.ResumeLayout(false);
      this.footerTable.PerformLayout();
      this.clientPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
