/*
 * Tests the updater window and the menu item that starts it, each run on Ui's thread with Dialogi
 * recording every message box. A fake installer, compiled at run time into a fresh temp folder,
 * writes its arguments into a marker file, and Czekaj polls that file. The update folder and file
 * name reach the code through workstation registry values under "Kancelista 12". Each test saves
 * these values before the run that depends on them, so the order of the saves matters.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DMS_Update;
using Microsoft.CSharp;
using Xunit;

namespace Kancelista.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// Pumps for up to 200 × 50 ms, about 10 s, until the updater disposes itself, then returns
        /// every message joined. "" means no message box appeared.
        /// </summary>
        private static string Uruchom(string[] args)
        {
            string teksty = "";
            Ui.Run(() =>
            {
                using (Dialogi dialogi = new Dialogi())
                {
                    dlgUpdate dlg = new dlgUpdate(args);
                    dlg.Show();
                    for (int i = 0; i < 200 && !dlg.IsDisposed; i++) Ui.Pompuj(50);
                    Assert.True(dlg.IsDisposed, "the updater did not close");
                    teksty = dialogi.Wszystkie;
                }
            });
            return teksty;
        }

        [Fact]
        public void UpdaterWithoutArgumentsRefusesToRun()
        {
            Assert.Contains("Błędne parametry wejściowe", Uruchom(new string[0]));
        }

        // A folder with a fake installer that writes its arguments into a marker file.
        private static string Folder(string instalator, out string znacznik)
        {
            // Six hex characters of a GUID give each call its own folder.
            string folder = Path.Combine(Path.GetTempPath(), "aktualizacja" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(folder);
            znacznik = Path.Combine(folder, "uruchomiono.txt");
            CompilerParameters par = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder, instalator) };
            CompilerResults wynik = new CSharpCodeProvider().CompileAssemblyFromSource(par,
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + znacznik + "\", string.Join(\" \", a)); } }");
            Assert.Empty(wynik.Errors);
            FunReg.StanSubKeySave("Kancelista 12", "Update url", new Uri(folder).AbsoluteUri);
            return folder;
        }

        private static string Czekaj(string znacznik)
        {
            // Waits up to 300 × 100 ms = 30 s for a non-empty marker, and returns "" if none
            // appears.
            for (int i = 0; i < 300 && !(File.Exists(znacznik) && File.ReadAllText(znacznik).Length > 0); i++) Thread.Sleep(100);
            return File.Exists(znacznik) ? File.ReadAllText(znacznik) : "";
        }

        // The update file named in the workstation registry is fetched from a file:// folder into
        // the temp folder and started with /SILENT; a missing file gives the download error.
        [Fact]
        public void UpdaterDownloadsAndStartsTheUpdateFile()
        {
            string znacznik;
            Folder("setup12.exe", out znacznik);
            FunReg.StanSubKeySave("Kancelista 12", "Update plik", "setup12.exe");
            Assert.Equal("", Uruchom(new[] { "DMS Kancelista", "12.1.0", "aktualiz" }));
            Assert.Contains("/SILENT", Czekaj(znacznik));
            Assert.True(File.Exists(ParSys.FolderTemp + "setup12.exe"));

            // The url still points at the folder created above, but this file is not in it.
            FunReg.StanSubKeySave("Kancelista 12", "Update plik", "brak.exe");
            Assert.Contains("Błąd pobierania aktualizacji", Uruchom(new[] { "DMS Kancelista", "12.1.0", "aktualiz" }));
        }

        // Narzędzia > Aktualizacja programu: no connection and no newer version give a message; a
        // newer version, confirmed, starts DMS Update, which fetches and starts the installer.
        [Fact]
        public void UpdateMenuStartsTheUpdaterForANewerVersion()
        {
            Ui.Run(() =>
            {
                Baza.Nowa();
                mdiMenu menu = Baza.OknoGlowne();
                string znacznik;
                FunReg.StanSubKeySave("Kancelista 12", "Update plik", "KancelistaSetup.exe");
                // The first click finds a folder named brak under temp, which the test never
                // creates.
                FunReg.StanSubKeySave("Kancelista 12", "Update url", new Uri(Path.Combine(Path.GetTempPath(), "brak")).AbsoluteUri);
                string folder = "";
                // The first two message boxes get OK, and the third, the offer of the new version,
                // gets Yes.
                using (Dialogi d = new Dialogi(null, DialogResult.OK, DialogResult.OK, DialogResult.Yes))
                {
                    Ui.Wywolaj(menu, "mnuNarzAktualizuj_Click", null, EventArgs.Empty);
                    // Also replaces Update url with the new folder, so the second click reaches
                    // it.
                    folder = Folder("KancelistaSetup.exe", out znacznik);
                    File.WriteAllText(Path.Combine(folder, "wersja.txt"), "12.0.0");
                    Ui.Wywolaj(menu, "mnuNarzAktualizuj_Click", null, EventArgs.Empty);
                    // The message the test expects shows "99.0" without the trailing line break.
                    File.WriteAllText(Path.Combine(folder, "wersja.txt"), "99.0\r\n");
                    Ui.Wywolaj(menu, "mnuNarzAktualizuj_Click", null, EventArgs.Empty);
                    Assert.True(d.Teksty.Count == 3, d.Wszystkie);
                    Assert.Contains("Brak połączenia z folderem aktualizacji", d.Teksty[0]);
                    Assert.True(d.Teksty[1].Contains("Program jest aktualny"), d.Teksty[1]);
                    Assert.Contains("nowa wersja programu: 99.0", d.Teksty[2]);
                }
                // The confirmed update is expected to end the program, which stops this thread's
                // message loops. The next Run therefore needs a new thread.
                Ui.NowyWatek();
                Assert.Contains("/SILENT", Czekaj(znacznik));
                Assert.True(menu.IsDisposed);
            });
        }
    }
}
