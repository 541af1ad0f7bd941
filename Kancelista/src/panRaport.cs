/*
 * Shows a report in a docked panel, lets the user pick a template and its parameters, and sends
 * the same pages to a bitmap preview, the printer or a PDF file. SzablonyOdczyt stores the report
 * data and selects a template. That selection rebuilds the parameter grid and calls RaportRefresh.
 * Every output path resets FunRapPrg and the page counter `strona` first. It then calls Strona
 * page by page until it returns false. Strona reruns `komenda` for each page and passes either a
 * PrintPageEventArgs or an XGraphics to FunRapPrg.RaportDrukuj, with null for the other.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Kancelista
{
    // Podgląd wydruku w zasobniku: wybór szablonu, parametry raportu, strony rysowane przez
    // FunRapPrg.RaportDrukuj (bez drukarki), wydruk i zapis do pliku PDF
    public partial class panRaport : Form
    {
        /// <summary>
        /// Docked panel that hosts this form; its parent is cast to mdiMenu to move the panel.
        /// </summary>
        Panel akt_zasobnik;
        string szablon, doknazwa, karnazwa, karrodzaj, komenda, opisfiltr;
        int rejid;
        long dokid;
        /// <summary>
        /// Number of the last page drawn; Strona increments it before drawing, so the first page is
        /// 1.
        /// </summary>
        int strona;

        // szablony do wyboru (warianty tej samej kartoteki)
        static string[] szablony = { "Kartoteka\\Domyslny", "Kartoteka\\Dotyczy", "Kartoteka\\Kontrahent", "Kartoteka\\Dyspozycja", "Kartoteka\\Obieg",
            "Kontrahenci\\Kartoteka\\Domyslny", "Kontrahenci\\Kartoteka\\Uwagi", "Przedstawiciele\\Kartoteka\\Domyslny", "Przedstawiciele\\Kartoteka\\Kontakt",
            "Kontakty\\Kartoteka\\Domyslny", "Kontakty\\Kartoteka\\Notatka" };

        public panRaport(Panel par_zasobnik, string par_rodzaj, string par_szablon, int par_rejid, long par_dokid, string par_doknazwa, string par_karnazwa, string par_karrodzaj, string par_komenda, string par_opisfiltr)
        {
            akt_zasobnik = par_zasobnik;
            InitializeComponent();
            UstawSpinacz();
            SzablonyOdczyt(par_rodzaj, par_szablon, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_karrodzaj, par_komenda, par_opisfiltr);
        }

        public void UstawSpinacz()
        {
            toolRaportPrzypnij.Checked = !ParSys.ZasobnikResize;
        }

        // Nowe dane raportu: lista szablonów, parametry i podgląd
        public void SzablonyOdczyt(string par_rodzaj, string par_szablon, int par_rejid, long par_dokid, string par_doknazwa, string par_karnazwa, string par_karrodzaj, string par_komenda, string par_opisfiltr)
        {
            rejid = par_rejid;
            dokid = par_dokid;
            doknazwa = par_doknazwa;
            karnazwa = par_karnazwa;
            karrodzaj = par_karrodzaj;
            komenda = par_komenda;
            opisfiltr = par_opisfiltr;

            // Group is the template path up to its last backslash, e.g.
            // "Kontrahenci\\Kartoteka\\Uwagi" gives "Kontrahenci\\Kartoteka"; with no backslash,
            // Math.Max turns -1 into 0 and the group is empty.
            string grupa = par_szablon.Substring(0, Math.Max(par_szablon.LastIndexOf('\\'), 0));
            cmbSzablon.Items.Clear();
            foreach (string s in szablony)
                if (s.Substring(0, s.LastIndexOf('\\')) == grupa) cmbSzablon.Items.Add(s);
            // A template outside the list, such as a Dokument one, is still offered so it can be
            // selected.
            if (!cmbSzablon.Items.Contains(par_szablon)) cmbSzablon.Items.Add(par_szablon);
            // Selecting the item raises cmbSzablon_SelectedIndexChanged, which builds the
            // parameters and draws the preview.
            cmbSzablon.SelectedItem = par_szablon;
        }

        private void cmbSzablon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the event raised when nothing is selected, e.g. after the list is cleared.
            if (cmbSzablon.SelectedIndex < 0) return;
            szablon = (string)cmbSzablon.SelectedItem;
            // parametry czytane przez FunRapPrg (FunRapSys.ParametrOdczyt) dla szablonu
            string[] nazwy = szablon.StartsWith("Dokument") ? new string[] { "rejestr", "cechy", "obieg", "kontakty", "zalaczniki", "podpis" }
                : szablon == "Kontrahenci\\Dokument\\Domyslny" ? new string[] { "rejestr", "przedstawiciele", "kontakty", "podpis" }
                : szablon == "Przedstawiciele\\Dokument\\Domyslny" ? new string[] { "rejestr", "kontakty", "podpis" }
                : szablon == "Kontakty\\Dokument\\Domyslny" ? new string[] { "rejestr", "dokumenty", "podpis" }
                : szablon.StartsWith("Kartoteka") ? new string[] { "podpis" } : new string[0];
            gridPar.Rows.Clear();
            foreach (string nazwa in nazwy)
            {
                DataGridViewRow wiersz = gridPar.Rows[gridPar.Rows.Add(nazwa)];
                DataGridViewComboBoxCell komorka = (DataGridViewComboBoxCell)wiersz.Cells[1];
                if (nazwa == "podpis") komorka.Items.AddRange("(brak)", "Sporządził", "Sporządził,Zatwierdził");
                else komorka.Items.AddRange("Tak", "Nie");
                // The first choice is the default: "(brak)" for podpis, "Tak" for the others.
                komorka.Value = komorka.Items[0];
            }
            // Sizes the grid to show every row without scrolling, e.g. 3 rows take the header plus
            // three row heights plus 2 px.
            gridPar.Height = gridPar.ColumnHeadersHeight + nazwy.Length * gridPar.RowTemplate.Height + 2;
            gridPar.Visible = nazwy.Length > 0;
            RaportRefresh();
        }

        // Podgląd: strony rysowane na obrazach A4 (100 dpi) tą samą procedurą co wydruk
        public void RaportRefresh()
        {
            // The bitmaps are disposed on their own before their PictureBoxes are disposed.
            foreach (Control c in panPodglad.Controls) ((PictureBox)c).Image.Dispose();
            while (panPodglad.Controls.Count > 0) panPodglad.Controls[0].Dispose();
            if (szablon.Length == 0) return;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Resets the report state and the page counter, so every refresh starts again at
                // page 1.
                FunRapPrg.RaportReset(null);
                strona = 0;
                bool dalej;
                do
                {
                    Bitmap obraz = new Bitmap(827, 1169);
                    obraz.SetResolution(100, 100);
                    using (Graphics g = Graphics.FromImage(obraz))
                    {
                        g.Clear(Color.White);
                        // A 100 px margin on each side at 100 dpi leaves a 627 x 969 drawing area;
                        // gfx is null, so the page is drawn through the event arguments.
                        dalej = Strona(new PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), new PageSettings()), null);
                    }
                    panPodglad.Controls.Add(new PictureBox { Image = obraz, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle });
                } while (dalej);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd tworzenia raportu", szablon);
            }
            // Sizes the new pages to the panel width, even after an error.
            panPodglad_Resize(null, null);
            Cursor.Current = Cursors.Default;
        }

        // Jedna strona raportu na świeżym czytniku danych; true - są dalsze strony (najwyżej 500)
        private bool Strona(PrintPageEventArgs e, XGraphics gfx)
        {
            // Commits a parameter choice that is still being edited, so this page uses it.
            gridPar.EndEdit();
            OleDbDataReader rd = FunBaza.ExecuteReader(komenda);
            // With no reader the report stops; the preview keeps a single blank page.
            if (rd == null) return false;
            try
            {
                // Stops after page 500 even if RaportDrukuj reports more pages.
                return FunRapPrg.RaportDrukuj(++strona, gridPar, e, gfx, szablon, rejid, dokid, doknazwa, karnazwa, karrodzaj, komenda, opisfiltr, rd) && strona < 500;
            }
            finally
            {
                // The reader is closed even when drawing throws.
                rd.Close();
            }
        }

        private void panPodglad_Resize(object sender, EventArgs e)
        {
            // Leaves room for a vertical scroll bar and a 10 px gap, and is at least 50 px wide.
            int w = Math.Max(panPodglad.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 10, 50);
            // Keeps the A4 ratio, e.g. width 573 gives 573 * 1169 / 827 = 809 px.
            foreach (Control c in panPodglad.Controls) c.Size = new Size(w, w * 1169 / 827);
        }

        private void butPodglad_Click(object sender, EventArgs e)
        {
            RaportRefresh();
        }

        private void butDrukuj_Click(object sender, EventArgs e)
        {
            if (szablon.Length == 0) return;
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                MessageBox.Show("Brak zainstalowanej drukarki. Raport można zapisać w pliku PDF.", "Drukowanie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                PrintDocument dokument = new PrintDocument { DocumentName = karnazwa };
                // BeginPrint resets the counter and the report, so each print job starts at page
                // 1.
                dokument.BeginPrint += delegate { strona = 0; FunRapPrg.RaportReset(null); };
                dokument.PrintPage += delegate (object s, PrintPageEventArgs ev) { ev.HasMorePages = Strona(ev, null); };
                PrintDialog dlgDrukuj = new PrintDialog { Document = dokument, UseEXDialog = true };
                if (dlgDrukuj.ShowDialog(this) == DialogResult.OK) dokument.Print();
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd drukowania", "");
            }
        }

        private void butPdf_Click(object sender, EventArgs e)
        {
            if (szablon.Length == 0) return;
            // The default file name is built from karnazwa through FunSys.PlikNazwaValid, plus
            // ".pdf".
            SaveFileDialog dlgZapisz = new SaveFileDialog { Filter = "Pliki PDF (*.pdf)|*.pdf", FileName = FunSys.PlikNazwaValid(karnazwa) + ".pdf" };
            if (dlgZapisz.ShowDialog(this) == DialogResult.OK) ZapiszPdf(dlgZapisz.FileName);
        }

        // Zapis raportu do pliku PDF, strona po stronie
        private void ZapiszPdf(string par_plik)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FunRapPrg.RaportReset(null);
                strona = 0;
                PdfDocument pdf = new PdfDocument();
                bool dalej;
                do
                {
                    // Each page gets its own PDF page, and its XGraphics is disposed before the
                    // next page is added.
                    using (XGraphics gfx = XGraphics.FromPdfPage(pdf.AddPage()))
                        dalej = Strona(null, gfx);
                } while (dalej);
                // Saved only after all pages are drawn, so an error leaves no file.
                pdf.Save(par_plik);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd zapisu pliku PDF", par_plik);
            }
            Cursor.Current = Cursors.Default;
        }

        private void toolRaportZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolRaportPrzypnij_Click(object sender, EventArgs e)
        {
            toolRaportPrzypnij.Checked = !toolRaportPrzypnij.Checked;
            // Pinning is the inverse of ParSys.ZasobnikResize; UstawSpinacz reads that shared flag
            // back into the button.
            ParSys.ZasobnikResize = !toolRaportPrzypnij.Checked;
        }

        private void toolRaportLewo_Click(object sender, EventArgs e)
        {
            mdiMenu mdimenu = (mdiMenu)akt_zasobnik.Parent;
            mdimenu.ZasobnikPrzesunLewo();
        }
    }
}
