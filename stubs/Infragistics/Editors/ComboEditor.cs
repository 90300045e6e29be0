// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors combo editor, on the Windows
// Forms ComboBox. Its items are value-list items (stored value + shown text), given directly or built from a
// DataSource with ValueMember/DisplayMember; Value is the stored value of the chosen item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraComboEditor : ComboBox, TextEditorControlBase, UltraControlBase, ISupportInitialize, UltraWinEditorMaskedControlBase, EditorButtonControlBase
    {
        private readonly ValueList valueList = new ValueList();
        private object dataSource, lastValue, pendingValue;
        private string displayMember, valueMember;
        private IBindingList boundList;
        private bool rebuilding, readOnly, initializing;
        private int readOnlyIndex = -1;
        private string readOnlyText;
        private Appearance appearance;
        private Infragistics.Win.DropDownStyle dropDownStyle = Infragistics.Win.DropDownStyle.Default;
        private Infragistics.Win.AutoCompleteMode autoCompleteMode = Infragistics.Win.AutoCompleteMode.Default;

        public UltraComboEditor()
        {
            valueList.ValueListItems.Changed += (s, e) => RebuildList();
        }

        /// <summary>The items shown (stored value + text).</summary>
        public new ValueListItemsCollection Items => valueList.ValueListItems;
        public ValueList ValueList => valueList;
        public ValueListSortStyle SortStyle { get => valueList.SortStyle; set { valueList.SortStyle = value; RebuildList(); } }

        public new object DataSource { get => dataSource; set { dataSource = value; BindItems(); } }
        public new string DisplayMember { get => displayMember; set { displayMember = value; if (dataSource != null) BindItems(); } }
        public new string ValueMember { get => valueMember; set { valueMember = value; if (dataSource != null) BindItems(); } }
        public string DataMember { get; set; }
        /// <summary>The choice of the code and of data binding, also on a read-only combo (whose choice by the code raises
        /// SelectionChanged too); an index that no item holds (as when
        /// a dialog's combo is filled in its Load) chooses nothing and throws nothing.</summary>
        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set
            {
                if (value < -1 || value >= base.Items.Count) return;
                if (!readOnly) { base.SelectedIndex = value; return; }
                int before = base.SelectedIndex;
                rebuilding = true;
                try { base.SelectedIndex = value; }
                finally { rebuilding = false; }
                RememberReadOnly();
                if (base.SelectedIndex != before) SelectionChanged?.Invoke(this, EventArgs.Empty);
                CheckValueChanged();
            }
        }

        /// <summary>The stored value of the chosen item; for a free-text combo the typed text when it matches no item.</summary>
        public object Value
        {
            get
            {
                var item = SelectedItem;
                if (item != null) return item.DataValue;
                if (base.DropDownStyle == ComboBoxStyle.DropDown && !string.IsNullOrEmpty(base.Text))
                {
                    var match = valueList.FindStringExact(base.Text);
                    return match != null ? match.DataValue : base.Text;
                }
                return null;
            }
            set
            {
                ValueListItem item = value == null || value is DBNull ? null : valueList.FindByDataValue(value);
                // A value given before its item exists is chosen once the items arrive.
                pendingValue = item == null && value != null && !(value is DBNull) ? value : null;
                rebuilding = true;
                try
                {
                    if (item != null) base.SelectedIndex = Items.IndexOf(item);
                    else
                    {
                        base.SelectedIndex = -1;
                        if (value != null && !(value is DBNull) && base.DropDownStyle == ComboBoxStyle.DropDown) base.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                        else if (base.DropDownStyle == ComboBoxStyle.DropDown) base.Text = "";
                    }
                }
                finally { rebuilding = false; }
                RememberReadOnly();
                CheckValueChanged();
            }
        }

        public new ValueListItem SelectedItem
        {
            get => base.SelectedIndex >= 0 && base.SelectedIndex < Items.Count ? Items[base.SelectedIndex] : null;
            set => Value = value?.DataValue;
        }

        public new Infragistics.Win.DropDownStyle DropDownStyle
        {
            get => dropDownStyle;
            set { dropDownStyle = value; base.DropDownStyle = value == Infragistics.Win.DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
        public new Infragistics.Win.AutoCompleteMode AutoCompleteMode
        {
            get => autoCompleteMode;
            set
            {
                autoCompleteMode = value;
                base.AutoCompleteMode = value == Infragistics.Win.AutoCompleteMode.Append ? System.Windows.Forms.AutoCompleteMode.Append
                                      : value == Infragistics.Win.AutoCompleteMode.Suggest ? System.Windows.Forms.AutoCompleteMode.Suggest
                                      : value == Infragistics.Win.AutoCompleteMode.SuggestAppend ? System.Windows.Forms.AutoCompleteMode.SuggestAppend
                                      : System.Windows.Forms.AutoCompleteMode.None;
                if (base.AutoCompleteMode != System.Windows.Forms.AutoCompleteMode.None) AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }
        public AutoSuggestFilterMode AutoSuggestFilterMode { get; set; }
        public bool ReadOnly { get => readOnly; set { readOnly = value; RememberReadOnly(); } }
        public bool LimitToList { get; set; }
        public bool SyncWithCurrencyManager { get; set; }
        public bool Nullable { get; set; } = true;
        public DefaultableBoolean AllowNull { get; set; }
        /// <summary>
        /// NullText is only stored here and is never shown, so an editor with no chosen item shows
        /// blank; the library shows this text while the editor's value is null.
        /// </summary>
        public string NullText { get; set; }
        public DropDownListAlignment DropDownListAlignment { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        /// <summary>
        /// BorderStyle is only stored here and leaves the ComboBox's own border as it is; the
        /// library draws the border in the style given.
        /// </summary>
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public int NonAutoSizeHeight { get => Height; set => Height = value; }
        /// <summary>
        /// ItemAppearance is only stored here and is never applied to the drop-down list's items;
        /// in the library it styles the items in the list.
        /// </summary>
        public Appearance ItemAppearance { get; set; } = new Appearance();
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set
            {
                if (appearance != null) appearance.Changed -= AppearanceChanged;
                appearance = value;
                if (appearance != null) { appearance.Changed += AppearanceChanged; AppearanceChanged(null, EventArgs.Empty); }
            }
        }

        public event EventHandler ValueChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler AfterCloseUp;
        public event EventHandler AfterDropDown;
        public event CancelEventHandler BeforeDropDown;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; lastValue = Value; }

        /// <summary>True when the text typed matches an item's text.</summary>
        public bool IsItemInList() => IsItemInList(base.Text);
        public bool IsItemInList(string text) => valueList.FindStringExact(text) != null;
        public void Clear() { Value = null; }
        public void Undo() { }

        /// <summary>Shows the items in the ComboBox's own list, keeping the chosen value.</summary>
        private void RebuildList()
        {
            if (rebuilding) return;
            object keep = Value ?? pendingValue;
            rebuilding = true;
            try
            {
                if (valueList.SortStyle == ValueListSortStyle.Ascending || valueList.SortStyle == ValueListSortStyle.Descending)
                {
                    var sorted = new System.Collections.Generic.List<ValueListItem>(Items);
                    sorted.Sort((a, b) => string.Compare(a.DisplayText, b.DisplayText, StringComparison.CurrentCulture) * (valueList.SortStyle == ValueListSortStyle.Descending ? -1 : 1));
                    for (int i = 0; i < sorted.Count; i++) if (!ReferenceEquals(Items[i], sorted[i])) Items[i] = sorted[i];
                }
                BeginUpdate();
                base.Items.Clear();
                foreach (var item in Items) base.Items.Add(item);
                EndUpdate();
                var again = keep == null ? null : valueList.FindByDataValue(keep);
                base.SelectedIndex = again != null ? Items.IndexOf(again) : -1;
                if (again != null) pendingValue = null;
            }
            finally { rebuilding = false; }
            CheckValueChanged();
        }

        /// <summary>Builds the items from the data source: ValueMember gives each item's value, DisplayMember its text.</summary>
        private void BindItems()
        {
            if (boundList != null) boundList.ListChanged -= BoundListChanged;
            boundList = null;
            if (dataSource == null) { Items.Clear(); return; }
            IList list = ListBindingHelper.GetList(dataSource, DataMember) as IList;
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += BoundListChanged;
            FillFromList(list);
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e) { FillFromList((IList)sender); }

        private void FillFromList(IList list)
        {
            object keep = Value ?? pendingValue;
            if (keep != null) pendingValue = keep;
            rebuilding = true;
            try
            {
                Items.Clear();
                if (list != null)
                {
                    PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
                    PropertyDescriptor vp = string.IsNullOrEmpty(valueMember) ? null : props.Find(valueMember, true);
                    PropertyDescriptor dp = string.IsNullOrEmpty(displayMember) ? null : props.Find(displayMember, true);
                    foreach (object row in list)
                    {
                        object v = vp != null ? vp.GetValue(row) : row;
                        object d = dp != null ? dp.GetValue(row) : vp != null ? v : row;
                        Items.Add(new ValueListItem(v, Convert.ToString(d, CultureInfo.CurrentCulture)) { Tag = row });
                    }
                }
            }
            finally { rebuilding = false; }
            RebuildList();
        }

        private void CheckValueChanged()
        {
            if (initializing || rebuilding) return;
            object v = Value;
            if (ValueList.SameValue(v, lastValue)) return;
            lastValue = v;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void RememberReadOnly() { readOnlyIndex = base.SelectedIndex; readOnlyText = base.Text; }

        // Read-only keeps the user from changing the choice; the code and data binding still set it.
        public override string Text
        {
            get => base.Text;
            set
            {
                if (!readOnly) { base.Text = value; return; }
                rebuilding = true;
                try { base.Text = value; }
                finally { rebuilding = false; }
                RememberReadOnly();
                CheckValueChanged();
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (readOnly && !rebuilding && base.SelectedIndex != readOnlyIndex)
            {
                rebuilding = true;
                try { base.SelectedIndex = readOnlyIndex; if (readOnlyIndex < 0 && base.DropDownStyle == ComboBoxStyle.DropDown) base.Text = readOnlyText; }
                finally { rebuilding = false; }
                return;
            }
            base.OnSelectedIndexChanged(e);
            if (rebuilding) return;
            if (readOnly) RememberReadOnly();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            CheckValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!rebuilding && base.DropDownStyle == ComboBoxStyle.DropDown) CheckValueChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly) { e.Handled = true; return; }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Escape) { e.Handled = true; e.SuppressKeyPress = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (LimitToList && base.DropDownStyle == ComboBoxStyle.DropDown && base.Text.Length > 0 && !IsItemInList()) e.Cancel = true;
        }

        protected override void OnDropDown(EventArgs e)
        {
            var args = new CancelEventArgs();
            // Setting Cancel in a BeforeDropDown handler has no effect in this stub, because the
            // args are never read after the event and the list always drops down; in the library,
            // cancelling this event keeps the list closed.
            BeforeDropDown?.Invoke(this, args);
            base.OnDropDown(e);
            AfterDropDown?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); AfterCloseUp?.Invoke(this, EventArgs.Empty); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        private void AppearanceChanged(object sender, EventArgs e) { appearance?.ApplyTo(this); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null) boundList.ListChanged -= BoundListChanged;
            base.Dispose(disposing);
        }
    }
}
