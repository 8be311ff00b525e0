/*
 * Loads a file of 101 identical 25 + j25 ohm points into the Smith chart view. It then checks the
 * cursor readout, the marker label, the plotted rho series, and the snapshot and reset buttons.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SARK_Plots.Tests
{
    public class SmithTests
    {
        [Fact]
        public void SmithViewPlotsRhoAndReadsItsMarkers()
        {
            string csv = Ui.WriteCsv(Path.Combine(Ui.NewFolder(), "z.csv"), 1000000, 10000, Ui.Repeat(new Complex(25, 25), 101));
            Ui.WithForm(form =>
            {
                Ui.Menu(form, "toolStripMenuItemPolar").PerformClick();
                Ui.OpenFile(form, csv);
                Ui.WaitFor(() => Ui.Text(form, "labelCursor").Contains("VSWR"), "the cursor readout");
                Assert.Contains("Impedance: 25.00 +j 25.00", Ui.Text(form, "labelCursor"));
                // Against 50 ohm, rho = (25 + j25 - 50) / (25 + j25 + 50) = -0.2 + j0.4 and |rho|
                // = sqrt(0.2) ≈ 0.447, so VSWR = 1.447 / 0.553 ≈ 2.62.
                Assert.Contains("VSWR: 2.62 :1", Ui.Text(form, "labelCursor"));
                form.Markers[0] = 1500000;
                Ui.WaitFor(() => Ui.Text(form, "labelMarker1").Contains("Rho"), "the marker label");
                Assert.Equal("M1:1,500,000 Hz\nZ: 25.00 +j 25.00\nRho: -0.20 +j 0.40", Ui.Text(form, "labelMarker1"));
                Series rho = Ui.Find<Chart>(form, "chartPolar").Series["Rho"];
                Assert.Equal(101, rho.Points.Count);
                Assert.All(rho.Points, p =>
                {
                    // The angle of -0.2 + j0.4 is 180 - atan(2) ≈ 116.57 degrees; the series holds
                    // it negated, with |rho| as the radius.
                    Assert.Equal(-(180 - Math.Atan(2) * 180 / Math.PI), p.XValue, 6);
                    Assert.Equal(Math.Sqrt(0.2), p.YValues[0], 6);
                });

                Ui.Click(form, "buttonSnapshot");
                Assert.Equal(101, Ui.Find<Chart>(form, "chartPolar").Series["SaveRho"].Points.Count);
                Ui.Click(form, "buttonReset");
                Assert.Empty(Ui.Find<Chart>(form, "chartPolar").Series["SaveRho"].Points);
            });
        }
    }
}
