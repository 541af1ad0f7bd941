// Stand-in for System.Data.OleDb.OleDbDataReader (Mono: "OleDb is not implemented"): wraps a SqliteDataReader and
// gives the value types SQL Server gives. Declared types map as Mono.Data.Sqlite maps them (int Int32, bigint Int64,
// bit Boolean, datetime DateTime); values of expressions (no declared type) come back as DateTime when they are ISO
// date text and as Int32 when they are integers that fit.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataReader : DbDataReader
    {
        private static readonly Regex data = new Regex(@"^\d{4}-\d{2}-\d{2}([T ]\d{2}:\d{2}(:\d{2}(\.\d+)?)?)?$");
        private readonly SqliteCommand cmd;
        private readonly SqliteDataReader r;
        private readonly OleDbConnection cn;
        private readonly SqliteConnection sq;
        private readonly bool has;
        private bool first, row, closed;

        // reads the first row ahead, so HasRows and GetFieldType know it before Read (HasRows stays true, as in OleDb)
        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader, OleDbConnection connection, bool peek)
        {
            cmd = command;
            r = reader;
            cn = connection;
            sq = cn.Sq();
            cn.ReaderOpened();
            first = has = row = peek && r.Read();
        }

        /// <summary>
        /// After Close this returns false, whereas OleDb throws InvalidOperationException.
        /// </summary>
        public override bool Read()
        {
            if (first) first = false;
            else row = !closed && r.Read();
            return row;
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            r.Close();
            cmd.Dispose();
            cn.ReaderClosed(sq);
        }

        public override object GetValue(int i)
        {
            object v = r.GetValue(i);
            if (r.GetDataTypeName(i) != "") return v;
            if (v is long l && l >= int.MinValue && l <= int.MaxValue) return (int)l;
            DateTime d;
            if (v is string s && data.IsMatch(s) && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return v;
        }

        public override Type GetFieldType(int i) => row && !r.IsDBNull(i) ? GetValue(i).GetType() : r.GetFieldType(i);

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool HasRows => has;
        public override bool IsClosed => closed;
        public override int FieldCount => r.FieldCount;
        public override int RecordsAffected => r.RecordsAffected;
        public override int Depth => 0;
        /// <summary>
        /// Always false, so only the first result of a batch can be read, whereas OleDb moves to
        /// the next result set.
        /// </summary>
        public override bool NextResult() => false;
        public override string GetName(int i) => r.GetName(i);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override string GetString(int i) => (string)r.GetValue(i);
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override bool GetBoolean(int i) => (bool)GetValue(i);
        public override DateTime GetDateTime(int i) => (DateTime)GetValue(i);
        /// <summary>
        /// These typed getters all throw here, whereas OleDb returns the column value as the
        /// requested type.
        /// </summary>
        public override byte GetByte(int i) { throw new NotSupportedException(); }
        public override long GetBytes(int i, long o, byte[] b, int bo, int n) { throw new NotSupportedException(); }
        public override char GetChar(int i) { throw new NotSupportedException(); }
        public override long GetChars(int i, long o, char[] b, int bo, int n) { throw new NotSupportedException(); }
        public override decimal GetDecimal(int i) { throw new NotSupportedException(); }
        public override double GetDouble(int i) { throw new NotSupportedException(); }
        public override float GetFloat(int i) { throw new NotSupportedException(); }
        public override Guid GetGuid(int i) { throw new NotSupportedException(); }
        public override short GetInt16(int i) { throw new NotSupportedException(); }
    }
}
