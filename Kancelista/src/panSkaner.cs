/*
 * Lists the files attached to one document and previews them as images. The user picks a WIA
 * scanner, which is stored in ParProg and the registry, and scans a page to a temporary PNG. The
 * scan is then handed to the document open in a karKADOK editor. The scan's path is kept in
 * `akt_skan` between Skanuj and Dodaj. The Dodaj button is enabled only after a scan and is
 * disabled again once the scan is added.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WIA;

namespace Kancelista
{
    public partial class panSkaner : Form
    {
        Panel akt_zasobnik;
        string akt_skan = "";   // ostatni skan (plik tymczasowy) do dodania do dokumentu

        public panSkaner(Panel par_zasobnik, long par_kanid, long par_zroid, string par_zrsid, string par_nazwisko, string par_symbol)
        {
            akt_zasobnik = par_zasobnik;
            InitializeComponent();
            // Fills the list before Load runs; Load then sets the pin button and the scanner
            // tooltip.
            DokumentyOdczyt(par_kanid, par_zroid, par_zrsid, par_nazwisko, par_symbol);
        }

        private void panSkaner_Load(object sender, EventArgs e)
        {
            if (toolSkaner.Renderer is ToolStripProfessionalRenderer)
                ((ToolStripProfessionalRenderer)toolSkaner.Renderer).RoundedEdges = false;

            UstawSpinacz();
            toolSkanerWybierz.ToolTipText = ParProg.SkanerNazwa;
        }

        public void UstawSpinacz()
        {
            toolSkanerPrzypnij.Checked = !ParSys.ZasobnikResize;
        }

        // pliki (skany) dokumentu; par_zroid - plik_id pokazany w podglądzie
        public void DokumentyOdczyt(long par_kanid, long par_zroid, string par_zrsid, string par_nazwisko, string par_symbol)
        {
            labDokument.Text = par_symbol + " " + par_nazwisko;
            lstPliki.Items.Clear();

            // The files sit in the source folder of the document's register, found from its
            // rej_id.
            string folder = FunProg.ZrodloFolder(FunBaza.ExecuteSelectInt("SELECT rej_id FROM kan_dokumenty WHERE kan_id = " + par_kanid.ToString(), 0, 0));
            OleDbDataReader rReader = FunBaza.ExecuteReader("SELECT plik_id, nazwa, plik FROM kan_dokumenty_pliki WHERE kan_id = " + par_kanid.ToString() + " ORDER BY kan_lp");
            if (rReader != null)
            {
                while (rReader.Read())
                {
                    // The item shows the file's nazwa and keeps the full path as its value for
                    // Podglad.
                    int i = lstPliki.Items.Add(new ComboItemString(folder + @"\" + rReader["plik"].ToString(), rReader["nazwa"].ToString()));
                    // Selecting the requested file raises lstPliki_SelectedIndexChanged and shows
                    // it in the preview.
                    if (Convert.ToInt64(rReader["plik_id"]) == par_zroid) lstPliki.SelectedIndex = i;
                }
                rReader.Close();
                rReader.Dispose();
            }
        }

        private void lstPliki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstPliki.SelectedItem != null) Podglad(((ComboItemString)lstPliki.SelectedItem).Value);
        }

        // podgląd obrazu; plik, który nie jest obrazem, zostawia podgląd pusty
        private void Podglad(string par_plik)
        {
            picPodglad.Image = null;
            try
            {
                // Reading the bytes first leaves the file on disk unlocked while the image is
                // shown.
                picPodglad.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(par_plik)));
            }
            catch
            {
            }
        }

        private void toolSkanerWybierz_Click(object sender, EventArgs e)
        {
            try
            {
                // The last two arguments force the selection dialog and make cancel return null
                // instead of throwing.
                Device skaner = new CommonDialogClass().ShowSelectDevice(WiaDeviceType.ScannerDeviceType, true, false);
                if (skaner == null) return;

                ParProg.SkanerID = skaner.DeviceID;
                ParProg.SkanerNazwa = skaner.Properties["Name"].get_Value().ToString();
                // The scanner choice is saved in the registry as well as in ParProg.
                FunReg.ProgSubKeySave("Menu dokumentow", "Skaner ID", ParProg.SkanerID);
                FunReg.ProgSubKeySave("Menu dokumentow", "Skaner nazwa", ParProg.SkanerNazwa);
                toolSkanerWybierz.ToolTipText = ParProg.SkanerNazwa;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Skaner niedostępny.", "");
            }
        }

        // skan strony wybranym skanerem do pliku tymczasowego i podgląd
        private void toolSkanerSkanuj_Click(object sender, EventArgs e)
        {
            try
            {
                Device skaner = null;
                foreach (DeviceInfo info in new DeviceManagerClass().DeviceInfos)
                    if (info.DeviceID == ParProg.SkanerID) skaner = info.Connect();

                if (skaner == null)
                {
                    MessageBox.Show("Skaner niedostępny. Wybierz skaner.", "Skaner", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // WIA item collections are 1-based, so this is the device's first item,
                // transferred as PNG.
                ImageFile obraz = (ImageFile)skaner.Items[1].Transfer(FormatID.wiaFormatPNG);
                // The timestamp to the second gives each scan its own file name in the temp
                // folder.
                akt_skan = Path.GetTempPath() + "Skan " + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".png";
                obraz.SaveFile(akt_skan);

                // Clears the list selection, so the preview shows the scan and not a list file.
                lstPliki.SelectedIndex = -1;
                Podglad(akt_skan);
                toolSkanerDodaj.Enabled = true;
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Skaner niedostępny.", "");
            }
        }

        // skan do załączników otwartego dokumentu (karKADOK publikuje ich listę w ParSys.globListaZal)
        private void toolSkanerDodaj_Click(object sender, EventArgs e)
        {
            // The document is found through the form that owns the shared attachment list; any
            // other form type yields null.
            karKADOK dokument = (ParSys.globListaZal == null) ? null : ParSys.globListaZal.FindForm() as karKADOK;

            if (dokument == null || !dokument.ZrodloSkanDodaj(akt_skan))
            {
                MessageBox.Show("Otwórz do edycji dokument, do którego dodać skan.", "Skaner", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Disabled after a successful add, so the same scan is not added twice.
            toolSkanerDodaj.Enabled = false;
        }

        private void toolSkanerLewo_Click(object sender, EventArgs e)
        {
            ((mdiMenu)akt_zasobnik.Parent).ZasobnikPrzesunLewo();
        }

        private void toolScanerZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolSkanerPrzypnij_Click(object sender, EventArgs e)
        {
            toolSkanerPrzypnij.Checked = !toolSkanerPrzypnij.Checked;
            // Pinning is the inverse of ParSys.ZasobnikResize, which is shared with the other
            // panels.
            ParSys.ZasobnikResize = !toolSkanerPrzypnij.Checked;
        }
    }
}
