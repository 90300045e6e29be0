/*
 * Builds the VAT and duty settlement report for the active company over a date range, and hands
 * the results to a FastReport instance as data sources and parameters. First it loads the period's
 * finance entries and the debtor and creditor collection accounts. It then walks every VAT code,
 * and afterwards every TaxMore row, to fill three in-memory lists: summary rows tagged "VAT",
 * "RUBRIC" or "TAX", per-account detail rows, and rubric finance items. A stored-procedure result
 * is then turned into per-account VAT check rows that compare posted VAT with VAT recomputed from
 * the rate. Finally the summary rows are totalled into report parameters, and every list is
 * registered on the report. One side effect: the offset-account pass marks some entries with
 * is_vat_offset and saves that flag to the database while the report is being built.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using db_finance_poster_CL;
using db_stock_CL;
using FastReport;
using Infragistics.Win.UltraWinExplorerBar;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System;
using System.Data.Entity;
using FastReport.Data;

namespace Landaro.Reports
{
    public partial class ReportsFinance
    {
        // ====================TxMomsopgørelse - START
        public static bool Build_TaxSettlement(DateTime FromDate, DateTime ToDate, ref Report fast_report, bool WithPrimoRecords, bool ShowZeroDiff)
        {
            // Stays true unless the catch block runs, and it is the method's only result. The
            // report object itself is filled through the ref parameter.
            bool ReturnStatus = true;

            try
            {
                // Every Finansposter entity in flist is loaded through this context. That is why
                // setting is_vat_offset on items of flist and then calling se.SaveChanges inside
                // this block writes those flags back. The data must be loaded by this same
                // context, and the save must happen before it is disposed.
                using (LandaroFinanceEntities se = new LandaroFinanceEntities(EF_Tools.ChangeConnStr("LandaroFinanceEntities")))
                {
                    // Summary rows, one per VAT code and account per block, plus one per TaxMore
                    // row. GetReportSumAmount later totals them by ItemGroup and a numeric code to
                    // produce the report parameters.
                    List<TaxSettlementList> CL_TaxSettlementList = new List<TaxSettlementList>();

                    // Individual entries behind the rubric totals. Only the two RUBRIC branches
                    // add to it, and it is registered unchanged as "RubricFinanceItems".
                    List<TaxSettlementFinanceItemList> CL_TaxSettlementFinanceItemList = new List<TaxSettlementFinanceItemList>();

                    // Account-level rows with In and Out amounts. They are not registered
                    // directly: they are first collapsed by the grouping into EnumerableGropup.
                    List<TaxSettlementDetail> CL_TaxSettlementDetail = new List<TaxSettlementDetail>();

                    // ---------------------- Debitor og Kreditor samlekonti til brug for momsopgørelse
                    List<string> SalesAccounts = new List<string>();
                    List<string> PurchaseAccount = new List<string>();

                    // Both lists hold the collection account numbers (SamleFinansNr) of the active
                    // company's debtor and creditor groups. They are passed to every GetAmountSum
                    // call, and they also select the entries for rubric codes that have no
                    // matching VAT account.
                    using (LandaroStdDirectoriesEntities sd = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                    {
                        SalesAccounts = (from w in sd.DEBGRP where w.Company == Landaro.Utilities.GlobalVar.ActiveId select w.SamleFinansNr).ToList();
                        PurchaseAccount = (from w in sd.KREGRP where w.Company == Landaro.Utilities.GlobalVar.ActiveId select w.SamleFinansNr).ToList();
                    } // using (LandaroStdDirectoriesEntities sd = new LandaroStdDirectoriesEntities(...))

                    List<Finansposter> flist = new List<Finansposter>();

                    // The upper bound is exclusive and set to midnight after ToDate, so the time
                    // of day on ToDate never cuts entries off. Example: a ToDate of day D at 14:30
                    // gives day D+1 at 00:00, so an entry dated day D at 18:00 passes the "<
                    // SqlToDate" test. FromDate is used as passed, time included.
                    DateTime SqlToDate = ToDate.Date.AddDays(1);

                    // Without primo records the query also requires BilagsNr > 0, so entries with
                    // a zero or negative voucher number are dropped. Everything below works only
                    // on this flist, so the choice affects every total in the report.
                    if (WithPrimoRecords)
                        flist = se.Finansposter.Where(w => w.Company == GlobalVar.ActiveId & w.Dato >= FromDate & w.Dato < SqlToDate).ToList();
                    else
                    flist = se.Finansposter.Where(w => w.Company == GlobalVar.ActiveId & w.Dato >= FromDate & w.Dato < SqlToDate & w.BilagsNr > 0).ToList();

                    var GetVatCodes = InMemoryLists.VatCodes().ToList(); // Kodetabel = momskoder

                    // Each VAT code can contribute up to three summary rows: one for its primary
                    // VAT account, one for its offset account and one rubric row. The three blocks
                    // are independent, so a code with both accounts set and a nonzero rubric value
                    // adds to all of them.
                    foreach (var VatCodeItem in GetVatCodes)
                    {
                        // A fresh list per code holds the code's VAT account and offset account,
                        // skipping empty strings and duplicates. It is passed to GetAmountSum in
                        // all three blocks of this iteration, including the rubric block.
                        List<string> AccountList = new List<string>();

                        if (!string.IsNullOrEmpty(VatCodeItem.vat_account) && !AccountList.Contains(VatCodeItem.vat_account))
                            AccountList.Add(VatCodeItem.vat_account);

                        if (!string.IsNullOrEmpty(VatCodeItem.vat_import_offset_account) && !AccountList.Contains(VatCodeItem.vat_import_offset_account))
                            AccountList.Add(VatCodeItem.vat_import_offset_account);


                        // ---------------------------------- Primær momskonto -----------------------------
                        if (!string.IsNullOrEmpty(VatCodeItem.vat_account))
                        {
                            // The account is matched by comparing the string form of account_no
                            // with vat_account. If no financial account matches, the
                            // primary-account block adds nothing for this code.
                            var AccountDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.account_no) == VatCodeItem.vat_account).FirstOrDefault();

                            if (AccountDetail != null)
                            {
                                // Only entries posted on this account with this exact tax code are
                                // used. Entries on the same account under another code are left
                                // for that code's own iteration.
                                var FinansposterList = flist.Where(w => w.KontoNr == AccountDetail.KontoNr & w.tax_code == VatCodeItem.id).ToList();

                                // A code with no matching entries in the period produces neither a
                                // summary row nor a detail row. It simply disappears from the VAT
                                // section rather than showing a zero.
                                if (FinansposterList != null & FinansposterList.Count > 0)
                                {
                                    // Entries sharing unique_guid and BilagsNr count once here,
                                    // and the first entry of each group is kept. This deduplicated
                                    // list only drives the GetAmountSum loop; the VAT total below
                                    // is not deduplicated.
                                    var uniqueFinansposterList = FinansposterList.GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                       .Select(group => group.First())
                                       .ToList();

                                    // The VAT amount is the plain sum of BelobRV over every
                                    // matching entry, with no grouping. Example: two entries of
                                    // 125.00 and one of -25.00 give 225.00, even if two of them
                                    // share a guid and voucher.
                                    var GetVatTotalAmount = FinansposterList
                                        .Where(w => w.BelobRV != null) // undgå null værdier
                                        .Sum(s => s.BelobRV ?? 0);    // håndtérer null

                                    var GetAmountTotal = new decimal(0.00);

                                    // GetAmountTotal is built by calling GetAmountSum once per
                                    // unique entry, with the whole flist and the account lists,
                                    // and adding the returned values. The ResultList filled by
                                    // each call is not used in this block.
                                    foreach (var rowTaxSettlementdetail in uniqueFinansposterList)
                                    {
                                        List<Finansposter> ResultList = new List<Finansposter>();

                                        decimal GetAmountSum = ReportsFinance.GetAmountSum(flist, rowTaxSettlementdetail, SalesAccounts, PurchaseAccount, AccountList, ref ResultList);

                                        GetAmountTotal = GetAmountTotal + GetAmountSum;
                                    }

                                    // For the primary account, a purchase-VAT code puts its total
                                    // in Out and a sales-VAT code puts it in In. Any other
                                    // vat_type leaves both at zero on the detail row, but the
                                    // summary row still carries the amount.
                                    decimal VatCodeIn = 0;
                                    decimal VatCodeOut = 0;

                                    if (VatCodeItem.vat_type == (int)VatType.Købsmoms)
                                        VatCodeOut = GetVatTotalAmount;
                                    else if (VatCodeItem.vat_type == (int)VatType.Salgsmoms)
                                        VatCodeIn = GetVatTotalAmount;

                                    // The summary row uses vat_in_report as InReport and sets
                                    // OffsetAccount to false. GetReportSumAmount selects rows by
                                    // these values later. A null vat_type becomes 0, and a null
                                    // account_no becomes 0.
                                    CL_TaxSettlementList.Add(new TaxSettlementList
                                    {
                                        ItemGroup = "VAT",
                                        VatType = VatCodeItem.vat_type ?? 0,
                                        InReport = VatCodeItem.vat_in_report,
                                        AmountSum = GetAmountTotal,
                                        VatAmountSum = GetVatTotalAmount,
                                        AccountNo = AccountDetail.account_no ?? 0,
                                        TaxCode = VatCodeItem.id,
                                        TaxCodeShortDescription = VatCodeItem.vat_short_code,
                                        TaxCodeDescription = VatCodeItem.vat_code_txt,
                                        TaxCodeGeoGraphic = VatCodeItem.vat_geographic,
                                        TaxCodeProductService = VatCodeItem.vat_product_service,
                                        OffsetAccount = false
                                    });

                                    // The detail row is typed "Momskode" and carries the same
                                    // In/Out split. The grouping further down merges it with
                                    // identical rows on the same account.
                                    TaxSettlementDetail tTaxSettlementdetail = new TaxSettlementDetail();
                                    tTaxSettlementdetail.account_no = AccountDetail.account_no ?? 0;
                                    tTaxSettlementdetail.description = AccountDetail.Beskrivelse;
                                    tTaxSettlementdetail.type = "Momskode";
                                    tTaxSettlementdetail.tax_code = VatCodeItem.id;
                                    tTaxSettlementdetail.tax_code_description = VatCodeItem.vat_short_code;
                                    tTaxSettlementdetail.In = VatCodeIn;
                                    tTaxSettlementdetail.Out = VatCodeOut;
                                    tTaxSettlementdetail.OffsetAccount = false;

                                    CL_TaxSettlementDetail.Add(tTaxSettlementdetail);
                                } // if (FinansposterList != null & FinansposterList.Count > 0)
                            } // if (AccountDetail != null)
                        } // if (!string.IsNullOrEmpty(VatCodeItem.vat_account))


                        // ---------------------------------- Modkonto til primær momskonto -----------------------------
                        if (!string.IsNullOrEmpty(VatCodeItem.vat_import_offset_account))
                        {
                            // The offset account is looked up the same way as the primary account,
                            // by the string form of account_no. If it is missing, no flagging,
                            // summary or detail happens for the offset account.
                            var OffsetDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.account_no) == VatCodeItem.vat_import_offset_account).FirstOrDefault();

                            if (OffsetDetail != null)
                            {
                                // Entries on the offset account with this code that are not yet
                                // flagged are grouped by unique_guid and BilagsNr. Only groups
                                // with at least two entries are kept, and from each the last entry
                                // is taken. Example: three unflagged entries sharing a guid and
                                // voucher mark only the third; a lone entry is never marked.
                                var GroupList = flist.Where(w => w.KontoNr == OffsetDetail.KontoNr
                                         & w.tax_code == VatCodeItem.id
                                         & w.is_vat_offset != true)
                                     .GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                     .Where(group => group.Count() > 1)
                                     .Select(group => group.Last())
                                     .ToList();

                                if (GroupList.Count > 0)
                                {
                                    foreach (var w1 in GroupList)
                                    {
                                        w1.is_vat_offset = true;
                                    }

                                    // This persists the is_vat_offset flags through se. Building
                                    // the report therefore changes data, and a later run skips the
                                    // entries already marked, because the filter above excludes
                                    // is_vat_offset == true.
                                    se.SaveChanges();
                                }

                                // The entries counted here are not filtered by is_vat_offset, so
                                // flagged entries still contribute to the offset totals. The flag
                                // only affects which entries the flagging query above can pick.
                                var FinansposterList = flist.Where(w => w.KontoNr == OffsetDetail.KontoNr & w.tax_code == VatCodeItem.id).ToList();

                                if (FinansposterList != null & FinansposterList.Count > 0)
                                {
                                    // Unlike the primary-account block, which keeps First, each
                                    // guid and voucher group here keeps its last entry before
                                    // GetAmountSum is called.
                                    var uniqueFinansposterList = FinansposterList.GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                      .Select(group => group.Last())
                                      .ToList();

                                    var GetVatTotalAmount = FinansposterList
                                        .Where(w => w.BelobRV != null) // undgå null værdier
                                        .Sum(s => s.BelobRV ?? 0);    // håndtérer null

                                    var GetAmountTotal = new decimal(0.00);

                                    foreach (var rowTaxSettlementdetail in uniqueFinansposterList)
                                    {
                                        List<Finansposter> ResultList = new List<Finansposter>();

                                        decimal GetAmountSum = ReportsFinance.GetAmountSum(flist, rowTaxSettlementdetail, SalesAccounts, PurchaseAccount, AccountList, ref ResultList);

                                        GetAmountTotal = GetAmountTotal + GetAmountSum;
                                    }

                                    decimal VatCodeIn = 0;
                                    decimal VatCodeOut = 0;

                                    // The mapping is the reverse of the primary block: a sales
                                    // code's total goes to Out and a purchase code's total goes to
                                    // In. A code with a primary and an offset account therefore
                                    // shows its two totals on opposite sides.
                                    if (VatCodeItem.vat_type == (int)VatType.Salgsmoms)
                                        VatCodeOut = GetVatTotalAmount;
                                    else if (VatCodeItem.vat_type == (int)VatType.Købsmoms)
                                        VatCodeIn = GetVatTotalAmount;

                                    // The row takes InReport from vat_import_offset_in_report and
                                    // sets OffsetAccount to true. This keeps it apart from the
                                    // primary row of the same code in the summary and in the
                                    // detail grouping.
                                    CL_TaxSettlementList.Add(new TaxSettlementList
                                    {
                                        ItemGroup = "VAT",
                                        VatType = VatCodeItem.vat_type ?? 0,
                                        InReport = VatCodeItem.vat_import_offset_in_report,
                                        AmountSum = GetAmountTotal,
                                        VatAmountSum = GetVatTotalAmount,
                                        AccountNo = OffsetDetail.account_no ?? 0,
                                        TaxCode = VatCodeItem.id,
                                        TaxCodeShortDescription = VatCodeItem.vat_short_code,
                                        TaxCodeDescription = VatCodeItem.vat_code_txt,
                                        TaxCodeGeoGraphic = VatCodeItem.vat_geographic,
                                        TaxCodeProductService = VatCodeItem.vat_product_service,
                                        OffsetAccount = true
                                    });

                                    
                                    // The offset detail row is also typed "Momskode", with
                                    // OffsetAccount true. The grouping includes OffsetAccount in
                                    // its key, so primary and offset rows never merge even on the
                                    // same account number.
                                    TaxSettlementDetail rTaxSettlementdetail = new ReportsFinance.TaxSettlementDetail();
                                    rTaxSettlementdetail.account_no = OffsetDetail.account_no ?? 0;
                                    rTaxSettlementdetail.description = OffsetDetail.Beskrivelse;
                                    rTaxSettlementdetail.type = "Momskode";
                                    rTaxSettlementdetail.tax_code = VatCodeItem.id;
                                    rTaxSettlementdetail.tax_code_description = VatCodeItem.vat_short_code;
                                    rTaxSettlementdetail.In = VatCodeIn;
                                    rTaxSettlementdetail.Out = VatCodeOut;
                                    rTaxSettlementdetail.OffsetAccount = true;

                                    CL_TaxSettlementDetail.Add(rTaxSettlementdetail);
                                } // if (FinansposterList != null & FinansposterList.Count > 0)
                            } // if (OffsetDetail != null)
                        } // if (!string.IsNullOrEmpty(VatCodeItem.vat_import_offset_account))


                        // --------------------- Varesalg 360° ------------------------
                        if (VatCodeItem.vat_rubric_in_report != 0)
                        {
                            // The rubric block runs for any code with a nonzero
                            // vat_rubric_in_report. It looks the account up by vat_account again,
                            // so a code with an empty or unknown vat_account falls through to the
                            // collection-account branch below.
                            var AccountDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.account_no) == VatCodeItem.vat_account).FirstOrDefault();

                            if (AccountDetail != null)
                            {
                                // When the VAT account is found but has no entries for this code,
                                // nothing is added. The collection-account branch is not tried in
                                // that case.
                                var FinansposterList = flist.Where(w => w.KontoNr == AccountDetail.KontoNr & w.tax_code == VatCodeItem.id).ToList();

                                if (FinansposterList != null & FinansposterList.Count > 0)
                                {
                                    var uniqueFinansposterList = FinansposterList.GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                       .Select(group => group.First())
                                       .ToList();

                                    var GetVatTotalAmount = FinansposterList
                                        .Where(w => w.BelobRV != null) // undgå null værdier
                                        .Sum(s => s.BelobRV ?? 0);    // håndtérer null

                                    var GetAmountTotal = new decimal(0.00);

                                    // Unique entries are processed in ascending BelobRV order,
                                    // with nulls first. That order is the order in which their
                                    // ResultList items are appended to the rubric finance items.
                                    foreach (var rowTaxSettlementdetail in uniqueFinansposterList.OrderBy(ob => ob.BelobRV))
                                    {
                                        List<Finansposter> ResultList = new List<Finansposter>();

                                        decimal GetAmountSum = ReportsFinance.GetAmountSum(flist, rowTaxSettlementdetail, SalesAccounts, PurchaseAccount, AccountList, ref ResultList);

                                        GetAmountTotal = GetAmountTotal + GetAmountSum;

                                        // Each item GetAmountSum places in ResultList becomes one
                                        // rubric finance item, tagged "RUBRIC" with this code's
                                        // vat_rubric_in_report. Null amounts, VAT amounts and
                                        // TransAkt values become 0.
                                        foreach (var rowwwwww in ResultList)
                                        {
                                            CL_TaxSettlementFinanceItemList.Add(new TaxSettlementFinanceItemList
                                            {
                                                ItemGroup = "RUBRIC",
                                                VatType = VatCodeItem.vat_type ?? 0,
                                                InReport = VatCodeItem.vat_rubric_in_report,
                                                Date = rowwwwww.Dato,
                                                ItemNumber = rowwwwww.BilagsNr,
                                                Text = rowwwwww.Tekst,
                                                AccountNo = rowwwwww.KontoNr,
                                                Amount = rowwwwww.BelobRV ?? 0,
                                                VatAmount = rowwwwww.MomsbelobRV ?? 0,
                                                Currency = rowwwwww.Valuta,
                                                PostType = rowwwwww.PostType,
                                                TransAkt = rowwwwww.TransAkt ?? 0,
                                                VatCode = rowwwwww.tax_code,
                                            });

                                        }
                                    }

                                    // The RUBRIC summary row uses the same InReport as its finance
                                    // items. The later rubric totals read this row's AmountSum;
                                    // its VatAmountSum is not read for rubric parameters.
                                    CL_TaxSettlementList.Add(new TaxSettlementList
                                    {
                                        ItemGroup = "RUBRIC",
                                        VatType = VatCodeItem.vat_type ?? 0,
                                        InReport = VatCodeItem.vat_rubric_in_report,
                                        AmountSum = GetAmountTotal,
                                        VatAmountSum = GetVatTotalAmount,
                                        AccountNo = AccountDetail.account_no ?? 0,
                                        TaxCode = VatCodeItem.id,
                                        TaxCodeShortDescription = VatCodeItem.vat_short_code,
                                        TaxCodeDescription = VatCodeItem.vat_code_txt,
                                        TaxCodeGeoGraphic = VatCodeItem.vat_geographic,
                                        TaxCodeProductService = VatCodeItem.vat_product_service,
                                        OffsetAccount = false
                                    });
                                } //if (FinansposterList != null & FinansposterList.Count > 0)
                            }
                            else // dedikerede momskonti (eller hvis flere end en momskode benytter samme konto som møntsning)
                            {
                                // Entries are taken from any debtor or creditor collection account
                                // with this tax code, so an entry on any of those accounts counts,
                                // whichever group it belongs to.
                                var FinansposterList = flist.Where(w => (SalesAccounts.Contains(w.KontoNr) || PurchaseAccount.Contains(w.KontoNr)) & w.tax_code == VatCodeItem.id).ToList();

                                if (FinansposterList != null & FinansposterList.Count > 0)
                                {
                                    var uniqueFinansposterList = FinansposterList.GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                      .Select(group => group.First())
                                      .ToList();

                                    var GetVatTotalAmount = FinansposterList
                                        .Where(w => w.BelobRV != null) // undgå null værdier
                                        .Sum(s => s.BelobRV ?? 0);    // håndtérer null

                                    var GetAmountTotal = new decimal(0.00);

                                    foreach (var rowTaxSettlementdetail in uniqueFinansposterList.OrderBy(ob => ob.BelobRV))
                                    {
                                        List<Finansposter> ResultList = new List<Finansposter>();

                                        decimal GetAmountSum = ReportsFinance.GetAmountSum(flist, rowTaxSettlementdetail, SalesAccounts, PurchaseAccount, AccountList, ref ResultList);

                                        GetAmountTotal = GetAmountTotal + GetAmountSum;

                                        foreach (var rowwwwww in ResultList)
                                        {
                                            CL_TaxSettlementFinanceItemList.Add(new TaxSettlementFinanceItemList
                                            {
                                                ItemGroup = "RUBRIC",
                                                VatType = VatCodeItem.vat_type ?? 0,
                                                InReport = VatCodeItem.vat_rubric_in_report,
                                                Date = rowwwwww.Dato,
                                                ItemNumber = rowwwwww.BilagsNr,
                                                Text = rowwwwww.Tekst,
                                                AccountNo = rowwwwww.KontoNr,
                                                Amount = rowwwwww.BelobRV ?? 0,
                                                VatAmount = rowwwwww.MomsbelobRV ?? 0,
                                                Currency = rowwwwww.Valuta,
                                                PostType = rowwwwww.PostType,
                                                TransAkt = rowwwwww.TransAkt ?? 0,
                                                VatCode = rowwwwww.tax_code,
                                            });

                                        }
                                    }

                                    // With no single VAT account, the row carries AccountNo 0 and
                                    // VatAmountSum 0, even though GetVatTotalAmount was computed.
                                    // Only AmountSum feeds the rubric totals.
                                    CL_TaxSettlementList.Add(new TaxSettlementList
                                    {
                                        ItemGroup = "RUBRIC",
                                        VatType = VatCodeItem.vat_type ?? 0,
                                        InReport = VatCodeItem.vat_rubric_in_report,
                                        AmountSum = GetAmountTotal,
                                        VatAmountSum = 0,
                                        AccountNo = 0,
                                        TaxCode = VatCodeItem.id,
                                        TaxCodeShortDescription = VatCodeItem.vat_short_code,
                                        TaxCodeDescription = VatCodeItem.vat_code_txt,
                                        TaxCodeGeoGraphic = VatCodeItem.vat_geographic,
                                        TaxCodeProductService = VatCodeItem.vat_product_service,
                                        OffsetAccount = false
                                    });
                                } //if (FinansposterList != null & FinansposterList.Count > 0)
                            }
                        } // Salg 360
                    } // foreach (var VatCodeItem in GetVatCodes)

                        // --------------- Finansregulering via momskoder og modkonti til benyttede momskonti ---------------------
                    var TaxMoreList = new List<TaxMore>();
                    // Each TaxMore row of the active company names one account. The account's own
                    // tax code decides which VAT code describes the row in the "TAX" section.
                    TaxMoreList = se.TaxMore.Where(w => w.Company == GlobalVar.ActiveId).ToList();

                    foreach (var TaxMoreItem in TaxMoreList)
                    {
                        // For a TaxMore row, the account list passed to GetAmountSum holds at most
                        // that single account, unlike the VAT blocks, which pass both the VAT and
                        // offset accounts.
                        List<string> AccountList = new List<string>();

                        if (!string.IsNullOrEmpty(TaxMoreItem.KontoNr) && !AccountList.Contains(TaxMoreItem.KontoNr))
                            AccountList.Add(TaxMoreItem.KontoNr);

                        if (!string.IsNullOrEmpty(TaxMoreItem.KontoNr))
                        {
                            // Here the financial account is matched on KontoNr as text, not on
                            // account_no as in the VAT blocks.
                            var AccountDetail = InMemoryLists.FinancialAccounts().Where(w => Convert.ToString(w.KontoNr) == TaxMoreItem.KontoNr).FirstOrDefault();

                            if (AccountDetail != null)
                            {
                                int tax_code;
                                // A null or non-numeric tax_code on the account parses to 0, and
                                // the check below then skips the TaxMore row entirely.
                                int.TryParse(Convert.ToString(AccountDetail.tax_code), out tax_code);

                                if (tax_code != 0)
                                {
                                    var GetVatCode = InMemoryLists.VatCodes().Where(w => w.id == tax_code).FirstOrDefault();

                                    if (GetVatCode != null)
                                    {
                                        // Every entry on the account is included, whatever tax
                                        // code it was posted with. This differs from the VAT
                                        // blocks, which also filter on tax_code.
                                        var FinansposterList = flist.Where(w => w.KontoNr == TaxMoreItem.KontoNr).ToList();

                                        if (FinansposterList != null & FinansposterList.Count > 0)
                                        {
                                            // The row is classed by searching the VAT code's text,
                                            // ignoring case. Text containing only "vare" gives
                                            // Vare, text containing only "ydelse" gives
                                            // Tjenesteydelse, and text with both or neither stays
                                            // 0. This value replaces vat_product_service on the
                                            // TAX row.
                                            int VatInReport = 0;

                                            if (GetVatCode.vat_code_txt.ToLower().Contains("vare") && !GetVatCode.vat_code_txt.ToLower().Contains("ydelse"))
                                                VatInReport = (int)Landaro.Utilities.TaxCodeInRepport.Vare;
                                            else if (GetVatCode.vat_code_txt.ToLower().Contains("ydelse") && !GetVatCode.vat_code_txt.ToLower().Contains("vare"))
                                                VatInReport = (int)Landaro.Utilities.TaxCodeInRepport.Tjenesteydelse;

                                            var uniqueFinansposterList = FinansposterList.GroupBy(group => new { group.unique_guid, group.BilagsNr })
                                                 .Select(group => group.First())
                                                 .ToList();

                                            var GetVatTotalAmount = FinansposterList
                                        .Where(w => w.BelobRV != null) // undgå null værdier
                                        .Sum(s => s.BelobRV ?? 0);    // håndtérer null

                                            var GetAmountTotal = new decimal(0.00);

                                            foreach (var rowTaxSettlementdetail in uniqueFinansposterList)
                                            {
                                                List<Finansposter> ResultList = new List<Finansposter>();

                                                decimal GetAmountSum = ReportsFinance.GetAmountSum(flist, rowTaxSettlementdetail, SalesAccounts, PurchaseAccount, AccountList, ref ResultList);

                                                GetAmountTotal = GetAmountTotal + GetAmountSum;
                                            }

                                            // TAX rows take InReport from
                                            // TaxMoreItem.tax_in_report, defaulting to 0 when it
                                            // is null. The six TAX totals further down select rows
                                            // by this value.
                                            CL_TaxSettlementList.Add(new TaxSettlementList
                                            {
                                                ItemGroup = "TAX",
                                                VatType = GetVatCode.vat_type ?? 0,
                                                InReport = TaxMoreItem.tax_in_report ?? 0,
                                                AmountSum = GetAmountTotal,
                                                VatAmountSum = GetVatTotalAmount,
                                                AccountNo = AccountDetail.account_no ?? 0,
                                                TaxCode = GetVatCode.id,
                                                TaxCodeShortDescription = GetVatCode.vat_short_code,
                                                TaxCodeDescription = GetVatCode.vat_code_txt,
                                                TaxCodeGeoGraphic = GetVatCode.vat_geographic,
                                                TaxCodeProductService = VatInReport,
                                                OffsetAccount = false
                                            });

                                            // TaxMore detail rows are typed "Afgift" and always
                                            // put the whole VAT total in In with Out set to 0,
                                            // whatever the VAT type.
                                            TaxSettlementDetail mTaxSettlementdetail = new TaxSettlementDetail();
                                            mTaxSettlementdetail.account_no = AccountDetail.account_no ?? 0;
                                            mTaxSettlementdetail.description = AccountDetail.Beskrivelse;
                                            mTaxSettlementdetail.type = "Afgift";
                                            mTaxSettlementdetail.tax_code = GetVatCode.id;
                                            mTaxSettlementdetail.tax_code_description = GetVatCode.vat_short_code;
                                            mTaxSettlementdetail.In = GetVatTotalAmount;
                                            mTaxSettlementdetail.Out = 0;
                                            mTaxSettlementdetail.OffsetAccount = false;

                                            CL_TaxSettlementDetail.Add(mTaxSettlementdetail);
                                        } // if (FinansposterList != null & FinansposterList.Count > 0)
                                    } // if (GetVatCode != null)
                                } // if (tax_code != 0)
                            } // if (AccountDetail != null)
                        } // if (!string.IsNullOrEmpty(TaxMoreItem.KontoNr))
                    } // foreach (var TaxMoreItem in TaxMoreList)

                        // Detail rows are merged when account, description, type, In, Out and
                        // OffsetAccount all match. Distinct tax codes and short codes are joined
                        // with ", ", and In and Out are summed. Example: codes 11 and 12 both
                        // giving Out 500 on one account become one row "11, 12" with Out 1000.
                        var EnumerableGropup = CL_TaxSettlementDetail
                        .GroupBy(c => new
                        {
                            c.account_no,
                            c.description,
                            c.type,
                            c.In,
                            c.Out,
                            c.OffsetAccount

                        })
                        .Select(c => new
                        {
                            account_no = c.Key.account_no,
                            description = c.Key.description,
                            type = c.Key.type,
                            tax_code = string.Join(", ", c.Select(x => x.tax_code).Distinct()),
                            tax_code_description = string.Join(", ", c.Select(x => x.tax_code_description).Distinct()),
                            In = c.Sum(s => s.In),
                            Out = c.Sum(s => s.Out),
                            OffsetAccount = c.Key.OffsetAccount
                        }).ToList();

                    DataTable SqlSpTaxSettlementDetailAccountTemp = new DataTable();

                    // The connection is used only to run the stored-procedure helper for the same
                    // FromDate and ToDate, and is disposed right after.
                    using (db_conn cc = new db_conn())
                    {
                        SqlSpTaxSettlementDetailAccountTemp = db_finance_poster_func.Get_VatDetailAccountList(FromDate, ToDate, cc.da);
                    }

                    // Anonymous types compare by value, so Distinct leaves one entry per pair of
                    // AccountNo and account tax code. An account that appears with two different
                    // account codes is processed once for each.
                    var UniqueAccount = SqlSpTaxSettlementDetailAccountTemp.AsEnumerable()
                        .Select(Accounts => new
                        {
                            AccountNo = Accounts.Field<string>("AccountNo"),
                            AccountVatCode = Accounts.Field<int?>("tax_code_account")
                        })
                        .Distinct()
                        .ToList();

                    // Nullable columns such as tax_code, VatType, VatGeographic, VatPct and
                    // VatInReport default to 0. tax_code_account, tax_code_post, Amount and
                    // VatAmount are read as non-nullable.
                    var VatDetailAccountList = SqlSpTaxSettlementDetailAccountTemp.AsEnumerable()
                            .Select(Fpost => new
                            {
                                tax_code = Fpost.Field<int?>("tax_code") ?? 0,
                                tax_code_account = Fpost.Field<int>("tax_code_account"),
                                tax_code_post = Fpost.Field<int>("tax_code_post"),
                                VatType = Fpost.Field<int?>("VatType") ?? 0,
                                VatGeographic = Fpost.Field<int?>("VatGeographic") ?? 0,
                                AccountNo = Fpost.Field<string>("AccountNo"),
                                AccountName = Fpost.Field<string>("AccountName"),
                                Amount = Fpost.Field<decimal>("Amount"),
                                VatPct = Fpost.Field<decimal?>("VatPct") ?? 0,
                                VatCode = Fpost.Field<string>("VatCode"),
                                VatAmount = Fpost.Field<decimal>("VatAmount"),
                                VatInReport = Fpost.Field<int?>("VatInReport") ?? 0
                            }).ToList();

                    // Holds the VAT check rows. They are ordered by AccountNo when registered as
                    // "VatDetailAccounts".
                    List<VatDetailAccount> rcn = new List<VatDetailAccount>();

                    foreach (var row in UniqueAccount)
                    {
                        var AccountFinancePostList = VatDetailAccountList.Where(w => w.AccountNo == row.AccountNo).ToList();

                        // Entries with tax_code 0 are left out, so an account whose posts all
                        // carry code 0 produces no check rows.
                        var MultiTaxCodePublihPostList = AccountFinancePostList.Where(w => w.tax_code != 0).Select(s => s.tax_code).Distinct().ToList();
                        int IntAccountVatCode;
                        // A null account code converts to an empty string, which parses to 0.
                        int.TryParse(Convert.ToString(row.AccountVatCode), out IntAccountVatCode);

                        // The account's own code goes first if it was posted, and the other codes
                        // follow in ascending order. Example: posted codes {3, 1, 5} with account
                        // code 5 give [5, 1, 3]. If the account code was never posted, the result
                        // is simply [1, 3, 5].
                        var ListVatCodeOrder = MultiTaxCodePublihPostList.Where(n => n != IntAccountVatCode).OrderBy(n => n).ToList();

                        if (MultiTaxCodePublihPostList.Contains(IntAccountVatCode))
                            ListVatCodeOrder.Insert(0, IntAccountVatCode);

                        foreach (var VatItem in ListVatCodeOrder)
                        {
                            VatDetailAccount VatDetailAccountVar = new VatDetailAccount();

                            // One check row is built for each tax code on the account, using only
                            // the posts carrying that code.
                            var GetFinacePost = AccountFinancePostList.Where(w => w.tax_code == VatItem).ToList();

                            if (GetFinacePost.Count() > 0)
                            {
                                var GetFinacePostFirst = GetFinacePost.FirstOrDefault();

                                if (GetFinacePostFirst != null)
                                {
                                    // The account's configured VAT code comes from the in-memory
                                    // account list. The posted code is looked up by short code,
                                    // and either can be null; this only matters for the calculated
                                    // VAT below.
                                    var FinanceAccount = InMemoryLists.FinancialAccounts().FirstOrDefault(w => w.KontoNr == GetFinacePostFirst.AccountNo);
                                    var AccountVatCode = InMemoryLists.VatCodes().Where(w => w.id == FinanceAccount?.tax_code).FirstOrDefault();
                                    var VatCode = InMemoryLists.VatCodes().Where(w => w.vat_short_code == GetFinacePostFirst.VatCode).FirstOrDefault();


                                    // The descriptive fields are copied from the first post of the
                                    // group, which assumes the name, rate, type and geography are
                                    // the same across the group.
                                    VatDetailAccountVar.AccountName = GetFinacePostFirst.AccountName;
                                    VatDetailAccountVar.AccountNo = GetFinacePostFirst.AccountNo;
                                    VatDetailAccountVar.AccountVatCode = AccountVatCode?.vat_short_code;
                                    VatDetailAccountVar.VatCode = GetFinacePostFirst.VatCode;
                                    VatDetailAccountVar.VatPct = GetFinacePostFirst.VatPct;
                                    VatDetailAccountVar.VatType = GetFinacePostFirst.VatType;
                                    VatDetailAccountVar.VatGeographic = GetFinacePostFirst.VatGeographic;
                                    VatDetailAccountVar.VatInReport = GetFinacePostFirst.VatInReport;

                                    decimal VatDetailAccountVarAmount = 0;
                                    decimal VatDetailAccountVarAmountVatCode = 0;
                                    decimal VatDetailAccountVarAmountWrongVatCode = 0;
                                    decimal VatDetailAccountVarVatAmount = 0;

                                    // Amount and VatAmount are the sums over this code's posts
                                    // only.
                                    foreach (var GetFinacePostVarItem in GetFinacePost)
                                    {
                                        VatDetailAccountVarAmount = VatDetailAccountVarAmount + GetFinacePostVarItem.Amount;
                                        VatDetailAccountVarVatAmount = VatDetailAccountVarVatAmount + GetFinacePostVarItem.VatAmount;
                                    }

                                    // This split runs over every post of the account, not only the
                                    // current code. Posts whose account code differs from their
                                    // post code go to AmountWrongVatCode, the rest to
                                    // AmountVatCode, so every check row of one account shows the
                                    // same two figures.
                                    foreach (var row1 in AccountFinancePostList)
                                    {
                                        if (row1.tax_code_account != row1.tax_code_post)
                                            VatDetailAccountVarAmountWrongVatCode = VatDetailAccountVarAmountWrongVatCode + row1.Amount;
                                        else
                                            VatDetailAccountVarAmountVatCode = VatDetailAccountVarAmountVatCode + row1.Amount;
                                    }

                                    VatDetailAccountVar.Amount = VatDetailAccountVarAmount;
                                    VatDetailAccountVar.AmountVatCode = VatDetailAccountVarAmountVatCode;
                                    VatDetailAccountVar.AmountWrongVatCode = VatDetailAccountVarAmountWrongVatCode;

                                    VatDetailAccountVar.VatAmount = VatDetailAccountVarVatAmount;

                                    // VAT is recomputed only when the account's VAT code has a
                                    // positive rate, the posted code is known, and that code has
                                    // no import offset account; otherwise it is 0. Example: Amount
                                    // 1000.00 at VatPct 25 gives 250.00, and 10.02 at 25 gives
                                    // 2.505, which rounds to 2.51.
                                    if (AccountVatCode?.vat_rate > 0 && VatCode != null && string.IsNullOrEmpty(VatCode.vat_import_offset_account))
                                        VatDetailAccountVar.VatAmountCalc =
                                            Math.Round(
                                                (VatDetailAccountVar.Amount) * (VatDetailAccountVar.VatPct / 100),
                                                2,
                                                MidpointRounding.AwayFromZero);
                                    else
                                        VatDetailAccountVar.VatAmountCalc = new decimal(0.00);

                                    // Posted VAT minus calculated VAT. Example: VatAmount 250.50
                                    // against a calculated 250.00 gives 0.50. Where no calculation
                                    // applies, the difference equals the whole posted VAT.
                                    VatDetailAccountVar.VatDiff = VatDetailAccountVar.VatAmount - VatDetailAccountVar.VatAmountCalc;


                                    // With ShowZeroDiff false, only rows with a nonzero difference
                                    // are kept, so a fully matching account drops out of
                                    // "VatDetailAccounts".
                                    if (ShowZeroDiff)
                                        rcn.Add(VatDetailAccountVar);
                                    else if (!ShowZeroDiff && VatDetailAccountVar.VatDiff != 0)
                                        rcn.Add(VatDetailAccountVar);
                                } // GetFinacePostFirst != null)
                            } // GetFinacePost.Count() > 0
                        } // foreach (var VatItem in ListVatCodeOrder)
                    } // foreach (var row in UniqueAccount)

                        // The three accumulators are shared by all the calls below. Each result is
                        // copied into its own variable right after the call that fills it.
                        decimal ReportAmountSum = 0.00M;
                        decimal ReportOtherSum = 0.00M;
                        decimal ReportVatAmountSum = 0.00M;

                        // The group tags match the ItemGroup values set above. The sales and
                        // purchase totals are taken as absolute values, so their stored sign does
                        // not matter to the parameters.
                        GetReportSumAmount(CL_TaxSettlementList, "VAT", 1, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxSettlementListTotalIn = Math.Abs(ReportVatAmountSum);

                        GetReportSumAmount(CL_TaxSettlementList, "VAT", 2, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxSettlementListTotalOut = Math.Abs(ReportVatAmountSum);

                        GetReportSumAmount(CL_TaxSettlementList, "VAT", 100, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        // The two purchase-abroad totals are negated rather than made absolute, so
                        // their sign carries into VatAmount.
                        var TaxSettlementListTotalPurchaseAbroadProducts = ReportVatAmountSum * -1;

                        GetReportSumAmount(CL_TaxSettlementList, "VAT", 200, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxSettlementListTotalPurchaseAbroadServices = ReportVatAmountSum * -1;

                        // For the six rubric calls the AmountSum accumulator is read, not the VAT
                        // one, which matches how RUBRIC rows store their figures.
                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 3, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricAProductAmount = ReportAmountSum;

                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 4, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricAServicesAmount = ReportAmountSum;

                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 5, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricBProductEuSalesVATAmount = ReportAmountSum;

                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 6, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricBProductAmount = ReportAmountSum;

                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 7, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricBServiceAmount = ReportAmountSum;

                        GetReportSumAmount(CL_TaxSettlementList, "RUBRIC", 8, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var RubricCProductServiceAmount = ReportAmountSum;

                        // The six TAX totals read the VAT accumulator for codes 1 to 6, and each
                        // is passed unchanged to its own report parameter.
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 1, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode1 = ReportVatAmountSum;
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 2, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode2 = ReportVatAmountSum;
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 3, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode3 = ReportVatAmountSum;
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 4, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode4 = ReportVatAmountSum;
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 5, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode5 = ReportVatAmountSum;
                        GetReportSumAmount(CL_TaxSettlementList, "TAX", 6, ref ReportAmountSum, ref ReportOtherSum, ref ReportVatAmountSum);
                        var TaxCode6 = ReportVatAmountSum;

                        // The sum of the six duty totals; only its absolute value is used in
                        // Total.
                        var TaxesAmount = TaxCode1 + TaxCode2 + TaxCode3 + TaxCode4 + TaxCode5 + TaxCode6;

                        // Sales VAT is added, purchase VAT subtracted, and the abroad totals added
                        // with their own sign. Example: sales 5000, purchase 3000 and abroad
                        // totals of 0 give 2000.
                        var VatAmount = Math.Abs(TaxSettlementListTotalIn) +
                                        Math.Abs(TaxSettlementListTotalOut) * -1 +
                                        TaxSettlementListTotalPurchaseAbroadProducts +
                                        TaxSettlementListTotalPurchaseAbroadServices;

                        // Duties always reduce the total. Example: VatAmount 2000 with TaxesAmount
                        // 400 or -400 gives 1600 either way.
                        var Total = VatAmount + Math.Abs(TaxesAmount) * -1;

                        DataTable EuSalesWithVatFreeTemp = new DataTable();
                        DataTable EuPurchWithVatFreeTemp = new DataTable();

                        using (db_conn ce = new db_conn())
                        {
                            // Both EU tables are fetched for the same period with
                            // finance_settings.default_no_vat and are registered as returned,
                            // without further processing here.
                            EuSalesWithVatFreeTemp = Landaro.DAL.db_intra_statistics_func.get_all_sales_EU_with_VATfree(FromDate, ToDate, finance_settings.default_no_vat, ce.da);
                            EuPurchWithVatFreeTemp = Landaro.DAL.db_intra_statistics_func.get_all_purch_EU_with_VATfree(FromDate, ToDate, finance_settings.default_no_vat, ce.da);
                        }

                        var CompanyInfoList = new List<FIRMINFO>();

                        // The report's company data source is a single-row table converted from
                        // this list.
                        CompanyInfoList.Add(InMemoryLists.CompanyInfo()); // Firmainfomation

                        fast_report.RegisterData(ListConverter.ListConverter_ToDataTable(CompanyInfoList), "Firmaoplysninger");

                        // The merged detail rows are ordered by account number before they become
                        // the "TaxSettlement" source.
                        fast_report.RegisterData(EnumerableGropup.OrderBy(o => o.account_no), "TaxSettlement");

                        fast_report.RegisterData(rcn.OrderBy(o => o.AccountNo), "VatDetailAccounts");

                        fast_report.RegisterData(CL_TaxSettlementFinanceItemList, "RubricFinanceItems");

                        fast_report.RegisterData(EuSalesWithVatFreeTemp, "EuSalesWithVatFree");
                        fast_report.RegisterData(EuPurchWithVatFreeTemp, "EuPurchWithVatFree");

                        // Each registered source is enabled by the same name it was registered
                        // under. A name that differs here would make GetDataSource fail to find
                        // the source.
                        fast_report.GetDataSource("Firmaoplysninger").Enabled = true;
                        fast_report.GetDataSource("TaxSettlement").Enabled = true;
                        fast_report.GetDataSource("VatDetailAccounts").Enabled = true;

                        fast_report.GetDataSource("RubricFinanceItems").Enabled = true;

                        fast_report.GetDataSource("EuSalesWithVatFree").Enabled = true;
                        fast_report.GetDataSource("EuPurchWithVatFree").Enabled = true;




                        // The period parameters receive dates without a time part, even though
                        // FromDate was used with its time in the query.
                        fast_report.SetParameterValue("Periode_Fra", FromDate.Date);
                        fast_report.SetParameterValue("Periode_Til", ToDate.Date);

                        // Each label comes from the description of a VatInReport value, paired
                        // with the total computed above. The report shows the abroad totals with
                        // the sign produced by the negation.
                        fast_report.SetParameterValue("PurchaseProductAbroadLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.Købtvarefraudlandet).ToString());
                        fast_report.SetParameterValue("PurchaseProductAbroadAmount",
                            TaxSettlementListTotalPurchaseAbroadProducts);

                        fast_report.SetParameterValue("PurchaseServicesAbroadLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.Købtydelsefraudlandet).ToString());
                        fast_report.SetParameterValue("PurchaseServicesAbroadAmount",
                            TaxSettlementListTotalPurchaseAbroadServices);

                        fast_report.SetParameterValue("SalesLbl", Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.Salgsmoms).ToString());
                        fast_report.SetParameterValue("SalesAmount", TaxSettlementListTotalIn);

                        fast_report.SetParameterValue("PurchaseLbl", Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.Købsmoms).ToString());
                        fast_report.SetParameterValue("PurchaseAmount", TaxSettlementListTotalOut);

                        fast_report.SetParameterValue("RubricAProductLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricAProductSalg).ToString());
                        fast_report.SetParameterValue("RubricAProductAmount",
                            RubricAProductAmount);

                        fast_report.SetParameterValue("RubricAServicesLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricAServiceSalg).ToString());
                        fast_report.SetParameterValue("RubricAServicesAmount",
                            RubricAServicesAmount);

                        fast_report.SetParameterValue("RubricBProductEuSalesVATLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricBVaresalgEUuMoms).ToString());
                        fast_report.SetParameterValue("RubricBProductEuSalesVATAmount", RubricBProductEuSalesVATAmount);

                        fast_report.SetParameterValue("RubricBProductLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricBProductSalg).ToString());
                        fast_report.SetParameterValue("RubricBProductAmount", RubricBProductAmount);

                        fast_report.SetParameterValue("RubricBServiceLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricBServiceSalg).ToString());
                        fast_report.SetParameterValue("RubricBServiceAmount", RubricBServiceAmount);

                        fast_report.SetParameterValue("RubricCProductServiceLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.VatInReport.RubricCVaresalgEUuMoms).ToString());
                        fast_report.SetParameterValue("RubricCProductServiceAmount", RubricCProductServiceAmount);

                        // The six duty labels come from TaxCodeInRepport descriptions in the same
                        // order as TaxCode1 to TaxCode6, so the order of the GetReportSumAmount
                        // calls and of these pairs must stay aligned.
                        fast_report.SetParameterValue("OilAndBottleGasLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.Olieogbundgas).ToString());
                        fast_report.SetParameterValue("OilAndBottleGasAmount", TaxCode1);

                        fast_report.SetParameterValue("ElectricityLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.Elektricitet).ToString());
                        fast_report.SetParameterValue("ElectricityAmount", TaxCode2);

                        fast_report.SetParameterValue("NaturalAndCityGasLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.Bygasognaturgas).ToString());
                        fast_report.SetParameterValue("NaturalAndCityGasAmount", TaxCode3);

                        fast_report.SetParameterValue("CoalLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.Kul).ToString());
                        fast_report.SetParameterValue("CoalAmount", TaxCode4);

                        fast_report.SetParameterValue("CO2Lbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.CO2).ToString());
                        fast_report.SetParameterValue("CO2Amount", TaxCode5);

                        fast_report.SetParameterValue("WaterLbl",
                            Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.TaxCodeInRepport.Vand).ToString());
                        fast_report.SetParameterValue("WaterAmount", TaxCode6);

                        // The label explains the sign convention, and the report parameter below
                        // receives Total with its sign.
                        fast_report.SetParameterValue("VatTotalLbl", "Moms i alt (positivt beløb = betale, negativt beløb = penge til gode)");

                        // Total is passed with its sign, and the label set just above explains
                        // that sign to the reader.
                        fast_report.SetParameterValue("VatTotalAmount", Total);
                }
                // Reached only when every step, including the database save and the report
                // registration, has completed without throwing.
                ReturnStatus = true;
            }
            catch (Exception e)
            {
                // On any exception the wait form is closed and disposed before the message is
                // shown, so the message box is not hidden behind it.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                ReturnStatus = false;
                // The user sees only the exception message, and the method returns false so the
                // caller can skip showing the report.
                Landaro.Utilities.LandaroMessageBox.Show("Fejl: " + e.Message);
                // The log key is the current time with slashes and spaces turned into underscores
                // and colons removed, so it can be used in a file name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ReportEditor.cs Build_TaxSettlement (#FULL)", e, "");
            }

            // The caller gets true only when the report object was fully filled; after a failure
            // its data sources may be partly registered.
            return ReturnStatus;
        } // public static bool Build_TaxSettlement(DateTime FromDate, DateTime ToDate, 
        // ====================TxMomsopgørelse - SLUT
    }
} // namespace Landaro.Reports
