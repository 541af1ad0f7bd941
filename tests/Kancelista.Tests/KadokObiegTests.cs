/*
 * Integration tests that drive the document window through a whole circulation, then through
 * versioning in a register that keeps versions. Each test builds a fresh database with
 * KadokTests.Rejestr and adds users with Baza.Uzytkownik. Jako switches between users by disposing
 * the main window and logging in again, so every window is fetched anew from the returned menu.
 * Handlers are invoked by name through Ui.Wywolaj. A Dialogi scope answers message boxes in order
 * and records their texts, and the tests count these texts to prove no unexpected prompt appeared.
 * The document under test is always kan_id 1, read back with Dokument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Kancelista.Tests.KadokTests;

namespace Kancelista.Tests
{
    // the documents window: circulation between users and versions (helpers in KadokTests)
    public class KadokObiegTests
    {
        // the main window again, logged in as another user
        internal static mdiMenu Jako(mdiMenu menu, string baza, string login)
        {
            // The old main window is disposed before the next login, so windows taken from it are
            // not reused afterwards.
            menu.Dispose();
            Baza.Zaloguj(baza, login);
            return Baza.OknoGlowne();
        }

        // the row menu opened on the only (or the given) row, as a right click opens it
        internal static karKADOK MenuWiersza(mdiMenu menu, string tag)
        {
            karKADOK okno = Okno(menu, tag);
            // Row 0 is selected because the node opened here is expected to list just this one
            // document.
            Grid(okno).Rows[0].Selected = true;
            // Raising the Opening handler makes the window decide which row-menu items are
            // Available for the selected row. Callers then assert on those items.
            Ui.Wywolaj(okno, "menuKADOK_Opening", null, new System.ComponentModel.CancelEventArgs());
            return okno;
        }

        /// <summary>
        /// Callers join several columns with || so that one assertion compares them all. In SQLite
        /// a NULL operand makes the whole concatenation NULL, so nullable columns are wrapped in
        /// ifnull.
        /// </summary>
        internal static string Dokument(string pola) { return FunBaza.ExecuteSelectStr("SELECT " + pola + " FROM kan_dokumenty WHERE kan_id = 1", ""); }

        // D12-D17: dispatch to a user, his receipt, status, dispatch on from the row menu, withdrawal, take-over by
        // the holder's superior; the circulation grid of the document
        [Fact]
        public void ObiegDyspozycjaOdbiorStatusWycofaniePrzejecie()
        {
            Ui.Run(() =>
            {
                string baza = Rejestr();
                // The first user may see and enter every register and see every user. The second
                // user's db_users entry names the first user's id with a suffix, and the later
                // take-over depends on that entry.
                int jan = Baza.Uzytkownik("jan", "JK", "kan_rejestry=wszystkie", "kan_rejestry_wpr=wszystkie", "db_users=wszystkie");
                int ewa = Baza.Uzytkownik("ewa", "EW", "kan_rejestry=wszystkie", "db_users=wszystkie|" + jan + "n");
                // Status 7, "Pilne", is owned by the first user and is the entry later picked from
                // his status menu.
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_statusy (stat_id, user_id, nazwa, kolejnosc) VALUES (7, " + jan + ", 'Pilne', 1)"));
                // a receipt rule (created by the admin) and no transfer rule: any dispatch is allowed
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty_obieg (dok_id, lp, dyspozycja, user_id, user_grupa_id) VALUES (1, 0, 'bezwzględna', 1, 0)"));
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "AB/1";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek";
                    FunBaza.ComboBoxSetValue(Ui.Pole<ComboBox>(okno, "cmbdo"), jan.ToString());
                    // Once a receiver is chosen, the note field for the receiver becomes editable.
                    Assert.False(Ui.Pole<TextBox>(okno, "txtuwagido").ReadOnly);
                    Ui.Pole<TextBox>(okno, "txtuwagido").Text = "Proszę o opinię";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    // Expected after the save: the admin (1) is sender and still holder, the
                    // chosen user is addressee, and the circulation step is 1.
                    Assert.Equal("1|1|" + jan + "|1", Dokument("user_id_od || '|' || user_id_ma || '|' || user_id_do || '|' || dok_obieg"));

                    menu = Jako(menu, baza, "jan");
                    // Tree nodes are found by their tag, which is a prefix followed by a user or
                    // register id.
                    okno = MenuWiersza(menu, "ruo" + jan);
                    // Before receipt the row offers Odbior but not Dysponuj.
                    Assert.True(Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKOdbior").Available);
                    Assert.False(Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKDysponuj").Available);
                    Ui.Wywolaj(okno, "menuKADOKOdbior_Click", null, EventArgs.Empty);
                    // Receipt makes the user the holder, clears the addressee and moves the step
                    // to 2.
                    Assert.Equal("1|" + jan + "||2", Dokument("user_id_od || '|' || user_id_ma || '|' || ifnull(user_id_do, '') || '|' || dok_obieg"));
                    // The same node, reopened, no longer lists the received document.
                    Assert.Equal(0, Grid(Okno(menu, "ruo" + jan)).RowCount);
                    // the next new document is entered as usual after the receipt shown read-only
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    // Nowy after a read-only view must bring back the editable card, with the save
                    // button text and the features grid in their edit state.
                    Assert.Equal("Zapisz", Ui.Pole<Button>(okno, "butZapisz").Text);
                    Assert.False(Ui.Pole<DataGridView>(okno, "gridPar").ReadOnly);
                    // and is held to the receipt rule (from the Administrator), not to the shown document's step
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "AB/2";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Oferta";
                    // With the current user as sender, the save is refused, and the refusal text
                    // is found among all recorded dialog texts.
                    FunBaza.ComboBoxSetValue(Ui.Pole<ComboBox>(okno, "cmbod"), jan.ToString());
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Contains("Bezwzględnie jest wymagane", d.Wszystkie);
                    // Anuluj drops the refused card, so it raises no unsaved-changes prompt later.
                    Ui.Wywolaj(okno, "butAnuluj_Click", null, EventArgs.Empty);

                    okno = MenuWiersza(menu, "rum" + jan);
                    ToolStripMenuItem status = Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKStatus");
                    Assert.True(status.Available);
                    // The status is picked through the drop-down's ItemClicked event, with the
                    // item looked up by its name. The reloaded grid shows it in st__nazwa.
                    Ui.Wywolaj(okno, "menuKADOKStatus_DropDownItemClicked", status, new ToolStripItemClickedEventArgs(status.DropDownItems["Pilne"]));
                    Assert.Equal(new[] { "Pilne" }, Kolumna(okno, "st__nazwa"));

                    ToolStripMenuItem dysponuj = Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKDysponuj");
                    // Opening the menu again rebuilds the dispatch targets: the administrator and
                    // the second user, each with an arrow.
                    Ui.Wywolaj(okno, "menuKADOK_Opening", null, new System.ComponentModel.CancelEventArgs());
                    Assert.Equal(new[] { " -> Administrator", " -> Użytkownik ewa" }, dysponuj.DropDownItems.Cast<ToolStripItem>().Select(p => p.Text));
                    // Choosing the first target puts the admin's id 1 in user_id_do.
                    Ui.Wywolaj(okno, "menuKADOKDysponuj_DropDownItemClicked", dysponuj, new ToolStripItemClickedEventArgs(dysponuj.DropDownItems[0]));
                    Assert.Equal("1", Dokument("user_id_do"));

                    okno = MenuWiersza(menu, "rud" + jan);
                    Assert.True(Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKWycofaj").Available);
                    // Withdrawal clears the addressee again.
                    Ui.Wywolaj(okno, "menuKADOKWycofaj_Click", null, EventArgs.Empty);
                    Assert.Equal("", Dokument("ifnull(user_id_do, '')"));

                    menu = Jako(menu, baza, "ewa");
                    // The second user sees the first user's document under the first user's node,
                    // with Przejmij available.
                    okno = MenuWiersza(menu, "rux" + jan);
                    Assert.True(Ui.Pole<ToolStripMenuItem>(okno, "menuKADOKPrzejmij").Available);
                    // The take-over asks for confirmation. It then records the previous holder as
                    // sender and the second user as holder, and sets step 3.
                    Ui.Wywolaj(okno, "menuKADOKPrzejmij_Click", null, EventArgs.Empty);
                    Assert.Contains("Nastąpi przejęcie dokumentu", d.Wszystkie);
                    Assert.Equal(jan + "|" + ewa + "|3", Dokument("user_id_od || '|' || user_id_ma || '|' || dok_obieg"));

                    // The document is now under the second user's own node, where its preview
                    // fills the circulation grid.
                    okno = Okno(menu, "rum" + ewa);
                    Grid(okno).Rows[0].Selected = true;
                    Ui.Wywolaj(okno, "toolKADOK_butPodglad_Click", null, EventArgs.Empty);
                    DataGridView obieg = Ui.Pole<DataGridView>(okno, "gridobieg");
                    // Row 0 is not checked. Row 1 carries the dispatch note, row 2 the first
                    // user's dispatch to the second, and row 3 the take-over.
                    Assert.Equal(4, obieg.RowCount);
                    Assert.Contains("Proszę o opinię", obieg.Rows[1].Cells["coldyspozycje"].Value.ToString());
                    Assert.StartsWith("Użytkownik jan", obieg.Rows[2].Cells["coluser"].Value.ToString());
                    Assert.StartsWith("-> Użytkownik ewa", obieg.Rows[2].Cells["coldyspozycje"].Value.ToString());
                    Assert.StartsWith("Użytkownik ewa", obieg.Rows[3].Cells["coluser"].Value.ToString());
                    // Only two dialogs appeared in the whole test: the rule refusal and the
                    // take-over confirmation.
                    Assert.Equal(2, d.Teksty.Count);
                }
            });
        }

        internal static List<string> Wersje(karKADOK okno)
        {
            // Returns each version item's Value in list order. Cast throws if any item is not a
            // ComboItemStrValue.
            return Ui.Pole<ComboBox>(okno, "cmbWersja").Items.Cast<ComboItemStrValue>().Select(w => w.Value).ToList();
        }

        // D18-D20: in a register that keeps versions ("W") the receiver of a document edits it only as a new version;
        // an older version is shown read-only; deleting the last version restores the previous one
        [Fact]
        public void WersjeNowaPodgladUsuniecie()
        {
            Ui.Run(() =>
            {
                string baza = Rejestr();
                // Rejestr created the register with 'MA'. Here every register is switched to 'WW',
                // the versioned mode this test needs.
                Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_rejestry SET modyfikacja = 'WW'"));
                int jan = Baza.Uzytkownik("jan", "JK", "kan_rejestry=wszystkie");
                // The admin's db_users_do row names the receiver with 'bezakcept'. So the dispatch
                // below lands with him directly: he becomes holder, there is no addressee, and the
                // step is 2.
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'db_users_do', '" + jan + "', 'bezakcept')"));
                Baza.Zaloguj(baza, "admin");
                mdiMenu menu = Baza.OknoGlowne();
                karKADOK okno = Okno(menu, "rdx1");
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    // dispatched to a user who needs no acceptance: he holds it at once
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    Ui.Pole<TextBox>(okno, "txtdok_numer").Text = "AB/1";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Umowa";
                    FunBaza.ComboBoxSetValue(Ui.Pole<ComboBox>(okno, "cmbdo"), jan.ToString());
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Equal("1|" + jan + "||2", Dokument("user_id_od || '|' || user_id_ma || '|' || ifnull(user_id_do, '') || '|' || dok_obieg"));

                    menu = Jako(menu, baza, "jan");
                    okno = Okno(menu, "rum" + jan);
                    Grid(okno).Rows[0].Selected = true;
                    // His preview is read-only apart from the version combo, which offers version
                    // 0 and "+" for a new version.
                    Ui.Wywolaj(okno, "toolKADOK_butPodglad_Click", null, EventArgs.Empty);
                    Assert.Equal("Podgląd: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    Assert.True(Ui.Pole<TextBox>(okno, "txtdok_dotyczy").ReadOnly);
                    Assert.True(Ui.Pole<TextBox>(okno, "txtkon_kontakt").ReadOnly);
                    Assert.True(Ui.Pole<TextBox>(okno, "txtkon_nazwa").ReadOnly);
                    ComboBox wersja = Ui.Pole<ComboBox>(okno, "cmbWersja");
                    Assert.True(wersja.Enabled);
                    Assert.Equal(new[] { "0", "+" }, Wersje(okno));
                    // Choosing "+" switches the card to version editing, as the tab title shows.
                    wersja.SelectedValue = "+";
                    Assert.Equal("Edycja wersji: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Umowa z aneksem";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    // The save raises dok_wersja to 1 in the live row.
                    Assert.Equal("1|Umowa z aneksem", Dokument("dok_wersja || '|' || dok_dotyczy"));
                    // The previous content is copied to wer_dokumenty as version 0.
                    Assert.Equal("0|Umowa", FunBaza.ExecuteSelectStr("SELECT dok_wersja || '|' || dok_dotyczy FROM wer_dokumenty", ""));

                    // a second new version archives the first
                    Grid(okno).Rows[0].Selected = true;
                    Ui.Wywolaj(okno, "toolKADOK_butPodglad_Click", null, EventArgs.Empty);
                    wersja.SelectedValue = "+";
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Umowa z aneksem 2";
                    Ui.Wywolaj(okno, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Equal("2|Umowa z aneksem 2", Dokument("dok_wersja || '|' || dok_dotyczy"));
                    // The live row now holds version 2, and the archive holds versions 0 and 1.
                    Assert.Equal("0|Umowa;1|Umowa z aneksem", FunBaza.ExecuteSelectStr("SELECT group_concat(dok_wersja || '|' || dok_dotyczy, ';') FROM wer_dokumenty", ""));

                    Grid(okno).Rows[0].Selected = true;
                    Ui.Wywolaj(okno, "toolKADOK_butPodglad_Click", null, EventArgs.Empty);
                    // With older versions present, "x" for deleting the last version is added, and
                    // the current version 2 is preselected.
                    Assert.Equal(new[] { "0", "1", "2", "+", "x" }, Wersje(okno));
                    Assert.Equal("2", wersja.SelectedValue);
                    wersja.SelectedValue = "0";
                    Assert.Equal("Podgląd wersji: PIS Nr AB/1", Ui.Pole<TabPage>(okno, "tabDokument").Text);
                    Assert.Equal("Umowa", Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text);
                    // An archived version is shown with saving disabled.
                    Assert.False(Ui.Pole<Button>(okno, "butZapisz").Enabled);

                    // Choosing "x" asks for confirmation, and that prompt is the only dialog in
                    // this scope.
                    wersja.SelectedValue = "x";
                    Assert.Contains("Usunać ostatnią wersję", d.Wszystkie);
                    Assert.Single(d.Teksty);
                }
                // Deleting version 2 puts version 1 back into the live row from the archive.
                Assert.Equal("1|Umowa z aneksem", Dokument("dok_wersja || '|' || dok_dotyczy"));
                Assert.Equal("", Dokument("dok_uwagi"));
                // Only version 0 is left archived, and 2 has left the combo.
                Assert.Equal(1, FunBaza.ExecuteSelectInt("SELECT count(*) FROM wer_dokumenty", -1, -1));
                Assert.Equal(new[] { "0", "1", "+", "x" }, Wersje(okno));

                // while another station holds the database the restore shows the error and changes nothing
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    // Zajeta holds a competing write lock while the selection handler runs, and
                    // the using block releases the lock right after the handler returns.
                    using (Zajeta(baza)) Ui.Pole<ComboBox>(okno, "cmbWersja").SelectedValue = "x";
                    Assert.Contains("Błąd usuwania ostatniej wersji", d.Wszystkie);
                }
                // The failed restore leaves the live row as it was.
                Assert.Equal("1|Umowa z aneksem", Dokument("dok_wersja || '|' || dok_dotyczy"));
            });
        }
    }
}
