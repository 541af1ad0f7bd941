/*
 * Edits one small lookup table of the database in a grid form, chosen by the table name passed in.
 * On load, the table name picks a fixed set of SQL templates (select, max id, insert, update,
 * delete) and grid headers. The select fills a DataTable whose schema builds the grid columns, and
 * its rows are then copied into the grid by hand. Each grid row carries a state in its Tag, set by
 * editing and by the Nowy button. The save routine turns every marked row into an SQL command by
 * replacing @column placeholders with cell values, then reloads the grid. Saves also run when the
 * grid is validated and when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Kancelista
{
    /// <summary>
    /// Form for one lookup table; every routine below depends on akt_slownik having been matched by
    /// SlownikKomendy.
    /// </summary>
    public class sloSloMaly : Form
    {
        /// <summary>
        /// Table name: it selects the SQL templates and headers, becomes the form's Tag and the
        /// DataTable name, and is passed to FunSys.ComboBoxRefresh after changes.
        /// </summary>
        private string akt_slownik;
        private string komSELECT;
        private string komMAX;
        private string komINSERT;
        private string komUPDATE;
        private string komDELETE;
        /// <summary>
        /// Loads tablica with komSELECT; SlownikOdswiez refills through it on every refresh.
        /// </summary>
        OleDbDataAdapter adapter;
        /// <summary>
        /// Holds the rows read from the database; its schema drives the grid columns, and its first
        /// column's AutoIncrement flag routes inserts through FunBaza.ExecuteInsertAutoId.
        /// </summary>
        DataTable tablica = new DataTable();
        TreeView akt_treemenu;
        Panel akt_zasobnik;

        private IContainer components;
        private ToolStrip toolSloMaly;
        private ToolStripButton toolSloNowy;
        private ToolStripButton toolSloZapisz;
        private ToolStripButton toolSloUsun;
        private DataGridView gridSlo;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolSloOdswiez;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip ContexMenuSloMaly;
        private ToolStripMenuItem sloMalyMenuNowy;
        private ToolStripMenuItem sloMalyMenuUsun;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem sloMalyMenuWlas;
        private ToolStripButton toolSloZamknij;
        private ToolStripButton toolSloPin;

        /// <summary>
        /// Only stores the arguments; database work waits for the Load event.
        /// </summary>
        public sloSloMaly(string par_tablica, TreeView par_treemenu, Panel par_zasobnik)
        {
            InitializeComponent();
            akt_slownik = par_tablica;
            akt_zasobnik = par_zasobnik;
            akt_treemenu = par_treemenu;
        }

        private void sloSloMaly_Load(object sender, EventArgs e)
        {
            // The pin button shows the inverse of the shared ParSys.ZasobnikResize flag.
            toolSloPin.Checked = !ParSys.ZasobnikResize;
            this.Tag = akt_slownik;

            // Must run first, because every later step reads the templates it sets.
            SlownikKomendy();

            // No matching table name: the grid stays empty and the editing commands are turned
            // off.
            if (komSELECT == null)
            {
                toolSloNowy.Enabled = false;
                toolSloOdswiez.Enabled = false;
                toolSloUsun.Enabled = false;
                sloMalyMenuNowy.Enabled = false;
                sloMalyMenuUsun.Enabled = false;
                return;
            }
            // An empty select also turns off saving and the whole context menu.
            if (komSELECT.Length == 0)
            {
                toolSloNowy.Enabled = false;
                toolSloUsun.Enabled = false;
                toolSloZapisz.Enabled = false;
                toolSloOdswiez.Enabled = false;
                ContexMenuSloMaly.Enabled = false;
                return;
            }
            
            try
            {
                adapter = new OleDbDataAdapter(komSELECT, ParSys.BazaConStr);

                OleDbCommandBuilder cb = new OleDbCommandBuilder(adapter);

                tablica.TableName = akt_slownik;
                // FillSchema runs before Fill so the columns get their data types and string
                // lengths, which the loop below stores in the grid columns.
                adapter.FillSchema(tablica, SchemaType.Mapped);
                adapter.Fill(tablica);

                // Grid columns are created in DataTable column order and named after them;
                // SlownikOdswiez copies ItemArray by position and the save routine looks cells up
                // by these names, so both depend on this one-to-one match.
                foreach (DataColumn c in tablica.Columns)
                {
                    gridSlo.Columns.Add(c.ColumnName, c.Caption);
                    // Columns.Add with a name and a header text creates a text box column, which
                    // is what makes this cast hold.
                    DataGridViewTextBoxColumn g = (DataGridViewTextBoxColumn)gridSlo.Columns[gridSlo.Columns.Count - 1];
                    // The type name, e.g. Int32 or String, is kept in Tag; SlownikZapisz reads its
                    // first three letters to choose between a bare number and quoted text.
                    g.Tag = c.DataType.Name;
                    switch (c.DataType.Name)
                    {
                        // Limits typing in text columns to the length reported by the schema.
                        case "String": g.MaxInputLength = c.MaxLength; break;
                    }
                }

                // Runs after the columns exist, because it renames their headers and sets
                // AutoIncrement on tablica.
                SlownikNaglowki();
                SlownikOdswiez();

                gridSlo.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
                // The width is fixed after the automatic sizing so the id column stays narrow.
                gridSlo.Columns[0].Width = 50;
                gridSlo.RowHeadersWidth = 25;
            }
            catch (Exception ex)
            {
                // A failure disables adding, deleting and refreshing.
                toolSloNowy.Enabled = false;
                toolSloUsun.Enabled = false;
                toolSloOdswiez.Enabled = false;
                FunSys.ErrorHandler(ex, "Błąd dostępu do danych", "Tablica: " + tablica.TableName);
            }
        }

        private void SlownikKomendy()
        {
            if (akt_slownik == ("slo_kontrahenci_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa FROM slo_kontrahenci_grupy ORDER BY nazwa ";
                komMAX = "SELECT max(grupa_id) FROM slo_kontrahenci_grupy ";
                komINSERT = "INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_kontrahenci_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_kontrahenci_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("slo_przedstawiciele_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa FROM slo_przedstawiciele_grupy ORDER BY nazwa ";
                komMAX = "SELECT max(grupa_id) FROM slo_przedstawiciele_grupy ";
                komINSERT = "INSERT INTO slo_przedstawiciele_grupy (grupa_id, nazwa) VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_przedstawiciele_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_przedstawiciele_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("slo_kontakty_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa FROM slo_kontakty_grupy ORDER BY nazwa ";
                komMAX = "SELECT max(grupa_id) FROM slo_kontakty_grupy ";
                komINSERT = "INSERT INTO slo_kontakty_grupy (grupa_id, nazwa) VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_kontakty_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_kontakty_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("slo_dokumenty"))
            {
                komSELECT = "SELECT dok_id, nazwa, symbol FROM slo_dokumenty ORDER BY nazwa ";
                komMAX = "SELECT max(dok_id) FROM slo_dokumenty ";
                komINSERT = "INSERT INTO slo_dokumenty (dok_id, nazwa, symbol) VALUES (@nowe_id, '@nazwa', '@symbol')";
                komUPDATE = "UPDATE slo_dokumenty SET nazwa = '@nazwa', symbol = '@symbol' WHERE dok_id = @dok_id ";
                komDELETE = "DELETE slo_dokumenty WHERE dok_id = @dok_id ";
                return;
            }
            if (akt_slownik == ("slo_dokumenty_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa FROM slo_dokumenty_grupy ORDER BY nazwa ";
                komMAX = "SELECT max(grupa_id) FROM slo_dokumenty_grupy ";
                komINSERT = "INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE slo_dokumenty_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE slo_dokumenty_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("slo_dokumenty_statusy"))
            {
                // The user id is concatenated once, at load time, so the list, its updates and its
                // deletes are limited to rows whose user_id equals ParSys.UserID at that moment.
                komSELECT = "SELECT stat_id, nazwa, kolejnosc FROM slo_dokumenty_statusy WHERE user_id = " + ParSys.UserID + " ORDER BY nazwa ";
                komMAX = "SELECT max(stat_id) FROM slo_dokumenty_statusy ";
                komINSERT = "INSERT INTO slo_dokumenty_statusy (stat_id, user_id, nazwa, kolejnosc) VALUES (@nowe_id, " + ParSys.UserID + ",'@nazwa', @kolejnosc)";
                komUPDATE = "UPDATE slo_dokumenty_statusy SET nazwa = '@nazwa', kolejnosc = @kolejnosc WHERE stat_id = @stat_id And user_id = " + ParSys.UserID;
                komDELETE = "DELETE slo_dokumenty_statusy WHERE stat_id = @stat_id And user_id = " + ParSys.UserID;
                return;
            }
            if (akt_slownik == ("kan_rejestry_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY nazwa ";
                komMAX = "SELECT max(grupa_id) FROM kan_rejestry_grupy";
                komINSERT = "INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (@nowe_id, '@nazwa')";
                komUPDATE = "UPDATE kan_rejestry_grupy SET nazwa = '@nazwa' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE kan_rejestry_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("kan_rejestry"))
            {
                komSELECT = "SELECT rej_id, nazwa FROM kan_rejestry ORDER BY nazwa ";
                komMAX = "SELECT max(rej_id) FROM kan_rejestry ";
                komINSERT = "INSERT INTO kan_rejestry (rej_id, nazwa) VALUES (@nowe_id,'@nazwa')";
                komUPDATE = "UPDATE kan_rejestry SET nazwa = '@nazwa' WHERE rej_id = @rej_id ";
                komDELETE = "DELETE kan_rejestry WHERE rej_id = @rej_id ";
                return;
            }
            if (akt_slownik == ("db_users_grupy"))
            {
                komSELECT = "SELECT grupa_id, nazwa, symbol FROM db_users_grupy ORDER BY nazwa ";
                komMAX = "SELECT MAX(grupa_id) FROM db_users_grupy ";
                komINSERT = "INSERT INTO db_users_grupy (grupa_id, nazwa, symbol) VALUES (@nowe_id, '@nazwa', '@symbol')";
                komUPDATE = "UPDATE db_users_grupy SET nazwa = '@nazwa', symbol = '@symbol' WHERE grupa_id = @grupa_id ";
                komDELETE = "DELETE db_users_grupy WHERE grupa_id = @grupa_id ";
                return;
            }
            if (akt_slownik == ("db_users"))
            {
                komSELECT = "SELECT user_id, nazwa, symbol FROM db_users ORDER BY nazwa ";
                komMAX = "SELECT max(user_id) FROM db_users ";
                komINSERT = "INSERT INTO db_users (user_id, nazwa, symbol, kontakty_edycja) VALUES (@nowe_id, '@nazwa', '@symbol', 3)";
                komUPDATE = "UPDATE db_users SET nazwa = '@nazwa', symbol = '@symbol' WHERE user_id = @user_id ";
                komDELETE = "DELETE db_users WHERE user_id = @user_id ";
                return;
            }
        }
        /// <summary>
        /// Sets the window title and header texts for akt_slownik, marks tablica's first column
        /// AutoIncrement and makes the id column read-only. The properties menu item starts
        /// disabled; only kan_rejestry and db_users enable it, the two tables sloMalyMenuWlas_Click
        /// handles.
        /// </summary>
        private void SlownikNaglowki()
        {
            sloMalyMenuWlas.Enabled = false;

            if (akt_slownik == ("slo_kontrahenci_grupy"))
            {
                this.Text = "Grupy kontrahentów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy kontrahentów";
                return;
            }
            if (akt_slownik == ("slo_przedstawiciele_grupy"))
            {
                this.Text = "Grupy przedstawicieli kontrahentów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy przedstawicieli";
                return;
            }
            if (akt_slownik == ("slo_kontakty_grupy"))
            {
                this.Text = "Rodzaje kontaktów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa rodzaju kontaktu";
                return;
            }
            if (akt_slownik == ("slo_dokumenty"))
            {
                this.Text = "Nazwy dokumentów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["dok_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa dokumentu";
                gridSlo.Columns["symbol"].HeaderCell.Value = "Symbol";
                return;
            }
            if (akt_slownik == ("slo_dokumenty_grupy"))
            {
                this.Text = "Grupy dokumentów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy dokumentów";
                return;
            }
            if (akt_slownik == ("slo_dokumenty_statusy"))
            {
                this.Text = "Statusy dokumentów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["stat_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa statusu";
                gridSlo.Columns["kolejnosc"].HeaderCell.Value = "Kolejność";
                return;
            }
            if (akt_slownik == ("kan_rejestry_grupy"))
            {
                this.Text = "Grupy rejestrów";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa grupy rejestrów";
                return;
            }
            if (akt_slownik == ("kan_rejestry"))
            {
                this.Text = "Rejestry dokumentów";
                sloMalyMenuWlas.Enabled = true;
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["rej_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa rejestru dokumentów";
                return;
            }
            if (akt_slownik == ("db_users_grupy"))
            {
                this.Text = "Komórki organizacyjne";
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["grupa_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa komórki organizacyjnej";
                gridSlo.Columns["symbol"].HeaderCell.Value = "Symbol";
                return;
            }
            if (akt_slownik == ("db_users"))
            {
                this.Text = "Użytkownicy";
                sloMalyMenuWlas.Enabled = true;
                tablica.Columns[0].AutoIncrement = true;
                gridSlo.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gridSlo.Columns[0].ReadOnly = true;
                gridSlo.Columns["user_id"].HeaderCell.Value = "Nr (auto)";
                gridSlo.Columns["nazwa"].HeaderCell.Value = "Nazwa użytkownika";
                gridSlo.Columns["symbol"].HeaderCell.Value = "Symbol";
                return;
            }
        }
        /// <summary>
        /// Rebuilds the grid from the database; clearing the grid rows also drops every row Tag, so
        /// pending N and E states are lost and reloaded rows start with a null Tag. tablica is
        /// cleared first so Fill doesn't add rows to the old ones.
        /// </summary>
        private void SlownikOdswiez()
        {
            gridSlo.Rows.Clear();
            tablica.Clear();
            adapter.Fill(tablica);

            foreach (DataRow row in tablica.Rows)
            {
                DataGridViewRow gridRow = new DataGridViewRow();
                // CreateCells takes the values by position, so ItemArray order must equal the grid
                // column order built in Load.
                gridRow.CreateCells(gridSlo, row.ItemArray);
                gridSlo.Rows.Add(gridRow);
            }
            gridSlo.Columns[0].ReadOnly = true;
        }

        /// <summary>
        /// Pending changes are saved first, and a new row is added only if that save threw no
        /// exception.
        /// </summary>
        private void toolSloNowy_Click(object sender, EventArgs e)
        {
            if (SlownikZapisz())
            {
                // The new row goes to the top and is tagged N, so SlownikZapisz inserts it and
                // CellValueChanged leaves its tag as N.
                gridSlo.Rows.Insert(0, 1);
                gridSlo.Rows[0].Tag = "N";
                gridSlo.Focus();
                if (tablica.Columns[0].AutoIncrement)
                {
                    // Placeholder number taken from the row count after the insertion, e.g. 4
                    // loaded rows give 5; the id returned on save replaces it.
                    gridSlo.Rows[0].Cells[0].Value = gridSlo.Rows.Count;
                    // The cursor skips the read-only id column and lands on the first editable
                    // one.
                    gridSlo.CurrentCell = gridSlo.Rows[0].Cells[1];
                }
                else
                {
                    gridSlo.Columns[0].ReadOnly = true;
                    gridSlo.CurrentCell = gridSlo.Rows[0].Cells[0];
                }
            }
        }

        private void sloMalyMenuNowy_Click(object sender, EventArgs e)
        {
            toolSloNowy_Click(sender, e);
        }

        private void toolSloZapisz_Click(object sender, EventArgs e)
        {
            SlownikZapisz();
        }
        private void butSloOdswiez_Click(object sender, EventArgs e)
        {
            SlownikOdswiez();
        }

        /// <summary>
        /// Keeps the row state: a loaded (null) or saved (empty) row becomes E, while a new row
        /// stays N. A negative row index means the header row and is ignored.
        /// </summary>
        private void gridSlo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (gridSlo.Rows[e.RowIndex].Tag == null)
                { gridSlo.Rows[e.RowIndex].Tag = "E"; }
                if (gridSlo.Rows[e.RowIndex].Tag.ToString() != "N")
                { gridSlo.Rows[e.RowIndex].Tag = "E"; }
            }
        }

        private void toolSloUsun_Click(object sender, EventArgs e)
        {
            // Only whole rows selected through the row header count here; a selected cell alone
            // doesn't.
            if (gridSlo.SelectedRows.Count == 0)
            {
                MessageBox.Show(this, "Aby usunąć dane musisz zaznaczyć cały wiersz.\nKliknij na nagłówku wiersza i spróbuj ponownie.",
                    "Błąd usuwania wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Boolean pr = false;
            string kom = "";
            
            foreach (DataGridViewRow r in gridSlo.SelectedRows)
            {
                // a new row not yet saved holds only a placeholder number: nothing to delete in the
                // database, the refresh drops the row
                if ((string)r.Tag == "N") { pr = true; continue; }
                if (r.Cells[0].Value != null)
                {
                    kom = komDELETE;
                    foreach (DataGridViewColumn c in gridSlo.Columns)
                    { kom = kom.Replace("@" + c.Name, r.Cells[c.Name].EditedFormattedValue.ToString().Replace("'", "''")); }
                    if (FunBaza.ExecuteNonQuery(kom))
                    { pr = true; };
                }
            }
            // pr is set when any row was skipped as new or deleted; only then is the grid reloaded
            // and FunSys.ComboBoxRefresh called with the table name.
            if (pr)
            {
                SlownikOdswiez();
                FunSys.ComboBoxRefresh(akt_slownik);
            }
        }
        private void sloMalyMenuUsun_Click(object sender, EventArgs e)
        {
            toolSloUsun_Click(sender, e);
        }

        private void gridSlo_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fires when focus leaves the grid after validation, so edits are saved without pressing
        /// Zapisz.
        /// </summary>
        private void gridSlo_Validated(object sender, EventArgs e)
        {
            SlownikZapisz();
        }

        /// <summary>
        /// Writes every row tagged N as an insert and every row tagged E as an update, then reloads
        /// the grid if at least one command succeeded. Returns false only when an exception was
        /// thrown. A command that reports failure leaves its row tag unchanged, so that row is
        /// tried again on the next save.
        /// </summary>
        private Boolean SlownikZapisz()
        {
            Boolean pr = true, zr = false;

            // Only a changed cell is committed (Mono's grid would otherwise report every cell left
            // in edit mode as changed, and the refresh after the save loses the current row).
            if (gridSlo.EditingControl == null || ((IDataGridViewEditingControl)gridSlo.EditingControl).EditingControlValueChanged) gridSlo.EndEdit();
            string kom = "";
            try
            {
                foreach (DataGridViewRow row in gridSlo.Rows)
                {
                    if (row.Tag != null)
                    {
                        if (row.Tag.ToString() == "N")
                        {
                            kom = komINSERT;
                            foreach (DataGridViewColumn c in gridSlo.Columns)
                            {
                                // Integer columns are written bare: e.g. kolejnosc "12" becomes
                                // 12, and text that doesn't parse, such as an empty cell, becomes
                                // null. Other types are written with single quotes doubled, and
                                // the template supplies the surrounding quotes.
                                if (c.Tag.ToString().Substring(0,3) == "Int")
                                { int i;
                                    if (int.TryParse(row.Cells[c.Name].EditedFormattedValue.ToString(), out i))
                                    { kom = kom.Replace("@" + c.Name, i.ToString()); }
                                    else
                                    { kom = kom.Replace("@" + c.Name, "null"); }
                                }
                                else
                                {
                                    kom = kom.Replace("@" + c.Name, row.Cells[c.Name].EditedFormattedValue.ToString().Replace("'", "''"));
                                }
                            }
                            // ExecuteInsertAutoId receives the max-id query together with the
                            // insert; a result above zero counts as success and becomes the row's
                            // id.
                            if (tablica.Columns[0].AutoIncrement)
                            { int id = FunBaza.ExecuteInsertAutoId(kom, komMAX);
                                if (id > 0)
                                {
                                    row.Cells[0].Value = id;
                                    // An empty Tag marks the row saved, so a later save skips it.
                                    gridSlo.Rows[row.Index].Tag = "";
                                    zr = true;
                                }
                            }
                            else if (FunBaza.ExecuteNonQuery(kom))
                            {
                                gridSlo.Rows[row.Index].Tag = "";
                                zr = true;
                            };
                        }
                        // Checked after the N branch; a row inserted above now has an empty Tag
                        // and isn't also updated.
                        if (row.Tag.ToString() == "E")
                        {
                            kom = komUPDATE;
                            foreach (DataGridViewColumn c in gridSlo.Columns)
                            {
                                if (c.Tag.ToString().Substring(0, 3) == "Int")
                                {
                                    int i;
                                    if (int.TryParse(row.Cells[c.Name].EditedFormattedValue.ToString(), out i))
                                    { kom = kom.Replace("@" + c.Name, i.ToString()); }
                                    else
                                    { kom = kom.Replace("@" + c.Name, "null"); }
                                }
                                else
                                {
                                    kom = kom.Replace("@" + c.Name, row.Cells[c.Name].EditedFormattedValue.ToString().Replace("'", "''"));
                                }
                            }
                            if (FunBaza.ExecuteNonQuery(kom))
                            {
                                gridSlo.Rows[row.Index].Tag = "";
                                zr = true;
                            };
                        }
                    }
                }

            }
            catch
            { pr = false; }

            // The reload is skipped when nothing was written and after an exception, so in those
            // cases the grid keeps its rows, values and tags.
            if (zr == true && pr == true)
            {
                SlownikOdswiez();
                FunSys.ComboBoxRefresh(akt_slownik);
            }

            return pr;
        }

        private void toolSloZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only matters for tables without AutoIncrement: column 0 becomes editable while the
        /// cursor is on a new row, so its id can be entered. Rows[0] is checked because new rows
        /// are inserted at the top.
        /// </summary>
        private void gridSlo_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gridSlo.Rows[0].Tag != null)
            {
                if (!tablica.Columns[0].AutoIncrement)
                {
                    if ((string)gridSlo.Rows[e.RowIndex].Tag == "N")
                    { gridSlo.Columns[0].ReadOnly = false; }
                    else gridSlo.Columns[0].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Pending edits are saved on every close, and a failed save doesn't cancel closing.
        /// </summary>
        private void sloSloMaly_FormClosing(object sender, FormClosingEventArgs e)
        {
            SlownikZapisz();
        }

        private void sloMalyMenuWlas_Click(object sender, EventArgs e)
        {
            // the row chosen before the save: its cells keep their values (a new row gets its
            // number) when the save refreshes the grid
            DataGridViewRow wiersz = gridSlo.CurrentRow;
            // With no current row, e.g. in an empty grid, there is nothing to show.
            if (wiersz == null) return;
            SlownikZapisz();

            // Opens the properties dialog for the chosen row with its id (and its name for
            // kan_rejestry) and reloads the grid when the dialog closes with OK.
            if (akt_slownik == "kan_rejestry")
            {
                int id = (int)wiersz.Cells[0].Value;
                string nazwa = wiersz.Cells[1].Value.ToString();
                using (Form dlg = new dlgWlasRejestr(id, nazwa))
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SlownikOdswiez();
                }

            }
            
            if (akt_slownik == "db_users")
            {
                int id = (int)wiersz.Cells[0].Value;
                using (Form dlg = new dlgWlasUser(id))
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    SlownikOdswiez();
                }
            }
        }

        /// <summary>
        /// Handling the event keeps the grid's default error dialog from appearing, and Cancel
        /// stops the operation that hit the bad value.
        /// </summary>
        private void gridSlo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        private void gridSlo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After editing the last cell of the last row, the cursor jumps back to the top-left
            // cell; an exception from moving the current cell inside this event is ignored.
            if (e.ColumnIndex + 1 == gridSlo.Columns.Count & e.RowIndex + 1 == gridSlo.Rows.Count)
            {
                try
                {
                    gridSlo.CurrentCell = gridSlo.Rows[0].Cells[0];
                }
                catch { }
            }
        }

        private void toolSloPin_Click(object sender, EventArgs e)
        {
            // Toggles the pin and stores its inverse in ParSys.ZasobnikResize, the static setting
            // the Load handler and UstawSpinacz read back.
            toolSloPin.Checked = !toolSloPin.Checked;
            ParSys.ZasobnikResize = !toolSloPin.Checked;
        }
        public void UstawSpinacz()
        {
            // Re-reads the shared flag so this form's pin matches a change made elsewhere.
            toolSloPin.Checked = !ParSys.ZasobnikResize;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the toolbar, grid and context menu and wires the handlers above. User adding and
        /// deleting of rows is off, so rows appear only through Nowy and disappear only through
        /// Usuń or a refresh. EditOnEnter starts editing as soon as a cell is entered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(sloSloMaly));
            this.toolSloMaly = new System.Windows.Forms.ToolStrip();
            this.toolSloNowy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSloUsun = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSloOdswiez = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSloZapisz = new System.Windows.Forms.ToolStripButton();
            this.toolSloZamknij = new System.Windows.Forms.ToolStripButton();
            this.toolSloPin = new System.Windows.Forms.ToolStripButton();
            this.gridSlo = new System.Windows.Forms.DataGridView();
            this.ContexMenuSloMaly = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sloMalyMenuNowy = new System.Windows.Forms.ToolStripMenuItem();
            this.sloMalyMenuUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.sloMalyMenuWlas = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSloMaly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSlo)).BeginInit();
            this.ContexMenuSloMaly.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolSloMaly
            // 
            this.toolSloMaly.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolSloMaly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSloNowy,
            this.toolStripSeparator1,
            this.toolSloUsun,
            this.toolStripSeparator2,
            this.toolSloOdswiez,
            this.toolStripSeparator3,
            this.toolSloZapisz,
            this.toolSloZamknij,
            this.toolSloPin});
            this.toolSloMaly.Location = new System.Drawing.Point(0, 0);
            this.toolSloMaly.Name = "toolSloMaly";
            this.toolSloMaly.Size = new System.Drawing.Size(411, 25);
            this.toolSloMaly.TabIndex = 13;
            this.toolSloMaly.Text = "toolStrip2";
            // 
            // toolSloNowy
            // 
            this.toolSloNowy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSloNowy.Image = ((System.Drawing.Image)(resources.GetObject("toolSloNowy.Image")));
            this.toolSloNowy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloNowy.Name = "toolSloNowy";
            this.toolSloNowy.Size = new System.Drawing.Size(44, 22);
            this.toolSloNowy.Text = " Nowy ";
            this.toolSloNowy.Click += new System.EventHandler(this.toolSloNowy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSloUsun
            // 
            this.toolSloUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSloUsun.Image = ((System.Drawing.Image)(resources.GetObject("toolSloUsun.Image")));
            this.toolSloUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloUsun.Name = "toolSloUsun";
            this.toolSloUsun.Size = new System.Drawing.Size(41, 22);
            this.toolSloUsun.Text = " Usuń ";
            this.toolSloUsun.Click += new System.EventHandler(this.toolSloUsun_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSloOdswiez
            // 
            this.toolSloOdswiez.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSloOdswiez.Image = ((System.Drawing.Image)(resources.GetObject("toolSloOdswiez.Image")));
            this.toolSloOdswiez.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloOdswiez.Name = "toolSloOdswiez";
            this.toolSloOdswiez.Size = new System.Drawing.Size(51, 22);
            this.toolSloOdswiez.Text = "Odśwież";
            this.toolSloOdswiez.Click += new System.EventHandler(this.butSloOdswiez_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolSloZapisz
            // 
            this.toolSloZapisz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolSloZapisz.Image = ((System.Drawing.Image)(resources.GetObject("toolSloZapisz.Image")));
            this.toolSloZapisz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloZapisz.Name = "toolSloZapisz";
            this.toolSloZapisz.Size = new System.Drawing.Size(47, 22);
            this.toolSloZapisz.Text = " Zapisz ";
            this.toolSloZapisz.Click += new System.EventHandler(this.toolSloZapisz_Click);
            // 
            // toolSloZamknij
            // 
            this.toolSloZamknij.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSloZamknij.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSloZamknij.Image = global::Kancelista.Properties.Resources.zamknij;
            this.toolSloZamknij.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloZamknij.Name = "toolSloZamknij";
            this.toolSloZamknij.Size = new System.Drawing.Size(23, 22);
            this.toolSloZamknij.Text = "toolStripButton1";
            this.toolSloZamknij.Click += new System.EventHandler(this.toolSloZamknij_Click);
            // 
            // toolSloPin
            // 
            this.toolSloPin.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolSloPin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSloPin.Image = global::Kancelista.Properties.Resources.pin;
            this.toolSloPin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSloPin.Name = "toolSloPin";
            this.toolSloPin.Size = new System.Drawing.Size(23, 22);
            this.toolSloPin.Text = "toolStripButton1";
            this.toolSloPin.Click += new System.EventHandler(this.toolSloPin_Click);
            // 
            // gridSlo
            // 
            this.gridSlo.AllowUserToAddRows = false;
            this.gridSlo.AllowUserToDeleteRows = false;
            this.gridSlo.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gridSlo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSlo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSlo.ContextMenuStrip = this.ContexMenuSloMaly;
            this.gridSlo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSlo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSlo.Location = new System.Drawing.Point(0, 25);
            this.gridSlo.Name = "gridSlo";
            this.gridSlo.Size = new System.Drawing.Size(411, 290);
            this.gridSlo.TabIndex = 14;
            this.gridSlo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSlo_CellValueChanged);
            this.gridSlo.Validated += new System.EventHandler(this.gridSlo_Validated);
            this.gridSlo.Leave += new System.EventHandler(this.gridSlo_Leave);
            this.gridSlo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSlo_CellEndEdit);
            this.gridSlo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.gridSlo_DataError);
            this.gridSlo.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSlo_CellEnter);
            // 
            // ContexMenuSloMaly
            // 
            this.ContexMenuSloMaly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sloMalyMenuNowy,
            this.sloMalyMenuUsun,
            this.toolStripMenuItem1,
            this.sloMalyMenuWlas});
            this.ContexMenuSloMaly.Name = "sloMalyMenu";
            this.ContexMenuSloMaly.Size = new System.Drawing.Size(143, 76);
            // 
            // sloMalyMenuNowy
            // 
            this.sloMalyMenuNowy.Image = global::Kancelista.Properties.Resources.dodaj;
            this.sloMalyMenuNowy.Name = "sloMalyMenuNowy";
            this.sloMalyMenuNowy.Size = new System.Drawing.Size(142, 22);
            this.sloMalyMenuNowy.Text = "Nowy";
            this.sloMalyMenuNowy.Click += new System.EventHandler(this.sloMalyMenuNowy_Click);
            // 
            // sloMalyMenuUsun
            // 
            this.sloMalyMenuUsun.Image = global::Kancelista.Properties.Resources.usun;
            this.sloMalyMenuUsun.Name = "sloMalyMenuUsun";
            this.sloMalyMenuUsun.Size = new System.Drawing.Size(142, 22);
            this.sloMalyMenuUsun.Text = "Usuń";
            this.sloMalyMenuUsun.Click += new System.EventHandler(this.sloMalyMenuUsun_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(139, 6);
            // 
            // sloMalyMenuWlas
            // 
            this.sloMalyMenuWlas.Enabled = false;
            this.sloMalyMenuWlas.Image = global::Kancelista.Properties.Resources.wlasciwosci;
            this.sloMalyMenuWlas.Name = "sloMalyMenuWlas";
            this.sloMalyMenuWlas.Size = new System.Drawing.Size(142, 22);
            this.sloMalyMenuWlas.Text = "Właściwości";
            this.sloMalyMenuWlas.Click += new System.EventHandler(this.sloMalyMenuWlas_Click);
            // 
            // sloSloMaly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 315);
            this.Controls.Add(this.gridSlo);
            this.Controls.Add(this.toolSloMaly);
            this.Name = "sloSloMaly";
            this.Text = "Słownik";
            this.Load += new System.EventHandler(this.sloSloMaly_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.sloSloMaly_FormClosing);
            this.toolSloMaly.ResumeLayout(false);
            this.toolSloMaly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSlo)).EndInit();
            this.ContexMenuSloMaly.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
