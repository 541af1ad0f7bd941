// Placeholders for classes and members that a later issue writes (shared/DESIGN.md, "Pending placeholders").
// Each issue deletes its entries when it writes the real code; the last one deletes this file.
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;

namespace Kancelista
{
    // issue #4 (C)
    public class DataRetriever
    {
        public DataRetriever(string par_constr, string par_tabela, string par_select, string par_unikalna, string par_warunek, string par_sortowanie) { throw new NotImplementedException("DataRetriever: issue #4"); }
        public int RowCount { get { throw new NotImplementedException("DataRetriever.RowCount: issue #4"); } }
    }

    // issue #4 (C)
    public class Cache
    {
        public Cache(DataRetriever par_dane, int par_wierszy) { throw new NotImplementedException("Cache: issue #4"); }
        public object RetrieveElement(int par_wiersz, int par_kolumna) { throw new NotImplementedException("Cache.RetrieveElement: issue #4"); }
    }

    // issue #5 (D)
    public class karSWKON : Form
    {
        public karSWKON(TreeView par_treemenu, Panel par_zasobnik, int par_id) { throw new NotImplementedException("karSWKON: issue #5"); }
        public int SzerokoscDokumentu() { throw new NotImplementedException("karSWKON.SzerokoscDokumentu: issue #5"); }
        public void DokumentPokaz(int par_id, int par_id2) { throw new NotImplementedException("karSWKON.DokumentPokaz: issue #5"); }
        public void UstawSpinacz() { throw new NotImplementedException("karSWKON.UstawSpinacz: issue #5"); }
        public void KartotekaOdswiez(long par_id) { throw new NotImplementedException("karSWKON.KartotekaOdswiez: issue #5"); }
        public void GetRaportData(ref string komenda, ref string szablon, ref string rejid, ref string dokid, ref string doknazwa, ref string karnazwa, ref string opisfiltr) { throw new NotImplementedException("karSWKON.GetRaportData: issue #5"); }
        public bool DokumentMoznaZamknac() { throw new NotImplementedException("karSWKON.DokumentMoznaZamknac: issue #5"); }
    }

    // issue #5 (D)
    public class karSWPRZ : Form
    {
        public karSWPRZ(TreeView par_treemenu, Panel par_zasobnik, int par_id) { throw new NotImplementedException("karSWPRZ: issue #5"); }
        public int SzerokoscDokumentu() { throw new NotImplementedException("karSWPRZ.SzerokoscDokumentu: issue #5"); }
        public void DokumentPokaz(int par_id, int par_id2) { throw new NotImplementedException("karSWPRZ.DokumentPokaz: issue #5"); }
        public void UstawSpinacz() { throw new NotImplementedException("karSWPRZ.UstawSpinacz: issue #5"); }
        public void KartotekaOdswiez(long par_id) { throw new NotImplementedException("karSWPRZ.KartotekaOdswiez: issue #5"); }
        public void GetRaportData(ref string komenda, ref string szablon, ref string rejid, ref string dokid, ref string doknazwa, ref string karnazwa, ref string opisfiltr) { throw new NotImplementedException("karSWPRZ.GetRaportData: issue #5"); }
        public bool DokumentMoznaZamknac() { throw new NotImplementedException("karSWPRZ.DokumentMoznaZamknac: issue #5"); }
    }

    // issue #4 (C): the karKADOK handlers wired in karKADOK.cs and the members the code calls
    public partial class karKADOK
    {
        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.cmbStatus_SelectedIndexChanged: issue #4"); }
        private void cmbdo_SelectedIndexChanged(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.cmbdo_SelectedIndexChanged: issue #4"); }
        private void cmbod_SelectedIndexChanged(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.cmbod_SelectedIndexChanged: issue #4"); }
        private void dodajZałącznikSkanujToolStripMenuItem_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.dodajZałącznikSkanujToolStripMenuItem_Click: issue #4"); }
        private void gridKANDOK_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { throw new NotImplementedException("karKADOK.gridKANDOK_CellDoubleClick: issue #4"); }
        private void gridKANDOK_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) { throw new NotImplementedException("karKADOK.gridKANDOK_CellMouseDown: issue #4"); }
        private void gridKANDOK_MouseDown(object sender, MouseEventArgs e) { throw new NotImplementedException("karKADOK.gridKANDOK_MouseDown: issue #4"); }
        private void gridKANDOK_MouseMove(object sender, MouseEventArgs e) { throw new NotImplementedException("karKADOK.gridKANDOK_MouseMove: issue #4"); }
        private void gridKANDOK_RowEnter(object sender, DataGridViewCellEventArgs e) { throw new NotImplementedException("karKADOK.gridKANDOK_RowEnter: issue #4"); }
        private void karKADOK_Deactivate(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.karKADOK_Deactivate: issue #4"); }
        private void lstKontakt_MouseDoubleClick(object sender, MouseEventArgs e) { throw new NotImplementedException("karKADOK.lstKontakt_MouseDoubleClick: issue #4"); }
        private void lstZal_AfterLabelEdit(object sender, LabelEditEventArgs e) { throw new NotImplementedException("karKADOK.lstZal_AfterLabelEdit: issue #4"); }
        private void lstZal_ColumnClick(object sender, ColumnClickEventArgs e) { throw new NotImplementedException("karKADOK.lstZal_ColumnClick: issue #4"); }
        private void lstZal_DoubleClick(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.lstZal_DoubleClick: issue #4"); }
        private void lstZal_DragDrop(object sender, DragEventArgs e) { throw new NotImplementedException("karKADOK.lstZal_DragDrop: issue #4"); }
        private void lstZal_DragOver(object sender, DragEventArgs e) { throw new NotImplementedException("karKADOK.lstZal_DragOver: issue #4"); }
        private void menuKADOK2Nowy_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOK2Nowy_Click: issue #4"); }
        private void menuKADOK2Wyglad_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOK2Wyglad_Click: issue #4"); }
        private void menuKADOK2_Opening(object sender, System.ComponentModel.CancelEventArgs e) { throw new NotImplementedException("karKADOK.menuKADOK2_Opening: issue #4"); }
        private void menuKADOKDrukujDokument_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKDrukujDokument_Click: issue #4"); }
        private void menuKADOKDrukujKartoteke_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKDrukujKartoteke_Click: issue #4"); }
        private void menuKADOKDysponuj_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKDysponuj_Click: issue #4"); }
        private void menuKADOKDysponuj_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKDysponuj_DropDownItemClicked: issue #4"); }
        private void menuKADOKEdycja_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKEdycja_Click: issue #4"); }
        private void menuKADOKNowy_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKNowy_Click: issue #4"); }
        private void menuKADOKOdbior_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKOdbior_Click: issue #4"); }
        private void menuKADOKPodglad_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKPodglad_Click: issue #4"); }
        private void menuKADOKPrzejmij_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKPrzejmij_Click: issue #4"); }
        private void menuKADOKStatus_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKStatus_DropDownItemClicked: issue #4"); }
        private void menuKADOKUsun_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKUsun_Click: issue #4"); }
        private void menuKADOKWycofaj_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKWycofaj_Click: issue #4"); }
        private void menuKADOKWyglad_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKWyglad_Click: issue #4"); }
        private void menuKADOKZnajdz_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKADOKZnajdz_Click: issue #4"); }
        private void menuKADOK_Opening(object sender, System.ComponentModel.CancelEventArgs e) { throw new NotImplementedException("karKADOK.menuKADOK_Opening: issue #4"); }
        private void menuKontaktNowy_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuKontaktNowy_Click: issue #4"); }
        private void menuKontakt_Opening(object sender, System.ComponentModel.CancelEventArgs e) { throw new NotImplementedException("karKADOK.menuKontakt_Opening: issue #4"); }
        private void menuZrodloGrupa_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloGrupa_Click: issue #4"); }
        private void menuZrodloNazwa_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloNazwa_Click: issue #4"); }
        private void menuZrodloOdswiez_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloOdswiez_Click: issue #4"); }
        private void menuZrodloOtworzZ_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloOtworzZ_Click: issue #4"); }
        private void menuZrodloPlik_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloPlik_Click: issue #4"); }
        private void menuZrodloSkaner_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloSkaner_Click: issue #4"); }
        private void menuZrodloSkanuj_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloSkanuj_Click: issue #4"); }
        private void menuZrodloUsun_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloUsun_Click: issue #4"); }
        private void menuZrodloWidokDuze_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloWidokDuze_Click: issue #4"); }
        private void menuZrodloWidokLista_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloWidokLista_Click: issue #4"); }
        private void menuZrodloWidokMale_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloWidokMale_Click: issue #4"); }
        private void menuZrodloWidokSzczegoly_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloWidokSzczegoly_Click: issue #4"); }
        private void menuZrodloWklej_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.menuZrodloWklej_Click: issue #4"); }
        private void menuZrodlo_Opening(object sender, System.ComponentModel.CancelEventArgs e) { throw new NotImplementedException("karKADOK.menuZrodlo_Opening: issue #4"); }
        private void mnuDokDrukuj_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.mnuDokDrukuj_Click: issue #4"); }
        private void splitDotyczy_SplitterMoved(object sender, SplitterEventArgs e) { throw new NotImplementedException("karKADOK.splitDotyczy_SplitterMoved: issue #4"); }
        private void tabDokDane_SizeChanged(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.tabDokDane_SizeChanged: issue #4"); }
        private void tabDokument_Resize(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.tabDokument_Resize: issue #4"); }
        private void toolKADOK_butEdycja_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.toolKADOK_butEdycja_Click: issue #4"); }
        private void toolKADOK_butPodglad_Click(object sender, EventArgs e) { throw new NotImplementedException("karKADOK.toolKADOK_butPodglad_Click: issue #4"); }
        private void txtkon_nazwa_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException("karKADOK.txtkon_nazwa_KeyDown: issue #4"); }
        private void DokumentLockKontrahenta(bool par_lock) { throw new NotImplementedException("karKADOK.DokumentLockKontrahenta: issue #4"); }
        private int DokumentWersjaCmbPopulate(long par_kanid, int par_wersja, int par_obieg, DateTime par_werdata, string par_usersymbol) { throw new NotImplementedException("karKADOK.DokumentWersjaCmbPopulate: issue #4"); }
        private bool DokumentObiegPrzesun(long par_kanid, string par_akcja, int par_dokid, int par_wersja, int par_userid, OleDbConnection par_con, OleDbTransaction par_trans) { throw new NotImplementedException("karKADOK.DokumentObiegPrzesun: issue #4"); }
        private ListViewItem ListItemZrodla(long par_plikid, string par_status, string par_grupa, string par_nazwa, int par_userid, string par_usersymbol, string par_sciezka, DateTime par_data) { throw new NotImplementedException("karKADOK.ListItemZrodla: issue #4"); }
        public bool DokumentMoznaZamknac() { throw new NotImplementedException("karKADOK.DokumentMoznaZamknac: issue #4"); }
    }

    // issue #4 (C)
    public static class FunCache
    {
        public static void KartotekaKolumna(DataGridView par_grid, string par_wyrazenie, string par_nazwa, string par_naglowek, string par_typ, bool par_widoczna) { throw new NotImplementedException("FunCache.KartotekaKolumna: issue #4"); }
        public static string KartotekaKolumny(DataGridView par_grid) { throw new NotImplementedException("FunCache.KartotekaKolumny: issue #4"); }
    }

    // issue #6 (E)
    public class frmAbout : Form
    {
        public frmAbout() { throw new NotImplementedException("frmAbout: issue #6"); }
    }

    // issue #6 (E)
    public class dlgWlasRejestr : Form
    {
        public dlgWlasRejestr(int par_idrej, string par_nazwa) { throw new NotImplementedException("dlgWlasRejestr: issue #6"); }
    }

    // issue #6 (E)
    public class dlgParProg : Form
    {
        public dlgParProg(int par_karta) { throw new NotImplementedException("dlgParProg: issue #6"); }
    }

    // issue #6 (E)
    public class dlgParBaza : Form
    {
        public dlgParBaza(Panel par_zasobnik, string par_tryb) { throw new NotImplementedException("dlgParBaza: issue #6"); }
    }

    // issue #6 (E)
    public class dlgBazaArch : Form
    {
        public dlgBazaArch() { throw new NotImplementedException("dlgBazaArch: issue #6"); }
    }

    // issue #7 (F)
    public class panZnajdz : Form
    {
        public panZnajdz(Panel par_zasobnik, DataGridView par_grid) { throw new NotImplementedException("panZnajdz: issue #7"); }
        public void UstawSpinacz() { throw new NotImplementedException("panZnajdz.UstawSpinacz: issue #7"); }
        public void GridOdczyt(DataGridView par_grid) { throw new NotImplementedException("panZnajdz.GridOdczyt: issue #7"); }
    }

    // issue #7 (F)
    public class panSkaner : Form
    {
        public panSkaner(Panel par_zasobnik, long par_kanid, long par_zroid, string par_zrsid, string par_nazwisko, string par_symbol) { throw new NotImplementedException("panSkaner: issue #7"); }
        public void UstawSpinacz() { throw new NotImplementedException("panSkaner.UstawSpinacz: issue #7"); }
        public void DokumentyOdczyt(long par_kanid, long par_zroid, string par_zrsid, string par_nazwisko, string par_symbol) { throw new NotImplementedException("panSkaner.DokumentyOdczyt: issue #7"); }
    }

    // issue #9 (H)
    static partial class FunSys
    {
        public static bool AktualizacjaJest(bool par_komunikaty, out string par_wersja, out string par_folder) { throw new NotImplementedException("FunSys.AktualizacjaJest: issue #9"); }
        public static void AktualizacjaWykonaj(string par_wersja, string par_folder) { throw new NotImplementedException("FunSys.AktualizacjaWykonaj: issue #9"); }
    }
}
