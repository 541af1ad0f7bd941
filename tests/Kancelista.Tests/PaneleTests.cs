/*
 * Tests the main window's two tray panels by driving the real forms inside Ui.Run: the search
 * panel over a grid and the scanner panel. Each test rebuilds the database with Baza.Nowa, seeds
 * rows with raw SQL and opens the main window. It then calls private handlers by name through
 * Ui.Wywolaj and reads private controls by field name through Ui.Pole. Panel fetches a panel from
 * panZasobnik, Klik presses a panel control, and Rejestr builds a register whose karKADOK form the
 * other document tests use. Message texts shown while a Dialogi is alive are read back from its
 * Teksty list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // Side panels in the tray: find in the active grid (panZnajdz) and the scanner (panSkaner, WIA stand-in).
    public class PaneleTests
    {
        /// <summary>
        /// Passing the statement as the assertion message makes a failed seed report which SQL
        /// broke.
        /// </summary>
        static void Sql(string sql) { Assert.True(FunBaza.ExecuteNonQuery(sql), sql); }

        /// <summary>
        /// Single fails when the tray holds zero or several panels of type T, so every lookup also
        /// checks that a panel is never added twice.
        /// </summary>
        static T Panel<T>(mdiMenu menu) { return Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<T>().Single(); }

        /// <summary>
        /// Search-panel buttons are Button fields and scanner-panel tools are ToolStripItem fields;
        /// any other field type makes the cast throw.
        /// </summary>
        static void Klik(Form pan, string przycisk)
        {
            object c = Ui.Pole<object>(pan, przycisk);
            if (c is Button) ((Button)c).PerformClick(); else ((ToolStripItem)c).PerformClick();
        }

        // J1: the contacts list's "Znajdź w tablicy": found, next (wrapping), case, whole field, column, not found;
        // the panel is disabled when no window with a grid is active.
        [Fact]
        public void ZnajdzWKontaktach()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Sql("INSERT INTO slo_kontakty_grupy (grupa_id, nazwa) VALUES (1, 'Spotkania')");
                string[] tematy = { "Umowa najmu", "Spotkanie", "umowa serwisowa" };
                for (int i = 0; i < 3; i++)
                    Sql("INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, notatka, wpr_user_id) VALUES (" + (i + 1) + ", '2024-01-0" + (3 - i) + "', 1, '" + tematy[i] + "', 'bez uwag', " + ParSys.UserID + ")");
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuKartotekaKontakty_Click", null, EventArgs.Empty);
                Form knt = menu.ActiveMdiChild;
                Ui.Wywolaj(knt, "menuContextSzukaj_Click", null, EventArgs.Empty);
                panZnajdz pan = Panel<panZnajdz>(menu);
                DataGridView grid = Ui.Pole<DataGridView>(knt, "gridKAKNT");
                // Presses one panel button and returns the topic of whichever row the grid points
                // to afterwards, so each assertion reads the row the search landed on.
                Func<string, string> szukaj = (przycisk) => { Klik(pan, przycisk); return grid.CurrentRow.Cells["temat"].Value.ToString(); };

                Ui.Pole<TextBox>(pan, "txtSzukaj").Text = "umowa";
                // Matching ignores case by default, so "umowa" hits both "Umowa najmu" and "umowa
                // serwisowa", and the second "next" wraps back to the first hit.
                Assert.Equal("Umowa najmu", szukaj("butZnajdz"));
                Assert.Equal("umowa serwisowa", szukaj("butNastepny"));
                Assert.Equal("Umowa najmu", szukaj("butNastepny"));
                // With case matching on, only the lowercase topic still contains "umowa".
                Ui.Pole<CheckBox>(pan, "cbWielkoscLiter").Checked = true;
                Assert.Equal("umowa serwisowa", szukaj("butZnajdz"));
                Ui.Pole<CheckBox>(pan, "cbWielkoscLiter").Checked = false;
                // Whole-field matching still ignores case, so "spotkanie" equals "Spotkanie".
                Ui.Pole<CheckBox>(pan, "cbCalePole").Checked = true;
                Ui.Pole<TextBox>(pan, "txtSzukaj").Text = "spotkanie";
                Assert.Equal("Spotkanie", szukaj("butZnajdz"));
                // No topic is exactly "umowa", so the current row stays on "Spotkanie" and the
                // result label reports the miss.
                Ui.Pole<TextBox>(pan, "txtSzukaj").Text = "umowa";
                Assert.Equal("Spotkanie", szukaj("butZnajdz"));
                Assert.Equal("Nie znaleziono.", Ui.Pole<Label>(pan, "labWynik").Text);
                Ui.Pole<CheckBox>(pan, "cbCalePole").Checked = false;
                ComboBox kolumna = Ui.Pole<ComboBox>(pan, "cmbKolumna");
                // Limiting the search to the Notatka column, where every row holds "bez uwag",
                // leaves "umowa" without a match, so the row does not move.
                kolumna.SelectedItem = kolumna.Items.Cast<ComboItemString>().Single(k => k.Display == "Notatka");
                Assert.Equal("Spotkanie", szukaj("butNastepny"));
                Assert.Equal("Nie znaleziono.", Ui.Pole<Label>(pan, "labWynik").Text);

                // Opening the panel again from the toolbar reuses the same instance, which stays
                // enabled while the contacts window is active.
                Ui.Wywolaj(menu, "toolPionZnajdz_Click", null, EventArgs.Empty);
                Assert.Same(pan, Panel<panZnajdz>(menu));
                Assert.True(Ui.Pole<Button>(pan, "butZnajdz").Enabled);
                knt.Close();
                Ui.Wywolaj(menu, "mdiMenu_MdiChildActivate", menu, EventArgs.Empty); // Mono raises it not when the last child closes
                Assert.False(Ui.Pole<Button>(pan, "butZnajdz").Enabled);
            });
        }

        // L1: the toolbar "Skaner" without a document: scanning needs a chosen scanner; the choice is remembered;
        // a scan is a white A4 page in the preview; handing it over needs an open document.
        [Fact]
        public void SkanerWybierzISkanuj()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                // An empty scanner id stands for no scanner chosen yet, so the first scan below
                // has to refuse.
                ParProg.SkanerID = "";
                Ui.Wywolaj(menu, "toolPionSkanuj_Click", null, EventArgs.Empty);
                panSkaner pan = Panel<panSkaner>(menu);
                PictureBox pic = Ui.Pole<PictureBox>(pan, "picPodglad");
                using (Dialogi d = new Dialogi())
                {
                    // Scanning without a scanner puts up a message (Teksty[0]) and leaves the
                    // preview empty.
                    Klik(pan, "toolSkanerSkanuj");
                    Assert.Null(pic.Image);
                    Klik(pan, "toolSkanerWybierz");
                    string id = ParProg.SkanerID;
                    Assert.NotEqual("", id);
                    // Clearing the values in memory and calling ParProg.Odczyt proves the choice
                    // was saved and read back, not just kept in memory.
                    ParProg.SkanerID = ParProg.SkanerNazwa = "";
                    ParProg.Odczyt();
                    Assert.Equal(id, ParProg.SkanerID);
                    Assert.Equal("Skaner WIA", ParProg.SkanerNazwa);

                    Klik(pan, "toolSkanerSkanuj");
                    // The scanned page is 1240 by 1754 pixels, and a pixel near its middle must be
                    // pure white.
                    Bitmap strona = (Bitmap)pic.Image;
                    Assert.Equal(new Size(1240, 1754), strona.Size);
                    Assert.Equal(Color.White.ToArgb(), strona.GetPixel(600, 900).ToArgb());
                    // With no document open for editing, handing over the page only shows a
                    // message (Teksty[1]), and the button stays enabled for a later attempt.
                    Klik(pan, "toolSkanerDodaj");
                    Assert.True(Ui.Pole<ToolStripButton>(pan, "toolSkanerDodaj").Enabled);
                    Assert.Equal(2, d.Teksty.Count);
                    Assert.Contains("Wybierz skaner", d.Teksty[0]);
                    Assert.Contains("Otwórz do edycji dokument", d.Teksty[1]);
                }
            });
        }

        // D28: a document's attachments in the scanner preview, opened as karKADOK's "Otwórz w podglądzie skanera"
        // opens it (kanid|plik_id|zrsid|nazwisko|symbol); an image is shown, another file leaves the preview empty.
        [Fact]
        public void PodgladZalacznika()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                // The register's folder '\R1' resolves under ParBaza.ZrodlaFolder, so the
                // attachment files must exist at ZrodlaFolder/R1/ with exactly the names stored in
                // the plik column.
                Directory.CreateDirectory(ParBaza.ZrodlaFolder + "/R1");
                Sql("INSERT INTO kan_rejestry (rej_id, nazwa, symbol, folder) VALUES (1, 'Pisma', 'P', '\\R1')");
                Sql("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma) VALUES (7, 1, '1', '2024-01-01', 1, 0, 0, 1, 1, 1)");
                Sql("INSERT INTO kan_dokumenty_pliki (plik_id, kan_id, kan_lp, data, grupa, nazwa, plik, wpr_user_id) VALUES (11, 7, 0, '2024-01-01', 'aktualne', 'Pismo', 'Pismo [11,ADM,0].png', 1)");
                Sql("INSERT INTO kan_dokumenty_pliki (plik_id, kan_id, kan_lp, data, grupa, nazwa, plik, wpr_user_id) VALUES (12, 7, 1, '2024-01-01', 'aktualne', 'Notatka', 'Notatka [12,ADM,0].txt', 1)");
                using (Bitmap b = new Bitmap(30, 40)) b.Save(ParBaza.ZrodlaFolder + "/R1/Pismo [11,ADM,0].png", ImageFormat.Png);
                File.WriteAllText(ParBaza.ZrodlaFolder + "/R1/Notatka [12,ADM,0].txt", "tekst");

                // Both calls open the same document 7 in the same panel; the second call's file
                // (plik_id 12) ends up selected, and its symbol and name fill the document label.
                foreach (string id in new[] { "7|11||Pismo|P/1", "7|12|0|Notatka|P/1" }) // the first without a register number
                    FunProg.ZasobnikOtworz(null, Ui.Pole<TreeView>(menu, "treeMenu"), Ui.Pole<Panel>(menu, "panZasobnik"), "pan_skaner", id, "", "");
                panSkaner pan = Panel<panSkaner>(menu);
                ListBox lista = Ui.Pole<ListBox>(pan, "lstPliki");
                Assert.Equal(new[] { "Pismo", "Notatka" }, lista.Items.Cast<object>().Select(o => o.ToString()));
                // The selected entry is the .txt file, which is not an image, so the preview stays
                // empty.
                Assert.Equal(1, lista.SelectedIndex);
                Assert.Null(Ui.Pole<PictureBox>(pan, "picPodglad").Image);
                // Selecting the .png entry loads the 30 by 40 bitmap saved above.
                lista.SelectedIndex = 0;
                Assert.Equal(new Size(30, 40), Ui.Pole<PictureBox>(pan, "picPodglad").Image.Size);
                Assert.Equal("P/1 Notatka", Ui.Pole<Label>(pan, "labDokument").Text);
            });
        }

        // A register "Pisma" (files in folder R1) with the user's own documents, opened the way the tree opens it.
        static karKADOK Rejestr(out mdiMenu menu, params string[] dotyczy)
        {
            Baza.Nowa();
            // Gives user 1 full access to registers and to entering into them, then reloads the
            // user's settings so the tree and form see those rights.
            Sql("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry', 'wszystkie', '')");
            Sql("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry_wpr', 'wszystkie', 'wszystkie')");
            Assert.True(ParSys.Odczyt(ParSys.UserLogin));
            Sql("INSERT INTO kan_rejestry (rej_id, nazwa, symbol, dokumenty, folder) VALUES (1, 'Pisma', 'P', '1', '\\R1')");
            Sql("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (1, 'Pismo', 'PI')");
            for (int i = 0; i < dotyczy.Length; i++)
                Sql("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_numer, rej_order, rej_data, dok_data, dok_numer, dok_id, dok_dotyczy, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma) VALUES (" + (i + 1) + ", 1, 'P/" + (i + 1) + "', '202401" + (i + 1).ToString("D9") + "0001', '2024-01-01', '2024-01-01', 'N/1', 1, '" + dotyczy[i] + "', 0, 0, 1, 1, 1)");
            menu = Baza.OknoGlowne();
            Directory.CreateDirectory(ParBaza.ZrodlaFolder + "/R1");
            // The register node is the child of "Rejestry" whose Tag is "rdx1", matching rej_id 1;
            // refreshing it opens the documents form kept in form_dok.
            TreeNode rejestr = Ui.Pole<TreeView>(menu, "treeMenu").Nodes["Rejestry"].Nodes.Cast<TreeNode>().Single(n => n.Tag.ToString() == "rdx1");
            Ui.Wywolaj(menu, "TreeNodeRefresh", rejestr);
            return Ui.Pole<karKADOK>(menu, "form_dok");
        }

        // J1 in the documents list (karKADOK's virtual grid): found, next, not found.
        [Fact]
        public void ZnajdzWDokumentach()
        {
            Ui.Run(() =>
            {
                mdiMenu menu;
                karKADOK kad = Rejestr(out menu, "Umowa najmu", "Faktura", "umowa serwisowa");
                Ui.Wywolaj(kad, "menuKADOKZnajdz_Click", null, EventArgs.Empty);
                panZnajdz pan = Panel<panZnajdz>(menu);
                DataGridView grid = Ui.Pole<DataGridView>(kad, "gridKANDOK");
                Func<string, string> szukaj = (przycisk) => { Klik(pan, przycisk); return grid.CurrentRow.Cells["kan_id"].Value.ToString(); };

                // An uppercase query matches "Umowa najmu" (id 1) and "umowa serwisowa" (id 3) but
                // not "Faktura" (id 2).
                Ui.Pole<TextBox>(pan, "txtSzukaj").Text = "UMOWA";
                string pierwszy = szukaj("butZnajdz");
                string drugi = szukaj("butNastepny");
                // The virtual grid's row order is not fixed here, so the test compares the two
                // found ids sorted rather than in sequence.
                Assert.Equal(new[] { "1", "3" }, new[] { pierwszy, drugi }.OrderBy(k => k));
                // A third press wraps back to the first hit.
                Assert.Equal(pierwszy, szukaj("butNastepny"));
                Ui.Pole<TextBox>(pan, "txtSzukaj").Text = "Decyzja";
                // A query with no match leaves the current row where it was and sets the not-found
                // label.
                Assert.Equal(pierwszy, szukaj("butNastepny"));
                Assert.Equal("Nie znaleziono.", Ui.Pole<Label>(pan, "labWynik").Text);
            });
        }

        // D25 + D28: "Skanuj..." on a document open for editing: the page scanned in the panel is handed to the
        // document's attachments and saved with it ("Zastosuj"); the saved scan then opens in the scanner preview.
        [Fact]
        public void SkanDoDokumentu()
        {
            Ui.Run(() =>
            {
                mdiMenu menu;
                karKADOK kad = Rejestr(out menu, "Umowa najmu");
                using (Dialogi d = new Dialogi())
                {
                    // The document must be open for editing, otherwise handing over the scan ends
                    // with the message seen in SkanerWybierzISkanuj.
                    Ui.Wywolaj(kad, "toolKADOK_butEdycja_Click", null, EventArgs.Empty);
                    Ui.Wywolaj(kad, "menuZrodloSkanuj_Click", null, EventArgs.Empty);
                    panSkaner pan = Panel<panSkaner>(menu);
                    Klik(pan, "toolSkanerWybierz");
                    Klik(pan, "toolSkanerSkanuj");
                    Klik(pan, "toolSkanerDodaj");
                    ListView lstZal = Ui.Pole<ListView>(kad, "lstZal");
                    // The handed-over page shows as one attachment tagged "N", which marks it as
                    // not yet saved.
                    Assert.Equal("N", lstZal.Items.Cast<ListViewItem>().Single().Tag);
                    Ui.Wywolaj(kad, "butZastosuj_Click", null, EventArgs.Empty);
                    // Saving with "Zastosuj" must raise no message at all.
                    Assert.Empty(d.Teksty);
                    // Default "" means a missing row fails StartsWith, and the saved file must sit
                    // in the register folder under the stored name.
                    string plik = FunBaza.ExecuteSelectStr("SELECT plik FROM kan_dokumenty_pliki WHERE kan_id = 1", "");
                    Assert.StartsWith("Skan ", plik);
                    Assert.True(File.Exists(ParBaza.ZrodlaFolder + "/R1/" + plik));

                    // Switches tabDotyczy to its third tab and selects the only attachment, so
                    // menuZrodloSkaner opens that saved file in the scanner panel.
                    Ui.Pole<TabControl>(kad, "tabDotyczy").SelectedIndex = 2;
                    lstZal.Items[0].Selected = true;
                    Ui.Wywolaj(kad, "menuZrodloSkaner_Click", null, EventArgs.Empty);
                    // The saved scan is the first entry in the panel's list, and its preview keeps
                    // the 1240 by 1754 size the scan had.
                    Assert.Equal(0, Ui.Pole<ListBox>(pan, "lstPliki").SelectedIndex);
                    Assert.Equal(new Size(1240, 1754), Ui.Pole<PictureBox>(pan, "picPodglad").Image.Size);
                }
            });
        }
    }
}
