/*
 * Logs the user in at program start. Load fills the connection list and restores the last login,
 * Shown opens the connection manager when the list is empty, and the Zaloguj button then works in
 * three steps. It builds the connection for the chosen entry, checks the login and password with
 * FunBaza.UserLogin, and reads the user's settings through ParSys.Odczyt. Any failed step shows a
 * message and leaves the dialog open. Only when all three succeed are the chosen connection and
 * login stored with FunReg.ProgKeySave and the dialog closed with OK.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Logowanie do bazy przy starcie programu: wybór zapisanego połączenia, login i hasło
    /// użytkownika programu. OK - połączenie ustawione, użytkownik zalogowany (ParSys).
    /// </summary>
    public partial class dlgBazaLogin : Form
    {
        public dlgBazaLogin()
        {
            InitializeComponent();
        }

        private void dlgBazaLogin_Load(object sender, EventArgs e)
        {
            // The last used connection is preselected, and ParSys.BazaPolaczenie is the fallback
            // when nothing has been stored.
            PolaczeniaOdczyt(FunReg.ProgKeyRead("Ostatnia baza", ParSys.BazaPolaczenie));
            this.txtLogin.Text = FunReg.ProgKeyRead("Ostatni login", "");
        }

        private void dlgBazaLogin_Shown(object sender, EventArgs e)
        {
            // With no saved connections the user goes straight to the connection list; with a
            // remembered login, focus moves to the password field.
            if (this.cmbBaza.Items.Count == 0) butPolaczenia_Click(sender, e);
            if (this.txtLogin.Text.Length > 0) this.txtHaslo.Focus();
        }

        // lista zapisanych połączeń
        private void PolaczeniaOdczyt(string par_wybrane)
        {
            string[] tabela_baz = new string[0];
            FunReg.BaseKeyEnum(ref tabela_baz);
            this.cmbBaza.Items.Clear();
            this.cmbBaza.Items.AddRange(tabela_baz);
            int idx = this.cmbBaza.Items.IndexOf(par_wybrane);
            // A name that is not on the list selects the first entry. With an empty list idx stays
            // -1, so nothing is selected.
            if (idx < 0 && this.cmbBaza.Items.Count > 0) idx = 0;
            this.cmbBaza.SelectedIndex = idx;
        }

        private void butPolaczenia_Click(object sender, EventArgs e)
        {
            Form lista = new dlgBazaLista(this.cmbBaza.Text, 0, false);
            lista.StartPosition = FormStartPosition.CenterParent;
            lista.ShowDialog(this);
            lista.Dispose();
            // The list is read again after the connection dialog closes so that its changes show,
            // and the earlier selection is kept if it still exists.
            PolaczeniaOdczyt(this.cmbBaza.Text);
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (!FunBaza.UtworzRegConStr(this.cmbBaza.Text))
            {
                MessageBox.Show(this, "Brak definicji połączenia z bazą danych. Wybierz połączenie lub zdefiniuj nowe [Połączenia...].", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            bool blad_haslo = false;
            // blad_haslo separates a wrong password from an unknown login. Only the wrong-password
            // case clears the password field and refocuses it.
            if (!FunBaza.UserLogin(this.txtLogin.Text, this.txtHaslo.Text, ref blad_haslo))
            {
                if (blad_haslo)
                {
                    MessageBox.Show(this, "Błędne hasło. Wprowadź poprawne hasło i spróbuj ponownie.", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtHaslo.Text = "";
                    this.txtHaslo.Focus();
                }
                else
                {
                    MessageBox.Show(this, "Nieznany użytkownik: " + this.txtLogin.Text + ". W nowej bazie zaloguj się jako admin, bez hasła.", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return;
            }
            // Credentials that were accepted still fail here when ParSys.Odczyt returns false for
            // the logged-in user, and that case is reported as a blocked account.
            if (!ParSys.Odczyt(ParSys.UserLogin))
            {
                MessageBox.Show(this, "Logowanie użytkownika " + this.txtLogin.Text + " jest zablokowane.", "Logowanie", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ParSys.OstatniTrybAdmin = FunReg.ProgKeyRead("Ostatni tryb admin", "0") == "1";
            // The connection and login are saved only after every check has passed, so a failed
            // attempt keeps the previous values.
            FunReg.ProgKeySave("Ostatnia baza", this.cmbBaza.Text);
            FunReg.ProgKeySave("Ostatni login", this.txtLogin.Text);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
