/*
 * Extends the appointment search criteria with free-text fields for visit, chart, operation and
 * dismission data, plus media flags and a visit ID list.
 */
using System.Collections.Generic;

namespace Brividor.AppointmentClassLibrary
{
    /// <summary>
    /// Fields that find appointment doesn't have, mainly visit filters and text searching.
    /// </summary>
    public class FindVisitData : FindAppointmentData
    {
        public string visitVisualExam;
        public string visitStrumentalExams;
        public string visitDrugs;
        public string visitTherapies;
        public string visitProposedOperation;

        public string chartPrecedentDiseases;
        public string chartPrecedentOperations;
        public string chartAnamnesis;
        public string chartAllergies;
        public string chartVisualExam;
        public string chartStrumentalExams;

        public string operationPathology;
        public string operationOperation;
        public string operationOperationCode;
        public string operationPathologyCode;
        public string operationGeneratedDRG;

        public string dismissionPathology;
        public string dismissionOperation;
        public string dismissionDrugs;
        public string dismissionTherapies;

        /// <summary>
        /// Nullable, so each media filter has three states: true, false or null.
        /// </summary>
        public bool? withImages;
        public bool? withVideos;
        public bool? withSounds;

        public string anyField;
        /// <summary>
        /// The inherited Clone copies only prestationIDList. A clone of a FindVisitData is still a
        /// FindVisitData, but it shares this list with the original.
        /// </summary>
        public List<int> visitIDRange;
        public int descriptionFlag;
        public FindVisitData() { }
    }
}
