// Stand-in for the Infragistics Windows Forms library: the tabbed MDI manager. It follows the MDI parent's child
// forms as tabs in tab groups (active tab, hidden tabs, moving a tab between groups, TabSelected); the child forms
// stay ordinary MDI windows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabbedMdi
{
    public enum MdiTabGroupPosition { First, Last, Previous, Next }
    public enum MdiTabDragStyle { Default, None, WithinGroup, WithinAndAcrossGroups }

    public delegate void MdiTabEventHandler(object sender, MdiTabEventArgs e);

    public static class Resources
    {
        public static Infragistics.Shared.ResourceCustomizer Customizer { get; } = new Infragistics.Shared.ResourceCustomizer();
    }

    public class MdiTabEventArgs : EventArgs
    {
        public MdiTabEventArgs(MdiTab tab) { Tab = tab; }
        public MdiTab Tab { get; }
    }

    public class MdiTabSettings
    {
        public TabCloseButtonVisibility CloseButtonVisibility { get; set; }
        public MdiTabDragStyle AllowDrag { get; set; }
    }

    public class MdiTabGroupSettings
    {
        public TabCloseButtonLocation CloseButtonLocation { get; set; }
    }

    public class MdiTab
    {
        internal readonly UltraTabbedMdiManager Manager;

        internal MdiTab(UltraTabbedMdiManager manager, Form form) { Manager = manager; Form = form; }

        public Form Form { get; }
        public MdiTabGroup TabGroup { get; internal set; }
        public MdiTabSettings Settings { get; } = new MdiTabSettings();
        public string TextResolved => Form.Text;

        /// <summary>Moves the tab into a new group placed last (or first).</summary>
        public MdiTabGroup MoveToNewGroup(MdiTabGroupPosition position)
        {
            var group = new MdiTabGroup(Manager);
            if (position == MdiTabGroupPosition.First) Manager.TabGroups.Insert(0, group); else Manager.TabGroups.Add(group);
            Manager.Move(this, group);
            return group;
        }

        /// <summary>Moves the tab to the group before or after its own.</summary>
        public void MoveToGroup(MdiTabGroupPosition position)
        {
            int i = TabGroup == null ? -1 : Manager.TabGroups.IndexOf(TabGroup);
            int target = position == MdiTabGroupPosition.Previous ? i - 1 : position == MdiTabGroupPosition.Next ? i + 1
                : position == MdiTabGroupPosition.First ? 0 : Manager.TabGroups.Count - 1;
            if (i < 0 || target < 0 || target >= Manager.TabGroups.Count || target == i) return;
            Manager.Move(this, Manager.TabGroups[target]);
        }

        public void MoveToGroup(MdiTabGroup group) { if (group != null) Manager.Move(this, group); }
    }

    public class MdiTabGroup
    {
        private readonly UltraTabbedMdiManager manager;
        internal MdiTabGroup(UltraTabbedMdiManager manager) { this.manager = manager; }
        public List<MdiTab> Tabs { get; } = new List<MdiTab>();
        public MdiTab SelectedTab { get; internal set; }
        public int Index => manager.TabGroups.IndexOf(this);
    }

    public class MdiTabGroupsCollection : Collection<MdiTabGroup>
    {
    }

    public class HiddenMdiTabsCollection : Collection<MdiTab>
    {
    }

    public class UltraTabbedMdiManager : Component, ISupportInitialize
    {
        private Form mdiParent;
        private readonly Dictionary<Form, MdiTab> tabs = new Dictionary<Form, MdiTab>();
        private int updating;

        public UltraTabbedMdiManager() { }
        public UltraTabbedMdiManager(IContainer container) : this() { container?.Add(this); }

        /// <summary>
        /// Enabled only feeds CanCreateNewGroup here, and child forms are tracked as tabs either
        /// way. In Infragistics, Enabled switches the tabbed MDI interface on and off.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public bool AllowMaximize { get; set; }
        public DefaultableBoolean AllowNestedTabGroups { get; set; }
        public bool UseMnemonics { get; set; }
        public string SettingsKey { get; set; }
        public Orientation Orientation { get; set; }
        public MdiTabSettings TabSettings { get; } = new MdiTabSettings();
        public MdiTabGroupSettings TabGroupSettings { get; } = new MdiTabGroupSettings();
        public MdiTabGroupsCollection TabGroups { get; } = new MdiTabGroupsCollection();
        public string StyleLibraryName { get; set; }
        public string StyleSetName { get; set; }
        public bool UseAppStyling { get; set; } = true;

        public event MdiTabEventHandler TabSelected;

        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// Nothing reads this counter, so changes are not held back between BeginUpdate and
        /// EndUpdate as they are in Infragistics.
        /// </summary>
        public void BeginUpdate() => updating++;
        public void EndUpdate() { if (updating > 0) updating--; }

        /// <summary>The MDI parent whose child forms become tabs.</summary>
        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                if (mdiParent != null) mdiParent.MdiChildActivate -= OnMdiChildActivate;
                mdiParent = value;
                if (value != null) value.MdiChildActivate += OnMdiChildActivate;
            }
        }

        public bool CanCreateNewGroup => Enabled && ActiveTab != null && ActiveTab.TabGroup != null && ActiveTab.TabGroup.Tabs.Count > 1;

        public MdiTab ActiveTab
        {
            get
            {
                Form child = mdiParent?.ActiveMdiChild;
                return child == null ? null : TabFromForm(child);
            }
        }

        public HiddenMdiTabsCollection HiddenTabs
        {
            get
            {
                Sync();
                var hidden = new HiddenMdiTabsCollection();
                foreach (MdiTab t in tabs.Values) if (!t.Form.Visible) hidden.Add(t);
                return hidden;
            }
        }

        public bool HasHiddenTabs => HiddenTabs.Count > 0;

        /// <summary>The tab of an MDI child form of the parent (null for any other form).</summary>
        public MdiTab TabFromForm(Form form)
        {
            if (form == null || mdiParent == null || form.MdiParent != mdiParent || form.IsDisposed) return null;
            Sync();
            tabs.TryGetValue(form, out MdiTab tab);
            return tab;
        }

        /// <summary>Brings the tabs in line with the parent's child forms: new children join the first group, closed ones leave.</summary>
        private void Sync()
        {
            if (mdiParent == null) return;
            var children = new HashSet<Form>(mdiParent.MdiChildren);
            foreach (Form f in new List<Form>(tabs.Keys))
                if (!children.Contains(f) || f.IsDisposed) { Remove(tabs[f]); tabs.Remove(f); }
            foreach (Form f in children)
            {
                if (tabs.ContainsKey(f)) continue;
                var tab = new MdiTab(this, f);
                tabs[f] = tab;
                if (TabGroups.Count == 0) TabGroups.Add(new MdiTabGroup(this));
                TabGroups[0].Tabs.Add(tab);
                tab.TabGroup = TabGroups[0];
                if (TabGroups[0].SelectedTab == null) TabGroups[0].SelectedTab = tab;
                f.FormClosed += (s, e) => { if (tabs.Remove(f)) Remove(tab); };
            }
        }

        private void Remove(MdiTab tab)
        {
            MdiTabGroup group = tab.TabGroup;
            if (group == null) return;
            group.Tabs.Remove(tab);
            if (group.SelectedTab == tab) group.SelectedTab = group.Tabs.Count > 0 ? group.Tabs[0] : null;
            if (group.Tabs.Count == 0) TabGroups.Remove(group);
            tab.TabGroup = null;
        }

        internal void Move(MdiTab tab, MdiTabGroup group)
        {
            if (tab.TabGroup == group) return;
            Remove(tab);
            group.Tabs.Add(tab);
            group.SelectedTab = tab;
            tab.TabGroup = group;
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            MdiTab tab = ActiveTab;
            if (tab == null) return;
            if (tab.TabGroup != null) tab.TabGroup.SelectedTab = tab;
            TabSelected?.Invoke(this, new MdiTabEventArgs(tab));
        }

        /// <summary>Writes the layout: the orientation and, for each group, the names of its tabs' forms.</summary>
        public void SaveAsBinary(Stream stream)
        {
            Sync();
            // The bytes follow this stub's own layout, not the Infragistics binary format, so
            // LoadFromBinary here only reads streams written by this stub's SaveAsBinary.
            var w = new BinaryWriter(stream);
            w.Write((int)Orientation);
            w.Write(TabGroups.Count);
            foreach (MdiTabGroup g in TabGroups)
            {
                w.Write(g.Tabs.Count);
                foreach (MdiTab t in g.Tabs) w.Write(t.Form.Name ?? "");
            }
            w.Flush();
        }

        /// <summary>Reads a layout written by SaveAsBinary and puts the open forms back in their groups.</summary>
        public void LoadFromBinary(Stream stream)
        {
            Sync();
            var r = new BinaryReader(stream);
            Orientation = (Orientation)r.ReadInt32();
            int groups = r.ReadInt32();
            var layout = new List<List<string>>();
            for (int i = 0; i < groups; i++)
            {
                var names = new List<string>();
                int n = r.ReadInt32();
                for (int j = 0; j < n; j++) names.Add(r.ReadString());
                layout.Add(names);
            }
            for (int i = 0; i < layout.Count; i++)
            {
                while (TabGroups.Count <= i) TabGroups.Add(new MdiTabGroup(this));
                MdiTabGroup group = TabGroups[i];
                foreach (string name in layout[i])
                    foreach (MdiTab t in new List<MdiTab>(tabs.Values))
                        if (t.Form.Name == name) Move(t, group);
            }
            for (int i = TabGroups.Count - 1; i >= 0; i--) if (TabGroups[i].Tabs.Count == 0) TabGroups.RemoveAt(i);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) MdiParent = null;
            base.Dispose(disposing);
        }
    }
}
