/*
 * Exercises the database layer end to end: the connection manager dialog and its registry entries,
 * creating and recreating databases of the sdf and express2008 kinds, the start-up login, the
 * structure update, stored parameters and the FunBaza query, list-filling and transaction helpers.
 * Every test runs its body through Ui.Run. Message boxes are answered from the queue of
 * DialogResult values handed to Dialogi, which also records their texts in Teksty. Each test
 * checks the outcome afterwards, either in the registry through FunReg, in the database through
 * FunBaza, or in the static ParSys, ParBaza and ParProg values.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class BazaTests
    {
        /// <summary>
        /// Builds a new folder under the temp path from the given prefix and six hex characters of
        /// a new GUID, for example polaczenie_3fa9c1, so repeated or parallel runs never share
        /// files or registry locations.
        /// </summary>
        private static string Folder(string nazwa)
        {
            string folder = Path.Combine(Path.GetTempPath(), nazwa + "_" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(folder);
            return folder;
        }

        // Narzędzia > Łącza do baz: a new connection, a new database created and tested, the
        // connection saved, renamed, tested against a missing file and deleted; a rename onto
        // another connection refused, Zastosuj with nothing selected, the locked mode, OK.
        [Fact]
        public void ConnectionManagerCreatesSavesRenamesAndDeletesAConnection()
        {
            Ui.Run(() =>
            {
                string folder = Folder("polaczenie");
                string inna = "Inna";
                // Two further connections are registered first. Archiwum serves as the name a
                // rename must not take over, and it must survive the later delete. Inna is what
                // the locked mode and the OK part open.
                Assert.True(FunReg.BaseKeySaveLogin(inna, "sdf", folder, "inna.sdf", "", "", folder));
                Assert.True(FunReg.BaseKeySaveLogin("Archiwum", "sdf", folder, "archiwum.sdf", "", "", folder));
                // The answers are taken in the order the dialog asks. No goes to the question
                // about the existing biuro.sdf (Teksty[0]), then OK for the creation message, the
                // successful test and the missing file. Yes confirms the delete, which makes the
                // five texts checked below.
                using (Dialogi d = new Dialogi(null, DialogResult.No, DialogResult.OK, DialogResult.OK, DialogResult.OK, DialogResult.Yes))
                {
                    // These values are set as the running session's connection and folder, so that
                    // the final Anuluj can be shown to leave them as they were.
                    ParSys.BazaPolaczenie = "Biezace";
                    ParBaza.ZrodlaFolder = "biezacy";
                    dlgBazaLista dlg = new dlgBazaLista("", 0, false);
                    dlg.Show();
                    Ui.Pole<Button>(dlg, "butNowe").PerformClick();
                    ListView lista = Ui.Pole<ListView>(dlg, "lstPolaczenia");
                    // A new entry is added and selected. Its default name ends with the list's
                    // item count, which already includes the new item.
                    Assert.Equal("Połączenie " + lista.Items.Count, lista.SelectedItems[0].Text);
                    Ui.Pole<CheckBox>(dlg, "cbNowa").Checked = true;
                    Ui.Pole<TextBox>(dlg, "txtBazaLokalizacja").Text = folder;
                    Ui.Pole<TextBox>(dlg, "txtBazaNazwa").Text = "biuro";
                    File.WriteAllBytes(Path.Combine(folder, "biuro.sdf"), new byte[0]); // an existing file: [Nie] adds the tables
                    Ui.Pole<Button>(dlg, "butBazaUtworz").PerformClick();
                    Assert.True(File.Exists(Path.Combine(folder, "biuro.sdf")));
                    Ui.Pole<TextBox>(dlg, "txtZrodlaFolder").Text = folder;
                    // Zastosuj writes the connection's kind, location, file and documents folder
                    // to the registry. The reads after the rename find them under Biuro.
                    Ui.Pole<Button>(dlg, "butZastosuj").PerformClick();

                    // Calling the handler does not change the item's label. The text is therefore
                    // set by hand afterwards, so that later calls see the item as Biuro.
                    Ui.Wywolaj(dlg, "lstPolaczenia_AfterLabelEdit", lista, new LabelEditEventArgs(lista.SelectedIndices[0], "Biuro"));
                    lista.SelectedItems[0].Text = "Biuro";
                    Ui.Wywolaj(dlg, "lstPolaczenia_AfterLabelEdit", lista, new LabelEditEventArgs(lista.SelectedIndices[0], "BIURO")); // the same key: kept
                    LabelEditEventArgs naInna = new LabelEditEventArgs(lista.SelectedIndices[0], "Archiwum");
                    Ui.Wywolaj(dlg, "lstPolaczenia_AfterLabelEdit", lista, naInna); // another connection's name: refused
                    Assert.True(naInna.CancelEdit);
                    LabelEditEventArgs pusta = new LabelEditEventArgs(lista.SelectedIndices[0], ""); // an empty name: refused
                    Ui.Wywolaj(dlg, "lstPolaczenia_AfterLabelEdit", lista, pusta);
                    Assert.True(pusta.CancelEdit);
                    string rodzaj = "", lok = "", baza = "", login = "", haslo = "";
                    Assert.True(FunReg.BaseKeyReadLogin("Biuro", ref rodzaj, ref lok, ref baza, ref login, ref haslo));
                    // The registry keeps the file name with its extension, biuro.sdf, even though
                    // only biuro was typed.
                    Assert.Equal(new[] { "sdf", folder, "biuro.sdf" }, new[] { rodzaj, lok, baza });
                    Assert.Equal(folder, FunReg.BaseKeyRead("Biuro", "Folder dokumentow", ""));

                    // The changed file name is tested without being saved first. The test reports
                    // the missing file (Teksty[3]), and the following delete removes the whole
                    // Biuro key.
                    Ui.Pole<TextBox>(dlg, "txtBazaNazwa").Text = "brak.sdf";
                    Ui.Pole<Button>(dlg, "butBazaTest").PerformClick();
                    Ui.Pole<Button>(dlg, "butUsun").PerformClick();
                    Assert.False(FunReg.BaseKeyReadLogin("Biuro", ref rodzaj, ref lok, ref baza, ref login, ref haslo));
                    // The five texts are checked by their position in Teksty, so any extra message
                    // box in this sequence shifts every index after it.
                    Assert.Equal(5, d.Teksty.Count);
                    Assert.Contains("została poprawnie utworzona", d.Teksty[1]);
                    Assert.Contains("poprawnie skonfigurowane", d.Teksty[2]);
                    Assert.Contains("plik bazy danych nie został znaleziony", d.Teksty[3]);
                    // Deleting Biuro must touch no other connection, so Archiwum is still readable
                    // with its own file.
                    Assert.True(FunReg.BaseKeyReadLogin("Archiwum", ref rodzaj, ref lok, ref baza, ref login, ref haslo));
                    Assert.Equal("archiwum.sdf", baza);
                    Ui.Pole<TextBox>(dlg, "txtZrodlaFolder").Text = folder + "2"; // nothing selected after the delete
                    Ui.Pole<Button>(dlg, "butZastosuj").PerformClick();
                    Ui.Pole<Button>(dlg, "butAnuluj").PerformClick(); // the running session's folder stays
                    Assert.Equal("biezacy", ParBaza.ZrodlaFolder);

                    dlg = new dlgBazaLista(inna, 0, true); // locked: delete, test and password stay disabled
                    dlg.Show();
                    // All three controls are read together, so the assert reports the whole set at
                    // once.
                    Assert.Equal(new[] { false, false, false }, new[] { Ui.Pole<Button>(dlg, "butUsun").Enabled, Ui.Pole<Button>(dlg, "butBazaTest").Enabled, Ui.Pole<TextBox>(dlg, "txtBazaHaslo").Enabled });
                }

                // OK: a failed save keeps the dialog open; with nothing selected it closes
                DialogResult poBledzie = DialogResult.Abort;
                // Any exception inside the modal handler is caught and kept here. It is asserted
                // after ShowDialog returns, because an assert failing inside the handler would
                // leave the dialog open.
                Exception blad = null;
                // This handler runs on the dialog that ShowDialog opens below. Its only message
                // box comes from the failed save, which is why the queue needs no answers.
                using (Dialogi d = new Dialogi(f =>
                {
                    try
                    {
                        ListView lista = Ui.Pole<ListView>(f, "lstPolaczenia");
                        Ui.Pole<Button>(f, "butNowe").PerformClick();
                        string dluga = new string('x', 300); // longer than a registry key name may be
                        // The name is 300 characters long, so saving the connection under it
                        // fails. OK then reports the error, leaves DialogResult at None (captured
                        // in poBledzie) and keeps the dialog open.
                        Ui.Wywolaj(f, "lstPolaczenia_AfterLabelEdit", lista, new LabelEditEventArgs(lista.SelectedIndices[0], dluga));
                        lista.SelectedItems[0].Text = dluga;
                        Ui.Pole<TextBox>(f, "txtZrodlaFolder").Text = folder;
                        Ui.Pole<Button>(f, "butOK").PerformClick();
                        poBledzie = f.DialogResult;
                        // With the long-named item deselected there is nothing to save, and this
                        // OK closes the dialog with DialogResult.OK.
                        lista.SelectedItems[0].Selected = false;
                        Ui.Pole<TextBox>(f, "txtZrodlaFolder").Text = folder + "2";
                        Ui.Pole<Button>(f, "butOK").PerformClick();
                    }
                    catch (Exception ex) { blad = ex; f.DialogResult = DialogResult.Cancel; }
                }))
                {
                    // The catch sets Cancel, so if the handler throws, ShowDialog returns Cancel
                    // instead of OK, and blad then shows why.
                    Assert.Equal(DialogResult.OK, new dlgBazaLista(inna, 0, false).ShowDialog());
                    Assert.Null(blad);
                    Assert.Equal(DialogResult.None, poBledzie);
                    Assert.Single(d.Teksty);
                }
            });
        }

        // The server kind through the local server stand-in: created, refused for another machine,
        // dropped and created anew when it exists and the user answers Tak twice; an existing empty
        // database gets the tables after Nie, and Tak then Nie leaves it as it is.
        [Fact]
        public void ServerDatabaseIsCreatedAndRecreatedOnThisMachineOnly()
        {
            Ui.Run(() =>
            {
                // A random suffix keeps each run's server database name apart from earlier runs.
                string nazwa = "kanc" + Guid.NewGuid().ToString("N").Substring(0, 6);
                // Answer order: OK for the refusal on another machine. Yes, Yes to drop the
                // existing database and create it anew. No for the existing empty database, which
                // only gets the tables. Yes then No, which leaves it unchanged. Six texts in all.
                using (Dialogi d = new Dialogi(null, DialogResult.OK, DialogResult.Yes, DialogResult.Yes, DialogResult.No, DialogResult.Yes, DialogResult.No))
                {
                    Assert.True(FunBaza.BazaUtworz("express2008", "localhost", nazwa, "sa", "x"));
                    // The test reaches the same local server under a different address form than
                    // the one used to create the database, so either form must work.
                    Assert.True(FunBaza.TestujPolaczenie("express2008", "127.0.0.1,1433", nazwa, "sa", "x"));
                    ParSys.BazaConStr = FunBaza.UtworzParConStr("express2008", "localhost", nazwa, "sa", "x");
                    // The inserted row lets the recreation below prove the old tables were dropped
                    // rather than kept.
                    Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'stara')"));

                    Assert.False(FunBaza.BazaUtworz("express2008", "serwer.example", nazwa, "sa", "x"));
                    Assert.Contains("Błąd tworzenia bazy danych Express 2008", d.Wszystkie);

                    // A dot as the server name is accepted as this machine. The database exists by
                    // now, so the two Yes answers drop it and create it again, which empties
                    // kan_rejestry_grupy and stores version 3.
                    Assert.True(FunBaza.BazaUtworz("express2008", ".", nazwa, "sa", "x"));
                    Assert.Contains("istnieje na serwerze", d.Teksty[1]);
                    Assert.Contains("zostanie usunięta z serwera", d.Teksty[2]);
                    Assert.False(FunBaza.Exists("SELECT * FROM kan_rejestry_grupy"));
                    Assert.Equal("3", FunBaza.ParametrOdczyt("BazaWersja", ""));

                    string pusta = nazwa + "p";
                    // The connection string points at master, so that an empty database can be
                    // created outside BazaUtworz.
                    ParSys.BazaConStr = FunBaza.UtworzParConStr("express2008", "localhost", "master", "sa", "x");
                    Assert.True(FunBaza.ExecuteNonQuery("CREATE DATABASE [" + pusta + "]"));
                    Assert.True(FunBaza.BazaUtworz("express2008", "localhost", pusta, "sa", "x"));
                    ParSys.BazaConStr = FunBaza.UtworzParConStr("express2008", "localhost", pusta, "sa", "x");
                    Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'nowa')"));
                    // The database now has tables and a row. Yes to the first question and No to
                    // the second makes BazaUtworz return false, and the row is still there
                    // afterwards.
                    Assert.False(FunBaza.BazaUtworz("express2008", "localhost", pusta, "sa", "x"));
                    Assert.True(FunBaza.Exists("SELECT * FROM kan_rejestry_grupy"));
                    Assert.Equal(6, d.Teksty.Count);
                }
            });
        }

        // Start-up login: wrong password, unknown user and blocked user each get their message and
        // the dialog stays; the right password logs in, loads the user's rights and is remembered.
        [Fact]
        public void LoginDialogRefusesWrongPasswordUnknownAndBlockedUsers()
        {
            Ui.Run(() =>
            {
                string polaczenie = Baza.Nowa();
                // A pipe splits a right into two values. For example db_users_do=wszystkie|3b
                // later gives UserDoUser "wszystkie" and UserDoUserBezAkceptacji "3b", while
                // kan_kontakty=|nadrzędny leaves its first value empty.
                int jan = Baza.Uzytkownik("jan", "JK", "kan_rejestry=1,2", "db_users_do=wszystkie|3b", "kan_kontakty=|nadrzędny");
                // The password is stored in the form FunHas.HasloKoduj produces for this login.
                // kontakty_edycja is set to 99, so the assert below can tell that the column was
                // loaded into ParSys.UserKontaktyEdycja.
                FunBaza.ExecuteNonQuery("UPDATE db_users SET haslo = '" + FunHas.HasloKoduj("tajne", "jan") + "', kontakty_edycja = 99 WHERE user_id = " + jan);
                Baza.Uzytkownik("ewa", "EW");
                FunBaza.ExecuteNonQuery("UPDATE db_users SET blokada = 1 WHERE login = 'ewa'");
                // The current connection string is emptied, so that Login has to connect through
                // the connection chosen in cmbBaza.
                ParSys.BazaConStr = "";
                using (Dialogi d = new Dialogi(f =>
                {
                    ComboBox baza = Ui.Pole<ComboBox>(f, "cmbBaza");
                    baza.SelectedIndex = baza.Items.IndexOf(polaczenie);
                    // Four attempts are made in a single dialog. The first three each produce one
                    // message and leave the dialog open. Only the last one logs in, which is why
                    // exactly three texts are recorded.
                    foreach (string[] proba in new[] { new[] { "jan", "zle" }, new[] { "nikt", "" }, new[] { "ewa", "" }, new[] { "jan", "tajne" } })
                    {
                        Ui.Pole<TextBox>(f, "txtLogin").Text = proba[0];
                        Ui.Pole<TextBox>(f, "txtHaslo").Text = proba[1];
                        Ui.Pole<Button>(f, "butOK").PerformClick();
                    }
                }))
                {
                    Assert.True(FunBaza.Login());
                    Assert.Equal(3, d.Teksty.Count);
                    Assert.Contains("Błędne hasło", d.Teksty[0]);
                    Assert.Contains("Nieznany użytkownik", d.Teksty[1]);
                    Assert.Contains("zablokowane", d.Teksty[2]);
                }
                Assert.Equal(new object[] { jan, "jan", "JK", false, 99, "1,2", "wszystkie", "3b", "", "nadrzędny" },
                    new object[] { ParSys.UserID, ParSys.UserLogin, ParSys.UserSymbol, ParSys.UserAdmin, ParSys.UserKontaktyEdycja,
                        ParSys.UserDosRejestry, ParSys.UserDoUser, ParSys.UserDoUserBezAkceptacji, ParSys.UserWproRejestry, ParSys.UserDosKontaktyNadrzedny });
                // A successful login stores the chosen connection and the login under the program
                // key, for the next start.
                Assert.Equal(polaczenie, FunReg.ProgKeyRead("Ostatnia baza", ""));
                Assert.Equal("jan", FunReg.ProgKeyRead("Ostatni login", ""));

                // a database whose user table is empty gets "admin" without a password at the first try
                FunBaza.ExecuteNonQuery("DELETE FROM db_users");
                bool blad = false;
                // On an empty db_users table the first call returns false. The second call with
                // the same empty password succeeds and gives administrator rights.
                Assert.False(FunBaza.UserLogin("admin", "", ref blad));
                Assert.True(FunBaza.UserLogin("admin", "", ref blad));
                Assert.True(ParSys.UserAdmin);
            });
        }

        // A new database needs no structure update; an older one (version 0, archive table with the
        // old [uwagi] column) is updated once after each Tak, keeps its rows and stores version 3.
        [Fact]
        public void StructureUpdateRunsOnceOnAnOlderDatabase()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                using (Dialogi d = new Dialogi(null, DialogResult.Yes, DialogResult.Yes))
                {
                    // A freshly created database is already current, so the update asks nothing
                    // and recorded no text.
                    Assert.True(FunBaza.AktualizacjaStruktury(null));
                    Assert.Empty(d.Teksty);
                    FunBaza.ExecuteNonQuery("DROP TABLE wer_dokumenty");
                    // The table is rebuilt in its older shape, with the column uwagi where the
                    // current structure has dok_uwagi.
                    FunBaza.ExecuteNonQuery("CREATE TABLE wer_dokumenty (kan_id bigint NOT NULL, rej_id int NOT NULL, rej_numer nvarchar(50), rej_order nvarchar(50) NOT NULL, rej_data datetime NOT NULL, dok_id int NOT NULL, dok_data datetime, dok_numer nvarchar(50), dok_dotyczy nvarchar(1024), uwagi nvarchar(1024), dok_obieg int NOT NULL, dok_wersja int NOT NULL, kon_id int, kon_nip nvarchar(20), kon_nazwa nvarchar(100), kon_kodpocz nvarchar(10), kon_miejscowosc nvarchar(30), kon_ulica nvarchar(50), kon_kontakt nvarchar(100), user_id_wpr int NOT NULL, user_id_od int NOT NULL, user_id_ma int NOT NULL, user_id_do int, wpr_data datetime, mod_user_id int, mod_data datetime, wer_data datetime, stat_id int)");
                    FunBaza.ExecuteNonQuery("INSERT INTO wer_dokumenty (kan_id, rej_id, rej_order, rej_data, dok_id, uwagi, dok_obieg, dok_wersja, user_id_wpr, user_id_od, user_id_ma) VALUES (7, 1, '2026120000000010001', '2026-12-01T10:00:00', 1, 'stare uwagi', 1, 0, 1, 1, 1)");
                    // Version 0 makes the next call offer the updates after it. The two Yes
                    // answers accept updates 2 and 3.
                    FunBaza.ParametrZapisz("BazaWersja", "0");
                    Assert.True(FunBaza.AktualizacjaStruktury(null));
                    Assert.Equal(2, d.Teksty.Count); // nr 2 and nr 3
                    // The text written to the old uwagi column is now read from dok_uwagi, so the
                    // update carried the row's data across.
                    Assert.Equal("stare uwagi", FunBaza.ExecuteSelectStr("SELECT dok_uwagi FROM wer_dokumenty WHERE kan_id = 7", ""));
                    Assert.Equal("3", FunBaza.ParametrOdczyt("BazaWersja", ""));
                    // The stored version is 3 by now, so a third call asks nothing and the count
                    // stays at 2.
                    Assert.True(FunBaza.AktualizacjaStruktury(null));
                    Assert.Equal(2, d.Teksty.Count);
                }
            });
        }

        // Database parameters: ParBaza.Odczyt registers its defaults, a saved value and a saved logo
        // are read back; the workstation registration needs no WMI without a licence key.
        [Fact]
        public void DatabaseParametersRoundTripAndStationRegistersWithoutKey()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                // Reading a fresh database stores its default values, for example "(brak)" for
                // RaportNaglowek2. No logo is stored yet, so RaportLogo is null.
                ParBaza.Odczyt();
                Assert.Equal("(brak)", FunBaza.ParametrOdczyt("RaportNaglowek2", ""));
                Assert.Null(ParBaza.RaportLogo);
                // The apostrophes in the value check that quotes survive the save and the read.
                Assert.True(FunBaza.ParametrZapisz("RaportNaglowek2", "Urząd 'Gminy'"));
                Bitmap logo = new Bitmap(30, 20);
                Assert.True(FunBaza.ParametrImageZapisz("RaportLogo", logo));
                // With both folder sign-in values numeric, the next Odczyt must give
                // ZrodlaLogonType 9 and ZrodlaLogonProvider 0.
                Assert.True(FunReg.BaseKeySave(ParSys.BazaPolaczenie, "Folder user", "1234")); // numeric folder sign-in
                Assert.True(FunReg.BaseKeySave(ParSys.BazaPolaczenie, "Folder haslo", "5678"));
                ParBaza.Odczyt();
                Assert.Equal(new[] { 9, 0 }, new[] { ParBaza.ZrodlaLogonType, ParBaza.ZrodlaLogonProvider });
                Assert.Equal("Urząd 'Gminy'", ParBaza.RaportNaglowek2);
                Assert.Equal(new Size(30, 20), ParBaza.RaportLogo.Size);

                // With an empty licence key, registering the workstation succeeds and sets
                // ParSys.BazaData to today.
                ParSys.LicencjaKlucz = "";
                Assert.True(FunLic.RejStanowisko(null));
                Assert.Equal(DateTime.Today, ParSys.BazaData);
            });
        }

        // The FunBaza helpers the forms rest on, on both kinds of database.
        [Theory]
        [InlineData("sdf")]
        [InlineData("express2008")]
        public void FunBazaHelpersWorkOnBothKinds(string rodzaj)
        {
            Ui.Run(() =>
            {
                // The sdf kind uses the fresh test database. The server kind creates its own
                // database, registers a connection under the same name and logs in as admin.
                if (rodzaj == "sdf") Baza.Nowa();
                else
                {
                    string nazwa = "pomoc" + Guid.NewGuid().ToString("N").Substring(0, 6);
                    Assert.True(FunBaza.BazaUtworz(rodzaj, "localhost", nazwa, "sa", ""));
                    Assert.True(FunReg.BaseKeySaveLogin(nazwa, rodzaj, "localhost", nazwa, "sa", "", ""));
                    Baza.Zaloguj(nazwa, "admin");
                }
                // The @nowe_id parameter receives one more than the result of the max query. On
                // the empty table this gives 1, and after that row it gives 2, the ids the asserts
                // expect.
                Assert.Equal(1, FunBaza.ExecuteInsertAutoId("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (@nowe_id, 'Pisma')", "SELECT max(grupa_id) FROM kan_rejestry_grupy"));
                Assert.Equal(2, FunBaza.ExecuteInsertAutoId("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (@nowe_id, 'Faktury')", "SELECT max(grupa_id) FROM kan_rejestry_grupy"));
                Assert.Equal(1L, FunBaza.ExecuteInsertAutoIdLong("INSERT INTO kan_dokumenty_pliki (plik_id, kan_id) VALUES (@nowe_id, 5)", "SELECT max(plik_id) FROM kan_dokumenty_pliki"));
                Assert.Equal("Faktury", FunBaza.ExecuteSelectStr("SELECT nazwa FROM kan_rejestry_grupy WHERE grupa_id = 2", ""));
                Assert.Equal(2, FunBaza.ExecuteSelectInt("SELECT count(*) FROM kan_rejestry_grupy", 0, -1));
                // The expression trims the current moment to midnight, and both kinds must return
                // it as today's date.
                Assert.Equal(DateTime.Today, FunBaza.ExecuteSelectDate("SELECT DATEADD(day, DATEDIFF(day, 0, GETDATE()), 0)", DateTime.MinValue));
                Assert.True(FunBaza.Exists("SELECT * FROM kan_rejestry_grupy WHERE nazwa = 'Pisma'"));
                Assert.False(FunBaza.Exists("SELECT * FROM kan_rejestry_grupy WHERE nazwa = 'Brak'"));

                ComboBox cmb = new ComboBox();
                CheckedListBox clb = new CheckedListBox();
                ListView lv = new ListView { CheckBoxes = true };
                new Form { Controls = { cmb, clb, lv } }.Show();
                // Besides the two rows, the list holds the extra "(brak)" entry with value "0",
                // which makes three items.
                FunBaza.ComboBoxPopulate(cmb, "SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY nazwa", "(brak)", "0");
                Assert.Equal(3, cmb.Items.Count);
                FunBaza.ComboBoxSetValue(cmb, "1");
                Assert.Equal("Pisma", cmb.Text);
                // The rows are filled in with the item whose value is "2" checked, and reading the
                // checked values back returns exactly that "2".
                FunBaza.CheckListBoxPopulate(clb, "SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY grupa_id", "2");
                Assert.Equal("2", FunBaza.CheckListBoxGetCheckedValue(clb));
                FunBaza.ListViewPopulate(lv, "SELECT grupa_id, nazwa FROM kan_rejestry_grupy ORDER BY grupa_id", "1");
                Assert.Equal("1", FunBaza.ListViewGetCheckedValue(lv));

                DbConnection con = null;
                DbTransaction trans = null;
                // The first pass rolls back, so both rows remain. The second commits, so the
                // deleted row is gone and the count drops to 1.
                foreach (bool zatwierdz in new[] { false, true })
                {
                    object[] arg = { con, trans };
                    // TransBegin is called through reflection so that it writes its by-ref
                    // parameters back into arg. That is how the opened connection and transaction
                    // come out of the call.
                    typeof(FunBaza).GetMethod("TransBegin").Invoke(null, arg);
                    typeof(FunBaza).GetMethod("ExecuteNonQueryInTrans").Invoke(null, new[] { "DELETE FROM kan_rejestry_grupy WHERE grupa_id = 1", arg[0], arg[1] });
                    // The transaction is taken from the array filled by TransBegin.
                    // ExecuteNonQueryInTrans got an array of its own, whose changes nothing reads.
                    trans = (DbTransaction)arg[1];
                    if (zatwierdz) trans.Commit(); else trans.Rollback();
                    trans.Rollback();
                    Assert.Equal(zatwierdz ? 1 : 2, FunBaza.ExecuteSelectInt("SELECT count(*) FROM kan_rejestry_grupy", 0, -1));
                }
            });
        }
    }
}
