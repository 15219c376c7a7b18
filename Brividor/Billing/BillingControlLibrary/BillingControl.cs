/*
 * Holds the state and public surface of a WinForms user control that shows bills in tabs, with a
 * toolbar for saving, printing, exporting and other bill actions. The constructor builds the
 * designer controls, fills the payment method combo from the PaymentMethodType enum and gives the
 * tab strip its icon list. ConfigureBillLayout then hands the client panels, margins and Options
 * to a ClientLayout and a BillPrinter. Hosts supply the billing, prestations and warehouse
 * interfaces through properties and subscribe to events whose handlers live in private delegate
 * fields. Options is kept in CurrentBillNumbering, not here, and setting it or the billing
 * database refreshes the view or button states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ClientClassLibrary;
using Brividor.VelriTra;
using Brividor.RichEditorControls;
using System.Security;
using System.Drawing.Printing;
using Brividor.LabClassLibrary;
using Microsoft.Reporting.WinForms;
using Brividor.AppointmentClassLibrary;
using Brividor.WarehouseClassLibrary;
using BillPrinting;

namespace Brividor.Billing.BillingControlLibrary
{
    public partial class BillingControl : UserControl
    {
        /// <summary>
        /// The bill whose tab is active; SelectedBill returns it, and StoreHeadingsSettings reads
        /// its FormatPresetName.
        /// </summary>
        private Bill currentBill = null;

        /// <summary>
        /// Interfaccia con il database delle fatture.
        /// </summary>
        private IBillingDatabase billingDatabase = null;

        /// <summary>
        /// Interfaccia con il database delle prestazioni.
        /// </summary>
        private IPrestationsSupplier prestationsSupplier = null;

        /// <summary>
        /// Interfaccia con il database del magazzino.
        /// </summary>
        private IWarehouseSupplier warehouseSupplier = null;

        /// <summary>
        /// Created in ConfigureBillLayout, so it stays null until that method has run.
        /// </summary>
        private BillPrinter billPrinter;
        private System.Drawing.Color darkerBackground;
        private System.Drawing.Color lighterBackground;
        private BillTotalsView billDetailsController;
        private BillItemsGrid billItemsGrid;
        private bool isInitialized;
        /// <summary>
        /// Backs ModificationsPending; that setter only stores the value and updates nothing on
        /// screen.
        /// </summary>
        private bool billChanged;
        private List<Bill> foundBills;
        private BillFindData billFindData;
        /// <summary>
        /// These four delegate fields back the public events below, so the control can invoke the
        /// fields directly when it raises them.
        /// </summary>
        private BillIDHandler billIdCallback;
        private PatientInfoHandler patientInfoProvider;
        private PatientInfoIDHandler goToPatientHandler;
        private EmailHandler emailHandler;
        /// <summary>
        /// Backs OverviewMode, whose setter also recomputes which buttons are enabled.
        /// </summary>
        private bool inOverviewMode;
        private BillNumbering billNumbering;
        private bool suppressRefresh;
        private bool helpTipsShown;
        private bool hintsSubscribed;

        private Panel mainPanel;
        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton newBillButton;
        private ToolStripButton saveToolButton;
        private TabControl billTabs;
        private TabPage billTabPage;
        private Panel backgroundPanel;
        private ToolStripSeparator toolbarSeparator1;
        private ToolStripSeparator toolbarSeparator2;
        private Label totalLabel;
        private Panel clientPanel;
        private Label amountLabel;
        private Panel infoPanel;
        private Panel labelPanel;
        private PageHeading footerHeading;
        private PageHeading detailsHeading;
        private ToolStripButton newItemButton;
        private ToolStripSeparator toolbarSeparator3;
        private DoubleBufferedTableLayoutPanel billLayoutPanel;
        private DoubleBufferedTableLayoutPanel footerTable;
        private Panel rightPanel;
        private DoubleBufferedTableLayoutPanel itemsTable;
        private Label patientLabel;
        private TextBox searchTextBox;
        private Button searchButton;
        private Label dateLabel;
        private ToolStripButton printButton;
        private ToolStripButton emailButton;
        private ToolStripSeparator toolbarSeparator4;
        private PageHeading notesHeading;
        private ToolStripSeparator toolbarSeparator5;
        private ToolStripButton deleteButton;
        private CheckBox paidCheckBox;
        private ToolStripButton refreshNotesButton;
        private ToolStripButton reprintButton;
        private ToolStripButton recapButton;
        private ToolStripSeparator toolbarSeparator6;
        private ToolStripButton cancelButton;
        private ToolStripSeparator toolbarSeparator7;
        private ToolStripButton refreshButton;
        private Button closeButton;
        private ToolStripSplitButton exportSplitButton;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripSplitButton printSplitButton;
        private ToolStripMenuItem printSplitMenuItem;
        private ComboBox paymentMethodCombo;
        private GroupBox cashGroup;
        private ToolStripSeparator toolbarSeparator8;
        private ToolStripMenuItem showAllMenuItem;
        private ToolStripMenuItem sortMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private ToolStripDropDownButton optionsDropDownButton;
        private ToolStripMenuItem defaultOptionsMenuItem;
        private ToolStripSeparator toolbarSeparator9;
        private ToolStripSeparator toolbarSeparator10;
        private ToolStripMenuItem headerMenuItem;
        private ToolStripMenuItem footerMenuItem;
        private ToolStripDropDownButton layoutDropDownButton;
        private ToolStripMenuItem layoutMenuItem;
        private ToolStripMenuItem layoutSettingsMenuItem;
        private ToolStripSeparator toolbarSeparator11;
        private ToolStripMenuItem idRefMenuItem;
        private Button idRefButton;
        private Panel actionPanel;
        private ToolStripMenuItem showHeadingMenuItem;
        private Button applyButton;
        private CheckBox advancePaymentCheckBox;
        private ToolStripSplitButton moreSplitButton;
        private ToolStripMenuItem moreMenuItem;
        private FlowLayoutPanel buttonFlowPanel;
        private Label noteLabel;
        private TextBox paymentCodeTextBox;
        private ToolStripSplitButton savedSearchesButton;
        private ToolStripMenuItem sendMenuItem;
        private ErrorProvider errorProvider;
        private ToolStripSeparator toolbarSeparator12;
        private ToolStripMenuItem printPreviewMenuItem;
        private ToolStripMenuItem printSetupMenuItem;
        private ToolStripSeparator toolbarSeparator13;
        private ToolStripMenuItem pdfMenuItem;
        private ToolStripSeparator toolbarSeparator14;
        private ToolStripMenuItem csvMenuItem;
        private ToolStripSeparator toolbarSeparator15;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem duplicateMenuItem;
        private ToolStripMenuItem voidMenuItem;
        private ToolStripMenuItem creditMenuItem;
        private ToolStripMenuItem reverseMenuItem;
        private ToolStripMenuItem showBillHeadingMenuItem;
        private ToolStripMenuItem showBillFooterMenuItem;
        private ToolStripMenuItem showEndNotesMenuItem;
        private ToolStripDropDownButton billNumberingButton;
        private ToolStripButton helpButton;
        private ToolStripMenuItem helpMenuItem;

        public BillingControl()
        {
            // If CheckSecurityFingerprint returns false, the constructor exits before
            // InitializeComponent, so every designer field stays null and the heading handlers at
            // the end are never attached.
            if (!CheckSecurityFingerprint(DatabaseHelper.ActivationKey)) return;
            InitializeComponent();
            
            // Whatever the designer put into the combo is cleared, so the list holds exactly one
            // entry per enum value.
            this.paymentMethodCombo.Items.Clear();
            
            // Enum.GetValues returns members in ascending order of underlying value, so a combo
            // index matches a member's position in that order, not its numeric value.
            foreach(var paymentMethodType in Enum.GetValues(typeof(PaymentMethodType))) {
                int index = this.paymentMethodCombo.Items.Add(Bill.GetPaymentMethodString((PaymentMethodType)paymentMethodType));
            }
            
            // TabPage.ImageIndex refers to a position in this list, so the order of the five Add
            // calls decides which icon each index shows.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(16, 16);
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.Images.Add(BillingStrings.currency_euro_red);
            imageList.Images.Add(BillingStrings.currency_euro_16);
            imageList.Images.Add(BillingStrings.undo1);
            imageList.Images.Add(BillingStrings.information2);
            imageList.Images.Add(ImageResources.hand_money);
            this.billTabs.ImageList = imageList;

            // Both headings report edit requests to the same handler. detailsHeading is not
            // attached here.
            this.footerHeading.OpeningDialog += new System.EventHandler(this.OnHeadingEditRequested);
            this.notesHeading.OpeningDialog += new System.EventHandler(this.OnHeadingEditRequested);
        }

        /// <summary>
        /// Both margins are ints copied into clientLayout by ConfigureBillLayout. A change made
        /// after that call does not reach the layout until the method runs again.
        /// </summary>
        private int stringMargin = 10;
        private int componentsMargin = 30;

        private ClientLayout clientLayout = new ClientLayout();

        private bool footerEditable = true;

        private void ConfigureBillLayout()
        {
            // The panels and margins must be in clientLayout before it is passed to the
            // BillPrinter constructor below, because the printer receives the same ClientLayout
            // instance.
            clientLayout.clientPanel = clientPanel;
            clientLayout.infoPanel = infoPanel;
            clientLayout.labelPanel = labelPanel;
            clientLayout.stringMargin = stringMargin;
            clientLayout.componentsMargin = componentsMargin;
            clientLayout.options=Options;
            // A new BillPrinter replaces any earlier one on each call, and it is given the live
            // heading, grid and totals controls rather than copies of their contents.
            this.billPrinter = new BillPrinter(this, Options, clientLayout);
            this.billPrinter.DateLabel = this.totalLabel;
            this.billPrinter.BottomHeading = this.footerHeading;
            this.billPrinter.TopHeading = this.detailsHeading;
            this.billPrinter.EndNotesHeading = this.notesHeading;
            this.billPrinter.BillNumberLabel = this.amountLabel;
            this.billPrinter.MeasurePanel = this.backgroundPanel;
            this.billPrinter.PrintContext = this.billItemsGrid;
            this.billPrinter.LineNumbers = this.billDetailsController;
            
            // Printing, the print menu and email are all enabled only when
            // BillPrinter.HasInstalledPrinters reports a printer. The chained assignment sets all
            // three to the same value.
            bool printersFound=BillPrinter.HasInstalledPrinters();
            printSplitButton.Enabled = printButton.Enabled = emailButton.Enabled = printersFound;
        }

        /// <summary>
        /// Each event's add and remove only combine or detach handlers on the matching private
        /// delegate field. With no subscribers the field stays null.
        /// </summary>
        public event BillIDHandler FindLinkedAppointments
        {
            add { billIdCallback += value; }
            remove { billIdCallback -= value; }
        }

        public event PatientInfoHandler ShowPatientDetailsPopupEvent
        {
            add { patientInfoProvider += value; }
            remove { patientInfoProvider -= value; }
        }

        public event PatientInfoIDHandler GoToPatient
        {
            add { goToPatientHandler += value; }
            remove { goToPatientHandler -= value; }
        }

        public event EmailHandler SendEmail
        {
            add { emailHandler += value; }
            remove { emailHandler -= value; }
        }

        public ClientLayout ClientLayout { get { return clientLayout; } }

        #region Overview Mode
        /// <summary>
        /// Setting the mode always calls UpdateButtonsEnabled, even when the value does not change.
        /// </summary>
        public bool OverviewMode { 
            get { return inOverviewMode; } 
            set { 
                inOverviewMode = value;
                UpdateButtonsEnabled();
            } 
        }

        /// <summary>
        /// Starts as true and is exposed read-only through WriteModeEnabled.
        /// </summary>
        bool canEditBill = true;
        public bool WriteModeEnabled { get { return canEditBill; } }
        #endregion

        /// <summary>
        /// Copies the current state of the three headings back into Options. The details heading
        /// always goes to the global BillHeadingInfo.
        /// </summary>
        public void StoreHeadingsSettings()
        {
            Options.BillHeadingInfo = this.detailsHeading.HeadingInfo;
            // When the current bill's footer counts as empty, the footer is stored as the global
            // default. Otherwise it goes into the preset named by the bill's FormatPresetName,
            // which leaves the global default unchanged.
            if (IsFooterHeadingEmpty(currentBill))
            {
                Options.BillFooterInfo = this.footerHeading.HeadingInfo;
            }
            else
            {
                Options.GetPreset(currentBill.FormatPresetName).FooterHeadingInfo = this.footerHeading.HeadingInfo;
            }
            // Notes follow the same rule as the footer: the global BillNotesInfo when empty,
            // otherwise the bill's preset.
            if (IsNotesHeadingEmpty(currentBill))
            {
                Options.BillNotesInfo = this.notesHeading.HeadingInfo;
            }
            else
            {
                Options.GetPreset(currentBill.FormatPresetName).NotesHeadingInfo = this.notesHeading.HeadingInfo;
            }
            // The saved-heading lists are copied unconditionally, whichever branch ran above.
            Options.SavedBillHeadingInfos = this.detailsHeading.SavedHeadingInfos;
            Options.SavedBillFooterInfos = this.footerHeading.SavedHeadingInfos;
            Options.SavedBillNotesInfos = this.notesHeading.SavedHeadingInfos;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BillConfigurationOptions Options
        {
            // Options has no backing field of its own. Reads and writes go to
            // CurrentBillNumbering, so switching numbering switches the options seen here.
            get { return CurrentBillNumbering.Options; }
            set {
                CurrentBillNumbering.Options = value;
                // The view is refreshed before the three menu checks are synced, so those checks
                // reflect the options just assigned.
                RefreshBillView();
                this.showBillHeadingMenuItem.Checked = Options.ShowBillHeading;
                this.showBillFooterMenuItem.Checked = Options.ShowBillFooter;
                this.showEndNotesMenuItem.Checked = Options.ShowEndNotes;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public List<Bill> ControlBillList
        {
            get
            {
                // The getter builds its list from GetOpenBills on each read, so changing the
                // returned list does not change the tabs.
                return GetOpenBills();
            }
            set
            {
                // Assigning a list displays those bills through DisplayBills, with -1 as the
                // second argument.
                DisplayBills(value, -1);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBillingDatabase BillingDB
        {
            get
            {
                return billingDatabase;
            }
            set
            {
                // Setting the database refreshes button states. Neither supplier setter below
                // triggers any refresh.
                billingDatabase = value;
                UpdateButtonsEnabled();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IPrestationsSupplier PrestationsSupplier
        {
            get { return prestationsSupplier; }
            set { prestationsSupplier = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IWarehouseSupplier WarehouseSupplier
        {
            get { return warehouseSupplier; }
            set { warehouseSupplier = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Bill SelectedBill
        {
            get { return currentBill; }
            set
            {
                // Selection goes by ID through SelectBillById, not by reference, so the assigned
                // value must be non-null for its ID to be read.
                SelectBillById(value.ID);
            }
        }

        public List<int> ShownBillIDs
        {
            get
            {
                // A new list is built on each read, in tab order.
                var result = new List<int>();
                foreach (TabPage tab in this.billTabs.TabPages)
                {
                    // Tabs whose Tag is not a Bill are skipped, so the count can be smaller than
                    // the number of tabs.
                    var pageBill = tab.Tag as Bill;
                    if(pageBill!=null)
                        result.Add(pageBill.ID);
                }
                return result;
            }
        }

        public bool ShowRefreshButton { 
            get { 
                // ToolStripItem.Visible reports whether the button is actually shown, so it can
                // read false while the toolbar is hidden even after true was assigned.
                return refreshButton.Visible; 
            } 
            set { 
                refreshButton.Visible = value; 
            } 
        }

        public bool ModificationsPending { get { return billChanged; } set { billChanged = value; } }

        /// <summary>
        /// Defaults to true. The setter applies the value straight to recapButton, outside
        /// UpdateButtonsEnabled.
        /// </summary>
        bool recapEnabled=true;
        public bool RecapEnabled { get { return recapEnabled; } 
            set { 
                recapEnabled = value;
                this.recapButton.Enabled = recapEnabled;
            } 
        }
    }
}
