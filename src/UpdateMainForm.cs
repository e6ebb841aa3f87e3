/*
 * Declares callback delegate types that take a value array, nothing, or a COM port status, plus a
 * value-buffer struct.
 */
using System.IO.Ports;

namespace AT4500
{
    public delegate void UpdateMainForm(double[] fValueArray);
    public delegate void UpdateState();

    public delegate void UpdateMainFormStatus(ATSCPI.ComPort.eCOM_STATUS status);

    public struct DataBuffer
    {
        public double m_fOANow;
        public double[] m_fValue;
    }
}
