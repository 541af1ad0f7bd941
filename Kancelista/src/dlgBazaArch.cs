/*
 * Copies the current database into a file the user picks. The Load handler shows the connection,
 * database name and size, the "..." button suggests a file name, and the start button writes the
 * copy. ParSys.BazaRodzaj picks how the copy is made. The value "sdf" means a plain file copy, and
 * any other value means a BACKUP DATABASE statement run through ParSys.BazaConStr.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Archiwizator danych: kopia bieżącej bazy w pliku wskazanym przez użytkownika. Baza sdf -
    /// kopia pliku bazy, baza na serwerze - BACKUP DATABASE (plik po stronie serwera). Kopię można
    /// potem otworzyć jako bazę danych.
    /// </summary>
    public partial class dlgBazaArch : Form
    {
        public dlgBazaArch()
        {
            InitializeComponent();
        }

        private void dlgBazaArch_Load(object sender, EventArgs e)
        {
            txtBaza.Text = ParSys.BazaPolaczenie + " (" + ParSys.BazaNazwa + ", " + FunBaza.BazaRozmiar(ParSys.BazaPolaczenie) + ")";
        }

        private void butPlik_Click(object sender, EventArgs e)
        {
            // Any kind other than "sdf" gets the .bak extension, which matches the BACKUP branch
            // in butStart_Click.
            string rozszerzenie = ParSys.BazaRodzaj == "sdf" ? "sdf" : "bak";
            SaveFileDialog wSF = new SaveFileDialog();
            wSF.Filter = "Kopia bazy danych (*." + rozszerzenie + ")|*." + rozszerzenie;
            // The suggested name is the database name without its extension, an underscore,
            // today's date as yyyyMMdd, and the extension. For example, "Dane.sdf" becomes "Dane_"
            // plus eight date digits plus ".sdf".
            wSF.FileName = Path.GetFileNameWithoutExtension(ParSys.BazaNazwa) + "_" + DateTime.Now.ToString("yyyyMMdd") + "." + rozszerzenie;
            if (wSF.ShowDialog(this) == DialogResult.OK)
            {
                txtPlik.Text = wSF.FileName;
            }
            wSF.Dispose();
        }

        private void butStart_Click(object sender, EventArgs e)
        {
            // Only an empty or whitespace path is rejected here; the path is not checked any
            // further before use.
            if (txtPlik.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Wskaż plik kopii bazy danych.", "Archiwizator danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (ParSys.BazaRodzaj == "sdf")
                {
                    // Passing true for overwrite replaces a copy file that already exists.
                    File.Copy(ParSys.BazaLokalizacja + "\\" + ParSys.BazaNazwa, txtPlik.Text, true);
                }
                else
                {
                    // Any ']' in the database name is doubled, so the name stays one bracketed
                    // identifier. The path goes through FunSys.SqlText before it is placed inside
                    // the N'...' literal.
                    FunBaza.ExecuteNonQueryEX("BACKUP DATABASE [" + ParSys.BazaNazwa.Replace("]", "]]") + "] TO DISK = N'" + FunSys.SqlText(txtPlik.Text) + "'", ParSys.BazaConStr);
                }
                // The cursor is reset before the success message so that the dialog shows the
                // normal pointer.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, "Kopia bazy danych " + ParSys.BazaNazwa + " została zapisana w pliku: " + txtPlik.Text + ".", "Archiwizator danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                FunSys.ErrorHandler(ex, "Błąd tworzenia kopii bazy danych", txtPlik.Text);
            }
        }
    }
}
