/*
 * Loads the program's database-held settings into static fields used by the rest of the program.
 * The fields start with built-in values until Odczyt runs; Odczyt then replaces them one after
 * another. Most settings are read through FunBaza.ParametrRejOdczyt, which takes a name, a group
 * ("Kancelista" or "Raport"), a description and a last text argument that matches the field's
 * initial value. Flags count as on only when the text is exactly "1", and numbers are parsed from
 * text. The document-folder path and logon settings come from FunReg.BaseKeyRead instead, keyed by
 * the current ParSys.BazaPolaczenie.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace Kancelista
{
    /// <summary>
    /// Static holder with no instance state, so every reader in the process sees the same values.
    /// Calling Odczyt again overwrites all of them.
    /// </summary>
    class ParBaza
    {
        // ---- ustawienia ZGŁOSZENIA ------------------------

        public static Boolean PodstawDysponenta = false; //podstawiać symbol dysponenta w numerze rejestru zgłoszeń

        // ---- ustawienia ZRÓDŁA ------------------------

        public static Boolean ZrodlaTworzWersje = false; //tworzyć wersje modyfikowanych plików
        /// <summary>
        /// Like the other flags here, this stays false unless the stored text is exactly "1".
        /// </summary>
        public static Boolean ZrodlaZachowajUsuniete = false; //zachować lokalne pliki w usuniętych załącznikach

        /// <summary>
        /// The four folder settings are not read through FunBaza. Odczyt reads them with
        /// FunReg.BaseKeyRead for the current ParSys.BazaPolaczenie, so each connection can hold
        /// its own path and credentials. Each one falls back to "" when nothing is stored.
        /// </summary>
        public static String ZrodlaFolder = ""; //ścieżka do magazynu źródeł
        public static String ZrodlaDomena = ""; //domena logowania do folderu magazynu
        public static String ZrodlaUser = ""; //login
        public static String ZrodlaHaslo = ""; //hasło
        /// <summary>
        /// These are the Win32 LogonUser constants. Odczyt keeps the value already held here when
        /// the stored text is not an integer.
        /// </summary>
        public static int ZrodlaLogonType = 9; //typ logowania LOGON32_LOGON_NEW_CREDENTIALS = 9;
        public static int ZrodlaLogonProvider = 0; //typ dostawcy LOGON32_PROVIDER_DEFAULT = 0;
        

        // ---- RAPORT NAGŁÓWEK ------------------------

        public static String RaportNaglowek1 = "";
        public static String RaportNaglowek2 = "";
        public static String RaportNaglowek3 = "";
        public static String RaportNaglowek4 = "";
        public static String RaportNaglowekWydruk = "";


        /// <summary>
        /// Stays null until Odczyt assigns whatever ParametrRejImageOdczyt returns, so code drawing
        /// the logo may meet null.
        /// </summary>
        public static Image RaportLogo; //obrazek
        /// <summary>
        /// Width-to-height ratio of the logo. For example, 1.5 with a logo 30 units high gives a
        /// width of 45.
        /// </summary>
        public static float RaportLogoFormat = 1; // 1 / 1.5 / 2 (szerokość : wysokość)
        public static Boolean RaportStopkaProgram = true;
        public static Boolean RaportStopkaBaza = true;
        public static Boolean RaportStopkaUser = true;
        public static Boolean RaportStopkaData = true;

        // ---- RAPORT CZCIONKI ------------------------

        public static String RaportFont = "Microsoft Sans Serif";
        /// <summary>
        /// Colours in this group are held as text, not Color values. The defaults Odczyt passes are
        /// names such as "Blue", "Gray" and "Transparent". All of them stay "" until Odczyt runs.
        /// </summary>
        public static int RaportEleTytulSize = 16;
        public static String RaportEleTytulForeColor = "";
        public static String RaportEleTytulBackColor = "";
        public static int RaportElePodtytulSize = 14;
        public static String RaportElePodtytulForeColor = "";
        public static String RaportElePodtytulBackColor = "";
        public static int RaportEleSekcjaSize = 12;
        public static String RaportEleSekcjaForeColor = "";
        public static String RaportEleSekcjaBackColor = "";
        public static int RaportEleTekstSize = 9;
        public static String RaportEleTekstForeColor = "";
        public static String RaportEleTekstBackColor = "";
        public static int RaportEleTabNaglowekSize = 9;
        public static String RaportEleTabNaglowekForeColor = "";
        public static String RaportEleTabNaglowekBackColor = "";
        public static int RaportEleTabWierszSize = 9;
        public static String RaportEleTabWierszForeColor = "";
        public static String RaportEleTabWierszBackColor = "";
        public static int RaportEleNaglowekSize = 10;
        public static String RaportEleNaglowekForeColor = "";
        public static String RaportEleNaglowekBackColor = "";
        public static int RaportEleStopkaSize = 8;
        public static String RaportEleStopkaForeColor = "";
        public static String RaportEleStopkaBackColor = "";

        // ---- RAPORT LINIE  ------------------------
        public static int RaportLinLinieSize = 1;
        /// <summary>
        /// Line colour and type are text. Odczyt's default type is "1" and its default colour is
        /// "Gray".
        /// </summary>
        public static String RaportLinLinieColor = "";
        public static String RaportLinLinieType = "";
        public static int RaportLinNaglowekSize = 1;
        public static String RaportLinNaglowekColor = "";
        public static String RaportLinNaglowekType = "";
        public static int RaportLinStopkaSize = 1;
        public static String RaportLinStopkaColor = "";
        public static String RaportLinStopkaType = "";

        /// <summary>
        /// Must run before any report or document-folder code reads these fields, or that code sees
        /// the initial values. Every integer setting goes through Convert.ToInt32, which throws
        /// FormatException on text such as "abc". That exception stops Odczyt mid-way, leaving
        /// earlier fields updated and later ones unchanged.
        /// </summary>
        public static void Odczyt()
        {
            string wart;

            // ---- ZGŁOSZENIA ------------------------------------
            wart = FunBaza.ParametrRejOdczyt("PodstawDysponenta", "Kancelista", "Podstaw symbol dysponenta w numerze rejestru", "0");
            // Only the exact text "1" turns the flag on; "1 ", "true" or "2" all turn it off.
            if (wart == "1") { PodstawDysponenta = true; } else { PodstawDysponenta = false; }

            // ---- ZRÓDŁA ------------------------------------
            wart = FunBaza.ParametrRejOdczyt("ZrodlaTworzWersje", "Kancelista", "Tworz wersje modyfikowanych plików", "0");
            if (wart == "1") { ZrodlaTworzWersje = true; } else { ZrodlaTworzWersje = false; }
            wart = FunBaza.ParametrRejOdczyt("ZrodlaZachowajUsuniete", "Kancelista", "Zachowaj pliki usuniętych załączników", "0");
            if (wart == "1") { ZrodlaZachowajUsuniete = true; } else { ZrodlaZachowajUsuniete = false; }

            // ---- RAPORT NAGŁÓWEK ------------------------------------
            RaportNaglowek1 = FunBaza.ParametrRejOdczyt("RaportNaglowek1", "Raport", "Nagłówek raportu 1", "Definicja w trybie administratora, menu Narzędzia, polecenie Parametry bazy");
            RaportNaglowek2 = FunBaza.ParametrRejOdczyt("RaportNaglowek2", "Raport", "Nagłówek raportu 2", "(brak)");
            RaportNaglowek3 = FunBaza.ParametrRejOdczyt("RaportNaglowek3", "Raport", "Nagłówek raportu 3", "(brak)");
            RaportNaglowek4 = FunBaza.ParametrRejOdczyt("RaportNaglowek4", "Raport", "Nagłówek raportu 4", "(brak)");
            RaportNaglowekWydruk = FunBaza.ParametrRejOdczyt("RaportNaglowekWydruk", "Raport", "Wydruk nagłówka na stronach", "Definicja menu Narzędzia, polecenie Parametry bazy");

            // The stored font name is checked before use. GDI+ quietly substitutes another family
            // for a name that is not installed.
            RaportFont = FunBaza.ParametrRejOdczyt("RaportFont", "Raport", "Czcionka raportów", "Microsoft Sans Serif");
            // Size 10 is only for this test; report sizes come from the Size fields.
            Font testFont = new Font(RaportFont, 10);
            // A mismatch means the family was substituted, for example a font present where the
            // settings were saved but missing on this machine. It also triggers if the stored name
            // differs only in letter case. In either case the generic sans-serif family name is
            // used instead.
            if (testFont.Name != RaportFont)
            {
                RaportFont = FontFamily.GenericSansSerif.Name;
            }
            // Only the name is kept, so the test font's GDI+ resources are released at once.
            testFont.Dispose();

            // The same size pattern repeats for every element below; each size is an int, so
            // fractional text such as "9.5" throws.
            RaportEleTytulSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTytulSize", "Raport", "Rozmiar czcionki tytułu raportu", "16"));
            RaportEleTytulForeColor = FunBaza.ParametrRejOdczyt("RaportEleTytulForeColor", "Raport", "Kolor czcionki tytułu raportu", "Blue");
            RaportEleTytulBackColor = FunBaza.ParametrRejOdczyt("RaportEleTytulBackColor", "Raport", "Kolor tła tytułu raportu", "Transparent");

            RaportElePodtytulSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportElePodtytulSize", "Raport", "Rozmiar czcionki podtytułu raportu", "14"));
            RaportElePodtytulForeColor = FunBaza.ParametrRejOdczyt("RaportElePodtytulForeColor", "Raport", "Kolor czcionki podtytułu raportu", "Gray");
            RaportElePodtytulBackColor = FunBaza.ParametrRejOdczyt("RaportElePodtytulBackColor", "Raport", "Kolor tła podtytułu raportu", "Transparent");

            RaportEleSekcjaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleSekcjaSize", "Raport", "Rozmiar czcionki sekcji raportu", "12"));
            RaportEleSekcjaForeColor = FunBaza.ParametrRejOdczyt("RaportEleSekcjaForeColor", "Raport", "Kolor czcionki sekcji raportu", "Black");
            RaportEleSekcjaBackColor = FunBaza.ParametrRejOdczyt("RaportEleSekcjaBackColor", "Raport", "Kolor tła sekcji raportu", "WhiteSmoke");

            RaportEleTekstSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTekstSize", "Raport", "Rozmiar czcionki tekstu raportu", "9"));
            RaportEleTekstForeColor = FunBaza.ParametrRejOdczyt("RaportEleTekstForeColor", "Raport", "Kolor czcionki tekstu raportu", "Black");
            RaportEleTekstBackColor = FunBaza.ParametrRejOdczyt("RaportEleTekstBackColor", "Raport", "Kolor tła tekstu raportu", "Transparent");

            RaportEleTabNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekSize", "Raport", "Rozmiar czcionki magłówka tabeli raportu", "9"));
            RaportEleTabNaglowekForeColor = FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekForeColor", "Raport", "Kolor czcionki magłówka tabeli raportu", "Black");
            RaportEleTabNaglowekBackColor = FunBaza.ParametrRejOdczyt("RaportEleTabNaglowekBackColor", "Raport", "Kolor tła magłówka tabeli raportu", "Transparent");

            RaportEleTabWierszSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleTabWierszSize", "Raport", "Rozmiar czcionki wiersza tabeli raportu", "9"));
            RaportEleTabWierszForeColor = FunBaza.ParametrRejOdczyt("RaportEleTabWierszForeColor", "Raport", "Kolor czcionki wiersza tabeli raportu", "Black");
            RaportEleTabWierszBackColor = FunBaza.ParametrRejOdczyt("RaportEleTabWierszBackColor", "Raport", "Kolor tła wiersza tabeli raportu", "Transparent");

            RaportEleNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleNaglowekSize", "Raport", "Rozmiar czcionki nagłówka raportu", "10"));
            RaportEleNaglowekForeColor = FunBaza.ParametrRejOdczyt("RaportEleNaglowekForeColor", "Raport", "Kolor czcionki nagłówka raportu", "Black");
            RaportEleNaglowekBackColor = FunBaza.ParametrRejOdczyt("RaportEleNaglowekBackColor", "Raport", "Kolor tła nagłówka raportu", "Transparent");

            RaportEleStopkaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportEleStopkaSize", "Raport", "Rozmiar czcionki stopki raportu", "8"));
            RaportEleStopkaForeColor = FunBaza.ParametrRejOdczyt("RaportEleStopkaForeColor", "Raport", "Kolor czcionki stopki raportu", "Black");
            RaportEleStopkaBackColor = FunBaza.ParametrRejOdczyt("RaportEleStopkaBackColor", "Raport", "Kolor tła stopki raportu", "Transparent");

            // ---- LINIE ------------------------------------
            RaportLinLinieSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinLinieSize", "Raport", "Grubość linii tabel, raporu", "1"));
            // Line sizes are parsed to int like the font sizes, while colour and type stay text.
            RaportLinLinieColor = FunBaza.ParametrRejOdczyt("RaportLinLinieColor", "Raport", "Kolor linii tabel, raporu", "Gray");
            RaportLinLinieType = FunBaza.ParametrRejOdczyt("RaportLinLinieType", "Raport", "Typ linii tabel, raporu", "1");
            RaportLinNaglowekSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinNaglowekSize", "Raport", "Grubość linii nagłówka, raporu", "1"));
            RaportLinNaglowekColor = FunBaza.ParametrRejOdczyt("RaportLinNaglowekColor", "Raport", "Kolor linii nagłówka raporu", "Gray");
            RaportLinNaglowekType = FunBaza.ParametrRejOdczyt("RaportLinNaglowekType", "Raport", "Typ linii nagłówka raporu", "1");
            RaportLinStopkaSize = Convert.ToInt32(FunBaza.ParametrRejOdczyt("RaportLinStopkaSize", "Raport", "Grubość linii stopki, raporu", "1"));
            RaportLinStopkaColor = FunBaza.ParametrRejOdczyt("RaportLinStopkaColor", "Raport", "Kolor linii stopki raporu", "Gray");
            RaportLinStopkaType = FunBaza.ParametrRejOdczyt("RaportLinStopkaType", "Raport", "Typ linii stopki raporu", "1");

            // ---- INNE ------------------------------------
            wart = FunBaza.ParametrRejOdczyt("RaportLogoFormat", "Raport", "Format logo raportu 1:1, 1,5:1 lub 2:1 (szer:wys)", "1");
            // Convert.ToSingle uses the current culture. Under a Polish culture, "1,5" parses to
            // 1.5 as the description suggests, while "1.5" throws. Under an English culture, "1,5"
            // does not give 1.5.
            RaportLogoFormat = Convert.ToSingle(wart);
            wart = FunBaza.ParametrRejOdczyt("RaportStopkaProgram", "Raport", "Nazwa programu w stopce", "1");
            // The four footer flags work like the ones above: on only for "1". The default "1"
            // leaves them on when nothing is stored.
            if (wart == "1") { RaportStopkaProgram = true; } else { RaportStopkaProgram = false; }
            wart = FunBaza.ParametrRejOdczyt("RaportStopkaBaza", "Raport", "Nazwa bazy w stopce", "1");
            if (wart == "1") { RaportStopkaBaza = true; } else { RaportStopkaBaza = false; }
            wart = FunBaza.ParametrRejOdczyt("RaportStopkaUser", "Raport", "Nazwa użytkownika w stopce", "1");
            if (wart == "1") { RaportStopkaUser = true; } else { RaportStopkaUser = false; }
            wart = FunBaza.ParametrRejOdczyt("RaportStopkaData", "Raport", "Data wydruku w stopce", "1");
            if (wart == "1") { RaportStopkaData = true; } else { RaportStopkaData = false; }

            // The logo is read with a separate image reader and no text default, so it can be
            // null.
            RaportLogo = FunBaza.ParametrRejImageOdczyt("RaportLogo", "Raport", "Logo raportu");

            // Reading ParSys.BazaPolaczenie here means the folder settings follow the connection
            // set at the time of the call. If the connection changes, Odczyt must run again to
            // pick up that connection's settings.
            ZrodlaFolder = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder dokumentow", "");
            ZrodlaDomena = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder domena", "");
            ZrodlaUser = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder user", "");
            ZrodlaHaslo = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder haslo", "");

            // wartInt is shared by both parses below and only copied to a field when its parse
            // succeeds.
            int wartInt = 0;
            wart = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder typ logowania", "9");
            // Unlike the Convert calls above, TryParse never throws. Text such as "abc" leaves
            // ZrodlaLogonType at its previous value (9 on first load) instead of stopping Odczyt.
            if (int.TryParse(wart, out wartInt) == true) { ZrodlaLogonType = wartInt; };
            wart = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder dostawca logowania", "0");
            // Same rule for the provider: unparsable text keeps the current value (0 on first
            // load).
            if (int.TryParse(wart, out wartInt) == true) { ZrodlaLogonProvider = wartInt; };
        }

    }
}
