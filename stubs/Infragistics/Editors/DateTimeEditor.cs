// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors date/time editor, on the
// Windows Forms DateTimePicker; unlike the picker its Value may be empty (null), shown as blank or as NullText.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraDateTimeEditor : DateTimePicker, UltraControlBase, ISupportInitialize, UltraWinEditorMaskedControlBase, EditorButtonControlBase
    {
        private bool isNull, settingValue, readOnly;
        private string maskInput, formatString, nullText, valueFormat, typed = "";
        private Appearance appearance;
        private UIElementBorderStyle borderStyle;
        private DateTime readOnlyValue;

        public UltraDateTimeEditor() { base.Value = DateTime.Today; ApplyFormat(); }

        /// <summary>The date, or null when the editor is empty. DBNull and null both empty it.</summary>
        public new object Value
        {
            get => isNull ? null : (object)base.Value;
            set
            {
                bool wasNull = isNull; DateTime old = base.Value;
                settingValue = true; typed = "";
                try
                {
                    if (value == null || value is DBNull || (value is string s && s.Trim().Length == 0)) isNull = true;
                    else
                    {
                        DateTime d = value is DateTime dt ? dt : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                        // As the real editor, a date outside MinDate..MaxDate is refused.
                        if (d < MinDate || d > MaxDate) throw new ArgumentOutOfRangeException(nameof(Value), d, "The date is outside MinDate..MaxDate.");
                        isNull = false; base.Value = d;
                    }
                    ApplyFormat();
                }
                finally { settingValue = false; }
                if (wasNull != isNull || (!isNull && old != base.Value)) RaiseValueChanged();
            }
        }

        /// <summary>The date shown (today's date when the editor is empty).</summary>
        public DateTime DateTime { get => base.Value; set => Value = value; }

        // The text is the value in the shown format, also once the editor's window is gone (a closed prompt).
        public override string Text { get => isNull ? "" : base.Value.ToString(valueFormat, CultureInfo.CurrentCulture); set { if (string.IsNullOrEmpty(value)) Value = null; else Value = value; } }

        public bool ReadOnly { get => readOnly; set { readOnly = value; readOnlyValue = base.Value; } }
        public string NullText { get => nullText; set { nullText = value; ApplyFormat(); } }
        public string MaskInput { get => maskInput; set { maskInput = value; ApplyFormat(); } }
        public string FormatString { get => formatString; set { formatString = value; ApplyFormat(); } }
        /// <summary>
        /// FormatProvider is only stored here; Text, typed input and the shown format all use the
        /// current culture instead, whereas the library formats and parses the date with the
        /// provider given.
        /// </summary>
        public IFormatProvider FormatProvider { get; set; }
        public DateTimeIncrement SpinIncrement { get; set; } = new DateTimeIncrement { Days = 1 };
        public AutoFillDate AutoFillDate { get; set; }
        public AutoFillTime AutoFillTime { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }
        /// <summary>
        /// SpinButtonDisplayStyle is only stored here, and no spin buttons follow from it; the
        /// picker's up-down buttons come from a time-only mask in ApplyFormat. The library shows or
        /// hides its spin buttons by this setting.
        /// </summary>
        public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; } = ButtonDisplayStyle.Never;
        public MaskedEditTabNavigation TabNavigation { get; set; }
        public int NonAutoSizeHeight { get => Height; set => Height = value; }
        /// <summary>
        /// SelectionStart and SelectionLength are only stored here and move neither caret nor
        /// selection; in the library they set the selection in the editor's text.
        /// </summary>
        public int SelectionStart { get; set; }
        public int SelectionLength { get; set; }
        public Appearance DropDownAppearance { get; set; } = new Appearance();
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
        public UIElementBorderStyle BorderStyle { get => borderStyle; set => borderStyle = value; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

        public event EventHandler AfterCloseUp;
        public event CancelEventHandler BeforeDropDown;
        public event UIElementEventHandler MouseEnterElement;
        public event UIElementEventHandler MouseLeaveElement;

        public void BeginInit() { }
        public void EndInit() { ApplyFormat(); }
        /// <summary>
        /// SelectAll only gives the editor focus here; the library's SelectAll also selects the
        /// editor's whole text.
        /// </summary>
        public void SelectAll() { Focus(); }
        // The drop-down calendar of the picker is already shut when AfterCloseUp is raised.
        public new void CloseUp() { }

        /// <summary>A change made in the picker (not through Value) ends the empty state and is reported once.</summary>
        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (settingValue) return;
            if (readOnly) { settingValue = true; try { base.Value = readOnlyValue; } finally { settingValue = false; } return; }
            if (isNull) { isNull = false; ApplyFormat(); }
            base.OnValueChanged(eventargs);
        }

        /// <summary>As the library's masked input, the digits typed fill the mask's fields from its start, into an empty editor
        /// as over a shown value; the value takes them (a time mask keeping the date) as the last field is filled, and the
        /// editor left before that shows its value again.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly || !char.IsDigit(e.KeyChar)) { base.OnKeyPress(e); return; }
            e.Handled = true;
            typed += e.KeyChar;
            if (typed.Length < valueFormat.Count(char.IsLetter)) { ApplyFormat(); return; }
            bool timeOnly = valueFormat.IndexOfAny(new[] { 'd', 'M', 'y' }) < 0;
            if (DateTime.TryParseExact(TypedText(), valueFormat, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime d))
                Value = timeOnly ? (isNull ? DateTime.Today : base.Value.Date) + d.TimeOfDay : d;
            typed = ""; ApplyFormat();
        }
        protected override void OnLeave(EventArgs e) { if (typed.Length > 0) { typed = ""; ApplyFormat(); } base.OnLeave(e); }
        private string TypedText() { int i = 0; return new string(valueFormat.Select(c => !char.IsLetter(c) ? c : i < typed.Length ? typed[i++] : '_').ToArray()); }

        private void RaiseValueChanged() { if (readOnly && !isNull) readOnlyValue = base.Value; base.OnValueChanged(EventArgs.Empty); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly && e.KeyCode != Keys.Tab) { e.Handled = true; e.SuppressKeyPress = true; return; }
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && !e.Control) { Value = null; e.Handled = true; return; }
            if (SpinIncrement != null && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.OemMinus))
            {
                DateTime start = isNull ? DateTime.Today : base.Value;
                Value = SpinIncrement.AddTo(start, e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus ? 1 : -1);
                e.Handled = true; e.SuppressKeyPress = true; return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDropDown(EventArgs eventargs)
        {
            var args = new CancelEventArgs();
            // As in the combo editor, a handler setting Cancel does not stop the calendar from
            // dropping down in this stub, unlike the library, where cancelling BeforeDropDown
            // keeps it closed.
            BeforeDropDown?.Invoke(this, args);
            base.OnDropDown(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs) { base.OnCloseUp(eventargs); AfterCloseUp?.Invoke(this, EventArgs.Empty); }
        protected override void OnMouseEnter(EventArgs e) { base.OnMouseEnter(e); MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }
        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement { Rect = ClientRectangle, Control = this })); }

        /// <summary>Shows the date as the mask or format string asks (time masks edit the time), blank while empty.</summary>
        private void ApplyFormat()
        {
            Format = DateTimePickerFormat.Custom;
            string mask = (maskInput ?? "").Replace("{LOC}", "").Trim();
            bool timeOnly = mask == "{time}" || mask == "{longtime}" || (mask.Length > 0 && !mask.Contains("d") && !mask.Contains("y") && mask.Contains("h"));
            ShowUpDown = timeOnly;
            if (!string.IsNullOrEmpty(formatString)) CustomFormat = formatString;
            else if (mask == "{time}") CustomFormat = "HH:mm";
            else if (mask == "{longtime}") CustomFormat = "HH:mm:ss";
            else if (mask.Length == 0 || mask == "{date}") CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            else CustomFormat = mask.Replace("mm", "\u0001").Replace("hh", "HH").Replace("dd", "dd").Replace("\u0001", mask.Contains("h") && !mask.Contains("d") ? "mm" : "MM")
                                    .Replace("tt", "tt");
            if (mask.Contains("h") && mask.Contains("d"))
                CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " HH:mm";
            valueFormat = CustomFormat;
            if (typed.Length > 0) CustomFormat = "'" + TypedText() + "'";
            else if (isNull) CustomFormat = string.IsNullOrEmpty(nullText) ? " " : "'" + nullText.Replace("'", "") + "'";
            Invalidate();
        }

        private void AppearanceChanged(object sender, EventArgs e)
        {
            if (appearance == null) return;
            if (!appearance.BackColor.IsEmpty) CalendarMonthBackground = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) CalendarForeColor = appearance.ForeColor;
            if (appearance.FontData.IsSet) Font = appearance.FontData.ToFont(Font);
        }
    }
}
