/*
 * Declares an abstract contract for creating, modifying, deleting and reading appointments and
 * contacts; it holds no state or logic and requires no call order, so implementations define every
 * behaviour, including what the returned integers and booleans mean.
 */
using System;
using System.Collections.Generic;

namespace Brividor.VelriTra.Office {

	public abstract class OutlookSyncDataProvider {
		/// <summary>
		/// Creates a new appointment for the underlying ID.
		/// </summary>
		/// <returns>The id of the appointment.</returns>
		public abstract int CreateAppointment(GenericAppointment newAppointment);
		public abstract bool ModifyAppointment(GenericAppointment appointment);
		/// <summary>
		/// Deletion takes an integer id, the same type creation returns.
		/// </summary>
		public abstract bool DeleteAppointment(int id);

		public abstract int CreateContact(GenericContact newContact);
		public abstract bool ModifyContact(GenericContact contact);
		public abstract bool DeleteContact(int id);

		public abstract List<GenericAppointment> GetAllAppointments();
		public abstract List<GenericAppointment> GetAppointmentsInRange(DateTime from, DateTime to);
		/// <summary>
		/// Fills a caller-supplied list; the meaning of the returned count is left to
		/// implementations.
		/// </summary>
		public abstract int FillAppointmentList(List<GenericAppointment> appointmentsToFill);

		public abstract List<GenericContact> GetAllContacts();
		public abstract List<GenericContact> GetContactsForAppointments(List<GenericAppointment> appointments);
		public abstract int FillContactList(List<GenericContact> contactsToFill);

		public abstract GenericContact GetContactByID(int contactID);
	}
}
