using System;
using System.Globalization;

namespace General
{
    /// <summary>
    /// OA time helpers. A time text is "yyyy-MM-dd HH:mm:ss"; ToOATime parses exactly what
    /// OATimeToString writes.
    /// </summary>
    public static class Convert
    {
        public const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
        public const double OATime_1s = 1.0 / 86400.0;

        public static double ToOATime(string sTime)
        {
            return DateTime.ParseExact(sTime.Trim(), TIME_FORMAT, CultureInfo.InvariantCulture).ToOADate();
        }

        public static string OATimeToString(double fOATime)
        {
            return DateTime.FromOADate(fOATime).ToString(TIME_FORMAT, CultureInfo.InvariantCulture);
        }

        //秒数 -> "HH:mm:ss"，小时不封顶
        public static string ElapsedTime(int nSeconds)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", nSeconds / 3600, nSeconds / 60 % 60, nSeconds % 60);
        }
    }
}
