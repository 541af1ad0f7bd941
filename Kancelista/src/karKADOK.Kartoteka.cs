/*
 * Shows a list of documents filtered by a register, group or user node, and prepares the combos
 * used to enter a document into that register. The constructor stores the node's parameters in the
 * static ParRej and leaves loading to karKADOK_Load. The load handler builds the grid columns,
 * restores the saved filter and then calls UstawRejestr, which resets the combos and calls
 * KartotekaOdswiez. KartotekaOdswiez joins KartotekaWarunek's conditions with the text filter and
 * replaces the grid's virtual data source. Choosing a register runs RejestrUstaw and
 * UstawDokumenty, which refill the numbering settings, the "from" users and the document types.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace Kancelista
{
    public partial class karKADOK : System.Windows.Forms.Form
    {
        /// <summary>
        /// Large and small icon lists for the attachment list lstZal; the load handler assigns them
        /// to it.
        /// </summary>
        ImageList lista32 = new ImageList();
        ImageList lista16 = new ImageList();

        /// <summary>
        /// Holds the full query text only so the error handler in KartotekaOdswiez can show it. The
        /// grid itself is fed through DataRetriever, which receives the select, where and order
        /// parts separately.
        /// </summary>
        private string komenda_kartoteki = "";

        /// <summary>
        /// Only copies the node parameters into the static ParRej and keeps the panel, tree and
        /// open-document flag. No data is read here; karKADOK_Load later passes the same ParRej
        /// values back into UstawRejestr.
        /// </summary>
        public karKADOK(Panel par_zasobnik, TreeView par_treemenu,
            int par_idrej, string par_akttag, string par_nazwa, string par_sciezka,
            string par_rodzaj, int par_idrejgru, string par_grupa, string par_obieg,
            int par_status, string par_wargrup, string par_children, bool par_otwdok)
        {
            InitializeComponent();

            ParRej.rej_id = par_idrej;
            ParRej.grupa_id = par_idrejgru;

            ParRej.akt_tag = par_akttag;
            ParRej.rej_nazwa = par_nazwa;

            ParRej.rej_rodzaj = par_rodzaj;
            ParRej.grupa_rodzaj = par_grupa;
            ParRej.rej_obieg = par_obieg;
            ParRej.rej_status = par_status;

            ParRej.rej_wargrup = par_wargrup;
            ParRej.rej_children = par_children;

            ParRej.rej_sciezka = par_sciezka;

            akt_zasobnik = par_zasobnik;
            akt_treemenu = par_treemenu;
            akt_otwdok = par_otwdok;

            // With ParSys.ZasobnikResize set, the host panel is narrowed to
            // ParProg.ZasobnikMinSzer before the form appears.
            if (ParSys.ZasobnikResize)
            {
                akt_zasobnik.Width = ParProg.ZasobnikMinSzer;
            }
            akt_zasobnik.Refresh();            
        }

        /// <summary>
        /// Switches the form to another tree node. It rewrites ParRej, decides whether a new
        /// document may be entered, refills the combos and the list, and shows or hides the
        /// document tab to match.
        /// </summary>
        public void UstawRejestr(int par_idrej, string par_akttag, string par_nazwa, string par_sciezka,
            string par_rodzaj, int par_idrejgru, string par_grupa, string par_obieg, int par_status,
            string par_wargrup, string par_children, bool par_otwdok)
        {
            // Both ids are zeroed first so that only one of them carries the node id. rej_id is
            // set for a "d" group and user_id for any other group, and KartotekaWarunek later
            // reads whichever fits the group kind.
            ParRej.rej_id = 0;
            ParRej.user_id = 0;

            // In a "d" group, par_idrej is a register id. A node with a parent group or of kind
            // "p" is checked against its whole children list, and a plain register is checked
            // against its own id.
            if (par_grupa == "d")
            { 
                ParRej.rej_id = par_idrej; 
                if (par_idrejgru > 0 | par_rodzaj == "p")
                {
                    toolKADOK_butNowy.Enabled = FunSys.JestDostep(par_children, ParSys.UserWproRejestry);
                }
                else
                { 
                    toolKADOK_butNowy.Enabled = FunSys.JestDostep(ParRej.rej_id.ToString(), ParSys.UserWproRejestry); 
                }
            }
            else
            {
                // In any other group, par_idrej is a user id. Entering is allowed only if the user
                // has some entry registers and the node is the user's own or of kind "p". For
                // example, with UserID 5 a node id of 5 enables the button, while a node id of 7
                // of kind "r" disables it.
                ParRej.user_id = par_idrej;
                if (ParSys.UserWproRejestry == "")
                {
                    toolKADOK_butNowy.Enabled = false;
                }
                else if (par_idrej == ParSys.UserID | par_rodzaj == "p")
                {
                    toolKADOK_butNowy.Enabled = true;
                }
                else
                {
                    toolKADOK_butNowy.Enabled = false;
                }                
            }

            ParRej.grupa_id = par_idrejgru;

            ParRej.akt_tag = par_akttag;
            ParRej.rej_nazwa = par_nazwa;

            ParRej.rej_rodzaj = par_rodzaj;
            ParRej.grupa_rodzaj = par_grupa;
            ParRej.rej_obieg = par_obieg;
            ParRej.rej_status = par_status;

            ParRej.rej_wargrup = par_wargrup;
            ParRej.rej_children = par_children;

            ParRej.rej_sciezka = par_sciezka;

            akt_otwdok = par_otwdok;

            // The window title follows the node name, for example "Dokumenty - " followed by the
            // register name.
            this.Text = "Dokumenty - " + par_nazwa;

            DokumentAllClear();
            RejestryPopulate();
            // Status menu items exist only for program versions other than "Standard".
            if (ParSys.ProgramWersja != "Standard")
            {
                StatusyPopulate();
            }
            
            // If the document-type combo has no selection after repopulating, the numbering
            // settings and the document types for the current register are reloaded explicitly.
            if (cmbdokument.SelectedIndex < 0)
            {
                RejestrUstaw();
                UstawDokumenty();
            }

            // Zero means no row to keep, and the empty sort leaves komORDER unchanged.
            KartotekaOdswiez(0, "");

            // A node opened with akt_otwdok goes straight to the document tab (index 1); otherwise
            // the list tab (index 0) is shown.
            if (akt_otwdok)
            {
                tabKADOK.SelectedIndex = 1;
            }
            else
            {
                tabKADOK.SelectedIndex = 0;
            }

            // Layout is suspended while the tab alignment and tab pages change. The alignment is
            // assigned only when it differs.
            tabKADOK.SuspendLayout();
            if (ParProg.WidokZakladkiGora)
            {
                if (tabKADOK.Alignment != TabAlignment.Top)
                {
                    tabKADOK.Alignment = TabAlignment.Top;
                }
            }
            else if (tabKADOK.Alignment != TabAlignment.Bottom)
            {
                tabKADOK.Alignment = TabAlignment.Bottom;
            }

            // The width passed is the register group box plus its left margin on both sides.
            FunSys.ZasobnikMinimalizuj(akt_zasobnik, tabKADOK, toolKADOK, gridKANDOK, groupRejestr.Width + (2 * groupRejestr.Left));

            if (toolKADOK_butNowy.Enabled)
            {
                // Contains is checked first so the document tab is added only once, however often
                // the node changes.
                if (!(tabKADOK.TabPages.Contains(tabDokument)))
                {
                    tabKADOK.TabPages.Add(tabDokument);
                }
            }
            else
            {
                // Without the right to add, the document tab is removed and only preview stays
                // available in the toolbar.
                tabKADOK.TabPages.Remove(tabDokument);
                toolKADOK_butEdycja.Visible = false;
                toolKADOK_butPodglad.Visible = true;
            }

            tabKADOK.ResumeLayout();
            // Filling the register combo above can raise cmbrejestr_SelectedIndexChanged, which
            // enables this button. It is therefore switched off last, so a fresh node shows no
            // pending change.
            butZastosuj.Enabled = false;
        }

        // The register list's columns; the first call also fills [kolumny] in komSELECT, which the
        // documents report (mdiMenu) uses before any documents window was opened.
        internal static void KolumnyKartoteki(DataGridView par_grid)
        {
            // Registration order fixes the column order. kan_id becomes Columns[0], which the load
            // handler narrows to 40 pixels, and every selected-row lookup reads it by name. Column
            // names use "__" where the SQL alias has a dot, and KartotekaOdswiez turns "__" back
            // into "." when filtering.
            FunCache.KartotekaKolumna(par_grid, "d.kan_id", "kan_id", "Id", "long", false);
            FunCache.KartotekaKolumna(par_grid, "d.rej_order", "rej_order", "rej_order", "text", false); 
            FunCache.KartotekaKolumna(par_grid, "d.rej_id", "rej_id", "Rej.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.dok_id", "dok_id", "Dok.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.stat_id", "stat_id", "Stat.Id", "int", false);

            FunCache.KartotekaKolumna(par_grid, "st.nazwa", "st__nazwa", "Status", "text", true); 
            FunCache.KartotekaKolumna(par_grid, "r.symbol", "r__symbol", "Rejestr", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.rej_numer", "rej_numer", "Lp. rejestru", "text", true); 
            FunCache.KartotekaKolumna(par_grid, "d.rej_data", "rej_data", "Data rejestracji", "data", true); 

            FunCache.KartotekaKolumna(par_grid, "u0.symbol", "u0__symbol", "Wprowadził", "text", true);
            FunCache.KartotekaKolumna(par_grid, "u1.symbol", "u1__symbol", "Od", "text", true);
            FunCache.KartotekaKolumna(par_grid, "u2.symbol", "u2__symbol", "Ma", "text", true); 
            FunCache.KartotekaKolumna(par_grid, "u3.symbol", "u3__symbol", "Do", "text", true);

            FunCache.KartotekaKolumna(par_grid, "d.dok_wersja", "dok_wersja", "Wersja", "int", true);
            FunCache.KartotekaKolumna(par_grid, "d.dok_obieg", "dok_obieg", "Obieg", "int", true);

            FunCache.KartotekaKolumna(par_grid, "sd.symbol", "sd__symbol", "Dokument (symbol)", "text", true); 
            FunCache.KartotekaKolumna(par_grid, "sd.nazwa", "sd__nazwa", "Nazwa dokumentu", "text", true);

            FunCache.KartotekaKolumna(par_grid, "d.dok_numer", "dok_numer", "Nr, znak, sygnatura", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.dok_data", "dok_data", "Data dokumentu", "data", true);
            // CR LF pairs are replaced by ", " so that multi-line text fits on one grid line. The
            // same applies to dok_uwagi below.
            FunCache.KartotekaKolumna(par_grid, "REPLACE(d.dok_dotyczy,NCHAR(13)+NCHAR(10),', ')", "dok_dotyczy", "Dotyczy, treść dokumentu", "text", true);

            FunCache.KartotekaKolumna(par_grid, "REPLACE(d.dok_uwagi,NCHAR(13)+NCHAR(10),', ')", "dok_uwagi", "Uwagi", "text", true);

            FunCache.KartotekaKolumna(par_grid, "d.kon_id", "kon_id", "Kon.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.kon_nip", "kon_nip", "NIP kontrahenta", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.kon_nazwa", "kon_nazwa", "Nazwa kontrahenta", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.kon_kodpocz", "kon_kodpocz", "Kod pocztowy", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.kon_miejscowosc", "kon_miejscowosc", "Miejscowość", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.kon_ulica", "kon_ulica", "Ulica, osiedle, wieś", "text", true);
            FunCache.KartotekaKolumna(par_grid, "d.kon_kontakt", "kon_kontakt", "Telefon", "text", true);

            FunCache.KartotekaKolumna(par_grid, "d.user_id_wpr", "user_id_wpr", "Wpr.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.user_id_od", "user_id_od", "Od.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.user_id_ma", "user_id_ma", "Ma.Id", "int", false);
            FunCache.KartotekaKolumna(par_grid, "d.user_id_do", "user_id_do", "Do.Id", "int", false);

            komSELECT = komSELECT.Replace("[kolumny]", FunCache.KartotekaKolumny(par_grid));
        }

        /// <summary>
        /// Prepares the grid and the version-specific tabs, then runs the same node setup as a tree
        /// click. Any failure is reported through FunSys.ErrorHandler and the form stays open.
        /// </summary>
        private void karKADOK_Load(object sender, System.EventArgs e)
        {
            gridKANDOK.DoubleBuffered(true);

            // The attachment list is published through ParSys.globListaZal for use outside this
            // form.
            ParSys.globListaZal = this.lstZal;

            // The document group's width plus both margins and 12 extra pixels is stored as the
            // run-time document width.
            ParSys.RunTimeSzerDok = groupDokument.Width + (2 * groupDokument.Left) + 12;

            if (toolKADOK.Renderer is ToolStripProfessionalRenderer)
            {
                ((ToolStripProfessionalRenderer)this.toolKADOK.Renderer).RoundedEdges = false;
            }

            lstZal.LargeImageList = lista32;
            lstZal.SmallImageList = lista16;

            // "Standard" drops the parameters and contacts tabs and the version picker. "Optimum"
            // drops only contacts and the version picker. Any other version keeps all of them.
            if (ParSys.ProgramWersja == "Standard")
            { 
                tabDotyczy.TabPages.Remove(tabParametry);
                tabDok.TabPages.Remove(tabDokKontakty);
                labWersja.Visible = false;
                cmbWersja.Visible = false;
            }  
            else if (ParSys.ProgramWersja == "Optimum")
            { 
                tabDok.TabPages.Remove(tabDokKontakty);
                labWersja.Visible = false;
                cmbWersja.Visible = false;
            }

            if (ParProg.WidokZakladkiGora)
            {
                tabKADOK.Alignment = TabAlignment.Top;
            }

            this.Tag = "kan_dokumenty";

            try
            {
                // In virtual mode the grid stores no rows: RowCount comes from the retriever and
                // cell values from the memoryCache built in KartotekaOdswiez.
                gridKANDOK.VirtualMode = true;
                gridKANDOK.ReadOnly = true;

                gridKANDOK.AllowUserToAddRows = false;
                gridKANDOK.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                gridKANDOK.ReadOnly = true;
                gridKANDOK.RowHeadersWidth = 25;

                // The columns must exist before the saved layout is read and before the filter
                // combo is filled from them. When no saved layout can be read, the columns are
                // auto-sized to the displayed cells.
                KolumnyKartoteki(gridKANDOK);
                gridKANDOK.Columns[0].Width = 40;

                if (!FunSys.WygladGridOdczyt("Dokumenty", gridKANDOK))
                {
                    gridKANDOK.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                }

                WygladDokumentuOdczyt();

                // Id columns in the comma list are left out of the filter choices. The saved
                // filter is restored only after the combo holds items, because FindStringExact
                // needs them.
                FunSys.ComboFiltrPopulate(cmbfiltr, this.gridKANDOK, "kan_id,rej_id,rej_order,kon_id,stat_id,user_id_wpr,user_id_od,user_id_ma,user_id_do");
                PoczatkoweOdczyt();

                this.Tag = "nowy";
                UstawDo(ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji);
                // Passes back the values the constructor stored, so the first display goes through
                // the same path as a later node change.
                UstawRejestr(ParRej.rej_id, ParRej.akt_tag, ParRej.rej_nazwa, ParRej.rej_sciezka, ParRej.rej_rodzaj,
                    ParRej.grupa_id, ParRej.grupa_rodzaj, ParRej.rej_obieg, ParRej.rej_status, ParRej.rej_wargrup, ParRej.rej_children,
                    akt_otwdok);
                // Runs again after UstawRejestr so that the numbering and document types match
                // whatever register the combo ended on.
                RejestrUstaw();
                UstawDokumenty();
                // Stores the document tab's height after setup.
                ost_tabdokwys = tabDokument.Height;

                butZastosuj.Enabled = false;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd dostępu do danych", "Tablica: kan_dokumenty");
            }
        }

        /// <summary>
        /// The "to" combo gets a leading "(brak dyspozycji)" entry with value "0", followed by the
        /// users allowed by CmbdoKomenda.
        /// </summary>
        private void UstawDo(string par_users_do, string par_users_dobez)
        {
            string sqlfiltrdo = CmbdoKomenda(par_users_do, par_users_dobez);
            FunBaza.ComboBoxPopulate(cmbdo, sqlfiltrdo, "(brak dyspozycji)", "0");
        }

        /// <summary>
        /// Builds the user query for the "to" combo. par_users_do is a comma-separated id list.
        /// par_users_dobez is either empty, the word "bezakcept", or ids each marked with "b".
        /// </summary>
        private string CmbdoKomenda(string par_users_do, string par_users_dobez)
        {
            // The always-true start lets every later condition begin with "And".
            string waruntek = " WHERE 1 = 1 ";
            // When the current document is held by the logged-in user (user_id_ma), that user is
            // left out of the choices.
            if (ParDok.user_id_ma == ParSys.UserID)
            {
                waruntek = " WHERE u.user_id != " + ParSys.UserID.ToString() + " ";
            }

            // A restriction applies only when ParSys.UserDoUser is neither empty nor "wszystkie"
            // and the mode is not "bezakcept"; otherwise all users are listed.
            if (!(ParSys.UserDoUser == "" | ParSys.UserDoUser == "wszystkie" | par_users_dobez == "bezakcept"))
            {
                if (par_users_dobez == "")
                {
                    waruntek = waruntek + " And u.user_id IN (" + par_users_do + ") ";
                }
                else
                {
                    // Strips every "b", for example "b3,b7" becomes "3,7". These ids are excluded
                    // from the main select and added back through the UNION with the label
                    // separator " =>> " instead of " -> ".
                    par_users_dobez = par_users_dobez.Replace("b", "");
                    waruntek = waruntek + " And u.user_id IN (" + par_users_do + ") And u.user_id NOT IN (" + par_users_dobez + ") ";
                    waruntek = waruntek + " UNION SELECT u2.user_id, COALESCE(g2.nazwa,'') + ' =>> ' +  u2.nazwa, g2.nazwa FROM db_users AS u2 LEFT JOIN db_users_grupy AS g2 ON u2.grupa_id = g2.grupa_id WHERE u2.user_id IN (" + par_users_dobez + ") ";
                }
            }

            // The WHERE (and any UNION) comes before ORDER BY, so sorting by the first select's
            // aliases gnazwa and unazwa covers the combined rows.
            string sqlfiltrdo = "SELECT u.user_id, COALESCE(g.nazwa,'') + ' -> ' +  u.nazwa as unazwa, g.nazwa as gnazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + waruntek + "ORDER BY gnazwa, unazwa";
            if (par_users_dobez == "bezakcept")
            {
                // In "bezakcept" mode every label gets the "=>>" marker that the UNION part uses
                // for the same case.
                sqlfiltrdo = sqlfiltrdo.Replace("->", "=>>");
            }
            return sqlfiltrdo;
        }

        /// <summary>
        /// Rebuilds the list for the current node and text filter. A non-empty kol_sort replaces
        /// komORDER for this and later refreshes. It returns false after reporting a query error,
        /// and in that case butZastosuj is not restored.
        /// </summary>
        private bool KartotekaOdswiez(long par_id, string kol_sort)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The apply button's state is saved and put back at the end, so refreshing the list
            // does not change whether edits can be applied.
            bool p_zastosuj = butZastosuj.Enabled;
            int licz_i = 0;

            if (gridKANDOK.CurrentRow != null && par_id == 0 & gridKANDOK.SelectedRows.Count > 0)
            {
                par_id = Convert.ToInt64(gridKANDOK.SelectedRows[0].Cells["kan_id"].Value);
            }

            komWHERE = KartotekaWarunek("");
            string par_com_where = komWHERE;

            if (txtfiltr.Text != null && txtfiltr.Text.Length > 0 && cmbfiltr.SelectedItem != null)
            {
                ComboItemString combo = (ComboItemString)cmbfiltr.SelectedItem;
                // Single quotes are doubled and "*" becomes "%". A trailing "%" is always added,
                // and with operator "~" a leading one too. For example, "ab*c" under "~" becomes
                // LIKE '%ab%c%', while under another operator it becomes LIKE 'ab%c%'. The length
                // check above keeps Substring(0, 1) in range.
                string wyraz_filtr = txtfiltr.Text.Replace("'", "''").Replace("*", "%");
                if (cmbznak.Text == "~" && wyraz_filtr.Substring(0, 1) != "%")
                {
                    wyraz_filtr = "%" + wyraz_filtr;
                }

                // The column name's "__" is turned back into the alias dot, for example
                // "u1__symbol" gives u1.symbol.
                par_com_where = par_com_where + " And " + combo.Value.Replace("__", ".") + " LIKE '" + wyraz_filtr + "%' ";
            }

            if (kol_sort.Length > 0)
            {
                komORDER = kol_sort;
            }


            komenda_kartoteki = komSELECT;
            if (par_com_where.Length > 0)
            {
                // The conditions each start with " And", so they are appended to "WHERE 1=1".
                komenda_kartoteki = komenda_kartoteki + " WHERE 1=1" + par_com_where;
            }

            try
            {
                if (licz_i == 0)
                {
                    // A selected row above the first displayed row is deselected and the current
                    // cell cleared. Index 0 is deselected on every pass because each deselection
                    // removes that row from SelectedRows.
                    if (gridKANDOK.SelectedRows.Count > 0 && gridKANDOK.SelectedRows[0].Index < gridKANDOK.FirstDisplayedScrollingRowIndex)
                    {
                        for (int z = 0; z < gridKANDOK.SelectedRows.Count; z++)
                        {
                            gridKANDOK.SelectedRows[0].Selected = false;
                        }
                        gridKANDOK.CurrentCell = null;
                    }

                    if (gridKANDOK.SelectedRows.Count == 0 && gridKANDOK.Rows.Count > 0)
                    { gridKANDOK.Rows[gridKANDOK.FirstDisplayedScrollingRowIndex].Selected = true; }


                }

                if (licz_i <= 0 && gridKANDOK.Rows.Count > 0)
                {
                    // The current cell moves to the first visible cell of row 0, since hidden
                    // columns cannot hold the current cell.
                    for (int kolumna = 0; kolumna < gridKANDOK.Columns.Count; kolumna++)
                    {
                        if (gridKANDOK.Rows[0].Cells[kolumna].Visible)
                        {
                            gridKANDOK.CurrentCell = gridKANDOK.Rows[0].Cells[kolumna];
                            break;
                        }
                    }
                }


                // The old rows are dropped before the new retriever and cache replace the data
                // source. The new RowCount then sets how many virtual rows the grid asks values
                // for.
                gridKANDOK.Rows.Clear();

                DataRetriever dataRetriever = new DataRetriever(ParSys.BazaConStr, komTABELA, komSELECT, kolUNIQUE, par_com_where, komORDER);

                Cursor.Current = Cursors.WaitCursor;
                memoryCache = new Cache(dataRetriever, 32);

                Cursor.Current = Cursors.WaitCursor;

                gridKANDOK.RowCount = dataRetriever.RowCount;

                if (gridKANDOK.RowCount > 0 && gridKANDOK.SelectedRows.Count > 0)
                {
                    par_id = Convert.ToInt64(gridKANDOK.SelectedRows[0].Cells["kan_id"].Value);
                }

                gridKANDOK.Refresh();

            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd połączenia lub wykonania komendy SQL", komenda_kartoteki);
                return false;
            }

            butZastosuj.Enabled = p_zastosuj;
            return true;
        }

        /// <summary>
        /// Returns par_warunek followed by one " And …" condition chosen by the pair of
        /// ParRej.grupa_rodzaj and ParRej.rej_rodzaj. Pairs not covered add nothing, so the whole
        /// table is listed.
        /// </summary>
        private string KartotekaWarunek(string par_warunek)
        {
            string sql_par = "";

            if (ParRej.rej_rodzaj == "p" & ParRej.grupa_rodzaj == "d")
            {
                // An empty id list becomes a "-1" condition, so the query returns no rows instead
                // of failing on an empty IN (). A list of "wszystkie" adds no condition at all.
                if (ParRej.rej_children.Length == 0)
                { sql_par = " And d.rej_id = -1 "; }
                else if (ParRej.rej_children != "wszystkie")
                { sql_par = " And d.rej_id in (" + ParRej.rej_children + ")"; }
            }
            else if (ParRej.rej_rodzaj == "p" & ParRej.grupa_rodzaj == "u")
            {
                if (ParRej.rej_children.Length == 0)
                { sql_par = " And d.rej_id = -1 "; }
                else
                { sql_par = " And (d.user_id_wpr in (" + ParRej.rej_children + ") Or d.user_id_ma in (" + ParRej.rej_children + ") Or d.user_id_do in (" + ParRej.rej_children + ") )"; }
            }
            else if (ParRej.grupa_rodzaj == "d" & ParRej.rej_rodzaj == "g")
            {
                if (ParRej.rej_children.Length == 0)
                { sql_par = " And d.rej_id = -1 "; }
                else
                { sql_par = " And d.rej_id in (" + ParRej.rej_children + ")"; }
            }
            else if (ParRej.grupa_rodzaj == "d" & ParRej.rej_rodzaj == "r")
            {
                sql_par = " And d.rej_id = " + ParRej.rej_id.ToString();
            }
            else if (ParRej.grupa_rodzaj == "u" & ParRej.rej_rodzaj == "g")
            {
                // For a user group, rej_obieg picks the user column: "w" is user_id_wpr, "o" is
                // user_id_do, "m" is user_id_ma with no user_id_do, and "d" is user_id_ma with a
                // user_id_do. Any other value matches any of the three columns.
                if (ParRej.rej_wargrup.Length == 0)
                { sql_par = " And d.user_id_wpr = -1 "; }
                else if (ParRej.rej_obieg == "w")
                { sql_par = " And d.user_id_wpr in (" + ParRej.rej_wargrup + ")"; }
                else if (ParRej.rej_obieg == "o")
                { sql_par = " And d.user_id_do in (" + ParRej.rej_wargrup + ")"; }
                else if (ParRej.rej_obieg == "m")
                { sql_par = " And d.user_id_ma in (" + ParRej.rej_wargrup + ") And d.user_id_do is null "; }
                else if (ParRej.rej_obieg == "d")
                { sql_par = " And d.user_id_ma in (" + ParRej.rej_wargrup + ") And d.user_id_do is not null "; }
                else
                {
                    sql_par = " And (d.user_id_wpr in (" + ParRej.rej_wargrup + ") Or d.user_id_ma in (" + ParRej.rej_wargrup + ") Or d.user_id_do in (" + ParRej.rej_wargrup + ") )";
                }
            }
            else if (ParRej.grupa_rodzaj == "u" & ParRej.rej_rodzaj == "r")
            {
                // Same codes as the group case but for the single ParRej.user_id. For example,
                // obieg "m", user 12 and status 3 give " And d.user_id_ma = 12 And d.user_id_do is
                // null  And d.stat_id = 3".
                if (ParRej.rej_obieg == "w")
                { sql_par = " And d.user_id_wpr = " + ParRej.user_id.ToString(); }
                else if (ParRej.rej_obieg == "o")
                { sql_par = " And d.user_id_do = " + ParRej.user_id.ToString(); }
                else if (ParRej.rej_obieg == "m")
                {
                    sql_par = " And d.user_id_ma = " + ParRej.user_id.ToString() + " And d.user_id_do is null ";
                    if (ParRej.rej_status > 0)
                    {
                        sql_par = sql_par + " And d.stat_id = " + ParRej.rej_status.ToString();
                    }
                }
                else if (ParRej.rej_obieg == "d")
                { sql_par = " And d.user_id_ma = " + ParRej.user_id.ToString() + " And d.user_id_do is not null "; }
                else
                {
                    sql_par = " And (d.user_id_wpr = " + ParRej.user_id.ToString() + " Or d.user_id_ma = " + ParRej.user_id.ToString() + " Or d.user_id_do = " + ParRej.user_id.ToString() + ")";
                }
            }

            return par_warunek + sql_par;
        }        

        private void PoczatkoweOdczyt()
        {
            // Odczyt ostatniej selekcji.
            String selekcja = FunReg.ProgKeyRead("Dokumenty filtr", "");
            // An unknown saved name gives -1, which leaves the filter combo without a selection.
            int ind = cmbfiltr.FindStringExact(selekcja);
            cmbfiltr.SelectedIndex = ind;

            selekcja = FunReg.ProgKeyRead("Dokumenty operator filtr", "");
            // The operator is restored only when exactly one character was saved, for example "~".
            if (selekcja.Length == 1)
            {
                cmbznak.Text = selekcja;
            }
        }

        private void PoczatkoweZapisz()
        {
            // Zapis ostatniej selekcji.
            if (cmbfiltr.SelectedItem != null)
            {
                FunReg.ProgKeySave("Dokumenty filtr", cmbfiltr.Text);
                FunReg.ProgKeySave("Dokumenty operator filtr", cmbznak.Text);
            }
        }

        /// <summary>
        /// Rebuilds the status menu from the current user's statuses in their kolejnosc order,
        /// keeping each stat_id in Tag. A "(brak)" entry with Tag 0 and the delete icon is always
        /// added last, even when the reader is null.
        /// </summary>
        private void StatusyPopulate()
        {
            menuKADOKStatus.DropDownItems.Clear();

            string sql = "SELECT stat_id, nazwa FROM slo_dokumenty_statusy WHERE user_id = " + ParSys.UserID.ToString() + " ORDER BY kolejnosc ";
            OleDbDataReader odr = FunBaza.ExecuteReader(sql);

            if (odr != null)
            {
                while (odr.Read())
                {
                    ToolStripMenuItem kat = new ToolStripMenuItem();
                    kat.Name = odr["nazwa"].ToString();
                    kat.Text = odr["nazwa"].ToString();
                    kat.Tag = odr["stat_id"];

                    menuKADOKStatus.DropDownItems.Add(kat);
                }
                odr.Close();
                odr.Dispose();
            }

            ToolStripMenuItem katd = new ToolStripMenuItem();
            katd.Name = "(brak)";
            katd.Text = "(brak)";
            katd.Tag = 0;
            katd.Image = global::Kancelista.Properties.Resources.usun;
            menuKADOKStatus.DropDownItems.Add(katd);
        }

        private void toolKADOK_butNowy_Click(object sender, System.EventArgs e)
        {
            // Nothing happens when DokumentMoznaZamknac refuses, so the document being edited is
            // kept.
            if (!(DokumentMoznaZamknac()))
            { return; }

            DokumentAllClear();
            RejestryPopulate();

            // After clearing, the form moves to the document tab, focuses the type combo and
            // unlocks the "from" user and its note for a new entry.
            tabKADOK.SelectedIndex = 1;
            cmbdokument.Focus();
            cmbod.Enabled = true;
            txtuwagiod.ReadOnly = false;
            butZastosuj.Enabled = false;
        }

        private void toolKADOK_butUsun_Click(object sender, System.EventArgs e)
        {
            if (!(DokumentMoznaZamknac()))
            { return; }

            if (this.gridKANDOK.SelectedRows.Count > 0)
            {
                // Only the first selected row's kan_id is passed on; with no selection nothing
                // happens.
                long par_id = Convert.ToInt64(gridKANDOK.SelectedRows[0].Cells["kan_id"].Value);
                DokumentAllUsun(par_id);
            }
        }

        private void cmbrejestr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A register change reloads its numbering rules and document types and marks the form
            // as changed.
            RejestrUstaw();
            UstawDokumenty();
            butZastosuj.Enabled = true;
        }

        private void RejestryPopulate()
        {
            string sql = "";
            string sqlgrupa = "";

            // For kind "p" or any user group, the registers listed are those the user may enter
            // into. An empty right list matches the non-existent -1, and "wszystkie" lists every
            // register.
            if (ParRej.rej_rodzaj == "p" || ParRej.grupa_rodzaj == "u")
            {
                if ((ParSys.UserWproRejestry == ""))
                    sqlgrupa = " WHERE rej_id = -1";
                else if (ParSys.UserWproRejestry != "wszystkie")
                    sqlgrupa = " WHERE rej_id IN (" + ParSys.UserWproRejestry + ")";

                sql = "SELECT rej_id, nazwa FROM kan_rejestry " + sqlgrupa + " ORDER BY nazwa";
                FunBaza.ComboBoxPopulate(cmbrejestr, sql, "", "-1");
            }
            else if (ParRej.rej_rodzaj == "g")
            {
                // For a group node, registers are limited to the group, and the user's list
                // narrows them further only when it is neither empty nor "wszystkie".
                if (!(ParSys.UserWproRejestry == "" | ParSys.UserWproRejestry == "wszystkie"))
                    sqlgrupa = " And rej_id IN (" + ParSys.UserWproRejestry + ") ";

                sql = "SELECT rej_id, nazwa FROM kan_rejestry WHERE grupa_id = " + ParRej.grupa_id.ToString() + sqlgrupa + "  ORDER BY nazwa";
                FunBaza.ComboBoxPopulate(cmbrejestr, sql, "", "-1");
            }
            else
            {
                // A single register node lists just that register and selects it.
                sql = "SELECT rej_id, nazwa FROM kan_rejestry WHERE rej_id = " + ParRej.rej_id.ToString() + " ORDER BY nazwa";
                FunBaza.ComboBoxPopulate(cmbrejestr, sql, "", "-1");
                FunBaza.ComboBoxSetValue(cmbrejestr, ParRej.rej_id.ToString());
            }
        }

        private void RejestrUstaw()
        {
            // "?REJ" remains as the symbol when no register row is found.
            ParRej.rej_symbol = "?REJ";

            // No selection, or a SelectedValue whose text is the type name
            // Kancelista.ComboItemNumValue, yields register id 0 instead of a number.
            if (cmbrejestr.SelectedValue == null) { ParDok.rej_id = 0; }
            else if (cmbrejestr.SelectedValue.ToString() == "Kancelista.ComboItemNumValue") { ParDok.rej_id = 0; }
            else { ParDok.rej_id = Convert.ToInt32(cmbrejestr.SelectedValue.ToString()); }

            string komenda = "SELECT * FROM kan_rejestry WHERE rej_id = " + ParDok.rej_id.ToString();
            OleDbDataReader odr = FunBaza.ExecuteReader(komenda);
            if (odr.Read())
            {
                ParRej.rej_symbol = odr["symbol"].ToString();
                ParRej.num_szablon = odr["numer_szablon"].ToString();
                ParRej.num_zerowanie = odr["numer_zerowanie"].ToString();
                // A NULL flag in the register row counts as false.
                ParRej.num_edycja = !Convert.IsDBNull(odr["numer_edycja"]) && Convert.ToBoolean(odr["numer_edycja"]);
                ParRej.num_auto = !Convert.IsDBNull(odr["numer_auto"]) && Convert.ToBoolean(odr["numer_auto"]);
            }
            odr.Close();

            if (ParRej.num_edycja == true)
            {
                txtrej_numer.ReadOnly = false;
                txtrej_numer.TabStop = true;
            }
            else
            {
                txtrej_numer.ReadOnly = true;
                txtrej_numer.TabStop = false;
            }

            txtdok_numer.Text = "";
            // With automatic numbering, the document number copies the register number as it is at
            // this moment and cannot be typed.
            if (ParRej.num_auto == true)
            {
                txtdok_numer.ReadOnly = true;
                txtdok_numer.TabStop = false;
                txtdok_numer.Text = txtrej_numer.Text;
            }
            else
            {
                txtdok_numer.ReadOnly = false;
                txtdok_numer.TabStop = true;
            }

            // The "from" combo is refilled for the newly chosen register with no preset user.
            UstawOd(ParSys.UserOdUser, "");
        }

        /// <summary>
        /// Fills the "from" combo according to ParSys.UserWlasDokRejestry and the allowed id list
        /// par_user_od. A non-empty par_user_ustaw is added to the choices if needed and then
        /// selected.
        /// </summary>
        private void UstawOd(string par_user_od, string par_user_ustaw)
        {
            string sqlwydzial = "";

            // Under "własne" only the current user is listed, plus the preset user when that is
            // someone else.
            if (ParSys.UserWlasDokRejestry == "własne")
            {
                sqlwydzial = sqlwydzial + " WHERE u.user_id = " + ParSys.UserID.ToString() + " ";
                if (par_user_ustaw.Length > 0)
                {
                    if (par_user_ustaw != ParSys.UserID.ToString())
                    {
                        sqlwydzial = sqlwydzial + " Or u.user_id = " + par_user_ustaw + " ";
                    }
                }
            }
            else if (ParSys.UserWlasDokRejestry == "obce" & par_user_od.Length == 0)
            {
                // Under "obce" with no list, everyone except the current user is listed, plus the
                // current user only when preset.
                sqlwydzial = sqlwydzial + " WHERE u.user_id != " + ParSys.UserID.ToString() + " ";
                if (par_user_ustaw.Length > 0)
                {
                    if (par_user_ustaw == ParSys.UserID.ToString())
                    {
                        sqlwydzial = sqlwydzial + " Or u.user_id = " + par_user_ustaw + " ";
                    }
                }
            }
            else if (!(par_user_od == "" | par_user_od == "wszystkie"))
            {
                sqlwydzial = sqlwydzial + " WHERE u.user_id IN (" + par_user_od + "," + ParSys.UserID.ToString() + ") ";
                if (ParSys.UserWlasDokRejestry == "obce") { sqlwydzial = sqlwydzial + " And u.user_id != " + ParSys.UserID.ToString() + " "; }
                if (par_user_ustaw.Length > 0)
                {
                    // Both strings are wrapped in commas so that the check matches whole ids; "1"
                    // is not found in ",3,12,5,". A preset id missing from the list replaces the
                    // WHERE with the list plus that id, which also drops the "obce" exclusion.
                    if (("," + par_user_od + "," + ParSys.UserID.ToString() + ",").IndexOf("," + par_user_ustaw + ",") < 0)
                    {
                        sqlwydzial = " WHERE u.user_id IN (" + par_user_od + "," + ParSys.UserID.ToString() + "," + par_user_ustaw + ") ";
                    }
                }
            }
            else if (FunSys.JestDostep(ParDok.rej_id.ToString() + "u", ParSys.UserWlasDokRejestry))
            {
                sqlwydzial = sqlwydzial + " WHERE u.user_id = " + ParSys.UserID.ToString() + " ";
                if (par_user_ustaw.Length > 0 & ParSys.UserID.ToString() != par_user_ustaw) { sqlwydzial = sqlwydzial + " Or u.user_id = " + par_user_ustaw + " "; }
            }
            else if (FunSys.JestDostep(ParDok.rej_id.ToString() + "o", ParSys.UserWlasDokRejestry))
            {
                sqlwydzial = sqlwydzial + " WHERE u.user_id IN (" + par_user_od + ") ";
                if (par_user_ustaw.Length > 0 && ("," + par_user_od + ",").IndexOf("," + par_user_ustaw + ",") < 0)
                {
                    sqlwydzial = " WHERE u.user_id IN (" + par_user_od + "," + par_user_ustaw + ") ";
                }
            }


            // With no branch matched, sqlwydzial stays empty and every user is listed.
            string sqlfiltrod = "SELECT u.user_id, COALESCE(g.nazwa,'') + ' -> ' +  u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id " + sqlwydzial + "ORDER BY g.nazwa, u.nazwa";
            FunBaza.ComboBoxPopulate(cmbod, sqlfiltrod, "", "");

            if (par_user_ustaw.Length > 0)
            { FunBaza.ComboBoxSetValue(cmbod, par_user_ustaw); }
        }

        /// <summary>
        /// The register's dokumenty column holds a comma-separated list of document type ids used
        /// to fill the type combo. An empty list, no selection or a placeholder value clears the
        /// combo instead.
        /// </summary>
        private void UstawDokumenty()
        {
            if (this.cmbrejestr.SelectedValue != null)
            {
                if (cmbrejestr.SelectedValue.ToString() != "Kancelista.ComboItemNumValue")
                {
                    string sql = "SELECT dokumenty FROM kan_rejestry WHERE rej_id = " + cmbrejestr.SelectedValue.ToString();
                    string wynik = FunBaza.ExecuteSelectStr(sql, "");

                    if (wynik.Length > 0)
                    {
                        sql = "SELECT dok_id, nazwa, symbol FROM slo_dokumenty WHERE dok_id IN (" + wynik + ") ORDER BY nazwa";
                        FunBaza.ComboBoxPopulate(cmbdokument, sql, "", "-1");
                    }
                    else
                    {
                        // DataSource is cleared before Items, because a bound combo does not allow
                        // its Items to be changed.
                        cmbdokument.DataSource = null;
                        cmbdokument.Items.Clear();
                    }
                }
                else
                {
                    cmbdokument.DataSource = null;
                    cmbdokument.Items.Clear();
                }
            }
            else
            {
                cmbdokument.DataSource = null;
                cmbdokument.Items.Clear();
            }
        }

        private void cmbdokument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            UstawDokument();
        }
    }
}
