/*
 * Handles events of the sales order lines grid: restoring the active row and cell after an edit is
 * cancelled, recalculating totals after selection changes, loading the activated row's line data,
 * and recording and styling the activated cell. AfterCellActivate stores the active cell in
 * _current_cell, and the cancel-update and row-activate handlers read it to put the cursor back
 * into the same column. Row activation rebuilds _line_list from the lines table and binds it to
 * the Line grid. It also sets the batch and serial code fields and clears the item-change fields.
 * Failures in the cancel and row-activate handlers are caught and reported through
 * Log_files.Error_log_email instead of propagating to the grid.
 */
using System;
using System.Collections.Generic;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.document_section_line_class;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.Utilities.Enities.sales_class;
using Landaro.Utilities.Enities.sales_headline_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using LicensLib;
using Newtonsoft.Json;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Landaro.Functions.Search;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        private void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // Removes the temporary line first. If that leaves the grid empty, a fresh line is
            // inserted and edit mode is started, so the grid always has a row to work on.
            RemoveTmpLine(true);
            if (GridLines.Rows.Count == 0)
            {   
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                // Sends a simulated Enter key to the focused control to commit the edit mode just
                // started on the new line.
                SendKeys.Send("{ENTER}");
            }

            // The row is looked up in the data table through the binding source's current item.
            var row = ((DataRowView)_bs_lines.Current).Row;
            // The position in the data table, not in the grid, is stored in _row_index. Later
            // handlers use it as a grid row index.
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

            try
            {
                // The grid row bound to the current item is looked up directly. When no grid row
                // matches, the last grid row is activated instead.
                var gridRow = GridLines.Rows.Cast<UltraGridRow>().FirstOrDefault(r => r.ListObject is DataRowView && ((DataRowView)r.ListObject).Row == row);
                if (gridRow != null)
                {
                    gridRow.Activate();
                    GridLines.ActiveRow.Selected = true;
                }
                else if (GridLines.Rows.Count > 0)
                {
                    // The grid can hold rows while none matches the current item. Falling back to
                    // the last row keeps an active row.
                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                    GridLines.ActiveRow.Selected = true;
                }
                // Puts the cursor back into the column last recorded by AfterCellActivate, without
                // re-running the row lookup.
                if (GridLines.ActiveRow != null && _current_cell != null)
                {
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                    GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
            catch (Exception ReExc)
            {
                // The log name is built from the current time as text with "/" and spaces turned
                // into "_" and ":" removed. For example, a time part "14:07:09" becomes "140709".
                // The exact form depends on the culture's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ReExc, "");
            }
        }

        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Any change in grid selection refreshes the totals shown below the grid.
            calculate_line_totales_bottom();
        }

        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            // Breadcrumb string updated after each step. Its last value is appended to the error
            // log, showing how far the handler got before an exception.
            var ErrorLog = "0";
            try
            {
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                ErrorLog = "1";
                _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                ErrorLog = "2";
                int _line_id = -1;
                // If the id cell text does not parse, TryParse sets _line_id to 0, so the -1 start
                // value never survives this call.
                int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
                if (_line_id == 0)
                {
                    _line_id = 0;
                }
                _line_list = null;
                // Rebuilds the line list for the active row's id from the lines table. The
                // replaced list is dropped, not merged.
                _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _line_id);
                var row = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                ErrorLog = "3";

                if (_line_list.Count > 0)
                {
                    ErrorLog = "3.1"; 
                    // Only lines with a positive id get the product popup and batch/serial codes.
                    // Lines with id 0 or less reset both codes to zero.
                    if (_line_list[0].id > 0)
                    {
                        ErrorLog = "3.2";
                        // The remark popup appears only when a cell click set LineCellClicked
                        // before this activation. The flag is cleared here, and again after the
                        // block, so it applies to one activation at most.
                        if (LineCellClicked == true)
                        {
                            ErrorLog = "3.3";
                            using(db_conn conn = new db_conn(this.Name))
                            {
                                // Looks up the product by the line's item number on its own
                                // connection, which the using block closes after the lookup.
                                this._product = db_products_func.get_product_by_no(_line_list[0].VareNr, _product_active_if_not_active, conn.da, conn.cn);
                                ErrorLog = "3.4";
                                if (this._product.Rows.Count != 0)
                                {
                                    var yes = false;

                                    // A missing or unparseable VisPopupBem value leaves yes false.
                                    // That flag is passed on to ShowLineRemarkPopup.
                                    bool.TryParse(Convert.ToString(this._product.Rows[0]["VisPopupBem"]), out yes);

                                    ErrorLog = "3.5";
                                    this.ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, yes);
                                    ErrorLog = "3.6";
                                }
                            }
                            LineCellClicked = false;
                        }
                        ErrorLog = "4";
                        // Batch and serial codes are read from the line only when the licence
                        // enables batch/serial handling. Otherwise both are zero.
                        if (LicenseUtils.BatchSerie == true)
                        {
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;
                            short __item_batch_no_code = 0;
                            // BatchNr is text. A value that does not parse as a short gives 0, and
                            // the number is cast straight to LagerBatch_SerieNrkoder without a
                            // range check.
                            short.TryParse(_line_list[0].BatchNr, out __item_batch_no_code);
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)__item_batch_no_code;

                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;
                            short __item_serie_no_code = 0;
                            short.TryParse(_line_list[0].SnBnKode.ToString(), out __item_serie_no_code);
                            _item_serie_no_code = (LagerBatch_SerieNrkoder)__item_serie_no_code;
                            ErrorLog = "5";
                        }
                        else
                        {
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;

                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;
                            ErrorLog = "6";
                        }
                        ErrorLog = "7";

                        if (GridLines.ActiveRow != null)
                        {
                            if (_current_cell != null)
                            {
                                // ShowTextPopup is false only while the remembered cell is
                                // activated, so handlers triggered by that activation see it off.
                                // It is set back to true before selection and edit mode.
                                ShowTextPopup = false;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                ShowTextPopup = true;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                        else
                        {
                            // When no row is active, the row at the data-table index from above is
                            // activated. It is then treated as active before any null check.
                            GridLines.Rows[_row_index].Activate();
                            GridLines.ActiveRow.Selected = true;
                            if (GridLines.ActiveRow != null && _current_cell != null)
                            {
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                        ErrorLog = "8";
                    }
                    else
                    {
                        _item_batch_no_code = 0;
                        _item_batch_no_code = 0;

                        _item_serie_no_code = 0;
                        _item_serie_no_code = 0;
                        ErrorLog = "9";
                    }
                }
                ErrorLog = "10";
                // Cleared on every path, including lines without a positive id, so a stale click
                // never carries over to the next activation.
                LineCellClicked = false;

                // The detail grid's visibility follows _help_grids_visible on each row activation.
                if (_help_grids_visible == true)
                {
                    Line.Visible = true;
                }
                else
                {
                    Line.Visible = false;
                }

                if (_line_list.Count > 0)
                {
                    // The data source is cleared before being set, so the Line grid rebinds even
                    // if it gets the same list object. With an empty list, the old binding is left
                    // in place.
                    Line.DataSource = null;
                    Line.DataSource = _line_list;
                }
                ErrorLog = "11";
                // Clears the pending item-number change state whenever a different row becomes
                // active.
                _change_vareNr = "";
                _change_vare = false;
            }
            catch (Exception ReExc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridLines_AfterRowActivate (#FULL)", ReExc, "ErrorLog:" + ErrorLog);
            }
        }

        private void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
                if (GridLines.ActiveCell != null)
                {
                    // Records the active cell for the cancel-update and row-activate handlers,
                    // which use its column key to restore the cursor.
                    _current_cell = GridLines.ActiveCell;
                }

                if (GridLines.ActiveCell.Value != null)
                {
                    // Entering the item number column binds the search combo to products or
                    // financial accounts, depending on the row's line type. Other line types leave
                    // the binding unchanged.
                    if (_current_cell.Column.Key == "VareNr")
                    {
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                        if(_FakturaLineTypes_now == SalesLineTypes.Produkt)
                        {
                            LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                        {
                            LineSearch.BindingComboDataColumns("Financial", Product_LineSearch);
                        }
                    }

                    current_cell_value = GridLines.ActiveCell.Value.ToString();
                    current_cell_text = GridLines.ActiveCell.Text.ToString();
                    current_cell_key = GridLines.ActiveCell.Column.Key.ToString();
                    // Text lines are compared by the displayed line type text "Tekst", not by the
                    // enum read from the same cell above.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // The light grey is close to a white background, which mutes the numeric
                        // cells of a text line. The pale yellow marks a cell on the text line that
                        // can still be edited.
                        var FakturaTextLineColor = Color.FromArgb(240, 240, 240);
                        var FakturaEditTextLineColor = Color.FromArgb(255, 244, 174);
                        GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = FakturaTextLineColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = FakturaTextLineColor;
                        //Hvis Text kan redigeres skal farven ændre sig
                        if ("[Lokation][Dim][Enhed][note][Antal][VareKøbsPris][list_price][avance][RabatPct][Pris]".Contains("[" + current_cell_key + "]"))
                        {
                            GridLines.ActiveCell.ActiveAppearance.ForeColor = FakturaEditTextLineColor;
                        }

                        //Hvis ctrl+n skal køre automatisk
                        if (sales_settings.ctrl_n_pop_up_automatic_text_line)
                        {
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    Control_N(new KeyEventArgs(Keys.N | Keys.Control));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Besides the numeric cells, this branch also sets Lokation, Dim, Enhed
                        // and note to black. This undoes the yellow the text-line branch can give
                        // those cells of this row.
                        var FakturaAntalLineColor = Color.Black;
                        GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Lokation"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Dim"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Enhed"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["note"].ActiveAppearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = FakturaAntalLineColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = FakturaAntalLineColor;

                        //Hvis ctrl+n skal køre automatisk
                        if (sales_settings.ctrl_n_pop_up_automatic_other_line)
                        {
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    Control_N(new KeyEventArgs(Keys.N | Keys.Control));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
