/*
 * Checks the settings panels and whether they persist. Each test changes settings through combo
 * selections or handlers and checks their effect on the plot axes and channels, the grid, the file
 * naming or the style. It then closes the form and reopens it with NewForm(false) to confirm the
 * values were kept. File naming is checked by calling CreateFile directly and looking at which
 * file appears.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using General;
using iPlotLibrary;
using Xunit;

namespace AT4500.Tests
{
    public class SettingsTests
    {
        static int[] IDs(MainForm form, string sCombo)
        {
            // Reads the ITEM IDs behind a combo's entries, so the tests can check which options
            // are offered without relying on display text.
            return Ui.Get<ComboBoxItem>(form, sCombo).Items.Cast<ComboItem>().Select(item => ((General.type.ITEM)item.Value).ID).ToArray();
        }

        [Fact]
        public void MeasTabSettingsShowOnThePlotAndAreKept()
        {
            MainForm form = Ui.NewForm();
            AxiPlotLibrary.AxiPlotX plot = Ui.Get<AxiPlotLibrary.AxiPlotX>(form, "iPlot");
            // A 10 s rate should leave only divisions and splits longer than 10 s; the split list
            // also keeps its 0 entry.
            Ui.Select(form, "cbiRate", "10 s");
            Assert.True(IDs(form, "cbiDiv").All(id => id > 10));
            Assert.True(IDs(form, "cbiSplit").All(id => id > 10 || id == 0));
            Ui.Select(form, "cbiDiv", "5 min");
            // Division times are applied in OA time units: 5 min is 300 × OATime_1s.
            Assert.Equal(300 * Const.OATime_1s, plot.get_XAxis(0).Span, 9);
            Ui.Select(form, "cbiLower", "50");
            // With the lower limit at 50, the upper list is expected to start at 100.
            Assert.Equal(100, IDs(form, "cbiUpper")[0]);
            Ui.Select(form, "cbiUpper", "300");
            Assert.Equal(50, plot.get_YAxis(0).Min);
            // The Y axis is set as a minimum and a span: 300 - 50 = 250.
            Assert.Equal(250, plot.get_YAxis(0).Span);
            Ui.Select(form, "cbiLower_V", "-1");
            Ui.Select(form, "cbiUpper_V", "1");
            Assert.Equal(-1, plot.get_YAxis(1).Min);
            Assert.Equal(2, plot.get_YAxis(1).Span);
            Ui.Select(form, "cbiSplit", "1 h");
            // The file-count combo is enabled for a 1 h split and disabled for a 1 day split.
            Assert.True(Ui.Get<ComboBoxItem>(form, "cbiFiles").Enabled);
            Ui.Select(form, "cbiSplit", "1 day");
            Assert.False(Ui.Get<ComboBoxItem>(form, "cbiFiles").Enabled);
            Ui.Select(form, "cbiTraceWidth", "3");
            // Trace settings are applied to every plot channel, so channel 5 is used as a sample.
            Assert.Equal(3, plot.get_Channel(5).TraceLineWidth);
            Ui.Select(form, "cbiLineStyle", "Step");
            Assert.Equal(TxiPlotInterpolationStyle.iisStep, plot.get_Channel(5).InterpolationStyle);
            Ui.Select(form, "cbiTrackStyle", "Page");
            Assert.Equal(TxiPlotTrackingStyle.itsScrollPage, plot.get_XAxis(0).TrackingStyle);
            Ui.Select(form, "cbiXTime", "Elapsed");
            // The elapsed X-time format hides log column 2 and switches the X axis to elapsed
            // format.
            Assert.False(Ui.Get<DataGridViewX>(form, "dgvLoger").Columns[2].Visible);
            Assert.True(plot.get_XAxis(0).ElapsedFormat);
            Ui.Close(form);

            form = Ui.NewForm(false);
            Assert.Equal("10 s", Ui.Get<ComboBoxItem>(form, "cbiRate").Text);
            Assert.Equal("5 min", Ui.Get<ComboBoxItem>(form, "cbiDiv").Text);
            Assert.Equal("1 day", Ui.Get<ComboBoxItem>(form, "cbiSplit").Text);
            Assert.Equal("300", Ui.Get<ComboBoxItem>(form, "cbiUpper").Text);
            Assert.Equal("Elapsed", Ui.Get<ComboBoxItem>(form, "cbiXTime").Text);
            // After reopening in elapsed format, the X span is expected as a plain 300 rather than
            // 300 × OATime_1s.
            Assert.Equal(300, Ui.Get<AxiPlotLibrary.AxiPlotX>(form, "iPlot").get_XAxis(0).Span);
            Ui.Close(form);
        }

        [Fact]
        public void PrefixAndSuffixNameTheNextFile()
        {
            MainForm form = Ui.NewForm();
            TextBoxItem txtPreffix = Ui.Get<TextBoxItem>(form, "txtPreffix");
            Assert.False(txtPreffix.Enabled);
            Ui.Click(form, "biModifyFileName_Click");
            Assert.True(txtPreffix.Enabled);
            KeyPressEventArgs key = new KeyPressEventArgs('/');
            // The key-press handler marks '/' as handled, which keeps it out of the prefix.
            Ui.Call(form, "txtPreffix_KeyPress", null, key);
            Assert.True(key.Handled);

            string sDir = Ui.TempDir();
            Ui.Get<LabelItem>(form, "lblPath").Text = sDir;
            txtPreffix.Text = "OVEN";
            Ui.Select(form, "cbiSuffix", "Time");
            // A Time suffix creates a folder named after the prefix and a file named from the
            // timestamp, with ':' replaced by '-'.
            Assert.Equal(1, Ui.Call(form, "CreateFile", "2026-12-13 10:00:00"));
            Assert.True(File.Exists(Path.Combine(sDir, "OVEN", "OVEN_2026-12-13 10-00-00.CSV")));

            // A blank prefix is replaced by AUTO. Number suffixes continue from the highest
            // existing number, so 0007 leads to 0008.
            txtPreffix.Text = " ";
            Ui.Select(form, "cbiSuffix", "Number");
            Directory.CreateDirectory(Path.Combine(sDir, "AUTO"));
            File.WriteAllText(Path.Combine(sDir, "AUTO", "AUTO_0007.CSV"), "");
            Assert.Equal(1, Ui.Call(form, "CreateFile", "2026-12-13 10:00:00"));
            Assert.Equal("AUTO", txtPreffix.Text);
            Assert.True(File.Exists(Path.Combine(sDir, "AUTO", "AUTO_0008.CSV")));
            File.WriteAllText(Path.Combine(sDir, "AUTO", "AUTO_9999.CSV"), "");
            // With 9999 already present, CreateFile returns -1 and no further number is tried.
            Assert.Equal(-1, Ui.Call(form, "CreateFile", "2026-12-13 10:00:00"));
            Ui.Close(form);
        }

        [Fact]
        public void SkinAndLanguageApplyAndAreKept()
        {
            MainForm form = Ui.NewForm();
            Ui.Select(form, "cbiSkins", "Office 2010 Black");
            Assert.Equal(eStyle.Office2010Black, Ui.Get<StyleManager>(form, "styleManager").ManagerStyle);
            // Switching to Chinese relabels the ribbon and panel titles at once.
            Ui.Select(form, "cbiLang", "中文");
            Assert.Equal("文件", Ui.Get<RibbonTabItem>(form, "rtiFile").Text);
            Assert.Equal("结果", Ui.Get<ExpandablePanel>(form, "PanelRight").TitleText);
            Ui.Close(form);

            // The language goes to the registry under HKCU Software\AT4500 rather than the config
            // file.
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\AT4500"))
                Assert.Equal(Local.LCID_CHINESE, key.GetValue("LCID"));
            form = Ui.NewForm(false);
            // The reopened config holds Style 5 for the chosen skin.
            Assert.Equal(5, form.g_Config.Style);
            Ui.Close(form);
        }

        [Fact]
        public void CollapsedPanelsRelayTheGridAndAreKept()
        {
            MainForm form = Ui.NewForm();
            Ui.Get<ExpandablePanel>(form, "PanelBottom").Expanded = false;
            // Collapsing the bottom panel updates the config flag through the panel's own event.
            // The grid is then laid out again with 24 channels to a column.
            Assert.False(form.g_Config.bPanelBottom);
            // with the log panel closed a grid column holds three modules
            Assert.Equal(24, form.m_nGridChannels);
            Ui.Close(form);

            form = Ui.NewForm(false);
            Assert.False(Ui.Get<ExpandablePanel>(form, "PanelBottom").Expanded);
            Ui.Close(form);
        }
    }
}
