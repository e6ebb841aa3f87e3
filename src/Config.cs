/*
 * Keeps every setting as a public field of one [Serializable] object, which is the form
 * BinaryFormatter in BinFile can write. The field initializers are the values a new Config starts
 * with.
 */
using System;

namespace AT4500
{
    /// <summary>
    /// The settings kept in the binary config file beside the program.
    /// </summary>
    [Serializable]
    public class Config
    {
        public int APP_VER = 0;

        /// <summary>
        /// Each of the three per-channel arrays has Const.TOTAL_CHANNEL (128) slots, and
        /// ChannelName entries start as null.
        /// </summary>
        public int[] ChannelColor = new int[Const.TOTAL_CHANNEL];
        public bool[] ChannelEnable = new bool[Const.TOTAL_CHANNEL];
        public string[] ChannelName = new string[Const.TOTAL_CHANNEL];

        public string sComPort = "";
        public int nBaud = 115200;

        /// <summary>
        /// These defaults are list IDs: Rate 1 is G_RATE's "1 s", Div 60 is G_DIV's "1 min", Split
        /// 0 is G_SPLIT's "None", and nFileKeep 0 is G_FILEKEEP's "All".
        /// </summary>
        public int Rate = 1;
        public int Div = 60;
        public int Split = 0;
        public int nFileKeep = 0;

        public int nLower = 0;
        public int nUpper = 200;
        public int nLower_V = 3;
        public int nUpper_V = 5;

        public int nLineStyle = 0;
        public int nXTime = 0;
        public int nTraceWidth = 1;
        public int nTrackStyle = 1;

        public int Style = 0;

        public string sPath = "";
        public string sPrefix = "AUTO";
        public int nSuffix = 0;

        public bool bPanelBottom = true;
        public bool bPanelRight = true;
    }
}
