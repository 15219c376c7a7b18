/*
 * Turns the visits of a billing period into bill lines. WriteDoctorFees first runs a bill-line
 * generation query on the local connection, then hands off to one of four generators chosen by
 * DoctorFeeMethod. Each generator reads the visits matching the bill from the local connection and
 * prices every row: hourly by duration, monthly as a flat rate, or fee-for-service and fee-by-act
 * from a set daily price or a service price. Hourly, monthly and fee-for-service pricing can then
 * be raised on non-working days. One line per visit is inserted through the global connection, and
 * each method sends its own flag value: 2, 3, 1 or 0.
 */
#region Includes

using System;
using System.Data.SqlClient;

using Brividor.GenericDatabaseLibrary;
using static Brividor.GenericDatabaseLibrary.Doctor;
using Brividor.ClientClassLibrary;
using Brividor.MedicalCabinetDatabase.Doc_VisitDatabase;
using Brividor.ClientClassLibrary;
using Brividor.Prestations;

#endregion


namespace Brividor.MedicalCabinetDatabase
{
    /// <summary>
    /// The class keeps no state; every method works only through the connections and arguments
    /// passed in, so both connections must already be open when WriteDoctorFees is called.
    /// </summary>
    public static class DatabaseHelpers
    {


        #region Bill generation


        /// <summary>
        /// Generate the bill lines.
        /// </summary>
        internal static void WriteDoctorFees(SqlConnection conn_local, SqlConnection conn_global, int Bill_Id_ID, DateTime startDateTime, DateTime endDateTime, DoctorFeeMethod method, int RateHour, bool AddSupplementsInHVCharges, int HolyDaysSupplement)
        {

            // The generation query gets the exact start and end timestamps, while the per-method
            // queries below widen the range to whole days.
            SqlCommand command1 = new SqlCommand(Queries.QueryListing[Queries.SQL_Code.GenerateBillLine], conn_local);
            command1.Parameters.AddWithValue("@min", startDateTime);
            command1.Parameters.AddWithValue("@max", endDateTime);
            command1.Parameters.AddWithValue("@bill_id", Bill_Id_ID);

            // A timeout of zero makes the command wait without limit, so a long generation over a
            // large period is not cut off.
            command1.CommandTimeout = 0;
            int rowsAffected = command1.ExecuteNonQuery();
            command1.Dispose();

            // A method value with no case here leaves the bill with only what the generation query
            // above produced.
            switch (method)
            {
                case DoctorFeeMethod.HourlyRate:
                    Generate_BillLine_Hourly(conn_local, conn_global, Bill_Id_ID, startDateTime, endDateTime, RateHour, AddSupplementsInHVCharges, HolyDaysSupplement);
                    break;
                case DoctorFeeMethod.FeeForService:
                    Generate_BillLine_FFS(conn_local, conn_global, Bill_Id_ID, startDateTime, endDateTime, HolyDaysSupplement, AddSupplementsInHVCharges);
                    break;
                case DoctorFeeMethod.FeeByAct:
                    Generate_BillLine_FBA(conn_local, conn_global, Bill_Id_ID, startDateTime, endDateTime, AddSupplementsInHVCharges);
                    break;
                case DoctorFeeMethod.MonthlyRate:
                    Generate_BillLine_MonthlyRate(conn_local, conn_global, Bill_Id_ID, startDateTime, endDateTime, RateHour, HolyDaysSupplement);
                    break;
            }
        }




        /// <summary>
        /// Prices each visit by its length times a per-unit cost derived from an hourly rate.
        /// </summary>
        static void Generate_BillLine_Hourly(SqlConnection conn_local, SqlConnection conn_global, int Bill_Id_ID, DateTime startDateTime, DateTime endDateTime, int RateHour, bool AddSupplementsInHVCharges, int HolyDaysSupplement)

        {
            // Dividing by 60.0 keeps the fraction: a RateHour of 90 gives 1.5 per unit of
            // VisitInterval, where integer division would give 1.
            double Cost = (RateHour / 60.0);

            // Bill_Id_ID is formatted into the query text through string.Format, so the stored
            // query needs a {0} placeholder and any literal braces in it must be doubled.
            SqlCommand command_global = new SqlCommand(string.Format(Queries.QueryListing[Queries.SQL_Code.DoctorsFees_FindApptsMatchingPrestationBetweenDates], Bill_Id_ID), conn_local);
            command_global.Parameters.AddWithValue("@min", startDateTime.Date);
            command_global.Parameters.AddWithValue("@max", endDateTime.Date.AddDays(1));

            command_global.CommandTimeout = 0;

            // The reader stays open on conn_local for the whole loop, while each insert inside it
            // runs on conn_global.
            SqlDataReader reader_global = command_global.ExecuteReader();


            while (reader_global.Read())
            {

                DateTime visitdate = (DateTime)reader_global["VisitStart"];

                int VisitID = (int)reader_global["VisitID"];
                // The unboxing cast needs VisitInterval to come back as a smallint; a NULL or
                // another type throws. Example: VisitInterval 45 at a cost of 1.5 gives 67.5.
                double price1 = ((short)reader_global["VisitInterval"]) * Cost;

                // Holy Days
                if (HolyDaysSupplement > 0)
                {
                    if (Helpers.IsNonWorkingDay(visitdate))
                    {
                        // The percentage goes through float arithmetic: 20 gives 1.2f, roughly
                        // 1.2000000477, so 67.5 becomes about 81.0000032 before the rounding below
                        // trims it to 81.0.
                        price1 *= 1 + (HolyDaysSupplement / 100.0f);
                    }
                }

                // Round to closest 10th (rounding issues in the amounts in the bills)
                price1 = Math.Round(price1, 1);

                int SupplementRate = 0;
                if (AddSupplementsInHVCharges)
                {
                    // The DBNull test comes first so the double cast is reached only for a real
                    // value; any positive supplement rate sends the fixed value 22, whatever its
                    // size.
                    if (reader_global["SupplementRate"] != DBNull.Value && ((double)reader_global["SupplementRate"] > 0))
                    {
                        SupplementRate = 22;
                    }
                }
                // Each visit gets its own insert command, created and disposed inside the loop.
                SqlCommand command = new SqlCommand(Queries.QueryListing[Queries.SQL_Code.AddBillLine_HV], conn_global);
                SqlParameter param0 = command.Parameters.AddWithValue("@bill_id", Bill_Id_ID);
                SqlParameter param1 = command.Parameters.AddWithValue("@cost", price1);
                SqlParameter param2 = command.Parameters.AddWithValue("@additionalrate", SupplementRate);
                SqlParameter param3 = command.Parameters.AddWithValue("@visitid2bill", VisitID);
                SqlParameter param4 = command.Parameters.AddWithValue("@flag", 2);

                int res = command.ExecuteNonQuery();
                command.Dispose();
            }

            // Closing the reader frees conn_local for the caller's next command.
            reader_global.Close();


        }





        /// <summary>
        /// Bills a flat amount per visit, using the same visit query as the other generators.
        /// </summary>
        static void Generate_BillLine_MonthlyRate(SqlConnection conn_local, SqlConnection conn_global, int Bill_Id_ID, DateTime startDateTime, DateTime endDateTime, int RateHour, int HolyDaysSupplement)
        {




            SqlCommand commandMV = new SqlCommand(string.Format(Queries.QueryListing[Queries.SQL_Code.DoctorsFees_FindApptsMatchingPrestationBetweenDates], Bill_Id_ID), conn_local);
            commandMV.Parameters.AddWithValue("@min", startDateTime.Date);
            commandMV.Parameters.AddWithValue("@max", endDateTime.Date.AddDays(1));
            commandMV.CommandTimeout = 0;
            SqlDataReader readerMV = commandMV.ExecuteReader();

            while (readerMV.Read())
            {
                DateTime visitdate = (DateTime)readerMV["VisitStart"];
                int id = (int)readerMV["VisitID"];
                short duration = (short)readerMV["VisitInterval"];
                // The full RateHour is charged per visit, whatever VisitInterval holds: 3000 with
                // a supplement of 10 on a non-working day becomes about 3300.00007, rounded to
                // 3300.0.
                double price1 = RateHour;
                if (HolyDaysSupplement > 0)
                {
                    if (Helpers.IsNonWorkingDay(visitdate))
                    {
                        price1 *= 1 + (HolyDaysSupplement / 100.0f);
                    }
                }

                // Round to closest 10th (rounding issues in the amounts in the bills)
                price1 = Math.Round(price1, 1);

                // Monthly lines send no @additionalrate, @setRateMonthly or
                // @withAdditionalSupplement, and carry flag 3.
                SqlCommand command = new SqlCommand(Queries.QueryListing[Queries.SQL_Code.AddBillLine_Monthly], conn_global);
                SqlParameter param0 = command.Parameters.AddWithValue("@bill_id", Bill_Id_ID);
                SqlParameter param1 = command.Parameters.AddWithValue("@cost", price1);
                SqlParameter param3 = command.Parameters.AddWithValue("@visitid2bill", id);
                SqlParameter param7 = command.Parameters.AddWithValue("@flag", 3);

                int res = command.ExecuteNonQuery();
                command.Dispose();

            }
            readerMV.Close();
        }


        /// <summary>
        /// Prices each visit from a set daily price when one is present, else from the
        /// fee-for-service price.
        /// </summary>
        static void Generate_BillLine_FFS(SqlConnection conn_local, SqlConnection conn_global, int Bill_Id_ID, DateTime startDateTime, DateTime endDateTime, int HolyDaysSupplement, bool AddSupplementsInHVCharges)
        {
            SqlCommand commandMV = new SqlCommand(string.Format(Queries.QueryListing[Queries.SQL_Code.DoctorsFees_FindApptsMatchingPrestationBetweenDates], Bill_Id_ID), conn_local);
            commandMV.Parameters.AddWithValue("@min", startDateTime.Date);
            commandMV.Parameters.AddWithValue("@max", endDateTime.Date.AddDays(1));
            commandMV.CommandTimeout = 0;

            SqlDataReader readerMV = commandMV.ExecuteReader();

            while (readerMV.Read())
            {
                DateTime visitdate = (DateTime)readerMV["VisitStart"];
                int id = (int)readerMV["VisitID"];
                double price1;
                bool AdditionalRate;
                object SetPrice = readerMV["SupplementSetRateDaily_Price"];

                // SetPrice is converted to double for the zero test, so a set price of 0 falls
                // back to FeeForServicePrice just as NULL does.
                if (SetPrice != DBNull.Value && Convert.ToDouble(SetPrice) != 0 && readerMV["SupplementSetRateDaily_Price"] != DBNull.Value)
                {
                    price1 = Convert.ToDouble(readerMV["SupplementSetRateDaily_Price"]);
                    // Which supplement flag is read depends on the branch: isMultipleRate with a
                    // set price, SupplementIsAdditive otherwise; both must come back as int
                    // columns or the cast throws.
                    AdditionalRate = ((int)readerMV["SupplementSetRateDaily_isMultipleRate"]) != 0;
                }
                else
                {
                    // FeeForServicePrice must be a non-null float column here, since the unboxing
                    // cast throws otherwise.
                    price1 = (double)readerMV["FeeForServicePrice"];
                    AdditionalRate = ((int)readerMV["SupplementIsAdditive"]) != 0;
                }

                if (HolyDaysSupplement > 0)
                {
                    if (Helpers.IsNonWorkingDay(visitdate))
                    {
                        price1 *= 1 + (HolyDaysSupplement / 100.0f);
                    }
                }

                // Round to closest 10th (rounding issues in the amounts in the bills)
                price1 = Math.Round(price1, 1);


                // A DBNull supplement rate leaves the flag false instead of failing the cast, as in
                // Generate_BillLine_Hourly.
                bool AddSuppRate_HV_VM = (AddSupplementsInHVCharges && readerMV["SupplementRate"] != DBNull.Value && ((double)readerMV["SupplementRate"]) > 0);

                SqlCommand command = new SqlCommand(Queries.QueryListing[Queries.SQL_Code.AddBillLine_Monthly], conn_global);
                SqlParameter param0 = command.Parameters.AddWithValue("@bill_id", Bill_Id_ID);
                SqlParameter param1 = command.Parameters.AddWithValue("@cost", price1);
                // 22 is sent only when the caller asked for supplements and the row has a positive
                // supplement rate; otherwise 0.
                SqlParameter param2 = command.Parameters.AddWithValue("@additionalrate", AddSuppRate_HV_VM ? 22 : 0);
                SqlParameter param3 = command.Parameters.AddWithValue("@visitid2bill", id);
                SqlParameter param7 = command.Parameters.AddWithValue("@flag", 1);
                // SetPrice is passed as read, so a NULL set price goes to the database as NULL and
                // a zero one as 0, even though price1 then came from the service price.
                SqlParameter param5 = command.Parameters.AddWithValue("@setRateMonthly", SetPrice);
                SqlParameter param6 = command.Parameters.AddWithValue("@withAdditionalSupplement", (AdditionalRate ? 1 : 0));

                int res = command.ExecuteNonQuery();
                command.Dispose();
            }

            readerMV.Close();
        }



        /// <summary>
        /// Prices each visit like the fee-for-service path, but may negate the amount or drop the
        /// line depending on ReverseMode.
        /// </summary>
        static void Generate_BillLine_FBA(SqlConnection conn_local, SqlConnection conn_global, int Bill_Id_ID, DateTime startDateTime, DateTime endDateTime, bool AddSupplementsInHVCharges)
        {

            SqlCommand commandMV = new SqlCommand(string.Format(Queries.QueryListing[Queries.SQL_Code.DoctorsFees_FindApptsMatchingPrestationBetweenDates], Bill_Id_ID), conn_local);
            commandMV.Parameters.AddWithValue("@min", startDateTime.Date);
            // As in the other three methods, the upper bound is the day after the end date, so
            // the whole final day is included.
            commandMV.Parameters.AddWithValue("@max", endDateTime.Date.AddDays(1));
            commandMV.CommandTimeout = 0;

            SqlDataReader readerMV = commandMV.ExecuteReader();

            while (readerMV.Read())
            {
                DateTime visitdate = (DateTime)readerMV["VisitStart"];
                int id = (int)readerMV["VisitID"];
                double price1;
                bool AdditiveSupplement;
                object SetPrice = readerMV["SupplementSetRateDaily_Price"];

                // A set daily rate takes precedence over the fee-for-service price only when it is
                // non-null and non-zero.
                if (SetPrice != DBNull.Value && Convert.ToDouble(SetPrice) != 0 && readerMV["SupplementSetRateDaily_Price"] != DBNull.Value)
                {
                    // The column is converted to double both in the test above and here, whatever
                    // numeric type it has.
                    price1 = Convert.ToDouble(readerMV["SupplementSetRateDaily_Price"]);
                    AdditiveSupplement = ((int)readerMV["SupplementSetRateDaily_isMultipleRate"]) != 0;
                }
                else
                {
                    price1 = (double)readerMV["FeeForServicePrice"];
                    AdditiveSupplement = ((int)readerMV["SupplementIsAdditive"]) != 0;
                }

                // This generator applies no non-working-day supplement, and it takes no
                // HolyDaysSupplement parameter.
                bool AdditionalRate = (AddSupplementsInHVCharges && readerMV["SupplementRate"] != DBNull.Value && ((double)readerMV["SupplementRate"]) > 0);

                // ReverseMode decides the sign: 1 always negates, and 0 negates only when Price0
                // is negative, so a price of 50 with a Price0 of -50 becomes -50.
                int RM = (int)readerMV["ReverseMode"];
                if (RM == 1)
                {
                    price1 *= -1;
                }
                else if (RM == 0)
                {
                    if ((double)readerMV["Price0"] < 0)
                    {
                        price1 *= -1;
                    }
                }
                else
                {
                    // Any ReverseMode other than 0 or 1 skips the visit, so no bill line is
                    // written for it.
                    continue;
                }

                SqlCommand command = new SqlCommand(Queries.QueryListing[Queries.SQL_Code.AddBillLine_Monthly], conn_global);

                SqlParameter param0 = command.Parameters.AddWithValue("@bill_id", Bill_Id_ID);
                SqlParameter param1 = command.Parameters.AddWithValue("@cost", price1);
                SqlParameter param2 = command.Parameters.AddWithValue("@additionalrate", (AdditionalRate ? 22 : 0));
                SqlParameter param3 = command.Parameters.AddWithValue("@visitid2bill", id);
                // Flag 0 sets these lines apart from the fee-for-service lines, which go through
                // the same insert query with flag 1.
                SqlParameter param7 = command.Parameters.AddWithValue("@flag", 0);

                SqlParameter param5 = command.Parameters.AddWithValue("@setRateMonthly", SetPrice);
                SqlParameter param6 = command.Parameters.AddWithValue("@withAdditionalSupplement", (AdditiveSupplement ? 1 : 0));

                int res = command.ExecuteNonQuery();
                command.Dispose();
            }
            // Rows skipped by continue still reach this close, since it runs only after the loop
            // ends.
            readerMV.Close();
        }


        #endregion


    }











}
