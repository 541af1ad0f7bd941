/*
 * Shows the splash screen, creates the program registry key, then loads the licence code and the
 * last admin-mode flag into ParSys before building the main MDI form; the splash is closed only
 * after that form exists, and then the message loop runs on it.
 */
using System;
using System.Windows.Forms;

namespace Kancelista
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            frmSplash splash = new frmSplash();
            splash.Show();
            // Update paints the splash at once, because no message loop is running yet.
            splash.Update();

            FunReg.ProgKeyCreate();
            ParSys.LicencjaKod = FunReg.StanKeyRead(dlgDemo.LicencjaRejestr, "");
            ParSys.OstatniTrybAdmin = FunReg.ProgKeyRead("Ostatni tryb admin", "0") == "1";

            mdiMenu menu = new mdiMenu();
            splash.Close();
            Application.Run(menu);
        }
    }
}
