// The server's part of the SQL Server stand-in: its logins and the administrative statements the
// suite sends, doing their work on what the stand-in holds.
// - Logins (server principals) and the list of databases (sysdatabases) live in the master file
//   beside the data file (DATA.master), attached to every connection as "master". `sa` gets its
//   password from the --sa-password setting when the master file is made; the others are made and
//   changed by CREATE/ALTER/DROP LOGIN, sp_password, sp_grantlogin, sp_change_users_login.
//   A login is refused as on SQL Server: unknown, disabled or wrong password 18456, no user in the
//   database asked for 4060, Windows authentication 18452.
// - Users and roles (database principals, role members) live in the database itself, so a backup
//   carries them: CREATE/DROP USER, CREATE ROLE, sp_addrolemember; sys.server_principals and
//   sys.database_principals read them.
// - BACKUP DATABASE ... TO DISK writes a copy of the data file; RESTORE DATABASE ... FROM DISK reads
//   one back (into MedicalCabinet, or as another database kept beside the data file, which
//   [Name].[dbo].[Table] names reach); DROP DATABASE, ALTER DATABASE ... SET READ_ONLY/READ_WRITE/
//   TRUSTWORTHY, sp_detach_db, sp_attach_db (a data file made by the stand-in), sp_changedbowner,
//   CREATE DATABASE ... ON (FILENAME = '...') (a new empty data file there, attached as sp_attach_db does);
//   ALTER TABLE ... DISABLE/ENABLE TRIGGER on the triggers the schema holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed partial class Database
    {
        public const string MainName = "MedicalCabinet";
        public const string ServerPrincipals = "standin_server_principals";
        public const string DatabasePrincipals = "standin_database_principals";
        private const string RoleMembers = "standin_role_members";
        private const string DisabledTriggers = "standin_disabled_triggers";
        private const string DatabasePermissions = "standin_database_permissions";

        private readonly string masterFile;
        private volatile bool readOnly;

        /// <summary>Grows when MedicalCabinet is attached from another file: sessions then open that one.</summary>
        public int Generation;

        /// <summary>The login of the session on this thread (one session per thread).</summary>
        [ThreadStatic]
        public static string CurrentLogin;

        /// <summary>The master file (logins with sa, the databases) and the users and roles of the data file.</summary>
        public void CreateServerStore(string saPassword, string dataFile)
        {
            using SqliteConnection c = Open();
            Query(c, "CREATE TABLE IF NOT EXISTS master." + ServerPrincipals + " (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT NOT NULL, "
                + "type_desc TEXT NOT NULL, password_hash TEXT, is_disabled INTEGER NOT NULL DEFAULT 0, default_database_name TEXT)");
            Query(c, "CREATE TABLE IF NOT EXISTS master.sysdatabases (name TEXT COLLATE NOCASE PRIMARY KEY, filename TEXT NOT NULL, "
                + "owner TEXT, is_read_only INTEGER NOT NULL DEFAULT 0, is_trustworthy_on INTEGER NOT NULL DEFAULT 0)");
            Query(c, "INSERT OR IGNORE INTO master." + ServerPrincipals + " (name, type, type_desc, password_hash, default_database_name) "
                + "VALUES ('sa', 'S', 'SQL_LOGIN', @p, 'master')", "@p", Hash(saPassword));
            Query(c, "INSERT OR IGNORE INTO master.sysdatabases (name, filename, owner) VALUES (@n, @f, 'sa')", "@n", MainName, "@f", dataFile);
            Query(c, "UPDATE master.sysdatabases SET filename = @f WHERE name = @n", "@n", MainName, "@f", dataFile);
            CreatePrincipalStore(c);
            Result ro = Query(c, "SELECT is_read_only FROM master.sysdatabases WHERE name = @n", "@n", MainName);
            readOnly = Values.ToBool(ro.Rows[0][0]);
        }

        private void CreatePrincipalStore(SqliteConnection c)
        {
            Query(c, "CREATE TABLE IF NOT EXISTS " + DatabasePrincipals + " (name TEXT COLLATE NOCASE PRIMARY KEY, type TEXT NOT NULL, "
                + "type_desc TEXT NOT NULL, login_name TEXT COLLATE NOCASE, default_schema_name TEXT)");
            Query(c, "CREATE TABLE IF NOT EXISTS " + RoleMembers + " (role_name TEXT COLLATE NOCASE NOT NULL, member_name TEXT COLLATE NOCASE NOT NULL, "
                + "PRIMARY KEY (role_name, member_name))");
            Query(c, "CREATE TABLE IF NOT EXISTS " + DisabledTriggers + " (name TEXT COLLATE NOCASE PRIMARY KEY, tbl_name TEXT COLLATE NOCASE NOT NULL, sql TEXT NOT NULL)");
            Query(c, "CREATE TABLE IF NOT EXISTS " + DatabasePermissions + " (permission_name TEXT COLLATE NOCASE NOT NULL, object_name TEXT COLLATE NOCASE NOT NULL, "
                + "grantee_name TEXT COLLATE NOCASE NOT NULL, PRIMARY KEY (permission_name, object_name, grantee_name))");
            Query(c, "INSERT OR IGNORE INTO " + DatabasePrincipals + " (name, type, type_desc, login_name, default_schema_name) VALUES ('dbo', 'S', 'SQL_USER', 'sa', 'dbo')");
        }

        /// <summary>Checks a login as SQL Server does; null when it may go on, else the error text and number.</summary>
        public string CheckLogin(SqliteConnection c, string user, string password, string database, bool integrated, out int number, out string opened)
        {
            opened = null;
            number = 18456;
            // Every Windows-authentication login is refused with 18452 in this stub, unlike SQL
            // Server, which accepts an integrated login that maps to a Windows account it knows.
            if (integrated)
            {
                number = 18452;
                return "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.";
            }
            Result login = Query(c, "SELECT password_hash, is_disabled, default_database_name FROM master." + ServerPrincipals + " WHERE name = @n AND type = 'S'", "@n", user);
            if (login.Rows.Count == 0 || Values.ToBool(login.Rows[0][1]) || !string.Equals(Convert.ToString(login.Rows[0][0]), Hash(password), StringComparison.Ordinal))
                return "Login failed for user '" + user + "'.";
            opened = string.IsNullOrEmpty(database) ? Convert.ToString(login.Rows[0][2] ?? "master") : database;
            if (opened.Equals("master", StringComparison.OrdinalIgnoreCase))
                return null;
            Result db = Query(c, "SELECT owner FROM master.sysdatabases WHERE name = @n", "@n", opened);
            // Only the login named sa passes the owner and user checks as a server administrator
            // here; on SQL Server any member of the sysadmin role does.
            bool admitted = db.Rows.Count > 0 && (IsSa(user) || string.Equals(Convert.ToString(db.Rows[0][0]), user, StringComparison.OrdinalIgnoreCase));
            if (db.Rows.Count > 0 && !admitted && opened.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                admitted = Query(c, "SELECT 1 FROM " + DatabasePrincipals + " WHERE login_name = @n AND type = 'S'", "@n", user).Rows.Count > 0;
            if (admitted)
                return null;
            number = 4060;
            return "Cannot open database \"" + opened + "\" requested by the login. The login failed.";
        }

        private static bool IsSa(string login)
        {
            return string.Equals(login, "sa", StringComparison.OrdinalIgnoreCase);
        }

        private static string Hash(string password)
        {
            // Passwords are kept as an unsalted SHA-256 of their UTF-16 text in this stub, where
            // SQL Server stores a salted hash.
            return Convert.ToHexString(SHA256.HashData(Encoding.Unicode.GetBytes(password ?? "")));
        }

        private Result Query(SqliteConnection c, string sql, params object[] nameValues)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                p[(string)nameValues[i]] = nameValues[i + 1];
            Result r = new Result();
            Run(c, sql, p, r);
            return r;
        }

        private const string NamePattern = @"(\[(?:[^\]]|\]\])+\]|'(?:[^']|'')*'|[\w\\]+)";
        private const string ValuePattern = @"(N?'(?:[^']|'')*'|@\w+)";
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex CreateLogin = new Regex(@"^CREATE\s+LOGIN\s+" + NamePattern + @"\s+WITH\s+PASSWORD\s*=\s*" + ValuePattern + @"(.*)$", Options);
        private static readonly Regex AlterLogin = new Regex(@"^ALTER\s+LOGIN\s+" + NamePattern + @"\s+(ENABLE|DISABLE|WITH\s+PASSWORD\s*=\s*" + ValuePattern + @".*)\s*$", Options);
        private static readonly Regex DropLogin = new Regex(@"^DROP\s+LOGIN\s+" + NamePattern + @"\s*$", Options);
        private static readonly Regex CreateUser = new Regex(@"^CREATE\s+USER\s+" + NamePattern + @"\s+(?:FOR|FROM)\s+LOGIN\s+" + NamePattern + @"(?:\s+WITH\s+DEFAULT_SCHEMA\s*=\s*" + NamePattern + @")?\s*$", Options);
        private static readonly Regex DropUser = new Regex(@"^DROP\s+USER\s+" + NamePattern + @"\s*$", Options);
        private static readonly Regex CreateRole = new Regex(@"^CREATE\s+ROLE\s+" + NamePattern + @"(?:\s+AUTHORIZATION\s+" + NamePattern + @")?\s*$", Options);
        private static readonly Regex Procedure = new Regex(@"^(?:EXEC(?:UTE)?\s+)?(?:sys\.|master\.dbo\.|dbo\.)?(sp_password|sp_grantlogin|sp_addrolemember|sp_change_users_login|sp_changedbowner|sp_detach_db|sp_attach_db)\b(.*)$", Options);
        private static readonly Regex Backup = new Regex(@"^BACKUP\s+DATABASE\s+" + NamePattern + @"\s+TO\s+DISK\s*=\s*" + ValuePattern + @"(\s+WITH\b.*)?$", Options);
        private static readonly Regex Restore = new Regex(@"^RESTORE\s+DATABASE\s+" + NamePattern + @"\s+FROM\s+DISK\s*=\s*" + ValuePattern + @"(\s+WITH\b.*)?$", Options);
        private static readonly Regex CreateDatabase = new Regex(@"^CREATE\s+DATABASE\s+" + NamePattern + @"\s+ON\s+(?:PRIMARY\s+)?\((.*?)\)(?:\s+LOG\s+ON\s+\(.*\))?\s*$", Options);
        private static readonly Regex DropDatabase = new Regex(@"^DROP\s+DATABASE\s+" + NamePattern + @"\s*$", Options);
        private static readonly Regex AlterDatabase = new Regex(@"^ALTER\s+DATABASE\s+" + NamePattern + @"\s+SET\s+(READ_ONLY|READ_WRITE|TRUSTWORTHY\s+(?:ON|OFF))(\s+WITH\s+.*)?$", Options);
        private static readonly Regex Grant = new Regex(@"^GRANT\s+([\w\s,]+?)\s+ON\s+(?:(?:OBJECT::)?\[?dbo\]?\.)?" + NamePattern + @"\s+TO\s+(" + NamePattern + @"(?:\s*,\s*" + NamePattern + @")*)\s*$", Options);
        private static readonly Regex AlterTrigger = new Regex(@"^ALTER\s+TABLE\s+(?:\[?dbo\]?\.)?" + NamePattern + @"\s+(ENABLE|DISABLE)\s+TRIGGER\s+" + NamePattern + @"\s*$", Options);

        /// <summary>Runs the statement when it is one of the server's; changed tells that the schema changed.</summary>
        private bool Administer(SqliteConnection conn, string statement, Dictionary<string, object> parameters, List<Result> results, out bool changed)
        {
            changed = false;
            Match m;
            if ((m = CreateLogin.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (Login(conn, name) != null)
                    throw new TSqlException(15025, "The server principal '" + name + "' already exists.");
                // Of the options after the password, only DEFAULT_DATABASE is read; the others,
                // such as CHECK_POLICY or CHECK_EXPIRATION, are ignored, while SQL Server applies
                // them.
                Match db = Regex.Match(m.Groups[3].Value, @"DEFAULT_DATABASE\s*=\s*" + NamePattern, Options);
                Query(conn, "INSERT INTO master." + ServerPrincipals + " (name, type, type_desc, password_hash, default_database_name) VALUES (@n, 'S', 'SQL_LOGIN', @p, @d)",
                    "@n", name, "@p", Hash(Text(conn, m.Groups[2].Value, parameters)), "@d", db.Success ? Name(db.Groups[1].Value) : "master");
            }
            else if ((m = AlterLogin.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (Login(conn, name) == null)
                    throw new TSqlException(15151, "Cannot alter the login '" + name + "', because it does not exist or you do not have permission.");
                string action = m.Groups[2].Value.ToUpperInvariant();
                if (action == "ENABLE" || action == "DISABLE")
                    Query(conn, "UPDATE master." + ServerPrincipals + " SET is_disabled = @d WHERE name = @n", "@n", name, "@d", action == "DISABLE");
                else
                    SetPassword(conn, name, Text(conn, m.Groups[3].Value, parameters));
            }
            else if ((m = DropLogin.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (Login(conn, name) == null)
                    throw new TSqlException(15151, "Cannot drop the login '" + name + "', because it does not exist or you do not have permission.");
                // The login is deleted even while a session uses it; SQL Server refuses to drop a
                // login that is logged in.
                Query(conn, "DELETE FROM master." + ServerPrincipals + " WHERE name = @n", "@n", name);
            }
            else if ((m = CreateUser.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value), login = Name(m.Groups[2].Value);
                if (Login(conn, login) == null)
                    throw new TSqlException(15007, "'" + login + "' is not a valid login or you do not have permission.");
                if (Principal(conn, name) != null)
                    throw new TSqlException(15023, "User, group, or role '" + name + "' already exists in the current database.");
                Query(conn, "INSERT INTO " + DatabasePrincipals + " (name, type, type_desc, login_name, default_schema_name) VALUES (@n, 'S', 'SQL_USER', @l, @s)",
                    "@n", name, "@l", login, "@s", m.Groups[3].Success ? Name(m.Groups[3].Value) : "dbo");
            }
            else if ((m = DropUser.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (Principal(conn, name) != "S")
                    throw new TSqlException(15151, "Cannot drop the user '" + name + "', because it does not exist or you do not have permission.");
                Query(conn, "DELETE FROM " + RoleMembers + " WHERE member_name = @n", "@n", name);
                Query(conn, "DELETE FROM " + DatabasePrincipals + " WHERE name = @n", "@n", name);
            }
            else if ((m = CreateRole.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (Principal(conn, name) != null)
                    throw new TSqlException(15023, "User, group, or role '" + name + "' already exists in the current database.");
                // The AUTHORIZATION owner is ignored in this stub, while SQL Server records it as
                // the role's owner.
                Query(conn, "INSERT INTO " + DatabasePrincipals + " (name, type, type_desc) VALUES (@n, 'R', 'DATABASE_ROLE')", "@n", name);
            }
            else if ((m = Procedure.Match(statement)).Success)
                changed = ServerProcedure(conn, m.Groups[1].Value.ToLowerInvariant(), m.Groups[2].Value, parameters);
            else if ((m = Backup.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                string file = HostPath(Text(conn, m.Groups[2].Value, parameters));
                string schema = Attached(conn, name);
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(file))))
                    throw new TSqlException(3201, "Cannot open backup device '" + file + "'. Operating system error 3(The system cannot find the path specified.).");
                File.Delete(file);
                // The backup is a SQLite copy of the database, not SQL Server backup media, and
                // the WITH clause is ignored, where SQL Server acts on options such as INIT or
                // FORMAT.
                Query(conn, "VACUUM [" + schema + "] INTO @f", "@f", file);
            }
            else if ((m = Restore.Match(statement)).Success)
                changed = RestoreDatabase(conn, Name(m.Groups[1].Value), HostPath(Text(conn, m.Groups[2].Value, parameters)));
            else if ((m = CreateDatabase.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                Match file = Regex.Match(m.Groups[2].Value, @"FILENAME\s*=\s*" + ValuePattern, Options);
                if (!file.Success)
                    throw new TSqlException(102, "Incorrect syntax near ')'.");
                string path = HostPath(Text(conn, file.Groups[1].Value, parameters));
                if (DatabaseFile(conn, name) != null)
                    throw new TSqlException(1801, "Database '" + name + "' already exists. Choose a different database name.");
                if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(path))))
                    throw new TSqlException(5133, "Directory lookup for the file \"" + path + "\" failed with the operating system error 3(The system cannot find the path specified.).");
                if (File.Exists(path))
                    throw new TSqlException(5170, "Cannot create file '" + path + "' because it already exists. Change the file path or the file name, and retry the operation.");
                // A new empty data file (WAL mode writes its header), attached as sp_attach_db attaches one.
                using (SqliteConnection created = new SqliteConnection(ConnectionString(path)))
                {
                    created.Open();
                    using SqliteCommand wal = created.CreateCommand();
                    wal.CommandText = "PRAGMA journal_mode=WAL";
                    // Only the data file named by the first FILENAME is made; the LOG ON part is
                    // ignored, while SQL Server also creates the log file.
                    wal.ExecuteNonQuery();
                }
                changed = Attach(conn, name, path);
            }
            else if ((m = DropDatabase.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                // MedicalCabinet can never be dropped here; SQL Server drops any database that no
                // session is using.
                if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                    throw new TSqlException(3702, "Cannot drop database \"" + name + "\" because it is currently in use.");
                string file = DatabaseFile(conn, name)
                    ?? throw new TSqlException(3701, "Cannot drop the database '" + name + "', because it does not exist or you do not have permission.");
                Detach(conn, name);
                Query(conn, "DELETE FROM master.sysdatabases WHERE name = @n", "@n", name);
                foreach (string f in new[] { file, file + "-wal", file + "-shm" })
                    File.Delete(f);
            }
            else if ((m = AlterDatabase.Match(statement)).Success)
            {
                string name = Name(m.Groups[1].Value);
                if (DatabaseFile(conn, name) == null)
                    throw new TSqlException(5011, "User does not have permission to alter database '" + name + "', the database does not exist, or the database is not in a state that allows access checks.");
                string option = Regex.Replace(m.Groups[2].Value.ToUpperInvariant(), @"\s+", " ");
                if (option.StartsWith("TRUSTWORTHY"))
                    Query(conn, "UPDATE master.sysdatabases SET is_trustworthy_on = @v WHERE name = @n", "@n", name, "@v", option.EndsWith("ON"));
                else
                {
                    Query(conn, "UPDATE master.sysdatabases SET is_read_only = @v WHERE name = @n", "@n", name, "@v", option == "READ_ONLY");
                    if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                        readOnly = option == "READ_ONLY";
                }
            }
            else if ((m = Grant.Match(statement)).Success)
            {
                string table = Name(m.Groups[2].Value);
                if (Query(conn, "SELECT name FROM sqlite_master WHERE type IN ('table', 'view') AND name = @n COLLATE NOCASE", "@n", table).Rows.Count == 0)
                    throw new TSqlException(15151, "Cannot find the object '" + table + "', because it does not exist or you do not have permission.");
                foreach (Match g in Regex.Matches(m.Groups[3].Value, NamePattern))
                {
                    string grantee = Name(g.Value);
                    if (Principal(conn, grantee) == null)
                        throw new TSqlException(15151, "Cannot find the user '" + grantee + "', because it does not exist or you do not have permission.");
                    foreach (string permission in m.Groups[1].Value.Split(','))
                        Query(conn, "INSERT OR IGNORE INTO " + DatabasePermissions + " (permission_name, object_name, grantee_name) VALUES (@p, @o, @g)",
                            "@p", permission.Trim().ToUpperInvariant(), "@o", table, "@g", grantee);
                }
            }
            else if ((m = AlterTrigger.Match(statement)).Success)
                changed = EnableTrigger(conn, Name(m.Groups[1].Value), m.Groups[2].Value.Equals("ENABLE", StringComparison.OrdinalIgnoreCase), Name(m.Groups[3].Value));
            else
                return false;
            results.Add(new Result());
            return true;
        }

        private bool ServerProcedure(SqliteConnection conn, string procedure, string argumentText, Dictionary<string, object> parameters)
        {
            switch (procedure)
            {
                case "sp_password":
                {
                    Dictionary<string, object> a = ProcedureArguments(conn, argumentText, new[] { "@old", "@new", "@loginame" }, parameters);
                    string name = Convert.ToString(a["@loginame"] ?? CurrentLogin);
                    if (Login(conn, name) != "S")
                        throw new TSqlException(15007, "'" + name + "' is not a valid login or you do not have permission.");
                    // The @old password is not compared with the stored one, while SQL Server
                    // requires it when a login that lacks ALTER ANY LOGIN changes its own
                    // password.
                    SetPassword(conn, name, Convert.ToString(a["@new"]));
                    return false;
                }
                case "sp_grantlogin":
                {
                    string name = Convert.ToString(ProcedureArguments(conn, argumentText, new[] { "@loginame" }, parameters)["@loginame"]);
                    // Any name containing a backslash is accepted and stored as a Windows group,
                    // whereas SQL Server checks that the Windows account exists and records a user
                    // as type U.
                    if (name == null || !name.Contains('\\'))
                        throw new TSqlException(15401, "Windows NT user or group '" + name + "' not found. Check the name again.");
                    if (Login(conn, name) != null)
                        throw new TSqlException(15025, "The server principal '" + name + "' already exists.");
                    Query(conn, "INSERT INTO master." + ServerPrincipals + " (name, type, type_desc, default_database_name) VALUES (@n, 'G', 'WINDOWS_GROUP', 'master')", "@n", name);
                    return false;
                }
                case "sp_addrolemember":
                {
                    Dictionary<string, object> a = ProcedureArguments(conn, argumentText, new[] { "@rolename", "@membername" }, parameters);
                    string role = Convert.ToString(a["@rolename"]), member = Convert.ToString(a["@membername"]);
                    if (Principal(conn, role) != "R")
                        throw new TSqlException(15151, "Cannot alter the role '" + role + "', because it does not exist or you do not have permission.");
                    if (Principal(conn, member) == null)
                        throw new TSqlException(15151, "Cannot add the principal '" + member + "', because it does not exist or you do not have permission.");
                    Query(conn, "INSERT OR IGNORE INTO " + RoleMembers + " (role_name, member_name) VALUES (@r, @m)", "@r", role, "@m", member);
                    return false;
                }
                case "sp_change_users_login":
                {
                    Dictionary<string, object> a = ProcedureArguments(conn, argumentText, new[] { "@Action", "@UserNamePattern", "@LoginName", "@Password" }, parameters);
                    string user = Convert.ToString(a["@UserNamePattern"]);
                    // Only Auto_Fix is supported in this stub; SQL Server also accepts the Report
                    // and Update_One actions.
                    if (!"Auto_Fix".Equals(Convert.ToString(a["@Action"]), StringComparison.OrdinalIgnoreCase) || a["@LoginName"] != null)
                        throw new TSqlException(15600, "An invalid parameter or option was specified for procedure 'sys.sp_change_users_login'.");
                    if (Principal(conn, user) != "S")
                        throw new TSqlException(15291, "Terminating this procedure. The User name '" + user + "' is absent or invalid.");
                    if (Login(conn, user) == null)
                    {
                        if (a["@Password"] == null)
                            throw new TSqlException(15600, "An invalid parameter or option was specified for procedure 'sys.sp_change_users_login'.");
                        Query(conn, "INSERT INTO master." + ServerPrincipals + " (name, type, type_desc, password_hash, default_database_name) VALUES (@n, 'S', 'SQL_LOGIN', @p, 'master')",
                            "@n", user, "@p", Hash(Convert.ToString(a["@Password"])));
                    }
                    Query(conn, "UPDATE " + DatabasePrincipals + " SET login_name = @n WHERE name = @n", "@n", user);
                    return false;
                }
                case "sp_changedbowner":
                {
                    string name = Convert.ToString(ProcedureArguments(conn, argumentText, new[] { "@loginame" }, parameters)["@loginame"]);
                    if (Login(conn, name) == null)
                        throw new TSqlException(15007, "'" + name + "' is not a valid login or you do not have permission.");
                    // The owner of MedicalCabinet is always the one changed, whatever database the
                    // session uses; SQL Server changes the owner of the current database.
                    Query(conn, "UPDATE master.sysdatabases SET owner = @o WHERE name = @n", "@n", MainName, "@o", name);
                    return false;
                }
                case "sp_detach_db":
                {
                    string name = Convert.ToString(ProcedureArguments(conn, argumentText, new[] { "@dbname" }, parameters)["@dbname"]);
                    if (DatabaseFile(conn, name) == null)
                        throw new TSqlException(15010, "The database '" + name + "' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
                    Detach(conn, name);
                    Query(conn, "DELETE FROM master.sysdatabases WHERE name = @n", "@n", name);
                    return false;
                }
                default: // sp_attach_db
                {
                    Dictionary<string, object> a = ProcedureArguments(conn, argumentText, new[] { "@dbname", "@filename1" }, parameters);
                    string name = Convert.ToString(a["@dbname"]);
                    // Only @filename1 is read, and it must be a SQLite file; SQL Server accepts up
                    // to sixteen files, which hold its own data-file format.
                    string file = HostPath(Convert.ToString(a["@filename1"]));
                    if (DatabaseFile(conn, name) != null)
                        throw new TSqlException(1801, "Database '" + name + "' already exists. Choose a different database name.");
                    CheckDataFile(file, 5120, "Unable to open the physical file \"" + file + "\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
                    return Attach(conn, name, file);
                }
            }
        }

        /// <summary>Registers the data file as the database (MedicalCabinet: the sessions then open that file).</summary>
        private bool Attach(SqliteConnection conn, string name, string file)
        {
            Query(conn, "INSERT INTO master.sysdatabases (name, filename, owner) VALUES (@n, @f, @o)", "@n", name, "@f", file, "@o", CurrentLogin);
            if (!name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                return false;
            connectionString = ConnectionString(file);
            readOnly = false;
            System.Threading.Interlocked.Increment(ref Generation);
            using (SqliteConnection c = Open())
                CreatePrincipalStore(c);
            CreatePropertyStore();
            return true;
        }

        /// <summary>RESTORE: into MedicalCabinet page by page (the sessions then see the backup's data), another
        /// database as its own file beside the data file.</summary>
        private bool RestoreDatabase(SqliteConnection conn, string name, string backup)
        {
            // Only a SQLite file is accepted as a backup, and the WITH clause, such as MOVE or
            // REPLACE, is ignored, while SQL Server reads its own backup media and acts on those
            // options.
            CheckDataFile(backup, 3201, "Cannot open backup device '" + backup + "'. Operating system error 2(The system cannot find the file specified.).");
            using SqliteConnection source = new SqliteConnection(ConnectionString(backup) + ";Mode=ReadOnly");
            source.Open();
            if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
            {
                source.BackupDatabase(conn);
                CreatePrincipalStore(conn);
                return true;
            }
            string file = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(conn.DataSource)), name + ".db");
            Detach(conn, name);
            foreach (string f in new[] { file, file + "-wal", file + "-shm" })
                File.Delete(f);
            using (SqliteConnection target = new SqliteConnection(ConnectionString(file)))
            {
                target.Open();
                source.BackupDatabase(target);
            }
            Query(conn, "INSERT OR REPLACE INTO master.sysdatabases (name, filename, owner) VALUES (@n, @f, @o)", "@n", name, "@f", file, "@o", CurrentLogin);
            return false;
        }

        private static void CheckDataFile(string file, int number, string message)
        {
            if (!File.Exists(file))
                throw new TSqlException(number, message);
            byte[] header = new byte[16];
            using (FileStream s = File.OpenRead(file))
                s.Read(header, 0, header.Length);
            if (Encoding.ASCII.GetString(header) != "SQLite format 3\0")
                throw new TSqlException(3241, "The media family on device '" + file + "' is incorrectly formed. SQL Server cannot process this media family.");
        }

        /// <summary>ALTER TABLE t DISABLE TRIGGER keeps the trigger's text and takes it off the table; ENABLE puts it back.</summary>
        private bool EnableTrigger(SqliteConnection conn, string table, bool enable, string trigger)
        {
            bool all = trigger.Equals("ALL", StringComparison.OrdinalIgnoreCase);
            string filter = " WHERE tbl_name = @t" + (all ? "" : " AND name = @n");
            Result active = Query(conn, "SELECT name, sql FROM sqlite_master WHERE type = 'trigger' AND" + filter.Substring(6), "@t", table, "@n", trigger);
            Result disabled = Query(conn, "SELECT name, sql FROM " + DisabledTriggers + filter, "@t", table, "@n", trigger);
            if (!all && active.Rows.Count + disabled.Rows.Count == 0)
                throw new TSqlException(4920, "ALTER TABLE failed because trigger '" + trigger + "' does not belong to table '" + table + "'.");
            foreach (object[] row in enable ? disabled.Rows : active.Rows)
            {
                if (enable)
                {
                    Query(conn, Convert.ToString(row[1]));
                    Query(conn, "DELETE FROM " + DisabledTriggers + " WHERE name = @n", "@n", row[0]);
                }
                else
                {
                    Query(conn, "INSERT INTO " + DisabledTriggers + " (name, tbl_name, sql) VALUES (@n, @t, @s)", "@n", row[0], "@t", table, "@s", row[1]);
                    Query(conn, "DROP TRIGGER [" + row[0] + "]");
                }
            }
            return true;
        }

        private void SetPassword(SqliteConnection conn, string login, string password)
        {
            Query(conn, "UPDATE master." + ServerPrincipals + " SET password_hash = @p WHERE name = @n", "@n", login, "@p", Hash(password));
        }

        /// <summary>The login's type (S for SQL, G for a Windows group), or null.</summary>
        private string Login(SqliteConnection conn, string name)
        {
            Result r = Query(conn, "SELECT type FROM master." + ServerPrincipals + " WHERE name = @n", "@n", name);
            return r.Rows.Count == 0 ? null : Convert.ToString(r.Rows[0][0]);
        }

        /// <summary>The database principal's type (S for a user, R for a role), or null.</summary>
        private string Principal(SqliteConnection conn, string name)
        {
            Result r = Query(conn, "SELECT type FROM " + DatabasePrincipals + " WHERE name = @n", "@n", name);
            return r.Rows.Count == 0 ? null : Convert.ToString(r.Rows[0][0]);
        }

        private string DatabaseFile(SqliteConnection conn, string name)
        {
            Result r = Query(conn, "SELECT filename FROM master.sysdatabases WHERE name = @n", "@n", name);
            return r.Rows.Count == 0 ? null : Convert.ToString(r.Rows[0][0]);
        }

        /// <summary>The schema name under which the connection reaches the database (attaching it when needed).</summary>
        private string Attached(SqliteConnection conn, string name)
        {
            string file = DatabaseFile(conn, name)
                ?? throw new TSqlException(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                return "main";
            // Attached afresh, as a RESTORE may have put another file in its place.
            Detach(conn, name);
            Query(conn, "ATTACH DATABASE @f AS [" + name + "]", "@f", file);
            return name;
        }

        private void Detach(SqliteConnection conn, string name)
        {
            if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase))
                return;
            if (Query(conn, "SELECT 1 FROM pragma_database_list WHERE name = @n", "@n", name).Rows.Count > 0)
                Query(conn, "DETACH DATABASE [" + name + "]");
        }

        private static readonly Regex ThreePartName = new Regex(@"(\[([^\]]+)\]|\b([A-Za-z_]\w*))\s*\.\s*(\[dbo\]|dbo)\s*\.", RegexOptions.IgnoreCase);

        /// <summary>[Other].[dbo].[Table] reaches another database (a restored one): its file is attached under its name.</summary>
        private string OtherDatabases(SqliteConnection conn, string statement)
        {
            return ThreePartName.Replace(statement, m =>
            {
                string name = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                if (name.Equals(MainName, StringComparison.OrdinalIgnoreCase) || name.Equals("master", StringComparison.OrdinalIgnoreCase))
                    return m.Value;
                return "[" + Attached(conn, name) + "].";
            });
        }

        /// <summary>The text of a literal or parameter.</summary>
        private string Text(SqliteConnection conn, string expression, Dictionary<string, object> parameters)
        {
            Result r = new Result();
            Run(conn, TSql.Translate("SELECT " + expression), parameters, r);
            return Convert.ToString(r.Rows[0][0]);
        }

        /// <summary>A name as written: [bracketed], 'quoted' or plain.</summary>
        private static string Name(string token)
        {
            token = token.Trim();
            if (token.StartsWith("[") && token.EndsWith("]"))
                return token.Substring(1, token.Length - 2).Replace("]]", "]");
            if (token.StartsWith("'") && token.EndsWith("'"))
                return token.Substring(1, token.Length - 2).Replace("''", "'");
            return token;
        }

        /// <summary>A path as the client wrote it (Windows separators, any letter case) on this machine.</summary>
        private static string HostPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? AnyCase(path.Replace('\\', '/')) : path;
        }

        private static string AnyCase(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (File.Exists(path) || Directory.Exists(path) || string.IsNullOrEmpty(dir))
                return path;
            dir = AnyCase(dir);
            if (Directory.Exists(dir))
                foreach (string entry in Directory.EnumerateFileSystemEntries(dir))
                    if (string.Equals(Path.GetFileName(entry), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
                        return entry;
            return Path.Combine(dir, Path.GetFileName(path));
        }
    }
}
