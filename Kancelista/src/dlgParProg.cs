/*
 * Edits the user's program settings, which live in static ParProg fields, through a two-tab
 * dialog. The constructor picks the starting tab. Load copies each ParProg value into its control,
 * clamping negatives and supplying defaults. Only the OK handler writes anything back: it updates
 * the ParProg field and the matching registry value via FunReg.ProgSubKeySave, under the subkeys
 * "Zasobnik", "Widok" and "Menu dokumentow". Cancelling therefore leaves both memory and registry
 * unchanged.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    /// <summary>
    /// Parametry programu użytkownika (ParProg, rejestr programu). Karta 0 - ogólne, 1 - wygląd
    /// menu dokumentów. OK zmienia pola ParProg w pamięci i zapisuje je pod nazwami, które czyta
    /// ParProg.Odczyt (bez ponownego Odczyt, który dopisuje do ParSys.OknoNazwa).
    /// </summary>
    public partial class dlgParProg : Form
    {
        public dlgParProg(int par_karta)
        {
            InitializeComponent();

            // This must come after InitializeComponent, because the tab control does not exist
            // before it runs; 0 opens the general tab and 1 opens the document-menu tab.
            tabParametry.SelectedIndex = par_karta;
        }

        private void dlgParProg_Load(object sender, EventArgs e)
        {
            // FindStringExact returns -1 when the stored text matches none of the three items, and
            // Math.Max turns that into 0, so an unknown value shows the first item.
            cmbOkno.SelectedIndex = Math.Max(0, cmbOkno.FindStringExact(ParProg.OknoProgramu));
            cbZasobnikIntel.Checked = ParProg.ZasobnikIntel;
            cbZasobnikMaleSlo.Checked = ParProg.ZasobnikMaleSlo;
            cbDokumentUstawSzer.Checked = ParProg.DokumentUstawSzer;
            // A negative stored width is displayed as 0.
            numZasobnikSzer.Value = Math.Max(0, ParProg.ZasobnikSzerokosc);
            cbWidokLeweMenu.Checked = ParProg.WidokLeweMenu;
            cbWidokZakladkiGora.Checked = ParProg.WidokZakladkiGora;
            cbWidokPasek.Checked = ParProg.WidokPasekNarzedziowy;
            cbWidokStatus.Checked = ParProg.WidokLiniaStatusu;

            cbKontrahenci.Checked = ParProg.TreeMenuKontrahenci;
            cbPrzedstawiciele.Checked = ParProg.TreeMenuPrzedstawiciele;
            // przedstawiciele nie są pokazywani w wersji Standard (TreeMenuPopulate)
            cbPrzedstawiciele.Visible = ParSys.ProgramWersja != "Standard";
            cbWyodrebnij.Checked = ParProg.TreeMenuWyodrebnij;
            cbMojeOpcje.Checked = ParProg.TreeMenuMojeOpcje;
            cbMojeLiczba.Checked = ParProg.TreeMenuMojeLiczba;
            cbMojeStatusy.Checked = ParProg.TreeMenuMojeStatusy;
            cbMojeStatusyLiczba.Checked = ParProg.TreeMenuMojeStatusyLiczba;
            cbInniOpcje.Checked = ParProg.TreeMenuInniOpcje;
            cbInniLiczba.Checked = ParProg.TreeMenuInniLiczba;
            cbInniStatusy.Checked = ParProg.TreeMenuInniStatusy;
            cbInniStatusyLiczba.Checked = ParProg.TreeMenuInniStatusyLiczba;
            cbGrupyOpcje.Checked = ParProg.TreeMenuGrupyOpcje;
            cbGrupyLiczba.Checked = ParProg.TreeMenuGrupyLiczba;
            // szerokość -1 ukrywa menu dokumentów (mdiMenu, menuTree2Ustawienia_Click)
            cbUkryj.Checked = ParProg.TreeMenuSzerokosc == -1;
            // The spinner never shows -1 or 0; in those cases it shows 190. For example,
            // TreeMenuSzerokosc = -1 ticks cbUkryj and puts 190 in the spinner, so unticking gives
            // a usable width.
            numSzerokosc.Value = ParProg.TreeMenuSzerokosc > 0 ? ParProg.TreeMenuSzerokosc : 190;
            // A negative refresh interval is displayed as 0.
            numOdswiez.Value = Math.Max(0, ParProg.TreeMenuAutoOdswiez);
        }

        // zapis znacznika jako "1"/"0" (jak mdiMenu, menu Widok); zwraca zapisaną wartość
        private static bool Zapisz(string par_subkey, string par_nazwa, bool par_wartosc)
        {
            // Convert.ToInt16(true) is 1 and false is 0, so the registry gets "1" or "0".
            // Returning the value lets each caller assign the ParProg field and save it in one
            // statement.
            FunReg.ProgSubKeySave(par_subkey, par_nazwa, Convert.ToString(Convert.ToInt16(par_wartosc)));
            return par_wartosc;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The rejestr variable holds the current registry subkey and is reassigned before each
            // group of values.
            string rejestr = "Zasobnik";
            // cmbOkno is a DropDownList and Load always selects an item, so Text is always one of
            // its three entries.
            ParProg.OknoProgramu = cmbOkno.Text;
            FunReg.ProgSubKeySave(rejestr, "Okno programu", ParProg.OknoProgramu);
            ParProg.ZasobnikIntel = Zapisz(rejestr, "Inteligentny", cbZasobnikIntel.Checked);
            ParProg.ZasobnikMaleSlo = Zapisz(rejestr, "Male slowniki w zasobniku", cbZasobnikMaleSlo.Checked);
            // These two document-menu options are stored under the "Zasobnik" subkey, not "Menu
            // dokumentow".
            ParProg.TreeMenuKontrahenci = Zapisz(rejestr, "Pokaz Kontrahenci", cbKontrahenci.Checked);
            // When cbPrzedstawiciele is hidden, its loaded value is written back unchanged.
            ParProg.TreeMenuPrzedstawiciele = Zapisz(rejestr, "Pokaz Przedstawiciele", cbPrzedstawiciele.Checked);
            ParProg.DokumentUstawSzer = Zapisz(rejestr, "Dopasuj szerokosc", cbDokumentUstawSzer.Checked);
            ParProg.ZasobnikSzerokosc = (int)numZasobnikSzer.Value;
            FunReg.ProgSubKeySave(rejestr, "Szerokosc", ParProg.ZasobnikSzerokosc.ToString());

            rejestr = "Widok";
            ParProg.WidokLeweMenu = Zapisz(rejestr, "Menu dokumentow", cbWidokLeweMenu.Checked);
            ParProg.WidokZakladkiGora = Zapisz(rejestr, "Zakladki u gory", cbWidokZakladkiGora.Checked);
            ParProg.WidokPasekNarzedziowy = Zapisz(rejestr, "Pasek narzedziowy", cbWidokPasek.Checked);
            ParProg.WidokLiniaStatusu = Zapisz(rejestr, "Linia statusu", cbWidokStatus.Checked);

            rejestr = "Menu dokumentow";
            ParProg.TreeMenuWyodrebnij = Zapisz(rejestr, "Wyodrebnij uzytkownika", cbWyodrebnij.Checked);
            ParProg.TreeMenuMojeOpcje = Zapisz(rejestr, "Pokaz opcje moje", cbMojeOpcje.Checked);
            ParProg.TreeMenuInniOpcje = Zapisz(rejestr, "Pokaz opcje innych", cbInniOpcje.Checked);
            ParProg.TreeMenuGrupyOpcje = Zapisz(rejestr, "Pokaz opcje grup", cbGrupyOpcje.Checked);
            ParProg.TreeMenuMojeStatusy = Zapisz(rejestr, "Pokaz statusy moje", cbMojeStatusy.Checked);
            ParProg.TreeMenuInniStatusy = Zapisz(rejestr, "Pokaz statusy innych", cbInniStatusy.Checked);
            ParProg.TreeMenuMojeLiczba = Zapisz(rejestr, "Pokaz liczbe moich", cbMojeLiczba.Checked);
            ParProg.TreeMenuInniLiczba = Zapisz(rejestr, "Pokaz liczbe innych", cbInniLiczba.Checked);
            ParProg.TreeMenuGrupyLiczba = Zapisz(rejestr, "Pokaz liczbe grup", cbGrupyLiczba.Checked);
            ParProg.TreeMenuMojeStatusyLiczba = Zapisz(rejestr, "Pokaz liczbe moich statusow", cbMojeStatusyLiczba.Checked);
            ParProg.TreeMenuInniStatusyLiczba = Zapisz(rejestr, "Pokaz liczbe innych statusow", cbInniStatusyLiczba.Checked);
            // Ticking cbUkryj stores -1 and ignores the spinner; otherwise the spinner value (0 to
            // 9999) is stored, for example 250 stays 250.
            ParProg.TreeMenuSzerokosc = cbUkryj.Checked ? -1 : (int)numSzerokosc.Value;
            FunReg.ProgSubKeySave(rejestr, "Szerokosc", ParProg.TreeMenuSzerokosc.ToString());
            // The spinner limits this to 0 to 3600 seconds, and 0 means no automatic refresh.
            ParProg.TreeMenuAutoOdswiez = (int)numOdswiez.Value;
            FunReg.ProgSubKeySave(rejestr, "Automatycznie odswiez", ParProg.TreeMenuAutoOdswiez.ToString());

            // The caller's ShowDialog returns OK only through this path; the Anuluj button returns
            // Cancel through its DialogResult property.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
