/*
 * Event handlers for the main form of a serial-port data logger. Combo-box handlers read the
 * chosen item's ID into g_Config and apply it to the plot axes, trace styles, serial port,
 * language or skin. biStart_Click configures the device, resets the per-channel max/min values and
 * runs g_FetchTimer, and on the second click stops it. Start creates the CSV files and Stop hands
 * their closing to timerCloseFile. Many handlers return early while g_bComboClickEnable is false,
 * so selections made during initialization or auto-search change only the config and send nothing
 * to the device.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Input;

using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;

using iPlotLibrary;
//SCPI协议
using ATSCPI;

namespace AT4500
{
    /// 主窗口类，定义了了许多参数参考Const.cs
    public partial class MainForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// The selected item's ID itself becomes the upper limit, and y-axis 0 spans from
        /// g_Config.nLower to it with ten major ticks. For example, lower 0 and upper 500 give Min
        /// 0, Span 500, ticks starting at 0 every 50.
        /// </summary>
        private void cbiUpper_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiUpper.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            g_Config.nUpper = item.ID;
            iPlot.get_YAxis(0).Min = g_Config.nLower;
            iPlot.get_YAxis(0).Span = g_Config.nUpper - g_Config.nLower;
            iPlot.get_YAxis(0).DesiredStart = iPlot.get_YAxis(0).Min;
            iPlot.get_YAxis(0).DesiredIncrement = iPlot.get_YAxis(0).Span / 10.0;
        }

        /// <summary>
        /// Stores the lower voltage ID, then refills cbiUpper_V from Const.G_WaveLimit_V, so the
        /// upper list is rebuilt after each lower choice. The last argument is one past the lower
        /// combo's index, e.g. index 2 passes 3.
        /// </summary>
        private void cbiLower_V_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiLower_V.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            g_Config.nLower_V = item.ID;
            General.Ctrl.CBIAddItem(cbiUpper_V, Const.G_WaveLimit_V, g_Config.nUpper_V, cbiLower_V.SelectedIndex + 1);

        }

        /// <summary>
        /// Unlike the temperature axis, the voltage axis uses the fValue of both items rather than
        /// their IDs, and reads the lower item fresh from cbiLower_V on each call. Lower -10 and
        /// upper 10 give Min -10, Span 20 and a tick every 2.
        /// </summary>
        private void cbiUpper_V_Click(object sender, EventArgs e)
        {
            ComboItem comboItem1;
            General.type.ITEM itemLower;
            comboItem1 = (ComboItem)cbiLower_V.SelectedItem;
            itemLower = (General.type.ITEM)(comboItem1.Value);

            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiUpper_V.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            g_Config.nUpper_V = item.ID;
            iPlot.get_YAxis(1).Min = itemLower.fValue;
            iPlot.get_YAxis(1).Span = item.fValue - itemLower.fValue;

            iPlot.get_YAxis(1).DesiredStart = iPlot.get_YAxis(1).Min;
            iPlot.get_YAxis(1).DesiredIncrement = iPlot.get_YAxis(1).Span / 10.0;
        }
        /// <summary>
        /// When the bottom panel is expanded it takes a quarter of the window height; then the plot
        /// is reset, the result table is rebuilt for g_nChannels, and the plot is resized to the
        /// remaining space.
        /// </summary>
        private void WindowExpanded()
        {
            if (PanelBottom.Expanded) this.PanelBottom.Height = this.Size.Height / 4;
            Plot_Set();
            ResultTable_Init(g_nChannels);
            Plot_Size();
        }


        private void PanelBottom_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // The panel state is kept in g_Config so it is written out with the next configuration
            // save.
            g_Config.bPanelBottom = PanelBottom.Expanded;
            WindowExpanded();
        }

        private void PanelRight_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Same as the bottom panel, except the result table is not rebuilt because its height
            // does not change here.
            g_Config.bPanelRight = PanelRight.Expanded;
            Plot_Set();
            Plot_Size();
        }

        private void cbiBaud_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiBaud.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);

            // Reselecting the current rate returns at once, so the port is not reopened for no
            // change.
            if (g_Config.nBaud == item.ID) return;
            g_Config.nBaud = item.ID;
            //如果是自动搜索联机过程，此过程不需要执行
            if (g_bComboClickEnable == false) return;
            if (cbiPorts.Text == string.Empty) return;
            //打开串口
            if (g_ComPort.SetPort(cbiPorts.Text, g_Config.nBaud) == true)
            {
                // The port is opened only if SetPort accepted the name and rate.
                g_ComPort.Open();
            }

        }

        private void cbiPorts_Click(object sender, EventArgs e)
        {
            //界面切换则进行相应的处理
            if (g_Config.sComPort == cbiPorts.Text || cbiPorts.Text == string.Empty) return;
            // The reconnect button is enabled before the g_bComboClickEnable check, so it becomes
            // available even during auto-search.
            btnReConnect.Enabled = true;
            //更换驱动到对应的串口
            g_Config.sComPort = cbiPorts.Text;
            //如果是自动搜索联机过程，此过程不需要执行
            if (g_bComboClickEnable == false) return;
            ComboItem comboItem;
            General.type.ITEM item;

            // The rate comes from cbiBaud's current selection, not from g_Config.nBaud.
            comboItem = (ComboItem)cbiBaud.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);

            if (g_ComPort.SetPort(g_Config.sComPort, item.ID) == true)
            {
                g_ComPort.Open();
            }
        }

        private void cbiTraceWidth_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiTraceWidth.SelectedItem;
            // With no selection, default(ITEM) only keeps item assigned; the width actually used
            // falls back to the first entry of Const.G_TraceWidth.
            item = (comboItem == null) ? default(General.type.ITEM) : (General.type.ITEM)(comboItem.Value);
            int nTraceWidth = (comboItem == null) ? Const.G_TraceWidth[0].ID : item.ID;
            g_Config.nTraceWidth = nTraceWidth;
            Plot_SetLineWidth(nTraceWidth);

        }

        //快速关闭界面
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing is refused while g_FetchTimer runs; otherwise the path and prefix shown in
            // the UI are copied into the config before it is saved, and ExitThread ends this
            // thread's message loop.
            if (g_FetchTimer.Enabled)
            {
                MessageBoxEx.Show(General.Local.Text("Cannot be closed while logging._在采集时，不能关闭软件！", 0), LT.TitelText, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                e.Cancel = true;//用户不想关闭窗体
            }
            else
            {
                g_Config.sPath = lblPath.Text;

                g_Config.sPrefix = txtPreffix.Text;
                g_ConfigFile.Save(g_Config);
                Application.ExitThread();
            }
        }

        private void cbiLanguage_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiLang.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);

            // The language ID is written through SetLCID even during initialization; only
            // relocalizing and rebuilding the controls wait until initialization is done.
            General.ATINI.Reg.SetLCID(item.ID);
            //配置首次初始化期间，以下过程不执行
            if (g_bComboClickEnable == false) return;

            Localizable();
            InitControl();
        }

        private void cbiSkins_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiSkins.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            // Reselecting the current skin returns early; otherwise the ID is cast straight to
            // eStyle.
            if (g_Config.Style == item.ID) return;
            this.g_Config.Style = item.ID;
            this.styleManager.ManagerStyle = (eStyle)item.ID;
        }

        private void btnReConnect_Click(object sender, EventArgs e)
        {
            // Reconnecting reruns the whole StartUp sequence.
            StartUp();
        }


        private void btnScan_Click(object sender, EventArgs e)
        {
            // Re-enumerates the ports and refills cbiPorts, passing the saved port name to
            // CBIAddItem.
            g_ComPort.EnumPorts();
            General.Ctrl.CBIAddItem(cbiPorts, g_ComPort.sPortList, g_Config.sComPort);
            if (cbiPorts.Items.Count == 0)
            {
                String stxt = General.Local.Text("Serial Ports Not Ready！_未发现串口，请核对是否硬件已经就绪！", 0);

                DevComponents.DotNetBar.MessageBoxEx.Show(stxt, "Warning - " + General.Local.Text(LT.TitelText, 0), MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // With no port found, reconnecting is disabled and the controls are put into their
                // no-port state.
                btnReConnect.Enabled = false;
                CtrlStatusByCom(false);
                lblTip.Text = stxt;
            }
            else
            {
                btnReConnect.Enabled = true;
                lblTip.Text = General.Local.Text("Scaned several serial ports_发现了串口，请选择正确的串口进行联机！", 0);
            }
        }

        private void bxStart_Click(object sender, EventArgs e)
        {

        }


        /// 启动采集，该过程非常重要。
        /// <returns></returns>
        private bool Start()
        {

            // The start label takes the running-time label's text, and the same text is passed to
            // CreateFile. CreateFile returns 0 when the file cannot be created and -1 when the
            // file-count limit is exceeded; in both cases an error box is shown and false is
            // returned before any stream is opened.
            lblStartingTime.Text = (lblRunningTime.Text);

            //创建用于存储数据的文件
            int iFileState = CreateFile(lblStartingTime.Text);

            //判断文件是否存在或者无法创建
            if (iFileState == 0)
            {
                ErrorBox("Failed to Create File_创建文件失败！\n请检查路径是否正确，或可以写入。", LT.TitelText);
                return false;
            }
            //判断文件是否文件数量超出限制
            else if (iFileState == -1)
            {
                ErrorBox("Failed to Create File_创建文件失败！\n文件数量超过了限制!", LT.TitelText);
                return false;
            }

            //看看是否需要创建副文件
            if (g_Config.Split != 0)
            {
                // A nonzero Split also creates a full file and opens it as the auxiliary stream:
                // append mode, shared for reading, 1024-byte buffer.
                CreateFullFile(lblStartingTime.Text);
                g_fsWriteAuxCSV = new FileStream(g_sAuxFile, FileMode.Append, FileAccess.Write, FileShare.Read, 1024);
            }

            // The right panel is expanded and the controls switched to running state before the
            // main CSV stream is opened with the same append, read-share and buffer settings.
            PanelRight.Expanded = true;
            CtrlStatusAfterStart();
            //打开文件
            g_fsWriteCSV = new FileStream(g_sFilePath, FileMode.Append, FileAccess.Write, FileShare.Read, 1024);
            Loading();
            Plot_SetXAxis();//设置曲线的x轴
            return true;
        }

        /// <summary>
        /// File closing is left to timerCloseFile, armed to fire after 2000 ms, while the fetch
        /// timer is disabled at once. DoEvents lets queued messages run before the controls switch
        /// to stopped state.
        /// </summary>
        private void Stop()
        {
            //定时器最后关闭文件
            timerCloseFile.Interval = 2000;
            timerCloseFile.Enabled = true;
            //定时器也关闭，意味着文件处于关闭状态，不允许存取数据
            g_FetchTimer.Enabled = false;
            g_FetchTimer.Stop();
            Application.DoEvents();
            CtrlStatusAfterStop();
        }


        /// <summary>
        /// On resize the ribbon and measurement tab are repainted, the bottom panel is held at a
        /// quarter of the height, and the plot and result table are resized to match.
        /// </summary>
        private void MainForm_ClientSizeChanged(object sender, EventArgs e)
        {
            ribbonTop.Refresh();
            rtiMeas.Refresh();
            if (PanelBottom.Expanded) this.PanelBottom.Height = this.Size.Height / 4;
            Plot_Size();
            ResultTable_Init(g_nChannels);

        }

        private void timerSys_Tick(object sender, EventArgs e)
        {
            //显示时间
            lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
            
        }

        /// <summary>
        /// A click on a colour-picker column starts editing at once, so the picker opens on the
        /// first click. BeginEdit(false) does not select the cell content.
        /// </summary>
        private void gridResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //处理颜色条控件
            if (gridResult.Columns[e.ColumnIndex] is General.DGVColorPicker.DataGridViewColourPickerColumn)
            {
                General.DGVColorPicker.DataGridViewColourPickerColumn myColumn = gridResult.Columns[e.ColumnIndex] as General.DGVColorPicker.DataGridViewColourPickerColumn;
                //如果有匹配上，则进行变色动作
                if (myColumn != null)
                {
                    gridResult.BeginEdit(false);
                }

            }
        }

        //结果表格要求进行读取计算
        private void gridResult_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            //判断颜色条处理
            if (gridResult.Columns[e.ColumnIndex].Name.IndexOf("color") >= 0 && gridResult.Columns[e.ColumnIndex] is General.DGVColorPicker.DataGridViewColourPickerColumn)
            {
                //替换默认的颜色
                General.DGVColorPicker.DataGridViewColourPickerCell cell = gridResult[e.ColumnIndex, e.RowIndex] as General.DGVColorPicker.DataGridViewColourPickerCell;

                // Only columns whose name contains "color" (case-sensitive) and that are
                // colour-picker columns are handled. GetChannelByCell turns the column name and
                // row into a channel index, and the cell value, cast to int, becomes that
                // channel's colour in the config.
                int ch = GetChannelByCell(gridResult.Columns[e.ColumnIndex].Name, e.RowIndex);
                //记录用户配置
                g_Config.ChannelColor[ch] = (int)cell.Value;
            }

        }
        private void dgvLoger_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any row except the last sets g_bDgvLoggerChanged; dgvLoger_Scroll clears it
            // again once the view reaches the bottom.
            if (e.RowIndex != this.dgvLoger.RowCount - 1)
            {
                g_bDgvLoggerChanged = true;
            }
        }

        private void dgvLoger_Scroll(object sender, ScrollEventArgs e)
        {
            if (g_bDgvLoggerChanged == true)
            {
                //如果垂直滚到最底，刷新dgv内容
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    // The bottom is reached when the first shown row plus the fully shown rows
                    // equals the row count, e.g. 100 rows, 20 visible and NewValue 80.
                    if (e.NewValue + dgvLoger.DisplayedRowCount(false) == dgvLoger.Rows.Count)
                    {
                        g_bDgvLoggerChanged = false;
                    }
                }
            }
        }

        #region 文本提示框

        private DialogResult QuestionBox(String text, String caption)
        {
            // The text and the caption both pass through General.Local.Text, so callers hand over
            // the combined two-language strings.
            return MessageBoxEx.Show(General.Local.Text(text, 0), General.Local.Text(caption, 0), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
        private DialogResult ErrorBox(string text, string caption = null)
        {
            // A null caption falls back to LT.TitelText, which is then localized like the text.
            String cap = (caption == null) ? LT.TitelText : caption;
            return MessageBoxEx.Show(General.Local.Text(text, 0), General.Local.Text(cap, 0), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        private void btnFolder_Click(object sender, EventArgs e)
        {
            // The chosen folder is shown in the label and its tooltip and written to the config at
            // once, without waiting for Start.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                lblPath.Text = lblPath.Tooltip = fbd.SelectedPath;
                g_Config.sPath = (lblPath.Text);
            }
        }

        private void biModifyFileName_Click(object sender, EventArgs e)
        {
            // Each click flips the check state, and the prefix box and suffix combo are enabled or
            // disabled together with it.
            if (biModifyFileName.Checked)
            {
                biModifyFileName.Checked = false;
                txtPreffix.Enabled = false;
                cbiSuffix.Enabled = false;
            }
            else
            {
                biModifyFileName.Checked = true;
                txtPreffix.Enabled = true;
                cbiSuffix.Enabled = true;
            }
        }

        private void txtFileName_MouseUp(object sender, MouseEventArgs e)
        {
        }


        //预留，解决失去焦点行为
        private void txtFileName_GotFocus(object sender, EventArgs e)
        {

        }
        //获得焦点，左键单击全选
        private void txtPreffix_GotFocus(object sender, EventArgs e)
        {
            // Tag marks that focus has just arrived. MouseUp selects all again, because the click
            // that gave focus would otherwise clear the selection, and then resets the flag so
            // later clicks place the caret normally.
            txtPreffix.Tag = true;
            txtPreffix.TextBox.SelectAll();

        }
        //鼠标抬起再次进行全选避免取消
        private void txtPreffix_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (bool)txtPreffix.Tag == true)
            {
                txtPreffix.TextBox.SelectAll();
            }
            txtPreffix.Tag = false;
        }

        //判断文件名字是否合法
        private bool IsValidFileName(string fileName)
        {
            // A name is rejected when it is null or empty or contains any of the nine characters
            // in str; e.g. "log:1" gives false and "log1" gives true.
            bool flag = true;
            string str = "\\/:*?\"<>|";
            if (string.IsNullOrEmpty(fileName))
            {
                flag = false;
            }
            else
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (fileName.Contains(str[i].ToString()))
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag;
        }
        //本按键编辑框输入任意字符不被接纳
        private void txtPreffix_KeyPress(object sender, KeyPressEventArgs e)
        {

            {
                // Keys in the same nine-character set as IsValidFileName are marked handled, so
                // they never reach the prefix box; every other key passes.
                string str1 = "\\/:*?\"<>|";
                if (str1.IndexOf(e.KeyChar) == -1) e.Handled = false;
                else e.Handled = true;
            }
        }

        //文本框失去焦点进行处理
        private void txtPreffix_LostFocus(object sender, EventArgs e)
        {

            // Leaving the box locks the prefix and suffix controls and unchecks the button, the
            // same state as a second click on biModifyFileName.
            biModifyFileName.Checked = false;
            txtPreffix.Enabled = false;
            cbiSuffix.Enabled = false;
        }

        private void cbiType_Click(object sender, EventArgs e)
        {
            //初始化过程，或者本函数过程不处理
            if (g_bComboClickEnable == false) return;

            // The type is sent as the combo's display text. On failure the error box shows the
            // text PrintTip has just put in lblTip. On success PrintTip gets 5000, and the label
            // shows type and unit as "type[unit]".
            if (g_ComPort.AT45_SetType(cbiType.Text) == false)
            {
                PrintTip("Error: Cannot Set Type._错误: 无法设置仪器分度号类型。", Color.Red, 0);
                ErrorBox(lblTip.Text);
            }
            else
            {
                PrintTip("Set Type OK_设置分度号类型完成！", Color.White, 5000);
                //显示类型单位
                lblType_Unit.Text = cbiType.Text + "[" + cbiUnit.Text + "]";
            }
        }

        private void timerTipOff_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off, so each tip is cleared once; the tip area then returns
            // to a transparent "Ready".
            timerTipOff.Enabled = false;
            lblTip.BackColor = Color.Transparent;
            PrintTip("Ready_就绪", Color.White, 0);
        }

        private void cbiUnit_Click(object sender, EventArgs e)
        {
            //初始化过程，或者本函数过程不处理
            if (g_bComboClickEnable == false) return;


            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiUnit.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            // The device receives the item's Aux string, while the label keeps the combo's display
            // text.
            String unit = item.Aux;
            if (g_ComPort.AT45_SetUnit(unit) == false)
            {
                PrintTip("Error: Cannot Set Unit._错误: 无法设置仪器温度单位。", Color.Red, 0);
                ErrorBox(lblTip.Text);
            }
            else
            {
                PrintTip("Set Unit OK_设置温度单位完成！", Color.White, 5000);
                //显示类型单位
                lblType_Unit.Text = cbiType.Text + "[" + cbiUnit.Text + "]";
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void cbiLineStyle_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;


            comboItem = (ComboItem)cbiLineStyle.SelectedItem;
            item = (comboItem == null) ? default(General.type.ITEM) : (General.type.ITEM)(comboItem.Value);
            // With no selection the first entry of Const.G_LINESTYLE is used. The ID is cast to
            // TxiPlotInterpolationStyle and applied to each of the g_nChannels plot channels.
            int nLineStyle = (comboItem == null) ? Const.G_LINESTYLE[0].ID : item.ID;
            g_Config.nLineStyle = nLineStyle;
            for (int i = 0; i < g_nChannels; i++)
                iPlot.get_Channel(i).InterpolationStyle = (TxiPlotInterpolationStyle)nLineStyle;
        }

        private void cbiXTime_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;


            comboItem = (ComboItem)cbiXTime.SelectedItem;
            item = (comboItem == null) ? default(General.type.ITEM) : (General.type.ITEM)(comboItem.Value);
            // With no selection the first entry of Const.G_XTime is used. ID 2 hides logger column
            // 2, and the x axis is reconfigured for the new mode.
            int nXTime = (comboItem == null) ? Const.G_XTime[0].ID : item.ID;
            g_Config.nXTime = nXTime;

            dgvLoger.Columns[2].Visible = (g_Config.nXTime == 2) ? false : true;
            Plot_SetXAxis();

            //缓存指针有效则重置曲线
            if (g_tBuffer != null && g_nBufferPtr != -1)
            {
                //释放之前的所有通道
                iPlot.RemoveAllChannels();
                //增加通道
                for (int i = 0; i < g_nChannels; i++)
                {
                    // Once data exists (a buffer and a pointer other than the -1 set at start),
                    // all channels are recreated with titles "1", "2", … and every logger row is
                    // replotted in the new x mode; e.g. 3 channels get titles 1 to 3.
                    this.iPlot.AddChannel();
                    this.iPlot.get_Channel(i).TitleText = (i + 1).ToString();

                }
                //重新Update
                for (int i = 0; i < dgvLoger.Rows.Count; i++)
                {
                    Plot_Update(g_nChannels, i);
                }
            }
        }

        private void cbiDisplay_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;


            comboItem = (ComboItem)cbiDisplay.SelectedItem;
            // Any ID other than 0 or 1 falls to the last branch.
            item = (General.type.ITEM)(comboItem.Value);
            //0:温度+电压, 1:温度, 2电压
            if (item.ID == 0)
            {
                iPlot.get_YAxis(0).Visible = true;
                iPlot.get_YAxis(1).Visible = true;

            }
            else if (item.ID == 1)
            {
                iPlot.get_YAxis(0).Visible = true;
                iPlot.get_YAxis(1).Visible = false;
            }
            else
            {
                iPlot.get_YAxis(0).Visible = false;
                iPlot.get_YAxis(1).Visible = true;
            }
        }

        /// <summary>
        /// A non-empty EnumPorts result becomes the port, with the rate forced to 115200, and the
        /// manual port and baud controls are hidden. With an empty result the controls are shown,
        /// and readiness depends on cbiPorts having items and IsSavedSerialPort returning true.
        /// </summary>
        private bool CheckComReady()
        {
            String text;
            //读取缺省配置
            text = g_ComPort.EnumPorts();
            //自动稍索完成则尝试缺省驱动
            if (text != "")
            {
                g_Config.sComPort = text;
                g_Config.nBaud = 115200;

                this.rbComPort.Visible = false;
                this.rbBaud.Visible = false;
            }
            else
            {
                //驱动缺省失败是后，设置staCOM和staSta的文本
                this.rbComPort.Visible = true;
                this.rbBaud.Visible = true;
                if (cbiPorts.Items.Count == 0 || IsSavedSerialPort() == false)
                {
                    return false;
                }
            }
            return true;

        }
        //定时器判断串口是否正确
        private void timerCheckCom_Tick(object sender, EventArgs e)
        {
            // Each tick polls the port, so the config can be rewritten on every tick and the
            // status label turns green or red.
            if (CheckComReady() == true)
            {
                lblSta.BackColor = Color.Green;
                lblSta.Text = General.Local.Text("Online_已联机", 0);
            }
            else
            {
                lblSta.BackColor = Color.Red;
                lblSta.Text=General.Local.Text("Offline_脱机", 0);
            }
        }

        private void biHistory_Click(object sender, EventArgs e)
        {

            OpenFileDialog odForm = new OpenFileDialog();

            // The dialog starts in the current data folder, lists only CSV files, and hands the
            // chosen path to ImportFile.
            odForm.InitialDirectory = lblPath.Text;
            odForm.Filter = "CSV文件|*.csv";
            odForm.RestoreDirectory = true;
            odForm.FilterIndex = 1;
            if (odForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                String fileName = odForm.FileName;
                ImportFile(fileName);
            }
        }

        /// <summary>
        /// The timer disables itself first, so each Stop closes the files once. The two streams are
        /// closed the same way, and a null stream is skipped.
        /// </summary>
        private void timerCloseFile_Tick(object sender, EventArgs e)
        {
            //关闭文件
            timerCloseFile.Enabled = false;
            // Flush can throw on a failing stream. The catch shows it in the tip and still closes
            // the stream, so the handle is released either way.
            if (g_fsWriteCSV != null)
            {
                try
                {
                    g_fsWriteCSV.Flush();
                    g_fsWriteCSV.Close();
                }
                catch
                {
                    PrintTip("File Error!_文件错误！", Color.Red);
                    // Close flushes again and throws again, but still releases the handle.
                    try { g_fsWriteCSV.Close(); } catch { }
                }
            }
            //关闭文件
            if (g_fsWriteAuxCSV != null)
            {
                try
                {
                    g_fsWriteAuxCSV.Flush();
                    g_fsWriteAuxCSV.Close();
                }
                catch
                {
                    PrintTip("File Error!_文件错误！", Color.Red);
                    // Close flushes again and throws again, but still releases the handle.
                    try { g_fsWriteAuxCSV.Close(); } catch { }
                }
            }
        }

        private void cbiSuffix_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiSuffix.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            // Only the config changes; the selection has no other effect here.
            g_Config.nSuffix = (item.ID);
        }

        private void cbiTrackStyle_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;
            comboItem = (ComboItem)cbiTrackStyle.SelectedItem;
            item = (comboItem == null) ? default(General.type.ITEM) : (General.type.ITEM)(comboItem.Value);
            int nTrackStyle = (comboItem == null) ? Const.G_TrackingStyle[0].ID : item.ID;
            // With no selection the first entry of Const.G_TrackingStyle is used, and the x axis
            // is set up again for the new style.
            g_Config.nTrackStyle = nTrackStyle;


            Plot_SetXAxis();//设置曲线的x轴

        }

        private void btnOpenDataPath_Click(object sender, EventArgs e)
        {
            // Explorer opens on the folder shown in lblPath.
            System.Diagnostics.Process.Start("explorer.exe", lblPath.Text);
        }

        private void iPlot_OnClick(object sender, EventArgs e)
        {

        }

        private void cbiTrackStyle_Click_1(object sender, EventArgs e)
        {

        }

        private void cbiFiles_Click(object sender, EventArgs e)
        {
            ComboItem comboItem;
            General.type.ITEM item;

            comboItem = (ComboItem)cbiFiles.SelectedItem;
            item = (General.type.ITEM)(comboItem.Value);
            g_Config.nFileKeep = (item.ID);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Applies the same layout as a bottom-panel toggle once the form is first shown.
            WindowExpanded();
        }

        private void biStart_Click(object sender, EventArgs e)
        {
            // The config is saved on every click, before the start or stop question.
            g_ConfigFile.Save(g_Config);
            //是否可以开始采集了
            if (g_FetchTimer.Enabled == false)
            {
                //如果不想开始，就退出
                if (QuestionBox("Start?\n_开始采集吗？", LT.TitelText) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                //准备接收数据
                 g_ComPort.SendData("MEAS:START on", 0);
                //通道修改过则重新联机
                if (g_nChannels != g_ComPort.AT45_GetChannels()) StartUp();

                //初始化数据
                g_fMax[0] = g_fMax[1] = g_fMax[2] = g_fMax[3] = g_fMax[4] = -1e20;
                // Both arrays hold five entries. Max starts at -1e20 and min at 1e20, so the first
                // value seen replaces each one.
                g_fMin[0] = g_fMin[1] = g_fMin[2] = g_fMin[3] = g_fMin[4] = 1e20;


                lblMax1.Text = lblMax2.Text = lblMax3.Text = lblMax4.Text = lblMax5.Text = "";
                lblMin1.Text = lblMin2.Text = lblMin3.Text = lblMin4.Text = lblMin5.Text = "";
             


                //1024点的条件： 如果是2线快速刷新则有64通道，3线则需要32，如果控制23XP则64因为是单线DEVICE通讯
                int nGroup = 0;

                //刷新率比起32或者64条通道都要低，所以需要修改
                //快速刷新，自动将设备切换到低速
                if (g_Config.nBaud == 115200)
                {
                    // nGroup goes to CBIAddItem for the rate combo. At 115200 baud it is 1 for
                    // more than 64 channels and 0 otherwise. At other rates it is 3 for more than
                    // 64 channels, 2 for 33 to 64, and 0 otherwise; e.g. 48 channels give 0 at
                    // 115200 and 2 at 9600.
                    if (g_nChannels > 64)
                    {
                        nGroup = 1;
                    }
                }
                else
                {
                    if (g_nChannels > 64)
                    {
                        nGroup = 3;
                    }
                    else if (g_nChannels > 32)
                    {
                        //快速或者中速刷新率目测只有大约5Hz,必然只能设置为慢速
                        nGroup = 2;
                    }
                }
                //清理表格显示
                g_ComPort.AT45_Comp();
                //更新表格的tooltip
                UpdateResultToolTip();
                //O通道时 ， 有几个不合法刷新率
                General.Ctrl.CBIAddItem(cbiRate, Const.G_RATE, g_Config.Rate, nGroup);
                //故意减缓8206A的数据获取速度
                if (g_ComPort.s45_Type  == "VAR")
                {
                    //启动采集
                    g_ComPort.AT45_Start(true);
                    //强制设置为低速刷新率
                     g_ComPort.AT45_SetRate("SLOW");
                }
                //存储通道分度号
                this.m_sTypeList = g_ComPort.s45_ChTypeList;
                //清理垃圾，准备进入可变速率状态
                GC.Collect(); 
                
                // 创建文件，启动定时器
                g_nBufferPtr = -1;

                // The buffer pointer returns to -1, the same value cbiXTime_Click treats as no
                // data yet, and the last time value is reset, so the new run starts empty. The
                // fetch timer then polls every 100 ms.
                g_fLastOATime = 0;

                g_FetchTimer.Interval = 100;
                g_FetchTimer.Enabled = true;

            }
            else   /// 停止采集
            {
                //如果不想停止，就退出
                if (MessageBoxEx.Show(General.Local.Text("Stop?_停止采集吗？", 0), General.Local.Text(LT.TitelText,0), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    // On a "VAR" device the device is switched back with AT45_Start(false) before
                    // the common stop sequence.
                    return;
                }
                //如果是可变速率类型，退出时候切换到原始状态
                if (g_ComPort.s45_Type == "VAR")
                {
                    //启动采集
                    g_ComPort.AT45_Start(false);
                }
                //停止采集
                Stop();
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, then the
            // base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
