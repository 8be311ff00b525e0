/*
 * Drives the parameters, transmission-line, about and scale dialogs of the main form. Each test
 * registers a Ui.WhenShown handler before the menu click that opens the modal dialog, because that
 * click does not return until the handler has closed it. The handler fills in fields and clicks OK
 * or Cancel. Afterwards the tests read the form's fields, status labels and chart axes. The
 * transmission-line test builds CSV files of a known load and of that load seen through a lossless
 * line, then checks the Add, Substract and None operations against ThroughLine.
 */
using System;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace SARK_Plots.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ParametersOkSetsPointsZ0VfSwrCircleAndPresets()
        {
            // Each row's first column becomes one preset name in comboBoxPreset.
            string presets = Path.Combine(Ui.NewFolder(), "presets.csv");
            File.WriteAllText(presets, "Band A,1.8,2.0,0,0,0,0\nBand B,3.5,4.0,0,0,0,0\n");
            Ui.WithForm(form =>
            {
                Ui.WhenShown<SARK_Params>(dlg =>
                {
                    Ui.Find<NumericUpDown>(dlg, "numericUpDownPoints").Value = 500;
                    Ui.Find<TextBox>(dlg, "textBoxZ0Real").Text = "75";
                    Ui.Find<TextBox>(dlg, "textBoxVf").Text = "0.66";
                    Ui.Find<CheckBox>(dlg, "checkBoxSwrCircle").Checked = true;
                    Ui.Find<TextBox>(dlg, "textBoxSwrCircle").Text = "3";
                    Ui.Find<TextBox>(dlg, "textBoxPresetsFile").Text = presets;
                    Ui.Click(dlg, "buttonOk");
                });
                Ui.Menu(form, "toolStripMenuItemParameters").PerformClick();
                Assert.Equal("Z0: 75 +j 0", Ui.Status(form, "toolStripStatusLabelZ0"));
                Assert.Equal("Vf: 0.66", Ui.Status(form, "toolStripStatusLabelVf"));
                Assert.Equal(new[] { "Band A", "Band B" }, Ui.Find<ComboBox>(form, "comboBoxPreset").Items.Cast<string>());
                Assert.True(form.m_IsSwrCircle);
                Assert.Equal(3, form.m_SwrCircleVal);
                Ui.SingleSweep(form);
                // The point count only shows after a sweep has run with the new setting.
                Assert.Equal("Points: 500", Ui.Status(form, "toolStripStatusLabelNumPoints"));

                // Cancel must leave the points and Z0 from the earlier OK in place.
                Ui.WhenShown<SARK_Params>(dlg =>
                {
                    Ui.Find<NumericUpDown>(dlg, "numericUpDownPoints").Value = 800;
                    Ui.Find<TextBox>(dlg, "textBoxZ0Real").Text = "25";
                    Ui.Click(dlg, "buttonCancel");
                });
                Ui.Menu(form, "toolStripMenuItemParameters").PerformClick();
                Assert.Equal(500, form.m_NumPointsParm);
                Assert.Equal(new Complex(75, 0), form.m_cxZ0);

                // The TDR distance axis, its zoom and the cursor line follow the new Vf.
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.SingleSweep(form);
                Ui.Click(form, "buttonZoomIn1");
                ChartArea tdr = Ui.Find<Chart>(form, "chartTDR").ChartAreas["ChartAreaTDR"];
                // The axis maximum is proportional to the 0.66 set in the dialog, so a Vf that was
                // not applied would fail here.
                Assert.Equal(0.2998 * 0.66 * 0.5 * 1024 * 2.1739130434782608, tdr.AxisX.Maximum, 6);
                // Zoom-in on this chart shows half the axis range.
                Assert.Equal(tdr.AxisX.Maximum / 2, tdr.AxisX.ScaleView.ViewMaximum, 6);
                Ui.WaitFor(() => Ui.Text(form, "labelCursor").Contains("meters"), "the cursor readout");
                // The second word of the cursor readout is the distance, which must match the
                // cursor line within 1.
                Assert.Equal(double.Parse(Ui.Text(form, "labelCursor").Split(' ')[1]), tdr.CursorX.Position, 1.0);
            });
        }

        /// <summary>
        /// Impedance at the input of a lossless line (lenFt feet, zo, vf) ending in zl, at freq Hz,
        /// with the speed of light in feet per microsecond that the line correction uses.
        /// </summary>
        private static Complex ThroughLine(Complex zl, double freq, double lenFt, double zo, double vf)
        {
            // Frequency is turned into MHz before dividing by SL·vf, so the phase is in radians
            // with the length in feet.
            double t = Math.Tan(2 * Math.PI * freq / 1e6 / (SARK_CTL_Calcs.SL * vf) * lenFt);
            return zo * (zl + Complex.ImaginaryOne * zo * t) / (zo + Complex.ImaginaryOne * zl * t);
        }

        private static void SetLine(SARK_Form form, string operation, string meters)
        {
            Ui.WhenShown<SARK_FormAddSubTL>(dlg =>
            {
                Ui.Find<ComboBox>(dlg, "comboBoxOperation").SelectedItem = operation;
                Ui.Find<ComboBox>(dlg, "comboBoxLengthUnit").SelectedItem = "meters";
                Ui.Find<TextBox>(dlg, "textBoxLength").Text = meters;
                Ui.Find<TextBox>(dlg, "textBoxZo").Text = "50";
                Ui.Find<TextBox>(dlg, "textBoxVf").Text = "0.66";
                // Zero loss coefficients make the dialog's line lossless, matching ThroughLine.
                foreach (string k in new[] { "textBoxK0", "textBoxK1", "textBoxK2" })
                    Ui.Find<TextBox>(dlg, k).Text = "0";
                Ui.Click(dlg, "buttonOk");
            });
            Ui.Menu(form, "toolStripMenuItemSubstractTxLine").PerformClick();
        }

        private static string Impedance(Complex z)
        {
            // Builds text such as "Impedance: 100.00 +j 0.00", to be found inside the cursor
            // readout.
            return "Impedance: " + z.Real.ToString("f2") + (z.Imaginary < 0 ? " -j " : " +j ") + Math.Abs(z.Imaginary).ToString("f2");
        }

        [Fact]
        public void TransmissionLineIsAddedSubstractedOrNone()
        {
            string folder = Ui.NewFolder();
            // 20 m in feet, the unit the form keeps in m_TL_data.lenFt.
            double lenFt = 20 * SARK_CDefs.METER2FEET;
            // 1 MHz + 86 × 10 kHz = 1.86 MHz, which is point 86 of both CSV files.
            int cursorFreq = 1000000 + 86 * 10000;
            Complex load = new Complex(100, 0);
            Complex[] atInput = Enumerable.Range(0, 101).Select(i => ThroughLine(load, 1000000 + i * 10000, lenFt, 50, 0.66)).ToArray();
            // A flat 100 ohm load at all 101 frequencies.
            string loadCsv = Ui.WriteCsv(Path.Combine(folder, "load.csv"), 1000000, 10000, Ui.Repeat(load, 101));
            string inputCsv = Ui.WriteCsv(Path.Combine(folder, "input.csv"), 1000000, 10000, atInput);
            Ui.WithForm(form =>
            {
                Ui.OpenFile(form, loadCsv);
                SetLine(form, "Add", "20");
                Ui.WaitFor(() => Ui.Status(form, "toolStripStatusLabelTL") == "TL: Add", "the status");
                Assert.Equal(lenFt, form.m_TL_data.lenFt, 6);
                Assert.Equal((int)UnitsMultiplier.UM_METERS, form.m_TL_data.lenmult);
                // Adding the line to the flat load must show the impedance at the line's input.
                Ui.WaitFor(() => Ui.Text(form, "labelCursor").Contains(Impedance(ThroughLine(load, cursorFreq, lenFt, 50, 0.66))), "the impedance through the line");

                Ui.OpenFile(form, inputCsv);
                SetLine(form, "Substract", "20");
                Ui.WaitFor(() => Ui.Status(form, "toolStripStatusLabelTL") == "TL: Substract", "the status");
                // Subtracting the same line from the input data must give back the 100 ohm load.
                Assert.True((form.GetMeasPoint(86).cxZ - load).Magnitude < 1e-3, "the load back: " + form.GetMeasPoint(86).cxZ);

                SARK_Form.TL_Parms_Data before = form.m_TL_data;
                Ui.WhenShown<SARK_FormAddSubTL>(dlg =>
                {
                    Ui.Find<ComboBox>(dlg, "comboBoxOperation").SelectedItem = "Add";
                    Ui.Click(dlg, "buttonCancel");
                });
                Ui.Menu(form, "toolStripMenuItemSubstractTxLine").PerformClick();
                // Cancel must keep the same settings object, not just equal values.
                Assert.Same(before, form.m_TL_data);
                Assert.Equal(SARK_Form.TL_Parms_Data.TL_OP.TL_SUBSTRACT, form.m_TL_data.tlop);

                SetLine(form, "None", "20");
                Ui.WaitFor(() => Ui.Status(form, "toolStripStatusLabelTL") == "TL: None", "the status");
                // With no line, point 86 is the raw file data again.
                Assert.True((form.GetMeasPoint(86).cxZ - atInput[86]).Magnitude < 1e-3, "the raw data: " + form.GetMeasPoint(86).cxZ);
            });
        }

        [Fact]
        public void AboutShowsTheVersionAndClosesOnOk()
        {
            Ui.WithForm(form =>
            {
                string version = null;
                Ui.WhenShown<SARK_AboutBox>(dlg =>
                {
                    version = Ui.Text(dlg, "labelVersion");
                    Ui.Click(dlg, "buttonOk");
                });
                Ui.Menu(form, "toolStripMenuItemAbout").PerformClick();
                Assert.Equal("Version " + typeof(SARK_Form).Assembly.GetName().Version, version);
                // OK must close the about box, leaving none open.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SARK_AboutBox);
            });
        }

        [Fact]
        public void ScalesOkSetsTheAxisAndCancelLeavesIt()
        {
            Ui.WithForm(form =>
            {
                // The combo index is the parameter's enum value, so the left scale shows PARAM_RS.
                Ui.Find<ComboBox>(form, "comboBoxLeftScale").SelectedIndex = (int)SARK_CCalcs.eMeasParam.PARAM_RS;
                Axis axis = Ui.Find<Chart>(form, "chartScalar").ChartAreas["ChartAreaScalar"].AxisY;
                Ui.WhenShown<SARK_ScaleForm>(dlg =>
                {
                    Ui.Find<CheckBox>(dlg, "checkBoxAuto").Checked = false;
                    Ui.Type(dlg, "textBoxYMin", "-10");
                    Ui.Type(dlg, "textBoxYMax", "90");
                    Ui.Click(dlg, "buttonOk");
                });
                Ui.Menu(form, "toolStripMenuItemScales").PerformClick();
                Assert.Equal(-10, axis.Minimum);
                Assert.Equal(90, axis.Maximum);

                Ui.WhenShown<SARK_ScaleForm>(dlg =>
                {
                    Ui.Type(dlg, "textBoxYMax", "500");
                    Ui.Click(dlg, "buttonCancel");
                });
                Ui.Menu(form, "toolStripMenuItemScales").PerformClick();
                // Cancel after typing 500 leaves the maximum at 90.
                Assert.Equal(90, axis.Maximum);

                // A maximum of zero or below takes the log scale off.
                Ui.WhenShown<SARK_ScaleForm>(dlg =>
                {
                    Ui.Type(dlg, "textBoxYMin", "1");
                    Ui.Find<CheckBox>(dlg, "checkBoxYLog").Checked = true;
                    // The log box is ticked but the maximum is −5, so the axis must end up linear.
                    Ui.Type(dlg, "textBoxYMax", "-5");
                    Ui.Click(dlg, "buttonOk");
                });
                Ui.Menu(form, "toolStripMenuItemScales").PerformClick();
                Assert.False(axis.IsLogarithmic);
            });
        }
    }
}
