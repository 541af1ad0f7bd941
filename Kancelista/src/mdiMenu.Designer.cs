using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using PdfSharp;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using System.Drawing.Imaging;
using WIA;
using System.Security.Permissions;
    
namespace Kancelista
{
    /// <summary>
    /// Główne okno tworzone po uruchomieniu programu. Jego zadaniem jest:
    ///     - utworzenie kolejnych okien MDI
    ///     - dostęp do tych okien poprzez menu główne
    /// </summary>
    public partial class mdiMenu : Form
    {
        /// <summary>
        /// Controls are added in reverse dock order: the status bar and top menu, added last, span
        /// the full width, and panMenuResize, added first, sits right of panTreeMenu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(mdiMenu));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Rejestry", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("...");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Użytkownicy", new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.menuGorne = new System.Windows.Forms.MenuStrip();
            this.menuKartoteka = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKartotekaRejestry = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKartotekaUzytkownicy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKartotekaSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuKartotekaKontakty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKartotekaSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuKartotekaDrukuj = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKartotekaUstawDruk = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokLMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokPasek = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokZakladki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWidokTrybAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWidokTrybUser = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlowniki = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiKontrahenci = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiGrupyKontrahentow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSlownikiPrzedstawiciele = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiGrupyPrzedstawicieli = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSlownikiGrupyKontaktow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiStatusyDokum = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSlownikiRejestry = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiGrupyRejestrow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSlownikiUzytkownicy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiKomorki = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.menuSlownikiDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSlownikiGrupyDokumentow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNarzedzia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNarzParUzyt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNarzParProg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNarzBazy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNarzSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNarzArchiwizacja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNarzSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuNarzAktualizuj = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRaporty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapRejDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapGrupyKon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapGrupyPrzed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapGrupyKnt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapStatusyDok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapGrupyRej = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapGrupyUzyt = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapGrupyDok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapRejestry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapUzytkownicy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRapStatDok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRapStatUzyt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocSpis = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocIndeks = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPomocPodrecznik = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocPytanie = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPomocAktywacja = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPomocSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuPomocProgram = new System.Windows.Forms.ToolStripMenuItem();
            this.menuZasobnik = new System.Windows.Forms.ToolStripMenuItem();
            this.statusMenu = new System.Windows.Forms.StatusStrip();
            this.statusWersjaLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusWersjaText = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBazaLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusBazaText = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLoginLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLoginText = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panZasobnik = new System.Windows.Forms.Panel();
            this.panZasobnikResize = new System.Windows.Forms.Panel();
            this.toolPion = new System.Windows.Forms.ToolStrip();
            this.toolPionPrawo = new System.Windows.Forms.ToolStripButton();
            this.toolPionLewo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPionZnajdz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPionDrukuj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPionSkaner = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPionPomoc = new System.Windows.Forms.ToolStripButton();
            this.toolPionPrawo2 = new System.Windows.Forms.ToolStripButton();
            this.toolPionLewo2 = new System.Windows.Forms.ToolStripButton();
            this.menuTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuTreeItemRozwin = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTreeItemSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuTreeItemNowy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTreeItemNowaGrupa = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTreeItemUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTreeItemNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTreeItemSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuTreeItemWlas = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTree2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuTree2Ustawienia = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTree2Szerokosc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTree2Sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuTree2Odswiez = new System.Windows.Forms.ToolStripMenuItem();
            this.panTreeMenu = new System.Windows.Forms.Panel();
            this.treeMenu = new System.Windows.Forms.TreeView();
            this.toolStripTree = new System.Windows.Forms.ToolStrip();
            this.toolTryb = new System.Windows.Forms.ToolStripSplitButton();
            this.toolTrybAdmin = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTrybUser = new System.Windows.Forms.ToolStripMenuItem();
            this.panMenuResize = new System.Windows.Forms.Panel();
            this.menuStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuStatusyWlacz = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusNowy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStatusWyzej = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStatusNizej = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGorne.SuspendLayout();
            this.statusMenu.SuspendLayout();
            this.panZasobnik.SuspendLayout();
            this.toolPion.SuspendLayout();
            this.menuTree.SuspendLayout();
            this.menuTree2.SuspendLayout();
            this.panTreeMenu.SuspendLayout();
            this.toolStripTree.SuspendLayout();
            this.menuStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuGorne
            // 
            this.menuGorne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuKartoteka,
            this.menuEdycja,
            this.mnuWidok,
            this.menuSlowniki,
            this.menuNarzedzia,
            this.menuRaporty,
            this.menuPomoc,
            this.menuZasobnik});
            this.menuGorne.Location = new System.Drawing.Point(0, 0);
            this.menuGorne.Name = "menuGorne";
            this.menuGorne.Size = new System.Drawing.Size(630, 24);
            this.menuGorne.TabIndex = 0;
            this.menuGorne.Text = "MenuStrip";
            // 
            // menuKartoteka
            // 
            this.menuKartoteka.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuKartotekaRejestry,
            this.menuKartotekaUzytkownicy,
            this.menuKartotekaSep1,
            this.menuKartotekaKontakty,
            this.menuKartotekaSep2,
            this.menuKartotekaDrukuj,
            this.menuKartotekaUstawDruk,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.menuKartoteka.ImageTransparentColor = System.Drawing.SystemColors.ActiveBorder;
            this.menuKartoteka.Name = "menuKartoteka";
            this.menuKartoteka.Size = new System.Drawing.Size(74, 20);
            this.menuKartoteka.Text = "&Kartoteka";
            // 
            // menuKartotekaRejestry
            // 
            this.menuKartotekaRejestry.Image = global::Kancelista.Properties.Resources.kartoteka;
            this.menuKartotekaRejestry.ImageTransparentColor = System.Drawing.Color.Black;
            this.menuKartotekaRejestry.Name = "menuKartotekaRejestry";
            this.menuKartotekaRejestry.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.menuKartotekaRejestry.Size = new System.Drawing.Size(269, 22);
            this.menuKartotekaRejestry.Text = "Dokumenty rejestru";
            this.menuKartotekaRejestry.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuKartotekaRejestry_DropDownItemClicked);
            // 
            // menuKartotekaUzytkownicy
            // 
            this.menuKartotekaUzytkownicy.Image = global::Kancelista.Properties.Resources.uzytkownik;
            this.menuKartotekaUzytkownicy.ImageTransparentColor = System.Drawing.Color.Black;
            this.menuKartotekaUzytkownicy.Name = "menuKartotekaUzytkownicy";
            this.menuKartotekaUzytkownicy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.menuKartotekaUzytkownicy.Size = new System.Drawing.Size(269, 22);
            this.menuKartotekaUzytkownicy.Text = "Dokumenty użytkownika";
            this.menuKartotekaUzytkownicy.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuKartotekaUzytkownicy_DropDownItemClicked);
            // 
            // menuKartotekaSep1
            // 
            this.menuKartotekaSep1.Name = "menuKartotekaSep1";
            this.menuKartotekaSep1.Size = new System.Drawing.Size(266, 6);
            // 
            // menuKartotekaKontakty
            // 
            this.menuKartotekaKontakty.Image = global::Kancelista.Properties.Resources.kontakty;
            this.menuKartotekaKontakty.Name = "menuKartotekaKontakty";
            this.menuKartotekaKontakty.Size = new System.Drawing.Size(269, 22);
            this.menuKartotekaKontakty.Text = "Kontakty";
            this.menuKartotekaKontakty.Click += new System.EventHandler(this.menuKartotekaKontakty_Click);
            // 
            // menuKartotekaSep2
            // 
            this.menuKartotekaSep2.Name = "menuKartotekaSep2";
            this.menuKartotekaSep2.Size = new System.Drawing.Size(266, 6);
            // 
            // menuKartotekaDrukuj
            // 
            this.menuKartotekaDrukuj.Image = ((System.Drawing.Image)(res.GetObject("menuKartotekaDrukuj.Image")));
            this.menuKartotekaDrukuj.ImageTransparentColor = System.Drawing.Color.Black;
            this.menuKartotekaDrukuj.Name = "menuKartotekaDrukuj";
            this.menuKartotekaDrukuj.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.menuKartotekaDrukuj.Size = new System.Drawing.Size(269, 22);
            this.menuKartotekaDrukuj.Text = "Drukuj";
            this.menuKartotekaDrukuj.Click += new System.EventHandler(menuKartotekaDrukuj_Click);
            // 
            // menuKartotekaUstawDruk
            // 
            this.menuKartotekaUstawDruk.Name = "menuKartotekaUstawDruk";
            this.menuKartotekaUstawDruk.Size = new System.Drawing.Size(269, 22);
            this.menuKartotekaUstawDruk.Text = "Parametry drukarki";
            this.menuKartotekaUstawDruk.Click += new System.EventHandler(menuKartotekaUstawDruk_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(266, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::Kancelista.Properties.Resources.zamknij;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(269, 22);
            this.exitToolStripMenuItem.Text = "Zamknij program";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // menuEdycja
            // 
            this.menuEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator6,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator7,
            this.selectAllToolStripMenuItem});
            this.menuEdycja.Name = "menuEdycja";
            this.menuEdycja.Size = new System.Drawing.Size(57, 20);
            this.menuEdycja.Text = "&Edycja";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Image = ((System.Drawing.Image)(res.GetObject("undoToolStripMenuItem.Image")));
            this.undoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.undoToolStripMenuItem.Text = "&Cofnij";
            this.undoToolStripMenuItem.Click += new System.EventHandler(menuEdycjaPolecenie_Click);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Enabled = false;
            this.redoToolStripMenuItem.Image = ((System.Drawing.Image)(res.GetObject("redoToolStripMenuItem.Image")));
            this.redoToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.redoToolStripMenuItem.Text = "&Przywróć";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(231, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Image = ((System.Drawing.Image)(res.GetObject("cutToolStripMenuItem.Image")));
            this.cutToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.cutToolStripMenuItem.Text = "Wytnij";
            this.cutToolStripMenuItem.Click += new System.EventHandler(menuEdycjaPolecenie_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = ((System.Drawing.Image)(res.GetObject("copyToolStripMenuItem.Image")));
            this.copyToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.copyToolStripMenuItem.Text = "&Kopiuj";
            this.copyToolStripMenuItem.Click += new System.EventHandler(menuEdycjaPolecenie_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Image = ((System.Drawing.Image)(res.GetObject("pasteToolStripMenuItem.Image")));
            this.pasteToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Black;
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.pasteToolStripMenuItem.Text = "&Wklej";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(menuEdycjaPolecenie_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(231, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            this.selectAllToolStripMenuItem.Text = "Zaznacz wszystko";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(menuEdycjaPolecenie_Click);
            // 
            // mnuWidok
            // 
            this.mnuWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWidokLMenu,
            this.mnuWidokPasek,
            this.mnuWidokStatus,
            this.mnuWidokZakladki,
            this.mnuWidokSep1,
            this.mnuWidokTrybAdmin,
            this.mnuWidokTrybUser});
            this.mnuWidok.Name = "mnuWidok";
            this.mnuWidok.Size = new System.Drawing.Size(55, 20);
            this.mnuWidok.Text = "&Widok";
            // 
            // mnuWidokLMenu
            // 
            this.mnuWidokLMenu.Checked = true;
            this.mnuWidokLMenu.CheckOnClick = true;
            this.mnuWidokLMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuWidokLMenu.Name = "mnuWidokLMenu";
            this.mnuWidokLMenu.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokLMenu.Text = "Menu użytkownika";
            this.mnuWidokLMenu.Click += new System.EventHandler(this.mnuWidokLMenu_Click);
            // 
            // mnuWidokPasek
            // 
            this.mnuWidokPasek.Checked = true;
            this.mnuWidokPasek.CheckOnClick = true;
            this.mnuWidokPasek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuWidokPasek.Name = "mnuWidokPasek";
            this.mnuWidokPasek.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokPasek.Text = "&Pasek narzędziowy";
            this.mnuWidokPasek.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // mnuWidokStatus
            // 
            this.mnuWidokStatus.Checked = true;
            this.mnuWidokStatus.CheckOnClick = true;
            this.mnuWidokStatus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuWidokStatus.Name = "mnuWidokStatus";
            this.mnuWidokStatus.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokStatus.Text = "Pasek &statusu";
            this.mnuWidokStatus.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // mnuWidokZakladki
            // 
            this.mnuWidokZakladki.Checked = true;
            this.mnuWidokZakladki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnuWidokZakladki.Name = "mnuWidokZakladki";
            this.mnuWidokZakladki.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokZakladki.Text = "Nazwy kart u góry";
            this.mnuWidokZakladki.Click += new System.EventHandler(this.mnuWidokZakladki_Click);
            // 
            // mnuWidokSep1
            // 
            this.mnuWidokSep1.Name = "mnuWidokSep1";
            this.mnuWidokSep1.Size = new System.Drawing.Size(199, 6);
            // 
            // mnuWidokTrybAdmin
            // 
            this.mnuWidokTrybAdmin.Image = global::Kancelista.Properties.Resources.zmientryb;
            this.mnuWidokTrybAdmin.Name = "mnuWidokTrybAdmin";
            this.mnuWidokTrybAdmin.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokTrybAdmin.Text = "Tryb administratora";
            this.mnuWidokTrybAdmin.Click += new System.EventHandler(this.mnuWidokTrybAdmin_Click);
            // 
            // mnuWidokTrybUser
            // 
            this.mnuWidokTrybUser.Image = global::Kancelista.Properties.Resources.zmientryb;
            this.mnuWidokTrybUser.Name = "mnuWidokTrybUser";
            this.mnuWidokTrybUser.Size = new System.Drawing.Size(202, 22);
            this.mnuWidokTrybUser.Text = "Tryb użytkownika";
            this.mnuWidokTrybUser.Click += new System.EventHandler(this.mnuWidokTrybUser_Click);
            // 
            // menuSlowniki
            // 
            this.menuSlowniki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSlownikiKontrahenci,
            this.menuSlownikiGrupyKontrahentow,
            this.menuSlownikiSep1,
            this.menuSlownikiPrzedstawiciele,
            this.menuSlownikiGrupyPrzedstawicieli,
            this.menuSlownikiSep2,
            this.menuSlownikiGrupyKontaktow,
            this.menuSlownikiStatusyDokum,
            this.menuSlownikiSep3,
            this.menuSlownikiRejestry,
            this.menuSlownikiGrupyRejestrow,
            this.menuSlownikiSep4,
            this.menuSlownikiUzytkownicy,
            this.menuSlownikiKomorki,
            this.menuSlownikiSep5,
            this.menuSlownikiDokumenty,
            this.menuSlownikiGrupyDokumentow});
            this.menuSlowniki.Name = "menuSlowniki";
            this.menuSlowniki.Size = new System.Drawing.Size(68, 20);
            this.menuSlowniki.Text = "Słowniki";
            // 
            // menuSlownikiKontrahenci
            // 
            this.menuSlownikiKontrahenci.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiKontrahenci.Name = "menuSlownikiKontrahenci";
            this.menuSlownikiKontrahenci.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiKontrahenci.Text = "Kontrahenci";
            this.menuSlownikiKontrahenci.Click += new System.EventHandler(menuSlownikiKontrahenci_Click);
            // 
            // menuSlownikiGrupyKontrahentow
            // 
            this.menuSlownikiGrupyKontrahentow.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiGrupyKontrahentow.Name = "menuSlownikiGrupyKontrahentow";
            this.menuSlownikiGrupyKontrahentow.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiGrupyKontrahentow.Text = "Grupy kontrahentów";
            this.menuSlownikiGrupyKontrahentow.Click += new System.EventHandler(menuSlownikiGrupyKontrahentow_Click);
            // 
            // menuSlownikiSep1
            // 
            this.menuSlownikiSep1.Name = "menuSlownikiSep1";
            this.menuSlownikiSep1.Size = new System.Drawing.Size(207, 6);
            // 
            // menuSlownikiPrzedstawiciele
            // 
            this.menuSlownikiPrzedstawiciele.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiPrzedstawiciele.Name = "menuSlownikiPrzedstawiciele";
            this.menuSlownikiPrzedstawiciele.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiPrzedstawiciele.Text = "Przedstawiciele";
            this.menuSlownikiPrzedstawiciele.Click += new System.EventHandler(menuSlownikiPrzedstawiciele_Click);
            // 
            // menuSlownikiGrupyPrzedstawicieli
            // 
            this.menuSlownikiGrupyPrzedstawicieli.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiGrupyPrzedstawicieli.Name = "menuSlownikiGrupyPrzedstawicieli";
            this.menuSlownikiGrupyPrzedstawicieli.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiGrupyPrzedstawicieli.Text = "Grupy przedstawicieli";
            this.menuSlownikiGrupyPrzedstawicieli.Click += new System.EventHandler(menuSlownikiGrupyPrzedstawicieli_Click);
            // 
            // menuSlownikiSep2
            // 
            this.menuSlownikiSep2.Name = "menuSlownikiSep2";
            this.menuSlownikiSep2.Size = new System.Drawing.Size(207, 6);
            // 
            // menuSlownikiGrupyKontaktow
            // 
            this.menuSlownikiGrupyKontaktow.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiGrupyKontaktow.Name = "menuSlownikiGrupyKontaktow";
            this.menuSlownikiGrupyKontaktow.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiGrupyKontaktow.Text = "Rodzaje kontaktów";
            this.menuSlownikiGrupyKontaktow.Click += new System.EventHandler(menuSlownikiGrupyKontaktów_Click);
            // 
            // menuSlownikiStatusyDokum
            // 
            this.menuSlownikiStatusyDokum.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiStatusyDokum.Name = "menuSlownikiStatusyDokum";
            this.menuSlownikiStatusyDokum.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiStatusyDokum.Text = "Statusy dokumentów";
            this.menuSlownikiStatusyDokum.Click += new System.EventHandler(menuSlownikiStatusyDokum_Click);
            // 
            // menuSlownikiSep3
            // 
            this.menuSlownikiSep3.Name = "menuSlownikiSep3";
            this.menuSlownikiSep3.Size = new System.Drawing.Size(207, 6);
            // 
            // menuSlownikiRejestry
            // 
            this.menuSlownikiRejestry.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiRejestry.Name = "menuSlownikiRejestry";
            this.menuSlownikiRejestry.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiRejestry.Text = "Rejestry";
            this.menuSlownikiRejestry.Click += new System.EventHandler(menuSlownikiRejestry_Click);
            // 
            // menuSlownikiGrupyRejestrow
            // 
            this.menuSlownikiGrupyRejestrow.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiGrupyRejestrow.Name = "menuSlownikiGrupyRejestrow";
            this.menuSlownikiGrupyRejestrow.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiGrupyRejestrow.Text = "Grupy rejestrów";
            this.menuSlownikiGrupyRejestrow.Click += new System.EventHandler(menuSlownikiGrupyRejestrow_Click);
            // 
            // menuSlownikiSep4
            // 
            this.menuSlownikiSep4.Name = "menuSlownikiSep4";
            this.menuSlownikiSep4.Size = new System.Drawing.Size(207, 6);
            // 
            // menuSlownikiUzytkownicy
            // 
            this.menuSlownikiUzytkownicy.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiUzytkownicy.Name = "menuSlownikiUzytkownicy";
            this.menuSlownikiUzytkownicy.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiUzytkownicy.Text = "Użytkownicy";
            this.menuSlownikiUzytkownicy.Click += new System.EventHandler(menuSlownikiUzytkownicy_Click);
            // 
            // menuSlownikiKomorki
            // 
            this.menuSlownikiKomorki.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiKomorki.Name = "menuSlownikiKomorki";
            this.menuSlownikiKomorki.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiKomorki.Text = "Grupy użytkowników";
            this.menuSlownikiKomorki.Click += new System.EventHandler(menuSlownikiKomorki_Click);
            // 
            // menuSlownikiSep5
            // 
            this.menuSlownikiSep5.Name = "menuSlownikiSep5";
            this.menuSlownikiSep5.Size = new System.Drawing.Size(207, 6);
            // 
            // menuSlownikiDokumenty
            // 
            this.menuSlownikiDokumenty.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiDokumenty.Name = "menuSlownikiDokumenty";
            this.menuSlownikiDokumenty.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiDokumenty.Text = "Dokumenty";
            this.menuSlownikiDokumenty.Click += new System.EventHandler(menuSlownikiDokumenty_Click);
            // 
            // menuSlownikiGrupyDokumentow
            // 
            this.menuSlownikiGrupyDokumentow.Image = global::Kancelista.Properties.Resources.slownik;
            this.menuSlownikiGrupyDokumentow.Name = "menuSlownikiGrupyDokumentow";
            this.menuSlownikiGrupyDokumentow.Size = new System.Drawing.Size(210, 22);
            this.menuSlownikiGrupyDokumentow.Text = "Grupy dokumentów";
            this.menuSlownikiGrupyDokumentow.Click += new System.EventHandler(menuSlownikiGrupyDokumentow_Click);
            // 
            // menuNarzedzia
            // 
            this.menuNarzedzia.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNarzParUzyt,
            this.mnuNarzParProg,
            this.mnuNarzBazy,
            this.mnuNarzSep1,
            this.mnuNarzArchiwizacja,
            this.mnuNarzSep3,
            this.mnuNarzAktualizuj});
            this.menuNarzedzia.Name = "menuNarzedzia";
            this.menuNarzedzia.Size = new System.Drawing.Size(76, 20);
            this.menuNarzedzia.Text = "Narzędzia";
            // 
            // mnuNarzParUzyt
            // 
            this.mnuNarzParUzyt.Image = global::Kancelista.Properties.Resources.paruser;
            this.mnuNarzParUzyt.Name = "mnuNarzParUzyt";
            this.mnuNarzParUzyt.Size = new System.Drawing.Size(234, 22);
            this.mnuNarzParUzyt.Text = "Parametry programu...";
            this.mnuNarzParUzyt.Click += new System.EventHandler(menuNarzParUzytkownika_Click);
            // 
            // mnuNarzParProg
            // 
            this.mnuNarzParProg.Image = global::Kancelista.Properties.Resources.parbazy;
            this.mnuNarzParProg.Name = "mnuNarzParProg";
            this.mnuNarzParProg.Size = new System.Drawing.Size(234, 22);
            this.mnuNarzParProg.Text = "Parametry bazy...";
            this.mnuNarzParProg.Click += new System.EventHandler(menuNarzParProgramu_Click);
            // 
            // mnuNarzBazy
            // 
            this.mnuNarzBazy.Image = global::Kancelista.Properties.Resources.bazalink;
            this.mnuNarzBazy.Name = "mnuNarzBazy";
            this.mnuNarzBazy.Size = new System.Drawing.Size(234, 22);
            this.mnuNarzBazy.Text = "Łącza do baz, folderów...";
            this.mnuNarzBazy.Click += new System.EventHandler(bazaDanychToolStripMenuItem_Click);
            // 
            // mnuNarzSep1
            // 
            this.mnuNarzSep1.Name = "mnuNarzSep1";
            this.mnuNarzSep1.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNarzArchiwizacja
            // 
            this.mnuNarzArchiwizacja.Image = global::Kancelista.Properties.Resources.bazaarch;
            this.mnuNarzArchiwizacja.Name = "mnuNarzArchiwizacja";
            this.mnuNarzArchiwizacja.Size = new System.Drawing.Size(234, 22);
            this.mnuNarzArchiwizacja.Text = "Archiwizator danych...";
            this.mnuNarzArchiwizacja.Click += new System.EventHandler(mnuNarzArchiwizacja_Click);
            // 
            // mnuNarzSep3
            // 
            this.mnuNarzSep3.Name = "mnuNarzSep3";
            this.mnuNarzSep3.Size = new System.Drawing.Size(231, 6);
            // 
            // mnuNarzAktualizuj
            // 
            this.mnuNarzAktualizuj.Image = global::Kancelista.Properties.Resources.aktualizuj;
            this.mnuNarzAktualizuj.Name = "mnuNarzAktualizuj";
            this.mnuNarzAktualizuj.Size = new System.Drawing.Size(234, 22);
            this.mnuNarzAktualizuj.Text = "Aktualizacja programu...";
            this.mnuNarzAktualizuj.Click += new System.EventHandler(mnuNarzAktualizuj_Click);
            // 
            // menuRaporty
            // 
            this.menuRaporty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRapRejDokumenty,
            this.mnuRapSep1,
            this.mnuRapGrupyKon,
            this.mnuRapGrupyPrzed,
            this.mnuRapGrupyKnt,
            this.mnuRapStatusyDok,
            this.mnuRapSep2,
            this.mnuRapGrupyRej,
            this.mnuRapGrupyUzyt,
            this.mnuRapGrupyDok,
            this.mnuRapSep3,
            this.mnuRapRejestry,
            this.mnuRapUzytkownicy,
            this.mnuRapDokumenty,
            this.mnuRapSep4,
            this.mnuRapStatDok,
            this.mnuRapStatUzyt});
            this.menuRaporty.Name = "menuRaporty";
            this.menuRaporty.Size = new System.Drawing.Size(64, 20);
            this.menuRaporty.Text = "&Raporty";
            // 
            // mnuRapRejDokumenty
            // 
            this.mnuRapRejDokumenty.Image = global::Kancelista.Properties.Resources.raport;
            this.mnuRapRejDokumenty.Name = "mnuRapRejDokumenty";
            this.mnuRapRejDokumenty.Size = new System.Drawing.Size(251, 22);
            this.mnuRapRejDokumenty.Text = "Rejestr dokumentów";
            this.mnuRapRejDokumenty.Click += new System.EventHandler(mnuRapDokumenty_Click);
            // 
            // mnuRapSep1
            // 
            this.mnuRapSep1.Name = "mnuRapSep1";
            this.mnuRapSep1.Size = new System.Drawing.Size(248, 6);
            // 
            // mnuRapGrupyKon
            // 
            this.mnuRapGrupyKon.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyKon.Name = "mnuRapGrupyKon";
            this.mnuRapGrupyKon.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyKon.Text = "Grupy kontrahentów";
            this.mnuRapGrupyKon.Click += new System.EventHandler(mnuRapGrupyKon_Click);
            // 
            // mnuRapGrupyPrzed
            // 
            this.mnuRapGrupyPrzed.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyPrzed.Name = "mnuRapGrupyPrzed";
            this.mnuRapGrupyPrzed.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyPrzed.Text = "Grupy przedstawicieli";
            this.mnuRapGrupyPrzed.Click += new System.EventHandler(mnuRapGrupyPrzed_Click);
            // 
            // mnuRapGrupyKnt
            // 
            this.mnuRapGrupyKnt.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyKnt.Name = "mnuRapGrupyKnt";
            this.mnuRapGrupyKnt.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyKnt.Text = "Rodzaje kontaktów";
            this.mnuRapGrupyKnt.Click += new System.EventHandler(mnuRapGrupyKnt_Click);
            // 
            // mnuRapStatusyDok
            // 
            this.mnuRapStatusyDok.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapStatusyDok.Name = "mnuRapStatusyDok";
            this.mnuRapStatusyDok.Size = new System.Drawing.Size(251, 22);
            this.mnuRapStatusyDok.Text = "Statusy dokumentów";
            this.mnuRapStatusyDok.Click += new System.EventHandler(mnuRapStatusyDok_Click);
            // 
            // mnuRapSep2
            // 
            this.mnuRapSep2.Name = "mnuRapSep2";
            this.mnuRapSep2.Size = new System.Drawing.Size(248, 6);
            // 
            // mnuRapGrupyRej
            // 
            this.mnuRapGrupyRej.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyRej.Name = "mnuRapGrupyRej";
            this.mnuRapGrupyRej.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyRej.Text = "Grupy rejestrów";
            this.mnuRapGrupyRej.Click += new System.EventHandler(mnuRapGrupyRej_Click);
            // 
            // mnuRapGrupyUzyt
            // 
            this.mnuRapGrupyUzyt.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyUzyt.Name = "mnuRapGrupyUzyt";
            this.mnuRapGrupyUzyt.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyUzyt.Text = "Grupy użytkowników";
            this.mnuRapGrupyUzyt.Click += new System.EventHandler(mnuRapGrupyUzyt_Click);
            // 
            // mnuRapGrupyDok
            // 
            this.mnuRapGrupyDok.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapGrupyDok.Name = "mnuRapGrupyDok";
            this.mnuRapGrupyDok.Size = new System.Drawing.Size(251, 22);
            this.mnuRapGrupyDok.Text = "Grupy dokumentów";
            this.mnuRapGrupyDok.Click += new System.EventHandler(mnuRapGrupyDok_Click);
            // 
            // mnuRapSep3
            // 
            this.mnuRapSep3.Name = "mnuRapSep3";
            this.mnuRapSep3.Size = new System.Drawing.Size(248, 6);
            // 
            // mnuRapRejestry
            // 
            this.mnuRapRejestry.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapRejestry.Name = "mnuRapRejestry";
            this.mnuRapRejestry.Size = new System.Drawing.Size(251, 22);
            this.mnuRapRejestry.Text = "Rejestry";
            this.mnuRapRejestry.Click += new System.EventHandler(mnuRapRejestry_Click);
            // 
            // mnuRapUzytkownicy
            // 
            this.mnuRapUzytkownicy.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapUzytkownicy.Name = "mnuRapUzytkownicy";
            this.mnuRapUzytkownicy.Size = new System.Drawing.Size(251, 22);
            this.mnuRapUzytkownicy.Text = "Użytkownicy";
            this.mnuRapUzytkownicy.Click += new System.EventHandler(mnuRapUzytkownicy_Click);
            // 
            // mnuRapDokumenty
            // 
            this.mnuRapDokumenty.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuRapDokumenty.Name = "mnuRapDokumenty";
            this.mnuRapDokumenty.Size = new System.Drawing.Size(251, 22);
            this.mnuRapDokumenty.Text = "Dokumenty";
            this.mnuRapDokumenty.Click += new System.EventHandler(mnuRapDokumenty_Click_1);
            // 
            // mnuRapSep4
            // 
            this.mnuRapSep4.Name = "mnuRapSep4";
            this.mnuRapSep4.Size = new System.Drawing.Size(248, 6);
            // 
            // mnuRapStatDok
            // 
            this.mnuRapStatDok.Image = global::Kancelista.Properties.Resources.raport;
            this.mnuRapStatDok.Name = "mnuRapStatDok";
            this.mnuRapStatDok.Size = new System.Drawing.Size(251, 22);
            this.mnuRapStatDok.Text = "Statystyka wg dokumentów";
            this.mnuRapStatDok.Click += new System.EventHandler(mnuRapStatDok_Click);
            // 
            // mnuRapStatUzyt
            // 
            this.mnuRapStatUzyt.Image = global::Kancelista.Properties.Resources.raport;
            this.mnuRapStatUzyt.Name = "mnuRapStatUzyt";
            this.mnuRapStatUzyt.Size = new System.Drawing.Size(251, 22);
            this.mnuRapStatUzyt.Text = "Statystyka wg użytkowników";
            this.mnuRapStatUzyt.Click += new System.EventHandler(mnuRapStatUzyt_Click);
            // 
            // menuPomoc
            // 
            this.menuPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuPomocSpis,
            this.menuPomocIndeks,
            this.menuPomocSep1,
            this.menuPomocPodrecznik,
            this.menuPomocPytanie,
            this.menuPomocSep2,
            this.menuPomocAktywacja,
            this.menuPomocSep3,
            this.menuPomocProgram});
            this.menuPomoc.Name = "menuPomoc";
            this.menuPomoc.Size = new System.Drawing.Size(58, 20);
            this.menuPomoc.Text = "&Pomoc";
            // 
            // menuPomocSpis
            // 
            this.menuPomocSpis.Image = global::Kancelista.Properties.Resources.pomoc;
            this.menuPomocSpis.Name = "menuPomocSpis";
            this.menuPomocSpis.Size = new System.Drawing.Size(255, 22);
            this.menuPomocSpis.Text = "&Spis treści - zasobnik";
            this.menuPomocSpis.Click += new System.EventHandler(menuPomocSpis_Click);
            // 
            // menuPomocIndeks
            // 
            this.menuPomocIndeks.Image = ((System.Drawing.Image)(res.GetObject("menuPomocIndeks.Image")));
            this.menuPomocIndeks.ImageTransparentColor = System.Drawing.Color.Black;
            this.menuPomocIndeks.Name = "menuPomocIndeks";
            this.menuPomocIndeks.Size = new System.Drawing.Size(255, 22);
            this.menuPomocIndeks.Text = "&Indeks, szukaj - okno";
            this.menuPomocIndeks.Click += new System.EventHandler(menuPomocIndeks_Click);
            // 
            // menuPomocSep1
            // 
            this.menuPomocSep1.Name = "menuPomocSep1";
            this.menuPomocSep1.Size = new System.Drawing.Size(252, 6);
            // 
            // menuPomocPodrecznik
            // 
            this.menuPomocPodrecznik.Image = global::Kancelista.Properties.Resources.savepdf;
            this.menuPomocPodrecznik.Name = "menuPomocPodrecznik";
            this.menuPomocPodrecznik.Size = new System.Drawing.Size(255, 22);
            this.menuPomocPodrecznik.Text = "Podręcznik użytkownika (pdf)";
            this.menuPomocPodrecznik.Click += new System.EventHandler(menuPomocPodrecznik_Click);
            // 
            // menuPomocPytanie
            // 
            this.menuPomocPytanie.Image = global::Kancelista.Properties.Resources.pytanie;
            this.menuPomocPytanie.Name = "menuPomocPytanie";
            this.menuPomocPytanie.Size = new System.Drawing.Size(255, 22);
            this.menuPomocPytanie.Text = "Mam pytanie (E-mail)";
            this.menuPomocPytanie.Click += new System.EventHandler(menuPomocPytanie_Click);
            // 
            // menuPomocSep2
            // 
            this.menuPomocSep2.Name = "menuPomocSep2";
            this.menuPomocSep2.Size = new System.Drawing.Size(252, 6);
            // 
            // menuPomocAktywacja
            // 
            this.menuPomocAktywacja.Image = global::Kancelista.Properties.Resources.aktywacja;
            this.menuPomocAktywacja.Name = "menuPomocAktywacja";
            this.menuPomocAktywacja.Size = new System.Drawing.Size(255, 22);
            this.menuPomocAktywacja.Text = "Aktywacja licencji";
            this.menuPomocAktywacja.Click += new System.EventHandler(menuPomocAktywacja_Click);
            // 
            // menuPomocSep3
            // 
            this.menuPomocSep3.Name = "menuPomocSep3";
            this.menuPomocSep3.Size = new System.Drawing.Size(252, 6);
            // 
            // menuPomocProgram
            // 
            this.menuPomocProgram.Image = global::Kancelista.Properties.Resources.info;
            this.menuPomocProgram.Name = "menuPomocProgram";
            this.menuPomocProgram.Size = new System.Drawing.Size(255, 22);
            this.menuPomocProgram.Text = "&O programie...";
            this.menuPomocProgram.Click += new System.EventHandler(menuPomocProgram_Click);
            // 
            // menuZasobnik
            // 
            this.menuZasobnik.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.menuZasobnik.Enabled = false;
            this.menuZasobnik.Name = "menuZasobnik";
            this.menuZasobnik.Size = new System.Drawing.Size(70, 20);
            this.menuZasobnik.Text = "Zasobnik";
            this.menuZasobnik.DropDownOpening += new System.EventHandler(this.menuZasobnik_DropDownOpening);
            // 
            // statusMenu
            // 
            this.statusMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusWersjaLabel,
            this.statusWersjaText,
            this.statusBazaLabel,
            this.statusBazaText,
            this.statusLoginLabel,
            this.statusLoginText});
            this.statusMenu.Location = new System.Drawing.Point(0, 497);
            this.statusMenu.Name = "statusMenu";
            this.statusMenu.Size = new System.Drawing.Size(630, 22);
            this.statusMenu.TabIndex = 2;
            this.statusMenu.Text = "StatusStrip";
            // 
            // statusWersjaLabel
            // 
            this.statusWersjaLabel.Name = "statusWersjaLabel";
            this.statusWersjaLabel.Size = new System.Drawing.Size(54, 17);
            this.statusWersjaLabel.Text = "Wersja:";
            // 
            // statusWersjaText
            // 
            this.statusWersjaText.Name = "statusWersjaText";
            this.statusWersjaText.Size = new System.Drawing.Size(57, 17);
            this.statusWersjaText.Text = "(wersja)";
            // 
            // statusBazaLabel
            // 
            this.statusBazaLabel.Name = "statusBazaLabel";
            this.statusBazaLabel.Size = new System.Drawing.Size(40, 17);
            this.statusBazaLabel.Text = "Baza:";
            // 
            // statusBazaText
            // 
            this.statusBazaText.Name = "statusBazaText";
            this.statusBazaText.Size = new System.Drawing.Size(85, 17);
            this.statusBazaText.Text = "(nazwa bazy)";
            // 
            // statusLoginLabel
            // 
            this.statusLoginLabel.Name = "statusLoginLabel";
            this.statusLoginLabel.Size = new System.Drawing.Size(76, 17);
            this.statusLoginLabel.Text = "Użytkownik:";
            // 
            // statusLoginText
            // 
            this.statusLoginText.Name = "statusLoginText";
            this.statusLoginText.Size = new System.Drawing.Size(128, 17);
            this.statusLoginText.Text = "(nazwa użytkownika)";
            // 
            // panZasobnik
            // 
            this.panZasobnik.Controls.Add(this.panZasobnikResize);
            this.panZasobnik.Dock = System.Windows.Forms.DockStyle.Right;
            this.panZasobnik.Location = new System.Drawing.Point(596, 24);
            this.panZasobnik.Name = "panZasobnik";
            this.panZasobnik.Size = new System.Drawing.Size(10, 473);
            this.panZasobnik.TabIndex = 16;
            this.panZasobnik.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panZasobnik_ControlAdded);
            this.panZasobnik.SizeChanged += new System.EventHandler(this.panZasobnik_SizeChanged);
            this.panZasobnik.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.panZasobnik_ControlRemoved);
            // 
            // panZasobnikResize
            // 
            this.panZasobnikResize.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panZasobnikResize.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.panZasobnikResize.Dock = System.Windows.Forms.DockStyle.Left;
            this.panZasobnikResize.Location = new System.Drawing.Point(0, 0);
            this.panZasobnikResize.Name = "panZasobnikResize";
            this.panZasobnikResize.Size = new System.Drawing.Size(3, 473);
            this.panZasobnikResize.TabIndex = 0;
            this.panZasobnikResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panZasobnikResize_MouseMove);
            this.panZasobnikResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panZasobnikResize_MouseDown);
            this.panZasobnikResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panZasobnikResize_MouseUp);
            // 
            // toolPion
            // 
            this.toolPion.Dock = System.Windows.Forms.DockStyle.Right;
            this.toolPion.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolPion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPionPrawo,
            this.toolPionLewo,
            this.toolStripSeparator1,
            this.toolPionZnajdz,
            this.toolStripSeparator2,
            this.toolPionDrukuj,
            this.toolStripSeparator9,
            this.toolPionSkaner,
            this.toolStripSeparator4,
            this.toolPionPomoc,
            this.toolPionPrawo2,
            this.toolPionLewo2});
            this.toolPion.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolPion.Location = new System.Drawing.Point(606, 24);
            this.toolPion.Name = "toolPion";
            this.toolPion.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolPion.Size = new System.Drawing.Size(24, 473);
            this.toolPion.TabIndex = 19;
            this.toolPion.TabStop = true;
            this.toolPion.Text = "toolPion";
            this.toolPion.VisibleChanged += new System.EventHandler(this.toolPion_VisibleChanged);
            this.toolPion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolPion_MouseDown);
            // 
            // toolPionPrawo
            // 
            this.toolPionPrawo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPionPrawo.Image = global::Kancelista.Properties.Resources.przesun_prawo;
            this.toolPionPrawo.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionPrawo.Margin = new System.Windows.Forms.Padding(0, 4, 0, 1);
            this.toolPionPrawo.Name = "toolPionPrawo";
            this.toolPionPrawo.Size = new System.Drawing.Size(21, 20);
            this.toolPionPrawo.Text = "Prawo";
            this.toolPionPrawo.ToolTipText = "Przesuń w prawo";
            this.toolPionPrawo.Visible = false;
            this.toolPionPrawo.Click += new System.EventHandler(this.toolPionPrawo_Click);
            // 
            // toolPionLewo
            // 
            this.toolPionLewo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPionLewo.Enabled = false;
            this.toolPionLewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolPionLewo.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionLewo.Margin = new System.Windows.Forms.Padding(0, 4, 0, 1);
            this.toolPionLewo.Name = "toolPionLewo";
            this.toolPionLewo.Size = new System.Drawing.Size(21, 20);
            this.toolPionLewo.Text = "Lewo";
            this.toolPionLewo.ToolTipText = "Przesuń w lewo";
            this.toolPionLewo.Click += new System.EventHandler(this.toolPionLewo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(21, 6);
            // 
            // toolPionZnajdz
            // 
            this.toolPionZnajdz.Enabled = false;
            this.toolPionZnajdz.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolPionZnajdz.Image = global::Kancelista.Properties.Resources.szukaj;
            this.toolPionZnajdz.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionZnajdz.Name = "toolPionZnajdz";
            this.toolPionZnajdz.Size = new System.Drawing.Size(21, 58);
            this.toolPionZnajdz.Text = "Szukaj";
            this.toolPionZnajdz.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolPionZnajdz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPionZnajdz.Click += new System.EventHandler(this.toolPionZnajdz_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(21, 6);
            // 
            // toolPionDrukuj
            // 
            this.toolPionDrukuj.Enabled = false;
            this.toolPionDrukuj.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolPionDrukuj.Image = global::Kancelista.Properties.Resources.wydruk;
            this.toolPionDrukuj.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionDrukuj.Name = "toolPionDrukuj";
            this.toolPionDrukuj.Size = new System.Drawing.Size(21, 109);
            this.toolPionDrukuj.Text = "Podgląd wydruku";
            this.toolPionDrukuj.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolPionDrukuj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPionDrukuj.Click += new System.EventHandler(this.toolPionDrukuj_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(21, 6);
            // 
            // toolPionSkaner
            // 
            this.toolPionSkaner.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolPionSkaner.Image = global::Kancelista.Properties.Resources.skaner;
            this.toolPionSkaner.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionSkaner.Name = "toolPionSkaner";
            this.toolPionSkaner.Size = new System.Drawing.Size(21, 60);
            this.toolPionSkaner.Text = "Skaner";
            this.toolPionSkaner.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolPionSkaner.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPionSkaner.Click += new System.EventHandler(this.toolPionSkanuj_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(21, 6);
            // 
            // toolPionPomoc
            // 
            this.toolPionPomoc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolPionPomoc.Image = global::Kancelista.Properties.Resources.pomoc;
            this.toolPionPomoc.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionPomoc.Name = "toolPionPomoc";
            this.toolPionPomoc.Size = new System.Drawing.Size(21, 58);
            this.toolPionPomoc.Text = "Pomoc";
            this.toolPionPomoc.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolPionPomoc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolPionPomoc.Click += new System.EventHandler(this.toolPionPomoc_Click);
            // 
            // toolPionPrawo2
            // 
            this.toolPionPrawo2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolPionPrawo2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPionPrawo2.Image = global::Kancelista.Properties.Resources.przesun_prawo;
            this.toolPionPrawo2.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionPrawo2.Name = "toolPionPrawo2";
            this.toolPionPrawo2.Size = new System.Drawing.Size(21, 20);
            this.toolPionPrawo2.Text = "Prawo";
            this.toolPionPrawo2.ToolTipText = "Przesuń w prawo";
            this.toolPionPrawo2.Click += new System.EventHandler(this.toolPionPrawo2_Click);
            // 
            // toolPionLewo2
            // 
            this.toolPionLewo2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolPionLewo2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPionLewo2.Enabled = false;
            this.toolPionLewo2.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolPionLewo2.ImageTransparentColor = System.Drawing.Color.Black;
            this.toolPionLewo2.Name = "toolPionLewo2";
            this.toolPionLewo2.Size = new System.Drawing.Size(21, 20);
            this.toolPionLewo2.Text = "Lewo";
            this.toolPionLewo2.ToolTipText = "Przesuń w lewo";
            this.toolPionLewo2.Click += new System.EventHandler(this.toolPionLewo2_Click);
            // 
            // menuTree
            // 
            this.menuTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.menuTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuTreeItemRozwin,
            this.MenuTreeItemSep1,
            this.MenuTreeItemNowy,
            this.MenuTreeItemNowaGrupa,
            this.MenuTreeItemUsun,
            this.MenuTreeItemNazwa,
            this.MenuTreeItemSep2,
            this.MenuTreeItemWlas});
            this.menuTree.Name = "ContextMenuTree";
            this.menuTree.Size = new System.Drawing.Size(166, 148);
            this.menuTree.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ContextMenuTree_Closed);
            // 
            // MenuTreeItemRozwin
            // 
            this.MenuTreeItemRozwin.Image = global::Kancelista.Properties.Resources.rozwin;
            this.MenuTreeItemRozwin.Name = "MenuTreeItemRozwin";
            this.MenuTreeItemRozwin.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemRozwin.Text = "Rozwiń";
            this.MenuTreeItemRozwin.Click += new System.EventHandler(this.MenuTreeItemRozwin_Click);
            // 
            // MenuTreeItemSep1
            // 
            this.MenuTreeItemSep1.Name = "MenuTreeItemSep1";
            this.MenuTreeItemSep1.Size = new System.Drawing.Size(162, 6);
            // 
            // MenuTreeItemNowy
            // 
            this.MenuTreeItemNowy.Image = global::Kancelista.Properties.Resources.dodaj;
            this.MenuTreeItemNowy.Name = "MenuTreeItemNowy";
            this.MenuTreeItemNowy.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemNowy.Text = "Nowy";
            this.MenuTreeItemNowy.Click += new System.EventHandler(this.MenuTreeItemNowy_Click);
            // 
            // MenuTreeItemNowaGrupa
            // 
            this.MenuTreeItemNowaGrupa.Image = global::Kancelista.Properties.Resources.dodaj;
            this.MenuTreeItemNowaGrupa.Name = "MenuTreeItemNowaGrupa";
            this.MenuTreeItemNowaGrupa.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemNowaGrupa.Text = "Nowa grupa";
            this.MenuTreeItemNowaGrupa.Click += new System.EventHandler(this.MenuTreeItemNowaGrupa_Click);
            // 
            // MenuTreeItemUsun
            // 
            this.MenuTreeItemUsun.Image = global::Kancelista.Properties.Resources.usun;
            this.MenuTreeItemUsun.Name = "MenuTreeItemUsun";
            this.MenuTreeItemUsun.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemUsun.Text = "Usuń";
            this.MenuTreeItemUsun.Click += new System.EventHandler(this.MenuTreeItemUsun_Click);
            // 
            // MenuTreeItemNazwa
            // 
            this.MenuTreeItemNazwa.Image = global::Kancelista.Properties.Resources.edycja;
            this.MenuTreeItemNazwa.Name = "MenuTreeItemNazwa";
            this.MenuTreeItemNazwa.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemNazwa.Text = "Zmień nazwę";
            this.MenuTreeItemNazwa.Click += new System.EventHandler(this.MenuTreeItemNazwa_Click);
            // 
            // MenuTreeItemSep2
            // 
            this.MenuTreeItemSep2.Name = "MenuTreeItemSep2";
            this.MenuTreeItemSep2.Size = new System.Drawing.Size(162, 6);
            // 
            // MenuTreeItemWlas
            // 
            this.MenuTreeItemWlas.Image = global::Kancelista.Properties.Resources.wlasciwosci;
            this.MenuTreeItemWlas.Name = "MenuTreeItemWlas";
            this.MenuTreeItemWlas.Size = new System.Drawing.Size(165, 22);
            this.MenuTreeItemWlas.Text = "Właściwości";
            this.MenuTreeItemWlas.Click += new System.EventHandler(this.MenuTreeItemWlas_Click);
            // 
            // menuTree2
            // 
            this.menuTree2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTree2Ustawienia,
            this.menuTree2Szerokosc,
            this.menuTree2Sep1,
            this.menuTree2Odswiez});
            this.menuTree2.Name = "cMenuStripTree2";
            this.menuTree2.Size = new System.Drawing.Size(253, 76);
            // 
            // menuTree2Ustawienia
            // 
            this.menuTree2Ustawienia.Image = ((System.Drawing.Image)(res.GetObject("menuTree2Ustawienia.Image")));
            this.menuTree2Ustawienia.Name = "menuTree2Ustawienia";
            this.menuTree2Ustawienia.Size = new System.Drawing.Size(252, 22);
            this.menuTree2Ustawienia.Text = "Wygląd menu użytkownika...";
            this.menuTree2Ustawienia.Click += new System.EventHandler(this.menuTree2Ustawienia_Click);
            // 
            // menuTree2Szerokosc
            // 
            this.menuTree2Szerokosc.Image = global::Kancelista.Properties.Resources.zapisz_wyglad;
            this.menuTree2Szerokosc.Name = "menuTree2Szerokosc";
            this.menuTree2Szerokosc.Size = new System.Drawing.Size(252, 22);
            this.menuTree2Szerokosc.Text = "Zapamiętaj wygląd menu...";
            this.menuTree2Szerokosc.Click += new System.EventHandler(this.menuTree2Szerokosc_Click);
            // 
            // menuTree2Sep1
            // 
            this.menuTree2Sep1.Name = "menuTree2Sep1";
            this.menuTree2Sep1.Size = new System.Drawing.Size(249, 6);
            // 
            // menuTree2Odswiez
            // 
            this.menuTree2Odswiez.Image = global::Kancelista.Properties.Resources.odswiez;
            this.menuTree2Odswiez.Name = "menuTree2Odswiez";
            this.menuTree2Odswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuTree2Odswiez.Size = new System.Drawing.Size(252, 22);
            this.menuTree2Odswiez.Text = "Odśwież";
            this.menuTree2Odswiez.Click += new System.EventHandler(this.menuTree2Odswiez_Click);
            // 
            // panTreeMenu
            // 
            this.panTreeMenu.Controls.Add(this.treeMenu);
            this.panTreeMenu.Controls.Add(this.toolStripTree);
            this.panTreeMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.panTreeMenu.Location = new System.Drawing.Point(0, 24);
            this.panTreeMenu.Name = "panTreeMenu";
            this.panTreeMenu.Size = new System.Drawing.Size(190, 473);
            this.panTreeMenu.TabIndex = 29;
            this.panTreeMenu.SizeChanged += new System.EventHandler(this.panTreeMenu_SizeChanged);
            // 
            // treeMenu
            // 
            this.treeMenu.AllowDrop = true;
            this.treeMenu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeMenu.HideSelection = false;
            this.treeMenu.Location = new System.Drawing.Point(0, 32);
            this.treeMenu.Name = "treeMenu";
            treeNode1.Name = "Node2";
            treeNode1.Text = "...";
            treeNode2.Name = "Node0";
            treeNode2.Text = "Rejestry";
            treeNode3.Name = "Node1";
            treeNode3.Text = "...";
            treeNode4.Name = "Node0";
            treeNode4.Text = "Użytkownicy";
            this.treeMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode4});
            this.treeMenu.Size = new System.Drawing.Size(190, 441);
            this.treeMenu.TabIndex = 27;
            this.treeMenu.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseDoubleClick);
            this.treeMenu.Resize += new System.EventHandler(this.treeMenu_Resize);
            this.treeMenu.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeMenu_AfterLabelEdit);
            this.treeMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeMenu_MouseUp);
            this.treeMenu.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragDrop);
            this.treeMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMenu_AfterSelect);
            this.treeMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeMenu_MouseDown);
            this.treeMenu.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragEnter);
            this.treeMenu.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeMenu_NodeMouseClick);
            this.treeMenu.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeMenu_BeforeLabelEdit);
            this.treeMenu.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeMenu_BeforeSelect);
            this.treeMenu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeMenu_KeyDown);
            this.treeMenu.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeMenu_ItemDrag);
            this.treeMenu.DragOver += new System.Windows.Forms.DragEventHandler(this.treeMenu_DragOver);
            // 
            // toolStripTree
            // 
            this.toolStripTree.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTryb});
            this.toolStripTree.Location = new System.Drawing.Point(0, 0);
            this.toolStripTree.Name = "toolStripTree";
            this.toolStripTree.Padding = new System.Windows.Forms.Padding(5, 4, 1, 5);
            this.toolStripTree.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripTree.Size = new System.Drawing.Size(190, 32);
            this.toolStripTree.TabIndex = 2;
            // 
            // toolTryb
            // 
            this.toolTryb.DropDownButtonWidth = 15;
            this.toolTryb.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolTrybAdmin,
            this.toolTrybUser});
            this.toolTryb.Image = global::Kancelista.Properties.Resources.user;
            this.toolTryb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolTryb.Name = "toolTryb";
            this.toolTryb.Size = new System.Drawing.Size(143, 20);
            this.toolTryb.Text = "Tryb użytkownika";
            this.toolTryb.ButtonClick += new System.EventHandler(this.toolTryb_ButtonClick);
            // 
            // toolTrybAdmin
            // 
            this.toolTrybAdmin.Image = global::Kancelista.Properties.Resources.admin;
            this.toolTrybAdmin.Name = "toolTrybAdmin";
            this.toolTrybAdmin.Size = new System.Drawing.Size(202, 22);
            this.toolTrybAdmin.Text = "Tryb administratora";
            this.toolTrybAdmin.Click += new System.EventHandler(this.toolTrybAdmin_Click);
            // 
            // toolTrybUser
            // 
            this.toolTrybUser.Image = global::Kancelista.Properties.Resources.user;
            this.toolTrybUser.Name = "toolTrybUser";
            this.toolTrybUser.Size = new System.Drawing.Size(202, 22);
            this.toolTrybUser.Text = "Tryb użytkownika";
            this.toolTrybUser.Click += new System.EventHandler(this.toolTrybUser_Click);
            // 
            // panMenuResize
            // 
            this.panMenuResize.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.panMenuResize.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.panMenuResize.Dock = System.Windows.Forms.DockStyle.Left;
            this.panMenuResize.Location = new System.Drawing.Point(190, 24);
            this.panMenuResize.Name = "panMenuResize";
            this.panMenuResize.Size = new System.Drawing.Size(2, 473);
            this.panMenuResize.TabIndex = 31;
            this.panMenuResize.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panMenuResize_MouseMove);
            this.panMenuResize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panMenuResize_MouseDown);
            this.panMenuResize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panMenuResize_MouseUp);
            // 
            // menuStatus
            // 
            this.menuStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuStatusyWlacz,
            this.menuStatusNowy,
            this.menuStatusEdycja,
            this.menuStatusUsun,
            this.menuStatusSep1,
            this.menuStatusWyzej,
            this.menuStatusNizej});
            this.menuStatus.Name = "menuStatus";
            this.menuStatus.Size = new System.Drawing.Size(244, 142);
            // 
            // menuStatusyWlacz
            // 
            this.menuStatusyWlacz.Image = global::Kancelista.Properties.Resources.status;
            this.menuStatusyWlacz.Name = "menuStatusyWlacz";
            this.menuStatusyWlacz.Size = new System.Drawing.Size(243, 22);
            this.menuStatusyWlacz.Text = "Pokaż statusy dokumentów";
            this.menuStatusyWlacz.Click += new System.EventHandler(menuStatusyPokaz_Click);
            // 
            // menuStatusNowy
            // 
            this.menuStatusNowy.Image = global::Kancelista.Properties.Resources.dodaj;
            this.menuStatusNowy.Name = "menuStatusNowy";
            this.menuStatusNowy.Size = new System.Drawing.Size(243, 22);
            this.menuStatusNowy.Text = "Zdefiniuj nowy status";
            this.menuStatusNowy.Click += new System.EventHandler(menuStatusNowy_Click);
            // 
            // menuStatusEdycja
            // 
            this.menuStatusEdycja.Image = global::Kancelista.Properties.Resources.edycja;
            this.menuStatusEdycja.Name = "menuStatusEdycja";
            this.menuStatusEdycja.Size = new System.Drawing.Size(243, 22);
            this.menuStatusEdycja.Text = "Zmień nazwę statusu";
            this.menuStatusEdycja.Click += new System.EventHandler(menuStatusEdycja_Click);
            // 
            // menuStatusUsun
            // 
            this.menuStatusUsun.Image = global::Kancelista.Properties.Resources.usun;
            this.menuStatusUsun.Name = "menuStatusUsun";
            this.menuStatusUsun.Size = new System.Drawing.Size(243, 22);
            this.menuStatusUsun.Text = "Usuń status";
            this.menuStatusUsun.Click += new System.EventHandler(menuStatusUsun_Click);
            // 
            // menuStatusSep1
            // 
            this.menuStatusSep1.Name = "menuStatusSep1";
            this.menuStatusSep1.Size = new System.Drawing.Size(240, 6);
            // 
            // menuStatusWyzej
            // 
            this.menuStatusWyzej.Image = global::Kancelista.Properties.Resources.przesun_gora;
            this.menuStatusWyzej.Name = "menuStatusWyzej";
            this.menuStatusWyzej.Size = new System.Drawing.Size(243, 22);
            this.menuStatusWyzej.Text = "Przesuń wyżej";
            this.menuStatusWyzej.Click += new System.EventHandler(menuStatusWyzej_Click);
            // 
            // menuStatusNizej
            // 
            this.menuStatusNizej.Image = global::Kancelista.Properties.Resources.przesun_dol;
            this.menuStatusNizej.Name = "menuStatusNizej";
            this.menuStatusNizej.Size = new System.Drawing.Size(243, 22);
            this.menuStatusNizej.Text = "Przesuń niżej";
            this.menuStatusNizej.Click += new System.EventHandler(menuStatusNizej_Click);
            // 
            // mdiMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 519);
            this.Controls.Add(this.panMenuResize);
            this.Controls.Add(this.panTreeMenu);
            this.Controls.Add(this.panZasobnik);
            this.Controls.Add(this.toolPion);
            this.Controls.Add(this.menuGorne);
            this.Controls.Add(this.statusMenu);
            this.Icon = ((System.Drawing.Icon)(res.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuGorne;
            this.Name = "mdiMenu";
            this.Text = "DMS Kancelista";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.mdiMenu_Load);
            this.Shown += new System.EventHandler(this.mdiMenu_Shown);
            this.MdiChildActivate += new System.EventHandler(this.mdiMenu_MdiChildActivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mdiMenu_FormClosing);
            this.menuGorne.ResumeLayout(false);
            this.menuGorne.PerformLayout();
            this.statusMenu.ResumeLayout(false);
            this.statusMenu.PerformLayout();
            this.panZasobnik.ResumeLayout(false);
            this.toolPion.ResumeLayout(false);
            this.toolPion.PerformLayout();
            this.menuTree.ResumeLayout(false);
            this.menuTree2.ResumeLayout(false);
            this.panTreeMenu.ResumeLayout(false);
            this.panTreeMenu.PerformLayout();
            this.toolStripTree.ResumeLayout(false);
            this.toolStripTree.PerformLayout();
            this.menuStatus.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
