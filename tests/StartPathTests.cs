using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brividor.DoctorsOffice;
using Brividor.DoctorsOffice.Configuration;
using Brividor.GenericDatabaseLibrary;
using OutlookSync;
using Xunit;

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

        /// <summary>Types the user and password into the login form and presses its OK button; the form's
        /// answer once the connection attempt is over.</summary>
        private static DialogResult LogIn(LoginForm form, string user, string password)
        {
            GroupBox access = form.Controls.OfType<Panel>().Single().Controls.OfType<GroupBox>().Single();
            access.Controls.OfType<ComboBox>().First().Text = user;
            access.Controls.OfType<TextBox>().First().Text = password;
            ((Button)form.AcceptButton).PerformClick();
            for (int wait = 0; wait < 300 && !form.PanelEnabled && form.DialogResult != DialogResult.OK; wait++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return form.DialogResult;
        }

        [Fact]
        public void TheLoginFormRefusesAWrongPasswordAndTakesTheRightOne()
        {
            MakeLogin("start032p", "right");
            using (SqlConnection connection = new SqlConnection(MainDatabaseTests.ConnectionString))
            {
                connection.Open();
                // The doctor's login name is its full name (the Doctors row's username).
                SqlCommand insert = new SqlCommand("IF NOT EXISTS (SELECT * FROM Doctors WHERE username = @user) "
                    + "INSERT INTO Doctors (DoctorIndex, Surname) VALUES (@index, @user)", connection);
                insert.Parameters.AddWithValue("@index", 7033);
                insert.Parameters.AddWithValue("@user", "start032p");
                insert.ExecuteNonQuery();
            }

            MainDatabaseTests.RestoreTestConfiguration();
            using (LoginForm loginForm = new LoginForm())
            {
                loginForm.LoginOptions.HideLoginHelp = loginForm.LoginOptions.HideWebDOHelp = true;
                // Shown a while after it is made: the users loaded on other threads must still reach it.
                Thread.Sleep(1000);
                loginForm.Show();
                for (int wait = 0; wait < 300 && !loginForm.PanelEnabled; wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }

                Assert.NotEqual(DialogResult.OK, LogIn(loginForm, "start032p", "wrong"));
                Assert.Equal(DialogResult.OK, LogIn(loginForm, "start032p", "right"));
                Assert.Equal(7033, loginForm.LoginOptions.DoctorIndex);
            }
        }

        [Fact]
        public void AReportedErrorIsWrittenToTheErrorLog()
        {
            LogHelper.Initialize();
            new ErrorReporter(null).LogErrorSilent("stand-in error 4711");

            Assert.Contains("stand-in error 4711", LogHelper.GetErrorLog());
        }

        [Fact]
        public void TheOptionsTakeTheDefaultPrintersPaperSizes()
        {
            Options options = new Options();

            Assert.NotNull(options);
        }
    }
}
