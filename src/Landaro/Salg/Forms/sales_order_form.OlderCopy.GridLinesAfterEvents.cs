/*
 * Handles the after-events of the order-lines grid. After a cancelled cell edit it makes sure at
 * least one row exists, then reactivates the row under the binding source's current item and the
 * column remembered in _current_cell. Activating a row rebuilds _line_list from the row's id, can
 * show a product remark popup once a cell click has flagged it, sets the batch and serial codes
 * according to the license module, and rebinds the Line grid. Activating a cell records
 * _current_cell and its value, text and key, which the other handlers use to return to the same
 * column, and recolours the row's cells depending on whether it is a "Tekst" line. Any change of
 * selection recomputes the totals under the lines.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.DAL;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        #region GridLines_Eventos

        /// <summary>
        /// Runs after the grid cancels a cell edit. The row to reactivate is found by locating the
        /// binding source's current DataRow in the lines table, so the index only points at the
        /// same line while grid rows and table rows share one order.
        /// </summary>
        private void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // This runs before the empty-grid check, so if removing the line leaves no rows, the
            // branch below creates a replacement.
            RemoveTmpLine(true);

            if (GridLines.Rows.Count == 0)
            {
                // The new line is put into edit mode and an Enter keystroke is queued with
                // SendKeys; it reaches whichever control has focus when the keystroke is
                // processed.
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }

            // _bs_lines.Current must be a DataRowView here. IndexOf returns -1 when the row is not
            // in the table, and the checks below then fall back to the last grid row.
            DataRow dr = ((DataRowView)_bs_lines.Current).Row;
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

            try
            {
                if (_row_index != -1)
                {
                    GridLines.Rows[_row_index].Activate();
                    GridLines.ActiveRow.Selected = true;
                }
                else if (GridLines.Rows.Count > 0)
                {
                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                    GridLines.ActiveRow.Selected = true;
                }

                // The remembered column is looked up by key on the newly active row, so the user
                // lands back in the same column they were editing.
                if (GridLines.ActiveRow != null)
                {
                    if (_current_cell != null)
                    {
                        GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                        GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                        GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The log name is the current time as a string, with slashes and spaces turned
                // into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");
            }
        }

        /// <summary>
        /// Any selection change in the lines grid recomputes the totals shown below it.
        /// </summary>
        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            calculate_line_totales_bottom();
        }

        /// <summary>
        /// Runs after a row becomes active. ErrorLog is a step marker updated as the handler
        /// advances, so the entry written in the catch block shows the last step reached before an
        /// exception.
        /// </summary>
        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            string ErrorLog = "0";
            try
            {
                // The line type is read from the cell's displayed text and matched to the enum by
                // its description.
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                ErrorLog = "1";
                _mps_salesline_pick_list = new List<mps_class.mps_sales_pick_list_class>();
                ErrorLog = "2";
                int ID = -1;
                // TryParse always writes its out parameter, so an id cell that does not parse
                // leaves ID at 0, not at the initial -1.
                int.TryParse((GridLines.ActiveRow.Cells["id"].Value).ToString(), out ID);
                if (ID == 0) ID = 0;

                _line_list = null;
                // The list is built from the lines table and the row's ID, and the code below
                // reads only its first element.
                _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], ID);

                DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                ErrorLog = "3";
                if (_line_list.Count > 0)
                {
                    ErrorLog = "3.1";
                    // A first element whose id is 0 or less skips the popup and cell restore and
                    // resets the batch and serial codes instead.
                    if (_line_list[0].id > 0)
                    {
                        ErrorLog = "3.2";
                        // The remark popup appears only when LineCellClicked has been set. The
                        // flag is cleared afterwards, so one click gives at most one popup. The
                        // db_conn is disposed by the using block once the product lookup ends.
                        if (LineCellClicked)
                        {
                            ErrorLog = "3.3";
                            using (db_conn sql = new db_conn(this.Name))
                            {
                                _product = db_products_func.get_product_by_no(_line_list[0].VareNr, _product_active_if_not_active, sql.da, sql.cn);
                                ErrorLog = "3.4";
                                if (_product.Rows.Count != 0)
                                {
                                    bool VisPopupBem = false;
                                    // The flag is converted to a string and then parsed, so a
                                    // DBNull or any text other than true or false (in any case)
                                    // yields false.
                                    bool.TryParse(System.Convert.ToString(_product.Rows[0]["VisPopupBem"]), out VisPopupBem);
                                    ErrorLog = "3.5";
                                    ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, VisPopupBem);
                                    ErrorLog = "3.6";
                                }
                            }
                            LineCellClicked = false;
                        }

                        ErrorLog = "4";
                        // With the batch/serial module licensed, both codes come from the line.
                        // Text that does not parse, such as a BatchNr of "abc", becomes 0 and is
                        // cast to the enum value 0.
                        if (LicenseUtils.ModBatchSerie)
                        {
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;

                            short b = 0;
                            short.TryParse(_line_list[0].BatchNr, out b);
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)b;

                            _item_serie_no_code = 0;
                            _item_serie_no_code = 0;

                            short s = 0;
                            short.TryParse(_line_list[0].SnBnKode.ToString(), out s);
                            _item_serie_no_code = (LagerBatch_SerieNrkoder)s;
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
                        // When a row is active, the remembered cell is re-entered in edit mode.
                        // Otherwise the row at _row_index is activated first and the same cell
                        // restore is attempted.
                        if (GridLines.ActiveRow != null)
                        {
                            if (_current_cell != null)
                            {
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                        else
                        {
                            GridLines.Rows[_row_index].Activate();
                            GridLines.ActiveRow.Selected = true;

                            if (GridLines.ActiveRow != null)
                            {
                                if (_current_cell != null)
                                {
                                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                }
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
                // The Line grid's visibility follows _help_grids_visible on every row activation.
                if (_help_grids_visible)
                    Line.Visible = true;
                else
                    Line.Visible = false;

                // Setting DataSource to null first drops the old binding before the new list is
                // attached. An empty list leaves the previous data in place.
                if (_line_list.Count > 0)
                {
                    Line.DataSource = null;
                    Line.DataSource = _line_list;
                }
                ErrorLog = "11";
                // The product-change tracking state is cleared each time a new row becomes active.
                _change_vareNr = "";
                _change_vare = false;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "sales_order_form.cs GridLines_AfterRowActivate (#FULL)", ex, "ErrorLog:" + ErrorLog);
            }
        }

        /// <summary>
        /// Runs after a cell becomes active and stores it in _current_cell. The cancel and
        /// row-activation handlers use that stored cell to re-enter the same column.
        /// </summary>
        private void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
            if (GridLines.ActiveRow != null)
            {
                if (GridLines.ActiveCell != null)
                    _current_cell = GridLines.ActiveCell;

                if (GridLines.ActiveCell.Value != null)
                {
                    // For the VareNr column, the search combo's columns are bound by line type, to
                    // "products" or "Financial". Any other line type leaves the existing binding
                    // unchanged.
                    if (_current_cell.Column.Key == "VareNr")
                    {
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                        if (_FakturaLineTypes_now == FakturaLineTypes.Product)
                            LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                        else if (_FakturaLineTypes_now == FakturaLineTypes.Finansposter)
                            LineSearch.BindingComboDataColumns("Financial", Product_LineSearch);
                    }

                    // Value, text and key are captured as strings for use elsewhere in the form.
                    current_cell_value = GridLines.ActiveCell.Value.ToString();
                    current_cell_text = GridLines.ActiveCell.Text.ToString();
                    current_cell_key = GridLines.ActiveCell.Column.Key.ToString();

                    // This branch compares the displayed line type with the literal "Tekst", where
                    // the code above matches by enum description instead.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // Estilos de celdas de texto
                        Color DisableColor = Color.FromArgb((byte)240, (byte)240, (byte)240);
                        Color EnableColor = Color.FromArgb(255, 244, 174);

                        // On text lines, the quantity and price cells get DisableColor as their
                        // active foreground. Ialt uses its normal and disabled appearances
                        // instead.
                        GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = DisableColor;

                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = DisableColor;

                        // Wrapping the key in brackets prevents partial matches: a key of "Pris"
                        // matches "[Pris]", but a key of "Pri" matches nothing. A listed active
                        // cell gets EnableColor.
                        string str = "[Lokation][Dim][Enhed][note][Antal][VareKøbsPris][list_price][avance][RabatPct][Pris]";
                        if (str.Contains("[" + current_cell_key + "]"))
                            GridLines.ActiveCell.ActiveAppearance.ForeColor = EnableColor;



                        // With this setting on, entering the betegnelse or note column (compared
                        // in lower case) sends Ctrl+N to the focused control.
                        if (sales_settings.ctrl_n_pop_up_automatic_text_line)
                        {
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                    System.Windows.Forms.SendKeys.Send("^(n)");
                            }
                        }
                    }
                    else
                    {
                        // Estilos de celdas "normales"
                        Color DisableColor = Color.Black;
                        // Both colours are black here, so every listed cell, including Lokation,
                        // Dim, Enhed and note, is reset to black, undoing any colours set earlier
                        // while the row was a text line.
                        Color EnableColor = Color.Black;

                        GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = DisableColor;

                        GridLines.ActiveRow.Cells["Lokation"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Dim"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Enhed"].ActiveAppearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["note"].ActiveAppearance.ForeColor = DisableColor;

                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = DisableColor;
                        GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = DisableColor;

                        // Same Ctrl+N behaviour as for text lines, controlled by the setting for
                        // other line types.
                        if (sales_settings.ctrl_n_pop_up_automatic_other_line)
                        {
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    System.Windows.Forms.SendKeys.Send("^(n)");
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
