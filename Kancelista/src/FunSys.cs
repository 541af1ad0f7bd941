/*
 * Static helpers shared by the forms. Tree-menu expansion and grid column layout are saved and
 * restored through FunReg registry subkeys: each Zapisz method writes the "Ustaw" flag that its
 * matching Odczyt method checks, so both calls must use the same local key. After a dictionary
 * change, every control on every open form is collected and those whose string Tag names the
 * changed table are refreshed. Other helpers turn values into SQL text, open files and mail, and
 * carry images as Base64 text. AktualizacjaJest returns the version and folder that
 * AktualizacjaWykonaj then expects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Kancelista
{
    //-----------------------------------------------------
    // Funkcje systemowe programu
    //-----------------------------------------------------
    static partial class FunSys
    {
        // tekst do literału SQL '...'
        public static string SqlText(string par_tekst)
        {
            // Doubles each apostrophe and turns null into an empty string, so "it's" becomes
            // "it''s"; the caller still adds the outer quotes.
            return (par_tekst ?? "").Replace("'", "''");
        }

        //-----------------------------------------------------
        // komunikat błędu
        //-----------------------------------------------------
        public static void ErrorHandler(Exception ex, string par_komunikat, string par_szczegoly)
        {
            // The cursor is reset first so that a wait cursor set by the caller does not stay on
            // screen behind the modal error box.
            Cursor.Current = Cursors.Default;
            // With a null exception only the caller's message is shown, and the details block is
            // added only when it is non-empty.
            string tekst = par_komunikat + "\n\n" + (ex == null ? "" : ex.Message);
            if (!string.IsNullOrEmpty(par_szczegoly)) tekst += "\n\n" + par_szczegoly;
            MessageBox.Show(tekst, "Błąd programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateWin(IntPtr hWndLock);

        // zablokowanie odświeżania okna (IntPtr.Zero odblokowuje); poza Windows nic nie robi
        public static bool LockWindowUpdate(IntPtr hWndLock)
        {
            // Off Windows the call is skipped and false is returned, so callers must not assume
            // the lock was taken.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return false;
            try
            {
                // Win32 allows only one locked window at a time, so locking a second window
                // without unlocking the first returns false; a missing library or entry point also
                // gives false instead of an exception.
                return LockWindowUpdateWin(hWndLock);
            }
            catch (EntryPointNotFoundException) { return false; }
            catch (DllNotFoundException) { return false; }
        }

        //-----------------------------------------------------
        // Drzewo menu
        //-----------------------------------------------------
        // zrzut stanu rozwinięcia: ścieżka węzła + "1" rozwinięty / "0" zwinięty
        public static void TreeViewToList(TreeView par_tree, ref List<string> par_lista)
        {
            // Roots are visited in order and each node is added before its children, giving a
            // depth-first listing.
            foreach (TreeNode node in par_tree.Nodes) TreeNodeToList(node, par_lista);
        }

        private static void TreeNodeToList(TreeNode par_node, List<string> par_lista)
        {
            // An entry is the node's FullPath plus a one-character flag, so an expanded node
            // "Rejestry\Pisma" (default "\" separator) gives "Rejestry\Pisma1".
            par_lista.Add(par_node.FullPath + (par_node.IsExpanded ? "1" : "0"));
            foreach (TreeNode node in par_node.Nodes) TreeNodeToList(node, par_lista);
        }

        public static void WygladTreeMenuOdczyt(string par_lokal, TreeView par_tree)
        {
            // Nothing is restored unless the matching save stored "1" under "Ustaw".
            if (FunReg.ProgSubKeyRead(par_lokal, "Ustaw", "0") != "1") return;
            // The stored value holds one entry per line, as joined by WygladTreeMenuZapisz; an
            // empty value gives a single empty entry that matches no node.
            List<string> lista = new List<string>(FunReg.ProgSubKeyRead(par_lokal, "Rozwiniecie", "").Split('\n'));
            // The tree must already be filled, because only nodes present now are matched; nodes
            // with no entry keep their current state.
            foreach (TreeNode node in par_tree.Nodes) TreeNodeRozwin(node, lista);
            string start = FunReg.ProgSubKeyRead(par_lokal, "Start", "");
            // The start node is selected only after expansion has been applied, and only when a
            // non-empty path was stored.
            if (start.Length > 0) FunProg.TreeMenuSelectNode(par_tree, start);
        }

        private static void TreeNodeRozwin(TreeNode par_node, List<string> par_lista)
        {
            // Lookup is by exact text, so a renamed or moved node loses its saved state; if both
            // flags are stored, the "1" entry wins.
            if (par_lista.IndexOf(par_node.FullPath + "1") >= 0) par_node.Expand();
            else if (par_lista.IndexOf(par_node.FullPath + "0") >= 0) par_node.Collapse();
            // Children are visited even under a collapsed node, so their own state is ready for
            // when the parent is opened.
            foreach (TreeNode node in par_node.Nodes) TreeNodeRozwin(node, par_lista);
        }

        public static void WygladTreeMenuZapisz(string par_lokal, TreeView par_tree, string par_ustaw, int par_szerokosc, string par_start)
        {
            List<string> lista = new List<string>();
            // When saving is off the list stays empty, so the stored expansion state is
            // overwritten with an empty value.
            if (par_ustaw == "1") TreeViewToList(par_tree, ref lista);
            FunReg.ProgSubKeySave(par_lokal, "Ustaw", par_ustaw);
            // Width and start node are stored whatever the setting is.
            FunReg.ProgSubKeySave(par_lokal, "Szerokosc", par_szerokosc.ToString());
            FunReg.ProgSubKeySave(par_lokal, "Rozwiniecie", string.Join("\n", lista.ToArray()));
            FunReg.ProgSubKeySave(par_lokal, "Start", par_start);
        }

        //-----------------------------------------------------
        // Zasobnik
        //-----------------------------------------------------
        public static void ZasobnikMinimalizuj(Panel par_zasobnik, TabControl par_tab, ToolStrip par_tool, DataGridView par_grid, int par_szerdok)
        {
            if (ParSys.ZasobnikResize) par_zasobnik.Width = ParProg.ZasobnikMinSzer;
        }

        // zasobnik zostawia obok siebie miejsce na kartę dokumentu
        public static void ZasobnikDokumentu(Panel par_zasobnik, TabControl par_tab, ToolStrip par_tool, DataGridView par_grid, int par_szerdok)
        {
            // Shrinks the panel only when it is wider than the space left beside the document
            // card, and never below the minimum. With RunTimeSzerPanel 1000 and par_szerdok 700, a
            // panel 400 wide becomes the larger of ZasobnikMinSzer and 300, while one 250 wide is
            // left as it is.
            if (ParSys.ZasobnikResize && par_zasobnik.Width > ParSys.RunTimeSzerPanel - par_szerdok)
                par_zasobnik.Width = Math.Max(ParProg.ZasobnikMinSzer, ParSys.RunTimeSzerPanel - par_szerdok);
        }

        //-----------------------------------------------------
        // Okna
        //-----------------------------------------------------
        public static void OknaMDIUkryjInne(Form par_parent, string par_typ)
        {
            foreach (Form form in par_parent.MdiChildren)
            {
                // The runtime class's short name is compared with par_typ: windows of other
                // classes are hidden, not closed, and every window of the named class keeps its
                // visibility.
                if (form.GetType().Name != par_typ) form.Visible = false;
            }
        }

        // tablica kartoteki aktywnego okna (pierwsza DataGridView)
        public static DataGridView DajAktywnyGrid(Form par_mdichild)
        {
            // A null window, meaning there is no active MDI child, gives null instead of an
            // exception.
            if (par_mdichild == null) return null;
            return SzukajGrid(par_mdichild);
        }

        private static DataGridView SzukajGrid(Control par_kontener)
        {
            // The search is depth-first in Controls order, and a control is tested before its
            // children, so a grid nested early in the tree is found before a grid on a later
            // sibling.
            foreach (Control ctrl in par_kontener.Controls)
            {
                if (ctrl is DataGridView) return (DataGridView)ctrl;
                DataGridView grid = SzukajGrid(ctrl);
                if (grid != null) return grid;
            }
            return null;
        }

        public static void ClearControls(Control par_kontener)
        {
            foreach (Control ctrl in par_kontener.Controls)
            {
                // Only controls derived from TextBoxBase and check boxes are reset; all other
                // controls keep their values.
                if (ctrl is TextBoxBase) ctrl.Text = "";
                else if (ctrl is CheckBox) ((CheckBox)ctrl).Checked = false;
                // Every control is recursed into, so fields inside panels, group boxes and tab
                // pages are cleared too.
                ClearControls(ctrl);
            }
        }

        //-----------------------------------------------------
        // Wygląd tablic
        //-----------------------------------------------------
        public static bool WygladGridOdczyt(string par_lokal, DataGridView par_grid)
        {
            // Returns false when layout saving is off, telling the caller that nothing was
            // applied.
            if (FunReg.ProgSubKeyRead(par_lokal, "Ustaw", "0") != "1") return false;
            foreach (DataGridViewColumn col in par_grid.Columns)
            {
                // Each column is looked up by its Name, and the stored value has the form
                // "DisplayIndex;Width" written by WygladGridZapisz, for example "2;120".
                string wart = FunReg.ProgSubKeyRead(par_lokal, col.Name, "");
                string[] pola = wart.Split(';');
                int kolejnosc, szerokosc;
                // A missing or malformed value skips only that column; fields after the second are
                // ignored.
                if (pola.Length < 2 || !int.TryParse(pola[0], out kolejnosc) || !int.TryParse(pola[1], out szerokosc)) continue;
                // Out-of-range positions and widths of zero or less are ignored, so "7;0" on a
                // five-column grid changes nothing.
                if (kolejnosc >= 0 && kolejnosc < par_grid.Columns.Count) col.DisplayIndex = kolejnosc;
                if (szerokosc > 0) col.Width = szerokosc;
            }
            // Returns true even if no column had a stored value.
            return true;
        }

        public static void WygladGridZapisz(string par_lokal, DataGridView par_grid, string par_ustaw, string par_szerzasobnika)
        {
            // The flag is written even when saving is turned off; the old column entries then stay
            // in the registry, but WygladGridOdczyt ignores them.
            FunReg.ProgSubKeySave(par_lokal, "Ustaw", par_ustaw);
            if (par_ustaw != "1") return;
            foreach (DataGridViewColumn col in par_grid.Columns)
                FunReg.ProgSubKeySave(par_lokal, col.Name, col.DisplayIndex.ToString() + ";" + col.Width.ToString());
            FunReg.ProgSubKeySave(par_lokal, "Szerokosc zasobnika", par_szerzasobnika);
        }

        // lista kolumn do filtrowania kartoteki (bez kolumn wykluczonych)
        public static void ComboFiltrPopulate(ToolStripComboBox par_cmb, DataGridView par_grid, string par_wykluczone)
        {
            List<string> wykluczone = new List<string>();
            // The exclusion list is comma-separated with spaces trimmed, for example "kan_id,
            // rej_id"; an empty string gives one empty name, which matches no column.
            foreach (string pole in par_wykluczone.Split(',')) wykluczone.Add(pole.Trim());
            par_cmb.Items.Clear();
            foreach (DataGridViewColumn col in par_grid.Columns)
            {
                // Hidden columns are left out as well as the excluded ones, and each item is built
                // from the column's Name and HeaderText in grid order.
                if (col.Visible && wykluczone.IndexOf(col.Name) < 0)
                    par_cmb.Items.Add(new ComboItemString(col.Name, col.HeaderText));
            }
        }

        //-----------------------------------------------------
        // Odświeżenie list w otwartych oknach po zmianie w słowniku
        //-----------------------------------------------------
        public static void ComboBoxRefresh(string par_tablica)
        {
            // All controls are gathered before any refresh, so the refreshes do not run while a
            // Controls collection is being enumerated.
            foreach (Control ctrl in ListaKontrolek())
            {
                ComboBox cmb = ctrl as ComboBox;
                // Only combo boxes whose Tag is a string containing '|' and naming the table are
                // refreshed; a Tag of "refreshing" is skipped.
                if (cmb != null && cmb.Tag is string && (string)cmb.Tag != "refreshing"
                    && ((string)cmb.Tag).IndexOf('|') >= 0 && JestTablica((string)cmb.Tag, par_tablica))
                    FunBaza.ComboBoxRefresh(cmb);
            }
        }

        public static void ListViewRefresh(string par_tablica)
        {
            foreach (Control ctrl in ListaKontrolek())
            {
                ListView lst = ctrl as ListView;
                // A list view only needs a string Tag that names the table.
                if (lst != null && lst.Tag is string && JestTablica((string)lst.Tag, par_tablica))
                    FunBaza.ListViewRefresh(lst);
            }
        }

        private static bool JestTablica(string par_komenda, string par_tablica)
        {
            // The table name is escaped and matched as a whole word, ignoring case: "kan_kontakty"
            // matches "select * from KAN_KONTAKTY", but "kontakty" does not, because '_' counts as
            // a word character.
            return Regex.IsMatch(par_komenda, @"\b" + Regex.Escape(par_tablica) + @"\b", RegexOptions.IgnoreCase);
        }

        private static List<Control> ListaKontrolek()
        {
            List<Control> lista = new List<Control>();
            foreach (Form form in Application.OpenForms) DodajKontrolki(form, lista);
            return lista;
        }

        private static void DodajKontrolki(Control par_kontener, List<Control> par_lista)
        {
            foreach (Control ctrl in par_kontener.Controls)
            {
                // Each control is added before its children, with no filtering by type.
                par_lista.Add(ctrl);
                DodajKontrolki(ctrl, par_lista);
            }
        }

        //-----------------------------------------------------
        // Wartości
        //-----------------------------------------------------
        // wartość do zapisu SQL: "zamiast" dla pustej wartości i pozycji "(brak)" o wartości 0
        public static string PodstawNullStr(object par_wartosc, string par_zamiast)
        {
            // DBNull values and instances of the two combo item types always give par_zamiast,
            // whatever they hold.
            if (par_wartosc == null || par_wartosc is DBNull || par_wartosc is ComboItemNumValue || par_wartosc is ComboItemStrValue)
                return par_zamiast;
            string tekst = par_wartosc.ToString();
            // Numeric zero and the text "0" also give par_zamiast: PodstawNullStr(0, "NULL")
            // returns "NULL", while PodstawNullStr(15, "NULL") returns "15".
            if (tekst == "" || tekst == "0") return par_zamiast;
            return tekst;
        }

        public static int PodstawNullValue(object par_wartosc, int par_domyslna)
        {
            try
            {
                if (par_wartosc == null || par_wartosc is DBNull) return par_domyslna;
                // Convert.ToInt32 rounds fractions to the nearest integer, with ties going to the
                // even number, so 3.6 gives 4 and 2.5 gives 2; text such as "abc", or a value out
                // of int range, throws and is caught below.
                return Convert.ToInt32(par_wartosc);
            }
            catch (Exception)
            {
                return par_domyslna;
            }
        }

        // czy któraś z pozycji (lista id) jest na liście dostępu ("wszystkie" - wszystkie)
        public static bool JestDostep(string par_pozycje, string par_lista)
        {
            // A null or empty access list grants nothing, and this check comes before the
            // "wszystkie" rule, so it wins even when par_pozycje is "wszystkie".
            if (string.IsNullOrEmpty(par_lista)) return false;
            if (par_lista == "wszystkie" || par_pozycje == "wszystkie") return true;
            // Commas are added around the list so that an id matches only as a whole item. With
            // par_pozycje "3, 7" and par_lista "1,7,12" the search text is ",1,7,12,"; ",3," is
            // not found, ",7," is, and the result is true, while "7" never matches "17".
            string lista = "," + par_lista + ",";
            foreach (string pozycja in (par_pozycje ?? "").Split(','))
            {
                // Blank entries are skipped, and only the requested ids are trimmed: a par_lista
                // of "1, 7" holds ", 7," and so does not match "7".
                if (pozycja.Trim().Length > 0 && lista.IndexOf("," + pozycja.Trim() + ",") >= 0) return true;
            }
            return false;
        }

        //-----------------------------------------------------
        // Pliki
        //-----------------------------------------------------
        public static void PlikOtworz(string par_sciezka)
        {
            // Failures such as a missing file or no associated program are shown in a message box
            // and never thrown.
            try
            {
                // Windows opens the file with its own program; elsewhere the desktop's opener gets it
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) Process.Start(new ProcessStartInfo(par_sciezka) { UseShellExecute = true });
                else Process.Start("xdg-open", "\"" + par_sciezka.Replace('\\', '/') + "\"");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można otworzyć pliku: " + par_sciezka + "\n\n" + ex.Message, "Otwieranie pliku", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // kopia pliku w folderze tymczasowym pod nazwą załącznika
        public static string PlikTmpUtworz(string par_nazwa, string par_sciezka)
        {
            try
            {
                // The temp name is the cleaned attachment name plus the source file's extension;
                // name "Pismo 5" with a source ending "skan.pdf" gives "Pismo 5.pdf" in the temp
                // folder, replacing any file already there.
                string plik = Path.Combine(Path.GetTempPath(), PlikNazwaValid(par_nazwa) + Path.GetExtension(par_sciezka));
                File.Copy(par_sciezka, plik, true);
                return plik;
            }
            catch (Exception)
            {
                // On any failure the source path itself is returned.
                return par_sciezka;
            }
        }

        // nazwa pliku bez znaków niedozwolonych w Windows
        public static string PlikNazwaValid(string par_nazwa)
        {
            StringBuilder wynik = new StringBuilder();
            // Null is treated as empty, and control characters below 32 as well as each of
            // \/:*?"<>| become '_'.
            foreach (char c in par_nazwa ?? "")
                wynik.Append(c < 32 || "\\/:*?\"<>|".IndexOf(c) >= 0 ? '_' : c);
            // Spaces and trailing dots are stripped, so "Umowa 1/2. " gives "Umowa 1_2"; a name
            // made only of dots and spaces gives "".
            return wynik.ToString().Trim().TrimEnd('.').Trim();
        }

        // nowa wiadomość w domyślnym programie pocztowym
        public static void EMailOtworzNowy(string par_adres, string par_temat, string par_tresc, string[] par_zalaczniki)
        {
            try
            {
                StringBuilder arg = new StringBuilder();
                // Double quotes in the subject and body become apostrophes so they cannot end the
                // quoted argument early; attachment paths and the address are quoted as they are.
                arg.Append("--subject \"" + par_temat.Replace("\"", "'") + "\" --body \"" + par_tresc.Replace("\"", "'") + "\"");
                foreach (string plik in par_zalaczniki) arg.Append(" --attach \"" + plik + "\"");
                // The recipient is added last, and only when it is non-empty.
                if (par_adres.Length > 0) arg.Append(" \"" + par_adres + "\"");
                Process.Start("xdg-email", arg.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można otworzyć programu pocztowego.\n\n" + ex.Message, "Poczta", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        //-----------------------------------------------------
        // Obrazy zapisywane w bazie jako tekst
        //-----------------------------------------------------
        public static string ImageToBase64(Image par_obraz, ImageFormat par_format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                par_obraz.Save(ms, par_format);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static Image Base64ToImage(string par_tekst)
        {
            // Null or empty text gives null; text that is not valid Base64 makes FromBase64String
            // throw FormatException, which is not caught here.
            if (string.IsNullOrEmpty(par_tekst)) return null;
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(par_tekst)))
            {
                using (Image obraz = Image.FromStream(ms))
                {
                    // GDI+ needs the source stream to stay open for as long as the image is used,
                    // so a separate Bitmap copy is returned, which lets both the stream and the
                    // decoded image be disposed.
                    return new Bitmap(obraz);
                }
            }
        }

        //-----------------------------------------------------
        // Aktualizacja programu: w folderze aktualizacji (klucz stanowiska "Kancelista 12",
        // "Update url") plik wersja.txt podaje numer najnowszej wersji
        //-----------------------------------------------------
        private const string AktualizacjaKlucz = "Kancelista 12";

        public static bool AktualizacjaJest(bool par_komunikaty, out string par_wersja, out string par_folder)
        {
            par_wersja = "";
            Version biezaca = typeof(FunSys).Assembly.GetName().Version;
            par_folder = FunReg.StanSubKeyRead(AktualizacjaKlucz, "Update url", "https://aktualizacje.example/kancelista");
            try
            {
                // A download failure, or text that Version cannot parse, ends up in the catch
                // below.
                string wersja = new WebClient().DownloadString(par_folder + "/wersja.txt").Trim();
                if (new Version(wersja) > biezaca)
                {
                    // Without messages a newer version is accepted silently; with messages the
                    // user must answer Yes.
                    if (!par_komunikaty || MessageBox.Show("Dostępna jest nowa wersja programu: " + wersja + ". Zaktualizować program teraz?", "Aktualizacja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // This is the only path that returns true, and it fills both par_wersja
                        // and par_folder for AktualizacjaWykonaj.
                        par_wersja = wersja;
                        return true;
                    }
                }
                else if (par_komunikaty)
                    MessageBox.Show("Program jest aktualny, wersja " + biezaca + ".", "Aktualizacja programu", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                if (par_komunikaty)
                    MessageBox.Show("Brak połączenia z folderem aktualizacji: " + par_folder + "\n\n" + ex.Message, "Aktualizacja programu", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // All other paths, whether the program is current, the offer was declined or an error
            // occurred, clear the folder and return false with an empty version.
            par_folder = "";
            return false;
        }

        // uruchomienie programu aktualizacyjnego i zamknięcie programu
        public static void AktualizacjaWykonaj(string par_wersja, string par_folder)
        {
            string program = Path.Combine(Application.StartupPath, "DMSUpdate.exe");
            // The updater must be in the startup folder; without it nothing is saved and the
            // program keeps running.
            if (!File.Exists(program))
            {
                MessageBox.Show("Brak programu aktualizacyjnego: " + program, "Aktualizacja programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // All three values are written before the updater is started and the program exits.
            FunReg.StanSubKeySave(AktualizacjaKlucz, "Update url", par_folder);
            // Rewrites the file name with its current value, or with the default when none is
            // stored, so the value exists afterwards.
            FunReg.StanSubKeySave(AktualizacjaKlucz, "Update plik", FunReg.StanSubKeyRead(AktualizacjaKlucz, "Update plik", "KancelistaSetup.exe"));
            FunReg.StanKeySave("Wersja programu", Application.ProductVersion);
            Process.Start(program, "\"DMS Kancelista\" " + par_wersja + " aktualiz");
            // The updater is started without waiting for it, and then every form is closed.
            Application.Exit();
        }

        // włączenie podwójnego buforowania tablicy (właściwość chroniona)
        public static void DoubleBuffered(this DataGridView par_grid, bool par_wlacz)
        {
            // Reflection reaches the non-public instance property; if GetProperty found nothing,
            // the chained SetValue call would throw NullReferenceException.
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(par_grid, par_wlacz, null);
        }
    }
}
