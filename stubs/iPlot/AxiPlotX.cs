// Stand-in for the iPlot ActiveX chart control (not available here: no COM).
// A plain WinForms control drawing with GDI+: one X axis, two Y axes (left/right), any number of channels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using iPlotLibrary;

namespace AxiPlotLibrary
{
    public class AxiPlotX : Control
    {
        static readonly Color[] Palette =
        {
            Color.Red, Color.Lime, Color.Yellow, Color.Cyan, Color.Magenta, Color.DodgerBlue,
            Color.Orange, Color.White, Color.HotPink, Color.SpringGreen, Color.Gold, Color.MediumPurple
        };

        readonly iPlotXAxisX xAxis = new iPlotXAxisX();
        readonly iPlotYAxisX[] yAxes = { new iPlotYAxisX(), new iPlotYAxisX() };
        readonly List<iPlotChannelX> channels = new List<iPlotChannelX>();
        readonly List<PointF> run = new List<PointF>();
        readonly Timer repaintTimer = new Timer { Interval = 100 };
        volatile bool dirty;

        public AxiPlotX()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            DoubleBuffered = true;
            BackColor = Color.Black;
            ForeColor = Color.White;
            xAxis.Changed = MarkDirty;
            foreach (var y in yAxes) y.Changed = MarkDirty;
            // Repaints are throttled: changes only set a flag, the timer invalidates at most every 100 ms.
            repaintTimer.Tick += (s, e) => { if (dirty) { dirty = false; Invalidate(); } };
            repaintTimer.Start();
        }

        void MarkDirty() { dirty = true; }

        public iPlotXAxisX get_XAxis(int index)
        {
            if (index != 0) throw new ArgumentOutOfRangeException("index");
            return xAxis;
        }

        public iPlotYAxisX get_YAxis(int index) { return yAxes[index]; }

        public iPlotChannelX get_Channel(int index) { lock (channels) return channels[index]; }

        public int ChannelCount { get { lock (channels) return channels.Count; } }

        public int AddChannel()
        {
            lock (channels)
            {
                var ch = new iPlotChannelX { Color = Palette[channels.Count % Palette.Length] };
                ch.TitleText = "Channel " + (channels.Count + 1);
                ch.Changed = MarkDirty;
                channels.Add(ch);
                MarkDirty();
                return channels.Count - 1;
            }
        }

        public void RemoveAllChannels()
        {
            lock (channels)
            {
                foreach (var ch in channels) ch.Changed = null;
                channels.Clear();
            }
            MarkDirty();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { repaintTimer.Stop(); repaintTimer.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>Visible X window according to TrackingStyle (Min itself is never changed).</summary>
        void GetXWindow(iPlotChannelX[] chs, out double x0, out double x1)
        {
            double min = xAxis.Min, span = xAxis.Span > 0 ? xAxis.Span : 1;
            x0 = min; x1 = min + span;
            if (xAxis.TrackingStyle == TxiPlotTrackingStyle.itsNone) return;
            double last = double.NegativeInfinity;
            foreach (var ch in chs) lock (ch.Sync) if (ch.MaxX > last) last = ch.MaxX;
            if (double.IsInfinity(last) || double.IsNaN(last) || last <= x1) return;
            if (xAxis.TrackingStyle == TxiPlotTrackingStyle.itsScrollSmooth) { x0 = last - span; x1 = last; return; }
            double k = Math.Ceiling((last - min) / span) - 1;   // smallest page containing last
            x0 = min + k * span; x1 = x0 + span;
        }

        string FormatX(double v)
        {
            string fmt = xAxis.DateTimeFormat;
            if (!string.IsNullOrEmpty(fmt))
            {
                if (v < -657435.0 || v > 2958465.99999) return v.ToString("0.##");
                try { return DateTime.FromOADate(v).ToString(fmt); }
                catch (FormatException) { return v.ToString("0.##"); }
            }
            if (!xAxis.ElapsedFormat) return v.ToString("0.##");
            long s = (long)Math.Round(Math.Abs(v));
            return (v < 0 ? "-" : "") + (s / 3600) + ":" + (s / 60 % 60).ToString("00") + ":" + (s % 60).ToString("00");
        }

        /// <summary>Tick values DesiredStart + k*DesiredIncrement inside [Min, Min+Span].</summary>
        static List<double> YTicks(iPlotYAxisX a, out string fmt)
        {
            var ticks = new List<double>();
            fmt = "0";
            if (!(a.Span > 0)) return ticks;
            double inc = a.DesiredIncrement;
            if (!(inc > 0) || a.Span / inc > 200) inc = a.Span / 10;
            int dec = Math.Max(0, Math.Min(6, (int)Math.Ceiling(-Math.Log10(inc)) + 1));
            if (dec > 0) fmt = "0." + new string('#', dec);
            double eps = inc * 1e-9, max = a.Min + a.Span;
            for (double k = Math.Ceiling((a.Min - a.DesiredStart) / inc - 1e-9); ; k++)
            {
                double v = a.DesiredStart + k * inc;
                if (v > max + eps || ticks.Count > 200) break;
                ticks.Add(v);
            }
            return ticks;
        }

        static float MapY(iPlotYAxisX a, double v, Rectangle pa)
        {
            double p = pa.Bottom - (v - a.Min) / a.Span * pa.Height;
            return (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();
            PaintChart(e.Graphics);
            // Slow paints (many channels/points) stretch the repaint interval to keep the UI responsive.
            repaintTimer.Interval = (int)Math.Max(100, Math.Min(1000, 2 * sw.ElapsedMilliseconds));
            base.OnPaint(e);
        }

        void PaintChart(Graphics g)
        {
            g.Clear(BackColor);
            iPlotChannelX[] chs;
            lock (channels) chs = channels.ToArray();
            Font font = Font;
            int lh = font.Height;
            string[] fmts = new string[2];
            var ticks = new List<double>[2];
            int[] margin = new int[2];
            for (int i = 0; i < 2; i++)
            {
                ticks[i] = YTicks(yAxes[i], out fmts[i]);
                margin[i] = 10;
                if (!yAxes[i].Visible) continue;
                float w = 30;
                foreach (double v in ticks[i]) w = Math.Max(w, g.MeasureString(v.ToString(fmts[i]), font).Width);
                margin[i] = (int)w + 10;
            }
            int top = lh + 8, bottom = xAxis.Visible ? lh + 10 : 10;
            var pa = new Rectangle(margin[0], top, Width - margin[0] - margin[1], Height - top - bottom);
            if (pa.Width < 10 || pa.Height < 10) return;
            double x0, x1;
            GetXWindow(chs, out x0, out x1);

            using (var gridPen = new Pen(Color.FromArgb(80, 80, 80)))
            using (var textBrush = new SolidBrush(ForeColor))
            {
                // X grid and labels: 10 divisions across the window.
                float lastRight = float.NegativeInfinity;
                for (int k = 0; k <= 10; k++)
                {
                    float px = pa.Left + k * pa.Width / 10f;
                    g.DrawLine(gridPen, px, pa.Top, px, pa.Bottom);
                    if (!xAxis.Visible) continue;
                    string s = FormatX(x0 + k * (x1 - x0) / 10);
                    SizeF sz = g.MeasureString(s, font);
                    float lx = Math.Max(0, Math.Min(Width - sz.Width, px - sz.Width / 2));
                    if (lx < lastRight + 4) continue;   // skip labels that would overlap
                    g.DrawString(s, font, textBrush, lx, pa.Bottom + 4);
                    lastRight = lx + sz.Width;
                }
                // Y grid follows the left axis (or the right one when the left is hidden); labels per visible axis.
                int gridAxis = yAxes[0].Visible || !yAxes[1].Visible ? 0 : 1;
                for (int i = 0; i < 2; i++)
                {
                    var a = yAxes[i];
                    if (!(a.Span > 0)) continue;
                    foreach (double v in ticks[i])
                    {
                        float py = MapY(a, v, pa);
                        if (i == gridAxis) g.DrawLine(gridPen, pa.Left, py, pa.Right, py);
                        if (!a.Visible) continue;
                        string s = v.ToString(fmts[i]);
                        SizeF sz = g.MeasureString(s, font);
                        float lx = i == 0 ? pa.Left - 4 - sz.Width : pa.Right + 4;
                        g.DrawString(s, font, textBrush, lx, py - sz.Height / 2);
                    }
                }
                using (var framePen = new Pen(Color.Gray)) g.DrawRectangle(framePen, pa);

                // Legend along the top, as far as it fits.
                float lgx = pa.Left + 4;
                foreach (var ch in chs)
                {
                    if (!ch.Visible) continue;
                    float w = g.MeasureString(ch.TitleText, font).Width + 22;
                    if (lgx + w > pa.Right) break;
                    using (var p = new Pen(ch.Color, 2)) g.DrawLine(p, lgx, top / 2f, lgx + 14, top / 2f);
                    g.DrawString(ch.TitleText, font, textBrush, lgx + 16, top / 2f - lh / 2f);
                    lgx += w;
                }
            }

            g.SetClip(pa);
            foreach (var ch in chs) if (ch.Visible) DrawChannel(g, ch, pa, x0, x1);
            g.ResetClip();
        }

        void DrawChannel(Graphics g, iPlotChannelX ch, Rectangle pa, double x0, double x1)
        {
            var a = yAxes[ch.YAxisIndex == 1 ? 1 : 0];
            if (!(a.Span > 0) || !(x1 > x0)) return;
            bool step = ch.InterpolationStyle == TxiPlotInterpolationStyle.iisStep;
            double sx = pa.Width / (x1 - x0);
            using (var pen = new Pen(ch.Color, ch.TraceLineWidth) { LineJoin = LineJoin.Round })
            lock (ch.Sync)
            {
                var xs = ch.Xs; var ys = ch.Ys;
                int n = xs.Count;
                run.Clear();
                for (int i = 0; i < n; i++)
                {
                    double x = xs[i], y = ys[i];
                    // Keep a point only if a segment touching it overlaps the window.
                    bool keep = !double.IsNaN(x) && !double.IsNaN(y) && (
                        (x >= x0 && x <= x1) ||
                        (i > 0 && Math.Min(x, xs[i - 1]) <= x1 && Math.Max(x, xs[i - 1]) >= x0) ||
                        (i + 1 < n && Math.Min(x, xs[i + 1]) <= x1 && Math.Max(x, xs[i + 1]) >= x0));
                    if (!keep) { Flush(g, pen); continue; }
                    var pt = new PointF((float)Math.Max(-1e5, Math.Min(1e5, pa.Left + (x - x0) * sx)), MapY(a, y, pa));
                    if (run.Count > 0)
                    {
                        PointF last = run[run.Count - 1];
                        if ((int)last.X == (int)pt.X && (int)last.Y == (int)pt.Y) continue;   // same pixel
                        if (step && last.Y != pt.Y) run.Add(new PointF(pt.X, last.Y));
                    }
                    run.Add(pt);
                }
                Flush(g, pen);
            }
        }

        void Flush(Graphics g, Pen pen)
        {
            if (run.Count == 1)
            {
                using (var b = new SolidBrush(pen.Color))
                    g.FillRectangle(b, run[0].X - pen.Width / 2, run[0].Y - pen.Width / 2, pen.Width + 1, pen.Width + 1);
            }
            else if (run.Count > 1) g.DrawLines(pen, run.ToArray());
            run.Clear();
        }
    }
}
