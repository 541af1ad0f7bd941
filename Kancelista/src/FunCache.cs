using System.Windows.Forms;

namespace Kancelista
{
    //-----------------------------------------------------
    // Kolumny kartotek w trybie wirtualnym (wiersze z Cache)
    //-----------------------------------------------------
    static class FunCache
    {
        // kolumna tablicy: wyrażenie SQL (zapamiętane w Tag), klucz, nagłówek, typ (long, int, text, data), widoczność
        public static void KartotekaKolumna(DataGridView par_grid, string par_wyrazenie, string par_nazwa, string par_naglowek, string par_typ, bool par_widoczna)
        {
            DataGridViewTextBoxColumn kolumna = new DataGridViewTextBoxColumn();
            kolumna.Name = par_nazwa;
            kolumna.HeaderText = par_naglowek;
            kolumna.Visible = par_widoczna;
            kolumna.Tag = par_wyrazenie;
            // sortuje zapytanie SQL po kliknięciu nagłówka, nie tablica
            kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
            if (par_typ == "long" | par_typ == "int") kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (par_typ == "data") kolumna.DefaultCellStyle.Format = "yyyy-MM-dd";
            par_grid.Columns.Add(kolumna);
        }

        // lista kolumn komendy SELECT: "wyrażenie AS klucz, ..." w kolejności kolumn tablicy
        public static string KartotekaKolumny(DataGridView par_grid)
        {
            string kolumny = "";
            foreach (DataGridViewColumn kolumna in par_grid.Columns)
            {
                kolumny += (kolumny.Length > 0 ? ", " : "") + kolumna.Tag + " AS " + kolumna.Name;
            }
            return kolumny;
        }
    }
}
