using System;
using System.Data.SqlClient;

namespace Brividor.VelriTra.Sql
{
    /// <summary>
    /// Some helpers for the Sql Server database itself
    /// </summary>
    public static class DatabaseHelper
    {
        /// <summary>
        /// Get the name of the datafile used for the specified database.
        /// </summary>
        public static string GetDatabaseFile(SqlConnection connection)
        {
            //Get get files on db
            bool connOpen = false;
            SqlCommand comm1 = new SqlCommand("sp_helpfile", connection);
            try
            {
                // Opens only a closed connection and closes only what it opened here, so a
                // caller's open connection stays open.
                if (connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();
                    connOpen = true;
                }
                // ExecuteScalar returns the first column of the first row sp_helpfile produces, so
                // only the first file listed is reported.
                var fileName = comm1.ExecuteScalar();
                return (string)fileName;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comm1.Dispose();
                if (connOpen)
                    connection.Close();
            }
        }


        /// <summary>
        /// Return the last time this table was modified in the db. 
        /// </summary>
        public static DateTime GetTableModifiedDateTime(string databaseName, string tableName, SqlConnection connection)
        {
            // The database name is bracket-quoted with ] doubled so it cannot end the identifier;
            // null becomes empty. The table name goes in as a parameter.
            string q = string.Format("SELECT [{0}].sys.fn_GetLastDataModificationTime(@tableName)", 
                (databaseName ?? string.Empty).Replace("]", "]]"));

            bool connWasOpen = (connection.State == System.Data.ConnectionState.Open);
            SqlCommand comm = new SqlCommand(q, connection);
            comm.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
            try
            {
                if (!connWasOpen)
                    connection.Open();
                object scalar = comm.ExecuteScalar();
                // When no modification is recorded, the result is DateTime.MaxValue rather than an
                // exception.
                if (scalar == null || scalar == DBNull.Value)
                    return DateTime.MaxValue;
                return (DateTime)scalar;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                comm.Dispose();
                if (!connWasOpen)  //We want to leave it the same as when it was passed in.
                    connection.Close();
            }
        }

    }
}
