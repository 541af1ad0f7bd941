/*
 * Downloads an installer or update package for the program named in the arguments, then runs it.
 * Load checks that at least three arguments were passed, and OdczytPoczatkowe builds the URL and
 * temporary path from values read through FunReg before PobierzPlik starts an asynchronous
 * WebClient download. ProgressChanged moves the progress bar as bytes arrive. Completed either
 * launches the file or reports a missing file or download error. Every path ends by closing the
 * form, which ends Application.Run.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using Kancelista;

namespace DMS_Update
{
    public partial class dlgUpdate : Form
    {
        /// <summary>
        /// Closing the form ends the application's message loop.
        /// </summary>
        private void butAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Used as the label text, then stripped of "DMS " and used as the key for the download
        /// settings.
        /// </summary>
        private string akt_program = "";
        private string akt_url = "";
        /// <summary>
        /// Full local path of the download; Completed checks that it exists before running it.
        /// </summary>
        private string akt_plik_tmp = "";
        private string program_nazwa = "";
        private string[] parametry = new string[] { };   //0-nazwa programu, 1-nr wersji, 2-typ operacji (download, aktualiz)

        /// <summary>
        /// The arguments are stored unchecked; only dlgUpdate_Load validates how many there are.
        /// </summary>
        public dlgUpdate(string[] args)
        {
            InitializeComponent();
            parametry = args;
        }

        private void dlgUpdate_Load(object sender, EventArgs e)
        {
            // With fewer than three arguments the updater was not started with a program name,
            // version and operation, so it shows an error and closes.
            if (parametry.Length > 2)
            {
                // For a first argument "DMS X" the label reads "DMS X 12", and the settings key
                // becomes "X 12" once "DMS " is removed.
                akt_program = parametry[0] + " 12";
                labProgram2.Text = akt_program;
                labAppWersja.Text = "Aktualizator oprogramowania, wersja " + Application.ProductVersion;
                this.Hide();
                OdczytPoczatkowe();
            }
            else
            {
                MessageBox.Show("Błędne parametry wejściowe. Program aktualizacyjny może być uruchomiony tylko z aktualizowanego programu (menu Narzędzia, polecenie Aktualizuj program).", "Aktualizotor oprogramowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void OdczytPoczatkowe()
        {
            // Show and Update paint the labels now, because the rest of the setup runs while Load
            // is still executing.
            this.Show();
            this.Update();
            try
            {
                FunReg.StanSubKeyRead(program_nazwa, "Wersja programu", "");
                string link = "";
                string file = "";
                // Only the exact text "download" selects the installer settings; any other third
                // argument takes the update branch.
                if (parametry[2] == "download")
                {
                    labProgram2.Text = akt_program + " - instalowanie wersji " + parametry[1];
                    labProgres.Text = "Pobieranie pliku instalacyjnego...";
                    akt_program = akt_program.Replace("DMS ", "");
                    file = FunReg.StanSubKeyRead(akt_program, "Download plik", "");
                    link = FunReg.StanSubKeyRead(akt_program, "Download url", "");
                }
                else
                {
                    labProgram2.Text = akt_program + " - aktualizacja do wersji " + parametry[1];
                    labProgres.Text = "Pobieranie aktualizacji...";
                    akt_program = akt_program.Replace("DMS ", "");
                    file = FunReg.StanSubKeyRead(akt_program, "Update plik", "");
                    link = FunReg.StanSubKeyRead(akt_program, "Update url", "");
                }
                // The base link and the file name are joined with a slash. The same file name is
                // appended to ParSys.FolderTemp with no separator added.
                akt_url = link + "/" + file;
                akt_plik_tmp = ParSys.FolderTemp + file;
                PobierzPlik(akt_url, akt_plik_tmp);
            }
            catch (Exception blad_get)
            {
                // Any failure while reading settings or starting the download, such as an invalid
                // URL rejected by new Uri, is shown and closes the updater.
                MessageBox.Show(null, "Błąd programu: " + blad_get.Message, "Aktualizator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private bool PobierzPlik(string plik_url, string plik_tmp)
        {
            this.BringToFront();
            WebClient wc = new WebClient();

            wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Completed);
            wc.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.ProgressChanged);
            // DownloadFileAsync returns at once, so the true result means only that the download
            // started; the outcome arrives in Completed.
            wc.DownloadFileAsync(new Uri(plik_url),plik_tmp);

            return true;
        }

        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            double bytesIn = e.BytesReceived;
            double totalBytes = e.TotalBytesToReceive;
            // The bar moves only when a positive total is reported. For example, 512 of 2048 bytes
            // gives 25.
            if (totalBytes > 0)
            {
                double percentage = bytesIn / totalBytes * 100;
                progressBar.Value = (int)percentage;
            }
        }

        void Completed(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // A download error skips the launch and shows e.Error instead.
            if (e.Error == null)
            {
                this.Hide();
                this.Update();
                // If the file is absent after a reported success, the message asks the user to
                // allow the download in antivirus software.
                if(File.Exists(akt_plik_tmp))
                {
                    // The downloaded file runs with the /SILENT argument, and the updater closes
                    // without waiting for it.
                    System.Diagnostics.Process.Start(akt_plik_tmp, "/SILENT");
                    this.Close();
                }
                else
                {
                    MessageBox.Show(null, "Brak pliku aktualizacji: " + akt_plik_tmp + ". Jeżeli masz zainstalowany program antywirusowy to zezwój na pobieranie pliku: " + akt_program, "Aktualizator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Close();
                }
            }
            else
            {
                this.Hide();
                MessageBox.Show(null, "Błąd pobierania aktualizacji: " + e.Error.Message, "Aktualizator", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void dlgUpdate_Shown(object sender, EventArgs e)
        {
            this.Update();
        }

    }
}
