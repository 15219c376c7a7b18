using System;

namespace Brividor.Prestations
{
    /// <summary>
    /// A named list of entries (custom parameter values, lab locations...), stored in CustomLists;
    /// DoctorIndex 0 makes it available to every doctor.
    /// </summary>
    [Serializable()]
    public class CustomList
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public int DoctorIndex { get; set; }
        public SystemListType SystemListType { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
