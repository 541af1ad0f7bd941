// Part of the System.Data.OleDb stand-in (SQL Server / SQL Server Compact are not on Linux): translates the T-SQL the
// program sends into SQLite and answers the statements of the local server stand-in (CREATE/DROP/BACKUP DATABASE,
// sys.databases, sp_spaceused, sp_rename). A tokenizer keeps string literals and [names] intact; rules work on tokens.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace System.Data.OleDb
{
    internal class TSql
    {
        private const string Now = "strftime('%Y-%m-%dT%H:%M:%S','now','localtime')";
        private const string Nothing = "SELECT 0 WHERE 0";
        private static readonly string[] Fns = { "GETDATE", "DATEDIFF", "DATEADD", "DATEPART", "CONVERT", "STR" };
        private static readonly string[] Compare = { "=", "<", ">", "<=", ">=", "!=", "<>" };
        private readonly List<string> t = new List<string>();

        private static bool Word(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        private TSql(string s)
        {
            for (int i = 0, j; i < s.Length; i = j)
            {
                char c = s[i];
                j = i + 1;
                if (char.IsWhiteSpace(c) || ((c == 'N' || c == 'n') && j < s.Length && s[j] == '\'')) continue; // N'..' = '..'
                if (c == '-' && j < s.Length && s[j] == '-')
                {
                    j = s.IndexOf('\n', j);
                    if (j < 0) j = s.Length;
                    continue;
                }
                if (c == '/' && j < s.Length && s[j] == '*')
                {
                    j = s.IndexOf("*/", j, StringComparison.Ordinal);
                    j = j < 0 ? s.Length : j + 2;
                    continue;
                }
                if (c == '\'' || c == '"' || c == '[')
                {
                    char e = c == '[' ? ']' : c; // a doubled closing character stands for itself
                    while (j < s.Length && (s[j] != e || (j + 1 < s.Length && s[j + 1] == e && ++j > 0))) j++;
                    j = Math.Min(j + 1, s.Length);
                }
                else if (char.IsDigit(c)) while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                else if (Word(c)) while (j < s.Length && Word(s[j])) j++;
                else if ("<>!=|".IndexOf(c) >= 0 && j < s.Length && "=>|".IndexOf(s[j]) >= 0) j++;
                t.Add(s.Substring(i, j - i));
            }
        }

        private string U(int i) => i < t.Count ? t[i].ToUpperInvariant() : "";

        private static string Name(string w)
        {
            if ("['\"".IndexOf(w[0]) < 0) return w;
            string e = w[0] == '[' ? "]" : w.Substring(0, 1);
            return w.Substring(1, w.Length - 2).Replace(e + e, e);
        }

        internal static string Translate(string sql, OleDbConnection cn)
        {
            var x = new TSql(sql ?? "");
            if (x.U(0) == "EXEC" || x.U(0) == "EXECUTE") x.t.RemoveAt(0);
            string a = x.U(0) + " " + x.U(1);
            if (a == "CREATE DATABASE" || a == "DROP DATABASE" || a == "BACKUP DATABASE")
            {
                string db = Name(x.t[2]), f = OleDbConnection.CatalogFile(db);
                if (a[0] == 'C')
                {
                    if (File.Exists(f)) throw new Exception("Database '" + db + "' already exists. Choose a different database name.");
                    File.Create(f).Dispose();
                }
                else if (!File.Exists(f)) throw new Exception("Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
                else if (a[0] == 'D') foreach (string s in new[] { "", "-wal", "-shm" }) File.Delete(f + s);
                else
                {   // BACKUP DATABASE [x] TO DISK = N'<file>': a consistent copy that opens as a database file
                    string to = Name(x.t[6]).Replace('\\', '/');
                    File.Delete(to);
                    using (var c = OleDbConnection.Connect(f)) OleDbConnection.Exec(c, "VACUUM INTO '" + to.Replace("'", "''") + "'");
                }
                return Nothing;
            }
            if (a == "ALTER TABLE" && x.U(3) == "ALTER") return Nothing; // ALTER COLUMN: SQLite does not enforce lengths
            // A primary key added later becomes only a unique index, so its columns still accept
            // NULLs, unlike a SQL Server primary key.
            if (a == "ALTER TABLE" && x.U(3) == "ADD" && x.U(4) == "CONSTRAINT" && x.U(6) == "PRIMARY")
                return "CREATE UNIQUE INDEX " + x.t[5] + " ON " + x.t[2] + " " + x.S(8, x.t.Count);
            if (x.U(0) == "SP_SPACEUSED")
                return "SELECT '" + (File.Exists(cn.DbFile) ? new FileInfo(cn.DbFile).Length / 1024 : 0) + " KB' AS database_size";
            if (x.U(0) == "SP_RENAME") return "ALTER TABLE [" + Name(x.t[1]) + "] RENAME TO [" + Name(x.t[3]) + "]";
            return x.S(0, x.t.Count);
        }

        // tokens a..b-1 in SQLite; TOP n becomes LIMIT n at the end of its own level (statement or parenthesis)
        private string S(int a, int b)
        {
            var o = new StringBuilder();
            string top = null, v;
            for (int i = a; i < b; i++)
            {
                string w = t[i], u = w.ToUpperInvariant(), r = w;
                bool call = i + 1 < b && t[i + 1] == "(";
                if (u == "TOP")
                {
                    top = t[i + (call ? 2 : 1)];
                    i += call ? 3 : 1;
                    continue;
                }
                // A SQL Server collation is dropped along with its name, so the comparison uses
                // SQLite's default collation.
                if (u == "COLLATE" && Array.IndexOf(new[] { "NOCASE", "BINARY", "RTRIM" }, U(i + 1)) < 0)
                {
                    i++;
                    continue;
                }
                if (w == "(")
                {
                    int e = Close(i);
                    r = "(" + S(i + 1, e) + ")";
                    i = e;
                }
                else if (call && Array.IndexOf(Fns, u) >= 0)
                {
                    int e = Close(i + 1);
                    r = Func(u, Args(i + 2, e), ref e);
                    i = e;
                }
                else if (i + 2 < b && t[i + 1] == "." && (v = View(u + "." + U(i + 2))) != null)
                {
                    r = v;
                    i += 2;
                }
                else if (w == "+") r = "||"; // the program never adds numbers in SQL
                else if (u == "ISNULL") r = "IFNULL";
                else if (u == "NCHAR") r = "char";
                else if (u == "DELETE" && i == 0 && U(1) != "FROM") r = "DELETE FROM";
                if (o.Length > 0 && ".,(".IndexOf(r[0]) < 0 && o[o.Length - 1] != '.') o.Append(' ');
                o.Append(r);
            }
            if (top != null) o.Append(" LIMIT " + top);
            return o.ToString();
        }

        private int Close(int i)
        {
            for (int d = 0; i < t.Count; i++)
                if (t[i] == "(") d++;
                else if (t[i] == ")" && --d == 0) return i;
            return t.Count;
        }

        private List<string> Args(int a, int b)
        {
            var x = new List<string>();
            for (int i = a, d = 0, s = a; i <= b; i++)
                if (i == b || (d == 0 && t[i] == ","))
                {
                    x.Add(S(s, i));
                    s = i + 1;
                }
                else if (t[i] == "(") d++;
                else if (t[i] == ")") d--;
            return x;
        }

        /// <summary>
        /// Only year, month and day are known here; any other date part, such as hour or week,
        /// throws NotSupportedException, while SQL Server accepts them.
        /// </summary>
        private static int Unit(string u)
        {
            int k = Array.IndexOf(new[] { "year", "month", "day" }, u.ToLowerInvariant());
            return k >= 0 ? k : throw new NotSupportedException("Date part " + u);
        }

        private static string Day(string d) => d == "0" ? "'1900-01-01'" : d; // day 0 of SQL Server

        /// <summary>
        /// CONVERT with a style handles only styles 111 and 103, ignoring the target type, and
        /// throws on any other style, unlike SQL Server.
        /// </summary>
        private string Func(string f, List<string> x, ref int e)
        {
            switch (f)
            {
                case "GETDATE": return "(" + Now + ")";
                // The date part is ignored and whole days are always returned, whereas SQL Server
                // counts boundaries of the given unit: two days inside one year give 2 here but 0
                // for DATEDIFF(year, ...).
                case "DATEDIFF": return "CAST(julianday(date(" + Day(x[2]) + ")) - julianday(date(" + Day(x[1]) + ")) AS INTEGER)";
                case "DATEADD":
                    return "strftime('%Y-%m-%dT%H:%M:%S', " + Day(x[2]) + ", (" + x[1] + ") || ' " + new[] { "years", "months", "days" }[Unit(x[0])] + "')";
                case "DATEPART": return "CAST(strftime('%" + "Ymd"[Unit(x[0])] + "', " + x[1] + ") AS INTEGER)";
                case "STR": return "printf('%" + (x.Count > 1 ? x[1] : "10") + "d', " + x[0] + ")";
            }
            // CONVERT(type, value [, style])
            if (x.Count > 2)
                return "strftime('" + (x[2] == "111" ? "%Y/%m/%d" : x[2] == "103" ? "%d/%m/%Y" : throw new NotSupportedException("CONVERT style " + x[2])) + "', " + x[1] + ")";
            if (x[0].ToUpperInvariant() != "DATE") return "CAST(" + x[1] + " AS " + x[0] + ")";
            string r = "date(" + x[1] + ")"; // CONVERT(date, x) OP 'literal' compares both sides as dates
            if (e + 2 < t.Count && Array.IndexOf(Compare, t[e + 1]) >= 0 && t[e + 2][0] == '\'')
            {
                r += " " + t[e + 1] + " date(" + t[e + 2] + ")";
                e += 2;
            }
            return r;
        }

        private static string View(string n)
        {
            switch (n)
            {
                case "INFORMATION_SCHEMA.COLUMNS":
                    return "(SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, "
                        + "CASE WHEN instr(p.type, '(') THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH "
                        + "FROM sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type = 'table')";
                case "INFORMATION_SCHEMA.TABLES":
                    return "(SELECT name AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table')";
                case "INFORMATION_SCHEMA.TABLE_CONSTRAINTS": // ADD CONSTRAINT [PK_..] indexes, and PK_<table> for declared keys
                    return "(SELECT name AS CONSTRAINT_NAME, tbl_name AS TABLE_NAME, 'PRIMARY KEY' AS CONSTRAINT_TYPE FROM sqlite_master "
                        + "WHERE type = 'index' AND substr(name, 1, 3) = 'PK_' UNION SELECT 'PK_' || name, name, 'PRIMARY KEY' FROM sqlite_master m "
                        + "WHERE type = 'table' AND EXISTS (SELECT 1 FROM pragma_table_info(m.name) WHERE pk))";
                case "SYS.DATABASES":
                    // Only a name column is given, with master first and one row per .db file in
                    // the catalog folder, whereas SQL Server's view has many more columns.
                    return "(SELECT column1 AS name FROM (VALUES ('master')" + string.Concat(
                        Directory.GetFiles(Path.GetDirectoryName(OleDbConnection.CatalogFile("master")), "*.db")
                            .Select(f => ", ('" + Path.GetFileNameWithoutExtension(f).Replace("'", "''") + "')")) + "))";
            }
            return null;
        }
    }
}
