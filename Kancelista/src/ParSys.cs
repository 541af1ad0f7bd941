/*
 * Holds the running program's global settings in public static fields that any code may read and
 * write: registry key paths, database connection data, licence data, window start geometry, the
 * logged-in user and that user's access rights, and widths measured while running. Odczyt is the
 * only code here that changes them. It needs BazaConStr to be set first, then fills the user
 * fields and resets and refills the rights from two queries on one connection.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Parametry systemowe programu: klucze rejestru, połączenie z bazą, licencja, zalogowany
    /// użytkownik i jego prawa, wymiary okien ustalane w czasie pracy.
    /// </summary>
    class ParSys
    {
        // ---- klucze rejestru (HKCU) ------------------------
        public static String KluczProgramu = "Software\\DMS\\Kancelista 12\\Program";
        /// <summary>
        /// All paths are relative to HKCU; the database key sits beside the program key in the same
        /// subtree, while the workstation key lies outside it.
        /// </summary>
        public static String KluczBazy = "Software\\DMS\\Kancelista 12\\Bazy";
        public static String KluczStanowiska = "Software\\DMS\\Stanowisko";

        public static String ProgramWersja = "Premium"; // Standard / Optimum / Premium
        /// <summary>
        /// Captured once, when the class is first used.
        /// </summary>
        public static String FolderTemp = Path.GetTempPath();

        // ---- baza danych ------------------------
        public static String BazaConStr = "";
        public static String BazaPolaczenie = "";
        public static String BazaNazwa = "";
        public static String BazaRodzaj = ""; // sdf / express2008
        public static String BazaLokalizacja = "";
        public static String FolderDokumentow = "";
        /// <summary>
        /// Stays DateTime.MinValue until it is assigned.
        /// </summary>
        public static DateTime BazaData;

        // ---- licencja ------------------------
        public static String LicencjaKod = "";
        public static String LicencjaFirma = "";
        public static String LicencjaStanowisko = "";
        public static String LicencjaWersja = "";
        public static String LicencjaKlucz = "";
        public static int LicencjaLiczba = 0;
        public static String LicencjaStatus = "brak"; // brak / ok / +14
        public static DateTime LicencjaDatado;
        public static DateTime LicencjaData;

        // ---- okno programu ------------------------
        public static String OknoNazwa = "";
        public static String OknoRodzaj = "okno";
        public static int OknoStartSzer = 0; // 0 - okno zmaksymalizowane
        public static int OknoStartWys = 0;
        public static int OknoStartX = 0;
        public static int OknoStartY = 0;

        // ---- tryb pracy i zalogowany użytkownik ------------------------
        public static Boolean OstatniTrybAdmin = false;
        /// <summary>
        /// Odczyt sets only UserAdmin, from the admin column; it does not touch TrybAdmin, and
        /// OstatniTrybAdmin is loaded at startup from the program key.
        /// </summary>
        public static Boolean TrybAdmin = false;
        public static Boolean UserAdmin = false;
        /// <summary>
        /// Stays 0 until Odczyt finds the login.
        /// </summary>
        public static int UserID = 0;
        public static String UserLogin = "";
        public static String UserNazwa = "";
        public static String UserSymbol = "";
        public static String UserKomSymbol = "";
        public static int UserKontaktyEdycja = 0; // 99 - bez ograniczeń

        // ---- prawa dostępu (db_users_dostep) ------------------------
        public static String UserDosRejestry = "";
        /// <summary>
        /// Filled by Odczyt from db_users_dostep, with two fields per row for some tables, and
        /// reset to "" on each call, so a table with no row ends up empty.
        /// </summary>
        public static String UserWproRejestry = "";
        public static String UserWlasDokRejestry = "";
        public static String UserDosUser = "";
        public static String UserDosNadrzedny = "";
        public static String UserDosKontakty = "";
        public static String UserDosKontaktyNadrzedny = "";
        public static String UserOdUser = "";
        public static String UserDoUser = "";
        public static String UserDoUserBezAkceptacji = "";

        // ---- pliki pomocy (folder Pomoc obok programu) ------------------------
        public static String PlikHelp = "Kancelista.chm";
        public static String PlikAdmHelp = "KancelistaAdmin.chm";
        public static String PlikPodrecznik = "Kancelista.pdf";
        public static String PlikPodrecznikAdm = "KancelistaAdmin.pdf";

        // ---- wymiary ustalane w czasie pracy ------------------------
        public static int RunTimeSzerDok = 0;
        /// <summary>
        /// FunSys.ZasobnikDokumentu subtracts the document card width from this total to get the
        /// room left for the side panel.
        /// </summary>
        public static int RunTimeSzerPanel = 0;
        public static int RunTimeSzerTreeMenu = 0;
        public static int RunTimeSzerZasobnik = 0;
        public static int RunTimeSzerToolPion = 0;
        /// <summary>
        /// When false, both FunSys side-panel width methods leave the panel alone.
        /// </summary>
        public static Boolean ZasobnikResize = true;

        public static ListView globListaZal = null; // lista załączników otwartego dokumentu

        //-----------------------------------------------------
        // odczyt danych i praw dostępu zalogowanego użytkownika;
        // false, gdy użytkownika nie ma w bazie lub ma zablokowane logowanie
        //-----------------------------------------------------
        public static bool Odczyt(string par_login)
        {
            // Starts as false, so a failure before the user row is read, a missing login or a
            // blocked account all return false.
            bool wynik = false;
            // BazaConStr must hold a valid OleDb connection string before this call; otherwise
            // Open throws and the error box is shown.
            OleDbConnection cn = new OleDbConnection(BazaConStr);
            try
            {
                cn.Open();
                // The LEFT JOIN keeps users who have no group; their kom_symbol is DBNull, which
                // ToString turns into "".
                OleDbCommand cmd = new OleDbCommand("SELECT u.*, g.symbol AS kom_symbol FROM db_users u LEFT JOIN db_users_grupy g ON u.grupa_id = g.grupa_id WHERE u.login = ?", cn);
                // OleDb binds '?' placeholders by position, so parameter names are ignored and
                // their order is what matters.
                cmd.Parameters.AddWithValue("@login", par_login ?? "");
                OleDbDataReader dr = cmd.ExecuteReader();
                // Only the first matching row is read.
                if (dr.Read())
                {
                    // The direct casts require int and bit columns; a NULL in them throws
                    // InvalidCastException, which is caught below.
                    UserID = (int)dr["user_id"];
                    UserLogin = par_login;
                    UserNazwa = dr["nazwa"].ToString();
                    UserSymbol = dr["symbol"].ToString();
                    UserAdmin = (bool)dr["admin"];
                    UserKontaktyEdycja = (int)dr["kontakty_edycja"];
                    UserKomSymbol = dr["kom_symbol"].ToString();
                    // Access is granted only when the blokada column is false.
                    wynik = !(bool)dr["blokada"];
                }
                // The reader is closed before the next command because an OleDb connection allows
                // only one open reader.
                dr.Close();

                // Rights are cleared first so that values from an earlier login do not carry over.
                UserDosRejestry = UserWproRejestry = UserWlasDokRejestry = UserDosUser = UserDosNadrzedny = "";
                UserDosKontakty = UserDosKontaktyNadrzedny = UserOdUser = UserDoUser = UserDoUserBezAkceptacji = "";
                cmd = new OleDbCommand("SELECT tablica, dostep, uprawnienia FROM db_users_dostep WHERE user_id = ?", cn);
                cmd.Parameters.AddWithValue("@user_id", UserID);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    string dostep = dr["dostep"].ToString();
                    string uprawnienia = dr["uprawnienia"].ToString();
                    // Unknown tablica values are ignored, and a later row for the same tablica
                    // overwrites an earlier one.
                    switch (dr["tablica"].ToString())
                    {
                        case "kan_rejestry": UserDosRejestry = dostep; break;
                        case "kan_rejestry_wpr": UserWproRejestry = dostep; UserWlasDokRejestry = uprawnienia; break;
                        case "db_users": UserDosUser = dostep; UserDosNadrzedny = uprawnienia; break;
                        case "kan_kontakty": UserDosKontakty = dostep; UserDosKontaktyNadrzedny = uprawnienia; break;
                        case "db_users_od": UserOdUser = dostep; break;
                        case "db_users_do": UserDoUser = dostep; UserDoUserBezAkceptacji = uprawnienia; break;
                    }
                }
                dr.Close();
                cn.Close();
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown.
                FunSys.ErrorHandler(ex, "Błąd odczytu parametrów użytkownika", "");
            }
            return wynik;
        }
    }
}
