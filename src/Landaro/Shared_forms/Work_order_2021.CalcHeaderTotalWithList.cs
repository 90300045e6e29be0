/*
 * Recomputes a work order header's sales, VAT, excise, cost and list-price totals from a list of
 * temporary invoice lines, both over all lines and over the "rest" lines not yet sent to invoice.
 * It reads the VAT code, VAT percentage and budget prices from the header, applies the bottom
 * discount percentage typed in tbBundRabatPct, and writes the figures, rounded to two decimals,
 * back onto the header. When the database holds an invoiced subtotal for the form's BilagsNr, it
 * also fetches invoiced cost and sales per category. UpdControls fills the totals and
 * budget-versus-realised fields, and DoSave calls SaveWorkOrderContext only after every header
 * field is set.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Returns true unless the outer handler catches an exception. An exception inside the
        /// calculation is logged and still ends in true. A null OpenWorkorder skips all work and
        /// returns true with nothing changed. Sums come only from _list_fak_line_tmp, so its lines
        /// must be current before the call.
        /// </summary>
        private bool Calc_and_upd_header_total(OPGHVD_TMP OpenWorkorder, List<OPGLIN_TMP> _list_fak_line_tmp, bool DoSave, bool UpdControls)
        {
            try
            {
                int inKurNr = 0;
                //#CalcWithList
                decimal _amount_sales = 0.00m;
                decimal _momspligt_sales = 0.00m;
                decimal _moms = 0.00m;
                decimal _momspligt_sales_rest = 0.00m;
                decimal _amount_sales_with_Discount = 0.00m;
                decimal _amount_sales_rest = 0.00m;
                decimal _amount_sales_rest_with_Discount = 0.00m;
                decimal _total_cost = 0.00m;
                decimal _total_cost_rest = 0.00m;
                decimal _list_price = 0.00m;
                decimal _list_price_rest = 0.00m;
                decimal _amount_is_invoiced = 0.00m;
                decimal _excise_tax_hvd = 0.00m;
                decimal _excise_tax_hvd_rest = 0.00m;
                decimal _total_momspligt_rest = 0.00m;
                decimal _finans_budget = 0.00m;
                decimal _inv_ydelse_cost = 0.00m;
                decimal _inv_vare_cost = 0.00m;
                decimal _inv_finans_cost = 0.00m;
                decimal _inv_ydelse_sales = 0.00m;
                decimal _inv_vare_sales = 0.00m;
                decimal _inv_finans_sales = 0.00m;

                int em_momsdel;
                try
                {
                    // Every read, sum, header write and control update sits inside this check.
                    if ((OpenWorkorder != null))
                    {
                        em_momsdel = 0;
                        // When MomsKode does not parse, em_momsdel stays 0, and VAT is then never
                        // added.
                        int.TryParse(OpenWorkorder.MomsKode.ToString(), out em_momsdel);
                        // MomsPct is read as a whole percentage, so 25 means 25 % and is divided
                        // by 100 in the VAT formulas below.
                        decimal _MomsPct = 0;
                        decimal.TryParse(OpenWorkorder.MomsPct.Value.ToString(), out _MomsPct);

                        decimal _fixed_price = 0.00m;
                        decimal.TryParse(OpenWorkorder.fixed_price.ToString(), out _fixed_price);

                        decimal _material_price = 0.00m;
                        decimal.TryParse(OpenWorkorder.material_price.ToString(), out _material_price);

                        decimal _ydelser_price = 0.00m;
                        decimal.TryParse(OpenWorkorder.ydelser_price.ToString(), out _ydelser_price);

                        using (db_conn conn = new db_conn(this.Name))
                        {
                            // A line counts as "rest" when is_sendt_to_invoice is false or null.
                            // Every rest sum below uses that filter, so a line leaves the rest
                            // totals only once the flag is true.
                            _amount_sales = _list_fak_line_tmp.Sum(s => s.IaltRV);
                            _amount_sales_rest = _list_fak_line_tmp.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.IaltRV);
                            // This overall excise sum counts all lines, as the overall sales
                            // sums do. Unlike _excise_tax_hvd_rest, it does not require MomsRV to
                            // be non-zero.
                            _excise_tax_hvd = _list_fak_line_tmp.Where(w => w.AfgiftPrLine != null).Sum(s => s.AfgiftPrLine.Value);
                            // Rest excise only counts lines that are both uninvoiced and
                            // VAT-liable (MomsRV non-zero), so excise on VAT-free rest lines adds
                            // to neither the rest base nor the rest total.
                            _excise_tax_hvd_rest = _list_fak_line_tmp.Where(w => ((w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.AfgiftPrLine != null && w.MomsRV != 0.00m)).Sum(s => s.AfgiftPrLine.Value);
                            // VAT-liable sales are the IaltRV of lines with a non-zero MomsRV.
                            // Lines with MomsRV equal to 0 count in Subtotal but not in the VAT
                            // base.
                            _momspligt_sales = _list_fak_line_tmp.Where(w => w.MomsRV != 0.00m).Sum(s => s.IaltRV);
                            _momspligt_sales_rest = _list_fak_line_tmp.Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.MomsRV != 0.00m).Sum(s => s.IaltRV);
                            // Cost and list price are per-unit values times Antal. For example, 3
                            // units at cost 40.00 add 120.00.
                            _total_cost = _list_fak_line_tmp.Sum(s => s.VareKøbsPris * s.Antal);
                            _total_cost_rest = _list_fak_line_tmp.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.VareKøbsPris * s.Antal);
                            _list_price = _list_fak_line_tmp.Sum(s => s.list_price * s.Antal);
                            _list_price_rest = _list_fak_line_tmp.Where(w => w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null).Sum(s => s.list_price * s.Antal);
                            // The invoiced subtotal gates the six per-category lookups. When it is
                            // 0, they stay 0, and the budget panel shows zero invoiced cost and
                            // sales for goods, services and finance.
                            _amount_is_invoiced = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", conn.da);
                            if (_amount_is_invoiced != 0.00m)
                            {
                                // henter tal for dele som er faktureret
                                _inv_ydelse_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", conn.da);
                                _inv_vare_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", conn.da);
                                _inv_finans_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", conn.da);
                                _inv_ydelse_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", conn.da);
                                _inv_vare_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", conn.da);
                                _inv_finans_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", conn.da);
                            }
                        }
                        // VAT is only calculated for MomsKode 1. Otherwise _moms and
                        // _total_momspligt_rest stay 0, and each total is just sales plus excise.
                        // Example: VAT-liable 1000.00, excise 50.00, 25 % gives (1050.00 × 25 /
                        // 100) = 262.50.
                        if (em_momsdel == 1)
                        {
                            _moms = Math.Round((_momspligt_sales + _excise_tax_hvd) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                            _total_momspligt_rest = Math.Round((_momspligt_sales_rest + _excise_tax_hvd_rest) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                        }
                        // These undiscounted totals stand when the discount is positive but the
                        // matching sales sum is 0, because the branches below then skip their own
                        // recalculation.
                        _amount_sales_with_Discount = _amount_sales + _excise_tax_hvd + _moms;
                        _amount_sales_rest_with_Discount = _amount_sales_rest + _excise_tax_hvd_rest + _total_momspligt_rest;

                        // Empty or unparsable discount text leaves 0, which takes the no-discount
                        // branch.
                        string _DiscountStr = tbBundRabatPct.Text;
                        decimal _discountpct = 0;
                        decimal.TryParse(_DiscountStr, out _discountpct);

                        if (_discountpct > 0)
                        {
                            if (_amount_sales != 0.00m)
                            {
                                // The discount is a percentage of all sales, not just VAT-liable
                                // sales, and is then taken off the VAT base. Example: sales
                                // 1000.00 with 800.00 VAT-liable, 10 % gives a discount of 100.00,
                                // a base of 700.00, VAT at 25 % of 175.00, and a total of 1000.00
                                // − 100.00 + 175.00 = 1075.00.
                                decimal _rabatValue = Math.Round((decimal)(_amount_sales / 100) * _discountpct, 2, MidpointRounding.AwayFromZero);
                                _momspligt_sales -= _rabatValue;
                                // With a discount and MomsKode 1, VAT is recomputed.
                                if (em_momsdel == 1)
                                    _moms = Math.Round((_momspligt_sales + _excise_tax_hvd) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                                _amount_sales_with_Discount = _amount_sales - _rabatValue + _excise_tax_hvd + _moms;
                            }


                            if (_amount_sales_rest != 0.00m)
                            {
                                // The rest discount is computed on its own from the rest sales, in
                                // the same way, so rest totals are not a share of the overall
                                // discount.
                                decimal _rabatValue_rest = Math.Round((decimal)(_amount_sales_rest / 100) * _discountpct, 2, MidpointRounding.AwayFromZero);
                                _momspligt_sales_rest -= _rabatValue_rest;
                                if (em_momsdel == 1)
                                    _total_momspligt_rest = Math.Round((_momspligt_sales_rest + _excise_tax_hvd_rest) * _MomsPct / 100, 2, MidpointRounding.AwayFromZero);
                                _amount_sales_rest_with_Discount = _amount_sales_rest - _rabatValue_rest + _excise_tax_hvd_rest + _total_momspligt_rest;
                            }

                        }
                        else
                        {
                            // Without a positive discount, the totals are the plain sums plus
                            // excise and VAT, matching the values set before the discount step.
                            _amount_sales_with_Discount = _amount_sales + _excise_tax_hvd + _moms;
                            _amount_sales_rest_with_Discount = _amount_sales_rest + _excise_tax_hvd_rest + _total_momspligt_rest;
                        }



                        // Formatting with "#,##0.00" and parsing back rounds each stored value to
                        // two decimals in the current culture. For example, 1234.567 becomes
                        // "1,234.57" and then 1234.57 under a culture that uses a comma group
                        // separator and a dot decimal separator.
                        OpenWorkorder.cost_price = decimal.Parse(_total_cost.ToString("#,##0.00"));
                        OpenWorkorder.list_price = decimal.Parse(_list_price.ToString("#,##0.00"));
                        OpenWorkorder.Subtotal = decimal.Parse(_amount_sales.ToString("#,##0.00"));
                        // The stored Momspligtigt is the discounted VAT-liable part plus excise,
                        // the base the VAT is computed from. tbMomspligtigt shows the discounted
                        // VAT-liable part only.
                        OpenWorkorder.Momspligtigt = decimal.Parse((_momspligt_sales + _excise_tax_hvd).ToString("#,##0.00"));
                        OpenWorkorder.Moms = decimal.Parse(_moms.ToString("#,##0.00"));
                        // Ialt is the discounted grand total including excise and VAT, while
                        // Subtotal stays the undiscounted line sum.
                        OpenWorkorder.Ialt = decimal.Parse(_amount_sales_with_Discount.ToString("#,##0.00"));
                        if (UpdControls)
                        {
                            tbSubtotal.Text = _amount_sales.ToString("#,##0.00");
                            tbMomspligtigt.Text = _momspligt_sales.ToString("#,##0.00");
                            tbMoms.Text = _moms.ToString("#,##0.00");
                            tbTotal.Text = _amount_sales_with_Discount.ToString("#,##0.00");
                        }

                        // The rest figures go into the separate *Rest header fields, so the
                        // overall and outstanding amounts are both kept on the header.
                        OpenWorkorder.cost_price_rest = decimal.Parse(_total_cost_rest.ToString("#,##0.00"));
                        OpenWorkorder.list_price_rest = decimal.Parse(_list_price_rest.ToString("#,##0.00"));
                        OpenWorkorder.SubtotalRest = decimal.Parse(_amount_sales_rest.ToString("#,##0.00"));
                        // The rest base does include the discount and is limited to VAT-liable
                        // lines, like the overall Momspligtigt above.
                        OpenWorkorder.MomspligtigtRest = decimal.Parse((_momspligt_sales_rest + _excise_tax_hvd_rest).ToString("#,##0.00"));
                        OpenWorkorder.MomsRest = decimal.Parse(_total_momspligt_rest.ToString("#,##0.00"));
                        OpenWorkorder.IaltRest = decimal.Parse(_amount_sales_rest_with_Discount.ToString("#,##0.00"));
                        if (UpdControls)
                        {
                            tbSubtotalRest.Text = _amount_sales_rest.ToString("#,##0.00");
                            // Unlike tbMomspligtigt, the rest field shows the base with rest
                            // excise included, which matches the stored MomspligtigtRest.
                            tbMomspligtigtRest.Text = (_momspligt_sales_rest + _excise_tax_hvd_rest).ToString("#,##0.00");
                            tbMomsRest.Text = _total_momspligt_rest.ToString("#,##0.00");
                            tbTotalRest.Text = _amount_sales_rest_with_Discount.ToString("#,##0.00");
                        }

                        // Both excise fields get the same overall excise sum over all lines.
                        OpenWorkorder.excise_tax_hvd = decimal.Parse(_excise_tax_hvd.ToString("#,##0.00"));
                        OpenWorkorder.excise_tax_hvd_RV = decimal.Parse(_excise_tax_hvd.ToString("#,##0.00"));
                        if (UpdControls)
                        {
                            tbAfgiftPrFaktura.Text = _excise_tax_hvd.ToString("#,##0.00");
                        }

                        // The invoiced amount is rounded to two decimals, away from zero, before
                        // it is shown and used for the budget deviation and margin figures.
                        _amount_is_invoiced = Math.Round((decimal)_amount_is_invoiced, 2, MidpointRounding.AwayFromZero);
                        if (UpdControls)
                        {
                            tbAmountIsInvoiced.Text = _amount_is_invoiced.ToString("#,##0.00");
                        }

                        if (UpdControls)
                        {
                            // In the net row, budget is the header's fixed_price, realised is the
                            // invoiced subtotal, and deviation is realised minus budget. Cost is
                            // the sum of the three invoiced cost categories, and DB is realised
                            // minus that cost. Example: budget 10000.00, invoiced 12000.00, costs
                            // 9000.00 give a deviation of 2000.00 and a DB of 3000.00. calc_DG
                            // gets the margin or deviation and the base it relates to.
                            tbNettoBudget.Value = _fixed_price.ToString("#,##0.00");
                            tbNettoRealiseret.Value = ((decimal)_amount_is_invoiced).ToString("#,##0.00");
                            tbNettoAfvigelse.Value = ((decimal)(_amount_is_invoiced - _fixed_price)).ToString("#,##0.00");
                            tbNettoCost.Value = (_inv_vare_cost + _inv_ydelse_cost + _inv_finans_cost).ToString("#,##0.00");
                            tbNettoDB.Value = ((decimal)(_amount_is_invoiced - (_inv_vare_cost + _inv_ydelse_cost + _inv_finans_cost))).ToString("#,##0.00");
                            tbNettoDG.Value = sales_tools.calc_DG((decimal)(_amount_is_invoiced - (_inv_vare_cost + _inv_ydelse_cost + _inv_finans_cost)), (decimal)_amount_is_invoiced);
                            tbNettoAfvProcent.Value = sales_tools.calc_DG((decimal)(_amount_is_invoiced - _fixed_price), _fixed_price);
                            // The goods row follows the net pattern, with material_price as budget
                            // and invoiced goods sales and cost.
                            tb_invVareBudget.Value = _material_price.ToString("#,##0.00");
                            tb_invVareSales.Value = _inv_vare_sales.ToString("#,##0.00");
                            tb_invVareAfvigelse.Value = (_inv_vare_sales - _material_price).ToString("#,##0.00");
                            tb_invVareCost.Value = _inv_vare_cost.ToString("#,##0.00");
                            tb_invVareDB.Value = (_inv_vare_sales - _inv_vare_cost).ToString("#,##0.00");
                            tb_invVareDG.Value = sales_tools.calc_DG(_inv_vare_sales - _inv_vare_cost, _inv_vare_sales);
                            tb_invVareAfvProcent.Value = sales_tools.calc_DG(_inv_vare_sales - _material_price, _material_price);
                            // The services row uses ydelser_price as budget against invoiced
                            // service sales and cost.
                            tb_invYdelseBudget.Value = _ydelser_price.ToString("#,##0.00");
                            tb_invYdelseSales.Value = _inv_ydelse_sales.ToString("#,##0.00");
                            tb_invYdelseAfvigelse.Value = (_inv_ydelse_sales - _ydelser_price).ToString("#,##0.00");
                            tb_invYdelseCost.Value = _inv_ydelse_cost.ToString("#,##0.00");


                            tb_invYdelseDB.Value = (_inv_ydelse_sales - _inv_ydelse_cost).ToString("#,##0.00");
                            tb_invYdelseDG.Value = sales_tools.calc_DG(_inv_ydelse_sales - _inv_ydelse_cost, _inv_ydelse_sales);
                            tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(_inv_ydelse_sales - _ydelser_price, _ydelser_price);
                            // The finance row takes its budget from _finans_budget, which keeps
                            // its initial value of 0 in this method.
                            tb_invFinansBudget.Value = _finans_budget;
                            tb_invFinansSales.Value = _inv_finans_sales.ToString("#,##0.00");
                            tb_invFinansAfvigelse.Value = (_inv_finans_sales - _finans_budget).ToString("#,##0.00");
                            tb_invFinansCost.Value = _inv_finans_cost.ToString("#,##0.00");
                            tb_invFinansDB.Value = (_inv_finans_sales - _inv_finans_cost).ToString("#,##0.00");
                            tb_invFinansDG.Value = sales_tools.calc_DG(_inv_finans_sales - _inv_finans_cost, _inv_finans_sales);
                            tb_invFinansAfvProcent.Value = sales_tools.calc_DG(_inv_finans_sales - _finans_budget, _finans_budget);
                        }

                        // Saving comes last, so the persisted header holds both the overall and
                        // the rest totals computed above.
                        if (DoSave)
                        {
                            SaveWorkOrderContext();
                        }

                    }
                }
                catch (Exception ex1)
                {
                    // After logging, control falls through to return true. Header fields assigned
                    // before the exception keep their new values, and the save step is skipped.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#CalcWithList)", ex1, "BilagsNr: " + inKurNr.ToString());
                }
            }
            catch (Exception ex2)
            {

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex2, Environment.NewLine);
                // The only path that reports failure to the caller.
                return false;
            }
            return true;
        }



    }
}
