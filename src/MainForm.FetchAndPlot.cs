/*
 * Runs live logging and the chart for the main form. A pool-thread timer fires repeatedly, skips
 * ticks until the configured rate has passed, fetches all channels from the port and hands each
 * sample to the UI thread through Invoke. The first tick runs Start instead. The Plot methods
 * build the iPlot axes and channels from g_Config and m_sTypeList, putting voltage types on the
 * right Y axis, and Plot_Update appends one buffered sample to each trace.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using iPlotLibrary;

using DC = General.Convert;

namespace AT4500
{
    public partial class MainForm : OfficeForm
    {
        #region ■ CSV file words
        const string FILE_FILENAME = "FileName";
        const string FILE_IDN = "IDN";
        const string FILE_TRIGGER_TIME = "TriggerTime";
        const string FILE_CHANNELS = "Channels";
        const string FILE_TYPE = "Type";
        const string FILE_UNIT = "Unit";
        const string FILE_NO = "No";
        const string FILE_ELAPSEDTIME = "Elapsed";
        const string FILE_DATETIME = "Time";
        #endregion

        #region ■ Result grid sizes
        const int M_nRowHeight = 30;
        const int M_nColChWidth = 40;
        const int M_nColNameWidth = 70;
        const int M_nColEnWidth = 22;
        const int M_nColTypeWidth = 50;
        const int M_nColResultWidth = 90;
        const float M_fChFontSize = 13f;
        const float M_fNameFontSize = 12f;
        const float M_fResultFontSize = 16f;
        #endregion

        #region ■ Fetch
        /// <summary>
        /// Holds 1 while a tick runs. Interlocked.Exchange makes an overlapping timer callback
        /// return at once instead of fetching at the same time, and the finally block resets the
        /// flag.
        /// </summary>
        int g_nFetchBusy = 0;

        void InitFetchTimer()
        {
            g_FetchTimer.Elapsed += new System.Timers.ElapsedEventHandler(FetchTimer_Elapsed);
        }

        /// <summary>
        /// Runs every 100 ms on a pool thread while logging: shows the time, starts the file on the
        /// first tick, and every Rate seconds fetches all channels and hands the sample to the UI.
        /// </summary>
        void FetchTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //上一次还没有结束
            if (Interlocked.Exchange(ref g_nFetchBusy, 1) == 1) return;
            try
            {
                DateTime dtNow = DateTime.Now;
                // Drops the fraction of a second before converting, so 10:15:07.830 becomes
                // 10:15:07. The shown clock and the rate check then work in whole seconds.
                double fNow = dtNow.AddTicks(-(dtNow.Ticks % TimeSpan.TicksPerSecond)).ToOADate();
                Invoke(new UpdateState(() => lblRunningTime.Text = DC.OATimeToString(fNow)));
                // A zero g_fLastOATime marks the first tick. FirstTick runs on the UI thread, and
                // a false result ends the tick without fetching.
                if (g_fLastOATime == 0)
                {
                    if (!(bool)Invoke(new Func<bool>(FirstTick))) return;
                }
                // A sample whose log row tmUpdateGrid has not added yet would be overwritten by the next.
                else if (tmUpdateGrid.Enabled || fNow - g_fLastOATime < (g_Config.Rate - 0.5) * DC.OATime_1s) return;
                // Because times are whole seconds, comparing against Rate minus 0.5 lets a tick
                // exactly Rate seconds later through. With Rate 5, a gap of 5 passes since it is
                // at least 4.5.
                g_fLastOATime = fNow;

                double[] fValueArray = g_ComPort.AT45_Fetch(g_nChannels);
                // On a null result the timer is disabled here, then Stop runs and the status is
                // set to picINIT_FAIL2 on the UI thread.
                if (fValueArray == null)
                {
                    g_FetchTimer.Enabled = false;
                    Invoke(new UpdateMainFormStatus(FetchFailed), ATSCPI.ComPort.eCOM_STATUS.picINIT_FAIL2);
                    return;
                }
                // If the timer was disabled while the fetch was in progress, this sample is
                // dropped.
                if (!g_FetchTimer.Enabled) return;
                // Both calls run synchronously on the UI thread, UpdateData first, so the busy
                // flag is held until the form has taken the sample.
                Invoke(new UpdateMainForm(UpdateData), fValueArray);
                Invoke(new UpdateMainForm(UpdateResultGrid), fValueArray);
            }
            finally
            {
                g_nFetchBusy = 0;
            }
        }

        /// <summary>
        /// UI thread: creates the file unless Stop came first; a failed Start stops again.
        /// </summary>
        bool FirstTick()
        {
            // A Stop between the tick and this call leaves the timer disabled, and no file is
            // created.
            if (!g_FetchTimer.Enabled) return false;
            if (Start()) return true;
            Stop();
            return false;
        }

        void FetchFailed(ATSCPI.ComPort.eCOM_STATUS eStatus)
        {
            Stop();
            UpdateStatus(eStatus);
        }
        #endregion

        #region ■ Plot
        void Plot_Init()
        {
            iPlot.RemoveAllChannels();
        }

        /// <summary>
        /// Applies the config's Y axes for temperatures and voltages; cbiDiv_Click and Plot_SetXAxis set X.
        /// </summary>
        void Plot_Set()
        {
            // Axis 0 uses nLower and nUpper as values. For example, -50 and 350 give a Span of 400
            // and a tick every 40.
            iPlotYAxisX yAxis = iPlot.get_YAxis(0);
            yAxis.Min = g_Config.nLower;
            yAxis.Span = g_Config.nUpper - g_Config.nLower;
            yAxis.DesiredStart = yAxis.Min;
            yAxis.DesiredIncrement = yAxis.Span / 10.0;

            // The voltage limits are indexes into Const.G_WaveLimit_V, not values. Axis 1 is shown
            // only if some channel type is a voltage.
            double fLower = Const.G_WaveLimit_V[g_Config.nLower_V].fValue;
            yAxis = iPlot.get_YAxis(1);
            yAxis.Min = fLower;
            yAxis.Span = Const.G_WaveLimit_V[g_Config.nUpper_V].fValue - fLower;
            yAxis.DesiredStart = yAxis.Min;
            yAxis.DesiredIncrement = yAxis.Span / 10.0;
            yAxis.Visible = m_sTypeList.Exists(IsVoltage);
        }

        static bool IsVoltage(string sType)
        {
            // A type counts as a voltage only by its trailing V.
            return sType.EndsWith("V");
        }

        void Plot_AddChannels()
        {
            iPlot.RemoveAllChannels();
            for (int i = 0; i < g_nChannels; i++)
            {
                // AddChannel returns the new index, so plot channel i matches channel i, which
                // Plot_Update and Plot_ShowChannel index by.
                iPlotChannelX channel = iPlot.get_Channel(iPlot.AddChannel());
                channel.TitleText = (i + 1).ToString();
                channel.Color = ColorTranslator.FromWin32(g_Config.ChannelColor[i]);
                channel.TraceLineWidth = g_Config.nTraceWidth;
                channel.Visible = g_Config.ChannelEnable[i];
                channel.InterpolationStyle = (TxiPlotInterpolationStyle)g_Config.nLineStyle;
                //电压通道用右侧Y轴
                channel.YAxisIndex = (i < m_sTypeList.Count && IsVoltage(m_sTypeList[i])) ? 1 : 0;
            }
        }

        /// <summary>
        /// X starts at the starting time (or 0 for elapsed time) and shows the time as nXTime says.
        /// </summary>
        void Plot_SetXAxis()
        {
            iPlotXAxisX xAxis = iPlot.get_XAxis(0);
            // With nXTime 2, X counts elapsed seconds from 0, so Span is Div itself. Otherwise X
            // is an OLE date, and Div seconds are scaled by OATime_1s.
            xAxis.ElapsedFormat = g_Config.nXTime == 2;
            xAxis.DateTimeFormat = g_Config.nXTime == 2 ? "" : (g_Config.nXTime == 1 ? "MM-dd HH:mm:ss" : "HH:mm:ss");
            if (g_Config.nXTime == 2) xAxis.Min = 0;
            else xAxis.Min = lblStartingTime.Text == "" ? DateTime.Now.ToOADate() : DC.ToOATime(lblStartingTime.Text);
            xAxis.Span = g_Config.nXTime == 2 ? g_Config.Div : Const.OATime_1s * g_Config.Div;
            xAxis.TrackingStyle = (TxiPlotTrackingStyle)g_Config.nTrackStyle;
        }

        /// <summary>
        /// Adds buffer slot nPtr to every channel's trace. OPEN readings leave a gap.
        /// </summary>
        void Plot_Update(int nChannels, int nPtr)
        {
            // In elapsed mode X is the slot index times Rate, so slot 12 at Rate 5 plots at 60.
            double fX = g_Config.nXTime == 2 ? nPtr * g_Config.Rate : g_tBuffer[nPtr].m_fOANow;
            double[] fValue = g_tBuffer[nPtr].m_fValue;
            // The loop stops at the smallest of nChannels, the sample length and the plot channel
            // count.
            for (int i = 0; i < nChannels && i < fValue.Length && i < iPlot.ChannelCount; i++)
            {
                // A reading of -1000 counts as open, while -999.9 is plotted.
                bool bOpen = fValue[i] > 2000 || fValue[i] <= -1000;
                iPlot.get_Channel(i).AddXY(fX, bOpen ? double.NaN : fValue[i]);
            }
        }

        void Plot_ShowChannel(int ch, bool bShow)
        {
            // The change is also stored in g_Config, so Plot_AddChannels restores it when the
            // channels are rebuilt.
            g_Config.ChannelEnable[ch] = bShow;
            iPlot.get_Channel(ch).Visible = bShow;
        }

        //选中的通道加粗
        void Plot_SetSelectLineWidth(int ch)
        {
            // Resetting every trace first leaves only ch at nTraceWidth plus 2.
            Plot_SetLineWidth(g_Config.nTraceWidth);
            iPlot.get_Channel(ch).TraceLineWidth = g_Config.nTraceWidth + 2;
        }

        void Plot_SetColor(int ch, int nColor)
        {
            iPlot.get_Channel(ch).Color = ColorTranslator.FromWin32(nColor);
        }

        void Plot_Size()
        {
            iPlot.Invalidate();
        }

        void Plot_SetLineWidth(int nWidth)
        {
            for (int i = 0; i < iPlot.ChannelCount; i++)
                iPlot.get_Channel(i).TraceLineWidth = nWidth;
        }
        #endregion
    }
}
