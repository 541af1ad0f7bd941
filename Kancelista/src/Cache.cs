/*
 * Keeps two pages of rows from a DataRetriever. poczatek holds each page's first row number (-1
 * while a slot is empty), and strony holds the matching rows.
 */
using System;
using System.Collections.Generic;

namespace Kancelista
{
    //-----------------------------------------------------
    // Pamięć dwóch stron wierszy kartoteki w trybie wirtualnym
    //-----------------------------------------------------
    public class Cache
    {
        private DataRetriever dane;
        private int wierszy;
        private int[] poczatek = { -1, -1 };
        private List<object[]>[] strony = new List<object[]>[2];

        public Cache(DataRetriever par_dane, int par_wierszy)
        {
            dane = par_dane;
            wierszy = par_wierszy;
            Wczytaj(0, 0);
        }

        // wartość z bazy bez zmian (także DBNull); brakująca strona zastępuje stronę dalszą od wiersza
        public object RetrieveElement(int par_wiersz, int par_kolumna)
        {
            // With 50 rows per page, row 137 belongs to the page starting at 100. wierszy must be
            // above zero because it is used as a modulus.
            int od = par_wiersz - par_wiersz % wierszy;
            int i = Array.IndexOf(poczatek, od);
            if (i < 0)
            {
                // After the constructor, slot 1 starts at -1, so it is always farther than page 0
                // and is filled on the first miss.
                i = Math.Abs(par_wiersz - poczatek[0]) > Math.Abs(par_wiersz - poczatek[1]) ? 0 : 1;
                Wczytaj(i, od);
            }
            List<object[]> strona = strony[i];
            // A page shorter than wierszy means the data ended.
            return par_wiersz - od < strona.Count ? strona[par_wiersz - od][par_kolumna] : DBNull.Value;
        }

        private void Wczytaj(int par_strona, int par_od)
        {
            strony[par_strona] = dane.SupplyPageOfData(par_od, wierszy);
            poczatek[par_strona] = par_od;
        }
    }
}
