/*
 * Runs toolbar actions and helpers for the sales order form. It opens the debtor-entries dialog
 * for the active order's FakKundeNr. It saves the header and then prints and changes order status
 * for offer, order, delivery note and invoice. It stamps the inventory transaction behind each
 * order line with a status, lays out two drop-down grids, and finds an order picked in a search
 * dialog in grid_sales_order_list. The save-and-advance actions open one db_conn each and pass it
 * on to the status step. Empty temporary lines are removed before the save. SetInventoryLineStatus
 * works on the form's shared _ds_lines and _dt_inven_transact.
 */
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Produktion;
using FastReport;
using FastReport.Preview;
using FastReport.Design;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Linq;
using System.Windows.Forms;
using Landaro.Shared_forms;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        #region Functions
        #region local functions

        /// <summary>
        /// Does nothing when the order list has no active row. Otherwise it removes empty temporary
        /// lines first and opens a modal ShowPosterFormKladde for the row's FakKundeNr, passing the
        /// literal "Debitor" as the second argument.
        /// </summary>
        private void ToolClick_showposter()
        {
            if (grid_sales_order_list.ActiveRow != null)
            {
                RemoveTmpLine(deleteOnlyEmptyLines: true);
                // An order whose FakKundeNr prints as an empty string has no account to look up,
                // so no dialog is opened.
                if (grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                {
                    ShowPosterFormKladde showPosterFormKladde = new ShowPosterFormKladde(grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor");
                    // The title is built from the same cell, so account 1000 gives "Debitor poster
                    // tilhørende konto 1000".
                    showPosterFormKladde.Text = "Debitor poster tilhørende konto " + grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    // ShowDialog blocks this handler until the user closes the entries dialog.
                    showPosterFormKladde.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Saves the header row through DoInsertUpdateCancel_WOC with the "save" action and "Id" as
        /// key column. It then prints the offer and changes the status to offer. Status handling
        /// comes after the save, so both see a header already written through this connection.
        /// </summary>
        private void ToolClick_Offer()
        {
            // The connection is disposed when the block ends, including when the save, print or
            // status step throws.
            using (db_conn conn = new db_conn(this.Name)) // add current form name, for error logging
            {
                // Temporary lines are removed before the save, so they are not part of what gets
                // stored.
                RemoveTmpLine(deleteOnlyEmptyLines: true);
                int recs_updated = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);
                PrintOrderStatusOffer();
                // The same connection is passed so the status change works on the connection the
                // save just used.
                ChangeOrderStatusOffer(conn);
            }
        }
        /// <summary>
        /// Same save, print and status sequence as the offer action, but with the order printout
        /// and the order status.
        /// </summary>
        private void ToolClick_Order()
        {
            using (db_conn conn = new db_conn(this.Name)) // add current form name, for error logging
            {
                RemoveTmpLine(deleteOnlyEmptyLines: true);
                int recs_updated = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);
                // The printout is produced before the status change, so it is made while the order
                // still has its earlier status.
                PrintOrderStatusOrder();
                ChangeOrderStatusOrder(conn);
            }
        }
        /// <summary>
        /// Same save, print and status sequence, using the delivery note printout and status.
        /// </summary>
        private void ToolClick_DeliveryNote()
        {
            using (db_conn conn = new db_conn(this.Name)) // add current form name, for error logging
            {
                RemoveTmpLine(deleteOnlyEmptyLines: true);
                int recs_updated = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);
                PrintOrderStatusDeleveryNote();
                ChangeOrderStatusDeleveryNote(conn);
            }
        }
        /// <summary>
        /// Saves the header and changes the status to invoice. Unlike the other three actions, it
        /// calls no print method first.
        /// </summary>
        private void ToolClick_Invoice()
        {
            using (db_conn conn = new db_conn(this.Name)) // add current form name, for error logging
            {
                RemoveTmpLine(deleteOnlyEmptyLines: true);
                int recs_updated = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);
                ChangeOrderStatusInvoice(conn);
            }
        }
        /// <summary>
        /// Visits every row of the order lines table. When a row has a positive identification_id
        /// and a non-empty VareNr, it loads that row's inventory transactions. If exactly one is
        /// found, it writes the new status texts and values to it, saves it and recalculates the
        /// stock totals for the product. Every row, matched or not, then gets line_action reset and
        /// is saved.
        /// </summary>
        private void SetInventoryLineStatus(Inven_trans_line_status LineStatus, sale_purch_line_action LineAction, int order_status, db_conn conn)
        {
            // Vareposter 
            if (_ds_lines.Tables[_line_table_name].Rows.Count > 0)
            {
                long identification_id = 0;
                string ProdNr = "";
                for (int i = 0; i <= _ds_lines.Tables[_line_table_name].Rows.Count - 1; i++)
                {
                    ProdNr = _ds_lines.Tables[_line_table_name].Rows[i]["VareNr"].ToString();
                    // A blank or non-numeric BilagsNr parses to 0, so the posting text then ends
                    // in "(B:0)".
                    int BilagsNr = 0; Int32.TryParse(Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["BilagsNr"]), out BilagsNr);
                    identification_id = 0;
                    // TryParse writes 0 on failure, so a blank or non-numeric id skips the
                    // transaction update for that line.
                    Int64.TryParse(_ds_lines.Tables[_line_table_name].Rows[i]["identification_id"].ToString(), out identification_id);
                    // A line needs both a linked transaction id and a product number; text-only
                    // lines with an empty VareNr fall through to the reset below.
                    if ((identification_id > 0) && (ProdNr != ""))
                    {
                        _dt_inven_transact.Clear();
                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                        // Only an exact single match is updated. Zero or several transactions for
                        // the id leave inventory untouched.
                        if (_dt_inven_transact.Rows.Count == 1)
                        {
                            string posting_text = SystemEnums.GetDescription(LineStatus);
                            // The posting text is the enum's description followed by the voucher
                            // number. For BilagsNr 42 it ends in " (B:42)".
                            _dt_inven_transact.Rows[0]["posting_text"] = posting_text + " (B:" + BilagsNr + ")";
                            // Stored as the enum's integer value, and line_action is cleared to 0
                            // alongside it.
                            _dt_inven_transact.Rows[0]["line_status"] = (int)LineStatus;
                            _dt_inven_transact.Rows[0]["line_action"] = 0;
                            _dt_inven_transact.Rows[0]["order_status"] = order_status;
                            // Writes row 0 of the fetched table back, keyed on "id".
                            ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                            // Runs once per matched line after the transaction is saved, so a
                            // product that appears on several lines is recalculated several times.
                            Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(ProdNr, conn.da, false, false);
                        }
                    }

                    // The reset and save happen for every line, so after this call no line keeps a
                    // pending action in the dataset or the database.
                    _ds_lines.Tables[_line_table_name].Rows[i]["line_action"] = (int)sale_purch_line_action.nothing;
                    // Saves row i by its index, so the loop must keep the table's row order
                    // unchanged while it runs.
                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);
                }
            }
        }
        /// <summary>
        /// Layout for the cbDim drop-down. It first hides, disables and unsorts every column, then
        /// shows only "Value" as the single visible column with the caption "Dim". Rows are picked
        /// by a single click, and column headers are hidden.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // col is raised to 1 before use, so "Value" gets VisiblePosition 1.
            int col = 0;
            cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            // Hiding every column first means any column the data source adds stays out of view
            // unless it is named below.
            for (int k = 0; k <= band.Columns.Count - 1; k++)
            {
                band.Columns[k].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[k].Hidden = true;
                GridFilter.@default = band.Columns[k];
                band.Columns[k].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            col += 1;
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 150;
            band.Columns["Value"].Header.VisiblePosition = col;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Null cells display as a single space instead of an empty-looking gap.
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";
            // "Value" is the only column left with an ascending sort indicator, because the loop
            // disabled the indicator on all others.
            band.Columns["Value"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Single row selection together with RowSelect means a click anywhere in a row picks
            // the whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        /// <summary>
        /// Same layout pattern as cbDim, but for the locations drop-down. Only "LocationName" is
        /// shown, captioned "Lagersted", width 150 and sorted ascending, and headers are hidden.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int k = 0; k <= band.Columns.Count - 1; k++)
            {
                band.Columns[k].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                band.Columns[k].Hidden = true;
                GridFilter.@default = band.Columns[k];
                band.Columns[k].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            // col becomes 1, so "LocationName" is placed first among visible columns.
            col += 1;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = col;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Null location names are shown as a single space.
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        /// <summary>
        /// Returns the form to its first tab, reloading the document there if another tab was open.
        /// It then lets the user search _dt_heads_list and activates the chosen order in
        /// grid_sales_order_list. If that row is filtered out or missing, it keeps or restores a
        /// sensible active row instead.
        /// </summary>
        private void SearchItem()
        {
            int tab_no = mcTabMain.SelectedTab.Index;
            if (mcTabMain.SelectedTab.Index != 0) // salg side er aktiv
            {
                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                using (var conn = new db_conn(this.Name))
                {
                    // The reload runs in its own short-lived connection, disposed right after
                    // UdLaesBilag returns.
                    UdLaesBilag(true, conn.da, conn.cn);
                }
            }
            grid_sales_order_list.Focus();
            DialogResult dialogResult = DialogResult.None;
            // The search dialog returns the chosen order's "id" as a string and reports how it
            // closed through dialogResult, which starts as None.
            string search_select = F5_search.search_of_sales_order(_dt_heads_list, "", ref dialogResult, "id");

            grid_sales_order_list.Focus();
            // Only an OK close with a non-empty id leads to any grid change. Cancel leaves the
            // current row as it was.
            if (dialogResult == DialogResult.OK)
            {
                if (!String.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool _first_search = false;
                        int Tab_idx = mcTabMain.SelectedTab.Index;
                        int ActiveRow_index = 0;
                        // ActiveRow_VisibleIndex stays -1 when no row was active before the
                        // search.
                        int ActiveRow_VisibleIndex = -1;
                        if (grid_sales_order_list.ActiveRow != null)
                        {
                            ActiveRow_index = grid_sales_order_list.ActiveRow.Index;
                            ActiveRow_VisibleIndex = grid_sales_order_list.ActiveRow.VisibleIndex;
                        }

                        // Re-selects the tab that is current at this point. After the switch above
                        // that is tab 0, so this only acts if the tab changed in between.
                        if (Tab_idx != 0)
                        {
                            mcTabMain.SelectedTab = mcTabMain.Tabs[Tab_idx];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[Tab_idx];
                        }
                        // Matches by comparing each row's "id" cell text with the returned string.
                        // For example, "1234" matches a row whose id prints as 1234, and no match
                        // gives null.
                        UltraGridRow row_o_search = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);

                        if (row_o_search != null)
                        {
                            // A row visible under the current filters is activated and selected
                            // directly.
                            if (!row_o_search.IsFilteredOut)
                            {
                                row_o_search.Activate();
                                grid_sales_order_list.ActiveRow.Selected = true;
                            }
                            else if (row_o_search.IsFilteredOut)
                            {
                                DialogResult dres = DialogResult.No;
                                if (_first_search)
                                {
                                    if ((grid_sales_order_list.Rows.VisibleRowCount > 0))
                                    {
                                        dres = MessageBoxLandaroUtil.Show("Information!", "Købsordre [" + search_select + "] er oprettet, men vises ikke i liste" +
                                                        "\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (dres == DialogResult.Yes)
                                        {
                                            grid_sales_order_list.DataSource = null;
                                            grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                            row_o_search = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (row_o_search != null)
                                            {
                                                row_o_search.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (grid_sales_order_list.Rows.Count > 0)
                                                {
                                                    grid_sales_order_list.Rows[0].Activate();
                                                    grid_sales_order_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    _first_search = false;
                                }
                                // dres is still No here unless the reset prompt above was answered
                                // Yes, so the grid keeps its filters and only the position is
                                // restored.
                                if (dres == DialogResult.No)
                                {
                                    if ((grid_sales_order_list.Rows.VisibleRowCount > 0))
                                    {
                                        // Tries to return to the previously active visible
                                        // position.
                                        UltraGridRow rowModel = grid_sales_order_list.Rows.GetRowAtVisibleIndex(ActiveRow_VisibleIndex);
                                        if (rowModel != null)
                                        {
                                            rowModel.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // If that position no longer exists, the last visible
                                            // row is used instead. With five rows visible, that is
                                            // visible index 4.
                                            rowModel = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                            if (rowModel != null)
                                            {
                                                rowModel.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With no rows visible, the grid is unbound and rebound to
                                        // _ds_heads_list and the id is looked up again. If it is
                                        // still absent, the first row is taken.
                                        grid_sales_order_list.DataSource = null;
                                        grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                        row_o_search = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (row_o_search != null)
                                        {
                                            row_o_search.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (grid_sales_order_list.Rows.Count > 0)
                                            {
                                                grid_sales_order_list.Rows[0].Activate();
                                                grid_sales_order_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Scrolls to whatever row ended up active, whether that is the found
                            // order or a fallback row.
                            ScrollRowToMiddle(grid_sales_order_list.ActiveRow);
                        }
                        else
                        {
                            // The id is not in the grid's rows. With column filters set, the
                            // position is restored among the visible rows; without filters, the
                            // grid is rebound and searched again.
                            if (grid_sales_order_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                if ((grid_sales_order_list.Rows.VisibleRowCount > 0))
                                {
                                    UltraGridRow rowModel = grid_sales_order_list.Rows.GetRowAtVisibleIndex(ActiveRow_VisibleIndex);
                                    if (rowModel != null)
                                    {
                                        rowModel.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        rowModel = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                        if (rowModel != null)
                                        {
                                            rowModel.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    grid_sales_order_list.DataSource = null;
                                    grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                    row_o_search = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (row_o_search != null)
                                    {
                                        row_o_search.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (grid_sales_order_list.Rows.Count > 0)
                                        {
                                            grid_sales_order_list.Rows[0].Activate();
                                            grid_sales_order_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without filters, rebinding to _ds_heads_list and searching again
                                // lets an order held there, but absent from the current rows, be
                                // found. Otherwise the first row is selected.
                                grid_sales_order_list.DataSource = null;
                                grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                row_o_search = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (row_o_search != null)
                                {
                                    row_o_search.Activate();
                                    grid_sales_order_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (grid_sales_order_list.Rows.Count > 0)
                                    {
                                        grid_sales_order_list.Rows[0].Activate();
                                        grid_sales_order_list.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }
        }
        #endregion    
        #endregion
    }
}
