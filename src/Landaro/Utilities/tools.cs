using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Landaro.Utilities
{
    /// <summary>
    /// Small shared helpers: number formats for grids and editors (two decimals, Danish style
    /// with the current culture's separators), signed fixed-width numbers, tests for dates,
    /// flags, multi-line texts and mail addresses, rounding to a step, a unique stamp for form
    /// instances and an error log line.
    /// </summary>
    public static class tools
    {
        public enum EnumOrdreStatus
        {
            oprettet = 0,
            tilbud = 1,
            ordre = 2,
            følgeseddel = 3,
            udlæst = 4,
            bogført = 5,
        }

        /// <summary>
        /// The number format of amount columns: two decimals; with thousand_separator the current
        /// culture's group separator, else none.
        /// </summary>
        public static NumberFormatInfo NumberFormat(bool thousand_separator = false)
        {
            NumberFormatInfo nfi = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
            nfi.NumberDecimalDigits = 2;
            if (!thousand_separator) nfi.NumberGroupSeparator = "";
            return nfi;
        }

        /// <summary>A format string with at least min_decimals and at most max_decimals decimals.</summary>
        public static string SpecifyNumberFormat(int min_decimals, int max_decimals)
        {
            if (max_decimals < min_decimals) max_decimals = min_decimals;
            string format = "#,##0";
            if (max_decimals > 0)
                format += "." + new string('0', min_decimals) + new string('#', max_decimals - min_decimals);
            return format;
        }

        /// <summary>
        /// A whole number zero-padded to width characters; a negative one keeps its minus sign in
        /// front of the zeros, so -5 at width 10 gives "-000000005".
        /// </summary>
        public static string PadLeftSigned(int value, int width)
        {
            return value < 0 ? "-" + (value * -1).ToString().PadLeft(width - 1, '0') : value.ToString().PadLeft(width, '0');
        }

        /// <summary>
        /// Shows the values bound to the editor's Text as amounts with two decimals (N2), right
        /// aligned.
        /// </summary>
        public static void format_bound_ultra_text_editor(Control editor)
        {
            if (editor == null) return;
            foreach (Binding b in editor.DataBindings)
            {
                b.FormattingEnabled = true;
                b.FormatString = "N2";
                b.ReadValue();
            }
            TextBox tb = editor as TextBox;
            if (tb != null) tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        }

        /// <summary>
        /// Gives every numeric editor in the container (and its child containers) a decimal
        /// format: two decimals with fixed_two_decimals, else up to four.
        /// </summary>
        public static void format_ultra_numric_editor_decimal(Control container, bool fixed_two_decimals)
        {
            if (container == null) return;
            foreach (Control c in container.Controls)
            {
                UltraNumericEditor ne = c as UltraNumericEditor;
                if (ne != null)
                    SetDecimalFormat(ne, fixed_two_decimals);
                else if (c.HasChildren)
                    format_ultra_numric_editor_decimal(c, fixed_two_decimals);
            }
        }

        /// <summary>The same decimal format for one numeric editor of a purchase line.</summary>
        public static void format_ultra_numric_editor_decimal_purch(UltraNumericEditor editor, bool fixed_two_decimals)
        {
            if (editor != null) SetDecimalFormat(editor, fixed_two_decimals);
        }

        private static void SetDecimalFormat(UltraNumericEditor ne, bool fixed_two_decimals)
        {
            ne.NumericType = NumericType.Decimal;
            ne.MaskInput = fixed_two_decimals ? "-nnn,nnn,nnn.nn" : "-nnn,nnn,nnn.nnnn";
            ne.FormatString = fixed_two_decimals ? "#,##0.00" : "#,##0.00##";
        }

        /// <summary>A stamp that is unique for each call, used to tell form instances apart.</summary>
        public static string UnikFormStamp()
        {
            return Guid.NewGuid().ToString("N");
        }

        /// <summary>True when the value is a date or a text that reads as one.</summary>
        public static bool IsDate(object value)
        {
            if (value == null || value == DBNull.Value) return false;
            if (value is DateTime) return true;
            DateTime d;
            return DateTime.TryParse(Convert.ToString(value), out d);
        }

        /// <summary>True when the text holds a line break.</summary>
        public static bool IsMultiLine(string text)
        {
            return !string.IsNullOrEmpty(text) && (text.IndexOf('\n') >= 0 || text.IndexOf('\r') >= 0);
        }

        /// <summary>True for "1", "true" and "ja" (any case); a flag column read as text.</summary>
        public static bool IsTrue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            string v = value.Trim();
            return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase) || v.Equals("ja", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>True when the text is one mail address.</summary>
        public static bool IsValidEmail(this string email)
        {
            if (string.IsNullOrWhiteSpace(email)) return false;
            try
            {
                System.Net.Mail.MailAddress addr = new System.Net.Mail.MailAddress(email.Trim());
                return addr.Address == email.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>The number rounded up to the nearest multiple of round_to (e.g. 0.50).</summary>
        public static decimal RoundUpToNearest(decimal number, decimal round_to)
        {
            if (round_to == 0) return number;
            return Math.Ceiling(number / round_to) * round_to;
        }

        /// <summary>The number rounded down to the nearest multiple of round_to.</summary>
        public static decimal RoundDownToNearest(decimal number, decimal round_to)
        {
            if (round_to == 0) return number;
            return Math.Floor(number / round_to) * round_to;
        }

        /// <summary>Writes the error to the error log (log\TryCatch, one file per call).</summary>
        public static void error(string from, string message, string stack_trace)
        {
            string filename = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff");
            using (StreamWriter w = Log_files.create_log_file("TryCatch", filename, from + Environment.NewLine + message + Environment.NewLine + stack_trace))
            {
            }
        }
    }
}
