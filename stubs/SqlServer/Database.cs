// The SQLite side: opens connections, splits batches into statements, runs them (IF EXISTS in
// here, the rest through TSql.Translate) and types the result columns by the declared types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Runs SQL Server-style batches against a SQLite file. Execute splits each batch into
    /// statements, and ExecuteStatement handles some of them itself: session settings,
    /// extended-property calls, sp_helpfile, CREATE PROCEDURE, transactions and IF EXISTS. It
    /// passes the rest through TSql.Translate and ViewToTable to Run, which reads the rows and
    /// types each column by its declared or guessed SQL Server type. The formatOnly and browse
    /// flags are per thread and are cleared at the start of each Execute. After a batch that
    /// creates, alters or drops, LoadColumnTypes rebuilds the maps of column types, keys and views
    /// that the typing reads.
    /// </summary>
    internal enum ColKind { Int, Bit, Float, Decimal, Money, DateTime, Time, Guid, Binary, Text }

    internal sealed class Column
    {
        public string Name;
        public ColKind Kind;
        public int Size = 4;
        public int Precision = 38;
        public int Scale;
        /// <summary>Browse mode (key info): 1-based index into Result.Tables, 0 for an expression.</summary>
        public int TableNumber;
        public bool IsKey;
        /// <summary>An IDENTITY key: sent with the identity flag, so the client's DataTable numbers new rows itself.</summary>
        public bool IsIdentity;
        public string BaseName;
    }

    internal sealed class Result
    {
        public List<Column> Columns;
        public List<object[]> Rows = new List<object[]>();
        /// <summary>Base tables of the columns, sent (TABNAME, COLINFO) when the client asked for key info.</summary>
        public List<string> Tables;
        public int RowsAffected = -1;
    }

    internal sealed class TSqlException : Exception
    {
        public readonly int Number;
        public TSqlException(int number, string message) : base(message) { Number = number; }
    }

    internal sealed partial class Database
    {
        private string connectionString;
        private Dictionary<string, string> columnTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> computedTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>SET FMTONLY ON: SELECTs return their columns and no rows, nothing else runs. SqlClient sends it
        /// in front of FillSchema's query and no reset after, so it holds to the end of the request (one session per thread).</summary>
        [ThreadStatic]
        private static bool formatOnly;

        /// <summary>SET NO_BROWSETABLE ON: SqlClient asks for key info (FillSchema, MissingSchemaAction.AddWithKey),
        /// so results carry their base tables and key columns.</summary>
        [ThreadStatic]
        private static bool browse;

        public Database(string file)
        {
            connectionString = ConnectionString(file);
            masterFile = file + ".master";
        }

        private static string ConnectionString(string file)
        {
            return new SqliteConnectionStringBuilder { DataSource = file, DefaultTimeout = 30, Pooling = false }.ToString();
        }

        public SqliteConnection Open()
        {
            SqliteConnection c = new SqliteConnection(connectionString);
            c.Open();
            TSql.RegisterFunctions(c);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                // The server's own data (logins, the list of databases) in the master file beside the data.
                cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=30000; ATTACH DATABASE @master AS master; PRAGMA master.journal_mode=WAL;";
                cmd.Parameters.AddWithValue("@master", masterFile);
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        public void CreateFromScript(string script)
        {
            using SqliteConnection c = Open();
            Execute(c, script, new Dictionary<string, object>(), new List<Result>());
        }

        /// <summary>Extended properties (sp_addextendedproperty) are kept as rows, as sys.extended_properties keeps them;
        /// stored procedures (CREATE PROCEDURE) as their body's text.</summary>
        public void CreatePropertyStore()
        {
            using SqliteConnection c = Open();
            using SqliteCommand cmd = c.CreateCommand();
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS " + PropertyTable + " (name TEXT COLLATE NOCASE NOT NULL, value nvarchar, "
                + "level0type TEXT COLLATE NOCASE, level0name TEXT COLLATE NOCASE, level1type TEXT COLLATE NOCASE, level1name TEXT COLLATE NOCASE, "
                + "level2type TEXT COLLATE NOCASE, level2name TEXT COLLATE NOCASE); "
                + "CREATE TABLE IF NOT EXISTS " + ProcedureTable + " (name TEXT COLLATE NOCASE PRIMARY KEY, body TEXT)";
            cmd.ExecuteNonQuery();
        }

        public const string ProcedureTable = "standin_procedures";
        private static readonly Regex CreateProcedure = new Regex(@"^CREATE\s+PROC(EDURE)?\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?.*?\s+AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>The body of a stored procedure the database holds (run with the parameters its call names), or null.</summary>
        public string ProcedureBody(SqliteConnection conn, string name)
        {
            Result body = new Result();
            Run(conn, "SELECT body FROM " + ProcedureTable + " WHERE name = @name", new Dictionary<string, object> { { "@name", name } }, body);
            return body.Rows.Count == 0 ? null : (string)body.Rows[0][0];
        }

        public const string PropertyTable = "standin_extended_properties";
        private static readonly string[] PropertyArguments = { "@name", "@value", "@level0type", "@level0name", "@level1type", "@level1name", "@level2type", "@level2name" };
        private static readonly Regex PropertyProcedure = new Regex(@"^EXEC(UTE)?\s+(sys\.)?sp_(add|update|drop)extendedproperty\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex HelpFile = new Regex(@"^(EXEC(UTE)?\s+)?sp_helpfile\s*$", RegexOptions.IgnoreCase);

        /// <summary>A procedure's arguments, positional or named (@name = value), by the names the procedure declares.</summary>
        private Dictionary<string, object> ProcedureArguments(SqliteConnection conn, string argumentText, string[] names, Dictionary<string, object> parameters)
        {
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            List<string> arguments = new List<string>();
            int start = 0;
            int depth = 0;
            bool quoted = false;
            for (int i = 0; i <= argumentText.Length; i++)
            {
                if (i == argumentText.Length || (!quoted && depth == 0 && argumentText[i] == ','))
                {
                    if (argumentText.Substring(start, i - start).Trim().Length > 0)
                        arguments.Add(argumentText.Substring(start, i - start).Trim());
                    start = i + 1;
                }
                else if (argumentText[i] == '\'')
                    quoted = !quoted;
                else if (!quoted && argumentText[i] == '(')
                    depth++;
                else if (!quoted && argumentText[i] == ')')
                    depth--;
            }
            for (int k = 0; k < arguments.Count; k++)
            {
                string name = k < names.Length ? names[k] : "@extra" + k;
                string expression = arguments[k];
                Match named = Regex.Match(expression, @"^(@\w+)\s*=\s*(.*)$", RegexOptions.Singleline);
                if (named.Success)
                {
                    name = named.Groups[1].Value;
                    expression = named.Groups[2].Value;
                }
                Result value = new Result();
                Run(conn, TSql.Translate("SELECT " + expression), parameters, value);
                values[name] = value.Rows.Count > 0 ? value.Rows[0][0] : null;
            }
            foreach (string argument in names)
                if (!values.ContainsKey(argument))
                    values[argument] = null;
            return values;
        }

        /// <summary>sp_add/update/dropextendedproperty with positional or named arguments (@name, @value, @level0type ... @level2name).</summary>
        private void ExtendedProperty(SqliteConnection conn, string action, string argumentText, Dictionary<string, object> parameters, List<Result> results)
        {
            Dictionary<string, object> values = ProcedureArguments(conn, argumentText, PropertyArguments, parameters);
            foreach (string argument in PropertyArguments)
                if (!values.ContainsKey(argument))
                    values[argument] = null;
            Dictionary<string, object> p = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> v in values)
                p["@p_" + v.Key.Substring(1)] = v.Value;
            string where = "name = @p_name";
            for (int level = 0; level < 3; level++)
                where += " AND IFNULL(level" + level + "type, '') = IFNULL(@p_level" + level + "type, '') AND IFNULL(level" + level + "name, '') = IFNULL(@p_level" + level + "name, '')";
            Result existing = new Result();
            Run(conn, "SELECT COUNT(*) FROM " + PropertyTable + " WHERE " + where, p, existing);
            bool exists = Values.ToLong(existing.Rows[0][0]) > 0;
            string sql;
            switch (action.ToLowerInvariant())
            {
                case "add":
                    if (exists)
                        throw new TSqlException(15233, "Property cannot be added. Property '" + values["@name"] + "' already exists.");
                    sql = "INSERT INTO " + PropertyTable + " (name, value, level0type, level0name, level1type, level1name, level2type, level2name) "
                        + "VALUES (@p_name, @p_value, @p_level0type, @p_level0name, @p_level1type, @p_level1name, @p_level2type, @p_level2name)";
                    break;
                case "update":
                    if (!exists)
                        throw new TSqlException(15217, "Property cannot be updated or deleted. Property '" + values["@name"] + "' does not exist.");
                    sql = "UPDATE " + PropertyTable + " SET value = @p_value WHERE " + where;
                    break;
                default:
                    if (!exists)
                        throw new TSqlException(15217, "Property cannot be updated or deleted. Property '" + values["@name"] + "' does not exist.");
                    sql = "DELETE FROM " + PropertyTable + " WHERE " + where;
                    break;
            }
            Result done = new Result();
            Run(conn, sql, p, done);
            results.Add(done);
        }

        /// <summary>sp_helpfile: one row for the data file (name, fileid, filename, ...).</summary>
        private void HelpFileResult(SqliteConnection conn, List<Result> results)
        {
            Result files = new Result { Columns = new List<Column>() };
            foreach (string name in new[] { "name", "fileid", "filename", "filegroup", "size", "maxsize", "growth", "usage" })
                files.Columns.Add(new Column { Name = name, Kind = name == "fileid" ? ColKind.Int : ColKind.Text });
            // Only this one row is returned, with a fixed name and a size of "0 KB". SQL Server's
            // sp_helpfile gives a row for every file of the database, the log file included, with
            // its real size.
            files.Rows.Add(new object[] { "MedicalCabinet", 1L, conn.DataSource, "PRIMARY", "0 KB", "Unlimited", "1024 KB", "data only" });
            results.Add(files);
        }

        /// <summary>Declared type of every column by name, for typing computed result columns.</summary>
        public void LoadColumnTypes()
        {
            Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> computed = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using SqliteConnection c = Open();
            Dictionary<string, string> tables = new Dictionary<string, string>();
            HashSet<string> keys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name, sql FROM sqlite_master WHERE type = 'table'";
                using SqliteDataReader r = cmd.ExecuteReader();
                while (r.Read())
                    tables[r.GetString(0)] = r.IsDBNull(1) ? "" : r.GetString(1);
            }
            foreach (KeyValuePair<string, string> table in tables)
            {
                Dictionary<string, string> own = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (SqliteCommand cmd = c.CreateCommand())
                {
                    cmd.CommandText = "PRAGMA table_info([" + table.Key + "])";
                    using SqliteDataReader r = cmd.ExecuteReader();
                    while (r.Read())
                    {
                        if (r.GetInt64(5) > 0)
                            keys.Add(table.Key + "." + r.GetString(1));
                        own[r.GetString(1)] = r.GetString(2);
                        if (!map.ContainsKey(r.GetString(1)))
                            map[r.GetString(1)] = r.GetString(2);
                    }
                }
                // A computed column naming another ([ID] AS ([ClientID])) has that column's type.
                foreach (Match m in Regex.Matches(table.Value, @"\[?(\w+)\]?\s+AS\s*\(\s*\[?(\w+)\]?\s*\)", RegexOptions.IgnoreCase))
                    if (own.TryGetValue(m.Groups[2].Value, out string aliased))
                    {
                        computed[m.Groups[1].Value] = aliased;
                        // The alias of the key identifies the row as the key does.
                        if (keys.Contains(table.Key + "." + m.Groups[2].Value))
                            keys.Add(table.Key + "." + m.Groups[1].Value);
                    }
            }
            columnTypes = map;
            // Any other computed column ([totaleIvato] AS ([totale] * ...)) has its expression's type.
            foreach (string sql in tables.Values)
                foreach (Match m in Regex.Matches(sql, @"^\s*\[?(\w+)\]?\s+AS\s*\((.+)\),?\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                    if (!computed.ContainsKey(m.Groups[1].Value) && ExpressionType(m.Groups[2].Value) is string type)
                        computed[m.Groups[1].Value] = type;
            computedTypes = computed;

            // A view over one table (CREATE VIEW Visits_1 AS SELECT * FROM Visits WHERE ...) takes
            // INSERT, UPDATE and DELETE for that table, as on SQL Server; SQLite views take none.
            Dictionary<string, (string Table, string Filter)> views = new Dictionary<string, (string Table, string Filter)>(StringComparer.OrdinalIgnoreCase);
            using (SqliteCommand cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT name, sql FROM sqlite_master WHERE type = 'view'";
                using SqliteDataReader r = cmd.ExecuteReader();
                while (r.Read())
                {
                    Match m = Regex.Match(r.IsDBNull(1) ? "" : r.GetString(1), @"\bAS\s+SELECT\s+\*\s+FROM\s+\[?(\w+)\]?(\s+WHERE\b(.*))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (m.Success)
                        views[r.GetString(0)] = (m.Groups[1].Value, m.Groups[3].Success ? m.Groups[3].Value.Trim() : null);
                }
            }
            viewTables = views;
            keyColumns = keys;
        }

        /// <summary>Primary key columns, as "Table.Column".</summary>
        private HashSet<string> keyColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private Dictionary<string, (string Table, string Filter)> viewTables = new Dictionary<string, (string Table, string Filter)>(StringComparer.OrdinalIgnoreCase);
        private static readonly Regex WriteTarget = new Regex(@"^(\s*(?:INSERT\s+INTO|UPDATE|DELETE\s+FROM)\s+)(\[(\w+)\]|(\w+))", RegexOptions.IgnoreCase);

        private string ViewToTable(string translated)
        {
            Match m = WriteTarget.Match(translated);
            if (!m.Success)
                return translated;
            string name = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
            if (!viewTables.TryGetValue(name, out (string Table, string Filter) view))
                return translated;
            string rest = translated.Substring(m.Length);
            if (view.Filter == null || Regex.IsMatch(m.Groups[1].Value, @"^\s*INSERT\b", RegexOptions.IgnoreCase))
                return m.Groups[1].Value + "[" + view.Table + "]" + rest;
            // An UPDATE or DELETE reaches only the rows the view shows: its WHERE joins the statement's.
            int end = TSql.TopLevelKeyword(rest, "RETURNING");
            if (end < 0)
                end = rest.Length;
            int where = TSql.TopLevelKeyword(rest.Substring(0, end), "WHERE");
            string condition = where < 0 ? "" : " AND (" + rest.Substring(where + 5, end - where - 5) + ")";
            return m.Groups[1].Value + "[" + view.Table + "]" + rest.Substring(0, where < 0 ? end : where)
                + " WHERE (" + view.Filter + ")" + condition + "\n" + rest.Substring(end);
        }

        public static int ErrorNumber(SqliteException e)
        {
            string m = e.Message;
            if (m.Contains("UNIQUE constraint")) return 2627;
            if (m.Contains("NOT NULL constraint")) return 515;
            if (m.Contains("FOREIGN KEY constraint")) return 547;
            if (m.Contains("no such table")) return 208;
            if (m.Contains("no such column")) return 207;
            if (m.Contains("already exists")) return 2714;
            if (m.Contains("syntax error")) return 102;
            if (m.Contains("database is locked")) return 1205;
            // Any SQLite message not listed here gives 50000, whereas SQL Server reports each
            // error under its own number. A duplicate in a unique index also gives 2627 here,
            // where SQL Server gives 2601 and keeps 2627 for PRIMARY KEY and UNIQUE constraints.
            return 50000;
        }

        /// <summary>Runs every statement of the batch in order; stops at the first error.</summary>
        public void Execute(SqliteConnection conn, string sql, Dictionary<string, object> parameters, List<Result> results)
        {
            bool schemaChanged = false;
            formatOnly = false;
            browse = false;
            // SqlClient appends its reset (SET FMTONLY OFF; SET NO_BROWSETABLE OFF;) to a batch without a separator.
            sql = Regex.Replace(sql, @"(?<!;)\s+((SET\s+(FMTONLY|NO_BROWSETABLE)\s+OFF\s*;?\s*)+)$", ";$1", RegexOptions.IgnoreCase);
            foreach (string batch in TSql.SplitGo(sql))
                foreach (string statement in TSql.SplitStatements(batch))
                    schemaChanged |= ExecuteStatement(conn, statement, parameters, results);
            if (schemaChanged)
                LoadColumnTypes();
        }

        private static readonly Regex IfExists = new Regex(@"^IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex Ignored = new Regex(@"^(SET\s+(NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER|ARITHABORT|DATEFORMAT|XACT_ABORT|CONCAT_NULL_YIELDS_NULL|NUMERIC_ROUNDABORT|TRANSACTION\s+ISOLATION)\b|USE\s|PRINT\s)", RegexOptions.IgnoreCase);
        private static readonly Regex FormatOnly = new Regex(@"^SET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)$", RegexOptions.IgnoreCase);
        private static readonly Regex Assignment = new Regex(@"^(?:SELECT|SET)\s+(@\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Transaction = new Regex(@"^(BEGIN|COMMIT|ROLLBACK)(\s+TRAN(SACTION)?\b.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private bool ExecuteStatement(SqliteConnection conn, string statement, Dictionary<string, object> parameters, List<Result> results)
        {
            statement = statement.Trim();
            // SET NOCOUNT ON is skipped like the other settings, so Run still records row counts
            // in RowsAffected. On SQL Server that setting stops the counts being sent. PRINT also
            // produces no message here, where SQL Server returns its text as an informational
            // message.
            if (statement.Length == 0 || Ignored.IsMatch(statement))
                return false;
            Match fmt = FormatOnly.Match(statement);
            if (fmt.Success)
            {
                if (fmt.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase))
                    formatOnly = fmt.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                else
                    browse = fmt.Groups[2].Value.Equals("ON", StringComparison.OrdinalIgnoreCase);
                return false;
            }
            if (formatOnly && !Regex.IsMatch(statement, @"^(SELECT|WITH)\b", RegexOptions.IgnoreCase))
                return false;
            Match property = PropertyProcedure.Match(statement);
            if (property.Success)
            {
                ExtendedProperty(conn, property.Groups[3].Value, property.Groups[4].Value, parameters, results);
                return false;
            }
            if (HelpFile.IsMatch(statement))
            {
                HelpFileResult(conn, results);
                return false;
            }
            Match procedure = CreateProcedure.Match(statement);
            if (procedure.Success)
            {
                // Only the text after AS is stored. The declared parameter list, with any default
                // values, is dropped, whereas SQL Server keeps it as part of the procedure.
                Run(conn, "INSERT INTO " + ProcedureTable + " (name, body) VALUES (@name, @body)",
                    new Dictionary<string, object> { { "@name", procedure.Groups[2].Value }, { "@body", procedure.Groups[3].Value } }, null);
                return false;
            }
            if (Administer(conn, statement, parameters, results, out bool administered))
                return administered;
            Match tx = Transaction.Match(statement);
            if (tx.Success)
            {
                // Only the keyword reaches SQLite, so any transaction or savepoint name is
                // dropped. ROLLBACK TRAN with a savepoint name therefore rolls back the whole
                // transaction here, where SQL Server rolls back only to that savepoint. A nested
                // BEGIN TRAN fails in SQLite, whereas SQL Server just raises @@TRANCOUNT.
                Run(conn, tx.Groups[1].Value.ToUpperInvariant(), parameters, null);
                return false;
            }
            Match ifm = IfExists.Match(statement);
            if (ifm.Success)
            {
                int close = TSql.MatchingParen(statement, ifm.Length - 1);
                string query = statement.Substring(ifm.Length, close - ifm.Length);
                Result test = new Result();
                Run(conn, "SELECT EXISTS (" + TSql.Translate(query) + ")", parameters, test);
                bool exists = Values.ToLong(test.Rows[0][0]) != 0;
                string rest = statement.Substring(close + 1);
                string elsePart = null;
                int elseAt = TSql.TopLevelKeyword(rest, "ELSE");
                if (elseAt >= 0)
                {
                    elsePart = rest.Substring(elseAt + 4);
                    rest = rest.Substring(0, elseAt);
                }
                string chosen = exists != (ifm.Groups[1].Length > 0) ? rest : elsePart;
                bool changed = false;
                if (chosen != null)
                    foreach (string s in TSql.SplitStatements(TSql.StripBeginEnd(chosen)))
                        changed |= ExecuteStatement(conn, s, parameters, results);
                return changed;
            }

            Match assign = Assignment.Match(statement);
            if (assign.Success)
            {
                if (formatOnly)
                    return false;
                // SELECT @x = expr / SET @x = expr: the variable is a parameter (an output one to be sent back).
                Result value = new Result();
                Run(conn, TSql.Translate("SELECT " + assign.Groups[2].Value), parameters, value);
                if (value.Rows.Count > 0)
                    parameters[assign.Groups[1].Value] = value.Rows[value.Rows.Count - 1][0];
                else if (assign.Value.StartsWith("SET", StringComparison.OrdinalIgnoreCase))
                    parameters[assign.Groups[1].Value] = null;
                return false;
            }

            string translated = ViewToTable(TSql.Translate(OtherDatabases(conn, statement)));
            if (readOnly && Regex.IsMatch(translated, @"^\s*(INSERT|UPDATE|DELETE|CREATE|ALTER|DROP)\b", RegexOptions.IgnoreCase))
                throw new TSqlException(3906, "Failed to update database \"" + MainName + "\" because the database is read-only.");
            Result result = new Result();
            Run(conn, translated, parameters, result);
            if (formatOnly)
                result.Rows.Clear();
            results.Add(result);
            return Regex.IsMatch(translated, @"^\s*(CREATE|ALTER|DROP)\s", RegexOptions.IgnoreCase);
        }

        private void Run(SqliteConnection conn, string sql, Dictionary<string, object> parameters, Result result)
        {
            using SqliteCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // Parameter names match in any case (@eMail for @EMail), as on SQL Server; SQLite binds the exact spelling.
            foreach (KeyValuePair<string, object> p in parameters)
                foreach (string spelling in ParameterSpellings(sql, p.Key))
                    cmd.Parameters.AddWithValue(spelling, Values.ToSqlite(p.Value));
            using SqliteDataReader r = cmd.ExecuteReader();
            if (result == null)
                return;
            if (r.FieldCount == 0)
            {
                result.RowsAffected = r.RecordsAffected;
                return;
            }
            List<string> items = TSql.SelectItems(sql);
            System.Data.DataTable schema = browse ? r.GetSchemaTable() : null;
            string[] declared = new string[r.FieldCount];
            for (int i = 0; i < r.FieldCount; i++)
                declared[i] = SafeTypeName(r, i);
            while (r.Read())
            {
                object[] row = new object[r.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    if (declared[i] == null && row[i] != null)
                        declared[i] = SafeTypeName(r, i);
                }
                result.Rows.Add(row);
            }
            result.Columns = new List<Column>();
            for (int i = 0; i < r.FieldCount; i++)
            {
                string expression = items != null && items.Count == r.FieldCount ? items[i] : null;
                result.Columns.Add(TypeColumn(r.GetName(i), declared[i], expression, result.Rows, i));
            }
            if (schema != null)
                AddKeyInfo(result, schema);
        }

        private void AddKeyInfo(Result result, System.Data.DataTable schema)
        {
            result.Tables = new List<string>();
            for (int i = 0; i < result.Columns.Count && i < schema.Rows.Count; i++)
            {
                System.Data.DataRow row = schema.Rows[i];
                string table = row["BaseTableName"] as string;
                if (string.IsNullOrEmpty(table))
                    continue;
                if (!result.Tables.Contains(table))
                    result.Tables.Add(table);
                Column c = result.Columns[i];
                c.TableNumber = result.Tables.IndexOf(table) + 1;
                c.BaseName = row["BaseColumnName"] as string;
                // A key column that came back NULL (the outer side of a join) is no key of these rows.
                c.IsKey = c.BaseName != null && keyColumns.Contains(table + "." + c.BaseName) && !result.Rows.Exists(r => r[i] == null);
                c.IsIdentity = c.IsKey && row["IsAutoIncrement"] is bool autoIncrement && autoIncrement;
            }
        }

        private static HashSet<string> ParameterSpellings(string sql, string name)
        {
            HashSet<string> spellings = new HashSet<string>(StringComparer.Ordinal);
            int at = sql.IndexOf(name, StringComparison.OrdinalIgnoreCase);
            while (at >= 0)
            {
                spellings.Add(sql.Substring(at, name.Length));
                at = sql.IndexOf(name, at + name.Length, StringComparison.OrdinalIgnoreCase);
            }
            return spellings;
        }

        private static string SafeTypeName(SqliteDataReader r, int i)
        {
            try { return r.GetDataTypeName(i); }
            catch (InvalidOperationException) { return null; }
        }

        private static readonly HashSet<string> StorageClasses = new HashSet<string> { "INTEGER", "REAL", "TEXT", "BLOB" };

        private Column TypeColumn(string name, string declared, string expression, List<object[]> rows, int index)
        {
            Column c = new Column { Name = name };
            string type = declared;
            // SQLite names an untyped column (a view's computed one) by its value's storage class, BLOB with no row.
            if ((type == null || StorageClasses.Contains(type)) && computedTypes.TryGetValue(name, out string computed)
                && (expression == null || Regex.IsMatch(expression.Trim(), @"^(\w+\.)?\[?" + Regex.Escape(name) + @"\]?$", RegexOptions.IgnoreCase)))
                type = computed;
            if (type != null && StorageClasses.Contains(type) || type == null)
            {
                string guessed = expression == null ? null : ExpressionType(expression);
                if (guessed != null)
                    type = guessed;
                else if (type == "INTEGER")
                {
                    bool wide = rows.Exists(row => row[index] != null && (Values.ToLong(row[index]) > int.MaxValue || Values.ToLong(row[index]) < int.MinValue));
                    type = wide ? "bigint" : "int";
                }
            }
            else if (columnTypes.TryGetValue(name, out string full) && full.StartsWith(type, StringComparison.OrdinalIgnoreCase))
                type = full;
            SetKind(c, type ?? "nvarchar");
            return c;
        }

        /// <summary>Type of a computed column from its expression: SCOPE_IDENTITY, COUNT, CAST/CONVERT,
        /// or the declared type of the first known column it names (SUM(price), ISNULL(total, 0)).</summary>
        private string ExpressionType(string expression)
        {
            string e = expression.Trim();
            if (e.IndexOf("last_insert_rowid()", StringComparison.OrdinalIgnoreCase) >= 0)
                return "decimal(38,0)";
            if (Regex.IsMatch(e, @"^(COUNT|YEAR|MONTH|DAY|DATEDIFF|DATEPART|length|CHARINDEX)\s*\(", RegexOptions.IgnoreCase))
                return "int";
            if (Regex.IsMatch(e, @"^(DATEADD|strftime)\s*\(", RegexOptions.IgnoreCase))
                return "datetime";
            Match cast = Regex.Match(e, @"^CAST\s*\(.*\sAS\s+(\w+(\s*\(\s*\d+\s*(,\s*\d+\s*)?\))?)\s*\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (cast.Success)
                return cast.Groups[1].Value;
            Match convert = Regex.Match(e, @"^CONVERT\s*\(\s*'([^']+)'", RegexOptions.IgnoreCase);
            if (convert.Success)
                return convert.Groups[1].Value;
            foreach (Match m in Regex.Matches(e, @"\[([^\]]+)\]|\b([A-Za-z_]\w*)\b(?!\s*\()"))
            {
                string id = m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value;
                if (columnTypes.TryGetValue(id, out string t))
                    return t == "INTEGER" ? "int" : t;
            }
            return null;
        }

        private static void SetKind(Column c, string type)
        {
            Match m = Regex.Match(type.Trim().ToLowerInvariant(), @"^(\w+)\s*(\(\s*(\d+|max)\s*(,\s*(\d+)\s*)?\))?");
            string t = m.Groups[1].Value;
            switch (t)
            {
                case "int": case "integer": c.Kind = ColKind.Int; c.Size = 4; break;
                case "bigint": c.Kind = ColKind.Int; c.Size = 8; break;
                case "smallint": c.Kind = ColKind.Int; c.Size = 2; break;
                case "tinyint": c.Kind = ColKind.Int; c.Size = 1; break;
                case "bit": c.Kind = ColKind.Bit; break;
                case "float": case "real": case "double": c.Kind = ColKind.Float; break;
                case "money": case "smallmoney": c.Kind = ColKind.Money; break;
                case "decimal": case "numeric":
                    c.Kind = ColKind.Decimal;
                    c.Precision = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 18;
                    c.Scale = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0;
                    break;
                case "datetime": case "smalldatetime": case "date": case "datetime2": c.Kind = ColKind.DateTime; break;
                case "time": c.Kind = ColKind.Time; break;
                case "uniqueidentifier": c.Kind = ColKind.Guid; break;
                case "varbinary": case "binary": case "image": case "blob": case "timestamp": c.Kind = ColKind.Binary; break;
                default: c.Kind = ColKind.Text; break;
            }
        }
    }

    /// <summary>Conversions between the values SqlClient sends, SQLite stores and TDS returns.</summary>
    internal static class Values
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                // The "fff" format cuts off any time below a millisecond. SQL Server's datetime2
                // keeps time to 100 ns, and its datetime rounds to steps of about 3 ms instead.
                case DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
                // Decimals are stored in SQLite as doubles, so a value with more than about 15
                // significant digits loses its last digits. SQL Server stores decimal and money
                // values exactly.
                case decimal m: return (double)m;
                case float f: return (double)f;
                case Guid g: return g.ToString("D").ToUpperInvariant();
                default: return v;
            }
        }

        public static long ToLong(object v)
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (long)Math.Round(d);
                case string s: return (long)decimal.Parse(s, CultureInfo.InvariantCulture);
                default: return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            }
        }

        public static bool ToBool(object v)
        {
            if (v is string s)
                return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            return ToLong(v) != 0;
        }

        public static double ToDouble(object v)
        {
            return Convert.ToDouble(v, CultureInfo.InvariantCulture);
        }

        public static decimal ToDecimal(object v)
        {
            if (v is double d)
                return Math.Round((decimal)d, 10);
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        public static DateTime ToDateTime(object v)
        {
            if (v is string s)
                return DateTime.Parse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces);
            if (v is long l)
                return new DateTime(1900, 1, 1).AddDays(l);
            if (v is double d)
                return new DateTime(1900, 1, 1).AddDays(d);
            return Convert.ToDateTime(v, CultureInfo.InvariantCulture);
        }

        public static Guid ToGuid(object v)
        {
            return v is byte[] b ? new Guid(b) : Guid.Parse(Convert.ToString(v));
        }

        public static string ToText(object v)
        {
            return v is double d ? d.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
