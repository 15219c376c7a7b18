/*
 * Turns the control's appointment list into hit-testable blocks and uses them to map between grid
 * positions and times, and to step the displayed week, day or day segment.
 * RebuildAppointmentCaches disposes and refills three collections, one per display mode:
 * weekBlocks, timeBlocks (used in Day mode) and resources (used in DaySegment mode). Each
 * appointment passes the same IsAppointmentVisible and show-flag filters before a block is built.
 * GetAppointmentsAt and HasAppointmentAt hit-test only what the last rebuild stored. Moving
 * forward or backward does nothing while the database's background worker is busy, and week
 * changes go through database.ChangeWeekRequest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brividor.AppointmentClassLibrary;
using Brividor.Prestations;
using Scheduling;

namespace Brividor.WeeklyScheduleControl
{
	public partial class ScheduleControl : UserControl
	{
		#region Internal methods
		void RebuildAppointmentCaches()
		{
			AppointmentRenderer.ReferenceDate = weekStart;

			#region empty the others
			// Each previous block is disposed before the list is cleared, so a rebuild does not
			// leave the old blocks undisposed.
			foreach (WeekAppointmentBlock c in weekBlocks)
				c.Dispose();
			weekBlocks.Clear();
			#endregion

			// With no appointment list, weekBlocks ends up empty, but timeBlocks and resources
			// keep their previous blocks, because this return comes before they are cleared.
			if (appointments == null)
				return;

			// Filled only during the timeBlocks pass, so an appointment with an unknown colour is
			// recorded once; the same ID can still appear several times when several appointments
			// share it.
			List<int> undefinedColors = new List<int>();

			foreach (Appointment app in appointments)
			{
				if (!IsAppointmentVisible(app))
					continue;

				WeekAppointmentBlock cdApp;

				#region regular appointment
				// Anything that is not a MarkedTimeSpan counts as a regular appointment;
				// UnavailableTime and PreferredTime are tested next, and any other MarkedTimeSpan
				// subtype throws.
				if (!(app is MarkedTimeSpan))
				{
					if (showRegularAppointments == false)
						continue;
					cdApp = new WeekAppointmentBlock(app);

					// A non-zero CustomColourID replaces the block's fill and outline with the
					// matching database colour; when no colour matches, the block keeps its
					// default look.
					if (app.CustomColourID != 0)
					{
						var appColour = AppointmentColour.FindInList(database.GetAppointmentColours(false), app.CustomColourID);
						if (appColour != null)
						{
							cdApp.SlotFill = appColour.BoxColourSetting.CreateBrush();
							cdApp.SlotOutline = new Pen(appColour.BoxColourSetting.borderColour, options.AppointmentBorderWidth);
						}
					}
				}
				#endregion

				#region UnavailableTime
				else if (app is UnavailableTime)
				{
					// Unavailable time is skipped when showGridLines is false, and also when
					// hasUnavailableTime is set, the overview option is off and the entry belongs
					// to a doctor (DoctorIndex not 0).
					if (showGridLines == false)
						continue;
					else if (hasUnavailableTime && (!options.ShowUnavailableTimeInOverview && app.DoctorIndex != 0))
						continue;

					cdApp = new UnavailableTimeBlock(app as UnavailableTime);
				}
				#endregion

				#region PreferredTime
				else if (app is PreferredTime)
				{
					// Preferred time is skipped when autoScroll is false, or when
					// hasUnavailableTime is set with no doctorGroup and the overview option off.
					if (autoScroll == false)
						continue;
					else if (hasUnavailableTime && doctorGroup == null && !options.ShowPreferredTimeInOverview)
						continue;

					cdApp = new PreferredTimeBlock(app as PreferredTime);
				}
				#endregion

				#region not recognized
				else
					throw new Exception("Unrecognized type.");
				#endregion

				weekBlocks.Add(cdApp);
			}

			#region empty the others
			foreach (AppointmentBlock c in timeBlocks)
				c.Dispose();
			timeBlocks.Clear();
			#endregion

			#region week
			foreach (Appointment app in appointments)
			{
				if (IsAppointmentVisible(app) == false)
					continue;

				AppointmentBlock cdApp;

				#region regular appointment
				if (!(app is MarkedTimeSpan))
				{
					if (showRegularAppointments == false)
						continue;
					// The column is the whole number of days from weekStart; an appointment on
					// Wednesday afternoon with a Monday weekStart gives 2.
					cdApp = new AppointmentBlock(app, (byte)(app.DateTime - weekStart).Days);

					if (app.CustomColourID != 0)
					{
						var appColour = AppointmentColour.FindInList(database.GetAppointmentColours(false), app.CustomColourID);
						// Unlike the other two passes, this one records the missing colour ID for
						// the notice sent at the end.
						if (appColour != null)
						{
							cdApp.SlotFill = appColour.BoxColourSetting.CreateBrush();
							cdApp.SlotOutline = new Pen(appColour.BoxColourSetting.borderColour, options.AppointmentBorderWidth);
						}
						else
						{
							//report an unset client colour
							undefinedColors.Add(app.CustomColourID);
						}
					}
				}
				#endregion

				#region UnavailableTime
				else if (app is UnavailableTime)
				{
					if (showGridLines == false)
						continue;
					else if (hasUnavailableTime && (!options.ShowUnavailableTimeInOverview && app.DoctorIndex != 0))
						continue;

					cdApp = new UnavailableBlock(app as UnavailableTime, (byte)(app.DateTime - weekStart).Days);
				}
				#endregion

				#region PreferredTime
				else if (app is PreferredTime)
				{
					if (autoScroll == false)
						continue;
					else if (hasUnavailableTime && doctorGroup == null && !options.ShowPreferredTimeInOverview)
						continue;

					cdApp = new PreferredBlock(app as PreferredTime, (byte)(app.DateTime - weekStart).Days);
				}
				#endregion

				#region not recognized
				else
					throw new Exception("Unrecognized type.");
				#endregion

				timeBlocks.Add(cdApp);
			}
			#endregion

			#region empty the others
			foreach (var c in resources)
				c.Dispose();
			resources.Clear();
			#endregion

			#region day segment
			foreach (Appointment app in appointments)
			{
				// The Helpers location check is skipped here; for regular appointments the
				// explicit location test below takes its place.
				if (IsAppointmentVisible(app, false) == false)
					continue;

				AppointmentPainter cdApp;

				#region regular appointment
				if (!(app is MarkedTimeSpan))
				{
					// A regular appointment is dropped when its location differs from
					// callbackLocationId, unless callbackLocationId is 255 and the location is
					// both in MultiLocationsFiltered and a valid index into options.Locations. It
					// is also dropped when its location lies outside the selected location group.
					if (showRegularAppointments == false)
						continue;
					else if ((app.LocationID != callbackLocationId && !(callbackLocationId == 255 
						&& options.MultiLocationsFiltered.Contains(app.LocationID) && app.LocationID < options.Locations.Count))
						|| IsLocationOutsideGroup(app.LocationID))
					{
						continue;
					}

					cdApp = new AppointmentPainter(app, (byte)(app.DateTime - weekStart).Days);

					if (app.CustomColourID != 0)
					{
						var appColour = AppointmentColour.FindInList(database.GetAppointmentColours(false), app.CustomColourID);
						if (appColour != null)
						{
							cdApp.SlotFill = appColour.BoxColourSetting.CreateBrush();
							cdApp.SlotOutline = new Pen(appColour.BoxColourSetting.borderColour, options.AppointmentBorderWidth);
						}
					}
				}
				#endregion

				#region UnavailableTime
				else if (app is UnavailableTime)
				{
					if (showGridLines == false)
						continue;
					else if (hasUnavailableTime && (!options.ShowUnavailableTimeInOverview && app.DoctorIndex != 0))
						continue;

					cdApp = new UnavailableAppointmentPainter(app as UnavailableTime, (byte)(app.DateTime - weekStart).Days);
				}
				#endregion

				#region PreferredTime
				else if (app is PreferredTime)
				{
					if (autoScroll == false)
						continue;
					else if (hasUnavailableTime && doctorGroup == null && !options.ShowPreferredTimeInOverview)
						continue;

					cdApp = new PreferredAppointmentPainter(app as PreferredTime, (byte)(app.DateTime - weekStart).Days);
				}
				#endregion

				#region not recognized
				else
					throw new Exception("Unrecognized type.");
				#endregion

				resources.Add(cdApp);
			}
			#endregion

			#region send notice about undefined colours
			if (undefinedColors.Count > 0)
			{
				List<AppointmentColour> colours = database.GetAppointmentColours(false);
				if (colours == null)
				{
					// The message box blocks until it is dismissed, and then the rebuild aborts
					// with an exception.
					DialogResult res = MessageBox.Show("Impossible de recevoir les couleurs personnalisées de la base de données.");
					throw new Exception("Impossible de recevoir les couleurs personnalisées de la base de données.");
				}

				int _coloursCount = 0;

				if (colours != null)
					_coloursCount = colours.Count;

				LogHelper.WriteLine(string.Format("Could not find a custom color id. (colourList is null = {0}, count of colours in colourlist = {1}. invalid color list = {2})", colours == null, _coloursCount, undefinedColors.Count));

				// Listeners receive the unresolved colour IDs, with duplicates kept.
				OnAppointmentColoursDeleted(undefinedColors);
			#endregion
			}
		}

		/// <summary>
		/// Returns true only when a location group is selected, the location is found and its group
		/// differs; an unknown location or no selected group counts as inside.
		/// </summary>
		bool IsLocationOutsideGroup(byte locationID)
		{
			if (this.options.SelectedLocationGroup == null)
				return false;

			AppointmentLocation location = this.options.GetLocation(locationID);
			if (location == null)
				return false;

			if (location.LocationGroupID == options.SelectedLocationGroup.ID)
				return false;

			//random location not in the selected locationGroup
			return true;
		}

		bool IsAppointmentVisible(Appointment SchedTimeSpanToCheck, bool checkLocation = true)
		{
			TimeSpan dTime = SchedTimeSpanToCheck.DateTime.TimeOfDay;

			#region excluded by time of day?
			// The visible window is [dayStartTime, dayStartTime + displayEndHour hours). With a
			// start of 08:00 and displayEndHour 10, 17:59 is kept and 18:00 is excluded.
			if (dTime < dayStartTime ||
				dTime >= dayStartTime + new TimeSpan((int)displayEndHour, 0, 0))
				return false;
			#endregion

			#region specified by a doctor?
			// The doctor filter applies only when hasUnavailableTime is set and a doctorGroup is
			// chosen; entries with DoctorIndex 0 always pass it.
			if (hasUnavailableTime && doctorGroup != null)
			{
				if (SchedTimeSpanToCheck.DoctorIndex != 0)
				{
					if (!doctorGroup.DoctorIndexes.Contains(SchedTimeSpanToCheck.DoctorIndex))
						return false;
				}
			}
			#endregion

			#region excluded by the location
			if (checkLocation)
			{
				if (!Helpers.IsScheduleTimeSpanVisible(SchedTimeSpanToCheck, callbackLocationId, options))
					return false;
			}
			#endregion

			//the location is in a location group, but it's not the selected location group. we will not show it
			if (IsLocationOutsideGroup(SchedTimeSpanToCheck.LocationID))
				return false;

			#region excluded by the service group category
			if (SchedTimeSpanToCheck.Prestations != null)
			{
				// A CategoryFilter containing -1 turns category filtering off. Otherwise at least
				// one service must match, so an empty Prestations list hides the appointment,
				// while a null list passes.
				if (!options.CategoryFilter.Contains(-1))
				{
					bool pass = false;

					foreach (PrestationInApp pInApp in SchedTimeSpanToCheck.Prestations)
					{
						if (options.CategoryFilter.Contains(pInApp.Category.ID))
						{
							pass = true;
							break;
						}
					}

					if (!pass)
						return false;
				}
			}
			#endregion

			return true;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Rounds the time to the nearest work hours step
		/// </summary>
		DateTime RoundToWorkHoursStep(DateTime origDateTime)
		{
			// Only the seconds are removed; milliseconds are kept.
			origDateTime = origDateTime.Subtract(new TimeSpan(0, 0, origDateTime.Second));

			int stepMinutes;
			switch (options.WorkHoursStep)
			{
				case ScheduleControlOptions.TimeStep.Minute:
					return origDateTime;
				case ScheduleControlOptions.TimeStep.FiveMinutes:
					stepMinutes = 5;
					break;
				case ScheduleControlOptions.TimeStep.TenMinutes:
					stepMinutes = 10;
					break;
				case ScheduleControlOptions.TimeStep.QuarterHour:
					stepMinutes = 15;
					break;
				case ScheduleControlOptions.TimeStep.HalfHour:
					stepMinutes = 30;
					break;
				default:
					return origDateTime;
			}

			// Because every step divides 60, the remainder within the hour equals the remainder
			// within the day.
			int minutes = (int)origDateTime.TimeOfDay.TotalMinutes % 60;

			//if the remainder is more than half the step, the nearest step is the next one. for example, if the
			//minute is hh:57 but the step is 10 minutes, it will be hh:60 = (hh+1):00
			int tooHigh = (minutes % stepMinutes);
			// A tie rounds down: with a 10-minute step, minute 15 gives tooHigh 5, and 5 > 5 is
			// false, so the result is :10. Minute 57 gives 7 > 3, so 3 minutes are added and the
			// result is the next hour's :00.
			if (tooHigh > stepMinutes - tooHigh)
			{
				//it means the nearest step is max
				origDateTime = origDateTime.AddMinutes(stepMinutes - tooHigh);
			}
			else //it means the nearest step is 0
			{
				origDateTime = origDateTime.Subtract(new TimeSpan(0, tooHigh, 0));
			}

			return origDateTime;
		}

		/// <summary>
		/// Returns a grid-relative point, with no gridBounds offset added. Each column covers
		/// displayEndHour*15 minutes: X is the column index times the column width, and Y is the
		/// minutes into that column times the row height. With displayEndHour 8, a column spans 120
		/// minutes, so 150 minutes after the start lands in column 1, 30 minutes down.
		/// </summary>
		Point GetPointForTime(DateTime origDateTime)
		{
			Point value = Point.Empty;
			int numbMinutesBetweenSpan = 4; //always divide by 4

			double divNumb1 = gridBounds.Height / ((double)displayEndHour * (double)(60 / columnCount));
			double divNumb2 = (double)(gridBounds.Width / (double)columnCount);
			int minutes = (int)(origDateTime.TimeOfDay - dayStartTime).TotalMinutes;
			if (minutes < 0)
				minutes = 0;

			int curOffset = displayEndHour * (60 / numbMinutesBetweenSpan);

			value.Y += (int)(((float)(minutes % (curOffset)) * divNumb1));

			byte curSpan = (byte)(minutes/curOffset);

			value.X += (int)(((float)curSpan * divNumb2));

			return value;
		}

		/// <summary>
		/// Computes the corresponding time value to a given picturebox position
		/// </summary>
		DateTime GetTimeForPoint(Point value)
		{
			// Converts the point to grid coordinates before it is divided into minutes.
			value.X -= gridBounds.Left;
			value.Y -= gridBounds.Top;

			// The result is always on the selected day; only the time of day comes from the point.
			DateTime date = weekStart.AddDays((double)selectedDayIndex);

			int origMinutes = (int)dayStartTime.TotalMinutes;

			if (displayMode == ScheduleDisplayMode.Day)
			{
				// In Day mode each column holds displayEndHour*60/4 minutes, so column 2 with
				// displayEndHour 8 starts 240 minutes after dayStartTime, and the vertical offset
				// adds to that.
				int numbSpans = (int)(value.Y / AppointmentBlock.PixelsPerMinute);
				int indexDividor = (int)(value.X / AppointmentBlock.ColumnWidth);
				int numbMinByBox = displayEndHour * 60 / 4;
				int minutesOffset = indexDividor * numbMinByBox;
				date = date.AddMinutes(minutesOffset + numbSpans + origMinutes);
			}
			else
			{
				int numbSpans = (int)(value.Y / AppointmentPainter.PixelsPerMinute);
				date = date.AddMinutes(numbSpans + origMinutes);
			}

			int step;

			switch (options.WorkHoursStep)
			{
				case ScheduleControlOptions.TimeStep.Minute:
					return date;
				case ScheduleControlOptions.TimeStep.FiveMinutes:
					step = 5;
					break;
				case ScheduleControlOptions.TimeStep.TenMinutes:
					step = 10;
					break;
				case ScheduleControlOptions.TimeStep.QuarterHour:
					step = 15;
					break;
				case ScheduleControlOptions.TimeStep.HalfHour:
					step = 30;
					break;
				default:
					return date;
			}

			int minutes;

			minutes = (int)date.TimeOfDay.TotalMinutes;

			// InsideTimeStep floors to the step, so 08:14 with 15-minute steps gives 08:00. The
			// other method rounds to the nearest step with ties going down: 08:08 (rest 8 > 7.5)
			// gives 08:15, and 08:07 gives 08:00.
			if (options.TimeFromPointMethod == TimeFromPointMethod.InsideTimeStep)
			{
				int rest = minutes % step;

				return date.Subtract(new TimeSpan(0, rest, 0));
			}
			else
			{
				int rest = minutes % step;

				if (rest == 0)
					return date;

				if (rest > step/2f)
				{
					return date.Add(new TimeSpan(0, step - rest, 0));
				}
				else
				{
					return date.Subtract(new TimeSpan(0, rest, 0));
				}
			}
		}

		/// <summary>
		/// Detects whether there a mouse click towards an existing event in the schedule
		/// </summary>
		/// <returns>The found ScheduleTimeSpan object</returns>
		Appointment GetAppointmentAt(Point value)
		{
			return GetAppointmentAt(value, true, true);
		}
		/// <summary>
		/// With several hits, doExceptionIfEscaped asks the user to choose, and checkFilter decides
		/// whether preferred-time blocks were included in the hit test.
		/// </summary>
		Appointment GetAppointmentAt(Point value, bool doExceptionIfEscaped, bool checkFilter)
		{
			List<Appointment> listOfAppointments = GetAppointmentsAt(value, checkFilter);

			if (listOfAppointments.Count == 0)
				return null;
			if (listOfAppointments.Count == 1)
				return listOfAppointments[0];

			//multiple appointments to select from
			bool preferredTimeForced = true;

			// When preferred times were hit-tested, they are dropped as long as at least one other
			// appointment remains; if every hit is a preferred time, the list is kept as is.
			if (checkFilter == false)
			{
				List<Appointment> newList = new List<Appointment>();
				//try removing the preferred time appointments
				foreach (Appointment app in listOfAppointments)
				{
					if (!(app is PreferredTime))
					{
						newList.Add(app);
						preferredTimeForced = false;
					}
				}
				//if the list is not emtpy after an erase, its valid otherwise
				if (!preferredTimeForced)
					listOfAppointments = newList;
			}

			if (listOfAppointments.Count == 1)
				return listOfAppointments[0];

			// Cancelling the popup, or closing it without a selection, throws
			// FindAppointmentCancelledException, so callers must catch it. When
			// doExceptionIfEscaped is false, the first hit is returned instead.
			if (doExceptionIfEscaped)
			{
				MultipleEventsInClickPopup popup = new MultipleEventsInClickPopup(this);
				popup.EventList = listOfAppointments;
				Appointment appointmentOfFocus = null;
				if (popup.ShowDialog() == DialogResult.OK)
					appointmentOfFocus = popup.SelectedAppointment;
				popup.Dispose();

				if (appointmentOfFocus != null)
					return appointmentOfFocus;
				throw new FindAppointmentCancelledException();
			}
			return listOfAppointments[0];
		}

		/// <summary>
		/// Only blocks in the selected day column are tested; Week mode returns an empty list.
		/// </summary>
		List<Appointment> GetAppointmentsAt(Point value, bool checkFilter)
		{
			List<Appointment> detectedAppointments = new List<Appointment>();

			if (displayMode == ScheduleDisplayMode.Day)
			{
				foreach (AppointmentBlock cdSchedTimeSpanCndsed in timeBlocks)
				{
					if (checkFilter && cdSchedTimeSpanCndsed is PreferredBlock)
						continue;

					if (cdSchedTimeSpanCndsed.ColumnIndex != selectedDayIndex)
						continue;

					if (!cdSchedTimeSpanCndsed.HitTest(value))
						continue;

					detectedAppointments.Add(cdSchedTimeSpanCndsed.Appointment);
				}
			}
			else if (displayMode == ScheduleDisplayMode.DaySegment)
			{
				foreach (AppointmentPainter cdSchedTimeSpanCndsed in resources)
				{
					if (checkFilter && cdSchedTimeSpanCndsed is PreferredAppointmentPainter)
						continue;

					if (cdSchedTimeSpanCndsed.Column != selectedDayIndex)
						continue;

					if (!cdSchedTimeSpanCndsed.HitTest(value))
						continue;

					detectedAppointments.Add(cdSchedTimeSpanCndsed.Appointment);
				}
			}
			return detectedAppointments;
		}

		/// <summary>
		/// Always searches timeBlocks, whatever the display mode, and ignores unavailable and
		/// preferred blocks, so only regular appointments count.
		/// </summary>
		bool HasAppointmentAt(Point value)
		{
			foreach (AppointmentBlock cdSchedTimeSpanCndsed in timeBlocks)
			{
				if (cdSchedTimeSpanCndsed.ColumnIndex != selectedDayIndex)
					continue;

				if (!cdSchedTimeSpanCndsed.HitTest(value))
					continue;
				if (cdSchedTimeSpanCndsed.Appointment is MarkedTimeSpan)
					continue;

				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// Called when a mouse click occurs in the schedule, outside of an existing ScheduleTimeSpan graphical bounds
		/// </summary>
		void HandleEmptyCellClick(Point value)
		{
			// A registered dateTimeHandler takes the picked time and stops normal creation.
			// Otherwise, a callbackLocationId of 255 means the location is taken from the click
			// position.
			DateTime pickedDateTime = GetTimeForPoint(value);

			if (dateTimeHandler != null)
			{
				dateTimeHandler(pickedDateTime);
				return;
			}

			if (callbackLocationId == 255)
			{
				//get the location from the click
				byte locID = LocationFromPoint(value);
				CreateNewAppointmentFromDateTime(pickedDateTime, locID);
			}
			else
			{
				CreateNewAppointmentFromDateTime(pickedDateTime, 255);
			}
		}

		void MoveForward()
		{
			//dont need to repaint if going to the next schedule. Repainting will be called anyway when it's back from the server
			if (database.BackWorker.IsBusy)
				return;

			if (displayMode == ScheduleDisplayMode.Week)
			{
				// The current selectedDayIndex is passed along, so the same weekday stays selected
				// in the next week.
				ChangeWeek(selectedDayIndex);
				return;
			}
			else if (displayMode == ScheduleDisplayMode.Day)
			{
				AdvanceDay();
				return;
			}
			else if (displayMode == ScheduleDisplayMode.DaySegment)
			{
				AdvanceDaySegment();
				return;
			}
		}

		void AdvanceDaySegment()
		{
			// lastHour runs through segments 0 to 7; past 7 it wraps to the next day only when
			// ContinousDaySegment is set, and otherwise it stays put.
			if (lastHour == 7)
			{
				if (options.ContinousDaySegment)
				{
					lastHour = 0;
					AdvanceDay();
				}
				else
					return;
			}
			else
				lastHour++;

			Invalidate();
		}

		void AdvanceDay()
		{
			// Moving past the seventh day wraps to index 0 and requests the following week; the
			// header and the date-change listener are then updated for the new day.
			if (selectedDayIndex == 6)
			{
				selectedDayIndex = 0;
				ChangeWeek(0);
			}
			else
				selectedDayIndex++;

			headerLabel.Text = dayAbbreviations[selectedDayIndex];

			Invalidate();

			if (dateChangeDelegate != null)
				dateChangeDelegate();
		}

		void ChangeWeek(byte whatWeekIndex)
		{
			// Always requests the week after weekStart, with whatWeekIndex as the day to select
			// there.
			database.ChangeWeekRequest(weekStart.AddDays(7), whatWeekIndex, false);
		}

		void MoveBackward()
		{
			// Mirrors MoveForward: nothing happens while a week request is still running in the
			// background.
			if (database.BackWorker.IsBusy)
				return;

			if (displayMode == ScheduleDisplayMode.Week)
			{
				MoveToPreviousWeek(selectedDayIndex);
				return;
			}
			else if (displayMode == ScheduleDisplayMode.Day)
			{
				StepDayBackward();
				return;
			}
			else if (displayMode == ScheduleDisplayMode.DaySegment)
			{
				TickDaySegment();
				return;
			}
		}
	}
}
