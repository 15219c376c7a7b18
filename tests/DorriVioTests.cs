/*
 * Tests for the DorriVio date-range controls, the quick-insert text box and the list view's
 * sub-item editing. Each test builds its control directly, sets properties or calls methods as a
 * user or form would, and checks the resulting state against dates computed from DateTime.Now.
 */
using System;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.DorriVio;
using Brividor.DorriVio.Dates;
using Brividor.ExtendedElleliaControls.Dates;
using Xunit;

namespace Brividor.Tests
{
	public class DorriVioTests
	{
		[Fact]
		public void LastMonthPresetSpansThePreviousCalendarMonth()
		{
			DateIntervalControl control = new DateIntervalControl();
			Assert.Equal(DateRangePreset.Any, control.DateRangePreset);
			control.DateRangePreset = DateRangePreset.LastMonth;
			// Whichever day of the month the test runs, the preset should give the first day of
			// the previous month as Start and, as End, its last day, which is the day before the
			// first of this month.
			DateTime firstOfThisMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			Assert.Equal(firstOfThisMonth.AddMonths(-1), control.Start);
			Assert.Equal(firstOfThisMonth.AddDays(-1), control.End);
			Assert.Equal(DateRangePreset.LastMonth, control.DateRangePreset);
		}

		[Fact]
		public void ThisWeekPresetRunsMondayToSunday()
		{
			DateIntervalControl control = new DateIntervalControl();
			control.DateRangePreset = DateRangePreset.ThisWeek;
			Assert.Equal(DayOfWeek.Monday, control.Start.DayOfWeek);
			Assert.Equal(control.Start.AddDays(6), control.End);
			// A Monday-to-Sunday span that holds today is the current week.
			Assert.InRange(DateTime.Now.Date, control.Start, control.End);
		}

		[Fact]
		public void FutureWeekPresetEndsSixDaysAfterTodayAndMonthPresetAMonthLater()
		{
			DateFutureRangeControl control = new DateFutureRangeControl();
			control.Preset = FutureRangePreset.Settimana;
			// With the week preset, the range runs from today to six days later, seven days
			// counting both ends.
			Assert.Equal(DateTime.Now.Date.AddDays(6), control.CalcluateRangeEndFromPreset());
			Assert.Equal(DateTime.Now.Date, control.RangeStart);
			control.Preset = FutureRangePreset.Mese;
			// Changing Preset recomputes RangeEnd, here to one month after today.
			Assert.Equal(DateTime.Now.Date.AddMonths(1), control.RangeEnd);
			// The combo's last item, as the user picks it.
			ComboBox presets = (ComboBox)control.Controls.Find("cbRangeType", true)[0];
			presets.SelectedIndex = presets.Items.Count - 1;
			// Choosing the combo's last item moves RangeEnd to two years after today, so a pick in
			// the combo updates the range as setting Preset does.
			Assert.Equal(DateTime.Now.Date.AddYears(2), control.RangeEnd);
		}

		[Fact]
		public void QuickInsertButtonStaysOffWithoutSettings()
		{
			TextBoxWithQuickInsert box = new TextBoxWithQuickInsert();
			box.Settings = null;
			box.ReadOnly = false;
			// The button stays disabled when Settings is null, even once ReadOnly is false.
			Assert.False(box.Controls.Find("button1", true)[0].Enabled);
		}

		[Fact]
		public void EditedSubItemTakesTheEditorTextUnlessCancelled()
		{
			Form form = new Form();
			ListViewEx list = new ListViewEx();
			list.Columns.Add("a", 50);
			list.Columns.Add("b", 50);
			form.Controls.Add(list);
			ListViewItem item = list.Items.Add(new ListViewItem(new[] { "x", "1.5" }));
			TextBox editor = new TextBox();
			// The handler cancels the edit only when the editor's text is "bad".
			list.SubItemEndEditing += delegate(object sender, SubItemEndEditingEventArgs e) { e.Cancel = e.DisplayText == "bad"; };

			list.StartEditing(editor, item, 1);
			Assert.Equal("1.5", editor.Text);
			editor.Text = "2.5";
			list.EndEditing(true);
			// Ending with true puts the editor's text into the edited sub-item.
			Assert.Equal("2.5", item.SubItems[1].Text);

			list.StartEditing(editor, item, 1);
			editor.Text = "bad";
			list.EndEditing(true);
			// The cancelled edit leaves the earlier value in place.
			Assert.Equal("2.5", item.SubItems[1].Text);
		}
	}
}
