// Stands in for one SQL Server connection: speaks MS-TDS 7.4 to the client and hands every call on to PostgreSQL.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Npgsql;
using Npgsql.Schema;

namespace SqlServerStandIn
{
    internal class TdsSession
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, Attention = 0x06, TransactionManager = 0x0E, Login7 = 0x10, PreLogin = 0x12;
        const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        const byte CmdSelect = 0xC1;
        const string ServerName = "SqlServerStandIn";
        // Set options that SqlClient itself adds around a command for CommandBehavior.KeyInfo/SchemaOnly.
        static readonly string[] ClientSetOptions = { " SET FMTONLY OFF;", " SET NO_BROWSETABLE ON;", " SET NO_BROWSETABLE OFF;", " SET FMTONLY ON;" };
        static readonly Dictionary<string, Dictionary<string, string>> FunctionArgs = new Dictionary<string, Dictionary<string, string>>();
        static readonly string[] IntegerTypes = { "smallint", "integer", "bigint" };
        // A transaction manager request's isolation level: unspecified, read uncommitted, read committed, repeatable read, serializable, snapshot.
        static readonly string[] IsolationLevels = { "", " ISOLATION LEVEL READ UNCOMMITTED", " ISOLATION LEVEL READ COMMITTED", " ISOLATION LEVEL REPEATABLE READ", " ISOLATION LEVEL SERIALIZABLE", " ISOLATION LEVEL REPEATABLE READ" };
        // EXEC name [@p =] value, ...
        static readonly Regex ExecStatement = new Regex(@"^\s*EXEC(?:UTE)?\s+([\w.\[\]""]+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex NamedArgument = new Regex(@"^@(\w+)\s*=\s*(.*)$", RegexOptions.Singleline);
        // DECLARE @name type SET @name = (subquery) ...
        static readonly Regex Declare = new Regex(@"^\s*DECLARE\s+@(\w+)\s+\w+(?:\s*\([\d,\s]*\))?\s+SET\s+@\1\s*=\s*(?=\()", RegexOptions.IgnoreCase);
        static readonly Regex AsBefore = new Regex(@"\bAS\s+$", RegexOptions.IgnoreCase);
        // SELECT name = column FROM ...
        static readonly Regex AliasAssignment = new Regex(@"^(\s*SELECT\s+)(\w+)\s*=\s*([\w.""]+)(\s+FROM\b)", RegexOptions.IgnoreCase);
        // SELECT TOP n: PostgreSQL's LIMIT n, at the end of the (sub)query it heads.
        static readonly Regex Top = new Regex(@"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        // INSERT INTO t ... SELECT SCOPE_IDENTITY() [AS name]
        static readonly Regex ScopeIdentity = new Regex(@"^(\s*INSERT\s+INTO\s+(""?[\w.]+""?)[\s\S]*?)\s*;?\s*SELECT\s+SCOPE_IDENTITY\s*\(\s*\)(?:\s+AS\s+(\w+))?\s*;?\s*$", RegexOptions.IgnoreCase);

        class Param
        {
            public string Name;
            public byte Status;
            public TdsType Type;
            public object Value;
            public bool IsOutput { get { return (Status & 1) != 0; } }
        }

        class Result
        {
            public string[] Names;
            public TdsType[] Types;
            public List<object[]> Rows = new List<object[]>();
            public bool Void, Hidden;
            public uint[] Tables;
            public short[] Columns;
        }

        readonly TcpClient client;
        readonly string pgConnectionString;
        readonly X509Certificate2 certificate;
        PreLoginStream wire;
        Stream io;
        NpgsqlConnection pg;
        NpgsqlConnectionStringBuilder login;
        readonly List<string> backups = new List<string>();
        // Per table: its columns' names as the view of the same name declares them.
        readonly Dictionary<uint, Dictionary<short, string>> declaredNames = new Dictionary<uint, Dictionary<short, string>>();
        int packetSize = 4096;
        long lastDone = -1;
        // The open transaction's descriptor, which the client sends back with each request; 0: none.
        long transaction, transactions;

        public TdsSession(TcpClient client, string pgConnectionString, X509Certificate2 certificate)
        {
            this.client = client;
            this.pgConnectionString = pgConnectionString;
            this.certificate = certificate;
        }

        public void Run()
        {
            try
            {
                wire = new PreLoginStream(client.GetStream());
                io = wire;
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null || type != PreLogin) return;
                byte encryption = PreLoginOption(msg, 1);
                // ON/REQ: all traffic goes over TLS; OFF: only the login does; NOT_SUP: none does.
                byte answer = encryption == 2 ? (byte)2 : encryption == 0 ? (byte)0 : (byte)1;
                SendReply(PreLoginReply(answer));
                if (answer != 2)
                {
                    SslStream ssl = new SslStream(wire, true);
                    wire.Wrap = true;
                    ssl.AuthenticateAsServer(certificate, false, SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12, false);
                    wire.Wrap = false;
                    io = ssl;
                }
                msg = ReadMessage(out type);
                if (answer == 0) io = wire;
                if (msg == null || type != Login7 || !Login(msg)) return;
                while ((msg = ReadMessage(out type)) != null)
                {
                    MemoryStream reply = new MemoryStream();
                    BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
                    try
                    {
                        // Each request runs to its end before the next message is read. So an
                        // attention only gets a DONE with the attention bit and cancels nothing,
                        // where SQL Server stops the running request.
                        if (type == SqlBatch) RunBatch(msg, w);
                        else if (type == Rpc) RunRpc(msg, w);
                        else if (type == Attention) WriteDone(w, Done, DoneAttn, 0, 0);
                        else if (type == TransactionManager) RunTransactionRequest(msg, w);
                        else throw new NotSupportedException("TDS message type 0x" + type.ToString("X2") + " is not supported.");
                    }
                    catch (Exception ex) when (!(ex is IOException))
                    {
                        reply.SetLength(0);
                        // Every failure comes back as error 50000, severity 16, state 1, with
                        // PostgreSQL's or the exception's message. SQL Server gives each error its
                        // own number, so a client that tests SqlException.Number sees only 50000
                        // here.
                        WriteError(w, 50000, 16, ex is PostgresException pe ? pe.MessageText : ex.Message);
                        WriteDone(w, type == Rpc ? DoneProc : Done, DoneError, 0, 0);
                    }
                    SendReply(reply);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is AuthenticationException || ex is ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
            }
            finally
            {
                if (pg != null) pg.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFull(header)) return null;
                type = header[0];
                byte[] part = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFull(part)) return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 1) != 0) return body.ToArray();
            }
        }

        bool ReadFull(byte[] buffer)
        {
            for (int at = 0, n; at < buffer.Length; at += n)
            {
                n = io.Read(buffer, at, buffer.Length - at);
                if (n <= 0) return false;
            }
            return true;
        }

        // Sends the tokens as one reply message, split into packets; the last DONE written ends the reply.
        void SendReply(MemoryStream tokens)
        {
            byte[] data = tokens.ToArray();
            if (lastDone >= 0) data[lastDone] &= unchecked((byte)~DoneMore);
            lastDone = -1;
            int chunk = packetSize - 8;
            byte packetId = 1;
            for (int at = 0; at < data.Length || at == 0; at += chunk)
            {
                int n = Math.Min(chunk, data.Length - at);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(at + n >= data.Length ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, at, packet, 8, n);
                io.Write(packet, 0, packet.Length);
                if (n == 0) break;
            }
            io.Flush();
        }

        static byte PreLoginOption(byte[] msg, byte option)
        {
            for (int i = 0; i + 4 < msg.Length && msg[i] != 0xFF; i += 5)
            {
                if (msg[i] == option && (msg[i + 3] << 8 | msg[i + 4]) > 0) return msg[msg[i + 1] << 8 | msg[i + 2]];
            }
            return 2;
        }

        static MemoryStream PreLoginReply(byte encryption)
        {
            // VERSION (6), ENCRYPTION (1), INSTOPT (1), THREADID (0), MARS (1), terminator, then the data.
            byte[] reply = {
                0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                12, 0, 0x07, 0xD0, 0, 0, encryption, 0, 0 };
            return new MemoryStream(reply);
        }

        bool Login(byte[] msg)
        {
            int requestedPacketSize = BitConverter.ToInt32(msg, 8);
            string user = LoginString(msg, 40), database = LoginString(msg, 68);
            byte[] password = new byte[BitConverter.ToUInt16(msg, 46) * 2];
            for (int i = 0; i < password.Length; i++)
            {
                int b = msg[BitConverter.ToUInt16(msg, 44) + i] ^ 0xA5;
                password[i] = (byte)((b & 0x0F) << 4 | b >> 4);
            }
            NpgsqlConnectionStringBuilder cs = new NpgsqlConnectionStringBuilder(pgConnectionString);
            cs.Username = user;
            // The login's user and password go straight to PostgreSQL, so its roles, not SQL
            // Server logins, decide whether the login succeeds. Error 18456 then carries
            // PostgreSQL's reason at its end.
            cs.Password = Encoding.Unicode.GetString(password);
            if (database != string.Empty) cs.Database = database;
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            try
            {
                pg = new NpgsqlConnection(cs.ConnectionString);
                pg.Open();
                login = cs;
                pg.Notification += (sender, e) => backups.Add(e.Payload);
                using (NpgsqlCommand listen = new NpgsqlCommand("LISTEN backup_database", pg)) listen.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                WriteError(w, 18456, 14, "Login failed for user '" + user + "'. " + (ex is PostgresException pe ? pe.MessageText : ex.Message));
                WriteDone(w, Done, DoneError, 0, 0);
                SendReply(reply);
                return false;
            }
            int size = requestedPacketSize < 512 ? 4096 : Math.Min(requestedPacketSize, 32767);
            WriteEnvChange(w, 1, pg.Database, "master");
            w.Write((byte)0xE3);
            w.Write((ushort)8);
            w.Write((byte)7);
            w.Write((byte)5);
            w.Write(TdsType.DefaultCollation);
            w.Write((byte)0);
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + 1 + ServerName.Length * 2));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 });
            WriteBVarChar(w, ServerName);
            w.Write(new byte[] { 12, 0, 0x07, 0xD0 });
            WriteEnvChange(w, 4, size.ToString(), "4096");
            WriteDone(w, Done, 0, 0, 0);
            SendReply(reply);
            packetSize = size;
            return true;
        }

        static string LoginString(byte[] msg, int at)
        {
            return Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, at), BitConverter.ToUInt16(msg, at + 2) * 2);
        }

        void RunBatch(byte[] msg, BinaryWriter w)
        {
            int start = BitConverter.ToInt32(msg, 0);
            string sql = Encoding.Unicode.GetString(msg, start, msg.Length - start);
            // With SET FMTONLY ON taken out, a SchemaOnly command runs in full here and its
            // statements take effect, where SQL Server only describes the result.
            foreach (string option in ClientSetOptions)
            {
                sql = sql.Replace(option, string.Empty);
            }
            int affected = -1;
            if (sql.Trim().Length > 0)
            {
                Match exec = ExecStatement.Match(sql);
                using (NpgsqlCommand cmd = new NpgsqlCommand(exec.Success ? ExecCall(exec) : Translate(sql), pg))
                {
                    foreach (Result result in Execute(cmd, out affected).Where(x => !x.Void))
                    {
                        WriteResult(w, result, Done);
                    }
                }
            }
            // One DONE carries the count for the whole batch, where SQL Server sends a DONE for
            // each statement.
            WriteDone(w, Done, affected >= 0 ? DoneCount : (ushort)0, 0, Math.Max(affected, 0));
        }

        // Begin (5), commit (7) or roll back (8) the session's transaction, as SqlClient asks for a TransactionScope and
        // SqlConnection.BeginTransaction; the ENVCHANGE hands the client the descriptor (8) or ends it (9, 10).
        void RunTransactionRequest(byte[] msg, BinaryWriter w)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg), Encoding.Unicode);
            r.BaseStream.Position = BitConverter.ToInt32(msg, 0);
            ushort request = r.ReadUInt16();
            if (request == 5)
            {
                byte isolation = r.ReadByte();
                // Snapshot maps to PostgreSQL's repeatable read, which works from a snapshot. A
                // level past the end of the table begins at PostgreSQL's default.
                using (NpgsqlCommand cmd = new NpgsqlCommand("BEGIN" + (isolation < IsolationLevels.Length ? IsolationLevels[isolation] : string.Empty), pg)) cmd.ExecuteNonQuery();
                transaction = ++transactions;
                WriteTransactionChange(w, 8, transaction, 0);
            }
            else if (request == 7 || request == 8)
            {
                // The rest of a commit or rollback request is not read. A rollback to a save point
                // therefore ends the whole transaction, and a request to begin a new one
                // afterwards is not honoured, unlike SQL Server.
                using (NpgsqlCommand cmd = new NpgsqlCommand(request == 7 ? "COMMIT" : "ROLLBACK", pg)) cmd.ExecuteNonQuery();
                WriteTransactionChange(w, request == 7 ? (byte)9 : (byte)10, 0, transaction);
                transaction = 0;
            }
            else throw new NotSupportedException("Transaction manager request " + request + " is not supported.");
            WriteDone(w, Done, 0, 0, 0);
        }

        static void WriteTransactionChange(BinaryWriter w, byte type, long newValue, long oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + (newValue != 0 ? 9 : 1) + (oldValue != 0 ? 9 : 1)));
            w.Write(type);
            foreach (long value in new[] { newValue, oldValue })
            {
                w.Write((byte)(value != 0 ? 8 : 0));
                if (value != 0) w.Write(value);
            }
        }

        void RunRpc(byte[] msg, BinaryWriter w)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg), Encoding.Unicode);
            r.BaseStream.Position = BitConverter.ToInt32(msg, 0);
            while (r.BaseStream.Position < msg.Length)
            {
                RunOneRpc(r, w, msg);
                // Batched RPCs are separated by a batch flag.
                if (r.BaseStream.Position < msg.Length) r.ReadByte();
            }
        }

        void RunOneRpc(BinaryReader r, BinaryWriter w, byte[] msg)
        {
            ushort nameLength = r.ReadUInt16();
            string proc;
            if (nameLength == 0xFFFF)
            {
                ushort procId = r.ReadUInt16();
                // SQL Server takes each of its special procedure ids, but this stub takes only 10
                // (sp_executesql), and any other id ends in an error.
                if (procId != 10) throw new NotSupportedException("Special procedure " + procId + " is not supported.");
                proc = "sp_executesql";
            }
            else
            {
                proc = Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            }
            // The option flags, such as WITH RECOMPILE, are read and ignored.
            r.ReadUInt16();
            List<Param> ps = new List<Param>();
            while (r.BaseStream.Position < msg.Length && msg[r.BaseStream.Position] != 0x80 && msg[r.BaseStream.Position] != 0xFF)
            {
                Param p = new Param { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)), Status = r.ReadByte() };
                p.Type = TdsType.Read(r);
                p.Value = p.Type.ReadValue(r);
                ps.Add(p);
            }

            NpgsqlCommand cmd = new NpgsqlCommand { Connection = pg };
            if (proc == "sp_executesql")
            {
                // sp_executesql @stmt, @params, @p1...: the statement runs as given (translated), its @names bound by Npgsql.
                cmd.CommandText = Translate(Convert.ToString(ps[0].Value));
                foreach (Param p in ps.Skip(2))
                {
                    cmd.Parameters.Add(PgParameter(p.Name.TrimStart('@'), p));
                }
            }
            else
            {
                // The schema part of the name is dropped and the rest lower-cased. A procedure of
                // any schema therefore reaches the function of that name that PostgreSQL's search
                // path finds, where SQL Server tells schemas apart.
                string name = FunctionName(proc);
                Dictionary<string, string> types = ArgTypes(name);
                List<string> args = new List<string>();
                if (types.Count == 1 && types.TryGetValue("params", out string paramsType) && paramsType == "jsonb")
                {
                    // Over 100 parameters: the function takes them all as one jsonb object of lower-cased names (byte[] as bytea text, \x hex).
                    args.Add("\"params\" => @p0");
                    string json = "{" + string.Join(",", ps.Where(p => (p.Status & 2) == 0).Select(p => JsonString(p.Name.TrimStart('@').ToLowerInvariant()) + ":" + JsonValue(p.Value))) + "}";
                    cmd.Parameters.Add(new NpgsqlParameter("p0", NpgsqlTypes.NpgsqlDbType.Jsonb) { Value = json });
                }
                else
                {
                    foreach (Param p in ps.Where(p => (p.Status & 2) == 0))
                    {
                        string placeholder = "p" + args.Count, arg = p.Name.TrimStart('@').ToLowerInvariant();
                        args.Add("\"" + arg + "\" => @" + placeholder);
                        NpgsqlParameter value = PgParameter(placeholder, p);
                        // SQL Server converts '' to 0 for an integer parameter; PostgreSQL refuses it.
                        if ("".Equals(p.Value) && types.TryGetValue(arg, out string type) && IntegerTypes.Contains(type)) value.Value = "0";
                        cmd.Parameters.Add(value);
                    }
                }
                cmd.CommandText = "SELECT * FROM \"" + name + "\"(" + string.Join(", ", args) + ")";
            }

            int affected;
            List<Result> results;
            using (cmd)
            {
                results = Execute(cmd, out affected);
            }
            int returnStatus = 0;
            Dictionary<Param, object> outputs = new Dictionary<Param, object>();
            Result first = results.FirstOrDefault(x => !x.Void);
            if (first != null)
            {
                // Output parameters and the return status come from the first row's columns of the same names.
                int matched = 0;
                for (int i = 0; i < first.Names.Length; i++)
                {
                    string column = first.Names[i];
                    object value = first.Rows.Count > 0 ? first.Rows[0][i] : DBNull.Value;
                    Param p = ps.FirstOrDefault(x => x.IsOutput && string.Equals(x.Name.TrimStart('@'), column, StringComparison.OrdinalIgnoreCase));
                    if (p != null)
                    {
                        outputs[p] = value;
                        matched++;
                    }
                    else if (string.Equals(column, "return_value", StringComparison.OrdinalIgnoreCase))
                    {
                        if (!(value is DBNull)) returnStatus = Convert.ToInt32(value);
                        matched++;
                    }
                }
                // A first result that holds only output parameters and return_value is kept off
                // the wire. SQL Server sends those as RETURNVALUE and RETURNSTATUS tokens rather
                // than as rows.
                first.Hidden = matched == first.Names.Length;
            }
            foreach (Result result in results.Where(x => !x.Void && !x.Hidden))
            {
                WriteResult(w, result, DoneInProc);
            }
            w.Write((byte)0x79);
            w.Write(returnStatus);
            for (int i = 0; i < ps.Count; i++)
            {
                if (!ps[i].IsOutput) continue;
                TdsType type = ps[i].Type.ForOutput();
                w.Write((byte)0xAC);
                w.Write((ushort)i);
                WriteBVarChar(w, ps[i].Name);
                w.Write((byte)1);
                w.Write(0);
                w.Write((ushort)1);
                type.Write(w);
                type.WriteValue(w, outputs.TryGetValue(ps[i], out object value) ? value : ps[i].Value);
            }
            WriteDone(w, DoneProc, (ushort)(affected >= 0 ? DoneCount | DoneMore : DoneMore), 0, Math.Max(affected, 0));
        }

        // Every value but bytea goes untyped, as text, so PostgreSQL converts it to the function's own parameter type.
        static NpgsqlParameter PgParameter(string name, Param p)
        {
            if (p.Value is byte[]) return new NpgsqlParameter(name, NpgsqlTypes.NpgsqlDbType.Bytea) { Value = p.Value };
            return new NpgsqlParameter(name, NpgsqlTypes.NpgsqlDbType.Unknown) { Value = p.Value is DBNull ? p.Value : Text(p.Value) };
        }

        static string Text(object v)
        {
            if (v is bool b) return b ? "true" : "false";
            if (v is DateTime d) return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
            if (v is double || v is float) return ((IFormattable)v).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        static string JsonValue(object v)
        {
            if (v is DBNull) return "null";
            if (v is bool) return Text(v);
            if (v is byte[] bytes) return JsonString("\\x" + BitConverter.ToString(bytes).Replace("-", string.Empty));
            if (v is short || v is int || v is long || v is decimal || v is double || v is float) return Text(v);
            return JsonString(Text(v));
        }

        static string JsonString(string s)
        {
            return HttpUtility.JavaScriptStringEncode(s, true);
        }

        static string FunctionName(string proc)
        {
            string name = proc.Replace("[", string.Empty).Replace("]", string.Empty).Replace("\"", string.Empty);
            return name.Substring(name.LastIndexOf('.') + 1).ToLowerInvariant();
        }

        // A function's input parameters, name to type (looked up once per database and name).
        Dictionary<string, string> ArgTypes(string function)
        {
            string key = pg.Database + "/" + function;
            lock (FunctionArgs)
            {
                if (FunctionArgs.TryGetValue(key, out Dictionary<string, string> known)) return known;
            }
            Dictionary<string, string> types = new Dictionary<string, string>();
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT a.n, format_type(a.t, NULL) FROM pg_proc p CROSS JOIN LATERAL unnest(p.proargnames, coalesce(p.proallargtypes, p.proargtypes::oid[]), p.proargmodes) AS a(n, t, m) WHERE p.proname = @name AND a.n IS NOT NULL AND coalesce(a.m, 'i') IN ('i', 'b', 'v')", pg))
            {
                cmd.Parameters.AddWithValue("name", function);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) types[reader.GetString(0)] = reader.GetString(1);
                }
            }
            lock (FunctionArgs) FunctionArgs[key] = types;
            return types;
        }

        // EXEC name [@p =] value, ... in a batch runs the procedure as an RPC call does: its function, with the values by name or position.
        string ExecCall(Match exec)
        {
            List<string> args = new List<string>();
            foreach (string arg in SplitArguments(Translate(exec.Groups[2].Value)))
            {
                Match named = NamedArgument.Match(arg);
                args.Add(named.Success ? "\"" + named.Groups[1].Value.ToLowerInvariant() + "\" => " + named.Groups[2].Value : arg);
            }
            return "SELECT * FROM \"" + FunctionName(exec.Groups[1].Value) + "\"(" + string.Join(", ", args) + ")";
        }

        // The comma-separated values of an EXEC, commas inside strings and brackets left alone.
        static IEnumerable<string> SplitArguments(string s)
        {
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i == s.Length || (!quoted && depth == 0 && s[i] == ','))
                {
                    string arg = s.Substring(start, i - start).Trim();
                    if (arg.Length > 0) yield return arg;
                    start = i + 1;
                }
                else if (s[i] == '\'') quoted = !quoted;
                else if (!quoted && s[i] == '(') depth++;
                else if (!quoted && s[i] == ')') depth--;
            }
        }

        // T-SQL that the program's own code writes, as PostgreSQL takes it with SQL Server's result: bracket quoting [name]
        // becomes "name", lower-cased; a 0x binary literal becomes bytea; the dbo. schema is dropped (the functions are in
        // public); SELECT name = column becomes column AS name, AS 'name' AS "name", SELECT TOP n ... LIMIT n, and a
        // DECLAREd variable set from a subquery that subquery; an INSERT followed by SELECT SCOPE_IDENTITY() returns the new
        // row's identity instead. String literals stay as they are.
        string Translate(string sql)
        {
            for (Match declare = Declare.Match(sql); declare.Success; declare = Declare.Match(sql))
            {
                // The variable's one value, set from a subquery, stands in its place in the statement that follows.
                int end = declare.Length, depth = 0;
                bool quoted = false;
                do
                {
                    if (sql[end] == '\'') quoted = !quoted;
                    else if (!quoted && sql[end] == '(') depth++;
                    else if (!quoted && sql[end] == ')') depth--;
                    end++;
                }
                while (depth > 0 && end < sql.Length);
                string value = sql.Substring(declare.Length, end - declare.Length);
                sql = Regex.Replace(sql.Substring(end), "@" + declare.Groups[1].Value + @"\b", value.Replace("$", "$$"), RegexOptions.IgnoreCase);
            }
            StringBuilder s = new StringBuilder(sql.Length);
            for (int i = 0; i < sql.Length; i++)
            {
                int end;
                bool wordStart = i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || "_@#$.".IndexOf(sql[i - 1]) >= 0);
                if (sql[i] == '\'')
                {
                    end = sql.IndexOf('\'', i + 1);
                    while (end >= 0 && end + 1 < sql.Length && sql[end + 1] == '\'') end = sql.IndexOf('\'', end + 2);
                    if (end < 0) end = sql.Length - 1;
                    // A column alias written as a string: AS 'name'.
                    if (AsBefore.IsMatch(s.ToString(Math.Max(0, s.Length - 8), Math.Min(8, s.Length)))) s.Append('"').Append(sql, i + 1, end - i - 1).Append('"');
                    else s.Append(sql, i, end - i + 1);
                }
                else if (sql[i] == '[' && (end = sql.IndexOf(']', i + 1)) > 0)
                {
                    string name = sql.Substring(i + 1, end - i - 1).ToLowerInvariant();
                    if (name == "dbo" && end + 1 < sql.Length && sql[end + 1] == '.') end++;
                    else s.Append('"').Append(name).Append('"');
                }
                else if (wordStart && string.Compare(sql, i, "dbo.", 0, 4, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    end = i + 3;
                }
                else if (wordStart && sql[i] == '0' && i + 1 < sql.Length && char.ToLowerInvariant(sql[i + 1]) == 'x')
                {
                    for (end = i + 2; end < sql.Length && Uri.IsHexDigit(sql[end]); end++) { }
                    s.Append("'\\x").Append(sql, i + 2, end - i - 2).Append("'::bytea");
                    end--;
                }
                else
                {
                    s.Append(sql[i]);
                    end = i;
                }
                i = end;
            }
            sql = AliasAssignment.Replace(s.ToString(), "$1$3 AS \"$2\"$4");
            for (Match top = Top.Match(sql); top.Success; top = Top.Match(sql))
            {
                int end = top.Index + top.Length, depth = 0;
                for (bool quoted = false; end < sql.Length && depth >= 0; end++)
                {
                    if (sql[end] == '\'') quoted = !quoted;
                    else if (!quoted && sql[end] == '(') depth++;
                    else if (!quoted && sql[end] == ')') depth--;
                }
                if (depth < 0) end--;
                string body = sql.Substring(top.Index + top.Length, end - top.Index - top.Length).TrimEnd().TrimEnd(';');
                sql = sql.Substring(0, top.Index) + "SELECT " + body + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            Match insert = ScopeIdentity.Match(sql);
            if (insert.Success)
            {
                sql = insert.Groups[1].Value + " RETURNING " + IdentityColumn(insert.Groups[2].Value) + (insert.Groups[3].Success ? " AS \"" + insert.Groups[3].Value + "\"" : string.Empty);
            }
            return sql;
        }

        // The table's identity (serial) column, which SCOPE_IDENTITY() gives after an insert; NULL where it has none.
        string IdentityColumn(string table)
        {
            using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT quote_ident(a.attname) FROM pg_attribute a LEFT JOIN pg_attrdef d ON d.adrelid = a.attrelid AND d.adnum = a.attnum WHERE a.attrelid = to_regclass(@table) AND a.attnum > 0 AND (a.attidentity <> '' OR pg_get_expr(d.adbin, d.adrelid) LIKE 'nextval(%') ORDER BY a.attnum LIMIT 1", pg))
            {
                cmd.Parameters.AddWithValue("table", table);
                return (string)cmd.ExecuteScalar() ?? "NULL";
            }
        }

        List<Result> Execute(NpgsqlCommand cmd, out int affected)
        {
            List<Result> results = new List<Result>();
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0) continue;
                    Result result = new Result { Names = new string[reader.FieldCount], Types = new TdsType[reader.FieldCount] };
                    ReadOnlyCollection<NpgsqlDbColumn> columns = reader.GetColumnSchema();
                    result.Tables = columns.Select(c => c.TableOID).ToArray();
                    result.Columns = columns.Select(c => c.ColumnAttributeNumber ?? 0).ToArray();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        result.Names[i] = reader.GetName(i);
                        result.Types[i] = TdsType.ForColumn(reader.GetFieldType(i));
                        result.Void |= reader.GetDataTypeName(i) == "void";
                    }
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        result.Rows.Add(row);
                    }
                    for (int i = 0; i < result.Types.Length; i++)
                    {
                        if (result.Types[i].Type == TdsType.NumericN) result.Types[i].FitScale(result.Rows, i);
                    }
                    results.Add(result);
                }
                while (reader.NextResult());
                affected = reader.RecordsAffected;
            }
            foreach (Result result in results)
            {
                DeclareNames(result);
            }
            // A BACKUP DATABASE that a function asked for runs only after the whole command has
            // been read, where SQL Server's BACKUP runs in its place in the batch. A failing dump
            // then turns the reply into an error even though the command's own work is already
            // done.
            foreach (string backup in backups.ToArray())
            {
                backups.Remove(backup);
                Backup(backup);
            }
            return results;
        }

        // SQL Server names a table's columns as the table declares them. PostgreSQL's tables have them lower-cased; the
        // view of the same name in mixed case declares them, so a column read straight from a table takes its name there.
        void DeclareNames(Result result)
        {
            for (int i = 0; i < result.Names.Length; i++)
            {
                if (result.Tables[i] == 0) continue;
                if (!declaredNames.TryGetValue(result.Tables[i], out Dictionary<short, string> names))
                {
                    names = new Dictionary<short, string>();
                    using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT a.attnum, va.attname::text FROM pg_class c JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 JOIN pg_class v ON v.relnamespace = c.relnamespace AND v.relkind = 'v' AND lower(v.relname) = c.relname AND v.relname <> c.relname JOIN pg_attribute va ON va.attrelid = v.oid AND lower(va.attname) = a.attname WHERE c.oid = @table", pg))
                    {
                        cmd.Parameters.AddWithValue("table", NpgsqlTypes.NpgsqlDbType.Oid, result.Tables[i]);
                        using (NpgsqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read()) names[reader.GetInt16(0)] = reader.GetString(1);
                        }
                    }
                    declaredNames[result.Tables[i]] = names;
                }
                if (names.TryGetValue(result.Columns[i], out string declared) && declared.ToLowerInvariant() == result.Names[i]) result.Names[i] = declared;
            }
        }

        // BACKUP DATABASE, asked for by a function with NOTIFY backup_database, 'database' || E'\n' || 'file': the database's
        // dump (pg_dump's archive) is written to the file on this machine, as SQL Server writes a backup on its own.
        void Backup(string request)
        {
            string[] parts = request.Split(new[] { '\n' }, 2);
            ProcessStartInfo start = new ProcessStartInfo("pg_dump", string.Format("-Fc -h \"{0}\" -p {1} -U \"{2}\" -d \"{3}\" -f \"{4}\"", login.Host, login.Port, login.Username, parts[0], parts.Length > 1 ? parts[1] : string.Empty))
            {
                UseShellExecute = false,
                RedirectStandardError = true
            };
            start.EnvironmentVariables["PGPASSWORD"] = login.Password;
            using (Process dump = Process.Start(start))
            {
                string error = dump.StandardError.ReadToEnd();
                dump.WaitForExit();
                if (dump.ExitCode != 0) throw new InvalidOperationException("BACKUP DATABASE failed: " + error.Trim());
            }
        }

        void WriteResult(BinaryWriter w, Result result, byte doneToken)
        {
            w.Write((byte)0x81);
            w.Write((ushort)result.Names.Length);
            for (int i = 0; i < result.Names.Length; i++)
            {
                w.Write(0);
                // Every column is flagged as nullable, of unknown updatability and never an
                // identity, whatever PostgreSQL knows of it. No TABNAME or COLINFO tokens follow,
                // so KeyInfo callers get none of the key details SQL Server gives.
                w.Write((ushort)0x0009);
                result.Types[i].Write(w);
                WriteBVarChar(w, result.Names[i]);
            }
            foreach (object[] row in result.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                {
                    result.Types[i].WriteValue(w, row[i]);
                }
            }
            WriteDone(w, doneToken, DoneMore | DoneCount, CmdSelect, result.Rows.Count);
        }

        void WriteDone(BinaryWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            lastDone = w.BaseStream.Position;
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        static void WriteError(BinaryWriter w, int number, byte severity, string message)
        {
            if (message.Length > 30000) message = message.Substring(0, 30000);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + ServerName.Length * 2 + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            WriteBVarChar(w, ServerName);
            w.Write((byte)0);
            w.Write(0);
        }

        static void WriteEnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + (newValue.Length + oldValue.Length) * 2));
            w.Write(type);
            WriteBVarChar(w, newValue);
            WriteBVarChar(w, oldValue);
        }

        static void WriteBVarChar(BinaryWriter w, string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }

    // Carries the TLS handshake inside TDS PRELOGIN packets, as SQL Server does; after it, bytes pass straight through.
    internal class PreLoginStream : Stream
    {
        readonly Stream inner;
        int left;
        public bool Wrap;

        public PreLoginStream(Stream inner)
        {
            this.inner = inner;
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            if (!Wrap) return inner.Read(buffer, offset, count);
            if (left == 0)
            {
                byte[] header = new byte[8];
                for (int at = 0, n; at < 8; at += n)
                {
                    n = inner.Read(header, at, 8 - at);
                    if (n <= 0) return 0;
                }
                left = (header[2] << 8 | header[3]) - 8;
            }
            int read = inner.Read(buffer, offset, Math.Min(count, left));
            left -= Math.Max(read, 0);
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            if (!Wrap)
            {
                inner.Write(buffer, offset, count);
                return;
            }
            for (int at = 0; at < count; at += 4088)
            {
                int n = Math.Min(4088, count - at);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x12;
                packet[1] = 1;
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                Buffer.BlockCopy(buffer, offset + at, packet, 8, n);
                inner.Write(packet, 0, packet.Length);
            }
        }

        public override void Flush() { inner.Flush(); }
        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
