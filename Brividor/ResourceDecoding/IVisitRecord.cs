/*
 * Internal contract for a visit record, with twenty-four string properties, one for each text
 * field named by VisitDetailsType members 0 to 23. Their prefixes group them into visit, chart,
 * operation and dismission parts, and a VisitType property gives the kind of visit. Every property
 * needs both a getter and a setter.
 */
using Brividor.AppointmentClassLibrary;

namespace ResourceDecoding
{
    internal interface IVisitRecord
    {
        string VisitVisualExam { get; set; }
        string VisitStrumentalExams { get; set; }
        string VisitDrugs { get; set; }
        string VisitTherapies { get; set; }
        string VisitProposedOperation { get; set; }
        string ChartPrecedentDiseases { get; set; }
        string ChartPrecedentOperations { get; set; }
        string ChartAnamnesis { get; set; }
        string ChartAllergies { get; set; }
        string ChartVisualExam { get; set; }
        string ChartStrumentalExams { get; set; }
        string ChartNotes { get; set; }
        string OperationPathology { get; set; }
        string OperationOperation { get; set; }
        string OperationDescription { get; set; }
        string OperationPathologyCode { get; set; }
        string OperationOperationCode { get; set; }
        string OperationGeneratedDRG { get; set; }
        string DismissionPathology { get; set; }
        string DismissionOperation { get; set; }
        string DismissionDrugs { get; set; }
        string DismissionTherapies { get; set; }
        string DismissionNextCheckup { get; set; }
        string DismissionSignature { get; set; }
        /// <summary>
        /// Typed as the VisitType enum, whose explicit values 0 to 3 keep each kind's number
        /// stable.
        /// </summary>
        VisitType VisitType { get; set; }
    }
}
