using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    // The main window's Widok options, side panel (zasobnik), Pomoc, Edycja and exit.
    public class WidokTests
    {
        // a key as WinForms hands it up the parents before the focused control sees it (ProcessCmdKey)
        private static bool Klawisz(Control c, Keys k)
        {
            object[] a = { Message.Create(c.Handle, 0x100, (IntPtr)(int)(k & Keys.KeyCode), IntPtr.Zero), k };
            return (bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, a);
        }

        private static void Klik(object f, string nazwa)
        {
            Ui.Wywolaj(f, nazwa, null, EventArgs.Empty);
        }

        // I1-I4: Widok "Menu użytkownika", "Pasek narzędziowy", "Pasek statusu", "Nazwy kart u góry" act at
        // once, are stored and are applied at the next start (mdiMenu_Load, ParProg); the tabs of a window
        // opened later are on top; a stored side panel width wider than the window is cut to the free space.
        [Fact]
        public void OpcjeWidokuNaNastepnyStart()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                foreach (string m in new[] { "mnuWidokLMenu", "mnuWidokPasek", "mnuWidokStatus", "mnuWidokZakladki" })
                    Ui.Pole<ToolStripMenuItem>(menu, m).PerformClick();
                Panel tree = Ui.Pole<Panel>(menu, "panTreeMenu");
                Assert.Equal(new object[] { false, 0, false, false, true }, new object[] { tree.Visible, tree.Width, Ui.Pole<ToolStrip>(menu, "toolPion").Visible,
                    Ui.Pole<StatusStrip>(menu, "statusMenu").Visible, Ui.Pole<ToolStripMenuItem>(menu, "mnuWidokZakladki").Checked });
                Assert.Equal("0|0|0|1", string.Join("|", new[] { "Menu dokumentow", "Pasek narzedziowy", "Linia statusu", "Zakladki u gory" }.Select(n => FunReg.ProgSubKeyRead("Widok", n, ""))));
                Klik(menu, "menuSlownikiKontrahenci_Click");
                Assert.Equal(TabAlignment.Top, menu.ActiveMdiChild.Controls.OfType<TabControl>().Single().Alignment);
                Ui.Pole<ToolStripMenuItem>(menu, "mnuWidokLMenu").PerformClick();
                Assert.Equal(new object[] { true, 190, "1" }, new object[] { tree.Visible, tree.Width, FunReg.ProgSubKeyRead("Widok", "Menu dokumentow", "") });
                Ui.Pole<ToolStripMenuItem>(menu, "mnuWidokLMenu").PerformClick();
                menu.Close();

                FunReg.ProgSubKeySave("Zasobnik", "Inteligentny", "0");
                FunReg.ProgSubKeySave("Zasobnik", "Szerokosc", "5000");
                menu = Baza.OknoGlowne();
                tree = Ui.Pole<Panel>(menu, "panTreeMenu");
                Assert.Equal(new object[] { false, false, false, true }, new object[] { tree.Visible, Ui.Pole<ToolStrip>(menu, "toolPion").Visible,
                    ParProg.WidokLiniaStatusu, ParProg.WidokZakladkiGora });
                Assert.InRange(Ui.Pole<Panel>(menu, "panZasobnik").Width, 1, menu.Width - tree.Width);
            });
        }
    }
}
