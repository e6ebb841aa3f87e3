/*
 * Builds and fills the form's two grids and feeds each new sample into them. ResultTable_Init lays
 * out the result grid as groups of data columns, where each group lists channels under one header
 * row per module. LoggerTable_Init builds the log table, whose cells DgvLoger_CellValueNeeded
 * fills on demand from g_tBuffer rather than from stored cell values. UpdateData stores a sample
 * in g_tBuffer at the index equal to the logger's current row count, writes it to the CSV file and
 * arms tmUpdateGrid. The tick handler then redraws the plot and adds the matching logger row, so a
 * buffer slot must be filled before its row exists, because adding the row makes the grid ask for
 * that slot's values.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using General;

namespace AT4500
{
    public partial class MainForm : OfficeForm
    {
        double g_fLastOATime = 0;           //记录当前数据时的OA时间
        /// <summary>
        /// Path of the current data file; UpdateData shows only its file name in the status tip.
        /// </summary>
        string g_sFilePath;
        string g_sAuxFile;

        FileStream g_fsWriteCSV;
        FileStream g_fsWriteAuxCSV;

        #region ■ Controls
        private StyleManager styleManager;
        private DotNetBarManager dotNetBarManager1;
        private DockSite dockSite4;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private RibbonControl ribbonTop;
        private RibbonPanel ribbonPanel1;
        private RibbonPanel ribbonPanel2;
        private RibbonTabItem rtiFile;
        private RibbonTabItem rtiComSet;
        private RibbonBar rbFilePath;
        private RibbonPanel ribbonPanel3;
        private RibbonTabItem rtiSetup;
        private RibbonBar rbComPort;
        private RibbonPanel ribbonPanel4;
        private RibbonTabItem rtiSystem;
        private ComboBoxItem cbiPorts;
        private DevComponents.Editors.ComboItem comboItem3;
        private ButtonItem btnScan;
        private RibbonBar rbUnit;
        private LabelItem labelItem4;
        private ComboBoxItem cbiUnit;
        private RibbonBar rbModel;
        private LabelItem labelItem3;
        private ComboBoxItem cbiType;
        private RibbonBar ribbonBar7;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem1;
        private ComboBoxItem cbiBaud;
        private RibbonBar rbBaud;
        private ButtonItem btnReConnect;
        private RibbonPanel rbpnlMain;
        private RibbonBar rbRate;
        private ComboBoxItem cbiRate;
        private RibbonTabItem rtiMeas;
        private ComboBoxItem cbiLineStyle;
        private RibbonBar rbLineStyle;
        private ExpandablePanel PanelRight;
        private ExpandablePanel PanelBottom;
        private DataGridViewX dgvLoger;
        private AxiPlotLibrary.AxiPlotX iPlot;
        private Bar barBottom;
        private LabelItem lblTip;
        private LabelItem lblSta;
        private LabelItem lblChs;
        private ButtonItem biSkin;
        private ComboBoxItem cbiSkins;
        private RangeSlider rangeSlider1;
        private LabelItem lblModel;
        private LabelItem lblTime;
        private System.Windows.Forms.Timer timerSys;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewX gridResult;
        private General.DGVColorPicker.DataGridViewColourPickerColumn dataGridViewColourPickerColumn;
        private General.DGVColorPicker.DataGridViewColourPickerColumn dataGridViewColourPickerColumn1;
        private DataGridViewLabelXColumn Result;
        private General.DGVColorPicker.DataGridViewColourPickerColumn Column3;
        private DataGridViewCheckBoxXColumn ch;
        private LabelItem lblType_Unit;
        private RibbonBar rbFileName;
        private TextBoxItem txtPreffix;
        private LabelItem labelItem1;
        private ComboBoxItem cbiSuffix;
        private LabelItem lblSuffix;
        private LabelItem lblPath;
        private ButtonItem btnFolder;
        private ButtonItem btnPrefix;
        private ButtonItem biModifyFileName;
        private System.Windows.Forms.Timer timerTipOff;
        private System.Windows.Forms.Timer tmUpdateGrid;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timerCheckCom;
        private RibbonBar rbLineWidth;
        private ComboBoxItem cbiTraceWidth;
        private ComboBoxItem cbiXTime;
        private RibbonBar rbXaxe;
        private System.Windows.Forms.Timer timerCloseFile;
        private RibbonPanel ribbonPanel5;
        private RibbonTabItem ribbonTabItem1;
        private ComboBoxItem cbiLang;
        private RibbonBar ribbonBar9;
        private DevComponents.Editors.ComboItem cbiiiii;
        private ComboBoxItem cbiDiv;
        private RibbonBar rbXdiv;
        private ComboBoxItem cbiUpper;
        private LabelItem lblPlotUpper;
        private ComboBoxItem cbiLower;
        private LabelItem lblPlotLower;
        private RibbonBar rbYdiv;
        private RibbonBar rbStarTime;
        private LabelItem lblStartingTime;
        private RibbonBar rbRunTime;
        private LabelItem lblRunningTime;
        private ButtonItem btnOpenDataPath;
        private RibbonBar rbTrackStyle;
        private ComboBoxItem cbiTrackStyle;
        private DevComponents.Editors.ComboItem comboItem4;
        private RibbonBar rbYdiv_V;
        private LabelItem lblPlotLower_V;
        private ComboBoxItem cbiLower_V;
        private LabelItem lblPlotUpper_V;
        private ComboBoxItem cbiUpper_V;
        private RibbonBar rbRev;
        private LabelItem lblRev;
        private LabelItem lblInsVer;
        private DataGridViewLabelXColumn Column6;
        private RibbonBar rbDisplay;
        private ComboBoxItem cbiDisplay;
        private RibbonBar rbSplit;
        private ComboBoxItem cbiSplit;
        private RibbonBar rbFiles;
        private ComboBoxItem cbiFiles;
        private RibbonBar rbFileView;
        private ButtonItem biHistory;
        private RibbonBar ribbonBar1;
        private ButtonItem biStart;
        private RibbonPanel ribbonPanel6;
        private RibbonBar ribbonBar13;
        private LabelItem lblMax1;
        private RibbonBar ribbonBar12;
        private LabelItem lblMax2;
        private RibbonBar ribbonBar11;
        private LabelItem lblMax3;
        private RibbonBar ribbonBar10;
        private LabelItem lblMax4;
        private RibbonBar ribbonBar8;
        private LabelItem lblMax5;
        private RibbonBar ribbonBar6;
        private LabelItem lblMin5;
        private RibbonBar ribbonBar5;
        private LabelItem lblMin4;
        private RibbonBar ribbonBar4;
        private LabelItem lblMin3;
        private RibbonBar ribbonBar3;
        private LabelItem lblMin2;
        private RibbonBar ribbonBar2;
        private LabelItem lblMin1;
        private RibbonTabItem rtiMaxMin;
        private RibbonBar rbType;
        private ComboBoxItem cbTypeList;
        #endregion
        #region ■ Public
        public void ScanPorts()
        {
            cbiPorts.Items.Clear();
        }
        #endregion
        #region ■ Function
        #region ■ UI
        /// <summary>
        /// Rebuilds the result grid from scratch for nChannels channels and sets m_nDataColumns,
        /// which the UpdateTypeGrid overloads use as their loop bound. Cells are found by column
        /// name plus group index, so data column group nth must contain columns named ch, name, en,
        /// type and result with that index appended.
        /// </summary>
        void ResultTable_Init(int nChannels)
        {
            gridResult.GridColor = Color.DarkGray;
            gridResult.BackgroundColor = Color.Black;
            // Lets go of the current cell first, so that a pending tick box edit is committed
            // and validated while its column still exists.
            gridResult.CurrentCell = null;
            gridResult.Columns.Clear();
            gridResult.Rows.Clear();
            int i;
            // Every column group past the first is preceded by a 5-pixel dark spacer column, so n
            // groups give n-1 spacers.
            m_nDataColumns = GetModuleColumns(nChannels);
            for (i = 0; i < m_nDataColumns; i++)
            {
                AddDataColumn(i);
                if (i < m_nDataColumns - 1)
                {
                    //数据列之间插入一个空白列
                    DataGridViewLabelXColumn spacerCol = new DataGridViewLabelXColumn();
                    spacerCol.Width = 5;
                    spacerCol.DefaultCellStyle.BackColor = Color.DarkGray;
                    gridResult.Columns.Add(spacerCol);
                }
            }
            //根据数据列数和通道数为Grid控件分配行和宽度
            int nTableWidth = 0;
            for (i = 0; i < gridResult.ColumnCount; i++)
            {
                nTableWidth += gridResult.Columns[i].Width;
            }
            // The right panel is capped at two-thirds of the form width; a narrower table gets its
            // own width plus a 20-pixel margin.
            if (nTableWidth > this.Width * 2 / 3) PanelRight.Width = this.Width * 2 / 3;
            else PanelRight.Width = nTableWidth + 20;
            int nRowHeight = M_nRowHeight;
            int nTableDispChannels;
            int nTableRows;
            if (nChannels < m_nGridChannels) nTableDispChannels = nChannels;
            else nTableDispChannels = m_nGridChannels;
            // Each group shows its channels plus one header row per module; for example, with 8
            // channels per module and 16 channels per group, this gives 16 + 16/8 = 18 rows.
            nTableRows = nTableDispChannels + nTableDispChannels / g_nModuleChannels;
            // Rows shrink only when the default height would overflow the grid; the integer
            // division can leave a few unused pixels at the bottom.
            if (M_nRowHeight * nTableRows > gridResult.Height) nRowHeight = gridResult.Height / nTableRows;
            gridResult.RowTemplate.Height = nRowHeight;
            gridResult.RowCount = nTableRows;
            for (int nth = 0; nth < m_nDataColumns; nth++)
            {
                for (int j = 0; j < gridResult.RowCount; j++)
                {
                    if (IsModuleHead(j))
                    {
                        // Header module number counts modules in earlier groups plus modules above
                        // this row; for example, with 8 channels per module and 16 per group,
                        // group 1 row 9 gives 16/8 + 9/9 + 1 = 4.
                        int nModule = (nth * m_nGridChannels) / g_nModuleChannels + j / (g_nModuleChannels + 1) + 1;
                        // Once the module number passes the module count, this group has no more
                        // headers to fill, so the row loop for this group ends.
                        if (nModule > nChannels / g_nModuleChannels) break;

                        DataGridViewLabelXCell VLabel = (DataGridViewLabelXCell)gridResult["ch" + nth, j];
                        VLabel.Style.BackColor = Color.DimGray;
                        VLabel.ToolTipText = "Double-Click to Change Color";
                        DataGridViewLabelXCell nLabel = (DataGridViewLabelXCell)gridResult["name" + nth, j];
                        nLabel.Style.BackColor = Color.DimGray;
                        nLabel.Value = Local.Text("NAME_名称");
                        nLabel.Style.Font = new Font("ARIAL", M_fNameFontSize, FontStyle.Regular, GraphicsUnit.Pixel, 0);
                        nLabel.Style.ForeColor = Color.White;
                        DataGridViewCheckBoxCell VCheckBox = (DataGridViewCheckBoxCell)gridResult["en" + nth, j];
                        VCheckBox.Style.BackColor = Color.DimGray;
                        VCheckBox.Value = true;
                        DataGridViewLabelXCell tLabel = (DataGridViewLabelXCell)gridResult["type" + nth, j];
                        tLabel.Style.BackColor = Color.DimGray;
                        tLabel.Value = Local.Text("TYPE_型号");
                        tLabel.Style.Font = new Font("ARIAL", M_fChFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                        tLabel.Style.ForeColor = Color.White;
                        DataGridViewLabelXCell rLabel = (DataGridViewLabelXCell)gridResult["result" + nth, j];
                        rLabel.Value = Local.Text("MODULE_模块") + " " + nModule.ToString();
                        rLabel.Style.ForeColor = Color.White;
                        rLabel.Style.BackColor = Color.DimGray;
                        rLabel.Style.Font = new Font("ARIAL", M_fResultFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                    }
                    else
                    {
                        // Each module block is one header row followed by g_nModuleChannels
                        // channel rows, so subtracting the module number removes the header rows
                        // above this row; for example, with 8 channels per module in group 0, row
                        // 10 gives module 2 and channel index 10 - 2 = 8.
                        int nModule = j / (g_nModuleChannels + 1) + 1;
                        int nCh = nth * nTableDispChannels + j - nModule;
                        // Rows beyond the last channel are left blank, and UpdateTypeGrid relies
                        // on that blank ch cell to stop its walk.
                        if (nCh >= nChannels) continue;

                        DataGridViewLabelXCell chLabel = (DataGridViewLabelXCell)gridResult["ch" + nth, j];
                        // The channel number is shown 1-based and zero-padded to three digits;
                        // UpdateTypeGrid parses this text back into a channel index.
                        chLabel.Value = (nCh + 1).ToString("D3");
                        chLabel.Style.Font = new Font("Arial", M_fChFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                        // ChannelColor holds Win32 color values, and the type and result cells
                        // below copy the color chosen here.
                        chLabel.Style.ForeColor = ColorTranslator.FromWin32(g_Config.ChannelColor[nCh]);
                        chLabel.ToolTipText = Local.Text("Double-Click to Change Color_双击修改颜色");
                        {
                            DataGridViewLabelXCell nLabel1 = (DataGridViewLabelXCell)gridResult["name" + nth, j];
                            nLabel1.Style.Font = new Font("Arial", M_fNameFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                            nLabel1.Style.ForeColor = ColorTranslator.FromWin32(g_Config.ChannelColor[nCh]);
                            nLabel1.Value = g_Config.ChannelName[nCh].ToString();
                            nLabel1.ToolTipText = nLabel1.Value.ToString() + "\n" + NameToolTip();
                        }
                        DataGridViewCheckBoxCell chkLabel = (DataGridViewCheckBoxCell)gridResult["en" + nth, j];
                        chkLabel.Value = g_Config.ChannelEnable[nCh];

                        DataGridViewLabelXCell tnLabel = (DataGridViewLabelXCell)gridResult["type" + nth, j];
                        tnLabel.Style.Font = new Font("ARIAL", M_fChFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                        tnLabel.Style.ForeColor = chLabel.Style.ForeColor;
                        // A per-channel type list wins when it has entries; otherwise every
                        // channel shows the single device type.
                        if (g_ComPort.s45_ChTypeList.Count > 0) tnLabel.Value = g_ComPort.s45_ChTypeList[nCh];
                        else tnLabel.Value = g_ComPort.s45_Type;
                        tnLabel.ToolTipText = Local.Text("Double-Click to Change Type_双击修改类型");

                        DataGridViewLabelXCell resultLabel = (DataGridViewLabelXCell)gridResult["result" + nth, j];
                        resultLabel.Style.Font = new Font("ARIAL", M_fResultFontSize, FontStyle.Bold, GraphicsUnit.Pixel, 0);
                        resultLabel.Value = "";
                        resultLabel.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        resultLabel.Style.ForeColor = chLabel.Style.ForeColor;
                        resultLabel.ToolTipText = "";
                        // The range tooltip is added only when the lower-limit list has entries,
                        // and it reads the upper list at the same channel index.
                        if (g_ComPort.f45_LowerList.Count > 0)
                        {
                            resultLabel.ToolTipText = "CH" + (nCh + 1).ToString() + ": [" + g_ComPort.f45_LowerList[nCh].ToString() + "," + g_ComPort.f45_UpperList[nCh].ToString() + "]\n";
                        }
                        resultLabel.ToolTipText += Local.Text("Double-Click to Open a Monitor Window_双击打开监视窗口");
                    }
                }
            }

            // A buffer pointer of -1 means no sample yet; otherwise the rebuilt grid is refilled
            // with the latest sample so its results are not left empty.
            if (g_nBufferPtr != -1)
            {
                UpdateResultGrid(g_tBuffer[g_nBufferPtr].m_fValue);
            }
        }
        /// <summary>
        /// Rebuilds the log table: three frozen columns (record number, elapsed time and date/time,
        /// the last hidden when g_Config.nXTime is 2), then one column per channel.
        /// </summary>
        void LoggerTable_Init(int channels)
        {
            dgvLoger.Columns.Clear();
            dgvLoger.Rows.Clear();

            DataGridViewLabelXColumn col = new DataGridViewLabelXColumn();
            col.Name = Const.dgvLogger_No;
            col.Text = Local.Text("No_记录");
            col.Frozen = true;
            col.DefaultCellStyle.BackColor = Color.Silver;
            dgvLoger.Columns.Add(col);

            col = new DataGridViewLabelXColumn();
            col.Name = Const.dgvLogger_ElapsedTime;
            col.Text = Local.Text("Elapsed_运行时间");
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col.Frozen = true;
            col.DefaultCellStyle.BackColor = Color.Silver;
            dgvLoger.Columns.Add(col);

            col = new DataGridViewLabelXColumn();
            col.Name = Const.dgvLogger_DateTime;
            col.Text = Local.Text("Time_日期/时间");
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            col.Frozen = true;
            col.Visible = g_Config.nXTime == 2 ? false : true;
            col.DefaultCellStyle.BackColor = Color.Silver;
            dgvLoger.Columns.Add(col);
            for (int i = 1; i <= channels; i++)
            {
                col = new DataGridViewLabelXColumn();
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                string type = null;
                // Each channel column gets a bracketed type suffix only in RH or voltage mode with
                // a non-empty type list, and m_sTypeList must then have an entry for every
                // channel.
                if ((g_ComPort.s45_bRH || g_ComPort.s45_bVoltage) && m_sTypeList.Count > 0) type = "[" + m_sTypeList[i - 1] + "]";
                // DgvLoger_CellValueNeeded drops the first two characters of this name and reads
                // the number up to any '[', so the prefix must be two characters and the number
                // must follow it directly.
                string name = Const.dgvLogger_Ch + i.ToString() + type;
                col.Name = col.Text = name;
                dgvLoger.Columns.Add(col);
            }
        }
        /// <summary>
        /// Column 3 + ch skips the three fixed columns, so ch is zero-based: ch 0 gives header
        /// CH1[type] on column 3. Only HeaderText changes, so the Name that value lookup parses
        /// stays the same.
        /// </summary>
        public void UpdateLoggerTitle(int ch, string sType)
        {
            dgvLoger.Columns[3 + ch].HeaderText = "CH" + (ch + 1).ToString() + "[" + sType + "]";
        }
        /// <summary>
        /// Stores one sample and schedules its display; the buffer index always equals the logger's
        /// row count, so with 5 rows the sample goes to slot 5 and the later tick adds row 5 to
        /// show it.
        /// </summary>
        void UpdateData(double[] fValueArray)
        {
            g_nBufferPtr = dgvLoger.Rows.Count;
            // A full buffer ends logging; the file keeps every sample written so far.
            if (g_nBufferPtr > Const.TOTAL_BUFFER - 1)
            {
                PrintTip("Memory OF!_内存溢出！", Color.Red);
                Stop();
                return;
            }
            // The slot's time is parsed from the running-time label rather than read from the
            // clock, and the date/time column later shows this value.
            g_tBuffer[g_nBufferPtr].m_fOANow = General.Convert.ToOATime(lblRunningTime.Text);
            // Only the array reference is kept, so each call needs its own array or earlier rows
            // would show later values.
            g_tBuffer[g_nBufferPtr].m_fValue = fValueArray;
            string sTemp = "_[" + Path.GetFileName(g_sFilePath) + "] @";

            // The sample stays in the buffer and is shown whether or not the CSV write succeeds;
            // only the tip text and its color differ.
            if (CSVFile_WriteLine(fValueArray))
            {
                sTemp += lblRunningTime.Text;
                PrintTip(sTemp, Color.White);
            }
            else
            {
                sTemp += "File Error!";
                PrintTip(sTemp, Color.Red);
            }
            // Plot and row updates run on the UI timer about 100 ms later instead of inside this
            // call.
            tmUpdateGrid.Interval = 100;
            tmUpdateGrid.Enabled = true;
        }
        /// <summary>
        /// Works as a one-shot timer: it turns itself off, draws the plot up to the current buffer
        /// index, then adds the row that makes that slot visible in the log.
        /// </summary>
        void TmUpdateGrid_Tick(object sender, EventArgs e)
        {
            tmUpdateGrid.Enabled = false;
            Plot_Update(g_nChannels, g_nBufferPtr);
            dgvLoger.Rows.Add();
            // Auto-scrolls to and selects the newest row only while the bottom panel is expanded
            // and g_bDgvLoggerChanged is false.
            if (PanelBottom.Expanded && !g_bDgvLoggerChanged)
            {
                dgvLoger.FirstDisplayedScrollingRowIndex = dgvLoger.RowCount - 1;
                dgvLoger.MultiSelect = false;
                dgvLoger.Rows[dgvLoger.RowCount - 1].Selected = true;
            }
        }

        /// <summary>
        /// Formats one channel value for the log table; with no type list every value gets one
        /// decimal and no OPEN check. With a type list, values above 2000 or at or below -1000 show
        /// OPEN, and the type picks the decimals: 10mV 3, 100mV 2, 1V 4, 10V 3, 100V 2, anything
        /// else 2. For example, 2500 gives OPEN, while 0.5 on a 1V channel gives 0.5000.
        /// </summary>
        string FormatResult(int ch, double fValue)
        {
            string type = null;
            if (m_sTypeList.Count > 0)
            {
                type = m_sTypeList[ch];
            }
            else
            {
                return fValue.ToString("f1");
            }

            if (fValue > 2000 || fValue <= -1000) return "OPEN";
            else if (type == "10mV")
            {
                return fValue.ToString("f3");
            }
            else if (type == "100mV")
            {
                return fValue.ToString("f2");
            }
            else if (type == "1V")
            {
                return fValue.ToString("f4");
            }
            else if (type == "10V")
            {
                return fValue.ToString("f3");
            }
            else if (type == "100V")
            {
                return fValue.ToString("f2");
            }
            else return fValue.ToString("f2");
        }
        //DataGridViewExt表格的优势是，显示数据的时候，才一行一行的去读数据
        //再也不要先将所有的数据装载出来，内存会倍增的问题了
        //所以在类Const里，加了一个最大的数据存储值：TOTAL_BUFFER
        void DgvLoger_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex == dgvLoger.RowCount) return;//当插入新数据时，没有过滤掉
            // Columns are matched by Name, so header text changed by UpdateLoggerTitle does not
            // affect this lookup.
            string sColumn = dgvLoger.Columns[e.ColumnIndex].Name;
            if (sColumn == Const.dgvLogger_No)
            {
                // The record number is the zero-based row index, the same index used into
                // g_tBuffer.
                e.Value = e.RowIndex;
            }
            else if (sColumn == Const.dgvLogger_ElapsedTime)
            {
                // Elapsed time is derived from position rather than stored; for example, row 10
                // with a Rate of 2 passes 20 to General.Convert.ElapsedTime.
                e.Value = General.Convert.ElapsedTime(e.RowIndex * g_Config.Rate);
            }
            else if (sColumn == Const.dgvLogger_DateTime)
            {
                e.Value = General.Convert.OATimeToString(g_tBuffer[e.RowIndex].m_fOANow);
            }
            else
            {
                // The 1-based channel number is taken from the column name; for a name like
                // CH12[10V], the '[' sits at index 4 and Substring(2, 2) gives 12.
                int sqPtr = sColumn.IndexOf('[');
                int ch;
                if (sqPtr == -1) ch = int.Parse(sColumn.Substring(2));
                else ch = int.Parse(sColumn.Substring(2, sqPtr - 2));
                // Any exception while reading or formatting the value, such as an index outside
                // the sample array, leaves the cell empty instead of stopping the grid from
                // painting.
                try
                {
                    e.Value = FormatResult(ch - 1, g_tBuffer[e.RowIndex].m_fValue[ch - 1]);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Refreshes the type cells of every enabled channel in the result grid by parsing each
        /// row's channel number back from its ch cell. Type text is replaced only when g_bVarType
        /// is set; otherwise only the background is reset. The first row without a channel number
        /// ends the whole walk, since blank rows come only after the last channel.
        /// </summary>
        void UpdateTypeGrid()
        {
            for (int i = 0; i < m_nDataColumns; i++)
            {
                for (int j = 0; j < gridResult.RowCount; j++)
                {
                    if (IsModuleHead(j)) continue;
                    DataGridViewCell chCell = gridResult["ch" + i, j];
                    if (chCell.Value == null) return;//不是后显示的问题
                    int nCh = int.Parse(chCell.Value.ToString());
                    nCh--;
                    if (nCh < g_nChannels)
                    {
                        {
                            if (!g_Config.ChannelEnable[nCh]) continue;
                            DataGridViewLabelXCell tLabel = (DataGridViewLabelXCell)gridResult["type" + i, j];
                            tLabel.Style.BackColor = Color.DimGray;
                            if (g_bVarType)
                            {
                                tLabel.Value = g_ComPort.s45_ChTypeList[nCh];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the type text of one zero-based channel wherever it appears in the result grid, but
        /// only if that channel is enabled. It uses the same walk as the other overload, stops at
        /// the first blank ch cell and keeps scanning after a match.
        /// </summary>
        public void UpdateTypeGrid(int channel, string sType)
        {
            for (int i = 0; i < m_nDataColumns; i++)
            {
                for (int j = 0; j < gridResult.RowCount; j++)
                {
                    if (IsModuleHead(j)) continue;
                    DataGridViewCell chCell = gridResult["ch" + i, j];
                    if (chCell.Value == null) return;//不是后显示的问题
                    int nCh = int.Parse(chCell.Value.ToString());
                    nCh--;
                    if (nCh == channel && g_Config.ChannelEnable[nCh])
                    {
                        DataGridViewLabelXCell tLabel = (DataGridViewLabelXCell)gridResult["type" + i, j];
                        tLabel.Style.BackColor = Color.DimGray;
                        tLabel.Value = sType;
                    }
                }
            }
        }

        #endregion
        #region ■ Other
        /// <summary>
        /// Shared hint placed under the channel name in each name cell's tooltip.
        /// </summary>
        string NameToolTip()
        {
            return Local.Text("[Double-Click to Change Name]_【双击修改名称】");
        }
        #endregion
        #endregion


    }
}
