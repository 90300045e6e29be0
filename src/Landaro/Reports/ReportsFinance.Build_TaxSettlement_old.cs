/*
 * Builds the data for a VAT and duty settlement report and loads it into a FastReport report
 * passed in by the caller. It reads the finance postings in a date range and sums them per account
 * and tax code for three kinds of account: VAT accounts, import offset accounts and other duty
 * accounts. Each non-zero sum goes into two lists: a tuple list that feeds the report's box
 * totals, and a list of detail rows that is grouped for the settlement table. A second query gives
 * per-account rows comparing booked VAT with VAT recalculated from the amounts. GetAmount_old
 * turns the tuple list into one rounded amount per report box and keeps a running signed total for
 * the final line.
 */
#region Using
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastReport;
using FastReport.Design;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using ToolLib;
using db_finance_poster_CL;
#endregion
namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        #region Momsopgørelse
        /// <summary>
        /// Returns true once all three data sources and every parameter are set on fast_report, and
        /// false if any step throws; in that case the error is shown and logged first. The report
        /// is filled in place. WithPrimoRecords is passed only to the postings query, and
        /// ShowZeroDiff only filters the per-account VAT check rows.
        /// </summary>
        public static bool Build_TaxSettlement_old(DateTime FromDate, DateTime ToDate, ref FastReport.Report fast_report, bool WithPrimoRecords, bool ShowZeroDiff)
        {
            bool ReturnOK = true;
            DesignerControl OldDesigner = new DesignerControl();
            // Summary tuples read by GetAmount_old: Item1 is the kind ("VAT" or "TAX"), Item2 the
            // report box number, Item3 the signed summed amount, Item4 the account number and
            // Item5 the tax code's short code.
            List<Tuple<string, int, decimal, int, string>> myTupelList = new List<Tuple<string, int, decimal, int, string>>();
            // Detail rows are later grouped on account, description, type, In and Out. Rows on one
            // account with equal values merge, their tax code ids are joined with ", " (codes 3
            // and 7 give "3, 7"), and their short codes are joined the same way after removing
            // duplicates.
            List<TaxSettlementDetail> SettlementList = new List<TaxSettlementDetail>();
            // _In and _Out are reset before every detail row, so a value from one row never
            // carries into the next.
            decimal _In = 0;
            decimal _Out = 0;
            try
            {
                using (db_conn DBconn = new db_conn())
                {
                    DataTable allFinansPostInDates = db_finance_poster_func.GetAllFinansPoster(FromDate, ToDate, WithPrimoRecords, DBconn.da);

                    // Despite the name, one tuple is added per posting row and nothing is
                    // de-duplicated, so the sums below add every posting for a key.
                    var distinctTuples = new List<Tuple<int, int, decimal>>(); // Tuple<int KontoNr, int tax_code, decimal BelobRV>
                    foreach (DataRow item in allFinansPostInDates.Rows)
                    {
                        int KontoNr;
                        int tax_code;
                        decimal BelobRV;
                        // A value that fails to parse leaves 0, so such a posting is counted under
                        // account 0 or tax code 0, and a bad amount adds nothing.
                        int.TryParse(Convert.ToString(item["KontoNr"]), out KontoNr);
                        int.TryParse(Convert.ToString(item["tax_code"]), out tax_code);
                        decimal.TryParse(Convert.ToString(item["BelobRV"]), out BelobRV);
                        distinctTuples.Add(new Tuple<int, int, decimal>(KontoNr, tax_code, BelobRV));
                    }

                    //Handle VAT
                    foreach (var item in InMemoryLists.VatCodes())
                    {
                        //find momskonti og handle moms
                        if (!string.IsNullOrEmpty(item.vat_account))
                        {
                            // vat_account is text, so accounts are matched on the string form of
                            // their number: "5610" matches account 5610, but "05610" does not.
                            // Because vat_account is non-empty and a null account number converts
                            // to an empty string, the matched account always has a number, and
                            // .Value below cannot fail.
                            FinansKonti AccountDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.account_no) == item.vat_account).FirstOrDefault();
                            if (AccountDetail != null)
                            {
                                // Only postings on this account that also carry this VAT code's id
                                // are counted. Postings on the same account under a different code
                                // are summed when the loop reaches that code.
                                var myData = distinctTuples.Where(w => w.Item1 == AccountDetail.account_no && w.Item2 == item.id);
                                if (myData != null)
                                {
                                    // Signed sum, so postings of -250 and -125 give -375. A sum of
                                    // zero adds no row to either list.
                                    decimal _amount = myData.Sum(s => s.Item3);
                                    //do not save zero rows
                                    if (_amount != 0)
                                    {
                                        {
                                            //calc In/Out for file
                                            _In = 0;
                                            _Out = 0;
                                            // vat_type decides the column and the box: type 1 puts
                                            // the amount in In with box 2, and type 2 puts it in
                                            // Out with box 1. Any other type leaves In, Out and
                                            // Sign at 0, but the row and its summary tuple are
                                            // still added. Example: type 2 with a sum of -375
                                            // gives Out -375 and the tuple ("VAT", 1, -375,
                                            // account, code).
                                            int Sign = 0;
                                            if (item.vat_type == 1)
                                            {
                                                _In = _amount;
                                                _Out = 0;
                                                Sign = 2;
                                            }
                                            else if (item.vat_type == 2)
                                            {
                                                _In = 0;
                                                _Out = _amount;
                                                Sign = 1;
                                            }
                                            //add to myList for summary
                                            myTupelList.Add(new Tuple<string, int, decimal, int, string>("VAT", Sign, _amount, AccountDetail.account_no.Value, item.vat_short_code));
                                            //add to SettlementList (for file)
                                            TaxSettlementDetail aLine = new TaxSettlementDetail();
                                            aLine.account_no = AccountDetail.account_no.Value;
                                            aLine.description = AccountDetail.Beskrivelse;
                                            aLine.type = "Momskode";
                                            aLine.tax_code = item.id;
                                            aLine.tax_code_description = item.vat_short_code;
                                            aLine.In = _In;
                                            aLine.Out = _Out;
                                            SettlementList.Add(aLine);
                                        }

                                    }
                                }
                            }
                        }

                        //find momsudligningskonti og handle moms
                        if (!string.IsNullOrEmpty(item.vat_import_offset_account))
                        {
                            // Import offset accounts are matched and summed the same way as VAT
                            // accounts. A code with both accounts set therefore yields two rows,
                            // one per account.
                            FinansKonti OffsetDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.account_no) == item.vat_import_offset_account).FirstOrDefault();
                            if (OffsetDetail != null)
                            {
                                List<Tuple<int, int, decimal>> myData = distinctTuples.Where(w => w.Item1 == OffsetDetail.account_no && w.Item2 == item.id).ToList();
                                if (myData != null)
                                {
                                    decimal _amount = myData.Sum(s => s.Item3);
                                    //do not save zero rows
                                    if (_amount != 0)
                                    {
                                        {
                                            //calc In/Out for file
                                            _In = 0;
                                            _Out = 0;
                                            // In and Out follow vat_type as above, but the summary
                                            // tuple's box comes from the code's own vat_in_report
                                            // setting, not from vat_type.
                                            if (item.vat_type == 1)
                                            {
                                                _In = _amount;
                                                _Out = 0;
                                            }
                                            else if (item.vat_type == 2)
                                            {
                                                _In = 0;
                                                _Out = _amount;
                                            }
                                            //add to myList for summary
                                            myTupelList.Add(new Tuple<string, int, decimal, int, string>("VAT", item.vat_in_report, _amount, OffsetDetail.account_no.Value, item.vat_short_code));
                                            //add to SettlementList (for file)
                                            TaxSettlementDetail aLine = new TaxSettlementDetail();
                                            aLine.account_no = OffsetDetail.account_no.Value;
                                            aLine.description = OffsetDetail.Beskrivelse;
                                            aLine.type = "Momskode";
                                            aLine.tax_code = item.id;
                                            aLine.tax_code_description = item.vat_short_code;
                                            aLine.In = _In;
                                            aLine.Out = _Out;
                                            SettlementList.Add(aLine);
                                        }
                                    }

                                }
                            }
                        }
                    }

                    // Each row of the other-duties table gives an account number and the report
                    // box its duty belongs to.
                    DataTable taxkonti = DBMomskontiFunc.GetTaxOther();
                    var taxotherTupleList = new List<Tuple<int, int>>();
                    foreach (DataRow item in taxkonti.Rows)
                    {
                        int KontoNr;
                        int tax_in_report;
                        // Rows that do not parse get account 0 and are skipped by the check that
                        // follows.
                        int.TryParse(Convert.ToString(item["KontoNr"]), out KontoNr);
                        int.TryParse(Convert.ToString(item["tax_in_report"]), out tax_in_report);
                        taxotherTupleList.Add(new Tuple<int, int>(KontoNr, tax_in_report));
                    }
                    //Handle tax added to list
                    foreach (var item in taxotherTupleList)
                    {
                        if (item.Item1 > 0)
                        {
                            // Here the account is matched on its integer number, unlike the text
                            // match used for VAT accounts.
                            FinansKonti AccountDetail = InMemoryLists.FinancialAccounts().Where(w => w.account_no == item.Item1).FirstOrDefault();
                            if (AccountDetail != null)
                            {
                                int tax_code;
                                // The duty code comes from the account's own tax_code setting. An
                                // account with no code, or one that does not parse, reads as 0 and
                                // is skipped.
                                int.TryParse(Convert.ToString(AccountDetail.tax_code), out tax_code);
                                if (tax_code != 0)
                                {
                                    Landaro.Utilities.EF.tax_code aTaxCode = InMemoryLists.VatCodes().Where(w => w.id == tax_code).FirstOrDefault();
                                    if (aTaxCode != null)
                                    {
                                        // Every posting on the account is summed whatever tax code
                                        // it carries, unlike the VAT steps, which also filter on
                                        // the code.
                                        var myData = distinctTuples.Where(w => w.Item1 == item.Item1);
                                        decimal _amount = myData.Sum(s => s.Item3);

                                        //do not save zero rows
                                        if (_amount != 0)
                                        {
                                            //add to myList for summary
                                            myTupelList.Add(new Tuple<string, int, decimal, int, string>("TAX", item.Item2, _amount, AccountDetail.account_no.Value, aTaxCode.vat_short_code));
                                            //add to SettlementList (for file)
                                            TaxSettlementDetail aLine = new TaxSettlementDetail();
                                            // Duty rows always put the amount in In and 0 in Out,
                                            // with the type text "Afgift", so they group apart
                                            // from the VAT rows on the same account.
                                            aLine.account_no = item.Item1;
                                            aLine.description = AccountDetail.Beskrivelse;
                                            aLine.type = "Afgift";
                                            aLine.tax_code = aTaxCode.id;
                                            aLine.tax_code_description = aTaxCode.vat_short_code;
                                            aLine.In = _amount;
                                            aLine.Out = 0;
                                            SettlementList.Add(aLine);
                                        }
                                    }
                                }

                            }
                        }
                    }

                    //List for file
                    var SettlementListSummary = SettlementList.GroupBy(c => new { c.account_no, c.description, c.type, c.In, c.Out })
                                       .Select(c => new
                                       { //new aa for file and set sign for tax_code
                                           c.Key.account_no,
                                           c.Key.description,
                                           c.Key.type,
                                           tax_code = string.Join(", ", c.Select(x => x.tax_code)),
                                           tax_code_description = string.Join(", ", c.Select(x => x.tax_code_description).Distinct()),
                                           c.Key.In,
                                           c.Key.Out,
                                       }).ToList();

                    // List for summary
                    DataTable table = db_finance_poster_func.Get_VatDetailAccountList(FromDate, ToDate, DBconn.da);
                    // Distinct account numbers in the detail query; each becomes at most one check
                    // row.
                    var result = table.AsEnumerable().Select(Accounts => new
                                                                      {
                                                                          AccountNo = Accounts.Field<string>("AccountNo")
                                                                      }).Distinct();
                    // This query is deferred, so it runs again for every account in the loop
                    // below. Field<int> and Field<decimal> throw on a null cell, and that
                    // exception is caught at the end of the method.
                    var result2 = table.AsEnumerable().Select(Fpost => new
                                                                   {
                                                                       tax_code = Fpost.Field<int>("tax_code"),
                                                                       tax_code_account = Fpost.Field<int>("tax_code_account"),
                                                                       tax_code_post = Fpost.Field<int>("tax_code_post"),
                                                                       VatType = Fpost.Field<int>("VatType"),
                                                                       AccountNo = Fpost.Field<string>("AccountNo"),
                                                                       AccountName = Fpost.Field<string>("AccountName"),
                                                                       AccountVatCode = Fpost.Field<string>("AccountVatCode"),
                                                                       Amount = Fpost.Field<decimal>("Amount"),
                                                                       VatPct = Fpost.Field<decimal>("VatPct"),
                                                                       VatCode = Fpost.Field<string>("VatCode"),
                                                                       VatAmount = Fpost.Field<decimal>("VatAmount"),
                                                                       VatInReport = Fpost.Field<int>("VatInReport")
                                                                   });

                    List<VatDetailAccount> VatSummaryDetailAccountList = new List<VatDetailAccount>();
                    foreach (var item in result)
                    {
                        VatDetailAccount aHouse = new VatDetailAccount();
                        // All detail rows for this account, compared by account number text.
                        var myResultList = result2.Where(Fpost => Fpost.AccountNo == item.AccountNo).Select(a => a).ToList();

                        if (myResultList.Count() != 0)
                        {

                            // Header fields come from the account's first row. The displayed VAT
                            // code is looked up from that row's tax_code in the VAT code list, not
                            // taken from the AccountVatCode column. If no code matches, reading
                            // vat_short_code throws and the method returns false.
                            var GetAccountFirst = myResultList.FirstOrDefault();
                            Landaro.Utilities.EF.tax_code GetTaxCodeVatShortCode = InMemoryLists.VatCodes().Where(w => w.id == GetAccountFirst.tax_code).FirstOrDefault();
                            aHouse.AccountName = GetAccountFirst.AccountName;
                            aHouse.AccountNo = GetAccountFirst.AccountNo;
                            aHouse.AccountVatCode = GetTaxCodeVatShortCode.vat_short_code;
                            aHouse.VatCode = GetAccountFirst.VatCode;
                            aHouse.VatPct = GetAccountFirst.VatPct;
                            aHouse.VatType = GetAccountFirst.VatType;
                            aHouse.VatInReport = GetAccountFirst.VatInReport;

                            // The totals are rebuilt for each account, so values never carry over
                            // between accounts.
                            decimal _AmountTotal = 0;
                            decimal _AmountCorrect = 0;
                            decimal _AmountWrong = 0;
                            decimal _VatAmountTotal = 0;
                            decimal _moms_amount = 0;

                            foreach (var item2 in myResultList)
                            {
                                _AmountTotal = _AmountTotal + item2.Amount;
                                _VatAmountTotal = _VatAmountTotal + item2.VatAmount;

                                // A row counts as correct when the account's tax code equals the
                                // posting's tax code, and as wrong otherwise. For example, rows of
                                // 800 (codes equal) and 200 (codes differ) give Amount 1000,
                                // correct 800 and wrong 200.
                                if (item2.tax_code_account == item2.tax_code_post) _AmountCorrect = _AmountCorrect + item2.Amount;
                                else _AmountWrong = _AmountWrong + item2.Amount;
                            }

                            aHouse.Amount = _AmountTotal;
                            aHouse.AmountVatCode = _AmountCorrect;
                            aHouse.AmountWrongVatCode = _AmountWrong;
                            aHouse.VatAmount = _VatAmountTotal;
                            // Expected VAT uses only the correct-code part at the first row's
                            // VatPct, rounded to 2 decimals away from zero: (1000 - 200) × 25 /
                            // 100 = 200.00. A code whose vat_rate is not above zero gives 0.
                            if (GetTaxCodeVatShortCode.vat_rate > 0.00m) _moms_amount = Math.Round((aHouse.Amount - aHouse.AmountWrongVatCode) * (aHouse.VatPct / 100), 2, MidpointRounding.AwayFromZero);
                            else _moms_amount = 0.00m;
                            aHouse.VatAmountCalc = _moms_amount;

                            // VatDiff is booked VAT minus expected VAT, for example 201.50 -
                            // 200.00 = 1.50. With ShowZeroDiff false, only accounts with a
                            // non-zero difference are listed.
                            aHouse.VatDiff = aHouse.VatAmount - aHouse.VatAmountCalc;
                            if (ShowZeroDiff) VatSummaryDetailAccountList.Add(aHouse);
                            else if (!ShowZeroDiff && aHouse.VatDiff != 0) VatSummaryDetailAccountList.Add(aHouse);
                        }
                    }

                    // Signed running total. Each GetAmount_old call below adds its rounded box
                    // sum, so it holds the total only after the last call.
                    decimal _VatTotal = 0;
                    List<FIRMINFO> aList = new List<FIRMINFO>();
                    // Company info is wrapped in a one-item list so it can be registered as a
                    // single-row table.
                    aList.Add(InMemoryLists.CompanyInfo());

                    fast_report.RegisterData(ListConverter.ListConverter_ToDataTable<FIRMINFO>(aList), "Firmaoplysninger");
                    // Both lists are sorted by account number before registering. GetDataSource
                    // then looks each source up by the same name so it can be enabled for the
                    // report.
                    fast_report.RegisterData(SettlementListSummary.OrderBy(o => o.account_no), "TaxSettlement");
                    fast_report.RegisterData(VatSummaryDetailAccountList.OrderBy(o => o.AccountNo), "VatDetailAccounts");
                    fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                    fast_report.GetDataSource("TaxSettlement").Enabled = true;
                    fast_report.GetDataSource("VatDetailAccounts").Enabled = true;


                    // .Date drops the time part, so the printed period shows dates only.
                    fast_report.SetParameterValue("Periode_Fra", FromDate.Date);
                    fast_report.SetParameterValue("Periode_Til", ToDate.Date);
                    //Salg momspligtig (25%) / Fra Momsstamdata
                    fast_report.SetParameterValue("SalesLbl", Utilities.SystemEnums.GetDescription(VatInReport._1));
                    // Each box parameter is the absolute, whole-unit sum from GetAmount_old, while
                    // the signed value goes into _VatTotal. The labels are the enum values'
                    // descriptions.
                    fast_report.SetParameterValue("SalesAmount", GetAmount_old(myTupelList, "VAT", (int)VatInReport._1, ref _VatTotal));
                    //Købsmoms til straksfradrag (25%) / Fra Momsstamdata
                    fast_report.SetParameterValue("PurchaseLbl", Utilities.SystemEnums.GetDescription(VatInReport._2));
                    fast_report.SetParameterValue("PurchaseAmount", GetAmount_old(myTupelList, "VAT", (int)VatInReport._2, ref _VatTotal));
                    //Køb af EU-varer (moms til straksfradrag) / Fra Momsstamdata
                    fast_report.SetParameterValue("PurchaseProductAbroadLbl", Utilities.SystemEnums.GetDescription(VatInReport._100));
                    fast_report.SetParameterValue("PurchaseProductAbroadAmount", GetAmount_old(myTupelList, "VAT", (int)VatInReport._100, ref _VatTotal));
                    //Køb af ydelser i udlandet (moms til straksfradrag) / Fra Momsstamdata

                    fast_report.SetParameterValue("PurchaseServicesAbroadLbl", Utilities.SystemEnums.GetDescription(VatInReport._200));
                    fast_report.SetParameterValue("PurchaseServicesAbroadAmount", GetAmount_old(myTupelList, "VAT", (int)VatInReport._200, ref _VatTotal));

                    //#Olie- og flaskegas / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("OilAndBottleGasLbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._1));
                    // Duty boxes read the "TAX" tuples, whose box numbers came from the
                    // other-duties table's tax_in_report column.
                    fast_report.SetParameterValue("OilAndBottleGasAmount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._1, ref _VatTotal));
                    //#El / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("ElectricityLbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._2));
                    fast_report.SetParameterValue("ElectricityAmount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._2, ref _VatTotal));
                    //#Natur- og bygas / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("NaturalAndCityGasLbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._3));
                    fast_report.SetParameterValue("NaturalAndCityGasAmount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._3, ref _VatTotal));
                    //#Koks og kul / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("CoalLbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._4));
                    fast_report.SetParameterValue("CoalAmount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._4, ref _VatTotal));
                    //#CO2-Afgift / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("CO2Lbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._5));
                    fast_report.SetParameterValue("CO2Amount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._5, ref _VatTotal));
                    //#Vand / Fra Afgiftsstamdata
                    fast_report.SetParameterValue("WaterLbl", Utilities.SystemEnums.GetDescription(TaxCodeInRepport._6));
                    fast_report.SetParameterValue("WaterAmount", GetAmount_old(myTupelList, "TAX", (int)TaxCodeInRepport._6, ref _VatTotal));

                    //#Totaler
                    fast_report.SetParameterValue("VatTotalLbl", "Moms i alt (positivt beløb = betale, negativt beløb = penge til gode)");
                    // The accumulated total holds the postings' signs, where sales VAT is credited
                    // (negative). It is printed turned, so an amount to pay is positive and money
                    // to get back negative, as the label says.
                    fast_report.SetParameterValue("VatTotalAmount", _VatTotal * -1);
                }
                ReturnOK = true;
            }
            catch (Exception ex)
            {
                // On failure, the wait form is closed and disposed before the error message box is
                // shown.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ReturnOK = false;
                LandaroMessageBox.Show("Fejl: " + ex.Message);
                // The log entry name is the current time text with "/" and spaces replaced by "_"
                // and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_TaxSettlement (#FULL)", ex, "");
            }

            return ReturnOK;
        }
        /// <summary>
        /// Sums the summary tuples of one kind and one report box, rounds the sum to whole units
        /// away from zero, adds the signed result to VatTotal, and returns its absolute value.
        /// Distinct compares tuples on all five items, so two identical tuples (same kind, box,
        /// amount, account and code) count once. Example: amounts -374.50 and -0.20 sum to -374.70,
        /// which rounds to -375; VatTotal falls by 375, and 375 is returned.
        /// </summary>
        static decimal GetAmount_old(List<Tuple<string, int, decimal, int, string>> TblList, string item1, int item2, ref decimal VatTotal)
        {
            decimal myRetur = 0;
            decimal myReturTest = 0;
            var queryResult = TblList.Where(w => w.Item1 == item1 && w.Item2 == item2).Distinct();
            if (queryResult != null)
                myReturTest = queryResult.Sum(s => s.Item3);
            // The sum is taken again here; myReturTest is not used for the result.
            myRetur = Math.Round(queryResult.Sum(s => s.Item3), 0, MidpointRounding.AwayFromZero);

            // The total is built from the rounded box amounts, not from the exact sums, so it
            // matches the printed boxes.
            VatTotal = VatTotal + myRetur;

            // Only the returned box value loses its sign; VatTotal keeps it for the final total
            // line.
            myRetur = Math.Abs(myRetur);
            return myRetur;
        }
        #endregion
    }
}
