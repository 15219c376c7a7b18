/*
 * Static list of lab tests that is empty when the type initializes, with lookup by ID.
 */
using System.Collections.Generic;
using Brividor.ClientClassLibrary;

namespace Brividor.LabClassLibrary
{
    public static class LabTestList
    {
        #region Proprietà

        public static List<LabTest> List { get; private set; }

        #endregion

        #region Costruttori

        static LabTestList()
        {
            List = new List<LabTest>();            
        }

        #endregion

        #region Metodi pubblici

        public static LabTest GetByID(int id)
        {
            // Returns the first test with a matching ID, or null when none matches.
            return List.Find(delegate(LabTest lt) { return lt.ID == id; });
        }

        #endregion
    }
}
