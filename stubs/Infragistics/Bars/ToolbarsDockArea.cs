// Stand-in for the Infragistics Windows Forms library: the dock area at an edge of a form that shows the toolbars
// manager's ribbon and toolbars, here as Windows Forms tool strips whose buttons click the tools.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager manager;
        private DockedPosition dockedPosition = DockedPosition.Top;
        private bool rebuildPending;

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set
            {
                dockedPosition = value;
                Dock = value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left
                    : value == DockedPosition.Right ? DockStyle.Right : DockStyle.Top;
                RequestRebuild();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set
            {
                manager?.RemoveDockArea(this);
                manager = value;
                manager?.AddDockArea(this);
            }
        }

        public int InitialResizeAreaExtent { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public string StyleSetName { get; set; }

        internal void RequestRebuild()
        {
            // before the handle exists the strips are built once, when it is created
            if (rebuildPending || !IsHandleCreated || IsDisposed) return;
            rebuildPending = true;
            BeginInvoke((MethodInvoker)(() => { rebuildPending = false; Rebuild(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        /// <summary>The strips this area shows: on the top edge the ribbon's tabs and the selected tab's groups,
        /// then each visible toolbar; other edges stay empty.</summary>
        internal void Rebuild()
        {
            if (IsDisposed) return;
            SuspendLayout();
            var old = new Control[Controls.Count];
            Controls.CopyTo(old, 0);
            Controls.Clear();
            foreach (Control c in old) c.Dispose();
            // Every visible toolbar goes into the top area whatever its DockedPosition.
            // Infragistics places each toolbar in the dock area of its own edge.
            if (manager != null && dockedPosition == DockedPosition.Top && manager.Visible)
            {
                var strips = new System.Collections.Generic.List<ToolStrip>();
                Ribbon ribbon = manager.Ribbon;
                if (ribbon.Visible && ribbon.Tabs.Count > 0)
                {
                    RibbonTab selected = ribbon.SelectedTab;
                    var tabStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                    var appMenu = ribbon.ApplicationMenu.ToolAreaLeft.Tools;
                    if (appMenu.Count > 0 && ribbon.FileMenuStyle != FileMenuStyle.None)
                    {
                        var menu = new ToolStripDropDownButton(ribbon.ApplicationMenuButtonImage == null ? "\u2261" : "") { Image = ribbon.ApplicationMenuButtonImage };
                        AddItems(menu.DropDownItems, appMenu, true);
                        tabStrip.Items.Add(menu);
                    }
                    foreach (RibbonTab tab in ribbon.Tabs)
                    {
                        if (!tab.Visible) continue;
                        RibbonTab t = tab;
                        var b = new ToolStripButton(tab.Caption) { Checked = tab == selected, Tag = tab };
                        b.Click += (s, e) => ribbon.SelectedTab = t;
                        tabStrip.Items.Add(b);
                    }
                    strips.Add(tabStrip);
                    if (selected != null)
                    {
                        // Group captions, the application menu's right area and the quick access
                        // toolbar are never drawn here, while the Infragistics ribbon shows them.
                        var groupStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                        foreach (RibbonGroup group in selected.Groups)
                        {
                            if (!group.Visible || group.Tools.Count == 0) continue;
                            if (groupStrip.Items.Count > 0) groupStrip.Items.Add(new ToolStripSeparator());
                            AddItems(groupStrip.Items, group.Tools, false);
                        }
                        strips.Add(groupStrip);
                    }
                }
                foreach (UltraToolbar bar in manager.Toolbars)
                {
                    if (!bar.Visible) continue;
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
                    AddItems(strip.Items, bar.Tools, false);
                    strips.Add(strip);
                }
                // docked strips stack from the top in reverse order of adding
                for (int i = strips.Count - 1; i >= 0; i--) Controls.Add(strips[i]);
            }
            ResumeLayout(true);
            FitToStrips();
        }

        private static void AddItems(ToolStripItemCollection target, ToolsCollection tools, bool inMenu)
        {
            foreach (ToolBase tool in tools)
            {
                SharedProps p = tool.SharedProps;
                if (!p.Visible) continue;
                if (tool.InstanceProps.IsFirstInGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                ToolStripItem item;
                string text = tool.SharedProps.Caption;
                if (tool is PopupMenuTool popup)
                {
                    ToolStripDropDownItem drop = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem(text) : new ToolStripDropDownButton(text);
                    drop.DropDownOpening += (s, e) => { drop.DropDownItems.Clear(); if (tool.Manager?.RaiseBeforeToolDropdown(tool) != false) AddItems(drop.DropDownItems, popup.Tools, true); };
                    drop.DropDownItems.Add(new ToolStripMenuItem(""));
                    item = drop;
                }
                else if (inMenu)
                    item = new ToolStripMenuItem(text) { Checked = (tool as StateButtonTool)?.Checked ?? false, ShortcutKeys = ShortcutKeys(p.Shortcut) };
                else
                    item = new ToolStripButton(text) { Checked = (tool as StateButtonTool)?.Checked ?? false };
                Image image = (tool.InstanceProps.PreferredSizeOnRibbon == RibbonToolSize.Large ? p.AppearancesLarge.Image : null) ?? p.AppearancesSmall.Image ?? p.AppearancesLarge.Image;
                if (image != null && p.DisplayStyle != ToolDisplayStyle.TextOnlyAlways)
                {
                    item.Image = image;
                    item.DisplayStyle = string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
                }
                item.Enabled = tool.EnabledResolved;
                item.ToolTipText = p.ToolTipText;
                item.Tag = tool;
                if (!(tool is PopupMenuTool)) item.Click += (s, e) => tool.PerformClick();
                target.Add(item);
            }
        }

        private static Keys ShortcutKeys(Shortcut shortcut)
        {
            // only combinations that a menu item accepts; plain keys (F5) stay with the manager's key handling
            Keys keys = (Keys)shortcut;
            return (keys & Keys.Modifiers) != 0 ? keys : Keys.None;
        }

        private void FitToStrips()
        {
            int height = 0;
            foreach (Control c in Controls) height += c.PreferredSize.Height;
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = height;
            else Width = 0;
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // the area is as thick as the strips it shows, whatever size the designer gave it
            int strips = 0;
            foreach (Control c in Controls) strips += c.PreferredSize.Height;
            if (dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom) height = strips;
            else width = 0;
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) manager?.RemoveDockArea(this);
            base.Dispose(disposing);
        }
    }
}
