/*
 * Tests the contractor and representative forms, whose shared base karSW holds private members
 * that are reached by reflection (P reads a field, W calls a method), while members of the derived
 * forms go through Ui.Pole and Ui.Wywolaj. Dane builds a fresh database with two groups and three
 * contractors. Kontrahenci opens the contractor list in the side panel as the program does,
 * WZasobniku returns the only form of a type there, Wiersz selects a row by id, and Wybierz
 * double-clicks it, which is how the panel hands a pick back to the form that asked for it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // Contractors (karSWKON) and representatives (karSWPRZ): lists, cards, picking in the side panel.
    public class KontrahenciTests
    {
        // a member of the shared base karSW (private there, so Ui.Pole/Ui.Wywolaj on the derived type miss it)
        private static T P<T>(object f, string nazwa)
        {
            // The lookup uses typeof(karSW), not f.GetType(), because reflection on a derived type
            // does not return private fields of its base; an unknown name gives null here and the
            // GetValue call then throws.
            return (T)typeof(karSW).GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        private static void W(object f, string nazwa, params object[] arg)
        {
            // A handler's exception reaches the caller wrapped in TargetInvocationException;
            // throwing the inner one lets the test see the handler's own exception.
            try { typeof(karSW).GetMethod(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, arg); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        private static void Sql(string sql)
        {
            // The statement itself is the assert message, so a failed seed names its SQL.
            Assert.True(FunBaza.ExecuteNonQuery(sql), sql);
        }

        // a database with two contractor groups and three contractors
        private static void Dane()
        {
            // Contractor 1, Alfa, is in Klienci and has a full address in Kraków; contractor 2 is
            // in Urzędy in Warszawa; contractor 3, Beta, is in Klienci in Krakówek. The filter
            // tests rely on Kraków and Krakówek both starting with "Krak" and both containing
            // "rak".
            Baza.Nowa();
            Sql("INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (1, 'Klienci')");
            Sql("INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (2, 'Urzędy')");
            Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, kodpocz, miejscowosc, ulica, telefon) VALUES (1, 1, 'Alfa sp. z o.o.', '30-001', 'Kraków', 'Długa 1', '12 111')");
            Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, miejscowosc) VALUES (2, 2, 'Urząd Miasta', 'Warszawa')");
            Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, miejscowosc) VALUES (3, 1, 'Beta', 'Krakówek')");
        }

        // the contractors in the side panel, opened as the program opens them (FunProg.ZasobnikOtworz)
        private static karSWKON Kontrahenci(mdiMenu menu, string id, string widok)
        {
            // id picks the row to show, and widok is the mode: "" opens the list and "E" opens
            // that row's card for editing, as the tests below use them.
            FunProg.ZasobnikOtworz(menu.ActiveMdiChild, Ui.Pole<TreeView>(menu, "treeMenu"), Ui.Pole<Panel>(menu, "panZasobnik"), "slo_kontrahenci", id, "", widok);
            return WZasobniku<karSWKON>(menu);
        }

        private static T WZasobniku<T>(mdiMenu menu)
        {
            // Single throws when the panel holds no form of the type or more than one, so a panel
            // that did not open fails at once.
            return Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<T>().Single();
        }

        // a double click on the row of the given id
        private static void Wybierz(karSW f, int id)
        {
            Wiersz(f, id);
            // The event points at column 1 of the current row, which Wiersz has just set.
            W(f, "gridSW_CellDoubleClick", null, new DataGridViewCellEventArgs(1, P<DataGridView>(f, "gridSW").CurrentRow.Index));
        }

        private static void Wiersz(karSW f, int id)
        {
            DataGridView grid = P<DataGridView>(f, "gridSW");
            // First throws when no row has the id; Convert accepts whatever numeric type the cell
            // holds.
            DataGridViewRow r = grid.Rows.Cast<DataGridViewRow>().First(x => Convert.ToInt32(x.Cells[0].Value) == id);
            // Both the current cell and the row selection are set, since the forms read CurrentRow
            // in some places and SelectedRows in others (the panel check below reads
            // SelectedRows).
            grid.CurrentCell = r.Cells[1];
            r.Selected = true;
        }

        // E1: Słowniki > Kontrahenci lists the contractors; the filter (column, "~"/"=", text) narrows
        // the list and is remembered; F5 refreshes; the print data carry the list SQL and the template.
        [Fact]
        public void KontrahenciListaFiltrOdswiezenie()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuSlownikiKontrahenci_Click", null, EventArgs.Empty);
                karSWKON kon = Ui.Pole<karSWKON>(menu, "form_kon");
                Assert.Same(kon, menu.ActiveMdiChild);
                DataGridView grid = P<DataGridView>(kon, "gridSW");
                // The grid shows all three contractors, with the group name in g__nazwa.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Nazwa", grid.Columns["s__nazwa"].HeaderText);
                Assert.Equal("Klienci", grid.Rows[0].Cells["g__nazwa"].Value);

                ToolStripComboBox cmbfiltr = P<ToolStripComboBox>(kon, "cmbfiltr");
                // Traced: "rak" in the default "~" mode matches Kraków and Krakówek (2 rows);
                // switching to "=" matches neither start (0 rows); "Krak" with "=" matches both
                // again (2 rows).
                cmbfiltr.SelectedIndex = cmbfiltr.FindStringExact("Miejscowość");
                P<ToolStripTextBox>(kon, "txtfiltr").Text = "rak";
                P<ToolStripButton>(kon, "butfiltr").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
                P<ToolStripMenuItem>(kon, "cmbznakrowna").PerformClick();
                P<ToolStripButton>(kon, "butfiltr").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                P<ToolStripTextBox>(kon, "txtfiltr").Text = "Krak";
                P<ToolStripButton>(kon, "butfiltr").PerformClick();
                Assert.Equal(2, grid.Rows.Count);

                // A row inserted behind the form's back stays unseen until F5 reloads the list;
                // then three towns start with "Krak".
                Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa, miejscowosc) VALUES (4, 2, 'Gamma', 'Krakowice')");
                Assert.Equal(2, grid.Rows.Count);
                W(kon, "gridSW_KeyDown", grid, new KeyEventArgs(Keys.F5));
                Assert.Equal(3, grid.Rows.Count);

                string komenda = "", szablon = "", rejid = "", dokid = "", doknazwa = "", karnazwa = "", opis = "";
                Wiersz(kon, 4);
                // Gives the print data for the selected row 4: rejid 0, dokid 4, the names of the
                // card and the list, and the filter as "Miejscowość=Krak". komenda is the list SQL
                // with the filter as LIKE 'Krak%', so counting it as a subquery gives 3.
                kon.GetRaportData(ref komenda, ref szablon, ref rejid, ref dokid, ref doknazwa, ref karnazwa, ref opis);
                Assert.Equal("Kontrahenci\\Kartoteka\\Domyslny", szablon);
                Assert.Equal("0|4|Kontrahent|Kontrahenci|Miejscowość=Krak", rejid + "|" + dokid + "|" + doknazwa + "|" + karnazwa + "|" + opis);
                Assert.Contains("miejscowosc LIKE 'Krak%'", komenda);
                foreach (string pole in "kon_id g__nazwa s__nazwa kodpocz miejscowosc ulica telefon email www uwagi".Split(' '))
                    Assert.Contains(pole, komenda);
                Assert.Equal(3, FunBaza.ExecuteSelectInt("SELECT count(*) FROM (" + komenda + ") AS x", 0, -1));

                // Makes the program's registry key, which holds the filter written when the window
                // closes and read by the panel form opened next.
                FunReg.ProgKeyCreate(); // Program.Main does it at start
                kon.Close();
                // The panel form gets the remembered filter column and "=" mode, and selects row
                // 2, the id it was opened with.
                karSWKON pan = Kontrahenci(menu, "2", "");
                Assert.Equal("Miejscowość", P<ToolStripComboBox>(pan, "cmbfiltr").Text);
                Assert.Equal("=", P<ToolStripDropDownButton>(pan, "cmbznak").Text);
                Assert.Equal(2, Convert.ToInt32(P<DataGridView>(pan, "gridSW").SelectedRows[0].Cells[0].Value));
            });
        }

        // E1: "Nowy" and "Zapisz" add a contractor (a group and a name are required); a contractor opened
        // for editing in the side panel ("E", before the panel form is loaded) is saved with UPDATE.
        [Fact]
        public void KontrahentNowyIEdycja()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuSlownikiKontrahenci_Click", null, EventArgs.Empty);
                karSWKON kon = Ui.Pole<karSWKON>(menu, "form_kon");
                // No answers are given: the refused save records one text and the second save must
                // add none.
                using (Dialogi d = new Dialogi())
                {
                    P<ToolStripButton>(kon, "butdodaj").PerformClick();
                    Assert.Equal("(nowy)", P<TextBox>(kon, "txtid").Text);
                    // A save without a group is refused, and the card stays on its editing tab.
                    P<Button>(kon, "butZapisz").PerformClick();
                    Assert.Contains("Wybierz grupę", d.Wszystkie);
                    Assert.True(kon.DokumentZakladkaEdycja());
                    // The quote in the name checks that it is written and read back as typed.
                    P<TextBox>(kon, "txtnazwa").Text = "Delta 'D'";
                    Ui.Pole<TextBox>(kon, "txtnip").Text = "123";
                    Ui.Pole<TextBox>(kon, "txtmiejscowosc").Text = "Opole";
                    FunBaza.ComboBoxSetValue(P<ComboBox>(kon, "cmbgrupa"), "2");
                    P<Button>(kon, "butZapisz").PerformClick();
                    Assert.Single(d.Teksty);
                }
                Assert.False(kon.DokumentZakladkaEdycja());
                // Row 4 is read back as one string: STR(x, 1) prints each id as one character,
                // wpr_user_id 1 is the logged-in user, and the unset ulica comes back empty.
                Assert.Equal("Delta 'D'|123|Opole|2|1|", FunBaza.ExecuteSelectStr("SELECT nazwa + '|' + nip + '|' + miejscowosc + '|' + STR(grupa_id, 1) + '|' + STR(wpr_user_id, 1) + '|' + ISNULL(ulica, '') FROM slo_kontrahenci WHERE kon_id = 4", ""));
                // After the save, the list's current row is the new contractor.
                Assert.Equal(4, Convert.ToInt32(P<DataGridView>(kon, "gridSW").CurrentRow.Cells[0].Value));

                // The "E" mode used before the panel form has ever loaded still fills the card,
                // including the group combo, from row 4.
                karSWKON pan = Kontrahenci(menu, "4", "E");
                Assert.Equal("4|Delta 'D'|Opole", P<TextBox>(pan, "txtid").Text + "|" + P<TextBox>(pan, "txtnazwa").Text + "|" + Ui.Pole<TextBox>(pan, "txtmiejscowosc").Text);
                Assert.Equal("Urzędy", P<ComboBox>(pan, "cmbgrupa").Text);
                Ui.Pole<TextBox>(pan, "txtmiejscowosc").Text = "Lublin";
                P<Button>(pan, "butZapisz").PerformClick();
                // Saving from the panel updates row 4 and sets mod_user_id.
                Assert.Equal("Lublin|1", FunBaza.ExecuteSelectStr("SELECT miejscowosc + '|' + STR(mod_user_id, 1) FROM slo_kontrahenci WHERE kon_id = 4", ""));
                // The same panel form is reused in "N" mode with "(nowy)": it shows an empty new
                // card, and since nothing is saved the table keeps 4 rows.
                FunProg.ZasobnikOtworz(menu.ActiveMdiChild, Ui.Pole<TreeView>(menu, "treeMenu"), Ui.Pole<Panel>(menu, "panZasobnik"), "slo_kontrahenci", "", "(nowy)", "N");
                Assert.Equal("(nowy)", P<TextBox>(pan, "txtid").Text);
                Assert.Equal(4, FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_kontrahenci", 0, -1));
            });
        }

        // E1: a contractor named in a document, a contact or a representative is not deleted; another
        // one is deleted after "Tak" only.
        [Fact]
        public void KontrahentUsuwanyTylkoBezPowiazan()
        {
            Ui.Run(() =>
            {
                Dane();
                Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nazwa) VALUES (4, 1, 'Wolny')");
                // Contractor 1 is in a document, 2 is in a contact, 3 has a representative, and 4
                // is free.
                Sql("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma, kon_id) VALUES (1, 1, '1', GETDATE(), 1, 0, 0, 1, 1, 1, 1)");
                Sql("INSERT INTO kan_kontakty (knt_id, data, wpr_user_id, kon_id) VALUES (1, GETDATE(), 1, 2)");
                Sql("INSERT INTO slo_przedstawiciele (przed_id, nazwa, kon_id) VALUES (1, 'Jan', 3)");
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuSlownikiKontrahenci_Click", null, EventArgs.Empty);
                karSWKON kon = Ui.Pole<karSWKON>(menu, "form_kon");
                // Three OKs close the three refusals; then No keeps contractor 4 and Yes deletes
                // it.
                using (Dialogi d = new Dialogi(null, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.No, DialogResult.Yes))
                {
                    foreach (int id in new[] { 1, 2, 3, 4, 4 })
                    {
                        Wiersz(kon, id);
                        P<ToolStripButton>(kon, "butusun").PerformClick();
                    }
                    Assert.Equal(5, d.Teksty.Count);
                    Assert.Contains("Alfa sp. z o.o. - jest wpisany w dokumentach", d.Teksty[0]);
                    // IndexOf returns the first equal text, so the two identical questions about
                    // contractor 4 both give index 3 and both fall in the "zostanie usunięty"
                    // branch.
                    Assert.All(d.Teksty, t => Assert.Contains(d.Teksty.IndexOf(t) < 3 ? "jest wpisany" : "zostanie usunięty", t));
                }
                // Only contractor 4 has left the list and the table.
                Assert.Equal("1,2,3", string.Join(",", P<DataGridView>(kon, "gridSW").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).OrderBy(v => v)));
                Assert.Equal(3, FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_kontrahenci", 0, -1));
            });
        }

        // E2: a new representative gets his contractor from the side panel ("< ..." then a double click);
        // he cannot be deleted while a contact lists him; the print data name the representatives' templates.
        [Fact]
        public void PrzedstawicielZKontrahentem()
        {
            Ui.Run(() =>
            {
                Dane();
                Sql("INSERT INTO slo_przedstawiciele_grupy (grupa_id, nazwa) VALUES (1, 'Handlowcy')");
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuSlownikiPrzedstawiciele_Click", null, EventArgs.Empty);
                karSWPRZ prz = Ui.Pole<karSWPRZ>(menu, "form_prz");
                Assert.Same(prz, menu.ActiveMdiChild);
                P<ToolStripButton>(prz, "butdodaj").PerformClick();
                P<TextBox>(prz, "txtnazwa").Text = "Jan Nowak";
                Ui.Pole<TextBox>(prz, "txtstanowisko").Text = "Prezes";
                // The button opens the contractors in the side panel, and the double-click on
                // contractor 1 fills the name, the "kod miejscowość ulica" address and the phone.
                Ui.Wywolaj(prz, "butwpiszkon_Click", null, EventArgs.Empty);
                karSWKON pan = WZasobniku<karSWKON>(menu);
                Wybierz(pan, 1);
                Assert.Equal("Alfa sp. z o.o.|30-001 Kraków Długa 1|12 111", Ui.Pole<TextBox>(prz, "txtkon_nazwa").Text + "|" + Ui.Pole<TextBox>(prz, "txtkon_adres").Text + "|" + Ui.Pole<TextBox>(prz, "txtkon_telefon").Text);
                P<Button>(prz, "butZapisz").PerformClick();
                // The saved representative keeps kon_id as well as copies of the contractor's
                // name, address and phone.
                Assert.Equal("Jan Nowak|Prezes|1|Alfa sp. z o.o.|30-001 Kraków Długa 1|12 111", FunBaza.ExecuteSelectStr("SELECT nazwa + '|' + stanowisko + '|' + STR(kon_id, 1) + '|' + kon_nazwa + '|' + kon_adres + '|' + kon_telefon FROM slo_przedstawiciele WHERE przed_id = 1", ""));

                // przeds_ids is a comma list; representative 1 in second place still blocks the
                // delete.
                Sql("INSERT INTO kan_kontakty (knt_id, data, wpr_user_id, przeds_ids) VALUES (1, GETDATE(), 1, '3,1')");
                using (Dialogi d = new Dialogi())
                {
                    Wiersz(prz, 1);
                    P<ToolStripButton>(prz, "butusun").PerformClick();
                    Assert.Contains("Jan Nowak - jest wpisany w kontaktach", d.Wszystkie);
                }
                Assert.Equal(1, P<DataGridView>(prz, "gridSW").Rows.Count);

                string komenda = "", szablon = "", rejid = "", dokid = "", doknazwa = "", karnazwa = "", opis = "";
                // On the list tab the print data use the Kartoteka template with dokid 1 and
                // "aktualne"; after butedycja they switch to the Dokument template.
                prz.GetRaportData(ref komenda, ref szablon, ref rejid, ref dokid, ref doknazwa, ref karnazwa, ref opis);
                Assert.Equal("Przedstawiciele\\Kartoteka\\Domyslny|0|1|Przedstawiciel|Przedstawiciele|aktualne", szablon + "|" + rejid + "|" + dokid + "|" + doknazwa + "|" + karnazwa + "|" + opis);
                foreach (string pole in "przed_id g__nazwa s__nazwa miejsce s__telefon email www kon_nazwa kon_adres kon_telefon".Split(' '))
                    Assert.Contains(pole, komenda);
                P<ToolStripButton>(prz, "butedycja").PerformClick();
                prz.GetRaportData(ref komenda, ref szablon, ref rejid, ref dokid, ref doknazwa, ref karnazwa, ref opis);
                Assert.Equal("Przedstawiciele\\Dokument\\Domyslny|1", szablon + "|" + dokid);
            });
        }

        // E9: in a new contact, "< ..." opens the contractors in the side panel and a double click writes
        // the contractor into the contact; the same for a representative (with his contractor).
        // A contact left on its list tab takes nothing.
        [Fact]
        public void WyborDoKontaktu()
        {
            Ui.Run(() =>
            {
                Dane();
                // Representative 1 belongs to contractor 2, which is what the last check relies
                // on.
                Sql("INSERT INTO slo_przedstawiciele (przed_id, grupa_id, nazwa, kon_id) VALUES (1, 0, 'Jan Nowak', 2)");
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuKartotekaKontakty_Click", null, EventArgs.Empty);
                karKAKNT knt = Ui.Pole<karKAKNT>(menu, "form_knt");
                // Opened with no id; while the contact window is still on its list tab, a pick
                // from this panel fills nothing.
                karSWKON pan = Kontrahenci(menu, "", "");
                Wybierz(pan, 1);
                Assert.Equal("", Ui.Pole<TextBox>(knt, "txtkon_id").Text);

                Ui.Wywolaj(knt, "toolKAKNT_butdodaj_Click", null, EventArgs.Empty);
                Ui.Wywolaj(knt, "butwpiszkon_Click", null, EventArgs.Empty);
                Wybierz(pan, 1);
                // On a new card, the pick fills the id and the two-line name.
                Assert.Equal("1", Ui.Pole<TextBox>(knt, "txtkon_id").Text);
                Assert.Equal("Alfa sp. z o.o.\r\n30-001 Kraków Długa 1", Ui.Pole<TextBox>(knt, "txtkon_nazwa").Text);

                Ui.Wywolaj(knt, "buwpiszprzed_Click", null, EventArgs.Empty);
                karSWPRZ panprz = WZasobniku<karSWPRZ>(menu);
                Wybierz(panprz, 1);
                // Picking representative 1 also replaces contractor 1 with his contractor 2.
                Assert.Equal("1|2", Ui.Pole<TextBox>(knt, "txtprzed_id").Text + "|" + Ui.Pole<TextBox>(knt, "txtkon_id").Text);
            });
        }

        // The unsaved-changes question: closing a changed card in the side panel is cancelled by "Anuluj"
        // and saves with "Tak"; in the window, "Nie" drops the change.
        [Fact]
        public void NiezapisaneZmianyPrzyZamykaniu()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                // The card of contractor 1 is open for editing in the side panel; the phone is
                // then changed without saving.
                karSWKON pan = Kontrahenci(menu, "1", "E");
                Panel zasobnik = Ui.Pole<Panel>(menu, "panZasobnik");
                P<TextBox>(pan, "txttelefon").Text = "12 999";
                // The first close gets Cancel, so the form stays and the database is unchanged;
                // the second close gets Yes, so the change is saved and the form leaves the panel.
                using (Dialogi d = new Dialogi(null, DialogResult.Cancel, DialogResult.Yes))
                {
                    P<ToolStripButton>(pan, "butzamknij").PerformClick();
                    Assert.Contains(pan, zasobnik.Controls.Cast<Control>());
                    Assert.Equal("12 111", FunBaza.ExecuteSelectStr("SELECT telefon FROM slo_kontrahenci WHERE kon_id = 1", ""));
                    P<ToolStripButton>(pan, "butzamknij").PerformClick();
                    Assert.DoesNotContain(pan, zasobnik.Controls.Cast<Control>());
                    Assert.Equal(2, d.Teksty.Count);
                    Assert.Contains("Alfa sp. z o.o. - dane zostały zmienione. Zapisać zmiany?", d.Teksty[0]);
                }
                Assert.Equal("12 999", FunBaza.ExecuteSelectStr("SELECT telefon FROM slo_kontrahenci WHERE kon_id = 1", ""));

                Ui.Wywolaj(menu, "menuSlownikiKontrahenci_Click", null, EventArgs.Empty);
                karSWKON kon = Ui.Pole<karSWKON>(menu, "form_kon");
                Wiersz(kon, 1);
                P<ToolStripButton>(kon, "butedycja").PerformClick();
                // A card just opened for editing, with nothing changed, closes without asking.
                Assert.True(kon.DokumentMoznaZamknac());
                P<TextBox>(kon, "txttelefon").Text = "12 000";
                using (Dialogi d = new Dialogi(null, DialogResult.No))
                {
                    // The main form asks the changed card once; No drops the change and lets it
                    // close, so the card then reports closable and the database still holds 12
                    // 999.
                    Assert.True((bool)Ui.Wywolaj(menu, "DokumentyMoznaZamknac"));
                    Assert.Single(d.Teksty);
                }
                Assert.True(kon.DokumentMoznaZamknac());
                Assert.Equal("12 999", FunBaza.ExecuteSelectStr("SELECT telefon FROM slo_kontrahenci WHERE kon_id = 1", ""));
                // another window from the menu: "Anuluj" keeps the changed card open
                P<TextBox>(kon, "txttelefon").Text = "12 001";
                using (Dialogi d = new Dialogi(null, DialogResult.Cancel))
                {
                    // Opening another window from the menu asks about the changed card first;
                    // Cancel keeps form_kon as the same instance, with the unsaved text still in
                    // it.
                    Ui.Wywolaj(menu, "menuKartotekaKontakty_Click", null, EventArgs.Empty);
                    Assert.Single(d.Teksty);
                }
                Assert.Same(kon, Ui.Pole<karSWKON>(menu, "form_kon"));
                Assert.Equal("12 001", P<TextBox>(kon, "txttelefon").Text);
            });
        }

        // E2: in the Standard version the representatives are neither in the tree nor opened by the menu
        // handler; in Premium the tree node opens them.
        [Fact]
        public void PrzedstawicieleUkryteWStandard()
        {
            // ProgramWersja is static, so it is saved here and restored in finally for the other
            // tests, even when an assert fails.
            string wersja = ParSys.ProgramWersja;
            try
            {
                Ui.Run(() =>
                {
                    Baza.Nowa();
                    // The panel setting that shows representatives is turned on, so hiding them in
                    // Standard comes from the version alone.
                    FunReg.ProgSubKeySave("Zasobnik", "Pokaz Przedstawiciele", "1");
                    ParSys.ProgramWersja = "Standard";
                    mdiMenu menu = Baza.OknoGlowne();
                    TreeView tree = Ui.Pole<TreeView>(menu, "treeMenu");
                    // In Standard, no node with key 0pk0 can be selected, and the menu handler
                    // leaves form_prz null.
                    Assert.False(FunProg.TreeMenuSelectNode(tree, "0pk0"));
                    Ui.Wywolaj(menu, "menuSlownikiPrzedstawiciele_Click", null, EventArgs.Empty);
                    Assert.Null(Ui.Pole<karSWPRZ>(menu, "form_prz"));

                    ParSys.ProgramWersja = "Premium";
                    // The tree is rebuilt after the version change; the 0pk0 node then exists, and
                    // selecting it makes karSWPRZ the active window.
                    Ui.Wywolaj(menu, "TreeMenuPopulate", new System.Collections.Generic.List<string>());
                    Assert.True(FunProg.TreeMenuSelectNode(tree, "0pk0"));
                    Assert.Equal("karSWPRZ", menu.ActiveMdiChild.Name);
                });
            }
            finally { ParSys.ProgramWersja = wersja; }
        }

        // D: "..." at the contractor of a new document opens the contractors in the side panel and a
        // double click fills the document's contractor fields.
        [Fact]
        public void WyborDoDokumentu()
        {
            Ui.Run(() =>
            {
                Dane();
                Sql("INSERT INTO kan_rejestry (rej_id, nazwa, symbol) VALUES (1, 'Poczta', 'P')");
                // Gives user 1 access to kan_rejestry and entry rights, then reads the user's
                // parameters again so that they apply before the main window opens.
                Sql("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry', 'wszystkie', '')");
                Sql("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry_wpr', 'wszystkie', 'wszystkie')");
                Assert.True(ParSys.Odczyt(ParSys.UserLogin));
                mdiMenu menu = Baza.OknoGlowne();
                // Selecting the tree node with key rdx1 opens the document window, which is read
                // from form_dok.
                Assert.True(FunProg.TreeMenuSelectNode(Ui.Pole<TreeView>(menu, "treeMenu"), "rdx1"));
                karKADOK dok = Ui.Pole<karKADOK>(menu, "form_dok");
                Ui.Wywolaj(dok, "menuKADOKNowy_Click", null, EventArgs.Empty);
                Ui.Wywolaj(dok, "butotwkon_Click", null, EventArgs.Empty);
                Wybierz(WZasobniku<karSWKON>(menu), 1);
                // The document takes the contractor's code, town and street in separate boxes, and
                // the phone in txtkon_kontakt.
                Assert.Equal("1|Alfa sp. z o.o.|30-001|Kraków|Długa 1|12 111", string.Join("|", new[] { "txtkon_id", "txtkon_nazwa", "txtkon_kod", "txtkon_miasto", "txtkon_ulica", "txtkon_kontakt" }.Select(n => Ui.Pole<TextBox>(dok, n).Text)));
                // After a pick, the name is read-only and butZastosuj is enabled.
                Assert.True(Ui.Pole<TextBox>(dok, "txtkon_nazwa").ReadOnly);
                Assert.True(Ui.Pole<Button>(dok, "butZastosuj").Enabled);
            });
        }
    }
}
