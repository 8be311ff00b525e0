/*
 * Drives the main form through the Ui helpers to check connecting, disconnecting, single and
 * continuous sweeps. Model gives the impedance each swept point is compared with. The
 * absent-analyser test sets an environment variable before the form is built and clears it in a
 * finally block, so the other tests still find the analyser. Sweep results are read back through
 * GetRawZ at indices 0 to m_NumPointsCurrent inclusive.
 */
using System;
using System.Numerics;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class AnalyserTests
    {
        /// <summary>
        /// The analyser stand-in's load: a lossless 50 ohm line, 3 m, Vf 0.66, ending in a series
        /// 30 ohm, 1 uH, 127 pF.
        /// </summary>
        public static Complex Model(double freq)
        {
            // Angular frequency in rad/s, used for both the load reactance and the line's phase.
            double w = 2 * Math.PI * freq;
            // Series load R + j(ωL − 1/(ωC)), with L = 1 µH and C = 127 pF.
            Complex zl = new Complex(30, w * 1e-6 - 1 / (w * 127e-12));
            // tan(βl), with β = ω/(c·Vf) in rad/m and l = 3 m.
            double t = Math.Tan(w / (299792458.0 * 0.66) * 3);
            Complex j = Complex.ImaginaryOne;
            // Lossless-line input impedance Zin = Z0(ZL + jZ0·tanβl)/(Z0 + jZL·tanβl), with Z0 =
            // 50.
            return 50 * (zl + j * 50 * t) / (50 + j * zl * t);
        }

        [Fact]
        public void ConnectAndDisconnectButtons()
        {
            Ui.WithForm(form =>
            {
                Ui.Click(form, "buttonDisconnect");
                Ui.Refreshed(form);
                Assert.Equal("Disconnected", Ui.Status(form, "toolStripStatusLabelConnect"));
                Ui.Click(form, "buttonRun");
                // Run while disconnected must not start a sweep.
                Assert.False(Ui.Field<bool>(form, "m_bIsRunning"));
                Ui.Click(form, "buttonConnect");
                Ui.Refreshed(form);
                Assert.Equal("Connected (0300)", Ui.Status(form, "toolStripStatusLabelConnect"));
            });
        }

        [Fact]
        public void StartWithoutTheAnalyserIsDisconnected()
        {
            // Set before WithForm builds the form, so the form starts with no analyser found.
            Environment.SetEnvironmentVariable("SARK110_STUB_ABSENT", "1");
            try
            {
                Ui.WithForm(form =>
                {
                    Assert.Equal("Disconnected", Ui.Status(form, "toolStripStatusLabelConnect"));
                    Ui.Click(form, "buttonConnect");
                    Ui.Refreshed(form);
                    Assert.Equal("Disconnected", Ui.Status(form, "toolStripStatusLabelConnect"));
                });
            }
            finally
            {
                // Cleared even when an assertion fails, so later tests start with the analyser
                // present.
                Environment.SetEnvironmentVariable("SARK110_STUB_ABSENT", null);
            }
        }

        [Fact]
        public void SingleSweepFillsThePointsWithTheMeasuredImpedance()
        {
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                Assert.Equal("Stop", Ui.Status(form, "toolStripStatusLabelRun"));
                Assert.Equal(100, Ui.Field<int>(form, "m_Progress"));
                // Samples indices 0, 43, 86 and so on up to m_NumPointsCurrent, which is itself a
                // valid index.
                for (int i = 0; i <= form.m_NumPointsCurrent; i += 43)
                {
                    Complex expected = Model(form.m_StartFreq + (double)i * form.m_FreqStep);
                    Complex z = form.GetRawZ(i);
                    // The tolerance is relative, 1e-4 of |Z|, but never below 1e-4 ohm for small
                    // impedances.
                    Assert.True((z - expected).Magnitude < 1e-4 * Math.Max(1, expected.Magnitude), i + ": " + z + " != " + expected);
                }
            });
        }

        [Fact]
        public void ContinuousSweepRunsUntilStop()
        {
            Ui.WithForm(form =>
            {
                Ui.Find<RadioButton>(form, "radioButtonContinuous").Checked = true;
                Ui.Click(form, "buttonRun");
                // A whole sweep is taken as done once the last point holds a number instead of
                // NaN.
                Ui.WaitFor(() => !double.IsNaN(form.GetRawZ(form.m_NumPointsCurrent).Real), "a whole sweep");
                Ui.Refreshed(form);
                Assert.Equal("Running", Ui.Status(form, "toolStripStatusLabelRun"));
                // The progress bar must have moved while the sweep keeps running.
                Assert.True(((ToolStripProgressBar)Ui.Find<StatusStrip>(form, "statusStripMain").Items["toolStripProgressBarCapture"]).Value > 0);
                Ui.Click(form, "buttonStop");
                Ui.Refreshed(form);
                Assert.Equal("Stop", Ui.Status(form, "toolStripStatusLabelRun"));
            });
        }
    }
}
