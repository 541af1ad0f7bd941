using System;
using System.IO;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class karKADOK : Form
    {
        // Dodanie pliku (skanu z panSkaner) do załączników dokumentu otwartego do edycji, jak w
        // DokumentZrodlaStartowe; false, gdy żaden dokument nie jest otwarty albo jest tylko do odczytu.
        public bool ZrodloSkanDodaj(string par_plik)
        {
            if (tabKADOK.SelectedIndex != 1 || txtdok_dotyczy.ReadOnly) return false;

            ListViewItem item = ListItemZrodla(-(lstZal.Items.Count + 1), "N", lstZal.Groups[0].Name,
                Path.GetFileNameWithoutExtension(par_plik), ParSys.UserID, ParSys.UserSymbol, par_plik, DateTime.Now);
            item.Selected = true;
            lstZal.Items.Add(item);
            item.EnsureVisible();
            ParDok.mod_zrodla = true;
            butZastosuj.Enabled = true;
            return true;
        }
    }
}
