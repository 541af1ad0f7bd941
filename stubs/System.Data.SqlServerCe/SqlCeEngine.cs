// Stand-in for SQL Server Compact's SqlCeEngine (Windows only): creates the empty database file that the
// OleDb stand-in (stubs/System.Data.OleDb) then opens as a SQLite database.
using System;
using System.IO;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        private readonly string plik;

        public SqlCeEngine(string connectionString)
        {
            foreach (string czesc in connectionString.Split(';'))
            {
                int i = czesc.IndexOf('=');
                if (i > 0 && czesc.Substring(0, i).Replace(" ", "").Equals("DataSource", StringComparison.OrdinalIgnoreCase))
                    plik = czesc.Substring(i + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
        }

        public void CreateDatabase()
        {
            if (File.Exists(plik)) throw new IOException("The database file already exists: " + plik);
            File.WriteAllBytes(plik, new byte[0]);
        }

        public void Dispose()
        {
        }
    }
}
