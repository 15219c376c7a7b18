/*
 * Places one appointment on a week grid and paints it. The constructor turns the appointment's day
 * and time into a pixel rectangle using the shared static scales, which must be set before any
 * block is built, and then builds the caption. Paint fills and outlines that rectangle, clips to
 * it, writes the client name and doctor marker, and lays icons along its bottom edge. HitTest uses
 * the same rectangle.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.IconsProvider;
using Brividor.Prestations;
using Brividor.Prestations;

#endregion Using Directives

namespace Scheduling
{
    internal class WeekAppointmentBlock : AppointmentRenderer
	{
		#region Instance Variables

		/// <summary>
		/// These are shared by every block and read only in the constructor, so changing them
		/// affects only blocks built afterwards.
		/// </summary>
		public static double PixelsPerMinute;
		public static double PixelsPerDay;

		#endregion Instance Variables

		#region Constructors

		public WeekAppointmentBlock(Brividor.AppointmentClassLibrary.Appointment appointment)
		{
			this.Appointment               = appointment;
            this.IsPast       = appointment.DateTime < System.DateTime.Now;
			this.Area.X = DefaultBounds.X;
			this.Area.Y = DefaultBounds.Y;

			// Only whole days count here; with PixelsPerDay 120, an appointment two days and some
			// hours after ReferenceDate moves 240 pixels right.
			TimeSpan offset = appointment.DateTime - ReferenceDate;
			this.Area.X += (int) (offset.Days * WeekAppointmentBlock.PixelsPerDay);

			// This is the minutes past SlotDuration, clamped at zero; 09:30 with SlotDuration
			// 08:00 gives 90, which at 1.5 pixels per minute moves Y down 135.
			int minutes = (int) (appointment.DateTime.TimeOfDay - SlotDuration).TotalMinutes;
			if (minutes < 0)
			{
				minutes = 0;
			}
			this.Area.Y += (int) (minutes * WeekAppointmentBlock.PixelsPerMinute);

			this.Area.Width  = (int) WeekAppointmentBlock.PixelsPerDay;
			// For example, 45 minutes at 1.5 pixels per minute gives 67 after truncation; any part
			// below DefaultBounds is trimmed next.
			this.Area.Height = (int) (WeekAppointmentBlock.PixelsPerMinute * appointment.Duration.TotalMinutes);

			// Won't bother about minimum height here.
			if (this.Area.Bottom > DefaultBounds.Bottom)
			{ this.Area.Height -= this.Area.Bottom - DefaultBounds.Bottom; }
			
			// When the current location is 255 and the appointment's is not, the day splits evenly
			// among the filtered locations: a 120-pixel day with 3 locations gives width 40, and
			// index 2 starts 80 pixels right.
			if (ActiveSchedule.CurrentLocation == 255)
			{
				if (appointment.LocationID != 255)
				{
					List<int> locations = ActiveSchedule.Options.MultiLocationsFiltered;
					int locationCount = locations.Count;
					float columnWidth = (float) this.Area.Width / (float) locationCount;
                    this.Area.Width  = (int) columnWidth;
					int locationIndex = locations.IndexOf(appointment.LocationID);
					this.Area.X += (int) (locationIndex * columnWidth);
				}
			}

			// Appends the prestation text plus a resource string, then the description; without a
			// supplier or prestation text, only the description is added.
			if (Supplier != null)
			{
				string prestations = Supplier.GetPrestationsString(appointment.Prestations, true);

				if (!string.IsNullOrEmpty(prestations))
				{ this.Caption += prestations + ResourceStrings.GetString(1112); }
			}
			this.Caption += appointment.Description;

			return;
		}

		#endregion Constructors

		#region Overridden Methods

		public override bool HitTest(Point point)
		{ return this.Area.Contains(point); }

		public override void Paint(Graphics graphics)
		{
			Brush fillBrush;
			Pen 	borderPen;
			Pen 	textPen;
			// Past or upcoming style is judged from the clock at each paint; in overview mode with
			// colour marking, the border uses the doctor's pen at the text pen's width.
			if (this.SlotFillBrush == null)
			{
				bool isPast = System.DateTime.Now > this.Appointment.DateTime;

				fillBrush = isPast ? PastFillBrush : NextFillBrush;
				
				textPen = isPast ? PastBorderPen : NextBorderPen;
				borderPen = textPen;
				if (ActiveSchedule.OverviewMode)
				{
                    if (ActiveSchedule.Options.MarkDoctorsWithColour)
					{ borderPen = Brividor.GenericDatabaseLibrary.Doctor.GetByDoctorIndex(this.Appointment.DoctorIndex).GetScheduleLinePen(textPen.Width); }
				}
			}
			else
			{
				fillBrush = this.SlotFillBrush;
				borderPen = textPen = SlotPen;
			}

            graphics.FillRectangle(fillBrush, this.Area);
			graphics.DrawRectangle(borderPen, this.Area);

			// Clipping keeps names and icons inside the block; the earlier clip is restored at the
			// end.
			Region previousClip = graphics.Clip;
			graphics.SetClip(this.Area, CombineMode.Intersect);

			if (! (bool) ActiveSchedule.Options.HidePatientNames)
			{ graphics.DrawString(this.Appointment.ClientFullName, HeaderFont, textPen.Brush, this.Area); }
			else
			{ graphics.DrawString(ResourceStrings.GetString(12846), HeaderFont, textPen.Brush, this.Area); }

			// The doctor marker is drawn only in multi-doctor mode when colour marking is off.
			if (Brividor.GenericDatabaseLibrary.Doctor.MultiDoctorEnabled)
			{
				if (! (bool) ActiveSchedule.Options.MarkDoctorsWithColour)
				{ this.DrawDoctorMarker(graphics, this.Area, true); }
			}

			// Custom icons.
			int agreementType = 0;
			// The first prestation with a non-zero agreement type decides the handshake icon.
			if (this.Appointment.Prestations != null)
			{
				foreach (PrestationInApp pia in this.Appointment.Prestations)
				{
					if (pia.DiscountedPrice != null)
					{
						if (pia.DiscountedPrice.AgreementType != 0)
						{
							agreementType = (int) pia.DiscountedPrice.AgreementType;
							break;
						}
					}
				}
			}

			if (this.Appointment.CustomIconID != 0 || agreementType != 0)
			{
				graphics.SmoothingMode = SmoothingMode.HighQuality;
				graphics.CompositingQuality = CompositingQuality.HighQuality;
				graphics.InterpolationMode = InterpolationMode.High;
				
				int iconsDrawn = 0; // Number of icons drawn

				int iconSize;
				// A block over 150 pixels tall gets 32, over 100 gets 24, over 20 gets 16, else
				// 12; sizes above 16 scale the 32-pixel images.
				if (this.Area.Height > 150)
				{ iconSize = 32; }
				else if (this.Area.Height > 100)
				{ iconSize = 24; }
				else if(this.Area.Height > 20)
				{ iconSize = 16; }
				else
				{ iconSize = 12; }

				for(int i = 0; i < 32; ++i)
				{
                    if(Convert.ToBoolean(Appointment.CustomIconID & (1 << i)))
					{
						Image img = null;
						if (iconSize > 16)
						{ img = ScheduleIconsProvider.CustomIcons32[i].Image; }
						else
						{ img = ScheduleIconsProvider.CustomIcons16[i].Image; }

                        // Icons stack right to left from the bottom-right corner, 2 pixels apart;
                        // with size 16, Right 200 and Bottom 300, the second spans 164 to 180
                        // across and 282 to 298 down.
                        Rectangle iconRect = Rectangle.FromLTRB(Area.Right - iconSize - 2 - (2 + iconSize) * iconsDrawn,
                                                                Area.Bottom - iconSize - 2,
                                                                Area.Right - 2 - (2 + iconSize) * iconsDrawn,
                                                                Area.Bottom - 2);
						// Don't draw an icon above the line.
						if (iconRect.Top < Area.Top)
						{ iconRect.Offset(0, Area.Top - iconRect.Top); }

						graphics.DrawImage(img, iconRect);
						++ iconsDrawn;
					}
				}

				// The handshake goes left of the custom icons; type 1 is red, any other non-zero
				// type green.
				if (agreementType != 0)
				{
                    // Draw an icon more to the left.
                    Rectangle iconRect = Rectangle.FromLTRB(Area.Right - iconSize - 2 - (2 + iconSize) * iconsDrawn,
                                                            Area.Bottom - iconSize - 2,
                                                            Area.Right - 2 - (2 + iconSize) * iconsDrawn,
                                                            Area.Bottom - 2);
					// Don't draw an icon above the line.
					if (iconRect.Top < Area.Top)
                    { iconRect.Offset(0, Area.Top - iconRect.Top); }

					graphics.DrawImage(agreementType == 1 ? SchedulerResources.handshake_red : SchedulerResources.handshake_green, iconRect);
					++ iconsDrawn;
				}

				// Resets quality so later drawing on this Graphics is unaffected.
				graphics.SmoothingMode = SmoothingMode.Default;
				graphics.CompositingQuality = CompositingQuality.Default;
				graphics.InterpolationMode = InterpolationMode.Default;
			}

			graphics.Clip = previousClip;

			return;
		}

		#endregion Overridden Methods
	}
}
