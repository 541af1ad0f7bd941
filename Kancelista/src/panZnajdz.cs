/*
 * A find panel (a Form placed in a host panel) looks for typed text in the rows of a DataGridView
 * and moves the grid's current cell to the first match. The constructor keeps the host panel and
 * calls GridOdczyt. GridOdczyt can be called again later to point the panel at another grid, or at
 * none. It rebuilds the column list and enables the search controls only when a grid is set.
 * Szukaj visits every row once, starting at a given row and wrapping past the end. The pin button
 * and UstawSpinacz keep its checked state opposite to ParSys.ZasobnikResize.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class panZnajdz : Form
    {
        Panel akt_zasobnik;
        DataGridView akt_grid;

        public panZnajdz(Panel par_zasobnik, DataGridView par_grid)
        {
            akt_zasobnik = par_zasobnik;
            // InitializeComponent has to run before GridOdczyt, which fills cmbKolumna and enables
            // controls that it creates.
            InitializeComponent();
            GridOdczyt(par_grid);
        }

        private void panZnajdz_Load(object sender, EventArgs e)
        {
            // RoundedEdges exists only on the professional renderer, so the cast is guarded by the
            // type test.
            if (toolZnajdz.Renderer is ToolStripProfessionalRenderer)
                ((ToolStripProfessionalRenderer)toolZnajdz.Renderer).RoundedEdges = false;

            UstawSpinacz();
        }

        public void UstawSpinacz()
        {
            toolZnajdzPrzypnij.Checked = !ParSys.ZasobnikResize;
        }

        // tablica aktywnego okna i jej widoczne kolumny; bez tablicy (null) szukanie jest wyłączone
        public void GridOdczyt(DataGridView par_grid)
        {
            akt_grid = par_grid;
            cmbKolumna.Items.Clear();
            // An item with an empty Value means all visible columns, since Szukaj filters by
            // column only when Value is non-empty; the other items carry the column Index as text.
            cmbKolumna.Items.Add(new ComboItemString("", "(wszystkie)"));
            if (akt_grid != null)
            {
                foreach (DataGridViewColumn kol in akt_grid.Columns)
                    if (kol.Visible) cmbKolumna.Items.Add(new ComboItemString(kol.Index.ToString(), kol.HeaderText));
            }
            cmbKolumna.SelectedIndex = 0;
            // With no grid all search controls are disabled, which keeps the click handlers from
            // reaching akt_grid while it is null.
            txtSzukaj.Enabled = cmbKolumna.Enabled = butZnajdz.Enabled = butNastepny.Enabled = (akt_grid != null);
            labWynik.Text = "";
        }

        private void butZnajdz_Click(object sender, EventArgs e)
        {
            Szukaj(0);
        }

        private void butNastepny_Click(object sender, EventArgs e)
        {
            // Continues one row below the current one; from the last row the modulo in Szukaj
            // wraps back to row 0.
            Szukaj(akt_grid.CurrentRow == null ? 0 : akt_grid.CurrentRow.Index + 1);
        }

        // szukanie od wiersza par_od (dalej od początku) w widocznych kolumnach lub w wybranej
        private void Szukaj(int par_od)
        {
            string szukaj = txtSzukaj.Text;
            if (szukaj.Length == 0) return;
            // The search ignores case by upper-casing both the search text and each cell's
            // formatted text.
            if (!cbWielkoscLiter.Checked) szukaj = szukaj.ToUpper();
            string kolumna = ((ComboItemString)cmbKolumna.SelectedItem).Value;
            int wierszy = akt_grid.Rows.Count;

            for (int i = 0; i < wierszy; i++)
            {
                // Example: with 5 rows and par_od 3 the rows are visited as 3, 4, 0, 1, 2; with no
                // rows the loop is skipped and "Nie znaleziono." is shown.
                DataGridViewRow wiersz = akt_grid.Rows[(par_od + i) % wierszy];
                foreach (DataGridViewCell kom in wiersz.Cells)
                {
                    if (!kom.Visible || (kolumna.Length > 0 && kom.ColumnIndex.ToString() != kolumna)) continue;
                    string tekst = Convert.ToString(kom.FormattedValue);
                    if (!cbWielkoscLiter.Checked) tekst = tekst.ToUpper();
                    // With cbCalePole checked the whole cell text must equal the search text;
                    // otherwise containing it is enough.
                    if (cbCalePole.Checked ? tekst == szukaj : tekst.Contains(szukaj))
                    {
                        akt_grid.CurrentCell = kom;
                        labWynik.Text = "Znaleziono w wierszu " + (wiersz.Index + 1) + ".";
                        return;
                    }
                }
            }
            labWynik.Text = "Nie znaleziono.";
        }

        private void toolZnajdzLewo_Click(object sender, EventArgs e)
        {
            ((mdiMenu)akt_zasobnik.Parent).ZasobnikPrzesunLewo();
        }

        private void toolZnajdzZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolZnajdzPrzypnij_Click(object sender, EventArgs e)
        {
            toolZnajdzPrzypnij.Checked = !toolZnajdzPrzypnij.Checked;
            // A checked pin means ZasobnikResize is false.
            ParSys.ZasobnikResize = !toolZnajdzPrzypnij.Checked;
        }
    }
}
