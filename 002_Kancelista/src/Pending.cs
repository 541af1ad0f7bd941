// Placeholders for classes and members that a later issue writes (shared/DESIGN.md, "Pending placeholders").
// Each issue deletes its entries when it writes the real code; the last one deletes this file.
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;

namespace Kancelista
{
    // issue #8 (G)
    public class panRaport : Form
    {
        public panRaport(Panel par_zasobnik, string par_pakanid, string par_pazrid, int par_kanidf, long par_kanid, string par_wartzr, string par_watr, string par_pasrid, string par_id2, string par_patopolaczenie) { throw new NotImplementedException("panRaport: issue #8"); }
        public void UstawSpinacz() { throw new NotImplementedException("panRaport.UstawSpinacz: issue #8"); }
        public void SzablonyOdczyt(string par_pakanid, string par_pazrid, int par_kanidf, long par_kanid, string par_wartzr, string par_watr, string par_pasrid, string par_id2, string par_patopolaczenie) { throw new NotImplementedException("panRaport.SzablonyOdczyt: issue #8"); }
        public void RaportRefresh() { throw new NotImplementedException("panRaport.RaportRefresh: issue #8"); }
    }

    // issue #8 (G)
    public static class FunRapSys
    {
        public class Kolumna { }
        public static void RaportNaglowek(string par_szablon, int par_strona, PrintPageEventArgs e, XGraphics gfx) { throw new NotImplementedException("FunRapSys.RaportNaglowek: issue #8"); }
        public static void RaportStopka(string par_szablon, int par_strona, PrintPageEventArgs e, XGraphics gfx) { throw new NotImplementedException("FunRapSys.RaportStopka: issue #8"); }
        public static void RaportReset(PrintPageEventArgs e) { throw new NotImplementedException("FunRapSys.RaportReset: issue #8"); }
        public static string ParametrOdczyt(string par_nazwa, DataGridView par_grid) { throw new NotImplementedException("FunRapSys.ParametrOdczyt: issue #8"); }
        public static bool DrukujText(string par_styl, int par_x, int par_szer, int par_h, string par_tekst, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.DrukujText: issue #8"); }
        public static bool DrukujOdstep(string par_styl, PrintPageEventArgs e, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.DrukujOdstep: issue #8"); }
        public static void TabKolAdd(List<Kolumna> par_kolumny, string par_naglowek, string par_szerokosc, string par_pole, string par_format) { throw new NotImplementedException("FunRapSys.TabKolAdd: issue #8"); }
        public static void TabKolWart(List<Kolumna> par_kolumny, int par_nr, string par_wartosc) { throw new NotImplementedException("FunRapSys.TabKolWart: issue #8"); }
        public static bool DrukujTabele(int par_x, int par_szer, int par_h, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, OleDbDataReader par_rd, int par_liczba, ref int par_lp) { throw new NotImplementedException("FunRapSys.DrukujTabele: issue #8"); }
        public static bool TabNaglowek(string par_styl, int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.TabNaglowek: issue #8"); }
        public static bool TabWiersz(int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.TabWiersz: issue #8"); }
        public static bool Wiersz(bool par_naglowek, string par_styl, int par_x, int par_szer, int par_h, bool par_b, List<Kolumna> par_kolumny, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.Wiersz: issue #8"); }
        public static bool DrukujPodpis(int par_x, int par_szer, List<string> par_wydrukowal, List<string> par_podpisy, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp) { throw new NotImplementedException("FunRapSys.DrukujPodpis: issue #8"); }
    }
}
