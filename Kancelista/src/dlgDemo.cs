/*
 * Shows the program's license state from ParSys and lets the user enter an activation code,
 * closing with OK only when FunLic.Odczyt accepts a code and the resulting status counts as valid.
 * Load applies the mode, then PokazStan fills the fields, the message and the Continue button from
 * ParSys; both buttons call it again to refresh after a failed check. A rejected code is rolled
 * back by re-reading the previously held code, or by clearing when there was none, so ParSys
 * returns to the license it had before the attempt.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Stan licencji i aktywacja kodem licencji. Zwraca OK tylko wtedy, gdy FunLic przyjął kod.
    /// Tryb "" - przy starcie programu, "aktywacja" - menu Pomoc, Aktywacja licencji.
    /// </summary>
    public partial class dlgDemo : Form
    {
        /// <summary>
        /// Name of the value under which an accepted code is saved through FunReg.StanKeySave.
        /// </summary>
        public const string LicencjaRejestr = "Licencja"; // wartość w kluczu stanowiska

        /// <summary>
        /// Mode passed to the constructor; only "aktywacja" changes how the form behaves.
        /// </summary>
        private string akt_tryb = "";

        public dlgDemo(string par_tryb)
        {
            InitializeComponent();
            akt_tryb = par_tryb;
        }

        private void dlgDemo_Load(object sender, EventArgs e)
        {
            // In activation mode Continue is hidden, so the dialog can end with OK only through a
            // newly accepted code.
            if (akt_tryb == "aktywacja")
            {
                this.Text = "Aktywacja licencji";
                this.butKontynuuj.Visible = false;
            }
            PokazStan();
        }

        private static bool LicencjaWazna()
        {
            // Both "ok" and "+14" (the 14-day grace period) count as valid; "brak" or any other
            // status does not.
            return ParSys.LicencjaStatus == "ok" || ParSys.LicencjaStatus == "+14";
        }

        private void PokazStan()
        {
            this.txtFirma.Text = ParSys.LicencjaFirma;
            this.txtWersja.Text = ParSys.LicencjaWersja;
            // Expiry date and count are filled in only when a code is held, otherwise left blank.
            this.txtDatado.Text = ParSys.LicencjaKod.Length > 0 ? ParSys.LicencjaDatado.ToString("yyyy-MM-dd") : "";
            this.txtLiczba.Text = ParSys.LicencjaKod.Length > 0 ? ParSys.LicencjaLiczba.ToString() : "";
            this.txtStatus.Text = ParSys.LicencjaStatus;
            if (ParSys.LicencjaKod.Length == 0)
                this.labInfo.Text = "Brak licencji programu. Wpisz kod aktywacyjny licencji i wybierz [Aktywuj].";
            else if (ParSys.LicencjaStatus == "brak")
                this.labInfo.Text = "Licencja programu wygasła. Wpisz nowy kod aktywacyjny i wybierz [Aktywuj].";
            else if (ParSys.LicencjaStatus == "+14")
                this.labInfo.Text = "Licencja programu wygasła, trwa 14-dniowy okres przejściowy. Wpisz nowy kod aktywacyjny.";
            else
                this.labInfo.Text = "Licencja programu: " + ParSys.LicencjaWersja + ".";
            // For example, status "+14" with a stored code enables Continue; with no code it stays
            // disabled whatever the status says.
            this.butKontynuuj.Enabled = ParSys.LicencjaKod.Length > 0 && LicencjaWazna();
        }

        private void butAktywuj_Click(object sender, EventArgs e)
        {
            string kod = this.txtKod.Text.Trim();
            if (kod.Length == 0)
            {
                MessageBox.Show(this, "Wpisz kod aktywacyjny licencji.", "Aktywacja licencji", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // stan sprzed próby - przywracany, gdy kod nie zostanie przyjęty
            string stary = ParSys.LicencjaKod;
            // ProgramWersja is kept separately because the rollback below sets it back directly
            // instead of relying on the re-read.
            string staraWersja = ParSys.ProgramWersja;
            // Validity is checked after Odczyt, so it reflects the status left by reading the new
            // code.
            if (FunLic.Odczyt(kod) && LicencjaWazna())
            {
                // The code is persisted only after acceptance, so a rejected code never replaces
                // the stored one.
                FunReg.StanKeySave(LicencjaRejestr, kod);
                MessageBox.Show(this, "Licencja została aktywowana: " + ParSys.LicencjaWersja + ". Zmiana wersji programu obowiązuje w pełni po ponownym uruchomieniu.", "Aktywacja licencji", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            // Re-read the previous code, or clear when there was none, then redisplay the restored
            // state.
            if (stary.Length > 0) FunLic.Odczyt(stary); else FunLic.Clear();
            ParSys.ProgramWersja = staraWersja;
            PokazStan();
            MessageBox.Show(this, "Kod aktywacyjny nie został przyjęty. Sprawdź kod i spróbuj ponownie.", "Aktywacja licencji", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void butKontynuuj_Click(object sender, EventArgs e)
        {
            // Re-checks the held code rather than trusting the enabled button, and refreshes the
            // display if it no longer passes.
            if (FunLic.Odczyt(ParSys.LicencjaKod) && LicencjaWazna())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else PokazStan();
        }
    }
}
