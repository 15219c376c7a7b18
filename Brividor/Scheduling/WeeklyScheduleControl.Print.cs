/*
 * Builds appointment lists as rich text in an editor dialog, and renders the schedule control to a
 * bitmap for an image print preview. Every method except HasInstalledPrinters reads the control
 * stored through the Control setter, so that setter must be called first. PrintDay and PrintWeek
 * pick appointments from the control's current week by time window and location, sort them and
 * pass them to BuildAppointmentDocument, which BuildSearchResultsText also uses.
 * HasInstalledPrinters keeps its answer in a static flag for later calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Brividor;
using Brividor.RichEditorControls;
using Brividor.AppointmentClassLibrary;
using Brividor.ImageToolsLibrary;
using Brividor.WeeklyScheduleControl;
using System.Xml.Serialization;

namespace Scheduling
{
    internal class SchedulePrinter
    {
        private static ScheduleControl CurrentControl;

        /// <summary>
        /// Holds three states: -1 means not yet checked, 1 means printers were found, and 0 means
        /// none were found or the query threw.
        /// </summary>
        static int canPrint = -1;

        public static ScheduleControl Control
        {
            set
            {
                CurrentControl = value;
            }
        }

        /// <summary>
        /// dayOffset counts days from WeekStartDate, and a location of 255 accepts every location.
        /// The window starts at that day's work start and runs WorkHoursCount hours. For example,
        /// with a Monday start, WorkStartTime 08:00, 10 hours and dayOffset 2, it runs from
        /// Wednesday 08:00 inclusive to 18:00 exclusive.
        /// </summary>
        internal static void PrintDay(byte dayOffset, byte location)
        {
            string title = String.Format(SchedulerResources.LIST_BY_MONTHS_STRING, CurrentControl.WeekStartDate.AddDays(dayOffset));
            DateTime startingDate = CurrentControl.WeekStartDate.AddDays(dayOffset) + CurrentControl.WorkStartTime;
            DateTime endingDate = startingDate.AddHours(CurrentControl.WorkHoursCount);
            List<Appointment> objAppsToPrint = new List<Appointment>();
            foreach (Appointment apnt in CurrentControl.CurrentWeekAppointments)
            {
                // Appointments whose ClientID is 0 are left out of the list.
                if (apnt.ClientID != 0)
                {
                    if (apnt.DateTime < endingDate && apnt.DateTime >= startingDate)
                    {
                        if (location == 255 || location == apnt.LocationID)
                            objAppsToPrint.Add(apnt);
                    }
                }
            }

            objAppsToPrint.Sort(Appointment.CompareByDate);
            string rtftxt = BuildAppointmentDocument(objAppsToPrint, title);

        }

        internal static void PrintWeek(byte location)
        {
            // stampa con layout standard
            string title = String.Format(SchedulerResources.LIST_BY_WEEK_STRING, CurrentControl.WeekStartDate, CurrentControl.WeekStartDate.AddDays(6));
            DateTime startingDate = CurrentControl.WeekStartDate + CurrentControl.WorkStartTime;
            // The window is one continuous span from the first day's work start to the seventh
            // day's work end, such as Monday 08:00 to Sunday 18:00. Appointments outside working
            // hours on the days in between still fall inside it.
            DateTime endingDate = startingDate.AddDays(6).AddHours(CurrentControl.WorkHoursCount);
            List<Appointment> objAppsToPrint = new List<Appointment>();
            foreach (Appointment apnt in CurrentControl.CurrentWeekAppointments)
            {
                if (apnt.ClientID != 0)
                {
                    if (apnt.DateTime < endingDate && apnt.DateTime >= startingDate)
                    {
                        if (location == 255 || location == apnt.LocationID)
                            objAppsToPrint.Add(apnt);
                    }
                }
            }
            objAppsToPrint.Sort(Appointment.CompareByDate);
            string rtftxt = BuildAppointmentDocument(objAppsToPrint, title);
        }

        /// <summary>
        /// The title includes the current date and time.
        /// </summary>
        internal static string BuildSearchResultsText(List<Appointment> apnts)
        {
            string title = String.Format(SchedulerResources.SEARCH_RESULTS_TITLE, SchedulerResources.SearchResultsString, DateTime.Now);
            return BuildAppointmentDocument(apnts, title);
        }

        /// <summary>
        /// Writes a title, then a date heading for each new day, then for each appointment a bold
        /// time line and a normal-font block. The list passed in is sorted in place, so the
        /// caller's list is reordered. When hide is false the dialog is shown modally, and the RTF
        /// returned includes any edits made there. When hide is true the form is closed without
        /// being shown. The form and the fonts are disposed before returning.
        /// </summary>
        internal static string BuildAppointmentDocument(List<Appointment> apnts, string title, bool hide = false)
        {
            RichEditorForm EditForm = new RichEditorForm(SchedulerResources.AppoitmentsToPrintString);
            Font normalFnt = new Font("Arial", 11);
            Font giornoFnt = new Font("Arial", 13, FontStyle.Bold | FontStyle.Underline);
            Font boldFnt = new Font("Arial", 11, FontStyle.Bold);
            Font titleFnt = new Font("Arial", 16, FontStyle.Underline);
            EditForm.EditorControl.AdvRichEditComponent.AppendTextAsRtf(title, titleFnt);
            apnts.Sort(Appointment.CompareByDate);
            string tmptxt;
            DateTime previousDate = DateTime.MinValue;
            int sumlgh = 0;
            foreach (Appointment apnt in apnts)
            {
                // previousDate starts at MinValue, so the first appointment always gets a heading.
                // Because the list is sorted, each date gets one heading.
                if (previousDate != apnt.DateTime.Date)
                {
                    previousDate = apnt.DateTime.Date;
                    tmptxt = String.Format("{0:ddd - dd/MM/yyyy}", previousDate);
                    EditForm.EditorControl.AdvRichEditComponent.AppendTextAsRtf(tmptxt, giornoFnt);
                }
                string locationKey = "";
                // The location label is added only when the option is on and more than one
                // location exists. It is looked up by LocationID, and any exception during the
                // lookup leaves the label empty.
                if (CurrentControl.Options.PrintLocationOnTextList)
                    if (CurrentControl.Options.Locations.Count > 1)
                    {
                        try
                        {
                            locationKey = " - " + CurrentControl.Options.Locations[apnt.LocationID].Name + " - ";
                        }
                        catch { }
                    }
                sumlgh = 0;
                // The end time is the start plus Duration in minutes, so a 09:30 appointment
                // lasting 45 minutes prints "09:30 - 10:15".
                tmptxt = String.Format("\r\n{0:HH:mm} - {1:HH:mm} {2} * {3}\r\n", apnt.DateTime, apnt.DateTime.AddMinutes(apnt.Duration.TotalMinutes), locationKey, apnt.ClientFullName);
                sumlgh += tmptxt.Length;
                EditForm.EditorControl.AdvRichEditComponent.AppendTextAsRtf(tmptxt, boldFnt);
                tmptxt = "";
                if (CurrentControl.PrestationsSupplier != null)
                    if (apnt.Prestations != null)
                    {
                        tmptxt += CurrentControl.PrestationsSupplier.GetPrestationsString(apnt.Prestations, false);
                        // A blank line follows the prestations text only when that text is longer
                        // than 4 characters.
                        if (tmptxt.Length > 4)
                            tmptxt += "\r\n\r\n";
                    }
                if (!String.IsNullOrEmpty(apnt.Description))
                {
                    // Line breaks in the description are reduced to LF. The CRLF added below ends
                    // every appointment block, even one with no text.
                    tmptxt += apnt.Description.Replace("\r\n", "\n");
                }
                tmptxt += "\r\n";
                EditForm.EditorControl.AdvRichEditComponent.AppendTextAsRtf(tmptxt, normalFnt);
            }
            // The RTF is read again after the dialog closes, so edits made there are kept.
            string rtfresult = EditForm.RTFText;
            if (hide)
                EditForm.Close();
            else
            {
                DialogResult res = EditForm.ShowDialog();
                rtfresult = EditForm.RTFText;
            }

            EditForm.Dispose();
            titleFnt.Dispose();
            boldFnt.Dispose();
            giornoFnt.Dispose();
            normalFnt.Dispose();
            return rtfresult;
        }

        /// <summary>
        /// Draws the day view for dayGroup into a bitmap the size of the control, shows it in the
        /// image printer dialog, and disposes everything after the dialog closes.
        /// </summary>
        internal static void PrintControlImage(byte dayGroup, string previewName)
        {
            Bitmap img;
            Graphics graph;
            PaintEventArgs pevArgs;

            img = new Bitmap(CurrentControl.Width, CurrentControl.Height);
            graph = Graphics.FromImage(img);
            pevArgs = new PaintEventArgs(graph, CurrentControl.Bounds);

            CurrentControl.DrawDayView(graph, dayGroup);

            ImagePrinter imgprint = new ImagePrinter(img, previewName);
            DialogResult d = imgprint.ShowDialog();

            graph.Dispose();
            img.Dispose();
            pevArgs.Dispose();
            imgprint.Dispose();
        }

        /// <summary>
        /// Works like PrintControlImage but draws the whole week grid instead of one day group.
        /// </summary>
        internal static void ShowControlImage(string previewName)
        {
            Bitmap img;
            Graphics graph;
            PaintEventArgs pevArgs;

            img = new Bitmap(CurrentControl.Width, CurrentControl.Height);
            graph = Graphics.FromImage(img);
            pevArgs = new PaintEventArgs(graph, CurrentControl.Bounds);

            CurrentControl.DrawWeekGrid(graph);

            ImagePrinter imgprint = new ImagePrinter(img, previewName);
            imgprint.ShowDialog();

            graph.Dispose();
            img.Dispose();
            pevArgs.Dispose();
            imgprint.Dispose();
        }

        /// <summary>
        /// The printer list is queried only on the first call, and an exception there counts as no
        /// printers. Later calls return the stored result, so printers installed later in the run
        /// are not seen.
        /// </summary>
        internal static bool HasInstalledPrinters()
        {
            if (canPrint == 1)
                return true;
            if (canPrint == 0)
                return false;
            try
            {
                canPrint = PrinterSettings.InstalledPrinters.Count > 0 ? 1 : 0;
            }
            catch
            {
                canPrint = 0;
            }
            return canPrint == 1;
        }

    }
}
