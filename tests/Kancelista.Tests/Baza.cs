using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // A new database created and logged into the way the program does it behind the licence check:
    // FunBaza.BazaUtworz, a stored connection, FunBaza.UtworzRegConStr, FunBaza.UserLogin, ParSys.Odczyt.
    public static class Baza
    {
        private static int licznik;

        public static string Nowa(string login = "admin", string haslo = "")
        {
            // each test starts with the program settings of a new installation
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(ParSys.KluczProgramu, false);
            FunReg.ProgKeyCreate();
            string nazwa = "test" + (++licznik) + "_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string folder = Path.Combine(Path.GetTempPath(), nazwa);
            Directory.CreateDirectory(folder);
            Assert.True(FunBaza.BazaUtworz("sdf", folder, nazwa + ".sdf", "", ""));
            Assert.True(FunReg.BaseKeySaveLogin(nazwa, "sdf", folder, nazwa + ".sdf", "", "", folder));
            Zaloguj(nazwa, login, haslo);
            return nazwa;
        }

        public static void Zaloguj(string polaczenie, string login, string haslo = "")
        {
            Assert.True(FunBaza.UtworzRegConStr(polaczenie));
            bool blad = false;
            Assert.True(FunBaza.UserLogin(login, haslo, ref blad), "login " + login);
            Assert.True(ParSys.Odczyt(ParSys.UserLogin));
        }

        // a user with the given rights rows: tablica=dostep|uprawnienia
        public static int Uzytkownik(string login, string symbol, params string[] prawa)
        {
            int id = FunBaza.ExecuteSelectInt("SELECT max(user_id) FROM db_users", 0, 0) + 1;
            Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users (user_id, login, haslo, nazwa, symbol) VALUES (" + id + ", '" + login + "', '', 'Użytkownik " + login + "', '" + symbol + "')"));
            foreach (string p in prawa)
            {
                string[] t = p.Split('=', '|');
                Assert.True(FunBaza.ExecuteNonQuery("INSERT INTO db_users_dostep (user_id, tablica, dostep, uprawnienia) VALUES (" + id + ", '" + t[0] + "', '" + t[1] + "', '" + (t.Length > 2 ? t[2] : "") + "')"));
            }
            return id;
        }

        // The main window behind the licence check: shown without its Shown handler (the licence
        // check and the login), then the steps mdiMenu_Shown runs after them (mdiMenu.Start.cs).
        public static mdiMenu OknoGlowne(bool admin = false)
        {
            mdiMenu menu = new mdiMenu();
            menu.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), menu, "mdiMenu_Shown");
            menu.Show();
            Assert.True(FunBaza.AktualizacjaStruktury(menu));
            FunLic.RejStanowisko(menu);
            Ui.Wywolaj(menu, "UstawAdminTryb");
            ParBaza.Odczyt();
            ParProg.Odczyt();
            Ui.Wywolaj(menu, "ParStartOdczyt");
            if (admin)
            {
                ParSys.TrybAdmin = true;
                Ui.Wywolaj(menu, "mnuWidokTrybAdmin_Click", null, null);
            }
            else
            {
                ParSys.TrybAdmin = false;
                Ui.Wywolaj(menu, "TreeMenuPopulate", new List<string>());
                Ui.Wywolaj(menu, "TreeMenuToTopMenu", Ui.Pole<TreeView>(menu, "treeMenu"), Ui.Pole<ToolStripMenuItem>(menu, "menuKartotekaRejestry"), Ui.Pole<ToolStripMenuItem>(menu, "menuKartotekaUzytkownicy"));
            }
            Ui.Pompuj();
            return menu;
        }
    }
}
