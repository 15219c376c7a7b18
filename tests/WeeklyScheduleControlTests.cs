/*
 * Tests the weekly schedule's colour and clash logic: the swatch image and brushes of an
 * appointment colour, lookup of a colour by ID, and ScheduleChecker's overlap rule. The At helper
 * puts every appointment on the same day, so the pairs being compared differ only in time, ID and
 * location ID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brividor.AppointmentClassLibrary;
using Brividor.WeeklyScheduleControl;
using Xunit;

namespace Brividor.Tests
{
    public class WeeklyScheduleControlTests
    {
        [Fact]
        public void ColourSwatchIsFilledWithTheBackColourAndFramedWithTheBorderColour()
        {
            AppointmentColour colour = new AppointmentColour();
            // From the checks below, the first colour fills the box and the second draws its
            // border.
            colour.BoxColourSetting = new BoxColourSetting(Color.Red, Color.Blue, Color.Black);

            Bitmap swatch = colour.Image;

            Assert.Equal(16, swatch.Width);
            // The centre pixel (8, 8) of the 16-pixel swatch shows the fill colour, and the left
            // edge pixel (0, 8) shows the border colour.
            Assert.Equal(Color.Red.ToArgb(), swatch.GetPixel(8, 8).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), swatch.GetPixel(0, 8).ToArgb());
            colour.Dispose();
        }

        [Fact]
        public void HatchedSettingPaintsForeLinesOverTheBackColourAndPlainSettingOnlyTheBackColour()
        {
            // Here the style comes first, then the back colour (White) and then the hatch line
            // colour (Green), as the brush checks confirm.
            BoxColourSetting hatched = new BoxColourSetting(HatchStyle.ForwardDiagonal, Color.White, Color.Green, Color.Black, Color.Black);
            using (HatchBrush brush = Assert.IsType<HatchBrush>(hatched.CreateBrush()))
            {
                Assert.Equal(Color.Green.ToArgb(), brush.ForegroundColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), brush.BackgroundColor.ToArgb());
            }

            BoxColourSetting plain = new BoxColourSetting(Color.Yellow, Color.Black, Color.Black);
            // A setting made without a hatch style gives a solid brush of its back colour.
            using (SolidBrush brush = Assert.IsType<SolidBrush>(plain.CreateBrush()))
            {
                Assert.Equal(Color.Yellow.ToArgb(), brush.Color.ToArgb());
            }
        }

        [Fact]
        public void ColourIsFoundByItsIdAndAMissingIdGivesNull()
        {
            AppointmentColour first = new AppointmentColour() { ID = 3, Meaning = "first" };
            AppointmentColour second = new AppointmentColour() { ID = 3, Meaning = "second" };
            List<AppointmentColour> colours = new List<AppointmentColour>() { new AppointmentColour() { ID = 1 }, first, second };

            // Two colours share ID 3, and the earlier one in the list is returned.
            Assert.Same(first, AppointmentColour.FindInList(colours, 3));
            Assert.Null(AppointmentColour.FindInList(colours, 7));
        }

        private static Appointment At(int id, int hour, int minutes, int durationMinutes, byte locationID)
        {
            // The appointment starts at the given time on 4 March 2024 and has no client.
            Appointment appointment = new Appointment(id, new DateTime(2024, 3, 4, hour, minutes, 0), TimeSpan.FromMinutes(durationMinutes), null, "", 0);
            appointment.LocationID = locationID;
            return appointment;
        }

        [Fact]
        public void AppointmentsOverlapWhenOneStartsInsideTheOtherButNotWhenTheyOnlyTouch()
        {
            Appointment nine = At(1, 9, 0, 30, 1);

            // 9:00 to 9:30 against 9:15 to 9:45 overlaps, and so does a shared 9:00 start. A 9:30
            // start only touches the end and does not clash.
            Assert.True(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 15, 30, 1), true));
            Assert.True(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 0, 10, 1), true));
            Assert.False(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 30, 30, 1), true));
            // The same appointment being modified never conflicts with itself.
            Assert.False(ScheduleChecker.DoAppointmentsOverlap(nine, At(1, 9, 15, 30, 1), true));
        }

        [Fact]
        public void OtherLocationsAreSkippedUnlessCheckedOrTheLocationIsAny()
        {
            Appointment nine = At(1, 9, 0, 30, 1);

            // Location 2 is skipped when the last argument is false and checked when it is true.
            // Location 255 clashes even when the argument is false.
            Assert.False(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 15, 30, 2), false));
            Assert.True(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 15, 30, 2), true));
            Assert.True(ScheduleChecker.DoAppointmentsOverlap(nine, At(2, 9, 15, 30, 255), false));
        }
    }
}
