/*
 * Draws the day grid of the schedule control and manages an optional appointment list that can
 * cover it. DrawSchedule paints location tabs, 15-minute time rows, location dividers and the
 * appointment painters in three layered passes. It reads shared state such as gridBounds,
 * lastHour, selectedDayIndex, resources and options. ToggleAppointmentList builds or tears down
 * the list view, RefreshAppointmentList fills it, and column clicks re-sort it through
 * appointmentComparer using the AppointmentField tag on each column. SetSelectedLocation syncs the
 * location toolbar, stores the choice in options.LastSelectedLocation, which DrawSchedule reads,
 * and then refreshes the week view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Data;

using Brividor.AppointmentClassLibrary;



using Brividor.VelriTra;
using Brividor.IconsProvider;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
    public partial class ScheduleControl : System.Windows.Forms.UserControl
    {
        #region Drawing

        /// <summary>
        /// Main method for redraw
        /// </summary>
        /// <param name="g"></param>
        internal void DrawSchedule(Graphics g)
        {
            // Tabs are drawn only when every location is shown at once, which is the value 255
            // that SetSelectedLocation pairs with the All icon. They are drawn before clipping to
            // the grid because they sit just below gridBounds.Bottom.
            if (options.HightlightLocations && options.LastSelectedLocation == 255)
            {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;

                // Each filtered location gets an equal slice of the grid width. For example, a
                // width of 600 with 3 locations gives slices of 200.
                float locationWidth = gridBounds.Width / options.MultiLocationsFiltered.Count;

                // The 16-pixel icon is centred in the first slice: with a slice of 200 it starts
                // at Left + 100 - 8. Later slices are reached by adding locationWidth * i.
                PointF multiLocationIconDrawPosition =
                    new PointF(gridBounds.Left + (locationWidth / 2) - 8, gridBounds.Bottom + 1);
                // Centres the 52-pixel-wide tab in its slice. With a slice of 200 the offset is
                // 100 - 26 = 74, so the tab spans 74 to 126 around the centre at 100.
                int tabOffset = (int)(locationWidth / 2) - 26;

                for (int i = 0; i < options.MultiLocationsFiltered.Count; i++)
                {
                    GraphicsPath tabPath = CreateRoundedPath(
                        (int)(gridBounds.Left + (locationWidth * i)) + tabOffset, gridBounds.Bottom, 52, 16, 6);
                    g.FillPath(Brushes.AliceBlue, tabPath);
                    g.DrawPath(Pens.Blue, tabPath);
                    g.DrawImage(
                        options.GetLocationIcon((byte)options.MultiLocationsFiltered[i], IconsProvider.IconSize.Size16),
                        (int)multiLocationIconDrawPosition.X + (locationWidth * i),
                        (int)multiLocationIconDrawPosition.Y,
                        16, 16);
                }
            }

            bool toggle = false;
            // The clip is saved so it can be restored before the day labels, which are drawn
            // outside gridBounds.
            Region oldClip = g.Clip;
            g.SetClip(gridBounds);
            // Shifts everything that follows up by gridBounds.Height times lastHour. Code that
            // must line up with the visible grid, such as the location dividers, adds the same
            // amount back.
            g.TranslateTransform(0, -(gridBounds.Height * lastHour));
            
            // One row covers 15 minutes, so its height is PixelsPerMinute * 15 and its width is
            // one painter column.
            RectangleF timeBarRectangle = new RectangleF(
              gridBounds.X,
              gridBounds.Y,
              (float)AppointmentPainter.ColumnWidth,
              (float)(AppointmentPainter.PixelsPerMinute * 15.0));

            // Draws four rows per hour up to displayEndHour. headerLabels must therefore hold at
            // least displayEndHour * 4 entries, one per row.
            for (float ti = 0;
                ti < displayEndHour * 4;
                ti++)
            {

                // The toggle alternates the even and odd brushes so neighbouring quarter-hour rows
                // are told apart.
                g.FillRectangle(toggle ? evenRowBrush : oddRowBrush, timeBarRectangle);
                g.DrawRectangle(Pens.DimGray, Rectangle.Ceiling(timeBarRectangle));
                toggle = !toggle;
                g.DrawString(headerLabels[(int)ti],
                       options.GridHoursFont, futureDayBrush, timeBarRectangle);
                timeBarRectangle.Offset(0, timeBarRectangle.Height);

            }

            if (options.HightlightLocations)
            {
                if (options.LastSelectedLocation == 255)
                {
                    Pen locationDivider = new Pen(Color.AliceBlue, 0.1f);
                    locationDivider.DashStyle = DashStyle.Dot;

                    // The slice width here comes from the painter column width, not the full grid
                    // width used for the tabs above.
                    float locationWidth = timeBarRectangle.Width / options.MultiLocationsFiltered.Count;

                    // Starting at 1 draws count - 1 lines between slices and none at the left
                    // edge. With a single location, nothing is drawn.
                    for (int i = 1; i < options.MultiLocationsFiltered.Count; i++)
                    {
                        float locationX = (gridBounds.Left + (locationWidth * i));
                        // Adding lastHour * Height cancels the earlier translation, so each line
                        // spans the visible grid area.
                        float bottomOffset = gridBounds.Height * lastHour;

                        g.DrawLine(locationDivider,
                            locationX, gridBounds.Top + bottomOffset,
                            locationX, gridBounds.Bottom + bottomOffset);
                    }
                    locationDivider.Dispose();
                }
            }


            // Collects the bounds of preferred-location painters when they are hidden, so the area
            // outside them can be shaded in one fill.
            Region locNonPref = new Region(Rectangle.Empty);
            // The first pass handles preferred-location painters only. Because later passes paint
            // over earlier ones, these marks form the bottom layer.
            foreach (AppointmentPainter brick in resources)
            {
                if (brick.Column == selectedDayIndex && brick is PreferredAppointmentPainter)
                {

                    // display the preferred-location appointment marks
                    if (!options.HideNonPreferredSchedule)
                    {
                        brick.Paint(g);
                    }
                    // if the non-prefered sched should be hidden, remember the regions
                    else
                    {
                        locNonPref.Union(brick.Bounds);
                    }
                }
            }

            // The second pass paints ordinary appointments for the selected day on top of the
            // preferred marks. Preferred and unavailable painters are excluded here because the
            // other passes handle them.
            foreach (AppointmentPainter brick in resources)
            {
                if (brick.Column == selectedDayIndex &&
                    !(brick is PreferredAppointmentPainter) && !(brick is UnavailableAppointmentPainter))
                {
                    brick.Paint(g);

                }
            }
            Region regUnavailable = new Region(Rectangle.Empty);

            // The third pass handles unavailable time last, so it sits above the appointments.
            foreach (AppointmentPainter brick in resources)
            {
                if (brick.Column == selectedDayIndex &&
                    (brick is UnavailableAppointmentPainter)
                    )
                    {

                    // In this mode, unavailable blocks with a non-zero DoctorIndex are only merged
                    // into a region and filled together below with one brush. Those with
                    // DoctorIndex 0 are still painted one by one.
                    if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
                    {
                        if (brick.Appointment.DoctorIndex != 0)
                        {
                            regUnavailable.Union(brick.Bounds);
                        }
                        else
                        {
                            brick.Paint(g);
                        }
                    }
                    else
                    {
                        brick.Paint(g);
                    }
                }
            }

            // The two fills are exclusive. When non-preferred time is hidden, the gathered
            // unavailable region is disposed without being filled.
            if (options.HideNonPreferredSchedule)
            {
                // Complement turns the region into the part of gridBounds outside every preferred
                // block. That remainder is what gets covered with hiddenAreaBrush.
                locNonPref.Complement(gridBounds);
                g.FillRegion(hiddenAreaBrush, locNonPref);
            }
            else if (options.ShowUnavailableTimeInOverview && hasUnavailableTime)
            {
                Brush unavailableAppointmentBrush =
                  options.UnavailableTimesColourSetting.CreateBrush();
                g.FillRegion(unavailableAppointmentBrush, regUnavailable);
                unavailableAppointmentBrush.Dispose();
            }
            regUnavailable.Dispose();

            locNonPref.Dispose();

            // The transform and clip are undone before the labels so those are placed in
            // untranslated coordinates above and below the grid.
            g.ResetTransform();
            g.Clip = oldClip;

            // dayLabels is indexed by lastHour and lastHour + 1, so it must hold at least lastHour
            // + 2 entries.
            g.DrawString(dayLabels[lastHour], labelFont, Brushes.Black, gridBounds.Left, gridBounds.Top - 20);
            g.DrawString(dayLabels[lastHour + 1], labelFont, Brushes.Black, gridBounds.Left, gridBounds.Bottom);
        }


        /// <summary>
        /// Returns a graphic path with beveled edges
        /// </summary>
        /// <param name="rectangle">Bounds of the rectangle</param>
        /// <param name="bevelSize">Size of the bevel on the corners</param>
        /// <returns>A closed graphics path</returns>
        internal static GraphicsPath CreateRoundedPath(Rectangle rectangle, int bevelSize)
        {
            return CreateRoundedPath(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height, bevelSize);
        }

        /// <summary>
        /// Returns a graphic path with beveled edges
        /// </summary>
        /// <param name="x">Left position of rectangle</param>
        /// <param name="y">Top position of rectangle</param>
        /// <param name="width">Width of rectangle</param>
        /// <param name="height">Height of rectangle</param>
        /// <param name="bevelSize">Size of the bevel on the corners</param>
        /// <returns>A closed graphics path</returns>
        internal static GraphicsPath CreateRoundedPath(int x, int y, int width, int height, int bevelSize)
        {
            // Builds the outline clockwise from the top edge, joining four straight edges with
            // quarter arcs of diameter 2 * bevelSize. For the 52x16 tabs with bevel 6, the top
            // edge runs from x + 6 to x + 46 and the right edge from y + 6 to y + 10. Width and
            // height should be at least 2 * bevelSize, or the straight edges run backwards.
            GraphicsPath path = new GraphicsPath();
            path.AddLine(x + bevelSize, y, x + width - bevelSize, y);          
            path.AddArc(x + width - (bevelSize * 2), y, bevelSize * 2, bevelSize * 2, 270, 90);
            path.AddLine(x + width, y + bevelSize, x + width, y + height - bevelSize);
            path.AddArc(x + width - (bevelSize * 2), y + height - (bevelSize * 2), bevelSize * 2, bevelSize * 2, 0, 90);
            path.AddLine(x + width - bevelSize, y + height, x + bevelSize, y + height);
            path.AddArc(x, y + height - (bevelSize * 2), bevelSize * 2, bevelSize * 2, 90, 90);
            path.AddLine(x, y + height - bevelSize, x, y + bevelSize);
            path.AddArc(x, y, bevelSize * 2, bevelSize * 2, 180, 90);
            path.CloseFigure();
            return path;

        }


        #endregion
       
        #region List View

        private void ToggleAppointmentList()
        {
            // A non-null list view means the list is showing, so this branch closes it.
            // languageButton.Checked mirrors whether the list is visible.
            if (appointmentListView != null)
            {
                languageButton.Checked = false;
                Controls.Remove(appointmentListView);
                appointmentListView.Dispose();
                appointmentListView = null;
            } else {
                languageButton.Checked = true;
                appointmentListView = new ListView();
                appointmentListView.Margin = new Padding(20, 0, 20, 20);
                appointmentListView.Dock = DockStyle.Fill;
                appointmentListView.View = View.Details;
                appointmentListView.FullRowSelect = true;
                // Each column's Tag holds an AppointmentField. OnColumnClick passes the clicked
                // column to appointmentComparer, which can sort by that field.
                appointmentListView.Columns.Add(SchedulerResources.DateString, 95).Tag = AppointmentField.Date;
                
                appointmentListView.Columns.Add(SchedulerResources.HourString, 45).Tag = AppointmentField.Time;
                appointmentListView.Columns.Add(SchedulerResources.SurnameString, 110).Tag = AppointmentField.PatientSurname;
                appointmentListView.Columns.Add(SchedulerResources.NameString, 110).Tag = AppointmentField.PatientName;
                
                appointmentListView.Columns.Add(SchedulerResources.AppointmentDurationString, 45,
                  HorizontalAlignment.Right).Tag = AppointmentField.Duration;
                
                appointmentListView.Columns.Add(SchedulerResources.DescriptionString, 130).Tag = AppointmentField.Description;
                appointmentListView.Columns.Add(SchedulerResources.TasksString, 250).Tag = AppointmentField.Tasks;
                appointmentListView.Columns.Add(SchedulerResources.CostString, 50).Tag = AppointmentField.TasksPrice;
                appointmentListView.Columns.Add(SchedulerResources.LocationString, 110).Tag = AppointmentField.Location;


                // The Doctor column exists only in overview mode. It sits before the TakenOn and
                // Billed columns, whose cells RefreshAppointmentList appends after the item is
                // created.
                if (OverviewMode)
                {
                    appointmentListView.Columns.Add(SchedulerResources.DoctorString, 120, 
                      HorizontalAlignment.Left).Tag = AppointmentField.Doctor;
                }
                appointmentListView.Columns.Add(SchedulerResources.TakenOnString, 80,
                  HorizontalAlignment.Right).Tag = AppointmentField.CreationDate;
                
                // The Billed column is added under the same BillingPermission check that
                // RefreshAppointmentList uses for the matching cell. This keeps the cell counts in
                // line with the columns.
                if(BillingPermission)
                {
                    appointmentListView.Columns.Add(SchedulerResources.BilledString, 45, 
                      HorizontalAlignment.Center).Tag = AppointmentField.Billed;
                }

                appointmentListView.KeyUp += OnAppointmentListKeyUp;
                appointmentListView.MouseDoubleClick += OnAppointmentListDoubleClick;
                appointmentListView.MouseUp += new MouseEventHandler(OnAppointmentListMouseUp);
                appointmentListView.ColumnClick += new ColumnClickEventHandler(OnColumnClick);

                appointmentListView.GridLines = true;

                // Image order in this list is fixed: index 0 is the date-time image, index 1 is
                // the office icon, and location icons start at index 2 in location order.
                ImageList il = new ImageList();
                il.ColorDepth = ColorDepth.Depth32Bit;
                il.ImageSize = new Size(16, 16);
                il.Images.Add(SchedulerResources.datetime);
                il.Images.Add(ScheduleIconsProvider.GetStandardIcon(StandardIcon.Office1Gray, IconsProvider.IconSize.Size16));
                
                for (int i = 0; i < Options.Locations.Count; i++)
                {
                    il.Images.Add(options.GetLocationIcon((byte)i, IconsProvider.IconSize.Size16));
                }
                appointmentListView.SmallImageList = il;
                appointmentListView.HideSelection = false;

                // Setting the sorter makes the list sort by appointmentComparer, both here and
                // whenever Sort is called.
                appointmentListView.ListViewItemSorter = appointmentComparer;

                Button popOutButton = new Button();
                popOutButton.Image = SchedulerResources.popout;
                popOutButton.Text = "";
                popOutButton.Size = new Size(40, 20);
                popOutButton.MouseClick += new MouseEventHandler(AppointmentListMouseClick);
                // The pop-out button sits at the list's top-right corner. Its anchor keeps it
                // there when the docked list resizes.
                popOutButton.Location = new Point(appointmentListView.Width - popOutButton.Width, 0);
                popOutButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                appointmentListView.Controls.Add(popOutButton);
                // The list is filled before it is added, then brought to the front so the docked
                // list covers the schedule.
                RefreshAppointmentList();
                Controls.Add(appointmentListView);
                appointmentListView.BringToFront();
            }
        }


        void OnAppointmentListMouseUp(object sender, MouseEventArgs e)
        {
            // Clicks that leave nothing selected are ignored. Otherwise the first selected item's
            // Tag supplies the appointment.
            if (appointmentListView.SelectedItems.Count == 0)
                return;

            // A right click opens the appointment context menu, and the return stops it from also
            // opening the dialog.
            if (e.Button == MouseButtons.Right)
            {
                selectedAppointment = appointmentListView.SelectedItems[0].Tag as Appointment;
                ShowAppointmentMenu();

                return;
            }


            if (e.Button == MouseButtons.Left)
            {
                selectedAppointment = appointmentListView.SelectedItems[0].Tag as Appointment;
                PopAppointmentDialog(selectedAppointment, false, false, false);
            }
            
           
        }

        void OnColumnClick(object sender, ColumnClickEventArgs e)
            {
                
            // The comparer is updated with the clicked column first, so the Sort call that follows
            // re-orders the rows by the new setting.
            appointmentComparer.HandleColumnClick(appointmentListView.Columns[e.Column]);

            appointmentListView.Sort();

            
        }


        void OnAppointmentListDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void RefreshAppointmentList()
        {
            // Rows are gathered in a list and added in a single AddRange call after the old rows
            // are cleared.
            appointmentListView.Items.Clear();
            List<ListViewItem> items = new List<ListViewItem>();
            foreach (Appointment ts in appointments)
            {
                // Marked time spans never get a row. In day display mode, appointments dated on
                // another day than CurrentDay are skipped too.
                if ((DisplayMode == ScheduleDisplayMode.Day && CurrentDay.Date != ts.DateTime.Date) || ts is MarkedTimeSpan)
                        continue;

                ListViewItem item = AppointmentListControl.CreateAppointmentListViewItem(this, ts, appointmentListView.Font);
    
                // An appointment without a recorded creation time shows a resource string in place
                // of a date.
                if (ts.CreationDateTime != DateTime.MinValue)
                {
                    item.SubItems.Add(ts.CreationDateTime.ToShortDateString());
                }
                else
                {
                    item.SubItems.Add(ResourceStrings.GetString(1141));
                }

                // A BillID of 0 shows a resource string, and any other value shows the Yes string.
                // The cell is only added when the Billed column exists.
                if (BillingPermission)
                {
                    if (ts.BillID == 0)
                    {
                        item.SubItems.Add(ResourceStrings.GetString(68880));
                    }
                    else
                    {
                        item.SubItems.Add(SchedulerResources.YesString);
                    }
                }

                items.Add(item);
            }
            appointmentListView.Items.AddRange(items.ToArray());
        }

        private void OnAppointmentListKeyUp(object sender, KeyEventArgs e)
        {
        
        
            // This handler is attached only to the list view, so Ctrl+L pressed there closes the
            // list.
            if (e.KeyCode == System.Windows.Forms.Keys.L)
            {
                
                if (KeyboardHelper.IsControlKeyPressed)
                {
                        ToggleAppointmentList();
                }
            }
        }

        private void OnToggleListClick(object sender, EventArgs e)
        {
            ToggleAppointmentList();
        }
        #endregion

        /// <summary>
        /// Change the current schedule shown
        /// </summary>
        internal void SetSelectedLocation(byte locationValue)
        {
            // The id is stored even when options is null, although nothing else happens in that
            // case.
            callbackLocationId = locationValue;


            if (options != null )
            {

                if( options.UseOldLocationsInterface)
                { 

                    // In the old interface, each button is checked only when its Tag equals the
                    // new value, so at most the matching button stays checked. Each Tag is unboxed
                    // straight to byte, so it must hold a byte.
                    foreach (ToolStripItem toolStripItem in locationItems)
                    {
                        ToolStripButton toolStripButton = toolStripItem as ToolStripButton;
                        if (toolStripButton != null)
                        {
                            
                            if ((byte)toolStripButton.Tag != locationValue)
                            {
                                toolStripButton.Checked = false;
                            }
                            else
                            {
                                toolStripButton.Checked = true;
                            }
                        }
                        else if (locationValue == 255)
                        {
                            locationSplitButton.Image = 
                              ScheduleIconsProvider.GetStandardIcon(StandardIcon.All, IconsProvider.IconSize.Size32);
                            locationSplitButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        }

                        else
                        {
                            locationSplitButton.Image =
                              ScheduleIconsProvider.GetStandardIcon(StandardIcon.Office1Gray, IconsProvider.IconSize.Size32);
                            locationSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
                        }
                    }
                
                }
                
                else if (locationDropDown != null)
                {
                    foreach (object item in locationDropDown.DropDown.Items)
                    {
                        ToolStripMenuItem toolStripMenuItem = item as ToolStripMenuItem;
                        // Items with no Tag are skipped. The matching item also copies its text
                        // and image onto the drop-down so the closed menu shows the current
                        // location.
                        if (toolStripMenuItem != null && toolStripMenuItem.Tag != null)
                        {
                            if ((byte)toolStripMenuItem.Tag != locationValue)
                            {
                                toolStripMenuItem.Checked = false;
                            }
                            else
                            {
                                toolStripMenuItem.Checked = true;
                                locationDropDown.Text = toolStripMenuItem.Text;
                                locationDropDown.Image = toolStripMenuItem.Image;
                            }
                        }
                    }
                }

                // DrawSchedule reads LastSelectedLocation to decide whether to draw location tabs
                // and dividers, so it is set before the view is refreshed.
                options.LastSelectedLocation = locationValue;
                RefreshCurrentWeekView();
            }
        }
    }
}
