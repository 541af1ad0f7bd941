using System;
using System.Data.Common;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // One row of a query, fields joined with "|" (dates as yyyy-MM-dd HH:mm).
    public static class Sql
    {
        public static string Wiersz(string sql)
        {
            DbDataReader r = FunBaza.ExecuteReader(sql);
            string wynik = "";
            if (r.Read())
                for (int i = 0; i < r.FieldCount; i++)
                    wynik += (i > 0 ? "|" : "") + (r[i] is DateTime ? ((DateTime)r[i]).ToString("yyyy-MM-dd HH:mm") : r[i].ToString());
            r.Close();
            return wynik;
        }
    }

    // Słowniki: the small dictionaries (sloSloMaly), user properties and rights (dlgWlasUser),
    // document types (dlgWlasDok), opened from the menus, the side panel and the admin tree.
    public class SlownikiTests
    {
        // typing into a grid cell as a user does (the grid edits on entering a cell)
        public static void Wpisz(DataGridView g, int wiersz, int kolumna, string tekst)
        {
            g.Focus();
            g.CurrentCell = g[kolumna, wiersz];
            g.BeginEdit(true);
            g.EditingControl.Text = tekst;
        }

        public static Control Panelu(mdiMenu menu, string tag)
        {
            foreach (Control c in Ui.Pole<Panel>(menu, "panZasobnik").Controls)
                if ((string)c.Tag == tag) return c;
            return null;
        }

        static TreeNode Wezel(TreeNodeCollection wezly, string tag)
        {
            foreach (TreeNode n in wezly)
            {
                if ((string)n.Tag == tag) return n;
                TreeNode w = Wezel(n.Nodes, tag);
                if (w != null) return w;
            }
            return null;
        }

        // the admin tree's "Właściwości" on the node with the given tag
        static void Wlasciwosci(mdiMenu menu, string tag)
        {
            TreeNode n = Wezel(Ui.Pole<TreeView>(menu, "treeMenu").Nodes, tag);
            Ui.Wywolaj(menu, "treeMenu_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(n, MouseButtons.Right, 1, 0, 0));
            Ui.Pole<ContextMenuStrip>(menu, "menuTree").Close();
            Ui.Wywolaj(menu, "MenuTreeItemWlas_Click", null, EventArgs.Empty);
        }

        // F1-F5, F11-F16: each Słowniki menu opens its dictionary in the side panel; a new row and
        // an edited row are written, a whole-row delete removes one, closing saves pending edits.
        [Fact]
        public void SlownikiNowyPoprawUsun()
        {
            Ui.Run(() =>
            {
                using (Dialogi d = new Dialogi())
                {
                    Baza.Nowa();
                    mdiMenu menu = Baza.OknoGlowne(true);
                    string[,] slowniki = {
                        { "GrupyKontrahentow", "slo_kontrahenci_grupy", "Grupy kontrahentów", "grupa_id, nazwa" },
                        { "GrupyPrzedstawicieli", "slo_przedstawiciele_grupy", "Grupy przedstawicieli kontrahentów", "grupa_id, nazwa" },
                        { "GrupyKontaktów", "slo_kontakty_grupy", "Rodzaje kontaktów", "grupa_id, nazwa" },
                        { "StatusyDokum", "slo_dokumenty_statusy", "Statusy dokumentów", "stat_id, nazwa, kolejnosc, user_id" },
                        { "Komorki", "db_users_grupy", "Komórki organizacyjne", "grupa_id, nazwa, symbol" },
                        { "Uzytkownicy", "db_users", "Użytkownicy", "user_id, nazwa, symbol, kontakty_edycja, login" },
                        { "GrupyRejestrow", "kan_rejestry_grupy", "Grupy rejestrów", "grupa_id, nazwa" },
                        { "Rejestry", "kan_rejestry", "Rejestry dokumentów", "rej_id, nazwa" },
                        { "Dokumenty", "slo_dokumenty", "Nazwy dokumentów", "dok_id, nazwa, symbol" },
                        { "GrupyDokumentow", "slo_dokumenty_grupy", "Grupy dokumentów", "grupa_id, nazwa" } };
                    for (int i = 0; i < slowniki.GetLength(0); i++)
                    {
                        string tablica = slowniki[i, 1], kolumny = slowniki[i, 3];
                        string ostatni = "SELECT " + kolumny + " FROM " + tablica + " ORDER BY 1 DESC";
                        Ui.Wywolaj(menu, "menuSlowniki" + slowniki[i, 0] + "_Click", null, EventArgs.Empty);
                        sloSloMaly s = (sloSloMaly)Panelu(menu, tablica);
                        Assert.Equal(slowniki[i, 2], s.Text);
                        DataGridView g = Ui.Pole<DataGridView>(s, "gridSlo");
                        int wiersze = g.Rows.Count;
                        Ui.Wywolaj(s, "toolSloNowy_Click", null, EventArgs.Empty);
                        Wpisz(g, 0, 1, "Zestaw A");
                        if (g.Columns.Count > 2) Wpisz(g, 0, 2, "7");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        string nowy = (wiersze + 1) + "|Zestaw A" + (g.Columns.Count > 2 ? "|7" : "");
                        Assert.Equal(nowy + (tablica == "slo_dokumenty_statusy" ? "|1" : tablica == "db_users" ? "|3|" : ""), Sql.Wiersz(ostatni));
                        Ui.Wywolaj(s, "sloMalyMenuNowy_Click", null, EventArgs.Empty);
                        Wpisz(g, 0, 1, "Zestaw B");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        Assert.Equal(wiersze + 2, g.Rows.Count);
                        foreach (DataGridViewRow r in g.Rows)
                            if ((string)r.Cells[1].Value == "Zestaw A") Wpisz(g, r.Index, 1, "Zestaw C");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        g.ClearSelection();
                        foreach (DataGridViewRow r in g.Rows) r.Selected = (string)r.Cells[1].Value == "Zestaw B";
                        Ui.Wywolaj(s, "toolSloUsun_Click", null, EventArgs.Empty);
                        Assert.Equal(wiersze + 1, g.Rows.Count);
                        Assert.Equal((wiersze + 1).ToString(), Sql.Wiersz("SELECT count(*) FROM " + tablica));
                        Assert.StartsWith(nowy.Replace("Zestaw A", "Zestaw C"), Sql.Wiersz(ostatni));
                        foreach (DataGridViewRow r in g.Rows)
                            if ((string)r.Cells[1].Value == "Zestaw C") Wpisz(g, r.Index, 1, "Zestaw D");
                        Ui.Wywolaj(s, "toolSloZamknij_Click", null, EventArgs.Empty);
                        Assert.StartsWith((wiersze + 1) + "|Zestaw D", Sql.Wiersz(ostatni));
                    }
                    Assert.Equal("", d.Wszystkie);
                }
            });
        }
    }
}
