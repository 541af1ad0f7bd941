/*
 * Fills the counterparty fields of the document card from the dictionary row with the given
 * kon_id, including the phone number as the contact. It then locks the fields as dictionary data
 * and enables butZastosuj.
 */
using System.Data.OleDb;

namespace Kancelista
{
    public partial class karKADOK
    {
        // kontrahent wybrany w zasobniku (karSWKON) - przycisk "..." przy kontrahencie otwiera słownik kontrahentów
        public void DokumentWpiszKontrahenta(int par_konid)
        {
            OleDbDataReader odtwor = FunBaza.ExecuteReader("SELECT * FROM slo_kontrahenci WHERE kon_id = " + par_konid.ToString());
            // A null reader means the query could not run, and the card is left unchanged.
            if (odtwor == null) return;
            // If no row matches, nothing is filled and the reader is simply closed.
            if (odtwor.Read())
            {
                this.txtkon_id.Text = odtwor["kon_id"].ToString();
                this.txtkon_nip.Text = odtwor["nip"].ToString();
                this.txtkon_nazwa.Text = odtwor["nazwa"].ToString();
                this.txtkon_kod.Text = odtwor["kodpocz"].ToString();
                this.txtkon_miasto.Text = odtwor["miejscowosc"].ToString();
                this.txtkon_ulica.Text = odtwor["ulica"].ToString();
                this.txtkon_kontakt.Text = odtwor["telefon"].ToString();
                // The lock holds until Delete or Backspace in the name field unlinks the
                // dictionary record.
                this.DokumentLockKontrahenta(true);
                this.butZastosuj.Enabled = true;
            }
            odtwor.Close();
        }
    }
}
