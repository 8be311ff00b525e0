/*
 * Opens the main form once and checks that its tabs show Scalar, Smith Chart and TDR in that order
 * and that the status bar reports a connection.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithItsThreeViewsAndConnects()
        {
            Ui.WithForm(form =>
            {
                TabControl tabs = Ui.Find<TabControl>(form, "tabMain");
                Assert.Equal(new[] { "Scalar", "Smith Chart", "TDR" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.Equal("Connected (0300)", Ui.Status(form, "toolStripStatusLabelConnect"));
            });
        }
    }
}
