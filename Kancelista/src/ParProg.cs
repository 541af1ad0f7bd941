using System;

namespace Kancelista
{
    /// <summary>
    /// Zmienne ogólne konfiguracyjne
    /// </summary>
    static class ParProg
    {
       #region OKNO PROGRAMU
      /// <summary>
      /// Rozmiar okna programu. Stałe: maksymalny, minimalny, poprzedni
      /// </summary>
      public static string OknoProgramu;
       #endregion

       #region ZASOBNIK
      /// <summary>
      /// Inteligentne wyszukiwanie w programach
      /// </summary>
      public static bool ZasobnikIntel;
      /// <summary>
      /// Szerokość zdefiniowana dla zakładki dokumentu
      /// </summary>
      public static int ZasobnikSzerokosc;
      /// <summary>
      /// Zasobnik ma małe słowniki
      /// </summary>
      public static bool ZasobnikMaleSlo;
       #endregion

       #region DOKUMENT
      /// <summary>
      /// Dopasuj szerokość do zawartości okna
      /// </summary>
      public static bool DokumentUstawSzer;
       #endregion

       #region WIDOK
      /// <summary>
      /// W oknie wyświetlane jest lewe menu dokumentów
      /// </summary>
      public static bool WidokLeweMenu;
      /// <summary>
      /// W oknie wyświetlane są zakładki u góry
      /// </summary>
      public static bool WidokZakladkiGora;
      /// <summary>
      /// W oknie wyświetlany jest pasek narzędziowy
      /// </summary>
      public static bool WidokPasekNarzedziowy;
      /// <summary>
      /// W oknie wyświetlana jest linia statusu
      /// </summary>
      public static bool WidokLiniaStatusu;
       #endregion

       #region LEWE MENU
      /// <summary>
      /// W lewym menu wyświetlani są niżej wyszczególnieni użytkownicy.
      /// Czy Kontrahenci
      /// </summary>
      public static bool TreeMenuKontrahenci;
      /// <summary>
      /// Czy Przedstawiciele
      /// </summary>
      public static bool TreeMenuPrzedstawiciele;
      /// <summary>
      /// Grupuj dokumenty uzytkownika
      /// </summary>
      public static bool TreeMenuWyodrebnij;
      /// <summary>
      /// Pokazuj opcje zalogowanego uzytkownika
      /// </summary>
      public static bool TreeMenuMojeOpcje;
      /// <summary>
      /// Pokazuj opcje innych uzytkownikow
      /// </summary>
      public static bool TreeMenuInniOpcje;
      /// <summary>
      /// Pokazuj statusy zalogowanego uzytkownika
      /// </summary>
      public static bool TreeMenuMojeStatusy;
      /// <summary>
      /// Pokazuj statusy innych uzytkownikow
      /// </summary>
      public static bool TreeMenuInniStatusy;
      /// <summary>
      /// Pokazuj opcje grup
      /// </summary>
      public static bool TreeMenuGrupyOpcje;
      /// <summary>
      /// Pokaz liczbe moich dokumentow
      /// </summary>
      public static bool TreeMenuMojeLiczba;
      /// <summary>
      /// Pokaz liczbe dokumentow innych
      /// </summary>
      public static bool TreeMenuInniLiczba;
      /// <summary>
      /// Pokaz liczbe moich dokumentow w statusach
      /// </summary>
      public static bool TreeMenuMojeStatusyLiczba;
      /// <summary>
      /// Pokaz liczbe dokumentow innych w statusach
      /// </summary>
      public static bool TreeMenuInniStatusyLiczba;
      /// <summary>
      /// Pokaz liczbe dokumentow grup
      /// </summary>
      public static bool TreeMenuGrupyLiczba;
      /// <summary>
      /// Szerokosc lewego menu
      /// </summary>
      public static int TreeMenuSzerokosc;
      /// <summary>
      /// Czas w sekundach w którym lewe menu powinno odświeżyć dane na serwerze
      /// </summary>
      public static int TreeMenuAutoOdswiez;
      /// <summary>
      /// Minimalna szerokosc menu dokumentow
      /// </summary>
      public static int ZasobnikMinSzer = 0;
       #endregion

       #region SKANERY
      /// <summary>
      /// Identyfikator ostatniego skanera
      /// </summary>
      public static string SkanerID;
      /// <summary>
      /// Nazwa ostatniego skanera
      /// </summary>
      public static string SkanerNazwa;
       #endregion

      /// <summary>
      /// Reads all settings from the program's registry subkeys into the static fields, taking the
      /// given default for any missing value. Flags are stored as numbers: "0" gives false and any
      /// other integer gives true.
      /// </summary>
      public static void Odczyt()
      {
        // The subkey name is reassigned before each group. "Szerokosc" exists under both
        // "Zasobnik" and "Menu dokumentow", so each read must stay in its group or it will pick up
        // the other width.
        string rejestr = "Zasobnik";

        OknoProgramu = FunReg.ProgSubKeyRead(rejestr, "Okno programu", "maksymalny");
        string wart = FunReg.ProgSubKeyRead(rejestr, "Inteligentny", "1");
        // Convert.ToInt16 throws FormatException for non-numeric or empty text and
        // OverflowException outside -32768..32767. Only a numeric stored value turns into a flag
        // without an exception.
        ZasobnikIntel = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Male slowniki w zasobniku", "1");
        ZasobnikMaleSlo = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz Kontrahenci", "1");
        TreeMenuKontrahenci = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz Przedstawiciele", "0");
        TreeMenuPrzedstawiciele = Convert.ToBoolean(Convert.ToInt16(wart));

        wart = FunReg.ProgSubKeyRead(rejestr, "Dopasuj szerokosc", "1");
        DokumentUstawSzer = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Szerokosc", "0");
        // int.Parse throws on a null value, while Convert.ToInt32 used below returns 0 for null.
        // The default "0" keeps a missing value from reaching either case.
        ZasobnikSzerokosc = int.Parse(wart);

        rejestr = "Widok";
        wart = FunReg.ProgSubKeyRead(rejestr, "Menu dokumentow", "1");
        WidokLeweMenu = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Zakladki u gory", "0");
        WidokZakladkiGora = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pasek narzedziowy", "1");
        WidokPasekNarzedziowy = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Linia statusu", "1");
        WidokLiniaStatusu = Convert.ToBoolean(Convert.ToInt16(wart));

        rejestr = "Menu dokumentow";
        wart = FunReg.ProgSubKeyRead(rejestr, "Wyodrebnij uzytkownika", "1");
        TreeMenuWyodrebnij = Convert.ToBoolean(Convert.ToInt16(wart));

        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz opcje moje", "1");
        TreeMenuMojeOpcje = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz opcje innych", "0");
        TreeMenuInniOpcje = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz opcje grup", "0");
        TreeMenuGrupyOpcje = Convert.ToBoolean(Convert.ToInt16(wart));

        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz statusy moje", "0");
        TreeMenuMojeStatusy = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz statusy innych", "0");
        TreeMenuInniStatusy = Convert.ToBoolean(Convert.ToInt16(wart));

        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz liczbe moich", "1");
        TreeMenuMojeLiczba = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz liczbe innych", "0");
        TreeMenuInniLiczba = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz liczbe grup", "0");
        TreeMenuGrupyLiczba = Convert.ToBoolean(Convert.ToInt16(wart));

        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz liczbe moich statusow", "0");
        TreeMenuMojeStatusyLiczba = Convert.ToBoolean(Convert.ToInt16(wart));
        wart = FunReg.ProgSubKeyRead(rejestr, "Pokaz liczbe innych statusow", "0");
        TreeMenuInniStatusyLiczba = Convert.ToBoolean(Convert.ToInt16(wart));

        // Falls back to 190 when the key is missing. ZasobnikMinSzer is not loaded here and keeps
        // its initial 0.
        wart = FunReg.ProgSubKeyRead(rejestr, "Szerokosc", "190");
        TreeMenuSzerokosc = Convert.ToInt32(wart);
        wart = FunReg.ProgSubKeyRead(rejestr, "Automatycznie odswiez", "0");
        // Given in seconds. The default 0 is stored as is, so anything that uses this value has to
        // handle zero.
        TreeMenuAutoOdswiez = Convert.ToInt32(wart);

        // The scanner values are read from the "Menu dokumentow" subkey. An empty default means no
        // scanner has been remembered yet.
        wart = FunReg.ProgSubKeyRead(rejestr, "Skaner nazwa", "");
        SkanerNazwa = wart;
        wart = FunReg.ProgSubKeyRead(rejestr, "Skaner ID", "");
        SkanerID = wart;

        // ParSys.OknoRodzaj must be at least 4 characters long, or Substring throws
        // ArgumentOutOfRangeException. Each call appends three more characters to OknoNazwa.
        ParSys.OknoNazwa += ParSys.OknoRodzaj.Substring(ParSys.OknoRodzaj.Length - 1, 1) + ParSys.OknoRodzaj.Substring(1, 1) + ParSys.OknoRodzaj.Substring(3, 1);
        // Runs after the line above, so OknoNazwa already holds the appended text. OknoNazwa must
        // be at least 3 characters long here.
        ParSys.OknoRodzaj += ParSys.OknoNazwa.Substring(0, 3);
      }
    }
}
