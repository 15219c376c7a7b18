/*
 * Dialog wrapping a year calendar control. The constructor shows the given year, SelectedDays
 * reads and writes the control's selected days directly, and the toolbar month items select or
 * deselect a whole month.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brividor.DorriVio.Dates;
namespace Brividor.ExtendedElleliaControls.Dates
{
	public partial class YearCalendarDialog : Form
	{
		public YearCalendarDialog(int year)
		{
			InitializeComponent();
			yearCalendarControl.Year=year;
		}

		public List<DateTime> SelectedDays
		{
			get
			{
				return yearCalendarControl.SelectedDaysOfTheYear;
			}

			set
			{
				yearCalendarControl.SelectedDaysOfTheYear=value;
			}
		}

		private void okButton_Click(object sender,EventArgs e)
		{
			DialogResult=DialogResult.OK;
		}

		private void cancelButton_Click(object sender,EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}

		private void selectMonthItem_Click(object sender,EventArgs e)
		{
			// Each menu item's Tag holds its month as text, and int.Parse throws if that text is
			// not an integer.
			int month=int.Parse((sender as ToolStripMenuItem).Tag.ToString());
			yearCalendarControl.SelectMonth(month,true);
		}

		private void deselectMonthItem_Click(object sender,EventArgs e)
		{
			int month=int.Parse((sender as ToolStripMenuItem).Tag.ToString());
			yearCalendarControl.SelectMonth(month,false);
		}
	}
}
