/*
 * Manages named connection definitions kept through FunReg. On load the list is filled from
 * BaseKeyEnum, and the name passed in is preselected. Each selection change reads that entry's
 * database fields and attachment folder into the form and locks the kind, name and location. Any
 * text edit enables Zastosuj, and Zastosuj or OK writes the fields back with BaseKeySaveLogin
 * under the selected item's text. Renames and deletes reach the store at once, through
 * BaseKeyRename and BaseKeyDelete. Closing the form, by any button, rereads the attachment folder
 * of ParSys.BazaPolaczenie into ParBaza.ZrodlaFolder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class dlgBazaLista : Form
    {
        /// <summary>
        /// Name of the connection to preselect on load; it must match a listed name exactly.
        /// </summary>
        private string start_baza;
        private int start_karta;
        /// <summary>
        /// When true, the list, Nowe, Usuń, the test button and the password stay disabled, both on
        /// load and on every later selection change.
        /// </summary>
        private bool blok_inna;

        /// <summary>
        /// The arguments are only stored here; they are read in dlgBazaLista_Load, which runs after
        /// construction.
        /// </summary>
        public dlgBazaLista(string par_baza, int par_karta, bool par_inna)
        {
            start_baza = par_baza;
            start_karta = par_karta;
            blok_inna = par_inna;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }

        private void dlgBazaLista_Load(object sender, EventArgs e)
        {
            // The insertion order fixes index 0 as "sdf" and index 1 as "express2008";
            // lstPolaczenia_SelectedIndexChanged selects by these indexes.
            cmbRodzaj.Items.Add(new ComboItemString("sdf", "Microsoft SQL Server Compact 3.5"));
            cmbRodzaj.Items.Add(new ComboItemString("express2008", "Microsoft SQL Server 2008 Express"));
            // Moving from no selection to index 0 raises cmbRodzaj_SelectedIndexChanged, which
            // clears the location and name, clears the login, makes the login read-only and
            // enables Zastosuj.
            cmbRodzaj.SelectedIndex = 0;

            // Starts empty, so a failed BaseKeyEnum leaves the list with no items.
            string[] tabela_baz = new string[0];
            if (FunReg.BaseKeyEnum(ref tabela_baz))
            {
                ListViewItem wlistit;
                foreach (string rec in tabela_baz)
                {
                    wlistit = new ListViewItem();
                    wlistit.Text = rec;
                    if (start_baza == rec)
                    {
                        wlistit.Selected = true;
                    }
                    lstPolaczenia.Items.Add(wlistit);
                }
            }
            // Undoes the Zastosuj enabling caused by the SelectedIndex change above, because no
            // change is pending yet.
            butZastosuj.Enabled = false;
            if (blok_inna)
            {
                lstPolaczenia.Enabled = false;
                butNowe.Enabled = false;
                butUsun.Enabled = false;
                butBazaTest.Enabled = false;
                txtBazaHaslo.Enabled = false;
            }
            // The block down to the list check leaves the form in the "nothing selected" state;
            // when the list has items, the handler call below replaces it.
            cbNowa.Checked = false;
            cbNowa.Enabled = false;
            txtBazaNazwa.Clear();
            txtBazaLokalizacja.Clear();
            txtBazaLogin.Clear();
            txtBazaHaslo.Clear();
            butBazaUtworz.Enabled = true;
            cmbRodzaj.Enabled = true;
            cmbRodzaj.SelectedIndex = 0;
            txtBazaLokalizacja.ReadOnly = true;
            txtBazaNazwa.ReadOnly = false;
            butPrzegladaj.Enabled = false;

            butFolder.Enabled = false;
            butBazaUtworz.Enabled = false;
            butBazaTest.Enabled = false;
            txtZrodlaFolder.Clear();

            cmbRodzaj.Enabled = false;
            txtZrodlaFolder.Enabled = false;
            txtBazaNazwa.Enabled = false;
            txtBazaHaslo.Enabled = false;
            // When no stored name matched start_baza, the first connection is chosen instead.
            if (lstPolaczenia.Items.Count > 0)
            {
                if (lstPolaczenia.SelectedItems.Count == 0)
                {
                    lstPolaczenia.Items[0].Selected = true;
                }
                // The handler is called directly, so the fields are filled without relying on the
                // ListView raising its event during load.
                lstPolaczenia_SelectedIndexChanged(null, EventArgs.Empty);
            }
        }


        /// <summary>
        /// ListView raises this on deselection too, for example after Usuń, and that case only
        /// turns off deletion.
        /// </summary>
        private void lstPolaczenia_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPolaczenia.SelectedItems.Count > 0)
            {
                // The locked mode (par_inna) keeps delete, test and the password disabled.
                butUsun.Enabled = !blok_inna;
                butPrzegladaj.Enabled = true;
                butFolder.Enabled = true;
                butBazaTest.Enabled = !blok_inna;
                cmbRodzaj.Enabled = true;
                txtZrodlaFolder.Enabled = true;
                txtBazaNazwa.Enabled = true;
                txtBazaHaslo.Enabled = !blok_inna;
                cbNowa.Enabled = true;
                butPrzegladaj.Enabled = true;
                string rodzaj = "";
                string lokalizacja = "";
                string baza = "";
                string login = "";
                string haslo = "";
                // Only a successful read fills the fields; otherwise the entry is treated as new
                // and left open for input.
                if (FunReg.BaseKeyReadLogin(lstPolaczenia.SelectedItems[0].Text, ref rodzaj, ref lokalizacja, ref baza, ref login, ref haslo))
                {
                    // Any kind other than "sdf" is shown as the server kind at index 1.
                    if (rodzaj == "sdf")
                    {
                        cmbRodzaj.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbRodzaj.SelectedIndex = 1;
                    }
                    cbNowa.Checked = false;
                    cbNowa.Enabled = false;
                    // These assignments must follow the SelectedIndex change, because
                    // cmbRodzaj_SelectedIndexChanged clears the name and location when it fires.
                    txtBazaNazwa.Text = baza;
                    txtBazaLokalizacja.Text = lokalizacja;
                    txtBazaLogin.Text = login;
                    txtBazaHaslo.Text = haslo;
                    butBazaUtworz.Enabled = false;
                    cmbRodzaj.Enabled = false;
                    txtBazaLokalizacja.ReadOnly = true;
                    txtBazaNazwa.ReadOnly = true;
                    butPrzegladaj.Enabled = true;
                    butBazaUtworz.Enabled = false;
                    butPrzegladaj.Enabled = false;
                    string folder = "";
                    string domena = "";
                    // BaseKeyReadZrodlo reuses the login and haslo locals, but they were already
                    // copied into the text boxes, so only folder reaches the form.
                    FunReg.BaseKeyReadZrodlo(lstPolaczenia.SelectedItems[0].Text, ref folder, ref domena, ref login, ref haslo);
                    txtZrodlaFolder.Text = folder;
                }
                else
                {
                    // The entry cannot be read, as with a just-added name. Name and location
                    // become editable, and cbNowa stays enabled from above so a new database can
                    // be created.
                    cbNowa.Checked = false;
                    txtBazaNazwa.Clear();
                    txtBazaLokalizacja.Clear();
                    txtBazaLogin.Clear();
                    txtBazaHaslo.Clear();
                    butBazaUtworz.Enabled = false;

                    cmbRodzaj.SelectedIndex = 0;
                    txtBazaLokalizacja.ReadOnly = false;
                    txtBazaNazwa.ReadOnly = false;
                    butBazaUtworz.Enabled = false;

                    txtZrodlaFolder.Clear();
                }
            }
            else
            {
                butUsun.Enabled = false;
            }
            // The field assignments above raise TextChanged, which enables Zastosuj; turning it
            // off here means a fresh selection starts with no pending change.
            butZastosuj.Enabled = false;
        }


        private void butNowe_Click(object sender, EventArgs e)
        {
            ListViewItem wlistit = new ListViewItem();
            // The default name counts existing items, e.g. 3 connections give "Połączenie 4"; a
            // number already listed (possible after a delete) is skipped.
            int numer = lstPolaczenia.Items.Count + 1;
            // The search runs only on a non-empty list, because FindItemWithText with start index
            // 0 rejects an empty list.
            while (lstPolaczenia.Items.Count > 0 && lstPolaczenia.FindItemWithText("Połączenie " + numer.ToString(), false, 0, false) != null)
            {
                numer++;
            }
            wlistit.Text = "Połączenie " + numer.ToString();
            lstPolaczenia.Items.Add(wlistit);
            lstPolaczenia.Items[lstPolaczenia.Items.Count - 1].Selected = true;
            // "sa" is filled in only when the login is editable (server kind) and empty.
            if (!txtBazaLogin.ReadOnly & (txtBazaLogin.Text == ""))
            {
                txtBazaLogin.Text = "sa";
            }
            // Loads the new name like any selection; with nothing stored under it, the fields take
            // the clearing path.
            lstPolaczenia_SelectedIndexChanged(sender, e);
            // Starts in-place renaming at once. Committing the edit goes through
            // lstPolaczenia_AfterLabelEdit, which renames the stored entry from the generated
            // name.
            lstPolaczenia.Items[lstPolaczenia.Items.Count - 1].BeginEdit();
        }


        private void butUsun_Click(object sender, EventArgs e)
        {
            if (lstPolaczenia.Items.Count > 0 && lstPolaczenia.SelectedItems.Count > 0)
            {
                // The prompt names the database from txtBazaNazwa, not the connection name, and it
                // defaults to No.
                if (MessageBox.Show(this, "Definicja połącznia z bazą danych " + txtBazaNazwa.Text + " zostanie usunięta. Usunąć definicję połączenia?", "Usuwanie połączenia z bazą danych",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The list item is removed only after the stored entry is deleted, so the list
                    // and the store stay in step.
                    if (FunReg.BaseKeyDelete(lstPolaczenia.SelectedItems[0].Text))
                    {
                        lstPolaczenia.SelectedItems[0].Remove();
                    }
                }
            }
        }


        private void cmbRodzaj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast requires every combo item to be a ComboItemString, and a selected item to
            // exist.
            ComboItemString wCB = (ComboItemString)cmbRodzaj.SelectedItem;
            if (wCB.Value == "sdf")
            {
                // For the file kind, the location is a folder and no login is used.
                labZrodlo.Text = "Lokalizacja (folder)";
                butPrzegladaj.Enabled = true;
                txtBazaLogin.Text = "";
                txtBazaLogin.ReadOnly = true;
            }
            else if (wCB.Value == "express2008")
            {
                // For the server kind, the location is "server,port" and the login defaults to
                // "sa".
                labZrodlo.Text = "Lokalizacja (nazwa lub ip serwera,port)";
                butPrzegladaj.Enabled = false;
                txtBazaLogin.ReadOnly = false;
                if (txtBazaLogin.Text == "")
                {
                    txtBazaLogin.Text = "sa";
                }
            }
            // Location and name are cleared because their meaning differs between kinds; the
            // change counts as pending.
            txtBazaLokalizacja.Text = "";
            txtBazaNazwa.Text = "";
            butZastosuj.Enabled = true;
        }


        private void butPrzegladaj_Click(object sender, EventArgs e)
        {
            // When a new database is being created, only a folder is picked, starting in the
            // common application data folder.
            if (cbNowa.Checked)
            {
                FolderBrowserDialog wFBD = new FolderBrowserDialog();
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                wFBD.SelectedPath = folder;
                if (wFBD.ShowDialog() == DialogResult.OK)
                {
                    txtBazaLokalizacja.Text = wFBD.SelectedPath;
                }
                wFBD.Dispose();
            }
            else
            {
                // Otherwise an existing file is chosen and split into its parts; for example,
                // D:\Bazy\biuro.sdf gives location D:\Bazy and name biuro.sdf.
                OpenFileDialog wOFD = new OpenFileDialog();
                wOFD.Filter = "Bazy SQL Server CE (*.sdf)|*.sdf|Wszystkie pliki (*.*)|*.*";
                wOFD.Title = "Wskaż bazę danych";
                if (wOFD.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    string wFolder = System.IO.Path.GetDirectoryName(wOFD.FileName);
                    string wBaza = System.IO.Path.GetFileName(wOFD.FileName);
                    txtBazaLokalizacja.Text = wFolder;
                    txtBazaNazwa.Text = wBaza;
                    Cursor.Current = Cursors.Default;
                }
                wOFD.Dispose();
            }
        }


        private void butBazaTest_Click(object sender, EventArgs e)
        {
            // A message appears only when TestujPolaczenie returns true; nothing is shown here on
            // failure.
            if (FunBaza.TestujPolaczenie(((ComboItemString)cmbRodzaj.SelectedItem).Value, txtBazaLokalizacja.Text, txtBazaNazwa.Text, txtBazaLogin.Text, txtBazaHaslo.Text))
            {
                MessageBox.Show(this, "Połącznie z bazą danych: " + txtBazaNazwa.Text + " zostało poprawnie skonfigurowane.", "Połącznie z bazą",
                                      MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        private void lstPolaczenia_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit was cancelled or left unchanged, so nothing is renamed.
            if (e.Label == null)
            {
                return;
            }
            // During this event the selected item still has its old text, which serves as the key
            // of the stored entry. A failed rename cancels the edit and keeps the old name.
            if (!FunReg.BaseKeyRename(lstPolaczenia.SelectedItems[0].Text, e.Label))
            {
                e.CancelEdit = true;
            }
        }


        private void contextMenuPolaczeniaZmienNazwe_Click(object sender, EventArgs e)
        {
            if (lstPolaczenia.SelectedItems.Count == 0)
            {
                return;
            }
            lstPolaczenia.SelectedItems[0].BeginEdit();
        }


        private void lstPolaczenia_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The menu opens at the click point, in list coordinates.
                contextMenuPolaczenia.Show(lstPolaczenia, e.Location);
            }
        }


        /// <summary>
        /// Creates the database from the fields but does not call BaseKeySaveLogin; the definition
        /// is kept only through Zastosuj or OK.
        /// </summary>
        private void butBazaUtworz_Click(object sender, EventArgs e)
        {
            if (txtBazaNazwa.Text.Length == 0)
            {
                MessageBox.Show(this, "Wprowadź nazwę bazy danych i spróbuj ponownie.", "Nowa baza",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtBazaNazwa.Focus();
                return;
            }
            ComboItemString wCB = (ComboItemString)cmbRodzaj.SelectedItem;
            if (wCB.Value == "sdf")
            {
                // The check is case-insensitive and looks anywhere in the name; for example,
                // "biuro" becomes "biuro.sdf" and "Biuro.SDF" stays unchanged.
                if (txtBazaNazwa.Text.ToUpper().IndexOf(".SDF") < 0)
                {
                    txtBazaNazwa.Text += ".sdf";
                }
                // An empty folder can be replaced by the common application data folder; answering
                // No returns the user to Przeglądaj.
                if (txtBazaLokalizacja.Text.Length == 0)
                {
                    string wFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    DialogResult wOK = MessageBox.Show(this, "Nie podano folderu, w którym ma zostać utworzona baza danych. Zostanie zastosowany domyślny folder baz: " + wFolder + ". Zastosować domyślny folder baz?", "Nowa baza",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (wOK == DialogResult.Yes)
                    {
                        txtBazaLokalizacja.Text = wFolder;
                    }
                    else
                    {
                        butPrzegladaj.Focus();
                        return;
                    }
                }
            }
            else
            {
                // A server database cannot be created without a server and port, so the method
                // stops here.
                if (txtBazaLokalizacja.Text.Length == 0)
                {
                    MessageBox.Show(this, "Nie podano nazwy serwera oraz portu przez który program będzie się łączył z bazą danych. Podaj nazwę serwera oraz port w postaci: nazwa_serwera, nr_portu, np.: server1,49172 lub 203.0.113.141,52800 i spróbuj ponownie?", "Nowa baza",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBazaLokalizacja.Focus();
                    return;
                }
            }
            if (FunBaza.BazaUtworz(wCB.Value, txtBazaLokalizacja.Text, txtBazaNazwa.Text, txtBazaLogin.Text, txtBazaHaslo.Text))
            {
                MessageBox.Show("Baza danych: " + txtBazaNazwa.Text + " została poprawnie utworzona.", "Baza została utworzona",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A successful creation is followed by a connection test with the same fields.
                butBazaTest_Click(sender, e);
            }

        }


        private void dlgBazaLista_Shown(object sender, EventArgs e)
        {
            // Returns the cursor to normal once the dialog is on screen.
            Cursor.Current = Cursors.Default;
        }


        private void cbNowa_CheckedChanged(object sender, EventArgs e)
        {
            // Utwórz is usable only while this box is ticked. The box itself is enabled only for
            // an entry that could not be read.
            butBazaUtworz.Enabled = cbNowa.Checked;
        }


        private void dlgBazaLista_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The running connection's attachment folder as stored (Zastosuj, OK); Anuluj leaves it.
            ParBaza.ZrodlaFolder = FunReg.BaseKeyRead(ParSys.BazaPolaczenie, "Folder dokumentow", ParBaza.ZrodlaFolder);
        }


        private void butFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog wFB = new FolderBrowserDialog();
            // The browser opens at the folder already entered, if there is one.
            wFB.SelectedPath = txtZrodlaFolder.Text;
            if (wFB.ShowDialog() == DialogResult.OK)
            {
                txtZrodlaFolder.Text = wFB.SelectedPath;
            }
            wFB.Dispose();
        }


        private void txtBazaLokalizacja_TextChanged(object sender, EventArgs e)
        {
            // Each of these TextChanged handlers marks a pending change; selection changes turn
            // the mark off again.
            butZastosuj.Enabled = true;
        }


        private void txtBazaNazwa_TextChanged(object sender, EventArgs e)
        {
            butZastosuj.Enabled = true;
        }

        private void txtBazaLogin_TextChanged(object sender, EventArgs e)
        {
            butZastosuj.Enabled = true;
        }

        private void txtBazaHaslo_TextChanged(object sender, EventArgs e)
        {
            butZastosuj.Enabled = true;
        }

        private void txtZrodlaFolder_TextChanged(object sender, EventArgs e)
        {
            butZastosuj.Enabled = true;
        }

        private void butZastosuj_Click(object sender, EventArgs e)
        {
            // With no connection selected (e.g. after a delete) there is nothing to save.
            if (lstPolaczenia.SelectedItems.Count == 0)
            {
                return;
            }
            // An empty attachment folder can still be saved, but only after a warning that
            // defaults to No.
            if (txtZrodlaFolder.TextLength == 0)
            {
                if (MessageBox.Show(this, "Niezdefiniowany folder przechowywania załączonych plików. Dodawanie oraz przeglądanie załączonych plików będzie niemożliwe.\nChcesz zapisać połaczenie?",
                                          "Zapis połącznienia", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)
                                         == DialogResult.No)
                {
                    txtZrodlaFolder.Focus();
                    return;
                }
            }
            ComboItemString wCB = (ComboItemString)cmbRodzaj.SelectedItem;
            // Once it is saved, the fields are locked the same way as for a stored connection.
            if (FunReg.BaseKeySaveLogin(lstPolaczenia.SelectedItems[0].Text, wCB.Value, txtBazaLokalizacja.Text, txtBazaNazwa.Text, txtBazaLogin.Text, txtBazaHaslo.Text, txtZrodlaFolder.Text))
            {
                butBazaUtworz.Enabled = false;
                cmbRodzaj.Enabled = false;
                txtBazaLokalizacja.ReadOnly = true;
                txtBazaNazwa.ReadOnly = true;
                butPrzegladaj.Enabled = false;
                butZastosuj.Enabled = false;
            }
        }

        /// <summary>
        /// Without pending changes, or without a selection, the dialog closes with OK and saves
        /// nothing.
        /// </summary>
        private void butOK_Click(object sender, EventArgs e)
        {
            // Pending changes of the selected connection are saved with the same call as Apply,
            // but without the empty-folder prompt; a failed save keeps the dialog open.
            if (butZastosuj.Enabled && lstPolaczenia.SelectedItems.Count > 0)
            {
                ComboItemString wCB = (ComboItemString)cmbRodzaj.SelectedItem;
                if (FunReg.BaseKeySaveLogin(lstPolaczenia.SelectedItems[0].Text, wCB.Value, txtBazaLokalizacja.Text, txtBazaNazwa.Text, txtBazaLogin.Text, txtBazaHaslo.Text, txtZrodlaFolder.Text))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }


        private void butAnuluj_Click(object sender, EventArgs e)
        {
            // Nothing is saved. FormClosing still runs and rereads the stored folder.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }
}
