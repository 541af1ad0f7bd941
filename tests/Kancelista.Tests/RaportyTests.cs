/*
 * Tests the report panel panRaport from the user's side. Each test builds a fresh database and
 * seeds it with Sql or Dane. It then opens a report either through a main-window menu handler or
 * through FunProg.ZasobnikOtworz, which takes a pipe-separated request and a SELECT. The test
 * saves the report as PDF and checks the text that pdftotext extracts. Pdf is the common
 * checkpoint for every assertion. The panel is looked up again in panZasobnik each time, and
 * several tests assert that later requests and template changes go to the same panel instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class RaportyTests
    {
        // the report panel in the main window's side panel
        static panRaport Panel(mdiMenu menu)
        {
            // Single() fails when the side panel holds no report panel or more than one, so every
            // lookup also checks that only one panRaport is open.
            return Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<panRaport>().Single();
        }

        // the report saved as PDF and read back with pdftotext (only page `strona` when > 0)
        static string Pdf(panRaport pan, int strona = 0)
        {
            // A Guid in "N" format gives 32 hex digits with no dashes, so repeated calls within a
            // test never write over each other's file.
            string plik = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            Ui.Wywolaj(pan, "ZapiszPdf", plik);
            // -layout keeps table columns on one line, -f and -l limit the output to one page, and
            // the final "-" sends the text to standard output, which is redirected. Redirection
            // needs UseShellExecute off. For strona = 2 the arguments are "-layout -f 2 -l 2
            // <plik> -". For strona = 0 the whole document is read.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout " + (strona > 0 ? "-f " + strona + " -l " + strona + " " : "") + plik + " -") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is drained before WaitForExit, so a long report cannot fill the pipe
            // and stall both processes.
            string tekst = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Runs of two or more spaces become one, so "00-001      Warszawa" reads "00-001
            // Warszawa" whatever the column widths. Newlines are kept, which lets assertions use
            // "\n" to mark the end of a row.
            return System.Text.RegularExpressions.Regex.Replace(tekst, " {2,}", " ");
        }

        static int Strony(panRaport pan)
        {
            // Each preview page is one control inside panPodglad, so the control count is the page
            // count.
            return Ui.Pole<FlowLayoutPanel>(pan, "panPodglad").Controls.Count;
        }

        static void Sql(string sql)
        {
            // The SQL text is the assertion message, so a failed insert names the statement that
            // failed.
            Assert.True(FunBaza.ExecuteNonQuery(sql), sql);
        }

        // a register, a document registered today with a feature, a flow step and an attachment,
        // a contractor with a representative, a contact about the document, a user group and a status
        static void Dane()
        {
            // Every seeded id is 1, so the later rows and the test requests can refer to register
            // 1, document type 1, contractor 1, representative 1 and document 1.
            Sql("INSERT INTO db_users_grupy (grupa_id, nazwa, symbol) VALUES (1, 'Sekretariat', 'SEK')");
            // There is no WHERE clause, so every user gets group 1, room 12 and extension 301. The
            // users report checks for "Sekretariat" and "301" because of this.
            Sql("UPDATE db_users SET grupa_id = 1, pokoj_nr = '12', telefon_wew = '301'");
            Sql("INSERT INTO kan_rejestry_grupy (grupa_id, nazwa) VALUES (1, 'Kancelaria')");
            Sql("INSERT INTO kan_rejestry (rej_id, nazwa, grupa_id, symbol, numer_szablon, numer_zerowanie, dokumenty, folder, modyfikacja) VALUES (1, 'Korespondencja przychodząca', 1, 'KP', '[nr]/[rrrr]', 'R', '1', 'przychodzace', 'MA')");
            Sql("INSERT INTO slo_dokumenty_grupy (grupa_id, nazwa) VALUES (1, 'Pisma')");
            Sql("INSERT INTO slo_dokumenty (dok_id, nazwa, symbol, grupa_id) VALUES (1, 'Pismo przychodzące', 'PP', 1)");
            Sql("INSERT INTO slo_dokumenty_statusy (stat_id, user_id, nazwa, kolejnosc) VALUES (1, 1, 'Do załatwienia', 1)");
            Sql("INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (1, 'Dostawcy')");
            Sql("INSERT INTO slo_kontrahenci (kon_id, grupa_id, nip, nazwa, kodpocz, miejscowosc, ulica, telefon, email, www, uwagi, wpr_user_id, wpr_data) VALUES (1, 1, '123-456-78-90', 'Firma Żbik', '00-001', 'Warszawa', 'Prosta 1', '22 111 22 33', 'biuro@zbik.pl', 'www.zbik.pl', 'Stały klient', 1, '2024-01-02 10:00:00')");
            Sql("INSERT INTO slo_przedstawiciele_grupy (grupa_id, nazwa) VALUES (1, 'Handlowcy')");
            Sql("INSERT INTO slo_przedstawiciele (przed_id, kon_id, grupa_id, nazwa, stanowisko, miejsce, telefon, email, kon_nazwa, kon_adres, kon_telefon, wpr_user_id, wpr_data) VALUES (1, 1, 1, 'Anna Nowak', 'Kierownik zakupów', 'Kraków', '600 100 200', 'anna@zbik.pl', 'Firma Żbik', '00-001 Warszawa', '22 111 22 33', 1, '2024-01-02 10:00:00')");
            Sql("INSERT INTO slo_kontakty_grupy (grupa_id, nazwa) VALUES (1, 'Spotkanie')");
            // kan_ids '1' links this contact to document 1 and users_ids '1' lists user 1 as a
            // participant. The document card, the note and the contractor card all find it through
            // these values.
            Sql("INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, miejsce, notatka, kon_id, kon_nazwa, przed_id, kan_ids, users_ids, uczest_inni, wpr_user_id, wpr_data) VALUES (1, '2024-02-03 09:30:00', 1, 'Omówienie umowy', 'Biuro', 'Notatka o warunkach umowy', 1, 'Firma Żbik', 1, '1', '1', 'Jan Obcy', 1, '2024-02-03 09:30:00')");
            // rej_data is GETDATE(), so the statistics report counts the document in the current
            // week. dok_obieg 1 and dok_wersja 0 match the flow and feature rows below.
            Sql("INSERT INTO kan_dokumenty (kan_id, rej_id, rej_numer, rej_order, rej_data, dok_id, dok_data, dok_numer, dok_dotyczy, dok_uwagi, dok_obieg, dok_wersja, kon_id, kon_nazwa, kon_kodpocz, kon_miejscowosc, kon_ulica, kon_kontakt, user_id_wpr, user_id_od, user_id_ma, user_id_do) "
                + "VALUES (1, 1, '1/2024', '000001', GETDATE(), 1, '2024-03-01', 'DOK/77', 'Dostawa papieru', 'Pilne', 1, 0, 1, 'Firma Żbik', '00-001', 'Warszawa', 'Prosta 1', 'tel. 22 111 22 33', 1, 1, 1, 1)");
            // dok_wersja 0 matches the version of the document row, which lets the card find this
            // feature.
            Sql("INSERT INTO kan_dokumenty_cechy (kan_id, dok_wersja, lp, nazwa, typ, wartosc) VALUES (1, 0, 1, 'Numer umowy', 'text', 'U-77')");
            Sql("INSERT INTO kan_dokumenty_obieg (kan_id, dok_obieg, dok_id, dok_wersja, data_ma, user_id_ma, user_id_do, uwagi_ma, uwagi_do) VALUES (1, 1, 1, 0, '2024-03-01 08:00:00', 1, 1, 'Przyjęto do kancelarii', 'Do akceptacji')");
            Sql("INSERT INTO kan_dokumenty_pliki (plik_id, kan_id, kan_lp, data, grupa, nazwa, plik, wpr_user_id) VALUES (1, 1, 1, '2024-03-01', 'Skan', 'skan_pisma.pdf', 'skan_pisma.pdf', 1)");
        }

        // the document list as karKADOK builds it: komSELECT with the columns of its grid
        static string Lista()
        {
            // Only the [kolumny] placeholder is replaced. The trailing "WHERE 1 = 1" lets callers
            // append " AND d.kan_id = ..." without checking whether a WHERE already exists.
            return karKADOK.komSELECT.Replace("[kolumny]", "d.kan_id, d.rej_order, r.symbol AS r__symbol, d.rej_numer, d.rej_data, sd.symbol AS sd__symbol, d.dok_numer, d.dok_data, d.dok_dotyczy, "
                + "d.kon_nazwa, d.kon_kodpocz, d.kon_miejscowosc, d.kon_ulica, u0.symbol AS u0__symbol, u1.symbol AS u1__symbol, u2.symbol AS u2__symbol, u3.symbol AS u3__symbol") + " WHERE 1 = 1 ";
        }

        static void Otworz(mdiMenu menu, string zadanie, string sql)
        {
            // The report opens for the active MDI child with the menu tree and the side panel.
            // "pan_raport" chooses the report panel, and the request and SQL are passed through
            // unchanged.
            FunProg.ZasobnikOtworz(menu.ActiveMdiChild, Ui.Pole<TreeView>(menu, "treeMenu"), Ui.Pole<Panel>(menu, "panZasobnik"), "pan_raport", zadanie, sql, "");
        }

        static void Parametr(panRaport pan, string nazwa, string wartosc)
        {
            DataGridView grid = Ui.Pole<DataGridView>(pan, "gridPar");
            // Column 0 holds the parameter name and column 1 its value. Single() fails when the
            // name is missing or appears twice.
            grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == nazwa).Cells[1].Value = wartosc;
            // The value is read back through FunRapSys.ParametrOdczyt, which confirms the report
            // will see what was written into the cell.
            Assert.Equal(wartosc, FunRapSys.ParametrOdczyt(nazwa, grid));
        }

        // Raporty > Grupy kontrahentów on a long list: preview pages drawn without a printer, page 2
        // of the PDF continues the list without the title, under the page header and footer of the
        // database's report settings; printing without a printer says so; Zamknij
        [Fact]
        public void GrupyKontrahentowLongListPreviewPdfAndNoPrinter()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                // 75 rows are more than one page holds. The Polish letters in the names check that
                // non-ASCII text survives into the PDF.
                for (int i = 1; i <= 75; i++)
                    Sql("INSERT INTO slo_kontrahenci_grupy (grupa_id, nazwa) VALUES (" + i + ", 'Grupa żółta " + i + "')");
                mdiMenu menu = Baza.OknoGlowne();
                // These settings are made before the menu click, so the report is built with the
                // header text, a 40×40 logo and no database footer line.
                ParBaza.RaportNaglowek2 = "Urząd Gminy Testowo";
                ParBaza.RaportLogo = new System.Drawing.Bitmap(40, 40);
                ParBaza.RaportStopkaBaza = false;
                Ui.Wywolaj(menu, "mnuRapGrupyKon_Click", null, EventArgs.Empty);
                panRaport pan = Panel(menu);
                // With 75 groups the preview should come to exactly two pages.
                Assert.Equal(2, Strony(pan));
                string s1 = Pdf(pan, 1), s2 = Pdf(pan, 2);
                Assert.Contains("Grupy kontrahentów", s1);
                // The trailing "\n" stops "Grupa żółta 1" from matching "Grupa żółta 10" to "Grupa
                // żółta 19".
                Assert.Contains("Grupa żółta 1\n", s1);
                Assert.Contains("Strona 1", s1);
                Assert.DoesNotContain("Grupy kontrahentów", s2);
                Assert.DoesNotContain("Grupa żółta 1\n", s2);
                // The column header "Nazwa grupy" repeats on page 2 even though the title does
                // not.
                Assert.Contains("Nazwa grupy", s2);
                Assert.Contains("Grupa żółta 75", s2);
                Assert.Contains("Strona 2", s2);
                Assert.Contains("Urząd Gminy Testowo", s2);
                Assert.Contains("Wydrukował: Administrator", s2);
                Assert.DoesNotContain("Baza:", s2);
                // This finds the highest group number printed on page 1, and page 2 must begin
                // with the next one, so no row is lost or repeated at the break. If page 1 ends at
                // 58, page 2 must contain "Grupa żółta 59\n".
                int ostatnia = Enumerable.Range(1, 75).Last(i => s1.Contains("Grupa żółta " + i + "\n"));
                Assert.Contains("Grupa żółta " + (ostatnia + 1) + "\n", s2);

                // The print click is expected to end in a message, collected by d, saying that no
                // printer is installed.
                using (Dialogi d = new Dialogi())
                {
                    Ui.Pole<ToolStripButton>(pan, "butDrukuj").PerformClick();
                    Assert.Contains("Brak zainstalowanej drukarki", d.Wszystkie);
                }
                Ui.Pole<ToolStripButton>(pan, "toolRaportZamknij").PerformClick();
                // Only panels that are not disposed are counted, so closing passes whether the
                // panel is removed from the collection or only disposed.
                Assert.Empty(Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<panRaport>().Where(p => !p.IsDisposed));
            });
        }
        // Raporty menu in admin mode, each item through the one report panel (reused): the title and
        // its rows; the statistics count today's document
        [Fact]
        public void RaportyMenuItems()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Dane();
                mdiMenu menu = Baza.OknoGlowne(true);
                // The handler's name is part of every failure message, along with the whole
                // extracted text, so a failed check shows which menu item failed and what it
                // printed.
                Action<string, string[]> raport = (handler, teksty) =>
                {
                    Ui.Wywolaj(menu, handler, null, EventArgs.Empty);
                    string tekst = Pdf(Panel(menu));
                    foreach (string t in teksty) Assert.True(tekst.Contains(t), handler + ": no " + t + " in\n" + tekst);
                };
                raport("mnuRapGrupyKon_Click", new[] { "Grupy kontrahentów", "Nazwa grupy", "Dostawcy" });
                raport("mnuRapGrupyPrzed_Click", new[] { "Grupy przedstawicieli", "Handlowcy" });
                raport("mnuRapGrupyKnt_Click", new[] { "Rodzaje kontaktów", "Nazwa rodzaju kontaktu", "Spotkanie" });
                raport("mnuRapStatusyDok_Click", new[] { "Statusy dokumentów", "Kolejność", "Do załatwienia" });
                raport("mnuRapGrupyRej_Click", new[] { "Grupy rejestrów", "Kancelaria" });
                raport("mnuRapGrupyUzyt_Click", new[] { "Grupy użytkowników", "Sekretariat" });
                raport("mnuRapGrupyDok_Click", new[] { "Grupy dokumentów", "Pisma" });
                raport("mnuRapRejestry_Click", new[] { "Rejestry", "Szablon numeru", "Korespond", "PP,", "[nr]/[rrrr]", "przychodzace", "* Zer - Zerowanie" });
                raport("mnuRapUzytkownicy_Click", new[] { "Użytkownicy", "Login", "Tak", "Sekretariat", "admin", "Administrator", "301" });
                raport("mnuRapDokumenty_Click_1", new[] { "Dokumenty", "Nazwa dokumentu", "Pisma", "PP", "Pismo przychodzące" });
                // This counts the seeded document, because its rej_data is today.
                raport("mnuRapStatDok_Click", new[] { "Statystyka wg dokumentów", "Liczba dokumentów wprowadzonych", "Ten tydzień", "Pismo przychodzące" });
                raport("mnuRapStatUzyt_Click", new[] { "Statystyka wg użytkownicy", "Poprzedni rok", "Administrator" });
                // After twelve reports the side panel still holds one report panel, so each menu
                // item reused it.
                Assert.Single(Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<panRaport>());
            });
        }

        // Raporty > Rejestr dokumentów: the register list of the documents the user may see
        [Fact]
        public void RejestrDokumentow()
        {
            Ui.Run(() =>
            {
                string baza = Baza.Nowa();
                Dane();
                // The rights row gives user 1 access to all registers. The login that follows
                // reads it, and the report filtered by access rights then includes DOK/77.
                Sql("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (1, 'kan_rejestry', 'wszystkie', '')");
                Baza.Zaloguj(baza, "admin");
                mdiMenu menu = Baza.OknoGlowne();
                // right after start: no documents window has filled komSELECT's columns yet
                typeof(karKADOK).TypeInitializer.Invoke(null, null);
                string tekst;
                // Any message the report shows while starting is caught here and is not asserted.
                using (new Dialogi())
                {
                    Ui.Wywolaj(menu, "mnuRapDokumenty_Click", null, EventArgs.Empty);
                    tekst = Pdf(Panel(menu));
                }
                Assert.Contains("Kartoteka dokumentów", tekst);
                Assert.Contains("Filtr: (wg praw dostępu)", tekst);
                Assert.Contains("DOK/77", tekst);
            });
        }

        // A document card (the request karKADOK sends for "Wydruk dokumentu..."): the document with its
        // features, flow, contacts and attachments; the parameters switch sections and signatures
        [Fact]
        public void DokumentKartaZParametrami()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Dane();
                // kan_ids '3,1' names document 1 second in the list, so the card must still find
                // this contact for document 1.
                Sql("INSERT INTO kan_kontakty (knt_id, data, grupa_id, temat, kon_id, kan_ids, users_ids, wpr_user_id) VALUES (2, '2024-02-04 10:00:00', 1, 'Telefon o dostawie', 1, '3,1', '1', 1)"); // about two documents
                mdiMenu menu = Baza.OknoGlowne();
                // The request carries the template "Dokument\Domyślny", the title and the filter
                // text. The SQL limits the list to document 1.
                Otworz(menu, "karKADOK|Dokument\\Domyślny|1|1|Pismo przychodzące Nr DOK/77|Rejestr dokumentów|Rejestry\\Kancelaria|aktualne", Lista() + " AND d.kan_id = 1");
                panRaport pan = Panel(menu);
                string tekst = Pdf(pan);
                // The date is built with ToShortDateString so the check follows the current
                // culture, as the report does.
                foreach (string t in new[] { "Rejestr: Korespondencja przychodząca, Lp. rejestru: 1/2024", "Pismo przychodzące Nr DOK/77", "Data wystawienia: " + new DateTime(2024, 3, 1).ToShortDateString(),
                    "Firma Żbik", "00-001 Warszawa, Prosta 1", "Dostawa papieru", "Pilne", "Parametry", "Numer umowy", "U-77", "Obieg dokumentu", "Przyjęto do kancelarii", "Do akceptacji",
                    "Kontakty", "Omówienie umowy", "Telefon o dostawie", "Załączniki", "skan_pisma.pdf" })
                    Assert.True(tekst.Contains(t), "no " + t + " in\n" + tekst);
                // With the default parameters no signature line is printed.
                Assert.DoesNotContain("Zatwierdził", tekst);

                Parametr(pan, "cechy", "Nie");
                Parametr(pan, "obieg", "Nie");
                Parametr(pan, "podpis", "Sporządził,Zatwierdził");
                // The preview is rebuilt after the parameter changes, and without features and
                // flow the card fits on one page.
                Ui.Pole<ToolStripButton>(pan, "butPodglad").PerformClick();
                Assert.Equal(1, Strony(pan));
                tekst = Pdf(pan);
                Assert.DoesNotContain("Numer umowy", tekst);
                Assert.DoesNotContain("Obieg dokumentu", tekst);
                Assert.Contains("Załączniki", tekst);
                Assert.Contains("Sporządził", tekst);
                Assert.Contains("Zatwierdził", tekst);

                // an id that finds no document prints the message
                Otworz(menu, "karKADOK|Dokument\\Domyślny|1|9|x|Rejestr dokumentów||aktualne", Lista() + " AND d.kan_id = 9");
                Assert.Contains("Nie znaleziono rekordu danych", Pdf(pan));
            });
        }

        // The documents list (karKADOK's "Wydruk kartoteki..." request) in each template of the choice,
        // with the signature parameter
        [Fact]
        public void KartotekaDokumentowSzablony()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                // No extra condition is appended, so the list holds every seeded document. The
                // last request field is printed after "Filtr:".
                Otworz(menu, "karKADOK|Kartoteka\\Domyslny|1|1|Pismo przychodzące Nr DOK/77|Rejestr dokumentów|Rejestry\\Kancelaria|cmbfiltr=txtfiltr", Lista());
                panRaport pan = Panel(menu);
                ToolStripComboBox szablony = Ui.Pole<ToolStripComboBox>(pan, "cmbSzablon");
                // The template combo offers five list templates in this order. The template named
                // in the request is the first.
                Assert.Equal(new[] { "Kartoteka\\Domyslny", "Kartoteka\\Dotyczy", "Kartoteka\\Kontrahent", "Kartoteka\\Dyspozycja", "Kartoteka\\Obieg" }, szablony.Items.Cast<string>());
                string tekst = Pdf(pan);
                // The path "Rejestry\Kancelaria" from the request is printed with " / " between
                // its parts.
                foreach (string t in new[] { "Rejestr dokumentów", "Rejestry / Kancelaria", "Filtr: cmbfiltr=txtfiltr", "Nazwa kontrahenta", "KP", "PP", "1/2024", "DOK/77", "Firma Żbik", "Dostawa papieru" })
                    Assert.True(tekst.Contains(t), "no " + t + " in\n" + tekst);
                Parametr(pan, "podpis", "Sporządził");
                // Selecting another template rebuilds the report, and the signature set before is
                // no longer printed. The test therefore sets it again before checking it.
                szablony.SelectedItem = "Kartoteka\\Kontrahent";
                tekst = Pdf(pan);
                Assert.Contains("adres kontrahenta", tekst);
                Assert.Contains("00-001 Warszawa Prosta", tekst);
                Assert.DoesNotContain("Sporządził", tekst);
                Parametr(pan, "podpis", "Sporządził");
                Assert.Contains("Sporządził", Pdf(pan));
                szablony.SelectedItem = "Kartoteka\\Dyspozycja";
                Assert.Contains("Dys.", Pdf(pan));
                szablony.SelectedItem = "Kartoteka\\Obieg";
                Assert.Contains("Wpr.", Pdf(pan));
                szablony.SelectedItem = "Kartoteka\\Dotyczy";
                Assert.Contains("Nr dokumentu", Pdf(pan));
            });
        }

        // Contacts: karKAKNT "Wydruk notatki..." (the note with participants and documents),
        // "Wydruk kartoteki..." (the list, also as the Notatka template) and Kartoteka > Drukuj, in one panel
        [Fact]
        public void KontaktyNotatkaIKartoteka()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                Ui.Wywolaj(menu, "menuKartotekaKontakty_Click", null, EventArgs.Empty);
                // Single() fails unless exactly one contacts window is open.
                karKAKNT knt = (karKAKNT)menu.MdiChildren.Single(f => f is karKAKNT);
                DataGridView grid = Ui.Pole<DataGridView>(knt, "gridKAKNT");
                // The note is printed for the selected row, here the only seeded contact.
                grid.Rows[0].Selected = true;
                Ui.Wywolaj(knt, "menuContextDrukujNotatka_Click", null, EventArgs.Empty);
                panRaport pan = Panel(menu);
                string tekst = Pdf(pan);
                foreach (string t in new[] { "Notatka", "Omówienie umowy", "Spotkanie", "Biuro", "Firma Żbik", "Anna Nowak", "Administrator", "Jan Obcy", "Notatka o warunkach umowy", "Dotyczy dokumentów", "PP DOK/77" })
                    Assert.True(tekst.Contains(t), "no " + t + " in\n" + tekst);
                // Turning off the dokumenty parameter removes the section of linked documents
                // after the preview is rebuilt.
                Parametr(pan, "dokumenty", "Nie");
                Ui.Pole<ToolStripButton>(pan, "butPodglad").PerformClick();
                Assert.DoesNotContain("Dotyczy dokumentów", Pdf(pan));

                Ui.Wywolaj(knt, "menuContextDrukujKartoteka_Click", null, EventArgs.Empty);
                // The list request goes to the same panel that printed the note.
                Assert.Same(pan, Panel(menu));
                tekst = Pdf(pan);
                foreach (string t in new[] { "Kontakty", "Filtr: aktualne", "Wprowadził", "ADM", "Anna Nowak", "Notatka o warunkach umowy" })
                    Assert.True(tekst.Contains(t), "no " + t + " in\n" + tekst);
                // The default list template prints no participants, while the Notatka template
                // does.
                Assert.DoesNotContain("Uczestnicy", tekst);
                ToolStripComboBox szablony = Ui.Pole<ToolStripComboBox>(pan, "cmbSzablon");
                szablony.SelectedItem = "Kontakty\\Kartoteka\\Notatka";
                Assert.Contains("Uczestnicy", Pdf(pan));

                // Kartoteka > Drukuj on the active contacts window
                Ui.Wywolaj(menu, "menuKartotekaDrukuj_Click", null, EventArgs.Empty);
                // Kartoteka > Drukuj sets the template back to the default list, replacing the
                // Notatka choice made above.
                Assert.Equal("Kontakty\\Kartoteka\\Domyslny", szablony.SelectedItem);
                Assert.DoesNotContain("Uczestnicy", Pdf(pan));
            });
        }

        // Contractors and representatives (the requests karSWKON/karSWPRZ send): card with
        // representatives and contacts, list in each template
        [Fact]
        public void KontrahenciIPrzedstawiciele()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                Dane();
                mdiMenu menu = Baza.OknoGlowne();
                // The columns use the prefix__column aliases (g__nazwa, s__nazwa) that the list
                // templates print.
                string kontrahenci = "SELECT s.kon_id, g.nazwa AS g__nazwa, s.nazwa AS s__nazwa, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.email, s.www, s.uwagi FROM slo_kontrahenci s JOIN slo_kontrahenci_grupy g ON s.grupa_id = g.grupa_id";
                // Aliases follow the same shape as the contractor query: p.nazwa becomes s__nazwa
                // and p.telefon becomes s__telefon.
                string przedstawiciele = "SELECT p.przed_id, g.nazwa AS g__nazwa, p.nazwa AS s__nazwa, p.miejsce, p.telefon AS s__telefon, p.email, p.www, p.kon_nazwa, p.kon_adres, p.kon_telefon FROM slo_przedstawiciele p JOIN slo_przedstawiciele_grupy g ON p.grupa_id = g.grupa_id";
                Action<string, string, string[]> raport = (zadanie, sql, teksty) =>
                {
                    Otworz(menu, zadanie, sql);
                    string tekst = Pdf(Panel(menu));
                    foreach (string t in teksty) Assert.True(tekst.Contains(t), zadanie + ": no " + t + " in\n" + tekst);
                };
                // The card template prints the contractor with its representative and the contact
                // linked through kon_id 1.
                raport("karSWKON|Kontrahenci\\Dokument\\Domyslny|0|1|Firma Żbik|Kontrahenci||aktualne", kontrahenci, new[] { "Informacja o kontrahencie", "Wprowadził: Administrator", "Firma Żbik",
                    "Adres:", "00-001 Warszawa Prosta 1", "123-456-78-90", "Stały klient", "Przedstawiciele", "Anna Nowak", "Kierownik zakupów", "Kontakty", "Omówienie umowy" });
                raport("karSWKON|Kontrahenci\\Kartoteka\\Domyslny|0|1|Firma Żbik|Kontrahenci||aktualne", kontrahenci, new[] { "Kontrahenci", "Filtr: aktualne", "Dostawcy", "00-001 Warszawa Prosta 1", "biuro@zbik.pl" });
                // The Uwagi template adds the remarks column, which holds "Stały klient".
                Ui.Pole<ToolStripComboBox>(Panel(menu), "cmbSzablon").SelectedItem = "Kontrahenci\\Kartoteka\\Uwagi";
                Assert.Contains("Stały klient", Pdf(Panel(menu)));
                raport("karSWPRZ|Przedstawiciele\\Dokument\\Domyslny|0|1|Anna Nowak|Przedstawiciele||aktualne", przedstawiciele, new[] { "Informacja o przedstawicielu", "Anna Nowak",
                    "Kierownik zakupów", "Kraków", "600 100 200", "00-001 Warszawa", "Handlowcy", "Kontakty", "Uczestnicy", "Administrator", "Omówienie umowy" });
                raport("karSWPRZ|Przedstawiciele\\Kartoteka\\Domyslny|0|1|Anna Nowak|Przedstawiciele||aktualne", przedstawiciele, new[] { "Przedstawiciele", "Handlowcy", "Anna Nowak", "600 100 200", "anna@zbik.pl" });
                Ui.Pole<ToolStripComboBox>(Panel(menu), "cmbSzablon").SelectedItem = "Przedstawiciele\\Kartoteka\\Kontakt";
                string kontakt = Pdf(Panel(menu));
                Assert.Contains("Kontakt-przedstawiciel", kontakt);
                Assert.Contains("600 100 200 anna@zbik.pl", kontakt);
            });
        }
    }
}
