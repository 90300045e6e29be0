// Stand-in for the Infragistics Windows Forms library: the common part of the Infragistics.Win.UltraWinEditors
// text-based editors (a TextBox holding a Value, with appearance and the editor switches), and the mask enums.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    /// <summary>The editors the program casts to this select their whole text.</summary>
    public interface UltraWinEditorMaskedControlBase
    {
        void SelectAll();
    }

    /// <summary>The editors the program casts to this can be made read-only.</summary>
    public interface EditorButtonControlBase
    {
        bool ReadOnly { get; set; }
    }

    /// <summary>The text-like editors the program casts to this: value, appearance, length, border, selection.</summary>
    public interface TextEditorControlBase
    {
        Appearance Appearance { get; set; }
        object Value { get; set; }
        int MaxLength { get; set; }
        UIElementBorderStyle BorderStyle { get; set; }
        void Select(int start, int length);
    }

    /// <summary>A TextBox that holds a typed Value (raising ValueChanged when it changes) and applies its Appearance.</summary>
    public abstract class EditorTextBox : TextBox, UltraControlBase, ISupportInitialize, UltraWinEditorMaskedControlBase, EditorButtonControlBase
    {
        private Appearance appearance;
        private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
        private object lastValue;
        private bool initializing, formatting;

        protected EditorTextBox() { lastValue = EmptyValue; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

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
        public new UIElementBorderStyle BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                                 : value == UIElementBorderStyle.Inset || value == UIElementBorderStyle.InsetSoft ? System.Windows.Forms.BorderStyle.Fixed3D
                                 : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
        public bool UseAppStyling { get; set; } = true;
        public string StyleLibraryName { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public bool ShowOverflowIndicator { get; set; }
        public Image OverflowIndicatorImage { get; set; }
        public int NonAutoSizeHeight { get => Height; set { if (!AutoSize) Height = value; } }
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; } = ButtonDisplayStyle.Never;
        public ScrollBars Scrollbars { get => ScrollBars; set => ScrollBars = value; }
        public Color BackColorInternal { get => BackColor; set => BackColor = value; }
        /// <summary>Text the library shows while the editor is empty (display only; the text stays empty).</summary>
        public string NullText { get; set; }
        public bool IsInEditMode => Focused;

        private EventHandler valueChanged;
        // A binding of the value listens for its changes: it gives a nullable field null for the DBNull the editor hands
        // back, as .NET's binding does (Mono's writes DBNull as it is).
        public event EventHandler ValueChanged
        {
            add { if (value?.Target is Binding b) { b.Parse -= NullForNullable; b.Parse += NullForNullable; } valueChanged += value; }
            remove { valueChanged -= value; }
        }
        private static void NullForNullable(object sender, ConvertEventArgs e) { if (e.Value is DBNull && Nullable.GetUnderlyingType(e.DesiredType) != null) e.Value = null; }
        public event EventHandler AfterEnterEditMode;
        public event EventHandler AfterExitEditMode;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        /// <summary>The editor's value: what the text holds, in the editor's value type.</summary>
        public object Value
        {
            get => ParseText(Text);
            set
            {
                formatting = true;
                try { Text = FormatValue(value, Focused); }
                finally { formatting = false; }
                CheckValueChanged();
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; lastValue = Value; }

        /// <summary>The value of an empty editor.</summary>
        protected virtual object EmptyValue => "";
        protected virtual object ParseText(string text) => text;
        protected virtual string FormatValue(object value, bool forEditing) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (formatting) return;
            CheckValueChanged();
        }

        /// <summary>Raises ValueChanged when the value differs from the one last reported.</summary>
        protected void CheckValueChanged()
        {
            if (initializing) return;
            object v = Value;
            if (Equals(v, lastValue) || ((v == null || v is DBNull) && (lastValue == null || lastValue is DBNull))) return;
            lastValue = v;
            OnValueChanged(EventArgs.Empty);
        }
        protected virtual void OnValueChanged(EventArgs e) { valueChanged?.Invoke(this, e); }

        protected override void OnEnter(EventArgs e)
        {
            Reformat(true);
            base.OnEnter(e);
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Reformat(false);
            CheckValueChanged();
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the value as it is edited (focused) or displayed, touching the text only when that differs.</summary>
        private void Reformat(bool forEditing)
        {
            string text = FormatValue(Value, forEditing);
            if (text == Text) return;
            formatting = true;
            try { Text = text; } finally { formatting = false; }
        }

        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null) return;
            appearance.ApplyTo(this);
            TextAlign = appearance.HorizontalAlignment(TextAlign);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (appearance != null && !Enabled && !appearance.BackColorDisabled.IsEmpty) BackColor = appearance.BackColorDisabled;
            else if (appearance != null && Enabled && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
        }
    }

    /// <summary>Reads the numeric input masks the program uses ("{double:-9.2}", "nnn,nnn.nn", "{LOC}nn,nnn").</summary>
    internal static class NumericMask
    {
        /// <summary>Number of decimals the mask allows, or -1 when the mask says nothing about it.</summary>
        public static int Decimals(string mask)
        {
            if (string.IsNullOrEmpty(mask)) return -1;
            var m = System.Text.RegularExpressions.Regex.Match(mask, @"\{(?:double|currency):-?\d+\.(\d+)\}");
            if (m.Success) return int.Parse(m.Groups[1].Value);
            string body = mask.Replace("{LOC}", "");
            int dot = body.LastIndexOf('.');
            if (body.Length > 0 && body.TrimStart('-').Trim().Replace(",", "").Replace(".", "").Trim('n', ' ').Length == 0)
                return dot < 0 ? 0 : body.Length - dot - 1;
            return -1;
        }
        public static bool Grouped(string mask) => !string.IsNullOrEmpty(mask) && !mask.StartsWith("{double") && mask.Contains(",");
        public static bool Negative(string mask) => string.IsNullOrEmpty(mask) || mask.Contains("-");
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    public enum MaskedEditTabNavigation { NextControl, NextSection, NextControlOnLastPosition, ToNextSpecialItem, NextItem, NextEdit, Field }
    public enum AutoFillDate { None, Year, MonthAndYear, Month, First, ClosestDate, Always }
    public enum AutoFillTime { None, Midnight, CurrentTime }
    public enum EditAsType { UseSpecifiedMask, String, Integer, Double, Currency, Date, Time, DateTime, Numeric }
    public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth }
}
