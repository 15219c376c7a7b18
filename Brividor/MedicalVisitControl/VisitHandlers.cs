/*
 * Declares callback signatures for passing a visit's integer ID, one MedicalVisit, or a list of
 * visits.
 */
using System;
using System.Collections.Generic;
using Brividor.AppointmentClassLibrary;

namespace Brividor.MedicalVisitControl
{
    public delegate void VisitIDHandler(Int32 visitID);

    public delegate void VisitHandler(MedicalVisit visit);

    public delegate void VisitsHandler(List<MedicalVisit> visits);
}
