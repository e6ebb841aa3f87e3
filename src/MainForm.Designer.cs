namespace AT4500
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rtiMeas = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiFile = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiComSet = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiSetup = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiSystem = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiMaxMin = new DevComponents.DotNetBar.RibbonTabItem();
            this.rbpnlMain = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel3 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel4 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel6 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.rbRate = new DevComponents.DotNetBar.RibbonBar();
            this.rbXdiv = new DevComponents.DotNetBar.RibbonBar();
            this.rbYdiv = new DevComponents.DotNetBar.RibbonBar();
            this.rbYdiv_V = new DevComponents.DotNetBar.RibbonBar();
            this.rbXaxe = new DevComponents.DotNetBar.RibbonBar();
            this.rbLineStyle = new DevComponents.DotNetBar.RibbonBar();
            this.rbLineWidth = new DevComponents.DotNetBar.RibbonBar();
            this.rbTrackStyle = new DevComponents.DotNetBar.RibbonBar();
            this.rbDisplay = new DevComponents.DotNetBar.RibbonBar();
            this.rbStarTime = new DevComponents.DotNetBar.RibbonBar();
            this.rbRunTime = new DevComponents.DotNetBar.RibbonBar();
            this.rbFileName = new DevComponents.DotNetBar.RibbonBar();
            this.rbFilePath = new DevComponents.DotNetBar.RibbonBar();
            this.rbSplit = new DevComponents.DotNetBar.RibbonBar();
            this.rbFiles = new DevComponents.DotNetBar.RibbonBar();
            this.rbFileView = new DevComponents.DotNetBar.RibbonBar();
            this.rbComPort = new DevComponents.DotNetBar.RibbonBar();
            this.rbBaud = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.rbModel = new DevComponents.DotNetBar.RibbonBar();
            this.rbUnit = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.rbRev = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar12 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar10 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.cbiRate = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiDiv = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiLower = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiUpper = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiLower_V = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiUpper_V = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiXTime = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiLineStyle = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiTraceWidth = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiTrackStyle = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiDisplay = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiSuffix = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiSplit = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiFiles = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiPorts = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiBaud = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiType = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiUnit = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiSkins = new DevComponents.DotNetBar.ComboBoxItem();
            this.cbiLang = new DevComponents.DotNetBar.ComboBoxItem();
            this.biStart = new DevComponents.DotNetBar.ButtonItem();
            this.biModifyFileName = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrefix = new DevComponents.DotNetBar.ButtonItem();
            this.btnFolder = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenDataPath = new DevComponents.DotNetBar.ButtonItem();
            this.biHistory = new DevComponents.DotNetBar.ButtonItem();
            this.btnScan = new DevComponents.DotNetBar.ButtonItem();
            this.btnReConnect = new DevComponents.DotNetBar.ButtonItem();
            this.biSkin = new DevComponents.DotNetBar.ButtonItem();
            this.lblPlotLower = new DevComponents.DotNetBar.LabelItem();
            this.lblPlotUpper = new DevComponents.DotNetBar.LabelItem();
            this.lblPlotLower_V = new DevComponents.DotNetBar.LabelItem();
            this.lblPlotUpper_V = new DevComponents.DotNetBar.LabelItem();
            this.lblStartingTime = new DevComponents.DotNetBar.LabelItem();
            this.lblRunningTime = new DevComponents.DotNetBar.LabelItem();
            this.lblSuffix = new DevComponents.DotNetBar.LabelItem();
            this.lblPath = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.lblRev = new DevComponents.DotNetBar.LabelItem();
            this.lblInsVer = new DevComponents.DotNetBar.LabelItem();
            this.lblSta = new DevComponents.DotNetBar.LabelItem();
            this.lblChs = new DevComponents.DotNetBar.LabelItem();
            this.lblModel = new DevComponents.DotNetBar.LabelItem();
            this.lblType_Unit = new DevComponents.DotNetBar.LabelItem();
            this.lblTip = new DevComponents.DotNetBar.LabelItem();
            this.lblTime = new DevComponents.DotNetBar.LabelItem();
            this.lblMax1 = new DevComponents.DotNetBar.LabelItem();
            this.lblMin1 = new DevComponents.DotNetBar.LabelItem();
            this.lblMax2 = new DevComponents.DotNetBar.LabelItem();
            this.lblMin2 = new DevComponents.DotNetBar.LabelItem();
            this.lblMax3 = new DevComponents.DotNetBar.LabelItem();
            this.lblMin3 = new DevComponents.DotNetBar.LabelItem();
            this.lblMax4 = new DevComponents.DotNetBar.LabelItem();
            this.lblMin4 = new DevComponents.DotNetBar.LabelItem();
            this.lblMax5 = new DevComponents.DotNetBar.LabelItem();
            this.lblMin5 = new DevComponents.DotNetBar.LabelItem();
            this.txtPreffix = new DevComponents.DotNetBar.TextBoxItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.ribbonTop = new DevComponents.DotNetBar.RibbonControl();
            this.barBottom = new DevComponents.DotNetBar.Bar();
            this.PanelRight = new DevComponents.DotNetBar.ExpandablePanel();
            this.PanelBottom = new DevComponents.DotNetBar.ExpandablePanel();
            this.gridResult = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dgvLoger = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.iPlot = new AxiPlotLibrary.AxiPlotX();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.timerSys = new System.Windows.Forms.Timer(this.components);
            this.timerTipOff = new System.Windows.Forms.Timer(this.components);
            this.tmUpdateGrid = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerCheckCom = new System.Windows.Forms.Timer(this.components);
            this.timerCloseFile = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoger)).BeginInit();
            this.PanelRight.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonTop
            // 
            this.ribbonTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonTop.Controls.Add(this.rbpnlMain);
            this.ribbonTop.Controls.Add(this.ribbonPanel1);
            this.ribbonTop.Controls.Add(this.ribbonPanel2);
            this.ribbonTop.Controls.Add(this.ribbonPanel3);
            this.ribbonTop.Controls.Add(this.ribbonPanel4);
            this.ribbonTop.Controls.Add(this.ribbonPanel6);
            this.ribbonTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rtiMeas,
            this.rtiFile,
            this.rtiComSet,
            this.rtiSetup,
            this.rtiSystem,
            this.rtiMaxMin});
            this.ribbonTop.Name = "ribbonTop";
            // 
            // rtiMeas
            // 
            this.rtiMeas.Name = "rtiMeas";
            this.rtiMeas.Panel = this.rbpnlMain;
            this.rtiMeas.Text = "Meas";
            // 
            // rtiFile
            // 
            this.rtiFile.Name = "rtiFile";
            this.rtiFile.Panel = this.ribbonPanel1;
            this.rtiFile.Text = "File";
            // 
            // rtiComSet
            // 
            this.rtiComSet.Name = "rtiComSet";
            this.rtiComSet.Panel = this.ribbonPanel2;
            this.rtiComSet.Text = "ComSet";
            // 
            // rtiSetup
            // 
            this.rtiSetup.Name = "rtiSetup";
            this.rtiSetup.Panel = this.ribbonPanel3;
            this.rtiSetup.Text = "Setup";
            // 
            // rtiSystem
            // 
            this.rtiSystem.Name = "rtiSystem";
            this.rtiSystem.Panel = this.ribbonPanel4;
            this.rtiSystem.Text = "System";
            // 
            // rtiMaxMin
            // 
            this.rtiMaxMin.Name = "rtiMaxMin";
            this.rtiMaxMin.Panel = this.ribbonPanel6;
            this.rtiMaxMin.Text = "MaxMin";
            // 
            // rbpnlMain
            // 
            this.rbpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbpnlMain.Controls.Add(this.ribbonBar1);
            this.rbpnlMain.Controls.Add(this.rbRate);
            this.rbpnlMain.Controls.Add(this.rbXdiv);
            this.rbpnlMain.Controls.Add(this.rbYdiv);
            this.rbpnlMain.Controls.Add(this.rbYdiv_V);
            this.rbpnlMain.Controls.Add(this.rbXaxe);
            this.rbpnlMain.Controls.Add(this.rbLineStyle);
            this.rbpnlMain.Controls.Add(this.rbLineWidth);
            this.rbpnlMain.Controls.Add(this.rbTrackStyle);
            this.rbpnlMain.Controls.Add(this.rbDisplay);
            this.rbpnlMain.Controls.Add(this.rbStarTime);
            this.rbpnlMain.Controls.Add(this.rbRunTime);
            this.rbpnlMain.Name = "rbpnlMain";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Controls.Add(this.rbFileName);
            this.ribbonPanel1.Controls.Add(this.rbFilePath);
            this.ribbonPanel1.Controls.Add(this.rbSplit);
            this.ribbonPanel1.Controls.Add(this.rbFiles);
            this.ribbonPanel1.Controls.Add(this.rbFileView);
            this.ribbonPanel1.Name = "ribbonPanel1";
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Controls.Add(this.rbComPort);
            this.ribbonPanel2.Controls.Add(this.rbBaud);
            this.ribbonPanel2.Controls.Add(this.ribbonBar7);
            this.ribbonPanel2.Name = "ribbonPanel2";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel3.Controls.Add(this.rbModel);
            this.ribbonPanel3.Controls.Add(this.rbUnit);
            this.ribbonPanel3.Name = "ribbonPanel3";
            // 
            // ribbonPanel4
            // 
            this.ribbonPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel4.Controls.Add(this.ribbonBar9);
            this.ribbonPanel4.Controls.Add(this.rbRev);
            this.ribbonPanel4.Name = "ribbonPanel4";
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel6.Controls.Add(this.ribbonBar13);
            this.ribbonPanel6.Controls.Add(this.ribbonBar12);
            this.ribbonPanel6.Controls.Add(this.ribbonBar11);
            this.ribbonPanel6.Controls.Add(this.ribbonBar10);
            this.ribbonPanel6.Controls.Add(this.ribbonBar8);
            this.ribbonPanel6.Controls.Add(this.ribbonBar6);
            this.ribbonPanel6.Controls.Add(this.ribbonBar5);
            this.ribbonPanel6.Controls.Add(this.ribbonBar4);
            this.ribbonPanel6.Controls.Add(this.ribbonBar3);
            this.ribbonPanel6.Controls.Add(this.ribbonBar2);
            this.ribbonPanel6.Name = "ribbonPanel6";
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.biStart});
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Text = "Logging";
            // 
            // rbRate
            // 
            this.rbRate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiRate});
            this.rbRate.Name = "rbRate";
            this.rbRate.Text = "Rate";
            // 
            // rbXdiv
            // 
            this.rbXdiv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiDiv});
            this.rbXdiv.Name = "rbXdiv";
            this.rbXdiv.Text = "X Span";
            // 
            // rbYdiv
            // 
            this.rbYdiv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPlotLower,
            this.cbiLower,
            this.lblPlotUpper,
            this.cbiUpper});
            this.rbYdiv.Name = "rbYdiv";
            this.rbYdiv.Text = "Y Range";
            // 
            // rbYdiv_V
            // 
            this.rbYdiv_V.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblPlotLower_V,
            this.cbiLower_V,
            this.lblPlotUpper_V,
            this.cbiUpper_V});
            this.rbYdiv_V.Name = "rbYdiv_V";
            this.rbYdiv_V.Text = "Y Range (V)";
            // 
            // rbXaxe
            // 
            this.rbXaxe.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiXTime});
            this.rbXaxe.Name = "rbXaxe";
            this.rbXaxe.Text = "X Time";
            // 
            // rbLineStyle
            // 
            this.rbLineStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiLineStyle});
            this.rbLineStyle.Name = "rbLineStyle";
            this.rbLineStyle.Text = "Line Style";
            // 
            // rbLineWidth
            // 
            this.rbLineWidth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiTraceWidth});
            this.rbLineWidth.Name = "rbLineWidth";
            this.rbLineWidth.Text = "Trace Width";
            // 
            // rbTrackStyle
            // 
            this.rbTrackStyle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiTrackStyle});
            this.rbTrackStyle.Name = "rbTrackStyle";
            this.rbTrackStyle.Text = "Tracking";
            // 
            // rbDisplay
            // 
            this.rbDisplay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiDisplay});
            this.rbDisplay.Name = "rbDisplay";
            this.rbDisplay.Text = "Display";
            // 
            // rbStarTime
            // 
            this.rbStarTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStartingTime});
            this.rbStarTime.Name = "rbStarTime";
            this.rbStarTime.Text = "Starting Time";
            // 
            // rbRunTime
            // 
            this.rbRunTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRunningTime});
            this.rbRunTime.Name = "rbRunTime";
            this.rbRunTime.Text = "Running Time";
            // 
            // rbFileName
            // 
            this.rbFileName.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrefix,
            this.txtPreffix,
            this.biModifyFileName,
            this.lblSuffix,
            this.cbiSuffix});
            this.rbFileName.Name = "rbFileName";
            this.rbFileName.Text = "File Name";
            // 
            // rbFilePath
            // 
            this.rbFilePath.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFolder,
            this.lblPath,
            this.btnOpenDataPath});
            this.rbFilePath.Name = "rbFilePath";
            this.rbFilePath.Text = "Data Folder";
            // 
            // rbSplit
            // 
            this.rbSplit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiSplit});
            this.rbSplit.Name = "rbSplit";
            this.rbSplit.Text = "Split";
            // 
            // rbFiles
            // 
            this.rbFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiFiles});
            this.rbFiles.Name = "rbFiles";
            this.rbFiles.Text = "Files to Keep";
            // 
            // rbFileView
            // 
            this.rbFileView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.biHistory});
            this.rbFileView.Name = "rbFileView";
            this.rbFileView.Text = "File View";
            // 
            // rbComPort
            // 
            this.rbComPort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiPorts,
            this.btnScan});
            this.rbComPort.Name = "rbComPort";
            this.rbComPort.Text = "Serial Port";
            // 
            // rbBaud
            // 
            this.rbBaud.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbiBaud});
            this.rbBaud.Name = "rbBaud";
            this.rbBaud.Text = "Baud";
            // 
            // ribbonBar7
            // 
            this.ribbonBar7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReConnect});
            this.ribbonBar7.Name = "ribbonBar7";
            this.ribbonBar7.Text = "Connect";
            // 
            // rbModel
            // 
            this.rbModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelItem3,
            this.cbiType});
            this.rbModel.Name = "rbModel";
            this.rbModel.Text = "Type";
            // 
            // rbUnit
            // 
            this.rbUnit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labelItem4,
            this.cbiUnit});
            this.rbUnit.Name = "rbUnit";
            this.rbUnit.Text = "Unit";
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.biSkin,
            this.cbiSkins,
            this.labelItem1,
            this.cbiLang});
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Text = "System";
            // 
            // rbRev
            // 
            this.rbRev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblRev,
            this.lblInsVer});
            this.rbRev.Name = "rbRev";
            this.rbRev.Text = "Version";
            // 
            // ribbonBar13
            // 
            this.ribbonBar13.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMax1});
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Text = "Max 1";
            // 
            // ribbonBar12
            // 
            this.ribbonBar12.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMax2});
            this.ribbonBar12.Name = "ribbonBar12";
            this.ribbonBar12.Text = "Max 2";
            // 
            // ribbonBar11
            // 
            this.ribbonBar11.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMax3});
            this.ribbonBar11.Name = "ribbonBar11";
            this.ribbonBar11.Text = "Max 3";
            // 
            // ribbonBar10
            // 
            this.ribbonBar10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMax4});
            this.ribbonBar10.Name = "ribbonBar10";
            this.ribbonBar10.Text = "Max 4";
            // 
            // ribbonBar8
            // 
            this.ribbonBar8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMax5});
            this.ribbonBar8.Name = "ribbonBar8";
            this.ribbonBar8.Text = "Max 5";
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMin5});
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Text = "Min 5";
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMin4});
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Text = "Min 4";
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMin3});
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Text = "Min 3";
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMin2});
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Text = "Min 2";
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMin1});
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Text = "Min 1";
            // 
            // cbiRate
            // 
            this.cbiRate.Name = "cbiRate";
            this.cbiRate.Size = new System.Drawing.Size(90, 23);
            this.cbiRate.SelectedIndexChanged += new System.EventHandler(this.cbiRate_Click);
            // 
            // cbiDiv
            // 
            this.cbiDiv.Name = "cbiDiv";
            this.cbiDiv.Size = new System.Drawing.Size(90, 23);
            this.cbiDiv.SelectedIndexChanged += new System.EventHandler(this.cbiDiv_Click);
            // 
            // cbiLower
            // 
            this.cbiLower.Name = "cbiLower";
            this.cbiLower.Size = new System.Drawing.Size(70, 23);
            this.cbiLower.SelectedIndexChanged += new System.EventHandler(this.cbiLower_Click);
            // 
            // cbiUpper
            // 
            this.cbiUpper.Name = "cbiUpper";
            this.cbiUpper.Size = new System.Drawing.Size(70, 23);
            this.cbiUpper.SelectedIndexChanged += new System.EventHandler(this.cbiUpper_Click);
            // 
            // cbiLower_V
            // 
            this.cbiLower_V.Name = "cbiLower_V";
            this.cbiLower_V.Size = new System.Drawing.Size(70, 23);
            this.cbiLower_V.SelectedIndexChanged += new System.EventHandler(this.cbiLower_V_Click);
            // 
            // cbiUpper_V
            // 
            this.cbiUpper_V.Name = "cbiUpper_V";
            this.cbiUpper_V.Size = new System.Drawing.Size(70, 23);
            this.cbiUpper_V.SelectedIndexChanged += new System.EventHandler(this.cbiUpper_V_Click);
            // 
            // cbiXTime
            // 
            this.cbiXTime.Name = "cbiXTime";
            this.cbiXTime.Size = new System.Drawing.Size(100, 23);
            this.cbiXTime.SelectedIndexChanged += new System.EventHandler(this.cbiXTime_Click);
            // 
            // cbiLineStyle
            // 
            this.cbiLineStyle.Name = "cbiLineStyle";
            this.cbiLineStyle.Size = new System.Drawing.Size(80, 23);
            this.cbiLineStyle.SelectedIndexChanged += new System.EventHandler(this.cbiLineStyle_Click);
            // 
            // cbiTraceWidth
            // 
            this.cbiTraceWidth.Name = "cbiTraceWidth";
            this.cbiTraceWidth.Size = new System.Drawing.Size(60, 23);
            this.cbiTraceWidth.SelectedIndexChanged += new System.EventHandler(this.cbiTraceWidth_Click);
            // 
            // cbiTrackStyle
            // 
            this.cbiTrackStyle.Name = "cbiTrackStyle";
            this.cbiTrackStyle.Size = new System.Drawing.Size(80, 23);
            this.cbiTrackStyle.SelectedIndexChanged += new System.EventHandler(this.cbiTrackStyle_Click);
            this.cbiTrackStyle.SelectedIndexChanged += new System.EventHandler(this.cbiTrackStyle_Click_1);
            // 
            // cbiDisplay
            // 
            this.cbiDisplay.Name = "cbiDisplay";
            this.cbiDisplay.Size = new System.Drawing.Size(80, 23);
            this.cbiDisplay.SelectedIndexChanged += new System.EventHandler(this.cbiDisplay_Click);
            // 
            // cbiSuffix
            // 
            this.cbiSuffix.Name = "cbiSuffix";
            this.cbiSuffix.Size = new System.Drawing.Size(80, 23);
            this.cbiSuffix.SelectedIndexChanged += new System.EventHandler(this.cbiSuffix_Click);
            // 
            // cbiSplit
            // 
            this.cbiSplit.Name = "cbiSplit";
            this.cbiSplit.Size = new System.Drawing.Size(90, 23);
            this.cbiSplit.SelectedIndexChanged += new System.EventHandler(this.cbiSplit_Click);
            // 
            // cbiFiles
            // 
            this.cbiFiles.Name = "cbiFiles";
            this.cbiFiles.Size = new System.Drawing.Size(70, 23);
            this.cbiFiles.SelectedIndexChanged += new System.EventHandler(this.cbiFiles_Click);
            // 
            // cbiPorts
            // 
            this.cbiPorts.Items.AddRange(new object[] {
            this.comboItem3});
            this.cbiPorts.Name = "cbiPorts";
            this.cbiPorts.Size = new System.Drawing.Size(130, 23);
            this.cbiPorts.SelectedIndexChanged += new System.EventHandler(this.cbiPorts_Click);
            // 
            // cbiBaud
            // 
            this.cbiBaud.Name = "cbiBaud";
            this.cbiBaud.Size = new System.Drawing.Size(90, 23);
            this.cbiBaud.SelectedIndexChanged += new System.EventHandler(this.cbiBaud_Click);
            // 
            // cbiType
            // 
            this.cbiType.Name = "cbiType";
            this.cbiType.Size = new System.Drawing.Size(80, 23);
            this.cbiType.SelectedIndexChanged += new System.EventHandler(this.cbiType_Click);
            // 
            // cbiUnit
            // 
            this.cbiUnit.Name = "cbiUnit";
            this.cbiUnit.Size = new System.Drawing.Size(70, 23);
            this.cbiUnit.SelectedIndexChanged += new System.EventHandler(this.cbiUnit_Click);
            // 
            // cbiSkins
            // 
            this.cbiSkins.Name = "cbiSkins";
            this.cbiSkins.Size = new System.Drawing.Size(140, 23);
            this.cbiSkins.SelectedIndexChanged += new System.EventHandler(this.cbiSkins_Click);
            // 
            // cbiLang
            // 
            this.cbiLang.Name = "cbiLang";
            this.cbiLang.Size = new System.Drawing.Size(90, 23);
            this.cbiLang.SelectedIndexChanged += new System.EventHandler(this.cbiLanguage_Click);
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "COM1";
            // 
            // biStart
            // 
            this.biStart.Name = "biStart";
            this.biStart.Text = "START";
            this.biStart.Symbol = "\xF04B";
            this.biStart.SymbolColor = System.Drawing.Color.DeepSkyBlue;
            this.biStart.Click += new System.EventHandler(this.biStart_Click);
            this.biStart.Click += new System.EventHandler(this.bxStart_Click);
            // 
            // biModifyFileName
            // 
            this.biModifyFileName.Name = "biModifyFileName";
            this.biModifyFileName.Text = "Modify";
            this.biModifyFileName.Click += new System.EventHandler(this.biModifyFileName_Click);
            // 
            // btnPrefix
            // 
            this.btnPrefix.Name = "btnPrefix";
            this.btnPrefix.Text = "Prefix";
            // 
            // btnFolder
            // 
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Text = "Folder...";
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // btnOpenDataPath
            // 
            this.btnOpenDataPath.Name = "btnOpenDataPath";
            this.btnOpenDataPath.Text = "Open";
            this.btnOpenDataPath.Click += new System.EventHandler(this.btnOpenDataPath_Click);
            // 
            // biHistory
            // 
            this.biHistory.Name = "biHistory";
            this.biHistory.Text = "History";
            this.biHistory.Click += new System.EventHandler(this.biHistory_Click);
            // 
            // btnScan
            // 
            this.btnScan.Name = "btnScan";
            this.btnScan.Text = "Scan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnReConnect
            // 
            this.btnReConnect.Name = "btnReConnect";
            this.btnReConnect.Text = "Reconnect";
            this.btnReConnect.Click += new System.EventHandler(this.btnReConnect_Click);
            // 
            // biSkin
            // 
            this.biSkin.Name = "biSkin";
            this.biSkin.Text = "Skin";
            // 
            // lblPlotLower
            // 
            this.lblPlotLower.Name = "lblPlotLower";
            this.lblPlotLower.Text = "Lower";
            // 
            // lblPlotUpper
            // 
            this.lblPlotUpper.Name = "lblPlotUpper";
            this.lblPlotUpper.Text = "Upper";
            // 
            // lblPlotLower_V
            // 
            this.lblPlotLower_V.Name = "lblPlotLower_V";
            this.lblPlotLower_V.Text = "Lower";
            // 
            // lblPlotUpper_V
            // 
            this.lblPlotUpper_V.Name = "lblPlotUpper_V";
            this.lblPlotUpper_V.Text = "Upper";
            // 
            // lblStartingTime
            // 
            this.lblStartingTime.Name = "lblStartingTime";
            this.lblStartingTime.AutoSize = false;
            this.lblStartingTime.Size = new System.Drawing.Size(150, 22);
            // 
            // lblRunningTime
            // 
            this.lblRunningTime.Name = "lblRunningTime";
            this.lblRunningTime.AutoSize = false;
            this.lblRunningTime.Size = new System.Drawing.Size(150, 22);
            // 
            // lblSuffix
            // 
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Text = "Suffix";
            // 
            // lblPath
            // 
            this.lblPath.Name = "lblPath";
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "Type";
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "Unit";
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Language";
            // 
            // lblRev
            // 
            this.lblRev.Name = "lblRev";
            // 
            // lblInsVer
            // 
            this.lblInsVer.Name = "lblInsVer";
            // 
            // lblSta
            // 
            this.lblSta.Name = "lblSta";
            this.lblSta.Text = "Offline";
            this.lblSta.AutoSize = false;
            this.lblSta.Size = new System.Drawing.Size(70, 22);
            // 
            // lblChs
            // 
            this.lblChs.Name = "lblChs";
            this.lblChs.AutoSize = false;
            this.lblChs.Size = new System.Drawing.Size(60, 22);
            // 
            // lblModel
            // 
            this.lblModel.Name = "lblModel";
            this.lblModel.AutoSize = false;
            this.lblModel.Size = new System.Drawing.Size(80, 22);
            // 
            // lblType_Unit
            // 
            this.lblType_Unit.Name = "lblType_Unit";
            this.lblType_Unit.AutoSize = false;
            this.lblType_Unit.Size = new System.Drawing.Size(90, 22);
            // 
            // lblTip
            // 
            this.lblTip.Name = "lblTip";
            this.lblTip.AutoSize = false;
            this.lblTip.Size = new System.Drawing.Size(700, 22);
            // 
            // lblTime
            // 
            this.lblTime.Name = "lblTime";
            this.lblTime.AutoSize = false;
            this.lblTime.Size = new System.Drawing.Size(70, 22);
            // 
            // lblMax1
            // 
            this.lblMax1.Name = "lblMax1";
            this.lblMax1.AutoSize = false;
            this.lblMax1.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMin1
            // 
            this.lblMin1.Name = "lblMin1";
            this.lblMin1.AutoSize = false;
            this.lblMin1.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMax2
            // 
            this.lblMax2.Name = "lblMax2";
            this.lblMax2.AutoSize = false;
            this.lblMax2.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMin2
            // 
            this.lblMin2.Name = "lblMin2";
            this.lblMin2.AutoSize = false;
            this.lblMin2.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMax3
            // 
            this.lblMax3.Name = "lblMax3";
            this.lblMax3.AutoSize = false;
            this.lblMax3.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMin3
            // 
            this.lblMin3.Name = "lblMin3";
            this.lblMin3.AutoSize = false;
            this.lblMin3.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMax4
            // 
            this.lblMax4.Name = "lblMax4";
            this.lblMax4.AutoSize = false;
            this.lblMax4.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMin4
            // 
            this.lblMin4.Name = "lblMin4";
            this.lblMin4.AutoSize = false;
            this.lblMin4.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMax5
            // 
            this.lblMax5.Name = "lblMax5";
            this.lblMax5.AutoSize = false;
            this.lblMax5.Size = new System.Drawing.Size(110, 40);
            // 
            // lblMin5
            // 
            this.lblMin5.Name = "lblMin5";
            this.lblMin5.AutoSize = false;
            this.lblMin5.Size = new System.Drawing.Size(110, 40);
            // 
            // txtPreffix
            // 
            this.txtPreffix.Name = "txtPreffix";
            this.txtPreffix.Size = new System.Drawing.Size(100, 23);
            this.txtPreffix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPreffix_KeyPress);
            this.txtPreffix.GotFocus += new System.EventHandler(this.txtPreffix_GotFocus);
            this.txtPreffix.GotFocus += new System.EventHandler(this.txtFileName_GotFocus);
            this.txtPreffix.LostFocus += new System.EventHandler(this.txtPreffix_LostFocus);
            this.txtPreffix.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtPreffix_MouseUp);
            this.txtPreffix.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtFileName_MouseUp);
            // 
            // barBottom
            // 
            this.barBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblSta,
            this.lblChs,
            this.lblModel,
            this.lblType_Unit,
            this.lblTip,
            this.lblTime});
            this.barBottom.Name = "barBottom";
            // 
            // PanelRight
            // 
            this.PanelRight.Controls.Add(this.gridResult);
            this.PanelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.PanelRight.Name = "PanelRight";
            this.PanelRight.Size = new System.Drawing.Size(420, 400);
            this.PanelRight.TitleText = "Result";
            this.PanelRight.ExpandedChanged += new DevComponents.DotNetBar.ExpandedChangeEventHandler(this.PanelRight_ExpandedChanged);
            // 
            // gridResult
            // 
            this.gridResult.AllowUserToAddRows = false;
            this.gridResult.AllowUserToDeleteRows = false;
            this.gridResult.AllowUserToResizeRows = false;
            this.gridResult.ColumnHeadersVisible = false;
            this.gridResult.RowHeadersVisible = false;
            this.gridResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridResult.Name = "gridResult";
            this.gridResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResult_CellClick);
            this.gridResult.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridResult_CellContentClick);
            this.gridResult.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridResult_CellContentDoubleClick);
            this.gridResult.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridResult_CellValidated);
            // 
            // PanelBottom
            // 
            this.PanelBottom.Controls.Add(this.dgvLoger);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Size = new System.Drawing.Size(1200, 200);
            this.PanelBottom.TitleText = "Log";
            this.PanelBottom.ExpandedChanged += new DevComponents.DotNetBar.ExpandedChangeEventHandler(this.PanelBottom_ExpandedChanged);
            // 
            // dgvLoger
            // 
            this.dgvLoger.AllowUserToAddRows = false;
            this.dgvLoger.AllowUserToDeleteRows = false;
            this.dgvLoger.ReadOnly = true;
            this.dgvLoger.RowHeadersVisible = false;
            this.dgvLoger.VirtualMode = true;
            this.dgvLoger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLoger.Name = "dgvLoger";
            this.dgvLoger.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLoger_CellClick);
            this.dgvLoger.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DgvLoger_CellValueNeeded);
            this.dgvLoger.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvLoger_Scroll);
            // 
            // iPlot
            // 
            this.iPlot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iPlot.Name = "iPlot";
            this.iPlot.Click += new System.EventHandler(this.iPlot_OnClick);
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
            // 
            // timerSys
            // 
            this.timerSys.Enabled = true;
            this.timerSys.Interval = 1000;
            this.timerSys.Tick += new System.EventHandler(this.timerSys_Tick);
            // 
            // timerTipOff
            // 
            this.timerTipOff.Interval = 5000;
            this.timerTipOff.Tick += new System.EventHandler(this.timerTipOff_Tick);
            // 
            // tmUpdateGrid
            // 
            this.tmUpdateGrid.Interval = 100;
            this.tmUpdateGrid.Tick += new System.EventHandler(this.TmUpdateGrid_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerCheckCom
            // 
            this.timerCheckCom.Interval = 1000;
            this.timerCheckCom.Tick += new System.EventHandler(this.timerCheckCom_Tick);
            // 
            // timerCloseFile
            // 
            this.timerCloseFile.Interval = 2000;
            this.timerCloseFile.Tick += new System.EventHandler(this.timerCloseFile_Tick);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1200, 800);
            this.Controls.Add(this.iPlot);
            this.Controls.Add(this.PanelRight);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.barBottom);
            this.Controls.Add(this.ribbonTop);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AT4500";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ClientSizeChanged += new System.EventHandler(this.MainForm_ClientSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLoger)).EndInit();
            this.PanelRight.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
