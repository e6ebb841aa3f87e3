/*
 * Drives the form's recording and import paths end to end. It writes CSV files through the form's
 * own CreateFile and CSVFile_WriteLine, or by hand for older and foreign layouts, then loads them
 * back with ImportFile. It checks what the import fills in: title, log grid, channel count, unit,
 * start time, rate, plot trace and tip. It also checks that a refused file leaves the form
 * untouched, and that a bad data row stops the load with the earlier rows kept.
 */
using System;
using System.IO;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using General;
using Xunit;

namespace AT4500.Tests
{
    public class HistoryTests
    {
        /// <summary>Records three samples 5 s apart through the program's own CSV writing.</summary>
        static string Record(MainForm form)
        {
            // CreateFile returns 1 on success and leaves the new path in g_sFilePath. The stream
            // opened after it is handed to the form as g_fsWriteCSV, so each CSVFile_WriteLine
            // appends to that file.
            Ui.Get<LabelItem>(form, "lblPath").Text = Ui.TempDir();
            Assert.Equal(1, Ui.Call(form, "CreateFile", "2026-12-13 10:00:00"));
            string sFile = Ui.Get<string>(form, "g_sFilePath");
            using (FileStream fs = new FileStream(sFile, FileMode.Append))
            {
                Ui.Set(form, "g_fsWriteCSV", fs);
                for (int i = 0; i < 3; i++)
                {
                    Ui.Set(form, "g_nBufferPtr", i);
                    // The running-time label supplies each row's timestamp: seconds 00, 05 and 10.
                    // Import later derives a rate of 5 from that spacing.
                    Ui.Get<LabelItem>(form, "lblRunningTime").Text = "2026-12-13 10:00:" + (i * 5).ToString("D2");
                    double[] fValue = new double[32];
                    // Only channel 0 carries a value (20, 21, 22); the other 31 stay zero, so the
                    // file still has 32 channels.
                    fValue[0] = 20 + i;
                    Assert.True((bool)Ui.Call(form, "CSVFile_WriteLine", fValue));
                }
            }
            return sFile;
        }

        /// <summary>
        /// Returns ImportFile's own success flag; any message it shows is read back through
        /// MessageBoxEx.LastText.
        /// </summary>
        static bool Import(MainForm form, string sFile)
        {
            return (bool)Ui.Call(form, "ImportFile", sFile);
        }

        [Fact]
        public void ARecordedFileOpensInBothLanguages()
        {
            MainForm form = Ui.NewForm();
            string sFile = Record(form);
            foreach (int nLCID in new[] { Local.LCID_ENGLISH, Local.LCID_CHINESE })
            {
                // The language is switched through the stored LCID before each import, and the
                // expected tip goes through Local.Text, so each pass compares against that
                // language's half of the text.
                General.ATINI.Reg.SetLCID(nLCID);
                Assert.True(Import(form, sFile));
                Assert.EndsWith(" - " + Path.GetFileName(sFile), form.TitleText);
                Assert.Equal(3, Ui.Get<DataGridViewX>(form, "dgvLoger").RowCount);
                Assert.Equal("32-Ch", Ui.Get<LabelItem>(form, "lblChs").Text);
                Assert.Equal("[°C]", Ui.Get<LabelItem>(form, "lblType_Unit").Text);
                Assert.Equal("2026-12-13 10:00:00", Ui.Get<LabelItem>(form, "lblStartingTime").Text);
                // Rate is not stored as such; it follows from the 5 s gap between the recorded
                // timestamps.
                Assert.Equal(5, form.g_Config.Rate);
                Assert.Equal(3, Ui.Get<AxiPlotLibrary.AxiPlotX>(form, "iPlot").get_Channel(0).Count);
                Assert.Equal(Local.Text("File imported sucessfully_文件导入完成！"), Ui.Get<LabelItem>(form, "lblTip").Text);
            }
            // The stored language is reset to English so that later tests do not start in Chinese.
            General.ATINI.Reg.SetLCID(Local.LCID_ENGLISH);
            Ui.Close(form);
        }

        [Fact]
        public void AnOldLayoutFileOpens()
        {
            MainForm form = Ui.NewForm();
            string sFile = Path.Combine(Ui.TempDir(), "old.csv");
            // An older layout: a Time column followed by CHnnn columns, with no index or elapsed
            // columns. Two rows 2 s apart should give 2 channels and a rate of 2.
            File.WriteAllText(sFile, "Time,CH001,CH002\r\n2026-12-13 10:00:00,1.5,2.5\r\n2026-12-13 10:00:02,1.6,2.6\r\n");
            Assert.True(Import(form, sFile));
            Assert.Equal(2, Ui.Get<DataGridViewX>(form, "dgvLoger").RowCount);
            Assert.Equal("2-Ch", Ui.Get<LabelItem>(form, "lblChs").Text);
            Assert.Equal(2, form.g_Config.Rate);
            Ui.Close(form);
        }

        [Fact]
        public void AForeignFileIsRefusedAndABadRowEndsTheLoad()
        {
            MainForm form = Ui.NewForm();
            string sTitle = form.TitleText;
            string sFile = Path.Combine(Ui.TempDir(), "foreign.csv");
            File.WriteAllText(sFile, "a,b,c\r\n1,2,3\r\n");
            Assert.False(Import(form, sFile));
            Assert.Equal("The specified file is invalid!\nLine:1", MessageBoxEx.LastText);
            Assert.Equal(sTitle, form.TitleText);
            Assert.Equal(0, Ui.Get<DataGridViewX>(form, "dgvLoger").RowCount);
            // A line with no commas at all is refused at the same point.
            File.WriteAllText(sFile, "a b c\r\n");
            Assert.False(Import(form, sFile));
            Assert.Equal("The specified file is invalid!\nLine:1", MessageBoxEx.LastText);

            sFile = Record(form);
            // The appended row has only one value where the recorded rows carry 32, so it is
            // rejected. It is data index 3, the zero-based fourth row, and the three good rows
            // stay loaded.
            File.AppendAllText(sFile, "3,00:00:15,2026-12-13 10:00:15,1.0\r\n");
            Import(form, sFile);
            Assert.Equal("The Data are invalid!\nData Index:3", MessageBoxEx.LastText);
            Assert.Equal(3, Ui.Get<DataGridViewX>(form, "dgvLoger").RowCount);
            Ui.Close(form);
        }
    }
}
