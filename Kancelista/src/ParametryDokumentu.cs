/*
 * Bundles the ids, versions and flags of the document open in the document list; being a struct,
 * it is copied on every assignment, so changes made to a copy do not reach the original.
 */
namespace Kancelista
{
    //-----------------------------------------------------
    // Parametry dokumentu otwartego w kartotece dokumentów
    //-----------------------------------------------------
    public struct ParametryDokumentu
    {
        public long kan_id;
        public int rej_id;
        public int dok_id;
        public int dys_id;
        public int wersja;
        public int obieg;
        public int wersja_obieg;
        public int user_id_wpr;
        public int user_id_ma;
        public int user_id_do;
        public string kan_order;
        public string rej_mod;
        public bool mod_zrodla;
    }
}
