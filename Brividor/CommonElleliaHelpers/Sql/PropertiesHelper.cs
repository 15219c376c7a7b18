using System;
using System.Data;
using System.Data.SqlClient;

namespace Brividor.CommonElleliaHelpers.Sql
{
    /// <summary>
    /// Static class providing method to access Database, Tables and Columns properties.
    /// The caller of these methods must take in account the necessity in some instances
    /// to pass also an opened connection as parameter.
    /// </summary>
    public static class PropertiesHelper
    {
        /// <summary>
        /// Return the value of a named property relative to a database
        /// </summary>
        /// <param name="propertyName">Name of the property to retrieve</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The property value</returns>
        /// <exception cref="Exception">If the property query cannot be completed.</exception>
        public static object GetDatabaseProperty(string propertyName, SqlConnection connection)
        {
            // Set only when this method opens the connection, so the finally block closes only a
            // connection it opened. A connection passed in already open stays open.
            bool bMustClose = false;

            // ExecuteScalar returns the first column of the first row. A SQL NULL comes back as
            // DBNull.Value, not as null.
            SqlCommand cmd = new SqlCommand("SELECT value AS DatabaseVersion FROM fn_listextendedproperty(@propertyName, NULL, NULL, NULL, NULL, NULL, NULL)", connection);
            // A parameter whose Value is null is not sent at all, so a null name is passed as
            // DBNull.Value to send SQL NULL.
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            try
            {
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }

                return cmd.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                // Only a failure that leaves the connection not open is rethrown, as a plain
                // Exception with the SqlException as inner exception.
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                // Any other SqlException gives null, which callers cannot tell apart from an
                // absent property.
                return null;
            }
            finally
            {
                // Runs on return and on throw alike.
                if (bMustClose)
                { connection.Close(); }
            }
        }

        /// <summary>
        /// Change the value of a database property
        /// </summary>
        /// <param name="propertyName">Name of the property to change</param>
        /// <param name="propertyValue">New value of the property</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>True if the operation is succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property update query cannot be completed</exception>
        public static bool SetDatabaseProperty(string propertyName, object propertyValue, SqlConnection connection)
        {
            // Assigned on one of two branches, add or update, picked by the existence check below.
            SqlCommand cmd;
            // The existence check runs before the try and may open and close the connection by
            // itself. It returns null on most SqlExceptions too, which leads to the add path.
            bool bMustClose = false;

            if (GetDatabaseProperty(propertyName, connection) == null)
            { cmd = new SqlCommand("EXEC sp_addextendedproperty @propertyName, @propertyValue", connection); }
            else
            { cmd = new SqlCommand("EXEC sp_updateextendedproperty @propertyName, @propertyValue", connection); }
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            // propertyValue must not be null. ToString runs outside the try, and the value is
            // always stored as its string form.
            cmd.Parameters.AddWithValue("@propertyValue", propertyValue.ToString());
            // The Exception thrown when no row is affected is not a SqlException, so the catch
            // does not take it and it reaches the caller. The finally block still closes the
            // connection.
            try
            {
                // Open the temporary connection if needed.
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }
                // Execute the query
                int result = cmd.ExecuteNonQuery();

                // If not result are valid, a exception is thrown.
                if (result == 0)
                { throw new Exception("Impossibile modificare la versione del database"); }
            }
            catch (SqlException ex)
            {
                // Any other SqlException gives false instead of throwing.
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                else
                { return false; }
            }
            finally
            {
                if (bMustClose)
                { connection.Close(); }
            }

            // Reached only when ExecuteNonQuery reported a nonzero row count.
            return true;
        }

        /// <summary>
        /// Return the version of a database. the version is stored also in database
        /// </summary>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The version of the database if succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property query cannot be completed.</exception>
        public static Version GetDatabaseVersion(SqlConnection connection)
        {
            // Only SqlException is caught here. A version string that is null or does not parse
            // throws out of new Version.
            try
            {
                string version = (string)GetDatabaseProperty("ElleliaDatabaseVersion", connection);
                return new Version(version);
            }
            catch (SqlException ex)
            {
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                return null;
            }
        }

        /// <summary>
        /// Set the version of a database. the version is stored also in database
        /// </summary>
        /// <param name="newVersion">The new version</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The new version of the database if succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property update query cannot be completed.</exception>
        public static bool SetDatabaseVersion(Version newVersion, SqlConnection connection)
        { return SetDatabaseProperty("ElleliaDatabaseVersion", newVersion.ToString(4), connection); }

        /// <summary>
        /// Return the value of a named property relative to a table
        /// </summary>
        /// <param name="propertyName">Name of the property to retrieve</param>
        /// <param name="table">Name of the table</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The property value, of null is a error occur</returns>
        /// <exception cref="Exception">If the property query cannot be completed.</exception>
        public static object GetTableProperty(string propertyName, string table, SqlConnection connection)
        {
            bool bMustClose = false;
            // Level0 is fixed to schema dbo, so tables in other schemas are not found. Zero
            // matching rows give null, and SetTableProperty takes null as absent.
            SqlCommand cmd = new SqlCommand("SELECT value FROM fn_listextendedproperty(NULL, 'schema', 'dbo', 'table', @table, NULL, NULL) WHERE name = @propertyName", connection);
            // Same names as in the SQL text. Null values are sent as DBNull.Value so the parameter
            // is not dropped.
            cmd.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            try
            {
                // Open the temporary connection if needed.
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }
                // Execute the query
                return cmd.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                return null;
            }
            finally
            {
                if (bMustClose)
                { connection.Close(); }
            }
        }

        /// <summary>
        /// Change the value of a table property
        /// </summary>
        /// <param name="propertyName">Name of the property to change</param>
        /// <param name="propertyValue">New value of the property</param>
        /// <param name="table">Name of the table</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>True if the operation is succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property update query cannot be completed.</exception>
        public static bool SetTableProperty(string propertyName, object propertyValue, string table, SqlConnection connection)
        {
            SqlCommand cmd;
            // The existence check opens and closes the connection itself if needed, before this
            // method opens it again in the try.
            bool bMustClose = false;

            // If there is a vlue to update or not
            if (GetTableProperty(propertyName, table, connection) == null)
            { cmd = new SqlCommand("EXEC sp_addextendedproperty  @name = @propertyName, @value = @propertyValue, @level0type = N'SCHEMA', @level0name = 'dbo', @level1type = N'TABLE', @level1name = @table", connection); }
            else
            { cmd = new SqlCommand("EXEC sp_updateextendedproperty @name = @propertyName, @value = @propertyValue, @level0type = N'SCHEMA', @level0name = 'dbo', @level1type = N'TABLE', @level1name = @table", connection); }
            // Both the add and update commands use the same parameter names, so one set of
            // parameters serves either branch.
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            // propertyValue must not be null. The value is always written as a string.
            cmd.Parameters.AddWithValue("@propertyValue", propertyValue.ToString());
            cmd.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
            try
            {
                // Open the temporary connection if needed.
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }
                // Execute the query
                int result = cmd.ExecuteNonQuery();

                // If not result are valid, a exception is thrown.
                if (result == 0)
                { throw new Exception("Impossibile modificare la versione del database"); }
            }
            catch (SqlException ex)
            {
                // The Exception for a zero row count is not a SqlException and reaches the caller.
                // This catch only maps SqlExceptions.
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                else
                { return false; }
            }
            finally
            {
                if (bMustClose)
                { connection.Close(); }
            }

            return true;
        }

        /// <summary>
        /// Return the version of a specified table. the version is stored also in database
        /// </summary>
        /// <param name="table">Name of the table</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The version of the database if succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property query cannot be completed.</exception>
        public static Version GetTableVersion(string table, SqlConnection connection)
        {
            Version result = null;

            // A missing or malformed version string makes new Version throw, and only SqlException
            // is caught.
            try
            {
                // Tables use the same property name as the database version.
                string version = (string)GetTableProperty("ElleliaDatabaseVersion", table, connection);
                result = new Version(version);
            }
            catch (SqlException ex)
            {
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                return null;
            }

            return result;
        }

        /// <summary>
        /// Set the version of a specified table. the version is stored also in database
        /// </summary>
        /// <param name="newVersion">The new version</param>
        /// <param name="table">Name of the table</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <returns>The new version of the database if succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property update query cannot be completed.</exception>
        public static bool SetTableVersion(Version newVersion, string table, SqlConnection connection)
        { return SetTableProperty("ElleliaDatabaseVersion", newVersion.ToString(4), table, connection); }

        /// <summary>
        /// Return the value of a named property relative to a column
        /// </summary>
        /// <param name="propertyName">Name of the property to retrieve</param>
        /// <param name="table">Name of the table</param>
        /// <param name="column">Name of the column</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <param name="isView">True if it is to access a view, false otherwise</param>
        /// <returns>The property value</returns>
        /// <exception cref="Exception">If the property query cannot be completed.</exception>
        public static object GetColumnProperty(string propertyName, string table, string column, SqlConnection connection, bool isView = false)
        {
            bool bMustClose = false;
            // Level1 type comes from @objectType, so one query serves tables and views. The column
            // is the level2 name.
            SqlCommand cmd = new SqlCommand("SELECT value FROM fn_listextendedproperty(NULL, 'schema', 'dbo', @objectType, @table, 'column', @column) WHERE name = @propertyName", connection);
            cmd.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@column", (object)column ?? DBNull.Value);
            // Must match the isView value the setter passes, or the check and the write target
            // different objects.
            cmd.Parameters.AddWithValue("@objectType", isView ? "view" : "table");
            try
            {
                // Open the temporary connection if needed.
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }
                // Execute the query
                return cmd.ExecuteScalar();
            }
            catch (SqlException ex)
            {
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                return null;
            }
            finally
            {
                if (bMustClose)
                { connection.Close(); }
            }
        }

        /// <summary>
        /// Change the value of a column property
        /// </summary>
        /// <param name="propertyName">Name of the property to change</param>
        /// <param name="propertyValue">New value of the property</param>
        /// <param name="table">Name of the table</param>
        /// <param name="column">Name of the column</param>
        /// <param name="connection">Valid opened connection to the target database</param>
        /// <param name="isView">True if it is to access a view, false otherwise</param>
        /// <returns>True if the operation is succesfull, exception is thrown otherwise</returns>
        /// <exception cref="Exception">If the property update query cannot be completed.</exception>
        public static bool SetColumnProperty(string propertyName, object propertyValue, string table, string column, SqlConnection connection, bool isView = false)
        {
            SqlCommand cmd;
            // isView is passed to the check too, so the existence test and the write look at the
            // same table or view.
            bool bMustClose = false;

            // If there is a vlue to update or not
            if (GetColumnProperty(propertyName, table, column, connection, isView) == null)
            { cmd = new SqlCommand("EXEC sp_addextendedproperty  @name = @propertyName, @value = @propertyValue, @level0type = N'SCHEMA', @level0name = 'dbo', @level1type = @objectType, @level1name = @table, @level2type = N'column', @level2name = @column", connection); }
            else
            { cmd = new SqlCommand("EXEC sp_updateextendedproperty @name = @propertyName, @value = @propertyValue, @level0type = N'SCHEMA', @level0name = 'dbo', @level1type = @objectType, @level1name = @table, @level2type = N'column', @level2name = @column", connection); }
            cmd.Parameters.AddWithValue("@propertyName", (object)propertyName ?? DBNull.Value);
            // propertyValue must not be null. It is converted to its string form before the try.
            cmd.Parameters.AddWithValue("@propertyValue", propertyValue.ToString());
            cmd.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@column", (object)column ?? DBNull.Value);
            // Same choice of level1 type as in GetColumnProperty, so the add and update paths
            // address the object that was checked.
            cmd.Parameters.AddWithValue("@objectType", isView ? "view" : "table");
            try
            {
                // Open the temporary connection if needed.
                if(connection.State != ConnectionState.Open)
                {
                    connection.Open();
                    bMustClose = true;
                }
                // Execute the query
                int result = cmd.ExecuteNonQuery();

                // If not result are valid, a exception is thrown.
                if (result == 0)
                { throw new Exception("Impossibile modificare la versione del database"); }
            }
            catch (SqlException ex)
            {
                // Other SqlExceptions give false. A zero row count throws a plain Exception past
                // this catch.
                if (ex.ErrorCode == -2146232060 && connection.State != ConnectionState.Open)
                { throw new Exception("Connessione al database non riuscita", ex); }
                else
                { return false; }
            }
            finally
            {
                if (bMustClose)
                { connection.Close(); }
            }

            return true;
        }
    }
}
