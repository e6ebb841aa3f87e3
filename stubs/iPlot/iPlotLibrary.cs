// Stand-in for the iPlot ActiveX chart control (not available here: no COM).
// Axis and channel objects of the stand-in; drawing is done with GDI+ by AxiPlotLibrary.AxiPlotX.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace iPlotLibrary
{
    public enum TxiPlotTrackingStyle { itsNone = 0, itsScrollSmooth = 1, itsScrollPage = 2 }

    public enum TxiPlotInterpolationStyle { iisStraightLine = 0, iisStep = 1 }

    /// <summary>Base for objects that tell their owning control to repaint.</summary>
    public abstract class iPlotPart
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value)
        {
            field = value;
            Changed?.Invoke();
        }
    }

    public class iPlotXAxisX : iPlotPart
    {
        double min = 0, span = 100;
        TxiPlotTrackingStyle tracking = TxiPlotTrackingStyle.itsScrollSmooth;
        string dateTimeFormat = "";
        bool elapsed, visible = true;

        public double Min { get { return min; } set { Set(ref min, value); } }
        public double Span { get { return span; } set { Set(ref span, value); } }
        public TxiPlotTrackingStyle TrackingStyle { get { return tracking; } set { Set(ref tracking, value); } }
        /// <summary>Non-empty: X values are OLE Automation dates, labels use this .NET format.</summary>
        public string DateTimeFormat { get { return dateTimeFormat; } set { Set(ref dateTimeFormat, value ?? ""); } }
        /// <summary>Numeric X (seconds) labelled as h:mm:ss.</summary>
        public bool ElapsedFormat { get { return elapsed; } set { Set(ref elapsed, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
    }

    public class iPlotYAxisX : iPlotPart
    {
        double min = 0, span = 100, desiredStart = 0, desiredIncrement = 10;
        bool visible = true;

        public double Min { get { return min; } set { Set(ref min, value); } }
        public double Span { get { return span; } set { Set(ref span, value); } }
        public double DesiredStart { get { return desiredStart; } set { Set(ref desiredStart, value); } }
        public double DesiredIncrement { get { return desiredIncrement; } set { Set(ref desiredIncrement, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
    }

    public class iPlotChannelX : iPlotPart
    {
        string titleText = "";
        Color color = Color.Red;
        int width = 1, yAxisIndex;
        bool visible = true;
        TxiPlotInterpolationStyle interp = TxiPlotInterpolationStyle.iisStraightLine;
        internal readonly object Sync = new object();
        internal readonly List<double> Xs = new List<double>(), Ys = new List<double>();
        internal double MaxX = double.NegativeInfinity;

        public string TitleText { get { return titleText; } set { Set(ref titleText, value ?? ""); } }
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public int TraceLineWidth { get { return width; } set { Set(ref width, Math.Max(1, value)); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public TxiPlotInterpolationStyle InterpolationStyle { get { return interp; } set { Set(ref interp, value); } }
        /// <summary>0 = left Y axis, 1 = right Y axis.</summary>
        public int YAxisIndex { get { return yAxisIndex; } set { Set(ref yAxisIndex, value); } }

        public void AddXY(double x, double y)
        {
            lock (Sync)
            {
                Xs.Add(x);
                Ys.Add(y);
                if (x > MaxX) MaxX = x;
            }
            Changed?.Invoke();
        }

        public int Count { get { lock (Sync) return Xs.Count; } }
    }
}
