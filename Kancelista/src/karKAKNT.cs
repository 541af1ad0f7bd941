/*
 * Shows the kan_kontakty records in two ways: as a filterable, sortable grid on the first tab of
 * tabKAKNT, and as an edit card for one record on the second tab. The form behaves differently
 * when its parent control is named panZasobnik. Load binds a DataTable, filled through an
 * OleDbDataAdapter, to the grid via bindKAKNT. KartotekaOdswiez then rebuilds the query from
 * komSELECT, the condition returned by FunProg.KontaktyWarDostep, the user's column filter and
 * komORDER, and reselects a row by knt_id. DokumentWczytaj copies one record into the card, and
 * DokumentZapisz turns the card back into an INSERT or UPDATE by replacing tokens in a command
 * text. The zmieniono_dane flag tracks unsaved edits: it is set by key presses and by picking a
 * contractor or representative, cleared after every load, save or refresh, and checked by
 * DokumentMoznaZamknac before the card is replaced.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Kancelista
{
    /// <summary>
    /// One instance serves both placements. Whether Parent.Name equals "panZasobnik" decides which
    /// toolbar buttons show, whether the contractor and representative pick buttons stay disabled,
    /// and how the host panel width is adjusted. On the card, txtidknt holding "" or "(nowy)" means
    /// the next save inserts a new row; any other text is taken as the knt_id to update.
    /// </summary>
    public class karKAKNT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed on to FunProg.ZasobnikOpen calls so that dictionary and report panels can be
        /// opened from this form.
        /// </summary>
        private TreeView akt_treemenu;
        /// <summary>
        /// Host panel whose Width this form enlarges so that the card fits; also cast to reach its
        /// mdiMenu parent in toolKAKNT_butlewo_Click.
        /// </summary>
        private Panel akt_zasobnik;
        /// <summary>
        /// Record to select after the first load; values of zero or less mean no initial selection.
        /// </summary>
        private int start_id;
        /// <summary>
        /// Replaced on every refresh, so SelectCommand.CommandText always holds the query behind
        /// the visible rows, including filter and sort; the print and report methods reuse that
        /// text.
        /// </summary>
        private OleDbDataAdapter adapter;
        /// <summary>
        /// The same DataTable instance is cleared and refilled on each refresh rather than
        /// replaced, so bindKAKNT and the grid stay bound to it.
        /// </summary>
        private DataTable tablica;
        /// <summary>
        /// Last tabDokument height that was laid out; lets tabDokument_Resize skip repeated events
        /// that carry an unchanged height.
        /// </summary>
        private int ost_tabdokwys;
        /// <summary>
        /// True when the card may hold unsaved edits; DokumentMoznaZamknac asks to save only while
        /// it is set.
        /// </summary>
        private bool zmieniono_dane;

        private IContainer components;
        private TabPage tabKartoteka;
        private ToolStrip toolKAKNT;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cmbfiltr;
        private ToolStripTextBox txtfiltr;
        private ToolStripButton butfiltr;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripButton toolKAKNT_butdodaj;
        private ToolStripButton toolKAKNT_butedycja;
        private ToolStripButton toolKAKNT_butusun;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tabDokument;
        private DataGridView gridKAKNT;
        private ContextMenuStrip mnuKAKNT;
        private ToolStripMenuItem mnuKAKNTNowy;
        private ToolStripMenuItem mnuKAKNTPopraw;
        private ToolStripMenuItem mnuKAKNTUsun;
        private ToolStripSeparator menuContextSep1;
        private ToolStripMenuItem mnuKAKNTDrukujKartoteka;
        private BindingSource bindKAKNT;
        private ToolStripSeparator menuContextSep3;
        private ToolStripMenuItem mnuKAKNTZapamietaj;
        private ToolStripButton toolKAKNT_butzamknij;
        private ToolStripMenuItem mnuKAKNTSzukaj;
        private ToolStripSeparator menuContextSep2;
        private ToolStripButton toolKAKNT_butprzypnij;
        private GroupBox groupNaglowek;
        private TextBox txtidknt;
        private Button butnasknt;
        private Label labidkon;
        private GroupBox groupKontakt;
        private Label labNasKontakt;
        private ComboBox cmbnasgrupa;
        private DateTimePicker txtnasgodz;
        private Label labNasGodz;
        private DateTimePicker txtnasdata;
        private Label labNasData;
        private Button butAnuluj;
        private Button butZapisz;
        private TextBox txtwprowadzil;
        private Label labWprowadzil;
        private Button butpopknt;
        private ComboBox cmbnasknt;
        private Label labNastepny;
        private ComboBox cmbpopknt;
        private Label labPoprzedni;
        private TextBox txtnasuwagi;
        private Label labNasMiejsce;
        private SplitContainer splitKontakt;
        private TabControl tabKontakt;
        private TabPage tabKontrahent;
        private TextBox txtkon_id;
        private Button butwpiszkon;
        private TextBox txtkon_nazwa;
        private Label labKontrahent;
        private TabPage tabPage3;
        private ListView lstdokumenty;
        private ColumnHeader coldokument;
        private ColumnHeader coldata;
        private ColumnHeader coldotyczy;
        private Panel panTemat;
        private TextBox txtprzed_id;
        private DateTimePicker txtdata;
        private Label labData;
        private Label labPrzed;
        private Label labGodzina;
        private DateTimePicker txtgodz;
        private Button butwpiszprzed;
        private Label labRodzaj;
        private ComboBox cmbslokntgru;
        private ComboBox cmbprzed;
        private Label labTemat;
        private TextBox txttemat;
        private TextBox txtmiejsce;
        private Label labMiejsce;
        private TabControl tabNotatki;
        private TabPage tabNatatka;
        private TextBox txtnotatka;
        private TabPage tabUczestnicy;
        private TextBox txtinni;
        private Label labInni;
        private CheckedListBox cblistoni;
        private Label labOni;
        private CheckedListBox cblistmy;
        private Label labMy;
        private Label labZakres;
        private ComboBox cmbzakres;
        private TextBox txtuser_id;
        private MainTabControl tabKAKNT;
        private ToolStripMenuItem mnuKAKNTOdswiez;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuKAKNTDrukujNotatka;
        private ToolStripButton toolKAKNT_butlewo;
        private ToolStripDropDownButton cmbznak;
        private ToolStripMenuItem zmbznakrowna;
        private ToolStripMenuItem cmbznakpodobna;
        /// <summary>
        /// Columns from joined tables are aliased as alias__column (for example g__nazwa). The
        /// filter code turns "__" back into "." to rebuild g.nazwa for the WHERE clause, so new
        /// joined columns must follow the same pattern. REPLACE flattens the CR LF that
        /// DokumentWpiszKontrahenta puts between name and address into ", ". "WHERE 1 = 1" lets
        /// every later condition be appended with a leading connector.
        /// </summary>
        private static string komSELECT = "SELECT k.knt_id, u.symbol AS u__symbol, g.nazwa AS g__nazwa, k.data, k.temat, p.nazwa AS p__nazwa, REPLACE(k.kon_nazwa, NCHAR(13)+ NCHAR(10),', ') AS k__kon_nazwa, k.notatka, k.users_ids " +
                "FROM kan_kontakty AS k " +
                "JOIN slo_kontakty_grupy g ON k.grupa_id = g.grupa_id " +
                "JOIN db_users AS u ON k.wpr_user_id = u.user_id " +
                "LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id " +
                "WHERE 1 = 1 ";
        /// <summary>
        /// Static, so one value is shared by every open instance of this form;
        /// gridKAKNT_ColumnHeaderMouseClick rewrites it and each refresh appends it after the WHERE
        /// part.
        /// </summary>
        private static string komORDER = " ORDER BY k.data DESC";

        /// <summary>
        /// Only stores the arguments; nothing touches the database until the Load event.
        /// </summary>
        public karKAKNT(TreeView par_treemenu, Panel par_zasobnik, int par_id)
        {
            this.InitializeComponent();

            this.akt_zasobnik = par_zasobnik;
            this.akt_treemenu = par_treemenu;

            start_id = par_id;
        }

        /// <summary>
        /// Runs once when the form is shown. It adapts the chrome to the placement, binds the grid,
        /// names the columns, fills the card's dictionary lists and restores the saved filter. Only
        /// then does it optionally jump to start_id, because that selection needs the bound grid.
        /// </summary>
        private void karKAKNT_Load(object sender, EventArgs e)
        {
            this.gridKAKNT.DoubleBuffered(true);

            if (this.toolKAKNT.Renderer is ToolStripProfessionalRenderer)
                ((ToolStripProfessionalRenderer)this.toolKAKNT.Renderer).RoundedEdges = false;

            // Inside the panel the card cannot open other panels, so the pick buttons are
            // disabled, and the pin button mirrors ParSys.ZasobnikResize inversely.
            if (this.Parent.Name == "panZasobnik")
            {
                this.butwpiszkon.Enabled = false;
                this.butwpiszprzed.Enabled = false;

                this.toolKAKNT_butprzypnij.Checked = !ParSys.ZasobnikResize;
            }
            else
            {
                this.toolKAKNT_butlewo.Visible = false;
                // Publishes the width the card needs plus a margin. With the designer sizes this
                // is 518 + 2 * 8 + 13 = 547.
                ParSys.RunTimeSzerDok = this.groupNaglowek.Width + 2 * this.groupNaglowek.Left + 13;
                this.toolKAKNT_butzamknij.Visible = false;
                this.toolKAKNT_butprzypnij.Visible = false;
                // Outside the panel, the host panel is shrunk to ParProg.ZasobnikMinSzer only when
                // resizing is enabled.
                if (ParSys.ZasobnikResize) this.akt_zasobnik.Width = ParProg.ZasobnikMinSzer;
            }

            if (ParProg.WidokZakladkiGora) this.tabKAKNT.Alignment = TabAlignment.Top;

            // The Tag carries the table name, matching the name passed to FunSys.ListViewRefresh
            // after a save.
            this.Tag = "kan_kontakty";
            try
            {
                // The first fill uses only the access condition and the default order; user
                // filters are applied later by KartotekaOdswiez.
                this.adapter = new OleDbDataAdapter(komSELECT + FunProg.KontaktyWarDostep() + komORDER, ParSys.BazaConStr);
                this.tablica = new DataTable();
                this.tablica.TableName = "kan_kontakty";
                this.adapter.Fill(this.tablica);
                this.bindKAKNT.DataSource = this.tablica;
                this.gridKAKNT.DataSource = this.bindKAKNT;

                // Programmatic sort mode stops the grid from sorting locally. A header click
                // instead reaches gridKAKNT_ColumnHeaderMouseClick, which re-queries with a new
                // ORDER BY.
                for (int i = 0; i < this.gridKAKNT.Columns.Count; i++)
                {
                    this.gridKAKNT.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                // These indexers use the column aliases from komSELECT; renaming an alias there
                // without changing it here makes the lookup throw and sends Load into its catch
                // block.
                this.gridKAKNT.Columns["knt_id"].HeaderCell.Value = "Nr";
                this.gridKAKNT.Columns["knt_id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.gridKAKNT.Columns["users_ids"].HeaderCell.Value = "Uczestnicy";
                this.gridKAKNT.Columns["users_ids"].Visible = false;
                this.gridKAKNT.Columns["u__symbol"].HeaderCell.Value = "Wprowadził";
                this.gridKAKNT.Columns["g__nazwa"].HeaderCell.Value = "Rodzaj";
                this.gridKAKNT.Columns["data"].HeaderCell.Value = "Data, godz.";
                this.gridKAKNT.Columns["temat"].HeaderCell.Value = "Temat, dotyczy";
                this.gridKAKNT.Columns["notatka"].HeaderCell.Value = "Notatka";
                this.gridKAKNT.Columns["p__nazwa"].HeaderCell.Value = "Przedstawiciel";
                this.gridKAKNT.Columns["k__kon_nazwa"].HeaderCell.Value = "Nazwa kontrahenta";

                this.gridKAKNT.ReadOnly = true;
                // Column 0 is knt_id; the rest of the form reads Cells[0] and casts it to long to
                // get the record id.
                this.gridKAKNT.Columns[0].Width = 40;

                this.gridKAKNT.RowHeadersWidth = 25;

                // The suffix makes Text differ between placements, so saved grid layouts keyed by
                // Text are kept separately for each.
                if (this.Parent.Name == "panZasobnik")
                    this.Text += " - Zasobnik";

                // Automatic column sizing is used only when no stored layout was applied.
                if (!FunSys.WygladGridOdczyt(this.Text, this.gridKAKNT))
                    this.gridKAKNT.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                FunSys.ComboFiltrPopulate(this.cmbfiltr, this.gridKAKNT, "knt_id, grupa_id");
                // Marks the card as new until a record is loaded.
                this.txtidknt.Text = "(nowy)";

                FunBaza.ComboBoxPopulate(this.cmbslokntgru, "SELECT grupa_id, nazwa FROM slo_kontakty_grupy ORDER BY nazwa", "", "");
                // The "(brak)" item carries value "0", meaning no planned next contact.
                // DokumentZapisz then writes nulls, and cmbnasgrupa_SelectedIndexChanged disables
                // the date pickers.
                FunBaza.ComboBoxPopulate(this.cmbnasgrupa, "SELECT grupa_id, nazwa FROM slo_kontakty_grupy ORDER BY nazwa", "(brak)", "0");
                // Only non-virtual users are listed, and the current user starts out checked.
                FunBaza.CheckListBoxPopulate(this.cblistmy, "SELECT user_id, nazwa FROM db_users WHERE wirtualny != 1 ORDER BY nazwa", ParSys.UserID.ToString());

                // Navigation stays disabled until a stored record is loaded into the card.
                NawigatorEnable(false);

                // Must follow ComboFiltrPopulate, because restoring the filter column looks its
                // text up among the items just added.
                this.PoczatkoweOdczyt();

                if (start_id > 0)
                    this.KartotekaOdswiez(start_id);
            }
            catch (System.Exception exc)
            {
                FunSys.ErrorHandler(exc, "Błąd dostępu do danych", "Tablica: " + this.tablica.TableName);
                return;
            }
        }

        /// <summary>
        /// Restores the filter column and comparison operator saved by PoczatkoweZapisz.
        /// </summary>
        private void PoczatkoweOdczyt()
        {
            // FindStringExact returns -1 for an unknown or empty text, which leaves no column
            // selected, so filtering stays off until one is chosen.
            string odczytano = FunReg.ProgKeyRead("Kontakty filtr", "");
            int index = this.cmbfiltr.FindStringExact(odczytano);
            this.cmbfiltr.SelectedIndex = index;

            // Only a single-character value ("=" or "~") is accepted; anything else keeps the
            // designer default "~".
            odczytano = FunReg.ProgKeyRead("Kontakty operator filtr", "");
            if (odczytano.Length == 1)
            {
                this.cmbznak.Text = odczytano;
            }
        }

        /// <summary>
        /// Saves on form closing, and only when a filter column is selected, so the previously
        /// stored values survive a session without one.
        /// </summary>
        private void PoczatkoweZapisz()
        {
            if (this.cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave("Kontakty filtr", this.cmbfiltr.Text);
                FunReg.ProgKeySave("Kontakty operator filtr", this.cmbznak.Text);
            }
        }

        /// <summary>
        /// Re-queries the grid and keeps or restores the selection. A par_id of 0 means "keep the
        /// row that is selected now"; a positive par_id selects that knt_id. When the card tab is
        /// active, the card is reloaded from the same record.
        /// </summary>
        public void KartotekaOdswiez(long par_id)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Reapplies the tab position from ParProg.WidokZakladkiGora, because that setting may
            // change while the form is open.
            if (ParProg.WidokZakladkiGora)
            {
                if (this.tabKAKNT.Alignment != TabAlignment.Top) this.tabKAKNT.Alignment = TabAlignment.Top;
            }
            else if (this.tabKAKNT.Alignment != TabAlignment.Bottom) this.tabKAKNT.Alignment = TabAlignment.Bottom;

            int wiersz_gridu = 0;
            // With par_id 0, the currently selected row's knt_id becomes the target, so the
            // selection survives the refresh.
            if (this.gridKAKNT.CurrentRow != null && par_id == 0 && this.gridKAKNT.SelectedRows.Count > 0)
            {
                par_id = (long)this.gridKAKNT.SelectedRows[0].Cells[0].Value;
            }

            // Clearing instead of creating a new table keeps the existing bindings alive.
            this.tablica.Clear();

            string wart_where = FunProg.KontaktyWarDostep();

            // A filter applies only when both a value and a column are given; otherwise only the
            // access condition limits the rows.
            if (this.txtfiltr.Text != null && this.txtfiltr.Text.Length > 0 && this.cmbfiltr.SelectedItem != null)
            {
                ComboItemString pole = (ComboItemString)this.cmbfiltr.SelectedItem;
                // "*" becomes the LIKE wildcard and single quotes are doubled. Example: typing
                // O'Ne*l gives O''Ne%l.
                string wartfiltr = this.txtfiltr.Text.Replace("*", "%").Replace("'", "''");
                // With "~" a leading % is added unless one is already there, and a trailing % is
                // always appended. So "ab" becomes '%ab%' (contains) under "~" and 'ab%' (starts
                // with) under "=".
                if (this.cmbznak.Text == "~" && wartfiltr.Substring(0, 1) != "%") wartfiltr = "%" + wartfiltr;
                // The selected item's Value is the column name, e.g. "g__nazwa" becomes g.nazwa,
                // yielding " and g.nazwa LIKE '%ab%' ".
                wart_where += " and " + pole.Value.ToString().Replace("__", ".") + " LIKE '" + wartfiltr + "%' ";
            }
            string kom_sql = komSELECT + wart_where + komORDER;
            // The new adapter is kept so that printing and GetRaportData see the filtered and
            // sorted command.
            this.adapter = new OleDbDataAdapter(kom_sql, ParSys.BazaConStr);
            try
            {
                this.adapter.Fill(this.tablica);

                if (par_id > 0)
                {
                    // Find returns -1 when the id is not among the refilled rows; the range check
                    // below then leaves nothing selected.
                    wiersz_gridu = this.bindKAKNT.Find("knt_id", par_id);
                    this.bindKAKNT.Position = wiersz_gridu;
                }

                // The default selection is dropped first, so only the target row ends up selected
                // and current.
                if (this.gridKAKNT.SelectedRows.Count > 0)
                {
                    this.gridKAKNT.SelectedRows[0].Selected = false;
                    if (wiersz_gridu >= 0 & wiersz_gridu < this.gridKAKNT.Rows.Count)
                    {
                        this.gridKAKNT.Rows[wiersz_gridu].Selected = true;
                        this.gridKAKNT.CurrentCell = this.gridKAKNT[0, wiersz_gridu];
                        // The card is reloaded only when it is visible and a real id is known.
                        if (this.tabKAKNT.SelectedIndex == 1 & par_id > 0)
                        {
                            DokumentWczytaj(par_id);
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                FunSys.ErrorHandler(exc, "Błąd połączenia lub wykonania komendy SQL", kom_sql);
            }
            Cursor.Current = Cursors.Default;

            // A refresh counts as a clean state even when the card was not reloaded.
            zmieniono_dane = false;
        }

        private bool DokumentZapisz()
        {
            string kom_sql = "";
            // Two cases: the list has items but none is selected, or the list is empty. In the
            // empty case the user may open the slo_kontakty_grupy dictionary before retrying.
            if (this.cmbslokntgru.SelectedValue == null)
            {
                if (this.cmbslokntgru.Items.Count > 0)
                {
                    MessageBox.Show(this, "Nie został wybrany rodzaj kontaktu. Wybierz rodzaj z listy i spróbuj ponownie.", "Błąd zapisu danych kontaktu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.cmbslokntgru.Focus();
                    return false;
                }
                else
                {
                    if (MessageBox.Show(this, "Kontakt nie został przypisany do rodzaju kontaktów. Zdefiniuj rodzaje kontaktów i spróbuj ponownie. Chcesz zdefiniować rodzaje kontaktów teraz?", "Błąd zapisu danych kontaktu", MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "slo_kontakty_grupy", "", "", "");
                    }
                    this.cmbslokntgru.Focus();
                    return false;
                }
            }

            // sprawdza czy kontahent lub osoba jest zaznaczony.
            if (this.txtkon_nazwa.Text.Trim().Length == 0 & (txtprzed_id.Text.Length == 0 | txtprzed_id.Text == "0"))
            {
                MessageBox.Show(this, "Notatka musi być powiązana z kontrahentem lub przedstawicielem kontrahenta. Uzupełnij dane i spróbuj ponownie.", "Błąd zapisu danych kontaktu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (this.txttemat.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wprowadź temat notatki.", "Błąd zapisu danych kontaktu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txttemat.Focus();
                return false;
            }

            // The same empty-or-"(nowy)" test is repeated before execution to pick the insert
            // path.
            if (this.txtidknt.Text == "" | this.txtidknt.Text == "(nowy)")
            {
                // Text tokens sit inside quotes in the template and receive values escaped by
                // FunSys.SqlText. @nas_data is left unquoted because it may become null; its
                // quotes are added with the value. No token is a prefix of another (for example
                // @przed_id and @przeds_ids), so the order of the Replace calls does not matter.
                // @nowe_id is not replaced in this method.
                kom_sql = "INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, miejsce, notatka, kon_id, kon_nazwa, przed_id, kan_ids, users_ids, przeds_ids, uczest_inni, nas_grupa, nas_data, nas_uwagi, wpr_user_id, wpr_data ) " +
                    "VALUES (@nowe_id, '@data', @grupa_id, '@temat', '@miejsce', '@notatka', @kon_id, '@kon_nazwa', @przed_id, '@kan_ids', '@users_ids', '@przeds_ids', '@uczest_inni', @nas_grupa, @nas_data, '@nas_uwagi', @user_id, GETDATE())";
            }
            else
            {
                kom_sql = "UPDATE kan_kontakty SET data = '@data', grupa_id = @grupa_id, temat = '@temat', miejsce = '@miejsce', notatka = '@notatka', kon_id = @kon_id, kon_nazwa = '@kon_nazwa', przed_id = @przed_id, kan_ids = '@kan_ids', users_ids = '@users_ids', przeds_ids = '@przeds_ids', uczest_inni = '@uczest_inni', nas_grupa = @nas_grupa, nas_data = @nas_data, nas_uwagi = '@nas_uwagi', mod_user_id = @user_id, mod_data = GETDATE() " +
                "WHERE knt_id = " + this.txtidknt.Text;
            }

            // Date and time come from two pickers, so the date part of one is added to the time of
            // day of the other; "s" formats the result as sortable ISO, yyyy-MM-ddTHH:mm:ss.
            kom_sql = kom_sql.Replace("@data", (this.txtdata.Value.Date + this.txtgodz.Value.TimeOfDay).ToString("s"));
            // Safe to dereference here because the check at the top already returned when nothing
            // was selected.
            kom_sql = kom_sql.Replace("@grupa_id", this.cmbslokntgru.SelectedValue.ToString());
            kom_sql = kom_sql.Replace("@temat", FunSys.SqlText(this.txttemat.Text));
            kom_sql = kom_sql.Replace("@miejsce", FunSys.SqlText(this.txtmiejsce.Text));
            kom_sql = kom_sql.Replace("@notatka", FunSys.SqlText(this.txtnotatka.Text));

            kom_sql = kom_sql.Replace("@kon_nazwa", FunSys.SqlText(this.txtkon_nazwa.Text));
            // An empty kon_id becomes SQL null, which is the case for a free-text contractor or
            // for a representative without a contractor.
            if (this.txtkon_id.Text.Length == 0) kom_sql = kom_sql.Replace("@kon_id", "null"); else kom_sql = kom_sql.Replace("@kon_id", this.txtkon_id.Text);

            kom_sql = kom_sql.Replace("@kon_nazwa", FunSys.SqlText(this.txtkon_nazwa.Text));
            if (this.txtprzed_id.Text.Length == 0) kom_sql = kom_sql.Replace("@przed_id", "null"); else kom_sql = kom_sql.Replace("@przed_id", this.txtprzed_id.Text);

            // For an insert this user becomes wpr_user_id; for an update, mod_user_id.
            kom_sql = kom_sql.Replace("@user_id", ParSys.UserID.ToString());

            // The participant and document lists are saved as strings of the checked values, and
            // DokumentWczytaj restores the same fields with the matching SetCheckedValue helpers.
            kom_sql = kom_sql.Replace("@kan_ids", FunBaza.ListViewGetCheckedValue(this.lstdokumenty));
            kom_sql = kom_sql.Replace("@users_ids", FunBaza.CheckListBoxGetCheckedValue(this.cblistmy));
            kom_sql = kom_sql.Replace("@przeds_ids", FunBaza.CheckListBoxGetCheckedValue(this.cblistoni));
            kom_sql = kom_sql.Replace("@uczest_inni", FunSys.SqlText(this.txtinni.Text));

            // Only a group value above zero stores a planned contact. Both the "(brak)" value 0
            // and no selection store null group and date and an empty remark.
            if (this.cmbnasgrupa.SelectedValue != null)
            {
                if (Convert.ToInt32(this.cmbnasgrupa.SelectedValue) > 0)
                {
                    kom_sql = kom_sql.Replace("@nas_grupa", this.cmbnasgrupa.SelectedValue.ToString());
                    kom_sql = kom_sql.Replace("@nas_data", "'" + (this.txtnasdata.Value.Date + this.txtnasgodz.Value.TimeOfDay).ToString("s") + "'");
                    kom_sql = kom_sql.Replace("@nas_uwagi", FunSys.SqlText(this.txtnasuwagi.Text));
                }
                else
                {
                    kom_sql = kom_sql.Replace("@nas_grupa", "null");
                    kom_sql = kom_sql.Replace("@nas_data", "null");
                    kom_sql = kom_sql.Replace("@nas_uwagi", "");
                }
            }
            else
            {
                kom_sql = kom_sql.Replace("@nas_grupa", "null");
                kom_sql = kom_sql.Replace("@nas_data", "null");
                kom_sql = kom_sql.Replace("@nas_uwagi", "");
            }

            // Inserts go through ExecuteInsertAutoId together with a max(knt_id) query. The
            // resulting id is used to reselect the new row.
            if (this.txtidknt.Text == "" | this.txtidknt.Text == "(nowy)")
            {
                int lastid = FunBaza.ExecuteInsertAutoId(kom_sql, "SELECT max(knt_id) FROM kan_kontakty");
                // A result of zero or less counts as failure and falls through to return false,
                // leaving the card and the flag unchanged.
                if (lastid > 0)
                {
                    KartotekaOdswiez(lastid);
                    // Inside the panel, other list views showing kan_kontakty are told to refresh,
                    // since the main grid is not the only one visible.
                    if (this.Parent.Name == "panZasobnik")
                        FunSys.ListViewRefresh("kan_kontakty");
                    zmieniono_dane = false;
                    return true;
                }
            }
            else
            {
                // Updates refresh on the id taken from txtidknt, which holds the number loaded by
                // DokumentWczytaj.
                if (FunBaza.ExecuteNonQuery( kom_sql))
                {
                    int wybierz_id = Convert.ToInt32(this.txtidknt.Text);
                    this.KartotekaOdswiez(wybierz_id);
                    if (this.Parent.Name == "panZasobnik")
                        FunSys.ListViewRefresh("kan_kontakty");
                    zmieniono_dane = false;
                    return true;
                }
            }
            // Reached when the insert or update reports failure.
            return false;
        }

        /// <summary>
        /// Loads one contact into the card, sets edit permission through
        /// FunProg.KontaktMoznaEdytowac, fills the representative, participant and document lists
        /// for its contractor, and refreshes navigation. It returns false and refreshes the grid
        /// when the record no longer exists.
        /// </summary>
        private bool DokumentWczytaj(long par_idknt)
        {
            // The reader stays open while the card is filled and is closed before the author
            // lookup, which runs its own query.
            string kom_sql = "SELECT * FROM kan_kontakty WHERE knt_id = " + par_idknt.ToString();
            OleDbDataReader odtwor = FunBaza.ExecuteReader(kom_sql);
            odtwor.Read();
            if (odtwor != null && odtwor.HasRows)
            {
                //sprawdza wtarunek dostepu do kontrahenta.
                long knt_id = (long)odtwor["knt_id"];
                // The casts require knt_id to come back as a 64-bit and wpr_user_id as a 32-bit
                // integer; any other column type throws here.
                int wpr_user_id = (int)odtwor["wpr_user_id"];

                // When editing is not allowed, the card is shown read-only and the save button
                // disabled.
                if (FunProg.KontaktMoznaEdytowac(knt_id, wpr_user_id) == true)
                {
                    this.UstawPolaEnabled(true);
                }
                else this.UstawPolaEnabled(false);

                string kompon;
                string komlsa;

                // t1 - data, notatka
                this.txtdata.Value = (DateTime)odtwor["data"];
                // Both pickers receive the full value; one displays the date and the other, with
                // format HH:mm, the time.
                this.txtgodz.Value = (DateTime)odtwor["data"];
                // t2 - przedstawiciel/kontrahent
                // t3 - natatka
                this.txtidknt.Text = odtwor["knt_id"].ToString();
                // Selects the contact type by its stored grupa_id.
                FunBaza.ComboBoxSetValue(this.cmbslokntgru, odtwor["grupa_id"].ToString());

                // t2
                this.txtkon_id.Text = odtwor["kon_id"].ToString();
                // kompon will select representatives and komlsa the document list; both stay empty
                // when there is neither a contractor nor a representative, and the related lists
                // are then left as they were.
                kompon = "";
                komlsa = "";
                if (this.txtkon_id.Text.Length > 0)
                {
                    DokumentLockKontrahenta(Convert.ToBoolean(this.txtkon_id.Text.Length));
                    kompon = "SELECT przed_id, nazwa FROM slo_przedstawiciele WHERE kon_id = " + this.txtkon_id.Text + " ORDER BY nazwa";
                    // Documents of the contractor, newest first, each labelled with symbol and
                    // number.
                    komlsa = "SELECT d.kan_id, s.symbol + ' ' + d.dok_numer, d.dok_data, d.dok_dotyczy " +
                        "FROM kan_dokumenty As d, slo_dokumenty As s " +
                        "WHERE d.dok_id = s.dok_id AND d.kon_id = " + this.txtkon_id.Text + " ORDER BY d.dok_data DESC";
                }
                this.txtkon_nazwa.Text = odtwor["kon_nazwa"].ToString();

                this.txtprzed_id.Text = odtwor["przed_id"].ToString();
                // With a stored representative, the query also takes that person by id, so a
                // representative no longer tied to this contractor still appears. Example: kon_id
                // 5 and przed_id 9 give "kon_id = 5 or przed_id = 9".
                if (this.txtprzed_id.Text.Length > 0)
                {
                    if (this.txtkon_id.Text.Length > 0)
                        kompon = "SELECT przed_id, nazwa FROM slo_przedstawiciele WHERE (kon_id = " + this.txtkon_id.Text + " or przed_id = " + this.txtprzed_id.Text + ") ORDER BY nazwa";
                    else
                        kompon = "SELECT przed_id, nazwa FROM slo_przedstawiciele WHERE przed_id = " + this.txtprzed_id.Text + " ORDER BY nazwa";
                }
                if (kompon.Length > 0)
                {
                    FunBaza.ComboBoxPopulate(this.cmbprzed, kompon, "(brak)", "0");
                    FunBaza.CheckListBoxPopulate(this.cblistoni, kompon, "");
                    // przed_id is written again after the lists are populated, because filling
                    // cmbprzed can raise cmbprzed_SelectedIndexChanged, which rewrites txtprzed_id
                    // from the combo.
                    this.txtprzed_id.Text = odtwor["przed_id"].ToString();
                    FunBaza.ComboBoxSetValue(this.cmbprzed, this.txtprzed_id.Text);
                }

                // Documents already linked through kan_ids are added to the contractor's own
                // documents, or listed alone when there is no contractor, so every checked link is
                // visible.
                if (odtwor["kan_ids"].ToString().Length > 0)
                {
                    if (this.txtkon_id.Text.Length > 0)
                    {
                        // The OR keeps linked documents that belong to another contractor.
                        komlsa = "SELECT d.kan_id, s.symbol + ' ' + d.dok_numer, d.dok_data, d.dok_dotyczy " +
                            "FROM kan_dokumenty As d, slo_dokumenty As s " +
                            "WHERE d.dok_id = s.dok_id AND (kon_id = " + this.txtkon_id.Text + " OR kan_id IN (" + odtwor["kan_ids"].ToString() + ")) " +
                            "ORDER BY dok_data DESC";
                    }
                    else
                    {
                        komlsa = "SELECT d.kan_id, s.symbol + ' ' + d.dok_numer, d.dok_data, d.dok_dotyczy " +
                            "FROM kan_dokumenty As d, slo_dokumenty As s " +
                            "WHERE d.dok_id = s.dok_id AND kan_id IN (" + odtwor["kan_ids"].ToString() + ") " +
                            "ORDER BY dok_data DESC";
                    }
                }
                if (komlsa.Length > 0)
                {
                    // The list has to be filled before the stored kan_ids can be checked in it.
                    FunBaza.ListViewPopulate(this.lstdokumenty, komlsa, "");
                    FunBaza.ListViewSetCheckedValue(this.lstdokumenty, odtwor["kan_ids"].ToString());
                }

                // t3
                this.txttemat.Text = odtwor["temat"].ToString();
                // Subject, place and note text are copied unchanged from their columns.
                this.txtmiejsce.Text = odtwor["miejsce"].ToString();
                this.txtnotatka.Text = odtwor["notatka"].ToString();

                // The participant checks are applied after all lists are filled; cblistoni must
                // already hold the representatives queried above.
                FunBaza.ListViewSetCheckedValue(this.lstdokumenty, odtwor["kan_ids"].ToString());
                FunBaza.CheckListBoxSetCheckedValue(this.cblistmy, odtwor["users_ids"].ToString());
                FunBaza.CheckListBoxSetCheckedValue(this.cblistoni, odtwor["przeds_ids"].ToString());
                this.txtinni.Text = odtwor["uczest_inni"].ToString();

                FunBaza.ComboBoxSetValue(this.cmbnasgrupa, odtwor["nas_grupa"].ToString());
                this.txtnasuwagi.Text = odtwor["nas_uwagi"].ToString();
                // A null planned date leaves both pickers at their previous values.
                if (odtwor["nas_data"] != DBNull.Value)
                {
                    this.txtnasdata.Value = (DateTime)odtwor["nas_data"];
                    this.txtnasgodz.Value = (DateTime)odtwor["nas_data"];
                }
                // Closed before ExecuteSelectStr, which runs the next query.
                odtwor.Close();

                // The tab caption shows the loaded number, e.g. "Edycja: 120".
                this.tabDokument.Text = "Edycja: " + this.txtidknt.Text;
                // txtwprowadzil receives "group / name" of the author, or "???" when no user row
                // is found; txtuser_id gets the same text for a moment and is then overwritten
                // with the numeric id.
                this.txtuser_id.Text = this.txtwprowadzil.Text = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' + u.nazwa " +
                    "FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " +
                    "WHERE u.user_id = " + wpr_user_id, "???");
                // Defaults the navigation scope to the first item, "Kontrahent". Setting the index
                // raises cmbzakres_SelectedIndexChanged, so the navigation lists may be filled
                // twice on the first load.
                if (this.cmbzakres.Text.Length == 0) this.cmbzakres.SelectedIndex = 0;
                // The numeric id is what the "Wprowadził" navigation scope compares against
                // wpr_user_id.
                this.txtuser_id.Text = wpr_user_id.ToString();
                // Fills the previous and next lists from the ids now on the card.
                this.DokumentOdczytNawigacja(this.txtidknt.Text, this.txtkon_id.Text, this.txtprzed_id.Text, this.txtuser_id.Text);
                this.zmieniono_dane = false;
                return true;
            }
            else
            {
                // With no row found, the card reverts to the new-record state and the grid is
                // re-queried so the missing row disappears.
                this.tabDokument.Text = "Nowy kontakt";
                NawigatorEnable(false);
                odtwor.Close();
                MessageBox.Show("Brak aktualnego rekordu. Kartoteka zostanie automatycznie odświeżona.", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Calling with 0 keeps whatever grid row is selected.
                this.KartotekaOdswiez(0);
            }

            return false;
        }

        /// <summary>
        /// Changing the scope only rebuilds the previous and next lists for the current card.
        /// </summary>
        private void cmbzakres_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DokumentOdczytNawigacja(this.txtidknt.Text, this.txtkon_id.Text, this.txtprzed_id.Text, this.txtuser_id.Text);
        }

        /// <summary>
        /// Fills cmbpopknt with contacts having a lower knt_id and cmbnasknt with those having a
        /// higher one, within the scope chosen in cmbzakres and the access condition. A button is
        /// enabled only when its list has entries. Example: current 120, contractor 7 and scope
        /// "Kontrahent" give prev "kon_id = 7 And knt_id &lt; 120 … ORDER BY knt_id DESC".
        /// </summary>
        private void DokumentOdczytNawigacja(string par_kntid, string par_konid, string par_przedid, string par_userid)
        {
            string komPop = "";
            string komNas = "";

            NawigatorEnable(true);

            // Missing ids become 0 so the SQL stays well formed; such a scope then matches only
            // rows stored with id 0.
            if (par_konid == "") par_konid = "0";
            if (par_przedid == "") par_przedid = "0";

            if (this.cmbzakres.Text == "Kontrahent")
            {
                // Each item is labelled with its number and the date in style 103 (dd/mm/yyyy);
                // prev is sorted descending so the nearest earlier contact comes first.
                komPop = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k WHERE kon_id = " + par_konid + " And knt_id < " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id DESC";
                komNas = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k " +
                    " WHERE kon_id = " + par_konid + " And knt_id > " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id ";
            }
            else if (this.cmbzakres.Text == "Przedstawiciel")
            {
                komPop = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k " +
                    " WHERE przed_id = " + par_przedid + " And knt_id < " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id DESC";
                komNas = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k " +
                    " WHERE przed_id = " + par_przedid + " And knt_id > " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id ";
            }
            else if (this.cmbzakres.Text == "Wprowadził")
            {
                komPop = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k " +
                    " WHERE wpr_user_id = " + par_userid + " And knt_id < " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id DESC";
                komNas = "SELECT knt_id, LTRIM(STR(knt_id)) + ' z ' + CONVERT(nvarchar(10), data, 103) " +
                    "FROM kan_kontakty AS k " +
                    " WHERE wpr_user_id = " + par_userid + " And knt_id > " + par_kntid + FunProg.KontaktyWarDostep() + " ORDER BY knt_id ";
            }
            // When cmbzakres has no matching text, both queries stay empty and the lists keep
            // their earlier contents, so the buttons follow those leftovers.
            if (komPop.Length > 0)
                FunBaza.ComboBoxPopulate(this.cmbpopknt, komPop, "", "0");

            if (this.cmbpopknt.Items.Count > 0) this.butpopknt.Enabled = true; else this.butpopknt.Enabled = false;

            if (komNas.Length > 0)
                FunBaza.ComboBoxPopulate(this.cmbnasknt, komNas, "", "0");

            if (this.cmbnasknt.Items.Count > 0) this.butnasknt.Enabled = true; else this.butnasknt.Enabled = false;
        }

        /// <summary>
        /// Switches every card input between editable and read-only in one place, so a new control
        /// has to be added here to respect KontaktMoznaEdytowac.
        /// </summary>
        private void UstawPolaEnabled(bool par_ustaw)
        {
            this.txtdata.Enabled = par_ustaw;
            this.txtgodz.Enabled = par_ustaw;
            this.txtkon_nazwa.ReadOnly = !par_ustaw;
            this.butwpiszkon.Enabled = par_ustaw;
            this.cmbslokntgru.Enabled = par_ustaw;
            this.cmbprzed.Enabled = par_ustaw;
            this.butwpiszprzed.Enabled = par_ustaw;
            this.lstdokumenty.Enabled = par_ustaw;
            this.txttemat.ReadOnly = !par_ustaw;
            this.txtmiejsce.ReadOnly = !par_ustaw;
            this.txtnotatka.ReadOnly = !par_ustaw;
            this.cblistmy.Enabled = par_ustaw;
            this.cblistoni.Enabled = par_ustaw;
            this.txtinni.ReadOnly = !par_ustaw;
            this.cmbnasgrupa.Enabled = par_ustaw;
            this.txtnasdata.Enabled = par_ustaw;
            this.txtnasgodz.Enabled = par_ustaw;
            this.txtnasuwagi.ReadOnly = !par_ustaw;
            this.butZapisz.Enabled = par_ustaw;
            // In the panel placement the pick buttons stay disabled even in edit mode, matching
            // Load. & evaluates before &&, so Parent.Name is read only when Parent is not null.
            if (par_ustaw & this.Parent != null && this.Parent.Name == "panZasobnik")
            {
                this.butwpiszkon.Enabled = false;
                this.butwpiszprzed.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes after a Yes answer; No is the default button. Returns true only when the DELETE
        /// ran, and the caller refreshes the grid only in that case.
        /// </summary>
        private bool DokumentUsun(long par_idknt, string par_nazwa)
        {
            if (MessageBox.Show(this, "Notatka: " + par_nazwa + " - zostanie usunięty z bazy danych.\nUsunąć kontrahenta?", "Usuwanie kontrahenta", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                string kom_sql = "DELETE FROM kan_kontakty WHERE knt_id = " + par_idknt.ToString();
                if (FunBaza.ExecuteNonQuery(kom_sql))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Tab index 1 is the card; external callers use this to learn whether the card is showing.
        /// </summary>
        public bool DokumentZakladkaEdycja()
        {
            if (this.tabKAKNT.SelectedIndex == 1)
            {
                return true;
            }
            else return false;
        }

        // pusta karta: dzisiejsza data i godzina, nic nie wybrane, brak dokumentow
        private void DokumentAllClear()
        {
            // FunSys.ClearControls handles the generic controls; the lines below restore the
            // defaults it cannot know.
            FunSys.ClearControls(this.tabDokument);
            this.txtdata.Value = this.txtgodz.Value = this.txtnasdata.Value = this.txtnasgodz.Value = DateTime.Now;
            this.cmbslokntgru.SelectedIndex = -1;
            // Dropping the data sources empties the representative combo and the representative
            // participant list until a contractor is chosen.
            this.cmbprzed.DataSource = null;
            this.cblistoni.DataSource = null;
            FunBaza.CheckListBoxSetCheckedValue(this.cblistmy, ParSys.UserID.ToString());
            // Value "0" selects "(brak)", which also disables the next-contact pickers through
            // cmbnasgrupa_SelectedIndexChanged.
            FunBaza.ComboBoxSetValue(this.cmbnasgrupa, "0");
            this.lstdokumenty.Items.Clear();
        }

        /// <summary>
        /// Opens a blank, editable card. Both "" and "(nowy)" count as new, so the save inserts
        /// whether or not clearing wiped the marker.
        /// </summary>
        private void toolKAKNT_butdodaj_Click(object sender, EventArgs e)
        {
            this.txtidknt.Text = "(nowy)";
            this.DokumentAllClear();
            this.tabDokument.Text = "Nowy kontakt";
            NawigatorEnable(false);
            this.UstawPolaEnabled(true);
            this.tabKAKNT.SelectedIndex = 1;
            this.txtdata.Focus();
        }

        private void menuContextNowy_Click(object sender, EventArgs e)
        {
            this.toolKAKNT_butdodaj_Click(sender, e);
        }

        /// <summary>
        /// Applies the filter; 0 keeps the selected row.
        /// </summary>
        private void toolSKAKNT_butfiltruj_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0);
        }

        private void menuContextOdswiez_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0);
        }

        /// <summary>
        /// Sends the selected row to the single-note report template. The report data is one
        /// pipe-separated string: form name|template|0|id|Notatka|Kontakty||filter description. The
        /// filter description is "aktualne" or column=value, e.g. "Temat=abc".
        /// </summary>
        private void menuContextDrukujNotatka_Click(object sender, EventArgs e)
        {
            if (this.gridKAKNT.SelectedRows.Count > 0)
            {
                string kom_szablon = "Kontakty\\Dokument\\Domyslny";
                string par_id = this.gridKAKNT.SelectedRows[0].Cells["knt_id"].Value.ToString();
                string opis_filtr = "aktualne";
                if (this.txtfiltr.Text.Length > 0) opis_filtr = this.cmbfiltr.Text + "=" + this.txtfiltr.Text;
                string dane_raport = this.Name + "|" + kom_szablon + "|" + "0" + "|" + par_id + "|" + "Notatka" + "|Kontakty" + "||" + opis_filtr;
                FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "pan_raport", dane_raport, this.adapter.SelectCommand.CommandText, "");
            }
        }
        /// <summary>
        /// Same packet as the note print, but with the grid-list template; the id still comes from
        /// the selected row.
        /// </summary>
        private void menuContextDrukujKartoteka_Click(object sender, EventArgs e)
        {
            if (this.gridKAKNT.SelectedRows.Count > 0)
            {
                string kom_szablon = "Kontakty\\Kartoteka\\Domyslny";
                string par_id = this.gridKAKNT.SelectedRows[0].Cells["knt_id"].Value.ToString();
                string opis_filtr = "aktualne";
                if (this.txtfiltr.Text.Length > 0) opis_filtr = this.cmbfiltr.Text + "=" + this.txtfiltr.Text;
                string dane_raport = this.Name + "|" + kom_szablon + "|" + "0" + "|" + par_id + "|" + "Notatka" + "|Kontakty" + "||" + opis_filtr;
                FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "pan_raport", dane_raport, this.adapter.SelectCommand.CommandText, "");
            }
        }

        private void butclose_Click(object sender, EventArgs e)
        {
            this.butAnuluj_Click(sender, e);
        }

        /// <summary>
        /// Discards the card without asking and returns to the grid; the flag is cleared, so no
        /// save prompt follows.
        /// </summary>
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            this.DokumentAllClear();
            this.tabDokument.Text = "Nowy kontakt";
            NawigatorEnable(false);
            this.tabKAKNT.SelectedIndex = 0;
            this.zmieniono_dane = false;
        }

        /// <summary>
        /// Enables or disables the whole previous/next navigator as a group.
        /// </summary>
        private void NawigatorEnable(bool opcja)
        {
            this.butpopknt.Enabled = opcja;
            this.butnasknt.Enabled = opcja;
            this.cmbpopknt.Enabled = opcja;
            this.cmbnasknt.Enabled = opcja;
            this.cmbzakres.Enabled = opcja;
        }

        /// <summary>
        /// Opens the selected row in the card; the tab switches only when the load succeeds.
        /// </summary>
        private void toolKAKNT_butedycja_Click(object sender, EventArgs e)
        {
            if (this.gridKAKNT.SelectedRows.Count == 0) return;
            long id = (long)this.gridKAKNT.SelectedRows[0].Cells[0].Value;
            if (this.DokumentWczytaj(id))
            {
                this.tabKAKNT.SelectedIndex = 1;
            }
        }

        private void menuContextPopraw_Click(object sender, EventArgs e)
        {
            this.toolKAKNT_butedycja_Click(sender, e);
        }

        /// <summary>
        /// Cells[4] is temat in the komSELECT column order and serves as the name in the
        /// confirmation; moving columns in the grid does not change this index.
        /// </summary>
        private void toolKAKNT_butusun_Click(object sender, EventArgs e)
        {
            if (this.gridKAKNT.SelectedRows.Count == 0) return;
            long id = (long)this.gridKAKNT.SelectedRows[0].Cells[0].Value;
            string nazwa = this.gridKAKNT.SelectedRows[0].Cells[4].Value.ToString();
            if (this.DokumentUsun(id, nazwa))
                this.KartotekaOdswiez(0);
        }

        private void menuContextUsun_Click(object sender, EventArgs e)
        {
            this.toolKAKNT_butusun_Click(sender, e);
        }

        /// <summary>
        /// Enter in the filter box applies the filter, just like the Filtruj button.
        /// </summary>
        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.KartotekaOdswiez(0);
        }

        /// <summary>
        /// In the panel placement a double-click does not open the card.
        /// </summary>
        private void gridKAKNT_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                long id = (long)this.gridKAKNT.SelectedRows[0].Cells[0].Value;
                if (this.Parent.Name == "panZasobnik") return;

                if (this.DokumentWczytaj(id))
                {
                    this.tabKAKNT.SelectedIndex = 1;
                }
            }
        }

        /// <summary>
        /// After a successful save the card is reset for a new contact and the grid tab is shown;
        /// after a failed save the card stays as it is.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (DokumentZapisz())
            {
                this.DokumentAllClear();
                this.tabDokument.Text = "Nowy kontakt";
                NawigatorEnable(false);
                this.txtidknt.Text = "(nowy)";
                this.tabKAKNT.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Stores the filter column and operator for the next session.
        /// </summary>
        private void karKAKNT_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.PoczatkoweZapisz();
        }

        /// <summary>
        /// A right click on a data cell outside column 0 opens the context menu on that row. An
        /// existing multi-row selection is kept, and a single selection is moved to the clicked
        /// row. e.X and e.Y are relative to the cell, so the cell rectangle's corner is added.
        /// </summary>
        private void gridKAKNT_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 & e.ColumnIndex > 0 & e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (this.gridKAKNT.SelectedRows.Count < 2)
                {
                    foreach (DataGridViewRow r1 in this.gridKAKNT.SelectedRows) r1.Selected = false;
                }
                this.gridKAKNT.Rows[e.RowIndex].Selected = true;
                {
                    Rectangle r = this.gridKAKNT.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    this.mnuKAKNT.Show(this.gridKAKNT, r.Left + e.X, r.Top + e.Y);
                }
            }
        }

        /// <summary>
        /// Outside the panel, entering the form lets FunSys.ZasobnikDokumentu size things for a
        /// card width of 534 with the designer sizes. Inside the panel, the panel is only widened,
        /// and only while the card is shown.
        /// </summary>
        private void karKAKNT_Enter(object sender, EventArgs e)
        {
            if (this.Parent.Name != "panZasobnik")
            {
                FunSys.ZasobnikDokumentu(this.akt_zasobnik, this.tabKAKNT, this.toolKAKNT, this.gridKAKNT, this.groupNaglowek.Width + 2 * this.groupNaglowek.Left);
                return;
            }
            if (this.tabKAKNT.SelectedIndex == 1 && this.akt_zasobnik.Width < this.groupNaglowek.Width + 2 * this.groupNaglowek.Left)
                this.akt_zasobnik.Width = this.groupNaglowek.Width + 2 * this.groupNaglowek.Left;
        }
        /// <summary>
        /// Width the card needs: 518 + 2 * 8 = 534 with the designer sizes.
        /// </summary>
        public int SzerokoscDokumentu()
        {
            return this.groupNaglowek.Width + 2 * this.groupNaglowek.Left;
        }

        /// <summary>
        /// Yes stores the current column layout with flag "1" and, in the panel placement, the
        /// panel width; No stores flag "0" with width "0"; Cancel does nothing.
        /// </summary>
        private void menuContextZapamietaj_Click(object sender, EventArgs e)
        {
            DialogResult odpow = MessageBox.Show(this, "Zapamiętany zostanie wygląd tablicy okna kontrahentów. Zapisane zostaną ustawienia kolejności i szerokości kolumn oraz porządek sortowania. W przypadku okna w zasobniku zapamiętana zostanie dodatkowo początkowa szerokość zasobnika.\n[Tak] - zapamiętać wygląd okna\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd okna", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (odpow == DialogResult.Yes)
            {
                FunSys.WygladGridZapisz(this.Text, this.gridKAKNT, "1", (this.Parent.Name == "panZasobnik" ? this.akt_zasobnik.Width.ToString() : "0"));
            }
            else if (odpow == DialogResult.No)
            {
                FunSys.WygladGridZapisz(this.Text, this.gridKAKNT, "0", "0");
            }
        }

        private void toolKAKNT_butzamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void menuContextSzukaj_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "pan_znajdz", "", "", "");
        }

        /// <summary>
        /// The pin state is the inverse of ParSys.ZasobnikResize, which Load reads to decide on
        /// shrinking the panel.
        /// </summary>
        private void toolKAKNT_butprzypnij_Click(object sender, EventArgs e)
        {
            this.toolKAKNT_butprzypnij.Checked = !this.toolKAKNT_butprzypnij.Checked;
            ParSys.ZasobnikResize = !this.toolKAKNT_butprzypnij.Checked;
        }

        /// <summary>
        /// In the panel, switching to the card only widens the panel when needed. Elsewhere, the
        /// card tab calls ZasobnikDokumentu and the grid tab calls ZasobnikMinimalizuj.
        /// </summary>
        private void tabKAKNT_Selected(object sender, TabControlEventArgs e)
        {
            if (this.Parent.Name == "panZasobnik")
            {
                if (this.tabKAKNT.SelectedIndex == 1 && this.akt_zasobnik.Width < this.groupNaglowek.Width + 2 * this.groupNaglowek.Left)
                    this.akt_zasobnik.Width = this.groupNaglowek.Width + 2 * this.groupNaglowek.Left;
            }
            else
            {
                if (e.TabPageIndex == 1)
                {
                    FunSys.ZasobnikDokumentu(this.akt_zasobnik, this.tabKAKNT, this.toolKAKNT, this.gridKAKNT, this.groupNaglowek.Width + 2 * this.groupNaglowek.Left);
                }
                else
                {
                    FunSys.ZasobnikMinimalizuj(this.akt_zasobnik, this.tabKAKNT, this.toolKAKNT, this.gridKAKNT, this.groupNaglowek.Width + 2 * this.groupNaglowek.Left);
                }
            }
        }

        private void cmbslokongru_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                FunProg.ZasobnikOtworz(this, this.akt_treemenu, this.akt_zasobnik, "kan_kontakty_grupy", "", "", "");
            }
        }

        /// <summary>
        /// Entry point for other windows. A nonzero par_idknt loads that contact; otherwise a new
        /// card is prefilled. The first match wins: contractor (only when no document is given),
        /// then representative, then document. Example: (0, 5, 0, 12) skips the contractor branch
        /// and fills the contractor from document 12.
        /// </summary>
        public void DokumentPokaz(int par_idknt, int par_idkon, int par_idprz, long par_iddok)
        {
            if (par_idknt == 0)
            {
                if (par_idkon > 0 & par_iddok == 0)
                {
                    this.toolKAKNT_butdodaj_Click(null, null);
                    this.DokumentWpiszKontrahenta(par_idkon);
                }
                else if (par_idprz > 0)
                {
                    this.toolKAKNT_butdodaj_Click(null, null);
                    this.DokumentWpiszPrzedstawiciela(par_idprz);
                }
                else if (par_iddok > 0)
                {
                    this.toolKAKNT_butdodaj_Click(null, null);
                    this.DokumentWpiszDokument(par_iddok);
                }
            }
            else
            {
                this.DokumentWczytaj(par_idknt);
                // Pick buttons are disabled after loading an existing contact from outside, even
                // when editing is allowed.
                this.butwpiszkon.Enabled = false;
                this.butwpiszprzed.Enabled = false;
            }
            // The card is always shown at the end, and the panel is widened to fit it.
            this.tabKAKNT.SelectedIndex = 1;
            if (this.akt_zasobnik.Width < this.groupNaglowek.Width + 2 * this.groupNaglowek.Left)
                this.akt_zasobnik.Width = this.groupNaglowek.Width + 2 * this.groupNaglowek.Left;
        }

        /// <summary>
        /// Opens the contractor dictionary with the current kon_id; the choice returns through
        /// DokumentWpiszKontrahenta.
        /// </summary>
        private void butwpiszkon_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, this.akt_treemenu, this.akt_zasobnik, "slo_kontrahenci", this.txtkon_id.Text, "", "");
            this.akt_zasobnik.Focus();
        }

        /// <summary>
        /// Takes the contractor of document par_iddok (null counts as 0), fills the card from that
        /// contractor, then checks the document. The check has to come after
        /// DokumentWpiszKontrahenta, which fills lstdokumenty.
        /// </summary>
        public void DokumentWpiszDokument(long par_iddok)
        {
            int kon_id = 0;

            string sqlbd = "SELECT kon_id FROM kan_dokumenty WHERE kan_id = " + par_iddok.ToString();
            OleDbDataReader odtwor = FunBaza.ExecuteReader(sqlbd);
            odtwor.Read();
            if (odtwor != null && odtwor.HasRows)
            {
                kon_id = (System.Convert.IsDBNull(odtwor["kon_id"]) ? 0 : System.Convert.ToInt32(odtwor["kon_id"]));
            }
            odtwor.Close();
            if (kon_id > 0)
            {
                this.DokumentWpiszKontrahenta(kon_id);
                FunBaza.ListViewSetCheckedValue(this.lstdokumenty, par_iddok.ToString());
            }
        }

        /// <summary>
        /// Fills the card from a contractor: kon_id, the name followed by CR LF and a trimmed
        /// postal line, a locked name field, its representatives with "(brak)" preselected, and its
        /// documents. Marks the card as changed. Values of zero or less are ignored.
        /// </summary>
        public void DokumentWpiszKontrahenta(int par_idkon)
        {
            if (par_idkon > 0)
            {
                string kom_sql = "SELECT * FROM slo_kontrahenci WHERE kon_id = " + par_idkon.ToString();
                OleDbDataReader odtwor = FunBaza.ExecuteReader(kom_sql);
                odtwor.Read();
                if (odtwor != null && odtwor.HasRows)
                {
                    this.txtkon_id.Text = odtwor["kon_id"].ToString();
                    this.txtkon_nazwa.Text = odtwor["nazwa"].ToString();
                    string adres = odtwor["kodpocz"].ToString() + " " + odtwor["miejscowosc"].ToString() + " " + odtwor["ulica"].ToString();
                    adres = adres.Trim();
                    // The CR LF is stored in kon_nazwa; the grid query turns it into ", ".
                    this.txtkon_nazwa.Text += "\r\n" + adres;
                    DokumentLockKontrahenta(true);
                    string kom_cmb = "SELECT przed_id, nazwa FROM slo_przedstawiciele WHERE kon_id = " + this.txtkon_id.Text + " ORDER BY nazwa";
                    FunBaza.ComboBoxPopulate(this.cmbprzed, kom_cmb, "(brak)", "0");
                    this.cmbprzed.SelectedIndex = 0;
                    FunBaza.CheckListBoxPopulate(this.cblistoni, kom_cmb, "");
                    string kom_docs = "SELECT d.kan_id, s.symbol + ' ' + d.dok_numer, d.dok_data, d.dok_dotyczy " +
                        "FROM kan_dokumenty As d, slo_dokumenty As s " +
                        "WHERE d.dok_id = s.dok_id AND d.kon_id = " + this.txtkon_id.Text + " " +
                        "ORDER BY dok_data DESC";
                    FunBaza.ListViewPopulate(this.lstdokumenty, kom_docs, "");
                    // Set only when the contractor was found, so an unknown id leaves the card
                    // clean.
                    this.zmieniono_dane = true;
                }
                odtwor.Close();
                tabDokument.Focus();
                // The panel is minimised even when no contractor row was found.
                FunSys.ZasobnikMinimalizuj(this.akt_zasobnik, this.tabKAKNT, this.toolKAKNT, this.gridKAKNT, this.groupNaglowek.Width + 2 * this.groupNaglowek.Left);
                this.cmbprzed.Focus();
            }
        }

        /// <summary>
        /// true locks the name to the chosen contractor; false unlocks it for free text and drops
        /// kon_id, so the save writes a null kon_id.
        /// </summary>
        private void DokumentLockKontrahenta(bool opcja)
        {
            this.txtkon_nazwa.ReadOnly = opcja;
            if (!opcja) this.txtkon_id.Text = "";
        }

        /// <summary>
        /// Opens the representative dictionary with the current przed_id; the choice returns
        /// through DokumentWpiszPrzedstawiciela.
        /// </summary>
        private void buwpiszprzed_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, this.akt_treemenu, this.akt_zasobnik, "slo_przedstawiciele", this.txtprzed_id.Text, "", "");
            this.akt_zasobnik.Focus();
        }

        /// <summary>
        /// A representative with a contractor fills the whole contractor context and then selects
        /// the person. A representative without one clears the contractor and leaves a combo with
        /// only that person. Values of zero or less are ignored.
        /// </summary>
        public void DokumentWpiszPrzedstawiciela(int par_idprzed)
        {
            if (par_idprzed > 0)
            {
                string kom_sql = "SELECT * FROM slo_przedstawiciele WHERE przed_id = " + par_idprzed.ToString();
                OleDbDataReader odtwor = FunBaza.ExecuteReader(kom_sql);
                odtwor.Read();
                if (odtwor != null && odtwor.HasRows)
                {
                    int kon_id = (System.Convert.IsDBNull(odtwor["kon_id"]) ? 0 : System.Convert.ToInt32(odtwor["kon_id"]));
                    if (kon_id > 0)
                    {
                        this.DokumentWpiszKontrahenta(kon_id);
                    }
                    else
                    {
                        this.txtkon_id.Text = "";
                        this.txtkon_nazwa.Text = "";
                        DokumentLockKontrahenta(false);
                        this.txtprzed_id.Text = odtwor["przed_id"].ToString();
                        string kom_cmb = "SELECT przed_id, nazwa FROM slo_przedstawiciele WHERE przed_id = " + this.txtprzed_id.Text + " ORDER BY nazwa";
                        FunBaza.ComboBoxPopulate(this.cmbprzed, kom_cmb, "(brak)", "0");
                        this.zmieniono_dane = true;
                    }
                    // Set again after the branches, because filling the combo may have rewritten
                    // it through cmbprzed_SelectedIndexChanged.
                    this.txtprzed_id.Text = odtwor["przed_id"].ToString();
                    // More than one item means the list holds real entries besides "(brak)".
                    if (this.cmbprzed.Items.Count > 1) FunBaza.ComboBoxSetValue(this.cmbprzed, this.txtprzed_id.Text);
                }
                odtwor.Close();
                this.tabKontakt.SelectedIndex = 0;
                this.tabKontakt.Focus();
                FunSys.ZasobnikMinimalizuj(this.akt_zasobnik, this.tabKAKNT, this.toolKAKNT, this.gridKAKNT, this.groupNaglowek.Width + 2 * this.groupNaglowek.Left);
            }
        }

        /// <summary>
        /// Repositions the lower card controls for the new tab height. ini is the extra height
        /// above the 640 threshold. At ini = 0 the sums give the designer positions (group 544,
        /// split 421, Zapisz at 508). Example: a height of 700 gives ini = 700 - 538 - 100 = 62,
        /// group 606, split 483, Zapisz at 570.
        /// </summary>
        private void tabDokument_Resize(object sender, EventArgs e)
        {
            // Resize can fire without a height change, for example on width changes; those events
            // are skipped.
            if (this.ost_tabdokwys == this.tabDokument.Height) return;

	        int ini;
	        if (this.tabDokument.Height > 640)
            {
                ini = this.tabDokument.Height - 538 - 100;
            }
	        else
            {
                ini = 0;
            }
	        this.groupKontakt.Height = 70 + 474 + ini;
	        this.splitKontakt.Height = 51 + 370 + ini;
            // The minimum sizes are set again after the height change: 72 for the upper pane and
            // 72 + 2 * 94 = 260 for the lower one.
            this.splitKontakt.Panel1MinSize = 72;
	        this.splitKontakt.Panel2MinSize = 72+2*94;
	        this.labNasKontakt.Top =  318 + 132 + ini;
	        this.labNasData.Top = this.labNasKontakt.Top;
	        this.labNasGodz.Top = this.labNasKontakt.Top;
	        this.labNasMiejsce.Top = this.labNasKontakt.Top;
	        this.cmbnasgrupa.Top =  336 + 130 + ini;
	        this.txtnasdata.Top = this.cmbnasgrupa.Top;
	        this.txtnasgodz.Top = this.cmbnasgrupa.Top;
	        this.txtnasuwagi.Top = this.cmbnasgrupa.Top;
	        this.labWprowadzil.Top =  428 + 66 + ini;
	        this.txtwprowadzil.Top =  450 + 60 + ini;
	        this.butZapisz.Top = 444 + 64 + ini;
	        this.butAnuluj.Top = this.butZapisz.Top;
	        this.groupKontakt.Refresh();
        	// Stored only after layout, so the next event with the same height is skipped.
        	this.ost_tabdokwys = this.tabDokument.Height;
        }

        /// <summary>
        /// Copies the chosen representative's id into txtprzed_id, which DokumentZapisz reads, and
        /// checks the same person among the participants. A value whose text contains "Combo" is
        /// not taken as an id, and "(brak)" yields "0".
        /// </summary>
        private void cmbprzed_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtprzed_id.Text = "";
            if (this.cmbprzed.SelectedValue != null && this.cmbprzed.SelectedValue.ToString().IndexOf("Combo") < 0)
                this.txtprzed_id.Text = this.cmbprzed.SelectedValue.ToString();
            FunBaza.CheckListBoxSetCheckedValue(this.cblistoni, this.txtprzed_id.Text);
        }

        /// <summary>
        /// Scales the participant layout to the tab height against the reference height 219.
        /// Example: at a height of 438 the factor is 2, labInni.Top becomes 238, and each checked
        /// list becomes 238 - 22 - 1 = 215 tall with the designer cblistmy.Top. txtinni fills the
        /// rest, leaving 36 pixels at the bottom.
        /// </summary>
        private void tabUczestnicy_Resize(object sender, EventArgs e)
        {
	        float  mtabuczwys = (float) 219;
	        float  mtabuczwys0 = (float) this.tabUczestnicy.Height;
            
	        float  mintabw = mtabuczwys0 / mtabuczwys;
            
            this.labInni.Top = (int)(mintabw * 119f);
            this.cblistmy.Height = this.labInni.Top - this.cblistmy.Top - 1;
            this.cblistoni.Height = this.cblistmy.Height;
            this.txtinni.Top = this.labInni.Bottom + 2;
            this.txtinni.Height = this.tabNotatki.Height - this.txtinni.Top - 36;
            this.tabNotatki.SuspendLayout();
            int indeks = this.tabNotatki.SelectedIndex;
            // Switching to another tab and back forces the tab control to lay out the page again;
            // 0 goes to 1 and back, any other index goes down one and back.
            this.tabNotatki.SelectedIndex = ((indeks == 0) ? 1 : indeks - 1);
            this.tabNotatki.SelectedIndex = indeks;
            this.tabNotatki.ResumeLayout();
        }

        /// <summary>
        /// Uses the same page switch to re-lay out the contractor page. The document list is hidden
        /// meanwhile, and nothing happens while the document page is showing.
        /// </summary>
        private void tabKontakt_Resize(object sender, EventArgs e)
        {
            if (this.tabKontakt.SelectedIndex == 0)
            {
                this.tabKontakt.SuspendLayout();
                this.lstdokumenty.Hide();
                int indeks = this.tabKontakt.SelectedIndex;
                this.tabKontakt.SelectedIndex = ((indeks == 0) ? 1 : indeks - 1);
                this.tabKontakt.SelectedIndex = indeks;
                this.lstdokumenty.Show();
                this.tabKontakt.ResumeLayout();
                this.tabKontakt.Focus();
            }
        }

        /// <summary>
        /// The date pickers are enabled only for a real group; no selection and the "(brak)" value
        /// "0" both disable them.
        /// </summary>
        private void cmbnasgrupa_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbnasgrupa.SelectedValue == null)
            {
                this.txtnasdata.Enabled = false;
                this.txtnasgodz.Enabled = false;
            }
            else if (this.cmbnasgrupa.SelectedValue.ToString() == "0")
            {
                this.txtnasdata.Enabled = false;
                this.txtnasgodz.Enabled = false;
            }
            else
            {
                this.txtnasdata.Enabled = true;
                this.txtnasgodz.Enabled = true;
            }
        }

        /// <summary>
        /// Returns true when the card may be replaced. With pending changes it shows the card and
        /// asks: Cancel returns false, Yes saves and returns false if the save fails, No discards.
        /// The flag is cleared whenever true is returned.
        /// </summary>
        public bool DokumentMoznaZamknac()
        {
            if (this.zmieniono_dane)
            {
                this.tabKAKNT.SelectedIndex = 1;
                DialogResult odpow = MessageBox.Show(this, "Dane kontaktu: " + this.txttemat.Text + " zostały zmienione. Zapisać zmiany?", "Zapis danych kontaktu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (odpow == DialogResult.Cancel)
                {
                    return false;
                }
                else if (odpow == DialogResult.Yes)
                {
                    // Repaints the card so it is fully drawn behind the dialog before a save that
                    // may show its own messages.
                    this.tabDokument.Refresh();
                    this.tabDokument.Update();
                    if (!this.DokumentZapisz()) return false;
                }
                this.tabDokument.Refresh();
                this.tabDokument.Update();
                this.zmieniono_dane = false;
            }
            return true;
        }

        /// <summary>
        /// KeyPreview routes every key press in the form here, so any key, even arrows or F5, marks
        /// the card as changed.
        /// </summary>
        private void karKAKNT_KeyDown(object sender, KeyEventArgs e)
        {
            this.zmieniono_dane = true;
        }

        /// <summary>
        /// Jumps to the chosen next contact after the unsaved-changes check;
        /// ComboItemNumValue.Value is the knt_id.
        /// </summary>
        private void butnasknt_Click(object sender, EventArgs e)
        {
            ComboItemNumValue id = (ComboItemNumValue)this.cmbnasknt.SelectedItem;
            if (id != null)
            {
                long kntid = id.Value;
                if (this.DokumentMoznaZamknac())
                {
                    this.DokumentWczytaj(kntid);
                }
            }
        }

        /// <summary>
        /// Same as the next button, using the previous list.
        /// </summary>
        private void butpopknt_Click(object sender, EventArgs e)
        {
            ComboItemNumValue id = (ComboItemNumValue)this.cmbpopknt.SelectedItem;
            if (id != null)
            {
                long kntid = id.Value;
                if (this.DokumentMoznaZamknac())
                {
                    this.DokumentWczytaj(kntid);
                }
            }
        }

        private void gridKAKNT_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.gridKAKNT.SelectedRows.Count > 0)
            {
                int kntid = Convert.ToInt32(this.gridKAKNT.SelectedRows[0].Cells[0].Value);
            }
        }


        /// <summary>
        /// Fills report parameters from the current view. On the grid tab it uses the list template
        /// and the selected id, or "0" when nothing is selected. On the card tab it uses the
        /// single-note template and the number in txtidknt; "(nowy)" fails TryParse and leaves "0".
        /// komenda is always the adapter's current query.
        /// </summary>
        public void GetRaportData(ref string komenda, ref string szablon, ref string rejid, ref string dokid, ref string doknazwa, ref string karnazwa, ref string opisfiltr)
        {
            karnazwa = "Kontakty";
            komenda = this.adapter.SelectCommand.CommandText;
            if (this.txtfiltr.Text.Length > 0) opisfiltr = this.cmbfiltr.Text + "=" + this.txtfiltr.Text;
            else opisfiltr = "aktualne";
            if (this.tabKAKNT.SelectedIndex == 0)
            {
                szablon = "Kontakty\\Kartoteka\\Domyslny";
                if (this.gridKAKNT.SelectedRows.Count > 0)
                {
                    dokid = this.gridKAKNT.SelectedRows[0].Cells["knt_id"].Value.ToString();
                    doknazwa = "Notatka";
                }
                else
                {
                    dokid = "0";
                    doknazwa = "";
                }
            }
            else
            {
                szablon = "Kontakty\\Dokument\\Domyslny";
                dokid = "0";
                int knt_id;
                if (int.TryParse(this.txtidknt.Text, out knt_id))
                    dokid = knt_id.ToString();
            }
            rejid = "0";
        }

        /// <summary>
        /// Toggles sorting on the clicked column and re-queries. Any other column, or the current
        /// one sorted descending, becomes ascending; the current one ascending becomes descending.
        /// Example: from the initial " ORDER BY k.data DESC", clicking temat gives " ORDER BY
        /// temat", and clicking it again gives " ORDER BY temat DESC". The alias names rely on
        /// ORDER BY accepting select-list aliases.
        /// </summary>
        private void gridKAKNT_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string pole_orderby = this.gridKAKNT.Columns[e.ColumnIndex].Name;
            if (komORDER.IndexOf("DESC") > 0 | komORDER.IndexOf(pole_orderby) < 0)
                komORDER = " ORDER BY " + pole_orderby;
            else
                komORDER = " ORDER BY " + pole_orderby + " DESC";
            this.KartotekaOdswiez(0);
        }

        /// <summary>
        /// Lets the host set the pin button again after ParSys.ZasobnikResize was changed
        /// elsewhere.
        /// </summary>
        public void UstawSpinacz()
        {
            this.toolKAKNT_butprzypnij.Checked = !ParSys.ZasobnikResize;
        }

        /// <summary>
        /// F5 in the grid refreshes the list and keeps the selected row.
        /// </summary>
        private void gridKAKNT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
                this.KartotekaOdswiez(0);
        }

        /// <summary>
        /// Requires the host panel's parent to be an mdiMenu; the cast throws otherwise.
        /// </summary>
        private void toolKAKNT_butlewo_Click(object sender, EventArgs e)
        {
            mdiMenu mdimenu = (mdiMenu)this.akt_zasobnik.Parent;
            mdimenu.ZasobnikPrzesunLewo();
        }

        /// <summary>
        /// The operator is kept in cmbznak.Text, which KartotekaOdswiez reads and PoczatkoweZapisz
        /// stores.
        /// </summary>
        private void zmbznakrowna_Click(object sender, EventArgs e)
        {
            this.cmbznak.Text = "=";
        }

        private void cmbznakpodobna_Click(object sender, EventArgs e)
        {
            this.cmbznak.Text = "~";
        }

        /// <summary>
        /// Disposes the components container, which owns the context menu and the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and attaches every event handler named above. A method is only
        /// reached from the UI if it is wired here or called from another method. The grid is
        /// created read-only, full-row-select and in virtual mode, and bindKAKNT disallows new
        /// rows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(karKAKNT));
            this.mnuKAKNT = new ContextMenuStrip(this.components);
            this.mnuKAKNTNowy = new ToolStripMenuItem();
            this.mnuKAKNTPopraw = new ToolStripMenuItem();
            this.mnuKAKNTUsun = new ToolStripMenuItem();
            this.menuContextSep1 = new ToolStripSeparator();
            this.mnuKAKNTDrukujNotatka = new ToolStripMenuItem();
            this.mnuKAKNTDrukujKartoteka = new ToolStripMenuItem();
            this.menuContextSep2 = new ToolStripSeparator();
            this.mnuKAKNTSzukaj = new ToolStripMenuItem();
            this.menuContextSep3 = new ToolStripSeparator();
            this.mnuKAKNTOdswiez = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.mnuKAKNTZapamietaj = new ToolStripMenuItem();
            this.bindKAKNT = new BindingSource(this.components);
            this.tabKAKNT = new MainTabControl();
            this.tabKartoteka = new TabPage();
            this.gridKAKNT = new DataGridView();
            this.toolKAKNT = new ToolStrip();
            this.toolKAKNT_butlewo = new ToolStripButton();
            this.toolStripLabel2 = new ToolStripLabel();
            this.cmbfiltr = new ToolStripComboBox();
            this.txtfiltr = new ToolStripTextBox();
            this.butfiltr = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.toolKAKNT_butdodaj = new ToolStripButton();
            this.toolKAKNT_butedycja = new ToolStripButton();
            this.toolKAKNT_butusun = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolKAKNT_butzamknij = new ToolStripButton();
            this.toolKAKNT_butprzypnij = new ToolStripButton();
            this.tabDokument = new TabPage();
            this.groupKontakt = new GroupBox();
            this.txtuser_id = new TextBox();
            this.splitKontakt = new SplitContainer();
            this.tabKontakt = new TabControl();
            this.tabKontrahent = new TabPage();
            this.txtkon_id = new TextBox();
            this.butwpiszkon = new Button();
            this.txtkon_nazwa = new TextBox();
            this.labKontrahent = new Label();
            this.tabPage3 = new TabPage();
            this.lstdokumenty = new ListView();
            this.coldokument = new ColumnHeader();
            this.coldata = new ColumnHeader();
            this.coldotyczy = new ColumnHeader();
            this.tabNotatki = new TabControl();
            this.tabNatatka = new TabPage();
            this.txtnotatka = new TextBox();
            this.tabUczestnicy = new TabPage();
            this.txtinni = new TextBox();
            this.labInni = new Label();
            this.cblistoni = new CheckedListBox();
            this.labOni = new Label();
            this.cblistmy = new CheckedListBox();
            this.labMy = new Label();
            this.panTemat = new Panel();
            this.txtprzed_id = new TextBox();
            this.txtdata = new DateTimePicker();
            this.labData = new Label();
            this.labPrzed = new Label();
            this.labGodzina = new Label();
            this.txtgodz = new DateTimePicker();
            this.butwpiszprzed = new Button();
            this.labRodzaj = new Label();
            this.cmbslokntgru = new ComboBox();
            this.cmbprzed = new ComboBox();
            this.labTemat = new Label();
            this.txttemat = new TextBox();
            this.txtmiejsce = new TextBox();
            this.labMiejsce = new Label();
            this.txtnasuwagi = new TextBox();
            this.labNasMiejsce = new Label();
            this.txtwprowadzil = new TextBox();
            this.labWprowadzil = new Label();
            this.labNasKontakt = new Label();
            this.cmbnasgrupa = new ComboBox();
            this.txtnasgodz = new DateTimePicker();
            this.labNasGodz = new Label();
            this.txtnasdata = new DateTimePicker();
            this.labNasData = new Label();
            this.butAnuluj = new Button();
            this.butZapisz = new Button();
            this.groupNaglowek = new GroupBox();
            this.labZakres = new Label();
            this.cmbzakres = new ComboBox();
            this.butpopknt = new Button();
            this.cmbnasknt = new ComboBox();
            this.labNastepny = new Label();
            this.cmbpopknt = new ComboBox();
            this.labPoprzedni = new Label();
            this.txtidknt = new TextBox();
            this.butnasknt = new Button();
            this.labidkon = new Label();
            this.cmbznak = new ToolStripDropDownButton();
            this.zmbznakrowna = new ToolStripMenuItem();
            this.cmbznakpodobna = new ToolStripMenuItem();
            this.mnuKAKNT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindKAKNT)).BeginInit();
            this.tabKAKNT.SuspendLayout();
            this.tabKartoteka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKAKNT)).BeginInit();
            this.toolKAKNT.SuspendLayout();
            this.tabDokument.SuspendLayout();
            this.groupKontakt.SuspendLayout();
            this.splitKontakt.Panel1.SuspendLayout();
            this.splitKontakt.Panel2.SuspendLayout();
            this.splitKontakt.SuspendLayout();
            this.tabKontakt.SuspendLayout();
            this.tabKontrahent.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabNotatki.SuspendLayout();
            this.tabNatatka.SuspendLayout();
            this.tabUczestnicy.SuspendLayout();
            this.panTemat.SuspendLayout();
            this.groupNaglowek.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuKAKNT
            // 
            this.mnuKAKNT.Items.AddRange(new ToolStripItem[] {
                this.mnuKAKNTNowy,
                this.mnuKAKNTPopraw,
                this.mnuKAKNTUsun,
                this.menuContextSep1,
                this.mnuKAKNTDrukujNotatka,
                this.mnuKAKNTDrukujKartoteka,
                this.menuContextSep2,
                this.mnuKAKNTSzukaj,
                this.menuContextSep3,
                this.mnuKAKNTOdswiez,
                this.toolStripMenuItem1,
                this.mnuKAKNTZapamietaj});
            this.mnuKAKNT.Name = "ContextMenuKAKNT";
            this.mnuKAKNT.Size = new Size(241, 204);
            // 
            // mnuKAKNTNowy
            // 
            this.mnuKAKNTNowy.Image = global::Kancelista.Properties.Resources.dodaj;
            this.mnuKAKNTNowy.Name = "mnuKAKNTNowy";
            this.mnuKAKNTNowy.Size = new Size(240, 22);
            this.mnuKAKNTNowy.Text = "Nowy";
            this.mnuKAKNTNowy.Click += new EventHandler(this.menuContextNowy_Click);
            // 
            // mnuKAKNTPopraw
            // 
            this.mnuKAKNTPopraw.Image = global::Kancelista.Properties.Resources.edycja;
            this.mnuKAKNTPopraw.Name = "mnuKAKNTPopraw";
            this.mnuKAKNTPopraw.Size = new Size(240, 22);
            this.mnuKAKNTPopraw.Text = "Edycja";
            this.mnuKAKNTPopraw.Click += new EventHandler(this.menuContextPopraw_Click);
            // 
            // mnuKAKNTUsun
            // 
            this.mnuKAKNTUsun.Image = global::Kancelista.Properties.Resources.usun;
            this.mnuKAKNTUsun.Name = "mnuKAKNTUsun";
            this.mnuKAKNTUsun.Size = new Size(240, 22);
            this.mnuKAKNTUsun.Text = "Usuń";
            this.mnuKAKNTUsun.Click += new EventHandler(this.menuContextUsun_Click);
            // 
            // menuContextSep1
            // 
            this.menuContextSep1.Name = "menuContextSep1";
            this.menuContextSep1.Size = new Size(237, 6);
            // 
            // mnuKAKNTDrukujNotatka
            // 
            this.mnuKAKNTDrukujNotatka.Image = global::Kancelista.Properties.Resources.dokument;
            this.mnuKAKNTDrukujNotatka.Name = "mnuKAKNTDrukujNotatka";
            this.mnuKAKNTDrukujNotatka.Size = new Size(240, 22);
            this.mnuKAKNTDrukujNotatka.Text = "Wydruk notatki...";
            this.mnuKAKNTDrukujNotatka.Click += new EventHandler(this.menuContextDrukujNotatka_Click);
            // 
            // mnuKAKNTDrukujKartoteka
            // 
            this.mnuKAKNTDrukujKartoteka.Image = global::Kancelista.Properties.Resources.raport;
            this.mnuKAKNTDrukujKartoteka.Name = "mnuKAKNTDrukujKartoteka";
            this.mnuKAKNTDrukujKartoteka.Size = new Size(240, 22);
            this.mnuKAKNTDrukujKartoteka.Text = "Wydruk kartoteki...";
            this.mnuKAKNTDrukujKartoteka.Click += new EventHandler(this.menuContextDrukujKartoteka_Click);
            // 
            // menuContextSep2
            // 
            this.menuContextSep2.Name = "menuContextSep2";
            this.menuContextSep2.Size = new Size(237, 6);
            // 
            // mnuKAKNTSzukaj
            // 
            this.mnuKAKNTSzukaj.Image = global::Kancelista.Properties.Resources.szukaj;
            this.mnuKAKNTSzukaj.Name = "mnuKAKNTSzukaj";
            this.mnuKAKNTSzukaj.Size = new Size(240, 22);
            this.mnuKAKNTSzukaj.Text = "Znajdź w tablicy";
            this.mnuKAKNTSzukaj.Click += new EventHandler(this.menuContextSzukaj_Click);
            // 
            // menuContextSep3
            // 
            this.menuContextSep3.Name = "menuContextSep3";
            this.menuContextSep3.Size = new Size(237, 6);
            // 
            // mnuKAKNTOdswiez
            // 
            this.mnuKAKNTOdswiez.Image = global::Kancelista.Properties.Resources.odswiez;
            this.mnuKAKNTOdswiez.Name = "mnuKAKNTOdswiez";
            this.mnuKAKNTOdswiez.ShortcutKeys = Keys.F5;
            this.mnuKAKNTOdswiez.Size = new Size(240, 22);
            this.mnuKAKNTOdswiez.Text = "Odśwież";
            this.mnuKAKNTOdswiez.Click += new EventHandler(this.menuContextOdswiez_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(237, 6);
            // 
            // mnuKAKNTZapamietaj
            // 
            this.mnuKAKNTZapamietaj.Image = global::Kancelista.Properties.Resources.zapisz_wyglad;
            this.mnuKAKNTZapamietaj.Name = "mnuKAKNTZapamietaj";
            this.mnuKAKNTZapamietaj.Size = new Size(240, 22);
            this.mnuKAKNTZapamietaj.Text = "Zapamiętaj wygląd okna...";
            this.mnuKAKNTZapamietaj.Click += new EventHandler(this.menuContextZapamietaj_Click);
            // 
            // bindKAKNT
            // 
            this.bindKAKNT.AllowNew = false;
            // 
            // tabKAKNT
            // 
            this.tabKAKNT.Alignment = TabAlignment.Bottom;
            this.tabKAKNT.Controls.Add(this.tabKartoteka);
            this.tabKAKNT.Controls.Add(this.tabDokument);
            this.tabKAKNT.Dock = DockStyle.Fill;
            this.tabKAKNT.Location = new Point(0, 0);
            this.tabKAKNT.Name = "tabKAKNT";
            this.tabKAKNT.SelectedIndex = 0;
            this.tabKAKNT.Size = new Size(569, 665);
            this.tabKAKNT.TabIndex = 0;
            this.tabKAKNT.Selected += new TabControlEventHandler(this.tabKAKNT_Selected);
            // 
            // tabKartoteka
            // 
            this.tabKartoteka.Controls.Add(this.gridKAKNT);
            this.tabKartoteka.Controls.Add(this.toolKAKNT);
            this.tabKartoteka.Location = new Point(-2, -1);
            this.tabKartoteka.Name = "tabKartoteka";
            this.tabKartoteka.Size = new Size(569, 643);
            this.tabKartoteka.TabIndex = 0;
            this.tabKartoteka.Text = "Kontakty";
            this.tabKartoteka.UseVisualStyleBackColor = true;
            // 
            // gridKAKNT
            // 
            this.gridKAKNT.AllowUserToAddRows = false;
            this.gridKAKNT.AllowUserToDeleteRows = false;
            this.gridKAKNT.AllowUserToOrderColumns = true;
            this.gridKAKNT.BackgroundColor = SystemColors.ButtonHighlight;
            this.gridKAKNT.BorderStyle = BorderStyle.None;
            this.gridKAKNT.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridKAKNT.Dock = DockStyle.Fill;
            this.gridKAKNT.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.gridKAKNT.Location = new Point(0, 29);
            this.gridKAKNT.Name = "gridKAKNT";
            this.gridKAKNT.ReadOnly = true;
            this.gridKAKNT.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridKAKNT.Size = new Size(569, 614);
            this.gridKAKNT.TabIndex = 12;
            this.gridKAKNT.VirtualMode = true;
            this.gridKAKNT.RowEnter += new DataGridViewCellEventHandler(this.gridKAKNT_RowEnter);
            this.gridKAKNT.CellDoubleClick += new DataGridViewCellEventHandler(this.gridKAKNT_CellDoubleClick);
            this.gridKAKNT.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.gridKAKNT_ColumnHeaderMouseClick);
            this.gridKAKNT.CellMouseDown += new DataGridViewCellMouseEventHandler(this.gridKAKNT_CellMouseDown);
            this.gridKAKNT.KeyDown += new KeyEventHandler(this.gridKAKNT_KeyDown);
            // 
            // toolKAKNT
            // 
            this.toolKAKNT.GripStyle = ToolStripGripStyle.Hidden;
            this.toolKAKNT.Items.AddRange(new ToolStripItem[] {
                this.toolKAKNT_butlewo,
                this.toolStripLabel2,
                this.cmbfiltr,
                this.cmbznak,
                this.txtfiltr,
                this.butfiltr,
                this.toolStripSeparator10,
                this.toolKAKNT_butdodaj,
                this.toolKAKNT_butedycja,
                this.toolKAKNT_butusun,
                this.toolStripSeparator1,
                this.toolKAKNT_butzamknij,
                this.toolKAKNT_butprzypnij});
            this.toolKAKNT.Location = new Point(0, 0);
            this.toolKAKNT.Name = "toolKAKNT";
            this.toolKAKNT.Padding = new Padding(0, 2, 1, 3);
            this.toolKAKNT.RenderMode = ToolStripRenderMode.Professional;
            this.toolKAKNT.Size = new Size(569, 29);
            this.toolKAKNT.TabIndex = 11;
            this.toolKAKNT.TabStop = true;
            this.toolKAKNT.Text = "toolKAKNT";
            // 
            // toolKAKNT_butlewo
            // 
            this.toolKAKNT_butlewo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolKAKNT_butlewo.Image = global::Kancelista.Properties.Resources.przesun_lewo;
            this.toolKAKNT_butlewo.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butlewo.Margin = new Padding(3, 1, 0, 2);
            this.toolKAKNT_butlewo.Name = "toolKAKNT_butlewo";
            this.toolKAKNT_butlewo.Size = new Size(23, 21);
            this.toolKAKNT_butlewo.Text = "Przesuń w lewo";
            this.toolKAKNT_butlewo.Click += new EventHandler(this.toolKAKNT_butlewo_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new Size(66, 21);
            this.toolStripLabel2.Text = " Kolumna:";
            // 
            // cmbfiltr
            // 
            this.cmbfiltr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbfiltr.MaxDropDownItems = 16;
            this.cmbfiltr.Name = "cmbfiltr";
            this.cmbfiltr.Size = new Size(160, 24);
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
            this.butfiltr.ImageTransparentColor = Color.Magenta;
            this.butfiltr.Name = "butfiltr";
            this.butfiltr.Size = new Size(57, 21);
            this.butfiltr.Text = "  Filtruj ";
            this.butfiltr.Click += new EventHandler(this.toolSKAKNT_butfiltruj_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 24);
            // 
            // toolKAKNT_butdodaj
            // 
            this.toolKAKNT_butdodaj.Image = global::Kancelista.Properties.Resources.dodaj;
            this.toolKAKNT_butdodaj.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butdodaj.Name = "toolKAKNT_butdodaj";
            this.toolKAKNT_butdodaj.Size = new Size(59, 20);
            this.toolKAKNT_butdodaj.Text = "Nowy";
            this.toolKAKNT_butdodaj.Click += new EventHandler(this.toolKAKNT_butdodaj_Click);
            // 
            // toolKAKNT_butedycja
            // 
            this.toolKAKNT_butedycja.Image = global::Kancelista.Properties.Resources.edycja;
            this.toolKAKNT_butedycja.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butedycja.Name = "toolKAKNT_butedycja";
            this.toolKAKNT_butedycja.Size = new Size(65, 20);
            this.toolKAKNT_butedycja.Text = "Edycja";
            this.toolKAKNT_butedycja.Click += new EventHandler(this.toolKAKNT_butedycja_Click);
            // 
            // toolKAKNT_butusun
            // 
            this.toolKAKNT_butusun.Image = global::Kancelista.Properties.Resources.usun;
            this.toolKAKNT_butusun.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butusun.Name = "toolKAKNT_butusun";
            this.toolKAKNT_butusun.Size = new Size(56, 20);
            this.toolKAKNT_butusun.Text = "Usuń";
            this.toolKAKNT_butusun.Click += new EventHandler(this.toolKAKNT_butusun_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new Padding(5, 0, 5, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolKAKNT_butzamknij
            // 
            this.toolKAKNT_butzamknij.Alignment = ToolStripItemAlignment.Right;
            this.toolKAKNT_butzamknij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolKAKNT_butzamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.toolKAKNT_butzamknij.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butzamknij.Name = "toolKAKNT_butzamknij";
            this.toolKAKNT_butzamknij.Overflow = ToolStripItemOverflow.Never;
            this.toolKAKNT_butzamknij.Size = new Size(23, 21);
            this.toolKAKNT_butzamknij.Text = "toolStripButton1";
            this.toolKAKNT_butzamknij.Click += new EventHandler(this.toolKAKNT_butzamknij_Click);
            // 
            // toolKAKNT_butprzypnij
            // 
            this.toolKAKNT_butprzypnij.Alignment = ToolStripItemAlignment.Right;
            this.toolKAKNT_butprzypnij.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolKAKNT_butprzypnij.Image = ((Image)(resources.GetObject("toolKAKNT_butprzypnij.Image")));
            this.toolKAKNT_butprzypnij.ImageTransparentColor = Color.Magenta;
            this.toolKAKNT_butprzypnij.Name = "toolKAKNT_butprzypnij";
            this.toolKAKNT_butprzypnij.Overflow = ToolStripItemOverflow.Never;
            this.toolKAKNT_butprzypnij.Size = new Size(23, 21);
            this.toolKAKNT_butprzypnij.Text = "toolStripButton2";
            this.toolKAKNT_butprzypnij.Click += new EventHandler(this.toolKAKNT_butprzypnij_Click);
            // 
            // tabDokument
            // 
            this.tabDokument.Controls.Add(this.groupKontakt);
            this.tabDokument.Controls.Add(this.groupNaglowek);
            this.tabDokument.Location = new Point(-2, -1);
            this.tabDokument.Name = "tabDokument";
            this.tabDokument.Padding = new Padding(3);
            this.tabDokument.Size = new Size(569, 643);
            this.tabDokument.TabIndex = 1;
            this.tabDokument.Text = "Nowy kontakt";
            this.tabDokument.UseVisualStyleBackColor = true;
            this.tabDokument.Resize += new EventHandler(this.tabDokument_Resize);
            // 
            // groupKontakt
            // 
            this.groupKontakt.Controls.Add(this.txtuser_id);
            this.groupKontakt.Controls.Add(this.splitKontakt);
            this.groupKontakt.Controls.Add(this.txtnasuwagi);
            this.groupKontakt.Controls.Add(this.labNasMiejsce);
            this.groupKontakt.Controls.Add(this.txtwprowadzil);
            this.groupKontakt.Controls.Add(this.labWprowadzil);
            this.groupKontakt.Controls.Add(this.labNasKontakt);
            this.groupKontakt.Controls.Add(this.cmbnasgrupa);
            this.groupKontakt.Controls.Add(this.txtnasgodz);
            this.groupKontakt.Controls.Add(this.labNasGodz);
            this.groupKontakt.Controls.Add(this.txtnasdata);
            this.groupKontakt.Controls.Add(this.labNasData);
            this.groupKontakt.Controls.Add(this.butAnuluj);
            this.groupKontakt.Controls.Add(this.butZapisz);
            this.groupKontakt.Location = new Point(8, 82);
            this.groupKontakt.Name = "groupKontakt";
            this.groupKontakt.Size = new Size(518, 544);
            this.groupKontakt.TabIndex = 9;
            this.groupKontakt.TabStop = false;
            this.groupKontakt.Text = "Kontakt";
            // 
            // txtuser_id
            // 
            this.txtuser_id.Location = new Point(258, 511);
            this.txtuser_id.Name = "txtuser_id";
            this.txtuser_id.ReadOnly = true;
            this.txtuser_id.Size = new Size(54, 20);
            this.txtuser_id.TabIndex = 170;
            this.txtuser_id.Visible = false;
            // 
            // splitKontakt
            // 
            this.splitKontakt.Location = new Point(14, 19);
            this.splitKontakt.Name = "splitKontakt";
            this.splitKontakt.Orientation = Orientation.Horizontal;
            this.splitKontakt.Panel1.Controls.Add(this.tabKontakt);
            this.splitKontakt.Panel2.Controls.Add(this.tabNotatki);
            this.splitKontakt.Panel2.Controls.Add(this.panTemat);
            this.splitKontakt.Size = new Size(491, 421);
            this.splitKontakt.SplitterDistance = 72;
            this.splitKontakt.TabIndex = 173;
            // 
            // tabKontakt
            // 
            this.tabKontakt.Controls.Add(this.tabKontrahent);
            this.tabKontakt.Controls.Add(this.tabPage3);
            this.tabKontakt.Dock = DockStyle.Fill;
            this.tabKontakt.Location = new Point(0, 0);
            this.tabKontakt.Name = "tabKontakt";
            this.tabKontakt.SelectedIndex = 0;
            this.tabKontakt.Size = new Size(491, 72);
            this.tabKontakt.TabIndex = 140;
            this.tabKontakt.Resize += new EventHandler(this.tabKontakt_Resize);
            // 
            // tabKontrahent
            // 
            this.tabKontrahent.Controls.Add(this.txtkon_id);
            this.tabKontrahent.Controls.Add(this.butwpiszkon);
            this.tabKontrahent.Controls.Add(this.txtkon_nazwa);
            this.tabKontrahent.Controls.Add(this.labKontrahent);
            this.tabKontrahent.Location = new Point(4, 22);
            this.tabKontrahent.Name = "tabKontrahent";
            this.tabKontrahent.Padding = new Padding(3);
            this.tabKontrahent.Size = new Size(483, 46);
            this.tabKontrahent.TabIndex = 0;
            this.tabKontrahent.Text = "Kontrahent";
            this.tabKontrahent.UseVisualStyleBackColor = true;
            // 
            // txtkon_id
            // 
            this.txtkon_id.Location = new Point(444, 27);
            this.txtkon_id.Name = "txtkon_id";
            this.txtkon_id.ReadOnly = true;
            this.txtkon_id.Size = new Size(33, 20);
            this.txtkon_id.TabIndex = 165;
            this.txtkon_id.Visible = false;
            // 
            // butwpiszkon
            // 
            this.butwpiszkon.Location = new Point(444, 6);
            this.butwpiszkon.Name = "butwpiszkon";
            this.butwpiszkon.Size = new Size(33, 23);
            this.butwpiszkon.TabIndex = 142;
            this.butwpiszkon.Text = "< ...";
            this.butwpiszkon.UseVisualStyleBackColor = true;
            this.butwpiszkon.Click += new EventHandler(this.butwpiszkon_Click);
            // 
            // txtkon_nazwa
            // 
            this.txtkon_nazwa.Dock = DockStyle.Left;
            this.txtkon_nazwa.Location = new Point(3, 3);
            this.txtkon_nazwa.Multiline = true;
            this.txtkon_nazwa.Name = "txtkon_nazwa";
            this.txtkon_nazwa.Size = new Size(435, 40);
            this.txtkon_nazwa.TabIndex = 141;
            // 
            // labKontrahent
            // 
            this.labKontrahent.AutoSize = true;
            this.labKontrahent.Location = new Point(-6, -16);
            this.labKontrahent.Name = "labKontrahent";
            this.labKontrahent.Size = new Size(59, 13);
            this.labKontrahent.TabIndex = 158;
            this.labKontrahent.Text = "Kontrahent";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lstdokumenty);
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(483, 46);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Dotyczy dokumentów, zadań";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lstdokumenty
            // 
            this.lstdokumenty.CheckBoxes = true;
            this.lstdokumenty.Columns.AddRange(new ColumnHeader[] {
                this.coldokument,
                this.coldata,
                this.coldotyczy});
            this.lstdokumenty.Dock = DockStyle.Fill;
            this.lstdokumenty.Location = new Point(3, 3);
            this.lstdokumenty.Name = "lstdokumenty";
            this.lstdokumenty.Size = new Size(477, 40);
            this.lstdokumenty.TabIndex = 139;
            this.lstdokumenty.UseCompatibleStateImageBehavior = false;
            this.lstdokumenty.View = View.Details;
            // 
            // coldokument
            // 
            this.coldokument.Text = "Dokument";
            this.coldokument.Width = 80;
            // 
            // coldata
            // 
            this.coldata.Text = "Data";
            this.coldata.Width = 80;
            // 
            // coldotyczy
            // 
            this.coldotyczy.Text = "Dotyczy";
            this.coldotyczy.Width = 290;
            // 
            // tabNotatki
            // 
            this.tabNotatki.Controls.Add(this.tabNatatka);
            this.tabNotatki.Controls.Add(this.tabUczestnicy);
            this.tabNotatki.Dock = DockStyle.Fill;
            this.tabNotatki.Location = new Point(0, 100);
            this.tabNotatki.Name = "tabNotatki";
            this.tabNotatki.SelectedIndex = 0;
            this.tabNotatki.Size = new Size(491, 245);
            this.tabNotatki.TabIndex = 157;
            // 
            // tabNatatka
            // 
            this.tabNatatka.Controls.Add(this.txtnotatka);
            this.tabNatatka.Location = new Point(4, 22);
            this.tabNatatka.Name = "tabNatatka";
            this.tabNatatka.Padding = new Padding(3);
            this.tabNatatka.Size = new Size(483, 219);
            this.tabNatatka.TabIndex = 0;
            this.tabNatatka.Text = "Notatka";
            this.tabNatatka.UseVisualStyleBackColor = true;
            // 
            // txtnotatka
            // 
            this.txtnotatka.Dock = DockStyle.Fill;
            this.txtnotatka.Location = new Point(3, 3);
            this.txtnotatka.Multiline = true;
            this.txtnotatka.Name = "txtnotatka";
            this.txtnotatka.Size = new Size(477, 213);
            this.txtnotatka.TabIndex = 158;
            // 
            // tabUczestnicy
            // 
            this.tabUczestnicy.Controls.Add(this.txtinni);
            this.tabUczestnicy.Controls.Add(this.labInni);
            this.tabUczestnicy.Controls.Add(this.cblistoni);
            this.tabUczestnicy.Controls.Add(this.labOni);
            this.tabUczestnicy.Controls.Add(this.cblistmy);
            this.tabUczestnicy.Controls.Add(this.labMy);
            this.tabUczestnicy.Location = new Point(4, 22);
            this.tabUczestnicy.Name = "tabUczestnicy";
            this.tabUczestnicy.Padding = new Padding(3);
            this.tabUczestnicy.Size = new Size(483, 219);
            this.tabUczestnicy.TabIndex = 1;
            this.tabUczestnicy.Text = "Uczestnicy";
            this.tabUczestnicy.UseVisualStyleBackColor = true;
            this.tabUczestnicy.Resize += new EventHandler(this.tabUczestnicy_Resize);
            // 
            // txtinni
            // 
            this.txtinni.Location = new Point(12, 154);
            this.txtinni.Multiline = true;
            this.txtinni.Name = "txtinni";
            this.txtinni.Size = new Size(462, 50);
            this.txtinni.TabIndex = 5;
            // 
            // labInni
            // 
            this.labInni.AutoSize = true;
            this.labInni.Location = new Point(9, 138);
            this.labInni.Name = "labInni";
            this.labInni.Size = new Size(173, 13);
            this.labInni.TabIndex = 4;
            this.labInni.Text = "Inni uczestnicy spotkania, rozmowy";
            // 
            // cblistoni
            // 
            this.cblistoni.CheckOnClick = true;
            this.cblistoni.FormattingEnabled = true;
            this.cblistoni.Location = new Point(249, 23);
            this.cblistoni.Name = "cblistoni";
            this.cblistoni.Size = new Size(225, 109);
            this.cblistoni.TabIndex = 3;
            // 
            // labOni
            // 
            this.labOni.AutoSize = true;
            this.labOni.Location = new Point(246, 7);
            this.labOni.Name = "labOni";
            this.labOni.Size = new Size(111, 13);
            this.labOni.TabIndex = 2;
            this.labOni.Text = "Ze strony kontrahenta";
            // 
            // cblistmy
            // 
            this.cblistmy.CheckOnClick = true;
            this.cblistmy.FormattingEnabled = true;
            this.cblistmy.Location = new Point(13, 22);
            this.cblistmy.Name = "cblistmy";
            this.cblistmy.Size = new Size(220, 109);
            this.cblistmy.TabIndex = 1;
            // 
            // labMy
            // 
            this.labMy.AutoSize = true;
            this.labMy.Location = new Point(10, 6);
            this.labMy.Name = "labMy";
            this.labMy.Size = new Size(78, 13);
            this.labMy.TabIndex = 0;
            this.labMy.Text = "Z naszej strony";
            // 
            // panTemat
            // 
            this.panTemat.Controls.Add(this.txtprzed_id);
            this.panTemat.Controls.Add(this.txtdata);
            this.panTemat.Controls.Add(this.labData);
            this.panTemat.Controls.Add(this.labPrzed);
            this.panTemat.Controls.Add(this.labGodzina);
            this.panTemat.Controls.Add(this.txtgodz);
            this.panTemat.Controls.Add(this.butwpiszprzed);
            this.panTemat.Controls.Add(this.labRodzaj);
            this.panTemat.Controls.Add(this.cmbslokntgru);
            this.panTemat.Controls.Add(this.cmbprzed);
            this.panTemat.Controls.Add(this.labTemat);
            this.panTemat.Controls.Add(this.txttemat);
            this.panTemat.Controls.Add(this.txtmiejsce);
            this.panTemat.Controls.Add(this.labMiejsce);
            this.panTemat.Dock = DockStyle.Top;
            this.panTemat.Location = new Point(0, 0);
            this.panTemat.Name = "panTemat";
            this.panTemat.Size = new Size(491, 100);
            this.panTemat.TabIndex = 0;
            // 
            // txtprzed_id
            // 
            this.txtprzed_id.Location = new Point(458, 46);
            this.txtprzed_id.Name = "txtprzed_id";
            this.txtprzed_id.ReadOnly = true;
            this.txtprzed_id.Size = new Size(33, 20);
            this.txtprzed_id.TabIndex = 152;
            this.txtprzed_id.Visible = false;
            // 
            // txtdata
            // 
            this.txtdata.Format = DateTimePickerFormat.Short;
            this.txtdata.Location = new Point(0, 26);
            this.txtdata.Name = "txtdata";
            this.txtdata.Size = new Size(83, 20);
            this.txtdata.TabIndex = 144;
            // 
            // labData
            // 
            this.labData.AutoSize = true;
            this.labData.Location = new Point(-3, 10);
            this.labData.Name = "labData";
            this.labData.Size = new Size(30, 13);
            this.labData.TabIndex = 143;
            this.labData.Text = "Data";
            // 
            // labPrzed
            // 
            this.labPrzed.AutoSize = true;
            this.labPrzed.Location = new Point(302, 10);
            this.labPrzed.Name = "labPrzed";
            this.labPrzed.Size = new Size(135, 13);
            this.labPrzed.TabIndex = 149;
            this.labPrzed.Text = "Rozmówca (przedstawiciel)";
            // 
            // labGodzina
            // 
            this.labGodzina.AutoSize = true;
            this.labGodzina.Location = new Point(90, 9);
            this.labGodzina.Name = "labGodzina";
            this.labGodzina.Size = new Size(46, 13);
            this.labGodzina.TabIndex = 145;
            this.labGodzina.Text = "Godzina";
            // 
            // txtgodz
            // 
            this.txtgodz.CustomFormat = "HH:mm";
            this.txtgodz.Format = DateTimePickerFormat.Custom;
            this.txtgodz.Location = new Point(91, 25);
            this.txtgodz.Name = "txtgodz";
            this.txtgodz.ShowUpDown = true;
            this.txtgodz.Size = new Size(54, 20);
            this.txtgodz.TabIndex = 146;
            // 
            // butwpiszprzed
            // 
            this.butwpiszprzed.Location = new Point(458, 24);
            this.butwpiszprzed.Name = "butwpiszprzed";
            this.butwpiszprzed.Size = new Size(33, 23);
            this.butwpiszprzed.TabIndex = 151;
            this.butwpiszprzed.Text = "< ...";
            this.butwpiszprzed.UseVisualStyleBackColor = true;
            this.butwpiszprzed.Click += new EventHandler(this.buwpiszprzed_Click);
            // 
            // labRodzaj
            // 
            this.labRodzaj.AutoSize = true;
            this.labRodzaj.Location = new Point(148, 9);
            this.labRodzaj.Name = "labRodzaj";
            this.labRodzaj.Size = new Size(40, 13);
            this.labRodzaj.TabIndex = 147;
            this.labRodzaj.Text = "Rodzaj";
            // 
            // cmbslokntgru
            // 
            this.cmbslokntgru.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbslokntgru.FormattingEnabled = true;
            this.cmbslokntgru.Location = new Point(151, 25);
            this.cmbslokntgru.Name = "cmbslokntgru";
            this.cmbslokntgru.Size = new Size(146, 21);
            this.cmbslokntgru.TabIndex = 148;
            // 
            // cmbprzed
            // 
            this.cmbprzed.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbprzed.FormattingEnabled = true;
            this.cmbprzed.Location = new Point(303, 25);
            this.cmbprzed.Name = "cmbprzed";
            this.cmbprzed.Size = new Size(149, 21);
            this.cmbprzed.TabIndex = 150;
            this.cmbprzed.SelectedIndexChanged += new EventHandler(this.cmbprzed_SelectedIndexChanged);
            // 
            // labTemat
            // 
            this.labTemat.AutoSize = true;
            this.labTemat.Location = new Point(-2, 49);
            this.labTemat.Name = "labTemat";
            this.labTemat.Size = new Size(123, 13);
            this.labTemat.TabIndex = 153;
            this.labTemat.Text = "Temat rozmowy, dotyczy";
            // 
            // txttemat
            // 
            this.txttemat.Location = new Point(1, 65);
            this.txttemat.Name = "txttemat";
            this.txttemat.Size = new Size(296, 20);
            this.txttemat.TabIndex = 154;
            // 
            // txtmiejsce
            // 
            this.txtmiejsce.Location = new Point(305, 65);
            this.txtmiejsce.Name = "txtmiejsce";
            this.txtmiejsce.Size = new Size(186, 20);
            this.txtmiejsce.TabIndex = 156;
            // 
            // labMiejsce
            // 
            this.labMiejsce.AutoSize = true;
            this.labMiejsce.Location = new Point(302, 49);
            this.labMiejsce.Name = "labMiejsce";
            this.labMiejsce.Size = new Size(92, 13);
            this.labMiejsce.TabIndex = 155;
            this.labMiejsce.Text = "Miejsce spotkania";
            // 
            // txtnasuwagi
            // 
            this.txtnasuwagi.Location = new Point(318, 466);
            this.txtnasuwagi.Name = "txtnasuwagi";
            this.txtnasuwagi.Size = new Size(184, 20);
            this.txtnasuwagi.TabIndex = 167;
            // 
            // labNasMiejsce
            // 
            this.labNasMiejsce.AutoSize = true;
            this.labNasMiejsce.Location = new Point(315, 450);
            this.labNasMiejsce.Name = "labNasMiejsce";
            this.labNasMiejsce.Size = new Size(37, 13);
            this.labNasMiejsce.TabIndex = 166;
            this.labNasMiejsce.Text = "Uwagi";
            // 
            // txtwprowadzil
            // 
            this.txtwprowadzil.Location = new Point(14, 510);
            this.txtwprowadzil.MaxLength = 255;
            this.txtwprowadzil.Name = "txtwprowadzil";
            this.txtwprowadzil.ReadOnly = true;
            this.txtwprowadzil.Size = new Size(238, 20);
            this.txtwprowadzil.TabIndex = 169;
            // 
            // labWprowadzil
            // 
            this.labWprowadzil.AutoSize = true;
            this.labWprowadzil.Location = new Point(11, 494);
            this.labWprowadzil.Name = "labWprowadzil";
            this.labWprowadzil.Size = new Size(102, 13);
            this.labWprowadzil.TabIndex = 168;
            this.labWprowadzil.Text = "Natatkę wprowadził";
            // 
            // labNasKontakt
            // 
            this.labNasKontakt.AutoSize = true;
            this.labNasKontakt.Location = new Point(11, 450);
            this.labNasKontakt.Name = "labNasKontakt";
            this.labNasKontakt.Size = new Size(148, 13);
            this.labNasKontakt.TabIndex = 160;
            this.labNasKontakt.Text = "Następny, planowany kontakt";
            // 
            // cmbnasgrupa
            // 
            this.cmbnasgrupa.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbnasgrupa.FormattingEnabled = true;
            this.cmbnasgrupa.Location = new Point(14, 466);
            this.cmbnasgrupa.Name = "cmbnasgrupa";
            this.cmbnasgrupa.Size = new Size(146, 21);
            this.cmbnasgrupa.TabIndex = 161;
            this.cmbnasgrupa.SelectedIndexChanged += new EventHandler(this.cmbnasgrupa_SelectedIndexChanged);
            // 
            // txtnasgodz
            // 
            this.txtnasgodz.CustomFormat = "HH:mm";
            this.txtnasgodz.Format = DateTimePickerFormat.Custom;
            this.txtnasgodz.Location = new Point(258, 466);
            this.txtnasgodz.Name = "txtnasgodz";
            this.txtnasgodz.ShowUpDown = true;
            this.txtnasgodz.Size = new Size(54, 20);
            this.txtnasgodz.TabIndex = 165;
            // 
            // labNasGodz
            // 
            this.labNasGodz.AutoSize = true;
            this.labNasGodz.Location = new Point(255, 450);
            this.labNasGodz.Name = "labNasGodz";
            this.labNasGodz.Size = new Size(46, 13);
            this.labNasGodz.TabIndex = 164;
            this.labNasGodz.Text = "Godzina";
            // 
            // txtnasdata
            // 
            this.txtnasdata.Format = DateTimePickerFormat.Short;
            this.txtnasdata.Location = new Point(169, 466);
            this.txtnasdata.Name = "txtnasdata";
            this.txtnasdata.Size = new Size(83, 20);
            this.txtnasdata.TabIndex = 163;
            // 
            // labNasData
            // 
            this.labNasData.AutoSize = true;
            this.labNasData.Location = new Point(166, 450);
            this.labNasData.Name = "labNasData";
            this.labNasData.Size = new Size(30, 13);
            this.labNasData.TabIndex = 162;
            this.labNasData.Text = "Data";
            // 
            // butAnuluj
            // 
            this.butAnuluj.Location = new Point(427, 508);
            this.butAnuluj.Name = "butAnuluj";
            this.butAnuluj.Size = new Size(75, 23);
            this.butAnuluj.TabIndex = 172;
            this.butAnuluj.Text = "Anuluj";
            this.butAnuluj.UseVisualStyleBackColor = true;
            this.butAnuluj.Click += new EventHandler(this.butAnuluj_Click);
            // 
            // butZapisz
            // 
            this.butZapisz.Location = new Point(346, 508);
            this.butZapisz.Name = "butZapisz";
            this.butZapisz.Size = new Size(75, 23);
            this.butZapisz.TabIndex = 171;
            this.butZapisz.Text = "Zapisz";
            this.butZapisz.UseVisualStyleBackColor = true;
            this.butZapisz.Click += new EventHandler(this.butZapisz_Click);
            // 
            // groupNaglowek
            // 
            this.groupNaglowek.BackColor = Color.Transparent;
            this.groupNaglowek.Controls.Add(this.labZakres);
            this.groupNaglowek.Controls.Add(this.cmbzakres);
            this.groupNaglowek.Controls.Add(this.butpopknt);
            this.groupNaglowek.Controls.Add(this.cmbnasknt);
            this.groupNaglowek.Controls.Add(this.labNastepny);
            this.groupNaglowek.Controls.Add(this.cmbpopknt);
            this.groupNaglowek.Controls.Add(this.labPoprzedni);
            this.groupNaglowek.Controls.Add(this.txtidknt);
            this.groupNaglowek.Controls.Add(this.butnasknt);
            this.groupNaglowek.Controls.Add(this.labidkon);
            this.groupNaglowek.Location = new Point(8, 8);
            this.groupNaglowek.Name = "groupNaglowek";
            this.groupNaglowek.Size = new Size(518, 68);
            this.groupNaglowek.TabIndex = 8;
            this.groupNaglowek.TabStop = false;
            this.groupNaglowek.Text = "Nawigator";
            // 
            // labZakres
            // 
            this.labZakres.AutoSize = true;
            this.labZakres.Location = new Point(245, 18);
            this.labZakres.Name = "labZakres";
            this.labZakres.Size = new Size(40, 13);
            this.labZakres.TabIndex = 135;
            this.labZakres.Text = "Zakres";
            // 
            // cmbzakres
            // 
            this.cmbzakres.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbzakres.FormattingEnabled = true;
            this.cmbzakres.Items.AddRange(new object[] {
                "Kontrahent",
                "Przedstawiciel",
                "Wprowadził"});
            this.cmbzakres.Location = new Point(248, 34);
            this.cmbzakres.Name = "cmbzakres";
            this.cmbzakres.Size = new Size(94, 21);
            this.cmbzakres.TabIndex = 136;
            this.cmbzakres.SelectedIndexChanged += new EventHandler(this.cmbzakres_SelectedIndexChanged);
            // 
            // butpopknt
            // 
            this.butpopknt.Location = new Point(85, 32);
            this.butpopknt.Name = "butpopknt";
            this.butpopknt.Size = new Size(33, 23);
            this.butpopknt.TabIndex = 132;
            this.butpopknt.Text = "< ...";
            this.butpopknt.UseVisualStyleBackColor = true;
            this.butpopknt.Click += new EventHandler(this.butpopknt_Click);
            // 
            // cmbnasknt
            // 
            this.cmbnasknt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbnasknt.FormattingEnabled = true;
            this.cmbnasknt.Location = new Point(348, 34);
            this.cmbnasknt.Name = "cmbnasknt";
            this.cmbnasknt.Size = new Size(118, 21);
            this.cmbnasknt.TabIndex = 138;
            // 
            // labNastepny
            // 
            this.labNastepny.AutoSize = true;
            this.labNastepny.Location = new Point(345, 18);
            this.labNastepny.Name = "labNastepny";
            this.labNastepny.Size = new Size(52, 13);
            this.labNastepny.TabIndex = 137;
            this.labNastepny.Text = "Następny";
            // 
            // cmbpopknt
            // 
            this.cmbpopknt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbpopknt.FormattingEnabled = true;
            this.cmbpopknt.Location = new Point(124, 34);
            this.cmbpopknt.Name = "cmbpopknt";
            this.cmbpopknt.Size = new Size(118, 21);
            this.cmbpopknt.TabIndex = 134;
            // 
            // labPoprzedni
            // 
            this.labPoprzedni.AutoSize = true;
            this.labPoprzedni.Location = new Point(121, 18);
            this.labPoprzedni.Name = "labPoprzedni";
            this.labPoprzedni.Size = new Size(54, 13);
            this.labPoprzedni.TabIndex = 133;
            this.labPoprzedni.Text = "Poprzedni";
            // 
            // txtidknt
            // 
            this.txtidknt.Location = new Point(14, 34);
            this.txtidknt.Name = "txtidknt";
            this.txtidknt.ReadOnly = true;
            this.txtidknt.Size = new Size(60, 20);
            this.txtidknt.TabIndex = 131;
            // 
            // butnasknt
            // 
            this.butnasknt.Location = new Point(472, 32);
            this.butnasknt.Name = "butnasknt";
            this.butnasknt.Size = new Size(33, 23);
            this.butnasknt.TabIndex = 139;
            this.butnasknt.Text = "... >";
            this.butnasknt.UseVisualStyleBackColor = true;
            this.butnasknt.Click += new EventHandler(this.butnasknt_Click);
            // 
            // labidkon
            // 
            this.labidkon.AutoSize = true;
            this.labidkon.Location = new Point(11, 18);
            this.labidkon.Name = "labidkon";
            this.labidkon.Size = new Size(63, 13);
            this.labidkon.TabIndex = 130;
            this.labidkon.Text = "Nr kontaktu";
            // 
            // cmbznak
            // 
            this.cmbznak.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.cmbznak.DropDownItems.AddRange(new ToolStripItem[] {
                this.zmbznakrowna,
                this.cmbznakpodobna});
            this.cmbznak.Image = ((Image)(resources.GetObject("cmbznak.Image")));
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
            // karKAKNT
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(569, 665);
            this.ControlBox = false;
            this.Controls.Add(this.tabKAKNT);
            this.KeyPreview = true;
            this.Name = "karKAKNT";
            this.Text = "Kontakty";
            this.Load += new EventHandler(this.karKAKNT_Load);
            this.Enter += new EventHandler(this.karKAKNT_Enter);
            this.FormClosing += new FormClosingEventHandler(this.karKAKNT_FormClosing);
            this.KeyDown += new KeyEventHandler(this.karKAKNT_KeyDown);
            this.mnuKAKNT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindKAKNT)).EndInit();
            this.tabKAKNT.ResumeLayout(false);
            this.tabKartoteka.ResumeLayout(false);
            this.tabKartoteka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKAKNT)).EndInit();
            this.toolKAKNT.ResumeLayout(false);
            this.toolKAKNT.PerformLayout();
            this.tabDokument.ResumeLayout(false);
            this.groupKontakt.ResumeLayout(false);
            this.groupKontakt.PerformLayout();
            this.splitKontakt.Panel1.ResumeLayout(false);
            this.splitKontakt.Panel2.ResumeLayout(false);
            this.splitKontakt.ResumeLayout(false);
            this.tabKontakt.ResumeLayout(false);
            this.tabKontrahent.ResumeLayout(false);
            this.tabKontrahent.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabNotatki.ResumeLayout(false);
            this.tabNatatka.ResumeLayout(false);
            this.tabNatatka.PerformLayout();
            this.tabUczestnicy.ResumeLayout(false);
            this.tabUczestnicy.PerformLayout();
            this.panTemat.ResumeLayout(false);
            this.panTemat.PerformLayout();
            this.groupNaglowek.ResumeLayout(false);
            this.groupNaglowek.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
