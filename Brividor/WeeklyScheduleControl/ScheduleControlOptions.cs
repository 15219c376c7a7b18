/*
 * Collects every configurable setting of the weekly schedule control in one serializable object:
 * grid and appointment colours, fonts, working hours, locations and location groups, printing, SMS
 * and e-mail options. Members marked XmlIgnore are left out when the XML serializer writes the
 * object. The Locations setter keeps the static ScheduleTimeSpan.LocationStrings in step with the
 * location list. Location lookups treat byte index 255 as "all locations". Multi-location
 * filtering first prunes indexes that match no location, then applies the selected location group.
 * Dispose releases the appointment font.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.WeeklyScheduleControl
{
    using System.Drawing;
    using Brividor.AppointmentClassLibrary;
    using Brividor.VelriTra;
    using Brividor.VelriTra.Office;
    using Brividor.IconsProvider;
    using Brividor.RichEditorControls;
    using Brividor.GenericDatabaseLibrary;
    using System.Collections.Generic;
    /// <summary>
    /// Set of options (parameters) to tailor the behaviour of the Schedule User Control.
    /// </summary>
    [Serializable]
    public class ScheduleControlOptions : IDisposable
    {
        #region HINTS
        public bool AutoShowHintsDetails { get; set; }
        public bool AutoShowHintsDay { get; set; }
        public bool AutoShowHintsWeek { get; set; }
        public bool AutoShareVisit { get; set; }

        #endregion

        #region COLOURS

        /// <summary>
        /// Colour defaults. Each BoxColourSetting below repeats the colours of the matching
        /// separate Color fields. They are independent values, so changing a Color property does
        /// not change the BoxColourSetting, and the reverse is also true.
        /// </summary>
        Color weekGridColor1 = Color.FromArgb(166, 208, 167);
        Color weekGridColor2 = Color.FromArgb(198, 225, 199);
        Color weekGridColor3 = Color.Black;
        BoxColourSetting weekBoxColourSetting1 = new BoxColourSetting(Color.FromArgb(166, 208, 167), Color.Black, Color.Black);
        BoxColourSetting weekBoxColourSetting2 = new BoxColourSetting(Color.FromArgb(198, 225, 199), Color.Black, Color.Black);
        Color dayGridColor1 = Color.FromArgb(197, 208, 228);
        Color dayGridColor2 = Color.FromArgb(167, 183, 214);
        Color dayGridColor3 = Color.Black;
        BoxColourSetting dayBoxColourSetting1 = new BoxColourSetting(Color.FromArgb(197, 208, 228), Color.Black, Color.Black);
        BoxColourSetting dayBoxColourSetting2 = new BoxColourSetting(Color.FromArgb(167, 183, 214), Color.Black, Color.Black);
        /// <summary>
        /// An alpha of 155 out of 255 makes the past-appointment fill partly transparent, so the
        /// grid underneath stays visible.
        /// </summary>
        Color pastApptColorFill = Color.FromArgb(155, Color.DarkBlue);
        Color pastApptColorBorder = Color.White;
        Color pastApptDescriptionColor = Color.White;
        BoxColourSetting pastApptColourSetting = new BoxColourSetting(Color.FromArgb(155, Color.DarkBlue), Color.White, Color.White);
        Color nextApptColorFill = Color.FromArgb(205, Color.White);
        Color nextApptColorBorder = Color.Green;
        Color nextApptDescriptionColor = Color.Green;
        BoxColourSetting nextApptColourSetting = new BoxColourSetting(Color.FromArgb(205, Color.White), Color.Green, Color.Green);
        BoxColourSetting unavailableTimesColourSetting = new BoxColourSetting(Color.FromArgb(160, Color.Gray), Color.Black, Color.Black);
        /// <summary>
        /// Preferred times use a Weave hatch made of two low-alpha whites, followed by Gold and
        /// Orange.
        /// </summary>
        BoxColourSetting preferredTimesColourSetting = new BoxColourSetting(System.Drawing.Drawing2D.HatchStyle.Weave, Color.FromArgb(100, Color.White), Color.FromArgb(60, Color.White), Color.Gold, Color.Orange);
        Color scheduleHLColor = Color.RoyalBlue;
        /// <summary>
        /// Semi-transparent black (alpha 150). The HideNonPreferredColour getter restores this same
        /// value whenever the field holds Color.Empty.
        /// </summary>
        Color hideNonPreferredColour = Color.FromArgb(150, System.Drawing.Color.Black);
        float appointmentBorderWidth = 1.0f;
        float scheduleHLWidth = 3f;
        [System.Xml.Serialization.XmlIgnoreAttribute]
        Font apptFont = new Font("Microsoft Sans Serif", 8);
        [System.Xml.Serialization.XmlIgnoreAttribute]
        Font apptDetailFont = new Font("Verdana", 11);

        public BoxColourSetting WeekBoxColourSetting1 { get { return weekBoxColourSetting1; } set { weekBoxColourSetting1 = value; } }
        public BoxColourSetting WeekBoxColourSetting2 { get { return weekBoxColourSetting2; } set { weekBoxColourSetting2 = value; } }

        public BoxColourSetting DayBoxColourSetting1 { get { return dayBoxColourSetting1; } set { dayBoxColourSetting1 = value; } }
        public BoxColourSetting DayBoxColourSetting2 { get { return dayBoxColourSetting2; } set { dayBoxColourSetting2 = value; } }

        public BoxColourSetting PastApptColourSetting { get { return pastApptColourSetting; } set { pastApptColourSetting = value; } }
        public BoxColourSetting NextApptColourSetting { get { return nextApptColourSetting; } set { nextApptColourSetting = value; } }
        public BoxColourSetting UnavailableTimesColourSetting { get { return unavailableTimesColourSetting; } set { unavailableTimesColourSetting = value; } }
        public BoxColourSetting PreferredTimesColourSetting { get { return preferredTimesColourSetting; } set { preferredTimesColourSetting = value; } }

        public Color NextApptColorBorder { get { return nextApptColorBorder; } set { nextApptColorBorder = value; } }
        public Color NextApptColorFill { get { return nextApptColorFill; } set { nextApptColorFill = value; } }
        public Color NextApptDescriptionColor { get { return nextApptDescriptionColor; } set { nextApptDescriptionColor = value; } }
        public Color PastApptColorBorder { get { return pastApptColorBorder; } set { pastApptColorBorder = value; } }
        public Color PastApptColorFill { get { return pastApptColorFill; } set { pastApptColorFill = value; } }
        public Color WeekGridColor1 { get { return weekGridColor1; } set { weekGridColor1 = value; } }
        public Color WeekGridColor2 { get { return weekGridColor2; } set { weekGridColor2 = value; } }
        public Color WeekGridColor3 { get { return weekGridColor3; } set { weekGridColor3 = value; } }
        public Color DayGridColor1 { get { return dayGridColor1; } set { dayGridColor1 = value; } }
        public Color DayGridColor2 { get { return dayGridColor2; } set { dayGridColor2 = value; } }
        public Color DayGridColor3 { get { return dayGridColor3; } set { dayGridColor3 = value; } }


        bool advancedControls = false;
        public bool AdvancedControls { get { return advancedControls; } set { advancedControls = value; } }

        bool popTaskNotes;
        public bool PopTaskNotes { get { return popTaskNotes; } set { popTaskNotes = value; } }
        #endregion

        /// <summary>
        /// Stays null until a value is assigned through ColourDialogCustomColours. The constructor
        /// does not set it.
        /// </summary>
        int[] colourDialogCustomColours;

        [System.Xml.Serialization.XmlIgnore]
        public ImportExportOptions ExportToCSVOptions { get { return exportToCSVOptions; } set { exportToCSVOptions = value; } }

        [System.Xml.Serialization.XmlIgnore]
        public ImportExportOptions ExportToExcelOptions { get { return exportToExcelOptions; } set { exportToExcelOptions = value; } }

        Rectangle customColoursWindowBounds = Rectangle.Empty;
        public Rectangle CustomColoursWindowBounds { get { return customColoursWindowBounds; } set { customColoursWindowBounds = value; } }

        bool hideNonPreferredSchedule;
        bool hightlightLocations;
        bool fillLocationLegend;
        bool roundedDayRectangles;
        bool shadeWeekend;

        bool showUnavailableTimeInOverview;
        public bool ShowUnavailableTimeInOverview { get { return showUnavailableTimeInOverview; } set { showUnavailableTimeInOverview = value; } }

        bool showPreferredTimeInOverview = true;
        public bool ShowPreferredTimeInOverview { get { return showPreferredTimeInOverview; } set { showPreferredTimeInOverview = value; } }

        bool useOldLocationsInterface;
        public bool UseOldLocationsInterface { get { return useOldLocationsInterface; } set { useOldLocationsInterface = value; } }

        /// <summary>
        /// A byte location index. The Get* location methods treat 255 as "all locations".
        /// </summary>
        byte lastSelectedLocation = 0;
        public byte LastSelectedLocation { get { return lastSelectedLocation; } set { lastSelectedLocation = value; } }

        bool printLocationOnTextList = true;
        public bool PrintLocationOnTextList { get { return printLocationOnTextList; } set { printLocationOnTextList = value; } }

        /// <summary>
        /// A default AutomaticSmsOptions exists from construction. The property is XmlIgnore, so
        /// XML serialization does not save or restore it through this class.
        /// </summary>
        AutomaticSmsOptions autoSmsOptions = new AutomaticSmsOptions();
        [System.Xml.Serialization.XmlIgnore]
        public AutomaticSmsOptions AutoSmsOptions { get { return autoSmsOptions; } set { autoSmsOptions = value; } }

        SmsGateway selectedSmsGateway = SmsGateway.SmsHosting;
        public SmsGateway SelectedSmsGateway { get { return selectedSmsGateway; } set { selectedSmsGateway = value; } }

        bool continousDaySegment;
        public bool ContinousDaySegment { get { return continousDaySegment; } set { continousDaySegment = value; } }

        HeadingInfo reminderHeadingInfo;
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public HeadingInfo ReminderHeadingInfo
        { get { return reminderHeadingInfo; } set { reminderHeadingInfo = value; } }


        SavedPageSettings savedPageSettings;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public SavedPageSettings SavedPageSettings { get { return savedPageSettings; } set { savedPageSettings = value; } }

        // colours
        public float AppointmentBorderWidth { get { return appointmentBorderWidth; } set { appointmentBorderWidth = value; } }
        public Color ScheduleHLColor { get { return scheduleHLColor; } set { scheduleHLColor = value; } }
        /// <summary>
        /// The getter has a side effect: when the stored colour is Color.Empty, it writes the
        /// default semi-transparent black back into the field before returning it. Callers
        /// therefore never get Empty, even after the setter has been given Color.Empty.
        /// </summary>
        public Color HideNonPreferredColour
        {
            get
            {
                #region set default
                if (hideNonPreferredColour == Color.Empty)
                {
                    hideNonPreferredColour = Color.FromArgb(150, System.Drawing.Color.Black);
                }
                #endregion
                return hideNonPreferredColour;
            }
            set { hideNonPreferredColour = value; }
        }

        public int[] ColourDialogCustomColours { get { return colourDialogCustomColours; } set { colourDialogCustomColours = value; } }

        public float ScheduleHLWidth { get { return scheduleHLWidth; } set { scheduleHLWidth = value; } }
        bool highlightHours = true;
        // Sizes
        [System.Xml.Serialization.XmlIgnoreAttribute]
        Font gridHoursFont = new Font("Microsoft Sans Serif", 7);


        public bool HighlightHours { get { return highlightHours; } set { highlightHours = value; } }

        #region Settings
        public bool HightlightLocations { get { return hightlightLocations; } set { hightlightLocations = value; } }

        /// <summary>
        /// Shares the hightlightLocations field with HightlightLocations, so setting either
        /// property changes both.
        /// </summary>
        public bool HightlightLocationsInWeek { get { return hightlightLocations; } set { hightlightLocations = value; } }

        public bool FillLocationLegend { get { return fillLocationLegend; } set { fillLocationLegend = value; } }

        public bool RoundedDayRectangles { get { return roundedDayRectangles; } set { roundedDayRectangles = value; } }

        public bool ShadeWeekend { get { return shadeWeekend; } set { shadeWeekend = value; } }

        public bool HideNonPreferredSchedule { get { return hideNonPreferredSchedule; } set { hideNonPreferredSchedule = value; } }
        #endregion

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public Font ApptFont { get { return apptFont; } set { apptFont = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public Font ApptDetailFont { get { return apptDetailFont; } set { apptDetailFont = value; } }

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public Font GridHoursFont { get { return gridHoursFont; } set { gridHoursFont = value; } }

        /// <summary>
        /// NonSerialized keeps binary serialization from writing this field. The public Locations
        /// property has no XmlIgnore, so XML serialization still goes through it and its setter.
        /// </summary>
        [NonSerialized]
        List<AppointmentLocation> locations = new List<AppointmentLocation> ();
        /// <summary>
        /// Stores the new list, then rebuilds the static ScheduleTimeSpan.LocationStrings, which is
        /// shared by every instance. The array is sized to Count and filled by IndexBaseOne - 1.
        /// Example: three locations numbered 1, 2 and 3 fill slots 0 to 2. If any number falls
        /// outside 1..Count, or the value is null, the exception is swallowed and LocationStrings
        /// becomes null. The list itself has already been assigned by then.
        /// </summary>
        public List<AppointmentLocation> Locations { get { return locations; } set
            {
                locations = value;
                try
                {
                    ScheduleTimeSpan.LocationStrings = new string[value.Count];
                    foreach (var l in value)
                    {
                        ScheduleTimeSpan.LocationStrings[l.IndexBaseOne - 1] = l.Name;
                    }
                }
                catch
                {
                    ScheduleTimeSpan.LocationStrings = null;
                }
            } }

        /// <summary>
        /// Positional lookup that returns null past the end of the list. A negative index is not
        /// checked, so the List indexer throws.
        /// </summary>
        public AppointmentLocation GetLocation (int indexBaseZero)
        {
            if (indexBaseZero >= locations.Count)
            {
                return null;
            }

            return locations [indexBaseZero];
        }

        public List<AppointmentLocationGroup> LocationGroups { get; set; }

        List<int> categoryFilter = new List<int>();

        public List<int> CategoryFilter
        { get { return categoryFilter; } set { categoryFilter = value; } }

        /// <summary>
        /// Zero-based location indexes selected together. CheckMultiLocationsIntegrity removes any
        /// entry that has no location with the same IndexBaseZero.
        /// </summary>
        public List<int> multiLocations = new List<int> ();

        // working hours
        TimeSpan workStartTime = new TimeSpan(8, 0, 0);
        /// <summary>
        /// Used together with workStartTime: 13 hours from 8:00 by default.
        /// </summary>
        byte workHoursCount = 13;

        public TimeSpan WorkStartTime
        {
            get
            {
                return workStartTime;
            }
            set { workStartTime = value; }
        }

        public byte WorkHoursCount { get { return workHoursCount; } set { workHoursCount = value; } }

        TimeStep workHoursStep = TimeStep.QuarterHour;

        public TimeStep WorkHoursStep { get { return workHoursStep; } set { workHoursStep = value; } }

        // appointment duration
        int defaultAppointmentDuration = 30;

        public int DefaultAppointmentDuration { get { return defaultAppointmentDuration; } set { defaultAppointmentDuration = value; } }

        public Color PastApptDescriptionColor { get { return pastApptDescriptionColor; } set { pastApptDescriptionColor = value; } }

        bool checkDifferentLocationOverlappings;
        public bool CheckDifferentLocationOverlappings { get { return checkDifferentLocationOverlappings; } set { checkDifferentLocationOverlappings = value; } }

        bool checkOverlappingsOnWeekChange;
        public bool CheckOverlappingsOnWeekChange { get { return checkOverlappingsOnWeekChange; } set { checkOverlappingsOnWeekChange = value; } }


        ClientAfterAppointmentMethod goToClientAfterAppointmentCreation;
        public ClientAfterAppointmentMethod GoToClientAfterAppointmentCreation
        {
            get { return goToClientAfterAppointmentCreation; }
            set { goToClientAfterAppointmentCreation = value; }
        }

        TimeFromPointMethod timeFromPointMethod;
        public TimeFromPointMethod TimeFromPointMethod { get { return timeFromPointMethod; } set { timeFromPointMethod = value; } }

        public bool showDialogBeforeSettingAlarm;

        bool useMouseWheel = true;
        public bool UseMouseWheel
        {
            get { return useMouseWheel; }
            set { useMouseWheel = value; }
        }


        // print
        SizeF memoPageSizeCM = new SizeF(10, 8);

        public SizeF MemoPageSizeCM
        {
            get { return memoPageSizeCM; }
            set { memoPageSizeCM = value; }
        }

        bool autoMemoSize = true;

        public bool AutoMemoSize
        {
            get { return autoMemoSize; }
            set { autoMemoSize = value; }
        }

        /// <summary>
        /// A static setting is shared by every instance and is not written by the serializers.
        /// savedWarnIfNoBirthdateEntered is an instance field that serialization does write.
        /// </summary>
        static bool warnIfNoBirthdateEntered;

        public static bool WarnIfNoBirthdateEntered
        {
            get { return warnIfNoBirthdateEntered; }
            set { warnIfNoBirthdateEntered = value; }
        }

        public bool savedWarnIfNoBirthdateEntered;


        bool autoSearchSimilarPatients;

        public bool AutoSearchSimilarPatients
        {
            get { return autoSearchSimilarPatients; }
            set { autoSearchSimilarPatients = value; }
        }

        bool hidePatientNames;

        public bool HidePatientNames
        {
            get { return hidePatientNames; }
            set { hidePatientNames = value; }
        }

        FindAvailableTimeSpanData findAvailableTimeSpanData;

        [System.Xml.Serialization.XmlIgnoreAttribute]
        public FindAvailableTimeSpanData FindAvailableTimeSpanData
        {
            get { return findAvailableTimeSpanData; }
            set { findAvailableTimeSpanData = value; }
        }

        bool dragAppointments;

        public bool DragAppointments
        {
            get { return dragAppointments; }
            set { dragAppointments = value; }
        }

        bool traceAppointments = true;

        public bool TraceAppointments
        {
            get { return traceAppointments; }
            set { traceAppointments = value; }
        }

        /// <summary>
        /// Creates the list inside NonSharedOptions on first read and returns that same list
        /// afterwards. NonSharedOptions must be set before this is read; otherwise the null check
        /// itself throws.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute]
        public List<FindAppointmentData> SavedSearches
        {
            get
            {
                if (NonSharedOptions.ScheduleSavedSearches == null)
                {
                    NonSharedOptions.ScheduleSavedSearches = new List<FindAppointmentData>();
                }

                return NonSharedOptions.ScheduleSavedSearches;
            }
        }

        ImportExportOptions exportToExcelOptions = new ImportExportOptions(ImportExportMode.Excel);
        ImportExportOptions exportToCSVOptions = new ImportExportOptions(ImportExportMode.CSV);

        [System.Xml.Serialization.XmlIgnore]
        public NonSharedOptions NonSharedOptions { get; set; }

        /// <summary>
        /// Field initializers have already run by this point. The single default location is added
        /// to the field directly, so the Locations setter does not run and LocationStrings is not
        /// rebuilt here. The print margins are 50 on every side, in the hundredths of an inch used
        /// by Printing.Margins.
        /// </summary>
        public ScheduleControlOptions()
        {
            locations.Add(new AppointmentLocation(1, Scheduling.SchedulerResources.LocationString + " N. 1", 0));

            savedPageSettings = new SavedPageSettings();
            System.Drawing.Printing.PageSettings pageSettings = new System.Drawing.Printing.PageSettings();
            pageSettings.Margins = new System.Drawing.Printing.Margins(50, 50, 50, 50);
            savedPageSettings.SetSavedPageSettings(pageSettings);

            MarkDoctorsWithColour = true;

            AutoShowHintsDetails = AutoShowHintsWeek = AutoShowHintsDay = true;
        }

        public bool MarkDoctorsWithColour { get; set; }

        public bool ShadePreferredTimesInOverview { get; set; }
        

        #region Public methods
        /// <summary>
        /// Walks multiLocations and removes every index that no entry in Locations has as its
        /// IndexBaseZero. After RemoveAt, i is decremented so the element that shifted into that
        /// slot is checked too. Example: [0, 5, 1] with locations 0 and 1 removes 5, steps back to
        /// position 1, and keeps 1.
        /// </summary>
        public void CheckMultiLocationsIntegrity()
        {
            for (int i = 0; i < multiLocations.Count; i++)
            {
                int locationIndex = multiLocations [i];
                if (Locations.Find(l => l.IndexBaseZero == locationIndex) == null)
                {
                    multiLocations.RemoveAt(i);
                    i--;
                }
            }
        }

        #region Let's hide the above
        [Obsolete]
        public bool autoShowHints;
        #endregion CheckMultiLocationsIntegrity
        #endregion

        /// <summary>
        /// Index 255 returns the "all locations" text. For an index with no entry, the indexer's
        /// exception is caught and a generic name is built from the one-based number. Example:
        /// index 3 with two locations gives the location label followed by " N. 4".
        /// </summary>
        internal string GetLocationString(byte index)
        {
            if (index == 255)
            {
                return Scheduling.SchedulerResources.AllLocationsString;
            }

            try
            {
                return locations[index].Name;
            }
            catch
            {
                return Scheduling.SchedulerResources.LocationString + " N. " + (index + 1);
            }
        }

        /// <summary>
        /// The Count check comes first, so the 255 test only matters when the list has more than
        /// 255 entries. Both cases return null.
        /// </summary>
        internal AppointmentLocation GetLocation(byte index)
        {
            if (index >= locations.Count)
            {
                return null;
            }

            if(index == 255)
            {
                return null;
            }

            return locations[index];
        }

        /// <summary>
        /// Chooses the icon as an offset from Office1Gray. Index 255 gives the "All" icon. A known
        /// location uses its own IconIndex. An unknown index below 9 uses the index itself.
        /// Anything higher uses offset 9. Example: index 12 with three locations gives Office1Gray
        /// + 9.
        /// </summary>
        internal Image GetLocationIcon(byte locationIndex, IconSize iconSize = IconSize.Size32)
        {
            StandardIcon icon;
            if(locationIndex == 255)
            {
                icon = StandardIcon.All;
            }
            else if (locationIndex < locations.Count)
            {
                icon = StandardIcon.Office1Gray + locations[locationIndex].IconIndex;
            }
            else if (locationIndex < 9)
            {
                icon = StandardIcon.Office1Gray + locationIndex;
            }
            else
            {
                icon = StandardIcon.Office1Gray + 9;
            }

            return ScheduleIconsProvider.GetStandardIcon(icon, iconSize);
        }

        #region Email sending
        public bool SendEmail { get; set; }
        public string EmailTemplate1 { get; set; }
        public string EmailTemplate2 { get; set; }
        public string EmailTemplate3 { get; set; }

        public bool SendReminderEmail { get; set; }
        public string EmailTemplate4 { get; set; }
        #endregion

        /// <summary>
        /// Disposes apptFont, so ApptFont must not be drawn with after this call.
        /// </summary>
        public void Dispose()
        {
            apptFont.Dispose();
        }

        /// <summary>
        /// Returns the first group whose ID matches, or null when none matches. A null list makes
        /// Find throw.
        /// </summary>
        public static AppointmentLocationGroup FindLocationGroup (List<AppointmentLocationGroup> locationGroups, int id)
        {
            return locationGroups.Find(lg => lg.ID == id);
        }

        /// <summary>
        /// Returns null when no group has the ID. CheckForAskEachTimeDefaultLocationGroup uses this
        /// to test whether an ID exists.
        /// </summary>
        public static string GetLocationGroupName(List<AppointmentLocationGroup> PanelLocationGroups, int id)
        {
            var lg = FindLocationGroup(PanelLocationGroups, id);
            if (lg != null)
            {
                return lg.Name;
            }
            return null;
        }

        /// <summary>
        /// Each read first prunes the stored multiLocations through CheckMultiLocationsIntegrity,
        /// so the getter changes state. It then copies each index whose location belongs to
        /// SelectedLocationGroup, or every index when no group is selected. An index that fails
        /// Locations[i] is skipped by the inner catch. If anything else throws, the outer catch
        /// returns the list built so far.
        /// </summary>
        public List<int> MultiLocationsFiltered
        {
            get
            {
                List<int> list = new List<int> ();
                try
                {
                    CheckMultiLocationsIntegrity();
                    foreach (var i in multiLocations)
                    {
                        try
                        {
                            if (SelectedLocationGroup != null &&
                                        SelectedLocationGroup.ID != Locations[i].LocationGroupID)
                            {
                                continue;
                            }
                        }
                        catch
                        {
                            continue;
                        }

                        list.Add(i);
                    }
                }
                catch
                {
                }
                return list;
            }
        }

        public AppointmentLocationGroup SelectedLocationGroup { get; set; }

        /// <summary>
        /// These settings have internal setters, so code outside this assembly can read them but
        /// not change them.
        /// </summary>
        public System.DateTime LastBirthdaySmsDateSent { get; internal set; }
        public bool AutoExportAppointmentsOnShutdown { get; internal set; }
        public int PendingInternetBookingCheckInterval { get; internal set; }
        public bool HideSunday { get; internal set; }
        public string BirthdayAlertFilter { get; internal set; }
        public bool EraseOverlappingAppointments { get; internal set; }

        /// <summary>
        /// Uses the byte overload of GetLocation, so index 255 and out-of-range indexes give null
        /// without touching LocationGroups. For a found location, LocationGroups must be non-null
        /// or FindLocationGroup throws.
        /// </summary>
        public AppointmentLocationGroup GetLocationGroupForLocation(byte locationIndexBaseZero)
        {
            AppointmentLocation locationObj = GetLocation (locationIndexBaseZero);
            AppointmentLocationGroup locationGroupObj = null;
            if (locationObj != null)
            {
                locationGroupObj = FindLocationGroup(LocationGroups, locationObj.LocationGroupID);
            }

            return locationGroupObj;
        }

        [Serializable]
        public enum TimeStep
        {
            Minute,
            FiveMinutes,
            TenMinutes,
            QuarterHour,
            HalfHour
        }

        [Serializable]
        public enum ClientAfterAppointmentMethod
        {
            Never,
            WhenCreated,
            WhenCreatedAsk,
            Ask,
            Always,
            ShowInInfobox,
            SendToPatientsNumber
        }

        /// <summary>
        /// Runs only when the stored local settings ask for a choice at every start. It shows the
        /// location groups in a dialog. OK with a group stores that group's ID. OK with any other
        /// selection stores 0. An ID not found in LocationGroups is also reset to 0 before saving.
        /// Cancel saves nothing. The dialog is disposed in both cases.
        /// </summary>
        public void CheckForAskEachTimeDefaultLocationGroup()
        {
            var locationGroupSettings = AppointmentLocationGroup.LocationGroupLocalSetting.LoadDefaultLocationsGroupSettings();
            if (locationGroupSettings.AskEachStartForDefaultLocationGroup)
            {
                var p = new SimpleListInputDialog("Sede Predefinita", "", LocationGroups.ToArray());
                if (p.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (p.SelectedObject is AppointmentLocationGroup locationGroup)
                    {
                        locationGroupSettings.DefaultLocationGroupID = locationGroup.ID;
                    }
                    else
                    {
                        locationGroupSettings.DefaultLocationGroupID = 0;
                    }

                    if (GetLocationGroupName(LocationGroups, locationGroupSettings.DefaultLocationGroupID) == null)
                    {
                        locationGroupSettings.DefaultLocationGroupID = 0;
                    }
                    AppointmentLocationGroup.LocationGroupLocalSetting.SaveDefaultLocationsGroupSettings(locationGroupSettings);
                }
                p.Dispose();
            }
        }

        /// <summary>
        /// Pattern for dates written into texts, e.g. the birth date in SMS presets.
        /// </summary>
        public string DateFormatString
        {
            // Read again on every access, so the pattern follows the current culture at the moment
            // of the call, for example "dd/MM/yyyy" under an Italian culture.
            get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern; }
        }
    }
}
