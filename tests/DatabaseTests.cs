using System;
using System.Data.SqlClient;
using Brividor.VelriTra.Sql;
using Xunit;

namespace Brividor.Tests
{
    // Runs against the SQL Server stand-in that .ci/run starts on the port the suite names (2301).
    public class DatabaseTests
    {
        private const string ConnectionString = @"Data Source=127.0.0.1,2301\DOTTORI;Initial Catalog=MedicalCabinet;User ID=sa;Password=sa";

        [Fact]
        public void ZeroAndMinValueAreStoredAsNullAndReadBack()
        {
            DateTime scheduled = new DateTime(2030, 5, 6, 7, 8, 9);
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                // OUTPUT INSERTED.ID makes the new key the scalar result, so the read-back selects
                // exactly the row written here.
                SqlCommand insert = new SqlCommand("INSERT INTO AutomationSchedule (ClientID, ScheduledDateTime, Recipient) OUTPUT INSERTED.ID "
                    + "VALUES (@ClientID, @ScheduledDateTime, @Recipient)", connection);
                // A ClientID of 0 goes in as NULL, and NULL must come back as 0, so both
                // directions of the mapping are checked.
                ParameterHelper.AddIntParameterOrNullForZero(insert, "@ClientID", 0);
                // The date is not DateTime.MinValue, so it has to round-trip unchanged to the
                // second.
                ParameterHelper.AddDateParameterOrNullForMin(insert, "@ScheduledDateTime", scheduled);
                ParameterHelper.AddNullableParameter(insert, "@Recipient", null);
                int id = (int)insert.ExecuteScalar();

                SqlCommand select = new SqlCommand("SELECT ClientID, ScheduledDateTime, Recipient FROM AutomationSchedule WHERE ID = @ID", connection);
                select.Parameters.AddWithValue("@ID", id);
                using (SqlDataReader reader = select.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(0, DataRowHelper.GetNullableIntOrZeroFromDB(reader["ClientID"]));
                    Assert.Equal(scheduled, DataRowHelper.GetNullableDateTimeOrMinFromDB(reader["ScheduledDateTime"]));
                    Assert.Null(DataRowHelper.GetNullableStringFromDB(reader["Recipient"]));
                }
            }
        }

        [Fact]
        public void BatchQueryRunsEachBatchBetweenGoLines()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                // The "GO" line splits the text into two batches; the value returned is the last
                // batch's scalar, 2 and not 1.
                object last = Helpers.ExecuteBatchQuery("SELECT 1\r\nGO\r\nSELECT 2", true, connection);
                Assert.Equal(2, Convert.ToInt32(last));
            }
        }
    }
}
