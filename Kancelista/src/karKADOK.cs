/*
 * Builds the form's tabs, grids, context menus and event wiring for browsing and editing
 * documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class karKADOK : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(karKADOK));
            ListViewGroup group1 = new ListViewGroup("Aktualne pliki źródłowe, skany dokumentów", HorizontalAlignment.Left);
            ListViewGroup group2 = new ListViewGroup("Nieaktualne, poprzednie wersje", HorizontalAlignment.Left);
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.menuZrodlo = new ContextMenuStrip(this.components);
            this.menuZrodloOtworz = new ToolStripMenuItem();
            this.menuZrodloOtworzZ = new ToolStripMenuItem();
            this.menuZrodloSkaner = new ToolStripMenuItem();
            this.menuZrodloSep1 = new ToolStripSeparator();
            this.menuZrodloWyslij = new ToolStripMenuItem();
            this.menuZrodloSep2 = new ToolStripSeparator();
            this.menuZrodloNazwa = new ToolStripMenuItem();
            this.menuZrodloGrupa = new ToolStripMenuItem();
            this.menuZrodloUsun = new ToolStripMenuItem();
            this.menuZrodloSep3 = new ToolStripSeparator();
            this.menuZrodloDodajPlik = new ToolStripMenuItem();
            this.menuZrodloSkanuj = new ToolStripMenuItem();
            this.menuZrodloWklej = new ToolStripMenuItem();
            this.menuZrodloSep5 = new ToolStripSeparator();
            this.menuZrodloOdswiez = new ToolStripMenuItem();
            this.menuZrodloSep6 = new ToolStripSeparator();
            this.menuZrodloWidok = new ToolStripMenuItem();
            this.menuZrodloWidokDuze = new ToolStripMenuItem();
            this.menuZrodloWidokMale = new ToolStripMenuItem();
            this.menuZrodloWidokLista = new ToolStripMenuItem();
            this.menuZrodloWidokSzczegoly = new ToolStripMenuItem();
            this.menuZrodloSep7 = new ToolStripSeparator();
            this.menuZrodloZapamietaj = new ToolStripMenuItem();
            this.menuKontakt = new ContextMenuStrip(this.components);
            this.menuKontaktNowy = new ToolStripMenuItem();
            this.menuKontaktEdycja = new ToolStripMenuItem();
            this.menuKontaktUsun = new ToolStripMenuItem();
            this.menuKontaktSep1 = new ToolStripSeparator();
            this.menuKontaktPokaz = new ToolStripMenuItem();
            this.menuKADOK = new ContextMenuStrip(this.components);
            this.menuKADOKStatus = new ToolStripMenuItem();
            this.menuKADOKOdbior = new ToolStripMenuItem();
            this.menuKADOKWycofaj = new ToolStripMenuItem();
            this.menuKADOKDysponuj = new ToolStripMenuItem();
            this.menuKADOKPrzejmij = new ToolStripMenuItem();
            this.menuKADOKSep1 = new ToolStripSeparator();
            this.menuKADOKNowy = new ToolStripMenuItem();
            this.menuKADOKEdycja = new ToolStripMenuItem();
            this.menuKADOKPodglad = new ToolStripMenuItem();
            this.menuKADOKUsun = new ToolStripMenuItem();
            this.menuKADOKSep7 = new ToolStripSeparator();
            this.menuKADOKDrukujDokument = new ToolStripMenuItem();
            this.menuKADOKDrukujKartoteke = new ToolStripMenuItem();
            this.menuKADOKSep2 = new ToolStripSeparator();
            this.menuKADOKZalaczPlik = new ToolStripMenuItem();
            this.menuKADOKSkanuj = new ToolStripMenuItem();
            this.menuKADOKSep6 = new ToolStripSeparator();
            this.menuKADOKZnajdz = new ToolStripMenuItem();
            this.menuKADOKSep4 = new ToolStripSeparator();
            this.menuKADOKOdswiez = new ToolStripMenuItem();
            this.menuKADOKSep3 = new ToolStripSeparator();
            this.menuKADOKWyglad = new ToolStripMenuItem();
            this.bindKANDOK = new BindingSource(this.components);
            this.colkntdata = new ColumnHeader();
            this.colkntprzed = new ColumnHeader();
            this.colknttemat = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.menuKADOK2 = new ContextMenuStrip(this.components);
            this.menuKADOK2Nowy = new ToolStripMenuItem();
            this.menuKADOK2Sep1 = new ToolStripSeparator();
            this.menuKADOK2Odswiez = new ToolStripMenuItem();
            this.menuKADOK2Sep2 = new ToolStripSeparator();
            this.menuKADOK2Wyglad = new ToolStripMenuItem();
            this.mnuDok = new ContextMenuStrip(this.components);
            this.mnuDokNowy = new ToolStripMenuItem();
            this.mnuDokDrukuj = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuDokWyglad = new ToolStripMenuItem();
            this.tabKADOK = new MainTabControl();
            this.tabKartoteka = new TabPage();
            this.gridKANDOK = new DataGridView();
            this.toolKADOK = new ToolStrip();
            this.toolKADOKlabKolumna = new ToolStripLabel();
            this.cmbfiltr = new ToolStripComboBox();
            this.cmbznak = new ToolStripDropDownButton();
            this.zmbznakrowna = new ToolStripMenuItem();
            this.cmbznakpodobna = new ToolStripMenuItem();
            this.txtfiltr = new ToolStripTextBox();
            this.butfiltr = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolKADOK_butNowy = new ToolStripButton();
            this.toolKADOK_butEdycja = new ToolStripButton();
            this.toolKADOK_butPodglad = new ToolStripButton();
            this.toolKADOK_butUsun = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tabDokument = new TabPage();
            this.groupDokument = new GroupBox();
            this.panDokResize = new Panel();
            this.cmbStatus = new ComboBox();
            this.labStatus = new Label();
            this.labWersja = new Label();
            this.cmbWersja = new ComboBox();
            this.splitDotyczy = new SplitContainer();
            this.tabDotyczy = new TabControl();
            this.tabTresc = new TabPage();
            this.txtdok_dotyczy = new TextBox();
            this.tabParametry = new TabPage();
            this.gridPar = new DataGridView();
            this.colParLp = new DataGridViewTextBoxColumn();
            this.colParNazwa = new DataGridViewTextBoxColumn();
            this.colParWartosc = new DataGridViewTextBoxColumn();
            this.colParLista = new DataGridViewTextBoxColumn();
            this.colParWymagany = new DataGridViewTextBoxColumn();
            this.colParTyp = new DataGridViewTextBoxColumn();
            this.tabZrodlo = new TabPage();
            this.lstZal = new ListView();
            this.colnazwa = new ColumnHeader();
            this.colusers = new ColumnHeader();
            this.coldata = new ColumnHeader();
            this.colplikid = new ColumnHeader();
            this.colsciezka = new ColumnHeader();
            this.tabDok = new TabControl();
            this.tabDokDane = new TabPage();
            this.txtuwagima = new TextBox();
            this.labuwagima = new Label();
            this.txtuwagido = new TextBox();
            this.labuwagido = new Label();
            this.cmbdo = new ComboBox();
            this.cmbod = new ComboBox();
            this.labuwagiod = new Label();
            this.txtuwagiod = new TextBox();
            this.txtPosiadacz = new TextBox();
            this.labPosiadacz = new Label();
            this.labdo = new Label();
            this.labod = new Label();
            this.tabDokObieg = new TabPage();
            this.gridobieg = new DataGridView();
            this.collp = new DataGridViewTextBoxColumn();
            this.coluser = new DataGridViewTextBoxColumn();
            this.colsymdok = new DataGridViewTextBoxColumn();
            this.colwersja = new DataGridViewTextBoxColumn();
            this.coldyspozycje = new DataGridViewTextBoxColumn();
            this.tabDokKontakty = new TabPage();
            this.lstKontakt = new ListView();
            this.colKontaktyData = new ColumnHeader();
            this.colKontaktyPrzed = new ColumnHeader();
            this.colKontaktyDotyczy = new ColumnHeader();
            this.tabKontakty = new TabControl();
            this.tabUwagi = new TabPage();
            this.txtdokuwagi = new TextBox();
            this.butZastosuj = new Button();
            this.butAnuluj = new Button();
            this.butZapisz = new Button();
            this.txtkon_id = new TextBox();
            this.txtkon_kontakt = new TextBox();
            this.label6 = new Label();
            this.txtkon_ulica = new TextBox();
            this.txtkon_miasto = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtkon_nip = new TextBox();
            this.labkon_nip = new Label();
            this.txtkon_kod = new TextBox();
            this.labadres = new Label();
            this.txtkon_nazwa = new TextBox();
            this.txtdok_data = new DateTimePicker();
            this.cmbdokument = new ComboBox();
            this.butotwkon = new Button();
            this.labdok_data = new Label();
            this.labmumdok = new Label();
            this.txtdok_numer = new TextBox();
            this.labnazwa = new Label();
            this.labidkon = new Label();
            this.groupRejestr = new GroupBox();
            this.cmbrejestr = new ComboBox();
            this.txtrej_data = new DateTimePicker();
            this.labrej_data = new Label();
            this.txtrej_numer = new TextBox();
            this.labNumer = new Label();
            this.labnazrej = new Label();
            this.menuZrodlo.SuspendLayout();
            this.menuKontakt.SuspendLayout();
            this.menuKADOK.SuspendLayout();
            ((ISupportInitialize)this.bindKANDOK).BeginInit();
            this.menuKADOK2.SuspendLayout();
            this.mnuDok.SuspendLayout();
            this.tabKADOK.SuspendLayout();
            this.tabKartoteka.SuspendLayout();
            ((ISupportInitialize)this.gridKANDOK).BeginInit();
            this.toolKADOK.SuspendLayout();
            this.tabDokument.SuspendLayout();
            this.groupDokument.SuspendLayout();
            this.splitDotyczy.Panel1.SuspendLayout();
            this.splitDotyczy.Panel2.SuspendLayout();
            this.splitDotyczy.SuspendLayout();
            this.tabDotyczy.SuspendLayout();
            this.tabTresc.SuspendLayout();
            this.tabParametry.SuspendLayout();
            ((ISupportInitialize)this.gridPar).BeginInit();
            this.tabZrodlo.SuspendLayout();
            this.tabDok.SuspendLayout();
            this.tabDokDane.SuspendLayout();
            this.tabDokObieg.SuspendLayout();
            ((ISupportInitialize)this.gridobieg).BeginInit();
            this.tabDokKontakty.SuspendLayout();
            this.tabUwagi.SuspendLayout();
            this.groupRejestr.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuZrodlo
            // 
            this.menuZrodlo.Items.AddRange(new ToolStripItem[] {
            this.menuZrodloOtworz,
            this.menuZrodloOtworzZ,
            this.menuZrodloSkaner,
            this.menuZrodloSep1,
            this.menuZrodloWyslij,
            this.menuZrodloSep2,
            this.menuZrodloNazwa,
            this.menuZrodloGrupa,
            this.menuZrodloUsun,
            this.menuZrodloSep3,
            this.menuZrodloDodajPlik,
            this.menuZrodloSkanuj,
            this.menuZrodloWklej,
            this.menuZrodloSep5,
            this.menuZrodloOdswiez,
            this.menuZrodloSep6,
            this.menuZrodloWidok,
            this.menuZrodloSep7,
            this.menuZrodloZapamietaj});
            this.menuZrodlo.Name = "menuZrodlo";
            this.menuZrodlo.Size = new Size(259, 326);
            this.menuZrodlo.Opening += new CancelEventHandler(this.menuZrodlo_Opening);
            // 
            // menuZrodloOtworz
            // 
            this.menuZrodloOtworz.Image = Properties.Resources.otworz;
            this.menuZrodloOtworz.Name = "menuZrodloOtworz";
            this.menuZrodloOtworz.Size = new Size(258, 22);
            this.menuZrodloOtworz.Text = "Otwórz";
            this.menuZrodloOtworz.Click += new EventHandler(this.menuZrodloOtworz_Click);
            // 
            // menuZrodloOtworzZ
            // 
            this.menuZrodloOtworzZ.Image = Properties.Resources.otworzz;
            this.menuZrodloOtworzZ.Name = "menuZrodloOtworzZ";
            this.menuZrodloOtworzZ.Size = new Size(258, 22);
            this.menuZrodloOtworzZ.Text = "Otwórz za pomocą...";
            this.menuZrodloOtworzZ.Click += new EventHandler(this.menuZrodloOtworzZ_Click);
            // 
            // menuZrodloSkaner
            // 
            this.menuZrodloSkaner.Image = Properties.Resources.skaner;
            this.menuZrodloSkaner.Name = "menuZrodloSkaner";
            this.menuZrodloSkaner.Size = new Size(258, 22);
            this.menuZrodloSkaner.Text = "Otwórz w podglądzie skanera";
            this.menuZrodloSkaner.Click += new EventHandler(this.menuZrodloSkaner_Click);
            // 
            // menuZrodloSep1
            // 
            this.menuZrodloSep1.Name = "menuZrodloSep1";
            this.menuZrodloSep1.Size = new Size(255, 6);
            // 
            // menuZrodloWyslij
            // 
            this.menuZrodloWyslij.Image = Properties.Resources.wyslij;
            this.menuZrodloWyslij.Name = "menuZrodloWyslij";
            this.menuZrodloWyslij.Size = new Size(258, 22);
            this.menuZrodloWyslij.Text = "Wyślij plik...";
            this.menuZrodloWyslij.Click += new EventHandler(this.menuZrodloWyslij_Click);
            // 
            // menuZrodloSep2
            // 
            this.menuZrodloSep2.Name = "menuZrodloSep2";
            this.menuZrodloSep2.Size = new Size(255, 6);
            // 
            // menuZrodloNazwa
            // 
            this.menuZrodloNazwa.Image = Properties.Resources.edycja;
            this.menuZrodloNazwa.Name = "menuZrodloNazwa";
            this.menuZrodloNazwa.Size = new Size(258, 22);
            this.menuZrodloNazwa.Text = "Zmień nazwę";
            this.menuZrodloNazwa.Click += new EventHandler(this.menuZrodloNazwa_Click);
            // 
            // menuZrodloGrupa
            // 
            this.menuZrodloGrupa.Name = "menuZrodloGrupa";
            this.menuZrodloGrupa.Size = new Size(258, 22);
            this.menuZrodloGrupa.Text = "Oznacz jako nieaktualny";
            this.menuZrodloGrupa.Click += new EventHandler(this.menuZrodloGrupa_Click);
            // 
            // menuZrodloUsun
            // 
            this.menuZrodloUsun.Image = Properties.Resources.usun;
            this.menuZrodloUsun.Name = "menuZrodloUsun";
            this.menuZrodloUsun.Size = new Size(258, 22);
            this.menuZrodloUsun.Text = "Usuń";
            this.menuZrodloUsun.Click += new EventHandler(this.menuZrodloUsun_Click);
            // 
            // menuZrodloSep3
            // 
            this.menuZrodloSep3.Name = "menuZrodloSep3";
            this.menuZrodloSep3.Size = new Size(255, 6);
            // 
            // menuZrodloDodajPlik
            // 
            this.menuZrodloDodajPlik.Image = Properties.Resources.zalacz;
            this.menuZrodloDodajPlik.Name = "menuZrodloDodajPlik";
            this.menuZrodloDodajPlik.Size = new Size(258, 22);
            this.menuZrodloDodajPlik.Text = "Dodaj (załącz) plik...";
            this.menuZrodloDodajPlik.Click += new EventHandler(this.menuZrodloPlik_Click);
            // 
            // menuZrodloSkanuj
            // 
            this.menuZrodloSkanuj.Image = Properties.Resources.skanuj;
            this.menuZrodloSkanuj.Name = "menuZrodloSkanuj";
            this.menuZrodloSkanuj.Size = new Size(258, 22);
            this.menuZrodloSkanuj.Text = "Skanuj...";
            this.menuZrodloSkanuj.Click += new EventHandler(this.menuZrodloSkanuj_Click);
            // 
            // menuZrodloWklej
            // 
            this.menuZrodloWklej.Image = Properties.Resources.wklej;
            this.menuZrodloWklej.Name = "menuZrodloWklej";
            this.menuZrodloWklej.Size = new Size(258, 22);
            this.menuZrodloWklej.Text = "Wklej";
            this.menuZrodloWklej.Click += new EventHandler(this.menuZrodloWklej_Click);
            // 
            // menuZrodloSep5
            // 
            this.menuZrodloSep5.Name = "menuZrodloSep5";
            this.menuZrodloSep5.Size = new Size(255, 6);
            // 
            // menuZrodloOdswiez
            // 
            this.menuZrodloOdswiez.Image = Properties.Resources.odswiez;
            this.menuZrodloOdswiez.Name = "menuZrodloOdswiez";
            this.menuZrodloOdswiez.Size = new Size(258, 22);
            this.menuZrodloOdswiez.Text = "Odśwież";
            this.menuZrodloOdswiez.Click += new EventHandler(this.menuZrodloOdswiez_Click);
            // 
            // menuZrodloSep6
            // 
            this.menuZrodloSep6.Name = "menuZrodloSep6";
            this.menuZrodloSep6.Size = new Size(255, 6);
            // 
            // menuZrodloWidok
            // 
            this.menuZrodloWidok.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuZrodloWidokDuze,
            this.menuZrodloWidokMale,
            this.menuZrodloWidokLista,
            this.menuZrodloWidokSzczegoly});
            this.menuZrodloWidok.Image = (Image)resources.GetObject("menuZrodloWidok.Image");
            this.menuZrodloWidok.Name = "menuZrodloWidok";
            this.menuZrodloWidok.Size = new Size(258, 22);
            this.menuZrodloWidok.Text = "Widok";
            // 
            // menuZrodloWidokDuze
            // 
            this.menuZrodloWidokDuze.Name = "menuZrodloWidokDuze";
            this.menuZrodloWidokDuze.Size = new Size(150, 22);
            this.menuZrodloWidokDuze.Text = "Duże ikony";
            this.menuZrodloWidokDuze.Click += new EventHandler(this.menuZrodloWidokDuze_Click);
            // 
            // menuZrodloWidokMale
            // 
            this.menuZrodloWidokMale.Name = "menuZrodloWidokMale";
            this.menuZrodloWidokMale.Size = new Size(150, 22);
            this.menuZrodloWidokMale.Text = "Małe ikony";
            this.menuZrodloWidokMale.Click += new EventHandler(this.menuZrodloWidokMale_Click);
            // 
            // menuZrodloWidokLista
            // 
            this.menuZrodloWidokLista.Name = "menuZrodloWidokLista";
            this.menuZrodloWidokLista.Size = new Size(150, 22);
            this.menuZrodloWidokLista.Text = "Lista";
            this.menuZrodloWidokLista.Click += new EventHandler(this.menuZrodloWidokLista_Click);
            // 
            // menuZrodloWidokSzczegoly
            // 
            this.menuZrodloWidokSzczegoly.Name = "menuZrodloWidokSzczegoly";
            this.menuZrodloWidokSzczegoly.Size = new Size(150, 22);
            this.menuZrodloWidokSzczegoly.Text = "Szczegóły";
            this.menuZrodloWidokSzczegoly.Click += new EventHandler(this.menuZrodloWidokSzczegoly_Click);
            // 
            // menuZrodloSep7
            // 
            this.menuZrodloSep7.Name = "menuZrodloSep7";
            this.menuZrodloSep7.Size = new Size(255, 6);
            // 
            // menuZrodloZapamietaj
            // 
            this.menuZrodloZapamietaj.Image = Properties.Resources.zapisz_wyglad;
            this.menuZrodloZapamietaj.Name = "menuZrodloZapamietaj";
            this.menuZrodloZapamietaj.Size = new Size(258, 22);
            this.menuZrodloZapamietaj.Text = "Zapamiętaj wygląd";
            this.menuZrodloZapamietaj.Click += new EventHandler(this.menuZrodloZapamietaj_Click);
            // 
            // menuKontakt
            // 
            this.menuKontakt.Items.AddRange(new ToolStripItem[] {
            this.menuKontaktNowy,
            this.menuKontaktEdycja,
            this.menuKontaktUsun,
            this.menuKontaktSep1,
            this.menuKontaktPokaz});
            this.menuKontakt.Name = "menuKontakt";
            this.menuKontakt.Size = new Size(197, 98);
            this.menuKontakt.Opening += new CancelEventHandler(this.menuKontakt_Opening);
            // 
            // menuKontaktNowy
            // 
            this.menuKontaktNowy.Image = Properties.Resources.dodaj;
            this.menuKontaktNowy.Name = "menuKontaktNowy";
            this.menuKontaktNowy.Size = new Size(196, 22);
            this.menuKontaktNowy.Text = "Nowy kontakt";
            this.menuKontaktNowy.Click += new EventHandler(this.menuKontaktNowy_Click);
            // 
            // menuKontaktEdycja
            // 
            this.menuKontaktEdycja.Image = Properties.Resources.podglad;
            this.menuKontaktEdycja.Name = "menuKontaktEdycja";
            this.menuKontaktEdycja.Size = new Size(196, 22);
            this.menuKontaktEdycja.Text = "Podgląd, edycja";
            this.menuKontaktEdycja.Click += new EventHandler(this.menuKontaktEdycja_Click);
            // 
            // menuKontaktUsun
            // 
            this.menuKontaktUsun.Image = Properties.Resources.usun;
            this.menuKontaktUsun.Name = "menuKontaktUsun";
            this.menuKontaktUsun.Size = new Size(196, 22);
            this.menuKontaktUsun.Text = "Usuń przypisanie";
            this.menuKontaktUsun.Click += new EventHandler(this.menuKontaktUsun_Click);
            // 
            // menuKontaktSep1
            // 
            this.menuKontaktSep1.Name = "menuKontaktSep1";
            this.menuKontaktSep1.Size = new Size(193, 6);
            // 
            // menuKontaktPokaz
            // 
            this.menuKontaktPokaz.Name = "menuKontaktPokaz";
            this.menuKontaktPokaz.Size = new Size(196, 22);
            this.menuKontaktPokaz.Text = "Pokaż w zasobniku";
            this.menuKontaktPokaz.Click += new EventHandler(this.menuKontaktPokaz_Click);
            // 
            // menuKADOK
            // 
            this.menuKADOK.Items.AddRange(new ToolStripItem[] {
            this.menuKADOKStatus,
            this.menuKADOKOdbior,
            this.menuKADOKWycofaj,
            this.menuKADOKDysponuj,
            this.menuKADOKPrzejmij,
            this.menuKADOKSep1,
            this.menuKADOKNowy,
            this.menuKADOKEdycja,
            this.menuKADOKPodglad,
            this.menuKADOKUsun,
            this.menuKADOKSep7,
            this.menuKADOKDrukujDokument,
            this.menuKADOKDrukujKartoteke,
            this.menuKADOKSep2,
            this.menuKADOKZalaczPlik,
            this.menuKADOKSkanuj,
            this.menuKADOKSep6,
            this.menuKADOKZnajdz,
            this.menuKADOKSep4,
            this.menuKADOKOdswiez,
            this.menuKADOKSep3,
            this.menuKADOKWyglad});
            this.menuKADOK.Name = "cMenuKADOK";
            this.menuKADOK.Size = new Size(274, 392);
            this.menuKADOK.Opening += new CancelEventHandler(this.menuKADOK_Opening);
            // 
            // menuKADOKStatus
            // 
            this.menuKADOKStatus.Image = Properties.Resources.status;
            this.menuKADOKStatus.Name = "menuKADOKStatus";
            this.menuKADOKStatus.Size = new Size(273, 22);
            this.menuKADOKStatus.Text = "Zmień status";
            this.menuKADOKStatus.Visible = false;
            this.menuKADOKStatus.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.menuKADOKStatus_DropDownItemClicked);
            // 
            // menuKADOKOdbior
            // 
            this.menuKADOKOdbior.Image = Properties.Resources.zatwierdz;
            this.menuKADOKOdbior.Name = "menuKADOKOdbior";
            this.menuKADOKOdbior.Size = new Size(273, 22);
            this.menuKADOKOdbior.Text = "Potwierdzam odbiór - przyjmuję";
            this.menuKADOKOdbior.Visible = false;
            this.menuKADOKOdbior.Click += new EventHandler(this.menuKADOKOdbior_Click);
            // 
            // menuKADOKWycofaj
            // 
            this.menuKADOKWycofaj.Image = (Image)resources.GetObject("menuKADOKWycofaj.Image");
            this.menuKADOKWycofaj.Name = "menuKADOKWycofaj";
            this.menuKADOKWycofaj.Size = new Size(273, 22);
            this.menuKADOKWycofaj.Text = "Cofnij dyspozycję";
            this.menuKADOKWycofaj.Visible = false;
            this.menuKADOKWycofaj.Click += new EventHandler(this.menuKADOKWycofaj_Click);
            // 
            // menuKADOKDysponuj
            // 
            this.menuKADOKDysponuj.Image = (Image)resources.GetObject("menuKADOKDysponuj.Image");
            this.menuKADOKDysponuj.Name = "menuKADOKDysponuj";
            this.menuKADOKDysponuj.Size = new Size(273, 22);
            this.menuKADOKDysponuj.Text = "Zadysponuj do...";
            this.menuKADOKDysponuj.Visible = false;
            this.menuKADOKDysponuj.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.menuKADOKDysponuj_DropDownItemClicked);
            this.menuKADOKDysponuj.Click += new EventHandler(this.menuKADOKDysponuj_Click);
            // 
            // menuKADOKPrzejmij
            // 
            this.menuKADOKPrzejmij.Image = (Image)resources.GetObject("menuKADOKPrzejmij.Image");
            this.menuKADOKPrzejmij.Name = "menuKADOKPrzejmij";
            this.menuKADOKPrzejmij.Size = new Size(273, 22);
            this.menuKADOKPrzejmij.Text = "Przejmij dokument";
            this.menuKADOKPrzejmij.Click += new EventHandler(this.menuKADOKPrzejmij_Click);
            // 
            // menuKADOKSep1
            // 
            this.menuKADOKSep1.Name = "menuKADOKSep1";
            this.menuKADOKSep1.Size = new Size(270, 6);
            this.menuKADOKSep1.Visible = false;
            // 
            // menuKADOKNowy
            // 
            this.menuKADOKNowy.Image = Properties.Resources.dodaj;
            this.menuKADOKNowy.Name = "menuKADOKNowy";
            this.menuKADOKNowy.Size = new Size(273, 22);
            this.menuKADOKNowy.Text = "Nowy";
            this.menuKADOKNowy.Click += new EventHandler(this.menuKADOKNowy_Click);
            // 
            // menuKADOKEdycja
            // 
            this.menuKADOKEdycja.Image = Properties.Resources.edycja;
            this.menuKADOKEdycja.Name = "menuKADOKEdycja";
            this.menuKADOKEdycja.Size = new Size(273, 22);
            this.menuKADOKEdycja.Text = "Edycja";
            this.menuKADOKEdycja.Click += new EventHandler(this.menuKADOKEdycja_Click);
            // 
            // menuKADOKPodglad
            // 
            this.menuKADOKPodglad.Image = Properties.Resources.podglad;
            this.menuKADOKPodglad.Name = "menuKADOKPodglad";
            this.menuKADOKPodglad.Size = new Size(273, 22);
            this.menuKADOKPodglad.Text = "Podgląd";
            this.menuKADOKPodglad.Click += new EventHandler(this.menuKADOKPodglad_Click);
            // 
            // menuKADOKUsun
            // 
            this.menuKADOKUsun.Image = Properties.Resources.usun;
            this.menuKADOKUsun.Name = "menuKADOKUsun";
            this.menuKADOKUsun.Size = new Size(273, 22);
            this.menuKADOKUsun.Text = "Usuń";
            this.menuKADOKUsun.Click += new EventHandler(this.menuKADOKUsun_Click);
            // 
            // menuKADOKSep7
            // 
            this.menuKADOKSep7.Name = "menuKADOKSep7";
            this.menuKADOKSep7.Size = new Size(270, 6);
            // 
            // menuKADOKDrukujDokument
            // 
            this.menuKADOKDrukujDokument.Image = Properties.Resources.dokument;
            this.menuKADOKDrukujDokument.Name = "menuKADOKDrukujDokument";
            this.menuKADOKDrukujDokument.Size = new Size(273, 22);
            this.menuKADOKDrukujDokument.Text = "Wydruk dokumentu...";
            this.menuKADOKDrukujDokument.Click += new EventHandler(this.menuKADOKDrukujDokument_Click);
            // 
            // menuKADOKDrukujKartoteke
            // 
            this.menuKADOKDrukujKartoteke.Image = Properties.Resources.raport;
            this.menuKADOKDrukujKartoteke.Name = "menuKADOKDrukujKartoteke";
            this.menuKADOKDrukujKartoteke.Size = new Size(273, 22);
            this.menuKADOKDrukujKartoteke.Text = "Wydruk kartoteki...";
            this.menuKADOKDrukujKartoteke.Click += new EventHandler(this.menuKADOKDrukujKartoteke_Click);
            // 
            // menuKADOKSep2
            // 
            this.menuKADOKSep2.Name = "menuKADOKSep2";
            this.menuKADOKSep2.Size = new Size(270, 6);
            // 
            // menuKADOKZalaczPlik
            // 
            this.menuKADOKZalaczPlik.Image = Properties.Resources.zalacz;
            this.menuKADOKZalaczPlik.Name = "menuKADOKZalaczPlik";
            this.menuKADOKZalaczPlik.Size = new Size(273, 22);
            this.menuKADOKZalaczPlik.Text = "Załącz plik...";
            this.menuKADOKZalaczPlik.Click += new EventHandler(this.menuKADOKZalaczPlik_Click);
            // 
            // menuKADOKSkanuj
            // 
            this.menuKADOKSkanuj.Image = Properties.Resources.skanuj;
            this.menuKADOKSkanuj.Name = "menuKADOKSkanuj";
            this.menuKADOKSkanuj.Size = new Size(273, 22);
            this.menuKADOKSkanuj.Text = "Skanuj...";
            this.menuKADOKSkanuj.Click += new EventHandler(this.dodajZałącznikSkanujToolStripMenuItem_Click);
            // 
            // menuKADOKSep6
            // 
            this.menuKADOKSep6.Name = "menuKADOKSep6";
            this.menuKADOKSep6.Size = new Size(270, 6);
            // 
            // menuKADOKZnajdz
            // 
            this.menuKADOKZnajdz.Image = (Image)resources.GetObject("menuKADOKZnajdz.Image");
            this.menuKADOKZnajdz.Name = "menuKADOKZnajdz";
            this.menuKADOKZnajdz.Size = new Size(273, 22);
            this.menuKADOKZnajdz.Text = "Znajdź w tablicy...";
            this.menuKADOKZnajdz.Click += new EventHandler(this.menuKADOKZnajdz_Click);
            // 
            // menuKADOKSep4
            // 
            this.menuKADOKSep4.Name = "menuKADOKSep4";
            this.menuKADOKSep4.Size = new Size(270, 6);
            // 
            // menuKADOKOdswiez
            // 
            this.menuKADOKOdswiez.Image = Properties.Resources.odswiez;
            this.menuKADOKOdswiez.Name = "menuKADOKOdswiez";
            this.menuKADOKOdswiez.ShortcutKeys = Keys.F5;
            this.menuKADOKOdswiez.Size = new Size(273, 22);
            this.menuKADOKOdswiez.Text = "Odśwież";
            this.menuKADOKOdswiez.Click += new EventHandler(this.menuKADOKOdswiez_Click);
            // 
            // menuKADOKSep3
            // 
            this.menuKADOKSep3.Name = "menuKADOKSep3";
            this.menuKADOKSep3.Size = new Size(270, 6);
            // 
            // menuKADOKWyglad
            // 
            this.menuKADOKWyglad.Image = (Image)resources.GetObject("menuKADOKWyglad.Image");
            this.menuKADOKWyglad.Name = "menuKADOKWyglad";
            this.menuKADOKWyglad.Size = new Size(273, 22);
            this.menuKADOKWyglad.Text = "Zapamiętaj wygląd okna...";
            this.menuKADOKWyglad.Click += new EventHandler(this.menuKADOKWyglad_Click);
            // 
            // bindKANDOK
            // 
            this.bindKANDOK.AllowNew = false;
            // 
            // colkntdata
            // 
            this.colkntdata.Text = "Data, godz.";
            this.colkntdata.Width = 105;
            // 
            // colkntprzed
            // 
            this.colkntprzed.Text = "Przedstawiciel";
            this.colkntprzed.Width = 130;
            // 
            // colknttemat
            // 
            this.colknttemat.Text = "Dotyczy";
            this.colknttemat.Width = 220;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Data, godz.";
            this.columnHeader1.Width = 105;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Przedstawiciel";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Dotyczy";
            this.columnHeader3.Width = 220;
            // 
            // menuKADOK2
            // 
            this.menuKADOK2.Items.AddRange(new ToolStripItem[] {
            this.menuKADOK2Nowy,
            this.menuKADOK2Sep1,
            this.menuKADOK2Odswiez,
            this.menuKADOK2Sep2,
            this.menuKADOK2Wyglad});
            this.menuKADOK2.Name = "menuKADOK2";
            this.menuKADOK2.Size = new Size(233, 82);
            this.menuKADOK2.Opening += new CancelEventHandler(this.menuKADOK2_Opening);
            // 
            // menuKADOK2Nowy
            // 
            this.menuKADOK2Nowy.Image = Properties.Resources.dodaj;
            this.menuKADOK2Nowy.Name = "menuKADOK2Nowy";
            this.menuKADOK2Nowy.Size = new Size(232, 22);
            this.menuKADOK2Nowy.Text = "Nowy";
            this.menuKADOK2Nowy.Click += new EventHandler(this.menuKADOK2Nowy_Click);
            // 
            // menuKADOK2Sep1
            // 
            this.menuKADOK2Sep1.Name = "menuKADOK2Sep1";
            this.menuKADOK2Sep1.Size = new Size(229, 6);
            // 
            // menuKADOK2Odswiez
            // 
            this.menuKADOK2Odswiez.Image = Properties.Resources.odswiez;
            this.menuKADOK2Odswiez.Name = "menuKADOK2Odswiez";
            this.menuKADOK2Odswiez.Size = new Size(232, 22);
            this.menuKADOK2Odswiez.Text = "Odśwież";
            this.menuKADOK2Odswiez.Click += new EventHandler(this.menuKADOK2Odswiez_Click);
            // 
            // menuKADOK2Sep2
            // 
            this.menuKADOK2Sep2.Name = "menuKADOK2Sep2";
            this.menuKADOK2Sep2.Size = new Size(229, 6);
            // 
            // menuKADOK2Wyglad
            // 
            this.menuKADOK2Wyglad.Image = Properties.Resources.zapisz_wyglad;
            this.menuKADOK2Wyglad.Name = "menuKADOK2Wyglad";
            this.menuKADOK2Wyglad.Size = new Size(232, 22);
            this.menuKADOK2Wyglad.Text = "Zapamiętaj wygląd tabeli";
            this.menuKADOK2Wyglad.Click += new EventHandler(this.menuKADOK2Wyglad_Click);
            // 
            // mnuDok
            // 
            this.mnuDok.Items.AddRange(new ToolStripItem[] {
            this.mnuDokNowy,
            this.mnuDokDrukuj,
            this.toolStripMenuItem1,
            this.mnuDokWyglad});
            this.mnuDok.Name = "mnuDok";
            this.mnuDok.Size = new Size(277, 76);
            this.mnuDok.Opening += new CancelEventHandler(this.mnuDok_Opening);
            // 
            // mnuDokNowy
            // 
            this.mnuDokNowy.Image = Properties.Resources.dodaj;
            this.mnuDokNowy.Name = "mnuDokNowy";
            this.mnuDokNowy.Size = new Size(276, 22);
            this.mnuDokNowy.Text = "Nowy dokument";
            this.mnuDokNowy.Click += new EventHandler(this.mnuDokNowy_Click);
            // 
            // mnuDokDrukuj
            // 
            this.mnuDokDrukuj.Image = Properties.Resources.dokument;
            this.mnuDokDrukuj.Name = "mnuDokDrukuj";
            this.mnuDokDrukuj.Size = new Size(276, 22);
            this.mnuDokDrukuj.Text = "Podgląd wydruku...";
            this.mnuDokDrukuj.Click += new EventHandler(this.mnuDokDrukuj_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(273, 6);
            // 
            // mnuDokWyglad
            // 
            this.mnuDokWyglad.Image = Properties.Resources.zapisz_wyglad;
            this.mnuDokWyglad.Name = "mnuDokWyglad";
            this.mnuDokWyglad.Size = new Size(276, 22);
            this.mnuDokWyglad.Text = "Zapamiętaj wygląd dokumentu...";
            this.mnuDokWyglad.Click += new EventHandler(this.mnuDokWyglad_Click);
            // 
            // tabKADOK
            // 
            this.tabKADOK.Alignment = TabAlignment.Bottom;
            this.tabKADOK.Controls.Add(this.tabKartoteka);
            this.tabKADOK.Controls.Add(this.tabDokument);
            this.tabKADOK.Dock = DockStyle.Fill;
            this.tabKADOK.Location = new Point(0, 0);
            this.tabKADOK.Name = "tabKADOK";
            this.tabKADOK.SelectedIndex = 0;
            this.tabKADOK.Size = new Size(550, 662);
            this.tabKADOK.TabIndex = 13;
            this.tabKADOK.Selected += new TabControlEventHandler(this.tabKADOK_Selected);
            // 
            // tabKartoteka
            // 
            this.tabKartoteka.BackColor = Color.Transparent;
            this.tabKartoteka.Controls.Add(this.gridKANDOK);
            this.tabKartoteka.Controls.Add(this.toolKADOK);
            this.tabKartoteka.Location = new Point(-2, -1);
            this.tabKartoteka.Name = "tabKartoteka";
            this.tabKartoteka.Size = new Size(550, 640);
            this.tabKartoteka.TabIndex = 0;
            this.tabKartoteka.Text = "Kartoteka dokumentów";
            // 
            // gridKANDOK
            // 
            this.gridKANDOK.AllowUserToAddRows = false;
            this.gridKANDOK.AllowUserToDeleteRows = false;
            this.gridKANDOK.AllowUserToOrderColumns = true;
            this.gridKANDOK.BackgroundColor = SystemColors.ButtonHighlight;
            this.gridKANDOK.BorderStyle = BorderStyle.None;
            this.gridKANDOK.Dock = DockStyle.Fill;
            this.gridKANDOK.Location = new Point(0, 30);
            this.gridKANDOK.Name = "gridKANDOK";
            this.gridKANDOK.ReadOnly = true;
            this.gridKANDOK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridKANDOK.Size = new Size(550, 610);
            this.gridKANDOK.TabIndex = 12;
            this.gridKANDOK.MouseDown += new MouseEventHandler(this.gridKANDOK_MouseDown);
            this.gridKANDOK.RowEnter += new DataGridViewCellEventHandler(this.gridKANDOK_RowEnter);
            this.gridKANDOK.CellDoubleClick += new DataGridViewCellEventHandler(this.gridKANDOK_CellDoubleClick);
            this.gridKANDOK.MouseMove += new MouseEventHandler(this.gridKANDOK_MouseMove);
            this.gridKANDOK.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.gridKANDOK_ColumnHeaderMouseClick);
            this.gridKANDOK.CellMouseDown += new DataGridViewCellMouseEventHandler(this.gridKANDOK_CellMouseDown);
            this.gridKANDOK.CellValueNeeded += new DataGridViewCellValueEventHandler(this.gridKANDOK_CellValueNeeded);
            this.gridKANDOK.KeyDown += new KeyEventHandler(this.gridKANDOK_KeyDown);
            // 
            // toolKADOK
            // 
            this.toolKADOK.GripStyle = ToolStripGripStyle.Hidden;
            this.toolKADOK.Items.AddRange(new ToolStripItem[] {
            this.toolKADOKlabKolumna,
            this.cmbfiltr,
            this.cmbznak,
            this.txtfiltr,
            this.butfiltr,
            this.toolStripSeparator2,
            this.toolKADOK_butNowy,
            this.toolKADOK_butEdycja,
            this.toolKADOK_butPodglad,
            this.toolKADOK_butUsun,
            this.toolStripSeparator3});
            this.toolKADOK.Location = new Point(0, 0);
            this.toolKADOK.Name = "toolKADOK";
            this.toolKADOK.Padding = new Padding(0, 3, 1, 3);
            this.toolKADOK.RenderMode = ToolStripRenderMode.Professional;
            this.toolKADOK.Size = new Size(550, 30);
            this.toolKADOK.TabIndex = 11;
            this.toolKADOK.TabStop = true;
            this.toolKADOK.Text = "toolKADOK";
            // 
            // toolKADOKlabKolumna
            // 
            this.toolKADOKlabKolumna.Name = "toolKADOKlabKolumna";
            this.toolKADOKlabKolumna.Size = new Size(66, 21);
            this.toolKADOKlabKolumna.Text = " Kolumna:";
            // 
            // cmbfiltr
            // 
            this.cmbfiltr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbfiltr.MaxDropDownItems = 16;
            this.cmbfiltr.Name = "cmbfiltr";
            this.cmbfiltr.Size = new Size(180, 24);
            // 
            // cmbznak
            // 
            this.cmbznak.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.cmbznak.DropDownItems.AddRange(new ToolStripItem[] {
            this.zmbznakrowna,
            this.cmbznakpodobna});
            this.cmbznak.Image = (Image)resources.GetObject("cmbznak.Image");
            this.cmbznak.ImageTransparentColor = Color.Magenta;
            this.cmbznak.Name = "cmbznak";
            this.cmbznak.ShowDropDownArrow = false;
            this.cmbznak.Size = new Size(21, 21);
            this.cmbznak.Text = "~";
            this.cmbznak.ToolTipText = "Rodzaj porównania";
            // 
            // zmbznakrowna
            // 
            this.zmbznakrowna.Name = "zmbznakrowna";
            this.zmbznakrowna.Size = new Size(205, 22);
            this.zmbznakrowna.Text = "=  - równa od jewej";
            this.zmbznakrowna.Click += new EventHandler(this.zmbznakrowna_Click);
            // 
            // cmbznakpodobna
            // 
            this.cmbznakpodobna.Name = "cmbznakpodobna";
            this.cmbznakpodobna.Size = new Size(205, 22);
            this.cmbznakpodobna.Text = "~ - zawiera wyraz";
            this.cmbznakpodobna.Click += new EventHandler(this.cmbznakpodobna_Click);
            // 
            // txtfiltr
            // 
            this.txtfiltr.Name = "txtfiltr";
            this.txtfiltr.Size = new Size(140, 24);
            this.txtfiltr.KeyDown += new KeyEventHandler(this.txtfiltr_KeyDown);
            // 
            // butfiltr
            // 
            this.butfiltr.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.butfiltr.Image = (Image)resources.GetObject("butfiltr.Image");
            this.butfiltr.ImageTransparentColor = Color.Magenta;
            this.butfiltr.Name = "butfiltr";
            this.butfiltr.Size = new Size(57, 21);
            this.butfiltr.Text = "  Filtruj ";
            this.butfiltr.Click += new EventHandler(this.butfiltr_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 24);
            // 
            // toolKADOK_butNowy
            // 
            this.toolKADOK_butNowy.Enabled = false;
            this.toolKADOK_butNowy.Image = Properties.Resources.dodaj;
            this.toolKADOK_butNowy.ImageTransparentColor = Color.Magenta;
            this.toolKADOK_butNowy.Name = "toolKADOK_butNowy";
            this.toolKADOK_butNowy.Size = new Size(59, 20);
            this.toolKADOK_butNowy.Text = "Nowy";
            this.toolKADOK_butNowy.Click += new EventHandler(this.toolKADOK_butNowy_Click);
            // 
            // toolKADOK_butEdycja
            // 
            this.toolKADOK_butEdycja.Enabled = false;
            this.toolKADOK_butEdycja.Image = Properties.Resources.edycja;
            this.toolKADOK_butEdycja.ImageTransparentColor = Color.Magenta;
            this.toolKADOK_butEdycja.Name = "toolKADOK_butEdycja";
            this.toolKADOK_butEdycja.Size = new Size(65, 20);
            this.toolKADOK_butEdycja.Text = "Edycja";
            this.toolKADOK_butEdycja.Click += new EventHandler(this.toolKADOK_butEdycja_Click);
            // 
            // toolKADOK_butPodglad
            // 
            this.toolKADOK_butPodglad.Image = Properties.Resources.podglad;
            this.toolKADOK_butPodglad.ImageTransparentColor = Color.Magenta;
            this.toolKADOK_butPodglad.Name = "toolKADOK_butPodglad";
            this.toolKADOK_butPodglad.Size = new Size(73, 20);
            this.toolKADOK_butPodglad.Text = "Podgląd";
            this.toolKADOK_butPodglad.Click += new EventHandler(this.toolKADOK_butPodglad_Click);
            // 
            // toolKADOK_butUsun
            // 
            this.toolKADOK_butUsun.Enabled = false;
            this.toolKADOK_butUsun.Image = Properties.Resources.usun;
            this.toolKADOK_butUsun.ImageTransparentColor = Color.Magenta;
            this.toolKADOK_butUsun.Name = "toolKADOK_butUsun";
            this.toolKADOK_butUsun.Size = new Size(56, 20);
            this.toolKADOK_butUsun.Text = "Usuń";
            this.toolKADOK_butUsun.Click += new EventHandler(this.toolKADOK_butUsun_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 24);
            // 
            // tabDokument
            // 
            this.tabDokument.ContextMenuStrip = this.mnuDok;
            this.tabDokument.Controls.Add(this.groupDokument);
            this.tabDokument.Controls.Add(this.groupRejestr);
            this.tabDokument.Location = new Point(-2, -1);
            this.tabDokument.Name = "tabDokument";
            this.tabDokument.Padding = new Padding(3);
            this.tabDokument.Size = new Size(550, 640);
            this.tabDokument.TabIndex = 1;
            this.tabDokument.Text = "Nowy dokument";
            this.tabDokument.UseVisualStyleBackColor = true;
            this.tabDokument.Resize += new EventHandler(this.tabDokument_Resize);
            // 
            // groupDokument
            // 
            this.groupDokument.ContextMenuStrip = this.mnuDok;
            this.groupDokument.Controls.Add(this.panDokResize);
            this.groupDokument.Controls.Add(this.cmbStatus);
            this.groupDokument.Controls.Add(this.labStatus);
            this.groupDokument.Controls.Add(this.labWersja);
            this.groupDokument.Controls.Add(this.cmbWersja);
            this.groupDokument.Controls.Add(this.splitDotyczy);
            this.groupDokument.Controls.Add(this.butZastosuj);
            this.groupDokument.Controls.Add(this.butAnuluj);
            this.groupDokument.Controls.Add(this.butZapisz);
            this.groupDokument.Controls.Add(this.txtkon_id);
            this.groupDokument.Controls.Add(this.txtkon_kontakt);
            this.groupDokument.Controls.Add(this.label6);
            this.groupDokument.Controls.Add(this.txtkon_ulica);
            this.groupDokument.Controls.Add(this.txtkon_miasto);
            this.groupDokument.Controls.Add(this.label4);
            this.groupDokument.Controls.Add(this.label3);
            this.groupDokument.Controls.Add(this.txtkon_nip);
            this.groupDokument.Controls.Add(this.labkon_nip);
            this.groupDokument.Controls.Add(this.txtkon_kod);
            this.groupDokument.Controls.Add(this.labadres);
            this.groupDokument.Controls.Add(this.txtkon_nazwa);
            this.groupDokument.Controls.Add(this.txtdok_data);
            this.groupDokument.Controls.Add(this.cmbdokument);
            this.groupDokument.Controls.Add(this.butotwkon);
            this.groupDokument.Controls.Add(this.labdok_data);
            this.groupDokument.Controls.Add(this.labmumdok);
            this.groupDokument.Controls.Add(this.txtdok_numer);
            this.groupDokument.Controls.Add(this.labnazwa);
            this.groupDokument.Controls.Add(this.labidkon);
            this.groupDokument.Location = new Point(8, 83);
            this.groupDokument.Name = "groupDokument";
            this.groupDokument.Padding = new Padding(3, 3, 1, 3);
            this.groupDokument.Size = new Size(518, 550);
            this.groupDokument.TabIndex = 24;
            this.groupDokument.TabStop = false;
            this.groupDokument.Text = "Dokument";
            // 
            // panDokResize
            // 
            this.panDokResize.Cursor = Cursors.VSplit;
            this.panDokResize.Dock = DockStyle.Right;
            this.panDokResize.Location = new Point(514, 16);
            this.panDokResize.Name = "panDokResize";
            this.panDokResize.Size = new Size(3, 531);
            this.panDokResize.TabIndex = 77;
            this.panDokResize.MouseMove += new MouseEventHandler(this.panDokResize_MouseMove);
            this.panDokResize.MouseDown += new MouseEventHandler(this.panDokResize_MouseDown);
            this.panDokResize.MouseUp += new MouseEventHandler(this.panDokResize_MouseUp);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new Point(365, 154);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new Size(139, 21);
            this.cmbStatus.TabIndex = 67;
            this.cmbStatus.SelectedIndexChanged += new EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.labStatus.Location = new Point(362, 139);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new Size(93, 13);
            this.labStatus.TabIndex = 66;
            this.labStatus.Text = "Status dokumentu";
            // 
            // labWersja
            // 
            this.labWersja.AutoSize = true;
            this.labWersja.Location = new Point(464, 16);
            this.labWersja.Name = "labWersja";
            this.labWersja.Size = new Size(40, 13);
            this.labWersja.TabIndex = 52;
            this.labWersja.Text = "Wersja";
            // 
            // cmbWersja
            // 
            this.cmbWersja.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWersja.DropDownWidth = 130;
            this.cmbWersja.FormattingEnabled = true;
            this.cmbWersja.Location = new Point(467, 32);
            this.cmbWersja.MaxDropDownItems = 15;
            this.cmbWersja.Name = "cmbWersja";
            this.cmbWersja.Size = new Size(37, 21);
            this.cmbWersja.TabIndex = 53;
            this.cmbWersja.SelectedIndexChanged += new EventHandler(this.cmbWersja_SelectedIndexChanged);
            // 
            // splitDotyczy
            // 
            this.splitDotyczy.Location = new Point(15, 181);
            this.splitDotyczy.Name = "splitDotyczy";
            this.splitDotyczy.Orientation = Orientation.Horizontal;
            // 
            // splitDotyczy.Panel1
            // 
            this.splitDotyczy.Panel1.Controls.Add(this.tabDotyczy);
            // 
            // splitDotyczy.Panel2
            // 
            this.splitDotyczy.Panel2.Controls.Add(this.tabDok);
            this.splitDotyczy.Size = new Size(489, 326);
            this.splitDotyczy.SplitterDistance = 140;
            this.splitDotyczy.TabIndex = 76;
            this.splitDotyczy.SplitterMoved += new SplitterEventHandler(this.splitDotyczy_SplitterMoved);
            // 
            // tabDotyczy
            // 
            this.tabDotyczy.Controls.Add(this.tabTresc);
            this.tabDotyczy.Controls.Add(this.tabParametry);
            this.tabDotyczy.Controls.Add(this.tabZrodlo);
            this.tabDotyczy.Dock = DockStyle.Fill;
            this.tabDotyczy.Location = new Point(0, 0);
            this.tabDotyczy.Name = "tabDotyczy";
            this.tabDotyczy.SelectedIndex = 0;
            this.tabDotyczy.Size = new Size(489, 140);
            this.tabDotyczy.TabIndex = 0;
            // 
            // tabTresc
            // 
            this.tabTresc.Controls.Add(this.txtdok_dotyczy);
            this.tabTresc.Location = new Point(4, 22);
            this.tabTresc.Name = "tabTresc";
            this.tabTresc.Padding = new Padding(1, 2, 2, 2);
            this.tabTresc.Size = new Size(481, 114);
            this.tabTresc.TabIndex = 0;
            this.tabTresc.Text = "Dotyczy, treść dokumentu, zadanie";
            this.tabTresc.UseVisualStyleBackColor = true;
            // 
            // txtdok_dotyczy
            // 
            this.txtdok_dotyczy.Dock = DockStyle.Fill;
            this.txtdok_dotyczy.Location = new Point(1, 2);
            this.txtdok_dotyczy.MaxLength = 1024;
            this.txtdok_dotyczy.Multiline = true;
            this.txtdok_dotyczy.Name = "txtdok_dotyczy";
            this.txtdok_dotyczy.ScrollBars = ScrollBars.Vertical;
            this.txtdok_dotyczy.Size = new Size(478, 110);
            this.txtdok_dotyczy.TabIndex = 71;
            this.txtdok_dotyczy.TextChanged += new EventHandler(this.txtdok_dotyczy_TextChanged);
            // 
            // tabParametry
            // 
            this.tabParametry.Controls.Add(this.gridPar);
            this.tabParametry.Location = new Point(4, 22);
            this.tabParametry.Name = "tabParametry";
            this.tabParametry.Padding = new Padding(1, 2, 2, 2);
            this.tabParametry.Size = new Size(481, 114);
            this.tabParametry.TabIndex = 1;
            this.tabParametry.Text = "Cechy dokumentu";
            this.tabParametry.UseVisualStyleBackColor = true;
            // 
            // gridPar
            // 
            this.gridPar.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.gridPar.BackgroundColor = SystemColors.ControlLightLight;
            this.gridPar.BorderStyle = BorderStyle.None;
            this.gridPar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPar.Columns.AddRange(new DataGridViewColumn[] {
            this.colParLp,
            this.colParNazwa,
            this.colParWartosc,
            this.colParLista,
            this.colParWymagany,
            this.colParTyp});
            this.gridPar.Dock = DockStyle.Fill;
            this.gridPar.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridPar.Location = new Point(1, 2);
            this.gridPar.Name = "gridPar";
            this.gridPar.RowHeadersWidth = 25;
            this.gridPar.ShowCellErrors = false;
            this.gridPar.Size = new Size(478, 110);
            this.gridPar.TabIndex = 0;
            this.gridPar.CellValueChanged += new DataGridViewCellEventHandler(this.gridPar_CellValueChanged);
            this.gridPar.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridPar_CellValidating);
            // 
            // colParLp
            // 
            this.colParLp.HeaderText = "Lp.";
            this.colParLp.Name = "colParLp";
            this.colParLp.ReadOnly = true;
            this.colParLp.Width = 25;
            // 
            // colParNazwa
            // 
            this.colParNazwa.HeaderText = "Nazwa parametru, cechy";
            this.colParNazwa.Name = "colParNazwa";
            this.colParNazwa.Width = 200;
            // 
            // colParWartosc
            // 
            this.colParWartosc.HeaderText = "Wartość";
            this.colParWartosc.Name = "colParWartosc";
            this.colParWartosc.Width = 205;
            // 
            // colParLista
            // 
            this.colParLista.HeaderText = "Lista";
            this.colParLista.Name = "colParLista";
            this.colParLista.Visible = false;
            // 
            // colParWymagany
            // 
            this.colParWymagany.HeaderText = "Wymagany";
            this.colParWymagany.Name = "colParWymagany";
            this.colParWymagany.Visible = false;
            this.colParWymagany.Width = 10;
            // 
            // colParTyp
            // 
            this.colParTyp.HeaderText = "Typ";
            this.colParTyp.Name = "colParTyp";
            this.colParTyp.Visible = false;
            // 
            // tabZrodlo
            // 
            this.tabZrodlo.Controls.Add(this.lstZal);
            this.tabZrodlo.Location = new Point(4, 22);
            this.tabZrodlo.Name = "tabZrodlo";
            this.tabZrodlo.Padding = new Padding(3);
            this.tabZrodlo.Size = new Size(481, 114);
            this.tabZrodlo.TabIndex = 2;
            this.tabZrodlo.Text = "Załączniki (źródła, pliki, skany)";
            this.tabZrodlo.UseVisualStyleBackColor = true;
            // 
            // lstZal
            // 
            this.lstZal.AllowDrop = true;
            this.lstZal.Columns.AddRange(new ColumnHeader[] {
            this.colnazwa,
            this.colusers,
            this.coldata,
            this.colplikid,
            this.colsciezka});
            this.lstZal.ContextMenuStrip = this.menuZrodlo;
            this.lstZal.Dock = DockStyle.Fill;
            group1.Header = "Aktualne pliki źródłowe, skany dokumentów";
            group1.Name = "aktualne";
            group2.Header = "Nieaktualne, poprzednie wersje";
            group2.Name = "nieaktualne";
            this.lstZal.Groups.AddRange(new ListViewGroup[] {
            group1,
            group2});
            this.lstZal.LabelEdit = true;
            this.lstZal.Location = new Point(3, 3);
            this.lstZal.Name = "lstZal";
            this.lstZal.ShowItemToolTips = true;
            this.lstZal.Size = new Size(475, 108);
            this.lstZal.TabIndex = 1;
            this.lstZal.UseCompatibleStateImageBehavior = false;
            this.lstZal.AfterLabelEdit += new LabelEditEventHandler(this.lstZal_AfterLabelEdit);
            this.lstZal.DoubleClick += new EventHandler(this.lstZal_DoubleClick);
            this.lstZal.DragDrop += new DragEventHandler(this.lstZal_DragDrop);
            this.lstZal.ColumnClick += new ColumnClickEventHandler(this.lstZal_ColumnClick);
            this.lstZal.DragOver += new DragEventHandler(this.lstZal_DragOver);
            // 
            // colnazwa
            // 
            this.colnazwa.Text = "Nazwa załącznika";
            this.colnazwa.Width = 180;
            // 
            // colusers
            // 
            this.colusers.Text = "Dodał";
            this.colusers.Width = 45;
            // 
            // coldata
            // 
            this.coldata.Text = "Data dodania";
            this.coldata.Width = 70;
            // 
            // colplikid
            // 
            this.colplikid.Text = "ID";
            this.colplikid.TextAlign = HorizontalAlignment.Right;
            this.colplikid.Width = 40;
            // 
            // colsciezka
            // 
            this.colsciezka.Text = "Plik";
            this.colsciezka.Width = 115;
            // 
            // tabDok
            // 
            this.tabDok.Controls.Add(this.tabDokDane);
            this.tabDok.Controls.Add(this.tabDokObieg);
            this.tabDok.Controls.Add(this.tabDokKontakty);
            this.tabDok.Controls.Add(this.tabUwagi);
            this.tabDok.Dock = DockStyle.Fill;
            this.tabDok.Location = new Point(0, 0);
            this.tabDok.Name = "tabDok";
            this.tabDok.SelectedIndex = 0;
            this.tabDok.Size = new Size(489, 182);
            this.tabDok.TabIndex = 69;
            // 
            // tabDokDane
            // 
            this.tabDokDane.Controls.Add(this.txtuwagima);
            this.tabDokDane.Controls.Add(this.labuwagima);
            this.tabDokDane.Controls.Add(this.txtuwagido);
            this.tabDokDane.Controls.Add(this.labuwagido);
            this.tabDokDane.Controls.Add(this.cmbdo);
            this.tabDokDane.Controls.Add(this.cmbod);
            this.tabDokDane.Controls.Add(this.labuwagiod);
            this.tabDokDane.Controls.Add(this.txtuwagiod);
            this.tabDokDane.Controls.Add(this.txtPosiadacz);
            this.tabDokDane.Controls.Add(this.labPosiadacz);
            this.tabDokDane.Controls.Add(this.labdo);
            this.tabDokDane.Controls.Add(this.labod);
            this.tabDokDane.Location = new Point(4, 22);
            this.tabDokDane.Name = "tabDokDane";
            this.tabDokDane.Padding = new Padding(3);
            this.tabDokDane.Size = new Size(481, 156);
            this.tabDokDane.TabIndex = 0;
            this.tabDokDane.Text = "Dyspozycja";
            this.tabDokDane.UseVisualStyleBackColor = true;
            this.tabDokDane.SizeChanged += new EventHandler(this.tabDokDane_SizeChanged);
            // 
            // txtuwagima
            // 
            this.txtuwagima.Location = new Point(244, 70);
            this.txtuwagima.MaxLength = 512;
            this.txtuwagima.Multiline = true;
            this.txtuwagima.Name = "txtuwagima";
            this.txtuwagima.ScrollBars = ScrollBars.Vertical;
            this.txtuwagima.Size = new Size(228, 30);
            this.txtuwagima.TabIndex = 28;
            this.txtuwagima.TextChanged += new EventHandler(this.txtuwagima_TextChanged);
            // 
            // labuwagima
            // 
            this.labuwagima.AutoSize = true;
            this.labuwagima.Location = new Point(241, 54);
            this.labuwagima.Name = "labuwagima";
            this.labuwagima.Padding = new Padding(0, 0, 0, 2);
            this.labuwagima.Size = new Size(137, 15);
            this.labuwagima.TabIndex = 27;
            this.labuwagima.Text = "Moja decyzja, opinia, uwagi";
            // 
            // txtuwagido
            // 
            this.txtuwagido.Location = new Point(244, 116);
            this.txtuwagido.MaxLength = 512;
            this.txtuwagido.Multiline = true;
            this.txtuwagido.Name = "txtuwagido";
            this.txtuwagido.ScrollBars = ScrollBars.Vertical;
            this.txtuwagido.Size = new Size(228, 30);
            this.txtuwagido.TabIndex = 32;
            this.txtuwagido.UseSystemPasswordChar = true;
            this.txtuwagido.TextChanged += new EventHandler(this.txtuwagido_TextChanged);
            // 
            // labuwagido
            // 
            this.labuwagido.AutoSize = true;
            this.labuwagido.Location = new Point(241, 100);
            this.labuwagido.Name = "labuwagido";
            this.labuwagido.Size = new Size(192, 13);
            this.labuwagido.TabIndex = 31;
            this.labuwagido.Text = "Dyspozycja, polecenie, sugestia, uwagi";
            // 
            // cmbdo
            // 
            this.cmbdo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbdo.FormattingEnabled = true;
            this.cmbdo.Location = new Point(9, 116);
            this.cmbdo.Name = "cmbdo";
            this.cmbdo.Size = new Size(224, 21);
            this.cmbdo.TabIndex = 30;
            this.cmbdo.SelectedIndexChanged += new EventHandler(this.cmbdo_SelectedIndexChanged);
            // 
            // cmbod
            // 
            this.cmbod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbod.FormattingEnabled = true;
            this.cmbod.Location = new Point(9, 23);
            this.cmbod.Name = "cmbod";
            this.cmbod.Size = new Size(224, 21);
            this.cmbod.TabIndex = 22;
            this.cmbod.SelectedIndexChanged += new EventHandler(this.cmbod_SelectedIndexChanged);
            // 
            // labuwagiod
            // 
            this.labuwagiod.AutoSize = true;
            this.labuwagiod.Location = new Point(241, 7);
            this.labuwagiod.Name = "labuwagiod";
            this.labuwagiod.Size = new Size(147, 13);
            this.labuwagiod.TabIndex = 23;
            this.labuwagiod.Text = "Uwagi, dyspozycje, polecenia";
            // 
            // txtuwagiod
            // 
            this.txtuwagiod.Location = new Point(244, 23);
            this.txtuwagiod.MaxLength = 512;
            this.txtuwagiod.Multiline = true;
            this.txtuwagiod.Name = "txtuwagiod";
            this.txtuwagiod.ScrollBars = ScrollBars.Vertical;
            this.txtuwagiod.Size = new Size(228, 30);
            this.txtuwagiod.TabIndex = 24;
            this.txtuwagiod.TextChanged += new EventHandler(this.txtuwagiod_TextChanged);
            // 
            // txtPosiadacz
            // 
            this.txtPosiadacz.Location = new Point(9, 70);
            this.txtPosiadacz.MaxLength = 255;
            this.txtPosiadacz.Name = "txtPosiadacz";
            this.txtPosiadacz.ReadOnly = true;
            this.txtPosiadacz.Size = new Size(224, 20);
            this.txtPosiadacz.TabIndex = 26;
            // 
            // labPosiadacz
            // 
            this.labPosiadacz.AutoSize = true;
            this.labPosiadacz.Location = new Point(6, 54);
            this.labPosiadacz.Name = "labPosiadacz";
            this.labPosiadacz.Size = new Size(112, 13);
            this.labPosiadacz.TabIndex = 25;
            this.labPosiadacz.Text = "Posiadacz dokumentu";
            // 
            // labdo
            // 
            this.labdo.AutoSize = true;
            this.labdo.Location = new Point(6, 101);
            this.labdo.Name = "labdo";
            this.labdo.Size = new Size(100, 13);
            this.labdo.TabIndex = 29;
            this.labdo.Text = "Zadysponowany do";
            // 
            // labod
            // 
            this.labod.AutoSize = true;
            this.labod.Location = new Point(6, 7);
            this.labod.Name = "labod";
            this.labod.Size = new Size(153, 13);
            this.labod.TabIndex = 21;
            this.labod.Text = "Otrzymany od, utworzony przez";
            // 
            // tabDokObieg
            // 
            this.tabDokObieg.Controls.Add(this.gridobieg);
            this.tabDokObieg.Location = new Point(4, 22);
            this.tabDokObieg.Name = "tabDokObieg";
            this.tabDokObieg.Padding = new Padding(3);
            this.tabDokObieg.Size = new Size(481, 156);
            this.tabDokObieg.TabIndex = 2;
            this.tabDokObieg.Text = "Obieg dokumentu";
            this.tabDokObieg.UseVisualStyleBackColor = true;
            // 
            // gridobieg
            // 
            this.gridobieg.AllowUserToAddRows = false;
            this.gridobieg.AllowUserToDeleteRows = false;
            this.gridobieg.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.gridobieg.BackgroundColor = SystemColors.ControlLightLight;
            this.gridobieg.BorderStyle = BorderStyle.None;
            this.gridobieg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridobieg.Columns.AddRange(new DataGridViewColumn[] {
            this.collp,
            this.coluser,
            this.colsymdok,
            this.colwersja,
            this.coldyspozycje});
            this.gridobieg.Dock = DockStyle.Fill;
            this.gridobieg.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gridobieg.Location = new Point(3, 3);
            this.gridobieg.Name = "gridobieg";
            this.gridobieg.ReadOnly = true;
            this.gridobieg.RowHeadersWidth = 4;
            this.gridobieg.RowTemplate.Height = 30;
            this.gridobieg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridobieg.Size = new Size(475, 150);
            this.gridobieg.TabIndex = 0;
            // 
            // collp
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.TopLeft;
            this.collp.DefaultCellStyle = dataGridViewCellStyle1;
            this.collp.HeaderText = "Lp";
            this.collp.Name = "collp";
            this.collp.ReadOnly = true;
            this.collp.Width = 25;
            // 
            // coluser
            // 
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.coluser.DefaultCellStyle = dataGridViewCellStyle2;
            this.coluser.HeaderText = "Przyjęty, uwagi, decyzje";
            this.coluser.Name = "coluser";
            this.coluser.ReadOnly = true;
            this.coluser.Width = 178;
            // 
            // colsymdok
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.TopLeft;
            this.colsymdok.DefaultCellStyle = dataGridViewCellStyle3;
            this.colsymdok.HeaderText = "Dokument";
            this.colsymdok.Name = "colsymdok";
            this.colsymdok.ReadOnly = true;
            this.colsymdok.Width = 44;
            // 
            // colwersja
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.TopLeft;
            this.colwersja.DefaultCellStyle = dataGridViewCellStyle4;
            this.colwersja.HeaderText = "Wersja";
            this.colwersja.Name = "colwersja";
            this.colwersja.ReadOnly = true;
            this.colwersja.Width = 20;
            // 
            // coldyspozycje
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.coldyspozycje.DefaultCellStyle = dataGridViewCellStyle5;
            this.coldyspozycje.HeaderText = "Dyspozycja, polecenie";
            this.coldyspozycje.Name = "coldyspozycje";
            this.coldyspozycje.ReadOnly = true;
            this.coldyspozycje.Width = 186;
            // 
            // tabDokKontakty
            // 
            this.tabDokKontakty.Controls.Add(this.lstKontakt);
            this.tabDokKontakty.Controls.Add(this.tabKontakty);
            this.tabDokKontakty.Location = new Point(4, 22);
            this.tabDokKontakty.Name = "tabDokKontakty";
            this.tabDokKontakty.Padding = new Padding(3);
            this.tabDokKontakty.Size = new Size(481, 156);
            this.tabDokKontakty.TabIndex = 3;
            this.tabDokKontakty.Text = "Kontakty";
            this.tabDokKontakty.UseVisualStyleBackColor = true;
            // 
            // lstKontakt
            // 
            this.lstKontakt.Columns.AddRange(new ColumnHeader[] {
            this.colKontaktyData,
            this.colKontaktyPrzed,
            this.colKontaktyDotyczy});
            this.lstKontakt.ContextMenuStrip = this.menuKontakt;
            this.lstKontakt.Dock = DockStyle.Fill;
            this.lstKontakt.FullRowSelect = true;
            this.lstKontakt.Location = new Point(3, 3);
            this.lstKontakt.Name = "lstKontakt";
            this.lstKontakt.Size = new Size(475, 150);
            this.lstKontakt.TabIndex = 1;
            this.lstKontakt.UseCompatibleStateImageBehavior = false;
            this.lstKontakt.View = View.Details;
            this.lstKontakt.MouseDoubleClick += new MouseEventHandler(this.lstKontakt_MouseDoubleClick);
            // 
            // colKontaktyData
            // 
            this.colKontaktyData.Text = "Data, godz.";
            this.colKontaktyData.Width = 105;
            // 
            // colKontaktyPrzed
            // 
            this.colKontaktyPrzed.Text = "Przedstawiciel";
            this.colKontaktyPrzed.Width = 130;
            // 
            // colKontaktyDotyczy
            // 
            this.colKontaktyDotyczy.Text = "Dotyczy";
            this.colKontaktyDotyczy.Width = 220;
            // 
            // tabKontakty
            // 
            this.tabKontakty.Alignment = TabAlignment.Bottom;
            this.tabKontakty.Dock = DockStyle.Fill;
            this.tabKontakty.Location = new Point(3, 3);
            this.tabKontakty.Name = "tabKontakty";
            this.tabKontakty.SelectedIndex = 0;
            this.tabKontakty.Size = new Size(475, 150);
            this.tabKontakty.TabIndex = 0;
            // 
            // tabUwagi
            // 
            this.tabUwagi.Controls.Add(this.txtdokuwagi);
            this.tabUwagi.Location = new Point(4, 22);
            this.tabUwagi.Name = "tabUwagi";
            this.tabUwagi.Padding = new Padding(3);
            this.tabUwagi.Size = new Size(481, 156);
            this.tabUwagi.TabIndex = 4;
            this.tabUwagi.Text = "Uwagi";
            this.tabUwagi.UseVisualStyleBackColor = true;
            // 
            // txtdokuwagi
            // 
            this.txtdokuwagi.Dock = DockStyle.Fill;
            this.txtdokuwagi.Location = new Point(3, 3);
            this.txtdokuwagi.MaxLength = 1024;
            this.txtdokuwagi.Multiline = true;
            this.txtdokuwagi.Name = "txtdokuwagi";
            this.txtdokuwagi.Size = new Size(475, 150);
            this.txtdokuwagi.TabIndex = 35;
            this.txtdokuwagi.TextChanged += new EventHandler(this.txtdokuwagi_TextChanged);
            // 
            // butZastosuj
            // 
            this.butZastosuj.Enabled = false;
            this.butZastosuj.Location = new Point(263, 516);
            this.butZastosuj.Name = "butZastosuj";
            this.butZastosuj.Size = new Size(75, 23);
            this.butZastosuj.TabIndex = 73;
            this.butZastosuj.Text = "Zastosuj";
            this.butZastosuj.UseVisualStyleBackColor = true;
            this.butZastosuj.Click += new EventHandler(this.butZastosuj_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new Point(425, 516);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new Size(75, 23);
            this.butAnuluj.TabIndex = 75;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new EventHandler(this.butAnuluj_Click);
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new Point(344, 516);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new Size(75, 23);
            this.butZapisz.TabIndex = 74;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
            // 
            // txtkon_id
            // 
            this.txtkon_id.Location = new Point(467, 117);
            this.txtkon_id.Name = "txtkon_id";
            this.txtkon_id.ReadOnly = true;
            this.txtkon_id.Size = new Size(37, 20);
            this.txtkon_id.TabIndex = 52;
            this.txtkon_id.Visible = false;
            // 
            // txtkon_kontakt
            // 
            this.txtkon_kontakt.Location = new Point(15, 155);
            this.txtkon_kontakt.MaxLength = 100;
            this.txtkon_kontakt.Name = "txtkon_kontakt";
            this.txtkon_kontakt.Size = new Size(344, 20);
            this.txtkon_kontakt.TabIndex = 65;
            this.txtkon_kontakt.TextChanged += new EventHandler(this.txtkon_kontakt_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 139);
            this.label6.Name = "label6";
            this.label6.Size = new Size(166, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "Dane kontaktowe (telefon, e-mail)";
            // 
            // txtkon_ulica
            // 
            this.txtkon_ulica.Location = new Point(254, 117);
            this.txtkon_ulica.MaxLength = 50;
            this.txtkon_ulica.Name = "txtkon_ulica";
            this.txtkon_ulica.Size = new Size(207, 20);
            this.txtkon_ulica.TabIndex = 63;
            this.txtkon_ulica.TextChanged += new EventHandler(this.txtkon_ulica_TextChanged);
            // 
            // txtkon_miasto
            // 
            this.txtkon_miasto.Location = new Point(92, 117);
            this.txtkon_miasto.MaxLength = 30;
            this.txtkon_miasto.Name = "txtkon_miasto";
            this.txtkon_miasto.Size = new Size(156, 20);
            this.txtkon_miasto.TabIndex = 61;
            this.txtkon_miasto.TextChanged += new EventHandler(this.txtkon_miasto_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(251, 101);
            this.label4.Name = "label4";
            this.label4.Size = new Size(174, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "Ulica, plac, wieś, nr domu, nr lokalu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(89, 102);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Miejscowość";
            // 
            // txtkon_nip
            // 
            this.txtkon_nip.Location = new Point(365, 80);
            this.txtkon_nip.MaxLength = 20;
            this.txtkon_nip.Name = "txtkon_nip";
            this.txtkon_nip.Size = new Size(96, 20);
            this.txtkon_nip.TabIndex = 56;
            this.txtkon_nip.TextChanged += new EventHandler(this.txtkon_nip_TextChanged);
            // 
            // labkon_nip
            // 
            this.labkon_nip.AutoSize = true;
            this.labkon_nip.Location = new Point(362, 64);
            this.labkon_nip.Name = "labkon_nip";
            this.labkon_nip.Size = new Size(25, 13);
            this.labkon_nip.TabIndex = 55;
            this.labkon_nip.Text = "NIP";
            // 
            // txtkon_kod
            // 
            this.txtkon_kod.Location = new Point(15, 117);
            this.txtkon_kod.MaxLength = 10;
            this.txtkon_kod.Name = "txtkon_kod";
            this.txtkon_kod.Size = new Size(71, 20);
            this.txtkon_kod.TabIndex = 59;
            this.txtkon_kod.TextChanged += new EventHandler(this.txtkon_kod_TextChanged);
            // 
            // labadres
            // 
            this.labadres.AutoSize = true;
            this.labadres.Location = new Point(13, 102);
            this.labadres.Name = "labadres";
            this.labadres.Size = new Size(74, 13);
            this.labadres.TabIndex = 58;
            this.labadres.Text = "Kod pocztowy";
            // 
            // txtkon_nazwa
            // 
            this.txtkon_nazwa.Location = new Point(15, 80);
            this.txtkon_nazwa.MaxLength = 250;
            this.txtkon_nazwa.Name = "txtkon_nazwa";
            this.txtkon_nazwa.Size = new Size(344, 20);
            this.txtkon_nazwa.TabIndex = 54;
            this.txtkon_nazwa.TextChanged += new EventHandler(this.txtkon_nazwa_TextChanged);
            this.txtkon_nazwa.KeyDown += new KeyEventHandler(this.txtkon_nazwa_KeyDown);
            // 
            // txtdok_data
            // 
            this.txtdok_data.Format = DateTimePickerFormat.Short;
            this.txtdok_data.Location = new Point(365, 33);
            this.txtdok_data.Name = "txtdok_data";
            this.txtdok_data.Size = new Size(96, 20);
            this.txtdok_data.TabIndex = 51;
            this.txtdok_data.ValueChanged += new EventHandler(this.txtdok_data_ValueChanged);
            // 
            // cmbdokument
            // 
            this.cmbdokument.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbdokument.FormattingEnabled = true;
            this.cmbdokument.Location = new Point(15, 32);
            this.cmbdokument.Name = "cmbdokument";
            this.cmbdokument.Size = new Size(158, 21);
            this.cmbdokument.TabIndex = 47;
            this.cmbdokument.SelectedIndexChanged += new EventHandler(this.cmbdokument_SelectedIndexChanged);
            // 
            // butotwkon
            // 
            this.butotwkon.Location = new Point(467, 78);
            this.butotwkon.Name = "butotwkon";
            this.butotwkon.Size = new Size(37, 23);
            this.butotwkon.TabIndex = 57;
            this.butotwkon.Text = "< ...";
            this.butotwkon.UseVisualStyleBackColor = true;
            this.butotwkon.Click += new EventHandler(this.butotwkon_Click);
            // 
            // labdok_data
            // 
            this.labdok_data.AutoSize = true;
            this.labdok_data.Location = new Point(362, 16);
            this.labdok_data.Name = "labdok_data";
            this.labdok_data.Size = new Size(90, 13);
            this.labdok_data.TabIndex = 50;
            this.labdok_data.Text = "Data wystawienia";
            // 
            // labmumdok
            // 
            this.labmumdok.AutoSize = true;
            this.labmumdok.Location = new Point(176, 16);
            this.labmumdok.Name = "labmumdok";
            this.labmumdok.Size = new Size(122, 13);
            this.labmumdok.TabIndex = 48;
            this.labmumdok.Text = "Numer, znak, sygnatura ";
            // 
            // txtdok_numer
            // 
            this.txtdok_numer.Location = new Point(179, 33);
            this.txtdok_numer.MaxLength = 30;
            this.txtdok_numer.Name = "txtdok_numer";
            this.txtdok_numer.Size = new Size(180, 20);
            this.txtdok_numer.TabIndex = 49;
            this.txtdok_numer.TextChanged += new EventHandler(this.txtdok_numer_TextChanged);
            // 
            // labnazwa
            // 
            this.labnazwa.AutoSize = true;
            this.labnazwa.Location = new Point(13, 64);
            this.labnazwa.Name = "labnazwa";
            this.labnazwa.Size = new Size(100, 13);
            this.labnazwa.TabIndex = 53;
            this.labnazwa.Text = "Nazwa kontrahenta";
            // 
            // labidkon
            // 
            this.labidkon.AutoSize = true;
            this.labidkon.Location = new Point(12, 16);
            this.labidkon.Name = "labidkon";
            this.labidkon.Size = new Size(96, 13);
            this.labidkon.TabIndex = 46;
            this.labidkon.Text = "Nazwa dokumentu";
            // 
            // groupRejestr
            // 
            this.groupRejestr.BackColor = Color.Transparent;
            this.groupRejestr.ContextMenuStrip = this.mnuDok;
            this.groupRejestr.Controls.Add(this.cmbrejestr);
            this.groupRejestr.Controls.Add(this.txtrej_data);
            this.groupRejestr.Controls.Add(this.labrej_data);
            this.groupRejestr.Controls.Add(this.txtrej_numer);
            this.groupRejestr.Controls.Add(this.labNumer);
            this.groupRejestr.Controls.Add(this.labnazrej);
            this.groupRejestr.Location = new Point(8, 8);
            this.groupRejestr.Name = "groupRejestr";
            this.groupRejestr.Size = new Size(518, 69);
            this.groupRejestr.TabIndex = 0;
            this.groupRejestr.TabStop = false;
            this.groupRejestr.Text = "Rejestr";
            // 
            // cmbrejestr
            // 
            this.cmbrejestr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbrejestr.FormattingEnabled = true;
            this.cmbrejestr.Location = new Point(14, 32);
            this.cmbrejestr.Name = "cmbrejestr";
            this.cmbrejestr.Size = new Size(159, 21);
            this.cmbrejestr.TabIndex = 2;
            this.cmbrejestr.SelectedIndexChanged += new EventHandler(this.cmbrejestr_SelectedIndexChanged);
            // 
            // txtrej_data
            // 
            this.txtrej_data.Format = DateTimePickerFormat.Short;
            this.txtrej_data.Location = new Point(404, 33);
            this.txtrej_data.Name = "txtrej_data";
            this.txtrej_data.Size = new Size(100, 20);
            this.txtrej_data.TabIndex = 6;
            this.txtrej_data.ValueChanged += new EventHandler(this.txtrej_data_ValueChanged);
            // 
            // labrej_data
            // 
            this.labrej_data.AutoSize = true;
            this.labrej_data.Location = new Point(401, 17);
            this.labrej_data.Name = "labrej_data";
            this.labrej_data.Size = new Size(77, 13);
            this.labrej_data.TabIndex = 5;
            this.labrej_data.Text = "Data rejestracji";
            // 
            // txtrej_numer
            // 
            this.txtrej_numer.Location = new Point(179, 33);
            this.txtrej_numer.Name = "txtrej_numer";
            this.txtrej_numer.Size = new Size(219, 20);
            this.txtrej_numer.TabIndex = 4;
            this.txtrej_numer.TextChanged += new EventHandler(this.txtrej_numer_TextChanged);
            // 
            // labNumer
            // 
            this.labNumer.AutoSize = true;
            this.labNumer.Location = new Point(176, 17);
            this.labNumer.Name = "labNumer";
            this.labNumer.Size = new Size(59, 13);
            this.labNumer.TabIndex = 3;
            this.labNumer.Text = "Lp. rejestru";
            // 
            // labnazrej
            // 
            this.labnazrej.AutoSize = true;
            this.labnazrej.Location = new Point(11, 17);
            this.labnazrej.Name = "labnazrej";
            this.labnazrej.Size = new Size(77, 13);
            this.labnazrej.TabIndex = 1;
            this.labnazrej.Text = "Nazwa rejestru";
            // 
            // karKADOK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(550, 662);
            this.ControlBox = false;
            this.Controls.Add(this.tabKADOK);
            this.Name = "karKADOK";
            this.Text = "Dokumenty";
            this.Deactivate += new EventHandler(this.karKADOK_Deactivate);
            this.Load += new EventHandler(this.karKADOK_Load);
            this.Enter += new EventHandler(this.karKADOK_Enter);
            this.FormClosing += new FormClosingEventHandler(this.karKADOK_FormClosing);
            this.menuZrodlo.ResumeLayout(false);
            this.menuKontakt.ResumeLayout(false);
            this.menuKADOK.ResumeLayout(false);
            ((ISupportInitialize)this.bindKANDOK).EndInit();
            this.menuKADOK2.ResumeLayout(false);
            this.mnuDok.ResumeLayout(false);
            this.tabKADOK.ResumeLayout(false);
            this.tabKartoteka.ResumeLayout(false);
            this.tabKartoteka.PerformLayout();
            ((ISupportInitialize)this.gridKANDOK).EndInit();
            this.toolKADOK.ResumeLayout(false);
            this.toolKADOK.PerformLayout();
            this.tabDokument.ResumeLayout(false);
            this.groupDokument.ResumeLayout(false);
            this.groupDokument.PerformLayout();
            this.splitDotyczy.Panel1.ResumeLayout(false);
            this.splitDotyczy.Panel2.ResumeLayout(false);
            this.splitDotyczy.ResumeLayout(false);
            this.tabDotyczy.ResumeLayout(false);
            this.tabTresc.ResumeLayout(false);
            this.tabTresc.PerformLayout();
            this.tabParametry.ResumeLayout(false);
            ((ISupportInitialize)this.gridPar).EndInit();
            this.tabZrodlo.ResumeLayout(false);
            this.tabDok.ResumeLayout(false);
            this.tabDokDane.ResumeLayout(false);
            this.tabDokDane.PerformLayout();
            this.tabDokObieg.ResumeLayout(false);
            ((ISupportInitialize)this.gridobieg).EndInit();
            this.tabDokKontakty.ResumeLayout(false);
            this.tabUwagi.ResumeLayout(false);
            this.tabUwagi.PerformLayout();
            this.groupRejestr.ResumeLayout(false);
            this.groupRejestr.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
