using System;
using System.Data.SqlClient;

namespace Brividor.MedicalCabinetDatabase {
    public static class BackupHelper {
        /// <summary>
        /// Backs the main database up to the given file through the given (administrator)
        /// connection. Returns false, after logging the error, when the backup fails.
        /// </summary>
        public static bool BackupDatabase(MainDatabase mainDatabase, SqlConnection connection, string backupFile) {
            bool wasClosed = connection.State == System.Data.ConnectionState.Closed;
            try {
                if(wasClosed) {
                    connection.Open();
                }
                SqlCommand command = new SqlCommand("BACKUP DATABASE @databaseName TO DISK = @backupFile", connection);
                command.Parameters.AddWithValue("@databaseName", mainDatabase.DatabaseName);
                command.Parameters.AddWithValue("@backupFile", backupFile);
                // A backup of a large database can take longer than the default timeout.
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
                return true;
            } catch(Exception exc) {
                LogHelper.LogMe(LogHelper.FormatTextualException(exc));
                return false;
            } finally {
                if(wasClosed) {
                    connection.Close();
                }
            }
        }
    }
}
