namespace Kancelista
{
    public partial class karKADOK
    {
        // Dodanie pliku (skanu z panSkaner) do załączników dokumentu otwartego do edycji; false,
        // gdy żaden dokument nie jest otwarty albo jest tylko do odczytu.
        public bool ZrodloSkanDodaj(string par_plik)
        {
            if (!ZrodloEdycja()) return false;
            ZrodloDodaj(par_plik);
            return true;
        }
    }
}
