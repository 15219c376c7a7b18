using System;

namespace Brividor.GenericDatabaseLibrary
{
    /// <summary>
    /// One row of the database log: who did which action, in which section, on which item.
    /// </summary>
    [Serializable()]
    public class LogEntry
    {
        public int EntryID { get; set; }
        public string User { get; set; }
        public AppSection AppSection { get; set; }
        public Action Action { get; set; }
        /// <summary>
        /// When the action was done; ItemDateTime is the date of the item acted upon.
        /// </summary>
        public DateTime ActionDateTime { get; set; }
        public int DoctorIndex { get; set; }
        public DateTime ItemDateTime { get; set; }
        public int? IDOrNumber { get; set; }
        public string ClientFullName { get; set; }
        public string Tasks { get; set; }
        public string MoreDetails { get; set; }
    }
}
