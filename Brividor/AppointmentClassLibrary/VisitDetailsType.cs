/*
 * Two enums index the parts of a visit record. VisitSectionType numbers five sections 0 to 4.
 * VisitDetailsType numbers 24 text fields 0 to 23, whose names match the string properties of
 * IVisitRecord. It then jumps to Values1 = 100, leaving a gap after 23.
 */
using System;

namespace Brividor.AppointmentClassLibrary
{
    [Serializable()]
    public enum VisitSectionType : int
    {
        Section1DefaultsToVisit,
        Section2DefaultsToChart,
        Section3DefaultsToOperation,
        Section4DefaultsToDismission,
        Section5Values
    }

    [Serializable()]
    public enum VisitDetailsType : int
    {
        VisitVisualExam,
        VisitStrumentalExams,
        VisitDrugs,
        VisitTherapies,
        VisitProposedOperation,
        ChartPrecedentDiseases,
        ChartPrecedentOperations,
        ChartAnamnesis,
        ChartAllergies,
        ChartVisualExam,
        ChartStrumentalExams,
        ChartNotes,
        OperationPathology,
        OperationOperation,
        OperationDescription,
        OperationPathologyCode,
        OperationOperationCode,
        OperationGeneratedDRG,
        DismissionPathology,
        DismissionOperation,
        DismissionDrugs,
        DismissionTherapies,
        DismissionNextCheckup,
        DismissionSignature,
        /// <summary>
        /// Starts a separate range at 100, and the members after it count up to Values20 = 119.
        /// </summary>
        Values1 = 100,
        Values2,
        Values3,
        Values4,
        Values5,
        Values6,
        Values7,
        Values8,
        Values9,
        Values10,
        Values11,
        Values12,
        Values13,
        Values14,
        Values15,
        Values16,
        Values17,
        Values18,
        Values19,
        Values20
    }
}
