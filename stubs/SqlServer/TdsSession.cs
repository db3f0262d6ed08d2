// Part of the stand-in for Microsoft SQL Server: one client connection, speaking the part of MS-TDS 7.4
// that Mono's System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7, SQL batches, RPC calls of
// sp_executesql, transaction manager requests, ATTENTION), each statement run by SQLite on the connection's
// catalog file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    sealed class TdsSession
    {
        const byte Batch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        const ushort DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
        const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        // SQL_Latin1_General_CP1_CI_AS, for the ENVCHANGE and every NVARCHAR column.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly Regex IsoDateTime = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d{1,7})?$");

        enum Kind { Int1, Int2, Int4, Int8, Bit, Float, DateTime, NVarChar, NVarCharMax, Binary }

        readonly TcpClient client;
        readonly Stream net;
        readonly Dictionary<string, string> catalogs;
        readonly MemoryStream output = new MemoryStream();
        readonly BinaryWriter o;
        int packetSize = 4096;
        SqliteConnection db;
        static long transactions;
        long transaction; // the open transaction's descriptor, 0 when none

        public TdsSession(TcpClient client, Dictionary<string, string> catalogs)
        {
            this.client = client;
            net = client.GetStream();
            this.catalogs = catalogs;
            o = new BinaryWriter(output, Encoding.Unicode);
        }

        public void Run()
        {
            try
            {
                for (;;)
                {
                    byte[] msg = ReadMessage(out byte type, out byte status);
                    if (msg == null) return;
                    // A header status with 0x08 (reset connection: a connection taken again from the client's
                    // pool) resets the session's state: its open transaction is rolled back (no SET options are
                    // kept). 0x10 resets it but keeps the transaction, so leaves nothing to do.
                    if ((status & 0x08) != 0) End("ROLLBACK");
                    switch (type)
                    {
                        case PreLogin: SendPreLogin(); break;
                        case Login7:
                            int size = Login(msg);
                            Flush(true);
                            if (size == 0) return;
                            packetSize = size; // the login reply still goes in packets of the old size
                            continue;
                        case Batch: Execute(Utf16(msg, Headers(msg), msg.Length - Headers(msg)), new List<(string, object)>()); break;
                        case Rpc: ExecuteRpc(msg); break;
                        case TransactionManager: Transaction(msg); break;
                        // Requests are handled one at a time, so an attention is answered only
                        // after the previous request has had its full reply, and nothing is
                        // cancelled as SQL Server would.
                        case Attention: Done(DoneAttn, 0, 0); break;
                        default: Error("request type " + type + " is not supported", 50000, 16); Done(DoneError, 0, 0); break;
                    }
                    Flush(true);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine("connection dropped: " + e); }
            finally
            {
                db?.Dispose(); // SQLite rolls back the open transaction of a dropped connection
                client.Close();
            }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type, out byte status)
        {
            var msg = new MemoryStream();
            var h = new byte[8];
            type = status = 0;
            do
            {
                if (!ReadFull(h)) return null;
                type = h[0];
                status |= h[1];
                var body = new byte[((h[2] << 8) | h[3]) - 8];
                if (!ReadFull(body)) return null;
                msg.Write(body, 0, body.Length);
            } while ((h[1] & 1) == 0);
            return msg.ToArray();
        }

        bool ReadFull(byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = net.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        // Sends the reply written so far in packets of the negotiated size; the last one ends the message.
        void Flush(bool end)
        {
            o.Flush();
            byte[] b = output.ToArray();
            int max = packetSize - 8, pos = 0;
            for (; b.Length - pos > max; pos += max) Packet(b, pos, max, false);
            output.SetLength(0);
            if (end) Packet(b, pos, b.Length - pos, true);
            else output.Write(b, pos, b.Length - pos);
        }

        byte packetId;
        void Packet(byte[] b, int pos, int len, bool last)
        {
            var p = new byte[len + 8];
            p[0] = Reply;
            p[1] = (byte)(last ? 1 : 0);
            p[2] = (byte)((len + 8) >> 8);
            p[3] = (byte)(len + 8);
            p[6] = ++packetId;
            if (last) packetId = 0;
            Buffer.BlockCopy(b, pos, p, 8, len);
            net.Write(p, 0, p.Length);
        }

        // ---- login ----

        void SendPreLogin()
        {
            // Options VERSION, ENCRYPTION (2 = ENCRYPT_NOT_SUP: no TLS), INSTOPT, MARS (off); then their data.
            byte[] tokens = { 0, 1, 2, 4 };
            byte[][] data = { new byte[] { 11, 0, 0x08, 0x34, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                o.Write(tokens[i]);
                o.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)0, (byte)data[i].Length });
                offset += data[i].Length;
            }
            o.Write((byte)0xFF);
            foreach (byte[] d in data) o.Write(d);
        }

        // Returns the negotiated packet size, or 0 when the login fails.
        int Login(byte[] m)
        {
            // Only the packet size and the database name are read from LOGIN7, so the user name
            // and password are never checked, whereas SQL Server authenticates the login.
            int size = BitConverter.ToInt32(m, 8);
            string catalog = Utf16(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
            if (!catalogs.TryGetValue(catalog, out string file))
            {
                Error("Cannot open database \"" + catalog + "\" requested by the login. The login failed.", 4060, 11);
                Done(DoneError, 0, 0);
                return 0;
            }
            db = Program.Open(file);
            EnvChange(1, catalog, "master");
            o.Write((byte)0xE3); o.Write((ushort)8); o.Write((byte)7); o.Write((byte)5); o.Write(Collation); o.Write((byte)0);
            const string server = "Microsoft SQL Server";
            o.Write((byte)0xAD); o.Write((ushort)(10 + server.Length * 2));
            o.Write((byte)1); o.Write(new byte[] { 0x74, 0, 0, 4 }); // TDS 7.4
            BVarChar(server); o.Write(new byte[] { 11, 0, 0x08, 0x34 });
            int negotiated = size < 512 ? 4096 : Math.Min(size, 32767);
            EnvChange(4, negotiated.ToString(Inv), "4096");
            Done(0, 0, 0);
            return negotiated;
        }

        void EnvChange(byte type, string now, string before)
        {
            o.Write((byte)0xE3); o.Write((ushort)(3 + 2 * (now.Length + before.Length)));
            o.Write(type); BVarChar(now); BVarChar(before);
        }

        // ---- requests ----

        static int Headers(byte[] m) => BitConverter.ToInt32(m, 0); // ALL_HEADERS: skipped by its length

        static string Utf16(byte[] b, int pos, int len) => Encoding.Unicode.GetString(b, pos, len);

        void ExecuteRpc(byte[] m)
        {
            var r = new BinaryReader(new MemoryStream(m));
            r.BaseStream.Position = Headers(m);
            int nameLength = r.ReadUInt16();
            // Any procedure other than sp_executesql, whether given by name or by its id 10, is
            // refused below with error 2812, where SQL Server would run it.
            string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "#proc") : Utf16(r.ReadBytes(nameLength * 2), 0, nameLength * 2);
            r.ReadUInt16(); // option flags
            var args = new List<(string, object)>();
            try
            {
                ReadParameters(r, m, args);
            }
            catch (NotSupportedException e)
            {
                Error(e.Message, 50000, 16);
                Done(DoneError, 0, 0);
                return;
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
            {
                Error("Could not find stored procedure '" + proc + "'.", 2812, 16);
                Done(DoneError, 0, 0);
                return;
            }
            // The second sp_executesql argument, which holds the parameter declarations, is
            // skipped, so each parameter takes the type of the value the client sent rather than
            // its declared type as in SQL Server.
            Execute((string)args[0].Item2, args.GetRange(Math.Min(2, args.Count), args.Count - Math.Min(2, args.Count)));
        }

        static void ReadParameters(BinaryReader r, byte[] m, List<(string, object)> args)
        {
            while (r.BaseStream.Position < m.Length && m[r.BaseStream.Position] < 0x80) // 0x80 or 0xFF: a further RPC (not sent)
            {
                int length = r.ReadByte() * 2;
                string name = Utf16(r.ReadBytes(length), 0, length);
                r.ReadByte(); // status flags
                args.Add((name, Parameter(r)));
            }
        }

        // TYPE_INFO and value of one RPC parameter, for the types AddWithValue sends and SqlDbType.Image.
        static object Parameter(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                    r.ReadByte();
                    switch (r.ReadByte()) { case 0: return null; case 1: return (long)r.ReadByte(); case 2: return (long)r.ReadInt16(); case 4: return (long)r.ReadInt32(); default: return r.ReadInt64(); }
                case 0x68: // BITN
                    r.ReadByte();
                    return r.ReadByte() == 0 ? null : (object)(r.ReadByte() != 0);
                case 0x6D: // FLTN
                    r.ReadByte();
                    switch (r.ReadByte()) { case 0: return null; case 4: return (double)r.ReadSingle(); default: return r.ReadDouble(); }
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                {
                    r.ReadByte(); r.ReadByte();
                    byte scale = r.ReadByte(), length = r.ReadByte();
                    if (length == 0) return null;
                    bool positive = r.ReadByte() == 1;
                    var magnitude = new byte[16];
                    r.Read(magnitude, 0, length - 1);
                    // DECIMAL and NUMERIC parameters become double, so digits beyond double
                    // precision are lost, unlike SQL Server's exact decimal.
                    return (double)new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, scale);
                }
                case 0x6F: // DATETIMEN
                    r.ReadByte();
                    switch (r.ReadByte())
                    {
                        case 0: return null;
                        case 4: return Epoch.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
                        default: return Epoch.AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0));
                    }
                case 0xE7: case 0xEF: // NVARCHAR, NCHAR (collation follows the length)
                case 0xA5: case 0xAD: // BIGVARBINARY, BIGBINARY
                {
                    bool max = r.ReadUInt16() == 0xFFFF;
                    bool text = type == 0xE7 || type == 0xEF;
                    if (text) r.ReadBytes(5);
                    byte[] b = max ? ReadPlp(r) : ReadShortLength(r);
                    return b == null ? null : text ? (object)Encoding.Unicode.GetString(b) : b;
                }
                case 0x63: case 0x22: // NTEXT (collation follows the length), IMAGE: 4-byte lengths
                {
                    r.ReadInt32();
                    if (type == 0x63) r.ReadBytes(5);
                    int length = r.ReadInt32();
                    return length < 0 ? null : type == 0x63 ? (object)Encoding.Unicode.GetString(r.ReadBytes(length)) : r.ReadBytes(length);
                }
                default:
                    throw new NotSupportedException("parameter type 0x" + type.ToString("X2") + " is not supported");
            }
        }

        static byte[] ReadShortLength(BinaryReader r)
        {
            ushort length = r.ReadUInt16();
            return length == 0xFFFF ? null : r.ReadBytes(length);
        }

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return null;
            var b = new MemoryStream();
            for (int chunk; (chunk = r.ReadInt32()) != 0; ) b.Write(r.ReadBytes(chunk), 0, chunk);
            return b.ToArray();
        }

        // BEGIN, COMMIT or ROLLBACK on the session's SQLite connection, so the requests in between (which carry
        // the descriptor in ALL_HEADERS) run inside it. A commit or rollback without an open transaction ends
        // nothing and still succeeds; Mono's client sends a rollback when a connection closes in a transaction.
        void Transaction(byte[] m)
        {
            ushort request = BitConverter.ToUInt16(m, Headers(m));
            // Only TM_BEGIN_XACT, TM_COMMIT_XACT and TM_ROLLBACK_XACT are served, and savepoints
            // and the other transaction manager requests that SQL Server takes get error 50000.
            if (request != 5 && request != 7 && request != 8)
            {
                Error("transaction manager request " + request + " is not supported", 50000, 16);
                Done(DoneError, 0, 0);
                return;
            }
            long ended = 0;
            try
            {
                if (request == 5 && transaction == 0) // TM_BEGIN_XACT; its isolation level and name are not used
                {
                    Sql("BEGIN");
                    transaction = Interlocked.Increment(ref transactions);
                }
                else if (request != 5) ended = End(request == 7 ? "COMMIT" : "ROLLBACK"); // TM_COMMIT_XACT, TM_ROLLBACK_XACT
            }
            catch (SqliteException e)
            {
                Error(e.Message, 50000, 16);
                Done(DoneError, 0, 0);
                return;
            }
            // ENVCHANGE 8 (begin: the new descriptor), 9 (commit) or 10 (rollback: the old one).
            o.Write((byte)0xE3); o.Write((ushort)11); o.Write((byte)(request == 5 ? 8 : request == 7 ? 9 : 10));
            if (request == 5) { o.Write((byte)8); o.Write(transaction); o.Write((byte)0); }
            else { o.Write((byte)0); o.Write((byte)8); o.Write(ended); }
            Done(0, 0, 0);
        }

        // Ends the open transaction, if any, by COMMIT or ROLLBACK; returns its descriptor (0: none).
        long End(string verb)
        {
            long ended = transaction;
            if (ended != 0) Sql(verb);
            transaction = 0;
            return ended;
        }

        void Sql(string sql)
        {
            using (var cmd = new SqliteCommand(sql, db)) cmd.ExecuteNonQuery();
        }

        void Execute(string batch, List<(string name, object value)> args)
        {
            List<string> statements = TSql.Split(batch);
            if (statements.Count == 0) Done(0, 0, 0);
            for (int i = 0; i < statements.Count; i++)
            {
                ushort more = i < statements.Count - 1 ? DoneMore : (ushort)0;
                try
                {
                    Run(TSql.Translate(statements[i]), args, more);
                }
                catch (Exception e) when (!(e is IOException))
                {
                    // The batch stops at the failing statement, as SQL Server does for a compile error.
                    // SQLite's own message follows Mono.Data.Sqlite's first line ("SQLite error").
                    string message = e is SqliteException && e.Message.Contains("\n") ? e.Message.Substring(e.Message.IndexOf('\n') + 1).Trim() : e.Message;
                    // Every failure, whatever its cause, is reported as error 50000 at severity 16
                    // instead of the number SQL Server would give.
                    Error(message, 50000, 16);
                    Done(DoneError, 0, 0);
                    return;
                }
            }
        }

        void Run(string sql, List<(string name, object value)> args, ushort more)
        {
            string verb = TSql.Verb(sql);
            // SET statements are accepted and do nothing, so no option is applied the way SQL
            // Server would apply it.
            if (TSql.IsSessionOption(sql)) { Done(more, 0, 0); return; }
            using (var cmd = new SqliteCommand(sql, db))
            {
                foreach (var (name, value) in args)
                    cmd.Parameters.AddWithValue(name, ToSqlite(value));
                if (verb == "insert" || verb == "update" || verb == "delete")
                {
                    int n = cmd.ExecuteNonQuery();
                    Done((ushort)(more | DoneCount), verb == "insert" ? CmdInsert : verb == "update" ? CmdUpdate : CmdDelete, n);
                    return;
                }
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0) { Done(more, 0, 0); return; }
                    int rows = Result(reader);
                    Done((ushort)(more | DoneCount), CmdSelect, rows);
                }
            }
        }

        static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                case DateTime d: return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
                case decimal m: return (double)m;
                case float f: return (double)f;
                default: return v;
            }
        }

        // ---- results ----

        // COLMETADATA and ROWs of one result set. Rows are read first: an expression column's type comes
        // from its values, and a value that does not convert fails the statement before anything is sent.
        int Result(SqliteDataReader r)
        {
            int n = r.FieldCount;
            var kinds = new Kind?[n];
            // Column types come from SQLite's declared type, or from the values when there is none
            // (for example, an expression), not from a typed schema as in SQL Server, and a column
            // with no non-null value goes out as NVARCHAR.
            for (int i = 0; i < n; i++) kinds[i] = FromDeclared(r.GetDataTypeName(i));
            var rows = new List<object[]>();
            while (r.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = Cell(r, i);
                rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                Kind k = kinds[i] ?? FromValues(rows, i);
                if (k == Kind.NVarChar && rows.Exists(row => row[i] != null && Str(row[i]).Length > 4000)) k = Kind.NVarCharMax;
                kinds[i] = k;
            }
            var set = new MemoryStream();
            var w = new BinaryWriter(set, Encoding.Unicode);
            w.Write((byte)0x81); w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                // Every column is flagged nullable, even one declared NOT NULL, which SQL Server
                // would flag as not nullable.
                w.Write(0u); w.Write((ushort)1); // user type; flags: nullable
                TypeInfo(w, kinds[i].Value);
                string name = r.GetName(i);
                if (name.Length > 255) name = name.Substring(0, 255);
                w.Write((byte)name.Length); w.Write(Encoding.Unicode.GetBytes(name));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++) Value(w, kinds[i].Value, row[i]);
            }
            w.Flush();
            set.WriteTo(output);
            Flush(false);
            return rows.Count;
        }

        static Kind? FromDeclared(string type)
        {
            string t = (type ?? "").ToLowerInvariant();
            if (t == "") return null;
            if (t.StartsWith("bigint")) return Kind.Int8;
            if (t.StartsWith("smallint")) return Kind.Int2;
            if (t.StartsWith("tinyint")) return Kind.Int1;
            if (t.Contains("int")) return Kind.Int4;
            if (t.StartsWith("bit")) return Kind.Bit;
            if (t.Contains("date") || t.Contains("time")) return Kind.DateTime;
            if (t.Contains("char") || t.Contains("text")) return Kind.NVarChar;
            if (t.Contains("binary") || t.Contains("image") || t.Contains("blob")) return Kind.Binary;
            if (t.StartsWith("dec") || t.StartsWith("num") || t.Contains("money") || t.StartsWith("float") || t.StartsWith("real") || t.StartsWith("double"))
                return Kind.Float;
            return Kind.NVarChar;
        }

        static Kind FromValues(List<object[]> rows, int i)
        {
            bool any = false, ints = true, numbers = true, dates = true, blobs = false, small = true;
            foreach (object[] row in rows)
            {
                object v = row[i];
                if (v == null) continue;
                any = true;
                bool isInt = v is long || v is int;
                ints &= isInt;
                small &= !isInt || (Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue);
                numbers &= isInt || v is double;
                dates &= v is string s && IsoDateTime.IsMatch(s);
                blobs |= v is byte[];
            }
            if (!any) return Kind.NVarChar;
            if (blobs) return Kind.Binary;
            if (ints) return small ? Kind.Int4 : Kind.Int8;
            if (numbers) return Kind.Float;
            return dates ? Kind.DateTime : Kind.NVarChar;
        }

        // The stored value; text that the declared type cannot parse (a datetime column holding
        // '12/13/2026 10:00:00', say) comes back as text and is converted when written.
        static object Cell(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i)) return null;
            try { return r.GetValue(i); }
            catch (FormatException) { return r.GetString(i); }
        }

        static void TypeInfo(BinaryWriter w, Kind k)
        {
            switch (k)
            {
                case Kind.Int1: case Kind.Int2: case Kind.Int4: case Kind.Int8: w.Write((byte)0x26); w.Write((byte)IntSize(k)); break;
                case Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                // DECIMAL, NUMERIC and MONEY columns map to Float in FromDeclared and go out as
                // FLOAT, so the client reads a double where SQL Server sends an exact decimal or
                // money value.
                case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                // Text columns are always NVARCHAR(4000) with this collation, whatever length,
                // CHAR or VARCHAR type, or collation they were declared with.
                case Kind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case Kind.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                case Kind.Binary: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
            }
        }

        static int IntSize(Kind k) => k == Kind.Int1 ? 1 : k == Kind.Int2 ? 2 : k == Kind.Int4 ? 4 : 8;

        static void Value(BinaryWriter w, Kind k, object v)
        {
            if (v == null && k != Kind.NVarChar && k != Kind.NVarCharMax && k != Kind.Binary) { w.Write((byte)0); return; }
            switch (k)
            {
                case Kind.Int1: case Kind.Int2: case Kind.Int4: case Kind.Int8:
                    long x = Convert.ToInt64(v, Inv);
                    w.Write((byte)IntSize(k));
                    if (k == Kind.Int1) w.Write(checked((byte)x));
                    else if (k == Kind.Int2) w.Write(checked((short)x));
                    else if (k == Kind.Int4) w.Write(checked((int)x));
                    else w.Write(x);
                    break;
                case Kind.Bit:
                    w.Write((byte)1);
                    w.Write((byte)(Convert.ToBoolean(v, Inv) ? 1 : 0));
                    break;
                case Kind.Float:
                    w.Write((byte)8);
                    w.Write(Convert.ToDouble(v, Inv));
                    break;
                case Kind.DateTime:
                    DateTime t = v is DateTime dt ? dt : ((string)v).Trim() == "" ? Epoch : DateTime.Parse((string)v, Inv); // '' is 1900-01-01
                    long units = (long)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond); // 1/300 s
                    int days = (int)(t.Date - Epoch).TotalDays;
                    if (units >= 300L * 86400) { days++; units = 0; }
                    w.Write((byte)8); w.Write(days); w.Write((uint)units);
                    break;
                case Kind.NVarChar:
                    if (v == null) { w.Write((ushort)0xFFFF); break; }
                    byte[] text = Encoding.Unicode.GetBytes(Str(v));
                    w.Write((ushort)text.Length); w.Write(text);
                    break;
                case Kind.NVarCharMax: Plp(w, v == null ? null : Encoding.Unicode.GetBytes(Str(v))); break;
                case Kind.Binary: Plp(w, v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Str(v))); break;
            }
        }

        static string Str(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) : Convert.ToString(v, Inv);

        static void Plp(BinaryWriter w, byte[] b)
        {
            if (b == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)b.Length);
            if (b.Length > 0) { w.Write((uint)b.Length); w.Write(b); }
            w.Write(0u);
        }

        // ---- tokens ----

        void Done(ushort status, ushort command, long rows)
        {
            o.Write((byte)0xFD); o.Write(status); o.Write(command); o.Write(rows);
        }

        void Error(string message, int number, byte severity)
        {
            const string server = "SqlServerStandIn";
            o.Write((byte)0xAA); o.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            o.Write(number); o.Write((byte)1); o.Write(severity);
            o.Write((ushort)message.Length); o.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(server); BVarChar(""); o.Write(1);
        }

        void BVarChar(string s)
        {
            o.Write((byte)s.Length); o.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
