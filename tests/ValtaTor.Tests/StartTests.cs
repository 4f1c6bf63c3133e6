/*
 * Opens the main window on an emptied database and checks that it holds one tab control with five
 * tabs in order, each with its own screen control. It then selects each tab and fails if a window
 * from UIControls.Dialogs is open after the screen loads.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ValtaTor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHostsFiveScreensThatLoadOnAnEmptyDatabase()
        {
            Db.Reset();
            GlavniProzor prozor = Ui.Run(() => { GlavniProzor p = new GlavniProzor(); p.Show(); return p; });
            TabControl tabovi = Ui.Run(() => Ui.Sve<TabControl>(prozor).Single());
            Assert.Equal(new[] { "Zadaci", "Popis", "Ulaganje", "Održavanje", "Pikeri" }, Ui.Run(() => tabovi.TabPages.Cast<TabPage>().Select(t => t.Text).ToArray()));
            Assert.Equal(new[] { typeof(ZadaciCTL), typeof(PopisCTL), typeof(UlaganjeCTL), typeof(OdrzavanjeCTL), typeof(Dashboards.PrikazPikera) },
                Ui.Run(() => tabovi.TabPages.Cast<TabPage>().Select(t => t.Controls[0].GetType()).ToArray()));
            for (int i = 0; i < 5; i++)
            {
                // Ui.Run waits for the UI thread, so each lambda reads i before the loop moves on.
                // The pause gives the selected screen time to load and raise any dialog before the
                // check.
                Ui.Run(() => tabovi.SelectedIndex = i);
                System.Threading.Thread.Sleep(300);
                Assert.False(Ui.Run(Ui.OpenDialog), "screen " + i);
            }
            Ui.Run(() => prozor.Close());
        }
    }
}
