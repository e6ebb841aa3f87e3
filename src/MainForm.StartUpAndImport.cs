/*
 * Builds the main logger window's start-up sequence and its CSV import. The constructor loads or
 * recreates the binary settings file. StartUp then opens the saved serial port and, if the
 * instrument answers, queries it through SyncInstument; InitControl, Loading and Localizable fill
 * the controls, tables and plot in every case. ImportFile replaces the sample buffer with rows
 * read from a saved file, rebuilds the tables and plot for that file's channel count, and replays
 * each row into them. Both paths overwrite the shared channel count, module size, type list and
 * buffer pointer, and the click handlers keep rate, division, split and plot limits consistent in
 * g_Config.
 */
namespace AT4500
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using System.Threading;


    using AT4500.Properties;
    using DevComponents.DotNetBar;
    using General;


    public partial class MainForm : OfficeForm
    {

        #region Private Variables

        public int m_nGridChannels = 32;
        public int m_nDataColumns = 1;
        /// <summary>
        /// Channel type names: taken from a new-format file's sixth line on import, or from the
        /// instrument's channel type list when the link is up.
        /// </summary>
        public List<string> m_sTypeList = new List<string>();

        /// <summary>
        /// Binary settings store kept beside the executable; g_Config is the object it loads and
        /// saves.
        /// </summary>
        General.ATINI.BinFile g_ConfigFile = null;
        public Config g_Config = new Config();

        /// <summary>
        /// Active channel count, 32 until an import or an instrument sync sets it;
        /// g_nModuleChannels is derived from it.
        /// </summary>
        private int g_nChannels = 32;
        private int g_nModuleChannels = 8;

        /// <summary>
        /// Cleared while InitControl fills the combo boxes and set again once they are filled and
        /// the style is applied.
        /// </summary>
        bool g_bComboClickEnable = true;

        /// <summary>
        /// True when the instrument reports the type "VAR"; InitControl then hides the model ribbon
        /// bar instead of filling the type list.
        /// </summary>
        bool g_bVarType = false;

        public SingleChannel[] g_FormChannel = new SingleChannel[(int)Const.TOTAL_CHANNEL];
        ModifyType g_FormModifyType = null;
        ModifyName g_FormModifyName = null;

        public ATSCPI.ComPort g_ComPort = new ATSCPI.ComPort();

        System.Timers.Timer g_FetchTimer = new System.Timers.Timer();
        bool g_bDgvLoggerChanged = false;

        /// <summary>
        /// Sample rows, each holding a timestamp and one value per channel; g_nBufferPtr is -1
        /// while empty and, after an import, the index of the last replayed row.
        /// </summary>
        DataBuffer[] g_tBuffer = new DataBuffer[Const.TOTAL_BUFFER];
        int g_nBufferPtr = -1;

        /// <summary>
        /// Five running maximum/minimum slots paired with lblMax1–5 and lblMin1–5; ImportFile
        /// resets them to ±1e20 so any real reading replaces them.
        /// </summary>
        double[] g_fMax = new double[5];
        double[] g_fMin = new double[5];

        private System.ComponentModel.IContainer components = null;

        #endregion


        /// <summary>
        /// Settings must be loaded before StartUp opens the saved port and fills controls from
        /// g_Config, and the controls must exist before StartUp writes to them.
        /// </summary>
        public MainForm()
        {
            IniFileReset();
            InitializeComponent();
            StartUp();
            InitFetchTimer();
        }


        #region Private Methods

        private bool ImportFile(string FileName)
        {

            // Counts lines read; blank lines at or past nTitleLine are skipped without being
            // counted, so data indices stay consecutive.
            int nLine = 1;
            string sType = "Unknown";
            int nChannels = 0;
            string sTime = "";
            string sTemp = "";
            string sUnit = "";
            string sTypeUnit = "";
            // Index of the last stored row; -1 means no data row was read.
            int QTY = -1;


            int nTitleLine = 1;
            int nDataColumns = 1;

            List<string> sTypeList = new List<string>();

            // Rows are gathered here first, so g_tBuffer is replaced only after the whole file has
            // been read and accepted.
            DataBuffer[] buffer = new DataBuffer[Const.TOTAL_BUFFER];

            string sMaxChannel = null;
            
            bool bOld = false  ;
            bool bNotImport = false;

            string sText;
            int nIndexofData;

            string[] sSepa;


            // Errors from opening the file are not caught here and reach the caller.
            using (StreamReader file = new StreamReader(FileName))
            {
                while (!file.EndOfStream)
                {
                    sText = file.ReadLine();
                    sText = sText.Trim();

                    if (nLine >= nTitleLine && sText.Length == 0)
                    {
                        continue;
                    }
                    if (sText.Length > 0)
                    {

                        // A trailing comma would otherwise leave an empty last field, and the
                        // field-count checks below would fail.
                        if (sText.Last<Char>() == ',')
                            sText = sText.Remove(sText.Length - 1);   //remove the last char,
                    }

                    sSepa = sText.Split(',');




                    if (nLine == 1)
                    {
                        // Old layout: every field after the first is a channel, so a four-field
                        // header gives 3 channels. The header text is kept in sMaxChannel so later
                        // copies of it can be recognised.
                        if (sSepa.Length > 1 && sSepa[1] == "CH001")
                        {
                        
                            ///////////////MAX/MIN/////////////////////
                            bOld = true ;
                            sMaxChannel = sText;
                            ///////////////MAX/MIN/////////////////////

                            nTitleLine = 2;
                            nDataColumns = 1;

                            nChannels = sSepa.Length - 1;

                            sTypeUnit = sSepa[0];


                        }
                        else if (sSepa.Length > 2 && sSepa[0] == FILE_FILENAME && sSepa[2] == General.Local.Text(LT.TitelText, 0))
                        {
                            ///////////////MAX/MIN/////////////////////
                            bOld = false ;
                            ///////////////MAX/MIN/////////////////////


                            nTitleLine = 11;
                            nDataColumns = 3;
                        }
                        else
                        {
                            // Any other first line rejects the file and ends reading.
                            bNotImport = true;
                            break;

                        }

                    }

             
                  


                    if (!bOld) //when its new version-->not old 
                    {

                        if (nLine == 2)
                        {
                            // New files carry no model name, so the model label ends up empty.
                            sType = "";
                        }

                        if (nLine == 5)
                        {
                            if (sSepa[0] != FILE_CHANNELS)
                            {
                                bNotImport = true;
                                break;
                            }
                            try
                            {
                                nChannels = int.Parse(sSepa[1]);
                            }
                            catch
                            {
                                bNotImport = true;
                                break;
                            }
                        }
                        // Type names are taken from the fourth field onward, one per field.
                        if (nLine == 6)
                        {
                            sTemp = "";
                            if (sSepa.Length > 2)
                            {
                                for (int i = 3; i < sSepa.Length; i++)
                                    sTypeList.Add(sSepa[i].Trim());
                            }
                        }

                        // sTemp is always empty at this point, so the label becomes just "[" +
                        // unit + "]".
                        if (nLine == 7)
                        {
                            if (sSepa[0] != FILE_UNIT)
                            {
                                bNotImport = true;
                                break;
                            }

                            sUnit = sSepa[1];

                            sTypeUnit = sTemp + "[" + sUnit + "]";
                        }

                        if (nLine == 10)
                        {
                            if (sSepa.Length != nChannels + 3)
                            {
                                bNotImport = true;
                                break;
                            }
                        }

                    }

                      


                    if (nLine >= nTitleLine)
                    {
                        // A repeated old-format header: the decrement cancels the increment below,
                        // so the next data row takes the next index. In new files sMaxChannel
                        // stays null and never matches.
                        if (sText == sMaxChannel)
                        {
                            nLine--;
                        }
                        else
                        {
                            try
                            {

                                // Row width must match the header; with the old layout and 16
                                // channels that is 17 fields. On a mismatch, this row and all
                                // later ones are dropped, but the rows already read are still
                                // imported.
                                if (sSepa.Length != nChannels + nDataColumns)
                                {
                                    string sError = "Data Index:" + (nLine - nTitleLine);
                                    string s = "The Data are invalid!" + "\n" + sError + "_数据错误！" + "\n" + sError;
                                    ErrorBox(s,null);
                                    PrintTip(General.Local.Text(s, 0), Color.Red);
                                    break;
                                }



                                DataBuffer tBuffer;

                                // Counts non-blank rows since the first data line, so buffer[0]
                                // holds the first data row.
                                nIndexofData = (nLine - nTitleLine);

                                tBuffer = new DataBuffer();

                                string sDate;
                                // The time is in the last leading column: index 0 in the old
                                // layout, index 2 in the new one.
                                sDate = sSepa[nDataColumns-1];
                                tBuffer.m_fOANow = General.Convert.ToOATime (sDate);

                                // The first data row's time becomes the displayed starting time.
                                if (nLine == nTitleLine)
                                {
                                    sTime = sDate;
                                }

                                tBuffer.m_fValue = new double[nChannels];

                                for (int j = 0; j < nChannels; j++)
                                {
                                    tBuffer.m_fValue[j] = double.Parse(sSepa[nDataColumns + j]);
                                }

                                QTY = nIndexofData ;
                                // Any exception in this block, such as a date or number that won't
                                // parse or an index past Const.TOTAL_BUFFER, goes to the catch
                                // below and stops reading at this row.
                                buffer[QTY] = tBuffer;
                           

                            }
                            catch
                            {
                                string sError = "Data Index:" + (nLine - nTitleLine);
                                string  s="The Data are invalid!" + "\n" + sError + "_数据错误！" + "\n" + sError;
                                ErrorBox(s,null);
                                PrintTip(General.Local.Text(s, 0), Color.Red);
                                break;
                            }
                        }
                    }
                    nLine++;

                }
            }


            // bNotImport is set only by the header checks, so this reports the line where the
            // layout was rejected and leaves the current buffer and display unchanged.
            if (bNotImport)
            {
                string sWh = "Line:" + nLine;
                string s1 = "The specified file is invalid!" + "\n" + sWh + "_指定的文件不是由此软件创建！" + "\n" + sWh;
                ErrorBox(s1,null);
                PrintTip(General.Local.Text(s1, 0), Color.Red);
                return false ;
            }


            // A fresh buffer gets only rows 0..QTY; when QTY is -1 it stays empty.
            g_tBuffer = new DataBuffer[Const.TOTAL_BUFFER];
            for (int j = 0; j <= QTY; j++)
            {
                g_tBuffer[j] = buffer[j];
            }

            // Stays 0 when there are no rows; the replay loop below leaves it at QTY.
            g_nBufferPtr = 0;

            this.TitleText = General.Local.Text(LT.TitelText, 0) + " - " + System.IO.Path.GetFileName(FileName);

            lblModel.Text = sType;
            lblChs.Text = nChannels.ToString() + "-Ch";
            lblType_Unit.Text = sTypeUnit;
            lblStartingTime.Text = sTime;

            g_nChannels = nChannels;
            // 40 channels gives 8 because 8 divides it; 30 gives 10; 25 matches neither and keeps
            // the previous module size.
            if (g_nChannels % 8 == 0)
                g_nModuleChannels = 8;
            else if (g_nChannels % 10 == 0)
                g_nModuleChannels = 10;

            m_sTypeList = sTypeList;




            g_fMax[0] = g_fMax[1] = g_fMax[2] = g_fMax[3] = g_fMax[4] = -100000000000000000000.0;
            g_fMin[0] = g_fMin[1] = g_fMin[2] = g_fMin[3] = g_fMin[4] = +100000000000000000000.0;
            lblMax1.Text = lblMax2.Text = lblMax3.Text = lblMax4.Text = lblMax5.Text = "";
            lblMin1.Text = lblMin2.Text = lblMin3.Text = lblMin4.Text = lblMin5.Text = "";



            // Tables and plot are rebuilt for the imported channel count before any row is
            // replayed into them.
            LoggerTable_Init(g_nChannels);
            ResultTable_Init(g_nChannels);
            Plot_Init();
            Plot_Set();
            Plot_AddChannels();
            Plot_SetXAxis();
 

            // Cursor tracking is turned off while imported data is shown.
            iPlot.get_XAxis(0).TrackingStyle = iPlotLibrary.TxiPlotTrackingStyle.itsNone;

            // With fewer than two rows there is no interval, so the rate is 1. Otherwise the gap
            // between the first two timestamps, in OA days, is converted to whole seconds and
            // rounded: a 1.9 s gap gives (int)(1.9 + 0.5) = 2. The rate combo is then set to
            // match.
            if (QTY < 1)
            {
                g_Config.Rate = 1;
            }
            else
            {
                double dSeconds = buffer[1].m_fOANow - buffer[0].m_fOANow;
                g_Config.Rate = (int)(dSeconds / General.Convert.OATime_1s + 0.5);
                General.Ctrl.CBIAddItem(cbiRate, Const.G_RATE, g_Config.Rate);
            }


            // Each row is replayed by pointing g_nBufferPtr at it before Plot_Update, and one grid
            // row is added for each data row.
            for (int j = 0; j <= QTY; j++)
            {
                g_nBufferPtr = j;
                dgvLoger.Rows.Add();
                Plot_Update(nChannels, j);
            }



            cbiLineStyle.SelectedIndex = 1;

            PrintTip("File imported sucessfully_文件导入完成！", Color.White);

            PanelRight.Expanded = false;

            return true;
        }


        /// <summary>
        /// Passes the text through General.Local.Text and replaces newlines with spaces to fit the
        /// one-line label. A positive nOffDelay arms timerTipOff with that interval; with 0, the
        /// tip stays until the next call.
        /// </summary>
        public void PrintTip(string sTip, Color ForeColor ,int nOffDelay=0)
        {

            lblTip.Text = General.Local.Text(sTip, 0);
            lblTip.Text = lblTip.Text.Replace('\n', ' ');
            lblTip.ForeColor = ForeColor;
            if (nOffDelay > 0)
            {
                timerTipOff.Interval = nOffDelay;
                timerTipOff.Enabled = true;
            }
        }


        /// <summary>
        /// Runs inside the constructor before the form is shown, with the splash screen as the only
        /// visible progress; the sleeps keep it on screen. The form starts offline and is switched
        /// online only when the saved port opens with picOK. SyncInstument runs only in that case,
        /// while InitControl, Loading and Localizable always run.
        /// </summary>
        public void StartUp()
        {


            SplashScreen.Splash.ShowSplashScreen(Const.APP_VER, 4);
            // Lets the splash screen paint before the blocking work that follows.
            Application.DoEvents();

            g_nBufferPtr = -1;

            SplashScreen.Splash.SetStatus("Starting...._载入设置...");

            Thread.Sleep(1 * 500);



            // Controls start in the offline state; UpdateStatus below switches them online only on
            // picOK.
            CtrlStatusByCom(false);


            SplashScreen.Splash.SetStatus("Checking Instruments..._与仪器建立通讯...");

            lblRev.Text = Local.Text("APP VERSION: ") + Const.APP_VER;


            bool bComOK = false;

            if (CheckComReady() == false)
            {
                PrintTip("Serial Port Not Found!_未找到通讯端口！", Color.Red);
                SplashScreen.Splash.Append(lblTip.Text);
                lblInsVer.Text = Local.Text("Instrument Version: NOT READY");
            }
            else
            {
                ATSCPI.ComPort.eCOM_STATUS eResult = g_ComPort.Init(g_Config.sComPort, g_Config.nBaud,0);
                switch (eResult)
                {
                    case ATSCPI.ComPort.eCOM_STATUS.picOK:

                        string sType = ATMeter.Meter.GetName(g_ComPort.m_sModel);
                        SplashScreen.Splash.UpdateMeterInfo(g_ComPort.m_sModel, sType, g_ComPort.m_sMeterRev);


                        bComOK = true;

                        lblInsVer.Text = Local.Text("Instrument Version:  ")
                            + g_ComPort.m_sModel + " " + g_ComPort.m_sMeterRev;


                        SplashScreen.Splash.Append("OK");
                        break;
                    // picOPEN_FAIL falls through to picINIT_FAIL1 and shares its label and splash
                    // text.
                    case ATSCPI.ComPort.eCOM_STATUS.picOPEN_FAIL:

                    case ATSCPI.ComPort.eCOM_STATUS.picINIT_FAIL1:

                        lblInsVer.Text = Local.Text("Instrument Version: NOT READY");
                        SplashScreen.Splash.Append("Serial Port Cannot be Open_串行口无法打开");
                        break;

                    case ATSCPI.ComPort.eCOM_STATUS.picINIT_FAIL2:
                        lblInsVer.Text = Local.Text("Instrument Version: NOT READY");
                        SplashScreen.Splash.Append("Offline_脱机");
                        break;
                }

                // Sets the online or offline state and the tip for the result; on picOK this
                // enables Start before the sync below has run.
                UpdateStatus(eResult);


            }

            Thread.Sleep(1*1000);

            if (bComOK == true)
            {
                // On failure, the warning tip set by SyncInstument is shown on the splash and the
                // labels are cleared, but the controls stay in the online state.
                if (SyncInstument() == false)
                {
                    lblChs.Text = "";
                    lblModel.Text = "";
                    SplashScreen.Splash.SetStatus(lblTip.Text); 
                }
                else
                {

                    PrintTip("Ready_就绪", Color.White);
                    SplashScreen.Splash.SetStatus(lblTip.Text);

                    // Read after the sync so the list reflects the instrument's current channel
                    // types.
                    m_sTypeList = g_ComPort.s45_ChTypeList;
                }
            }

            // Runs whether or not the instrument answered; Loading uses g_nChannels from the sync
            // if it got that far, otherwise 32.
            InitControl();
            Loading();
            Localizable();

            Thread.Sleep (5*100);
            SplashScreen.Splash.CloseForm();

            Thread.Sleep(5*100);


        }
        /// <summary>
        /// Queries channels, type list, type, unit and comparator in that order, and returns false
        /// at the first failure with a red warning tip. Values read before a failure stay applied;
        /// for example, g_nChannels is already updated when the type-list query fails.
        /// </summary>
        bool SyncInstument()
        {

            lblModel.Text = g_ComPort.m_sModel;
         
           
            int nChannels = g_ComPort.AT45_GetChannels();
            // A negative count means the query failed.
            if (nChannels < 0
             )
            {
                PrintTip("Warning: Cannot retrieve the channels!_警告： 无法获取仪器通道数！", Color.Red);
                return false;
            }

            lblChs.Text = nChannels.ToString() + "-CH";
            g_nChannels = nChannels;

            if (g_nChannels % 8 == 0)
                g_nModuleChannels = 8;
            else if (g_nChannels % 10 == 0)
                g_nModuleChannels = 10;

            if (g_ComPort.AT45_GetTypeList() == false)
            {
                PrintTip("Warning: Cannot retrieve the type list!_警告： 无法获取仪器支持的分度号列表！", Color.Red);

                return false;
            }



            if (g_ComPort.AT45_GetType() == false)
            {

                PrintTip("Warning: Cannot retrieve the graduation!_警告： 无法获取仪器分度号！", Color.Red);
                return false;
            }
            else
            {
                // Only an exact match with "VAR" sets variable-type mode.
                if (g_ComPort.s45_Type == "VAR")
                {
                    g_bVarType = true;
                }
                else
                {
                    g_bVarType = false;
                }
            }


            if (g_ComPort.AT45_GetUnit() == false)
            {
                PrintTip("Warning: Cannot set/retrieve the unit_警告： 无法设置或获取仪器温度单位!", Color.Red);
                return false;
            }

            if (g_ComPort.AT45_Comp() == false)
            {
                PrintTip("Warning: Cannot retrieve comparator value_警告： 无法获取比较器值!" , Color.Red);
                return false;
            }


            return true;
        }
        public void GlobalSet()
        {
  

          
        }

        /// <summary>
        /// Loads settings from Const.G_SetupFileName in the executable's folder, first writing a
        /// default file if none exists. If the stored APP_VER differs from Const.CONFIG_VER, the
        /// file is deleted and ResetConfig saves the loaded object again, with the new version and
        /// reset channel settings but all other values kept. Load's result is cast with "as", so an
        /// object that is not a Config gives null.
        /// </summary>
        void IniFileReset()
        {
            string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            string FileName = sPath + "\\"+Const.G_SetupFileName;
            g_ConfigFile = new General.ATINI.BinFile(FileName);
            if (!g_ConfigFile.FileExist())
            {
                ResetConfig();
            }

            g_Config = g_ConfigFile.Load() as Config;


            try
            {
                if (g_Config.APP_VER != Const.CONFIG_VER)
                {
                    if (File.Exists(FileName))
                        File.Delete(FileName);
                    ResetConfig();
                }
            }
            catch
            {
                if (File.Exists(FileName))
                    File.Delete(FileName);
                // A file that can't be read loads as null: defaults start from a new object.
                g_Config = new Config();
                ResetConfig();
            }


        }

        /// <summary>
        /// Stamps the current version, resets channel defaults and saves; the caller decides
        /// whether g_Config is a fresh object or a loaded one.
        /// </summary>
        void ResetConfig()
        {
            g_Config.APP_VER = Const.CONFIG_VER;
            ChannelDefault();


            g_ConfigFile.Save(g_Config);
        }

        /// <summary>
        /// Colours cycle through the default palette by modulo, so with a 10-colour palette,
        /// channel index 10 gets colour 0 again. Every channel is enabled and its name is cleared.
        /// </summary>
        void ChannelDefault()
        {
            for (int i = 0; i < (int)Const.TOTAL_CHANNEL; i++)
            {
                int nClnr = i % General.Const.G_ColorDefault.Length;

                g_Config.ChannelColor[i] = General.Const.G_ColorDefault[nClnr];
                g_Config.ChannelEnable[i] = true;
                g_Config.ChannelName[i] = "";
            }
        }

        /// <summary>
        /// Compares the saved port name exactly, case included, against each scanned port.
        /// </summary>
        bool IsSavedSerialPort()
        {
            for (int i = 0; i < g_ComPort.sPortList.Count; i++)
            {
                if (g_Config.sComPort == g_ComPort.sPortList[i])
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the settings combos from g_Config and from the instrument's type list, type and
        /// unit, so it must run after the sync.
        /// </summary>
        void InitControl() //for delay loading
        {

            g_bComboClickEnable = false;


            General.Ctrl.CBIAddItem(cbiBaud, Const.G_BAUD, g_Config.nBaud);
            General.Ctrl.CBIAddItem(cbiPorts, g_ComPort.sPortList, g_Config.sComPort); 
            // Reconnecting is only possible when at least one port was found.
            btnReConnect.Enabled = cbiPorts.Items.Count == 0 ? false : true;

            int nLCID = General.ATINI.Reg.GetLCID();
            General.Ctrl.CBIAddItem(cbiLang, Const.G_LANGUAGE, nLCID);
            

            General.Ctrl.CBIAddItem(cbiSkins, Const.G_FormStyle, g_Config.Style);
            General.Ctrl.CBIAddPair(Const.G_WaveLimit, cbiLower, g_Config.nLower, cbiUpper, g_Config.nUpper );
            General.Ctrl.CBIAddPair(Const.G_WaveLimit_V, cbiLower_V, g_Config.nLower_V, cbiUpper_V, g_Config.nUpper_V);

            // Settings are saved here; the path and prefix defaults assigned further down are only
            // set in memory by this method.
            g_ConfigFile.Save(g_Config);



            // A VAR type has no fixed list, so the model bar is hidden; a non-VAR instrument with
            // an empty list leaves the type combo unfilled.
            if (g_bVarType == false)
            {
                if (g_ComPort.s45_TypeList.Count > 0)
                    General.Ctrl.CBIAddItem(cbiType, g_ComPort.s45_TypeList, g_ComPort.s45_Type);
            }
            else
            {
                rbModel.Visible = false;
                rbModel.Enabled = false;
            }

            // The setup tab is hidden only when both bars are hidden; rbUnit's visibility is not
            // changed in this method.
            if( rbModel.Visible==false && rbUnit.Visible ==false )
                rtiSetup.Visible =false;
            
            General.Ctrl.CBIAddItem(cbiUnit, Const.G_TEMPUNIT, g_ComPort.s45_Unit, -1);


            rbDisplay.Visible = false;


            styleManager.ManagerStyle = (eStyle)g_Config.Style;


            g_bComboClickEnable = true;



            lblStartingTime.Text = "";
            lblRunningTime.Text = "";


            // A blank or whitespace-only path is replaced with a Data folder beside the
            // executable.
            if (g_Config.sPath.Trim() == "")
            {
                g_Config.sPath = Application.StartupPath + "\\Data";
            }
            lblPath.Text = g_Config.sPath;


            if (g_Config.sPrefix.Trim() == "")
            {
                g_Config.sPrefix = "AUTO";
            }

            txtPreffix.Text = g_Config.sPrefix;


            General.Ctrl.CBIAddItem(cbiSuffix, Const.G_FileNameSuffix, g_Config.nSuffix);
            // A Tag of false marks the prefix as not edited by the user; the file-name parts stay
            // read-only until biModifyFileName is checked.
            txtPreffix.Tag=false; //changed by person
            biModifyFileName.Checked = false;
            txtPreffix.Enabled = false;
            cbiSuffix.Enabled = false;

            lblType_Unit.Text = cbiType.Text + "[" + cbiUnit.Text + "]";


            General.Ctrl.CBIAddItem(cbiFiles, Const.G_FILEKEEP, g_Config.nFileKeep);
            // File keeping applies only when the split interval is positive and shorter than one
            // day; cbiSplit_Click repeats this rule.
            cbiFiles.Enabled = (g_Config.Split < Const.__1day)&&(g_Config.Split > 0);
            
        }

        #region Loading
        /// <summary>
        /// Empties the buffer and rebuilds tables and plot for the current g_nChannels, then fills
        /// the plot and rate combos from g_Config.
        /// </summary>
        private void Loading()
        {
            g_nBufferPtr = -1;

            ResultTable_Init(g_nChannels);
            LoggerTable_Init(g_nChannels);
            Plot_Init();
            Plot_Set();
            Plot_AddChannels();

            // The group index passed to CBIAddItem depends on baud and channel count. At 115200,
            // more than 64 channels gives 1, otherwise 0. At other baud rates, more than 64 gives
            // 3, 33–64 gives 2, and up to 32 gives 0; for example, 48 channels at 9600 baud gives
            // 2.
            int nGroup = 0;
            if (g_Config.nBaud == 115200)
            {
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
                    nGroup = 2;
                }

            }
            General.Ctrl.CBIAddItem(cbiRate, Const.G_RATE, g_Config.Rate,nGroup);

            General.Ctrl.CBIAddItem(cbiLineStyle, Const.G_LINESTYLE, g_Config.nLineStyle);
            General.Ctrl.CBIAddItem(cbiXTime, Const.G_XTime, g_Config.nXTime);
            General.Ctrl.CBIAddItem(cbiTraceWidth, Const.G_TraceWidth, g_Config.nTraceWidth);
            General.Ctrl.CBIAddItem(cbiTrackStyle, Const.G_TrackingStyle, g_Config.nTrackStyle);

        }
        #endregion


        /// <summary>
        /// Only the Start button, the status label and the selected tab depend on the link: online
        /// selects the measurement tab, offline selects the port settings tab.
        /// </summary>
        public void CtrlStatusByCom(bool bEn)
        {
            biStart.Enabled = bEn;

            if (bEn)
            {
                this.lblSta.BackColor = Color.Green;
                lblSta.Text = Local.Text("Online_已联机");
                PrintTip("Ready_就绪", Color.Transparent );
                this.rtiMeas.Select();


                // The type list is refreshed each time the link comes up.
                m_sTypeList = g_ComPort.s45_ChTypeList;
             
            }
            else
            {
                this.lblSta.BackColor = Color.Red;
                lblSta.Text = Local.Text("Offline_脱机");
                this.rtiComSet.Select( );
            }


        }

        /// <summary>
        /// Locks the controls that must not change during a run; CtrlStatusAfterStop re-enables the
        /// same set, so the two must be edited together.
        /// </summary>
        void CtrlStatusAfterStart()
        {
            cbiRate.Enabled = false;
            biStart.Text = Local.Text("STOP_停止");
            biStart.Symbol = "\xF04D";
            biStart.SymbolColor = Color.DarkRed;
            cbiXTime.Enabled = false;
            rtiSetup.Enabled = false;
            rtiComSet.Enabled = false;
            rtiSetup.Enabled = false;

            btnFolder.Enabled = false;

            rbFileName.Enabled=false ;
            rbSplit.Enabled=false ;
            rbFileView.Enabled=false ;


        }


        void CtrlStatusAfterStop()
        {
            cbiRate.Enabled = true;
            biStart.Text = Local.Text("START_开始");
            biStart.Symbol = "\xF04B";
            biStart.SymbolColor = Color.DeepSkyBlue  ;
            cbiXTime.Enabled = true;


            rtiComSet.Enabled = true;
            rtiSetup.Enabled = true;

            btnFolder.Enabled = true;

            rbFileName.Enabled = true;
            rbSplit.Enabled = true;
            rbFileView.Enabled = true;

        }
        /// <summary>
        /// Maps a port initialisation result to the online or offline state; each failure goes
        /// offline with its own tip.
        /// </summary>
        private void  UpdateStatus(ATSCPI.ComPort.eCOM_STATUS  eStatus)
        {
            switch (eStatus)
            {
                case ATSCPI.ComPort.eCOM_STATUS.picOK:
                    CtrlStatusByCom(true);
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.picOPEN_FAIL:
                    CtrlStatusByCom(false);
                    PrintTip("Serial Port Created Fail!_通讯端口无法配置！", Color.Red);
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.picINIT_FAIL1:
                    CtrlStatusByCom(false);
                    PrintTip("Serial Port Created Fail!_通讯端口无法配置，是否已经打开？", Color.Red);
                    break;
                case ATSCPI.ComPort.eCOM_STATUS.picINIT_FAIL2:
                    CtrlStatusByCom(false);
                    PrintTip("Instument not Found!_未发现仪器，是否已经联机？", Color.Red);
                    break;
            }



        }




        /// <summary>
        /// Reapplies every caption from the LT keys, so it can be called again after a language
        /// change; the window title includes the connected model.
        /// </summary>
        public void Localizable()
        {

            this.Text = g_ComPort.m_sModel + " " + Local.Text(LT.TitelText) + " - " + Local.Text(LT.Company_Abbr);

            this.rtiFile.Text = Local.Text(LT.FILE);
            this.rtiComSet.Text = Local.Text(LT.COMSET);
            this.rtiSystem.Text = Local.Text(LT.SYSTEM);
            this.rtiSetup.Text = Local.Text(LT.SETUP);
            this.rtiMeas.Text = Local.Text(LT.MEAS);
            this.rtiMaxMin.Text = Local.Text(LT.MAXMIN);
            // Redraws the ribbon tabs after their captions change.
            this.ribbonTop.Refresh();
            
 

            this.rbRate.Text = Local.Text(LT.rbRate);
            this.rbXdiv.Text = Local.Text(LT.rbXdiv);
            this.rbYdiv.Text = Local.Text(LT.rbYdiv); 
            this.rbYdiv_V.Text = Local.Text(LT.rbYdiv_V);  
            this.rbXaxe.Text = Local.Text(LT.rbXaxe);
            this.rbLineStyle.Text = Local.Text(LT.rbLineStyle);

            this.rbModel.Text = Local.Text(LT.rbModel);
            this.rbUnit.Text = Local.Text(LT.rbUnit);
            this.rbComPort.Text = Local.Text(LT.rbComport);
            this.rbBaud.Text = Local.Text(LT.rbBaud);

            lblPlotLower.Text = Local.Text(LT.lblPlotLower);
            lblPlotUpper.Text = Local.Text(LT.lblPlotUpper);

         

            PanelRight.TitleText = Local.Text(LT.panelRight);
            PanelBottom.TitleText = Local.Text(LT.panelBottom);

           

            btnScan.Tooltip = Local.Text(LT.btnScan);
            btnReConnect.Text = Local.Text(LT.btnReConnect);

            rbFileName.Text = Local.Text(LT.rbFileName);
            btnPrefix.Text = Local.Text(LT.btnPrefix);
            btnPrefix.Tooltip = Local.Text(LT.btnPrefixToolTip);

            lblSuffix.Text = Local.Text(LT.lblSuffix);

            rbFilePath.Text = Local.Text(LT.rbFilePath);
            btnFolder.Tooltip = Local.Text(LT.btnFolderToolTip);
            biModifyFileName.Tooltip = Local.Text(LT.biModifyFileNameToolTip);

            biHistory.Text = Local.Text(LT.biHistroy);
            rbFileView.Text = Local.Text(LT.biFileView);



            rbStarTime.Text = Local.Text(LT.rbStartTime);

            rbRunTime.Text = Local.Text(LT.rbRunningTime);
            rbRev.Text = Local.Text(LT.rbRev);

            biStart.Text = Local.Text(LT.bxStart);

            rbSplit.Text = Local.Text(LT.rbFileSplit);
            rbFiles.Text = Local.Text(LT.rbFileKeep);



        }


        #endregion


        #region Events

        /// <summary>
        /// Restores the expanded state of both panels from g_Config.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            PanelBottom.Expanded = g_Config.bPanelBottom;
            PanelRight.Expanded = g_Config.bPanelRight;
        }

        /// <summary>
        /// The selected item's Value is a General.type.ITEM whose ID becomes the rate. nIndex stops
        /// at the first G_DIV entry with an ID above the rate, or G_DIV.Length if there is none,
        /// and is passed when refilling both the division and split lists. A division not above the
        /// rate is raised to that entry: with G_DIV IDs 1, 2, 5, 10 and a rate of 2, nIndex is 2
        /// and a division of 1 becomes 5.
        /// </summary>
        private void cbiRate_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)cbiRate.SelectedItem;
            General.type.ITEM tItem = (General.type.ITEM)item.Value;
            g_Config.Rate = tItem.ID;

            int nIndex;
            for (nIndex = 0; nIndex < Const.G_DIV.Length; nIndex++)
            {
                if (Const.G_DIV[nIndex].ID > g_Config.Rate)
                    break;
            }

            if (g_Config.Div <= g_Config.Rate)
                g_Config.Div = Const.G_DIV[nIndex].ID;
            General.Ctrl.CBIAddItem(cbiDiv, Const.G_DIV, g_Config.Div, nIndex);

            // A split of 0 is left as it is; only a positive split at or below the rate takes the
            // G_SPLIT entry at the same index.
            if (g_Config.Split <= g_Config.Rate && g_Config.Split > 0)
                g_Config.Split = Const.G_SPLIT[nIndex].ID;
            General.Ctrl.CBIAddItem(cbiSplit, Const.G_SPLIT, g_Config.Split, nIndex);
        }

        private void cbiSplit_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)cbiSplit.SelectedItem;
            General.type.ITEM tItem = (General.type.ITEM)item.Value;
            g_Config.Split = tItem.ID;
            cbiFiles.Enabled = (g_Config.Split < Const.__1day) && (g_Config.Split > 0);
        }

        private void cbiDiv_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)cbiDiv.SelectedItem;
            General.type.ITEM tItem = (General.type.ITEM)item.Value;
            g_Config.Div = tItem.ID;

            // When nXTime is 2, the span is Div itself; otherwise Div is taken as seconds and
            // converted to OA days, so Div 60 gives 60 × OATime_1s.
            double fSpan;
            if (g_Config.nXTime == 2)
            {
                fSpan = g_Config.Div;
            }
            else
            {
                fSpan = Const.OATime_1s * g_Config.Div;
            }
            iPlot.get_XAxis(0).Span = fSpan;
        }

        /// <summary>
        /// The upper list is refilled with SelectedIndex + 1 passed to CBIAddItem, counted from the
        /// entry after the chosen lower limit.
        /// </summary>
        private void cbiLower_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)cbiLower.SelectedItem;
            General.type.ITEM tItem = (General.type.ITEM)item.Value;
            g_Config.nLower = tItem.ID;
            General.Ctrl.CBIAddItem(cbiUpper, Const.G_WaveLimit, g_Config.nUpper, cbiLower.SelectedIndex + 1);
        }

        #endregion


    }
}
