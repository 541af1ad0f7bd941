/*
 * Drives the Kontakty window through its handlers and fields with Ui.Wywolaj and Ui.Pole, on a
 * fresh database from Baza.Nowa, and checks both the controls and the rows written to
 * kan_kontakty. Each test runs inside Ui.Run and wraps its work in a Dialogi, whose listed
 * DialogResult values answer the program's message boxes in turn; d.Teksty and d.Wszystkie then
 * hold the texts shown. The order within a test is always create the database, seed it with Dane,
 * then open the window, because the window loads its lists and combos when it opens.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // Kartoteka > Kontakty (karKAKNT) opened from the menu as the program does; the contractor and
    // representative pickers (karSWKON/karSWPRZ) call DokumentWpiszKontrahenta/Przedstawiciela.
    public class KontaktyTests
    {
        /// <summary>
        /// Calls the menu handler with a null sender, as a click would, and reads the window back
        /// from the main form's form_knt field, so the test holds the same instance the menu keeps;
        /// a second call (as in the layout test) returns whatever the handler leaves there.
        /// </summary>
        static karKAKNT Otworz(mdiMenu menu)
        {
            Ui.Wywolaj(menu, "menuKartotekaKontakty_Click", null, EventArgs.Empty);
            return Ui.Pole<karKAKNT>(menu, "form_knt");
        }

        /// <summary>
        /// With rodzaje false, slo_kontakty_grupy stays empty, which makes a save offer the kinds
        /// dictionary. Contractor 1 has a full address, so its name box shows two lines.
        /// Representative 2 has a NULL kon_id, so after contractor 1 is chosen only representative
        /// 1 joins "(brak)" in the picker.
        /// </summary>
        static void Dane(bool rodzaje = true)
        {
            if (rodzaje) FunBaza.ExecuteNonQuery("INSERT INTO slo_kontakty_grupy (grupa_id, nazwa) VALUES (1, 'Spotkanie')");
            if (rodzaje) FunBaza.ExecuteNonQuery("INSERT INTO slo_kontakty_grupy (grupa_id, nazwa) VALUES (2, 'Telefon')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_kontrahenci (kon_id, nazwa, kodpocz, miejscowosc, ulica) VALUES (1, 'Firma A', '00-001', 'Warszawa', 'Polna 1')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_przedstawiciele (przed_id, kon_id, nazwa) VALUES (1, 1, 'Jan Kowalski')");
            FunBaza.ExecuteNonQuery("INSERT INTO slo_przedstawiciele (przed_id, kon_id, nazwa) VALUES (2, NULL, 'Anna Wolna')");
        }

        // E3, E5, E6, E7, E9, E10: a new contact with a contractor, its representative and document,
        // our participants, place, hour and a follow-up; read back for editing, changed, deleted.
        [Fact]
        public void KontaktNowyEdycjaUsuniecie()
        {
            Ui.Run(() =>
            {
                // Only the delete at the end asks questions: the first gets No and the second gets
                // Yes. d.Wszystkie staying empty after the first save shows that nothing else is
                // shown.
                using (Dialogi d = new Dialogi(null, DialogResult.No, DialogResult.Yes))
                {
                    Baza.Nowa();
                    Dane();
                    // A "Faktura" document of contractor 1 with id 7; once contractor 1 is
                    // entered, the card lists it as symbol plus number ("FV 12/2026"), and ticking
                    // it writes 7 to kan_ids.
                    FunBaza.ExecuteNonQuery("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (1, 'Faktura', 'FV')");
                    FunBaza.ExecuteNonQuery("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_numer, dok_data, dok_obieg, dok_wersja, kon_id, user_id_wpr, user_id_od, user_id_ma) VALUES (7, 1, '1', GETDATE(), 1, '12/2026', GETDATE(), 0, 1, 1, 1, 1, 1)");
                    // A second user, so cblistmy holds two people; ticking both gives users_ids
                    // "1," followed by this id.
                    int ola = Baza.Uzytkownik("ola", "OLA");
                    karKAKNT k = Otworz(Baza.OknoGlowne());
                    Assert.Equal("Kontakty", k.Text);
                    Ui.Wywolaj(k, "toolKAKNT_butdodaj_Click", null, EventArgs.Empty);
                    Assert.Equal("Nowy kontakt", Ui.Pole<TabPage>(k, "tabDokument").Text);
                    // Called the way the contractor picker calls it; it fills the name box with
                    // the name, then a line break and "kod miejscowość ulica", and reloads the
                    // representative combo for that contractor.
                    k.DokumentWpiszKontrahenta(1);
                    Assert.Equal("Firma A\r\n00-001 Warszawa Polna 1", Ui.Pole<TextBox>(k, "txtkon_nazwa").Text);
                    ComboBox przed = Ui.Pole<ComboBox>(k, "cmbprzed");
                    Assert.Equal(2, przed.Items.Count); // (brak), Jan Kowalski
                    przed.SelectedIndex = 1;
                    ListView dok = Ui.Pole<ListView>(k, "lstdokumenty");
                    Assert.Equal("FV 12/2026", dok.Items[0].Text);
                    dok.Items[0].Checked = true;
                    // The combos' values are long ids, so 2L selects "Telefon".
                    Ui.Pole<ComboBox>(k, "cmbslokntgru").SelectedValue = 2L;
                    Ui.Pole<DateTimePicker>(k, "txtdata").Value = new DateTime(2026, 3, 2);
                    // Only the time part is used: the stored data is txtdata's date plus this
                    // 10:30, so the 2000-01-01 date is dropped.
                    Ui.Pole<DateTimePicker>(k, "txtgodz").Value = new DateTime(2000, 1, 1, 10, 30, 0);
                    Ui.Pole<TextBox>(k, "txttemat").Text = "Umowa";
                    Ui.Pole<TextBox>(k, "txtmiejsce").Text = "Biuro";
                    Ui.Pole<TextBox>(k, "txtnotatka").Text = "Uzgodniono";
                    CheckedListBox my = Ui.Pole<CheckedListBox>(k, "cblistmy");
                    for (int i = 0; i < my.Items.Count; i++) my.SetItemChecked(i, true);
                    Ui.Pole<ComboBox>(k, "cmbnasgrupa").SelectedValue = 1L;
                    Ui.Pole<DateTimePicker>(k, "txtnasdata").Value = new DateTime(2026, 3, 9);
                    Ui.Pole<DateTimePicker>(k, "txtnasgodz").Value = new DateTime(2000, 1, 1, 9, 0, 0);
                    Ui.Pole<TextBox>(k, "txtnasuwagi").Text = "Podpis";
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Equal("", d.Wszystkie);
                    // Traced: knt_id 1; 2026-03-02 plus 10:30; grupa_id 2; kon_id 1; przed_id 1;
                    // kan_ids 7; users_ids admin then ola; przeds_ids 1; nas_grupa 1; the
                    // follow-up date joined with 09:00; and wpr_user_id 1, the user who saved.
                    Assert.Equal("1|2026-03-02 10:30|2|Umowa|Biuro|Uzgodniono|1|1|7|1," + ola + "|1|1|2026-03-09 09:00|Podpis|1",
                        Sql.Wiersz("SELECT knt_id, data, grupa_id, temat, miejsce, notatka, kon_id, przed_id, kan_ids, users_ids, przeds_ids, nas_grupa, nas_data, nas_uwagi, wpr_user_id FROM kan_kontakty"));
                    DataGridView g = Ui.Pole<DataGridView>(k, "gridKAKNT");
                    // A successful save returns to the list tab, where the grid joins name and
                    // address with a comma, not with the line break used in the card.
                    Assert.Equal(0, Ui.Pole<TabControl>(k, "tabKAKNT").SelectedIndex);
                    Assert.Equal("Firma A, 00-001 Warszawa Polna 1", g.Rows[0].Cells["k__kon_nazwa"].Value);
                    Assert.Equal("Jan Kowalski", g.Rows[0].Cells["p__nazwa"].Value);

                    // edit: everything read back, a change is written with the editor
                    g.Rows[0].Selected = true;
                    // Edit loads the selected grid row; the tab title carries its knt_id, and
                    // every field checked below is read back from the row saved above.
                    Ui.Wywolaj(k, "toolKAKNT_butedycja_Click", null, EventArgs.Empty);
                    Assert.Equal("Edycja: 1", Ui.Pole<TabPage>(k, "tabDokument").Text);
                    Assert.Equal("Biuro", Ui.Pole<TextBox>(k, "txtmiejsce").Text);
                    Assert.Equal("10:30", Ui.Pole<DateTimePicker>(k, "txtgodz").Value.ToString("HH:mm"));
                    Assert.Equal("Telefon", Ui.Pole<ComboBox>(k, "cmbslokntgru").Text);
                    Assert.Equal("Jan Kowalski", przed.Text);
                    Assert.True(dok.Items[0].Checked);
                    Assert.Equal(2, my.CheckedItems.Count);
                    Assert.Equal("Podpis", Ui.Pole<TextBox>(k, "txtnasuwagi").Text);
                    Ui.Pole<TextBox>(k, "txttemat").Text = "Umowa 2";
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    // An update keeps the other columns and sets mod_user_id to the saving user.
                    Assert.Equal("Umowa 2|Biuro|1", Sql.Wiersz("SELECT temat, miejsce, mod_user_id FROM kan_kontakty"));

                    // a representative without a contractor; "Anuluj" leaves it unsaved
                    Ui.Wywolaj(k, "toolKAKNT_butdodaj_Click", null, EventArgs.Empty);
                    // With no contractor, the representative is written straight into the combo
                    // text.
                    k.DokumentWpiszPrzedstawiciela(2);
                    Assert.Equal("Anna Wolna", przed.Text);
                    Assert.Equal(DateTime.Today, Ui.Pole<DateTimePicker>(k, "txtdata").Value.Date); // a new card starts new
                    // A new card resets everything: no kind selected (-1), the follow-up kind
                    // shows "(brak)", no documents are listed because there is no contractor, and
                    // one participant is ticked instead of the two kept from the edit.
                    Assert.Equal("-1|(brak)|0|1", Ui.Pole<ComboBox>(k, "cmbslokntgru").SelectedIndex + "|" + Ui.Pole<ComboBox>(k, "cmbnasgrupa").Text + "|" + dok.Items.Count + "|" + my.CheckedItems.Count);
                    Ui.Wywolaj(k, "butAnuluj_Click", null, EventArgs.Empty);
                    Assert.Equal(0, Ui.Pole<TabControl>(k, "tabKAKNT").SelectedIndex);
                    // Cancel writes nothing and goes back to the list; the count stays at 1.
                    Assert.Equal("1", Sql.Wiersz("SELECT count(*) FROM kan_kontakty"));

                    // delete: "No" keeps it, "Yes" removes it
                    g.Rows[0].Selected = true;
                    // The first question gets No, so the row stays; the second gets Yes, and both
                    // the table row and the grid row go.
                    Ui.Wywolaj(k, "toolKAKNT_butusun_Click", null, EventArgs.Empty);
                    Assert.Equal("1", Sql.Wiersz("SELECT count(*) FROM kan_kontakty"));
                    Ui.Wywolaj(k, "toolKAKNT_butusun_Click", null, EventArgs.Empty);
                    Assert.Equal("0", Sql.Wiersz("SELECT count(*) FROM kan_kontakty"));
                    Assert.Equal(0, g.Rows.Count);
                    // Teksty[1] is the question from the second delete; it names the contact by
                    // its changed subject.
                    Assert.Contains("Notatka: Umowa 2 - zostanie usunięty", d.Teksty[1]);
                }
            });
        }

        // Without any kind of contact saving offers the kinds dictionary ("Yes" opens it in the side
        // panel; kinds added or deleted there reach the window's combos, FunSys.ComboBoxRefresh; the
        // panel collapsed by saving opens again); a contact without a contractor/representative or
        // without a subject is refused.
        [Fact]
        public void KontaktRodzajeZeSlownikaIOdmowy()
        {
            Ui.Run(() =>
            {
                // Every message gets Yes: the kinds question opens the dictionary, and the refusal
                // messages get the same answer.
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    Baza.Nowa();
                    Dane(false);
                    mdiMenu menu = Baza.OknoGlowne();
                    karKAKNT k = Otworz(menu);
                    Ui.Wywolaj(k, "toolKAKNT_butdodaj_Click", null, EventArgs.Empty);
                    // With no kinds defined, the save asks Teksty[0] and stops there.
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Contains("Chcesz zdefiniować rodzaje kontaktów teraz?", d.Teksty[0]);
                    // SlownikiTests.Panelu finds the dictionary form in the side panel by its
                    // table name.
                    sloSloMaly s = (sloSloMaly)SlownikiTests.Panelu(menu, "slo_kontakty_grupy");
                    Assert.Equal("Rodzaje kontaktów", s.Text);
                    Ui.Wywolaj(s, "toolSloNowy_Click", null, EventArgs.Empty);
                    SlownikiTests.Wpisz(Ui.Pole<DataGridView>(s, "gridSlo"), 0, 1, "Wizyta");
                    Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                    ComboBox rodzaj = Ui.Pole<ComboBox>(k, "cmbslokntgru");
                    // Saving in the dictionary already refills the window's kind combo; Wizyta is
                    // at index 0 because this combo has no "(brak)" item, unlike cmbnasgrupa.
                    Assert.Equal("Wizyta", ((ComboItemNumValue)rodzaj.Items[0]).Display);
                    rodzaj.SelectedIndex = 0;
                    // This save has a kind but no contractor and no subject, and it gives
                    // Teksty[1] about the contractor; the next one has a contractor and gives
                    // Teksty[2] about the subject, so the contractor is checked first.
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    k.DokumentWpiszKontrahenta(1);
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    Assert.Contains("musi być powiązana z kontrahentem", d.Teksty[1]);
                    Assert.Contains("Wprowadź temat notatki", d.Teksty[2]);
                    Assert.Equal("0", Sql.Wiersz("SELECT count(*) FROM kan_kontakty"));
                    Ui.Pole<TextBox>(k, "txttemat").Text = "Oferta";
                    Ui.Wywolaj(k, "butZapisz_Click", null, EventArgs.Empty);
                    // The third attempt saves without a message, so the count stays at 3.
                    Assert.Equal(3, d.Teksty.Count);
                    // grupa_id 1, because Wizyta was the first kind entered.
                    Assert.Equal("Oferta|1", Sql.Wiersz("SELECT temat, grupa_id FROM kan_kontakty"));

                    // a kind deleted while the window has the last item selected
                    DataGridView g = Ui.Pole<DataGridView>(s, "gridSlo");
                    ComboBox nastepny = Ui.Pole<ComboBox>(k, "cmbnasgrupa");
                    Ui.Wywolaj(s, "toolSloNowy_Click", null, EventArgs.Empty);
                    SlownikiTests.Wpisz(g, 0, 1, "Telefon");
                    Ui.Wywolaj(s, "toolSloZapisz_Click", null, EventArgs.Empty);
                    // cmbnasgrupa starts with "(brak)" and then lists the kinds by name, so
                    // Telefon comes before Wizyta.
                    Assert.Equal("(brak)|Telefon|Wizyta", ((ComboItemNumValue)nastepny.Items[0]).Display + "|" + ((ComboItemNumValue)nastepny.Items[1]).Display + "|" + ((ComboItemNumValue)nastepny.Items[2]).Display);
                    // Both combos are set to Wizyta, their last item; deleting Telefon (grid row
                    // 0) moves Wizyta up one place in each.
                    rodzaj.SelectedIndex = 1;
                    nastepny.SelectedIndex = 2;
                    g.Rows[0].Selected = true;
                    Ui.Wywolaj(s, "sloMalyMenuUsun_Click", null, EventArgs.Empty);
                    // The dictionary deletes without asking: Teksty still holds only three texts.
                    Assert.Equal(3, d.Teksty.Count);
                    Assert.Equal("Wizyta", ((ComboItemNumValue)rodzaj.Items[0]).Display);
                    // Afterwards the kind combo holds only Wizyta, and cmbnasgrupa holds "(brak)"
                    // and Wizyta.
                    Assert.Equal(2, nastepny.Items.Count);
                    Assert.Equal(0, Ui.Pole<Panel>(menu, "panZasobnik").Width); // collapsed when the contact was saved
                    // The menu handler opens the dictionary again in the collapsed panel, with a
                    // nonzero width.
                    Ui.Wywolaj(menu, "menuSlownikiGrupyKontaktów_Click", null, EventArgs.Empty);
                    Assert.True(s.Visible && s.Width > 0);
                }
            });
        }

        // E4, E8, E11: filter "~"/"=" (remembered on closing), header sort, F5, the navigator over
        // the contractor's contacts, and the remembered grid layout.
        [Fact]
        public void KontaktyFiltrSortNawigatorWyglad()
        {
            Ui.Run(() =>
            {
                using (Dialogi d = new Dialogi(null, DialogResult.Yes))
                {
                    Baza.Nowa();
                    Dane();
                    // Contacts 1 to 3 are dated 1 to 3 March. Contact 2 is "Reklamacja" and the
                    // others are "Oferta n". Contact 3 has no contractor, so the contractor
                    // navigator covers only 1 and 2.
                    for (int i = 1; i <= 3; i++)
                        FunBaza.ExecuteNonQuery("INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, kon_id, kon_nazwa, wpr_user_id) VALUES (" + i + ", '2026-03-0" + i + "', 1, '" + (i == 2 ? "Reklamacja" : "Oferta " + i) + "', " + (i < 3 ? "1" : "NULL") + ", 'Firma', 1)");
                    mdiMenu menu = Baza.OknoGlowne();
                    karKAKNT k = Otworz(menu);
                    DataGridView g = Ui.Pole<DataGridView>(k, "gridKAKNT");
                    // The cell holds knt_id as a long, hence 3L.
                    Assert.Equal(3L, g.Rows[0].Cells[0].Value); // newest first
                    // "~" matches anywhere in the text: "klam" finds only Reklamacja.
                    Ui.Wywolaj(k, "cmbznakpodobna_Click", null, EventArgs.Empty);
                    ToolStripComboBox pole = Ui.Pole<ToolStripComboBox>(k, "cmbfiltr");
                    pole.SelectedIndex = pole.FindStringExact("Temat, dotyczy");
                    Ui.Pole<ToolStripTextBox>(k, "txtfiltr").Text = "klam";
                    Ui.Wywolaj(k, "toolSKAKNT_butfiltruj_Click", null, EventArgs.Empty);
                    Assert.Equal(1, g.Rows.Count);
                    // "=" matches from the start, so "klam" finds nothing; Enter in txtfiltr
                    // applies the filter like the button does.
                    Ui.Wywolaj(k, "zmbznakrowna_Click", null, EventArgs.Empty);
                    Ui.Wywolaj(k, "txtfiltr_KeyDown", null, new KeyEventArgs(Keys.Return));
                    Assert.Equal(0, g.Rows.Count);
                    // With an empty grid, both handlers return without a message; the first text
                    // recorded later is the layout question.
                    Ui.Wywolaj(k, "toolKAKNT_butedycja_Click", null, EventArgs.Empty); // no row: nothing to edit or delete
                    Ui.Wywolaj(k, "toolKAKNT_butusun_Click", null, EventArgs.Empty);
                    Ui.Pole<ToolStripTextBox>(k, "txtfiltr").Text = "Ofe";
                    // F5 in the grid applies the new text: "Ofe" from the start gives Oferta 1 and
                    // Oferta 3.
                    Ui.Wywolaj(k, "gridKAKNT_KeyDown", null, new KeyEventArgs(Keys.F5));
                    Assert.Equal(2, g.Rows.Count);
                    Ui.Pole<ToolStripTextBox>(k, "txtfiltr").Text = "";
                    Ui.Wywolaj(k, "menuContextOdswiez_Click", null, EventArgs.Empty);
                    MouseEventArgs mysz = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                    // Column 4 is temat. The first header click sorts it ascending, and the second
                    // click reverses it.
                    Ui.Wywolaj(k, "gridKAKNT_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(4, -1, 0, 0, mysz));
                    Assert.Equal("Oferta 1|Oferta 3|Reklamacja", g.Rows[0].Cells[4].Value + "|" + g.Rows[1].Cells[4].Value + "|" + g.Rows[2].Cells[4].Value);
                    Ui.Wywolaj(k, "gridKAKNT_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(4, -1, 0, 0, mysz));
                    Assert.Equal("Reklamacja", g.Rows[0].Cells[4].Value);

                    // navigator: contact 1 of the contractor has a next one (2), none before
                    k.DokumentPokaz(1, 0, 0, 0);
                    Assert.Equal("Kontrahent", Ui.Pole<ComboBox>(k, "cmbzakres").Text);
                    Assert.False(Ui.Pole<Button>(k, "butpopknt").Enabled);
                    Assert.Equal("2 z 02/03/2026", Ui.Pole<ComboBox>(k, "cmbnasknt").Text);
                    Ui.Wywolaj(k, "butnasknt_Click", null, EventArgs.Empty);
                    Assert.Equal("Reklamacja", Ui.Pole<TextBox>(k, "txttemat").Text);
                    Assert.True(Ui.Pole<Button>(k, "butpopknt").Enabled);
                    // Scope "Wprowadził" covers everything user 1 entered, so after contact 2
                    // comes contact 3, even though it has no contractor.
                    Ui.Pole<ComboBox>(k, "cmbzakres").Text = "Wprowadził";
                    Assert.Equal("3 z 03/03/2026", Ui.Pole<ComboBox>(k, "cmbnasknt").Text);

                    // layout remembered and restored in a new window; the filter field too
                    g.Columns["temat"].Width = 222;
                    Ui.Wywolaj(k, "menuContextZapamietaj_Click", null, EventArgs.Empty);
                    Assert.Contains("Zapamiętany zostanie wygląd", d.Teksty[0]);
                    k = Otworz(menu);
                    Assert.Equal(222, Ui.Pole<DataGridView>(k, "gridKAKNT").Columns["temat"].Width);
                    Assert.Equal("Temat, dotyczy", Ui.Pole<ToolStripComboBox>(k, "cmbfiltr").Text);
                    Assert.Equal("=", Ui.Pole<ToolStripDropDownButton>(k, "cmbznak").Text);
                    for (int i = 0; i < 2; i++) // the sort order is kept by the class: newest first again
                        Ui.Wywolaj(k, "gridKAKNT_ColumnHeaderMouseClick", null, new DataGridViewCellMouseEventArgs(3, -1, 0, 0, mysz));
                    Assert.Equal(3L, Ui.Pole<DataGridView>(k, "gridKAKNT").Rows[0].Cells[0].Value);
                }
            });
        }

        // Rights: the list shows own contacts plus those of users in UserDosKontakty; own contacts
        // are editable within the last UserKontaktyEdycja entries; others' only for a superior.
        [Fact]
        public void KontaktyPrawaDostepuIEdycji()
        {
            Ui.Run(() =>
            {
                // No answers are given: none of these steps may show a message, as the last assert
                // checks.
                using (Dialogi d = new Dialogi())
                {
                    string baza = Baza.Nowa();
                    Dane();
                    // The access strings are passed to Baza.Uzytkownik as they stand; for ala,
                    // kontakty_edycja 2 then sets how many of her latest entries stay editable.
                    int ala = Baza.Uzytkownik("ala", "ALA", "kan_kontakty=1|");
                    Baza.Uzytkownik("ola", "OLA", "kan_kontakty=1|1n");
                    Baza.Uzytkownik("ela", "ELA", "kan_kontakty=wszystkie|nadrzędny");
                    FunBaza.ExecuteNonQuery("UPDATE db_users SET kontakty_edycja = 2 WHERE user_id = " + ala);
                    // Contact 1 is entered by admin (user 1), and contacts 2 to 5 by ala.
                    for (int i = 1; i <= 5; i++)
                        FunBaza.ExecuteNonQuery("INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, kon_id, wpr_user_id) VALUES (" + i + ", GETDATE(), 1, 'T" + i + "', 1, " + (i == 1 ? 1 : ala) + ")");
                    // Logs the given user in on the same database, opens a new window, and records
                    // its row count, then the ids from 1, 2 and 5 whose card leaves butZapisz
                    // enabled; "5:125" therefore means five rows, with all three contacts
                    // editable.
                    Func<string, string> edytowalne = login =>
                    {
                        Baza.Zaloguj(baza, login);
                        karKAKNT k = Otworz(Baza.OknoGlowne());
                        string wynik = Ui.Pole<DataGridView>(k, "gridKAKNT").Rows.Count + ":";
                        foreach (int id in new[] { 1, 2, 5 })
                        {
                            k.DokumentPokaz(id, 0, 0, 0);
                            if (Ui.Pole<Button>(k, "butZapisz").Enabled) wynik += id;
                        }
                        return wynik;
                    };
                    Assert.Equal("5:5", edytowalne("ala"));   // own 4 and 5 editable (last 2), admin's not
                    Assert.Equal("1:1", edytowalne("admin")); // sees only own
                    Assert.Equal("1:1", edytowalne("ola"));   // superior of admin
                    Assert.Equal("5:125", edytowalne("ela")); // superior of all, sees all
                    Assert.Equal("", d.Wszystkie);
                }
            });
        }
    }
}
