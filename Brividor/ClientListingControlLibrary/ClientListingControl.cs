/*
 * A Windows Forms user control that shows a client list beside a client information panel and a
 * rich text editor, with toolbars and menus around them. The constructor builds the designer
 * layout and stores the new instance in a static field. It then routes the panel's and the
 * editor's requests to handler methods of this class, sets up printing, and fills a colour menu
 * whose captions depend on the current UI language. Static fields are shared by every instance,
 * while private delegate fields hold subscribers that outside code attaches through the custom
 * event accessors at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Globalization;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using App.Resources;
using Brividor;
using Brividor.GenericDatabaseLibrary;
using Brividor.SmsProviderGateway;
using Brividor.ClientClassLibrary;
using Brividor.Billing;
using Brividor.Billing.BillingControlLibrary;
using Brividor.Prestations.PanelLibrary;
using Brividor.RichEditorControls;
using Brividor.WeeklyScheduleControl;
using Cryptware.NSCAPI;

namespace Brividor.ClientListingControlLibrary
{
    public partial class ClientListingControl : UserControl
    {
        /// <summary>
        /// Each constructor call overwrites this field, so it always points to the most recently
        /// created control; code that reads it never sees earlier instances.
        /// </summary>
        public static ClientListingControl ControlStaticReference;

        private ClientControlOptions clientOptions;
        /// <summary>
        /// Read from the string pool once, when the type is first initialized; being public and
        /// static, every instance and any outside caller share the same value.
        /// </summary>
        public static string baseRegistryKey = StringPool.ReadPooledString(14782);
        /// <summary>
        /// Static and starting as null, so one assignment is seen by every instance of the control,
        /// not only the one that set it.
        /// </summary>
        public static Patient singlePatientToSendSmsTo = null;
        /// <summary>
        /// A single flag for the whole type rather than one per control, so it starts true only
        /// until some instance clears it.
        /// </summary>
        private static bool isFirstLoad = true;
        /// <summary>
        /// Shared by all instances and null until assigned.
        /// </summary>
        private static Brividor.GenericDatabaseLibrary.PrintingHelper printingHelper = null;

        /// <summary>
        /// Six flags, all false until set, because a new bool array holds default values.
        /// </summary>
        private bool[] columnVisibility = new bool[6];
        /// <summary>
        /// Starts at 26 and is a short, so any index stored here must fit the short range.
        /// </summary>
        private short currentLetterIndex = 26;
        /// <summary>
        /// Public and true by default, so code outside the control can switch it directly.
        /// </summary>
        public bool acceptSelectionChangedEvents = true;
        private bool genericExportAllowed = true;

        /// <summary>
        /// A compile-time constant, fixed at 26 and the same for every instance.
        /// </summary>
        private const int MaxVisibleRows = 26;

        private List<Client> clientList;
        private bool isRefreshing;
        private FindClientData defaultSearch;
        /// <summary>
        /// Holds the database object behind the control and is null until assigned.
        /// </summary>
        private IClientDatabase clientDatabase;

        private SmsBaseGateway smsGateway;
        private ClientInfoHandler clientInfoRequestedHandler;
        private PatientInfoHandler patientInfoRequestedHandler;
        private ClientInfoHandler clientActivated;
        private PatientInfoHandler patientEdited;
        private ClientInfoHandler clientChanged;
        private ClientInfoHandler clientExported;
        private Billing.BillingReportHandler billingReportHandler;
        private MultiPatientHandler multiPatientHandler;
        private EventHandler clientChanged2;
        private EventHandler closeRequestedHandler;
        private ClientIDListHandler clientIdListHandler;
        private ClientListHandler clientListHandler;
        private SaveMediaHandler saveMediaHandler;
        private LoadMediaHandler loadMediaHandler;

        private ClientCopyHandler clientCopyHandler;

        private MultiPatientHandler exportPatientsHandler;
        private MultiPatientHandler exportCompleteDataHandler;
        private EventHandler hideRequestHandler;
        private EventHandler templatesChanged;

        private bool isDoctorMenuLocked;

        private Brividor.WeeklyScheduleControl.ScheduleControl scheduleControl;

        // The billing control of this form
        private BillingControl billingControl;

        // Prestations panel
        private PrestationsPanelControl prestationsPanel;

        private bool isPatientListLoaded;

        /// <summary>
        /// Both start at zero, as int fields do, until they are set.
        /// </summary>
        private int currentPageIndex;
        private int pageCount;

        private System.Drawing.Printing.PrintDocument printDocument;

        private ClientInfoControl clientInfoEditor;

        /// <summary>
        /// Zero until set, since int fields default to zero.
        /// </summary>
        private int maxReferralDepth;

        private List<Patient> patientList;

        private bool helpTipsShown;
        private bool isInitialized;

        private Cryptware.NSCAPI.Reader cardReader;

        private PatientRecapControl patientRecapControl;

        /// <summary>
        /// Created here rather than in InitializeComponent, so it is not one of the designer's list
        /// columns; the constructor gives it its caption and an 80-pixel width.
        /// </summary>
        private ColumnHeader doctorColumnHeader = new ColumnHeader();

        #region User Interface elements
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private ToolStrip letterToolStrip;
        private ToolStripButton newClientButton;
        private ToolStripButton saveClientButton;
        private ToolStripButton deleteClientButton;
        private ToolStripButton printListButton;
        private ToolStripButton exportButton;
        private ToolStripButton importButton;
        private ToolStripButton refreshButton;
        private ToolStripButton searchButton;
        private ToolStripButton emailButton;
        private ToolStripButton smsButton;
        private ToolStripButton scheduleButton;
        private ToolStripButton billingButton;
        private ToolStripButton prestationsButton;
        private ToolStripButton recapButton;
        private ToolStripButton templateButton;
        private ToolStripButton signatureButton;
        private ToolStripButton mediaButton;
        private ToolStripButton undoButton;
        private ToolStripButton redoButton;
        private ToolStripButton cutButton;
        private ToolStripButton copyButton;
        private ToolStripButton pasteButton;
        private ToolStripButton boldButton;
        private ToolStripButton italicButton;
        private ToolStripButton underlineButton;
        private ToolStripButton alignLeftButton;
        private ToolStripButton alignCenterButton;
        private ToolStripButton alignRightButton;
        private ToolStripButton zoomButton;
        private ToolStripSeparator firstToolSeparator;
        private ToolStripSeparator secondToolSeparator;
        private ToolStripSeparator thirdToolSeparator;
        private ToolStripButton helpButton;
        private GroupBox clientGroupBox;
        private ToolStripButton clientButton;
        private ToolStripSeparator fourthToolSeparator;
        private ToolStripButton printPreviewButton;
        private ToolStripSeparator fifthToolSeparator;
        private ListView clientListView;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader dateColumnHeader;
        private ColumnHeader statusColumnHeader;
        private ClientInfoControl clientInfoPanel;
        private SaveFileDialog exportDialog;
        private Brividor.RichEditorControls.RichEditorControl richEditor;
        private SplitContainer clientListSplitter;
        private SplitContainer clientInfoSplitter;
        private Panel backgroundPanel;
        private Panel rightPanel;
        private ToolStripSplitButton letterSplitButton;
        private ToolStripMenuItem reportsMenuItem;
        private ToolStripMenuItem clientsMenuItem;
        private ToolStripSeparator sixthToolSeparator;
        private ToolStripMenuItem patientsMenuItem;
        private ToolStripTextBox letterSearchBox;
        private ToolStripSeparator seventhToolSeparator;
        private ToolStripMenuItem accountingMenuItem;
        private ToolStripSeparator eighthToolSeparator;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripSeparator ninthToolSeparator;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripDropDownButton toolsDropDownButton;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripSeparator tenthToolSeparator;
        private ToolStripSeparator eleventhToolSeparator;
        private ToolStripButton recapToggleButton;
        private ToolStripMenuItem archiveMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private ToolStripMenuItem backupMenuItem;
        private ToolStripMenuItem auditMenuItem;
        private ToolStripMenuItem logMenuItem;
        private ToolStripSeparator twelfthToolSeparator;
        private ToolStripMenuItem adminMenuItem;
        private ToolStripSeparator thirteenthToolSeparator;
        private ToolStripMenuItem exitMenuItem;
        private ContextMenuStrip clientContextMenu;
        private ToolStripSeparator fourteenthToolSeparator;
        private ToolStripMenuItem contextEditMenuItem;
        private ToolStripMenuItem contextDeleteMenuItem;
        private ToolStripMenuItem contextPrintMenuItem;
        private ToolStripMenuItem contextSendMenuItem;
        private ToolStripMenuItem contextEmailMenuItem;
        private ToolStripMenuItem clientListMenuItem;
        private ToolStripSeparator fifteenthToolSeparator;
        private ToolStripMenuItem contextSortMenuItem;
        private ToolStripMenuItem contextFilterMenuItem;
        private ToolStripSeparator sixteenthToolSeparator;
        private ToolStripMenuItem contextExportMenuItem;
        private ToolStripMenuItem contextImportMenuItem;
        private ToolStripSeparator seventeenthToolSeparator;
        private ToolStripMenuItem contextRefreshMenuItem;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ClientListingControl()
        {
            // InitializeComponent must come first, because it creates the designer fields that the
            // lines below use, such as richEditor, clientInfoPanel, clientInfoSplitter,
            // clientListView and adminMenuItem; subscribing to them before this call would
            // dereference null fields.
            InitializeComponent();

            // Save a static refence pointing to this control
            ControlStaticReference = this;

            ((Control)this.richEditor.AdvRichEditComponent).TextChanged += new EventHandler(this.MarkClientInfoChanged);
            // When the editor asks whether an image may be inserted, ConfirmImageSize answers;
            // just above, typing in the editor's inner component marks the client information as
            // changed through MarkClientInfoChanged.
            this.richEditor.OkToInsertImage += new ImageInsertionHandler(this.ConfirmImageSize);

            // The editor takes RequestSignature as its callback for signature requests through a
            // setup method instead of an event subscription.
            this.richEditor.SetupSignatureRequest(new EventHandler(this.RequestSignature));
            // From here on the info panel gets its save, lookup and loading behaviour from this
            // control: saving goes through SaveAndPrepareSms, and client searches, contact links,
            // navigation, discounted price lists, schedules, referrals and patient categories are
            // each served by a method of this class. The panel therefore relies on this control
            // for its data.
            this.clientInfoPanel.SaveModifications += new EventHandler(this.SaveAndPrepareSms);
            this.clientInfoPanel.FindClient += new FindClientHandler(this.FindClientSafely);
            this.clientInfoPanel.LoadContactLinks += new ContactLinksLoadingHandler(this.GetContactLinks);
            this.clientInfoPanel.GoToClient += new ClientHandler(this.SelectClientAfterEdit);
            this.clientInfoPanel.SavePatientDiscountedPriceList += new PatientHandler(this.SavePatientDiscountPriceList);
            this.clientInfoPanel.LoadDiscountedPriceLists += new DiscountedPriceListLoadingHandler(this.GetDiscountedPriceLists);
            this.clientInfoPanel.LoadScheduleList += new ScheduleListLoadingHandler(this.GetSchedules);
            this.clientInfoPanel.SaveNewReferral += new ReferralHandler(this.SaveReferralLevel);
            this.clientInfoPanel.GetPatientCategories += new PatientCateogoriesHandler(this.GetPatientCategories);
            this.clientInfoPanel.GetPatientCategoriesLinks += new PatientCateogorieLinksHandler(this.GetPatientCategoryLinks);
            this.clientInfoPanel.SavePatientCategoriesLinks += new PatientCateogorieLinksHandler2(this.SavePatientCategoryLinks);
            // Loading templates goes through AttachTemplateHandlers, and the editor's template
            // management request goes through OnManageTemplatesClick.
            this.richEditor.LoadTemplates += new RichEditorControl.TemplatesHandler(this.AttachTemplateHandlers);
            this.richEditor.ManageTemplates += new EventHandler(this.OnManageTemplatesClick);

            // Printing setup runs after the components exist, so SetupPrinting can reach the
            // controls created above.
            this.SetupPrinting();

            // Setting the divider in the middle
            this.clientInfoSplitter.SplitterDistance = 470;

            // Setting the doctor column 
            this.doctorColumnHeader.Text = ResourceStrings.DoctorString;
            // Width is in pixels, so the column stays 80 pixels wide whatever font is in use.
            this.doctorColumnHeader.Width = 80;

            // AppSettings returns null when the key is missing; the comparison below then fails,
            // and the admin menu item keeps the visibility set in the designer.
            string testMode = System.Configuration.ConfigurationManager.AppSettings[StringPool.ReadPooledString(15220)];
            if(testMode == StringPool.ReadPooledString(15261))
                adminMenuItem.Visible = true;

            // Images for the list
            ImageList newImgList = new ImageList();
            // Every image in this list is shown at 15 by 15 pixels with 32-bit colour, so the
            // alpha channel of the resource images is kept.
            newImgList.ImageSize = new Size(15, 15);
            newImgList.ColorDepth = ColorDepth.Depth32Bit;
            // List items pick images by index, so this order matters: the first image added gets
            // index 0 and the second gets index 1.
            newImgList.Images.Add(ResourceStrings.user1);
            newImgList.Images.Add(ResourceStrings.woman2);
            // The list view draws its small icons from this list, so item image indices refer to
            // the two images added above.
            this.clientListView.SmallImageList = newImgList;

            // Chooses the colour captions by comparing the UI language's two-letter ISO code with
            // a pooled string. The culture is read only once, during construction, so changing the
            // culture afterwards does not relabel the menu.
            if(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == StringPool.ReadPooledString(15268))
            {
                // AddColourMenuItem is called once per colour, so the menu lists the colours in
                // exactly this order.
                this.AddColourMenuItem(System.Drawing.Color.Black, StringPool.ReadPooledString(15273));
                this.AddColourMenuItem(System.Drawing.Color.Red, StringPool.ReadPooledString(15282));
                this.AddColourMenuItem(System.Drawing.Color.Green, StringPool.ReadPooledString(15293));
                this.AddColourMenuItem(System.Drawing.Color.Blue, StringPool.ReadPooledString(15304));
                this.AddColourMenuItem(System.Drawing.Color.YellowGreen, StringPool.ReadPooledString(15311));
                this.AddColourMenuItem(System.Drawing.Color.Orange, StringPool.ReadPooledString(15336));
                this.AddColourMenuItem(System.Drawing.Color.Violet, StringPool.ReadPooledString(15355));
                this.AddColourMenuItem(System.Drawing.Color.Brown, StringPool.ReadPooledString(15366));
                this.AddColourMenuItem(System.Drawing.Color.DarkCyan, StringPool.ReadPooledString(15381));
                this.AddColourMenuItem(System.Drawing.Color.Pink, StringPool.ReadPooledString(15392));
                this.AddColourMenuItem(System.Drawing.Color.Gray, StringPool.ReadPooledString(15401));
                this.AddColourMenuItem(System.Drawing.Color.DarkKhaki, StringPool.ReadPooledString(15414));
                this.AddColourMenuItem(System.Drawing.Color.Thistle, StringPool.ReadPooledString(15425));
            }
            else
            {
                // Used for any UI language other than the one checked above. It adds the same
                // thirteen colours in the same order as the first branch, and only the captions
                // differ.
                this.AddColourMenuItem(System.Drawing.Color.Black, StringPool.ReadPooledString(15436));
                this.AddColourMenuItem(System.Drawing.Color.Red, StringPool.ReadPooledString(15447));
                this.AddColourMenuItem(System.Drawing.Color.Green, StringPool.ReadPooledString(15454));
                this.AddColourMenuItem(System.Drawing.Color.Blue, StringPool.ReadPooledString(15465));
                this.AddColourMenuItem(System.Drawing.Color.YellowGreen, StringPool.ReadPooledString(15474));
                this.AddColourMenuItem(System.Drawing.Color.Orange, StringPool.ReadPooledString(15497));
                this.AddColourMenuItem(System.Drawing.Color.Violet, StringPool.ReadPooledString(15510));
                this.AddColourMenuItem(System.Drawing.Color.Brown, StringPool.ReadPooledString(15523));
                this.AddColourMenuItem(System.Drawing.Color.DarkCyan, StringPool.ReadPooledString(15534));
                this.AddColourMenuItem(System.Drawing.Color.Pink, StringPool.ReadPooledString(15543));
                this.AddColourMenuItem(System.Drawing.Color.Gray, StringPool.ReadPooledString(15552));
                this.AddColourMenuItem(System.Drawing.Color.DarkKhaki, StringPool.ReadPooledString(15561));
                this.AddColourMenuItem(System.Drawing.Color.Thistle, StringPool.ReadPooledString(15572));
            }
        }
        #endregion

        // Events used to characterize 'user-defined' clicks
        public event ClientInfoHandler CustomAction1
        {
            // Forwards the subscription to clientInfoRequestedHandler. Adding a handler to a null
            // delegate creates it, and removing the last handler sets the field back to null, so
            // any invocation has to allow for a null field.
            add { clientInfoRequestedHandler += value; }
            remove { clientInfoRequestedHandler -= value; }
        }

        public event PatientInfoHandler CustomAction2
        {
            // Subscribers to CustomAction2 are stored in patientInfoRequestedHandler and combined
            // with += in the same way as the client event above.
            add { patientInfoRequestedHandler += value; }
            remove { patientInfoRequestedHandler -= value; }
        }

        public event ClientInfoHandler CustomAction3
        {
            // CustomAction3 stores its subscribers in the field named clientActivated, so they run
            // wherever that field is invoked, even though the event and field names differ.
            add { clientActivated += value; }
            remove { clientActivated -= value; }
        }

        public event PatientInfoHandler CustomAction4
        {
            // CustomAction4 adds to and removes from the patientEdited delegate, following the
            // same null rules as the other three accessors.
            add { patientEdited += value; }
            remove { patientEdited -= value; }
        }
    }
}
