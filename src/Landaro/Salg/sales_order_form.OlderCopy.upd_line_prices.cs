/*
 * Refreshes the cost, list and sales prices on a sales order's item lines from the product table,
 * writes each changed line back to its data table and the database, and then recalculates the
 * order head totals. upd_line_prices works through the rows of the gridLines band one at a time:
 * it converts the matching table row into a sales line object, changes its prices, recomputes
 * margin and totals through order_calculate, and pushes the result back into _ds_lines. The rest
 * of the file holds form event handlers: saving the bottom discount percentage, toggling the
 * production menu item, the delete-button tooltip, setting up the delivery combo layout, and
 * disposal.
 */
namespace Landaro.Salg
{
    using Landaro.DAL;
    using Landaro.EDI;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Produktion;
    using Landaro.Reports;
    using Landaro.Utilities;
    using Landaro.Utilities.Enities;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolTip;
    using SplashScreen;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using ToolLib;

    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Does nothing when the order has no lines, but even after a cancelled prompt it still
        /// moves focus and recalculates the head totals, as long as there is at least one line.
        /// </summary>
        private void upd_line_prices(bool keep_focus_on_grid)
        {
            this.grid_sales_order_list.Focus();
            remove_tmp_row(true);

            if (this.gridLines.Rows.Count != 0)
            {
                //Indstillingerper default..
                bool upd_cost_prices_before_book = sales_settings.upd_cost_prices_before_book;
                bool upd_list_prices_before_book = sales_settings.upd_list_prices_before_book;
                bool upd_sales_prices_before_book = sales_settings.upd_sales_prices_before_book;


                // With auto update on, the prompt is skipped and the default flags from
                // sales_settings are used. Otherwise the user's checkbox choices replace the
                // defaults, and they only take effect if the dialog returns OK.
                DialogResult _dialog_results = DialogResult.None;
                if (sales_settings.auto_upd_line_prices_before_book)
                {
                    _dialog_results = DialogResult.OK;
                    this.gridLines.Refresh();
                }
                else
                {
                    using (Prompt_upd_line_prices upd_price = new Prompt_upd_line_prices())
                    {
                        upd_price.cb_cost_price.Checked = upd_cost_prices_before_book;
                        upd_price.cb_list_price.Checked = upd_list_prices_before_book;
                        upd_price.cb_sales_price.Checked = upd_sales_prices_before_book;

                        _dialog_results = upd_price.ShowDialog();

                        upd_cost_prices_before_book = upd_price.cb_cost_price.Checked;
                        upd_list_prices_before_book = upd_price.cb_list_price.Checked;
                        upd_sales_prices_before_book = upd_price.cb_sales_price.Checked;
                    }
                }

                if (_dialog_results == DialogResult.OK)
                {
                    // The wait form is closed and disposed in the finally block, so an exception
                    // thrown while updating a line still removes it.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                    _runWaitForm.settext1("Opdatere priserne på linjerne");

                    try
                    {
                    Infragistics.Win.UltraWinGrid.UltraGridBand bandLines = this.gridLines.DisplayLayout.Bands[0];
                    // Only data rows of the first band are visited, so group-by and other non-data
                    // rows are skipped.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow drLine in bandLines.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                    {

                        object cost = drLine.Cells["VareKøbsPris"].Value;
                        decimal oldCost = 0;
                        // A null, DBNull or unparseable cell leaves the old value at 0.
                        // Convert.ToString returns an empty string, and TryParse then fails.
                        decimal.TryParse(Convert.ToString(cost), out oldCost);

                        object list_price = drLine.Cells["list_price"].Value;
                        decimal oldListPrice = 0;
                        decimal.TryParse(Convert.ToString(list_price), out oldListPrice);

                        object sale_price = drLine.Cells["Pris"].Value;
                        decimal oldPrice = 0;
                        decimal.TryParse(Convert.ToString(sale_price), out oldPrice);

                        int rowIndex = -1;
                        // If the id cell cannot be parsed, rowIndex becomes 0, because TryParse
                        // writes 0 to its out value on failure.
                        int.TryParse(drLine.Cells["id"].Value.ToString(), out rowIndex);
                        List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _temp_line_list = null;
                        _temp_line_list = Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], rowIndex);

                        // Only item lines (LinieType 1) that have an item number are repriced.
                        // Each one opens its own connection, and that connection is also used for
                        // the database update below.
                        if (_temp_line_list[0].LinieType.Value == 1)//Vare linie
                        {
                            if (!string.IsNullOrEmpty(_temp_line_list[0].VareNr))
                            {
                                using (db_conn _conn = new db_conn(this.Name))
                                {
                                    DataTable dtV = db_products_func.get_product_by_no(_temp_line_list[0].VareNr, false,
                                    _conn.da, _conn.cn);

                                    // A line whose item number finds no product row keeps its
                                    // prices and is not written back.
                                    if (dtV.Rows.Count > 0)//Find vare
                                    {
                                        List<DataColumn> updateColumns = new List<DataColumn>();

                                        if (upd_cost_prices_before_book)
                                        {
                                            object cost_new = dtV.Rows[0][global_settings.cost_price_database_field];
                                            decimal spotKurs = 0;
                                            decimal.TryParse(Convert.ToString(cost_new), out spotKurs);

                                            // A new price replaces the old one only when it
                                            // differs and is not zero. For example, an old cost of
                                            // 10 and a product cost of 12 gives 12, but a product
                                            // cost of 0 keeps 10. The list and sales prices below
                                            // follow the same rule.
                                            if (oldCost != spotKurs && spotKurs != 0) _temp_line_list[0].VareKøbsPris = spotKurs;
                                        }

                                        //Liste pris
                                        if (upd_list_prices_before_book)
                                        {
                                            object cost_sales = dtV.Rows[0]["StdKostDiscount"];
                                            decimal cost_sales_price = 0;
                                            decimal.TryParse(Convert.ToString(cost_sales), out cost_sales_price);

                                            if (oldListPrice != cost_sales_price && cost_sales_price != 0) _temp_line_list[0].list_price = cost_sales_price;
                                        }


                                        if (upd_sales_prices_before_book)
                                        {
                                            object selling_price = dtV.Rows[0]["StdSalg"];
                                            decimal selling_price_n = 0;
                                            decimal.TryParse(Convert.ToString(selling_price), out selling_price_n);

                                            if (oldPrice != selling_price_n && selling_price_n != 0) _temp_line_list[0].Pris = selling_price_n;

                                            // The RV price is calculated from the order head only
                                            // for a positive sales price. A zero or negative price
                                            // is copied to PrisRV unchanged.
                                            if (_temp_line_list[0].Pris > 0)
                                            {
                                                Landaro.Utilities.order_calculate.calc_sales_line_price_RV(this._head_list[0], _temp_line_list[0]);
                                            }
                                            else
                                            {
                                                _temp_line_list[0].PrisRV = _temp_line_list[0].Pris;
                                            }
                                        }

                                        //AUTO PCT
                                        decimal _avance = 0.00M;
                                        //Do calc first for new tjeck
                                        if (_avance == 0.00M)
                                        {
                                            // The margin percentage is (price / base - 1) * 100.
                                            // For example, a price of 150 on a cost of 100 gives
                                            // (1.5 - 1) * 100 = 50. A base of zero or less gives
                                            // 0.1 instead of dividing by zero. A setting other
                                            // than cost_price or list_price leaves the margin at
                                            // 0.
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_temp_line_list[0].VareKøbsPris > 0.00M)
                                                {
                                                    _avance = (_temp_line_list[0].Pris.Value / _temp_line_list[0].VareKøbsPris.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    _avance = 0.1M; //Udlign hvis tom..
                                                }
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_temp_line_list[0].list_price > 0.00M)
                                                {
                                                    _avance = (_temp_line_list[0].Pris.Value / _temp_line_list[0].list_price.Value - 1) * 100;
                                                }
                                                else
                                                {
                                                    _avance = 0.1M; //Udlign hvis tom..
                                                }
                                            }
                                        }
                                        _temp_line_list[0].avance = _avance;

                                        //Calc new totals
                                        Landaro.Utilities.order_calculate.calc_sales_line_total(_temp_line_list[0]);
                                        // The line total is computed first, then excise using the
                                        // order head, then VAT, all on the same line object.
                                        Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_head_list[0], _temp_line_list[0]);
                                        Landaro.Utilities.order_calculate.calc_sales_line_vat_total(_temp_line_list[0], true);

                                        // The cell update handler is detached while the
                                        // recalculated values are written into the table, so that
                                        // those writes do not trigger
                                        // grid_sales_lines_AfterCellUpdate. It is attached again
                                        // straight afterwards.
                                        this.gridLines.AfterCellUpdate -= new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellUpdate);


                                        // The table row is found through the grid row's bound
                                        // DataRowView rather than the grid position, so sorted or
                                        // filtered grid rows still map to the correct DataRow.
                                        int _table_row_index = this._ds_lines.Tables[this._line_table_name].Rows.IndexOf(((DataRowView)drLine.ListObject).Row);
                                        if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list<Landaro.Utilities.Enities.sales_line_class.sales_line_data>(_temp_line_list, this._ds_lines, _line_table_name, _table_row_index))
                                        {
                                            // The database update runs only when
                                            // update_datatable_from_sales_line_list reports
                                            // success for that row index.
                                            ToolLib.DbFunctionsAll.DoUpdate_WOC(this._ds_lines.Tables[this._line_table_name], _table_row_index, 1, true, "id", _conn.cn);
                                        }

                                        this.gridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellUpdate);
                                        this.Line.Refresh();
                                    }
                                }
                            }
                        }
                    }

                    // The completion text is set only when every line has been processed without
                    // an exception.
                    _runWaitForm.settext1("Priserne på linjerne er opdateret..", 200);
                    }
                    finally
                    {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    }

                    // The order whose id is in the active row of the order list is loaded again,
                    // so the form shows the stored line values.
                    using (db_conn _conn = new db_conn(this.Name))
                    {
                        int _hidden_primary_id_value = 0;
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _hidden_primary_id_value);
                        this.get_date_one(_hidden_primary_id_value, _conn.da);
                    }
                }


                if (keep_focus_on_grid)
                    this.grid_sales_order_list.Focus();
                else
                    this.tbFakNavn.Focus();

                using (db_conn _conn = new db_conn(this.Name))
                {
                    calc_head_totals(_conn.cn);
                }
            }
        }

        /// <summary>
        /// Returns the first row in _dtV whose VareNr equals the given number, or null when no row
        /// matches or Select throws. Single quotes are doubled so that a number containing an
        /// apostrophe does not break the filter expression, and a null number is searched for as an
        /// empty string.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow rVare = null;
            try
            {
                DataRow[] rowsV = _dtV.Select("VareNr='" + (_vareNr ?? string.Empty).Replace("'", "''") + "'");
                if (rowsV.Length > 0)
                {
                    rVare = rowsV[0];
                }
                else
                {
                    rVare = null;
                }
            }
            catch
            {
                rVare = null;
            }
            return rVare;
        }

        /// <summary>
        /// Parses the text box (0 on invalid input), stores the value in the head object and in
        /// head table row 0, saves that row with the Id key field, and then recalculates the head
        /// totals on the same connection.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            using (db_conn _conn = new db_conn(this.Name))
            {
                int _hidden_primary_id_value = 0;
                string _bundRabatPct_string = tbBundRabatPct.Text;
                decimal _bundRabatPct = 0;
                decimal.TryParse(Convert.ToString(_bundRabatPct_string), out _bundRabatPct);
                this._head_list[0].BundRabatPct = _bundRabatPct;
                // The row index stays 0 here, so only the first row of the head table is changed.
                this._ds_head.Tables[this._head_table_name].Rows[_hidden_primary_id_value]["BundRabatPct"] = _bundRabatPct;

                this._ds_head.EndInit();
                // AcceptChanges marks the head dataset's pending changes as accepted before
                // DoUpdate_WOC is called with the table and row index.
                this._ds_head.AcceptChanges();

                int _updated = ToolLib.DbFunctionsAll.DoUpdate_WOC(this._ds_head.Tables[this._head_table_name],
                    _hidden_primary_id_value, 1, true, "Id", _conn.cn);

                calc_head_totals(_conn.cn);
            }
        }

        private void tbBundRabatPct_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the create_mps item only when the ModProduktion_2 licence flag is set, and hides
        /// it otherwise. If the menu has no item with that key, the indexer returns null, and the
        /// resulting exception is caught and logged instead of stopping the menu from opening.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                try
                {
                    this.context_menu_lines.Items["create_mps"].Visible = true;
                }
                catch (Exception exc)
                {
                    // The log entry name is the current time with slashes and spaces turned into
                    // underscores and colons removed, so it contains no characters that break a
                    // file name.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") , "Fejl ved vis højreklik salg -faktura/ordre [false]!", exc, "");
                }
            }
            else
            {
                try
                {
                    this.context_menu_lines.Items["create_mps"].Visible = false;
                }
                catch (Exception exc)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", exc, "");
                }
            }
        }

        /// <summary>
        /// Checks the production licence flag but performs no action in either case.
        /// </summary>
        private void create_mps_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.ModProduktion_2)
            {
            }
        }

        /// <summary>
        /// When the pointer is over a cell of the DeleteButton column, shows a tooltip with the
        /// Ctrl+Del shortcut after a 5000 ms initial delay. Any other element, or an area outside a
        /// cell, hides the tooltip.
        /// </summary>
        private void gridLines_MouseEnterElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            this.ToolTipManager.HideToolTip();
            if (e.Element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.CellUIElement)) != null)
            {
                // GetAncestor finds the enclosing cell even when the pointer is over a child
                // element inside it, such as the text or the button.
                this.currentCell = (Infragistics.Win.UltraWinGrid.CellUIElement)e.Element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.CellUIElement));

                if ((currentCell != null) && (this.currentCell.Column.Key == "DeleteButton"))
                {
                    infoRow = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Slet linje: Ctrl+del", Infragistics.Win.ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    ToolTipManager.InitialDelay = 5000;
                    this.ToolTipManager.SetUltraToolTip(this.gridLines, infoRow);
                    this.ToolTipManager.ShowToolTip(this.gridLines);
                }
                else
                    this.ToolTipManager.HideToolTip();
            }
            else
                this.ToolTipManager.HideToolTip();
        }

        /// <summary>
        /// Hiding on leave keeps the delete tooltip from staying visible after the pointer moves
        /// off the cell.
        /// </summary>
        private void gridLines_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
        {
            this.ToolTipManager.HideToolTip();
        }


        private void gridLines_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Every column of the delivery combo is hidden first, and each column is assigned to
        /// GridFilter.@default in turn. Then only delevery_name is shown, with caption, width 150,
        /// left alignment and visible position 1.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int con = 0;

            this.cb_delivery.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Infragistics.Win.Alpha.UseAlphaLevel;

            UltraGridBand masterBand = e.Layout.Bands[0];
            for (int j = 0; j <= masterBand.Columns.Count - 1; ++j)
            {
                masterBand.Columns[j].Hidden = true;
                GridFilter.@default = masterBand.Columns[j];
            }

            #region system_visible_colm
            // con counts visible positions. Adding another visible column means incrementing it
            // again before assigning that column's VisiblePosition.
            con++;
            masterBand.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            masterBand.Columns["delevery_name"].Width = 150;
            masterBand.Columns["delevery_name"].Header.VisiblePosition = con;
            masterBand.Columns["delevery_name"].Hidden = false;
            masterBand.Columns["delevery_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            #endregion system_visible_colm



            // Single row selection, combined with clicking a cell to select its row, makes the
            // combo choose a whole delivery row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;

            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        private void gridLines_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer components container only on an explicit dispose, not during
        /// finalization, and then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
