/*
 * Holds a named set of doctor and location indexes together with a save state. A new group starts
 * as PendingCreation, while one built from a stored id, name and notes starts as None. Adding an
 * index that is already present does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brividor.GenericDatabaseLibrary
{
    public class DoctorGroup : ICloneable
    {
        public DoctorGroup(string name)
        {
            SaveStatus = SaveStatus.PendingCreation;
            Name = name;
            DoctorIndexes = new List<int>();
            LocationIndexes = new List<int>();
        }

        public DoctorGroup(int id, string name, string notes)
            : this(name)
        {
            ID = id;
            Notes = notes;
            // Set after the chained constructor, so it overrides that constructor's
            // PendingCreation.
            SaveStatus = SaveStatus.None;
        }

        public int ID { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }

        public List<int> DoctorIndexes { get; private set; }
        public List<int> LocationIndexes { get; private set; }

        public SaveStatus SaveStatus { get; set; }

        public void AddDoctorIndex(int doctorIndex)
        {
            if (!DoctorIndexes.Contains(doctorIndex))
            {
                DoctorIndexes.Add(doctorIndex);
            }
        }
        public void AddLocationIndex(int locationIndex)
        {
            if (!LocationIndexes.Contains(locationIndex))
            {
                LocationIndexes.Add(locationIndex);
            }
        }

        public object Clone()
        {
            // MemberwiseClone alone would share both lists, so fresh copies are made and editing
            // the clone's indexes leaves the original untouched.
            DoctorGroup clone = (DoctorGroup)MemberwiseClone();
            clone.DoctorIndexes = new List<int>(this.DoctorIndexes.ToArray());
            clone.LocationIndexes = new List<int>(this.LocationIndexes.ToArray());
            return clone;
        }
    }
}
