/*
 * Handles editing events of the order-line grid and sets up the drop-down layouts of a sales order
 * form. When Return is pressed in the delivery date cell, the typed text is validated, blanks left
 * in the date mask are filled from today's date, and the parsed date is written back to the cell.
 * Five combo layout handlers each hide every column, then caption and place the ones to show, and
 * turn a click into a single-row selection. Leaving the last visible grid row removes the only
 * line through remove_tmp_row when that line is still blank and its id is 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid; // For UltraGrid event args
using System.ComponentModel; // For CancelEventArgs
using DateTime = System.DateTime;
using Landaro.Utilities; // For FakturaLineTypes
using static Landaro.Utilities.Enities.sales_line_class; // For sales_line_data
using Infragistics.Win; // For Alpha, HAlign etc.

namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {


        /// <summary>
        /// Turns off the grid's own error event for a value it cannot convert and keeps the cell in
        /// edit mode, so the user can correct the text instead of losing it.
        /// </summary>
        private void gridLines_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.StayInEditMode = true;
        }

        private void gridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return converts to the carriage-return character, which is what KeyPress
            // reports for the Enter key.
            if (e.KeyChar.Equals(Convert.ToChar(Keys.Return)))
            {
                if (gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        // The date is only completed and stored when
                        // validate_cell_if_changed(true) returns true; otherwise the cell is left
                        // as typed.
                        if (validate_cell_if_changed(true))
                        {
                            string temp = gridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime dt;
                            // Only text that fails to parse is patched; a full date typed by the
                            // user is used unchanged.
                            if (!DateTime.TryParse(temp, out dt))
                            {
                                // The order of the three replacements matters. For "__-__-____"
                                // with today's year Y, month M and day D, the steps give
                                // "__-__-Y", then "__-M-Y", then "D-M-Y". If the day replacement
                                // ran first, "__-" would match both the day and month blanks,
                                // giving "D-D-____".
                                temp = temp.Replace("-____", "-" + DateTime.Today.Year);
                                temp = temp.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                temp = temp.Replace("__-", DateTime.Today.Day + "-");

                                DateTime.TryParse(temp, out dt);
                            }
                            // Parses the final text again using the current culture, and writes a
                            // DateTime to the cell only if it parses; unparseable text leaves the
                            // cell value as it was.
                            if (DateTime.TryParse(temp, out dt))
                                gridLines.ActiveRow.Cells["LeveringsDato"].Value = dt;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the payment combo. The same pattern is used by each combo below: row selectors
        /// and formatted text, every column hidden, then only the named columns shown.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];
            // Hiding every column first means that any column of the bound data not named below
            // stays out of view.
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; }

            // col starts at 0 and is incremented before each use, so the first shown column gets
            // VisiblePosition 1 and each further column the next number.
            col++; band0.Columns["Tekst"].Header.Caption = "Betaling";
            band0.Columns["Tekst"].Width = 180; band0.Columns["Tekst"].Header.VisiblePosition = col; band0.Columns["Tekst"].Hidden = false;
            band0.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Allows only one selected row, and a click on any cell selects the whole row rather
            // than entering the cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows only the PrisKode column, captioned "Prisgruppe", 180 wide and left aligned.
        /// </summary>
        private void cbPrisKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbPrisKode.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; }

            col++; band0.Columns["PrisKode"].Header.Caption = "Prisgruppe";
            band0.Columns["PrisKode"].Width = 180; band0.Columns["PrisKode"].Header.VisiblePosition = col; band0.Columns["PrisKode"].Hidden = false;
            band0.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows only the Value column, captioned "Dimension".
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; }

            col++; band0.Columns["Value"].Header.Caption = "Dimension";
            band0.Columns["Value"].Width = 180; band0.Columns["Value"].Header.VisiblePosition = col; band0.Columns["Value"].Hidden = false;
            band0.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows three columns in this order: short code (width 100), text (width 180) and rate
        /// (width 80). They get positions 1, 2 and 3 from the incrementing col counter.
        /// </summary>
        private void cb_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cb_vat_code.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; }

            col++; band0.Columns["vat_short_code"].Header.Caption = "Kode";
            band0.Columns["vat_short_code"].Width = 100; band0.Columns["vat_short_code"].Header.VisiblePosition = col; band0.Columns["vat_short_code"].Hidden = false;
            band0.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++; band0.Columns["vat_code_txt"].Header.Caption = "Tekst";
            band0.Columns["vat_code_txt"].Width = 180; band0.Columns["vat_code_txt"].Header.VisiblePosition = col; band0.Columns["vat_code_txt"].Hidden = false;
            band0.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            col++; band0.Columns["vat_rate"].Header.Caption = "%";
            band0.Columns["vat_rate"].Width = 80; band0.Columns["vat_rate"].Header.VisiblePosition = col; band0.Columns["vat_rate"].Hidden = false;
            band0.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows only the name column, captioned "Afdeling".
        /// </summary>
        private void cbDepartments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col = 0;
            cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            cbDepartments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band0 = e.Layout.Bands[0];
            for (int i = 0; i <= band0.Columns.Count - 1; i++) { band0.Columns[i].Hidden = true; }

            col++; band0.Columns["name"].Header.Caption = "Afdeling";
            band0.Columns["name"].Width = 180; band0.Columns["name"].Header.VisiblePosition = col; band0.Columns["name"].Hidden = false;
            band0.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// When the user leaves the last row, a single placeholder line that was never filled in is
        /// removed. This keeps it from staying in the list.
        /// </summary>
        private void gridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // VisibleIndex is zero-based, so this is true only for the last visible row.
            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                if (_line_list != null)
                {
                    // Runs only when the list holds exactly one line; with more lines nothing is
                    // removed here.
                    if (_line_list.Count() == 1)
                    {
                        // For salg and Proposal lines, a line counts as blank when VareNr is empty
                        // and id is 0.
                        if (_FakturaLineTypes_now == FakturaLineTypes.salg || _FakturaLineTypes_now == FakturaLineTypes.Proposal)
                        {
                            if (_line_list[0].VareNr == "" && _line_list[0].id == 0)
                                remove_tmp_row(true);
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.inventory)
                        {
                            // For inventory lines, blankness is judged on Betegnelse instead of
                            // VareNr. Any other line type leaves the row in place.
                            if (_line_list[0].Betegnelse == "" && _line_list[0].id == 0)
                                remove_tmp_row(true);
                        }
                    }
                }

            }
        }
    }
}
