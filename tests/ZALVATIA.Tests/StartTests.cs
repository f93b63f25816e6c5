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
                var w = new MainWnd(new string[0]);
                w.Show();
                for (int i = 0; i < 30; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Same(w, MainWnd.obiektMain);
                var menu = (MenuStrip)Fixture.Get(w, "menu");
                Assert.Contains("Operacje", menu.Items[0].Text);
                Assert.True(w.Visible);
            }
        }
    }
}
