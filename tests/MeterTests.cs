using System.Drawing;
using System.IO.Ports;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace AT4500.Tests
{
    public class MeterTests
    {
        [Fact]
        public void ReconnectOnTheChosenPortSyncsAndTheNextStartConnectsByItself()
        {
            using (new Meter())
            {
                MainForm form = Ui.NewForm();
                Assert.Equal("Offline", Ui.Get<LabelItem>(form, "lblSta").Text);
                Ui.Click(form, "btnScan_Click");
                // Selecting the simulator's port before reconnecting is what makes the connection
                // target that port.
                Ui.Select(form, "cbiPorts", Meter.APP);
                Ui.Click(form, "btnReConnect_Click");

                LabelItem lblSta = Ui.Get<LabelItem>(form, "lblSta");
                Assert.Equal("Online", lblSta.Text);
                Assert.Equal(Color.Green, lblSta.BackColor);
                Assert.StartsWith("AT4532 ", form.Text);
                Assert.EndsWith("AT4532 V1.00", Ui.Get<LabelItem>(form, "lblInsVer").Text);
                // The live connection shows "32-CH" in upper case, while an imported file shows
                // "32-Ch".
                Assert.Equal("32-CH", Ui.Get<LabelItem>(form, "lblChs").Text);
                Assert.Equal("K[°C]", Ui.Get<LabelItem>(form, "lblType_Unit").Text);
                DataGridViewX grid = Ui.Get<DataGridViewX>(form, "gridResult");
                Assert.Equal("K", grid["type0", 1].Value);
                // The tooltip shows the limits read from the meter, here 0 to 100 for channel 1.
                Assert.StartsWith("CH1: [0,100]", grid["result0", 1].ToolTipText);
                Ui.Close(form);

                // Reopening with NewForm(false), as the tests do to check what a first form kept,
                // should come up online without a reconnect click.
                form = Ui.NewForm(false);
                Assert.Equal("Online", Ui.Get<LabelItem>(form, "lblSta").Text);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ScanListsTheSerialPorts()
        {
            using (new Meter())
            {
                MainForm form = Ui.NewForm();
                Ui.Click(form, "btnScan_Click");
                // The simulator's port must be among those found by the scan, and reconnecting is
                // enabled once any port is listed.
                Assert.Contains(Meter.APP, form.g_ComPort.sPortList);
                Assert.True(Ui.Get<ButtonItem>(form, "btnReConnect").Enabled);
                Assert.StartsWith("Scaned several serial ports", Ui.Get<LabelItem>(form, "lblTip").Text);
                Ui.Close(form);
            }
        }

        [Fact]
        public void AnotherBaudRateReopensThePort()
        {
            using (new Meter())
            {
                MainForm form = Ui.Connected();
                Ui.Select(form, "cbiBaud", "9600");
                Assert.Equal(9600, form.g_Config.nBaud);
                // m_Port is read from the port wrapper to confirm it was reopened at the new rate.
                // Querying the channel count afterwards shows that the meter still answers.
                SerialPort port = Ui.Get<SerialPort>(form.g_ComPort, "m_Port");
                Assert.True(port.IsOpen);
                Assert.Equal(9600, port.BaudRate);
                Assert.Equal(32, form.g_ComPort.AT45_GetChannels());
                Ui.Close(form);
            }
        }

        [Fact]
        public void TypeAndUnitSetsReachTheMeter()
        {
            using (new Meter())
            {
                MainForm form = Ui.Connected();
                Ui.Select(form, "cbiType", "J");
                Assert.Equal("Set Type OK", Ui.Get<LabelItem>(form, "lblTip").Text);
                Ui.Select(form, "cbiUnit", "°F");
                Assert.Equal("Set Unit OK", Ui.Get<LabelItem>(form, "lblTip").Text);
                Assert.Equal("J[°F]", Ui.Get<LabelItem>(form, "lblType_Unit").Text);

                // The settings are read back from the meter itself. It reports the unit as "F",
                // while the combo and label show °F.
                Assert.True(form.g_ComPort.AT45_GetType() && form.g_ComPort.AT45_GetUnit());
                Assert.Equal("J", form.g_ComPort.s45_Type);
                Assert.Equal("F", form.g_ComPort.s45_Unit);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ARefusedSetShowsTheErrorBox()
        {
            using (new Meter("--locked"))
            {
                MainForm form = Ui.Connected();
                Ui.Select(form, "cbiUnit", "°F");
                // When the meter refuses the set, an error box is shown, the tip turns red and the
                // type/unit label keeps its old value.
                Assert.Equal("Error: Cannot Set Unit.", MessageBoxEx.LastText);
                Assert.Equal(Color.Red, Ui.Get<LabelItem>(form, "lblTip").ForeColor);
                Assert.Equal("K[°C]", Ui.Get<LabelItem>(form, "lblType_Unit").Text);
                Ui.Close(form);
            }
        }

        [Fact]
        public void ReconnectGoesOfflineWhenTheMeterOrItsPortIsGone()
        {
            MainForm form;
            using (Meter meter = new Meter())
            {
                form = Ui.Connected();
                // The port still exists but nothing answers on it, which gives one tip.
                meter.StopSim();
                Ui.Click(form, "btnReConnect_Click");
                Assert.Equal("Offline", Ui.Get<LabelItem>(form, "lblSta").Text);
                Assert.Equal("Instument not Found!", Ui.Get<LabelItem>(form, "lblTip").Text);
            }
            // Once the Meter is disposed the port itself is gone, which gives a different tip.
            Ui.Click(form, "btnReConnect_Click");
            Assert.Equal("Offline", Ui.Get<LabelItem>(form, "lblSta").Text);
            Assert.Equal("Serial Port Not Found!", Ui.Get<LabelItem>(form, "lblTip").Text);
            Ui.Close(form);
        }
    }
}
