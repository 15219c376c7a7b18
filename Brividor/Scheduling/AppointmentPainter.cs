/*
 * Builds and paints one appointment box on the schedule grid. The constructor turns the
 * appointment's start and duration into a pixel rectangle using the shared static scale fields.
 * When all locations are shown, it narrows that rectangle to one sub-column. It also formats the
 * header, caption and end strings once. Paint fills and frames the rectangle, clips to it, and
 * stacks time and name, a separator, the caption, the end text and an icon row. HitTest uses the
 * same rectangle, so drawing and clicking agree.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.IconsProvider;
using Brividor.Prestations;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Scheduling
{
    class AppointmentPainter : AppointmentRenderer
    {

        public byte Column;
        /// <summary>
        /// Slot index worked out from the start time in the constructor and truncated to a byte.
        /// </summary>
        public byte StartSlot;

        /// <summary>
        /// Vertical scale shared by every painter. It must be set before any painter is built,
        /// since only the constructor reads it.
        /// </summary>
        public static double PixelsPerMinute;
        public static double ColumnWidth;

        /// <summary>
        /// Formatted once in the constructor and only drawn in Paint.
        /// </summary>
        string timeText, endText;

        public AppointmentPainter(Appointment appointment, byte column)
        {
            
            Appointment = appointment;
            // Fixed at construction, so an appointment whose start passes while it is on screen
            // keeps its earlier colours until the painter is rebuilt.
            IsPast = (appointment as ScheduleTimeSpan).DateTime < System.DateTime.Now;
            this.Column = column;

            // Takes the minutes from SlotDuration to the start, doubles them, divides by Opacity *
            // 15 and truncates; 90 minutes with Opacity 2 gives 180 / 30 = 6.
            StartSlot = (byte)(((appointment as ScheduleTimeSpan).DateTime.TimeOfDay - AppointmentRenderer.SlotDuration).TotalMinutes * 2.0 / (AppointmentRenderer.Opacity * 15));


            Area.X = AppointmentRenderer.DefaultBounds.X;
            Area.Y = AppointmentRenderer.DefaultBounds.Y;

            // The top edge is the default top plus minutes past SlotDuration times
            // PixelsPerMinute; at 1.5 pixels per minute, 60 minutes later sits 90 pixels lower.
            Area.Y += (int)(((appointment as ScheduleTimeSpan).DateTime.TimeOfDay - AppointmentRenderer.SlotDuration).TotalMinutes * PixelsPerMinute);

            Area.Width = (int)ColumnWidth;

            // The height uses the same scale, so 30 minutes at 1.5 pixels per minute is 45 pixels
            // tall.
            Area.Height = (int)(PixelsPerMinute * ((appointment as ScheduleTimeSpan).Duration.TotalMinutes));

            // With the schedule showing every location (255) and the appointment tied to one, the
            // column is split evenly across the filtered locations.
            if (AppointmentRenderer.ActiveSchedule.CurrentLocation == 255
                && (appointment as ScheduleTimeSpan).LocationID != 255)
            {
                List<int> locations = AppointmentRenderer.ActiveSchedule.Options.MultiLocationsFiltered;
                int locationCount = locations.Count;

                // Integer division: a 300 pixel column over 3 locations gives 100 pixel boxes, and
                // index 2 starts 200 pixels to the right.
                Area.Width /= locationCount;
                int locationIndex = locations.IndexOf((int)(appointment as ScheduleTimeSpan).LocationID);
                Area.X += locationIndex * Area.Width;
            }

            timeText = string.Format(Strings.Time_4_Args, (Appointment as ScheduleTimeSpan).DateTime);

            // The multi-doctor variant also names the doctor's surname.
            if (!Doctor.MultiDoctorEnabled)
            {
                endText = string.Format(Strings.Space_To_Space_Indigenous_Space_It_Lasts_Space_0_Space_Minutes_Symbol, (Appointment as ScheduleTimeSpan).DateTime + (Appointment as ScheduleTimeSpan).Duration, ((int)(Appointment as ScheduleTimeSpan).Duration.TotalMinutes).ToString(), SchedulerResources.MinutesString);
            }
            else
            {
                endText = string.Format(Strings.Space_To_Space_Indigenous_Space_It_Lasts_Space_0_Space_Minutes_Space_With_Space_0, (Appointment as ScheduleTimeSpan).DateTime + (Appointment as ScheduleTimeSpan).Duration, ((int)(Appointment as ScheduleTimeSpan).Duration.TotalMinutes).ToString(), SchedulerResources.MinutesString, Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).Surname);
            }            

            // Prestation text, when a supplier exists and returns some, goes on its own line ahead
            // of the description.
            if (AppointmentRenderer.Supplier != null)
            {
                string prestations = AppointmentRenderer.Supplier.GetPrestationsString(Appointment.Prestations, true);

                if (!string.IsNullOrEmpty(prestations))
                {
                    Caption = Caption + prestations + "\r\n";
                }
            }

            Caption += Appointment.Description;
        }

        /// <summary>
        /// Rectangle.Contains counts the left and top edges but not the right and bottom ones.
        /// </summary>
        public override bool HitTest(Point point)
        {
            return Area.Contains(point);
        }

        public override void Paint(Graphics graphics)
        {
            Brush fillBrush, textBrush;
            Pen framePen, borderPen, separatorPen;

            // Without a slot style, colours depend on IsPast; with one, every stroke and all text
            // use the slot pen.
            if (SlotFillBrush == null)
            {
                fillBrush = IsPast ? PastFillBrush : NextFillBrush;
                borderPen = IsPast ? PastBorderPen : NextBorderPen;

                framePen = borderPen;
                if (AppointmentRenderer.ActiveSchedule.OverviewMode)
                {
                    if (AppointmentRenderer.ActiveSchedule.Options.MarkDoctorsWithColour)
                    {
                        // In overview mode with doctor colouring, only the outer frame takes the
                        // doctor's pen, at the border width.
                        framePen = Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).GetScheduleLinePen(borderPen.Width);
                    }
                }
                separatorPen = IsPast ? PastDottedPen : NextDottedPen;
                textBrush = IsPast ? PastTextBrush : NextTextBrush;
            }
            else
            {
                fillBrush = SlotFillBrush;

                framePen = borderPen = SlotPen;
                separatorPen = SlotDottedPen;
                textBrush = SlotPen.Brush;
            }

            graphics.FillRectangle(fillBrush, Area);
            graphics.DrawRectangle(framePen, Area);

            // Narrows the clip to the box so long text and icons cannot spill into neighbouring
            // boxes; the old clip is put back at the end.
            Region oldClip = graphics.Clip;
            graphics.SetClip(Area, CombineMode.Intersect);

            float offset = 0;
            SizeF textSize;

            StringFormat format = new StringFormat();

            // Time is measured first because its width decides where the name area begins.
            textSize = graphics.MeasureString(timeText, AppointmentRenderer.DetailFont, Area.Width);
            offset = textSize.Height;
            format.Alignment = StringAlignment.Near;
            graphics.DrawString(timeText, AppointmentRenderer.DetailFont, borderPen.Brush, Area, format);

            format.Alignment = StringAlignment.Far;
            string clientName = null;
            // With names hidden, a fixed resource string replaces the client name.
            if (!AppointmentRenderer.ActiveSchedule.Options.HidePatientNames) clientName = Appointment.ClientFullName;
            else clientName = Strings.AppointmentNotFoundTitle;
            SizeF nameSize = graphics.MeasureString(clientName, AppointmentRenderer.DetailFont, (int)(Area.Width - textSize.Width));
            Rectangle nameArea = new Rectangle((int)(Area.X + textSize.Width), Area.Y, (int)(Area.Width - textSize.Width), (int)nameSize.Height);
            graphics.DrawString(clientName, AppointmentRenderer.DetailFont, borderPen.Brush, nameArea, format);

            // Offset now comes from the name height alone, and the separator sits 2 pixels below
            // it.
            offset = nameSize.Height;
            graphics.DrawLine(separatorPen, (float)(Area.Left), Area.Top + offset + 2, (float)(Area.Left + Area.Width), Area.Top + offset + 2);

            // The caption starts 5 pixels below the name line, 3 below the separator.
            offset += 5;
            textSize = graphics.MeasureString(Caption, AppointmentRenderer.DetailFont, Area.Width);

            graphics.DrawString(Caption, AppointmentRenderer.DetailFont, textBrush, Area.Left, Area.Top + offset);

            offset += textSize.Height;
            // The end text is anchored to the box's bottom-right corner.
            format.LineAlignment = StringAlignment.Far;
            format.Alignment = StringAlignment.Far;
            textSize = graphics.MeasureString(endText, AppointmentRenderer.DetailFont, Area.Width);

            bool endTextDrawn = false;
            // Drawn only if it fits under the caption: a 60 pixel box with offset 45 and text 13
            // high leaves 15 >= 13, so it is drawn.
            if (Area.Height - offset >= textSize.Height)
            {
                graphics.DrawString(endText, AppointmentRenderer.DetailFont, borderPen.Brush, Area, format);

                endTextDrawn = true;
            }

            // The separate doctor marker appears only in multi-doctor mode when frames are not
            // coloured per doctor.
            if (Doctor.MultiDoctorEnabled)
            {
                if (!AppointmentRenderer.ActiveSchedule.Options.MarkDoctorsWithColour)
                {
                    DrawDoctorMarker(graphics, Area, false);
                }
            }

            // Takes the first non-zero agreement type among prestations with a discounted price; 0
            // means none.
            int agreementType = 0;
            if (Appointment.Prestations != null)
            {
                foreach (PrestationInApp prestation in Appointment.Prestations)
                {
                    if (prestation.DiscountedPrice != null)
                    {
                        if (prestation.DiscountedPrice.AgreementType != 0)
                        {
                            agreementType = prestation.DiscountedPrice.AgreementType;
                            break;
                        }
                    }
                }
            }

            // High-quality modes are set just for the icons and then reset to Default, not to
            // earlier values.
            if (Appointment.CustomIconID != 0 || agreementType != 0)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.High;

                int iconIndex = 0,
                    iconSize;

                // Size steps with box height: above 100 pixels 32, above 64 pixels 24, otherwise
                // 16; size 24 scales the 32-pixel images.
                if (Area.Height > 100) iconSize = 32;
                else if (Area.Height > 64) iconSize = 24;
                else iconSize = 16;

                // CustomIconID is a bit set; each set bit, lowest first, picks the icon at that
                // index.
                for (int bit = 0; bit < 32; bit++)
                {
                    if (System.Convert.ToBoolean(Appointment.CustomIconID & (1 << bit)))
                    {
                        Image icon = null;
                        if (iconSize > 16) icon = (ScheduleIconsProvider.CustomIcons32 as List<CustomIcon>)[bit].Image;
                        else icon = (ScheduleIconsProvider.CustomIcons16 as List<CustomIcon>)[bit].Image;

                        // Icons run right to left from 5 pixels inside the right edge, each step
                        // iconSize + 2 wide, with their bottom one font height above the box
                        // bottom; at size 16 the second icon spans Right - 39 to Right - 23.
                        Rectangle iconArea = Rectangle.FromLTRB(Area.Right - iconSize - 5 - (2 + iconSize) * iconIndex, Area.Bottom - iconSize - AppointmentRenderer.DetailFont.Height, Area.Right - 5 - (2 + iconSize) * iconIndex, Area.Bottom - AppointmentRenderer.DetailFont.Height);

                        // Without end text, the icon row drops to the box bottom.
                        if (!endTextDrawn)
                            iconArea.Offset(0, Area.Bottom - iconArea.Bottom);

                        graphics.DrawImage(icon, iconArea);

                        iconIndex++;
                    }
                }

                // The handshake takes the next free place after the custom icons; type 1 is red,
                // other non-zero types green.
                if (agreementType != 0)
                {
                    Rectangle agreementArea = Rectangle.FromLTRB(Area.Right - iconSize - 5 - (2 + iconSize) * iconIndex, Area.Bottom - iconSize - AppointmentRenderer.DetailFont.Height, Area.Right - 5 - (2 + iconSize) * iconIndex, Area.Bottom - AppointmentRenderer.DetailFont.Height);

                    if (!endTextDrawn)
                        agreementArea.Offset(0, Area.Bottom - agreementArea.Bottom);

                    graphics.DrawImage(agreementType == 1 ? 
                        SchedulerResources.handshake_red : SchedulerResources.handshake_green, agreementArea);
                    iconIndex++;
                }

                graphics.SmoothingMode = SmoothingMode.Default;
                graphics.CompositingQuality = CompositingQuality.Default;
                graphics.InterpolationMode = InterpolationMode.Default;
            }

            graphics.Clip = oldClip;
        }
    }
}
