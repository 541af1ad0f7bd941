// Stand-in for System.Data.OleDb.OleDbCommand (Mono: "OleDb is not implemented"): runs the T-SQL the program
// sends, translated by TSql, on the connection's SQLite database; `?` parameters bind by position.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand c = new SqliteCommand();
        private OleDbConnection cn;

        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; cn = connection; }

        // the original T-SQL (the program shows it and runs it again)
        public override string CommandText { get; set; }
        public override CommandType CommandType { get; set; }
        public override int CommandTimeout { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => cn; set => cn = (OleDbConnection)value; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => c.Parameters;
        public new SqliteParameterCollection Parameters => c.Parameters;
        protected override DbParameter CreateDbParameter() => c.CreateParameter();
        public override void Cancel() { }
        public override void Prepare() { }

        // a fresh SqliteCommand per run (its statements would keep the database file open), disposed after use
        private T Run<T>(Func<SqliteCommand, T> f)
        {
            var q = new SqliteCommand(TSql.Translate(CommandText, cn), cn.Sq()) { CommandTimeout = 5 };
            foreach (SqliteParameter p in c.Parameters) q.Parameters.AddWithValue(p.ParameterName, p.Value);
            try { return f(q); }
            catch (SqliteException e) when (e.Message.Contains("UNIQUE constraint failed"))
            {
                throw new Exception("Cannot insert duplicate key row in object with unique index. " + e.Message, e);
            }
        }

        public override int ExecuteNonQuery() => Run(q => { using (q) return q.ExecuteNonQuery(); });

        public new OleDbDataReader ExecuteReader() => (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            Run(q => new OleDbDataReader(q, q.ExecuteReader(behavior), cn, (behavior & CommandBehavior.SchemaOnly) == 0));

        public override object ExecuteScalar()
        {
            using (OleDbDataReader r = ExecuteReader()) return r.Read() ? r.GetValue(0) : null;
        }
    }
}
