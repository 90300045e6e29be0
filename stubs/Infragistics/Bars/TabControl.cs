// Stand-in for the Infragistics Windows Forms library: a tab control that draws its tab row, shows the selected
// tab's page (with the shared controls page on every tab) and raises SelectedTabChanging/SelectedTabChanged.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle
    {
        Default, Flat, Excel, PropertyPage, PropertyPage2003, NotePage, NotePageFlat, OneNote, StateButtons, Wizard,
        VisualStudio, VisualStudio2005, Office2007Ribbon, Office2010AgendaStyle, HorizontalBorderless, Office
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void SelectedTabChangingEventHandler(object sender, SelectedTabChangingEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The previous tab passed in is dropped, so these args expose only Tab, whereas the
        /// Infragistics args also carry PreviousSelectedTab.
        /// </summary>
        public SelectedTabChangedEventArgs(UltraTab previousSelectedTab, UltraTab tab)
        {
            Tab = tab;
        }
        public UltraTab Tab { get; }
    }

    public class SelectedTabChangingEventArgs : CancelEventArgs
    {
        public SelectedTabChangingEventArgs(UltraTab tab) { Tab = tab; }
        public UltraTab Tab { get; }
    }

    public class UltraTab
    {
        private bool visible = true, enabled = true;
        private string text = "";
        private UltraTabPageControl tabPage;
        internal UltraTabControl Control;

        public UltraTab() : this(null, null) { }
        public UltraTab(string key, string text)
        {
            Key = key;
            this.text = text ?? "";
        }

        public string Key { get; set; }
        public string Text { get => text; set { text = value ?? ""; Control?.Invalidate(); } }
        public string ToolTipText { get; set; }
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public int Index => Control == null ? -1 : Control.Tabs.IndexOf(this);
        public bool Selected { get => Control != null && Control.SelectedTab == this; set { if (value && Control != null) Control.SelectedTab = this; } }

        // A tab's page (and the controls on it) is enabled and disabled with the tab.
        public bool Enabled { get => enabled; set { enabled = value; if (tabPage != null) tabPage.Enabled = value; Control?.Invalidate(); } }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                Control?.OnTabVisibilityChanged(this);
            }
        }

        public UltraTabPageControl TabPage
        {
            get => tabPage;
            set
            {
                if (tabPage != null && tabPage.Tab == this) tabPage.Tab = null;
                tabPage = value;
                if (value != null) value.Tab = this;
                Control?.PerformLayout();
            }
        }

        public override string ToString() => Text;
    }

    public class UltraTabsCollection : KeyedItemsCollection<UltraTab>
    {
        private readonly UltraTabControl control;
        internal UltraTabsCollection(UltraTabControl control) { this.control = control; }
        protected override string KeyOf(UltraTab item) => item.Key;
        protected override void OnAdded(UltraTab item) => item.Control = control;
        protected override void OnRemoved(UltraTab item) { if (item.Control == control) item.Control = null; }
        protected override void OnChanged() => control.OnTabsChanged();

        /// <summary>Adds a tab with its own new page.</summary>
        public UltraTab Add(string key, string text)
        {
            var tab = new UltraTab(key, text);
            var page = new UltraTabPageControl();
            control.Controls.Add(page);
            tab.TabPage = page;
            return Add(tab);
        }

        public UltraTab Add(string key) => Add(key, key);
        public UltraTab Add() => Add(null, "");
    }

    /// <summary>A tab's page: a panel shown while its tab is selected.</summary>
    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
        public UltraTabControl TabControl => Parent as UltraTabControl ?? Tab?.Control;
    }

    /// <summary>The page whose controls are shown on every tab.</summary>
    public class UltraTabSharedControlsPage : UltraTabPageControl
    {
    }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 22;
        private UltraTab selectedTab, activeTab;
        private bool shown;
        private UltraTabSharedControlsPage sharedControlsPage;
        private readonly ToolTip toolTip = new ToolTip();

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public UltraTabsCollection Tabs { get; }
        /// <summary>
        /// Style, Appearance, UseAppStyling and the style library names are only stored here.
        /// OnPaint always draws plain system-coloured tabs, whereas Infragistics draws the tab row
        /// in the chosen style and appearances.
        /// </summary>
        public UltraTabControlStyle Style { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; }
        public Size TabSize { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;

        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get => sharedControlsPage;
            set { sharedControlsPage = value; PerformLayout(); }
        }

        /// <summary>The selected tab: the one chosen, else the first visible tab.</summary>
        public UltraTab SelectedTab
        {
            get
            {
                if (selectedTab != null && selectedTab.Control == this && selectedTab.Visible) return selectedTab;
                foreach (UltraTab t in Tabs) if (t.Visible) return t;
                return null;
            }
            set => Select(value);
        }

        public UltraTab ActiveTab
        {
            get => activeTab != null && activeTab.Control == this ? activeTab : SelectedTab;
            set { activeTab = value; if (value != null && value.Visible && value.Enabled) Select(value); }
        }

        /// <summary>Selects a tab as a click on it would; SelectedTabChanging may cancel.</summary>
        private void Select(UltraTab tab, bool first = false)
        {
            UltraTab previous = first ? null : SelectedTab;
            if (tab == previous || tab != null && tab.Control != this) { if (tab == previous) selectedTab = tab; return; }
            var changing = new SelectedTabChangingEventArgs(tab);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            selectedTab = tab;
            PerformLayout();
            Invalidate();
            SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, tab));
        }

        // As the control is first shown with no tab chosen by the code, its first visible tab is selected, with its events.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (shown || !Visible || !IsHandleCreated) return;
            shown = true;
            if (selectedTab == null && SelectedTab != null) Select(SelectedTab, true);
        }

        internal void OnTabsChanged() { PerformLayout(); Invalidate(); }

        internal void OnTabVisibilityChanged(UltraTab tab)
        {
            if (!tab.Visible && tab == selectedTab)
            {
                // the hidden tab was selected: the next visible tab takes its place
                UltraTab next = null;
                int start = Tabs.IndexOf(tab);
                for (int i = 1; i < Tabs.Count && next == null; i++)
                {
                    UltraTab t = Tabs[(start + i) % Tabs.Count];
                    if (t.Visible) next = t;
                }
                UltraTab previous = tab;
                selectedTab = next;
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(previous, next));
            }
            OnTabsChanged();
        }

        private Rectangle PageBounds => new Rectangle(0, HeaderHeight, Math.Max(0, Width), Math.Max(0, Height - HeaderHeight));

        public override Rectangle DisplayRectangle => PageBounds;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            UltraTab selected = SelectedTab;
            UltraTabPageControl selectedPage = selected?.TabPage;
            foreach (Control c in Controls)
            {
                if (!(c is UltraTabPageControl page) || page is UltraTabSharedControlsPage) continue;
                page.Bounds = PageBounds;
                page.Visible = page == selectedPage;
            }
            if (sharedControlsPage != null && sharedControlsPage.Controls.Count > 0)
            {
                // the shared controls sit under the selected page's own controls
                Control host = selectedPage ?? (Control)this;
                if (sharedControlsPage.Parent != host) sharedControlsPage.Parent = host;
                sharedControlsPage.Bounds = host == this ? PageBounds : new Rectangle(Point.Empty, host.ClientSize);
                sharedControlsPage.Visible = true;
                sharedControlsPage.SendToBack();
            }
            else if (sharedControlsPage != null) sharedControlsPage.Visible = false;
            base.OnLayout(levent);
        }

        private Rectangle[] HeaderRects(Graphics g)
        {
            var rects = new Rectangle[Tabs.Count];
            int x = 2;
            for (int i = 0; i < Tabs.Count; i++)
            {
                UltraTab t = Tabs[i];
                if (!t.Visible) continue;
                int w = TabSize.Width > 0 ? TabSize.Width : (int)g.MeasureString(t.Text, Font).Width + 16;
                rects[i] = new Rectangle(x, 2, w, HeaderHeight - 2);
                x += w + 1;
            }
            return rects;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle[] rects = HeaderRects(e.Graphics);
            UltraTab selected = SelectedTab;
            for (int i = 0; i < Tabs.Count; i++)
            {
                UltraTab t = Tabs[i];
                if (rects[i].IsEmpty) continue;
                using (var back = new SolidBrush(t == selected ? SystemColors.Window : SystemColors.Control))
                    e.Graphics.FillRectangle(back, rects[i]);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rects[i]);
                TextRenderer.DrawText(e.Graphics, t.Text, Font, rects[i], t.Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
        }

        private UltraTab TabAt(Point p)
        {
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] rects = HeaderRects(g);
                for (int i = 0; i < Tabs.Count; i++) if (rects[i].Contains(p)) return Tabs[i];
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            UltraTab tab = e.Button == MouseButtons.Left ? TabAt(e.Location) : null;
            if (tab != null && tab.Enabled) ActiveTab = tab;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string tip = TabAt(e.Location)?.ToolTipText ?? "";
            if (toolTip.GetToolTip(this) != tip) toolTip.SetToolTip(this, tip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
