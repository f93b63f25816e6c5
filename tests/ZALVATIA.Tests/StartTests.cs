/*
 * Checks that starting the main window through the fixture makes it MainWnd.obiektMain, shows it,
 * and puts the Operacje menu first.
 */
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWndStartsWithItsMenusAndDesktop()
        {
            using (var fx = new Fixture())
            using (var okna = new Okna())
            {
                var w = fx.Start();
                Assert.Same(w, MainWnd.obiektMain);
                var menu = (MenuStrip)Fixture.Get(w, "menu");
                // Uses Contains rather than equality, so extra text around Operacje still passes.
                Assert.Contains("Operacje", menu.Items[0].Text);
                Assert.True(w.Visible);
            }
        }
    }
}
