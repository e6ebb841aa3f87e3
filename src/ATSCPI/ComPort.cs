// ComPort: the program's own serial link to the multi-channel temperature meter.
// 串口通讯：与多通道温度巡检仪的 SCPI 风格文本协议（每行以 "\n" 结束，应答一行）。
// Queries get one reply line; sets get none and are checked by reading the value back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace ATSCPI
{
    public class ComPort
    {
        public enum eCOM_STATUS { picOK, picOPEN_FAIL, picINIT_FAIL1, picINIT_FAIL2 }

        #region Fields 字段
        // Created once, refilled in place (the program keeps references to these lists).
        public List<string> sPortList;
        public List<string> s45_TypeList;
        public List<string> s45_ChTypeList;
        public List<double> f45_LowerList;
        public List<double> f45_UpperList;

        public string m_sIDN = "", m_sModel = "", m_sMeterRev = "", s45_Type = "", s45_Unit = "";
        public bool s45_bRH, s45_bVoltage;

        private const int TIMEOUT_MS = 1000;       // read/write timeout 超时
        private const int SET_DELAY_MS = 30;       // pause after a set before reading it back
        private static readonly CultureInfo IC = CultureInfo.InvariantCulture;

        private SerialPort m_Port;
        private readonly object m_Lock = new object();   // queries come from the UI and the fetch timer
        #endregion

        public ComPort()
        {
            sPortList = new List<string>(); s45_TypeList = new List<string>(); s45_ChTypeList = new List<string>();
            f45_LowerList = new List<double>(); f45_UpperList = new List<double>();
        }

        #region Port 端口
        /// <summary>Fills sPortList (sorted, distinct). Returns the meter's own port if the system marks one, else "".</summary>
        public string EnumPorts()
        {
            string[] sNames;
            try { sNames = SerialPort.GetPortNames(); }
            catch (Exception) { sNames = new string[0]; }

            var l = sNames.Where(s => !string.IsNullOrEmpty(s)).Distinct().ToList();
            l.Sort();
            sPortList.Clear();
            sPortList.AddRange(l);
            // No port on this system carries a mark saying it is the meter's own link,
            // so none is guessed here (opening ports to probe them is left to Init).
            return "";
        }

        /// <summary>Closes any open port and prepares a new one (8N1, "\n", ASCII, ~1 s timeouts).</summary>
        public bool SetPort(string sPort, int nBaud)
        {
            lock (m_Lock)
            {
                ClosePort();
                m_Port = null;
                if (string.IsNullOrEmpty(sPort) || nBaud <= 0) return false;
                try
                {
                    m_Port = new SerialPort(sPort, nBaud, Parity.None, 8, StopBits.One)
                    { Handshake = Handshake.None, NewLine = "\n", Encoding = Encoding.ASCII, ReadTimeout = TIMEOUT_MS, WriteTimeout = TIMEOUT_MS };
                    return true;
                }
                catch (Exception) { m_Port = null; return false; }
            }
        }

        /// <summary>Opens the prepared port (closing it first if already open).</summary>
        public bool Open()
        {
            lock (m_Lock)
            {
                if (m_Port == null) return false;
                try
                {
                    if (m_Port.IsOpen) m_Port.Close();
                    m_Port.Open();
                    return true;
                }
                catch (Exception) { return false; }
            }
        }

        private void ClosePort() { try { if (m_Port != null && m_Port.IsOpen) m_Port.Close(); } catch (Exception) { } }

        #endregion

        #region Init / raw I/O 联机与收发
        /// <summary>Opens sPort and asks "*IDN?". nDelay: ms to wait after opening before the first query.</summary>
        public eCOM_STATUS Init(string sPort, int nBaud, int nDelay)
        {
            m_sIDN = m_sModel = m_sMeterRev = "";
            EnumPorts();
            if (string.IsNullOrEmpty(sPort) || !sPortList.Contains(sPort))
            {
                lock (m_Lock) ClosePort();
                return eCOM_STATUS.picOPEN_FAIL;                        // no such port 端口不存在
            }
            if (!SetPort(sPort, nBaud)) return eCOM_STATUS.picINIT_FAIL1;

            if (!Open()) return eCOM_STATUS.picOPEN_FAIL;               // busy / denied / ioctl error

            if (nDelay > 0) Thread.Sleep(nDelay);
            string sIDN = Query("*IDN?");
            string[] sF = sIDN == null ? new string[0] : sIDN.Split(',');
            if (sF.Length < 3)
            {
                lock (m_Lock) ClosePort();                              // nothing (sensible) answers 仪器无应答
                return eCOM_STATUS.picINIT_FAIL2;
            }
            m_sIDN = sIDN;
            m_sModel = sF[1].Trim();
            m_sMeterRev = sF[2].Trim();
            return eCOM_STATUS.picOK;
        }

        /// <summary>Writes one command line; sleeps nDelay ms afterwards. False if not open or the write fails.</summary>
        public bool SendData(string sCmd, int nDelay)
        {
            bool bOK = false;
            lock (m_Lock)
            {
                if (m_Port != null && m_Port.IsOpen)
                {
                    try { m_Port.WriteLine(sCmd); bOK = true; }
                    catch (Exception) { bOK = false; }
                }
            }
            if (bOK && nDelay > 0) Thread.Sleep(nDelay);
            return bOK;
        }

        // One command, one reply line (trimmed); null on timeout or any error.
        private string Query(string sCmd)
        {
            lock (m_Lock)
            {
                if (m_Port == null || !m_Port.IsOpen) return null;
                try
                {
                    m_Port.DiscardInBuffer();
                    m_Port.WriteLine(sCmd);
                    for (int i = 0; i < 3; i++)                         // skip stray empty lines
                    {
                        string s = m_Port.ReadLine().Trim();
                        if (s.Length > 0) return s;
                    }
                    return null;
                }
                catch (Exception) { return null; }
            }
        }

        private static List<string> SplitList(string s)
        {
            return s == null ? null : s.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        private static List<double> ParseList(string s)
        {
            if (s == null) return null;
            var l = new List<double>();
            foreach (string x in s.Split(','))
            {
                double f;
                if (!double.TryParse(x.Trim(), NumberStyles.Float, IC, out f)) return null;
                l.Add(f);
            }
            return l;
        }

        private static void Refill<T>(List<T> lDst, IEnumerable<T> src) { lDst.Clear(); lDst.AddRange(src); }
        #endregion

        #region Meter commands 仪器命令
        public int AT45_GetChannels()
        {
            int n; string s = Query("CHAN?");
            return s != null && int.TryParse(s, NumberStyles.Integer, IC, out n) && n > 0 ? n : -1;
        }

        public bool AT45_GetTypeList()
        {
            var l = SplitList(Query("TYPE:LIST?"));
            if (l == null || l.Count == 0) return false;
            Refill(s45_TypeList, l);
            return true;
        }

        /// <summary>TYPE? -> s45_Type (a type or "VAR"); TYPE:CH? -> s45_ChTypeList; sets s45_bVoltage / s45_bRH.</summary>
        public bool AT45_GetType()
        {
            string sType = Query("TYPE?");
            if (string.IsNullOrEmpty(sType)) return false;
            var l = SplitList(Query("TYPE:CH?"));
            if (l == null || l.Count == 0) return false;
            s45_Type = sType;
            Refill(s45_ChTypeList, l);
            s45_bVoltage = l.Any(x => x.EndsWith("V", StringComparison.Ordinal));   // 10mV .. 10V
            s45_bRH = l.Any(x => x.Contains("RH"));
            return true;
        }

        public bool AT45_GetUnit()
        {
            string s = Query("UNIT?");
            if (string.IsNullOrEmpty(s)) return false;
            s45_Unit = s;
            return true;
        }

        /// <summary>Lower/upper limits per channel 上下限.</summary>
        public bool AT45_Comp()
        {
            var lLow = ParseList(Query("COMP:LOW?"));
            if (lLow == null) return false;
            var lUpp = ParseList(Query("COMP:UPP?"));
            if (lUpp == null) return false;
            Refill(f45_LowerList, lLow);
            Refill(f45_UpperList, lUpp);
            return true;
        }

        /// <summary>Fixed-mode type for all channels; true only if the meter now reports it.</summary>
        public bool AT45_SetType(string sType)
        {
            if (string.IsNullOrEmpty(sType) || !SendData("TYPE " + sType, SET_DELAY_MS)) return false;
            return AT45_GetType() && string.Equals(s45_Type, sType, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>VAR mode: type of one channel (nCh 0-based; sent 1-based).</summary>
        public bool AT45_SetChType(int nCh, string sType)
        {
            if (nCh < 0 || string.IsNullOrEmpty(sType)) return false;
            if (!SendData("TYPE:CH " + (nCh + 1).ToString(IC) + "," + sType, SET_DELAY_MS)) return false;
            return AT45_GetType() && nCh < s45_ChTypeList.Count
                && string.Equals(s45_ChTypeList[nCh], sType, StringComparison.OrdinalIgnoreCase);
        }

        public bool AT45_SetUnit(string sUnit)
        {
            if (string.IsNullOrEmpty(sUnit) || !SendData("UNIT " + sUnit, SET_DELAY_MS)) return false;
            return AT45_GetUnit() && string.Equals(s45_Unit, sUnit, StringComparison.OrdinalIgnoreCase);
        }

        public bool AT45_Start(bool bOn) { return SendData("MEAS:START " + (bOn ? "ON" : "OFF"), 0); }

        public bool AT45_SetRate(string sRate) { return SendData("MEAS:RATE " + sRate, 0); }

        /// <summary>FETC? -> exactly nChannels readings; null on timeout, parse error or too few values.</summary>
        public double[] AT45_Fetch(int nChannels)
        {
            if (nChannels <= 0) return null;
            string s = Query("FETC?");
            if (s == null) return null;
            string[] sV = s.Split(',');
            if (sV.Length < nChannels) return null;
            var f = new double[nChannels];
            for (int i = 0; i < nChannels; i++)
                if (!double.TryParse(sV[i].Trim(), NumberStyles.Float, IC, out f[i])) return null;
            return f;
        }
        #endregion
    }
}
