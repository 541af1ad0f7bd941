/*
 * Runs the tree menu and the side panel panZasobnik of the main MDI form. Right-click delete
 * removes groups, registers, users and document types from the database and the tree after
 * checking that nothing depends on them. Admin-mode drag and drop moves an item node onto a group
 * node of the same kind, then rebuilds that branch. The panel can be widened or narrowed in steps,
 * and its drop-down menu is rebuilt from the controls it holds. Switching between user and
 * administrator mode sets ParSys.TrybAdmin first and then rebuilds the tree and menus from it;
 * right_aktnode, treeMenu_DragSourceTag, blok_after and the form_* fields are the state these
 * handlers share.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Kancelista
{
  public partial class mdiMenu : System.Windows.Forms.Form
  {
    /// <summary>
    /// Deletes right_aktnode, the node that was right-clicked. A node tagged "0" leaves only the
    /// tree. For other nodes, the first two tag characters pick one of six kinds and the text from
    /// index 3 on is the database id; a tag starting "gd" whose text from index 3 is "5" deletes
    /// grupa_id 5 from kan_rejestry_grupy. Group kinds (gd, gu, gs) are refused while they still
    /// have child nodes. Item kinds (rd, ru, rs) are refused while kan_dokumenty still refers to
    /// them.
    /// </summary>
    private void MenuTreeItemUsun_Click(object sender, System.EventArgs e)
    {
      // A "0" tag has no database row behind it, so the node is removed from the tree without a
      // query or a confirmation.
      if(right_aktnode.Tag.ToString()=="0")
      {
        right_aktnode.Remove();
        return;
      }
      // The highlight shows which node the following dialogs refer to; the colors are reset at the
      // end of the method.
      right_aktnode.BackColor = System.Drawing.SystemColors.MenuHighlight;
      right_aktnode.ForeColor = System.Drawing.SystemColors.HighlightText;
      string grupa = right_aktnode.Tag.ToString().Substring(0, 2);
      if (grupa == "gd")
      {
        // The check counts child nodes in the tree, not rows in the database, so it depends on the
        // tree showing every member of the group.
        if (right_aktnode.Nodes.Count > 0)
        {
          MessageBox.Show(this, "W grupie rejestrów: " + right_aktnode.Text + " istnieją zdefiniowane rejestry. Przesuń rejestry do innych grup lub usuń je i spróbuj ponownie.", "Błąd usuwania grupy rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          // MessageBoxDefaultButton.Button2 makes "No" the default, so pressing Enter does not
          // delete.
          if (MessageBox.Show(this, "Grupa rejestrów: " + right_aktnode.Text + " zostanie usunięta z bazy danych. Usunąć grupę rejestrów?", "Grupa rejestrów dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            // The node leaves the tree only when ExecuteNonQuery reports success, so a failed
            // delete keeps the tree and the database in step.
            if (FunBaza.ExecuteNonQuery("DELETE FROM kan_rejestry_grupy WHERE grupa_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.WaitCursor;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
      }

      if (grupa == "rd")
      {
        Cursor.Current = Cursors.WaitCursor;
        // Any kan_dokumenty row with this rej_id blocks the delete; the wait cursor covers the
        // lookup.
        if (FunBaza.Exists("SELECT * FROM kan_dokumenty WHERE rej_id = " + right_aktnode.Tag.ToString().Substring(3)))
        {
          Cursor.Current = Cursors.Default;
          MessageBox.Show(this, "W rejestrze: " + right_aktnode.Text + " istnieją dokumenty. Usuń dokumenty i spróbuj ponownie.", "Błąd usuwania rejestrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (MessageBox.Show(this, "Rejestr dokumentów: >" + right_aktnode.Text + "< zostanie usunięty z bazy danych. Usunąć rejestr?", "Rejestr dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            if (FunBaza.ExecuteNonQuery("DELETE FROM kan_rejestry WHERE rej_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.Default;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
        Cursor.Current = Cursors.Default;
      }

      if (grupa == "gu")
      {
        if (right_aktnode.Nodes.Count > 0)
        {
          MessageBox.Show(this, "W grupie użytkowników: " + right_aktnode.Text + " istnieją użytkownicy. Przesuń użytkowników do innych grup lub usuń ich i spróbuj ponownie.", "Błąd usuwania grupy użytkowników", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (MessageBox.Show(this, "Grupa użytkowników (komórka organizacyjna): " + right_aktnode.Text + " zostanie usunięta z bazy danych. Usunąć grupę użytkowników?", "Grupy użytkowników (komórki organizacyjne)", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            if (FunBaza.ExecuteNonQuery("DELETE FROM db_users_grupy WHERE grupa_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.WaitCursor;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
      }

      if (grupa == "ru")
      {
        Cursor.Current = Cursors.WaitCursor;
        // A user is blocked if the same id appears in any of the four user columns of
        // kan_dokumenty, whatever role it has there.
        if (FunBaza.Exists("SELECT * FROM kan_dokumenty WHERE user_id_wpr = " + right_aktnode.Tag.ToString().Substring(3) + " OR user_id_od = " + right_aktnode.Tag.ToString().Substring(3) + " OR user_id_ma = " + right_aktnode.Tag.ToString().Substring(3) + " OR user_id_do = " + right_aktnode.Tag.ToString().Substring(3)))
        {
          Cursor.Current = Cursors.Default;
          MessageBox.Show(this, "Użytkownik: " + right_aktnode.Text + " występuje w dokumentach. Dane użytkownika nie moga zostać usunięte z bazy. ", "Błąd usuwania użytkownika", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (MessageBox.Show(this, "Użytkownik: " + right_aktnode.Text + " zostanie usunięty z bazy danych. Usunąć użytkownika?", "Użytkownik", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            if (FunBaza.ExecuteNonQuery("DELETE FROM db_users WHERE user_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.WaitCursor;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
        Cursor.Current = Cursors.Default;
      }


      if (grupa == "gs")
      {
        if (right_aktnode.Nodes.Count > 0)
        {
          MessageBox.Show(this, "W grupie dokumentów: " + right_aktnode.Text + " istnieją zdefiniowane dokumenty. Przesuń dokumenty do innych grup lub usuń je i spróbuj ponownie.", "Błąd usuwania grupy dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (MessageBox.Show(this, "Grupa dokumentów: " + right_aktnode.Text + " zostanie usunięta z bazy danych. Usunąć grupę dokumentów?", "Grupa dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            if (FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_grupy WHERE grupa_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.WaitCursor;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
      }

      if (grupa == "rs")
      {
        Cursor.Current = Cursors.WaitCursor;
        // A document type is blocked while any kan_dokumenty row carries its dok_id.
        if (FunBaza.Exists("SELECT * FROM kan_dokumenty WHERE dok_id = " + right_aktnode.Tag.ToString().Substring(3)))
        {
          Cursor.Current = Cursors.Default;
          MessageBox.Show(this, "Dokument: " + right_aktnode.Text + " istnieje w rejestrach dokumentów. Usuń dokumenty z rejestrów i spróbuj ponownie.", "Błąd usuwania dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        else
        {
          if (MessageBox.Show(this, "Dokument: >" + right_aktnode.Text + "< zostanie usunięty z bazy danych. Usunąć dokument?", "Dokumenty", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
          {
            if (FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty WHERE dok_id = " + right_aktnode.Tag.ToString().Substring(3)))
            {
              Cursor.Current = Cursors.WaitCursor;
              right_aktnode.Remove();
              Cursor.Current = Cursors.Default;
            }
          }
        }
        Cursor.Current = Cursors.Default;
      }

      // Restores the normal colors whether the delete ran, was refused or was cancelled. After a
      // successful Remove, this only touches the detached node.
      right_aktnode.ForeColor = System.Drawing.SystemColors.WindowText;
      right_aktnode.BackColor = System.Drawing.SystemColors.Window;
    }

    /// <summary>
    /// Starts a drag only in administrator mode and only for nodes whose tag begins with "r", which
    /// are single items rather than groups. The tag is kept in treeMenu_DragSourceTag because
    /// DragOver matches kinds against it and DragDrop reads the id from it.
    /// </summary>
    private void treeMenu_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
    {
      if (!ParSys.TrybAdmin) { return; }
      TreeNode trv = (TreeNode)e.Item;
      treeMenu.SelectedNode = trv;
      if (trv==null || trv.Tag==null || trv.Tag.ToString().Substring(0,1) != "r")
      {
      }
      else
      {
        treeMenu_DragSourceTag = trv.Tag.ToString();
        treeMenu.DoDragDrop(e.Item, DragDropEffects.Move);
      }
    }

    /// <summary>
    /// blok_after stays true for the whole drag; DragDrop clears it again.
    /// </summary>
    private void treeMenu_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
    {
      e.Effect = DragDropEffects.Move;
      blok_after = true;
    }

    /// <summary>
    /// The effect starts as None, so a drop is refused over empty space, over a node without a long
    /// enough tag, and over a node of the wrong kind. e.X and e.Y are screen coordinates and must
    /// be converted before GetNodeAt.
    /// </summary>
    private void treeMenu_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
    {
      e.Effect = DragDropEffects.None;
      if (e.Data.GetData(typeof(TreeNode)) != null)
      {
        Point p = new Point(e.X, e.Y);
        p = treeMenu.PointToClient(p);
        TreeNode dropNode = treeMenu.GetNodeAt(p);
        if (dropNode != null && dropNode.Tag != null && dropNode.Tag.ToString().Length >= 3)
        {
          // A drop is allowed only on a node that does not start with "r", has the same kind
          // letter (second character) as the dragged node, and has "x" as its third character. So
          // a register can only move to a register group, a user to a user group, and so on. The
          // non-short-circuit & evaluates every Substring, so a node without a tag of at least
          // three characters is skipped above.
          if (dropNode.Tag.ToString().Substring(0, 1) != "r" & dropNode.Tag.ToString().Substring(1, 1) == treeMenu_DragSourceTag.Substring(1, 1) & dropNode.Tag.ToString().Substring(2, 1) == "x")
          {
            e.Effect = DragDropEffects.Move;
            // Selecting the hovered node marks the target, and DragDrop later starts its search
            // for the root from this selection.
            treeMenu.SelectedNode = dropNode;
          }
          else
          {
            e.Effect = DragDropEffects.None;
          }
        }
      }
    }

    /// <summary>
    /// Moves the dragged item into the target group by updating grupa_id. It then rebuilds the
    /// branch under the target's top-level node, passing the list of expanded nodes so the rebuilt
    /// tree keeps them open. It acts only when the last DragOver left the effect at Move.
    /// </summary>
    private void treeMenu_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
    {
      blok_after = false;
      if (e.Effect == DragDropEffects.Move)
      {
        Point p = new Point(e.X, e.Y);
        p = treeMenu.PointToClient(p);
        TreeNode target = treeMenu.GetNodeAt(p);
        TreeNode source = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
        if (source.Tag.ToString() != treeMenu_DragSourceTag)
        {
          System.Media.SystemSounds.Beep.Play();
        }

        // The id comes from the stored tag, not from the dragged node. Convert.ToInt32 throws if
        // the text from index 3 on is not a number, and an id of 0 or less skips the move.
        int Id = (Convert.ToInt32(treeMenu_DragSourceTag.Substring(3)));
        if (Id > 0)
        {
          TreeNode par = null;
          // par must be the top-level node that holds the branch to rebuild. A level-0 target is
          // that node itself; otherwise the loop climbs from the selected node's parent to the
          // root.
          if (target.Level == 0)
          {
            par = target;
          }
          else
          {
            par = treeMenu.SelectedNode.Parent;
            while (par.Parent != null) { par = par.Parent; }
          }

          // Gid is the target group's id, read from index 3 of its tag the same way as Id.
          int Gid = (Convert.ToInt32(target.Tag.ToString().Substring(3)));
          // The kind letter at index 1 picks the tables: "d" for registers, "u" for users, "s" for
          // document types. DragOver has already made sure the target has the same letter.
          if (treeMenu_DragSourceTag.Substring(1, 1) == "d")
          {
            string pSQL = "SELECT * FROM kan_rejestry_grupy WHERE grupa_id = " + Gid.ToString();
            // Gid 0 is accepted without a matching group row; any other Gid must exist in
            // kan_rejestry_grupy. The non-short-circuit | still runs the lookup when Gid is 0.
            if (Gid == 0 | FunBaza.Exists(pSQL))
            {
              pSQL = "UPDATE kan_rejestry SET grupa_id = " + Gid.ToString() + " WHERE rej_id = " + Id.ToString();
              if (FunBaza.ExecuteNonQuery(pSQL))
              {
                // The target is expanded before the expanded nodes are collected, so the group
                // that just received the item stays open after the rebuild.
                target.Expand();
                List<String> ListaRozwin = new List<string>();
                FunSys.TreeViewToList(treeMenu, ref ListaRozwin);
                FunProg.TreeMenuRejestry(treeMenu, par, target.Tag.ToString(), ListaRozwin);
              }
            }
          }
          else if (treeMenu_DragSourceTag.Substring(1, 1) == "u")
          {
            string pSQL = "SELECT * FROM db_users_grupy WHERE grupa_id = " + Gid.ToString();
            // Same rule as for registers: 0 or an existing row in db_users_grupy.
            if (Gid == 0 | FunBaza.Exists(pSQL))
            {
              pSQL = "UPDATE db_users SET grupa_id = " + Gid.ToString() + " WHERE user_id = " + Id.ToString();
              if (FunBaza.ExecuteNonQuery(pSQL))
              {
                target.Expand();
                List<String> ListaRozwin = new List<string>();
                FunSys.TreeViewToList(treeMenu, ref ListaRozwin);
                FunProg.TreeMenuUzytkownicy(treeMenu, par, target.Tag.ToString(), ListaRozwin);
              }
            }
          }
          else if (treeMenu_DragSourceTag.Substring(1, 1) == "s")
          {
            string pSQL = "SELECT * FROM slo_dokumenty_grupy WHERE grupa_id = " + Gid.ToString();
            // Same rule again, checked against slo_dokumenty_grupy.
            if (Gid == 0 | FunBaza.Exists(pSQL))
            {
              pSQL = "UPDATE slo_dokumenty SET grupa_id = " + Gid.ToString() + " WHERE dok_id = " + Id.ToString();
              if (FunBaza.ExecuteNonQuery(pSQL))
              {
                target.Expand();
                List<String> ListaRozwin = new List<string>();
                FunSys.TreeViewToList(treeMenu, ref ListaRozwin);
                FunProg.TreeMenuDokumenty(treeMenu, par, target.Tag.ToString(), ListaRozwin);
              }
            }
          }
        }
      }
    }

    private void menuZasobnikKontrahenci_Click(object sender, System.EventArgs e)
    {
      // Opens the slo_kontrahenci panel in panZasobnik for the active MDI child; the three empty
      // strings are passed through unchanged.
      FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "slo_kontrahenci", "", "", "");
    }

    private void ContextMenuTree_Closed(object sender, ToolStripDropDownClosedEventArgs e)
    {
      // Only the back color is reset here; MenuTreeItemUsun_Click resets both colors itself when
      // it runs.
      right_aktnode.BackColor = System.Drawing.SystemColors.Window;
    }

    private void menuZasobnik_DropDownOpening(object sender, EventArgs e)
    {
      // The items are rebuilt every time the menu opens, so the menu always matches the current
      // controls in panZasobnik. Controls without a Tag are left out.
      menuZasobnik.DropDownItems.Clear();
      ToolStripMenuItem mi;
      foreach(Control c in panZasobnik.Controls) 
      {
        if (c.Tag != null)
        {
          mi = new ToolStripMenuItem();
          mi.Text = c.Text;
          // The control's Tag is copied to the item so that SloZasobnik_Click can reopen the same
          // panel.
          mi.Tag = c.Tag;
          mi.Click += new System.EventHandler(this.SloZasobnik_Click);
          // The icon is picked by exact Text match; any other text gets the dictionary icon.
          if (c.Text == "Podgląd wydruku") { mi.Image = Kancelista.Properties.Resources.drukuj; }
          else if (c.Text == "Skaner") { mi.Image = Kancelista.Properties.Resources.skaner; }
          else if (c.Text == "Znajdź w tablicy") { mi.Image = Kancelista.Properties.Resources.szukaj; }
          else if (c.Text == "Pomoc") { mi.Image = Kancelista.Properties.Resources.pomoc; }
          else { mi.Image = Kancelista.Properties.Resources.slownik; }
          menuZasobnik.DropDownItems.Add(mi);
        }
      }
      // The "(pusty)" placeholder is added with Add(string), so it has no click handler and does
      // nothing when chosen.
      if(menuZasobnik.DropDownItems.Count == 0) { menuZasobnik.DropDownItems.Add("(pusty)"); }
    }

    private void SloZasobnik_Click(object sender, System.EventArgs e)
    {
      ToolStripMenuItem mi = (ToolStripMenuItem)sender;
      // Reopens the panel whose tag was copied onto the menu item in menuZasobnik_DropDownOpening.
      FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, mi.Tag.ToString(), "", "", "");
    }



    private void toolPion_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      // The left button widens the panel; any other button narrows it.
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      { toolPionLewo_Click(sender, e); }
      else
      { toolPionPrawo_Click(sender, e); }
    }

    private void toolPionLewo2_Click(object sender, System.EventArgs e)
    {
      toolPionLewo_Click(sender, e);
    }

    private void toolPionLewo_Click(object sender, System.EventArgs e)
    {
      this.ZasobnikPrzesunLewo();
    }

    /// <summary>
    /// Widens panZasobnik by one step, based on its current width ParSys.RunTimeSzerZasobnik and
    /// the available width RunTimeSzerPanel. With a panel of 1000 and RunTimeSzerDok of 300, a
    /// width below 700 goes to 700, below 750 goes to 750, below 1000 goes to 983, and 1000 or more
    /// stays. With RunTimeSzerDok of 100 the first step is 900, so the 0.75 step can never be
    /// reached.
    /// </summary>
    public void ZasobnikPrzesunLewo()
    {
      // Nothing happens while the panel holds one control or none.
      if (panZasobnik.Controls.Count > 1)
      {
        // Redrawing is locked here and unlocked by the IntPtr.Zero call at the end, so the resize
        // is drawn once.
        FunSys.LockWindowUpdate(this.Handle);
        if (ParSys.RunTimeSzerZasobnik < ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok)
        {
          panZasobnik.Width = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
        }
        else if (ParSys.RunTimeSzerZasobnik < (int)(0.75f * ParSys.RunTimeSzerPanel))
        {
          panZasobnik.Width = (int)(0.75f * ParSys.RunTimeSzerPanel);
        }
        else if (ParSys.RunTimeSzerZasobnik < ParSys.RunTimeSzerPanel)
        {
          // The 17 pixels subtracted leave part of the panel width uncovered rather than filling
          // it completely.
          panZasobnik.Width = ParSys.RunTimeSzerPanel - 17;
        }
        this.Refresh();
        this.Update();
        panZasobnik.Focus();
        FunSys.LockWindowUpdate(IntPtr.Zero);
      }
    }

    private void toolPionPrawo2_Click(object sender, System.EventArgs e)
    {
      toolPionPrawo_Click(sender, e);
    }

    /// <summary>
    /// Narrows panZasobnik by one step. With a panel of 1000 and RunTimeSzerDok of 300, a width of
    /// 983 goes to 700, and 700 or less goes to ParProg.ZasobnikMinSzer. Unlike widening, it runs
    /// even when the panel is empty.
    /// </summary>
    private void toolPionPrawo_Click(object sender, System.EventArgs e)
    {
      FunSys.LockWindowUpdate(this.Handle);
      if (ParSys.RunTimeSzerZasobnik > ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok)
      {
        panZasobnik.Width = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
      }
      else
      {
        panZasobnik.Width = ParProg.ZasobnikMinSzer;
      }
      this.Update();
      panZasobnik.Focus();
      FunSys.LockWindowUpdate(IntPtr.Zero);
    }

    /// <summary>
    /// Handles the right button only. blok_after is set here and cleared in treeMenu_MouseUp. A
    /// click on empty space shows menuTree2. In administrator mode a click on a node only selects
    /// it, since the context menu attached to the tree handles the rest. For ordinary users, the
    /// status menu appears only on an already selected node whose tag begins with "rum".
    /// </summary>
    private void treeMenu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        blok_after = true;
        TreeViewHitTestInfo info;
        TreeNode theNode;
        info = treeMenu.HitTest(e.X, e.Y);
        if (info.Node == null)
        {
          // Menu kliknięcia nie przypisane do pozycji tablicy
          menuTree2.Show(treeMenu, e.Location);
        }
        else
        {
          theNode = info.Node;
          if (ParSys.TrybAdmin)
          {
            treeMenu.SelectedNode = theNode;
            return;
          }

          // kliknięcie prawym przyciskiem myszy - zwykly użytkownik
          string s = theNode.Tag.ToString().Substring(0, 4);
          // The node must already be selected, so the first right-click on a node does not open
          // the status menu.
          if (theNode.IsSelected && s.Substring(0,3) == "rum")
          {
            string uid = "";
            // An underscore after index 0 marks a status entry: for "rum7_3" the user id is the
            // text between index 3 and the underscore, "7". Without an underscore, as in "rum7",
            // the id is everything from index 3.
            int i = theNode.Tag.ToString().IndexOf("_");
            if (i > 0)
            {
              menuStatusyWlacz.Visible = false;
              menuStatusNowy.Visible = false;
              menuStatusEdycja.Visible = true;
              menuStatusUsun.Visible = true;
              menuStatusSep1.Visible = true;
              menuStatusWyzej.Visible = true;
              menuStatusNizej.Visible = true;
              uid = theNode.Tag.ToString().Substring(3, (i - 3));
            }
            else
            {
              menuStatusNowy.Visible = true;
              // "New" is enabled only when ParProg.TreeMenuMojeStatusy is on; otherwise the menu
              // offers menuStatusyWlacz so the user can switch it on.
              if (ParProg.TreeMenuMojeStatusy)
              {
                menuStatusNowy.Enabled = true;
                menuStatusyWlacz.Visible = false;
              }
              else
              {
                menuStatusNowy.Enabled = false;
                menuStatusyWlacz.Visible = true;
              }
              menuStatusEdycja.Visible = false;
              menuStatusUsun.Visible = false;
              menuStatusSep1.Visible = false;
              menuStatusWyzej.Visible = false;
              menuStatusNizej.Visible = false;
              uid = theNode.Tag.ToString().Substring(3);
            }
            // The status menu opens only for nodes that belong to the logged-in user.
            if (uid == ParSys.UserID.ToString())
            {
              this.menuStatus.Show(treeMenu, e.Location);
            }
          }
        }
      }
    }

    private void treeMenu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      blok_after = false;
    }


    private void menuTree2Szerokosc_Click(object sender, System.EventArgs e)
    {
      // Yes saves the layout under "Menu dokumentow" with flag "1", the tree width and the
      // selected node's tag as the start node. No saves flag "0" with width 0 and no start node,
      // which restores the defaults. Cancel does nothing.
      DialogResult rr = MessageBox.Show(this, "Zapamiętany zostanie wygląd menu użytkownika. Zapisana zostanie szerokość menu, atrybuty rozwinięcia/zwinięcia elementów oraz element startowy.\n[Tak] - zapamiętać wygląd menu\n[Nie] - przywrócić ustawienia standardowe\n[Anuluj] - rezygnacja z operacji", "Wygląd menu użytkownika", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
      if (rr == DialogResult.Yes)
      {
        string StartId = "";
        if (treeMenu.SelectedNode != null) { StartId = treeMenu.SelectedNode.Tag.ToString(); }
        FunSys.WygladTreeMenuZapisz("Menu dokumentow", treeMenu, "1", treeMenu.Width, StartId);
      }
      else if (rr == DialogResult.No)
      {
        FunSys.WygladTreeMenuZapisz("Menu dokumentow", treeMenu, "0", 0, "");
      }
    }

    private void toolPionDrukuj_Click(object sender, System.EventArgs e)
    {
      menuKartotekaDrukuj_Click(sender, e);
    }

    private void toolPionSkanuj_Click(object sender, System.EventArgs e)
    {
      FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_skaner", "", "", "");
    }

    private void toolPionZnajdz_Click(object sender, System.EventArgs e)
    {
      FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_znajdz", "", "", "");
    }

    private void mdiMenu_MdiChildActivate(object sender, System.EventArgs e)
    {
      // Refreshes the panel's grid link for the new active child before the buttons are updated.
      FunProg.ZasobnikAktualGrid(this.ActiveMdiChild, panZasobnik);

      // przycisk "Odszukaj w tablicy"
      if (this.ActiveMdiChild==null) 
      { 
        // With no MDI child open there is nothing to search or print, so the contractors panel is
        // removed and both buttons are disabled.
        FunProg.ZasobnikUsun(panZasobnik, "slo_kontrahenci");
        toolPionZnajdz.Enabled = false; 
        toolPionDrukuj.Enabled = false;
        return; 
      }
      // inne okna
      toolPionZnajdz.Enabled = true;
      toolPionDrukuj.Enabled = true;
    }


    public void SetBindSource(BindingSource bind)
    {
      // Uses the same refresh as MdiChildActivate, based on the active child, not on the value
      // passed in.
      FunProg.ZasobnikAktualGrid(this.ActiveMdiChild, panZasobnik);
    }

    private void panZasobnik_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
    {
      // A second control in the panel enables the widening buttons and the panel menu.
      if (panZasobnik.Controls.Count > 1)
      {
        toolPionLewo.Enabled = true;
        toolPionLewo2.Enabled = true;
        menuZasobnik.Enabled = true;
      }
    }

    private void panZasobnik_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
    {
      // While more than one control remains, the control at index Count-2 is reopened by its tag
      // through ZasobnikOtworz.
      if (panZasobnik.Controls.Count > 1)
      {
        toolPionLewo.Enabled = true;
        toolPionLewo2.Enabled = true;
        if(panZasobnik.Controls[panZasobnik.Controls.Count-2].Tag != null)
        {
          string Tag = panZasobnik.Controls[panZasobnik.Controls.Count - 2].Tag.ToString();
          FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, Tag, "", "", "");
        }
      }
      else
      {
        // With one control or none left, the widening controls are disabled and the panel snaps
        // back to its minimum width.
        toolPionLewo.Enabled = false;
        toolPionLewo2.Enabled = false;
        menuZasobnik.Enabled = false;
        panZasobnik.Width = ParProg.ZasobnikMinSzer;
      }
      // The tree selection follows the form title. IndexOf > 0 needs the bracketed text after the
      // first character. "[Dokumenty" restores akt_treemenu_tag with blok_after set; the other two
      // select fixed tags.
      if(this.Text.IndexOf("[Dokumenty") > 0)
      {
        blok_after = true;
        FunProg.TreeMenuSelectNode(treeMenu, akt_treemenu_tag);
      }
      else  if (this.Text.IndexOf("[Kontrahenci") > 0)
      {
        FunProg.TreeMenuSelectNode(treeMenu, "0ko0");
      }
      else if (this.Text.IndexOf("[Rejestry") > 0)
      {
        FunProg.TreeMenuSelectNode(treeMenu, "0re0");
      }
    }

    private void toolTryb_ButtonClick(object sender, System.EventArgs e)
    {
      // The button text shows the current mode, so a click switches to the other mode.
      if (toolTryb.Text == "Tryb użytkownika")
      { this.mnuWidokTrybAdmin_Click(sender, e); }
      else
      { this.mnuWidokTrybUser_Click(sender, e); }
    }

    private void toolTrybUser_Click(object sender, System.EventArgs e)
    {
      this.mnuWidokTrybUser_Click(sender, e);
    }


    private void mnuWidokTrybUser_Click(object sender, System.EventArgs e)
    {
      toolTryb.Text = "Tryb użytkownika";
      toolTryb.Image = toolTrybUser.Image;
      // The flag must be set before OdswiezTree and UstawAdminTryb, because both read
      // ParSys.TrybAdmin.
      ParSys.TrybAdmin = false;
      panTreeMenu.Update();
      OdswiezTree();
      FunSys.WygladTreeMenuOdczyt("Menu dokumentow", treeMenu);
      // Copies the rebuilt tree into the top menus for registers and users.
      TreeMenuToTopMenu(treeMenu, menuKartotekaRejestry, menuKartotekaUzytkownicy);
      UstawAdminTryb();
      FunProg.ZasobnikUsun(panZasobnik, "pan_help");
    }

    private void toolTrybAdmin_Click(object sender, System.EventArgs e)
    {
      this.mnuWidokTrybAdmin_Click(sender, e);
    }

    private void mnuWidokTrybAdmin_Click(object sender, System.EventArgs e)
    {
      toolTryb.Text = "Tryb administratora";
      // The open document forms are closed, disposed and set to null. The null checks later in
      // this method and in DokumentyMoznaZamknac then skip them.
      if (form_dok!=null) 
      { 
        form_dok.Close();
        form_dok.Dispose();
        form_dok = null;
      }
      if (form_kon!=null) 
      { 
        form_kon.Close(); 
        form_kon.Dispose();
        form_kon = null;
      }
      if (form_prz!=null) 
      { 
        form_prz.Close(); 
        form_prz.Dispose();
        form_prz = null;
      }
      if (form_knt!=null) 
      { 
        form_knt.Close(); 
        form_knt.Dispose();
        form_knt = null;
      }
      if(panZasobnik.Width > ParProg.ZasobnikMinSzer)
      {
        panZasobnik.Width = ParProg.ZasobnikMinSzer;
        this.Update();
      }
      toolTryb.Text = "Tryb administratora";
      toolTryb.Image = toolTrybAdmin.Image;
      // The flag is set before TreeMenuPopulate, so the tree is built for the administrator. The
      // empty list means no node is expanded before the saved layout is read.
      ParSys.TrybAdmin = true;
      panTreeMenu.Update();
      List<String> ListaRozwin = new List<string>();
      TreeMenuPopulate(ListaRozwin);
      FunSys.WygladTreeMenuOdczyt("Menu dokumentow", treeMenu);
      if (form_dok!=null) { form_dok.Close(); }
      if (form_kon!=null) { form_kon.Close(); }
      this.Update();
      UstawAdminTryb();
      FunProg.ZasobnikUsun(panZasobnik, "pan_help");
      // Administrator mode ends by opening the help panel again, just after any old copy was
      // removed.
      toolPionPomoc_Click(sender, e);
    }

    private void UstawAdminTryb()
    {
      // Each visibility is taken from ParSys.TrybAdmin, so this must run after the flag changes.
      // Most items are shown only to administrators; the items set with ! only to users.
      menuSlownikiSep3.Visible = ParSys.TrybAdmin;
      menuSlownikiRejestry.Visible = ParSys.TrybAdmin;
      menuSlownikiRejestry.Visible = ParSys.TrybAdmin;
      menuSlownikiGrupyRejestrow.Visible = ParSys.TrybAdmin;
      menuSlownikiSep4.Visible = ParSys.TrybAdmin;
      menuSlownikiUzytkownicy.Visible = ParSys.TrybAdmin;
      menuSlownikiKomorki.Visible = ParSys.TrybAdmin;
      menuSlownikiSep5.Visible = ParSys.TrybAdmin;
      menuSlownikiDokumenty.Visible = ParSys.TrybAdmin;
      menuSlownikiGrupyDokumentow.Visible = ParSys.TrybAdmin;
      mnuNarzParProg.Visible = ParSys.TrybAdmin;
      mnuNarzSep1.Visible = ParSys.TrybAdmin;
      mnuNarzBazy.Visible = ParSys.TrybAdmin;
      mnuNarzArchiwizacja.Visible = ParSys.TrybAdmin;

      mnuWidokTrybAdmin.Visible = !ParSys.TrybAdmin;
      mnuWidokTrybUser.Visible = ParSys.TrybAdmin;
      mnuRapDokumenty.Visible = !ParSys.TrybAdmin;
      mnuRapSep1.Visible = true;
      mnuRapGrupyKon.Visible = !ParSys.TrybAdmin;
      mnuRapGrupyPrzed.Visible = !ParSys.TrybAdmin;
      mnuRapGrupyKnt.Visible = !ParSys.TrybAdmin;
      mnuRapStatusyDok.Visible = !ParSys.TrybAdmin;
      mnuRapSep2.Visible = false;
      mnuRapGrupyRej.Visible = ParSys.TrybAdmin;
      mnuRapGrupyUzyt.Visible = ParSys.TrybAdmin;
      mnuRapGrupyDok.Visible = ParSys.TrybAdmin;
      mnuRapSep3.Visible = ParSys.TrybAdmin;
      mnuRapRejestry.Visible = ParSys.TrybAdmin;
      mnuRapUzytkownicy.Visible = ParSys.TrybAdmin;
      // mnuRapDokumenty was also set to !ParSys.TrybAdmin above; this later assignment is the one
      // that stands.
      mnuRapDokumenty.Visible = ParSys.TrybAdmin;
      mnuRapSep4.Visible = ParSys.TrybAdmin;
      mnuRapStatDok.Visible = ParSys.TrybAdmin;
      mnuRapStatUzyt.Visible = ParSys.TrybAdmin;
    }

    private void treeMenu_Resize(object sender, System.EventArgs e)
    {
      // Keeps ParSys.RunTimeSzerTreeMenu equal to the tree's current width.
      ParSys.RunTimeSzerTreeMenu = this.treeMenu.Width;
    }

    private void toolPion_VisibleChanged(object sender, System.EventArgs e)
    {
      if(toolPion.Visible)
      { ParSys.RunTimeSzerToolPion = 0; }
      else
      { ParSys.RunTimeSzerToolPion = 0; }
    }

    private void treeMenu_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
    }

    /// <summary>
    /// Returns false if any open form refuses to close. Null forms count as agreeing, so with none
    /// open the result is true.
    /// </summary>
    private bool DokumentyMoznaZamknac()
    {
      bool Wynik = true;
      // Each open form is asked in turn until one refuses; a refusal is the result.
      if (form_dok != null) { Wynik = form_dok.DokumentMoznaZamknac(); }
      if (form_kon != null) { Wynik = Wynik && form_kon.DokumentMoznaZamknac(); }
      if (form_prz != null) { Wynik = Wynik && form_prz.DokumentMoznaZamknac(); }
      if (form_knt != null) { Wynik = Wynik && form_knt.DokumentMoznaZamknac(); }
      return Wynik;
    }

  }
}
