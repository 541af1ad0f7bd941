/*
 * Handles the main window's menu and tree commands: closing child windows, finding tree nodes,
 * help and manual files, printing, reports, per-user document statuses, and view settings. Every
 * report handler builds a pipe-separated parameter string and an SQL query and hands both to
 * FunProg.ZasobnikOtworz with the "pan_raport" panel. The string holds, in order, the report kind,
 * the layout path, two "0" fields, a field name, the title, the subtitle and a filter text. Status
 * handlers read the status id from the selected node's Tag, after its first underscore, and
 * rebuild the tree through OdswiezTree after a change. Shared state includes the four child-form
 * fields, treeMenu, panZasobnik, akt_node_liczdok and the ParSys/ParProg settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using Microsoft.Win32;
using PdfSharp.Pdf;


namespace Kancelista
{
    public partial class mdiMenu : Form
    {
        /// <summary>
        /// Closes and disposes each of the four child-window fields whose form Name differs from
        /// zostaw_otwarte, and leaves a null field alone. For example, "karKADOK" keeps the
        /// documents window and closes the other three. A name no window has closes all four.
        /// </summary>
        private void ZamknijOknaMDI(string zostaw_otwarte)
        {
            if (form_dok != null)
                if (form_dok.Name != zostaw_otwarte)
                {
                    form_dok.Close();
                    form_dok.Dispose();
                    // The field is cleared after Dispose so the null test above skips it on the
                    // next call, rather than calling Close on a disposed form.
                    form_dok = null;
                }
            if (form_kon != null)
                if (form_kon.Name != zostaw_otwarte)
                {
                    form_kon.Close();
                    form_kon.Dispose();
                    form_kon = null;
                }
            if (form_prz != null)
                if (form_prz.Name != zostaw_otwarte)
                {
                    form_prz.Close();
                    form_prz.Dispose();
                    form_prz = null;
                }
            if (form_knt != null)
                if (form_knt.Name != zostaw_otwarte)
                {
                    form_knt.Close();
                    form_knt.Dispose();
                    form_knt = null;
                }
        }

        /// <summary>
        /// Wysyla komende i otwiera zakładkę z rejestrem o zadanym kodzie
        /// </summary>
        private void menuKartotekaRejestry_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The clicked item's Tag is the key of the tree node to select. An item without a Tag
            // would throw on ToString.
            FunProg.TreeMenuSelectNode(treeMenu, e.ClickedItem.Tag.ToString());
        }

        /// <summary>
        /// First tries the Tag with every "x" replaced by "m". If TreeMenuSelectNode reports no
        /// match, it falls back to the unchanged Tag. For example, a Tag "x5" tries "m5" first,
        /// then "x5".
        /// </summary>
        private void menuKartotekaUzytkownicy_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

            string tmp_node = "";

            tmp_node = e.ClickedItem.Tag.ToString();
            // Replace changes every "x" in the Tag, not only the first one.
            tmp_node = tmp_node.Replace("x", "m");
            
            if (!FunProg.TreeMenuSelectNode(treeMenu, tmp_node))
            {
                tmp_node = e.ClickedItem.Tag.ToString();
                FunProg.TreeMenuSelectNode(treeMenu, tmp_node);
            };
        }

        private void menuPomocSpis_Click(object sender, EventArgs e)
        {
            // Shows the help contents in the side panel. The same call is made from the vertical
            // toolbar's help button.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_help", "spis", "", "");
        }

        private void menuPomocIndeks_Click(object sender, EventArgs e)
        {
            // The help file is expected in a Pomoc folder beside the executable, with the file
            // name taken from ParSys.PlikHelp.
            string plik_help = Path.GetDirectoryName(Application.ExecutablePath) + @"\Pomoc\" + ParSys.PlikHelp;

            // File.Exists returns false both for a missing file and for one the user cannot reach,
            // which is why the message names both causes and shows the full path.
            if (File.Exists(plik_help))
                Help.ShowHelp(this, plik_help);
            else
                MessageBox.Show(this, "Brak pliku lub dostępu do pliku pomocy: " + plik_help + ". Sprawdź czy ten plik istnieje i czy masz wymagane prawa dostępu do pliku.", "Błąd dostępu do pliku pomocy", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void menuPomocProgram_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();

            // Shown modally, so the main window is blocked until the about box is closed.
            f.ShowDialog(this);
        }

        private void menuPomocPytanie_Click(object sender, EventArgs e)
        {
            string tyt;

            // The subject line carries the product name and version so the support message
            // identifies the installation. The body is empty and the attachment list is an empty
            // array.
            tyt = Application.ProductName + " " + Application.ProductVersion;

            FunSys.EMailOtworzNowy("pomoc@wsparcie.example", "Pytanie, problem " + tyt, "", new string[0]);
        }

        private void menuKartotekaUstawDruk_Click(object sender, EventArgs e)
        {
            PrintDialog dlgPrn = new PrintDialog();
            // Lets the user pick and set up a printer. The dialog result and its settings are not
            // read here.
            dlgPrn.ShowDialog(this);
        }
        /// <summary>
        /// Asks the active child window for its report parameters through GetRaportData, which
        /// fills the seven ref strings. It then builds the report string from them. If the active
        /// child has none of the four known names, every value stays empty and the report opens
        /// with only the window name filled in.
        /// </summary>
        private void menuKartotekaDrukuj_Click(object sender, EventArgs e)
        {
            string nazTab = "";
            string oper = "";
            string val = "";
            string poleZestr = "";
            string poleZest = "";
            string podtyt = "";
            string filtr = "";

            // With no MDI child open, ActiveMdiChild is null and the command does nothing.
            if (this.ActiveMdiChild != null && this.ActiveMdiChild.Name != null)
            {
                if (this.ActiveMdiChild.Name == "karKADOK")
                {
                    karKADOK form_dok = null;

                    // The cast depends on the Name matching the form type. A different form with
                    // this Name would throw InvalidCastException.
                    form_dok = (karKADOK)this.ActiveMdiChild;

                    form_dok.GetRaportData(ref filtr, ref nazTab, ref oper, ref val, ref poleZestr, ref poleZest, ref podtyt);
                }
                else
                    if (this.ActiveMdiChild.Name == "karKAKNT")
                    {
                        karKAKNT form_knt = null;

                        form_knt = (karKAKNT)this.ActiveMdiChild;

                        form_knt.GetRaportData(ref filtr, ref nazTab, ref oper, ref val, ref poleZestr, ref poleZest, ref podtyt);
                    }
                    else
                        if (this.ActiveMdiChild.Name == "karSWKON")
                        {
                            karSWKON form_kon = null;
                            form_kon = (karSWKON)this.ActiveMdiChild;
                            form_kon.GetRaportData(ref filtr, ref nazTab, ref oper, ref val, ref poleZestr, ref poleZest, ref podtyt);
                        }

                // This test sits outside the else-if chain above. The four names differ, so at
                // most one GetRaportData call runs.
                if (this.ActiveMdiChild.Name == "karSWPRZ")
                {
                    karSWPRZ form_prz = null;
                    form_prz = (karSWPRZ)this.ActiveMdiChild;
                    form_prz.GetRaportData(ref filtr, ref nazTab, ref oper, ref val, ref poleZestr, ref poleZest, ref podtyt);
                }

                string tagPar = "";
                if (treeMenu.SelectedNode != null)
                {
                    // Segment order is: window name, table, operator, value, the two field names,
                    // the selected node's full tree path, then the subtitle. For example,
                    // "karKADOK|t|=|5|a|b|Menu\Rejestr|x".
                    tagPar = this.ActiveMdiChild.Name + "|" + nazTab + "|" + oper + "|" + val + "|" + poleZestr + "|" + poleZest + "|" + treeMenu.SelectedNode.FullPath + "|" + podtyt;
                }
                else
                {
                    // With no node selected, the path segment is left empty ("||") so the subtitle
                    // keeps its eighth position.
                    tagPar = this.ActiveMdiChild.Name + "|" + nazTab + "|" + oper + "|" + val + "|" + poleZestr + "|" + poleZest + "||" + podtyt;
                }

                // The filter is passed as its own argument rather than as one of the pipe
                // segments.
                FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport", tagPar, filtr, "");
            }
        }

        private void MenuTreeItemOdswiez_Click(object sender, EventArgs e)
        {
            OdswiezTree();
        }

        /// <summary>
        /// Builds the document register report from the same SELECT the documents window uses. It
        /// limits the rows to the registers the current user may access and sorts them by
        /// rej_order.
        /// </summary>
        private void mnuRapDokumenty_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;
            string rejIDs;

            rodzRap = "rapKADOK";
            nazRap = "Kartoteka dokumentów";
            sciezka = @"Kartoteka\Domyslny";

            // the columns of the documents list, also when no documents window was opened yet
            if (karKADOK.komSELECT.Contains("[kolumny]")) karKADOK.KolumnyKartoteki(new DataGridView());
            // The query is read only after the check above, so it includes the columns
            // KolumnyKartoteki set up on the temporary grid.
            komSQL = karKADOK.komSELECT;

            //Filtr według upr. użytkownika

            rejIDs = FunBaza.ExecuteSelectStr("SELECT dostep FROM db_users_dostep WHERE tablica = 'kan_rejestry' AND user_id = " + ParSys.UserID.ToString(), "");
            // rejIDs is the user's register-id list from db_users_dostep, or "" when no row
            // exists. An empty value or "wszystkie" leaves the query unfiltered. Otherwise the
            // list is placed verbatim into IN: "3,7" becomes " WHERE d.rej_id in (3,7)".
            if (rejIDs.Trim().Length > 0 & rejIDs.Trim() != "wszystkie")
                komSQL = komSQL + " WHERE d.rej_id in (" + rejIDs + ")";

            // ORDER BY is appended after the optional WHERE, so the clauses stay in valid SQL
            // order whichever branch ran.
            komSQL = komSQL + " ORDER BY rej_order ";


            // The parameter string becomes
            // "rapKADOK|Kartoteka\Domyslny|0|0|nazwa_dokumentu|Kartoteka dokumentów|Dokumenty|(wg
            // praw dostępu)". The last segment tells the reader that the rows follow the user's
            // access rights.
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "Dokumenty" + "|(wg praw dostępu)",
                komSQL, "");
        }

        /// <summary>
        /// Reports every row of the document feature table. The subtitle and filter segments hold
        /// the fixed texts "podtytuł" and "filtr", as in the other dictionary reports below.
        /// </summary>
        private void mnuRapCechy_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapCECHY";
            nazRap = "Cechy dokumentów";
            sciezka = "Raport\\Cechy\\Domyslny";

            komSQL = "SELECT * FROM kan_dokumenty_cechy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");
        }

        /// <summary>
        /// Contractor groups use the shared report kind rapGRUPA and the layout
        /// Raport\Grupy\Domyslny. Only the title and the table differ from the other group reports.
        /// </summary>
        private void mnuRapGrupyKon_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapGRUPA";
            nazRap = "Grupy kontrahentów";
            sciezka = "Raport\\Grupy\\Domyslny";

            komSQL = "SELECT * FROM slo_kontrahenci_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");


        }

        /// <summary>
        /// Same kind and layout as the other rapGRUPA reports, so changing that layout also changes
        /// the representative group report.
        /// </summary>
        private void mnuRapGrupyPrzed_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapGRUPA";
            nazRap = "Grupy przedstawicieli";
            sciezka = "Raport\\Grupy\\Domyslny";

            komSQL = "SELECT * FROM slo_przedstawiciele_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");


        }

        /// <summary>
        /// Contact kinds have their own kind, rapRODZKNT, and a layout path without a Domyslny
        /// segment, unlike most reports here.
        /// </summary>
        private void mnuRapGrupyKnt_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapRODZKNT";
            nazRap = "Rodzaje kontaktów";
            sciezka = @"Raport\RodzajeKontaktow";

            komSQL = "SELECT * FROM slo_kontakty_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");


        }

        private void mnuRapStatusyDok_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapSTATUS";
            nazRap = "Statusy dokumentów";
            sciezka = "Raport\\Statusy";

            // Only the current user's statuses are listed. This matches the user_id condition used
            // when a status is deleted in menuStatusUsun_Click.
            komSQL = "SELECT * FROM slo_dokumenty_statusy WHERE user_id = " + ParSys.UserID.ToString();

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        /// <summary>
        /// Register groups are a third table printed with the shared rapGRUPA kind and groups
        /// layout.
        /// </summary>
        private void mnuRapGrupyRej_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapGRUPA";
            nazRap = "Grupy rejestrów";
            sciezka = "Raport\\Grupy\\Domyslny";

            komSQL = "SELECT * FROM kan_rejestry_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        /// <summary>
        /// User groups have their own kind, rapGRUUZYT, but reuse the layout path of the rapGRUPA
        /// reports.
        /// </summary>
        private void mnuRapGrupyUzyt_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapGRUUZYT";
            nazRap = "Grupy użytkowników";
            sciezka = "Raport\\Grupy\\Domyslny";

            komSQL = "SELECT * FROM db_users_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }


        /// <summary>
        /// Document groups are the fourth table sharing rapGRUPA and Raport\Grupy\Domyslny.
        /// </summary>
        private void mnuRapGrupyDok_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapGRUPA";
            nazRap = "Grupy dokumentów";
            sciezka = "Raport\\Grupy\\Domyslny";

            komSQL = "SELECT * FROM slo_dokumenty_grupy ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        private void mnuRapRejestry_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapREJESTRY";
            nazRap = "Rejestry";
            sciezka = "Raport\\Rejestry\\Domyslny";

            // The group name is joined in as grupa_nazwa. The inner JOIN drops any register whose
            // grupa_id has no row in kan_rejestry_grupy.
            komSQL = "SELECT g.nazwa as grupa_nazwa, r.* FROM kan_rejestry r JOIN kan_rejestry_grupy g ON r.grupa_id = g.grupa_id ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        private void mnuRapUzytkownicy_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapUSERS";
            nazRap = "Użytkownicy";
            sciezka = @"Raport\Uzytkownicy\Domyslny";

            // The inner JOIN adds the group name as grupa_nazwa and leaves out users whose
            // grupa_id matches no group.
            komSQL = "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        private void mnuRapDokumenty_Click_1(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapDOKUMENTY";
            nazRap = "Dokumenty";
            sciezka = "Raport\\Dokumenty\\Domyslny";

            // The group name comes in as grupa_nazwa. This is the same query as the document
            // statistics report, which uses a different kind and layout.
            komSQL = "SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }

        private void mnuRapStatDok_Click(object sender, EventArgs e)
        {
            // Repaints the form before the report panel is built, so any menu area still drawn is
            // cleared first.
            this.Update();
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapSTATDOKUM";
            nazRap = "Statystyka wg dokumentów";
            sciezka = @"Raport\StatystykaDokumentow\Domyslny";

            komSQL = @"SELECT g.nazwa as grupa_nazwa, d.* FROM slo_dokumenty d JOIN slo_dokumenty_grupy g ON d.grupa_id = g.grupa_id ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport", rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr", komSQL, "");

        }

        private void mnuRapStatUzyt_Click(object sender, EventArgs e)
        {
            string rodzRap;
            string nazRap;
            string sciezka;
            string komSQL;

            rodzRap = "rapSTATUSERS";
            nazRap = "Statystyka wg użytkownicy";
            sciezka = @"Raport\StatystykaUzytkownikow\Domyslny";

            // Same query as the user list report; only the kind rapSTATUSERS and the statistics
            // layout differ.
            komSQL = "SELECT g.nazwa as grupa_nazwa, u.* FROM db_users u JOIN db_users_grupy g ON u.grupa_id = g.grupa_id ";

            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_raport",
                rodzRap + "|" + sciezka + "|0|0" + "|" + "nazwa_dokumentu" + "|" + nazRap + "|" + "podtytuł" + "|" + "filtr",
                komSQL, "");

        }


        private void menuPomocAktywacja_Click(object sender, EventArgs e)
        {
            dlgDemo frm = new dlgDemo("aktywacja");
            // Opens the demo dialog in its "aktywacja" mode as a modal window.
            frm.ShowDialog(this);
        }

        private void toolPionPomoc_Click(object sender, EventArgs e)
        {
            FunProg.ZasobnikOtworz(this.ActiveMdiChild, treeMenu, panZasobnik, "pan_help", "spis", "", "");
        }


        /// <summary>
        /// Before editing, takes the trailing count off the node text and keeps it in
        /// akt_node_liczdok. The cut starts one character before "(", so the space goes too: "Pilne
        /// (4)" becomes "Pilne", with " (4)" saved. A text starting with "(", such as a new "(nazwa
        /// statusu)" node, is not cut, because the test needs an index above 0.
        /// </summary>
        private void menuStatusEdycja_Click(object sender, EventArgs e)
        {

            akt_node_liczdok = "";

            TreeNode nt = treeMenu.SelectedNode;

            if (nt.Text.IndexOf("(") > 0)
            {
                akt_node_liczdok = nt.Text.Substring(nt.Text.IndexOf("(") - 1);
                nt.Text = nt.Text.Substring(0, nt.Text.IndexOf("(") - 1);
            }

            // LabelEdit must be true before BeginEdit, which throws InvalidOperationException
            // otherwise.
            treeMenu.LabelEdit = true;
            nt.BeginEdit();
        }

        /// <summary>
        /// Deletes the status whose id follows the first underscore in the node Tag, so "a_12"
        /// gives 12. The underscore must not be the first character. The delete is refused while
        /// any of the user's documents still carry the status, and needs a Yes answer.
        /// </summary>
        private void menuStatusUsun_Click(object sender, EventArgs e)
        {

            TreeNode nt = treeMenu.SelectedNode;
            int pos = nt.Tag.ToString().IndexOf("_");
            if (pos > 0)
            {
                string zakres = nt.Tag.ToString().Substring(pos + 1);

                int statId;
                // A non-numeric id ends the command before any SQL is built.
                if (!int.TryParse(zakres, out statId))
                    return;
                // Writing back the parsed number puts only digits into both SQL statements.
                zakres = statId.ToString();

                string sql = "SELECT count(*) FROM kan_dokumenty WHERE stat_id = " + zakres + " And user_id_ma = " + ParSys.UserID.ToString();

                // Counts the current user's documents that have this status. A count above zero
                // blocks the delete.
                int iLDok = FunBaza.ExecuteSelectInt(sql, 0, 1);

                if (iLDok > 0)
                    MessageBox.Show(this, "W bazie danych istnieją dokumenty oznaczone statusem: " + nt.Text + ". Zmień status tych dokumentów lub usuń je i spróbuj ponownie.", "Usuwanie statusu dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    if (MessageBox.Show(this, "Status: " + nt.Text + " zostanie usunięty. Usunąć status?", "Status dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The confirmation defaults to No. The node is removed only when
                        // ExecuteNonQuery reports success, so the tree still matches the database
                        // after a failed delete.
                        if (FunBaza.ExecuteNonQuery("DELETE FROM slo_dokumenty_statusy WHERE stat_id = " + zakres + " And user_id = " + ParSys.UserID.ToString()))
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            nt.Remove();
                            Cursor.Current = Cursors.Default;
                        }
                    }
            }

        }

        private void menuStatusNowy_Click(object sender, EventArgs e)
        {
            string newtag;

            // The new node's Tag is the parent's Tag plus "_0", so the id after the underscore
            // reads as 0.
            newtag = treeMenu.SelectedNode.Tag.ToString() + "_0";

            // The text "(nazwa statusu)" starts with "(", so it is left whole when the node is
            // later edited through menuStatusEdycja_Click.
            TreeNode NewNode = treeMenu.SelectedNode.Nodes.Add("(nazwa statusu)");
            // The parent is expanded so the new child is visible when its label edit begins.
            treeMenu.SelectedNode.Expand();
            NewNode.Tag = newtag;
            treeMenu.LabelEdit = true;
            NewNode.BeginEdit();
        }

        /// <summary>
        /// Moves the status one place up by calling StatusPrzesun with -1. The tree is rebuilt only
        /// when the call returns true. The id is passed as text, without the integer check the
        /// delete uses.
        /// </summary>
        private void menuStatusWyzej_Click(object sender, EventArgs e)
        {

            TreeNode nt = treeMenu.SelectedNode;

            int pos = nt.Tag.ToString().IndexOf("_");
            if (pos > 0)
            {
                string zakres = nt.Tag.ToString().Substring(pos + 1);

                if (FunProg.StatusPrzesun(zakres, -1))
                    OdswiezTree();
            }
        }

        /// <summary>
        /// Counterpart of menuStatusWyzej_Click: calls StatusPrzesun with +1 and rebuilds the tree
        /// only when it returns true.
        /// </summary>
        private void menuStatusNizej_Click(object sender, EventArgs e)
        {
            TreeNode nt = treeMenu.SelectedNode;

            int pos = nt.Tag.ToString().IndexOf("_");
            if (pos > 0)
            {
                string zakres = nt.Tag.ToString().Substring(pos + 1);

                if (FunProg.StatusPrzesun(zakres, +1))
                    OdswiezTree();

            }

        }

        private void treeMenu_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 in the tree rebuilds it, the same as the refresh menu item.
            if (e.KeyCode == Keys.F5)
                OdswiezTree();
        }



        /// <summary>
        /// Toggles whether tabs are shown at the top and saves the choice in the registry.
        /// Convert.ToInt16 turns the bool into 1 or 0, so the value stored is "1" or "0". The tree
        /// is then rebuilt.
        /// </summary>
        private void mnuWidokZakladki_Click(object sender, EventArgs e)
        {
            ParProg.WidokZakladkiGora = !ParProg.WidokZakladkiGora;

            mnuWidokZakladki.Checked = ParProg.WidokZakladkiGora;

            FunReg.ProgSubKeySave("Widok", "Zakladki u gory", Convert.ToString(Convert.ToInt16(ParProg.WidokZakladkiGora)));

            OdswiezTree();
        }

        /// <summary>
        /// Unlike the tab toggle, this always turns the user's own statuses on and stores "1".
        /// After the rebuild it expands the selected node, if there is one.
        /// </summary>
        private void menuStatusyPokaz_Click(object sender, EventArgs e)
        {
            ParProg.TreeMenuMojeStatusy = true;

            string sciezka = "Menu dokumentow";
            FunReg.ProgSubKeySave(sciezka, "Pokaz statusy moje", Convert.ToString(Convert.ToInt16(ParProg.TreeMenuMojeStatusy)));

            OdswiezTree();
            if (treeMenu.SelectedNode != null)
                treeMenu.SelectedNode.Expand();
        }

        /// <summary>
        /// Records the tree width and the width left for the other panels. Toolbar width is
        /// subtracted only when the vertical toolbar is shown. For example, a form of 1000 with a
        /// tree of 250 and a toolbar of 30 gives 720, or 750 with the toolbar hidden.
        /// </summary>
        private void panTreeMenu_SizeChanged(object sender, EventArgs e)
        {
            ParSys.RunTimeSzerTreeMenu = panTreeMenu.Width;
            ParSys.RunTimeSzerPanel = this.Width - ParSys.RunTimeSzerTreeMenu - (ParProg.WidokPasekNarzedziowy == true ? 1 : 0) * toolPion.Width;
        }

        private void panZasobnik_SizeChanged(object sender, EventArgs e)
        {
            // Stores the side panel's width. A width of zero or less hides the panel.
            ParSys.RunTimeSzerZasobnik = panZasobnik.Width;
            // zwinięty zasobnik ukryty: pod Mono rozszerzenie okien zwiniętych do zera przepełnia stos
            panZasobnik.Visible = panZasobnik.Width > 0;
            // Exactly one of the two arrow buttons is shown: toolPionLewo when the panel is
            // collapsed, toolPionPrawo otherwise.
            if (panZasobnik.Width <= 0)
            {
                toolPionPrawo.Visible = false;
                toolPionLewo.Visible = true;
            }
            else
            {
                toolPionPrawo.Visible = true;
                toolPionLewo.Visible = false;
            }
        }

        /// <summary>
        /// Cancels a label edit when DokumentyMoznaZamknac returns false. It also turns LabelEdit
        /// off, so no editing is possible until a status menu command turns it on again.
        /// </summary>
        private void treeMenu_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (!DokumentyMoznaZamknac())
            {
                treeMenu.LabelEdit = false;
                e.Node.EndEdit(true);
                e.CancelEdit = true;
            }
        }

        private void menuPomocPodrecznik_Click(object sender, EventArgs e)
        {
            string plik_podrecznik;

            // Administrators get the file named by PlikPodrecznikAdm instead of the usual manual.
            // Both files are looked for in the Pomoc folder beside the executable.
            plik_podrecznik = Path.GetDirectoryName(Application.ExecutablePath) + @"\Pomoc\" + ParSys.PlikPodrecznik;
            if (ParSys.UserAdmin == true)
                plik_podrecznik = Path.GetDirectoryName(Application.ExecutablePath) + @"\Pomoc\" + ParSys.PlikPodrecznikAdm;

            // As with the help file, a missing or unreachable manual produces an error message
            // showing the full path. An existing file is opened through FunSys.PlikOtworz.
            if (File.Exists(plik_podrecznik))
                FunSys.PlikOtworz(plik_podrecznik);
            else
                MessageBox.Show(this, "Brak pliku lub dostępu do pliku podręcznika: " + plik_podrecznik + ". Sprawdź czy ten plik istnieje i czy masz wymagane prawa dostępu do pliku.", "Błąd dostępu do pliku podręcznika", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        // Edycja: Cofnij, Wytnij, Kopiuj, Wklej, Zaznacz wszystko - w polu tekstowym aktywnego okna
        // lub zasobnika (ich skróty nie docierają do pól)
        private void menuEdycjaPolecenie_Click(object sender, EventArgs e)
        {
            // Follows ActiveControl down from the main form through nested containers, such as the
            // active child form and its panels, to the innermost focused control. The walk stops
            // at a control that is not a ContainerControl or that has no active control.
            Control c = this;
            while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
            TextBoxBase pole = c as TextBoxBase;
            // If focus is not in a text box, the command does nothing.
            if (pole == null) return;
            // The menu item that raised the event picks the action. Any sender not listed, such as
            // the undo item, falls through to Undo.
            if (sender == cutToolStripMenuItem) pole.Cut();
            else if (sender == copyToolStripMenuItem) pole.Copy();
            else if (sender == pasteToolStripMenuItem) pole.Paste();
            else if (sender == selectAllToolStripMenuItem) pole.SelectAll();
            else pole.Undo();
        }
    }
}
