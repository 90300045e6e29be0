// Stand-in for the Infragistics Windows Forms library: a status bar of keyed panels that hold text (or a control),
// laid out left to right; button panels raise ButtonClick.
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelStyle { Text, Button, StateButton, AutoStatusText, ControlContainer, Progress, Date, Time, CapsLock, NumLock, Insert, ScrollLock, MDIList, KeyState, Marquee, Link }
    public enum PanelSizingMode { Fixed, Automatic, Spring, Adjustable }

    public delegate void PanelEventHandler(object sender, PanelEventArgs e);

    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(UltraStatusPanel panel) { Panel = panel; }
        public UltraStatusPanel Panel { get; }
    }

    public class UltraStatusPanel
    {
        private string text = "";
        private bool visible = true;
        private int width = 100;
        private Control control;
        internal UltraStatusBar Owner;

        public UltraStatusPanel() { }
        public UltraStatusPanel(string key) { Key = key; }

        public string Key { get; set; }
        public string Text { get => text; set { text = value ?? ""; Owner?.Invalidate(); } }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public bool Visible { get => visible; set { visible = value; Owner?.PerformLayout(); Owner?.Invalidate(); } }
        public int Width { get => width; set { width = value; Owner?.PerformLayout(); Owner?.Invalidate(); } }
        public int MinWidth { get; set; }
        public bool Enabled { get; set; } = true;
        public PanelStyle Style { get; set; }
        public PanelSizingMode SizingMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean WrapText { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public int Index => Owner == null ? -1 : Owner.Panels.IndexOf(this);
        internal Rectangle Bounds;

        /// <summary>A control shown in the panel's place.</summary>
        public Control Control
        {
            get => control;
            set
            {
                if (control != null && Owner != null) Owner.Controls.Remove(control);
                control = value;
                if (value != null && Owner != null) Owner.Controls.Add(value);
                Owner?.PerformLayout();
            }
        }

        internal void Attach(UltraStatusBar bar)
        {
            Owner = bar;
            if (control != null && !bar.Controls.Contains(control)) bar.Controls.Add(control);
        }

        /// <summary>Clicks the panel as a user would; a button panel raises the bar's ButtonClick.</summary>
        public void PerformClick() => Owner?.ClickPanel(this);
    }

    public class UltraStatusPanelsCollection : KeyedItemsCollection<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;
        internal UltraStatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }
        protected override string KeyOf(UltraStatusPanel item) => item.Key;
        protected override void OnAdded(UltraStatusPanel item) => item.Attach(bar);
        protected override void OnRemoved(UltraStatusPanel item) { if (item.Control != null) bar.Controls.Remove(item.Control); item.Owner = null; }
        protected override void OnChanged() { bar.PerformLayout(); bar.Invalidate(); }
        public UltraStatusPanel Add(string key) => Add(new UltraStatusPanel(key));
        public UltraStatusPanel Add(string key, PanelStyle style) => Add(new UltraStatusPanel(key) { Style = style });
    }

    public class UltraStatusBar : Control, System.ComponentModel.ISupportInitialize
    {
        private readonly ToolTip toolTip = new ToolTip();

        public UltraStatusBar()
        {
            Panels = new UltraStatusPanelsCollection(this);
            Dock = DockStyle.Bottom;
            Height = 23;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public UltraStatusPanelsCollection Panels { get; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }

        public event PanelEventHandler ButtonClick;

        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        internal void ClickPanel(UltraStatusPanel panel)
        {
            if (panel == null || !panel.Visible || !panel.Enabled) return;
            if (panel.Style == PanelStyle.Button || panel.Style == PanelStyle.StateButton) ButtonClick?.Invoke(this, new PanelEventArgs(panel));
        }

        /// <summary>Panels left to right; spring panels share the room the others leave.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int fixedWidth = 0, springs = 0;
            using (Graphics g = CreateGraphics())
                foreach (UltraStatusPanel p in Panels)
                {
                    if (!p.Visible) continue;
                    if (p.SizingMode == PanelSizingMode.Spring) { springs++; continue; }
                    // Adjustable panels take their Width here just as Fixed ones do, and the stub
                    // gives no way to drag a panel edge, whereas the library lets the user resize
                    // an Adjustable panel.
                    int w = p.SizingMode == PanelSizingMode.Automatic ? (int)g.MeasureString(p.Text, Font).Width + 8 : p.Width;
                    p.Bounds.Width = Math.Max(w, p.MinWidth);
                    fixedWidth += p.Bounds.Width + 2;
                }
            int spring = springs == 0 ? 0 : Math.Max(0, (ClientSize.Width - fixedWidth) / springs);
            int x = 0;
            foreach (UltraStatusPanel p in Panels)
            {
                if (!p.Visible) { p.Bounds = Rectangle.Empty; if (p.Control != null) p.Control.Visible = false; continue; }
                int w = p.SizingMode == PanelSizingMode.Spring ? Math.Max(spring, p.MinWidth) : p.Bounds.Width;
                p.Bounds = new Rectangle(x, 1, w, Math.Max(0, ClientSize.Height - 2));
                if (p.Control != null) { p.Control.Bounds = p.Bounds; p.Control.Visible = true; }
                x += w + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (UltraStatusPanel p in Panels)
            {
                if (!p.Visible || p.Bounds.IsEmpty || p.Control != null) continue;
                // Whatever its Style, a panel is drawn here as its Text only, with Appearance
                // ignored and the same plain border for any BorderStyle but None; the library
                // itself draws a progress bar, the date, the time or the key state for those
                // styles.
                if (p.BorderStyle != UIElementBorderStyle.None) e.Graphics.DrawRectangle(SystemPens.ControlDark, p.Bounds);
                TextRenderer.DrawText(e.Graphics, p.Text, Font, Rectangle.Inflate(p.Bounds, -3, 0), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            }
        }

        private UltraStatusPanel PanelAt(Point pt)
        {
            foreach (UltraStatusPanel p in Panels) if (p.Visible && p.Bounds.Contains(pt)) return p;
            return null;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left) ClickPanel(PanelAt(e.Location));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string tip = PanelAt(e.Location)?.ToolTipText ?? "";
            if (toolTip.GetToolTip(this) != tip) toolTip.SetToolTip(this, tip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
