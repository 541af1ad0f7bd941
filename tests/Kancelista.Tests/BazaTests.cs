using System;
using System.Windows.Forms;
using Xunit;

namespace Kancelista.Tests
{
    public class BazaTests
    {
        [Fact]
        public void NewDatabaseLogsInAsAdmin()
        {
            Ui.Run(() =>
            {
                using (Dialogi d = new Dialogi())
                {
                    Baza.Nowa();
                    Assert.Equal("", d.Wszystkie);
                }
                Assert.Equal(1, ParSys.UserID);
                Assert.True(ParSys.UserAdmin);
                Assert.Equal("ADM", ParSys.UserSymbol);
                mdiMenu menu = Baza.OknoGlowne();
                TreeView tree = Ui.Pole<TreeView>(menu, "treeMenu");
                Assert.Equal("Rejestry", tree.Nodes[0].Text);
            });
        }
    }
}
