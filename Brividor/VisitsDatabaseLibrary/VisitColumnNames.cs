/*
 * Gathers, as compile-time string constants, the column names used to read a doctor's visits
 * table, so callers name columns through one place instead of repeating literals. Being const,
 * each value is copied into every assembly that uses it when that assembly is compiled, so after a
 * value changes every assembly using it must be rebuilt or it keeps the old column name.
 */
namespace VisitsDatabaseLibrary
{
    /// <summary>
    /// The column names of a doctor's visits table, as read by the visit readers.
    /// </summary>
    public static class VisitColumnNames
    {
        /// <summary>
        /// The visit ID, the same as its appointment ID.
        /// </summary>
        public const string ID = "VisitID";
        /// <summary>
        /// The patient of the visit.
        /// </summary>
        public const string clientID = "ClientID";
        /// <summary>
        /// The date of the visit.
        /// </summary>
        public const string primaryDate = "DateTime";
        /// <summary>
        /// From here down each value is spelled exactly like its constant's name, unlike the three
        /// constants above, whose names differ from their columns. The prefixes chart, dismission,
        /// letter, memo, operation and visit group the columns by a shared leading word.
        /// </summary>
        public const string chartAllergies = "chartAllergies";
        public const string chartAnamnesis = "chartAnamnesis";
        public const string chartNotes = "chartNotes";
        public const string chartPrecedentDiseases = "chartPrecedentDiseases";
        public const string chartPrecedentOperations = "chartPrecedentOperations";
        public const string chartStrumentalExams = "chartStrumentalExams";
        public const string chartVisualExams = "chartVisualExams";
        public const string dismissionDrugs = "dismissionDrugs";
        public const string dismissionNextCheckup = "dismissionNextCheckup";
        public const string dismissionOperation = "dismissionOperation";
        public const string dismissionPathology = "dismissionPathology";
        public const string dismissionSignature = "dismissionSignature";
        public const string dismissionTherapies = "dismissionTherapies";
        public const string letterText = "letterText";
        public const string memoText = "memoText";
        public const string operationDescription = "operationDescription";
        public const string operationGeneratedDRG = "operationGeneratedDRG";
        public const string operationOperation = "operationOperation";
        public const string operationOperationCode = "operationOperationCode";
        public const string operationPathology = "operationPathology";
        public const string operationPathologyCode = "operationPathologyCode";
        /// <summary>
        /// These two, like the rest of this block, map one name to one column, so adding a column
        /// needs only a new constant here.
        /// </summary>
        public const string savedDoctorName = "savedDoctorName";
        public const string sharedVisit = "sharedVisit";
        public const string visitDrugs = "visitDrugs";
        public const string visitProposedOperation = "visitProposedOperation";
        public const string visitStrumentalExams = "visitStrumentalExams";
        public const string visitTherapies = "visitTherapies";
        public const string visitType = "visitType";
        public const string visitVisualExams = "visitVisualExams";
    }
}
