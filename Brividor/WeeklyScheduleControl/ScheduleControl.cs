/*
 * Declares the state of a partial Windows Forms user control that works over Appointment objects.
 * The state covers the current display mode and selected day, grid and header geometry, text
 * formatting resources, and references to a schedule database, options, a prestations supplier and
 * SMS objects. It also holds a set of handler delegate fields, timers, clipboard state for an
 * appointment with its prestations, and the toolbar, menu and button controls. Because the class
 * is partial, these fields are the state that its other parts read and write, and three static
 * fields are shared by every instance.
 */
namespace Brividor.WeeklyScheduleControl
{
    using Prestations;
    using Brividor.AppointmentClassLibrary;
    using Brividor.ClientClassLibrary;
    using Brividor.GenericDatabaseLibrary;
    using Brividor.SmsProviderGateway;
    using Scheduling;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class ScheduleControl : UserControl
    {
        #region fields

        /// <summary>
        /// displayMode and selectedDayIndex locate the current view. selectedDayIndex and lastHour
        /// are bytes, so they hold only 0 to 255. Storing a computed int in them needs a cast,
        /// which under default unchecked arithmetic wraps rather than fails: 256 becomes 0 and 300
        /// becomes 44.
        /// </summary>
        private ScheduleDisplayMode displayMode;
        private byte selectedDayIndex;
        private byte lastHour;
        /// <summary>
        /// Initialised to an empty list when the control is built, so it can be enumerated or added
        /// to before any load. dayAppointments has no initializer and stays null until assigned, so
        /// reading its members first throws NullReferenceException.
        /// </summary>
        private List<Appointment> appointments = new List<Appointment>();
        private List<Appointment> dayAppointments;
        /// <summary>
        /// A byte, so the id it keeps is limited to 0 to 255.
        /// </summary>
        private byte callbackLocationId;
        /// <summary>
        /// Every bool field in this class starts false. Flags such as dragInProgress,
        /// suppressRefresh, isLocked, allowEditing, isPrinting, isDirty and isBusy therefore begin
        /// in their off state until code sets them.
        /// </summary>
        private bool dragInProgress;
        /// <summary>
        /// Size and Rectangle are value types, so cellSize, dayColumnSize, minimumSize, gridBounds
        /// and headerBounds start with zero width, height and position. They stay that way until
        /// layout code assigns them, and an integer division by one of those zero dimensions would
        /// throw DivideByZeroException.
        /// </summary>
        private Size cellSize;
        private Size dayColumnSize;
        private Size minimumSize;
        private Rectangle gridBounds;
        private Rectangle headerBounds;
        /// <summary>
        /// Public and created per instance as 9-point Arial, so outside code can read or replace it
        /// directly. Font wraps a GDI+ resource and implements IDisposable, which means a replaced
        /// font is not released by the replacement itself.
        /// </summary>
        public System.Drawing.Font labelFont = new System.Drawing.Font("Arial", 9);
        /// <summary>
        /// No initializer, so it is null until assigned. StringFormat, like Font and Cursor,
        /// implements IDisposable.
        /// </summary>
        private StringFormat centeredFormat;
        /// <summary>
        /// Supplies culture-specific day and month names and date patterns when it is set. Until
        /// then it is null.
        /// </summary>
        private DateTimeFormatInfo dateFormatInfo;
        private ToolStripDropDownButton locationDropDown;
        private ToolStripMenuItem multiLocationMenuItem;
        private StringFormat leftAlignedFormat;
        private Appointment selectedAppointment;
        /// <summary>
        /// A Point value type, so it starts at (0, 0) until a mouse press is recorded.
        /// </summary>
        private Point mouseDownPoint;
        private bool suppressRefresh;
        private Cursor blackCursor;
        private Cursor callbackCursor;
        private Appointment callbackAppointment;
        private FindAppointmentData findData;
        private ToolStripSplitButton locationSplitButton;
        /// <summary>
        /// These service references have no initializer and are null until the control is given
        /// them. Any member access on them before that throws.
        /// </summary>
        private IScheduleDatabase database;
        private ScheduleControlOptions options;
        private IPrestationsSupplier prestationsSupplier;
        private AutomaticSmsManagement smsManager;
        private SmsBaseGateway smsGateway;
        private ColoursKeyWindow colourKeyWindow;
        private bool hasUnavailableTime;
        private bool isLocked;
        /// <summary>
        /// Each handler field holds a delegate and is null until assigned, so invoking one unset
        /// throws NullReferenceException; calls through them need a null test or ?.Invoke. Plain
        /// assignment replaces an earlier handler, while += combines them into one multicast
        /// delegate.
        /// </summary>
        private ScheduleDisplayModeHandler displayModeDelegate;
        private AppointmentDeleteHandler deleteHandler;
        private AppointmentHandler appointmentClickDelegate;
        private DateTimeHandler dateTimeHandler;
        private DateChangedHandler dateChangeDelegate;
        private AppointmentHandler appointmentMovedHandler;
        private AppointmentHandler appointmentChangedHandler;
        private ClientHandler clientHandler;
        private PatientInfoHandler clientDetailsDelegate;
        private AppointmentAlertHandler alertHandler;
        private AppointmentCreationHandler creationHandler;
        private AppointmentsHandler appointmentsHandler;
        private BillCreationHandler billCreationHandler;
        private EventHandler refreshHandler;
        private SendEmailHandler emailHandler;
        private bool allowEditing;
        /// <summary>
        /// Static, so one value serves every ScheduleControl in the application domain. Setting it
        /// through one instance changes what all the others see.
        /// </summary>
        private static ScheduleControlOptions defaultOptions;
        private ListView appointmentListView;
        private bool isPrinting;
        /// <summary>
        /// Also static and shared across instances. It starts false until some code sets it.
        /// </summary>
        private static bool thisPcCanSendAutomaticSms;
        /// <summary>
        /// Static string shared by all instances. It is null until first assigned.
        /// </summary>
        private static string cachedText;
        private bool isDirty;
        private bool isBusy;
        /// <summary>
        /// The appointment pressed to start a drag in the day view, kept apart from
        /// selectedAppointment. Code that clears or compares the selection has to decide which one
        /// it means.
        /// </summary>
        private Appointment draggedAppointment;
        private AppointmentBlock dayLayout;
        /// <summary>
        /// The three Timer fields are null until created, and a timer does nothing until started.
        /// </summary>
        private Timer refreshTimer;
        private AppointmentBlock dragPreview;
        /// <summary>
        /// clipboardAppointment, clipboardPrestations and clipboardCopied make up the copy state:
        /// the appointment and its PrestationInApp list together, plus a flag that starts false.
        /// The list has no initializer and is null until assigned.
        /// </summary>
        private Appointment clipboardAppointment;
        private List<PrestationInApp> clipboardPrestations;
        private bool clipboardCopied;
        private IDHandler goToBillHandler;
        private BillDetailsHandler billDetailsHandler;
        private BillDetailsHandler billDetailsChangedHandler;
        private SelectBillHandler selectBillHandler;
        private DoctorGroup doctorGroup;
        private Timer autoSaveTimer;
        private bool isConfirmationDialogOpen;
        private bool hasShownBusyWarning;
        private bool continueCallbacks;
        private Timer clockTimer;
        /// <summary>
        /// In the standard Windows Forms designer pattern, this container holds components such as
        /// timers and context menus so they are disposed together with the control.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The remaining fields reference the context menus, toolbar buttons, menu items,
        /// separators and buttons that make up the control's user interface. They are null until
        /// created and wired.
        /// </summary>
        private ContextMenuStrip appointmentMenu;
        private ToolStripMenuItem appointmentMenuEdit;
        private ToolStripMenuItem appointmentMenuDelete;
        private ToolStripMenuItem appointmentMenuMove;
        private ToolStrip mainToolStrip;
        private ToolStripButton backButton;
        private ToolStripButton headerLabel;
        private ToolStripButton todayButton;
        private ToolStripSeparator toolbarSeparatorOne;
        private ToolStripSeparator toolbarSeparatorTwo;
        private ToolStripMenuItem printMenuItem;
        private ToolStripButton navRightButton;
        private ToolStripButton exportButton;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripSeparator menuSeparatorOne;
        private ToolStripSeparator menuSeparatorTwo;
        private ContextMenuStrip slotMenu;
        private ContextMenuStrip blockMenu;
        private ToolStripMenuItem blockMenuCreate;
        private ToolStripMenuItem blockMenuEdit;
        private ToolStripMenuItem blockMenuDelete;
        private ToolStripMenuItem blockMenuPrint;
        private ToolStripSeparator blockMenuSeparatorOne;
        private ToolStripMenuItem slotMenuBook;
        private ToolStripMenuItem slotMenuRepeat;
        private ToolStripMenuItem slotMenuBlock;
        private ToolStripSeparator slotMenuSeparatorOne;
        private ToolStripSeparator slotMenuSeparatorTwo;
        private ToolStripMenuItem viewDayItem;
        private ToolStripMenuItem viewWeekItem;
        private ToolStripMenuItem viewMonthItem;
        private ToolStripSeparator viewSeparatorOne;
        private ToolStripMenuItem printPreviewItem;
        private ToolStripSeparator viewSeparatorTwo;
        private ToolStripMenuItem zoomItem;
        private ToolStripSeparator zoomSeparator;
        private ToolStripSeparator gridSeparatorOne;
        private ToolStripSeparator gridSeparatorTwo;
        private ToolStripButton refreshButton;
        private ToolStripMenuItem filterMenuItem;
        private ToolStripMenuItem filterClearItem;
        private ToolStripSeparator filterSeparatorOne;
        private ToolStripSeparator filterSeparatorTwo;
        private ToolStripMenuItem filterApplyItem;
        private ContextMenuStrip dayMenu;
        private ToolStripMenuItem dayMenuOpen;
        private ToolStripSeparator dayMenuSeparator;
        private ToolStripMenuItem dayMenuPrint;
        private ToolStripMenuItem dayMenuExport;
        private ToolStripMenuItem dayMenuClose;
        private ToolStripButton undoButton;
        private ToolStripMenuItem redoMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem cutMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem renameMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripSeparator helpSeparator;
        private Button column1Button;
        private Button cancelButton;
        private Button applyButton;
        private Button closeButton;
        private ToolStripMenuItem contextSaveItem;
        private ToolStripMenuItem contextLoadItem;
        private ToolStripMenuItem contextResetItem;
        private ToolStripMenuItem contextCopyItem;
        private ToolStripMenuItem contextPasteItem;
        private ToolStripMenuItem contextDeleteItem;
        private ToolStripMenuItem contextInsertItem;
        private ToolStripMenuItem contextMoveItem;
        private ToolStripMenuItem contextRepeatItem;
        private ToolStripMenuItem contextPrintItem;
        private ToolStripSeparator contextSeparatorOne;
        private ToolStripMenuItem contextExportItem;
        private ToolStripMenuItem contextImportItem;
        private ToolStripMenuItem contextRefreshItem;
        private ToolStripMenuItem contextSettingsItem;
        private ToolStripMenuItem contextHelpItem;
        private ToolStripSeparator contextSeparatorTwo;
        private ToolStripMenuItem reportMenuItem;
        private ToolStripMenuItem reportPrintItem;
        private ToolStripMenuItem reportExportItem;
        private ToolStripMenuItem reportEmailItem;
        private ToolStripSeparator reportSeparatorOne;
        private ToolStripSeparator reportSeparatorTwo;
        private Label callbackLabel;
        private ToolStripSeparator statusSeparatorOne;
        private ToolStripSeparator statusSeparatorTwo;
        private ToolStripMenuItem statusMenuItem;
        private ToolStripMenuItem statusDetailItem;
        private ToolStripSplitButton savedSearchesButton;
        private ToolStripMenuItem printSetupItem;
        private ToolStripMenuItem printOptionsItem;
        private ToolStripMenuItem printCopiesItem;
        private ToolStripMenuItem printRangeItem;
        private ToolStripMenuItem printHeaderItem;
        private ToolStripMenuItem printFooterItem;
        private ContextMenuStrip printMenu;
        private ToolStripMenuItem printMenuStart;
        private ToolStripSeparator printMenuSeparator;
        private ToolStripMenuItem printMenuEnd;
        private ToolStripMenuItem printMenuCancel;
        private ToolStripSplitButton shareSplitButton;
        private ToolStripMenuItem shareEmailItem;
        private ToolStripMenuItem shareFaxItem;
        private ToolStripSplitButton exportSplitButton;
        private ToolStripSeparator exportSeparator;
        private ToolStripMenuItem exportCsvItem;
        private ToolStripMenuItem exportPdfItem;
        private ToolStripMenuItem exportXmlItem;
        private ToolStripSeparator exportMenuSeparator;
        private ToolStripMenuItem exportPrinterItem;
        private ToolStripButton columnToggleButton;
        private ToolStripMenuItem historyItem;
        private ToolStripMenuItem historyClearItem;
        private ToolStripMenuItem historyBackItem;
        private ToolStripMenuItem historyForwardItem;
        private ToolStripSeparator historySeparator;
        private ToolStripMenuItem settingsItem;
        private ToolStripMenuItem settingsResetItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem settingsColourItem;
        private ToolStripSeparator settingsSeparatorTwo;
        private ToolStripMenuItem languageItem;
        private ToolStripButton languageButton;
        private ToolStripSeparator languageSeparatorOne;
        private ToolStripSeparator languageSeparatorTwo;
        private ToolStripMenuItem languageEnglishItem;
        private ToolStripSeparator languageSeparatorThree;
        private ToolStripMenuItem languageFrenchItem;
        private ToolStripSeparator languageSeparatorFour;
        private ToolStripMenuItem layoutItem;
        private ToolStripMenuItem layoutResetItem;
        private ToolStripDropDownButton categoryButton;
        private ToolStripSeparator layoutSeparator;
        #endregion fields
    }
}
