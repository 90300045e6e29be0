using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolTip;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using static Landaro.Utilities.Enities.mps_class;
using Landaro.Utilities.Loader;
using Landaro.Functions.Search;
using ToolLib;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace Landaro.Shared_forms
{
    // Handlers and helpers of the order form that its Designer pieces and code name.
    public partial class SalesOrder
    {
        private string _change_vareNr = "";
        private bool RowMoved;

        private void CheckContainDocument()
        {
            // The connection is opened even when there is no active row, and it is disposed when
            // the block ends.
            using (db_conn conn = new db_conn((this).Name))
            {
                try
                {
                    if (GridOrders.ActiveRow != null)
                    {
                        bool contains = false;
                        int numberDocs = 0;

                        //documents
                        contains = db_documents_func.document_exist(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), 1, 1, GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), conn.da, ref numberDocs);
                        // The documents ribbon button shows its "exists" image and the document
                        // count when the customer and voucher have attached documents.
                        Landaro.Functions.RibbonMenu.Documents(ultraToolbarsManager1, "documents", contains, numberDocs, _image_documents_exits, _image_documents);
                    }
                    else
                    {
                        // With no active row, the button goes back to its plain image.
                        ultraToolbarsManager1.Tools["documents"].SharedProps.AppearancesLarge.Appearance.Image = _image_documents;
                    }
                }
                catch (Exception ex)
                {
                    LandaroMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Opens the long-text dialog for the Betegnelse and Note columns. The cell is written only
        /// when the text differs from the current line's value.
        /// </summary>
        private void Control_N(KeyEventArgs e)
        {
            if (_current_cell != null &&
                (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note"))
            {
                if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                {
                    e.SuppressKeyPress = true; // holder Ctrl+N un-file ny dialog på ultraGrid
                    var _fput = DialogResult.None;
                    string _longtext = longtext_dialog_popup(_current_cell.Column.Key, ref _fput);
                    if (_current_cell.Column.Key.ToLower() == "betegnelse")
                    {
                        if (_longtext != _line_list[0].Betegnelse)
                        {
                            GridLines.ActiveRow.Cells["Betegnelse"].Value = _longtext;
                        }
                    }
                    else if (_current_cell.Column.Key.ToLower() == "note")
                    {
                        if (_longtext != _line_list[0].note)
                        {
                            GridLines.ActiveRow.Cells["note"].Value = _longtext;
                        }
                    }
                    // If the dialog is cancelled on an unsaved line (id 0), the line falls back to
                    // LinieType 1 and the LinieType cell is selected.
                    if (_fput == DialogResult.Cancel)
                    {
                        if (_line_list[0].id == 0)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1; //Vare if cmd_fput
                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"]);
                        }
                    }
                    else if (_fput == DialogResult.OK)
                    {
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Konto)
                        {
                            GridFunction.select_next_cell_by_tab(GridLines, e);
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                        {
                            // For a text line on the last visible row, pending edits are committed
                            // before a new line is appended, so the next row exists to move into.
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                GridLines.UpdateData();

                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            GridFunction.select_next_row(GridLines, e);
                            GridFunction.active_row_select_cell(GridLines, e, _current_cell.Column.Key.ToLower());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Remembers the active cell for later restore. For the VareNr column it binds the lookup
        /// list that matches the line type, it colours value cells by line type, and it can open
        /// the Ctrl+N dialog on its own.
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
                    if (_current_cell.Column.Key == "VareNr")
                    {
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);

                        // Product lines get the products lookup and Finans lines get the financial
                        // lookup. For any other line type the current binding is left as it is.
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
                    // On Tekst lines the value cells are drawn in near-background grey so they
                    // look empty. Ialt uses the normal and disabled appearance, because that cell
                    // is not edited the way the others are.
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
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
                            // A cell on a text line that can still be edited gets a highlight
                            // colour when it is active, so the user can see the input.
                            GridLines.ActiveCell.ActiveAppearance.ForeColor = FakturaEditTextLineColor;
                        }

                        //Hvis ctrl+n skal køre automatisk
                        if (sales_settings.ctrl_n_pop_up_automatic_text_line)
                        {
                            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                                {
                                    // When the setting is on, entering Betegnelse or note opens
                                    // the same dialog as pressing Ctrl+N. Text lines and other
                                    // lines are controlled by separate settings.
                                    Control_N(new KeyEventArgs(Keys.N | Keys.Control));
                                }
                            }
                        }
                    }
                    else
                    {
                        // Non-text lines reset the value cells to black. This undoes the grey left
                        // over from a text line that was active before, including Lokation, Dim,
                        // Enhed and note.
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

        /// <summary>
        /// Runs after an edit in the line grid is cancelled. It drops any temporary line, makes
        /// sure the grid is never left empty, and puts the user back on the row and column they
        /// were editing.
        /// </summary>
        private void GridLines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            RemoveTmpLine(true);
            if (GridLines.Rows.Count == 0)
            {   
                // When the cancel leaves no rows, a fresh line is added and opened for editing so
                // the grid always has a line to type into.
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }

            // The row is looked up in the data table through the binding source's current item.
            var row = ((DataRowView)_bs_lines.Current).Row;
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);

            try
            {
                // The grid row bound to the current item is looked up directly, as a sorted or
                // filtered grid does not follow the table order. When no grid row matches, the
                // last grid row is activated instead.
                var gridRow = GridLines.Rows.Cast<UltraGridRow>().FirstOrDefault(r => r.ListObject is DataRowView && ((DataRowView)r.ListObject).Row == row);
                if (gridRow != null)
                {
                    gridRow.Activate();
                    GridLines.ActiveRow.Selected = true;
                }
                else if (GridLines.Rows.Count > 0)
                {
                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                    GridLines.ActiveRow.Selected = true;
                }
                if (GridLines.ActiveRow != null && _current_cell != null)
                {
                    // Puts the caret back into the same column the user was in before the cancel.
                    // The column is found by key from _current_cell, which
                    // GridLines_AfterCellActivate stores.
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                    GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                    GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                }
            }
            catch (Exception ReExc)
            {
                // An activation failure is logged and swallowed, so a cancelled edit never raises
                // an error to the user.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ReExc, "");
            }
        }

        /// <summary>
        /// Runs when a row is activated. It reloads the line details, shows the product remark once
        /// after a cell click, sets the batch and serial codes, and refreshes the Line helper grid.
        /// ErrorLog records the last step reached, so the log entry shows where a failure happened.
        /// </summary>
        private void GridLines_AfterRowActivate(object sender, EventArgs e)
        {
            var ErrorLog = "0";
            try
            {
                _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(GridLines.ActiveRow.Cells["LinieType"].Text);
                ErrorLog = "1";
                _mps_salesline_pick_list = new List<mps_sales_pick_list_class>();
                ErrorLog = "2";
                int _line_id = -1;
                // TryParse leaves _line_id at 0 when the id cell cannot be parsed, so an
                // unparsable id is handled the same as a zero id.
                int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
                if (_line_id == 0)
                {
                    _line_id = 0;
                }
                _line_list = null;
                _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _line_id);
                var row = ((DataRowView)_bs_lines.Current).Row;
                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row);
                ErrorLog = "3";

                if (_line_list.Count > 0)
                {
                    ErrorLog = "3.1"; 
                    // Only a line that has an id above 0 gets the remark popup, batch and serial
                    // codes and cell restore. Any other line has both codes reset to 0.
                    if (_line_list[0].id > 0)
                    {
                        ErrorLog = "3.2";
                        // LineCellClicked limits the remark popup to activations that came from a
                        // cell click. The flag is cleared after the check, so the popup shows at
                        // most once per click.
                        if (LineCellClicked == true)
                        {
                            ErrorLog = "3.3";
                            using(db_conn conn = new db_conn(this.Name))
                            {
                                this._product = db_products_func.get_product_by_no(_line_list[0].VareNr, _product_active_if_not_active, conn.da, conn.cn);
                                ErrorLog = "3.4";
                                if (this._product.Rows.Count != 0)
                                {
                                    var yes = false;

                                    // The product's VisPopupBem value is read as a bool. Anything
                                    // that does not parse as a bool becomes false.
                                    bool.TryParse(Convert.ToString(this._product.Rows[0]["VisPopupBem"]), out yes);

                                    ErrorLog = "3.5";
                                    this.ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, yes);
                                    ErrorLog = "3.6";
                                }
                            }
                            LineCellClicked = false;
                        }
                        ErrorLog = "4";
                        // Batch and serial codes are filled only when the BatchSerie license
                        // option is on. Otherwise both codes are reset to 0.
                        if (LicenseUtils.BatchSerie == true)
                        {
                            _item_batch_no_code = 0;
                            _item_batch_no_code = 0;
                            short __item_batch_no_code = 0;
                            // A BatchNr that is not a valid short gives 0, and that 0 is then cast
                            // to LagerBatch_SerieNrkoder. SnBnKode is handled the same way.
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
                                // ShowTextPopup is switched off while the remembered cell is
                                // activated. This keeps the activation from opening the text
                                // popup, and the flag is turned back on right after.
                                ShowTextPopup = false;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                ShowTextPopup = true;
                                GridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                GridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                        else
                        {
                            // When no row is active, the row found from the binding source is
                            // activated instead. _row_index comes from IndexOf and can be -1 here.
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
                LineCellClicked = false;

                // The Line helper grid is shown only when _help_grids_visible is set. It is
                // rebound only when the line list has entries, so with an empty list it keeps its
                // old data.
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
                    // The data source is set to null before the new list is assigned. This makes
                    // the grid rebind even when the same list instance could be assigned again.
                    Line.DataSource = null;
                    Line.DataSource = _line_list;
                }
                ErrorLog = "11";
                // Any pending product-number change is cleared whenever a new row becomes active.
                _change_vareNr = "";
                _change_vare = false;
            }
            catch (Exception ReExc)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GridLines_AfterRowActivate (#FULL)", ReExc, "ErrorLog:" + ErrorLog);
            }
        }

        /// <summary>
        /// Saves the edited grid row. A line whose id is 0 is inserted, and stock movements, kit
        /// marking, batch/serial choice, pick lists and assembly lines follow. A line with an id is
        /// updated only when a column differs from its original value. Both paths end by
        /// recalculating the order head totals.
        /// </summary>
        private void GridLines_AfterRowUpdate(object sender, RowEventArgs e)
        {
            #region 1. Decleration Section    
            // Always true here, so the inventory blocks are gated only by line type and stock
            // code.
            bool go_inventory_update = true;

            decimal c_00;
            // Builds 0.00 with scale 2, so the zero passed on and compared against carries two
            // decimals.
            c_00 = new decimal(0, 0, 0, false, 2);

            #endregion     

            #region INSERT

            // Only the first entry of _line_list is read, so the list must hold the edited line at
            // index 0.
            if (_line_list[0].id == 0)
            {
                string _batch_no = "";
                string _serie_no = "";

                using (Landaro.DAL.db_conn this_conn = new Landaro.DAL.db_conn(this.Name))
                {
                    System.Data.DataRow _rwx = ((DataRowView)_bs_lines.Current).Row;

                    // The row index is taken before AcceptChanges, and later writes go through
                    // this index instead of _rwx.
                    _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                    // Accepting here clears the row's pending state, so the insert below works
                    // from the accepted values.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();

                    Lagerkoder _l_kode = 0;

                    int? _Lkode = _line_list[0].LagerKode;
                    // Throws InvalidOperationException if LagerKode is null, so every line must
                    // carry a stock code before it is saved.
                    _l_kode = (Lagerkoder)(_Lkode.Value);

                    #region 1 SalesLineTypes WH_INVEN_TRANSACTION Transefer
                    // Zero means no stock movement yet. The call below may fill it through the ref
                    // parameter, and the value is then stored on the line row.
                    _identification_id = 0;

                    if (go_inventory_update && _FakturaLineTypes_now == SalesLineTypes.Standard)
                    {

                        // Only these two stock codes produce a stock movement. Other codes skip it
                        // and leave _identification_id at 0.
                        if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                        {
                            _identification_id = 0;

                            _dt_inven_transact = new DataTable();
                            // With id 0 this loads an empty or non-matching set, which the insert
                            // call (third argument true) fills as a new movement.
                            _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);

                            int _order_status_number;
                            // If the status id cannot be parsed, the order status number stays 0.
                            int.TryParse(System.Convert.ToString(_head_list[0].OrdreStatus_id), out _order_status_number);

                            Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_TA(_rwx, _dt_inven_transact, true, this_order_processing,
                                                                null, _order_status_number, c_00, ref _identification_id,
                                                                _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta,
                                                                (decimal)_head_list[0].Kurs, 0, this_conn.da, this_conn.cn);
                        }
                    }
                    #endregion

                    #region Setting for KIT items
                    LagerVareTyper _V_type;
                    _V_type = 0;
                    _V_type = 0;
                    // Throws if Varetype is null. The converted value also decides the pick list
                    // step below.
                    _V_type = (LagerVareTyper)(_line_list[0].Varetype.Value);
                    // A kit line is stored with the configured assembly product type in both the
                    // entity and the data row, so the saved row no longer reads as KitItem.
                    if (_V_type == LagerVareTyper.KitItem)
                    {
                        short _assemble_product_type;
                        _assemble_product_type = 0;
                        _assemble_product_type = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;

                        _line_list[0].Varetype = _assemble_product_type;

                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["Varetype"] = _assemble_product_type;
                    }
                    #endregion

                    // Written after the stock movement, so the line row points at the movement
                    // that was just created, or 0 if none was.
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                    _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                    // Accepts again, so the identification_id and line_action values just set
                    // count as the row's current data for the insert.
                    _ds_lines.Tables[_line_table_name].AcceptChanges();
                    // The return value is used as the new line id. A value of 0 or less skips the
                    // batch/serial step and the pick list step.
                    int _line_insert = ToolLib.DbFunctionsAll.DoInsert_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, this_conn.cn);

                    #region Batch / serie numbers
                    // Batch and serial numbers are chosen only for licensed installs, lines that
                    // were inserted, and lines with an item number.
                    if (LicenseUtils.BatchSerie && _line_insert > 0 && _line_list[0].VareNr != "")
                    {
                        if (_FakturaLineTypes_now == SalesLineTypes.Standard)
                        {
                            if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                            {
                                string _item_no = _line_list[0].VareNr;
                                int _line_id = 0;

                                // Still true here, because the outer branch ran only for id 0.
                                // This is where the entity takes the new database id, which the
                                // checks below depend on.
                                if (_line_list[0].id == 0)
                                {
                                    _line_id = _line_insert;
                                    _line_list[0].id = _line_insert;
                                    _line_list[0].identification_id = _identification_id;
                                    _line_list[0].line_action = 0;
                                }
                                else if (_line_list[0].id != 0)
                                {
                                    _line_id = _line_list[0].id;
                                }

                                if (_item_no != "")
                                {
                                    if (LicenseUtils.BatchSerie)
                                    {
                                        if (_line_list != null && _line_list[0].id > 0)
                                        {
                                            string _batch_no_before = "";
                                            string _serie_no_before = "";

                                            if (_line_list[0].VareNr != "")
                                            {
                                                // Reloads the current row and its index, in case the
                                                // grid position changed while the earlier steps ran.
                                                _rwx = ((DataRowView)_bs_lines.Current).Row;
                                                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                                                _line_id = _line_list[0].id;

                                                _l_kode = 0;
                                                _Lkode = _line_list[0].LagerKode;
                                                _l_kode = (Lagerkoder)(_Lkode.Value);

                                                if (Landaro.Functions.module_functions.check_if_line_has_to_use_batch_serie(batch_seriel_line_module_type.sales, _item_batch_no_code, _item_serie_no_code))
                                                {
                                                    _batch_no = _line_list[0].batch_number;
                                                    _serie_no = _line_list[0].serial_number;

                                                    // Keeps the numbers from before the dialog, so
                                                    // temporary reservations are removed only if the
                                                    // line had numbers before.
                                                    _batch_no_before = _batch_no;
                                                    _serie_no_before = _serie_no;

                                                    decimal _quantity = c_00;
                                                    if (_line_list[0].Antal.HasValue)
                                                    {
                                                        // Goes through ToString so any numeric type of Antal
                                                        // becomes a decimal. If parsing fails, the quantity
                                                        // stays 0.00 and the dialog is not shown.
                                                        decimal.TryParse(_line_list[0].Antal.ToString(), out _quantity);
                                                    }

                                                    if (_quantity != c_00)
                                                    {
                                                        Landaro.Functions.batch_serie_no_choose_form _choose_form = new Landaro.Functions.batch_serie_no_choose_form(MainModuls.Sales, _line_list[0].VareNr, _line_list[0].Betegnelse, _quantity,
                                                                                        _head_list[0].id, _line_id, _head_list[0].BilagsNr, _batch_no, _serie_no, _item_batch_no_code, _item_serie_no_code);

                                                        try
                                                        {
                                                        if (_choose_form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                                        {
                                                            _batch_no = "";
                                                            _serie_no = "";

                                                            // A batch number is written to the line only when
                                                            // exactly one batch was chosen. Several batches
                                                            // leave the field empty.
                                                            if (_choose_form.list_batch_no_choosed_to_line.Count() == 1)
                                                            {
                                                                _batch_no = _choose_form.list_batch_no_choosed_to_line[0].batch_no;
                                                            }

                                                            bool _saved_ok;

                                                            if (_choose_form.list_serie_no_choosed_to_line.Count() > 0)
                                                            {
                                                                List<string> _serie_list = new List<string>();
                                                                foreach (Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _serie in _choose_form.list_serie_no_choosed_to_line)
                                                                {
                                                                    // Empty serial numbers are dropped before the list
                                                                    // is joined into a single string for the line.
                                                                    if (_serie.serie_number != "")
                                                                    {
                                                                        _serie_list.Add(_serie.serie_number);
                                                                    }
                                                                }

                                                                if (_serie_list.Count() > 0)
                                                                {
                                                                    _serie_no = Landaro.Functions.module_functions.serie_no_list_to_string(_serie_list);
                                                                }
                                                            }

                                                            _line_list[0].batch_number = _batch_no;
                                                            _line_list[0].serial_number = _serie_no;

                                                            // The dialog counts are shown only under the master
                                                            // login, as a diagnostic.
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                            {
                                                                Landaro.Utilities.LandaroMessageBox.Show("Batch...............: " + _choose_form.list_batch_no_choosed_to_line.Count().ToString()
                                                                    + "\nBatch remove........: " + _choose_form.list_batch_no_choosed_to_line_removed.Count().ToString()
                                                                    + "\n\nBatch_more..........: " + _choose_form.list_batch_no_choosed_to_line_more.Count().ToString()
                                                                    + "\nBatch_more remove...: " + _choose_form.list_batch_no_choosed_to_line_more_removed.Count().ToString()
                                                                    + "\n\nSerie...............: " + _choose_form.list_serie_no_choosed_to_line.Count().ToString()
                                                                    + "\nSerie remove........: " + _choose_form.list_serie_no_choosed_to_line_removed.Count().ToString(),
                                                                    "Gemme! (Masterlogin)", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                            }

                                                            if (_batch_no_before != "" || _serie_no_before != "")
                                                            {
                                                                // The temporary reservation key is the voucher
                                                                // number and the line id joined by a pipe, for
                                                                // example voucher 1042 and line 77 give "1042|77".
                                                                string _tmp_key = _head_list[0].BilagsNr.ToString() + "|" + _line_id.ToString();
                                                                Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_tmp(_tmp_key, _head_list[0].id, this_conn.da);
                                                            }

                                                            _saved_ok = true;

                                                            // Any negative quantity, a fraction such as -0.5 too,
                                                            // skips the serial record updates.
                                                            if (_line_list[0].Antal.Value < 0)
                                                            {
                                                                _saved_ok = true;
                                                            }
                                                            else
                                                            {
                                                                try
                                                                {
                                                                    // The six list saves form one tracked transaction.
                                                                    // The chain stops at the first failure and
                                                                    // everything is rolled back.
                                                                    Landaro.Utilities.SqlTracking.StartTrackingOpen();

                                                                    // Removals are saved before new records are created,
                                                                    // so released numbers are freed before the chosen
                                                                    // ones are booked.
                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_removed);

                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_more_removed);

                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line, true);

                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_batch_no_choosed_to_line_more, false);

                                                                    if (_saved_ok)
                                                                        _saved_ok = update_removed_inven_serie_no_list(_choose_form.list_serie_no_choosed_to_line_removed);

                                                                    if (_saved_ok)
                                                                        _saved_ok = create_choosed_inven_serie_no_list(_choose_form.list_serie_no_choosed_to_line, true);

                                                                    if (_saved_ok)
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                                    }
                                                                    else
                                                                    {
                                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    _saved_ok = false;
                                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                                    Landaro.Utilities.LandaroMessageBox.Show("Fejl gemme batch/serie nummer i database", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                                }

                                                                // Runs after the commit or rollback on the plain
                                                                // connection, whatever the outcome of the
                                                                // transaction.
                                                                Landaro.DAL.db_batch_serie_func.update_inven_serie_no_in_stock_date_with_null(this_conn.da, this_conn.cn);
                                                            }

                                                            if (_saved_ok)
                                                            {
                                                                // Detached so that copying the entity back into the
                                                                // row does not trigger the cell-update handler
                                                                // again. It is re-attached below.
                                                                GridLines.AfterCellUpdate -= new CellEventHandler(GridLines_AfterCellUpdate);
                                                                try
                                                                {

                                                                if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list(_line_list, _ds_lines, _line_table_name, _row_index))
                                                                {
                                                                    _ds_lines.AcceptChanges();
                                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", this_conn.cn);

                                                                    long _line_identification_id = 0;
                                                                    if (_line_list[0].identification_id.HasValue)
                                                                    {
                                                                        long.TryParse(_line_list[0].identification_id.ToString(), out _line_identification_id);
                                                                    }

                                                                    // The stock movement gets the chosen numbers only
                                                                    // when the line has one. Lines outside Lager_1 and
                                                                    // Lager_2 stay at 0.
                                                                    if (_line_identification_id > 0)
                                                                    {
                                                                        Landaro.DAL.db_inven_transactions_func.update_inven_transaction_batch_and_serie_no_by_identification_id(_line_identification_id,
                                                                            _line_list[0].serial_number, _line_list[0].batch_number, this_conn.cn);
                                                                    }
                                                                }

                                                                }
                                                                finally
                                                                {
                                                                GridLines.AfterCellUpdate += new CellEventHandler(GridLines_AfterCellUpdate);
                                                                }
                                                            }
                                                        }

                                                        // A single closed record is deleted unless another
                                                        // user closed it. This runs whether the dialog was
                                                        // confirmed or cancelled.
                                                        if (!_choose_form._closed_by_another_user && _choose_form.list_inven_serie_no_closed.Count() == 1)
                                                        {
                                                            Landaro.DAL.db_batch_serie_func.delete_inven_serie_no_closed_by_id_WOC(_choose_form.list_inven_serie_no_closed[0].id, this_conn.cn);
                                                        }

                                                        }
                                                        finally
                                                        {
                                                        _choose_form.Dispose();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Landaro.Utilities.LandaroMessageBox.Show("Antal på linje/vare skal <> 0.00", "Batch/Serie nummer", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                Landaro.Utilities.LandaroMessageBox.Show("Denne linje/vare skal ikke have angivet batch", "Batch", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show("Mangler licens til Batch-/Serie- nummer styring\nKontakt din Landaro Business+ forhandler for yderlige information!", "Licenstjek", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region MPS Pick list
                    // The production pick list is stored only for parts-list lines on installs
                    // with a production license.
                    if (LicenseUtils.Production && _V_type == LagerVareTyper.Stykliste) // Stykliste
                    {
                        if (_line_insert > 0)
                        {
                            if (_mps_salesline_pick_list.Count() > 0)
                            {

                                foreach (var item in _mps_salesline_pick_list)
                                {
                                    // Pick list entries were built before the line had an id, so
                                    // each one is linked to the new id here.
                                    item.line_id = _line_insert;
                                }

                                DataTable _dt_pick_list;
                                _dt_pick_list = new DataTable();
                                _dt_pick_list = Landaro.DAL.db_get_empty_tables_func.get_empty_table(this_conn.da, "mps_sales_pick_list");
                                _dt_pick_list = Landaro.Utilities.list_converter.convert_list_to_datatable_insert(_mps_salesline_pick_list, _dt_pick_list);

                                // Accepts the converted rows before the insert loop, which inserts
                                // every row by index.
                                _dt_pick_list.AcceptChanges();

                                if (_dt_pick_list.Rows.Count > 0)
                                {
                                    try
                                    {
                                        Landaro.Functions.DBTransactionTracking.StartTracking();

                                        // All pick list rows share one transaction. A failure
                                        // shows a message and rolls back every row.
                                        for (int x = 0; x <= _dt_pick_list.Rows.Count - 1; x++)
                                        {
                                            ToolLib.DbFunctionsAll.DoInsertTA(_dt_pick_list, x, 1, true,
                                                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }
                                        Landaro.Functions.DBTransactionTracking.CommitTransAction();
                                    }
                                    catch
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show("Fejl gemme stykliste i database", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                        Landaro.Functions.DBTransactionTracking.RollBackTracking();
                                    }

                                }
                            }
                        }
                    }
                    #endregion

                    // An empty HovedVareNr means the line is not an assembled product, so no
                    // component lines are added.
                    if (_line_list[0].HovedVareNr != "")
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        assemble_product_salesprice_method _sales_line_assemble_price_method;
                        _sales_line_assemble_price_method = 0;
                        // The configured pricing method for the component lines is passed into
                        // insert_samlelist_items.
                        _sales_line_assemble_price_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;

                        insert_samlelist_items(_head_list[0], _line_list[0], _sales_line_assemble_price_method, this_conn);

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }

                    // Totals are recalculated last, after any component lines have been inserted.
                    calc_head_totals(this_conn.cn);

                }
            }
            #endregion

            #region UPDATE
            else if (_line_list[0].id != 0)
            {
                System.Data.DataRow _rwx = ((DataRowView)_bs_lines.Current).Row;

                _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_rwx);

                string MyItemNo = "";

                // Reads the original item number, so stock totals are rebuilt for the item the
                // movement was booked on, even if the item was changed.
                MyItemNo = _ds_lines.Tables[_line_table_name].Rows[_row_index]["VareNr", System.Data.DataRowVersion.Original].ToString();

                // Compares current and original values. With no changed columns, nothing is
                // written and the totals are not recalculated.
                List<DataColumn> my_direct_change = Landaro.Utilities.list_converter.GetChangedColumns(_rwx, StringComparison.InvariantCulture, false);

                if (my_direct_change.Count > 0)
                {
                    using (Landaro.DAL.db_conn this_conn = new Landaro.DAL.db_conn(this.Name))
                    {
                        _identification_id = 0;
                        // If the stored identification_id is missing or cannot be parsed, it stays
                        // 0 and the call below treats the line as having no stock movement.
                        long.TryParse(_ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id", System.Data.DataRowVersion.Current].ToString(), out _identification_id);

                        Lagerkoder _l_kode = 0;

                        int? _Lkode = _line_list[0].LagerKode;
                        _l_kode = (Lagerkoder)(_Lkode ?? 0);

                        #region 1 SalesLineTypes WH_INVEN_TRANSACTION Transefer

                        if (go_inventory_update)
                        {
                            if (_FakturaLineTypes_now == SalesLineTypes.Standard)
                            {
                                if (_l_kode == Lagerkoder.Lager_1 || _l_kode == Lagerkoder.Lager_2)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);

                                    int _order_status_number;
                                    int.TryParse(System.Convert.ToString(_head_list[0].OrdreStatus_id), out _order_status_number);

                                    // The third argument false tells the call to update the
                                    // existing movement found by identification_id.
                                    Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_TA(_rwx, _dt_inven_transact, false, this_order_processing,
                                                                    null, _order_status_number, c_00, ref _identification_id,
                                                                    _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta,
                                                                    (decimal)_head_list[0].Kurs, 0, this_conn.da, this_conn.cn);
                                }
                            }

                            if (_FakturaLineTypes_now != SalesLineTypes.Standard)
                            {
                                // When a standard line becomes another line type, its stock
                                // movement is deleted and the item's stock totals are rebuilt.
                                if (_FakturaLineTypes_before == SalesLineTypes.Standard && _identification_id > 0)
                                {
                                    _dt_inven_transact = new DataTable();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(this_conn.da, _identification_id);
                                    // Only the first row returned is deleted, so this relies on
                                    // one movement per identification_id.
                                    ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", this_conn.cn);

                                    _identification_id = 0;

                                    Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(MyItemNo,
                                                this_conn.da, false, false);
                                }
                            }
                        }
                        #endregion

                        // Clears the link when the movement was removed, so the line does not
                        // point at a deleted transaction.
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["identification_id"] = _identification_id;
                        _ds_lines.Tables[_line_table_name].Rows[_row_index]["line_action"] = 0;

                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _row_index, 1, true, "id", this_conn.cn);

                        calc_head_totals(this_conn.cn);
                    }
                }
            }

            #endregion
        }

        private void GridLines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            calculate_line_totales_bottom();
        }

        /// <summary>
        /// The flag is reset first so that a failed validation never leaves an earlier "ok" result
        /// behind. A failed row update removes the temporary line.
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            _cell_is_ok = false;
            _cell_is_ok = validate_cell_if_changed(false);
            if (_cell_is_ok == false)
            {
                this.RemoveTmpLine(true);
            }
        }

        /// <summary>
        /// Invalid input raises no error message and keeps the cell in edit mode, so the user can
        /// correct the value.
        /// </summary>
        private void GridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false; // To suppress every error.
            e.StayInEditMode = true;
        }

        /// <summary>
        /// A click in a row that is already active opens the remark popup for the current line. A
        /// click in another row only sets LineCellClicked.
        /// </summary>
        private void GridLines_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Row.Activated)
            {
                ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, true);
            }
            else
            {
                LineCellClicked = true;
            }
            // The temporary line is removed when the current line is already saved (id not 0), or
            // when the click moves to another row that is not the last one. The clicked line's own
            // typed changes are stored first, as leaving the row stores them.
            if ((_line_list[0].id != 0) || (e.Cell.Row.Activated == false && e.Cell.Row.Index + 1 < GridLines.Rows.Count))
            {
                if (e.Cell.Row.Activated) e.Cell.Row.Update();
                RemoveTmpLine(true);
            }
        }

        /// <summary>
        /// The clicked row is activated and selected before the button acts, because delete and
        /// remark work on the active row.
        /// </summary>
        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                GridLines.Rows[e.Cell.Row.Index].Activate();
                GridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                {
                    DeleteKey_Pressed(true, null);
                }
                else if (e.Cell.Column.Key == "RemarkButton")
                {
                    remark_dialog_popup();
                }
                RemoveLineRemarkPopup();
            }
        }

        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        /// <summary>
        /// On an empty grid, a double-click creates the first line and opens it for editing. The
        /// Enter sent afterwards is handled by the grid's own key processing.
        /// </summary>
        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;

            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// Renumbers every line after a move, saves each LinieNr to the database and then rebinds
        /// the grid from a fresh read. The moved line is reactivated by its id, which is read here
        /// before the rebinding replaces the rows.
        /// </summary>
        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            // get row to move it to:           
            UIElement uIElement = GridLines.DisplayLayout.UIElement;
            Point point = GridLines.PointToClient(new Point(e.X, e.Y));
            UIElement _uIElement = uIElement.ElementFromPoint(point);
            var gridRow = _uIElement.GetContext(typeof (UltraGridRow), true) as UltraGridRow;
            int _row_no;

            if (gridRow != null)
            {
                using (var _db_conn_move_line = new db_conn(Name))
                {
                    _row_no = gridRow.Index;
                    SelectedRowsCollection _selected = (SelectedRowsCollection) e.Data.GetData(typeof (SelectedRowsCollection));
                    if (_selected == null) return;
                    List<UltraGridRow> _moved = _selected.Cast<UltraGridRow>().ToList();
                    foreach (UltraGridRow _row in _moved)
                    {
                        RowMoved = true;
                        // move selected row(s):
                        GridLines.Rows.Move(_row, _row_no);
                    }
                    // The lines are renumbered and the grid rebound once, after all rows are moved.
                    if (_moved.Count > 0)
                    {
                        // LinieNr for every row is set to its current grid index, so the stored
                        // order always matches what is shown after the move. Each row is written
                        // to the database individually on the shared connection.
                        foreach (UltraGridRow _r in GridLines.Rows)
                        {
                            DataRow _currRow = (_r.ListObject as DataRowView).Row;
                            int _rownumber = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_currRow);
                            _ds_lines.Tables[_line_table_name].Rows[_rownumber]["LinieNr"] = _r.Index;
                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _rownumber, 1, true, "Id", _db_conn_move_line.cn);
                        }
                        // Accepting changes after the per-row updates keeps the data set from
                        // treating these LinieNr values as still pending.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        GridLines.DataSource = null;
                        // Lines are reloaded from the database rather than reused, so the grid
                        // shows the order as it was just saved.
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, _db_conn_move_line.da);
                        // A head with id 0 has no saved lines, so anything the query returns is
                        // cleared.
                        if (_head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Rows are compared by the id text because the cell value is boxed. A row
                        // hidden by a filter is not activated. When the moved line is not found at
                        // all, the last row becomes active instead.
                        UltraGridRow _row_to_select = GridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (_row_to_select != null)
                        {
                            if (_row_to_select.IsFilteredOut == false)
                            {
                                _row_to_select.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
                            }
                        }
                        else if (GridLines.Rows.Count > 0)
                        {
                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// While dragging, the grid scrolls one line when the pointer is within 20 pixels of its
        /// top or bottom edge, so rows out of view can still be reached.
        /// </summary>
        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            var grid = sender as UltraGrid;
            Point _point = grid.PointToClient(new Point(e.X, e.Y));

            if (_point.Y < 20)
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (_point.Y > grid.Height - 20)
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        private void GridLines_Enter(object sender, EventArgs e)
        {
        }

        private void GridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return) && GridLines.ActiveCell != null)
                {
                    if (GridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        if (validate_cell_if_changed(true))
                        {
                            string _tekst = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime _changed;
                            if (!DateTime.TryParse(_tekst, out _changed))
                            {
                                // Placeholder underscores from the date mask are filled with
                                // today's year, month and day, so a partly typed date is completed
                                // rather than rejected. The year is replaced first because its
                                // pattern is the longest and would otherwise be cut up by the
                                // shorter ones.
                                _tekst = _tekst.Replace("-____", "-" + DateTime.Today.Year);
                                _tekst = _tekst.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                // Only the day slot can still match "__-" at this point, because
                                // the month slot has already been filled.
                                _tekst = _tekst.Replace("__-", DateTime.Today.Day + "-");
                                DateTime.TryParse(_tekst, out _changed);
                            }

                            // The cell is assigned only when the text parses, either as typed or
                            // after filling. Otherwise the cell keeps its previous value.
                            if (DateTime.TryParse(_tekst, out _changed))
                                GridLines.ActiveRow.Cells["LeveringsDato"].Value = _changed;
                        }
                    }
                }
            }
            catch (Exception _exception_msg)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "SalesOrder.cs GridLines_KeyPress(#FULL)", _exception_msg, "");
            }
        }

        private void GridLines_Leave(object sender, EventArgs e)
        {
            RemoveTmpLine(false);
            RemoveLineRemarkPopup();
        }

        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// A line is added only on the second double-click in a row, with nothing in between
        /// resetting the flag. The cell, row and header double-click handlers, and clicks on the
        /// scrollbar, clear the flag, so only double-clicks elsewhere, such as the empty area below
        /// the lines, can add a line.
        /// </summary>
        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var grid = sender as UltraGrid;
            UIElement element = grid?.DisplayLayout.UIElement;
            UIElement _element = element?.ElementFromPoint(e.Location);

            // Double-clicks on any part of the scrollbar must not count toward adding a line.
            if (_element.GetType().Equals(typeof (ScrollArrowUIElement))
                || _element.GetType().Equals(typeof (ScrollTrackSubAreaUIElement))
                || _element.GetType().Equals(typeof (ScrollThumbUIElement))
                || _element.GetType().Equals(typeof (GridScrollbarIntersectionUIElement)))
            {
                below_lines_clicked = false;
                return;
            }

            if (below_lines_clicked)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }

            below_lines_clicked = true;
        }

        /// <summary>
        /// Sets which context-menu items are visible before the menu opens. Line-specific items are
        /// shown only when a data row is under the pointer. The MPS items are shown only when
        /// Production is licensed.
        /// </summary>
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement _element = GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn _current_column = _element.GetContext(typeof (UltraGridColumn)) as UltraGridColumn;
            var _row = _element.GetContext(typeof (UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Right)
            {
                if (_row != null && _row.IsDataRow)
                {
                    context_menu_lines.Items["insert_line_under"].Visible = true;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                    context_menu_lines.Items["delete_line"].Visible = true;
                    context_menu_lines.Items["Separator1"].Visible = true;
                    context_menu_lines.Items["Separator4"].Visible = true;
                    context_menu_lines.Items["change_location"].Visible = true;
                    context_menu_lines.Items["change_value_on_field"].Visible = true;
                    context_menu_lines.Items["Separator5"].Visible = true;
                    context_menu_lines.Items["show_batch"].Visible = true;
                    context_menu_lines.Items["show_serie"].Visible = false;
                    if (LicenseUtils.Production)
                    {
                        context_menu_lines.Items["Separator6"].Visible = true;
                        context_menu_lines.Items["show_mps_category"].Visible = true;
                        context_menu_lines.Items["show_mps_partlist"].Visible = true;
                    }

                    // The clicked row is activated first, because the line type below is read from
                    // ActiveRow. A disabled row cannot be activated, and in that case ActiveRow
                    // may still be a different row.
                    _row.Selected = true;
                    if (_row.Activation != Activation.Disabled)
                    {
                        _row.Activated = true;
                    }
                    // A LinieType that is missing or not numeric parses as 0 and hides all the
                    // jump items. Type 1 shows the jump to the product and type 2 shows the jump
                    // to the account.
                    int _linie_type_for_menu = 0;
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out _linie_type_for_menu);
                    if (_linie_type_for_menu == 1) // Vare
                    {
                        context_menu_lines.Items["Separator7"].Visible = true;
                        context_menu_lines.Items["JumpToProduct"].Visible = true;
                        context_menu_lines.Items["JumpToAccount"].Visible = false;
                    }
                    else if (_linie_type_for_menu == 2) // Konto
                    {
                        context_menu_lines.Items["Separator7"].Visible = true;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                        context_menu_lines.Items["JumpToAccount"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["Separator7"].Visible = false;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                        context_menu_lines.Items["JumpToAccount"].Visible = false;
                    }
                }
                else
                {
                    context_menu_lines.Items["insert_line_under"].Visible = false;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = false;

                    context_menu_lines.Items["delete_line"].Visible = false;
                    context_menu_lines.Items["Separator1"].Visible = false;
                    context_menu_lines.Items["Separator4"].Visible = false;
                    context_menu_lines.Items["change_location"].Visible = false;
                    context_menu_lines.Items["change_value_on_field"].Visible = false;
                    context_menu_lines.Items["Separator5"].Visible = false;
                    context_menu_lines.Items["show_batch"].Visible = false;
                    context_menu_lines.Items["show_serie"].Visible = false;
                    context_menu_lines.Items["Separator6"].Visible = false;
                    context_menu_lines.Items["show_mps_category"].Visible = false;
                    context_menu_lines.Items["show_mps_partlist"].Visible = false;
                    context_menu_lines.Items["Separator7"].Visible = false;
                    context_menu_lines.Items["JumpToProduct"].Visible = false;
                    context_menu_lines.Items["JumpToAccount"].Visible = false;
                }
            }
        }

        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
            if (e.Element.GetAncestor(typeof (CellUIElement)) != null)
            {
                currentCell = (CellUIElement) e.Element.GetAncestor(typeof (CellUIElement));
                if (currentCell != null &&
                    currentCell.Column.Key == "DeleteButton")
                {
                    // The warning tooltip names the Ctrl+Del shortcut for deleting a line. The
                    // 5000 ms delay keeps it from appearing on a short hover over the button.
                    infoRow = new UltraToolTipInfo
                        (
                        "Slet linje: Ctrl+del"
                        , ToolTipImage.Warning
                        , "Genvej"
                        , DefaultableBoolean.True
                        );
                    ToolTipManager.InitialDelay = 5000;

                    ToolTipManager.SetUltraToolTip(GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else
                {
                    ToolTipManager.HideToolTip();
                }
            }
            else
            {
                ToolTipManager.HideToolTip();
            }
        }

        private void GridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
        }

        private void GridLines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridLines.DoDragDrop(GridLines.Selected.Rows, DragDropEffects.Move);
        }

        private void InitializeListOfOrder()
        {
            // MainListData refills SalesOrderList. The binding list is then rebuilt around that
            // list, so the settings given on the first instance do not carry over.
            SalesOrderBindingList = new BindingList<SalesOrder_HeaderList> { AllowNew = true, AllowRemove = false, RaiseListChangedEvents = true, AllowEdit = false };
            MainListData(false, -1);
            SalesOrderBindingList = new BindingList<SalesOrder_HeaderList>(SalesOrderList);
            SalesOrderBindingSource = new BindingSource(SalesOrderBindingList, null);
        }

        private void JumpToAccount_Click(object sender, EventArgs e)
        {
            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int LinieType);
            string VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
            // Only lines of type 2 open the chart of accounts; on these lines VareNr holds the
            // account number.
            if (!string.IsNullOrEmpty(VareNr) && LinieType == 2)
            {
                JumpToForm.ChartOfAccountsCatalogue(VareNr);
            }
        }

        private void JumpToProduct_Click(object sender, EventArgs e)
        {

            // A blank or non-numeric LinieType parses to 0, which matches neither 1 nor 2, so the
            // jump does nothing.
            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int LinieType);
            string VareNr = GridLines.ActiveRow.Cells["VareNr"].Text;
            // Only lines of type 1 open the product catalogue; VareNr is used as the product
            // number.
            if (!string.IsNullOrEmpty(VareNr) && LinieType == 1)
            {
                JumpToForm.ProductCatalogue(0, 0, VareNr, true);
            }
        }

        // Method to handle the click action for delivery notes
        private void ToolClick_DeliveryNote()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            RemoveTmpLine(true); // Remove temporary line
            // Same save, print, status sequence as for offers and orders, here for the delivery
            // note.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            PrintOrderStatusDeleveryNote(); // Print delivery note
            ChangeOrderStatusDeleveryNote(bs); // Change order status to delivery note
        }

        // Method to handle the click action for invoices
        private void ToolClick_Invoice()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            RemoveTmpLine(true); // Remove temporary line
            // Same save, print, status sequence as for the other status actions, here for the invoice.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            PrintOrderStatusInvoice(); // Print invoice
            ChangeOrderStatusInvoice(bs); // Change order status to invoice

        }

        // Method to handle the click action for offers
        private void ToolClick_Offer()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            RemoveTmpLine(true); // Remove temporary line
            // The header is saved before printing so the printout and the status change work on
            // the stored values. The same connection is then passed on so the status change runs
            // on it.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            PrintOrderStatusOffer(); // Print offer
            // The status changes only after the print call returns, so the printout is made while
            // the order still has its old status.
            ChangeOrderStatusOffer(bs); // Change order status to offer
            
        }

        // Method to handle the click action for orders
        private void ToolClick_Order()
        {
            // Create a new database connection object
            using db_conn bs = new(Name);
            RemoveTmpLine(true); // Remove temporary line
            // Same order as for offers: save the header, print, then change the status on the
            // shared connection.
            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", bs.cn); // Save changes to database
            PrintOrderStatusOrder(); // Print order
            ChangeOrderStatusOrder(bs); // Change order status to order
            
        }

        // Method to handle the click action for showing the order history flow
        private void ToolClick_historyflow()
        {
            RemoveTmpLine(true);
            // Check if the system has the necessary license for the sales order module
            if (LicenseUtils.SalesOrderflow)
            {
                // Check if the grid has an active (selected) row
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    // Initialize and configure the DocumentsHistory form
                    DocumentsHistory History = new(DocumentFromModule.Sales, DocumentFromSubModule.SalesOrder, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), GridOrders.ActiveRow.Cells["id"].Value.ToString(), true);

                    // Set the label to show the document source information
                    History.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // Show the history as a dialog
                    History.ShowDialog();
                    History.Dispose();
                }
                else
                {
                    // Notify the user if no order is selected
                    LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // Notify the user about the license restriction
                LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Method to handle the click action for printing order pickup lists
        private void ToolClick_orderpickinglist()
        {
            RemoveTmpLine(true); // Remove temporary line
            // The header is saved without the shared connection used by the status actions, since
            // no status is changed here. Saving first lets the picking list print the stored
            // values.
            DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id"); // Save changes to database
            print_order_pluk_list(); // Call method to print order pickup list
        }

        private void ToolClick_salesdb()
        {
            using (db_conn db = new db_conn(Name))
            {
                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                {
                    RemoveTmpLine(true);

                    // Pending head edits are saved first so the overview reflects the latest
                    // values.
                    DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", db.cn); // Saves changes

                    int currBilagsNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out currBilagsNr);

                    int currProjNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["ProjNr"].Value.ToString(), out currProjNr);
                    int currCreatedFrom = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out currCreatedFrom);
                    FakturaCreatedFrom currFromModule = FakturaCreatedFrom.No;
                    // The stored CreatedFrom number is cast straight to the enum. A value with no
                    // matching member still passes the cast.
                    currFromModule = (FakturaCreatedFrom)currCreatedFrom;

                    bool CreatedFromOneTime = false;
                    bool woBooked = false;

                    // For one-time bills, the temporary work order is looked up first. If none is
                    // found, the booked work order is used, and woBooked switches the overview
                    // type.
                    if (currProjNr > 0 && currFromModule == FakturaCreatedFrom.Yes_one_time_bill)
                    {
                        DataTable dt = new DataTable();
                        dt = db_work_order_func.get_opghvd_tmp_on_annex_no(0, currProjNr, db.da);
                        if (dt.Rows.Count == 0)
                        {
                            dt = db_work_order_func.get_opghvd(0, currProjNr, db.da);
                            woBooked = true;
                        }

                        // The user is asked for whole-order or invoice-only figures only when a
                        // work order was found. Otherwise the invoice view is used.
                        if (dt.Rows.Count > 0)
                        {
                            if (LandaroMessageBox.Show("Denne faktura er tilknyttet en arbejdsordre\n\n" +
                            "Vil du se DB/DG for hele arbejdeordre " + currProjNr.ToString() + "?" + "\n\nJA:  Så vises DB/DG for hele arbejdsordre!" +
                            "\nNej: Så vises DB/DG kun for denne faktura!", "Valg mulighed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CreatedFromOneTime = true;
                            }
                            else
                            {
                                CreatedFromOneTime = false;
                            }
                        }
                        else
                        {
                            CreatedFromOneTime = false;
                        }
                    }

                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    ProductTools.GetStaticProductsList(true);

                    // The whole work order view is shown and the method returns, so the invoice
                    // view below never opens in this case.
                    if (CreatedFromOneTime && currProjNr > 0 && currFromModule == FakturaCreatedFrom.Yes_one_time_bill)
                    {
                        int cpn_header = 0;
                        ShowDBType showDBType = ShowDBType.wo;

                        if (woBooked)
                        {
                            showDBType = ShowDBType.invoiceondeliverytype;
                        }

                        _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                        ProductTools.GetStaticProductsList(true);
                        // The first number is the work order number and the third argument is 0
                        // here. In the invoice view they are the order number and the head id.
                        Sales_overview So1 = new Sales_overview(showDBType, currProjNr, 0, cpn_header); // sales desk top //
                        So1.ShowDialog();

                        So1.Dispose();
                        return;
                    }

                    int currHeadId = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out currHeadId);

                    ShowDBType headDBType = ShowDBType.Faktura;
                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    ProductTools.GetStaticProductsList(true);
                    // The overview reads the order's draft (an invoice, type 4) by the order number
                    // and head id of the active row.
                    Sales_overview SO2 = new Sales_overview(headDBType, currBilagsNr, (int)SalesVisitEnum.SalesInvoice, currHeadId); // sales desk top //
                    SO2.ShowDialog();

                    SO2.Dispose();
                }
            }
        }

        // Method to handle the click action for showing posters
        private void ToolClick_showposter()
        {
            // Check if the active row in the grid is not null
            if (GridOrders.ActiveRow != null)
            {
                // Unlike the other actions, the temporary line is removed only when a row is
                // active.
                RemoveTmpLine(true); // Remove temporary line
                                     // Check if the value in the "FakKundeNr" cell of the active row is not empty
                if (GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                {
                    // Create a new form for displaying the poster
                    Form frm = new ShowPosterFormKladde(GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor")
                    {
                        // Set the text of the form
                        Text = "Debitor poster tilhørende konto " + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString()
                    };
                    // Show the form as a dialog box
                    frm.ShowDialog();
                    frm.Dispose();
                }
            }
        }

        /// <summary>
        /// Moving the order to another debtor is allowed only when the form was not opened from the
        /// debtor register, which is the case when _debitor_no is empty.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            if (_debitor_no == string.Empty)
            {
                int _salesinvoice_no = 0;
                int.TryParse(tbBilagsNr.Text, out _salesinvoice_no);

                int _sales_invoice_id = 0;
                // The order id is taken from the head row at the binding source's current
                // position.
                int.TryParse(_ds_head.Tables[_head_table_name].Rows[_bs_head.Position]["Id"].ToString(), out _sales_invoice_id);

                var _change_debitor = new Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, _salesinvoice_no, _sales_invoice_id,
                    tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, GridLines.Rows.Count, "SaleOrderNew");

                _change_debitor.Text = "Skift Debitor";
                _change_debitor.upd_lines = false;
                if (_change_debitor.ShowDialog() == DialogResult.OK)
                {
                    
                    using (var _db_conn = new db_conn(Name))
                    {
                        if ((GridOrders.ActiveRow != null) && (GridOrders.Selected.Rows.Count == 1))
                        {
                            var netto_amount = 0.00m;
                            var total_including_vat_amount = 0.00m;
                            string _debitor_group = "";
                            string _reference = "";
                            string _our_ref = "";
                            string _invoice_adress1 = "";
                            string _invoice_adress2 = "";
                            string _invoice_address3 = "";
                            decimal _faknr;
                            // Text in the bottom discount field that is not a valid number is
                            // treated as a discount of 0.
                            if (decimal.TryParse(tbBundRabatPct.Text, out _faknr) == false)
                                _faknr = 0;
                            Functions.sales_tools.Upd_head_data(false, false, out netto_amount, out total_including_vat_amount, _bs_head, ref _ds_head, _ds_lines,
                                _faknr, out _debitor_group, out _reference, out _our_ref,
                                out _invoice_adress1, out _invoice_adress2, out _invoice_address3, _db_conn.da);
                            ToolClick_refresh();
                            // The same order is reselected before it is reloaded. IndlaesBilag
                            // overwrites _ds_head, so it runs after the head data has been updated
                            // and the list has been refreshed.
                            GridFunction.select_row_from_id(GridOrders, _sales_invoice_id);
                            IndlaesBilag(_db_conn); // Den følgende metode overskriver _ds_head. refresh eller update _line_list virker i denne sammenhæng
                            Landaro.Utilities.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktura skift debitor",
                                "Debitor er blevet ændret til: " + _change_debitor.new_debitor, "Bilagsnr. " + _salesinvoice_no,
                                "fak" + _salesinvoice_no, new System.Drawing.Size(300, 200));
                        }
                        else
                        {
                            // Without exactly one selected order, only the detail and main list
                            // data are reloaded.
                            OrderDetailData(_db_conn.da);
                            MainListData(false, -1);
                        }
                    }
                }
                // The dialog is disposed whether or not the change was confirmed.
                _change_debitor.Dispose();
            }
            else
            {
                LandaroMessageBox.Show("Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek",
                        "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
            }
        }

        // Method to initialize the layout of the cbDim UltraCombo control
        private void cbDim_InitializeLayout(System.Object? sender, InitializeLayoutEventArgs e)
        {
            // i only sets the visible position of the single shown column, which ends up at
            // position 1.
            int i = 0;
            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var b = e.Layout.Bands[0];
            // Every column is hidden and disabled first, so only the column made visible below is
            // shown in the dropdown.
            for (int k = 0; k < b.Columns.Count; k = k + 1)
            {
                b.Columns[k].CellActivation = Activation.Disabled;
                b.Columns[k].Hidden = true;
                GridFilter.@default = b.Columns[k];
                b.Columns[k].SortIndicator = SortIndicator.Disabled;
            }

            // Visible 
            i = i + 1;
            b.Columns["Value"].Header.Caption = "Dim";
            b.Columns["Value"].Width = 150;
            b.Columns["Value"].Header.VisiblePosition = i;
            b.Columns["Value"].Hidden = false;
            b.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            b.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["Value"].NullText = " ";
            b.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            // Single row select with row-click selection lets the user pick exactly one entry.
            // Column headers are hidden because only one column is shown.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        // Method to initialize the layout of the cb_inven_locations UltraCombo control
        private void cb_inven_locations_InitializeLayout(System.Object? sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            var b = e.Layout.Bands[0];
            // Same pattern as the cbDim layout: hide all columns, then show only LocationName.
            for (int k = 0; k < b.Columns.Count; k = k + 1)
            {
                b.Columns[k].CellActivation = Activation.Disabled;
                b.Columns[k].Hidden = true;
                GridFilter.@default = b.Columns[k];
                b.Columns[k].SortIndicator = SortIndicator.Disabled;
            }

            // Visible 
            i = i + 1;
            b.Columns["LocationName"].Header.Caption = "Lagersted";
            b.Columns["LocationName"].Width = 150;
            b.Columns["LocationName"].Header.VisiblePosition = i;
            b.Columns["LocationName"].Hidden = false;
            b.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            b.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["LocationName"].NullText = " ";
            b.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Sets up the country dropdown so only the Name column shows, captioned "Land". Every
        /// column is hidden first, then Name is shown again, so any extra columns in the data
        /// source stay hidden.
        /// </summary>
        private void cb_land_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblepos = 0;
            cb_land.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_land.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cb_land.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];
            

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            visiblepos += 1;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = visiblepos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;



            // A click selects the whole row and only one row can be selected, so a single country
            // is picked.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// A null or non-numeric VAT code is stored as 0. Nothing happens while no order head is
        /// loaded.
        /// </summary>
        private void cb_vat_code_ValueChanged(object sender, EventArgs e)
        {
            if (_head_list.Count > 0)
            {
                int _tax_code = 0;
                if (cb_vat_code.Value != null)
                {
                    int.TryParse(cb_vat_code.Value.ToString(), out _tax_code);
                }
                _head_list[0].tax_code = _tax_code;
                Head.Refresh();
            }
        }

        /// <summary>
        /// Handles the "no excise tax" radio button. It only acts while the lines tab (index 1) is
        /// active; on any other tab the flag is neither saved nor undone. Turning it on when lines
        /// exist asks for confirmation, zeroes excise on every line, recalculates and saves lines
        /// and totals in one tracked transaction, then rebinds the grid. Turning it off only saves
        /// the header flag; existing lines keep zero excise.
        /// </summary>
        private void rb_no_excise_tax_CheckStateChanged(object sender, EventArgs e)
        {
            switch (mcTabMain.ActiveTab.Index)
            {
                case 1: //lines

                    if (rb_no_excise_tax.Checked == true)
                    {
                        if (GridLines.Rows.Count > 0)
                        {
                            System.Windows.Forms.DialogResult _ret_msg = LandaroMessageBox.Show("Fjern afgift på denne faktura\n" +
                                "Afgift kan ikke sættes automatisk på igen!\n\n"
                                + "Er du sikker?", "Information",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (_ret_msg == DialogResult.Yes)
                            {
                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);
                                bool upd_ok = true;
                                using (db_conn cd = new db_conn(this.Name))
                                {
                                    int rw_nr = 0;
                                    // The form works with a single header, so row 0 is the
                                    // invoice. The in-memory list and the bound table are both set
                                    // so they agree before SaveHeader writes row 0.
                                    _head_list[rw_nr].no_excise_tax = true;
                                    _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = true;
                                    _ds_head.EndInit();
                                    // AcceptChanges marks the header row unchanged, so the flag is
                                    // not later seen as a pending edit.
                                    _ds_head.AcceptChanges();
                                    SaveHeader(cd, rw_nr);

                                    if (GridLines.Rows.Count > 0)
                                    {
                                        List<sales_head_class.sales_head_data> head_list = null;
                                        head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                        List<sales_line_class.sales_line_data> _line_list = null;
                                        _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);
                                        // ret starts true and nothing in the zeroing loop sets it
                                        // false, so the block below always runs once the loop is
                                        // done.
                                        bool ret = true;
                                        for (int i = 0; i < _line_list.Count(); i++)
                                        {
                                            // All four excise fields are zeroed, per unit and per
                                            // line and both amount variants, before
                                            // calc_sales_lines runs, so the recalculated line and
                                            // head totals carry no excise.
                                            _line_list[i].AfgiftPrEnhed = 0.00m;
                                            _line_list[i].AfgiftPrEnhedRV = 0.00m;
                                            _line_list[i].AfgiftPrLine = 0.00m;
                                            _line_list[i].AfgiftPrLineRV = 0.00m;
                                        }
                                        if (ret)
                                        {
                                            // Everything from here until the commit or rollback is
                                            // one tracked transaction. Any step that returns false
                                            // stops the later steps and rolls back all line and
                                            // header updates together.
                                            SqlTracking.StartTracking();
                                            if (_line_list.Count() > 0)
                                            {
                                                ret = BookingFuncs.calc_sales_lines(head_list, _line_list, GlobalVar.round_decimals_to, false, false);
                                                if (ret)
                                                {
                                                    // Head totals are calculated twice: first with the
                                                    // connection and the bound header table, then from
                                                    // the lists alone. Each runs only if the step before
                                                    // it succeeded.
                                                    ret = BookingFuncs.calc_head_totals(cd.cn, head_list, _line_list, _ds_head.Tables[_head_table_name]);
                                                }
                                                if (ret)
                                                {
                                                    ret = BookingFuncs.calc_head_totals(head_list, _line_list);
                                                }
                                                if (ret)
                                                {
                                                    // The header is written to the temp table only after
                                                    // the bound table has been updated from head_list.
                                                    // If that update returns false, ret keeps its
                                                    // earlier value, so the line updates and the commit
                                                    // can still go ahead without a header write.
                                                    if (list_converter.update_datatable_from_sales_head_list(head_list, _dt_head))
                                                        ret = db_salgsbilag_func.update_fakhvd_tmp(head_list[0]);
                                                }
                                                if (ret)
                                                {
                                                    // The first line that fails to save stops the loop.
                                                    // ret is then false and the whole transaction is
                                                    // rolled back.
                                                    for (int i = 0; i < _line_list.Count(); i++)
                                                    {
                                                        ret = db_salgsbilag_func.update_faklin_tmp(_line_list[i]);

                                                        if (ret == false)
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                if (ret)
                                                {
                                                    SqlTracking.CommitTransAction();
                                                    // After the commit, the grid is rebuilt from the
                                                    // database with a new DataSet and BindingSource. The
                                                    // grid shows the stored, recalculated lines, not the
                                                    // in-memory list.
                                                    _bs_lines = new BindingSource();
                                                    _ds_lines = new DataSet();
                                                    GridLines.DataSource = null;
                                                    _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id,  cd.da);
                                                    // A header id of 0 means the invoice has not been
                                                    // stored yet. Any rows returned for id 0 are dropped
                                                    // so the grid starts empty.
                                                    if (_head_list[0].id == 0)
                                                        _dt_lines.Rows.Clear();
                                                    _ds_lines.Tables.Add(_dt_lines);
                                                    _ds_lines.AcceptChanges();
                                                    _bs_lines.DataSource = _ds_lines;
                                                    _bs_lines.DataMember = _line_table_name;
                                                    GridLines.SetDataBinding(_bs_lines, "");
                                                }
                                                else
                                                {
                                                    SqlTracking.RollBackTracking();
                                                    upd_ok = false;
                                                }
                                            }

                                        }
                                    }
                                }
                                // The wait form shows the success text only when the transaction
                                // was not rolled back.
                                if (upd_ok)
                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                else
                                    _runWaitForm.SetLoaderText("Opdater.. [ Fejl ]..", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();

                                break;
                            }
                            else
                            {
                                // The handler is detached while the radio button is reset, so
                                // setting Checked back does not re-enter this method and show the
                                // question again. It must be reattached on every path, or later
                                // clicks are ignored.
                                rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                                rb_no_excise_tax.Enabled = true;
                                bool temp_check = false;
                                rb_no_excise_tax.Checked = temp_check;
                                rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                                break;
                            }
                        }

                        // When there are no lines there is nothing to recalculate, so only the
                        // header flag is saved and no confirmation is asked.
                        using (db_conn cd = new db_conn(this.Name))
                        {
                            int rw_nr = 0;
                            _head_list[rw_nr].no_excise_tax = true;
                            _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = true;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(cd, rw_nr);
                        }

                    }
                    else if (rb_no_excise_tax.Checked == false)
                    {
                        // The default is Yes, so with no lines excise is restored without asking.
                        System.Windows.Forms.DialogResult _ret_msg = DialogResult.Yes;
                        if (GridLines.Rows.Count > 0)
                        {
                            // Restoring excise affects only lines added later. Existing lines keep
                            // zero excise until they are deleted and created again.
                            _ret_msg = LandaroMessageBox.Show("Afgift kan ikke sættes på eksisterende linjer,\nfor at genskabe afgift på disse linjer skal\nde slettes og oprettes igen!\n\n"
                                + "Er du sikker på du vil have afgift på denne faktura?", "Information",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        }


                        if (_ret_msg == DialogResult.No)
                        {
                            // Same detach and reattach as above, here putting the button back to
                            // checked when the user declines to restore excise.
                            rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                            bool temp_check = true;
                            rb_no_excise_tax.Enabled = true;
                            rb_no_excise_tax.Checked = temp_check;
                            rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;
                            break;
                        }

                        using (db_conn cd = new db_conn(this.Name))
                        {
                            int rw_nr = 0;
                            _head_list[rw_nr].no_excise_tax = false;
                            _ds_head.Tables[_head_table_name].Rows[rw_nr]["no_excise_tax"] = false;
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();
                            SaveHeader(cd, rw_nr);
                        }
                    }

                    break;

            }


        }

        private void ultraButton2_Click(object sender, EventArgs e)
        {
            using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn("BookSalesInvoice ultraButton2_Click"))
            {
                List<MsgList> msgList = new List<MsgList>();
                // The lines are taken from the current dataset table and checked together with
                // _head_list. Messages are gathered in msgList, and the connection is disposed
                // once validation ends.
                List<sales_line_class.sales_line_data> _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                msgList.AddRange(Landaro.Salg.BookSalesInvoice.ValidateInvoice
                    (
                    _head_list,
                    _line_list,
                    dbconn.da
                    ));

            }
        }

        // Method to handle the click action for documents
        private void ToolClick_documents()
        {
            // The temporary line is removed before any check, so it is gone even when the licence
            // check or the row check stops the action.
            RemoveTmpLine(true);
            // Check if the system has the necessary license for documents
            if (LicenseUtils.Documents)
            {
                // Check if the grid has an active (selected) row
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
                {
                    // Initialize and configure the DocumentsPopup form
                    DocumentsPopup Docs = new(DocumentFromModule.Sales, DocumentFromSubModule.SalesOrder, GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString(), GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString());

                    // Set the label to show the document source information
                    Docs.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // The popup starts with no document opened automatically, allows deletion, and
                    // has empty folder path and prefix values.
                    Docs.AutoOpenSingleDoc = false;
                    Docs.AllowDelete = true;
                    Docs.DocFolderPath = "";
                    Docs.Prefix = "";
                    // Show the document pop-up as a dialog
                    Docs.ShowDialog();
                    Docs.Dispose();

                    // Check if the active document contains documents and update the display accordingly
                    CheckContainDocument();

                }
                else
                {
                    // Notify the user if no order is selected
                    LandaroMessageBox.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // This return is the last statement on this path, so it ends nothing that
                    // would otherwise run.
                    return;

                }

            }
            else
            {
                // Notify the user about the license restriction
                LandaroMessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The document folder of the active order: the path stored on the row, else the one in
        /// the path box, always under the sales order root. Empty when sales order folders are off.
        /// </summary>
        private string BuildFolderPath()
        {
            string str_folder = "";
            if (generally_settings.doc_folder_so_active == true && GridOrders.ActiveRow != null)
            {
                str_folder = GridOrders.ActiveRow.Cells["doc_folder_path"].Text;
                if (string.IsNullOrEmpty(str_folder))
                {
                    str_folder = TbxDocFolderPath.Text;
                }
                str_folder = str_folder.Replace(generally_settings.doc_path_so.Replace(@"\\", @"\"), "");
                str_folder = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_so + @"\" + str_folder).Replace(@"\\", @"\"));
            }
            return str_folder;
        }

        /// <summary>
        /// Writes the proposed folder of the current order (customer folder and order number) into
        /// the path box.
        /// </summary>
        private void BuildFolderName()
        {
            if (CurrentHeaderListItem != null)
            {
                TbxDocFolderPath.Text = Document_tools.BuildSoDocPath(CurrentHeaderListItem.FakKundeNr, CurrentHeaderListItem.BilagsNr);
            }
        }

        /// <summary>
        /// Resolves the order's document folder from the path box and, when it differs from the
        /// path stored on the order, offers to move the old folder's files into the new one.
        /// </summary>
        private string CheckIfFolderChanged()
        {
            string ReturnPath = "";
            if (!string.IsNullOrEmpty(generally_settings.doc_path_so))
            {
                string CurrentFolderpath = (TbxDocFolderPath.Text ?? "").Replace(generally_settings.doc_path_so, "");
                if (string.IsNullOrEmpty(CurrentFolderpath) && CurrentHeaderListItem != null)
                {
                    CurrentFolderpath = Document_tools.BuildSoDocPath(CurrentHeaderListItem.FakKundeNr, CurrentHeaderListItem.BilagsNr).Replace(generally_settings.doc_path_so, "");
                }
                if (CurrentFolderpath.Length > 1 && CurrentFolderpath[1] == ':')
                {
                    ReturnPath = Document_tools.ReplaceInvalidPathChars(CurrentFolderpath.Replace(@"\\", @"\"));
                }
                else
                {
                    ReturnPath = Document_tools.ReplaceInvalidPathChars((generally_settings.doc_path_so + @"\" + CurrentFolderpath).Replace(@"\\", @"\"));
                }

                string OriginalPath = CurrentHeaderListItem != null ? CurrentHeaderListItem.doc_folder_path : "";
                if (!string.IsNullOrEmpty(OriginalPath) && OriginalPath != ReturnPath && Directory.Exists(OriginalPath) && !Document_tools.IsDirectoryEmpty(OriginalPath))
                {
                    if (MessageBoxLandaro.Show("Flyt filer til ny folder", "Den gamle folder indholder filer, ønsker du at flytte filer med over i den nye folder ?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                    {
                        Document_tools.MergeDirectories(OriginalPath, ReturnPath);
                    }
                }
                if (CurrentHeaderListItem != null)
                {
                    CurrentHeaderListItem.doc_folder_path = ReturnPath;
                }
                if (TbxDocFolderPath.Text != ReturnPath)
                {
                    TbxDocFolderPath.Text = ReturnPath;
                }
            }
            return ReturnPath;
        }

        private void BtnChangeDocPath_Click(object sender, EventArgs e)
        {
            string path = Document_tools.GetLastExistingFolderPath(TbxDocFolderPath.Text);

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.RootFolder = Environment.SpecialFolder.Desktop;
            fbd.Description = "Angiv sti og navn på export fil";
            fbd.SelectedPath = path;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                TbxDocFolderPath.Text = fbd.SelectedPath + @"\";
                CheckIfFolderChanged();
            }
        }

        private void BtnChangeDocPath_MouseEnter(object sender, EventArgs e)
        {
            BtnChangeDocPath.Enabled = generally_settings.doc_folder_so_active;
        }

        private void BtnOpenDocFolder_Click(object sender, EventArgs e)
        {
            string PathCurrent = CheckIfFolderChanged();
            if (Document_tools.CheckCouldPathExist(PathCurrent))
            {
                BtnOpenDocFolder.Enabled = true;
                Document_tools.CreateDirectories(PathCurrent);
                try
                {
                    System.Diagnostics.Process.Start("explorer.exe", PathCurrent);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                BtnOpenDocFolder.Enabled = false;
            }
        }

        private void BtnOpenDocFolder_MouseEnter(object sender, EventArgs e)
        {
            BtnOpenDocFolder.Enabled = Document_tools.CheckCouldPathExist(BuildFolderPath());
        }

        private void TbxDocFolderPath_Enter(object sender, EventArgs e)
        {
            TbxDocFolderPath.ReadOnly = !generally_settings.doc_folder_so_active;
        }

        private void TbxDocFolderPath_Leave(object sender, EventArgs e)
        {
            CheckIfFolderChanged();
        }

        /// <summary>
        /// Reloads the order list when FAKHVD_TMP has changed since the last check, keeping the
        /// active row. The timer is stopped while the list is read.
        /// </summary>
        void TimerGridRefresh_Tick(object sender, EventArgs e)
        {
            TimerGridRefresh.Stop();
            try
            {
                UpdInMemoryLists.FillTblToList();
                if (UpdInMemoryLists.ListNeedsUpdate("FAKHVD_TMP", LastCheck))
                {
                    Tuple<string, DateTime> dateValue = UpdInMemoryLists.TblToList.Where(w => w.Item1 == "FAKHVD_TMP").FirstOrDefault();
                    LastCheck = dateValue != null ? dateValue.Item2 : DateTime.Now;
                    int activeRowIndex = GridOrders.ActiveRow != null ? GridOrders.ActiveRow.ListIndex : -1;
                    MainListData(activeRowIndex >= 0, activeRowIndex);
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs TimerGridRefresh_Tick" + " (#FULL)", ex, "");
            }
            TimerGridRefresh.Start();
        }

        private void GridOrders_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on an order row opens the archive/reopen menu of the list.
            if (e.Button == MouseButtons.Right)
            {
                UIElement element = GridOrders.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                UltraGridRow row = element == null ? null : (UltraGridRow)element.GetContext(typeof(UltraGridRow));
                if (row != null && row.IsDataRow)
                {
                    row.Activate();
                    archive_sales_order.Enabled = !IsArchive;
                    reopen_sales_order.Enabled = IsArchive;
                    context_menu_list.Show(GridOrders, new Point(e.X, e.Y));
                }
            }
        }

        private void archive_sales_order_Click(object sender, EventArgs e)
        {
            SetArchived(true);
        }

        private void reopen_sales_order_Click(object sender, EventArgs e)
        {
            SetArchived(false);
        }

        /// <summary>
        /// Marks the active order archived (or open again) and reloads the list, from which it
        /// then drops out.
        /// </summary>
        private void SetArchived(bool archived)
        {
            if (GridOrders.ActiveRow == null)
                return;
            int FakHvd_tmp_id = 0;
            int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out FakHvd_tmp_id);
            using (LandaroSalesOrdersEntities salesOrdersContext = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
            {
                FAKHVD_TMP sales_head = salesOrdersContext.FAKHVD_TMP.FirstOrDefault(w => w.id == FakHvd_tmp_id);
                if (sales_head != null)
                {
                    sales_head.archived = archived;
                    salesOrdersContext.SaveChanges();
                }
            }
            MainListData(false, -1);
        }
        /// <summary>
        /// The standing-invoice flag is kept on the open order's head row.
        /// </summary>
        private void rbStandingInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            if (_ds_head != null && _ds_head.Tables.Contains(_head_table_name) && _ds_head.Tables[_head_table_name].Rows.Count > 0)
            {
                _ds_head.Tables[_head_table_name].Rows[0]["standing_invoice"] = rbStandingInvoice.Checked;
            }
        }

        private void radioTransaction_CheckStateChanged(object sender, EventArgs e)
        {
            // The flag is read where the order is created; nothing is stored when it changes.
        }
        /// <summary>
        /// Sets the open order's status (offer 1, order 2, delivery note 3, invoice 4) on its head
        /// row and head list, shows it and saves the head.
        /// </summary>
        private void ChangeOrderStatus(db_conn conn, OrdreStatus status)
        {
            DataRow dr = ((DataRowView)_bs_head.Current).Row;
            int i = _ds_head.Tables[this._head_table_name].Rows.IndexOf(dr);

            _ds_head.Tables[this._head_table_name].Rows[i]["FakUdlaest"] = 0;
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus"] = SystemEnums.GetDescription(status);
            _ds_head.Tables[this._head_table_name].Rows[i]["OrdreStatus_id"] = (int)status;

            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[this._head_table_name]);
            LblStatus.Text = SystemEnums.GetDescription(status);

            SaveHeader(conn, i);
        }

        private void ChangeOrderStatusOffer(db_conn conn)
        {
            ChangeOrderStatus(conn, OrdreStatus.Tilbud);
        }

        private void ChangeOrderStatusOrder(db_conn conn)
        {
            ChangeOrderStatus(conn, OrdreStatus.Ordre);
        }

        private void ChangeOrderStatusDeleveryNote(db_conn conn)
        {
            ChangeOrderStatus(conn, OrdreStatus.Følgeseddel);
        }

        private void ChangeOrderStatusInvoice(db_conn conn)
        {
            ChangeOrderStatus(conn, OrdreStatus.Udlæst);
        }
        /// <summary>
        /// Clears the purchase and invoice dates and saves each record inside the open transaction.
        /// It stops at the first failure and returns false, and returns true for an empty list.
        /// </summary>
        private static bool update_removed_inven_serie_no_list(IList<Landaro.Utilities.Enities.inven_class.inven_serie_no> _serie_no_list)
        {
            for (int x = 0; x < _serie_no_list.Count(); x++)
            {
                _serie_no_list[x].purch_date = null;
                _serie_no_list[x].invoice_date = null;

                if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(_serie_no_list[x]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// For each chosen record, adds a new copy linked to the source and then updates the
        /// source, all inside the open transaction. Returns false at the first failed save.
        /// </summary>
        private static bool create_choosed_inven_serie_no_list(IList<Landaro.Utilities.Enities.inven_class.inven_serie_no> _serie_no_list, bool _keep_module_4)
        {
            for (int x = 0; x < _serie_no_list.Count(); x++)
            {
                bool _is_module_4 = false;

                _serie_no_list[x].purch_date = null;
                _serie_no_list[x].invoice_date = null;

                Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _new_serie_no = copy_inven_serie_no_to_line(_serie_no_list[x]);

                // With _keep_module_4 set, records whose line_module is 4 keep that value on the
                // copy, and their source is not updated.
                if (_keep_module_4 && _serie_no_list[x].line_module == 4)
                {
                    _new_serie_no.line_module = 4;
                    _is_module_4 = true;
                }
                else
                {
                    _new_serie_no.line_module = 0;
                }

                if (!Landaro.DAL.db_batch_serie_func.create_inven_serie_no_TA(_new_serie_no))
                {
                    return false;
                }

                if (!_is_module_4)
                {
                    // The sales id and debtor number are cleared on the source, so the sale data
                    // stays only on the new copy.
                    _serie_no_list[x].sales_id = 0;
                    _serie_no_list[x].debitor_no = "";

                    if (!Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(_serie_no_list[x]))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Makes a copy with id 0, so saving it creates a new record. The source id goes into
        /// invoice_id, and line_module starts at 0.
        /// </summary>
        private static Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities copy_inven_serie_no_to_line(Landaro.Utilities.Enities.inven_class.inven_serie_no _source)
        {
            Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities _copy = new Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities();

            _copy.batch_no = _source.batch_no;
            _copy.Company = _source.Company;
            _copy.creditor_no = _source.creditor_no;
            _copy.debitor_no = _source.debitor_no;
            _copy.id = 0;
            _copy.invoice_date = _source.invoice_date;
            _copy.invoice_id = _source.id;
            _copy.invoice_no = _source.invoice_no;
            _copy.item_no = _source.item_no;
            _copy.line_module = 0;
            _copy.line_type = _source.line_type;
            _copy.mps_date = _source.mps_date;
            _copy.mps_id = _source.mps_id;
            _copy.mps_no = _source.mps_no;
            _copy.mps_quantity = _source.mps_quantity;
            _copy.purch_date = _source.purch_date;
            _copy.purch_id = _source.purch_id;
            _copy.purch_no = _source.purch_no;
            _copy.purch_quantity = _source.purch_quantity;
            _copy.rest_quantity = _source.rest_quantity;
            _copy.sales_id = _source.sales_id;
            _copy.sales_quantity = _source.sales_quantity;
            _copy.serie_number = _source.serie_number;
            _copy.trans_akt = _source.trans_akt;

            return _copy;
        }
    }
}
