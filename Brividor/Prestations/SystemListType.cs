/*
 * Serializable enum of list kinds; None is declared first, so default(SystemListType) is None.
 */
using System;

namespace Brividor.Prestations
{
    [Serializable()]
    public enum SystemListType
    {
        None,
        LabLocations,
        LabPrescribingDoctors,
        LabTestGroups,
        Referrals,
        NoSub
    }
}
