// Stand-in for the Infragistics Windows Forms library: Infragistics.Win.UltraWinEditors.UltraWinCalc calculator,
// a pocket-calculator engine fed with key strings (ParseString) and button presses (PushButton).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>
    /// Runs a small pocket-calculator engine on a control. ParseString turns each digit, point or
    /// comma into text entry and each operator into a pending operation, skipping whitespace and
    /// ignoring other characters; a leading minus can instead mark the next entry negative.
    /// PushButton handles "=", "%", sign change, clear, clear-entry and backspace, and passes any
    /// other key back to ParseString. An operator folds the current entry into the accumulator
    /// through the previous pending operator. Equals applies the last operator and sets up a fresh
    /// calculation. Show stores each new display value, repaints and raises DisplayValueChanged.
    /// </summary>
    public enum UltraCalculatorAction { None, Add, Subtract, Multiply, Divide, Equals, Percent, Negate, Clear, ClearEntry, Backspace, Decimal }
    public enum CalculatorButtonType { Digit, Add, Subtract, Multiply, Divide, Equals, Percent, Negate, Clear, ClearEntry, Backspace, Decimal }
    public enum CalculatorAction { None, Add, Subtract, Multiply, Divide, Equals, Percent, Negate, Clear, ClearEntry, Backspace, Decimal }
    public enum ButtonDataKind { NormalButton, OperatorButton, MemoryButton }

    public class CalculatorButton
    {
        public CalculatorButton() { }
        public CalculatorButton(int buttonIndex) { Index = buttonIndex; }
        public CalculatorButton(CalculatorButtonType buttonType) { ButtonType = buttonType; }
        public CalculatorButton(UltraCalculatorAction action) { ButtonType = (CalculatorButtonType)Enum.Parse(typeof(CalculatorButtonType), action == UltraCalculatorAction.None ? "Digit" : action.ToString()); }
        public CalculatorButton(CalculatorAction action) { ButtonType = (CalculatorButtonType)Enum.Parse(typeof(CalculatorButtonType), action == CalculatorAction.None ? "Digit" : action.ToString()); }
        public CalculatorButton(ButtonDataKind kind) { ButtonDataKind = kind; }
        public int Index { get; }
        public CalculatorButtonType ButtonType { get; set; }
        public string Key { get; set; }
        public string Text { get; set; }
        /// <summary>Key code (a number or a Keys value) that presses the button.</summary>
        public object KeyCodeValue { get; set; }
        public object KeyCodeAlternateValue { get; set; }
        public ButtonDataKind ButtonDataKind { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
    }

    public class CalculatorButtonsCollection : List<CalculatorButton> { }

    /// <summary>A calculator: digits, + - * /, = , % (percent of the first operand for + and -), +/- and C.</summary>
    public class UltraCalculator : Control, System.ComponentModel.ISupportInitialize
    {
        private decimal accumulator;
        private char pendingOp;
        private string entry = "";
        private decimal display;
        private bool fresh = true, negativeEntry;

        public UltraCalculator() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        public CalculatorButtonsCollection Buttons { get; } = new CalculatorButtonsCollection();
        /// <summary>The number on the display.</summary>
        public decimal DisplayValue => display;
        public Appearance Appearance { get; set; } = new Appearance();
        public bool UseAppStyling { get; set; } = true;
        public event EventHandler DisplayValueChanged;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Enters the characters of the string as key presses (numbers, operators, = and %).</summary>
        public void ParseString(string keys)
        {
            if (keys == null) return;
            foreach (char c in keys)
            {
                if (char.IsWhiteSpace(c)) continue;
                if (char.IsDigit(c) || c == '.' || c == ',') Digit(c);
                else if (c == '+' || c == '-' || c == '*' || c == '/' || c == 'x' || c == 'X')
                {
                    if (c == '-' && entry.Length == 0 && (fresh || pendingOp != '\0') && !negativeEntry && (pendingOp != '\0' || IsStart)) { negativeEntry = true; continue; }
                    Operator(c == 'x' || c == 'X' ? '*' : c);
                }
                else if (c == '=') PushButton("=");
                else if (c == '%') PushButton("%");
            }
        }

        /// <summary>Presses a button by its key: a digit, an operator, "=", "%", "+/-", "C", "CE" or "Back".</summary>
        public void PushButton(string key)
        {
            switch (key)
            {
                case "=": Equal(); break;
                case "%": Percent(); break;
                case "+/-":
                    if (entry.Length > 0) { negativeEntry = !negativeEntry; Show(CurrentEntry); }
                    else { display = -display; if (pendingOp == '\0') accumulator = display; Show(display); }
                    break;
                case "C": case "Clear": Clear(); break;
                case "CE": entry = ""; negativeEntry = false; Show(0); break;
                case "Back": if (entry.Length > 0) { entry = entry.Substring(0, entry.Length - 1); Show(CurrentEntry); } break;
                default: ParseString(key); break;
            }
        }

        public void Clear() { accumulator = 0; pendingOp = '\0'; entry = ""; negativeEntry = false; fresh = true; Show(0); }

        private bool IsStart => pendingOp == '\0' && entry.Length == 0;
        private decimal CurrentEntry
        {
            get
            {
                string e = entry.Length == 0 ? "0" : entry;
                decimal v = decimal.Parse(e, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
                return negativeEntry ? -v : v;
            }
        }

        private void Digit(char c)
        {
            if (fresh && pendingOp == '\0') { accumulator = 0; }
            fresh = false;
            if (c == '.' || c == ',') { if (entry.Contains(".")) return; entry = (entry.Length == 0 ? "0" : entry) + "."; }
            else entry += c;
            Show(CurrentEntry);
        }

        private void Operator(char op)
        {
            if (entry.Length > 0 || negativeEntry)
            {
                decimal value = CurrentEntry;
                accumulator = pendingOp == '\0' ? value : Apply(accumulator, pendingOp, value);
            }
            else if (pendingOp == '\0') accumulator = display;
            entry = ""; negativeEntry = false; fresh = false;
            pendingOp = op;
            Show(accumulator);
        }

        private void Equal()
        {
            if (pendingOp != '\0') accumulator = Apply(accumulator, pendingOp, entry.Length > 0 ? CurrentEntry : display);
            else if (entry.Length > 0) accumulator = CurrentEntry;
            pendingOp = '\0'; entry = ""; negativeEntry = false; fresh = true;
            Show(accumulator);
        }

        private void Percent()
        {
            decimal value = entry.Length > 0 ? CurrentEntry : display;
            decimal result = pendingOp == '+' || pendingOp == '-' ? accumulator * value / 100m : value / 100m;
            negativeEntry = result < 0;
            entry = Math.Abs(result).ToString(CultureInfo.InvariantCulture);
            Show(result);
        }

        private static decimal Apply(decimal a, char op, decimal b)
        {
            switch (op)
            {
                case '+': return a + b;
                case '-': return a - b;
                case '*': return a * b;
                case '/': return b == 0 ? 0 : a / b;
                default: return b;
            }
        }

        private void Show(decimal value)
        {
            display = value;
            Invalidate();
            DisplayValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(SystemColors.Window);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            TextRenderer.DrawText(e.Graphics, display.ToString(CultureInfo.CurrentCulture), Font, Rectangle.Inflate(ClientRectangle, -2, -2), SystemColors.WindowText,
                                  TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
        }
    }
}
