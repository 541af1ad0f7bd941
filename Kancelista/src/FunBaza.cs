/*
 * Manages database access over OLE DB for SQL Server CE files ("sdf") and SQL Server Express
 * servers ("express2008"). It builds connection strings, creates a database and runs the table
 * script, logs users in, runs SQL, fills list controls from queries, stores text and image
 * parameters and upgrades the schema. UtworzRegConStr reads a saved profile into ParSys, and
 * ParSys.BazaConStr is the shared connection string that every helper without an explicit one
 * uses, so it must be set first. Most helpers report errors through FunSys.ErrorHandler and return
 * a fallback value; the EX and InTrans variants let exceptions reach the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Data;

namespace Kancelista
{
    //==========================================================
    public class FunBaza
    {
        /// <summary>
        /// Tests whether a profile's settings reach a database by opening and closing one
        /// connection built by UtworzParConStr, and returns true on success. On failure it shows a
        /// Polish message chosen from the exception text and returns false.
        /// </summary>
        public static bool TestujPolaczenie(string par_rodzaj, string par_lokalizacja,
            string par_baza, string par_login, string par_haslo)
        {
            string ParConStr = FunBaza.UtworzParConStr(par_rodzaj, par_lokalizacja, par_baza, par_login, par_haslo);
            OleDbConnection TestCon = new OleDbConnection(ParConStr);
            string errmess;
            try
            {
                // The wait cursor covers the open, which can block while the provider looks for
                // the server or file; it is reset on both the success and the failure path.
                Cursor.Current = Cursors.WaitCursor;
                TestCon.Open();
                TestCon.Close();
                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                errmess = "Brak połączenia z bazą danych";
                // The exception text is matched as a regular expression. Text containing
                // "password" gets the login-or-password message and text containing "cannot be
                // found" gets the missing-file message. Anything else keeps the generic message.
                if (System.Text.RegularExpressions.Regex.IsMatch(ex.Message, "password"))
                {
                    errmess = "Brak połączenia z bazą danych lub błędna nazwa użytkownika lub hasło.";
                }
                else if (System.Text.RegularExpressions.Regex.IsMatch(ex.Message, "cannot be found"))
                {
                    errmess = "Brak połącznia z bazą danych, plik bazy danych nie został znaleziony.";
                }
                if (errmess.Length > 0)
                {
                    MessageBox.Show(errmess, "Błąd dostępu do bazy", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    FunSys.ErrorHandler(ex, errmess, "Baza: " + par_baza);
                }
            }
            // Reached only after an exception, because the success path returns inside the try.
            Cursor.Current = Cursors.Default;
            if (TestCon.State == ConnectionState.Open)
            {
                TestCon.Close();
            }
            return false;
        }
        //--------------------------------------
        public static bool UtworzRegConStr(string par_nazwa)
        {
            // Loads the saved connection profile named par_nazwa through FunReg.BaseKeyReadLogin
            // and, when it is found, publishes it into ParSys. BazaConStr is built here, and
            // ExecuteNonQuery, ExecuteReader, UserLogin and the other ParSys-based helpers connect
            // with it. Returns false and leaves ParSys unchanged when the profile cannot be read.
            string baseLoginType = "";
            string baseLogin_lokalizacja = "";
            string baseLogin_nazwa = "";
            string baseLogin_ident = "";
            string baseLogin_haslo = "";
            string ext_path = "";
            // The five locals are passed by ref for the reader to fill; they start empty so that
            // any part it does not set stays empty.
            if (FunReg.BaseKeyReadLogin(par_nazwa, ref baseLoginType, ref baseLogin_lokalizacja,
                ref baseLogin_nazwa, ref baseLogin_ident, ref baseLogin_haslo))
            {
                ParSys.BazaConStr = FunBaza.UtworzParConStr(baseLoginType, baseLogin_lokalizacja,
                    baseLogin_nazwa, baseLogin_ident, baseLogin_haslo);
                // BazaPolaczenie keeps the profile name and the others keep its separate parts;
                // UserLogin, for one, shows BazaNazwa in its error message.
                ParSys.BazaPolaczenie = par_nazwa;
                ParSys.BazaNazwa = baseLogin_nazwa;
                ParSys.BazaRodzaj = baseLoginType;
                ParSys.BazaLokalizacja = baseLogin_lokalizacja;
                ParSys.FolderDokumentow = ext_path;
                return true;
            }
            return false;
        }
        //--------------------------------------------
        public static string UtworzParConStr(string par_rodzaj, string par_lokalizacja,
            string par_baza, string par_login, string par_haslo)
        {
            // Returns an empty string for any kind other than "sdf" or "express2008". For "sdf"
            // the data source is par_lokalizacja, a backslash and par_baza, and par_login is
            // ignored. For "express2008" par_lokalizacja is the server and par_baza the catalog.
            // Example: "sdf", "C:\Dane", "k.sdf" and password "p" give Data Source=C:\Dane\k.sdf
            // and SSCE:Database Password=p after the provider part.
            string res_str = "";
            if (par_rodzaj == "sdf")
            {   // baza danych sdf (sqlce)
                res_str = "Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;"
                    + "Data Source=" + par_lokalizacja + "\\" + par_baza
                    + ";SSCE:Database Password=" + par_haslo + ";";
            }
            else if (par_rodzaj == "express2008")
            {   // baza danych sql express 2008..
                res_str = "Provider=SQLOLEDB;Data Source=" + par_lokalizacja
                    + "; Initial Catalog=" + par_baza
                    + ";User Id=" + par_login
                    + ";Password=" + par_haslo + ";";
            }
            return res_str;
        }
        //--------------------------------------
        public static bool BazaUtworz(string par_format, string par_lokalizacja, string par_nazwa,
            string par_user, string par_haslo)
        {
            //write the connection string based on the dbType
            Cursor.Current = Cursors.WaitCursor;
            // Creates a database of format "sdf" or "express2008" and then loads the program's
            // tables through BazaStruktura. If the file or database already exists, Yes deletes
            // and recreates it after a second confirmation, No keeps it and only adds the
            // structure, and Cancel stops. Returns true only when both creation and the structure
            // script succeed.
            if (par_format == "sdf")
            {
                // This string is in the form SqlCeEngine takes, with no Provider part.
                // BazaStruktura later reaches the same file through the OLE DB string from
                // UtworzParConStr.
                string ConStr = "DataSource=" + par_lokalizacja + "\\" + par_nazwa + "; Password="
                    + par_haslo + ";LCID=1045;";
                try
                {
                    if (File.Exists(par_lokalizacja + "\\" + par_nazwa))
                    {
                        // Cancel is the default button, so pressing Enter abandons the operation.
                        DialogResult ans = MessageBox.Show(
                            "Plik: " + par_lokalizacja + "\\" + par_nazwa + " istnieje we wskazanej lokalizacji.\r\n" +
                            "Usunąć plik i utworzyć nową bazę danych?\r\n\r\n" +
                            "[Tak] - istniejąca baza zostanie usunięta, a w jej miejsce zostanie utworzona nowa\r\n" +
                            "[Nie] - do istniejącej bazy danych zostanie dodana struktura tablic programu\r\n" +
                            "[Anuluj] - anulowanie operacji",
                            "Plik bazy danych",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                        if (ans == DialogResult.Cancel)
                        {
                            return false;
                        }
                        if (ans == DialogResult.Yes)
                        {
                            // The second confirmation defaults to No; only an explicit Yes reaches
                            // File.Delete.
                            if (MessageBox.Show(
                                "Plik bazy danych: " + par_lokalizacja + "\\" + par_nazwa + " zostanie usunięty. Operacja jest NIEODWRACALNA (nie będzie można później przywrócić usuniętej bazy).\r\n" +
                                "Usunąć bazę danych: " + par_nazwa + "?",
                                "Usuwanie bazy danych",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                == DialogResult.No)
                            {
                                return false;
                            }
                            File.Delete(par_lokalizacja + "\\" + par_nazwa);
                        }
                    }
                    // Reached after No as well as after a confirmed Yes. After a delete the file
                    // is gone and a new empty database is created; after No the existing file is
                    // kept and only the structure step runs.
                    if (!File.Exists(par_lokalizacja + "\\" + par_nazwa))
                    {
                        System.Data.SqlServerCe.SqlCeEngine engine = new System.Data.SqlServerCe.SqlCeEngine(ConStr);
                        engine.CreateDatabase();
                        engine.Dispose();
                    }
                    // BazaStruktura opens its own connection to the file, so the engine must have
                    // finished creating it first.
                    if (!BazaStruktura(par_format, par_lokalizacja, par_nazwa, par_user, par_haslo))
                    {
                        return false;
                    }
                    Cursor.Current = Cursors.Default;
                    return true;
                }
                catch (Exception ex)
                {
                    string errmess = "Błąd tworzenia bazy danych CE";
                    FunSys.ErrorHandler(ex, errmess, "");
                    return false;
                }
            }
            else if (par_format == "express2008")
            {
                string sqlComm = "";
                // Connects to the master catalog rather than the target, because the target may
                // not exist yet and the existence check and CREATE or DROP DATABASE all run from
                // here.
                string ConStr = "Provider=SQLOLEDB;Data Source=" + par_lokalizacja
                    + "; Initial Catalog=master" // bez tego przy upgradzie (odpytywanie sys.databases) podawalo blad "An internal SQL Server error has occurred"
                    + ";User Id=" + par_user
                    + ";Password=" + par_haslo
                    + ";LCID=1045;";

                // Sql Server 2008 Express
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // 1. Sprawdz czy na serwerze istnieje juz taka nazwa bazy
                    OleDbConnection cn = new OleDbConnection(ConStr);
                    cn.Open();
                    // The name is bound to the positional ? marker, so its value is not spliced
                    // into the SQL text; the @name label only names the parameter.
                    sqlComm = "SELECT count(*) FROM sys.databases WHERE Name = ?";
                    OleDbCommand cmd = new OleDbCommand(sqlComm, cn);
                    cmd.Parameters.AddWithValue("@name", par_nazwa ?? "");
                    // count(*) comes back as int, and chk > 0 means a database with this name is
                    // already on the server.
                    int chk = (int)cmd.ExecuteScalar();
                    if (chk > 0)
                    {
                        // The same three-way choice as for the file format. From here on, chk
                        // decides whether CREATE DATABASE runs.
                        DialogResult ans = MessageBox.Show(
                            "Baza: " + par_nazwa + " istnieje na serwerze: "
                                    + par_lokalizacja + "\r\n"
                                    + "Usunąć istniejącą bazę i utworzyć nową?\r\n\r\n"
                                    + "[Tak] - istniejąca baza zostanie usunięta a w jej miejsce zostanie utworzona nowa\r\n"
                                    + "[Nie] - do istniejącej bazy danych zostanie dodana struktura tablic programu\r\n"
                                    + "[Anuluj] - anulowanie operacji",
                            "Baza danych",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
                        if (ans == DialogResult.Cancel)
                        {
                            return false;
                        }

                        if (ans == DialogResult.Yes)
                        {
                            if (MessageBox.Show(
                                "Baza danych: " + par_nazwa + " zostanie usunięta z serwera: " + par_lokalizacja + "\r\n" +
                                "Operacja ta jest NIEODWRACALNA (nie będzie można później przywrócić usuniętej bazy).\r\n" +
                                "Usunąć bazę danych: " + par_nazwa + "?",
                                "Usuwanie bazy danych",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                == DialogResult.Yes)
                            {
                                // usuwanie bazy danych
                                sqlComm = "DROP DATABASE [" + par_nazwa.Replace("]", "]]") + "]";
                                cmd = new OleDbCommand(sqlComm, cn);
                                cmd.ExecuteNonQuery();
                                // After the DROP, chk is reset to 0 so that the CREATE below runs
                                // and a fresh database replaces the old one.
                                chk = 0;
                            }
                            else
                            {
                                // Declining the deletion closes the connection and stops with no
                                // change.
                                cn.Close();
                                return false;
                            }
                        }
                    }

                    // 2. Utworz baze danych
                    sqlComm = "CREATE DATABASE [" + par_nazwa.Replace("]", "]]") + "]"
                        + " COLLATE Polish_CI_AS";
                    // A database name cannot be a parameter, so it is written in brackets with
                    // each ] doubled; for example, a]b becomes [a]]b]. The command is always built
                    // but runs only when chk is 0. When the user chose No, the existing database
                    // is kept and only the structure script follows.
                    cmd = new OleDbCommand(sqlComm, cn);
                    if (chk == 0)
                    {
                        cmd.ExecuteNonQuery();
                    }

                    // The master connection is closed before BazaStruktura connects to the new
                    // catalog through UtworzParConStr.
                    cn.Close();

                    // Wykonaj skrypt tworzący strukturę bazy danych
                    if (!BazaStruktura(par_format, par_lokalizacja, par_nazwa, par_user, par_haslo))
                    {
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    string errmess = "";
                    // IndexOf > 0 counts only text found after the first character, and a match
                    // asks the user for the server's login and password. sqlComm is passed on so
                    // the handler can show the statement that failed.
                    if (ex.Message.IndexOf("autoryzacj") > 0)
                    {
                        errmess = "Podaj login i hasło użytkownika zdefiniowanego w serwerze: " + par_lokalizacja;
                    }
                    else
                    {
                        errmess = "Błąd tworzenia bazy danych Express 2008";
                    }
                    FunSys.ErrorHandler(ex, errmess, sqlComm);
                    return false;
                }
                Cursor.Current = Cursors.Default;
                return true;
            }
            else
            {
                // Any other format returns false without creating anything.
                Cursor.Current = Cursors.Default;
                return false;
            }
        }
        //----
        public static string BazaRozmiar(string par_polaczenie)
        {
            // Returns a readable size for the saved profile par_polaczenie. The result stays "???"
            // when the profile cannot be read or the measurement fails, because both catch blocks
            // are empty. For "sdf" it measures the file; for any other kind it runs sp_spaceused
            // and returns its database_size text as the server formats it.
            Cursor.Current = Cursors.WaitCursor;
            string baza_rozmiar = "???";
            // ustawianie connection stringa na podstawie danych w rejestrze
            string baseLoginType, baseLogin_lokalizacja, baseLogin_nazwa, baseLogin_ident, baseLogin_haslo;
            baseLoginType = "";
            baseLogin_lokalizacja = "";
            baseLogin_nazwa = "";
            baseLogin_ident = "";
            baseLogin_haslo = "";
            if (FunReg.BaseKeyReadLogin(par_polaczenie, ref baseLoginType,
                ref baseLogin_lokalizacja, ref baseLogin_nazwa,
                ref baseLogin_ident, ref baseLogin_haslo))
            {
                if (baseLoginType == "sdf")
                {
                    try
                    {
                        FileInfo fi = new FileInfo(baseLogin_lokalizacja + "\\" + baseLogin_nazwa);
                        long len = fi.Length;
                        // Each test uses strict greater-than, so a size exactly on a boundary
                        // falls to the smaller unit: 1048576 bytes gives "1024 kB", 1536 bytes
                        // gives 1.5 kB with the current culture's decimal separator, and 1000
                        // bytes gives "1000 B".
                        if (len > (1024 * 1024 * 1024))
                        {
                            // Divides in float and rounds to two places; for example, 3221225472
                            // bytes gives 3 GB.
                            double wielk = Math.Round((double)(len / 1024f / 1024f / 1024f), 2);
                            baza_rozmiar = wielk.ToString() + " GB";
                        }
                        else if (len > (1024 * 1024))
                        {
                            double wielk = Math.Round((double)(len / 1024f / 1024f), 2);
                            baza_rozmiar = wielk.ToString() + " MB";
                        }
                        else if (len > 1024)
                        {
                            baza_rozmiar = Math.Round((double)(len / 1024f), 2).ToString() + " kB";
                        }
                        else
                        {
                            baza_rozmiar = len.ToString() + " B";
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // dla pozostalych formatow baz danych (zakladam, ze sa to
                    // wersje sql..)
                    string con_string = FunBaza.UtworzParConStr(baseLoginType, baseLogin_lokalizacja,
                        baseLogin_nazwa, baseLogin_ident, baseLogin_haslo);
                    try
                    {
                    OleDbConnection cn = new OleDbConnection(con_string);
                    // Called without arguments, sp_spaceused reports on the connection's current
                    // database, which is the catalog named in the profile.
                    OleDbCommand sqlComm = new OleDbCommand("sp_spaceused", cn);
                    sqlComm.CommandType = CommandType.StoredProcedure;
                    cn.Open();
                    OleDbDataReader dr = sqlComm.ExecuteReader();
                    // Only the first row of the first result set is read.
                    if (dr.HasRows)
                    {
                        if (dr.Read())
                            {
                            baza_rozmiar = dr["database_size"].ToString(); // ex. 528128 KB
                        }
                    }
                    dr.Close();
                    cn.Close();
                    }
                    catch
                    {
                    }
                }
            }
            Cursor.Current = Cursors.Default;
            return baza_rozmiar;
        }
        //------
        public static bool BazaStruktura(string par_format, string par_lokalizacja, string par_nazwa,
            string par_user, string par_haslo)
        {
            // tworzy strukture bazy danych na podstawie pliku skryptu
            string ext_path = Application.StartupPath + "\\kancelista.sqlce";
            // Runs the script kancelista.sqlce from the program folder against the database given
            // by the arguments. The script is split into batches and each batch runs as its own
            // command, in file order, over one connection, so later batches can use objects made
            // by earlier ones. Returns false after a message when the file is missing, or at the
            // first failing batch; batches that already ran stay applied.
            if (!File.Exists(ext_path))
            {
                MessageBox.Show("Brak pliku struktury bazy: " + ext_path +
                    ". Sprawdź czy plik znajduje się we wskazanej lokalizacji oraz czy posiadasz wymagane prawa dostępu do pliku.", "Błąd odczytu pliku"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The whole file is read into memory; StreamReader detects the encoding from a byte
            // order mark and otherwise reads UTF-8.
            TextReader tr = new StreamReader(ext_path);
            string script = tr.ReadToEnd();
            tr.Close();
            // wyodrebnij poszczegolne polecenia (za sprawa GO) i wykonuj je jako pojedyncze polecenia SQL
            string[] sour = script.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // create database
            string con_string = FunBaza.UtworzParConStr(par_format, par_lokalizacja,
                par_nazwa, par_user, par_haslo);
            string command = "";
            // Open sits outside the try, so a connection failure reaches the caller; BazaUtworz
            // catches it in its own handler.
            OleDbConnection cn = new OleDbConnection(con_string);
            cn.Open();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (string part in sour)
                {
                    // The separator is exactly CR LF, GO, CR LF, so "A\r\nGO\r\nB" gives the
                    // batches "A" and "B". RemoveEmptyEntries drops empty pieces, and each batch
                    // is trimmed here.
                    command = part.Trim();
                    if (command.Length > 2)
                    {
                        // A batch that begins with a "--" comment is cut to start at its first
                        // CREATE, which drops the leading comment lines. Such a batch must contain
                        // CREATE: otherwise IndexOf returns -1, Substring throws, and the handler
                        // reports that batch.
                        if (command.Substring(0, 2) == "--")
                        {
                            command = command.Substring(command.IndexOf("CREATE"), command.Length - command.IndexOf("CREATE"));
                        }
                    }
                    // Batches that are empty after trimming are not sent to the server.
                    if (!string.IsNullOrEmpty(command))
                    {
                    OleDbCommand sqlComm = new OleDbCommand(command, cn);
                    sqlComm.ExecuteNonQuery();
                }
                }
                cn.Close();
            }
            catch (Exception ex)
            {
                string errmess = "Błąd generowania struktury bazy danych";
                // command still holds the batch that failed, so the handler can show it.
                FunSys.ErrorHandler(ex, errmess, command);
                return false;
            }
            return true;
        }
        //--------------------------------------
        public static bool Login()
        {
            //--- otworz okno logowania do bazy
            Form frm = new dlgBazaLogin();
            // Shows the database login dialog modally and returns true only when it closes with
            // OK.
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        //--------------------
        public static bool UserLogin(string par_login, string par_haslo, ref bool out_blad_haslo)
        {
            // Checks par_login and par_haslo against db_users in the database at
            // ParSys.BazaConStr, and on success stores the user's login, name and admin flag in
            // ParSys. With no connection string set it returns false without touching the
            // database. out_blad_haslo is only ever set to true, for a wrong password, so callers
            // must set it to false first to tell a bad password from other failures.
            if (ParSys.BazaConStr.Length > 0)
            {
                OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
                string sqlComm;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    cn.Open();
                    sqlComm = "SELECT * FROM db_users WHERE login = ?";
                    OleDbCommand cmd = new OleDbCommand(sqlComm, cn);
                    // The login is bound to the positional marker, and null is sent as an empty
                    // string.
                    cmd.Parameters.AddWithValue("@login", par_login ?? "");
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        string prawdz_haslo = "";
                        // Stored passwords are encoded and are decoded by FunHas.HasloDekoduj with
                        // the login as its second argument. An empty stored value means no
                        // password, so only an empty par_haslo matches it.
                        if (dr["haslo"].ToString().Length > 0)
                        {
                            prawdz_haslo = FunHas.HasloDekoduj(dr["haslo"].ToString(), par_login);
                        }
                        // Exact, case-sensitive string comparison.
                        if (par_haslo != prawdz_haslo)
                        {
                            out_blad_haslo = true;
                            cn.Close();
                            Cursor.Current = Cursors.Default;
                            return false;
                        }
                        ParSys.UserLogin = par_login;
                        // The reader is closed before UserParOdczyt starts another reader on the
                        // same connection.
                        dr.Close();
                        //---- odczyt parametrow uzytkownika
                        UserParOdczyt(cn, par_login);
                        cn.Close();
                        Cursor.Current = Cursors.Default;
                        return true;
                    }
                    //---- utworz domyslnego uzytkownika "admin"
                    UserAdminCreate(cn);
                    dr.Close();
                    cn.Close();
                    Cursor.Current = Cursors.Default;
                    return false;
                }
                catch (Exception ex)
                {
                    string errmess = "Brak lub błąd połączenia z bazą " + ParSys.BazaNazwa;
                    FunSys.ErrorHandler(ex, errmess, "");
                    return false;
                }
            }
            return false;
        }
        //--------------------
        private static void UserAdminCreate(OleDbConnection par_con)
        {
            // Inserts the row user_id 1, login admin, name Administrator, symbol ADM, admin 1, but
            // only when db_users has no rows at all, so existing users are never changed. Errors
            // are reported and not rethrown, so the caller goes on as if nothing happened.
            string sqlComm = "SELECT * FROM db_users";
            OleDbCommand cmd = new OleDbCommand(sqlComm, par_con);
            OleDbDataReader dr = cmd.ExecuteReader();
            try
            {
                if (!dr.Read())
                {
                    sqlComm = "INSERT INTO db_users (user_id, login, nazwa, symbol, admin) VALUES (1, 'admin', 'Administrator','ADM',1)";
                    cmd = new OleDbCommand(sqlComm, par_con);
                    cmd.ExecuteNonQuery();
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd tworzenia domyślnego użytkownika programu", "");
            }
        }
        //--------------------
        private static void UserParOdczyt(OleDbConnection par_con, string par_userlogin)
        {
            // Reads the user's row again and copies Nazwa and Admin into ParSys. Admin is cast
            // straight to bool, so the column must hold a bit value. Nothing is set when no row
            // matches, and errors are only reported.
            string sqlComm = "SELECT * FROM db_users WHERE login = ?";
            OleDbCommand cmd = new OleDbCommand(sqlComm, par_con);
            cmd.Parameters.AddWithValue("@login", par_userlogin ?? "");
            OleDbDataReader dr = cmd.ExecuteReader();
            try
            {
                if (dr.Read())
                {
                    ParSys.UserLogin = par_userlogin;
                    ParSys.UserNazwa = dr["Nazwa"].ToString();
                    ParSys.UserAdmin = (bool)dr["Admin"];
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odczytu parametrów użytkownika", "");
            }
        }
        //--------------------------------------
        public static bool ExecuteNonQuery(string par_komenda)
        {
            //---- wykonaj operacje modyfikujace strukture bazy danych
            Cursor.Current = Cursors.WaitCursor;
            // Runs one statement that returns no rows on a new connection to ParSys.BazaConStr.
            // Returns true on success; otherwise it reports the error with the statement and
            // returns false. The parameter and upgrade code uses this bool to decide whether to go
            // on.
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                cmd.ExecuteNonQuery();
                cn.Close();
                cn.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return false;
            }
        }
        //--------------------------------------
        public static int ExecuteNonQueryEX(string par_komenda, string con_string)
        {
            //---- wykonaj operacje modyfikujace baze danych
            Cursor.Current = Cursors.WaitCursor;
            // Works like ExecuteNonQuery against the given connection string and returns the
            // affected-row count. It has no handler, so any exception goes to the caller.
            OleDbConnection cn = new OleDbConnection(con_string);
            cn.Open();
            OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
            int res = cmd.ExecuteNonQuery();
            cn.Close();
            cn.Dispose();
            return res;
        }
        //--------------------------------------
        public static int ExecuteInsertAutoId(string par_komenda, string max_komenda)
        {
            //---- wykonaj operacje modyfikujace strukture bazy danych
            Cursor.Current = Cursors.WaitCursor;
            // Inserts a row whose key is computed here. max_komenda must return the current
            // highest key in its first column; that value plus one replaces every "@nowe_id" in
            // par_komenda. Both statements run in one ReadUncommitted transaction. Example: a max
            // of 41 writes and returns 42, and an empty table with a NULL max gives 1. On failure
            // the transaction is rolled back, the error reported and 0 returned.
            OleDbTransaction trans = null;
            try
            {
                OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
                int nowe_id = 0;
                cn.Open();
                trans = cn.BeginTransaction(IsolationLevel.ReadUncommitted);
                OleDbCommand cmdMax = new OleDbCommand();
                cmdMax.Connection = cn;
                cmdMax.Transaction = trans;
                cmdMax.CommandText = max_komenda;
                OleDbDataReader drMax = cmdMax.ExecuteReader();
                if (drMax.Read())
                {
                    nowe_id = (Convert.IsDBNull(drMax[0])) ? 0 : Convert.ToInt32(drMax[0]);
                }
                drMax.Close();
                nowe_id++;
                // Plain text replacement, so the key goes into the SQL as a number literal.
                par_komenda = par_komenda.Replace("@nowe_id", nowe_id.ToString());
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = cn;
                cmd.Transaction = trans;
                cmd.CommandText = par_komenda;
                cmd.ExecuteNonQuery();
                trans.Commit();
                cn.Close();
                return nowe_id;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return 0;
            }
        }
        //--------------------------------------
        public static long ExecuteInsertAutoIdLong(string par_komenda, string max_komenda)
        {
            //---- wykonaj operacje modyfikujace strukture bazy danych
            Cursor.Current = Cursors.WaitCursor;
            // The same steps as ExecuteInsertAutoId, with the key read, incremented and returned
            // as long; for example, a max of 9999999999 gives 10000000000.
            OleDbTransaction trans = null;
            try
            {
                OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
                long nowe_id = 0;
                cn.Open();
                trans = cn.BeginTransaction(IsolationLevel.ReadUncommitted);
                OleDbCommand cmdMax = new OleDbCommand();
                cmdMax.Connection = cn;
                cmdMax.Transaction = trans;
                cmdMax.CommandText = max_komenda;
                OleDbDataReader drMax = cmdMax.ExecuteReader();
                if (drMax.Read())
                {
                    nowe_id = (Convert.IsDBNull(drMax[0])) ? 0 : Convert.ToInt64(drMax[0]);
                }
                drMax.Close();
                nowe_id++;
                par_komenda = par_komenda.Replace("@nowe_id", nowe_id.ToString());
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = cn;
                cmd.Transaction = trans;
                cmd.CommandText = par_komenda;
                cmd.ExecuteNonQuery();
                trans.Commit();
                cn.Close();
                return nowe_id;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return 0;
            }
        }
        //-------------------
        public static bool Exists(string par_komenda)
        {
            //---- sprawdza czy istnieja jakieś wiersze, któdre spełniają założone warunki
            Cursor.Current = Cursors.WaitCursor;
            // Returns true when par_komenda yields at least one row. Errors are reported and give
            // false, so a failing query looks the same as an empty one. AktualizacjaStruktury uses
            // it to probe INFORMATION_SCHEMA.
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.HasRows && dr.Read())
                {
                    cmd.Cancel();
                    dr.Close();
                    return true;
                }
                dr.Close();
                cn.Close();
                return false;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return false;
            }
        }
        //----------------
        public static bool ExistsEX(string par_komenda, string con_string)
        {
            //---- sprawdza czy istnieja jakieś wiersze, któdre spełniają założone warunki
            Cursor.Current = Cursors.WaitCursor;
            // Makes the same row test as Exists against an explicit connection string. It has no
            // handler, so errors reach the caller.
            OleDbConnection cn = new OleDbConnection(con_string);
            cn.Open();
            OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows && dr.Read())
            {
                cmd.Cancel();
                dr.Close();
                cn.Close();
                return true;
            }
            dr.Close();
            cn.Close();
            return false;
        }
        //-----------------
        public static OleDbDataReader ExecuteReader(string par_komenda)
        {
            //--- wykonaj komende SELECT
            Cursor.Current = Cursors.WaitCursor;
            // Returns an open reader for par_komenda on a connection opened here. The connection
            // is not closed in this method, because the reader needs it while rows are read; the
            // caller closes the reader. Returns null after reporting an error. The Populate
            // methods call Read inside their try, so a null reader ends in their catch.
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                return dr;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return null;
            }
        }
        //---------
        public static OleDbDataReader ExecuteReaderEX(string par_komenda, string con_string)
        {
            //--- wykonaj komende SELECT
            OleDbConnection cn = new OleDbConnection(con_string);
            // Works like ExecuteReader for an explicit connection string, but sets no wait cursor
            // and has no handler.
            cn.Open();
            OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
            OleDbDataReader dr = cmd.ExecuteReader();
            return dr;
        }
        //-------------------
        public static OleDbDataAdapter ExecuteAdapter(string par_komenda)
        {
            //---- wypelnij dataset na podstawie komendy select
            Cursor.Current = Cursors.WaitCursor;
            // Returns a data adapter for the SELECT in par_komenda on an opened connection. The
            // OleDbCommandBuilder attaches itself to the adapter and supplies INSERT, UPDATE and
            // DELETE commands when Update is called; this needs the SELECT to include a primary
            // key or unique column. Returns null after reporting an error.
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbDataAdapter adr = new OleDbDataAdapter(par_komenda, cn);
                OleDbCommandBuilder bldr = new OleDbCommandBuilder(adr);
                return adr;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd utworzenia adaptera dla komendy SQL", par_komenda);
                return null;
            }
        }
        //--------------------
        public static string ExecuteSelectStr(string par_komenda, string par_default)
        {
            //--- wykonaj komende SELECT i zwroc tekst
            string res = par_default;
            // Returns the first column of the first row as text, par_default when there is no row,
            // and "blad" after an error. A NULL value gives an empty string rather than
            // par_default, because DBNull converts to an empty string. ParametrRejOdczyt relies on
            // the no-row default to spot a missing parameter.
            Cursor.Current = Cursors.WaitCursor;
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    res = dr[0].ToString();
                }
                cmd.Cancel();
                dr.Close();
                cn.Close();
                return res;
            }
            catch (Exception ex )
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return "blad";
            }
        }
        //--------
        public static DateTime ExecuteSelectDate(string par_komenda, DateTime par_default)
        {
            //--- wykonaj komende SELECT i zwroc data jako typ DateTime
            DateTime res = par_default;
            // Returns the first column of the first row as a DateTime. It gives par_default when
            // there is no row or the value is NULL, and DateTime.Now after an error. The value is
            // cast directly, so the column must have a date type.
            Cursor.Current = Cursors.WaitCursor;
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read() && !dr.IsDBNull(0))
                {
                    res = (DateTime)dr[0];
                }
                cmd.Cancel();
                dr.Close();
                cn.Close();
                return res;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return DateTime.Now;
            }
        }
        //--------
        public static int ExecuteSelectInt(string par_komenda, int par_default, int par_blad)
        {
            //--- wykonaj komende SELECT i zwroc liczbe
            int res = par_default;
            // Returns the first column converted with Convert.ToInt32. It gives par_default for no
            // row or a NULL value and par_blad after an error, so the caller can tell the cases
            // apart when the two values differ. Example: SELECT MAX(x) on an empty table returns
            // one NULL row and so gives par_default.
            Cursor.Current = Cursors.WaitCursor;
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    res = (Convert.IsDBNull(dr[0])) ? par_default : Convert.ToInt32(dr[0]);
                }
                cmd.Cancel();
                dr.Close();
                cn.Close();
                return res;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return par_blad;
            }
        }
        //----
        public static int ExecuteSelectInt2(string par_komenda, int par_default, int par_blad, ref int par_value2)
        {
            //--- wykonaj komende SELECT i zwroc liczbe
            int res = par_default;
            // Reads two integers from the first row: the first is returned and the second goes to
            // par_value2. Here NULL becomes 0, not par_default. par_default is returned only when
            // there is no row, and par_value2 is then left unchanged. The query must return at
            // least two columns.
            Cursor.Current = Cursors.WaitCursor;
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(par_komenda, cn);
                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    res = (Convert.IsDBNull(dr[0])) ? 0 : Convert.ToInt32(dr[0]);
                    par_value2 = (Convert.IsDBNull(dr[1])) ? 0 : Convert.ToInt32(dr[1]);
                }
                cmd.Cancel();
                dr.Close();
                cn.Close();
                return res;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", par_komenda);
                return par_blad;
            }
        }
        //----
        public static void ComboBoxPopulate(ComboBox cmb, string par_komenda, string par_nullstr, string par_nullvalue)
        {
            //--- wypelnij combobox na podstawie komendy SELECT
            OleDbDataReader dr = FunBaza.ExecuteReader(par_komenda);
            // Fills a ComboBox from par_komenda, reading column 0 as the value, column 1 as the
            // display text and an optional column 2 as a group. A text value gives
            // ComboItemStrValue, an int or Int64 value gives ComboItemNumValue, and rows with any
            // other value type are skipped. A non-empty par_nullstr adds a first item whose value
            // is par_nullvalue as an integer. Tag stores "command|nullstr" for ComboBoxRefresh.
            try
            {
                cmb.DataSource = null; // to odlacza i od razu usuwa Items
                cmb.Items.Clear();
                cmb.Tag = par_komenda + "|" + par_nullstr;
                System.Collections.ArrayList ListSource = new System.Collections.ArrayList();
                if (par_nullstr.Length > 0)
                {
                    ComboItemNumValue ComboNull = new ComboItemNumValue(par_nullstr, Convert.ToInt32(par_nullvalue), "");
                    ListSource.Add(ComboNull);
                }
                string grID = "";
                while (dr.Read())
                {
                    if (dr.FieldCount > 2)
                    {
                        // The group may be text or a number. A NULL number gives "", and any
                        // non-text value must be readable by GetInt32.
                        if (dr[2] is string) grID = dr.GetString(2);
                        else
                        {
                            grID = (Convert.IsDBNull(dr[2])) ? "" : dr.GetInt32(2).ToString();
                        }
                    }
                    if (dr[0] is string)
                    {
                        // The display column is read with GetString, so it must be text.
                        ComboItemStrValue ComboItem = new ComboItemStrValue(dr.GetString(1), dr.GetString(0), grID);
                        ListSource.Add(ComboItem);
                    }
                    else if (dr[0] is int)
                    {
                        ComboItemNumValue ComboItem = new ComboItemNumValue(dr.GetString(1), dr.GetInt32(0), grID);
                        ListSource.Add(ComboItem);
                    }
                    else if (dr[0] is Int64)
                    {
                        ComboItemNumValue ComboItem = new ComboItemNumValue(dr.GetString(1), dr.GetInt64(0), grID);
                        ListSource.Add(ComboItem);
                    }
                }
                dr.Close();
                // Binding replaces the items, which is why DataSource was cleared and Items
                // emptied first.
                cmb.DataSource = ListSource;
                if (ListSource.Count > 0)
                {
                    // A new BindingContext gives this combo its own currency manager, so its
                    // position is not shared with other controls bound through the form. Display
                    // and Value are properties of the item classes.
                    cmb.BindingContext = new System.Windows.Forms.BindingContext();
                    cmb.DisplayMember = "Display";
                    cmb.ValueMember = "Value";
                }
                // When the list holds a single item, that item is selected.
                if (cmb.Items.Count == 1)
                {
                    cmb.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd wypełnienia listy", par_komenda);
            }
        }
        //----------
        public static void ComboBoxRefresh(ComboBox cmb)
        {
            //--- wypelnij combobox na podstawie komendy SELECT wskazanej w cmb.Tag
            string par_komenda = cmb.Tag.ToString();
            // Reloads a combo filled by ComboBoxPopulate, reading the command and the null text
            // back from Tag, and keeps the selected position where it can. The split is at the
            // first "|": "SELECT id, nazwa FROM x|(brak)" gives that SELECT and the null text
            // "(brak)". Unlike ComboBoxPopulate, the null item always gets the value 0 and every
            // non-text value is read with GetInt32.
            string par_nullstr = par_komenda.Substring(par_komenda.IndexOf("|"));
            par_nullstr = par_nullstr.Replace("|", "");
            par_komenda = par_komenda.Substring(0, par_komenda.IndexOf("|"));
            // While the list is rebuilt, Tag holds "refreshing", and selection handlers that read
            // Tag will see that. The final line restores Tag even after an error.
            cmb.Tag = "refreshing";
            OleDbDataReader dr = FunBaza.ExecuteReader(par_komenda);
            try
            {
                // The old index is set again only if it is still below the new item count.
                int idx = cmb.SelectedIndex;
                cmb.DataSource = null;
                cmb.Items.Clear();
                System.Collections.ArrayList ListSource = new System.Collections.ArrayList();
                if (par_nullstr.Length > 0)
                {
                    ComboItemNumValue ComboNull = new ComboItemNumValue(par_nullstr, 0L, "");
                    ListSource.Add(ComboNull);
                }
                string grID = "";
                while (dr.Read())
                {
                    // The group changes only for text values; otherwise the previous row's group
                    // stays.
                    if (dr.FieldCount > 2 && dr[2] is string)
                    {
                        grID = dr.GetString(2);
                    }
                    if (dr[0] is string)
                    {
                        ComboItemStrValue ComboItem = new ComboItemStrValue(dr.GetString(1), dr.GetString(0), grID);
                        ListSource.Add(ComboItem);
                    }
                    else
                    {
                        ComboItemNumValue ComboItem = new ComboItemNumValue(dr.GetString(1), dr.GetInt32(0), grID);
                        ListSource.Add(ComboItem);
                    }
                }
                dr.Close();
                cmb.DataSource = ListSource;
                cmb.DisplayMember = "Display";
                cmb.ValueMember = "Value";
                if (idx < cmb.Items.Count) cmb.SelectedIndex = idx;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd odświeżenia listy", "");
            }
            cmb.Tag = par_komenda + "|" + par_nullstr;
        }
        //------
        public static void ComboBoxSetValue(ComboBox cmb, string par_value)
        {
            // Selects the item whose value, as text, equals par_value by setting SelectedIndex to
            // each item in turn, so selection-change events fire for every item visited. With no
            // match, the selection falls back to index 0 if the first item's value is "-1", and
            // otherwise to -1, which clears it. Example: with values -1, 5 and 7, a par_value of
            // "9" leaves item 0 selected.
            bool found = false;
            int alt_idx = -1;
            for (int i = 0; i < cmb.Items.Count; i++)
            {
                cmb.SelectedIndex = i;
                string val = cmb.SelectedValue.ToString();
                // The & operator evaluates both sides; the fallback is recorded only for the first
                // item.
                if (i == 0 & val == "-1")
                {
                    // ustaw awaryjnie pierwszy element listy gdyby nie udało sie znaleźć odpowiedniego
                    alt_idx = 0;
                }
                if (val == par_value)
                {
                    cmb.SelectedIndex = i;
                    i = cmb.Items.Count;
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                cmb.SelectedIndex = alt_idx;
            }
        }
        //------
        public static void ListBoxPopulate(ListBox lst, string par_komenda, string par_selstr)
        {
            //--- wypelnij listbox na podstawie komendy SELECT
            OleDbDataReader dr = FunBaza.ExecuteReader(par_komenda);
            // Fills a ListBox with the same column layout as the combo helpers. Text values give
            // ComboItemStrValue, all others are read with GetInt32, and Tag keeps the command.
            try
            {
                lst.Items.Clear();
                lst.Tag = par_komenda;
                System.Collections.ArrayList listsource = new System.Collections.ArrayList();
                string grID = "";
                while (dr.Read())
                {
                    if (dr.FieldCount > 2)
                    {
                        // When a third column is present it is read with GetString, so it must be
                        // text.
                        grID = dr.GetString(2);
                    }
                    if (dr[0] is string)
                    {
                        ComboItemStrValue comboitem = new ComboItemStrValue(dr.GetString(1), dr.GetString(0), grID);
                        listsource.Add(comboitem);
                    }
                    else
                    {
                        ComboItemNumValue comboitem = new ComboItemNumValue(dr.GetString(1), dr.GetInt32(0), grID);
                        listsource.Add(comboitem);
                    }
                }
                dr.Close();
                lst.DataSource = listsource;
                lst.DisplayMember = "Display";
                lst.ValueMember = "Value";
                // Selects the item whose value equals the int 0, if there is one.
                lst.SelectedValue = 0;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd wypełnienia listy", par_komenda);
            }
        }
        //------
        public static void CheckListBoxPopulate(CheckedListBox lst, string par_komenda, string par_selstr)
        {
            //--- wypelnij listbox na podstawie komendy SELECT
            OleDbDataReader dr = ExecuteReader(par_komenda);
            // Fills a CheckedListBox like ListBoxPopulate, then checks the items whose values
            // appear in the comma-separated par_selstr. Resetting DataSource unbinds the list and
            // removes the old items; the checking step runs only when rows came back.
            try
            {
                lst.DataSource = null;              // to odlacza i od razu usuwa Items
                lst.Items.Clear();
                lst.Tag = par_komenda;
                System.Collections.ArrayList listsource = new System.Collections.ArrayList();
                // ewentualna grupa do ktorej nalezy element listy (string)
                string grID = "";
                while (dr.Read())
                {
                    if (dr.FieldCount > 2)
                    {
                        grID = dr.GetString(2);
                    }
                    if (dr[0] is string)
                    {
                        ComboItemStrValue comboitem = new ComboItemStrValue(dr.GetString(1), dr.GetString(0), grID);
                        listsource.Add(comboitem);
                    }
                    else
                    {
                        ComboItemNumValue comboitem = new ComboItemNumValue(dr.GetString(1), dr.GetInt32(0), grID);
                        listsource.Add(comboitem);
                    }
                }
                dr.Close();
                lst.DataSource = listsource;
                if (listsource.Count > 0)
                {
                    lst.DisplayMember = "Display";
                    lst.ValueMember = "Value";
                    // This must follow the binding, because checking works on the positions of the
                    // bound items.
                    CheckListBoxSetCheckedValue(lst, par_selstr);
                }
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd wypełnienia listy", par_komenda);
            }
        }
        //----------------
        public static string[] CheckListBoxGetCheckedNames(CheckedListBox lst)
        {
            //---- zwroc nazwy wszystkich zaznaczonych elementow listy w formie string array
            System.Collections.ArrayList chkcol = new System.Collections.ArrayList();
            // Returns the display texts of checked items in list order, taking each from the bound
            // ArrayList by index. Every item is cast to ComboItemNumValue, so the list must hold
            // numeric values.
            System.Collections.ArrayList lstcol = new System.Collections.ArrayList();
            lstcol = (System.Collections.ArrayList)lst.DataSource;
            for (int n = 0; n < lst.Items.Count; n++)
            {
                if (lst.GetItemChecked(n))
                {
                    ComboItemNumValue comboitem = (ComboItemNumValue)lstcol[n];
                    chkcol.Add(comboitem.Display);
                }
            }
            string[] res = (string[])chkcol.ToArray(typeof(string));
            return res;
        }
        //---
        public static string CheckListBoxGetCheckedValue(CheckedListBox lst)
        {
            //---- zwroc string z wartosciami zaznaczonych elementow listy
            string res = "";
            // Joins the values of checked items with commas: checked values 3 and 12 give "3,12",
            // and none gives "". This is the format CheckListBoxSetCheckedValue and
            // CheckListBoxPopulate accept. Items are cast to ComboItemNumValue.
            System.Collections.ArrayList lstcol = new System.Collections.ArrayList();
            lstcol = (System.Collections.ArrayList)lst.DataSource;
            for (int n = 0; n < lst.Items.Count; n++)
            {
                if (lst.GetItemChecked(n))
                {
                    ComboItemNumValue comboitem = (ComboItemNumValue)lstcol[n];
                    res = res + comboitem.Value + ",";
                }
            }
            if (res.Length > 0)
            {
                // Removes the trailing comma the loop leaves behind.
                res = res.Substring(0, res.Length - 1);
            }
            return res;
        }
        //--
        public static void CheckListBoxSetCheckedValue(CheckedListBox lst, string par_selstr)
        {
            //---- zaznacz w checklistboxie elementy na podstawie selstr
            par_selstr = "," + par_selstr + ",";    // ulatwiamy wyszukiwanie i porownywanie
            // Checks each item whose value is listed in par_selstr and unchecks all others.
            // Wrapping both the list and each value in commas makes the match exact: "3,12" is
            // searched as ",3,12,", so value 1 looks for ",1," and is not found inside 12.
            System.Collections.ArrayList lstcol = new System.Collections.ArrayList();
            lstcol = (System.Collections.ArrayList)lst.DataSource;
            for (int n = 0; n < lst.Items.Count; n++)
            {
                // The item's ToString is compared with the full name of the string-value class to
                // pick the cast; any other item is cast to ComboItemNumValue.
                if (lstcol[n].ToString() == "Kancelista.ComboItemStrValue")
                {
                    ComboItemStrValue comboitem = (ComboItemStrValue)lstcol[n];
                    if (par_selstr.IndexOf("," + comboitem.Value + ",") >= 0)
                    {
                        lst.SetItemChecked(n, true);
                    }
                    else
                    {
                        lst.SetItemChecked(n, false);
                    }
                }
                else
                {
                    ComboItemNumValue comboitem = (ComboItemNumValue)lstcol[n];
                    if (par_selstr.IndexOf("," + comboitem.Value + ",") >= 0)
                    {
                        lst.SetItemChecked(n, true);
                    }
                    else
                    {
                        lst.SetItemChecked(n, false);
                    }
                }
            }
        }
        //----
        public static void CheckListBoxSetCheckedAll(CheckedListBox lst, bool state)
        {
            // Sets every item to state, checked or unchecked.
            for (int n = 0; n < lst.Items.Count; n++)
            {
                lst.SetItemChecked(n, state);
            }
        }
        //----
        public static bool CheckListBoxGetCheckedAll(CheckedListBox lst)
        {
            //--- sprawdz czy sa zaznaczone wszystkie elementy listy
            bool res = true;  // zakladamy ze wszystkie są zaznaczone
            // Returns true only when every item is Checked. An Indeterminate item counts as
            // unchecked, and an empty list gives true.
            for (int n = 0; n < lst.Items.Count; n++)
            {
                if (lst.GetItemCheckState(n) != CheckState.Checked)
                {
                    res = false;  // szukamy nieprawidlowosci
                    break;  // wystarczy jeden wyjatek i przerywamy dalsze sprawdzanie
                }
            }
            return res;
        }
        //------
        public static void ListViewRefresh(ListView lst)
        {
            // odtworzenie zawartosci tabeli na podstawie uprzednio zapisanego stringa
            // w: tag znajdowal sie tag
            string par_komenda = lst.Tag.ToString();
            // Rebuilds a ListView from the command ListViewPopulate left in Tag and carries the
            // checked items over by their keys. The keys are read first, because repopulating
            // clears the items.
            string par_checked = ListViewGetCheckedValue(lst);
            FunBaza.ListViewPopulate(lst, par_komenda, par_checked);
        }
        //-----
        public static void ListViewPopulate(ListView lst, string par_komenda, string par_checked)
        {
            //--- wypelnij listbox na podstawie komendy SELECT
            OleDbDataReader dr = ExecuteReader(par_komenda);
            // Fills a ListView: column 0 becomes the item's Tag (its key), column 1 its text, and
            // every later column a subitem. Items whose key is in the comma-separated par_checked
            // start checked. Any error, including a null reader, is ignored, so the list can end
            // up empty or partly filled.
            try
            {
                lst.Tag = par_komenda;      // for refresh
                lst.Items.Clear();
                // Uses the same comma wrapping as the checked list box: "7,10" becomes ",7,10,"
                // and key 7 is searched as ",7,".
                par_checked = "," + par_checked + ",";    // ulatwiamy wyszukiwanie i porownywanie
                while (dr.Read())
                {
                    ListViewItem it = new ListViewItem();
                    // lst.Columns[1].Text <= kolumna 0 zarezerwowana dla checked i to jej wielkość ustawia się jako sumaryczna dla listviewitem
                    it.Tag = dr[0].ToString();  // wartosc column0
                    it.Text = dr[1].ToString();     // wartosc column1
                    for (int n = 2; n < dr.FieldCount; n++)
                    {
                        string sub = dr[n].ToString();
                        it.SubItems.Add(sub);
                    }
                    if (par_checked.IndexOf("," + it.Tag.ToString() + ",") >= 0)
                    {
                        it.Checked = true;
                    }
                    else
                    {
                        it.Checked = false;
                    }
                    lst.Items.Add(it);
                }
                dr.Close();
            }
            catch
            {
            }
        }
        //-----
        public static string ListViewGetCheckedValue(ListView lst)
        {
            //---- zwroc string z wartosciami zaznaczonych elementow listy
            string res = "";
            // Joins the Tag keys of checked items with commas, for example "7,10";
            // ListViewPopulate and ListViewSetCheckedValue accept this format.
            foreach (ListViewItem li in lst.CheckedItems)
            {
                res = res + li.Tag.ToString() + ",";
            }
            if (res.Length > 0)
            {
                res = res.Substring(0, res.Length - 1);
            }
            return res;
        }
        //----
        public static void ListViewSetCheckedValue(ListView lst, string par_selstr)
        {
            //---- zaznacz w checklistboxie elementy na podstawie selstr
            par_selstr = "," + par_selstr + ",";    // ulatwiamy wyszukiwanie i porownywanie
            // Each checkbox is set from an exact key match in the comma-wrapped list, so keys not
            // listed are unchecked.
            foreach (ListViewItem li in lst.Items)
            {
                if (par_selstr.IndexOf("," + li.Tag.ToString() + ",") >= 0)
                {
                    li.Checked = true;
                }
                else
                {
                    li.Checked = false;
                }
            }
            //--- czyszczenie zaznaczen po tworzeniu wyboru (zostawalo w nieskonczonosc pogrubienie pierwszego elementu listy
            lst.SelectedItems.Clear();
        }
        //--------------------------------------
        public static string ParametrRejOdczyt(string par_symbol, string par_grupa, string par_nazwa, string par_default)
        {
            // odczyt parametru poprzez symbol
            string sqlComm = "SELECT wartosc FROM db_param WHERE par_id = '" + SqlTekst(par_symbol) + "' ";
            // Reads a parameter from db_param by par_id. If no row exists, it registers one with
            // the given group, name and default and returns the default. "?xxx?" is the no-row
            // marker passed to ExecuteSelectStr. A read error returns "blad", which is not the
            // marker, so nothing is inserted and "blad" is returned. SqlTekst doubles apostrophes
            // in each value and treats null as empty, so l'eau is written as l''eau.
            string par_wart = FunBaza.ExecuteSelectStr(sqlComm, "?xxx?");
            if (par_wart == "?xxx?")
            {
                // rejestruj nowy parametr i przypisz podana wartosc domyslna "par_default"
                sqlComm = "INSERT INTO db_param (par_id, grupa, nazwa, wartosc) VALUES ('@par_id', '@grupa', '@nazwa', '@wartosc') ";
                sqlComm = sqlComm.Replace("@par_id", SqlTekst(par_symbol));
                sqlComm = sqlComm.Replace("@grupa", SqlTekst(par_grupa));
                sqlComm = sqlComm.Replace("@nazwa", SqlTekst(par_nazwa));
                sqlComm = sqlComm.Replace("@wartosc", SqlTekst(par_default));
                FunBaza.ExecuteNonQuery(sqlComm);
                par_wart = par_default;
            }
            return par_wart;
        }
        //----------
        private static string SqlTekst(string par_tekst)
        {
            // wartosc tekstowa do umieszczenia w apostrofach polecenia SQL
            return (par_tekst ?? "").Replace("'", "''");
        }
        //----------
        public static string ParametrOdczyt(string par_symbol, string par_default)
        {
            // odczyt parametru poprzez symbol
            string sqlComm = "SELECT wartosc FROM db_param WHERE par_id = '" + SqlTekst(par_symbol) + "' ";
            // Reads a parameter without registering it. It gives par_default when there is no row,
            // "" for a NULL value and "blad" after an error.
            string par_wart = FunBaza.ExecuteSelectStr(sqlComm, par_default);
            return par_wart;
        }
        //----------
        public static System.Drawing.Color ParametrColorOdczyt(string par_symbol, string par_default)
        {
            // odczyt parametrow koloru poprzez symbol
            string sqlComm = "SELECT wartosc FROM db_param WHERE par_id = '" + SqlTekst(par_symbol) + "' ";
            // Reads a parameter and turns it into a Color with Color.FromName, so both the stored
            // text and par_default are color names such as "Red".
            string par_wart = FunBaza.ExecuteSelectStr(sqlComm, par_default);
            System.Drawing.Color col = new System.Drawing.Color();
            col = System.Drawing.Color.FromName(par_wart);
            return col;
        }
        //----------------------
        public static bool ParametrZapisz(string par_symbol, string par_wartosc)
        {
            // zapisanie zmian w parametrze
            string sqlComm = "UPDATE db_param SET wartosc = '" + SqlTekst(par_wartosc)
                + "' WHERE par_id = '" + SqlTekst(par_symbol) + "' ";
            // Updates an existing parameter. When par_id has no row, no rows change and the result
            // is still true, so the parameter must be registered first, for example through
            // ParametrRejOdczyt.
            return FunBaza.ExecuteNonQuery(sqlComm);
        }
        //------------ parametry obrazkow
        public static System.Drawing.Image ParametrRejImageOdczyt(string par_symbol, string par_grupa, string par_nazwa)
        {
            // odczyt obrazka na podstawie symbolu
            System.Drawing.Image par_obrazek = null;
            // Returns the image stored under par_symbol, or registers an empty entry (img_lp 0,
            // the given group, no data) and returns null when none exists. The check selects
            // img_id itself, so an entry without data still counts as existing and is passed to
            // ParametrImageOdczyt.
            string sqlComm = "SELECT img_id FROM db_images WHERE img_id = '" + SqlTekst(par_symbol) + "' ";
            string par_wart = FunBaza.ExecuteSelectStr(sqlComm, "?xxx?");
            if (par_wart == "?xxx?")
            {
                // rejestruj nowy parametr
                sqlComm = "INSERT INTO db_images (img_id, img_lp, grupa) VALUES ('@par_id', 0, '@grupa') ";
                sqlComm = sqlComm.Replace("@par_id", SqlTekst(par_symbol));
                sqlComm = sqlComm.Replace("@grupa", SqlTekst(par_grupa));
                FunBaza.ExecuteNonQuery(sqlComm);
            }
            else
            {
                // bez tego nigdy nie wczytają się dane - istniejace (utworzone wyżej) po zamknięciu programu będa puste...
                par_obrazek = FunBaza.ParametrImageOdczyt(par_symbol);
            }
            return par_obrazek;
        }
        //----
        public static bool ParametrImageJest(string par_symbol)
        {
            // odczyt obrazka na podstawie symbolu
            bool jest = false;
            // Returns true when db_images has at least one row for par_symbol, then closes the
            // reader it got from ExecuteReader.
            string sqlComm = "SELECT wartosc FROM db_images WHERE img_id = '" + SqlTekst(par_symbol) + "' ORDER BY img_lp ";
            OleDbDataReader dr = FunBaza.ExecuteReader(sqlComm);
            if (dr.HasRows && dr.Read())
            {
                jest = true;
            }
            dr.Close();
            dr.Dispose();
            return jest;
        }
        //----
        public static System.Drawing.Image ParametrImageOdczyt(string par_symbol)
        {
            // odczyt obrazka na podstawie symbolu
            System.Drawing.Image par_obrazek = null;
            // Rebuilds an image saved in chunks: rows for par_symbol are read in img_lp order and
            // their text joined before FunSys.Base64ToImage decodes it. This matches the order
            // ParametrImageZapisz writes them in. A decoding error is reported and null is
            // returned.
            string par_wart = "";
            string sqlComm = "SELECT wartosc FROM db_images WHERE img_id = '" + SqlTekst(par_symbol) + "' ORDER BY img_lp ";
            OleDbDataReader dr = FunBaza.ExecuteReader(sqlComm);
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // A NULL chunk adds an empty string, as in an entry registered without data.
                    par_wart = par_wart + dr[0].ToString();
                }
            }
            try
            {
                par_obrazek = FunSys.Base64ToImage(par_wart);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd wczytywania pliku grafiki: " + par_symbol, "");
                return null;
            }
            return par_obrazek;
        }
        //------
        public static bool ParametrImageZapisz(string par_symbol, System.Drawing.Image par_image)
        {
            // zapisanie zmian w parametrze
            string par_text = FunSys.ImageToBase64(par_image, System.Drawing.Imaging.ImageFormat.Jpeg);
            // Stores an image as JPEG Base64 text in chunks of at most 4000 characters, one
            // db_images row per chunk, with img_lp counting from 0 and group "raport". Old rows
            // for the symbol are deleted first, and the loop stops at the first failed insert,
            // returning false. Example: 9500 characters give chunks 0 and 1 of 4000 and chunk 2 of
            // 1500; the next length works out to -2500 and ends the loop.
            string sqlComm = "DELETE FROM db_images WHERE img_id = '" + SqlTekst(par_symbol) + "'";
            bool res = FunBaza.ExecuteNonQuery(sqlComm);
            int liczba = 4000;
            if (res)
            {
                int czesc = 0;
                // Empty text gives liczba 0, so nothing is inserted after the delete and the
                // result is true.
                liczba = Math.Min(par_text.Length, 4000);
                string par_wartosc = par_text.Substring(czesc * 4000, liczba);
                // The & operator evaluates both sides; the loop continues while text remains and
                // the last insert succeeded.
                while (liczba > 0 & res)
                {
                    sqlComm = "INSERT INTO db_images (img_id, img_lp, grupa, wartosc) VALUES ('"
                        + SqlTekst(par_symbol) + "'," + czesc.ToString()
                        + ",'raport','@wartosc')";
                    sqlComm = sqlComm.Replace("@wartosc", SqlTekst(par_wartosc));
                    res = FunBaza.ExecuteNonQuery(sqlComm);
                    czesc++;
                    liczba = Math.Min(par_text.Length - czesc * 4000, 4000);
                    if (liczba > 0)
                    {
                        par_wartosc = par_text.Substring(czesc * 4000, liczba);
                    }
                }
            }
            return res;
        }
        //-----
        public static void TransBegin(ref OleDbConnection con, ref OleDbTransaction trans)
        {
            // rozpoczecie transakcji
            con = new OleDbConnection(ParSys.BazaConStr);
            // Opens a new connection to ParSys.BazaConStr and starts a ReadCommitted transaction,
            // returning both through ref. The caller owns the pair: it passes them to the InTrans
            // helpers, then commits or rolls back and closes the connection.
            con.Open();
            trans = con.BeginTransaction(IsolationLevel.ReadCommitted);
        }
        //-----
        public static void ExecuteNonQueryInTrans(string par_komenda, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            // wykonanie komendy w ramach rozpoczetej transakcji
            OleDbCommand cmd = new OleDbCommand();
            // Runs one statement inside the caller's transaction. There is no handler, so an
            // exception reaches the caller, which can then roll back.
            cmd.Connection = par_con;
            cmd.Transaction = par_trans;
            cmd.CommandText = par_komenda;
            cmd.ExecuteNonQuery();
        }
        //-----
        public static long ExecuteInsertAutoIdLongInTrans(string par_komenda, string max_komenda, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            // The transactional form of ExecuteInsertAutoIdLong: it reads the highest key with
            // max_komenda, adds one, writes it into "@nowe_id" and inserts, all within par_trans.
            // Nothing is caught or committed here, so a failure can be rolled back along with the
            // rest of the caller's work.
            long nowe_id = 0;
            OleDbCommand cmdMax = new OleDbCommand();
            cmdMax.Connection = par_con;
            cmdMax.Transaction = par_trans;
            cmdMax.CommandText = max_komenda;
            OleDbDataReader drMax = cmdMax.ExecuteReader();
            if (drMax.Read())
            {
                nowe_id = (Convert.IsDBNull(drMax[0])) ? 0 : Convert.ToInt64(drMax[0]);
            }
            drMax.Close();
            nowe_id++;
            par_komenda = par_komenda.Replace("@nowe_id", nowe_id.ToString());
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = par_con;
            cmd.Transaction = par_trans;
            cmd.CommandText = par_komenda;
            cmd.ExecuteNonQuery();
            return nowe_id;
        }
        //-----
        public static bool AktualizacjaStruktury(Form par_parent)
        {
            // odczytuje zapisany stan struktury bazy danych i uaktualnia ja jesli to konieczne
            // zwraca true jesli struktura bazy danych jest w pelni aktualna lub nieaktualna zostala zaktualizowana
            // do wersji wymaganej przez program
            bool   res = true;
            // odczytaj informacje z bazy o wersji bazy danych
            string par_wart = ParametrRejOdczyt("BazaWersja", "Baza", "Wersja struktury bazy", "0");
            // Brings the schema to the version this code expects, taking the current version from
            // the BazaWersja parameter, which is registered as "0" when absent. Each numbered step
            // runs only when the version is lower; it checks INFORMATION_SCHEMA for the old
            // structure, asks before changing anything and then saves the new number. Declining or
            // a failed statement returns false. The stored text must be a whole number, or
            // Convert.ToInt32 throws.
            int    baza_wersja = Convert.ToInt32(par_wart);
            //--- aktualizacja struktury bazy danych do wersji 1
            const int WERSJA_BAZY_AKT1 = 1;
            // Step 1 widens kan_dokumenty.kon_nazwa from 100 characters to 255.
            if (baza_wersja < WERSJA_BAZY_AKT1)
            {
                // baza_wersja moves up before the check, so a database without the old
                // 100-character column skips the change and goes on to step 2. The number is saved
                // only after an ALTER here, or at the end of step 3.
                baza_wersja = WERSJA_BAZY_AKT1;
                // sprawdz czy baza  danych zawiera strukture niezbedna do aktualizacji bazy
                string sqlComm = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS " +
                    "WHERE TABLE_NAME = 'kan_dokumenty' AND COLUMN_NAME = 'kon_nazwa' " +
                    "AND CHARACTER_MAXIMUM_LENGTH = 100 ";
                // The column matches only while it is still 100 characters long, so a column
                // already widened needs no change.
                if (Exists(sqlComm))
                {
                    // spytaj czy aktualiazcja ma zostac przeprowadzona
                    if (MessageBox.Show(par_parent, 
                        "Wymagana jest aktualizacja struktury bazy. Aktualizacja powinna być przeprowadzona, gdy inni użytkownicy nie korzystają z bazy. " +
                            "Zawiadom innych użytkowników, aby zamknęli program na czas przeprowadzenia aktualizacji. Aktualizować strukturę bazy teraz?",
                        "Aktualizacja struktury bazy nr " + baza_wersja.ToString()  ,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return false;
                    }
                    //--- aktualizacja bazy
                    sqlComm = "ALTER TABLE kan_dokumenty ALTER COLUMN kon_nazwa NVARCHAR(255)";
                    if (FunBaza.ExecuteNonQuery(sqlComm))
                    {
                        FunBaza.ParametrZapisz("BazaWersja", baza_wersja.ToString());
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            //--- aktualizacja struktury bazy danych do wersji 2
            const int WERSJA_BAZY_AKT2 = 2;
            // Step 2 widens wer_dokumenty.kon_nazwa the same way.
            if (baza_wersja < WERSJA_BAZY_AKT2)
            {
                baza_wersja = WERSJA_BAZY_AKT2;
                // sprawdz czy baza  danych zawiera strukture niezbedna do aktualizacji bazy
                string sqlComm = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS " +
                    "WHERE TABLE_NAME = 'wer_dokumenty' AND COLUMN_NAME = 'kon_nazwa' " +
                    "AND CHARACTER_MAXIMUM_LENGTH = 100 ";
                if (Exists(sqlComm))
                {
                    // spytaj czy aktualiazcja ma zostac przeprowadzona
                    if (MessageBox.Show(par_parent,
                        "Wymagana jest aktualizacja struktury bazy. Aktualizacja powinna być przeprowadzona, gdy inni użytkownicy nie korzystają z bazy. " +
                            "Zawiadom innych użytkowników, aby zamknęli program na czas przeprowadzenia aktualizacji. Aktualizować strukturę bazy teraz?",
                        "Aktualizacja struktury bazy nr " + baza_wersja.ToString(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return false;
                    }
                    //--- aktualizacja bazy
                    sqlComm = "ALTER TABLE wer_dokumenty ALTER COLUMN kon_nazwa NVARCHAR(255)";
                    if (FunBaza.ExecuteNonQuery(sqlComm))
                    {
                        FunBaza.ParametrZapisz("BazaWersja", baza_wersja.ToString());
                    }
                    else
                    {
                        return false;
                    }
                }

            }
            //--- aktualizacja struktury bazy danych do wersji 3
            const int WERSJA_BAZY_AKT3 = 3;
            // Step 3 rebuilds wer_dokumenty. An existing table is renamed to old_wer_dokumenty,
            // after dropping any earlier table of that name. A new wer_dokumenty with the columns
            // below and a primary key on kan_id and dok_wersja is created, and the old rows are
            // copied across.
            if (baza_wersja < WERSJA_BAZY_AKT3)
            {
                baza_wersja = WERSJA_BAZY_AKT3;
                // sprawdz czy baza danych zawiera starą strukturę wymagającą aktualizacji 
                string sqlComm = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS " +
                    "WHERE TABLE_NAME = 'wer_dokumenty' ";
                // Finding any column of wer_dokumenty means the table exists.
                if (Exists(sqlComm))
                {
                    // spytaj czy aktualiazcja ma zostac przeprowadzona
                    if (MessageBox.Show(par_parent,
                        "Wymagana jest aktualizacja struktury bazy. Aktualizacja powinna być przeprowadzona, gdy inni użytkownicy nie korzystają z bazy. " +
                            "Zawiadom innych użytkowników, aby zamknęli program na czas przeprowadzenia aktualizacji. Aktualizować strukturę bazy teraz?",
                        "Aktualizacja struktury bazy nr " + baza_wersja.ToString(),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        return false;
                    }
                    //--- aktualizacja bazy
                    sqlComm = "SELECT * FROM INFORMATION_SCHEMA.TABLES " +
                        "WHERE TABLE_NAME = 'old_wer_dokumenty' ";
                    if (Exists(sqlComm))
                    {
                        sqlComm = "DROP TABLE old_wer_dokumenty";
                        FunBaza.ExecuteNonQuery(sqlComm);
                    }

                    // sp_rename runs as a plain command. After it succeeds wer_dokumenty is gone,
                    // so the create below runs.
                    sqlComm = "sp_rename 'wer_dokumenty', 'old_wer_dokumenty'";
                    if (!FunBaza.ExecuteNonQuery(sqlComm))
                    {
                        return false;
                    }
                }
                // Also reached when no table existed before, so such a database gets a new, empty
                // wer_dokumenty.
                sqlComm = "SELECT * FROM INFORMATION_SCHEMA.COLUMNS " +
                    "WHERE TABLE_NAME = 'wer_dokumenty' ";
                // sprawdz czy struktura nowej nazwy tabeli jest utworzona
                if (!Exists(sqlComm))
                {
                    sqlComm = 
"CREATE TABLE [wer_dokumenty] (" +
"  [kan_id] bigint NOT NULL," +
"  [rej_id] int NOT NULL," +
"  [rej_numer] nvarchar(50) NULL," +
"  [rej_order] nvarchar(50) NOT NULL," +
"  [rej_data] datetime NOT NULL," +
"  [dok_id] int NOT NULL," +
"  [dok_data] datetime NULL," +
"  [dok_numer] nvarchar(50) NULL," +
"  [dok_dotyczy] nvarchar(1024) NULL," +
"  [dok_uwagi] nvarchar(1024) NULL," +
"  [dok_obieg] int NOT NULL," +
"  [dok_wersja] int NOT NULL," +
"  [kon_id] int NULL," +
"  [kon_nip] nvarchar(20) NULL," +
"  [kon_nazwa] nvarchar(255) NULL," +
"  [kon_kodpocz] nvarchar(10) NULL," +
"  [kon_miejscowosc] nvarchar(30) NULL," +
"  [kon_ulica] nvarchar(50) NULL," +
"  [kon_kontakt] nvarchar(100) NULL," +
"  [user_id_wpr] int NOT NULL," +
"  [user_id_od] int NOT NULL," +
"  [user_id_ma] int NOT NULL," +
"  [user_id_do] int NULL," +
"  [wpr_data] datetime NULL," +
"  [mod_user_id] int NULL," +
"  [mod_data] datetime NULL," +
"  [wer_data] datetime NULL," +
"  [stat_id] int NULL DEFAULT 0" +
")";
                    if (FunBaza.ExecuteNonQuery(sqlComm))
                    {
                        // The primary key is added only when no constraint of that name exists
                        // yet.
                        sqlComm = "SELECT * FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_NAME = 'PK_wer_dokumenty' ";
                        if (!Exists(sqlComm))
                        {
                            sqlComm =
"ALTER TABLE [wer_dokumenty] ADD " +
"  CONSTRAINT [PK_wer_dokumenty] PRIMARY KEY ([kan_id],[dok_wersja])";
                            if (!FunBaza.ExecuteNonQuery(sqlComm))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // przeniesienie istniejących danych do nowej tabeli (nie usuwam starej tabeli)
                sqlComm = "SELECT * FROM old_wer_dokumenty ";
                // Exists gives false on an error, so a missing old_wer_dokumenty skips the copy
                // just as an empty one does.
                if (Exists(sqlComm))
                {
                    sqlComm = "SELECT * FROM wer_dokumenty ";
                    // Copying happens only into an empty new table, so running step 3 again adds
                    // no duplicate rows.
                    if (!Exists(sqlComm))
                    {
                        // The columns pair up by position; the old uwagi column feeds dok_uwagi,
                        // and stat_id is not copied, so it takes its default of 0.
                        sqlComm =
                    "INSERT INTO [wer_dokumenty] " +
                    "([kan_id],[rej_id],[rej_numer],[rej_order],[rej_data],[dok_id],[dok_data],[dok_numer],[dok_dotyczy],[dok_uwagi],[dok_obieg],[dok_wersja],[kon_id],[kon_nip],[kon_nazwa],[kon_kodpocz],[kon_miejscowosc],[kon_ulica],[kon_kontakt],[user_id_wpr],[user_id_od],[user_id_ma],[user_id_do],[wpr_data],[mod_user_id],[mod_data],[wer_data]) " +
                    "SELECT " +
                    "[kan_id],[rej_id],[rej_numer],[rej_order],[rej_data],[dok_id],[dok_data],[dok_numer],[dok_dotyczy],[uwagi],[dok_obieg],[dok_wersja],[kon_id],[kon_nip],[kon_nazwa],[kon_kodpocz],[kon_miejscowosc],[kon_ulica],[kon_kontakt],[user_id_wpr],[user_id_od],[user_id_ma],[user_id_do],[wpr_data],[mod_user_id],[mod_data],[wer_data] " +
                    "FROM [old_wer_dokumenty] "
                    ;

                        if (FunBaza.ExecuteNonQuery(sqlComm))
                        {
                            FunBaza.ParametrZapisz("BazaWersja", baza_wersja.ToString());
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Saves version 3 even when no rename or copy was needed.
                FunBaza.ParametrZapisz("BazaWersja", baza_wersja.ToString());
            }
            // bez tego modyfikowane parametry bazy danych (utworzone inną wersja programu) powodują
            // blędy uniemożliwiające modyfikację bazy (program wyrzuca natychmiast wyjątek)
            if (par_wart == "0")
            {
                // aktualna wersja struktury bazy
                FunBaza.ParametrZapisz("BazaWersja", baza_wersja.ToString());
            }
            // res is never changed from true; every failure path returns false directly.
            return res;
        }
    }
    //============================================================
}
