// Stand-in for the Infragistics Windows Forms library: toolbar tools (buttons, state buttons, popup menus) with
// their shared and per-instance properties, the tool collections and the toolbar events' arguments.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum DockedPosition { Top, Bottom, Left, Right, Floating }
    public enum RibbonToolSize { Default, ImageOnly, Normal, Large }
    public enum StateButtonMenuDisplayStyle { Default, DisplayCheckmark, DisplayToolImage }
    public enum ToolDisplayStyle { DefaultForToolType, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus }
    public enum ToolbarStyle { Default, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010, Office2013, ScenicRibbon }
    public enum RibbonDisplayMode
    {
        Default, Normal, Full, Minimized, Maximized, Collapsed, Classic, Inapplicable, OneRow, OnlyRibbonTabsShowing,
        ShowTabsOnly, MinimizedOnDoubleClick, AlwaysShowFullCaption, ComboAndOrbAllOtherTabs
    }
    public enum TabItemAreaDisplayStyle { Default, AlwaysDisplay, TabsOnly, WrapToRow }
    public enum FileMenuStyle { Default, None, ApplicationMenu, ApplicationMenu2010 }
    public enum MdiWindowListCommandDisplayStyle { None, Default, DisplayAll }
    public enum FormDisplayStyle { Default, Standard, RoundedSizable, RoundedFixed }

    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
    public delegate void BeforeShortcutKeyProcessedEventHandler(object sender, BeforeShortcutKeyProcessedEventArgs e);
    public delegate void ToolKeyEventHandler(object sender, ToolKeyEventArgs e);

    public class ToolEventArgs : EventArgs
    {
        public ToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class ToolClickEventArgs : ToolEventArgs
    {
        public ToolClickEventArgs(ToolBase tool) : base(tool) { }
        /// <summary>The second argument is the chosen entry of a list tool; none of the program's tools is one.</summary>
        public ToolClickEventArgs(ToolBase tool, object listToolItem) : base(tool) { }
    }

    public class CancelableToolEventArgs : CancelEventArgs
    {
        public CancelableToolEventArgs(ToolBase tool) { Tool = tool; }
        public ToolBase Tool { get; }
    }

    public class BeforeToolDropdownEventArgs : CancelableToolEventArgs
    {
        public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }
    }

    public class BeforeShortcutKeyProcessedEventArgs : CancelableToolEventArgs
    {
        public BeforeShortcutKeyProcessedEventArgs(ToolBase tool, Shortcut shortcut) : base(tool) { Shortcut = shortcut; }
        public Shortcut Shortcut { get; }
    }

    public class ToolKeyEventArgs : ToolEventArgs
    {
        public ToolKeyEventArgs(ToolBase tool, KeyEventArgs keys) : base(tool) { KeyEventArgs = keys; }
        public KeyEventArgs KeyEventArgs { get; }
        public Keys KeyCode => KeyEventArgs.KeyCode;
        public Keys KeyData => KeyEventArgs.KeyData;
        public bool Handled { get => KeyEventArgs.Handled; set => KeyEventArgs.Handled = value; }
    }

    /// <summary>The appearances of a tool at one image size.</summary>
    public class ToolAppearances
    {
        private Infragistics.Win.Appearance appearance;
        internal Action Changed;
        public Infragistics.Win.Appearance Appearance
        {
            get => appearance ?? (appearance = new Infragistics.Win.Appearance());
            set { appearance = value; Changed?.Invoke(); }
        }
        public Infragistics.Win.Appearance HotTrackAppearance { get; set; }
        internal Image Image => appearance?.Image as Image;
    }

    /// <summary>Properties shared by every instance of a tool (the root tool's copy is the one in force).</summary>
    public class SharedProps
    {
        private string caption = "", toolTipText = "";
        private bool enabled = true, visible = true;
        private Shortcut shortcut = Shortcut.None;
        private ToolDisplayStyle displayStyle;
        internal ToolBase Tool;

        internal SharedProps(ToolBase tool)
        {
            Tool = tool;
            AppearancesSmall = new ToolAppearances { Changed = Notify };
            AppearancesLarge = new ToolAppearances { Changed = Notify };
        }

        private void Notify() => Tool?.Manager?.OnToolsChanged();

        public string Caption { get => caption; set { caption = value ?? ""; Notify(); } }
        public bool Enabled { get => enabled; set { if (enabled != value) { enabled = value; Notify(); } } }
        public bool Visible { get => visible; set { if (visible != value) { visible = value; Notify(); } } }
        public Shortcut Shortcut { get => shortcut; set { shortcut = value; Notify(); } }
        public string ToolTipText { get => toolTipText; set { toolTipText = value ?? ""; Notify(); } }
        public ToolDisplayStyle DisplayStyle { get => displayStyle; set { displayStyle = value; Notify(); } }
        public ToolAppearances AppearancesSmall { get; }
        public ToolAppearances AppearancesLarge { get; }
        public string CustomizerCaption { get; set; }
        public string Category { get; set; }
        public string NotificationBadgeText { get; set; }
    }

    /// <summary>Properties of one placement of a tool.</summary>
    public class InstanceProps
    {
        public RibbonToolSize MinimumSizeOnRibbon { get; set; }
        public RibbonToolSize PreferredSizeOnRibbon { get; set; }
        public bool IsFirstInGroup { get; set; }
    }

    /// <summary>A tool. The copy in the manager's Tools is the root; copies placed in toolbars, ribbon groups and
    /// menus are instances that share the root's SharedProps (found by key).</summary>
    public abstract class ToolBase
    {
        private readonly SharedProps ownShared;
        private InstanceProps instanceProps;
        internal ToolsCollection Owner;

        protected ToolBase(string key)
        {
            Key = key ?? "";
            ownShared = new SharedProps(this);
        }

        public string Key { get; }
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }

        /// <summary>The manager the tool belongs to, through the collection that holds it.</summary>
        public UltraToolbarsManager ToolbarsManager => Owner?.Manager;
        internal UltraToolbarsManager Manager => Owner?.Manager;

        /// <summary>The root tool with this key (this tool when it is the root or has none).</summary>
        internal ToolBase Root
        {
            get
            {
                UltraToolbarsManager m = Manager;
                ToolBase root = m == null || Owner == m.Tools ? null : m.Tools.Find(Key);
                return root ?? this;
            }
        }

        public SharedProps SharedProps => Root.ownShared;
        public SharedProps SharedPropsInternal => ownShared;
        public InstanceProps InstanceProps => instanceProps ?? (instanceProps = new InstanceProps());
        public bool EnabledResolved => SharedProps.Enabled && (Manager?.Enabled ?? true);

        /// <summary>Clicks the tool as a user would: an enabled tool raises the manager's ToolClick with itself.</summary>
        public virtual void PerformClick()
        {
            if (!EnabledResolved) return;
            OnClicked();
            Manager?.RaiseToolClick(this);
        }

        internal virtual void OnClicked() { }

        /// <summary>A new instance of this tool, with the same key, to place in another collection.</summary>
        internal virtual ToolBase CreateInstance()
        {
            return (ToolBase)Activator.CreateInstance(GetType(), Key);
        }

        public override string ToString() => Key;
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
    }

    public class MdiWindowListTool : ToolBase
    {
        public MdiWindowListTool(string key) : base(key) { }
        public MdiWindowListCommandDisplayStyle DisplayArrangeIconsCommand { get; set; }
    }

    /// <summary>A button that stays pressed; in an option set only one tool is checked at a time.</summary>
    public class StateButtonTool : ToolBase
    {
        private bool isChecked;

        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

        public string OptionSetKey { get; set; }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

        public bool Checked
        {
            get => (Root as StateButtonTool ?? this).isChecked;
            set
            {
                StateButtonTool root = Root as StateButtonTool ?? this;
                if (root.isChecked == value) return;
                UltraToolbarsManager m = Manager;
                OptionSet set = OptionSetKey == null ? null : m?.OptionSets.Find(OptionSetKey);
                if (!value && set != null && !set.AllowAllUp) return;
                root.isChecked = value;
                if (value && set != null && m != null)
                    foreach (ToolBase t in m.Tools)
                        if (t is StateButtonTool s && s != root && s.OptionSetKey == OptionSetKey) s.isChecked = false;
                m?.RaiseToolValueChanged(this);
                m?.OnToolsChanged();
            }
        }

        internal override void OnClicked() => Checked = !Checked;

        internal override ToolBase CreateInstance()
        {
            StateButtonTool copy = new StateButtonTool(Key, OptionSetKey);
            copy.MenuDisplayStyle = MenuDisplayStyle;
            return copy;
        }
    }

    /// <summary>A menu that drops down its tools.</summary>
    public class PopupMenuTool : ToolBase
    {
        private ToolsCollection tools;

        public PopupMenuTool(string key) : base(key) { }

        /// <summary>The menu's tools; an instance shows the root menu's tools.</summary>
        public ToolsCollection Tools
        {
            get
            {
                if (Root is PopupMenuTool root && root != this) return root.Tools;
                return tools ?? (tools = new ToolsCollection(() => Manager));
            }
        }
        public ToolsCollection NonInheritedTools => Tools;

        /// <summary>Clicking a menu drops it down: BeforeToolDropdown is raised (a menu raises no ToolClick).</summary>
        public override void PerformClick()
        {
            if (EnabledResolved) Manager?.RaiseBeforeToolDropdown(this);
        }
    }

    /// <summary>A set of state buttons of which one is checked.</summary>
    public class OptionSet
    {
        public OptionSet(string key) { Key = key; }
        public string Key { get; }
        public bool AllowAllUp { get; set; } = true;
    }

    public class OptionSetsCollection : KeyedItemsCollection<OptionSet>
    {
        protected override string KeyOf(OptionSet item) => item.Key;
    }

    /// <summary>The tools of a manager (root tools), a toolbar, a ribbon group or a menu.</summary>
    public class ToolsCollection : KeyedItemsCollection<ToolBase>
    {
        private readonly Func<UltraToolbarsManager> manager;
        private readonly bool isRoot;

        internal ToolsCollection(Func<UltraToolbarsManager> manager, bool isRoot = false)
        {
            this.manager = manager;
            this.isRoot = isRoot;
        }

        internal UltraToolbarsManager Manager => manager();

        protected override string KeyOf(ToolBase item) => item.Key;

        public override ToolBase Add(ToolBase item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (isRoot && Exists(item.Key)) throw new ArgumentException("A tool with the key '" + item.Key + "' already exists.");
            return base.Add(item);
        }

        /// <summary>Places an instance of the root tool with this key here and returns it.</summary>
        public ToolBase AddTool(string key)
        {
            ToolBase root = Manager?.Tools.Find(key);
            if (root == null) throw new ArgumentException("No tool with the key '" + key + "' is in the manager's Tools.");
            return Add(root.CreateInstance());
        }


        protected override void OnAdded(ToolBase item) => item.Owner = this;
        protected override void OnRemoved(ToolBase item) { if (item.Owner == this) item.Owner = null; }
        protected override void OnChanged() => Manager?.OnToolsChanged();
    }
}
