// Stand-in for the Infragistics Windows Forms library: value lists (stored value + shown text pairs) used by
// combo editors and grid columns.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A source of shown texts for stored values (a value list or a drop-down bound to data).</summary>
    public interface IValueList
    {
        /// <summary>The text shown for a stored value, or null when the list has no such value.</summary>
        string GetText(object dataValue);
        /// <summary>The stored value for a shown text, or null when no item shows that text.</summary>
        object GetValue(string text);
    }

    public class ValueListItem
    {
        private string displayText;
        public ValueListItem() { }
        public ValueListItem(object dataValue) { DataValue = dataValue; }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; this.displayText = displayText; }

        public object DataValue { get; set; }
        public string DisplayText { get => displayText ?? (DataValue == null || DataValue is DBNull ? "" : DataValue.ToString()); set => displayText = value; }
        public CheckState CheckState { get; set; }
        public object Tag { get; set; }
        public string ForceApplyResources { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public bool Visible { get; set; } = true;
        public int Index => List?.IndexOf(this) ?? -1;
        internal ValueListItemsCollection List { get; set; }
        public override string ToString() => DisplayText;
    }

    public class ValueListItemsCollection : System.Collections.ObjectModel.Collection<ValueListItem>
    {
        internal event EventHandler Changed;

        public ValueListItem Add(object dataValue) => Add(dataValue, null);
        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            base.Add(item);
            return item;
        }
        public new ValueListItem Add(ValueListItem item) { base.Add(item); return item; }
        public void AddRange(ValueListItem[] items) { foreach (var i in items) base.Add(i); }
        public ValueListItem[] All { get { var a = new ValueListItem[Count]; CopyTo(a, 0); return a; } }

        protected override void InsertItem(int index, ValueListItem item) { item.List = this; base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, ValueListItem item) { item.List = this; base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { this[index].List = null; base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var i in this) i.List = null; base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class ValueList : Infragistics.Shared.KeyedSubObjectBase, IValueList
    {
        public ValueList() { }
        public ValueList(string key) : base(key) { }
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        public ValueListDisplayStyle DisplayStyle { get; set; }
        public ValueListSortStyle SortStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public int MaxDropDownItems { get; set; } = 8;
        public Appearance AutoSuggestHighlightAppearance { get; set; } = new Appearance();
        public Appearance AutoSuggestHighlightSelectedAppearance { get; set; } = new Appearance();
        public int SelectedIndex { get; set; } = -1;
        public ValueListItem SelectedItem { get => SelectedIndex >= 0 && SelectedIndex < ValueListItems.Count ? ValueListItems[SelectedIndex] : null; set => SelectedIndex = value == null ? -1 : ValueListItems.IndexOf(value); }

        public ValueListItem FindByDataValue(object dataValue)
        {
            foreach (var item in ValueListItems) if (SameValue(item.DataValue, dataValue)) return item;
            return null;
        }
        /// <summary>
        /// This stub matches the whole display text, ignoring case, whereas the library's
        /// FindString matches an item whose text starts with the given text. FindStringExact reuses
        /// this method, so here both find the same item.
        /// </summary>
        public ValueListItem FindString(string text)
        {
            foreach (var item in ValueListItems) if (string.Equals(item.DisplayText, text, StringComparison.CurrentCultureIgnoreCase)) return item;
            return null;
        }
        public ValueListItem FindStringExact(string text) => FindString(text);

        public string GetText(object dataValue) => FindByDataValue(dataValue)?.DisplayText;
        public object GetValue(string text) => FindString(text)?.DataValue;

        /// <summary>Stored values compare by value, so an int 3 matches a decimal 3 or the text "3".</summary>
        internal static bool SameValue(object a, object b)
        {
            if (a is DBNull) a = null; if (b is DBNull) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch (Exception) { }
            }
            return string.Equals(Convert.ToString(a), Convert.ToString(b));
        }
    }

    /// <summary>The named value lists of a layout.</summary>
    public class ValueListsCollection : Infragistics.Shared.KeyedSubObjectsCollectionBase
    {
        public ValueList this[int index] => (ValueList)List[index];
        public ValueList this[string key] { get { int i = IndexOf(key); return i < 0 ? null : this[i]; } }
        public ValueList Add(string key) { var v = new ValueList(key); List.Add(v); return v; }
        public void Add(ValueList valueList) { List.Add(valueList); }
        public bool Contains(ValueList valueList) => List.Contains(valueList);
        public int IndexOf(ValueList valueList) => List.IndexOf(valueList);
        public void Remove(string key) { int i = IndexOf(key); if (i >= 0) List.RemoveAt(i); }
        public void Remove(int index) { List.RemoveAt(index); }
        public void Remove(ValueList valueList) { List.Remove(valueList); }
        public void Clear() { List.Clear(); }
        public ValueList[] All => (ValueList[])List.ToArray(typeof(ValueList));
    }
}
