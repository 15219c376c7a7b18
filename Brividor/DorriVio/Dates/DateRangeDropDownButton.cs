/*
 * Builds a toolbar drop-down of preset date ranges and raises DateRangeSelected with the start
 * date, end date and item title when one is clicked. The constructor computes each range once,
 * from the local date at construction, and hands it to AddDropDownItem, which stores the two dates
 * in the item's Tag for the click handler to read back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DateRangeStrings = Brividor.DorriVio.Resources.ResourcesLibrary;
namespace Brividor.DorriVio.Dates
{
	public class DateRangeDropDownButton:DropdownButton
	{
		public event DateRangeSelectedHandler DateRangeSelected=null;

		public DateRangeDropDownButton()
		{
			DateTime today=DateTime.Now.Date;
			Image=Properties.Resources.calendar_preferences;
			AddDropDownItem(DateRangeStrings.TodayString,today,0);
			AddDropDownItem(DateRangeStrings.YesterdayString,today.AddDays(-1),0);

			// Steps back one day at a time to the latest Monday on or before today; for a Thursday
			// that is three steps, and a Monday needs none.
			DateTime monday=today;
			while(monday.DayOfWeek!=DayOfWeek.Monday)
			{
				monday=monday.AddDays(-1);
			}

			//this week
			AddDropDownItem(DateRangeStrings.ThisWeekString,monday,6);
			AddDropDownItem(DateRangeStrings.LastWeekString,monday.AddDays(-7),6);

			//this month
			DateTime firstDayOfThisMonth=new DateTime(today.Year,today.Month,1);
			// The end is the day before the first of next month, so March gives March 31.
			AddDropDownItem(DateRangeStrings.ThisMonthString,firstDayOfThisMonth,firstDayOfThisMonth.AddMonths(1).AddDays(-1));
			//last month
			firstDayOfThisMonth=firstDayOfThisMonth.AddMonths(-1);
			AddDropDownItem(DateRangeStrings.LastMonthString,firstDayOfThisMonth,firstDayOfThisMonth.AddMonths(1).AddDays(-1));

			//this year
			DateTime firstDayOfThisYear=new DateTime(today.Year,1,1);
			// 364 days, plus 1 in a leap year, lands on December 31.
			AddDropDownItem(DateRangeStrings.ThisYearString,firstDayOfThisYear,364+(DateTime.IsLeapYear(firstDayOfThisYear.Year)?1:0));
			//last year
			firstDayOfThisYear=firstDayOfThisYear.AddYears(-1);
			AddDropDownItem(DateRangeStrings.LastYearString,firstDayOfThisYear,364+(DateTime.IsLeapYear(firstDayOfThisYear.Year)?1:0));
		}

		public void AddDropDownItem(string title,DateTime startDate,int daysRange)
		{
			// The end date is startDate plus daysRange, so 0 gives a single-day range with equal
			// start and end.
			AddDropDownItem(title,startDate,startDate.AddDays(daysRange));
		}

		public void AddDropDownItem(string title,DateTime startDate,DateTime endDate)
		{
			ToolStripButton button=new ToolStripButton(title);
			button.Tag=new DateTime[2] {startDate,endDate};
			button.Click+=new EventHandler(dateRangeItem_Click);
			int index=DropDown.Items.Add(button);
		}

		/// <summary>
		/// Does nothing when no handler is subscribed; otherwise it unpacks the Tag array set by
		/// AddDropDownItem.
		/// </summary>
		private void dateRangeItem_Click(object sender,EventArgs e)
		{
			if(DateRangeSelected==null)
			{
				return;
			}
			ToolStripButton button=(ToolStripButton)sender;
			DateTime[] dates=button.Tag as DateTime[];
			DateRangeSelected(dates[0],dates[1],button.Text);
		}
	}
}
