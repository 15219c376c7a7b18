/*
 * Declares the state of a Windows Forms user control for client medical visits that also
 * implements IMediaSupplier. It holds the visit lists and the current visit, a set of status
 * flags, printing objects, callback delegates and the child controls, plus two native Windows
 * imports. The partial modifier lets the class be written as several declarations that compile
 * into one type, so all of those declarations share these fields.
 */
using App.Appointments;
using Microsoft.Office.Interop.Outlook;
using Brividor.ClientClassLibrary;
using Brividor.DorriVio;
using Brividor.GenericDatabaseLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.VelriTra;
using Brividor.CommonElleliaHelpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Provides a custom control that displays information
    /// about any client medical visits.
    /// </summary>
    public partial class MedicalVisitControl : UserControl, IMediaSupplier
    {
        #region Member variables

        /// <summary>
        /// Only isSaving below has an initializer, so every other instance field here starts at its
        /// type's default until it is assigned: references and arrays are null, ints are 0 and
        /// flags are false.
        /// </summary>
        private VisitControlOptions options;
        /// <summary>
        /// ImageList is a Component that owns a native image list handle. An instance should be
        /// disposed once it is no longer needed, rather than left for finalization to release.
        /// </summary>
        private ImageList iconImages;
        private ImageList tabIcons;
        private ClientClassLibrary.Client client;
        private int currentMediaId;

        private AppointmentClassLibrary.MedicalVisit currentVisit;
        private List<AppointmentClassLibrary.MedicalVisit> visits;
        private List<AppointmentClassLibrary.MedicalVisit> foundVisits;
        /// <summary>
        /// Both ints start at 0, not -1, so before any assignment they already equal the first
        /// position of a zero-based list; the default alone cannot tell the first item apart from
        /// nothing.
        /// </summary>
        private int foundVisitIndex;
        private int selectedVisitIndex;

        private bool isLoading;
        private bool hasUnsavedChanges;
        private bool isPrinting;
        private bool isLocked;
        /// <summary>
        /// Static, so one value is shared by every instance of this control in the application
        /// domain. Setting it from one instance is seen by all the others, and it keeps its value
        /// after those instances are disposed.
        /// </summary>
        private static bool isTemplateLoaded;
        /// <summary>
        /// PrintDocument raises PrintPage once for each page until a handler sets HasMorePages to
        /// false. Any value that must carry over from one page to the next therefore has to live in
        /// a field, because locals are lost between those calls.
        /// </summary>
        private PrintDocument printDocument;
        private PdfPrintService printLayout;
        private string mediaFolder;

        private string reportTitle;

        private IMedicalVisitDatabase database;

        private Brividor.WeeklyScheduleControl.ScheduleControl scheduleView;
        private string imageFilterPattern;
        private string dicomFilterPattern;
        private string filterLabel2;
        private int filterIndex;
        /// <summary>
        /// These four arrays stay null until assigned, so indexing or looping over any of them
        /// before then throws NullReferenceException.
        /// </summary>
        private Label[] labels;
        private TextBoxWithQuickInsert[] quickInsertBoxes;
        private Control[] controls;
        private VisitValueControl[] valueControls;
        private Brividor.GenericDatabaseLibrary.IWarehouseSupplier warehouseSupplier;
        /// <summary>
        /// The delegate fields from here through emailHandler are null until a callback is
        /// assigned. Invoking one while it is null throws NullReferenceException, so each call
        /// needs a null check or the ?. operator.
        /// </summary>
        private ClientHandler clientChosen;
        private AppointmentHandler appointmentHandler;
        private AppointmentHandler rescheduleHandler;
        private PatientHandler patientHandler;
        private Brividor.DrugsAndRecipes.OpenDrugsDBHandler drugRequested;
        private VisitsHandler visitsCallback;
        private EventHandler changeHandler;
        private SendEmailHandler emailHandler;
        private AxMediaPlayer.AxMediaPlayer mediaPlayer;
        /// <summary>
        /// C# names are case-sensitive, so this field is separate from the inherited ActiveControl
        /// property. It does not follow focus; it holds only whatever was last assigned to it.
        /// </summary>
        private System.Windows.Forms.Control activeControl;
        private Patient currentPatient;
        private Brividor.GenericDatabaseLibrary.Doctor attendingDoctor;
        private int printedChars;
        private int columnCount;
        private Brividor.RichEditorControls.AdvRichTextBox notesEditor;
        private string savedRtf;
        private bool isReadOnly;
        /// <summary>
        /// Rectangle is a value type, so this field starts as an empty rectangle at 0,0 with zero
        /// width and height rather than null. Assigning it copies all four values.
        /// </summary>
        private System.Drawing.Rectangle dragBounds;
        /// <summary>
        /// Starts as Orientation.Horizontal, the enum's zero value. When that value is given to a
        /// SplitContainer, Horizontal stacks the two panels top and bottom.
        /// </summary>
        private Orientation splitOrientation;
        /// <summary>
        /// Instance field initializers run before the base class constructor does, so this is
        /// already true when any constructor body starts.
        /// </summary>
        private bool isSaving = true;
        private bool isValid;
        /// <summary>
        /// A const field is implicitly static and fixed at compile time, so every instance uses
        /// this one value and it cannot change while the program runs.
        /// </summary>
        private const string ExtraTextSeparator = "§§§BRIVIDOR.EXTRATEXTSEPARATOR§§§";
        private Brividor.GenericDatabaseLibrary.DoctorGroup doctorGroup;
        private Brividor.RichEditorControls.RichEditorControl richEditor;
        #endregion

        #region Designer variabes
        /// <summary>
        /// Disposing an IContainer disposes every component that was added to it, so non-visual
        /// components registered with it are released together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel toolPanel;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private System.Windows.Forms.ToolStripButton printButton;
        private System.Windows.Forms.ToolStripButton saveButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton closeButton;
        private System.Windows.Forms.Panel contentPanel;
        /// <summary>
        /// A TabControl shows only its selected TabPage; the other pages stay in its TabPages
        /// collection and keep their child controls and values while hidden.
        /// </summary>
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage notesTab;
        private Brividor.RichEditorControls.RichEditorControl memoEditor;
        private System.Windows.Forms.TabPage diagnosisTab;
        private System.Windows.Forms.TabPage letterTab;
        private System.Windows.Forms.ToolStripSeparator firstSeparator;
        /// <summary>
        /// A SplitContainer holds exactly two panels, Panel1 and Panel2, separated by a movable
        /// splitter. SplitterDistance gives the splitter's position in pixels from the left or top
        /// edge, depending on Orientation.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.ToolStripSeparator secondSeparator;
        private System.Windows.Forms.ToolStripLabel dateLabel;
        private System.Windows.Forms.ToolStripLabel timeLabel;
        private System.Windows.Forms.ToolStripSeparator thirdSeparator;
        private System.Windows.Forms.ToolStripLabel patientLabel;
        private System.Windows.Forms.ToolStripLabel doctorLabel;
        private System.Windows.Forms.ToolStripSeparator fourthSeparator;
        private System.Windows.Forms.ToolStripButton addVisitButton;
        private System.Windows.Forms.ToolStripSeparator fifthSeparator;
        private System.Windows.Forms.ToolStripButton editVisitButton;
        private System.Windows.Forms.ToolStripButton printVisitButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private System.Windows.Forms.ToolStripLabel letterLabel;
        private Brividor.RichEditorControls.LetterControl letterEditor;
        private System.Windows.Forms.ToolStripSeparator sixthSeparator;
        /// <summary>
        /// A ListView shows its ColumnHeader captions and extra columns only when View is Details.
        /// In the other views each item shows only its main text.
        /// </summary>
        private System.Windows.Forms.ListView visitListView;
        private System.Windows.Forms.ColumnHeader dateColumn;
        private ThumbnailBar thumbnailBar;
        private System.Windows.Forms.Label statusLabel;
        private PicturePanel picturePanel;
        private System.Windows.Forms.TabPage imagesTab;
        private System.Windows.Forms.TabPage documentsTab;
        private System.Windows.Forms.TabPage sectionTab3;
        private System.Windows.Forms.TabPage historyTab;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label complaintLabel;
        private System.Windows.Forms.Label findingsLabel;
        private System.Windows.Forms.Label sectionLabel3;
        private System.Windows.Forms.Label followUpLabel;
        private System.Windows.Forms.Label adviceLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert complaintBox;
        private System.Windows.Forms.Label weightLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert weightBox;
        private System.Windows.Forms.Label heightLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert heightBox;
        private System.Windows.Forms.Label bloodPressureLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert bloodPressureBox;
        private System.Windows.Forms.Label pulseLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert pulseBox;
        private System.Windows.Forms.Label temperatureLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert temperatureBox;
        private System.Windows.Forms.Label oxygenLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert oxygenBox;
        private System.Windows.Forms.Label respirationLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert respirationBox;
        private System.Windows.Forms.Label glucoseLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert glucoseBox;
        private System.Windows.Forms.Label painLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert painBox;
        private System.Windows.Forms.Label allergyLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert allergyBox;
        private System.Windows.Forms.Label medicationLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert medicationBox;
        private System.Windows.Forms.Label diagnosisLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert diagnosisBox;
        private System.Windows.Forms.Label procedureLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert procedureBox;
        private System.Windows.Forms.Label referralLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert referralBox;
        private System.Windows.Forms.Label smokingLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert smokingBox;
        private System.Windows.Forms.Label alcoholLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert alcoholBox;
        private System.Windows.Forms.Label exerciseLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert exerciseBox;
        private System.Windows.Forms.TextBox headingTextBox;
        private System.Windows.Forms.Label remarksLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert followUpBox;
        private System.Windows.Forms.Label followUpDateLabel;
        private Brividor.DorriVio.TextBoxWithQuickInsert followUpDateBox;
        private System.Windows.Forms.TextBox nextVisitTextBox;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.Panel bodyPanel;
        private System.Windows.Forms.Panel sidebarPanel;
        private System.Windows.Forms.Panel summaryPanel;
        private System.Windows.Forms.Panel detailPanel;
        private System.Windows.Forms.Label vitalsLabel;
        private System.Windows.Forms.GroupBox vitalsGroup;
        private Brividor.DorriVio.TextBoxWithQuickInsert vitalsNotesBox;
        private System.Windows.Forms.GroupBox diagnosisGroup;
        private Brividor.DorriVio.TextBoxWithQuickInsert diagnosisNotesBox;
        private System.Windows.Forms.GroupBox treatmentGroup;
        private Brividor.DorriVio.TextBoxWithQuickInsert treatmentNotesBox;
        private System.Windows.Forms.Panel filterPanel;
        /// <summary>
        /// A ContextMenuStrip opens on right-click only for the controls whose ContextMenuStrip
        /// property refers to it; declaring it does not attach it to anything.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripSeparator contextSeparator;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFollowUpVisit;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuSpecialVisit;
        /// <summary>
        /// Clicking a ToolStripDropDownButton opens its drop-down list and has no separate action
        /// of its own, unlike the split button below.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton dropDownButton;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorAfterExport;
        private System.Windows.Forms.ToolStripMenuItem imageMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorAfterPrint;
        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
        private System.Windows.Forms.Label noteLabel;
        private System.Windows.Forms.Label signatureLabel;
        private System.Windows.Forms.Label visitDateLabel;
        private System.Windows.Forms.Label reasonLabel;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.Label statusTextLabel;
        private System.Windows.Forms.Label codeLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.Label phoneLabel;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.Label insuranceLabel;
        private System.Windows.Forms.Label policyLabel;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.Label ageLabel;
        private System.Windows.Forms.Label genderLabel;
        private System.Windows.Forms.Label occupationLabel;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.Label roomLabel;
        private System.Windows.Forms.Label bedLabel;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.Panel dayPanel;
        private System.Windows.Forms.Panel weekPanel;
        private System.Windows.Forms.Panel monthPanel;
        private System.Windows.Forms.Panel yearPanel;
        private System.Windows.Forms.Panel agendaPanel;
        private System.Windows.Forms.Panel notePanel;
        private System.Windows.Forms.Panel reminderPanel;
        private System.Windows.Forms.Panel alertPanel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Panel warningPanel;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Panel commentPanel;
        private System.Windows.Forms.Panel attachmentPanel;
        private System.Windows.Forms.Panel imagePanel;
        private System.Windows.Forms.Panel scanPanel;
        private System.Windows.Forms.Panel documentPanel;
        private System.Windows.Forms.Panel signaturePanel;
        private System.Windows.Forms.Panel consentPanel;
        private System.Windows.Forms.Panel reportPanel;
        private System.Windows.Forms.Panel printPanel;
        private System.Windows.Forms.Panel exportPanel;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
        /// <summary>
        /// A ToolStripSplitButton has two parts: clicking the button face raises ButtonClick, while
        /// the arrow opens DropDownItems, and picking one of those raises DropDownItemClicked or
        /// that item's own Click.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton previousNextSplitButton;
        private System.Windows.Forms.ToolStripMenuItem previousResultItem;
        private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorA;
        private System.Windows.Forms.ToolStripMenuItem reportMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorB;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorC;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripButton undoButton;
        private System.Windows.Forms.ToolStripSeparator separatorD;
        private System.Windows.Forms.ToolStripSeparator separatorE;
        private System.Windows.Forms.Label footerLabel;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader valueColumn;
        private System.Windows.Forms.SplitContainer detailSplitter;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripLabel sizeLabel;
        private System.Windows.Forms.ToolStripSeparator separatorF;
        private System.Windows.Forms.ToolStripSeparator separatorG;
        private System.Windows.Forms.ToolStripDropDownButton moreButton;
        private System.Windows.Forms.ToolStripSeparator separatorH;
        private System.Windows.Forms.ToolStripMenuItem firstMenuItem;
        private System.Windows.Forms.ToolStripMenuItem secondMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thirdMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fourthMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fifthMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorI;
        private System.Windows.Forms.ToolStripSeparator separatorJ;
        private System.Windows.Forms.ToolStrip secondaryToolStrip;
        private System.Windows.Forms.ToolStripButton firstButton;
        private System.Windows.Forms.ToolStripButton secondButton;
        private System.Windows.Forms.ToolStripSeparator separatorK;
        private System.Windows.Forms.ToolStripButton thirdButton;
        private System.Windows.Forms.ToolStripSeparator separatorL;
        private System.Windows.Forms.ToolStripButton fourthButton;
        private System.Windows.Forms.ToolStripSeparator separatorM;
        private System.Windows.Forms.ToolStripLabel versionLabel;
        private System.Windows.Forms.ToolStrip filterToolStrip;
        private System.Windows.Forms.ToolStripButton firstFilterButton;
        private System.Windows.Forms.ToolStripButton secondFilterButton;
        private System.Windows.Forms.ToolStripSeparator separatorN;
        private System.Windows.Forms.ToolStripButton thirdFilterButton;
        private System.Windows.Forms.ToolStripButton fourthFilterButton;
        private System.Windows.Forms.ToolStripSeparator separatorO;
        private System.Windows.Forms.ToolStripLabel filterLabel;
        private System.Windows.Forms.ToolStripSeparator separatorP;
        private System.Windows.Forms.ToolStrip navToolStrip;
        private System.Windows.Forms.ToolStripButton backButton;
        private System.Windows.Forms.ToolStripButton forwardButton;
        private System.Windows.Forms.ToolStripButton homeButton;
        private System.Windows.Forms.ToolStripSeparator separatorQ;
        private System.Windows.Forms.ToolStripLabel pageLabel;
        private System.Windows.Forms.ToolStripSeparator separatorR;
        private System.Windows.Forms.ToolStrip bottomToolStrip;
        private System.Windows.Forms.ToolStripButton firstBottomButton;
        private System.Windows.Forms.ToolStripButton secondBottomButton;
        private System.Windows.Forms.ToolStripSeparator separatorS;
        private System.Windows.Forms.ToolStripButton thirdBottomButton;
        private System.Windows.Forms.ToolStripButton fourthBottomButton;
        private System.Windows.Forms.ToolStripSeparator separatorT;
        private System.Windows.Forms.ToolStripLabel bottomLabel;
        private System.Windows.Forms.ToolStripSeparator separatorU;
        private System.Windows.Forms.ToolStripSeparator separatorV;
        private System.Windows.Forms.ToolStripMenuItem gridMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorW;
        private System.Windows.Forms.ToolStripMenuItem listMenuItem;
        private System.Windows.Forms.ColumnHeader statusColumn;
        private System.Windows.Forms.ToolStripMenuItem dateMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorX;
        private System.Windows.Forms.ToolStripSeparator separatorY;
        private System.Windows.Forms.ToolStripSeparator separatorZ;
        private System.Windows.Forms.ToolStripSeparator separatorAA;
        private System.Windows.Forms.ToolStripMenuItem previewMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorAB;
        private System.Windows.Forms.ToolStripMenuItem menuInsertDosage;
        private System.Windows.Forms.ToolStripMenuItem menuInsertText;
        private System.Windows.Forms.TabPage attachmentsTab;
        /// <summary>
        /// FlowLayoutPanel places its children one after another in FlowDirection order, which is
        /// LeftToRight by default. It wraps to a new row when WrapContents is true, which is also
        /// the default.
        /// </summary>
        private FlowLayoutPanel flowPanel;
        private System.Windows.Forms.ToolStrip attachmentToolStrip;
        private System.Windows.Forms.ToolStripButton addAttachmentButton;
        private System.Windows.Forms.ToolStripButton removeAttachmentButton;
        private System.Windows.Forms.ToolStripSeparator separatorAC;
        private System.Windows.Forms.ToolStripButton openAttachmentButton;
        private System.Windows.Forms.ToolStripButton saveAttachmentButton;
        private System.Windows.Forms.ToolStripSeparator separatorAD;
        private System.Windows.Forms.ToolStripLabel attachmentCountLabel;
        private System.Windows.Forms.ToolStripSeparator separatorAE;
        private System.Windows.Forms.ToolStripMenuItem attachmentMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorAF;
        private System.Windows.Forms.ToolStripSeparator separatorAG;
        private System.Windows.Forms.ToolStripMenuItem emailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem faxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mailMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archiveMenuItem;
        private System.Windows.Forms.ToolStripSeparator separatorAH;
        private System.Windows.Forms.ToolStripMenuItem deleteAttachmentMenuItem;
        #endregion

        /// <summary>
        /// CharSet.Auto marshals both strings as UTF-16 on Windows NT-based systems. The int result
        /// is an HRESULT: 0 means success and a negative value means failure. The call changes only
        /// the window whose handle is passed, and reading Control.Handle creates that handle if it
        /// does not exist yet.
        /// </summary>
        [DllImport("UxTheme.dll", CharSet = CharSet.Auto)]
        public extern static int SetWindowTheme(IntPtr hwnd, String pszSubAppName, String pszSubIdList);

        /// <summary>
        /// GDI handles, such as the HBITMAP returned by Bitmap.GetHbitmap, are not freed by the
        /// garbage collector, so each one must be passed here once it is no longer used.
        /// DeleteObject returns false if the handle is invalid or is still selected into a device
        /// context.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
    }
}
