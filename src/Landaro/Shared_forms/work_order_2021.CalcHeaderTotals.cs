/*
 * Recalculates a work order's header totals, tax and discount figures and shows them on the form,
 * with one overload summing an in-memory list of OPGLIN_TMP lines and one querying the database
 * through db_work_order_func. Both follow the same path: read MomsKode, MomsPct and budget prices
 * from CurrentWo_TmpHeader, sum all lines and the lines not yet sent to invoice, then fetch
 * amounts already invoiced for the form's BilagsNr. Next they compute Moms when the policy parses
 * as 1, apply the percentage in tbBundRabatPct, write rounded totals back to CurrentWo_TmpHeader,
 * fill the rest, budget and margin boxes, and save. When CurrentWo_TmpHeader is null nothing is
 * computed and true is returned.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;

using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
            /// <summary>
            ///   #CalcWithList
            /// </summary>
            private bool Calc_and_upd_header_total(List<OPGLIN_TMP> _list_fak_line_tmp)
        {
            // Every figure starts at zero, so any lookup that is skipped, such as the invoiced
            // costs when nothing is invoiced, shows as 0.00 on the form.
            int BilagsNr = 0;
            decimal excise_tax = 0,
                    dGotal = 0,
                    dGotal2 = 0,
                    dGotal2_TaxedAmount = 0,
                    dGotal_TaxedAmount = 0,
                    IaltRV = 0,
                    IaltRV2 = 0,
                    amount_CheckOut = 0,
                    amount_Moms = 0,
                    amount_Total = 0,
                    amount_Moms2 = 0,
                    amount_Afgift = 0,
                    discount = 0,
                    rabatprocent = 0,
                    discount2 = 0,
                    rabatprocent2 = 0,
                    budget_net = 0,
                    budget_vare = 0,
                    budget_finansiering = 0,
                    budget_ydelse = 0,
                    cost_netCost = 0,
                    cost_vare = 0,
                    cost_finansiering = 0,
                    cost_ydelse = 0,
                    cost_finansieringSales = 0,
                    cost_varesales = 0,
                    cost_ydelseSales = 0,
                    invSubtotal = 0;

            // The outer try returns false on failure; errors inside the inner try are logged there
            // and do not reach it.
            try
            {
                BilagsNr = 0;
                excise_tax = 0;
                dGotal = 0;
                dGotal2 = 0;
                dGotal2_TaxedAmount = 0;
                dGotal_TaxedAmount = 0;
                IaltRV = 0;
                IaltRV2 = 0;
                amount_CheckOut = 0;
                amount_Moms = 0;
                amount_Total = 0;
                amount_Moms2 = 0;
                amount_Afgift = 0;
                discount = 0;
                rabatprocent = 0;
                discount2 = 0;
                rabatprocent2 = 0;
                budget_net = 0;
                budget_vare = 0;
                budget_finansiering = 0;
                budget_ydelse = 0;
                cost_netCost = 0;
                cost_vare = 0;
                cost_finansiering = 0;
                cost_ydelse = 0;
                cost_finansieringSales = 0;
                cost_varesales = 0;
                cost_ydelseSales = 0;
                invSubtotal = 0;

                try
                {
                    if (CurrentWo_TmpHeader != null)
                    {
                        // This local copy feeds only the error log message; the invoiced-amount
                        // lookups below use the form's own BilagsNr field.
                        BilagsNr = CurrentWo_TmpHeader.BilagsNr;

                        int customerMomsPolicy = 0;
                        // TryParse leaves 0 when the text is not an integer, and only policy 1
                        // leads to Moms being computed.
                        int.TryParse(CurrentWo_TmpHeader.MomsKode.ToString(), out customerMomsPolicy);

                        decimal customerMomsPct = 0;
                        // MomsPct is read through .Value, so a null MomsPct throws and the inner
                        // catch logs it, leaving the header and boxes unchanged.
                        decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out customerMomsPct);

                        budget_net = 0;
                        // Budget figures come from the header's price fields and default to 0 when
                        // the text does not parse as a decimal.
                        decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out budget_net);

                        budget_vare = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out budget_vare);

                        budget_ydelse = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out budget_ydelse);

                        // One db_conn, created with the form's Name, supplies the adapter that
                        // every invoiced-amount lookup shares; it is disposed when the block ends.
                        using (db_conn conn = new db_conn(Name))
                        {
                            System.Data.SqlClient.SqlDataAdapter da = conn.da;

                            // IaltRV covers every line in the list; an empty list gives 0 for this
                            // and each sum below.
                            IaltRV = _list_fak_line_tmp.Sum(s => s.IaltRV);

                            // Lines with a null AfgiftPrLine are filtered out before .Value is
                            // read, so they add nothing to the Afgift total.
                            amount_Afgift = _list_fak_line_tmp.Where(w => w.AfgiftPrLine != null).Sum(s => s.AfgiftPrLine.Value);
                            // A line counts as not yet sent when is_sendt_to_invoice is false or
                            // null; lines marked true are left out of every "2" (rest) figure.
                            IaltRV2 = _list_fak_line_tmp.Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null)).Sum(s => s.IaltRV);
                            // dGotal is the Moms-liable base: the IaltRV of lines whose MomsRV is
                            // non-zero. Lines with MomsRV 0 add to IaltRV but not to dGotal.
                            dGotal = _list_fak_line_tmp.Where(w => w.MomsRV != 0).Sum(s => s.IaltRV);
                            dGotal2 = _list_fak_line_tmp.Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.MomsRV != 0).Sum(s => s.IaltRV);
                            // In this overload dGotal2_TaxedAmount holds the Afgift of rest lines
                            // that are Moms-liable and have an AfgiftPrLine value, and it is added
                            // to the rest base when Moms is computed.
                            dGotal2_TaxedAmount = _list_fak_line_tmp.Where(w => (w.is_sendt_to_invoice == false || w.is_sendt_to_invoice == null) && w.AfgiftPrLine != null && w.MomsRV != 0).Sum(s => s.AfgiftPrLine.Value);

                            //Allerede fakturert
                            invSubtotal = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invSubtotal", da);
                            // The six cost and sales lookups run only when something is already
                            // invoiced; otherwise they stay 0 and the margin rows show zeros.
                            if (invSubtotal != 0)
                            {
                                cost_ydelse = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseCost", da);
                                cost_vare = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareCost", da);
                                cost_finansiering = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansCost", da);

                                cost_ydelseSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseSales", da);
                                cost_varesales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareSales", da);
                                cost_finansieringSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansSales", da);
                            }
                        }

                        // With any policy other than 1 both Moms amounts stay 0, and the totals
                        // below are the plain sums.
                        if (customerMomsPolicy == 1)
                        {
                            // Example: dGotal 800, amount_Afgift 40, MomsPct 25 gives (800 + 40) *
                            // 25 / 100 = 210.00, rounded to two decimals with halves away from
                            // zero.
                            amount_Moms = Math.Round((dGotal + amount_Afgift) * customerMomsPct / 100, 2,
                                MidpointRounding.AwayFromZero);
                            amount_Moms2 = Math.Round((dGotal2 + dGotal2_TaxedAmount) * customerMomsPct / 100, 2,
                                MidpointRounding.AwayFromZero);
                        }

                        // These undiscounted totals stand unless a positive discount applies and
                        // the matching base is non-zero, in which case the blocks below overwrite
                        // them.
                        amount_CheckOut = IaltRV + amount_Afgift + amount_Moms;
                        amount_Total = IaltRV2 + dGotal2_TaxedAmount + amount_Moms2;

                        //Total rabat
                        decimal totalRabat = 0;
                        // The discount percentage is read from the text box under the current
                        // culture; text that is not a number leaves 0, which means no discount.
                        decimal.TryParse(tbBundRabatPct.Text, out totalRabat);
                        // A zero or negative percentage goes to the else branch, which recomputes
                        // the same undiscounted totals.
                        if (totalRabat > 0)
                        {
                            if (IaltRV != 0)
                            {
                                // Example: IaltRV 1000 and 10 percent give 1000 / 100 * 10 =
                                // 100.00. The discount is taken on all lines but is subtracted
                                // from the Moms-liable base.
                                discount = Math.Round(IaltRV / 100 * totalRabat, 2, MidpointRounding.AwayFromZero);
                                // Continuing the example, dGotal 800 becomes 700; with Afgift 0
                                // and MomsPct 25, Moms is recalculated as 175.00 and
                                // amount_CheckOut becomes 900 + 0 + 175 = 1075.00.
                                dGotal = dGotal - discount;

                                if (customerMomsPolicy == 1) amount_Moms = Math.Round((dGotal + amount_Afgift) * customerMomsPct / 100, 2,
                                MidpointRounding.AwayFromZero);

                                decimal subtracted_amount = IaltRV - discount;

                                amount_CheckOut = subtracted_amount + amount_Afgift + amount_Moms;
                            }

                            if (IaltRV2 != 0)
                            {
                                // Despite its name, rabatprocent2 holds the discount amount for
                                // the rest lines, computed the same way from IaltRV2.
                                rabatprocent2 = Math.Round(IaltRV2 / 100 * totalRabat, 2, MidpointRounding.AwayFromZero);
                                dGotal2 = dGotal2 - rabatprocent2;

                                if (customerMomsPolicy == 1) amount_Moms2 = Math.Round((dGotal2 + dGotal2_TaxedAmount) * customerMomsPct / 100, 2,
                                MidpointRounding.AwayFromZero);

                                decimal subtracted_amount = IaltRV2 - rabatprocent2;

                                // The rest total is the discounted rest subtotal plus the rest
                                // Afgift plus the recalculated rest Moms.
                                amount_Total = subtracted_amount + dGotal2_TaxedAmount + amount_Moms2;
                            }
                        }
                        else
                        {
                            amount_CheckOut = IaltRV + amount_Afgift + amount_Moms;
                            amount_Total = IaltRV2 + dGotal2_TaxedAmount + amount_Moms2;
                        }

                        // Each header value is formatted with two decimals and thousands
                        // separators, then parsed back, which rounds it to two decimals under the
                        // current culture. Momspligtigt includes the Afgift.
                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(IaltRV.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((dGotal + amount_Afgift).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(amount_Moms.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(amount_CheckOut.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(amount_Afgift.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(amount_Afgift.ToString("#,##0.00"));

                        // This overload fills only the rest boxes and the Afgift box; the
                        // whole-order totals go to CurrentWo_TmpHeader.
                        tbSubtotalRest.Text = IaltRV2.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (dGotal2 + dGotal2_TaxedAmount).ToString("#,##0.00");
                        tbMomsRest.Text = amount_Moms2.ToString("#,##0.00");
                        tbTotalRest.Text = amount_Total.ToString("#,##0.00");
                        tbAfgiftPrFaktura.Text = amount_Afgift.ToString("#,##0.00");

                        // The invoiced subtotal is rounded once here, so the display, the variance
                        // and the margin below all use the same two-decimal value.
                        invSubtotal = Math.Round(invSubtotal, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = invSubtotal.ToString("#,##0.00");

                        tbNettoBudget.Value = budget_net.ToString("#,##0.00");
                        tbNettoRealiseret.Value = invSubtotal.ToString("#,##0.00");
                        // The variance is invoiced minus budget. For example, 12000 invoiced
                        // against a 10000 budget shows 2000.00.
                        tbNettoAfvigelse.Value = (invSubtotal - budget_net).ToString("#,##0.00");
                        // Net cost is the sum of the invoiced goods, service and finance costs;
                        // the DB figure below is the invoiced subtotal minus that sum.
                        tbNettoCost.Value = (cost_vare + cost_ydelse + cost_finansiering).ToString("#,##0.00");
                        tbNettoDB.Value = (invSubtotal - (cost_vare + cost_ydelse + cost_finansiering)).ToString("#,##0.00");
                        // calc_DG receives the margin amount first and the base it relates to
                        // second; the same argument order is used for every DG and
                        // variance-percent box.
                        tbNettoDG.Value = sales_tools.calc_DG(invSubtotal - (cost_vare + cost_ydelse + cost_finansiering), invSubtotal);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG(invSubtotal - budget_net, budget_net);

                        // The goods, service and finance rows repeat the net pattern: budget,
                        // invoiced sales, sales minus budget, cost, sales minus cost, and the two
                        // calc_DG results.
                        tb_invVareBudget.Value = budget_vare.ToString("#,##0.00");
                        tb_invVareSales.Value = cost_varesales.ToString("#,##0.00");
                        tb_invVareAfvigelse.Value = (cost_varesales - budget_vare).ToString("#,##0.00");
                        tb_invVareCost.Value = cost_vare.ToString("#,##0.00");
                        tb_invVareDB.Value = (cost_varesales - cost_vare).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG((cost_varesales - cost_vare), cost_varesales);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG((cost_varesales - budget_vare), budget_vare);

                        tb_invYdelseBudget.Value = budget_ydelse.ToString("#,##0.00");
                        tb_invYdelseSales.Value = cost_ydelseSales.ToString("#,##0.00");
                        tb_invYdelseAfvigelse.Value = (cost_ydelseSales - budget_ydelse).ToString("#,##0.00");
                        tb_invYdelseCost.Value = (cost_ydelse).ToString("#,##0.00");
                        tb_invYdelseDB.Value = (cost_ydelseSales - cost_ydelse).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG((cost_ydelseSales - cost_ydelse), cost_ydelseSales);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG((cost_ydelseSales - budget_ydelse), budget_ydelse);

                        tb_invFinansBudget.Value = budget_finansiering;
                        tb_invFinansSales.Value = cost_finansieringSales.ToString("#,##0.00");
                        tb_invFinansAfvigelse.Value = (cost_finansieringSales - budget_finansiering).ToString("#,##0.00");
                        tb_invFinansCost.Value = cost_finansiering.ToString("#,##0.00");
                        tb_invFinansDB.Value = (cost_finansieringSales - cost_finansiering).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG((cost_finansieringSales - cost_finansiering), cost_finansieringSales);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG((cost_finansieringSales - budget_finansiering), budget_finansiering);

                        // An exception thrown while saving is caught by the inner catch, logged,
                        // and the method still returns true.
                        SaveWorkOrderContext();
                    }
                }
                catch (Exception ex)
                {
                    // The timestamp text has slashes and spaces turned into underscores and colons
                    // removed before it is passed to the logger along with the BilagsNr.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#CalcWithList)", ex, "BilagsNr: " + BilagsNr);
                }
            }
            catch (Exception ex)
            {
                // Reached only for exceptions raised outside the inner try; this is the only path
                // that returns false.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex, Environment.NewLine);
                return false;
            }
            // True is returned also when the inner catch logged an error, so callers cannot tell
            // from the result whether the totals were saved.
            return true;
        }

        /// <summary>
        ///   #Calc
        /// </summary>
        private bool Calc_and_upd_header_total(string CameFrom)
        {
            // This overload sums the lines through database queries instead of a list, writes the
            // whole-order boxes as well, and retries the save on a concurrency conflict.
            try
            {
                int BilagsNr = 0;
                decimal excise_tax = 0,
                        dGotal = 0,
                        dGotal2 = 0,
                        dGotal2_TaxedAmount = 0,
                        dGotal_TaxedAmount = 0,
                        IaltRV = 0,
                        IaltRV2 = 0,
                        amount_CheckOut = 0,
                        amount_Moms = 0,
                        amount_Total = 0,
                        amount_Moms2 = 0,
                        amount_Afgift = 0,
                        amount_Afgift2 = 0,
                        discount = 0,
                        rabatprocent = 0,
                        discount2 = 0,
                        rabatprocent2 = 0,
                        budget_net = 0,
                        budget_vare = 0,
                        budget_finansiering = 0,
                        budget_ydelse = 0,
                        cost_netCost = 0,
                        cost_ydelse = 0,
                        cost_vare = 0,
                        cost_finansiering = 0,
                        cost_ydelseSales = 0,
                        cost_varesales = 0,
                        cost_finansieringSales = 0,
                        invSubtotal = 0;
                // LineId is not read in the code that follows.
                int LineId = -1;

                try
                {
                    // Same rule as the list overload: a null header means nothing is calculated
                    // and true is returned.
                    if (CurrentWo_TmpHeader != null)
                    {
                        BilagsNr = CurrentWo_TmpHeader.BilagsNr;

                        int customerMomsPolicy = 0;
                        int.TryParse(CurrentWo_TmpHeader.MomsKode.ToString(), out customerMomsPolicy);

                        decimal customerMomsPct = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out customerMomsPct);

                        budget_net = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out budget_net);

                        budget_vare = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out budget_vare);

                        budget_ydelse = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out budget_ydelse);

                        using (db_conn conn = new db_conn(Name))
                        {
                            System.Data.SqlClient.SqlDataAdapter da = conn.da;

                            // Calls with false fill the whole-order figures; the same calls with
                            // true fill the "2" (rest) figures.
                            IaltRV = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, Convert.ToInt32(CurrentWo_TmpHeader.Id), "IaltRV", false, da);

                            amount_Afgift = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, Convert.ToInt32(CurrentWo_TmpHeader.Id), "AfgiftPrLine", false, da);

                            // The taxable query fills dGotal_TaxedAmount, which here plays the
                            // role dGotal plays in the list overload, as the Moms base that the
                            // discount reduces.
                            dGotal_TaxedAmount = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", false, da);

                            IaltRV2 = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", true, da);

                            dGotal2_TaxedAmount = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", true, da);

                            // Names shift between overloads: here dGotal2_TaxedAmount holds a
                            // taxable IaltRV sum for the rest lines and their Afgift is in
                            // amount_Afgift2, whereas in the list overload dGotal2_TaxedAmount
                            // holds the Afgift.
                            amount_Afgift2 = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "AfgiftPrLine", true, da);

                            //Allerede fakturert
                            invSubtotal = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invSubtotal", da);
                            // As in the list overload, costs and sales are fetched only when an
                            // invoiced subtotal exists.
                            if (invSubtotal != 0)
                            {
                                cost_ydelse = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseCost", da);
                                cost_vare = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareCost", da);
                                cost_finansiering = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansCost", da);

                                cost_ydelseSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invYdelseSales", da);
                                cost_varesales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invVareSales", da);
                                cost_finansieringSales = db_work_order_func.get_amount_from_invoiced_workorder(this.BilagsNr, "invFinansSales", da);
                            }
                        }

                        if (customerMomsPolicy == 1)
                        {
                            // Example: a taxable 800, Afgift 40 and MomsPct 25 give 210.00. The
                            // rest Moms below uses the taxable rest sum and amount_Afgift2
                            // instead.
                            amount_Moms = Math.Round((dGotal_TaxedAmount + amount_Afgift) * customerMomsPct / 100, 2, MidpointRounding.AwayFromZero);

                            amount_Moms2 = Math.Round((dGotal2_TaxedAmount + amount_Afgift2) * customerMomsPct / 100, 2, MidpointRounding.AwayFromZero);

                        }

                        amount_CheckOut = IaltRV + amount_Afgift + amount_Moms;
                        amount_Total = IaltRV2 + amount_Afgift2 + amount_Moms2;

                        //Total rabat
                        decimal totalRabat = 0;
                        decimal.TryParse(tbBundRabatPct.Text, out totalRabat);
                        // The discount handling matches the list overload, but it reduces the
                        // taxable sums instead of dGotal and dGotal2.
                        if (totalRabat > 0)
                        {
                            if (IaltRV != 0)
                            {
                                // Example: IaltRV 1000 at 10 percent gives a discount of 100.00,
                                // which lowers dGotal_TaxedAmount before Moms is recalculated.
                                discount = Math.Round(IaltRV / 100 * totalRabat, 2, MidpointRounding.AwayFromZero);
                                dGotal_TaxedAmount = dGotal_TaxedAmount - discount;

                                if (customerMomsPolicy == 1) amount_Moms = Math.Round((dGotal_TaxedAmount + amount_Afgift) * customerMomsPct / 100, 2, MidpointRounding.AwayFromZero);

                                decimal subtracted_amount = IaltRV - discount;

                                amount_CheckOut = subtracted_amount + amount_Afgift + amount_Moms;
                            }

                            if (IaltRV2 != 0)
                            {
                                // rabatprocent2 is the rest discount amount: for example, IaltRV2
                                // 400 at 10 percent gives 40.00.
                                rabatprocent2 = Math.Round(IaltRV2 / 100 * totalRabat, 2, MidpointRounding.AwayFromZero);
                                dGotal2_TaxedAmount = dGotal2_TaxedAmount - rabatprocent2;

                                if (customerMomsPolicy == 1) amount_Moms2 = Math.Round((dGotal2_TaxedAmount + amount_Afgift2) * customerMomsPct / 100, 2, MidpointRounding.AwayFromZero);

                                decimal subtracted_amount = IaltRV2 - rabatprocent2;

                                amount_Total = subtracted_amount + amount_Afgift2 + amount_Moms2;
                            }
                        }
                        else
                        {
                            amount_CheckOut = IaltRV + amount_Afgift + amount_Moms;
                            amount_Total = IaltRV2 + amount_Afgift2 + amount_Moms2;
                        }

                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(IaltRV.ToString("#,##0.00"));
                        // The header's Momspligtigt includes the Afgift, while tbMomspligtigt
                        // below shows dGotal_TaxedAmount without it.
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((dGotal_TaxedAmount + amount_Afgift).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(amount_Moms.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(amount_CheckOut.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(amount_Afgift.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(amount_Afgift.ToString("#,##0.00"));

                        // Unlike the list overload, this one also fills tbSubtotal,
                        // tbMomspligtigt, tbMoms and tbTotal for the whole order.
                        tbSubtotal.Text = IaltRV.ToString("#,##0.00");
                        tbAfgiftPrFaktura.Text = amount_Afgift.ToString("#,##0.00");
                        invSubtotal = Math.Round(invSubtotal, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = invSubtotal.ToString("#,##0.00");

                        tbSubtotalRest.Text = IaltRV2.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (dGotal2_TaxedAmount + amount_Afgift2).ToString("#,##0.00");
                        tbMomsRest.Text = amount_Moms2.ToString("#,##0.00");
                        tbTotalRest.Text = amount_Total.ToString("#,##0.00");

                        tbMomspligtigt.Text = dGotal_TaxedAmount.ToString("#,##0.00");
                        tbMoms.Text = amount_Moms.ToString("#,##0.00");
                        tbTotal.Text = amount_CheckOut.ToString("#,##0.00");

                        tbNettoBudget.Value = budget_net.ToString("#,##0.00");
                        tbNettoRealiseret.Value = invSubtotal.ToString("#,##0.00");
                        tbNettoAfvigelse.Value = (invSubtotal - budget_net).ToString("#,##0.00");
                        tbNettoCost.Value = (cost_vare + cost_ydelse + cost_finansiering).ToString("#,##0.00");
                        tbNettoDB.Value = (invSubtotal - (cost_vare + cost_ydelse + cost_finansiering)).ToString("#,##0.00");
                        tbNettoDG.Value = sales_tools.calc_DG(invSubtotal - (cost_vare + cost_ydelse + cost_finansiering), invSubtotal);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG(invSubtotal - budget_net, budget_net);

                        tb_invVareBudget.Value = budget_vare.ToString("#,##0.00");
                        tb_invVareSales.Value = cost_varesales.ToString("#,##0.00");
                        tb_invVareAfvigelse.Value = (cost_varesales - budget_vare).ToString("#,##0.00");
                        tb_invVareCost.Value = cost_vare.ToString("#,##0.00");
                        tb_invVareDB.Value = (cost_varesales - cost_vare).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG((cost_varesales - cost_vare), cost_varesales);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG((cost_varesales - budget_vare), budget_vare);

                        tb_invYdelseBudget.Value = budget_ydelse.ToString("#,##0.00");
                        tb_invYdelseSales.Value = cost_ydelseSales.ToString("#,##0.00");
                        tb_invYdelseAfvigelse.Value = (cost_ydelseSales - budget_ydelse).ToString("#,##0.00");
                        tb_invYdelseCost.Value = (cost_ydelse).ToString("#,##0.00");
                        tb_invYdelseDB.Value = (cost_ydelseSales - cost_ydelse).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG((cost_ydelseSales - cost_ydelse), cost_ydelseSales);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG((cost_ydelseSales - budget_ydelse), budget_ydelse);

                        tb_invFinansBudget.Value = budget_finansiering;
                        tb_invFinansSales.Value = cost_finansieringSales.ToString("#,##0.00");
                        tb_invFinansAfvigelse.Value = (cost_finansieringSales - budget_finansiering).ToString("#,##0.00");
                        tb_invFinansCost.Value = cost_finansiering.ToString("#,##0.00");
                        tb_invFinansDB.Value = (cost_finansieringSales - cost_finansiering).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG((cost_finansieringSales - cost_finansiering), cost_finansieringSales);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG((cost_finansieringSales - budget_finansiering), budget_finansiering);

                        // The save repeats until no DbUpdateConcurrencyException occurs. Any other
                        // exception leaves the loop and is logged by the catch below.
                        Boolean retry;
                        do
                        {
                            retry = false;

                            try
                            {
                                SaveWorkOrderContext();
                            }
                            catch (DbUpdateConcurrencyException ex)
                            {
                                // Single() expects exactly one conflicting entry; more or none
                                // throws, which ends the loop through the catch below. Reload
                                // replaces that entity's values with those in the database before
                                // the next attempt.
                                retry = true;

                                // Refresh -> used Reload to remove concurrency issue
                                ex.Entries.Single().Reload();
                            }
                        } while (retry);
                    }
                }
                catch (Exception ex)
                {
                    // The log message carries the header's BilagsNr, which is 0 if the failure
                    // came before it was read.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#Calc)", ex, "Bilagsnr: " + BilagsNr);
                }

                // As in the list overload, true is returned even after the inner catch has logged
                // an error.
                return true;
            }
            catch (Exception ex)
            {
                // Only exceptions outside the inner try reach here and make the method return
                // false.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex, Environment.NewLine);
                return false;
            }
        }
    }
}
