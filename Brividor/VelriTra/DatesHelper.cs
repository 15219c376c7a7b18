/*
 * Date utilities built around one fixed set of holidays: Easter Sunday and Monday from GetEaster,
 * plus fixed month-day dates. GetHolidays lists that set for one year as midnight values, and
 * IsHoliday tests a single date against the same rules, so the two must be changed together.
 * GetDeadlineWithNonWorkingCalendar counts forward past any list of excluded days, such as the
 * list GetHolidays returns. The age and weekday helpers stand apart from the rest.
 */
using System;
using System.Collections.Generic;

namespace Brividor.VelriTra
{
	public static class DatesHelper
	{
        /// <summary>
        /// Calculates age from given birthday and current day
        /// </summary>
        /// <param name="birthDate"></param>
        /// <returns></returns>
        public static int CalculateAge(DateTime birthDate)
        {
            DateTime now = DateTime.Now;
            int age = now.Year - birthDate.Year;

            // Age is the year difference, reduced by one when this year's birthday (by month and
            // day) has not come yet; e.g. a difference of 30 with birth month 5 day 10 and today
            // month 5 day 9 gives 29. Time of day plays no part.
            if (now.Month < birthDate.Month || (now.Month == birthDate.Month && now.Day < birthDate.Day))
                age--;

            return age;
        }

        /// <summary>
        /// Gets day of week from given date
        /// </summary>
        /// <param name="day"></param>
        /// <param name="month"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DayOfWeek GetDayOfWeek(int day, int month, int year)
        {
            // Throws ArgumentOutOfRangeException when the values do not form a valid date, such as
            // day 31 in month 4.
            DateTime date = new DateTime(year, month, day);

            return date.DayOfWeek;
        }

        /// <summary>
        /// Gets deadline with non working calendar
        /// </summary>
        /// <param name="daysNeeded"></param>
        /// <param name="nonWorkingDays"></param>
        /// <returns></returns>
        public static DateTime GetDeadlineWithNonWorkingCalendar(DateTime startDate, int daysNeeded, List<DateTime> nonWorkingDays)
        {
            DateTime deadline = startDate;

            // Advances one day at a time and counts only days absent from nonWorkingDays, so the
            // result is the day the last needed working day falls on; e.g. daysNeeded 2 with the
            // day after startDate listed gives startDate plus 3. Weekends count unless listed, and
            // daysNeeded of zero or less returns startDate itself.
            while (daysNeeded > 0)
            {
                // Contains compares whole DateTime values, so entries match only when they carry
                // the same time of day as startDate; GetHolidays entries are at midnight.
                deadline = deadline.AddDays(1);
                // check if day is in holiday list
                if (!nonWorkingDays.Contains(deadline))
                    daysNeeded--;
            }

            return deadline;
        }

        /// <summary>
        /// Gets list of holidays
        /// </summary>
        /// <returns></returns>
        public static List<DateTime> GetHolidays(int year)
        {
            // Yields twelve midnight entries. Easter Sunday or Monday can coincide with April 25,
            // and then that date appears twice.
            List<DateTime> holidays = new List<DateTime>();

            //easter
            DateTime easter = GetEaster(year);
            holidays.Add(easter);
            holidays.Add(easter.AddDays(1));

            // Months without a case add nothing; the loop only dispatches on the month number.
            for (int month = 1; month <= 12; month++)
            {
                switch (month)
                {
                    case 1:
                        holidays.Add(new DateTime(year, month, 1));
                        holidays.Add(new DateTime(year, month, 6));
                        break;
                    case 4:
                        holidays.Add(new DateTime(year, month, 25));
                        break;
                    case 5:
                        holidays.Add(new DateTime(year, month, 01));
                        break;
                    case 6:
                        holidays.Add(new DateTime(year, month, 02));
                        break;
                    case 8:
                        holidays.Add(new DateTime(year, month, 15));
                        break;
                    case 11:
                        holidays.Add(new DateTime(year, month, 01));
                        break;
                    case 12:
                        holidays.Add(new DateTime(year, month, 08));
                        holidays.Add(new DateTime(year, month, 25));
                        holidays.Add(new DateTime(year, month, 26));
                        break;
                }
            }

            return holidays;
        }

        /// <summary>
        /// Check if given date is holiday
        /// </summary>
        /// <param name="date"></param>
        /// <returns>bool</returns>
        public static bool IsHoliday(DateTime date)
        {
            //easter
            DateTime easter = GetEaster(date.Year);
            // Comparing date.Date ignores the time of day, unlike the exact match in
            // GetDeadlineWithNonWorkingCalendar.
            if (date.Date == easter) return true;
            if (date.Date == easter.AddDays(1)) return true;

            //other holidays
            switch (date.Month)
            {
                // Each case mirrors the fixed dates added in GetHolidays; months without a case
                // fall through to false below.
                case 1:
                    return date.Day == 1 || date.Day == 6;
                case 4:
                    return date.Day == 25;
                case 5:
                    return date.Day == 01;
                case 6:
                    return date.Day == 02;
                case 8:
                    return date.Day == 15;
                case 11:
                    return date.Day == 01;
                case 12:
                    return date.Day == 08 || date.Day == 25 || date.Day == 26;
            }

            return false;
        }

        /// <summary>
        /// Get Easter date for given year
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static DateTime GetEaster(int year)
        {
            int day = 0;
            int month = 0;

            // Integer computation of Gregorian Easter Sunday; every division truncates, and the
            // formula relies on that.
            int g = year % 19;
            int c = year / 100;
            int h = (c - c / 4 - (8 * c + 13) / 25 + 19 * g + 15) % 30;
            int i = h - (h / 28) * (1 - (h / 28) * (29 / (h + 1)) * ((21 - g) / 11));

            // The day is counted within March, so a value above 31 spills into April.
            day = i - ((year + (year / 4) + i + 2 - c + (c / 4)) % 7) + 28;
            month = 3;

            // e.g. day 35 becomes month 4, day 4.
            if (day > 31)
            {
                month++;
                day -= 31;
            }

            return new DateTime(year, month, day);
        }
	}
}
