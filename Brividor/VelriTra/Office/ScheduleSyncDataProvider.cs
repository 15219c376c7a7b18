/*
 * Adapts the schedule database to the sync provider base by converting appointments and patients
 * to and from the generic appointment and contact types. Reads keep only the appointments of the
 * doctor index given at construction, and new appointments are assigned to that doctor. Contacts
 * are patients reached through the database's client supplier. An appointment's single client
 * becomes its one contact ID, with 0 meaning no patient. Modify and delete return false when the
 * stored item is not found, and CreateContact returns 0 when creation fails.
 */
using System;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.WeeklyScheduleControl;

namespace Brividor.VelriTra.Office {

	/// <summary>
	/// The data the Outlook sync form works on: the schedule's appointments of one doctor and their
	/// patients, read and written through the schedule database and its client supplier.
	/// </summary>
	public class ScheduleSyncDataProvider : OutlookSyncDataProvider {
		IScheduleDatabase scheduleDB;
		/// <summary>
		/// The doctor whose appointments are read, and to whom created appointments are assigned.
		/// </summary>
		int doctorIndex;

		public ScheduleSyncDataProvider(IScheduleDatabase scheduleDB, int doctorIndex) {
			this.scheduleDB = scheduleDB;
			this.doctorIndex = doctorIndex;
		}

		static GenericAppointment ToGeneric(Appointment appointment) {
			GenericAppointment generic = new GenericAppointment();
			generic.ID = appointment.ID;
			generic.DateTime = appointment.DateTime;
			// The cast truncates fractional minutes, so a duration of 90.5 minutes becomes 90.
			generic.DurationMinutes = (int)appointment.Duration.TotalMinutes;
			generic.Subject = appointment.Description;
			// Only a creation time is read from the appointment, so the last-modified time is set
			// to the same value.
			generic.Created = generic.LastModified = appointment.CreationDateTime;
			// The patient is the appointment's only contact.
			if (appointment.ClientID != 0)
				generic.ContactIDs.Add(appointment.ClientID);
			return generic;
		}

		static GenericContact ToGeneric(GenericClient patient) {
			GenericContact contact = new GenericContact();
			contact.ID = patient.ID;
			contact.Surname = patient.Surname;
			contact.Name = patient.Name;
			contact.BirthDate = patient.BirthDate;
			contact.BirthPlace = patient.BirthPlace;
			contact.HomePhone = patient.PhoneNumber;
			contact.MobilePhone = patient.MobileNumber;
			contact.Email = patient.Email;
			contact.Profession = patient.Profession;
			return contact;
		}

		static void CopyContact(GenericContact contact, GenericClient patient) {
			patient.Surname = contact.Surname;
			patient.Name = contact.Name;
			// A contact without a birth date leaves the patient's existing date in place. The
			// other fields are overwritten as they are, even when empty.
			if (contact.BirthDate.HasValue)
				patient.BirthDate = contact.BirthDate.Value;
			patient.BirthPlace = contact.BirthPlace;
			patient.PhoneNumber = contact.HomePhone;
			patient.MobileNumber = contact.MobilePhone;
			patient.Email = contact.Email;
			patient.Profession = contact.Profession;
		}

		public override int CreateAppointment(GenericAppointment newAppointment) {
			// Only the first contact ID is used as the appointment's client.
			Client client = newAppointment.ContactIDs.Count > 0 ? scheduleDB.ClientSupplier.GetBaseClient(newAppointment.ContactIDs[0], false) : null;
			Appointment appointment = new Appointment(0, newAppointment.DateTime, TimeSpan.FromMinutes(newAppointment.DurationMinutes),
				client ?? new Client(0, "", "", DateTime.Now, DateTime.Now, System.Drawing.Color.Empty), newAppointment.Subject, doctorIndex);
			scheduleDB.CreateAppointmentSynchronous(appointment, false);
			// The appointment was built with ID 0, so this returns whatever ID it carries after
			// the create call.
			return appointment.ID;
		}

		public override bool ModifyAppointment(GenericAppointment appointment) {
			Appointment stored = scheduleDB.GetAppointmentByID(appointment.ID, true);
			if (stored == null)
				return false;
			// Only the time, duration and subject are copied. The client and doctor of the stored
			// appointment are left unchanged.
			stored.DateTime = appointment.DateTime;
			stored.Duration = TimeSpan.FromMinutes(appointment.DurationMinutes);
			stored.Description = appointment.Subject;
			scheduleDB.ModifyAppointmentSynchronous(stored, false);
			return true;
		}

		public override bool DeleteAppointment(int id) {
			Appointment stored = scheduleDB.GetAppointmentByID(id, true);
			// The delete call is skipped when no appointment has this ID.
			return stored != null && scheduleDB.DeleteAppointment(stored);
		}

		public override int CreateContact(GenericContact newContact) {
			Patient patient = new Patient();
			CopyContact(newContact, patient);
			// Returns 0 when the supplier reports that creation failed.
			return scheduleDB.ClientSupplier.CreateNewClientSynchronous(patient, false) ? patient.ID : 0;
		}

		public override bool ModifyContact(GenericContact contact) {
			Patient patient = scheduleDB.ClientSupplier.GetPatient(contact.ID, true);
			if (patient == null)
				return false;
			CopyContact(contact, patient);
			scheduleDB.ClientSupplier.ModifyPatient(patient);
			return true;
		}

		public override bool DeleteContact(int id) {
			Client client = scheduleDB.ClientSupplier.GetBaseClient(id, true);
			return client != null && scheduleDB.ClientSupplier.DeleteClientSynchronous(client, false, false, false);
		}

		public override List<GenericAppointment> GetAllAppointments() {
			// Reads every appointment between two fixed bounds and filters it through
			// GetAppointmentsInRange.
			return GetAppointmentsInRange(new DateTime(1900, 1, 1), new DateTime(2078, 1, 1));
		}

		public override List<GenericAppointment> GetAppointmentsInRange(DateTime from, DateTime to) {
			List<GenericAppointment> appointments = new List<GenericAppointment>();
			foreach (Appointment appointment in scheduleDB.GetAppointmentsInInterval(from, to, true)) {
				// Appointments of other doctors in the interval are dropped.
				if (appointment.DoctorIndex == doctorIndex)
					appointments.Add(ToGeneric(appointment));
			}
			return appointments;
		}

		public override int FillAppointmentList(List<GenericAppointment> appointmentsToFill) {
			List<GenericAppointment> appointments = GetAllAppointments();
			// Appends to the caller's list without clearing it, and returns only the number added.
			appointmentsToFill.AddRange(appointments);
			return appointments.Count;
		}

		public override List<GenericContact> GetAllContacts() {
			List<GenericContact> contacts = new List<GenericContact>();
			foreach (Client client in scheduleDB.ClientSupplier.FindBaseClients(new FindClientData())) {
				// Each client found is looked up again as a patient, and clients that give no
				// patient are left out.
				GenericContact contact = GetContactByID(client.ID);
				if (contact != null)
					contacts.Add(contact);
			}
			return contacts;
		}

		public override List<GenericContact> GetContactsForAppointments(List<GenericAppointment> appointments) {
			List<GenericContact> contacts = new List<GenericContact>();
			foreach (GenericAppointment appointment in appointments) {
				foreach (int contactID in appointment.ContactIDs) {
					// A contact ID shared by several appointments is fetched once. The check is a
					// linear scan of the list built so far.
					if (contacts.Exists(c => c.ID == contactID))
						continue;
					GenericContact contact = GetContactByID(contactID);
					if (contact != null)
						contacts.Add(contact);
				}
			}
			return contacts;
		}

		public override int FillContactList(List<GenericContact> contactsToFill) {
			List<GenericContact> contacts = GetAllContacts();
			contactsToFill.AddRange(contacts);
			return contacts.Count;
		}

		public override GenericContact GetContactByID(int contactID) {
			// Returns null when no patient has this ID, and the callers skip such IDs.
			Patient patient = scheduleDB.ClientSupplier.GetPatient(contactID, false);
			return patient == null ? null : ToGeneric(patient);
		}
	}
}
