/*
 * Help pane that shows pages from compiled HTML help (CHM) files in an embedded browser, opening
 * the admin or the user help file according to ParSys.TrybAdmin. The first page loads when the
 * form is shown. Start and contents buttons jump to fixed topics, and back and forward walk the
 * browser's history. The pin button and UstawSpinacz keep the shared ParSys.ZasobnikResize setting
 * and the button's checked state as opposites.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Kancelista
{
    public partial class panPomoc : Form
    {
        /// <summary>
        /// Container panel passed in by the caller; its Parent must be an mdiMenu, or the cast in
        /// toolPomocLewo_Click throws.
        /// </summary>
        Panel akt_zasobnik;

        /// <summary>
        /// Both paths point into the Pomoc folder beside the executable and are fixed when the form
        /// is constructed.
        /// </summary>
        string plik_help = Path.GetDirectoryName(Application.ExecutablePath) + "\\Pomoc\\" + ParSys.PlikHelp;
        string plik_admhelp = Path.GetDirectoryName(Application.ExecutablePath) + "\\Pomoc\\" + ParSys.PlikAdmHelp;
        public panPomoc(Panel par_zasobnik)
        {
            akt_zasobnik = par_zasobnik;
            InitializeComponent();
        }
        private void frmHelp_Load(object sender, EventArgs e)
        {
            if (toolPomoc.Renderer is ToolStripProfessionalRenderer)
                ((ToolStripProfessionalRenderer)toolPomoc.Renderer).RoundedEdges = false;

            // A checked pin means the container is not resized, so the flag is stored inverted.
            toolPomocPrzypnij.Checked = !ParSys.ZasobnikResize;
         
            Update();

        }

        private void butStart_Click(object sender, EventArgs e)
        {
            if (ParSys.TrybAdmin)
            {
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/Admin.htm");
                return;
            }
            wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/Kancelista.htm");
        }
        private void butSpistresci_Click(object sender, EventArgs e)
        {
            
            if (ParSys.TrybAdmin)
            {
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/Adminspis.htm");
                return;
            }
            wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/Spistresci.htm");
        }

        private void butWstecz_Click(object sender, EventArgs e)
        {
            wbHelp.GoBack();
        }

        private void butDalej_Click(object sender, EventArgs e)
        {
            wbHelp.GoForward();
        }

        private void toolScanerZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void toolPomocPrzypnij_Click(object sender, EventArgs e)
        {
            toolPomocPrzypnij.Checked = !toolPomocPrzypnij.Checked;
            // The button is toggled first, and the setting is then derived from its new state.
            ParSys.ZasobnikResize = !toolPomocPrzypnij.Checked;

        }

        /// <summary>
        /// Always returns 500, focusing the browser first when par_withfocus is true.
        /// </summary>
        public int GetSzerokoscDokumentu(bool par_gdywidoczny, bool par_withfocus)
        {
            if (par_withfocus)
                wbHelp.Focus();
            return 500;
        }

        private void frmHelp_Shown(object sender, EventArgs e)
        {
            if (ParSys.TrybAdmin)
            {
                wbHelp.Navigate("mk:@MSITStore:" + plik_admhelp + "::/Admin.htm");
            }
            else
                wbHelp.Navigate("mk:@MSITStore:" + plik_help + "::/Kancelista.htm");

            Update();

        }
        public void UstawSpinacz()
        {
            toolPomocPrzypnij.Checked = !ParSys.ZasobnikResize;
        }

        private void toolPomocLewo_Click(object sender, EventArgs e)
        {
            // Moving left is delegated to the menu window that hosts the container panel.
            mdiMenu mdimenu = (mdiMenu)akt_zasobnik.Parent;
            mdimenu.ZasobnikPrzesunLewo();
        }

        private void panPomoc_DragEnter(object sender, DragEventArgs e)
        {
            toolPomoc.Focus();
        }
        
     }
}
