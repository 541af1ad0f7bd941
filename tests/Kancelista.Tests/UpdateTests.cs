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

        // The update file named in the workstation registry is fetched from a file:// folder into
        // the temp folder and started with /SILENT; a missing file gives the download error.
        [Fact]
        public void UpdaterDownloadsAndStartsTheUpdateFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "aktualizacja");
            Directory.CreateDirectory(folder);
            string znacznik = Path.Combine(folder, "uruchomiono.txt");
            CompilerParameters par = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(folder, "setup12.exe") };
            CompilerResults wynik = new CSharpCodeProvider().CompileAssemblyFromSource(par,
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + znacznik + "\", string.Join(\" \", a)); } }");
            Assert.Empty(wynik.Errors);

            FunReg.StanSubKeySave("Kancelista 12", "Update url", new Uri(folder).AbsoluteUri);
            FunReg.StanSubKeySave("Kancelista 12", "Update plik", "setup12.exe");
            Assert.Equal("", Uruchom(new[] { "DMS Kancelista", "12.1.0", "aktualiz" }));
            for (int i = 0; i < 100 && !(File.Exists(znacznik) && File.ReadAllText(znacznik).Length > 0); i++) Thread.Sleep(100);
            Assert.True(File.Exists(ParSys.FolderTemp + "setup12.exe"));
            Assert.Contains("/SILENT", File.ReadAllText(znacznik));

            FunReg.StanSubKeySave("Kancelista 12", "Update plik", "brak.exe");
            Assert.Contains("Błąd pobierania aktualizacji", Uruchom(new[] { "DMS Kancelista", "12.1.0", "aktualiz" }));
        }
    }
}
