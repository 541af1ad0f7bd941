/*
 * Runs the program's start on the UI thread with a Dialogi handler that plays the licence dialog,
 * then checks afterwards the recorded message texts and that licence state, program version and
 * registry entry were left unchanged.
 */
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class StartTests
    {
        // The main window opens and shows the licence dialog; an empty and a wrong code are refused
        // with a message and the dialog stays; closing it ends the program.
        [Fact]
        public void LicenceDialogRefusesCodesAndClosingEndsProgram()
        {
            Ui.Run(() =>
            {
                // Kept before anything runs so the last checks can prove the refused codes did not
                // change the version.
                string staraWersja = ParSys.ProgramWersja;
                bool dialogZostal = false;
                Dialogi dialogi = null;
                dialogi = new Dialogi(f =>
                {
                    Assert.IsType<dlgDemo>(f);
                    // The first click uses the code box as it opens, and the second uses a code
                    // the test expects to be refused. Each click's message box is answered OK by
                    // the Dialogi timer and recorded in Teksty in that order.
                    Ui.Pole<Button>(f, "butAktywuj").PerformClick();
                    Ui.Pole<TextBox>(f, "txtKod").Text = "ABCDEF0123456789";
                    Ui.Pole<Button>(f, "butAktywuj").PerformClick();
                    // Sampled before butZamknij closes the dialog, and asserted only after the
                    // program has ended.
                    dialogZostal = f.Visible && f.DialogResult == DialogResult.None;
                    Assert.False(Ui.Pole<Button>(f, "butKontynuuj").Enabled);
                    Ui.Pole<Button>(f, "butZamknij").PerformClick();
                });
                using (dialogi)
                {
                    ParSys.LicencjaKod = "";
                    mdiMenu menu = new mdiMenu();
                    menu.Show();
                    // Polls for up to 100 × 50 ms, about 5 s, pumping messages so the dialog
                    // opened at start and the Dialogi timer can run.
                    for (int i = 0; i < 100 && !menu.IsDisposed; i++) Ui.Pompuj(50);
                    Assert.True(menu.IsDisposed, "the program did not end");
                }
                Assert.True(dialogZostal);
                Assert.Equal(2, dialogi.Teksty.Count);
                Assert.Contains("Wpisz kod aktywacyjny", dialogi.Teksty[0]);
                Assert.Contains("nie został przyjęty", dialogi.Teksty[1]);
                Assert.Equal("", ParSys.LicencjaKod);
                Assert.Equal("brak", ParSys.LicencjaStatus);
                Assert.Equal(staraWersja, ParSys.ProgramWersja);
                // The default passed in is "", so a pass means nothing non-empty was stored under
                // that entry.
                Assert.Equal("", FunReg.StanKeyRead(dlgDemo.LicencjaRejestr, ""));
            });
        }
    }
}
