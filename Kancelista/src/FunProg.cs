/*
 * Builds the tree menus of registers, users and document types from an OLE DB database, adds the
 * document counts shown beside user menu nodes, keeps repository files with "_wersje" and
 * "_usuniete" subfolders, builds register numbers from templates, and opens or reuses forms docked
 * in a side panel. Each tree builder reads the top-level rows (ungrouped items plus groups) in one
 * UNION query and then calls a Sub method for each group on the same open connection, passing the
 * selected node back by ref. Node tags hold a two-letter kind, then "x" or an option letter, then
 * an id, and optionally "_" plus a status id; the refresh, select and parse helpers all rely on
 * that layout. Access limits come from comma-separated id lists in ParSys that are spliced into
 * SQL text. Collapse state is driven by a caller-supplied list of node paths with "0" appended.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.IO;

namespace Kancelista
{
    /// <summary>
    /// Static helpers with no fields of their own; every setting they use is read from ParSys,
    /// ParProg and ParBaza, so results depend on the logged-in user and mode at the time of the
    /// call.
    /// </summary>
    public class FunProg
    {
        // ----------------------------------------------------------------------------
        // Menu Sejfik : Rejestry
        // ----------------------------------------------------------------------------
        public static void TreeMenuRejestry(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            // Declared outside the try so the error handler can report the text of the query that
            // failed.
            string strQry = "";

            // The connection is opened before the try, so a failure to open does not go through
            // FunSys.ErrorHandler but reaches the caller; the using block disposes the connection
            // on every path.
            using (OleDbConnection dbCon = new OleDbConnection(ParSys.BazaConStr))
            {
                dbCon.Open();

                try
                {
                    TreeNode nodesel = null;

                    // Only the children are cleared; par_node itself and its Tag stay, so repeated
                    // calls rebuild the branch without duplicating nodes.
                    par_node.Nodes.Clear();
                    string peJoin = "";

                    // "wszystkie" or admin mode means no filter; an empty access string gives
                    // rej_id = -1, which keeps no register unless one has that id; anything else
                    // is used as a comma-separated id list, e.g. "3,7" gives "And
                    // kan_rejestry.rej_id in (3,7)".
                    if (ParSys.UserDosRejestry == "wszystkie" | ParSys.TrybAdmin)
                    {
                        peJoin = "";
                    }
                    else if (ParSys.UserDosRejestry.Length == 0)
                    {
                        peJoin = "And kan_rejestry.rej_id = -1 ";
                    }
                    else
                    {
                        peJoin = "And kan_rejestry.rej_id in (" + ParSys.UserDosRejestry + ")";
                    }

                    // The first SELECT gives ungrouped registers (grupa_id = 0) as 'rd' rows. The
                    // second gives 'gd' group rows, but only groups joined to at least one
                    // register that passes the same filter. Column names come from the first
                    // SELECT, so a group row carries its grupa_id under rej_id. Sorting by rodzaj
                    // puts all 'gd' groups before the 'rd' registers, each sorted by name.
                    strQry = "SELECT 'rd' AS rodzaj, rej_id, nazwa FROM kan_rejestry WHERE grupa_id = 0 " + peJoin + " "
                             + " UNION "
                             + "SELECT DISTINCT 'gd', kan_rejestry_grupy.grupa_id, kan_rejestry_grupy.nazwa "
                             + " FROM kan_rejestry_grupy, kan_rejestry WHERE kan_rejestry_grupy.grupa_id = kan_rejestry.grupa_id " + peJoin + " "
                             + " ORDER BY rodzaj, nazwa";

                    // Admin mode replaces the query: no access filter, and the LEFT JOIN lists
                    // every group, including groups with no registers.
                    if (ParSys.TrybAdmin)
                    {
                        strQry = "SELECT 'rd' AS rodzaj, rej_id, nazwa FROM kan_rejestry WHERE grupa_id = 0"
                                 + " UNION"
                                 + " SELECT DISTINCT 'gd', kan_rejestry_grupy.grupa_id, kan_rejestry_grupy.nazwa"
                                 + " FROM kan_rejestry_grupy LEFT JOIN kan_rejestry ON kan_rejestry_grupy.grupa_id = kan_rejestry.grupa_id"
                                 + " ORDER BY rodzaj, nazwa";
                    }

                    OleDbCommand dbCmd = new OleDbCommand(strQry, dbCon);
                    OleDbDataReader dbRead = dbCmd.ExecuteReader();

                    while (dbRead.Read())
                    {
                        TreeNode node = par_node.Nodes.Add(dbRead["Nazwa"].ToString());
                        // The tag is the kind plus "x" plus the id, e.g. "gdx4" for group 4 or
                        // "rdx12" for register 12; it is compared with par_selected to restore the
                        // previous selection.
                        node.Tag = dbRead[0] + "x" + dbRead["rej_id"];

                        // Group rows are drawn gray and bold so they stand apart from registers.
                        if (((string)dbRead[0]) == "gd")  // node reprezentuje grupę
                        {
                            node.ForeColor = Color.Gray;

                            //wytluszczeń tekstu za pomoca stylu czcionki
                            Font f = new Font(view.Font, FontStyle.Bold);
                            node.NodeFont = f;
                        }

                        // selected node
                        if ((string)node.Tag == par_selected) nodesel = node;

                        // jesli folder to przejrzyj podkatalogi
                        if (((string)dbRead[0]) == "gd")
                        {
                            // Children are read on the same open connection with the same access
                            // fragment, and nodesel is passed by ref so a register inside the
                            // group can become the selected node.
                            TreeMenuRejestrySub(node, dbRead["rej_id"].ToString(), dbCon, par_selected, ref nodesel, peJoin, lista);
                        }

                        // lista holds node paths with "0" appended for nodes kept collapsed. A
                        // node whose path+"0" is found at an index above 0 is collapsed; otherwise
                        // it is expanded only when lista has entries, so an empty list leaves
                        // nodes in their default state.
                        if (lista.IndexOf(node.FullPath + "0") > 0) node.Collapse(); else if (lista.Count > 0) node.Expand();
                    }

                    // The selection is applied after the whole branch is built, so a match found
                    // at any depth is used.
                    if (nodesel != null) view.SelectedNode = nodesel;

                    dbRead.Close();
                    dbCon.Close();
                }
                catch (Exception e)
                {
                    // Errors are reported, not rethrown; the branch keeps any nodes added before
                    // the failure.
                    FunSys.ErrorHandler(e, "Błąd odczytu menu Rejestry", strQry);
                }

            }
        }

        /// <summary>
        /// Adds the registers of one group under par_node, tagged "rdx"+id like ungrouped
        /// registers, so a register is found by its tag whether or not it sits in a group.
        /// </summary>
        private static void TreeMenuRejestrySub(TreeNode par_node, string par_id, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected, string par_dostep, List<string> lista)
        {
            // par_dostep is the caller's access fragment and is empty in admin or "wszystkie"
            // mode.
            string strQry = "SELECT * FROM kan_rejestry WHERE grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";

            OleDbCommand dbCmd = new OleDbCommand(strQry, par_con);
            OleDbDataReader dbRead = dbCmd.ExecuteReader();

            while (dbRead.Read())
            {
                TreeNode nod = par_node.Nodes.Add(dbRead["Nazwa"].ToString());
                nod.Tag = "rdx" + dbRead["rej_id"];
                if ((string)nod.Tag == par_idselected) node_selected = nod;  // selected node
            }

            // Applies the same collapse rule as the caller to the group node once its children
            // exist.
            if (lista.IndexOf(par_node.FullPath + "0") > 0) par_node.Collapse(); else if (lista.Count > 0) par_node.Expand();

            dbRead.Close();
        }


        // ----------------------------------------------------------------------------
        // Menu Sejfik : Użytkownicy
        // ----------------------------------------------------------------------------
        public static void TreeMenuUzytkownicy(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            string strQry = "";

            using (OleDbConnection dbCon = new OleDbConnection(ParSys.BazaConStr))
            {
                dbCon.Open();

                try
                {
                    TreeNode nodesel = null;

                    // Rebuilding starts from an empty branch; the selected node is restored at the
                    // end.
                    par_node.Nodes.Clear();

                    // jeżeli parametr "wyodrębnij" zaznaczony to dodaj najpierw swój node jako pierwszy, a pozostałe poniżej 
                    if (ParProg.TreeMenuWyodrebnij)
                    {
                        // With TreeMenuWyodrebnij on, the logged-in user is shown first as a bold
                        // "(ja)" node tagged "rux"+user_id. OLE DB binds "?" placeholders by
                        // position, so the parameter name "@login" does not matter, and a null
                        // login is sent as an empty string.
                        strQry = "SELECT * FROM db_users WHERE login = ?";
                        OleDbCommand dbCmd = new OleDbCommand(strQry, dbCon);
                        dbCmd.Parameters.AddWithValue("@login", ParSys.UserLogin ?? "");
                        OleDbDataReader dbRead = dbCmd.ExecuteReader();

                        if (dbRead.Read())
                        {
                            TreeNode nodeus = par_node.Nodes.Add(dbRead["Nazwa"].ToString() + " (ja)");
                            nodeus.Tag = "rux" + dbRead["user_id"];

                            //wytluszczeń tekstu za pomoca stylu czcionki
                            Font f = new Font(view.Font, FontStyle.Bold);
                            nodeus.NodeFont = f;

                            // Each node that may be the previously selected one is checked against
                            // par_selected as soon as its tag is set.
                            if ((string)nodeus.Tag == par_selected) nodesel = nodeus; // selected node

                            // opcje menu
                            if (ParProg.TreeMenuMojeOpcje & !ParSys.TrybAdmin)
                            {
                                // Wprowadzone
                                TreeNode nodww = nodeus.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "w", ""));
                                // Option tags are "ru" + letter + user id; the letters w, o, m and
                                // d are the same options RejestrLiczbaDok counts, and refresh
                                // later reads them back from the third character.
                                nodww.Tag = "ruw" + dbRead["user_id"];
                                if ((string)nodww.Tag == par_selected) nodesel = nodww;

                                // Mam do odbioru
                                TreeNode nodmo = nodeus.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "o", ""));
                                nodmo.Tag = "ruo" + dbRead["user_id"];
                                if ((string)nodmo.Tag == par_selected) nodesel = nodmo;

                                // Posiadam
                                TreeNode nodps = nodeus.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "m", ""));
                                nodps.Tag = "rum" + dbRead["user_id"];
                                if ((string)nodps.Tag == par_selected) nodesel = nodps;

                                // Statusy
                                if (ParProg.TreeMenuMojeStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodps, (int)dbRead["user_id"], ParProg.TreeMenuMojeStatusyLiczba, par_selected, ref nodesel, lista);

                                //Zadysponowane
                                TreeNode nodzd = nodeus.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "d", ""));
                                nodzd.Tag = "rud" + dbRead["user_id"];
                                if ((string)nodzd.Tag == par_selected) nodesel = nodzd;

                                // This own node's collapse state is keyed by the parent's path,
                                // and it is expanded whenever that path is not found, even with an
                                // empty lista.
                                if (lista.IndexOf(par_node.FullPath + "0") > 0) nodeus.Collapse(); else nodeus.Expand();
                            }

                        }
                        // The first reader is closed before the second query runs on the same
                        // connection.
                        dbRead.Close();

                    }


                    // ----------------
                    // pozostali
                    // ----------------

                    // warunek dostępu
                    string peJoin = "";
                    // peJoin2 holds a fragment that excludes the user's own login; it is set only
                    // when the own node was already added at the top.
                    string peJoin2 = "";

                    // Example with UserID 3 and UserDosUser "5,9": without TreeMenuWyodrebnij the
                    // filter is "in (5,9,3)", so the user still appears among the others; with it,
                    // "in (5,9)", because the own node is already shown above.
                    if (ParSys.UserDosUser == "wszystkie" | ParSys.TrybAdmin)
                    {
                        peJoin = "";
                    }
                    else if (ParSys.UserDosUser.Length == 0)
                    {
                        peJoin = "And db_users.user_id = -1";

                        // w trakcie wyodrebnienia siebie nie odrzucamy nigdy, w innym przypadku odrzucamy
                        if (!ParProg.TreeMenuWyodrebnij) peJoin = "And db_users.user_id = " + ParSys.UserID.ToString();
                    }
                    else
                    {
                        peJoin = "And db_users.user_id in (" + ParSys.UserDosUser + ")";

                        // w trakcie wyodrebnienia siebie nie odrzucamy nigdy, w innym przypadku odrzucamy
                        if (!ParProg.TreeMenuWyodrebnij) peJoin = "And db_users.user_id in (" + ParSys.UserDosUser + "," + ParSys.UserID.ToString() + ")";
                    }

                    // usuwanie obscych za pomocą parametru wyodrębnij
                    if (ParProg.TreeMenuWyodrebnij)
                    {
                        // '@userlogin' is plain text inside a SQL literal, replaced before
                        // execution; it is not a command parameter.
                        peJoin2 = " and login != '@userlogin' ";
                    }

                    // Ungrouped users are listed only when bezmenu = 0, and groups get a literal 1
                    // as the fourth column, because UNION needs the same number of columns. 'gu'
                    // groups sort before 'ru' users, and a group appears only if at least one
                    // member passes peJoin.
                    strQry = "SELECT 'ru' AS rodzaj, user_id, nazwa, bezmenu FROM db_users WHERE grupa_id = 0 " + peJoin2 + peJoin + " and bezmenu = 0 "
                             + "UNION "
                             + "SELECT DISTINCT 'gu', db_users_grupy.grupa_id, db_users_grupy.nazwa, 1 "
                             + "FROM db_users_grupy, db_users WHERE db_users_grupy.grupa_id = db_users.grupa_id " + peJoin
                             + " ORDER BY rodzaj, nazwa";

                    // In admin mode all groups are listed through the LEFT JOIN. When the user is
                    // extracted, the WHERE keeps group rows joined to other users or to no user,
                    // e.g. an empty group stays.
                    if (ParSys.TrybAdmin)
                    {
                        string peSJoin = "";
                        if (ParProg.TreeMenuWyodrebnij)
                        {
                            peSJoin = " WHERE ( db_users.user_id != " + ParSys.UserID.ToString() + " or db_users.user_id IS null ) ";
                        }

                        // The admin query always leaves the user's own login out of the ungrouped
                        // list.
                        strQry = "SELECT 'ru' AS rodzaj, user_id, nazwa FROM db_users WHERE grupa_id = 0 and login != '@userlogin' and bezmenu = 0"
                                 + " UNION"
                                 + " SELECT DISTINCT 'gu', db_users_grupy.grupa_id, db_users_grupy.nazwa"
                                 + " FROM db_users_grupy LEFT JOIN db_users ON db_users_grupy.grupa_id = db_users.grupa_id " + peSJoin
                                 + " ORDER BY rodzaj, nazwa";
                    }

                    // The login is put into the SQL text with single quotes doubled, so O'Neil
                    // becomes 'O''Neil' and stays one literal.
                    strQry = strQry.Replace("@userlogin", (ParSys.UserLogin ?? "").Replace("'", "''"));

                    OleDbCommand dbCmd2 = new OleDbCommand(strQry, dbCon);
                    OleDbDataReader dbRead2 = dbCmd2.ExecuteReader();

                    while (dbRead2.Read())
                    {
                        TreeNode node;

                        // Group rows are gray and bold, the user's own row is bold with " (ja)",
                        // and other users are plain. The user_id cast assumes an integer column;
                        // on group rows this column holds grupa_id.
                        if (((string)dbRead2[0]) == "gu") // node reprezentuje grupę
                        {
                            node = par_node.Nodes.Add(dbRead2["Nazwa"].ToString());
                            node.ForeColor = Color.Gray;

                            //wytluszczeń tekstu za pomoca stylu czcionki
                            Font f = new Font(view.Font, FontStyle.Bold);
                            node.NodeFont = f;
                        }
                        else if ((int)dbRead2["user_id"] == ParSys.UserID)
                        {
                            // swój user
                            node = par_node.Nodes.Add(dbRead2["Nazwa"].ToString() + " (ja)");

                            //wytluszczeń tekstu za pomoca stylu czcionki
                            Font f = new Font(view.Font, FontStyle.Bold);
                            node.NodeFont = f;
                        }
                        else
                        {
                            node = par_node.Nodes.Add(dbRead2["Nazwa"].ToString());

                        }

                        // Tags such as "gux2" for group 2 or "rux15" for user 15.
                        node.Tag = dbRead2[0] + "x" + dbRead2["user_id"];

                        if ((string)node.Tag == par_selected) nodesel = node; // selected node

                        // The user's own node gets the Moje options and count flags with
                        // ParSys.UserID. Other users get the Inni flags with their own id and
                        // third-person labels. No option nodes are added in admin mode.
                        if (((string)dbRead2[0]) == "ru" & (int)dbRead2["user_id"] == ParSys.UserID & ParProg.TreeMenuMojeOpcje & !ParSys.TrybAdmin)
                        {
                            // mój user
                            TreeNode nodww = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "w", ""));
                            nodww.Tag = "ruw" + dbRead2["user_id"];
                            if ((string)nodww.Tag == par_selected) nodesel = nodww;

                            TreeNode nodmo = node.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "o", ""));
                            nodmo.Tag = "ruo" + dbRead2["user_id"];
                            if ((string)nodmo.Tag == par_selected) nodesel = nodmo;

                            TreeNode nodps = node.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "m", ""));
                            nodps.Tag = "rum" + dbRead2["user_id"];
                            if ((string)nodps.Tag == par_selected) nodesel = nodps;

                            // Statusy
                            if (ParProg.TreeMenuMojeStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodps, (int)dbRead2["user_id"], ParProg.TreeMenuMojeStatusyLiczba, par_selected, ref nodesel, lista);

                            TreeNode nodzd = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "d", ""));
                            nodzd.Tag = "rud" + dbRead2["user_id"];
                            if ((string)nodzd.Tag == par_selected) nodesel = nodzd;
                        }
                        else if (((string)dbRead2[0]) == "ru" & (int)dbRead2["user_id"] != ParSys.UserID & ParProg.TreeMenuInniOpcje & !ParSys.TrybAdmin)
                        {
                            // inny user
                            TreeNode nodww = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead2["user_id"], "w", ""));
                            nodww.Tag = "ruw" + dbRead2["user_id"];
                            if ((string)nodww.Tag == par_selected) nodesel = nodww;

                            TreeNode nodmo = node.Nodes.Add("Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead2["user_id"], "o", ""));
                            nodmo.Tag = "ruo" + dbRead2["user_id"];
                            if ((string)nodmo.Tag == par_selected) nodesel = nodmo;

                            TreeNode nodps = node.Nodes.Add("Posiada" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead2["user_id"], "m", ""));
                            nodps.Tag = "rum" + dbRead2["user_id"];
                            if ((string)nodps.Tag == par_selected) nodesel = nodps;

                            // Statusy
                            if (ParProg.TreeMenuInniStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodps, (int)dbRead2["user_id"], ParProg.TreeMenuInniStatusyLiczba, par_selected, ref nodesel, lista);

                            TreeNode nodzd = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead2["user_id"], "d", ""));
                            nodzd.Tag = "rud" + dbRead2["user_id"];
                            if ((string)nodzd.Tag == par_selected) nodesel = nodzd;
                        }
                        else if (((string)dbRead2[0]) == "gu") // node reprezentuje grupę
                        {
                            // par_warin is filled by the Sub with the comma-separated member ids,
                            // e.g. "4,7,9". It becomes the group tooltip and the IN list for the
                            // group counts.
                            string par_warin = "";

                            // jesli grupa to przejrzyj podkatalogi
                            TreeMenuUzytkownicySub(view, node, dbRead2["user_id"].ToString(), dbCon, par_selected, ref nodesel, peJoin2, peJoin, ref par_warin, lista);
                            node.ToolTipText = par_warin;

                            // jesli mam dostęp to pokaż grupę
                            if (ParProg.TreeMenuGrupyOpcje & !ParSys.TrybAdmin)
                            {
                                // multi
                                TreeNode nodlw = node.Nodes.Insert(0, "Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)dbRead2["user_id"], "gw", par_warin));
                                nodlw.Tag = "guw" + dbRead2["user_id"];
                                if ((string)nodlw.Tag == par_selected) nodesel = nodlw;
                                nodlw.ToolTipText = par_warin;

                                TreeNode nodlo = node.Nodes.Insert(1, "Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)dbRead2["user_id"], "go", par_warin));
                                nodlo.Tag = "guo" + dbRead2["user_id"];
                                if ((string)nodlo.Tag == par_selected) nodesel = nodlo;
                                nodlo.ToolTipText = par_warin;

                                TreeNode nodlp = node.Nodes.Insert(2, "Posiada" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)dbRead2["user_id"], "gm", par_warin));
                                nodlp.Tag = "gum" + dbRead2["user_id"];
                                if ((string)nodlp.Tag == par_selected) nodesel = nodlp;
                                nodlp.ToolTipText = par_warin;

                                // Statusy
                                if (ParProg.TreeMenuInniStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodlp, (int)dbRead2["user_id"], ParProg.TreeMenuInniStatusyLiczba, par_selected, ref nodesel, lista);

                                TreeNode nodlz = node.Nodes.Insert(3, "Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuGrupyLiczba, (int)dbRead2["user_id"], "gd", par_warin));
                                nodlz.Tag = "gud" + dbRead2["user_id"];
                                if ((string)nodlz.Tag == par_selected) nodesel = nodlz;
                                nodlz.ToolTipText = par_warin;
                            }
                        }

                        if (lista.IndexOf(node.FullPath + "0") > 0) node.Collapse(); else if (lista.Count > 0) node.Expand();
                    }

                    dbRead2.Close();
                    dbCon.Close();

                    // Selection is set only after every branch and sub-branch has been built.
                    if (nodesel != null) view.SelectedNode = nodesel; // selected node
                }
                catch (Exception e)
                {
                    FunSys.ErrorHandler(e, "Błąd odczytu menu Użytkownicy", strQry);
                }

            }
        }

        /// <summary>
        /// Lists the members of one group, adds option nodes per member and returns their ids
        /// through par_warin; par_warin is reset first so ids from an earlier group never carry
        /// over.
        /// </summary>
        private static void TreeMenuUzytkownicySub(TreeView view,
                                                  TreeNode par_node, string par_id,
                                                  OleDbConnection par_con,
                                                  string par_idselected, ref TreeNode node_selected,
                                                  string par_wyodrebnij, string par_dostep, ref string par_warin, List<string> lista)
        {
            par_warin = "";

            // "WHERE 1 = 1" lets each optional fragment start with its own "and"; par_wyodrebnij
            // is the own-login exclusion and par_dostep the id filter.
            string strQry = "SELECT * FROM db_users WHERE 1 = 1 " + par_wyodrebnij + " And grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";
            strQry = strQry.Replace("@userlogin", (ParSys.UserLogin ?? "").Replace("'", "''"));

            OleDbCommand dbCmd = new OleDbCommand(strQry, par_con);
            OleDbDataReader dbRead = dbCmd.ExecuteReader();

            TreeNode node;

            while (dbRead.Read())
            {

                // The logged-in user is marked bold with " (ja)" inside groups as well.
                if ((int)dbRead["user_id"] == ParSys.UserID)
                {
                    // swój user
                    node = par_node.Nodes.Add(dbRead["Nazwa"] + " (ja)");

                    Font f = new Font(view.Font, FontStyle.Bold);
                    node.NodeFont = f;
                }
                else
                {
                    node = par_node.Nodes.Add(dbRead["Nazwa"].ToString());
                }

                // Members use the same "rux" tag form as ungrouped users, so selection by tag
                // works in both places.
                node.Tag = "rux" + dbRead["user_id"];
                // A comma is added only between ids, so par_warin never starts or ends with one.
                if (par_warin.Length > 0) par_warin = par_warin + ",";
                par_warin = par_warin + dbRead["user_id"];

                // selected node
                if ((string)node.Tag == par_idselected) node_selected = node;

                // Same option rules as at top level: Moje flags for the user's own node, Inni
                // flags for others, nothing in admin mode.
                if ((int)dbRead["user_id"] == ParSys.UserID & ParProg.TreeMenuMojeOpcje & !ParSys.TrybAdmin)
                {
                    // mój user
                    TreeNode nodww = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "w", ""));
                    nodww.Tag = "ruw" + dbRead["user_id"];
                    if ((string)nodww.Tag == par_idselected) node_selected = nodww;

                    TreeNode nodmo = node.Nodes.Add("Mam do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "o", ""));
                    nodmo.Tag = "ruo" + dbRead["user_id"];
                    if ((string)nodmo.Tag == par_idselected) node_selected = nodmo;

                    TreeNode nodps = node.Nodes.Add("Posiadam" + RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "m", ""));
                    nodps.Tag = "rum" + dbRead["user_id"];
                    if ((string)nodps.Tag == par_idselected) node_selected = nodps;

                    // Statusy
                    if (ParProg.TreeMenuMojeStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodps, (int)dbRead["user_id"], ParProg.TreeMenuMojeStatusyLiczba, par_idselected, ref node_selected, lista);

                    TreeNode nodzd = node.Nodes.Add("Zadysponowane" + FunProg.RejestrLiczbaDok(ParProg.TreeMenuMojeLiczba, ParSys.UserID, "d", ""));
                    nodzd.Tag = "rud" + dbRead["user_id"];
                    if ((string)nodzd.Tag == par_idselected) node_selected = nodzd;
                }
                else if ((int)dbRead["user_id"] != ParSys.UserID & ParProg.TreeMenuInniOpcje & !ParSys.TrybAdmin)
                {
                    // inny user
                    TreeNode nodww = node.Nodes.Add("Wprowadzone" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead["user_id"], "w", ""));
                    nodww.Tag = "ruw" + dbRead["user_id"];
                    if ((string)nodww.Tag == par_idselected) node_selected = nodww;

                    TreeNode nodmo = node.Nodes.Add("Ma do odbioru" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead["user_id"], "o", ""));
                    nodmo.Tag = "ruo" + dbRead["user_id"];
                    if ((string)nodmo.Tag == par_idselected) node_selected = nodmo;

                    TreeNode nodps = node.Nodes.Add("Posiada" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead["user_id"], "m", ""));
                    nodps.Tag = "rum" + dbRead["user_id"];
                    if ((string)nodps.Tag == par_idselected) node_selected = nodps;

                    // Statusy
                    if (ParProg.TreeMenuInniStatusy & !ParSys.TrybAdmin) TreeMenuStatusy(nodps, (int)dbRead["user_id"], ParProg.TreeMenuInniStatusyLiczba, par_idselected, ref node_selected, lista);

                    TreeNode nodzd = node.Nodes.Add("Zadysponowane" + RejestrLiczbaDok(ParProg.TreeMenuInniLiczba, (int)dbRead["user_id"], "d", ""));
                    nodzd.Tag = "rud" + dbRead["user_id"];
                    if ((string)nodzd.Tag == par_idselected) node_selected = nodzd;
                }

                // Member nodes not found in lista are expanded even when lista is empty.
                if (lista.IndexOf(node.FullPath + "0") > 0) node.Collapse(); else node.Expand();
            }

            if (lista.IndexOf(par_node.FullPath + "0") > 0) par_node.Collapse(); else if (lista.Count > 0) par_node.Expand();

            dbRead.Close();
        }


        // ----------------------------------------------------------------------------
        // Menu : Użytkownicy - Statusy
        // ----------------------------------------------------------------------------
        static void TreeMenuStatusy(TreeNode par_node, int par_userid, bool par_liczba,
                                    string par_selected, ref TreeNode node_selected, List<string> lista)
        {
            // In the "Standard" program version no status nodes are built.
            if (ParSys.ProgramWersja == "Standard") return;

            // Statuses belong to one user id and follow kolejnosc, the order StatusPrzesun swaps.
            string strQry = "SELECT stat_id, nazwa FROM slo_dokumenty_statusy "
                            + "WHERE user_id = " + par_userid.ToString() + " ORDER BY kolejnosc ";

            OleDbDataReader dr = FunBaza.ExecuteReader(strQry);
            while (dr.Read())
            {
                // The condition limits the held-documents count of the "s" option to this status.
                string warunek = " And stat_id = " + dr["stat_id"].ToString();
                TreeNode node = par_node.Nodes.Add(dr["nazwa"].ToString() + RejestrLiczbaDok(par_liczba, par_userid, "s", warunek));
                // The tag is the parent's tag plus "_" plus stat_id, e.g. "rum15_3";
                // TreeMenuNodeTag gives back "rum15" and TreeMenuNodeStatus gives back 3.
                node.Tag = par_node.Tag.ToString() + "_" + dr["stat_id"].ToString();

                // selected node
                if ((string)node.Tag == par_selected) node_selected = node;
            }
            dr.Close();
            dr.Dispose();
            // The collapse state set here is that of the parent "Posiada" node, not of the status
            // nodes.
            if (lista.IndexOf(par_node.FullPath + "0") > 0)
                par_node.Collapse();
            else
                par_node.Expand();

            return;
        }

        // ----------------------------------------------------------------------------
        // Menu : Liczba dokumentów
        // ----------------------------------------------------------------------------
        public static void TreeMenuLiczbaDokumentowOdswiez(TreeView par_tree)
        {
            // Only top-level nodes whose tag starts with "pu" are recounted; every top-level node
            // needs a Tag of at least two characters, or ToString or Substring throws.
            Cursor.Current = Cursors.WaitCursor;

            string tag = "";

            // przejrzyj wszystkie główne gałęzie
            foreach (TreeNode node in par_tree.Nodes)
            {
                tag = node.Tag.ToString();
                if (tag.Substring(0, 2) == "pu")  // pu = Dokumenty wg Użytkowników
                {
                    TreeMenuLiczbaDokumentowSub(node);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Walks all descendants recursively: for each one it removes the old count, decodes the
        /// tag, picks the count flag and writes a new " (n)" suffix.
        /// </summary>
        private static void TreeMenuLiczbaDokumentowSub(TreeNode par_node)
        {
            string txt = "";
            string bis = "";
            string tag = "";

            string par_warunek = "";
            bool par_policzyc = false;
            int par_userid = 0;

            txt = par_node.Text;

            foreach (TreeNode node in par_node.Nodes)
            {
                // nazwa bez liczby
                txt = node.Text;
                // Text after the last "(" is cut off, so "Posiadam (12)" becomes "Posiadam" before
                // the new count is appended.
                int sep = txt.LastIndexOf("(");
                if (sep > 0)
                {
                    txt = txt.Substring(0, sep).Trim();
                }

                // Tags must have an integer id from the fourth character. Example: "ruo15" gives
                // user 15 and option "o"; "guw4" gives "gw"; "rux15" gives "x", which
                // RejestrLiczbaDok does not count, so plain user and group nodes get no suffix.
                tag = TreeMenuNodeTag(node);
                par_userid = Convert.ToInt32(tag.Substring(3));
                tag = tag.Substring(0, 1) + tag.Substring(2, 1); // usun r
                tag = tag.Replace("r", ""); // usun r
                // For group option nodes the tooltip holds the member id list needed by the "g"
                // options; for other nodes it is usually empty.
                par_warunek = node.ToolTipText;

                // czy przeliczyc dla typu noda
                par_policzyc = false;
                // The checks run in order: the user's own id first, then group options, then other
                // users.
                if (par_userid == ParSys.UserID)
                {
                    // moj
                    par_policzyc = ParProg.TreeMenuMojeLiczba;
                }
                else if (tag.Substring(0, 1) == "g")
                {
                    // grupa
                    par_policzyc = ParProg.TreeMenuGrupyLiczba;
                }
                else if (par_userid != ParSys.UserID)
                {
                    // inny
                    par_policzyc = ParProg.TreeMenuInniLiczba;
                }

                // czy statusy
                int statuid = 0;
                // A status node switches to option "s" with its own stat_id condition and uses the
                // status count flags instead.
                statuid = TreeMenuNodeStatus(node);
                if (statuid > 0)
                {
                    tag = "s";
                    par_warunek = " And stat_id = " + statuid.ToString();
                    if (par_userid == ParSys.UserID)
                    {
                        // moj
                        par_policzyc = ParProg.TreeMenuMojeStatusyLiczba;
                    }
                    else if (par_userid != ParSys.UserID)
                    {
                        // inny
                        par_policzyc = ParProg.TreeMenuInniStatusyLiczba;
                    }
                }

                // The text is rewritten before recursing, so statuses under a "Posiada" node are
                // recounted too.
                bis = RejestrLiczbaDok(par_policzyc, par_userid, tag, par_warunek);
                node.Text = txt + bis;
                TreeMenuLiczbaDokumentowSub(node);
            }


        }

        /// <summary>
        /// Returns " (n)" when counting is on, admin mode is off and the count is above 0, e.g. "
        /// (3)"; otherwise "". Group options need a non-empty id list, and any unknown option
        /// returns "" at once.
        /// </summary>
        private static string RejestrLiczbaDok(bool par_oblicz, int par_userid,
                            string par_opcja, string par_warunek)
        {
            string strbis = "";

            if (par_oblicz & !ParSys.TrybAdmin)
            {
                string strQry = "";
                // "w" counts documents entered by the user whose rej_data falls on the database
                // server's current day (DateDiff in days equals 0).
                if (par_opcja == "w")
                {
                    // Wprowadzone
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_wpr = " + par_userid.ToString() + " And DateDiff(day,rej_data,Getdate()) = 0 ";
                }
                else if (par_opcja == "o")
                {
                    //Do odbioru - do mnie i do mojej grupy
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_do = " + par_userid.ToString();
                }
                else if (par_opcja == "m")
                {
                    // Posiadam bez dysponowania
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is null ";
                }
                else if (par_opcja == "d")
                {
                    // Zadysponowane
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is not null ";
                }
                else if (par_opcja == "s")
                {
                    // Statusy w ramach posiadanyc - dysponowanie dotyczy np opinii
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_ma = " + par_userid.ToString() + " And user_id_do is null " + par_warunek;  // w parwarunek jest status 
                }
                else if (par_opcja == "gw" & (par_warunek.Length > 0))
                {
                    // Wprowadzone
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_wpr in (" + par_warunek + ") And DateDiff(day,rej_data,Getdate()) = 0 ";
                }
                else if (par_opcja == "go" & (par_warunek.Length > 0))
                {
                    //Do odbioru - do mnie i do mojej grupy
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_do in (" + par_warunek + ")";
                }
                else if (par_opcja == "gm" & (par_warunek.Length > 0))
                {
                    // Posiadam bez dysponowania
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_ma in (" + par_warunek + ") And user_id_do is null ";
                }
                else if (par_opcja == "gd" & (par_warunek.Length > 0))
                {
                    // Zadysponowane
                    strQry = "SELECT count(*) FROM kan_dokumenty WHERE user_id_ma in (" + par_warunek + ") And user_id_do is not null ";
                }
                else
                {
                    return "";
                }

                int res = FunBaza.ExecuteSelectInt(strQry, 0, -1);

                // Any result not above 0 leaves the suffix empty.
                if (res > 0)
                {
                    strbis = " (" + res.ToString() + ")";
                }
            }

            return strbis;
        }

        // ----------------------------------------------------------------------------
        // Menu Sejfik : Dokumenty 
        // ----------------------------------------------------------------------------
        public static void TreeMenuDokumenty(TreeView view, TreeNode par_node, string par_selected, List<string> lista)
        {
            string strQry = "";

            using (OleDbConnection dbCon = new OleDbConnection(ParSys.BazaConStr))
            {
                dbCon.Open();

                try
                {
                    TreeNode nodesel = null;

                    par_node.Nodes.Clear();
                    // Document types have no access filter; the empty fragment is still passed so
                    // the Sub keeps the same shape as the register version.
                    string peJoin = "";

                    // 'rs' rows are ungrouped document types and 'gs' rows are groups, including
                    // empty ones through the LEFT JOIN. Groups sort first, and group ids arrive
                    // under the dok_id column name.
                    strQry = "SELECT 'rs' AS rodzaj, dok_id, nazwa FROM slo_dokumenty WHERE grupa_id = 0 "
                             + " UNION "
                             + "SELECT DISTINCT 'gs', slo_dokumenty_grupy.grupa_id, slo_dokumenty_grupy.nazwa FROM slo_dokumenty_grupy LEFT JOIN slo_dokumenty ON slo_dokumenty_grupy.grupa_id = slo_dokumenty.grupa_id"
                             + " ORDER BY rodzaj, nazwa";

                    OleDbCommand dbCmd = new OleDbCommand(strQry, dbCon);
                    OleDbDataReader dbRead = dbCmd.ExecuteReader();

                    while (dbRead.Read())
                    {
                        TreeNode node = par_node.Nodes.Add(dbRead["Nazwa"].ToString());
                        // Tags such as "gsx2" for a group or "rsx8" for a document type.
                        node.Tag = dbRead[0] + "x" + dbRead["dok_id"];

                        if (((string)dbRead[0]) == "gs")  // node reprezentuje grupę
                        {
                            node.ForeColor = Color.Gray;

                            //wytluszczeń tekstu za pomoca stylu czcionki
                            Font f = new Font(view.Font, FontStyle.Bold);
                            node.NodeFont = f;
                        }

                        // selected node
                        if ((string)node.Tag == par_selected) nodesel = node;

                        // jesli folder to przejrzyj podkatalogi
                        if (((string)dbRead[0]) == "gs")
                        {
                            TreeMenuDokumentySub(node, dbRead["dok_id"].ToString(), dbCon, par_selected, ref nodesel, peJoin, lista);
                        }

                        if (lista.IndexOf(node.FullPath + "0") > 0) node.Collapse(); else if (lista.Count > 0) node.Expand();
                    }

                    if (nodesel != null) view.SelectedNode = nodesel;

                    dbRead.Close();
                    dbCon.Close();
                }
                catch (Exception e)
                {
                    FunSys.ErrorHandler(e, "Błąd odczytu menu Dokumenty", strQry);
                }

            }
        }

        /// <summary>
        /// Adds the document types of one group, tagged "rsx"+dok_id like ungrouped types.
        /// </summary>
        private static void TreeMenuDokumentySub(TreeNode par_node, string par_id, OleDbConnection par_con, string par_idselected, ref TreeNode node_selected, string par_dostep, List<string> lista)
        {
            string strQry = "SELECT * FROM slo_dokumenty WHERE grupa_id = " + par_id + par_dostep + " ORDER BY nazwa";

            OleDbCommand dbCmd = new OleDbCommand(strQry, par_con);
            OleDbDataReader dbRead = dbCmd.ExecuteReader();

            while (dbRead.Read())
            {
                TreeNode nod = par_node.Nodes.Add(dbRead["Nazwa"].ToString());
                nod.Tag = "rsx" + dbRead["dok_id"];
                if ((string)nod.Tag == par_idselected) node_selected = nod;  // selected node
            }

            if (lista.IndexOf(par_node.FullPath + "0") > 0) par_node.Collapse(); else if (lista.Count > 0) par_node.Expand();

            dbRead.Close();
        }


        // ---------------------------------
        // Metody ogólne
        // ---------------------------------
        public static string TreeMenuNodeTag(TreeNode node)
        {
            // zwraca tag noda bez ewentualnego : status[_statusnr]
            string tag = "";

            // Example: "rum15_3" gives "rum15". A tag with no "_", or with "_" as its first
            // character, is returned whole, and a null Tag gives "".
            if (node.Tag != null)
            {
                tag = node.Tag.ToString();
                int sep = tag.IndexOf("_");
                if (sep > 0)
                {
                    tag = tag.Substring(0, sep);
                }
            }

            return tag;
        }

        /// <summary>
        /// Returns the number after the first "_", e.g. 3 for "rum15_3", or 0 when there is none; a
        /// non-numeric remainder makes Convert.ToInt32 throw.
        /// </summary>
        public static int TreeMenuNodeStatus(TreeNode node)
        {
            int stat_id = 0;

            if (node.Tag != null)
            {
                string tag = node.Tag.ToString();
                int sep = tag.IndexOf("_");
                if (sep > 0)
                {
                    tag = tag.Substring(sep + 1);
                    stat_id = Convert.ToInt32(tag);
                }
            }

            return stat_id;
        }

        // Repozytorium : Folder rejestru
        public static string ZrodloFolder(int par_rejid)
        {
            // The register's folder (or "" when none is found) is joined to ParBaza.ZrodlaFolder
            // by plain concatenation; no separator is added.
            string pefolder = FunBaza.ExecuteSelectStr("SELECT folder FROM kan_rejestry WHERE rej_id = " + par_rejid.ToString(), "");
            pefolder = ParBaza.ZrodlaFolder + pefolder;
            return pefolder;
        }

        // Repozytorium : uzyskaj nazwę z aktualnym userem i wersją dla nowego pliku repozytorium po dodaniu pliku do systemu
        public static string ZrodloPlikNazwaNowa(string par_plik, long par_zroid)
        {
            string sciezka = Path.GetDirectoryName(par_plik);
            string nazwa = Path.GetFileName(par_plik);
            nazwa = nazwa.Trim();
            string ext = Path.GetExtension(nazwa);
            string nazwa_bez_ext = Path.GetFileNameWithoutExtension(nazwa);

            // uzyskaj pełną nazwę pliku z konkatenacją nazwy pliku, usera i wersji
            nazwa_bez_ext = nazwa_bez_ext + " [" + par_zroid.ToString() + "," + ParSys.UserSymbol + ",0]";

            nazwa = nazwa_bez_ext + ext;
            return sciezka + "\\" + nazwa;
        }

        // Repozytorium : usuń z podanej nazwy nazwę pliku z podanego folderu z dodatkiem użytkownika
        public static string ZrodloPlikUsunWersje(string par_plik)
        {
            // Removes the block from the first " [" through the "]" before the last "].", keeping
            // the dot, so "Umowa [57,JK,0].pdf" becomes "Umowa.pdf". Names without such a block
            // are only trimmed.
            string nazwa = par_plik;

            int sep = par_plik.IndexOf(" [");
            int sep2 = par_plik.LastIndexOf("].");
            if (sep > 0 & sep2 > 0 & sep2 > sep)
            {
                string par = par_plik.Substring(sep, sep2 - sep + 1);
                nazwa = par_plik.Replace(par, "");
            }

            return nazwa.Trim();  // po usunieciu należy jeszcze ustawić folder na nowy
        }

        // Repozytorium : uzyskaj nazwę z aktualnym userem i wersją dla folderu wersji pliku repozytorium
        private static string ZrodloPlikNazwaWersja(string par_plik)
        {
            // Moves the path into a "_wersje" subfolder and raises the last number in the bracket
            // until no file has that name. Example: "D:\r\Umowa [57,JK,0].pdf" tries
            // "D:\r\_wersje\Umowa [57,JK,1].pdf", then "[57,JK,2]", and so on; without a bracket
            // block it returns "".
            string nazwa = "";

            // ustaw wersję w nazwie tz: [strxx,aa,0] gdzie: xx oznacz inkrementacje wersji, 
            // aa = symbol operatora, 0 = wersja pliku, zwięksi sie przy przenoszeniu do innego folderu
            par_plik = Path.GetDirectoryName(par_plik) + "\\_wersje\\" + Path.GetFileName(par_plik);

            int sep = par_plik.IndexOf(" [");
            int sep2 = par_plik.LastIndexOf("].");
            if (sep > 0 & sep2 > 0 & sep2 > sep)
            {
                string par_part = par_plik.Substring(sep, sep2 - sep + 1);
                sep = par_part.LastIndexOf(",");
                if (sep > 0)
                {
                    // For " [57,JK,0]" the last comma is at index 7, so the substring starts at 8
                    // with length 10-7-2 = 1, which gives "0" without the closing "]".
                    string versje = par_part.Substring(sep + 1, par_part.Length - sep - 2);
                    int versjei = Convert.ToInt32(versje);

                    // kolejna generacja nazwy pliku w folderze wersji
                    do
                    {
                        versjei = versjei + 1;
                        // Each pass builds the name from the unchanged original block, so only the
                        // number differs between tries.
                        string parstrnow = par_part.Replace(versje + "]", versjei + "]");

                        nazwa = par_plik.Replace(par_part, parstrnow);
                    }
                    while (File.Exists(nazwa));
                }
            }

            return nazwa;
        }

        // Repozytorium : kopiuj plik
        public static bool ZrodloPlikKopiuj(string plik_nowy, string plik_do, string folder_do, ref string plik_jest)
        {
            // A missing source file is reported to the user and nothing is changed.
            if (!File.Exists(plik_nowy))
            {
                MessageBox.Show("Brak pliku lub dostępu do pliku: " + plik_nowy + ". Plik nie może zostać skopiowany.", "Błąd kopiowania pliku", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // When a current repository file plik_jest exists, is a different path and differs in
            // content, it is moved to the versions folder first, so overwriting the target below
            // cannot lose the old content. plik_jest must be non-null, and when it is compared it
            // must exist, since the comparison opens it.
            if (plik_jest.Length > 0 & plik_jest != plik_nowy && !ZrodloPlikiTakieSame(plik_nowy, plik_jest))
            {
                // przenies plik, utworz nazwe nowa w folderze wersji
                string plik_nowa_wersja = ZrodloPlikNazwaWersja(plik_jest);

                // The versions folder is created once if missing; if it still does not exist
                // afterwards, the copy stops and false is returned with nothing copied.
                if (Directory.Exists(Path.GetDirectoryName(plik_nowa_wersja)))
                {
                    // jesli folder wersji istnieje
                    File.Move(plik_jest, plik_nowa_wersja);
                }
                else
                {
                    // jesli nie to tworz folder i ponow plik
                    Directory.CreateDirectory(Path.GetDirectoryName(plik_nowa_wersja));

                    if (Directory.Exists(Path.GetDirectoryName(plik_nowa_wersja)))
                    {
                        // jesli folder wersji teraz istnieje to ponow
                        File.Move(plik_jest, plik_nowa_wersja);
                    }
                    else
                    {
                        // jesli folder wersji nadal nie istnieje to zwroc blad
                        MessageBox.Show("Nie można zapisać wersji pliku. Brak folderu lub dostępu do folderu: " + Path.GetDirectoryName(plik_nowa_wersja) + ". Sprawdź czy folder ten istnieje oraz czy masz wymagane uprawnienia dostępu.", "Błąd tworzenia wersji pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            // The copy is skipped when source and target are the same path string; File.Copy
            // overwrites an existing target.
            if (plik_nowy != plik_do)
            {
                File.Copy(plik_nowy, plik_do, true);
            }

            // plik_jest is set to the target file name inside folder_do, so the caller sees the
            // file's new repository location.
            plik_jest = folder_do + "\\" + Path.GetFileName(plik_do);

            return true;
        }

        // Repozytorium : usun plik
        public static bool ZrodloPlikUsun(string par_sciezkaplik)
        {
            // plik do usunięcia w lokalizacji _usuniete
            string plik_usunuyty = Path.GetDirectoryName(par_sciezkaplik) + "\\_usuniete\\" + Path.GetFileName(par_sciezkaplik);

            if (File.Exists(par_sciezkaplik))
            {
                if (ParBaza.ZrodlaZachowajUsuniete)
                {
                    if (Directory.Exists(Path.GetDirectoryName(par_sciezkaplik) + "\\_usuniete\\"))
                    {
                        // jesli folder usuniete istnieje
                        File.Move(par_sciezkaplik, plik_usunuyty);
                    }
                    else
                    {
                        // jesli nie to tworz folder i ponow plik
                        Directory.CreateDirectory(Path.GetDirectoryName(par_sciezkaplik) + "\\_usuniete");

                        if (Directory.Exists(Path.GetDirectoryName(par_sciezkaplik) + "\\_usuniete\\"))
                        {
                            // jesli folder usuniete teraz istnieje to ponow
                            File.Move(par_sciezkaplik, plik_usunuyty);
                        }
                        else
                        {
                            // jesli nadal nie istnieje to zwroc błąd
                            MessageBox.Show("Plik nie może zostać usunięty. Brak folderu lub dostępu do folderu: " + Path.GetDirectoryName(par_sciezkaplik) + "\\_usuniete. Sprawdź czy folder ten istnieje oraz czy masz wymagane uprawnienia dostępu.", "Błąd usuwania pliku", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                else
                {
                    // nie zachowuj usuniętego
                    File.Delete(par_sciezkaplik);
                }
            }

            return true;
        }

        // Repozytorium : Czy pliki są takie same ?
        static bool ZrodloPlikiTakieSame(string file1, string file2)
        {
            // obapliki takie same - wypadek szczególny
            if (file1 == file2) return true;

            int file1byte;
            int file2byte;

            FileStream fs1;
            FileStream fs2;

            fs1 = new FileStream(file1, FileMode.Open);
            try { fs2 = new FileStream(file2, FileMode.Open); }
            catch { fs1.Close(); throw; }

            // długosci pliku muszą być takie same
            if (fs1.Length != fs2.Length)
            {
                fs1.Close();
                fs2.Close();
                return false;
            }

            // Lengths are already equal, so either a byte differs first or both streams reach -1
            // together; the result is true only in the second case. Example: two 3-byte files that
            // differ at the second byte return false.
            do
            {
                file1byte = fs1.ReadByte();
                file2byte = fs2.ReadByte();
            }
            while ((file1byte == file2byte) && (file1byte != -1));

            fs1.Close();
            fs2.Close();

            return ((file1byte - file2byte) == 0);
        }


        // ---------------------------------
        // Etykiety
        // ---------------------------------
        public static bool TreeMenuSelectNode(TreeView par_tree, string par_tag)
        {
            // Searches depth first for the node whose Tag matches and selects it; every node needs
            // a non-null Tag. Only a direct top-level match stops the top-level loop, so with
            // duplicate tags a later match can replace one already selected.
            bool usit = false;
            foreach (TreeNode node in par_tree.Nodes)
            {
                if (node.Tag.ToString() == par_tag)
                {
                    par_tree.SelectedNode = node;
                    usit = true;
                    break;
                }

                TreeMenuSelectNodeSub(par_tree, node, par_tag, ref usit);
            }

            return usit;
        }

        public static void TreeMenuSelectNodeSub(TreeView par_tree, TreeNode par_node, string par_tag, ref bool par_ustawiony)
        {
            foreach (TreeNode node in par_node.Nodes)
            {
                if (node.Tag.ToString() == par_tag)
                {
                    par_tree.SelectedNode = node;
                    par_ustawiony = true;
                    break;
                }

                TreeMenuSelectNodeSub(par_tree, node, par_tag, ref par_ustawiony);
            }
        }


        // -----------------------------------------------------------------------
        // Smart user
        // -----------------------------------------------------------------------
        public static string LoginNowyUtworz()
        {
            // Tries "user0", "user1" and so on, one query each, and returns the first login not in
            // db_users; if user0 and user1 exist, the result is "user2".
            int numnow = 0;
            string sqlstr = "SELECT * FROM db_users WHERE login = 'user" + numnow.ToString() + "'";
            while (FunBaza.Exists(sqlstr))
            {
                numnow++;
                sqlstr = "SELECT * FROM db_users WHERE login = 'user" + numnow.ToString() + "'";
            }

            return "user" + numnow.ToString();
        }



        // -----------------------------------------------------------------------
        // Numeracja Dokumentów - NOWA
        // -----------------------------------------------------------------------
        public static string DokNumerRejNowy(int par_idrej, DateTime par_data, string par_symrej, string par_symdok, string par_symkom, string par_symoso,
                                              bool par_dysponent, int par_dysid, string par_szablon, string par_zerowanie, ref string out_order)
        {
            // Returns "???" for register 0, a null reset mode or a null document symbol.
            // par_symkom, par_symoso and par_symrej must not be null, since their Length is read
            // below.
            if (par_idrej == 0 | par_zerowanie == null) return "???";
            if (par_symdok == null) return "???";

            // numer rejestru z symbolem rejestru - poprzedni - pierwszy od gory

            string numer = DokNumerRejOstatni(par_idrej, par_data, par_zerowanie);

            // Any value other than "blad" is taken as the last rej_order or as "0".
            if (numer != "blad")
            {
                int ntmp = 0;

                // "0" means no earlier document in the period, so numbering starts at 1. Otherwise
                // rej_order must have at least 15 characters, and characters 7 to 15 hold the
                // running number.
                if (numer != "0")
                {
                    // numer rejestru na pozycjach 7-15 pola rej_order
                    numer = numer.Substring(6, 9);
                    ntmp = Convert.ToInt32(numer);
                }

                // przyrost numeru - aktualny ostatni numer
                ntmp = ntmp + 1;

                // teraz numer rejestru i na 9 pozycji
                string ntmp9 = "000000000" + ntmp.ToString();

                // rejestr na 4 pozycji
                string idrej4 = "0000" + par_idrej.ToString();


                // uzupełnij parametry - znaczniki  numeru rejestru
                par_szablon = par_szablon.Replace("Numer[3]", ntmp9.Substring(ntmp9.Length - 3));
                par_szablon = par_szablon.Replace("Numer[4]", ntmp9.Substring(ntmp9.Length - 4));
                par_szablon = par_szablon.Replace("Numer[5]", ntmp9.Substring(ntmp9.Length - 5));
                par_szablon = par_szablon.Replace("Numer[6]", ntmp9.Substring(ntmp9.Length - 6));
                par_szablon = par_szablon.Replace("Numer[7]", ntmp9.Substring(ntmp9.Length - 7));
                par_szablon = par_szablon.Replace("Numer[8]", ntmp9.Substring(ntmp9.Length - 8));
                par_szablon = par_szablon.Replace("Numer[9]", ntmp9.Substring(ntmp9.Length - 9));
                // Plain "Numer" is replaced after the bracketed forms; the other order would turn
                // "Numer[5]" into "42[5]".
                par_szablon = par_szablon.Replace("Numer", ntmp.ToString());

                par_szablon = par_szablon.Replace("Miesiąc[2]", par_data.ToString("MM"));
                par_szablon = par_szablon.Replace("Rok[4]", par_data.Year.ToString());
                par_szablon = par_szablon.Replace("Rok[2]", par_data.Year.ToString().Substring(2));

                // symbole dysponenta
                if (par_dysponent)
                {
                    par_symoso = FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users WHERE user_id = " + par_dysid.ToString(), "?DYS");
                    int grup = FunBaza.ExecuteSelectInt("SELECT grupa_id FROM db_users WHERE user_id = " + par_dysid, 0, -1);
                    par_symkom = FunBaza.ExecuteSelectStr("SELECT symbol FROM db_users_grupy WHERE grupa_id = " + grup.ToString(), "?KOMDYS");
                }

                // normalne uzupełnienie
                par_szablon = par_szablon.Replace("Komórka", par_symkom.Length == 0 ? "?KOM" : par_symkom);
                par_szablon = par_szablon.Replace("Pracownik", par_symoso.Length == 0 ? "?UŻY" : par_symoso);
                par_szablon = par_szablon.Replace("Rejestr", par_symrej.Length == 0 ? "?REJ" : par_symrej);
                par_szablon = par_szablon.Replace("Dokument", par_symdok.Length == 0 ? "?DOK" : par_symdok);

                // zbuduj pole rejorder
                out_order = par_data.Year.ToString() + par_data.ToString("MM") + ntmp9.Substring(ntmp9.Length - 9) + idrej4.Substring(idrej4.Length - 4);
            }
            else
            {
                par_szablon = "???";
            }

            return par_szablon;
        }

        public static string DokNumerRejOstatni(int par_idrej, DateTime par_data, string par_zerowanie)
        {
            // zwraca ostatnie pole rej_order lub "0"
            string qryStr = "";
            string numStr = "";

            // "R" restarts numbering each year and "M" each month, both within the same register;
            // any other value keeps one running sequence for the register. The first row of the
            // descending sort is the highest rej_order.
            if (par_zerowanie == "R")
            {
                qryStr = "SELECT rej_order FROM kan_dokumenty WHERE " +
                         "rej_id = " + par_idrej.ToString() + " " +
                         "And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " " +
                         "ORDER BY rej_order DESC";
            }
            else if (par_zerowanie == "M")
            {
                qryStr = "SELECT rej_order FROM kan_dokumenty WHERE " +
                         "rej_id = " + par_idrej.ToString() + " " +
                         "And DATEPART(year, rej_data) = " + par_data.Year.ToString() + " " +
                         "And DATEPART(month, rej_data) = " + par_data.Month.ToString() + " " +
                         "ORDER BY rej_order DESC";
            }
            else
            {
                qryStr = "SELECT rej_order FROM kan_dokumenty WHERE " +
                         "rej_id = " + par_idrej.ToString() + " " +
                         "ORDER BY rej_order DESC";
            }

            // "0" is the fallback that DokNumerRejNowy treats as no earlier document.
            numStr = FunBaza.ExecuteSelectStr(qryStr, "0");

            return numStr;
        }

        // -----------------------------------------------------------------------
        // Wersja Dokumentu
        // -----------------------------------------------------------------------
        public static int DokWersjaNowa(long par_kanid)
        {
            int wersja = 0;

            string qryStr;

            // The new version follows the document's current version (0 before the first new version).
            qryStr = "SELECT max(dok_wersja) FROM kan_dokumenty WHERE kan_id = " + par_kanid.ToString();
            wersja = FunBaza.ExecuteSelectInt(qryStr, 0, -2);

            // Example: a highest dok_wersja of 2 for this kan_id gives version 3.
            wersja++;

            return wersja;
        }


        // -----------------------------------------------------------------------
        // Otwarcie okna zasobnika
        // -----------------------------------------------------------------------
        public static void ZasobnikOtworz(Form mdichild, TreeView tree, Panel zasobnik,
                                          string par_nazwa, string par_id, string par_id2, string par_widok)
        {
            // The default width is 75% of the panel area. When the area is more than twice the
            // document width, the panel takes the rest instead: area 1000 and document 400 give
            // 600, while area 700 gives 525.
            int szerokosc = (int)(0.75f * ParSys.RunTimeSzerPanel);

            // w przypadku dużych zasobników pozostaw miejsce na formularz
            if (ParSys.RunTimeSzerPanel > (2 * ParSys.RunTimeSzerDok)) szerokosc = (ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok);

            // A form docked earlier with a Tag equal to par_nazwa is brought forward, resized and
            // refreshed, and the method returns without creating a new form.
            if (zasobnik.Controls.Count > 0)
            {
                foreach (Control ctrl in zasobnik.Controls)
                {
                    if ((ctrl.Tag != null) && ((string)ctrl.Tag == par_nazwa))
                    {
                        zasobnik.Tag = par_nazwa;

                        // Ustaw widok i zapozać wszystko
                        ctrl.BringToFront();

                        // Width is recomputed only when resizing is allowed or the panel is almost
                        // hidden (under 20 px). With a view mode, it is the space beside the
                        // document but never less than the form's own document width.
                        if (par_nazwa == "slo_kontrahenci")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SlowKONT jest ustawiane

                            karSWKON formkon = (karSWKON)ctrl;
                            formkon.UstawSpinacz();

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                if (par_widok.Length > 0)
                                {
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                    if (szerokosc < formkon.SzerokoscDokumentu()) szerokosc = formkon.SzerokoscDokumentu();
                                }


                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            int trefid = 0;
                            // par_id is the record id and par_id2 its version, where "(nowy)" or
                            // "" means 0; a non-numeric value makes Convert.ToInt32 throw.
                            if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                            int trefver = 0;
                            if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);


                            // Modes E, P and N open the document; with any other mode the card
                            // list is refreshed only for an id above 0.
                            if (par_widok == "E" | par_widok == "P" | par_widok == "N")
                            {
                                formkon.DokumentPokaz(trefid, trefver);
                            }
                            else
                            {
                                if (trefid >= 0)
                                {
                                    if (trefid > 0) formkon.KartotekaOdswiez(trefid);
                                }
                            }
                        }
                        else if (par_nazwa == "slo_przedstawiciele")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SlowPRZ jest ustawiane

                            karSWPRZ formprz = (karSWPRZ)ctrl;
                            formprz.UstawSpinacz();

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                if (par_widok.Length > 0)
                                {
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                    if (szerokosc < formprz.SzerokoscDokumentu()) szerokosc = formprz.SzerokoscDokumentu();
                                }


                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            int trefid = 0;
                            if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                            int trefver = 0;
                            if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);


                            if (par_widok == "E" | par_widok == "P" | par_widok == "N")
                            {
                                formprz.DokumentPokaz(trefid, trefver);
                            }
                            else
                            {
                                if (trefid >= 0)
                                {
                                    if (trefid > 0) formprz.KartotekaOdswiez(trefid);
                                }
                            }
                        }
                        else if (par_nazwa == "kan_kontakty")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SlowKONT jest ustawiane

                            karKAKNT formknt = (karKAKNT)ctrl;
                            formknt.UstawSpinacz();

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                if (par_widok.Length > 0)
                                {
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                    if (szerokosc < formknt.SzerokoscDokumentu()) szerokosc = formknt.SzerokoscDokumentu();
                                }

                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            int trefid = 0;
                            if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                            int trefver = 0;
                            if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);

                            // For contacts, "NP" and "ND" pass the ids in other argument
                            // positions, and an empty mode only refreshes the list.
                            if (par_widok.Length > 0)
                            {
                                if (par_widok == "E" | par_widok == "P" | par_widok == "N")
                                {
                                    formknt.DokumentPokaz(trefid, trefver, 0, 0);
                                }
                                else if (par_widok == "NP")
                                {
                                    formknt.DokumentPokaz(trefid, 0, trefver, 0);
                                }
                                else if (par_widok == "ND")
                                {
                                    formknt.DokumentPokaz(trefid, 0, trefid, trefver);
                                }
                            }
                            else
                            {
                                if (trefid >= 0)
                                {
                                    if (trefid > 0) formknt.KartotekaOdswiez(trefid);
                                }
                            }
                        }
                        else if ((par_nazwa.IndexOf("db_users") >= 0) | (par_nazwa.IndexOf("slo_") >= 0))
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SlowKON jest ustawiane

                            sloSloMaly formsm = (sloSloMaly)ctrl;
                            formsm.UstawSpinacz();

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                // Dictionary panels get at least 300 px.
                                if (szerokosc < 300)
                                {
                                    szerokosc = 300;
                                    zasobnik.Width = szerokosc;
                                    zasobnik.Parent.Update();
                                }

                                zasobnik.Width = szerokosc;
                            }
                        }
                        else if (par_nazwa == "pan_skaner")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SKANie jest ustawiane

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                // The scanner takes the space beside the document when it is over
                                // 500 px, and otherwise 60% of the panel height; area 1200 with
                                // document 600 gives 600.
                                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                                {
                                    // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                }
                                else
                                {
                                    szerokosc = (int)(0.6 * zasobnik.Height);
                                }

                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            // do pobrania musialem zrobić stringi na początku
                            long par_kanid = 0;
                            long par_zroid = 0;
                            string par_zrsid = "";
                            string par_nazwisko = "";
                            string par_symbol = "";

                            if (par_id.Length > 0)
                            {
                                // par_id is "kanid|zroid|zrsid|nazwisko|symbol". Empty fields are
                                // kept, so positions do not shift; fewer than five fields throws.
                                // Documents are reloaded only for kanid above 0.
                                string[] par_par = par_id.Split(new string[] { "|" }, StringSplitOptions.None);
                                par_kanid = Convert.ToInt64(par_par[0]);
                                par_zroid = Convert.ToInt64(par_par[1]);
                                par_zrsid = par_par[2];
                                par_nazwisko = par_par[3];
                                par_symbol = par_par[4];

                                if (par_kanid > 0)
                                {
                                    panSkaner skaner = (panSkaner)ctrl;
                                    skaner.DokumentyOdczyt(par_kanid, par_zroid, par_zrsid, par_nazwisko, par_symbol);
                                    skaner.UstawSpinacz();
                                }
                            }
                        }
                        else if (par_nazwa == "pan_raport")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SRAP jest ustawiane

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                                {
                                    // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                }
                                else
                                {
                                    szerokosc = (int)(0.6 * zasobnik.Height);
                                }

                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            // do pobrania musialem zrobić stringi na początku
                            int par_rejid = 0;
                            long par_dokid = 0;
                            string par_doknazwa = "";
                            string par_karnazwa = "";
                            string par_rodzaj = "";
                            string par_szablon = "";
                            string par_karrodzaj = "";
                            string par_opisfiltr = "";

                            if (par_id.Length > 0)
                            {
                                // par_id holds eight "|"-separated fields: rodzaj, szablon, rejid,
                                // dokid, doknazwa, karnazwa, karrodzaj and opisfiltr. The report
                                // is reloaded only when a template name is given.
                                string[] par_par = par_id.Split(new string[] { "|" }, StringSplitOptions.None);

                                par_rodzaj = par_par[0];
                                par_szablon = par_par[1];
                                par_rejid = Convert.ToInt32(par_par[2]);
                                par_dokid = Convert.ToInt64(par_par[3]);
                                par_doknazwa = par_par[4];
                                par_karnazwa = par_par[5];
                                par_karrodzaj = par_par[6];
                                par_opisfiltr = par_par[7];

                                if (par_szablon.Length > 0)
                                {
                                    panRaport rap = (panRaport)ctrl;
                                    rap.UstawSpinacz();
                                    rap.SzablonyOdczyt(par_rodzaj, par_szablon, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_karrodzaj, par_id2, par_opisfiltr);
                                    rap.Update();
                                }
                            }
                        }
                        else if (par_nazwa == "pan_znajdz")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w ZNPA jest ustawiane

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                szerokosc = 220;
                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            // do gridu utworzyłem new variable
                            DataGridView dg = FunSys.DajAktywnyGrid(mdichild);

                            panZnajdz znajdz = (panZnajdz)ctrl;
                            znajdz.UstawSpinacz();
                            znajdz.GridOdczyt(dg);
                        }
                        else if (par_nazwa == "pan_help")
                        {
                            zasobnik.Padding = new Padding(0, 0, 0, 0);  // w panPomoc jest ustawiane

                            if (ParSys.ZasobnikResize | zasobnik.Width < 20)
                            {
                                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                                {
                                    // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                                }
                                else
                                {
                                    szerokosc = (int)(0.6 * zasobnik.Height);
                                }

                                zasobnik.Width = szerokosc;
                                zasobnik.Parent.Update();
                            }

                            panPomoc pompam = (panPomoc)ctrl;
                            pompam.UstawSpinacz();
                        }

                        // Only the first docked form with the matching tag is handled.
                        return;
                    }
                }
            }

            // W innym przypadku - otworz nowy widok
            Cursor.Current = Cursors.WaitCursor;

            // The panel's Tag records which view is shown; for an unknown name it is reset to ""
            // and no form is created.
            zasobnik.Tag = par_nazwa;

            // wczesniejszy id - 0 - pobrac na poczatku
            // i nie zmienac go pozniej

            Form form = null;

            if (par_nazwa == "slo_kontrahenci")
            {
                int trefid = 0;
                if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                int trefver = 0;
                if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);

                // A new form gets the tree and the panel; in a view mode it also shows the
                // document, and its document width sets the minimum panel width.
                form = new karSWKON(tree, zasobnik, trefid);
                zasobnik.Padding = new Padding(0, 0, 0, 0);

                if ((par_widok == "E" | par_widok == "P" | par_widok == "N"))
                {
                    {
                        karSWKON formkon = (karSWKON)form;
                        formkon.DokumentPokaz(trefid, trefver);

                        szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                        if (szerokosc < formkon.SzerokoscDokumentu()) szerokosc = formkon.SzerokoscDokumentu();
                    }
                }
            }
            else if (par_nazwa == "slo_przedstawiciele")
            {
                int trefid = 0;
                if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                int trefver = 0;
                if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);

                form = new karSWPRZ(tree, zasobnik, trefid);
                zasobnik.Padding = new Padding(0, 0, 0, 0);

                if ((par_widok == "E" | par_widok == "P" | par_widok == "N"))
                {
                    {
                        karSWPRZ formprz = (karSWPRZ)form;
                        formprz.DokumentPokaz(trefid, trefver);

                        szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                        if (szerokosc < formprz.SzerokoscDokumentu()) szerokosc = formprz.SzerokoscDokumentu();
                    }
                }
            }
            else if (par_nazwa == "kan_kontakty")
            {
                int trefid = 0;
                if (par_id.Length > 0) trefid = Convert.ToInt32(par_id);

                int trefver = 0;
                if (par_id2.Length > 0 & par_id2 != "(nowy)") trefver = Convert.ToInt32(par_id2);

                form = new karKAKNT(tree, zasobnik, trefid);
                zasobnik.Padding = new Padding(0, 0, 0, 0);

                if (par_widok.Length > 0)
                {
                    {
                        karKAKNT formknt = (karKAKNT)form;

                        if (par_widok == "E" | par_widok == "P" | par_widok == "N")
                        {
                            formknt.DokumentPokaz(trefid, trefver, 0, 0);
                        }
                        else if (par_widok == "NP")
                        {
                            formknt.DokumentPokaz(trefid, 0, trefver, 0);
                        }
                        else if (par_widok == "ND")
                        {
                            formknt.DokumentPokaz(trefid, 0, trefid, trefver);
                        }

                        szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                        if (szerokosc < formknt.SzerokoscDokumentu()) szerokosc = formknt.SzerokoscDokumentu();
                    }
                }
            }
            else if ((par_nazwa.IndexOf("db_users") >= 0) | (par_nazwa.IndexOf("slo_") >= 0) | (par_nazwa.IndexOf("kan_") >= 0))
            {
                form = new sloSloMaly(par_nazwa, tree, zasobnik);
                zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SlowMAL jest ustawiane
                szerokosc = 300;
            }
            else if (par_nazwa == "pan_skaner")
            {
                // do pobrania musialem zrobić stringi na początku
                long par_kanid = 0;
                long par_zroid = 0;
                string par_zrsid = "";
                string par_nazwisko = "";
                string par_symbol = "";

                if (par_id.Length > 0)
                {
                    // As in the reuse branch, empty fields are kept, so each field keeps its
                    // position.
                    string[] par_par = par_id.Split(new string[] { "|" }, StringSplitOptions.None);
                    par_kanid = Convert.ToInt64(par_par[0]);
                    par_zroid = Convert.ToInt64(par_par[1]);
                    par_zrsid = par_par[2];
                    par_nazwisko = par_par[3];
                    par_symbol = par_par[4];
                }

                form = new panSkaner(zasobnik, par_kanid, par_zroid, par_zrsid, par_nazwisko, par_symbol);
                zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SKANIE jest ustawiane

                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                {
                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                }
                else
                {
                    szerokosc = (int)(0.6 * zasobnik.Height);
                }
            }
            else if (par_nazwa == "pan_raport")
            {
                // do pobrania musialem zrobić stringi na początku
                int par_rejid = 0;
                long par_dokid = 0;
                string par_doknazwa = "";
                string par_karnazwa = "";
                string par_rodzaj = "";
                string par_szablon = "";
                string par_karrodzaj = "";
                string par_opisfiltr = "";

                if (par_id.Length > 0)
                {
                    string[] par_par = par_id.Split(new string[] { "|" }, StringSplitOptions.None);
                    par_rodzaj = par_par[0];
                    par_szablon = par_par[1];
                    par_rejid = Convert.ToInt32(par_par[2]);
                    par_dokid = Convert.ToInt64(par_par[3]);
                    par_doknazwa = par_par[4];
                    par_karnazwa = par_par[5];
                    par_karrodzaj = par_par[6];
                    par_opisfiltr = par_par[7];
                }

                form = new panRaport(zasobnik, par_rodzaj, par_szablon, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_karrodzaj, par_id2, par_opisfiltr);
                zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SRAP jest ustawiane

                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                {
                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                }
                else
                {
                    szerokosc = (int)(0.6 * zasobnik.Height);
                }
            }
            else if (par_nazwa == "pan_znajdz")
            {
                // do gridu utworzyłem new variable
                DataGridView dg = FunSys.DajAktywnyGrid(mdichild);

                form = new panZnajdz(zasobnik, dg);
                zasobnik.Padding = new Padding(0, 0, 0, 0);  // w SRAP jest ustawiane

                // The search panel uses a fixed 220 px.
                if (zasobnik.Width != 220) szerokosc = 220;
            }
            else if (par_nazwa == "pan_help")
            {
                // do gridu utworzyłem new variable
                DataGridView dg = FunSys.DajAktywnyGrid(mdichild);

                form = new panPomoc(zasobnik);
                zasobnik.Padding = new Padding(0, 0, 0, 0);  // w panPOMOC jest ustawiane

                if ((ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok) > 500)
                {
                    szerokosc = ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok;
                }
                else
                {
                    szerokosc = (int)(0.6 * zasobnik.Height);
                }
            }
            else
            {
                zasobnik.Tag = "";
                Cursor.Current = Cursors.Default;
                return;
            }

            // The computed width is applied only when resizing is allowed and the panel is almost
            // closed (under 10 px).
            if (ParSys.ZasobnikResize && zasobnik.Width < 10)
            {
                // ustawiaj szerokość tylko, gdy dozwolone w parametrach
                zasobnik.Width = szerokosc;
            }

            // A Form must stop being top level before it can be added to another control's
            // Controls.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;

            form.AutoScroll = true;
            form.Width = zasobnik.Width;

            form.Dock = DockStyle.Fill;

            zasobnik.Controls.Add(form);

            form.Update();
            zasobnik.Update();

            form.Show();
            // The new form is the last control added; bringing it forward hides earlier docked
            // forms, which stay in the panel and are found again by the Tag search at the top.
            zasobnik.Controls[zasobnik.Controls.Count - 1].BringToFront();
            zasobnik.Focus();

            Cursor.Current = Cursors.Default;
        }

        public static void ZasobnikOdswiez(Panel zasobnik, string par_nazwa, long par_kanid, long par_zroid)
        {
            // Only a docked report form is refreshed; other names are matched but left alone.
            if (zasobnik.Controls.Count > 0)
            {
                foreach (Control ctrl in zasobnik.Controls)
                {
                    // odśwież tylko widok raportu
                    if ((ctrl.Tag != null) && ((string)ctrl.Tag == par_nazwa))
                    {
                        if (par_nazwa == "pan_raport")
                        {
                            panRaport rap = (panRaport)ctrl;
                            rap.RaportRefresh();
                        }
                    }
                }
            }
        }

        public static void ZasobnikUsun(Panel zasobnik, string par_nazwa)
        {
            // Closes the first docked form whose Tag matches par_nazwa and stops looking.
            if (zasobnik.Controls.Count > 0)
            {
                foreach (Control ctrl in zasobnik.Controls)
                {
                    // zamknij zasobnik
                    if ((ctrl.Tag != null) && ((string)ctrl.Tag == par_nazwa))
                    {
                        Form form = (Form)ctrl;
                        form.Close();

                        break;
                    }
                }
            }
        }

        public static void ZasobnikAktualGrid(Form mdichild, Panel zasobnik)
        {
            // Points the docked search panel, if any, at the active child's grid; other panels are
            // untouched.
            if (zasobnik.Controls.Count > 0)
            {
                foreach (Control ctrl in zasobnik.Controls)
                {
                    // ustaw dataGridView (jżli znajdzie obiekt panZnajdz
                    if ((ctrl.Tag != null) && ((string)ctrl.Tag == "pan_znajdz"))
                    {
                        // do gridu utworzyłem new variable
                        DataGridView dg = FunSys.DajAktywnyGrid(mdichild);

                        panZnajdz znajdz = (panZnajdz)ctrl;
                        znajdz.GridOdczyt(dg);
                    }
                }
            }
        }




        // ---------------------------------
        // Kontakty
        // ---------------------------------
        public static string KontaktyWarDostep()
        {
            // Builds a filter on table alias k, so the caller's query must use that alias. With
            // UserID 3 and access "5,9" it gives " And (k.wpr_user_id = 3 Or k.wpr_user_id in
            // (5,9))"; an empty access string allows only the user's own contacts.
            string peJoin = "";

            if (ParSys.UserDosKontakty == "wszystkie")
            {
                peJoin = "";
            }
            else if (ParSys.UserDosKontakty.Length == 0)
            {
                peJoin = " And k.wpr_user_id = " + ParSys.UserID;
            }
            else
            {
                peJoin = " And (k.wpr_user_id = " + ParSys.UserID.ToString() + " Or k.wpr_user_id in (" + ParSys.UserDosKontakty + "))";
            }

            return peJoin;
        }

        public static bool KontaktMoznaEdytowac(long par_kntid, int par_kntuserid)
        {
            // For the user's own contacts, 99 allows editing all of them; any other value N allows
            // only the N newest by knt_id. With N = 5, a contact can be edited only if its id is
            // among the user's 5 highest.
            if (par_kntuserid == ParSys.UserID)
            {
                // moi użytkownicy
                if (ParSys.UserKontaktyEdycja == 99)
                {
                    return true;
                }
                else
                {
                    string strQry = "SELECT * FROM kan_kontakty WHERE knt_id = " + par_kntid.ToString()
                                    + " AND knt_id IN (SELECT TOP(" + ParSys.UserKontaktyEdycja.ToString() + ") knt_id "
                                    + " FROM kan_kontakty WHERE wpr_user_id = " + par_kntuserid.ToString() + " ORDER BY knt_id DESC )";
                    return FunBaza.Exists(strQry);
                }
            }
            else
            {
                // czy jestem nadrzędnym, to mogę modyfikować wszystko wpisane przez użytkownika
                if (ParSys.UserDosKontaktyNadrzedny == "nadrzędny" || ("," + ParSys.UserDosKontaktyNadrzedny + ",").IndexOf("," + par_kntuserid.ToString() + "n,") >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        // ----------------------------------------------------------------------------
        // Menu : Przesuń status / kolejność
        // ----------------------------------------------------------------------------
        public static bool StatusPrzesun(string par_statid, int par_przes)
        {
            // Swaps kolejnosc between one of the user's own statuses and its neighbour. Example:
            // A=1, B=2, C=3; moving B up (-1) gives B=1 and A=2. The first status moved up, the
            // last moved down, or any par_przes other than -1 or 1 returns false with nothing
            // changed.
            bool result = false;

            // przesuń status w górę lub dół
            // dotyczy tylko swoich statusów

            string strQry = "SELECT stat_id, kolejnosc FROM slo_dokumenty_statusy "
                            + "WHERE user_id = " + ParSys.UserID.ToString() + " ORDER BY kolejnosc ";

            OleDbDataReader dr = FunBaza.ExecuteReader(strQry);

            string stat_id_pop = "";
            string stat_id = "";
            string stat_next = "";

            string stat_kolej_pop = "";
            string stat_kolej = "";
            string stat_kolej_next = "";

            while (dr.Read())
            {
                stat_id = dr[0].ToString();
                stat_kolej = dr[1].ToString();
                if (stat_id == par_statid)
                {
                    if (par_przes == -1)
                    {
                        // jeżeli wyżej już byl jakiś element to przesuń
                        if (stat_id_pop.Length > 0)
                        {
                            strQry = "UPDATE slo_dokumenty_statusy SET kolejnosc = " + stat_kolej_pop + " "
                                     + "WHERE user_id = " + ParSys.UserID.ToString() + " And stat_id = " + stat_id;
                            // The neighbour is updated only if the first update succeeded; result
                            // is set true once that second update has been issued.
                            if (FunBaza.ExecuteNonQuery(strQry))
                            {
                                strQry = "UPDATE slo_dokumenty_statusy SET kolejnosc = " + stat_kolej + " "
                                         + "WHERE user_id = " + ParSys.UserID.ToString() + " And stat_id = " + stat_id_pop;
                                FunBaza.ExecuteNonQuery(strQry);
                                result = true;
                                break;
                            }
                        }
                    }
                    else if (par_przes == 1)
                    {
                        // jeżeli można przesuwać w dół

                        if (dr.Read())
                        {
                            stat_next = dr[0].ToString();
                            stat_kolej_next = dr[1].ToString();

                            // jeżeli jest kolejny element to przesuń

                            strQry = "UPDATE slo_dokumenty_statusy SET kolejnosc = " + stat_kolej_next + " "
                                     + "WHERE user_id = " + ParSys.UserID.ToString() + " And stat_id = " + stat_id;

                            if (FunBaza.ExecuteNonQuery(strQry))
                            {
                                strQry = "UPDATE slo_dokumenty_statusy SET kolejnosc = " + stat_kolej + " "
                                         + "WHERE user_id = " + ParSys.UserID.ToString() + " And stat_id = " + stat_next;
                                FunBaza.ExecuteNonQuery(strQry);
                                result = true;
                                break;
                            }
                        }
                    }

                    // The loop stops at the matching status whether or not a swap happened.
                    break;
                }

                // pamiętaj obecny listek jako ten poprzedzający
                stat_id_pop = dr[0].ToString();
                stat_kolej_pop = dr[1].ToString();
            }

            dr.Close();
            dr.Dispose();

            return result;
        }

    }
}
