/*
 * Serializable prescribing-doctor record with ID, name and code, whose ToString gives the
 * localized none-text for the no-doctor instance and otherwise name plus bracketed code.
 */
using System;
using Brividor.ClientClassLibrary;
using Brividor.CommonElleliaHelpers;

namespace Brividor.LabClassLibrary
{
    [Serializable]
    public class LabPrescribingDoctor
    {
        #region Costruttori

        public LabPrescribingDoctor() {}

        #endregion

        #region Proprietà

        public int ID { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        #endregion

        #region Overrides

        public override string ToString()
        {
            // Reference equality, since == is not overloaded here, so an equal-valued copy still
            // prints as name and code.
            if (this == LabFile.NoPrescribingDoctor)
                return AssemblyMetadata.LocalizedStrings.NoneString;
            return String.Format("{0} [{1}]", Name, Code);
        }

        #endregion
    }
}
