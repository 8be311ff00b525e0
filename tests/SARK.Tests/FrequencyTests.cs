/*
 * Checks that start, stop, center, span and step stay consistent through the frequency controls. A
 * preset fills all four boxes. A start closer than 1000 Hz to the stop is reverted. Changing span
 * or center during a continuous sweep moves the range while the step stays span / 258 in whole
 * hertz.
 */
using System.Numerics;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class FrequencyTests
    {
        [Fact]
        public void PresetSetsStartStopCenterAndSpan()
        {
            Ui.WithForm(form =>
            {
                ComboBox presets = Ui.Find<ComboBox>(form, "comboBoxPreset");
                Assert.Equal(SARK_CDefs.m_FreqPresetsDef.Length, presets.Items.Count);
                presets.SelectedItem = "20M: 14.2 MHz";
                // After a preset is applied the box shows no selection.
                Assert.Equal(-1, presets.SelectedIndex);
                // A 4 MHz span centered on 14.2 MHz gives 14.2 − 2 = 12.2 MHz and 14.2 + 2 = 16.2
                // MHz.
                Assert.Equal(12200000, Ui.Find<NumericUpDown>(form, "numericUpDownStartFreq").Value);
                Assert.Equal(16200000, Ui.Find<NumericUpDown>(form, "numericUpDownStopFreq").Value);
                Assert.Equal(14200000, Ui.Find<NumericUpDown>(form, "numericUpDownCenterFreq").Value);
                Assert.Equal(4000000, Ui.Find<NumericUpDown>(form, "numericUpDownSpan").Value);
                // Integer division: 4000000 / 258 = 15503 Hz.
                Assert.Equal(4000000 / 258, form.m_FreqStep);
            });
        }

        [Fact]
        public void StartCloserThan1000HzToStopIsRefused()
        {
            Ui.WithForm(form =>
            {
                NumericUpDown start = Ui.Find<NumericUpDown>(form, "numericUpDownStartFreq");
                Ui.Find<NumericUpDown>(form, "numericUpDownStopFreq").Value = 20000000;
                // 500 Hz below the stop is refused and the box returns to its previous 10000.
                start.Value = 19999500;
                Assert.Equal(10000, start.Value);
                Assert.Equal(10000, form.m_StartFreq);
                // Exactly 1000 Hz below the stop is accepted.
                start.Value = 19999000;
                Assert.Equal(19999000, form.m_StartFreq);
                Assert.Equal(1000, form.m_Span);
            });
        }

        [Fact]
        public void SpanAndCenterChangesKeepTheStepOfTheSweep()
        {
            Ui.WithForm(form =>
            {
                Ui.Find<RadioButton>(form, "radioButtonContinuous").Checked = true;
                Ui.Click(form, "buttonRun");
                Ui.Find<NumericUpDown>(form, "numericUpDownSpan").Value = 20000000;
                // The center is kept at 115.005 MHz, so a 20 MHz span starts at 115005000 −
                // 10000000 = 105005000 Hz.
                Assert.Equal(105005000, form.m_StartFreq);
                Assert.Equal(20000000 / 258, form.m_FreqStep);
                // Point 258 is the last one: 105005000 + 258·77519 = 125004902 Hz.
                Complex expected = AnalyserTests.Model(105005000 + 258 * (20000000 / 258));
                Ui.WaitFor(() => (form.GetRawZ(258) - expected).Magnitude < 1e-3, "the last point at the stop of the new span");

                Ui.Find<NumericUpDown>(form, "numericUpDownCenterFreq").Value = 5010000;
                // Centering at 5.01 MHz with a 20 MHz span would start below 10000 Hz, so the span
                // shrinks to 10 MHz (start 10000, stop 10.01 MHz).
                Assert.Equal(10000000, form.m_Span);
                Assert.Equal(10000000 / 258, form.m_FreqStep);
                // The continuous run is stopped before WithForm closes the form.
                Ui.Click(form, "buttonStop");
            });
        }
    }
}
