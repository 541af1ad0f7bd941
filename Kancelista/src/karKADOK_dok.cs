/*
 * Saves, restores and shows documents for the form by building SQL text from templates with token
 * replacement and running it through FunBaza. DokumentAllZapisz checks the form and then, in one
 * transaction, inserts or updates the kan_dokumenty row. When a new version is requested it first
 * archives the previous one, then writes the flow step and features through DokumentObiegZapisz
 * and DokumentCechyZapisz. Attachment sources are saved after the commit. DokumentWersjaUsun works
 * the other way, copying the newest archived version back into the live row and deleting that
 * archive. The other methods read flow history, remarks and features into the grids and text
 * fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Threading;

namespace Kancelista
{
	#region Partial class karKADOK

	public partial class karKADOK : System.Windows.Forms.Form
	{
		#region Dokument - specjalne funkcje

		/// <summary>
		/// Restores the newest archived version of document par_kanid. It copies that archived row
		/// into kan_dokumenty, deletes the archived row and its features, and stamps the restored
		/// version on the latest flow step, all in one transaction.
		/// </summary>
		private void DokumentWersjaUsun(long par_kanid, int par_wersja)
		{
			//Znajdź ostatni obieg dokumentu
			string sel = "SELECT max(dok_obieg) FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid.ToString();
			// Read before any change, so that the final UPDATE targets the newest flow step.
			int max_obieg = FunBaza.ExecuteSelectInt(sel, -1, -2);

			//Sprawdź czy istnieje poprzednia wersja dokumentu
			sel = "SELECT max(dok_wersja) FROM wer_dokumenty WHERE kan_id = " + par_kanid.ToString();
			int max_wer = FunBaza.ExecuteSelectInt(sel, -1, -2);

			// Only a non-negative maximum goes on; otherwise the method returns without any
			// message. Example: archived versions 1 and 2 give max_wer 2, and version 2 is
			// restored.
			if (max_wer >= 0)
			{
				sel = "SELECT dok_id, dok_data, dok_numer, dok_dotyczy, dok_wersja, kon_id, kon_nip, kon_nazwa, kon_kodpocz, kon_miejscowosc, kon_ulica, kon_kontakt, dok_uwagi " +
				"FROM wer_dokumenty WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + max_wer.ToString();
				OleDbDataReader dr = FunBaza.ExecuteReader(sel);
				if (dr != null)
				{
					// If no row comes back for that version, the user is told that it cannot be
					// restored and nothing is written.
					if (dr.Read())
					{
						//Ustaw ostatnią wersję dokumentu
						string upd = "UPDATE kan_dokumenty SET dok_id = @dok_id, " +
							"dok_data = '@dok_data', dok_numer = '@dok_numer', dok_dotyczy = '@dok_dotyczy', dok_wersja = @dok_wersja, " +
							"kon_id = @kon_id, kon_nip = '@kon_nip', kon_nazwa = '@kon_nazwa', kon_kodpocz = '@kon_kodpocz', " +
							"kon_miejscowosc = '@kon_miejscowosc', kon_ulica = '@kon_ulica', kon_kontakt = '@kon_kontakt', dok_uwagi = '@uwagi' " +
							"WHERE kan_id = " + par_kanid.ToString();

						// The archived row is copied into the live row. Text fields go through
						// SqlText before substitution, while numeric ids are inserted as they
						// stand (a missing contractor as null).
						upd = upd.Replace("@dok_id", dr["dok_id"].ToString());
						upd = upd.Replace("@dok_numer", FunSys.SqlText(dr["dok_numer"].ToString()));
						// Format "s" gives the sortable yyyy-MM-ddTHH:mm:ss pattern, so the text
						// does not depend on the user's culture settings.
						upd = upd.Replace("@dok_data", Convert.ToDateTime(dr["dok_data"]).ToString("s"));
						upd = upd.Replace("@dok_dotyczy", FunSys.SqlText(dr["dok_dotyczy"].ToString()));
						upd = upd.Replace("@dok_wersja", dr["dok_wersja"].ToString());
						upd = upd.Replace("@kon_id", FunSys.PodstawNullStr(dr["kon_id"], "null"));
						upd = upd.Replace("@kon_nip", FunSys.SqlText(dr["kon_nip"].ToString()));
						upd = upd.Replace("@kon_nazwa", FunSys.SqlText(dr["kon_nazwa"].ToString()));
						upd = upd.Replace("@kon_kodpocz", FunSys.SqlText(dr["kon_kodpocz"].ToString()));
						upd = upd.Replace("@kon_miejscowosc", FunSys.SqlText(dr["kon_miejscowosc"].ToString()));
						upd = upd.Replace("@kon_ulica", FunSys.SqlText(dr["kon_ulica"].ToString()));
						upd = upd.Replace("@kon_kontakt", FunSys.SqlText(dr["kon_kontakt"].ToString()));
						upd = upd.Replace("@uwagi", FunSys.SqlText(dr["dok_uwagi"].ToString()));
						// Every value now sits in upd, so the reader is closed before the
						// transaction opens its own connection.
						dr.Close();
						// sel follows each statement about to run, so the error handler reports
						// the one that failed.
						sel = upd;


						OleDbConnection par_con = null;
						OleDbTransaction par_trans = null;

						try
						{
							// TransBegin fills both refs. Every following statement uses this
							// connection and transaction, so the restore is applied as a whole or
							// not at all.
							FunBaza.TransBegin(ref par_con, ref par_trans);

							//Ustaw ostatnią wersję dokumentu
							FunBaza.ExecuteNonQueryInTrans(upd, par_con, par_trans);

							//Usuń wersję dokumentu
							sel = "DELETE FROM wer_dokumenty WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + max_wer.ToString();
							// Removing the archived row and its features makes the next older
							// version the newest, so calling this again steps back one more
							// version.
							FunBaza.ExecuteNonQueryInTrans(sel, par_con, par_trans);

							//Usuń cechy dokumentu w wersji
							sel = "DELETE FROM wer_dokumenty_cechy WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + max_wer.ToString();
							FunBaza.ExecuteNonQueryInTrans(sel, par_con, par_trans);

							//Cofnij ostatnią akcję obiegu
							sel = "UPDATE kan_dokumenty_obieg SET dok_wersja = " + max_wer.ToString() + " WHERE kan_id = " + par_kanid.ToString() + " And dok_obieg = " + max_obieg.ToString();
							// The newest flow step now records the restored version number.
							FunBaza.ExecuteNonQueryInTrans(sel, par_con, par_trans);

							par_trans.Commit();
							par_con.Close();
							par_con.Dispose();
						}
						catch (Exception et)
						{
							// Any failed step undoes the copy and the deletions together.
							if (par_trans != null) { par_trans.Rollback(); }

							par_con.Close();
							par_con.Dispose();

							FunSys.ErrorHandler(et, "Błąd usuwania ostatniej wersji dokumentu.", sel);
						}
					}
					else
					{
						MessageBox.Show(this, "Nie znaleziono ostatniej wersji dokumentu. Poprzednia wersja dokumentu nie może zostać przywrócona.", "Przywracanie wersji", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds gridobieg from the flow history of document par_kanid, one row per step in
		/// dok_obieg order. Left joins keep steps whose user, group or document type is missing;
		/// those parts come out as empty text.
		/// </summary>
		private void DokumentObiegWczytaj(long par_kanid)
		{
			string sel = "SELECT o.dok_obieg, o.dok_wersja, d.symbol As dok_symbol, o.data_ma, o.data_do, o.uwagi_ma, o.uwagi_do, " +
			"u_ma.nazwa as manazwa, u_do.nazwa as donazwa, gu_ma.nazwa as gmanazwa, gu_do.nazwa as gdonazwa, u_ma.user_id as maid, u_do.user_id as doid, u_ma.symbol as masymbol " +
			"FROM kan_dokumenty_obieg As o " +
			"LEFT JOIN slo_dokumenty As d ON o.dok_id = d.dok_id " +
			"LEFT JOIN db_users As u_ma ON o.user_id_ma = u_ma.user_id " +
			"LEFT JOIN db_users As u_do ON o.user_id_do = u_do.user_id " +
			"LEFT JOIN db_users_grupy As gu_ma ON u_ma.grupa_id = gu_ma.grupa_id " +
			"LEFT JOIN db_users_grupy As gu_do ON u_do.grupa_id = gu_do.grupa_id " +
			"WHERE o.kan_id = " + par_kanid.ToString() + " ORDER BY o.dok_obieg ";
			// Cleared before the query, so a reader that cannot be opened leaves the grid empty.
			gridobieg.Rows.Clear();
			OleDbDataReader dr = FunBaza.ExecuteReader(sel);
			if (dr != null)
			{
				while (dr.Read())
				{
					string obieg = dr["dok_obieg"].ToString();
					string symbol = dr["dok_symbol"].ToString();
					string gridWersja = dr["dok_wersja"].ToString();

					// Sender text is built as group / user, then a date-time line, then any
					// remark. Example: group G, user U and remark R give "G / U", the date and
					// time, and "R" on three lines. With no group, the slash is left out.
					string symUser = dr["gmanazwa"].ToString() ?? "";
					if (dr["gmanazwa"].ToString().Length > 0) { symUser += " / "; }
					symUser += dr["manazwa"].ToString();
					// The cast needs data_ma to hold a value; a DBNull there would throw.
					DateTime dd = (DateTime)dr["data_ma"];

					symUser += "\r\n" + dd.ToShortDateString() + " " + dd.ToShortTimeString();

					string uwaga = dr["uwagi_ma"].ToString();
					if (uwaga.Length > 0) { symUser = symUser + "\r\n" + uwaga; }

					string proces = "";
					// Recipient text appears only when a recipient name exists and starts with "->
					// ". Its date is checked for DBNull and left out when empty, as are empty
					// remarks.
					if (dr["donazwa"].ToString().Length > 0)
					{
						proces = "-> ";
						proces += dr["gdonazwa"].ToString();
						if (dr["gdonazwa"].ToString().Length > 0) { proces += " / "; }
						proces += dr["donazwa"].ToString();

						if (!Convert.IsDBNull(dr["data_do"]))
						{
							dd = (DateTime)dr["data_do"];
							proces += "\r\n" + dd.ToShortDateString() + "  " + dd.ToShortTimeString();
						}

						if (dr["uwagi_do"].ToString().Length > 0)
						{
							proces = proces + "\r\n" + dr["uwagi_do"].ToString();
						}
					}

					// The order of this array must match the grid's column order: step, sender,
					// symbol, version, recipient.
					string[] grow = { obieg, symUser, symbol, gridWersja, proces };
					gridobieg.Rows.Add(grow);
				}
				dr.Close();
			}
		}

		/// <summary>
		/// Fills the remark fields for flow step par_obieg: uwagi_ma and uwagi_do come from that
		/// step, and par_uwagiod from the step before it. A ref argument whose row is not found
		/// keeps the value it came in with.
		/// </summary>
		private void DokumentUwagiOdczyt(long par_kanid, int par_obieg, ref string par_uwagiod, ref string par_uwagima, ref string par_uwagido)
		{
			//Znajdź treść ostatnio zapisanych uwag w tabeli z bieżącym obiegiem dokumentu
			string sel = "SELECT uwagi_ma, uwagi_do FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid.ToString() + " And dok_obieg = " + par_obieg.ToString();
			OleDbDataReader dro = FunBaza.ExecuteReader(sel);
			if (dro != null)
			{
				if (dro.HasRows)
				{
					if (dro.Read())
					{
						par_uwagima = dro["uwagi_ma"].ToString();
						par_uwagido = dro["uwagi_do"].ToString();
					}
				}
				dro.Close();
			}

			//Znajdź uwagi od poprzedniego dysponenta
			par_obieg = par_obieg - 1;
			// par_obieg is a value parameter, so lowering it does not reach the caller; for step 1
			// this looks up step 0.
			sel = "SELECT uwagi_ma, uwagi_do FROM kan_dokumenty_obieg WHERE kan_id = " + par_kanid.ToString() + " And dok_obieg = " + par_obieg.ToString();
			dro = FunBaza.ExecuteReader(sel);
			if (dro != null)
			{
				if (dro.HasRows)
				{
					if (dro.Read())
					{
						// The previous step's recipient remark is preferred, and its sender remark
						// is used when that is empty. par_uwagiod must arrive non-null because its
						// Length is read.
						par_uwagiod = dro["uwagi_do"].ToString();
					}

					//Jeżeli uwagi puste weź uwagi z pola ma poprzedniego obiegu
					if (par_uwagiod.Length == 0)
					{
						par_uwagiod = dro["uwagi_ma"].ToString();
					}
				}
				dro.Close();
			}
			if (dro != null) { dro.Dispose(); }
		}

		#endregion


		#region Dokument - akcje stałe

		/// <summary>
		/// Wykonaj wszystkie akcje zwiazane z zapisem dokumentu w kartotece tj:
		/// Zapis pozycji w tabeli kan_dokumenty, zapis pozycji w archiwum wer_dokumenty, zapis cech, aktualizacja obiegu dokumentów, przejęcie dokumentu.
		/// </summary>
		/// <param name="par_zamknij">Określa czy po zapisie okno ma zostać zamknięte</param>
		private bool DokumentAllZapisz(bool par_zamknij)
		{
			//Sprawdź czy wybrany rejestr
			if (cmbrejestr.SelectedValue == null)
			{
				// Checks run in a fixed order and stop at the first failure, returning false with
				// focus on the offending control, so nothing is written.
				MessageBox.Show("Wybierz rejestr do którego chcesz zapisać dokument i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cmbrejestr.Focus();
				return false;
			}

			//Sprawdź czy wybrany rodzaj dokumentu
			if (cmbdokument.SelectedValue == null)
			{
				MessageBox.Show("Wybierz z listy dokument i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cmbdokument.Focus();
				return false;
			}

			//Jeżeli tworzylibyśmy nowy dokument to znajdź najbliższy wolny numer rejestracji dokumentu
			if (this.Tag.ToString() == "" | this.Tag.ToString() == "nowy")
			{
				// Tag "" or "nowy" marks a document not yet stored. The registration number is
				// computed here to check it, and again inside the transaction before the insert;
				// kan_order is updated through ref.
				txtrej_numer.Text = FunProg.DokNumerRejNowy(ParDok.rej_id, txtrej_data.Value, ParRej.rej_symbol, ParRej.dok_symbol, ParSys.UserKomSymbol, ParSys.UserSymbol, ParBaza.PodstawDysponenta, ParDok.dys_id, ParRej.num_szablon, ParRej.num_zerowanie, ref ParDok.kan_order);
			}

			//Sprawdź czy numer rejestracji nie jest pusty oraz czy w numerze nie wystąpił znak zapytania oznaczający brakujące dane
			if (txtrej_numer.Text.Length == 0)
			{
				MessageBox.Show("Brak definicji numeracji dokumentów w rejestrze. Z menu kontekstowego wybierz polecenie Właściwości rejestru i zdefiniuj sposób numeracji (wymagane logowanie z uprawnieniami administratora).", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtrej_numer.Focus();
				return false;
			}


			if (txtrej_numer.Text.IndexOf("?") >= 0)
			{
				MessageBox.Show("Nie wszystkie dane, wymagane do utworzenia numeru dokumentu zostały wprowadzone. Sprawdź symbole poprzedzone znakiem zapytania w numerze rejestru, uzupełnij powiązane dane i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}


			//Jeśli dokument jest nowy to sprawdź czy data zarejestrowania nie jest mniejsza od daty zarezerwowanej w ostatnim dokumencie, aby uniknąć niezgodności dat.
			if (this.Tag.ToString() == "" | this.Tag.ToString() == "nowy")
			{
				// The form's date is the second argument to ExecuteSelectDate. A new document
				// dated before the register's latest rej_data is refused: latest on day 10 with
				// the form on day 9 blocks saving, while day 10 passes.
				DateTime data_ost = FunBaza.ExecuteSelectDate("SELECT max(rej_data) FROM kan_dokumenty WHERE rej_id = " + ParDok.rej_id.ToString(), txtrej_data.Value);
				if (data_ost > txtrej_data.Value)
				{
					MessageBox.Show(this, "Data rejestracji dokumentu nie może być wcześniejsza od daty zarestrowania ostatniego dokumentu: " + data_ost.ToShortDateString()  + ". Zmień datę rejestracji i spróbuj ponownie.", "Błędna data rejestracji dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Error);
					txtrej_data.Focus();
					return false;
				}
			}


			//Sprawdź numer dokumentu - nie może być pusty.
			if (txtdok_numer.Text.Length == 0)
			{
				MessageBox.Show("Brak numeru, znaku, sygnatury dokumentu. Uzupełnij dane i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtdok_numer.Focus();
				return false;
			}


			//Sprawdź osobę dostarczającą lub tworzącą dokument
			if (cmbod.SelectedValue == null)
			{
				MessageBox.Show("Wybierz z listy użytkownika, który dostarczył lub utworzył dokument. Uzupełnij dane i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cmbod.Focus();
				return false;
			}


			//Sprawdź czy uzupełniona jest informacja, dotycząca czego dotyczy dokument
			if (txtdok_dotyczy.Text.Length == 0)
			{
				MessageBox.Show("Brak danych w polu Dotyczy, treść dokumentu. Uzupełnij dane i spróbuj ponownie.", "Błąd zapisu dokumentu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtdok_dotyczy.Focus();
				return false;
			}

			//Sprawdź czy wszystkie wymagane cechy mają wartości
			if (!SprawdzParametry(gridPar))
			{ return false; }


			//Sprawdź czy użytkownik na pewno chce przejąć dokument będący w posiadaniu innego użytkownika
			if (butZapisz.Text == "Przejmuję")
			{
				// The default button is No, so pressing Enter does not take the document over.
				if (MessageBox.Show(this, "Nastąpi przejęcie dokumentu będącego w posiadaniu: " + txtPosiadacz.Text + ". Chcesz przejąć dokument?", "Przejęcie dokumentu", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
				{ return false; }
			}


			#region NOWY zapis dokumentu - używa obrotu NOWY

			if (butZapisz.Text == "Zapisz")
			{
				// Only a plain save checks the document type, flow step, sender and recipient
				// through SprawdzDyspozycje; receiving, taking over and withdrawing skip this
				// check.
				if (!SprawdzDyspozycje(Convert.ToInt32(cmbdokument.SelectedValue), ParDok.obieg, cmbod.SelectedValue, cmbdo.SelectedValue))
				{ return false; }
			}


			//Ustaw wersję
			int iwer = ParDok.wersja;
			// A "+" in the version list asks DokWersjaNowa for a new number, and zero from it
			// stops the save. Otherwise the current ParDok.wersja is kept and no archive copy is
			// made further on.
			if (cmbWersja.SelectedValue != null && cmbWersja.SelectedValue.ToString() == "+")
			{
				iwer = FunProg.DokWersjaNowa(ParDok.kan_id);
				if (iwer == 0) { return false; }
			}

			//flaga określa czy ponowiono już próbę zapisu w przypadku zduplikowanego klucza
			bool fl_powt = false;
			string m = "";
			bool par_ok = false;
			// The loop runs at most twice: once normally and once more after a first duplicate-key
			// error. Each pass rebuilds m from its template.
			do
			{
				//Ustaw dane dokumentu
				m = "";
				if (this.Tag.ToString() == "" | this.Tag.ToString() == "nowy")
				{
					//Ustaw tag na nowy - za jego pomocą jesteśmy w stanie rozróżnić nowe tworzone dokumenty od tych wstawianych
					this.Tag = "nowy";

					// The insert template carries tokens for the register, holder and flow fields
					// that the update template lacks. Replacing a token that is absent leaves m
					// unchanged, so one set of Replace calls serves both.
					m = "INSERT INTO kan_dokumenty " +
							" (kan_id, rej_id, rej_order, rej_data, rej_numer, dok_id, dok_numer, dok_data, dok_dotyczy, dok_obieg, dok_wersja, kon_id, kon_nip, kon_nazwa, kon_kodpocz, kon_miejscowosc, kon_ulica, kon_kontakt, user_id_wpr, user_id_od, user_id_ma, user_id_do, dok_uwagi, stat_id, wpr_data, wer_data) " +
							" VALUES (@nowe_id, @rej_id, '@rej_order', '@rej_data', '@rej_numer', '@dok_id', '@dok_numer', '@dok_data', '@dok_dotyczy', @dok_obieg, @dok_wersja, @kon_id, '@kon_nip', '@kon_nazwa', '@kon_kodpocz', '@kon_miejscowosc', '@kon_ulica', '@kon_kontakt', @user_id_wpr, @user_id_od, @user_id_ma, @user_id_do, '@dok_uwagi', @stat_id, GETDATE(), GETDATE())";
				}
				else
				{
					m = "UPDATE kan_dokumenty SET dok_id = @dok_id, dok_numer = '@dok_numer', dok_data = '@dok_data', " +
							"dok_dotyczy = '@dok_dotyczy', dok_wersja = @dok_wersja, kon_id = @kon_id, kon_nip = '@kon_nip', kon_nazwa = '@kon_nazwa', kon_kodpocz = '@kon_kodpocz', " +
							"kon_miejscowosc = '@kon_miejscowosc', kon_ulica = '@kon_ulica', kon_kontakt = '@kon_kontakt', " +
							"user_id_od = @user_id_od, user_id_do = @user_id_do, dok_uwagi = '@dok_uwagi', stat_id = @stat_id, mod_user_id = @user_id_wpr, mod_data = GETDATE() " +
							" WHERE kan_id = " + ParDok.kan_id.ToString();
				}
				m = m.Replace("@rej_id", ParDok.rej_id.ToString());
				m = m.Replace("@rej_data", txtrej_data.Value.ToString("s"));
				m = m.Replace("@dok_id", cmbdokument.SelectedValue.ToString());
				m = m.Replace("@dok_numer", FunSys.SqlText(txtdok_numer.Text));
				m = m.Replace("@dok_data", txtdok_data.Value.ToString("s"));
				m = m.Replace("@dok_dotyczy", FunSys.SqlText(txtdok_dotyczy.Text));
				m = m.Replace("@dok_obieg", "1");
				m = m.Replace("@dok_wersja", iwer.ToString());
				// An empty contractor box is set to "null" in the form itself. TryParse then
				// fails, as it does on any non-number, and the SQL receives null.
				if (txtkon_id.Text.Length == 0) { txtkon_id.Text = "null"; }
				long kon_id;
				m = m.Replace("@kon_id", long.TryParse(txtkon_id.Text.Trim(), out kon_id) ? kon_id.ToString() : "null");
				m = m.Replace("@kon_nip", FunSys.SqlText(txtkon_nip.Text));
				m = m.Replace("@kon_nazwa", FunSys.SqlText(txtkon_nazwa.Text));
				m = m.Replace("@kon_kodpocz", FunSys.SqlText(txtkon_kod.Text));
				m = m.Replace("@kon_miejscowosc", FunSys.SqlText(txtkon_miasto.Text));
				m = m.Replace("@kon_ulica", FunSys.SqlText(txtkon_ulica.Text));
				m = m.Replace("@kon_kontakt", FunSys.SqlText(txtkon_kontakt.Text));
				m = m.Replace("@user_id_wpr", ParSys.UserID.ToString());
				m = m.Replace("@user_id_od", FunSys.PodstawNullStr(cmbod.SelectedValue, "null"));
				m = m.Replace("@user_id_ma", ParSys.UserID.ToString());
				m = m.Replace("@user_id_do", FunSys.PodstawNullStr(cmbdo.SelectedValue, "null"));
				m = m.Replace("@dok_uwagi", FunSys.SqlText(txtdokuwagi.Text));
				m = m.Replace("@stat_id", FunSys.PodstawNullStr(cmbStatus.SelectedValue, "null"));

				// Preset to true; the write steps below may set it false, which makes the pass
				// roll back instead of commit.
				par_ok = true;

				OleDbConnection par_con = null;
				OleDbTransaction par_trans = null;

				try
				{
					FunBaza.TransBegin(ref par_con, ref par_trans);

					if (this.Tag.ToString() == "" | this.Tag.ToString() == "nowy")
					{
						//Znajdź numer rejestracji dokumentu z rejestru ponownie, aby jeszcze raz się zabezpieczyć
						txtrej_numer.Text = FunProg.DokNumerRejNowy(ParDok.rej_id, txtrej_data.Value, ParRej.rej_symbol, ParRej.dok_symbol, ParSys.UserKomSymbol, ParSys.UserSymbol, ParBaza.PodstawDysponenta, ParDok.dys_id, ParRej.num_szablon, ParRej.num_zerowanie, ref ParDok.kan_order);
						// The number drawn again inside the transaction is substituted only now,
						// together with kan_order, so the stored number is the one computed last.
						m = m.Replace("@rej_numer", txtrej_numer.Text);
						m = m.Replace("@rej_order", ParDok.kan_order);
						// The insert returns the new kan_id. Flow and features are written only
						// when it is above zero, and the final check after the loop also needs it
						// above zero.
						ParDok.kan_id = FunBaza.ExecuteInsertAutoIdLongInTrans(m, "SELECT max(kan_id) FROM kan_dokumenty", par_con, par_trans);

						if (ParDok.kan_id > 0)
						{
							//Zapisz obieg
							par_ok = DokumentObiegZapisz(ParDok.kan_id, ParDok.dok_id, ParDok.wersja, FunSys.PodstawNullValue(cmbod.SelectedValue, 0), ParSys.UserID, FunSys.PodstawNullValue(cmbdo.SelectedValue, 0), txtuwagiod.Text, txtuwagima.Text, txtuwagido.Text, par_con, par_trans);

							//Zapisz parametry poza wersją Standard
							if (par_ok & ParSys.ProgramWersja != "Standard")
							{
								par_ok = DokumentCechyZapisz(ParDok.kan_id, iwer, gridPar, par_con, par_trans);
							}
						}
					}
					else if (butZapisz.Text == "Przyjmuję")
					{
						// Receiving, taking over and withdrawing only move the flow through
						// DokumentObiegPrzesun with odbior, przejmij or wycofaj; the prepared m is
						// not run on these paths.
						par_ok = DokumentObiegPrzesun(ParDok.kan_id, "odbior", ParDok.dok_id, ParDok.wersja, ParSys.UserID, par_con, par_trans);
					}
					else if (butZapisz.Text == "Przejmuję")
					{
						par_ok = DokumentObiegPrzesun(ParDok.kan_id, "przejmij", ParDok.dok_id, ParDok.wersja, ParSys.UserID, par_con, par_trans);
					}
					else if (butZapisz.Text == "Wycofuję")
					{
						par_ok = DokumentObiegPrzesun(ParDok.kan_id, "wycofaj", ParDok.dok_id, ParDok.wersja, ParSys.UserID, par_con, par_trans);
					}
					else
					{
						//Zapisz wersje dokumentu jeżeli nowa wersja w wersji Premium
						if (iwer > ParDok.wersja & ParSys.ProgramWersja == "Premium")
						{
							// m holds the prepared UPDATE. It is kept in m_zer while m runs the
							// archive statements, and restored afterwards so the live row is
							// changed only after its old content is archived.
							string m_zer = m;

							//Przenieś treść dokumentu do archiwum bieżącej wersji
							m = "INSERT INTO wer_dokumenty SELECT * FROM kan_dokumenty WHERE kan_id = " + ParDok.kan_id.ToString();
							// The live row is copied while it still carries its current version,
							// and the later UPDATE writes iwer. Example: wersja 2 edited with "+"
							// giving iwer 3 archives the version 2 content and stores version 3
							// live.
							FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

							//Aktualizuj datę archiwizacji dokumentu
							m = "UPDATE kan_dokumenty SET wer_data = GETDATE() WHERE kan_id = " + ParDok.kan_id.ToString();
							FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

							//Aktualizuj dane autora archwizacji
							m = "UPDATE wer_dokumenty SET mod_data = GETDATE(), mod_user_id = " + ParSys.UserID.ToString() + " WHERE kan_id = " + ParDok.kan_id.ToString() + " And dok_wersja = " + ParDok.wersja;
							// The author and time are stamped on the archived copy of the version
							// being replaced.
							FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

							//Przenieś cechy do archiwum bieżącej wersji
							m = "INSERT INTO wer_dokumenty_cechy SELECT * FROM kan_dokumenty_cechy WHERE kan_id = " + ParDok.kan_id.ToString();
							FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

							m = m_zer;
						}

						// Runs the UPDATE built before the branch.
						FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

						//Zapisz obieg
						par_ok = DokumentObiegZapisz(ParDok.kan_id, ParDok.dok_id, iwer, FunSys.PodstawNullValue(cmbod.SelectedValue, 0), ParSys.UserID, FunSys.PodstawNullValue(cmbdo.SelectedValue, 0), txtuwagiod.Text, txtuwagima.Text, txtuwagido.Text, par_con, par_trans);

						//Zapisz parametry poza wersją Standard
						if (par_ok & ParSys.ProgramWersja != "Standard")
						{
							par_ok = DokumentCechyZapisz(ParDok.kan_id, iwer, gridPar, par_con, par_trans);
						}
					}


					// Commit happens only when every write step reported success; otherwise
					// everything in this pass is rolled back.
					if (par_ok)
					{
						par_trans.Commit();

						// Start sources and attachments are written after the commit and outside
						// this transaction. Their result replaces par_ok, so a failure there makes
						// the method return false even though the document is already stored.
						if (this.Tag.ToString() == "" | this.Tag.ToString() == "nowy")
						{
							//Zapisz źródła startowe
							par_ok = DokumentZrodlaStartowe(ParDok.dok_id, ParDok.kan_id, ParDok.rej_id);
						}

						if (ParDok.mod_zrodla)
						{
							//Zapisz załączniki jeżeli ustawiono parametr modyfikacji
							par_ok = DokumentZrodlaZapisz(ParDok.kan_id, ParDok.rej_id);
						}
					}
					else
					{
						par_trans.Rollback();
					}

					par_con.Close();
					par_con.Dispose();
				}
				catch (Exception et)
				{
					// Rollback only while the transaction still has a connection. Once committed
					// or rolled back, Connection is null and Rollback would throw; a transaction
					// that failed to start is null.
					if (par_trans != null && par_trans.Connection != null) { par_trans.Rollback(); }
					par_con.Close();

					//Jeżeli nie ponawiano wcześniej to przy zduplikowanym kluczu ponów zapis po czasie 0.5s
					if (!fl_powt && et.Message.IndexOf("Cannot insert duplicate key row") >= 0)
					{
						// Only the first duplicate-key error is retried, after 0.5 s. Because Tag
						// is already "nowy", the retry builds a fresh insert and draws a new
						// registration number in a new transaction. Any other error, or a second
						// duplicate, goes to the handler.
						Thread.Sleep(500);

						//Ponów zapis
						fl_powt = true;
						par_ok = true;
						continue;
					}

					// The handler receives whatever statement m last held.
					FunSys.ErrorHandler(et, "Błąd zapisu dokumentu.", m);
					return false;
				}

				// Reached after a pass with no exception, whether it committed or rolled back.
				break;
			}
			while (true);


			#endregion


			//Sprawdź czy wszystko ok i uaktualnij kartotekę i wyjdź z okna dokumentu jeżeli wymagane
			if (par_ok && ParDok.kan_id > 0)
			{
				//Jeżeli nowy dokument zapisano przy pozycji drzewa menu innej niż własne dokumenty użytkownika, pomiń odświeżenie kartoteki
				bool te_zero = false;
				if (par_zamknij)
				{
					// When closing, a new document saved while the selected tree node is not the
					// user's own list skips the refresh. That node's tag is "rux", or "ruw" with
					// TreeMenuMojeOpcje, followed by the user id: "rux7" for user 7.
					string te_sel = "rux" + ParSys.UserID.ToString();
					if (ParProg.TreeMenuMojeOpcje) { te_sel = "ruw" + ParSys.UserID.ToString(); }

					if (this.Tag.ToString() == "nowy" & akt_treemenu.SelectedNode.Tag.ToString() != te_sel)
					{
						te_zero = true;
					}
				}

				//Zapewnia odnalezienie i zaznaczenie właściwego dokumentu w kartotece, jeżeli jest widoczny na wskazanej pozycji wyszukiwania
				if (!te_zero) { KartotekaOdswiez(ParDok.kan_id, ""); }

				if (par_zamknij)
				{
					// Closing returns to the first tab and the list grid; otherwise the saved
					// document is reloaded into the form.
					tabKADOK.SelectedIndex = 0;
					gridKANDOK.Focus();
				}
				else
				{
					DokumentAllWczytaj(ParDok.kan_id);
				}

				//Uaktualnij liczbę dokumentów w podmenu
				FunProg.TreeMenuLiczbaDokumentowOdswiez(akt_treemenu);

				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Returns false at the first required row (colParWymagany "1" or "True") whose value is empty or
		/// whitespace. It switches to the parameters tab and selects that cell so the user sees it.
		/// </summary>
		private bool SprawdzParametry(DataGridView grid)
		{
			//Sprawdź grid/zakładkę parametry
			foreach (DataGridViewRow dr in grid.Rows)
			{
				// A bit column reads as "True".
				if (dr.Cells["colParWymagany"].Value != null && (dr.Cells["colParWymagany"].Value.ToString() == "1" | dr.Cells["colParWymagany"].Value.ToString() == "True"))
				{
					// Whitespace-only values count as empty, and only the first such required row
					// is reported.
					if (dr.Cells["colParWartosc"].Value == null || dr.Cells["colParWartosc"].Value.ToString().Trim().Length == 0)
					{
						grid.ClearSelection();
						dr.Selected = true;
						tabDotyczy.SelectedIndex = 1;
						grid.CurrentCell = grid.Rows[dr.Index].Cells[2];

						MessageBox.Show(this, "Wymagane jest wprowadzenie wartości parametru: " + dr.Cells["colParNazwa"].Value.ToString() + ". Uzupełnij dane i spróbuj ponownie.","Brak wartości parametru", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Loads features into gridPar from the live table when par_wersja is the latest version or
		/// "+", and otherwise from the archived rows of that version. par_wersja goes into the SQL
		/// as text, and the Standard edition returns at once.
		/// </summary>
		private void DokumentCechyWczytaj(long par_kanid, int ost_wersja, string par_wersja)
		{
			//Pomijaj dla wersji Standard
			if (ParSys.ProgramWersja == "Standard") { return; }

			string sel;
			if (par_wersja == ost_wersja.ToString() | par_wersja == "+")
			{
				sel = "SELECT nazwa, typ, lista, wartosc FROM kan_dokumenty_cechy WHERE kan_id = " + par_kanid.ToString() + " ORDER BY lp ";
			}
			else
			{
				sel = "SELECT nazwa, typ, lista, wartosc FROM wer_dokumenty_cechy WHERE kan_id = " + par_kanid.ToString() + " And dok_wersja = " + par_wersja + " ORDER BY lp ";
			}
			OleDbDataReader dr = FunBaza.ExecuteReader(sel);
			if (dr != null)
			{
				int lp = 1;
				while (dr.Read())
				{
					// The grid is cleared only when a first row arrives, so a query with no rows
					// leaves the existing rows in place; new rows are numbered from 1.
					if (lp == 1) { gridPar.Rows.Clear(); }
					WierszCechy(gridPar, lp, dr["nazwa"].ToString(), dr["typ"].ToString(), dr["lista"].ToString(), dr["wartosc"].ToString(), "");
					lp++;
				}
				dr.Close();
			}
		}

		/// <summary>
		/// Replaces all feature rows of par_kanid inside the caller's transaction: it deletes them,
		/// then inserts one row for each grid row that has a name. It does not roll back itself; on
		/// error it reports, returns false, and the caller rolls back.
		/// </summary>
		private bool DokumentCechyZapisz(long par_kanid, int par_wersja, DataGridView grid, OleDbConnection par_con, OleDbTransaction par_trans)
		{
			//Pomijaj dla wersji Standard
			if (ParSys.ProgramWersja == "Standard") { return true; }

			string par_nazwa = "";
			string par_typ = "";
			string par_lista = "";
			string par_wartosc = "";
			int lp = 0;

			//Usuń poprzednie wpisy parametrów dokumentu
			string m = "DELETE FROM kan_dokumenty_cechy WHERE kan_id = " + par_kanid.ToString();

			//Dodaj nowe parametry dokumentu
			try
			{
				FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);

				foreach (DataGridViewRow dr in grid.Rows)
				{
					if (dr.Cells["colParNazwa"].Value != null)
					{
						par_nazwa = dr.Cells["colParNazwa"].Value.ToString();

						// Null type, list and value cells are written back into the grid as
						// "User[255]", "" and "" before they are read.
						if (dr.Cells["colParTyp"].Value == null) { dr.Cells["colParTyp"].Value = "User[255]"; }
						par_typ = dr.Cells["colParTyp"].Value.ToString();

						if (dr.Cells["colParLista"].Value == null) { dr.Cells["colParLista"].Value = ""; }
						par_lista = dr.Cells["colParLista"].Value.ToString();

						// Apostrophes in the name and the value become spaces, and these then also
						// go through SqlText; type and list go through SqlText only.
						par_nazwa = par_nazwa.Replace("'", " ");

						if (dr.Cells["colParWartosc"].Value == null) { dr.Cells["colParWartosc"].Value = ""; }
						par_wartosc = dr.Cells["colParWartosc"].Value.ToString();

						//Zamień wartość logiczną na Tak/Nie
						if (par_typ == "Tak/Nie")
						{
							// A Tak/Nie value is stored as Tak only for the text "True"; anything
							// else, including empty, becomes Nie.
							if (par_wartosc == "True") { par_wartosc = "Tak"; } else { par_wartosc = "Nie"; }
						}

						par_wartosc = par_wartosc.Replace("'", " ");


						if (par_nazwa.Length > 0)
						{
							// lp counts only the rows actually inserted, so positions stay
							// consecutive from 1. Example: names A, empty and B get lp 1 and 2.
							lp++;
							m = "INSERT INTO kan_dokumenty_cechy (kan_id, dok_wersja, lp, nazwa, typ, lista, wartosc ) " +
									"VALUES (@kan_id, @dok_wersja, @lp, '@nazwa', '@typ', '@lista', '@wartosc') ";

							m = m.Replace("@kan_id", par_kanid.ToString());
							m = m.Replace("@dok_wersja", par_wersja.ToString());
							m = m.Replace("@lp", lp.ToString());
							m = m.Replace("@nazwa", FunSys.SqlText(par_nazwa));
							m = m.Replace("@typ", FunSys.SqlText(par_typ));
							m = m.Replace("@lista", FunSys.SqlText(par_lista));
							m = m.Replace("@wartosc", FunSys.SqlText(par_wartosc));

							FunBaza.ExecuteNonQueryInTrans(m, par_con, par_trans);
						}
					}
				}
				return true;

			}
			catch (Exception et)
			{
				FunSys.ErrorHandler(et, "Błąd zapisu parametrów dokumentu", m);
				return false;
			}
		}
		#endregion
	}
	#endregion
}
