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

        // I5-I10, M1: the help panel and a dictionary open in the side panel; menu "Zasobnik" lists them and
        // brings the chosen one to the front; "Lewo" widens, "Prawo" collapses and "Lewo" opens it again, so
        // does the splitter; the tree's splitter widens the tree; closing a panel brings back the previous
        // one; "Przypnij" keeps the width when a window opens; closing the last panel disables the buttons.
        [Fact]
        public void Zasobnik()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                ParSys.RunTimeSzerDok = 0; // no document window open (windows of earlier tests leave their width)
                mdiMenu menu = Baza.OknoGlowne();
                Panel zas = Ui.Pole<Panel>(menu, "panZasobnik"), tree = Ui.Pole<Panel>(menu, "panTreeMenu");
                ToolStripMenuItem mz = Ui.Pole<ToolStripMenuItem>(menu, "menuZasobnik");
                Klik(menu, "menuPomocSpis_Click");
                Klik(menu, "menuSlownikiGrupyKontrahentow_Click");
                panPomoc pomoc = zas.Controls.OfType<panPomoc>().Single();
                sloSloMaly slo = zas.Controls.OfType<sloSloMaly>().Single();
                Assert.Same(slo, zas.Controls[0]);
                Ui.Wywolaj(menu, "menuZasobnik_DropDownOpening", mz, EventArgs.Empty);
                Assert.Equal("Grupy kontrahentów|Pomoc", string.Join("|", mz.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text)));
                mz.DropDownItems[1].PerformClick();
                Assert.Same(pomoc, zas.Controls[0]);

                Action<string, int> krok = (nazwa, szer) => { Klik(menu, nazwa); Ui.Pompuj(); Assert.Equal(szer, zas.Width); Assert.Equal(szer > 0, zas.Visible && pomoc.Visible); };
                Assert.InRange(zas.Width, 100, ParSys.RunTimeSzerPanel - 1);
                krok("toolPionLewo_Click", ParSys.RunTimeSzerPanel);
                krok("toolPionPrawo_Click", 0);
                krok("toolPionLewo2_Click", ParSys.RunTimeSzerPanel);
                ParSys.RunTimeSzerDok = ParSys.RunTimeSzerPanel * 2 / 5; // a document window: "Lewo" widens step by step
                krok("toolPionPrawo_Click", ParSys.RunTimeSzerPanel - ParSys.RunTimeSzerDok);
                krok("toolPionLewo_Click", (int)(0.75f * ParSys.RunTimeSzerPanel));
                ParSys.RunTimeSzerDok = 0;
                Control spl = Ui.Pole<Panel>(menu, "panZasobnikResize");
                int w = zas.Width;
                Ui.Wywolaj(menu, "panZasobnikResize_MouseDown", spl, new MouseEventArgs(MouseButtons.Left, 1, 1, 10, 0));
                Ui.Wywolaj(menu, "panZasobnikResize_MouseMove", spl, new MouseEventArgs(MouseButtons.None, 0, -50, 10, 0));
                Ui.Wywolaj(menu, "panZasobnikResize_MouseUp", spl, new MouseEventArgs(MouseButtons.Left, 1, -50, 10, 0));
                Assert.Equal(w + 50, zas.Width);
                Ui.Wywolaj(menu, "panZasobnikResize_MouseMove", spl, new MouseEventArgs(MouseButtons.Left, 0, 2000, 10, 0));
                Assert.False(zas.Visible);
                krok("toolPionLewo_Click", ParSys.RunTimeSzerPanel);
                w = tree.Width;
                Ui.Wywolaj(menu, "panMenuResize_MouseMove", spl, new MouseEventArgs(MouseButtons.Left, 0, 30, 10, 0));
                Assert.Equal(w + 30, tree.Width);

                Klik(pomoc, "toolScanerZamknij_Click");
                Ui.Pompuj();
                Assert.Equal(new Control[] { slo, spl }, zas.Controls.Cast<Control>());
                Assert.True(zas.Visible && slo.Visible && zas.Width > 100);
                Klik(slo, "toolSloPin_Click");
                w = zas.Width;
                Klik(menu, "menuSlownikiKontrahenci_Click");
                Assert.Equal(w, zas.Width);
                Klik(slo, "toolSloPin_Click");
                Klik(menu, "menuKartotekaKontakty_Click");
                Assert.False(zas.Visible);
                Klik(slo, "toolSloZamknij_Click");
                Assert.Equal(new object[] { 1, false, false }, new object[] { zas.Controls.Count, Ui.Pole<ToolStripButton>(menu, "toolPionLewo").Enabled, mz.Enabled });
                Ui.Wywolaj(menu, "menuZasobnik_DropDownOpening", mz, EventArgs.Empty);
                Assert.Equal("(pusty)", mz.DropDownItems[0].Text);
            });
        }

        // M1-M5, K21 (admin): the help panel opens in admin mode; without the help file and the manual the
        // program says so; an existing manual goes to the desktop's opener (xdg-open, a recording one here) and
        // the e-mail question to the mail client (not on PATH here: its message); a wrong activation code is refused and the licence
        // state kept; the printer dialog opens and is cancelled without a printer.
        [Fact]
        public void PomocIDrukarka()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne(true);
                Assert.Single(Ui.Pole<Panel>(menu, "panZasobnik").Controls.OfType<panPomoc>());
                string folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Pomoc"), path = Environment.GetEnvironmentVariable("PATH");
                string[] licencja = { ParSys.ProgramWersja, ParSys.LicencjaKod, FunReg.StanKeyRead(dlgDemo.LicencjaRejestr, "") };
                string podrecznik = Path.Combine(folder, ParSys.PlikPodrecznikAdm), okna = "";
                Dialogi d = new Dialogi(f =>
                {
                    okna += f.Text + "|";
                    if (f is dlgDemo)
                    {
                        okna += Ui.Pole<Button>(f, "butKontynuuj").Visible + "|";
                        Ui.Pole<TextBox>(f, "txtKod").Text = "ABCDEF0123456789";
                        Ui.Pole<Button>(f, "butAktywuj").PerformClick();
                        Ui.Pole<Button>(f, "butZamknij").PerformClick();
                    }
                    else f.DialogResult = DialogResult.Cancel;
                });
                using (d)
                {
                    Klik(menu, "menuPomocIndeks_Click");
                    Klik(menu, "menuPomocPodrecznik_Click");
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(podrecznik, "%PDF-1.4");
                    // the desktop's opener on PATH writes down the file it was given
                    string otwarty = Path.Combine(folder, "otwarty.txt"), opener = Path.Combine(folder, "xdg-open");
                    File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > " + otwarty + "\n");
                    System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
                    Environment.SetEnvironmentVariable("PATH", folder);
                    try
                    {
                        Klik(menu, "menuPomocPodrecznik_Click");
                        for (int i = 0; i < 100 && !File.Exists(otwarty); i++) Ui.Pompuj();
                        Assert.Equal(podrecznik, File.ReadAllText(otwarty).Trim());
                        Klik(menu, "menuPomocPytanie_Click");
                    }
                    finally
                    {
                        Environment.SetEnvironmentVariable("PATH", path);
                        File.Delete(podrecznik);
                        File.Delete(opener);
                        File.Delete(otwarty);
                    }
                    Klik(menu, "menuPomocAktywacja_Click");
                    Klik(menu, "menuKartotekaUstawDruk_Click");
                }
                string pomoc = folder.Replace("/Pomoc", "\\Pomoc\\");
                Assert.Equal(new[] { "Błąd dostępu do pliku pomocy: Brak pliku lub dostępu do pliku pomocy: " + pomoc + "Kancelista.chm",
                    "Błąd dostępu do pliku podręcznika: Brak pliku lub dostępu do pliku podręcznika: " + pomoc + "KancelistaAdmin.pdf",
                    "Poczta: Nie można otworzyć programu pocztowego.",
                    "Aktywacja licencji: Kod aktywacyjny nie został przyjęty" }, d.Teksty.Select(t => t.Split('\n')[0].Split(new[] { ". S" }, StringSplitOptions.None)[0]));
                Assert.Equal("Aktywacja licencji|False|Print|", okna);
                Assert.Equal(licencja, new[] { ParSys.ProgramWersja, ParSys.LicencjaKod, FunReg.StanKeyRead(dlgDemo.LicencjaRejestr, "") });
            });
        }

        // P2: Ctrl+A, C, X, V, Z reach the text box of the active window through the Edycja menu (Ctrl+Y, with
        // no redo in a text box, is left to the box); with no text box active they do nothing.
        // A7: Kartoteka "Zamknij program" asks about the changed contractor: Anuluj keeps the program open,
        // Nie closes it; the last mode of an admin is remembered.
        [Fact]
        public void EdycjaIZamkniecie()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                Assert.True(Klawisz(Ui.Pole<TreeView>(menu, "treeMenu"), Keys.Control | Keys.V));
                Klik(menu, "menuSlownikiKontrahenci_Click");
                Form kon = menu.ActiveMdiChild;
                ((ToolStripButton)typeof(karSW).GetField("butdodaj", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kon)).PerformClick();
                TextBox tb = (TextBox)typeof(karSW).GetField("txtnazwa", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(kon);
                tb.Text = "Alfa Beta";
                Assert.True(Klawisz(tb, Keys.Control | Keys.A));
                Assert.Equal(9, tb.SelectionLength);
                Klawisz(tb, Keys.Control | Keys.C);
                Assert.Equal("Alfa Beta", Clipboard.GetText());
                tb.Select(0, 5);
                Klawisz(tb, Keys.Control | Keys.X);
                Assert.Equal("Beta|Alfa ", tb.Text + "|" + Clipboard.GetText());
                tb.Select(4, 0);
                Klawisz(tb, Keys.Control | Keys.V);
                Assert.Equal("BetaAlfa ", tb.Text);
                Klawisz(tb, Keys.Control | Keys.Z);
                Assert.Equal("Beta", tb.Text);
                Assert.False(Klawisz(tb, Keys.Control | Keys.Y));

                using (Dialogi d = new Dialogi(null, DialogResult.Cancel, DialogResult.No))
                {
                    Klik(menu, "ExitToolsStripMenuItem_Click");
                    Assert.False(menu.IsDisposed);
                    Klik(menu, "ExitToolsStripMenuItem_Click");
                    Assert.True(menu.IsDisposed);
                    Assert.Equal(2, d.Teksty.Count(t => t == "Zapis danych: Kontrahent: Beta - dane zostały zmienione. Zapisać zmiany?"));
                }
                Assert.Equal("0", FunReg.ProgKeyRead("Ostatni tryb admin", ""));
                Klik(Baza.OknoGlowne(true), "ExitToolsStripMenuItem_Click");
                Assert.Equal("1", FunReg.ProgKeyRead("Ostatni tryb admin", ""));
            });
        }
    }
}
