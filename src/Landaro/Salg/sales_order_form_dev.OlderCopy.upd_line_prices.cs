/*
 * Refreshes the prices on a sales order's lines from the product records, recomputes each line's
 * markup and totals, and saves each changed line. The same file holds the form's handlers for the
 * bottom discount, the lines context menu, the delete-button tooltip, the delivery combo layout
 * and disposal. Repricing reads the line dataset `_ds_lines` and the order head `_head_list[0]`,
 * then writes back through the same table before reloading the order and recalculating head
 * totals. The bottom-discount handler updates `_head_list[0]` and `_ds_head` together so that both
 * copies of the head stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.EDI.Order;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Reports.Fonts;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using Landaro.Utilities.Enities.adress_class;
using Landaro.Utilities.Enities.products;
using Landaro.Utilities.Enities.products.single;
using static Landaro.Utilities.Enities.sales_head_class;
using Landaro.Utilities.Enities.sales_head_other_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.settings;
using Landaro.Utilities.Enities.system_user;
using FastReport;
using FastReport.Utils;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using SplashScreen;
using ToolLib;
using Landaro.Utilities.Enities.products.multiple;
using Landaro.DAL.Classes;
using Landaro.Functions;
using Landaro.Produktion.Order.Main;
using Landaro.Salg;
using Landaro.Utilities.Enities.sales_line_class_query;
using Landaro.Utilities.Enities.sales_line_other_class;
using Landaro.Utilities.Enities.fin_h_query;
using Landaro.Utilities.Enities.prg_access;
using Landaro.Utilities.Enities.cost_history;
using Landaro.Mailservice;
using Landaro.Utilities.GlobalCacheAll;
using Landaro.Utilities.GlobalCacheAll.Object;
using Z.BulkOperations;
using Landaro.MailService;
using ToolLib.service.defaults;
using ToolLib.extensions.datatable.exist;
using ToolLib.extensions.datatable.get;
using ToolLib.extensions.datatable.search.findrow;
using ToolLib.extensions.datatable.search.findrows;
using ToolLib.extensions.datatable.search.getrow;

namespace Landaro.Salg
{
    public partial class sales_order_form_dev
    {
        /// <summary>
        /// Reprices every data row in `gridLines`, using either the sales settings or the user's
        /// choices in a dialog. At the end it gives focus to the order list when
        /// `keep_focus_on_grid` is true, otherwise to `tbFakNavn`.
        /// </summary>
        private void upd_line_prices(bool keep_focus_on_grid)
        {
             grid_sales_order_list.Focus();
             
            //clear the tmp row..
            remove_tmp_row(true);

            // With no lines nothing happens at all, so the head totals at the end are not
            // recalculated either.
            if (gridLines.Rows.Count != 0)
            {
                // These setting flags act as defaults. In auto mode they are used as they are;
                // otherwise they become the dialog's initial checkbox states.
                bool cost_prices = sales_settings.upd_cost_prices_before_book;
                bool list_prices = sales_settings.upd_list_prices_before_book;
                bool sales_prices = sales_settings.upd_sales_prices_before_book;
                
                #region prompt

                DialogResult dlg_result = DialogResult.None;

                // Auto mode skips the dialog and behaves exactly as if the user had pressed OK
                // with the settings' flags.
                if (sales_settings.auto_upd_line_prices_before_book)
                {
                    dlg_result = DialogResult.OK;

                    gridLines.Refresh();
                }
                else
                {
                    var frmUpdLinePrices = new Prompt_upd_line_prices();

                    frmUpdLinePrices.cb_cost_price.Checked = cost_prices;

                    frmUpdLinePrices.cb_list_price.Checked = list_prices;

                    frmUpdLinePrices.cb_sales_price.Checked = sales_prices;

                    dlg_result = frmUpdLinePrices.ShowDialog();

                    // The checkbox states are read back after the dialog closes, whatever button
                    // was pressed, but they only matter when the result is OK.
                    cost_prices = frmUpdLinePrices.cb_cost_price.Checked;

                    list_prices = frmUpdLinePrices.cb_list_price.Checked;

                    sales_prices = frmUpdLinePrices.cb_sales_price.Checked;

                    frmUpdLinePrices.Dispose();
                }
                #endregion prompt

                // Any result other than OK skips repricing, but the focus change and head-total
                // recalculation below still run.
                if (dlg_result == DialogResult.OK)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);

                    _runWaitForm.settext1("Opdatere priserne på linjerne");

                    UltraGridBand BandZ = gridLines.DisplayLayout.Bands[0];
                    // Only data rows of the first band are walked; group-by and other non-data
                    // rows are skipped.
                    foreach (UltraGridRow rowZ in BandZ.GetRowEnumerator(GridRowType.DataRow))
                    {
                        // The grid's current values are parsed so the product values can be
                        // compared against them; a null or non-numeric cell parses as 0.
                        decimal cost_price = 0;
                        object Costobj = rowZ.Cells["VareKøbsPris"].Value;
                        decimal.TryParse(Convert.ToString(Costobj), out cost_price);

                        decimal list_price = 0;
                        object Listobj = rowZ.Cells["list_price"].Value;
                        decimal.TryParse(Convert.ToString(Listobj), out list_price);

                        decimal sales_price = 0;
                        object Salesobj = rowZ.Cells["Pris"].Value;
                        decimal.TryParse(Convert.ToString(Salesobj), out sales_price);
                        
                        // `int.TryParse` overwrites the -1 with 0 when the id text is not numeric,
                        // so the lookup below then uses id 0.
                        int iD = -1;
                        int.TryParse(rowZ.Cells["id"].Value.ToString(), out iD);

                        List<sales_line_data> list_line_data = null;
                        // The line is rebuilt as a typed object from the line table by id, and
                        // only the first element of the list is used from here on.
                        list_line_data = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], iD);

                        // Only lines of type 1 that have a product number are repriced; all other
                        // lines keep their values.
                        if(list_line_data[0].LinieType.Value == 1)
                        {
                            if (!string.IsNullOrEmpty(list_line_data[0].VareNr))
                            {
                                // One connection per line serves both the product lookup and the
                                // write-back of that line.
                                using (db_conn conn = new db_conn(Name))
                                {
                                    DataTable dtV = db_products_func.get_product_by_no(list_line_data[0].VareNr, false, conn.da, conn.cn);
                                    // When the product number is no longer found, the line is left
                                    // untouched and its markup is not recomputed.
                                    if (dtV.Rows.Count > 0)
                                    {
                                        List<DataColumn> columns_to_upd = new List<DataColumn>();
                                        decimal nul_value = 0.00M;
                                        // The cost price is replaced by `StdKost` only when it
                                        // differs and is non-zero, so a zero standard price never
                                        // wipes a value. For example, grid 80 with `StdKost` 85
                                        // becomes 85, while `StdKost` 0 keeps 80.
                                        if (cost_prices)
                                        {
                                            object StdKost_obj = dtV.Rows[0]["StdKost"];
                                            decimal StdKost = 0;
                                            decimal.TryParse(Convert.ToString(StdKost_obj), out StdKost);
                                            if (cost_price != StdKost && StdKost != 0)
                                            {
                                                list_line_data[0].VareKøbsPris = StdKost;
                                            }
                                        }
                                        // The list price takes the product's `StdKostDiscount`
                                        // under the same rule: only a differing, non-zero value
                                        // replaces it.
                                        if (list_prices)
                                        {
                                            object StdKost_obj = dtV.Rows[0]["StdKostDiscount"];
                                            decimal StdKost = 0;
                                            decimal.TryParse(Convert.ToString(StdKost_obj), out StdKost);
                                            if (list_price != StdKost && StdKost != 0)
                                            {
                                                list_line_data[0].list_price = StdKost;
                                            }
                                        }
                                        // The sales price takes `StdSalg` under the same rule, and
                                        // `PrisRV` is then derived from the resulting price.
                                        if (sales_prices)
                                        {
                                            object StdKost_obj = dtV.Rows[0]["StdSalg"];
                                            decimal StdKost = 0;
                                            decimal.TryParse(Convert.ToString(StdKost_obj), out StdKost);
                                            if (sales_price != StdKost && StdKost != 0)
                                            {
                                                list_line_data[0].Pris = StdKost;
                                            }
                                            // A positive price is run through the head-based RV
                                            // calculation; a null, zero or negative price is
                                            // copied into `PrisRV` as it is.
                                            if ((list_line_data[0].Pris != null) && (list_line_data[0].Pris > 0.00M))
                                            {
                                                order_calculate.calc_sales_line_price_RV(_head_list[0], list_line_data[0]);
                                            }
                                            else
                                            {
                                                list_line_data[0].PrisRV = list_line_data[0].Pris;
                                            }
                                        }

                                        // The markup is recomputed as a percentage over either the
                                        // cost price or the list price, as chosen by
                                        // `cal_avance_from`. Any other setting value leaves the
                                        // markup at 0.
                                        decimal avance_from_current_line_data = 0.00M;
                                        if(avance_from_current_line_data == nul_value)
                                        {
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if ((list_line_data[0].VareKøbsPris != null) && (list_line_data[0].VareKøbsPris > 0.00M))
                                                {
                                                    // For example, with `Pris` 150 and `VareKøbsPris`
                                                    // 100 the markup is (150/100 - 1) * 100 = 50. A null
                                                    // `Pris` counts as 0, which gives -100.
                                                    avance_from_current_line_data = (((((list_line_data[0].Pris ?? 0.00M) / list_line_data[0].VareKøbsPris) - 1) * 100)).Value;
                                                }
                                                else 
                                                {
                                                    // With no positive cost price to divide by, the
                                                    // markup is fixed at 100 instead of dividing by
                                                    // zero.
                                                    avance_from_current_line_data = 100.00M;
                                                }
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if ((list_line_data[0].list_price != null) && (list_line_data[0].list_price > 0.00M))
                                                {
                                                    // This uses the same formula as the cost case, but
                                                    // with the list price as the base.
                                                    avance_from_current_line_data = (((((list_line_data[0].Pris ?? 0.00M) / list_line_data[0].list_price) - 1) * 100)).Value;
                                                }
                                                else 
                                                {
                                                    avance_from_current_line_data = 100.00M;
                                                }
                                            }
                                        }

                                        // The markup is stored on every repriced line, even when
                                        // none of the three price flags was set.
                                        list_line_data[0].avance = avance_from_current_line_data;

                                        // Line totals are recalculated only after all price fields
                                        // and the markup are final, so that the line, excise and
                                        // VAT totals use the new values.
                                        order_calculate.calc_sales_line_total(list_line_data[0]);
                                        order_calculate.calc_sales_line_excise_total(_head_list[0], list_line_data[0]);
                                        order_calculate.calc_sales_line_vat_total(list_line_data[0], true);

                                        // The after-update handler is detached while the line is
                                        // copied back into the table, so that writing its cells
                                        // does not set off the grid's own per-cell recalculation.
                                        // It is reattached right after.
                                        gridLines.AfterCellUpdate -= new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                        // The grid row index is used as the table row index, so
                                        // the grid rows must stay in the same order as the table
                                        // rows. The row is only saved when the copy-back reports
                                        // success, and the save is keyed on the `id` column.
                                        if(list_converter.update_datatable_from_sales_line_list(list_line_data, _ds_lines, _line_table_name, rowZ.Index))
                                        {
                                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],rowZ.Index,1, true, "id", conn.cn);
                                        }

                                        gridLines.AfterCellUpdate += new CellEventHandler(grid_sales_lines_AfterCellUpdate);

                                        Line.Refresh();
                                    }
                                }
                            }
                        }
                    }
                    // The wait form is closed after the whole loop, not per line.
                    _runWaitForm.settext1("Priserne på linjerne er opdateret..", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // The order selected in `grid_sales_order_list` is reloaded by its id so the
                    // form shows the saved line values. This needs an active row there.
                    using (db_conn conn = new db_conn(Name))
                    {
                        int iD = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out iD);
                        get_date_one(iD, conn.da);
                    }
                }

                if (keep_focus_on_grid)
                    grid_sales_order_list.Focus();
                else
                    tbFakNavn.Focus();

                #region 2015-11-06

                // Head totals are recalculated from the updated lines on every path that had
                // lines, including a cancelled dialog.
                using (db_conn conn = new db_conn(Name))
                {
                    calc_head_totals(conn.cn);
                }

                #endregion
            }
        }

        #region getvaren
        
        /// <summary>
        /// Returns the first row in `_dtV` whose `VareNr` matches, or null when there is none or
        /// the filter throws. Single quotes are doubled so the number is valid inside the `Select`
        /// filter: `A'B` becomes `VareNr='A''B'`. A null number searches for an empty one.
        /// </summary>
        private DataRow GetVaren(string _vareNr, DataTable _dtV)
        {
            DataRow _drV = null;

            try
            {
                //Leter efter varenr.
                DataRow[] _drArr = _dtV.Select("VareNr='" + (_vareNr ?? string.Empty).Replace("'", "''") + "'");

                if (_drArr.Length > 0)
                {
                    _drV = _drArr[0];
                }
                else
                {
                    _drV = null;
                }
            }
            catch
            {
                _drV = null;
            }

            return _drV;
        }
            
        #endregion

        /// <summary>
        /// Parses the bottom discount text, where a non-numeric entry becomes 0. It then writes the
        /// value into both the head object and row 0 of the head table, saves that row by `Id` and
        /// recalculates the head totals.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            using (db_conn conn = new db_conn(Name))
            {
                int row_index = 0;
                string bund_rabat_text = tbBundRabatPct.Text;
                decimal bund_rabat_pct;
                decimal.TryParse(Convert.ToString(bund_rabat_text), out bund_rabat_pct);

                _head_list[0].BundRabatPct = bund_rabat_pct;
                _ds_head.Tables[_head_table_name].Rows[row_index]["BundRabatPct"] = bund_rabat_pct;
                _ds_head.EndInit();
                // `AcceptChanges` marks the dataset unchanged before the row is written explicitly
                // by index below.
                _ds_head.AcceptChanges();

                DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], row_index, 1, true, "Id", conn.cn);

                calc_head_totals(conn.cn);
            }
        }

        private void tbBundRabatPct_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The `create_mps` menu item is shown only when the `ModProduktion_2` license flag is set.
        /// If the item is missing, the indexer returns null; the resulting exception is logged and
        /// the menu still opens.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = true;
                }
                catch (Exception ex)
                {
                    // The log name is built from the current time with slashes, spaces and colons
                    // stripped or replaced, so it contains no path or separator characters.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", ex, "");
                }
            }
            else
            {
                try
                {
                    context_menu_lines.Items["create_mps"].Visible = false;
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved vis højreklik salg -faktura/ordre [false]!", ex, "");
                }
            }
        }

        private void create_mps_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a shortcut tooltip only while the mouse is over a cell of the `DeleteButton`
        /// column; over any other element it is hidden. Hiding first means moving between elements
        /// never leaves an old tooltip showing.
        /// </summary>
        private void gridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();

            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));
                if (currentCell != null && currentCell.Column.Key == "DeleteButton")
                {
                    infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    // The tooltip appears only after a 5000 ms delay.
                    ToolTipManager.InitialDelay = 5000;
                    ToolTipManager.SetUltraToolTip(gridLines, infoRow);
                    ToolTipManager.ShowToolTip(gridLines);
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

        private void gridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
        }

        private void gridLines_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
          
        }

        #region leverings

        /// <summary>
        /// Lays out the delivery combo with every column hidden, then shows only `delevery_name` at
        /// visible position 1. Clicking anywhere selects a single whole row.
        /// </summary>
        private void cb_delivery_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos_counter = 0;
            cb_delivery.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_delivery.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand BandZ = e.Layout.Bands[0];

            for (int i = 0; i <= BandZ.Columns.Count - 1; i++)
            {
                BandZ.Columns[i].Hidden = true;
                GridFilter.@default = BandZ.Columns[i];
            }
            pos_counter = pos_counter + 1;

            BandZ.Columns["delevery_name"].Header.Caption = "Leveringmåde";
            BandZ.Columns["delevery_name"].Width = 150;
            BandZ.Columns["delevery_name"].Header.VisiblePosition = pos_counter;
            BandZ.Columns["delevery_name"].Hidden = false;
            BandZ.Columns["delevery_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;


        }


        #endregion leverings
        private void gridLines_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer's `components` container only on an explicit dispose, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
