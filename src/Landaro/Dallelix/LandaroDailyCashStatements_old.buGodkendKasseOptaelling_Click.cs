/*
 * Approves the day's cash count for one register when its button is clicked. It reads every total
 * from the form's boxes into shared fields, then takes one of two paths depending on
 * _financeUsedBit. Without finance it saves the figures as one count row and carries the evening
 * balance forward as the register card's morning balance. With finance it first creates a cash
 * journal, reserves a voucher number and posts lines for turnover, rounding and cash differences,
 * bank deposit, pay-ins and pay-outs, payment types and withdrawals, and only then saves the count
 * row. Each path commits its tracked transaction only after every step reports success, otherwise
 * it rolls back; after a commit the user may print the count and the form closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.DAL;
using ToolLib;
using Infragistics.Win;
using Landaro.Parameters;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements_old : Form
    {
        /// <summary>
        /// Handles the approve-count button. It gets its result through side effects only: database
        /// rows written inside a tracked transaction, a call to LockOnLockKasse, an optional
        /// printout, and closing the form with DialogResult.Cancel.
        /// </summary>
        private void buGodkendKasseOptaelling_Click(object sender, EventArgs e)
        {
            // While the employee login group is visible nothing happens, so a count can only be
            // approved once that group has been hidden.
            if (GbEmployeeLogin.Visible == false)
            {
                // dtBilag is only filled and read in the finance branch, where it holds the rows
                // used for the pay-in and pay-out lines.
                DataTable dtBilag = new DataTable();
                // The date comes from the text of the date picker's value, and DateTime.Parse
                // throws if that text is not a date. This line is outside every try block, so such
                // an error is not caught here.
                DateTime dt = DateTime.Parse(cbDatoForStatement.Value.ToString());
                DateTime dtFra  = dt;
                // dtFra to dtTil is the 24-hour window that starts at the selected value. The
                // finance branch passes it to GetPosKartForToday.
                DateTime dtTil = dt.AddDays(1);
                // Every shared total is set back to zero on each click. Both branches then read
                // the totals again from the text boxes before they use them, so nothing is kept
                // from an earlier click.
                _CoinCountString = "";
                _StartCashBalance = 0.00M;
                _CountOfDay = 0.00M;
                _SaleOfDay = 0.00M;
                _EndCashBalance = 0.00M;
                _CardSaleOther = 0.00M;
                _CashSale = 0.00M;
                _CashInBank = 0.00M;
                _CashDiff = 0.00M;
                _PennyDiff = 0.00M;
                _CoinCountString = "";
                _CashPayOut = 0.00M;
                _CashPayIn = 0.00M;

                // The two branches are exclusive, and only the finance branch writes journal
                // lines. Both branches save the same columns to the count row.
                if (_financeUsedBit == false)
                {

                    try
                    {
                        // The tracked transaction is started before any write. The DoUpdateTA and
                        // DoInsertTA calls below pass GlobalVar.sqlTransactiontrackingConnection
                        // and GlobalVar.Transaction, so their writes can be committed or rolled
                        // back together.
                        DBTransactionTracking.StartTracking();
                        // report is the success flag of this branch. Each try block that fails
                        // sets it to false, and the steps after that are then skipped.
                        Boolean report = true;

                        _StartCashBalance = 0.00M;
                        // TryParse sets the out field to 0 whenever the box text is not a decimal.
                        // For example, an empty morning-balance box is saved as 0, not reported as
                        // an error. The same holds for each TryParse below.
                        decimal.TryParse(tbMorgenBeholdning.Value.ToString(), out _StartCashBalance);
                        _CountOfDay = 0.00M;
                        decimal.TryParse(tbBelobOptael.Value.ToString(), out _CountOfDay);
                        _SaleOfDay = 0.00M;
                        decimal.TryParse(tbDagsSalgVare.Value.ToString(), out _SaleOfDay);
                        _EndCashBalance = 0.00M;
                        decimal.TryParse(tbAftenBeholdning.Value.ToString(), out _EndCashBalance);
                        _CardSaleOther = 0.00M;
                        decimal.TryParse(tbOptaelDagSalgAndre.Value.ToString(), out _CardSaleOther);
                        _CashSale = 0.00M;
                        decimal.TryParse(tbOptaelDagSalg.Value.ToString(), out _CashSale);
                        _CashInBank = 0.00M;
                        decimal.TryParse(tbIndsaetBank.Value.ToString(), out _CashInBank);
                        _CashDiff = 0.00M;
                        decimal.TryParse(tbOptaelBelobDiff.Value.ToString(), out _CashDiff);
                        _PennyDiff = 0.00M;
                        decimal.TryParse(tbOptaelOreAfrund.Value.ToString(), out _PennyDiff);
                        _CashPayOut = 0.00M;
                        decimal.TryParse(tbTurnOverOut.Value.ToString(), out _CashPayOut);
                        _CashPayIn = 0.00M;
                        decimal.TryParse(tbTurnOverIn.Value.ToString(), out _CashPayIn);

                        // The coin-count text from MakeCountString is saved in the CoinCount
                        // column as it is returned.
                        _CoinCountString = MakeCountString();

                        // report is always true at this point, because nothing between its
                        // declaration and here changes it.
                        if (report)
                        {
                            // Only row 0 of _dtPosCounted is ever written. If a count row already
                            // exists it is overwritten in place; otherwise the else branch adds
                            // one and inserts it.
                            if (_dtPosCounted.Rows.Count > 0)
                            {
                                try
                                {
                                    // The same columns are written in the same order in all four
                                    // count-row blocks. If you add a column, add it to each block.
                                    _dtPosCounted.Rows[0]["Company"] = GlobalVar.ActiveId;
                                    _dtPosCounted.Rows[0]["CountDate"] = dt;
                                    _dtPosCounted.Rows[0]["KasseNo"] = this.CashRegister;
                                    _dtPosCounted.Rows[0]["UserName"] = _medarbejderName;
                                    _dtPosCounted.Rows[0]["UserPosId"] = _medarbejderId;
                                    _dtPosCounted.Rows[0]["StartCashBalance"] = _StartCashBalance;
                                    _dtPosCounted.Rows[0]["CountOfDay"] = _CountOfDay;
                                    _dtPosCounted.Rows[0]["EndCashBalance"] = _EndCashBalance;
                                    _dtPosCounted.Rows[0]["SaleOfDay"] = _SaleOfDay;
                                    // CardSale is always saved as 0. Card and other non-cash sales
                                    // go to CardSaleOther.
                                    _dtPosCounted.Rows[0]["CardSale"] = 0;
                                    _dtPosCounted.Rows[0]["CashSale"] = _CashSale;
                                    // In this branch the bank deposit is saved negated. For
                                    // example, 2000 entered in tbIndsaetBank is stored as -2000.
                                    _dtPosCounted.Rows[0]["CashInBank"] = _CashInBank * -1;
                                    _dtPosCounted.Rows[0]["CashDiff"] = _CashDiff;
                                    _dtPosCounted.Rows[0]["PennyDiff"] = _PennyDiff;
                                    _dtPosCounted.Rows[0]["CoinCount"] = _CoinCountString;
                                    _dtPosCounted.Rows[0]["UseFinance"] = _financeUsedBit;
                                    // Without finance no journal is linked to the count, so the
                                    // journal id is 0 and the guid is an empty string.
                                    _dtPosCounted.Rows[0]["KasseKladdeId_tmp"] = 0;
                                    _dtPosCounted.Rows[0]["unique_guid_tmp"] = "";
                                    _dtPosCounted.Rows[0]["CardSaleOther"] = _CardSaleOther;
                                    _dtPosCounted.Rows[0]["CashIn"] = _CashPayIn;
                                    _dtPosCounted.Rows[0]["CashOut"] = _CashPayOut;
                                    // AcceptChanges runs before the helper is called, so the row
                                    // is passed in the Unchanged state. The helper is given "Id"
                                    // as the key column for the update.
                                    _dtPosCounted.AcceptChanges();
                                    DbFunctionsAll.DoUpdateTA(_dtPosCounted, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    report = true;
                                }
                                catch
                                {
                                    // Any exception while writing the count row is swallowed here.
                                    // It only turns report false, which skips the card update and
                                    // leads to the rollback below.
                                    report = false;
                                }
                                if (report)
                                {
                                    try
                                    {
                                        // The evening balance becomes the register card's morning
                                        // balance for the next count. For example, an
                                        // EndCashBalance of 1200 is written to MorgenBeholdning as
                                        // 1200. Row 0 of _dtPosKasseKart is assumed to exist; if
                                        // it does not, the exception is caught and report becomes
                                        // false.
                                        _dtPosKasseKart.Rows[0]["MorgenBeholdning"] = _EndCashBalance;
                                        _dtPosKasseKart.AcceptChanges();
                                        DbFunctionsAll.DoUpdateTA(_dtPosKasseKart, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        report = true;
                                    }
                                    catch
                                    {
                                        report = false;
                                    }
                                }
                            }
                            else if (_dtPosCounted.Rows.Count == 0)
                            {
                                try
                                {
                                    // The new row takes its schema from _dtPosCounted. It must be
                                    // added to the table before DoInsertTA is given the table.
                                    DataRow dr = _dtPosCounted.NewRow();

                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["CountDate"] = dt;
                                    dr["KasseNo"] = this.CashRegister;
                                    dr["UserName"] = _medarbejderName;
                                    dr["UserPosId"] = _medarbejderId;
                                    dr["StartCashBalance"] = _StartCashBalance;
                                    dr["CountOfDay"] = _CountOfDay;
                                    dr["EndCashBalance"] = _EndCashBalance;
                                    dr["SaleOfDay"] = _SaleOfDay;
                                    dr["CardSale"] = 0;
                                    dr["CashSale"] = _CashSale;
                                    dr["CashInBank"] = _CashInBank * -1;
                                    dr["CashDiff"] = _CashDiff;
                                    dr["PennyDiff"] = _PennyDiff;
                                    dr["CoinCount"] = _CoinCountString;
                                    dr["UseFinance"] = _financeUsedBit;
                                    dr["KasseKladdeId_tmp"] = 0;
                                    dr["unique_guid_tmp"] = "";
                                    dr["CardSaleOther"] = _CardSaleOther;
                                    dr["CashIn"] = _CashPayIn;
                                    dr["CashOut"] = _CashPayOut;

                                    _dtPosCounted.Rows.Add(dr);
                                    _dtPosCounted.AcceptChanges();
                                    // The insert is passed the table and the tracked connection
                                    // and transaction, but no key column, unlike the update calls.
                                    DbFunctionsAll.DoInsertTA(_dtPosCounted, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    report = true;

                                }
                                catch
                                {
                                    report = false;
                                }
                                if (report)
                                {
                                    try
                                    {
                                        _dtPosKasseKart.Rows[0]["MorgenBeholdning"] = _EndCashBalance;
                                        _dtPosKasseKart.AcceptChanges();
                                        DbFunctionsAll.DoUpdateTA(_dtPosKasseKart, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        report = true;
                                    }
                                    catch
                                    {
                                        report = false;
                                    }
                                }
                            }
                        }
                        // The transaction is committed only when the count row and the card update
                        // both succeeded.
                        if (report)
                        {
                            // The commit happens before the print prompt, so an error while
                            // printing cannot undo the approval; it only shows a warning.
                            DBTransactionTracking.CommitTransAction();
                            var pos = new DBPosFunc();
                            // In this branch LockOnLockKasse is called with false right after the
                            // commit and before the print prompt. The rollback path never calls
                            // it.
                            pos.LockOnLockKasse(false, CashRegister);
                            try
                            {
                            // Answering No skips printing but still closes the form below. The
                            // message text says the count can be printed again later.
                            if (LandaroMessageBox.Show("Vil du udskrive en kasseoptælling?" + Environment.NewLine + "Kasseoptælling kan genudskrives!", "Kasseoptælling " + this.CashRegister.ToString() + " er godkendt!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // PrintOutputTo and PrintCopies are global settings, set to 1 just
                                // before the report is built. They stay at these values after this
                                // method returns.
                                GlobalVar.PrintOutputTo = 1;
                                GlobalVar.PrintCopies = 1;
                                string aliasCultureCode = "dk";
                                // The report layout is looked up by the name "PosCount" with the
                                // culture alias "dk". The other arguments are passed as null.
                                ReportDetailData rptdtl = ReportDetail.GetReportDetail(null, "PosCount", null, null, null, aliasCultureCode);
                                ReportsPOS reports = new ReportsPOS(rptdtl, false, false);
                                // The payment and withdrawal tuple lists are converted to value
                                // tuples for the print call. Its bool result is not acted on,
                                // because the if body is empty.
                                if (reports.PrintPosCounted_old("", _defaultBonPrinter, dt, CashRegister, rptdtl, PaymentDetailList.ConvertAll(t => t.ToValueTuple()), WithDrawDetailList.ConvertAll(t => t.ToValueTuple())))
                                {
                                }
                            }
                            }
                            catch (Exception)
                            {
                                // Only exceptions from the print prompt and from printing reach
                                // this catch. The approval is already committed by then.
                                LandaroMessageBox.Show("Udskrivning af kasseoptælling fejlede!", "Kasseoptælling " + this.CashRegister.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            // The form closes with DialogResult.Cancel even though the approval
                            // succeeded, so a caller that checks for OK will not see it.
                            DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                        else
                        {
                            // On failure the tracked writes are rolled back and the form stays
                            // open, so the user can correct the figures and click again.
                            DBTransactionTracking.RollBackTracking();
                            LandaroMessageBox.Show("Kasseoptælling skal godkendelse fejlede!", "www.posvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception)
                    {
                        // Any other exception in this branch lands here. The message box is shown
                        // before RollBackTracking runs, so the rollback waits until the user
                        // dismisses it.
                        LandaroMessageBox.Show("Kasseoptælling fejlede!", "www.posvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DBTransactionTracking.RollBackTracking();
                    }
                }
                else if (_financeUsedBit)
                {

                    // ok is the success flag of the finance path. Each booking step runs only
                    // while ok is still true, and a false value at the end leads to the rollback.
                    bool ok = true;
                    int bilagsnr = 0;
                    // The same guid is stored on the journal and on the count row
                    // (unique_guid_tmp), which links the two records.
                    Guid g = Guid.NewGuid();
                    LandaroKasseKladde oLandaroKladde = new LandaroKasseKladde();

                    oLandaroKladde.InUse = false;
                    oLandaroKladde.Keep = false;
                    // The journal name combines the register number with the short date of the
                    // selected day. LastBookedDate below uses today's date instead.
                    oLandaroKladde.Kladddenavn = "POS kladde (Kasse " + this.CashRegister.ToString() + ") " + DateTime.Parse(cbDatoForStatement.Value.ToString()).ToShortDateString();
                    oLandaroKladde.LastBookedDate = DateTime.Today;
                    oLandaroKladde.MKonto = null;
                    oLandaroKladde.MType = null;
                    // Voucher numbers for the journal come from the BilagsNummerSerie series. The
                    // same series is read and advanced further down.
                    oLandaroKladde.NummerSerieName = BilagsNummerSerie;
                    oLandaroKladde.Standing = false;
                    oLandaroKladde.UdligningerPopup = false;
                    oLandaroKladde.Username = "";
                    oLandaroKladde.Auto_F5 = false;
                    oLandaroKladde.external_annex_col = false;
                    oLandaroKladde.unique_guid_tmp = g.ToString();
                    oLandaroKladde.Auto_F5_MKonto = false;

                    // ok is always true here, because it is assigned true above and nothing
                    // changes it before this test.
                    if (ok)
                    {
                        int account_no;
                        BookingFuncs oBooking = new BookingFuncs();
                        LandaroKasseKladdePost oPost = new LandaroKasseKladdePost();
                        _StartCashBalance = 0.00M;
                        decimal.TryParse(tbMorgenBeholdning.Value.ToString(), out _StartCashBalance);
                        _CountOfDay = 0.00M;
                        decimal.TryParse(tbBelobOptael.Value.ToString(), out _CountOfDay);
                        _SaleOfDay = 0.00M;
                        decimal.TryParse(tbDagsSalgVare.Value.ToString(), out _SaleOfDay);
                        _EndCashBalance = 0.00M;
                        decimal.TryParse(tbAftenBeholdning.Value.ToString(), out _EndCashBalance);
                        _CardSaleOther = 0.00M;
                        decimal.TryParse(tbOptaelDagSalgAndre.Value.ToString(), out _CardSaleOther);
                        _CashSale = 0.00M;
                        decimal.TryParse(tbOptaelDagSalg.Value.ToString(), out _CashSale);
                        _CashInBank = 0.00M;
                        decimal.TryParse(tbIndsaetBank.Value.ToString(), out _CashInBank);
                        _CashDiff = 0.00M;
                        decimal.TryParse(tbOptaelBelobDiff.Value.ToString(), out _CashDiff);
                        _CashPayOut = 0.00M;
                        decimal.TryParse(tbTurnOverOut.Value.ToString(), out _CashPayOut);
                        // GetPosKartForToday is called with the 24-hour window and 1. Its rows are
                        // only read later, by their BonSalesType and AmountTotal columns, for the
                        // pay-in and pay-out lines.
                        dtBilag = DBPosFunc.GetPosKartForToday(dtFra, dtTil, 1);
                        _CashPayIn = 0.00M;
                        decimal.TryParse(tbTurnOverIn.Value.ToString(), out _CashPayIn);
                        _PennyDiff = 0.00M;
                        decimal.TryParse(tbOptaelOreAfrund.Value.ToString(), out _PennyDiff);

                        _CoinCountString = MakeCountString();

                        // kasseKonto is text. If it is not a whole number, account_no stays 0 and
                        // the account lookup below finds no match unless an account has number 0.
                        int.TryParse(kasseKonto, out account_no);
                        // The cash account is looked up only to get its tax code. FirstOrDefault
                        // returns null when no account matches.
                        Landaro.Utilities.EF.FinansKonti cashAccount = InMemoryLists.FinancialAccounts().Where(a => a.account_no == account_no).FirstOrDefault();
                        int tax_code;
                        // The null-conditional operator keeps a missing account from throwing. The
                        // tax code text then fails to parse, and tax_code stays 0.
                        int.TryParse(Convert.ToString(cashAccount?.tax_code), out tax_code);
                        // A tax code of 0, whether from a missing account, an empty code or a real
                        // 0, is replaced by the default no-VAT code. Every journal line except the
                        // turnover line uses this code.
                        if (tax_code == 0) tax_code = finance_settings.default_no_vat;

                        try
                        {
                            // The finance transaction starts only now. The journal, the
                            // voucher-number update, each journal line and the count row are all
                            // created after this point.
                            DBTransactionTracking.StartTracking();
                            int KladdeID;

                            // A journal counts as created only if CreateKasseKladde returns true
                            // and gives back a positive id. Otherwise no line is posted and the
                            // method rolls back.
                            ok = oBooking.CreateKasseKladde(oLandaroKladde, true, out KladdeID) && KladdeID > 0;
                            if (ok)
                            {
                                //bilagsnr

                                if (KladdeID > 0)
                                {
                                    // The next free voucher number is read from the "Finans"
                                    // series and the series is then set one higher. For example, a
                                    // read of 1042 stores 1043 in the series, and every line below
                                    // uses 1042. A result of 0 or less stops the booking.
                                    bilagsnr = DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");

                                    if (bilagsnr > 0)
                                        ok = oBooking.SetNummerSerieBilag(BilagsNummerSerie, bilagsnr + 1, "Finans", true);
                                    else
                                        ok = false;

                                    if (ok)
                                    {
                                        // The turnover line is skipped when _turnOverAll is 0. It
                                        // is the only line that is typed as "Debitor" and posted
                                        // as "deposit".
                                        if (_turnOverAll != 0)
                                        {
                                            oPost = new LandaroKasseKladdePost();
                                            // The turnover is posted negated against the debtor
                                            // _debitorToFak, with the cash account as the counter
                                            // account. For example, a turnover of 1500 gives Belob
                                            // and Netto of -1500.
                                            oPost.Belob = _turnOverAll * -1;
                                            oPost.BilagsNr = bilagsnr;
                                            oPost.Company = GlobalVar.ActiveId;
                                            oPost.Dato = dt;
                                            oPost.Dim = "";
                                            oPost.DKontoNr = _debitorToFak;
                                            oPost.DType = "Debitor";
                                            oPost.Eksternt_BilagsNr = "";
                                            oPost.KladdeId = KladdeID;
                                            oPost.Kurs = 100.00M;
                                            oPost.Mkonto = kasseKonto;
                                            oPost.Moms = 0.00M;
                                            oPost.MomsKode = "";
                                            oPost.MType = "Finans";
                                            oPost.Netto = _turnOverAll * -1;
                                            oPost.Tekst = "Dagens salg kasse" + this.CashRegister.ToString();
                                            oPost.Valuta = GlobalVar.ActiveStdValuta;
                                            oPost.post_type = "deposit";
                                            oPost.due_date = dt;
                                            oPost.belobRV = _turnOverAll * -1;
                                            oPost.nettoRV = _turnOverAll * -1;
                                            // This line always uses the default no-VAT code, not
                                            // the tax code taken from the cash account.
                                            oPost.tax_code = Landaro.Parameters.finance_settings.default_no_vat;
                                            ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                        }
                                    }

                                    if (ok)
                                    {
                                        decimal decAmount;
                                        // The rounding difference is read from the box again with
                                        // Convert.ToDecimal, which throws on empty or non-numeric
                                        // text, unlike the TryParse above. Such an error ends in
                                        // the catch that rolls back.
                                        decAmount = Convert.ToDecimal(tbOptaelOreAfrund.Value.ToString());
                                        if (decAmount != 0.00M)
                                        {
                                            // The sign chooses the counter account, and the amount
                                            // is posted with its sign kept. For example, 0.25 goes
                                            // against KasseOreDiffPlusKonto as 0.25, and -0.25
                                            // goes against KasseOreDiffMinusKonto as -0.25.
                                            if (decAmount > 0.00M)
                                            {
                                                oPost = new LandaroKasseKladdePost();
                                                oPost.Belob = decAmount;
                                                oPost.BilagsNr = bilagsnr;
                                                oPost.Company = GlobalVar.ActiveId;
                                                oPost.Dato = dt;
                                                oPost.Dim = "";
                                                oPost.DKontoNr = kasseKonto;
                                                oPost.DType = "Finans";
                                                oPost.Eksternt_BilagsNr = "";
                                                oPost.KladdeId = KladdeID;
                                                oPost.Kurs = 100.00M;
                                                oPost.Mkonto = KasseOreDiffPlusKonto;
                                                oPost.Moms = 0.00M;
                                                oPost.MomsKode = "";
                                                oPost.MType = "Finans";
                                                oPost.Netto = decAmount;
                                                oPost.Tekst = "Øre diff kasse" + this.CashRegister.ToString();
                                                oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                oPost.post_type = "finance";
                                                oPost.due_date = dt;
                                                oPost.belobRV = decAmount;
                                                oPost.nettoRV = decAmount;
                                                oPost.tax_code = tax_code;
                                                ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                            }
                                            else if (decAmount < 0.00M)
                                            {
                                                oPost = new LandaroKasseKladdePost();
                                                oPost.Belob = decAmount;
                                                oPost.BilagsNr = bilagsnr;
                                                oPost.Company = GlobalVar.ActiveId;
                                                oPost.Dato = dt;
                                                oPost.Dim = "";
                                                oPost.DKontoNr = kasseKonto;
                                                oPost.DType = "Finans";
                                                oPost.Eksternt_BilagsNr = "";
                                                oPost.KladdeId = KladdeID;
                                                oPost.Kurs = 100.00M;
                                                oPost.Mkonto = KasseOreDiffMinusKonto;
                                                oPost.Moms = 0.00M;
                                                oPost.MomsKode = "";
                                                oPost.MType = "Finans";
                                                oPost.Netto = decAmount;
                                                oPost.Tekst = "Øre diff kasse" + this.CashRegister.ToString();
                                                oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                oPost.post_type = "finance";
                                                oPost.due_date = dt;
                                                oPost.belobRV = decAmount;
                                                oPost.nettoRV = decAmount;
                                                oPost.tax_code = tax_code;
                                                ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                            }
                                        }
                                    }

                                    if (ok)
                                    {
                                        decimal decAmount;
                                        // The cash difference is also read again with
                                        // Convert.ToDecimal, so non-numeric text throws and the
                                        // booking rolls back.
                                        decAmount = Convert.ToDecimal(tbOptaelBelobDiff.Value.ToString());

                                        if (decAmount != 0.00M)
                                        {
                                            // As with the rounding line, the sign chooses the plus
                                            // or minus difference account and the amount is posted
                                            // with its sign kept. For example, -12 is posted as
                                            // -12 against KasseDiffMinusKonto.
                                            if (decAmount > 0.00M)
                                            {
                                                oPost = new LandaroKasseKladdePost();
                                                oPost.Belob = decAmount;
                                                oPost.BilagsNr = bilagsnr;
                                                oPost.Company = GlobalVar.ActiveId;
                                                oPost.Dato = dt;
                                                oPost.Dim = "";
                                                oPost.DKontoNr = kasseKonto;
                                                oPost.DType = "Finans";
                                                oPost.Eksternt_BilagsNr = "";
                                                oPost.KladdeId = KladdeID;
                                                oPost.Kurs = 100.00M;
                                                oPost.Mkonto = KasseDiffPlusKonto;
                                                oPost.Moms = 0.00M;
                                                oPost.MomsKode = "";
                                                oPost.MType = "Finans";
                                                oPost.Netto = decAmount;
                                                oPost.Tekst = "Diff kasse" + this.CashRegister.ToString();
                                                oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                oPost.post_type = "finance";
                                                oPost.due_date = dt;
                                                oPost.belobRV = decAmount;
                                                oPost.nettoRV = decAmount;
                                                oPost.tax_code = tax_code;
                                                ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                            }
                                            else if (decAmount < 0.00M)
                                            {
                                                oPost = new LandaroKasseKladdePost();
                                                oPost.Belob = decAmount;
                                                oPost.BilagsNr = bilagsnr;
                                                oPost.Company = GlobalVar.ActiveId;
                                                oPost.Dato = dt;
                                                oPost.Dim = "";
                                                oPost.DKontoNr = kasseKonto;
                                                oPost.DType = "Finans";
                                                oPost.Eksternt_BilagsNr = "";
                                                oPost.KladdeId = KladdeID;
                                                oPost.Kurs = 100.00M;
                                                oPost.Mkonto = KasseDiffMinusKonto;
                                                oPost.Moms = 0.00M;
                                                oPost.MomsKode = "";
                                                oPost.MType = "Finans";
                                                oPost.Netto = decAmount;
                                                oPost.Tekst = "Diff kasse" + this.CashRegister.ToString();
                                                oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                oPost.post_type = "finance";
                                                oPost.due_date = dt;
                                                oPost.belobRV = decAmount;
                                                oPost.nettoRV = decAmount;
                                                oPost.tax_code = tax_code;
                                                ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                            }
                                        }
                                    }

                                    if (ok)
                                    {
                                        decimal decAmount;
                                        // The bank deposit is read from tbIndsaetBank again with
                                        // Convert.ToDecimal. A value of 0 posts no line.
                                        decAmount = Convert.ToDecimal(tbIndsaetBank.Value.ToString());
                                        if (decAmount != 0.00M)
                                        {
                                            oPost = new LandaroKasseKladdePost();
                                            // The deposit is posted negated against bankkonto. For
                                            // example, 2000 entered gives Belob -2000 on the cash
                                            // account.
                                            oPost.Belob = decAmount * -1;
                                            oPost.BilagsNr = bilagsnr;
                                            oPost.Company = GlobalVar.ActiveId;
                                            oPost.Dato = dt;
                                            oPost.Dim = "";
                                            oPost.DKontoNr = kasseKonto;
                                            oPost.DType = "Finans";
                                            oPost.Eksternt_BilagsNr = "";
                                            oPost.KladdeId = KladdeID;
                                            oPost.Kurs = 100.00M;
                                            oPost.Mkonto = bankkonto;
                                            oPost.Moms = 0.00M;
                                            oPost.MomsKode = "";
                                            oPost.MType = "Finans";
                                            oPost.Netto = decAmount * -1;
                                            oPost.Tekst = "Kontant til depot kasse" + this.CashRegister.ToString();
                                            oPost.Valuta = GlobalVar.ActiveStdValuta;
                                            oPost.post_type = "finance";
                                            oPost.due_date = dt;
                                            oPost.belobRV = decAmount * -1;
                                            oPost.nettoRV = decAmount * -1;
                                            oPost.tax_code = tax_code;
                                            ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                        }
                                    }

                                    if (ok)
                                    {
                                        // The pay-in and pay-out rows are only read when either of
                                        // those totals is non-zero. When both totals are 0,
                                        // nothing is posted for them even if dtBilag has rows.
                                        if (_CashPayOut != 0 || _CashPayIn != 0)
                                        {
                                            if (dtBilag.Rows.Count > 0)
                                            {
                                                foreach (DataRow dr in dtBilag.Rows)
                                                {
                                                    int _salesType = 0;
                                                    int.TryParse(dr["BonSalesType"].ToString(), out _salesType);
                                                    // Only rows with BonSalesType 1 become pay-in or
                                                    // pay-out lines. A value that does not parse counts
                                                    // as 0 and is skipped.
                                                    if (_salesType == 1)
                                                    {
                                                        string text = "";
                                                        decimal decAmount = 0.00M;
                                                        decimal out_value;
                                                        decimal.TryParse(dr["AmountTotal"].ToString(), out out_value);

                                                        // AmountTotal keeps its sign. A negative value is
                                                        // labelled as a pay-out and a positive one as a
                                                        // pay-in, and 0, including text that does not parse,
                                                        // posts nothing.
                                                        if (out_value < 0.00M)
                                                        {
                                                            decAmount = out_value;
                                                            text = "Udbetaling fra kasse";
                                                        }
                                                        else if (out_value > 0.00M)
                                                        {
                                                            decAmount = out_value;
                                                            text = "Indbetaling til kasse";
                                                        }

                                                        // The ok check stops posting after the first failed
                                                        // line, but the loop still goes through the
                                                        // remaining rows.
                                                        if (decAmount != 0.00M && ok)
                                                        {
                                                            oPost = new LandaroKasseKladdePost();
                                                            oPost.Belob = decAmount;
                                                            oPost.BilagsNr = bilagsnr;
                                                            oPost.Company = GlobalVar.ActiveId;
                                                            oPost.Dato = dt;
                                                            oPost.Dim = "";
                                                            oPost.DKontoNr = kasseKonto;
                                                            oPost.DType = "Finans";
                                                            oPost.Eksternt_BilagsNr = "";
                                                            oPost.KladdeId = KladdeID;
                                                            oPost.Kurs = 100.00M;
                                                            // These lines are written with an empty counter
                                                            // account, unlike every other line in this method.
                                                            oPost.Mkonto = "";
                                                            oPost.Moms = 0.00M;
                                                            oPost.MomsKode = "";
                                                            oPost.MType = "Finans";
                                                            oPost.Netto = decAmount;
                                                            // The register number is appended right after the
                                                            // text with no space, for example "Indbetaling til
                                                            // kasse" followed by "3" gives "...kasse3". The
                                                            // other line texts are built the same way.
                                                            oPost.Tekst = text + this.CashRegister.ToString();
                                                            oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                            oPost.post_type = "finance";
                                                            oPost.due_date = dt;
                                                            oPost.belobRV = decAmount;
                                                            oPost.nettoRV = decAmount;
                                                            oPost.tax_code = tax_code;
                                                            ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    //betaltype
                                    if (ok)
                                    {
                                        // A payment-type row is posted only if PaymentDetailList
                                        // has an entry whose Item2 equals that row's PayType. Rows
                                        // without a match are skipped whatever their amount.
                                        foreach (DataRow r in _dtBetalType.Rows)
                                        {
                                            string PayType = r["PayType"].ToString();
                                            var q = PaymentDetailList.Where(w => w.Item2 == PayType).ToList();
                                            if (q.Count > 0)
                                            {

                                                decimal amount;
                                                string mKonto;

                                                // Convert.ToDecimal throws when Amount is empty or
                                                // DBNull, whose ToString gives an empty string. That
                                                // ends in the catch and a rollback.
                                                amount = Convert.ToDecimal(r["Amount"].ToString());
                                                mKonto = r["FinansKonto"].ToString();
                                                if (amount != 0.00M && ok)
                                                {
                                                    oPost = new LandaroKasseKladdePost();
                                                    // Each payment type's amount is posted negated
                                                    // against the row's FinansKonto. For example, a card
                                                    // amount of 350 becomes -350 on the cash account.
                                                    oPost.Belob = amount * -1;
                                                    oPost.BilagsNr = bilagsnr;
                                                    oPost.Company = GlobalVar.ActiveId;
                                                    oPost.Dato = dt;
                                                    oPost.Dim = "";
                                                    oPost.DKontoNr = kasseKonto;
                                                    oPost.DType = "Finans";
                                                    oPost.Eksternt_BilagsNr = "";
                                                    oPost.KladdeId = KladdeID;
                                                    oPost.Kurs = 100.00M;
                                                    oPost.Mkonto = mKonto;
                                                    oPost.Moms = 0.00M;
                                                    oPost.MomsKode = "";
                                                    oPost.MType = "Finans";
                                                    oPost.Netto = amount * -1;
                                                    oPost.Tekst = r["PayType"].ToString() + " kasse" + this.CashRegister.ToString();
                                                    oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                    oPost.post_type = "finance";
                                                    oPost.due_date = dt;
                                                    oPost.belobRV = amount * -1;
                                                    oPost.nettoRV = amount * -1;
                                                    oPost.tax_code = tax_code;
                                                    ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                                }
                                            }
                                        }
                                    }

                                    //hævninger
                                    if (ok)
                                    {
                                        // Each withdrawal tuple is read as follows: Item2 is used
                                        // only in the line text, Item3 is the amount, and Item4
                                        // becomes the counter account as text. Item1 is not read
                                        // here.
                                        foreach (Tuple<DateTime, string, decimal, int> t in WithDrawDetailList)
                                        {
                                            string mKonto = t.Item2;
                                            decimal amount = t.Item3;
                                            if (amount != 0)
                                            {
                                                int kladde_id = t.Item4;
                                                // Here amount is already known to be non-zero, so
                                                // only the ok part of this test can skip a line.
                                                if (amount != 0.00M && ok)
                                                {
                                                    oPost = new LandaroKasseKladdePost();
                                                    // Withdrawals are posted negated. For example, a
                                                    // withdrawal of 500 becomes -500 on the cash
                                                    // account.
                                                    oPost.Belob = amount * -1;
                                                    oPost.BilagsNr = bilagsnr;
                                                    oPost.Company = GlobalVar.ActiveId;
                                                    oPost.Dato = dt;
                                                    oPost.Dim = "";
                                                    oPost.DKontoNr = kasseKonto;
                                                    oPost.DType = "Finans";
                                                    oPost.Eksternt_BilagsNr = "";
                                                    oPost.KladdeId = KladdeID;
                                                    oPost.Kurs = 100.00M;
                                                    oPost.Mkonto = kladde_id.ToString();
                                                    oPost.Moms = 0.00M;
                                                    oPost.MomsKode = "";
                                                    oPost.MType = "Finans";
                                                    oPost.Netto = amount * -1;
                                                    oPost.Tekst = mKonto + " hævet fra kasse" + this.CashRegister.ToString();
                                                    oPost.Valuta = GlobalVar.ActiveStdValuta;
                                                    oPost.post_type = "finance";
                                                    oPost.due_date = dt;
                                                    oPost.belobRV = amount * -1;
                                                    oPost.nettoRV = amount * -1;
                                                    oPost.tax_code = tax_code;
                                                    ok = oBooking.CreateKasseKladdeLinje(oPost, true);
                                                }
                                            }
                                        }
                                    }


                                    // The count row is saved only after every journal line was
                                    // posted. This lets it carry the journal id and the guid of
                                    // the journal it belongs to.
                                    if (ok)
                                    {
                                        if (_dtPosCounted.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                _dtPosCounted.Rows[0]["Company"] = GlobalVar.ActiveId;
                                                _dtPosCounted.Rows[0]["CountDate"] = dt;
                                                _dtPosCounted.Rows[0]["KasseNo"] = this.CashRegister;
                                                _dtPosCounted.Rows[0]["UserName"] = _medarbejderName;
                                                _dtPosCounted.Rows[0]["UserPosId"] = _medarbejderId;
                                                _dtPosCounted.Rows[0]["StartCashBalance"] = _StartCashBalance;
                                                _dtPosCounted.Rows[0]["CountOfDay"] = _CountOfDay;
                                                _dtPosCounted.Rows[0]["EndCashBalance"] = _EndCashBalance;
                                                _dtPosCounted.Rows[0]["SaleOfDay"] = _SaleOfDay;
                                                _dtPosCounted.Rows[0]["CardSale"] = 0;
                                                _dtPosCounted.Rows[0]["CashSale"] = _CashSale;
                                                // In this branch CashInBank is saved as entered,
                                                // without the negation that is used when finance is
                                                // not in use.
                                                _dtPosCounted.Rows[0]["CashInBank"] = _CashInBank;
                                                _dtPosCounted.Rows[0]["CashDiff"] = _CashDiff;
                                                _dtPosCounted.Rows[0]["PennyDiff"] = _PennyDiff;
                                                _dtPosCounted.Rows[0]["CoinCount"] = _CoinCountString;
                                                _dtPosCounted.Rows[0]["UseFinance"] = _financeUsedBit;
                                                // The journal id and the guid link the saved count
                                                // to the journal created above.
                                                _dtPosCounted.Rows[0]["KasseKladdeId_tmp"] = KladdeID;
                                                _dtPosCounted.Rows[0]["unique_guid_tmp"] = g.ToString();
                                                _dtPosCounted.Rows[0]["CardSaleOther"] = _CardSaleOther;
                                                _dtPosCounted.Rows[0]["CashIn"] = _CashPayIn;
                                                _dtPosCounted.Rows[0]["CashOut"] = _CashPayOut;
                                                _dtPosCounted.AcceptChanges();
                                                DbFunctionsAll.DoUpdateTA(_dtPosCounted, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                ok = true;

                                                // When _BookedForced is true, the register card's
                                                // morning balance is left unchanged, and ok stays
                                                // true.
                                                if (ok && _BookedForced == false)
                                                {
                                                    try
                                                    {
                                                        _dtPosKasseKart.Rows[0]["MorgenBeholdning"] = _EndCashBalance;
                                                        _dtPosKasseKart.AcceptChanges();
                                                        DbFunctionsAll.DoUpdateTA(_dtPosKasseKart, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        ok = true;
                                                    }
                                                    catch
                                                    {
                                                        ok = false;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                ok = false;
                                            }
                                        }
                                        else if (_dtPosCounted.Rows.Count == 0)
                                        {
                                            try
                                            {
                                                DataRow dr = _dtPosCounted.NewRow();

                                                dr["Company"] = GlobalVar.ActiveId;
                                                dr["CountDate"] = dt;
                                                dr["KasseNo"] = this.CashRegister;
                                                dr["UserName"] = _medarbejderName;
                                                dr["UserPosId"] = _medarbejderId;
                                                dr["StartCashBalance"] = _StartCashBalance;
                                                dr["CountOfDay"] = _CountOfDay;
                                                dr["EndCashBalance"] = _EndCashBalance;
                                                dr["SaleOfDay"] = _SaleOfDay;
                                                dr["CardSale"] = 0;
                                                dr["CashSale"] = _CashSale;
                                                dr["CashInBank"] = _CashInBank;
                                                dr["CashDiff"] = _CashDiff;
                                                dr["PennyDiff"] = _PennyDiff;
                                                dr["CoinCount"] = _CoinCountString;
                                                dr["UseFinance"] = _financeUsedBit;
                                                dr["KasseKladdeId_tmp"] = KladdeID;
                                                dr["unique_guid_tmp"] = g.ToString();
                                                dr["CardSaleOther"] = _CardSaleOther;
                                                dr["CashIn"] = _CashPayIn;
                                                dr["CashOut"] = _CashPayOut;

                                                _dtPosCounted.Rows.Add(dr);
                                                _dtPosCounted.AcceptChanges();

                                                // As in the other branch, the insert receives the
                                                // table and the tracked connection and transaction,
                                                // but no key column.
                                                DbFunctionsAll.DoInsertTA(_dtPosCounted, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                ok = true;

                                                // The same _BookedForced rule applies after an
                                                // insert as after an update.
                                                if (ok && _BookedForced == false)
                                                {
                                                    try
                                                    {
                                                        _dtPosKasseKart.Rows[0]["MorgenBeholdning"] = _EndCashBalance;
                                                        _dtPosKasseKart.AcceptChanges();
                                                        DbFunctionsAll.DoUpdateTA(_dtPosKasseKart, 0, 1, true, "Id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                        ok = true;

                                                    }
                                                    catch
                                                    {
                                                        ok = false;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                ok = false;
                                            }

                                        }
                                    }
                                }
                            }

                            // The journal, the voucher-number update, all lines and the count row
                            // are committed together, and only when every step succeeded.
                            if (ok)
                            {
                                DBTransactionTracking.CommitTransAction();
                                DBPosFunc pos;
                                // The print prompt and printing work as in the other branch.
                                // Errors there only show a warning, because the commit has already
                                // happened.
                                try
                                {
                                if (LandaroMessageBox.Show("Vil du udskrive en kasseoptælling?" + Environment.NewLine + "Kasseoptælling kan genudskrives!", "Kasseoptælling " + this.CashRegister.ToString() + " er godkendt!", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    GlobalVar.PrintOutputTo = 1;
                                    GlobalVar.PrintCopies = 1;
                                    string aliasCultureCode = "dk";
                                    ReportDetailData rptdtl = ReportDetail.GetReportDetail(null, "PosCount", null, null, null, aliasCultureCode);
                                    ReportsPOS reports = new ReportsPOS(rptdtl, false, false);
                                    if (reports.PrintPosCounted_old("", _defaultBonPrinter, dt, CashRegister, rptdtl, PaymentDetailList.ConvertAll(t => t.ToValueTuple()), WithDrawDetailList.ConvertAll(t => t.ToValueTuple())))
                                    {

                                    }
                                }
                                }
                                catch (Exception)
                                {
                                    LandaroMessageBox.Show("Udskrivning af kasseoptælling fejlede!", "Kasseoptælling " + this.CashRegister.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                // In this branch LockOnLockKasse is called with false after the
                                // print prompt rather than before it. A caught print error still
                                // reaches this call.
                                pos = new DBPosFunc();
                                pos.LockOnLockKasse(false, CashRegister);
                                // As in the other branch, a successful approval closes the form
                                // with DialogResult.Cancel.
                                DialogResult = DialogResult.Cancel;
                                this.Close();
                            }
                            else
                            {
                                // Any failed step ends here: the journal, its lines and the
                                // count-row writes are rolled back together, and the form stays
                                // open.
                                DBTransactionTracking.RollBackTracking();
                                LandaroMessageBox.Show("Kasseoptælling godkendelse fejlede!", "www.posvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                        catch (Exception)
                        {
                            // The message box is shown before RollBackTracking, so the rollback
                            // waits until the user closes the message.
                            LandaroMessageBox.Show("Kasseoptælling fejlede!", "www.posvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            DBTransactionTracking.RollBackTracking();
                        }
                    }
                }
            }
        }
    }
}
