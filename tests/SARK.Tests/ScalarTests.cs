/*
 * Checks the scalar chart and its controls through the shown window. The tests cover which
 * parameters the left and right boxes offer and plot, and the cursor moved by track bar or chart
 * click. They also cover markers set by a right click, edited in their dialog and cleared, plus
 * the min and max labels, the snapshot traces and the group-delay aperture. ClickChart turns axis
 * values into pixel positions and raises mouse events at them. MarkerX paints a chart into a
 * bitmap and finds where orange markers were drawn above the plot.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using P = SARK_Plots.SARK_CCalcs.eMeasParam;

namespace SARK_Plots.Tests
{
    public class ScalarTests
    {
        private static Series SeriesOf(Form form, string name)
        {
            return Ui.Find<Chart>(form, "chartScalar").Series[name];
        }

        /// <summary>
        /// Clicks a chart with a mouse button at the point (x, y) of the primary axes.
        /// </summary>
        private static void ClickChart(Chart chart, MouseButtons button, double x, double y)
        {
            ChartArea area = chart.ChartAreas.First();
            // ValueToPosition gives a percentage of the chart's size, so a value at 25% of an 800
            // px wide chart lands at pixel 200.
            int px = (int)(area.AxisX.ValueToPosition(x) * chart.Width / 100);
            int py = (int)(area.AxisY.ValueToPosition(y) * chart.Height / 100);
            MouseEventArgs args = new MouseEventArgs(button, 1, px, py, 0);
            // A down and an up at the same spot make one click.
            Ui.Raise(chart, "OnMouseDown", args);
            Ui.Raise(chart, "OnMouseUp", args);
        }

        /// <summary>
        /// Paints a chart into a bitmap and returns the mean x, in pixels, of the orange marker
        /// triangles above its plot (NaN when none is drawn).
        /// </summary>
        private static double MarkerX(Chart chart)
        {
            using (Bitmap bitmap = new Bitmap(chart.Width, chart.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Ui.Raise(chart, "OnPaint", new PaintEventArgs(g, chart.ClientRectangle));
                Axis y = chart.ChartAreas.First().AxisY;
                // The row of the axis maximum minus one is the first row above the plot; rows 0 to
                // top − 1 are searched, and Math.Max keeps the range non-negative.
                int top = (int)(y.ValueToPosition(y.Maximum) * chart.Height / 100) - 1;
                var xs = (from py in Enumerable.Range(0, Math.Max(0, top)) from px in Enumerable.Range(0, chart.Width)
                          where bitmap.GetPixel(px, py).ToArgb() == Color.Orange.ToArgb() select px).ToList();
                // The mean x of a symmetric triangle's pixels is its center.
                return xs.Any() ? xs.Average() : double.NaN;
            }
        }

        [Fact]
        public void LeftAndRightBoxesOfferEveryParameterAndPlotTheChosenOnes()
        {
            Ui.WithForm(form =>
            {
                ComboBox left = Ui.Find<ComboBox>(form, "comboBoxLeftScale");
                ComboBox right = Ui.Find<ComboBox>(form, "comboBoxRightScale");
                Assert.Equal(SARK_CDefs.m_YAxisScaleDef.Select(d => d.m_sLegend), left.Items.Cast<string>());
                Assert.Equal(23, right.Items.Count);
                Ui.SingleSweep(form);
                // Box indices equal eMeasParam values.
                left.SelectedIndex = (int)P.PARAM_VSWR;
                right.SelectedIndex = (int)P.PARAM_XS;
                Assert.Equal("VSWR", SeriesOf(form, "SeriesLeft").LegendText);
                // Every 50th point, 0 to 250.
                for (int i = 0; i <= form.m_NumPointsCurrent; i += 50)
                {
                    // X values are in hertz at start + i·step.
                    int freq = form.m_StartFreq + i * form.m_FreqStep;
                    Assert.Equal(freq, SeriesOf(form, "SeriesLeft").Points[i].XValue);
                    Assert.Equal(SARK_CCalcs.GetParmVal(P.PARAM_VSWR, form.GetMeasPoint(i), form.m_cxZ0, freq), SeriesOf(form, "SeriesLeft").Points[i].YValues[0]);
                    // The right trace, set to XS, plots the imaginary part of the raw impedance.
                    Assert.Equal(form.GetRawZ(i).Imaginary, SeriesOf(form, "SeriesRight").Points[i].YValues[0]);
                }
                right.SelectedIndex = (int)P.PARAM_NONE;
                // PARAM_NONE disables the right series rather than emptying it.
                Assert.False(SeriesOf(form, "SeriesRight").Enabled);
            });
        }

        [Fact]
        public void CursorFollowsTheTrackBarAndTheChartAndCanBeHidden()
        {
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                TrackBar bar = Ui.Find<TrackBar>(form, "trackBarCursor");
                bar.Value = 100;
                // Setting Value does not raise Scroll, so it is raised to run the form's handler.
                Ui.Raise(bar, "OnScroll", EventArgs.Empty);
                int freq = form.m_StartFreq + 100 * form.m_FreqStep;
                // "n0" adds the current culture's group separators, as the label does.
                Ui.WaitFor(() => Ui.Text(form, "labelCursor").StartsWith("Cursor: " + freq.ToString("n0") + " Hz\nRL(dB): "), "the cursor readout");
                Assert.Contains("VSWR: " + SARK_CCalcs.GetParmVal(P.PARAM_VSWR, form.GetMeasPoint(100), form.m_cxZ0, freq).ToString("f2"), Ui.Text(form, "labelCursor"));

                // Clicks halfway between points 200 and 201 and expects point 200.
                ClickChart(Ui.Find<Chart>(form, "chartScalar"), MouseButtons.Left, form.m_StartFreq + 200.5 * form.m_FreqStep, -1);
                Assert.Equal(200, form.m_iCursorPos);
                Assert.Equal(200, bar.Value);

                // Unchecking both disables the cursor and hides its readout.
                Ui.Find<CheckBox>(form, "checkBoxCursorEnabled").Checked = false;
                Assert.False(form.m_bCursorEnabled);
                Assert.False(Ui.Find<Label>(form, "labelCursor").Visible);
            });
        }

        [Fact]
        public void MarkersAreSetByARightClickChangedAndCleared()
        {
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                Series left = SeriesOf(form, "SeriesLeft");
                // A right click at point 50 sets marker 1 to its frequency and leaves the other
                // three at 0.
                ClickChart(Ui.Find<Chart>(form, "chartScalar"), MouseButtons.Right, left.Points[50].XValue, left.Points[50].YValues[0]);
                int freq = form.m_StartFreq + 50 * form.m_FreqStep;
                Assert.Equal(new[] { freq, 0, 0, 0 }, form.Markers);
                Ui.WaitFor(() => Ui.Text(form, "labelMarker1").StartsWith("M1:" + freq.ToString("n0") + " Hz\nRL(dB): "), "the marker label");
                Chart chart = Ui.Find<Chart>(form, "chartScalar");
                // The marker triangle must be within 2 px of the x where its frequency lies.
                Assert.Equal(chart.ChartAreas.First().AxisX.ValueToPosition(freq) * chart.Width / 100, MarkerX(chart), 2.0);

                Ui.WhenShown<SARK_DialogMarkers>(dlg =>
                {
                    // Type leaves the box, so the dialog has taken the text before OK.
                    Ui.Type(dlg, "textBoxMarker2Rect", "15000000");
                    Ui.Type(dlg, "textBoxMarker1TDR", "12.5");
                    Ui.Click(dlg, "buttonOk");
                });
                Ui.Menu(form, "toolStripMenuItemChangeMarkers").PerformClick();
                Assert.Equal(new[] { freq, 15000000, 0, 0 }, form.Markers);
                Assert.Equal(12.5, form.MarkersTDR[0]);

                // Clearing resets both the frequency markers and the TDR markers.
                Ui.Menu(form, "toolStripMenuItemClearMarker").PerformClick();
                Assert.Equal(new[] { 0, 0, 0, 0 }, form.Markers);
                Assert.Equal(new[] { 0.0, 0, 0, 0 }, form.MarkersTDR);
                Ui.WaitFor(() => Ui.Text(form, "labelMarker1") == "M1:", "the cleared label");

                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.SingleSweep(form);
                Chart tdr = Ui.Find<Chart>(form, "chartTDR");
                Series impulse = tdr.Series["SeriesImpulse"];
                // In TDR mode a right click on the impulse sets the first TDR marker.
                ClickChart(tdr, MouseButtons.Right, impulse.Points[40].XValue, impulse.Points[40].YValues[0]);
                // Neighbouring samples are about a pixel apart, so the click may take the next one.
                Assert.Equal(impulse.Points[40].XValue, form.MarkersTDR[0], 1.01 * impulse.Points[1].XValue);
                Assert.Equal(tdr.ChartAreas.First().AxisX.ValueToPosition(form.MarkersTDR[0]) * tdr.Width / 100, MarkerX(tdr), 2.0);
            });
        }

        [Fact]
        public void MinAndMaxOfTheTracesAreFoundAndMarked()
        {
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                Ui.Find<CheckBox>(form, "checkBoxMinLeft").Checked = true;
                Ui.Find<CheckBox>(form, "checkBoxMaxRight").Checked = true;
                Assert.True(form.m_scalar_chart.IsMinLeft);
                Assert.True(form.m_scalar_chart.IsMaxRight);
                // OrderBy is stable, so among equal minima the first point is taken.
                DataPoint min = SeriesOf(form, "SeriesLeft").Points.OrderBy(p => p.YValues[0]).First();
                DataPoint max = SeriesOf(form, "SeriesRight").Points.OrderBy(p => p.YValues[0]).Last();
                // Each label reads the frequency in whole hertz, then the value to two decimals.
                Assert.Equal(((int)min.XValue).ToString("n0") + " Hz " + min.YValues[0].ToString("f2"), Ui.Text(form, "labelMinLeft"));
                Assert.Equal(((int)max.XValue).ToString("n0") + " Hz " + max.YValues[0].ToString("f2"), Ui.Text(form, "labelMaxRight"));
            });
        }

        [Fact]
        public void SnapshotKeepsAReferenceTraceUntilReset()
        {
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                Ui.Click(form, "buttonSnapshot");
                Series snap = SeriesOf(form, "SaveLeft");
                Assert.Equal("RL(dB) (Snap)", snap.LegendText);
                Assert.Equal(SeriesOf(form, "SeriesLeft").Points.Select(p => p.YValues[0]), snap.Points.Select(p => p.YValues[0]));
                // Moving the start to 50 MHz and sweeping again changes the live trace but not the
                // snapshot.
                Ui.Find<NumericUpDown>(form, "numericUpDownStartFreq").Value = 50000000;
                Ui.SingleSweep(form);
                Assert.NotEqual(SeriesOf(form, "SeriesLeft").Points[10].YValues[0], snap.Points[10].YValues[0]);
                // Reset empties both snapshot series.
                Ui.Click(form, "buttonReset");
                Assert.Empty(snap.Points);
                Assert.Empty(SeriesOf(form, "SaveRight").Points);
            });
        }

        /// <summary>
        /// S21 phase falling as 0.01·i² radians over 10 kHz steps: group delay at point 50 is
        /// 0.01·99 / (2pi·10 kHz) with aperture 1, and 0.01·95 / (2pi·10 kHz) with aperture 4
        /// (the phase summed from point 46 to 49).
        /// </summary>
        [Fact]
        public void GroupDelayApertureSetsTheTgrSpan()
        {
            string csv = Path.Combine(Ui.NewFolder(), "s21.csv");
            using (StreamWriter w = new StreamWriter(csv))
            {
                w.WriteLine("\"Zplots Generated Data\"");
                // Adds S21 real and imaginary columns to the header written by Ui.WriteCsv.
                w.WriteLine("\"Freq(MHz)\",\"Rs\",\"Xs\",\"S21re\",\"S21im\"");
                for (int i = 0; i <= 100; i++)
                {
                    // Unit magnitude, with phase −0.01·i² rad.
                    Complex s21 = Complex.FromPolarCoordinates(1, -0.01 * i * i);
                    // Invariant formatting keeps a decimal point in any locale; frequencies run
                    // from 1.00 to 2.00 MHz.
                    w.WriteLine(FormattableString.Invariant($"{(1000000 + i * 10000) / 1e6:f6},50,0,{s21.Real:f9},{s21.Imaginary:f9}"));
                }
            }
            Ui.WithForm(form =>
            {
                Ui.OpenFile(form, csv);
                // About 159.155 ns per 0.01 rad, so 99 of them are about 15756 ns and 95 about
                // 15120 ns.
                double perPoint = 0.01 / (2 * Math.PI * 10000) * 1e9;
                // Precision 0 compares after rounding to whole nanoseconds.
                Assert.Equal(99 * perPoint, form.GetMeasPoint(50).dfTgr, 0);
                Ui.Menu(form, "toolStripMenuItemAperture4").PerformClick();
                Assert.Equal(95 * perPoint, form.GetMeasPoint(50).dfTgr, 0);
                // The aperture items act as one choice: checking 4 unchecks 1.
                Assert.True(Ui.Menu(form, "toolStripMenuItemAperture4").Checked);
                Assert.False(Ui.Menu(form, "toolStripMenuItemAperture1").Checked);
            });
        }
    }
}
