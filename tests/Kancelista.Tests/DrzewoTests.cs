/*
 * Drives the main window's tree menu through its private handlers and checks what the user would
 * see. Each test seeds the database with Dane and then opens the window with Baza.OknoGlowne. It
 * reaches private controls by name with Ui.Pole and fires private event handlers with Ui.Wywolaj.
 * It then compares the tree rendered by Opis, the visible menu items, the messages collected by
 * Dialogi and the table rows read back by Wiersze. Prawy and PrawyStatus open a context menu the
 * way a right click does, which also makes that node the target of the next command run through
 * Polecenie. Nodes are always looked up by their Tag string through Wezel, never by position.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // The main window's tree menu behind the licence check: start-up tree and menus, modes, the tree's look,
    // the admin's editing of registers, users and document types, the user's own statuses.
    public class DrzewoTests
    {
        /// <summary>
        /// Finds the one node in the whole tree whose tag equals the given string; Single makes the
        /// test fail when no node or more than one node carries that tag.
        /// </summary>
        private static TreeNode Wezel(TreeView drzewo, string tag)
        {
            // Tag.ToString() throws on a node with a null tag, so every node reached here must
            // carry a tag.
            return KadokTests.Wezly(drzewo.Nodes).Single(n => n.Tag.ToString() == tag);
        }

        /// <summary>
        /// Renders a node collection as indented text so that a whole tree can be compared with one
        /// string; on an empty collection it returns "".
        /// </summary>
        private static string Opis(TreeNodeCollection w, string wciecie = "")
        {
            // Each node becomes its indent, its text, its tag in brackets, "+" when expanded and a
            // newline, followed by its children indented two more spaces; collapsed children are
            // still listed. For example, an expanded root "Rejestry" [pdx0] with one child "Pisma"
            // [rdx1] gives "Rejestry [pdx0]+\n  Pisma [rdx1]\n".
            return string.Concat(w.Cast<TreeNode>().Select(n => wciecie + n.Text + " [" + n.Tag + "]" + (n.IsExpanded ? "+" : "") + "\n" + Opis(n.Nodes, wciecie + "  ")));
        }

        // registers: "Pisma" (1, no group), "Faktury" (2) in group "Kancelaria", empty group "Archiwum"; users:
        // admin and "jan" in group "Sekretariat"; document type "Pismo"; the admin's held document entered today
        // and one sent to him by jan
        private static int Dane()
        {
            // Must run first, because the inserts below refer to register 1 and user 1.
            KadokTests.Rejestr();
            // jan's id is spliced into the SQL as text, so the rows stay right whatever id the
            // user gets.
            int jan = Baza.Uzytkownik("jan", "JK");
            // Each statement is asserted with its own text as the message, so a failing insert
            // names itself. Document 1 is dated today and held by user 1 with no recipient.
            // Document 2 comes from jan to user 1, and with this data the user tree later shows
            // "Wprowadzone (1)", "Mam do odbioru (1)" and "Posiadam (1)".
            foreach (string sql in new[] {
                "INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'Kancelaria'), (2, 'Archiwum')",
                "INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (2, 'Faktury', 1, 'MA')",
                "INSERT INTO db_users_grupy (grupa_id, nazwa) VALUES (1, 'Sekretariat')",
                "UPDATE db_users SET grupa_id = 1 WHERE user_id = " + jan,
                "INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma, user_id_do) VALUES (1, 1, '2024010000000010001', GETDATE(), 1, 0, 1, 1, 1, 1, NULL), (2, 1, '2024010000000020001', '2024-01-02', 1, 0, 1, " + jan + ", " + jan + ", " + jan + ", 1)" })
                Assert.True(FunBaza.ExecuteNonQuery(sql), sql);
            // Returned so that callers can build the other user's tags, as in "rum" + jan.
            return jan;
        }

        // A5/A6: an admin starting in admin mode gets the dictionaries tree and the admin menus; "Tryb użytkownika"
        // gives the user's tree (own trays with counts, groups, contractors, contacts), the user menus and the
        // Kartoteka menus, which open the documents; back in admin mode the document window is closed and the
        // mode is remembered on closing
        [Fact]
        public void StartTrybAdminaIUzytkownika()
        {
            Ui.Run(() =>
            {
                Dane();
                // true starts the window in admin mode, as the first tree assertion shows;
                // OknoGlowne() without it starts in user mode.
                mdiMenu menu = Baza.OknoGlowne(true);
                TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
                ToolStripSplitButton tryb = Ui.Pole<ToolStripSplitButton>(menu, "toolTryb");
                ToolStripMenuItem rej = Ui.Pole<ToolStripMenuItem>(menu, "menuKartotekaRejestry"), uzyt = Ui.Pole<ToolStripMenuItem>(menu, "menuKartotekaUzytkownicy");
                // Re-evaluated on every call, so each use reflects the current Available state; it
                // lists the Available item names in this fixed order, separated by commas.
                Func<string> menus = () => string.Join(",", new[] { "menuSlownikiRejestry", "menuSlownikiDokumenty", "mnuNarzBazy", "mnuRapGrupyRej", "mnuRapGrupyKon", "mnuRapStatusyDok", "mnuWidokTrybAdmin", "mnuWidokTrybUser" }
                    .Where(n => Ui.Pole<ToolStripItem>(menu, n).Available));
                // In admin mode the empty group Archiwum is listed, and the root "Dokumenty" holds
                // the document type "Pismo".
                Assert.Equal("Rejestry [pdx0]+\n  Archiwum [gdx2]\n  Kancelaria [gdx1]\n    Faktury [rdx2]\n  Pisma [rdx1]\nUżytkownicy [pux0]+\n  Administrator (ja) [rux1]\n  Sekretariat [gux1]\n    Użytkownik jan [rux2]+\nDokumenty [psx0]+\n  Pismo [rsx1]\n", Opis(drzewo.Nodes));
                // In admin mode only the dictionary, database and register-group report items
                // show, plus the switch to user mode.
                Assert.Equal("Tryb administratora|menuSlownikiRejestry,menuSlownikiDokumenty,mnuNarzBazy,mnuRapGrupyRej,mnuWidokTrybUser", tryb.Text + "|" + menus());

                // Clicking the split button itself, rather than its drop-down, toggles the mode.
                Ui.Wywolaj(menu, "toolTryb_ButtonClick", tryb, EventArgs.Empty);
                // In user mode the empty group Archiwum is gone and the admin's own node gains
                // four trays. Counts appear only where they are non-zero, so "Zadysponowane" has
                // none. "Dokumenty" gives way to "Kontrahenci" and "Kontakty".
                Assert.Equal("Rejestry [pdx0]+\n  Kancelaria [gdx1]\n    Faktury [rdx2]\n  Pisma [rdx1]\nUżytkownicy [pux0]+\n  Administrator (ja) [rux1]+\n    Wprowadzone (1) [ruw1]\n    Mam do odbioru (1) [ruo1]\n    Posiadam (1) [rum1]\n    Zadysponowane [rud1]\n"
                    + "  Sekretariat [gux1]\n    Użytkownik jan [rux2]+\nKontrahenci [0ko0]\nKontakty [0kn0]\n", Opis(drzewo.Nodes));
                Assert.Equal("Tryb użytkownika|mnuRapGrupyKon,mnuRapStatusyDok,mnuWidokTrybAdmin", tryb.Text + "|" + menus());
                // The Kartoteka drop-downs list the registers alphabetically and the users, each
                // under its node text.
                Assert.Equal("Faktury,Pisma|Administrator (ja),Użytkownik jan", string.Join(",", rej.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)) + "|" + string.Join(",", uzyt.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
                // Clicking the first register item, "Faktury", selects its node and opens the
                // document window, titled after the register.
                Ui.Wywolaj(menu, "menuKartotekaRejestry_DropDownItemClicked", rej, new ToolStripItemClickedEventArgs(rej.DropDownItems[0]));
                Assert.Equal("rdx2|Dokumenty - Faktury", drzewo.SelectedNode.Tag + "|" + Ui.Pole<karKADOK>(menu, "form_dok").Text);
                // Clicking the first user item, "Administrator (ja)", selects his "Posiadam" tray,
                // and the window title carries that tray's count.
                Ui.Wywolaj(menu, "menuKartotekaUzytkownicy_DropDownItemClicked", uzyt, new ToolStripItemClickedEventArgs(uzyt.DropDownItems[0]));
                karKADOK okno = Ui.Pole<karKADOK>(menu, "form_dok");
                Assert.Equal("rum1|Dokumenty - Posiadam (1)", drzewo.SelectedNode.Tag + "|" + okno.Text);

                // Switching back to admin mode disposes the open document window and clears the
                // form_dok field.
                Ui.Wywolaj(menu, "toolTrybAdmin_Click", null, EventArgs.Empty);
                Assert.True(okno.IsDisposed);
                Assert.Null(Ui.Pole<karKADOK>(menu, "form_dok"));
                Assert.Equal("Tryb administratora", tryb.Text);
                // Closing the window stores the current mode, which is "1" here for admin mode.
                menu.Close();
                Assert.Equal("1", FunReg.ProgKeyRead("Ostatni tryb admin", ""));
            });
        }

        // C4/C5: "Odśwież" (menu of the tree's empty area) rebuilds the tree with a register added meanwhile, keeping the collapsed branch and the
        // selection; "Zapamiętaj wygląd menu...": Tak stores the width, the expansion and the start node, which the
        // next mode switch restores, Nie restores the defaults, Anuluj stores nothing
        [Fact]
        public void OdswiezenieIWygladMenu()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
                // Collapsed and selected before the refresh, so the test can check that the
                // rebuild keeps both.
                drzewo.Nodes["Użytkownicy"].Collapse();
                drzewo.SelectedNode = Wezel(drzewo, "rdx1");
                // Added straight in the database with group 0, so only a rebuild can show it, and
                // it appears as a loose register.
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, modyfikacja) VALUES (3, 'Umowy', 0, 'MA')"));
                // A right press five pixels above the bottom edge lands below the last node. That
                // empty area opens menuTree2 instead of the node menu.
                Ui.Wywolaj(menu, "treeMenu_MouseDown", drzewo, new MouseEventArgs(MouseButtons.Right, 1, 5, drzewo.Height - 5, 0));
                ContextMenuStrip tlo = Ui.Pole<ContextMenuStrip>(menu, "menuTree2");
                Assert.True(tlo.Visible);
                // Closed before the command runs, as a click on the item would close it.
                tlo.Close();
                Ui.Wywolaj(menu, "menuTree2Odswiez_Click", null, EventArgs.Empty);
                Assert.Equal("Umowy", Wezel(drzewo, "rdx3").Text);
                Assert.Equal("rdx1", drzewo.SelectedNode.Tag);
                Assert.False(drzewo.Nodes["Użytkownicy"].IsExpanded);

                // Switches to admin mode, changes the expansion and the selection there, and
                // returns to user mode. The asserts after each answer then show what the switch
                // brings back.
                Action przelacz = () => { Ui.Wywolaj(menu, "toolTrybAdmin_Click", null, EventArgs.Empty); drzewo.Nodes["Użytkownicy"].Expand(); drzewo.SelectedNode = Wezel(drzewo, "rdx2"); Ui.Wywolaj(menu, "toolTrybUser_Click", null, EventArgs.Empty); };
                // The answers are consumed in order, one per "Zapamiętaj wygląd menu..." question:
                // Tak, then Nie, then Anuluj.
                using (Dialogi d = new Dialogi(null, DialogResult.Yes, DialogResult.No, DialogResult.Cancel))
                {
                    Ui.Wywolaj(menu, "menuTree2Szerokosc_Click", null, EventArgs.Empty);
                    Assert.StartsWith("Wygląd menu użytkownika: Zapamiętany zostanie wygląd menu", d.Wszystkie);
                    // Rereads the stored parameters, so TreeMenuSzerokosc shows what was just
                    // saved rather than a cached value.
                    ParProg.Odczyt();
                    Assert.Equal(drzewo.Width, ParProg.TreeMenuSzerokosc);
                    przelacz();
                    // After Tak, the saved state (Użytkownicy collapsed, rdx1 selected) wins over
                    // the changes made in admin mode.
                    Assert.False(drzewo.Nodes["Użytkownicy"].IsExpanded);
                    Assert.Equal("rdx1", drzewo.SelectedNode.Tag);

                    Ui.Wywolaj(menu, "menuTree2Szerokosc_Click", null, EventArgs.Empty);
                    ParProg.Odczyt();
                    // Nie stores a width of 0.
                    Assert.Equal(0, ParProg.TreeMenuSzerokosc);
                    przelacz();
                    // After Nie, the switch keeps the expansion and the selection made in admin
                    // mode.
                    Assert.True(drzewo.Nodes["Użytkownicy"].IsExpanded);
                    Assert.Equal("rdx2", drzewo.SelectedNode.Tag);
                    // Collapsed before the Anuluj answer to check that this state is not stored.
                    drzewo.Nodes["Użytkownicy"].Collapse();
                    Ui.Wywolaj(menu, "menuTree2Szerokosc_Click", null, EventArgs.Empty);
                    // All three questions were asked, one per click.
                    Assert.Equal(3, d.Teksty.Count);
                }
                // The stored keys still hold Nie's values ("0" and two empty strings), so Anuluj
                // wrote nothing.
                Assert.Equal("0||", FunReg.ProgSubKeyRead("Menu dokumentow", "Ustaw", "") + "|" + FunReg.ProgSubKeyRead("Menu dokumentow", "Rozwiniecie", "") + "|" + FunReg.ProgSubKeyRead("Menu dokumentow", "Start", ""));
            });
        }

        // the tree's context menu on a node as a right click in admin mode builds it: its items
        private static string Prawy(mdiMenu menu, TreeNode wezel)
        {
            // A right click on a node makes the handler rebuild menuTree for that node and leaves
            // the node as the target of the next command.
            Ui.Wywolaj(menu, "treeMenu_NodeMouseClick", wezel.TreeView, new TreeNodeMouseClickEventArgs(wezel, MouseButtons.Right, 1, 5, 5));
            ContextMenuStrip m = Ui.Pole<ContextMenuStrip>(menu, "menuTree");
            // Only Available items with text are listed, which leaves out separators; a disabled
            // item gets a trailing "-". For example, "Rozwiń-" is a disabled expand item on a node
            // without children.
            string pozycje = string.Join(",", m.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Text != "").Select(i => i.Text + (i.Enabled ? "" : "-")));
            // Closed so that the next call starts with the menu hidden.
            m.Close();
            return pozycje;
        }

        // a context menu item on a node, answering its questions; the messages
        private static string Polecenie(mdiMenu menu, TreeNode wezel, string polecenie, params DialogResult[] odpowiedzi)
        {
            // Called only for its side effect of targeting the node; the item list it returns is
            // discarded.
            Prawy(menu, wezel);
            // Each question takes the next answer in the list. With no answers the command is
            // expected to show only messages, such as a refusal.
            using (Dialogi d = new Dialogi(null, odpowiedzi))
            {
                // The messages are read inside the using block, before Dialogi is disposed.
                Ui.Wywolaj(menu, polecenie, null, EventArgs.Empty);
                return d.Wszystkie;
            }
        }

        // the label edit of the node ended with a text, as the tree ends it
        private static void Nazwa(mdiMenu menu, TreeNode wezel, string tekst)
        {
            // Ends the edit as if the user had typed the text and pressed Enter; the handler saves
            // the new name to the database, as later row checks show.
            Ui.Wywolaj(menu, "treeMenu_AfterLabelEdit", wezel.TreeView, new NodeLabelEditEventArgs(wezel, tekst));
        }

        // a node dragged (ItemDrag remembers its tag; its DoDragDrop waits for the mouse) over another and
        // dropped there if DragOver allows it
        private static DragDropEffects Upusc(mdiMenu menu, TreeNode co, TreeNode na)
        {
            // ItemDrag would store the tag and then block in DoDragDrop, so the private field is
            // set through reflection instead. Renaming that field breaks this helper.
            typeof(mdiMenu).GetField("treeMenu_DragSourceTag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(menu, co.Tag.ToString());
            // Scrolled into view so that Bounds describes where the node is drawn.
            na.EnsureVisible();
            // A point two pixels inside the target's top-left corner, converted to screen
            // coordinates because DragEventArgs carries those.
            Point p = na.TreeView.PointToScreen(new Point(na.Bounds.X + 2, na.Bounds.Y + 2));
            // Move is allowed and the effect starts at None, so DragOver must set Move for the
            // target to accept the drop.
            DragEventArgs e = new DragEventArgs(new DataObject(co), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.None);
            Ui.Wywolaj(menu, "treeMenu_DragOver", na.TreeView, e);
            // Drops only when DragOver accepted, mirroring the tree; the returned effect lets
            // callers check refusals.
            if (e.Effect == DragDropEffects.Move) Ui.Wywolaj(menu, "treeMenu_DragDrop", na.TreeView, e);
            return e.Effect;
        }

        /// <summary>
        /// Flattens a query result into one comparable string and returns "" when there are no
        /// rows.
        /// </summary>
        private static string Wiersze(string sql)
        {
            DbDataReader r = FunBaza.ExecuteReader(sql);
            string wynik = "";
            while (r.Read()) wynik += string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r[i].ToString())) + ";";
            r.Close();
            return wynik;
        }

        // C7-C10, C12: in admin mode a new register group and a register in it (name cut to 30 characters),
        // rename, expand/collapse; a group with registers and a register with documents are not deleted, others
        // after "Tak" only; a register dragged onto a group, onto the root (no group), not onto a register
        [Fact]
        public void RejestryWDrzewieAdministratora()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne(true);
                TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
                // The root of the registers offers collapse, new register, new group and the
                // dictionary.
                Assert.Equal("Zwiń,Nowy rejestr,Nowa grupa rejestrów,Słownik rejestrów", Prawy(menu, drzewo.Nodes["Rejestry"]));
                // The new group is selected and put into label editing at once.
                Ui.Wywolaj(menu, "MenuTreeItemNowaGrupa_Click", null, EventArgs.Empty);
                Assert.True(drzewo.SelectedNode.IsEditing);
                Nazwa(menu, drzewo.SelectedNode, "Umowy");
                // The new group got id 3 after the seeded groups 1 and 2, and it is empty, so its
                // expand item is disabled.
                Assert.Equal("Rozwiń-,Nowy rejestr,Usuń grupę rejestrów,Zmień nazwę grupy rejestrów", Prawy(menu, Wezel(drzewo, "gdx3")));
                // A new register in the selected group starts with a placeholder name.
                Ui.Wywolaj(menu, "MenuTreeItemNowy_Click", null, EventArgs.Empty);
                Assert.Equal("(nazwa rejestru)", drzewo.SelectedNode.Text);
                // This name is longer than 30 characters and keeps its apostrophes.
                Nazwa(menu, drzewo.SelectedNode, "Umowa o 'dzieło' z wykonawcą zewnętrznym");
                // Cut to exactly 30 characters, and the apostrophes are stored intact, as the rows
                // below confirm.
                Assert.Equal("Umowa o 'dzieło' z wykonawcą z", Wezel(drzewo, "rdx3").Text);
                // The "Rozwiń-" prefix is removed so that only the register's own commands are
                // compared.
                Assert.Equal("Usuń rejestr,Zmień nazwę rejestru,Właściwości", Prawy(menu, Wezel(drzewo, "rdx1")).Replace("Rozwiń-,", ""));
                // The rename command starts the label edit on the targeted node, and Nazwa ends
                // it.
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "rdx1"), "Pisma przychodzące");
                Prawy(menu, Wezel(drzewo, "gdx1"));
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "gdx1"), "Księgowość");
                // The renamed group keeps its id, and the new group Umowy has id 3.
                Assert.Equal("1|Księgowość;2|Archiwum;3|Umowy;", Wiersze("SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY grupa_id"));
                // Pisma stays loose with group 0, and the new register was created in group 3.
                Assert.Equal("1|Pisma przychodzące|0|MA;2|Faktury|1|MA;3|Umowa o 'dzieło' z wykonawcą z|3|MA;", Wiersze("SELECT rej_id, nazwa, grupa_id, modyfikacja FROM kan_rejestry ORDER BY rej_id"));
                Assert.Equal("Księgowość|Faktury", Wezel(drzewo, "gdx1").Text + "|" + Wezel(drzewo, "rdx2").Text);

                TreeNode ksieg = Wezel(drzewo, "gdx1");
                // An expanded node shows "Zwiń" in place of "Rozwiń", and the same command toggles
                // it.
                Assert.StartsWith("Zwiń,", Prawy(menu, ksieg));
                Ui.Wywolaj(menu, "MenuTreeItemRozwin_Click", null, EventArgs.Empty);
                Assert.False(ksieg.IsExpanded);

                // Refused without a question because the group still has registers; no answers are
                // supplied.
                Assert.Equal("Błąd usuwania grupy rejestrów: W grupie rejestrów: Księgowość istnieją zdefiniowane rejestry. Przesuń rejestry do innych grup lub usuń je i spróbuj ponownie.", Polecenie(menu, ksieg, "MenuTreeItemUsun_Click"));
                // Refused because documents exist in the register.
                Assert.Equal("Błąd usuwania rejestrów: W rejestrze: Pisma przychodzące istnieją dokumenty. Usuń dokumenty i spróbuj ponownie.", Polecenie(menu, Wezel(drzewo, "rdx1"), "MenuTreeItemUsun_Click"));
                // Nie keeps the register, which the following Tak then deletes; this also empties
                // Księgowość.
                Assert.Equal("Rejestr dokumentów: Rejestr dokumentów: >Faktury< zostanie usunięty z bazy danych. Usunąć rejestr?", Polecenie(menu, Wezel(drzewo, "rdx2"), "MenuTreeItemUsun_Click", DialogResult.No));
                Polecenie(menu, Wezel(drzewo, "rdx2"), "MenuTreeItemUsun_Click", DialogResult.Yes);
                // Tak deletes the empty group Archiwum.
                Assert.Equal("Grupa rejestrów dokumentów: Grupa rejestrów: Archiwum zostanie usunięta z bazy danych. Usunąć grupę rejestrów?", Polecenie(menu, Wezel(drzewo, "gdx2"), "MenuTreeItemUsun_Click", DialogResult.Yes));
                Assert.Equal("1|Księgowość;3|Umowy;", Wiersze("SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY grupa_id"));
                Assert.Equal("1;3;", Wiersze("SELECT rej_id FROM kan_rejestry ORDER BY rej_id"));
                // The "+" marks are removed and the text is cut at "Użytkownicy", so only the
                // register branch is compared.
                Assert.Equal("Rejestry [pdx0]\n  Księgowość [gdx1]\n  Umowy [gdx3]\n    Umowa o 'dzieło' z wykonawcą z [rdx3]\n  Pisma przychodzące [rdx1]\n", Opis(drzewo.Nodes).Replace("+", "").Split(new[] { "Użytkownicy" }, 0)[0]);

                // A register cannot be dropped onto another register or onto a user group.
                Assert.Equal(DragDropEffects.None, Upusc(menu, Wezel(drzewo, "rdx1"), Wezel(drzewo, "rdx3")));
                Assert.Equal(DragDropEffects.None, Upusc(menu, Wezel(drzewo, "rdx1"), Wezel(drzewo, "gux1")));
                // Dropping onto a register group moves the register there, in the tree and in the
                // database.
                Assert.Equal(DragDropEffects.Move, Upusc(menu, Wezel(drzewo, "rdx1"), Wezel(drzewo, "gdx1")));
                Assert.Equal("gdx1", Wezel(drzewo, "rdx1").Parent.Tag);
                // Dropping onto the root "Rejestry" makes the register loose, stored with group 0.
                Assert.Equal(DragDropEffects.Move, Upusc(menu, Wezel(drzewo, "rdx3"), drzewo.Nodes["Rejestry"]));
                Assert.Equal("1|1;3|0;", Wiersze("SELECT rej_id, grupa_id FROM kan_rejestry ORDER BY rej_id"));
                Assert.Equal("pdx0", Wezel(drzewo, "rdx3").Parent.Tag);
                // Dragging a group node leaves the remembered tag at the last register, so a group
                // drag does not overwrite it.
                Ui.Wywolaj(menu, "treeMenu_ItemDrag", drzewo, new ItemDragEventArgs(MouseButtons.Left, Wezel(drzewo, "gdx3")));
                Assert.Equal("rdx3", Ui.Pole<string>(menu, "treeMenu_DragSourceTag"));
            });
        }

        // G1-G4, F17-F20, C12: in admin mode a new user group and users in it and at the root (logins user0, user1),
        // document type groups and types; renames; a user in documents, a type in use and a non-empty group are not
        // deleted; a user and a type dragged into groups; the properties dialogs open from the menu and the node
        // shows the name saved there
        [Fact]
        public void UzytkownicyIDokumentyWDrzewieAdministratora()
        {
            Ui.Run(() =>
            {
                Dane();
                mdiMenu menu = Baza.OknoGlowne(true);
                TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
                // The users root offers the same four kinds of command as the registers root.
                Assert.Equal("Zwiń,Nowy użytkownik,Nowa grupa użytkowników,Słownik użytkowników", Prawy(menu, drzewo.Nodes["Użytkownicy"]));
                // The first user group created here gets id 2 after the seeded Sekretariat.
                Ui.Wywolaj(menu, "MenuTreeItemNowaGrupa_Click", null, EventArgs.Empty);
                Nazwa(menu, drzewo.SelectedNode, "Kadry");
                Assert.Equal("Rozwiń-,Nowy użytkownik,Usuń grupę użytkowników,Zmień nazwę grupy użytkowników", Prawy(menu, Wezel(drzewo, "gux2")));
                // A user created in Kadry becomes rux3 with login user0.
                Ui.Wywolaj(menu, "MenuTreeItemNowy_Click", null, EventArgs.Empty);
                Nazwa(menu, drzewo.SelectedNode, "Anna");
                // Targeting the root first creates the next user, rux4 with login user1, without a
                // group.
                Prawy(menu, drzewo.Nodes["Użytkownicy"]);
                Ui.Wywolaj(menu, "MenuTreeItemNowy_Click", null, EventArgs.Empty);
                Nazwa(menu, drzewo.SelectedNode, "Piotr");
                Assert.Equal("Usuń użytkownika,Zmień nazwę użytkownika,Właściwości", Prawy(menu, Wezel(drzewo, "rux3")).Replace("Rozwiń-,", ""));
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "rux3"), "Anna Nowak");
                Prawy(menu, Wezel(drzewo, "gux2"));
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "gux2"), "Kadry i płace");
                // Logins are numbered in order of creation, and the root user is stored with group
                // 0.
                Assert.Equal("3|Anna Nowak|user0|2;4|Piotr|user1|0;", Wiersze("SELECT user_id, nazwa, login, grupa_id FROM db_users WHERE user_id > 2 ORDER BY user_id"));
                Assert.Equal("2|Kadry i płace;", Wiersze("SELECT grupa_id, nazwa FROM db_users_grupy WHERE grupa_id = 2"));
                // jan is refused because documents carry him.
                Assert.Equal("Błąd usuwania użytkownika: Użytkownik: Użytkownik jan występuje w dokumentach. Dane użytkownika nie moga zostać usunięte z bazy. ", Polecenie(menu, Wezel(drzewo, "rux2"), "MenuTreeItemUsun_Click"));
                // Sekretariat is refused while jan is still in it.
                Assert.Equal("Błąd usuwania grupy użytkowników: W grupie użytkowników: Sekretariat istnieją użytkownicy. Przesuń użytkowników do innych grup lub usuń ich i spróbuj ponownie.", Polecenie(menu, Wezel(drzewo, "gux1"), "MenuTreeItemUsun_Click"));
                // Piotr has no documents, so Tak deletes him.
                Polecenie(menu, Wezel(drzewo, "rux4"), "MenuTreeItemUsun_Click", DialogResult.Yes);
                // A user cannot be dropped into a register group, only into a user group.
                Assert.Equal(DragDropEffects.None, Upusc(menu, Wezel(drzewo, "rux2"), Wezel(drzewo, "gdx1")));
                Assert.Equal(DragDropEffects.Move, Upusc(menu, Wezel(drzewo, "rux2"), Wezel(drzewo, "gux2")));
                // After the move jan belongs to group 2, which leaves Sekretariat empty.
                Assert.Equal("1|0;2|2;3|2;", Wiersze("SELECT user_id, grupa_id FROM db_users ORDER BY user_id"));
                // Now empty, Sekretariat is deleted after Tak.
                Polecenie(menu, Wezel(drzewo, "gux1"), "MenuTreeItemUsun_Click", DialogResult.Yes);
                Assert.Equal("2|Kadry i płace;", Wiersze("SELECT grupa_id, nazwa FROM db_users_grupy"));
                Prawy(menu, Wezel(drzewo, "rux3"));
                // The callback fills the properties dialog and saves it; the node then shows the
                // saved name.
                using (new Dialogi(f => { Ui.Pole<TextBox>(f, "txtnazwa").Text = "Anna Kowalska"; Ui.Pole<TextBox>(f, "txtsymbol").Text = "AK"; Ui.Pole<Button>(f, "butZapisz").PerformClick(); }))
                    Ui.Wywolaj(menu, "MenuTreeItemWlas_Click", null, EventArgs.Empty);
                Assert.Equal("Anna Kowalska", Wezel(drzewo, "rux3").Text);

                Assert.Equal("Zwiń,Nowy dokument,Nowa grupa dokumentów,Słownik dokumentów", Prawy(menu, drzewo.Nodes["Dokumenty"]));
                Ui.Wywolaj(menu, "MenuTreeItemNowaGrupa_Click", null, EventArgs.Empty);
                Nazwa(menu, drzewo.SelectedNode, "Przychodzące");
                // The first document group gets id 1, and its commands mirror those of the user
                // groups.
                Assert.Equal("Rozwiń-,Nowy dokument,Usuń grupę dokumentów,Zmień nazwę grupy dokumentów", Prawy(menu, Wezel(drzewo, "gsx1")));
                Ui.Wywolaj(menu, "MenuTreeItemNowy_Click", null, EventArgs.Empty);
                Nazwa(menu, drzewo.SelectedNode, "Faktura");
                Assert.Equal("Usuń dokument,Zmień nazwę dokumentu,Właściwości", Prawy(menu, Wezel(drzewo, "rsx2")).Replace("Rozwiń-,", ""));
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "rsx2"), "Faktura VAT");
                Prawy(menu, Wezel(drzewo, "gsx1"));
                Ui.Wywolaj(menu, "MenuTreeItemNazwa_Click", null, EventArgs.Empty);
                Nazwa(menu, Wezel(drzewo, "gsx1"), "Finanse");
                // The new type Faktura VAT went into group 1, while Pismo stays without a group.
                Assert.Equal("1|Pismo|0;2|Faktura VAT|1;", Wiersze("SELECT dok_id, nazwa, grupa_id FROM slo_dokumenty ORDER BY dok_id"));
                // Pismo is refused because documents of that type exist in registers.
                Assert.Equal("Błąd usuwania dokumentów: Dokument: Pismo istnieje w rejestrach dokumentów. Usuń dokumenty z rejestrów i spróbuj ponownie.", Polecenie(menu, Wezel(drzewo, "rsx1"), "MenuTreeItemUsun_Click"));
                Assert.Equal("Błąd usuwania grupy dokumentów: W grupie dokumentów: Finanse istnieją zdefiniowane dokumenty. Przesuń dokumenty do innych grup lub usuń je i spróbuj ponownie.", Polecenie(menu, Wezel(drzewo, "gsx1"), "MenuTreeItemUsun_Click"));
                // A document type can be dragged into a document group; here it fills Finanse.
                Assert.Equal(DragDropEffects.Move, Upusc(menu, Wezel(drzewo, "rsx1"), Wezel(drzewo, "gsx1")));
                Prawy(menu, Wezel(drzewo, "rsx2"));
                using (new Dialogi(f => { Ui.Pole<TextBox>(f, "txtnazwa").Text = "Faktura zakupu"; Ui.Pole<TextBox>(f, "txtsymbol").Text = "FZ"; Ui.Pole<Button>(f, "butZapisz").PerformClick(); }))
                    Ui.Wywolaj(menu, "MenuTreeItemWlas_Click", null, EventArgs.Empty);
                Assert.Equal("Faktura zakupu", Wezel(drzewo, "rsx2").Text);
                // Faktura zakupu is unused, so Tak deletes it, leaving only Pismo, now in Finanse.
                Polecenie(menu, Wezel(drzewo, "rsx2"), "MenuTreeItemUsun_Click", DialogResult.Yes);
                Assert.Equal("1|Pismo|1;", Wiersze("SELECT dok_id, nazwa, grupa_id FROM slo_dokumenty ORDER BY dok_id"));
            });
        }

        // the status menu as a right click on the selected node opens it in user mode: its items ("" when not shown)
        private static string PrawyStatus(mdiMenu menu, TreeNode wezel)
        {
            // Selected and scrolled into view so that its Bounds give a point on the node for the
            // mouse.
            wezel.EnsureVisible();
            wezel.TreeView.SelectedNode = wezel;
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Right, 1, wezel.Bounds.X + 2, wezel.Bounds.Y + 2, 0);
            // Both the press and the release are sent, as a real right click sends them, before
            // the menu state is read.
            Ui.Wywolaj(menu, "treeMenu_MouseDown", wezel.TreeView, e);
            Ui.Wywolaj(menu, "treeMenu_MouseUp", wezel.TreeView, e);
            ContextMenuStrip m = Ui.Pole<ContextMenuStrip>(menu, "menuStatus");
            // "" stands for a menu that did not show, for example on another user's node.
            string pozycje = m.Visible ? string.Join(",", m.Items.Cast<ToolStripItem>().Where(i => i.Available && i.Text != "").Select(i => i.Text + (i.Enabled ? "" : "-"))) : "";
            m.Close();
            return pozycje;
        }

        // F6-F10, C3: on his own "Posiadam" the user shows the statuses, defines new ones (names cut to 20
        // characters), renames one (not while an open document keeps unsaved changes), cannot delete one his
        // documents carry, deletes another after "Tak", moves them up and down; another user's node has no menu;
        // the Standard version shows no statuses (nor contacts)
        [Fact]
        public void StatusyWlasne()
        {
            // The version is changed near the end of the test, so it is saved here and restored in
            // finally, even when an assertion fails.
            string wersja = ParSys.ProgramWersja;
            try
            {
                Ui.Run(() =>
                {
                    int jan = Dane();
                    // Both options are stored before the window opens, so the tree is built with
                    // status counts and options for other users.
                    FunReg.ProgSubKeySave("Menu dokumentow", "Pokaz liczbe moich statusow", "1");
                    FunReg.ProgSubKeySave("Menu dokumentow", "Pokaz opcje innych", "1");
                    mdiMenu menu = Baza.OknoGlowne();
                    TreeView drzewo = Ui.Pole<TreeView>(menu, "treeMenu");
                    // jan's "Posiadam" node opens no status menu for the admin.
                    Assert.Equal("", PrawyStatus(menu, Wezel(drzewo, "rum" + jan)));
                    // Defining a status stays disabled until the statuses are shown.
                    Assert.Equal("Pokaż statusy dokumentów,Zdefiniuj nowy status-", PrawyStatus(menu, Wezel(drzewo, "rum1")));
                    // Showing the statuses is remembered under "Pokaz statusy moje".
                    Ui.Wywolaj(menu, "menuStatusyPokaz_Click", null, EventArgs.Empty);
                    Assert.Equal("1", FunReg.ProgSubKeyRead("Menu dokumentow", "Pokaz statusy moje", ""));
                    Assert.Equal("Zdefiniuj nowy status", PrawyStatus(menu, Wezel(drzewo, "rum1")));
                    // Each new status appears as the placeholder node rum1_0 until it is named.
                    // The second name is cut to 20 characters, giving "Pilne sprawy na dziś".
                    foreach (string nazwa in new[] { "Do opinii", "Pilne sprawy na dziś i na jutro" })
                    {
                        Ui.Wywolaj(menu, "menuStatusNowy_Click", null, EventArgs.Empty);
                        TreeNode nowy = Wezel(drzewo, "rum1_0");
                        Assert.Equal("(nazwa statusu)", nowy.Text);
                        Nazwa(menu, nowy, nazwa);
                    }
                    // Statuses are numbered in order of creation and belong to user 1.
                    Assert.Equal("1|Do opinii|1|1;2|Pilne sprawy na dziś|2|1;", Wiersze("SELECT stat_id, nazwa, kolejnosc, user_id FROM slo_dokumenty_statusy ORDER BY stat_id"));
                    // Document 1 gets status 1, and a third held document is added, so after the
                    // refresh "Posiadam" counts 2 and "Do opinii" counts 1.
                    Assert.True(FunBaza.ExecuteNonQuery("UPDATE kan_dokumenty SET stat_id = 1 WHERE kan_id = 1"));
                    Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma) VALUES (3, 1, '2024010000000030001', '2024-01-03', 1, 0, 1, 1, 1, 1)"));
                    // F5 rebuilds the tree, and it reads the new counts from the database.
                    Ui.Wywolaj(menu, "treeMenu_KeyDown", drzewo, new KeyEventArgs(Keys.F5));
                    // A status that no document carries shows no count.
                    Assert.Equal("Posiadam (2)|Do opinii (1)|Pilne sprawy na dziś", Wezel(drzewo, "rum1").Text + "|" + string.Join("|", Wezel(drzewo, "rum1").Nodes.Cast<TreeNode>().Select(n => n.Text)));

                    Assert.Equal("Zmień nazwę statusu,Usuń status,Przesuń wyżej,Przesuń niżej", PrawyStatus(menu, Wezel(drzewo, "rum1_1")));
                    // The window opened for the selected status lists only document 1, the one
                    // that carries that status.
                    karKADOK okno = Ui.Pole<karKADOK>(menu, "form_dok");
                    Assert.Equal(new[] { "1" }, KadokTests.Kolumna(okno, "kan_id"));
                    // A new document with text typed into it leaves unsaved changes in the open
                    // window.
                    Ui.Wywolaj(okno, "toolKADOK_butNowy_Click", null, EventArgs.Empty);
                    Ui.Pole<TextBox>(okno, "txtdok_dotyczy").Text = "Wniosek";
                    // The rename asks about saving the document first; Anuluj stops the rename
                    // before the label edit starts.
                    using (Dialogi d = new Dialogi(null, DialogResult.Cancel))
                    {
                        Ui.Wywolaj(menu, "menuStatusEdycja_Click", null, EventArgs.Empty);
                        Assert.StartsWith("Zapis danych dokumentu: Dane dokumentu:", d.Wszystkie);
                    }
                    Assert.False(Wezel(drzewo, "rum1_1").IsEditing);
                    // Once the changes are discarded, the rename goes ahead, and the edit shows
                    // the name without its count.
                    Ui.Wywolaj(okno, "butAnuluj_Click", null, EventArgs.Empty);
                    PrawyStatus(menu, Wezel(drzewo, "rum1_1"));
                    Ui.Wywolaj(menu, "menuStatusEdycja_Click", null, EventArgs.Empty);
                    Assert.Equal("Do opinii", Wezel(drzewo, "rum1_1").Text);
                    Nazwa(menu, Wezel(drzewo, "rum1_1"), "Opinia");
                    // The saved name gets its count back in the tree.
                    Assert.Equal("Opinia (1)", Wezel(drzewo, "rum1_1").Text);

                    PrawyStatus(menu, Wezel(drzewo, "rum1_2"));
                    // Moving a status up swaps its kolejnosc with its neighbour, in the tree and
                    // in the table.
                    Ui.Wywolaj(menu, "menuStatusWyzej_Click", null, EventArgs.Empty);
                    Assert.Equal("Pilne sprawy na dziś|Opinia (1)", string.Join("|", Wezel(drzewo, "rum1").Nodes.Cast<TreeNode>().Select(n => n.Text)));
                    Assert.Equal("1|2;2|1;", Wiersze("SELECT stat_id, kolejnosc FROM slo_dokumenty_statusy ORDER BY stat_id"));
                    PrawyStatus(menu, Wezel(drzewo, "rum1_1"));
                    Ui.Wywolaj(menu, "menuStatusNizej_Click", null, EventArgs.Empty);
                    PrawyStatus(menu, Wezel(drzewo, "rum1_2"));
                    Ui.Wywolaj(menu, "menuStatusNizej_Click", null, EventArgs.Empty);
                    // The two moves down bring the stored order back to 1 and 2.
                    Assert.Equal("1|1;2|2;", Wiersze("SELECT stat_id, kolejnosc FROM slo_dokumenty_statusy ORDER BY stat_id"));

                    // OK closes the refusal message. Then Nie keeps "Pilne sprawy na dziś", and
                    // Tak deletes it on the second try.
                    using (Dialogi d = new Dialogi(null, DialogResult.OK, DialogResult.No, DialogResult.Yes))
                    {
                        PrawyStatus(menu, Wezel(drzewo, "rum1_1"));
                        Ui.Wywolaj(menu, "menuStatusUsun_Click", null, EventArgs.Empty);
                        PrawyStatus(menu, Wezel(drzewo, "rum1_2"));
                        Ui.Wywolaj(menu, "menuStatusUsun_Click", null, EventArgs.Empty);
                        Ui.Wywolaj(menu, "menuStatusUsun_Click", null, EventArgs.Empty);
                        // The refusal names the status with its count, because document 1 still
                        // carries it.
                        Assert.Equal("Usuwanie statusu dokumentów: W bazie danych istnieją dokumenty oznaczone statusem: Opinia (1). Zmień status tych dokumentów lub usuń je i spróbuj ponownie.\n---\n"
                            + "Status dokumentów: Status: Pilne sprawy na dziś zostanie usunięty. Usunąć status?\n---\nStatus dokumentów: Status: Pilne sprawy na dziś zostanie usunięty. Usunąć status?", d.Wszystkie);
                    }
                    Assert.Equal("1|Opinia;", Wiersze("SELECT stat_id, nazwa FROM slo_dokumenty_statusy"));
                    Assert.Equal("Opinia (1)", string.Join("|", Wezel(drzewo, "rum1").Nodes.Cast<TreeNode>().Select(n => n.Text)));

                    // The Standard version is set before a rebuild.
                    ParSys.ProgramWersja = "Standard";
                    // After F5 in the Standard version, "Posiadam" has no status nodes and there
                    // is no "Kontakty" root.
                    Ui.Wywolaj(menu, "treeMenu_KeyDown", drzewo, new KeyEventArgs(Keys.F5));
                    Assert.Equal(0, Wezel(drzewo, "rum1").Nodes.Count);
                    Assert.Null(drzewo.Nodes["Kontakty"]);
                });
            }
            finally { ParSys.ProgramWersja = wersja; }
        }
    }
}
