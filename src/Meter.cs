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
            int n;
            if (sModel.StartsWith("AT45") && int.TryParse(sModel.Substring(4), out n))
                return Local.Text(n + "-Channel Temperature Meter_" + n + "通道温度测试仪");
            return Local.Text("Temperature Meter_温度测试仪");
        }
    }
}
