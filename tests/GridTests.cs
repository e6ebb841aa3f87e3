using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AT4500.Tests
{
    /// <summary>
    /// These tests run one at a time because the harness assembly attribute turns off parallel
    /// runs. They share the config file next to the executable, the fixed meter port and the static
    /// MessageBoxEx settings.
    /// </summary>
    public class GridTests
    {
        static AxiPlotLibrary.AxiPlotX Plot(MainForm form)
        {
            return Ui.Get<AxiPlotLibrary.AxiPlotX>(form, "iPlot");
        }

        [Fact]
        public void TickBoxesShowAndHideChannelsAndTheHeadRowTheModule()
        {
            MainForm form = Ui.NewForm();
            DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
            // A value is written first, so the blank cell asserted below shows that hiding the
            // channel clears its result.
            grid["result0", 1].Value = "12.3";
            grid["en0", 1].Value = false;
            Ui.Cell(form, "GridResult_CellContentClick", "en0", 1);
            Assert.False(Plot(form).get_Channel(0).Visible);
            Assert.Equal("", grid["result0", 1].Value);
            // A later update with 32 readings must not refill the hidden channel's cell. The
            // double[] is not an object[], so Call passes it as the single argument.
            Ui.Call(form, "UpdateResultGrid", new double[32]);
            Assert.Equal("", grid["result0", 1].Value);

            grid["en0", 1].Value = true;
            Ui.Cell(form, "GridResult_CellContentClick", "en0", 1);
            Assert.True(Plot(form).get_Channel(0).Visible);

            // Unticking row 9 must hide channel indexes 8 to 15, eight channels, while index 16
            // stays visible. This relies on the grid's default layout for a fresh config.
            grid["en0", 9].Value = false;
            Ui.Cell(form, "GridResult_CellContentClick", "en0", 9);
            for (int ch = 8; ch < 16; ch++) Assert.False(Plot(form).get_Channel(ch).Visible);
            Assert.True(Plot(form).get_Channel(16).Visible);
            Ui.Close(form);
        }

        [Fact]
        public void AHeadRowTickCoversAModuleOfTenAndStopsAtTheLastChannel()
        {
            using (new Meter("--channels 30"))
            {
                // modules of 10, 20 to a column: the second column holds 21..30 and then empty rows
                MainForm form = Ui.Connected();
                DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
                grid["en0", 0].Value = false;
                Ui.Cell(form, "GridResult_CellContentClick", "en0", 0);
                for (int ch = 0; ch < 10; ch++) Assert.False(Plot(form).get_Channel(ch).Visible);
                Assert.True(Plot(form).get_Channel(10).Visible);

                // Row 11 of the second column is one of the empty rows below channel 30, so
                // unticking it must leave the last channel, index 29, visible.
                grid["en1", 11].Value = false;
                Ui.Cell(form, "GridResult_CellContentClick", "en1", 11);
                Assert.True(Plot(form).get_Channel(29).Visible);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ClickingAChannelNumberThickensItsTrace()
        {
            MainForm form = Ui.NewForm();
            // Row 2 of column ch0 maps to channel index 1. Only that trace grows, to the
            // configured width plus 2.
            Ui.Cell(form, "GridResult_CellContentClick", "ch0", 2);
            Assert.Equal(form.g_Config.nTraceWidth + 2, Plot(form).get_Channel(1).TraceLineWidth);
            Assert.Equal(form.g_Config.nTraceWidth, Plot(form).get_Channel(0).TraceLineWidth);
            Ui.Close(form);
        }

        [Fact]
        public void DoubleClickingAChannelNumberChangesItsColourForGood()
        {
            MainForm form = Ui.NewForm();
            // answers the colour dialog with OK; its colour starts black
            Timer timer = new Timer() { Interval = 300, Enabled = true };
            timer.Tick += (s, e) =>
            {
                // ToArray copies the open forms before any is answered, because closing a modal
                // form can change Application.OpenForms during the enumeration.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    f.DialogResult = DialogResult.OK;
            };
            Ui.Cell(form, "GridResult_CellContentDoubleClick", "ch0", 1);
            // The timer is disposed as soon as the handler returns, so it cannot answer dialogs
            // later in the test.
            timer.Dispose();
            DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
            // Accepting the dialog's starting colour, black, must recolour the number cell, the
            // result cell and the trace.
            Assert.Equal(Color.Black.ToArgb(), grid["ch0", 1].Style.ForeColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), grid["result0", 1].Style.ForeColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), Plot(form).get_Channel(0).Color.ToArgb());
            Ui.Close(form);

            // A second form that keeps the file saved by Close must find 0 stored as channel 0's
            // colour.
            form = Ui.NewForm(false);
            Assert.Equal(0, form.g_Config.ChannelColor[0]);
            Ui.Close(form);
        }

        [Fact]
        public void DoubleClickingANameCellRenamesTheChannel()
        {
            MainForm form = Ui.NewForm();
            // The rename dialog is read from the form's field and confirmed by calling btnOK_Click
            // directly instead of pressing the button.
            Ui.Cell(form, "GridResult_CellContentDoubleClick", "name0", 1);
            ModifyName dialog = Ui.Get<ModifyName>(form, "g_FormModifyName");
            Ui.Get<TextBox>(dialog, "txtName").Text = "Oven";
            Ui.Click(dialog, "btnOK_Click");
            DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
            Assert.Equal("Oven", grid["name0", 1].Value);
            Assert.StartsWith("Oven\n", grid["name0", 1].ToolTipText);
            Assert.Equal("Oven", form.g_Config.ChannelName[0]);

            // a fixed type gives no type dialog
            Ui.Cell(form, "GridResult_CellContentDoubleClick", "type0", 1);
            Assert.Null(Ui.Get<ModifyType>(form, "g_FormModifyType"));
            Ui.Close(form);
        }

        [Fact]
        public void InVarModeDoubleClickingATypeCellSetsTheChannelsType()
        {
            using (new Meter("--var"))
            {
                MainForm form = Ui.Connected();
                Ui.Cell(form, "GridResult_CellContentDoubleClick", "type0", 1);
                ModifyType dialog = Ui.Get<ModifyType>(form, "g_FormModifyType");
                Ui.Get<ComboBox>(dialog, "cbType").SelectedItem = "10mV";
                Ui.Click(dialog, "btnOK_Click");

                Assert.Equal("10mV", Ui.Get<DataGridViewX>(form, "gridResult")["type0", 1].Value);
                Assert.Equal("CH1[10mV]", Ui.Get<DataGridViewX>(form, "dgvLoger").Columns[3].HeaderText);
                // FormatResult for channel 0 must round 1.23456 to three decimals, giving 1.235,
                // after the 10mV type is set.
                Assert.Equal("1.235", Ui.Call(form, "FormatResult", 0, 1.23456));
                // AT45_GetType must return true, and afterwards the port's type list must hold
                // 10mV for channel 0.
                Assert.True(form.g_ComPort.AT45_GetType());
                Assert.Equal("10mV", form.g_ComPort.s45_ChTypeList[0]);
                Ui.Close(form);
            }
        }
    }
}
