using System.Drawing;
using System.IO;
using System.Linq;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AT4500.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// Points the output path at a fresh temp directory before starting, so the AUTO and
        /// AUTO_FULL folders each test checks start out empty.
        /// </summary>
        static string StartLogging(MainForm form)
        {
            string sDir = Ui.TempDir();
            Ui.Get<LabelItem>(form, "lblPath").Text = sDir;
            Ui.Click(form, "biStart_Click");
            return sDir;
        }

        static void StopLogging(MainForm form)
        {
            // The same handler that started logging stops it on a second call.
            Ui.Click(form, "biStart_Click");
            // the streams close on a 2 s one-shot timer
            Ui.Pump(() => false, 2500);
        }

        static int DataLines(string sFile)
        {
            // Counts the lines after the header that begins with "No,". With three data rows,
            // SkipWhile leaves four lines and the result is 3. A file with no such header gives
            // -1.
            return File.ReadAllLines(sFile).SkipWhile(s => !s.StartsWith("No,")).Count() - 1;
        }

        [Fact]
        public void StartLogsToCsvAndTheDisplaysThenStopUnlocks()
        {
            using (new Meter("--open 5"))
            {
                MainForm form = Ui.Connected();
                string sDir = StartLogging(form);
                DataGridViewX dgvLoger = Ui.Get<DataGridViewX>(form, "dgvLoger");
                // Ui.Pump keeps the message loop running until the condition holds or 10 s pass,
                // and returns whether it held.
                Assert.True(Ui.Pump(() => dgvLoger.RowCount >= 3, 10000));

                // While logging, the rate combo and the communication tab stay disabled so that
                // the settings cannot change mid-file.
                Assert.False(Ui.Get<ComboBoxItem>(form, "cbiRate").Enabled);
                Assert.False(Ui.Get<RibbonTabItem>(form, "rtiComSet").Enabled);
                DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
                // The result cell must hold text that parses as a number; Parse throws otherwise
                // and the test fails.
                double.Parse((string)grid["result0", 1].Value);
                Assert.Equal("OPEN", grid["result0", 5].Value);
                Assert.StartsWith("CH", Ui.Get<LabelItem>(form, "lblMax1").Text);
                Assert.True(Ui.Get<AxiPlotLibrary.AxiPlotX>(form, "iPlot").get_Channel(0).Count >= 3);
                // Row 2 reads 00:00:02, so rows are expected one second apart, counting from zero.
                Assert.Equal("00:00:02", dgvLoger["Elapsed", 2].FormattedValue);
                Assert.StartsWith("[AUTO_0001.CSV] @", Ui.Get<LabelItem>(form, "lblTip").Text);

                // Closing is refused while logging: the form stays undisposed and a message box
                // explains why.
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.StartsWith("Cannot be closed while logging.", MessageBoxEx.LastText);

                StopLogging(form);
                Assert.True(Ui.Get<ComboBoxItem>(form, "cbiRate").Enabled);
                Assert.True(Ui.Get<RibbonTabItem>(form, "rtiComSet").Enabled);
                string sFile = Path.Combine(sDir, "AUTO", "AUTO_0001.CSV");
                // The first line of the stopped file names the file itself. The data-line count
                // must match the grid exactly, so no shown sample may be lost when the stream
                // closes.
                Assert.StartsWith("FileName,AUTO_0001.CSV,", File.ReadAllLines(sFile)[0]);
                Assert.Equal(dgvLoger.RowCount, DataLines(sFile));
                Ui.Close(form);
            }
        }

        [Fact]
        public void StartWhileATickBoxIsStillInEditLogsToOneFile()
        {
            using (new Meter())
            {
                MainForm form = Ui.Connected();
                DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
                // as a click leaves it: current, in edit, changed and not committed
                grid.CurrentCell = grid["en0", 6];
                // The edit is started, given a new value and marked dirty, but never committed.
                // Starting from this state must still produce exactly one output file.
                grid.BeginEdit(false);
                ((System.Windows.Forms.IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = false;
                grid.NotifyCurrentCellDirty(true);
                string sDir = StartLogging(form);
                DataGridViewX dgvLoger = Ui.Get<DataGridViewX>(form, "dgvLoger");
                Assert.True(Ui.Pump(() => dgvLoger.RowCount >= 2, 10000));
                StopLogging(form);

                Assert.Single(Directory.GetFiles(Path.Combine(sDir, "AUTO")));
                Ui.Close(form);
            }
        }

        [Fact]
        public void SplitRollsOverKeepsTheNewestFilesAndGrowsTheFullFile()
        {
            using (new Meter())
            {
                MainForm form = Ui.Connected();
                // With a 10 s split, at least 12 rows pass the first boundary, and nFileKeep of 1
                // keeps only the newer split file. The AUTO_FULL copy must still hold every row.
                Ui.Select(form, "cbiSplit", "10 s");
                form.g_Config.nFileKeep = 1;
                string sDir = StartLogging(form);
                DataGridViewX dgvLoger = Ui.Get<DataGridViewX>(form, "dgvLoger");
                Assert.True(Ui.Pump(() => dgvLoger.RowCount >= 12, 20000));
                StopLogging(form);

                Assert.Equal(new[] { "AUTO_0002.CSV" }, Directory.GetFiles(Path.Combine(sDir, "AUTO")).Select(Path.GetFileName));
                Assert.Equal(dgvLoger.RowCount, DataLines(Path.Combine(sDir, "AUTO_FULL", "AUTO_0001.CSV")));
                Ui.Close(form);
            }
        }

        [Fact]
        public void PullingTheMeterStopsLoggingAndKeepsTheSamples()
        {
            using (Meter meter = new Meter())
            {
                MainForm form = Ui.Connected();
                string sDir = StartLogging(form);
                DataGridViewX dgvLoger = Ui.Get<DataGridViewX>(form, "dgvLoger");
                Assert.True(Ui.Pump(() => dgvLoger.RowCount >= 2, 10000));
                // The simulated meter stops answering mid-run. The fetch timer turning off marks
                // that logging has ended; the extra 2.5 s lets the delayed close finish before the
                // file is read.
                meter.StopSim();
                System.Timers.Timer fetch = Ui.Get<System.Timers.Timer>(form, "g_FetchTimer");
                Assert.True(Ui.Pump(() => !fetch.Enabled, 5000));
                Ui.Pump(() => false, 2500);

                Assert.Equal("Offline", Ui.Get<LabelItem>(form, "lblSta").Text);
                Assert.Equal("Instument not Found!", Ui.Get<LabelItem>(form, "lblTip").Text);
                Assert.True(Ui.Get<ComboBoxItem>(form, "cbiRate").Enabled);
                // Every row shown before the meter was lost must also be in the file.
                Assert.Equal(dgvLoger.RowCount, DataLines(Path.Combine(sDir, "AUTO", "AUTO_0001.CSV")));
                Ui.Close(form);
            }
        }

        [Fact]
        public void AFullBufferStopsLoggingAndKeepsTheSamples()
        {
            using (new Meter("--channels 8"))
            {
                MainForm form = Ui.Connected();
                string sDir = StartLogging(form);
                DataGridViewX dgvLoger = Ui.Get<DataGridViewX>(form, "dgvLoger");
                Assert.True(Ui.Pump(() => dgvLoger.RowCount >= 2, 10000));
                // as a long run leaves it: a log row for every slot of the buffer
                dgvLoger.RowCount = Const.TOTAL_BUFFER;
                System.Timers.Timer fetch = Ui.Get<System.Timers.Timer>(form, "g_FetchTimer");
                Assert.True(Ui.Pump(() => !fetch.Enabled, 5000));
                Ui.Pump(() => false, 2500);

                Assert.Equal("Memory OF!", Ui.Get<LabelItem>(form, "lblTip").Text);
                Assert.True(Ui.Get<ComboBoxItem>(form, "cbiRate").Enabled);
                // Only a lower bound is checked here, because the grid count was set by hand and
                // no longer matches the file.
                Assert.True(DataLines(Path.Combine(sDir, "AUTO", "AUTO_0001.CSV")) >= 2);
                Ui.Close(form);
            }
        }

        [Fact]
        public void MonitorWindowFollowsItsChannel()
        {
            MainForm form = Ui.NewForm();
            // The grid's first row is a module head, so row 2 is the second channel and opens
            // g_FormChannel[1].
            Ui.Cell(form, "GridResult_CellContentDoubleClick", "result0", 2);
            SingleChannel monitor = form.g_FormChannel[1];
            Assert.True(monitor.Visible);
            // limits -200..1800 when none were read; the result label follows each sample
            double[] fValue = new double[32];
            // Index 1 feeds the channel watched by the monitor, so its label reads 25.0.
            fValue[1] = 25;
            Ui.Call(form, "UpdateResultGrid", fValue);
            Assert.Equal("25.0", monitor.lblResult.Text);
            Assert.Equal("OK", Ui.Get<System.Windows.Forms.Label>(monitor, "lblPass").Text);
            Ui.Close(form);
        }

        [Fact]
        public void ResultCellsFollowTheLimitsAndMarkChanges()
        {
            using (new Meter())
            {
                MainForm form = Ui.Connected();
                DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
                double[] fValue = new double[32];
                // Result rows are offset by the module head: fValue[n] shows on row n+1. With
                // limits 0 to 100, 150 and -5 are out of range and red, 50 is in range and black,
                // and 2200 is shown as OPEN.
                fValue[0] = 150; fValue[1] = 50; fValue[2] = 2200; fValue[3] = -5;
                Ui.Call(form, "UpdateResultGrid", fValue);
                Assert.Equal(Color.Red, grid["result0", 1].Style.BackColor);
                Assert.Equal(Color.White, grid["result0", 1].Style.ForeColor);
                Assert.Equal(Color.Black, grid["result0", 2].Style.BackColor);
                Assert.Equal("OPEN", grid["result0", 3].Value);
                Assert.Equal(Color.Red, grid["result0", 4].Style.BackColor);
                // The max label names the highest channel and its value with one decimal.
                Assert.Equal("CH1\r\n150.0", Ui.Get<LabelItem>(form, "lblMax1").Text);

                // Rows 2 and 4 both change between samples, yet only row 2's channel cell is
                // expected dim grey; row 4's stays black.
                fValue[1] = 51; fValue[3] = -4.5;
                Ui.Call(form, "UpdateResultGrid", fValue);
                Assert.Equal(Color.DimGray, grid["ch0", 2].Style.BackColor);
                Assert.Equal(Color.Black, grid["ch0", 4].Style.BackColor);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ManyChannelsBelow115200NarrowTheRatesToGroup3()
        {
            using (new Meter("--channels 72"))
            {
                MainForm form = Ui.NewForm();
                // 72 channels at 9600 baud, below 115200, should make the rate list start at
                // G_RATE[3] once logging starts.
                form.g_Config.sComPort = Meter.APP;
                form.g_Config.nBaud = 9600;
                Ui.Click(form, "btnReConnect_Click");
                Ui.Get<LabelItem>(form, "lblPath").Text = Ui.TempDir();
                Ui.Click(form, "biStart_Click");
                Assert.Equal(Const.G_RATE[3].ID, ((General.type.ITEM)((DevComponents.Editors.ComboItem)Ui.Get<ComboBoxItem>(form, "cbiRate").Items[0]).Value).ID);
                StopLogging(form);
                Ui.Close(form);
            }
        }
    }
}
