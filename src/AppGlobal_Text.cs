/*
 * Holds the captions as constants in "English_中文" form. General.Local.Text splits each one at its
 * first '_' and returns the half for the registry language, falling back to the other half when
 * that half is empty. LT adds no members, so every constant here can also be reached as LT.Name
 * through inheritance.
 */
namespace AT4500
{
    /// <summary>
    /// The ribbon's texts, "English_中文". TitelText is one title with no split.
    /// </summary>
    public class AppGlobal_Text
    {
        public const string TitelText = "Multi-Channel Temperature Logger";
        /// <summary>
        /// Local.Text gives "Temperature Meter" in English and "温度测试仪" in Chinese.
        /// </summary>
        public const string Company_Abbr = "Temperature Meter_温度测试仪";

        /// <summary>
        /// The six tab captions. The designer's rti tab items carry only the English halves (Meas,
        /// File, ComSet, Setup, System, MaxMin).
        /// </summary>
        public const string FILE = "File_文件";
        public const string COMSET = "ComSet_通讯";
        public const string SYSTEM = "System_系统";
        public const string SETUP = "Setup_设置";
        public const string MEAS = "Meas_测量";
        public const string MAXMIN = "MaxMin_极值";

        /// <summary>
        /// An English half must not contain '_'. The split takes the first one, so the rest of the
        /// English text would end up in the Chinese half.
        /// </summary>
        public const string rbRate = "Rate_速率";
        public const string rbXdiv = "X Span_X轴跨度";
        public const string rbYdiv = "Y Range_Y轴范围";
        /// <summary>
        /// Only the first '_' splits, so the parentheses stay with each half: "Y Range (V)" and
        /// "Y轴范围(电压)".
        /// </summary>
        public const string rbYdiv_V = "Y Range (V)_Y轴范围(电压)";
        public const string rbXaxe = "X Time_X轴时间";
        public const string rbLineStyle = "Line Style_线型";
        public const string rbModel = "Type_分度号";
        public const string rbUnit = "Unit_单位";
        public const string rbComport = "Serial Port_串口";
        public const string rbBaud = "Baud_波特率";
        public const string lblPlotLower = "Lower_下限";
        public const string lblPlotUpper = "Upper_上限";
        public const string panelRight = "Result_结果";
        public const string panelBottom = "Log_记录";
        public const string btnScan = "Scan Ports_扫描串口";
        public const string btnReConnect = "Reconnect_重新联机";
        public const string rbFileName = "File Name_文件名";
        public const string btnPrefix = "Prefix_前缀";
        public const string btnPrefixToolTip = "File name prefix_文件名前缀";
        public const string lblSuffix = "Suffix_后缀";
        public const string rbFilePath = "Data Folder_数据目录";
        public const string btnFolderToolTip = "Choose the data folder_选择数据目录";
        public const string biModifyFileNameToolTip = "Modify the file name_修改文件名";
        public const string biHistroy = "History_历史";
        public const string biFileView = "File View_文件查看";
        public const string rbStartTime = "Starting Time_开始时间";
        public const string rbRunningTime = "Running Time_运行时间";
        public const string rbRev = "Version_版本";
        public const string bxStart = "START_开始";
        public const string rbFileSplit = "Split_文件分割";
        public const string rbFileKeep = "Files to Keep_保留文件数";
    }

    /// <summary>
    /// The short name that the form's files use for these texts.
    /// </summary>
    public class LT : AppGlobal_Text
    {
    }
}
