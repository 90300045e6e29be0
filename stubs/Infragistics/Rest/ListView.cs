// Stand-in for the Infragistics library: the list view, a Windows Forms ListView that shows its items
// (with check boxes and sub-item columns) and raises ItemCheckStateChanged when an item's check state changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
    public enum UltraListViewStyle { Details, List, Icons, SmallIcon, Tile, Thumbnails }
    public enum CheckBoxStyle { None, CheckBox, RadioButton }

    public delegate void ItemCheckStateChangedEventHandler(object sender, ItemCheckStateChangedEventArgs e);
    public delegate void ItemEventHandler(object sender, ItemEventArgs e);

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(UltraListViewItem item) { Item = item; }
        public UltraListViewItem Item { get; }
    }
    public class ItemCheckStateChangedEventArgs : ItemEventArgs
    {
        public ItemCheckStateChangedEventArgs(UltraListViewItem item) : base(item) { }
    }

    public class UltraListViewColumnBase
    {
        private string _text = "";
        private int _width = 100;
        internal UltraListView Owner;
        public string Key { get; set; } = "";
        public string Text { get { return _text; } set { _text = value ?? ""; Owner?.RebuildColumns(); } }
        public int Width { get { return _width; } set { _width = value; Owner?.RebuildColumns(); } }
        public Type DataType { get; set; } = typeof(string);
        public int VisiblePositionInDetailsView { get; set; }
        public bool Visible { get; set; } = true;
        public Infragistics.Win.Appearance ItemAppearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.Appearance HeaderAppearance { get; set; } = new Infragistics.Win.Appearance();
        public object Tag { get; set; }
    }
    public class UltraListViewMainColumn : UltraListViewColumnBase { }
    public class UltraListViewSubItemColumn : UltraListViewColumnBase
    {
        public UltraListViewSubItemColumn() { }
        public UltraListViewSubItemColumn(string key) { Key = key ?? ""; Text = Key; }
    }

    public class UltraListViewSubItemColumnsCollection : IEnumerable<UltraListViewSubItemColumn>
    {
        private readonly UltraListView _owner;
        private readonly List<UltraListViewSubItemColumn> _items = new List<UltraListViewSubItemColumn>();
        internal UltraListViewSubItemColumnsCollection(UltraListView owner) { _owner = owner; }
        public int Count { get { return _items.Count; } }
        public UltraListViewSubItemColumn this[int index] { get { return _items[index]; } }
        public UltraListViewSubItemColumn this[string key] { get { return _items.FirstOrDefault(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public UltraListViewSubItemColumn Add(string key) { var c = new UltraListViewSubItemColumn(key); Add(c); return c; }
        public void Add(UltraListViewSubItemColumn column) { column.Owner = _owner; _items.Add(column); _owner.RebuildColumns(); }
        public void AddRange(UltraListViewSubItemColumn[] columns) { foreach (var c in columns) c.Owner = _owner; _items.AddRange(columns); _owner.RebuildColumns(); }
        public void Clear() { _items.Clear(); _owner.RebuildColumns(); }
        public bool Exists(string key) { return this[key] != null; }
        public int IndexOf(string key) { return _items.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); }
        public IEnumerator<UltraListViewSubItemColumn> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    public class UltraListViewSubItem
    {
        private object _value;
        internal UltraListViewItem Item;
        public object Value { get { return _value; } set { _value = value; Item?.Changed(); } }
        public string Text { get { return Convert.ToString(_value); } }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
    }

    public class UltraListViewSubItemsCollection : IEnumerable<UltraListViewSubItem>
    {
        private readonly UltraListViewItem _item;
        private readonly List<UltraListViewSubItem> _items = new List<UltraListViewSubItem>();
        internal UltraListViewSubItemsCollection(UltraListViewItem item) { _item = item; }
        public int Count { get { return Math.Max(_items.Count, _item.Control?.SubItemColumns.Count ?? 0); } }
        public UltraListViewSubItem this[int index]
        {
            get
            {
                while (_items.Count <= index) _items.Add(new UltraListViewSubItem { Item = _item });
                return _items[index];
            }
        }
        public UltraListViewSubItem this[string key]
        {
            get
            {
                int i = _item.Control?.SubItemColumns.IndexOf(key) ?? -1;
                if (i < 0) throw new ArgumentException("No sub-item column with key " + key);
                return this[i];
            }
        }
        public UltraListViewSubItem this[UltraListViewSubItemColumn column] { get { return this[column.Key]; } }
        public IEnumerator<UltraListViewSubItem> GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewItem
    {
        private CheckState _checkState;
        private object _value;
        private bool _enabled = true;
        internal UltraListView Control;
        internal ListViewItem Native;

        public UltraListViewItem() { SubItems = new UltraListViewSubItemsCollection(this); }
        public UltraListViewItem(object value, object[] subItemValues) : this(value, subItemValues, null) { }
        public UltraListViewItem(object value, object[] subItemValues, object appearance) : this()
        {
            _value = value;
            if (subItemValues != null) for (int i = 0; i < subItemValues.Length; i++) SubItems[i].Value = subItemValues[i];
        }

        public string Key { get; set; }
        public object Value { get { return _value; } set { _value = value; Changed(); } }
        public string Text { get { return Convert.ToString(_value); } set { Value = value; } }
        public object Tag { get; set; }
        public UltraListViewSubItemsCollection SubItems { get; }
        /// <summary>
        /// Item Appearance and Visible are stored but never applied here, so the item keeps its
        /// colours and stays listed. The Infragistics control applies the appearance and hides
        /// items whose Visible is false.
        /// </summary>
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public UltraListView Owner { get { return Control; } }
        public int Index { get { return Control == null ? -1 : Control.Items.IndexOf(this); } }
        public bool Visible { get; set; } = true;
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public bool IsSelected { get { return Control != null && Control.SelectedItems.Contains(this); } }
        public bool IsActive { get { return Control != null && Control.ActiveItem == this; } }

        public CheckState CheckState
        {
            get { return _checkState; }
            set
            {
                if (_checkState == value) return;
                _checkState = value;
                if (Native != null && Native.Checked != (value == CheckState.Checked)) { Control.Syncing = true; try { Native.Checked = value == CheckState.Checked; } finally { Control.Syncing = false; } }
                Control?.OnItemCheckStateChanged(this);
            }
        }

        internal void Changed() { Control?.UpdateNative(this); }
        public override string ToString() { return Text; }
    }

    public class UltraListViewItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView _owner;
        private readonly List<UltraListViewItem> _items = new List<UltraListViewItem>();
        internal UltraListViewItemsCollection(UltraListView owner) { _owner = owner; }

        public int Count { get { return _items.Count; } }
        public UltraListViewItem this[int index] { get { return _items[index]; } }
        public UltraListViewItem this[string key] { get { return _items.FirstOrDefault(i => string.Equals(i.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public UltraListViewItem Add(string key, object value)
        {
            var item = new UltraListViewItem(value, null) { Key = key };
            Add(item);
            return item;
        }
        public UltraListViewItem Add(UltraListViewItem item)
        {
            item.Control = _owner;
            _items.Add(item);
            _owner.AddNative(item);
            return item;
        }
        public void AddRange(UltraListViewItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(UltraListViewItem item) { if (_items.Remove(item)) { _owner.RemoveNative(item); item.Control = null; } }
        public void RemoveAt(int index) { Remove(_items[index]); }
        public void Clear() { foreach (var i in _items) i.Control = null; _items.Clear(); _owner.ClearNative(); }
        public bool Exists(string key) { return this[key] != null; }
        public int IndexOf(UltraListViewItem item) { return _items.IndexOf(item); }
        public bool Contains(UltraListViewItem item) { return _items.Contains(item); }
        public IEnumerator<UltraListViewItem> GetEnumerator() { return _items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _items.GetEnumerator(); }
    }

    /// <summary>The items a user has selected (or the code has added to the selection).</summary>
    public class UltraListViewSelectedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView _owner;
        internal UltraListViewSelectedItemsCollection(UltraListView owner) { _owner = owner; }
        private IEnumerable<UltraListViewItem> Items { get { return _owner.Items.Where(i => i.Native != null && i.Native.Selected); } }
        public int Count { get { return Items.Count(); } }
        public UltraListViewItem this[int index] { get { return Items.ElementAt(index); } }
        public bool Contains(UltraListViewItem item) { return Items.Contains(item); }
        public void Add(UltraListViewItem item) { if (item.Native != null) item.Native.Selected = true; }
        public void AddRange(UltraListViewItem[] items) { foreach (var i in items) Add(i); }
        public void Clear() { foreach (var i in Items.ToList()) i.Native.Selected = false; }
        public void SetCheckState(CheckState state) { foreach (var i in Items.ToList()) i.CheckState = state; }
        public IEnumerator<UltraListViewItem> GetEnumerator() { return Items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewCheckedItemsCollection : IEnumerable<UltraListViewItem>
    {
        private readonly UltraListView _owner;
        internal UltraListViewCheckedItemsCollection(UltraListView owner) { _owner = owner; }
        private IEnumerable<UltraListViewItem> Items { get { return _owner.Items.Where(i => i.CheckState == CheckState.Checked); } }
        public int Count { get { return Items.Count(); } }
        public UltraListViewItem this[int index] { get { return Items.ElementAt(index); } }
        public IEnumerator<UltraListViewItem> GetEnumerator() { return Items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class UltraListViewViewSettingsBase
    {
        private readonly UltraListView _owner;
        private CheckBoxStyle _checkBoxStyle;
        internal UltraListViewViewSettingsBase(UltraListView owner) { _owner = owner; }
        public CheckBoxStyle CheckBoxStyle { get { return _checkBoxStyle; } set { _checkBoxStyle = value; _owner.ApplyView(); } }
        /// <summary>
        /// ImageSize, MultiColumn, AutoFitColumns and ColumnWidth are only stored, and this stub
        /// lays out nothing from them. The Infragistics control uses them to arrange its views.
        /// </summary>
        public Size ImageSize { get; set; }
        public bool MultiColumn { get; set; } = true;
        public bool FullRowSelect { get; set; } = true;
        public bool AutoFitColumns { get; set; }
        public int ColumnWidth { get; set; }
    }
    public class UltraListViewDetailsSettings : UltraListViewViewSettingsBase { internal UltraListViewDetailsSettings(UltraListView o) : base(o) { } }
    public class UltraListViewListSettings : UltraListViewViewSettingsBase { internal UltraListViewListSettings(UltraListView o) : base(o) { } }
    public class UltraListViewIconsSettings : UltraListViewViewSettingsBase { internal UltraListViewIconsSettings(UltraListView o) : base(o) { } }

    public class UltraListViewItemSettings
    {
        /// <summary>
        /// AllowEdit is stored but unused, so item text cannot be edited in place in this stub. The
        /// Infragistics control allows in-place editing when this is enabled.
        /// </summary>
        public Infragistics.Win.DefaultableBoolean AllowEdit { get; set; }
        public bool HideSelection { get; set; }
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
    }

    /// <summary>
    /// Unlike the Infragistics list view, which draws itself, this stub derives from the Windows
    /// Forms ListView. It keeps a native ListViewItem in step with each item through AddNative,
    /// UpdateNative and RemoveNative, so members inherited from ListView are also exposed.
    /// </summary>
    public class UltraListView : ListView, ISupportInitialize
    {
        private UltraListViewStyle _view = UltraListViewStyle.Details;
        internal bool Syncing;

        public UltraListView()
        {
            Items = new UltraListViewItemsCollection(this);
            SubItemColumns = new UltraListViewSubItemColumnsCollection(this);
            SelectedItems = new UltraListViewSelectedItemsCollection(this);
            CheckedItems = new UltraListViewCheckedItemsCollection(this);
            ViewSettingsDetails = new UltraListViewDetailsSettings(this);
            ViewSettingsList = new UltraListViewListSettings(this);
            ViewSettingsIcons = new UltraListViewIconsSettings(this);
            MainColumn.Owner = this;
            base.View = System.Windows.Forms.View.Details;
            FullRowSelect = true;
            RebuildColumns();
        }

        public new UltraListViewItemsCollection Items { get; }
        public new UltraListViewSelectedItemsCollection SelectedItems { get; }
        public new UltraListViewCheckedItemsCollection CheckedItems { get; }
        public UltraListViewSubItemColumnsCollection SubItemColumns { get; }
        public UltraListViewMainColumn MainColumn { get; } = new UltraListViewMainColumn();
        public UltraListViewDetailsSettings ViewSettingsDetails { get; }
        public UltraListViewListSettings ViewSettingsList { get; }
        public UltraListViewIconsSettings ViewSettingsIcons { get; }
        public UltraListViewItemSettings ItemSettings { get; } = new UltraListViewItemSettings();
        public Infragistics.Win.Appearance Appearance { get; set; } = new Infragistics.Win.Appearance();
        public Infragistics.Win.UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; }
        public Infragistics.Win.DefaultableBoolean UseOsThemes { get; set; }
        public UltraListViewItem ActiveItem { get { return FocusedItem == null ? null : Items.FirstOrDefault(i => i.Native == FocusedItem); } }

        public new UltraListViewStyle View
        {
            get { return _view; }
            set { _view = value; ApplyView(); }
        }

        public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
        public event ItemEventHandler ItemActivated;
        /// <summary>
        /// MouseEnterElement and MouseLeaveElement are never raised in this stub. The Infragistics
        /// control raises them as the pointer enters and leaves its UI elements.
        /// </summary>
        public event Infragistics.Win.UIElementEventHandler MouseEnterElement;
        public event Infragistics.Win.UIElementEventHandler MouseLeaveElement;

        private UltraListViewViewSettingsBase CurrentSettings
        {
            get { return _view == UltraListViewStyle.Details ? (UltraListViewViewSettingsBase)ViewSettingsDetails : _view == UltraListViewStyle.List ? ViewSettingsList : ViewSettingsIcons; }
        }

        internal void ApplyView()
        {
            switch (_view)
            {
                case UltraListViewStyle.Details: base.View = System.Windows.Forms.View.Details; break;
                case UltraListViewStyle.List: base.View = System.Windows.Forms.View.List; break;
                case UltraListViewStyle.SmallIcon: base.View = System.Windows.Forms.View.SmallIcon; break;
                case UltraListViewStyle.Tile: base.View = System.Windows.Forms.View.Tile; break;
                // Icons and Thumbnails both end up as LargeIcon here, so this stub has no
                // thumbnail view, unlike the Infragistics control.
                default: base.View = System.Windows.Forms.View.LargeIcon; break;
            }
            // RadioButton style still gives ordinary check boxes here, so any number of items can
            // be checked. The Infragistics control draws radio buttons for that style.
            CheckBoxes = CurrentSettings.CheckBoxStyle != CheckBoxStyle.None;
        }

        internal void RebuildColumns()
        {
            if (SubItemColumns == null) return;
            Columns.Clear();
            Columns.Add(MainColumn.Text, MainColumn.Width);
            // Every sub-item column is added in collection order, whatever its Visible,
            // VisiblePositionInDetailsView or appearances. The Infragistics control hides columns
            // whose Visible is false and orders them by visible position.
            foreach (var c in SubItemColumns) Columns.Add(c.Text.Length > 0 ? c.Text : c.Key, c.Width);
            foreach (var i in Items) UpdateNative(i);
        }

        internal void AddNative(UltraListViewItem item)
        {
            item.Native = new ListViewItem { Tag = item };
            Syncing = true;
            try { base.Items.Add(item.Native); UpdateNative(item); }
            finally { Syncing = false; }
        }
        internal void RemoveNative(UltraListViewItem item) { if (item.Native != null) base.Items.Remove(item.Native); item.Native = null; }
        internal void ClearNative() { base.Items.Clear(); }

        internal void UpdateNative(UltraListViewItem item)
        {
            var n = item.Native;
            if (n == null) return;
            Syncing = true;
            try
            {
                n.Text = item.Text ?? "";
                while (n.SubItems.Count > 1) n.SubItems.RemoveAt(1);
                for (int i = 0; i < SubItemColumns.Count; i++) n.SubItems.Add(Convert.ToString(item.SubItems[i].Value));
                // Only Checked shows as a tick here, and Indeterminate appears as an empty box.
                // The Infragistics control can display the indeterminate state.
                n.Checked = item.CheckState == CheckState.Checked;
                n.ForeColor = item.Enabled ? ForeColor : SystemColors.GrayText;
            }
            finally { Syncing = false; }
        }

        internal void OnItemCheckStateChanged(UltraListViewItem item) { ItemCheckStateChanged?.Invoke(this, new ItemCheckStateChangedEventArgs(item)); }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (Syncing) return;
            var item = (ice.Index >= 0 && ice.Index < base.Items.Count) ? base.Items[ice.Index].Tag as UltraListViewItem : null;
            if (item != null && !item.Enabled) ice.NewValue = ice.CurrentValue;
        }

        protected override void OnItemChecked(ItemCheckedEventArgs e)
        {
            base.OnItemChecked(e);
            if (Syncing) return;
            var item = e.Item.Tag as UltraListViewItem;
            if (item != null) item.CheckState = e.Item.Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        protected override void OnItemActivate(EventArgs e)
        {
            base.OnItemActivate(e);
            var item = ActiveItem;
            if (item != null) ItemActivated?.Invoke(this, new ItemEventArgs(item));
        }

        public void BeginInit() { }
        public void EndInit() { RebuildColumns(); ApplyView(); }
    }
}
