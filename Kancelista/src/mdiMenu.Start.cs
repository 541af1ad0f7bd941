/*
 * Builds and runs the main MDI window of the program. The constructor and mdiMenu_Load size the
 * window and lay out the side panels from stored settings. mdiMenu_Shown then runs the startup
 * sequence in order: license check, database login, structure update and station registration,
 * each able to close the form early; after that it reads ParBaza and ParProg, hides menu items by
 * program version, and builds the left tree with TreeMenuPopulate before TreeMenuToTopMenu copies
 * its register and user nodes into the top menu. Menu handlers open contractor, contact and
 * representative child forms, open dictionaries in the panZasobnik panel or as modal windows, and
 * show tool dialogs. View toggles save their state through FunReg.ProgSubKeySave, and the two
 * splitters share the zatrzask flag, which MouseDown sets and MouseUp clears.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace Kancelista
{
    public partial class mdiMenu : Form
    {
        /// <summary>
        /// Sizes the window as soon as the designer controls exist, so the form opens at its stored
        /// size; mdiMenu_Load runs UstawRozmiarOkna again after it changes the panel widths.
        /// </summary>
        public mdiMenu()
        {
            //podstawowa inicjacja komponetow formularza
            InitializeComponent();

            //ustalenie rozmiaru okna
            UstawRozmiarOkna();
        }

        string treeMenu_DragSourceTag = "";
        string akt_treemenu_tag = "";
        string akt_node_liczdok = "";

        /// <summary>
        /// Starts true and is set to false only as the last step of TreeMenuPopulate, after every
        /// root node has been added.
        /// </summary>
        bool blok_after = true;

        // szerokosc paska vertykalnego przycisków narzedziowych
        int szerPanelPionAdd = 20;

        // Inicjalizacja formularza
        private void mdiMenu_Load(object sender, System.EventArgs e)
        {
            // The cast runs only after the type test passes; with any other renderer the toolbar
            // edges are left unchanged.
            if (toolPion.Renderer is ToolStripProfessionalRenderer)
            {
                ((ToolStripProfessionalRenderer)toolPion.Renderer).RoundedEdges = false;
            }

            // test obecnosci poszczegolnych panelow
            if (FunReg.ProgSubKeyRead("Widok", "Menu dokumentow", "1") == "1")
            {
                // Szerokość lewego menu (drzewo dokumentów)
                // jak true to próbuje pobrać szerokość z ostatniej sesji akceptuje szerokosci 0 i wieksze
                if (FunReg.ProgSubKeyRead("Menu dokumentow", "Ustaw", "0") == "1")
                {
                    // The stored text is parsed and applied as it is, so "0" gives the tree panel
                    // zero width but leaves it visible, and "190" gives a 190-pixel panel.
                    string sszer = FunReg.ProgSubKeyRead("Menu dokumentow", "Szerokosc", "190");
                    int nsszer = Int32.Parse(sszer);

                    panTreeMenu.Width = nsszer;
                }
            }
            else
            {
                // Reached when the tree is switched off.
                if (FunReg.ProgSubKeyRead("Widok", "Menu dokumentow", "1") == "0")
                {
                    // Only a stored "0" hides the panel here. Any value other than "1" or "0"
                    // leaves both the width and the visibility as the designer set them.
                    panTreeMenu.Width = 0;
                    panTreeMenu.Visible = false;
                }
            }

            // widoczność toolbar'a
            if (FunReg.ProgSubKeyRead("Widok", "Pasek narzedziowy", "1") == "0")
            {
                // The toolbar is hidden only for an explicit "0". Any other value keeps the
                // designer's visibility.
                toolPion.Visible = false;
            }

            // szerokosc zasobnika
            panZasobnik.Width = ParProg.ZasobnikMinSzer;

            // ustalenie rozmiaru okna
            UstawRozmiarOkna();
        }

        // Ustalenie rozmiaru okna
        private void UstawRozmiarOkna()
        {
            // maksymalizacją okna
            if (ParSys.OknoStartSzer < 1024 | ParSys.OknoStartWys < 768)
            {
                // If either stored dimension is below 1024x768, the window is maximized. For
                // example, 1280x700 is maximized because the height is under 768.
                WindowState = FormWindowState.Maximized;
            }
            // pamieta ostatnie polozenie
            else if (ParSys.OknoStartSzer >= 1024 & ParSys.OknoStartWys >= 768)
            {
                // poczatkowy rozmiar okna
                WindowState = FormWindowState.Normal;
                // This else-if is the exact complement of the condition above, so this branch runs
                // whenever the window was not maximized, and the stored size is applied as is.
                Size = new Size(ParSys.OknoStartSzer, ParSys.OknoStartWys);

                // poczatkowe pozcji okna
                if (ParSys.OknoStartX > 0 | ParSys.OknoStartY > 0)
                {
                    // The position is restored when at least one coordinate is positive. (0,50) is
                    // restored, while (0,0) keeps the default start location.
                    Location = new Point(ParSys.OknoStartX, ParSys.OknoStartY);
                }
            }
        }

        // otwarcie formy i przejscie do ostatniej zakladki
        private void mdiMenu_Shown(object sender, System.EventArgs e)
        {
            // Start z podana formatka pozwala przejsc do testu licencji
            if (!FunLic.Sprawdz(this))
            {
                // The return stops the rest of the startup sequence from running on a form that is
                // already closing.
                this.Close();
                return;
            }
            else
            {
                // Włączenie przycisków toolstrip - czyli opcji ogólnych
                toolPionSkaner.Enabled = true;
            }

            // wyswietlenie menu wg typu programu
            statusMenu.Items[1].Text = ParSys.ProgramWersja;

            // Połączenie z bazą danych
            if (FunBaza.Login() == false)
            {
                // A failed login closes the window before any database structure or parameters are
                // touched.
                Close();
                return;
            }

            // Aktualizacja struktury bazy danych
            if (FunBaza.AktualizacjaStruktury(this) == false)
            {
                // Stops startup when the structure update reports failure, so the station is not
                // registered and no parameters are read against a database that was not updated.
                Close();
                return;
            }

            // Rejestracja stanowiska
            FunLic.RejStanowisko(this);

            // wyswietlenie opcji menu wg wersji programu (pakietu)
            if (ParSys.ProgramWersja == "Standard")
            {
                // In "Standard", the contact-group, document-status, contact and representative
                // menu items and their separators are hidden; the representative handlers below
                // also return early for this version.
                menuSlownikiSep2.Visible = false;
                menuSlownikiGrupyKontaktow.Visible = false;
                menuSlownikiStatusyDokum.Visible = false;
                menuKartotekaSep1.Visible = false;
                menuKartotekaKontakty.Visible = false;

                menuSlownikiSep1.Visible = false;
                menuSlownikiPrzedstawiciele.Visible = false;
                menuSlownikiGrupyPrzedstawicieli.Visible = false;
            }
            else if (ParSys.ProgramWersja == "Optimum")
            {
                // "Optimum" hides only the contact items, and any other version value keeps every
                // item visible.
                menuSlownikiGrupyKontaktow.Visible = false;
                menuKartotekaSep1.Visible = false;
                menuKartotekaKontakty.Visible = false;
            }

            // Widoczność przycisków aktualizacji
            UstawAdminTryb();

            // wyswietla baze i uzytkownika
            statusMenu.Items[3].Text = ParSys.BazaPolaczenie;
            // statusMenu is addressed by fixed item index, so the status strip needs at least six
            // items in this order.
            statusMenu.Items[5].Text = ParSys.UserNazwa;

            // Odczyt parametrów programu i uzytkownika
            ParBaza.Odczyt();
            // Both parameter sets must be read before ParStartOdczyt and the view settings below,
            // because everything after this point takes its widths and flags from ParProg.
            ParProg.Odczyt();

            // Ustawienia programu w App
            ParStartOdczyt();

            // Linia menu dokumentów
            panTreeMenu.Visible = ParProg.WidokLeweMenu;
            // These ParProg values override the visibility and width that mdiMenu_Load set from
            // FunReg. A hidden panel is collapsed to zero width so it takes no space.
            if (panTreeMenu.Visible == false)
            {
                panTreeMenu.Width = 0;
            }
            else
            {
                if (ParProg.TreeMenuSzerokosc > 0)
                {
                    // Only a positive stored width is used. Zero or -1 fall back to 190 pixels.
                    panTreeMenu.Width = ParProg.TreeMenuSzerokosc;
                }
                else
                {
                    panTreeMenu.Width = 190;
                }
            }

            // Pasek narzedzi
            toolPion.Visible = ParProg.WidokPasekNarzedziowy;

            // Linia statusu
            statusMenu.Visible = ParProg.WidokLiniaStatusu;

            // ustawienie check'ow w menu widok
            mnuWidokLMenu.Checked = ParProg.WidokLeweMenu;
            // The View menu check marks copy the same ParProg flags that were just applied, so the
            // menu and the panels start out in agreement.
            mnuWidokPasek.Checked = ParProg.WidokPasekNarzedziowy;
            mnuWidokStatus.Checked = ParProg.WidokLiniaStatusu;
            mnuWidokZakladki.Checked = ParProg.WidokZakladkiGora;

            // Wyswietlenie pasku TreeMenu

            // Wywołanie od razu w trybie admina
            if (ParSys.UserAdmin & ParSys.OstatniTrybAdmin)
            {
                // This branch is taken only for an administrator whose last session ended in admin
                // mode. The click handler is called directly with null sender and arguments, so it
                // must not read either one.
                ParSys.TrybAdmin = true;
                mnuWidokTrybAdmin_Click(null, null);
            }
            // Wywołanie o razu z trybie usera
            else if (FunBaza.Exists("SELECT * FROM kan_dokumenty") == true | ParSys.UserAdmin == false)
            {
                // Non-administrators always take this branch, and administrators take it only when
                // kan_dokumenty has rows. An empty list carries no saved collapse state, so
                // TreeMenuPopulate expands every root.
                List<string> lista = new List<string>();
                // The tree has to be built before the saved look is applied and before
                // TreeMenuToTopMenu, which reads the nodes created here.
                TreeMenuPopulate(lista);

                //wczytanie odebrane z bazy - wyglad drzewa z ostatniej sesji
                FunSys.WygladTreeMenuOdczyt("Menu dokumentow", treeMenu);

                // populacja mennu głównego dla rejestrów i użytkowników
                TreeMenuToTopMenu(treeMenu, menuKartotekaRejestry, menuKartotekaUzytkownicy);
            }
            // przełączenie w tryb admina jak brak dokumentów
            else
            {
                // An administrator whose database has no documents is put into admin mode, where
                // the Dokumenty branch of the tree is shown.
                ParSys.TrybAdmin = true;
                mnuWidokTrybAdmin_Click(null, null);
            }


            // Włączanie trybu sukcesywnego wg praw użytkownika

            // użytkownik administrator
            if (ParSys.UserAdmin)
            {
                // The mode button is enabled only for administrators, and its text and image
                // reflect the mode chosen just above.
                toolTryb.Enabled = true;

                if (ParSys.TrybAdmin)
                {
                    toolTryb.Text = "Tryb administratora";
                    toolTryb.Image = toolTrybAdmin.Image;
                }
                else
                {
                    toolTryb.Text = "Tryb użytkownika";
                    toolTryb.Image = toolTrybUser.Image;
                }
                // Only the menu item that switches to the other mode is shown: in admin mode the
                // user item is visible, and otherwise the admin item is.
                mnuWidokTrybAdmin.Visible = !ParSys.TrybAdmin;
                mnuWidokTrybUser.Visible = ParSys.TrybAdmin;
            }
            // użytkownik nie administrator
            else
            {
                // Non-administrators get a disabled button with a fixed caption, and both
                // mode-switch items and their separator are hidden.
                toolTryb.Text = "Rejestry użytkownika";

                toolTryb.Enabled = false;
                mnuWidokSep1.Visible = false;
                mnuWidokTrybAdmin.Visible = false;
                mnuWidokTrybUser.Visible = false;
            }
        }

        // populacja mennu głównego dla rejestrów i użytkowników
        private void TreeMenuToTopMenu(TreeView tree, ToolStripMenuItem mnuKar, ToolStripMenuItem mnuUzyt)
        {
            // Both dropdowns are cleared first so that repeated calls rebuild them rather than add
            // duplicate entries.
            mnuKar.DropDownItems.Clear();
            mnuUzyt.DropDownItems.Clear();

            // root aplikacji
            foreach (TreeNode nodeRoot in tree.Nodes)
            {
                /// *************************************************
                /// menu Kartoteka - Rejestry
                /// *************************************************
   
                if (nodeRoot.Text == "Rejestry")
                {
                    // The menu takes the root's tag (for example "pdx0"), so it carries the same
                    // identifier as the tree root it mirrors.
                    mnuKar.Tag = nodeRoot.Tag;

                    // Only two levels below the root are scanned: direct children and their
                    // children. Nodes deeper than that never reach the menu.
                    foreach (TreeNode node1 in nodeRoot.Nodes)
                    {
                        // rejestr bez grupy
                        if (node1.Tag.ToString().Substring(0, 1) == "r")
                        {
                            // A node counts as a register when its tag starts with "r". Every
                            // child tag must be non-null and non-empty, because Substring(0, 1)
                            // needs one character.
                            mnuKar.DropDownItems.Add(node1.Text);
                            // Count - 1 refers to the item that was just added, so the image and
                            // tag go onto that new entry.
                            mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Image = Kancelista.Properties.Resources.kartoteka;
                            mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Tag = node1.Tag;
                        }

                        // rejestr w grupie
                        foreach (TreeNode node2 in node1.Nodes)
                        {
                            // A child's own children are scanned whatever the child's tag is. A
                            // node tagged "r" that also has "r" children therefore adds itself and
                            // each of those children.
                            if (node2.Tag.ToString().Substring(0, 1) == "r")
                            {
                                mnuKar.DropDownItems.Add(node2.Text);
                                mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Image = Kancelista.Properties.Resources.kartoteka;
                                mnuKar.DropDownItems[mnuKar.DropDownItems.Count - 1].Tag = node2.Tag;
                            }
                        }
                    }
                }

                /// *************************************************
                // menu Kartoteka - Uzytkownicy
                /// *************************************************

                if (nodeRoot.Text == "Użytkownicy")
                {
                    // The Users branch follows the same two-level scan as Rejestry, but with the
                    // user image.
                    mnuUzyt.Tag = nodeRoot.Tag; 

                    foreach (TreeNode node1 in nodeRoot.Nodes)
                    {
                        // rejestr bez grupy
                        if (node1.Tag.ToString().Substring(0, 1) == "r")
                        {
                            // Direct children of the Users root need only the leading "r"; the
                            // third-character test below applies to the second level only.
                            mnuUzyt.DropDownItems.Add(node1.Text);
                            mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Image = Kancelista.Properties.Resources.uzytkownik;
                            mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Tag = node1.Tag;
                        }

                        // rejestr w grupie
                        foreach (TreeNode node2 in node1.Nodes)
                        {
                            // The & operator evaluates both Substring calls even when the first
                            // test fails, so every second-level tag needs at least three
                            // characters. A tag with "r" first and "x" third is added; one with
                            // any other third character is skipped.
                            if (node2.Tag.ToString().Substring(0, 1) == "r" &
                                node2.Tag.ToString().Substring(2, 1) == "x")
                            {
                                mnuUzyt.DropDownItems.Add(node2.Text);
                                mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Image = Kancelista.Properties.Resources.uzytkownik;
                                mnuUzyt.DropDownItems[mnuUzyt.DropDownItems.Count - 1].Tag = node2.Tag;
                            }
                        }
                    }
                }
            }
        }

        // Odczyt ustawien Start i przywrócenie stanu aplikacji
        private void ParStartOdczyt()
        {
            // i holds the stored tree width, so the check below compares against the value read
            // once from ParProg.
            int i = 0;

            // szerokosc TreeMenu
            i = ParProg.TreeMenuSzerokosc;
            // A zero or -1 width leaves the tree panel at whatever width mdiMenu_Shown had already
            // given it.
            if (i > 0)
            {
                panTreeMenu.Width = ParProg.TreeMenuSzerokosc;
            }

            // szerokosc zasobnika
            if (ParProg.ZasobnikIntel)
            {
                // When ZasobnikIntel is set, the stored width is ignored and the panel starts at
                // its minimum. Otherwise only a positive stored width is applied.
                panZasobnik.Width = i = ParProg.ZasobnikMinSzer;
            }
            else if (ParProg.ZasobnikSzerokosc > 0)
            {
                panZasobnik.Width = ParProg.ZasobnikSzerokosc;
            }

            // zasobnik nie moze byc szerszy niz dostepne miejsce
            if (panZasobnik.Width > this.Width - panTreeMenu.Width)
            {
                // Right - Left equals the form's Width, so the panel is clamped to the form width
                // minus the tree and the splitter. For example, form 1200, tree 190, splitter 5
                // and panel 1100: since 1100 > 1010, the panel becomes 1005.
                panZasobnik.Width = this.Right - this.Left - panTreeMenu.Width - panZasobnikResize.Width;
            }

            // minimalna szerokosc zasobnika
            if (panZasobnik.Width < ParProg.ZasobnikMinSzer)
            {
                // The minimum is checked after the clamp, so on a narrow form it wins. If the
                // clamp gives 150 and ZasobnikMinSzer is 200, the panel ends at 200.
                panZasobnik.Width = ParProg.ZasobnikMinSzer;
            }

            this.Update();
            // Records the configured tree width, which may be 0 or -1, not the panel's current
            // width.
            szerTreeMenu = ParProg.TreeMenuSzerokosc;
        }

        private void menuTree2Odswiez_Click(object sender, EventArgs e)
        {
            // The refresh menu item delegates to OdswiezTree, so a manual refresh keeps the
            // expansion state and the selection.
            OdswiezTree();
        }

        // Odświezenie zawartości drzewka
        public void OdswiezTree()
        {
            // The list is filled from the current tree before it is cleared. TreeMenuPopulate
            // collapses every root whose FullPath followed by "0" appears in it.
            List<string> lista = new List<string>(); ;

            // zrzut najwyższych poziomów drzewa (czyli ostatni stan rozwinięcia)
            FunSys.TreeViewToList(treeMenu, ref lista);

            // FunSys.LockWindowUpdate is given the tree handle before the rebuild and IntPtr.Zero
            // after it, so the cleared and refilled tree is drawn once instead of node by node.
            FunSys.LockWindowUpdate(treeMenu.Handle);

            // nowego drzewa
            TreeMenuPopulate(lista);
            treeMenu.Update();
         
            FunSys.LockWindowUpdate(IntPtr.Zero);
        }

        // kartoteka kontaktów
        private void menuKartotekaKontakty_Click(object sender, EventArgs e)
        {
            // zmienione dane otwartego okna: zapisać, porzucić lub zostać przy nich (Anuluj)
            if (!DokumentyMoznaZamknac()) { return; }

            // ZamknijOknaMDI runs only after DokumentyMoznaZamknac has allowed leaving the current
            // window; a cancel returns before the cursor changes.
            Cursor.Current = Cursors.WaitCursor;

            ZamknijOknaMDI("");
            try
            {
                /// Minimalny Zasobnik
                if (ParSys.ZasobnikResize)
                {
                    panZasobnik.Width = ParProg.ZasobnikMinSzer;
                }

                // test czy formatka juz nie istnieje - nie ma
                if (form_knt == null)
                {
                    if (form_dok != null)
                    {
                        // DokumentZakladkaUstaw(0) is called on an open document form before the
                        // contact list takes focus.
                        form_dok.DokumentZakladkaUstaw(0);
                    }

                    // wywolanie formatki
                    form_knt = new karKAKNT(treeMenu, panZasobnik, 0);

                    // rozmiary okna wg rozmiarów okna głównego 
                    form_knt.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_knt.Height = this.Height - menuGorne.Height - 5;

                    form_knt.MdiParent = this; // this jako parametr formatki głównej
                    form_knt.WindowState = FormWindowState.Maximized;
                    form_knt.Show();
                }
                else
                {
                    // Layout is suspended while the existing form is shown and the others are
                    // hidden, then resumed, so the layout is done once.
                    this.SuspendLayout();

                    // test czy okno dokumentu jest aktywne
                    if (form_dok != null)
                    {
                        form_dok.DokumentZakladkaUstaw(0);
                    }

                    form_knt.Show();
                    FunSys.OknaMDIUkryjInne(this, "karKAKNT");

                    this.Update();
                    this.ResumeLayout();
                }
            }
            catch
            {
                // zamknij i zniszcz wszystkie okadokumentow
                this.ResumeLayout();
                // On any exception both the document form and the contact form are closed,
                // disposed and set to null. Visible is set to true first so that Close acts on a
                // shown form.
                if (form_dok != null)
                {
                    form_dok.Visible = true; form_dok.Close(); form_dok.Dispose(); form_dok = null;
                }
                if (form_knt != null)
                {
                    form_knt.Visible = true; form_knt.Close(); form_knt.Dispose(); form_knt = null;
                }

                // form_knt has just been set to null in every path through the catch, so this
                // block always rebuilds the form, and Console.Beep signals that recovery took
                // place.
                if (form_knt == null)
                {
                    /// Minimalny Zasobnik
                    if (ParSys.ZasobnikResize)
                    {
                        panZasobnik.Width = ParProg.ZasobnikMinSzer;
                    }

                    // wywolanie formatki
                    form_knt = new karKAKNT(treeMenu, panZasobnik, 0);

                    // rozmiary okna wg rozmiarów okna głównego 
                    form_knt.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_knt.Height = this.Height - menuGorne.Height - 5;

                    form_knt.MdiParent = this;
                    form_knt.WindowState = FormWindowState.Maximized;
                    form_knt.Show();

                    Console.Beep();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        // slownik kontrahentów (kartoteka kontrahentow)
        private void menuSlownikiKontrahenci_Click(object sender, EventArgs e)
        {
            // zmienione dane otwartego okna: zapisać, porzucić lub zostać przy nich (Anuluj)
            if (!DokumentyMoznaZamknac()) { return; }

            // Follows the same pattern as the contacts handler, with form_kon and karSWKON; only
            // the order of the Update calls differs.
            Cursor.Current = Cursors.WaitCursor;

            ZamknijOknaMDI("");
            try
            {
                /// Minimalny Zasobnik
                if (ParSys.ZasobnikResize)
                {
                    panZasobnik.Width = ParProg.ZasobnikMinSzer;
                }

                // test czy formatka juz nie istnieje - nie ma
                if (form_kon == null)
                {
                    if (form_dok != null)
                    {
                        form_dok.DokumentZakladkaUstaw(0);
                    }

                    // wywolanie formatki
                    form_kon = new karSWKON(treeMenu, panZasobnik, 0);
                    
                    // rozmiary okna wg rozmiarów okna głównego 
                    form_kon.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_kon.Height = this.Height - menuGorne.Height - 5;

                    form_kon.MdiParent = this; // this jako parametr formatki głównej
                    form_kon.WindowState = FormWindowState.Maximized;
                    form_kon.Show();
                }
                else
                {
                    this.SuspendLayout();

                    // test czy okno dokumentu jest aktywne
                    if (form_dok != null)
                    {
                        form_dok.DokumentZakladkaUstaw(0);
                    }

                    // utwarznie formularza
                    this.Update();
                    form_kon.Show();

                    // ukrycie formularza dokumentu  
                    FunSys.OknaMDIUkryjInne(this, "karSWKON");
                    this.Update();

                    this.ResumeLayout();
                }
            }
            catch
            {
                // zamknij i zniszcz wszystkie okadokumentow
                this.ResumeLayout();
                if (form_dok != null)
                {
                    form_dok.Visible = true; form_dok.Close(); form_dok.Dispose(); form_dok = null;
                }
                if (form_kon != null)
                {
                    form_kon.Visible = true; form_kon.Close(); form_kon.Dispose(); form_kon = null;
                }

                // form_kon is always null at this point, so the contractor form is always
                // recreated after a failure.
                if (form_kon == null)
                {
                    /// Minimalny Zasobnik
                    if (ParSys.ZasobnikResize)
                    {
                        panZasobnik.Width = ParProg.ZasobnikMinSzer;
                    }

                    // wywolanie formatki
                    form_kon = new karSWKON(treeMenu, panZasobnik, 0);

                    // rozmiary okna wg rozmiarów okna głównego 
                    form_kon.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_kon.Height = this.Height - menuGorne.Height - 5;

                    form_kon.MdiParent = this;
                    form_kon.WindowState = FormWindowState.Maximized;
                    form_kon.Show();

                    Console.Beep();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        // slownik - grupy kontrahentów
        private void menuSlownikiGrupyKontrahentow_Click(object sender, EventArgs e)
        {
            // Opens the dictionary inside panZasobnik. ActiveMdiChild is passed as it is and is
            // null when no child window is open.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_kontrahenci_grupy", "", "", "");
        }

        // kartoteka przedstawicieli (kartoteka przedstawicieli)
        private void menuSlownikiPrzedstawiciele_Click(object sender, EventArgs e)
        {
            // Returns at once in "Standard", the version whose startup hides this menu item, so
            // the shortcut path does nothing either.
            if (ParSys.ProgramWersja == "Standard") { return; }

            // zmienione dane otwartego okna: zapisać, porzucić lub zostać przy nich (Anuluj)
            if (!DokumentyMoznaZamknac()) { return; }

            Cursor.Current = Cursors.WaitCursor;

            ZamknijOknaMDI("");
            try
            {
                // test czy okno dokumentu jest aktywne
                if (form_dok != null)
                {
                    // Here the document tab is reset before the branch, so when form_prz already
                    // exists DokumentZakladkaUstaw(0) runs twice.
                    form_dok.DokumentZakladkaUstaw(0);
                }

                /// Minimalny Zasobnik
                if (ParSys.ZasobnikResize)
                {
                    panZasobnik.Width = ParProg.ZasobnikMinSzer;
                }

                // test czy formatka juz nie istnieje - nie ma
                if (form_prz == null)
                {
                    // wywolanie formatki
                    form_prz = new karSWPRZ(treeMenu, panZasobnik, 0);
                    
                    // rozmiary okna wg rozmiarów okna głównego 
                    form_prz.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_prz.Height = this.Height - menuGorne.Height - 5;

                    form_prz.MdiParent = this; // this jako parametr formatki głównej
                    form_prz.WindowState = FormWindowState.Maximized;
                    form_prz.Show();
                }
                else
                {
                    this.SuspendLayout();

                    // test czy okno dokumentu jest aktywne
                    if (form_dok != null)
                    {
                        form_dok.DokumentZakladkaUstaw(0);
                    }

                    // utwarznie formularza
                    form_prz.Show();
                    FunSys.OknaMDIUkryjInne(this, "karSWPRZ");

                    this.Update();
                    this.ResumeLayout();
                }
            }
            catch
            {
                // zamknij i zniszcz wszystkie okadokumentow
                this.ResumeLayout();
                if (form_dok != null)
                {
                    form_dok.Visible = true; form_dok.Close(); form_dok.Dispose(); form_dok = null;
                }
                if (form_prz != null)
                {
                    form_prz.Visible = true; form_prz.Close(); form_prz.Dispose(); form_prz = null;
                }

                // form_prz has just been nulled, so the representative form is always rebuilt and
                // the beep sounds.
                if (form_prz == null)
                {
                    /// Minimalny Zasobnik
                    if (ParSys.ZasobnikResize)
                    {
                        panZasobnik.Width = ParProg.ZasobnikMinSzer;
                    }

                    // wywolanie formatki
                    form_prz = new karSWPRZ(treeMenu, panZasobnik, 0);

                    // rozmiary okna wg rozmiarów okna głównego 
                    form_prz.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5;
                    form_prz.Height = this.Height - menuGorne.Height - 5;

                    form_prz.MdiParent = this;
                    form_prz.WindowState = FormWindowState.Maximized;

                    form_prz.Show();
                    Console.Beep();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        // slownik - grupy przedstawicieli
        private void menuSlownikiGrupyPrzedstawicieli_Click(object sender, EventArgs e)
        {
            // Uses the same version guard as the representative list, so in "Standard" the group
            // dictionary cannot be opened even from a shortcut.
            if (ParSys.ProgramWersja == "Standard") { return; }

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_przedstawiciele_grupy", "", "", "");
        }

        // slownik - grupy kontaktów
        private void menuSlownikiGrupyKontaktów_Click(object sender, EventArgs e)
        {
            // Opens the contact group dictionary in the panel with no version check; startup hides
            // only its menu item outside Premium.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_kontakty_grupy", "", "", "");
        }

        // slownik - grupy dokumentów (typy dokumentów)
        private void menuSlownikiGrupyDokumentow_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_dokumenty_grupy", "", "", "");
        }

        // slownik - statusy dokumentów
        private void menuSlownikiStatusyDokum_Click(object sender, EventArgs e)
        {
            // The status dictionary opens in the panel whenever this handler runs, including in
            // "Standard", where startup only hides its menu item.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_dokumenty_statusy", "", "", "");
        }

        // slownik - komórki organizacji
        private void menuSlownikiKomorki_Click(object sender, EventArgs e)
        {
            // The organization-unit dictionary opens in the panel under the key "db_users_grupy".
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "db_users_grupy", "", "", "");
        }

        // slownik - uzytkownicy
        private void menuSlownikiUzytkownicy_Click(object sender, EventArgs e)
        {
            // When ZasobnikMaleSlo is true the dictionary opens in the side panel; otherwise a
            // modal sloSloMaly window with the same key blocks the main window until it closes.
            if (ParProg.ZasobnikMaleSlo)
            {
                FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "db_users", "", "", "");
            }
            else
            {
                Form slownik = new sloSloMaly("db_users", treeMenu, panZasobnik);
                slownik.ShowDialog();
            }
        }

        // slownik - grupy rejestrów
        private void menuSlownikiGrupyRejestrow_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "kan_rejestry_grupy", "", "", "");
        }

        // slownik - rejestry
        private void menuSlownikiRejestry_Click(object sender, EventArgs e)
        {
            // Uses the same panel-or-modal choice as the users dictionary, with the key
            // "kan_rejestry".
            if (ParProg.ZasobnikMaleSlo)
            {
                FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "kan_rejestry", "", "", "");
            }
            else
            {
                Form slownik = new sloSloMaly("kan_rejestry", treeMenu, panZasobnik);
                slownik.ShowDialog();
            }
        }

        // slownik - dokumenty
        private void menuSlownikiDokumenty_Click(object sender, EventArgs e)
        {
            // Uses the same panel-or-modal choice, with the key "slo_dokumenty".
            if (ParProg.ZasobnikMaleSlo)
            {
                FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_dokumenty", "", "", "");
            }
            else
            {
                Form slownik = new sloSloMaly("slo_dokumenty", treeMenu, panZasobnik);
                slownik.ShowDialog();
            }
        }

        /// <summary>
        /// NARZEDZIA
        /// </summary>

        // Parametry ogólne programu
        private void menuNarzParProgramu_Click(object sender, EventArgs e)
        {
            // The wait cursor covers creation of the dialog. The dialog is modal with this form as
            // owner and is disposed as soon as it closes.
            Cursor.Current = Cursors.WaitCursor;

            Form parametry = new dlgParBaza(panZasobnik, "parametry");
            parametry.ShowDialog(this);
            parametry.Dispose();

            Cursor.Current = Cursors.Default;
        }

        // Parametry użytkownika
        private void menuNarzParUzytkownika_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Mode 0 of dlgParProg edits the user settings. Only an OK result rebuilds the tree,
            // since those settings include the flags TreeMenuPopulate reads.
            Form parametry = new dlgParProg(0);
            parametry.ShowDialog(this);

            if (parametry.DialogResult == DialogResult.OK)
            {
                OdswiezTree();
            }

            parametry.Dispose();

            Cursor.Current = Cursors.Default;
        }

        private void menuTree2Ustawienia_Click(object sender, EventArgs e)
        {
            // aktualizuje parametry drzewa po ewentualnym ukryciu

            Cursor.Current = Cursors.WaitCursor;

            // Mode 1 opens the same dialog on the tree settings. A width of -1 after OK collapses
            // the panel before the tree is rebuilt.
            Form parametry = new dlgParProg(1);
            parametry.ShowDialog(this);

            if (parametry.DialogResult == DialogResult.OK)
            {
                if (ParProg.TreeMenuSzerokosc == -1) { panTreeMenu.Width = 0; }
                this.Update();

                OdswiezTree();
            }

            parametry.Dispose();

            Cursor.Current = Cursors.Default;
        }

        // parametry bazy danych
        private void bazaDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The connection list starts from the current connection and is centered over the main
            // window.
            Form lista = new dlgBazaLista(ParSys.BazaPolaczenie, 0, false);
            lista.StartPosition = FormStartPosition.CenterParent;
            lista.ShowDialog(this);
            lista.Dispose();
            
            Cursor.Current = Cursors.Default;
        }

        // archiwizacja rejestrów
        private void mnuNarzArchiwizacja_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The archiving dialog is modal and is disposed after it closes.
            Form Arch = new dlgBazaArch();
            Arch.ShowDialog(this);
            Arch.Dispose();

            Cursor.Current = Cursors.Default;
        }

        // Aktualizacja do wersji programu w folderze dont_del - deploy
        private void mnuNarzAktualizuj_Click(object sender, EventArgs e)
        {
            // Repaints the window before the update check, which may show its own windows.
            this.Update();

            String sver, sdir;

            // aktualizacja programu
            if (FunSys.AktualizacjaJest(true, out sver, out sdir))
            {
                // The version and folder returned through the out parameters are used only when
                // AktualizacjaJest returns true.
                FunSys.AktualizacjaWykonaj(sver, sdir);
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows a save dialog that starts in the user's documents folder.
        /// </summary>
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Create a new SaveFileDialog control.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // Set the initial directory.
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Set the Filter property to include *.txt files.
            saveFileDialog1.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

            // Show the dialog and get result.
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                String fileName = saveFileDialog1.FileName;
            }
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the main form; as an MDI parent, its child windows are closed together with
            // it.
            Close();
        }

        // Widok - czy widoczne drzewo dokumentów bok
        private void mnuWidokLMenu_Click(object sender, EventArgs e)
        {
            // panel z drzewkiem dokumentów widoczne w głównym oknie
            panTreeMenu.Visible = this.mnuWidokLMenu.Checked;
            // The check state is saved through Convert.ToInt16 as "1" or "0", the same values
            // mdiMenu_Load compares against.
            ParProg.WidokLeweMenu = this.mnuWidokLMenu.Checked;
            FunReg.ProgSubKeySave("Widok", "Menu dokumentow", Convert.ToString(Convert.ToInt16(this.mnuWidokLMenu.Checked)));

            // Showing the tree again always sets 190 pixels, not the width saved earlier.
            if (panTreeMenu.Visible == false) { panTreeMenu.Width = 0; }
            else { panTreeMenu.Width = 190; };
        }

        // widok - czy widoczny ToolBar
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolPion.Visible = this.mnuWidokPasek.Checked;
            ParProg.WidokPasekNarzedziowy = this.mnuWidokPasek.Checked;
            // Saved as "1" or "0", the same values mdiMenu_Load tests for the toolbar.
            FunReg.ProgSubKeySave("Widok", "Pasek narzedziowy", Convert.ToString(Convert.ToInt16(this.mnuWidokPasek.Checked)));

            // Reuses the tree panel's resize handler to relayout after the toolbar changes. It
            // passes null as the event arguments, so that handler must not read them.
            panTreeMenu_SizeChanged(sender, null);
        }

        // widok - czy widoczny StatusBar
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusMenu.Visible = this.mnuWidokStatus.Checked;
            ParProg.WidokLiniaStatusu = this.mnuWidokStatus.Checked;
            // mdiMenu_Load reads no status-line key; at startup the status strip's visibility
            // comes from ParProg.WidokLiniaStatusu in mdiMenu_Shown.
            FunReg.ProgSubKeySave("Widok", "Linia statusu", Convert.ToString(Convert.ToInt16(this.mnuWidokStatus.Checked)));
        }

        // okna uporządkowane kaskadowo
        private void CascadeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the standard WinForms cascade arrangement of the MDI children.
            LayoutMdi(MdiLayout.Cascade);
        }

        // okna uporządkowane wertykanie
        private void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        // okna uporządkowane horyzontalnie
        private void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        // uporzadkowanie wg ikonek tytułów okien
        private void ArrangeIconsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LayoutMdi(MdiLayout.ArrangeIcons);
        }

        // zamkniecie wszystkich okien modal
        private void CloseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Close all child forms of the parent.
            foreach (Form childForm in MdiChildren)
            {
                // Each child gets its own Close call, so each one can raise its own closing
                // events.
                childForm.Close();
            }
        }

        // Szerokość zasobnika
        private void panZasobnikResize_MouseMove(object sender, MouseEventArgs e)
        {
            // Resizing follows the mouse while the left button is down, or while zatrzask is set
            // from a MouseDown on either splitter.
            if (e.Button == MouseButtons.Left || zatrzask)
            {
                // e.X is measured from the splitter's left edge, so moving left gives a negative
                // value and widens the panel. With a width of 300 and e.X of -40, the new width is
                // 340.
                Size rozmiar = panZasobnik.Size;

                // Below the threshold the panel is clamped to one less than ZasobnikMinSzer
                // instead of following the mouse.
                // e.X is relative to the splitter, which sits at the panel's left edge.
                if ((rozmiar.Width - e.X) < ParProg.ZasobnikMinSzer - 1)
                {
                    // With ZasobnikMinSzer 200, a width of 300 and e.X of 120, 180 < 199, so the
                    // panel stops at 199 instead of shrinking further.
                    panZasobnik.Width = ParProg.ZasobnikMinSzer - 1;
                }
                else
                {
                    panZasobnik.Width = panZasobnik.Size.Width - e.X;

                    // If the widened panel's left edge now reaches into the tree, the tree shrinks
                    // to fit. With Left 150, splitter 5 and tree 190, the tree becomes 145. A
                    // collapsed tree of width 0 is never changed.
                    if (panZasobnik.Left > panZasobnikResize.Width & panTreeMenu.Width > panZasobnik.Left - panZasobnikResize.Width & panTreeMenu.Width > 0)
                    {
                        panTreeMenu.Width = panZasobnik.Left - panZasobnikResize.Width;
                    }
                }
            }
        }

        // mouse down rozpoczatek
        private void panZasobnikResize_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only the left button starts a drag. MouseUp clears the flag for any button.
                zatrzask = true;
            }
        }

        // mouse up zakonczenie
        private void panZasobnikResize_MouseUp(object sender, MouseEventArgs e)
        {
            zatrzask = false;
            // Repaints once when the drag ends, after the last width set by MouseMove.
            this.Update();
        }

        private void TreeMenuPopulate(List<string> lista)
        {
            // zapamiętanie ostatniego wyboru
            String aktelem;

            // The tag of the selected node, or "" when nothing is selected or the tag is null, is
            // kept so the rebuilt tree can select the same entry again.
            if (treeMenu.SelectedNode == null)
            {
                aktelem = "";
            }
            else if (treeMenu.SelectedNode.Tag == null)
            {
                aktelem = "";
            }
            else
            {
                aktelem = treeMenu.SelectedNode.Tag.ToString();
            }

            // Every node is removed, so the selection and expansion come back only from aktelem
            // and lista.
            treeMenu.Nodes.Clear();

            // tag: pdx |00 |
            // (t -poziom:|0|)
            // (0 - sortowanie:|0|) (1 - data)(2 - sliczba)(3 - sql)
            // (0 - root:|0|) (1 - subroot: |d|dokumenty: |r|rejestry: |z|zalatowani)
            // (0 - word:|0|) (1 - k: kontrahent)(p: przedstawiciel)(k: kontakt)(u: uzytkownik)(y: grupa użytkowników)

            #region Rejestry
            TreeNode nodeRoot = new TreeNode();
            nodeRoot.Name = "Rejestry";
            nodeRoot.Text = "Rejestry";
            // Each root's tag follows the layout described in the comment above; the register
            // builder receives the root, the saved selection and the collapse list.
            nodeRoot.Tag = "pdx0";
            treeMenu.Nodes.Add(nodeRoot);

            // rejestry
            FunProg.TreeMenuRejestry(treeMenu, nodeRoot, aktelem, lista);

            // A root is collapsed only if lista holds its FullPath followed by "0", for example
            // "Rejestry0". Every other root, including all of them when lista is empty, is
            // expanded.
            if (lista.IndexOf(nodeRoot.FullPath + "0") >= 0)
            {
                nodeRoot.Collapse();
            }
            else
            {
                nodeRoot.Expand();
            }
            #endregion

            #region Użytkownicy
            TreeNode nodeRoot2 = new TreeNode();
            nodeRoot2.Name = "Użytkownicy";
            nodeRoot2.Text = "Użytkownicy";
            // The Users root is built the same way, after Rejestry, so it always appears second.
            nodeRoot2.Tag = "pux0";
            treeMenu.Nodes.Add(nodeRoot2);

            // uzytkownicy
            FunProg.TreeMenuUzytkownicy(treeMenu, nodeRoot2, aktelem, lista);

            if (lista.IndexOf(nodeRoot2.FullPath + "0") >= 0)
            {
                nodeRoot2.Collapse();
            }
            else
            {
                nodeRoot2.Expand();
            }
            #endregion

            #region Dokumenty - tylko w trybie administratora
            // The Dokumenty root is added only in admin mode, which mdiMenu_Shown chooses when an
            // administrator has no documents or last worked in admin mode.
            if (ParSys.TrybAdmin)
            {
                TreeNode nodeRoot3 = new TreeNode();
                nodeRoot3.Name = "Dokumenty";
                nodeRoot3.Text = "Dokumenty";
                nodeRoot3.Tag = "psx0";
                treeMenu.Nodes.Add(nodeRoot3);

                // dokumenty
                FunProg.TreeMenuDokumenty(treeMenu, nodeRoot3, aktelem, lista);

                if (lista.IndexOf(nodeRoot3.FullPath + "0") >= 0)
                {
                    nodeRoot3.Collapse();
                }
                else
                {
                    nodeRoot3.Expand();
                }
            }
            #endregion

            #region Kontrahenci Kontakty - jak nie ma trybu admin
            // The Kontrahenci, Przedstawiciele and Kontakty roots appear only outside admin mode.
            // They have no child nodes, so selection is restored by comparing the tag directly.
            if (ParSys.TrybAdmin == false)
            {
                if (ParProg.TreeMenuKontrahenci == true)
                {
                    TreeNode nodeKon_tst = new TreeNode();
                    nodeKon_tst.Name = "Kontrahenci";
                    nodeKon_tst.Text = "Kontrahenci";
                    nodeKon_tst.Tag = "0ko0";
                    treeMenu.Nodes.Add(nodeKon_tst);

                    if (aktelem == nodeKon_tst.Tag.ToString())
                    {
                        treeMenu.SelectedNode = nodeKon_tst;
                    }
                }

                // Przedstawiciele needs both a non-Standard version and the user flag; & evaluates
                // both operands.
                if (ParSys.ProgramWersja != "Standard" & ParProg.TreeMenuPrzedstawiciele == true)
                {
                    TreeNode nodePrz_tst = new TreeNode();
                    nodePrz_tst.Name = "Przedstawiciele";
                    nodePrz_tst.Text = "Przedstawiciele";
                    nodePrz_tst.Tag = "0pk0";
                    treeMenu.Nodes.Add(nodePrz_tst);

                    if (aktelem == nodePrz_tst.Tag.ToString())
                    {
                        treeMenu.SelectedNode = nodePrz_tst;
                    }
                }

                // Kontakty depends only on the version being "Premium", with no user flag.
                if (ParSys.ProgramWersja == "Premium")
                {
                    TreeNode nodeKno_tst = new TreeNode();
                    nodeKno_tst.Name = "Kontakty";
                    nodeKno_tst.Text = "Kontakty";
                    nodeKno_tst.Tag = "0kn0";
                    treeMenu.Nodes.Add(nodeKno_tst);

                    if (aktelem == nodeKno_tst.Tag.ToString())
                    {
                        treeMenu.SelectedNode = nodeKno_tst;
                    }
                }
            }
            #endregion

            // blok_after is cleared only after every root has been added and the selection
            // restored.
            blok_after = false;

        }

        // mouse stisk lewego
        // UWAGA: od razu sa przesuwane pozostale panele
        private void panMenuResize_MouseDown(object sender, MouseEventArgs e)
        {
            // stisk lewego - rozpoczyna zmianę
            if (e.Button == MouseButtons.Left)
            {
                // This splitter sets the same zatrzask flag as the panZasobnik splitter, so a drag
                // started here also keeps panZasobnikResize_MouseMove active.
                zatrzask = true;
            }
        }

        // mouse puszczenie lewego
        // UWAGA: do przesunieta wykorzystywana zmiena zatrzask w Arg
        private void panMenuResize_MouseUp(object sender, MouseEventArgs e)
        {
            // puszczenie lewego - konczy zmianę
            zatrzask = false;
            // Releasing the button clears the shared flag for both splitters and repaints once.
            this.Update();
        }
    }
}
