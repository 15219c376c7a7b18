/*
 * Declares the schedule control's public events, its drawing and layout state, and its licence
 * check and construction sequence. Each event keeps its subscribers in a private delegate field,
 * so invoking that field reaches everyone who subscribed through the event. The constructor first
 * starts logging and then runs CheckSecurityFingerprint. Only when that check passes does it build
 * the components, drawing objects, dimensions, caches and labels, and attach its own mouse, drag
 * and date handlers. CheckSecurityFingerprint builds candidate keys from registry values, the
 * doctor count, the activation key and the program version, hashes each with ComputeHashToken, and
 * compares the result with the stored fingerprint.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brividor.AppointmentClassLibrary;
using System.Globalization;
using Brividor.ClientClassLibrary;
using Brividor.GenericDatabaseLibrary;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Security.Cryptography;
using System.Web;
using System.IO;
using Scheduling;

namespace Brividor.WeeklyScheduleControl {
    /// <summary>
    /// This control provides graphical interface and functionality to the schedule.
    /// </summary>
    public partial class ScheduleControl : UserControl {
        /// <summary>
        /// Occurs when the display mode of the schedule changes.
        /// </summary>
        public event ScheduleDisplayModeHandler DisplayModeChanged {
            // The accessors forward straight to displayModeDelegate with delegate combine and
            // remove, so a handler added twice runs twice and must be removed twice; the other
            // events below follow the same pattern.
            add { displayModeDelegate += value; }
            remove { displayModeDelegate -= value; }
        }
        /// <summary>
        /// Occurs when the delete button is clicked from the appointment context menu.
        /// This event is fired when the schedule wants to delete the specified appointment.
        /// </summary>
        public event AppointmentDeleteHandler OkToDeleteAppointment {
            add { deleteHandler += value; }
            remove { deleteHandler -= value; }
        }
        /// <summary>
        /// Occurs when an appointment is clicked by the user.
        /// </summary>
        public event AppointmentHandler AppointmentClick {
            add { appointmentClickDelegate += value; }
            remove { appointmentClickDelegate -= value; }
        }
        /// <summary>
        /// Occurs when an empty space on the schedule is clicked by the user.
        /// </summary>
        public event DateTimeHandler EmptySpaceClick {
            add { dateTimeHandler += value; }
            remove { dateTimeHandler -= value; }
        }
        /// <summary>
        /// Occurs when the visible date on the schedule changes.
        /// </summary>
        public event DateChangedHandler DateChange {
            add { dateChangeDelegate += value; }
            remove { dateChangeDelegate -= value; }
        }
        /// <summary>
        /// Occurs when the first custom action is to be performed.
        /// </summary>
        public event AppointmentHandler CustomAction1 {
            // Subscribers to CustomAction1 are stored in appointmentMovedHandler, so this event
            // fires wherever that field is invoked.
            add { appointmentMovedHandler += value; }
            remove { appointmentMovedHandler -= value; }
        }
        /// <summary>
        /// Occurs when the second custom action is to be performed.
        /// </summary>
        public event AppointmentHandler CustomAction2 {
            // Subscribers to CustomAction2 are stored in appointmentChangedHandler, so this event
            // fires wherever that field is invoked.
            add { appointmentChangedHandler += value; }
            remove { appointmentChangedHandler -= value; }
        }
        /// <summary>
        /// Occurs when the parent control is requested to show a client's details.
        /// </summary>
        public event ClientHandler GoToClientRequest {
            add { clientHandler += value; }
            remove { clientHandler -= value; }
        }
        /// <summary>
        /// Occurs usually as a result of clicking the appropriate context menu item on a Patient.
        /// </summary>
        public event Brividor.ClientClassLibrary.PatientInfoHandler OnClientDetailsRequest {
            add { clientDetailsDelegate += value; }
            remove { clientDetailsDelegate -= value; }
        }
        /// <summary>
        /// Occurs when an appointment with an alert is saved or deleted.
        /// </summary>
        public event AppointmentAlertHandler SetAppointmentAlert {
            add { alertHandler += value; }
            remove { alertHandler -= value; }
        }

        private byte displayEndHour = 13;

        /// <summary>
        /// This field and lastTaskSearch are static, so every ScheduleControl in the process shares
        /// one value of each.
        /// </summary>
        private static FileStream logFileStream = null;
        private static PendingScheduleTaskSearchDialog.SearchCriteria lastTaskSearch = new PendingScheduleTaskSearchDialog.SearchCriteria();
        /// <summary>
        /// Gets a value indicating whether the component is currently being designed with a graphical interface.
        /// </summary>
        /// <returns>True if design mode is currently enabled. False if not.</returns>
        public bool DesignMode {
            // Hides the inherited Component.DesignMode and decides only by the running process
            // name; when it matches the resource string, CheckSecurityFingerprint passes at once.
            get {
                return Process.GetCurrentProcess().ProcessName == ResourceStrings.GetString(67163);
            }
        }
        /// <summary>
        /// Tries to establish if the control has been licensed to the current installation by verifying if the latest registry fingerprint matches the expected results.
        /// In the case if it does not, searches if the right values and right key are to be found within a reasonable amount of time in the registry.
        /// </summary>
        /// <returns>True if the fingerprint seems correct, false otherwise.</returns>
        public bool CheckSecurityFingerprint() {
            // In design mode no registry or database value is read.
            if (DesignMode) {
                return true;
            }
            string key = ResourceStrings.GetString(7490);
            // All three values come from the same registry key, and each falls back to the default
            // passed here when its value name is absent.
            string storedFingerprint = (string)Microsoft.Win32.Registry.GetValue(key, ResourceStrings.GetString(67176), "");
            string registeredName = (string)Microsoft.Win32.Registry.GetValue(key, ResourceStrings.GetString(67197), "");
            string licensingAgent = (string)Microsoft.Win32.Registry.GetValue(key, ResourceStrings.GetString(67222), "");
            int numberOfDoctors = Brividor.GenericDatabaseLibrary.DatabaseHelper.DoctorCount;
            int numberOfArchives;
            // A single doctor gives 1. Otherwise the count is rounded up to the next multiple of
            // ten: 7 doctors gives (int)(0.6 + 1) * 10 = 10, 11 gives 20 and 12 gives 20.
            if (numberOfDoctors == 1) {
                numberOfArchives = 1;
            } else {
                numberOfArchives = (int)(((numberOfDoctors - 1) / 10d) + 1) * 10;
            }
            // For this registered-name suffix the count snaps to a fixed tier: 1 becomes 4, 10
            // stays 10, 30 becomes 50, 60 becomes 75, and anything above 75 becomes 1000.
            if (registeredName.EndsWith(ResourceStrings.GetString(67245))) {
                if (numberOfArchives <= 4) {
                    numberOfArchives = 4;
                } else if (numberOfArchives <= 10) {
                    numberOfArchives = 10;
                } else if (numberOfArchives <= 20) {
                    numberOfArchives = 20;
                } else if (numberOfArchives <= 50) {
                    numberOfArchives = 50;
                } else if (numberOfArchives <= 75) {
                    numberOfArchives = 75;
                } else {
                    numberOfArchives = 1000;
                }
            }
            // Only whether the count equals 1 matters; it selects one of two resource strings for
            // the key.
            int patientCount = (int)Microsoft.Win32.Registry.GetValue(key, ResourceStrings.GetString(67254), 0);
            Version version = new Version(FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion);
            string activationKey = Brividor.GenericDatabaseLibrary.DatabaseHelper.ActivationKey;
            // The key joins the activation key, the registry values and the archive tier with
            // fixed text from framework type names, enum names and resource strings; changing any
            // piece or its order stops every stored fingerprint from matching.
            string key1 = activationKey + Type.EmptyTypes.ToString() + licensingAgent + ConfigurationPropertyOptions.IsDefaultCollection + registeredName + Encoding.ASCII.ToString() + (patientCount == 1 ? ResourceStrings.GetString(67298) : ResourceStrings.GetString(67271)) + numberOfArchives.ToString() + ConfigurationSaveMode.Full.ToString() + ResourceStrings.GetString(67325) + 1471.ToString() + ResourceStrings.GetString(67350) + 1471.ToString() + Type.Missing.ToString() + version.ToString(2);
            // Interleaves the key with its own reverse, giving twice its length: "abc" becomes
            // "acbbca".
            char[] newKey1Vect = new char[key1.Length * 2];
            for (int i = 0; i < key1.Length; i++) {
                newKey1Vect[i * 2] = key1[i];
                newKey1Vect[(i * 2) + 1] = key1[key1.Length - 1 - i];
            }
            string nextFingerprint = ComputeHashToken(new string(newKey1Vect));
            if (nextFingerprint != storedFingerprint) {
                // This second candidate differs from the first only in one resource string in the
                // middle.
                key1 = activationKey + Type.EmptyTypes.ToString() + licensingAgent + ConfigurationPropertyOptions.IsDefaultCollection + registeredName + Encoding.ASCII.ToString() + (patientCount == 1 ? ResourceStrings.GetString(67298) : ResourceStrings.GetString(67271)) + numberOfArchives.ToString() + ConfigurationSaveMode.Full.ToString() + ResourceStrings.GetString(67359) + 1471.ToString() + ResourceStrings.GetString(67350) + 1471.ToString() + Type.Missing.ToString() + version.ToString(2);
                newKey1Vect = new char[key1.Length * 2];
                for (int i = 0; i < key1.Length; i++) {
                    newKey1Vect[i * 2] = key1[i];
                    newKey1Vect[(i * 2) + 1] = key1[key1.Length - 1 - i];
                }
                nextFingerprint = ComputeHashToken(new string(newKey1Vect));
                if (nextFingerprint == storedFingerprint) {
                    return true;
                }
            }
            // neither of the fixed fingerprints matched the stored one, so try the date based ones:
            if (nextFingerprint != storedFingerprint) {
                DateTime actualDay;

                DateTime now = DateTime.Now;
                actualDay = now.Date;
                string numberOfArchivesValue = numberOfArchives.ToString();
                // From version 4.3 onward the archive count is replaced by an empty string in the
                // date-based key, so the doctor count no longer affects these candidates.
                if (version >= new Version(4, 3, 0, 0)) {
                    numberOfArchivesValue = "";
                }
                // Tries today's local date and each of the next 99 days, formatted with a resource
                // pattern. A fingerprint built for any of these 100 dates passes; otherwise the
                // method returns false after 100 hashes.
                for (int i = 0; i < 100; i++) {
                    now = actualDay.AddDays(i);
                    string today = now.ToString(ResourceStrings.GetString(67392));
                    key1 = activationKey + Type.EmptyTypes.ToString() + licensingAgent + ConfigurationPropertyOptions.IsDefaultCollection + registeredName + Encoding.ASCII.ToString() + (patientCount == 1 ? ResourceStrings.GetString(67298) : ResourceStrings.GetString(67271)) + numberOfArchivesValue + today + ConfigurationSaveMode.Full.ToString() + ResourceStrings.GetString(67413) + 1471.ToString() + ResourceStrings.GetString(67350) + 1471.ToString() + Type.Missing.ToString() + version.ToString(2);
                    newKey1Vect = new char[key1.Length * 2];
                    for (int k = 0; k < key1.Length; k++) {
                        newKey1Vect[k * 2] = key1[k];
                        newKey1Vect[(k * 2) + 1] = key1[key1.Length - 1 - k];
                    }
                    nextFingerprint = ComputeHashToken(new string(newKey1Vect));
                    if (nextFingerprint == storedFingerprint) {
                        return true;
                    }
                }
                return false;
            }
            return true;
        }
        private string ComputeHashToken(string keyString) {
            // Non-ASCII characters become '?'. SHA-1 then yields 20 bytes, and Base64 turns them
            // into 28 characters ending in one '='. URL encoding finally turns '+', '/' and '='
            // into percent escapes, so stored fingerprints must use that encoded form.
            ASCIIEncoding encoder = new ASCIIEncoding();
            SHA1Managed hasher = new SHA1Managed();
            return HttpUtility.UrlEncode(Convert.ToBase64String(hasher.ComputeHash(encoder.GetBytes(keyString))));
        }

        private TimeSpan dayStartTime = new TimeSpan(8, 0, 0);


        private string headerText = "";

        private DateTime baseDate = new DateTime(1950, 1, 1, 0, 0, 0);

        private int columnCount = 4;

        private DateTime weekStart = DateTime.MinValue;
        private bool showRegularAppointments = true;
        private bool showGridLines = true;
        private bool autoScroll = true;
        private List<WeekAppointmentBlock> weekBlocks = new List<WeekAppointmentBlock>();
        private List<AppointmentBlock> timeBlocks = new List<AppointmentBlock>();
        private List<AppointmentPainter> resources = new List<AppointmentPainter>();

        private byte dayCount = 7;
        private byte margin = 15;
        /// <summary>
        /// The capacity of 7 only presizes the list; it still starts empty.
        /// </summary>
        private List<string> dayNames = new List<string>(7);
        private List<string> dayAbbreviations = new List<string>(7);
        private List<string> hourLabels = new List<string>();
        private List<string> headerLabels = new List<string>();
        private List<TimeSpan> slotTimes = new List<TimeSpan>();
        /// <summary>
        /// Nine slots, all null until filled.
        /// </summary>
        private string[] dayLabels = new string[9];
        /// <summary>
        /// Black at alpha 150 of 255 gives about 59 percent opacity. The dark hatch brush below
        /// uses alphas 40 and 80, twice those of the light one.
        /// </summary>
        private SolidBrush hiddenAreaBrush = new SolidBrush(Color.FromArgb(150, Color.Black));
        private HatchBrush hatchBrushLight = new HatchBrush(HatchStyle.LargeConfetti, Color.FromArgb(25, Color.Black), Color.FromArgb(50, Color.Black));
        private HatchBrush hatchBrushDark = new HatchBrush(HatchStyle.LargeConfetti, Color.FromArgb(40, Color.Black), Color.FromArgb(80, Color.Black));
        /// <summary>
        /// These are shared system brushes from Brushes, not created by this control, so they must
        /// not be disposed with its own drawing objects.
        /// </summary>
        private Brush evenRowBrush = Brushes.DarkGray;
        private Brush oddRowBrush = Brushes.LightGray;
        private Brush futureDayBrush = Brushes.DarkGray;
        private Brush holidayBrush = Brushes.DarkGray;
        private Brush unavailableBrush = Brushes.LightGray;
        private Brush blockedBrush = Brushes.DarkGray;
        private byte firstDayOfWeek = 7;
        private Pen selectionPen = new Pen(Color.DarkBlue, 3);
        /// <summary>
        /// Seven empty rectangles until layout sets them.
        /// </summary>
        private Rectangle[] columnBounds = new Rectangle[7];
        private List<ToolStripItem> locationItems = new List<ToolStripItem>();
        /// <summary>
        /// Both header fonts use the same resource font family, at 10 and 8 points bold.
        /// </summary>
        private Font dayHeaderFont = new Font(ResourceStrings.GetString(79477), 10, FontStyle.Bold);
        private Font smallHeaderFont = new Font(ResourceStrings.GetString(79477), 8, FontStyle.Bold);
        private List<PendingAutoCallback> pendingCallbacks = new List<PendingAutoCallback>();
        private bool billingEnabled = true;
        private AppointmentListSorter appointmentComparer = new AppointmentListSorter();
        private ToolStripDropDownButton locationGroupButton = new ToolStripDropDownButton();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread and starts disabled until enabled
        /// elsewhere.
        /// </summary>
        private System.Windows.Forms.Timer smsSchedulingTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// All three states start false.
        /// </summary>
        private bool[] buttonStates = new bool[3];

        private bool showTooltips = true;

        private Point mouseDownLocation = Point.Empty;
        private Point dragStartLocation = Point.Empty;
        private Point lastMouseLocation = Point.Empty;
        private DateTime lastRefresh = DateTime.Now;
        /// <summary>
        /// Built with zero ids, a DateTime.MinValue start, a 20-minute length and a client with
        /// empty text fields.
        /// </summary>
        private Appointment defaultAppointment = new Appointment(0, DateTime.MinValue, TimeSpan.FromMinutes(20), new Client(0, "", "", DateTime.Now, DateTime.Now, Color.Black), "", 1);
        private List<PictureBox> pictureBoxes = new List<PictureBox>();

        private Image pinImage = global::Brividor.IconsProvider.Properties.Resources.pin_red_24;
        /// <summary>
        /// -1 lies outside every valid list index.
        /// </summary>
        private int hoveredIndex = -1;

        /// <summary>
        /// Provides an interface to control the scheduling functionality of the application.
        /// </summary>
        public ScheduleControl() {
            LogHelper.Initialize();
            // On failure the constructor returns before InitializeComponent, so the control exists
            // without components, drawing objects or any of the handlers attached below.
            if (!CheckSecurityFingerprint()) {
                return;
            }
            InitializeComponent();
            InitializeGdis();
            CalculateDimensions();
            RebuildAppointmentCaches();
            // Captured once from the current culture, so later culture changes on the thread are
            // not seen.
            dateFormatInfo = DateTimeFormatInfo.CurrentInfo;
            UpdateWeekHeader();
            BuildSlotLabels();

            this.MouseWheel += new MouseEventHandler(OnScheduleMouseWheel);

            SchedulePrinter.Control = this;
            colourKeyWindow = new ColoursKeyWindow(this);
            // Puts the window against the right edge of the primary screen's working area, with
            // its bottom at half the height: for a 1920x1040 area and a 300x400 window, Left is
            // 1620 and Top is 120.
            colourKeyWindow.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - colourKeyWindow.Width;
            colourKeyWindow.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2 - colourKeyWindow.Height;

            this.DragEnter += new DragEventHandler(OnScheduleDragEnter);
            this.DragDrop += new DragEventHandler(OnScheduleDragDrop);
            // Windows Forms raises DragEnter and DragDrop only when AllowDrop is true.
            this.AllowDrop = true;

            this.MouseDown += new MouseEventHandler(OnScheduleMouseUp);
            this.MouseUp += new MouseEventHandler(OnScheduleMouseDoubleClick);
            this.MouseLeave += new EventHandler(OnRefreshRequested);
            // Goes through the DateChange accessor into dateChangeDelegate, so RefreshListView
            // runs every time that delegate is raised, alongside outside subscribers.
            this.DateChange += new DateChangedHandler(RefreshListView);
        }
    }
}
