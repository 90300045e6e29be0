/*
 * Recalculates a work order's header totals from its lines and shows them on the form, together
 * with a comparison of budget and invoiced amounts. Two sets of figures come from
 * CurrentWo_TmpLines: one over every line of the header, and a "rest" set over lines not flagged
 * as sent to invoice. Both sets get VAT and an optional bundrabat, are written to
 * CurrentWo_TmpHeader and to the textboxes, and are then saved, retrying on concurrency conflicts.
 * The same partial class also sets grid cell editability and style per sales line type, and fills
 * unset profit-calculation settings on the header with defaults.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.DAL;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
	public partial class Work_order_2021 : Form
	{
        /// <summary>
        /// Works in two layers: the inner try covers the calculation and save, logs any failure and
        /// still falls through to return true. False is returned only when something outside that
        /// inner block throws. CameFrom is not read in the shown body.
        /// </summary>
        private bool Calc_and_upd_header_total(string CameFrom)
        {
            try
            {
                // Holds the header's BilagsNr so the inner catch can include it in the error log;
                // it stays 0 if the header is null or the failure comes first.
                int BilNr = 0;
                decimal _cbudget = 0.00M;
                decimal _corfn = 0.00M;
                decimal _cmoms = 0.00M;
                decimal _cBundrab = 0.00M;
                decimal _momspligtigtFraBudget = 0.0M;
                decimal _momsFraBudget = 0.0M;
                decimal _BEmomspligtigt = 0.0m;
                decimal _budget = 0.0M;
                decimal _budgetRest = 0.0M;
                decimal _rest_of_budget = 0.0M;
                decimal _Euafg = 0.0M;
                decimal _EuafgRest = 0.0M;
                decimal _kval = 0.0M;
                decimal _bundrabatRest = 0.0M;
                decimal _kvalRest = 0.0M;
                decimal _Moms = 0.0M;
                decimal _Ialt = 0.0M;
                decimal _budget_cost_price = 0.0M;
                decimal _budget_cost_invoice = 0.0M;
                decimal _budget_list_price = 0.0M;
                decimal _invoiced_subtotal = 0.00M;
                decimal _invoiced_ydelse_cost = 0.00M;
                decimal _invoiced_vare_cost = 0.00M;
                decimal _invoiced_finans_cost = 0.00M;
                decimal _invoiced_ydelse_sales = 0.00M;
                decimal _invoiced_vare_sales = 0.00M;
                decimal _invoiced_finans_sales = 0.00M;

                try
                {
                    // With no current header nothing is computed or saved, and the method still
                    // returns true.
                    if (CurrentWo_TmpHeader != null)
                    {
                        BilNr = CurrentWo_TmpHeader.BilagsNr;
                        // MomsPct is read through .Value, so an unset percentage throws here and
                        // ends up in the inner catch. Each TryParse of a ToString result leaves
                        // the target at 0 when parsing fails.
                        decimal _MomsPct; decimal.TryParse(CurrentWo_TmpHeader.MomsPct.Value.ToString(), out _MomsPct);
                        _budget = 0.0M; decimal.TryParse(CurrentWo_TmpHeader.fixed_price.ToString(), out _budget);
                        _budget_cost_price = 0.0M; decimal.TryParse(CurrentWo_TmpHeader.material_price.ToString(), out _budget_cost_price);
                        _budget_cost_invoice = 0.0M; decimal.TryParse(CurrentWo_TmpHeader.ydelser_price.ToString(), out _budget_cost_invoice);

                        //Get invoiced values from invoice amount list
                        using (var rm = new db_conn(this.Name))
                        {
                            // Every sum below uses the same filter (active company, header's
                            // BilagsType and header Id). Unsuffixed values cover all lines; the
                            // Rest variants and _BEmomspligtigt and _cBundrab add
                            // is_sendt_to_invoice != true, so they cover lines not yet marked as
                            // sent.
                            _corfn = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id).Sum(s => s.IaltRV);
                            _rest_of_budget = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.is_sendt_to_invoice != true).Sum(s => s.IaltRV);
                            _Euafg = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id).Sum(s => s.AfgiftPrLine ?? 0.00M);
                            _EuafgRest = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.is_sendt_to_invoice != true).Sum(s => s.AfgiftPrLine ?? 0.00M);
                            // Only lines with non-zero Moms count as VAT-liable; lines without VAT
                            // still count in _corfn but not here.
                            _momspligtigtFraBudget = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.Moms != 0.00M).Sum(s => s.IaltRV);
                            _BEmomspligtigt = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.Moms != 0.00M && w.is_sendt_to_invoice != true).Sum(s => s.IaltRV);
                            // Cost is VareKøbsPris times Antal per line, summed; _cmoms and
                            // _cBundrab below use list_price times Antal in the same way.
                            _kval = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id).Sum(s => s.VareKøbsPris * s.Antal);
                            _kvalRest = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.is_sendt_to_invoice != true).Sum(s => s.VareKøbsPris * s.Antal);
                            _cmoms = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id).Sum(s => s.list_price * s.Antal);
                            _cBundrab = CurrentWo_TmpLines.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsType == CurrentWo_TmpHeader.BilagsType && w.wo_head_id == CurrentWo_TmpHeader.Id && w.is_sendt_to_invoice != true).Sum(s => s.list_price * s.Antal);
                            // The detailed invoiced cost and sales amounts are fetched only when
                            // the invoiced subtotal is non-zero; otherwise all six stay 0 and the
                            // invoiced columns show zeros.
                            _invoiced_subtotal = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invSubtotal", rm.da);
                            if (_invoiced_subtotal != 0.00M)
                            {
                                _invoiced_ydelse_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseCost", rm.da);
                                _invoiced_vare_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareCost", rm.da);
                                _invoiced_finans_cost = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansCost", rm.da);
                                _invoiced_ydelse_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invYdelseSales", rm.da);
                                _invoiced_vare_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invVareSales", rm.da);
                                _invoiced_finans_sales = db_work_order_func.get_amount_from_invoiced_workorder(BilagsNr, "invFinansSales", rm.da);
                            }
                        }
                        // VAT is charged only when the header's tax code is found, has a positive
                        // id and has no vat_import_offset_account. In every other case
                        // _momsFraBudget and _Moms stay 0.
                        var _selected_tax_code = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == CurrentWo_TmpHeader.tax_code).FirstOrDefault();

                        //Calc. vat on VAT from budget
                        if (_selected_tax_code != null && _selected_tax_code.id > 0 && string.IsNullOrEmpty(_selected_tax_code.vat_import_offset_account))
                        {
                            // Excise (AfgiftPrLine) is added to the VAT base. Example: taxable
                            // 1,000.00, excise 50.00, MomsPct 25 gives (1,000 + 50) × 25 / 100 =
                            // 262.50.
                            _momsFraBudget = Math.Round(((_momspligtigtFraBudget + _Euafg) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                            _Moms = Math.Round(((_BEmomspligtigt + _EuafgRest) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                        }

                        // Total = subtotal of all lines + excise + VAT. With a subtotal of
                        // 1,200.00 (200.00 of it without VAT) and the figures above, that is 1,200
                        // + 50 + 262.50 = 1,512.50.
                        _cbudget = _corfn + _Euafg + _momsFraBudget;
                        _Ialt = _rest_of_budget + _EuafgRest + _Moms;

                        var _inBundRabPct = 0.00M;
                        // An empty or non-numeric discount field parses to 0, and 0 or a negative
                        // value skips the discount block entirely.
                        decimal.TryParse(tbBundRabatPct.Text, out _inBundRabPct);

                        //Calc. bundrabat
                        if (_inBundRabPct > 0.00M)
                        {
                            if (_corfn != 0.00M)
                            {
                                // The discount is a percentage of the whole subtotal, rounded to 2
                                // decimals. It is then taken only off the VAT-liable amount, and
                                // VAT is recomputed from that.
                                _budgetRest = Math.Round(((_corfn / 100) * _inBundRabPct), 2, MidpointRounding.AwayFromZero);
                                // Example continued at 10%: the discount is 1,200 / 100 × 10 =
                                // 120.00, so the taxable amount becomes 1,000 − 120 = 880.00. VAT
                                // becomes (880 + 50) × 25 / 100 = 232.50.
                                _momspligtigtFraBudget -= _budgetRest;
                                if (_selected_tax_code != null && _selected_tax_code.id > 0 && string.IsNullOrEmpty(_selected_tax_code.vat_import_offset_account))
                                    _momsFraBudget = Math.Round(((_momspligtigtFraBudget + _Euafg) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                                // The total is rebuilt with the discount subtracted: 1,200 − 120 +
                                // 50 + 232.50 = 1,362.50.
                                _cbudget = _corfn - _budgetRest + _Euafg + _momsFraBudget;
                            }
                            if (_rest_of_budget != 0.00M)
                            {
                                // Same discount steps as above, applied to the not-yet-sent
                                // subtotal and its own taxable amount, excise and VAT.
                                _bundrabatRest = Math.Round(((_rest_of_budget / 100) * _inBundRabPct), 2, MidpointRounding.AwayFromZero);
                                _BEmomspligtigt -= _bundrabatRest;
                                if (_selected_tax_code != null && _selected_tax_code.id > 0 && string.IsNullOrEmpty(_selected_tax_code.vat_import_offset_account))
                                    _Moms = Math.Round(((_BEmomspligtigt + _EuafgRest) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                                _Ialt = _rest_of_budget - _bundrabatRest + _EuafgRest + _Moms;
                            }
                        }
                        //KEEP A COPY OF THE ORIGINAL BUDGET VALUES
                        CurrentWo_TmpHeader.cost_price = decimal.Parse(_kval.ToString("#,##0.00"));
                        // Each stored header value goes through a "#,##0.00" string and back, so
                        // it keeps at most two decimals. Formatting and parsing both use the
                        // current culture, which is what lets the group separators parse back.
                        CurrentWo_TmpHeader.list_price = decimal.Parse(_cmoms.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Subtotal = decimal.Parse(_corfn.ToString("#,##0.00"));
                        // The stored taxable amount is the discounted taxable amount plus excise,
                        // the base of the VAT beside it.
                        CurrentWo_TmpHeader.Momspligtigt = decimal.Parse((_momspligtigtFraBudget + _Euafg).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Moms = decimal.Parse(_momsFraBudget.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.Ialt = decimal.Parse(_cbudget.ToString("#,##0.00"));
                        //DISPLAY THE ORIGINAL BUDGET VALUES
                        tbSubtotal.Text = _corfn.ToString("#,##0.00");
                        tbMomspligtigt.Text = _momspligtigtFraBudget.ToString("#,##0.00");
                        tbMoms.Text = _momsFraBudget.ToString("#,##0.00");
                        tbTotal.Text = _cbudget.ToString("#,##0.00");

                        //Calc AKTUELLE VALUES
                        CurrentWo_TmpHeader.cost_price_rest = decimal.Parse(_kvalRest.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.list_price_rest = decimal.Parse(_cBundrab.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.SubtotalRest = decimal.Parse(_rest_of_budget.ToString("#,##0.00"));
                        // Like the stored budget Momspligtigt, the rest figure adds excise to the
                        // discounted taxable amount, so the displayed base matches the VAT
                        // computed from it.
                        CurrentWo_TmpHeader.MomspligtigtRest = decimal.Parse((_BEmomspligtigt + _EuafgRest).ToString("#,##0.00"));
                        CurrentWo_TmpHeader.MomsRest = decimal.Parse(_Moms.ToString("#,##0.00"));
                        CurrentWo_TmpHeader.IaltRest = decimal.Parse(_Ialt.ToString("#,##0.00"));
                        //DISPLAY AKTUELLE VALUES
                        tbSubtotalRest.Text = _rest_of_budget.ToString("#,##0.00");
                        tbMomspligtigtRest.Text = (_BEmomspligtigt + _EuafgRest).ToString("#,##0.00");
                        tbMomsRest.Text = _Moms.ToString("#,##0.00");
                        tbTotalRest.Text = _Ialt.ToString("#,##0.00");

                        //KEEP AFGIFT NO VATCALC VALUES FOR AFVIGELSE BUDGET VS. AKTUELLE SALGSPRIS (OLD POS. FUEL EXCISE)
                        CurrentWo_TmpHeader.excise_tax_hvd = decimal.Parse(_Euafg.ToString("#,##0.00"));
                        // Both excise fields get the all-lines excise; no rest-only excise is
                        // stored here.
                        CurrentWo_TmpHeader.excise_tax_hvd_RV = decimal.Parse(_Euafg.ToString("#,##0.00"));
                        //DISPLAY AFGIFT NO VATCALC VALUES FOR AFVIGELSE BUDGET VS. AKTUELLE SALGSPRIS (OLD POS. FUEL EXCISE)
                        tbAfgiftPrFaktura.Text = _Euafg.ToString("#,##0.00");

                        // Only the invoiced subtotal is rounded here; the other invoiced amounts
                        // are shown through the "#,##0.00" format alone.
                        _invoiced_subtotal = Math.Round(_invoiced_subtotal, 2, MidpointRounding.AwayFromZero);
                        tbAmountIsInvoiced.Text = _invoiced_subtotal.ToString("#,##0.00");
                        //Baseret på Aktuelle værdier
                        tbNettoBudget.Value = _budget.ToString("#,##0.00");
                        // Netto compares the header's fixed_price budget with the invoiced
                        // subtotal. Example: budget 9,000.00 and invoiced 10,000.00 give a
                        // deviation of 1,000.00.
                        tbNettoRealiseret.Value = _invoiced_subtotal.ToString("#,##0.00");
                        tbNettoAfvigelse.Value = (_invoiced_subtotal - _budget).ToString("#,##0.00");
                        // Cost is the sum of the product, service and finance costs; DB is the
                        // invoiced subtotal minus that sum. Example: 10,000 − 6,000 = 4,000.
                        tbNettoCost.Value = (_invoiced_vare_cost + _invoiced_ydelse_cost + _invoiced_finans_cost).ToString("#,##0.00");
                        tbNettoDB.Value = (_invoiced_subtotal - (_invoiced_vare_cost + _invoiced_ydelse_cost + _invoiced_finans_cost)).ToString("#,##0.00");
                        // calc_DG gets the difference first and the base amount second, both for
                        // the margin and for the deviation percentage against budget.
                        tbNettoDG.Value = sales_tools.calc_DG((_invoiced_subtotal - (_invoiced_vare_cost + _invoiced_ydelse_cost + _invoiced_finans_cost)), _invoiced_subtotal);
                        tbNettoAfvProcent.Value = sales_tools.calc_DG((_invoiced_subtotal - _budget), _budget);

                        // The product group compares the header's material_price budget with
                        // invoiced product sales; the service group below uses ydelser_price the
                        // same way.
                        tb_invVareBudget.Value = _budget_cost_price.ToString("#,##0.00");
                        tb_invVareSales.Value = _invoiced_vare_sales.ToString("#,##0.00");
                        tb_invVareAfvigelse.Value = (_invoiced_vare_sales - _budget_cost_price).ToString("#,##0.00");
                        tb_invVareCost.Value = _invoiced_vare_cost.ToString("#,##0.00");
                        tb_invVareDB.Value = (_invoiced_vare_sales - _invoiced_vare_cost).ToString("#,##0.00");
                        tb_invVareDG.Value = sales_tools.calc_DG((_invoiced_vare_sales - _invoiced_vare_cost), _invoiced_vare_sales);
                        tb_invVareAfvProcent.Value = sales_tools.calc_DG((_invoiced_vare_sales - _budget_cost_price), _budget_cost_price);

                        tb_invYdelseBudget.Value = _budget_cost_invoice.ToString("#,##0.00");
                        tb_invYdelseSales.Value = _invoiced_ydelse_sales.ToString("#,##0.00");
                        tb_invYdelseAfvigelse.Value = (_invoiced_ydelse_sales - _budget_cost_invoice).ToString("#,##0.00");
                        tb_invYdelseCost.Value = _invoiced_ydelse_cost.ToString("#,##0.00");
                        tb_invYdelseDB.Value = (_invoiced_ydelse_sales - _invoiced_ydelse_cost).ToString("#,##0.00");
                        tb_invYdelseDG.Value = sales_tools.calc_DG((_invoiced_ydelse_sales - _invoiced_ydelse_cost), _invoiced_ydelse_sales);
                        tb_invYdelseAfvProcent.Value = sales_tools.calc_DG((_invoiced_ydelse_sales - _budget_cost_invoice), _budget_cost_invoice);

                        // The finance group is built like the other two, with _budget_list_price
                        // as its budget figure.
                        tb_invFinansBudget.Value = _budget_list_price;
                        tb_invFinansSales.Value = _invoiced_finans_sales.ToString("#,##0.00");
                        tb_invFinansAfvigelse.Value = (_invoiced_finans_sales - _budget_list_price).ToString("#,##0.00");
                        tb_invFinansCost.Value = _invoiced_finans_cost.ToString("#,##0.00");
                        tb_invFinansDB.Value = (_invoiced_finans_sales - _invoiced_finans_cost).ToString("#,##0.00");
                        tb_invFinansDG.Value = sales_tools.calc_DG((_invoiced_finans_sales - _invoiced_finans_cost), _invoiced_finans_sales);
                        tb_invFinansAfvProcent.Value = sales_tools.calc_DG((_invoiced_finans_sales - _budget_list_price), _budget_list_price);


                        // The save is repeated until it completes without a
                        // DbUpdateConcurrencyException.
                        bool bRetry;
                        do
                        {
                            bRetry = false;
                            try
                            {
                                // Runs only after every header field and display value above has
                                // been set.
                                SaveWorkOrderContext();
                            }
                            catch (DbUpdateConcurrencyException ex)
                            {
                                ((DbUpdateException)ex).Entries.Single().Reload();
                                // Single() on the conflicting entries throws if the exception
                                // carries more or fewer than one entry, and that throw ends in the
                                // inner catch. Otherwise the entry is reloaded from the database
                                // and the save runs again.
                                bRetry = true;
                            }
                        } while (bRetry);
                    };
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as a string with slashes and spaces
                    // turned into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#Calc)", ex, "Bilagsnr: " + BilNr.ToString());
                }

                return true;
            }
            catch (Exception ex)
            {
                // The "(#FULL)" tag separates failures outside the calculation block from the
                // "(#Calc)" failures logged above.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs Calc_and_upd_header_total (#FULL)", ex, Environment.NewLine ?? "");
                return false;
            }
        }

        /// <summary>
        /// Four cells are always editable and VareNr is always a tab stop. Text lines lock the
        /// other cells, while Product and Services lines open them. Any other line type leaves
        /// those other cells as they were.
        /// </summary>
        private void SetLineCellColors(UltraGridRow Row, SalesLineTypes invoice_line_type)
        {
            SetCellColors(Row.Cells["LeveringsDato"], GridLineCellStatus.Enabled);
            SetCellColors(Row.Cells["LinieType"], GridLineCellStatus.Enabled);
            SetCellColors(Row.Cells["VareNr"], GridLineCellStatus.Enabled);
            SetCellColors(Row.Cells["Betegnelse"], GridLineCellStatus.Enabled);
            Row.Cells["VareNr"].TabStop = Infragistics.Win.DefaultableBoolean.True;

            if (invoice_line_type == SalesLineTypes.Text)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["VareKøbsPris"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["PrisRV"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Disabled);
                // Passing SalesLineTypes.Text picks the text-line read-only style for the total
                // cell; the Product and Services branch gets the ordinary read-only style.
                SetCellColors(Row.Cells["IaltRV"], GridLineCellStatus.ReadOnlyText, SalesLineTypes.Text);
                SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Disabled);
                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Disabled);
            }
            else if (invoice_line_type == SalesLineTypes.Product || invoice_line_type == SalesLineTypes.Services)
            {
                SetCellColors(Row.Cells["note"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["Antal"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["Dim"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["Enhed"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["Lokation"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["VareKøbsPris"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["list_price"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["Avance"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["PrisRV"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["RabatPct"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["IaltRV"], GridLineCellStatus.ReadOnlyText);
                SetCellColors(Row.Cells["NotatText"], GridLineCellStatus.Enabled);
                SetCellColors(Row.Cells["LinieNr"], GridLineCellStatus.Enabled);
            }
        }

        /// <summary>
        /// Defaults the line type to Product, so ReadOnlyText cells styled through this overload
        /// get "GridCellLineDisabled".
        /// </summary>
        private void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable)
        {
            SetCellColors(Cell, StatusEnable, SalesLineTypes.Product);
        }

        /// <summary>
        /// Sets the cell's edit mode and style resource from the status. A status other than the
        /// three handled leaves the cell unchanged, and the line type only matters for
        /// ReadOnlyText.
        /// </summary>
        private void SetCellColors(UltraGridCell Cell, GridLineCellStatus StatusEnable, SalesLineTypes invoice_line_type)
        {
            if (StatusEnable == GridLineCellStatus.Disabled)
            {
                Cell.Activation = Activation.NoEdit;
                Cell.Appearance.StyleResourceName = "Hide";
                return;
            }
            else if (StatusEnable == GridLineCellStatus.Enabled)
            {
                Cell.Activation = Activation.AllowEdit;
                Cell.Appearance.StyleResourceName = "GridCellLine";
                return;
            }
            else if (StatusEnable == GridLineCellStatus.ReadOnlyText)
            {
                Cell.Activation = Activation.NoEdit;
                // The line type changes only the style here; the cell is NoEdit either way.
                if (invoice_line_type == SalesLineTypes.Text)
                {
                    Cell.Appearance.StyleResourceName = "GridCellTextLineDisabled";
                }
                else
                {
                    Cell.Appearance.StyleResourceName = "GridCellLineDisabled";
                }
                return;
            }
        }

        /// <summary>
        /// Afterwards each of the six profit-calculation settings on the current header has a
        /// value: false, "cost_price" or 0.00. Values already set are kept. It reads
        /// CurrentWo_TmpHeader without a null check, so it needs a current header.
        /// </summary>
        private void RemoveNullValues()
        {
            if (!CurrentWo_TmpHeader.UseCalcLineProfit.HasValue)
            {
                CurrentWo_TmpHeader.UseCalcLineProfit = false;
            }
            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == null)
            {
                CurrentWo_TmpHeader.CalcLineProfitPriceType = "cost_price";
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitProduct.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitProduct = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitServices.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitServices = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitCollection.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitCollection = 0.00M;
            }
            if (!CurrentWo_TmpHeader.CalcLineProfitBOM.HasValue)
            {
                CurrentWo_TmpHeader.CalcLineProfitBOM = 0.00M;
            }
        }
	}
}
