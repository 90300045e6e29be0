// Stand-in for the Infragistics Windows Forms library: the toolbars manager (a component holding the tools, the
// toolbars and the ribbon, raising ToolClick), the ribbon's tabs and groups, and the dock areas that show them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsManager : Component, ISupportInitialize, IMessageFilter
    {
        private readonly List<UltraToolbarsDockArea> dockAreas = new List<UltraToolbarsDockArea>();
        private Control dockWithinContainer;
        private bool enabled = true, filtering;

        public UltraToolbarsManager()
        {
            Tools = new ToolsCollection(() => this, true);
            Toolbars = new UltraToolbarsCollection(this);
            Ribbon = new Ribbon(this);
        }

        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }

        public ToolsCollection Tools { get; }
        public UltraToolbarsCollection Toolbars { get; }
        public Ribbon Ribbon { get; }
        public OptionSetsCollection OptionSets { get; } = new OptionSetsCollection();
        public NotificationBadgeSettings NotificationBadgeSettings { get; } = new NotificationBadgeSettings();

        /// <summary>The form or control the toolbars dock in; its form's shortcut keys go to the tools.</summary>
        public Control DockWithinContainer
        {
            get => dockWithinContainer;
            set
            {
                if (dockWithinContainer != null)
                {
                    dockWithinContainer.HandleCreated -= OnContainerHandleCreated;
                    dockWithinContainer.HandleDestroyed -= OnContainerHandleDestroyed;
                }
                dockWithinContainer = value;
                if (value == null) { SetFiltering(false); return; }
                value.HandleCreated += OnContainerHandleCreated;
                value.HandleDestroyed += OnContainerHandleDestroyed;
                SetFiltering(value.IsHandleCreated);
            }
        }

        // shortcut keys are watched while the container has a window
        private void OnContainerHandleCreated(object sender, EventArgs e) => SetFiltering(true);
        private void OnContainerHandleDestroyed(object sender, EventArgs e) => SetFiltering(false);

        private void SetFiltering(bool on)
        {
            if (on == filtering || on && DesignMode) return;
            if (on) Application.AddMessageFilter(this); else Application.RemoveMessageFilter(this);
            filtering = on;
        }

        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public bool Office2007UICompatibility { get; set; }
        public bool MdiMergeable { get; set; }
        public bool Enabled { get => enabled; set { enabled = value; OnToolsChanged(); } }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// Style, ShowFullMenusDelay, LockToolbars, ImageTransparentColor and the styling
        /// properties are only stored and do not change how the dock areas draw, unlike in
        /// Infragistics.
        /// </summary>
        public ToolbarStyle Style { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public bool ShowQuickCustomizeButton { get; set; } = true;
        public bool LockToolbars { get; set; }
        public Color ImageTransparentColor { get; set; }
        public string SettingsKey { get; set; }
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; } = true;

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        public event BeforeShortcutKeyProcessedEventHandler BeforeShortcutKeyProcessed;
        /// <summary>
        /// This stub never raises ToolKeyDown, whereas Infragistics raises it for keys pressed in a
        /// tool that takes input.
        /// </summary>
        public event ToolKeyEventHandler ToolKeyDown;

        public void BeginInit() { }
        public void EndInit() => OnToolsChanged();

        internal void RaiseToolClick(ToolBase tool) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        internal void RaiseToolValueChanged(ToolBase tool) => ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));

        internal bool RaiseBeforeToolDropdown(ToolBase tool)
        {
            var e = new BeforeToolDropdownEventArgs(tool);
            BeforeToolDropdown?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Processes a shortcut key as the manager would: the enabled, visible tool with that shortcut
        /// is clicked unless BeforeShortcutKeyProcessed cancels it. Returns whether a tool took the key.</summary>
        public bool ProcessShortcut(Keys keyData)
        {
            if (!enabled) return false;
            foreach (ToolBase tool in Tools)
            {
                SharedProps p = tool.SharedProps;
                if (p.Shortcut == Shortcut.None || (Keys)p.Shortcut != keyData || !p.Enabled || !p.Visible) continue;
                var e = new BeforeShortcutKeyProcessedEventArgs(tool, p.Shortcut);
                BeforeShortcutKeyProcessed?.Invoke(this, e);
                if (e.Cancel) return false;
                tool.PerformClick();
                return true;
            }
            return false;
        }

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN || dockWithinContainer == null || dockWithinContainer.IsDisposed) return false;
            Form form = dockWithinContainer as Form ?? dockWithinContainer.FindForm();
            Control focused = Control.FromChildHandle(m.HWnd);
            if (form == null || focused == null || focused.FindForm() != form && focused != form) return false;
            Keys keyData = (Keys)(int)(long)m.WParam & Keys.KeyCode | Control.ModifierKeys;
            return ProcessShortcut(keyData);
        }

        internal void AddDockArea(UltraToolbarsDockArea area) { if (!dockAreas.Contains(area)) dockAreas.Add(area); area.RequestRebuild(); }
        internal void RemoveDockArea(UltraToolbarsDockArea area) => dockAreas.Remove(area);

        /// <summary>Tools, toolbars or the ribbon changed: the dock areas show them again.</summary>
        internal void OnToolsChanged()
        {
            foreach (UltraToolbarsDockArea area in dockAreas.ToArray()) area.RequestRebuild();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) DockWithinContainer = null;
            base.Dispose(disposing);
        }
    }

    public class NotificationBadgeSettings
    {
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance AppearanceLarge { get; set; } = new Infragistics.Win.Appearance();
        public UIElementBorderStyle BorderStyle { get; set; }
        public object PreferredDisplayArea { get; set; }
        public object PreferredDisplayPosition { get; set; }
        public object Visibility { get; set; }
    }

    /// <summary>A toolbar (a row of tools).</summary>
    public class UltraToolbar
    {
        internal UltraToolbarsManager Manager;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(() => Manager);
        }

        public string Key { get; }
        public string Text { get; set; }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools => Tools;
        public int DockedColumn { get; set; }
        public int DockedRow { get; set; }
        public DockedPosition DockedPosition { get; set; } = DockedPosition.Top;
        public bool IsMainMenuBar { get; set; }
        public bool Visible { get; set; } = true;
        public object Settings { get; set; }
    }

    public class UltraToolbarsCollection : KeyedItemsCollection<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        internal UltraToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }
        protected override string KeyOf(UltraToolbar item) => item.Key;
        protected override void OnAdded(UltraToolbar item) => item.Manager = manager;
        protected override void OnChanged() => manager.OnToolsChanged();
    }

    /// <summary>The ribbon: its tabs, each with groups of tools, and the application menu.</summary>
    public class Ribbon
    {
        private bool visible;
        private RibbonTab selectedTab;
        internal readonly UltraToolbarsManager Manager;

        internal Ribbon(UltraToolbarsManager manager)
        {
            Manager = manager;
            Tabs = new RibbonTabsCollection(this);
            ApplicationMenu = new ApplicationMenu(manager);
            QuickAccessToolbar = new QuickAccessToolbar(manager);
        }

        public bool Visible { get => visible; set { visible = value; Manager.OnToolsChanged(); } }
        public RibbonTabsCollection Tabs { get; }
        public RibbonTabsCollection NonInheritedRibbonTabs => Tabs;
        public ApplicationMenu ApplicationMenu { get; }
        public QuickAccessToolbar QuickAccessToolbar { get; }
        public Image ApplicationMenuButtonImage { get; set; }
        public RibbonDisplayMode DisplayMode { get; set; }
        public TabItemAreaDisplayStyle TabItemAreaDisplayStyle { get; set; }
        public FileMenuStyle FileMenuStyle { get; set; }

        /// <summary>The tab whose groups are shown (the first visible one unless another was selected).</summary>
        public RibbonTab SelectedTab
        {
            get
            {
                if (selectedTab != null && Tabs.Contains(selectedTab) && selectedTab.Visible) return selectedTab;
                foreach (RibbonTab t in Tabs) if (t.Visible) return t;
                return null;
            }
            set { selectedTab = value; Manager.OnToolsChanged(); }
        }
    }

    public class RibbonTab
    {
        private string caption;
        private bool visible = true;
        internal Ribbon Ribbon;

        public RibbonTab(string key) : this(key, key) { }
        public RibbonTab(string key, string caption)
        {
            Key = key;
            this.caption = caption;
            Groups = new RibbonGroupsCollection(this);
        }

        public string Key { get; }
        public string Caption { get => caption; set { caption = value; Ribbon?.Manager.OnToolsChanged(); } }
        public bool Visible { get => visible; set { visible = value; Ribbon?.Manager.OnToolsChanged(); } }
        public object Tag { get; set; }
        public RibbonGroupsCollection Groups { get; }
        public bool Selected => Ribbon?.SelectedTab == this;
    }

    public class RibbonTabsCollection : KeyedItemsCollection<RibbonTab>
    {
        private readonly Ribbon ribbon;
        internal RibbonTabsCollection(Ribbon ribbon) { this.ribbon = ribbon; }
        protected override string KeyOf(RibbonTab item) => item.Key;
        protected override void OnAdded(RibbonTab item) => item.Ribbon = ribbon;
        protected override void OnChanged() => ribbon.Manager.OnToolsChanged();
        public RibbonTab Add(string key) => Add(new RibbonTab(key));
        public RibbonTab Add(string key, string caption) => Add(new RibbonTab(key, caption));
    }

    public class RibbonGroup
    {
        private string caption;
        private bool visible = true;
        internal RibbonTab Tab;

        public RibbonGroup(string key) : this(key, key) { }
        public RibbonGroup(string key, string caption)
        {
            Key = key;
            this.caption = caption;
            Tools = new ToolsCollection(() => Tab?.Ribbon?.Manager);
        }

        public string Key { get; }
        public string Caption { get => caption; set { caption = value; Tab?.Ribbon?.Manager.OnToolsChanged(); } }
        public bool Visible { get => visible; set { visible = value; Tab?.Ribbon?.Manager.OnToolsChanged(); } }
        public object Tag { get; set; }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools => Tools;
        public object Settings { get; set; }
    }

    public class RibbonGroupsCollection : KeyedItemsCollection<RibbonGroup>
    {
        private readonly RibbonTab tab;
        internal RibbonGroupsCollection(RibbonTab tab) { this.tab = tab; }
        protected override string KeyOf(RibbonGroup item) => item.Key;
        protected override void OnAdded(RibbonGroup item) => item.Tab = tab;
        protected override void OnChanged() => tab.Ribbon?.Manager.OnToolsChanged();
        public RibbonGroup Add(string key) => Add(new RibbonGroup(key));
        public RibbonGroup Add(string key, string caption) => Add(new RibbonGroup(key, caption));
    }

    public class ApplicationMenu
    {
        internal ApplicationMenu(UltraToolbarsManager manager)
        {
            ToolAreaLeft = new ApplicationMenuArea(manager);
            ToolAreaRight = new ApplicationMenuArea(manager);
        }
        public ApplicationMenuArea ToolAreaLeft { get; }
        public ApplicationMenuArea ToolAreaRight { get; }
    }

    public class ApplicationMenuArea
    {
        internal ApplicationMenuArea(UltraToolbarsManager manager) { Tools = new ToolsCollection(() => manager); }
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools => Tools;
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
    }

    public class QuickAccessToolbar
    {
        internal QuickAccessToolbar(UltraToolbarsManager manager) { Tools = new ToolsCollection(() => manager); }
        public bool Visible { get; set; } = true;
        public ToolsCollection Tools { get; }
        public ToolsCollection NonInheritedTools => Tools;
    }
}
