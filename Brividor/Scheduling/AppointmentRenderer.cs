/*
 * Abstract base for painting items on a weekly schedule grid. All renderers share static pens,
 * brushes, fonts, corner paths and a centre image, and ApplyOptions replaces them from user
 * options. Each instance holds its own slot brush and pens, set through setters and released by
 * Dispose. Subclasses implement HitTest and Paint, and can call DrawAppointmentBody or
 * DrawUnavailable. Those helpers fill and outline a rectangle, clip to it, draw an image and
 * caption, and add a doctor marker when multi-doctor mode is on. CurrentSchedule must be set
 * before DrawAppointmentBody runs, because that method reads ActiveSchedule.OverviewMode and
 * Options.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Brividor.AppointmentClassLibrary;
using Brividor.GenericDatabaseLibrary;
using Brividor.WeeklyScheduleControl;

namespace Scheduling
{
    

	internal abstract class AppointmentRenderer : IDisposable
	{
		/// <summary>
		/// Backing rectangle exposed read-only through Bounds.
		/// </summary>
		protected Rectangle Area = new Rectangle();
		public Appointment Appointment;

		protected static IPrestationsSupplier Supplier = null;

		public static Rectangle DefaultBounds = new Rectangle();

		public static DateTime ReferenceDate;
		public static byte Opacity;
		public static TimeSpan SlotDuration;
		/// <summary>
		/// Initial fonts; ApplyOptions replaces both with the fonts from the options.
		/// </summary>
		protected static Font HeaderFont = new Font( ResourceStrings.InformationText_TahomaFontName, 8f );
		protected static Font DetailFont = new Font( ResourceStrings.InformationText_TahomaFontName, 10f );

		#region Colours
		/// <summary>
		/// Stock Brushes and Pens are clones, so ApplyOptions can later dispose these instances
		/// without touching the shared system objects.
		/// </summary>
		protected static Brush PastFillBrush = (Brush)Brushes.IndianRed.Clone();
		protected static Pen PastBorderPen = (Pen)Pens.DarkRed.Clone();
		protected static Pen PastDottedPen = (Pen)Pens.DarkRed.Clone();
		protected static Brush PastTextBrush = (Brush)Brushes.IndianRed.Clone();

		protected static Brush NextFillBrush = (Brush)Brushes.Red.Clone();
		protected static Pen NextBorderPen = (Pen)Pens.DarkRed.Clone();
		protected static Pen NextDottedPen = (Pen)Pens.DarkRed.Clone();
		protected static Brush NextTextBrush = (Brush)Brushes.Red.Clone();

		protected static Brush PastBackFillBrush = (Brush)Brushes.IndianRed.Clone();
		protected static Pen PastOutlinePen = (Pen)Pens.DarkRed.Clone();

		protected static Brush NextBackFillBrush = (Brush)Brushes.Red.Clone();

		protected static Pen NextOutlinePen = (Pen)Pens.DarkRed.Clone();
		protected static Brush HighlightBrush = (Brush)Brushes.Red.Clone();

		protected static Pen HighlightPen = (Pen)Pens.DarkRed.Clone();
		protected static Pen HighlightDottedPen = (Pen)Pens.DarkRed.Clone();
		protected static Brush HighlightFillBrush = (Brush)Brushes.Red.Clone();

		/// <summary>
		/// The hatch brush and the overview pen are not in ApplyOptions' disposal list, so they
		/// keep these values across option changes.
		/// </summary>
		protected static Brush ConflictHatchBrush = new HatchBrush( HatchStyle.DarkDownwardDiagonal, Color.FromArgb( 120, Color.DarkGray ), Color.FromArgb( 120, Color.Gray ) );

		protected static Pen OverviewPen = new Pen( Color.DarkBlue, 2f );

		private static Pen mUnavailableTimesBorderPen = (Pen)Pens.Black.Clone();
		private static Brush mUnavailableTimesWorkingBrush = (Brush)Brushes.Gray.Clone();
		private static Pen mUnavailableTimesWorkingTextPen = (Pen)Pens.Black.Clone();

		private static Brush mPreferredTimesWorkingBrush = (Brush)Brushes.White.Clone();
		private static SolidBrush mPreferredTimesWorkingTextBrush = (SolidBrush)Brushes.Orange.Clone();
		private static Pen mPreferredTimesBorderPen = (Pen)Pens.Gold.Clone();
		#endregion
		
		/// <summary>
		/// Marker triangles are built once in the static constructor and positioned with
		/// TranslateTransform in DrawDoctorMarker.
		/// </summary>
		protected static GraphicsPath CornerTriangle = new GraphicsPath();
		protected static GraphicsPath SmallCornerTriangle = new GraphicsPath();
		

		#region properties & Setters

		protected bool IsPast;
		protected string Caption = "";
		protected static ScheduleControl ActiveSchedule;

		public static ScheduleControl CurrentSchedule
		{
			set { ActiveSchedule = value; }
		}

		public static IPrestationsSupplier PrestationsSupplier
		{
			set { Supplier = value; }
		}

		public Brush SlotFill
		{
			set { SlotFillBrush = value; }
		}
		protected Brush SlotFillBrush;


		/// <summary>
		/// sets preferences, you must call Dispose on this later
		/// </summary>
		public Pen SlotOutline
		{
			set
			{
				SlotPen = value;
				if ( value != null )
				{
					// The dotted variant reuses the outline pen's brush at width 1; Dispose later
					// releases both SlotPen and SlotDottedPen.
					SlotDottedPen = new Pen( SlotPen.Brush, 1f );
					SlotDottedPen.DashStyle = DashStyle.Dot;
				}
				else
					SlotDottedPen = null;
			}
		}
		protected Pen SlotPen;
		protected Pen SlotDottedPen;

		#endregion

		/// <summary>
		/// mutates static objects
		/// </summary>
		internal static void ApplyOptions(ScheduleControlOptions options)
		{
			// The current static objects are gathered before reassignment, so they can be disposed
			// only after their replacements are installed.
			List<IDisposable> disposeThese = new List<IDisposable>();
			disposeThese.Add(PastFillBrush);
			disposeThese.Add(PastBorderPen);
			disposeThese.Add(PastDottedPen);
			disposeThese.Add(PastTextBrush);
			disposeThese.Add(NextFillBrush);
			disposeThese.Add(NextBorderPen);
			disposeThese.Add(NextDottedPen);
			disposeThese.Add(NextTextBrush);
			disposeThese.Add(PastBackFillBrush);
			disposeThese.Add(PastOutlinePen);
			disposeThese.Add(NextOutlinePen);
			disposeThese.Add(HighlightBrush);
			disposeThese.Add(mUnavailableTimesBorderPen);
			disposeThese.Add(mUnavailableTimesWorkingBrush);
			disposeThese.Add(mPreferredTimesBorderPen);
			disposeThese.Add(mPreferredTimesWorkingTextBrush);
			disposeThese.Add(mPreferredTimesWorkingBrush);
			disposeThese.Add(mUnavailableTimesWorkingTextPen);
			disposeThese.Add(NextBackFillBrush);
			disposeThese.Add(HighlightPen);
			disposeThese.Add(HighlightFillBrush);
			disposeThese.Add(HighlightDottedPen);
			
			PastFillBrush = options.PastApptColourSetting.CreateBrush();
			PastBorderPen = new Pen(options.PastApptColourSetting.borderColour, (float)options.AppointmentBorderWidth);
			PastDottedPen = new Pen(options.PastApptColourSetting.borderColour, 1);
			PastTextBrush = new SolidBrush(options.PastApptColourSetting.textColour);
			PastDottedPen.DashStyle = DashStyle.Dot;

			NextFillBrush = options.NextApptColourSetting.CreateBrush();
            NextBorderPen = new Pen(options.NextApptColourSetting.borderColour, (float)options.AppointmentBorderWidth);
			NextTextBrush = new SolidBrush(options.NextApptColourSetting.textColour);
			NextDottedPen = new Pen(options.NextApptColourSetting.borderColour, 1);
			NextDottedPen.DashStyle = DashStyle.Dot;

			mUnavailableTimesBorderPen = new Pen(options.UnavailableTimesColourSetting.borderColour, (float)options.AppointmentBorderWidth);
			mUnavailableTimesWorkingBrush = options.UnavailableTimesColourSetting.CreateBrush();
			mUnavailableTimesWorkingTextPen = new Pen(options.UnavailableTimesColourSetting.textColour);

			mPreferredTimesBorderPen = new Pen(options.PreferredTimesColourSetting.borderColour, (float)options.AppointmentBorderWidth);
			mPreferredTimesWorkingBrush = options.PreferredTimesColourSetting.CreateBrush();
			mPreferredTimesWorkingTextBrush = new SolidBrush(options.PreferredTimesColourSetting.textColour);

			HeaderFont = options.ApptFont;
			DetailFont = options.ApptDetailFont;

			// Alpha 70 of 255 makes the back fill mostly transparent, so the grid stays visible
			// underneath.
			PastBackFillBrush = new SolidBrush(Color.FromArgb(70, options.PastApptColourSetting.backFillColour));
			PastOutlinePen = new Pen(options.PastApptColourSetting.borderColour, (float)options.AppointmentBorderWidth);

			NextBackFillBrush = new SolidBrush(Color.FromArgb(70, options.NextApptColourSetting.backFillColour));

			NextOutlinePen = new Pen(options.NextApptColourSetting.borderColour, (float)options.AppointmentBorderWidth);
			HighlightBrush = new SolidBrush(Color.FromArgb(100, Color.White));

			System.Drawing.Color color = Color.FromArgb(100, Color.DarkRed);
			HighlightPen = new Pen(color, 2);
			HighlightFillBrush = new SolidBrush(Color.FromArgb(100, Color.White));

			HighlightDottedPen = new Pen(color, 1);
			HighlightDottedPen.DashStyle = DashStyle.Dot;

			// Old objects are disposed last, and an ArgumentException raised by any single Dispose
			// is swallowed so the remaining items are still released.
			foreach ( var item in disposeThese)
				try { item.Dispose(); }
				catch (ArgumentException) { }
		}

		/// <summary>
		/// Draws the staff and doctor information in rectangle
		/// </summary>
		public void DrawAppointmentBody(Graphics g, Rectangle r)
		{
			// Graphics.Clip returns a region copy, which is kept so the caller's clip can be
			// restored after intersecting with r.
			Region originalRegion = g.Clip;

			g.FillRectangle(mPreferredTimesWorkingBrush, r);
			g.DrawRectangle(mPreferredTimesBorderPen, r);

			g.Clip = originalRegion;
			g.SetClip(r, CombineMode.Intersect);
			
			// Centres the image in r and lifts it 6 pixels; e.g. r = (0,0,100,80) with a 32x32
			// image gives X = (100-32)/2 = 34 and Y = (80-32)/2-6 = 18.
			int imgPositionX = r.Left + (r.Width - forbiddenCentreImage.Width) / 2;
			int imgPositionY = r.Top + (r.Height - forbiddenCentreImage.Height) / 2 - 6;

			int imageAdjustment;
			Rectangle rp;
			StringFormat sFormat;
			// In detailed view the star is drawn, and its height pushes the caption below it;
			// overview mode draws no image, so the caption starts at imgPositionY.
			if (ActiveSchedule.OverviewMode == false)
			{
				//detailed staff view
				imageAdjustment = SchedulerResources.star_yellow1.Height;
				g.DrawImage(SchedulerResources.star_yellow1, imgPositionX, imgPositionY, 32, 32);
			}
			else
			{
				imageAdjustment = 0;
				if ( ActiveSchedule.Options.ShadePreferredTimesInOverview) // highlight preferred times for doctors
				{
					// Appointment must be a ScheduleTimeSpan here; otherwise the as-cast yields
					// null and reading DoctorIndex throws.
					var doctor = Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex);

					Color prefColor = doctor.Colour;

					SolidBrush prefBrush = new SolidBrush(Color.FromArgb(100, prefColor));

					g.FillRectangle(prefBrush, r);
					prefBrush.Dispose();
				}
			}
			// The caption box starts just below the image area and spans the full width of r,
			// clipped to r.
			rp = new Rectangle(r.Left, imgPositionY + imageAdjustment, r.Width, r.Bottom - imgPositionY + imageAdjustment);
			sFormat = new StringFormat(StringFormatFlags.FitBlackBox);
			sFormat.Alignment = StringAlignment.Center;
			sFormat.LineAlignment = StringAlignment.Near;
            // Text starts as null, so with multi-doctor off it becomes just the caption, since
            // concatenating null with a string yields that string.
            string text = null;
            if(Doctor.MultiDoctorEnabled)
            {
                text = Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).Surname + "\n";
            }
            if (string.IsNullOrEmpty(Caption) == false)
            {
                text += Caption;
            }
			g.DrawString(text, 
				HeaderFont, mPreferredTimesWorkingTextBrush, rp, sFormat);
			if (Doctor.MultiDoctorEnabled)
			{
				// In multi-doctor mode the small 7-pixel triangle marks the bottom-left corner in
				// the doctor's colour.
				DrawDoctorMarker(g, r, true);
			}
			g.Clip = originalRegion;
		}

		/// <summary>
		/// Draws header with image and text
		/// </summary>
		public void DrawUnavailable(Graphics g, Rectangle r)
		{
			Region originalRegion = g.Clip;

			g.FillRectangle(mUnavailableTimesWorkingBrush, r);
			g.DrawRectangle(mUnavailableTimesBorderPen, r);

			g.Clip = originalRegion;
			g.SetClip(r, CombineMode.Intersect);

			int imgPositionX = r.Left + (r.Width - forbiddenCentreImage.Width) / 2;
			int imgPositionY = r.Top + (r.Height - forbiddenCentreImage.Height) / 2 - 6;

			// A negative offset means r is too short for the centred layout. For example, height
			// 30 with a 32-pixel image gives Y = top + (-2)/2 - 6 = top - 7, so the compact layout
			// below is used.
			if (imgPositionY < r.Top)
			{
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.InterpolationMode = InterpolationMode.High;
				// The image is scaled to fit the height and right-aligned, and the caption sits at
				// the left about 10 pixels above the vertical centre.
				int imgSize = Math.Min(r.Height, forbiddenCentreImage.Height);
				g.DrawImage(forbiddenCentreImage,
						new Rectangle(r.Right - imgSize, r.Top, imgSize, imgSize));
				g.DrawString(Caption,
						HeaderFont, mUnavailableTimesWorkingTextPen.Brush, r.Left,
						r.Top + r.Height / 2 - 10);
				g.Clip = originalRegion;

				// Quality settings are reset to Default rather than to whatever the caller had set
				// before.
				g.SmoothingMode = SmoothingMode.Default;
				g.CompositingQuality = CompositingQuality.Default;
				g.InterpolationMode = InterpolationMode.Default;
			}
			else
			{
				// The image is drawn at 32x32, while positions are computed from the image's own
				// Width and Height.
				g.DrawImage(forbiddenCentreImage, imgPositionX, imgPositionY, 32, 32);

				// Caption text is placed under the image using the image height as the offset.
				Rectangle rp = new Rectangle(r.Left, imgPositionY + forbiddenCentreImage.Height, r.Width, r.Bottom - imgPositionY + forbiddenCentreImage.Height);
				StringFormat sFormat = new StringFormat(StringFormatFlags.FitBlackBox);
				sFormat.Alignment = StringAlignment.Center;
				sFormat.LineAlignment = StringAlignment.Near;
				g.DrawString(Caption, HeaderFont, mUnavailableTimesWorkingTextPen.Brush, rp, sFormat);
				if (Doctor.MultiDoctorEnabled)
				{
					DrawDoctorMarker(g, r, true);
				}
				g.Clip = originalRegion;
			}
		}

		/// <summary>
		/// Draws a right-angled triangle in the doctor's colour at the bottom-left of r: 7 pixels
		/// when up is true, 11 otherwise. The origin is moved to (r.Left, r.Bottom - size) so the
		/// path's local (0,size) lands on the corner, then moved back so later drawing is
		/// unaffected. The border pen follows IsPast.
		/// </summary>
		protected void DrawDoctorMarker(Graphics g, Rectangle r, bool up)
		{
			Brush doctorBrush = Doctor.GetByDoctorIndex((Appointment as ScheduleTimeSpan).DoctorIndex).SolidBrush;
			if (up)
			{
				g.TranslateTransform(r.Left, r.Bottom - 7);
				g.FillPath(doctorBrush, SmallCornerTriangle);
				g.DrawPath(IsPast ? PastBorderPen : NextBorderPen, SmallCornerTriangle);
				g.TranslateTransform(-r.Left, -(r.Bottom - 7));
			}
			else
			{
				g.TranslateTransform(r.Left, r.Bottom - 11);
				g.FillPath(doctorBrush, CornerTriangle);
				g.DrawPath(IsPast ? PastBorderPen : NextBorderPen, CornerTriangle);
				g.TranslateTransform(-r.Left, -(r.Bottom - 11));
			}
		}

		/// <summary>
		/// Polygons have their right angle at local (0,size), which becomes the rectangle's
		/// bottom-left corner once translated.
		/// </summary>
		static AppointmentRenderer()
		{
			CornerTriangle.AddPolygon(new Point[] { new Point(0,0), new Point(11,11), new Point(0,11)});
			SmallCornerTriangle.AddPolygon(new Point[] { new Point(0, 0), new Point(7, 7), new Point(0, 7) });
		}

		protected AppointmentRenderer()
		{
		}

		public Rectangle Bounds
		{
			get { return Area; }
		}

		#region Abstract Methods
		public abstract bool HitTest(Point location);
		public abstract void Paint(Graphics g);
		#endregion

		#region IDisposable Members

		/// <summary>
		/// Only the per-instance slot objects are released; the static shared pens and brushes stay
		/// in use by other renderers.
		/// </summary>
		public void Dispose()
		{
			if (SlotFillBrush != null)
				SlotFillBrush.Dispose();
			if (SlotPen != null)
				SlotPen.Dispose();
			if (SlotDottedPen != null)
				SlotDottedPen.Dispose();
		}

		#endregion

		/// <summary>
		/// Both drawing helpers use this image for layout, so replacing it through Icon changes the
		/// positions they compute.
		/// </summary>
		static Image forbiddenCentreImage = SchedulerResources.forbidden_1;
		public static Image Icon
		{
			get { return forbiddenCentreImage; }
			set { forbiddenCentreImage = value; }
		}
        
	}
}
