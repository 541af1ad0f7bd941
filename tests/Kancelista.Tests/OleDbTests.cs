using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO;
using Xunit;

namespace Kancelista.Tests
{
    // The OleDb stand-in (stubs/System.Data.OleDb) driven through FunBaza, as the program uses it. Its types clash
    // with System.Data's by name here (CS0433), so the tests reach them through FunBaza, the base classes or reflection.
    public class OleDbTests
    {
        private const string Tabela = "CREATE TABLE [t] ([id] int NOT NULL, [b] bigint NULL, [f] bit NOT NULL DEFAULT 0, "
            + "[d] datetime NULL DEFAULT (GETDATE()), [s] nvarchar(30) COLLATE Polish_CI_AS NULL, [n] ntext NULL, CONSTRAINT [PK_t] PRIMARY KEY ([id]))";

        private static string Folder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "oledb-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        // a new "sdf" database with table t as ParSys.BazaConStr
        private static void Baza()
        {
            string dir = Folder();
            using (SqlCeEngine e = new SqlCeEngine("DataSource=" + dir + "\\x.sdf; Password=;LCID=1045;")) e.CreateDatabase();
            ParSys.BazaConStr = FunBaza.UtworzParConStr("sdf", dir, "x.sdf", "", "");
            Assert.True(FunBaza.ExecuteNonQuery(Tabela));
        }

        private static int Int(string sql) => FunBaza.ExecuteSelectInt(sql, -1, -2);

        private static object Nowy(string typ, params object[] a) =>
            Activator.CreateInstance(typeof(FunBaza).Assembly.GetType("System.Data.OleDb." + typ), a);

        private static object Fun(string metoda, params object[] a)
        {
            try { return typeof(FunBaza).GetMethod(metoda).Invoke(null, a); }
            catch (System.Reflection.TargetInvocationException ex) { throw ex.InnerException; }
        }

        // runs on the UI thread; FunBaza reports errors in message boxes, and none may appear
        private static void Run(Action akcja)
        {
            Ui.Run(() =>
            {
                using (Dialogi d = new Dialogi())
                {
                    akcja();
                    Assert.Equal("", d.Wszystkie);
                }
            });
        }

        [Fact]
        public void TranslatesTheTSqlShapesOfTheProgram()
        {
            Run(() =>
            {
                Baza();
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO t (id, s) VALUES (1, N'a + ''b''')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO t (id, b, s) VALUES (2, 7, 'c')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO t (id, s) VALUES (3, 'd')"));
                Assert.Equal("a + 'b' / c", FunBaza.ExecuteSelectStr("SELECT t1.s + ' / ' + t2.s FROM t t1 JOIN t t2 ON t2.id = 2 WHERE t1.id = 1", ""));
                Assert.Equal("x\r\ny", FunBaza.ExecuteSelectStr("SELECT REPLACE('x,y', ',', NCHAR(13)+ NCHAR(10))", ""));
                Assert.Equal("         1         0", FunBaza.ExecuteSelectStr("SELECT STR(id,10) + STR(ISNULL(b,0),10) FROM t WHERE id = 1", ""));
                Assert.Equal("2 z c", FunBaza.ExecuteSelectStr("SELECT LTRIM(STR(id)) + ' z ' + s FROM t WHERE id = 2", ""));
                Assert.Equal(2, Int("SELECT count(*) FROM t WHERE id IN (SELECT TOP(2) id FROM t ORDER BY id DESC )"));
                Assert.Equal(3, Int("SELECT TOP 1 id FROM t ORDER BY id DESC"));
                Assert.True(FunBaza.ExecuteNonQuery("DELETE t WHERE id = 3"));
                Assert.Equal(2, Int("SELECT count(*) FROM t"));
                // the structure update (FunBaza.AktualizacjaStruktury)
                Assert.True(FunBaza.Exists("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 't' AND COLUMN_NAME = 's' AND CHARACTER_MAXIMUM_LENGTH = 30"));
                Assert.True(FunBaza.ExecuteNonQuery("ALTER TABLE t ALTER COLUMN s NVARCHAR(255)"));
                Assert.True(FunBaza.ExecuteNonQuery("sp_rename 't', 'old_t'"));
                Assert.True(FunBaza.Exists("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'old_t'"));
                Assert.True(FunBaza.ExecuteNonQuery("ALTER TABLE [old_t] ADD CONSTRAINT [PK_old] PRIMARY KEY ([s])"));
                Assert.True(FunBaza.Exists("SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_NAME = 'PK_old'"));
            });
        }

        [Fact]
        public void TranslatesDatesInTheProgramsFormat()
        {
            Run(() =>
            {
                Baza();
                FunBaza.ExecuteNonQuery("INSERT INTO t (id, d) VALUES (1, '2024-03-05T14:30:00')");
                FunBaza.ExecuteNonQuery("INSERT INTO t (id) VALUES (2)");
                FunBaza.ExecuteNonQuery("INSERT INTO t (id, d) VALUES (3, GETDATE())");
                Assert.Equal(DateTime.Today, FunBaza.ExecuteSelectDate("SELECT DATEADD(day, DATEDIFF(day, 0, GETDATE()), 0) ", DateTime.MinValue));
                Assert.InRange(FunBaza.ExecuteSelectDate("SELECT max(d) FROM t", DateTime.MinValue), DateTime.Now.AddMinutes(-5), DateTime.Now);
                Assert.Equal(2, Int("SELECT count(*) FROM t WHERE DateDiff(day,d,Getdate()) = 0"));
                Assert.Equal(2, Int("SELECT count(*) FROM t WHERE CONVERT(NVARCHAR(10),d,111) = CONVERT(NVARCHAR(10),GETDATE(),111)"));
                Assert.Equal("05/03/2024", FunBaza.ExecuteSelectStr("SELECT CONVERT(nvarchar(10), d, 103) FROM t WHERE id = 1", ""));
                Assert.Equal(1, Int("SELECT count(*) FROM t WHERE DATEPART(year, d) = 2024 And DATEPART(month, d) = 3"));
                Assert.Equal(1, Int("SELECT count(*) FROM t WHERE CONVERT(date, d) >= '2024-03-05T00:00:00' And CONVERT(date, d) <= '2024-03-05T00:00:00'"));
            });
        }

        [Fact]
        public void ReaderGivesTheValueTypesOfSqlServer()
        {
            Run(() =>
            {
                Baza();
                FunBaza.ExecuteNonQuery("INSERT INTO t (id, b, f, d) VALUES (1, 5, 1, '2024-03-05T14:30:00')");
                var dr = FunBaza.ExecuteReader("SELECT id, b, f, d, s, count(*) AS ile, max(d) AS ostatnia FROM t");
                Assert.True(dr.HasRows && dr.Read());
                Assert.IsType<int>(dr["ID"]);
                Assert.Equal(5L, dr["b"]);
                Assert.Equal(true, dr["F"]);
                Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), dr["d"]);
                Assert.Equal(DBNull.Value, dr["s"]);
                Assert.Throws<InvalidCastException>(() => dr.GetString(4));
                Assert.Equal(1, dr["ile"]);
                Assert.Equal(5, dr.GetInt32(1));
                Assert.Equal(typeof(DateTime), dr.GetFieldType(6));
                Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), dr["ostatnia"]);
                Assert.False(dr.Read());
                dr.Close();
                dr.Close();

                DbConnection cn = (DbConnection)Nowy("OleDbConnection", ParSys.BazaConStr);
                cn.Open();
                DbCommand cmd = cn.CreateCommand();
                cmd.CommandText = "SELECT count(*) FROM t";
                Assert.Equal(1, (int)cmd.ExecuteScalar());
                DbDataReader otwarty = cmd.ExecuteReader();
                cn.Close();
                otwarty.Close();

                // FunBaza.ExecuteReader never closes its connection: closing the reader must free the file
                int pliki = Directory.GetFileSystemEntries("/proc/self/fd").Length;
                for (int i = 0; i < 100; i++) FunBaza.ExecuteReader("SELECT id FROM t").Close();
                Assert.InRange(Directory.GetFileSystemEntries("/proc/self/fd").Length, 0, pliki + 20);
            });
        }

        [Fact]
        public void TransactionsAndDuplicateKeys()
        {
            Run(() =>
            {
                Baza();
                Assert.Equal(1, FunBaza.ExecuteInsertAutoId("INSERT INTO t (id) VALUES (@nowe_id)", "SELECT max(id) FROM t"));
                Assert.Equal(2L, FunBaza.ExecuteInsertAutoIdLong("INSERT INTO t (id) VALUES (@nowe_id)", "SELECT max(id) FROM t"));
                object[] trans = { null, null };
                Fun("TransBegin", trans);
                DbConnection con = (DbConnection)trans[0];
                DbTransaction tr = (DbTransaction)trans[1];
                Fun("ExecuteNonQueryInTrans", "INSERT INTO t (id) VALUES (10)", con, tr);
                Assert.Equal(2, Int("SELECT count(*) FROM t")); // another connection reads meanwhile
                tr.Rollback();
                Assert.Null(tr.Connection);
                tr = con.BeginTransaction(IsolationLevel.ReadUncommitted);
                Assert.Equal(3L, Fun("ExecuteInsertAutoIdLongInTrans", "INSERT INTO t (id) VALUES (@nowe_id)", "SELECT max(id) FROM t", con, tr));
                tr.Commit();
                tr.Rollback();
                con.Close();
                Assert.Equal(3, Int("SELECT count(*) FROM t"));
                Exception ex = Assert.ThrowsAny<Exception>(() => FunBaza.ExecuteNonQueryEX("INSERT INTO t (id) VALUES (3)", ParSys.BazaConStr));
                Assert.Contains("Cannot insert duplicate key row", ex.Message);
            });
        }

        [Fact]
        public void AdapterFillsTypedColumnsAndKeepsTheOriginalSql()
        {
            Run(() =>
            {
                Baza();
                FunBaza.ExecuteNonQuery("INSERT INTO t (id, b, d, s, n) VALUES (1, 5, '2024-03-05T14:30:00', 'a', 'x')");
                string sql = "SELECT id, b, s, n, s + '!' AS w FROM t";
                DbDataAdapter adapter = (DbDataAdapter)Nowy("OleDbDataAdapter", sql, ParSys.BazaConStr);
                DataTable tab = new DataTable();
                adapter.FillSchema(tab, SchemaType.Mapped);
                adapter.Fill(tab);
                Assert.Equal(typeof(int), tab.Columns["id"].DataType);
                Assert.Equal(typeof(long), tab.Columns["b"].DataType);
                Assert.Equal(30, tab.Columns["s"].MaxLength);
                Assert.Equal(int.MaxValue, tab.Columns["n"].MaxLength);
                Assert.Equal("a!", tab.Rows[0]["w"]);
                Assert.Equal(sql, adapter.SelectCommand.CommandText);

                tab = new DataTable();
                FunBaza.ExecuteAdapter("SELECT b, d FROM t").Fill(tab);
                Assert.Equal(5L, tab.Rows[0]["b"]);
                Assert.Equal(typeof(DateTime), tab.Columns["d"].DataType);
            });
        }

        [Fact]
        public void MissingSdfFileIsNotFoundAndNotCreated()
        {
            Ui.Run(() =>
            {
                string dir = Folder();
                using (Dialogi d = new Dialogi())
                {
                    Assert.False(FunBaza.TestujPolaczenie("sdf", dir, "brak.sdf", "", ""));
                    Assert.Contains("nie został znaleziony", d.Wszystkie);
                }
                Assert.False(File.Exists(Path.Combine(dir, "brak.sdf")));
            });
        }

        [Fact]
        public void LocalServerStandInKeepsCatalogsAsFiles()
        {
            Ui.Run(() =>
            {
                using (Dialogi d = new Dialogi())
                {
                    Assert.False(FunBaza.TestujPolaczenie("express2008", "serwer.example.com", "master", "sa", ""));
                    Assert.Contains("Brak połączenia z bazą danych", d.Wszystkie);
                }
            });
            Run(() =>
            {
                string kat = "kat" + Guid.NewGuid().ToString("N").Substring(0, 8);
                string master = "Provider=SQLOLEDB;Data Source=" + Environment.MachineName + "\\SQLEXPRESS; Initial Catalog=master;User Id=sa;Password=;LCID=1045;";
                Func<int> jest = () =>
                {
                    using (DbConnection cn = (DbConnection)Nowy("OleDbConnection", master))
                    {
                        cn.Open();
                        DbCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "SELECT count(*) FROM sys.databases WHERE Name = ?";
                        DbParameter p = cmd.CreateParameter();
                        p.Value = kat;
                        cmd.Parameters.Add(p);
                        return (int)cmd.ExecuteScalar();
                    }
                };
                Assert.Equal(0, jest());
                FunBaza.ExecuteNonQueryEX("CREATE DATABASE [" + kat + "] COLLATE Polish_CI_AS", master);
                Assert.Equal(1, jest());
                Assert.Contains("already exists", Assert.ThrowsAny<Exception>(() => FunBaza.ExecuteNonQueryEX("CREATE DATABASE [" + kat + "]", master)).Message);

                ParSys.BazaConStr = FunBaza.UtworzParConStr("express2008", "localhost", kat, "sa", "");
                Assert.True(FunBaza.ExecuteNonQuery(Tabela));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO t (id, s) VALUES (1, 'a')"));
                FunReg.BaseKeySaveLogin("serwer", "express2008", "(local)", kat, "sa", "", "");
                Assert.EndsWith(" KB", FunBaza.BazaRozmiar("serwer"));

                string dir = Folder();
                Assert.True(FunBaza.ExecuteNonQuery("BACKUP DATABASE [" + kat + "] TO DISK = N'" + dir + "\\kopia.sdf'"));
                ParSys.BazaConStr = FunBaza.UtworzParConStr("sdf", dir, "kopia.sdf", "", "");
                Assert.Equal("a", FunBaza.ExecuteSelectStr("SELECT s FROM t WHERE id = 1", ""));

                FunBaza.ExecuteNonQueryEX("DROP DATABASE [" + kat + "]", master);
                Assert.Equal(0, jest());
                DbConnection usunieta = (DbConnection)Nowy("OleDbConnection", FunBaza.UtworzParConStr("express2008", "127.0.0.1", kat, "sa", ""));
                Assert.Contains("Cannot open database", Assert.ThrowsAny<Exception>(() => usunieta.Open()).Message);
            });
        }
    }
}
