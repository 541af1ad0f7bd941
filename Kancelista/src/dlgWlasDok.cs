/*
 * A modal dialog for editing one document type stored in slo_dokumenty: its name, symbol and
 * group, its attachment templates and, outside the Standard edition, its workflow steps and its
 * parameters. Load fills the group list and then calls Odczyt, which loads the main row and the
 * rows of each child table into the three grids, positioned by their lp order. OK calls Zapisz,
 * which updates the main row and then, for each child table, deletes every row of this document
 * and inserts the grid rows again in grid order, copying newly chosen attachment files into the
 * shared templates folder. The field lista_index is filled during loading and runs parallel to the
 * items of the user column. Selecting a user stores that item's id key in the row's Tag, and
 * Zapisz later splits the Tag into a user id and a group id. The up, down and delete buttons act
 * on whichever grid belongs to the selected tab index: 0 for attachments, 1 for parameters and 2
 * for workflow.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace Kancelista
{
    public partial class dlgWlasDok : Form
    {
        /// <summary>
        /// Id of the document type being edited, passed to the constructor. Load uses it for
        /// reading and butZapisz uses it for saving.
        /// </summary>
        int akt_iddok;
        /// <summary>
        /// Initial name shown in the name box. Odczyt overwrites it when the database row exists.
        /// </summary>
        string akt_nazwa;

        /// <summary>
        /// Keys parallel to the items of column colUzytObieg, so the item at index k has its key at
        /// lista_index[k]. Each key is two right-aligned 10-character fields, user id then group
        /// id, so user 7 in group 3 becomes "         7         3". Entry 0 belongs to the "..."
        /// item, with both ids zero.
        /// </summary>
        private List<string> lista_index = new List<string>();

        /// <summary>
        /// Only stores the id and the name. Nothing is read until the form's Load event runs.
        /// </summary>
        public dlgWlasDok(int par_iddok, string par_nazwa)
        {
            InitializeComponent();

            akt_iddok = par_iddok;
            akt_nazwa = par_nazwa;
        }

        /// <summary>
        /// Shows the id and the given name. Fills the group list and then loads the rest of the
        /// data.
        /// </summary>
        private void dlgWlasDokument_Load(object sender, EventArgs e)
        {
            txtiddok.Text = akt_iddok.ToString();
            txtnazwa.Text = akt_nazwa;

            // The group list must be filled before Odczyt runs, because Odczyt selects the stored
            // grupa_id in it.
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM slo_dokumenty_grupy ORDER BY nazwa", "(brak)", "0");

            // The Standard edition keeps only the attachments tab, which then sits at index 0, and
            // it hides the move and delete buttons. Odczyt and Zapisz also skip the workflow and
            // parameter tables in this edition.
            if (ParSys.ProgramWersja == "Standard")
            {
                tabDokument.TabPages.Remove(tabObieg);
                tabDokument.TabPages.Remove(tabCechy);
                butDol.Visible = false;
                butGora.Visible = false;
                butUsun.Visible = false;
            }

            Odczyt(akt_iddok); 
        }

        #region Funkcje

        /// <summary>
        /// Reads the main row, then the attachment rows, then, outside the Standard edition, the
        /// user list, the workflow rows and the parameters. Each grid is sized from a count query
        /// first and then filled by position as the reader advances. For example, with 3 records
        /// Rows.Add(3) creates rows 0 to 2 ahead of the grid's trailing entry row. With a count of
        /// 1 no row is added, and the single record goes into row 0, the row already present.
        /// </summary>
        private void Odczyt(int par_iddok)
        {
            string tekst;
            tekst = "SELECT * FROM slo_dokumenty WHERE dok_id = " + par_iddok.ToString();

            OleDbDataReader reader = FunBaza.ExecuteReader(tekst);
            if (reader != null)
            {
               // If the document type has no row yet, the fields keep the constructor's name and
               // an empty symbol.
               if (reader.HasRows)
               {
                  reader.Read();
                  txtnazwa.Text = reader["nazwa"].ToString();
                  txtsymbol.Text = reader["symbol"].ToString();
                  FunBaza.ComboBoxSetValue(cmbgrupa, reader["grupa_id"].ToString());
               }

               reader.Close();
            }

            int licznik;
            licznik = FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_dokumenty_pliki WHERE dok_id = " + par_iddok.ToString(), 0, -1);
            tekst = "SELECT lp, nazwa, plik FROM slo_dokumenty_pliki WHERE dok_id = " + par_iddok.ToString() + " ORDER BY lp";


            reader = FunBaza.ExecuteReader(tekst);
            if (reader != null)
            {
                if (licznik > 1)
                {
                    gridZal.Rows.Add(licznik);
                }

                int i = 0;
                while (reader.Read())
                {
                    gridZal.Rows[i].Cells[0].Value = reader["lp"].ToString();
                    gridZal.Rows[i].Cells[1].Value = reader["nazwa"].ToString();
                    gridZal.Rows[i].Cells[2].Value = reader["plik"].ToString();
                    i++;
                }

                reader.Close();
            }



            // Each user becomes a key of its id and its group (ISNULL makes a missing group 0)
            // with the label "group -> user". The UNION adds one entry per group with user 0 and
            // the label "group -> ...". All labels are sorted by name, and STR(x,10) right-aligns
            // each id in 10 characters to form the key.
            if (ParSys.ProgramWersja != "Standard")
            {
                DataGridViewComboBoxColumn CBCgridobieg = new DataGridViewComboBoxColumn();
                CBCgridobieg = (DataGridViewComboBoxColumn)gridObieg.Columns["colUzytObieg"];
                tekst = "SELECT STR(u.user_id,10) + STR(ISNULL(u.grupa_id,0),10) as id, COALESCE(g.nazwa,'') + ' -> ' +  u.nazwa as nazwa, g.grupa_id As grupa FROM db_users AS u LEFT JOIN db_users_grupy AS g ON u.grupa_id = g.grupa_id ";
                tekst = tekst + "UNION SELECT STR(0,10) + STR(grupa_id,10), nazwa + ' -> ...', grupa_id FROM db_users_grupy ORDER BY nazwa ";

                // The "..." item and its zero key are added first, so every item index matches its
                // position in lista_index.
                CBCgridobieg.Items.Add("...");
                lista_index.Add("         0         0");
                reader = FunBaza.ExecuteReader(tekst);
              if (reader != null)
              {
                int i = 0;
                while (reader.Read())
                {
                    // Items go into the column itself, so every user cell in the grid offers the
                    // same list in the same order as lista_index.
                    CBCgridobieg.Items.Add(reader["nazwa"].ToString());
                    lista_index.Add(reader["id"].ToString());
                    i++;
                }

                  reader.Close();
              }

              licznik = FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_dokumenty_obieg WHERE dok_id = " + par_iddok.ToString(), 0, -1);
              tekst = "SELECT lp, dyspozycja, user_id, user_grupa_id, polecenie FROM slo_dokumenty_obieg WHERE dok_id = " + par_iddok.ToString() + " ORDER BY lp";
              reader = FunBaza.ExecuteReader(tekst);
              if (reader != null)
              {
                 if (licznik > 1)
                 {
                    gridObieg.Rows.Add(licznik);
                 }

                 int i = 0;
                 while (reader.Read())
                 {
                    // Builds the key in the same padded format as the keys from the SQL query, so
                    // IndexOf can match them; user_id 7 and user_grupa_id 3 give the same 20
                    // characters as STR(7,10)+STR(3,10). The Tag, not the displayed label, is what
                    // Zapisz saves.
                    String tagstring = reader["user_id"].ToString().PadLeft(10) + reader["user_grupa_id"].ToString().PadLeft(10);
                    gridObieg.Rows.GetLastRow(DataGridViewElementStates.Displayed);
                    gridObieg.Rows[i].Tag = tagstring;
                    gridObieg.Rows[i].Cells[0].Value = reader["lp"].ToString();
                    gridObieg.Rows[i].Cells[2].Value = reader["dyspozycja"].ToString();
                    // The operation label depends only on position: row 0 is reception, row 1 is
                    // registration and every later row is a hand-over. This matches the Lp=0 and
                    // Lp=1 rule explained on the tab.
                    if (i == 0)
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Przyjęcie od";
                    }
                    else if (i == 1)
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Rejestracja";
                    }
                    else
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Przekazanie";
                    }

                    // When the stored pair matches no list key, the user cell stays empty. The Tag
                    // still holds the pair, so Zapisz writes it back unchanged.
                    int index = lista_index.IndexOf(tagstring);
                    if (index >= 0)
                    {
                        DataGridViewComboBoxCell dgvCMB = new DataGridViewComboBoxCell();
                        dgvCMB = (DataGridViewComboBoxCell)gridObieg.Rows[i].Cells[3];
                        gridObieg.Rows[i].Cells[3].Value = dgvCMB.Items[index].ToString();
                    }
                    gridObieg.Rows[i].Cells[4].Value = reader["polecenie"].ToString();
                    i++;
                 }

                 reader.Close();

                 // After the loop, i equals the number of records read, which is the index of the
                 // row that follows them. That row gets its operation label by the same positional
                 // rule; for example, with no records, row 0 is labelled reception.
                 if (i == 0)
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Przyjęcie od";
                    }
                    else if (i == 1 & gridObieg.Rows.Count > 1)
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Rejestracja";
                    }
                    else if (gridObieg.Rows.Count > 2)
                    {
                        gridObieg.Rows[i].Cells[1].Value = "Przekazanie";
                    }




                 // The parameters are read inside the block of the workflow reader, so they load
                 // only when that reader opened.
                 licznik = FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_dokumenty_cechy WHERE dok_id = " + par_iddok.ToString(), 0, -1);
                 tekst = "SELECT lp, nazwa, typ, lista, wymagany FROM slo_dokumenty_cechy WHERE dok_id = " + par_iddok.ToString() + " ORDER BY lp";
                 reader = FunBaza.ExecuteReader(tekst);
                 if (reader != null)
                 {
                    if (licznik > 1)
                    {
                       gridPar.Rows.Add(licznik);
                    }

                    i = 0;
                    while (reader.Read())
                    {
                       gridPar.Rows[i].Cells[0].Value = reader["lp"].ToString();
                       gridPar.Rows[i].Cells[1].Value = reader["nazwa"].ToString();
                       gridPar.Rows[i].Cells[2].Value = reader["typ"].ToString();
                       gridPar.Rows[i].Cells[3].Value = reader["lista"].ToString();
                       // The raw database value goes into the check box cell. Zapisz converts it
                       // back to 0 or 1 with Convert.ToByte.
                       gridPar.Rows[i].Cells[4].Value = reader["wymagany"];
                       i++;
                    }

                    reader.Close();
                 }
              }
            }
        }

        /// <summary>
        /// Returns true only when every statement succeeds. The first failure returns false, and
        /// the dialog then stays open. Each child table is rewritten as a whole: all rows of this
        /// document are deleted, then the grid rows are inserted with lp taken from their grid
        /// position.
        /// </summary>
        private bool Zapisz(int par_iddok)
        {
            // Commits the cell still being edited in the workflow grid, so that its value is
            // included in the save.
            gridObieg.EndEdit();

            if (txtsymbol.Text.Length == 0)
            {
                MessageBox.Show(this, "Wprowadź symbol dokumentu. Symbol będzie wyświetlany w kolumnach tabeli oraz na niektórych raportach.", "Błąd danych dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtsymbol.Focus();
                return false;
            }


            string tekst;
            // Text values are quoted with apostrophes doubled. The group id from the combo box's
            // SelectedValue goes in unquoted, as a number.
            tekst = "UPDATE slo_dokumenty SET nazwa = '" + txtnazwa.Text.Replace("'", "''") + "', symbol = '" + txtsymbol.Text.Replace("'", "''") + "', grupa_id = " + cmbgrupa.SelectedValue.ToString() + " WHERE dok_id = " + par_iddok.ToString();
            if (!FunBaza.ExecuteNonQuery(tekst))
            {
                return false;
            }

            tekst = "DELETE FROM slo_dokumenty_pliki WHERE dok_id = " + par_iddok.ToString();
            if (!FunBaza.ExecuteNonQuery(tekst))
            {
                return false;
            }


            // The bound Count-1 leaves out the grid's trailing entry row. Attachments are numbered
            // from 1, so the third grid row is stored with lp 3.
            for (int i = 0; i < gridZal.Rows.Count-1; i++)
            {
                // A row without a file stores nothing; this also skips the empty row that Mono's
                // grid adds when its entry row gets the focus or is clicked and left.
                if (gridZal.Rows[i].Cells[2].Value == null) continue;
                // The quoted placeholders are replaced by plain text replacement, and a value is
                // inserted into each before the statement runs.
                tekst = "INSERT INTO slo_dokumenty_pliki (dok_id, lp, nazwa, plik) VALUES (@dok_id, @lp, '@nazwa', '@plik') ";
                tekst = tekst.Replace("@dok_id", par_iddok.ToString());
                tekst = tekst.Replace("@lp", (i+1).ToString());
                tekst = tekst.Replace("@nazwa", gridZal.Rows[i].Cells[1].Value.ToString().Replace("'", "''"));

                string plik_zrodlo = gridZal.Rows[i].Cells[2].Value.ToString();
                // A row whose file cell holds an empty string inserts nothing, so that attachment
                // is dropped from the table.
                if (plik_zrodlo.Length > 0)
                {
                    if (Path.GetDirectoryName(plik_zrodlo).Length > 0)
                    {
                        string plik_docelowy = Path.GetFileName(plik_zrodlo);
                        string plik_sciezka = ParBaza.ZrodlaFolder + "\\_szablony\\" + plik_docelowy;
                        try
                        {
                            if (!Directory.Exists(Path.GetDirectoryName(plik_sciezka)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(plik_sciezka));
                            }
                            File.Copy(plik_zrodlo, plik_sciezka, true);
                            tekst = tekst.Replace("@plik", plik_docelowy.Replace("'", "''"));
                            if (!FunBaza.ExecuteNonQuery(tekst))
                            {
                                return false;
                            }
                        }
                        catch(Exception e)
                        {
                            MessageBox.Show(this, "Błąd kopiowania pliku: " + plik_zrodlo + " do folderu: " + Path.GetDirectoryName(plik_sciezka) + ". Błąd: " + e.Message, "Błąd kopiowania pliku", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        // A bare file name was read from the database: the file is already in the
                        // folder, so its row is written again as it was.
                        tekst = tekst.Replace("@plik", plik_zrodlo.Replace("'", "''"));
                        if (!FunBaza.ExecuteNonQuery(tekst))
                        {
                            return false;
                        }
                    }
                }
            }




            // The workflow and parameter tables are rewritten only outside the Standard edition,
            // matching the tabs that Load keeps.
            if (ParSys.ProgramWersja != "Standard")
            {
              tekst = "DELETE FROM slo_dokumenty_obieg WHERE dok_id = " + par_iddok.ToString();
              if (!FunBaza.ExecuteNonQuery(tekst))
              {
                return false;
              }
              Int32 piduser = 0;
              Int32 pidgroup = 0;

              // A row with no Tag has neither a loaded pair nor a chosen user, so it is skipped.
              // Workflow steps keep lp equal to the grid index, starting at 0, unlike the other
              // two tables, which start at 1.
              for (int i = 0; i < gridObieg.Rows.Count-1; i++)
              {
                if (gridObieg.Rows[i].Tag !=null)
                {
                   // Splits the 20-character key into user and group, so "         7         3"
                   // gives 7 and 3. This works only while each id fits in 10 characters.
                   string tempstring = gridObieg.Rows[i].Tag.ToString().Substring(0, 10).Trim();
                   piduser = Convert.ToInt32(tempstring);
                   tempstring = gridObieg.Rows[i].Tag.ToString().Substring(10, 10).Trim();
                   pidgroup = Convert.ToInt32(tempstring);
                   tekst = "INSERT INTO slo_dokumenty_obieg (dok_id, lp, dyspozycja, user_id, user_grupa_id, polecenie) VALUES (@dok_id, @lp, '@dyspozycja', @user_id, @user_grupa_id, '@polecenie') ";
                   tekst = tekst.Replace("@dok_id", par_iddok.ToString());
                   tekst = tekst.Replace("@lp", (i).ToString());
                   // The disposition cell comes from the database or is set to sugerowana by
                   // ComboBox_SelectedIndexChanged.
                   tekst = tekst.Replace("@dyspozycja", gridObieg.Rows[i].Cells[2].Value.ToString().Replace("'", "''"));
                   tekst = tekst.Replace("@user_id", piduser.ToString());
                   tekst = tekst.Replace("@user_grupa_id", pidgroup.ToString());
                   // An empty command is stored as an empty string. The grid cell is also set to
                   // that value.
                   if (gridObieg.Rows[i].Cells[4].Value == null)
                   {
                    gridObieg.Rows[i].Cells[4].Value="";
                   }
                   tekst = tekst.Replace("@polecenie", gridObieg.Rows[i].Cells[4].Value.ToString().Replace("'", "''"));

                   if (!FunBaza.ExecuteNonQuery(tekst))
                   {
                     return false;
                   }
                }
              }
              tekst = "DELETE FROM slo_dokumenty_cechy WHERE dok_id = " + par_iddok.ToString();
              if (!FunBaza.ExecuteNonQuery(tekst))
              {
                return false;
              }

              for (int i = 0; i < gridPar.Rows.Count-1; i++)
              {
                 // A row without a data type is skipped: the empty row that Mono's grid adds when its
                 // entry row is clicked and left.
                 if (gridPar.Rows[i].Cells[2].Value == null) continue;
                 tekst = "INSERT INTO slo_dokumenty_cechy (dok_id, lp, nazwa, typ, lista, wymagany) VALUES (@dok_id, @lp, '@nazwa', '@typ', '@lista', @wymagany) ";
                 tekst = tekst.Replace("@dok_id", par_iddok.ToString());
                 tekst = tekst.Replace("@lp", (i+1).ToString());
                 tekst = tekst.Replace("@nazwa", gridPar.Rows[i].Cells[1].Value.ToString().Replace("'", "''"));
                 tekst = tekst.Replace("@typ", gridPar.Rows[i].Cells[2].Value.ToString().Replace("'", "''"));
                 if (gridPar.Rows[i].Cells[3].Value == null)
                 {
                    gridPar.Rows[i].Cells[3].Value = "";
                 }
                 tekst = tekst.Replace("@lista", gridPar.Rows[i].Cells[3].Value.ToString().Replace("'", "''"));
                 // Convert.ToByte turns a checked box into 1 and an unchecked or never-touched
                 // (null) box into 0.
                 tekst = tekst.Replace("@wymagany", (System.Convert.ToByte(gridPar.Rows[i].Cells[4].Value)).ToString());

                 if (!FunBaza.ExecuteNonQuery(tekst))
                 {
                   return false;
                 }
              }
             }
            return true;
        }

        #region Actions
        #endregion
        #endregion



        #region Buttony

        /// <summary>
        /// Closes with OK only after a successful save. On failure, the dialog stays open for
        /// correction.
        /// </summary>
        private void butZapisz_Click(object sender, EventArgs e)
        {
            if (Zapisz(akt_iddok))
            {
                Close();
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, so the caller sees Ignore for a cancel
        /// and OK only after a successful save.
        /// </summary>
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
        }

        #endregion




        #region Grid
        /// <summary>
        /// Move and delete act on whole selected rows, so the buttons are enabled only after a row
        /// header is clicked.
        /// </summary>
        private void gridObieg_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            butGora.Enabled = true;
            butDol.Enabled = true;
            butUsun.Enabled = true;
        }

        /// <summary>
        /// Disables the move and delete buttons again. butUsun_Click calls it with null arguments
        /// after removing workflow rows, since none of them is selected any more.
        /// </summary>
        private void gridObieg_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            butGora.Enabled = false;
            butDol.Enabled = false;
            butUsun.Enabled = false;
        }

        /// <summary>
        /// Moves the selected row up one place by moving the row above it to below it. With row 2
        /// selected, a blank row is inserted at 3, row 1 is copied into it and row 1 is removed, so
        /// the selected row ends at index 1. Row 0 cannot move up. Lp is then renumbered only where
        /// it is set, so the trailing entry row stays blank. Attachment and workflow rows are
        /// numbered from 0, and parameter rows from 1.
        /// </summary>
        private void butGora_Click(object sender, EventArgs e)
        {
            if (tabDokument.SelectedIndex == 0)
            {
                if (gridZal.SelectedRows.Count > 0)
                {
                    gridZal.EndEdit();
                    int row = gridZal.SelectedRows[0].Index;
                    if (row > 0)
                    {
                        gridZal.Rows.Insert(row + 1);
                        foreach (DataGridViewCell ss1 in gridZal.Rows[row - 1].Cells)
                        {
                            gridZal.Rows[row + 1].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }

                        gridZal.Rows.RemoveAt(row - 1);

                        foreach (DataGridViewRow ss in gridZal.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                   ss.Cells[0].Value = ss.Index.ToString();////LP
                            }
                        }
                    }
                }
            }
            else if (tabDokument.SelectedIndex == 2)
            {
                if (gridObieg.SelectedRows.Count > 0)
                {
                    gridObieg.EndEdit();
                    int row = gridObieg.SelectedRows[0].Index;
                    if (row > 0)
                    {
                        gridObieg.Rows.Insert(row + 1);
                        foreach (DataGridViewCell ss1 in gridObieg.Rows[row - 1].Cells)
                        {
                            gridObieg.Rows[row + 1].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }
                        // The user key lives in the Tag rather than in a cell, so it must be
                        // copied along with the cells.
                        gridObieg.Rows[row + 1].Tag = gridObieg.Rows[row - 1].Tag;

                        gridObieg.Rows.RemoveAt(row - 1);

                        foreach (DataGridViewRow ss in gridObieg.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                   ss.Cells[0].Value = ss.Index.ToString();////LP
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który zamierzasz przesunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Przesunięcie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (tabDokument.SelectedIndex == 1)
            {
                if (gridPar.SelectedRows.Count > 0)
                {
                    gridPar.EndEdit();
                    int row = gridPar.SelectedRows[0].Index;
                    if (row > 0)
                    {
                        gridPar.Rows.Insert(row + 1);
                        foreach (DataGridViewCell ss1 in gridPar.Rows[row - 1].Cells)
                        {
                            gridPar.Rows[row + 1].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }
                        gridPar.Rows.RemoveAt(row - 1);

                        foreach (DataGridViewRow ss in gridPar.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                ss.Cells[0].Value = (ss.Index + 1).ToString();////LP
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który zamierzasz przesunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Przesunięcie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// Moves the selected row down one place. A blank row is inserted at the selected index,
        /// the row below (now at row+2) is copied into it, and that original is removed. With row 1
        /// selected, the rows end in the order: next row, then the selected row. The bound Count-2
        /// keeps the last real row and the entry row from moving.
        /// </summary>
        private void butDol_Click(object sender, EventArgs e)
        {
            if (tabDokument.SelectedIndex == 0)
            {
                if (gridZal.SelectedRows.Count > 0)
                {
                    gridZal.EndEdit();
                    int row = gridZal.SelectedRows[0].Index;
                    if (row < gridZal.Rows.Count -2)
                    {
                        gridZal.Rows.Insert(row);
                        foreach (DataGridViewCell ss1 in gridZal.Rows[row + 2].Cells)
                        {
                            gridZal.Rows[row].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }
                        gridZal.Rows.RemoveAt(row + 2);

                        foreach (DataGridViewRow ss in gridZal.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                    ss.Cells[0].Value = ss.Index.ToString();////LP
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz przesunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Przesunięcie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (tabDokument.SelectedIndex == 2)
            {
                if (gridObieg.SelectedRows.Count > 0)
                {
                    gridObieg.EndEdit();
                    int row = gridObieg.SelectedRows[0].Index;
                    if (row < gridObieg.Rows.Count -2)
                    {
                        gridObieg.Rows.Insert(row);
                        foreach (DataGridViewCell ss1 in gridObieg.Rows[row + 2].Cells)
                        {
                            gridObieg.Rows[row].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }
                        // The Tag of the moved row goes with its cells, so the user key follows
                        // the row.
                        gridObieg.Rows[row].Tag = gridObieg.Rows[row + 2].Tag;
                        gridObieg.Rows.RemoveAt(row + 2);

                        foreach (DataGridViewRow ss in gridObieg.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                   ss.Cells[0].Value = ss.Index.ToString();////LP
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz przesunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Przesunięcie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (tabDokument.SelectedIndex == 1)
            {
                if (gridPar.SelectedRows.Count > 0)
                {
                    gridPar.EndEdit();
                    int row = gridPar.SelectedRows[0].Index;
                    if (row < gridPar.Rows.Count -2)
                    {
                        gridPar.Rows.Insert(row);
                        foreach (DataGridViewCell ss1 in gridPar.Rows[row + 2].Cells)
                        {
                            gridPar.Rows[row].Cells[ss1.ColumnIndex].Value = ss1.Value;
                        }
                        gridPar.Rows.RemoveAt(row + 2);

                        foreach (DataGridViewRow ss in gridPar.Rows)
                        {
                            if (ss.Cells[0].Value != null)//LP
                            {
                                ss.Cells[0].Value = (ss.Index + 1).ToString();////LP
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz przesunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Przesunięcie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// Removes every selected row except the trailing entry row, then renumbers Lp. Attachments
        /// are numbered from 1, and workflow and parameter rows from 0.
        /// </summary>
        private void butUsun_Click(object sender, EventArgs e)
        {
            if (tabDokument.SelectedIndex == 0)
            {
                if (gridZal.SelectedRows.Count > 0)
                {
                    int row = gridZal.SelectedRows[0].Index;
                    foreach (DataGridViewRow row2 in gridZal.SelectedRows)
                    {
                        if (row2.Index < gridZal.Rows.Count -1)
                        {
                            gridZal.Rows.RemoveAt(row2.Index);
                        }
                    }

                    foreach (DataGridViewRow ss in gridZal.Rows)
                    {
                        if (ss.Cells[0].Value != null)//LP
                        {
                            ss.Cells[0].Value = (ss.Index + 1).ToString();////LP
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz usunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Usuwanie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (tabDokument.SelectedIndex == 2)
            {
                if (gridObieg.SelectedRows.Count > 0)
                {
                    int row = gridObieg.SelectedRows[0].Index;
                    foreach (DataGridViewRow row2 in gridObieg.SelectedRows)
                    {
                        if (row2.Index < gridObieg.Rows.Count -1)
                        {
                            gridObieg.Rows.RemoveAt(row2.Index);
                        }
                    }
                    gridObieg_CellClick(null, null);
                    foreach (DataGridViewRow ss in gridObieg.Rows)
                    {
                        if (ss.Cells[0].Value != null)//LP
                        {
                            ss.Cells[0].Value = ss.Index.ToString();////LP
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz usunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Usuwanie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (tabDokument.SelectedIndex == 1)
            {
                if (gridPar.SelectedRows.Count > 0)
                {
                    int row = gridPar.SelectedRows[0].Index;
                    foreach (DataGridViewRow row2 in gridPar.SelectedRows)
                    {
                        if (row2.Index < gridPar.Rows.Count -1)
                        {
                            gridPar.Rows.RemoveAt(row2.Index);
                        }
                    }

                    foreach (DataGridViewRow ss in gridPar.Rows)
                    {
                        if (ss.Cells[0].Value != null)//LP
                        {
                            ss.Cells[0].Value = ss.Index.ToString();////LP 
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "Zaznacz cały wiersz, który chcesz usunąć (klikając na nagłówek wiersza) i spróbuj ponownie.", "Usuwanie wiersza", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        #region cmbgridobieg
        /// <summary>
        /// The grid reuses one editing combo box for both combo columns, so the handler is removed
        /// before it is added. This leaves it attached exactly once however often editing starts.
        /// </summary>
        private void gridObieg_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                comboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// The sender is the editing combo box of the current cell. Any text other than the two
        /// disposition choices means the user column is being edited, and because its items follow
        /// the order of lista_index, the selected index gives the key that is stored in the row's
        /// Tag; choosing item 0, "...", stores the zero key. The row's Lp is then set to its index,
        /// and a missing disposition defaults to sugerowana, so that Zapisz finds a value.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (gridObieg.SelectedCells.Count > 0)
            {
                DataGridViewComboBoxEditingControl senderCB = (DataGridViewComboBoxEditingControl)sender;

                if (senderCB.SelectedIndex >= 0)
                {
                  if (senderCB.Text != "sugerowana" & senderCB.Text != "bezwzględna")
                  {
                    gridObieg.Rows[gridObieg.SelectedCells[0].RowIndex].Tag = lista_index[senderCB.SelectedIndex];
                  }
                }

                gridObieg.Rows[gridObieg.SelectedCells[0].RowIndex].Cells[0].Value = gridObieg.SelectedCells[0].RowIndex.ToString();

                if (gridObieg.Rows[gridObieg.SelectedCells[0].RowIndex].Cells[2].Value == null)
                {
                    gridObieg.Rows[gridObieg.SelectedCells[0].RowIndex].Cells[2].Value = "sugerowana";
                }
            }
        }


        #endregion

        /// <summary>
        /// Labels each new workflow row by position, using the same rule as Odczyt. When several
        /// rows are added at once, the event reports only the first index of the batch, so Odczyt
        /// labels each loaded row itself.
        /// </summary>
        private void gridObieg_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                gridObieg.Rows[e.RowIndex].Cells[1].Value = "Przyjęcie od";
            }
            else if (e.RowIndex == 1)
            {
                gridObieg.Rows[e.RowIndex].Cells[1].Value = "Rejestracja";
            }
            else
            {
                gridObieg.Rows[e.RowIndex].Cells[1].Value = "Przekazanie";
            }

        }

        /// <summary>
        /// A new parameter row gets Lp equal to its index plus 1, so the first row shows 1.
        /// </summary>
        private void gridPar_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gridPar.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1).ToString();

            if (e.RowIndex == 1)//żeby nie było, że wpisanie jedynki w LP jednego wiersza odzwierciedla się także linii LP wiersza kolejnego
            {
                gridPar.Rows[0].Cells[0].Value = "1";////LP
            }

        }

        /// <summary>
        /// Numbers a new attachment row from 1 and puts "&lt; ..." in its button cell, the same
        /// text the column's style shows for a null value.
        /// </summary>
        private void gridZal_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gridZal.Rows[e.RowIndex].Cells[0].Value = (e.RowIndex + 1).ToString();

            if (e.RowIndex == 1)//żeby nie było, że wpisanie jedynki w LP jednego wiersza odzwierciedla się także linii LP wiersza kolejnego
            {
                gridZal.Rows[0].Cells[0].Value = "1";////LP
            }
            gridZal.Rows[e.RowIndex].Cells[3].Value = "< ...";
        }

        private void gridPar_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            butGora.Enabled = true;
            butDol.Enabled = true;
            butUsun.Enabled = true;
        }

        private void gridZal_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            butGora.Enabled = true;
            butDol.Enabled = true;
            butUsun.Enabled = true;
        }

        /// <summary>
        /// Column 3 is the button column, and a negative row index means the header was clicked. A
        /// folder must be defined because Zapisz copies each chosen file into it.
        /// </summary>
        private void gridZal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 3 && e.RowIndex >= 0)//kolumna może zmieniać ścieżkę (nie nagłówek)
            {
                if (ParBaza.ZrodlaFolder.Length == 0)
                {
                    MessageBox.Show(this, "Brak definicji globalnego folderu przechowywania załączonych plików. Zdefiniuj folder (menu Narzędzia, Łącza do baz, folderów) i spróbuj ponownie.", "Niezdefiniowany folder załączników", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                OpenFileDialog OFD = new OpenFileDialog();
                OFD.Title = "Dodaj plik załącznika";

                string filtr = "Wszystkie pliki (*.*)|*.*";
                OFD.Filter = filtr;
                OFD.Multiselect = false; // the file goes into the one row clicked
                
                if (OFD.ShowDialog() == DialogResult.OK)
                {
                   // When the clicked row is the grid's last row, Rows.Add puts a regular row at
                   // that index, ahead of the entry row. This keeps the file out of the entry row,
                   // which Zapisz does not save.
                   if (e.RowIndex+1 == gridZal.RowCount)
                   {
                       gridZal.Rows.Add();
                       gridZal.CurrentCell=gridZal.Rows[e.RowIndex].Cells[3];
                   }

                   gridZal.Rows[e.RowIndex].Cells[2].Value = OFD.FileName;
                   if (gridZal.Rows[e.RowIndex].Cells[1].Value == null)
                   {
                       gridZal.Rows[e.RowIndex].Cells[1].Value = Path.GetFileNameWithoutExtension(OFD.FileName);
                   }
                }
            }
        }

        #endregion

        /// <summary>
        /// Restores the default cursor once the dialog is on screen.
        /// </summary>
        private void dlgWlasDokument_Shown(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }




    }
}
