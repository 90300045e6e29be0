/*
 * Sets the display format, input mask, alignment, and pad and prompt characters of UltraGrid
 * columns for amounts, currency, discounts, text and date and time values. Format and mask come
 * from GlobalVar settings, with a built-in pattern used whenever the chosen setting is an empty
 * string. _use_default picks the *_default settings, while the purch variant or a purchase-order
 * origin picks the *_purch ones. The last overloads only route to these setters or overwrite the
 * format afterwards.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using Infragistics.Win;

namespace Landaro.Utilities
{
    public class GridValues
    {
        public static void currency_column(UltraGridColumn _column, Boolean _use_default = false)
        {
            if (_use_default)
            {
                // Example: with _use_default false and use_currency_format empty, the column gets
                // "#,##0.00", which groups thousands. The mask still comes from the decimals
                // settings, so currency and amount columns share one mask setting.
                _column.Format = GlobalVar.use_currency_format_default != "" ? GlobalVar.use_currency_format_default : "#,##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_default != "" ? GlobalVar.use_decimals_maskinput_default : "{double:-9.2}";
            }
            else if (!_use_default)
            {
                _column.Format = GlobalVar.use_currency_format != "" ? GlobalVar.use_currency_format : "#,##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput != "" ? GlobalVar.use_decimals_maskinput : "{double:-9.2}";


            }

            // FormattedText makes the cell show the Format result rather than the raw value.
            // Unlike the amount setters, this one leaves the column's null handling as it is.
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _column.CellAppearance.TextHAlign = HAlign.Right;
            // Pad and prompt characters come from global settings, so every column set up here
            // shows the same placeholders in its mask.
            _column.PadChar = GlobalVar.use_pad_char;
            _column.PromptChar = GlobalVar.use_prompt_char;
        }

        public static void amount_decimal_column(UltraGridColumn _column, Boolean _use_default)
        {

            if (_use_default)
            {
                _column.Format = GlobalVar.use_decimals_format_default != "" ? GlobalVar.use_decimals_format_default : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_default != "" ? GlobalVar.use_decimals_maskinput_default : "{double:-9.2}";
            }
            else if (!_use_default)
            {
                _column.Format = GlobalVar.use_decimals_format != "" ? GlobalVar.use_decimals_format : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput != "" ? GlobalVar.use_decimals_maskinput : "{double:-9.2}";
            }

            // Nullable.Disallow keeps the cell from storing a null, and NullText "0.00" is what
            // shows where the value is null.
            _column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            _column.NullText = "0.00";
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _column.CellAppearance.TextHAlign = HAlign.Right;
            _column.PadChar = GlobalVar.use_pad_char;
            _column.PromptChar = GlobalVar.use_prompt_char;
        }


        public static void amount_decimal_column_purch(UltraGridColumn _column, Boolean _use_default = false)
        {

            if (_use_default)
            {
                _column.Format = GlobalVar.use_decimals_format_default != "" ? GlobalVar.use_decimals_format_default : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_default != "" ? GlobalVar.use_decimals_maskinput_default : "{double:-9.2}";
            }
            else if (!_use_default)
            {
                // Same as amount_decimal_column, except the non-default branch reads the *_purch
                // settings.
                _column.Format = GlobalVar.use_decimals_format_purch != "" ? GlobalVar.use_decimals_format_purch : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_purch != "" ? GlobalVar.use_decimals_maskinput_purch : "{double:-9.2}";
            }

            _column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            _column.NullText = "0.00";
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _column.CellAppearance.TextHAlign = HAlign.Right;
            _column.PadChar = GlobalVar.use_pad_char;
            _column.PromptChar = GlobalVar.use_prompt_char;
        }

        /// <summary>
        /// Same as amount_decimal_column; a purchase order (CameFrom) reads the *_purch settings.
        /// </summary>
        public static void amount_2_decimal_column(UltraGridColumn _column, Boolean _use_default = false, FromModul? CameFrom = null)
        {
            // Order matters: _use_default is tested first, so (col, true, PurchaseOrder) still
            // reads the *_default settings. Only (col, false, PurchaseOrder) reads *_purch, and a
            // null CameFrom never equals PurchaseOrder, so it falls to the normal settings.
            if (_use_default)
            {
                _column.Format = GlobalVar.use_decimals_format_default != "" ? GlobalVar.use_decimals_format_default : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_default != "" ? GlobalVar.use_decimals_maskinput_default : "{double:-9.2}";
            }
            else if (CameFrom == FromModul.PurchaseOrder)
            {
                // Purchase screens use their own decimal settings, as amount_decimal_column_purch does.
                _column.Format = GlobalVar.use_decimals_format_purch != "" ? GlobalVar.use_decimals_format_purch : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput_purch != "" ? GlobalVar.use_decimals_maskinput_purch : "{double:-9.2}";
            }
            else if (!_use_default)
            {
                _column.Format = GlobalVar.use_decimals_format != "" ? GlobalVar.use_decimals_format : "##0.00";
                _column.MaskInput = GlobalVar.use_decimals_maskinput != "" ? GlobalVar.use_decimals_maskinput : "{double:-9.2}";
            }
            _column.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            _column.NullText = "0.00";
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;

            _column.CellAppearance.TextHAlign = HAlign.Right;
            _column.PadChar = GlobalVar.use_pad_char;
            _column.PromptChar = GlobalVar.use_prompt_char;
        }

        /// <summary>
        /// Gives a decimal column the amount format (amount_2_decimal_column); other columns are left as they are.
        /// </summary>
        public static void SetColumnEdit_decimal_amount(UltraGridColumn _column, Boolean _use_default)
        {
            if (_column.DataType == typeof(decimal)) amount_2_decimal_column(_column, _use_default);
        }

        public static void discount_2_decimal_column(UltraGridColumn _column)
        {


            // Only the display format is set; the mask, alignment and null handling stay as the
            // column had them.
            _column.Format = "##0.00"; //Til formatering af amount

            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        public static void string_column(UltraGridColumn _column)
        {
            // An empty Format shows the value as its plain text.
            _column.Format = "";
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        public static void date_column(UltraGridColumn _column)
        {
            // Shows and accepts hours and minutes only; the date part of the value is not
            // displayed.
            _column.Format = "HH:mm"; //Til formatering af datetime
            _column.MaskInput = "{LOC}hh:mm"; //Til formatering af datetime
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        public static void time_column(UltraGridColumn _column)
        {
            // Shows day, month and year with no time of day.
            _column.Format = "dd/MM/yyyy"; //Til formatering af datetime
            _column.MaskInput = "{LOC}mm/dd/yyyy"; //Til formatering af datetime
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }

        public static void datetime_column(UltraGridColumn _column)
        {
            // Shows the date together with the time to the minute.
            _column.Format = "dd/MM/yyyy HH:mm"; //Til formatering af datetime
            _column.MaskInput = "{LOC}mm/dd/yyyy hh:mm"; //Til formatering af datetime
            _column.CellDisplayStyle = CellDisplayStyle.FormattedText;
        }


        /// <summary>
        /// amount_decimal_column; with PriceDecimals the column shows the price (purchase)
        /// decimals of amount_decimal_column_purch.
        /// </summary>
        public static void amount_decimal_column(UltraGridColumn _column, Boolean PriceDecimals, Boolean _use_default = false)
        {
            // This overload is reached only with a third argument. A call with two Booleans binds
            // to amount_decimal_column(_column, _use_default), because C# prefers the overload
            // that needs no default argument. For the same reason, the calls below do not recurse.
            if (PriceDecimals)
                amount_decimal_column_purch(_column, _use_default);
            else
                amount_decimal_column(_column, _use_default);
        }

        /// <summary>
        /// amount_decimal_column with the normal settings.
        /// </summary>
        public static void amount_decimal_column(UltraGridColumn _column)
        {
            // Binds to the two-parameter overload, with _use_default false.
            amount_decimal_column(_column, false);
        }

        /// <summary>
        /// amount_decimal_column; a non-empty _format replaces the settings' display format.
        /// </summary>
        public static void amount_decimal_column(UltraGridColumn _column, Boolean _use_default, string _format)
        {
            // The mask, null handling and alignment still come from the settings, and only Format
            // is replaced afterwards. A null or empty _format keeps the format from the settings.
            amount_decimal_column(_column, _use_default);
            if (!string.IsNullOrEmpty(_format))
                _column.Format = _format;
        }
    }
}
