/*
 * Starts the updater by enabling visual styles and running the dlgUpdate form with the
 * command-line arguments until that form closes.
 */
using System;
using System.Windows.Forms;

namespace DMS_Update
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new dlgUpdate(args));
        }
    }
}
