/*
 * Edits one row of kan_rejestry. The constructor stores the row id and a provisional name. Load
 * fills the group combo, reads the row, maps the stored one-letter codes onto combo items by their
 * leading letter, and ticks the linked documents. The OK button runs Zapisz, which checks the
 * symbol, normalises the folder and writes every field in one parameterised UPDATE; only a
 * successful write sets DialogResult.OK and closes, and Anuluj closes with Cancel. The marker
 * combo only inserts text into the number template.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Właściwości rejestru (kan_rejestry): nazwa, symbol, grupa, szablon i zerowanie numeracji,
    /// edycja numeru, dokumenty rejestru, podfolder załączników i tryb modyfikacji dokumentów.
    /// Zwraca OK tylko po udanym zapisie.
    /// </summary>
    public partial class dlgWlasRejestr : Form
    {
        /// <summary>
        /// Key of the edited row: shown in the disabled Nr box, used in the SELECT, and passed as
        /// the last UPDATE parameter.
        /// </summary>
        int akt_idrej;
        /// <summary>
        /// Shown until the row is read; replaced by the stored name when the row exists.
        /// </summary>
        string akt_nazwa;

        public dlgWlasRejestr(int par_idrej, string par_nazwa)
        {
            InitializeComponent();

            akt_idrej = par_idrej;
            akt_nazwa = par_nazwa;
        }

        private void dlgWlasRejestr_Load(object sender, EventArgs e)
        {
            txtidrej.Text = akt_idrej.ToString();
            txtnazwa.Text = akt_nazwa;

            // Filled before the row is read so that ComboBoxSetValue below can find the stored
            // grupa_id among the items; "(brak)" carries value "0".
            FunBaza.ComboBoxPopulate(cmbgrupa, "SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY nazwa", "(brak)", "0");

            string dokumenty = "";
            // Pozycje list zerowania i modyfikacji zaczynają się od kodu zapisywanego w bazie; nieznany
            // kod wybiera pierwszą pozycję, brak modyfikacji - "MA", jak przy dodaniu rejestru.
            string modyfikacja = "MA";
            // When the reader is null or no row is found, the fields keep their defaults, and the
            // lists below still get the first item or "MA".
            OleDbDataReader reader = FunBaza.ExecuteReader("SELECT * FROM kan_rejestry WHERE rej_id = " + akt_idrej.ToString());
            if (reader != null)
            {
                if (reader.Read())
                {
                    txtnazwa.Text = reader["nazwa"].ToString();
                    txtsymbol.Text = reader["symbol"].ToString();
                    FunBaza.ComboBoxSetValue(cmbgrupa, reader["grupa_id"].ToString());
                    txtszablon.Text = reader["numer_szablon"].ToString();
                    // Each item starts with its code and a space. A stored "R" searches "R " and
                    // selects index 1; an unknown code finds nothing (-1), and Math.Max turns that
                    // into index 0.
                    cmbzerowanie.SelectedIndex = Math.Max(0, cmbzerowanie.FindString(reader["numer_zerowanie"].ToString() + " "));
                    // A NULL column leaves the box unticked instead of failing in
                    // Convert.ToBoolean.
                    cbnumer_edycja.Checked = !Convert.IsDBNull(reader["numer_edycja"]) && Convert.ToBoolean(reader["numer_edycja"]);
                    cbnumer_auto.Checked = !Convert.IsDBNull(reader["numer_auto"]) && Convert.ToBoolean(reader["numer_auto"]);
                    dokumenty = reader["dokumenty"].ToString();
                    txtfolder.Text = reader["folder"].ToString();
                    // The stored code is padded with "MA" so both letters below always exist. For
                    // example, "WN" becomes "WNMA" and gives W and N. "W" alone becomes "WMA", and
                    // since M matches no cmbModKto item, that combo falls back to index 0.
                    modyfikacja = reader["modyfikacja"].ToString() + modyfikacja;
                }
                reader.Close();
            }
            // Since the selected indexes here and at 401 are never -1, Zapisz can always take the
            // first letter of each combo's text.
            cmbModTryb.SelectedIndex = Math.Max(0, cmbModTryb.FindString(modyfikacja.Substring(0, 1) + " "));
            cmbModKto.SelectedIndex = Math.Max(0, cmbModKto.FindString(modyfikacja.Substring(1, 1) + " "));

            FunBaza.CheckListBoxPopulate(clbDokumenty, "SELECT dok_id, nazwa FROM slo_dokumenty ORDER BY nazwa", dokumenty);
        }

        private bool Zapisz()
        {
            // Symbol jest wymagany, tak jak symbol dokumentu (dlgWlasDok).
            if (txtsymbol.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wprowadź symbol rejestru. Symbol będzie wyświetlany w kolumnach tabeli, na niektórych raportach i w numerach dokumentów.", "Błąd danych rejestru", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtsymbol.Focus();
                return false;
            }

            // Podfolder jest dopisywany do folderu dokumentów bez separatora (FunProg.ZrodloFolder).
            string folder = txtfolder.Text.Trim();
            // "Pisma" is stored as "\Pisma"; an empty folder stays empty.
            if (folder.Length > 0 && !folder.StartsWith("\\"))
            {
                folder = "\\" + folder;
            }

            OleDbConnection cn = new OleDbConnection(ParSys.BazaConStr);
            try
            {
                cn.Open();
                // OleDb binds parameters by position, not by name, so the AddWithValue calls must
                // stay in the same order as the ? marks.
                OleDbCommand cmd = new OleDbCommand("UPDATE kan_rejestry SET nazwa = ?, symbol = ?, grupa_id = ?, numer_szablon = ?, numer_zerowanie = ?, numer_edycja = ?, numer_auto = ?, dokumenty = ?, folder = ?, modyfikacja = ? WHERE rej_id = ?", cn);
                cmd.Parameters.AddWithValue("@nazwa", txtnazwa.Text);
                cmd.Parameters.AddWithValue("@symbol", txtsymbol.Text.Trim());
                // "(brak)" converts to 0.
                cmd.Parameters.AddWithValue("@grupa_id", Convert.ToInt32(cmbgrupa.SelectedValue));
                cmd.Parameters.AddWithValue("@numer_szablon", txtszablon.Text);
                cmd.Parameters.AddWithValue("@numer_zerowanie", cmbzerowanie.Text.Substring(0, 1));
                cmd.Parameters.AddWithValue("@numer_edycja", cbnumer_edycja.Checked);
                cmd.Parameters.AddWithValue("@numer_auto", cbnumer_auto.Checked);
                cmd.Parameters.AddWithValue("@dokumenty", FunBaza.CheckListBoxGetCheckedValue(clbDokumenty));
                cmd.Parameters.AddWithValue("@folder", folder);
                // Rebuilds the two-letter code that Load splits, e.g. "W" + "N" = "WN".
                cmd.Parameters.AddWithValue("@modyfikacja", cmbModTryb.Text.Substring(0, 1) + cmbModKto.Text.Substring(0, 1));
                cmd.Parameters.AddWithValue("@rej_id", akt_idrej);
                cmd.ExecuteNonQuery();
                cn.Close();
                return true;
            }
            catch (Exception ex)
            {
                // On failure the connection is closed, the error is reported, and false keeps the
                // dialog open with the user's input.
                cn.Close();
                FunSys.ErrorHandler(ex, "Błąd zapisu właściwości rejestru", "");
                return false;
            }
        }

        // wstawia wybrany znacznik numeru w miejscu kursora szablonu
        private void cmbZnacznik_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Replaces the current selection in the template, or inserts at the caret when nothing
            // is selected.
            txtszablon.SelectedText = cmbZnacznik.Text;
            txtszablon.Focus();
        }

        private void butZapisz_Click(object sender, EventArgs e)
        {
            // Close with OK only after the UPDATE succeeded.
            if (Zapisz())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
