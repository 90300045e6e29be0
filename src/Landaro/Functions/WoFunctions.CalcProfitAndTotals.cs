/*
 * Recalculates work-order line prices from a markup set on the order header, and rolls line totals
 * up into header totals with VAT and cash discount. Two per-line routines do the same markup work:
 * one over a LINQ to SQL DataContext and one over an Entity Framework DbContext.
 * LoopLinesCalcProfit runs the EF routine over every line of a header and saves once at the end.
 * Header totals come either from in-memory DataTables or from per-voucher totals. They are written
 * into row 0 of the header table and saved through DbFunctionsAll only for the Single or
 * Transactions connection types. Most public methods turn failures into a false return.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using static Landaro.Utilities.Enities.kont_sale;
using System.Data;
using Landaro.Utilities.EF;
using SplashScreen;
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.tax_code_class;
using ToolLib;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {

        /// <summary>
        /// Marks up one LINQ to SQL work-order line and can submit the DataContext straight away.
        /// It returns false when the product is not found, the product is excluded, or an exception
        /// is caught. Lines already sent to invoice, and lines whose LinieType is not 1, are left
        /// as they are and return true.
        /// </summary>
        public static bool LineCalcProfit_WO2019(DataContext wo_detail, Work_order_tmp_detail current_wo_tmp_header, Work_order_tmp_lines line_item, db_conn conn, bool SaveLine)
        {
            bool rValue = true;
            bool is_sendt_to_invoice = false;
            // Any value that does not parse as a boolean text, such as an empty string, counts as
            // not sent, so the line is processed.
            bool.TryParse(Convert.ToString(line_item.is_sendt_to_invoice), out is_sendt_to_invoice);
            if (!is_sendt_to_invoice)
            {
                // error_steps records how far the method got before an exception, and the catch
                // block logs it.
                string error_steps = "error_steps: "+1;
                try
                {
                    // Only LinieType 1 lines go through the product lookup and markup; every other
                    // type skips straight to the optional save.
                    if (line_item.LinieType == 1)
                    {

                        // Runs before the lookup in GlobalVar._dtStaticVare, using the data
                        // adapter of the connection the caller passed in.
                        ProductTools.GetStaticProductsList(true, active_status.All, conn.da);
                        error_steps = "error_steps: " + 2;
                        // Matches on VareNr; if several rows share a number, FirstOrDefault takes
                        // the first one, and no match gives null.
                        var record = (from w in GlobalVar._dtStaticVare.AsEnumerable()
                                      where w.Field<string>("VareNr") == line_item.VareNr
                                      select new
                                      {
                                          vare_nr = (string)w.Field<string>("VareNr"),
                                          vare_navn = (string)w.Field<string>("Navn"),
                                          vare_type = (int)w.Field<int>("VareType"),
                                          ExcludeCalcLineProfitWO = (!string.IsNullOrEmpty(Convert.ToString(w.Field<bool?>("ExcludeCalcLineProfitWO"))) && w.Field<bool>("ExcludeCalcLineProfitWO") == true) ? true : false
                                      }).FirstOrDefault();

                        error_steps = "error_steps: " + 3;
                        // A product that is unknown or excluded makes the method return false,
                        // although SaveLine still submits any pending changes.
                        if (record != null && record.ExcludeCalcLineProfitWO == false)
                        {
                            // Calling .Value on a null header flag throws
                            // InvalidOperationException, which the catch block turns into false
                            // plus a log entry.
                            if (current_wo_tmp_header.UseCalcLineProfit.Value == true)
                            {
                                decimal _price = 0;
                                // A price type other than "cost_price" or "list_price" leaves
                                // _price at 0, so any markup that does run sets Pris to 0.
                                if (current_wo_tmp_header.CalcLineProfitPriceType == "cost_price")
                                    _price = line_item.VareKøbsPris;
                                else if (current_wo_tmp_header.CalcLineProfitPriceType == "list_price")
                                    _price = line_item.list_price;

                                bool _do_calculation = false;
                                // Only product types 0, 1, 4 and 5 have a markup setting, and each
                                // applies only when its own Use flag is on. Any other type leaves
                                // avance, Pris and every total untouched.
                                switch (record.vare_type)
                                {
                                    case 0:
                                        if (current_wo_tmp_header.UseCalcLineProfitProduct.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitProduct.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 1:
                                        if (current_wo_tmp_header.UseCalcLineProfitServices.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitServices.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 4:
                                        if (current_wo_tmp_header.UseCalcLineProfitCollection.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitCollection.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 5:
                                        if (current_wo_tmp_header.UseCalcLineProfitBOM.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitBOM.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                }
                                if (_do_calculation)
                                {
                                    if (_price != 0)
                                    {
                                        // The price is increased by avance percent and rounded to
                                        // two decimals, away from zero. For example, a price of
                                        // 100 with avance 25 gives 100 × 1.25 = 125.00.
                                        decimal btwPrice = Math.Round(_price * (1 + (line_item.avance / 100)), 2, MidpointRounding.AwayFromZero);
                                        line_item.Pris = btwPrice;
                                    }
                                    else
                                    {
                                        line_item.Pris = 0;
                                    }
                                    decimal _newIalt = 0.00m, _newSubtotal = 0.00m;
                                    // In this version the unit price is passed for both price
                                    // arguments, and only the first total returned (Ialt) is
                                    // stored on the line.
                                    GlobalFunctionsFunc.CalcTotalLine(line_item.Antal, line_item.Pris, line_item.Pris, line_item.RabatPct, ref _newIalt, ref _newSubtotal);
                                    decimal _excise_PrEnhedRV = Math.Round(line_item.AfgiftPrEnhedRV.Value, 2, MidpointRounding.AwayFromZero); //discard superfluous decimals!
                                    decimal _afgift_PrEnhed = 0.00m;
                                    decimal _AfgiftPrLine = 0.00m;
                                    decimal _AfgiftPrLineRV = 0.00m;
                                    // Excise per line is recalculated from the rounded per-unit
                                    // excise, using the header exchange rate and currency. A null
                                    // AfgiftPrEnhedRV or Kurs throws here.
                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(line_item.Antal, _excise_PrEnhedRV, current_wo_tmp_header.Kurs.Value, current_wo_tmp_header.Valuta, ref _afgift_PrEnhed, ref _AfgiftPrLine, ref _AfgiftPrLineRV);
                                    line_item.AfgiftPrEnhed = _afgift_PrEnhed;
                                    line_item.AfgiftPrEnhedRV = _excise_PrEnhedRV;
                                    line_item.AfgiftPrLine = _AfgiftPrLine;
                                    line_item.AfgiftPrLineRV = _AfgiftPrLineRV;
                                    line_item.Ialt = _newIalt;
                                }

                            }
                            error_steps = "error_steps: " + 4;
                        }
                        else
                        {
                            rValue = false;
                        }
                    }
                    // When the caller batches several lines, it passes SaveLine false and submits
                    // once itself.
                    if (SaveLine)
                        WoFunctions.Submit_Changes(wo_detail);
                }
                catch (Exception exception)
                {
                    rValue = false;
                    // The log key is the current time with slashes and spaces turned into
                    // underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/","_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs Validate_InvoiceLines (#str_linietype)", exception, error_steps);
                }
            }
            return rValue;
        }
        /// <summary>
        /// Marks up every line of one EF work-order header in LinieNr order, then saves the whole
        /// context in one SaveChanges call. Any context or header the caller leaves null is created
        /// or loaded here. It always returns true, including when no header is found for
        /// wo_head_id.
        /// </summary>
        public static bool LoopLinesCalcProfit(System.Data.Entity.DbContext WorkOrdersContext, OPGHVD_TMP current_wo_tmp_header, int wo_head_id, CWaitFormSmall _runWaitForm)
        {
            bool rValue = true;
            if (WorkOrdersContext == null)
                WorkOrdersContext = new RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities"));
            //hent head data  ( current_wo_tmp_header )
            if (current_wo_tmp_header == null)
                current_wo_tmp_header = WorkOrdersContext.Set<OPGHVD_TMP>().Where(wo => wo.Id == wo_head_id).FirstOrDefault();

            if (current_wo_tmp_header != null)
            {
                // A new wait form replaces whatever was passed in, so the caller's form is neither
                // shown nor closed by this method.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                using (db_conn conn = new db_conn("Landaro.Functions LoopLinesCalclineProfit"))
                {
                    int line = 0;
                    foreach (OPGLIN_TMP order_line in current_wo_tmp_header.WoLineTmp.OrderBy(o => o.LinieNr))
                    {
                        line++;
                        // Shows progress such as "[ Behandler Linje 3/10].."; the line total is
                        // counted again on every pass.
                        _runWaitForm.settext1("[ Behandler Linje " + line + "/" + current_wo_tmp_header.WoLineTmp.Count() + "]..", 10);
                        // SaveLine is false, so no line saves on its own, and the return value of
                        // each line is ignored.
                        LineCalcProfit(WorkOrdersContext, current_wo_tmp_header, order_line, conn, false);

                    }

                    // Every line change is written together once the loop finishes.
                    WorkOrdersContext.SaveChanges();
                }
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
            return rValue;
        }
        /// <summary>
        /// EF counterpart of LineCalcProfit_WO2019 with the same rules for skipping and returning.
        /// It differs in three ways. Prices are parsed leniently, so null counts as 0. PrisRV holds
        /// the marked-up price, and Pris holds that price divided by Kurs/100. Line totals and
        /// excise are recalculated whenever the header markup is on, even for product types that
        /// have no markup setting.
        /// </summary>
        public static bool LineCalcProfit(System.Data.Entity.DbContext WorkOrdersContext, OPGHVD_TMP current_wo_tmp_header, OPGLIN_TMP line_item, db_conn conn, bool SaveLine)
        {
             bool rValue = true;
            bool is_sendt_to_invoice = false;
            bool.TryParse(Convert.ToString(line_item.is_sendt_to_invoice), out is_sendt_to_invoice);
            if (!is_sendt_to_invoice)
            {
                string error_steps = "error_steps: " + 1;
                try
                {
                    if (line_item.LinieType == 1)
                    {

                        ProductTools.GetStaticProductsList(true, active_status.All, conn.da);
                        error_steps = "error_steps: " + 2;
                        var record = (from w in GlobalVar._dtStaticVare.AsEnumerable()
                                      where w.Field<string>("VareNr") == line_item.VareNr
                                      select new
                                      {
                                          vare_nr = (string)w.Field<string>("VareNr"),
                                          vare_navn = (string)w.Field<string>("Navn"),
                                          vare_type = (int)w.Field<int>("VareType"),
                                          ExcludeCalcLineProfitWO = (!string.IsNullOrEmpty(Convert.ToString(w.Field<bool?>("ExcludeCalcLineProfitWO"))) && w.Field<bool>("ExcludeCalcLineProfitWO") == true) ? true : false
                                      }).FirstOrDefault();

                        error_steps = "error_steps: " + 3;
                        if (record != null && record.ExcludeCalcLineProfitWO == false)
                        {
                            if (current_wo_tmp_header.UseCalcLineProfit.Value == true)
                            {
                                decimal _price = 0;
                                if (current_wo_tmp_header.CalcLineProfitPriceType == "cost_price")
                                {
                                    decimal _nr;
                                    // TryParse of the text form means a null purchase price
                                    // becomes 0, not an exception.
                                    decimal.TryParse(Convert.ToString(line_item.VareKøbsPris), out _nr);
                                    _price = _nr;
                                }
                                else if (current_wo_tmp_header.CalcLineProfitPriceType == "list_price")
                                {
                                    decimal _nr;
                                    decimal.TryParse(Convert.ToString(line_item.list_price), out _nr);
                                    _price = _nr;
                                }

                                bool _do_calculation = false;
                                switch (record.vare_type)
                                {
                                    case 0:
                                        if (current_wo_tmp_header.UseCalcLineProfitProduct.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitProduct.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 1:
                                        if (current_wo_tmp_header.UseCalcLineProfitServices.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitServices.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 4:
                                        if (current_wo_tmp_header.UseCalcLineProfitCollection.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitCollection.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                    case 5:
                                        if (current_wo_tmp_header.UseCalcLineProfitBOM.Value)
                                        {
                                            line_item.avance = current_wo_tmp_header.CalcLineProfitBOM.Value;
                                            _do_calculation = true;
                                        }
                                        break;
                                }
                                decimal _Kurs;
                                // A null Kurs parses to 0 here. With a nonzero price and a markup,
                                // the division below then throws DivideByZeroException, which the
                                // catch block turns into false.
                                decimal.TryParse(Convert.ToString(current_wo_tmp_header.Kurs), out _Kurs);
                                if (_do_calculation)
                                {
                                    if (_price != 0)
                                    {
                                        decimal btwPrice = Math.Round((decimal)(_price * (1 + (line_item.avance / 100))), 2, MidpointRounding.AwayFromZero);
                                        line_item.PrisRV = btwPrice;
                                        // Kurs is treated as a rate per 100. For example, PrisRV
                                        // 125.00 with Kurs 745 gives 125 / 7.45 = 16.7785, which
                                        // rounds to 16.78.
                                        line_item.Pris = Math.Round(btwPrice / (_Kurs / 100), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        line_item.Pris = 0;
                                        line_item.PrisRV = 0;
                                    }
                                }
                                // This block sits outside the _do_calculation check, so totals are
                                // refreshed from the current prices even when no markup was
                                // applied.
                                decimal _newIalt = 0.00m, _newSubtotal = 0.00m;

                                // Both prices go in. The first total returned becomes Ialt and the
                                // second becomes IaltRV.
                                GlobalFunctionsFunc.CalcTotalLine(line_item.Antal, line_item.Pris, line_item.PrisRV, line_item.RabatPct, ref _newIalt, ref _newSubtotal);
                                decimal _excise_PrEnhedRV = Math.Round(line_item.AfgiftPrEnhedRV.Value, 2, MidpointRounding.AwayFromZero); //discard superfluous decimals!
                                decimal _afgift_PrEnhed = 0.00m;
                                decimal _AfgiftPrLine = 0.00m;
                                decimal _AfgiftPrLineRV = 0.00m;
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(line_item.Antal, _excise_PrEnhedRV, current_wo_tmp_header.Kurs.Value, current_wo_tmp_header.Valuta, ref _afgift_PrEnhed, ref _AfgiftPrLine, ref _AfgiftPrLineRV);
                                line_item.AfgiftPrEnhed = _afgift_PrEnhed;
                                line_item.AfgiftPrEnhedRV = _excise_PrEnhedRV;
                                line_item.AfgiftPrLine = _AfgiftPrLine;
                                line_item.AfgiftPrLineRV = _AfgiftPrLineRV;
                                line_item.Ialt = _newIalt;
                                line_item.IaltRV = _newSubtotal;
                            }
                            error_steps = "error_steps: " + 4;
                        }
                        else
                        {
                            rValue = false;
                        }
                    }
                    // Saves the whole context, not just this line, so any other pending entity
                    // changes are written as well.
                    if (SaveLine)
                        WorkOrdersContext.SaveChanges();
                }
                catch (Exception exception)
                {
                    rValue = false;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2019.cs Validate_InvoiceLines (#str_linietype)", exception, error_steps);
                }
            }
            return rValue;
        }

        /// <summary>
        /// Delegates to a disposable GlobalFunctions instance. Any exception becomes false, and its
        /// message is kept only in a local variable.
        /// </summary>
        public static bool CalculateAndUpdateWorkTask(DataTable _dtWorkHoved, DataTable _dtWorkLines, SqlConnectTranactionsType _sqlType)
        {
            bool _status = false;
            using (GlobalFunctions _GF = new GlobalFunctions())
            {
                try
                {
                    _status = _GF.CalculateAndUpdateWorkTask(_dtWorkHoved, _dtWorkLines, _sqlType);
                }
                catch (Exception ex)
                {
                    string _Error = ex.Message;
                    _status = false;
                }
            }

            return _status;
        }
        /// <summary>
        /// Computes header totals from the line DataTable, writes them into row 0 of the header
        /// table, and then saves that row according to _sqlType. It returns true once the values
        /// are set, whether or not a database update ran. Any exception, such as an empty header
        /// table, returns false.
        /// </summary>
        public static bool calculate_and_update_workorder_head(DataTable dt_workorder_head, DataTable dt_workorder_lines, SqlConnectTranactionsType _sqlType, bool _with_loader)
        {
            CWaitFormSmall _runWaitForm = new CWaitFormSmall();
            if (_with_loader)
            {
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                _runWaitForm.settext1("Beregner arbejdsordre.");
            }
            else
                _runWaitForm.Dispose();

            bool _status = false;
            decimal moms_beloeb = 0.00m;
            decimal ialt = 0.00m;
            decimal momspligtigt = 0.00m;
            decimal cash_discount = 0.00m;
            decimal subtotal = 0.00m;
            decimal subtotal_after_discount = 0.00m;
            decimal SubtotalMomspligtig = 0.00m;
            decimal BundRabatPct = 0.00m;

            int moms_kode = 0;

            try
            {
                moms_kode = 0;
                // The TryParse calls leave 0 for a missing or non-numeric column, so an unparsable
                // MomsKode means no VAT.
                int.TryParse(dt_workorder_head.Rows[0]["MomsKode"].ToString(), out moms_kode);
                decimal MomsPct = 0.00m;
                decimal.TryParse(dt_workorder_head.Rows[0]["MomsPct"].ToString(), out MomsPct);
                BundRabatPct = 0.00m;
                decimal.TryParse(dt_workorder_head.Rows[0]["BundRabatPct"].ToString(), out BundRabatPct);

                subtotal = 0.00m;
                // Sum over an empty line table gives DBNull, whose text does not parse, so
                // subtotal stays 0.
                object tmp = dt_workorder_lines.Compute("Sum(Ialt)", "");
                decimal.TryParse(tmp.ToString(), out subtotal);

                momspligtigt = 0.00m;
                // The VAT-liable amount is the sum of Ialt over lines whose Moms value is not
                // zero.
                tmp = dt_workorder_lines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(tmp.ToString(), out momspligtigt);

                if (moms_kode == 1)
                {
                    // VAT is charged only when MomsKode is 1. For example, 800 VAT-liable at 25
                    // percent gives 200.00.
                    moms_beloeb = Math.Round(((momspligtigt) * MomsPct / 100), 2, MidpointRounding.AwayFromZero);
                }
                if (BundRabatPct > 0)
                {
                    subtotal_after_discount = 0.00m;
                    // The discount is a percentage of the full subtotal, but it is taken off the
                    // VAT-liable amount. For example, subtotal 1000, VAT-liable 800 and 2 percent
                    // give a discount of 20.00 and a VAT-liable amount of 780.
                    cash_discount = Math.Round((subtotal / 100) * BundRabatPct, 2, MidpointRounding.AwayFromZero);
                    subtotal_after_discount = momspligtigt - cash_discount;
                    momspligtigt = subtotal_after_discount;
                    // With MomsKode 1, VAT is recalculated on the discounted VAT-liable amount and
                    // replaces the amount set above.
                    if (moms_kode == 1)
                        moms_beloeb = Math.Round(((momspligtigt) * MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                    // The total is the subtotal less the discount, plus VAT. With the numbers
                    // above and 25 percent VAT, 980 + 195.00 = 1175.00.
                    SubtotalMomspligtig = subtotal - cash_discount;
                    ialt = SubtotalMomspligtig + moms_beloeb;
                }
                else
                {
                    // Without a discount, the total is subtotal plus VAT, for example 1000 + 200 =
                    // 1200, and KontantRabat is written as 0.
                    ialt = subtotal + moms_beloeb;
                }
                dt_workorder_head.Rows[0]["KontantRabat"] = cash_discount;
                dt_workorder_head.Rows[0]["Subtotal"] = subtotal;
                dt_workorder_head.Rows[0]["Momspligtigt"] = momspligtigt;
                dt_workorder_head.Rows[0]["Moms"] = moms_beloeb;
                dt_workorder_head.Rows[0]["Ialt"] = ialt;

                // The new values are accepted into row 0 before the row is handed to
                // DbFunctionsAll for the update keyed on "id".
                dt_workorder_head.AcceptChanges();

                int upd = 0;
                if (_sqlType == SqlConnectTranactionsType.Single)
                {
                    upd = DbFunctionsAll.DoUpdate(dt_workorder_head, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.Transactions)
                {
                    // The transactional update uses the connection and transaction held in
                    // GlobalVar, so the caller must have opened them first.
                    upd = DbFunctionsAll.DoUpdateTA(dt_workorder_head, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                // Any _sqlType other than Single or Transactions skips the database update and
                // still reports success.
                _status = true;
            }
            catch
            {
                _status = false;
            }
            if (_with_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }
            return _status;
        }

        /// <summary>
        /// Recalculates header totals like calculate_and_update_workorder_head, but takes the
        /// subtotal and the VAT-liable amount from stored voucher totals looked up by BilagsType
        /// and BilagsNr. It also stamps m_date. With the default _sqlType, neither update branch
        /// runs, so only the in-memory row changes.
        /// </summary>
        public static bool CalcAndUpdateArbejdsOrdreTotal(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType = SqlConnectTranactionsType.WithOutTranactionsBegin)
        {
            bool _status = false;
            decimal moms_beloeb = 0.00m;
            decimal ialt = 0.00m;
            decimal momspligtigt = 0.00m;
            decimal cash_discount = 0.00m;
            decimal subtotal = 0.00m;
            decimal subtotal_after_discount = 0.00m;
            try
            {
                // Direct casts throw on DBNull or on a column of another type, and the catch block
                // turns that into false.
                int bilagsnr = (int)_dtFakHoved.Rows[0]["BilagsNr"];
                int bilagstype = (int)_dtFakHoved.Rows[0]["BilagsType"];
                int moms_kode = (int)_dtFakHoved.Rows[0]["MomsKode"];
                decimal moms_pct = (decimal)_dtFakHoved.Rows[0]["MomsPct"];

                subtotal = DBOpgavebilagFunc.GetTotalOpgave(bilagstype, bilagsnr, "Ialt");

                momspligtigt = DBOpgavebilagFunc.GetMomspligtigTotalOpgave(bilagstype, bilagsnr, "Ialt");

                if (moms_kode == 1)
                {
                    moms_beloeb = Math.Round(((momspligtigt) * moms_pct / 100), 2, MidpointRounding.AwayFromZero);
                }

                // An empty BundRabatPct throws a FormatException here, which also ends in false.
                decimal _CashPct = Convert.ToDecimal(_dtFakHoved.Rows[0]["BundRabatPct"].ToString());
                if (_CashPct > 0)
                {
                    subtotal_after_discount = 0.00m;
                    // This uses the same discount rule as calculate_and_update_workorder_head: the
                    // percentage of the full subtotal comes off the VAT-liable amount, and VAT is
                    // recalculated from that when MomsKode is 1.
                    cash_discount = Math.Round((subtotal / 100) * _CashPct, 2, MidpointRounding.AwayFromZero);
                    subtotal_after_discount = momspligtigt - cash_discount;
                    momspligtigt = subtotal_after_discount;
                    if (moms_kode == 1)
                        moms_beloeb = Math.Round(((momspligtigt) * moms_pct / 100), 2, MidpointRounding.AwayFromZero);

                    // The discount is taken from the full subtotal, and VAT is added on the
                    // discounted VAT-liable amount.
                    ialt = (subtotal - cash_discount) + moms_beloeb;
                }
                else
                {
                    ialt = subtotal + moms_beloeb;
                };

                _dtFakHoved.Rows[0]["KontantRabat"] = cash_discount;
                _dtFakHoved.Rows[0]["Subtotal"] = subtotal;
                _dtFakHoved.Rows[0]["Momspligtigt"] = momspligtigt;
                _dtFakHoved.Rows[0]["Moms"] = moms_beloeb;
                _dtFakHoved.Rows[0]["Ialt"] = ialt;
                _dtFakHoved.Rows[0]["m_date"] = DateTime.Now;

                int upd = 0;
                if (_sqlType == SqlConnectTranactionsType.Single)
                {
                    upd = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, true, "id");
                }
                else if (_sqlType == SqlConnectTranactionsType.Transactions)
                {
                    upd = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                }
                _status = true;
            }
            catch
            {
                _status = false;
            }
            return _status;
        }
        /// <summary>
        /// Submits every pending DataContext change. An optimistic concurrency conflict is written
        /// to the console and returns false. Any other exception is passed on to the caller.
        /// </summary>
        public static bool Submit_Changes(DataContext DC)
        {
            try
            {
                ChangeSet changeSet = DC.GetChangeSet();
                DC.SubmitChanges();
                return true; //we are done
            }
            catch (ChangeConflictException ex)
            {
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(ex.Message);
                return false;

            }

        }

        #region Implement IDisposable

        /// <summary>
        /// Disposes da when it is set and closes cn, but only on an explicit Dispose. The finalizer
        /// passes false and releases nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, the finalizer no longer needs to run.
            GC.SuppressFinalize(this);
        }
        ~WoFunctions()
        {
            Dispose(false);
        }
        #endregion Implement IDisposable

    }
}
