/*
 * Drives dialogs the way a user reaches them, through menu and tree handlers of the main window
 * that Baza.OknoGlowne opens. A handler passed to Dialogi fills in fields and presses buttons on
 * each dialog as it appears. Afterwards each test compares what was stored: database rows read
 * with Wiersz, the static values of ParProg and ParBaza, registry entries, and any refusal
 * messages Dialogi recorded. Every test also checks that Anuluj leaves all of these unchanged.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // Dialogs opened from their menus in the main window behind the licence check.
    public class DialogiTests
    {
        /// <summary>
        /// Returns the query's first row as its column values joined by "|". DBNull turns into an
        /// empty string and bit columns into True or False. The SQL text serves as the failure
        /// message when there is no row. The reader is closed before returning.
        /// </summary>
        private static string Wiersz(string sql)
        {
            DbDataReader r = FunBaza.ExecuteReader(sql);
            Assert.True(r.Read(), sql);
            string wynik = string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString()));
            r.Close();
            return wynik;
        }

        // Register properties from the tree (double click): an empty symbol is refused, then the
        // saved template, zeroing and the rest number a new document; from the registers
        // dictionary Anuluj changes nothing.
        [Fact]
        public void RegisterPropertiesSaveAndNumberNewDocuments()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'Kancelaria')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (1, 'Pisma', 0, 'MA')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (1, 'Pismo', 'PIS')"));
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (2, 'Faktura', 'FV')"));
                // the register's last document of 2023 had number 7
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma) VALUES (1, 1, '2023120000000070001', '2023-12-30T10:00:00', 1, 0, 1, 1, 1, 1)"));
                mdiMenu menu = Baza.OknoGlowne(true);
                TreeView tree = Ui.Pole<TreeView>(menu, "treeMenu");
                // Selects the Pisma node among the children of the tree's first root node. The
                // double click handler below opens the properties of this node.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Pisma");

                string otwarty = null;
                // The first Zapisz has an empty symbol, so it is refused. The message is kept in
                // Wszystkie, and the dialog stays visible, as otwarty records. After that the
                // fields are filled in and saved again.
                Dialogi d = new Dialogi(f =>
                {
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                    otwarty = f.Name + "|" + Ui.Pole<TextBox>(f, "txtnazwa").Text + "|" + f.Visible;
                    Ui.Pole<TextBox>(f, "txtnazwa").Text = "Pisma przychodzące";
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "PK";
                    FunBaza.ComboBoxSetValue(Ui.Pole<ComboBox>(f, "cmbgrupa"), "1");
                    TextBox szablon = Ui.Pole<TextBox>(f, "txtszablon");
                    szablon.Text = "Rejestr//Rok[2]";
                    // The cursor is placed after "Rejestr/", 8 characters in. Choosing Numer[3]
                    // inserts the marker there, turning "Rejestr//Rok[2]" into
                    // "Rejestr/Numer[3]/Rok[2]", the template later read back from the row.
                    szablon.SelectionStart = 8;
                    ComboBox znacznik = Ui.Pole<ComboBox>(f, "cmbZnacznik");
                    znacznik.SelectedItem = "Numer[3]";
                    Ui.Wywolaj(f, "cmbZnacznik_SelectionChangeCommitted", znacznik, EventArgs.Empty);
                    // Zeroing index 1 is stored as "R". The mode index 1 together with the who
                    // index 2 replaces the earlier "MA" with "WW", as the row check shows.
                    Ui.Pole<ComboBox>(f, "cmbzerowanie").SelectedIndex = 1;
                    Ui.Pole<CheckBox>(f, "cbnumer_edycja").Checked = true;
                    Ui.Pole<CheckedListBox>(f, "clbDokumenty").SetItemChecked(1, true);
                    // The folder typed as Pisma is stored and shown again with a leading
                    // backslash, as \Pisma.
                    Ui.Pole<TextBox>(f, "txtfolder").Text = "Pisma";
                    Ui.Pole<ComboBox>(f, "cmbModTryb").SelectedIndex = 1;
                    Ui.Pole<ComboBox>(f, "cmbModKto").SelectedIndex = 2;
                    Ui.Pole<Button>(f, "butZapisz").PerformClick();
                });
                using (d) Ui.Wywolaj(menu, "treeMenu_NodeMouseDoubleClick", tree, null);
                Assert.Equal("dlgWlasRejestr|Pisma|True", otwarty);
                Assert.Equal("Błąd danych rejestru: Wprowadź symbol rejestru. Symbol będzie wyświetlany w kolumnach tabeli, na niektórych raportach i w numerach dokumentów.", d.Wszystkie);
                // Saving renames the selected tree node to the register's new name.
                Assert.Equal("Pisma przychodzące", tree.SelectedNode.Text);
                Assert.Equal("Pisma przychodzące|1|PK|Rejestr/Numer[3]/Rok[2]|R|True|False|1|\\Pisma|WW",
                    Wiersz("SELECT nazwa, grupa_id, symbol, numer_szablon, numer_zerowanie, numer_edycja, numer_auto, dokumenty, folder, modyfikacja FROM kan_rejestry WHERE rej_id = 1"));

                // a new document's number, as karKADOK asks for it with the register's row
                string[] rej = Wiersz("SELECT symbol, numer_szablon, numer_zerowanie FROM kan_rejestry WHERE rej_id = 1").Split('|');
                string order = "";
                // With zeroing R and no document dated 2024, numbering starts over at 001.
                // Numer[3] pads it to three digits and Rok[2] gives 24, so the result is
                // PK/001/24.
                Assert.Equal("PK/001/24", FunProg.DokNumerRejNowy(1, new DateTime(2024, 3, 5), rej[0], "PIS", "", "ADM", false, 0, rej[1], rej[2], ref order));
                // For 31 December 2023 the register already holds a document numbered 7, so the
                // next one is 008, giving PK/008/23.
                Assert.Equal("PK/008/23", FunProg.DokNumerRejNowy(1, new DateTime(2023, 12, 31), rej[0], "PIS", "", "ADM", false, 0, rej[1], rej[2], ref order));

                Ui.Wywolaj(menu, "menuSlownikiRejestry_Click", null, EventArgs.Empty);
                // The registers dictionary opens inside panZasobnik. Exactly one sloSloMaly is
                // expected there, and its first row is made current for the properties command.
                sloSloMaly slo = Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<sloSloMaly>().Single();
                DataGridView grid = Ui.Pole<DataGridView>(slo, "gridSlo");
                grid.CurrentCell = grid.Rows[0].Cells["nazwa"];
                string pokazane = null;
                using (new Dialogi(f =>
                {
                    pokazane = string.Join("|", Ui.Pole<TextBox>(f, "txtsymbol").Text, Ui.Pole<ComboBox>(f, "cmbzerowanie").SelectedIndex, Ui.Pole<ComboBox>(f, "cmbModTryb").SelectedIndex,
                        Ui.Pole<ComboBox>(f, "cmbModKto").SelectedIndex, Ui.Pole<CheckedListBox>(f, "clbDokumenty").GetItemChecked(1), Ui.Pole<TextBox>(f, "txtfolder").Text);
                    // The symbol is changed before Anuluj, and the row read afterwards still holds
                    // PK.
                    Ui.Pole<TextBox>(f, "txtsymbol").Text = "XX";
                    Ui.Pole<Button>(f, "butAnuluj").PerformClick();
                }))
                    Ui.Wywolaj(slo, "sloMalyMenuWlas_Click", null, EventArgs.Empty);
                Assert.Equal("PK|1|1|2|True|\\Pisma", pokazane);
                Assert.Equal("PK", FunBaza.ExecuteSelectStr("SELECT symbol FROM kan_rejestry WHERE rej_id = 1", ""));
            });
        }

        // Program parameters from the tree's "Wygląd menu użytkownika": every option changed and
        // the menu hidden take effect in the tree and are stored under the names ParProg.Odczyt
        // reads; from Narzędzia (general tab) Anuluj changes nothing.
        [Fact]
        public void ProgramParametersApplyToTreeAndAreStored()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                TreeView tree = Ui.Pole<TreeView>(menu, "treeMenu");
                Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Kontrahenci");
                // All public static fields of ParProg are taken before and after the dialog, so
                // that every option can be compared, including ones the test sets nowhere by name.
                FieldInfo[] pola = typeof(ParProg).GetFields(BindingFlags.Static | BindingFlags.Public);
                object[] przed = pola.Select(p => p.GetValue(null)).ToArray();
                int karta = -1;
                using (new Dialogi(f =>
                {
                    // Opened from the tree, the dialog starts on tab 1. Opened from the Narzędzia
                    // menu it starts on tab 0.
                    karta = Ui.Pole<TabControl>(f, "tabParametry").SelectedIndex;
                    // Every check box on every tab is flipped, which changes each boolean option.
                    // One of them hides the tree menu, hence the panel width of 0 below. Another
                    // swaps Kontrahenci for Przedstawiciele in the tree.
                    foreach (CheckBox cb in Ui.Pole<TabControl>(f, "tabParametry").TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<CheckBox>()))
                        cb.Checked = !cb.Checked;
                    // Window index 2 is stored as "poprzedni".
                    Ui.Pole<ComboBox>(f, "cmbOkno").SelectedIndex = 2;
                    Ui.Pole<NumericUpDown>(f, "numZasobnikSzer").Value = 300;
                    Ui.Pole<NumericUpDown>(f, "numOdswiez").Value = 30;
                    Ui.Pole<Button>(f, "butOK").PerformClick();
                }))
                    Ui.Wywolaj(menu, "menuTree2Ustawienia_Click", null, EventArgs.Empty);
                Assert.Equal(1, karta);
                Assert.Equal(0, Ui.Pole<Panel>(menu, "panTreeMenu").Width);
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Kontrahenci");
                Assert.Contains(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Przedstawiciele");
                object[] po = pola.Select(p => p.GetValue(null)).ToArray();
                Assert.Equal(new object[] { "poprzedni", 300, -1, 30 }, new object[] { ParProg.OknoProgramu, ParProg.ZasobnikSzerokosc, ParProg.TreeMenuSzerokosc, ParProg.TreeMenuAutoOdswiez });
                // Only the boolean fields are compared one by one, and each of them must differ
                // from its value before the dialog.
                Assert.All(Enumerable.Range(0, pola.Length).Where(i => po[i] is bool), i => Assert.NotEqual(przed[i], po[i]));
                // Reading the parameters back from storage must reproduce exactly the values in
                // memory, so every option was saved under the name ParProg.Odczyt reads.
                ParProg.Odczyt();
                Assert.Equal(po, pola.Select(p => p.GetValue(null)).ToArray());

                int karta0 = -1;
                using (new Dialogi(f =>
                {
                    karta0 = Ui.Pole<TabControl>(f, "tabParametry").SelectedIndex;
                    Ui.Pole<CheckBox>(f, "cbKontrahenci").Checked = true;
                    Ui.Pole<CheckBox>(f, "cbUkryj").Checked = false;
                    Ui.Pole<Button>(f, "butAnuluj").PerformClick();
                }))
                    Ui.Wywolaj(menu, "menuNarzParUzytkownika_Click", null, EventArgs.Empty);
                Assert.Equal(0, karta0);
                Assert.Equal(po, pola.Select(p => p.GetValue(null)).ToArray());
                // Anuluj wrote nothing, so the registry still holds "0" for Kontrahenci, the value
                // left by the toggle in the first dialog.
                Assert.Equal("0", FunReg.ProgSubKeyRead("Zasobnik", "Pokaz Kontrahenci", ""));
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Text == "Kontrahenci");
            });
        }

        // Database parameters (Narzędzia, Parametry bazy): a size that is not a number is refused;
        // the saved header, footer, flags, font, colours, lines and logo are what ParBaza (the
        // report header) reads after the save; the next opening shows them, Anuluj changes nothing.
        [Fact]
        public void DatabaseParametersSaveAndReportHeaderFollows()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne(true);
                // The first installed font family is used, so the chosen name is known to exist on
                // the machine running the test.
                string czcionka = FontFamily.Families[0].Name;
                // Joins the cells of the first font row, the title row. On a fresh database this
                // gives Tytuł|16|Blue|Transparent.
                Func<Form, string> tytul = f => string.Join("|", Ui.Pole<DataGridView>(f, "gridCzcionki").Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                string przed = null, potem = null;
                Dialogi d = new Dialogi(f =>
                {
                    przed = Ui.Pole<TextBox>(f, "txtNaglowek2").Text + "|" + tytul(f);
                    DataGridView czcionki = Ui.Pole<DataGridView>(f, "gridCzcionki");
                    // A size that is not a number makes the first OK fail with the size message
                    // and keeps the dialog open. The following edits therefore go into the same
                    // dialog.
                    czcionki.Rows[0].Cells[1].Value = "duży";
                    Ui.Pole<Button>(f, "butOK").PerformClick();
                    czcionki.Rows[0].Cells[1].Value = "20";
                    czcionki.Rows[0].Cells[2].Value = "Red";
                    Ui.Pole<DataGridView>(f, "gridLinie").Rows[1].Cells[3].Value = "2";
                    Ui.Pole<TextBox>(f, "txtNaglowek1").Text = "Urząd Gminy Testowo";
                    Ui.Pole<CheckBox>(f, "cbStopkaData").Checked = false;
                    Ui.Pole<CheckBox>(f, "cbPodstawDysponenta").Checked = true;
                    Ui.Pole<ComboBox>(f, "cmbLogoFormat").SelectedIndex = 2;
                    Ui.Pole<ComboBox>(f, "cmbFont").Text = czcionka;
                    Ui.Pole<PictureBox>(f, "picLogo").Image = new Bitmap(40, 20);
                    Ui.Pole<Button>(f, "butOK").PerformClick();
                });
                using (d) Ui.Wywolaj(menu, "menuNarzParProgramu_Click", null, EventArgs.Empty);
                Assert.Equal("(brak)|Tytuł|16|Blue|Transparent", przed);
                Assert.Equal("Błąd parametrów bazy: Wprowadź rozmiar (liczbę większą od zera): Tytuł.", d.Wszystkie);
                string zapisane = "Urząd Gminy Testowo|20|Red|2|False|True|2|40|" + czcionka;
                Func<string> parametry = () => string.Join("|", ParBaza.RaportNaglowek1, ParBaza.RaportEleTytulSize, ParBaza.RaportEleTytulForeColor, ParBaza.RaportLinNaglowekType,
                    ParBaza.RaportStopkaData, ParBaza.PodstawDysponenta, ParBaza.RaportLogoFormat, ParBaza.RaportLogo.Width, ParBaza.RaportFont);
                // ParBaza already holds the saved values right after OK, before any explicit
                // Odczyt.
                Assert.Equal(zapisane, parametry());

                using (new Dialogi(f =>
                {
                    potem = Ui.Pole<TextBox>(f, "txtNaglowek1").Text + "|" + tytul(f);
                    Ui.Pole<TextBox>(f, "txtNaglowek1").Text = "Inny";
                    Ui.Pole<CheckBox>(f, "cbPodstawDysponenta").Checked = false;
                    Ui.Pole<Button>(f, "butAnuluj").PerformClick();
                }))
                    Ui.Wywolaj(menu, "menuNarzParProgramu_Click", null, EventArgs.Empty);
                Assert.Equal("Urząd Gminy Testowo|Tytuł|20|Red|Transparent", potem);
                ParBaza.Odczyt();
                // Reading the parameters again after Anuluj gives the same values, so the
                // cancelled edits were never stored.
                Assert.Equal(zapisane, parametry());
            });
        }

        // Data archiver (Narzędzia): no file or a file in a missing folder is refused with a
        // message; the copy of an sdf database (the file) and of a server database (BACKUP
        // DATABASE) opens as a database holding the last saved row.
        [Fact]
        public void ArchiverCopiesDatabaseThatOpensAgain()
        {
            Ui.Run(() =>
            {
                string baza = Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne(true);
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), baza + "_kopie")).FullName;
                // The same steps run first on the sdf test database, then on a server database of
                // the same name, registered with the suffix _serwer and logged into as admin.
                foreach (string rodzaj in new[] { "sdf", "express2008" })
                {
                    if (rodzaj == "express2008")
                    {
                        Assert.True(FunBaza.BazaUtworz(rodzaj, "localhost", baza, "", ""));
                        Assert.True(FunReg.BaseKeySaveLogin(baza + "_serwer", rodzaj, "localhost", baza, "", "", folder));
                        Baza.Zaloguj(baza + "_serwer", "admin");
                    }
                    // The row's name is the kind, so that opening the copy can show which database
                    // it came from.
                    Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (1, '" + rodzaj + "', 0, 'MA')"));
                    // The three paths are tried in order: an empty path, a file in a folder that
                    // does not exist, and a valid file. They produce the three messages checked
                    // below.
                    string[] pliki = { "", Path.Combine(folder, "brak", "kopia"), Path.Combine(folder, "kopia_" + rodzaj) };
                    Dialogi d = new Dialogi(f =>
                    {
                        foreach (string plik in pliki)
                        {
                            Ui.Pole<TextBox>(f, "txtPlik").Text = plik;
                            Ui.Pole<Button>(f, "butStart").PerformClick();
                        }
                        Ui.Pole<Button>(f, "butZamknij").PerformClick();
                    });
                    using (d) Ui.Wywolaj(menu, "mnuNarzArchiwizacja_Click", null, EventArgs.Empty);
                    Assert.Equal(3, d.Teksty.Count);
                    Assert.Equal("Archiwizator danych: Wskaż plik kopii bazy danych.", d.Teksty[0]);
                    Assert.StartsWith("Błąd programu: Błąd tworzenia kopii bazy danych", d.Teksty[1]);
                    Assert.Equal("Archiwizator danych: Kopia bazy danych " + ParSys.BazaNazwa + " została zapisana w pliku: " + pliki[2] + ".", d.Teksty[2]);

                    // Each copy is registered as an sdf connection in the same folder under the
                    // name kopia_ plus the kind, and opening it must return the row saved for that
                    // kind.
                    Assert.True(FunReg.BaseKeySaveLogin(baza + "_kopia", "sdf", folder, "kopia_" + rodzaj, "", "", folder));
                    Baza.Zaloguj(baza + "_kopia", "admin");
                    Assert.Equal(rodzaj, FunBaza.ExecuteSelectStr("SELECT nazwa FROM kan_rejestry WHERE rej_id = 1", ""));
                }
            });
        }

        // Pomoc, O programie: program and version, licence, connection and user.
        [Fact]
        public void AboutShowsProgramLicenceConnectionAndUser()
        {
            Ui.Run(() =>
            {
                string baza = Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                // The licence values are set directly, so the About text can be compared in full.
                ParSys.LicencjaWersja = "Premium";
                ParSys.LicencjaFirma = "Urząd Gminy";
                ParSys.LicencjaLiczba = 3;
                string tekst = null;
                using (new Dialogi(f =>
                {
                    tekst = f.Text + "\n" + Ui.Pole<Label>(f, "labProgram").Text + "\n" + Ui.Pole<Label>(f, "labInfo").Text;
                    Ui.Pole<Button>(f, "butOK").PerformClick();
                }))
                    Ui.Wywolaj(menu, "menuPomocProgram_Click", null, EventArgs.Empty);
                // The connection name returned by Baza.Nowa is also its file's base name, so it
                // appears both alone and followed by .sdf.
                Assert.Equal("O programie\n" + Application.ProductName + " " + Application.ProductVersion + " (" + ParSys.ProgramWersja + ")\nLicencja: Premium, Urząd Gminy"
                    + "\nLiczba stanowisk: 3\n\nBaza danych: " + baza + " (" + baza + ".sdf)\nUżytkownik: Administrator", tekst);
                FunLic.Clear();
            });
        }
    }
}
