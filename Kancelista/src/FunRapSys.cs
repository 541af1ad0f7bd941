/*
 * Draws report elements requested by FunRapPrg onto either a GDI+ print or preview surface or a
 * PDFsharp page, using one layout path for both. Position and page bounds are static fields, so
 * each page needs a fixed order: RaportNaglowek sets the target, margins and content top;
 * RaportStopka draws the footer and raises the bottom limit; then the element methods place
 * content downward, each asking Miejsce for space. Text is wrapped with the active target's
 * measurements, and fonts are cached per style until RaportReset. Only one report can be drawn at
 * a time.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace Kancelista
{
    // Elementy raportów FunRapPrg. Strona rysowana na e.Graphics (wydruk, podgląd) albo na gfx (PDF),
    // w jednostkach 1/100 cala. Każda strona powtarza cały raport: elementy o numerze (lp) mniejszym
    // od pierwszego numeru strony wydrukowano już wcześniej i są pomijane; pierwszy element, który się
    // nie mieści, zapamiętuje swój numer jako początek następnej strony i zwraca false.
    public static class FunRapSys
    {
        /// <summary>
        /// Naglowek, Pola and Formaty hold the '|' parts given to TabKolAdd. Uklad fills X and W in
        /// page units. Wartosc is the text shown for empty fields.
        /// </summary>
        public class Kolumna
        {
            public string[] Naglowek, Pola, Formaty;
            public string Szerokosc, Wartosc = "";
            public float X, W;
        }

        const float ODST = 3; // margines tekstu w komórce
        static Graphics gr; // cel rysowania: wydruk/podgląd
        static XGraphics pdf; // albo PDF
        /// <summary>
        /// lewo and szerokosc are the content area's left edge and width, and y is the next free
        /// position. y_gora is the content top below the header, and y_max is the lowest position
        /// content may reach.
        /// </summary>
        static float lewo, szerokosc, y, y_gora, y_max;
        /// <summary>
        /// nastepny_lp is set by Miejsce to the element that did not fit, and becomes the next
        /// page's pierwszy_lp.
        /// </summary>
        static int pierwszy_lp, nastepny_lp;
        /// <summary>
        /// Fonts are built per style name and reused until RaportReset clears them.
        /// </summary>
        static Dictionary<string, Font> czcionki = new Dictionary<string, Font>();
        static Dictionary<string, XFont> xczcionki = new Dictionary<string, XFont>();

        static FunRapSys()
        {
            // On Windows PDFsharp uses the installed fonts; elsewhere Czcionki resolves every
            // family.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) GlobalFontSettings.UseWindowsFontsUnderWindows = true;
            else GlobalFontSettings.FontResolver = new Czcionki();
        }

        // czcionki PDF poza Windows: każda rodzina jako DejaVu Sans
        class Czcionki : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string rodzina, bool gruba, bool pochyla)
            {
                // Every family maps to the same two faces, and italic is only simulated.
                return new FontResolverInfo(gruba ? "DejaVuSans-Bold" : "DejaVuSans", false, pochyla);
            }
            public byte[] GetFont(string nazwa)
            {
                // The face name selects a .ttf file in a fixed system fonts folder; ReadAllBytes
                // throws if the file is missing.
                return File.ReadAllBytes("/usr/share/fonts/truetype/dejavu/" + nazwa + ".ttf");
            }
        }

        // ---------------------------------------- Strona ----------------------------------------

        // Nagłówek strony: cel rysowania, obszar strony, logo i wiersze nagłówka z parametrów bazy
        public static void RaportNaglowek(string par_szablon, int par_strona, PrintPageEventArgs e, XGraphics gfx)
        {
            // Page 1 starts a new report, so numbering and font caches are reset before
            // nastepny_lp is copied.
            if (par_strona == 1) RaportReset(e);
            // The new page starts with the element that failed to fit on the previous one.
            pierwszy_lp = nastepny_lp;
            pdf = gfx;
            // Exactly one of gr and pdf is set, and every drawing helper tests pdf to pick the
            // target.
            gr = gfx == null ? e.Graphics : null;
            if (gfx != null)
            {
                // PDF w punktach: marginesy 1 cal jak na wydruku
                gfx.ScaleTransform(0.72);
                // After ScaleTransform(0.72) one unit is 1/100 inch, so 100 is a one-inch margin.
                // A 595-point-wide page gives about 826 units, minus 200 leaves about 626.
                lewo = 100; y = 100;
                szerokosc = (float)(gfx.PageSize.Width / 0.72) - 200;
                y_max = (float)(gfx.PageSize.Height / 0.72) - 100;
            }
            else
            {
                lewo = e.MarginBounds.Left; y = e.MarginBounds.Top;
                szerokosc = e.MarginBounds.Width; y_max = e.MarginBounds.Bottom;
            }
            // The header is drawn on every page unless RaportNaglowekWydruk contains "pierw" in
            // any case; then only page 1 has it.
            if (par_strona == 1 || ParBaza.RaportNaglowekWydruk.IndexOf("pierw", StringComparison.OrdinalIgnoreCase) < 0)
            {
                // The logo is 60 units tall, with its width scaled by RaportLogoFormat. Header
                // lines wrap in the width beside it, less a 10-unit gap.
                float logo_h = ParBaza.RaportLogo == null ? 0 : 60, logo_w = logo_h * ParBaza.RaportLogoFormat;
                List<string> linie = new List<string>();
                // Empty lines and the text "(brak)" are skipped.
                foreach (string s in new string[] { ParBaza.RaportNaglowek1, ParBaza.RaportNaglowek2, ParBaza.RaportNaglowek3, ParBaza.RaportNaglowek4 })
                    if (s.Length > 0 && s != "(brak)") linie.AddRange(Wiersze(s, "Naglowek", szerokosc - logo_w - 10));
                float wys = Math.Max(logo_h, linie.Count * Wys("Naglowek"));
                // With no logo and no lines nothing is drawn, and content starts at the top
                // margin.
                if (wys == 0) { y_gora = y; return; }
                Tlo(Kolor("Naglowek", false), lewo, y, szerokosc, wys);
                if (logo_h > 0)
                {
                    if (pdf == null) gr.DrawImage(ParBaza.RaportLogo, lewo, y, logo_w, logo_h);
                    else
                    {
                        // PDFsharp receives the GDI+ image through a PNG copy in memory.
                        MemoryStream ms = new MemoryStream();
                        ParBaza.RaportLogo.Save(ms, ImageFormat.Png);
                        ms.Position = 0;
                        pdf.DrawImage(XImage.FromStream(ms), lewo, y, logo_w, logo_h);
                    }
                    logo_w += 10;
                }
                PiszWiersze(linie, "Naglowek", 0, lewo + logo_w, y, 0);
                // Below the header come a gap, the separator line, and 10 more units before
                // content.
                y += wys + ODST;
                Linia(ParBaza.RaportLinNaglowekSize, ParBaza.RaportLinNaglowekColor, ParBaza.RaportLinNaglowekType, lewo, y, lewo + szerokosc, y);
                y += 10;
            }
            // Miejsce always accepts an element placed at y_gora.
            y_gora = y;
        }

        // Stopka strony: program, baza, użytkownik, data wydruku i numer strony; treść kończy się nad nią
        public static void RaportStopka(string par_szablon, int par_strona, PrintPageEventArgs e, XGraphics gfx)
        {
            List<string> opis = new List<string>();
            if (ParBaza.RaportStopkaProgram) opis.Add(Application.ProductName + " " + ParSys.ProgramWersja);
            if (ParBaza.RaportStopkaBaza) opis.Add("Baza: " + ParSys.BazaNazwa);
            if (ParBaza.RaportStopkaUser) opis.Add("Wydrukował: " + ParSys.UserNazwa);
            if (ParBaza.RaportStopkaData) opis.Add("Data wydruku: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
            string strona = "Strona " + par_strona;
            // The page label is measured first so the description wraps in the width to its left.
            // With no footer options the text is empty but still takes one line, so the page
            // number always prints.
            List<string> linie = Wiersze(string.Join(", ", opis), "Stopka", szerokosc - Szer(strona, "Stopka") - 10);
            // The footer is cut off the bottom by raising y_max, so elements drawn afterward stop
            // above it. This depends on RaportNaglowek having set y_max and szerokosc first.
            y_max -= linie.Count * Wys("Stopka") + ODST;
            Tlo(Kolor("Stopka", false), lewo, y_max, szerokosc, linie.Count * Wys("Stopka") + ODST);
            Linia(ParBaza.RaportLinStopkaSize, ParBaza.RaportLinStopkaColor, ParBaza.RaportLinStopkaType, lewo, y_max, lewo + szerokosc, y_max);
            PiszWiersze(linie, "Stopka", 0, lewo, y_max + ODST, 0);
            // The page label is right-aligned on the first footer line.
            Pisz(strona, "Stopka", lewo + szerokosc - Szer(strona, "Stopka"), y_max + ODST);
            // This leaves a further 10-unit gap between content and footer.
            y_max -= 10;
        }

        // Nowy raport: numeracja od początku, czcionki wg aktualnych parametrów
        public static void RaportReset(PrintPageEventArgs e)
        {
            // Zeroing both counters starts the first page at element 0, and clearing the caches
            // picks up changed font parameters.
            pierwszy_lp = nastepny_lp = 0;
            czcionki.Clear();
            xczcionki.Clear();
        }

        // Wartość parametru raportu (wiersz siatki parametrów panelu raportu o danej nazwie)
        public static string ParametrOdczyt(string par_nazwa, DataGridView grid)
        {
            // Rows are searched in order for an exact match in the first cell; a null grid or no
            // match gives an empty string.
            if (grid != null)
                foreach (DataGridViewRow wiersz in grid.Rows)
                    if ((string)wiersz.Cells[0].Value == par_nazwa) return Convert.ToString(wiersz.Cells[1].Value);
            return "";
        }

        // ---------------------------------------- Elementy ----------------------------------------

        public static bool DrukujText(string par_styl, int par_x, int par_szer, int par_h, string par_tekst, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            // Once an element on this page has failed to fit, par_dalej is false and every later
            // element also returns false, leaving them for the next page.
            if (!par_dalej) return false;
            // Returning true for an element printed on an earlier page keeps the chain going.
            if (par_lp < pierwszy_lp) return true;
            // par_x and par_szer are percentages of the content width. With a width of 650, x 10
            // and szer 50 give a box starting 65 units in and 325 wide.
            float px = lewo + szerokosc * par_x / 100, w = szerokosc * par_szer / 100;
            // Sekcja gets 8 units of space above it, and that space counts in the fit check.
            float odstep = par_styl == "Sekcja" ? 8 : 0;
            List<string> linie = Wiersze(par_tekst, par_styl, w - 2 * ODST);
            float wys = linie.Count * Wys(par_styl) + 2 * ODST;
            if (!Miejsce(odstep + wys, par_lp)) return false;
            y += odstep;
            Tlo(Kolor(par_styl, false), px, y, w, wys);
            // Style Prawo is right-aligned; all other styles align left.
            PiszWiersze(linie, par_styl, par_styl == "Prawo" ? 2 : 0, px + ODST, y + ODST, w - 2 * ODST);
            y += wys;
            return true;
        }

        // Odstęp wysokości wiersza w danym stylu
        public static bool DrukujOdstep(string par_styl, PrintPageEventArgs e, bool par_dalej, int par_lp)
        {
            if (!par_dalej) return false;
            if (par_lp < pierwszy_lp) return true;
            // The gap is a numbered element too; if it does not fit, the next page starts with it.
            if (!Miejsce(Wys(par_styl), par_lp)) return false;
            y += Wys(par_styl);
            return true;
        }

        // Kolumna tabeli: '|' dzieli nagłówek, pola i formaty na wiersze komórki, '+' łączy pola w wierszu;
        // szerokość "0" - wg nagłówka, liczba - stała, "N%" - część pozostałej szerokości
        public static void TabKolAdd(List<Kolumna> par_kolumny, string par_naglowek, string par_szerokosc, string par_pole, string par_format)
        {
            par_kolumny.Add(new Kolumna { Naglowek = par_naglowek.Split('|'), Szerokosc = par_szerokosc, Pola = par_pole.Split('|'), Formaty = par_format.Split('|') });
        }

        // Wartość kolumny o pustym polu (numer od 1)
        public static void TabKolWart(List<Kolumna> par_kolumny, int par_nr, string par_wartosc)
        {
            // par_nr counts from 1. The text replaces the output of every empty '|' part of that
            // column.
            par_kolumny[par_nr - 1].Wartosc = par_wartosc;
        }

        // Tabela z wierszy czytnika; nagłówek przed pierwszym wierszem na każdej stronie
        public static bool DrukujTabele(int par_x, int par_szer, int par_h, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, OleDbDataReader par_rd, int par_liczba, ref int par_lp)
        {
            // An empty column list leaves par_dalej as it was instead of stopping the chain.
            if (!par_dalej || par_kolumny.Count == 0) return par_dalej;
            // Widths are recomputed on each page, because szerokosc and the fonts depend on the
            // current target.
            Uklad(par_kolumny, par_x, par_szer);
            bool naglowek = true;
            // Every row is read, including rows printed on earlier pages, because each row takes
            // its own number from par_lp.
            while (par_rd.Read())
            {
                int lp = par_lp++;
                if (lp < pierwszy_lp) continue;
                List<string>[] komorki = Komorki(false, "TabWiersz", par_kolumny, par_rd);
                // The header is built only for the first row drawn on this page, so it repeats on
                // every page.
                List<string>[] nag = naglowek ? Komorki(true, "TabNaglowek", par_kolumny, null) : null;
                float wys = Wysokosc(komorki, "TabWiersz"), wys_nag = naglowek ? Wysokosc(nag, "TabNaglowek") : 0;
                // Header and first row must fit together, so a header never sits alone at a page
                // bottom. A row that does not fit becomes the next page's start.
                if (!Miejsce(wys_nag + wys, lp)) return false;
                if (naglowek) Rysuj(nag, "TabNaglowek", par_kolumny, wys_nag, true);
                Rysuj(komorki, "TabWiersz", par_kolumny, wys, false);
                naglowek = false;
            }
            return true;
        }

        public static bool TabNaglowek(string par_styl, int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            return Wiersz(true, par_styl, par_x, par_szer, par_h, par_b, par_kolumny, e, gfx, par_dalej, par_lp);
        }

        public static bool TabWiersz(int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            return Wiersz(false, "TabWiersz", par_x, par_szer, par_h, par_b, par_kolumny, e, gfx, par_dalej, par_lp);
        }

        // Jeden wiersz tabeli: nagłówki kolumn albo wartości z TabKolWart
        public static bool Wiersz(bool par_naglowek, string par_styl, int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            if (!par_dalej) return false;
            if (par_lp < pierwszy_lp) return true;
            Uklad(par_kolumny, par_x, par_szer);
            // No reader is passed, so header rows show the column titles and value rows show the
            // TabKolWart text for empty fields.
            List<string>[] komorki = Komorki(par_naglowek, par_styl, par_kolumny, null);
            float wys = Wysokosc(komorki, par_styl);
            if (!Miejsce(wys, par_lp)) return false;
            Rysuj(komorki, par_styl, par_kolumny, wys, par_naglowek);
            return true;
        }

        // Miejsca na podpisy: opis, wykropkowana linia, pod nią nazwisko
        public static bool DrukujPodpis(int par_x, int par_szer, List<string> par_wydrukowal, List<string> par_podpisy, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            if (!par_dalej) return false;
            if (par_lp < pierwszy_lp) return true;
            // Each signature gets an equal share of the box: a width of 650, szer 100 and two
            // signatures give 325 each. The height is 30 units above the label, three lines down
            // to the dotted line, then a line in style Maly.
            float h = Wys("Normal"), w = szerokosc * par_szer / 100 / par_podpisy.Count, wys = 30 + 3 * h + ODST + Wys("Maly");
            if (!Miejsce(wys, par_lp)) return false;
            for (int i = 0; i < par_podpisy.Count; i++)
            {
                float px = lewo + szerokosc * par_x / 100 + i * w + ODST;
                Pisz(par_podpisy[i], "Normal", px, y + 30);
                Linia(1, "Black", "3", px, y + 30 + 3 * h, px + w - 2 * ODST, y + 30 + 3 * h);
                // Names match signatures by index, and missing names print empty.
                Pisz(i < par_wydrukowal.Count ? par_wydrukowal[i] : "", "Maly", px, y + 30 + 3 * h + ODST);
            }
            y += wys;
            return true;
        }

        // ---------------------------------------- Tabele ----------------------------------------

        // Położenie i szerokość kolumn
        static void Uklad(List<Kolumna> par_kolumny, int par_x, int par_szer)
        {
            float reszta = szerokosc * par_szer / 100, procent = 0, px = lewo + szerokosc * par_x / 100;
            string data = DateTime.Now.ToShortDateString();
            foreach (Kolumna k in par_kolumny)
            {
                // This pass only sums percentage columns; they later share whatever width the
                // fixed columns leave.
                if (k.Szerokosc.EndsWith("%")) { procent += int.Parse(k.Szerokosc.TrimEnd('%')); continue; }
                k.W = int.Parse(k.Szerokosc);
                // A width of 0 means automatic: the widest header line or sample value (today's
                // date, the date plus " 00:00", or "000"), plus both cell margins.
                if (k.W == 0)
                {
                    foreach (string s in string.Join("\n", k.Naglowek).Replace("\r", "").Split('\n')) k.W = Math.Max(k.W, Szer(s, "TabNaglowek"));
                    foreach (string f in k.Formaty) k.W = Math.Max(k.W, Szer(f.StartsWith("dataczas") ? data + " 00:00" : f.StartsWith("data") ? data : "000", "TabWiersz"));
                    k.W += 2 * ODST;
                }
                reszta -= k.W;
            }
            foreach (Kolumna k in par_kolumny)
            {
                // procenty liczone względem ich sumy
                if (k.Szerokosc.EndsWith("%")) k.W = Math.Max(reszta, 0) * int.Parse(k.Szerokosc.TrimEnd('%')) / procent;
                // Columns are placed left to right in list order from the box's left edge.
                k.X = px;
                px += k.W;
            }
        }

        // Teksty komórek (podzielone na wiersze): nagłówki albo wartości pól
        static List<string>[] Komorki(bool par_naglowek, string par_styl, List<Kolumna> par_kolumny, OleDbDataReader par_rd)
        {
            List<string>[] wynik = new List<string>[par_kolumny.Count];
            for (int i = 0; i < par_kolumny.Count; i++)
            {
                Kolumna k = par_kolumny[i];
                wynik[i] = new List<string>();
                string[] czesci = par_naglowek ? k.Naglowek : k.Pola;
                for (int j = 0; j < czesci.Length; j++)
                    wynik[i].AddRange(Wiersze(par_naglowek ? czesci[j] : Wartosc(k, j, par_rd), par_styl, k.W - 2 * ODST));
            }
            return wynik;
        }

        // Wartość części j kolumny: pola połączone '+', "@pole" przez RaportPole, "#pole" przez WyliczPole,
        // puste pole - wartość z TabKolWart; formaty data, dataczas, takcenter
        static string Wartosc(Kolumna k, int j, OleDbDataReader par_rd)
        {
            if (k.Pola[j].Length == 0) return k.Wartosc;
            // A part without its own format uses the last one, and fields within a part do the
            // same.
            string[] pola = k.Pola[j].Split('+'), formaty = k.Formaty[Math.Min(j, k.Formaty.Length - 1)].Split('+');
            List<string> wynik = new List<string>();
            for (int i = 0; i < pola.Length; i++)
            {
                string pole = pola[i], format = formaty[Math.Min(i, formaty.Length - 1)], tekst;
                if (pole.StartsWith("#")) tekst = FunRapPrg.WyliczPole(pole, par_rd);
                else
                {
                    object v = DBNull.Value;
                    for (int n = 0; n < par_rd.FieldCount; n++)
                        if (string.Equals(par_rd.GetName(n), pole.TrimStart('@'), StringComparison.OrdinalIgnoreCase)) v = par_rd[n];
                    if (v is DateTime && format == "data") tekst = ((DateTime)v).ToShortDateString();
                    else if (v is DateTime && format == "dataczas") tekst = ((DateTime)v).ToShortDateString() + " " + ((DateTime)v).ToShortTimeString();
                    else if (format == "takcenter") tekst = v is bool && (bool)v ? "Tak" : "";
                    else tekst = v.ToString();
                    if (pole.StartsWith("@")) tekst = FunRapPrg.RaportPole(pole, tekst);
                }
                // Empty texts are dropped before joining with spaces, so "a+b" with values "X" and
                // "" gives just "X".
                if (tekst.Length > 0) wynik.Add(tekst);
            }
            return string.Join(" ", wynik);
        }

        static float Wysokosc(List<string>[] par_komorki, string par_styl)
        {
            // The tallest cell sets the row height, and a row is at least one line high even when
            // all cells are empty.
            int n = 1;
            foreach (List<string> k in par_komorki) n = Math.Max(n, k.Count);
            return n * Wys(par_styl) + 2 * ODST;
        }

        // Wiersz tabeli z tłem i liniami (nagłówek także z linią górną)
        static void Rysuj(List<string>[] par_komorki, string par_styl, List<Kolumna> par_kolumny, float par_wys, bool par_naglowek)
        {
            // The row spans from the first column's left edge to the last column's right edge.
            float x1 = par_kolumny[0].X, x2 = par_kolumny[par_kolumny.Count - 1].X + par_kolumny[par_kolumny.Count - 1].W;
            Tlo(Kolor(par_styl, false), x1, y, x2 - x1, par_wys);
            if (par_naglowek) Linia(ParBaza.RaportLinLinieSize, ParBaza.RaportLinLinieColor, ParBaza.RaportLinLinieType, x1, y, x2, y);
            for (int i = 0; i < par_kolumny.Count; i++)
            {
                // Alignment comes from the column's first field format: liczba or prawo align
                // right, any format ending in center is centred, and the rest align left.
                string f = par_kolumny[i].Formaty[0].Split('+')[0];
                PiszWiersze(par_komorki[i], par_styl, f == "liczba" || f == "prawo" ? 2 : f.EndsWith("center") ? 1 : 0, par_kolumny[i].X + ODST, y + ODST, par_kolumny[i].W - 2 * ODST);
            }
            y += par_wys;
            // Every row gets a bottom line, and header rows also get a top line.
            Linia(ParBaza.RaportLinLinieSize, ParBaza.RaportLinLinieColor, ParBaza.RaportLinLinieType, x1, y, x2, y);
        }

        // ---------------------------------------- Rysowanie ----------------------------------------

        // Czy element o wysokości h mieści się na stronie (na początku strony zawsze); jeśli nie - od niego następna strona
        static bool Miejsce(float h, int lp)
        {
            // An element at the content top is drawn even when it overflows; otherwise an element
            // taller than a page would start every page and never print.
            if (y + h <= y_max || y <= y_gora) return true;
            nastepny_lp = lp;
            return false;
        }

        // Styl: rozmiar czcionki i kolory z parametrów bazy
        static int Rozmiar(string styl)
        {
            // Maly shares the footer size, and styles not listed here, such as Normal or Prawo,
            // use the text size.
            switch (styl)
            {
                case "Tytul0": return ParBaza.RaportEleTytulSize;
                case "Tytul1": return ParBaza.RaportElePodtytulSize;
                case "Sekcja": return ParBaza.RaportEleSekcjaSize;
                case "TabNaglowek": return ParBaza.RaportEleTabNaglowekSize;
                case "TabWiersz": return ParBaza.RaportEleTabWierszSize;
                case "Naglowek": return ParBaza.RaportEleNaglowekSize;
                case "Stopka": case "Maly": return ParBaza.RaportEleStopkaSize;
                default: return ParBaza.RaportEleTekstSize;
            }
        }

        static Color Kolor(string styl, bool tekst)
        {
            string nazwa;
            switch (styl)
            {
                case "Tytul0": nazwa = tekst ? ParBaza.RaportEleTytulForeColor : ParBaza.RaportEleTytulBackColor; break;
                case "Tytul1": nazwa = tekst ? ParBaza.RaportElePodtytulForeColor : ParBaza.RaportElePodtytulBackColor; break;
                case "Sekcja": nazwa = tekst ? ParBaza.RaportEleSekcjaForeColor : ParBaza.RaportEleSekcjaBackColor; break;
                case "TabNaglowek": nazwa = tekst ? ParBaza.RaportEleTabNaglowekForeColor : ParBaza.RaportEleTabNaglowekBackColor; break;
                case "TabWiersz": nazwa = tekst ? ParBaza.RaportEleTabWierszForeColor : ParBaza.RaportEleTabWierszBackColor; break;
                case "Naglowek": nazwa = tekst ? ParBaza.RaportEleNaglowekForeColor : ParBaza.RaportEleNaglowekBackColor; break;
                case "Stopka": case "Maly": nazwa = tekst ? ParBaza.RaportEleStopkaForeColor : ParBaza.RaportEleStopkaBackColor; break;
                default: nazwa = tekst ? ParBaza.RaportEleTekstForeColor : ParBaza.RaportEleTekstBackColor; break;
            }
            // nazwa pusta lub nieznana: tekst czarny, bez tła
            Color c = Color.FromName(nazwa);
            // A background named Transparent has alpha 0, so Tlo skips it just like an unknown
            // name.
            return c.ToArgb() != 0 ? c : tekst ? Color.Black : Color.Transparent;
        }

        static Font Czcionka(string styl)
        {
            // Tytul0, Sekcja and TabNaglowek are bold, and the size in points comes from Rozmiar.
            if (!czcionki.ContainsKey(styl))
                czcionki[styl] = new Font(ParBaza.RaportFont, Rozmiar(styl), styl == "Tytul0" || styl == "Sekcja" || styl == "TabNaglowek" ? FontStyle.Bold : FontStyle.Regular);
            return czcionki[styl];
        }

        // czcionka PDF w jednostkach strony (1/100 cala)
        static XFont XCzcionka(string styl)
        {
            if (!xczcionki.ContainsKey(styl))
                xczcionki[styl] = new XFont(ParBaza.RaportFont, Rozmiar(styl) / 0.72, Czcionka(styl).Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular);
            return xczcionki[styl];
        }

        static float Wys(string styl)
        {
            // Heights and widths come from the active target, so wrapping matches the output being
            // drawn.
            return pdf != null ? (float)XCzcionka(styl).GetHeight() : Czcionka(styl).GetHeight(gr);
        }

        static float Szer(string tekst, string styl)
        {
            // GenericTypographic measures without GDI+ padding, matching how Pisz draws.
            return pdf != null ? (float)pdf.MeasureString(tekst, XCzcionka(styl)).Width : gr.MeasureString(tekst, Czcionka(styl), PointF.Empty, StringFormat.GenericTypographic).Width;
        }

        // Podział tekstu na wiersze mieszczące się w szerokości (przy spacjach i końcach wierszy)
        static List<string> Wiersze(string tekst, string styl, float w)
        {
            List<string> wynik = new List<string>();
            // Carriage returns are removed and trailing newlines dropped, so each remaining line
            // break starts a paragraph. Empty text still yields one empty line.
            foreach (string akapit in tekst.Replace("\r", "").TrimEnd('\n').Split('\n'))
            {
                string wiersz = "";
                foreach (string slowo in akapit.Split(' '))
                {
                    // Words are added greedily, and a word that would overflow starts a new line.
                    if (wiersz.Length > 0 && Szer(wiersz + " " + slowo, styl) > w) { wynik.Add(wiersz); wiersz = slowo; }
                    else wiersz = wiersz.Length > 0 ? wiersz + " " + slowo : slowo;
                    // słowo dłuższe niż pole dzielone w dowolnym miejscu
                    for (int n = wiersz.Length - 1; n > 0 && Szer(wiersz, styl) > w; n--)
                        if (Szer(wiersz.Substring(0, n), styl) <= w) { wynik.Add(wiersz.Substring(0, n)); wiersz = wiersz.Substring(n); n = wiersz.Length; }
                }
                // Each paragraph ends with its last line, even when that line is empty.
                wynik.Add(wiersz);
            }
            return wynik;
        }

        // Wiersze tekstu wyrównane w polu o szerokości w: 0 - do lewej, 1 - do środka, 2 - do prawej
        static void PiszWiersze(List<string> linie, string styl, int wyr, float px, float py, float w)
        {
            foreach (string s in linie)
            {
                // The free space (w minus text width) is multiplied by wyr/2. For w 100 and a
                // 40-wide text, the offset is 0, 30 or 60.
                Pisz(s, styl, wyr == 0 ? px : px + (w - Szer(s, styl)) * wyr / 2, py);
                py += Wys(styl);
            }
        }

        static void Pisz(string tekst, string styl, float px, float py)
        {
            Color c = Kolor(styl, true);
            // Text is anchored at its top-left corner on both targets, and the GDI+ brush is
            // disposed after each call.
            if (pdf != null) pdf.DrawString(tekst, XCzcionka(styl), new XSolidBrush(XColor.FromArgb(c.ToArgb())), px, py, XStringFormats.TopLeft);
            else using (Brush b = new SolidBrush(c)) gr.DrawString(tekst, Czcionka(styl), b, px, py, StringFormat.GenericTypographic);
        }

        static void Tlo(Color c, float px, float py, float w, float h)
        {
            // Fully transparent colours draw nothing.
            if (c.A == 0) return;
            if (pdf != null) pdf.DrawRectangle(new XSolidBrush(XColor.FromArgb(c.ToArgb())), px, py, w, h);
            else using (Brush b = new SolidBrush(c)) gr.FillRectangle(b, px, py, w, h);
        }

        // Linia wg parametrów: typ "0" - brak, "2" - kreskowana, "3" - kropkowana, inny - ciągła
        static void Linia(int grubosc, string kolor, string typ, float x1, float y1, float x2, float y2)
        {
            if (typ == "0" || grubosc <= 0) return;
            Color c = Color.FromName(kolor);
            // Unknown colour names fall back to gray, and the width is given in page units.
            if (c.ToArgb() == 0) c = Color.Gray;
            if (pdf != null) pdf.DrawLine(new XPen(XColor.FromArgb(c.ToArgb()), grubosc) { DashStyle = typ == "2" ? XDashStyle.Dash : typ == "3" ? XDashStyle.Dot : XDashStyle.Solid }, x1, y1, x2, y2);
            else using (Pen p = new Pen(c, grubosc) { DashStyle = typ == "2" ? DashStyle.Dash : typ == "3" ? DashStyle.Dot : DashStyle.Solid }) gr.DrawLine(p, x1, y1, x2, y2);
        }
    }
}
