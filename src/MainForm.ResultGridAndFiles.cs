/*
 * Shows live measurement results in a grid of channel cells and writes them to CSV log files. The
 * grid is built from repeated groups of five columns (channel number, name, enable box, type,
 * result) whose names end in a data-column index. Rows are grouped into modules, each led by a
 * header row, and every update loop walks data columns, then rows, skips header rows and reads the
 * 1-based channel number from the channel cell. Arrays of readings indexed by 0-based channel feed
 * UpdateResultGrid, which colours cells against the device limit lists, tracks the lowest and
 * highest values and forwards text to any open single-channel window. CreateFile or CreateFile_
 * picks a file name and writes the header; CSVFile_WriteLine then appends one row per sample and,
 * when splitting is on, closes the stream, creates the next file and prunes old ones. Click and
 * double-click handlers dispatch on column name prefixes to switch channels, highlight plot lines,
 * change colours or open edit windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.IO;
using System.Text;
using System.Timers;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
using ATSCPI;
using General;
using System.Threading;

using DC = General.Convert;

using LT = AT4500.AppGlobal_Text;

namespace AT4500
{
    public partial class MainForm : OfficeForm
    {
        /// <summary>
        /// Puts a new name into the name cell of the row showing the given 0-based channel, greys
        /// its background and sets its tooltip to the name followed by NameToolTip(). Nothing
        /// changes when that channel is disabled in g_Config.ChannelEnable. Every row of every data
        /// column is scanned, so a channel shown in more than one place is renamed in each.
        /// </summary>
        public void UpdateNameGrid(int channel, string sName)
        {
            //走列
            for (int j = 0; j < m_nDataColumns; j++)
            {
                //走行同一列
                for (int i = 0; i < this.gridResult.RowCount; i++)
                {
                    // Header rows carry no channel number, so they are skipped before the channel
                    // cell is read.
                    if (IsModuleHead(i))
                    {
                        continue;
                    }
                    DataGridViewCell chCell = gridResult["ch"+j.ToString(), i];
                    // An empty channel cell ends the whole scan at once, so the remaining rows and
                    // the remaining data columns are not visited either.
                    if (chCell.Value == null) return;
                    // Cells show channels counted from 1; subtracting one gives the 0-based index
                    // used by the channel parameter and by ChannelEnable, so a cell showing "5"
                    // matches channel 4.
                    int iCh = int.Parse(chCell.Value.ToString());
                    iCh--;
                    if (iCh == channel)
                    {
                        if (g_Config.ChannelEnable[iCh])
                        {
                            DataGridViewLabelXCell nameLabel = (DataGridViewLabelXCell)gridResult["name" + j.ToString(), i];
                            nameLabel.Style.BackColor = Color.DimGray;
                            nameLabel.Value = sName;
                            nameLabel.ToolTipText = sName + "\n" + NameToolTip();
                        }
                    }
                }
            }
        }

        private void ResultGrid_SetSize()
        {
        }

        //更新result和ToolTip
        private void UpdateResultToolTip()
        {
            // Same scan as UpdateNameGrid: data columns, then rows, skipping header rows and
            // stopping entirely at the first empty channel cell.
            for (int j = 0; j < m_nDataColumns; j++)
            {
                //走行同一列
                for (int i = 0; i < this.gridResult.RowCount; i++)
                {
                    if (IsModuleHead(i))
                    {
                        continue;
                    }
                    DataGridViewCell chCell = gridResult["ch" + j.ToString(), i];
                    if (chCell.Value == null) return;
                    int iCh = int.Parse(chCell.Value.ToString());
                    iCh--;
                    // Rows whose channel number lies beyond g_nChannels are left untouched.
                    if (iCh < g_nChannels)
                    {
                        if (g_Config.ChannelEnable[iCh])
                        {
                            DataGridViewLabelXCell resultLabel = (DataGridViewLabelXCell)gridResult["result" + j.ToString(), i];
                            // Cleared first because the text below is appended with +=, so
                            // repeated calls would otherwise pile up lines.
                            resultLabel.ToolTipText = "";
                            // With an empty lower-limit list no range line is added; otherwise the
                            // range is read at the same 0-based index, e.g. index 2 with limits 10
                            // and 20 gives "CH3: [10,20]" above the hint text.
                            if (g_ComPort.f45_LowerList.Count > 0)
                            {
                                resultLabel.ToolTipText = "CH" + (iCh + 1).ToString() + ": ["
                                    + g_ComPort.f45_LowerList[iCh].ToString() + "," + g_ComPort.f45_UpperList[iCh].ToString() + "]\n";
                            }
                            resultLabel.ToolTipText += Local.Text("Double-Click to Open a Monitor Window_双击打开监视窗口", 0);
                        }
                    }
                }
            }

        }

        //更新result
        private void UpdateResultGrid(double[] fValueArray)
        {
            ////走列
            for (int j = 0; j < m_nDataColumns; j++)
            {
                //走行同一列

                for (int i = 0; i < this.gridResult.RowCount; i++)
                {
                    // fValueArray is indexed by 0-based channel, read through the channel cells,
                    // so it must hold an entry for every channel shown in an enabled row.
                    if (IsModuleHead(i))
                    {
                        continue;
                    }

                    //当做ChTable处理，cell的内容是通道，查询是否开启
                    DataGridViewCell chCell = gridResult["ch" + j.ToString(), i];
                    // An empty channel cell stops the whole update, later data columns included.
                    if (chCell.Value == null) return;
                    int iCh = int.Parse(chCell.Value.ToString());
                    iCh--;
                    if (iCh < g_nChannels)
                    {
                        if (g_Config.ChannelEnable[iCh])
                        {

                            DataGridViewLabelXCell resultLabel = (DataGridViewLabelXCell)gridResult["result" + j.ToString(), i];
                            // Readings beyond ±2000 are shown as "OPEN" without formatting; in
                            // that case colours, min/max, the channel window and the change marker
                            // all stay as they were.
                            if (Math.Abs(fValueArray[iCh]) > 2000)
                            {
                                resultLabel.Value = "OPEN";
                            }
                            else
                            {
                                // The previous text is kept to compare against the new value
                                // further down.
                                string oldStr = (string)resultLabel.Value;
                                // FormatResult may itself answer "OPEN"; that text is mapped below
                                // to 1E20, so an open input counts as above any upper limit and is
                                // kept out of MinMax by the 1E20 test.
                                string sShow = FormatResult(iCh, fValueArray[iCh]);
                                resultLabel.Value = sShow;

                                double newValue;
                                if (sShow == "OPEN")
                                {
                                    newValue = 1E20;
                                }
                                else
                                {
                                    // Any other text must parse as a number; limits and min/max
                                    // are tested against this shown, formatted value rather than
                                    // the raw reading.
                                    newValue = double.Parse(sShow);
                                }

                                // Each update starts from black with the channel's own colour
                                // taken from the channel cell, so a red cell returns to normal
                                // once the value is back inside its limits.
                                resultLabel.Style.BackColor = Color.Black;
                                resultLabel.Style.ForeColor = chCell.Style.ForeColor;
                                int emLevel = 0;
                                // emLevel is -1 below the lower limit, 1 above the upper, and 0
                                // inside or when no limits are loaded; for limits 10 and 20 a
                                // shown 25.3 gives 1 and a red cell with white text, while exactly
                                // 20 stays 0 because both tests are strict.
                                if (g_ComPort.f45_LowerList.Count > 0)
                                {
                                    double lower = g_ComPort.f45_LowerList[iCh];
                                    double upper = g_ComPort.f45_UpperList[iCh];
                                    if (newValue < lower)
                                    {
                                        emLevel = -1;
                                        resultLabel.Style.BackColor = Color.Red;
                                        resultLabel.Style.ForeColor = Color.White;
                                    }
                                    else if (newValue > upper)
                                    {
                                        emLevel = 1;
                                        resultLabel.Style.BackColor = Color.Red;
                                        resultLabel.Style.ForeColor = Color.White;
                                    }
                                }
                                // 1E20 marks an open input and is kept out of the lowest and
                                // highest stacks.
                                if (newValue < 1E20) MinMax(iCh, newValue);

                                //字体显示范围
                                if (g_FormChannel[iCh] != null)
                                {
                                    // An open single-channel window receives the same text and
                                    // limit level as the grid cell.
                                    g_FormChannel[iCh].UpdateChannelResult(sShow, emLevel);
                                }
                                // Without an earlier numeric value there is nothing to compare, so
                                // the change marker is skipped on the first reading and after
                                // "OPEN".
                                if ((oldStr == "") || (oldStr == "OPEN"))
                                {
                                    continue;//首次
                                }
 
                                double oldValue = double.Parse(oldStr);
                                // The channel cell turns grey when the shown value moved by 1 or
                                // more since the last update and back to black otherwise; 12.5 to
                                // 13.6 greys it, 12.5 to 13.4 does not.
                                if (Math.Abs(oldValue - newValue) >= 1)
                                {
                                    chCell.Style.BackColor = Color.DimGray;
                                }
                                else
                                {
                                    chCell.Style.BackColor = Color.Black;
                                }
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Keeps the five lowest-so-far and highest-so-far readings on two label stacks, each label
        /// showing "CH" plus the 1-based channel and the value with one decimal. g_fMin[0] and
        /// g_fMax[0] hold the current extremes; a new extreme pushes labels 1 to 4 down one place
        /// and drops label 5. Nothing happens while m_sTypeList is empty, and channels whose type
        /// text ends in "V" are left out.
        /// </summary>
        private void MinMax(int ch, double fValue)
        {
            if (m_sTypeList.Count > 0)
            {
                string s = m_sTypeList[ch];
                if (s.Substring(s.Length - 1) == "V")
                {
                    return;
                }

                // A value must be strictly below the stored minimum, so an equal value does not
                // shift the stack; with a stored 3.2, a new 2.9 on channel index 6 makes lblMin1
                // read "CH7" and "2.9" on two lines.
                if (fValue < g_fMin[0])
                {
                    lblMin5.Text = lblMin4.Text;
                    lblMin4.Text = lblMin3.Text;
                    lblMin3.Text = lblMin2.Text;
                    lblMin2.Text = lblMin1.Text;
                    g_fMin[0] = fValue;
                    lblMin1.Text = fValue.ToString("f1");
                    lblMin1.Text = "CH" + (ch + 1).ToString() + "\r\n" + fValue.ToString("f1");
                }
                // The maximum test is independent of the minimum test, so one value can enter both
                // stacks when it beats both stored extremes.
                if (fValue > g_fMax[0])
                {
                    lblMax5.Text = lblMax4.Text;
                    lblMax4.Text = lblMax3.Text;
                    lblMax3.Text = lblMax2.Text;
                    lblMax2.Text = lblMax1.Text;
                    g_fMax[0] = fValue;
                    lblMax1.Text = "CH" + (ch + 1).ToString() + "\r\n" + fValue.ToString("f1");
                }
            }
        }
        

        #region 表格相关
        //根据通道数计算模块数 (除非那种一个通道一行的情况)
        private int GetModuleColumns(int nChCount)
        {
            //Panel打开的时候只有1行
            if (PanelBottom.Expanded)
                m_nGridChannels = g_nModuleChannels * 2;
            else
                m_nGridChannels = g_nModuleChannels * 3;
       
            // Ceiling division of the channel count by the channels per grid column: 40 channels
            // with 8 per module and the panel collapsed gives 24 per column, 40 / 24 = 1 with
            // remainder 16, so 2 columns. The method also stores m_nGridChannels, which GetChCell
            // reads, so it has to run first.
            int c = nChCount / m_nGridChannels;
            if ((nChCount % m_nGridChannels) > 0) c++;
            return  c;
        }
        //根据通道号获取所在行列
        private Point GetChCell(int ch)
        {
            //模块数
            Point cell = new Point
                {
                    X = ch % m_nGridChannels,
                    Y = ch /m_nGridChannels,
                };
            // X is the position inside a grid column and Y the grid column, both from
            // m_nGridChannels of the last GetModuleColumns call; with 24 per column, channel 30
            // gives X 6 and Y 1.
            return cell;
        }

        /// <summary>
        /// The text after the first five characters of the column name is read as the data-column
        /// index, and the channel is that index times the current row count plus the row; index 2,
        /// 27 rows and row 4 give 58.
        /// </summary>
        private int GetChannelByCell(string ColName, int row)
        {
            string s = ColName.Substring(5);  //ChXX
            int nColumn = int.Parse(s);
            int ch = nColumn * gridResult.Rows.Count + row;
            return ch;
        }
        //创建结果表格
        private void AddDataColumn(int nResColumn)
        {
            // Each data column adds five grid columns whose names share the index suffix; the
            // click handlers find a cell's group by these prefixes and strip them by length (2 for
            // "ch" and "en", 4 for "name" and "type", 6 for "result"), so a renamed prefix must be
            // changed in both places.
            DataGridViewLabelXColumn chCol = new DataGridViewLabelXColumn()
            {
                Name = "ch" + nResColumn.ToString(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = M_nColChWidth
            };
            
            chCol.DefaultCellStyle.BackColor = Color.Black;
            chCol.ToolTipText = "Double Click to Change Color";
            this.gridResult.Columns.Add(chCol);

            DataGridViewLabelXColumn nameCol = new DataGridViewLabelXColumn()
            {
                Name = "name" + nResColumn.ToString(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = M_nColNameWidth
            };
            nameCol.DefaultCellStyle.BackColor = Color.Black;
            this.gridResult.Columns.Add(nameCol);

            DataGridViewCheckBoxColumn enCol = new DataGridViewCheckBoxColumn()
            {
                Name = "en" + nResColumn.ToString(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = M_nColEnWidth
            };
            enCol.DefaultCellStyle.BackColor = Color.Black;
            this.gridResult.Columns.Add(enCol);

            // Unlike the other four, the type column keeps the grid's default auto-size mode.
            DataGridViewLabelXColumn typeCol = new DataGridViewLabelXColumn()
            {
                Name = "type" + nResColumn.ToString(),
                Width = M_nColTypeWidth
            };
            typeCol.DefaultCellStyle.BackColor = Color.Black;
            this.gridResult.Columns.Add(typeCol);

            DataGridViewLabelXColumn resultCol = new DataGridViewLabelXColumn()
            {
                Name = "result" + nResColumn.ToString(),
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = M_nColResultWidth
            };
            
            resultCol.DefaultCellStyle.BackColor = Color.Black;
            this.gridResult.Columns.Add(resultCol);

        }

        /// <summary>
        /// Rows come in blocks of g_nModuleChannels + 1 with the header first; with 8 channels per
        /// module, rows 0, 9 and 18 are headers and rows 1 to 8 show the first module's channels.
        /// </summary>
        private bool IsModuleHead(int row)
        {
            if (row % (g_nModuleChannels + 1) > 0)
                return false;
            else
                return true;
        }
        
        /// <summary>
        /// 结果表格单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridResult_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Dispatch by column name: "en" columns switch channels on or off and "ch" columns
            // highlight the channel's plot line; clicks in other columns do nothing.
            DataGridViewColumn col;
            col = gridResult.Columns[e.ColumnIndex];
            //启用开关
            if (col.Name.Contains("en"))
            {
                int iCh;
                bool bEn;

                // Removing the two-letter "en" leaves the data-column index, used to reach the
                // "ch" and "result" cells of the same group.
                string sCol = col.Name.Substring(2);
                if (IsModuleHead(e.RowIndex))
                {
                    // EditedFormattedValue gives the box state including the click being handled,
                    // since during CellContentClick the cell value may not be committed yet.
                    bool bAllEn = (bool)gridResult.Rows[e.RowIndex].Cells[col.Name].EditedFormattedValue;
                    // A header-row tick is applied to the channel rows of its module, up to the
                    // first row with no channel, and cleared channels lose their shown result.
                    for (int row = e.RowIndex + 1; row <= e.RowIndex + g_nModuleChannels && row < gridResult.RowCount && gridResult.Rows[row].Cells["ch" + sCol].Value != null; row++)
                    {
                        // Cells hold 1-based channel numbers while Plot_ShowChannel takes the
                        // 0-based index.
                        iCh = int.Parse(gridResult.Rows[row].Cells["ch" + sCol].Value.ToString());
                        Plot_ShowChannel(iCh - 1, bAllEn);
                        gridResult.Rows[row].Cells[col.Name].Value = bAllEn;
                        if (!bAllEn)
                        {
                            gridResult.Rows[row].Cells["result" + sCol].Value = "";
                        }
                    }

                }
        
                else    //关闭列
                {
                    // A row without a channel number has nothing to switch.
                    if (gridResult.Rows[e.RowIndex].Cells["ch" + sCol].Value == null) return;

                    string sCh = gridResult.Rows[e.RowIndex].Cells["ch" + sCol].Value.ToString();
                    iCh = int.Parse(sCh);
                    bEn = (bool)gridResult.Rows[e.RowIndex].Cells[col.Name].EditedFormattedValue;
                    Plot_ShowChannel(iCh - 1, bEn);
                    // A channel switched off here loses its shown reading.
                    if (!bEn)
                    {
                        gridResult.Rows[e.RowIndex].Cells["result" + sCol].Value = "";
                    }
                }
        
            }
            //选中时变粗
            else if (col.Name.Contains("ch"))
            {
                // Header rows have no channel to highlight.
                if (!IsModuleHead(e.RowIndex))
                {
                    if (gridResult[col.Name, e.RowIndex].Value == null) return;
                          
                    int iCh = int.Parse(gridResult.Rows[e.RowIndex].Cells[col.Name].Value.ToString());
                    // Plot_SetSelectLineWidth gets the 0-based channel.
                    Plot_SetSelectLineWidth(iCh - 1);
                }
            }
        }
        /// <summary>
        /// 结果表格双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridResult_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header rows never react to double-clicks; the rest dispatches on the column prefix,
            // testing "result" before "type", "name" and "ch".
            if (IsModuleHead(e.RowIndex))
                return;
            DataGridViewColumn col;
            col = gridResult.Columns[e.ColumnIndex];
            //打开通道
            if (col.Name.Contains("result"))
            {
                string sCol = col.Name.Substring(6);
                DataGridViewCell ch = gridResult["ch" + sCol, e.RowIndex];
                if (ch.Value == null) return;
                string sCh = ch.Value.ToString();
                int iCh = int.Parse(sCh);
                iCh--;
                // In every branch a double-click on a row whose enable box is cleared is ignored.
                bool bEn = (bool)gridResult.Rows[e.RowIndex].Cells["en" + sCol].EditedFormattedValue;
                if (bEn == false)
                {
                    return;
                }
                // At most one monitor window per channel: a new SingleChannel is made only when
                // none exists or the last one was closed and disposed, otherwise nothing happens.
                // It gets the 1-based channel number with the unit text in brackets, the channel
                // colour, and the limits as text, left empty when the device has reported none.
                if ((g_FormChannel[iCh] == null) || (g_FormChannel[iCh].IsDisposed))
                {
                    string sLower = string.Empty;
                    string sUpper = string.Empty;
                    if (g_ComPort.f45_LowerList.Count > 0)
                    {
                        sLower = g_ComPort.f45_LowerList[iCh].ToString();
                        sUpper = g_ComPort.f45_UpperList[iCh].ToString();
                    }
                    g_FormChannel[iCh] = new SingleChannel(sCh + " [" + cbiUnit.Text + "]", ch.Style.ForeColor, sLower, sUpper);

                    g_FormChannel[iCh].Show(this);
                }
            }

            else if (col.Name.Contains("type"))
            {
                // The type can only be changed when g_bVarType is set and no fetch is running.
                if (g_bVarType == false) return;
                if (g_FetchTimer.Enabled) return;

                string sCol = col.Name.Substring(4);
                DataGridViewCell ch = gridResult["ch" + sCol, e.RowIndex];
                if (ch.Value == null) return;
                DataGridViewCell type = gridResult["type" + sCol, e.RowIndex];
                if (type.Value == null) return;
                string sCh = ch.Value.ToString();
                int iCh = int.Parse(sCh);
                iCh --;
                bool bEn = (bool)gridResult.Rows[e.RowIndex].Cells["en" + sCol].EditedFormattedValue;
                if (bEn == false)
                {
                    return;
                }
                // Only one ModifyType window exists at a time across all channels; it receives the
                // device's type list and the cell's current type text.
                if ((g_FormModifyType == null) || (g_FormModifyType.IsDisposed))
                {
                    g_FormModifyType = new ModifyType(this, iCh, ch.Style.ForeColor, g_ComPort.s45_TypeList, type.Value.ToString());
                    g_FormModifyType.Show(this);
                }
            }
            else if (col.Name.Contains("name"))
            {
                // Renaming is refused while g_FetchTimer runs.
                if (g_FetchTimer.Enabled) return;
                        
                string sCol = col.Name.Substring(4);
                DataGridViewCell ch = gridResult["ch" + sCol, e.RowIndex];
                if (ch.Value == null) return;
                string sCh = ch.Value.ToString();
                int iCh = int.Parse(sCh);
                iCh --;
                bool bEn = (bool)gridResult.Rows[e.RowIndex].Cells["en" + sCol].EditedFormattedValue;
                if (bEn == false)
                {
                    return;
                }
                // Only one ModifyName window exists at a time across all channels.
                if ((g_FormModifyName == null) || (g_FormModifyName.IsDisposed))
                {
                    g_FormModifyName = new ModifyName(this, iCh, ch.Style.ForeColor);
                    g_FormModifyName.Show(this);
                }
            }
            //改变通道颜色
            else if (col.Name.Contains("ch"))
            {
                // Removing the two-letter prefix leaves the data-column index used to find the
                // enable and result cells.
                string sCol = col.Name.Substring(2);
                DataGridViewCell chCell = gridResult.Rows[e.RowIndex].Cells[col.Name];
                if (chCell.Value == null) return;
                int iCh = int.Parse(chCell.Value.ToString());
                iCh--;
                bool bEn = (bool)gridResult.Rows[e.RowIndex].Cells["en" + sCol].EditedFormattedValue;
                if (!bEn) return;
                //调用OSColorDialog
                ColorDialog MyDialog = new ColorDialog();
                // The chosen colour is stored in g_Config.ChannelColor as a Win32 colour value and
                // converted back for the channel text, the result text and the plot line, so all
                // three show the stored value.
                if (MyDialog.ShowDialog() == DialogResult.OK)
                {
                    Color clr = MyDialog.Color;
                    g_Config.ChannelColor[iCh] = ColorTranslator.ToWin32(clr);
                    DataGridViewLabelXCell chLabel = (DataGridViewLabelXCell)gridResult[e.ColumnIndex, e.RowIndex];
                    chLabel.Style.ForeColor = ColorTranslator.FromWin32(g_Config.ChannelColor[iCh]);
                    DataGridViewLabelXCell resultLabel = (DataGridViewLabelXCell)gridResult["result" + sCol, e.RowIndex];
                    resultLabel.Style.ForeColor = ColorTranslator.FromWin32(g_Config.ChannelColor[iCh]);
                    Plot_SetColor(iCh, g_Config.ChannelColor[iCh]);
                }

            }
        }
        #endregion

        #region 磁盘文件读写

        /// <summary>
        /// 创建文件全通道历史记录文件
        /// </summary>
        /// <param name="sStartTime">触发时间</param>
        /// <returns>0-失败，1-成功</returns>
        public int CreateFullFile(string sStartTime)
        {  
            // g_sFilePath must already hold a full file path, as set by CreateFile; the text
            // before its last backslash is its folder.
            string sDir = g_sFilePath.Substring(0, g_sFilePath.LastIndexOf('\\'));
            string sFullDir = sDir + "_FULL";

            if (!Directory.Exists(sFullDir))
            {
                Directory.CreateDirectory(sFullDir);
            }
    
            // The full-channel copy keeps the file name in a sibling folder with "_FULL" appended:
            // for D:\log\AUTO\AUTO_0001.CSV, g_sAuxFile becomes D:\log\AUTO_FULL\AUTO_0001.CSV.
            g_sAuxFile = sFullDir + g_sFilePath.Substring(g_sFilePath.LastIndexOf('\\'));

            //写CSV文件头
            try
            {
                // Only the header write is guarded; its failure yields 0.
                WriteCSVFileHead(g_sAuxFile, sStartTime);
            }
            catch
            {
                return 0;
            }  
            return 1;
        }

        /// <summary>
        /// 创建文件（老显示面板）
        /// </summary>
        /// <param name="sStartTime">触发时间</param>
        /// <returns>0-失败，1-成功</returns>
        public int CreateFile_(string sStartTime)
        {
            // The prefix is trimmed and written back to the text box; an empty one becomes "AUTO",
            // which is then also saved in g_Config.sPrefix.
            txtPreffix.Text = txtPreffix.Text.Trim();
            if (txtPreffix.Text == "") 
            { 
                txtPreffix.Text = "AUTO"; 
                g_Config.sPrefix = txtPreffix.Text;
            }

            //目录
            g_sFilePath = lblPath.Text + "\\";

            //目录不存在则创建
            if (!Directory.Exists(g_sFilePath))
            {
                // Files go straight into the folder shown in lblPath; failure to create it returns
                // 0.
                try
                {
                    Directory.CreateDirectory(g_sFilePath);
                }
                catch
                {
                    return 0;
                }
            }

            string sFileName;

            // The underscore keeps prefix and number apart, e.g. "AUTO_".
            string str = txtPreffix.Text + "_";
            //自动序号
            if (g_Config.nSuffix == 0)
            {
                //文件名中序数的字符个数
                int nNumCharCount = Const.FileNumMax.ToString().Length;
                //文件名长度
                int nFileNameMax = str.Length + nNumCharCount;
                //已存在的最大文件序数
                int nCurNum = 0;

                //查序号大小
                DirectoryInfo d_info = new DirectoryInfo(lblPath.Text);
                // Finds the highest sequence number among CSV files named exactly prefix,
                // underscore and a digit run as long as Const.FileNumMax has digits; other names
                // are ignored. With a four-digit limit and files AUTO_0007.CSV and AUTO_0012.CSV
                // the next name is AUTO_0013.CSV, and a folder with no match gives AUTO_0001.CSV.
                foreach (FileInfo f_info in d_info.GetFiles())
                {
                    //获取文件后缀名并把它变成大写
                    string sEx = Path.GetExtension(f_info.FullName).ToUpper();
                    //不是CSV则退出
                    if (sEx != ".CSV") continue;
                    //不带后缀的文件名
                    string sFName = Path.GetFileNameWithoutExtension(f_info.FullName);
                    //预设编号长度
                    if (sFName.Length != nFileNameMax) continue;
                    // The extension is compared in upper case, but the prefix comparison is
                    // case-sensitive, so a differently cased prefix does not count.
                    string s0 = sFName.Substring(0, str.Length);
                    if (s0 == str)
                    {
                        bool bError = false;
                        int nTemp;
                        int nStart = str.Length;
                        for (int i = nStart; i < sFName.Length; i++)
                        {
                            if (sFName[i] < '0' || sFName[i] > '9')
                            {
                                bError = true;
                                break;
                            }
                        }
                        if (bError) continue;
                        //字母之后数字的可能性
	                    nTemp = int.Parse(sFName.Substring(nStart,  nFileNameMax-nStart));
                        // A number at or above Const.FileNumMax makes the method return -1, the
                        // file-count limit result.
                        if (nTemp >= Const.FileNumMax) return -1;
	                    if (nCurNum < nTemp)
		                    nCurNum = nTemp;
                    }
                }
                // "D" plus the digit count pads with leading zeros, so names keep one length and
                // sort in number order.
                string sFormat = "D" + nNumCharCount.ToString();
                nCurNum ++;
                sFileName = str + nCurNum.ToString(sFormat) + ".CSV";
            }
            else     //时间
            {
                // Timestamp mode uses the trigger time text with colons replaced by hyphens,
                // because Windows file names cannot contain ':'; "10:15:30" gives
                // AUTO_10-15-30.CSV.
                string sTime=sStartTime;
                sTime=sTime.Replace(':','-');
                sFileName = str + sTime + ".CSV";
            }
            g_sFilePath += sFileName;

            //写CSV文件头
            try
            {
                WriteCSVFileHead(g_sFilePath, sStartTime);
            }
            catch
            {
                return 0;
            }

            return 1;

        }

        /// <summary>
        /// 创建文件（新显示面板）
        /// </summary>
        /// <param name="sStartTime">触发时间</param>
        /// <returns>0-失败，1-成功</returns>
        public int CreateFile(string sStartTime)
        {
            // Same steps as CreateFile_, except that files go into a sub-folder named after the
            // prefix under lblPath, and that sub-folder is the one scanned for numbers.
            txtPreffix.Text = txtPreffix.Text.Trim();
            if (txtPreffix.Text == "")
            {
                txtPreffix.Text = "AUTO";
                g_Config.sPrefix = txtPreffix.Text;
            }

            //目录
            g_sFilePath = lblPath.Text + "\\" + txtPreffix.Text + "\\";

            //目录不存在则创建
            if (!Directory.Exists(g_sFilePath))
            {
                try
                {
                    Directory.CreateDirectory(g_sFilePath);
                }
                catch
                {
                    return 0;
                }
            }

            string sFileName;

            // The folder and the file names both use the trimmed textbox prefix.
            string str = txtPreffix.Text + "_";

            DateTime dt = DateTime.Now;
            //自动序号
            if (g_Config.nSuffix == 0)
            {
                //文件名中序数的字符个数
                int nNumCharCount = Const.FileNumMax.ToString().Length;
                //文件名长度
                int nFileNameMax = str.Length + nNumCharCount;
                //已存在的最大文件序数
                int nCurNum = 0;

                //查序号大小
                DirectoryInfo d_info = new DirectoryInfo(g_sFilePath);
                foreach (FileInfo f_info in d_info.GetFiles())
                {
                    //获取文件后缀名并把它变成大写
                    string sEx = Path.GetExtension(f_info.FullName).ToUpper();
                    //不是CSV则退出
                    if (sEx != ".CSV") continue;
                    //不带后缀的文件名
                    string sFName = Path.GetFileNameWithoutExtension(f_info.FullName);
                    //预设编号长度
                    if (sFName.Length != nFileNameMax) continue;
                    string s0 = sFName.Substring(0, str.Length);
                    if (s0 == str)
                    {
                        bool bError = false;
                        int nTemp;
                        int nStart = str.Length;
                        for (int i = nStart; i < sFName.Length; i++)
                        {
                            if (sFName[i] < '0' || sFName[i] > '9')
                            {
                                bError = true;
                                break;
                            }
                        }
                        if (bError) continue;
                        //字母之后数字的可能性
                        nTemp = int.Parse(sFName.Substring(nStart, nFileNameMax - nStart));
                        // This -1 reaches CSVFile_WriteLine, which stops acquisition and reports
                        // the file limit.
                        if (nTemp >= Const.FileNumMax) return -1;
                        if (nCurNum < nTemp)
                            nCurNum = nTemp;
                    }
                }
                string sFormat = "D" + nNumCharCount.ToString();
                nCurNum++;
                sFileName = str + nCurNum.ToString(sFormat) + ".CSV";
            }
            else     //时间
            {
                string sTime = sStartTime;
                sTime = sTime.Replace(':', '-');
                sFileName = str + sTime + ".CSV";
            }
            g_sFilePath += sFileName;

            //写CSV文件头
            try
            {
                // File.CreateText replaces any file of the same name; the header is written and
                // the file closed, and rows are appended later through a separate stream.
                WriteCSVFileHead(g_sFilePath, sStartTime);
            }
            catch
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Appends one data row to the open CSV stream and, when splitting, also to the
        /// full-channel stream; returns false on any write or file error, or after stopping because
        /// a new split file could not be created.
        /// </summary>
        private bool CSVFile_WriteLine(double[] fValueArray)
        {
            // g_nBufferPtr times Rate gives the elapsed time used both in the row and in the split
            // test.
            int nElapsedTime = g_nBufferPtr * g_Config.Rate;
           
                // Row layout follows the column titles written last by WriteCSVFileHead: sample
                // number, elapsed time, the running-time label text, then the values.
                string s = g_nBufferPtr.ToString();
                s += ",";
            s += DC.ElapsedTime(nElapsedTime);
            s += ",";
            s += lblRunningTime.Text;
            

            // One column per array element with two decimals; the header lists g_nChannels channel
            // titles, so the array length decides whether the counts agree.
            for (int i = 1; i <= fValueArray.Length; i++)
            {
                string sNum = fValueArray[i - 1].ToString("f2");
                s += "," + sNum;
            }
            s += "\r\n";

            //把字符串转换为byte类型并写入csv文件
            char[] cha = s.ToCharArray();
            byte[] bytes = new byte[cha.Length];
            // The row is encoded as UTF-8 because the target is a raw FileStream that takes bytes.
            Encoder encoder = Encoding.UTF8.GetEncoder();
            encoder.GetBytes(cha, 0, cha.Length, bytes, 0, true);

            try
            {
                g_fsWriteCSV.Write(bytes, 0, bytes.Length);
                // The full-channel file gets the same bytes whenever Split is non-zero and its
                // stream is open.
                if (g_Config.Split != 0
                    && g_fsWriteAuxCSV != null)
                {
                    g_fsWriteAuxCSV.Write(bytes, 0, bytes.Length);
                }
                // A new file starts when elapsed time is a positive multiple of Split: with Rate
                // 1000 and Split 60000 that is at samples 60, 120 and so on, while a Split of zero
                // or below never starts one.
                if (g_Config.Split > 0 && nElapsedTime >= g_Config.Split && (nElapsedTime % g_Config.Split) == 0)
                {
                    // The old stream is closed before CreateFile, which points g_sFilePath at the
                    // new file and writes its header.
                    g_fsWriteCSV.Close();
                    // The running-time label text serves as the trigger time of the new file.
                    int k = CreateFile(lblRunningTime.Text);
                    if (k == 0)
                    {
                        Stop();
                        ErrorBox("Failed to Create File_创建文件失败！\n请检查路径是否正确，或可以写入。", LT.TitelText);
                        return false;
                    }
                    else if (k == -1)
                    {
                        Stop();
                        ErrorBox("Failed to Create File_创建文件失败！\n文件数量超过了限制!", LT.TitelText);
                        return false;
                    }
                    // Opened for appending so rows follow the header just written; FileShare.Read
                    // lets other programs read the file meanwhile.
                    g_fsWriteCSV = new FileStream(g_sFilePath, FileMode.Append, FileAccess.Write, FileShare.Read, 1024);
                    // Only the newest nFileKeep split files of the prefix stay; 0 keeps them all.
                    string[] sFiles = Directory.GetFiles(g_sFilePath.Substring(0, g_sFilePath.LastIndexOf('\\')), txtPreffix.Text + "_*.CSV");
                    Array.Sort(sFiles);
                    // Zero-padded numbers make the sorted order oldest first; with nFileKeep 3 and
                    // five files the first two are deleted, the new file included in the count.
                    for (int i = 0; g_Config.nFileKeep > 0 && i < sFiles.Length - g_Config.nFileKeep; i++) File.Delete(sFiles[i]);
                }
                return true;

            }
            catch
            {
                // Exceptions from writing, creating or deleting files are caught here and reported
                // only as false.
                return false;
            }
        }
        //写CSV文件头
        private void WriteCSVFileHead(string sFilePath, string sStartTime)
        {
            //创建StreamWriter对象操作的文件
            using (StreamWriter sw = File.CreateText(sFilePath))
            {

                // Header lines in order: file name with title and software version, device
                // identification fields, a blank line, trigger time, channel count, current type
                // with supported types, unit, two blank lines, then the column titles.
                sw.WriteLine(FILE_FILENAME + "," + Path.GetFileName(sFilePath) + "," + Local.Text(LT.TitelText, Local.LCID_ENGLISH) + ",SW," + Const.APP_VER);

                // The identification string is split on commas and each part written as its own
                // field.
                string[] sIDN = g_ComPort.m_sIDN.Split(',');
                string s = FILE_IDN;
                for (int i = 0; i < sIDN.Length; i++)
                {
                    s += "," + sIDN[i];
                }
                sw.WriteLine(s);

                sw.WriteLine();
                sw.WriteLine(FILE_TRIGGER_TIME + "," + sStartTime);
                                

                sw.WriteLine(FILE_CHANNELS + "," + g_nChannels.ToString());
                    
                // Starts as null; concatenating onto null in C# yields the added text alone, and
                // with no supported types the type line ends in an empty field.
                string sSupportType = null;
                if (g_ComPort.s45_ChTypeList.Count > 0)
                {
                    for (int i = 0; i < g_ComPort.s45_ChTypeList.Count; i++)
                    {
                        sSupportType += ("," + g_ComPort.s45_ChTypeList[i]);
                    }
                }
                sw.WriteLine(FILE_TYPE + "," + g_ComPort.s45_Type + "," + sSupportType);
                sw.WriteLine(FILE_UNIT + "," + cbiUnit.Text); 
                sw.WriteLine();

                sw.WriteLine();
                s = FILE_NO + "," + FILE_ELAPSEDTIME + "," + FILE_DATETIME;

                // Channel titles run CH1 to CHn for g_nChannels, matching the value columns of
                // CSVFile_WriteLine.
                for (int i = 1; i <= g_nChannels; i++)
                {
                    s += ",CH" + i.ToString();
                }
                sw.WriteLine(s);
            }
        }
        /// <summary>
        /// Wraps text in double quotes and optionally adds a trailing comma: CSVStr("CH1", true)
        /// gives "CH1", with the quotes.
        /// </summary>
        public string CSVStr(string str, bool bComma = false)
        {
            return "\"" + str + "\"" + (bComma ? "," : "");
        }
        #endregion
    }
}
