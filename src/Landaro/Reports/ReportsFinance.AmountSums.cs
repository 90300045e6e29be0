/*
 * Totals tax-settlement rows and finance postings for a tax and VAT settlement report, and prints
 * that report through FastReport. GetReportSumAmount filters settlement rows by group and report
 * flag, then returns net, VAT and gross totals rounded to whole units. The GetAmountSum methods
 * total the BelobRV amounts of the postings that belong with one given posting, choosing accounts
 * by its post type. Print_TaxSettlement_old uses the shared _runWaitForm field: it creates the
 * form, loads the layout named by the report details, has Build_TaxSettlement_old fill the report,
 * then prepares and outputs it, closing the form on the paths shown.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using FastReport;
using FastReport.Data;
using FastReport.Design.StandardDesigner;
using FastReport.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        #region Skat regnskab
        
        /// <summary>
        /// </summary>
        /// <param name="ReportData">List</param>
        /// <param name="ThisType">'TAX','VAT','NONE'</param>
        /// <param name="InReport">BLANK = NotUsed</param>
        /// <param name="Amount">Out var Moms og ikke Moms</param>
        /// <param name="ExVatAmount">Out var Moms</param>
        /// <param name="VatAmount">Out var Moms</param>
        private static void GetReportSumAmount(List<TaxSettlementList> ReportData, string ThisType, int InReport, ref decimal Amount, ref decimal ExVatAmount, ref decimal VatAmount)
        {
            // All three outputs are reset first, so whatever the caller passed in is discarded and
            // a group with no matching rows yields 0, 0 and 0.
            ExVatAmount = 0.00M;
            VatAmount = 0.00M;
            Amount = 0.00M;

            List<TaxSettlementList> AmountData = new List<TaxSettlementList>();
            // Only rows whose ItemGroup and InReport both match exactly are kept, and Distinct
            // drops rows that compare equal under TaxSettlementList's own equality.
            AmountData = ReportData.Where(w => w.ItemGroup == ThisType && w.InReport == InReport).Distinct().ToList();

            if(AmountData.Count > 0)
            {
                foreach (TaxSettlementList item in AmountData)
                {
                    if(ThisType == "VAT")
                    {
                        // None
                    }

                    // The VAT code is looked up by id in the in-memory list; FirstOrDefault gives
                    // null when the id is not found, and the code then counts VAT in the gross
                    // amount.
                    Landaro.Utilities.EF.tax_code VatCodeInfo = InMemoryLists.VatCodes().Where(w => w.id == item.TaxCode).FirstOrDefault(); // Hent 'Moms konto nr'
                    decimal thisAmount = item.AmountSum;
                    decimal thisVatAmount = item.VatAmountSum;
                    decimal SumAmount = 0.00M;

                    // A VAT code with an import offset account leaves VAT out of the gross amount.
                    // For example, AmountSum 1000 with VatAmountSum 250 gives SumAmount 1000 in
                    // that case and 1250 otherwise, while the net and VAT totals always take 1000
                    // and 250.
                    if (VatCodeInfo != null && !String.IsNullOrEmpty(VatCodeInfo.vat_import_offset_account))
                        SumAmount = thisAmount;
                    else
                        SumAmount = thisAmount+ thisVatAmount;

                    ExVatAmount = ExVatAmount + thisAmount;
                    VatAmount = VatAmount + thisVatAmount;
                    Amount = Amount + SumAmount;
                }
            }

            // Totals are rounded to whole units with midpoints away from zero, so 1234.5 becomes
            // 1235 and -1234.5 becomes -1235.
            ExVatAmount = Math.Round(ExVatAmount, 0, MidpointRounding.AwayFromZero);
            VatAmount = Math.Round(VatAmount, 0, MidpointRounding.AwayFromZero);
            Amount = Math.Round(Amount, 0, MidpointRounding.AwayFromZero);

            // OBS: PositivAmount = 'Absolutte-værdi'
            if (ThisType == "TAX" || ThisType == "VAT") // Hvis msg er TAX el. VAT skal den ikke gøre om til 'Absolutte-værdi'!
            {
                // None
            }
            else
            {
                // For any group other than TAX or VAT the signs are dropped after rounding, so
                // -1235 is returned as 1235, while TAX and VAT keep their signs.
                ExVatAmount = Math.Abs(ExVatAmount);
                VatAmount = Math.Abs(VatAmount);
                Amount = Math.Abs(Amount);
            }
            }


        /// <summary>
        /// Sums the postings of the same voucher as ThisFinanceItem, matched on unique_guid,
        /// BilagsNr and PostType, leaving out the account lists that fit the post type. Each summed
        /// posting is appended to ReturnFinanceItems, which must not be null and is never cleared
        /// here. A post type other than F, L or K returns 0 and adds nothing.
        /// </summary>
        private static decimal GetAmountSum(List<Finansposter> FinanceItems, Finansposter ThisFinanceItem, List<string> SalesAccounts, List<string> PurchaseAccount, List<string> VatCodeAccounts, ref List<Finansposter> ReturnFinanceItems)
            {
                decimal Amount = 0.00M;

                switch (ThisFinanceItem.PostType)
                {
                    case "F":

                        // For post type F, postings on sales accounts and on VAT-code accounts are
                        // left out, so only the voucher's other accounts are summed.
                        List<Finansposter> SalesItems = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid
                                                                                                 && w.BilagsNr == ThisFinanceItem.BilagsNr
                                                                                                 && w.PostType == ThisFinanceItem.PostType
                                                                                                 && !SalesAccounts.Contains(w.KontoNr)
                                                                                                 && !VatCodeAccounts.Contains(w.KontoNr)).ToList();

                        decimal financeAmountSum = 0.00M;
                        foreach (Finansposter item in SalesItems)
                        {
                            decimal thisBelobRV;
                            // BelobRV goes through its string form before parsing. If parsing
                            // fails the amount becomes 0, yet the posting is still added to
                            // ReturnFinanceItems below.
                            decimal.TryParse(Convert.ToString(item.BelobRV), out thisBelobRV);

                            financeAmountSum = financeAmountSum + thisBelobRV;
                            // Calling this for two postings of the same voucher appends the same
                            // postings twice, because the list is only ever added to.
                            ReturnFinanceItems.Add(item);
                        }
                    Amount = Amount + financeAmountSum;
                    break;

                case "L":

                    // For post type L, postings on purchase accounts and on VAT-code accounts are
                    // left out.
                    List<Finansposter> PurchaseItems = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid
                                                                               && w.BilagsNr == ThisFinanceItem.BilagsNr
                                                                               && w.PostType == ThisFinanceItem.PostType
                                                                               && !PurchaseAccount.Contains(w.KontoNr)
                                                                               && !VatCodeAccounts.Contains(w.KontoNr)).ToList();

                    decimal PurFinanceAmountSum = 0.00M;
                    foreach (Finansposter item in PurchaseItems)
                    {
                        decimal thisPurBelobRV;
                        decimal.TryParse(Convert.ToString(item.BelobRV), out thisPurBelobRV);

                        PurFinanceAmountSum = PurFinanceAmountSum + thisPurBelobRV;
                        ReturnFinanceItems.Add(item);

                    }
                    Amount = Amount + PurFinanceAmountSum;
                    break;
                    
                    case "K":

                        // For post type K, postings on sales, purchase and VAT-code accounts are
                        // all left out.
                        List<Finansposter> NoneItems = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid
                                                                               && w.BilagsNr == ThisFinanceItem.BilagsNr
                                                                               && w.PostType == ThisFinanceItem.PostType
                                                                               && !SalesAccounts.Contains(w.KontoNr)
                                                                               && !PurchaseAccount.Contains(w.KontoNr)
                                                                               && !VatCodeAccounts.Contains(w.KontoNr)).ToList();

                        decimal NoneFinanceAmountSum = 0.00M;
                        foreach (Finansposter item in NoneItems)
                        {
                            decimal thisNoneBelobRV;
                            decimal.TryParse(Convert.ToString(item.BelobRV), out thisNoneBelobRV);

                            NoneFinanceAmountSum = NoneFinanceAmountSum + thisNoneBelobRV;
                            ReturnFinanceItems.Add(item);
                        }
                    Amount = Amount + NoneFinanceAmountSum;
                    break;
                }
                return Amount;
            }

        /// <summary>
        /// Sums the postings that share unique_guid and tax_code with ThisFinanceItem and whose
        /// account is in the sales list (post type F) or the purchase list (post type L). Post type
        /// K and any other type return 0. This version does not fill a result list.
        /// </summary>
        private static decimal GetAmountSum_old(List <Finansposter> FinanceItems, Finansposter ThisFinanceItem, List<string> SalesAccounts, List<string> PurchaseAccount)
        {
            decimal ReturnAmount = 0.00M;
            List<Finansposter> FinanceItemsWithGuid = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid).ToList();
            List<Finansposter> MatchingTaxCode = FinanceItemsWithGuid.Where(w => w.tax_code == ThisFinanceItem.tax_code).ToList();

            // OBS: OLD!
            List<Finansposter> OnlySale = MatchingTaxCode.Where(w => SalesAccounts.Contains(w.KontoNr)).ToList();
            List<Finansposter> OnlyPurchase = MatchingTaxCode.Where(w => PurchaseAccount.Contains(w.KontoNr)).ToList();

            switch (ThisFinanceItem.PostType)
            {
                case "F":
                    List<Finansposter> FSales = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid
                                                                      && w.tax_code == ThisFinanceItem.tax_code
                                                                      && SalesAccounts.Contains(w.KontoNr)).ToList();

                    decimal FSalesSum = 0.00M;
                    foreach (Finansposter item in FSales)
                    {
                        decimal ThisBelobRV;
                        decimal.TryParse(Convert.ToString(item.BelobRV), out ThisBelobRV);

                        // Each amount adds its absolute value, so postings of -500 and 200 give
                        // 700 rather than -300.
                        FSalesSum = FSalesSum + Math.Abs(ThisBelobRV);
                    }
                    ReturnAmount = ReturnAmount + FSalesSum;
                    break;

                case "L":
                    List<Finansposter> LPurchase = FinanceItems.Where(w => w.unique_guid == ThisFinanceItem.unique_guid
                                                                        && w.tax_code == ThisFinanceItem.tax_code
                                                                        && PurchaseAccount.Contains(w.KontoNr)).ToList();

                    decimal LPurchaseSum = 0.00M;
                    foreach (Finansposter item in LPurchase)
                    {
                        decimal ThisBelobRV;
                        decimal.TryParse(Convert.ToString(item.BelobRV), out ThisBelobRV);

                        LPurchaseSum = LPurchaseSum + Math.Abs(ThisBelobRV);
                    }
                    ReturnAmount = ReturnAmount + LPurchaseSum;
                    break;

                case "K":
                    break;
            }
            return ReturnAmount;
        }
        #endregion

        #region Rapport godkendelse

        /// <summary>
        /// Returns true only when Build_TaxSettlement_old succeeds and the report prepares. The
        /// layout is chosen by _reportName in Danish, while RepDetail is passed through only to the
        /// output call.
        /// </summary>
        public bool Print_TaxSettlement_old(ReportDetailData RepDetail, DateTime FromDate, DateTime ToDate, string _reportName, bool WithPrimoRecords, bool ShowZeroDiff)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Klargører udskrift ]..", 500);

            try
            {
                Report PreViewRep = new Report();
                DesignerControl NewDesigner = new DesignerControl();
                // The output target comes from the global print setting, cast to RepOutputType.
                var PrintOutputTo = (RepOutputType)GlobalVar.PrintOutputTo;

                String _language = "dk";

                // #Fetch report detail data
                ReportDetailData GetRepDtl = ReportDetail.GetReportDetail(null, _reportName, null, null, null, _language);

                ReportDetail.ReportExist(GetRepDtl.ReportName, GetRepDtl.ReportType, GetRepDtl.FileInUse, "dk", GetRepDtl.OtherLayoutToPDF, false);

                _runWaitForm.SetLoaderText("Generere udskrift.", 200);

                // The layout file is loaded before the designer is attached and before the build
                // step fills it; the build receives the report by ref.
                PreViewRep.Load(GetRepDtl.FilePath);
                NewDesigner.Report = PreViewRep;

                // When the build step reports failure, the wait form is closed and false is
                // returned without preparing or outputting anything.
                if (Build_TaxSettlement_old(FromDate, ToDate, ref PreViewRep, WithPrimoRecords, ShowZeroDiff))
                {
                    // DoublePass makes FastReport prepare the report in two passes, which values
                    // such as total page counts need.
                    PreViewRep.DoublePass = true;
                    NewDesigner.RefreshLayout();
                    // The wait form is closed and disposed before Prepare and output, so both
                    // steps run with no loader showing.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();


                    // If Prepare fails, false is returned and nothing is sent to output.
                    if (PreViewRep != null && PreViewRep.Prepare())
                    {
                        ReportFunctions.OutPutReport_Mdi(PreViewRep, PrintOutputTo, RepDetail);
                        return true;
                    }
                    return false;
                }
                else
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    return false;
                }
            }
            catch (Exception ex)
            {
                // The error is logged with the current time as text, with slashes and spaces
                // turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Print_TaxSettlement (#TaxSettlement)", ex, "");

                // The loader shows an error message, closes after a longer delay and is disposed;
                // the method then reports failure.
                _runWaitForm.SetLoaderText("Behandler.. Lukker ned..  [ 'Fejl' ]", 200);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                return false;
            }
        }

        #endregion
    }

}
