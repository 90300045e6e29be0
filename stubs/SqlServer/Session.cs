// Stand-in for Microsoft SQL Server: one client connection (prelogin, login, batches, RPC, transactions, bulk load).
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client connection of a TDS server whose queries run on PostgreSQL through Npgsql
    /// rather than in a SQL Server engine. Run reads one request message at a time, dispatches it
    /// by packet type, gathers every response token in one TdsWriter and sends them as a single
    /// reply. An exception that is not an IOException escaping a handler becomes error 50000 with a
    /// DONE carrying the error bit. Login checks the credentials, and OpenDatabase opens the
    /// PostgreSQL connection that it keeps in _pg for later requests.
    /// </summary>
    public sealed class SqlError : Exception
    {
        public int Number; public byte Class;
        public SqlError(int number, byte cls, string msg) : base(msg) { Number = number; Class = cls; }
    }

    sealed class Var
    {
        public string Name, TsqlType;
        public object Value;
        public TdsType Tds;
        public bool Output;
    }

    sealed class Cursor
    {
        public List<Tok> Select;
        public List<object[]> Rows;
        public int Pos;
    }

    sealed class BreakSignal : Exception { public bool Continue; }
    sealed class AbortSignal : Exception { }
    sealed class ReturnSignal : Exception { public int Status; }

    public sealed partial class Session
    {
        readonly TcpClient _client;
        readonly TdsStream _io;
        readonly Settings _set;
        NpgsqlConnection _pg;
        string _db = "";
        string _appName = "", _host = "", _clientPid = "";
        static long _descriptorSeq;
        static int _spidSeq = 50;
        readonly int _spid;

        // transaction state
        int _tranCount;
        ulong _tranDescriptor;
        // session options
        bool _nocount, _fmtonly, _browse;
        readonly HashSet<string> _identityInsert = new(StringComparer.OrdinalIgnoreCase);
        // bulk load announced by INSERT BULK
        (string table, bool keepIdentity)? _bulk;
        readonly Dictionary<int, (string stmt, string decl)> _prepared = new();
        int _prepSeq;

        // per request
        TdsWriter _w = new TdsWriter();
        byte _doneToken = 0xFD;
        Dictionary<string, Var> _vars;
        Dictionary<string, Cursor> _cursors;
        long _rowcount;
        int _fetchStatus = -1;
        Dictionary<string, string> _batchNames;
        HashSet<string> _bitAliases;
        string[] _unionNames;
        int _lastError;
        string _errMessage; int _errNumber;
        int _tryDepth;

        public Session(TcpClient c, Settings s)
        {
            _client = c; _set = s;
            _io = new TdsStream(c.GetStream());
            _spid = Interlocked.Increment(ref _spidSeq);
        }

        void Log(string s) { if (_set.Log != null) lock (_set) File.AppendAllText(_set.Log, $"[{_spid}] {s}\n"); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var m = _io.ReadMessage();
                    if (m == null) break;
                    var (type, body) = m.Value;
                    _w = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(body); break;
                            case 0x10: if (!Login(body)) { Send(); return; } break;
                            case 0x01: SqlBatch(body); break;
                            case 0x03: Rpc(body); break;
                            case 0x0E: TransactionManager(body); break;
                            case 0x07: BulkLoad(body); break;
                            // Unlike SQL Server, an attention cannot cancel a running request
                            // here, because messages are handled strictly one after another; it is
                            // only answered with a DONE that carries the attention bit.
                            case 0x06: Log("attention"); _w.Done(0xFD, TdsWriter.DoneAttn, 0, 0); break;
                            default: Error(new SqlError(4014, 20, "Unsupported TDS packet type " + type)); Done(0xFD, TdsWriter.DoneError, 0, 0, false); break;
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        Log("internal error: " + e);
                        Error(new SqlError(50000, 16, e.Message));
                        _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                    }
                    Send();
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException) { }
            catch (Exception e) { Log("session ended: " + e); }
            finally
            {
                try { _pg?.Dispose(); } catch { }
                _client.Dispose();
            }
        }

        void Send()
        {
            if (_w.Length == 0) return;
            _io.WriteMessage(0x04, _w.ToArray());
            _w = new TdsWriter();
        }

        // ------------------------------------------------------------------ prelogin and login

        void PreLogin(byte[] body)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS
            var opts = new List<(byte token, byte[] data)>
            {
                (0x00, new byte[] { 10, 50, 0x17, 0x70, 0, 0 }),
                (0x01, new byte[] { 0x02 }),
                (0x02, new byte[] { 0x00 }),
                (0x03, new byte[0]),
                (0x04, new byte[] { 0x00 }),
            };
            int headerLen = opts.Count * 5 + 1;
            var w = new MemoryStream();
            int off = headerLen;
            foreach (var (tok, data) in opts)
            {
                w.WriteByte(tok); w.WriteByte((byte)(off >> 8)); w.WriteByte((byte)off); w.WriteByte((byte)(data.Length >> 8)); w.WriteByte((byte)data.Length);
                off += data.Length;
            }
            w.WriteByte(0xFF);
            foreach (var (_, data) in opts) w.Write(data, 0, data.Length);
            _w.Bytes(w.ToArray());
        }

        static string Decode(byte[] b, int off, int len)
        {
            var x = new byte[len * 2];
            for (int i = 0; i < x.Length; i++)
            {
                byte v = (byte)(b[off + i] ^ 0xA5);
                x[i] = (byte)((v << 4) | (v >> 4));
            }
            return Encoding.Unicode.GetString(x);
        }

        bool Login(byte[] b)
        {
            var r = new TdsReader(b);
            r.U32(); uint tdsVersion = r.U32(); uint packetSize = r.U32();
            r.U32(); uint pid = r.U32(); r.U32();
            r.Pos = 36;
            (int off, int len) F() { int o = r.U16(); int l = r.U16(); return (o, l); }
            var host = F(); var user = F(); var pwd = F(); var app = F(); var server = F(); var ext = F(); var lib = F(); var lang = F(); var db = F();
            string S((int off, int len) f) => Encoding.Unicode.GetString(b, f.off, f.len * 2);
            string userName = S(user), password = Decode(b, pwd.off, pwd.len);
            _appName = S(app); _host = S(host); _clientPid = pid.ToString();
            string database = S(db);
            if (string.IsNullOrEmpty(database)) database = _set.DefaultDatabase;
            Log($"login user={userName} db={database} app={_appName} tds=0x{tdsVersion:X8} packet={packetSize}");
            // Only the single user and password taken from Settings are accepted, unlike SQL
            // Server, which checks its own logins; any mismatch gives error 18456.
            if (userName != _set.User || password != _set.Password)
            {
                _w.Message(true, 18456, 1, 14, $"Login failed for user '{userName}'.", _set.ServerName, "", 1);
                _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return false;
            }
            try { OpenDatabase(database); }
            catch (SqlError e)
            {
                _w.Message(true, e.Number, 1, e.Class, e.Message, _set.ServerName, "", 1);
                _w.Message(true, 18456, 1, 14, $"Login failed for user '{userName}'.", _set.ServerName, "", 1);
                _w.Done(0xFD, TdsWriter.DoneError, 0, 0);
                return false;
            }
            int ps = (int)Math.Clamp(packetSize == 0 ? 4096 : packetSize, 512, 32767);
            _w.EnvChange(1, DisplayDb(database), "master");
            _w.Message(false, 5701, 2, 0, $"Changed database context to '{DisplayDb(database)}'.", _set.ServerName, "", 1);
            _w.EnvChangeBytes(7, SqlInfo.Collation, new byte[0]);
            _w.EnvChange(2, "us_english", "");
            _w.Message(false, 5703, 1, 0, "Changed language setting to us_english.", _set.ServerName, "", 1);
            _w.EnvChange(4, ps.ToString(), "4096");
            _w.LoginAck(0x730B0003, "Microsoft SQL Server", 10, 50, 6000);
            _w.Done(0xFD, 0, 0, 0);
            Send();
            _io.PacketSize = ps;
            return true;
        }

        string DisplayDb(string db) => _set.Databases.FirstOrDefault(d => d.Equals(db, StringComparison.OrdinalIgnoreCase)) ?? db;

        void OpenDatabase(string database)
        {
            var csb = new NpgsqlConnectionStringBuilder
            {
                Host = _set.PgHost, Port = _set.PgPort, Username = _set.PgUser, Database = database.ToLowerInvariant(),
                SearchPath = "public,pg_catalog", Pooling = true, Enlist = false, IncludeErrorDetail = true,
                Options = "-c DateStyle=ISO,DMY -c extra_float_digits=1", MaxPoolSize = 200, CommandTimeout = 0
            };
            if (!string.IsNullOrEmpty(_set.PgPassword)) csb.Password = _set.PgPassword;
            var c = new NpgsqlConnection(csb.ConnectionString);
            try { c.Open(); }
            catch (PostgresException e) when (e.SqlState == "3D000")
            {
                c.Dispose();
                throw new SqlError(4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            }
            Program.EnsureInit(c);
            using (var cmd = new NpgsqlCommand("SELECT set_config('application_name', @a, false)", c))
            {
                string an = $"{_host}|{_appName}|{_clientPid}";
                cmd.Parameters.AddWithValue("a", an.Length > 63 ? an.Substring(0, 63) : an);
                cmd.ExecuteNonQuery();
            }
            _pg?.Dispose();
            _pg = c;
            _db = database.ToLowerInvariant();
            _tranCount = 0;
        }

        // ------------------------------------------------------------------ tokens

        void Error(SqlError e)
        {
            _lastError = e.Number; _errMessage = e.Message; _errNumber = e.Number;
            _w.Message(true, e.Number, 1, e.Class, e.Message, _set.ServerName, "", 1);
        }

        void Done(byte token, ushort status, ushort curCmd, long rows, bool count)
        {
            if (count) status |= TdsWriter.DoneCount;
            if (_tranCount > 0) status |= TdsWriter.DoneInxact;
            _w.Done(token, status, curCmd, rows);
        }

        static SqlError Map(PostgresException e)
        {
            // Unlike SQL Server's own messages, most texts here are a short SQL Server-style
            // prefix followed by PostgreSQL's message, and any SQLSTATE not listed becomes error
            // 50000.
            string m = e.MessageText;
            switch (e.SqlState)
            {
                case "23505": return new SqlError(2627, 14, $"Violation of PRIMARY KEY or UNIQUE KEY constraint '{e.ConstraintName}'. Cannot insert duplicate key in object 'dbo.{e.TableName}'. {e.Detail}");
                case "23503": return new SqlError(547, 16, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". {m}");
                case "23502": return new SqlError(515, 16, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{e.TableName}'; column does not allow nulls. INSERT fails.");
                case "23514": return new SqlError(547, 16, $"The statement conflicted with the CHECK constraint \"{e.ConstraintName}\".");
                case "42P01": return new SqlError(208, 16, "Invalid object name. " + m);
                case "42703": return new SqlError(207, 16, "Invalid column name. " + m);
                case "42601": return new SqlError(102, 15, "Incorrect syntax. " + m);
                case "42P07": return new SqlError(2714, 16, "There is already an object named in the database. " + m);
                case "42701": return new SqlError(2705, 16, "Column names in each table must be unique. " + m);
                case "22001": return new SqlError(8152, 16, "String or binary data would be truncated. " + m);
                case "22003": return new SqlError(8115, 16, "Arithmetic overflow error. " + m);
                case "22012": return new SqlError(8134, 16, "Divide by zero error encountered.");
                case "22P02": case "22007": case "22008": return new SqlError(245, 16, "Conversion failed. " + m);
                case "42883": return new SqlError(195, 15, m);
                case "42804": return new SqlError(206, 16, "Operand type clash. " + m);
                case "40P01": return new SqlError(1205, 13, "Transaction was deadlocked on resources with another process and has been chosen as the deadlock victim. Rerun the transaction.");
                case "57014": return new SqlError(0, 11, "Operation cancelled by user.");
                case "3D000": return new SqlError(911, 16, m);
            }
            return new SqlError(50000, 16, m);
        }
    }
}
