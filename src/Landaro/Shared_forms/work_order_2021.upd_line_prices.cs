/*
 * Recalculates the prices, markup and totals of work-order lines, both in bulk from the product
 * register and one line at a time from either the active grid row or a line entity.
 * upd_line_prices asks which of cost, list and sales price to refresh, copies the chosen non-zero
 * product prices onto each product line, recomputes that line's markup and totals, saves the
 * context, then recalculates the header and refreshes the list. BeregnLinje and CalcLineFromEntity
 * share one pricing rule: a basis price chosen by the header or by the global setting, a
 * price-or-markup approach, and a 0.12 tolerance. Both use the shared cal_line flag so that a call
 * made while one is running does nothing. find_last_line_column and GetMedarbejderUserNameFromId
 * are small grid and employee lookups.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Runs only when the line grid has rows. The temporary line is removed first, so only
        /// stored lines are repriced. The focus, header total and list refresh at the end run
        /// whether the dialog was confirmed or cancelled.
        /// </summary>
        private void upd_line_prices(bool keep_focus_on_grid)
        {
            grid_list.Focus();
            RemoveTmpLine(false);
            if (grid_lines.Rows.Count!=0)
            {
                
                // The three checkbox defaults come from the sales settings. What the user ticks in
                // the dialog overrides them for this run only, and the settings are not written
                // back.
                bool basis_cost_price = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                bool basis_list_price = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                bool basis_sales_price = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;
                var result = DialogResult.None;
                using (var frm = new Landaro.Functions.Prompt_upd_line_prices())
                {
                    frm.cb_cost_price.Checked = basis_cost_price;
                    frm.cb_list_price.Checked = basis_list_price;
                    frm.cb_sales_price.Checked = basis_sales_price;
                    // The checkbox states are read back after ShowDialog returns but before the
                    // form is disposed, because the controls are gone once the using block ends.
                    result = frm.ShowDialog();
                    basis_cost_price = frm.cb_cost_price.Checked;
                    basis_list_price = frm.cb_list_price.Checked;
                    basis_sales_price = frm.cb_sales_price.Checked;
                }
                if (result == DialogResult.OK)
                {
                    // The wait form is created before the try, and its close and dispose sit in
                    // finally. It is therefore removed even if a product lookup or a calculation
                    // throws partway through the loop.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    try {
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                    _runWaitForm.settext1("Opdatere priserne på linjerne");
                    UltraGridBand ultraGridBand1 = this.grid_lines.DisplayLayout.Bands[0];
                    // Only lines with LinieType 1 and a non-empty VareNr are repriced. All other
                    // lines, and lines whose product number is not found, keep their stored prices
                    // and totals untouched.
                    foreach (var item in CurrentWo_TmpHeader.WoLineTmp)
                    {
                        if (item.LinieType.Value == 1)
                        {
                            if (!string.IsNullOrEmpty(item.VareNr))
                            {
                                // A new db_conn is opened and disposed for each qualifying line,
                                // so a work order with many product lines makes that many
                                // connection round-trips.
                                using (var dbc = new db_conn(this.Name))
                                {
                                    System.Data.DataTable dtProduct = db_products_func.get_product_by_no(item.VareNr, false, dbc.da, dbc.cn);
                                    if (dtProduct.Rows.Count > 0)
                                    {
                                        List<System.Data.DataColumn> errors = new List<System.Data.DataColumn>();
                                        if (basis_cost_price)
                                        {
                                            // If the product's value is null or not a number,
                                            // TryParse sets the result to 0, and the zero check
                                            // below then leaves the line's price alone. A product
                                            // with no price cannot wipe out a price already on the
                                            // line.
                                            object objc = dtProduct.Rows[0]["StdKost"]; decimal cost_price= decimal.MinValue; decimal.TryParse(Convert.ToString(objc), out cost_price);
                                            // The value is compared before it is rounded to 5
                                            // decimals. A product price of 10.123456 therefore
                                            // differs from a stored 10.12346 and is written again
                                            // as 10.12346.
                                            if (item.VareKøbsPris != cost_price && cost_price != 0 ) item.VareKøbsPris = Math.Round(cost_price, 5, MidpointRounding.AwayFromZero);
                                        }
                                        if (basis_list_price)
                                        {
                                            object objc = dtProduct.Rows[0]["StdKostDiscount"]; decimal list_price= decimal.MinValue; decimal.TryParse(Convert.ToString(objc), out list_price);
                                            if (item.list_price != list_price && list_price != 0 ) item.list_price = Math.Round(list_price, 5, MidpointRounding.AwayFromZero);
                                        }
                                        if (basis_sales_price)
                                        {
                                            object objc = dtProduct.Rows[0]["StdSalg"]; decimal sales_price = decimal.MinValue; decimal.TryParse(Convert.ToString(objc), out sales_price);
                                            // Unlike cost and list price, the sales price is
                                            // stored unrounded in PrisRV. Pris is derived from it
                                            // using the customer currency rate as a percentage,
                                            // rounded to 2 places. With a rate of 745, a sales
                                            // price of 100 gives 100 / 7.45 = 13.42.
                                            if (item.PrisRV != sales_price && sales_price != 0)
                                            {
                                                item.PrisRV = sales_price;
                                                item.Pris = Math.Round(sales_price / ((CustomerCurrencyRate) / 100), 2, MidpointRounding.AwayFromZero);
                                            }   
                                        }
      
                                        // The markup is rebuilt from the line's current prices,
                                        // whether or not any price changed. When the price-type
                                        // value is neither of the two cases, the switch matches
                                        // nothing and the markup becomes 0.
                                        decimal avance = 0.00M;
                                        switch (CurrentWo_TmpHeader.UseCalcLineProfit.Value ? CurrentWo_TmpHeader.CalcLineProfitPriceType : Landaro.Parameters.sales_settings.cal_avance_from)
                                        {
                                            case "cost_price":
                                                // The markup is the sales price over the basis price
                                                // minus one, as a percentage. For example, PrisRV
                                                // 150 over cost 100 gives (1.5 - 1) * 100 = 50. A
                                                // basis of zero or below yields a fixed 100 instead
                                                // of a division.
                                                if (item.VareKøbsPris > 0.00M) { avance = item.PrisRV / item.VareKøbsPris - 1; avance = avance * 100; }
                                                else avance = 100.00M;
                                                break;
                                            case "list_price":
                                                if (item.list_price > 0.00M) { avance = item.PrisRV / item.list_price - 1; avance = avance * 100; }
                                                else avance = 100.00M;
                                                break;

                                        }
                                        item.avance = Math.Round(avance, 5, MidpointRounding.AwayFromZero);
                                        // Line totals, excise and VAT are recomputed only for
                                        // lines that matched a product. They run after the new
                                        // prices and markup are on the item.
                                        Landaro.Utilities.order_calculate.calc_workorder_line_total(item);
                                        Landaro.Utilities.order_calculate.calc_workorder_line_excise_total(CurrentWo_TmpHeader, item);
                                        Landaro.Utilities.order_calculate.calc_workorder_vat_total(item, true);
                                    }
                                }
                            }
                        }
                    }
                    // Changes are saved once, after every line has been processed, not per line.
                    SaveWorkOrderContext();
                    _runWaitForm.settext1("Priserne på linjerne er opdateret..", 200);
                    } finally {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    }
                }
                if (keep_focus_on_grid) this.grid_list.Focus();
                else this.tbFakNavn.Focus();

                Calc_and_upd_header_total("upd_line_prices");
                refresh_wo_listview(true, true, "ToolClick_refresh", true);

            }
        }
       
        /// <summary>
        /// Returns the username of the employee with the given id, or an empty string. If no
        /// employee matches, FirstOrDefault yields null and reading Username throws. The catch
        /// turns that into the empty result, as it does for a null or empty username.
        /// </summary>
        private string GetMedarbejderUserNameFromId(int _medarbejderId)
        {
            string userName = "";
            try
            {
                string mpuserName = list_employees.Where(emp => emp.Id == _medarbejderId).FirstOrDefault().Username;
                if (!string.IsNullOrEmpty(mpuserName))
                {
                    userName = mpuserName;
                }
            }
            catch
            {
                userName = "";
            }
            return (userName);
        }

        #region Beregn

        /// <summary>
        /// Starting from the visible position of the given column, this walks leftward one position
        /// at a time. It returns the first column key found that is visible and has TabStop set. If
        /// the starting column qualifies, it is returned as is.
        /// </summary>
        private string find_last_line_column(string last_col_start)
        {
            UltraGridBand ultraGridBand1 = this.grid_lines.DisplayLayout.Bands[0];
            string last_col = last_col_start;
            int last_col_index = ultraGridBand1.Columns[last_col].Index;
            int last_col_pos = ultraGridBand1.Columns[last_col].Header.VisiblePosition;
            bool endloop = false;
            while (!endloop)
            {
                // Finds the column whose header currently sits at last_col_pos. If no column has
                // that position, last_col keeps the key found in the previous pass, and that
                // column is tested again.
                foreach (UltraGridColumn item in ultraGridBand1.Columns)
                {
                    if (item.Header.VisiblePosition == last_col_pos)
                    {
                        last_col_index = item.Index;
                        last_col = ultraGridBand1.Columns[last_col_index].Key.ToString();
                        break;
                    }
                }
                if (ultraGridBand1.Columns.Exists(last_col) && ultraGridBand1.Columns[last_col].Hidden == false && ultraGridBand1.Columns[last_col].TabStop == true) endloop = true;
                last_col_pos = last_col_pos - 1;
            }

            return last_col;
        }

        /// <summary>
        /// Recalculates the active grid row in place. It reads quantity, prices, discount, excise
        /// and VAT from the cells, derives the price or the markup depending on _approach, then
        /// writes the line, excise and VAT totals back to the row. When UpdateControls is set, it
        /// also writes them to the line summary text boxes.
        /// </summary>
        private void BeregnLinje(Landaro.Utilities.cal_line_approach _approach, bool UpdateControls)
         {
            decimal rabat_procent = 0.00M; decimal querry_antal = 0.00M; decimal querry_pris_rv = 0.00M; decimal pris_gg = 0.00M; decimal cost_price_gg = 0.00M; decimal avance = 0.00M;
            decimal list_price = 0.00M; decimal afgift_pr_enhed = 0.00M; decimal moms_pct = 0.00M;
            int moms_kode = -1;
            if (grid_lines.ActiveRow != null)
            {
                try
                {
                    // Work happens only when quantity and sales price have text and no other
                    // calculation is running. cal_line is cleared for the duration and restored on
                    // every path, including the outer catch.
                    if (grid_lines.ActiveRow.Cells["Antal"].Text != "" && grid_lines.ActiveRow.Cells["PrisRV"].Text != "" && cal_line == true)
                    {
                        cal_line = false;
                        try
                        {
                            // A numeric discount is kept. Anything else resets the discount cell
                            // to 0, and 0 is then used in the calculation.
                            if (grid_lines.ActiveRow.Cells["RabatPct"].Text != "" && ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["RabatPct"].Text)) decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out rabat_procent);
                            else grid_lines.ActiveRow.Cells["RabatPct"].Value = rabat_procent;
                            if (grid_lines.ActiveRow.Cells["Antal"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Antal"].Text)) grid_lines.ActiveRow.Cells["Antal"].Value = querry_antal;
                            if (grid_lines.ActiveRow.Cells["PrisRV"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["PrisRV"].Text))
                            {
                                grid_lines.ActiveRow.Cells["PrisRV"].Value = querry_pris_rv;
                                grid_lines.ActiveRow.Cells["Pris"].Value = pris_gg;
                            }
                            // Each empty cell is filled with that field's default: 0 for amounts
                            // and percentages, and -1 for the VAT code. The cells are then read
                            // back below with defined values.
                            if (grid_lines.ActiveRow.Cells["VareKøbsPris"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text)) grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = cost_price_gg;
                            if (grid_lines.ActiveRow.Cells["Avance"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["Avance"].Text)) grid_lines.ActiveRow.Cells["Avance"].Value = avance;
                            if (grid_lines.ActiveRow.Cells["list_price"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["list_price"].Text)) grid_lines.ActiveRow.Cells["list_price"].Value = list_price;
                            if (grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Text)) grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = afgift_pr_enhed;
                            if (grid_lines.ActiveRow.Cells["MomsPct"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["MomsPct"].Text)) grid_lines.ActiveRow.Cells["MomsPct"].Value = moms_pct;
                            if (grid_lines.ActiveRow.Cells["VareMomsKode"].Text == "" && !ToolLib.ToolCase.IsNumeric(grid_lines.ActiveRow.Cells["VareMomsKode"].Text)) grid_lines.ActiveRow.Cells["VareMomsKode"].Value = moms_kode;
                        }
                        catch (Exception c) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs BeregnLinje (#_discount_pct)", c, ""); }
                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out querry_antal);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Text, out querry_pris_rv);
                        // Pris is always recomputed from PrisRV before either approach runs. Even
                        // with no markup basis, the currency-converted price stays in step with
                        // the entered price.
                        pris_gg = Math.Round(querry_pris_rv / ((CustomerCurrencyRate) / 100), 2, MidpointRounding.AwayFromZero);
                        grid_lines.ActiveRow.Cells["Pris"].Value = pris_gg;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["VareKøbsPris"].Text, out cost_price_gg);
                        decimal.TryParse(grid_lines.ActiveRow.Cells["list_price"].Text, out list_price);
                        // Excise, VAT percentage and VAT code are read from the cell Value rather
                        // than the Text. A null Value throws here, and the outer catch then ends
                        // the call with cal_line restored and nothing written.
                        decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value.ToString(), out afgift_pr_enhed);
                        
                        decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out moms_pct);
                        int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Value.ToString(), out moms_kode);
                        decimal calc_price = 0.00M;
                        // The markup basis comes from the work-order header when it has its own
                        // profit setting, otherwise from the global sales setting. A basis value
                        // other than cost_price or list_price leaves calc_price at 0.
                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                        {
                            switch (CurrentWo_TmpHeader.CalcLineProfitPriceType)
                            {

                                case "cost_price":
                                    calc_price = cost_price_gg; break;
                                case "list_price":
                                    calc_price = list_price; break;
                            }
                        }
                        else
                        {
                            switch (Landaro.Parameters.sales_settings.cal_avance_from)
                            {
                                case "cost_price":
                                    calc_price = cost_price_gg; break;
                                case "list_price":
                                    calc_price = list_price; break;

                            }
                        }
                        if (calc_price != 0)
                        {
                            // In the price approach, the price is rebuilt from basis and markup,
                            // and the entered price wins if it is within 0.12 of it. For example,
                            // cost 100 and markup 25 give 125.00. An entered 125.10 differs by
                            // 0.10 and is kept, while an entered 130 is replaced by 125.00.
                            if (_approach == Landaro.Utilities.cal_line_approach.price)
                            {
                                decimal.TryParse(Convert.ToString(grid_lines.ActiveRow.Cells["Avance"].Text), out avance);
                                decimal old_pris_rv= Math.Round(calc_price * (1 + avance / 100), 2, MidpointRounding.AwayFromZero);
                                decimal old_pris_rv_rounded = Math.Abs(old_pris_rv - querry_pris_rv);
                                if (old_pris_rv_rounded < 0.12M) old_pris_rv = querry_pris_rv;
                                else querry_pris_rv = old_pris_rv;
                                grid_lines.ActiveRow.Cells["PrisRV"].Value = old_pris_rv;
                                decimal new_pris = Math.Round(old_pris_rv / ((CustomerCurrencyRate) / 100), 2, MidpointRounding.AwayFromZero);
                                grid_lines.ActiveRow.Cells["Pris"].Value = new_pris;
                                pris_gg = new_pris;
                            }
                            // In the avance approach, the markup is recomputed from the entered
                            // price, rounded to 5 places. For example, PrisRV 130 on a basis of
                            // 100 gives ((130 / 100) - 1) * 100 = 30.
                            if (_approach == Landaro.Utilities.cal_line_approach.avance)
                            {
                                decimal.TryParse(Convert.ToString(grid_lines.ActiveRow.Cells["Avance"].Value), out avance);
                                decimal new_avance = Math.Round(((querry_pris_rv / calc_price) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                grid_lines.ActiveRow.Cells["Avance"].Value = new_avance;
                            }
                        }
                        else
                        {
                            // With no usable basis price, the markup is forced to 0 and the
                            // entered prices are left as they are.
                            grid_lines.ActiveRow.Cells["Avance"].Value = 0.00M;
                        }
                        try
                        {
                            decimal Ialt = 0.00M;
                            decimal IaltRV = 0.00M;
                            decimal AfgiftPrLine = 0.00M;
                            decimal AfgiftPrLineRV = 0.00M;
                            decimal linje_MomsBelob = 0.00M;
                            decimal linje_MomsBelobRV = 0.00M;
                            int current_Id = 0;
                            int.TryParse(grid_lines.ActiveRow.Cells["Id"].Text, out current_Id);
                            // The line totals use the quantity, the currency-converted price, the
                            // entered price and the discount. They are then passed on to the VAT
                            // calculation together with the excise results.
                            Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine(querry_antal, pris_gg, querry_pris_rv, rabat_procent, ref Ialt, ref IaltRV);
                            // The excise per unit is rounded to 2 places before use, and that
                            // rounded value is what gets written back to AfgiftPrEnhedRV.
                            decimal AfgiftPrEnhedRV = Math.Round(afgift_pr_enhed, 2, MidpointRounding.AwayFromZero);
                            decimal AfgiftPrEnhed = 0.00M;
                            decimal linje_AfgiftBelob = 0.00M;
                            decimal AfgiftLine_MomsBelobRV = 0.00M;
                            Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(querry_antal, AfgiftPrEnhedRV, CustomerCurrencyRate, CustomerCurrency, ref AfgiftPrEnhed, ref linje_AfgiftBelob, ref AfgiftLine_MomsBelobRV);
                            Landaro.Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(Ialt, IaltRV, linje_AfgiftBelob, AfgiftLine_MomsBelobRV, moms_kode, moms_pct, ref AfgiftPrLine, ref AfgiftPrLineRV, ref linje_MomsBelob, ref linje_MomsBelobRV);

                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = AfgiftPrEnhed;
                            grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = AfgiftPrEnhedRV;
                            grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = linje_AfgiftBelob;
                            // AfgiftPrLineRV receives the excise amount that the VAT step treats
                            // as VAT-liable. The same value is added to IaltRV for the VAT-liable
                            // amount shown in the summary.
                            grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = AfgiftLine_MomsBelobRV;

                            grid_lines.ActiveRow.Cells["Ialt"].Value = Ialt;
                            grid_lines.ActiveRow.Cells["IaltRV"].Value = IaltRV;
                            grid_lines.ActiveRow.Cells["Moms"].Value = linje_MomsBelob;
                            grid_lines.ActiveRow.Cells["MomsRV"].Value = linje_MomsBelobRV;
                            // The totals are copied into CurrentWo_TmpLine only when the active
                            // row is that same line. Otherwise the in-memory line is not touched.
                            if (current_Id == CurrentWo_TmpLine.Id)
                            {
                                CurrentWo_TmpLine.Ialt = Ialt;
                                CurrentWo_TmpLine.IaltRV = IaltRV;
                                CurrentWo_TmpLine.Moms = linje_MomsBelob;
                                CurrentWo_TmpLine.MomsRV = linje_MomsBelobRV;
                            }
                            if (UpdateControls)
                            {
                                // Passing a string to the {0:F2} format leaves it unchanged. The
                                // displayed text is therefore the #,##0.00 form in the current
                                // culture.
                                tbAfgiftPrEnhed.Text = string.Format("{0:F2}", AfgiftPrEnhed.ToString("#,##0.00"));
                                tbAfgiftPrLinje.Text = string.Format("{0:F2}", linje_AfgiftBelob.ToString("#,##0.00"));

                                tbLinjeSubtotal.Text = string.Format("{0:F2}", IaltRV.ToString("#,##0.00"));

                                tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (IaltRV + AfgiftLine_MomsBelobRV).ToString("#,##0.00"));
                                tbLinjeMomsBelob.Text = string.Format("{0:F2}", linje_MomsBelobRV.ToString("#,##0.00"));
                                tbLinjeMomsProcent.Text = string.Format("{0:F2}", moms_pct.ToString("#,##0.00"));
                                // The total including VAT is built by parsing back the two amounts
                                // just displayed. It uses their 2-decimal rounded values rather
                                // than the unrounded results. A box that fails to parse counts as
                                // 0.
                                decimal tmp_linje_MomsBelob = 0.0M; if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text)) decimal.TryParse(tbLinjeMomsBelob.Text, out tmp_linje_MomsBelob);
                                decimal tmp_linje_MomsPligtigBelob = 0.0M; if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text)) decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out tmp_linje_MomsPligtigBelob);
                                tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (tmp_linje_MomsPligtigBelob + tmp_linje_MomsBelob).ToString("#,##0.00"));
                            }
                        }
                        catch
                        {
                            // When any total calculation throws, only the total-including-VAT box
                            // is reset, using a comma decimal separator. The other boxes keep
                            // whatever they last showed.
                            if (UpdateControls) tbLinjeTotalBelobInklMoms.Text = "0,00";
                        }
                        cal_line = true;
                    }
                }
                catch
                {
                    cal_line = true;
                }
            }
        }


        /// <summary>
        /// Performs the same calculation as BeregnLinje, but reads from and writes to the given
        /// line entity instead of the grid. It runs only for lines with a positive Id and is
        /// guarded by the same cal_line flag. Unlike the grid version, it does not fill in
        /// defaults, it takes the markup straight from the entity, and it does not mirror totals
        /// into CurrentWo_TmpLine.
        /// </summary>
        private void CalcLineFromEntity(ref Landaro.Utilities.EF.OPGLIN_TMP AoLine, Landaro.Utilities.cal_line_approach _approach, bool UpdateControls)
        {
            decimal rabat_procent = 0.00M; decimal querry_antal = 0.00M; decimal querry_pris_rv = 0.00M; decimal pris_gg = 0.00M; decimal cost_price_gg = 0.00M; decimal avance = 0.00M;
            decimal list_price = 0.00M; decimal afgift_pr_enhed = 0.00M; decimal moms_pct = 0.00M;
            int moms_kode = -1;

            if (AoLine.Id>0)
            {
                try
                {
                    if (cal_line == true)
                    {
                        cal_line = false;
                        try
                        {
                            rabat_procent = AoLine.RabatPct;
                            querry_antal = AoLine.Antal;
                            querry_pris_rv = AoLine.PrisRV;
                            // Pris is reset from PrisRV and the customer currency rate before the
                            // approach is applied, just as in the grid version. With a rate of
                            // 745, a PrisRV of 100 gives 13.42.
                            pris_gg = Math.Round(querry_pris_rv / ((CustomerCurrencyRate) / 100), 2, MidpointRounding.AwayFromZero);
                            AoLine.Pris = pris_gg;
                            cost_price_gg = AoLine.VareKøbsPris;
                            avance = AoLine.avance;
                            list_price = AoLine.list_price;
                            // The excise per unit and the VAT code go through a string conversion
                            // and TryParse, so a value that does not parse becomes 0.
                            decimal.TryParse(Convert.ToString(AoLine.AfgiftPrEnhedRV), out afgift_pr_enhed);
                            moms_pct = AoLine.MomsPct;
                            int.TryParse(Convert.ToString(AoLine.VareMomsKode), out moms_kode);

                        }
                        catch (Exception c) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs CalclineFromEntity (#_discount_pct)", c, ""); }
                        decimal calc_price = 0.00M;
                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                        {
                            switch (CurrentWo_TmpHeader.CalcLineProfitPriceType)
                            {

                                case "cost_price":
                                    calc_price = cost_price_gg; break;
                                case "list_price":
                                    calc_price = list_price; break;
                            }
                        }
                        else
                        {
                            switch (Landaro.Parameters.sales_settings.cal_avance_from)
                            {
                                case "cost_price":
                                    calc_price = cost_price_gg; break;
                                case "list_price":
                                    calc_price = list_price; break;

                            }
                        }
                        // A zero basis price skips both approaches and sets the markup to 0,
                        // leaving PrisRV and Pris as set above.
                        if (calc_price != 0)
                        {
                            
                            if (_approach == Landaro.Utilities.cal_line_approach.price)
                            {
                                // The price is rebuilt from basis and markup with the same 0.12
                                // tolerance as the grid version. A result within 0.12 of the
                                // stored PrisRV keeps the stored value, and a larger gap
                                // overwrites it.
                                decimal old_pris_rv = Math.Round(calc_price * (1 + avance / 100), 2, MidpointRounding.AwayFromZero);
                                decimal old_pris_rv_rounded = Math.Abs(old_pris_rv - querry_pris_rv);
                                if (old_pris_rv_rounded < 0.12M) old_pris_rv = querry_pris_rv;
                                else querry_pris_rv = old_pris_rv;
                                AoLine.PrisRV = old_pris_rv;
                                decimal new_pris = Math.Round(old_pris_rv / ((CustomerCurrencyRate) / 100), 2, MidpointRounding.AwayFromZero);
                                AoLine.Pris = new_pris;
                                pris_gg = new_pris;
                            }
                            if (_approach == Landaro.Utilities.cal_line_approach.avance)
                            {
                                // The markup is the stored price over the basis minus one, as a
                                // percentage, rounded to 5 places. For example, PrisRV 80 on a
                                // list price of 100 gives -20.
                                decimal new_avance = Math.Round(((querry_pris_rv / calc_price) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                AoLine.avance = new_avance;
                            }
                        }
                        else
                        {
                            AoLine.avance = 0.00M;
                        }
                        try
                        {
                            // The same three calculations run as in BeregnLinje, in the same
                            // order: line total, then excise from the 2-place rounded excise per
                            // unit, then VAT from both.
                            decimal Ialt = 0.00M; decimal IaltRV = 0.00M;
                            GlobalFunctionsFunc.CalcTotalLine(querry_antal, pris_gg, querry_pris_rv, rabat_procent, ref Ialt, ref IaltRV);
                            decimal AfgiftPrEnhedRV = Math.Round(afgift_pr_enhed, 2, MidpointRounding.AwayFromZero);
                            decimal AfgiftPrEnhed = 0.00M; decimal AfgiftLine = 0.00M; decimal AfgiftLine_MomsBelobRV = 0.00M;
                            GlobalFunctionsFunc.CalcTotalLine_excise_tax(querry_antal, AfgiftPrEnhedRV, CustomerCurrencyRate, CustomerCurrency, ref AfgiftPrEnhed, ref AfgiftLine, ref AfgiftLine_MomsBelobRV);
                            decimal AfgiftPrLine = 0.00M; decimal AfgiftPrLineRV = 0.00M; decimal linje_MomsBelob = 0.00M; decimal linje_MomsBelobRV = 0.00M;
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(Ialt, IaltRV, AfgiftLine, AfgiftLine_MomsBelobRV, moms_kode, moms_pct, ref AfgiftPrLine, ref AfgiftPrLineRV, ref linje_MomsBelob, ref linje_MomsBelobRV);

                            AoLine.AfgiftPrEnhed = AfgiftPrEnhed;
                            AoLine.AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                            AoLine.AfgiftPrLine= AfgiftLine;
                            AoLine.AfgiftPrLineRV = AfgiftLine_MomsBelobRV;

                            AoLine.Ialt = Ialt;
                            AoLine.IaltRV = IaltRV;
                            AoLine.Moms= linje_MomsBelob;
                            AoLine.MomsRV = linje_MomsBelobRV;

                            // The summary boxes are filled exactly as in the grid version,
                            // including the total incl. VAT re-parsed from the displayed amounts.
                            if (UpdateControls)
                            {
                                tbAfgiftPrEnhed.Text = string.Format("{0:F2}", AfgiftPrEnhed.ToString("#,##0.00"));
                                tbAfgiftPrLinje.Text = string.Format("{0:F2}", AfgiftLine.ToString("#,##0.00"));

                                tbLinjeSubtotal.Text = string.Format("{0:F2}", IaltRV.ToString("#,##0.00"));

                                tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (IaltRV + AfgiftLine_MomsBelobRV).ToString("#,##0.00"));
                                tbLinjeMomsBelob.Text = string.Format("{0:F2}", linje_MomsBelobRV.ToString("#,##0.00"));
                                tbLinjeMomsProcent.Text = string.Format("{0:F2}", moms_pct.ToString("#,##0.00"));
                                decimal tmp_linje_MomsBelob = 0.0M; if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text)) decimal.TryParse(tbLinjeMomsBelob.Text, out tmp_linje_MomsBelob);
                                decimal tmp_linje_MomsPligtigBelob = 0.0M; if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text)) decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out tmp_linje_MomsPligtigBelob);
                                tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (tmp_linje_MomsPligtigBelob + tmp_linje_MomsBelob).ToString("#,##0.00"));
                            }
                        }
                        catch
                        {
                            if (UpdateControls) tbLinjeTotalBelobInklMoms.Text = "0,00";
                        }
                        // cal_line is restored here on success. The outer catch restores it if
                        // anything before this point throws.
                        cal_line = true;
                    }
                }
                catch
                {
                    cal_line = true;
                }
            }
        }
        #endregion

    }
}
