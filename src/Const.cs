/*
 * Gathers fixed limits and the ITEM tables that Ctrl.CBIAddItem loads into combo boxes, showing
 * each entry's Local.Text caption and selecting it by ID, or by Aux or caption in the string
 * overload. Where the ID alone is not the useful value, an entry also carries fValue (the voltage
 * axis) or Aux (the meter's unit word). For the lower/upper axis pairs, CBIAddPair starts the
 * upper list one entry after the chosen lower one, so upper is always greater than lower.
 */
using General.type;

namespace AT4500
{
    /// <summary>
    /// Program constants and the lists behind the ribbon's combo boxes. G_SPLIT follows G_DIV entry
    /// by entry (cbiRate_Click starts both at one index), with "None" last so it is always offered.
    /// </summary>
    public static class Const
    {
        public const string APP_VER = "1.0.0";
        public const int CONFIG_VER = 1;
        public const string G_SetupFileName = "AT4500.cfg";

        /// <summary>
        /// A uint. It sizes Config's per-channel arrays, so a saved config always holds 128 slots
        /// however many channels the meter reports.
        /// </summary>
        public const uint TOTAL_CHANNEL = 128;
        public const int TOTAL_BUFFER = 100000;
        public const int FileNumMax = 9999;

        /// <summary>
        /// Seconds in a day. This equals G_DIV's last ID and 1/OATime_1s.
        /// </summary>
        public const int __1day = 86400;
        /// <summary>
        /// One second as a fraction of an OA date, which counts in days. For example, 3600 *
        /// OATime_1s = 1/24 ≈ 0.0417.
        /// </summary>
        public const double OATime_1s = General.Convert.OATime_1s;

        #region ■ Logger table columns
        /// <summary>
        /// Column keys for the log grid.
        /// </summary>
        public const string dgvLogger_No = "No";
        public const string dgvLogger_ElapsedTime = "Elapsed";
        public const string dgvLogger_DateTime = "DateTime";
        public const string dgvLogger_Ch = "CH";
        #endregion

        #region ■ Lists
        //采样间隔，秒
        public static readonly ITEM[] G_RATE =
        {
            new ITEM(1, "1 s_1秒"), new ITEM(2, "2 s_2秒"), new ITEM(3, "3 s_3秒"), new ITEM(5, "5 s_5秒"),
            new ITEM(10, "10 s_10秒"), new ITEM(30, "30 s_30秒"), new ITEM(60, "1 min_1分钟"),
            new ITEM(300, "5 min_5分钟"), new ITEM(600, "10 min_10分钟"),
        };

        //X轴跨度，秒
        public static readonly ITEM[] G_DIV =
        {
            new ITEM(10, "10 s_10秒"), new ITEM(30, "30 s_30秒"), new ITEM(60, "1 min_1分钟"),
            new ITEM(300, "5 min_5分钟"), new ITEM(600, "10 min_10分钟"), new ITEM(1800, "30 min_30分钟"),
            new ITEM(3600, "1 h_1小时"), new ITEM(7200, "2 h_2小时"), new ITEM(21600, "6 h_6小时"),
            new ITEM(43200, "12 h_12小时"), new ITEM(86400, "1 day_1天"),
        };

        //文件分割周期，秒；0不分割
        public static readonly ITEM[] G_SPLIT =
        {
            new ITEM(10, "10 s_10秒"), new ITEM(30, "30 s_30秒"), new ITEM(60, "1 min_1分钟"),
            new ITEM(300, "5 min_5分钟"), new ITEM(600, "10 min_10分钟"), new ITEM(1800, "30 min_30分钟"),
            new ITEM(3600, "1 h_1小时"), new ITEM(7200, "2 h_2小时"), new ITEM(21600, "6 h_6小时"),
            new ITEM(43200, "12 h_12小时"), new ITEM(86400, "1 day_1天"), new ITEM(0, "None_不分割"),
        };

        //保留文件数；0全部保留
        public static readonly ITEM[] G_FILEKEEP =
        {
            new ITEM(0, "All_全部"), new ITEM(5, "5"), new ITEM(10, "10"), new ITEM(20, "20"),
            new ITEM(50, "50"), new ITEM(100, "100"),
        };

        /// <summary>
        /// IDs are the baud rates themselves. Config's default nBaud of 115200 matches the last
        /// entry.
        /// </summary>
        public static readonly ITEM[] G_BAUD =
        {
            new ITEM(9600, "9600"), new ITEM(19200, "19200"), new ITEM(38400, "38400"),
            new ITEM(57600, "57600"), new ITEM(115200, "115200"),
        };

        /// <summary>
        /// IDs are the two LCIDs that Reg.GetLCID accepts (1033 and 2052). The captions contain no
        /// '_', so each one is shown the same in either language.
        /// </summary>
        public static readonly ITEM[] G_LANGUAGE =
        {
            new ITEM(General.Local.LCID_ENGLISH, "English"), new ITEM(General.Local.LCID_CHINESE, "中文"),
        };

        //ID = eStyle
        public static readonly ITEM[] G_FormStyle =
        {
            new ITEM(0, "Office 2007 Blue"), new ITEM(1, "Office 2007 Silver"), new ITEM(2, "Office 2007 Black"),
            new ITEM(3, "Office 2010 Blue"), new ITEM(4, "Office 2010 Silver"), new ITEM(5, "Office 2010 Black"),
            new ITEM(6, "Windows 7 Blue"), new ITEM(7, "Metro"),
        };

        //温度Y轴，ID即温度值
        public static readonly ITEM[] G_WaveLimit =
        {
            new ITEM(-200, "-200"), new ITEM(-100, "-100"), new ITEM(-50, "-50"), new ITEM(0, "0"),
            new ITEM(50, "50"), new ITEM(100, "100"), new ITEM(150, "150"), new ITEM(200, "200"),
            new ITEM(300, "300"), new ITEM(500, "500"), new ITEM(800, "800"), new ITEM(1000, "1000"),
            new ITEM(1300, "1300"), new ITEM(1800, "1800"),
        };

        //电压Y轴，fValue即电压读数
        public static readonly ITEM[] G_WaveLimit_V =
        {
            new ITEM(0, "-100", -100), new ITEM(1, "-10", -10), new ITEM(2, "-1", -1), new ITEM(3, "0", 0),
            new ITEM(4, "1", 1), new ITEM(5, "10", 10), new ITEM(6, "100", 100),
        };

        //Aux为仪器的单位命令
        public static readonly ITEM[] G_TEMPUNIT =
        {
            new ITEM(0, "°C", 0, "C"), new ITEM(1, "°F", 0, "F"), new ITEM(2, "K", 0, "K"),
        };

        /// <summary>
        /// ID 0 is a number suffix and ID 1 is a time suffix. Config.nSuffix starts at 0.
        /// </summary>
        public static readonly ITEM[] G_FileNameSuffix =
        {
            new ITEM(0, "Number_序号"), new ITEM(1, "Time_时间"),
        };

        //ID = TxiPlotInterpolationStyle
        public static readonly ITEM[] G_LINESTYLE =
        {
            new ITEM(0, "Line_直线"), new ITEM(1, "Step_阶梯"),
        };

        //2: 运行时间
        public static readonly ITEM[] G_XTime =
        {
            new ITEM(0, "Time_时间"), new ITEM(1, "Date/Time_日期/时间"), new ITEM(2, "Elapsed_运行时间"),
        };

        /// <summary>
        /// Each ID equals its caption. Config.nTraceWidth starts at 1, the first entry.
        /// </summary>
        public static readonly ITEM[] G_TraceWidth =
        {
            new ITEM(1, "1"), new ITEM(2, "2"), new ITEM(3, "3"), new ITEM(4, "4"), new ITEM(5, "5"),
        };

        //ID = TxiPlotTrackingStyle
        public static readonly ITEM[] G_TrackingStyle =
        {
            new ITEM(0, "None_固定"), new ITEM(1, "Scroll_滚动"), new ITEM(2, "Page_翻页"),
        };
        #endregion
    }
}
