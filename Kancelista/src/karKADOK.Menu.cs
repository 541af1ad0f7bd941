using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class karKADOK : Form
    {
        // Kartoteka dokumentów: menu tablicy, otwarcie dokumentu, obieg z menu, wydruki, wygląd

        // menu pustego obszaru tablicy (poza wierszami)
        private void gridKANDOK_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && gridKANDOK.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.None)
            {
                menuKADOK2.Show(gridKANDOK, e.Location);
            }
        }

        // Edycja i Usuń dostępne, gdy jest wiersz; Usuń tylko z prawem wprowadzania
        private void gridKANDOK_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            toolKADOK_butEdycja.Enabled = e.RowIndex >= 0;
            toolKADOK_butUsun.Enabled = e.RowIndex >= 0 && toolKADOK_butNowy.Enabled;
        }

        // otwarcie zaznaczonego dokumentu na karcie dokumentu (wywoływane też z e == null)
        private void gridKANDOK_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((e == null || e.RowIndex >= 0) && gridKANDOK.SelectedRows.Count > 0 && DokumentMoznaZamknac())
            {
                // karta (usuwana bez prawa wprowadzania) wraca na formularz przed wypełnieniem jej list
                if (!tabKADOK.TabPages.Contains(tabDokument)) tabKADOK.TabPages.Add(tabDokument);
                if (DokumentAllWczytaj(Convert.ToInt64(gridKANDOK.SelectedRows[0].Cells["kan_id"].Value)))
                {
                    tabKADOK.SelectedIndex = 1;
                }
            }
        }

        // dokumentu nie przeciąga się do żadnego celu
        private void gridKANDOK_MouseMove(object sender, MouseEventArgs e)
        {
        }

        // menu wiersza: prawy przycisk zaznacza wiersz (zaznaczenie kilku wierszy zostaje)
        private void gridKANDOK_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 & e.ColumnIndex >= 0 & e.Button == MouseButtons.Right)
            {
                if (gridKANDOK.SelectedRows.Count < 2) gridKANDOK.ClearSelection();
                gridKANDOK.Rows[e.RowIndex].Selected = true;
                Rectangle r = gridKANDOK.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                menuKADOK.Show(gridKANDOK, r.Left + e.X, r.Top + e.Y);
            }
        }

        // podgląd bez prawa wprowadzania: DokumentAllWczytaj sam wybiera tryb tylko do odczytu
        private void toolKADOK_butEdycja_Click(object sender, EventArgs e) { gridKANDOK_CellDoubleClick(sender, null); }
        private void toolKADOK_butPodglad_Click(object sender, EventArgs e) { gridKANDOK_CellDoubleClick(sender, null); }
        private void menuKADOKEdycja_Click(object sender, EventArgs e) { toolKADOK_butEdycja_Click(sender, e); }
        private void menuKADOKPodglad_Click(object sender, EventArgs e) { toolKADOK_butPodglad_Click(sender, e); }
        private void menuKADOKNowy_Click(object sender, EventArgs e) { toolKADOK_butNowy_Click(sender, e); }
        private void menuKADOKUsun_Click(object sender, EventArgs e) { toolKADOK_butUsun_Click(sender, e); }
        private void menuKADOK2Nowy_Click(object sender, EventArgs e) { toolKADOK_butNowy_Click(sender, e); }
        private void menuKADOK2_Opening(object sender, CancelEventArgs e) { menuKADOK2Nowy.Enabled = toolKADOK_butNowy.Enabled; }

        // pozycje obiegu według posiadacza i adresata dokumentu (jak w DokumentWersjaOdczyt)
        private void menuKADOK_Opening(object sender, CancelEventArgs e)
        {
            bool wiersz = gridKANDOK.SelectedRows.Count > 0;
            int ma = wiersz ? FunSys.PodstawNullValue(gridKANDOK.SelectedRows[0].Cells["user_id_ma"].Value, 0) : 0;
            int dokogo = wiersz ? FunSys.PodstawNullValue(gridKANDOK.SelectedRows[0].Cells["user_id_do"].Value, 0) : 0;

            menuKADOKNowy.Enabled = toolKADOK_butNowy.Enabled;
            menuKADOKEdycja.Visible = toolKADOK_butEdycja.Available;
            menuKADOKPodglad.Visible = toolKADOK_butPodglad.Available;
            menuKADOKEdycja.Enabled = menuKADOKPodglad.Enabled = wiersz;
            menuKADOKUsun.Enabled = wiersz && toolKADOK_butNowy.Enabled;

            menuKADOKOdbior.Visible = wiersz && dokogo == ParSys.UserID;
            menuKADOKWycofaj.Visible = wiersz && ma == ParSys.UserID && dokogo > 0;
            menuKADOKPrzejmij.Visible = wiersz && ma != ParSys.UserID && ("," + ParSys.UserDosNadrzedny + ",").IndexOf("," + ma.ToString() + "n,") >= 0;
            bool posiadacz = wiersz && ma == ParSys.UserID && dokogo == 0;
            menuKADOKDysponuj.Visible = menuKADOKSep1.Visible = posiadacz;
            menuKADOKStatus.Visible = posiadacz && ParSys.ProgramWersja != "Standard";
            menuKADOKDysponuj.DropDownItems.Clear();
            menuKADOKDysponuj_Click(sender, e);
        }

        // status zaznaczonych dokumentów, których użytkownik jest posiadaczem
        private void menuKADOKStatus_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string stat_id = Convert.ToInt32(e.ClickedItem.Tag) > 0 ? e.ClickedItem.Tag.ToString() : "NULL";
            string kan_ids = string.Join(",", gridKANDOK.SelectedRows.Cast<DataGridViewRow>().Select(w => w.Cells["kan_id"].Value.ToString()).ToArray());
            if (kan_ids.Length == 0) return;
            if (FunBaza.ExecuteNonQuery("UPDATE kan_dokumenty SET stat_id = " + stat_id + " WHERE kan_id IN (" + kan_ids + ") AND user_id_ma = " + ParSys.UserID.ToString()))
            {
                KartotekaOdswiez(0, "");
                FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);
            }
        }

        // przyjęcie, cofnięcie dyspozycji, przejęcie: akcja przycisku zapisu otwartego dokumentu
        private void DokumentObiegAkcja(string par_akcja)
        {
            gridKANDOK_CellDoubleClick(null, null);
            if (tabKADOK.SelectedIndex == 1 && butZapisz.Enabled && butZapisz.Text == par_akcja)
            {
                DokumentAllZapisz(true);
            }
        }

        private void menuKADOKOdbior_Click(object sender, EventArgs e) { DokumentObiegAkcja("Przyjmuję"); }
        private void menuKADOKWycofaj_Click(object sender, EventArgs e) { DokumentObiegAkcja("Wycofuję"); }
        private void menuKADOKPrzejmij_Click(object sender, EventArgs e) { DokumentObiegAkcja("Przejmuję"); }

        // lista użytkowników do dyspozycji, jak w polu "Zadysponowany do"
        private void menuKADOKDysponuj_Click(object sender, EventArgs e)
        {
            if (menuKADOKDysponuj.DropDownItems.Count > 0) return;
            foreach (object pozycja in cmbdo.Items)
            {
                ComboItemNumValue user = pozycja as ComboItemNumValue;
                if (user != null && user.Value > 0 && user.Value != ParSys.UserID)
                {
                    menuKADOKDysponuj.DropDownItems.Add(user.Display).Tag = user.Value;
                }
            }
        }

        private void menuKADOKDysponuj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            gridKANDOK_CellDoubleClick(null, null);
            if (tabKADOK.SelectedIndex == 1 && cmbdo.Enabled && butZapisz.Text == "Zapisz")
            {
                FunBaza.ComboBoxSetValue(cmbdo, e.ClickedItem.Tag.ToString());
                DokumentAllZapisz(true);
            }
        }

        // wydruk w zasobniku: dane jak dla wydruku z menu głównego (GetRaportData), szablon wg pozycji
        private void DokumentDrukuj(string par_szablon)
        {
            string komenda = "", szablon = "", rejid = "", dokid = "", doknazwa = "", karnazwa = "", opisfiltr = "";
            GetRaportData(ref komenda, ref szablon, ref rejid, ref dokid, ref doknazwa, ref karnazwa, ref opisfiltr);
            if (par_szablon.Length > 0) szablon = par_szablon;
            string dane_raport = this.Name + "|" + szablon + "|" + rejid + "|" + dokid + "|" + doknazwa + "|" + karnazwa + "||" + opisfiltr;
            FunProg.ZasobnikOtworz(this, akt_treemenu, akt_zasobnik, "pan_raport", dane_raport, komenda, "");
        }

        private void menuKADOKDrukujDokument_Click(object sender, EventArgs e)
        {
            if (gridKANDOK.SelectedRows.Count > 0) DokumentDrukuj("Dokument\\Domyslny");
        }

        private void menuKADOKDrukujKartoteke_Click(object sender, EventArgs e) { DokumentDrukuj(""); }

        private void mnuDokDrukuj_Click(object sender, EventArgs e)
        {
            if (ParDok.kan_id > 0 && cmbdokument.SelectedItem is ComboItemNumValue) DokumentDrukuj("");
        }

        private void dodajZałącznikSkanujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridKANDOK_CellDoubleClick(null, null);
            this.tabDotyczy.SelectedTab = tabZrodlo;
            this.Update();
            menuZrodloSkanuj_Click(sender, e);
        }

        private void menuKADOKZnajdz_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this, akt_treemenu, akt_zasobnik, "pan_znajdz", "", "", "");
        }

        // wygląd tablicy zapisywany pod kluczem "Dokumenty", który czyta karKADOK_Load
        private void menuKADOKWyglad_Click(object sender, EventArgs e)
        {
            DialogResult odpow = MessageBox.Show(this, "Zapamiętany zostanie wygląd tablicy okna dokumentów. Zapisane zostaną ustawienia kolejności i szerokości kolumn.\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (odpow != DialogResult.Cancel)
            {
                FunSys.WygladGridZapisz("Dokumenty", gridKANDOK, odpow == DialogResult.Yes ? "1" : "0", "0");
            }
        }

        private void menuKADOK2Wyglad_Click(object sender, EventArgs e) { menuKADOKWyglad_Click(sender, e); }

        private void karKADOK_Deactivate(object sender, EventArgs e)
        {
        }

        // czy można opuścić otwarty dokument: zmienione dane zapisać, porzucić lub zostać przy nich
        public bool DokumentMoznaZamknac()
        {
            if (butZastosuj.Enabled && butZapisz.Text == "Zapisz")
            {
                tabKADOK.SelectedIndex = 1;
                DialogResult odpow = MessageBox.Show(this, "Dane dokumentu: " + cmbdokument.Text + " " + txtdok_numer.Text + " zostały zmienione. Zapisać zmiany?", "Zapis danych dokumentu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (odpow == DialogResult.Cancel) return false;
                if (odpow == DialogResult.Yes) return DokumentAllZapisz(false);
                butZastosuj.Enabled = false;
            }
            return true;
        }
    }
}
