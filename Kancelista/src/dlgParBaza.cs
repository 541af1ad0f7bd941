/*
 * Edits database-wide program and report parameters: Load copies ParBaza values into the controls
 * and fills the font and line grids parameter by parameter. OK validates the grids, writes every
 * parameter back through FunBaza, and then calls ParBaza.Odczyt so the static values match what
 * was saved. Both grids are driven by paired string arrays, so TabelaOdczyt and TabelaZapisz must
 * walk the same arrays in the same order for a row index to map to the same parameter names.
 * Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Parametry bazy danych (db_param, db_images), które rejestruje ParBaza.Odczyt: znaczniki
    /// programu, nagłówek, logo i stopka raportów, czcionki, kolory i linie raportów. OK zapisuje
    /// parametry (FunBaza.ParametrZapisz, ParametrImageZapisz) i ponownie czyta ParBaza.Odczyt.
    /// Panel zasobnika i tryb ("parametry") są przyjmowane tak, jak je podaje menu.
    /// </summary>
    public partial class dlgParBaza : Form
    {
        // wiersze tabel: przedrostek nazwy parametru i nazwa wiersza; kolumny: końcówki nazw
        private static readonly string[] elementy = { "RaportEleTytul", "Tytuł", "RaportElePodtytul", "Podtytuł", "RaportEleSekcja", "Sekcja", "RaportEleTekst", "Tekst", "RaportEleTabNaglowek", "Nagłówek tabeli", "RaportEleTabWiersz", "Wiersz tabeli", "RaportEleNaglowek", "Nagłówek strony", "RaportEleStopka", "Stopka strony" };
        /// <summary>
        /// Column suffixes in the order of grid columns 1 to 3, after the read-only name column;
        /// for example "RaportEleTytul" + "Size" gives the parameter "RaportEleTytulSize".
        /// </summary>
        private static readonly string[] elementyKolumny = { "Size", "ForeColor", "BackColor" };
        /// <summary>
        /// Same pair layout as elementy, giving one line-grid row per pair.
        /// </summary>
        private static readonly string[] linie = { "RaportLinLinie", "Linie tabel", "RaportLinNaglowek", "Linia nagłówka", "RaportLinStopka", "Linia stopki" };
        /// <summary>
        /// Suffixes for the width, colour and type columns of the line grid.
        /// </summary>
        private static readonly string[] linieKolumny = { "Size", "Color", "Type" };

        public dlgParBaza(Panel par_zasobnik, string par_tryb)
        {
            InitializeComponent();
        }

        private void dlgParBaza_Load(object sender, EventArgs e)
        {
            cbPodstawDysponenta.Checked = ParBaza.PodstawDysponenta;
            cbZrodlaTworzWersje.Checked = ParBaza.ZrodlaTworzWersje;
            cbZrodlaZachowajUsuniete.Checked = ParBaza.ZrodlaZachowajUsuniete;

            txtNaglowek1.Text = ParBaza.RaportNaglowek1;
            txtNaglowek2.Text = ParBaza.RaportNaglowek2;
            txtNaglowek3.Text = ParBaza.RaportNaglowek3;
            txtNaglowek4.Text = ParBaza.RaportNaglowek4;
            txtNaglowekWydruk.Text = ParBaza.RaportNaglowekWydruk;
            picLogo.Image = ParBaza.RaportLogo;
            // ParBaza.Odczyt czyta format według bieżących ustawień regionalnych (1,5 lub 1.5)
            cmbLogoFormat.Items.AddRange(new object[] { "1", (1.5f).ToString(), "2" });
            // The stored format is shown with the same culture formatting, so it matches one of
            // the items when it is 1, 1.5 or 2.
            cmbLogoFormat.Text = ParBaza.RaportLogoFormat.ToString();
            cbStopkaProgram.Checked = ParBaza.RaportStopkaProgram;
            cbStopkaBaza.Checked = ParBaza.RaportStopkaBaza;
            cbStopkaUser.Checked = ParBaza.RaportStopkaUser;
            cbStopkaData.Checked = ParBaza.RaportStopkaData;

            // Lists installed font families; the combo also accepts typed text, so a saved name
            // outside this list is still shown.
            foreach (FontFamily rodzina in FontFamily.Families)
            {
                cmbFont.Items.Add(rodzina.Name);
            }
            // zapisana nazwa, także czcionki niezainstalowanej (ParBaza.RaportFont ma wtedy zastępczą)
            cmbFont.Text = FunBaza.ParametrOdczyt("RaportFont", ParBaza.RaportFont);

            // kolory zapisywane nazwą znanego koloru (czytane przez Color.FromName)
            foreach (KnownColor kolor in Enum.GetValues(typeof(KnownColor)))
            {
                // System colours are left out, so the colour columns offer only named colours such
                // as Red or White.
                if (!Color.FromKnownColor(kolor).IsSystemColor)
                {
                    colEleKolor.Items.Add(kolor.ToString());
                    colEleTlo.Items.Add(kolor.ToString());
                    colLinKolor.Items.Add(kolor.ToString());
                }
            }
            // Rows are added here in array order, which TabelaZapisz depends on to find them
            // again.
            TabelaOdczyt(gridCzcionki, elementy, elementyKolumny);
            TabelaOdczyt(gridLinie, linie, linieKolumny);
        }

        private static void TabelaOdczyt(DataGridView par_grid, string[] par_wiersze, string[] par_kolumny)
        {
            // Steps by two through prefix/label pairs; column 0 gets the label, columns 1 onward
            // get the stored values, read with an empty default.
            for (int i = 0; i < par_wiersze.Length; i += 2)
            {
                int wiersz = par_grid.Rows.Add(par_wiersze[i + 1]);
                for (int k = 0; k < par_kolumny.Length; k++)
                {
                    par_grid.Rows[wiersz].Cells[k + 1].Value = FunBaza.ParametrOdczyt(par_wiersze[i] + par_kolumny[k], "");
                }
            }
        }

        private static void TabelaZapisz(DataGridView par_grid, string[] par_wiersze, string[] par_kolumny)
        {
            for (int i = 0; i < par_wiersze.Length; i += 2)
            {
                for (int k = 0; k < par_kolumny.Length; k++)
                {
                    // Row i/2 is the row added for pair i, e.g. i = 4 maps to row 2, "Sekcja";
                    // this holds because the grid does not let users add or delete rows.
                    FunBaza.ParametrZapisz(par_wiersze[i] + par_kolumny[k], Convert.ToString(par_grid.Rows[i / 2].Cells[k + 1].Value));
                }
            }
        }

        private void butLogo_Click(object sender, EventArgs e)
        {
            OpenFileDialog wFD = new OpenFileDialog();
            wFD.Filter = "Obrazy (*.jpg, *.png, *.bmp, *.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (wFD.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    picLogo.Image = Image.FromFile(wFD.FileName);
                }
                catch (Exception ex)
                {
                    // A file that cannot be loaded is reported, and the logo already in the
                    // picture box stays in place.
                    FunSys.ErrorHandler(ex, "Błąd wczytywania pliku grafiki: " + wFD.FileName, "");
                }
            }
            wFD.Dispose();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // Rozmiary są liczbami całkowitymi: ParBaza.Odczyt przerywa czytanie na innym tekście.
            foreach (DataGridView grid in new DataGridView[] { gridCzcionki, gridLinie })
            {
                // Commits a cell still being edited so its typed value is the one validated and
                // saved.
                grid.EndEdit();
                foreach (DataGridViewRow wiersz in grid.Rows)
                {
                    int rozmiar;
                    // Column 1 is the size in the font grid and the width in the line grid; the
                    // first empty, non-numeric or non-positive value stops OK before anything is
                    // saved.
                    if (!int.TryParse(Convert.ToString(wiersz.Cells[1].Value), out rozmiar) || rozmiar <= 0)
                    {
                        MessageBox.Show(this, "Wprowadź rozmiar (liczbę większą od zera): " + wiersz.Cells[0].Value + ".", "Błąd parametrów bazy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // Checkbox flags are stored as "1" or "0".
            FunBaza.ParametrZapisz("PodstawDysponenta", cbPodstawDysponenta.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("ZrodlaTworzWersje", cbZrodlaTworzWersje.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("ZrodlaZachowajUsuniete", cbZrodlaZachowajUsuniete.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("RaportNaglowek1", txtNaglowek1.Text);
            FunBaza.ParametrZapisz("RaportNaglowek2", txtNaglowek2.Text);
            FunBaza.ParametrZapisz("RaportNaglowek3", txtNaglowek3.Text);
            FunBaza.ParametrZapisz("RaportNaglowek4", txtNaglowek4.Text);
            FunBaza.ParametrZapisz("RaportNaglowekWydruk", txtNaglowekWydruk.Text);
            // Saved exactly as shown, in current-culture formatting.
            FunBaza.ParametrZapisz("RaportLogoFormat", cmbLogoFormat.Text);
            FunBaza.ParametrZapisz("RaportStopkaProgram", cbStopkaProgram.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("RaportStopkaBaza", cbStopkaBaza.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("RaportStopkaUser", cbStopkaUser.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("RaportStopkaData", cbStopkaData.Checked ? "1" : "0");
            FunBaza.ParametrZapisz("RaportFont", cmbFont.Text);
            TabelaZapisz(gridCzcionki, elementy, elementyKolumny);
            TabelaZapisz(gridLinie, linie, linieKolumny);
            // Reference comparison: Load put the ParBaza.RaportLogo object itself into the picture
            // box, so only a newly loaded file triggers an image write.
            if (picLogo.Image != ParBaza.RaportLogo)
            {
                FunBaza.ParametrImageZapisz("RaportLogo", picLogo.Image);
            }

            // Re-reads all parameters so ParBaza reflects the saved values before the dialog
            // closes with OK.
            ParBaza.Odczyt();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
