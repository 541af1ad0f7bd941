/*
 * Groups the ids, texts such as rej_nazwa and num_szablon, and the num_auto and num_edycja flags
 * of the open register node; being a struct, it is copied whole on every assignment or argument
 * pass, so changes must be written back.
 */
namespace Kancelista
{
    //-----------------------------------------------------
    // Parametry rejestru (węzła drzewa) otwartego w kartotece dokumentów
    //-----------------------------------------------------
    public struct ParametryRejestru
    {
        public int rej_id;
        public int grupa_id;
        public int user_id;
        public int rej_status;
        public string akt_tag;
        public string rej_nazwa;
        public string rej_sciezka;
        public string rej_rodzaj;
        public string grupa_rodzaj;
        public string rej_obieg;
        public string rej_wargrup;
        public string rej_children;
        public string rej_symbol;
        public string dok_symbol;
        public string num_szablon;
        public string num_zerowanie;
        public bool num_auto;
        public bool num_edycja;
    }
}
