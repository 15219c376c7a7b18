/*
 * Checks the Google Calendar and SuperSaas sync helpers without credentials, so neither helper
 * becomes active. Both are used through static members, so each check first calls Initialize with
 * its own options. The private builders that turn an Appointment into an event or a booking are
 * invoked by reflection to inspect what would be sent.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brividor.AppointmentClassLibrary;
using Brividor.SyncLibrary;
using Google.Apis.Calendar.v3.Data;
using Xunit;

namespace Brividor.Tests
{
    public class SyncLibraryTests
    {
        /// <summary>
        /// This ID is the one whose sync identifier is asserted below as doctorsoffice123. The
        /// duration of 30 minutes sets the expected end times.
        /// </summary>
        static Appointment NewAppointment(int doctorIndex)
        {
            return new Appointment(20000123, new DateTime(2030, 1, 2, 9, 0, 0), TimeSpan.FromMinutes(30), 5, "Rossi", "Anna",
                new DateTime(1980, 1, 1), DateTime.Now, System.Drawing.Color.White, "controllo", doctorIndex);
        }

        /// <summary>
        /// Finds a non-public static method by name and invokes it. Invoke wraps any exception the
        /// method throws in a TargetInvocationException.
        /// </summary>
        static object CallPrivate(Type type, string name, params object[] args)
        {
            return type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public void GoogleSyncWithoutCredentialsStaysInactiveAndSendsNothingForUnmappedDoctors()
        {
            GoogleSyncOptions options = new GoogleSyncOptions();
            options.Enabled = true;
            options.CalendarIdsForDoctorIndexes.Add(1, "cal1");

            // Without credentials Initialize returns false and the helper stays inactive. The
            // doctor-to-calendar map is still readable, and an appointment for doctor 2, who has
            // no mapping, is not inserted.
            Assert.False(GoogleSyncHelper.Initialize(null, options));
            Assert.False(GoogleSyncHelper.Active);
            Assert.Equal("cal1", GoogleSyncHelper.GetCalendarIdForDoctorIndex(1));
            Assert.False(GoogleSyncHelper.InsertAppointment(NewAppointment(2)));
        }

        [Fact]
        public void GoogleEventsWithoutDetailsCarryNoPatientData()
        {
            GoogleSyncOptions options = new GoogleSyncOptions();
            GoogleSyncHelper.Initialize(null, options);

            Event ev = (Event)CallPrivate(typeof(GoogleSyncHelper), "CreateEvent", NewAppointment(2));

            // With default options the summary is a generic label. The doctor index goes into a
            // private extended property, and the end is the start plus 30 minutes.
            Assert.Equal("doctorsoffice123", ev.Id);
            Assert.Equal("Appuntamento", ev.Summary);
            Assert.Equal("2", ev.ExtendedProperties.Private__["DoctorIndex"]);
            Assert.Equal(new DateTime(2030, 1, 2, 9, 30, 0), ev.End.DateTime);
        }

        [Fact]
        public void SuperSaasStartsOnlyOnItsOwnPcAndWithCredentials()
        {
            SuperSaasSyncOptions options = new SuperSaasSyncOptions();
            options.Enabled = true;
            options.SyncPCName = "NOT-" + Environment.MachineName.ToUpper();
            // A SyncPCName that names another machine stops initialization.
            Assert.False(SuperSaasSyncHelper.Initialize(options, false));

            options.SyncPCName = null;
            options.CalendarConfigsForDoctorIndexes = null;
            Assert.False(SuperSaasSyncHelper.Initialize(options, false));
            Assert.False(SuperSaasSyncHelper.Active);
            // Although initialization fails, a null calendar map is replaced with a non-null one.
            Assert.NotNull(options.CalendarConfigsForDoctorIndexes);
        }

        [Fact]
        public void SuperSaasCalendarsOfAllDoctorsAreMergedForDoctorZero()
        {
            SuperSaasSyncOptions options = new SuperSaasSyncOptions();
            CalendarSyncConfig first = new CalendarSyncConfig();
            CalendarSyncConfig second = new CalendarSyncConfig();
            options.CalendarConfigsForDoctorIndexes.Add(1, new[] { first });
            options.CalendarConfigsForDoctorIndexes.Add(2, null);
            options.CalendarConfigsForDoctorIndexes.Add(3, new[] { second });
            SuperSaasSyncHelper.Initialize(options, false);

            // Doctor 0 gets the calendars of all doctors joined in key order, with the null entry
            // skipped. An index absent from the map returns null.
            Assert.Equal(new[] { first, second }, SuperSaasSyncHelper.GetCalendarConfigsForDoctorIndex(0));
            Assert.Equal(new[] { second }, SuperSaasSyncHelper.GetCalendarConfigsForDoctorIndex(3));
            Assert.Null(SuperSaasSyncHelper.GetCalendarConfigsForDoctorIndex(4));
        }

        [Fact]
        public void SuperSaasBookingsWithoutDetailsHideThePatient()
        {
            SuperSaasSyncHelper.Initialize(new SuperSaasSyncOptions(), false);

            Dictionary<string, string> attributes = (Dictionary<string, string>)CallPrivate(typeof(SuperSaasSyncHelper), "CreateAppointmentAttributes", NewAppointment(2));

            // Times are sent as year-month-day hour:minute:second text. Without details, dashes
            // replace the full name and no description key is added.
            Assert.Equal("2030-01-02 09:00:00", attributes["start"]);
            Assert.Equal("2030-01-02 09:30:00", attributes["finish"]);
            Assert.Equal("doctorsoffice123", attributes["super_field"]);
            Assert.Equal("---", attributes["full_name"]);
            Assert.False(attributes.ContainsKey("description"));
        }
    }
}
