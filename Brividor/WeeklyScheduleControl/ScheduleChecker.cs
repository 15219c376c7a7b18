using System;
using System.Data.Sql;
using System.Data.SqlTypes;
using Brividor.AppointmentClassLibrary;
using System.Collections.Generic;
using Brividor.GenericDatabaseLibrary;
using System.Windows.Forms;
using Brividor.CommonElleliaHelpers;

namespace Brividor.WeeklyScheduleControl
{
	//This class checks different schedule related matters
	public static class ScheduleChecker
	{
		#region WeekAppointment

		/// <summary>
		/// Compares every pair once, O(n²). Returns true only when nothing overlaps; otherwise
		/// shows the conflict dialog and always returns false.
		/// </summary>
		public static bool CheckWeekAppointmentsForOverlappings(List<Appointment> appointments, ScheduleControl scheduleControl)
		{
			List<Appointment> conflictingAppointments = new List<Appointment>();

			for(int i = 0; i < appointments.Count; i++)
			{
				for(int j = i+1; j < appointments.Count; j++)
				{
					//Check if any appointments are overlapping
					if(DoAppointmentsOverlap(appointments[i],appointments[j],scheduleControl.Options.CheckDifferentLocationOverlappings))
					{
						// Entries are added in pairs, one pair per overlap, so the dialog list can
						// repeat an appointment; an appointment clashing with two others appears
						// twice or more.
						conflictingAppointments.Add(appointments[i]);
						conflictingAppointments.Add(appointments[j]);
					}
				}
			}

			//No overlapping appointments found. We should be good to go
			if(conflictingAppointments.Count == 0)
				return true;

			EventConflictDialog dialog = new EventConflictDialog(scheduleControl);
			dialog.ConflictingAppointmentList = conflictingAppointments;

			DialogResult result = dialog.ShowDialog();

			//This will select the appointment we want to modify in the conflict dialog
			if(result == DialogResult.OK)
			{
				if(dialog.SelectedIndex != -1)
				{
					// SelectedIndex is read as an index into the paired list given to the dialog,
					// so the list must not be reordered between showing the dialog and here.
					Appointment appointment = conflictingAppointments[dialog.SelectedIndex];

					if(appointment is UnavailableTime)
						scheduleControl.ModifyUnavailableTime((UnavailableTime)appointment);
					else
					{
						// Any return value other than true, including after editing, still ends in
						// false below, so callers re-check before treating the week as free of
						// overlaps.
						bool didSave = scheduleControl.PopAppointmentDialog(appointment,false,false,false);
					}
				}
			}

			dialog.Dispose();

			//We've found overlaps, return false
			return false;
		}

		public static bool DoAppointmentsOverlap(Appointment appointment, Appointment appointment2, bool checkDifferentLocationOverlappings)
		{
			//Skip PreferredTime appointments
			if(appointment is PreferredTime || appointment2 is PreferredTime)
				return false;

			//It's the same appointment modified
			if(appointment2.ID == appointment.ID)
				return false;

			//Skip if we only check for appointments in the same location
			if(checkDifferentLocationOverlappings == false)
			{
				if (appointment.LocationID != appointment2.LocationID)
				{
					// Location 255 is never filtered out: an appointment with that LocationID is
					// checked against every location, even when cross-location checking is off.
					if (appointment.LocationID != 255 && appointment2.LocationID != 255)
						return false;
				}
			}

			System.DateTime A = appointment.DateTime;
			System.DateTime B = appointment2.DateTime;
			System.DateTime endA = A.Add(appointment.Duration);
			System.DateTime endB = B.Add(appointment2.Duration);

			//If A begins within B or B begins within A then events are overlapping
			if((B > A && B < endA) || (A > B && A < endB) || A == B)
			{
				return true;
			}

			return false;
		}

		#endregion

		#region Check For Overlappings - Single

		public static bool CheckForOverlappings(Appointment appointment, IScheduleDatabase scheduleDB, bool enableErasingTimeSlot)
		{
			return CheckForOverlappings(appointment, scheduleDB, false, enableErasingTimeSlot);
		}
	
		/// <summary>
		/// A null result from the database means no overlaps. Returns false only when the user
		/// cancels; choosing to continue or erase both return true.
		/// </summary>
		public static bool CheckForOverlappings(Appointment appointment, IScheduleDatabase scheduleDB, bool ignoreUnavailableTimes, bool enableErasingTimeSlot)
		{
			bool ok = true;
			List<Appointment> overlappings = scheduleDB.CheckForOverlappings(appointment, ignoreUnavailableTimes);

			if(overlappings != null)
			{
				List<Appointment> conflictingAppointments = new List<Appointment>();

				foreach(Appointment overlap in overlappings)
				{
					conflictingAppointments.Add(appointment);
					conflictingAppointments.Add(overlap);
				}

				EventConflictConfirmationDialog dialog = new EventConflictConfirmationDialog(enableErasingTimeSlot);
				dialog.ConflictingAppointmentList = conflictingAppointments;

				if(dialog.ShowDialog() == DialogResult.Cancel)
                {
                    ok = false;
                }
				else if(dialog.EraseOverlappingTimeSlot == true)
				{
					if(MessageBox.Show($@"Up-front minus lead er i etableret sag, og er brugerdefineret tidsinfo derfor blevet slettet.
Ønsker du også at slette kollision som nu kan autogeneres",
						"", MessageBoxButtons.YesNo) == DialogResult.Yes)
						scheduleDB.EraseTimeSlot(overlappings, appointment.DateTime, appointment.DateTime.Add(appointment.Duration));
				}

				dialog.Dispose();
			}

			return ok;
		}

		//Checks only for overlappings with PreferredTime appointments. This is used when modifying a PreferredTime
		public static bool CheckForOverlappingsPreferredTimesOnly(PreferredTime preferredTime, IScheduleDatabase scheduleDB)
		{
			bool ok = true;
			List<Appointment> dayAppointments = scheduleDB.GetAppointmentsInInterval(preferredTime.DateTime.Date, preferredTime.DateTime.AddDays(1), true);

			if(dayAppointments != null)
			{
				List<Appointment> conflictingAppointments = new List<Appointment>();

				foreach(Appointment appointment in dayAppointments)
				{
					if(appointment is PreferredTime && appointment.ID != preferredTime.ID)
					{
						System.DateTime A = preferredTime.DateTime;
						System.DateTime B = appointment.DateTime;
						System.DateTime endA = A.Add(preferredTime.Duration);
						System.DateTime endB = B.Add(appointment.Duration);

						//If A begins within B or B begins within A then events are overlapping
						if((B > A && B < endA) || (A > B && A < endB) || A == B)
						{
							// A different PreferredTime whose DateTime equals the one being modified
							// satisfies A == B and is reported.
							conflictingAppointments.Add(preferredTime);
							conflictingAppointments.Add(appointment);
						}
					}
				}

				if(conflictingAppointments.Count == 0)
					return true;

				EventConflictConfirmationDialog dialog = new EventConflictConfirmationDialog(false);
				dialog.ConflictingAppointmentList = conflictingAppointments;

				if(dialog.ShowDialog() == DialogResult.Cancel)
					ok = false;

				dialog.Dispose();
			}

			return ok;
		}
		#endregion

		#region Check For Overlappings - Multiple
			
		//Checks for overlappings in several appointments
		public static bool CheckForOverlappings(List<Appointment> appointments, IScheduleDatabase scheduleDB, bool enableErasingTimeSlot)
		{
			bool ok = true;
			List<Appointment> conflictingAppointments = new List<Appointment>();

			foreach(Appointment appointment in appointments)
			{
				List<Appointment> appointmentOverlaps = scheduleDB.CheckForOverlappings(appointment);

				//If overlapping appointments are found add both appointments to the list of conflicting appointments
				if(appointmentOverlaps != null)
                {
					foreach (Appointment appointmentOverlap in appointmentOverlaps)
                    {
						//Add the appointment itself and the overlapping appointment to the list of conflicting appointments
						conflictingAppointments.Add(appointment);
						conflictingAppointments.Add(appointmentOverlap);
                    }    
                }
			}

			if(conflictingAppointments.Count > 0)
			{
				EventConflictConfirmationDialog dialog = new EventConflictConfirmationDialog(enableErasingTimeSlot);
				dialog.ConflictingAppointmentList = conflictingAppointments;

				if(dialog.ShowDialog() == DialogResult.Cancel)
                {
                    ok = false;
                }
				else if(dialog.EraseOverlappingTimeSlot == true)
				{
					foreach(Appointment appointment in appointments)
					{
						List<Appointment> appointmentOverlaps = scheduleDB.CheckForOverlappings(appointment);
						if(appointmentOverlaps != null)
							scheduleDB.EraseTimeSlot(appointmentOverlaps, appointment.DateTime, appointment.DateTime.Add(appointment.Duration));
					}
				}
				dialog.Dispose();
			}

			return ok;
		}
		#endregion
	}
}
