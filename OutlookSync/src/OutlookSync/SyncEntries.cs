/*
 * Entries pairing a database record with its Outlook item and the operation to apply. The base
 * class carries the operation type shared by contact and appointment entries.
 */
using Brividor.AppointmentClassLibrary;
using Brividor.ClientClassLibrary;
using Brividor.DoctorsOffice;
using Brividor.VelriTra.Office;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookSync
{
	public class SyncEntryBase
	{
		public SyncOperationType OperationType;
	}

	public class ContactSyncEntry : SyncEntryBase
	{
		public Patient SyncPatient;
		public Outlook._ContactItem Contact;
	}

	public class AppointmentSyncEntry : SyncEntryBase
	{
		public Appointment SyncAppointment;
		public Outlook._AppointmentItem OutlookAppointment;
		public byte SyncFlags;
		/// <summary>
		/// Start as empty strings rather than null.
		/// </summary>
		public string EntryId = "";
		public string Location = "";
	}
}
