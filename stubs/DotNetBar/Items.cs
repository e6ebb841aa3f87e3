// Stand-in for DevComponents DotNetBar (a commercial UI library not available here), built on Windows Forms.
// This file: the items that sit in ribbon bars and the status bar - ButtonItem, LabelItem, ComboBoxItem, TextBoxItem.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonItem : ToolStripButton
    {
        string symbol;
        Color symbolColor;
        Image symbolImage;

        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }

        /// <summary>A font-icon code; drawn as a small coloured glyph (play triangle, stop square, else a dot).</summary>
        public string Symbol { get { return symbol; } set { symbol = value; UpdateSymbol(); } }
        public Color SymbolColor { get { return symbolColor; } set { symbolColor = value; UpdateSymbol(); } }

        void UpdateSymbol()
        {
            if (Image != null && Image != symbolImage) return; // keep an image set by the program
            Image old = symbolImage;
            symbolImage = null;
            if (!string.IsNullOrEmpty(symbol))
            {
                var bmp = new Bitmap(14, 14);
                using (Graphics g = Graphics.FromImage(bmp))
                using (var b = new SolidBrush(symbolColor.IsEmpty ? ForeColor : symbolColor))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    if (symbol[0] == '\xF04B') g.FillPolygon(b, new[] { new Point(2, 1), new Point(13, 7), new Point(2, 13) });
                    else if (symbol[0] == '\xF04D') g.FillRectangle(b, 2, 2, 10, 10);
                    else g.FillEllipse(b, 2, 2, 10, 10);
                }
                symbolImage = bmp;
            }
            Image = symbolImage;
            if (old != null) old.Dispose();
        }
    }

    public class LabelItem : ToolStripLabel
    {
        bool backColorSet;

        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; backColorSet = true; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (Image != null) { base.OnPaint(e); return; }
            var r = new Rectangle(Point.Empty, Size);
            if (backColorSet)
                using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, Flags(TextAlign));
        }

        static TextFormatFlags Flags(ContentAlignment a)
        {
            var f = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            if ((a & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) f |= TextFormatFlags.HorizontalCenter;
            else if ((a & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Right;
            if ((a & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) f |= TextFormatFlags.Top;
            else if ((a & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f |= TextFormatFlags.Bottom;
            else f |= TextFormatFlags.VerticalCenter;
            return f;
        }
    }

    /// <summary>A drop-down list. SelectedIndexChanged fires on every change to an item (also from code), never for -1.</summary>
    public class ComboBoxItem : ToolStripComboBox
    {
        public ComboBoxItem() { DropDownStyle = ComboBoxStyle.DropDownList; }

        public new event EventHandler SelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedIndex >= 0 && SelectedIndexChanged != null) SelectedIndexChanged(this, e);
        }
    }

    /// <summary>A text box; KeyPress, GotFocus, LostFocus and MouseUp come from the hosted TextBox.</summary>
    public class TextBoxItem : ToolStripTextBox
    {
        bool forwarded;

        // A fixed width: Mono's ToolStripTextBox otherwise grows the item (not the box) with the text.
        public TextBoxItem() { AutoSize = false; Size = new Size(80, 25); }

        // Mono's ToolStripControlHost does not pass the hosted control's MouseUp on; .NET does, so forward it only if
        // the base class has not already done so for this event.
        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
            if (control != null) control.MouseUp += HostMouseUp;
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
            if (control != null) control.MouseUp -= HostMouseUp;
        }

        protected override void OnMouseUp(MouseEventArgs e) { forwarded = true; base.OnMouseUp(e); }

        void HostMouseUp(object sender, MouseEventArgs e)
        {
            if (!forwarded) OnMouseUp(e);
            forwarded = false;
        }
    }
}
