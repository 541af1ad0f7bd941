/*
 * Builds the printed content of reports on documents, contractors, representatives, contacts,
 * dictionary lists and entry statistics, using FunRapSys helpers for text rows, tables and
 * signatures. RaportDrukuj prints the header and footer, then chooses one report method from the
 * template path. Each report method passes a bool flag through its print calls and returns the
 * flag negated. Single-record templates run their own queries by the given id and close the
 * readers they open. List templates print straight from the reader the caller passes in. Composite
 * '@' fields and computed '#' fields are resolved by RaportPole and WyliczPole, which build SQL
 * from digit-and-comma id lists or from values of the current row.
 */
using System;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Management;

using System.Windows.Forms;
using PdfSharp.Drawing;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace Kancelista
{
    /// <summary>
    /// Holds no fields: every method is static, and data arrives through parameters, readers, the
    /// report-parameter grid read by FunRapSys.ParametrOdczyt, and ParSys.UserNazwa for signatures.
    /// </summary>
    public static class FunRapPrg
    {
        /// <summary>
        /// Handles one page. par_strona goes to the header and footer, then par_szablon picks the
        /// report, and its result is returned as is; false comes back when no template matches. The
        /// first five tests look at how the template begins, and the later ones need the keyword
        /// after the first character, so the order settles overlaps. For example, a template
        /// starting "Raport\Grupy" goes to RaportGrupy even if it also contains
        /// "GrupyUzytkownikow".
        /// </summary>
        public static bool RaportDrukuj(int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, string par_szablon, int par_rejid, long par_dokid, 
            string par_doknazwa, string par_karnazwa, string par_karrodzaj, string par_komenda, string par_opisfiltr, System.Data.OleDb.OleDbDataReader par_rd)
        {
            // Nagłówek raportu
            FunRapSys.RaportNaglowek(par_szablon, par_strona, e, gfx);
            // Stopka raportu
            FunRapSys.RaportStopka(par_szablon, par_strona, e, gfx);
            // Drukowanie dokumentu
            if (par_szablon.Substring(0, 8) == "Dokument")
                return RaportDokument(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.Substring(0, 9) == "Kartoteka")
                return RaportKartoteka(par_szablon, par_strona, grid, e, gfx, par_rejid, par_karnazwa, par_karrodzaj, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Kontrahenci") == 0)
                return RaportKontrahenci(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Przedstawiciele") == 0)
                return RaportPrzedstawiciele(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Kontakty") == 0)
                return RaportKontakty(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.Substring(0, 12) == "Raport\\Grupy")
                return RaportGrupy(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("RodzajeKontaktow") > 0)
                return RaportRodzKontakt(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Statusy") > 0)
                return RaportStatusyDok(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("GrupyUzytkownikow") > 0)
                return RaportGruUzyt(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Rejestry") > 0)
                return RaportRejestry(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Uzytkownicy") > 0)
                return RaportUsers(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("Dokumenty") > 0)
                return RaportDokumenty(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("StatystykaDokumentow") > 0)
                return RaportStatDokum(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            else if (par_szablon.IndexOf("StatystykaUzytkownikow") > 0)
                return RaportStatUsers(par_szablon, par_strona, grid, e, gfx, par_rejid, par_dokid, par_doknazwa, par_karnazwa, par_komenda, par_opisfiltr, par_rd);
            // Raport nieudany
            return false;
        }

        // Raport dokument
        private static bool RaportDokument(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // raport starts true and is passed into, and replaced by, every print call.
            // DrukujElement prints nothing once it is false, and the method returns !raport, so
            // the result is true exactly when some call left the flag false.
            bool raport = true;
            // lp is a running counter handed to each print call and advanced after it. Title rows
            // pass 0 and leave it unchanged, and DrukujTabele takes it by ref so the table can
            // move it on.
            int lp = 1;
            // Odczyt rekordu danych
            if (!rd.Read())
            {
                // The caller's reader must yield a row before anything else is queried. Without
                // one, a single message line is printed and false is returned, whatever DrukujText
                // gave back.
                raport = FunRapSys.DrukujText("Text", 0, 100, 0, "Nie znaleziono rekordu danych. Raport nie może zostać utworzony.", e, gfx, raport, lp++);
                return false;
            }
            // Odczyt danych dokumentu
            par_komenda = "SELECT r.nazwa As rej_nazwa, sd.nazwa As dok_nazwa, d.* FROM kan_dokumenty d, kan_rejestry r, slo_dokumenty sd WHERE d.rej_id = r.rej_id And d.dok_id = sd.dok_id And d.kan_id = " + par_dokid;
            // rd is replaced by a new reader over the document joined with its register and
            // document type for par_dokid. The caller's reader is not touched again, and only this
            // new reader is closed at the end. The joins in the WHERE clause are inner joins, so a
            // document with no matching register or type row yields no row.
            rd = FunBaza.ExecuteReader(par_komenda);
            // When nothing is found, only the header and footer from RaportDrukuj stay on the page
            // and the method returns false, because raport is still true.
            if (rd.Read())
            {
                // WIERSZ: Rejestracja: rejestr, Lp. rejestru, data rejestracji
                if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                {
                    // rej_data is cast straight to DateTime, so it must hold a value whenever the
                    // "rejestr" parameter is "Tak".
                    DateTime data = (DateTime)rd["rej_data"];
                    // ToShortDateString follows the current culture, so the date layout depends on
                    // the machine's regional settings.
                    string par_napis = "Rejestr: " + rd["rej_nazwa"] + ", Lp. rejestru: " + rd["rej_numer"] + ", Data rejestracji: " + data.ToShortDateString();
                    raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                }
                // WIERSZ
                string par_tekst = rd["dok_nazwa"] + "   Nr " + rd["dok_numer"];
                // The title passes 0 instead of lp++, so the first numbered line is the issue-date
                // line printed right after it.
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, par_tekst, e, gfx, raport, 0);
                // dok_data is also cast directly and must not be null, because this line is
                // printed whatever the parameters say.
                DateTime rdDataWpr = (DateTime)rd["dok_data"];
                raport = FunRapSys.DrukujText("Prawo", 0, 100, 0, "Data wystawienia: " + rdDataWpr.ToShortDateString(), e, gfx, raport, lp++);
                // SEKCJA: Dane podmiotu
                raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Kontrahent", e, gfx, raport, lp++);
                // ToString turns a DBNull name into an empty line rather than failing.
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["kon_nazwa"].ToString(), e, gfx, raport, lp++);
                string par_adres = rd["kon_kodpocz"] + " " + rd["kon_miejscowosc"] + ", " + rd["kon_ulica"];
                // The address is built as "postal code + space + town + comma + street". For
                // "00-001", "Warszawa" and "Długa 1" it reads "00-001 Warszawa, Długa 1".
                par_adres = par_adres.Trim();
                // This strips the comma left when postal code and town are empty: " , Długa 1"
                // trims to ", Długa 1" and becomes " Długa 1". With all three empty the trimmed
                // text is "," of length 1, which is kept as it is.
                if (par_adres.Length > 1 && par_adres.Substring(0, 1) == ",")
                    par_adres = par_adres.Substring(1);
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_adres, e, gfx, raport, lp++);
                // The contact line is printed even when kon_kontakt is empty, so the contractor
                // block always takes three lines after its heading.
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["kon_kontakt"].ToString(), e, gfx, raport, lp++);
                // SEKCJA: Dotyczy
                raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Dotyczy", e, gfx, raport, lp++);
                // The subject section is printed for every document, unlike the remarks section
                // below, which depends on content.
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["dok_dotyczy"].ToString(), e, gfx, raport, lp++);
                // SEKCJA: Uwagi
                if (rd["dok_uwagi"].ToString().Length > 0)
                {
                    // Reached only when dok_uwagi has text. A DBNull value also gives an empty
                    // ToString, so null remarks skip the whole section, heading included.
                    raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Uwagi", e, gfx, raport, lp++);
                    raport = FunRapSys.DrukujText("Normal", 0, 100, 0, rd["dok_uwagi"].ToString(), e, gfx, raport, lp++);
                }
                // SEKCJA: Cechy
                if (FunRapSys.ParametrOdczyt("cechy", grid) == "Tak")
                {
                    // Oczyt szczegóów cech
                    string par_kom = "SELECT lp, nazwa, wartosc FROM kan_dokumenty_cechy WHERE kan_id = " + par_dokid + " ORDER BY lp ";
                    // Reads the document's feature rows in their lp order. The section runs only
                    // when the "cechy" report parameter is "Tak".
                    System.Data.OleDb.OleDbDataReader rdCechy = FunBaza.ExecuteReader(par_kom);
                    // A null reader skips the section without printing anything.
                    if (rdCechy != null)
                    {
                        // With no rows neither heading nor table is printed. The contractor
                        // sections further down print "(brak)" in that case instead.
                        if (rdCechy.HasRows)
                        {
                            // Sekcja
                            raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Parametry", e, gfx, raport, lp++);
                            // Lista kolumn
                            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                            // Each TabKolAdd call appends one column: header text, width ("0", a
                            // plain number or a percentage), the reader field to print, and a kind
                            // string such as "liczba", "text", "data" or "center".
                            FunRapSys.TabKolAdd(kolumny, "Lp.", "0", "lp", "liczba");
                            FunRapSys.TabKolAdd(kolumny, "Nazwa parametru", "40%", "nazwa", "text");
                            FunRapSys.TabKolAdd(kolumny, "Wartość", "60%", "wartosc", "text");
                            // The table is filled from rdCechy. The 0 argument is what every table
                            // here passes, except the document statistics report, which passes a
                            // row count.
                            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rdCechy, 0, ref lp);
                            rdCechy.Close();
                            rdCechy.Dispose();
                        }
                        // Reached whether or not rows were found, so the reader is closed in both
                        // cases.
                        rdCechy.Close();
                        rdCechy.Dispose();
                    }
                }
                // SEKCJA: Obieg
                if (FunRapSys.ParametrOdczyt("obieg", grid) == "Tak")
                {
                    // Odczyt szczegóów obiegdu
                    string par_kom = "SELECT o.dok_obieg, REPLACE(o.dok_wersja,'0','') As dok_wersja, d.symbol As dok_symbol, o.data_ma, o.data_do, o.uwagi_ma, o.uwagi_do, " +
                        " COALESCE(gu_ma.nazwa,'') + ' / ' +  u_ma.nazwa as manazwa, '-> ' + COALESCE(gu_do.nazwa,'') + ' / ' +  u_do.nazwa as donazwa " +
                        "FROM kan_dokumenty_obieg As o LEFT JOIN slo_dokumenty As d ON o.dok_id = d.dok_id LEFT JOIN db_users As u_ma ON o.user_id_ma = u_ma.user_id LEFT JOIN db_users As u_do ON o.user_id_do = u_do.user_id LEFT JOIN db_users_grupy As gu_ma ON u_ma.grupa_id = gu_ma.grupa_id LEFT JOIN db_users_grupy As gu_do ON u_do.grupa_id = gu_do.grupa_id " +
                        "WHERE o.kan_id = " + par_dokid + " ORDER BY o.dok_obieg ";
                    // Lists the steps of the document's circulation in dok_obieg order. REPLACE
                    // removes every '0' character from the version text, so "010" prints as "1".
                    // COALESCE turns a missing group name into an empty string, so a user with no
                    // group shows as " / name".
                    System.Data.OleDb.OleDbDataReader rdObieg = FunBaza.ExecuteReader(par_kom);
                    if (rdObieg != null)
                    {
                        // An empty circulation leaves out both the heading and the table.
                        if (rdObieg.HasRows)
                        {
                            // Sekcja
                            raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Obieg dokumentu", e, gfx, raport, lp++);
                            // Lista kolumn
                            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                            // The circulation step number dok_obieg fills the Lp. column instead
                            // of a running number.
                            FunRapSys.TabKolAdd(kolumny, "Lp.", "0", "dok_obieg", "liczba");
                            // Multi-part columns give header, field and kind as parallel
                            // "|"-separated lists that match by position. Here the delivery date,
                            // the person who delivered or accepted, and their remarks stack in one
                            // column.
                            FunRapSys.TabKolAdd(kolumny, "Data, czas" + "|" + "Dostarczony, przyjęty przez" + "|" + "Uwagi, opinie, decyzje", "50%", "data_ma" + "|" + "manazwa" + "|" + "uwagi_ma",
                                "dataczas" + "|" + "text+text" + "|" + "text");
                            // A middle column pairs the document symbol with the version text
                            // produced by the REPLACE above.
                            FunRapSys.TabKolAdd(kolumny, "Dokum." + "|" + "Wersja", "0", "dok_symbol" + "|" + "dok_wersja", "text" + "|" + "text");
                            // Mirrors the delivery column for the receiving side: data_do, donazwa
                            // and uwagi_do, with the same kinds.
                            FunRapSys.TabKolAdd(kolumny, "Data, czas" + "|" + "Zadysponowany do" + "|" + "Uwagi, dyspozycje", "50%", "data_do" + "|" + "donazwa" + "|" + "uwagi_do", 
                                "dataczas" + "|" + "text+text" + "|" + "text");
                            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rdObieg, 0, ref lp);
                        }
                        rdObieg.Close();
                        rdObieg.Dispose();
                    }
                }
                // SEKCJA: Kontakty
                if (FunRapSys.ParametrOdczyt("kontakty", grid) == "Tak")
                {
                    // Oczyt szczegóów kontaktów
                    string parKomenda = "SELECT k.knt_id, k.data, g.nazwa As grupa, p.nazwa AS przedstawiciel, kon.nazwa As kontrahent, k.temat, k.notatka " +
                        "FROM kan_kontakty AS k LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id LEFT JOIN slo_kontrahenci AS kon ON k.kon_id = kon.kon_id LEFT JOIN slo_kontakty_grupy AS g ON k.grupa_id = g.grupa_id " +
                        "WHERE ',' + k.kan_ids + ',' LIKE '%," + par_dokid + ",%' " + FunProg.KontaktyWarDostep() + " ORDER BY k.data ";
                    // kan_ids holds a comma-separated list of document ids, and wrapping it in
                    // commas makes LIKE match whole ids only. For "5,12,30", ",5,12,30," contains
                    // ",12," but would not match for 1 or 123. The text from KontaktyWarDostep is
                    // inserted before ORDER BY.
                    System.Data.OleDb.OleDbDataReader rdKontakt = FunBaza.ExecuteReader(parKomenda);
                    if (rdKontakt != null)
                    {
                        if (rdKontakt.HasRows)
                        {
                            // Sekcja
                            raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Kontakty", e, gfx, raport, lp++);
                            // Lista kolumn
                            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                            // Contacts are shown as three stacked columns: date with kind,
                            // representative with contractor, and topic with note.
                            FunRapSys.TabKolAdd(kolumny, "Data, godz." + "|" + "Rodzaj", "0", "data" + "|" + "grupa", "dataczas" + "|" + "text");
                            FunRapSys.TabKolAdd(kolumny, "Przedstawiciel" + "|" + "Kontrahent", "30%", "przedstawiciel" + "|" + "kontrahent", "text" + "|" + "text");
                            FunRapSys.TabKolAdd(kolumny, "Temat" + "|" + "Notatka", "70%", "temat" + "|" + "notatka", "text" + "|" + "text");
                            // The table draws from the contact reader for this document, ordered
                            // by contact date.
                            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rdKontakt, 0, ref lp);
                        }
                        rdKontakt.Close();
                        rdKontakt.Dispose();
                    }
                }
                // SEKCJA: Załączniki
                if (FunRapSys.ParametrOdczyt("zalaczniki", grid) == "Tak")
                {
                    // Oczyt szczegóów załączników
                    string par_kom = "SELECT z.*, u.symbol FROM kan_dokumenty_pliki AS z, db_users As u " +
                        "WHERE z.kan_id = " + par_dokid + " AND z.wpr_user_id = u.user_id ORDER BY z.kan_lp ";
                    // The attachment query joins db_users in its WHERE clause, so attachments
                    // whose wpr_user_id has no user row are left out. Rows come in kan_lp order.
                    System.Data.OleDb.OleDbDataReader rdZalacznik = FunBaza.ExecuteReader(par_kom);
                    if (rdZalacznik != null)
                    {
                        if (rdZalacznik.HasRows)
                        {
                            // Sekcja
                            raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Załączniki", e, gfx, raport, lp++);
                            // Lista kolumn
                            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                            // The attachment's own kan_lp fills the number column and is centred.
                            FunRapSys.TabKolAdd(kolumny, "Lp.", "0", "kan_lp", "center");
                            // Kind column fixed at 80, with the name column taking the full
                            // remaining percentage.
                            FunRapSys.TabKolAdd(kolumny, "Rodzaj", "80", "grupa", "text");
                            FunRapSys.TabKolAdd(kolumny, "Nazwa załącznika", "100%", "nazwa", "text");
                            // The symbol of the user who added the file comes from the joined
                            // db_users row.
                            FunRapSys.TabKolAdd(kolumny, "Dodał", "0", "symbol", "text");
                            // The "data" kind prints a date only, unlike the "dataczas" kind used
                            // for circulation and contacts.
                            FunRapSys.TabKolAdd(kolumny, "Data", "0", "data", "data");
                            // Printed only when at least one attachment row exists.
                            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rdZalacznik, 0, ref lp);
                        }
                        // Closes the attachment reader whether or not the table was printed.
                        rdZalacznik.Close();
                        rdZalacznik.Dispose();
                    }
                }
                // RAPORT: Podpis
                raport = DrukujElement("podpis", grid, e, gfx, raport, lp++);
            }
            // Closes the document reader opened at the top, not the caller's reader.
            rd.Close();
            // Negated flag: true only if some print call turned raport to false.
            return !raport;
        }

        // Raport: Kartoteka
        private static bool RaportKartoteka(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, string par_karnazwa, 
            string par_karrodzaj, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Same flag and counter scheme as the document report. This report prints its rows
            // from the caller's reader rd.
            bool raport = true;
            // Starts the numbering at 1 for the filter line and the table rows that follow.
            int lp = 1;
            
            // WIERSZ -> Dokument
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, par_karnazwa, e, gfx, raport, 0);
            // WIERSZ -> Rodzaj
            par_karrodzaj = par_karrodzaj.Replace("\\", " / ");
            // Backslashes in the kind path become " / " for display, so "Przychodzące\Faktury"
            // prints as "Przychodzące / Faktury".
            raport = FunRapSys.DrukujText("Tytul1", 0, 100, 0, par_karrodzaj, e, gfx, raport, 0);
            // Adds vertical space after the two title lines, with lp 0 so numbering is not
            // affected.
            raport = FunRapSys.DrukujOdstep("Odstep", e, raport, 0);
            
            // WIERSZ -> Wydruk wyliczony wg filtra
            raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // Column sets are chosen by exact template equality. A Kartoteka template not listed
            // here leaves kolumny empty, and the table call still runs with it.
            if (par_szablon == "Kartoteka\\Dotyczy") // Szablon wg dotyczy
            {
                // Field names such as r__symbol and sd__symbol must exist in the caller's reader,
                // since this method builds no query of its own.
                FunRapSys.TabKolAdd(kolumny, "Rejestr", "0", "r__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Lp. rejestru", "110", "rej_numer", "text");
                // The "\r\n" in the header splits the title over two lines inside one column.
                FunRapSys.TabKolAdd(kolumny, "Data\r\nrejestracji", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(kolumny, "Dok.", "50", "sd__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Nr dokumentu", "120", "dok_numer", "text");
                FunRapSys.TabKolAdd(kolumny, "Data\r\ndokumentu", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(kolumny, "Dotyczy", "100%", "dok_dotyczy", "text");
            }
            else if (par_szablon == "Kartoteka\\Domyslny") // Szablon domyślny
            {
                // The default template stacks two values per column, giving register and document
                // side by side in each cell pair.
                FunRapSys.TabKolAdd(kolumny, "Rejestr" + "|" + "Dokum.", "0", "r__symbol" + "|" + "sd__symbol", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Lp. rejestru" + "|" + "Nr dokumentu", "160", "rej_numer" + "|" + "dok_numer", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Data rej." + "|" + "Data dok.", "0", "rej_data" + "|" + "dok_data", "data" + "|" + "data");
                FunRapSys.TabKolAdd(kolumny, "Nazwa kontrahenta" + "|" + "Dotyczy", "100%", "kon_nazwa" + "|" + "dok_dotyczy", "text" + "|" + "text");
            }
            else if (par_szablon == "Kartoteka\\Kontrahent") // Szablon dla kontrahenta
            {
                // Same layout as the default template, with the parallel lists written as single
                // strings instead of concatenations.
                FunRapSys.TabKolAdd(kolumny, "Rejestr|Dokum.", "0", "r__symbol|sd__symbol", "text|text");
                FunRapSys.TabKolAdd(kolumny, "Lp. rejestru" + "|" + "Nr dokumentu", "160", "rej_numer|dok_numer", "text|text");
                FunRapSys.TabKolAdd(kolumny, "Data rej." + "|" + "Data dok.", "0", "rej_data|dok_data", "data|data");
                // The second part of this column joins three address fields with "+", each with
                // its own "text" kind.
                FunRapSys.TabKolAdd(kolumny, "Nazwa,|adres kontrahenta", "50%", "kon_nazwa|kon_kodpocz+kon_miejscowosc+kon_ulica", "text|text+text+text");
                // The subject gets its own half of the width here, because the contractor column
                // also carries the address.
                FunRapSys.TabKolAdd(kolumny, "Dotyczy", "50%", "dok_dotyczy", "text");
            }
            else if (par_szablon == "Kartoteka\\Dyspozycja") // Szablon wg dyspozycji
            {
                // Same columns as the Dotyczy template plus one final column from u3__symbol.
                FunRapSys.TabKolAdd(kolumny, "Rejestr", "0", "r__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Lp. rejestru", "110", "rej_numer", "text");
                FunRapSys.TabKolAdd(kolumny, "Data\r\nrejestracji", "0", "rej_data", "data");
                FunRapSys.TabKolAdd(kolumny, "Dok.", "50", "sd__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Nr dokumentu", "120", "dok_numer", "text");
                FunRapSys.TabKolAdd(kolumny, "Data\r\ndokumentu", "0", "dok_data", "data");
                FunRapSys.TabKolAdd(kolumny, "Dotyczy", "100%", "dok_dotyczy", "text");
                FunRapSys.TabKolAdd(kolumny, "Dys.", "0", "u3__symbol", "text");
            }
            else if (par_szablon == "Kartoteka\\Obieg") // Szablon wg obiegu
            {
                // Circulation template: the default four columns plus four narrow user-symbol
                // columns, u0__symbol to u3__symbol, each 45 wide.
                FunRapSys.TabKolAdd(kolumny, "Rejestr" + "|" + "Dokum.", "0", "r__symbol" + "|" + "sd__symbol", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Lp. rejestru" + "|" + "Nr dokumentu", "150", "rej_numer" + "|" + "dok_numer", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Data rej." + "|" + "Data dok.", "0", "rej_data" + "|" + "dok_data", "data" + "|" + "data");
                FunRapSys.TabKolAdd(kolumny, "Nazwa kontrahenta" + "|" + "Dotyczy", "100%", "kon_nazwa" + "|" + "dok_dotyczy", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Wpr.", "45", "u0__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Od", "45", "u1__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Ma", "45", "u2__symbol", "text");
                FunRapSys.TabKolAdd(kolumny, "Do", "45", "u3__symbol", "text");
            }
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // RAPORT: Podpis
            raport = DrukujElement("podpis", grid, e, gfx, raport, lp++);
            // The caller's reader is not closed here; only the negated flag is returned.
            return !raport;
        }

        // Raport: Kontrahenci
        private static bool RaportKontrahenci(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid, 
            string par_doknazwa, string par_karnazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Flag and counter as in the other reports. Which readers get closed depends on the
            // branch taken.
            bool raport = true;
            // Starts numbering at 1 for the registration lines or the filter line, depending on
            // the template.
            int lp = 1;

            // Three exact templates are handled. Any other Kontrahenci template prints nothing
            // beyond header and footer and returns false.
            if (par_szablon == "Kontrahenci\\Dokument\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Informacja o kontrahencie", e, gfx, raport, 0);
                // Odczyt szczegóów rejestracji
                par_komenda = "SELECT s.kon_id, s.grupa_id, g.nazwa AS g__nazwa, u.nazwa as wpro_user, u1.nazwa as mod_user, s.nip, s.nazwa AS s__nazwa, s.wpr_data, s.mod_data, s.kodpocz, s.miejscowosc, s.ulica, s.telefon, s.fax, s.email, s.www, s.uwagi " +
                     "FROM slo_kontrahenci s JOIN slo_kontrahenci_grupy g ON s.grupa_id = g.grupa_id LEFT JOIN db_users AS u ON s.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON s.mod_user_id = u1.user_id " +
                     "WHERE s.kon_id = " + par_dokid;
                // Loads one contractor by par_dokid. The group is joined with an inner JOIN, so a
                // contractor whose grupa_id matches no group yields no row and only the title is
                // printed.
                rd = FunBaza.ExecuteReader(par_komenda);
                // On a miss only the title line stays, and rd is closed after the block.
                if (rd.Read())
                {
                    // WIERSZ: Rejestracja (data wprowadzenia i data modyfikacji)
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        // wpr_data is cast directly, so it must hold a value when the "rejestr"
                        // parameter is "Tak".
                        DateTime data = (DateTime)rd[ "wpr_data" ];
                        // Produces "Wprowadził: user, date time" in the current culture's short
                        // formats.
                        string par_napis = "Wprowadził: " + rd[ "wpro_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                        raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        // A null column reads as DBNull, whose ToString is empty, so the length
                        // test skips the modification line for records never modified.
                        if (rd[ "mod_data" ] != null && rd[ "mod_data" ].ToString().Length > 0)
                        {
                            // Only reached with a non-empty value, so the cast has a date to work
                            // with.
                            data = (DateTime)rd[ "mod_data" ];
                            par_napis = "Ostatnia modyfikacja: " + rd[ "mod_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                            raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        } 
                    }
                    // Lista kolumn
                    List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                    // Two-column layout for the detail rows: a right-aligned label column 120 wide
                    // and a value column taking the rest.
                    FunRapSys.TabKolAdd(kolumny, "", "120", "", "prawo");
                    // The value column takes the full remaining percentage; its header text is
                    // empty like the label's.
                    FunRapSys.TabKolAdd(kolumny, "", "100%", "", "text");
                    // SEKCJA: Sekcja -> Nagłówek
                    raport = FunRapSys.TabNaglowek("Sekcja", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Sekcja -> Nazwa kontrahenta
		            FunRapSys.TabKolWart(kolumny, 1, "");
		            // Values are set by column position, 1 for the label and 2 for the value. The
		            // same list is reused, so each row overwrites both before printing.
		            FunRapSys.TabKolWart(kolumny, 2, rd["s__nazwa"].ToString());
		            // The name row uses Wiersz with the "Tytul1" style instead of TabWiersz, so it
		            // stands out from the plain rows below.
		            raport = FunRapSys.Wiersz(false, "Tytul1", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Adres
		            FunRapSys.TabKolWart(kolumny, 1, "Adres:");
                    // Address parts are joined with single spaces and not trimmed, so empty parts
                    // leave extra spaces, e.g. "", "Kraków", "" gives " Kraków ".
                    string par_Adres = rd["kodpocz"].ToString() + " " + rd["miejscowosc"].ToString() + " " + rd["ulica"].ToString();
		            FunRapSys.TabKolWart(kolumny, 2, par_Adres);
		            // TabWiersz prints the current label and value pair as one plain row.
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Telefon
		            FunRapSys.TabKolWart(kolumny, 1, "Telefon:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["telefon"].ToString());
		            // Each detail row follows the same set-label, set-value, print pattern, and
		            // every row is printed even when its value is empty.
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Fax
		            FunRapSys.TabKolWart(kolumny, 1, "Fax:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["fax"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: E-Mail
		            FunRapSys.TabKolWart(kolumny, 1, "EMail:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["email"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: WWW
		            FunRapSys.TabKolWart(kolumny, 1, "Strona www:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["www"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Grupa
		            FunRapSys.TabKolWart(kolumny, 1, "Grupa");
		            // The group name comes from the joined g__nazwa alias, not from the contractor
		            // row itself.
		            FunRapSys.TabKolWart(kolumny, 2, rd["g__nazwa"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: NIP
		            FunRapSys.TabKolWart(kolumny, 1, "NIP:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["nip"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Lp. rejestru
		            FunRapSys.TabKolWart(kolumny, 1, "Lp rejestru:");
		            // The row labelled as register number shows the contractor's kon_id.
		            FunRapSys.TabKolWart(kolumny, 2, rd["kon_id"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Uwagi
		            FunRapSys.TabKolWart(kolumny, 1, "Uwagi:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["uwagi"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: PRZEDSTAWICIELE
                    if (FunRapSys.ParametrOdczyt("przedstawiciele", grid) == "Tak")
                    {
                        // The heading is printed before the query runs, so it appears even when
                        // the reader comes back null.
                        raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Przedstawiciele", e, gfx, raport, lp++);
                        // Odczyt przedstawicieli
                        string par_kom = "SELECT p.*, g.nazwa As grupa FROM slo_przedstawiciele As p, slo_przedstawiciele_grupy As g " +
                            "WHERE p.grupa_id = g.grupa_id And p.kon_id = " + par_dokid + " ORDER BY p.nazwa ";
                        // Loads the contractor's representatives joined with their group names,
                        // sorted by name. The join sits in the WHERE clause, so representatives
                        // without a matching group are omitted.
                        System.Data.OleDb.OleDbDataReader ra = FunBaza.ExecuteReader(par_kom);
                        if (ra != null)
                        {
                            // Three stacked columns: identity and group, contact channels, and
                            // remarks.
                            if (ra.HasRows)
                            {
                                // Lista kolumn
                                List<FunRapSys.Kolumna> ko = new List<FunRapSys.Kolumna>();
                                // The first column stacks name, title or position, and group for
                                // each representative.
                                FunRapSys.TabKolAdd(ko, "Nazwa (imię i nazwisko)|Tytuł/stanowisko|Grupa", "30%", "nazwa|stanowisko|grupa", "text|text|text");
                                FunRapSys.TabKolAdd(ko, "Telefon|Email|www", "40%", "telefon|email|www", "text|text|text");
                                FunRapSys.TabKolAdd(ko, "Uwagi", "30%", "uwagi", "text");
                                // Printed only when the representative reader has rows.
                                raport = FunRapSys.DrukujTabele(0, 100, 0, ko, e, gfx, raport, ra, 0, ref lp);
                                ra.Close();
                                ra.Dispose();
                            }
                            else
                            {
                                // An empty result prints "(brak)" under the heading, so the
                                // section never appears blank.
                                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, raport, lp++);
                            }
                            // Closes the representative reader on both the table and "(brak)"
                            // paths.
                            ra.Close();
                            ra.Dispose();
                        }
                    }
                    // SEKCJA: KONTAKTY
                    if (FunRapSys.ParametrOdczyt("kontakty", grid) == "Tak")
                    {
                        // The contacts heading is also printed before the query, so it shows even
                        // when no reader is returned.
                        raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Kontakty", e, gfx, raport, lp++);
                        // Odczyt kontaktów
                        string par_kom = "SELECT k.knt_id, k.data, g.nazwa As grupa, p.nazwa AS przedstawiciel, k.temat, k.notatka FROM kan_kontakty AS k LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id LEFT JOIN slo_kontakty_grupy AS g ON k.grupa_id = g.grupa_id " +
                            "WHERE k.kon_id = " + par_dokid + FunProg.KontaktyWarDostep() + " ORDER BY k.data ";
                        // Contacts are matched by the contractor id in k.kon_id. The text from
                        // KontaktyWarDostep follows the id and comes before ORDER BY k.data.
                        System.Data.OleDb.OleDbDataReader ra = FunBaza.ExecuteReader(par_kom);
                        if (ra != null)
                        {
                            if (ra.HasRows)
                            {
                                // Lista kolumn
                                List<FunRapSys.Kolumna> ko = new List<FunRapSys.Kolumna>();
                                // The date column is fixed at 120 and uses the "dataczas" kind, so
                                // time of day is printed with the date.
                                FunRapSys.TabKolAdd(ko, "Data, godz." + "|" + "Rodzaj", "120", "data" + "|" + "grupa", "dataczas" + "|" + "text");
                                FunRapSys.TabKolAdd(ko, "Przedstawiciel kontrahenta", "30%", "przedstawiciel", "text");
                                FunRapSys.TabKolAdd(ko, "Temat" + "|" + "Notatka", "70%", "temat" + "|" + "notatka", "text" + "|" + "text");
                                // Contacts are listed in the date order set by the query.
                                raport = FunRapSys.DrukujTabele(0, 100, 0, ko, e, gfx, raport, ra, 0, ref lp);
                            }
                            else
                            {
                                // No contacts gives "(brak)", the same as for representatives.
                                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, raport, lp++);
                            }
                            // Closes the contacts reader whichever branch printed.
                            ra.Close();
                            ra.Dispose();
                        }
                    }
                    // Raport: Podpis
                    raport = DrukujElement("podpis", grid, e, gfx, raport, lp++);
                }
                // Closes the contractor reader opened in this branch; the caller's reader passed
                // in stays open.
                rd.Close();
            }
            else if (par_szablon == "Kontrahenci\\Kartoteka\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Kontrahenci", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                // Both list templates print from the caller's reader and leave closing it to the
                // caller.
                FunRapSys.TabKolAdd(kolumny, "Numer" + "|" + "Grupa", "90", "kon_id" + "|" + "g__nazwa", "text" + "|" + "text");
                // The second stacked part joins postal code, town and street through the "+" form.
                FunRapSys.TabKolAdd(kolumny, "Nazwa" + "|" + "Adres kontrahenta", "60%", "s__nazwa" + "|" + "kodpocz+miejscowosc+ulica", "text" + "|" + "text+text+text");
                FunRapSys.TabKolAdd(kolumny, "Telefon" + "|" + "E-mail" + "|" + "Strona www", "40%", "telefon" + "|" + "email" + "|" + "www", "text" + "|" + "text" + "|" + "text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            else if (par_szablon == "Kontrahenci\\Kartoteka\\Uwagi")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Kontrahenci", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                FunRapSys.TabKolAdd(kolumny, "Numer" + "|" + "Grupa", "90", "kon_id" + "|" + "g__nazwa", "text" + "|" + "text");
                // The remarks template narrows the name and contact columns to make room for a 30%
                // remarks column.
                FunRapSys.TabKolAdd(kolumny, "Nazwa" + "|" + "Adres kontrahenta", "40%", "s__nazwa" + "|" + "kodpocz+miejscowosc+ulica", "text" + "|" + "text+text+text");
                FunRapSys.TabKolAdd(kolumny, "Telefon" + "|" + "E-mail" + "|" + "Strona www", "30%", "telefon" + "|" + "email" + "|" + "www", "text" + "|" + "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Uwagi" , "30%", "uwagi", "text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            // Negated flag; for an unmatched template this is false.
            return !raport;
        }

        // Raport: Przedstawiciele
        private static bool RaportPrzedstawiciele(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string par_karnazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Flag and counter follow the same scheme as the contractor report.
            bool raport = true;
            int lp = 1;

            // Single-representative template. The two list templates below print from the caller's
            // reader instead.
            if (par_szablon == "Przedstawiciele\\Dokument\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Informacja o przedstawicielu", e, gfx, raport, 0);
                // Odczyt szczegóów rejestracji
                par_komenda = "SELECT g.nazwa as grupa, u.nazwa as wpro_user, u1.nazwa as mod_user, p.* FROM slo_przedstawiciele As p JOIN slo_przedstawiciele_grupy as g ON p.grupa_id = g.grupa_id " +
                    "LEFT JOIN db_users AS u ON p.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON p.mod_user_id = u1.user_id WHERE p.przed_id = " + par_dokid;
                // Loads one representative by par_dokid. The group join is inner, so a missing
                // group yields no row, and the contractor fields come from p.* itself.
                rd = FunBaza.ExecuteReader(par_komenda);
                // With no row only the title remains and the reader is closed after the block.
                if (rd.Read())
                {
                    // WIERSZ
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        // wpr_data must be non-null when the "rejestr" parameter is "Tak", because
                        // it is cast directly.
                        DateTime data = (DateTime)rd[ "wpr_data" ];
                        string par_napis = "Wprowadził: " + rd[ "wpro_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                        raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        // DBNull makes ToString empty, so the modification line is skipped when
                        // mod_data is null.
                        if (rd[ "mod_data" ] != null && rd[ "mod_data" ].ToString().Length > 0)
                        {
                            data = (DateTime)rd[ "mod_data" ];
                            par_napis = "Ostatnia modyfikacja: " + rd[ "mod_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                            raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        } 
                    }
                    // Lista kolumn
                    List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                    // The label column is 130 here, 10 wider than in the contractor report, to fit
                    // labels like "Tytuł/Stanowisko:".
                    FunRapSys.TabKolAdd(kolumny, "", "130", "", "prawo");
                    FunRapSys.TabKolAdd(kolumny, "", "100%", "", "text");
                    // SEKCJA: Sekcja -> Nagłówek
                    raport = FunRapSys.TabNaglowek("Sekcja", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Imię, nazwisko
		            FunRapSys.TabKolWart(kolumny, 1, "");
		            // Column 1 stays empty on the name row so the name stands alone in the value
		            // column.
		            FunRapSys.TabKolWart(kolumny, 2, rd["nazwa"].ToString());
		            // The name row uses the title style through Wiersz, as in the contractor
		            // report.
		            raport = FunRapSys.Wiersz(false, "Tytul1", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Tytuł/Stanowisko
		            FunRapSys.TabKolWart(kolumny, 1, "Tytuł/Stanowisko:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["stanowisko"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Siedziba
		            FunRapSys.TabKolWart(kolumny, 1, "Siedziba:");
		            // The "miejsce" field is shown under the label "Siedziba:".
		            FunRapSys.TabKolWart(kolumny, 2, rd["miejsce"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Telefon
		            FunRapSys.TabKolWart(kolumny, 1, "Telefon:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["telefon"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Email
		            FunRapSys.TabKolWart(kolumny, 1, "E-Mail:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["email"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Strona www
		            FunRapSys.TabKolWart(kolumny, 1, "Strona www:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["www"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Kontrahent
		            FunRapSys.TabKolWart(kolumny, 1, "Kontrahent");
		            // Contractor name, address and phone are read as kon_* columns of the
		            // representative row, not from a join.
		            FunRapSys.TabKolWart(kolumny, 2, rd["kon_nazwa"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Adres kontrahenta
		            FunRapSys.TabKolWart(kolumny, 1, "Adres kontrahenta");
		            FunRapSys.TabKolWart(kolumny, 2, rd["kon_adres"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Telefon kontrahenta
		            FunRapSys.TabKolWart(kolumny, 1, "Telefon");
		            FunRapSys.TabKolWart(kolumny, 2, rd["kon_telefon"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Grupa
		            FunRapSys.TabKolWart(kolumny, 1, "Grupa");
		            FunRapSys.TabKolWart(kolumny, 2, rd["grupa"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Uwagi
		            FunRapSys.TabKolWart(kolumny, 1, "Uwagi:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["uwagi"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: KONTAKTY
                    if (FunRapSys.ParametrOdczyt("kontakty", grid) == "Tak")
                    {
                        raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Kontakty", e, gfx, raport, lp++);
                        // Odczyt kontaktów
                        string par_kom = "SELECT k.knt_id, k.data, k.users_ids, g.nazwa As grupa, p.nazwa AS przedstawiciel, k.temat, k.notatka FROM kan_kontakty AS k LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id LEFT JOIN slo_kontakty_grupy AS g ON k.grupa_id = g.grupa_id " +
                            "WHERE k.przed_id = " + par_dokid + FunProg.KontaktyWarDostep() + " ORDER BY k.data ";
                        // Contacts are matched by przed_id, and users_ids is selected as well so
                        // the "@users_ids" column can be resolved.
                        System.Data.OleDb.OleDbDataReader ra = FunBaza.ExecuteReader(par_kom);
                        if (ra != null)
                        {
                            if (ra.HasRows)
                            {
                                // Lista kolumn
                                List<FunRapSys.Kolumna> ko = new List<FunRapSys.Kolumna>();
                                FunRapSys.TabKolAdd(ko, "Data, godz." + "|" + "Rodzaj", "120", "data" + "|" + "grupa", "dataczas" + "|" + "text");
                                // "@users_ids" is a composite field name that RaportPole handles:
                                // the id list becomes user names, one per line.
                                FunRapSys.TabKolAdd(ko, "Uczestnicy", "30%", "@users_ids", "text");
                                FunRapSys.TabKolAdd(ko, "Temat" + "|" + "Notatka", "70%", "temat" + "|" + "notatka", "text" + "|" + "text");
                                raport = FunRapSys.DrukujTabele(0, 100, 0, ko, e, gfx, raport, ra, 0, ref lp);
                            }
                            else
                            {
                                // No contacts prints "(brak)".
                                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, raport, lp++);
                            }
                            // Closes the contacts reader on either path.
                            ra.Close();
                            ra.Dispose();
                        }
                    }
                    // Raport: Podpis
                    raport = DrukujElement("podpis", grid, e, gfx, raport, lp++);
                }
                // Closes the representative reader opened in this branch.
                rd.Close();
            }
            else if (par_szablon == "Przedstawiciele\\Kartoteka\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Przedstawiciele", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                // List columns use aliases such as przed_id, g__nazwa and s__nazwa, which the
                // caller's query must supply.
                FunRapSys.TabKolAdd(kolumny, "Numer" + "|" + "Grupa", "120", "przed_id" + "|" + "g__nazwa", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Imię i nazwisko (nazwa)" + "|" + "Miejsce urzędowania", "40%", "s__nazwa" + "|" + "miejsce", "text" + "|" + "text");
                // "email+www" joins both values into the second part of the contact column.
                FunRapSys.TabKolAdd(kolumny, "Telefon" + "|" + "E-mail, www", "60%", "s__telefon" + "|" + "email+www", "text" + "|" + "text+text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            else if (par_szablon == "Przedstawiciele\\Kartoteka\\Kontakt")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Przedstawiciele", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                FunRapSys.TabKolAdd(kolumny, "Numer" + "|" + "Grupa", "120", "przed_id" + "|" + "g__nazwa", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Imię i nazwisko" + "|" + "Siedziba", "25%", "s__nazwa" + "|" + "miejsce", "text" + "|" + "text");
                // The header "Kontrahent|" has an empty second part, so the address row under the
                // contractor name has no header text.
                FunRapSys.TabKolAdd(kolumny, "Kontrahent" + "|", "35%", "kon_nazwa" + "|" + "kon_adres", "text" + "|" + "text");
                // The first stacked part joins phone and e-mail of the representative, and the
                // second gives the contractor phone.
                FunRapSys.TabKolAdd(kolumny, "Kontakt-przedstawiciel" + "|" + "Kontakt-kontrahent", "40%", "s__telefon+email" + "|" + "kon_telefon", "text+text" + "|" + "text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            // Negated flag; false when no template matched.
            return !raport;
        }

        // Raport: Kontakty
        private static bool RaportKontakty(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Same flag and counter scheme as the other single-record reports.
            bool raport = true;
            int lp = 1;

            // One contact note by id. The two list templates below print from the caller's reader.
            if (par_szablon == "Kontakty\\Dokument\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Notatka", e, gfx, raport, 0);
                // Odczyt szczegóów rejestracji
                par_komenda = "SELECT g.nazwa as grupa, g2.nazwa as grupa2, p.nazwa as przedstawiciel, u.nazwa as wpro_user, u1.nazwa as mod_user, k.* FROM kan_kontakty As k LEFT JOIN slo_kontakty_grupy AS g ON k.grupa_id = g.grupa_id " +
                    " LEFT JOIN slo_kontakty_grupy AS g2 ON k.nas_grupa = g2.grupa_id LEFT JOIN slo_przedstawiciele AS p ON k.przed_id = p.przed_id LEFT JOIN db_users AS u ON k.wpr_user_id = u.user_id LEFT JOIN db_users AS u1 ON k.mod_user_id = u1.user_id WHERE k.knt_id = " + par_dokid;
                // Loads the contact by knt_id. The kinds table is joined twice: g gives the
                // contact's kind, and g2, through nas_grupa, gives the kind of the next step. All
                // joins are LEFT, so missing lookups only blank those fields.
                rd = FunBaza.ExecuteReader(par_komenda);
                // A miss leaves only the "Notatka" title.
                if (rd.Read())
                {
                    // WIERSZ
                    if (FunRapSys.ParametrOdczyt("rejestr", grid) == "Tak")
                    {
                        // wpr_data must be non-null for the registration line, because it is cast
                        // directly.
                        DateTime data = (DateTime)rd[ "wpr_data" ];
                        string par_napis = "Wprowadził: " + rd[ "wpro_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                        raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        // A null mod_data reads as DBNull with empty text, which skips the
                        // modification line.
                        if (rd[ "mod_data" ] != null && rd[ "mod_data" ].ToString().Length > 0)
                        {
                            data = (DateTime)rd[ "mod_data" ];
                            par_napis = "Ostatnia modyfikacja: " + rd[ "mod_user" ] + ", " + data.ToShortDateString() + " " + data.ToShortTimeString();
                            raport = FunRapSys.DrukujText("Normal", 0, 100, 0, par_napis, e, gfx, raport, lp++);
                        } 
                    }
                    // Lista kolumn
                    List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                    // Label column 130 wide, matching the representative report.
                    FunRapSys.TabKolAdd(kolumny, "", "130", "", "prawo");
                    FunRapSys.TabKolAdd(kolumny, "", "100%", "", "text");
                    // SEKCJA: Sekcja -> Nagłówek
                    raport = FunRapSys.TabNaglowek("Sekcja", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Temat
		            FunRapSys.TabKolWart(kolumny, 1, "");
		            // The topic takes the title-style first row, with an empty label.
		            FunRapSys.TabKolWart(kolumny, 2, rd["temat"].ToString());
		            raport = FunRapSys.Wiersz(false, "Tytul1", 0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Rodzaj
		            FunRapSys.TabKolWart(kolumny, 1, "Rodzaj:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["grupa"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Data, godzina
		            FunRapSys.TabKolWart(kolumny, 1, "Data, godzina:");
		            // ToString prints the date in the default culture format, time included,
		            // unlike the short formats used elsewhere.
		            FunRapSys.TabKolWart(kolumny, 2, rd["data"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Miejsce
		            FunRapSys.TabKolWart(kolumny, 1, "Miejsce:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["miejsce"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Kontrahent
		            FunRapSys.TabKolWart(kolumny, 1, "Kontrahent:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["kon_nazwa"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Przedstawiciel
		            FunRapSys.TabKolWart(kolumny, 1, "Przedstawiciel:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["przedstawiciel"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Uczestnicy
		            FunRapSys.TabKolWart(kolumny, 1, "Uczestnicy:");
		            // RaportPole turns the comma-separated user ids into user names, each followed
		            // by a line break, so the cell ends with an empty line.
		            FunRapSys.TabKolWart(kolumny, 2, RaportPole("@users_ids", rd["users_ids"].ToString()));
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Inni uczestnicy
		            FunRapSys.TabKolWart(kolumny, 1, "Inni uczestnicy:");
		            // Other participants are free text printed as stored.
		            FunRapSys.TabKolWart(kolumny, 2, rd["uczest_inni"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Notatka
		            FunRapSys.TabKolWart(kolumny, 1, "Notatka:");
		            FunRapSys.TabKolWart(kolumny, 2, rd["notatka"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Następna sprawa
		            FunRapSys.TabKolWart(kolumny, 1, "Następne:");
		            // Next step is kind, date and remarks joined by single spaces; empty parts
		            // leave the spaces in place.
		            FunRapSys.TabKolWart(kolumny, 2, rd["grupa2"].ToString() + " " + rd["nas_data"].ToString() + " " + rd["nas_uwagi"].ToString());
		            raport = FunRapSys.TabWiersz(0, 100, 0, false, kolumny, e, gfx, raport, lp++);
                    // SEKCJA: Dokumenty
                    if (FunRapSys.ParametrOdczyt("dokumenty", grid) == "Tak" && rd["kan_ids"].ToString().Length > 0)
                    {
                        // The documents section needs both the "dokumenty" parameter set to "Tak"
                        // and a non-empty kan_ids; otherwise it is left out entirely.
                        raport = FunRapSys.DrukujText("Sekcja", 0, 100, 0, "Dotyczy dokumentów", e, gfx, raport, lp++);
                        // Odczyt dokumentów
                        string par_kom = "SELECT sd.symbol as symdok, dok_numer, dok_data, kon_nazwa, dok_dotyczy FROM kan_dokumenty as d LEFT JOIN slo_dokumenty AS sd ON d.dok_id = sd.dok_id " +
                            "WHERE kan_id in (" + ListaId(rd["kan_ids"].ToString()) + ") ORDER BY d.dok_data DESC ";
                        // The id list goes through ListaId first, so "12, 15" becomes "12,15"
                        // inside IN. Documents are listed newest first by dok_data.
                        System.Data.OleDb.OleDbDataReader ra = FunBaza.ExecuteReader(par_kom);
                        if (ra != null)
                        {
                            if (ra.HasRows)
                            {
                                // Lista kolumn
                                List<FunRapSys.Kolumna> ko = new List<FunRapSys.Kolumna>();
                                // The first column joins document symbol and number, with the date
                                // below in "data" kind.
                                FunRapSys.TabKolAdd(ko, "Dokument nr" + "|" + "Data", "120", "symdok+dok_numer" + "|" + "dok_data", "text+text" + "|" + "data");
                                FunRapSys.TabKolAdd(ko, "Kontrahent", "40%", "kon_nazwa", "text");
                                FunRapSys.TabKolAdd(ko, "Temat" + "|" + "Dotyczy", "60%", "dok_dotyczy", "text");
                                // Printed only when the referenced documents exist.
                                raport = FunRapSys.DrukujTabele(0, 100, 0, ko, e, gfx, raport, ra, 0, ref lp);
                            }
                            else
                            {
                                // Prints "(brak)" when none of the listed ids match a document.
                                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "(brak)", e, gfx, raport, lp++);
                            }
                            // Closes the documents reader on both paths.
                            ra.Close();
                            ra.Dispose();
                        }
                    }
                    // Raport: Podpis
                    raport = DrukujElement("podpis", grid, e, gfx, raport, lp++);
                }
                // Closes the contact reader opened for this branch.
                rd.Close();
            }
            else if (par_szablon == "Kontakty\\Kartoteka\\Domyslny")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Kontakty", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                // The list stacks date, kind and entering user in the first column, all read from
                // aliases the caller's query provides.
                FunRapSys.TabKolAdd(kolumny, "Data" + "|" + "Rodzaj" + "|" + "Wprowadził", "120", "data" + "|" + "g__nazwa" + "|" + "u__symbol", "dataczas" + "|" + "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Przedstawiciel" + "|" + "Kontrahent", "40%", "p__nazwa" + "|" + "k__kon_nazwa", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Notatka", "60%", "notatka", "text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            else if (par_szablon == "Kontakty\\Kartoteka\\Notatka")
            {
                // WIERSZ - Tytuł
                raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, "Kontakty", e, gfx, raport, 0);
                // WIERSZ -> Wydruk wyliczony wg filtra
                raport = FunRapSys.DrukujText("Normal", 0, 100, 0, "Filtr: " + par_opisfiltr, e, gfx, raport, lp++);
                // Lista kolumn
                List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
                FunRapSys.TabKolAdd(kolumny, "Data" + "|" + "Rodzaj" + "|" + "Wprowadził", "120", "data" + "|" + "g__nazwa" + "|" + "u__symbol", "dataczas" + "|" + "text" + "|" + "text");
                // The note template adds a participants column, resolved through the same
                // "@users_ids" handling.
                FunRapSys.TabKolAdd(kolumny, "Uczestnicy", "20%", "@users_ids", "text");
                FunRapSys.TabKolAdd(kolumny, "Przedstawiciel" + "|" + "Kontrahent", "30%", "p__nazwa" + "|" + "k__kon_nazwa", "text" + "|" + "text");
                FunRapSys.TabKolAdd(kolumny, "Notatka", "50%", "notatka", "text");
                // Drukowanie tabeli
                raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            }
            // Negated flag; false when no template matched.
            return !raport;
        }

        // Raport: Grupy kontrahentów
        private static bool RaportGrupy(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Dictionary reports share one shape: a title from kar_nazwa, a spacer, and a table
            // from the caller's reader.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            // The spacer uses the "Tytul1" style and takes lp 1, so table numbering starts at 2.
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // The group id prints as a number, and the name takes the remaining width.
            FunRapSys.TabKolAdd(kolumny, "Nr grupy", "0", "grupa_id", "liczba");
            FunRapSys.TabKolAdd(kolumny, "Nazwa grupy", "100%", "nazwa", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // The caller's reader is left open; only the negated flag is returned.
            return !raport;
        }

        // Raport: Rodzaje kontaktów
        private static bool RaportRodzKontakt(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Same shape as the groups report, for contact kinds.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // Contact kinds are keyed by grupa_id, like the groups dictionary.
            FunRapSys.TabKolAdd(kolumny, "Nr rodzaju", "0", "grupa_id", "liczba");
            FunRapSys.TabKolAdd(kolumny, "Nazwa rodzaju kontaktu", "100%", "nazwa", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Statusy dokumentów
        private static bool RaportStatusyDok(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Same dictionary shape, with an extra column for the ordering value.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // Status id, name and the kolejnosc ordering number, with both numeric columns in
            // "liczba" kind.
            FunRapSys.TabKolAdd(kolumny, "Nr statusu", "0", "stat_id", "liczba");
            FunRapSys.TabKolAdd(kolumny, "Nazwa statusu", "100%", "nazwa", "text");
            FunRapSys.TabKolAdd(kolumny, "Kolejność", "0", "kolejnosc", "liczba");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Grupy użytkowników
        private static bool RaportGruUzyt(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Same dictionary shape with a second fixed subtitle line.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            // The subtitle passes lp 0, so the spacer still gets 1.
            raport = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "(komórki organizacyjne)", e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            FunRapSys.TabKolAdd(kolumny, "Nr grupy", "0", "grupa_id", "liczba");
            // The group symbol is centred between the id and the name.
            FunRapSys.TabKolAdd(kolumny, "Symbol", "0", "symbol", "center");
            FunRapSys.TabKolAdd(kolumny, "Nazwa grupy", "100%", "nazwa", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Rejestry
        private static bool RaportRejestry(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Register list with a two-line legend after the table.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // Percent widths here add up to 100 across the variable columns, while the "0" columns
            // fall outside that sum.
            FunRapSys.TabKolAdd(kolumny, "Nr", "30", "rej_id", "liczba");
            FunRapSys.TabKolAdd(kolumny, "Grupa", "15%", "grupa_nazwa", "text");
            FunRapSys.TabKolAdd(kolumny, "Symb.", "0", "symbol", "center");
            FunRapSys.TabKolAdd(kolumny, "Nazwa rejestru", "20%", "nazwa", "text");
            // "@dokumenty" is resolved by RaportPole into the document symbols, each followed by
            // ", ".
            FunRapSys.TabKolAdd(kolumny, "Dokumenty", "0", "@dokumenty", "text");
            FunRapSys.TabKolAdd(kolumny, "Szablon numeru", "35%", "numer_szablon", "text");
            // The asterisk in this header and the next refers to the legend printed after the
            // table.
            FunRapSys.TabKolAdd(kolumny, "Zer*", "0", "numer_zerowanie", "text");
            FunRapSys.TabKolAdd(kolumny, "Mod*", "0", "modyfikacja", "text");
            FunRapSys.TabKolAdd(kolumny, "Subfolder dokumentów", "30%", "folder", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            
            // WIERSZ -> Opis
            raport = FunRapSys.DrukujOdstep("Maly", e, raport, lp++);
            // Explains the one-letter reset codes shown in the "Zer*" column.
            raport = FunRapSys.DrukujText("Maly", 0, 100, 0, "* Zer - Zerowanie numeru: R - na początku roku, M - na początku miesiąca, N - nigdy", e, gfx, raport, lp++);
            // Explains the two-letter codes in the "Mod*" column: the first letter is the update
            // mode and the second is who may do it.
            raport = FunRapSys.DrukujText("Maly", 0, 100, 0, "* Mod - Sposób aktualizacji dokumentu, pierwsza liera: M - Modyfikacja danych, W - tworzenie wersji; druga litera: A - wyłącznie administatorzy,"
            + " N - administratorzy i użytkownicy z uprawnieniami nadrzędnymi, W - wszyscy użytkownicy", e, gfx, raport, lp++);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Użytkownicy i grupy
        private static bool RaportUsers(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // User list in the shared dictionary shape.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            FunRapSys.TabKolAdd(kolumny, "Nr", "30", "user_id", "liczba");
            // The Admin flag uses the "takcenter" kind, unlike the other centred columns, which
            // use "center".
            FunRapSys.TabKolAdd(kolumny, "Admin", "0", "Admin", "takcenter");
            FunRapSys.TabKolAdd(kolumny, "Grupa", "20%", "grupa_nazwa", "text");
            FunRapSys.TabKolAdd(kolumny, "Symb.", "0", "symbol", "center");
            FunRapSys.TabKolAdd(kolumny, "Login", "15%", "login", "text");
            FunRapSys.TabKolAdd(kolumny, "Nazwa użytkownika", "22%", "nazwa", "text");
            FunRapSys.TabKolAdd(kolumny, "Pokój nr", "15%", "pokoj_nr", "text");
            // Variable widths here are 20, 15, 22, 15 and 28 percent, a total of 100.
            FunRapSys.TabKolAdd(kolumny, "Telefon", "28%", "telefon_wew", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Dokumenty
        private static bool RaportDokumenty(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Document-type list in the shared dictionary shape.
            bool raport = true;
            int lp = 1;
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            // Type id, group, symbol and name, with the two variable columns splitting 30/70.
            FunRapSys.TabKolAdd(kolumny, "Nr", "30", "dok_id", "liczba");
            FunRapSys.TabKolAdd(kolumny, "Grupa", "30%", "grupa_nazwa", "text");
            FunRapSys.TabKolAdd(kolumny, "Symbol", "0", "symbol", "text");
            FunRapSys.TabKolAdd(kolumny, "Nazwa dokumentu", "70%", "nazwa", "text");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Sttystyki wprowadzonych dokumentów
        private static bool RaportStatDokum(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Per-document-type entry counts. Each "#" cell is computed per row by WyliczPole from
            // that row's dok_id.
            bool raport = true;
            int lp = 1;
            
            // Statystyki 
            int par_liczba = FunBaza.ExecuteSelectInt("SELECT count(*) FROM slo_dokumenty", 0, -1 );
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            // Fixed subtitle under the kar_nazwa title.
            raport = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba dokumentów wprowadzonych", e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            FunRapSys.TabKolAdd(kolumny, "Symbol", "0", "symbol", "text");
            FunRapSys.TabKolAdd(kolumny, "Nazwa dokumentu", "25%", "nazwa", "text");
            // Each stacked pair shows the current period above the previous one. A count of 0
            // comes back from WyliczPole as an empty cell.
            FunRapSys.TabKolAdd(kolumny, "Dzisiaj" + "|" + "Wczoraj", "14%", "#stdok_d" + "|" + "#stdok_d1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten tydzień" + "|" + "Poprz. tydzień", "23%", "#stdok_t" + "|" + "#stdok_t1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten miesiąc" + "|" + "Poprz. miesiąc", "23%", "#stdok_m" + "|" + "#stdok_m1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten rok" + "|" + "Poprzedni rok", "20%", "#stdok_r" + "|" + "#stdok_r1", "center" + "|" + "center");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, par_liczba, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // Raport: Statystyki dokumentów wprowadzonych przez użytkowników
        private static bool RaportStatUsers(string par_szablon, int par_strona, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, int par_rejid, long par_dokid,
            string par_doknazwa, string kar_nazwa, string par_komenda, string par_opisfiltr, OleDbDataReader rd)
        {
            // Per-user entry counts. Each "#stuser" cell is computed by WyliczPole from the row's
            // user_id.
            bool raport = true;
            int lp = 1;
            
            // Statystyki 
            FunBaza.ExecuteSelectInt("SELECT count(*) FROM db_users", 0, -1 );
            
            // WIERSZ -> Tytuł
            raport = FunRapSys.DrukujText("Tytul0", 0, 100, 0, kar_nazwa, e, gfx, raport, 0);
            raport = FunRapSys.DrukujText("Tytul1", 0, 100, 0, "Liczba dokumentów wprowadzonych", e, gfx, raport, 0);
            raport = FunRapSys.DrukujOdstep("Tytul1", e, raport, lp++);
            
            // Lista kolumn
            List<FunRapSys.Kolumna> kolumny = new List<FunRapSys.Kolumna>();
            FunRapSys.TabKolAdd(kolumny, "Symbol", "0", "symbol", "text");
            FunRapSys.TabKolAdd(kolumny, "Użytkownik", "25%", "nazwa", "text");
            // The same four period pairs as the document statistics, filtered by the entering user
            // instead of the document type.
            FunRapSys.TabKolAdd(kolumny, "Dzisiaj" + "|" + "Wczoraj", "14%", "#stuser_d" + "|" + "#stuser_d1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten tydzień" + "|" + "Poprz. tydzień", "23%", "#stuser_t" + "|" + "#stuser_t1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten miesiąc" + "|" + "Poprz. miesiąc", "23%", "#stuser_m" + "|" + "#stuser_m1", "center" + "|" + "center");
            FunRapSys.TabKolAdd(kolumny, "Ten rok" + "|" + "Poprzedni rok", "20%", "#stuser_r" + "|" + "#stuser_r1", "center" + "|" + "center");
            // Drukowanie tabeli
            raport = FunRapSys.DrukujTabele(0, 100, 0, kolumny, e, gfx, raport, rd, 0, ref lp);
            // Returns the negated flag.
            return !raport;
        }

        // ---------------------------------------- Elementy raportów ----------------------------------------

        // Drukowanie elementu opcjonalnego
        private static bool DrukujElement(string par_parametr, DataGridView grid, PrintPageEventArgs e, XGraphics gfx, bool par_dalej, int par_lp)
        {
            // Once an earlier print call has turned the flag false, nothing is printed and false
            // is passed on.
            if (par_dalej == false)
                return false;
            // Reads the element's value from the report-parameter grid. Only "podpis" is handled;
            // any other name returns the flag unchanged.
            string par_wartosc = FunRapSys.ParametrOdczyt(par_parametr, grid);
            // Handles the signature element, whose value lists the signature labels.
            if (par_parametr == "podpis")
            {
                // RAPORT: Podpis
                if (par_wartosc.Length > 0 & par_wartosc != "(brak)")
                {
                    // The "from" list starts with the current user's name from ParSys.UserNazwa.
                    List<string> par_wydrukuj_z = new List<string>();
                    par_wydrukuj_z.Add(ParSys.UserNazwa);
                    // The value is split on commas: "A" gives one entry and "A,B" gives two. Three
                    // or more entries print nothing and leave the flag unchanged.
                    List<string> par_wydrukuj = new List<string>(par_wartosc.Split(new char[] { ',' }));
                    if (par_wydrukuj.Count == 1)
                    {
                        // One signature is printed with 0 and 30 as its first two arguments; the
                        // two-signature case below uses 0 and 100.
                        par_dalej = FunRapSys.DrukujPodpis(0, 30, par_wydrukuj_z, par_wydrukuj, e, gfx, par_dalej, par_lp);
                    }
                    else if (par_wydrukuj.Count == 2)
                    {
                        // An empty second name is added so the "from" list has as many entries as
                        // the two signature labels.
                        par_wydrukuj_z.Add("");
                        par_dalej = FunRapSys.DrukujPodpis(0, 100, par_wydrukuj_z, par_wydrukuj, e, gfx, par_dalej, par_lp);
                    }
                }
            }
            // Returns whatever DrukujPodpis produced, or the incoming flag when nothing was
            // printed.
            return par_dalej;
        }

        // Obsługa pól złożonych (@) - tłumaczenie wartości
        public static string RaportPole(string par_pole, string par_wartosc)
        {
            // An empty value returns "" without querying.
            if (par_wartosc.Length == 0)
                return "";
            // Names other than "@users_ids" and "@dokumenty" fall through and return the value
            // unchanged.
            if (par_pole == "@users_ids")
            {
                // The ids pass through ListaId, and the names come back sorted alphabetically
                // rather than in the order of the list.
                string par_SQL = "SELECT nazwa FROM db_users WHERE user_id in (" + ListaId(par_wartosc) + ") ORDER BY nazwa";
                System.Data.OleDb.OleDbDataReader rd = FunBaza.ExecuteReader(par_SQL);
                par_wartosc = "";
                // Each name is followed by "\r\n", so "3,7" with two matching users gives two
                // lines plus a trailing line break.
                while (rd.Read())
                {
                    // rd[0] is the nazwa column. String concatenation turns a DBNull into an empty
                    // string.
                    par_wartosc = par_wartosc + rd[0] + "\r\n";
                }
                rd.Close();
                rd.Dispose();
            }
            else if (par_pole == "@dokumenty")
            {
                // Document symbols for the id list, sorted by symbol.
                string par_SQL = "SELECT symbol FROM slo_dokumenty WHERE dok_id in (" + ListaId(par_wartosc) + ") ORDER BY symbol";
                System.Data.OleDb.OleDbDataReader rd = FunBaza.ExecuteReader(par_SQL);
                par_wartosc = "";
                while (rd.Read())
                {
                    // Each symbol is followed by ", ", so the result keeps a trailing separator,
                    // e.g. "FV, PZ, ".
                    par_wartosc = par_wartosc + rd[0] + ", ";
                }
                rd.Close();
                rd.Dispose();
            }
            // When no rows match, the value is "" rather than the original ids, since it was
            // cleared before reading.
            return par_wartosc;
        }

        // Lista identyfikatorów do warunku IN - wyłącznie cyfry i przecinki
        private static string ListaId(string par_lista)
        {
            // Builds the IN list character by character.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char znak in par_lista)
            {
                // Keeps digits and commas and drops everything else, so "12, 15" becomes "12,15"
                // and "1;x" becomes "1".
                if ((znak >= '0' && znak <= '9') || znak == ',')
                    sb.Append(znak);
            }
            // The result can be empty when the input has no digits or commas.
            return sb.ToString();
        }

        // Obsługa pól wyliczanych (#)
        public static string WyliczPole(string par_pole, OleDbDataReader rdpar)
        {
            // Stays "" for any field name that none of the branches below match.
            string par_wartosc = "";
            string par_SQL = "";
            string par_warunek = "";
            string par_warunekData = "";
            // par_warunek holds the per-type or per-user condition, par_warunekData the date
            // condition. A name with neither prefix leaves the condition empty.
            if (par_pole.Substring(0, 6) == "#stdok")
                par_warunek = " dok_id = " + rdpar[ "dok_id" ].ToString() + " ";
            // "#stuse" is the first six characters of every "#stuser_…" name, so the row's user_id
            // becomes the entering-user condition.
            if (par_pole.Substring(0, 6) == "#stuse")
                par_warunek = " user_id_wpr = " + rdpar[ "user_id" ].ToString() + " ";
            // The single | evaluates both comparisons. Either the document-type or the user name
            // selects the same date window.
            if (par_pole == "#stdok_d" | par_pole == "#stuser_d")
            {
                // Today's date at midnight in the sortable "s" format, compared with the day of
                // rej_data after CONVERT to date, so time of day does not matter.
                par_warunekData = " And CONVERT(date, rej_data) = '" + DateTime.Today.Date.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_d1" | par_pole == "#stuser_d1")
            {
                // Yesterday: one day back from today, with the same whole-day comparison.
                DateTime par_data = DateTime.Today.Date;
                par_data = par_data.AddDays(-1);
                par_warunekData = " And CONVERT(date, rej_data) = '" + par_data.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_t" | par_pole == "#stuser_t")
            {
                DateTime par_data = DateTime.Today.Date;
                // Steps back to Monday. On a Thursday it moves three days, and on a Monday it does
                // not move, so weeks run Monday to Sunday.
                while (par_data.Date.DayOfWeek != DayOfWeek.Monday)
                {
                    par_data = par_data.AddDays(-1);
                }
                // Only a lower bound, so any rej_data from this Monday on is counted, later days
                // included.
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_t1" | par_pole == "#stuser_t1")
            {
                DateTime par_data = DateTime.Today.Date;
                while (par_data.Date.DayOfWeek != DayOfWeek.Monday)
                {
                    par_data = par_data.AddDays(-1);
                }
                // Previous week: from the Monday seven days before this week's Monday to the
                // Sunday just before it, both ends inclusive.
                DateTime par_data2 = par_data.AddDays(-7);
                DateTime par_data3 = par_data.AddDays(-1);
                // Both bounds compare whole days, so entries made at any time on the previous
                // Sunday are counted.
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data2.ToString("s") + "' And CONVERT(date, rej_data) <= '" + par_data3.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_m" | par_pole == "#stuser_m")
            {
                // First day of the current month, with no upper bound.
                DateTime par_data = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Date.Month, 1);
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_m1" | par_pole == "#stuser_m1")
            {
                // First day of the previous month. AddMonths also handles January by moving to
                // December of the year before.
                DateTime par_data = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Date.Month, 1).AddMonths(-1);
                // One day before the first of the current month is the last day of the previous
                // month, whatever its length.
                DateTime par_data2 = new DateTime(DateTime.Today.Date.Year, DateTime.Today.Date.Month, 1).AddDays(-1); 
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data.ToString("s") + "' And CONVERT(date, rej_data) <= '" + par_data2.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_r" | par_pole == "#stuser_r")
            {
                // First day of the current year, with no upper bound.
                DateTime par_data = new DateTime(DateTime.Today.Date.Year, 1, 1);
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            else if (par_pole == "#stdok_r1" | par_pole == "#stuser_r1")
            {
                // Previous year from its first day to its last day, the day before the current
                // year starts.
                DateTime par_data = new DateTime(DateTime.Today.Date.Year, 1, 1).AddYears(-1);
                DateTime par_data2 = new DateTime(DateTime.Today.Date.Year, 1, 1).AddDays(-1);
                par_warunekData = " And CONVERT(date, rej_data) >= '" + par_data.ToString("s") + "' And CONVERT(date, rej_data) <= '" + par_data2.ToString("s") + "'";
                par_SQL = "SELECT count(*) FROM kan_dokumenty WHERE " + par_warunek + par_warunekData;
                par_wartosc = FunBaza.ExecuteSelectStr(par_SQL, "");
            }
            // Zero counts print as empty cells, so only non-zero periods show a number.
            if (par_wartosc == "0")
                par_wartosc = "";
            return par_wartosc;
        }

        // Reset stanu raportu
        public static void RaportReset(PrintPageEventArgs e)
        {
            // Passes the reset straight to FunRapSys; this class keeps no report state of its own.
            FunRapSys.RaportReset(e);
        }
    }
}
