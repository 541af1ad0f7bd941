/*
 * Shared fixtures and integration tests for the document window karKADOK. Rejestr builds a fresh
 * database with one register and one document type and logs in as admin. Okno finds a tree node by
 * its Tag in the main window and selects it, so the document window reloads as a user's click
 * would reload it. Nowy, Zaznacz, Grid and Kolumna drive the card and read the list. OtwartePliki
 * and Zajeta probe at a lower level: the first counts open database file descriptors to expose
 * leaked connections, and the second holds a competing write lock to force save failures. The
 * tests cover filtering and sorting, numbering, editing and deleting, entering others' documents,
 * type features, attachments and views, and linked contacts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class KadokTests
    {
        // register 1 "Pisma" (symbol PIS, number "Numer/Rejestr/Rok[4]" zeroed every year) with the document type
        // 1 "Pismo" (PIS); the admin may see and enter documents in it
        internal static string Rejestr()
        {
            string baza = Baza.Nowa();
            // The numbering template, the yearly zeroing, the allowed type list '1' and
            // modyfikacja 'MA' are the settings the other tests assume.
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, symbol, numer_szablon, numer_zerowanie, numer_edycja, numer_auto, dokumenty, folder, modyfikacja) VALUES (1, 'Pisma', 0, 'PIS', 'Numer/Rejestr/Rok[4]', 'R', 0, 0, '1', '', 'MA')"));
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (1, 'Pismo', 'PIS')"));
            // Three access rows give user 1 every register to see and to enter, and every user.
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry', 'wszystkie', ''), (1, 'kan_rejestry_wpr', 'wszystkie', ''), (1, 'db_users', 'wszystkie', '')"));
            // The login comes last, after the rows it depends on exist.
            Baza.Zaloguj(baza, "admin");
            return baza;
        }

        internal static IEnumerable<TreeNode> Wezly(TreeNodeCollection wezly)
        {
            // A depth-first walk that yields a node before its children, lazily through yield.
            foreach (TreeNode n in wezly)
            {
                yield return n;
                foreach (TreeNode m in Wezly(n.Nodes)) yield return m;
            }
        }

        // the document window of a tree node, opened as a user selects the node
        internal static karKADOK Okno(mdiMenu menu, string tag)
        {
            TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
            // First throws if no node has the tag, and a node whose Tag is null makes ToString
            // throw.
            TreeNode wezel = Wezly(drzewo.Nodes).First(n => n.Tag.ToString() == tag);
            // Setting SelectedNode to the node already selected raises no selection event. In that
            // case TreeNodeRefresh is called directly to get the same reload.
            if (drzewo.SelectedNode == wezel) Ui.Wywolaj(menu, "TreeNodeRefresh", wezel); else drzewo.SelectedNode = wezel;
            // Pumping messages lets the window finish loading before it is read from form_dok.
            Ui.Pompuj();
            return Ui.Pole<karKADOK>(menu, "form_dok");
        }

        // a new document entered through the card: Nowy, number, subject, Zapisz
        internal static void Nowy(karKADOK okno, string numer, string dotyczy)
        {
            // Only the number and subject are filled. Any dialog that appears goes to the
            // enclosing Dialogi scope.
            Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
            Ui.Pole<TextBox>(okno, "txtdok_numer").Text = numer;
            Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = dotyczy;
            Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
        }

        internal static DataGridView Grid(karKADOK okno) { return Ui.Pole<DataGridView>(okno, "gridKANDOK"); }

        /// <summary>
        /// readlink from libc resolves a descriptor link under /proc, which only Linux-like systems
        /// provide.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern int readlink(string sciezka, byte[] bufor, int rozmiar);

        // the database files this process holds open (a connection left open keeps them)
        internal static int OtwartePliki()
        {
            byte[] b = new byte[4096];
            // readlink returns the link target's length without a terminator, so only the first n
            // bytes are decoded. Results of zero or less are skipped, and only targets containing
            // ".sdf" count, so other open files do not affect the number.
            return System.IO.Directory.GetFiles("/proc/self/fd").Count(f => { int n = readlink(f, b, b.Length); return n > 0 && System.Text.Encoding.UTF8.GetString(b, 0, n).Contains(".sdf"); });
        }

        // another station writing to the database: it holds the write lock until disposed
        internal static IDisposable Zajeta(string baza)
        {
            // The path is the temp folder, then a folder named after baza, then baza + ".sdf".
            Mono.Data.Sqlite.SqliteConnection c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + System.IO.Path.Combine(System.IO.Path.GetTempPath(), baza, baza + ".sdf") + ";Journal Mode=Wal");
            c.Open();
            // BEGIN IMMEDIATE takes SQLite's write lock at once, so other writers fail until the
            // connection is disposed. Returning it as IDisposable lets a using block end the lock.
            new Mono.Data.Sqlite.SqliteCommand("BEGIN IMMEDIATE", c).ExecuteNonQuery();
            return c;
        }

        internal static List<string> Kolumna(karKADOK okno, string nazwa)
        {
            DataGridView g = Grid(okno);
            // FormattedValue gives the text shown in the cell, so every column compares as
            // displayed strings.
            return g.Rows.Cast<DataGridViewRow>().Select(w => w.Cells[nazwa].FormattedValue.ToString()).ToList();
        }

        // the row of the document with the given number selected, as a click selects it
        internal static void Zaznacz(karKADOK okno, string numer)
        {
            DataGridView g = Grid(okno);
            // Clearing the selection first leaves the wanted row as the only one selected.
            g.ClearSelection();
            // First throws if no row has that number.
            g.Rows.Cast<DataGridViewRow>().First(w => w.Cells["dok_numer"].Value.ToString() == numer).Selected = true;
        }

        // D1-D3: the register's list and the user's trays; filter "=" (from the left) and "~" (contains), sort by a
        // header click (again: descending), refresh with F5
        [Fact]
        public void ListaRejestruFiltrSortowanieOdswiezenie()
        {
            Ui.Run(() =>
            {
                Rejestr();
                // The second user exists so that one document can be moved to him.
                int jan = Baza.Uzytkownik("jan", "JK");
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                // The documents are entered out of dok_numer order, so sorting by entry and
                // sorting by number give different lists.
                Nowy(okno, "CD/2", "Skarga");
                Nowy(okno, "AB/1", "Wniosek o urlop");
                Nowy(okno, "EF/3", "Wniosek o premię");
                // The holder is changed directly in the table, so one row has a holder other than
                // the admin.
                Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_dokumenty SET user_id_ma = " + jan + " WHERE dok_numer = 'EF/3'"));

                // Reopening the node reloads the list with that change.
                okno = Okno(menu, "rdx1");
                // Numbers follow the template with the yearly counter first, and the newest is
                // listed first: the third entry is "3/PIS/" plus the current year.
                Assert.Equal(new[] { "3/PIS/" + DateTime.Today.Year, "2/PIS/" + DateTime.Today.Year, "1/PIS/" + DateTime.Today.Year }, Kolumna(okno, "rej_numer"));
                Assert.Equal(new[] { "EF/3", "AB/1", "CD/2" }, Kolumna(okno, "dok_numer"));
                Assert.Equal(new[] { "JK", "ADM", "ADM" }, Kolumna(okno, "u2__symbol"));
                // A document that was never dispatched has a NULL addressee, and the grid keeps it
                // as DBNull.
                Assert.Equal(DBNull.Value, Grid(okno).Rows[0].Cells["user_id_do"].Value);

                ToolStripComboBox filtr = Ui.Pole<ToolStripComboBox>(okno, "cmbfiltr");
                // The filter column is chosen by its displayed text, and "=" matches from the
                // left, so "Wniosek" finds both subjects that start with it.
                filtr.SelectedIndex = filtr.FindStringExact("Dotyczy, treść dokumentu");
                Ui.Wywolaj(okno, "zmbznakrowna_Click", null, EventArgs.Empty);
                Ui.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "Wniosek";
                Ui.Wywolaj(okno, "butfiltr_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "EF/3", "AB/1" }, Kolumna(okno, "dok_numer"));
                Ui.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "premi";
                Ui.Wywolaj(okno, "butfiltr_Click", null, EventArgs.Empty);
                // "premi" is not at the start of any subject, so "=" finds nothing.
                Assert.Empty(Kolumna(okno, "dok_numer"));
                Ui.Wywolaj(okno, "cmbznakpodobna_Click", null, EventArgs.Empty);
                // After switching to "~", Return in the text box refilters without the button and
                // finds "Wniosek o premię".
                Ui.Wywolaj(okno, "txtfiltr_KeyDown", null, new KeyEventArgs(Keys.Return));
                Assert.Equal(new[] { "EF/3" }, Kolumna(okno, "dok_numer"));
                // Clearing the text lets the reload below list all three documents.
                Ui.Pole<ToolStripTextBox>(okno, "txtfiltr").Text = "";

                DataGridView g = Grid(okno);
                int kolumna = g.Columns["dok_numer"].Index;
                // The handler gets a single left click on the dok_numer header. The first click
                // sorts ascending and the second descending.
                Ui.Wywolaj(okno, "gridKANDOK_ColumnHeaderMouseClick", g, new DataGridViewCellMouseEventArgs(kolumna, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "AB/1", "CD/2", "EF/3" }, Kolumna(okno, "dok_numer"));
                Ui.Wywolaj(okno, "gridKANDOK_ColumnHeaderMouseClick", g, new DataGridViewCellMouseEventArgs(kolumna, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "EF/3", "CD/2", "AB/1" }, Kolumna(okno, "dok_numer"));

                // The table is changed behind the window.
                Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_dokumenty SET dok_numer = 'ZZ/9' WHERE dok_numer = 'AB/1'"));
                // F5 in the grid reloads the list, and the descending sort survives the reload.
                Ui.Wywolaj(okno, "gridKANDOK_KeyDown", g, new KeyEventArgs(Keys.F5));
                Assert.Equal(new[] { "ZZ/9", "EF/3", "CD/2" }, Kolumna(okno, "dok_numer"));

                // trays: "Posiadam" of the admin and of Jan's node
                okno = Okno(menu, "rum1");
                // The admin still holds the two documents left with him, and the other user's node
                // lists the one moved to him.
                Assert.Equal(2, Grid(okno).RowCount);
                okno = Okno(menu, "rux" + jan);
                Assert.Equal(new[] { "EF/3" }, Kolumna(okno, "dok_numer"));
            });
        }

        // D5-D7, D10: a new document gets the register's number (template, zeroed each year), is edited and saved;
        // leaving unsaved changes asks first; only the register's last document may be deleted
        [Fact]
        public void NowyDokumentNumerEdycjaPytanieUsuwanie()
        {
            Ui.Run(() =>
            {
                string baza = Rejestr();
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                int rok = DateTime.Today.Year;
                // The answers are used in order: No drops an edit, Cancel stays, Yes saves, OK
                // closes the refusal, No keeps the document, and Yes deletes it.
                using (Dialogi d = new Dialogi(null, DialogResult.No, DialogResult.Cancel, DialogResult.Yes, DialogResult.OK, DialogResult.No, DialogResult.Yes))
                {
                    Nowy(okno, "AB/1", "Wniosek");
                    Nowy(okno, "GH/2", "Odpowiedź");

                    // edit: unsaved changes asked about on leaving: No drops them, Cancel stays, Yes saves
                    okno = Okno(menu, "rdx1");
                    Zaznacz(okno, "AB/1");
                    Ui.Wywolaj(okno, "toolKADOK_butEdycja_Click", null, EventArgs.Empty);
                    Assert.Equal("Edycja: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek o urlop";
                    // Nowy from the row menu with unsaved changes raises the prompt. No drops the
                    // change, so the old subject remains and a new card opens.
                    Ui.Wywolaj(okno, "menuKADOKNowy_Click", null, EventArgs.Empty);
                    Assert.Contains("zostały zmienione", d.Teksty.Last());
                    Assert.Equal("Wniosek", FunBaza.ExecuteSelectStr("SELECT dok_dotyczy FROM kan_dokumenty WHERE dok_numer = 'AB/1'", ""));
                    Assert.Equal("Nowy dokument", Ui.Pole<TabPage>(okno, "tabDokument").Text);

                    Zaznacz(okno, "AB/1");
                    // A double click on the row opens the document for editing, as the tab title
                    // then shows.
                    Ui.Wywolaj(okno, "gridKANDOK_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek o urlop";
                    // Cancel keeps the card on the edited document. The count of two texts shows
                    // one prompt per attempt.
                    Ui.Wywolaj(okno, "menuKADOK2Nowy_Click", null, EventArgs.Empty);
                    Assert.Equal(2, d.Teksty.Count);
                    Assert.Equal("Edycja: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    // This time Yes saves before the new card opens.
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    Assert.Equal("Wniosek o urlop", FunBaza.ExecuteSelectStr("SELECT dok_dotyczy FROM kan_dokumenty WHERE dok_numer = 'AB/1'", ""));

                    // delete refused for a document that is not the last of its year
                    Ui.Wywolaj(okno, "butAnuluj_Click", null, EventArgs.Empty);
                    // Anuluj returns to the list page, index 0, where rows can be selected.
                    Assert.Equal(0, Ui.Pole<TabControl>(okno, "tabKADOK").SelectedIndex);
                    Zaznacz(okno, "AB/1");
                    // AB/1 is not the last document, so deletion is refused with a notice.
                    Ui.Wywolaj(okno, "menuKADOKUsun_Click", null, EventArgs.Empty);
                    Assert.Contains("nie jest ostatnim dokumentem", d.Teksty.Last());

                    // numbering starts again in a new year
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    // With two documents this year, the next number is 3. Moving the date into the
                    // next year restarts the counter at 1 because the register zeroes yearly.
                    Assert.Equal("3/PIS/" + rok, Ui.Pole<TextBox>(okno, "txtrej_numer").Text);
                    Ui.Pole<DateTimePicker>(okno, "txtrej_data").Value = new DateTime(rok + 1, 1, 2);
                    Assert.Equal("1/PIS/" + (rok + 1), Ui.Pole<TextBox>(okno, "txtrej_numer").Text);
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "CD/2";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Skarga";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    // The stored order key starts with the document's year.
                    Assert.Equal("1/PIS/" + (rok + 1) + "|" + (rok + 1) + "010000000010001", FunBaza.ExecuteSelectStr("SELECT rej_numer || '|' || rej_order FROM kan_dokumenty WHERE dok_numer = 'CD/2'", ""));

                    // the last one: asked, No keeps it, Yes deletes it
                    okno = Okno(menu, "rdx1");
                    Zaznacz(okno, "CD/2");
                    // The menu item asks first, and No keeps the document.
                    Ui.Wywolaj(okno, "menuKADOKUsun_Click", null, EventArgs.Empty);
                    // The toolbar button asks again, and Yes deletes it, since it is the last of
                    // its year.
                    Ui.Wywolaj(okno, "toolKADOK_butUsun_Click", null, EventArgs.Empty);
                    Assert.Equal(6, d.Teksty.Count);
                    Assert.Contains("zostanie usunięty", d.Teksty.Last());
                }
                Assert.Equal(new[] { "GH/2", "AB/1" }, Kolumna(okno, "dok_numer"));
                // No circulation rows are left for kan_id 3, the document that was deleted.
                Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT count(*) FROM kan_dokumenty_obieg WHERE kan_id = 3", -1, -1));

                // while another station holds the database, a save shows the error and changes nothing
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    // Under the write lock the save fails with an error dialog.
                    using (Zajeta(baza)) Nowy(okno, "EF/3", "Wniosek");
                    Assert.Contains("Błąd zapisu dokumentu", d.Teksty.Last());
                }
                // The table still holds only AB/1 and GH/2.
                Assert.Equal("AB/1,GH/2", FunBaza.ExecuteSelectStr("SELECT group_concat(dok_numer) FROM (SELECT dok_numer FROM kan_dokumenty ORDER BY dok_numer)", ""));
            });
        }

        // a user who enters only others' documents ("obce") opens his saved document for editing with its sender
        [Fact]
        public void NadawcaObceEdycja()
        {
            Ui.Run(() =>
            {
                string baza = Rejestr();
                // The user's entering right carries the "obce" flag, so admin id 1 is chosen as
                // sender.
                Baza.Uzytkownik("jan", "JK", "kan_rejestry=wszystkie", "kan_rejestry_wpr=wszystkie|obce");
                Baza.Zaloguj(baza, "jan");
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                ComboBox od = Ui.Pole<ComboBox>(okno, "cmbod");
                // A Dialogi with no answers records every prompt, and the empty Wszystkie later
                // proves that none appeared.
                using (Dialogi d = new Dialogi())
                {
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    FunBaza.ComboBoxSetValue(od, "1");
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "AB/1";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    okno = Okno(menu, "rdx1");
                    Grid(okno).Rows[0].Selected = true;
                    Ui.Wywolaj(okno, "toolKADOK_butEdycja_Click", null, EventArgs.Empty);
                    Assert.Equal("Edycja: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    Assert.Equal("", d.Wszystkie);
                    // The saved sender is loaded back into cmbod on editing.
                    Assert.Equal("1", Convert.ToString(od.SelectedValue));
                }
            });
        }

        // D21: the card shows the features of the chosen document type; a required one must be filled before saving;
        // the values are stored with the document and shown again when it is opened
        [Fact]
        public void CechyRodzajuDokumentuWymagane()
        {
            Ui.Run(() =>
            {
                Rejestr();
                // Both types are allowed. Type 1 has a required text feature and an optional
                // yes/no one, and type 2 has one required currency feature.
                Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_rejestry SET dokumenty = '1,2'"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (2, 'Faktura', 'FV')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_cechy (dok_id, lp, nazwa, typ, lista, wymagany) VALUES (1, 1, 'Znak sprawy', 'Tekst[50]', '', 1), (1, 2, 'Pilne', 'Tak/Nie', '', 0), (2, 1, 'Kwota', 'Waluta', '', 1)"));
                // Type 1 also has a template file attached.
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) VALUES (1, 1, 'Wzór odpowiedzi', 'wzor.txt')"));
                mdiMenu menu = Baza.OknoGlowne();
                // The template file is written under _szablony in the sources folder before the
                // window opens.
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(ParBaza.ZrodlaFolder, "_szablony"));
                System.IO.File.WriteAllText(System.IO.Path.Combine(ParBaza.ZrodlaFolder, "_szablony", "wzor.txt"), "wzór");
                karKADOK okno = Okno(menu, "rdx1");
                DataGridView cechy = Ui.Pole<DataGridView>(okno, "gridPar");
                ComboBox rodzaj = Ui.Pole<ComboBox>(okno, "cmbdokument");
                using (Dialogi d = new Dialogi())
                {
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    FunBaza.ComboBoxSetValue(rodzaj, "2");
                    // Feature names are read from column 1, and the grid's new-row placeholder is
                    // skipped.
                    Assert.Equal(new[] { "Kwota" }, cechy.Rows.Cast<DataGridViewRow>().Where(w => !w.IsNewRow).Select(w => w.Cells[1].Value.ToString()));
                    // Switching the type reloads the features, and the number of open .sdf files
                    // must not grow.
                    int pliki = OtwartePliki();
                    FunBaza.ComboBoxSetValue(rodzaj, "1");
                    Assert.InRange(OtwartePliki(), 0, pliki);
                    Assert.Equal(new[] { "Znak sprawy", "Pilne" }, cechy.Rows.Cast<DataGridViewRow>().Where(w => !w.IsNewRow).Select(w => w.Cells[1].Value.ToString()));
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "AB/1";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    // The empty required feature stops the save with its name, selects tab index 1
                    // and writes nothing.
                    Assert.Contains("Wymagane jest wprowadzenie wartości parametru: Znak sprawy", d.Wszystkie);
                    Assert.Equal(1, Ui.Pole<TabControl>(okno, "tabDotyczy").SelectedIndex);
                    Assert.Equal(0, FunBaza.ExecuteSelectInt("SELECT count(*) FROM kan_dokumenty", -1, -1));

                    // With the value column filled, the save passes. The single text recorded is
                    // the earlier refusal.
                    cechy.Rows[0].Cells[2].Value = "ZS.12";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Single(d.Teksty);
                }
                Assert.Equal("ZS.12", FunBaza.ExecuteSelectStr("SELECT wartosc FROM kan_dokumenty_cechy WHERE kan_id = 1 AND lp = 1", ""));
                // the document type's template is attached to the new document (D35)
                Assert.Equal("Wzór odpowiedzi|aktualne|Wzór odpowiedzi [1,ADM,0].txt", Pliki());
                okno = Okno(menu, "rdx1");
                Grid(okno).Rows[0].Selected = true;
                // Opening for editing loads the stored value back into the first feature row.
                Ui.Wywolaj(okno, "menuKADOKEdycja_Click", null, EventArgs.Empty);
                Assert.Equal("ZS.12", cechy.Rows[0].Cells[2].Value);
            });
        }

        /// <summary>
        /// Lists every attachment as nazwa|grupa|plik, with the rows joined by ";".
        /// </summary>
        internal static string Pliki() { return FunBaza.ExecuteSelectStr("SELECT group_concat(nazwa || '|' || grupa || '|' || plik, ';') FROM kan_dokumenty_pliki", ""); }

        // D23-D34: files added by drag and drop and by paste are stored with the document on "Zastosuj"; rename,
        // outdated group and delete are stored the same way; open without the file says so; the four views and
        // the remembered view; the list's look (Wygląd) is remembered for the next window
        [Fact]
        public void ZalacznikiDodanieZmianyWidokWyglad()
        {
            Ui.Run(() =>
            {
                Rejestr();
                mdiMenu menu = Baza.OknoGlowne();
                // Two small source files with different extensions in the sources folder.
                string a = System.IO.Path.Combine(ParBaza.ZrodlaFolder, "tmp_a.txt"), b = System.IO.Path.Combine(ParBaza.ZrodlaFolder, "tmp_b.pdf");
                System.IO.File.WriteAllText(a, "a");
                System.IO.File.WriteAllText(b, "b");
                karKADOK okno = Okno(menu, "rdx1");
                ListView lista = Ui.Pole<ListView>(okno, "lstZal");
                using (Dialogi d = new Dialogi(null, DialogResult.OK, DialogResult.Yes, DialogResult.Yes, DialogResult.Yes))
                {
                    Nowy(okno, "AB/1", "Wniosek");
                    okno = Okno(menu, "rdx1");
                    Grid(okno).Rows[0].Selected = true;
                    Ui.Wywolaj(okno, "toolKADOK_butEdycja_Click", null, EventArgs.Empty);
                    Ui.Pole<TabControl>(okno, "tabDotyczy").SelectedIndex = 2;
                    // One file is added by a FileDrop drag, the other through the clipboard's file
                    // list and the paste item. Both are listed by name without extension.
                    Ui.Wywolaj(okno, "lstZal_DragDrop", lista, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { a }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Clipboard.SetFileDropList(new System.Collections.Specialized.StringCollection { b });
                    Ui.Wywolaj(okno, "menuZrodloWklej_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "tmp_a", "tmp_b" }, lista.Items.Cast<ListViewItem>().Select(i => i.Text));
                    // Nothing is stored until Zastosuj, which becomes enabled.
                    Assert.True(Ui.Pole<Button>(okno, "butZastosuj").Enabled);
                    Ui.Wywolaj(okno, "butZastosuj_Click", null, EventArgs.Empty);
                    // The stored names add a bracketed suffix to the base name and keep the
                    // extension.
                    Assert.Equal("tmp_a|aktualne|tmp_a [1,ADM,0].txt;tmp_b|aktualne|tmp_b [2,ADM,0].pdf", Pliki());
                    // The file is copied into the sources folder under its stored name.
                    Assert.True(System.IO.File.Exists(System.IO.Path.Combine(ParBaza.ZrodlaFolder, "tmp_b [2,ADM,0].pdf")));

                    // renamed in the list's own edit box (Mono's), ended with the Return key's newline
                    lista.Items[0].BeginEdit();
                    object edycja = Ui.Pole<object>(lista, "item_control");
                    // The list's private item_control field holds the editor, whose private
                    // edit_text_box field holds the text box.
                    TextBox pole = (TextBox)edycja.GetType().GetField("edit_text_box", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(edycja);
                    pole.Text = "Pismo przewodnie\n";
                    Ui.Wywolaj(pole, "OnEditingFinished", EventArgs.Empty);
                    lista.SelectedItems.Clear();
                    lista.Items[1].Selected = true;
                    Ui.Wywolaj(okno, "menuZrodloGrupa_Click", null, EventArgs.Empty);
                    Ui.Wywolaj(okno, "butZastosuj_Click", null, EventArgs.Empty);
                    // The rename is stored without the trailing newline, and menuZrodloGrupa has
                    // moved the second file to "nieaktualne".
                    Assert.Equal("Pismo przewodnie|aktualne|tmp_a [1,ADM,0].txt;tmp_b|nieaktualne|tmp_b [2,ADM,0].pdf", Pliki());

                    lista.SelectedItems.Clear();
                    lista.Items[0].Selected = true;
                    // The stored copy is deleted from disk first, so opening the item reports the
                    // missing file.
                    System.IO.File.Delete(System.IO.Path.Combine(ParBaza.ZrodlaFolder, "tmp_a [1,ADM,0].txt"));
                    Ui.Wywolaj(okno, "lstZal_DoubleClick", lista, EventArgs.Empty);
                    Assert.Contains("Brak pliku", d.Teksty.Last());
                    // Deleting the item and applying removes its row.
                    Ui.Wywolaj(okno, "menuZrodloUsun_Click", null, EventArgs.Empty);
                    Ui.Wywolaj(okno, "butZastosuj_Click", null, EventArgs.Empty);
                    Assert.Equal("tmp_b|nieaktualne|tmp_b [2,ADM,0].pdf", Pliki());
                    Assert.Equal(2, d.Teksty.Count);

                    foreach (string widok in new[] { "Duze", "Male", "Lista", "Szczegoly" })
                    {
                        Ui.Wywolaj(okno, "menuZrodloWidok" + widok + "_Click", null, EventArgs.Empty);
                        // After the Opening handler refreshes the check marks, each view's item
                        // must be checked.
                        Ui.Wywolaj(okno, "menuZrodlo_Opening", null, new System.ComponentModel.CancelEventArgs());
                        Assert.True(Ui.Pole<ToolStripMenuItem>(okno, "menuZrodloWidok" + widok).Checked);
                    }
                    Ui.Wywolaj(okno, "menuZrodloWidokLista_Click", null, EventArgs.Empty);
                    Ui.Wywolaj(okno, "menuZrodloZapamietaj_Click", null, EventArgs.Empty);
                    // The remembered view is stored as ListView's enum name "List" under the
                    // program's registry key.
                    Assert.Equal("List", FunReg.ProgSubKeyRead("Karta Dokumenty", "Widok zalaczniki", ""));

                    // Wygląd saves the grid layout, here a width of 222 on dok_numer.
                    Grid(okno).Columns["dok_numer"].Width = 222;
                    Ui.Wywolaj(okno, "menuKADOK2Wyglad_Click", null, EventArgs.Empty);
                }
                // After all MDI windows are closed, a reopened window must bring back both the
                // width and the remembered view.
                Ui.Wywolaj(menu, "ZamknijOknaMDI", "");
                okno = Okno(menu, "rdx1");
                Assert.Equal(222, Grid(okno).Columns["dok_numer"].Width);
                Assert.Equal(View.List, Ui.Pole<ListView>(okno, "lstZal").View);
            });
        }

        // D36-D38: the contacts linked to the document, also a contact linked to several documents; a new contact
        // for the document and a double click open the contacts window in the side panel
        [Fact]
        public void KontaktyDokumentu()
        {
            Ui.Run(() =>
            {
                Rejestr();
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                Nowy(okno, "AB/1", "Wniosek");
                Nowy(okno, "CD/2", "Skarga");
                // kan_ids is a comma list: contact 1 links document 1, contact 2 links both
                // documents, and contact 3 links only document 2.
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_kontakty (knt_id, data, temat, kan_ids, wpr_user_id) VALUES (1, '2024-05-06T10:00:00', 'Rozmowa', '1', 1), (2, '2024-05-07T10:00:00', 'Spotkanie', '2,1', 1), (3, '2024-05-08T10:00:00', 'Telefon', '2', 1)"));
                okno = Okno(menu, "rdx1");
                Zaznacz(okno, "AB/1");
                Ui.Wywolaj(okno, "gridKANDOK_CellDoubleClick", null, new DataGridViewCellEventArgs(1, 0));
                ListView kontakty = Ui.Pole<ListView>(okno, "lstKontakt");
                // The card lists just its two contacts, newest first, by the subject in sub-item
                // 2.
                Assert.Equal(new[] { "Spotkanie", "Rozmowa" }, kontakty.Items.Cast<ListViewItem>().Select(k => k.SubItems[2].Text));

                Panel zasobnik = Ui.Pole<Panel>(menu, "panZasobnik");
                // The new contact opens as the only karKAKNT in the main window's side panel, on
                // tab index 1.
                Ui.Wywolaj(okno, "menuKontaktNowy_Click", null, EventArgs.Empty);
                karKAKNT nowy = zasobnik.Controls.OfType<karKAKNT>().Single();
                Assert.Equal(1, Ui.Pole<TabControl>(nowy, "tabKAKNT").SelectedIndex);
                Ui.Pole<TabControl>(okno, "tabDok").SelectedTab = Ui.Pole<TabPage>(okno, "tabDokKontakty");
                kontakty.Items[1].Selected = true;
                // A double click on the second listed contact loads it into the same panel window.
                Ui.Wywolaj(okno, "lstKontakt_MouseDoubleClick", kontakty, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal("Rozmowa", Ui.Pole<TextBox>(nowy, "txttemat").Text);

                // D39: "Usuń przypisanie" unlinks a contact that belongs to a contractor too
                Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_kontakty SET kon_id = 1"));
                kontakty.Items[0].Selected = true;
                using (new Dialogi(null, DialogResult.Yes)) Ui.Wywolaj(okno, "menuKontaktUsun_Click", null, EventArgs.Empty);
                // Unlinking removes only this document's id from "2,1", leaving "2".
                Assert.Equal("2", FunBaza.ExecuteSelectStr("SELECT kan_ids FROM kan_kontakty WHERE knt_id = 2", ""));
                Assert.Equal(new[] { "Rozmowa" }, kontakty.Items.Cast<ListViewItem>().Select(k => k.SubItems[2].Text));
            });
        }
    }
}
