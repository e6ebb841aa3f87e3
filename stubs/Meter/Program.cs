// Stand-in for the meter (a device, not available here): a small simulator of the
// multi-channel temperature meter, answering a plain SCPI-like line protocol on a
// serial port (one end of a socat pty pair). 温度巡检仪模拟器（仅供测试）。
//   MeterSim.exe --port /dev/ttyUSB8 [--model AT4532] [--channels 32] [--var] [--open N] [--locked]
// Prints "READY" on stdout once the port is open, logs every command to stderr.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace MeterSim
{
    internal static class Program
    {
        #region State 状态
        static readonly CultureInfo IC = CultureInfo.InvariantCulture;
        static readonly string[] s_TcTypes = { "K", "J", "T", "E", "S", "N", "B", "R" };
        static readonly string[] s_VoltTypes = { "10mV", "100mV", "1V", "10V" };
        static readonly string[] s_Rates = { "SLOW", "MED", "FAST" };

        static string m_sPort = "", m_sModel = "AT4532", m_sType = "K", m_sUnit = "C", m_sRate = "MED";
        static int m_nChannels = 32, m_nOpen = 0;
        static bool m_bVar, m_bLocked, m_bStarted;
        static string[] m_sChType;
        static double[] m_fLowerC, m_fUpperC;      // limits kept in C 上下限（摄氏）
        static readonly Random m_Rnd = new Random();
        static readonly Stopwatch m_Clock = Stopwatch.StartNew();
        #endregion

        static int Main(string[] args)
        {
            if (!ParseArgs(args)) { Console.Error.WriteLine("usage: MeterSim --port DEV [--model M] [--channels N] [--var] [--open N] [--locked]"); return 2; }

            m_sChType = new string[m_nChannels];
            m_fLowerC = new double[m_nChannels];
            m_fUpperC = new double[m_nChannels];
            for (int i = 0; i < m_nChannels; i++)
            {
                m_fLowerC[i] = 0; m_fUpperC[i] = 100;
                // VAR: mostly K, some J and T, channels 3/4 are 10mV/1V  混合类型
                m_sChType[i] = !m_bVar ? m_sType : i == 2 ? "10mV" : i == 3 ? "1V" : i % 5 == 4 ? "J" : i % 7 == 6 ? "T" : "K";
            }

            var port = new SerialPort(m_sPort, 9600, Parity.None, 8, StopBits.One)
            { NewLine = "\n", Encoding = Encoding.ASCII, ReadTimeout = 500, WriteTimeout = 1000 };
            try { port.Open(); }
            catch (Exception ex) { Console.Error.WriteLine("[sim] cannot open " + m_sPort + ": " + ex.Message); return 1; }
            AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { port.Close(); } catch { } };

            Console.Out.WriteLine("READY"); Console.Out.Flush();
            Console.Error.WriteLine("[sim] " + m_sModel + " on " + m_sPort + ", " + m_nChannels + " ch" + (m_bVar ? ", VAR" : "") + (m_nOpen > 0 ? ", open ch " + m_nOpen : "") + (m_bLocked ? ", locked" : ""));

            while (true)
            {
                string sLine;
                try { sLine = port.ReadLine(); }
                catch (TimeoutException) { if (!File.Exists(m_sPort)) break; continue; }   // port gone? 端口消失则退出
                catch (Exception ex) { Console.Error.WriteLine("[sim] port error: " + ex.Message); break; }

                sLine = sLine.Trim();
                if (sLine.Length == 0) { if (!File.Exists(m_sPort)) break; continue; }
                string sReply = Handle(sLine);
                Console.Error.WriteLine("[sim] <- " + sLine + (sReply != null ? "   -> " + sReply : ""));
                if (sReply == null) continue;
                try { port.Write(sReply + "\n"); }
                catch (Exception ex) { Console.Error.WriteLine("[sim] write error: " + ex.Message); break; }
            }
            Console.Error.WriteLine("[sim] port closed, exiting");
            try { port.Close(); } catch { }
            return 0;
        }

        static bool ParseArgs(string[] a)
        {
            for (int i = 0; i < a.Length; i++)
            {
                string s = a[i], v = i + 1 < a.Length ? a[i + 1] : null;
                switch (s)
                {
                    case "--port": if (v == null) return false; m_sPort = v; i++; break;
                    case "--model": if (v == null) return false; m_sModel = v; i++; break;
                    case "--channels": if (!int.TryParse(v, NumberStyles.Integer, IC, out m_nChannels) || m_nChannels < 1) return false; i++; break;
                    case "--open": if (!int.TryParse(v, NumberStyles.Integer, IC, out m_nOpen)) return false; i++; break;
                    case "--var": m_bVar = true; break;
                    case "--locked": m_bLocked = true; break;
                    default: return false;
                }
            }
            return m_sPort.Length > 0;
        }

        #region Protocol 协议
        // Returns the reply line, or null for sets and unknown commands (no reply).
        static string Handle(string sLine)
        {
            int nSp = sLine.IndexOf(' ');
            string sHead = (nSp < 0 ? sLine : sLine.Substring(0, nSp)).ToUpperInvariant();
            string sArg = nSp < 0 ? "" : sLine.Substring(nSp + 1).Trim();

            switch (sHead)
            {
                case "*IDN?": return "SIM," + m_sModel + ",V1.00,SIM" + m_nChannels.ToString("D2", IC) + "0451";
                case "CHAN?": return m_nChannels.ToString(IC);
                case "TYPE:LIST?": return string.Join(",", TypeList());
                case "TYPE?": return m_bVar ? "VAR" : m_sType;
                case "TYPE:CH?": return string.Join(",", m_sChType);
                case "UNIT?": return m_sUnit;
                case "COMP:LOW?": return string.Join(",", m_fLowerC.Select(f => FromC(f).ToString("0.###", IC)));
                case "COMP:UPP?": return string.Join(",", m_fUpperC.Select(f => FromC(f).ToString("0.###", IC)));
                case "FETC?":
                case "FETCH?": return Fetch();
            }
            if (m_bLocked) return null;                 // --locked: every set refused 锁定
            string[] p = sArg.Split(',');
            switch (sHead)
            {
                case "TYPE":
                    string sT = Canon(sArg, s_TcTypes);
                    if (!m_bVar && sT != null) { m_sType = sT; for (int i = 0; i < m_nChannels; i++) m_sChType[i] = sT; }
                    break;
                case "TYPE:CH":
                    int nCh; string sCt;
                    if (m_bVar && p.Length == 2 && ChanArg(p[0], out nCh) && (sCt = Canon(p[1].Trim(), TypeList())) != null) m_sChType[nCh] = sCt;
                    break;
                case "UNIT":
                    string sU = sArg.ToUpperInvariant();
                    if (sU == "C" || sU == "F" || sU == "K") m_sUnit = sU;
                    break;
                case "COMP:LOW":
                case "COMP:UPP":
                    int nC; double f;
                    if (p.Length == 2 && ChanArg(p[0], out nC) && double.TryParse(p[1].Trim(), NumberStyles.Float, IC, out f))
                        (sHead == "COMP:LOW" ? m_fLowerC : m_fUpperC)[nC] = ToC(f);
                    break;
                case "MEAS:START":
                    string sOn = sArg.ToUpperInvariant();
                    if (sOn == "ON" || sOn == "OFF") m_bStarted = sOn == "ON";
                    break;
                case "MEAS:RATE":
                    string sR = Canon(sArg, s_Rates);
                    if (sR != null) m_sRate = sR;
                    break;
            }
            return null;
        }

        static string[] TypeList() { return m_bVar ? s_TcTypes.Concat(s_VoltTypes).ToArray() : s_TcTypes; }

        static string Canon(string s, IEnumerable<string> list)
        { return list.FirstOrDefault(x => string.Equals(x, s, StringComparison.OrdinalIgnoreCase)); }

        static bool ChanArg(string s, out int nIdx)   // 1-based in, 0-based out
        {
            int n;
            nIdx = -1;
            if (!int.TryParse(s.Trim(), NumberStyles.Integer, IC, out n) || n < 1 || n > m_nChannels) return false;
            nIdx = n - 1; return true;
        }
        #endregion

        #region Readings 读数
        static double FromC(double f) { return m_sUnit == "F" ? f * 9 / 5 + 32 : m_sUnit == "K" ? f + 273.15 : f; }
        static double ToC(double f) { return m_sUnit == "F" ? (f - 32) * 5 / 9 : m_sUnit == "K" ? f - 273.15 : f; }

        static string Fetch()
        {
            double t = m_Clock.Elapsed.TotalSeconds;
            var sb = new StringBuilder();
            for (int i = 0; i < m_nChannels; i++)
            {
                if (i > 0) sb.Append(',');
                double s = Math.Sin(2 * Math.PI * t / 60 + i), n = (m_Rnd.NextDouble() - 0.5) * 0.3;
                if (i == m_nOpen - 1) { sb.Append("2200.0"); continue; }            // open sensor 断偶
                switch (m_sChType[i])
                {
                    case "10mV": sb.Append((5 + 4.5 * s + n * 0.1).ToString("0.000", IC)); break;
                    case "100mV": sb.Append((50 + 45 * s + n).ToString("0.00", IC)); break;
                    case "1V": sb.Append((0.5 + 0.45 * s + n * 0.01).ToString("0.0000", IC)); break;
                    case "10V": sb.Append((5 + 4.5 * s + n * 0.1).ToString("0.000", IC)); break;
                    default:
                        // channel 2 swings 60..130 C so the 0..100 limits get crossed, the rest stay 12..86 C 通道2越限
                        double fC = (i == 1 ? 95 + 35 * s : 20 + 2 * (i % 30) + 8 * s) + n;
                        sb.Append(FromC(fC).ToString("0.0", IC)); break;
                }
            }
            return sb.ToString();
        }
        #endregion
    }
}
