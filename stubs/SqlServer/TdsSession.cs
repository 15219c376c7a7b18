// One client connection: reads TDS messages, runs them on the session's SQLite connection and
// writes the answer tokens (LOGINACK, ENVCHANGE, COLMETADATA, ROW, ERROR, DONE...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed class TdsSession
    {
        private const int PacketSize = 4096;
        private readonly TcpClient client;
        private readonly Database db;
        private Stream stream;
        private SqliteConnection conn;
        private long transactionId;
        private int generation;
        private static long nextTransaction = 1;

        public TdsSession(TcpClient client, Database db)
        {
            this.client = client;
            this.db = db;
        }

        public void Run()
        {
            try
            {
                stream = client.GetStream();
                generation = db.Generation;
                conn = db.Open();
                while (true)
                {
                    byte type;
                    byte status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null)
                        break;
                    if ((status & 0x08) != 0 && transactionId != 0)
                        Rollback();
                    if (generation != db.Generation && transactionId == 0)
                    {
                        // MedicalCabinet was attached from another file.
                        conn.Dispose();
                        generation = db.Generation;
                        conn = db.Open();
                    }
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(msg)) return; break;
                        case 0x01: Batch(msg); break;
                        case 0x03: Rpc(msg); break;
                        case 0x0E: TransactionRequest(msg); break;
                        // An attention signal only gets a DONE with the attention-acknowledged
                        // bit. Each request here is answered in full before the next one is read,
                        // so no batch is running to stop. SQL Server first cancels the request
                        // that is still running.
                        case 0x06: Send(Done(0xFD, 0x20, 0, 0)); break;
                        default: Send(Error(50000, "Unsupported TDS message " + type), Done(0xFD, 0x02, 0, 0)); break;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception e)
            {
                Console.Error.WriteLine("Session ended: " + e);
            }
            finally
            {
                if (transactionId != 0)
                    Rollback();
                conn?.Dispose();
                client.Dispose();
            }
        }

        // ---- messages ----

        private byte[] ReadMessage(out byte type, out byte status)
        {
            MemoryStream body = new MemoryStream();
            type = 0;
            status = 0;
            byte[] header = new byte[8];
            do
            {
                if (!ReadFully(header, 8))
                    return null;
                type = header[0];
                status = header[1];
                int length = (header[2] << 8) | header[3];
                byte[] data = new byte[length - 8];
                if (!ReadFully(data, data.Length))
                    return null;
                body.Write(data, 0, data.Length);
            }
            while ((status & 0x01) == 0);
            return body.ToArray();
        }

        private bool ReadFully(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return false;
                read += n;
            }
            return true;
        }

        private void Send(params byte[][] tokens)
        {
            MemoryStream all = new MemoryStream();
            foreach (byte[] t in tokens)
                all.Write(t, 0, t.Length);
            byte[] data = all.ToArray();
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        private void PreLogin()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS, terminator
            byte[][] options = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            Tokens t = new Tokens();
            for (int i = 0; i < options.Length; i++)
            {
                t.U8((byte)i).BE16(offset).BE16(options[i].Length);
                offset += options[i].Length;
            }
            t.U8(0xFF);
            foreach (byte[] o in options)
                t.Bytes(o);
            Send(t.ToArray());
        }

        /// <summary>LOGIN7: the user, password (each byte XOR 0xA5 with its nibbles swapped) and database are checked
        /// as SQL Server checks them; a refused login gets its error and the connection closes.</summary>
        private bool Login(byte[] msg)
        {
            string user = LoginField(msg, 40, false), password = LoginField(msg, 44, true), database = LoginField(msg, 68, false);
            bool integrated = (msg[25] & 0x80) != 0;
            string error = db.CheckLogin(conn, user, password, database, integrated, out int number, out string opened);
            if (error != null)
            {
                Send(Error(number, error, 14), number == 4060 ? Error(18456, "Login failed for user '" + user + "'.", 14) : new byte[0], Done(0xFD, 0x02, 0, 0));
                return false;
            }
            Database.CurrentLogin = user;
            Tokens ack = new Tokens();
            // LOGINACK always reports TDS 7.4 and the same server version, whatever the client
            // offered. SQL Server answers with the TDS version agreed with the client.
            ack.U8(1).Bytes(new byte[] { 0x74, 0, 0, 4 }).BVarChar("Microsoft SQL Server").Bytes(new byte[] { 10, 50, 0x06, 0x40 });
            Send(EnvChange(1, opened, "master"),
                EnvCollation(),
                EnvChange(4, PacketSize.ToString(), PacketSize.ToString()),
                new Tokens().U8(0xAD).U16(ack.Length).Bytes(ack.ToArray()).ToArray(),
                Done(0xFD, 0, 0, 0));
            return true;
        }

        private static string LoginField(byte[] msg, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(msg, at), chars = BitConverter.ToUInt16(msg, at + 2);
            byte[] text = new byte[chars * 2];
            Buffer.BlockCopy(msg, offset, text, 0, text.Length);
            if (password)
                for (int i = 0; i < text.Length; i++)
                {
                    int b = text[i] ^ 0xA5;
                    text[i] = (byte)((b << 4) | (b >> 4));
                }
            return Encoding.Unicode.GetString(text);
        }

        private static int SkipAllHeaders(byte[] msg)
        {
            return BitConverter.ToInt32(msg, 0);
        }

        private void Batch(byte[] msg)
        {
            int start = SkipAllHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
            Send(Run(sql, new Dictionary<string, object>(), false).ToArray());
        }

        private void Rpc(byte[] msg)
        {
            int pos = SkipAllHeaders(msg);
            RpcReader r = new RpcReader(msg, pos);
            string proc;
            int nameLength = r.U16();
            if (nameLength == 0xFFFF)
            {
                int id = r.U16();
                proc = id == 10 ? "sp_executesql" : "proc" + id;
            }
            else
                proc = r.Text(nameLength);
            r.U16(); // option flags
            List<RpcParam> args = new List<RpcParam>();
            try
            {
                while (!r.AtEnd)
                    args.Add(r.Parameter());
            }
            catch (TSqlException e)
            {
                Send(Error(e.Number, e.Message), Done(0xFE, 0x02, 0, 0));
                return;
            }

            // sp_executesql runs its batch with the parameters after it; a stored procedure the database holds, its
            // body with all the parameters of the call.
            bool executeSql = proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && args.Count > 0;
            // For sp_executesql, the second argument (the parameter declaration string) is skipped
            // and never compared with the values sent. SQL Server parses that declaration and
            // converts or refuses parameters that do not match it.
            string body = executeSql ? Convert.ToString(args[0].Value) : db.ProcedureBody(conn, proc);
            int first = executeSql ? 2 : 0;
            if (body != null)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = first; i < args.Count; i++)
                    parameters[args[i].Name] = args[i].Value;
                Tokens t = Run(body, parameters, true);
                // The RETURNSTATUS token always carries 0. SQL Server sends the value given by the
                // procedure's RETURN statement.
                t.U8(0x79).I32(0);
                // Output parameters go back as RETURNVALUE tokens, with what the batch assigned them.
                for (int i = first; i < args.Count; i++)
                {
                    if (!args[i].Output)
                        continue;
                    t.U8(0xAC).U16(i - first).BVarChar(args[i].Name).U8(1);
                    WriteTypeInfo(t, args[i].Type);
                    WriteValue(t, args[i].Type, parameters[args[i].Name]);
                }
                t.Bytes(Done(0xFE, 0, 0, 0));
                Send(t.ToArray());
            }
            else
            {
                // Other stored procedures of a real server do not exist here.
                Send(Error(2812, "Could not find stored procedure '" + proc + "'."), Done(0xFE, 0x02, 0, 0));
            }
        }

        private void TransactionRequest(byte[] msg)
        {
            int pos = SkipAllHeaders(msg);
            int request = BitConverter.ToUInt16(msg, pos);
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            try
            {
                switch (request)
                {
                    // The isolation level and transaction name that follow the request type are
                    // never read, so BEGIN runs with SQLite's default behaviour. SQL Server
                    // applies the requested level and name.
                    case 5: // TM_BEGIN_XACT
                        Exec("BEGIN");
                        transactionId = System.Threading.Interlocked.Increment(ref nextTransaction);
                        Send(EnvBytes(8, BitConverter.GetBytes(transactionId), new byte[0]), Done(0xFD, 0, 0, 0));
                        return;
                    case 7: // TM_COMMIT_XACT
                        Exec("COMMIT");
                        transactionId = 0;
                        Send(EnvBytes(9, new byte[0], descriptor), Done(0xFD, 0, 0, 0));
                        return;
                    case 8: // TM_ROLLBACK_XACT
                        Rollback();
                        Send(EnvBytes(10, new byte[0], descriptor), Done(0xFD, 0, 0, 0));
                        return;
                    // Every other transaction manager request, such as a savepoint, gets a plain
                    // DONE and changes nothing. SQL Server carries these requests out.
                    default:
                        Send(Done(0xFD, 0, 0, 0));
                        return;
                }
            }
            catch (SqliteException e)
            {
                Send(Error(Database.ErrorNumber(e), e.Message), Done(0xFD, 0x02, 0, 0));
            }
        }

        private void Rollback()
        {
            try { Exec("ROLLBACK"); } catch (SqliteException) { }
            transactionId = 0;
        }

        private void Exec(string sql)
        {
            using SqliteCommand c = conn.CreateCommand();
            c.CommandText = sql;
            c.ExecuteNonQuery();
        }

        /// <summary>Runs a batch; each statement gets its result set and DONE (DONEINPROC in RPC).</summary>
        private Tokens Run(string sql, Dictionary<string, object> parameters, bool inProc)
        {
            Tokens t = new Tokens();
            byte doneToken = inProc ? (byte)0xFF : (byte)0xFD;
            List<Result> results = new List<Result>();
            string error = null;
            int errorNumber = 0;
            try
            {
                db.Execute(conn, sql, parameters, results);
            }
            catch (SqliteException e)
            {
                error = e.Message;
                errorNumber = Database.ErrorNumber(e);
            }
            catch (TSqlException e)
            {
                error = e.Message;
                errorNumber = e.Number;
            }
            catch (InvalidOperationException e)
            {
                // Microsoft.Data.Sqlite refuses a statement naming a parameter that was not sent.
                error = e.Message;
                errorNumber = 137;
            }
            for (int i = 0; i < results.Count; i++)
            {
                Result r = results[i];
                bool more = inProc || i < results.Count - 1 || error != null;
                if (r.Columns != null)
                {
                    try
                    {
                        Tokens rows = new Tokens();
                        WriteResult(rows, r);
                        t.Bytes(rows.ToArray());
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
                    {
                        t.Bytes(Error(245, "Conversion failed: " + e.Message));
                        t.Bytes(Done(doneToken, (ushort)(0x02 | (inProc ? 1 : 0)), 0, 0));
                        return t;
                    }
                    t.Bytes(Done(doneToken, (ushort)(0x10 | (more ? 1 : 0)), 0xC1, r.Rows.Count));
                }
                else
                    t.Bytes(Done(doneToken, (ushort)((r.RowsAffected >= 0 ? 0x10 : 0) | (more ? 1 : 0)), 0xC3, Math.Max(r.RowsAffected, 0)));
            }
            if (error != null)
            {
                t.Bytes(Error(errorNumber, error));
                t.Bytes(Done(doneToken, (ushort)(0x02 | (inProc ? 1 : 0)), 0, 0));
            }
            else if (results.Count == 0)
                t.Bytes(Done(doneToken, (ushort)(inProc ? 1 : 0), 0, 0));
            return t;
        }

        private static void WriteResult(Tokens t, Result r)
        {
            t.U8(0x81).U16(r.Columns.Count);
            foreach (Column c in r.Columns)
            {
                WriteTypeInfo(t, c);
                t.BVarChar(c.Name);
            }
            if (r.Tables != null)
            {
                // TABNAME (one-part names) and COLINFO: table of each column, KEY, EXPRESSION, DIFFERENT_NAME.
                Tokens names = new Tokens();
                foreach (string table in r.Tables)
                    names.U8(1).U16(table.Length).Bytes(Encoding.Unicode.GetBytes(table));
                t.U8(0xA4).U16(names.Length).Bytes(names.ToArray());
                Tokens info = new Tokens();
                for (int i = 0; i < r.Columns.Count; i++)
                {
                    Column c = r.Columns[i];
                    bool different = c.TableNumber > 0 && c.BaseName != null && !c.BaseName.Equals(c.Name, StringComparison.Ordinal);
                    info.U8((byte)(i + 1)).U8((byte)c.TableNumber)
                        .U8((byte)((c.TableNumber == 0 ? 0x04 : 0) | (c.IsKey ? 0x08 : 0) | (different ? 0x20 : 0)));
                    if (different)
                        info.BVarChar(c.BaseName);
                }
                t.U8(0xA5).U16(info.Length).Bytes(info.ToArray());
            }
            foreach (object[] row in r.Rows)
            {
                t.U8(0xD1);
                for (int i = 0; i < row.Length; i++)
                    WriteValue(t, r.Columns[i], row[i]);
            }
        }

        private static void WriteTypeInfo(Tokens t, Column c)
        {
                // user type, flags: nullable (but an int key, sent as a fixed NOT NULL int), updatable unknown (not read-only),
                // identity for an IDENTITY key
                t.I32(0).U16(FixedKey(c) ? (c.IsIdentity ? 0x0018 : 0x0008) : 0x0009);
                if (FixedKey(c))
                {
                    t.U8((byte)(c.Size == 1 ? 0x30 : c.Size == 2 ? 0x34 : c.Size == 4 ? 0x38 : 0x7F));
                    return;
                }
                switch (c.Kind)
                {
                    case ColKind.Int: t.U8(0x26).U8((byte)c.Size); break;
                    case ColKind.Bit: t.U8(0x68).U8(1); break;
                    case ColKind.Float: t.U8(0x6D).U8(8); break;
                    // Every decimal column is described with the 17-byte length, whatever its
                    // precision. SQL Server uses 5, 9, 13 or 17 bytes according to the precision.
                    case ColKind.Decimal: t.U8(0x6A).U8(17).U8((byte)c.Precision).U8((byte)c.Scale); break;
                    case ColKind.Money: t.U8(0x6E).U8(8); break;
                    case ColKind.DateTime: t.U8(0x6F).U8(8); break;
                    // Every time column is described as scale 7 with five value bytes, whatever
                    // scale it was declared with. SQL Server reports the column's own scale.
                    case ColKind.Time: t.U8(0x29).U8(7); break;
                    case ColKind.Guid: t.U8(0x24).U8(16); break;
                    // Binary columns always go out as VARBINARY(MAX), and text columns as
                    // NVARCHAR(MAX) in the fixed collation, whatever length they were declared
                    // with. SQL Server reports the declared type and length.
                    case ColKind.Binary: t.U8(0xA5).U16(0xFFFF); break;
                    default: t.U8(0xE7).U16(0xFFFF).Bytes(Collation); break;
                }
        }

        /// <summary>A key column of a browse-mode result: NOT NULL, so the client's DataTable takes it as primary key.</summary>
        private static bool FixedKey(Column c)
        {
            return c.IsKey && c.Kind == ColKind.Int;
        }

        private static void WriteValue(Tokens t, Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Kind)
            {
                case ColKind.Int:
                    if (isNull) { t.U8(0); return; }
                    long l = Values.ToLong(v);
                    if (!FixedKey(c))
                        t.U8((byte)c.Size);
                    if (c.Size == 1) t.U8((byte)l);
                    else if (c.Size == 2) t.U16((int)l);
                    else if (c.Size == 4) t.I32((int)l);
                    else t.Bytes(BitConverter.GetBytes(l));
                    return;
                case ColKind.Bit:
                    if (isNull) { t.U8(0); return; }
                    t.U8(1).U8((byte)(Values.ToBool(v) ? 1 : 0));
                    return;
                case ColKind.Float:
                    if (isNull) { t.U8(0); return; }
                    t.U8(8).Bytes(BitConverter.GetBytes(Values.ToDouble(v)));
                    return;
                case ColKind.Decimal:
                    if (isNull) { t.U8(0); return; }
                    decimal d = Math.Round(Values.ToDecimal(v), c.Scale, MidpointRounding.AwayFromZero);
                    System.Numerics.BigInteger scaled = new System.Numerics.BigInteger(Math.Abs(d) * Pow10(c.Scale));
                    byte[] mag = new byte[16];
                    byte[] raw = scaled.ToByteArray();
                    Buffer.BlockCopy(raw, 0, mag, 0, Math.Min(raw.Length, 16));
                    t.U8(17).U8((byte)(d < 0 ? 0 : 1)).Bytes(mag);
                    return;
                case ColKind.Money:
                    if (isNull) { t.U8(0); return; }
                    long m = (long)Math.Round(Values.ToDecimal(v) * 10000m, MidpointRounding.AwayFromZero);
                    t.U8(8).I32((int)(m >> 32)).I32((int)(m & 0xFFFFFFFF));
                    return;
                case ColKind.DateTime:
                    if (isNull) { t.U8(0); return; }
                    DateTime dt = Values.ToDateTime(v);
                    TimeSpan span = dt - new DateTime(1900, 1, 1);
                    int days = (int)Math.Floor(span.TotalDays);
                    uint ticks = (uint)Math.Round((dt - new DateTime(1900, 1, 1).AddDays(days)).TotalMilliseconds * 0.3);
                    t.U8(8).I32(days).I32((int)ticks);
                    return;
                case ColKind.Time:
                    if (isNull) { t.U8(0); return; }
                    // TIME(7): 100 ns units since midnight, five bytes.
                    long units = (v is TimeSpan ts ? ts : TimeSpan.Parse(Convert.ToString(v), System.Globalization.CultureInfo.InvariantCulture)).Ticks;
                    t.U8(5).Bytes(BitConverter.GetBytes(units)[..5]);
                    return;
                case ColKind.Guid:
                    if (isNull) { t.U8(0); return; }
                    t.U8(16).Bytes(Values.ToGuid(v).ToByteArray());
                    return;
                case ColKind.Binary:
                    if (isNull) { t.Bytes(BitConverter.GetBytes(ulong.MaxValue)); return; }
                    t.Plp(v is byte[] b ? b : Encoding.UTF8.GetBytes(Convert.ToString(v)));
                    return;
                default:
                    if (isNull) { t.Bytes(BitConverter.GetBytes(ulong.MaxValue)); return; }
                    t.Plp(Encoding.Unicode.GetBytes(Values.ToText(v)));
                    return;
            }
        }

        private static decimal Pow10(int n)
        {
            decimal p = 1;
            for (int i = 0; i < n; i++)
                p *= 10;
            return p;
        }

        // ---- tokens ----

        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static byte[] Done(byte token, ushort status, int curCmd, long count)
        {
            return new Tokens().U8(token).U16(status).U16(curCmd).Bytes(BitConverter.GetBytes(count)).ToArray();
        }

        internal static byte[] Error(int number, string message, byte severity = 16)
        {
            message = System.Text.RegularExpressions.Regex.Replace(message, @"^SQLite Error \d+: '(.*)'\.$", "$1", System.Text.RegularExpressions.RegexOptions.Singleline);
            Tokens body = new Tokens();
            body.I32(number).U8(1).U8(severity).U16(message.Length).Bytes(Encoding.Unicode.GetBytes(message))
                .BVarChar("STANDIN").BVarChar("").I32(1);
            return new Tokens().U8(0xAA).U16(body.Length).Bytes(body.ToArray()).ToArray();
        }

        private static byte[] EnvChange(byte type, string newValue, string oldValue)
        {
            Tokens body = new Tokens().U8(type).BVarChar(newValue).BVarChar(oldValue);
            return new Tokens().U8(0xE3).U16(body.Length).Bytes(body.ToArray()).ToArray();
        }

        private static byte[] EnvCollation()
        {
            return EnvBytes(7, Collation, new byte[0]);
        }

        private static byte[] EnvBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            Tokens body = new Tokens().U8(type).U8((byte)newValue.Length).Bytes(newValue).U8((byte)oldValue.Length).Bytes(oldValue);
            return new Tokens().U8(0xE3).U16(body.Length).Bytes(body.ToArray()).ToArray();
        }
    }

    /// <summary>Little-endian token writer.</summary>
    internal sealed class Tokens
    {
        private readonly MemoryStream ms = new MemoryStream();
        public int Length => (int)ms.Length;
        public Tokens U8(byte b) { ms.WriteByte(b); return this; }
        public Tokens U16(int v) { ms.WriteByte((byte)v); ms.WriteByte((byte)(v >> 8)); return this; }
        public Tokens BE16(int v) { ms.WriteByte((byte)(v >> 8)); ms.WriteByte((byte)v); return this; }
        public Tokens I32(int v) { return Bytes(BitConverter.GetBytes(v)); }
        public Tokens Bytes(byte[] b) { ms.Write(b, 0, b.Length); return this; }
        public Tokens BVarChar(string s) { U8((byte)s.Length); return Bytes(Encoding.Unicode.GetBytes(s)); }
        public Tokens Plp(byte[] data)
        {
            Bytes(BitConverter.GetBytes((ulong)data.Length));
            if (data.Length > 0)
                I32(data.Length).Bytes(data);
            return I32(0);
        }
        public byte[] ToArray() { return ms.ToArray(); }
    }

    internal sealed class RpcParam
    {
        public string Name;
        public object Value;
        public bool Output;
        public Column Type;
    }

    /// <summary>Reads the parameters of an RPC request (name, status, TYPE_INFO, value).</summary>
    internal sealed class RpcReader
    {
        private readonly byte[] b;
        private int p;

        public RpcReader(byte[] b, int p) { this.b = b; this.p = p; }
        public bool AtEnd => p >= b.Length || b[p] == 0xFF || b[p] == 0xFE;
        public int U8() { return b[p++]; }
        public int U16() { int v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, p); p += 4; return v; }
        public string Text(int chars) { string s = Encoding.Unicode.GetString(b, p, chars * 2); p += chars * 2; return s; }
        private byte[] Take(int n) { byte[] r = new byte[n]; Buffer.BlockCopy(b, p, r, 0, n); p += n; return r; }

        public RpcParam Parameter()
        {
            string name = Text(U8());
            bool output = (U8() & 0x01) != 0;
            int type = U8();
            object value;
            Column column = new Column { Name = name, Kind = ColKind.Text };
            switch (type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: column.Kind = ColKind.Int; column.Size = type == 0x30 ? 1 : type == 0x34 ? 2 : type == 0x38 ? 4 : 8; break;
                case 0x26: column.Kind = ColKind.Int; column.Size = b[p]; break;
                case 0x32: case 0x68: column.Kind = ColKind.Bit; break;
                case 0x3E: case 0x6D: column.Kind = ColKind.Float; break;
                case 0x6E: column.Kind = ColKind.Money; break;
                case 0x6F: case 0x28: case 0x2A: case 0x2B: column.Kind = ColKind.DateTime; break;
                case 0x29: column.Kind = ColKind.Time; break;
                case 0x24: column.Kind = ColKind.Guid; break;
                case 0x6A: case 0x6C: column.Kind = ColKind.Decimal; column.Precision = b[p + 1]; column.Scale = b[p + 2]; break;
                case 0xA5: case 0xAD: case 0x22: column.Kind = ColKind.Binary; break;
            }
            switch (type)
            {
                case 0x30: value = (long)U8(); break;
                case 0x34: value = (long)(short)U16(); break;
                case 0x38: value = (long)I32(); break;
                case 0x7F: value = BitConverter.ToInt64(Take(8), 0); break;
                case 0x32: value = U8() != 0; break;
                case 0x3E: value = BitConverter.ToDouble(Take(8), 0); break;
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6E: // MONEYN
                case 0x6F: // DATETIMN
                case 0x24: // GUIDN
                {
                    U8();
                    int len = U8();
                    value = len == 0 ? null : Fixed(type, Take(len));
                    break;
                }
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                {
                    U8();
                    U8();
                    int scale = U8();
                    int len = U8();
                    if (len == 0) { value = null; break; }
                    int sign = U8();
                    byte[] mag = Take(len - 1);
                    System.Numerics.BigInteger n = new System.Numerics.BigInteger(mag, isUnsigned: true);
                    decimal d = (decimal)n;
                    for (int i = 0; i < scale; i++)
                        d /= 10;
                    value = sign == 0 ? -d : d;
                    break;
                }
                case 0x28: // DATEN
                {
                    int len = U8();
                    if (len == 0) { value = null; break; }
                    byte[] raw = Take(3);
                    value = new DateTime(1, 1, 1).AddDays(raw[0] | (raw[1] << 8) | (raw[2] << 16));
                    break;
                }
                case 0x29: case 0x2A: case 0x2B: // TIMEN, DATETIME2N, DATETIMEOFFSETN
                {
                    int scale = U8();
                    int len = U8();
                    if (len == 0) { value = null; break; }
                    byte[] raw = Take(len);
                    int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = timeLen - 1; i >= 0; i--)
                        units = (units << 8) | raw[i];
                    for (int i = scale; i < 7; i++)
                        units *= 10;
                    if (type == 0x29) { value = new TimeSpan(units).ToString(); break; }
                    int days = raw[timeLen] | (raw[timeLen + 1] << 8) | (raw[timeLen + 2] << 16);
                    value = new DateTime(1, 1, 1).AddDays(days).AddTicks(units);
                    break;
                }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: // NVARCHAR, VARCHAR, NCHAR, CHAR
                case 0xA5: case 0xAD: // VARBINARY, BINARY
                {
                    int max = U16();
                    bool text = type != 0xA5 && type != 0xAD;
                    if (text)
                        Take(5);
                    byte[] data = max == 0xFFFF ? ReadPlp() : ReadShort();
                    value = data == null ? null : !text ? data : (type == 0xE7 || type == 0xEF) ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    break;
                }
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    I32();
                    if (type != 0x22)
                        Take(5);
                    int len = I32();
                    byte[] data = len == -1 ? null : Take(len);
                    value = data == null ? null : type == 0x22 ? data : type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                    break;
                }
                default:
                    throw new TSqlException(8016, "Unsupported parameter type 0x" + type.ToString("X2") + " for " + name);
            }
            return new RpcParam { Name = name, Value = value, Output = output, Type = column };
        }

        private byte[] ReadShort()
        {
            int len = U16();
            return len == 0xFFFF ? null : Take(len);
        }

        private byte[] ReadPlp()
        {
            ulong total = BitConverter.ToUInt64(b, p);
            p += 8;
            if (total == ulong.MaxValue)
                return null;
            MemoryStream ms = new MemoryStream();
            int chunk;
            while ((chunk = I32()) != 0)
                ms.Write(Take(chunk), 0, chunk);
            return ms.ToArray();
        }

        private static object Fixed(int type, byte[] v)
        {
            switch (type)
            {
                case 0x26:
                    return v.Length == 1 ? v[0] : v.Length == 2 ? BitConverter.ToInt16(v, 0) : v.Length == 4 ? BitConverter.ToInt32(v, 0) : (object)BitConverter.ToInt64(v, 0);
                case 0x68:
                    return v[0] != 0;
                case 0x6D:
                    return v.Length == 4 ? BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                case 0x6E:
                    long m = v.Length == 4 ? BitConverter.ToInt32(v, 0) : ((long)BitConverter.ToInt32(v, 0) << 32) | BitConverter.ToUInt32(v, 4);
                    return m / 10000m;
                case 0x6F:
                    DateTime baseDate = new DateTime(1900, 1, 1);
                    if (v.Length == 4)
                        return baseDate.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2));
                    return baseDate.AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3));
                default:
                    return new Guid(v);
            }
        }
    }
}
