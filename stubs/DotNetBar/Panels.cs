// Stand-in for DevComponents DotNetBar (a commercial UI library not available here), built on Windows Forms.
// This file: ExpandablePanel (collapsible panel with a title bar) and the DataGridView classes.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void ExpandedChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool newExpandedValue) { NewExpandedValue = newExpandedValue; }
        public bool NewExpandedValue { get; private set; }
    }

    /// <summary>
    /// A panel with a title bar; clicking the bar collapses it to the bar (width for Dock Left/Right, else height).
    /// Controls added to it go into an inner content panel below the title bar.
    /// </summary>
    public class ExpandablePanel : Panel
    {
        const int TitleHeight = 26;
        readonly Panel content;
        bool expanded = true, resizing;
        int restoreSize;
        string titleText = "";
        internal Color TitleBackColor = Color.FromArgb(101, 147, 207), TitleForeColor = Color.White;

        public event ExpandedChangeEventHandler ExpandedChanged;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            var c = new Panel { Dock = DockStyle.Fill };
            Controls.Add(c); // content is still null, so this goes into our own collection
            content = c;
            Padding = new Padding(0, TitleHeight, 0, 0);
            StyleManager.ApplyTo(this);
        }

        public string TitleText { get { return titleText; } set { titleText = value ?? ""; Invalidate(); } }

        bool Sideways { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded) return;
                if (!value) restoreSize = Sideways ? Width : Height;
                expanded = value;
                content.Visible = value;
                resizing = true;
                try
                {
                    int size = value ? restoreSize : TitleHeight;
                    if (Sideways) Width = size; else Height = size;
                }
                finally { resizing = false; }
                Invalidate();
                var h = ExpandedChanged;
                if (h != null) h(this, new ExpandedChangeEventArgs(value));
            }
        }

        // While collapsed, a new size for the collapsed direction becomes the size to restore.
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!expanded && !resizing)
            {
                if (Sideways) { if (width != TitleHeight && (specified & BoundsSpecified.Width) != 0) restoreSize = width; width = TitleHeight; }
                else { if (height != TitleHeight && (specified & BoundsSpecified.Height) != 0) restoreSize = height; height = TitleHeight; }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        Rectangle TitleRect { get { return !expanded && Sideways ? ClientRectangle : new Rectangle(0, 0, Width, TitleHeight); } }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && TitleRect.Contains(e.Location)) Expanded = !Expanded;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle t = TitleRect;
            using (var b = new SolidBrush(TitleBackColor)) g.FillRectangle(b, t);
            // Arrow points the way a click would move the edge.
            bool toward = expanded; // toward the docked side when expanded
            var dock = Dock == DockStyle.None ? DockStyle.Top : Dock;
            if (!toward) dock = dock == DockStyle.Left ? DockStyle.Right : dock == DockStyle.Right ? DockStyle.Left : dock == DockStyle.Top ? DockStyle.Bottom : DockStyle.Top;
            int cx = Sideways && !expanded ? t.Width / 2 : t.Right - 13, cy = Sideways && !expanded ? 13 : t.Height / 2;
            Point[] arrow =
                dock == DockStyle.Left ? new[] { new Point(cx + 3, cy - 5), new Point(cx - 3, cy), new Point(cx + 3, cy + 5) } :
                dock == DockStyle.Right ? new[] { new Point(cx - 3, cy - 5), new Point(cx + 3, cy), new Point(cx - 3, cy + 5) } :
                dock == DockStyle.Top ? new[] { new Point(cx - 5, cy + 3), new Point(cx, cy - 3), new Point(cx + 5, cy + 3) } :
                                        new[] { new Point(cx - 5, cy - 3), new Point(cx, cy + 3), new Point(cx + 5, cy - 3) };
            using (var b = new SolidBrush(TitleForeColor)) g.FillPolygon(b, arrow);
            if (Sideways && !expanded)
            {
                var state = g.Save();
                g.TranslateTransform((t.Width + Font.Height) / 2, 28);
                g.RotateTransform(90);
                using (var b = new SolidBrush(TitleForeColor)) g.DrawString(titleText, Font, b, 0, 0);
                g.Restore(state);
            }
            else
            {
                TextRenderer.DrawText(g, titleText, Font, new Rectangle(6, 0, t.Width - 30, t.Height), TitleForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }

        protected override ControlCollection CreateControlsInstance() { return new ContentCollection(this); }

        /// <summary>Sends added controls to the content panel.</summary>
        class ContentCollection : ControlCollection
        {
            readonly ExpandablePanel owner;
            public ContentCollection(ExpandablePanel owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                if (owner.content == null || value == owner.content) base.Add(value);
                else owner.content.Controls.Add(value);
            }

            public override void AddRange(Control[] controls) { foreach (Control c in controls) Add(c); }

            public override void Remove(Control value)
            {
                if (owner.content != null && value != null && value.Parent == owner.content) owner.content.Controls.Remove(value);
                else base.Remove(value);
            }
        }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        static readonly bool s_bMono = Type.GetType("Mono.Runtime") != null;

        // Mono raises CellContentDoubleClick for no text cell; there a double click on any cell raises it.
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (s_bMono && e.ColumnIndex >= 0 && e.RowIndex >= 0) OnCellContentDoubleClick(e);
        }
    }

    /// <summary>A read-only text column whose cells are DataGridViewLabelXCell.</summary>
    public class DataGridViewLabelXColumn : DataGridViewColumn
    {
        public DataGridViewLabelXColumn() : base(new DataGridViewLabelXCell()) { ReadOnly = true; }

        public string Text { get { return HeaderText; } set { HeaderText = value; } }
    }

    /// <summary>Shows its Value as text; not editable.</summary>
    public class DataGridViewLabelXCell : DataGridViewTextBoxCell { }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn { }
}
