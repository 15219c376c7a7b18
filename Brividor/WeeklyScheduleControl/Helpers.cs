/*
 * Static helpers for the weekly schedule control: deciding whether a schedule time span is shown
 * for the selected location, building per-doctor registry paths under one shared base key and
 * reading its "user" value, turning off a control's visual theme through UxTheme, and intersecting
 * two available time spans.
 */
using Brividor.AppointmentClassLibrary;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Brividor.WeeklyScheduleControl
{
    public static class Helpers
    {
        [DllImport("UxTheme.dll", CharSet = CharSet.Auto)]
        public static extern int SetWindowTheme(IntPtr hwnd, String pszSubAppName, String pszSubIdList);

        public static string baseKey = @"SOFTWARE\SuiteSante";

        /// <summary>
        /// A marked span whose location is the multi-location value is always shown; otherwise a
        /// location ID at or beyond options.Locations.Count is hidden, and the rest either must be
        /// in MultiLocationsFiltered (multi-location view) or must equal currentLocation.
        /// </summary>
        public static bool IsScheduleTimeSpanVisible(ScheduleTimeSpan timeSpan, byte currentLocation, ScheduleControlOptions options)
        {
            if (timeSpan is MarkedTimeSpan)
                if (timeSpan.LocationID == AppointmentLocation.MultiLocationValue)
                    return true;

            if (timeSpan.LocationID >= options.Locations.Count) return false;

            if (currentLocation == AppointmentLocation.MultiLocationValue)
                return options.MultiLocationsFiltered.Contains(timeSpan.LocationID);
            else
                return timeSpan.LocationID == currentLocation;
        }

        public static string GetRegistrySubKeyForDoctor(int index)
        {
            // For example, index 3 gives baseKey followed by \rdv_WeeklySchedule\3.
            return baseKey + @"\rdv_WeeklySchedule\" + index.ToString();
        }

        internal static string GetBaseKeyValue()
        {
            // Registry.GetValue returns the "" default when the "user" value is absent, but null
            // when the key under HKEY_CURRENT_USER does not exist.
            return (string)Registry.GetValue(Registry.CurrentUser.Name + @"\" + baseKey, "user", "");
        }

        static internal void DisableWindowTheme(Control control)
        {
            try
            {
                // Reading Handle creates the window handle if needed; the return code is ignored,
                // and a missing UxTheme.dll is swallowed so the control keeps its default look.
                int i = SetWindowTheme(control.Handle, "", "");
            }
            catch (System.DllNotFoundException)
            {
            }
        }

        public static AvailableTimeSpan CalculateOverlappingTimespan(AvailableTimeSpan availableTimeSpan_1, AvailableTimeSpan availableTimeSpan_2)
        {
            return Helpers.CalculateOverlappingTimespan(availableTimeSpan_1, availableTimeSpan_2, false);
        }

        /// <summary>
        /// Unless ignoreLocations is set, two spans at different concrete locations (neither
        /// anyLocationValue) give a zero-minute span at the first span's start. Otherwise the test
        /// is strict, so spans that only touch return null. For example, 9:00–11:00 and 10:00–12:00
        /// give 10:00 for 60 minutes, with fractional minutes truncated. The result always takes
        /// the first span's LocationID and SameDayAppointments.
        /// </summary>
        public static AvailableTimeSpan CalculateOverlappingTimespan(AvailableTimeSpan availableTimeSpan_1, AvailableTimeSpan availableTimeSpan_2, bool ignoreLocations)
        {
            if (!ignoreLocations && availableTimeSpan_1.LocationID != ScheduleTimeSpan.anyLocationValue && availableTimeSpan_2.LocationID != ScheduleTimeSpan.anyLocationValue && availableTimeSpan_1.LocationID != availableTimeSpan_2.LocationID)
                return new AvailableTimeSpan(availableTimeSpan_1.DateTime, 0, availableTimeSpan_1.LocationID) { SameDayAppointments = availableTimeSpan_1.SameDayAppointments };
            if (availableTimeSpan_1.End > availableTimeSpan_2.DateTime && availableTimeSpan_2.End > availableTimeSpan_1.DateTime)
            {
                DateTime dt1 = availableTimeSpan_1.DateTime >= availableTimeSpan_2.DateTime ? availableTimeSpan_1.DateTime : availableTimeSpan_2.DateTime;
                DateTime dt2 = availableTimeSpan_1.End <= availableTimeSpan_2.End ? availableTimeSpan_1.End : availableTimeSpan_2.End;
                return new AvailableTimeSpan(dt1, (int)(dt2 - dt1).TotalMinutes, availableTimeSpan_1.LocationID) { SameDayAppointments = availableTimeSpan_1.SameDayAppointments };
            }

            return null;
        }
    }
}
