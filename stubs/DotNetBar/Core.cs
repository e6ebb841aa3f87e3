// Stand-in for DevComponents DotNetBar (a commercial UI library not available here), built on Windows Forms.
// This file: the form, skins (StyleManager), declared-only classes, MessageBoxEx, the status Bar and ComboItem.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class OfficeForm : Form
    {
        public string TitleText { get { return base.Text; } set { base.Text = value; } }

        protected override void OnLoad(EventArgs e)
        {
            StyleManager.ApplyTo(this); // give the form the current skin even if it was chosen before the form opened
            base.OnLoad(e);
        }
    }

    public enum eStyle { Office2007Blue, Office2007Silver, Office2007Black, Office2010Blue, Office2010Silver, Office2010Black, Windows7Blue, Metro }

    /// <summary>Colours for one skin.</summary>
    internal sealed class Palette
    {
        public Color Form, Strip, StripText, Ribbon, Bar, Title, TitleText;
        public Palette(Color form, Color strip, Color stripText, Color ribbon, Color bar, Color title, Color titleText)
        { Form = form; Strip = strip; StripText = stripText; Ribbon = ribbon; Bar = bar; Title = title; TitleText = titleText; }
    }

    public class StyleManager : Component
    {
        static eStyle current = eStyle.Office2007Blue;

        static Color C(int r, int g, int b) { return Color.FromArgb(r, g, b); }

        // One palette per eStyle value, in enum order.
        static readonly Palette[] Palettes =
        {
            new Palette(C(227,239,255), C(191,219,255), Color.Black, C(213,228,242), C(199,216,237), C(101,147,207), Color.White), // Office2007Blue
            new Palette(C(240,241,242), C(208,212,221), Color.Black, C(225,228,233), C(214,218,226), C(140,145,155), Color.White), // Office2007Silver
            new Palette(C(110,110,110), C(45,45,48),    Color.White, C(83,83,83),    C(190,190,190), C(30,30,30),    Color.White), // Office2007Black
            new Palette(C(233,240,249), C(207,221,238), Color.Black, C(223,233,245), C(200,218,240), C(61,109,171),  Color.White), // Office2010Blue
            new Palette(C(250,250,250), C(233,236,240), Color.Black, C(246,247,248), C(226,230,235), C(120,128,140), Color.White), // Office2010Silver
            new Palette(C(120,120,120), C(64,64,64),    Color.White, C(96,96,96),    C(180,180,180), C(20,20,20),    Color.White), // Office2010Black
            new Palette(C(230,236,245), C(220,231,245), Color.Black, C(240,245,251), C(218,229,243), C(49,106,197),  Color.White), // Windows7Blue
            new Palette(Color.White,    C(43,87,154),   Color.White, C(245,246,247), C(232,236,241), C(43,87,154),   Color.White), // Metro
        };

        public StyleManager() { }
        public StyleManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public eStyle ManagerStyle
        {
            get { return current; }
            set
            {
                current = value;
                foreach (Form f in Application.OpenForms) ApplyTo(f);
            }
        }

        internal static Palette Current
        {
            get { int i = (int)current; return Palettes[i >= 0 && i < Palettes.Length ? i : 0]; }
        }

        /// <summary>Recolours a control and everything inside it with the current skin.</summary>
        internal static void ApplyTo(Control c)
        {
            Palette p = Current;
            if (c is Form) c.BackColor = p.Form;
            else if (c is RibbonControl) { c.BackColor = p.Ribbon; ((RibbonControl)c).TabStrip.BackColor = p.Strip; ((RibbonControl)c).TabStrip.ForeColor = p.StripText; }
            else if (c is RibbonPanel) c.BackColor = p.Ribbon;
            else if (c is RibbonBar) { c.BackColor = p.Bar; ((RibbonBar)c).Strip.BackColor = p.Bar; }
            else if (c is ExpandablePanel) { var e = (ExpandablePanel)c; e.TitleBackColor = p.Title; e.TitleForeColor = p.TitleText; e.Invalidate(); }
            else if (c is Bar) { c.BackColor = p.Strip; ((Bar)c).Strip.BackColor = p.Strip; ((Bar)c).Strip.ForeColor = p.StripText; }
            foreach (Control child in c.Controls) ApplyTo(child);
            c.Invalidate();
        }
    }

    /// <summary>Draws tool strips flat in their BackColor (so skins show) with no border.</summary>
    internal sealed class FlatRenderer : ToolStripProfessionalRenderer
    {
        internal static readonly FlatRenderer Instance = new FlatRenderer();
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (var b = new SolidBrush(e.ToolStrip.BackColor)) e.Graphics.FillRectangle(b, e.AffectedBounds);
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) { }
    }

    // Declared only: the program creates these but uses nothing of them.
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) : this() { if (container != null) container.Add(this); }
    }
    public class DockSite : Control { }
    public class RangeSlider : Control { }

    /// <summary>Status bar: a strip of items, normally docked at the bottom.</summary>
    public class Bar : Control
    {
        internal readonly ToolStrip Strip;
        public Bar()
        {
            Strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, CanOverflow = false, Renderer = FlatRenderer.Instance };
            Controls.Add(Strip);
            Dock = DockStyle.Bottom;
            Height = 25;
            StyleManager.ApplyTo(this);
        }
        public ToolStripItemCollection Items { get { return Strip.Items; } }
    }

    public static class MessageBoxEx
    {
        /// <summary>Test seam: when set, Show opens no box and returns this at once.</summary>
        public static DialogResult? AutoAnswer { get; set; }
        /// <summary>Test seam: the text of the last Show call (set whether or not a box was opened).</summary>
        public static string LastText { get; set; }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            LastText = text;
            if (AutoAnswer.HasValue) return AutoAnswer.Value;
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

// Only named by a using directive; a namespace exists in an assembly only through a type in it.
namespace DevComponents.DotNetBar.SuperGrid { internal class SuperGridNamespace { } }

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public ComboItem() { }
        public string Text { get; set; }
        public object Value { get; set; }
        public override string ToString() { return Text ?? string.Empty; }
    }
}
