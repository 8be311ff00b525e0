/*
 * Drives the File menu of a shown main window and checks what comes back. Each test uses
 * Ui.WithForm, so saving and reopening happen in two separate form instances that share only the
 * file on disk. The tests cover four things. A saved sweep reopens with its point count, range and
 * impedances. A TDR file keeps just the R and X columns and reopens with nearly the same impulse
 * and step. A CSV without the program's header is refused and the form keeps its default start.
 * Print, Print Setup, Print Preview and Exit each act, and closing the form writes the settings
 * file under APPDATA.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class FileTests
    {
        [Fact]
        public void SavedSweepOpensAgainWithTheSamePointsAndRange()
        {
            string csv = Path.Combine(Ui.NewFolder(), "sweep.csv");
            Ui.WithForm(form =>
            {
                // The start must stay at least 1000 Hz below the stop (see FrequencyTests), so the
                // stop is raised before the start is set.
                Ui.Find<NumericUpDown>(form, "numericUpDownStopFreq").Value = 30000000;
                Ui.Find<NumericUpDown>(form, "numericUpDownStartFreq").Value = 1000000;
                Ui.SingleSweep(form);
                Ui.SaveFile(form, csv);
                Assert.True(File.Exists(csv));
            });
            Ui.WithForm(form =>
            {
                Ui.OpenFile(form, csv);
                Assert.Equal(258, form.m_NumPointsCurrent);
                Assert.Equal(1000000, form.m_StartFreq);
                Assert.Equal(30000000, form.m_StopFreq);
                // Samples every 37th point: 0, 37, …, 222, which is seven points of the 259
                // (indices 0 to 258).
                for (int i = 0; i < 258; i += 37)
                {
                    // The step uses integer division, 29000000 / 258 = 112403 Hz, matching the
                    // form's whole-hertz step; point 37 is 1000000 + 37·112403 = 5158911 Hz.
                    double freq = 1000000 + i * (29000000 / 258);
                    // The tolerance is relative, 1e-4 of the model's magnitude, but never below
                    // 1e-4 absolute when the magnitude is under 1.
                    Assert.True((form.GetRawZ(i) - AnalyserTests.Model(freq)).Magnitude < 1e-4 * Math.Max(1, AnalyserTests.Model(freq).Magnitude), "point " + i);
                }
            });
        }

        [Fact]
        public void SavedTdrOpensAgainWithTheSameImpulseAndStep()
        {
            string tdr = Path.Combine(Ui.NewFolder(), "sweep.tdr");
            // Set on the first form's thread and read on the second, after the first form is
            // closed.
            double[] impulse = null, step = null;
            Ui.WithForm(form =>
            {
                // a scalar sweep first: its S21 must not go into the .tdr file
                Ui.SingleSweep(form);
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.SingleSweep(form);
                // Copies are taken so later changes to the form's arrays cannot alter the
                // reference values.
                impulse = (double[])form.m_Impulse.Clone();
                step = (double[])form.m_Step.Clone();
                Ui.SaveFile(form, tdr);
                Assert.Equal("\"Freq(MHz)\",\"Rs\",\"Xs\"", File.ReadLines(tdr).ElementAt(1));
            });
            Ui.WithForm(form =>
            {
                // The second form is switched to TDR before opening, so the opened data yields an
                // impulse and step to compare.
                Ui.Menu(form, "toolStripMenuItemTDR").PerformClick();
                Ui.OpenFile(form, tdr);
                // the file's 0 Hz bin is taken from bin 5, the sweep's from bin 1: an offset of
                // at most 2/1024 in the impulse
                Assert.All(Enumerable.Range(0, 1024), i => Assert.InRange(form.m_Impulse[i] - impulse[i], -0.002, 0.002));
                Assert.All(Enumerable.Range(0, 1024), i => Assert.InRange(form.m_Step[i] - step[i], -0.01, 0.01));
            });
        }

        [Fact]
        public void FileNotInTheProgramsFormatIsRefused()
        {
            string other = Path.Combine(Ui.NewFolder(), "other.csv");
            // Lacks the quoted header lines that Ui.WriteCsv writes in the program's format.
            File.WriteAllText(other, "freq,r,x\n1,2,3\n");
            Ui.WithForm(form =>
            {
                string message = Ui.MessageOf(() => Ui.OpenFile(form, other));
                Assert.Equal("Error: File format not supported", message);
                // 10000 is a new form's start frequency, so the refused file changed nothing.
                Assert.Equal(10000, form.m_StartFreq);
            });
        }

        [Fact]
        public void PrintPrintSetupPrintPreviewAndExit()
        {
            string appData = Ui.NewFolder();
            Ui.WithForm(form =>
            {
                Ui.SingleSweep(form);
                int pages = 0;
                Ui.Field<PrintDocument>(form, "printDocument").PrintPage += (s, e) => pages++;
                Ui.Menu(form, "printToolStripMenuItem").PerformClick();
                Assert.Equal(1, pages);

                bool setupShown = false;
                // The watcher is armed before the click because the setup dialog is modal;
                // PerformClick returns only after the timer's callback closes it.
                Ui.WhenShown(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f => { setupShown = true; f.Close(); });
                Ui.Menu(form, "printSetupToolStripMenuItem").PerformClick();
                Assert.True(setupShown);

                Ui.WhenShown<PrintPreviewDialog>(dlg =>
                {
                    // The preview counts as a second PrintPage, so the dialog is closed only once
                    // that page has been drawn.
                    Ui.WaitFor(() => pages == 2, "the preview page");
                    dlg.Close();
                });
                Ui.Menu(form, "printPreviewToolStripMenuItem").PerformClick();
                Assert.Equal(2, pages);

                Ui.Menu(form, "exitToolStripMenuItem").PerformClick();
                Assert.False(form.Visible);
            }, appData);
            // The settings file exists only after WithForm has closed the form with this appData
            // as APPDATA.
            Assert.True(File.Exists(Path.Combine(appData, "SARK", "SARK_Settings.xml")));
        }
    }
}
