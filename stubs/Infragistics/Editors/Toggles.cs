// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors check box, radio button and
// option set (one choice from a list of value-list items), on the Windows Forms CheckBox/RadioButton.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A check box: Checked and CheckState as on the Windows Forms one; Value is its CheckState as a bool (or null when indeterminate).</summary>
    public class UltraToggleEditorBase : CheckBox, UltraControlBase, ISupportInitialize
    {
        private Appearance appearance;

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
        /// <summary>
        /// HotTrackAppearance is never applied while the pointer is over the box, unlike
        /// Infragistics, which switches to it when hot-tracking.
        /// </summary>
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>
        /// UseAppStyling, UseOsThemes, UseFlatMode and BorderStyle are only stored and change
        /// nothing in how this check box is drawn. In Infragistics they choose its look.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public object Value
        {
            get => CheckState == CheckState.Indeterminate ? null : (object)Checked;
            set
            {
                if (value == null || value is DBNull) { if (ThreeState) CheckState = CheckState.Indeterminate; else Checked = false; }
                else if (value is CheckState cs) CheckState = cs;
                else Checked = value is bool b ? b : Convert.ToBoolean(value, CultureInfo.CurrentCulture);
            }
        }
        /// <summary>The checked state as a value, as the editor is bound: a bool, or null when indeterminate.</summary>
        public object CheckedValue { get => Value; set => Value = value; }
        public event EventHandler CheckedValueChanged;
        public event EventHandler ValueChanged;
        /// <summary>
        /// These fire only when the pointer enters or leaves the whole control, with its client
        /// rectangle as the element. Infragistics raises them for each UI element inside it.
        /// </summary>
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>Checked bound to a field that holds NULL shows unticked, and the box left unticked keeps the field NULL.</summary>
        public UltraToggleEditorBase()
        {
            DataBindings.CollectionChanged += (s, e) =>
            {
                if (e.Action != CollectionChangeAction.Add || !(e.Element is Binding b) || b.PropertyName != "Checked") return;
                b.Format += (o, a) => { if (a.Value == null || a.Value is DBNull) a.Value = false; };
                b.Parse += (o, a) =>
                {
                    object row = b.BindingManagerBase?.Current;
                    if (false.Equals(a.Value) && row != null && TypeDescriptor.GetProperties(row).Find(b.BindingMemberInfo.BindingField, true)?.GetValue(row) is DBNull) a.Value = DBNull.Value;
                };
                if (b.IsBinding) b.ReadValue();
            };
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            CheckedValueChanged?.Invoke(this, EventArgs.Empty);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null) return;
            appearance.ApplyTo(this);
            TextAlign = appearance.ContentAlignment(TextAlign);
        }
    }

    public class UltraCheckEditor : UltraToggleEditorBase
    {
        public UltraCheckEditor() { CheckAlign = ContentAlignment.MiddleLeft; }
    }

    /// <summary>Makes the radio buttons given to it exclude each other, wherever they sit on the form.</summary>
    public class UltraRadioButtonGroupManager : Component, ISupportInitialize
    {
        private readonly List<UltraRadioButton> buttons = new List<UltraRadioButton>();
        public UltraRadioButtonGroupManager() { }
        public UltraRadioButtonGroupManager(IContainer container) : this() { container?.Add(this); }

        public UltraRadioButton CheckedRadioButton => buttons.Find(b => b.Checked);
        public event EventHandler CheckedRadioButtonChanged;
        public void BeginInit() { }
        public void EndInit() { }

        internal void Add(UltraRadioButton button) { if (!buttons.Contains(button)) buttons.Add(button); }
        internal void Remove(UltraRadioButton button) { buttons.Remove(button); }
        internal void Checked(UltraRadioButton button)
        {
            foreach (var b in buttons.ToArray()) if (!ReferenceEquals(b, button) && b.Checked) b.Checked = false;
            CheckedRadioButtonChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class UltraRadioButton : RadioButton, ISupportInitialize
    {
        private UltraRadioButtonGroupManager groupManager;

        public UltraRadioButtonGroupManager GroupManager
        {
            get => groupManager;
            set { groupManager?.Remove(this); groupManager = value; groupManager?.Add(this); AutoCheck = value == null; }
        }
        /// <summary>
        /// Appearance and UseAppStyling are only stored on this radio button and never applied to
        /// it, as they would be in Infragistics.
        /// </summary>
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnClick(EventArgs e)
        {
            if (groupManager != null && !Checked) Checked = true;
            base.OnClick(e);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked) groupManager?.Checked(this);
        }
    }

    /// <summary>A set of option buttons, one for each item; Value is the stored value of the checked item.</summary>
    public class UltraOptionSet : FlowLayoutPanel, UltraControlBase, ISupportInitialize
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private int checkedIndex = -1;
        private bool building, readOnly;
        private object dataSource;
        private string displayMember, valueMember;
        private Appearance appearance;

        public UltraOptionSet()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = true;
            // An item added with CheckState Checked is the checked one, as the designer sets it.
            items.Changed += (s, e) => { if (checkedIndex < 0) for (int i = items.Count - 1; i >= 0; i--) if (items[i].CheckState == CheckState.Checked) checkedIndex = i; };
            items.Changed += (s, e) => Build();
        }

        public ValueListItemsCollection Items => items;
        public int CheckedIndex
        {
            get => checkedIndex < items.Count ? checkedIndex : -1;
            set
            {
                if (value < -1) value = -1;
                if (checkedIndex == value) return;
                checkedIndex = value;
                building = true;
                try { for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == value; }
                finally { building = false; }
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>The checked item (an index set before the items were added takes effect when they are).</summary>
        public ValueListItem CheckedItem { get => checkedIndex >= 0 && checkedIndex < items.Count ? items[checkedIndex] : null; set => CheckedIndex = value == null ? -1 : items.IndexOf(value); }
        public object Value
        {
            get => CheckedItem?.DataValue;
            set
            {
                int found = -1;
                for (int i = 0; i < items.Count; i++) if (ValueList.SameValue(items[i].DataValue, value)) { found = i; break; }
                CheckedIndex = found;
            }
        }
        public bool ReadOnly { get => readOnly; set { readOnly = value; foreach (Control c in Controls) c.Enabled = !value; } }
        public object DataSource { get => dataSource; set { dataSource = value; Bind(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; Bind(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; Bind(); } }
        public int ItemSpacingHorizontal { get; set; }
        public int ItemSpacingVertical { get; set; }
        public int MinColumnWidth { get; set; }
        public int MaxColumnWidth { get; set; }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        private UIElementBorderStyle borderStyle;
        /// <summary>
        /// ItemAppearance is only stored; Build does not apply it to the option buttons it creates.
        /// Infragistics styles each item with it.
        /// </summary>
        public Appearance ItemAppearance { get; set; } = new Appearance();
        public Appearance Appearance
        {
            get { if (appearance == null) Appearance = new Appearance(); return appearance; }
            set { appearance = value; appearance?.ApplyTo(this); }
        }
        /// <summary>
        /// UseAppStyling and UseOsThemes are only stored and do not affect how the option set is
        /// drawn, unlike in Infragistics.
        /// </summary>
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public event EventHandler ValueChanged;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        public void BeginInit() { }
        public void EndInit() { Build(); }

        private void Bind()
        {
            if (dataSource == null) return;
            IList list = ListBindingHelper.GetList(dataSource) as IList;
            if (list == null) return;
            PropertyDescriptorCollection props = ListBindingHelper.GetListItemProperties(list);
            PropertyDescriptor vp = string.IsNullOrEmpty(valueMember) ? null : props.Find(valueMember, true);
            PropertyDescriptor dp = string.IsNullOrEmpty(displayMember) ? null : props.Find(displayMember, true);
            items.Clear();
            foreach (object row in list)
            {
                object v = vp != null ? vp.GetValue(row) : row;
                items.Add(new ValueListItem(v, Convert.ToString(dp != null ? dp.GetValue(row) : v, CultureInfo.CurrentCulture)));
            }
        }

        /// <summary>One option button for each item, the checked one kept.</summary>
        private void Build()
        {
            building = true;
            try
            {
                SuspendLayout();
                while (Controls.Count > 0) Controls[0].Dispose();
                for (int i = 0; i < items.Count; i++)
                {
                    int index = i;
                    var rb = new RadioButton
                    {
                        Text = items[i].DisplayText, AutoSize = true, Checked = i == checkedIndex, Enabled = !readOnly, Tag = items[i],
                        Margin = new Padding(3 + ItemSpacingHorizontal / 2, 1 + ItemSpacingVertical / 2, 3 + ItemSpacingHorizontal / 2, 1 + ItemSpacingVertical / 2)
                    };
                    if (MinColumnWidth > 0) rb.MinimumSize = new Size(MinColumnWidth, 0);
                    if (MaxColumnWidth > 0) rb.MaximumSize = new Size(MaxColumnWidth, 0);
                    rb.CheckedChanged += (s, e) => { if (!building && ((RadioButton)s).Checked) CheckedIndex = index; };
                    rb.MouseEnter += (s, e) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = rb.Bounds, Control = this, Context = rb.Tag }));
                    rb.MouseLeave += (s, e) => MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = rb.Bounds, Control = this, Context = rb.Tag }));
                    Controls.Add(rb);
                }
                ResumeLayout();
            }
            finally { building = false; }
        }
    }
}
