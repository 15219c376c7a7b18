using System;
using System.Collections.Generic;
using Brividor.VelriTra;
using Brividor.VelriTra.People;
using Xunit;

namespace Brividor.Tests
{
    public class Part013Tests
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
            Assert.True(DatesHelper.IsHoliday(new DateTime(2025, 4, 21, 10, 30, 0)));
            Assert.True(DatesHelper.IsHoliday(new DateTime(2025, 6, 2)));
            Assert.False(DatesHelper.IsHoliday(new DateTime(2025, 6, 3)));
            Assert.Contains(new DateTime(2025, 12, 8), DatesHelper.GetHolidays(2025));
        }

        [Fact]
        public void DeadlineSkipsNonWorkingDays()
        {
            List<DateTime> holidays = DatesHelper.GetHolidays(2025);
            // 24 Dec + 3 working days: 25 and 26 are skipped, so 27, 28, 29.
            Assert.Equal(new DateTime(2025, 12, 29), DatesHelper.GetDeadlineWithNonWorkingCalendar(new DateTime(2025, 12, 24), 3, holidays));
        }

        [Fact]
        public void AgeCountsOnlyBirthdaysAlreadyReached()
        {
            DateTime today = DateTime.Now.Date;
            Assert.Equal(30, DatesHelper.CalculateAge(today.AddYears(-30)));
            Assert.Equal(29, DatesHelper.CalculateAge(today.AddYears(-30).AddDays(1)));
        }

        [Fact]
        public void FemaleNamesAreGuessedFromTheLastLetter()
        {
            Assert.True(NameHelper.IsNameFemale("Giulia"));
            Assert.False(NameHelper.IsNameFemale("Alba"));
            Assert.True(NameHelper.IsNameFemale("Emmanuelle"));
            Assert.False(NameHelper.IsNameFemale("Daniele"));
            Assert.False(NameHelper.IsNameFemale("Marco"));
            Assert.Null(NameHelper.IsNameFemale(""));
        }

        [Fact]
        public void NameGetsAFirstCapital()
        {
            Assert.Equal("Mario", NameHelper.MakeNameFirstUppercase("mario"));
        }
    }
}
