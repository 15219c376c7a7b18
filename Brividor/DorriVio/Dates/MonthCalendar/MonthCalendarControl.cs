/*
 * Shows one month as a grid of toggle-button day boxes below the weekday header row, and exposes
 * which dates are checked. SetMonth clears the previous boxes, stores the month and year, and
 * creates one box per day, each tagged with its DateTime. DaysSelected reads and writes the
 * checked state through those tags, so it covers only the month last passed to SetMonth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Brividor.DorriVio.Dates.MonthCalendar
{
    public partial class MonthCalendarControl : UserControl
    {
        public MonthCalendarControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// CreateDayCheckbox reads these to build each box's date, so SetMonth sets them before
        /// creating any box.
        /// </summary>
        int currentMonth;
        int currentYear;

        public void SetMonth(int month, int year)
        {
            // Boxes are gathered first and removed afterwards, because removing from Controls
            // while enumerating it would break the foreach. The header labels are not CheckBoxes,
            // so they stay.
            List<Control> labelstoremove = new List<Control>(); 
            
            foreach (Control lbl in mainTableLayout.Controls)
            {
                if (lbl is CheckBox)
                    labelstoremove.Add(lbl); 
            }

            foreach (Control lbl in labelstoremove)
            {
                mainTableLayout.Controls.Remove(lbl);
            }

            currentYear = year;
            currentMonth = month;

            int daysInMonth = DateTime.DaysInMonth(year, month);

            DateTime firstday = new DateTime(year, month, 1);
            monthnameLabel.Text = firstday.ToString("MMM yyyy");
            DayOfWeek firstdow = firstday.DayOfWeek;
            // Converts DayOfWeek, where Sunday is 0, into a Monday-first column: Sunday becomes 6
            // and every other day moves down one, so Wednesday (3) lands in column 2.
            int firstdowint = (int)firstdow;
            if (firstdowint == 0)
                firstdowint = 6;
            else
                firstdowint--;

            int rowcnt = 1;
            for (int i = 0; i < daysInMonth; i++)
            {
                // Example: a month starting on Wednesday puts day 1 at column 2 of row 1; day 6
                // wraps to column 0 and row 2.
                int coltopos = (firstdowint + i) % 7;
                int daytocheck = i + 1;
                if (coltopos == 0)
                    rowcnt++;

                CreateDayCheckbox(daytocheck, rowcnt, coltopos);
            }
        }

        private void CreateDayCheckbox(int day, int row, int column)
        {
            CheckBox daybox = new CheckBox();
            daybox.Padding = Padding.Empty;
            daybox.Margin = Padding.Empty;
            daybox.Appearance = Appearance.Button;
            daybox.Text = day.ToString();
            // DaysSelected later reads this date back and compares it.
            daybox.Tag = new DateTime(currentYear, currentMonth, day);
            daybox.Dock = DockStyle.Fill;
            daybox.TextAlign = ContentAlignment.MiddleCenter;
            daybox.CheckedChanged += (sender, e) =>
            {
                daybox.BackColor = daybox.Checked ? Color.Red : SystemColors.Control;
            };

            // The cell is assigned before Add so the panel places the box there rather than in the
            // next free cell.
            mainTableLayout.SetCellPosition(daybox, new TableLayoutPanelCellPosition() { Column = column, Row = row });
            mainTableLayout.Controls.Add(daybox);
        }

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public List<DateTime> DaysSelected
        {
            get
            {
                List<DateTime> lastSelected = new List<DateTime>();
                foreach (Control itm in mainTableLayout.Controls)
                {
                    if (itm is CheckBox)
                    {
                        CheckBox selecteditem = itm as CheckBox;
                        if (selecteditem.Checked)
                            lastSelected.Add((DateTime)selecteditem.Tag);
                    }
                }

                return lastSelected;
            }
            set
            {
                foreach (Control itm in mainTableLayout.Controls)
                {
                    if (itm is CheckBox)
                    {
                        CheckBox selecteditem = itm as CheckBox;
                        // Every box whose date is not in value is unchecked.
                        if (value.Contains((DateTime)selecteditem.Tag))
                            selecteditem.Checked = true;
                        else
                            selecteditem.Checked = false;
                    }
                }
            }
        }
    }
}
