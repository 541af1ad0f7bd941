/*
 * Edits one user: the db_users row and six access rows in db_users_dostep, told apart by tablica
 * and shown on the tab pages of tabDostep. DialogOdczyt reads the user row, then passes each
 * access row's dostep and uprawnienia strings to an Odczyt method that fills a checkable ListView
 * and its summary checkboxes. While the dialog is open, ItemChecked handlers, summary-box MouseUp
 * handlers and context menus keep each item's label in column 1 and the summary boxes consistent.
 * DialogZapisz validates the input, writes the user row and password, then rebuilds the six access
 * strings from the lists; butZapisz_Click closes with OK only after it succeeds.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Kancelista
{
	public class dlgWlasUser : System.Windows.Forms.Form
	{
        /// <summary>
        /// user_id of the edited row. Every query filters on it, and the user lists exclude it, so
        /// a user never appears as a target of their own access.
        /// </summary>
        private int akt_idoso;
        /// <summary>
        /// Set whenever either password box changes text and reset by DialogOdczyt after loading
        /// the stored password. Only while it is true does DialogZapisz compare the two boxes and
        /// write a new coded password.
        /// </summary>
        private bool akt_zmiana_hasla;

        private System.Windows.Forms.Label labNrrej;
        private System.Windows.Forms.Label labNazwa;
        private System.Windows.Forms.TextBox txtnazwa;
        private System.Windows.Forms.Button butZapisz;
        private System.Windows.Forms.Button butAnuluj; 
        private System.Windows.Forms.CheckBox cbadmin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txthaslo2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txthaslo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtlogin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtidoso;
        private System.Windows.Forms.TabControl tabDostep;
        private System.Windows.Forms.TabPage tabPageWprowadzanie;
        private System.Windows.Forms.CheckBox cbWprowWlasne;
        private System.Windows.Forms.CheckBox cbWprowWszystkie;
        private System.Windows.Forms.TabPage tabPageOd;
        /// <summary>
        /// Tag holds rej_id as a string. Column 1 holds the entry mode: "(brak)", "Wszystkie",
        /// "Tylko własne" or "Tylko obce". DialogZapisz reads these exact texts back to build the u
        /// and o tokens, so the strings written by the handlers and those compared on save must
        /// stay identical.
        /// </summary>
        private System.Windows.Forms.ListView lstWprowadzanie;
        private System.Windows.Forms.ColumnHeader colnazwa;
        private System.Windows.Forms.ColumnHeader coldostep;
        private System.Windows.Forms.ContextMenuStrip menuPoziom;
        private System.Windows.Forms.ToolStripMenuItem menuWprowWszystkie;
        private System.Windows.Forms.ToolStripMenuItem menuWprowWlasne;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBrak;
        private System.Windows.Forms.ContextMenuStrip menuUzyt;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemRownoprawny;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemNadrzedny;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUzytBrak;
        private System.Windows.Forms.TextBox txtsymbol;
        private System.Windows.Forms.Label labSymbol;
        private System.Windows.Forms.Label labKomorka;
        private System.Windows.Forms.ComboBox cmbkomorka;  
        private System.Windows.Forms.TabPage tabPageDo;
        private System.Windows.Forms.TabPage tabPageRejestry;
        private System.Windows.Forms.CheckBox cbwirtualny;
        private System.Windows.Forms.CheckBox cbbezmenu;
        private System.Windows.Forms.CheckBox cbblokada;
        private System.Windows.Forms.TabPage tabPageUzytkownicy;
        private System.Windows.Forms.Label labWprowadzanie;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cbUzytNadrzedny;
        /// <summary>
        /// Tag holds user_id. Column 1 is "Równoprawny", "Nadrzędny" or "(brak)", and only
        /// "Nadrzędny" is saved, as an n token. lstKontakty follows the same scheme.
        /// </summary>
        private System.Windows.Forms.ListView lstUzytkownicy;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox cbUzytWszyscy;
        /// <summary>
        /// Only the ticks are saved; the kan_rejestry access row always gets an empty uprawnienia.
        /// </summary>
        private System.Windows.Forms.ListView lstRejestry;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox cbRejWszystkie;
        /// <summary>
        /// Has no mode column: only which users are ticked is saved.
        /// </summary>
        private System.Windows.Forms.ListView lstOd;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.CheckBox cbOdWszyscy;
        /// <summary>
        /// Column 1 holds "Akceptacja", "Bez akceptacji" or "(brak)", and only "Bez akceptacji" is
        /// saved, as a b token.
        /// </summary>
        private System.Windows.Forms.ListView lstDo;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.CheckBox cbDoWszyscy;
        private System.Windows.Forms.ToolStripMenuItem menuWprowObce;
        private System.Windows.Forms.CheckBox cbWprowObce;
        private System.Windows.Forms.CheckBox cbDoBezAkcept;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ContextMenuStrip menuDo;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDoAkceptacja;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDoBezAkcept;
        private System.Windows.Forms.ToolStripMenuItem contextMenuDoBrak;
        private System.Windows.Forms.TabPage tabPageKontakty;
        private System.Windows.Forms.CheckBox cbKntNadrzedny;
        private System.Windows.Forms.ListView lstKontakty;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.CheckBox cbKntWszyscy;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ContextMenuStrip menuKontakt;
        private System.Windows.Forms.ToolStripMenuItem menuKontaktRownoprawny;
        private System.Windows.Forms.ToolStripMenuItem menuKontaktNadrzedny;
        private System.Windows.Forms.ToolStripMenuItem menuKontaktBrak;
        private System.Windows.Forms.Label labKantaktEdycja;
        private System.Windows.Forms.Label labKontaktEdycja2;
        /// <summary>
        /// Limited to 0..99 in InitializeComponent; the label beside it treats 99 as editing all
        /// entries. The value is loaded from and saved to kontakty_edycja.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numKontaktEdycja;
        private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// The summary checkboxes are wired to MouseUp rather than CheckedChanged. The many places
		/// that set their Checked in code therefore never start the bulk tick loops; the lists
		/// report every tick change through ItemChecked.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.labNrrej = new System.Windows.Forms.Label();
			this.labNazwa = new System.Windows.Forms.Label();
			this.txtnazwa = new System.Windows.Forms.TextBox();
			this.butZapisz = new System.Windows.Forms.Button();
			this.butAnuluj = new System.Windows.Forms.Button();
			this.cbadmin = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbblokada = new System.Windows.Forms.CheckBox();
			this.txthaslo2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txthaslo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtlogin = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtidoso = new System.Windows.Forms.TextBox();
			this.tabDostep = new System.Windows.Forms.TabControl();
			this.tabPageWprowadzanie = new System.Windows.Forms.TabPage();
			this.cbWprowObce = new System.Windows.Forms.CheckBox();
			this.labWprowadzanie = new System.Windows.Forms.Label();
			this.lstWprowadzanie = new System.Windows.Forms.ListView();
			this.colnazwa = new System.Windows.Forms.ColumnHeader();
			this.coldostep = new System.Windows.Forms.ColumnHeader();
			this.menuPoziom = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuWprowWszystkie = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWprowWlasne = new System.Windows.Forms.ToolStripMenuItem();
			this.menuWprowObce = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItemBrak = new System.Windows.Forms.ToolStripMenuItem();
			this.cbWprowWlasne = new System.Windows.Forms.CheckBox();
			this.cbWprowWszystkie = new System.Windows.Forms.CheckBox();
			this.tabPageOd = new System.Windows.Forms.TabPage();
			this.lstOd = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.menuUzyt = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.StripMenuItemRownoprawny = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuItemNadrzedny = new System.Windows.Forms.ToolStripMenuItem();
			this.StripMenuItemUzytBrak = new System.Windows.Forms.ToolStripMenuItem();
			this.cbOdWszyscy = new System.Windows.Forms.CheckBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPageDo = new System.Windows.Forms.TabPage();
			this.cbDoBezAkcept = new System.Windows.Forms.CheckBox();
			this.lstDo = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.menuDo = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextMenuDoAkceptacja = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDoBezAkcept = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuDoBrak = new System.Windows.Forms.ToolStripMenuItem();
			this.cbDoWszyscy = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPageRejestry = new System.Windows.Forms.TabPage();
			this.lstRejestry = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.cbRejWszystkie = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tabPageUzytkownicy = new System.Windows.Forms.TabPage();
			this.cbUzytNadrzedny = new System.Windows.Forms.CheckBox();
			this.lstUzytkownicy = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.cbUzytWszyscy = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tabPageKontakty = new System.Windows.Forms.TabPage();
			this.labKontaktEdycja2 = new System.Windows.Forms.Label();
			this.numKontaktEdycja = new System.Windows.Forms.NumericUpDown();
			this.labKantaktEdycja = new System.Windows.Forms.Label();
			this.cbKntNadrzedny = new System.Windows.Forms.CheckBox();
			this.lstKontakty = new System.Windows.Forms.ListView();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.menuKontakt = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuKontaktRownoprawny = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKontaktNadrzedny = new System.Windows.Forms.ToolStripMenuItem();
			this.menuKontaktBrak = new System.Windows.Forms.ToolStripMenuItem();
			this.cbKntWszyscy = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtsymbol = new System.Windows.Forms.TextBox();
			this.labSymbol = new System.Windows.Forms.Label();
			this.labKomorka = new System.Windows.Forms.Label();
			this.cmbkomorka = new System.Windows.Forms.ComboBox();
			this.cbwirtualny = new System.Windows.Forms.CheckBox();
			this.cbbezmenu = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.tabDostep.SuspendLayout();
			this.tabPageWprowadzanie.SuspendLayout();
			this.menuPoziom.SuspendLayout();
			this.tabPageOd.SuspendLayout();
			this.menuUzyt.SuspendLayout();
			this.tabPageDo.SuspendLayout();
			this.menuDo.SuspendLayout();
			this.tabPageRejestry.SuspendLayout();
			this.tabPageUzytkownicy.SuspendLayout();
			this.tabPageKontakty.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numKontaktEdycja)).BeginInit();
			this.menuKontakt.SuspendLayout();
			this.SuspendLayout();
			// 
			// labNrrej
			// 
			this.labNrrej.AutoSize = true;
			this.labNrrej.Location = new System.Drawing.Point(109, 99);
			this.labNrrej.Name = "labNrrej";
			this.labNrrej.Size = new System.Drawing.Size(0, 13);
			this.labNrrej.TabIndex = 0;
			// 
			// labNazwa
			// 
			this.labNazwa.AutoSize = true;
			this.labNazwa.Location = new System.Drawing.Point(19, 13);
			this.labNazwa.Name = "labNazwa";
			this.labNazwa.Size = new System.Drawing.Size(119, 13);
			this.labNazwa.TabIndex = 2;
			this.labNazwa.Text = "Nazwa (nazwisko i imię)";
			// 
			// txtnazwa
			// 
			this.txtnazwa.Location = new System.Drawing.Point(22, 29);
			this.txtnazwa.Name = "txtnazwa";
			this.txtnazwa.Size = new System.Drawing.Size(143, 20);
			this.txtnazwa.TabIndex = 3;
			// 
			// butZapisz
			// 
			this.butZapisz.Location = new System.Drawing.Point(297, 492);
			this.butZapisz.Name = "butZapisz";
			this.butZapisz.Size = new System.Drawing.Size(75, 23);
			this.butZapisz.TabIndex = 15;
			this.butZapisz.Text = "OK";
			this.butZapisz.UseVisualStyleBackColor = true;
			this.butZapisz.Click += new System.EventHandler(this.butZapisz_Click);
			// 
			// butAnuluj
			// 
			this.butAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butAnuluj.Location = new System.Drawing.Point(378, 492);
			this.butAnuluj.Name = "butAnuluj";
			this.butAnuluj.Size = new System.Drawing.Size(75, 23);
			this.butAnuluj.TabIndex = 16;
			this.butAnuluj.Text = "Anuluj";
			this.butAnuluj.UseVisualStyleBackColor = true;
			this.butAnuluj.Click += new System.EventHandler(this.butAnuluj_Click);
			// 
			// cbadmin
			// 
			this.cbadmin.AutoSize = true;
			this.cbadmin.Location = new System.Drawing.Point(18, 56);
			this.cbadmin.Name = "cbadmin";
			this.cbadmin.Size = new System.Drawing.Size(86, 17);
			this.cbadmin.TabIndex = 6;
			this.cbadmin.Text = "Administrator";
			this.cbadmin.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbblokada);
			this.groupBox1.Controls.Add(this.txthaslo2);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txthaslo);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtlogin);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cbadmin);
			this.groupBox1.Location = new System.Drawing.Point(22, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(431, 79);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Parametry logowania";
			// 
			// cbblokada
			// 
			this.cbblokada.AutoSize = true;
			this.cbblokada.Location = new System.Drawing.Point(158, 56);
			this.cbblokada.Name = "cbblokada";
			this.cbblokada.Size = new System.Drawing.Size(106, 17);
			this.cbblokada.TabIndex = 7;
			this.cbblokada.Text = "Blokuj logowanie";
			this.cbblokada.UseVisualStyleBackColor = true;
			// 
			// txthaslo2
			// 
			this.txthaslo2.Location = new System.Drawing.Point(281, 32);
			this.txthaslo2.Name = "txthaslo2";
			this.txthaslo2.PasswordChar = '*';
			this.txthaslo2.Size = new System.Drawing.Size(117, 20);
			this.txthaslo2.TabIndex = 5;
			this.txthaslo2.TextChanged += new System.EventHandler(this.txthaslo2_TextChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(278, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Powtórz hasło";
			// 
			// txthaslo
			// 
			this.txthaslo.Location = new System.Drawing.Point(158, 32);
			this.txthaslo.Name = "txthaslo";
			this.txthaslo.PasswordChar = '*';
			this.txthaslo.Size = new System.Drawing.Size(117, 20);
			this.txthaslo.TabIndex = 3;
			this.txthaslo.TextChanged += new System.EventHandler(this.txthaslo_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(155, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Hasło";
			// 
			// txtlogin
			// 
			this.txtlogin.Location = new System.Drawing.Point(18, 32);
			this.txtlogin.Name = "txtlogin";
			this.txtlogin.Size = new System.Drawing.Size(124, 20);
			this.txtlogin.TabIndex = 1;
			this.txtlogin.TextChanged += new System.EventHandler(this.txtlogin_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(15, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Login";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(392, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(18, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Nr";
			// 
			// txtidoso
			// 
			this.txtidoso.Enabled = false;
			this.txtidoso.Location = new System.Drawing.Point(395, 29);
			this.txtidoso.Name = "txtidoso";
			this.txtidoso.Size = new System.Drawing.Size(42, 20);
			this.txtidoso.TabIndex = 9;
			// 
			// tabDostep
			// 
			this.tabDostep.Controls.Add(this.tabPageWprowadzanie);
			this.tabDostep.Controls.Add(this.tabPageOd);
			this.tabDostep.Controls.Add(this.tabPageDo);
			this.tabDostep.Controls.Add(this.tabPageRejestry);
			this.tabDostep.Controls.Add(this.tabPageUzytkownicy);
			this.tabDostep.Controls.Add(this.tabPageKontakty);
			this.tabDostep.Location = new System.Drawing.Point(22, 189);
			this.tabDostep.Name = "tabDostep";
			this.tabDostep.SelectedIndex = 0;
			this.tabDostep.Size = new System.Drawing.Size(435, 287);
			this.tabDostep.TabIndex = 15;
			// 
			// tabPageWprowadzanie
			// 
			this.tabPageWprowadzanie.Controls.Add(this.cbWprowObce);
			this.tabPageWprowadzanie.Controls.Add(this.labWprowadzanie);
			this.tabPageWprowadzanie.Controls.Add(this.lstWprowadzanie);
			this.tabPageWprowadzanie.Controls.Add(this.cbWprowWlasne);
			this.tabPageWprowadzanie.Controls.Add(this.cbWprowWszystkie);
			this.tabPageWprowadzanie.Location = new System.Drawing.Point(4, 22);
			this.tabPageWprowadzanie.Name = "tabPageWprowadzanie";
			this.tabPageWprowadzanie.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageWprowadzanie.Size = new System.Drawing.Size(427, 261);
			this.tabPageWprowadzanie.TabIndex = 0;
			this.tabPageWprowadzanie.Text = "Wprowadzanie";
			this.tabPageWprowadzanie.UseVisualStyleBackColor = true;
			// 
			// cbWprowObce
			// 
			this.cbWprowObce.AutoSize = true;
			this.cbWprowObce.Location = new System.Drawing.Point(315, 42);
			this.cbWprowObce.Name = "cbWprowObce";
			this.cbWprowObce.Size = new System.Drawing.Size(79, 17);
			this.cbWprowObce.TabIndex = 7;
			this.cbWprowObce.Text = "Tylko obce";
			this.cbWprowObce.UseVisualStyleBackColor = true;
			this.cbWprowObce.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbWprowObce_MouseUp);
			// 
			// labWprowadzanie
			// 
			this.labWprowadzanie.AutoSize = true;
			this.labWprowadzanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.labWprowadzanie.Location = new System.Drawing.Point(11, 17);
			this.labWprowadzanie.Name = "labWprowadzanie";
			this.labWprowadzanie.Size = new System.Drawing.Size(268, 13);
			this.labWprowadzanie.TabIndex = 6;
			this.labWprowadzanie.Text = "Użytkownik może wprowadzać dokumenty do rejestrów";
			// 
			// lstWprowadzanie
			// 
			this.lstWprowadzanie.CheckBoxes = true;
			this.lstWprowadzanie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colnazwa,
            this.coldostep});
			this.lstWprowadzanie.ContextMenuStrip = this.menuPoziom;
			this.lstWprowadzanie.FullRowSelect = true;
			this.lstWprowadzanie.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstWprowadzanie.Location = new System.Drawing.Point(14, 65);
			this.lstWprowadzanie.MultiSelect = false;
			this.lstWprowadzanie.Name = "lstWprowadzanie";
			this.lstWprowadzanie.Size = new System.Drawing.Size(397, 178);
			this.lstWprowadzanie.TabIndex = 5;
			this.lstWprowadzanie.UseCompatibleStateImageBehavior = false;
			this.lstWprowadzanie.View = System.Windows.Forms.View.Details;
			this.lstWprowadzanie.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstWprowadzanie_ItemChecked);
			// 
			// colnazwa
			// 
			this.colnazwa.Text = "Nazwa rejestru (grupa)";
			this.colnazwa.Width = 250;
			// 
			// coldostep
			// 
			this.coldostep.Text = "Dokumenty";
			this.coldostep.Width = 100;
			// 
			// menuPoziom
			// 
			this.menuPoziom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWprowWszystkie,
            this.menuWprowWlasne,
            this.menuWprowObce,
            this.ToolStripMenuItemBrak});
			this.menuPoziom.Name = "contextMenuPoziom";
			this.menuPoziom.Size = new System.Drawing.Size(204, 92);
			// 
			// menuWprowWszystkie
			// 
			this.menuWprowWszystkie.Name = "menuWprowWszystkie";
			this.menuWprowWszystkie.Size = new System.Drawing.Size(203, 22);
			this.menuWprowWszystkie.Text = "Wszystkie dokumenty";
			this.menuWprowWszystkie.Click += new System.EventHandler(this.ToolStripMenuItemEdycja_Click);
			// 
			// menuWprowWlasne
			// 
			this.menuWprowWlasne.Name = "menuWprowWlasne";
			this.menuWprowWlasne.Size = new System.Drawing.Size(203, 22);
			this.menuWprowWlasne.Text = "Tylko własne dokumenty";
			this.menuWprowWlasne.Click += new System.EventHandler(this.menuWprowWlasne_Click);
			// 
			// menuWprowObce
			// 
			this.menuWprowObce.Name = "menuWprowObce";
			this.menuWprowObce.Size = new System.Drawing.Size(203, 22);
			this.menuWprowObce.Text = "Tylko obce dokumenty";
			this.menuWprowObce.Click += new System.EventHandler(this.menuWprowObce_Click);
			// 
			// ToolStripMenuItemBrak
			// 
			this.ToolStripMenuItemBrak.Name = "ToolStripMenuItemBrak";
			this.ToolStripMenuItemBrak.Size = new System.Drawing.Size(203, 22);
			this.ToolStripMenuItemBrak.Text = "(brak)";
			this.ToolStripMenuItemBrak.Click += new System.EventHandler(this.ToolStripMenuItemBrak_Click);
			// 
			// cbWprowWlasne
			// 
			this.cbWprowWlasne.AutoSize = true;
			this.cbWprowWlasne.Location = new System.Drawing.Point(159, 42);
			this.cbWprowWlasne.Name = "cbWprowWlasne";
			this.cbWprowWlasne.Size = new System.Drawing.Size(145, 17);
			this.cbWprowWlasne.TabIndex = 2;
			this.cbWprowWlasne.Text = "Tylko własne dokumenty";
			this.cbWprowWlasne.UseVisualStyleBackColor = true;
			this.cbWprowWlasne.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbWprowWlasne_MouseUp);
			// 
			// cbWprowWszystkie
			// 
			this.cbWprowWszystkie.AutoSize = true;
			this.cbWprowWszystkie.Location = new System.Drawing.Point(14, 42);
			this.cbWprowWszystkie.Name = "cbWprowWszystkie";
			this.cbWprowWszystkie.Size = new System.Drawing.Size(139, 17);
			this.cbWprowWszystkie.TabIndex = 1;
			this.cbWprowWszystkie.Text = "Do wszystkich rejestrów";
			this.cbWprowWszystkie.UseVisualStyleBackColor = true;
			this.cbWprowWszystkie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbDosRejestry_MouseUp);
			// 
			// tabPageOd
			// 
			this.tabPageOd.Controls.Add(this.lstOd);
			this.tabPageOd.Controls.Add(this.cbOdWszyscy);
			this.tabPageOd.Controls.Add(this.label6);
			this.tabPageOd.Location = new System.Drawing.Point(4, 22);
			this.tabPageOd.Name = "tabPageOd";
			this.tabPageOd.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageOd.Size = new System.Drawing.Size(427, 261);
			this.tabPageOd.TabIndex = 1;
			this.tabPageOd.Text = "Rejestracja";
			this.tabPageOd.UseVisualStyleBackColor = true;
			// 
			// lstOd
			// 
			this.lstOd.CheckBoxes = true;
			this.lstOd.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
			this.lstOd.FullRowSelect = true;
			this.lstOd.Location = new System.Drawing.Point(14, 65);
			this.lstOd.MultiSelect = false;
			this.lstOd.Name = "lstOd";
			this.lstOd.Size = new System.Drawing.Size(397, 178);
			this.lstOd.TabIndex = 11;
			this.lstOd.UseCompatibleStateImageBehavior = false;
			this.lstOd.View = System.Windows.Forms.View.Details;
			this.lstOd.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstOd_ItemChecked);
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Nazwa użytkownika (komórka)";
			this.columnHeader5.Width = 300;
			// 
			// menuUzyt
			// 
			this.menuUzyt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemRownoprawny,
            this.StripMenuItemNadrzedny,
            this.StripMenuItemUzytBrak});
			this.menuUzyt.Name = "contextMenuPoziom";
			this.menuUzyt.Size = new System.Drawing.Size(155, 70);
			// 
			// StripMenuItemRownoprawny
			// 
			this.StripMenuItemRownoprawny.Name = "StripMenuItemRownoprawny";
			this.StripMenuItemRownoprawny.Size = new System.Drawing.Size(154, 22);
			this.StripMenuItemRownoprawny.Text = "Równoprawny";
			this.StripMenuItemRownoprawny.Click += new System.EventHandler(this.StripMenuItemRownoprawny_Click);
			// 
			// StripMenuItemNadrzedny
			// 
			this.StripMenuItemNadrzedny.Name = "StripMenuItemNadrzedny";
			this.StripMenuItemNadrzedny.Size = new System.Drawing.Size(154, 22);
			this.StripMenuItemNadrzedny.Text = "Nadrzędny";
			this.StripMenuItemNadrzedny.Click += new System.EventHandler(this.StripMenuItemNadrzedny_Click);
			// 
			// StripMenuItemUzytBrak
			// 
			this.StripMenuItemUzytBrak.Name = "StripMenuItemUzytBrak";
			this.StripMenuItemUzytBrak.Size = new System.Drawing.Size(154, 22);
			this.StripMenuItemUzytBrak.Text = "(brak)";
			this.StripMenuItemUzytBrak.Click += new System.EventHandler(this.StripMenuItemUzytBrak_Click);
			// 
			// cbOdWszyscy
			// 
			this.cbOdWszyscy.AutoSize = true;
			this.cbOdWszyscy.Location = new System.Drawing.Point(14, 42);
			this.cbOdWszyscy.Name = "cbOdWszyscy";
			this.cbOdWszyscy.Size = new System.Drawing.Size(164, 17);
			this.cbOdWszyscy.TabIndex = 10;
			this.cbOdWszyscy.Text = "Od wszystkich użytkowników";
			this.cbOdWszyscy.UseVisualStyleBackColor = true;
			this.cbOdWszyscy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbOdWszyscy_MouseUp);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(11, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(380, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Użytkownik może rejestrować (przyjmować) nowe dokumenty od użytkowników";
			// 
			// tabPageDo
			// 
			this.tabPageDo.Controls.Add(this.cbDoBezAkcept);
			this.tabPageDo.Controls.Add(this.lstDo);
			this.tabPageDo.Controls.Add(this.cbDoWszyscy);
			this.tabPageDo.Controls.Add(this.label7);
			this.tabPageDo.Location = new System.Drawing.Point(4, 22);
			this.tabPageDo.Name = "tabPageDo";
			this.tabPageDo.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageDo.Size = new System.Drawing.Size(427, 261);
			this.tabPageDo.TabIndex = 2;
			this.tabPageDo.Text = "Przekazywanie";
			this.tabPageDo.UseVisualStyleBackColor = true;
			// 
			// cbDoBezAkcept
			// 
			this.cbDoBezAkcept.AutoSize = true;
			this.cbDoBezAkcept.Location = new System.Drawing.Point(277, 42);
			this.cbDoBezAkcept.Name = "cbDoBezAkcept";
			this.cbDoBezAkcept.Size = new System.Drawing.Size(96, 17);
			this.cbDoBezAkcept.TabIndex = 13;
			this.cbDoBezAkcept.Text = "Bez akceptacji";
			this.cbDoBezAkcept.UseVisualStyleBackColor = true;
			this.cbDoBezAkcept.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbDoBezAkcept_MouseUp);
			// 
			// lstDo
			// 
			this.lstDo.CheckBoxes = true;
			this.lstDo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader4});
			this.lstDo.ContextMenuStrip = this.menuDo;
			this.lstDo.FullRowSelect = true;
			this.lstDo.Location = new System.Drawing.Point(14, 65);
			this.lstDo.MultiSelect = false;
			this.lstDo.Name = "lstDo";
			this.lstDo.Size = new System.Drawing.Size(397, 178);
			this.lstDo.TabIndex = 11;
			this.lstDo.UseCompatibleStateImageBehavior = false;
			this.lstDo.View = System.Windows.Forms.View.Details;
			this.lstDo.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstDo_ItemChecked);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Nazwa użytkownika (komórka)";
			this.columnHeader7.Width = 235;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Sposób przyjmowania";
			this.columnHeader4.Width = 120;
			// 
			// menuDo
			// 
			this.menuDo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuDoAkceptacja,
            this.contextMenuDoBezAkcept,
            this.contextMenuDoBrak});
			this.menuDo.Name = "contextMenuDo";
			this.menuDo.Size = new System.Drawing.Size(154, 70);
			// 
			// contextMenuDoAkceptacja
			// 
			this.contextMenuDoAkceptacja.Name = "contextMenuDoAkceptacja";
			this.contextMenuDoAkceptacja.Size = new System.Drawing.Size(153, 22);
			this.contextMenuDoAkceptacja.Text = "Akceptacja";
			this.contextMenuDoAkceptacja.Click += new System.EventHandler(this.contextMenuDoAkceptacja_Click);
			// 
			// contextMenuDoBezAkcept
			// 
			this.contextMenuDoBezAkcept.Name = "contextMenuDoBezAkcept";
			this.contextMenuDoBezAkcept.Size = new System.Drawing.Size(153, 22);
			this.contextMenuDoBezAkcept.Text = "Bez akceptacji";
			this.contextMenuDoBezAkcept.Click += new System.EventHandler(this.contextMenuDoBezAkcept_Click);
			// 
			// contextMenuDoBrak
			// 
			this.contextMenuDoBrak.Name = "contextMenuDoBrak";
			this.contextMenuDoBrak.Size = new System.Drawing.Size(153, 22);
			this.contextMenuDoBrak.Text = "(brak)";
			this.contextMenuDoBrak.Click += new System.EventHandler(this.contextMenuDoBrak_Click);
			// 
			// cbDoWszyscy
			// 
			this.cbDoWszyscy.AutoSize = true;
			this.cbDoWszyscy.Location = new System.Drawing.Point(14, 42);
			this.cbDoWszyscy.Name = "cbDoWszyscy";
			this.cbDoWszyscy.Size = new System.Drawing.Size(150, 17);
			this.cbDoWszyscy.TabIndex = 10;
			this.cbDoWszyscy.Text = "Wszystkich użytkownikom";
			this.cbDoWszyscy.UseVisualStyleBackColor = true;
			this.cbDoWszyscy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbDoWszyscy_MouseUp);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(11, 17);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(280, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "Użytkownik może przekazywać dokumenty użytkownikom";
			// 
			// tabPageRejestry
			// 
			this.tabPageRejestry.Controls.Add(this.lstRejestry);
			this.tabPageRejestry.Controls.Add(this.cbRejWszystkie);
			this.tabPageRejestry.Controls.Add(this.label8);
			this.tabPageRejestry.Location = new System.Drawing.Point(4, 22);
			this.tabPageRejestry.Name = "tabPageRejestry";
			this.tabPageRejestry.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageRejestry.Size = new System.Drawing.Size(427, 261);
			this.tabPageRejestry.TabIndex = 3;
			this.tabPageRejestry.Text = "Rejestry";
			this.tabPageRejestry.UseVisualStyleBackColor = true;
			// 
			// lstRejestry
			// 
			this.lstRejestry.CheckBoxes = true;
			this.lstRejestry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
			this.lstRejestry.FullRowSelect = true;
			this.lstRejestry.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstRejestry.Location = new System.Drawing.Point(14, 65);
			this.lstRejestry.MultiSelect = false;
			this.lstRejestry.Name = "lstRejestry";
			this.lstRejestry.Size = new System.Drawing.Size(397, 178);
			this.lstRejestry.TabIndex = 12;
			this.lstRejestry.UseCompatibleStateImageBehavior = false;
			this.lstRejestry.View = System.Windows.Forms.View.Details;
			this.lstRejestry.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstRejestry_ItemChecked);
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Nazwa rejestru (grupa)";
			this.columnHeader3.Width = 300;
			// 
			// cbRejWszystkie
			// 
			this.cbRejWszystkie.AutoSize = true;
			this.cbRejWszystkie.Location = new System.Drawing.Point(14, 42);
			this.cbRejWszystkie.Name = "cbRejWszystkie";
			this.cbRejWszystkie.Size = new System.Drawing.Size(139, 17);
			this.cbRejWszystkie.TabIndex = 11;
			this.cbRejWszystkie.Text = "Do wszystkich rejestrów";
			this.cbRejWszystkie.UseVisualStyleBackColor = true;
			this.cbRejWszystkie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbRejWszystkie_MouseUp);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(11, 17);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(254, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Użytkownik ma dostęp do pełnych danych rejestrów";
			// 
			// tabPageUzytkownicy
			// 
			this.tabPageUzytkownicy.Controls.Add(this.cbUzytNadrzedny);
			this.tabPageUzytkownicy.Controls.Add(this.lstUzytkownicy);
			this.tabPageUzytkownicy.Controls.Add(this.cbUzytWszyscy);
			this.tabPageUzytkownicy.Controls.Add(this.label9);
			this.tabPageUzytkownicy.Location = new System.Drawing.Point(4, 22);
			this.tabPageUzytkownicy.Name = "tabPageUzytkownicy";
			this.tabPageUzytkownicy.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUzytkownicy.Size = new System.Drawing.Size(427, 261);
			this.tabPageUzytkownicy.TabIndex = 4;
			this.tabPageUzytkownicy.Text = "Użytkownicy";
			this.tabPageUzytkownicy.UseVisualStyleBackColor = true;
			// 
			// cbUzytNadrzedny
			// 
			this.cbUzytNadrzedny.AutoSize = true;
			this.cbUzytNadrzedny.Location = new System.Drawing.Point(277, 42);
			this.cbUzytNadrzedny.Name = "cbUzytNadrzedny";
			this.cbUzytNadrzedny.Size = new System.Drawing.Size(117, 17);
			this.cbUzytNadrzedny.TabIndex = 10;
			this.cbUzytNadrzedny.Text = "Nadrzędny (edycja)";
			this.cbUzytNadrzedny.UseVisualStyleBackColor = true;
			this.cbUzytNadrzedny.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbUzytNadrzedny_MouseUp);
			// 
			// lstUzytkownicy
			// 
			this.lstUzytkownicy.CheckBoxes = true;
			this.lstUzytkownicy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstUzytkownicy.ContextMenuStrip = this.menuUzyt;
			this.lstUzytkownicy.FullRowSelect = true;
			this.lstUzytkownicy.Location = new System.Drawing.Point(14, 65);
			this.lstUzytkownicy.MultiSelect = false;
			this.lstUzytkownicy.Name = "lstUzytkownicy";
			this.lstUzytkownicy.Size = new System.Drawing.Size(397, 178);
			this.lstUzytkownicy.TabIndex = 9;
			this.lstUzytkownicy.UseCompatibleStateImageBehavior = false;
			this.lstUzytkownicy.View = System.Windows.Forms.View.Details;
			this.lstUzytkownicy.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstUzytkownicy_ItemChecked);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Nazwa użytkownika (komórka)";
			this.columnHeader1.Width = 250;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Poziom dostępu";
			this.columnHeader2.Width = 100;
			// 
			// cbUzytWszyscy
			// 
			this.cbUzytWszyscy.AutoSize = true;
			this.cbUzytWszyscy.Location = new System.Drawing.Point(14, 42);
			this.cbUzytWszyscy.Name = "cbUzytWszyscy";
			this.cbUzytWszyscy.Size = new System.Drawing.Size(199, 17);
			this.cbUzytWszyscy.TabIndex = 8;
			this.cbUzytWszyscy.Text = "Dostęp do wszystkich użytkowników";
			this.cbUzytWszyscy.UseVisualStyleBackColor = true;
			this.cbUzytWszyscy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbUzytWszyscy_MouseUp);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 17);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(300, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Użytkownik ma dostęp do dokumentów  innych użytkowników";
			// 
			// tabPageKontakty
			// 
			this.tabPageKontakty.Controls.Add(this.labKontaktEdycja2);
			this.tabPageKontakty.Controls.Add(this.numKontaktEdycja);
			this.tabPageKontakty.Controls.Add(this.labKantaktEdycja);
			this.tabPageKontakty.Controls.Add(this.cbKntNadrzedny);
			this.tabPageKontakty.Controls.Add(this.lstKontakty);
			this.tabPageKontakty.Controls.Add(this.cbKntWszyscy);
			this.tabPageKontakty.Controls.Add(this.label5);
			this.tabPageKontakty.Location = new System.Drawing.Point(4, 22);
			this.tabPageKontakty.Name = "tabPageKontakty";
			this.tabPageKontakty.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageKontakty.Size = new System.Drawing.Size(427, 261);
			this.tabPageKontakty.TabIndex = 5;
			this.tabPageKontakty.Text = "Kontakty";
			this.tabPageKontakty.UseVisualStyleBackColor = true;
			// 
			// labKontaktEdycja2
			// 
			this.labKontaktEdycja2.AutoSize = true;
			this.labKontaktEdycja2.Location = new System.Drawing.Point(192, 235);
			this.labKontaktEdycja2.Name = "labKontaktEdycja2";
			this.labKontaktEdycja2.Size = new System.Drawing.Size(204, 13);
			this.labKontaktEdycja2.TabIndex = 17;
			this.labKontaktEdycja2.Text = "wpisów   (99 = edycja wszystkich wpisów)";
			// 
			// numKontaktEdycja
			// 
			this.numKontaktEdycja.Location = new System.Drawing.Point(151, 233);
			this.numKontaktEdycja.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			this.numKontaktEdycja.Name = "numKontaktEdycja";
			this.numKontaktEdycja.Size = new System.Drawing.Size(40, 20);
			this.numKontaktEdycja.TabIndex = 16;
			// 
			// labKantaktEdycja
			// 
			this.labKantaktEdycja.AutoSize = true;
			this.labKantaktEdycja.Location = new System.Drawing.Point(14, 235);
			this.labKantaktEdycja.Name = "labKantaktEdycja";
			this.labKantaktEdycja.Size = new System.Drawing.Size(136, 13);
			this.labKantaktEdycja.TabIndex = 15;
			this.labKantaktEdycja.Text = "Zezwól na edycję ostatnich";
			// 
			// cbKntNadrzedny
			// 
			this.cbKntNadrzedny.AutoSize = true;
			this.cbKntNadrzedny.Location = new System.Drawing.Point(277, 42);
			this.cbKntNadrzedny.Name = "cbKntNadrzedny";
			this.cbKntNadrzedny.Size = new System.Drawing.Size(117, 17);
			this.cbKntNadrzedny.TabIndex = 14;
			this.cbKntNadrzedny.Text = "Nadrzędny (edycja)";
			this.cbKntNadrzedny.UseVisualStyleBackColor = true;
			this.cbKntNadrzedny.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbKntNadrzedny_MouseUp);
			// 
			// lstKontakty
			// 
			this.lstKontakty.CheckBoxes = true;
			this.lstKontakty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader8});
			this.lstKontakty.ContextMenuStrip = this.menuKontakt;
			this.lstKontakty.FullRowSelect = true;
			this.lstKontakty.Location = new System.Drawing.Point(14, 65);
			this.lstKontakty.MultiSelect = false;
			this.lstKontakty.Name = "lstKontakty";
			this.lstKontakty.Size = new System.Drawing.Size(397, 160);
			this.lstKontakty.TabIndex = 13;
			this.lstKontakty.UseCompatibleStateImageBehavior = false;
			this.lstKontakty.View = System.Windows.Forms.View.Details;
			this.lstKontakty.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstKontakty_ItemChecked);
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Nazwa użytkownika (komórka)";
			this.columnHeader6.Width = 250;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Poziom dostępu";
			this.columnHeader8.Width = 100;
			// 
			// menuKontakt
			// 
			this.menuKontakt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuKontaktRownoprawny,
            this.menuKontaktNadrzedny,
            this.menuKontaktBrak});
			this.menuKontakt.Name = "contextMenuPoziom";
			this.menuKontakt.Size = new System.Drawing.Size(155, 70);
			// 
			// menuKontaktRownoprawny
			// 
			this.menuKontaktRownoprawny.Name = "menuKontaktRownoprawny";
			this.menuKontaktRownoprawny.Size = new System.Drawing.Size(154, 22);
			this.menuKontaktRownoprawny.Text = "Równoprawny";
			this.menuKontaktRownoprawny.Click += new System.EventHandler(this.menuKontaktRownoprawny_Click);
			// 
			// menuKontaktNadrzedny
			// 
			this.menuKontaktNadrzedny.Name = "menuKontaktNadrzedny";
			this.menuKontaktNadrzedny.Size = new System.Drawing.Size(154, 22);
			this.menuKontaktNadrzedny.Text = "Nadrzędny";
			this.menuKontaktNadrzedny.Click += new System.EventHandler(this.menuKontaktNadrzedny_Click);
			// 
			// menuKontaktBrak
			// 
			this.menuKontaktBrak.Name = "menuKontaktBrak";
			this.menuKontaktBrak.Size = new System.Drawing.Size(154, 22);
			this.menuKontaktBrak.Text = "(brak)";
			this.menuKontaktBrak.Click += new System.EventHandler(this.menuKontaktBrak_Click);
			// 
			// cbKntWszyscy
			// 
			this.cbKntWszyscy.AutoSize = true;
			this.cbKntWszyscy.Location = new System.Drawing.Point(14, 42);
			this.cbKntWszyscy.Name = "cbKntWszyscy";
			this.cbKntWszyscy.Size = new System.Drawing.Size(238, 17);
			this.cbKntWszyscy.TabIndex = 12;
			this.cbKntWszyscy.Text = "Dostęp do notatek wszystkich użytkowników";
			this.cbKntWszyscy.UseVisualStyleBackColor = true;
			this.cbKntWszyscy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cbKntWszyscy_MouseUp);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 17);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(331, 13);
			this.label5.TabIndex = 11;
			this.label5.Text = "Użytkownik ma dostęp do kontaktów (notatek) innych użytkowników";
			// 
			// txtsymbol
			// 
			this.txtsymbol.Location = new System.Drawing.Point(180, 29);
			this.txtsymbol.MaxLength = 3;
			this.txtsymbol.Name = "txtsymbol";
			this.txtsymbol.Size = new System.Drawing.Size(43, 20);
			this.txtsymbol.TabIndex = 5;
			// 
			// labSymbol
			// 
			this.labSymbol.AutoSize = true;
			this.labSymbol.Location = new System.Drawing.Point(177, 13);
			this.labSymbol.Name = "labSymbol";
			this.labSymbol.Size = new System.Drawing.Size(41, 13);
			this.labSymbol.TabIndex = 4;
			this.labSymbol.Text = "Symbol";
			// 
			// labKomorka
			// 
			this.labKomorka.AutoSize = true;
			this.labKomorka.Location = new System.Drawing.Point(230, 13);
			this.labKomorka.Name = "labKomorka";
			this.labKomorka.Size = new System.Drawing.Size(106, 13);
			this.labKomorka.TabIndex = 6;
			this.labKomorka.Text = "Grupa użytkowników";
			// 
			// cmbkomorka
			// 
			this.cmbkomorka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbkomorka.FormattingEnabled = true;
			this.cmbkomorka.Location = new System.Drawing.Point(233, 29);
			this.cmbkomorka.Name = "cmbkomorka";
			this.cmbkomorka.Size = new System.Drawing.Size(151, 21);
			this.cmbkomorka.TabIndex = 7;
			// 
			// cbwirtualny
			// 
			this.cbwirtualny.AutoSize = true;
			this.cbwirtualny.Location = new System.Drawing.Point(22, 146);
			this.cbwirtualny.Name = "cbwirtualny";
			this.cbwirtualny.Size = new System.Drawing.Size(255, 17);
			this.cbwirtualny.TabIndex = 11;
			this.cbwirtualny.Text = "Użytkownik wirtulany (bez możliwości logowania)";
			this.cbwirtualny.UseVisualStyleBackColor = true;
			// 
			// cbbezmenu
			// 
			this.cbbezmenu.AutoSize = true;
			this.cbbezmenu.Location = new System.Drawing.Point(303, 146);
			this.cbbezmenu.Name = "cbbezmenu";
			this.cbbezmenu.Size = new System.Drawing.Size(122, 17);
			this.cbbezmenu.TabIndex = 12;
			this.cbbezmenu.Text = "Nie pokazuj w menu";
			this.cbbezmenu.UseVisualStyleBackColor = true;
			// 
			// dlgWlasUser
			// 
			this.AcceptButton = this.butZapisz;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butAnuluj;
			this.ClientSize = new System.Drawing.Size(474, 527);
			this.Controls.Add(this.txtsymbol);
			this.Controls.Add(this.cmbkomorka);
			this.Controls.Add(this.labSymbol);
			this.Controls.Add(this.cbwirtualny);
			this.Controls.Add(this.labKomorka);
			this.Controls.Add(this.txtnazwa);
			this.Controls.Add(this.labNazwa);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbbezmenu);
			this.Controls.Add(this.labNrrej);
			this.Controls.Add(this.txtidoso);
			this.Controls.Add(this.tabDostep);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.butAnuluj);
			this.Controls.Add(this.butZapisz);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Location = new System.Drawing.Point(200, 80);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgWlasUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Właściwości użytkownika";
			this.Load += new System.EventHandler(this.dlgUserWlas_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabDostep.ResumeLayout(false);
			this.tabPageWprowadzanie.ResumeLayout(false);
			this.tabPageWprowadzanie.PerformLayout();
			this.menuPoziom.ResumeLayout(false);
			this.tabPageOd.ResumeLayout(false);
			this.tabPageOd.PerformLayout();
			this.menuUzyt.ResumeLayout(false);
			this.tabPageDo.ResumeLayout(false);
			this.tabPageDo.PerformLayout();
			this.menuDo.ResumeLayout(false);
			this.tabPageRejestry.ResumeLayout(false);
			this.tabPageRejestry.PerformLayout();
			this.tabPageUzytkownicy.ResumeLayout(false);
			this.tabPageUzytkownicy.PerformLayout();
			this.tabPageKontakty.ResumeLayout(false);
			this.tabPageKontakty.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numKontaktEdycja)).EndInit();
			this.menuKontakt.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public dlgWlasUser(int par_idoso)
		{
			// Only the id is stored here; all reading happens in the Load handler, after the
			// controls exist.
			InitializeComponent();
			akt_idoso = par_idoso;
		}

        private void dlgUserWlas_Load(object sender, System.EventArgs e)
        {
            txtidoso.Text = akt_idoso.ToString();
			// The group combo is filled before DialogOdczyt so ComboBoxSetValue can select the
			// stored grupa_id.
			FunBaza.ComboBoxPopulate(cmbkomorka,"SELECT grupa_id, nazwa FROM db_users_grupy ORDER BY nazwa","(brak)","0");
            DialogOdczyt(akt_idoso);
        }

        private void DialogOdczyt(int par_idoso)
        {
            // When the reader is null or the user row is missing, the fields stay blank and none
            // of the six lists is filled.
            string sqlstr = "SELECT * FROM db_users WHERE user_id = " + par_idoso.ToString();
			OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            if (dr!=null && dr.HasRows)
            {
                dr.Read();
                txtnazwa.Text = dr["nazwa"].ToString();
                txtsymbol.Text = dr["symbol"].ToString();
                FunBaza.ComboBoxSetValue(cmbkomorka,dr["grupa_id"].ToString());
                cbadmin.Checked = (bool) dr["admin"];
                cbblokada.Checked = (bool)dr["blokada"];
                cbwirtualny.Checked = (bool) dr["wirtualny"];
                cbbezmenu.Checked = (bool)dr["bezmenu"];
                // The login is assigned before the password because txtlogin_TextChanged empties
                // both password boxes; a password set earlier would be wiped.
                txtlogin.Text = dr["login"].ToString();
                numKontaktEdycja.Value = (int) dr["kontakty_edycja"];
                // The stored password is decoded with the login just loaded, because the coding
                // depends on the login.
                txthaslo.Text = FunHas.HasloDekoduj(dr["haslo"].ToString(), txtlogin.Text);
                dr.Close();
                // Undoes the flag that loading txthaslo just set through TextChanged. An unchanged
                // password is then neither compared with the empty repeat box nor rewritten.
                akt_zmiana_hasla = false;

                // SelectedIndex of tabDostep is changed before each list is filled and set back to
                // the first page once all six lists are loaded.
                tabDostep.SelectedIndex = 3; 
                // dostep holds either "wszystkie" or the comma-separated ids that are ticked.
                // uprawnienia holds either one keyword that applies to all ticked items or
                // comma-separated id tokens with a one-letter suffix.
                string dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() +" and tablica = 'kan_rejestry' ",""); 
                string uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry' ","");
                OdczytRejestry(akt_idoso,dosrej,uprrej);
                
                tabDostep.SelectedIndex = 0;
                dosrej = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry_wpr' ", "");
                uprrej = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry_wpr' ", "");
                OdczytWprowadzanie(akt_idoso, dosrej, uprrej);

                tabDostep.SelectedIndex = 4;
                string dostso = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ", "");
                string uproso = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ", "");
                OdczytUzytkownicy(akt_idoso, dostso, uproso);
                
                tabDostep.SelectedIndex = 5;
                string dostkn = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_kontakty' ", "");
                string uprkn = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_kontakty' ", "");
                OdczytKontakty(akt_idoso, dostkn, uprkn);

                tabDostep.SelectedIndex = 2;
                dostso = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ", "");
                uproso = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ", "");
                OdczytOd(akt_idoso, dostso, uproso);

                tabDostep.SelectedIndex = 3;
                dostso = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ", "");
                uproso = FunBaza.ExecuteSelectStr("SELECT uprawnienia FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ", "");
                OdczytDo(akt_idoso, dostso, uproso);

                tabDostep.SelectedIndex = 0;
            }
            else if (dr != null) dr.Close();
        }

        private void OdczytWprowadzanie(int par_idoso, string par_dosrej, string par_uprrej)
        {
            // Wrapping in commas lets each id be found only as a whole token. Dostep "3,12"
            // becomes ",3,12,", where ",1," is not found and ",12," is. Modes use suffixed tokens
            // such as ",12u," for own-only and ",12o," for foreign-only.
            par_dosrej = "," + par_dosrej + ",";
            par_uprrej = "," + par_uprrej + ",";
            // The join lists grouped registers as "group / register", ordered by group and then by
            // name.
            string sqlstr = "SELECT r.rej_id, g.nazwa + ' / ' + r.nazwa FROM kan_rejestry as r, kan_rejestry_grupy as g WHERE r.grupa_id = g.grupa_id ORDER BY g.nazwa, r.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            if (dr != null)
            {
                while (dr.Read())
                {
                    ListViewItem it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    it.SubItems.Add("(brak)");
                    // An item is ticked when access covers all registers or its id is in the list.
                    if ((par_dosrej == ",wszystkie,")||(par_dosrej.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstWprowadzanie.Items.Add(it);
                    if (it.Checked)
                    {
                        // The mode label is written on the item already in the list, because
                        // ItemChecked labels a checked item "Wszystkie" and would replace a label
                        // set before Add. A keyword marks every ticked item; a token such as "12u"
                        // marks only register 12.
                        if ((par_uprrej == ",własne,") | (par_uprrej.IndexOf("," + it.Tag.ToString()+"u,") >= 0)) lstWprowadzanie.Items[lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko własne";
                        else if ((par_uprrej == ",obce,") | (par_uprrej.IndexOf("," + it.Tag.ToString() + "o,") >= 0)) lstWprowadzanie.Items[lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko obce";
                    }
                }
                dr.Close();
            }

            // Registers with grupa_id 0, the "(brak)" group, come from a second query and follow
            // the grouped ones under their plain name.
            sqlstr = "SELECT rej_id, nazwa FROM kan_rejestry WHERE grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    ListViewItem it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dosrej == ",wszystkie,") || (par_dosrej.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstWprowadzanie.Items.Add(it);
                    if (it.Checked)
                    {
                        if ((par_uprrej == ",własne,") | (par_uprrej.IndexOf("," + it.Tag.ToString() + "u,") >= 0)) lstWprowadzanie.Items[lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko własne";
                        else if ((par_uprrej == ",obce,") | (par_uprrej.IndexOf("," + it.Tag.ToString() + "o,") >= 0)) lstWprowadzanie.Items[lstWprowadzanie.Items.Count - 1].SubItems[1].Text = "Tylko obce";

                    }
                }
                dr1.Close();
            }

            // The summary boxes are set only after both loops. ItemChecked clears them whenever
            // fewer than all items are ticked, which is true while items are still being added.
            if (par_dosrej == ",wszystkie,") cbWprowWszystkie.Checked = true;
            if (par_uprrej == ",własne,") cbWprowWlasne.Checked = true;
            if (par_uprrej == ",obce,") cbWprowObce.Checked = true;
        }

        /// <summary>
        /// Fills lstRejestry with the same comma-token lookup as OdczytWprowadzanie, but with ticks
        /// only and no mode label.
        /// </summary>
        private void OdczytRejestry(int par_idoso, string par_dosrej, string par_uprrej)
        {
            par_dosrej = "," + par_dosrej + ",";
            string sqlstr = "SELECT r.rej_id, g.nazwa + ' / ' + r.nazwa FROM kan_rejestry as r, kan_rejestry_grupy as g WHERE r.grupa_id = g.grupa_id ORDER BY g.nazwa, r.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            ListViewItem it;
            if (dr != null)
            {
                while (dr.Read())
                {
                    it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    if ((par_dosrej == ",wszystkie,") || (par_dosrej.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstRejestry.Items.Add(it);
                }
                dr.Close();
            }

            sqlstr = "SELECT rej_id, nazwa FROM kan_rejestry WHERE grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dosrej == ",wszystkie,") || (par_dosrej.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstRejestry.Items.Add(it);
                }
                dr1.Close();
            }

            // Set after the loops so ItemChecked, which clears it while the list is still partly
            // ticked, cannot undo it.
            if (par_dosrej == ",wszystkie,") cbRejWszystkie.Checked = true;
        }

        private void OdczytUzytkownicy(int par_idoso, string par_dososo, string par_uproso)
        {
            // Ticks another user when dostep is "wszystkie" or contains their user_id. Labels them
            // "Nadrzędny" when uprawnienia is the keyword "nadrzędny" or holds their token, e.g.
            // ",7n,".
            par_dososo = "," + par_dososo + ",";
            par_uproso = "," + par_uproso + ",";
            // user_id != the edited id keeps the user out of their own list.
            string sqlstr = "SELECT o.user_id, g.nazwa + ' / ' + o.nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            ListViewItem it;
            if (dr != null)
            {
                while (dr.Read())
                {
                    it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstUzytkownicy.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "n,") >= 0)) lstUzytkownicy.Items[lstUzytkownicy.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                }
                dr.Close();
            }

            // Users in group 0 are appended by a second query, just as group-0 registers are.
            sqlstr = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstUzytkownicy.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "n,") >= 0)) lstUzytkownicy.Items[lstUzytkownicy.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                }
                dr1.Close();
            }

            if (par_dososo == ",wszystkie,") cbUzytWszyscy.Checked = true;
            if (par_uproso == ",nadrzędny,") cbUzytNadrzedny.Checked = true;
        }
        
        private void OdczytKontakty(int par_idoso, string par_dososo, string par_uproso)
        {
            // Same reading as OdczytUzytkownicy, applied to the kan_kontakty row and lstKontakty.
            par_dososo = "," + par_dososo + ",";
            par_uproso = "," + par_uproso + ",";
            string sqlstr = "SELECT o.user_id, g.nazwa + ' / ' + o.nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            ListViewItem it;
            if (dr != null)
            {
                while (dr.Read())
                {
                    it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstKontakty.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "n,") >= 0)) lstKontakty.Items[lstKontakty.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                }
                dr.Close();
            }

            sqlstr = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstKontakty.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",nadrzędny,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "n,") >= 0)) lstKontakty.Items[lstKontakty.Items.Count - 1].SubItems[1].Text = "Nadrzędny";
                }
                dr1.Close();
            }

            if (par_dososo == ",wszystkie,") cbKntWszyscy.Checked = true;
            if (par_uproso == ",nadrzędny,") cbKntNadrzedny.Checked = true;
        }

        private void OdczytOd(int par_idoso, string par_dososo, string par_uproso)
        {
            // Ticks only, from dostep "wszystkie" or the user's id; no mode is read.
            par_dososo = "," + par_dososo + ",";
            string sqlstr = "SELECT o.user_id, g.nazwa + ' / ' + o.nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            ListViewItem it;
            if (dr != null)
            {
                while (dr.Read())
                {
                    it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstOd.Items.Add(it);
                }
                dr.Close();
            }

            sqlstr = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstOd.Items.Add(it);
                }
                dr1.Close();
            }

            if (par_dososo == ",wszystkie,") cbOdWszyscy.Checked = true;
        }

        private void OdczytDo(int par_idoso, string par_dososo, string par_uproso)
        {
            // Like OdczytUzytkownicy, but the mode is "Bez akceptacji", taken from the keyword
            // "bezakcept" or a token such as ",7b,".
            par_dososo = "," + par_dososo + ",";
            par_uproso = "," + par_uproso + ",";
            string sqlstr = "SELECT o.user_id, g.nazwa + ' / ' + o.nazwa FROM db_users o, db_users_grupy as g WHERE o.user_id != " + par_idoso.ToString() + " and o.grupa_id = g.grupa_id ORDER BY g.nazwa, o.nazwa";
            OleDbDataReader dr;
			dr = FunBaza.ExecuteReader(sqlstr);
            ListViewItem it;
            if (dr != null)
            {
                while (dr.Read())
                {
                    it = new ListViewItem(dr[1].ToString());
                    it.Tag = dr[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstDo.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",bezakcept,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "b,") >= 0)) lstDo.Items[lstDo.Items.Count - 1].SubItems[1].Text = "Bez akceptacji";
                }
                dr.Close();
            }

            sqlstr = "SELECT user_id, nazwa FROM db_users WHERE user_id !=" + par_idoso.ToString() + " and grupa_id = 0 ORDER BY nazwa";
            OleDbDataReader dr1;
            dr1 = FunBaza.ExecuteReader(sqlstr);
            if (dr1 != null)
            {
                while (dr1.Read())
                {
                    it = new ListViewItem(dr1[1].ToString());
                    it.Tag = dr1[0].ToString();
                    it.SubItems.Add("(brak)");
                    if ((par_dososo == ",wszystkie,") || (par_dososo.IndexOf("," + it.Tag.ToString() + ",") >= 0)) it.Checked = true;
                    lstDo.Items.Add(it);
                    if (it.Checked)
                        if ((par_uproso == ",bezakcept,") | (par_uproso.IndexOf("," + it.Tag.ToString() + "b,") >= 0)) lstDo.Items[lstDo.Items.Count - 1].SubItems[1].Text = "Bez akceptacji";
                }
                dr1.Close();
            }

            if (par_dososo == ",wszystkie,") cbDoWszyscy.Checked = true;
            if (par_uproso == ",bezakcept,") cbDoBezAkcept.Checked = true;
        }

        private void cbDosRejestry_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Checked already holds the state this click has set. Each item change raises
            // lstWprowadzanie_ItemChecked, which relabels the item "Wszystkie" or "(brak)" and may
            // clear the own-only and foreign-only boxes.
            bool zaznacz = cbWprowWszystkie.Checked;
                for (int i = 0; i < lstWprowadzanie.Items.Count; i++)
                  lstWprowadzanie.Items[i].Checked = zaznacz;
            // ItemChecked unticks the box while the items are being ticked one by one
            cbWprowWszystkie.Checked = zaznacz;
        }

        private void lstWprowadzanie_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Ticking gives full entry ("Wszystkie") and unticking gives "(brak)". Once any item
            // is unticked, neither "all registers" nor an all-items mode can hold, so those boxes
            // are cleared. With nothing ticked, the own-only box is also cleared and disabled.
            if ( e.Item.Checked) e.Item.SubItems[1].Text = "Wszystkie";
            else e.Item.SubItems[1].Text = "(brak)";
            if (lstWprowadzanie.Items.Count != lstWprowadzanie.CheckedItems.Count)
            {
                cbWprowWszystkie.Checked = false;
                cbWprowWlasne.Checked = false;
                cbWprowObce.Checked = false;
            }
            if (lstWprowadzanie.CheckedItems.Count == 0)
               { cbWprowWlasne.Checked = false;
                 cbWprowWlasne.Enabled = false;
               }
               else cbWprowWlasne.Enabled = true;
        }

        private void cbWprowWlasne_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Applies the box to every ticked register: ticked gives "Tylko własne", unticked
            // resets to "Wszystkie".
            foreach (ListViewItem it in lstWprowadzanie.CheckedItems)
            {
                if (cbWprowWlasne.Checked) it.SubItems[1].Text = "Tylko własne";
                else it.SubItems[1].Text = "Wszystkie";
            }
            // Own-only and foreign-only exclude each other, so ticking one clears the other.
            if (cbWprowWlasne.Checked) cbWprowObce.Checked = false;
        }

        private void cbWprowObce_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Mirror of cbWprowWlasne_MouseUp for foreign-only.
            foreach (ListViewItem it in lstWprowadzanie.CheckedItems)
            {
                if (cbWprowObce.Checked) it.SubItems[1].Text = "Tylko obce";
                else it.SubItems[1].Text = "Wszystkie";
            }
            if (cbWprowObce.Checked) cbWprowWlasne.Checked = false;
        }

        private void ToolStripMenuItemEdycja_Click(object sender, System.EventArgs e)
        {
            // Context menus act on the first selected item; MultiSelect is off, so it is the only
            // one. Nothing is selected when the menu opens over empty space.
            if (lstWprowadzanie.SelectedItems.Count == 0) return;
            lstWprowadzanie.SelectedItems[0].Checked = true;
            // Set explicitly because assigning Checked a value it already has raises no
            // ItemChecked, so an already ticked, restricted item would keep its old label. Both
            // mode boxes are cleared because this item is no longer restricted.
            lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Wszystkie";
            cbWprowWlasne.Checked = false;
            cbWprowObce.Checked = false;
        }

        private void ToolStripMenuItemBrak_Click(object sender, System.EventArgs e)
        {
            if (lstWprowadzanie.SelectedItems.Count == 0) return;
            // ItemChecked relabels the item "(brak)"; no all-items mode can remain.
            lstWprowadzanie.SelectedItems[0].Checked = false;
            cbWprowWlasne.Checked = false;
            cbWprowObce.Checked = false;
        }

        private void menuWprowWlasne_Click(object sender, System.EventArgs e)
        {
            if (lstWprowadzanie.SelectedItems.Count == 0) return;
            if (!lstWprowadzanie.SelectedItems[0].Checked) lstWprowadzanie.SelectedItems[0].Checked = true;
            lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Tylko własne";
            cbWprowObce.Checked = false;
            // The summary box stays ticked only if every item in the list reads "Tylko własne".
            // Unticked items read "(brak)", so with five registers, four own-only and one
            // unticked, the box ends up clear.
            cbWprowWlasne.Checked = true;
            foreach (ListViewItem it in lstWprowadzanie.Items)
            {
                if (it.SubItems[1].Text != "Tylko własne") cbWprowWlasne.Checked = false;
            }
        }

        private void menuWprowObce_Click(object sender, System.EventArgs e)
        {
            // Same as menuWprowWlasne_Click, for "Tylko obce".
            if (lstWprowadzanie.SelectedItems.Count == 0) return;
            if (!lstWprowadzanie.SelectedItems[0].Checked) lstWprowadzanie.SelectedItems[0].Checked = true;
            lstWprowadzanie.SelectedItems[0].SubItems[1].Text = "Tylko obce";
            cbWprowWlasne.Checked = false;
            cbWprowObce.Checked = true;
            foreach (ListViewItem it in lstWprowadzanie.Items)
            {
                if (it.SubItems[1].Text != "Tylko obce") cbWprowObce.Checked = false;
            }
        }

        private void cbUzytWszyscy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Bulk tick for lstUzytkownicy. lstUzytkownicy_ItemChecked clears cbUzytWszyscy while
            // the items are mixed, so the box is set again after the loop.
            bool zaznacz = cbUzytWszyscy.Checked;
            for (int i = 0; i < lstUzytkownicy.Items.Count; i++)
                lstUzytkownicy.Items[i].Checked = zaznacz;
            cbUzytWszyscy.Checked = zaznacz;
        }

        private void lstUzytkownicy_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // A newly ticked user defaults to "Równoprawny". The clearing and disabling rules are
            // the same as for entry, with "Nadrzędny" as the all-items mode.
            if (e.Item.Checked) e.Item.SubItems[1].Text = "Równoprawny";
            else e.Item.SubItems[1].Text = "(brak)";
            if (lstUzytkownicy.Items.Count != lstUzytkownicy.CheckedItems.Count)
            {
                cbUzytWszyscy.Checked = false;
                cbUzytNadrzedny.Checked = false;
            }
            if (lstUzytkownicy.CheckedItems.Count == 0)
            {
                cbUzytNadrzedny.Checked = false;
                cbUzytNadrzedny.Enabled = false;
            }
            else cbUzytNadrzedny.Enabled = true;
        }

        private void cbUzytNadrzedny_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Sets every ticked user to "Nadrzędny", or back to "Równoprawny".
            foreach (ListViewItem it in lstUzytkownicy.CheckedItems)
            {
                if (cbUzytNadrzedny.Checked) it.SubItems[1].Text = "Nadrzędny";
                else it.SubItems[1].Text = "Równoprawny";
            }
        }

        private void StripMenuItemRownoprawny_Click(object sender, System.EventArgs e)
        {
            if (lstUzytkownicy.SelectedItems.Count == 0) return;
            lstUzytkownicy.SelectedItems[0].Checked = true;
            // The label is written explicitly for a user who was already ticked, and the
            // all-superior box is cleared.
            lstUzytkownicy.SelectedItems[0].SubItems[1].Text = "Równoprawny";
            cbUzytNadrzedny.Checked = false;
        }
 
        private void StripMenuItemNadrzedny_Click(object sender, System.EventArgs e)
        {
            if (lstUzytkownicy.SelectedItems.Count == 0) return;
            if (!lstUzytkownicy.SelectedItems[0].Checked) lstUzytkownicy.SelectedItems[0].Checked = true;
            lstUzytkownicy.SelectedItems[0].SubItems[1].Text = "Nadrzędny";
            // Ticked only if every listed user now reads "Nadrzędny".
            cbUzytNadrzedny.Checked = true;
            foreach (ListViewItem it in lstUzytkownicy.Items)
            {
                if (it.SubItems[1].Text != "Nadrzędny") cbUzytNadrzedny.Checked = false; 
            }

        }

        private void StripMenuItemUzytBrak_Click(object sender, System.EventArgs e)
        {
            if (lstUzytkownicy.SelectedItems.Count == 0) return;
            // ItemChecked relabels the user "(brak)".
            lstUzytkownicy.SelectedItems[0].Checked = false;
            cbUzytNadrzedny.Checked = false;
        }

        private void cbKntWszyscy_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Contacts counterpart of cbUzytWszyscy_MouseUp, with the same restore after the loop.
            bool zaznacz = cbKntWszyscy.Checked;
            for (int i = 0; i < lstKontakty.Items.Count; i++)
                lstKontakty.Items[i].Checked = zaznacz;
            cbKntWszyscy.Checked = zaznacz;
        }

        private void lstKontakty_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Contacts counterpart of lstUzytkownicy_ItemChecked.
            if (e.Item.Checked) e.Item.SubItems[1].Text = "Równoprawny";
            else e.Item.SubItems[1].Text = "(brak)";
            if (lstKontakty.Items.Count != lstKontakty.CheckedItems.Count)
            {
                cbKntWszyscy.Checked = false;
                cbKntNadrzedny.Checked = false;
            }
            if (lstKontakty.CheckedItems.Count == 0)
            {
                cbKntNadrzedny.Checked = false;
                cbKntNadrzedny.Enabled = false;
            }
            else cbKntNadrzedny.Enabled = true;
        }

        private void cbKntNadrzedny_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Sets every ticked contact owner to "Nadrzędny", or back to "Równoprawny".
            foreach (ListViewItem it in lstKontakty.CheckedItems)
            {
                if (cbKntNadrzedny.Checked) it.SubItems[1].Text = "Nadrzędny";
                else it.SubItems[1].Text = "Równoprawny";
            }
        }

        private void menuKontaktRownoprawny_Click(object sender, System.EventArgs e)
        {
            if (lstKontakty.SelectedItems.Count == 0) return;
            lstKontakty.SelectedItems[0].Checked = true;
            // The label is written explicitly for an item that was already ticked.
            lstKontakty.SelectedItems[0].SubItems[1].Text = "Równoprawny";
            cbKntNadrzedny.Checked = false;
        }

        private void menuKontaktNadrzedny_Click(object sender, System.EventArgs e)
        {
            if (lstKontakty.SelectedItems.Count == 0) return;
            if (!lstKontakty.SelectedItems[0].Checked) lstKontakty.SelectedItems[0].Checked = true;
            lstKontakty.SelectedItems[0].SubItems[1].Text = "Nadrzędny";
            // Ticked only if every listed user now reads "Nadrzędny".
            cbKntNadrzedny.Checked = true;
            foreach (ListViewItem it in lstKontakty.Items)
            {
                if (it.SubItems[1].Text != "Nadrzędny") cbKntNadrzedny.Checked = false;
            }

        }
        private void menuKontaktBrak_Click(object sender, System.EventArgs e)
        {
            if (lstKontakty.SelectedItems.Count == 0) return;
            // ItemChecked relabels the user "(brak)".
            lstKontakty.SelectedItems[0].Checked = false;
            cbKntNadrzedny.Checked = false;
        }

        private void butZapisz_Click(object sender, System.EventArgs e)
        {
            // Closes with OK only after the full save. When the edited user is the logged-in one,
            // ParSys.Odczyt is called with the current login so the running session reads the
            // changed row.
            if (DialogZapisz(akt_idoso))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                if (akt_idoso == ParSys.UserID) ParSys.Odczyt(ParSys.UserLogin);
            }
        }

        private void butAnuluj_Click(object sender, System.EventArgs e)
        {
            // Nothing has been written yet at this point; DialogZapisz is the only writer.
            this.DialogResult = DialogResult.Cancel;
        }

        private void txthaslo_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit means a new password must be checked and stored.
            akt_zmiana_hasla = true;
        }

        private void txthaslo2_TextChanged(object sender, System.EventArgs e)
        {
            akt_zmiana_hasla = true;
        }

        private void txtlogin_TextChanged(object sender, System.EventArgs e)
        {
            // Both boxes are emptied because the stored coding depends on the login. Their
            // TextChanged then sets akt_zmiana_hasla, so saving requires either a new password or
            // a confirmation that there is none.
            txthaslo.Text = "";
            txthaslo2.Text = "";
        }

        /// <summary>
        /// Validates first, then writes in a fixed order: the user row, the password, then the six
        /// access rows. Returns false at the first failed check or write. Writes already done stay
        /// in the database, and the dialog stays open.
        /// </summary>
        private bool DialogZapisz(int par_idoso)
        {
           //sprawdzenie poprawności danych wprowadzonych w formatce
           if (txtlogin.Text.Length == 0)
            {
              // An empty login or symbol is refused before any query runs.
              MessageBox.Show(this, "Błędny login użytkownika. Wprowadź poprawne dane i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
              txtlogin.Focus(); return false;
            }
           if (txtsymbol.Text.Length == 0)
           {
               MessageBox.Show(this, "Użytkownik musi posiadać symbol. Wprowadź poprawne dane i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
               txtsymbol.Focus(); return false;
           }

           // The login must be unique among other users. The user's own row is excluded, so
           // keeping the same login passes. Quotes are doubled for the SQL literal.
           string sqlstr = "SELECT * FROM db_users WHERE login = '" + txtlogin.Text.Replace("'", "''") + "' And user_id != " + par_idoso.ToString() ;
           if (FunBaza.Exists(sqlstr))
            {
                MessageBox.Show(this, "Użytkownik o loginie: " + txtlogin.Text + " istnieje już w bazie danych. Zmień login i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtlogin.Focus(); return false;
            }

           // Same uniqueness rule for the symbol.
           sqlstr = "SELECT * FROM db_users WHERE symbol = '" + txtsymbol.Text.Replace("'", "''") + "' And user_id != " + par_idoso.ToString();
           if (FunBaza.Exists(sqlstr))
           {
               MessageBox.Show(this, "Użytkownik o symbolu: " + txtsymbol.Text + " istnieje już w bazie danych. Zmień symbol i spróbuj ponownie.", "Błąd danych użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
               txtsymbol.Focus(); return false;
           }

            //hasło sprawdzane przed zapisem, aby login nie został zapisany bez hasła zakodowanego nowym loginem
            if (akt_zmiana_hasla)
            {
                  // Only a changed password is compared with its repeat.
                  if (txthaslo.Text != txthaslo2.Text)
                  {
                     MessageBox.Show(this,"Błędne hasło. Wprowadź dwukrotnie takie samo hasło.","Błąd wprowadzania hasła", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     txthaslo.Focus(); 
					 return false;
                  }
					 //jeżeli nie zatwierdzono hasła należy je usunac
                  if (txthaslo.Text.Length == 0)
                  {
                     // A blank password needs confirmation. The default button is No, which keeps
                     // the dialog open. Yes continues, and the blank text is passed to HasloKoduj
                     // like any other password.
                     if (MessageBox.Show(this,"Nie wprowadzono hasła użytkownika. Usunięcie hasła da możliwość logowania do programu wszystkim użytkownikom mającym dostęp do programu oraz uniemożliwi identyfikację użytkownika wprowadzającego dane. Chcesz usunąć hasło użytkownika (operacja niezalecana)?", "Usunięcie hasła", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)==DialogResult.No)
                     {
                        txthaslo.Focus(); 
						return false;
                     }
                  }
            }

            string sqlstr2;
			// The check boxes become 0 or 1 through Convert.ToByte. grupa_id is the combo's value,
			// "0" for "(brak)", and kontakty_edycja is the spinner value, 0 to 99.
			sqlstr2 = "UPDATE db_users SET login = '" + txtlogin.Text.Replace("'", "''") + "', nazwa = '" + txtnazwa.Text.Replace("'", "''")
                    + "', symbol = '" + txtsymbol.Text.Replace("'", "''")
                    + "', admin = " + System.Convert.ToByte(cbadmin.Checked)
                    + ", blokada = " + System.Convert.ToByte(cbblokada.Checked)
                    + ", wirtualny = " + System.Convert.ToByte(cbwirtualny.Checked)
                    + ", bezmenu = " + System.Convert.ToByte(cbbezmenu.Checked)
                    + ", grupa_id = " + cmbkomorka.SelectedValue.ToString()
                    + ", kontakty_edycja = " + numKontaktEdycja.Value.ToString() + " WHERE user_id = " + par_idoso.ToString();

			// FunBaza.ExecuteNonQuery reports failure by returning false, and the save stops
			// there.
			if (! FunBaza.ExecuteNonQuery(sqlstr2)) return false;

                  //jeżeli wprowadzono nowe hasło zakoduj je i zapisz w bazie danych
            if (akt_zmiana_hasla)
				{
					string haslo_koduj;
					// Coded with the login being saved, so after a save the stored password
					// matches the stored login.
					haslo_koduj = FunHas.HasloKoduj(txthaslo.Text,txtlogin.Text);
                  string sqlstr3;
				  sqlstr3 = "UPDATE db_users SET haslo = '"+ haslo_koduj.Replace("'", "''") +"' WHERE user_id = " + par_idoso.ToString();
                  if (! FunBaza.ExecuteNonQuery(sqlstr3)) return false;
			  }

               //jeżeli wybrano wszystkie rejestry zapisz dostęp do wszystkich rejestrów
            String dosrej = "";
            // dosrej and uprrej are reused for every access row below, and each block resets them
            // before building its own strings.
            String uprrej = "";
            // Dostep is "wszystkie" when the box is ticked; otherwise it holds the ticked ids. For
            // example, "3,12," is trimmed to "3,12". Uprawnienia stays empty for this row.
            if (cbRejWszystkie.Checked)
            {
                dosrej = "wszystkie";
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstRejestry.Items)
                {
                    if (it.Checked)
                        dosrej += it.Tag.ToString() + ",";
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
            }
            // The row for this user and tablica is updated when it exists and inserted otherwise,
            // so this dialog keeps one row per tablica for each user.
            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry' ";
			if (FunBaza.Exists(sqlstr))
            {
				sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry' ";
			}
			else
			{
				sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'kan_rejestry','" + dosrej + "','" + uprrej + "')";
			}
			if (! FunBaza.ExecuteNonQuery(sqlstr)) return false;

            //jeżeli wybrano wszystkie rejestry zapisz dostęp do wszystkich rejestrów
            dosrej = "";
            uprrej = "";
            // Dostep is built as for registers; uprawnienia collects id+"u" or id+"o" for
            // restricted items. With 3 own-only, 7 foreign-only, 9 full and not all ticked, dostep
            // is "3,7,9" and uprawnienia is "3u,7o".
            if (cbWprowWszystkie.Checked)
            {
                dosrej = "wszystkie";
                //tryby pojedynczych rejestrów zapisywane także przy wszystkich rejestrach
                foreach (ListViewItem it in lstWprowadzanie.Items)
                {
                    if (it.SubItems[1].Text == "Tylko własne") uprrej += it.Tag.ToString() + "u,";
                    else if (it.SubItems[1].Text == "Tylko obce") uprrej += it.Tag.ToString() + "o,";
                }
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstWprowadzanie.Items)
                {
                    if (it.Checked)
                    {
                        dosrej += it.Tag.ToString() + ",";
                        if (it.SubItems[1].Text == "Tylko własne") uprrej += it.Tag.ToString() + "u,";
                        else if (it.SubItems[1].Text == "Tylko obce") uprrej += it.Tag.ToString() + "o,";
                    }
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            // A ticked summary box replaces the token list with a keyword, which
            // OdczytWprowadzanie applies to every ticked item. The handlers never leave both boxes
            // ticked at once.
            if (cbWprowWlasne.Checked) uprrej = "własne";
            if (cbWprowObce.Checked) uprrej = "obce";
            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry_wpr' ";
            if (FunBaza.Exists(sqlstr))
            {
                sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_rejestry_wpr' ";
            }
            else
            {
                sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'kan_rejestry_wpr','" + dosrej + "','" + uprrej + "')";
            }
            if (!FunBaza.ExecuteNonQuery(sqlstr)) return false;

            //jeżeli wybrano wszystkie użytkowników zapisz dostęp do wszystkich użytkowników
            if (cbUzytWszyscy.Checked)
            {
                // Each superior user gives an id+"n" token, e.g. "7n,9n". The keyword "nadrzędny"
                // replaces them when its summary box is ticked.
                dosrej = "wszystkie";
                uprrej = "";
                foreach (ListViewItem it in lstUzytkownicy.Items)
                {
                    if (it.SubItems[1].Text == "Nadrzędny") uprrej += it.Tag.ToString() + "n,";
                }
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstUzytkownicy.Items)
                {
                    if (it.Checked)
                    {
                        dosrej += it.Tag.ToString() + ",";
                        if (it.SubItems[1].Text == "Nadrzędny") uprrej += it.Tag.ToString() + "n,";
                    }
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            if (cbUzytNadrzedny.Checked) uprrej = "nadrzędny";

            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ";
            if (FunBaza.Exists(sqlstr))
            {
                sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users' ";
            }
            else
            {
                sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users','" + dosrej + "','" + uprrej + "')";
            }
            if (!FunBaza.ExecuteNonQuery(sqlstr)) return false;

            //jeżeli wybrano wszystkie użytkowników zapisz dostęp do wszystkich użytkowników
            if (cbKntWszyscy.Checked)
            {
                // Contacts are encoded exactly like the users row, including the "nadrzędny"
                // keyword.
                dosrej = "wszystkie";
                uprrej = "";
                foreach (ListViewItem it in lstKontakty.Items)
                {
                    if (it.SubItems[1].Text == "Nadrzędny") uprrej += it.Tag.ToString() + "n,";
                }
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstKontakty.Items)
                {
                    if (it.Checked)
                    {
                        dosrej += it.Tag.ToString() + ",";
                        if (it.SubItems[1].Text == "Nadrzędny") uprrej += it.Tag.ToString() + "n,";
                    }
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            if (cbKntNadrzedny.Checked) uprrej = "nadrzędny";
            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_kontakty' ";
            if (FunBaza.Exists(sqlstr))
            {
                sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'kan_kontakty' ";
            }
            else
            {
                sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'kan_kontakty','" + dosrej + "','" + uprrej + "')";
            }
            if (!FunBaza.ExecuteNonQuery(sqlstr)) return false;

            //jeżeli wybrano wszystkich użytkowników zapisz dostęp do wszystkich użytkowników
            if (cbOdWszyscy.Checked)
            {
                // Receiving from users stores ids only; uprawnienia is always empty.
                dosrej = "wszystkie";
                uprrej = "";
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstOd.Items)
                {
                    if (it.Checked) 
                        dosrej += it.Tag.ToString() + ",";
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
            }
            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            if (FunBaza.Exists(sqlstr))
            {
                sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_od' ";
            }
            else
            {
                sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_od','" + dosrej + "','" + uprrej + "')";
            }
            if (!FunBaza.ExecuteNonQuery(sqlstr)) return false;


            //jeżeli wybrano wszystkie użytkowników zapisz dostęp do wszystkich użytkowników
            if (cbDoWszyscy.Checked)
            {
                // Passing to users stores id+"b" tokens for users set to "Bez akceptacji", or the
                // keyword "bezakcept" when its box is ticked.
                dosrej = "wszystkie";
                uprrej = "";
                foreach (ListViewItem it in lstDo.Items)
                {
                    if (it.SubItems[1].Text == "Bez akceptacji") uprrej += it.Tag.ToString() + "b,";
                }
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            else
            {
                dosrej = "";
                uprrej = "";
                foreach (ListViewItem it in lstDo.Items)
                {
                    if (it.Checked)
                    {
                        dosrej += it.Tag.ToString() + ",";
                        if (it.SubItems[1].Text == "Bez akceptacji") uprrej += it.Tag.ToString() + "b,";
                    }
                }
                if (dosrej.Length > 0) dosrej = dosrej.Substring(0, dosrej.Length - 1);
                if (uprrej.Length > 0) uprrej = uprrej.Substring(0, uprrej.Length - 1);
            }
            if (cbDoBezAkcept.Checked) uprrej = "bezakcept";

            sqlstr = "SELECT * FROM db_users_dostep WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ";
            if (FunBaza.Exists(sqlstr))
            {
                sqlstr = "UPDATE db_users_dostep SET dostep = '" + dosrej + "', uprawnienia = '" + uprrej + "' WHERE user_id = " + par_idoso.ToString() + " and tablica = 'db_users_do' ";
            }
            else
            {
                sqlstr = "INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + par_idoso.ToString() + ", 'db_users_do','" + dosrej + "','" + uprrej + "')";
            }
            if (!FunBaza.ExecuteNonQuery(sqlstr)) return false;

            // Reached only when all eight writes succeeded.
            return true;
        }

        private void cbOdWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            // Bulk tick for lstOd. lstOd_ItemChecked clears cbOdWszyscy while the items are mixed,
            // so the box is set again after the loop.
            bool zaznacz = cbOdWszyscy.Checked;
            for (int i = 0; i < lstOd.Items.Count; i++)
                lstOd.Items[i].Checked = zaznacz;
            cbOdWszyscy.Checked = zaznacz;
        }

        private void lstOd_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // lstOd has no mode column, so only the all-users box is kept in step.
            if (lstOd.Items.Count != lstOd.CheckedItems.Count) 
                cbOdWszyscy.Checked = false;
        }

        private void cbDoWszyscy_MouseUp(object sender, MouseEventArgs e)
        {
            // Bulk tick for lstDo, with the same restore of the summary box after the loop.
            bool zaznacz = cbDoWszyscy.Checked;
            for (int i = 0; i < lstDo.Items.Count; i++)
                lstDo.Items[i].Checked = zaznacz;
            cbDoWszyscy.Checked = zaznacz;
        }

        private void lstDo_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A ticked user defaults to "Akceptacja". The no-acceptance box is cleared when not
            // every user is ticked, and disabled when none is.
            if (e.Item.Checked) e.Item.SubItems[1].Text = "Akceptacja";
            else e.Item.SubItems[1].Text = "(brak)";
            if (lstDo.Items.Count != lstDo.CheckedItems.Count)
            {
                cbDoWszyscy.Checked = false;
                cbDoBezAkcept.Checked = false;
            }
            if (lstDo.CheckedItems.Count == 0)
            {
                cbDoBezAkcept.Checked = false;
                cbDoBezAkcept.Enabled = false;
            }
            else cbDoBezAkcept.Enabled = true;

        }

        private void cbRejWszystkie_MouseUp(object sender, MouseEventArgs e)
        {
            // Bulk tick for lstRejestry, with the same restore of the summary box after the loop.
            bool zaznacz = cbRejWszystkie.Checked;
            for (int i = 0; i < lstRejestry.Items.Count; i++)
                lstRejestry.Items[i].Checked = zaznacz;
            cbRejWszystkie.Checked = zaznacz;
        }

        private void lstRejestry_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Only the all-registers box depends on the ticks here.
            if (lstRejestry.Items.Count != lstRejestry.CheckedItems.Count)
                cbRejWszystkie.Checked = false;
        }

        private void contextMenuDoAkceptacja_Click(object sender, EventArgs e)
        {
            if (lstDo.SelectedItems.Count == 0) return;
            // The label is written explicitly for a user who was already ticked, and the
            // no-acceptance box is cleared.
            lstDo.SelectedItems[0].Checked = true;
            lstDo.SelectedItems[0].SubItems[1].Text = "Akceptacja";
            cbDoBezAkcept.Checked = false;
        }

        private void contextMenuDoBezAkcept_Click(object sender, EventArgs e)
        {
            if (lstDo.SelectedItems.Count == 0) return;
            if (!lstDo.SelectedItems[0].Checked) lstDo.SelectedItems[0].Checked = true;
            lstDo.SelectedItems[0].SubItems[1].Text = "Bez akceptacji";
            // Ticked only if every listed user now reads "Bez akceptacji".
            cbDoBezAkcept.Checked = true;
            foreach (ListViewItem it in lstDo.Items)
            {
                if (it.SubItems[1].Text != "Bez akceptacji") cbDoBezAkcept.Checked = false;
            }
        }

        private void contextMenuDoBrak_Click(object sender, EventArgs e)
        {
            if (lstDo.SelectedItems.Count == 0) return;
            // ItemChecked relabels the user "(brak)".
            lstDo.SelectedItems[0].Checked = false;
            cbDoBezAkcept.Checked = false;
        }

        private void cbDoBezAkcept_MouseUp(object sender, MouseEventArgs e)
        {
            // Applies the box to every ticked user, or resets them to "Akceptacja".
            foreach (ListViewItem it in lstDo.CheckedItems)
            {
                if (cbDoBezAkcept.Checked) it.SubItems[1].Text = "Bez akceptacji";
                else it.SubItems[1].Text = "Akceptacja";
            }
        }
    }
}
