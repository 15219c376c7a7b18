namespace Brividor.ClientListingControlLibrary
{
	public partial class ClientListingControl : System.Windows.Forms.UserControl
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientListingControl));
			components = new System.ComponentModel.Container();
			clientInfoSplitter = new System.Windows.Forms.SplitContainer();
			backgroundPanel = new System.Windows.Forms.Panel();
			clientInfoPanel = new ClientInfoControl();
			rightPanel = new System.Windows.Forms.Panel();
			clientGroupBox = new System.Windows.Forms.GroupBox();
			richEditor = new Brividor.RichEditorControls.RichEditorControl();
			clientListSplitter = new System.Windows.Forms.SplitContainer();
			clientListView = new System.Windows.Forms.ListView();
			nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			dateColumnHeader = new System.Windows.Forms.ColumnHeader();
			statusColumnHeader = new System.Windows.Forms.ColumnHeader();
			letterToolStrip = new System.Windows.Forms.ToolStrip();
			alignCenterButton = new System.Windows.Forms.ToolStripButton();
			alignRightButton = new System.Windows.Forms.ToolStripButton();
			fourthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			zoomButton = new System.Windows.Forms.ToolStripButton();
			helpButton = new System.Windows.Forms.ToolStripButton();
			fifthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			letterSplitButton = new System.Windows.Forms.ToolStripSplitButton();
			clientsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			accountingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			eighthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			clientListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextImportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			sixthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			reportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			patientsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			ninthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			sixteenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			contextExportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			printPreviewButton = new System.Windows.Forms.ToolStripButton();
			seventhToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			letterSearchBox = new System.Windows.Forms.ToolStripTextBox();
			secondToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			alignLeftButton = new System.Windows.Forms.ToolStripButton();
			newClientButton = new System.Windows.Forms.ToolStripButton();
			saveClientButton = new System.Windows.Forms.ToolStripButton();
			deleteClientButton = new System.Windows.Forms.ToolStripButton();
			printListButton = new System.Windows.Forms.ToolStripButton();
			exportButton = new System.Windows.Forms.ToolStripButton();
			importButton = new System.Windows.Forms.ToolStripButton();
			refreshButton = new System.Windows.Forms.ToolStripButton();
			searchButton = new System.Windows.Forms.ToolStripButton();
			emailButton = new System.Windows.Forms.ToolStripButton();
			smsButton = new System.Windows.Forms.ToolStripButton();
			scheduleButton = new System.Windows.Forms.ToolStripButton();
			billingButton = new System.Windows.Forms.ToolStripButton();
			prestationsButton = new System.Windows.Forms.ToolStripButton();
			recapButton = new System.Windows.Forms.ToolStripButton();
			templateButton = new System.Windows.Forms.ToolStripButton();
			signatureButton = new System.Windows.Forms.ToolStripButton();
			mediaButton = new System.Windows.Forms.ToolStripButton();
			undoButton = new System.Windows.Forms.ToolStripButton();
			redoButton = new System.Windows.Forms.ToolStripButton();
			cutButton = new System.Windows.Forms.ToolStripButton();
			copyButton = new System.Windows.Forms.ToolStripButton();
			pasteButton = new System.Windows.Forms.ToolStripButton();
			boldButton = new System.Windows.Forms.ToolStripButton();
			italicButton = new System.Windows.Forms.ToolStripButton();
			underlineButton = new System.Windows.Forms.ToolStripButton();
			thirdToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			clientButton = new System.Windows.Forms.ToolStripButton();
			firstToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			tenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			recapToggleButton = new System.Windows.Forms.ToolStripButton();
			eleventhToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			toolsDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
			exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			fourteenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			contextEditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextEmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			seventeenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			exportDialog = new System.Windows.Forms.SaveFileDialog();
			archiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			restoreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			backupMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			auditMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			logMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			twelfthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			adminMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			thirteenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			clientContextMenu = new System.Windows.Forms.ContextMenuStrip(components);
			fifteenthToolSeparator = new System.Windows.Forms.ToolStripSeparator();
			contextSortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			contextRefreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.clientInfoSplitter)).BeginInit();
			this.clientInfoSplitter.Panel1.SuspendLayout();
			this.clientInfoSplitter.Panel2.SuspendLayout();
			this.clientInfoSplitter.SuspendLayout();
			this.backgroundPanel.SuspendLayout();
			this.rightPanel.SuspendLayout();
			this.clientGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.clientListSplitter)).BeginInit();
			this.clientListSplitter.Panel1.SuspendLayout();
			this.clientListSplitter.Panel2.SuspendLayout();
			this.clientListSplitter.SuspendLayout();
			this.letterToolStrip.SuspendLayout();
			this.clientContextMenu.SuspendLayout();
			this.SuspendLayout();
			//
			//clientInfoSplitter
			//
			resources.ApplyResources(this.clientInfoSplitter, App.Resources.StringPool.ReadPooledString(10741));
			this.clientInfoSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.clientInfoSplitter.Name = App.Resources.StringPool.ReadPooledString(10741);
			//
			//clientInfoSplitter.Panel1
			//
			resources.ApplyResources(this.clientInfoSplitter.Panel1, App.Resources.StringPool.ReadPooledString(10790));
			this.clientInfoSplitter.Panel1.Controls.Add(this.backgroundPanel);
			//
			//clientInfoSplitter.Panel2
			//
			this.clientInfoSplitter.Panel2.Controls.Add(this.rightPanel);
			//
			//backgroundPanel
			//
			resources.ApplyResources(this.backgroundPanel, App.Resources.StringPool.ReadPooledString(10853));
			this.backgroundPanel.BackgroundImage = App.Resources.ResourceStrings.clientinfobackground;
			this.backgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.backgroundPanel.Controls.Add(this.clientInfoPanel);
			this.backgroundPanel.Name = App.Resources.StringPool.ReadPooledString(10853);
			//
			//clientInfoPanel
			//
			resources.ApplyResources(this.clientInfoPanel, App.Resources.StringPool.ReadPooledString(6808));
			this.clientInfoPanel.Name = App.Resources.StringPool.ReadPooledString(6808);
			this.clientInfoPanel.ReadOnly = false;
			this.clientInfoPanel.SettingPatientIgnoreEvents = false;
			this.clientInfoPanel.Load += new System.EventHandler(this.IgnoreEvent);
			//
			//rightPanel
			//
			this.rightPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.rightPanel.Controls.Add(this.clientGroupBox);
			resources.ApplyResources(this.rightPanel, App.Resources.StringPool.ReadPooledString(10896));
			this.rightPanel.Name = App.Resources.StringPool.ReadPooledString(10896);
			//
			//clientGroupBox
			//
			this.clientGroupBox.Controls.Add(this.richEditor);
			resources.ApplyResources(this.clientGroupBox, App.Resources.StringPool.ReadPooledString(10909));
			this.clientGroupBox.Name = App.Resources.StringPool.ReadPooledString(10909);
			this.clientGroupBox.TabStop = false;
			//
			//richEditor
			//
			this.richEditor.DefaultRTFFont = new System.Drawing.Font(App.Resources.StringPool.ReadPooledString(10940), 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			resources.ApplyResources(this.richEditor, App.Resources.StringPool.ReadPooledString(10971));
			this.richEditor.FileName = App.Resources.StringPool.ReadPooledString(11020);
			this.richEditor.Modified = true;
			this.richEditor.Name = App.Resources.StringPool.ReadPooledString(10971);
			this.richEditor.ReadOnly = false;
			this.richEditor.ToolStripLayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			//
			//clientListSplitter
			//
			resources.ApplyResources(this.clientListSplitter, App.Resources.StringPool.ReadPooledString(11035));
			this.clientListSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.clientListSplitter.Name = App.Resources.StringPool.ReadPooledString(11035);
			//
			//clientListSplitter.Panel1
			//
			this.clientListSplitter.Panel1.Controls.Add(this.clientListView);
			//
			//clientListSplitter.Panel2
			//
			this.clientListSplitter.Panel2.Controls.Add(this.clientInfoSplitter);
			//
			//clientListView
			//
			this.clientListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumnHeader,
			this.dateColumnHeader,
			this.statusColumnHeader
		});
			resources.ApplyResources(this.clientListView, App.Resources.StringPool.ReadPooledString(11084));
			this.clientListView.FullRowSelect = true;
			this.clientListView.GridLines = true;
			this.clientListView.HideSelection = false;
			this.clientListView.MultiSelect = false;
			this.clientListView.Name = App.Resources.StringPool.ReadPooledString(11084);
			this.clientListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.clientListView.UseCompatibleStateImageBehavior = false;
			this.clientListView.View = System.Windows.Forms.View.Details;
			this.clientListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.OnClientSelectionChanged);
			this.clientListView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShowClientContextMenu);
			this.clientListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnClientListClick);
			//
			//nameColumnHeader
			//
			resources.ApplyResources(this.nameColumnHeader, App.Resources.StringPool.ReadPooledString(11115));
			//
			//dateColumnHeader
			//
			resources.ApplyResources(this.dateColumnHeader, App.Resources.StringPool.ReadPooledString(11142));
			//
			//statusColumnHeader
			//
			resources.ApplyResources(this.statusColumnHeader, App.Resources.StringPool.ReadPooledString(11169));
			//
			//letterToolStrip
			//
			this.letterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.alignCenterButton,
			this.alignRightButton,
			this.fourthToolSeparator,
			this.zoomButton,
			this.helpButton,
			this.fifthToolSeparator,
			this.letterSplitButton,
			this.printPreviewButton,
			this.seventhToolSeparator,
			this.letterSearchBox,
			this.secondToolSeparator,
			this.alignLeftButton,
			this.newClientButton,
			this.saveClientButton,
			this.deleteClientButton,
			this.printListButton,
			this.exportButton,
			this.importButton,
			this.refreshButton,
			this.searchButton,
			this.emailButton,
			this.smsButton,
			this.scheduleButton,
			this.billingButton,
			this.prestationsButton,
			this.recapButton,
			this.templateButton,
			this.signatureButton,
			this.mediaButton,
			this.undoButton,
			this.redoButton,
			this.cutButton,
			this.copyButton,
			this.pasteButton,
			this.boldButton,
			this.italicButton,
			this.underlineButton,
			this.thirdToolSeparator,
			this.clientButton,
			this.firstToolSeparator,
			this.tenthToolSeparator,
			this.recapToggleButton,
			this.eleventhToolSeparator,
			this.toolsDropDownButton});
			resources.ApplyResources(this.letterToolStrip, App.Resources.StringPool.ReadPooledString(11196));
			this.letterToolStrip.Name = App.Resources.StringPool.ReadPooledString(11196);
			//
			//alignCenterButton
			//
			this.alignCenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignCenterButton.Image = App.Resources.ResourceStrings.newclient;
			resources.ApplyResources(this.alignCenterButton, App.Resources.StringPool.ReadPooledString(11239));
			this.alignCenterButton.Name = App.Resources.StringPool.ReadPooledString(11239);
			this.alignCenterButton.Click += new System.EventHandler(this.OnNewClientClick);
			//
			//alignRightButton
			//
			this.alignRightButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alignRightButton.Image = App.Resources.ResourceStrings.delete1;
			resources.ApplyResources(this.alignRightButton, App.Resources.StringPool.ReadPooledString(11258));
			this.alignRightButton.Name = App.Resources.StringPool.ReadPooledString(11258);
			this.alignRightButton.Click += new System.EventHandler(this.OnDeleteClientClick);
			//
			//fourthToolSeparator
			//
			this.fourthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(11283);
			resources.ApplyResources(this.fourthToolSeparator, App.Resources.StringPool.ReadPooledString(11283));
			//
			//zoomButton
			//
			this.zoomButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomButton.Image = App.Resources.ResourceStrings.refresh;
			resources.ApplyResources(this.zoomButton, App.Resources.StringPool.ReadPooledString(11322));
			this.zoomButton.Name = App.Resources.StringPool.ReadPooledString(11322);
			this.zoomButton.Click += new System.EventHandler(this.OnReloadClick);
			//
			//helpButton
			//
			this.helpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpButton.Image = App.Resources.ResourceStrings.disk_blue;
			resources.ApplyResources(this.helpButton, App.Resources.StringPool.ReadPooledString(11365));
			this.helpButton.Name = App.Resources.StringPool.ReadPooledString(11365);
			this.helpButton.Click += new System.EventHandler(this.SaveClientOnValidated);
			//
			//fifthToolSeparator
			//
			this.fifthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(11404);
			resources.ApplyResources(this.fifthToolSeparator, App.Resources.StringPool.ReadPooledString(11404));
			//
			//letterSplitButton
			//
			this.letterSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.letterSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.clientsMenuItem,
			this.contextFilterMenuItem,
			this.accountingMenuItem,
			this.eighthToolSeparator,
			this.settingsMenuItem,
			this.clientListMenuItem,
			this.contextImportMenuItem,
			this.sixthToolSeparator,
			this.reportsMenuItem,
			this.patientsMenuItem,
			this.ninthToolSeparator,
			this.helpMenuItem,
			this.sixteenthToolSeparator,
			this.contextExportMenuItem});
			this.letterSplitButton.Image = App.Resources.ResourceStrings.search;
			resources.ApplyResources(this.letterSplitButton, App.Resources.StringPool.ReadPooledString(11443));
			this.letterSplitButton.Name = App.Resources.StringPool.ReadPooledString(11443);
			this.letterSplitButton.ButtonClick += new System.EventHandler(this.OnOpenClientClick);
			//
			//clientsMenuItem
			//
			this.clientsMenuItem.Image = App.Resources.ResourceStrings.currency_euro;
			this.clientsMenuItem.Name = App.Resources.StringPool.ReadPooledString(11476);
			resources.ApplyResources(this.clientsMenuItem, App.Resources.StringPool.ReadPooledString(11476));
			this.clientsMenuItem.Click += new System.EventHandler(this.RaiseClientChanged);
			//
			//contextFilterMenuItem
			//
			this.contextFilterMenuItem.Image = App.Resources.ResourceStrings.fileclose;
			this.contextFilterMenuItem.Name = App.Resources.StringPool.ReadPooledString(11539);
			resources.ApplyResources(this.contextFilterMenuItem, App.Resources.StringPool.ReadPooledString(11539));
			this.contextFilterMenuItem.Click += new System.EventHandler(this.OnFindNonBilledClientsClick);
			//
			//accountingMenuItem
			//
			this.accountingMenuItem.Image = App.Resources.ResourceStrings.currency_euro_red;
			this.accountingMenuItem.Name = App.Resources.StringPool.ReadPooledString(11608);
			resources.ApplyResources(this.accountingMenuItem, App.Resources.StringPool.ReadPooledString(11608));
			this.accountingMenuItem.Click += new System.EventHandler(this.ShowClientIdSearchDialog);
			//
			//eighthToolSeparator
			//
			this.eighthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(11689);
			resources.ApplyResources(this.eighthToolSeparator, App.Resources.StringPool.ReadPooledString(11689));
			//
			//settingsMenuItem
			//
			this.settingsMenuItem.Image = App.Resources.ResourceStrings.candle;
			this.settingsMenuItem.Name = App.Resources.StringPool.ReadPooledString(11730);
			resources.ApplyResources(this.settingsMenuItem, App.Resources.StringPool.ReadPooledString(11730));
			this.settingsMenuItem.Click += new System.EventHandler(this.SearchTodaysClients);
			//
			//clientListMenuItem
			//
			this.clientListMenuItem.Image = App.Resources.ResourceStrings.calendar;
			this.clientListMenuItem.Name = App.Resources.StringPool.ReadPooledString(11805);
			resources.ApplyResources(this.clientListMenuItem, App.Resources.StringPool.ReadPooledString(11805));
			this.clientListMenuItem.Click += new System.EventHandler(this.ShowClientListDialog);
			//
			//contextImportMenuItem
			//
			this.contextImportMenuItem.Image = App.Resources.ResourceStrings.medical_bag;
			this.contextImportMenuItem.Name = App.Resources.StringPool.ReadPooledString(11918);
			resources.ApplyResources(this.contextImportMenuItem, App.Resources.StringPool.ReadPooledString(11918));
			this.contextImportMenuItem.Click += new System.EventHandler(this.OnFindPatientsForTasksClick);
			//
			//sixthToolSeparator
			//
			this.sixthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(12052);
			resources.ApplyResources(this.sixthToolSeparator, App.Resources.StringPool.ReadPooledString(12052));
			//
			//reportsMenuItem
			//
			this.reportsMenuItem.Image = App.Resources.ResourceStrings.users2;
			this.reportsMenuItem.Name = App.Resources.StringPool.ReadPooledString(12091);
			resources.ApplyResources(this.reportsMenuItem, App.Resources.StringPool.ReadPooledString(12091));
			this.reportsMenuItem.Click += new System.EventHandler(this.HandleReloadRequest);
			//
			//patientsMenuItem
			//
			this.patientsMenuItem.Image = App.Resources.ResourceStrings.people;
			this.patientsMenuItem.Name = App.Resources.StringPool.ReadPooledString(12148);
			resources.ApplyResources(this.patientsMenuItem, App.Resources.StringPool.ReadPooledString(12148));
			this.patientsMenuItem.Click += new System.EventHandler(this.SearchSocieties);
			//
			//ninthToolSeparator
			//
			this.ninthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(12209);
			resources.ApplyResources(this.ninthToolSeparator, App.Resources.StringPool.ReadPooledString(12209));
			//
			//helpMenuItem
			//
			this.helpMenuItem.Image = App.Resources.ResourceStrings.reload1;
			this.helpMenuItem.Name = App.Resources.StringPool.ReadPooledString(12250);
			resources.ApplyResources(this.helpMenuItem, App.Resources.StringPool.ReadPooledString(12250));
			this.helpMenuItem.Click += new System.EventHandler(this.OnDefaultSearchClick);
			//
			//sixteenthToolSeparator
			//
			this.sixteenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(12337);
			resources.ApplyResources(this.sixteenthToolSeparator, App.Resources.StringPool.ReadPooledString(12337));
			//
			//contextExportMenuItem
			//
			this.contextExportMenuItem.Image = App.Resources.ResourceStrings.id_cards;
			this.contextExportMenuItem.Name = App.Resources.StringPool.ReadPooledString(12378);
			resources.ApplyResources(this.contextExportMenuItem, App.Resources.StringPool.ReadPooledString(12378));
			this.contextExportMenuItem.Click += new System.EventHandler(this.OnFindDuplicatesClick);
			//
			//printPreviewButton
			//
			this.printPreviewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.printPreviewButton.Image = App.Resources.ResourceStrings.user1_view1;
			resources.ApplyResources(this.printPreviewButton, App.Resources.StringPool.ReadPooledString(12455));
			this.printPreviewButton.Name = App.Resources.StringPool.ReadPooledString(12455);
			this.printPreviewButton.Click += new System.EventHandler(this.OnFindClientsClick);
			//
			//seventhToolSeparator
			//
			this.seventhToolSeparator.Name = App.Resources.StringPool.ReadPooledString(12496);
			resources.ApplyResources(this.seventhToolSeparator, App.Resources.StringPool.ReadPooledString(12496));
			//
			//letterSearchBox
			//
			this.letterSearchBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.letterSearchBox, App.Resources.StringPool.ReadPooledString(12535));
			this.letterSearchBox.Margin = new System.Windows.Forms.Padding(1, 2, 1, 2);
			this.letterSearchBox.Name = App.Resources.StringPool.ReadPooledString(12535);
			this.letterSearchBox.TextChanged += new System.EventHandler(this.OnLetterSearchTextChanged);
			//
			//secondToolSeparator
			//
			this.secondToolSeparator.Name = App.Resources.StringPool.ReadPooledString(12590);
			resources.ApplyResources(this.secondToolSeparator, App.Resources.StringPool.ReadPooledString(12590));
			//
			//alignLeftButton
			//
			resources.ApplyResources(this.alignLeftButton, App.Resources.StringPool.ReadPooledString(12629));
			this.alignLeftButton.CheckOnClick = true;
			this.alignLeftButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.alignLeftButton.Name = App.Resources.StringPool.ReadPooledString(12629);
			this.alignLeftButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//newClientButton
			//
			resources.ApplyResources(this.newClientButton, App.Resources.StringPool.ReadPooledString(12644));
			this.newClientButton.CheckOnClick = true;
			this.newClientButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.newClientButton.Name = App.Resources.StringPool.ReadPooledString(12644);
			this.newClientButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//saveClientButton
			//
			resources.ApplyResources(this.saveClientButton, App.Resources.StringPool.ReadPooledString(12659));
			this.saveClientButton.CheckOnClick = true;
			this.saveClientButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.saveClientButton.Name = App.Resources.StringPool.ReadPooledString(12659);
			this.saveClientButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//deleteClientButton
			//
			resources.ApplyResources(this.deleteClientButton, App.Resources.StringPool.ReadPooledString(12674));
			this.deleteClientButton.CheckOnClick = true;
			this.deleteClientButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.deleteClientButton.Name = App.Resources.StringPool.ReadPooledString(12674);
			this.deleteClientButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//printListButton
			//
			resources.ApplyResources(this.printListButton, App.Resources.StringPool.ReadPooledString(12689));
			this.printListButton.CheckOnClick = true;
			this.printListButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.printListButton.Name = App.Resources.StringPool.ReadPooledString(12689);
			this.printListButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//exportButton
			//
			resources.ApplyResources(this.exportButton, App.Resources.StringPool.ReadPooledString(12704));
			this.exportButton.CheckOnClick = true;
			this.exportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.exportButton.Name = App.Resources.StringPool.ReadPooledString(12704);
			this.exportButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//importButton
			//
			resources.ApplyResources(this.importButton, App.Resources.StringPool.ReadPooledString(12719));
			this.importButton.CheckOnClick = true;
			this.importButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.importButton.Name = App.Resources.StringPool.ReadPooledString(12719);
			this.importButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//refreshButton
			//
			resources.ApplyResources(this.refreshButton, App.Resources.StringPool.ReadPooledString(12734));
			this.refreshButton.CheckOnClick = true;
			this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.refreshButton.Name = App.Resources.StringPool.ReadPooledString(12734);
			this.refreshButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//searchButton
			//
			resources.ApplyResources(this.searchButton, App.Resources.StringPool.ReadPooledString(12749));
			this.searchButton.CheckOnClick = true;
			this.searchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.searchButton.Name = App.Resources.StringPool.ReadPooledString(12749);
			this.searchButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//emailButton
			//
			resources.ApplyResources(this.emailButton, App.Resources.StringPool.ReadPooledString(12764));
			this.emailButton.CheckOnClick = true;
			this.emailButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.emailButton.Name = App.Resources.StringPool.ReadPooledString(12764);
			this.emailButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//smsButton
			//
			resources.ApplyResources(this.smsButton, App.Resources.StringPool.ReadPooledString(12779));
			this.smsButton.CheckOnClick = true;
			this.smsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.smsButton.Name = App.Resources.StringPool.ReadPooledString(12779);
			this.smsButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//scheduleButton
			//
			resources.ApplyResources(this.scheduleButton, App.Resources.StringPool.ReadPooledString(12794));
			this.scheduleButton.CheckOnClick = true;
			this.scheduleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.scheduleButton.Name = App.Resources.StringPool.ReadPooledString(12794);
			this.scheduleButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//billingButton
			//
			resources.ApplyResources(this.billingButton, App.Resources.StringPool.ReadPooledString(12809));
			this.billingButton.CheckOnClick = true;
			this.billingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.billingButton.Name = App.Resources.StringPool.ReadPooledString(12809);
			this.billingButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//prestationsButton
			//
			resources.ApplyResources(this.prestationsButton, App.Resources.StringPool.ReadPooledString(12824));
			this.prestationsButton.CheckOnClick = true;
			this.prestationsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.prestationsButton.Name = App.Resources.StringPool.ReadPooledString(12824);
			this.prestationsButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//recapButton
			//
			resources.ApplyResources(this.recapButton, App.Resources.StringPool.ReadPooledString(12839));
			this.recapButton.CheckOnClick = true;
			this.recapButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.recapButton.Name = App.Resources.StringPool.ReadPooledString(12839);
			this.recapButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//templateButton
			//
			resources.ApplyResources(this.templateButton, App.Resources.StringPool.ReadPooledString(12854));
			this.templateButton.CheckOnClick = true;
			this.templateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.templateButton.Name = App.Resources.StringPool.ReadPooledString(12854);
			this.templateButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//signatureButton
			//
			resources.ApplyResources(this.signatureButton, App.Resources.StringPool.ReadPooledString(12869));
			this.signatureButton.CheckOnClick = true;
			this.signatureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.signatureButton.Name = App.Resources.StringPool.ReadPooledString(12869);
			this.signatureButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//mediaButton
			//
			resources.ApplyResources(this.mediaButton, App.Resources.StringPool.ReadPooledString(12884));
			this.mediaButton.CheckOnClick = true;
			this.mediaButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mediaButton.Name = App.Resources.StringPool.ReadPooledString(12884);
			this.mediaButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//undoButton
			//
			resources.ApplyResources(this.undoButton, App.Resources.StringPool.ReadPooledString(12899));
			this.undoButton.CheckOnClick = true;
			this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.undoButton.Name = App.Resources.StringPool.ReadPooledString(12899);
			this.undoButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//redoButton
			//
			resources.ApplyResources(this.redoButton, App.Resources.StringPool.ReadPooledString(12914));
			this.redoButton.CheckOnClick = true;
			this.redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.redoButton.Name = App.Resources.StringPool.ReadPooledString(12914);
			this.redoButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//cutButton
			//
			resources.ApplyResources(this.cutButton, App.Resources.StringPool.ReadPooledString(12929));
			this.cutButton.CheckOnClick = true;
			this.cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.cutButton.Name = App.Resources.StringPool.ReadPooledString(12929);
			this.cutButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//copyButton
			//
			resources.ApplyResources(this.copyButton, App.Resources.StringPool.ReadPooledString(12944));
			this.copyButton.CheckOnClick = true;
			this.copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.copyButton.Name = App.Resources.StringPool.ReadPooledString(12944);
			this.copyButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//pasteButton
			//
			resources.ApplyResources(this.pasteButton, App.Resources.StringPool.ReadPooledString(12959));
			this.pasteButton.CheckOnClick = true;
			this.pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.pasteButton.Name = App.Resources.StringPool.ReadPooledString(12959);
			this.pasteButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//boldButton
			//
			resources.ApplyResources(this.boldButton, App.Resources.StringPool.ReadPooledString(12974));
			this.boldButton.CheckOnClick = true;
			this.boldButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.boldButton.Name = App.Resources.StringPool.ReadPooledString(12974);
			this.boldButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//italicButton
			//
			resources.ApplyResources(this.italicButton, App.Resources.StringPool.ReadPooledString(12989));
			this.italicButton.CheckOnClick = true;
			this.italicButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.italicButton.Name = App.Resources.StringPool.ReadPooledString(12989);
			this.italicButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//underlineButton
			//
			resources.ApplyResources(this.underlineButton, App.Resources.StringPool.ReadPooledString(13004));
			this.underlineButton.CheckOnClick = true;
			this.underlineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.underlineButton.Name = App.Resources.StringPool.ReadPooledString(13004);
			this.underlineButton.Click += new System.EventHandler(this.OnLetterButtonClick);
			//
			//thirdToolSeparator
			//
			this.thirdToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13019);
			resources.ApplyResources(this.thirdToolSeparator, App.Resources.StringPool.ReadPooledString(13019));
			//
			//clientButton
			//
			this.clientButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			resources.ApplyResources(this.clientButton, App.Resources.StringPool.ReadPooledString(13058));
			this.clientButton.Name = App.Resources.StringPool.ReadPooledString(13058);
			this.clientButton.Click += new System.EventHandler(this.OnClientInfoClick);
			//
			//firstToolSeparator
			//
			this.firstToolSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.firstToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13115);
			resources.ApplyResources(this.firstToolSeparator, App.Resources.StringPool.ReadPooledString(13115));
			//
			//tenthToolSeparator
			//
			this.tenthToolSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.tenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13154);
			resources.ApplyResources(this.tenthToolSeparator, App.Resources.StringPool.ReadPooledString(13154));
			//
			//recapToggleButton
			//
			this.recapToggleButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.recapToggleButton.Image = App.Resources.ResourceStrings.folder2_blue;
			resources.ApplyResources(this.recapToggleButton, App.Resources.StringPool.ReadPooledString(13195));
			this.recapToggleButton.Name = App.Resources.StringPool.ReadPooledString(13195);
			this.recapToggleButton.Click += new System.EventHandler(this.OnRecapToggleClick);
			//
			//eleventhToolSeparator
			//
			this.eleventhToolSeparator.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.eleventhToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13236);
			resources.ApplyResources(this.eleventhToolSeparator, App.Resources.StringPool.ReadPooledString(13236));
			//
			//toolsDropDownButton
			//
			this.toolsDropDownButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolsDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolsDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.exportMenuItem,
			this.importMenuItem,
			this.printMenuItem,
			this.fourteenthToolSeparator,
			this.contextEditMenuItem,
			this.contextDeleteMenuItem,
			this.seventeenthToolSeparator});
			resources.ApplyResources(this.toolsDropDownButton, App.Resources.StringPool.ReadPooledString(13277));
			this.toolsDropDownButton.Name = App.Resources.StringPool.ReadPooledString(13277);
			//
			//exportMenuItem
			//
			this.exportMenuItem.Name = App.Resources.StringPool.ReadPooledString(13326);
			resources.ApplyResources(this.exportMenuItem, App.Resources.StringPool.ReadPooledString(13326));
			this.exportMenuItem.Click += new System.EventHandler(this.OnClientSaveClick);
			//
			//importMenuItem
			//
			this.importMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextRefreshMenuItem});
			this.importMenuItem.Name = App.Resources.StringPool.ReadPooledString(13387);
			resources.ApplyResources(this.importMenuItem, App.Resources.StringPool.ReadPooledString(13387));
			this.importMenuItem.Click += new System.EventHandler(this.OnPatientInfoClick);
			//
			//printMenuItem
			//
			this.printMenuItem.Name = App.Resources.StringPool.ReadPooledString(13448);
			resources.ApplyResources(this.printMenuItem, App.Resources.StringPool.ReadPooledString(13448));
			this.printMenuItem.Click += new System.EventHandler(this.OnPatientEditClick);
			//
			//fourteenthToolSeparator
			//
			this.fourteenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13509);
			resources.ApplyResources(this.fourteenthToolSeparator, App.Resources.StringPool.ReadPooledString(13509));
			//
			//contextEditMenuItem
			//
			resources.ApplyResources(this.contextEditMenuItem, App.Resources.StringPool.ReadPooledString(13550));
			this.contextEditMenuItem.Name = App.Resources.StringPool.ReadPooledString(13550);
			//
			//contextDeleteMenuItem
			//
			this.contextDeleteMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextPrintMenuItem,
			this.contextSendMenuItem,
			this.contextEmailMenuItem});
			this.contextDeleteMenuItem.Name = App.Resources.StringPool.ReadPooledString(13607);
			resources.ApplyResources(this.contextDeleteMenuItem, App.Resources.StringPool.ReadPooledString(13607));
			//
			//contextPrintMenuItem
			//
			this.contextPrintMenuItem.Name = App.Resources.StringPool.ReadPooledString(13666);
			resources.ApplyResources(this.contextPrintMenuItem, App.Resources.StringPool.ReadPooledString(13666));
			this.contextPrintMenuItem.Click += new System.EventHandler(this.OnPersonalBillType1Click);
			//
			//contextSendMenuItem
			//
			this.contextSendMenuItem.Name = App.Resources.StringPool.ReadPooledString(13747);
			resources.ApplyResources(this.contextSendMenuItem, App.Resources.StringPool.ReadPooledString(13747));
			this.contextSendMenuItem.Click += new System.EventHandler(this.OnPersonalBillType2Click);
			//
			//contextEmailMenuItem
			//
			this.contextEmailMenuItem.Name = App.Resources.StringPool.ReadPooledString(13830);
			resources.ApplyResources(this.contextEmailMenuItem, App.Resources.StringPool.ReadPooledString(13830));
			this.contextEmailMenuItem.Click += new System.EventHandler(this.OnBankStatementExportClick);
			//
			//seventeenthToolSeparator
			//
			this.seventeenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(13917);
			resources.ApplyResources(this.seventeenthToolSeparator, App.Resources.StringPool.ReadPooledString(13917));
			//
			//exportDialog
			//
			this.exportDialog.DefaultExt = App.Resources.StringPool.ReadPooledString(13958);
			this.exportDialog.FileName = App.Resources.StringPool.ReadPooledString(13965);
			resources.ApplyResources(this.exportDialog, App.Resources.StringPool.ReadPooledString(13986));
			//
			//archiveMenuItem
			//
			this.archiveMenuItem.Name = App.Resources.StringPool.ReadPooledString(14017);
			resources.ApplyResources(this.archiveMenuItem, App.Resources.StringPool.ReadPooledString(14017));
			this.archiveMenuItem.Click += new System.EventHandler(this.OnClientInfoClick);
			//
			//restoreMenuItem
			//
			this.restoreMenuItem.Name = App.Resources.StringPool.ReadPooledString(14070);
			resources.ApplyResources(this.restoreMenuItem, App.Resources.StringPool.ReadPooledString(14070));
			this.restoreMenuItem.Click += new System.EventHandler(this.OnPatientInfoClick);
			//
			//backupMenuItem
			//
			this.backupMenuItem.Name = App.Resources.StringPool.ReadPooledString(14123);
			resources.ApplyResources(this.backupMenuItem, App.Resources.StringPool.ReadPooledString(14123));
			this.backupMenuItem.Click += new System.EventHandler(this.OnPatientEditClick);
			//
			//auditMenuItem
			//
			this.auditMenuItem.Name = App.Resources.StringPool.ReadPooledString(14178);
			resources.ApplyResources(this.auditMenuItem, App.Resources.StringPool.ReadPooledString(14178));
			this.auditMenuItem.Click += new System.EventHandler(this.OnClientSaveClick);
			//
			//logMenuItem
			//
			this.logMenuItem.Name = App.Resources.StringPool.ReadPooledString(14233);
			resources.ApplyResources(this.logMenuItem, App.Resources.StringPool.ReadPooledString(14233));
			this.logMenuItem.Click += new System.EventHandler(this.OnClientExportClick);
			//
			//twelfthToolSeparator
			//
			this.twelfthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(14286);
			resources.ApplyResources(this.twelfthToolSeparator, App.Resources.StringPool.ReadPooledString(14286));
			//
			//adminMenuItem
			//
			this.adminMenuItem.Image = App.Resources.ResourceStrings.doctor;
			this.adminMenuItem.Name = App.Resources.StringPool.ReadPooledString(14325);
			resources.ApplyResources(this.adminMenuItem, App.Resources.StringPool.ReadPooledString(14325));
			this.adminMenuItem.DropDownOpening += new System.EventHandler(this.PopulateDoctorMenu);
			//
			//thirteenthToolSeparator
			//
			this.thirteenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(14394);
			resources.ApplyResources(this.thirteenthToolSeparator, App.Resources.StringPool.ReadPooledString(14394));
			//
			//exitMenuItem
			//
			this.exitMenuItem.Image = App.Resources.ResourceStrings.note_plain;
			this.exitMenuItem.Name = App.Resources.StringPool.ReadPooledString(14433);
			resources.ApplyResources(this.exitMenuItem, App.Resources.StringPool.ReadPooledString(14433));
			this.exitMenuItem.Click += new System.EventHandler(this.OpenLabelReport);
			//
			//clientContextMenu
			//
			this.clientContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.archiveMenuItem,
			this.restoreMenuItem,
			this.backupMenuItem,
			this.auditMenuItem,
			this.logMenuItem,
			this.twelfthToolSeparator,
			this.adminMenuItem,
			this.thirteenthToolSeparator,
			this.exitMenuItem,
			this.fifteenthToolSeparator,
			this.contextSortMenuItem});
			this.clientContextMenu.Name = App.Resources.StringPool.ReadPooledString(14520);
			resources.ApplyResources(this.clientContextMenu, App.Resources.StringPool.ReadPooledString(14520));
			//
			//fifteenthToolSeparator
			//
			this.fifteenthToolSeparator.Name = App.Resources.StringPool.ReadPooledString(14573);
			resources.ApplyResources(this.fifteenthToolSeparator, App.Resources.StringPool.ReadPooledString(14573));
			//
			//contextSortMenuItem
			//
			this.contextSortMenuItem.Name = App.Resources.StringPool.ReadPooledString(14614);
			resources.ApplyResources(this.contextSortMenuItem, App.Resources.StringPool.ReadPooledString(14614));
			//
			//contextRefreshMenuItem
			//
			this.contextRefreshMenuItem.Name = App.Resources.StringPool.ReadPooledString(14661);
			resources.ApplyResources(this.contextRefreshMenuItem, App.Resources.StringPool.ReadPooledString(14661));
			this.contextRefreshMenuItem.DropDownOpening += new System.EventHandler(this.OnExtraLettersOpening);
			this.contextRefreshMenuItem.Click += new System.EventHandler(this.OnExtraLettersClick);
			//
			//ClientListingControl
			//
			resources.ApplyResources(this, App.Resources.StringPool.ReadPooledString(2149));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.clientListSplitter);
			this.Controls.Add(this.letterToolStrip);
			this.DoubleBuffered = true;
			this.Name = App.Resources.StringPool.ReadPooledString(14728);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(ClientListingControl_KeyUp);
			this.clientInfoSplitter.Panel1.ResumeLayout(false);
			this.clientInfoSplitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.clientInfoSplitter)).EndInit();
			this.clientInfoSplitter.ResumeLayout(false);
			this.backgroundPanel.ResumeLayout(false);
			this.rightPanel.ResumeLayout(false);
			this.clientGroupBox.ResumeLayout(false);
			this.clientListSplitter.Panel1.ResumeLayout(false);
			this.clientListSplitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.clientListSplitter)).EndInit();
			this.clientListSplitter.ResumeLayout(false);
			this.letterToolStrip.ResumeLayout(false);
			this.letterToolStrip.PerformLayout();
			this.clientContextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
