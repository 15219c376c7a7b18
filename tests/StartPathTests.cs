using System.Data.SqlClient;

namespace Brividor.Tests
{
    // The start path: logins on the SQL Server stand-in, the login form, the error log, the printer.
    public class StartPathTests
    {
        /// <summary>A SQL login with its database user, made as sa with the statements 035's DatabaseHelper
        /// (RenameUserInDB) sends for a new user.</summary>
        internal static void MakeLogin(string name, string password)
        {
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                foreach (string statement in new[]
                {
                    string.Format("IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = N'{0}') CREATE LOGIN [{0}] WITH PASSWORD=N'{1}', DEFAULT_DATABASE=[MedicalCabinet], DEFAULT_LANGUAGE=[us_english], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF", name, password),
                    string.Format("sp_password @new='{1}', @loginame='{0}'", name, password),
                    string.Format("IF NOT EXISTS (SELECT * FROM sys.database_principals WHERE name = N'{0}') CREATE USER [{0}] FOR LOGIN [{0}] WITH DEFAULT_SCHEMA=[dbo]", name),
                    string.Format("sp_change_users_login 'Auto_Fix', '{0}'", name),
                    string.Format("sp_addrolemember N'DoctorRole_1', N'{0}'", name),
                })
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
        }
    }
}
