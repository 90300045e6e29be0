// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors text and numeric editors and
// the Infragistics.Win.UltraWinMaskedEdit masked editor, on the TextBox-based editor of this stand-in.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A text editor; its Value is the value it was given until its text is edited, then its text.</summary>
    public class UltraTextEditor : EditorTextBox, TextEditorControlBase
    {
        private object given;
        private string givenText;

        public UltraTextEditor() { }
        protected override string FormatValue(object value, bool forEditing) => givenText = base.FormatValue(given = value, forEditing);
        protected override object ParseText(string text) => text == givenText ? given : text;
        /// <summary>Numeric text editors are given a mask and prompt character; the text itself is kept.</summary>
        public string MaskInput { get; set; }
        public char PromptChar { get; set; } = '_';
    }

    /// <summary>A numeric editor: the text parses to an int, double or decimal (NumericType) within MinValue..MaxValue.</summary>
    public class UltraNumericEditor : EditorTextBox, TextEditorControlBase
    {
        private NumericType numericType = NumericType.Integer;
        private bool numericTypeSet;

        public UltraNumericEditor() { TextAlign = System.Windows.Forms.HorizontalAlignment.Right; Text = "0"; }

        /// <summary>The value type; when not set, a mask with decimals makes it Double.</summary>
        public NumericType NumericType
        {
            get => numericTypeSet || NumericMask.Decimals(MaskInput) <= 0 ? numericType : NumericType.Double;
            set { object v = Value; numericType = value; numericTypeSet = true; if (!(v is DBNull)) Value = v; }
        }
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public object SpinIncrement { get; set; } = 1;
        /// <summary>
        /// SpinWrap is stored but ignored. Spinning past MinValue or MaxValue stops at the limit
        /// through Clamp, whereas in Infragistics a true SpinWrap wraps round to the other end.
        /// </summary>
        public bool SpinWrap { get; set; }
        /// <summary>When true an empty editor has no value (DBNull); when false it holds zero.</summary>
        public bool Nullable { get; set; }
        /// <summary>
        /// MaskInput here only feeds the decimals, grouping and minus sign used by Format,
        /// NumericType and OnKeyPress. Typed text is not fitted to the mask as in Infragistics.
        /// </summary>
        public string MaskInput { get; set; }
        public char PromptChar { get; set; } = '_';
        public string FormatString { get; set; }
        public IFormatProvider FormatProvider { get; set; }

        private CultureInfo Culture => FormatProvider as CultureInfo ?? CultureInfo.CurrentCulture;

        protected override object EmptyValue => Nullable ? (object)DBNull.Value : Convert(0m);

        protected override object ParseText(string text)
        {
            string t = (text ?? "").Replace(PromptChar.ToString(), "").Trim();
            foreach (string unit in new[] { "DKK", "%", "kr." }) t = t.Replace(unit, "").Trim();
            if (t.Length == 0 || t == "-") return EmptyValue;
            if (!decimal.TryParse(t, NumberStyles.Number, Culture, out decimal d)
                && !decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return EmptyValue;
            return Convert(Clamp(d));
        }

        protected override string FormatValue(object value, bool forEditing)
        {
            if (value == null || value is DBNull || (value is string s && s.Trim().Length == 0)) return Nullable ? "" : Format(0m, forEditing);
            decimal d;
            try { d = System.Convert.ToDecimal(value, Culture); }
            catch (Exception) { if (!decimal.TryParse(value.ToString(), NumberStyles.Number, Culture, out d)) return ""; }
            return Format(d, forEditing);
        }

        private string Format(decimal d, bool forEditing)
        {
            if (!forEditing && !string.IsNullOrEmpty(FormatString)) return d.ToString(FormatString, Culture);
            int decimals = NumericMask.Decimals(MaskInput);
            if (NumericType == NumericType.Integer) decimals = 0;
            if (decimals < 0) return d.ToString(Culture);
            return d.ToString((!forEditing && NumericMask.Grouped(MaskInput) ? "N" : "F") + decimals, Culture);
        }

        private decimal Clamp(decimal d)
        {
            try
            {
                if (MinValue != null && !(MinValue is DBNull) && d < System.Convert.ToDecimal(MinValue)) d = System.Convert.ToDecimal(MinValue);
                if (MaxValue != null && !(MaxValue is DBNull) && d > System.Convert.ToDecimal(MaxValue)) d = System.Convert.ToDecimal(MaxValue);
            }
            catch (OverflowException) { }
            return d;
        }

        private object Convert(decimal d)
        {
            switch (NumericType)
            {
                case NumericType.Double: return (double)d;
                case NumericType.Decimal: return d;
                default: return (int)Math.Round(Math.Max(int.MinValue, Math.Min(int.MaxValue, d)));
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)) return;
            string sep = Culture.NumberFormat.NumberDecimalSeparator, group = Culture.NumberFormat.NumberGroupSeparator;
            bool ok = (e.KeyChar == '-' && NumericMask.Negative(MaskInput))
                   || (NumericType != NumericType.Integer && (e.KeyChar.ToString() == sep || e.KeyChar == '.' || e.KeyChar == ','))
                   || e.KeyChar.ToString() == group;
            if (!ok) e.Handled = true;
            else if (NumericType != NumericType.Integer && (e.KeyChar == '.' || e.KeyChar == ',') && e.KeyChar.ToString() != sep && e.KeyChar.ToString() != group)
            {
                e.Handled = true;
                SelectedText = sep;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ReadOnly || SpinButtonDisplayStyle == ButtonDisplayStyle.Never || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down)) return;
            object v = Value;
            decimal d = v is DBNull ? 0m : System.Convert.ToDecimal(v);
            decimal step = SpinIncrement == null ? 1m : System.Convert.ToDecimal(SpinIncrement);
            Value = Convert(Clamp(d + (e.KeyCode == Keys.Up ? step : -step)));
            SelectAll();
            e.Handled = true;
        }
    }
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
    /// <summary>An editor for text typed through an input mask; EditAs decides the type of its Value.</summary>
    public class UltraMaskedEdit : EditorTextBox, TextEditorControlBase
    {
        /// <summary>
        /// InputMask is only stored: ParseText just strips PromptChar and typing is never held to
        /// the mask. The Infragistics masked editor enforces its mask as the user types.
        /// </summary>
        public string InputMask { get; set; }
        public EditAsType EditAs { get; set; }
        public char PromptChar { get; set; } = '_';
        public object MinValue { get; set; }
        public object MaxValue { get; set; }
        public object SpinIncrement { get; set; }
        /// <summary>
        /// DataMode and DisplayMode are ignored in this stub. In Infragistics they decide whether
        /// literals and prompt characters are kept in Value and Text.
        /// </summary>
        public MaskMode DataMode { get; set; }
        public MaskMode DisplayMode { get; set; }
        public new SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; } = SpinButtonDisplayStyle.None;

        protected override object EmptyValue => EditAs == EditAsType.String || EditAs == EditAsType.UseSpecifiedMask ? (object)"" : DBNull.Value;

        protected override object ParseText(string text)
        {
            string t = (text ?? "").Replace(PromptChar.ToString(), "").Trim();
            if (t.Length == 0) return EmptyValue;
            switch (EditAs)
            {
                case EditAsType.Integer: return int.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out int i) ? (object)i : DBNull.Value;
                case EditAsType.Double:
                case EditAsType.Numeric: return double.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out double d) ? (object)d : DBNull.Value;
                case EditAsType.Currency: return decimal.TryParse(t, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal m) ? (object)m : DBNull.Value;
                case EditAsType.Date:
                case EditAsType.Time:
                case EditAsType.DateTime: return DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime dt) ? (object)dt : DBNull.Value;
                default: return text;
            }
        }

        protected override string FormatValue(object value, bool forEditing)
        {
            if (value is DateTime dt)
                return EditAs == EditAsType.Time ? dt.ToString("t", CultureInfo.CurrentCulture) : EditAs == EditAsType.Date ? dt.ToString("d", CultureInfo.CurrentCulture) : dt.ToString(CultureInfo.CurrentCulture);
            return base.FormatValue(value, forEditing);
        }
    }
}
