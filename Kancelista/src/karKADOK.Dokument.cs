/*
 * Drives the document card of a register form: choosing a document kind, building the grid of
 * per-kind attributes, loading a stored document or one of its versions, and resetting the form
 * for a new entry. DokumentAllWczytaj reads a kan_dokumenty row into the shared ParDok state,
 * reselects its register, fills the version combo and hands off to DokumentWersjaOdczyt.
 * DokumentWersjaOdczyt shows the current row or an archived wer_dokumenty row and decides, from
 * the user ids and flow stage, which controls stay editable and what the save button says.
 * DokumentAllClear returns the form to its "nowy" state and regenerates the register number, the
 * same computation that UstawDokument and the register-date handler rerun while akt_poprawa is
 * false. Save and apply both go through DokumentAllZapisz and differ only in what follows it.
 */
namespace Kancelista
{
    using System;
    using System.Data.OleDb;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class karKADOK : Form
    {
        /// <summary>
        /// Applies the kind chosen in cmbdokument: stores its id and symbol in ParDok and ParRej,
        /// rebuilds the attribute grid for that kind and, for a document not yet stored,
        /// regenerates the register number. It always ends by enabling butZastosuj, which marks the
        /// form as changed.
        /// </summary>
        private void UstawDokument()
        {
            // With no selection, or with a SelectedValue that stringifies to the item class's full
            // name (what an item object without its own ToString gives, so no plain value is
            // bound), the placeholder symbol "?DOK" is used so the numbering template still
            // receives a symbol.
            if (this.cmbdokument.SelectedValue == null)
            {
                this.ParRej.dok_symbol = "?DOK";
            }
            else if (this.cmbdokument.SelectedValue.ToString() == "Kancelista.ComboItemNumValue")
            {
                this.ParRej.dok_symbol = "?DOK";
            }
            else
            {
                // Value carries the document kind id and Value2 the symbol that numbering uses
                // through ParRej.dok_symbol.
                ComboItemNumValue selectedItem = (ComboItemNumValue) this.cmbdokument.SelectedItem;
                this.ParDok.dok_id = Convert.ToInt32(selectedItem.Value);
                this.ParRej.dok_symbol = selectedItem.Value2;
                // Rebuilds gridPar from the kind's attribute definitions with empty values; the
                // second argument is not read by DokumentCechyOdczyt.
                this.DokumentCechyOdczyt((int) selectedItem.Value, 0L);
            }
            // Only a new document gets a fresh number; a stored one (akt_poprawa true) keeps the
            // number read from the database. DokNumerRejNowy also updates ParDok.kan_order through
            // its ref argument.
            if (!this.akt_poprawa)
            {
                this.txtrej_numer.Text = FunProg.DokNumerRejNowy(this.ParDok.rej_id, this.txtrej_data.Value, this.ParRej.rej_symbol, this.ParRej.dok_symbol, ParSys.UserKomSymbol, ParSys.UserSymbol, ParBaza.PodstawDysponenta, this.ParDok.dys_id, this.ParRej.num_szablon, this.ParRej.num_zerowanie, ref this.ParDok.kan_order);
                // With automatic numbering, the document's own number mirrors the register number.
                if (this.ParRej.num_auto)
                {
                    this.txtdok_numer.Text = this.txtrej_numer.Text;
                }
            }
            this.butZastosuj.Enabled = true;
        }

        /// <summary>
        /// Raised when the grid cannot convert or format a cell value, for example text typed into
        /// a float-typed "Liczba" cell. Setting Cancel stops the failed value from being committed
        /// after the message.
        /// </summary>
        private void gridPar_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, "Błędny typ wprowadzanych danych. Usuń dane lub wprowadź poprawną wartość.", "Błąd typu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }

        /// <summary>
        /// Checks only the value column (index 2) of rows whose type column (index 5) is "Liczba"
        /// or "Waluta". The layout comes from WierszCechy: 0 lp, 1 name, 2 value, 3 list, 4
        /// required, 5 type. A null type cell skips the check.
        /// </summary>
        private void gridPar_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if ((e.ColumnIndex == 2) && (this.gridPar.Rows[e.RowIndex].Cells[5].Value != null) && ((this.gridPar.Rows[e.RowIndex].Cells[5].Value.ToString() == "Liczba") | (this.gridPar.Rows[e.RowIndex].Cells[5].Value.ToString() == "Waluta")))
            {
                // A value containing a dot is not parsed here. The dot in the editor text is
                // replaced by a comma, for example "12.5" becomes "12,5", and validation is left
                // to pass.
                if ((e.FormattedValue.ToString().IndexOf(".") >= 0) && (this.gridPar.EditingControl != null))
                {
                    this.gridPar.EditingControl.Text = e.FormattedValue.ToString().Replace(".", ",");
                }
                else if (e.FormattedValue.ToString().Length > 0)
                {
                    // Empty input is accepted. Anything else must parse as a float in the current
                    // culture, otherwise the message appears and Cancel keeps focus in the cell.
                    // For example "abc" is rejected, and "12,5" passes under a culture whose
                    // decimal separator is a comma.
                    float num = -1f;
                    if (!float.TryParse(e.FormattedValue.ToString(), out num))
                    {
                        MessageBox.Show(this, "Błędny typ wprowadzanych danych. Do tego pola wymagane jest wprowadzenie wartości liczbowej. Usuń dane lub wprowadź poprawną wartość.", "Błąd typu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Clears gridPar and adds one row per attribute defined for the document kind, ordered by
        /// lp, each with an empty value. When ProgramWersja is "Standard" nothing happens at all,
        /// so the grid is not even cleared.
        /// </summary>
        private void DokumentCechyOdczyt(int par_dokid, long par_kanid)
        {
            if (ParSys.ProgramWersja != "Standard")
            {
                int par_lp = 0;
                string par_sqlstd = "SELECT nazwa, typ, lista, wymagany FROM slo_dokumenty_cechy WHERE dok_id = " + par_dokid.ToString() + " ORDER BY lp ";
                this.gridPar.Rows.Clear();
                // A null reader leaves the grid empty, since it was already cleared.
                OleDbDataReader reader = FunBaza.ExecuteReader(par_sqlstd);
                if (reader != null)
                {
                    while (reader.Read())
                    {
                        // par_lp counts from 1 and becomes the row's lp. WierszCechy addresses the
                        // row as par_lp - 1, which only matches because the grid was cleared
                        // first, so the nth added row sits at index n-1.
                        par_lp++;
                        string par_nazwa = reader["nazwa"].ToString();
                        string par_typ = reader["typ"].ToString();
                        string par_wartosc = "";
                        string par_lista = reader["lista"].ToString();
                        string par_wymagany = reader["wymagany"].ToString();
                        this.WierszCechy(this.gridPar, par_lp, par_nazwa, par_typ, par_lista, par_wartosc, par_wymagany);
                    }
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Adds one attribute row and then reshapes its value cell by type: a combo for "Lista", a
        /// checkbox for "Tak/Nie", typed cells for "Liczba" and "Waluta", and length-capped text
        /// for the "Tekst[…]" and "User[255]" kinds. Any other type keeps a plain text cell.
        /// par_lista holds the items for "Lista" and the default value for the other types.
        /// </summary>
        private void WierszCechy(DataGridView grid, int par_lp, string par_nazwa, string par_typ, string par_lista, string par_wartosc, string par_wymagany)
        {
            if (ParSys.ProgramWersja != "Standard")
            {
                // The order of the values fixes the column layout that gridPar_CellValidating
                // relies on: the value at index 2 and the type at index 5.
                string[] values = new string[] { par_lp.ToString(), par_nazwa, par_wartosc, par_lista, par_wymagany, par_typ };
                grid.Rows.Add(values);
                // Only user-defined attributes ("User[255]") let the name itself be edited.
                if (par_typ != "User[255]")
                {
                    grid.Rows[par_lp - 1].Cells[1].ReadOnly = true;
                }
                float num = -1f;
                if (par_typ == "Lista")
                {
                    DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                    // Items are separated by ';', so "A;B;C" gives three choices with "A"
                    // preselected, and a stored value overrides that. An empty list yields a
                    // single empty item.
                    string[] pozycje = par_lista.Split(new char[] { ';' });
                    cell.Items.AddRange(pozycje);
                    this.gridPar.Rows[par_lp - 1].Cells[2] = cell;
                    if (pozycje.Length > 0)
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = pozycje[0];
                    }
                    if (par_wartosc.Length > 0)
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = par_wartosc;
                    }
                }
                else if (par_typ == "Tak/Nie")
                {
                    // The checkbox defaults to unchecked and is checked when either the default in
                    // par_lista or the stored value is "Tak".
                    DataGridViewCheckBoxCell cell2 = new DataGridViewCheckBoxCell();
                    this.gridPar.Rows[par_lp - 1].Cells[2] = cell2;
                    this.gridPar.Rows[par_lp - 1].Cells[2].Value = false;
                    if ((par_lista == "Tak") || (par_wartosc == "Tak"))
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = true;
                    }
                }
                else if (par_typ == "Liczba")
                {
                    // The cell is typed as float. Before parsing, a dot in the default is replaced
                    // by the culture's currency decimal separator, so "2.5" becomes "2,5" under a
                    // comma culture. A default that still fails to parse leaves the cell empty.
                    this.gridPar.Rows[par_lp - 1].Cells[2].ValueType = typeof(float);
                    this.gridPar.Rows[par_lp - 1].Cells[2].Style.Format = "G";
                    if (par_lista.Length > 0)
                    {
                        par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                        num = -1f;
                        if (float.TryParse(par_lista, out num))
                        {
                            this.gridPar.Rows[par_lp - 1].Cells[2].Value = par_lista;
                        }
                    }
                }
                else if (par_typ == "Waluta")
                {
                    // The cell is typed as decimal and shown with grouping and two decimals, so
                    // 1234.5 displays as 1,234.50 in a culture that groups with commas. A parsable
                    // default is stored as its string form.
                    this.gridPar.Rows[par_lp - 1].Cells[2].ValueType = typeof(decimal);
                    this.gridPar.Rows[par_lp - 1].Cells[2].Style.Format = "###,###,##0.00";
                    num = -1f;
                    if (par_lista.Length > 0)
                    {
                        par_lista = par_lista.Replace(".", NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
                        decimal kwota = -1M;
                        if (decimal.TryParse(par_lista, out kwota))
                        {
                            this.gridPar.Rows[par_lp - 1].Cells[2].Value = kwota.ToString();
                        }
                    }
                }
                else if (par_typ == "Tekst[10]")
                {
                    // The text kinds keep the default text box cell and cap its input length. The
                    // default is cut to the same cap, so a 60-character default for "Tekst[50]"
                    // keeps its first 50 characters.
                    DataGridViewTextBoxCell cell3 = (DataGridViewTextBoxCell) this.gridPar.Rows[par_lp - 1].Cells[2];
                    cell3.MaxInputLength = 10;
                    if (par_lista.Length > 0)
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(10, par_lista.Length));
                    }
                }
                else if (par_typ == "Tekst[50]")
                {
                    DataGridViewTextBoxCell cell4 = (DataGridViewTextBoxCell) this.gridPar.Rows[par_lp - 1].Cells[2];
                    cell4.MaxInputLength = 50;
                    if (par_lista.Length > 0)
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(50, par_lista.Length));
                    }
                }
                else if ((par_typ == "Tekst[255]") || (par_typ == "User[255]"))
                {
                    // Long text kinds align to the top and wrap, and the row height is doubled so
                    // more than one line shows. Input and default are capped at 255 characters
                    // (0xff).
                    this.gridPar.Rows[par_lp - 1].Cells[0].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    this.gridPar.Rows[par_lp - 1].Cells[1].Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    DataGridViewTextBoxCell cell5 = (DataGridViewTextBoxCell) this.gridPar.Rows[par_lp - 1].Cells[2];
                    cell5.MaxInputLength = 0xff;
                    cell5.Style.WrapMode = DataGridViewTriState.True;
                    cell5.Style.Alignment = DataGridViewContentAlignment.TopLeft;
                    this.gridPar.Rows[par_lp - 1].Height *= 2;
                    if (par_lista.Length > 0)
                    {
                        this.gridPar.Rows[par_lp - 1].Cells[2].Value = par_lista.Substring(0, Math.Min(0xff, par_lista.Length));
                    }
                }
            }
        }

        /// <summary>
        /// The register number depends on the register date, so a new document is renumbered
        /// whenever the date changes. Assigning txtrej_data.Value in code also lands here, which is
        /// why callers disable butZastosuj again afterwards.
        /// </summary>
        private void txtrej_data_ValueChanged(object sender, EventArgs e)
        {
            if (!this.akt_poprawa)
            {
                this.txtrej_numer.Text = FunProg.DokNumerRejNowy(this.ParDok.rej_id, this.txtrej_data.Value, this.ParRej.rej_symbol, this.ParRej.dok_symbol, ParSys.UserKomSymbol, ParSys.UserSymbol, ParBaza.PodstawDysponenta, this.ParDok.dys_id, this.ParRej.num_szablon, this.ParRej.num_zerowanie, ref this.ParDok.kan_order);
                if (this.ParRej.num_auto)
                {
                    this.txtdok_numer.Text = this.txtrej_numer.Text;
                }
            }
            this.butZastosuj.Enabled = true;
        }

        /// <summary>
        /// Opens the side panel on the contractors dictionary (slo_kontrahenci), keyed by the
        /// contractor id in txtkon_id, and moves focus to it.
        /// </summary>
        private void butotwkon_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(base.ActiveMdiChild, this.akt_treemenu, this.akt_zasobnik, "slo_kontrahenci", this.txtkon_id.Text, "", "");
            this.akt_zasobnik.Focus();
        }

        /// <summary>
        /// Saves, then clears the form for the next entry. The mode is read from Tag before
        /// DokumentAllClear, because clearing sets Tag to "nowy".
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (this.DokumentAllZapisz(true))
            {
                string tryb = base.Tag.ToString();
                this.DokumentAllClear();
                string moje_tag = "rux" + ParSys.UserID.ToString();
                // With the "my options" tree enabled, saving a new document selects the node
                // tagged "ruw" plus the user id, for example "ruw7" for user 7, unless that node
                // is already selected.
                if (ParProg.TreeMenuMojeOpcje)
                {
                    moje_tag = "ruw" + ParSys.UserID.ToString();
                    if ((tryb == "nowy") & (this.akt_treemenu.SelectedNode.Tag.ToString() != moje_tag))
                    {
                        FunProg.TreeMenuSelectNode(this.akt_treemenu, moje_tag);
                    }
                }
            }
        }

        /// <summary>
        /// Saves but keeps the document open, then reloads its sources for the saved kan_id and
        /// register. butZastosuj is disabled again only under the plain "Zapisz" caption. The
        /// "Przyjmuję" and "Wycofuję" modes leave it enabled.
        /// </summary>
        private void butZastosuj_Click(object sender, EventArgs e)
        {
            if (this.DokumentAllZapisz(false))
            {
                this.DokumentZrodlaWczytaj(this.ParDok.kan_id, this.ParDok.rej_id);
                if (this.butZapisz.Text == "Zapisz")
                {
                    this.butZastosuj.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Resets ParDok, the controls and the captions to an empty new document and always returns
        /// true. ParDok.rej_id and dys_id are kept, so the fresh number below uses the register
        /// still selected.
        /// </summary>
        private bool DokumentAllClear()
        {
            this.ParDok.kan_id = 0L;
            this.ParDok.kan_order = "";
            this.ParDok.wersja = 0;
            this.ParDok.obieg = 0;
            this.ParDok.mod_zrodla = false;
            // A generic clear runs first, and explicit assignments follow for the fields whose
            // empty state differs, such as dates set to today.
            FunSys.ClearControls(this.tabDok);
            base.Tag = "nowy";
            this.txtrej_data.Value = DateTime.Today;
            this.txtdok_numer.Text = "";
            this.txtdok_data.Value = DateTime.Today;
            this.txtdok_dotyczy.Text = "";
            this.txtkon_id.Text = "";
            this.txtkon_nip.Text = "";
            this.txtkon_nazwa.Text = "";
            this.txtkon_kod.Text = "";
            this.txtkon_miasto.Text = "";
            this.txtkon_ulica.Text = "";
            this.txtkon_kontakt.Text = "";
            this.cmbrejestr.Enabled = true;
            this.txtrej_data.Enabled = true;
            this.cmbdokument.Enabled = true;
            this.txtdok_numer.ReadOnly = false;
            this.txtdok_data.Enabled = true;
            this.butotwkon.Enabled = true;
            this.txtdok_dotyczy.ReadOnly = false;
            this.cmbod.Enabled = true;
            this.cmbdo.Enabled = true;
            this.txtuwagiod.ReadOnly = false;
            this.txtuwagima.ReadOnly = false;
            // A new document has no recipient yet, so the recipient notes start read-only.
            this.txtuwagido.ReadOnly = true;
            this.butZapisz.Enabled = true;
            // A document shown read-only or for receipt leaves its caption and locks behind.
            this.butZapisz.Text = "Zapisz";
            this.DokumentUstawEdycja(true);
            // The data source is dropped before Items.Clear, because WinForms does not allow the
            // Items of a data-bound ComboBox to be changed. A new document has only version "0".
            this.cmbWersja.DataSource = null;
            this.cmbWersja.Items.Clear();
            this.cmbWersja.Items.Add("0");
            this.cmbWersja.SelectedIndex = 0;
            this.cmbWersja.Enabled = false;
            // The status combo lists the current user's own statuses, plus a "(brak)" entry with
            // value "0", and index 0 is selected.
            FunBaza.ComboBoxPopulate(this.cmbStatus, "SELECT stat_id, nazwa FROM slo_dokumenty_statusy WHERE user_id = " + ParSys.UserID.ToString(), "(brak)", "0");
            this.cmbStatus.SelectedIndex = 0;
            this.lstZal.Items.Clear();
            this.tabDokument.Text = "Nowy dokument";
            this.labuwagiod.Text = "Uwagi dotyczące doręczenia, utworzenia";
            this.labuwagima.Text = "Moja decyzja, opinia, uwagi";
            // With akt_poprawa false, the date and document-kind handlers regenerate the number
            // again.
            this.akt_poprawa = false;
            this.DokumentLockKontrahenta(false);
            this.UstawDo(ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji);
            this.gridobieg.Rows.Clear();
            // The number is regenerated only after the date was reset to today, so it reflects the
            // new date.
            this.txtrej_numer.Text = FunProg.DokNumerRejNowy(this.ParDok.rej_id, this.txtrej_data.Value, this.ParRej.rej_symbol, this.ParRej.dok_symbol, ParSys.UserKomSymbol, ParSys.UserSymbol, ParBaza.PodstawDysponenta, this.ParDok.dys_id, this.ParRej.num_szablon, this.ParRej.num_zerowanie, ref this.ParDok.kan_order);
            if (this.ParRej.num_auto)
            {
                this.txtdok_numer.Text = this.txtrej_numer.Text;
            }
            // Shows the holder as "group / user". A user without a group gives an empty group part
            // through COALESCE, and "???" is the fallback.
            this.txtPosiadacz.Text = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' + u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + ParSys.UserID.ToString() + " ORDER BY g.nazwa, u.nazwa", "???");
            // Disabled last, because setting txtrej_data.Value above can fire
            // txtrej_data_ValueChanged, which enables the button.
            this.butZastosuj.Enabled = false;
            // Refreshes the side panel's "pan_skaner" view with zero ids.
            FunProg.ZasobnikOdswiez(this.akt_zasobnik, "pan_skaner", 0L, 0L);
            return true;
        }

        /// <summary>
        /// The filter button, both refresh menu items and Enter in the filter box all reload the
        /// list with the same arguments.
        /// </summary>
        private void butfiltr_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0L, "");
        }

        private void menuKADOKOdswiez_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0L, "");
        }

        private void menuKADOK2Odswiez_Click(object sender, EventArgs e)
        {
            this.KartotekaOdswiez(0L, "");
        }

        /// <summary>
        /// Stores the form's starting settings and drops the shared attachment list before the form
        /// closes.
        /// </summary>
        private void karKADOK_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.PoczatkoweZapisz();
            ParSys.globListaZal = null;
        }

        /// <summary>
        /// Closing the card is handled exactly like cancelling it.
        /// </summary>
        private void butclose_Click(object sender, EventArgs e)
        {
            this.butAnuluj_Click(sender, e);
        }

        /// <summary>
        /// Returns to the first tab and repaints before clearing. If creating documents is allowed
        /// (toolKADOK_butNowy enabled), the registers are reloaded and the document tab is put
        /// back. Otherwise the document tab is removed.
        /// </summary>
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            this.tabKADOK.SelectedIndex = 0;
            this.tabKADOK.Update();
            this.DokumentAllClear();
            if (this.toolKADOK_butNowy.Enabled)
            {
                this.RejestryPopulate();
                if (!this.tabKADOK.TabPages.Contains(this.tabDokument))
                {
                    this.tabKADOK.TabPages.Add(this.tabDokument);
                }
            }
            else
            {
                this.tabKADOK.TabPages.Remove(this.tabDokument);
            }
            this.butZastosuj.Enabled = false;
        }

        private void txtfiltr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.KartotekaOdswiez(0L, "");
            }
        }

        /// <summary>
        /// The apply state is saved and restored at the end, because RejestrUstaw and the layout
        /// calls may change it. A register is chosen if none is set yet. Tab 1 widens the panel and
        /// the other tabs minimise it, with a width of groupRejestr plus twice its left margin, for
        /// example 300 + 2 × 8 = 316.
        /// </summary>
        private void tabKADOK_Selected(object sender, TabControlEventArgs e)
        {
            bool enabled = this.butZastosuj.Enabled;
            if (this.ParDok.rej_id == 0)
            {
                this.RejestrUstaw();
            }
            if (e.TabPageIndex == 1)
            {
                FunSys.ZasobnikDokumentu(this.akt_zasobnik, this.tabKADOK, this.toolKADOK, this.gridKANDOK, this.groupRejestr.Width + (2 * this.groupRejestr.Left));
            }
            else
            {
                FunSys.ZasobnikMinimalizuj(this.akt_zasobnik, this.tabKADOK, this.toolKADOK, this.gridKANDOK, this.groupRejestr.Width + (2 * this.groupRejestr.Left));
            }
            this.butZastosuj.Enabled = enabled;
        }

        /// <summary>
        /// Restores the document layout when the form gains focus, unless blok_kadok_enter
        /// suppresses it.
        /// </summary>
        private void karKADOK_Enter(object sender, EventArgs e)
        {
            if (!this.blok_kadok_enter)
            {
                FunSys.ZasobnikDokumentu(this.akt_zasobnik, this.tabKADOK, this.toolKADOK, this.gridKANDOK, this.groupRejestr.Width + (2 * this.groupRejestr.Left));
            }
        }

        /// <summary>
        /// Loads the stored document kan_id into the card and returns true. If no row exists, it
        /// resets the form, reloads the registers, shows a message, refreshes the list, blanks Tag
        /// and returns false.
        /// </summary>
        private bool DokumentAllWczytaj(long par_kanid)
        {
            this.butZapisz.Enabled = true;
            string par_sqlstd = "SELECT * FROM kan_dokumenty WHERE kan_id = " + par_kanid.ToString();
            OleDbDataReader rdr = FunBaza.ExecuteReader(par_sqlstd);
            // Only one row is expected, and HasRows after this single Read decides whether the
            // document exists.
            rdr.Read();
            if ((rdr != null) & rdr.HasRows)
            {
                this.butZapisz.Text = "Zapisz";
                // Tag "poprawa" and akt_poprawa are set before txtrej_data.Value is assigned, so
                // the date handler does not overwrite the stored register number.
                base.Tag = "poprawa";
                this.labuwagiod.Text = "Uwagi, dyspozycje";
                this.akt_poprawa = true;
                this.ParDok.kan_id = par_kanid;
                this.ParDok.rej_id = (int) rdr["rej_id"];
                this.ParDok.kan_order = rdr["rej_order"].ToString();
                this.ParDok.user_id_wpr = (int) rdr["user_id_wpr"];
                this.ParDok.user_id_ma = (int) rdr["user_id_ma"];
                // Nullable recipient, flow-stage and version columns are read as 0 when empty.
                this.ParDok.user_id_do = Convert.IsDBNull(rdr["user_id_do"]) ? 0 : Convert.ToInt32(rdr["user_id_do"]);
                this.ParDok.obieg = Convert.IsDBNull(rdr["dok_obieg"]) ? 0 : Convert.ToInt32(rdr["dok_obieg"]);
                this.ParDok.wersja = Convert.IsDBNull(rdr["dok_wersja"]) ? 0 : Convert.ToInt32(rdr["dok_wersja"]);
                this.txtrej_data.Value = (DateTime) rdr["rej_data"];
                this.txtrej_numer.Text = rdr["rej_numer"].ToString();
                // A missing version date falls back to the current time before it is passed to the
                // version combo.
                DateTime wer_data = DateTime.Now;
                if (!Convert.IsDBNull(rdr["wer_data"]))
                {
                    wer_data = (DateTime) rdr["wer_data"];
                }
                // The reader is closed before the next queries run on the database.
                rdr.Close();
                par_sqlstd = "SELECT modyfikacja FROM kan_rejestry WHERE rej_id = " + this.ParDok.rej_id.ToString();
                // The register's modification mode defaults to "MA" when it is empty.
                // UprawnieniaEdycja reads its second character and DokumentWersjaOdczyt its first,
                // so at least two characters are needed.
                this.ParDok.rej_mod = FunBaza.ExecuteSelectStr(par_sqlstd, "MA");
                if (this.ParDok.rej_mod == "")
                {
                    this.ParDok.rej_mod = "MA";
                }
                // The register combo is limited to this single register.
                par_sqlstd = "SELECT rej_id, nazwa FROM kan_rejestry WHERE rej_id = " + this.ParDok.rej_id.ToString();
                // A local copy is kept because refilling cmbrejestr can reset ParDok.rej_id.
                int rej_id = this.ParDok.rej_id;
                FunBaza.ComboBoxPopulate(this.cmbrejestr, par_sqlstd, "", "-1");
                // Filling a combo that held no register runs RejestrUstaw before the values are
                // bound, which sets rej_id to 0; selecting anew runs it with the register.
                this.cmbrejestr.SelectedIndex = -1;
                FunBaza.ComboBoxSetValue(this.cmbrejestr, rej_id.ToString());
                // The loading steps fire change handlers that enable apply, so it is disabled at
                // each stage.
                this.butZastosuj.Enabled = false;
                // The version combo reports the flow stage of the shown version (wersja_obieg).
                // Its selected value then decides which version DokumentWersjaOdczyt shows.
                this.ParDok.wersja_obieg = this.DokumentWersjaCmbPopulate(par_kanid, this.ParDok.wersja, this.ParDok.obieg, wer_data, ParSys.UserSymbol);
                this.DokumentWersjaOdczyt(par_kanid, this.ParDok.wersja, this.ParDok.obieg, this.ParDok.wersja_obieg, this.cmbWersja.SelectedValue.ToString(), this.ParDok.rej_mod);
                this.DokumentZrodlaWczytaj(this.ParDok.kan_id, this.ParDok.rej_id);
                this.DokumentObiegWczytaj(this.ParDok.kan_id);
                // The wording depends on whether DokumentWersjaOdczyt left the user's own notes
                // editable.
                if (this.txtuwagima.ReadOnly)
                {
                    this.labuwagima.Text = "Decyzja, opinia, uwagi";
                }
                else
                {
                    this.labuwagima.Text = "Moja decyzja, opinia, uwagi";
                }
                if (!this.tabKADOK.TabPages.Contains(this.tabDokument))
                {
                    this.tabKADOK.TabPages.Add(this.tabDokument);
                }
                this.DokumentKontaktyWczytaj(this.ParDok.kan_id);
                this.tabKADOK.Update();
                this.butZastosuj.Enabled = false;
                return true;
            }
            // Passing zero to LockWindowUpdate releases any drawing lock, so the message and the
            // refreshed list can paint.
            FunSys.LockWindowUpdate(IntPtr.Zero);
            this.DokumentAllClear();
            this.RejestryPopulate();
            rdr.Close();
            MessageBox.Show(this, "Brak aktualnego rekordu. Kartoteka zostanie automatycznie odświeżona.", "Błąd wczytywania danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            this.KartotekaOdswiez(0L, "");
            base.Tag = "";
            return false;
        }

        /// <summary>
        /// Shows the current document when par_wersja equals dok_wersja or is "+", and otherwise
        /// shows the archived version from wer_dokumenty. It then picks one of four modes: archived
        /// preview, full edit by the author still holding it, version edit, or preview with
        /// role-based actions.
        /// </summary>
        private void DokumentWersjaOdczyt(long par_kanid, int dok_wersja, int par_obieg, int wersja_obieg, string par_wersja, string par_modifikacja)
        {
            string par_uwagiod = "";
            string par_uwagima = "";
            string par_uwagido = "";
            string par_sqlstd = "";
            bool flag = false;
            if ((par_wersja == dok_wersja.ToString()) | (par_wersja == "+"))
            {
                par_sqlstd = "SELECT * FROM kan_dokumenty WHERE kan_id = " + par_kanid.ToString();
            }
            else
            {
                int wersja_nr;
                // A version text that does not parse leaves wersja_nr at 0, so version 0 is
                // requested.
                int.TryParse(par_wersja, out wersja_nr);
                par_sqlstd = "SELECT * FROM wer_dokumenty WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + wersja_nr.ToString();
                flag = true;
            }
            OleDbDataReader rdr = FunBaza.ExecuteReader(par_sqlstd);
            rdr.Read();
            // Without a row nothing is shown and only the reader is closed.
            if ((rdr != null) & rdr.HasRows)
            {
                // cmbdokument first gets only this document's kind so it can display it; the edit
                // modes refill it with wider choices.
                string par_sql = "SELECT dok_id, nazwa, symbol FROM slo_dokumenty WHERE dok_id  = " + rdr["dok_id"].ToString() + " ";
                FunBaza.ComboBoxPopulate(this.cmbdokument, par_sql, "", "-1");
                FunBaza.ComboBoxSetValue(this.cmbdokument, rdr["dok_id"].ToString());
                FunBaza.ComboBoxSetValue(this.cmbStatus, rdr["stat_id"].ToString());
                this.txtdok_numer.Text = rdr["dok_numer"].ToString();
                this.txtdok_data.Value = (DateTime) rdr["dok_data"];
                this.txtdok_dotyczy.Text = rdr["dok_dotyczy"].ToString();
                this.txtkon_id.Text = rdr["kon_id"].ToString();
                this.txtkon_nip.Text = rdr["kon_nip"].ToString();
                this.txtkon_nazwa.Text = rdr["kon_nazwa"].ToString();
                this.txtkon_kod.Text = rdr["kon_kodpocz"].ToString();
                this.txtkon_miasto.Text = rdr["kon_miejscowosc"].ToString();
                this.txtkon_ulica.Text = rdr["kon_ulica"].ToString();
                this.txtkon_kontakt.Text = rdr["kon_kontakt"].ToString();
                this.txtdokuwagi.Text = rdr["dok_uwagi"].ToString();
                // The contractor fields are locked whenever a contractor id is present.
                this.DokumentLockKontrahenta(this.txtkon_id.Text.Length > 0);
                this.cmbrejestr.Enabled = false;
                this.txtrej_data.Enabled = false;
                this.txtPosiadacz.Text = FunBaza.ExecuteSelectStr("SELECT COALESCE(g.nazwa,'') + ' / ' + u.nazwa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id WHERE u.user_id = " + this.ParDok.user_id_ma.ToString() + " ORDER BY g.nazwa, u.nazwa", "???");
                // The three note fields are read for the flow stage par_obieg.
                this.DokumentUwagiOdczyt(this.ParDok.kan_id, par_obieg, ref par_uwagiod, ref par_uwagima, ref par_uwagido);
                this.txtuwagiod.Text = par_uwagiod;
                this.txtuwagima.Text = par_uwagima;
                this.txtuwagido.Text = par_uwagido;
                // Archived version: everything stays read-only, including saving and applying.
                if (flag & (par_wersja != dok_wersja.ToString()))
                {
                    this.tabDokument.Text = "Podgląd wersji: " + this.ParRej.dok_symbol + " Nr " + this.txtdok_numer.Text;
                    this.DokumentUstawEdycja(false);
                    this.butotwkon.Enabled = false;
                    this.cmbod.Enabled = false;
                    this.txtuwagiod.ReadOnly = true;
                    this.cmbdo.Enabled = false;
                    this.txtuwagido.ReadOnly = true;
                    this.butZapisz.Enabled = false;
                    this.butZastosuj.Enabled = false;
                }
                else if (((this.ParDok.obieg < 2) & (this.ParDok.user_id_wpr == ParSys.UserID)) & ((this.ParDok.user_id_ma == ParSys.UserID) & (this.ParDok.user_id_do == 0)))
                {
                    this.tabDokument.Text = "Edycja: " + this.ParRej.dok_symbol + " Nr " + this.txtdok_numer.Text;
                    par_sql = "SELECT dokumenty FROM kan_rejestry WHERE rej_id = " + this.cmbrejestr.SelectedValue.ToString();
                    string dokumenty = FunBaza.ExecuteSelectStr(par_sql, "");
                    if (dokumenty.Length > 0)
                    {
                        par_sql = "SELECT dok_id, nazwa, symbol FROM slo_dokumenty WHERE dok_id IN (" + dokumenty + ") ORDER BY nazwa";
                        FunBaza.ComboBoxPopulate(this.cmbdokument, par_sql, "", "-1");
                        FunBaza.ComboBoxSetValue(this.cmbdokument, rdr["dok_id"].ToString());
                    }
                    this.UstawOd(ParSys.UserOdUser, rdr["user_id_od"].ToString());
                    FunBaza.ComboBoxSetValue(this.cmbdo, rdr["user_id_do"].ToString());
                    this.DokumentUstawEdycja(true);
                    // With automatic numbering, the document number stays read-only even in full
                    // edit.
                    if (this.ParRej.num_auto)
                    {
                        this.txtdok_numer.ReadOnly = true;
                    }
                    this.cmbod.Enabled = true;
                    this.txtuwagiod.ReadOnly = false;
                    this.cmbdo.Enabled = true;
                    this.txtuwagido.ReadOnly = false;
                    this.butZapisz.Enabled = true;
                    this.butZastosuj.Enabled = false;
                }
                else if ((par_wersja == "+") | ((par_obieg == wersja_obieg) & ((this.ParDok.user_id_ma == ParSys.UserID) & (this.ParDok.user_id_do == 0))))
                {
                    this.tabDokument.Text = "Edycja wersji: " + this.ParRej.dok_symbol + " Nr " + this.txtdok_numer.Text;
                    this.UstawDokumenty();
                    FunBaza.ComboBoxSetValue(this.cmbdokument, rdr["dok_id"].ToString());
                    this.UstawOd(ParSys.UserOdUser, rdr["user_id_od"].ToString());
                    this.cmbod.Enabled = false;
                    this.txtuwagiod.Enabled = false;
                    FunBaza.ComboBoxSetValue(this.cmbdo, rdr["user_id_do"].ToString());
                    this.DokumentUstawEdycja(true);
                    this.cmbWersja.Enabled = true;
                    int user_id = (int) rdr["user_id_od"];
                    this.UstawDo(ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji);
                    // An empty recipient selects value 0 and keeps the recipient notes read-only.
                    // A set recipient makes them editable.
                    if (rdr["user_id_do"].ToString() == "")
                    {
                        user_id = 0;
                        this.txtuwagido.ReadOnly = true;
                    }
                    else
                    {
                        user_id = (int) rdr["user_id_do"];
                        this.txtuwagido.ReadOnly = false;
                    }
                    FunBaza.ComboBoxSetValue(this.cmbdo, user_id.ToString());
                    this.cmbdo.Enabled = true;
                    this.butZapisz.Enabled = true;
                    this.butZastosuj.Enabled = false;
                }
                else
                {
                    this.tabDokument.Text = "Podgląd: " + this.ParRej.dok_symbol + " Nr " + this.txtdok_numer.Text;
                    this.cmbdokument.Enabled = false;
                    this.txtdok_numer.ReadOnly = true;
                    this.txtdok_data.Enabled = false;
                    this.butotwkon.Enabled = false;
                    this.txtdok_dotyczy.ReadOnly = true;
                    this.DokumentUstawEdycja(false);
                    int user_id = (int) rdr["user_id_od"];
                    if (user_id > 0)
                    {
                        this.UstawOd(user_id.ToString(), user_id.ToString());
                    }
                    this.cmbod.Enabled = false;
                    this.txtuwagiod.ReadOnly = true;
                    this.txtuwagima.ReadOnly = true;
                    this.txtuwagido.ReadOnly = true;
                    this.butZapisz.Enabled = false;
                    if (rdr["user_id_do"].ToString().Length > 0)
                    {
                        user_id = (int) rdr["user_id_do"];
                        this.UstawDo(user_id.ToString(), "");
                        FunBaza.ComboBoxSetValue(this.cmbdo, user_id.ToString());
                        this.txtuwagido.Text = par_uwagido;
                        if (user_id == ParSys.UserID)
                        {
                            this.butZastosuj.Enabled = true;
                            this.butZapisz.Enabled = true;
                            this.butZapisz.Text = "Przyjmuję";
                        }
                        else if (this.ParDok.user_id_ma == ParSys.UserID)
                        {
                            this.butZastosuj.Enabled = true;
                            this.butZapisz.Enabled = true;
                            this.butZapisz.Text = "Wycofuję";
                        }
                        else
                        {
                            this.butZastosuj.Enabled = false;
                        }
                    }
                    else
                    {
                        this.UstawDo(ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji);
                    }
                    user_id = (int) rdr["user_id_ma"];
                    // UserDosNadrzedny is a comma list whose entries end in "n". Padding it with
                    // commas makes only whole entries match: for the list "4n,12n" and holder 12,
                    // ",4n,12n," contains ",12n,", while holder 2 does not match. A match gives
                    // "Przejmuję" and overrides the earlier caption.
                    if ((user_id != ParSys.UserID) && ("," + ParSys.UserDosNadrzedny + ",").IndexOf("," + user_id.ToString() + "n,") >= 0)
                    {
                        this.butZapisz.Enabled = true;
                        this.butZapisz.Text = "Przejmuję";
                    }
                    // A holder with no pending handover can change the status and save.
                    // UprawnieniaEdycja then decides the editing rights: a mode starting with "W"
                    // enables the version combo, and any other mode enables direct editing.
                    if ((this.ParDok.user_id_ma == ParSys.UserID) & (rdr["user_id_do"].ToString().Length == 0))
                    {
                        FunBaza.ComboBoxSetValue(this.cmbStatus, rdr["stat_id"].ToString());
                        this.cmbStatus.Enabled = true;
                        this.butZapisz.Enabled = true;
                        if (this.UprawnieniaEdycja(this.ParDok.user_id_ma, this.ParDok.user_id_wpr, par_modifikacja))
                        {
                            if (par_modifikacja.Substring(0, 1) == "W")
                            {
                                this.cmbWersja.Enabled = true;
                            }
                            else
                            {
                                this.DokumentUstawEdycja(true);
                            }
                        }
                        this.cmbdo.Enabled = true;
                        this.txtuwagima.ReadOnly = false;
                    }
                    else
                    {
                        // Other users see only the document's own status in the status combo.
                        if ((rdr["stat_id"] != null) && (rdr["stat_id"].ToString().Length > 0))
                        {
                            FunBaza.ComboBoxPopulate(this.cmbStatus, "SELECT stat_id, nazwa FROM slo_dokumenty_statusy WHERE stat_id = " + rdr["stat_id"].ToString(), "(brak)", "0");
                            FunBaza.ComboBoxSetValue(this.cmbStatus, rdr["stat_id"].ToString());
                        }
                        this.cmbdo.Enabled = false;
                        this.txtuwagima.ReadOnly = true;
                        this.txtuwagido.ReadOnly = true;
                        // Apply stays enabled only under the "Przyjmuję" and "Wycofuję" captions.
                        if ((this.butZapisz.Text != "Przyjmuję") & (this.butZapisz.Text != "Wycofuję"))
                        {
                            this.butZastosuj.Enabled = false;
                        }
                    }
                }
                rdr.Close();
                // The attribute values are read after the reader is closed, for the version
                // actually shown.
                this.DokumentCechyWczytaj(this.ParDok.kan_id, dok_wersja, par_wersja);
            }
            else
            {
                rdr.Close();
            }
        }

        /// <summary>
        /// Decides from the second character of the modification mode. "W" always allows; "A" or
        /// "N" allows an admin. A non-admin with "N" is allowed when the author is an "n" entry in
        /// UserDosNadrzedny, or when that setting is exactly "nadrzędny"; everything else is
        /// refused. For example, "MN" with the list "5n" allows author 5 and refuses author 6. The
        /// mode must have at least two characters, since Substring(1, 1) throws otherwise.
        /// </summary>
        private bool UprawnieniaEdycja(int par_useridma, int par_useridwpr, string par_modyfikacja)
        {
            bool flag;
            if (par_modyfikacja.Substring(1, 1) == "W")
            {
                return true;
            }
            // This test is false only for an admin with "A" or "N", who falls through to true.
            // Every other case continues below.
            if (((par_modyfikacja.Substring(1, 1) != "A") && (par_modyfikacja.Substring(1, 1) != "N")) || !ParSys.UserAdmin)
            {
                if (par_modyfikacja.Substring(1, 1) != "N")
                {
                    return false;
                }
                if (("," + ParSys.UserDosNadrzedny + ",").IndexOf("," + par_useridwpr.ToString() + "n,") < 0)
                {
                    flag = ParSys.UserDosNadrzedny == "nadrzędny";
                }
                else
                {
                    flag = true;
                }
                if (!flag)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
