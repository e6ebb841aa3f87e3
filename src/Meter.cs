using System;
using General;

namespace ATMeter
{
    public static class Meter
    {
        /// <summary>
        /// Description of a meter model: the digits after "AT45" are the channel count
        /// ("AT4532" -> "32-Channel Temperature Meter"). Anything else is a plain "Temperature Meter".
        /// </summary>
        public static string GetName(string sModel)
        {
            string s = (sModel ?? string.Empty).Trim().ToUpperInvariant();
            int n = 0, i = 4;
            if (s.StartsWith("AT45"))
                while (i < s.Length && i < 9 && char.IsDigit(s[i])) n = n * 10 + (s[i++] - '0');
            if (n <= 0) return Local.Text("Temperature Meter_温度测试仪");
            return Local.Text(n + "-Channel Temperature Meter_" + n + "通道温度测试仪");
        }
    }
}
