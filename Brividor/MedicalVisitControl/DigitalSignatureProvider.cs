using System;
using System.Data.SqlClient;

using Brividor.GenericDatabaseLibrary;

namespace Brividor.MedicalVisitControl
{
    /// <summary>
    /// Generates the digital signatures a doctor inserts into a document of one program section;
    /// each signature is recorded in the database with the doctor, the section, the record it
    /// signs and the time, so that the Guid shown in the document can be looked up.
    /// </summary>
    public static class DigitalSignatureProvider
    {
        /// <summary>
        /// The program sections a signature can belong to; NotSigned means nothing can be signed.
        /// </summary>
        public enum ProgramSection
        {
            NotSigned,
            VisitNotes,
            ThePatientLetter,
            TheRecipe,
            ManageBilling,
            ThePolls,
            ThePrestations,
        }

        private static IMainDatabase database;

        /// <summary>
        /// Sets the database the signatures are recorded in; call it before any signature is
        /// generated.
        /// </summary>
        public static void Initialize(IMainDatabase mainDatabase)
        {
            database = mainDatabase;
        }

        /// <summary>
        /// Creates a new signature for the doctor, section and record and stores it. Throws when
        /// the record cannot be stored.
        /// </summary>
        public static Guid GenerateDigitalSignature(int doctorIndex, ProgramSection section, int recordID)
        {
            Guid signature = Guid.NewGuid();
            using (SqlConnection connection = database.CreateNewConnection())
            {
                connection.Open();
                SqlCommand command = database.NewSqlCommand(
                    "INSERT INTO [DigitalSignatures] (Signature, DoctorIndex, Section, RecordID, SignatureDate) VALUES (@Signature, @DoctorIndex, @Section, @RecordID, @SignatureDate)",
                    connection);
                command.Parameters.AddWithValue("@Signature", signature.ToString());
                command.Parameters.AddWithValue("@DoctorIndex", doctorIndex);
                command.Parameters.AddWithValue("@Section", (int)section);
                command.Parameters.AddWithValue("@RecordID", recordID);
                command.Parameters.AddWithValue("@SignatureDate", DateTime.Now);
                command.ExecuteNonQuery();
                command.Dispose();
            }
            return signature;
        }
    }
}
