/*
 * Recalculates the prices, profit margin and totals of work-order lines on the work_order_2021
 * form, and adds two small helpers, one for employee names and one for grid navigation.
 * upd_line_prices works on the in-memory line objects of CurrentWo_TmpHeader. It refreshes the
 * chosen prices from the product table, recomputes each line through order_calculate, saves once,
 * and then refreshes the header totals and the list. BeregnLinje instead works on the active row
 * of grid_lines: it reads the cell texts, derives Pris and the margin, and writes the totals back
 * to cells and text boxes. BeregnLinje does work only when the shared cal_line flag is true on
 * entry, and it sets the flag back to true when done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Opgaver {
    public partial class work_order_2021 : Form {

        #region location 
        private void upd_line_prices(bool keep_focus_on_grid) {
            grid_list.Focus();

            // Called before the row count check, so that check sees the grid as it is after the
            // removal.
            Remove_tmp_line();

            if (grid_lines.Rows.Count != 0) {
                // Show prompt about updating cost,list and sales prices or not
                bool upd_cost_prce = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                bool upd_list_prce = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                bool upd_sales_prce = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;

                DialogResult result = DialogResult.None;
                using (Landaro.Functions.Prompt_upd_line_prices promp_upd_line_prices = new Landaro.Functions.Prompt_upd_line_prices()) {
                    promp_upd_line_prices.cb_cost_price.Checked = upd_cost_prce;
                    promp_upd_line_prices.cb_list_price.Checked = upd_list_prce;
                    promp_upd_line_prices.cb_sales_price.Checked = upd_sales_prce;
                    result = promp_upd_line_prices.ShowDialog();
                    upd_cost_prce = promp_upd_line_prices.cb_cost_price.Checked;
                    upd_list_prce = promp_upd_line_prices.cb_list_price.Checked;
                    upd_sales_prce = promp_upd_line_prices.cb_sales_price.Checked;
                }

                // Any result other than OK skips the update, but the focus change, header totals
                // and list refresh below still run.
                if (result == DialogResult.OK) {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    // The try/finally closes and disposes the wait form even if a product lookup
                    // or SaveChanges throws.
                    try {
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                    _runWaitForm.settext1("Opdatere priserne på linjerne");

                    UltraGridBand band = grid_lines.DisplayLayout.Bands[0];

                    // Each line object is changed in place. Only product lines (LinieType 1) that
                    // have a product number are touched, and a line whose number finds no product
                    // row is left as it was.
                    foreach (var line in CurrentWo_TmpHeader.WoLineTmp) {
                        if (line.LinieType.Value == 1) {                         // Varelinje
                            if (!string.IsNullOrEmpty(line.VareNr)) {
                                // A new connection is opened and disposed for each line, so a work
                                // order with 30 product lines runs 30 separate lookups.
                                using (Landaro.DAL.db_conn dbconn = new Landaro.DAL.db_conn(this.Name)) {
                                    DataTable product_table = Landaro.DAL.db_products_func.get_product_by_no(line.VareNr, false, dbconn.da, dbconn.cn);
                                    if (product_table.Rows.Count > 0) {
                                        List<DataColumn> tmp_col = new List<DataColumn>();

                                        // upd cost_price
                                        if (upd_cost_prce) {
                                            object col_val = product_table.Rows[0]["StdKost"];
                                            decimal DbValue;
                                            // A value that does not parse leaves DbValue at 0, and
                                            // the check below then keeps the line's current price,
                                            // just as it does for a stored 0.
                                            decimal.TryParse(Convert.ToString(col_val), out DbValue);

                                            if (line.VareKøbsPris != DbValue && DbValue != 0)
                                                line.VareKøbsPris = DbValue;
                                        }

                                        // upd list_price
                                        if (upd_list_prce) {
                                            object col_val = product_table.Rows[0]["StdKostDiscount"];
                                            decimal DbValue;
                                            decimal.TryParse(Convert.ToString(col_val), out DbValue);
                                            if (line.list_price != DbValue && DbValue != 0)
                                                line.list_price = DbValue;
                                        }

                                        // upd sales_price
                                        if (upd_sales_prce) {
                                            object col_val = product_table.Rows[0]["StdSalg"];
                                            decimal DbValue;
                                            decimal.TryParse(Convert.ToString(col_val), out DbValue);
                                            if (line.PrisRV != DbValue && DbValue != 0) {
                                                line.PrisRV = DbValue;
                                                // Pris is PrisRV divided by CustomerCurrencyRate /
                                                // 100. With PrisRV 750 and a rate of 750 it becomes
                                                // 750 / 7.5 = 100.00, rounded half away from zero.
                                                line.Pris = Math.Round(DbValue / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }
                                        }

                                        // calc avance
                                        decimal disc_pct = 0.00m;
                                        if (disc_pct == 0.00m) {
                                            // The margin is the percentage by which PrisRV exceeds
                                            // the base price. PrisRV 125 over a cost of 100 gives
                                            // 25, and a base of 0 or less gives 100. A
                                            // cal_avance_from value other than the two names
                                            // leaves the margin at 0.
                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") {
                                                if (line.VareKøbsPris > 0.00m)
                                                    disc_pct = ((line.PrisRV / line.VareKøbsPris) - 1) * 100;
                                                else
                                                    disc_pct = 100.00m;
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") {
                                                if (line.list_price > 0.00m)
                                                    disc_pct = ((line.PrisRV / line.list_price) - 1) * 100;
                                                else
                                                    disc_pct = 100.00m;
                                            }
                                        }
                                        line.avance = disc_pct;

                                        // These three calls rebuild the line total, excise and VAT
                                        // from the updated prices; the excise call also takes the
                                        // header.
                                        order_calculate.calc_workorder_line_total(line);
                                        order_calculate.calc_workorder_line_excise_total(CurrentWo_TmpHeader, line);
                                        order_calculate.calc_workorder_vat_total(line, true);
                                    }
                                }
                            }
                        }
                    }

                    // One save after the loop writes all changed lines together. If a lookup
                    // throws, the loop stops and this save is not reached.
                    WorkOrdersContext.SaveChanges();

                    _runWaitForm.settext1("Priserne på linjerne er opdateret..", 200);
                    } finally {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    }
                }

                if (keep_focus_on_grid)
                    grid_list.Focus();
                else
                    tbFakNavn.Focus();

                // Header totals and the work-order list are refreshed whenever the grid had rows,
                // whether or not any prices were changed.
                Calc_and_upd_header_total("upd_line_prices");
				refresh_wo_listview(true, true, "ToolClick_refresh", true);
            }
        }

        /// <summary>
        /// Returns the Username of the employee in list_employees with the given Id. It returns an
        /// empty string when that name is null or empty, or when anything fails, including when no
        /// employee matches (FirstOrDefault yields null and the property access throws).
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId) {
            string retVal = "";
            try {
                string requestedMedarbejderUserName =
                    this.list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault().Username;
                if (!string.IsNullOrEmpty(requestedMedarbejderUserName)) {
                    retVal = requestedMedarbejderUserName;
                }
            } catch { retVal = ""; }

            return retVal;
        }

        /// <summary>
        /// Walks band 0 of grid_lines by falling visible position, starting with last_col_start
        /// itself, and returns the key of the first column that exists, is not hidden and is a tab
        /// stop. For example, if the start column at position 10 is hidden and position 9 holds a
        /// visible tab-stop column, that column's key is returned.
        /// </summary>
        private string find_last_line_column(string last_col_start) {
            UltraGridBand band = grid_lines.DisplayLayout.Bands[0];
            string last_col = last_col_start;
            int cur_col_index = band.Columns[last_col].Index;
            int curr_col_VisPos = band.Columns[last_col].Header.VisiblePosition;

            bool see_if_visible_col = false;
            while (see_if_visible_col == false) {
                foreach (UltraGridColumn col in band.Columns) {
                    // When no column has the current position, last_col keeps its previous key,
                    // which is tested again before the position moves down.
                    if (col.Header.VisiblePosition == curr_col_VisPos) {
                        cur_col_index = col.Index;
                        last_col = band.Columns[cur_col_index].Key.ToString();
                        break;
                    }
                }

                if (band.Columns.Exists(last_col) && !band.Columns[last_col].Hidden && band.Columns[last_col].TabStop)
                    see_if_visible_col = true;

                curr_col_VisPos--;
            }

            return last_col;
        }

        /// <summary>
        /// Recalculates the active row of grid_lines from its cells. _approach decides whether the
        /// stored margin sets the price (static_from_avance) or the price sets the margin
        /// (static_from_price). Nothing happens without an active row.
        /// </summary>
        private void BeregnLinje(cal_line_approach _approach) {
            decimal Avance = 0.00m;
            decimal DbAntal = 0.00m;
            decimal PrisRV = 0.00m;
            decimal DbPris = 0.00m;
            decimal VareKøbsPris = 0.00m;
            decimal DbAvance = 0.00m;
            decimal DbList_price = 0.00m;
            decimal DbAfgiftPrEnhed = 0.00m;

            decimal LinjeAfgift_belob = 0.00m;
            decimal LinjeAfgift_Belob_TP = 0.00m;
            decimal LinjeAfgift_Belob_TB = 0.00m;
            decimal LinjeAfgift_moms_belob = 0.00m;
            decimal DbMomsProcent = 0.00m;
            int ItemVatCode = -1;

            decimal RabatPct = 0.00m;
            decimal MomsProcent = 0.00m;

            if (grid_lines.ActiveRow != null) {
                // Beregn hvis det ikke er tomme linjer og drop involler af hensyn til beregning
                try {
                    // Runs only when Antal and PrisRV have text and cal_line is true. cal_line is
                    // cleared here, so a nested call made while the cells below are being written
                    // does nothing.
                    if (grid_lines.ActiveRow.Cells["Antal"].Text != "" && grid_lines.ActiveRow.Cells["PrisRV"].Text != "" && cal_line) {
                        cal_line = false;

                        try {
                            // Missing or non-numeric discount text resets the cell to 0. Any
                            // failure in this block is logged and the calculation carries on.
                            if (grid_lines.ActiveRow.Cells["RabatPct"].Text != "" && ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["RabatPct"].Text)) {
                                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out RabatPct);
                            } else grid_lines.ActiveRow.Cells["RabatPct"].Value = RabatPct;


                            // For an empty cell the locals still hold their defaults, so these
                            // resets write 0, or -1 for VareMomsKode. The Pris reset also writes
                            // 0, because PrisRV is still zero at this point.
                            if (grid_lines.ActiveRow.Cells["Antal"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Antal"].Text)) grid_lines.ActiveRow.Cells["Antal"].Value = DbAntal;

                            if (grid_lines.ActiveRow.Cells["PrisRV"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["PrisRV"].Text)) {
                                grid_lines.ActiveRow.Cells["PrisRV"].Value = DbPris;
                                grid_lines.ActiveRow.Cells["Pris"].Value = PrisRV;
                            }
                            if (grid_lines.ActiveRow.Cells["VareKøbsPris"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text)) grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = VareKøbsPris;

                            if (grid_lines.ActiveRow.Cells["Avance"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Avance"].Text)) grid_lines.ActiveRow.Cells["Avance"].Value = DbAvance;
                            if (grid_lines.ActiveRow.Cells["list_price"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["list_price"].Text)) grid_lines.ActiveRow.Cells["list_price"].Value = DbList_price;
                            if (grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text)) grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = DbAfgiftPrEnhed;

                            if (grid_lines.ActiveRow.Cells["MomsPct"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["MomsPct"].Text)) grid_lines.ActiveRow.Cells["MomsPct"].Value = MomsProcent;
                            if (grid_lines.ActiveRow.Cells["VareMomsKode"].Text == "" && !ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareMomsKode"].Text)) grid_lines.ActiveRow.Cells["VareMomsKode"].Value = ItemVatCode;
                        } catch (Exception ex) {
                            // The time stamp passed to the log has its slashes and spaces replaced
                            // with underscores and its colons removed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", ex, "");
                        }

                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out DbAntal);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Text, out PrisRV);
                        // Pris is recomputed from PrisRV on every pass; for example, PrisRV 500 at
                        // a rate of 250 gives 500 / 2.5 = 200.00.
                        DbPris = Math.Round((PrisRV / (decimal)(CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                        grid_lines.ActiveRow.Cells["Pris"].Value = DbPris;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text, out VareKøbsPris);

                        decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Text, out DbList_price);
                        // Excise, VAT percentage and VAT code are parsed from the cell values
                        // rather than the cell texts.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out DbAfgiftPrEnhed);

                        decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out MomsProcent);
                        int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out ItemVatCode);

                        decimal tmp_cal_avance_comp_base = 0.00m;
                        // When UseCalcLineProfit is true, the header's own price type overrides
                        // the global cal_avance_from. A price type name other than the two shown
                        // leaves the base at 0.
                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value) {
                            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                                tmp_cal_avance_comp_base = VareKøbsPris;
                            else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                                tmp_cal_avance_comp_base = DbList_price;
                        } else {
                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                tmp_cal_avance_comp_base = VareKøbsPris;
                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                tmp_cal_avance_comp_base = DbList_price;
                        }

                        // With a base of 0 the margin cell is set to 0 and neither approach runs.
                        if (tmp_cal_avance_comp_base != 0.00m) {
                            if (_approach == cal_line_approach.static_from_avance) {
                                decimal.TryParse(Convert.ToString(grid_lines.ActiveRow.Cells["Avance"].Text), out Avance);
                                // Price from margin: a base of 80 with Avance 25 gives 80 * 1.25 =
                                // 100.00.
                                decimal parameter_cal_avance_price = Math.Round((tmp_cal_avance_comp_base * (1 + Avance / 100)), 2, MidpointRounding.AwayFromZero);

                                decimal Abs_diff = Math.Abs(parameter_cal_avance_price - PrisRV);
                                // A difference under 0.02 keeps the typed PrisRV, so an entered
                                // 100.01 is not overwritten by a computed 100.00. Larger
                                // differences replace PrisRV, and the new value feeds the totals
                                // below.
                                if (Abs_diff < 0.02m)
                                    parameter_cal_avance_price = PrisRV;
                                else
                                    PrisRV = parameter_cal_avance_price;

                                grid_lines.ActiveRow.Cells["PrisRV"].Value = parameter_cal_avance_price;
                                decimal tmp_cal_avance_comp_sales_price = Math.Round(parameter_cal_avance_price / (decimal)(CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                grid_lines.ActiveRow.Cells["Pris"].Value = tmp_cal_avance_comp_sales_price;
                                DbPris = tmp_cal_avance_comp_sales_price;
                            }

                            if (_approach == cal_line_approach.static_from_price) {
                                decimal.TryParse(Convert.ToString(grid_lines.ActiveRow.Cells["Avance"].Value), out Avance);
                                // Margin from price, kept to five decimals: PrisRV 100 over a base
                                // of 80 gives (1.25 - 1) * 100 = 25.00000. PrisRV and Pris are
                                // left as they are.
                                decimal tmp_new_parameter_cal_avance_calc = Math.Round(((PrisRV / tmp_cal_avance_comp_base) - 1) * 100m, 5, MidpointRounding.AwayFromZero);
                                grid_lines.ActiveRow.Cells["Avance"].Value = tmp_new_parameter_cal_avance_calc;
                            }
                        } else // if they own base is 0
                          {
                            grid_lines.ActiveRow.Cells["Avance"].Value = 0.00m;
                        }

                        // Calculate
                        // calculate line total amount
                        decimal excl_VAT_LCY = 0.00m;
                        decimal excl_VAT_FCY = 0.00m;
                        // CalcTotalLine fills the two totals excluding VAT from quantity, both
                        // prices and discount; below, excl_VAT_LCY goes to Ialt and excl_VAT_FCY
                        // to IaltRV.
                        GlobalFunctionsFunc.CalcTotalLine(DbAntal, DbPris, PrisRV, RabatPct, ref excl_VAT_LCY, ref excl_VAT_FCY);

                        // calculate line excise tax
                        LinjeAfgift_belob = Math.Round(DbAfgiftPrEnhed, 2, MidpointRounding.AwayFromZero);

                        LinjeAfgift_Belob_TP = 0.00m;
                        LinjeAfgift_Belob_TB = 0.00m;
                        LinjeAfgift_moms_belob = 0.00m;
                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(DbAntal, LinjeAfgift_belob, CustomerCurrencyRate, CustomerCurrency, ref LinjeAfgift_Belob_TP, ref LinjeAfgift_Belob_TB, ref LinjeAfgift_moms_belob);


                        decimal LinjeMomsBelob_TP = 0.00m;
                        decimal LinjeMomsBelob_TB = 0.00m;
                        decimal LinjeMomsBelob = 0.00m;
                        decimal LinjeMomsProcent = 0.00m;
                        // Of the VAT outputs, only LinjeMomsBelob is displayed, in
                        // tbLinjeMomsBelob.
                        GlobalFunctionsFunc.CalcVatAmountSalesItem(excl_VAT_LCY, excl_VAT_FCY,
                                                        LinjeAfgift_Belob_TB, LinjeAfgift_moms_belob,
                                                        ItemVatCode, MomsProcent,
                                                        ref LinjeMomsBelob_TP, ref LinjeMomsBelob_TB,
                                                        ref LinjeMomsBelob, ref LinjeMomsProcent);

                        grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = LinjeAfgift_Belob_TP;
                        grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = LinjeAfgift_belob;
                        grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = LinjeAfgift_Belob_TB;
                        grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = LinjeAfgift_moms_belob;
                        // The displayed format comes from the inner ToString("#,##0.00"): grouped
                        // thousands and two decimals, such as 1,234.50 under a culture that groups
                        // with commas.
                        tbAfgiftPrEnhed.Text = string.Format("{0:F2}", LinjeAfgift_Belob_TP.ToString("#,##0.00"));
                        tbAfgiftPrLinje.Text = string.Format("{0:F2}", LinjeAfgift_Belob_TB.ToString("#,##0.00"));

                        grid_lines.ActiveRow.Cells["IaltRV"].Value = excl_VAT_FCY;
                        grid_lines.ActiveRow.Cells["Ialt"].Value = excl_VAT_LCY;
                        tbLinjeSubtotal.Text = string.Format("{0:F2}", excl_VAT_FCY.ToString("#,##0.00"));
                        // The VAT-liable figure shown is excl_VAT_FCY plus LinjeAfgift_moms_belob.
                        tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (excl_VAT_FCY + LinjeAfgift_moms_belob).ToString("#,##0.00"));
                        tbLinjeMomsBelob.Text = string.Format("{0:F2}", LinjeMomsBelob.ToString("#,##0.00"));
                        // The percentage shown is the one read from the MomsPct cell, not the
                        // LinjeMomsProcent returned above.
                        tbLinjeMomsProcent.Text = string.Format("{0:F2}", MomsProcent.ToString("#,##0.00"));

                        // cal_line is set back here only on success. The outer catch sets it back
                        // when anything above throws, so a failure cannot leave recalculation
                        // switched off.
                        cal_line = true;
                    }
                } catch { cal_line = true; }
            }
        }
        #endregion
    }
}
