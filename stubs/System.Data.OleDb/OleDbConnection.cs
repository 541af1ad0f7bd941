// Stand-in for System.Data.OleDb.OleDbConnection/OleDbTransaction (Mono: "OleDb is not implemented"; no SQL Server
// Compact or SQL Server on Linux). Both providers the program uses open SQLite files through Mono.Data.Sqlite:
// "Microsoft.SQLSERVER.CE.OLEDB.3.5" the file named by Data Source, "SQLOLEDB" (local server only) the file
// <catalog>.db in $KANCELISTA_SQLSERVER_DIR.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private SqliteConnection sq;
        private int readers;
        private bool open;
        internal string DbFile, Catalog;
        internal OleDbTransaction Tx;

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => Catalog;
        public override string DataSource => DbFile;
        /// <summary>
        /// Always "10.0" here, whatever is opened, whereas OleDb reports the version of the
        /// connected server.
        /// </summary>
        public override string ServerVersion => "10.0";
        public override ConnectionState State => open ? ConnectionState.Open : ConnectionState.Closed;

        // catalogs of the local server stand-in
        internal static string CatalogFile(string name)
        {
            string dir = Environment.GetEnvironmentVariable("KANCELISTA_SQLSERVER_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".kancelista-sqlserver");
            return Path.Combine(Directory.CreateDirectory(dir).FullName, name + ".db");
        }

        /// <summary>
        /// Opening an already open connection just re-reads the settings here, whereas OleDb throws
        /// InvalidOperationException.
        /// </summary>
        public override void Open()
        {
            var b = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            b.TryGetValue("Data Source", out object ds);
            DbFile = (ds ?? "").ToString().Trim().Replace('\\', '/');
            if (b.TryGetValue("Provider", out object p) && p.ToString().Trim().Equals("SQLOLEDB", StringComparison.OrdinalIgnoreCase))
            {
                string server = DbFile.Split(',', '/')[0].Trim().ToLowerInvariant();
                // Only a local server name is accepted and any other fails at once, whereas OleDb
                // tries to reach that server.
                if (Array.IndexOf(new[] { "localhost", "127.0.0.1", ".", "(local)", Environment.MachineName.ToLowerInvariant() }, server) < 0)
                    throw new Exception("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server does not exist or access denied.");
                b.TryGetValue("Initial Catalog", out object cat);
                Catalog = (cat ?? "").ToString().Trim();
                if (Catalog.Length == 0 || Catalog.Equals("master", StringComparison.OrdinalIgnoreCase))
                {
                    Catalog = "master";
                    DbFile = ":memory:";
                }
                else if (!File.Exists(DbFile = CatalogFile(Catalog)))
                    throw new Exception("Cannot open database \"" + Catalog + "\" requested by the login. The login failed.");
            }
            else if (!File.Exists(DbFile))
                throw new Exception("The database file cannot be found. Check the path to the database. [ Data Source = " + ds + " ]");
            open = true;
        }

        internal static SqliteConnection Connect(string file)
        {
            var c = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True;Journal Mode=Wal;Default Timeout=5");
            c.Open();
            return c;
        }

        // the SQLite connection, (re)opened on demand: it is closed when the last reader closes outside a transaction
        internal SqliteConnection Sq()
        {
            if (!open) throw new InvalidOperationException("The connection is not open.");
            return sq ?? (sq = Connect(DbFile));
        }

        internal void ReaderOpened() { readers++; }

        internal void ReaderClosed(SqliteConnection c)
        {
            if (c == sq && --readers == 0 && Tx == null) Shut();
        }

        private void Shut()
        {
            sq?.Dispose();
            sq = null;
            readers = 0;
        }

        internal static void Exec(SqliteConnection c, string sql)
        {
            using (var q = new SqliteCommand(sql, c)) q.ExecuteNonQuery();
        }

        public new OleDbTransaction BeginTransaction(IsolationLevel level) => (OleDbTransaction)BeginDbTransaction(level);

        // any isolation level: SQLite serialises writers, BEGIN IMMEDIATE takes the write lock at once
        protected override DbTransaction BeginDbTransaction(IsolationLevel level)
        {
            Exec(Sq(), "BEGIN IMMEDIATE");
            return Tx = new OleDbTransaction(this);
        }

        internal void EndTx(string sql)
        {
            Tx = null;
            if (sq != null) Exec(sq, sql);
        }

        public override void Close()
        {
            Shut();
            Tx = null;
            open = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        /// <summary>
        /// Always throws here, whereas OleDb switches the connection to the named database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
    }

    public class OleDbTransaction : DbTransaction
    {
        private OleDbConnection cn;

        internal OleDbTransaction(OleDbConnection c) { cn = c; }

        // null once committed or rolled back; a second Commit/Rollback is a no-op
        protected override DbConnection DbConnection => cn;
        /// <summary>
        /// Always Serializable here, whereas OleDb reports the level requested in BeginTransaction.
        /// </summary>
        public override IsolationLevel IsolationLevel => IsolationLevel.Serializable;
        public override void Commit() { End("COMMIT"); }
        public override void Rollback() { End("ROLLBACK"); }

        private void End(string sql)
        {
            OleDbConnection c = cn;
            cn = null;
            if (c != null && c.Tx == this) c.EndTx(sql);
        }
    }
}
