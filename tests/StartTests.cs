/*
 * Checks the start-up state of a new form with no meter present: offline status, the result grid
 * layout, and a config file that is written on close and reloaded by the next form. A config file
 * that cannot be read is replaced by defaults carrying the current CONFIG_VER.
 */
using System.Drawing;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AT4500.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartsOfflineWithItsWindowAndKeepsTheConfig()
        {
            MainForm form = Ui.NewForm();
            LabelItem lblSta = Ui.Get<LabelItem>(form, "lblSta");
            Assert.Equal("Offline", lblSta.Text);
            Assert.Equal(Color.Red, lblSta.BackColor);
            Assert.Equal("Serial Port Not Found!", Ui.Get<LabelItem>(form, "lblTip").Text);
            Assert.True(Ui.Get<RibbonTabItem>(form, "rtiComSet").Checked);
            // 32 channels in modules of 8, 16 to a column: a row per channel and a head row per module
            DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
            // 32 channels in two columns of 16 give 16 channel rows plus 2 module head rows each,
            // so 18 rows.
            Assert.Equal(18, grid.RowCount);
            // Column 1 starts with module 3. Row 9 is module 4's head, and rows 10 to 17 hold
            // channels 25 to 32, so row 17 reads 032.
            Assert.Equal("MODULE 4", grid["result1", 9].Value);
            Assert.Equal("032", grid["ch1", 17].Value);
            form.g_Config.nTraceWidth = 3;
            Ui.Close(form);

            // Closing the form writes the config file; the next form reads trace width 3 back from
            // it.
            Assert.True(File.Exists(Ui.ConfigFile));
            form = Ui.NewForm(false);
            Assert.Equal(3, form.g_Config.nTraceWidth);
            Ui.Close(form);

            // a file that can't be read gives way to defaults
            File.WriteAllText(Ui.ConfigFile, "not a config");
            form = Ui.NewForm(false);
            // The defaults give a trace width of 1 and the current config version.
            Assert.Equal(1, form.g_Config.nTraceWidth);
            Assert.Equal(Const.CONFIG_VER, form.g_Config.APP_VER);
            Ui.Close(form);
        }
    }
}
