// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 for TDS clients and serves them from PostgreSQL.
using System.Net;
using System.Net.Sockets;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>Settings from the environment (or --name=value arguments).</summary>
    public sealed class Settings
    {
        public int Port = 14330;
        public string User = "landaro", Password = "Landaro-1";
        public string[] Databases = { "Landaro", "KomOgGaa" };
        public string DefaultDatabase => Databases[0];
        public string PgHost = "127.0.0.1", PgUser = "postgres", PgPassword = "";
        public int PgPort = 54330;
        public string Log;
        public string ServerName = "LANDARO-SQL";

        public static Settings Load(string[] args)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (System.Collections.DictionaryEntry e in Environment.GetEnvironmentVariables()) d[(string)e.Key] = (string)e.Value;
            foreach (var a in args)
            {
                var s = a.TrimStart('-'); int eq = s.IndexOf('=');
                if (eq > 0) d[s.Substring(0, eq)] = s.Substring(eq + 1);
            }
            var st = new Settings();
            string V(string k) => d.TryGetValue(k, out var v) && !string.IsNullOrEmpty(v) ? v : null;
            if (V("TDS_PORT") is string p) st.Port = int.Parse(p);
            if (V("TDS_USER") is string u) st.User = u;
            if (V("TDS_PASSWORD") is string pw) st.Password = pw;
            if (V("TDS_DATABASES") is string dbs) st.Databases = dbs.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (V("TDS_PGHOST") is string h) st.PgHost = h;
            if (V("TDS_PGPORT") is string pp) st.PgPort = int.Parse(pp);
            if (V("TDS_PGUSER") is string pu) st.PgUser = pu;
            if (V("TDS_PGPASSWORD") is string ppw) st.PgPassword = ppw;
            if (V("TDS_LOG") is string l) st.Log = l;
            return st;
        }
    }

    public static class Program
    {
        static Settings _settings;
        static readonly HashSet<string> Initialized = new();
        static string _initSql;

        public static int Main(string[] args)
        {
            _settings = Settings.Load(args);
            _initSql = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "init.sql"));
            CreateDatabases();
            // Only the loopback address is bound, on port 14330 unless TDS_PORT gives another; a
            // default SQL Server instance listens on port 1433 and can take connections from other
            // hosts.
            var listener = new TcpListener(IPAddress.Loopback, _settings.Port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{_settings.Port} (PostgreSQL {_settings.PgHost}:{_settings.PgPort}; databases {string.Join(", ", _settings.Databases)})");
            while (true)
            {
                var c = listener.AcceptTcpClient();
                c.NoDelay = true;
                var s = new Session(c, _settings);
                new Thread(s.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>Creates the configured databases in PostgreSQL when they are missing, and fills them with the helper objects.</summary>
        static void CreateDatabases()
        {
            var csb = new NpgsqlConnectionStringBuilder { Host = _settings.PgHost, Port = _settings.PgPort, Username = _settings.PgUser, Database = "postgres", Pooling = false };
            if (!string.IsNullOrEmpty(_settings.PgPassword)) csb.Password = _settings.PgPassword;
            using var c = new NpgsqlConnection(csb.ConnectionString);
            c.Open();
            foreach (var db in _settings.Databases)
            {
                using var cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @d", c);
                cmd.Parameters.AddWithValue("d", db.ToLowerInvariant());
                if (cmd.ExecuteScalar() == null)
                {
                    // The PostgreSQL database gets the configured name in lower case with double
                    // quotes removed, and the configured spelling is kept only as the database
                    // comment; SQL Server keeps a database name as it was given.
                    using var cr = new NpgsqlCommand("CREATE DATABASE \"" + db.ToLowerInvariant().Replace("\"", "") + "\" TEMPLATE template0 ENCODING 'UTF8'", c);
                    cr.ExecuteNonQuery();
                }
                using var cm = new NpgsqlCommand("COMMENT ON DATABASE \"" + db.ToLowerInvariant().Replace("\"", "") + "\" IS '" + db.Replace("'", "''") + "'", c);
                cm.ExecuteNonQuery();
            }
        }

        public static void EnsureInit(NpgsqlConnection c)
        {
            string db = c.Database;
            lock (Initialized)
            {
                if (Initialized.Contains(db)) return;
                using (var cmd = new NpgsqlCommand("SELECT pg_advisory_lock(727201); " + _initSql + "; SELECT pg_advisory_unlock(727201);", c))
                    cmd.ExecuteNonQuery();
                Initialized.Add(db);
            }
        }
    }
}
