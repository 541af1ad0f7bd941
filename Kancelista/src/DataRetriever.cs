using System;
using System.Collections.Generic;
using System.Data.OleDb;

namespace Kancelista
{
    //-----------------------------------------------------
    // Dane kartoteki w trybie wirtualnym: liczba wierszy i kolejne strony wierszy z bazy,
    // według warunku i sortowania kartoteki
    //-----------------------------------------------------
    public class DataRetriever
    {
        private string polaczenie, komKOLUMNY, komFROM, komORDER;
        private int liczba = -1;

        // par_select: "SELECT kolumny FROM ..." bez WHERE i ORDER BY; par_warunek: warunki " And ..."
        public DataRetriever(string par_constr, string par_tabela, string par_select, string par_unikalna, string par_warunek, string par_sortowanie)
        {
            polaczenie = par_constr;
            int od = par_select.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase);
            komKOLUMNY = par_select.Substring(6, od - 6);
            komFROM = par_select.Substring(od) + " WHERE 1=1" + par_warunek;
            // kolumna unikalna ustala kolejność wierszy o równych wartościach sortowania
            komORDER = " ORDER BY " + par_sortowanie + ", " + par_unikalna;
        }

        public int RowCount
        {
            get
            {
                if (liczba < 0) liczba = Convert.ToInt32(Wiersze("SELECT COUNT(*)" + komFROM, 0, 1)[0][0]);
                return liczba;
            }
        }

        // strona wierszy od par_od (kolumny w kolejności listy SELECT, czyli kolumn tablicy)
        public List<object[]> SupplyPageOfData(int par_od, int par_wierszy)
        {
            return Wiersze("SELECT TOP " + (par_od + par_wierszy).ToString() + komKOLUMNY + komFROM + komORDER, par_od, par_wierszy);
        }

        private List<object[]> Wiersze(string par_komenda, int par_od, int par_wierszy)
        {
            List<object[]> wiersze = new List<object[]>();
            using (OleDbConnection cn = new OleDbConnection(polaczenie))
            {
                cn.Open();
                OleDbDataReader dr = new OleDbCommand(par_komenda, cn).ExecuteReader();
                // wiersze przed stroną są pomijane (TOP obejmuje je razem ze stroną)
                for (int i = 0; wiersze.Count < par_wierszy && dr.Read(); i++)
                {
                    if (i < par_od) continue;
                    object[] wiersz = new object[dr.FieldCount];
                    dr.GetValues(wiersz);
                    wiersze.Add(wiersz);
                }
                dr.Close();
            }
            return wiersze;
        }
    }
}
