/*
 * Event handlers for the sales order form's line grid and its lookup combos. The grid handlers
 * keep the user in a cell with bad input, fill in a partly typed delivery date when Enter is
 * pressed, and drop a blank single line when the last row is left. Each combo InitializeLayout
 * handler follows one pattern: hide every column of band 0, then reveal chosen columns in turn
 * with a caption, width, left alignment and a VisiblePosition taken from a running counter. Each
 * combo is then set so that a click selects the whole row. The grid handlers read the form's
 * _line_list and _FakturaLineTypes_now and call validate_cell_if_changed and remove_tmp_row.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        private void gridLines_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // Turning off RaiseErrorEvent stops the grid's own error for bad cell input, and
            // StayInEditMode keeps the cell in edit mode so the user can correct the value instead
            // of leaving the cell.
            e.RaiseErrorEvent = false;
            e.StayInEditMode = true;
        }

        private void gridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter is handled; Convert.ToChar(Keys.Return) is character 13, the carriage
            // return that KeyPress reports for that key.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                if (gridLines.ActiveCell != null)
                {
                    if (gridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        // The date is only completed when validate_cell_if_changed(true) returns
                        // true; otherwise the key press leaves the cell untouched.
                        if (validate_cell_if_changed(true))
                        {
                            string _date = gridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime dto = new DateTime();

                            // Unfilled underscore slots are replaced from today's date, and the
                            // order matters: year "-____" first, then month "-__-", then day
                            // "__-". If the day pattern ran first, "__-__-____" would become
                            // "D-D-____", because "__-" also matches inside the month slot. In the
                            // shown order it becomes "__-__-YYYY", then "__-M-YYYY", then
                            // "D-M-YYYY".
                            if (!DateTime.TryParse(_date, out dto))
                            {
                                _date = _date.Replace("-____", "-" + DateTime.Today.Year);
                                _date = _date.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                _date = _date.Replace("__-", DateTime.Today.Day + "-");

                                // The result of this parse is not used; the parse below runs again
                                // on the completed text.
                                DateTime.TryParse(_date, out dto);
                            }

                            // Parsing uses the current culture. Only a successful parse writes a
                            // DateTime into the cell; if even the completed text fails, the cell
                            // keeps its typed text.
                            if (DateTime.TryParse(_date, out dto))
							{
                                gridLines.ActiveRow.Cells["LeveringsDato"].Value = dto;
							}

                        }
                    }
                }
            }
        }

        private void cbBetaling_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // pos_code counts revealed columns, so the first shown column gets VisiblePosition 1
            // and each later one the next number.
            int pos_code = 0;

            cbBetaling.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbBetaling.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            #region Hide the columns
            // Hiding every column first means any column the data source adds stays hidden unless
            // it is explicitly unhidden below.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            #endregion

            #region Unhide
            pos_code = pos_code + 1;
            band.Columns["Tekst"].Header.Caption = "Betaling";
            band.Columns["Tekst"].Width = 180;
            band.Columns["Tekst"].Header.VisiblePosition = pos_code;
            band.Columns["Tekst"].Hidden = false;
            band.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            // Extended row selection with the RowSelect click action makes a click pick the whole
            // row rather than start editing a cell.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }


        /// <summary>
        /// The price code combo shows only the PrisKode column, captioned "Prisgruppe", using the
        /// same hide-then-reveal pattern.
        /// </summary>
        private void cbPrisKode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos_code = 0;

            cbPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbPrisKode.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            #region Hide the columns
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            #endregion

            #region Unhide
            pos_code = pos_code + 1;
            band.Columns["PrisKode"].Header.Caption = "Prisgruppe";
            band.Columns["PrisKode"].Width = 180;
            band.Columns["PrisKode"].Header.VisiblePosition = pos_code;
            band.Columns["PrisKode"].Hidden = false;
            band.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// The dimension combo shows only its Value column, captioned "Dimension".
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos_code = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            #region Hide the columns
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            #endregion

            #region Unhide
            pos_code = pos_code + 1;
            band.Columns["Value"].Header.Caption = "Dimension";
            band.Columns["Value"].Width = 180;
            band.Columns["Value"].Header.VisiblePosition = pos_code;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// The VAT code combo reveals three columns, and the counter places them at positions 1, 2
        /// and 3: short code (width 100), text (180) and rate (80).
        /// </summary>
        private void cb_vat_code_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos_code = 0;

            cb_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cb_vat_code.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            #region Hide the columns
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            #endregion

            #region Unhide
            // Each pos_code increment must come before its column is set, or two columns would
            // share a VisiblePosition.
            pos_code = pos_code + 1;
            band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 100;
            band.Columns["vat_short_code"].Header.VisiblePosition = pos_code;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_code = pos_code + 1;
            band.Columns["vat_code_txt"].Header.Caption = "Tekst";
            band.Columns["vat_code_txt"].Width = 180;
            band.Columns["vat_code_txt"].Header.VisiblePosition = pos_code;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            pos_code = pos_code + 1;
            band.Columns["vat_rate"].Header.Caption = "%";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = pos_code;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// The departments combo shows only the name column, captioned "Afdeling".
        /// </summary>
        private void cbDepartments_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int pos_code = 0;

            cbDepartments.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDepartments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbDepartments.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];

            #region Hide the columns
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
            }
            #endregion

            #region Unhide
            pos_code = pos_code + 1;
            band.Columns["name"].Header.Caption = "Afdeling";
            band.Columns["name"].Width = 180;
            band.Columns["name"].Header.VisiblePosition = pos_code;
            band.Columns["name"].Hidden = false;
            band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridLines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The check runs only when the row being left is the last visible one. VisibleIndex is
            // zero-based, so with 3 visible rows the last has index 2, which equals 3 - 1.
            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
            {
                if (_line_list != null)
                {
                    // Only a list holding exactly one line is considered, so a blank row is never
                    // removed while other lines exist.
                    if (_line_list.Count() == 1)
                    {
                        // Which field counts as blank depends on the line type. Both rental types
                        // test VareNr, Normal tests Betegnelse, and any other type removes
                        // nothing.
                        if ((_FakturaLineTypes_now == FakturaLineTypes.Udlejning) || (_FakturaLineTypes_now == FakturaLineTypes.UdlejningF))
                        {
                            // The line must also have id 0, so a line carrying a nonzero id is
                            // kept even if its item number is empty.
                            if ((_line_list[0].VareNr == "") && (_line_list[0].id == 0))
                            {
                                // The event is not cancelled, so the row still deactivates after
                                // remove_tmp_row(true) runs.
                                remove_tmp_row(true);
                            }
                        }
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Normal)
                        {
                            // For Normal lines an empty description with id 0 marks the line as
                            // blank.
                            if ((_line_list[0].Betegnelse == "") && (_line_list[0].id == 0))
                            {
                                remove_tmp_row(true);
                            }
                        }
                    }
                }
            }
        }
    }
}
