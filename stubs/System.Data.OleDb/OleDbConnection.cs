/*
 * Stand-in for System.Data.OleDb.OleDbConnection and OleDbTransaction (Microsoft Jet/ACE OLE DB provider),
 * which Mono does not implement and whose Access engine does not exist here. Every call goes on to SQLite
 * through Mono.Data.Sqlite. The database file is the connection string's Data Source; |DataDirectory| is
 * AppDomain data "DataDirectory" or else the program folder, and backslashes are path separators. A missing
 * database file is created by running the schema script sfnDB.sql that ships beside the program.
 */
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private SqliteConnection inner;
        private string connectionString = "";

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return FilePath; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : inner.State; } }

        /// <summary>The open SQLite connection behind this one.</summary>
        internal SqliteConnection Inner
        {
            get
            {
                if (State != ConnectionState.Open) throw new InvalidOperationException("Die Verbindung ist nicht geöffnet.");
                return inner;
            }
        }

        /// <summary>The full path of the database file named by Data Source.</summary>
        public string FilePath
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                object dataSource;
                if (!builder.TryGetValue("Data Source", out dataSource) || string.IsNullOrEmpty(dataSource as string))
                    throw new InvalidOperationException("Die Verbindungszeichenfolge enthält keine Data Source.");
                string path = (string)dataSource;
                if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
                {
                    string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                    if (string.IsNullOrEmpty(dataDirectory)) dataDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    path = dataDirectory + Path.DirectorySeparatorChar + path.Substring("|DataDirectory|".Length);
                }
                return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("Die Verbindung ist bereits geöffnet.");
            string path = FilePath;
            bool create = !File.Exists(path);
            if (create) Directory.CreateDirectory(Path.GetDirectoryName(path));
            inner = new SqliteConnection("Data Source=" + path);
            inner.Open();
            if (create)
            {
                // New database: the shipped schema script creates the tables and the Version row.
                string script = Path.Combine(Path.GetDirectoryName(typeof(OleDbConnection).Assembly.Location), "sfnDB.sql");
                using (SqliteCommand command = inner.CreateCommand())
                {
                    command.CommandText = File.ReadAllText(script);
                    command.ExecuteNonQuery();
                }
            }
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public new OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction();
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; private set; }
        public new OleDbConnection Connection { get { return connection; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }
}
