/*
 * Declares the state held by the main application window: handles to the database, configuration
 * options, SMS gateway, lab interface and billing options, the toolbar, menu, status-bar and panel
 * controls, and a set of flags, counters and timers. No methods appear here, so nothing in this
 * code reads or writes these fields; it only fixes their types and starting values.
 */
using Brividor;
using System;
using System.Collections.Generic;
using System.Web.Services;

namespace OutlookSync
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// These three fields are set to null explicitly, which is also the default, so any code
        /// that uses them must first check or assign them.
        /// </summary>
        Brividor.MedicalCabinetDatabase.MainDatabase database = null;
        Brividor.DoctorsOffice.Configuration.Options options = null;
        LoadingIndicator loaderState = null;
        ViewMode currentViewMode;
        ErrorReporter currentReportKind;
        
        /// <summary>
        /// All three flags start false; a bool field would default to false even without the
        /// initializer.
        /// </summary>
        bool isLoading = false;
        bool isDirty = false;
        bool isClosing = false;
        
        Brividor.SmsProviderGateway.SmsBaseGateway smsGateway;
        
		/// <summary>
		/// Starts as a non-null empty string, so string operations on it need no null check before
		/// the first assignment.
		/// </summary>
		string lastMessage="";

		/// <summary>
		/// An IntPtr field defaults to IntPtr.Zero until a window handle is stored in it.
		/// </summary>
		IntPtr lastForegroundWindow;

        /// <summary>
        /// Platform invoke into the Win32 user32 library, so this declaration works only on
        /// Windows; GetForegroundWindow can return a zero handle when no window is in the
        /// foreground.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();


        /// <summary>
        /// A public field, not a property, so any code holding the form can read or overwrite it
        /// with no check; unlike the private flags it starts true.
        /// </summary>
        public bool IsReady = true;

        int panelWidth;
        int panelHeight;
        /// <summary>
        /// Held as a field, so the mutex object stays reachable as long as the form does.
        /// </summary>
        System.Threading.Mutex singleInstanceMutex;
        bool billingEnabled = false;
        /// <summary>
        /// Static, so the value is shared by every MainForm instance and outlives any one form.
        /// </summary>
        static bool isStartupComplete = false;
        Brividor.Billing.BillingControlLibrary.BillConfigurationOptions billConfigOptions;

        /// <summary>
        /// Static like the startup flag above, so one notice string is shared across all form
        /// instances.
        /// </summary>
        static string internetBookingNotice = "";


        /// <summary>
        /// Stays null until a list is assigned, so callers must test for null before enumerating
        /// it.
        /// </summary>
        List<Brividor.MedicalCabinetDatabase.ChatMessage> chatMessages = null;

        bool isChatVisible = false;
        Brividor.RichEditorControls.LetterDialog letterDialog;

        bool isLetterOpen = false;
        /// <summary>
        /// Null until a list is assigned; the flag below is a separate field that is not tied to
        /// this reference by any code here.
        /// </summary>
        List<Brividor.ClientClassLibrary.Patient> patients = null;
        bool isPatientListLoaded = false;

        private Brividor.GenericDatabaseLibrary.Doctor currentDoctor;
        private DoctorListForm doctorListPanel = null;
        private Brividor.GenericDatabaseLibrary.DoctorGroup doctorGroup = null;

        private Brividor.LabInterfaceLibrary.LabInterface labInterface;

        bool customFormsNeedUpdate = false;

        /// <summary>
        /// The standard Windows Forms designer container; components added to it are disposed when
        /// it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private Brividor.WeeklyScheduleControl.ScheduleControl scheduleControl;
        private Brividor.ClientListingControlLibrary.ClientListingControl clientListing;
        private Brividor.MedicalVisitControl.MedicalVisitControl medicalVisitControl;
        private System.Windows.Forms.ToolStripButton newButton;
        private System.Windows.Forms.ToolStripButton clientsButton;
        private System.Windows.Forms.ToolStripButton medicalVisitButton;
        private System.Windows.Forms.ToolStripSeparator firstSeparator;
        private System.Windows.Forms.ToolStripSeparator secondSeparator;
        private System.Windows.Forms.ToolStripSeparator thirdSeparator;
        private System.Windows.Forms.ToolStripSeparator fourthSeparator;
        private System.Windows.Forms.ToolStripStatusLabel statusMessageLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusTimeLabel;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handler can update status
        /// labels without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer clockTimer;
        private System.Windows.Forms.ToolStripStatusLabel statusUserLabel;
        private System.Windows.Forms.ToolStripProgressBar progressBar;
        private System.Windows.Forms.ToolStripDropDownButton fileDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem fileExitMenuItem;
        private System.Windows.Forms.ToolStripButton billingButton;
        private System.Windows.Forms.ToolStripSeparator fileSeparator;
        private Brividor.Billing.BillingControlLibrary.BillingControl billingControl;
        private System.Windows.Forms.ToolStripButton billingButton2;
        private System.Windows.Forms.ToolStripSeparator billingSeparator;
        private System.Windows.Forms.ToolStripSeparator billingMenuSeparator;
        private System.Windows.Forms.ToolStripDropDownButton communicationsButton;
        private System.Windows.Forms.ToolStripButton reportsButton;
        private System.Windows.Forms.ToolStripSeparator reportsSeparator;
        private Brividor.StickyNotesPanel.StickyNotesPanel stickyNotesPanel;
        private System.Windows.Forms.ToolStripMenuItem notesMenuItem;
        private System.Windows.Forms.ToolStripButton notesButton;
        private System.Windows.Forms.ToolStripSeparator notesSeparator;
        private Brividor.Prestations.PanelLibrary.PrestationsPanelControl prestationsPanel;
        private System.Windows.Forms.ToolStripMenuItem prestationsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolsSeparator;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripButton extrasButton;
        private RecipesHostControl clientPanelState;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton helpDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpSeparator;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem licenseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualMenuItem;
        private System.Windows.Forms.ToolStripSeparator helpMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton windowDropDownButton;
        private System.Windows.Forms.ToolStripSeparator windowSeparator;
        private System.Windows.Forms.ToolStripStatusLabel statusLeftLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusRightLabel;
        private System.Windows.Forms.ToolStripMenuItem cascadeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllMenuItem;
        private System.Windows.Forms.ToolStripSeparator windowMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem themeMenuItem;
        private System.Windows.Forms.ToolStripSeparator languageSeparator;
        private System.Windows.Forms.ToolStripSeparator themeSeparator;
        private System.Windows.Forms.ToolStripButton warehouseButton;
        private Brividor.WarehousePanelLibrary.WarehousePanelControl warehousePanel;
        private System.Windows.Forms.ToolStripMenuItem warehouseMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton warehouseDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem warehouseSubMenuItem;
        private System.Windows.Forms.ToolStripSeparator warehouseSeparatorOne;
        private System.Windows.Forms.ToolStripSeparator warehouseSeparatorTwo;
        private System.Windows.Forms.ToolStripMenuItem warehouseExtraMenuItem;

        /// <summary>
        /// Starts at zero, the int default.
        /// </summary>
        private int failedAttempts;
        /// <summary>
        /// Null until a list is assigned, like the other list fields.
        /// </summary>
        private List<string> blockedKeys;
        /// <summary>
        /// Typed as a class nested inside MainForm, so that class's declaration belongs to MainForm
        /// itself.
        /// </summary>
        private MainForm.ChatEventArgs chatEventArgs;
        /// <summary>
        /// Holds the result of a Begin-style asynchronous call; the matching End call needs this
        /// same object to finish the operation.
        /// </summary>
        private IAsyncResult asyncResult;
        /// <summary>
        /// A second Windows Forms timer, which also raises Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer pollTimer;
        /// <summary>
        /// Reusing one Random avoids new instances created close together sharing a seed and
        /// repeating values; the class is not thread-safe, so it should be used from one thread.
        /// </summary>
        private Random random;
        /// <summary>
        /// Defaults to zero until assigned.
        /// </summary>
        private int baseDelay;
    }
}
