/*
 * Handles activation events of the bill-of-material lines grid and keeps its active row and cell
 * in step with the binding source and with the last cell the user was in. AfterCellActivate stores
 * the active cell in _current_cell. AfterCellCancelUpdate and AfterRowActivate later reactivate
 * that column on the chosen row and put it into edit mode. Row activation reloads the line's data,
 * can show a product remark popup once after a cell click, and sets the batch and serial codes.
 * Cell activation rebinds the search combo for the VareNr column, recolours cells by line type and
 * can open the Ctrl+N popup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    partial class BillOfMaterialLines
    {
        /// <summary>
        /// After an edit is cancelled, this reselects the binding source's current row and restores
        /// the column the user was in. If RemoveTmpLine leaves the grid empty, a new line is
        /// inserted and put into edit mode first.
        /// </summary>
        private void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            RemoveTmpLine(true);
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();

                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }
            // The table index is used directly as the grid row index, so this relies on the grid
            // showing the table rows in the same order. IndexOf gives -1 when the current row is
            // not in the table, and then the last grid row is used instead.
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

                // _current_cell is the cell last recorded by GridLines_AfterCellActivate, so the
                // same column is reactivated on whichever row was chosen above.
                if (GridLines.ActiveRow != null && _current_cell != null)
                {
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                    GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reactivating is logged and not rethrown. The timestamp comes
                // from the culture-dependent DateTime.ToString, with slashes and spaces turned
                // into underscores and colons removed, so a pattern like d/M/y h:m:s becomes
                // d_M_y_hms.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "BillOfMaterials.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");
            }
        }

        #region AfterSelectChange

        /// <summary>
        /// Takes no action when the selection changes.
        /// </summary>
        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
        }

        #endregion
        
        #region AfterRowActivate

        /// <summary>
        /// Reloads the newly active line and recomputes its state. errlvl is raised as each stage
        /// is passed and is appended to the error log, so a caught exception shows the last stage
        /// the code reached.
        /// </summary>
        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            string errlvl = "0";
            try
            {
                {
                     // The LinieType cell shows the enum description, and this turns it back into
                     // a SalesLineTypes value.
                     _FakturaLineTypes_now = Utilities.SystemEnums.GetEnumFromDescription<Utilities.SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                    errlvl = "1";
                }
                    errlvl = "2";
                int _line_id = -1;
                // int.TryParse writes 0 to its out value whenever parsing fails, so an empty or
                // non-numeric id (DBNull gives "") leaves _line_id at 0 and not -1. A null Value
                // throws here and is logged with errlvl 1.
                int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
                if (_line_id == 0)
                { _line_id = 0; }

                _line_list = null;
                // The code below treats the first element of this list as the data of the
                // activated line.
                _line_list = Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _line_id);

                DataRow dr = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

                errlvl = "3";
                if (_line_list.Count > 0)
                {
                    errlvl = "3.1";
                    // Only lines whose first entry has a positive id get the popup, batch and cell
                    // handling. Any other line only has its batch and serial codes reset to 0.
                    if (_line_list[0].id > 0)
                    {
                        errlvl = "3.2";
                        // LineCellClicked is cleared once handled, so the remark popup appears at
                        // most once per click. If the lookup throws first, the flag stays set.
                        if (LineCellClicked)
                        {
                            errlvl = "3.3";
                            // The using block disposes the connection once the product lookup and
                            // popup are done, even when the lookup throws.
                            using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn(this.Name))
                            {

                                _product = Landaro.DAL.db_products_func.get_product_by_no(_line_list[0].VareNr,
                                    _product_active_if_not_active, conn.da, conn.cn);
                                errlvl = "3.4";
                                if (_product.Rows.Count != 0)
                                {
                                    bool pop_t_b;
                                    // Convert.ToString turns DBNull into "", and bool.TryParse
                                    // then yields false, so the popup flag is true only for a
                                    // stored "True" (any case).
                                    bool.TryParse(Convert.ToString(_product.Rows[0]["VisPopupBem"]), out pop_t_b);
                                    errlvl = "3.5";
                                    ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, pop_t_b);
                                    errlvl = "3.6";
                                }

                            }
                            LineCellClicked = false;
                        }
                        
                        errlvl = "4";
                        if (Utilities.LicenseUtils.BatchSerie)
                        {
                            _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            short batch_no_code = 0;
                            // A BatchNr that is empty, non-numeric or outside the short range (for
                            // example "40000") fails to parse and gives code 0.
                            short.TryParse(_line_list[0].BatchNr, out batch_no_code);
                            _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)batch_no_code;

                            _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            short serie_no_code = 0;
                            // SnBnKode is formatted and then parsed back, with the same fallback
                            // to 0 on failure.
                            short.TryParse(_line_list[0].SnBnKode.ToString(), out serie_no_code);
                            _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)serie_no_code;
                                             
                            errlvl = "5";
                        }
                        else
                        {
                            // Without the BatchSerie license, both codes are forced to 0 whatever
                            // the line holds.
                            _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;

                            _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                            errlvl = "6";
                        }
                        

                        errlvl = "7";
                        if (GridLines.ActiveRow != null)
                        {
                            if (_current_cell != null)
                            {
                                // ShowTextPopup is held false only while the cell is activated,
                                // and that activation re-enters the cell-activation handler. It is
                                // restored before the cell is selected and edited.
                                ShowTextPopup = false;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                ShowTextPopup = true;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                        else
                        {
                            // This branch runs when no row is active. A _row_index of -1 makes the
                            // indexer throw, and the catch logs it with errlvl 7.
                            GridLines.Rows[_row_index].Activate();
                            GridLines.ActiveRow.Selected = true;
                            if (GridLines.ActiveRow != null && _current_cell != null)
                            {
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected =true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }

                        errlvl = "8";


                    }
                    else
                    {
                        _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                        _item_batch_no_code = (Utilities.LagerBatch_SerieNrkoder)0;

                        _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;
                        _item_serie_no_code = (Utilities.LagerBatch_SerieNrkoder)0;

                        errlvl = "9";
                    }
                }

                errlvl = "10";


                errlvl = "11";
                // _change_vare is reset only when the whole handler completes without an
                // exception.
                _change_vare = false;
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "BillOfMaterials.cs GridLines_AfterRowActivate (#FULL)", ex, "ErrorLog:"+errlvl);
            }
        }

        #endregion

        #region AfterCellActivate

        /// <summary>
        /// Records the newly active cell and prepares the row for editing. _current_cell is not
        /// cleared when no cell is active, so it keeps the last cell the other handlers restore.
        /// </summary>
        private void GridLines_AfterCellActivate(object sender, EventArgs e)
        {
         
                if (GridLines.ActiveRow != null)
                {
                    if (GridLines.ActiveCell != null)
                    {
                        _current_cell = GridLines.ActiveCell;
                    }
                    
                    if (GridLines.ActiveCell.Value != null)
                    { 
                        // The search combo is rebound only when the VareNr column is entered.
                        // GLAccount lines bind "Financial", Other lines pass an empty source name,
                        // and Product and every other type bind "products".
                        if (_current_cell.Column.Key == "VareNr")
                        {

                            _FakturaLineTypes_now = Utilities.SystemEnums.GetEnumFromDescription<Utilities.SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                            if (_FakturaLineTypes_now == Utilities.SalesLineTypes.Product)
                            {
                                Landaro.Functions.Search.LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                            }
                            else if (_FakturaLineTypes_now == Utilities.SalesLineTypes.GLAccount)
                            {
                                Landaro.Functions.Search.LineSearch.BindingComboDataColumns("Financial", Product_LineSearch);
                            }
                            else if (_FakturaLineTypes_now == Utilities.SalesLineTypes.Other)
                            {
                                Landaro.Functions.Search.LineSearch.BindingComboDataColumns("", Product_LineSearch);
                            }
                            else
                            {
                                Landaro.Functions.Search.LineSearch.BindingComboDataColumns("products", Product_LineSearch);
                            }
                        } 

                        // These fields keep the cell's value, text and key at activation. The key
                        // is used just below for the highlight test.
                        current_cell_value = GridLines.ActiveCell.Value.ToString();
                        current_cell_text = GridLines.ActiveCell.Text.ToString();
                        current_cell_key = GridLines.ActiveCell.Column.Key.ToString();

                        // Text Line 
                        if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Text)
                        {
                            // On text lines the quantity, price, discount and tax cells get a
                            // light grey foreground while active, and Ialt gets it in both its
                            // normal and disabled appearance.
                            Color c_grey = Color.FromArgb(240, 240, 240);
                            Color c_gule = Color.FromArgb(255, 244, 174);

                            GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = c_grey;


                            GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = c_grey;
                            GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = c_grey;

                            GridLines.ActiveRow.Cells["tax_code"].ActiveAppearance.ForeColor = c_grey;

                            // The brackets make this an exact key test. "[Antal]" is found, but a
                            // key such as "Lok" would have matched inside "Lokation" without them,
                            // and "Ialt" is not in the list, so it is not highlighted.
                            if ("[Lokation][Dim][Enhed][note][Antal][VareKøbsPris][list_price][avance][RabatPct][Pris][tax_code]".Contains("[" + current_cell_key + "]"))
                            {
                                GridLines.ActiveCell.ActiveAppearance.ForeColor = c_gule;
                            }

                            // The column test is case-insensitive, so "Betegnelse" and "note" both
                            // open the Ctrl+N popup through a synthetic key event, without a key
                            // being pressed.
                            if ((Landaro.Parameters.sales_settings.ctrl_n_pop_up_automatic_text_line) && _current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null )
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    Control_N(new KeyEventArgs(Keys.N | Keys.Control));
                                }
                                    
                            }


                        }
                        // Other Line 
                        else if (_FakturaLineTypes_now == Landaro.Utilities.SalesLineTypes.Other)
                        {
                            Color c_grey = Color.FromArgb(240, 240, 240);
                            Color c_gule = Color.FromArgb(255, 244, 174);

                            // Other lines only grey the tax_code cell and highlight it when it is
                            // the active cell. Colours on the other columns are left as they were.
                            GridLines.ActiveRow.Cells["tax_code"].ActiveAppearance.ForeColor = c_grey;

                            if ("[tax_code]".Contains("[" + current_cell_key + "]"))
                            {
                                GridLines.ActiveCell.ActiveAppearance.ForeColor = c_gule;
                                return;
                            }

                        }
                        else
                        {
                            // Active appearances stay on the cells, so colours set while the row
                            // was a text line are reset to black for every other line type.
                            Color f = Color.Black;

                            GridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["Lokation"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["Dim"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["Enhed"].ActiveAppearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["note"].ActiveAppearance.ForeColor = f;


                            GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = f;
                            GridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = f;
                            GridLines.ActiveRow.Cells["tax_code"].ActiveAppearance.ForeColor = f;

                            // This branch is gated by ctrl_n_pop_up_automatic_other_line and uses
                            // the same null checks and column test as the text-line case.
                            if (Landaro.Parameters.sales_settings.ctrl_n_pop_up_automatic_other_line )
                            {
                                if(_current_cell!= null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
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

        #endregion
    }
}
