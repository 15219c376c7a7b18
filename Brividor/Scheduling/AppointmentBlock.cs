/*
 * Lays out one appointment as a rectangle in a column grid and paints it with GDI+. The
 * constructor turns the appointment's start time and duration into pixel bounds using the shared
 * static scale fields. When the block runs past the bottom of its column, the overflow continues
 * in up to three follow-on rectangles at the top of the next columns, and the area may be split
 * further into one lane per location. HitTest, Paint and DrawBackground all work on the same Area
 * plus Segments chain, so the layout must be built first.
 */
using System;
using System.Drawing;
using Brividor.IconsProvider;
using Brividor.AppointmentClassLibrary;
using Brividor.GraphicHelpers;
using Brividor.GenericDatabaseLibrary;

namespace Scheduling
{
	internal class AppointmentBlock : AppointmentRenderer
	{
        #region Fields
        /// <summary>
        /// Shared by every block and read in the constructor, so both scale fields must be set
        /// before any block is created; changing them later does not move blocks that already
        /// exist.
        /// </summary>
        public static double PixelsPerMinute;
        public static double ColumnWidth;
        public byte ColumnIndex;
        private string strDateTime;
        private string strDescription;
        protected bool IsLocked;

        /// <summary>
        /// Overflow rectangles in column order; an entry is only filled when the one before it is,
        /// so later entries are checked only after an earlier one is found non-empty.
        /// </summary>
        protected Rectangle[] Segments = new Rectangle[3];
        #endregion

        #region Ctors
        public AppointmentBlock(Appointment appointment, byte columnIndex) :
            this(appointment, columnIndex, false) { }
        public AppointmentBlock(Appointment appointment, byte columnIndex, bool disabled)
		{
            // Validated before the casts below, which would otherwise fail on a null appointment.
            if (appointment == null)
                throw new Exception(Resources.ScheduleTimeSpanCannotBeNull);
			Appointment = appointment;
            this.IsLocked = disabled;
            IsPast = (appointment as ScheduleTimeSpan).DateTime < DateTime.Now;
            this.ColumnIndex = columnIndex;
			Area.X = DefaultBounds.X;
			Area.Y = DefaultBounds.Y;
			DateTime dt=(Appointment as ScheduleTimeSpan).DateTime;
			// Minutes from the start of the grid (SlotDuration after midnight), clamped to 0 so
			// earlier appointments sit at the top of the first column.
			TimeSpan timeSpanFromStart = dt.TimeOfDay - SlotDuration;
			int minutes=(int)timeSpanFromStart.TotalMinutes;
			if (minutes < 0)
				minutes = 0;
			// Minutes covered by one column: Opacity slots of 60/SlotsPerHour minutes each
			// (integer division). For example, with 4 slots per hour and Opacity 40, a column
			// holds 600 minutes, so minute 650 lands in column 1 at offset 50.
			int quarterSpan = Opacity * (60 / SlotsPerHour);
			Area.Y += (int)((minutes % quarterSpan) * PixelsPerMinute);
			byte days=(byte)(minutes / quarterSpan);
			Area.X += (int)(days * ColumnWidth);
			Area.Width = (int)ColumnWidth;
			// Height follows the duration alone, so a long appointment can extend below
			// DefaultBounds; the chain below splits off that excess.
			Area.Height = (int)(PixelsPerMinute * (Appointment as ScheduleTimeSpan).Duration.TotalMinutes);  ;
            Segments[0] = Segments[1] = Segments[2] = Rectangle.Empty;
            // Example: with DefaultBounds from 0 to 500 and Area from 450 to 570, Segments[0]
            // becomes a 70-pixel block at the top of the next column and Area shrinks to 50. The
            // days limits stop the chain at the grid's last column.
            if (Area.Bottom > DefaultBounds.Bottom && days < 3)
            {
                Segments[0] = new Rectangle(Area.Left + (int)ColumnWidth, DefaultBounds.Top, (int)ColumnWidth, Area.Bottom - DefaultBounds.Bottom);
                Area.Height -= Segments[0].Height;

                if (Segments[0].Bottom > DefaultBounds.Bottom && days < 2)
                {
                    Segments[1].X = (int)(Segments[0].Left + ColumnWidth);
                    Segments[1].Y = DefaultBounds.Top;
                    Segments[1].Width = (int)ColumnWidth;
                    Segments[1].Height = Segments[0].Bottom - DefaultBounds.Bottom;

                    // Each new segment takes its height out of the one before, so that rectangle
                    // ends exactly at DefaultBounds.Bottom.
                    Segments[0].Height -= Segments[1].Height;
                    if (Segments[1].Bottom > DefaultBounds.Bottom && days < 1)
                    {
                        Segments[2].X = (int)(Segments[1].Left + ColumnWidth);
                        Segments[2].Y = DefaultBounds.Top;
                        Segments[2].Width = (int)ColumnWidth;
                        Segments[2].Height = Segments[1].Bottom - DefaultBounds.Bottom;

                        // The last segment is clipped to the schedule's bottom and does not spill
                        // further.
                        if (Segments[2].Bottom > ActiveSchedule.Bottom)
                            Segments[2].Height -= Segments[2].Bottom - ActiveSchedule.Bottom;
                        Segments[1].Height -= Segments[2].Height;
                    }
                }
            }

			// Location 255 on the schedule selects the side-by-side view: each location in
			// MultiLocationsFiltered gets its own lane. For example, width 120 with 3 locations
			// and index 2 gives width 40 shifted right by 80.
			if(ActiveSchedule.CurrentLocation == 255 && (appointment as ScheduleTimeSpan).LocationID != 255){
				if(ActiveSchedule.Options.MultiLocationsFiltered == null)
					throw new Exception(Resources.ErrorMultiLocationsWithout0);
				System.Collections.Generic.List<int> mlf = ActiveSchedule.Options.MultiLocationsFiltered;
				int mlfcount = mlf.Count;
				float f = (float)Area.Width/(float)mlfcount;
                Area.Width = (int)f;
                int index = mlf.IndexOf((appointment as ScheduleTimeSpan).LocationID);
                Area.X += (int)(index * f);

                if (!Segments[0].IsEmpty)
                {
                    // Segments use integer division, while Area uses the rounded float lane width.
                    Segments[0].Width /= mlfcount;
                    Segments[0].X += index * Segments[0].Width;
                }
                if (!Segments[1].IsEmpty)
                {
                    Segments[1].Width /= mlfcount;
                    Segments[1].X += index * Segments[1].Width;
                }
                if (!Segments[2].IsEmpty)
                {
                    Segments[2].Width /= mlfcount;
                    Segments[2].X += index * Segments[2].Width;
                }
			}

            strDateTime = string.Format(Resources.AppointmentDateTimeFormat, (Appointment as ScheduleTimeSpan).DateTime);

            // The description shows the end time (start plus duration) and the length in whole
            // minutes; in multi-doctor mode the doctor's surname is added.
            if (!Doctor.MultiDoctorEnabled)
                strDescription = string.Format(Resources.AppointmentDescriptionFormat, (Appointment as ScheduleTimeSpan).DateTime + (Appointment as ScheduleTimeSpan).Duration, ((int)(Appointment as ScheduleTimeSpan).Duration.TotalMinutes).ToString(), SchedulerResources.MinutesString);
            else
            {
                try
                {
                    strDescription = string.Format(Resources.AppointmentDescriptionWithDoctorFormat, (Appointment as ScheduleTimeSpan).DateTime + (Appointment as ScheduleTimeSpan).Duration, ((int)(Appointment as ScheduleTimeSpan).Duration.TotalMinutes).ToString(), SchedulerResources.MinutesString, Brividor.GenericDatabaseLibrary
                .Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).Surname);
                }
                catch (Exception ex)
                {
                    // A failed doctor lookup is rethrown with the database message, and the
                    // original exception is kept as the inner exception.
                    throw new Exception(Resources.ErrorOpeningDatabaseTableDoctor, ex);
                }
            }

            // The prestations line goes before the description and only appears when a Supplier
            // exists and the text it returns is not empty.
            if (Supplier != null)
            {
                string prestations = Supplier.GetPrestationsString(Appointment.Prestations, true);
                if (!string.IsNullOrEmpty(prestations))
                    Caption += prestations + Environment.NewLine;
            }
            Caption += Appointment.Description;
		}
        /// <summary>
        /// Default of 4 gives 15-minute slots and feeds the column-span calculation in the
        /// constructor.
        /// </summary>
        public static int SlotsPerHour = 4;
        #endregion

        #region HitTest
        /// <summary>
        /// Checks the overflow chain first, in the same order it was built, and falls back to the
        /// main area.
        /// </summary>
        public override bool HitTest(Point p)
        {
            if (!Segments[0].IsEmpty)
            {
                if (Segments[0].Contains(p))
                    return true;
                if (!Segments[1].IsEmpty)
                {
                    if (Segments[1].Contains(p))
                        return true;
                    if (!Segments[2].IsEmpty && Segments[2].Contains(p))
                        return true;
                }
            }

			return Area.Contains(p);
		}
        #endregion

        #region Properties
        public bool IsReadOnly
        {
            get
            {
                return IsLocked;
            }
        }
        #endregion

        /// <summary>
        /// Paints at an offset by shifting the transform and then undoing it, so Paint itself
        /// always draws in layout coordinates.
        /// </summary>
        public void DrawAt(Graphics g, Point delta)
        {
            g.TranslateTransform(delta.X, (float)delta.Y);
            Paint(g);
            g.TranslateTransform(-delta.X, (float)-delta.Y);
        }

        public override void Paint(Graphics g)
        {
            Brush bgBrush;
            Brush textBrush;
            Pen borderPen;
            Pen descriptionPen;
            Pen pntPen;
            // A non-null SlotFillBrush overrides everything; otherwise locked blocks use the
            // highlight set, and unlocked blocks use the past or upcoming set chosen by IsPast.
            if (SlotFillBrush == null)
            {
                if (!IsLocked)
                {
                    bgBrush = IsPast ? PastFillBrush : NextFillBrush;
                    borderPen = IsPast ? PastBorderPen : NextBorderPen;
                    if (ActiveSchedule.OverviewMode)
                    {
                        // In overview mode the outline may take the doctor's own colour, at the
                        // width of the normal border pen.
                        if (ActiveSchedule.Options.MarkDoctorsWithColour)
                            descriptionPen = Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).GetScheduleLinePen(borderPen.Width);
                        else
                            descriptionPen = borderPen;
                    }
                    else
                        descriptionPen = borderPen;
                    pntPen = IsPast ? PastDottedPen : NextDottedPen;
                    textBrush = IsPast ? PastTextBrush : NextTextBrush;
                }
                else
                {
                    bgBrush = HighlightBrush;
                    descriptionPen = borderPen = HighlightPen;
                    pntPen = HighlightDottedPen;
                    textBrush = HighlightFillBrush;
                }
            }
            else
            {
                bgBrush = SlotFillBrush;
                descriptionPen = borderPen = SlotPen;
                pntPen = SlotDottedPen;
                textBrush = SlotPen.Brush;
            }
            if (!ActiveSchedule.Options.RoundedDayRectangles)
            {
                g.FillRectangle(bgBrush, Area);
                g.DrawRectangle(descriptionPen, Area); 
            }
            else
            {
                GraphicHelpers.FillRoundedRectangle(g, bgBrush, Area, 5);
                GraphicHelpers.DrawRoundedRectangle(g, descriptionPen, Area, 5);
            }

            // Only Area and Segments[0] follow the rounded-corner option; Segments[1] and
            // Segments[2] are always drawn square.
            if (!Segments[0].IsEmpty)
            {
                if (!ActiveSchedule.Options.RoundedDayRectangles)
                {
                    g.FillRectangle(bgBrush, Segments[0]);
                    g.DrawRectangle(descriptionPen, Segments[0]);
                }
                else
                {
                    GraphicHelpers.FillRoundedRectangle(g, bgBrush, Segments[0], 5);
                    GraphicHelpers.DrawRoundedRectangle(g, descriptionPen, Segments[0], 5);
                }
                if (!Segments[1].IsEmpty)
                {
                    g.FillRectangle(bgBrush, Segments[1]);
                    g.DrawRectangle(descriptionPen, Segments[1]);

                    if (!Segments[2].IsEmpty)
                    {
                        g.FillRectangle(bgBrush, Segments[2]);
                        g.DrawRectangle(descriptionPen, Segments[2]);
                    }
                }
            }

            Region clipStored = g.Clip;
            // The clip becomes the intersection with Area plus the union of each segment, so text
            // can spill into the overflow rectangles; the clip saved here is restored at the end
            // of Paint.
            g.SetClip(Area, System.Drawing.Drawing2D.CombineMode.Intersect);
            if (!Segments[0].IsEmpty)
            {
                g.SetClip(Segments[0], System.Drawing.Drawing2D.CombineMode.Union);
                if (!Segments[1].IsEmpty)
                {
                    g.SetClip(Segments[1], System.Drawing.Drawing2D.CombineMode.Union);
                    if (!Segments[2].IsEmpty)
                    {
                        g.SetClip(Segments[2], System.Drawing.Drawing2D.CombineMode.Union);
                    }
                }
            }

            float requiredHeight = 0;
            float requiredHeightExtraOffset = 0;
            SizeF size;
            {
                StringFormat sf = new StringFormat();
                // The date/time goes left-aligned and the patient name right-aligned in the width
                // the date leaves free. After that, requiredHeight holds the name's height, which
                // sets where the dotted separator sits.
                size = g.MeasureString(strDateTime, HeaderFont, Area.Width);
                requiredHeight = size.Height;
                sf.Alignment = StringAlignment.Near;
                g.DrawString(strDateTime, HeaderFont, borderPen.Brush, (RectangleF)Area, sf);
                sf.Alignment = StringAlignment.Far;
                string patName;
                if (!ActiveSchedule.Options.HidePatientNames)
                    patName = Appointment.ClientFullName;
                else
                    patName = Resources.PrivatePatientString;
                SizeF sstr = g.MeasureString(patName, HeaderFont, (int)(Area.Width - size.Width));
                Rectangle nameRect = new Rectangle((int)(Area.X + size.Width), Area.Y, (int)(Area.Width - size.Width), (int)sstr.Height);
                g.DrawString(patName, HeaderFont, borderPen.Brush, (RectangleF)nameRect, sf);
                requiredHeight = sstr.Height;

                g.DrawLine(pntPen, Area.Left, Area.Top + requiredHeight + 2, Area.Left + Area.Width, Area.Top + requiredHeight + 2);

                // When the main area is too short even for the date line, the header is repeated
                // at the top of Segments[0], and later text there is offset below it.
                if (size.Height > Area.Height)
                {
                    if (!Segments[0].IsEmpty)
                    {
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(strDateTime, HeaderFont, borderPen.Brush, (RectangleF)Segments[0], sf);
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(patName, HeaderFont, borderPen.Brush, (RectangleF)Segments[0], sf);
                        g.DrawLine(pntPen, Segments[0].Left, Segments[0].Top + size.Height + 2, Segments[0].Left + Segments[0].Width, Segments[0].Top + size.Height + 2);
                        requiredHeightExtraOffset = requiredHeight + 5;
                    }
                }
            }

            // The 5 pixels leave room below the separator. If the caption would start below the
            // main area and a segment exists, it is drawn in Segments[0] instead.
            requiredHeight += 5;
            size = g.MeasureString(Caption, HeaderFont, Area.Width);

            if (requiredHeight > Area.Height && !Segments[0].IsEmpty)
            {
                g.DrawString(Caption, HeaderFont, textBrush, Segments[0].Left, Segments[0].Top + requiredHeightExtraOffset);
                requiredHeightExtraOffset += size.Height;
            }
            else
            {
                g.DrawString(Caption, HeaderFont, textBrush, Area.Left, Area.Top + requiredHeight);
                requiredHeight += size.Height;
            }
            {
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Far;
                sf.Alignment = StringAlignment.Far;
                size = g.MeasureString(strDescription, HeaderFont, Area.Width);
                bool shownDateTime = false;
                Rectangle rect;
                // The end-time description is anchored to the bottom-right corner of the area or
                // the first segment, and is only drawn if it fits under the height already used.
                if (Segments[0].IsEmpty)
                    rect = Area;
                else
                    rect = Segments[0];

                if (rect.Height - requiredHeight >= size.Height)
                {
                    g.DrawString(strDescription, HeaderFont, borderPen.Brush, (RectangleF)rect, sf);
                    shownDateTime = true;
                }
                if (Doctor.MultiDoctorEnabled && !IsLocked)
                {
                    if (!ActiveSchedule.Options.MarkDoctorsWithColour)
                        DrawDoctorMarker(g, rect, false);
                }

                // Only the first prestation with a non-zero AgreementType counts; later ones are
                // ignored.
                int agreementType = 0;
                if (Appointment.Prestations != null)
                    foreach (var v in Appointment.Prestations)
                        if (v.DiscountedPrice != null)
                            if (v.DiscountedPrice.AgreementType != 0)
                            {
                                agreementType = v.DiscountedPrice.AgreementType;
                                break;
                            }
                    

                if ((Appointment.CustomIconID != 0 || agreementType != 0))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    int i = 0;
                    int iconSize;
                    // Icon size follows area height: above 100 gives 32, above 64 gives 24 (the
                    // 32-pixel images drawn smaller), otherwise 16.
                    if (Area.Height > 100)
                        iconSize = 32;
                    else if (Area.Height > 64)
                        iconSize = 24;
                    else
                        iconSize = 16;
                    // Each set bit k of CustomIconID draws icon k. Icons run right to left, with a
                    // 5-pixel right margin and iconSize+2 between them. For example, with Right
                    // 300, size 16 and i=1, the icon spans x 261 to 277.
                    for (int k = 0; k < 32; k++)
                        if (Convert.ToBoolean(Appointment.CustomIconID & (1 << k)))
                        {
                            Image still = null;
                            if (iconSize > 16)
                                still = ScheduleIconsProvider.CustomIcons32[k].Image;
                            else
                                still = ScheduleIconsProvider.CustomIcons16[k].Image;
                            Rectangle iconRect = Rectangle.FromLTRB(Area.Right - iconSize - 5 - (2 + iconSize) * i, Area.Bottom - iconSize - HeaderFont.Height, Area.Right - 5 - (2 + iconSize) * i, Area.Bottom - HeaderFont.Height);
                            // If the description was not drawn, the icon drops to the very bottom
                            // of the area instead of sitting above the text line.
                            if (!shownDateTime)
                                iconRect.Offset(0, Area.Bottom - iconRect.Bottom);
                            g.DrawImage(still, iconRect);
                            i++;
                        }
                    if (agreementType != 0)
                    {
                        Rectangle iconRect = Rectangle.FromLTRB(Area.Right - iconSize - 5 - (2 + iconSize) * i, Area.Bottom - iconSize - HeaderFont.Height, Area.Right - 5 - (2 + iconSize) * i, Area.Bottom - HeaderFont.Height);
                        if (!shownDateTime)
                            iconRect.Offset(0, Area.Bottom - iconRect.Bottom);
                        // Agreement type 1 draws the red handshake; any other non-zero value draws
                        // the green one. It goes after the custom icons.
                        g.DrawImage(agreementType == 1 ? SchedulerResources.handshake_red : SchedulerResources.handshake_green, iconRect);
                        i++;
                    }

                    // The quality settings are reset so later drawing on the same Graphics is not
                    // affected.
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                }
            }
            g.Clip = clipStored;
        }

        /// <summary>
        /// Covers the block and every overflow segment with the conflict hatch and the overview
        /// outline, following the same chain as Paint.
        /// </summary>
        internal void DrawBackground(Graphics g)
        {
            g.FillRectangle(ConflictHatchBrush, Area);
            g.DrawRectangle(OverviewPen, Area);
            if (!Segments[0].IsEmpty)
            {
                g.FillRectangle(ConflictHatchBrush, Segments[0]);
                g.DrawRectangle(OverviewPen, Segments[0]); 
                if (!Segments[1].IsEmpty)
                {
                    g.FillRectangle(ConflictHatchBrush, Segments[1]);
                    g.DrawRectangle(OverviewPen, Segments[1]); 
                    if (!Segments[2].IsEmpty)
                    {
                        g.FillRectangle(ConflictHatchBrush, Segments[2]);
                        g.DrawRectangle(OverviewPen, Segments[2]); 
                    }
                }
            }
        }
    }
}
