/*
 * Part of the document card form that handles a document's circulation (handover between users)
 * and its attached files, using SQL built as strings and run through FunBaza. Before a save,
 * SprawdzDyspozycje checks the circulation rules defined for the document type and can stop the
 * save. DokumentObiegZapisz then writes the receipt and handover rows inside the caller's
 * transaction. The attachment list lstZal is filled from the database or from templates, and
 * DokumentZrodlaZapisz writes it back using a status kept in each item's Tag. DokumentAllUsun
 * removes a whole document, and the last two methods read and set the form's tabs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace Kancelista
{
    public partial class karKADOK : System.Windows.Forms.Form
    {
        //=============================================================================================================
        private bool SprawdzDyspozycje(int par_dokid, int par_obieg, object par_od, object par_do)
        {
            //Sprawdza dyspozycje odbioru dokumentu i przekazania
            //Tabela slo_dokumenty_obieg, zawiera wytyczne obiegu dokumentu

            string qString;
            // The -1 defaults mean that when no rule row is read, neither the user branch (usID >
            // 0) nor the group branch (usID == 0) is taken.
            int usID = -1;
            int grID = -1;
            string dyspo = "";

            //sprawdź dyspozycje odbioru do jego dezaktywacją

            if (par_obieg < 1 && par_od != null)
            {
                //jeżeli dezaktywowany dokument jest odbierany

                int od_userID = Convert.ToInt32(par_od);

                // The receipt rule is checked only when par_obieg < 1 (no earlier step) and a
                // receiving user is given; it is always the row with lp = 0.
                qString = "SELECT user_id, user_grupa_id, dyspozycja FROM slo_dokumenty_obieg ";
                qString = qString + "WHERE dok_id = " + par_dokid + " AND lp = 0";

                OleDbDataReader reader = FunBaza.ExecuteReader(qString);

                if (reader != null)
                {
                    // Only the first row is read, so at most one rule per step applies. A NULL in
                    // user_id or user_grupa_id makes the int cast throw.
                    if (reader.Read())
                    {
                        usID = (int)(reader["user_id"]);
                        grID = (int)(reader["user_grupa_id"]);
                        dyspo = reader["dyspozycja"].ToString();
                    }
                    reader.Close();
                }

                // User rule: nothing is asked when the receiver is the named user. Example: rule
                // user 7 and receiver 9 with "sugerowana" shows a question, and answering No
                // returns false.
                if (usID > 0)
                {
                    //jeżeli wytyczne dotyczą odbioru przez konkretnego użytkownika

                    if (usID != od_userID)
                    {
                        //jezeli odbierany przez innego użytkownika

                        string usNazwa =  FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + usID, "");

                        if (dyspo == "sugerowana")
                        {
                            if (MessageBox.Show(this, "Sugerowane jest przyjęcie/utworzenie dokumentu od/przez użytkownika: " + usNazwa + ". Zapisać dokument?",
                                 "Przyjęcie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return false;
                            }
                        }

                        if (dyspo == "bezwzględna")
                        {
                            MessageBox.Show(this, "Bezwzględnie jest wymagane przyjęcie/utworzenie dokumentu od/przez użytkownika: " + usNazwa + ". Dokument nie może zostać zapisany.",
                                 "Błędne przyjęcie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                    }

                }
                else if (usID == 0 & grID > 0)
                {
                    //jeżeli dyspozycja dotyczy wszystkich użytkowników z konkretnej grupy

                    int usGrup =  FunBaza.ExecuteSelectInt("SELECT grupa_id FROM db_users WHERE user_id = " + od_userID, 0, 0);

                    // ExecuteSelectInt is called with defaults of 0, so a receiver whose group
                    // cannot be read counts as group 0 and never matches a rule group, which is >
                    // 0 here.
                    if (grID != usGrup)
                    {
                        //jeżeli dezaktywacja przez użytkownika z innej grupy

                        string grupa_na = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users_grupy WHERE grupa_id = " + grID, "");

                        if (dyspo == "sugerowana")
                        {
                            if (MessageBox.Show(this, "Sugerowane jest przyjęcie/utworzenie dokumentu od/przez użytkownika z grupy: " + grupa_na + ". Zapisać dokument?",
                                 "Przyjęcie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return false;
                            }
                        }

                        if (dyspo == "bezwzględna")
                        {
                            MessageBox.Show(this, "Bezwzględnie wymagane jest przyjęcie/utworzenie dokumentu od/przez użytkownika z grupy: " + grupa_na + ". Dokument nie może zostać zapisany.",
                                 "Błędne przyjęcie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
            }


            // sprawdź dyspozycje przekazania do jego zapisem

            if (par_do != null)
            {

                // Clamping to 1 makes the handover rule after a first receipt (par_obieg 0) the
                // row lp = 1. For a later step, for example par_obieg 3, the receipt check above
                // is skipped and row lp = 3 is read.
                if (par_obieg < 1) par_obieg = 1;

                //jeżeli aktywowany dokument jest przekazywany

                if (Convert.ToInt32(par_do) > 0)
                {
                    //jezeli przekazanie dokumentu dotyczy konkretnego użytkownika

                    int do_userID = Convert.ToInt32(par_do);

                    // No transfer row for this step means no rule: the receipt rule read above
                    // does not carry over.
                    usID = -1;
                    grID = -1;
                    dyspo = "";

                    qString = "SELECT user_id, user_grupa_id, dyspozycja FROM slo_dokumenty_obieg ";
                    // The handover rule is read only for a positive target user; a par_do of 0
                    // skips the handover check entirely.
                    qString = qString + "WHERE dok_id = " + par_dokid + " AND lp = " + par_obieg.ToString();

                    OleDbDataReader reader = FunBaza.ExecuteReader(qString);
                    if (reader != null)
                    {
                        if (reader.Read())
                        {
                            usID = (int)(reader["user_id"]);
                            grID = (int)(reader["user_grupa_id"]);
                            dyspo = reader["dyspozycja"].ToString();
                        }
                        reader.Close();
                    }

                    if (usID > 0)
                    {
                        // The user and group checks below mirror the receipt checks above, but
                        // compare against the target user do_userID.
                        if (usID != do_userID)
                        {
                            //jeżeli przekazywany innemu użytkownikowi

                            string usNazwa =  FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users WHERE user_id = " + usID, "");

                            if (dyspo == "sugerowana")
                            {
                                if (MessageBox.Show(this, "Sugerowane jest przekazanie dokumentu użytkownikowi: " + usNazwa + ". Zapisać dokument?",
                                         "Dyspozycja dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return false;
                                }

                            }

                            if (dyspo == "bezwzględna")
                            {
                                MessageBox.Show(this, "Bezwzględnie wymagane jest przekazanie dokumentu użytkownikowi: " + usNazwa + ". Dokument nie może zostac zapisany?",
                                         "Błędna dyspozycja dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                    }
                    else if (usID == 0 & grID > 0)
                    {
                        //jeżeli dyspozycja dotyczy wszystkich użytkownikow z konkretnej grupy

                        int usGrup =  FunBaza.ExecuteSelectInt("SELECT grupa_id FROM db_users WHERE user_id = " + do_userID, 0, 0);

                        if (grID != usGrup)
                        {
                            //jezeli przekazanie użytkownikowi z innej grupy

                            string grupa_na = FunBaza.ExecuteSelectStr("SELECT nazwa FROM db_users_grupy WHERE grupa_id = " + grID, "");

                            if (dyspo == "sugerowana")
                            {
                                if (MessageBox.Show(this, "Sugerowane jest przekazanie dokumentu użytkownikowi z grupy: " + grupa_na + ". Zapisać dokument?",
                                         "Przekazanie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return false;
                                }
                            }

                            if (dyspo == "bezwzględna")
                            {
                                MessageBox.Show(this, "Bezwzględnie wymagane jest przekazanie dokumentu użytkownikowi z grupy: " + grupa_na + ". Zmień lub usuń dyspozycję i spróbuj ponownie.",
                                         "Błędne przekazanie dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }

                }

            }
            // Reached when no rule refused the save and the user did not answer No.
            return true;
        }

        //=============================================================================================================
        private bool DokumentObiegZapisz(Int64 par_kanid, int par_dokid, int par_wersja,
                                         int par_userod, int par_userma, int par_userdo,
                                         string par_uwagiod, string par_uwagima, string par_uwagido,
                                         OleDbConnection par_con, OleDbTransaction par_trans)
        {
            // Writes the circulation rows of document par_kanid in kan_dokumenty_obieg, keyed by
            // the step number dok_obieg. Row 0 records creation or receipt (from par_userod to
            // par_userma). The highest row records the current holder and the optional handover to
            // par_userdo, where 0 means nobody. The statements run on par_con/par_trans, and this
            // method neither commits nor rolls back. The max() lookup and the Exists checks are
            // called without the transaction.
            string qString = "SELECT max(dok_obieg) FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid;

            try
            {
                int maxobieg = FunBaza.ExecuteSelectInt(qString, 0, -1);
                // A negative maxobieg makes the method return false without writing anything.
                if (maxobieg >= 0)
                {

                    // With no second step yet, the existing rows are cleared first, so that the
                    // two inserts below cannot meet a row with the same dok_obieg.
                    if (maxobieg == 0)
                    {
                        //pierwszy obieg dokumentu - utwórz dwie pozycje (wytwórz i bieżący)

                        qString = "DELETE FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid;
                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);

                        qString = "INSERT INTO kan_dokumenty_obieg ";
                        qString += " (kan_id, dok_obieg, dok_id, dok_wersja, ";
                        qString += "  data_ma, data_do, user_id_ma, user_id_do, uwagi_ma, uwagi_do ) ";
                        qString += " VALUES (@kan_id, @dok_obieg, @dok_id, @dok_wersja, ";
                        // The placeholders are plain text swapped in by string.Replace, so each
                        // one must be replaced before the statement runs. The text values sit
                        // inside quotes already in the template, which is why they are passed
                        // through FunSys.SqlText.
                        qString += "  @data_ma, @data_do, @user_id_ma, @user_id_do, '@uwagi_ma', '@uwagi_do')";

                        qString = qString.Replace("@kan_id", par_kanid.ToString());
                        qString = qString.Replace("@dok_obieg", "0");
                        qString = qString.Replace("@dok_id", par_dokid.ToString());
                        qString = qString.Replace("@dok_wersja", par_wersja.ToString());
                        qString = qString.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                        qString = qString.Replace("@data_do", "'" + DateTime.Now.ToString("s") + "'");
                        qString = qString.Replace("@user_id_ma", par_userod.ToString());
                        // Row 0 goes from par_userod to par_userma, with both dates set to now.
                        // Its uwagi_ma is replaced with nothing, leaving an empty quoted string.
                        qString = qString.Replace("@user_id_do", par_userma.ToString());
                        qString = qString.Replace("@uwagi_ma", "");
                        qString = qString.Replace("@uwagi_do", FunSys.SqlText(par_uwagiod));
                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);

                        qString = "INSERT INTO kan_dokumenty_obieg ";
                        qString += " (kan_id, dok_obieg, dok_id, dok_wersja, ";
                        qString += "  data_ma, data_do, user_id_ma, user_id_do, uwagi_ma, uwagi_do ) ";
                        qString += " VALUES (@kan_id, @dok_obieg, @dok_id, @dok_wersja, ";
                        qString += "  @data_ma, @data_do, @user_id_ma, @user_id_do, '@uwagi_ma', '@uwagi_do')";

                        qString = qString.Replace("@kan_id", par_kanid.ToString());
                        qString = qString.Replace("@dok_obieg", "1");
                        qString = qString.Replace("@dok_id", par_dokid.ToString());
                        qString = qString.Replace("@dok_wersja", par_wersja.ToString());
                        qString = qString.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                        qString = qString.Replace("@user_id_ma", par_userma.ToString());

                        // When par_userdo is 0 there is no handover yet, so both the target user
                        // and its date are written as SQL null rather than 0 or a date.
                        qString = qString.Replace("@user_id_do", par_userdo == 0 ? "null" : par_userdo.ToString());
                        qString = qString.Replace("@data_do", par_userdo == 0 ? "null" : ("'" + DateTime.Now.ToString("s") + "'"));
                        qString = qString.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                        qString = qString.Replace("@uwagi_do", FunSys.SqlText(par_uwagido));

                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);


                    }
                    else if (maxobieg == 1)
                    {
                        //kolejny obieg dokumentu - dodaj lub zaktualizuj 2 pozycję 
                        //przyjęcie oraz ewetualne przekazanie

                        if (FunBaza.Exists("SELECT * FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid + " And dok_obieg = 0"))
                        {
                            // The UPDATE template holds only the user and remark placeholders, so
                            // the replacements after the if/else fill either statement.
                            // Placeholders the template lacks are left untouched by Replace.
                            qString = "UPDATE kan_dokumenty_obieg SET user_id_ma = @user_id_ma, user_id_do = @user_id_do, ";
                            qString += "uwagi_do = '@uwagi_do'";
                            qString += " WHERE kan_id = " + par_kanid + " And dok_obieg = 0";
                        }
                        else
                        {
                            qString = "INSERT INTO kan_dokumenty_obieg ";
                            qString += " (kan_id, dok_obieg, dok_id, dok_wersja, ";
                            qString += "  data_ma, data_do, user_id_ma, user_id_do, uwagi_ma, uwagi_do ) ";
                            qString += " VALUES (@kan_id, @dok_obieg, @dok_id, @dok_wersja, ";
                            qString += "  @data_ma, @data_do, @user_id_ma, @user_id_do, '@uwagi_ma', '@uwagi_do')";

                            qString = qString.Replace("@kan_id", par_kanid.ToString());
                            qString = qString.Replace("@dok_obieg", "0");
                            qString = qString.Replace("@dok_id", par_dokid.ToString());
                            qString = qString.Replace("@dok_wersja", par_wersja.ToString());
                            qString = qString.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                            qString = qString.Replace("@data_do", "'" + DateTime.Now.ToString("s") + "'");
                        }

                        qString = qString.Replace("@user_id_ma", par_userod.ToString());
                        qString = qString.Replace("@user_id_do", par_userma.ToString());
                        qString = qString.Replace("@uwagi_ma", "");
                        qString = qString.Replace("@uwagi_do", FunSys.SqlText(par_uwagiod));

                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);


                        if (FunBaza.Exists("SELECT * FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid + " And dok_obieg = 1"))
                        {
                            // The update of row 1 keeps user_id_ma and data_ma and changes only
                            // the document reference, the handover target and the remarks.
                            qString = "UPDATE kan_dokumenty_obieg SET dok_id = @dok_id, dok_wersja = @dok_wersja, ";
                            qString += "data_do = @data_do, user_id_do = @user_id_do, uwagi_ma = '@uwagi_ma', uwagi_do = '@uwagi_do'";
                            qString += " WHERE kan_id = " + par_kanid + " And dok_obieg = 1";
                        }
                        else
                        {
                            qString = "INSERT INTO kan_dokumenty_obieg ";
                            qString += " (kan_id, dok_obieg, dok_id, dok_wersja, ";
                            qString += "  data_ma, data_do, user_id_ma, user_id_do, uwagi_ma, uwagi_do, dotyczy) ";
                            qString += " VALUES (@kan_id, @dok_obieg, @dok_id, @dok_wersja, ";
                            qString += "  @data_ma, @data_do, @user_id_ma, @user_id_do, '@uwagi_ma', '@uwagi_do', '@dotyczy')";

                            qString = qString.Replace("@kan_id", par_kanid.ToString());
                            qString = qString.Replace("@dok_obieg", "1");
                            qString = qString.Replace("@data_ma", "'" + DateTime.Now.ToString("s") + "'");
                            qString = qString.Replace("@user_id_ma", par_userma.ToString());
                        }

                        // These replacements serve both the UPDATE and the INSERT, because both
                        // templates contain @dok_id and @dok_wersja.
                        qString = qString.Replace("@dok_id", par_dokid.ToString());
                        qString = qString.Replace("@dok_wersja", par_wersja.ToString());

                        qString = qString.Replace("@user_id_do", par_userdo == 0 ? "null" : par_userdo.ToString());
                        qString = qString.Replace("@data_do", par_userdo == 0 ? "null" : ("'" + DateTime.Now.ToString("s") + "'"));
                        qString = qString.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                        qString = qString.Replace("@uwagi_do", FunSys.SqlText(par_uwagido));

                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);

                    }
                    else
                    {
                        //kolejny obieg dokumentu - przekazanie aktualizuje element obieg
                        qString = "UPDATE kan_dokumenty_obieg SET dok_id = @dok_id, dok_wersja = @dok_wersja, ";
                        qString += "data_do = @data_do, user_id_do = @user_id_do, uwagi_ma = '@uwagi_ma', uwagi_do = '@uwagi_do'";
                        qString += " WHERE kan_id = " + par_kanid + " And dok_obieg = " + maxobieg;


                        qString = qString.Replace("@dok_id", par_dokid.ToString());
                        qString = qString.Replace("@dok_wersja", par_wersja.ToString());

                        qString = qString.Replace("@user_id_do", par_userdo == 0 ? "null" : par_userdo.ToString());
                        qString = qString.Replace("@data_do", par_userdo == 0 ? "null" : ("'" + DateTime.Now.ToString("s") + "'"));
                        qString = qString.Replace("@uwagi_ma", FunSys.SqlText(par_uwagima));
                        qString = qString.Replace("@uwagi_do", FunSys.SqlText(par_uwagido));

                        FunBaza.ExecuteNonQueryInTrans(qString, par_con, par_trans);
                        }

                }
                else
                {
                    return false;
                }

                // The handover is received at once for the target user in two cases: when the
                // setting is exactly "bezakcept", or when the setting is a comma list containing
                // the user id followed by "b". Example: with setting "5b,12b" and par_userdo 12,
                // ",5b,12b," contains ",12b,". Wrapping both strings in commas stops id 2 from
                // matching "12b".
                if (par_userdo > 0 & (ParSys.UserDoUserBezAkceptacji == "bezakcept" |
                                         ("," + ParSys.UserDoUserBezAkceptacji + ",").IndexOf("," + par_userdo.ToString() + "b,") >= 0))
                {
                    DokumentObiegPrzesun(par_kanid, "odbior", par_dokid, par_wersja, par_userdo, par_con, par_trans);
                }

                return true;

            }
            catch (Exception ex)
            {
                // Any exception is reported together with the last SQL text built, and the method
                // returns false, leaving the transaction to the caller.
                FunSys.ErrorHandler(ex, "Błąd zapisu obiegu dokumentów", qString);
                return false;
            }

        }

        //=============================================================================================================
        private void DokumentZrodlaWczytaj(Int64 par_kanid, int par_rejid)
        {
            // Rebuilds lstZal from kan_dokumenty_pliki in kan_lp order. The Apply button state is
            // stored here and put back at the end, so reloading the list does not change whether
            // the button is enabled.
            bool btnsave = butZastosuj.Enabled;

            string zrodlaFolder = FunProg.ZrodloFolder(par_rejid);

            string qString = "SELECT z.*, u.symbol FROM kan_dokumenty_pliki AS z, db_users As u ";
            qString = qString + "WHERE z.kan_id = " + par_kanid.ToString();
            // The inner join with db_users drops any attachment whose wpr_user_id has no user row.
            qString = qString + " AND z.wpr_user_id = u.user_id ORDER BY z.kan_lp ";

            Int64 id = 0;
            int sel = 0;
            // The item at the same position as the old selection is selected again after the
            // reload. Example: if the third item was selected, sel is 2 and the third item read
            // gets selected.
            if (lstZal.SelectedItems.Count > 0) sel = lstZal.SelectedItems[0].Index;

            lstZal.Items.Clear();

            OleDbDataReader rReader = FunBaza.ExecuteReader(qString);

            if (rReader != null)
            {
                while (rReader.Read())
                {
                    Int64 pid = Convert.ToInt64(rReader["plik_id"]);
                    int puid = Convert.ToInt32(rReader["wpr_user_id"]);
                    string p_symbol = rReader["symbol"].ToString();
                    string grupa = rReader["grupa"].ToString();
                    string nazwa = rReader["nazwa"].ToString();
                    DateTime data = Convert.ToDateTime(rReader["data"]);
                    // The database stores only the file name; the full path is rebuilt from the
                    // register's folder.
                    string link = zrodlaFolder + @"\" + rReader["plik"].ToString();

                    ListViewItem item = ListItemZrodla(pid, "", grupa, nazwa, puid, p_symbol, link, data);

                    lstZal.Items.Add(item);

                    // id stays 0 when the list is now shorter than the old selected position.
                    // ZasobnikOdswiez then receives 0.
                    if (lstZal.Items.Count == (sel + 1))
                    {
                        id = pid;
                        item.Selected = true;
                    }
                }

                rReader.Close();
                rReader.Dispose();
            }

            FunProg.ZasobnikOdswiez(akt_zasobnik, "pan_skaner", par_kanid, id);

            butZastosuj.Enabled = btnsave;
        }

        //=============================================================================================================
        private bool DokumentZrodlaStartowe(int par_dokid, Int64 par_kanid, int par_rejestr)
        {
            // Adds the template files defined for document type par_dokid (slo_dokumenty_pliki,
            // ordered by lp) to lstZal as new, unsaved attachments. Nothing is written to the
            // database here, and the files are taken from the _szablony subfolder of
            // ParBaza.ZrodlaFolder.
            string qString = "SELECT nazwa, plik FROM slo_dokumenty_pliki WHERE dok_id = " + par_dokid + " ORDER BY lp";

            try
            {
                OleDbDataReader reader = FunBaza.ExecuteReader(qString);

                if (reader != null)
                {
                    while (reader.Read())
                    {
                        string nazwa = reader["nazwa"].ToString();
                        string plik = ParBaza.ZrodlaFolder + @"\_szablony\" + reader["plik"].ToString();
                        // New items get a negative id to tell them apart from saved ones, with the
                        // value based on the current list size. Example: with 2 items already
                        // listed, the template gets id -3. The "N" tag marks the item for
                        // insertion by DokumentZrodlaZapisz.
                        int id = (lstZal.Items.Count) + 1;

                        ListViewItem item = ListItemZrodla(-id, "N", lstZal.Groups[0].Name,
                                                    nazwa, ParSys.UserID, ParSys.UserSymbol, plik, DateTime.Now);

                        item.Selected = true;
                        lstZal.Items.Add(item);
                        item.EnsureVisible();
                        // Marks the attachment list as changed.
                        ParDok.mod_zrodla = true;
                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                FunSys.ErrorHandler(e, "Błąd zapisu załączników dokumentu.", qString);
                return false;
            }

            return true;
        }
        //=============================================================================================================
        private bool DokumentZrodlaZapisz(Int64 par_kanid, int par_rejestr)
        {
            // Writes lstZal back to kan_dokumenty_pliki and the register folder, item by item,
            // acting on each item's Tag. "N" inserts a row and copies the file in, "E" copies the
            // file over the stored one and updates the row, and "X" deletes the file and then the
            // row. No transaction is used, so items handled before a failure stay saved.
            string qString = "";

            // The folder comes from ParDok.rej_id, not from par_rejestr. An empty path or a folder
            // that does not exist stops the save before any item is touched.
            string zrodlaFolder = FunProg.ZrodloFolder(ParDok.rej_id);

            if (zrodlaFolder.Length == 0)
            {
                MessageBox.Show("Niezdefiniowany folderu przechowywania dokumentów źródłowych (załączników). " +
                    "Zdefiniuj folder (właściwość połączenia oraz rejestrów) i spróbuj ponownie.", "Błąd zapisu załączników", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (!Directory.Exists(zrodlaFolder))
            {
                MessageBox.Show(this, "Brak dostępu do folderu przechowywania załączonych plików: " + zrodlaFolder +
                    ". Sprawdź czy masz wymagane uprawnienia dostępu i czy folder ten istnieje.", "Błąd zapisu załączników", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            bool success = true;                   


            try
            {
                 foreach (ListViewItem item in lstZal.Items)
                {
                        int lp = item.Index;
                        string nazwa = item.Text;
                        // The item layout relied on here: SubItems[1].Tag holds the user id,
                        // SubItems[3] the row id, and SubItems[4] the source path (after a save,
                        // the stored file name).
                        string userid = item.SubItems[1].Tag.ToString();
                        string link = item.SubItems[4].Text;
                        Int64 id = Convert.ToInt64(item.SubItems[3].Text);
                        string grupa = item.Group.Name;
                        string plik = "";

                        if (item.Tag.ToString() == "N")
                        {
                            if (File.Exists(link))
                            {
                                qString = "INSERT INTO kan_dokumenty_pliki ";
                                qString += " (plik_id, kan_id, kan_lp, data, grupa, nazwa, plik, wpr_user_id, wpr_data) ";
                                // The row is inserted first with an empty file name, because the
                                // stored name is built from the new plik_id. The new id is
                                // obtained through ExecuteInsertAutoIdLong together with the
                                // max(plik_id) query.
                                qString = qString + " VALUES (@nowe_id, @kan_id, @kan_lp, @data, '@grupa', '@nazwa', '@plik', @user_id, GETDATE()) ";
                                qString = qString.Replace("@kan_id", par_kanid.ToString());
                                qString = qString.Replace("@kan_lp", lp.ToString());
                                qString = qString.Replace("@grupa", FunSys.SqlText(grupa));
                                qString = qString.Replace("@nazwa", FunSys.SqlText(nazwa));
                                qString = qString.Replace("@plik", "");
                                qString = qString.Replace("@data", "'" + DateTime.Now.ToString("s") + "'");
                                qString = qString.Replace("@user_id", userid);

                                id = FunBaza.ExecuteInsertAutoIdLong(qString, "SELECT max(plik_id) FROM kan_dokumenty_pliki");

                                if (id > 0)
                                {

                                    plik = "";
                                    nazwa = FunSys.PlikNazwaValid(nazwa);
                                    // The target name combines a cleaned display name with the new
                                    // id and keeps the extension of the source. ZrodloPlikKopiuj
                                    // returns the path actually written through the ref argument
                                    // plik.
                                    string newname = zrodlaFolder + @"\" + FunProg.ZrodloPlikNazwaNowa(nazwa, id) + Path.GetExtension(link);

                                    if (FunProg.ZrodloPlikKopiuj(link, newname, zrodlaFolder, ref plik))
                                    {

                                        qString = "UPDATE kan_dokumenty_pliki SET plik = '@plik', mod_user_id = @user_id, mod_data = GETDATE() ";
                                        qString = qString + "WHERE plik_id = " + id.ToString();
                                        qString = qString.Replace("@plik_id", id.ToString());
                                        // After this update succeeds, the item holds the stored
                                        // name and the real id, and its cleared Tag means a later
                                        // save skips it.
                                        plik = Path.GetFileName(plik); //zapis w bazie podaj plik bez folderu
                                        qString = qString.Replace("@plik", FunSys.SqlText(plik));
                                        qString = qString.Replace("@user_id", userid);

                                        if (FunBaza.ExecuteNonQuery(qString))
                                        {
                                            item.SubItems[4].Text = plik;
                                            item.SubItems[3].Text = id.ToString();
                                            item.Tag = "";    //zaktualizuj status pliku
                                        }
                                        else
                                        {
                                            // When the name cannot be stored, or the copy fails,
                                            // the row inserted above is deleted again so that no
                                            // row is left without a file, and the whole save
                                            // returns false.
                                            qString = "DELETE FROM kan_dokumenty_pliki WHERE plik_id = " + id.ToString();
                                            qString = qString.Replace("@plik_id", id.ToString()); FunBaza.ExecuteNonQuery(qString);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        qString = "DELETE FROM kan_dokumenty_pliki WHERE plik_id = " + id.ToString();
                                        qString = qString.Replace("@plik_id", id.ToString()); FunBaza.ExecuteNonQuery(qString); 
                                        return false;
                                    }

                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                // The source file is missing: answering No stops the save.
                                // Answering Yes clears the Tag, so the item stays listed with no
                                // database row.
                                if (MessageBox.Show("Brak źródła załączonego pliku lub dostępu do pliku: " + link +
                                    ". Plik nie może zostać skopiowany i dołączony do dokumentu. Zapisać dokument bez załączonego pliku?",
                                    "Błąd kopiowania pliku", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return false;
                                }

                                item.Tag = "";
                            }

                        }
                        else if (item.Tag.ToString() == "E")
                        {
                            // For an edited item, the new source is copied over the file already
                            // stored under this row. The register folder here comes from
                            // par_rejestr, while the copy target check uses zrodlaFolder.
                            plik = FunBaza.ExecuteSelectStr("SELECT plik FROM kan_dokumenty_pliki WHERE plik_id = " + id.ToString(), "");
                            plik = FunProg.ZrodloFolder(par_rejestr) + @"\" + plik;

                            if (!FunProg.ZrodloPlikKopiuj(link, plik, zrodlaFolder, ref plik))
                            {
                                // A failed copy skips only this item: it keeps its "E" tag and can
                                // be saved again later.
                                continue;
                            }

                            qString = "UPDATE kan_dokumenty_pliki SET kan_lp = @kan_lp, grupa = '@grupa', nazwa = '@nazwa', plik = '@plik', mod_user_id = @user_id, mod_data = GETDATE() ";
                            qString += "WHERE plik_id = " + id.ToString();
                            qString = qString.Replace("@plik_id", id.ToString());
                            qString = qString.Replace("@kan_lp", lp.ToString());
                            qString = qString.Replace("@grupa", FunSys.SqlText(grupa));
                            qString = qString.Replace("@nazwa", FunSys.SqlText(nazwa));
                            plik = Path.GetFileName(plik); //zapis w bazie podaj plik bez folderu
                            qString = qString.Replace("@plik", FunSys.SqlText(plik));
                            qString = qString.Replace("@user_id", userid);

                            if (FunBaza.ExecuteNonQuery(qString))
                            {
                                item.SubItems[4].Text = plik;
                                item.Tag = "";    //zaktualizuj status pliku
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else if (item.Tag.ToString() == "X")
                        {
                            // The row is deleted only after the file was removed. If removing the
                            // file fails, the row stays and the loop goes on.
                            if (FunProg.ZrodloPlikUsun(link))
                            {
                                qString = "DELETE from kan_dokumenty_pliki WHERE plik_id = " + id.ToString();
                                qString = qString.Replace("@plik_id", id.ToString());

                                if (!FunBaza.ExecuteNonQuery(qString))
                                {
                                    return false;
                                }
                            }
                        }

                }

                // Reached after every item was processed without a failing database write.
                return success;

            }
            catch (Exception e)
            {
                FunSys.ErrorHandler(e, "Błąd zapisu załączników dokumentu.", qString);
                return false;
            }
        }

        //=============================================================================================================
        private bool DokumentAllUsun(Int64 par_kanid)
        {
            //usuń dokument

            ParRej.rej_id = Convert.ToInt32(gridKANDOK.SelectedRows[0].Cells["rej_id"].Value);
            // Deletes the document selected in gridKANDOK together with its attachment rows,
            // features and circulation rows. A row must be selected, and as a side effect
            // ParRej.rej_id is set from it.
            string dok_symb = gridKANDOK.SelectedRows[0].Cells["sd__symbol"].Value.ToString();
            string dok_nr = gridKANDOK.SelectedRows[0].Cells["dok_numer"].Value.ToString();
            string rejOrder = gridKANDOK.SelectedRows[0].Cells["rej_order"].Value.ToString();
            string rejsym = gridKANDOK.SelectedRows[0].Cells["r__symbol"].Value.ToString();
            string rejnr = gridKANDOK.SelectedRows[0].Cells["rej_numer"].Value.ToString();
            DateTime rejdat = Convert.ToDateTime(gridKANDOK.SelectedRows[0].Cells["rej_data"].Value);

            string rejOrderOst = FunProg.DokNumerRejOstatni(ParRej.rej_id, rejdat, ParRej.num_zerowanie);

            // Only the most recent document of its register may be deleted, as judged by comparing
            // its rej_order with the last number for that register and date.
            if (rejOrder != rejOrderOst)
            {
                MessageBox.Show(this, "Dokument nie może zostać usunięty ponieważ nie jest ostatnim dokumentem rejestru: " + rejsym + ".", "Błąd usuwania dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (MessageBox.Show(this, "Dokument " + dok_symb + " Nr " + dok_nr + " zapisany w rejestrze " + rejsym + " pod numerem " + rejnr + " zostanie usunięty. Usunąć dokument?",
                "Usuwanie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                //usnunięcie załączników dokumentu

                OleDbConnection con = null;
                OleDbTransaction trans = null;

                string qString = "";
                try
                {
                    FunBaza.TransBegin(ref con, ref trans);

                    // Child rows are deleted before kan_dokumenty, all in one transaction, so
                    // either every row goes or none does. Attachment files on disk are not removed
                    // here.
                    qString = "DELETE FROM kan_dokumenty_pliki WHERE kan_id = " + par_kanid;
                    FunBaza.ExecuteNonQueryInTrans(qString, con, trans);

                    qString = "DELETE FROM kan_dokumenty_cechy WHERE kan_id = " + par_kanid;
                    FunBaza.ExecuteNonQueryInTrans(qString, con, trans);

                    qString = "DELETE FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid;
                    FunBaza.ExecuteNonQueryInTrans(qString, con, trans);

                    qString = "DELETE FROM kan_dokumenty WHERE kan_id = " + par_kanid;
                    FunBaza.ExecuteNonQueryInTrans(qString, con, trans);

                    trans.Commit();
                    con.Close(); con.Dispose();

                    // After the commit, the grid is reloaded so the deleted document disappears.
                    KartotekaOdswiez(0, "");

                    return true;
                }
                catch (Exception ex)
                {
                    // A rollback is tried only while the transaction still has a connection. This
                    // check is also what stops a rollback when the failure happened inside
                    // TransBegin itself.
                    if (trans != null && trans.Connection != null)
                    {
                        trans.Rollback();
                    }

                    con.Close(); con.Dispose();
                    FunSys.ErrorHandler(ex, "Błąd usuwania dokumentu dokumentu.", qString);
                    return false;
                }

            }
            else return false;


        }

        //=============================================================================================================
        public bool DokumentZakladkaEdycja()
        {
            // True only when the second tab of tabKADOK and the first tab of tabDok are both
            // selected.
            if (tabKADOK.SelectedIndex == 1 & tabDok.SelectedIndex == 0)
            {
                return true;
            }
            else return false;

        }
        /// <summary>
        /// Switches tabKADOK to the tab at par_index. An index outside the tab range makes the
        /// setter throw.
        /// </summary>
        public void DokumentZakladkaUstaw(int par_index)
        {
            tabKADOK.SelectedIndex = par_index;
        }

    }
}
