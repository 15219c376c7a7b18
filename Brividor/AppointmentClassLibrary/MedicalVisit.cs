/*
 * Extends an appointment with clinical record data: memo, letter text, attached media, a visit
 * type, free-text detail fields grouped as visit, chart, operation and dismission, and an array of
 * numeric values. GetVisitDetail reads any of these by a VisitDetailsType code, with text fields
 * matched by case and numeric ones by offset into the values array. One constructor promotes an
 * existing Appointment, copying its scheduling data but none of the clinical fields. Static
 * helpers search a list by ID and compare two visits by start time.
 */
using System;
using System.Collections.Generic;
using Brividor.ClientClassLibrary;
using System.Drawing;
using System.Xml.Serialization;
using Brividor.Prestations;
namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Reprisents a medical visit.
    /// A medical visit is an appointment that has more details.
    /// </summary>
    [Serializable()]
    public class MedicalVisit : Appointment,ResourceDecoding.IMemoHolder,ResourceDecoding.IMediaContainer,ResourceDecoding.ILetterHolder,ResourceDecoding.IVisitRecord
    {
        /// <summary>
        /// Auto-properties with no logic in this class; nothing here sets them, so they start as
        /// false and null.
        /// </summary>
        public bool Shared
        {
            get;
            set;
        }
        public bool SharedByOtherDoctor { get; set;}

        public string SavedDoctorName { get; set;}

        #region Members

        protected string memo;
        protected string letter;
        /// <summary>
        /// Created with the object and exposed only through a read-only property, so media is added
        /// or removed by editing this list in place.
        /// </summary>
        protected List<VisitMedia> medias = new List<VisitMedia>();

        // Visit
        protected VisitType visitType;
        protected string visitVisualExam;
        protected string visitStrumentalExams;
        protected string visitDrugs;
        protected string visitTherapies;
        protected string visitProposedOperation;

        /// <summary>
        /// Sized from ValuesCount at construction; the Values setter can replace it with an array
        /// of any length, which changes which codes GetVisitDetail accepts.
        /// </summary>
        protected decimal[] values = new decimal[ValuesCount];

        // Chart:
        protected string chartPrecedentDiseases; 
        protected string chartPrecedentOperations;
        protected string chartAnamnesis;
        protected string chartAllergies;
        protected string chartVisualExam;
        protected string chartStrumentalExams;
        protected string chartNotes;

        // Operation:
        protected string operationPathology;
        protected string operationOperation;
        protected string operationDescription;
        protected string operationPathologyCode;
        protected string operationOperationCode;

        protected string operationGeneratedDRG;

        // Dismission:
        protected string dismissionPathology;
        protected string dismissionOperation;
        protected string dismissionDrugs;
        protected string dismissionTherapies;
        protected string dismissionNextCheckup;
        protected string dismissionSignature;

        /// <summary>
        /// Number of slots in values; with this size GetVisitDetail maps codes 100 to 119 onto
        /// indexes 0 to 19.
        /// </summary>
        public const int ValuesCount = 20;
        /// <summary>
        /// Matches the 24 text-field cases in GetVisitDetail's switch.
        /// </summary>
        public const int DetailsCount = 24;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor with parameters for deserialization only!
        /// </summary>
        [Obsolete("Only use with Webservices")]
        public MedicalVisit(){}

        /// <summary>
        /// Constructor for deserialization, appointments in xml
        /// don't have their own client objects
        /// </summary>
        public MedicalVisit(int id, DateTime appDateTime,
                        TimeSpan duration, int clientID, string clientSurname,
                        string clientName, DateTime clientBirthDate, DateTime clientCreationDate,
                        Color clientColour, string description,int doctorIndex) :
            base(id, appDateTime, duration, clientID, clientSurname, clientName, clientBirthDate, clientCreationDate, clientColour, description,doctorIndex) { }

        /// <summary>
        /// Constructor
        /// </summary>
        public MedicalVisit(int id, DateTime appDateTime,
            TimeSpan duration, Client client, string description, string memo,string letterText,int doctorIndex) :
            base(id, appDateTime, duration, client, description,doctorIndex)
        {
            // memo and letter are set only here and through their properties; the other
            // constructors leave them null.
            this.memo = memo;
            letter = letterText;
        }

        /// <summary>
        /// Converts an appointment into a medical visit 
        /// </summary>
        public MedicalVisit(Appointment app) : 
            base(app.ID,app.DateTime,app.Duration,app.Client,app.Description,app.DoctorIndex)
        {
            // These inherited fields are copied by hand because the base constructor call takes
            // only ID, time, duration, client, description and doctor index. Memo, letter, media
            // and detail fields are not copied, so they start empty.
            locationID = app.LocationID;
            customColourID = app.CustomColourID;
            customIconID = app.CustomIconID;
            // A new list built from the source's items, so adding or removing prestations on the
            // visit leaves the source appointment's list unchanged.
            base.Prestations = new List<PrestationInApp>(
                app.Prestations.ToArray());//Clone
        }

        #endregion

        #region Properties

       
        /// <summary>
        /// Reads and writes the inherited prestations field directly; the setter stores the given
        /// list itself, not a copy.
        /// </summary>
        public List<PrestationInApp> Prestations
        {
            get { return prestations; }
            set { prestations = value; }
        }

        /// <summary>
        /// Linear scan that returns the first visit with the given ID, or null when none matches; a
        /// null list throws when enumerated.
        /// </summary>
        public static MedicalVisit FindVisitById(List<MedicalVisit> visits,int visitID)
        {
            foreach (MedicalVisit visit in visits)
                if (visit.ID == visitID)
                    return visit;
            return null;
        }

        /// <summary>
        /// Returns the start-time difference in whole minutes, truncated toward zero. For example,
        /// m1 at 10:30 and m2 at 10:00 give 30, the reverse gives -30, and visits 40 seconds apart
        /// give 0. Usable as a Comparison for List.Sort, ordering earliest first.
        /// </summary>
        public static int CompareMedicalVisits(MedicalVisit m1,MedicalVisit m2)
        {
            return (int)((m1.DateTime - m2.DateTime) - TimeSpan.Zero).TotalMinutes;
        }

        public string Letter
        {
            get { return letter; }
            set { letter = value; }
        }

        public string Memo
        {
            get { return memo; }
            set { memo = value; }
        }

        /// <summary>
        /// Returns the live list, not a copy.
        /// </summary>
        public List<VisitMedia> Medias
        {
            get { return medias; }
        }

        /// <summary>
        /// Same rule as FindVisitById: the first media with the ID, or null.
        /// </summary>
        public VisitMedia FindMediaByID(int id)
        {
            foreach (VisitMedia media in medias)
                if (media.ID == id)
                    return media;
            return null;
        }

        #region Details

        #region Visit
        public string VisitVisualExam
        {
            get { return visitVisualExam; }
            set { visitVisualExam = value; }
        }

        public string VisitStrumentalExams
        {
            get { return visitStrumentalExams; }
            set { visitStrumentalExams = value; }
        }

        public string VisitDrugs
        {
            get { return visitDrugs; }
            set { visitDrugs = value; }
        }

        public string VisitTherapies
        {
            get { return visitTherapies; }
            set { visitTherapies = value; }
        }

        public string VisitProposedOperation
        {
            get { return visitProposedOperation; }
            set { visitProposedOperation = value; }
        }

        #endregion

        #region Chart
        public string ChartPrecedentDiseases
        {
            get { return chartPrecedentDiseases; }
            set { chartPrecedentDiseases = value; }
        }

        public string ChartPrecedentOperations
        {
            get { return chartPrecedentOperations; }
            set { chartPrecedentOperations = value; }
        }

        public string ChartAnamnesis
        {
            get { return chartAnamnesis; }
            set { chartAnamnesis = value; }
        }

        public string ChartAllergies
        {
            get { return chartAllergies; }
            set { chartAllergies = value; }
        }

        public string ChartVisualExam
        {
            get { return chartVisualExam; }
            set { chartVisualExam = value; }
        }

        public string ChartStrumentalExams
        {
            get { return chartStrumentalExams; }
            set { chartStrumentalExams = value; }
        }

        public string ChartNotes
        {
            get { return chartNotes; }
            set { chartNotes = value; }
        }
        #endregion

        #region Operation
        public string OperationPathology
        {
            get { return operationPathology; }
            set { operationPathology = value; }
        }

        public string OperationOperation
        {
            get { return operationOperation; }
            set { operationOperation = value; }
        }

        public string OperationDescription
        {
            get { return operationDescription; }
            set { operationDescription = value; }
        }

        public string OperationPathologyCode
        {
            get { return operationPathologyCode; }
            set { operationPathologyCode = value; }
        }

        public string OperationOperationCode
        {
            get { return operationOperationCode; }
            set { operationOperationCode = value; }
        }

        public string OperationGeneratedDRG
        {
            get { return operationGeneratedDRG; }
            set { operationGeneratedDRG = value; }
        }
        #endregion

        #region Dismission
        public string DismissionPathology
        {
            get { return dismissionPathology; }
            set { dismissionPathology = value; }
        }

        public string DismissionOperation
        {
            get { return dismissionOperation; }
            set { dismissionOperation = value; }
        }

        public string DismissionDrugs
        {
            get { return dismissionDrugs; }
            set { dismissionDrugs = value; }
        }

        public string DismissionTherapies
        {
            get { return dismissionTherapies; }
            set { dismissionTherapies = value; }
        }

        public string DismissionNextCheckup
        {
            get { return dismissionNextCheckup; }
            set { dismissionNextCheckup = value; }
        }

        public string DismissionSignature
        {
            get { return dismissionSignature; }
            set { dismissionSignature = value; }
        }
        #endregion

        /// <summary>
        /// The getter exposes the array itself, so writing Values[i] changes the visit directly.
        /// </summary>
        public decimal[] Values
        {
            get { return values; }
            set { values = value; }
        }

        public VisitType VisitType
        {
            get { return visitType; }
            set { visitType = value; }
        }

        #endregion

        /// <summary>
        /// Codes of 100 and above are numeric values: the code minus 100 is the array index, so 103
        /// returns Values[3] formatted by decimal.ToString under the current culture. With the
        /// default 20-slot array, a code above 119 throws IndexOutOfRangeException. Lower codes go
        /// through the switch.
        /// </summary>
        public string GetVisitDetail(VisitDetailsType VisitDetailsType)
        {
            if ((int)VisitDetailsType>=100)
            {
                return Values[(int)VisitDetailsType-100].ToString();
            }
            switch (VisitDetailsType)
            {
                case VisitDetailsType.VisitVisualExam: return visitVisualExam;
                case VisitDetailsType.VisitStrumentalExams: return visitStrumentalExams;
                case VisitDetailsType.VisitDrugs: return visitDrugs;
                case VisitDetailsType.VisitTherapies: return visitTherapies;
                case VisitDetailsType.VisitProposedOperation: return visitProposedOperation;
                case VisitDetailsType.ChartPrecedentDiseases: return chartPrecedentDiseases;
                case VisitDetailsType.ChartPrecedentOperations: return chartPrecedentOperations;
                case VisitDetailsType.ChartAnamnesis: return chartAnamnesis;
                case VisitDetailsType.ChartAllergies: return chartAllergies;
                case VisitDetailsType.ChartVisualExam: return chartVisualExam;
                case VisitDetailsType.ChartStrumentalExams: return chartStrumentalExams;
                case VisitDetailsType.ChartNotes: return chartNotes;
                case VisitDetailsType.OperationPathology: return operationPathology;
                case VisitDetailsType.OperationOperation: return operationOperation;
                case VisitDetailsType.OperationDescription: return operationDescription;
                case VisitDetailsType.OperationPathologyCode: return operationPathologyCode;
                case VisitDetailsType.OperationOperationCode: return operationOperationCode;
                case VisitDetailsType.OperationGeneratedDRG: return operationGeneratedDRG;
                case VisitDetailsType.DismissionPathology: return dismissionPathology;
                case VisitDetailsType.DismissionOperation: return dismissionOperation;
                case VisitDetailsType.DismissionDrugs: return dismissionDrugs;
                case VisitDetailsType.DismissionTherapies: return dismissionTherapies;
                case VisitDetailsType.DismissionNextCheckup: return dismissionNextCheckup;
                case VisitDetailsType.DismissionSignature: return dismissionSignature;
                // Any code with no case here, including an undefined value below 100, yields null
                // rather than an error.
                default: return null;
            }
        }
        #endregion
    }
}
