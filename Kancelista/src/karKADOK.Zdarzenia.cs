/*
 * These are the event handlers of the document register form: a list grid with a document card
 * beside it, whose tabs hold contacts, attachments and document versions. The contact handlers
 * return at once unless the program edition is "Premium". They read and write kan_kontakty through
 * FunBaza or a direct OleDb connection, and reload the list after every change. The card's layout
 * is saved to and read back from the registry through FunReg, under one key name. komORDER is
 * static, so a sort order chosen by clicking a column header holds for every instance of the form.
 * Two TabControl subclasses at the end enlarge the page area of their tabs.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace Kancelista
{
    public partial class karKADOK : Form
    {
        // zm wartosc kol filtra - patrz opis
        private static String komTABELA = "kan_dokumenty";
        /// <summary>
        /// The query template holds only a select list and joins; the text [kolumny] stands where
        /// the column list goes. The inner joins to kan_rejestry and slo_dokumenty drop documents
        /// with no matching register or dictionary row. The status join matches on both stat_id and
        /// the owning user (user_id_ma). The four db_users joins resolve, in turn, the user who
        /// entered the document and the user_id_od, user_id_ma and user_id_do columns.
        /// </summary>
        public static String komSELECT = "SELECT [kolumny] "
        + "FROM kan_dokumenty As d "
        + "JOIN kan_rejestry As r ON d.rej_id = r.rej_id "
        + "JOIN slo_dokumenty As sd ON d.dok_id = sd.dok_id "
        + "LEFT JOIN slo_dokumenty_statusy As st ON d.stat_id = st.stat_id And d.user_id_ma = st.user_id "
        + "LEFT JOIN db_users As u0 ON d.user_id_wpr = u0.user_id "
        + "LEFT JOIN db_users As u1 ON d.user_id_od = u1.user_id "
        + "LEFT JOIN db_users As u2 ON d.user_id_ma = u2.user_id "
        + "LEFT JOIN db_users As u3 ON d.user_id_do = u3.user_id ";
        /// <summary>
        /// The unique key column is qualified with the d alias from komSELECT's FROM clause.
        /// </summary>
        private static String kolUNIQUE = "d.kan_id";
        /// <summary>
        /// This starts empty, so no extra condition is set here.
        /// </summary>
        private static String komWHERE = "";
        /// <summary>
        /// This is the default sort, newest register position first;
        /// gridKANDOK_ColumnHeaderMouseClick replaces it with a bare column name, with or without "
        /// DESC".
        /// </summary>
        private static String komORDER = "d.rej_order DESC";

        // Strona Kontakty - Zmiana 11.02.2009
        private void menuKontaktEdycja_Click(object sender, EventArgs e)
        {
            // only premium
            if (ParSys.ProgramWersja != "Premium") return;
            // -------------------------------------

            String par_num = "";

            // When nothing is selected, or the item carries no Tag, par_num stays empty and is
            // passed to ZasobnikOtworz as it is.
            if (lstKontakt.SelectedItems.Count > 0 && lstKontakt.SelectedItems[0].Tag != null)
            { par_num = lstKontakt.SelectedItems[0].Tag.ToString(); }

            // This opens the kan_kontakty resource with the selected contact's key and the mode
            // letter "E", then gives focus to the resource panel.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, akt_treemenu, akt_zasobnik, "kan_kontakty", par_num, "", "E");
            akt_zasobnik.Focus();
        }

        // Zmiana 11.02.2009
        private void menuKontaktUsun_Click(object sender, EventArgs e)
        {
            // only premium
            if (ParSys.ProgramWersja != "Premium") return;
            // -------------------------------------

            if (lstKontakt.SelectedItems.Count < 1) return;

            // The confirmation text joins the item's first column with its third subitem, so the
            // list must have at least three columns.
            String par_dane = lstKontakt.SelectedItems[0].Text + " - " + lstKontakt.SelectedItems[0].SubItems[2].Text;
            // The item's Tag holds the contact key knt_id, which is used both in the lookup and in
            // the UPDATE below.
            int par_id = Convert.ToInt32(lstKontakt.SelectedItems[0].Tag);
            String par_doc = cmbdokument.Text;

            if (MessageBox.Show(this, "Przypisanie kontaktu (notatki) z dnia: " + par_dane + " do dokumentu: "
                + par_doc + " zostanie usunięte. Dane notatki zostaną zachowane. Usunąć przypisanie kontaktu do dokumentu?",
                "Usuwanie przypisania kontaktu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The key is an int, so its text can only be digits.
                String myquery = "SELECT kon_id, przed_id, kan_ids FROM kan_kontakty WHERE knt_id = " + par_id.ToString();
                OleDbDataReader myread = FunBaza.ExecuteReader(myquery);
                myread.Read();
                // A NULL kon_id or przed_id becomes 0, which the check below treats as "no link".
                int tmp_prid = System.Convert.IsDBNull(myread["przed_id"]) ? 0 : System.Convert.ToInt32(myread["przed_id"]);
                int tmp_konid = System.Convert.IsDBNull(myread["kon_id"]) ? 0 : System.Convert.ToInt32(myread["kon_id"]);
                String tmp_kandids = myread["kan_ids"].ToString();
                myread.Close();
                // The link is refused when the note is tied to neither a contractor nor a
                // representative, since removing it would leave the note attached to nothing; both
                // operands are bool, so & simply evaluates both.
                if (tmp_konid == 0 & tmp_prid == 0)
                {
                    MessageBox.Show(this, "Przypisanie kontaktu (notatki) do dokumentu nie może zostać usunięte, ponieważ notatka nie posiada innego przypisania (do kontrahenta lub przedstawiciela). Przypisanie kontaktu do kontrahenta, dokumentu można zmienić edytując kontakt w kartotece kontaktów.",
                        "Usuwanie przypisania kontaktu", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // Contact links are stored as a comma-delimited id list in kan_ids, without outer
                // commas; the list is wrapped in commas to remove ",id," wherever it stands.
                tmp_kandids = ("," + tmp_kandids + ",").Replace("," + ParDok.kan_id.ToString() + ",", ",").Trim(',');
                // OleDb binds ? placeholders by position, not by name, so the two AddWithValue
                // calls must stay in this order: kan_ids first, then knt_id.
                myquery = "UPDATE kan_kontakty SET kan_ids = ? WHERE knt_id = ?";
                OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
                try
                {
                    cn.Open();
                    OleDbCommand cmd = new OleDbCommand(myquery, cn);
                    cmd.Parameters.AddWithValue("@kan_ids", tmp_kandids);
                    cmd.Parameters.AddWithValue("@knt_id", par_id);
                    cmd.ExecuteNonQuery();
                    cn.Close();
                    // The contact list is reloaded only after the update has succeeded, so the
                    // removed row disappears from lstKontakt.
                    DokumentKontaktyWczytaj(ParDok.kan_id);
                }
                catch (Exception ex)
                {
                    // The connection is closed before the error handler runs; the handler receives
                    // the UPDATE text.
                    cn.Close();
                    FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", myquery);
                }
            }
        }

        // Zmiana 11.02.2009
        private void menuKontaktPokaz_Click(object sender, EventArgs e)
        {
            // only premium
            if (ParSys.ProgramWersja != "Premium") return;
            // -------------------------------------

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, akt_treemenu, akt_zasobnik, "kan_kontakty", "", "", "");
            // Opens the same contact resource with no record and no mode, so it shows contacts in
            // general and not one contact.
            akt_zasobnik.Focus();
        }

        // Zmiana 11.02.2009
        private void DokumentKontaktyWczytaj(long par_dokid)
        {
            // only premium
            if (ParSys.ProgramWersja != "Premium") return;
            // -------------------------------------

            String myquery = "SELECT k.knt_id, k.data, p.nazwa AS przedstawiciel, k.temat "
            + "FROM kan_kontakty AS k LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id "
            + "WHERE ',' + k.kan_ids + ',' LIKE '%," + par_dokid.ToString() + ",%' " + FunProg.KontaktyWarDostep()
            + " ORDER BY k.data DESC ";

            // The query wraps kan_ids in commas, so for document 17 the pattern '%,17,%' matches
            // "3,17,42" but not "117". The access condition from KontaktyWarDostep is appended
            // directly after that clause, so its text must supply its own connector.
            // ListViewPopulate fills lstKontakt with knt_id, date, representative and subject,
            // newest first.
            FunBaza.ListViewPopulate(lstKontakt, myquery, "");
        }

        // Strona Zalacznik
        private void menuZrodloOtworz_Click(object sender, EventArgs e)
        {
            // With no selected attachment, nothing happens.
            if (lstZal.SelectedItems.Count < 1) return;

            // The fifth column (SubItems[4]) of an attachment item holds its full file path.
            String sciezka = lstZal.SelectedItems[0].SubItems[4].Text;

            Cursor.Current = Cursors.WaitCursor;

            // sprawdzanie plik istnieje
            if (!File.Exists(sciezka))
            {
                // The wait cursor is reset before the message box, so the user gets a normal
                // pointer in the dialog.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Brak pliku lub dostępu do pliku: " + sciezka + ". Sprawdź czy plik w podanej lokalizacji istnieje i czy masz wymagane uprawnienia dostępu do pliku.",
                    "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // sprawdzanie plik istnieje

            FunSys.PlikOtworz(sciezka);

            // The cursor is restored after PlikOtworz returns.
            Cursor.Current = Cursors.Default;
        }

        // Strona Zalacznik
        private void menuZrodloWyslij_Click(object sender, EventArgs e)
        {

            // Like opening, sending needs a selected attachment whose file exists.
            if (lstZal.SelectedItems.Count < 1) return;

            // The item text is the attachment's display name; it is used in the mail subject and
            // body and passed to PlikTmpUtworz.
            String nazwa = lstZal.SelectedItems[0].Text;
            String sciezka = lstZal.SelectedItems[0].SubItems[4].Text;

            // sprawdzanie plik istnieje
            if (!File.Exists(sciezka))
            {
                MessageBox.Show(this, "Brak pliku lub dostępu do pliku: " + sciezka + ". Sprawdź czy plik w podanej lokalizacji istnieje i czy masz wymagane uprawnienia dostępu do pliku.",
                    "Brak pliku", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // sprawdzanie plik istnieje

            sciezka =  FunSys.PlikTmpUtworz(nazwa, sciezka);
            // The path returned by PlikTmpUtworz, not the original location, is the one attached
            // to the new mail.
            String[] par_zal = { sciezka };
            FunSys.EMailOtworzNowy("", "Plik: " + nazwa, "W załączniku plik: " + nazwa, par_zal);
        }

        // Strona Zalacznik
        private void mnuDokWyglad_Click(object sender, EventArgs e)
        {
            // The view menu item reuses the attachment menu's save-layout dialog.
            menuZrodloZapamietaj_Click(sender, e);
        }

        // Strona Zalacznik
        private void menuZrodloZapamietaj_Click(object sender, EventArgs e)
        {
            String par_lokal = "Karta Dokumenty";
            // Yes stores every size and sets Ustaw to "1". No only sets Ustaw to "0", so the
            // stored sizes remain but WygladDokumentuOdczyt ignores them and the designer layout
            // stays. Cancel writes nothing.
            DialogResult odp = MessageBox.Show(this, "Zapamiętany zostanie wygląd karty dokumentu. Zapisana zostanie szerokość dokumentu, wysokość kart, szerokości kolumn tablicy parametrów, obiegu i kontaktów oraz widok listy załączników.\n"
                + "[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (odp == DialogResult.Yes)
            {
                // Ustaw is the switch WygladDokumentuOdczyt checks first; every value is stored as
                // text.
                FunReg.ProgSubKeySave(par_lokal, "Ustaw", "1");
                FunReg.ProgSubKeySave(par_lokal, "Szerokosc karty", this.groupDokument.Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Wysokosc dotyczy", this.splitDotyczy.SplitterDistance.ToString());
                // View.ToString() stores the enum name, for example "Details", which
                // WygladDokumentuOdczyt matches back by string.
                FunReg.ProgSubKeySave(par_lokal, "Widok zalaczniki", this.lstZal.View.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol parametr nazwa", this.gridPar.Columns["colParNazwa"].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol parametr wartosc", this.gridPar.Columns["colParWartosc"].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol obieg od", this.gridobieg.Columns["coluser"].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol obieg do", this.gridobieg.Columns["coldyspozycje"].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol obieg dokument", this.gridobieg.Columns["colsymdok"].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol obieg wersja", this.gridobieg.Columns["colwersja"].Width.ToString());
                // Contact columns are saved by index 0 to 2, while the grid columns are saved by
                // name.
                FunReg.ProgSubKeySave(par_lokal, "Kol kontakty data", this.lstKontakt.Columns[0].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol kontakty przedstawiciel", this.lstKontakt.Columns[1].Width.ToString());
                FunReg.ProgSubKeySave(par_lokal, "Kol kontakty dotyczy", this.lstKontakt.Columns[2].Width.ToString());
            }
            else if (odp == DialogResult.No) FunReg.ProgSubKeySave(par_lokal, "Ustaw", "0");
        }

        // Strona Zalacznik
        private void WygladDokumentuOdczyt()
        {
            String par_lokal = "Karta Dokumenty";

            // With no key or "0", no saved layout is applied.
            String odczyt = FunReg.ProgSubKeyRead(par_lokal, "Ustaw", "0");
            if (odczyt == "1")
            {
                int par_szer;
                String par_odczyt = "";

                // The default "0" fails the par_szer > 0 test, so the width stays as designed.
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Szerokosc karty", "0");
                par_szer = Convert.ToInt32(par_odczyt);
                if (par_szer > 0)
                {
                    UstawSzerDokumentu(par_szer);
                    this.groupDokument.Focus(); // zebym mógł sprawdzić czy wszystko widać
                }

                // The splitter position defaults to an empty string and is applied only when a
                // value was stored.
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Wysokosc dotyczy", "");
                if (par_odczyt.Length > 0) this.splitDotyczy.SplitterDistance = Convert.ToInt32(par_odczyt);

                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Widok zalaczniki", "");
                if (par_odczyt.Length > 0)
                {
                    // Only these four view names are recognised; any other stored text leaves the
                    // current view unchanged.
                    if (par_odczyt == "LargeIcon") this.lstZal.View = View.LargeIcon;
                    else if (par_odczyt == "List") this.lstZal.View = View.List;
                    else if (par_odczyt == "SmallIcon") this.lstZal.View = View.SmallIcon;
                    else if (par_odczyt == "Details") this.lstZal.View = View.Details;
                }

                // Each column width is applied only when the stored number is above zero; a
                // missing value reads as "0" and keeps the designer width.
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol parametr nazwa", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridPar.Columns["colParNazwa"].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol parametr wartosc", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridPar.Columns["colParWartosc"].Width = Convert.ToInt32(par_odczyt);

                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol obieg od", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridobieg.Columns["coluser"].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol obieg do", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridobieg.Columns["coldyspozycje"].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol obieg dokument", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridobieg.Columns["colsymdok"].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol obieg wersja", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.gridobieg.Columns["colwersja"].Width = Convert.ToInt32(par_odczyt);

                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol kontakty data", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.lstKontakt.Columns[0].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol kontakty przedstawiciel", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.lstKontakt.Columns[1].Width = Convert.ToInt32(par_odczyt);
                par_odczyt = FunReg.ProgSubKeyRead(par_lokal, "Kol kontakty dotyczy", "0");
                if (Convert.ToInt32(par_odczyt) > 0) this.lstKontakt.Columns[2].Width = Convert.ToInt32(par_odczyt);

            }
        }

        // wczytanie wersji elektronicznych dokumentu
        private void cmbWersja_SelectedIndexChanged(object sender, EventArgs e)
        {
            // blok_wersja_odczyt lets other code fill or change the combo without this handler
            // loading a version.
            if (blok_wersja_odczyt) return;
            if (cmbWersja.SelectedValue == null) return;
            // A SelectedValue whose text equals this type name is skipped, as is a null value.
            if (cmbWersja.SelectedValue.ToString() == "Kancelista.ComboItemStrValue") return;

            // The "+" entry is passed on as the version argument to DokumentWersjaOdczyt, like a
            // version number.
            if (cmbWersja.SelectedValue.ToString() == "+") { DokumentWersjaOdczyt(ParDok.kan_id, ParDok.wersja, ParDok.obieg, ParDok.wersja_obieg, cmbWersja.SelectedValue.ToString(), ParDok.rej_mod); ; }
            else if (cmbWersja.SelectedValue.ToString() == "x")
            {
                // The "x" entry deletes the current latest version after confirmation, then
                // reloads the whole document so the previous version shows.
                if (MessageBox.Show(this, "Ostatnia wersja dokumentu zostanie usunięta. Przywrócona zostanie poprzednia wersja dokumentu. Usunać ostatnią wersję dokumentu?",
                    "Usuwanie wersji dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DokumentWersjaUsun(ParDok.kan_id, ParDok.wersja);
                    DokumentAllWczytaj(ParDok.kan_id);
                }
            }
            else
            { int tmp_indeks = Convert.ToInt32(cmbWersja.SelectedValue); DokumentWersjaOdczyt(ParDok.kan_id, ParDok.wersja, ParDok.obieg, ParDok.wersja_obieg, cmbWersja.SelectedValue.ToString(), ParDok.rej_mod); }
        }

        // wczytanie danych karty dokumentu
        private void DokumentUstawEdycja(bool par_ustaw)
        {
            // par_ustaw true unlocks the card for editing and false makes it read-only; text boxes
            // use ReadOnly while combos, the date picker and the button use Enabled.
            cmbdokument.Enabled = par_ustaw;
            cmbStatus.Enabled = par_ustaw;

            txtdok_numer.ReadOnly = !par_ustaw;
            txtdok_data.Enabled = par_ustaw;
            butotwkon.Enabled = par_ustaw;
            // Contractor fields are locked in view mode, and whenever a contractor id is set.
            DokumentLockKontrahenta(txtkon_id.Text.Length > 0 | !par_ustaw);
            txtkon_kontakt.ReadOnly = !par_ustaw;

            txtdok_dotyczy.ReadOnly = !par_ustaw;

            gridPar.ReadOnly = !par_ustaw;

            txtdokuwagi.ReadOnly = !par_ustaw;
            txtuwagima.ReadOnly = !par_ustaw;
        }

        // pobranie parametrów wydruku rejestrta dokumentów
        public void GetRaportData(ref String komenda, ref String szablon, ref String rejid, ref String dokid, ref String doknazwa, ref String karnazwa, ref String opisfiltr)
        {
            // Every argument is an output. komenda always takes the current list query; the other
            // values depend on which tab is active.
            karnazwa = "Rejestr dokumentów";
            komenda = komenda_kartoteki;

            // For example, filter column "Numer" with text "12" gives "Numer=12"; with no filter
            // text the description is "aktualne".
            if (txtfiltr.Text.Length > 0) opisfiltr = cmbfiltr.Text + "=" + txtfiltr.Text;
            else opisfiltr = "aktualne";

            // Tab 0 is the list. There, the selected grid row gives the document id and name, and
            // with no selection dokid is "0" and doknazwa is empty.
            if (tabKADOK.SelectedIndex == 0)
            {
                szablon = "Kartoteka\\Domyslny";

                if (gridKANDOK.SelectedRows.Count > 0)
                {
                    dokid = gridKANDOK.SelectedRows[0].Cells["kan_id"].Value.ToString();
                    doknazwa = gridKANDOK.SelectedRows[0].Cells["sd__nazwa"].Value.ToString() + " Nr " + gridKANDOK.SelectedRows[0].Cells["dok_numer"].Value.ToString();
                }
                else { dokid = "0"; doknazwa = ""; }
            }
            else
            {
                // On the card tab the document comes from ParDok, and its name is built from the
                // selected document type's Value2 plus the number box.
                szablon = "Dokument\\Domyślny";

                dokid = ParDok.kan_id.ToString();
                doknazwa = ((ComboItemNumValue)cmbdokument.SelectedItem).Value2 + " Nr " + txtdok_numer.Text;
            }
            // The register id always comes from ParDok, whichever tab is active.
            rejid = ParDok.rej_id.ToString();
        }

        // sortowanie listy i odświeżanie danych przez klinięcie myszy
        private void gridKANDOK_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The rej_numer column is sorted by rej_order instead.
            String par_column = gridKANDOK.Columns[e.ColumnIndex].Name;
            if (par_column == "rej_numer") par_column = "rej_order";

            // If the current order is descending, or names a different column, the new order is
            // the clicked column ascending; otherwise it becomes that column descending. From the
            // default "d.rej_order DESC", a click on rej_numer gives "rej_order", a second click
            // gives "rej_order DESC", and a click on dok_numer then gives "dok_numer".
            if (komORDER.IndexOf("DESC") > 0 | komORDER.IndexOf(par_column) < 0) komORDER = par_column;
            else komORDER = par_column + " DESC";
            KartotekaOdswiez(0, komORDER);
        }

        // wykrywanie zmian danych i włączenie odpowiednich przycisków
        private void txtrej_numer_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        /// <summary>
        /// Every edit on the card enables the Zastosuj button; none of these handlers disables it
        /// again.
        /// </summary>
        private void txtdok_numer_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtdok_data_ValueChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_nazwa_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_nip_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_kod_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_miasto_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_ulica_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtkon_kontakt_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtdok_dotyczy_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void gridPar_CellValueChanged(object sender, DataGridViewCellEventArgs e) { butZastosuj.Enabled = true; }
        private void txtuwagima_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtuwagiod_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtuwagido_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void txtdokuwagi_TextChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }

        // otwarcie zakładki zalącznika z wywołaniem opcji przypisania załącznika
        private void menuKADOKZalaczPlik_Click(object sender, EventArgs e)
        {
            // This reuses the grid's double-click handler with null sender and arguments, so that
            // handler must accept nulls. It then switches tabDotyczy to its third page, and Update
            // repaints the form before the attach-file handler runs.
            gridKANDOK_CellDoubleClick(null, null);
            this.tabDotyczy.SelectedIndex = 2;
            this.Update();
            menuZrodloPlik_Click(sender, e);
        }

        // odświeżanie kartoteki dokumentów
        private void gridKANDOK_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 reloads the list with an empty order argument.
            if (e.KeyCode == Keys.F5) KartotekaOdswiez(0, "");
        }

        // wykrywanie ruchu myszy - resize
        private void panDokResize_MouseDown(object sender, MouseEventArgs e)
        {
            // zatrzask latches the drag once the left button is pressed on the resize panel;
            // MouseUp clears it.
            if (e.Button == MouseButtons.Left) zatrzask = true;
        }

        // wykrywanie ruchu myszy - resize
        private void panDokResize_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag continues while the left button is down or the latch is set. The new width is
            // the current width corrected by the mouse position against the group's left edge,
            // plus 6, and UstawSzerDokumentu clamps the result.
            if (e.Button == MouseButtons.Left | zatrzask)
            {
                int nowa_szer;
                Point tmp_pkt = this.PointToClient(groupDokument.Location);
                nowa_szer = -tmp_pkt.X + groupDokument.Width + this.PointToClient(e.Location).X + 6;
                UstawSzerDokumentu(nowa_szer);
            }
        }

        // wykrywanie ruchu myszy - resize
        private void panDokResize_MouseUp(object sender, MouseEventArgs e)
        {
            // When the drag ends, the splitter handler is called with null arguments so the tab
            // content is laid out for the new width.
            zatrzask = false;
            splitDotyczy_SplitterMoved(null, null);
            groupDokument.Focus();
            this.Update();
        }

        // funkcja resize dokumentu
        private void UstawSzerDokumentu(int par_szerokosc)
        {
            //Zmiana Resize Dokument 12.01.2008
            if (par_szerokosc < 518) par_szerokosc = 518;
            // The minimum of 518 is applied first and the cap at three quarters of the form width
            // second, so the cap wins on narrow forms. A 1200 px form allows 900 px, while a 690
            // px form caps the width at 517, below the minimum.
            int par_maxszerokosc = (this.Width * 3) / 4;
            if (par_szerokosc > par_maxszerokosc) par_szerokosc = par_maxszerokosc;
            groupDokument.Width = par_szerokosc;
            groupRejestr.Width = groupDokument.Width;
            this.Update();
            // The width needed by the document panel, including both side margins plus 12 px, is
            // published in ParSys.RunTimeSzerDok.
            ParSys.RunTimeSzerDok = this.groupDokument.Width + (2 * this.groupDokument.Left) + 12;
            // ustawienie rejestr
            groupRejestr.SuspendLayout();
            // The register date box is pinned 112 px from the right edge, and the number box fills
            // the space up to it.
            this.txtrej_data.Left = groupRejestr.Width - 112;
            this.labrej_data.Left = this.txtrej_data.Left - 3;
            this.txtrej_numer.Width = groupRejestr.Width - this.txtrej_numer.Left - this.txtrej_data.Width - 18;
            groupRejestr.ResumeLayout();
            // Strona Dokument
            groupDokument.SuspendLayout();
            // pozycje kolumn
            this.cmbWersja.Left = groupDokument.Width - 49;
            // The version combo sits 49 px from the right edge; the contractor button and the id
            // box share its column.
            this.butotwkon.Left = this.cmbWersja.Left;
            this.txtkon_id.Left = this.cmbWersja.Left;
            this.labWersja.Left = this.cmbWersja.Left - 3;

            // The date column sits 102 px left of the version column; NIP and status share it, and
            // each label sits 3 px to the left of its control.
            this.txtdok_data.Left = this.cmbWersja.Left - 102;
            this.txtkon_nip.Left = this.txtdok_data.Left;
            this.cmbStatus.Left = this.txtdok_data.Left;
            this.labdok_data.Left = this.txtdok_data.Left - 3;
            this.labkon_nip.Left = this.labdok_data.Left;
            this.labStatus.Left = this.labdok_data.Left;
            // szerokość kontrolek
            this.txtdok_numer.Width = groupDokument.Width - this.txtdok_numer.Left - this.txtdok_data.Width - this.cmbWersja.Width - 24;
            // The text boxes stretch to fill the space left of the right-hand columns, so they
            // must be sized after those columns have been placed above.
            this.txtkon_nazwa.Width = groupDokument.Width - this.txtkon_nazwa.Left - this.txtkon_nip.Width - this.txtkon_id.Width - 24;
            this.txtkon_ulica.Width = groupDokument.Width - this.txtkon_ulica.Left - this.txtkon_id.Width - 18;
            this.txtkon_kontakt.Width = groupDokument.Width - this.txtkon_kontakt.Left - this.cmbStatus.Width - 18;

            // The splitter keeps 27 px less than the group width.
            this.splitDotyczy.Width = groupDokument.Width - 27;
            // Przyciski

            groupDokument.ResumeLayout();

            // The buttons are chained from the right: Anuluj is 13 px from the edge, and Zapisz
            // and Zastosuj each sit 6 px to the left of the one before.
            this.butAnuluj.Left = groupDokument.Width - this.butAnuluj.Width - 13;
            this.butZapisz.Left = this.butAnuluj.Left - this.butZapisz.Width - 6;
            this.butZastosuj.Left = this.butZapisz.Left - this.butZastosuj.Width - 6;

            // strona obieg
            // wyliczenie proporcji
            float par_proporcja = 0.432432F;
            // The proportion grows from 0.5 at the minimum width, by 0.1 for every 259 px beyond
            // it. At 518 px, cmbod gets (518-55)*0.5 = 231 px; at 1036 px the proportion is 0.7
            // and cmbod gets 686 px, since the cast truncates.
            par_proporcja = 0.5F + ((float)par_szerokosc - 518) / 2590;
            this.cmbod.Width = (int)((par_szerokosc - 55) * par_proporcja);

            //zmian na wymiary skalowalnego tabDok
            this.cmbdo.Width = this.cmbod.Width;
            this.txtPosiadacz.Width = this.cmbod.Width;
            // The note boxes and their labels start 9 px right of the combos and stretch to 16 px
            // short of tabDok's width.
            this.txtuwagiod.Left = this.cmbod.Left + this.cmbod.Width + 9;
            this.txtuwagima.Left = this.txtuwagiod.Left;
            this.txtuwagido.Left = this.txtuwagiod.Left;

            this.labuwagiod.Left = this.txtuwagiod.Left;
            this.labuwagima.Left = this.txtuwagiod.Left;
            this.labuwagido.Left = this.txtuwagiod.Left;

            this.txtuwagiod.Width = this.tabDok.Width - this.txtuwagiod.Left - 16;
            this.txtuwagima.Width = this.txtuwagiod.Width;
            this.txtuwagido.Width = this.txtuwagiod.Width;
        }

        // włączenie opcji nowy dokument
        private void mnuDokNowy_Click(object sender, EventArgs e) { toolKADOK_butNowy_Click(sender, e); }

        // aktualizacja dostępności opcji nowy dokument
        private void mnuDok_Opening(object sender, System.ComponentModel.CancelEventArgs e) { mnuDokNowy.Enabled = toolKADOK_butNowy.Enabled; }

        // zmiana typu porównania na =

        private void zmbznakrowna_Click(object sender, EventArgs e) { cmbznak.Text = "="; }

        // zmiana typy porównania na ~
        private void cmbznakpodobna_Click(object sender, System.EventArgs e) { cmbznak.Text = "~"; }

        // wczytywanie wartości komórki tabelki
        private void gridKANDOK_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid works in virtual mode: each cell asks memoryCache for its value by row and
            // column index when it is displayed.
            e.Value = memoryCache.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }
    }

    // zmiany na poziomie formatowania wewnątrz kontrolek
    public class MainTabControl : TabControl
    {
        /// <summary>
        /// With tabs at the bottom, the page area grows by 8 px in width and 4 px in height, and
        /// moves 2 px left and 3 px up: (4,4,100,80) becomes (-2,-1,108,84). Otherwise it grows 2
        /// px in width and moves 2 px left: (4,24,100,80) becomes (2,24,102,80).
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            // get the control's rectangle
            get
            {
                Rectangle rect = base.DisplayRectangle;
                if (this.Alignment == TabAlignment.Bottom)
                {
                    // make the control a little larger
                    rect.Inflate(4, 2);
                    // shift it up and to the left
                    rect.Offset(-2, -3);
                }
                else
                {
                    // make the control a little larger
                    rect.Inflate(1, 0);
                    // shift it to the left
                    rect.Offset(-1, 0);
                }
                return rect;
            }
        }
    }

    // zmiany na poziomie formatowania wewnątrz kontrolek
    public class ChildTabControl : TabControl
    {
        /// <summary>
        /// This is a smaller version of MainTabControl's adjustment. With tabs at the bottom,
        /// (4,4,100,80) becomes (2,3,104,82) after Inflate and (1,1,104,82) after Offset; other
        /// alignments get the same 1 px change as MainTabControl.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            // get the control's rectangle
            get
            {
                Rectangle rect = base.DisplayRectangle;
                if (this.Alignment == TabAlignment.Bottom)
                {
                    // make the control a little larger
                    rect.Inflate(2, 1);
                    // shift it up and to the left
                    rect.Offset(-1, -2);
                }
                else
                {
                    // make the control a little larger
                    rect.Inflate(1, 0);
                    // shift it to the left
                    rect.Offset(-1, 0);
                }
                return rect;
            }
        }
    }
}
