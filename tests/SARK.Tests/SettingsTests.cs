/*
 * Runs the main form against a private settings folder and checks what it writes to and reads from
 * SARK\SARK_Settings.xml under that folder. One test changes controls in one run and expects them
 * back in a second run on the same folder. One checks the built-in defaults and the Save menu
 * item. One uses PersistentSettings directly to show that each typed read falls back to its
 * default.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SARK_Plots.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            // Both runs get this same folder, and the file must exist after the first run even
            // though Save was never clicked.
            string appData = Ui.NewFolder();
            Ui.WithForm(form =>
            {
                Ui.Find<NumericUpDown>(form, "numericUpDownStopFreq").Value = 20000000;
                Ui.Find<NumericUpDown>(form, "numericUpDownStartFreq").Value = 10000000;
                Ui.Menu(form, "feetToolStripMenuItem").PerformClick();
                Ui.Menu(form, "toolStripMenuItemAperture16").PerformClick();
                form.Markers[0] = 12000000;
                form.m_Match_Data.m_desired_q = 2.5;
            }, appData);
            Assert.True(File.Exists(Path.Combine(appData, "SARK", "SARK_Settings.xml")));
            Ui.WithForm(form =>
            {
                Assert.Equal(10000000, form.m_StartFreq);
                Assert.Equal(20000000, form.m_StopFreq);
                // The centre follows from the restored span: (10,000,000 + 20,000,000) / 2 =
                // 15,000,000.
                Assert.Equal(15000000, Ui.Find<NumericUpDown>(form, "numericUpDownCenterFreq").Value);
                Assert.True(Ui.Menu(form, "feetToolStripMenuItem").Checked);
                Assert.True(Ui.Menu(form, "toolStripMenuItemAperture16").Checked);
                Assert.Equal(12000000, form.Markers[0]);
                Assert.Equal(2.5, form.m_Match_Data.m_desired_q);
            }, appData);
        }

        [Fact]
        public void SaveConfigurationWritesTheFileAndAMissingFileGivesTheDefaults()
        {
            string appData = Ui.NewFolder();
            string file = Path.Combine(appData, "SARK", "SARK_Settings.xml");
            Ui.WithForm(form =>
            {
                // A fresh folder has no settings file, so these are the defaults: 10 kHz to 230
                // MHz, meters, aperture 1 and 258 points.
                Assert.Equal(10000, form.m_StartFreq);
                Assert.Equal(230000000, form.m_StopFreq);
                Assert.True(Ui.Menu(form, "metersToolStripMenuItem").Checked);
                Assert.True(Ui.Menu(form, "toolStripMenuItemAperture1").Checked);
                Assert.Equal("Points: 258", Ui.Status(form, "toolStripStatusLabelNumPoints"));
                Assert.False(File.Exists(file));
                Ui.Menu(form, "toolStripMenuItemSave").PerformClick();
                Assert.Contains("<StopFreq>230000000</StopFreq>", File.ReadAllText(file));
            }, appData);

            // A share path (\\server\share) keeps its leading double backslash.
            string share = @"\\" + appData.Substring(1).Replace('/', '\\');
            // For example, a folder /tmp/abc becomes \\tmp\abc, and the form must report
            // \\tmp\abc\SARK.
            Ui.WithForm(form => Assert.Equal(share + @"\SARK", Ui.Field<string>(form, "m_sAppDataFolder")), share);
        }

        [Fact]
        public void ValuesAreReadByTypeWithTheDefaultForWhatIsMissingOrUnreadable()
        {
            string file = Path.Combine(Ui.NewFolder(), "s.xml");
            PersistentSettings settings = new PersistentSettings(file);
            settings.PutSetting("A/Int", 7);
            settings.PutSetting("A/Double", 2.5);
            settings.PutSetting("A/Bool", true);
            settings.PutSetting("A/Text", "x");
            settings.PutSetting("A/Bad", "not a number");

            // A second instance on the same file shows that PutSetting has already written the
            // values to it.
            PersistentSettings read = new PersistentSettings(file);
            Assert.Equal(7, read.GetSetting("A/Int", 0));
            Assert.Equal(2.5, read.GetSetting("A/Double", 0.0));
            Assert.True(read.GetSetting("A/Bool", false));
            Assert.Equal("x", read.GetSetting("A/Text", ""));
            // The stored text cannot be parsed as an int, a double or a bool, so each read gives
            // back the default passed in, just as an absent key does.
            Assert.Equal(3, read.GetSetting("A/Bad", 3));
            Assert.Equal(1.5, read.GetSetting("A/Bad", 1.5));
            Assert.True(read.GetSetting("A/Bad", true));
            Assert.Equal(4, read.GetSetting("B/Missing", 4));
        }
    }
}
