/*
 * Recomputes a work order's header totals from its temporary lines and writes them both to the
 * header entity and to the form's text boxes. When asked to, it first walks the lines grid to
 * re-commit each row and total its calculated work hours, with the grid's update handlers detached
 * for the whole pass. It then sums the in-memory lines in two scopes. One scope covers every line
 * of the header and the other only lines not yet sent to invoice. It adds VAT, an optional
 * order-wide discount and already-invoiced figures, fills the budget and hours panels, and saves
 * the header with a retry on concurrency conflicts.
 */
using BusinessLogicLayer.EntityFramework;
using DataAccessLayer.EntityFramework;
using Landaro.BLL_xml;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ImportDef;
using Landaro.Parameters;
using Landaro.shared.Extensions;
using Landaro.Shared;
using Landaro.Shared_forms.Controllers;
using Landaro.Shared_forms.DataSets;
using Landaro.ThirdParty;
using Landaro.ThirdParty.EF;
using Landaro.ThirdParty.NodeJS;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using LicensLib;
using Microsoft.Extensions.Configuration.EnvironmentVariables;
using Microsoft.Extensions.Configuration.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Returns false only when the grid pass or the outermost block throws. Failures inside the
        /// totals block are logged with the voucher number and the method still returns true.
        /// CameFrom is not read in the shown code. UpdEstimatedWorkHours turns on both the grid
        /// pass and the hours panel near the end.
        /// </summary>
        private bool Calc_and_upd_header_total(string CameFrom, bool UpdEstimatedWorkHours = false)
        {
            decimal employeeHours = 0.00m;
            decimal calculatedHours = 0.00m;
            decimal calculatedPrice = 0.00m;

            // The grid pass runs before the totals block because it produces calculatedHours,
            // which the hours panel shows later in the same call.
            if (UpdEstimatedWorkHours)
            {
                // Each row.Update() below would otherwise fire these handlers once per row. They
                // are detached for the loop and put back in the finally block.
                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                GridLines.BeforeRowUpdate -= GridLines_BeforeRowUpdate;
                GridLines.AfterRowUpdate -= GridLines_AfterRowUpdate;
                // BeginUpdate suspends the grid's painting until the matching EndUpdate in the
                // finally block, so the loop does not repaint row by row.
                GridLines.BeginUpdate();

                try
                {
                if (GridLines.Rows != null)
                {
                    // Only data rows are enumerated, so group-by rows and other non-data rows take
                    // no part in the sums.
                    foreach (UltraGridRow row in GridLines.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
                    {
                        decimal workHours;
                        // A cell that is empty or cannot be parsed leaves workHours at 0, so that
                        // row adds nothing to the hours or price sums.
                        decimal.TryParse(Convert.ToString(row.Cells["calculated_work_hours"].Value), out workHours);
                        int lineTypeValue;
                        int.TryParse(Convert.ToString(row.Cells["LinieType"].Value), out lineTypeValue);
                        // An unparsable line type becomes 0 and is cast as it stands. It then
                        // falls through to the last branch, which multiplies hours by the Pris
                        // cell.
                        SalesLineTypes lineType = (SalesLineTypes)lineTypeValue;
                        decimal price = 0.00m;

                        if (lineType == SalesLineTypes.Product)
                        {
                            // The product is looked up by the text of the Varenr cell. A row whose
                            // product is not found adds hours but no price.
                            var product = ProductTools.GetStaticProduct(row.Cells["Varenr"].Text);
                            string CurrencyName = CustomerCurrency;
                            decimal currencyRate;
                            // FirstOrDefault returns null when no currency matches
                            // CustomerCurrency, and reading Kurs then throws. That throw is caught
                            // by the handler around the loop, so the method returns false.
                            decimal.TryParse(Convert.ToString(InMemoryLists.Currencies().FirstOrDefault(w => w.Valuta == CurrencyName).Kurs), out currencyRate);

                            if (product != null)
                            {
                                // The product's VareType decides where the unit price comes from.
                                // Types not listed add nothing to calculatedPrice.
                                switch ((LagerVareTyper)product.VareType.Value)
                                {
                                    case LagerVareTyper.Timer:
                                        // The hourly rate from the sales settings is divided by
                                        // the currency rate over 100. For example, a rate of 200
                                        // and a Kurs of 745 give 200 / 7.45 = 26.85 after
                                        // rounding. A Kurs that parses to 0 makes this divide by
                                        // zero, and the catch below then returns false.
                                        price = Math.Round(sales_settings.estimated_hour_rate / (currencyRate / 100m), 2, MidpointRounding.AwayFromZero);
                                        calculatedPrice += workHours * price;
                                        break;
                                    case LagerVareTyper.Ydelse:
                                    case LagerVareTyper.Materiale:
                                        // For these product types the unit price is read from the
                                        // Pris cell's display text instead of being converted from
                                        // the hour rate.
                                        decimal.TryParse(row.Cells["Pris"].Text, out price);
                                        calculatedPrice += workHours * price;
                                        break;
                                    case LagerVareTyper.Lagervare:
                                        decimal.TryParse(row.Cells["Pris"].Text, out price);
                                        calculatedPrice += workHours * price;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        else if (lineType == SalesLineTypes.Amount)
                        {
                            // Amount lines add their price once, with no multiplication by hours,
                            // although their hours are still added to calculatedHours below.
                            decimal.TryParse(row.Cells["Pris"].Text, out price);
                            calculatedPrice += price;
                        }
                        else
                        {
                            // All remaining line types are priced as hours times the Pris cell.
                            decimal.TryParse(row.Cells["Pris"].Text, out price);
                            calculatedPrice += workHours * price;
                        }

                        calculatedHours += workHours;
                        // Commits any pending edit of the row to its data source while the update
                        // handlers are detached.
                        row.Update();
                    }
                }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Calc_and_upd_header_total (#Hours)", ex, "" + Environment.NewLine);
                    // Returning here skips every header total. The finally block still restores
                    // the grid first.
                    return false;
                }
                finally
                {
                // EndUpdate resumes painting. Each handler is removed before it is added, so the
                // grid ends up holding exactly one subscription whether or not the earlier detach
                // succeeded.
                GridLines.EndUpdate();
                GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                GridLines.AfterRowUpdate -= GridLines_AfterRowUpdate;
                GridLines.AfterRowUpdate += GridLines_AfterRowUpdate;
                GridLines.BeforeRowUpdate -= GridLines_BeforeRowUpdate;
                GridLines.BeforeRowUpdate += GridLines_BeforeRowUpdate;
                }
            }

            // The Rest variables mirror the plain ones but cover only lines not yet sent to
            // invoice. The inv variables hold amounts already invoiced for this voucher.
            try
            {
                int voucherNo = 0;
                decimal vat = 0.00m;
                decimal total = 0.00m;
                decimal vatable = 0.00m;
                decimal discount = 0.00m;
                decimal subtotal = 0.00m;
                decimal costPrice = 0.00m;
                decimal listPrice = 0.00m;
                decimal vatRest = 0.00m;
                decimal totalRest = 0.00m;
                decimal vatableRest = 0.00m;
                decimal discountRest = 0.00m;
                decimal subtotalRest = 0.00m;
                decimal costPriceRest = 0.00m;
                decimal listPriceRest = 0.00m;
                decimal exciseTax = 0.00m;
                decimal exciseTaxRest = 0.00m;
                decimal fixedPrice = 0.00m;
                decimal materialPrice = 0.00m;
                decimal servicePrice = 0.00m;
                decimal financeBudget = 0.00m;
                decimal invoicedSubtotal = 0.00m;
                decimal invServiceCost = 0.00m;
                decimal invItemCost = 0.00m;
                decimal invFinanceCost = 0.00m;
                decimal invServiceSales = 0.00m;
                decimal invItemSales = 0.00m;
                decimal invFinanceSales = 0.00m;

                try
                {
                    // With no current header, nothing is computed or saved and the method still
                    // returns true.
                    if (CurrentWo_TmpHeader != null)
                    {
                        voucherNo = CurrentWo_TmpHeader.BilagsNr;

                        decimal vatPct = default(decimal);
                        // MomsPct is read through .Value, so a null VAT percentage throws here.
                        // That exception is logged by the catch at the end of this block.
                        decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out vatPct);
                        fixedPrice = 0.00m;
                        // Each budget figure is turned into text and parsed back, so a value that
                        // does not parse stays 0.
                        decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out fixedPrice);
                        materialPrice = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out materialPrice);
                        servicePrice = 0.00m;
                        decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out servicePrice);

                        // Selects the lines of this company, voucher type and header id. Because
                        // the filters are Func delegates, the sums below run in memory over
                        // CurrentWo_TmpLines and not as database queries.
                        Func<Landaro.Utilities.EF.OPGLIN_TMP, bool> headerLines = w =>
                            w.Company == GlobalVar.ActiveId
                            && w.BilagsType == CurrentWo_TmpHeader.BilagsType
                            && w.wo_head_id == CurrentWo_TmpHeader.Id;
                        // Open lines are header lines whose is_sendt_to_invoice flag is false or
                        // null, which makes every Rest figure the not-yet-invoiced part of the
                        // order.
                        Func<Landaro.Utilities.EF.OPGLIN_TMP, bool> openLines = w =>
                            headerLines(w)
                            && (w.is_sendt_to_invoice == false || !w.is_sendt_to_invoice.HasValue);

                        using (db_conn db = new db_conn(this.Name))
                        {
                            // IaltRV summed over the lines gives the subtotal before any
                            // order-wide discount.
                            subtotal = CurrentWo_TmpLines.Where(headerLines).Sum(s => s.IaltRV);
                            subtotalRest = CurrentWo_TmpLines.Where(openLines).Sum(s => s.IaltRV);
                            exciseTax = CurrentWo_TmpLines.Where(headerLines).Sum(s => s.AfgiftPrLine.GetValueOrDefault(0.00m));
                            exciseTaxRest = CurrentWo_TmpLines.Where(openLines).Sum(s => s.AfgiftPrLine.GetValueOrDefault(0.00m));
                            // The vatable base counts only lines whose Moms is non-zero, so lines
                            // without VAT stay in the subtotal but not in the base.
                            vatable = CurrentWo_TmpLines.Where(w => headerLines(w) && w.Moms != 0.00m).Sum(s => s.IaltRV);
                            vatableRest = CurrentWo_TmpLines.Where(w => openLines(w) && w.Moms != 0.00m).Sum(s => s.IaltRV);
                            // Cost and list price are per-unit values, so each is multiplied by
                            // the line quantity Antal before summing.
                            costPrice = CurrentWo_TmpLines.Where(headerLines).Sum(s => s.VareKøbsPris * s.Antal);
                            costPriceRest = CurrentWo_TmpLines.Where(openLines).Sum(s => s.VareKøbsPris * s.Antal);
                            listPrice = CurrentWo_TmpLines.Where(headerLines).Sum(s => s.list_price * s.Antal);
                            listPriceRest = CurrentWo_TmpLines.Where(openLines).Sum(s => s.list_price * s.Antal);

                            // The invoiced amounts are keyed by BilagsNr on the form, not by the
                            // header's voucherNo read above. The db connection is used only for
                            // these lookups.
                            invoicedSubtotal = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", db.da);
                            // A zero invoiced subtotal skips the six breakdown lookups, leaving
                            // every invoiced cost and sales figure at 0.
                            if (invoicedSubtotal != 0.00m)
                            {
                                invServiceCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", db.da);
                                invItemCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", db.da);
                                invFinanceCost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", db.da);
                                invServiceSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", db.da);
                                invItemSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", db.da);
                                invFinanceSales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", db.da);
                            }
                        }

                        // VAT is computed only for a known tax code with a positive id and no
                        // import offset account. In every other case vat and vatRest stay 0.
                        var taxCode = InMemoryLists.VatCodes().Where(tc => tc.id == CurrentWo_TmpHeader.tax_code).FirstOrDefault();
                        if (taxCode != null && taxCode.id > 0 && string.IsNullOrEmpty(taxCode.vat_import_offset_account))
                        {
                            // Excise tax is added to the base before VAT is applied. For example,
                            // vatable 1000, excise 50 and 25 % give 1050 × 0.25 = 262.50.
                            vat = Math.Round((vatable + exciseTax) * vatPct / 100m, 2, MidpointRounding.AwayFromZero);
                            vatRest = Math.Round((vatableRest + exciseTaxRest) * vatPct / 100m, 2, MidpointRounding.AwayFromZero);
                        }

                        // These totals hold when no discount applies. The discount branch below
                        // replaces them.
                        total = subtotal + exciseTax + vat;
                        totalRest = subtotalRest + exciseTaxRest + vatRest;

                        // The discount percentage comes straight from the text box. An empty,
                        // non-numeric or non-positive entry gives no discount.
                        decimal discountPct = default(decimal);
                        decimal.TryParse(tbBundRabatPct.Text, out discountPct);
                        if (discountPct > 0.00m)
                        {
                            if (subtotal != 0.00m)
                            {
                                // The discount is a percentage of the full subtotal. For example,
                                // 1000 at 10 % gives 100, which also lowers the vatable base by
                                // 100 before VAT is recomputed.
                                discount = Math.Round(subtotal / 100m * discountPct, 2, MidpointRounding.AwayFromZero);
                                vatable -= discount;
                                // VAT is recomputed here under the same tax-code check as above.
                                if (taxCode != null && taxCode.id > 0 && string.IsNullOrEmpty(taxCode.vat_import_offset_account))
                                    vat = Math.Round((vatable + exciseTax) * vatPct / 100m, 2, MidpointRounding.AwayFromZero);
                                // Subtotal itself keeps the undiscounted amount. The discount is
                                // subtracted only inside the total.
                                total = subtotal - discount + exciseTax + vat;
                            }
                            // The open-lines figures are discounted the same way but on their own
                            // subtotal, so each scope is rounded separately.
                            if (subtotalRest != 0.00m)
                            {
                                discountRest = Math.Round(subtotalRest / 100m * discountPct, 2, MidpointRounding.AwayFromZero);
                                vatableRest -= discountRest;
                                if (taxCode != null && taxCode.id > 0 && string.IsNullOrEmpty(taxCode.vat_import_offset_account))
                                    vatRest = Math.Round((vatableRest + exciseTaxRest) * vatPct / 100m, 2, MidpointRounding.AwayFromZero);
                                totalRest = subtotalRest - discountRest + exciseTaxRest + vatRest;
                            }
                        }
                        else
                        {
                            total = subtotal + exciseTax + vat;
                            totalRest = subtotalRest + exciseTaxRest + vatRest;
                        }

                        // Formatting with two decimals and parsing back rounds each stored value
                        // to two places. For example, 1234.567 becomes "1,234.57" and then
                        // 1234.57, with the group separator accepted by the parse.
                        CurrentWo_TmpHeader.cost_price = decimal.Parse(costPrice.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.list_price = decimal.Parse(listPrice.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(subtotal.ToString("#,##0.00"));
                        // The stored VAT base is the discounted vatable plus excise.
                        // The text box below shows vatable without excise. The Rest figures use
                        // vatableRest plus excise for both.
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((vatable + exciseTax).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(vat.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(total.ToString("#,##0.00"));
                        tbSubtotal.Text = subtotal.ToString("#,##0.00");
                        // This box shows the discounted vatable base without excise, while the
                        // Rest box two blocks down includes excise.
                        tbMomspligtigt.Text = vatable.ToString("#,##0.00");
                        tbMoms.Text = vat.ToString("#,##0.00");
                        tbTotal.Text = total.ToString("#,##0.00");

                        CurrentWo_TmpHeader.cost_price_rest = decimal.Parse(costPriceRest.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.list_price_rest = decimal.Parse(listPriceRest.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.SubtotalRest = decimal.Parse(subtotalRest.ToString("#,##0.00"));
                        // Each Rest field is the open-lines counterpart of the field set a few
                        // lines above.
                        CurrentWo_TmpHeader.MomspligtigtRest = decimal.Parse((vatableRest + exciseTaxRest).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.MomsRest = decimal.Parse(vatRest.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.IaltRest = decimal.Parse(totalRest.ToString("#,##0.00"));
                        tbSubtotalRest.Text = subtotalRest.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (vatableRest + exciseTaxRest).ToString("#,##0.00");
                        tbMomsRest.Text = vatRest.ToString("#,##0.00");
                        tbTotalRest.Text = totalRest.ToString("#,##0.00");

                        // Both excise fields on the header receive the same summed excise amount.
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(exciseTax.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(exciseTax.ToString("#,##0.00"));
                        tbAfgiftPrFaktura.Text = exciseTax.ToString("#,##0.00");

                        // The invoiced subtotal is rounded before display because it is also the
                        // realised net figure used in the budget panel below.
                        invoicedSubtotal = Math.Round(invoicedSubtotal, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = invoicedSubtotal.ToString("#,##0.00");

                        // Net budget is the header's fixed price and the realised figure is the
                        // invoiced subtotal. Their difference is the deviation, so invoicing 900
                        // against a fixed price of 1000 shows -100.
                        tbNettoBudget.Value = fixedPrice.ToString("#,##0.00");
                        tbNettoRealiseret.Value = invoicedSubtotal.ToString("#,##0.00");
                        // Invoiced cost is the sum of the item, service and finance costs.
                        // Subtracting it from the invoiced subtotal gives the contribution shown
                        // in tbNettoDB.
                        tbNettoAfvigelse.Value = (invoicedSubtotal - fixedPrice).ToString("#,##0.00");
                        tbNettoCost.Value = (invItemCost + invServiceCost + invFinanceCost).ToString("#,##0.00");
                        tbNettoDB.Value = (invoicedSubtotal - (invItemCost + invServiceCost + invFinanceCost)).ToString("#,##0.00");
                        // calc_DG receives the contribution with the invoiced subtotal as base,
                        // and on the next line the deviation with the fixed price as base.
                        tbNettoDG.Value = sales_tools.calc_DG(invoicedSubtotal - (invItemCost + invServiceCost + invFinanceCost), invoicedSubtotal);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG(invoicedSubtotal - fixedPrice, fixedPrice);

                        // The item, service and finance rows repeat the net panel's pattern:
                        // budget, invoiced sales, deviation, cost, sales minus cost, and the two
                        // calc_DG results.
                        tb_invVareBudget.Value = materialPrice.ToString("#,##0.00");
                        tb_invVareSales.Value = invItemSales.ToString("#,##0.00");
                        tb_invVareAfvigelse.Value = (invItemSales - materialPrice).ToString("#,##0.00");
                        tb_invVareCost.Value = invItemCost.ToString("#,##0.00");
                        tb_invVareDB.Value = (invItemSales - invItemCost).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG(invItemSales - invItemCost, invItemSales);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG(invItemSales - materialPrice, materialPrice);

                        tb_invYdelseBudget.Value = servicePrice.ToString("#,##0.00");
                        tb_invYdelseSales.Value = invServiceSales.ToString("#,##0.00");
                        tb_invYdelseAfvigelse.Value = (invServiceSales - servicePrice).ToString("#,##0.00");
                        tb_invYdelseCost.Value = invServiceCost.ToString("#,##0.00");
                        tb_invYdelseDB.Value = (invServiceSales - invServiceCost).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG(invServiceSales - invServiceCost, invServiceSales);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG(invServiceSales - servicePrice, servicePrice);

                        // Unlike the other budget boxes, the finance budget is assigned as a
                        // decimal and not as formatted text.
                        tb_invFinansBudget.Value = financeBudget;
                        tb_invFinansSales.Value = invFinanceSales.ToString("#,##0.00");
                        tb_invFinansAfvigelse.Value = (invFinanceSales - financeBudget).ToString("#,##0.00");
                        tb_invFinansCost.Value = invFinanceCost.ToString("#,##0.00");
                        tb_invFinansDB.Value = (invFinanceSales - invFinanceCost).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG(invFinanceSales - invFinanceCost, invFinanceSales);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG(invFinanceSales - financeBudget, financeBudget);

                        if (UpdEstimatedWorkHours)
                        {
                            // calculatedHours comes from the grid pass at the top of this method.
                            // It would stay 0 if the pass had been skipped, but both steps depend
                            // on the same flag.
                            TbxHoursCalculated.Value = calculatedHours.ToString(GlobalVar.use_decimals_format_default);

                            employeeHours = 0.00m;
                            // The registered task lines for this company and voucher number are
                            // loaded into the list_employee_hours field, replacing its earlier
                            // contents. Only their quantities that have a value are summed for
                            // display.
                            using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                            {
                                list_employee_hours = ctx.Work_task_lines_Temp
                                    .Where(w => w.Company == GlobalVar.ActiveId && w.work_order_id == CurrentWo_TmpHeader.BilagsNr && w.registered == true)
                                    .ToList();
                                if (list_employee_hours.Any())
                                {
                                    employeeHours = list_employee_hours.Where(w => w.quantity.HasValue).Sum(s => s.quantity.GetValueOrDefault(0.00m));
                                }
                            }
                            TbxHoursEmployee.Value = employeeHours.ToString(GlobalVar.use_decimals_format_default);

                            // The percentages below read the header's stored hours_employee, not
                            // the employeeHours sum just shown, so the two can differ until the
                            // header is refreshed.
                            decimal hoursEstimated = CurrentWo_TmpHeader.hours_estimated.GetValueOrDefault(0.00m);
                            decimal hoursCalculated = CurrentWo_TmpHeader.hours_calculated.GetValueOrDefault(0.00m);
                            // For example, 30 estimated plus 10 calculated hours give hoursSum 40.
                            // With 8 extra hours, hoursTotalSum is 48.
                            decimal hoursSum = hoursEstimated + hoursCalculated;
                            decimal hoursEmployee = CurrentWo_TmpHeader.hours_employee.GetValueOrDefault(0.00m);
                            decimal hoursExtra = CurrentWo_TmpHeader.hours_extra_added.GetValueOrDefault(0.00m);
                            decimal hoursTotalSum = hoursSum + hoursExtra;
                            TbxHoursSum.Value = hoursSum.ToString(GlobalVar.use_decimals_format_default);

                            decimal completedPct = 0.00m;
                            if (hoursSum != decimal.Zero)
                            {
                                // With hoursSum 40 and 10 employee hours, completion is 10 / 40 ×
                                // 100 = 25.
                                completedPct = hoursEmployee / hoursSum * 100m;
                            }
                            else
                            {
                                decimal pctPositive = hoursEmployee / 0.01m * 100m;
                                decimal pctNegative = hoursEmployee / -0.01m * 100m;
                                if (pctPositive + pctNegative != decimal.Zero)
                                {
                                    completedPct = (pctPositive + pctNegative) / 2m;
                                }
                                else
                                {
                                    completedPct = 0.00m;
                                }
                            }
                            TbxCompletedHoursPct.Value = completedPct.ToString(GlobalVar.use_decimals_format_default);

                            // Remaining hours may be negative once more hours are registered than
                            // planned. With 40 planned and 10 used, the result is 30.
                            decimal remainingHours = hoursSum - hoursEmployee;
                            TbxRemainingHours01.Value = remainingHours.ToString(GlobalVar.use_decimals_format_default);
                            TbxHoursTotalSum.Value = (hoursSum + hoursExtra).ToString(GlobalVar.use_decimals_format_default);

                            decimal totalCompletedPct = 0.00m;
                            if (hoursTotalSum != decimal.Zero)
                            {
                                // The same ratio is taken against the total including extra hours.
                                // With 10 of 48 hours used, it is about 20.83.
                                totalCompletedPct = hoursEmployee / hoursTotalSum * 100m;
                            }
                            else
                            {
                                decimal pctPositive = hoursEmployee / 0.01m * 100m;
                                decimal pctNegative = hoursEmployee / -0.01m * 100m;
                                if (pctPositive + pctNegative != decimal.Zero)
                                {
                                    totalCompletedPct = (pctPositive + pctNegative) / 2m;
                                }
                                else
                                {
                                    totalCompletedPct = 0.00m;
                                }
                            }
                            TbxTotalCompletedHoursPct.Value = totalCompletedPct.ToString(GlobalVar.use_decimals_format_default);

                            // Extra hours are added to the remaining figure, so 30 remaining plus
                            // 8 extra shows 38.
                            decimal remainingHoursTotal = remainingHours + hoursExtra;
                            TbxRemainingHours02.Value = remainingHoursTotal.ToString(GlobalVar.use_decimals_format_default);
                        }

                        // The header is saved only after all figures are set. When a concurrency
                        // conflict occurs, the save is attempted again until it succeeds.
                        bool retry = false;
                        do
                        {
                            retry = false;
                            try
                            {
                                SaveWorkOrderContext();
                            }
                            catch (DbUpdateConcurrencyException ex)
                            {
                                retry = true;
                                // Reload replaces the conflicting entry's current values with the
                                // database values before the next save attempt. Single throws if
                                // the exception reports more than one entry, and that exception
                                // lands in the catch below.
                                ex.Entries.Single().Reload();
                            }
                        } while (retry);
                    }
                }
                catch (Exception ex)
                {
                    // The timestamp is stripped of slashes, spaces and colons before it goes to
                    // the error log. The voucher number identifies the order in the logged
                    // message.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Calc_and_upd_header_total (#Calc)", ex, "Bilagsnr: " + voucherNo.ToString());
                }
                // This line is reached even when the totals block has thrown and logged, so
                // callers see true in that case.
                return true;
            }
            catch (Exception ex)
            {
                // This catch sees only what escapes the inner handler, since that handler catches
                // every Exception type and logs it itself.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs Calc_and_upd_header_total (#FULL)", ex, "" + Environment.NewLine);
                return false;
            }
        }
    }
}
