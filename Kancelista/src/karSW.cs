/*
 * Drives a dictionary list-and-card form whose contents come entirely from fields a derived class
 * sets in its constructor, since Load uses them straight away. The record table's name is held in
 * Tag and used in every statement. Load fills the shared DataTable through KartotekaOdswiez, binds
 * the grid, labels the columns, and restores the filter column and operator saved in the registry
 * under the form's Text. The card maps each TextBox in pola to the column named by its control
 * name without the "txt" prefix, both when reading and when writing. zmieniono_dane records
 * unsaved edits, and closing checks it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace Kancelista
{
    // Kartoteka słownikowa wspólna dla kontrahentów (karSWKON) i przedstawicieli (karSWPRZ):
    // zakładka z listą (filtr, tablica) i zakładka z kartą rekordu; okno MDI albo okno zasobnika.
    public class karSW : System.Windows.Forms.Form
    {
        protected TreeView akt_treemenu;
        protected Panel akt_zasobnik;
        /// <summary>
        /// Set by any field edit or group pick. Cleared after loading, starting a new record,
        /// saving and cancelling.
        /// </summary>
        protected bool zmieniono_dane;
        /// <summary>
        /// Record to select in the grid after the first load. A value of 0 or less selects nothing.
        /// </summary>
        private int start_id;
        /// <summary>
        /// Kept so that GetRaportData can reuse the text of the last SELECT, filter included.
        /// </summary>
        private OleDbDataAdapter adapter;
        /// <summary>
        /// One table object is cleared and refilled on each refresh, so the BindingSource and the
        /// grid stay bound to it.
        /// </summary>
        private DataTable tablica = new DataTable();

        // ustawiane przez kartotekę: lista (aliasy kolumn czytają wydruki FunRapPrg), nagłówki kolumn listy,
        // pole identyfikatora, nazwa rekordu, rekordy powiązane (@id) blokujące usunięcie i ich opis
        protected string komSELECT;
        protected string naglowki;
        protected string pole_id;
        protected string nazwa_dok;
        protected string komUzycie;
        protected string opisUzycie;
        // pola karty: kolumna tablicy = nazwa kontrolki bez "txt"
        protected List<TextBox> pola;

        private MainTabControl tabSW;
        private TabPage tabKartoteka, tabDokument;
        private DataGridView gridSW;
        private BindingSource bindSW;
        private ToolStrip toolSW;
        private ToolStripButton butlewo, butfiltr, butdodaj, butedycja, butusun, butzamknij, butprzypnij;
        private ToolStripLabel labfiltr;
        private ToolStripComboBox cmbfiltr;
        private ToolStripDropDownButton cmbznak;
        private ToolStripMenuItem cmbznakrowna, cmbznakpodobna;
        private ToolStripTextBox txtfiltr;
        private ToolStripSeparator toolSep1;
        private GroupBox groupNaglowek;
        private Label labid, labgrupa, labtelefon, labemail, labwww, labuwagi;
        private TextBox txtid;
        private Button butZapisz, butAnuluj;
        protected GroupBox groupDane;
        protected Label labnazwa;
        protected ComboBox cmbgrupa;
        protected TextBox txtnazwa, txttelefon, txtemail, txtwww, txtuwagi;

        /// <summary>
        /// par_tablica names the record table. Groups come from the table of the same name with
        /// "_grupy" added, so "slo_kontrahenci" reads "slo_kontrahenci_grupy".
        /// </summary>
        protected karSW(TreeView par_treemenu, Panel par_zasobnik, int par_id, string par_tablica)
        {
            this.InitializeComponent();

            this.akt_zasobnik = par_zasobnik;
            this.akt_treemenu = par_treemenu;
            start_id = par_id;

            this.Tag = par_tablica;
            // The default fields. A derived class may add its own, as long as each is named "txt"
            // followed by its column name.
            this.pola = new List<TextBox> { this.txtnazwa, this.txttelefon, this.txtemail, this.txtwww, this.txtuwagi };
            FunBaza.ComboBoxPopulate(this.cmbgrupa, "SELECT grupa_id, nazwa FROM " + par_tablica + "_grupy ORDER BY nazwa", "", "");
        }

        // okno w zasobniku nie ma okna nadrzędnego MDI (DokumentPokaz bywa wołane jeszcze przed osadzeniem w zasobniku)
        private bool WZasobniku()
        {
            return this.MdiParent == null;
        }

        private void karSW_Load(object sender, EventArgs e)
        {
            // Squares the toolbar corners that the professional renderer would otherwise round.
            if (this.toolSW.Renderer is ToolStripProfessionalRenderer)
                ((ToolStripProfessionalRenderer)this.toolSW.Renderer).RoundedEdges = false;

            // In the drawer only the pin state is shown. As an MDI window the drawer-only buttons
            // are hidden and the card width plus 13 is published in ParSys.RunTimeSzerDok.
            if (this.WZasobniku())
                this.UstawSpinacz();
            else
            {
                this.butlewo.Visible = false;
                this.butzamknij.Visible = false;
                this.butprzypnij.Visible = false;
                ParSys.RunTimeSzerDok = this.SzerokoscDokumentu() + 13;
            }
            if (ParProg.WidokZakladkiGora) this.tabSW.Alignment = TabAlignment.Top;

            // The first fill runs before binding, with no grid selection and an empty filter, so
            // every record is loaded.
            this.KartotekaOdswiez(0);
            this.bindSW.DataSource = this.tablica;
            this.gridSW.DataSource = this.bindSW;
            // naglowki is separated by "|" and applied to the columns in query order. It may not
            // have more entries than the query has columns.
            string[] naglowek = this.naglowki.Split('|');
            for (int i = 0; i < naglowek.Length; i++) this.gridSW.Columns[i].HeaderText = naglowek[i];
            this.gridSW.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            FunSys.ComboFiltrPopulate(this.cmbfiltr, this.gridSW, this.pole_id);

            // A saved column name that is not found leaves the combo with no selection.
            this.cmbfiltr.SelectedIndex = this.cmbfiltr.FindStringExact(FunReg.ProgKeyRead(this.Text + " filtr", ""));
            string odczytano = FunReg.ProgKeyRead(this.Text + " operator filtr", "");
            // Only a single-character saved operator, "=" or "~", is applied.
            if (odczytano.Length == 1) this.cmbznak.Text = odczytano;

            // The change handlers are attached only after the first load.
            foreach (TextBox pole in this.pola) pole.TextChanged += new EventHandler(this.pole_Zmiana);
            // Only selects the starting record in the grid. It does not open the card.
            if (start_id > 0) this.KartotekaOdswiez(start_id);
        }

        public void KartotekaOdswiez(long par_id)
        {
            Cursor.Current = Cursors.WaitCursor;
            // An id of 0 keeps the row that is currently selected.
            if (par_id == 0 && this.gridSW.SelectedRows.Count > 0)
                par_id = Convert.ToInt64(this.gridSW.SelectedRows[0].Cells[0].Value);

            // filtr zostaje w tekście komendy: wydruk kartoteki (GetRaportData) wykonuje ją ponownie
            string wart_where = "";
            if (this.txtfiltr.Text.Length > 0 && this.cmbfiltr.SelectedItem != null)
            {
                ComboItemString pole = (ComboItemString)this.cmbfiltr.SelectedItem;
                string wartfiltr = FunSys.SqlText(this.txtfiltr.Text.Replace("*", "%"));
                // "~" adds a leading % so the text may match anywhere, and a trailing % is always
                // added. Example: "kow" gives LIKE '%kow%' with "~" and LIKE 'kow%' with "=". A
                // "*" typed by the user also works as a wildcard.
                if (this.cmbznak.Text == "~" && wartfiltr.Substring(0, 1) != "%") wartfiltr = "%" + wartfiltr;
                // Combo values use "__" for "." (as in s__nazwa for s.nazwa). komSELECT must
                // therefore end inside a WHERE clause and use the alias s for the ordering below.
                wart_where = " AND " + pole.Value.ToString().Replace("__", ".") + " LIKE '" + wartfiltr + "%'";
            }
            string kom_sql = this.komSELECT + wart_where + " ORDER BY s.nazwa";
            this.adapter = new OleDbDataAdapter(kom_sql, ParSys.BazaConStr);
            try
            {
                this.tablica.Clear();
                this.adapter.Fill(this.tablica);
                if (par_id > 0)
                {
                    // Find returns -1 when the record is not among the filtered rows, and the
                    // position is then left unchanged.
                    int wiersz_gridu = this.bindSW.Find(this.pole_id, (int)par_id);
                    if (wiersz_gridu >= 0) this.bindSW.Position = wiersz_gridu;
                }
            }
            catch (System.Exception exc)
            {
                FunSys.ErrorHandler(exc, "Błąd połączenia lub wykonania komendy SQL", kom_sql);
            }
            Cursor.Current = Cursors.Default;
        }

        private int WybranyId()
        {
            // The first grid column must hold the record id. The result is 0 when no row is
            // selected.
            return (this.gridSW.SelectedRows.Count > 0) ? Convert.ToInt32(this.gridSW.SelectedRows[0].Cells[0].Value) : 0;
        }

        private bool DokumentWczytaj(long par_id)
        {
            OleDbDataReader odtwor = FunBaza.ExecuteReader("SELECT * FROM " + this.Tag + " WHERE " + this.pole_id + " = " + par_id.ToString());
            if (odtwor == null) return false;
            // The record has disappeared since the list was loaded, so the list is refreshed and
            // the card is not opened.
            if (!odtwor.Read())
            {
                odtwor.Close();
                MessageBox.Show(this, "Brak aktualnego rekordu. Kartoteka zostanie automatycznie odświeżona.", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.KartotekaOdswiez(0);
                return false;
            }
            // Each field reads the column named after its control name without "txt".
            foreach (TextBox pole in this.pola) pole.Text = odtwor[pole.Name.Substring(3)].ToString();
            FunBaza.ComboBoxSetValue(this.cmbgrupa, odtwor["grupa_id"].ToString());
            odtwor.Close();
            this.txtid.Text = par_id.ToString();
            this.tabDokument.Text = "Edycja: " + this.txtid.Text;
            this.tabSW.SelectedIndex = 1;
            // Reset after filling, because the TextChanged handlers have just set it.
            this.zmieniono_dane = false;
            return true;
        }

        private void DokumentNowy()
        {
            FunSys.ClearControls(this.tabDokument);
            // The non-numeric "(nowy)" later makes DokumentZapisz insert rather than update.
            this.txtid.Text = "(nowy)";
            this.tabDokument.Text = "Nowy";
            this.tabSW.SelectedIndex = 1;
            this.txtnazwa.Focus();
            this.zmieniono_dane = false;
        }

        private bool DokumentZapisz()
        {
            // A group and a non-blank name are both required.
            if (this.cmbgrupa.SelectedValue == null || this.txtnazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wybierz grupę z listy (grupy definiuje się w menu Słowniki) i wprowadź nazwę, a następnie spróbuj ponownie.", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            string kolumny = "", wartosci = "", zmiany = "";
            foreach (TextBox pole in this.pola)
            {
                kolumny += ", " + pole.Name.Substring(3);
                wartosci += ", ?";
                zmiany += ", " + pole.Name.Substring(3) + " = ?";
            }
            int id;
            // TryParse fails for "(nowy)", which selects the insert path.
            bool nowy = !int.TryParse(this.txtid.Text, out id);
            // The next id is the current maximum plus one, so a maximum of 41 gives 42.
            if (nowy) id = FunBaza.ExecuteSelectInt("SELECT max(" + this.pole_id + ") FROM " + this.Tag, 0, -1) + 1;
            // OLE DB parameters are positional. Their order (id, group, user, then the fields in
            // pola order) must match the "?" marks in both statements. The update also writes the
            // id back to itself.
            string kom_sql = nowy
                ? "INSERT INTO " + this.Tag + " (" + this.pole_id + ", grupa_id, wpr_user_id, wpr_data" + kolumny + ") VALUES (?, ?, ?, GETDATE()" + wartosci + ")"
                : "UPDATE " + this.Tag + " SET " + this.pole_id + " = ?, grupa_id = ?, mod_user_id = ?, mod_data = GETDATE()" + zmiany + " WHERE " + this.pole_id + " = " + id;
            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                OleDbCommand cmd = new OleDbCommand(kom_sql, cn);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@grupa_id", this.cmbgrupa.SelectedValue);
                cmd.Parameters.AddWithValue("@user_id", ParSys.UserID);
                foreach (TextBox pole in this.pola)
                    cmd.Parameters.AddWithValue("@" + pole.Name, (pole.Text.Length == 0) ? (object)DBNull.Value : pole.Text);
                cmd.ExecuteNonQuery();
                cn.Close();
            }
            catch (Exception ex)
            {
                cn.Close();
                FunSys.ErrorHandler(ex, "Błąd zapisu danych", kom_sql);
                return false;
            }
            this.zmieniono_dane = false;
            // Refreshing with the saved id selects that record in the list.
            this.KartotekaOdswiez(id);
            return true;
        }

        private void DokumentUsun(int par_id, string par_nazwa)
        {
            // "@id" in komUzycie is replaced as text. Any linked row blocks the deletion before
            // the user is asked.
            if (FunBaza.Exists(this.komUzycie.Replace("@id", par_id.ToString())))
            {
                MessageBox.Show(this, this.nazwa_dok + ": " + par_nazwa + " - jest wpisany " + this.opisUzycie + ". Usuń powiązania i spróbuj ponownie.", "Błąd usuwania danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (MessageBox.Show(this, this.nazwa_dok + ": " + par_nazwa + " - zostanie usunięty z bazy danych. Usunąć?", "Usuwanie danych", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The list is refreshed only when the delete succeeds.
                if (FunBaza.ExecuteNonQuery("DELETE FROM " + this.Tag + " WHERE " + this.pole_id + " = " + par_id.ToString()))
                    this.KartotekaOdswiez(0);
            }
        }

        // wpisanie rekordu wybranego w zasobniku do aktywnego okna
        protected virtual void DokumentWpisz(int par_id)
        {
        }

        public bool DokumentZakladkaEdycja()
        {
            return this.tabSW.SelectedIndex == 1;
        }

        /// <summary>
        /// A positive id opens that record, and anything else starts a new one. The drawer is then
        /// widened to fit the card if needed.
        /// </summary>
        public void DokumentPokaz(int par_id, int par_id2)
        {
            if (par_id > 0) this.DokumentWczytaj(par_id);
            else this.DokumentNowy();
            if (this.akt_zasobnik.Width < this.SzerokoscDokumentu())
                this.akt_zasobnik.Width = this.SzerokoscDokumentu();
        }

        public int SzerokoscDokumentu()
        {
            // The group's width plus equal margins on both sides, so 420 + 2 * 8 gives 436.
            return this.groupNaglowek.Width + 2 * this.groupNaglowek.Left;
        }

        public void UstawSpinacz()
        {
            // A checked pin means the drawer width is not resized automatically.
            this.butprzypnij.Checked = !ParSys.ZasobnikResize;
        }

        public bool DokumentMoznaZamknac()
        {
            if (this.zmieniono_dane)
            {
                // Switches to the card so the user can see the data being asked about. Cancel, or
                // a Yes whose save fails, keeps the form open, while No discards the edits.
                this.tabSW.SelectedIndex = 1;
                DialogResult odpow = MessageBox.Show(this, this.nazwa_dok + ": " + this.txtnazwa.Text + " - dane zostały zmienione. Zapisać zmiany?", "Zapis danych", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (odpow == DialogResult.Cancel || (odpow == DialogResult.Yes && !this.DokumentZapisz())) return false;
                this.zmieniono_dane = false;
            }
            return true;
        }

        public void GetRaportData(ref string komenda, ref string szablon, ref string rejid, ref string dokid, ref string doknazwa, ref string karnazwa, ref string opisfiltr)
        {
            karnazwa = this.Text;
            // The command text includes the current filter, so a report shows the same rows as the
            // list.
            komenda = this.adapter.SelectCommand.CommandText;
            if (this.txtfiltr.Text.Length > 0) opisfiltr = this.cmbfiltr.Text + "=" + this.txtfiltr.Text;
            else opisfiltr = "aktualne";
            doknazwa = this.nazwa_dok;
            rejid = "0";
            int id = this.WybranyId();
            if (this.tabSW.SelectedIndex == 0)
                szablon = this.Text + "\\Kartoteka\\Domyslny";
            else
            {
                szablon = this.Text + "\\Dokument\\Domyslny";
                // On the card tab the id comes from txtid. "(nowy)" fails to parse, so id becomes
                // 0.
                int.TryParse(this.txtid.Text, out id);
            }
            dokid = id.ToString();
        }

        /// <summary>
        /// Shared by the fields' TextChanged and the group combo's SelectionChangeCommitted.
        /// </summary>
        private void pole_Zmiana(object sender, EventArgs e)
        {
            this.zmieniono_dane = true;
        }

        private void butfiltr_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0);
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.KartotekaOdswiez(0);
        }

        private void gridSW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                this.KartotekaOdswiez(0);
        }

        private void cmbznakrowna_Click(object sender, EventArgs e)
        {
            this.cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e)
        {
            this.cmbznak.Text = "~";
        }

        private void butdodaj_Click(object sender, EventArgs e)
        {
            this.DokumentNowy();
        }

        private void butedycja_Click(object sender, EventArgs e)
        {
            if (this.WybranyId() > 0) this.DokumentWczytaj(this.WybranyId());
        }

        private void butusun_Click(object sender, EventArgs e)
        {
            // The name is read from the column alias s__nazwa, so the list query must provide it.
            if (this.WybranyId() > 0) this.DokumentUsun(this.WybranyId(), this.gridSW.SelectedRows[0].Cells["s__nazwa"].Value.ToString());
        }

        // w zasobniku dwukrotne kliknięcie wpisuje rekord do aktywnego okna, w oknie MDI otwiera kartę
        private void gridSW_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row (index -1) is ignored.
            if (e.RowIndex < 0 || this.WybranyId() == 0) return;
            if (this.WZasobniku()) this.DokumentWpisz(this.WybranyId());
            else this.DokumentWczytaj(this.WybranyId());
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // Returns to the list only after a successful save.
            if (this.DokumentZapisz()) this.tabSW.SelectedIndex = 0;
        }

        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // The field texts are not reverted. The next load or new record overwrites them.
            this.zmieniono_dane = false;
            this.tabSW.SelectedIndex = 0;
        }

        private void tabSW_Selected(object sender, TabControlEventArgs e)
        {
            // In the drawer the only concern is width for the card. An MDI window hands layout to
            // FunSys for both tabs.
            if (this.WZasobniku())
            {
                if (e.TabPageIndex == 1 && this.akt_zasobnik.Width < this.SzerokoscDokumentu())
                    this.akt_zasobnik.Width = this.SzerokoscDokumentu();
            }
            else if (e.TabPageIndex == 1)
                FunSys.ZasobnikDokumentu(this.akt_zasobnik, this.tabSW, this.toolSW, this.gridSW, this.SzerokoscDokumentu());
            else
                FunSys.ZasobnikMinimalizuj(this.akt_zasobnik, this.tabSW, this.toolSW, this.gridSW, this.SzerokoscDokumentu());
        }

        private void butlewo_Click(object sender, EventArgs e)
        {
            ((mdiMenu)this.akt_zasobnik.Parent).ZasobnikPrzesunLewo();
        }

        private void butzamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void butprzypnij_Click(object sender, EventArgs e)
        {
            // The pin state is the inverse of ParSys.ZasobnikResize, which shares it with other
            // drawer windows.
            this.butprzypnij.Checked = !this.butprzypnij.Checked;
            ParSys.ZasobnikResize = !this.butprzypnij.Checked;
        }

        private void karSW_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled if the user cancels or the save fails.
            if (!this.DokumentMoznaZamknac())
            {
                e.Cancel = true;
                return;
            }
            // The filter column and operator are remembered only when a column is chosen.
            if (this.cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave(this.Text + " filtr", this.cmbfiltr.Text);
                FunReg.ProgKeySave(this.Text + " operator filtr", this.cmbznak.Text);
            }
        }

        /// <summary>
        /// Builds the list tab (toolbar and read-only single-row-select grid) and the card tab
        /// (header with the id, and the data group). It wires every handler except the field
        /// TextChanged events, which Load attaches.
        /// </summary>
        private void InitializeComponent()
        {
            this.bindSW = new BindingSource();
            this.tabSW = new MainTabControl();
            this.tabKartoteka = new TabPage();
            this.gridSW = new DataGridView();
            this.toolSW = new ToolStrip();
            this.butlewo = new ToolStripButton();
            this.labfiltr = new ToolStripLabel();
            this.cmbfiltr = new ToolStripComboBox();
            this.cmbznak = new ToolStripDropDownButton();
            this.cmbznakrowna = new ToolStripMenuItem();
            this.cmbznakpodobna = new ToolStripMenuItem();
            this.txtfiltr = new ToolStripTextBox();
            this.butfiltr = new ToolStripButton();
            this.toolSep1 = new ToolStripSeparator();
            this.butdodaj = new ToolStripButton();
            this.butedycja = new ToolStripButton();
            this.butusun = new ToolStripButton();
            this.butzamknij = new ToolStripButton();
            this.butprzypnij = new ToolStripButton();
            this.tabDokument = new TabPage();
            this.groupNaglowek = new GroupBox();
            this.labid = new Label();
            this.txtid = new TextBox();
            this.groupDane = new GroupBox();
            this.labgrupa = new Label();
            this.cmbgrupa = new ComboBox();
            this.labnazwa = new Label();
            this.txtnazwa = new TextBox();
            this.labtelefon = new Label();
            this.txttelefon = new TextBox();
            this.labemail = new Label();
            this.txtemail = new TextBox();
            this.labwww = new Label();
            this.txtwww = new TextBox();
            this.labuwagi = new Label();
            this.txtuwagi = new TextBox();
            this.butZapisz = new Button();
            this.butAnuluj = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindSW)).BeginInit();
            this.tabSW.SuspendLayout();
            this.tabKartoteka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSW)).BeginInit();
            this.toolSW.SuspendLayout();
            this.tabDokument.SuspendLayout();
            this.groupNaglowek.SuspendLayout();
            this.groupDane.SuspendLayout();
            this.SuspendLayout();
            // 
            // bindSW
            // 
            this.bindSW.AllowNew = false;
            // 
            // tabSW
            // 
            this.tabSW.Alignment = TabAlignment.Bottom;
            this.tabSW.Controls.Add(this.tabKartoteka);
            this.tabSW.Controls.Add(this.tabDokument);
            this.tabSW.Dock = DockStyle.Fill;
            this.tabSW.Location = new Point(0, 0);
            this.tabSW.Name = "tabSW";
            this.tabSW.SelectedIndex = 0;
            this.tabSW.Size = new Size(569, 520);
            this.tabSW.TabIndex = 0;
            this.tabSW.Selected += new TabControlEventHandler(this.tabSW_Selected);
            // 
            // tabKartoteka
            // 
            this.tabKartoteka.Controls.Add(this.gridSW);
            this.tabKartoteka.Controls.Add(this.toolSW);
            this.tabKartoteka.Location = new Point(-2, -1);
            this.tabKartoteka.Name = "tabKartoteka";
            this.tabKartoteka.Size = new Size(569, 498);
            this.tabKartoteka.TabIndex = 0;
            this.tabKartoteka.Text = "Kartoteka";
            this.tabKartoteka.UseVisualStyleBackColor = true;
            // 
            // gridSW
            // 
            this.gridSW.AllowUserToAddRows = false;
            this.gridSW.AllowUserToDeleteRows = false;
            this.gridSW.AllowUserToOrderColumns = true;
            this.gridSW.BackgroundColor = SystemColors.ButtonHighlight;
            this.gridSW.BorderStyle = BorderStyle.None;
            this.gridSW.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridSW.Dock = DockStyle.Fill;
            this.gridSW.Location = new Point(0, 29);
            this.gridSW.MultiSelect = false;
            this.gridSW.Name = "gridSW";
            this.gridSW.ReadOnly = true;
            this.gridSW.RowHeadersWidth = 25;
            this.gridSW.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridSW.Size = new Size(569, 469);
            this.gridSW.TabIndex = 1;
            this.gridSW.CellDoubleClick += new DataGridViewCellEventHandler(this.gridSW_CellDoubleClick);
            this.gridSW.KeyDown += new KeyEventHandler(this.gridSW_KeyDown);
            // 
            // toolSW
            // 
            this.toolSW.GripStyle = ToolStripGripStyle.Hidden;
            this.toolSW.Items.AddRange(new ToolStripItem[] {
                this.butlewo,
                this.labfiltr,
                this.cmbfiltr,
                this.cmbznak,
                this.txtfiltr,
                this.butfiltr,
                this.toolSep1,
                this.butdodaj,
                this.butedycja,
                this.butusun,
                this.butzamknij,
                this.butprzypnij});
            this.toolSW.Location = new Point(0, 0);
            this.toolSW.Name = "toolSW";
            this.toolSW.Padding = new Padding(0, 2, 1, 3);
            this.toolSW.RenderMode = ToolStripRenderMode.Professional;
            this.toolSW.Size = new Size(569, 29);
            this.toolSW.TabIndex = 0;
            this.toolSW.TabStop = true;
            // 
            // butlewo
            // 
            this.butlewo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butlewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.butlewo.ImageTransparentColor = Color.Magenta;
            this.butlewo.Margin = new Padding(3, 1, 0, 2);
            this.butlewo.Name = "butlewo";
            this.butlewo.Size = new Size(23, 21);
            this.butlewo.Text = "Przesuń w lewo";
            this.butlewo.Click += new EventHandler(this.butlewo_Click);
            // 
            // labfiltr
            // 
            this.labfiltr.Name = "labfiltr";
            this.labfiltr.Size = new Size(66, 21);
            this.labfiltr.Text = " Kolumna:";
            // 
            // cmbfiltr
            // 
            this.cmbfiltr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbfiltr.MaxDropDownItems = 16;
            this.cmbfiltr.Name = "cmbfiltr";
            this.cmbfiltr.Size = new Size(120, 24);
            // 
            // cmbznak
            // 
            this.cmbznak.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.cmbznak.DropDownItems.AddRange(new ToolStripItem[] {
                this.cmbznakrowna,
                this.cmbznakpodobna});
            this.cmbznak.Name = "cmbznak";
            this.cmbznak.ShowDropDownArrow = false;
            this.cmbznak.Size = new Size(21, 21);
            this.cmbznak.Text = "~";
            this.cmbznak.ToolTipText = "Rodzaj porównania";
            // 
            // cmbznakrowna
            // 
            this.cmbznakrowna.Name = "cmbznakrowna";
            this.cmbznakrowna.Size = new Size(205, 22);
            this.cmbznakrowna.Text = "=  - równa od lewej";
            this.cmbznakrowna.Click += new EventHandler(this.cmbznakrowna_Click);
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
            this.txtfiltr.Size = new Size(110, 24);
            this.txtfiltr.KeyDown += new KeyEventHandler(this.txtfiltr_KeyDown);
            // 
            // butfiltr
            // 
            this.butfiltr.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.butfiltr.Name = "butfiltr";
            this.butfiltr.Size = new Size(57, 21);
            this.butfiltr.Text = "  Filtruj ";
            this.butfiltr.Click += new EventHandler(this.butfiltr_Click);
            // 
            // toolSep1
            // 
            this.toolSep1.Margin = new Padding(5, 0, 5, 0);
            this.toolSep1.Name = "toolSep1";
            this.toolSep1.Size = new Size(6, 24);
            // 
            // butdodaj
            // 
            this.butdodaj.Image = global::Kancelista.Properties.Resources.dodaj;
            this.butdodaj.ImageTransparentColor = Color.Magenta;
            this.butdodaj.Name = "butdodaj";
            this.butdodaj.Size = new Size(59, 20);
            this.butdodaj.Text = "Nowy";
            this.butdodaj.Click += new EventHandler(this.butdodaj_Click);
            // 
            // butedycja
            // 
            this.butedycja.Image = global::Kancelista.Properties.Resources.edycja;
            this.butedycja.ImageTransparentColor = Color.Magenta;
            this.butedycja.Name = "butedycja";
            this.butedycja.Size = new Size(65, 20);
            this.butedycja.Text = "Edycja";
            this.butedycja.Click += new EventHandler(this.butedycja_Click);
            // 
            // butusun
            // 
            this.butusun.Image = global::Kancelista.Properties.Resources.usun;
            this.butusun.ImageTransparentColor = Color.Magenta;
            this.butusun.Name = "butusun";
            this.butusun.Size = new Size(56, 20);
            this.butusun.Text = "Usuń";
            this.butusun.Click += new EventHandler(this.butusun_Click);
            // 
            // butzamknij
            // 
            this.butzamknij.Alignment = ToolStripItemAlignment.Right;
            this.butzamknij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butzamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.butzamknij.ImageTransparentColor = Color.Magenta;
            this.butzamknij.Name = "butzamknij";
            this.butzamknij.Overflow = ToolStripItemOverflow.Never;
            this.butzamknij.Size = new Size(23, 21);
            this.butzamknij.Text = "Zamknij";
            this.butzamknij.Click += new EventHandler(this.butzamknij_Click);
            // 
            // butprzypnij
            // 
            this.butprzypnij.Alignment = ToolStripItemAlignment.Right;
            this.butprzypnij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.butprzypnij.Image = global::Kancelista.Properties.Resources.pin;
            this.butprzypnij.ImageTransparentColor = Color.Magenta;
            this.butprzypnij.Name = "butprzypnij";
            this.butprzypnij.Overflow = ToolStripItemOverflow.Never;
            this.butprzypnij.Size = new Size(23, 21);
            this.butprzypnij.Text = "Przypnij szerokość zasobnika";
            this.butprzypnij.Click += new EventHandler(this.butprzypnij_Click);
            // 
            // tabDokument
            // 
            this.tabDokument.Controls.Add(this.groupDane);
            this.tabDokument.Controls.Add(this.groupNaglowek);
            this.tabDokument.Location = new Point(-2, -1);
            this.tabDokument.Name = "tabDokument";
            this.tabDokument.Padding = new Padding(3);
            this.tabDokument.Size = new Size(569, 498);
            this.tabDokument.TabIndex = 1;
            this.tabDokument.Text = "Nowy";
            this.tabDokument.UseVisualStyleBackColor = true;
            // 
            // groupNaglowek
            // 
            this.groupNaglowek.Controls.Add(this.labid);
            this.groupNaglowek.Controls.Add(this.txtid);
            this.groupNaglowek.Location = new Point(8, 8);
            this.groupNaglowek.Name = "groupNaglowek";
            this.groupNaglowek.Size = new Size(420, 50);
            this.groupNaglowek.TabIndex = 0;
            this.groupNaglowek.TabStop = false;
            // 
            // labid
            // 
            this.labid.AutoSize = true;
            this.labid.Location = new Point(10, 22);
            this.labid.Name = "labid";
            this.labid.Text = "Numer";
            // 
            // txtid
            // 
            this.txtid.Location = new Point(60, 19);
            this.txtid.Name = "txtid";
            this.txtid.ReadOnly = true;
            this.txtid.Size = new Size(70, 20);
            this.txtid.TabStop = false;
            this.txtid.Text = "(nowy)";
            // 
            // groupDane
            // 
            this.groupDane.Controls.Add(this.labgrupa);
            this.groupDane.Controls.Add(this.cmbgrupa);
            this.groupDane.Controls.Add(this.labnazwa);
            this.groupDane.Controls.Add(this.txtnazwa);
            this.groupDane.Controls.Add(this.labtelefon);
            this.groupDane.Controls.Add(this.txttelefon);
            this.groupDane.Controls.Add(this.labemail);
            this.groupDane.Controls.Add(this.txtemail);
            this.groupDane.Controls.Add(this.labwww);
            this.groupDane.Controls.Add(this.txtwww);
            this.groupDane.Controls.Add(this.labuwagi);
            this.groupDane.Controls.Add(this.txtuwagi);
            this.groupDane.Controls.Add(this.butZapisz);
            this.groupDane.Controls.Add(this.butAnuluj);
            this.groupDane.Location = new Point(8, 64);
            this.groupDane.Name = "groupDane";
            this.groupDane.Size = new Size(420, 425);
            this.groupDane.TabIndex = 1;
            this.groupDane.TabStop = false;
            // 
            // labgrupa
            // 
            this.labgrupa.AutoSize = true;
            this.labgrupa.Location = new Point(7, 16);
            this.labgrupa.Name = "labgrupa";
            this.labgrupa.Text = "Grupa";
            // 
            // cmbgrupa
            // 
            this.cmbgrupa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbgrupa.Location = new Point(10, 32);
            this.cmbgrupa.Name = "cmbgrupa";
            this.cmbgrupa.Size = new Size(195, 21);
            this.cmbgrupa.TabIndex = 1;
            this.cmbgrupa.SelectionChangeCommitted += new EventHandler(this.pole_Zmiana);
            // 
            // labnazwa
            // 
            this.labnazwa.AutoSize = true;
            this.labnazwa.Location = new Point(7, 58);
            this.labnazwa.Name = "labnazwa";
            this.labnazwa.Text = "Nazwa";
            // 
            // txtnazwa
            // 
            this.txtnazwa.Location = new Point(10, 74);
            this.txtnazwa.MaxLength = 255;
            this.txtnazwa.Multiline = true;
            this.txtnazwa.Name = "txtnazwa";
            this.txtnazwa.Size = new Size(400, 34);
            this.txtnazwa.TabIndex = 3;
            // 
            // labtelefon
            // 
            this.labtelefon.AutoSize = true;
            this.labtelefon.Location = new Point(7, 238);
            this.labtelefon.Name = "labtelefon";
            this.labtelefon.Text = "Telefon";
            // 
            // txttelefon
            // 
            this.txttelefon.Location = new Point(10, 254);
            this.txttelefon.MaxLength = 50;
            this.txttelefon.Name = "txttelefon";
            this.txttelefon.Size = new Size(195, 20);
            this.txttelefon.TabIndex = 10;
            // 
            // labemail
            // 
            this.labemail.AutoSize = true;
            this.labemail.Location = new Point(212, 238);
            this.labemail.Name = "labemail";
            this.labemail.Text = "E-mail";
            // 
            // txtemail
            // 
            this.txtemail.Location = new Point(215, 254);
            this.txtemail.MaxLength = 100;
            this.txtemail.Name = "txtemail";
            this.txtemail.Size = new Size(195, 20);
            this.txtemail.TabIndex = 11;
            // 
            // labwww
            // 
            this.labwww.AutoSize = true;
            this.labwww.Location = new Point(7, 280);
            this.labwww.Name = "labwww";
            this.labwww.Text = "Strona www";
            // 
            // txtwww
            // 
            this.txtwww.Location = new Point(10, 296);
            this.txtwww.MaxLength = 100;
            this.txtwww.Name = "txtwww";
            this.txtwww.Size = new Size(400, 20);
            this.txtwww.TabIndex = 12;
            // 
            // labuwagi
            // 
            this.labuwagi.AutoSize = true;
            this.labuwagi.Location = new Point(7, 322);
            this.labuwagi.Name = "labuwagi";
            this.labuwagi.Text = "Uwagi";
            // 
            // txtuwagi
            // 
            this.txtuwagi.Location = new Point(10, 338);
            this.txtuwagi.MaxLength = 1000;
            this.txtuwagi.Multiline = true;
            this.txtuwagi.Name = "txtuwagi";
            this.txtuwagi.ScrollBars = ScrollBars.Vertical;
            this.txtuwagi.Size = new Size(400, 46);
            this.txtuwagi.TabIndex = 13;
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new Point(254, 392);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new Size(75, 23);
            this.butZapisz.TabIndex = 14;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new Point(335, 392);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new Size(75, 23);
            this.butAnuluj.TabIndex = 15;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new EventHandler(this.butAnuluj_Click);
            // 
            // karSW
            // 
            this.ClientSize = new Size(569, 520);
            this.ControlBox = false;
            this.Controls.Add(this.tabSW);
            this.Name = "karSW";
            this.Load += new EventHandler(this.karSW_Load);
            this.FormClosing += new FormClosingEventHandler(this.karSW_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bindSW)).EndInit();
            this.tabSW.ResumeLayout(false);
            this.tabKartoteka.ResumeLayout(false);
            this.tabKartoteka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSW)).EndInit();
            this.toolSW.ResumeLayout(false);
            this.toolSW.PerformLayout();
            this.tabDokument.ResumeLayout(false);
            this.groupNaglowek.ResumeLayout(false);
            this.groupNaglowek.PerformLayout();
            this.groupDane.ResumeLayout(false);
            this.groupDane.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
