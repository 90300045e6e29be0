/*
 * Recomputes a work order's header totals from its temporary order lines and shows them on the
 * form, in two overloads that run the same calculation. The list overload sums the lines it is
 * given in memory, while the string overload asks db_work_order_func for the same kinds of totals
 * by column name. Each overload then reads the amounts already invoiced on the form's BilagsNr and
 * works out VAT when MomsKode is 1. It applies the percentage in tbBundRabatPct to the whole order
 * and to the part not yet invoiced, writes totals rounded to two decimals onto CurrentWo_TmpHeader
 * and fills the total, rest and budget controls. Last it saves through WorkOrdersContext. Both
 * work on the shared CurrentWo_TmpHeader and do nothing when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Data.Entity.Infrastructure;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        // ============================
        // #01 — Calc med List param
        // ============================
        private bool Calc_and_upd_header_total(List<OPGLIN_TMP> _list_fak_line_tmp)
        {
            // The outer try only guards variable setup and the inner try/catch, so false comes
            // back only when the logging call in the inner catch throws.
            try
            {
                int visUltraNummer = 0;
                decimal visUltraNettoBeloebMedMoms = 0.00m;
                decimal visUltraNettoIalt = 0.00m;
                decimal visUltraNettoMomsBeloeb = 0.00m;
                decimal visUltraNettoBeloebUdenMoms = 0.00m;
                decimal visUltraNettoRabatBeloeb = 0.00m;
                decimal visUltraNettoRabatBeloebMoms = 0.00m;
                decimal visUltraNettoBeloebMedMoms_r = 0.00m;
                decimal visUltraNettoBeloebUdenMoms_r = 0.00m;
                decimal visUltraNettoMomsBeloeb_r = 0.00m;
                decimal visUltraNettoSumAfgiftPr = 0.00m;

                // Budget figures come from the header, and realised figures come from invoices
                // already made on BilagsNr.
                decimal visUltraNettoBudget = 0.00m;
                decimal visUltraNetto_realiseret = 0.00m;

                // The variables ending in DB are filled from the "...Sales" amounts, so they hold
                // sales; the margin shown as DB is computed from them at display time as sales
                // minus cost.
                decimal visUltraInvVareBudget = 0.00m;
                decimal visUltraInvVareCost = 0.00m;
                decimal visUltraInvVareDB = 0.00m;

                decimal visUltraInvYdelseBudget = 0.00m;
                decimal visUltraInvYdelseCost = 0.00m;
                decimal visUltraInvYdelseDB = 0.00m;

                decimal visUltraInvFinansBudget = 0.00m;
                decimal visUltraInvFinansCost = 0.00m;
                decimal visUltraInvFinansDB = 0.00m;

                // Any exception in the calculation, the control updates or the save is logged
                // here, and the method still returns true.
                try
                {
                    // With no current header nothing is computed, no control changes and nothing
                    // is saved.
                    if (CurrentWo_TmpHeader != null)
                    {
                        int intMomsPct = 0;
                        // MomsKode goes through its string form into an int. A value that does not
                        // parse gives 0, which skips the VAT calculation further down.
                        int.TryParse(CurrentWo_TmpHeader.MomsKode.ToString(), out intMomsPct);

                        decimal decMomsPct = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out decMomsPct);

                        visUltraNettoBudget = 0.00m;
                        // If the price does not parse, for example because it is empty, TryParse
                        // leaves the budget at 0.00.
                        decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out visUltraNettoBudget);
                        visUltraInvVareBudget = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out visUltraInvVareBudget);
                        visUltraInvYdelseBudget = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out visUltraInvYdelseBudget);

                        // In this overload the connection is only used for the realised invoice
                        // amounts, because the line sums come from the list passed in.
                        using (var dp = new db_conn(Name))
                        {
                            // The subtotal covers every line, invoiced or not. An empty list gives
                            // 0.00. A null list makes Sum throw, and the inner catch takes that
                            // exception.
                            visUltraNettoBeloebMedMoms = _list_fak_line_tmp.Sum(s => s.IaltRV);
                            // Excise counts for every line, as the subtotal above. Lines with no
                            // AfgiftPrLine are filtered out first, so AfgiftPrLine.Value is never
                            // read on a null. Below, a line counts as not yet invoiced when
                            // is_sendt_to_invoice is false or null.
                            visUltraNettoSumAfgiftPr = _list_fak_line_tmp.Where(w => w.AfgiftPrLine != null).Sum(s => s.AfgiftPrLine.Value);
                            // Despite its name, visUltraNettoRabatBeloebMoms holds the IaltRV of
                            // the lines not yet invoiced, and it becomes the rest subtotal.
                            visUltraNettoRabatBeloebMoms = _list_fak_line_tmp.Where(w => (w.is_sendt_to_invoice == false) || (w.is_sendt_to_invoice == null)).Sum(s => s.IaltRV);
                            // Only lines with a non-zero MomsRV count towards the VAT base. For
                            // example, lines of 1000 with MomsRV and 200 without give a subtotal
                            // of 1200 and a base of 1000.
                            visUltraNettoBeloebUdenMoms = _list_fak_line_tmp.Where(w => w.MomsRV != 0.00m).Sum(s => s.IaltRV);
                            // This is the same VAT base, limited to the lines not yet invoiced.
                            visUltraNettoBeloebUdenMoms_r = _list_fak_line_tmp.Where(w => ((w.is_sendt_to_invoice == false) || (w.is_sendt_to_invoice == null)) && w.MomsRV != 0.00m).Sum(s => s.IaltRV);
                            // This is the excise of the not-yet-invoiced lines that carry MomsRV.
                            // It adds to their VAT base and to the rest total.
                            visUltraNettoRabatBeloeb = _list_fak_line_tmp.Where(w => ((w.is_sendt_to_invoice == false) || (w.is_sendt_to_invoice == null)) && w.AfgiftPrLine != null && w.MomsRV != 0.00m).Sum(s => s.AfgiftPrLine.Value);

                            // The realised amount is looked up by the form's BilagsNr field, not
                            // by the header.
                            visUltraNetto_realiseret = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", dp.da);

                            // When nothing has been invoiced, the six cost and sales lookups are
                            // skipped and all of them stay 0.00.
                            if (visUltraNetto_realiseret != 0.00m)
                            {
                                visUltraInvYdelseCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", dp.da);
                                visUltraInvVareCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", dp.da);
                                visUltraInvFinansCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", dp.da);
                                visUltraInvYdelseDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", dp.da);
                                visUltraInvVareDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", dp.da);
                                visUltraInvFinansDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", dp.da);
                            }
                        }

                        // VAT is charged only when MomsKode parses to 1. Example: a base of 1000,
                        // excise of 50 and a MomsPct of 25 give (1050 × 25 / 100) = 262.50,
                        // rounded to two decimals with midpoints away from zero, so 0.125 becomes
                        // 0.13.
                        if (intMomsPct == 1)
                        {
                            visUltraNettoMomsBeloeb = Math.Round((decimal)((visUltraNettoBeloebUdenMoms + visUltraNettoSumAfgiftPr) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                            visUltraNettoMomsBeloeb_r = Math.Round((decimal)((visUltraNettoBeloebUdenMoms_r + visUltraNettoRabatBeloeb) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                        }
                        // The order total is the full subtotal plus all excise plus VAT. With the
                        // numbers above that is 1200 + 50 + 262.50 = 1512.50.
                        visUltraNettoIalt = (decimal)(visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                        // The rest total is built the same way from the not-yet-invoiced subtotal,
                        // its excise and its VAT.
                        visUltraNettoBeloebMedMoms_r = (decimal)(visUltraNettoRabatBeloebMoms + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);

                        // Rabat
                        decimal bundRabatPct = 0.00m;
                        // The percentage is parsed from the text box with the current culture.
                        // Empty or unreadable text gives 0, which means no discount.
                        decimal.TryParse(tbBundRabatPct.Text, out bundRabatPct);

                        // Only a positive percentage is applied. Zero or a negative value takes
                        // the else branch, which repeats the totals already computed.
                        if (bundRabatPct > 0.00m)
                        {
                            // Nettobeløb
                            if (visUltraNettoBeloebMedMoms != 0.00m)
                            {
                                decimal _decRabat = 0.00m;
                                // The discount is taken from the full subtotal. Example: 10 % of
                                // 1200 gives 120.00.
                                _decRabat = Math.Round((visUltraNettoBeloebMedMoms / 100) * bundRabatPct, 2, MidpointRounding.AwayFromZero);

                                decimal _decUdenMoms = 0.00m;
                                // The discount is subtracted from the VAT base: 1000 − 120 = 880.
                                _decUdenMoms = visUltraNettoBeloebUdenMoms - _decRabat;
                                visUltraNettoBeloebUdenMoms = _decUdenMoms;

                                // VAT is recomputed on the reduced base: (880 + 50) × 25 / 100 =
                                // 232.50.
                                if (intMomsPct == 1)
                                    visUltraNettoMomsBeloeb = Math.Round((decimal)((visUltraNettoBeloebUdenMoms + visUltraNettoSumAfgiftPr) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                decimal _decMedMoms = 0.00m;
                                _decMedMoms = visUltraNettoBeloebMedMoms - _decRabat;

                                // The discounted total becomes (1200 − 120) + 50 + 232.50 =
                                // 1362.50.
                                visUltraNettoIalt = (decimal)(_decMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                            }
                            // The rest figures get the same discount, based on the
                            // not-yet-invoiced subtotal. When that subtotal is zero, the rest
                            // values from before stay as they are.
                            if (visUltraNettoRabatBeloebMoms != 0.00m)
                            {
                                decimal _decRabat_r = 0.00m;
                                _decRabat_r = Math.Round((visUltraNettoRabatBeloebMoms / 100) * bundRabatPct, 2, MidpointRounding.AwayFromZero);

                                decimal _decUdenMoms_r = 0.00m;
                                _decUdenMoms_r = visUltraNettoBeloebUdenMoms_r - _decRabat_r;
                                visUltraNettoBeloebUdenMoms_r = _decUdenMoms_r;

                                if (intMomsPct == 1)
                                    visUltraNettoMomsBeloeb_r = Math.Round((decimal)((visUltraNettoBeloebUdenMoms_r + visUltraNettoRabatBeloeb) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                decimal _decMedMoms_r = 0.00m;
                                _decMedMoms_r = visUltraNettoRabatBeloebMoms - _decRabat_r;

                                visUltraNettoBeloebMedMoms_r = (decimal)(_decMedMoms_r + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);
                            }
                        }
                        else
                        {
                            // No discount applies here, so these lines give the same values as the
                            // assignments before the discount block.
                            visUltraNettoIalt = (decimal)(visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                            visUltraNettoBeloebMedMoms_r = (decimal)(visUltraNettoRabatBeloebMoms + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);
                        }

                        // Formatting with "#,##0.00" and parsing back under the same culture
                        // rounds each stored amount to two decimals. The stored Subtotal is the
                        // amount before the discount.
                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(visUltraNettoBeloebMedMoms.ToString("#,##0.00"));
                        // Momspligtigt on the header is the undiscounted subtotal plus all excise.
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(visUltraNettoMomsBeloeb.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(visUltraNettoIalt.ToString("#,##0.00"));
                        // Both excise fields on the header get the same total.
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(visUltraNettoSumAfgiftPr.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(visUltraNettoSumAfgiftPr.ToString("#,##0.00"));

                        // The rest boxes show the not-yet-invoiced part: its subtotal, its VAT
                        // base plus excise, its VAT and its total.
                        tbSubtotalRest.Text = visUltraNettoRabatBeloebMoms.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (visUltraNettoRabatBeloeb + visUltraNettoBeloebUdenMoms_r).ToString("#,##0.00");
                        tbMomsRest.Text = visUltraNettoMomsBeloeb_r.ToString("#,##0.00");
                        tbTotalRest.Text = visUltraNettoBeloebMedMoms_r.ToString("#,##0.00");

                        tbAfgiftPrFaktura.Text = visUltraNettoSumAfgiftPr.ToString("#,##0.00");
                        // The realised amount is rounded here, so the text boxes and every
                        // deviation and margin figure below use the rounded value.
                        visUltraNetto_realiseret = Math.Round(visUltraNetto_realiseret, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = visUltraNetto_realiseret.ToString("#,##0.00");

                        // Deviation is realised minus budget, cost is the sum of the three
                        // category costs, and DB is realised minus that cost.
                        tbNettoBudget.Value = visUltraNettoBudget.ToString("#,##0.00");
                        tbNettoRealiseret.Value = visUltraNetto_realiseret.ToString("#,##0.00");
                        tbNettoAfvigelse.Value = (visUltraNetto_realiseret - visUltraNettoBudget).ToString("#,##0.00");
                        tbNettoCost.Value = (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost).ToString("#,##0.00");
                        tbNettoDB.Value = (visUltraNetto_realiseret - (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost)).ToString("#,##0.00");
                        // sales_tools.calc_DG gets the margin and realised amount for DG, and the
                        // deviation and budget for the deviation percentage.
                        tbNettoDG.Value = sales_tools.calc_DG((visUltraNetto_realiseret - (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost)), visUltraNetto_realiseret);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG(visUltraNetto_realiseret - visUltraNettoBudget, visUltraNettoBudget);

                        // Each category (Vare, Ydelse, Finans) repeats the netto pattern: its
                        // deviation is sales minus budget and its DB is sales minus cost.
                        tb_invVareBudget.Value = visUltraInvVareBudget.ToString("#,##0.00");
                        tb_invVareSales.Value = visUltraInvVareDB.ToString("#,##0.00");

                        tb_invVareAfvigelse.Value = (visUltraInvVareDB - visUltraInvVareBudget).ToString("#,##0.00");
                        tb_invVareCost.Value = visUltraInvVareCost.ToString("#,##0.00");
                        tb_invVareDB.Value = (visUltraInvVareDB - visUltraInvVareCost).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG((visUltraInvVareDB - visUltraInvVareCost), visUltraInvVareDB);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG(visUltraInvVareDB - visUltraInvVareBudget, visUltraInvVareBudget);

                        tb_invYdelseBudget.Value = visUltraInvYdelseBudget.ToString("#,##0.00");
                        tb_invYdelseSales.Value = visUltraInvYdelseDB.ToString("#,##0.00");

                        tb_invYdelseAfvigelse.Value = (visUltraInvYdelseDB - visUltraInvYdelseBudget).ToString("#,##0.00");
                        tb_invYdelseCost.Value = visUltraInvYdelseCost.ToString("#,##0.00");
                        tb_invYdelseDB.Value = (visUltraInvYdelseDB - visUltraInvYdelseCost).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG((visUltraInvYdelseDB - visUltraInvYdelseCost), visUltraInvYdelseDB);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(visUltraInvYdelseDB - visUltraInvYdelseBudget, visUltraInvYdelseBudget);

                        // visUltraInvFinansBudget is never assigned after its initial 0.00, so the
                        // finance deviation below equals the finance sales.
                        tb_invFinansBudget.Value = visUltraInvFinansBudget;
                        tb_invFinansSales.Value = visUltraInvFinansDB.ToString("#,##0.00");

                        tb_invFinansAfvigelse.Value = (visUltraInvFinansDB - visUltraInvFinansBudget).ToString("#,##0.00");
                        tb_invFinansCost.Value = visUltraInvFinansCost.ToString("#,##0.00");
                        tb_invFinansDB.Value = (visUltraInvFinansDB - visUltraInvFinansCost).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG((visUltraInvFinansDB - visUltraInvFinansCost), visUltraInvFinansDB);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG(visUltraInvFinansDB - visUltraInvFinansBudget, visUltraInvFinansBudget);

                        // This overload saves once. A concurrency conflict or any other save error
                        // goes to the inner catch and is logged.
                        WorkOrdersContext.SaveChanges();

                    }
                }
                catch (Exception ex)
                {
                    // The second argument is the current time, with "/" and spaces turned into "_"
                    // and ":" removed.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#CalcWithList)", ex, "BilagsNr: " + visUltraNummer);
                }

                // This is reached after success and also after an error logged by the inner catch,
                // so true does not mean the totals were saved.
                return true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex, Environment.NewLine);
                return false;
            }
        }

        // ==========================================
        // #02 — Calc, hvor data hentes i metoden
        // ==========================================
        /// <summary>
        /// Opdaterer ordren på tmp-tabellerne incl. moms mv.
        /// </summary>
        private bool Calc_and_upd_header_total(string CameFrom)
        {
            // This overload runs the same calculation as the list overload. Here the line sums
            // come from database queries, the main total boxes are also filled, and the save is
            // retried after concurrency conflicts.
            try
            {
                int visUltraNummer = 0;
                decimal visUltraNettoBeloebMedMoms = 0.00m;
                decimal visUltraNettoIalt = 0.00m;
                decimal visUltraNettoMomsBeloeb = 0.00m;
                decimal visUltraNettoBeloebUdenMoms = 0.00m;
                decimal visUltraNettoRabatBeloeb = 0.00m;
                decimal visUltraNettoRabatBeloebMoms = 0.00m;
                decimal visUltraNettoBeloebMedMoms_r = 0.00m;
                decimal visUltraNettoBeloebUdenMoms_r = 0.00m;
                decimal visUltraNettoMomsBeloeb_r = 0.00m;
                decimal visUltraNettoSumAfgiftPr = 0.00m;

                decimal visUltraNettoBudget = 0.00m;
                decimal visUltraNetto_realiseret = 0.00m;

                decimal visUltraInvVareBudget = 0.00m;
                decimal visUltraInvVareCost = 0.00m;
                decimal visUltraInvVareDB = 0.00m;

                decimal visUltraInvYdelseBudget = 0.00m;
                decimal visUltraInvYdelseCost = 0.00m;
                decimal visUltraInvYdelseDB = 0.00m;

                decimal visUltraInvFinansBudget = 0.00m;
                decimal visUltraInvFinansCost = 0.00m;
                decimal visUltraInvFinansDB = 0.00m;

                try
                {
                    if (CurrentWo_TmpHeader != null)
                    {
                        // The header's number is kept so that the error log can name the order.
                        visUltraNummer = CurrentWo_TmpHeader.BilagsNr;

                        int intMomsPct = 0;
                        int.TryParse(CurrentWo_TmpHeader.MomsKode.ToString(), out intMomsPct);

                        decimal decMomsPct = 0;
                        decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out decMomsPct);

                        visUltraNettoBudget = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out visUltraNettoBudget);
                        visUltraInvVareBudget = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out visUltraInvVareBudget);
                        visUltraInvYdelseBudget = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out visUltraInvYdelseBudget);

                        using (var dp = new db_conn(Name))
                        {
                            // Each call names the line column to total, "IaltRV" or
                            // "AfgiftPrLine", and a flag. The results with false feed the
                            // whole-order figures and those with true feed the rest figures, in
                            // the same roles as the list overload's LINQ sums.
                            visUltraNettoBeloebMedMoms = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", false, dp.da);
                            visUltraNettoSumAfgiftPr = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "AfgiftPrLine", false, dp.da);
                            // The taxable variant gives the VAT base, which is used below together
                            // with the excise to compute VAT.
                            visUltraNettoBeloebUdenMoms = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", false, dp.da);
                            visUltraNettoRabatBeloebMoms = db_work_order_func.get_total_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", true, dp.da);
                            visUltraNettoBeloebUdenMoms_r = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "IaltRV", true, dp.da);
                            // This call reads the taxable excise of the lines still to be
                            // invoiced, using the header's BilagsType like the calls above.
                            visUltraNettoRabatBeloeb = db_work_order_func.get_taxable_amount_workorder_opglin_tmp(CurrentWo_TmpHeader.BilagsType, CurrentWo_TmpHeader.Id, "AfgiftPrLine", true, dp.da);

                            // As in the other overload, invoiced amounts are looked up by the
                            // form's BilagsNr field. The six detail lookups run only when this
                            // realised amount is non-zero.
                            visUltraNetto_realiseret = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", dp.da);

                            if (visUltraNetto_realiseret != 0.00m)
                            {
                                visUltraInvYdelseCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", dp.da);
                                visUltraInvVareCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", dp.da);
                                visUltraInvFinansCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", dp.da);
                                visUltraInvYdelseDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", dp.da);
                                visUltraInvVareDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", dp.da);
                                visUltraInvFinansDB = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", dp.da);
                            }
                        }

                        // The VAT, the totals and the discount below follow the same steps and
                        // numbers as the list overload. For example, a 10 % discount on 1200 takes
                        // 120 off the VAT base.
                        if (intMomsPct == 1)
                        {
                            visUltraNettoMomsBeloeb = Math.Round((decimal)((visUltraNettoBeloebUdenMoms + visUltraNettoSumAfgiftPr) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                            visUltraNettoMomsBeloeb_r = Math.Round((decimal)((visUltraNettoBeloebUdenMoms_r + visUltraNettoRabatBeloeb) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                        }
                        visUltraNettoIalt = (decimal)(visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                        visUltraNettoBeloebMedMoms_r = (decimal)(visUltraNettoRabatBeloebMoms + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);

                        // Rabat
                        decimal bundRabatPct = 0.00m;
                        decimal.TryParse(tbBundRabatPct.Text, out bundRabatPct);

                        if (bundRabatPct > 0.00m)
                        {
                            if (visUltraNettoBeloebMedMoms != 0.00m)
                            {
                                decimal _decRabat = 0.00m;
                                _decRabat = Math.Round((visUltraNettoBeloebMedMoms / 100) * bundRabatPct, 2, MidpointRounding.AwayFromZero);

                                decimal _decUdenMoms = 0.00m;
                                _decUdenMoms = visUltraNettoBeloebUdenMoms - _decRabat;
                                visUltraNettoBeloebUdenMoms = _decUdenMoms;

                                if (intMomsPct == 1)
                                    visUltraNettoMomsBeloeb = Math.Round((decimal)((visUltraNettoBeloebUdenMoms + visUltraNettoSumAfgiftPr) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                decimal _decMedMoms = 0.00m;
                                _decMedMoms = visUltraNettoBeloebMedMoms - _decRabat;

                                visUltraNettoIalt = (decimal)(_decMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                            }

                            if (visUltraNettoRabatBeloebMoms != 0.00m)
                            {
                                decimal _decRabat_r = 0.00m;
                                _decRabat_r = Math.Round((visUltraNettoRabatBeloebMoms / 100) * bundRabatPct, 2, MidpointRounding.AwayFromZero);

                                decimal _decUdenMoms_r = 0.00m;
                                _decUdenMoms_r = visUltraNettoBeloebUdenMoms_r - _decRabat_r;
                                visUltraNettoBeloebUdenMoms_r = _decUdenMoms_r;

                                if (intMomsPct == 1)
                                    visUltraNettoMomsBeloeb_r = Math.Round((decimal)((visUltraNettoBeloebUdenMoms_r + visUltraNettoRabatBeloeb) * decMomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                decimal _decMedMoms_r = 0.00m;
                                _decMedMoms_r = visUltraNettoRabatBeloebMoms - _decRabat_r;

                                visUltraNettoBeloebMedMoms_r = (decimal)(_decMedMoms_r + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);
                            }
                        }
                        else
                        {
                            visUltraNettoIalt = (decimal)(visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr + visUltraNettoMomsBeloeb);
                            visUltraNettoBeloebMedMoms_r = (decimal)(visUltraNettoRabatBeloebMoms + visUltraNettoRabatBeloeb + visUltraNettoMomsBeloeb_r);
                        }

                        // The same two-decimal round trip stores the undiscounted subtotal, the
                        // subtotal plus excise, and the VAT and total after the discount.
                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(visUltraNettoBeloebMedMoms.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((visUltraNettoBeloebMedMoms + visUltraNettoSumAfgiftPr).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(visUltraNettoMomsBeloeb.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(visUltraNettoIalt.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(visUltraNettoSumAfgiftPr.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(visUltraNettoSumAfgiftPr.ToString("#,##0.00"));

                        // Unlike the list overload, this one also fills the whole-order text
                        // boxes.
                        tbSubtotal.Text = visUltraNettoBeloebMedMoms.ToString("#,##0.00");
                        tbAfgiftPrFaktura.Text = visUltraNettoSumAfgiftPr.ToString("#,##0.00");
                        visUltraNetto_realiseret = Math.Round(visUltraNetto_realiseret, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = visUltraNetto_realiseret.ToString("#,##0.00");

                        tbSubtotalRest.Text = visUltraNettoRabatBeloebMoms.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (visUltraNettoRabatBeloeb + visUltraNettoBeloebUdenMoms_r).ToString("#,##0.00");
                        tbMomsRest.Text = visUltraNettoMomsBeloeb_r.ToString("#,##0.00");
                        tbTotalRest.Text = visUltraNettoBeloebMedMoms_r.ToString("#,##0.00");

                        // tbMomspligtigt shows the VAT base after any discount, which is not the
                        // same value as the header's Momspligtigt.
                        tbMomspligtigt.Text = visUltraNettoBeloebUdenMoms.ToString("#,##0.00");
                        tbMoms.Text = visUltraNettoMomsBeloeb.ToString("#,##0.00");
                        tbTotal.Text = visUltraNettoIalt.ToString("#,##0.00");

                        tbNettoBudget.Value = visUltraNettoBudget.ToString("#,##0.00");
                        tbNettoRealiseret.Value = visUltraNetto_realiseret.ToString("#,##0.00");
                        tbNettoAfvigelse.Value = (visUltraNetto_realiseret - visUltraNettoBudget).ToString("#,##0.00");
                        tbNettoCost.Value = (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost).ToString("#,##0.00");
                        tbNettoDB.Value = (visUltraNetto_realiseret - (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost)).ToString("#,##0.00");
                        tbNettoDG.Value = sales_tools.calc_DG((visUltraNetto_realiseret - (visUltraInvVareCost + visUltraInvYdelseCost + visUltraInvFinansCost)), visUltraNetto_realiseret);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG(visUltraNetto_realiseret - visUltraNettoBudget, visUltraNettoBudget);

                        tb_invVareBudget.Value = visUltraInvVareBudget.ToString("#,##0.00");
                        tb_invVareSales.Value = visUltraInvVareDB.ToString("#,##0.00");

                        tb_invVareAfvigelse.Value = (visUltraInvVareDB - visUltraInvVareBudget).ToString("#,##0.00");
                        tb_invVareCost.Value = visUltraInvVareCost.ToString("#,##0.00");
                        tb_invVareDB.Value = (visUltraInvVareDB - visUltraInvVareCost).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG((visUltraInvVareDB - visUltraInvVareCost), visUltraInvVareDB);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG(visUltraInvVareDB - visUltraInvVareBudget, visUltraInvVareBudget);

                        tb_invYdelseBudget.Value = visUltraInvYdelseBudget.ToString("#,##0.00");
                        tb_invYdelseSales.Value = visUltraInvYdelseDB.ToString("#,##0.00");

                        tb_invYdelseAfvigelse.Value = (visUltraInvYdelseDB - visUltraInvYdelseBudget).ToString("#,##0.00");
                        tb_invYdelseCost.Value = visUltraInvYdelseCost.ToString("#,##0.00");
                        tb_invYdelseDB.Value = (visUltraInvYdelseDB - visUltraInvYdelseCost).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG((visUltraInvYdelseDB - visUltraInvYdelseCost), visUltraInvYdelseDB);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(visUltraInvYdelseDB - visUltraInvYdelseBudget, visUltraInvYdelseBudget);

                        tb_invFinansBudget.Value = visUltraInvFinansBudget;
                        tb_invFinansSales.Value = visUltraInvFinansDB.ToString("#,##0.00");

                        tb_invFinansAfvigelse.Value = (visUltraInvFinansDB - visUltraInvFinansBudget).ToString("#,##0.00");
                        tb_invFinansCost.Value = visUltraInvFinansCost.ToString("#,##0.00");
                        tb_invFinansDB.Value = (visUltraInvFinansDB - visUltraInvFinansCost).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG((visUltraInvFinansDB - visUltraInvFinansCost), visUltraInvFinansDB);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG(visUltraInvFinansDB - visUltraInvFinansBudget, visUltraInvFinansBudget);

                        // The loop saves, and when a concurrency exception occurs it refreshes the
                        // conflicting entry and tries again. It ends after a save that raises no
                        // such exception; any other exception leaves it through the inner catch.
                        bool var_ok = false;

                        do
                        {
                            var_ok = false;
                            try
                            {
                                WorkOrdersContext.SaveChanges();
                            }
                            catch (DbUpdateConcurrencyException ex)
                            {
                                var_ok = true;
                                // Reload replaces the entry's values with the ones in the
                                // database. Single throws if the exception lists more than one
                                // entry, and that exception is logged by the inner catch.
                                ex.Entries.Single().Reload();
                            }
                        } while (var_ok);
                    }
                }
                catch (Exception ex)
                {
                    // The log names the header's BilagsNr, captured before the calculation
                    // started.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#Calc)", ex, "Bilagsnr: " + visUltraNummer);
                }

                // true is also returned when the inner block failed and was only logged.
                return true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex, Environment.NewLine);
                // false comes only from an exception raised in the inner catch itself.
                return false;
            }
        }
    }
}
