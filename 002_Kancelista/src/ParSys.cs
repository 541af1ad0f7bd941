using System;
using System.IO;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Parametry systemowe programu: klucze rejestru, połączenie z bazą, licencja, zalogowany
    /// użytkownik i jego prawa, wymiary okien ustalane w czasie pracy.
    /// </summary>
    partial class ParSys
    {
        // ---- klucze rejestru (HKCU) ------------------------
        public static String KluczProgramu = "Software\\DMS\\Kancelista 12\\Program";
        public static String KluczBazy = "Software\\DMS\\Kancelista 12\\Bazy";
        public static String KluczStanowiska = "Software\\DMS\\Stanowisko";

        public static String ProgramWersja = "Premium"; // Standard / Optimum / Premium
        public static String FolderTemp = Path.GetTempPath();

        // ---- baza danych ------------------------
        public static String BazaConStr = "";
        public static String BazaPolaczenie = "";
        public static String BazaNazwa = "";
        public static String BazaRodzaj = ""; // sdf / express2008
        public static String BazaLokalizacja = "";
        public static String FolderDokumentow = "";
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
        public static Boolean TrybAdmin = false;
        public static Boolean UserAdmin = false;
        public static int UserID = 0;
        public static String UserLogin = "";
        public static String UserNazwa = "";
        public static String UserSymbol = "";
        public static String UserKomSymbol = "";
        public static int UserKontaktyEdycja = 0; // 99 - bez ograniczeń

        // ---- prawa dostępu (db_users_dostep) ------------------------
        public static String UserDosRejestry = "";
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
        public static int RunTimeSzerPanel = 0;
        public static int RunTimeSzerTreeMenu = 0;
        public static int RunTimeSzerZasobnik = 0;
        public static int RunTimeSzerToolPion = 0;
        public static Boolean ZasobnikResize = true;

        public static ListView globListaZal = null; // lista załączników otwartego dokumentu
    }
}
