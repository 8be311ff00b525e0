/*
 * Drives the matching tool on a file holding the constant load 25 + j10 Ω at 101 points from 14
 * MHz in 10 kHz steps. Calculate shows the load and an LCHP inductance. Apply changes the measured
 * point as SARK_CMatch_Apply.Apply does and brings it within 0.5 Ω of Z0. Undo restores the load
 * and clears the selected net. A second test checks that the status bar names the selected net.
 */
using System;
using System.IO;
using System.Numerics;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class MatchingTests
    {
        [Fact]
        public void CalculateApplyAndUndoANetworkAtTheCursor()
        {
            Complex load = new Complex(25, 10);
            string csv = Ui.WriteCsv(Path.Combine(Ui.NewFolder(), "load.csv"), 14000000, 10000, Ui.Repeat(load, 101));
            Ui.WithForm(form =>
            {
                Ui.OpenFile(form, csv);
                // Point 86 is at 14000000 + 86·10000 = 14.86 MHz, the frequency the dialog
                // reports.
                double freq = 14000000 + 86 * 10000;
                string frequencyLabel = null, loadLabel = null, inductance = null;
                Complex applied = 0, undone = 0;
                SARK_CMatch_Data data = null;
                // The dialog is modal, so every step runs inside this callback; the results go
                // into locals and are checked after the menu click returns.
                Ui.WhenShown<SARK_Form_MatchingTool>(dlg =>
                {
                    frequencyLabel = Ui.Text(dlg, "label_CenterFreq");
                    Ui.Click(dlg, "buttonCalculate");
                    loadLabel = Ui.Text(dlg, "labelZ_Meas");
                    inductance = Ui.Text(dlg, "textBox_L_lchp");
                    Ui.Find<ComboBox>(dlg, "comboBoxSelectedNet").SelectedIndex = (int)SARK_CMatch_Data.EMATCH_NET.MATCH_LCHP;
                    Ui.Click(dlg, "buttonApply");
                    // Taken while the net is applied, so the expected value below is computed from
                    // the same match data.
                    data = form.m_Match_Data;
                    applied = form.GetMeasPoint(86).cxZ;
                    Ui.Click(dlg, "buttonUndo");
                    undone = form.GetMeasPoint(86).cxZ;
                    Ui.Click(dlg, "buttonClose");
                });
                Ui.Menu(form, "toolStripMenuItemMatchingTool").PerformClick();

                Assert.Equal("Frequency = 14.860 MHz\n", frequencyLabel);
                Assert.Equal("Z load: 25.0 +j 10.0", loadLabel);
                Assert.NotEqual("0.00", inductance);
                // The load is the same at every point, so Apply on it gives the expected matched
                // value.
                Assert.Equal(SARK_CMatch_Apply.Apply(load, freq, data), applied);
                Assert.True((applied - form.m_cxZ0).Magnitude < 0.5, "matched to " + applied);
                Assert.Equal(load, undone);
                Assert.Equal(0, form.m_Match_Data.m_selected_net);
            });
        }

        [Fact]
        public void StatusBarNamesTheSelectedNetwork()
        {
            Ui.WithForm(form =>
            {
                Assert.Equal("Net: None", Ui.Status(form, "toolStripStatusLabelMatch"));
                // The field is set directly; the label only changes on a later refresh, hence the
                // wait.
                form.m_Match_Data.m_selected_net = (int)SARK_CMatch_Data.EMATCH_NET.MATCH_BP1LL;
                Ui.WaitFor(() => Ui.Status(form, "toolStripStatusLabelMatch") != "Net: None", "the status");
                Assert.Equal("Net: 13. Band Pass LL - Hi Lo", Ui.Status(form, "toolStripStatusLabelMatch"));
            });
        }
    }
}
