/*
 * Fills the About dialog's two labels when it loads, using the application's product name and
 * version plus ParSys values for the edition, licence, seat count, database connection and user
 * name.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Pomoc, O programie: nazwa i wersja programu, licencja, połączenie z bazą i zalogowany
    /// użytkownik.
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            this.labProgram.Text = Application.ProductName + " " + Application.ProductVersion + " (" + ParSys.ProgramWersja + ")";
            // The line breaks put the licence, seat count, database and user on separate lines,
            // with a blank line before the database entry.
            this.labInfo.Text = "Licencja: " + ParSys.LicencjaWersja + ", " + ParSys.LicencjaFirma
                + "\nLiczba stanowisk: " + ParSys.LicencjaLiczba.ToString()
                + "\n\nBaza danych: " + ParSys.BazaPolaczenie + " (" + ParSys.BazaNazwa + ")"
                + "\nUżytkownik: " + ParSys.UserNazwa;
        }
    }
}
