using Outlook = Microsoft.Office.Interop.Outlook;

namespace Brividor.VelriTra.Office
{
    /// <summary>
    /// What a sync operation does to the item it pairs.
    /// </summary>
    public enum SyncOperationType
    {
        Create,
        Modify,
        Delete
    }

    /// <summary>
    /// A database contact paired with its Outlook contact; either side may be null.
    /// </summary>
    public class ContactSyncOperation
    {
        public GenericContact dbContact;
        public Outlook._ContactItem outlookContact;
        public SyncOperationType type;
    }

    /// <summary>
    /// A database appointment paired with its Outlook appointment; either side may be null. The
    /// subject and contact texts are the database side as shown to the user.
    /// </summary>
    public class AppointmentSyncOperation
    {
        public GenericAppointment dbAppointment;
        public string dbAppointmentSubject;
        public string dbAppointmentContact;
        public Outlook._AppointmentItem outlookAppointment;
        public SyncOperationType type;
    }
}
