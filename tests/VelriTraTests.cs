/*
 * Tests dates, names and the Outlook sync form, with no database. The date and name tests call
 * DatesHelper and NameHelper directly and compare their results with known answers. The sync-form
 * tests run OutlookSyncForm over FixedIdProvider, a stub data provider that stores nothing and
 * keeps only the end of the last appointment range it was asked for. Controls are reached with
 * Controls.Find, private members through reflection, and any dialog a click opens is answered by a
 * handler registered with JobDialogs.Answer before the click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Brividor.DoctorsOffice;
using Brividor.VelriTra;
using Brividor.VelriTra.Office;
using Brividor.VelriTra.People;
using Brividor.WeeklyScheduleControl;
using Xunit;

namespace Brividor.Tests
{
    public class VelriTraTests
    {
        [Fact]
        public void EasterFollowsTheCalendar()
        {
            Assert.Equal(new DateTime(2024, 3, 31), DatesHelper.GetEaster(2024));
            Assert.Equal(new DateTime(2025, 4, 20), DatesHelper.GetEaster(2025));
        }

        [Fact]
        public void HolidaysIncludeEasterMondayAndFixedDates()
        {
            // The time of day is set on purpose: the holiday check is expected to ignore it and
            // judge the date alone.
            Assert.True(DatesHelper.IsHoliday(new DateTime(2025, 4, 21, 10, 30, 0)));
            Assert.True(DatesHelper.IsHoliday(new DateTime(2025, 6, 2)));
            Assert.False(DatesHelper.IsHoliday(new DateTime(2025, 6, 3)));
            Assert.Contains(new DateTime(2025, 12, 8), DatesHelper.GetHolidays(2025));
        }

        [Fact]
        public void DeadlineSkipsNonWorkingDays()
        {
            // The holiday list is built once for the year and handed to the deadline calculation,
            // which counts working days against it.
            List<DateTime> holidays = DatesHelper.GetHolidays(2025);
            // 24 Dec + 3 working days: 25 and 26 are skipped, so 27, 28, 29.
            Assert.Equal(new DateTime(2025, 12, 29), DatesHelper.GetDeadlineWithNonWorkingCalendar(new DateTime(2025, 12, 24), 3, holidays));
        }

        [Fact]
        public void AgeCountsOnlyBirthdaysAlreadyReached()
        {
            DateTime today = DateTime.Now.Date;
            // A birth date exactly thirty years before today has had its birthday today, so it
            // counts 30; moved one day later, the thirtieth birthday is still ahead, so it counts
            // 29.
            Assert.Equal(30, DatesHelper.CalculateAge(today.AddYears(-30)));
            Assert.Equal(29, DatesHelper.CalculateAge(today.AddYears(-30).AddDays(1)));
        }

        [Fact]
        public void FemaleNamesAreGuessedFromTheLastLetter()
        {
            Assert.True(NameHelper.IsNameFemale("Giulia"));
            // Both Giulia and Alba end in "a" and are female; Emmanuelle and Daniele both end in
            // "e" yet get opposite answers, so the last letter alone does not decide.
            Assert.True(NameHelper.IsNameFemale("Alba"));
            Assert.True(NameHelper.IsNameFemale("Emmanuelle"));
            Assert.False(NameHelper.IsNameFemale("Daniele"));
            Assert.False(NameHelper.IsNameFemale("Marco"));
            // The result is a nullable bool: an empty name gives null, meaning no guess, rather
            // than false.
            Assert.Null(NameHelper.IsNameFemale(""));
        }

        [Fact]
        public void AccentedFemaleNameOfTheListIsFemale()
        {
            Assert.True(NameHelper.IsNameFemale("Hélène"));
        }

        [Fact]
        public void NameGetsAFirstCapital()
        {
            Assert.Equal("Mario", NameHelper.MakeNameFirstUppercase("mario"));
        }

        /// <summary>
        /// Stub provider: writes succeed, CreateContact hands back a fixed nonzero ID, and every
        /// read returns an empty list or null. RangeTo is written only by GetAppointmentsInRange,
        /// so it stays DateTime.MinValue until the form actually asks for appointments.
        /// </summary>
        class FixedIdProvider : OutlookSyncDataProvider
        {
            public override int CreateAppointment(GenericAppointment newAppointment) { return 0; }
            public override bool ModifyAppointment(GenericAppointment appointment) { return true; }
            public override bool DeleteAppointment(int id) { return true; }
            public override int CreateContact(GenericContact newContact) { return 42; }
            public override bool ModifyContact(GenericContact contact) { return true; }
            public override bool DeleteContact(int id) { return true; }
            public override List<GenericAppointment> GetAllAppointments() { return new List<GenericAppointment>(); }
            public DateTime RangeTo;
            public override List<GenericAppointment> GetAppointmentsInRange(DateTime from, DateTime to) { RangeTo = to; return new List<GenericAppointment>(); }
            public override int FillAppointmentList(List<GenericAppointment> appointmentsToFill) { return 0; }
            public override List<GenericContact> GetAllContacts() { return new List<GenericContact>(); }
            public override List<GenericContact> GetContactsForAppointments(List<GenericAppointment> appointments) { return new List<GenericContact>(); }
            public override int FillContactList(List<GenericContact> contactsToFill) { return 0; }
            public override GenericContact GetContactByID(int contactID) { return null; }
        }

        /// <summary>
        /// Invokes a non-public instance method of the form by name; GetMethod without parameter
        /// types throws AmbiguousMatchException if the name has more than one overload.
        /// </summary>
        static object Call(OutlookSyncForm form, string name, params object[] args)
        {
            return typeof(OutlookSyncForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Looks up a non-public instance field of the form; the result is null if no field has
        /// that name.
        /// </summary>
        static FieldInfo Field(string name)
        {
            return typeof(OutlookSyncForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        [Fact]
        public void OutlookSyncFormSavesTheChosenOptionsOnClosing()
        {
            using (OutlookSyncForm form = new OutlookSyncForm(new FixedIdProvider()))
            {
                OutlookSyncOptions options = new OutlookSyncOptions();
                // The option starts as No so that the Yes read back after closing can only come
                // from the radio button checked below.
                options.doOuHowCreate = TriState.No;
                form.Options = options;
                form.Show();
                ((RadioButton)form.Controls.Find("rbOuHowCreateYes", true)[0]).Checked = true;
                form.Close();
                // Closing writes the choices into the same options object that was assigned, not
                // into a copy.
                Assert.Same(options, form.Options);
                Assert.Equal(TriState.Yes, options.doOuHowCreate);
                // The from-date preset is never touched by the test, yet it is expected to be
                // AWeekAgo once the form closes.
                Assert.Equal(FromDatePreset.AWeekAgo, options.doOuFromDatePreset);
            }
        }

        [Fact]
        public void OutlookContactsCreatedFromTheDatabaseCarryTheirDatabaseId()
        {
            using (OutlookSyncForm form = new OutlookSyncForm(new FixedIdProvider()))
            {
                FieldInfo application = Field("outlookApplication");
                // Both fields get a fresh instance of their declared type before the call.
                application.SetValue(form, Activator.CreateInstance(application.FieldType));
                FieldInfo contacts = Field("_outlookContacts");
                contacts.SetValue(form, Activator.CreateInstance(contacts.FieldType));
                ContactSyncOperation op = new ContactSyncOperation();
                op.dbContact = new GenericContact();
                op.dbContact.ID = 7;
                op.dbContact.Surname = "Rossi";
                Call(form, "AddOutlookContact", op);
                // The test expects AddOutlookContact to have appended one contact, which it then
                // reads as the first item.
                object outlookContact = ((IList)contacts.GetValue(form))[0];
                // Invoke returns a boxed int, so Assert.Equal compares two objects with Equals; a
                // boxed 7 equals the literal 7.
                Assert.Equal(7, Call(form, "GetOutlookContactID", outlookContact));
            }
        }

        [Fact]
        public void OutlookAddressesDifferOnlyBeyondSpacesCaseAndEmptyMarks()
        {
            using (OutlookSyncForm form = new OutlookSyncForm(new FixedIdProvider()))
            {
                // The parameter types pick the (string, string) method by its signature. The
                // method answers true when the two texts differ.
                MethodInfo differ = typeof(OutlookSyncForm).GetMethod("OutlookSyncErrors", BindingFlags.NonPublic | BindingFlags.Instance,
                    null, new[] { typeof(string), typeof(string) }, null);
                // Spaces, a trailing newline and letter case are ignored, and "~" is treated the
                // same as null, so neither pair counts as different. Real text against an empty
                // string, or a changed house number, does.
                Assert.Equal(false, differ.Invoke(form, new object[] { "Via Roma 1\n", " via roma1" }));
                Assert.Equal(false, differ.Invoke(form, new object[] { "~", null }));
                Assert.Equal(true, differ.Invoke(form, new object[] { "Via Roma 1", "" }));
                Assert.Equal(true, differ.Invoke(form, new object[] { "Via Roma 1", "Via Roma 2" }));
            }
        }

        [Fact]
        public void EachSyncDirectionKeepsItsOwnCustomEndDate()
        {
            FixedIdProvider provider = new FixedIdProvider();
            using (OutlookSyncForm form = new OutlookSyncForm(provider))
            {
                form.Show();
                // A custom end date for the Outlook-to-database pass, then another for the database-to-Outlook one; the first pass keeps its own.
                foreach (Tuple<string, DateTime> pick in new[] { Tuple.Create("cbOuDateTo", new DateTime(2031, 3, 1)), Tuple.Create("cbOuToDate", new DateTime(2031, 6, 1)) })
                {
                    // The DateDialog handler is registered before the combo change, because
                    // choosing CustomDate is what opens the dialog; the handler sets this pass's
                    // date and confirms it.
                    JobDialogs.Answer<DateDialog>(dialog => { dialog.Date = pick.Item2; dialog.DialogResult = DialogResult.OK; });
                    ((ComboBox)form.Controls.Find(pick.Item1, true)[0]).SelectedIndex = (int)ToDatePreset.CustomDate;
                }
                // The recap is cancelled, so nothing is written. By then the range has already
                // been queried, which is what RangeTo records.
                JobDialogs.Answer<OutlookRecapDialog>(recap => recap.DialogResult = DialogResult.Cancel);
                ((Button)form.Controls.Find("button5", true)[0]).PerformClick();
                // The end date of the first pick, not the second, must reach the provider for this
                // pass.
                Assert.Equal(new DateTime(2031, 3, 1), provider.RangeTo);
            }
        }

        [Fact]
        public void AppointmentsSyncAgainAfterAContactsOnlyPass()
        {
            FixedIdProvider provider = new FixedIdProvider();
            using (OutlookSyncForm form = new OutlookSyncForm(provider))
            {
                form.Show();
                ((RadioButton)form.Controls.Find("rbOuSyncAllContacts", true)[0]).Checked = true;
                // The first pass syncs contacts only: its from-date preset says no appointments.
                // The second pass turns appointments back on.
                foreach (FromDatePreset preset in new[] { FromDatePreset.DontSynchronize, FromDatePreset.AWeekAgo })
                {
                    ((ComboBox)form.Controls.Find("cbOuFromDate", true)[0]).SelectedIndex = (int)preset;
                    JobDialogs.Answer<OutlookRecapDialog>(recap => recap.DialogResult = DialogResult.Cancel);
                    ((Button)form.Controls.Find("button3", true)[0]).PerformClick();
                }
                // RangeTo is written only when appointments are queried. Ending at today plus one
                // month therefore proves that the second pass asked for appointments again after
                // the contacts-only one.
                Assert.Equal(DateTime.Now.Date.AddMonths(1), provider.RangeTo);
            }
        }
    }
}
