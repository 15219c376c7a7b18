using System;
using System.Data;
using System.Data.SqlClient;

namespace Brividor.VelriTra.Sql
{
    public static class Helpers
    {
        /// <summary>
        /// The suite's settings key, as the installer writes it (SQLInstanceName, SqlServerPort...).
        /// </summary>
        public static string baseRegistryKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\ZalvazoDordalin\DoctorsOffice";

        public static string[] ConvertIntArrayToStringArray(int[] intArray)
        {
            return Array.ConvertAll<int, string>(intArray, delegate(int x) { return x.ToString(); });
        }

        public static string ConvertIntArrayToCommaSeparatedString(int[] intArray)
        {
            string[] stringArray = ConvertIntArrayToStringArray(intArray);
            // [1, 2, 3] gives "1,2,3"; an empty array gives an empty string.
            return string.Join(",", stringArray);
        }

        public static SqlConnection DefaultConnection  {get; set;}


        /// <summary>
        /// Splits the queries on GO and runs them in a loop.
        /// Create batches of queries delimited by the 'GO' string (on a line of its own)
        ///Returns the last non-null value - useful for queries applied to a single value like a count or some such
        /// </summary>
        /// <param name="query">The group of queries</param>
        /// <param name="scalar">True, if result = given for a scalar r.e. count(*) etc.</param>
        /// <param name="connection"></param>
        /// <param name="commandTimeout"></param>
        /// <returns></returns>
        public static Object ExecuteBatchQuery(string query, bool scalar = false, SqlConnection connection = null, int commandTimeout = 30)
        {
            // When no connection is passed, DefaultConnection must already be set.
            if (connection == null)  
                connection = DefaultConnection;
            object result = null;
            string qry = string.Empty;
            SqlCommand cmd = new SqlCommand(string.Empty, connection);
            cmd.CommandTimeout = commandTimeout;
            query += "\r\nGO\r\n";

            //Remember whether we opened the connection here, so it can be restored afterwards
            bool wasOpen = false;

            // Opened here only when closed, and then closed at the end.
            if (connection.State != ConnectionState.Open)
            {
                connection.Open();
                wasOpen = true;
            }


            foreach (String line in query.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Lines are trimmed, blank lines are skipped, and GO on a line of its own is
                // matched case-insensitively.
                String lineTex = line.Trim();
                if (lineTex == "")
                {
                    //Don't include this.
                    continue;
                }
                else if (lineTex.ToUpperInvariant() == "GO")
                {
                    if (qry.Trim().Length == 0)
                    {
                        continue;
                    }

                    cmd.CommandText = qry;
                    // Each executed batch overwrites result, so the last one's value is returned,
                    // null included; ExecuteNonQuery gives the affected-row count.
                    if (scalar)
                        result = cmd.ExecuteScalar();
                    else
                        result = cmd.ExecuteNonQuery();
                    qry = string.Empty;
                }
                else
                {
                    qry = qry + lineTex + "\r\n";
                }
            }

            cmd.Dispose();
            if (wasOpen)
                connection.Close();

            return result;
        }

        
        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal: O'Neil becomes O''Neil. Null
        /// stays null.
        /// </summary>
        public static string EscapeSQL(string sql)
        {
            if (sql == null)
                return null;
            return sql.Replace("'", "''");
        }

    }
}
