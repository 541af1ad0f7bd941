/*
 * Tests the small dictionaries, the user properties and rights dialog, and the document-type
 * dialog by driving their handlers and then reading the rows back with Sql.Wiersz or the ParSys
 * fields. Modal windows go through Modalne: each form is recorded, the first exception thrown in a
 * handler is kept, and the form is closed. Uruchom clears that state, runs the test, disposes the
 * recorded forms and then rethrows any kept exception. The static modalne and bladModalny are
 * shared by all tests, so they are reset on every run.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // One row of a query, fields joined with "|" (dates as yyyy-MM-dd HH:mm).
    public static class Sql
    {
        /// <summary>
        /// Only the first row is read. With no rows the result is an empty string. DBNull prints as
        /// empty, so a null login followed by kontakty_edycja 3 reads "|3". Booleans print as True
        /// or False, and dates use a fixed pattern so results do not depend on culture.
        /// </summary>
        public static string Wiersz(string sql)
        {
            DbDataReader r = FunBaza.ExecuteReader(sql);
            string wynik = "";
            if (r.Read())
                for (int i = 0; i < r.FieldCount; i++)
                    wynik += (i > 0 ? "|" : "") + (r[i] is DateTime ? ((DateTime)r[i]).ToString("yyyy-MM-dd HH:mm") : r[i].ToString());
            // The reader is closed before returning and any further rows are never read.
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
            // The grid gets focus first, then the current cell moves, then editing starts with the
            // text selected. The edit stays open, so the value is committed by the form's next
            // action: a save, a close or a move to another cell.
            g.Focus();
            g.CurrentCell = g[kolumna, wiersz];
            g.BeginEdit(true);
            g.EditingControl.Text = tekst;
        }

        /// <summary>
        /// The side panel's controls are matched by Tag. A dictionary carries its table name, for
        /// example "db_users". The method returns null when nothing matches.
        /// </summary>
        public static Control Panelu(mdiMenu menu, string tag)
        {
            foreach (Control c in Ui.Pole<Panel>(menu, "panZasobnik").Controls)
                if ((string)c.Tag == tag) return c;
            return null;
        }

        // Modal windows: a failure in the handler closes the window and fails the test afterwards;
        // the windows that the program leaves undisposed are disposed (Mono's finalizer fails on them).
        static readonly System.Collections.Generic.List<Form> modalne = new System.Collections.Generic.List<Form>();
        /// <summary>
        /// Holds only the first failure from a modal handler. Later failures in the same run are
        /// dropped by the ?? operator.
        /// </summary>
        static Exception bladModalny;
        static Dialogi Modalne(Action<Form> obsluga, params DialogResult[] odpowiedzi)
        {
            return new Dialogi(f =>
            {
                modalne.Add(f);
                try { obsluga(f); }
                catch (Exception ex) { bladModalny = bladModalny ?? ex; f.Close(); }
            }, odpowiedzi);
        }

        static void Uruchom(Action akcja)
        {
            // The field is static, so it is cleared here to keep a failure from an earlier test
            // out of this one.
            bladModalny = null;
            Ui.Run(() =>
            {
                try { akcja(); }
                finally { modalne.ForEach(f => f.Dispose()); modalne.Clear(); }
                // This line runs only when the body finished without an exception, and it wraps
                // the kept modal error as the inner exception.
                if (bladModalny != null) throw new Exception("okno modalne", bladModalny);
            });
        }

        /// <summary>
        /// Searches depth first: a node is checked before its children and the first match wins.
        /// Returns null when no node has the tag.
        /// </summary>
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
            // A right click makes the node the tree menu's target. The context menu it opens is
            // closed, and then the Właściwości item's handler runs for that node.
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
                // All ten dictionaries run under one Dialogi, and the empty-text check at the end
                // asserts that none of them showed a message.
                using (Dialogi d = new Dialogi())
                {
                    Baza.Nowa();
                    mdiMenu menu = Baza.OknoGlowne(true);
                    // Each row gives the menu-handler suffix, the table, the expected window title
                    // and the columns read back.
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
                        // ORDER BY 1 DESC puts the highest id first, and Sql.Wiersz reads just
                        // that row.
                        string ostatni = "SELECT " + kolumny + " FROM " + tablica + " ORDER BY 1 DESC";
                        Ui.Wywolaj(menu, "menuSlowniki" + slowniki[i, 0] + "_Click", null, EventArgs.Empty);
                        sloSloMaly s = (sloSloMaly)Panelu(menu, tablica);
                        Assert.Equal(slowniki[i, 2], s.Text);
                        DataGridView g = Ui.Pole<DataGridView>(s, "gridSlo");
                        // The row count before the change is the base for the expected id and
                        // counts.
                        int wiersze = g.Rows.Count;
                        Ui.Wywolaj(s, "toolSloNowy_Click", null, EventArgs.Empty);
                        // The new row is written at index 0, and a third column (symbol or order)
                        // gets "7" when the grid has one.
                        Wpisz(g, 0, 1, "Zestaw A");
                        if (g.Columns.Count > 2) Wpisz(g, 0, 2, "7");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        // The new id is expected to be the old row count plus one. An empty group
                        // table gives "1|Zestaw A". db_users, which starts with the admin, gives
                        // "2|Zestaw A|7".
                        string nowy = (wiersze + 1) + "|Zestaw A" + (g.Columns.Count > 2 ? "|7" : "");
                        // Extra columns are filled from defaults: a status gets user_id 1
                        // ("1|Zestaw A|7|1") and a user gets kontakty_edycja 3 and an empty login
                        // ("2|Zestaw A|7|3|").
                        Assert.Equal(nowy + (tablica == "slo_dokumenty_statusy" ? "|1" : tablica == "db_users" ? "|3|" : ""), Sql.Wiersz(ostatni));
                        // The second row is added through the context menu instead of the toolbar,
                        // and the grid count checks it was saved as well.
                        Ui.Wywolaj(s, "sloMalyMenuNowy_Click", null, EventArgs.Empty);
                        Wpisz(g, 0, 1, "Zestaw B");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        Assert.Equal(wiersze + 2, g.Rows.Count);
                        foreach (DataGridViewRow r in g.Rows)
                            if ((string)r.Cells[1].Value == "Zestaw A") Wpisz(g, r.Index, 1, "Zestaw C");
                        Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                        g.ClearSelection();
                        // Only the "Zestaw B" row is selected as a whole row, so the delete
                        // removes just that record.
                        foreach (DataGridViewRow r in g.Rows) r.Selected = (string)r.Cells[1].Value == "Zestaw B";
                        Ui.Wywolaj(s, "toolSloUsun_Click", null, EventArgs.Empty);
                        Assert.Equal(wiersze + 1, g.Rows.Count);
                        Assert.Equal((wiersze + 1).ToString(), Sql.Wiersz("SELECT count(*) FROM " + tablica));
                        // StartsWith is used because the extra default columns follow the name.
                        Assert.StartsWith(nowy.Replace("Zestaw A", "Zestaw C"), Sql.Wiersz(ostatni));
                        // This rename is left unsaved on purpose: closing the dictionary must
                        // write it, and the row then reads "Zestaw D".
                        foreach (DataGridViewRow r in g.Rows)
                            if ((string)r.Cells[1].Value == "Zestaw C") Wpisz(g, r.Index, 1, "Zestaw D");
                        Ui.Wywolaj(s, "toolSloZamknij_Click", null, EventArgs.Empty);
                        Assert.StartsWith((wiersze + 1) + "|Zestaw D", Sql.Wiersz(ostatni));
                    }
                    Assert.Equal("", d.Wszystkie);
                }
            });
        }

        // G4-G10: user properties from the admin tree; login, password, flags, group and every
        // rights tab are written, read back by the dialog and by ParSys.Odczyt at login.
        [Fact]
        public void WlasciwosciUzytkownikaIPrawa()
        {
            Uruchom(() =>
            {
                string baza = Baza.Nowa();
                FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, nazwa, symbol) VALUES (1, 'Sekretariat', 'SEK')");
                FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa) VALUES (1, 'Przychodzące')");
                FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa) VALUES (2, 'Wychodzące')");
                FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa) VALUES (3, 'Wewnętrzne')");
                // The returned user id builds the tree tag "rux" + id and the WHERE clauses below.
                int ala = Baza.Uzytkownik("ala", "ALA");
                Baza.Uzytkownik("ola", "OLA");
                Baza.Uzytkownik("ela", "ELA");
                mdiMenu menu = Baza.OknoGlowne(true);
                // Checks and selects the first list item and then runs the given menu handler,
                // which applies that option to the item.
                Action<Form, string, string> zaznacz = (f, lista, menuPozycja) =>
                {
                    ListView l = Ui.Pole<ListView>(f, lista);
                    l.Items[0].Checked = true;
                    l.Items[0].Selected = true;
                    Ui.Wywolaj(f, menuPozycja, null, EventArgs.Empty);
                };
                // Setting Checked raises no MouseUp, so the box's handler is called directly with
                // null arguments. It is named after the box unless obsluga names another.
                Action<Form, string, string> wszystkie = (f, pole, obsluga) =>
                {
                    Ui.Pole<CheckBox>(f, pole).Checked = true;
                    Ui.Wywolaj(f, obsluga ?? pole + "_MouseUp", null, null);
                };
                using (Dialogi d = Modalne(f =>
                {
                    Assert.Equal("Użytkownik ala", Ui.Pole<TextBox>(f, "txtnazwa").Text);
                    Ui.Pole<TextBox>(f, "txtnazwa").Text = "Alicja";
                    Ui.Pole<TextBox>(f, "txtlogin").Text = "alicja";
                    Ui.Pole<TextBox>(f, "txthaslo").Text = "tajne";
                    Ui.Pole<TextBox>(f, "txthaslo2").Text = "tajne";
                    Ui.Pole<CheckBox>(f, "cbadmin").Checked = true;
                    Ui.Pole<CheckBox>(f, "cbwirtualny").Checked = true;
                    // Index 1 is stored as grupa_id 1 and read back as "Sekretariat".
                    Ui.Pole<ComboBox>(f, "cmbkomorka").SelectedIndex = 1;
                    Ui.Pole<NumericUpDown>(f, "numKontaktEdycja").Value = 99;
                    // the list menus with nothing selected do nothing
                    foreach (string m in new[] { "ToolStripMenuItemEdycja_Click", "ToolStripMenuItemBrak_Click", "menuWprowWlasne_Click", "menuWprowObce_Click",
                        "StripMenuItemRownoprawny_Click", "StripMenuItemNadrzedny_Click", "StripMenuItemUzytBrak_Click", "menuKontaktRownoprawny_Click",
                        "menuKontaktNadrzedny_Click", "menuKontaktBrak_Click", "contextMenuDoAkceptacja_Click", "contextMenuDoBezAkcept_Click", "contextMenuDoBrak_Click" })
                        Ui.Wywolaj(f, m, null, EventArgs.Empty);
                    // "foreign only" for all, then "all documents" for one register clears it
                    wszystkie(f, "cbWprowObce", null);
                    // Choosing "all documents" for one register clears the "foreign only" box set
                    // for all registers.
                    zaznacz(f, "lstWprowadzanie", "ToolStripMenuItemEdycja_Click");
                    Assert.False(Ui.Pole<CheckBox>(f, "cbWprowObce").Checked);
                    zaznacz(f, "lstWprowadzanie", "menuWprowWlasne_Click");
                    wszystkie(f, "cbOdWszyscy", null);
                    zaznacz(f, "lstDo", "contextMenuDoBezAkcept_Click");
                    wszystkie(f, "cbRejWszystkie", null);
                    zaznacz(f, "lstUzytkownicy", "StripMenuItemNadrzedny_Click");
                    wszystkie(f, "cbKntWszyscy", null);
                    Ui.Pole<CheckBox>(f, "cbKntNadrzedny").Checked = true;
                    Ui.Wywolaj(f, "cbKntNadrzedny_MouseUp", null, null);
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                }))
                {
                    // Opens the dialog for ala. The handler above fills it and saves, and no
                    // message may appear.
                    Wlasciwosci(menu, "rux" + ala);
                    Assert.Equal("", d.Wszystkie);
                }
                Assert.Equal("Alicja", Wezel(Ui.Pole<TreeView>(menu, "treeMenu").Nodes, "rux" + ala).Text);
                // Columns read in order login, nazwa, symbol, grupa_id, admin, blokada, wirtualny,
                // kontakty_edycja. The symbol stays ALA and blokada stays False.
                Assert.Equal("alicja|Alicja|ALA|1|True|False|True|99", Sql.Wiersz("SELECT login, nazwa, symbol, grupa_id, admin, blokada, wirtualny, kontakty_edycja FROM db_users WHERE user_id = " + ala));
                // The stored password must differ from the typed text "tajne".
                Assert.NotEqual("tajne", Sql.Wiersz("SELECT haslo FROM db_users WHERE user_id = " + ala));
                using (Dialogi d = new Dialogi())
                {
                    // Logging in with the new login and password must show no message.
                    Baza.Zaloguj(baza, "alicja", "tajne");
                    Assert.Equal("", d.Wszystkie);
                }
                Assert.Equal(ala + "|Alicja|True|99|SEK", ParSys.UserID + "|" + ParSys.UserNazwa + "|" + ParSys.UserAdmin + "|" + ParSys.UserKontaktyEdycja + "|" + ParSys.UserKomSymbol);
                // The expected string shows what each menu option adds to register or user 1.
                // "Własne" gives "1u", "Nadrzędny" gives "1n" and "Bez akceptacji" gives "1b".
                // Plain edit rights give "1". The "all" boxes give "wszystkie", and the superior
                // contacts box gives "nadrzędny".
                Assert.Equal("wszystkie|1|1u|1|1n|wszystkie|nadrzędny|wszystkie|1|1b",
                    string.Join("|", ParSys.UserDosRejestry, ParSys.UserWproRejestry, ParSys.UserWlasDokRejestry, ParSys.UserDosUser, ParSys.UserDosNadrzedny,
                        ParSys.UserDosKontakty, ParSys.UserDosKontaktyNadrzedny, ParSys.UserOdUser, ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji));

                // read back by the dialog; blocking the login makes ParSys.Odczyt refuse it
                using (Dialogi d = Modalne(f =>
                {
                    // The dialog shows the password as it was saved, and the group combo shows the
                    // group's name.
                    Assert.Equal("alicja|tajne|Sekretariat", Ui.Pole<TextBox>(f, "txtlogin").Text + "|" + Ui.Pole<TextBox>(f, "txthaslo").Text + "|" + Ui.Pole<ComboBox>(f, "cmbkomorka").Text);
                    Assert.True(Ui.Pole<CheckBox>(f, "cbRejWszystkie").Checked && Ui.Pole<CheckBox>(f, "cbOdWszyscy").Checked && Ui.Pole<CheckBox>(f, "cbKntWszyscy").Checked && Ui.Pole<CheckBox>(f, "cbKntNadrzedny").Checked);
                    Assert.Equal("Tylko własne", Ui.Pole<ListView>(f, "lstWprowadzanie").Items[0].SubItems[1].Text);
                    Assert.Equal("Nadrzędny", Ui.Pole<ListView>(f, "lstUzytkownicy").Items[0].SubItems[1].Text);
                    Assert.Equal("Bez akceptacji", Ui.Pole<ListView>(f, "lstDo").Items[0].SubItems[1].Text);
                    Assert.True(Ui.Pole<ListView>(f, "lstKontakty").Items[1].Checked);
                    // The box cbWprowWszystkie has its handler under another name,
                    // cbDosRejestry_MouseUp, so the override is passed.
                    wszystkie(f, "cbWprowWszystkie", "cbDosRejestry_MouseUp");
                    wszystkie(f, "cbUzytWszyscy", null);
                    wszystkie(f, "cbDoWszyscy", null);
                    Ui.Pole<CheckBox>(f, "cbblokada").Checked = true;
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                }))
                {
                    Wlasciwosci(menu, "rux" + ala);
                }
                // Odczyt refuses the login once blokada is saved.
                Assert.False(ParSys.Odczyt("alicja"));
                // "all" keeps the marks set for single registers and users
                Assert.Equal("wszystkie|1u|wszystkie|1n|wszystkie|1b", string.Join("|", ParSys.UserWproRejestry, ParSys.UserWlasDokRejestry,
                    ParSys.UserDosUser, ParSys.UserDosNadrzedny, ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji));
            });
        }

        // F13, G4: a user added in the users dictionary (modal) has no login; its "Właściwości"
        // opens that user and refuses an empty or taken login, a taken symbol, differing passwords.
        [Fact]
        public void UzytkownikZeSlownikaIOdmowyWlasciwosci()
        {
            Uruchom(() =>
            {
                Baza.Nowa();
                // User 3 is inserted directly, so a new row in the users dictionary gets a
                // placeholder number that collides with an existing user.
                FunBaza.ExecuteNonQuery("INSERT INTO db_users (user_id, login, haslo, nazwa, symbol) VALUES (3, 'zenon', '', 'Zenon', 'ZK')");
                mdiMenu menu = Baza.OknoGlowne(true);
                // Turned off so the users dictionary opens as a modal window. The sloSloMaly
                // branch below handles that window.
                ParProg.ZasobnikMaleSlo = false;
                // Captured inside the modal handler, because the grid is gone once the window
                // closes.
                string nazwaRefresh = null;
                using (Dialogi d = Modalne(f =>
                {
                    // The same handler serves the dictionary window and the properties dialog
                    // opened from it. The properties part runs on the second form.
                    if (f is sloSloMaly)
                    {
                        DataGridView g = Ui.Pole<DataGridView>(f, "gridSlo");
                        // a new row deleted before it is saved (its placeholder number 3 is Zenon's)
                        Ui.Wywolaj(f, "toolSloNowy_Click", null, EventArgs.Empty);
                        g.ClearSelection();
                        g.Rows[0].Selected = true;
                        Ui.Wywolaj(f, "toolSloUsun_Click", null, EventArgs.Empty);
                        // After deleting the unsaved row the grid holds two rows again, the admin
                        // and Zenon, and Zenon's login is still in place.
                        Assert.Equal("2|zenon", g.Rows.Count + "|" + Sql.Wiersz("SELECT login FROM db_users WHERE user_id = 3"));
                        Ui.Wywolaj(f, "toolSloNowy_Click", null, EventArgs.Empty);
                        Wpisz(g, 0, 1, "Ewa Nowak");
                        Wpisz(g, 0, 2, "EN");
                        Ui.Wywolaj(f, "toolSloZapisz_Click", null, EventArgs.Empty);
                        // The new user has a null login, which prints as empty, and
                        // kontakty_edycja 3.
                        Assert.Equal("|3", Sql.Wiersz("SELECT login, kontakty_edycja FROM db_users WHERE symbol = 'EN'"));
                        Wpisz(g, 2, 1, "Zenon Kot"); // saved (and the grid refreshed) by "Właściwości"
                        g.CurrentCell = g[1, 1]; // Ewa Nowak, after Administrator
                        Ui.Wywolaj(f, "sloMalyMenuWlas_Click", null, EventArgs.Empty);
                        // Read after the properties dialog closed, so it shows the name that
                        // dialog saved into the refreshed grid.
                        nazwaRefresh = (string)g.Rows[1].Cells[1].Value;
                        f.Close();
                        return;
                    }
                    Assert.Equal("Ewa Nowak", Ui.Pole<TextBox>(f, "txtnazwa").Text);
                    Button ok = Ui.Pole<Button>(f, "butZapisz");
                    // Four refusals follow in order: an empty login, the taken login admin, the
                    // taken symbol ADM, and differing passwords. Each produces one message,
                    // matched by index below.
                    ok.PerformClick();
                    Ui.Pole<TextBox>(f, "txtlogin").Text = "admin";
                    ok.PerformClick();
                    Ui.Pole<TextBox>(f, "txtlogin").Text = "ewa";
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "ADM";
                    ok.PerformClick();
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "EN";
                    Ui.Pole<TextBox>(f, "txthaslo").Text = "a";
                    ok.PerformClick();
                    // The dialog stays open after the refusals and nothing has been saved.
                    Assert.True(f.Visible);
                    Assert.Equal("", Sql.Wiersz("SELECT login FROM db_users WHERE symbol = 'EN'")); // nothing saved
                    Ui.Pole<TextBox>(f, "txthaslo2").Text = "a";
                    Ui.Pole<TextBox>(f, "txtnazwa").Text = "Ewa Nowak-Kot";
                    ok.PerformClick();
                }))
                {
                    Ui.Wywolaj(menu, "menuSlownikiUzytkownicy_Click", null, EventArgs.Empty);
                    Assert.Contains("Błędny login użytkownika", d.Teksty[0]);
                    Assert.Contains("o loginie: admin istnieje", d.Teksty[1]);
                    Assert.Contains("o symbolu: ADM istnieje", d.Teksty[2]);
                    Assert.Contains("Wprowadź dwukrotnie takie samo hasło", d.Teksty[3]);
                    Assert.Equal(4, d.Teksty.Count);
                }
                Assert.Equal("Ewa Nowak-Kot", nazwaRefresh);
                // The login ewa is saved for the new user, and Zenon's unsaved rename in the grid
                // is written as well.
                Assert.Equal("ewa|Zenon Kot", Sql.Wiersz("SELECT login, (SELECT nazwa FROM db_users WHERE user_id = 3) FROM db_users WHERE symbol = 'EN'"));
            });
        }

        // F20, F22-F24: document-type properties from the admin tree: symbol required; name, symbol,
        // group, features and routing written (the tables replaced), read back, reordered, deleted.
        [Fact]
        public void WlasciwosciDokumentuCechyObieg()
        {
            Uruchom(() =>
            {
                Baza.Nowa();
                FunBaza.ExecuteNonQuery("INSERT INTO db_users_grupy (grupa_id, nazwa, symbol) VALUES (1, 'Sekretariat', 'SEK')");
                FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (1, 'Pisma')");
                FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (1, 'Faktura', 'FV')");
                FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) VALUES (1, 1, 'Wzór', 'wzor.txt')");
                FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) VALUES (1, 2, 'Druk', 'druk.odt')");
                mdiMenu menu = Baza.OknoGlowne(true);
                // Unlike Wpisz, this ends the edit. An int picks a combo item by index and any
                // other value is typed as text.
                Action<DataGridView, int, int, object> wpisz = (g, w, k, v) =>
                {
                    g.Focus();
                    g.CurrentCell = g[k, w];
                    g.BeginEdit(true);
                    if (v is int) ((ComboBox)g.EditingControl).SelectedIndex = (int)v; else g.EditingControl.Text = (string)v;
                    g.EndEdit();
                };
                using (Dialogi d = Modalne(f =>
                {
                    DataGridView par = Ui.Pole<DataGridView>(f, "gridPar"), obieg = Ui.Pole<DataGridView>(f, "gridObieg");
                    Assert.Equal("Faktura|FV", Ui.Pole<TextBox>(f, "txtnazwa").Text + "|" + Ui.Pole<TextBox>(f, "txtsymbol").Text);
                    // Row -1 is the header of the file column, and clicking it must not open a
                    // file chooser.
                    Ui.Wywolaj(f, "gridZal_CellClick", null, new DataGridViewCellEventArgs(3, -1)); // the file column's header: no file dialog
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "";
                    // The empty symbol is refused. This is the one message the using block
                    // asserts.
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                    Ui.Pole<TextBox>(f, "txtnazwa").Text = "Faktura VAT";
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "FVAT";
                    // Index 1 is stored as grupa_id 1 ("Pisma").
                    Ui.Pole<ComboBox>(f, "cmbgrupa").SelectedIndex = 1;
                    Ui.Pole<TabControl>(f, "tabDokument").SelectedIndex = 1;
                    wpisz(par, 0, 1, "Kwota");
                    // Type index 2 is stored as "Liczba" and index 5 as "Tekst[50]", as the
                    // feature rows read back show.
                    wpisz(par, 0, 2, 2);
                    // The checkbox cell is set directly, and the first feature is read back as
                    // required (True).
                    par.Rows[0].Cells[4].Value = true;
                    wpisz(par, 1, 1, "Termin");
                    wpisz(par, 1, 2, 5);
                    Ui.Pole<TabControl>(f, "tabDokument").SelectedIndex = 2;
                    // Routing row 0 takes user 1 from the combo. Row 1 gets a group, a disposition
                    // and the command "Zarejestruj", read back as "bezwzględna" with grupa_id 1.
                    wpisz(obieg, 0, 3, 1);
                    wpisz(obieg, 1, 3, 2);
                    wpisz(obieg, 1, 2, 1);
                    wpisz(obieg, 1, 4, "Zarejestruj");
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                }))
                {
                    Wlasciwosci(menu, "rsx1");
                    Assert.Equal(1, d.Teksty.Count);
                    Assert.Contains("Wprowadź symbol dokumentu", d.Teksty[0]);
                }
                Assert.Equal("Faktura VAT", Wezel(Ui.Pole<TreeView>(menu, "treeMenu").Nodes, "rsx1").Text);
                Assert.Equal("Faktura VAT|FVAT|1", Sql.Wiersz("SELECT nazwa, symbol, grupa_id FROM slo_dokumenty"));
                // The attachments were not edited, so both file rows remain and the second keeps
                // lp 2.
                Assert.Equal("2|Druk|druk.odt|2", Sql.Wiersz("SELECT lp, nazwa, plik, (SELECT count(*) FROM slo_dokumenty_pliki) FROM slo_dokumenty_pliki WHERE lp = 2"));
                Assert.Equal("1|Kwota|Liczba|True", Sql.Wiersz("SELECT lp, nazwa, typ, wymagany FROM slo_dokumenty_cechy WHERE lp = 1"));
                Assert.Equal("2|Termin|Tekst[50]|False", Sql.Wiersz("SELECT lp, nazwa, typ, wymagany FROM slo_dokumenty_cechy WHERE lp = 2"));
                Assert.Equal("0|sugerowana|1|0|", Sql.Wiersz("SELECT lp, dyspozycja, user_id, user_grupa_id, polecenie FROM slo_dokumenty_obieg WHERE lp = 0"));
                Assert.Equal("1|bezwzględna|0|1|Zarejestruj", Sql.Wiersz("SELECT lp, dyspozycja, user_id, user_grupa_id, polecenie FROM slo_dokumenty_obieg WHERE lp = 1"));

                // read back; "Termin" moved up, the registration step moved up, down and deleted
                using (Dialogi d = Modalne(f =>
                {
                    DataGridView par = Ui.Pole<DataGridView>(f, "gridPar"), obieg = Ui.Pole<DataGridView>(f, "gridObieg");
                    Assert.Equal("Pisma", Ui.Pole<ComboBox>(f, "cmbgrupa").Text);
                    Assert.Equal("2|Termin|Tekst[50]", par.Rows[1].Cells[0].Value + "|" + par.Rows[1].Cells[1].Value + "|" + par.Rows[1].Cells[2].Value);
                    Assert.Equal("Rejestracja|Sekretariat -> ...|Zarejestruj", obieg.Rows[1].Cells[1].Value + "|" + obieg.Rows[1].Cells[3].Value + "|" + obieg.Rows[1].Cells[4].Value);
                    TabControl tab = Ui.Pole<TabControl>(f, "tabDokument");
                    tab.SelectedIndex = 1;
                    par.ClearSelection();
                    par.Rows[1].Selected = true;
                    // Moving "Termin" up makes it feature 1, which is read back as lp 1 after
                    // saving.
                    Ui.Pole<Button>(f, "butGora").PerformClick();
                    par.Focus();
                    par.CurrentCell = par[1, 2]; // a click into the entry row, left empty
                    par.BeginEdit(true);
                    // The tab changes while the empty entry row is still being edited, and that
                    // row must not be saved as a feature.
                    tab.SelectedIndex = 2;
                    obieg.ClearSelection();
                    obieg.Rows[1].Selected = true;
                    // The registration step moves up to row 0, then back down to row 1, and is
                    // then deleted. Only the first step remains.
                    Ui.Pole<Button>(f, "butGora").PerformClick();
                    obieg.ClearSelection();
                    obieg.Rows[0].Selected = true;
                    Ui.Pole<Button>(f, "butDol").PerformClick();
                    obieg.ClearSelection();
                    obieg.Rows[1].Selected = true;
                    Ui.Pole<Button>(f, "butUsun").PerformClick();
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                }))
                {
                    Wlasciwosci(menu, "rsx1");
                    Assert.Equal("", d.Wszystkie);
                }
                Assert.Equal("1|Termin|2", Sql.Wiersz("SELECT lp, nazwa, (SELECT count(*) FROM slo_dokumenty_cechy) FROM slo_dokumenty_cechy WHERE lp = 1"));
                // One routing row is left, lp 0 "sugerowana" for user 1, so the routing table was
                // replaced as a whole.
                Assert.Equal("0|sugerowana|1|1", Sql.Wiersz("SELECT lp, dyspozycja, user_id, (SELECT count(*) FROM slo_dokumenty_obieg) FROM slo_dokumenty_obieg"));
            });
        }
    }
}
