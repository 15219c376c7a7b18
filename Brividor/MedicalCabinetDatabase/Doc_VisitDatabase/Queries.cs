using System.Collections.Generic;

namespace Brividor.MedicalCabinetDatabase.Doc_VisitDatabase
{
    /// <summary>
    /// SQL of the doctor fee lines written by DatabaseHelpers.WriteDoctorFees. Values go in as
    /// parameters; DoctorsFees_FindApptsMatchingPrestationBetweenDates is formatted with the
    /// doctor index ({0}) that WriteDoctorFees receives. Each fee line is a DoctorFees row that
    /// refers to an appointment (ReferenceType 2), with the fee method's flag in feeType.
    /// </summary>
    internal static class Queries
    {
        internal enum SQL_Code
        {
            GenerateBillLine,
            DoctorsFees_FindApptsMatchingPrestationBetweenDates,
            AddBillLine_HV,
            AddBillLine_Monthly
        }

        internal static readonly Dictionary<SQL_Code, string> QueryListing = new Dictionary<SQL_Code, string>
        {
            // Removes the doctor's appointment fee lines of the period, so the lines are written anew.
            { SQL_Code.GenerateBillLine,
                "DELETE FROM DoctorFees WHERE DoctorIndex = @bill_id AND ReferenceType = 2 AND ReferenceID IN " +
                "(SELECT AppointmentID FROM Appointments WHERE DoctorIndex = @bill_id AND DateAndTime >= @min AND DateAndTime <= @max)" },

            // The doctor's appointments of the period with the fee settings of their prestations.
            { SQL_Code.DoctorsFees_FindApptsMatchingPrestationBetweenDates,
                "SELECT A.AppointmentID AS VisitID, A.DateAndTime AS VisitStart, A.DurationMinutes AS VisitInterval, " +
                "P.SupplementRate, P.SupplementSetRateDaily_Price, P.SupplementSetRateDaily_isMultipleRate, " +
                "P.FeeForServicePrice, P.SupplementIsAdditive, P.ReverseMode, P.Price0 " +
                "FROM Appointments A " +
                "INNER JOIN PrestationsInAppointments PinA ON PinA.AppointmentID = A.AppointmentID " +
                "INNER JOIN Prestations P ON P.PrestationID = PinA.PrestationID " +
                "WHERE A.DoctorIndex = {0} AND A.TimeType = 0 AND A.DateAndTime >= @min AND A.DateAndTime < @max " +
                "ORDER BY A.DateAndTime" },

            { SQL_Code.AddBillLine_HV,
                "INSERT INTO DoctorFees (DoctorIndex, Amount, ExtraValue, ReferenceID, ReferenceType, feeType) " +
                "VALUES (@bill_id, @cost, @additionalrate, @visitid2bill, 2, @flag)" },

            // Used by the monthly, per-service and by-act methods; only the parameters all three pass are read.
            { SQL_Code.AddBillLine_Monthly,
                "INSERT INTO DoctorFees (DoctorIndex, Amount, ReferenceID, ReferenceType, feeType) " +
                "VALUES (@bill_id, @cost, @visitid2bill, 2, @flag)" }
        };
    }
}
