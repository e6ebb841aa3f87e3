// Stand-in for DevComponents DotNetBar (a commercial UI library not available here), built on Windows Forms.
// This file: the ribbon - RibbonControl (tab strip + panel area), RibbonTabItem, RibbonPanel, RibbonBar.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A strip of tab buttons on top; below it the selected tab's RibbonPanel.</summary>
    public class RibbonControl : Control
    {
        internal readonly ToolStrip TabStrip;
        bool selecting;

        public RibbonControl()
        {
            TabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, CanOverflow = false, Renderer = FlatRenderer.Instance };
            TabStrip.ItemAdded += delegate { Sync(); };
            TabStrip.ItemRemoved += delegate { Sync(); };
            Controls.Add(TabStrip);
            Dock = DockStyle.Top;
            Height = 120;
            StyleManager.ApplyTo(this);
        }

        /// <summary>The tabs (RibbonTabItem).</summary>
        public ToolStripItemCollection Items { get { return TabStrip.Items; } }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel)
            {
                e.Control.Dock = DockStyle.Fill;
                TabStrip.SendToBack(); // last in z-order is docked first, so the strip stays on top
                Sync();
            }
        }

        internal void SelectTab(RibbonTabItem tab)
        {
            if (selecting) return;
            selecting = true;
            try
            {
                foreach (ToolStripItem i in TabStrip.Items)
                    if (i is RibbonTabItem && i != tab) ((RibbonTabItem)i).Checked = false;
                tab.Checked = true;
            }
            finally { selecting = false; }
            Sync();
        }

        /// <summary>Shows the selected tab's panel and hides the others; selects the first usable tab if none is.</summary>
        internal void Sync()
        {
            if (selecting) return;
            RibbonTabItem sel = null, first = null;
            foreach (ToolStripItem i in TabStrip.Items)
            {
                var t = i as RibbonTabItem;
                if (t == null) continue;
                if (t.Checked && sel == null) sel = t;
                if (first == null && t.Visible && t.Panel != null) first = t;
            }
            if (sel == null && first != null) { SelectTab(first); return; }
            foreach (Control c in Controls)
            {
                var p = c as RibbonPanel;
                if (p == null) continue;
                bool show = sel != null && sel.Panel == p && sel.Visible;
                p.Visible = show;
                if (show) p.BringToFront();
            }
        }
    }

    /// <summary>A ribbon tab; selecting it shows its Panel.</summary>
    public class RibbonTabItem : ToolStripButton
    {
        RibbonPanel panel;
        bool visible = true, enabled = true;

        public RibbonTabItem() { AutoToolTip = false; }

        public void Refresh() { Invalidate(); }

        RibbonControl Ribbon { get { return Owner == null ? null : Owner.Parent as RibbonControl; } }

        public RibbonPanel Panel
        {
            get { return panel; }
            set
            {
                panel = value;
                if (panel != null) panel.Enabled = enabled;
                var r = Ribbon; if (r != null) r.Sync();
            }
        }

        /// <summary>Makes this the selected tab and shows its panel.</summary>
        public new void Select()
        {
            var r = Ribbon;
            if (r != null) r.SelectTab(this); else Checked = true;
        }

        /// <summary>Returns the value last set (the base getter depends on the owner being shown).</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; base.Visible = value; var r = Ribbon; if (r != null) r.Sync(); }
        }

        /// <summary>Disables the tab button and its panel; the getter returns the value last set.</summary>
        public new bool Enabled
        {
            get { return enabled; }
            set { enabled = value; base.Enabled = value; if (panel != null) panel.Enabled = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            var r = Ribbon;
            if (r != null && Checked) r.SelectTab(this);
        }

        protected override void OnClick(EventArgs e)
        {
            Select();
            base.OnClick(e);
        }
    }

    /// <summary>The area of one tab; holds RibbonBars side by side, docked left in the order they were added.</summary>
    public class RibbonPanel : Panel
    {
        public RibbonPanel() { Padding = new Padding(2); StyleManager.ApplyTo(this); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control.Dock == DockStyle.None) e.Control.Dock = DockStyle.Left;
            e.Control.BringToFront(); // docking starts from the back of the z-order, so the first added ends up leftmost
        }
    }

    /// <summary>A group of items in a ribbon panel with its caption (Text) at the bottom; its width fits the items.</summary>
    public class RibbonBar : Control
    {
        const int CaptionHeight = 17;
        internal readonly ToolStrip Strip;
        bool visible = true, fitting;

        public RibbonBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            // Flow layout: Mono's stack layout moves items into the overflow even with CanOverflow off, and they never come back.
            Strip = new ToolStrip { LayoutStyle = ToolStripLayoutStyle.Flow, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, CanOverflow = false, Renderer = FlatRenderer.Instance };
            Strip.Layout += delegate { FitWidth(); };
            Controls.Add(Strip);
            Padding = new Padding(2, 2, 3, CaptionHeight);
            Size = new Size(100, 92);
            StyleManager.ApplyTo(this);
        }

        public ToolStripItemCollection Items { get { return Strip.Items; } }

        /// <summary>Returns the value last set, not whether the bar is on screen.</summary>
        public new bool Visible
        {
            get { return visible; }
            set { visible = value; base.Visible = value; }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitWidth(); Invalidate(); }

        /// <summary>Makes the bar as wide as its items in one row (or its caption) and centres the row vertically.</summary>
        void FitWidth()
        {
            if (fitting) return;
            fitting = true;
            try
            {
                int w = Padding.Horizontal + Strip.Padding.Horizontal + 6, h = 0;
                foreach (ToolStripItem i in Strip.Items)
                {
                    if (!i.Available) continue;
                    Size pref = i.GetPreferredSize(Size.Empty);
                    w += (i.AutoSize ? Math.Max(i.Width, pref.Width) : i.Width) + i.Margin.Horizontal;
                    h = Math.Max(h, Math.Max(i.Height, pref.Height) + i.Margin.Vertical);
                }
                w = Math.Max(w, TextRenderer.MeasureText(Text ?? "", Font).Width + 12);
                if (Width != w) Width = w;
                int area = Math.Max(0, Height - Padding.Vertical);
                h = Math.Min(area, h + Strip.Padding.Vertical);
                Strip.SetBounds(Padding.Left, Padding.Top + (area - h) / 2, Math.Max(0, Width - Padding.Horizontal), h);
            }
            finally { fitting = false; }
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); FitWidth(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var b = new SolidBrush(BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            var cap = new Rectangle(0, Height - CaptionHeight, Width - 1, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, cap, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            using (var pen = new Pen(ControlPaint.Dark(BackColor, 0.1f)))
                e.Graphics.DrawLine(pen, Width - 1, 3, Width - 1, Height - 4);
        }
    }
}
