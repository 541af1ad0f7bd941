/*
 * Drives the document card's layout and its editing surface: it resizes the document tab and the
 * three note bands, locks or unlocks the counterparty fields, moves the document's circulation
 * inside a transaction the caller owns, fills the version combo, and manages the attachments list
 * and the contacts menu. Attachments are only changed in lstZal until the document is saved. Each
 * item's Tag holds its status: "N" for new, "E" for edited, "X" for marked to delete, and an empty
 * tag counts as unchanged. Sub-items 1 to 4 hold the user symbol, date, file id and path. Every
 * attachment action first checks ZrodloEdycja and ends in ZrodloZmiana, which sets
 * ParDok.mod_zrodla and enables butZastosuj.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class karKADOK : Form
    {
        // Karta dokumentu: układ, pola, kontrahent, obieg, wersje, załączniki, kontakty

        // karta dokumentu rośnie z wysokością zakładki (wymiary projektu: zakładka 640)
        private void tabDokument_Resize(object sender, EventArgs e)
        {
            // ost_tabdokwys keeps the last height that was handled, so repeated resize events at
            // the same height do no layout work.
            if (ost_tabdokwys == tabDokument.Height) return;
            // Extra height above the 640 px design height, never negative, so a tab of 640 px or
            // less keeps the designer sizes. Example: a tab 700 px high gives wys 60,
            // groupDokument 610, splitDotyczy 386 and the buttons' Top at 576.
            int wys = Math.Max(0, tabDokument.Height - 640);
            groupDokument.Height = 550 + wys;
            splitDotyczy.Height = 326 + wys;
            butZastosuj.Top = butZapisz.Top = butAnuluj.Top = 516 + wys;
            ost_tabdokwys = tabDokument.Height;
        }

        // trzy pasy uwag (od, moje, do) dzielą wysokość zakładki Dyspozycja
        private void tabDokDane_SizeChanged(object sender, EventArgs e)
        {
            // The client height minus 15 px is split into three equal bands of at least 40 px
            // each. Example: a height of 315 gives pas 100, so the second band's labels sit at
            // 107, its inputs at 123, and its note box is 83 high.
            int pas = Math.Max(40, (tabDokDane.ClientSize.Height - 15) / 3);
            // Each row holds a caption label, a note label, a picker or text box, and the note
            // box. Index 3 is the note box that stretches to fill the band.
            Control[][] pasy = { new Control[] { labod, labuwagiod, cmbod, txtuwagiod }, new Control[] { labPosiadacz, labuwagima, txtPosiadacz, txtuwagima }, new Control[] { labdo, labuwagido, cmbdo, txtuwagido } };
            for (int i = 0; i < 3; i++)
            {
                pasy[i][0].Top = pasy[i][1].Top = 7 + i * pas;
                pasy[i][2].Top = pasy[i][3].Top = 23 + i * pas;
                // The note box ends at 6 + (i+1)*pas, one pixel above the next band's labels at 7
                // + (i+1)*pas.
                pasy[i][3].Height = pas - 17;
            }
        }

        /// <summary>
        /// Moving the splitter changes the size of the Dyspozycja panel. The band handler ignores
        /// its arguments, so null is passed.
        /// </summary>
        private void splitDotyczy_SplitterMoved(object sender, SplitterEventArgs e) { tabDokDane_SizeChanged(null, null); }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }
        private void cmbod_SelectedIndexChanged(object sender, EventArgs e) { butZastosuj.Enabled = true; }

        // zadysponowany do: dysponent, którego symbol wchodzi do numeru rejestru (ParBaza.PodstawDysponenta)
        private void cmbdo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // dys_id 0 means no dispatcher is chosen. In that case the note to the recipient
            // cannot be typed.
            ParDok.dys_id = FunSys.PodstawNullValue(cmbdo.SelectedValue, 0);
            txtuwagido.ReadOnly = (ParDok.dys_id == 0);
            // Re-runs the register-date handler so that the register number is rebuilt with the
            // new dispatcher's symbol.
            if (ParBaza.PodstawDysponenta) txtrej_data_ValueChanged(sender, e);
            butZastosuj.Enabled = true;
        }

        // Insert, F4, Enter - słownik kontrahentów; Delete, Backspace - odłączenie kontrahenta ze słownika
        private void txtkon_nazwa_KeyDown(object sender, KeyEventArgs e)
        {
            // The keys do nothing while the dictionary button is disabled, that is, while the
            // counterparty cannot be changed.
            if (!butotwkon.Enabled) return;
            if (e.KeyCode == Keys.Insert | e.KeyCode == Keys.F4 | e.KeyCode == Keys.Return)
            {
                butotwkon_Click(sender, e);
            }
            else if ((e.KeyCode == Keys.Delete | e.KeyCode == Keys.Back) && txtkon_id.Text.Length > 0)
            {
                // The unlink happens only when a dictionary id is held. The key is not marked
                // handled, so it also edits the text as usual.
                DokumentLockKontrahenta(false);
            }
        }

        // dane kontrahenta ze słownika tylko do odczytu; odblokowanie usuwa powiązanie ze słownikiem
        private void DokumentLockKontrahenta(bool par_lock)
        {
            // The chained assignment sets all five address fields at once. txtkon_kontakt is not
            // part of the lock.
            txtkon_nazwa.ReadOnly = txtkon_nip.ReadOnly = txtkon_kod.ReadOnly = txtkon_miasto.ReadOnly = txtkon_ulica.ReadOnly = par_lock;
            // Clearing the id turns the shown values into free text that is no longer linked to
            // the dictionary. The values themselves stay in the fields.
            if (!par_lock) txtkon_id.Text = "";
        }

        //=============================================================================================================
        private bool DokumentObiegPrzesun(long par_kanid, string par_akcja, int par_dokid, int par_wersja, int par_userid, OleDbConnection par_con, OleDbTransaction par_trans)
        {
            // Przesuwa obieg dokumentu w transakcji wywołującego: odbior - adresat przyjmuje dokument,
            // przejmij - przełożony przejmuje dokument posiadacza, wycofaj - posiadacz cofa dyspozycję.
            // Odbiór i przejęcie dodają kolejną pozycję obiegu z nowym posiadaczem.
            string qString = "SELECT max(dok_obieg) FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid;
            try
            {
                // odczyt w tej samej transakcji, bo pozycje obiegu mogą być jeszcze niezatwierdzone
                OleDbCommand cmd = new OleDbCommand(qString, par_con);
                cmd.Transaction = par_trans;
                // Number of the latest circulation step of the document. The new step for odbior
                // or przejmij is this value plus one, so a latest step of 4 leads to an insert of
                // step 5.
                int maxobieg = Convert.ToInt32(cmd.ExecuteScalar());

                // Withdrawal only clears the recipient on the latest step and on the document. The
                // holder is kept and no step is added.
                if (par_akcja == "wycofaj")
                {
                    qString = "UPDATE kan_dokumenty_obieg SET user_id_do = NULL, data_do = NULL, uwagi_do = '' WHERE kan_id = " + par_kanid + " And dok_obieg = " + maxobieg;
                    FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);
                    qString = "UPDATE kan_dokumenty SET user_id_do = NULL WHERE kan_id = " + par_kanid;
                    FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);
                    return true;
                }

                // Taking over first closes the latest step, with the taking user as its recipient
                // and the current time as its date. It then falls through to add a new step,
                // exactly as odbior does.
                if (par_akcja == "przejmij")
                {
                    qString = "UPDATE kan_dokumenty_obieg SET user_id_do = " + par_userid + ", data_do = GETDATE() WHERE kan_id = " + par_kanid + " And dok_obieg = " + maxobieg;
                    FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);
                }

                // Any action other than wycofaj reaches this point. The new step records the
                // document, its version and the new holder, with the current time as data_ma.
                qString = "INSERT INTO kan_dokumenty_obieg (kan_id, dok_obieg, dok_id, dok_wersja, data_ma, user_id_ma) VALUES (" +
                    par_kanid + ", " + (maxobieg + 1) + ", " + par_dokid + ", " + par_wersja + ", GETDATE(), " + par_userid + ")";
                FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);

                // poprzedni posiadacz staje się nadawcą (prawe strony SET czytają stare wartości)
                qString = "UPDATE kan_dokumenty SET user_id_od = user_id_ma, user_id_ma = " + par_userid + ", user_id_do = NULL, dok_obieg = " + (maxobieg + 1) + " WHERE kan_id = " + par_kanid;
                FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged together with the SQL that failed, and false is returned.
                // The transaction is left as it is for the caller to end.
                FunSys.ErrorHandler(ex, "Błąd zapisu obiegu dokumentów", qString);
                return false;
            }
        }

        //=============================================================================================================
        private int DokumentWersjaCmbPopulate(long par_kanid, int par_wersja, int par_obieg, DateTime par_werdata, string par_usersymbol)
        {
            // Lista wersji: poprzednie wersje z archiwum, wersja bieżąca, "+" nowa wersja i "x" usunięcie
            // ostatniej wersji. Zwraca krok obiegu, w którym powstała wersja bieżąca.
            blok_wersja_odczyt = true;
            ArrayList lista = new ArrayList();
            // Archived versions in ascending order. The LEFT JOIN keeps versions whose user row is
            // missing, and their symbol then shows empty.
            OleDbDataReader dr = FunBaza.ExecuteReader("SELECT w.dok_wersja, w.wer_data, u.symbol FROM wer_dokumenty AS w LEFT JOIN db_users AS u ON w.user_id_ma = u.user_id WHERE w.kan_id = " + par_kanid.ToString() + " ORDER BY w.dok_wersja");
            // A null reader leaves only the current version and the action entries in the list.
            if (dr != null)
            {
                while (dr.Read())
                {
                    // A version without a date shows a blank in place of the timestamp.
                    string data = Convert.IsDBNull(dr["wer_data"]) ? "" : Convert.ToDateTime(dr["wer_data"]).ToString("yyyy-MM-dd HH:mm");
                    lista.Add(new ComboItemStrValue(dr["dok_wersja"] + "  " + data + " " + dr["symbol"], dr["dok_wersja"].ToString(), ""));
                }
                dr.Close();
            }
            // The current version always follows the archive, and its Value is its number, so
            // SelectedValue can pick it below.
            lista.Add(new ComboItemStrValue(par_wersja.ToString() + "  " + par_werdata.ToString("yyyy-MM-dd HH:mm") + " " + par_usersymbol + " (bieżąca)", par_wersja.ToString(), ""));
            lista.Add(new ComboItemStrValue("+  nowa wersja", "+", ""));
            // The "x" entry is offered only above version 0, so the first version can never be
            // removed from here.
            if (par_wersja > 0) lista.Add(new ComboItemStrValue("x  usuń ostatnią wersję", "x", ""));

            // Detach and clear before rebinding to a new list. The new BindingContext keeps the
            // combo's position separate from other controls bound through the form's context.
            cmbWersja.DataSource = null;
            cmbWersja.Items.Clear();
            cmbWersja.DataSource = lista;
            cmbWersja.BindingContext = new BindingContext();
            cmbWersja.DisplayMember = "Display";
            cmbWersja.ValueMember = "Value";
            cmbWersja.SelectedValue = par_wersja.ToString();
            blok_wersja_odczyt = false;

            // The earliest circulation step recorded with the current version number.
            return FunBaza.ExecuteSelectInt("SELECT min(dok_obieg) FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + par_wersja.ToString(), -1, -1);
        }

        //=============================================================================================================
        // Załączniki
        private ListViewItem ListItemZrodla(long par_plikid, string par_status, string par_grupa, string par_nazwa, int par_userid, string par_usersymbol, string par_sciezka, DateTime par_data)
        {
            // ikona rodzaju pliku (według rozszerzenia), zwykła ikona dokumentu gdy brak pliku
            string ext = Path.GetExtension(par_sciezka).ToLower();
            // Icons are cached once per lowercased extension in both image lists. The first file
            // seen with an extension therefore supplies the icon for all files with that
            // extension.
            if (!lista16.Images.ContainsKey(ext))
            {
                // The 32 px size is set while the large list is still empty, because changing
                // ImageSize later discards the images already added.
                if (lista32.Images.Count == 0) lista32.ImageSize = new Size(32, 32);
                Image ikona = Properties.Resources.dokument;
                // ExtractAssociatedIcon throws for a missing file or a bad path, and the built-in
                // document icon is kept in that case.
                try { ikona = Icon.ExtractAssociatedIcon(par_sciezka).ToBitmap(); } catch (Exception) { }
                lista16.Images.Add(ext, ikona);
                lista32.Images.Add(ext, ikona);
            }

            ListViewItem item = new ListViewItem(par_nazwa, ext);
            item.Tag = par_status;
            // A group name that the list does not have falls back to the first group.
            item.Group = lstZal.Groups[par_grupa] ?? lstZal.Groups[0];
            item.ToolTipText = par_sciezka;
            // The fixed sub-item order is user symbol (with the user id as its tag), date, file id
            // and path. The menu handlers read index 3 for the id and index 4 for the path.
            item.SubItems.Add(par_usersymbol).Tag = par_userid;
            item.SubItems.Add(par_data.ToString("yyyy-MM-dd HH:mm"));
            item.SubItems.Add(par_plikid.ToString());
            item.SubItems.Add(par_sciezka);
            return item;
        }

        // załączniki zmienia się tylko w otwartym dokumencie, który można edytować
        private bool ZrodloEdycja()
        {
            // All three must hold: the second tab of tabKADOK is selected, saving is enabled, and
            // the subject field is editable.
            return tabKADOK.SelectedIndex == 1 && butZapisz.Enabled && !txtdok_dotyczy.ReadOnly;
        }

        private void ZrodloZmiana()
        {
            ParDok.mod_zrodla = true;
            butZastosuj.Enabled = true;
        }

        // nowy załącznik (zapisywany razem z dokumentem), jak w DokumentZrodlaStartowe
        private void ZrodloDodaj(string par_plik)
        {
            // New items get a negative temporary id based on the item count, so with 3 items
            // listed the new one gets -4. Each new item has status "N", the first group, the file
            // name without extension, the current user and the current time.
            ListViewItem item = ListItemZrodla(-(lstZal.Items.Count + 1), "N", lstZal.Groups[0].Name,
                Path.GetFileNameWithoutExtension(par_plik), ParSys.UserID, ParSys.UserSymbol, par_plik, DateTime.Now);
            lstZal.Items.Add(item);
            item.EnsureVisible();
            ZrodloZmiana();
        }

        // podgląd skanera dla dokumentu: kanid|plik_id|numer rejestru|nazwa|symbol dokumentu
        private void ZrodloSkaner(long par_plikid)
        {
            // Passes file id 0 when menuZrodloSkanuj starts a new scan, or an existing item's id
            // when menuZrodloSkaner previews it.
            FunProg.ZasobnikOtworz(this, akt_treemenu, akt_zasobnik, "pan_skaner", ParDok.kan_id.ToString() + "|" + par_plikid.ToString() + "|"
                + txtrej_numer.Text + "|Nr " + txtdok_numer.Text + "|" + ParRej.dok_symbol, "", "");
        }

        private void menuZrodlo_Opening(object sender, CancelEventArgs e)
        {
            bool zaznaczone = lstZal.SelectedItems.Count > 0;
            bool edycja = ZrodloEdycja();
            // Open, open-with, scanner and send need only a selection. Rename, regroup and delete
            // also need edit mode. Adding and scanning need edit mode alone, and paste also needs
            // files on the clipboard.
            menuZrodloOtworz.Enabled = menuZrodloOtworzZ.Enabled = menuZrodloSkaner.Enabled = menuZrodloWyslij.Enabled = zaznaczone;
            menuZrodloNazwa.Enabled = menuZrodloGrupa.Enabled = menuZrodloUsun.Enabled = zaznaczone && edycja;
            menuZrodloDodajPlik.Enabled = menuZrodloSkanuj.Enabled = edycja;
            menuZrodloWklej.Enabled = edycja && Clipboard.ContainsFileDropList();
            // The caption follows the group of the first selected item, which is the same item
            // menuZrodloGrupa_Click uses to pick the target group.
            menuZrodloGrupa.Text = zaznaczone && lstZal.SelectedItems[0].Group == lstZal.Groups["nieaktualne"] ? "Oznacz jako aktualny" : "Oznacz jako nieaktualny";
            menuZrodloWidokDuze.Checked = lstZal.View == View.LargeIcon;
            menuZrodloWidokMale.Checked = lstZal.View == View.SmallIcon;
            menuZrodloWidokLista.Checked = lstZal.View == View.List;
            menuZrodloWidokSzczegoly.Checked = lstZal.View == View.Details;
        }

        // systemowe "Otwórz za pomocą" w Windows, gdzie indziej (lub bez pliku) jak Otwórz
        private void menuZrodloOtworzZ_Click(object sender, EventArgs e)
        {
            // Falls back to plain opening outside Windows NT, when nothing is selected, or when
            // the path in sub-item 4 does not exist.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || lstZal.SelectedItems.Count < 1 || !File.Exists(lstZal.SelectedItems[0].SubItems[4].Text))
            {
                menuZrodloOtworz_Click(sender, e);
                return;
            }
            // rundll32 with shell32's OpenAs_RunDLL shows the Windows "Open with" dialog for the
            // file.
            Process.Start("rundll32.exe", "shell32.dll,OpenAs_RunDLL " + lstZal.SelectedItems[0].SubItems[4].Text);
        }

        private void menuZrodloSkaner_Click(object sender, EventArgs e)
        {
            // Sub-item 3 holds the file id.
            if (lstZal.SelectedItems.Count > 0) ZrodloSkaner(Convert.ToInt64(lstZal.SelectedItems[0].SubItems[3].Text));
        }

        private void menuZrodloSkanuj_Click(object sender, EventArgs e)
        {
            if (ZrodloEdycja()) ZrodloSkaner(0);
        }

        private void menuZrodloNazwa_Click(object sender, EventArgs e)
        {
            // Starts in-place editing of the name. The edit is finished in lstZal_AfterLabelEdit.
            if (lstZal.SelectedItems.Count > 0 && ZrodloEdycja()) lstZal.SelectedItems[0].BeginEdit();
        }

        private void lstZal_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means editing ended with no change. Blank names are rejected, and so is
            // any edit made after edit mode was lost.
            if (e.Label == null || e.Label.Trim().Length == 0 || !ZrodloEdycja())
            {
                e.CancelEdit = true;
                return;
            }
            ListViewItem item = lstZal.Items[e.Item];
            item.Text = e.Label.Trim();
            // the list would set the untrimmed label (with the Return key's newline) after this handler
            e.CancelEdit = true;
            // Only unchanged items become "E". "N" and "X" keep their status, so a new item stays
            // an insert and a removed one stays a delete.
            if (item.Tag.ToString() == "") item.Tag = "E";
            ZrodloZmiana();
        }

        // przeniesienie między grupami aktualnych i nieaktualnych plików
        private void menuZrodloGrupa_Click(object sender, EventArgs e)
        {
            if (lstZal.SelectedItems.Count < 1 || !ZrodloEdycja()) return;
            // The target group is the opposite of the first selected item's group. All selected
            // items move there, including any already in it.
            ListViewGroup grupa = lstZal.SelectedItems[0].Group == lstZal.Groups["nieaktualne"] ? lstZal.Groups["aktualne"] : lstZal.Groups["nieaktualne"];
            foreach (ListViewItem item in lstZal.SelectedItems)
            {
                item.Group = grupa;
                // Same status rule as for renaming.
                if (item.Tag.ToString() == "") item.Tag = "E";
            }
            ZrodloZmiana();
        }

        // nowe pozycje znikają z listy, zapisane zostają oznaczone do usunięcia przy zapisie dokumentu
        private void menuZrodloUsun_Click(object sender, EventArgs e)
        {
            if (lstZal.SelectedItems.Count < 1 || !ZrodloEdycja()) return;
            if (MessageBox.Show(this, "Zaznaczone załączniki zostaną usunięte z dokumentu przy jego zapisie. Usunąć załączniki?", "Usuwanie załączników",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            // The selection is copied to a list first, because removing items changes
            // SelectedItems during the loop.
            foreach (ListViewItem item in lstZal.SelectedItems.Cast<ListViewItem>().ToList())
            {
                // Unsaved new items are simply dropped. Saved ones stay visible in grey with
                // status "X" until the document is saved.
                if (item.Tag.ToString() == "N") lstZal.Items.Remove(item);
                else
                {
                    item.Tag = "X";
                    item.ForeColor = SystemColors.GrayText;
                }
            }
            ZrodloZmiana();
        }

        private void menuZrodloPlik_Click(object sender, EventArgs e)
        {
            if (!ZrodloEdycja()) return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Dodaj (załącz) plik";
            dlg.Multiselect = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Every selected file becomes a separate new attachment.
                foreach (string plik in dlg.FileNames) ZrodloDodaj(plik);
            }
        }

        private void menuZrodloWklej_Click(object sender, EventArgs e)
        {
            if (!ZrodloEdycja() || !Clipboard.ContainsFileDropList()) return;
            foreach (string plik in Clipboard.GetFileDropList()) ZrodloDodaj(plik);
        }

        private void lstZal_DragOver(object sender, DragEventArgs e)
        {
            // Copy is shown only for dragged files while edit mode holds. With None, no drop takes
            // place.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) && ZrodloEdycja() ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lstZal_DragDrop(object sender, DragEventArgs e)
        {
            // The conditions are checked again on drop, since edit mode may have changed during
            // the drag.
            if (!ZrodloEdycja() || !e.Data.GetDataPresent(DataFormats.FileDrop)) return;
            foreach (string plik in (string[])e.Data.GetData(DataFormats.FileDrop)) ZrodloDodaj(plik);
        }

        // odświeżenie porzuca niezapisane zmiany załączników
        private void menuZrodloOdswiez_Click(object sender, EventArgs e)
        {
            // The prompt appears only if some item has a non-empty status. Answering No keeps the
            // list and its pending changes.
            if (lstZal.Items.Cast<ListViewItem>().Any(i => i.Tag.ToString() != "") && MessageBox.Show(this, "Niezapisane zmiany załączników zostaną utracone. Odświeżyć listę załączników?",
                "Załączniki", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            DokumentZrodlaWczytaj(ParDok.kan_id, ParDok.rej_id);
        }

        private void menuZrodloWidokDuze_Click(object sender, EventArgs e) { lstZal.View = View.LargeIcon; }
        private void menuZrodloWidokMale_Click(object sender, EventArgs e) { lstZal.View = View.SmallIcon; }
        private void menuZrodloWidokLista_Click(object sender, EventArgs e) { lstZal.View = View.List; }
        private void menuZrodloWidokSzczegoly_Click(object sender, EventArgs e) { lstZal.View = View.Details; }

        private void lstZal_DoubleClick(object sender, EventArgs e) { menuZrodloOtworz_Click(sender, e); }

        // porządek według klikniętej kolumny, ponowne kliknięcie odwraca porządek
        private void lstZal_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Orders by the text of the clicked column. Dates in the yyyy-MM-dd HH:mm format
            // therefore sort in time order.
            ListViewItem[] pozycje = lstZal.Items.Cast<ListViewItem>().OrderBy(i => i.SubItems[e.Column].Text).ToArray();
            // If the ascending order already begins with the item shown first, the list is taken
            // as ascending and reversed. Example: A,B,C becomes C,B,A, and a second click gives
            // A,B,C again.
            if (pozycje.Length > 0 && pozycje[0] == lstZal.Items[0]) Array.Reverse(pozycje);
            // Group memberships are taken before clearing and set again after re-adding, so items
            // keep their aktualne or nieaktualne group.
            ListViewGroup[] grupy = pozycje.Select(i => i.Group).ToArray();
            lstZal.Items.Clear();
            lstZal.Items.AddRange(pozycje);
            for (int i = 0; i < pozycje.Length; i++) pozycje[i].Group = grupy[i];
        }

        //=============================================================================================================
        // Kontakty dokumentu (wersja Premium)
        private void menuKontakt_Opening(object sender, CancelEventArgs e)
        {
            // A new contact needs a document that is already saved (kan_id > 0). Edit and delete
            // need a selected contact.
            menuKontaktNowy.Enabled = ParDok.kan_id > 0;
            menuKontaktEdycja.Enabled = menuKontaktUsun.Enabled = lstKontakt.SelectedItems.Count > 0;
        }

        // nowy kontakt powiązany z dokumentem (karKAKNT w zasobniku, tryb ND)
        private void menuKontaktNowy_Click(object sender, EventArgs e)
        {
            // Does nothing in builds other than Premium or for an unsaved document.
            if (ParSys.ProgramWersja != "Premium" || ParDok.kan_id == 0) return;
            // Id "0" asks for a new contact, and the document id links the contact to this
            // document.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, akt_treemenu, akt_zasobnik, "kan_kontakty", "0", ParDok.kan_id.ToString(), "ND");
            akt_zasobnik.Focus();
        }

        /// <summary>
        /// Double-clicking a contact opens it for editing.
        /// </summary>
        private void lstKontakt_MouseDoubleClick(object sender, MouseEventArgs e) { menuKontaktEdycja_Click(sender, e); }
    }
}
