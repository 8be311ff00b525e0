/*
 * Checks the time-domain view: an inverse FFT of a pure delay, impulse and step traces from a
 * synthetic .tdr file, the distance found by a sweep, the cursor and marker readouts, and the
 * distance axis under unit changes and zoom. WriteTdr builds a 513-point half spectrum of a single
 * reflection, so each test knows where the peak must land. Peak finds that peak among the first
 * 512 samples. Distances become sample indices by splitting Freq2Distance at 230 MHz into 1024
 * steps.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SARK_Plots.Tests
{
    public class TdrTests
    {
        /// <summary>
        /// Integer division gives 230,000,000 / 512 = 449,218, so the last of the 513 points sits
        /// at 229,999,616 Hz rather than exactly 230 MHz.
        /// </summary>
        private const int TdrStep = 230000000 / 512;

        /// <summary>
        /// A .tdr file of a 50 ohm line ending in a mismatch rho, with a round trip of delay
        /// samples: the reflection seen at the input is rho * e^(-j2pi k delay / 1024).
        /// </summary>
        public static string WriteTdr(string path, double rho, int delay)
        {
            using (StreamWriter w = new StreamWriter(path))
            {
                w.WriteLine("\"Zplots Generated Data\"");
                w.WriteLine("\"Freq(MHz)\",\"Rs\",\"Xs\"");
                for (int k = 0; k <= 512; k++)
                {
                    // For rho 0.5 and delay 20, point k = 0 gives g = 0.5 and z = 50 * 1.5 / 0.5 =
                    // 150 ohm. The phase then turns by 2 pi * 20 / 1024 per point, which the
                    // inverse transform maps to sample 20.
                    Complex g = Complex.FromPolarCoordinates(rho, -2 * Math.PI * k * delay / 1024.0);
                    Complex z = 50 * (1 + g) / (1 - g);
                    w.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0:f6},{1:f6},{2:f6}", k * (double)TdrStep / 1e6, z.Real, z.Imaginary));
                }
            }
            return path;
        }

        private static int Peak(double[] values)
        {
            // Only the first 512 samples are searched for the maximum; IndexOf returns the first
            // index holding that value, which cannot lie past them.
            return Array.IndexOf(values, values.Take(512).Max());
        }

        [Fact]
        public void InverseTransformOfADelayIsAUnitImpulse()
        {
            double[] re = new double[1024], im = new double[1024];
            for (int k = 0; k < 1024; k++)
            {
                re[k] = Math.Cos(-2 * Math.PI * k * 37 / 1024);
                im[k] = Math.Sin(-2 * Math.PI * k * 37 / 1024);
            }
            FFT2 fft = new FFT2();
            fft.init(10);
            // Summing e^(-j2pi k 37/1024) e^(+j2pi k n/1024) over 1024 points gives 1024 at n = 37
            // and 0 elsewhere, so a height of 1 requires the inverse run to divide by the point
            // count; 10 matches 1024 = 2^10.
            fft.run(re, im, true);
            for (int n = 0; n < 1024; n++)
            {
                Assert.True(Math.Abs(re[n] - (n == 37 ? 1 : 0)) < 1e-9, "re " + n);
                Assert.True(Math.Abs(im[n]) < 1e-9, "im " + n);
            }
        }

        [Fact]
        public void TdrFileOfAMismatchGivesItsImpulseAndStep()
        {
            string tdr = WriteTdr(Path.Combine(Ui.NewFolder(), "line.tdr"), 0.5, 20);
            Ui.WithForm(form =>
            {
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.OpenFile(form, tdr);
                Assert.Equal(20, Peak(form.m_Impulse));
                Assert.Equal(0.5, form.m_Impulse[20], 2);
                // Sample 200 is well past the reflection at 20, where the step trace has settled
                // at rho.
                Assert.Equal(0.5, form.m_Step[200], 2);
            });
        }

        [Fact]
        public void TdrSweepShowsTheLineEndAtItsLength()
        {
            Ui.WithForm(form =>
            {
                form.m_tdr_chart.CableVF = 0.66;
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.SingleSweep(form);
                // One sample is 1/1024 of the distance at 230 MHz, added to the distance at
                // frequency 0.
                double distance = form.m_tdr_chart.Freq2Distance(0) + Peak(form.m_Impulse) * form.m_tdr_chart.Freq2Distance(230000000) / 1024;
                Assert.InRange(distance, 2.75, 3.25);
                Assert.StartsWith(form.m_tdr_chart.MaxLeft.distance.ToString("f1") + " meters", Ui.Text(form, "labelMaxLeft"));
                Assert.InRange(form.m_tdr_chart.MaxLeft.distance, 2.75, 3.25);
            });
        }

        [Fact]
        public void CursorReadsTheDistanceAndTheTracesAtItsSample()
        {
            string tdr = WriteTdr(Path.Combine(Ui.NewFolder(), "line.tdr"), 0.5, 20);
            Ui.WithForm(form =>
            {
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.OpenFile(form, tdr);
                TrackBar bar = Ui.Find<TrackBar>(form, "trackBarCursor");
                bar.Value = 100;
                // Setting Value in code does not raise the TrackBar's Scroll event, so OnScroll is
                // called directly before the readout is awaited.
                Ui.Raise(bar, "OnScroll", EventArgs.Empty);
                double distance = 100 * form.m_tdr_chart.Freq2Distance(230000000) / 1024;
                Ui.WaitFor(() => Ui.Text(form, "labelCursor").Contains("Step"), "the cursor readout");
                Assert.Equal("Cursor: " + distance.ToString("f1") + " meters\nImpulse: " + form.m_Impulse[100].ToString("f3") + "\nStep: " + form.m_Step[100].ToString("f3"),
                    Ui.Text(form, "labelCursor"));
            });
        }

        [Fact]
        public void MarkerInFeetReadsTheSampleAtItsDistance()
        {
            string tdr = WriteTdr(Path.Combine(Ui.NewFolder(), "line.tdr"), 0.5, 20);
            Ui.WithForm(form =>
            {
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.OpenFile(form, tdr);
                form.MarkersTDR[0] = 10.0;
                // beyond the TDR span: only the distance is shown
                form.MarkersTDR[1] = 500.0;
                Ui.Menu(form, "feetToolStripMenuItem").PerformClick();
                Ui.WaitFor(() => Ui.Text(form, "labelMarker1").Contains("feet"), "the marker label");
                // With the default axis of about 290.3 m, one sample is about 0.2835 m, so 10 m
                // falls at sample 35; 10 m is 32.8 feet.
                Assert.Equal("M1:32.8 feet\nImpulse: " + form.m_Impulse[35].ToString("f3") + "\nStep: " + form.m_Step[35].ToString("f3"), Ui.Text(form, "labelMarker1"));
                // 500 m (1640.4 feet) lies past the end of that axis.
                Assert.Equal("M2:1640.4 feet\n", Ui.Text(form, "labelMarker2"));
            });
        }

        [Fact]
        public void UnitsAndZoomSetTheDistanceAxis()
        {
            Ui.WithForm(form =>
            {
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Axis axis = Ui.Find<Chart>(form, "chartTDR").ChartAreas["ChartAreaTDR"].AxisX;
                double meters = axis.Maximum;
                // That product is about 290.3 meters.
                Assert.Equal(0.2998 * 0.87 * 0.5 * 1024 * 2.1739130434782608, meters, 6);
                Ui.Menu(form, "feetToolStripMenuItem").PerformClick();
                Assert.Equal(meters * SARK_CDefs.METER2FEET, axis.Maximum, 6);
                Ui.Menu(form, "metersToolStripMenuItem").PerformClick();
                Assert.Equal(meters, axis.Maximum, 6);

                foreach (var zoom in new[] { ("buttonZoomIn1", 2), ("buttonZoomIn2", 4), ("buttonZoomIn3", 8) })
                {
                    Ui.Click(form, zoom.Item1);
                    Assert.Equal("Zoom: x" + zoom.Item2, Ui.Text(form, "labelZoom"));
                    // Each button sets its own factor, and the view ends at the distance for 230
                    // MHz divided by it, e.g. 28,750,000 Hz at x8.
                    Assert.Equal(form.m_tdr_chart.Freq2Distance(230000000 / zoom.Item2), axis.ScaleView.ViewMaximum, 6);
                }
                Ui.Click(form, "buttonZoomReset");
                Ui.Refreshed(form);
                Assert.Equal("Zoom: none", Ui.Text(form, "labelZoom"));
                Assert.Equal(meters, axis.ScaleView.ViewMaximum, 6);
            });
        }
    }
}
