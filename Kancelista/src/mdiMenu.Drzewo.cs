/*
 * Runs the left-hand tree menu of the main MDI window: it resizes its panel, reacts to selection,
 * right clicks, double clicks and label edits, and handles the context menu items. In normal mode,
 * selecting a node whose tag starts with "p", "r" or "g" opens or re-targets one karKADOK child
 * form, passing it ids and flags cut out of the node tag; other nodes open dictionary windows
 * chosen by their text. In admin mode the tree mirrors the register, user and document
 * dictionaries. A right click stores the node in right_aktnode and sets up menuTree. Its handlers
 * add placeholder nodes tagged with an "x0" ending and start label editing, and
 * treeMenu_AfterLabelEdit then inserts or updates the matching table row. The blok_after flag
 * stops treeMenu_AfterSelect from acting while a right click is being handled, and tags keep the
 * node kind in their first two characters and the numeric id from the fourth character on.
 */
using System;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Kancelista
{
    public partial class mdiMenu : Form
    {
        #region private ------------------------------------------------------------------------------------

        /// <summary>
        /// Handles dragging the splitter next to the tree panel, either with the left button held
        /// or while zatrzask is set. It widens or narrows panTreeMenu, then keeps panZasobnik from
        /// being overlapped or squeezed below ParProg.ZasobnikMinSzer.
        /// </summary>
        private void panMenuResize_MouseMove(object sender, MouseEventArgs e)
        {
            // zatrzask lets the resize follow the mouse without a pressed button; this handler
            // only reads it.
            if (e.Button == MouseButtons.Left || zatrzask)
            {
                // modyfikacja szerokosci panelu z drzewkiem
                panTreeMenu.Width = panTreeMenu.Width + this.Left + this.PointToClient(e.Location).X;

                // The (toolPion.Visible ? 1 : 0) factor adds toolPion's width only when it is
                // visible. panZasobnik is recomputed only once its left edge falls within the tree
                // width plus that toolbar plus 5 pixels.
                if (panZasobnik.Left < (treeMenu.Width + (toolPion.Visible ? 1 : 0) * toolPion.Width + 5))
                {
                    // panZasobnik takes whatever width is left. Example: form 1000, tree panel
                    // 250, visible toolPion 20, panZasobnikResize 4, szerPanelPionAdd 6 gives 1000
                    // - 250 - 20 - 4 - 6 = 720.
                    panZasobnik.Width = this.Width - panTreeMenu.Width - (toolPion.Visible ? 1 : 0) * toolPion.Width - panZasobnikResize.Width - szerPanelPionAdd;
                }
                // zabezpieczenie przed bledem, kiedy za mocno scisnieto
                if (panZasobnik.Width < ParProg.ZasobnikMinSzer)
                {
                    // Runs after the recalculation above, so a very wide tree panel cannot drive
                    // panZasobnik below its minimum, even if that width is negative.
                    panZasobnik.Width = ParProg.ZasobnikMinSzer;
                }
            }
        }

        #endregion

        /// <summary>
        /// Reacts to a tree selection. It first resets the node's background, which the right-click
        /// handler paints ButtonFace, and then dispatches. In admin mode only three dictionary
        /// nodes react, matched by text; otherwise TreeNodeRefresh opens the document view for the
        /// node.
        /// </summary>
        private void treeMenu_AfterSelect(object sender, TreeViewEventArgs e)
        {
            e.Node.BackColor = SystemColors.Window;

            // blok_after is true for the whole right-click handling in treeMenu_NodeMouseClick, so
            // a selection made during it only gets the color reset.
            if (blok_after)
            {
                return;
            }
            // Matching is by exact node text, so renaming these nodes would silently stop them
            // from opening their windows.
            if (ParSys.TrybAdmin)
            {
                if (treeMenu.SelectedNode.Text ==  "Grupy rejestrów")
                {
                    menuSlownikiGrupyRejestrow_Click(null, null);
                }
                else if (treeMenu.SelectedNode.Text == "Grupy użytkowników")
                {
                    menuSlownikiKomorki_Click(null, null);
                }
                else if (treeMenu.SelectedNode.Text == "Grupy dokumentów")
                {
                    menuSlownikiGrupyDokumentow_Click(null, null);
                }
            }
            else
            {
                // Cursor.Current is set back to Default at the end of this branch; TreeNodeRefresh
                // may take a while when it builds a child form.
                Cursor.Current = Cursors.WaitCursor;

                // blokada odswiezania ekranu
                int c = this.MdiChildren.Length;
                // c is read once before TreeNodeRefresh, which may open a child form. Because of
                // that, the unlock below runs exactly when the lock was taken, even if the number
                // of MDI children changes in between.
                if (c == 0)
                {
                    // Paired with the call passing IntPtr.Zero below; redraw of the form is held
                    // back only when no MDI child is open.
                    FunSys.LockWindowUpdate(this.Handle);
                }

                TreeNodeRefresh(e.Node);
                // Forces pending repaint of the tree before redraw is released, so the new
                // selection is drawn at once.
                treeMenu.Update();

                // odblokowanie odswiezania ekranu
                if (c == 0)
                {
                    FunSys.LockWindowUpdate(IntPtr.Zero);
                }

                Cursor.Current = Cursors.Default;
            }
        }

        #region tryb - admin --------------------------------------------------------------------------------------

        // zapamietywanie ostatniego trybu w ktorym aktualnie jest program
        // przy wylaczaniu
        private void mdiMenu_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only admin users get the current mode stored. Convert.ToInt16 of a bool gives 1 or
            // 0, so the saved value is "1" or "0".
            if (ParSys.UserAdmin)
            {
                FunReg.ProgKeySave("Ostatni tryb admin", Convert.ToInt16(ParSys.TrybAdmin).ToString());
            }
        }

        /// <summary>
        /// Builds and shows the right-click context menu, and only in admin mode. Which menuTree
        /// items are visible and what they say depends on the node's tag prefix, its own text, or
        /// the text of its top-level ancestor. The handlers of those items later read the texts set
        /// here to decide what to do.
        /// </summary>
        private void treeMenu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // w trybie admin treeMenu odwzorowuje slowniki
            if (!ParSys.TrybAdmin)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // Raised before anything else so that a selection change fired during this handler
                // is ignored by treeMenu_AfterSelect; it is lowered again at the end.
                blok_after = true;
                if (e.Node != null)
                {
                    // right_aktnode is the node that the menuTree item handlers and
                    // DialogWlasciwosci work on after the menu closes.
                    right_aktnode = e.Node;

                    // Marks the right-clicked node; treeMenu_AfterSelect puts SystemColors.Window
                    // back when the node is selected.
                    e.Node.BackColor = SystemColors.ButtonFace;
                    MenuTreeItemRozwin.Text = "Rozwiń";
                    // "Rozwiń" becomes "Zwiń" for an expanded node; nodes without children get the
                    // item disabled. MenuTreeItemRozwin_Click toggles by IsExpanded, not by this
                    // text.
                    if (e.Node.Nodes.Count > 0)
                    {
                        MenuTreeItemRozwin.Enabled = true;
                        if (e.Node.IsExpanded)
                        {
                            MenuTreeItemRozwin.Text = "Zwiń";
                        }
                    }
                    else
                    {
                        MenuTreeItemRozwin.Enabled = false;
                    }

                    // Every optional item is hidden first, so each branch below only switches on
                    // what it needs. The texts are not reset, so a branch that shows an item must
                    // also set its text.
                    MenuTreeItemNowy.Visible = false;
                    MenuTreeItemNowaGrupa.Visible = false;
                    MenuTreeItemUsun.Visible = false;
                    MenuTreeItemNazwa.Visible = false;
                    MenuTreeItemSep2.Visible = false;
                    MenuTreeItemWlas.Visible = false;

                    string wezel = e.Node.Text;
                    string dzieci_stala = "";
                    if (e.Node.Tag != null)
                    {
                        // The two-character prefix decides the node kind; a tag shorter than two
                        // characters would make Substring throw.
                        dzieci_stala = e.Node.Tag.ToString().Substring(0, 2);
                    }
                    // Walks up to the top-level node, whose text names the dictionary section the
                    // clicked node belongs to.
                    TreeNode ojciec = e.Node;
                    while (ojciec.Parent != null)
                    {
                        ojciec = ojciec.Parent;
                    }
                    string ojciec_nazwa = ojciec.Text;


                    // Branch order matters. Leaf kinds ("rd", "ru", "rs") are tested before
                    // section names, so a register under "Rejestry" gets register items, not group
                    // items. A section root is its own ojciec, so its text test must also come
                    // before the ojciec_nazwa test.
                    if (dzieci_stala == "rd")
                    {
                        MenuTreeItemNowy.Visible = false;
                        MenuTreeItemNowaGrupa.Visible = false;
                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemWlas.Text = "Właściwości";
                        MenuTreeItemNazwa.Text = "Zmień nazwę rejestru";
                        MenuTreeItemUsun.Text = "Usuń rejestr";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (wezel == "Rejestry")
                    {
                        // A section root offers a new entry, a new group and, through
                        // MenuTreeItemWlas, the whole dictionary window.
                        MenuTreeItemNowy.Text = "Nowy rejestr";
                        MenuTreeItemNowaGrupa.Text = "Nowa grupa rejestrów";
                        MenuTreeItemUsun.Text = "Usuń grupę grupę rejestrów";
                        MenuTreeItemNowy.Visible = true;
                        MenuTreeItemNowaGrupa.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Text = "Słownik rejestrów";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (ojciec_nazwa == "Rejestry")
                    {
                        // Any other node below "Rejestry": a "gd" group node also offers "Nowy
                        // rejestr", anything else offers Właściwości. Both kinds can be deleted
                        // and renamed.
                        MenuTreeItemNowy.Text = "Nowy rejestr";
                        MenuTreeItemUsun.Text = "Usuń grupę rejestrów";
                        MenuTreeItemNazwa.Text = "Zmień nazwę grupy rejestrów";
                        if (dzieci_stala == "gd")
                        {
                            MenuTreeItemNowy.Visible = true;
                        }
                        else
                        {
                            MenuTreeItemSep2.Visible = true;
                            MenuTreeItemWlas.Text = "Właściwości";
                            MenuTreeItemWlas.Visible = true;
                        }

                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        // If none of the branches match, no menu is shown for the node.
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (dzieci_stala == "ru")
                    {
                        MenuTreeItemNowy.Visible = false;
                        MenuTreeItemNowaGrupa.Visible = false;
                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemWlas.Text = "Właściwości";
                        MenuTreeItemNazwa.Text = "Zmień nazwę użytkownika";
                        MenuTreeItemUsun.Text = "Usuń użytkownika";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (wezel == "Użytkownicy")
                    {
                        MenuTreeItemNowy.Text = "Nowy użytkownik";
                        MenuTreeItemNowaGrupa.Text = "Nowa grupa użytkowników";
                        MenuTreeItemUsun.Text = "Usuń grupę użytkowników";
                        MenuTreeItemNowy.Visible = true;
                        MenuTreeItemNowaGrupa.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Text = "Słownik użytkowników";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (ojciec_nazwa == "Użytkownicy")
                    {
                        MenuTreeItemNowy.Text = "Nowy użytkownik";
                        MenuTreeItemUsun.Text = "Usuń grupę użytkowników";
                        MenuTreeItemNazwa.Text = "Zmień nazwę grupy użytkowników";
                        if (dzieci_stala == "gu")
                        {
                            MenuTreeItemNowy.Visible = true;
                        }
                        else
                        {
                            MenuTreeItemSep2.Visible = true;
                            MenuTreeItemWlas.Visible = true;
                            MenuTreeItemWlas.Text = "Właściwości";
                        }
                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (dzieci_stala == "rs")
                    {
                        MenuTreeItemNowy.Visible = false;
                        MenuTreeItemNowaGrupa.Visible = false;
                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemWlas.Text = "Właściwości";
                        MenuTreeItemNazwa.Text = "Zmień nazwę dokumentu";
                        MenuTreeItemUsun.Text = "Usuń dokument";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (wezel == "Dokumenty")
                    {
                        MenuTreeItemNowy.Text = "Nowy dokument";
                        MenuTreeItemNowaGrupa.Text = "Nowa grupa dokumentów";
                        MenuTreeItemUsun.Text = "Usuń grupę grupę dokumentów";
                        MenuTreeItemNowy.Visible = true;
                        MenuTreeItemNowaGrupa.Visible = true;
                        MenuTreeItemWlas.Visible = true;
                        MenuTreeItemSep2.Visible = true;
                        MenuTreeItemWlas.Text = "Słownik dokumentów";
                        menuTree.Show(treeMenu, e.Location);
                    }
                    else if (ojciec_nazwa == "Dokumenty")
                    {
                        MenuTreeItemNowy.Text = "Nowy dokument";
                        MenuTreeItemNazwa.Text = "Zmień nazwę grupy dokumentów";
                        MenuTreeItemUsun.Text = "Usuń grupę dokumentów";
                        if (dzieci_stala == "gs")
                        {
                            MenuTreeItemNowy.Visible = true;
                        }
                        else
                        {
                            MenuTreeItemSep2.Visible = true;
                            MenuTreeItemWlas.Text = "Właściwości";
                            MenuTreeItemWlas.Visible = true;
                        }
                        MenuTreeItemUsun.Visible = true;
                        MenuTreeItemNazwa.Visible = true;
                        menuTree.Show(treeMenu, e.Location);
                    }
                }
                // Cleared even when e.Node is null, so the flag never stays raised after this
                // handler.
                blok_after = false;
            }
        }

        /// <summary>
        /// Selects the node and opens what it stands for. Outside admin mode, nodes whose tag
        /// starts with "p", "r" or "g" open or re-target the karKADOK child form. Every other case,
        /// and any node in admin mode, is matched by text against the dictionary windows. A null
        /// node does nothing.
        /// </summary>
        private void TreeNodeRefresh(TreeNode node)
        {
            if (node != null)
            {
                treeMenu.SelectedNode = node;
                // node.Tag must be set; only its first character is used here, while the rest of
                // the layout comes from FunProg.TreeMenuNodeTag.
                string node_pr = node.Tag.ToString().Substring(0, 1);
                int rej_id = 0;
                int grupa_id = 0;

                string tag = FunProg.TreeMenuNodeTag(node);
                int stat_id = FunProg.TreeMenuNodeStatus(node);

                // sprawdza czy nie jest w grupie i czy nie ma jakiejs grupy z podgrupami
                if (!ParSys.TrybAdmin & (node_pr == "p" | node_pr == "r" | node_pr == "g"))
                {
                    // The id starts at the fourth character of the tag. Example: tag "rdx7" gives
                    // rej_id 7, typ_dok "d", modyfikacja "x"; a tag starting with "g" fills
                    // grupa_id instead and leaves rej_id at 0.
                    if (node_pr == "g")
                    {
                        grupa_id = Convert.ToInt32(tag.Substring(3));
                    }
                    else
                    {
                        rej_id = Convert.ToInt32(tag.Substring(3));
                    }

                    string typ_dok = tag.Substring(1, 1);
                    string modyfikacja = tag.Substring(2, 1);
                    string nalezy_do_txt = node.ToolTipText;

                    #region dokumenty klienta

                    // Only typ_dok "d" or "u" opens a window; other values fall through and
                    // nothing happens.
                    if (typ_dok == "d" | typ_dok == "u")
                    {
                        string reje = "";

                        // Collects the ids of "r" nodes among children and grandchildren into a
                        // comma list without repeats. Wrapping both sides in commas prevents
                        // partial hits, so "12" is not taken as present in ",112,". Example:
                        // children rdx3 and rdx12 plus grandchild rdx3 give "3,12,", trimmed below
                        // to "3,12".
                        foreach (TreeNode pod_node in node.Nodes)
                        {
                            if (pod_node.Tag.ToString().Substring(0, 1) == "r" && ("," + reje + ",").IndexOf("," + pod_node.Tag.ToString().Substring(3) + ",") == -1)
                            {
                                reje = reje + pod_node.Tag.ToString().Substring(3) + ",";
                            }
                            foreach (TreeNode pod_node2 in pod_node.Nodes)
                            {
                                if (pod_node2.Tag.ToString().Substring(0, 1) == "r" && ("," + reje + ",").IndexOf("," + pod_node2.Tag.ToString().Substring(3) + ",") == -1)
                                {
                                    reje = reje + pod_node2.Tag.ToString().Substring(3) + ",";
                                }
                            }
                        }
                        // Drops the trailing comma; an empty list stays empty.
                        if (reje.Length > 0)
                        {
                            reje = reje.Substring(0, reje.Length - 1);
                        }

                        // True only when Control alone is held; Ctrl+Shift compares unequal and
                        // gives false.
                        bool clean = (ModifierKeys == Keys.Control);
                        #region okienko
                        // akt_treemenu_tag keeps the raw tag of the node last opened and is passed
                        // on as the child form name.
                        akt_treemenu_tag = node.Tag.ToString();

                        ZamknijOknaMDI("karKADOK");
                        // One karKADOK instance is kept in form_dok: it is created on first use
                        // and re-targeted afterwards.
                        if (form_dok == null)
                        {
                            form_dok = new karKADOK(
                                panZasobnik, // panel gdzie ukrywać kapsułki
                                treeMenu,
                                rej_id,
                                akt_treemenu_tag,  // form_namechild
                                node.Text,  // form_title
                                node.FullPath,  // form_hint
                                node_pr,  // form_opcje1
                                grupa_id,  // form_opcje2
                                typ_dok,  // form_opcje3
                                modyfikacja,  // form_opcje4
                                stat_id,  // form_opcje5
                                nalezy_do_txt, // nalezy_do_txt
                                reje, //rejestry_naleza_do,
                                clean // clean
                                );

                            // The size is set before the form is maximized, taking off the side
                            // panel, the tree and a 5-pixel margin.
                            form_dok.Width = this.Width - panZasobnik.Width - treeMenu.Width - 5; // 5 - okraz z dwóch str
                            form_dok.Height = this.Height - menuGorne.Height - 5; // 5 - okraz z dwóch str

                            // MdiParent must be set before Show so that the form opens inside this
                            // window.
                            form_dok.MdiParent = this;
                            form_dok.WindowState = FormWindowState.Maximized;
                            form_dok.Show();
                        }
                        else
                        {
                            // Passes the same values as the constructor, except the panel and
                            // tree, which the existing form already holds.
                            form_dok.UstawRejestr(
                                rej_id,
                                akt_treemenu_tag,  // form_namechild
                                node.Text,  // form_title
                                node.FullPath,  // form_hint
                                node_pr,  // form_opcje1
                                grupa_id,  // form_opcje2
                                typ_dok,  // form_opcje3
                                modyfikacja,  // form_opcje4
                                stat_id, // form_opcje5
                                nalezy_do_txt, // nalezy_to_txt
                                reje, // rejestry_naleza_do
                                clean
                                );
                            form_dok.Show();
                            FunSys.OknaMDIUkryjInne(this, "karKADOK");
                        }
                        #endregion
                    }
                    #endregion
                }
                // slowniki
                else
                {
                    // Dictionary windows are chosen by the exact node text; unmatched texts do
                    // nothing.
                    if (treeMenu.SelectedNode.Text == "Kontakty")
                    {
                        menuKartotekaKontakty_Click(null, null);
                    }
                    else if (treeMenu.SelectedNode.Text == "Kontrahenci")
                    {
                        menuSlownikiKontrahenci_Click(null, null);
                    }
                    else if (treeMenu.SelectedNode.Text == "Grupy kontrahentów")
                    {
                        menuSlownikiGrupyKontrahentow_Click(null, null);
                    }
                    else if (treeMenu.SelectedNode.Text == "Przedstawiciele")
                    {
                        // In the "Standard" edition these two nodes do nothing.
                        if (ParSys.ProgramWersja == "Standard")
                        {
                            return;
                        }
                        menuSlownikiPrzedstawiciele_Click(null, null);
                    }
                    else if (treeMenu.SelectedNode.Text == "Grupy przedstawicieli")
                    {
                        if (ParSys.ProgramWersja == "Standard")
                        {
                            return;
                        }
                        menuSlownikiGrupyPrzedstawicieli_Click(null, null);
                    }
                }
            }
        }

        #endregion

        #region procedury menu lewe

        #region menu szybkie

        /// <summary>
        /// Acts on the text that treeMenu_NodeMouseClick gave the menu item. Each branch adds a
        /// placeholder child under right_aktnode with a tag ending in "x0" and opens its label for
        /// editing. treeMenu_AfterLabelEdit reads that "x0" tag as a new record and inserts it.
        /// </summary>
        private void MenuTreeItemNowy_Click(object sender, EventArgs e)
        {
            if (MenuTreeItemNowy.Text == "Nowy rejestr")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa rejestru)");
                treeMenu.SelectedNode.Expand();
                // "rdx" + 0 yields "rdx0", the exact tag treeMenu_AfterLabelEdit compares against
                // for a new register.
                node1.Tag = "rdx" + 0;
                // LabelEdit has to be on before BeginEdit, or the TreeView refuses to start
                // editing.
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
            else if (MenuTreeItemNowy.Text == "Nowy użytkownik")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa)");
                treeMenu.SelectedNode.Expand();
                node1.Tag = "rux" + 0;
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
            else if (MenuTreeItemNowy.Text == "Nowy dokument")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa dokumentu)");
                treeMenu.SelectedNode.Expand();
                node1.Tag = "rsx" + 0;
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
        }

        /// <summary>
        /// Same pattern as MenuTreeItemNowy_Click for groups, with "gdx0", "gux0" and "gsx0"
        /// placeholder tags that treeMenu_AfterLabelEdit turns into group inserts.
        /// </summary>
        private void MenuTreeItemNowaGrupa_Click(object sender, EventArgs e)
        {
            if (MenuTreeItemNowaGrupa.Text == "Nowa grupa rejestrów")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy rejestrów)");
                treeMenu.SelectedNode.Expand();
                node1.Tag = "gdx" + 0;
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
            else if (MenuTreeItemNowaGrupa.Text == "Nowa grupa użytkowników")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy użytkowników)");
                treeMenu.SelectedNode.Expand();
                node1.Tag = "gux" + 0;
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
            else if (MenuTreeItemNowaGrupa.Text == "Nowa grupa dokumentów")
            {
                treeMenu.SelectedNode = right_aktnode;
                TreeNode node1 = treeMenu.SelectedNode.Nodes.Add("(nazwa grupy dokumentów)");
                treeMenu.SelectedNode.Expand();
                node1.Tag = "gsx" + 0;
                treeMenu.LabelEdit = true;
                node1.BeginEdit();
                treeMenu.SelectedNode = node1;
            }
        }

        #endregion

        #region AfterLabelEdit
        // zapisanie nazwy

        // po modyfikacji nazwy wezla zapisuje nowa nazwe do TAG - mozna sel zmieniac edit na akceptacja exit
        // tag to rodzaj/gdzie/id

        private void treeMenu_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // czyszczenie pustego noda po usrodowaniu
            if (e.Label == null && e.Node.Text.Length == 0)
            {
                // e.Label is null when the edit ended without a change, so an empty node is a
                // placeholder left unnamed and is dropped.
                e.CancelEdit = true;
                treeMenu.LabelEdit = false;
                e.Node.Remove();
                if (!ParSys.TrybAdmin)
                {
                    // In normal mode akt_node_liczdok is appended to the text of whichever node is
                    // selected after the removal.
                    treeMenu.SelectedNode.Text += akt_node_liczdok;
                }
                return;
            }

            // The new name is the typed label, or the current node text when the label came back
            // null.
            if (e.Label != null || e.Node.Text.Length > 0)
            {
                string modif = "";
                string nowa_nazwa = "";
                if (e.Label == null)
                {
                    nowa_nazwa = e.Node.Text;
                }
                else
                {
                    nowa_nazwa = e.Label;
                }
                // tylko slowniki
                TreeNode ojciec = e.Node.Parent;
                // Climbs from the parent to the top-level node, whose text ("Rejestry",
                // "Użytkownicy", "Dokumenty") picks the table below.
                while (ojciec.Parent != null)
                {
                    ojciec = ojciec.Parent;
                }
                if (ParSys.TrybAdmin)
                {
                    // Names are cut to 30 characters, and apostrophes are doubled because the name
                    // is pasted into the SQL text as a quoted literal; "Rok 'A'" becomes "Rok
                    // ''A''".
                    if (nowa_nazwa.Length > 30)
                    {
                        nowa_nazwa = nowa_nazwa.Substring(0, 30);
                    }
                    nowa_nazwa = nowa_nazwa.Replace("'", "''");
                    modif = "";
                    int aktid = 0;
                    string sql = "";

                    // rejestry
                    if (ojciec.Text == "Rejestry")
                    {
                        // The id comes from the tag; a placeholder "rdx0" gives 0, which is
                        // replaced just below by the parent's id.
                        aktid = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
                        if (e.Node.Tag.ToString() == "rdx0")
                        {
                            aktid = 0;
                            // For a new register the parent group's tag id becomes grupa_id, so
                            // parent "gdx4" gives 4; a parent without a tag gives 0.
                            if (e.Node.Parent.Tag != null)
                            {
                                aktid = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3));
                            }
                            // New registers are stored with modyfikacja 'MA'.
                            sql = "INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (@nowe_id, '" + nowa_nazwa + "'," + aktid + ",'MA')";
                            // The new tag carries the id returned by the insert, for example
                            // "rdx15"; a failed insert returns 0, so "rdx0" (like an empty modif)
                            // means the statement did not succeed.
                            modif = "rdx" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(rej_id) FROM kan_rejestry");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "rd")
                        {
                            // A rename keeps the old tag in modif only when the update reports
                            // success; otherwise modif stays empty and the edit is cancelled.
                            sql = "UPDATE kan_rejestry SET nazwa = '" + nowa_nazwa + "' WHERE rej_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        // This second pair tests the same tag. Since the "rd" and "gd" prefixes
                        // differ, at most one of the two pairs sets modif.
                        if (e.Node.Tag.ToString() == "gdx0")
                        {
                            sql = "INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + nowa_nazwa + "')";
                            modif = "gdx" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(grupa_id) FROM kan_rejestry_grupy");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "gd")
                        {
                            sql = "UPDATE kan_rejestry_grupy SET nazwa = '" + nowa_nazwa + "' WHERE grupa_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        // Success means modif is non-empty and is not a placeholder. "gdx0" from a
                        // failed insert is rejected, while "rdx10" passes, because it ends in
                        // "10", not "x0".
                        if (modif.Length > 0 && !modif.EndsWith("x0"))
                        {
                            // CancelEdit stops the control from applying e.Label itself. The tree,
                            // a snapshot of it from TreeViewToList and the new tag are then handed
                            // to FunProg.TreeMenuRejestry.
                            e.Node.Tag = modif;
                            e.CancelEdit = true;
                            e.Node.EndEdit(false);
                            treeMenu.LabelEdit = false;

                            List<string> tmp = new List<string>();
                            // The snapshot is taken after the node already carries its new tag.
                            FunSys.TreeViewToList(treeMenu, ref tmp);

                            FunProg.TreeMenuRejestry(treeMenu, ojciec, modif, tmp);
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    // uzytkownik
                    else if (ojciec.Text == "Użytkownicy")
                    {
                        // Same flow as registers, against db_users and db_users_grupy, with the
                        // "ru"/"gu" prefixes.
                        aktid = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
                        if (e.Node.Tag.ToString() == "rux0")
                        {
                            aktid = 0;
                            if (e.Node.Parent.Tag != null)
                            {
                                aktid = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3));
                            }
                            // Each new user row also gets a login made by FunProg.LoginNowyUtworz,
                            // stored next to the name.
                            string nowylog = FunProg.LoginNowyUtworz();

                            sql = "INSERT INTO db_users (user_id, nazwa, login, grupa_id) VALUES (@nowe_id, '" + nowa_nazwa + "','" + nowylog + "'," + aktid + ")";
                            modif = "rux" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(user_id) FROM db_users");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "ru")
                        {
                            sql = "UPDATE db_users SET nazwa = '" + nowa_nazwa + "' WHERE user_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        if (e.Node.Tag.ToString() == "gux0")
                        {
                            sql = "INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + nowa_nazwa + "')";
                            modif = "gux" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(grupa_id) FROM db_users_grupy");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "gu")
                        {
                            sql = "UPDATE db_users_grupy SET nazwa = '" + nowa_nazwa + "' WHERE grupa_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        if (modif.Length > 0 && !modif.EndsWith("x0"))
                        {
                            e.Node.Tag = modif;
                            e.CancelEdit = true;
                            e.Node.EndEdit(false);
                            treeMenu.LabelEdit = false;

                            List<string> tmp = new List<string>();
                            FunSys.TreeViewToList(treeMenu, ref tmp);
                            FunProg.TreeMenuUzytkownicy(treeMenu, ojciec, modif, tmp);
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    // dokumenty
                    else if (ojciec.Text == "Dokumenty")
                    {
                        // Same flow as registers, against slo_dokumenty and slo_dokumenty_grupy,
                        // with the "rs"/"gs" prefixes.
                        aktid = Convert.ToInt32(e.Node.Tag.ToString().Substring(3));
                        if (e.Node.Tag.ToString() == "rsx0")
                        {
                            aktid = 0;
                            if (e.Node.Parent.Tag != null)
                            {
                                aktid = Convert.ToInt32(e.Node.Parent.Tag.ToString().Substring(3));
                            }
                            sql = "INSERT INTO slo_dokumenty (dok_id, nazwa, grupa_id) VALUES (@nowe_id, '" + nowa_nazwa + "'," + aktid + ")";
                            modif = "rsx" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(dok_id) FROM slo_dokumenty");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "rs")
                        {
                            sql = "UPDATE slo_dokumenty SET nazwa = '" + nowa_nazwa + "' WHERE dok_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        if (e.Node.Tag.ToString() == "gsx0")
                        {
                            sql = "INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (@nowe_id, '" + nowa_nazwa + "')";
                            modif = "gsx" + FunBaza.ExecuteInsertAutoId(sql, "SELECT max(grupa_id) FROM slo_dokumenty_grupy");
                        }
                        else if (e.Node.Tag.ToString().Substring(0, 2) == "gs")
                        {
                            sql = "UPDATE slo_dokumenty_grupy SET nazwa = '" + nowa_nazwa + "' WHERE grupa_id = " + aktid;
                            if (FunBaza.ExecuteNonQuery(sql))
                            {
                                modif = e.Node.Tag.ToString();
                            }
                        }

                        if (modif.Length > 0 && !modif.EndsWith("x0"))
                        {
                            e.Node.Tag = modif;
                            e.CancelEdit = true;
                            e.Node.EndEdit(false);
                            treeMenu.LabelEdit = false;

                            List<string> tmp = new List<string>();
                            FunSys.TreeViewToList(treeMenu, ref tmp);
                            FunProg.TreeMenuDokumenty(treeMenu, ojciec, modif, tmp);
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                }
                else
                {
                    // Outside admin mode, only status nodes are edited. Their tags carry the id
                    // after an underscore, and names are cut to 20 characters instead of 30.
                    if (e.Label != null)
                    {
                        if (e.Label.Length > 20)
                        {
                            nowa_nazwa = e.Label.Substring(0, 20);
                        }
                        nowa_nazwa = nowa_nazwa.Replace("'", "''");
                        // pos > 0 requires an underscore that is not the first character; a tag
                        // without one just cancels the edit.
                        int pos = e.Node.Tag.ToString().IndexOf("_");
                        if (pos > 0)
                        {
                            string aktid = e.Node.Tag.ToString().Substring(pos + 1);
                            string sql = "";

                            // nowy status
                            if (aktid == "0")
                            {
                                // The new status goes after the user's last one. If the current
                                // maximum kolejnosc for this user is 3, the new row gets 4.
                                int liczb = FunBaza.ExecuteSelectInt("SELECT max(kolejnosc) FROM slo_dokumenty_statusy WHERE user_id = " + ParSys.UserID, 0, 0);
                                liczb++;
                                sql = "INSERT INTO slo_dokumenty_statusy (stat_id, nazwa, kolejnosc, user_id) VALUES (@nowe_id, '" + nowa_nazwa + "', " + liczb + ", " + ParSys.UserID + ")";
                                string aktid_new = FunBaza.ExecuteInsertAutoId(sql, "SELECT max(stat_id) FROM slo_dokumenty_statusy ").ToString();

                                // "0" from ExecuteInsertAutoId means the insert did not give an
                                // id, so the edit is cancelled.
                                if (aktid_new != "0")
                                {
                                    // The node is retagged with the new id, for example "rdm_8",
                                    // before OdswiezTree runs.
                                    e.Node.Tag = "rdm_" + aktid_new;
                                    e.CancelEdit = true;
                                    e.Node.EndEdit(false);
                                    treeMenu.LabelEdit = false;
                                    OdswiezTree();
                                }
                                else
                                {
                                    e.CancelEdit = true;
                                }
                            }
                            // edytowanie starego - nowy status ma blokade MA
                            else
                            {
                                // The update is limited to statuses of the logged-in user through
                                // the user_id condition.
                                sql = "UPDATE slo_dokumenty_statusy SET nazwa = '" + nowa_nazwa + "' WHERE stat_id = " + aktid + " And user_id = " + ParSys.UserID;
                                if (FunBaza.ExecuteNonQuery(sql))
                                {
                                    e.CancelEdit = true;
                                    e.Node.EndEdit(false);
                                    treeMenu.LabelEdit = false;
                                    OdswiezTree();
                                }
                                else
                                {
                                    e.CancelEdit = true;
                                    // On failure the node text gets akt_node_liczdok appended, as
                                    // in the empty-node case above.
                                    treeMenu.SelectedNode.Text += akt_node_liczdok;
                                }
                            }
                        }
                        else
                        {
                            e.CancelEdit = true;
                        }
                    }
                    else
                    {
                        // A null label in normal mode means nothing was typed; editing is simply
                        // closed.
                        e.CancelEdit = true;
                        e.Node.EndEdit(false);
                    }
                }
            }
            else
            {
                e.CancelEdit = true;
            }
            // Whatever branch ran, label editing ends up switched off, so the next edit has to
            // come through a handler that turns it on again.
            treeMenu.LabelEdit = false;
            treeMenu.LabelEdit = true;
            treeMenu.LabelEdit = false;
        }
        #endregion

        // dwuklik w drzewku - wlasciwosci
        private void treeMenu_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // w trybie admin treeMenu odwzorowuje slowniki
            if (!ParSys.TrybAdmin)
            {
                // Double click opens properties only in admin mode, where the tree shows
                // dictionaries.
                return;
            }
            if (treeMenu.SelectedNode != null)
            {
                // DialogWlasciwosci works on right_aktnode, so the selected node is copied there
                // first.
                right_aktnode = treeMenu.SelectedNode;
                DialogWlasciwosci();
            }
        }

        #region popup

        /// <summary>
        /// The section-root tags "pdx0", "pux0" and "psx0" open the whole dictionary window; any
        /// other node goes to DialogWlasciwosci.
        /// </summary>
        private void MenuTreeItemWlas_Click(object sender, EventArgs e)
        {
            if (right_aktnode == null)
            {
                right_aktnode.Tag = "0";
            }
            if (right_aktnode.Tag.ToString() == "pdx0")
            {
                menuSlownikiRejestry_Click(sender, e);
            }
            else if (right_aktnode.Tag.ToString() == "pux0")
            {
                menuSlownikiUzytkownicy_Click(sender, e);
            }
            else if (right_aktnode.Tag.ToString() == "psx0")
            {
                menuSlownikiDokumenty_Click(sender, e);
            }
            else
            {
                DialogWlasciwosci();
            }
        }
        /// <summary>
        /// Opens the properties dialog that matches right_aktnode's prefix ("rd", "ru" or "rs"),
        /// passing the id taken from the tag. On OK it reloads the node text from the database.
        /// Other prefixes do nothing. The node is shown highlighted while the modal dialog is open.
        /// </summary>
        private void DialogWlasciwosci()
        {
            // Rejestr
            if (right_aktnode.Tag.ToString().Substring(0, 2) == "rd")
            {
                right_aktnode.BackColor = SystemColors.MenuHighlight;
                right_aktnode.ForeColor = SystemColors.HighlightText;

                int aktid = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
                Form dialog = new dlgWlasRejestr(aktid, right_aktnode.Text);
                // The dialog is moved next to the splitter only if it fits. Example: form 1200
                // wide, splitter right edge 300, so 1200 - 300 - 50 = 850 exceeds a 600-pixel
                // dialog, and Left becomes 323.
                if (this.Width - panMenuResize.Right - 50 > dialog.Width)
                {
                    dialog.Left = panMenuResize.Right + 23;
                }
                // ShowDialog blocks until the dialog closes, so the reload and color reset below
                // run afterwards.
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    // The name is read back from the table rather than from the dialog; "???" is
                    // passed as the default value.
                    right_aktnode.Text = FunBaza.ExecuteSelectStr("SELECT nazwa FROM kan_rejestry WHERE rej_id = " + aktid, "???");
                }
                // A form shown with ShowDialog is not disposed on closing, so it is disposed here.
                dialog.Dispose();
                right_aktnode.ForeColor = SystemColors.WindowText;
                right_aktnode.BackColor = SystemColors.Window;

            }
            // Użytkownik
            else if (right_aktnode.Tag.ToString().Substring(0, 2) == "ru")
            {
                right_aktnode.BackColor = SystemColors.MenuHighlight;
                right_aktnode.ForeColor = SystemColors.HighlightText;

                int aktid = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
                Form dialog = new dlgWlasUser(aktid);
                if (this.Width - panMenuResize.Right - 50 > dialog.Width)
                {
                    dialog.Left = panMenuResize.Right + 23;
                }
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    right_aktnode.Text = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + aktid, "???");
                }
                dialog.Dispose();
                right_aktnode.ForeColor = SystemColors.WindowText;
                right_aktnode.BackColor = SystemColors.Window;
            }
            // Dokument
            else if (right_aktnode.Tag.ToString().Substring(0, 2) == "rs")
            {
                right_aktnode.BackColor = SystemColors.MenuHighlight;
                right_aktnode.ForeColor = SystemColors.HighlightText;

                int aktid = Convert.ToInt32(right_aktnode.Tag.ToString().Substring(3));
                Form dialog = new dlgWlasDok(aktid, right_aktnode.Text);
                if (this.Width - panMenuResize.Right - 50 > dialog.Width)
                {
                    dialog.Left = panMenuResize.Right + 23;
                }
                dialog.ShowDialog();
                if (dialog.DialogResult == DialogResult.OK)
                {
                    right_aktnode.Text = FunBaza.ExecuteSelectStr("SELECT nazwa FROM slo_dokumenty WHERE dok_id = " + aktid, "???");
                }
                dialog.Dispose();
                right_aktnode.ForeColor = SystemColors.WindowText;
                right_aktnode.BackColor = SystemColors.Window;
            }
        }

        // zmiana nazwy
        private void MenuTreeItemNazwa_Click(object sender, EventArgs e)
        {
            // Turns label editing on and starts it for the right-clicked node;
            // treeMenu_AfterLabelEdit saves the result and switches editing off again.
            treeMenu.LabelEdit = true;
            right_aktnode.BeginEdit();

        }

        private void MenuTreeItemRozwin_Click(object sender, EventArgs e)
        {
            // Toggles by the node's real state, not by the "Rozwiń"/"Zwiń" text set in the
            // right-click handler.
            if (right_aktnode.IsExpanded)
            {
                right_aktnode.Collapse();
            }
            else
            { right_aktnode.Expand(); }

        }

        #endregion

        #endregion
    }
}
