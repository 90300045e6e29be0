/*
 * Finishes a point-of-sale sale and posts it to a finance journal. FinishPayment first stamps the
 * card with the next receipt number through UpdatePayKartAll. It then prints the receipt or only
 * opens the cash drawer, depending on the register's print-direct flag, and passes the stamped
 * card to PaymentInFinanceJournal. UpdatePayKartAll recomputes the card's totals, VAT and change
 * from its stored item and pay lines, tags the pay lines and the booked invoice, and returns null
 * on any error; a null return makes FinishPayment skip the journal. PaymentInFinanceJournal has
 * POSFunctions build a journal for the one card and books it at once, while
 * PaymentInFinanceJournal_Old writes the journal rows itself into a shared daily journal.
 */
using Landaro.DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using TouchKeyBoard;
using Landaro.Reports;
using Landaro.Utilities.EF;
using static Landaro.Utilities.PosEntities;
using LedgerJournal_ClassLibrary = Landaro.DAL.LedgerJournal_ClassLibrary;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Holds only static methods and no fields, so the steps share data only through the card, the
    /// register, the invoice and the database.
    /// </summary>
    public class FinishPOS
    {

        /// <summary>
        /// Runs in a fixed order: stamp the card, then print or open the drawer, then build and
        /// book the journal. BookedInvoice is dereferenced for its id in the first step, so it must
        /// not be null. An exception thrown by journal booking is not caught here and reaches the
        /// caller after the card has already been stamped and printed.
        /// </summary>
        public static void FinishPayment(PosKart _PosKart, Landaro.Utilities.EF.PosSettings PosSettings, PosKasseKart _PosKasseKart, Medarbejder Employee, bool _pay_in_or_out, decimal _bundrabatBelob, decimal _bundrabatProcent , FAKHVD BookedInvoice)
        {
            bool blnFinancePrintRecipt = false;

            bool is_payment;
            decimal PengeModtaget;
            bool IsTestEnv;
            string DefaultReceiptPrinter;
            

            // Every report printed by this method is sent to this register printer, overriding the
            // printer stored with the report setup.
            DefaultReceiptPrinter = _PosKasseKart.DefaultBonPrinter; 

            blnFinancePrintRecipt = false;
            DataTable pte = new DataTable();

            // A PrintBonDirect value that parses as true selects the receipt branch. False, null
            // or any text bool.TryParse rejects leaves is_payment false, so only the cash drawer
            // is opened.
            bool.TryParse(Convert.ToString(_PosKasseKart.PrintBonDirect), out is_payment);

            // Captured before the card is stamped, so this holds the total as stored before
            // UpdatePayKartAll recomputes and saves it.
            decimal.TryParse(Convert.ToString(_PosKart.AmountTotal), out PengeModtaget);
            decimal ByttePenge = 0;


            bool.TryParse(Convert.ToString(PosSettings.RunPosTestEnvironment), out IsTestEnv);

            string gav_dallelix = "";

            // The id is kept apart from _PosKart because _PosKart is replaced below by the return
            // of UpdatePayKartAll, which can be null. The printing and reload calls use this copy,
            // so they still get a valid id in that case.
            string IdTmp = _PosKart.Id;
            decimal Onerounding = 0.5M;
            decimal PengeAfrundet = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(PengeModtaget, Onerounding);
            decimal AfrudningsDiff = PengeAfrundet - PengeModtaget;


            
                // The connection's data adapter, conn.da, is shared by the receipt, gift card,
                // drawer and reload calls, and the connection is disposed when the block ends.
                using (db_conn conn = new db_conn("print_pos_receipt"))
                {

                       
                        // Draws the next number from the "PosBon" series and stamps the card with
                        // it. A null return means the stamping threw and was logged inside
                        // UpdatePayKartAll; the journal step further down is then skipped.
                        _PosKart = UpdatePayKartAll(DBPosFunc.Bilag_Next_No("PosBon"), IdTmp, Employee, _bundrabatBelob, _bundrabatProcent, BookedInvoice.id, true);
                        if (is_payment)
                        {

                            //-- PRINTING --//

                            string reportName = "PosReceipt";
                            string language = "dk";
                            ReportDetailData rde1;
                            // The report setup is looked up by report name and language before the
                            // printer is replaced with the register's default.
                            rde1 = ReportDetail.GetReportDetail(V_Reportname: reportName, Language: language);
                            rde1.RaportDefaultPrinter = DefaultReceiptPrinter;
                            // The card id goes to the receipt report as text. The follow-up steps
                            // below run only when the report call returns true.
                            if (ReportsPOS.print_pos_receipt(rde1, IdTmp.ToString(), "", language, conn.da))
                            {
                               
                                if (blnFinancePrintRecipt)
                                {
                                    blnFinancePrintRecipt = false;
                                    int intf_gav = -1;
                                    intf_gav = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                                    if (intf_gav > 0)
                                    {
                                        try
                                        {
                                            DataTable tmp = DBPosFunc.GetPosGiftCardById(0);
                                            tmp.Clear();
                                            DataRow vLine = tmp.NewRow();
                                            vLine["Company"] = GlobalVar.ActiveId;
                                            vLine["GiftCardNo"] = intf_gav;
                                            vLine["GiftCardDate"] = DateTime.Today;
                                            vLine["ValidToDate"] = DateTime.Today.AddYears(1);
                                            vLine["LastTransDate"] = DBNull.Value;
                                            vLine["StartAmount"] = PengeModtaget;
                                            vLine["AmountNow"] = PengeModtaget;
                                            vLine["UserName"] = GlobalVar._CurrentUser;
                                            vLine["UserPosId"] = GlobalVar._CurrentUserId;
                                            vLine["KasseNo"] = _PosKasseKart.KasseNo;
                                            tmp.Rows.Add(vLine);
                                            tmp.AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoInsert(tmp, 0, 1, true);


                                            reportName = "PosGiftCard";
                                            language = "dk";
                                            ReportDetailData rde2;
                                            rde2 = ReportDetail.GetReportDetail(V_Reportname: reportName, Language: language);
                                            rde2.RaportDefaultPrinter = DefaultReceiptPrinter;
                                            ReportsPOS.print_pos_gift_card(rde2, IdTmp.ToString(), gav_dallelix, language, intf_gav.ToString(),conn.da);

                                            blnFinancePrintRecipt = false;
                                        }
                                        catch { blnFinancePrintRecipt = false; }
                                    }
                                }
                                db_pos_func.GetPosKartForId(IdTmp.ToString(), conn.da);
                            }
                        }
                        else //-- just open cash register
                        {


                            // In the drawer branch the card is reloaded first, before the drawer
                            // report is printed, whereas the receipt branch reloads it only after
                            // a successful print.
                            db_pos_func.GetPosKartForId(IdTmp.ToString(), conn.da);

                            //-- PRINTING --//
                            string reportName = "PosCashDrawerOpen";
                            string language = "dk";
                            ReportDetailData rde1;
                            rde1 = ReportDetail.GetReportDetail(V_Reportname: reportName, Language: language);
                            rde1.RaportDefaultPrinter = DefaultReceiptPrinter;
                            // The drawer report receives no card id, only the report setup, the
                            // language and the adapter.
                            if (ReportsPOS.print_pos_cash_drawer_open(rde1, language, conn.da))
                            {
                                if (blnFinancePrintRecipt)
                                {
                                    blnFinancePrintRecipt = false;
                                    int intf_gav = -1;
                                    intf_gav = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                                    if (intf_gav > 0)
                                    {
                                        try
                                        {
                                            DataTable tmp = DBPosFunc.GetPosGiftCardById(0);
                                            tmp.Clear();
                                            DataRow vLine = tmp.NewRow();
                                            vLine["Company"] = GlobalVar.ActiveId;
                                            vLine["GiftCardNo"] = intf_gav;
                                            vLine["GiftCardDate"] = DateTime.Today;
                                            vLine["ValidToDate"] = DateTime.Today.AddYears(1);
                                            vLine["LastTransDate"] = DBNull.Value;
                                            vLine["StartAmount"] = PengeModtaget;
                                            vLine["AmountNow"] = PengeModtaget;
                                            vLine["UserName"] = GlobalVar._CurrentUser;
                                            vLine["UserPosId"] = GlobalVar._CurrentUserId;
                                            vLine["KasseNo"] = _PosKasseKart.KasseNo;
                                            tmp.Rows.Add(vLine);
                                            tmp.AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoInsert(tmp, 0, 1, true);

                                            reportName = "PosGiftCard";
                                            language = "dk";
                                            ReportDetailData rde2;
                                            rde2 = ReportDetail.GetReportDetail(V_Reportname: reportName, Language: language);
                                            rde2.RaportDefaultPrinter = DefaultReceiptPrinter;
                                            ReportsPOS.print_pos_gift_card(rde2, IdTmp.ToString(), gav_dallelix, language, intf_gav.ToString(), conn.da);

                                            blnFinancePrintRecipt = false;
                                        }
                                        catch { blnFinancePrintRecipt = false; }
                                    }
                                }
                            }
                        }

                        // The journal entry is built and booked whenever the card was stamped,
                        // whether or not printing or the drawer opening succeeded.
                        if (_PosKart != null)
                            PaymentInFinanceJournal(_PosKasseKart, _PosKart, BookedInvoice, true);

                        if (_pay_in_or_out)
                        {
                            _pay_in_or_out = false;
                            //-- set for the next --//
                        }

                }
    
            

            blnFinancePrintRecipt = false;

        }

        /// <summary>
        /// Recomputes the card's figures from its stored item and pay lines instead of trusting the
        /// fields already on the card, then saves them. The three SaveChanges calls run in two
        /// separate contexts and are not one transaction. An error in a later step can therefore
        /// leave earlier changes saved even though the method returns null.
        /// </summary>
        public static PosKart UpdatePayKartAll(int _bonNumber, string _PosKartId,Medarbejder Employee, decimal _bundrabatBelob, decimal _bundrabatProcent , int BookedInvoiceId,bool ImmediateSale)
        {

            // Stays null when no card matches. It is also forced back to null in the catch, so
            // callers get null on any failure.
            PosKart CurrentPosKart = null;
            bool IsCreditNote = false;
            bool IsEntryexit = false;

            try
            {
                int _PayInOutCausesId = 0;
                decimal amTotal = 0;
                decimal _PengeModtaget = 0,
                    _ByttePenge = 0,
                        _PengeAfrundet = 0;

                using (LandaroPOSEntities _LandaroPOSEntities = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
                {
                    // The card is matched on Id alone; the item lines and pay lines below are
                    // additionally limited to the active company.
                    CurrentPosKart = _LandaroPOSEntities.PosKart.Where(w => w.Id == _PosKartId).FirstOrDefault();

                    List<PosLine> CurrentPosLines = _LandaroPOSEntities.PosLine.Where((w) =>
                                                                                w.Company == GlobalVar.ActiveId && w.Id == CurrentPosKart.Id).ToList();


                    List<PosPayLine> CurrentPosPayLines = _LandaroPOSEntities.PosPayLine.Where((w) =>
                                                                                w.Company == GlobalVar.ActiveId && w.Id == CurrentPosKart.Id).OrderBy(w => w.LineNumber).ToList();

                    // Null item amounts are skipped rather than counted, and an empty list sums to
                    // 0; the same holds for each sum below.
                    amTotal = CurrentPosLines.Where((w) => w.ItemAmount != null).Sum((s) => s.ItemAmount.Value);
                    decimal _AmountPayed = CurrentPosPayLines.Where((w) => w.Amount != null).Sum((s) => s.Amount.Value);
                    // The rounding stored on each pay line is summed into one figure for the card.
                    _PengeAfrundet = CurrentPosPayLines.Where((w) => w.AmountRounded != null).Sum((s) => s.AmountRounded.Value);
                    // Only lines with CalcMoms set to true make up the VAT base used for AmountVat
                    // and Amount.
                    decimal _sumVatAmount = CurrentPosLines.Where((w) => w.ItemAmount != null && w.CalcMoms == true).Sum((s) => s.ItemAmount.Value);


                    _PengeModtaget = _AmountPayed;
                    // Change is the paid amount minus the amount due, where due is the item total
                    // plus rounding minus the end discount. Example: items 99.75, rounding 0.25,
                    // discount 10, paid 100 gives 100 - ((99.75 + 0.25) - 10) = 10.
                    _ByttePenge = _AmountPayed - ((amTotal + _PengeAfrundet) - _bundrabatBelob);

                    if (CurrentPosKart != null)
                    {
                        CurrentPosKart.BonNo = _bonNumber;

                        // A receipt number of 0 or less leaves the card without a receipt date.
                        if (_bonNumber > 0)
                            CurrentPosKart.BonDate = DateTime.Now;
                        else
                            CurrentPosKart.BonDate = null;

                        // Sales type 1 goes with the credit-note flag and 2 with the entry/exit
                        // flag; otherwise the type is 0. Each branch writes the same cause id.
                        if (IsCreditNote == true)
                        {
                            CurrentPosKart.BonSalesType = 1;
                            CurrentPosKart.PayInOutCausesId = _PayInOutCausesId;
                        }
                        else if (IsEntryexit == true)
                        {
                            CurrentPosKart.BonSalesType = 2;
                            CurrentPosKart.PayInOutCausesId = _PayInOutCausesId;
                        }
                        else
                        {
                            CurrentPosKart.BonSalesType = 0;
                            CurrentPosKart.PayInOutCausesId = _PayInOutCausesId;
                        }


                        CurrentPosKart.AmountTotalBeforeDiscount = amTotal;
                        // AmountTotalBeforeDiscount keeps the raw item sum, and AmountTotal has
                        // the end discount taken off.
                        CurrentPosKart.AmountTotal = amTotal - _bundrabatBelob;
                        // The end discount comes off the VAT-liable sum only. The 25 percent VAT
                        // contained in what is left is then split out. Example: VAT-liable 125
                        // with discount 0 gives Amount = 125 / 1.25 = 100 and AmountVat = 125 -
                        // 100 = 25. Lines without CalcMoms are left out of both fields.
                        CurrentPosKart.AmountVat = _sumVatAmount - _bundrabatBelob - (_sumVatAmount - _bundrabatBelob) / 1.25M;
                        CurrentPosKart.Amount = (_sumVatAmount - _bundrabatBelob) / 1.25M;
                        // PengeModtaget is the sum of every pay line's amount, not the card's
                        // stored total.
                        CurrentPosKart.PengeModtaget = _PengeModtaget;
                        CurrentPosKart.ByttePenge = _ByttePenge;
                        CurrentPosKart.PengeAfrundet = _PengeAfrundet;
                        CurrentPosKart.KasseNo = CurrentPosKart.KasseNo;
                        CurrentPosKart.SlutRabatProcent = _bundrabatProcent;
                        CurrentPosKart.SlutRabatBelob = _bundrabatBelob;

                        // An employee without a POS user name falls back to the logged-in user. A
                        // null Employee throws here and ends in the catch.
                        if (string.IsNullOrEmpty(Employee.PosUserName))
                        {
                            CurrentPosKart.UserName = GlobalVar._CurrentUser;
                        }
                        else
                        {
                            CurrentPosKart.UserName = Employee.PosUserName;
                        }

                        CurrentPosKart.UserPosId = Employee.PosUserId;

                    }

                    // The card is saved before the pay lines are touched, so the card's new
                    // figures stay written even if the later steps fail.
                    _LandaroPOSEntities.SaveChanges();

                    // The second save is skipped when the card has no pay lines.
                    if (CurrentPosPayLines.Count > 0)
                    {
                        for (int i = 0; i <= CurrentPosPayLines.Count - 1; i++)
                        {
                            // Each pay line of the card gets the same receipt number and the
                            // ImmediateSale flag passed in by the caller.
                            CurrentPosPayLines[i].ImmediateSale = ImmediateSale;
                            CurrentPosPayLines[i].BonId = _bonNumber;
                        }

                        _LandaroPOSEntities.SaveChanges();
                    }
                }

                // The invoice lives behind its own context and connection string, separate from
                // the POS entities above.
                using (LandaroSalesOrdersEntities _LandaroSalesOrdersEntities = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                {
                    FAKHVD _FAKHVD = _LandaroSalesOrdersEntities.FAKHVD.Where(w => w.id == BookedInvoiceId).FirstOrDefault();

                    if (_FAKHVD != null)
                    {
                        // Appends rather than replaces the text, so each call adds another suffix.
                        // Example: "Order" with receipt 42 becomes "Order (Pos 42)". A null Alfa1
                        // concatenates as empty and gives " (Pos 42)".
                        _FAKHVD.Alfa1 = _FAKHVD.Alfa1 + " (Pos " + _bonNumber + ")";
                    }

                    // Runs even when no invoice matched; with nothing changed in the context,
                    // there is nothing to write.
                    _LandaroSalesOrdersEntities.SaveChanges();
                }
            }
            catch (Exception err)
            {
                //-- cloud debug
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "FinishPOS.cs UpdatePayKartAll (#_dsPos)",
                            err, "");
                // After logging, this null return is the only failure signal the caller gets.
                // FinishPayment uses it to skip the journal.
                CurrentPosKart = null;
            }

            return CurrentPosKart;
        }


        /// <summary>
        /// Builds a journal for this one card through POSFunctions and receives the journal id back
        /// through KladdeId_local. When BookJournal is true, it then books that journal
        /// immediately. A booking failure throws, and the journal rows built before the throw are
        /// not removed here.
        /// </summary>
        public static void PaymentInFinanceJournal(PosKasseKart _PosKasseKart,PosKart _PosKart , FAKHVD BookedInvoice,bool BookJournal)
        {
            using(LandaroPOSEntities _LandaroPOSEntities = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
                // A fresh guid per call gives each journal header a distinct tag.
                Guid uniqueGuid = Guid.NewGuid();

                int KladdeId_local = 0;

                // The header is only built in memory here and passed to BuildPOSFinanceJournal;
                // this method never adds it to a context itself.
                LandaroKasseKladde klade = new LandaroKasseKladde
                {
                    InUse = false, Keep = false,
                };

                // The name carries the register number and today's date, formatted as a short date
                // in the current culture.
                klade.Kladddenavn = "Salgsordre/POS kladde (Kasse " +
                                        _PosKasseKart.KasseNo.ToString() + ") " + DateTime.Now.Date.ToShortDateString();

               
                klade.LastBookedDate = DateTime.Today;
                klade.MKonto = null;
                klade.MType = null; 
                klade.NummerSerieName = _PosKasseKart.NummerSerieName;
                klade.Standing = false;
                klade.UdligningerPopup = false;
                klade.Username = "";
                klade.Auto_F5 = false;
                klade.external_annex_col = false;
                klade.unique_guid_tmp = uniqueGuid.ToString();
                klade.Auto_F5_MKonto = false;
               

                // Both ends of the range are today's date, so the build covers a single day.
                DateTime FromDate = DateTime.Now.Date;
                DateTime ToDate = DateTime.Now.Date;

                // A list holding only this card is passed, so the payment details and the turnover
                // cover just this sale.
                List<PosPaymentDetails> paydetails = POSFunctions.BuildPaymentDetailList(new List<PosKart>() { _PosKart });

                CashRegisterTurnOver cashRegisterTurnOver = POSFunctions.BuildCashRegisterTurnOver(paydetails);


                // KladdeId_local stays 0 unless BuildPOSFinanceJournal sets it through the ref
                // parameter, and the booking header below is built from that value.
                POSFunctions.BuildPOSFinanceJournal(PosPaidFrom.Normal, FromDate, ToDate, _PosKasseKart, klade, paydetails, cashRegisterTurnOver, BookedInvoice.FakKundeNr, BookedInvoice.BilagsNr, ref KladdeId_local);

                if (BookJournal)
                {
                    string BookingErrorMsg =  "";
                    //-- auto book journal
                    bool blnBookingSuccess = true;

                    // The booking header is created from the journal id that the build step
                    // returned.
                    LedgerJournal_ClassLibrary.LedgerJournal_Header pPar = new LedgerJournal_ClassLibrary.LedgerJournal_Header(KladdeId_local);

                    int finance_period_id = 0;
                    DataTable dbefp = new DataTable();
                    // The period data is read over its own short-lived connection, which is closed
                    // before booking starts.
                    using (db_conn conn = new db_conn("print_pos_receipt"))
                    {
                        dbefp = db_finance_period_func.get_finance_period_this_result(finance_period_id, conn.da);
                    }
                    List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data> finance_period_primo_data = new List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>();
                    // BookOnId reports its result through the ref parameters rather than by
                    // throwing. The success flag starts as true, so only BookOnId can turn it
                    // false.
                    BookJournalEntry.BookOnId(list_converter.make_finance_primo_list_from_table(dbefp), pPar, ref BookingErrorMsg, ref blnBookingSuccess);
                    // Turns a reported booking failure into an exception that carries the booking
                    // message up to the caller.
                    if (!blnBookingSuccess)
                        throw new Exception("Journal booking failed: " + BookingErrorMsg);

                }
            }


        }

        /// <summary>
        /// Builds the journal rows directly. It keeps one journal per company and day, with a
        /// deposit row and an optional rounding row for each pay line, offset entries against the
        /// matching open invoice entry, and one change row for the card.
        /// </summary>
        public static void PaymentInFinanceJournal_Old(PosKasseKart _PosKasseKart, PosKart _PosKart, Landaro.Utilities.EF.FAKHVD BookedInvoice,bool BookJournal)
        {
            // All journal rows go through this one context, and each row is saved as soon as it is
            // added so that its generated id can be used by the rows that follow.
            using (LandaroPOSEntities _LandaroPOSEntities = new LandaroPOSEntities(EF_Tools.ChangeConnStr("LandaroPOSEntities")))
            {
              
                
                // The key is "SO" followed by today's date as yyyyMMdd, stored in unique_guid_tmp.
                // Every call on the same day for the active company therefore finds the same
                // journal and appends to it.
                string UniqueCode = "SO" + DateTime.Today.ToString("yyyyMMdd");
                int KladdeId_local = 0;
                KasseKladder apKladde = _LandaroPOSEntities.KasseKladder.Where(w => w.Company == GlobalVar.ActiveId && w.unique_guid_tmp == UniqueCode).FirstOrDefault();
                int InternBilagNr = 0;
                // scrollNo is the next voucher number; each row written takes the current value as
                // its BilagsNr and then increments it.
                int scrollNo = 1;

                // A new journal starts voucher numbering at 1 and stores 1 as its annex counter.
                if (apKladde == null)
                {
                    apKladde = new KasseKladder
                    {
                        Company = GlobalVar.ActiveId,
                        InUse = false,
                        Keep = false,
                    };


                    apKladde.Kladdenavn = "Salgsordre/POS kladde (Kasse " +
                                            _PosKasseKart.KasseNo.ToString() + ") " + DateTime.Now.Date.ToShortDateString();

                    apKladde.LastBookedDate = DateTime.Today.Date;
                    apKladde.MKonto = null;
                    apKladde.MType = null;
                    apKladde.NummerSerieName = _PosKasseKart.NummerSerieName;
                    apKladde.Standing = false;
                    apKladde.UdligningerPopup = false;
                    apKladde.UserName = "";
                    apKladde.Auto_F5 = false;
                    apKladde.external_annex_col = false;
                    apKladde.unique_guid_tmp = UniqueCode;
                    apKladde.Auto_F5_MKonto = false;
                    apKladde.valuta_col = false;
                    apKladde.dim_col = false;
                    apKladde.AccountAutoComplete = false;
                    apKladde.OffsetAccountAutoComplete = false;
                    apKladde.manual_number_series = true;
                    apKladde.annex_no_current = 1;

                    _LandaroPOSEntities.KasseKladder.Add(apKladde);
                    // Saved at once so the database assigns the journal id that every row needs as
                    // its KladdeId.
                    _LandaroPOSEntities.SaveChanges();

                    KladdeId_local = apKladde.id;
                }
                else if (apKladde != null)
                {
                    KladdeId_local = apKladde.id;

                    // An existing journal continues from its stored counter. A null counter makes
                    // the parse fail, which sets scrollNo to 0.
                    int.TryParse( Convert.ToString(apKladde.annex_no_current), out  scrollNo);
                }

                // Pay lines are read in LineNumber order, so voucher numbers follow that order.
                List<PosPayLine> CurrentPosPayLines = _LandaroPOSEntities.PosPayLine.Where((w) => w.Company == GlobalVar.ActiveId && w.Id == _PosKart.Id)
                    .OrderBy(w => w.LineNumber).ToList();

                // Ensures the card's change is booked only once, however many pay lines there are.
                bool changeBooked = false;
                foreach (PosPayLine Item in CurrentPosPayLines)
                {
                    // A pay line whose pay type has no match for the active company gets no rows
                    // at all and cannot carry the change row.
                    PosPayType PosPayType = _LandaroPOSEntities.PosPayType.Where((w) => w.Company == GlobalVar.ActiveId && w.PayType == Item.PayType).FirstOrDefault();

                    if (PosPayType != null)
                    {
                        decimal _Amount = 0;
                        // A null or zero amount skips the deposit, the rounding and the offsets
                        // for this line, although the line can still carry the change row.
                        decimal.TryParse(Convert.ToString(Item.Amount), out _Amount);
                        decimal _AmountRounded = 0;

                        // This guid tags the deposit row and, if this pay line carries it, the
                        // change row as well.
                        Guid uniqueGuid = Guid.NewGuid();
                        KasseKladde _KasseKladdeLinie = null;
                        KasseKladde _KasseKladdeLinieRounding = null;

                        if (_Amount != 0)
                        {
                            KasseKladde item = new KasseKladde();
                            // The paid amount is booked negated on the invoice's customer, with
                            // the pay type's FinansKonto as Mkonto. Example: 100 paid by card
                            // gives Belob, Netto and their RV copies of -100.
                            item.Belob = _Amount * (-1);
                            item.BilagsNr = scrollNo++;
                            item.Company = GlobalVar.ActiveId;
                            item.Dato = DateTime.Today.Date;
                            item.Dim = "";
                            item.DKontoNr = BookedInvoice.FakKundeNr;
                            item.DType = "Debitor";
                            item.Eksternt_BilagsNr = "";
                            item.KladdeId = KladdeId_local;
                            item.Kurs = 100;
                            item.Mkonto = PosPayType.FinansKonto;
                            item.Moms = 0.00M;
                            item.MomsKode = "";
                            item.MType = "Finans";
                            item.Netto = (_Amount * (-1));
                            item.Tekst = "Kasse: " + _PosKasseKart.KasseNo + " " + "D:" + (BookedInvoice.FakKundeNr) + " (" + BookedInvoice.BilagsNr + ")";
                            item.Valuta = GlobalVar.ActiveStdValuta;
                            item.post_type = "deposit";
                            item.due_date = DateTime.Today.Date;
                            item.BelobRV = _Amount * (-1);
                            item.NettoRV = _Amount * (-1);
                            item.tax_code = finance_settings.default_no_vat;
                            item.unique_guid_line = uniqueGuid.ToString();
                            item.line_no = InternBilagNr;

                            _KasseKladdeLinie = item;
                            _LandaroPOSEntities.KasseKladde.Add(_KasseKladdeLinie);
                            // Saved immediately so the row's id exists for the offset record
                            // created further down.
                            _LandaroPOSEntities.SaveChanges();

                            // Rounding is read only for pay lines that have a nonzero amount.
                            decimal.TryParse(Convert.ToString(Item.AmountRounded), out _AmountRounded);

                            
                            
                            Guid dkUniqueGuid = Guid.NewGuid();
                            if (_AmountRounded != 0)
                            {
                                item = new KasseKladde();
                                // Unlike the deposit, the rounding keeps its sign and is booked
                                // against the fixed rounding account.
                                item.Belob = _AmountRounded;
                                item.BilagsNr = scrollNo++;
                                item.Company = GlobalVar.ActiveId;
                                item.Dato = DateTime.Today.Date;
                                item.Dim = "";
                                item.DKontoNr = BookedInvoice.FakKundeNr;
                                item.DType = "Debitor";
                                item.Eksternt_BilagsNr = "";
                                item.KladdeId = KladdeId_local;
                                item.Kurs = 100;
                                item.Mkonto = InMemoryLists.FixedAccounts().RoundingAccount;
                                item.Moms = 0.00M;
                                item.MomsKode = "";
                                item.MType = "Finans";
                                item.Netto = _AmountRounded;
                                item.Tekst = "Afrunding " + "D:" + (BookedInvoice.FakKundeNr) + " (" + BookedInvoice.BilagsNr + ")";
                                item.Valuta = GlobalVar.ActiveStdValuta;
                                item.post_type = "deposit";
                                item.due_date = DateTime.Today.Date;
                                item.BelobRV = _AmountRounded;
                                item.NettoRV = _AmountRounded;
                                item.tax_code = finance_settings.default_no_vat;
                                item.unique_guid_line = dkUniqueGuid.ToString();
                                item.line_no = InternBilagNr;

                                _KasseKladdeLinieRounding = item;

                                _LandaroPOSEntities.KasseKladde.Add(_KasseKladdeLinieRounding);
                                _LandaroPOSEntities.SaveChanges();
                            }

                            // Looks for the invoice's open entry whose amount equals the paid
                            // amount minus the rounding. Example: paid 100 with rounding 0.25
                            // matches an entry of 99.75. The entry must also be of type "F", be
                            // for the same customer and voucher, and belong to the current user.
                            // If nothing matches, the rows stay in the journal without offsets.
                            Debpost _Debpost = _LandaroPOSEntities.Debpost.Where((w) => w.Company == GlobalVar.ActiveId && w.BilagsNr == BookedInvoice.BilagsNr
                                                                    && w.KontoNr == BookedInvoice.FakKundeNr && w.BelobRV == _Amount - _AmountRounded &&
                                                                    w.BilagsType == "F" && w.Closed == false && w.AppUsers_id == GlobalVar._CurrentUserId).FirstOrDefault();

                            if (_Debpost != null)
                            {
                                // The deposit offset carries the positive paid amount in both
                                // currency fields and asks for the entry to be closed.
                                if (_KasseKladdeLinie != null && _Amount != 0)
                                {
                                    UdlignKladde _UdlignKladde = new UdlignKladde();

                                    _UdlignKladde.Company = GlobalVar.ActiveId;
                                    _UdlignKladde.KasseKladdeId = _KasseKladdeLinie.KladdeId;
                                    _UdlignKladde.KasseKladdeLineId = _KasseKladdeLinie.id;
                                    _UdlignKladde.PostRefId = _Debpost.id; //-- crdposing we need this in order to find the invoice(cbliner row);
                                    _UdlignKladde.PostType = 0;
                                    _UdlignKladde.KontoNr = BookedInvoice.FakKundeNr;
                                    _UdlignKladde.BelobRV = _Amount;
                                    _UdlignKladde.BelobVAL = _Amount;
                                    _UdlignKladde.ClosePost = true;

                                    _LandaroPOSEntities.UdlignKladde.Add(_UdlignKladde);
                                    _LandaroPOSEntities.SaveChanges();
                                }

                                // The rounding row is tied to the same invoice entry with its own
                                // amount.
                                if (_KasseKladdeLinieRounding != null && _AmountRounded != 0)
                                {
                                    UdlignKladde _UdlignKladdeRounding = new UdlignKladde();

                                    _UdlignKladdeRounding.Company = GlobalVar.ActiveId;
                                    _UdlignKladdeRounding.KasseKladdeId = _KasseKladdeLinieRounding.KladdeId;
                                    _UdlignKladdeRounding.KasseKladdeLineId = _KasseKladdeLinieRounding.id;
                                    _UdlignKladdeRounding.PostRefId = _Debpost.id; //-- crdposing we need this in order to find the invoice(cbliner row);
                                    _UdlignKladdeRounding.PostType = 0;
                                    _UdlignKladdeRounding.KontoNr = BookedInvoice.FakKundeNr;
                                    _UdlignKladdeRounding.BelobRV = _AmountRounded;
                                    _UdlignKladdeRounding.BelobVAL = _AmountRounded;
                                    _UdlignKladdeRounding.ClosePost = true;

                                    _LandaroPOSEntities.UdlignKladde.Add(_UdlignKladdeRounding);
                                    _LandaroPOSEntities.SaveChanges();
                                }
                            }
                        }

                        KasseKladde _KasseKladdeLinie2 = null;
                        if (changeBooked) continue;
                        changeBooked = true;



                        decimal _byttepenge = 0;
                        // The change comes from the card, so it is booked once, on the first pay
                        // line that has a pay type.
                        decimal.TryParse(Convert.ToString(_PosKart.ByttePenge), out _byttepenge);
                        // The register's holding account serves as the change row's DKontoNr and
                        // as the key for the tax lookup. Text that is not numeric leaves
                        // account_no at 0.
                        string DKontoNr = _PosKasseKart.FinansKontoBehold.ToString();
                        int account_no=0;
                        int.TryParse(DKontoNr, out account_no);
                        

                        int fin_tax_code = 0;
                        // The tax code comes from the entry in InMemoryLists.FinancialAccounts()
                        // matching the holding account. A null tax code converts to empty text,
                        // fails the parse and ends as 0.
                        int.TryParse(Convert.ToString(InMemoryLists.FinancialAccounts().Where(w => w.account_no == account_no).FirstOrDefault().tax_code), out fin_tax_code);

                        // A tax code of 0 falls back to the default no-VAT code.
                        if (fin_tax_code == 0)
                        {
                            fin_tax_code = finance_settings.default_no_vat;
                        }


                        // Convert.ToInt32 throws when the value is not numeric.
                        int MKontoString = Convert.ToInt32(_LandaroPOSEntities.PosPayType.Where((w) => w.Company == GlobalVar.ActiveId && w.PayType == Item.PayType).FirstOrDefault().FinansKonto);

                        // The change is booked negated from the holding account, with the pay
                        // type's account as Mkonto. Example: 50 in change gives Belob -50. The row
                        // is written even when the change is 0.
                        _KasseKladdeLinie2 = new KasseKladde
                        {
                            Belob = _byttepenge * (-1),
                            BilagsNr = scrollNo++,
                            Company = GlobalVar.ActiveId,
                            Dato = DateTime.Today.Date,
                            Dim = "",
                            DKontoNr = DKontoNr,
                            DType = "Finans",
                            Eksternt_BilagsNr = "",
                            KladdeId = KladdeId_local,
                            Kurs = 100,
                            Mkonto = MKontoString.ToString(),
                            Moms = 0.00M,
                            MomsKode = "",
                            MType = "Finans",
                            Netto = (_byttepenge * (-1)),
                            Tekst = Item.PayType + " hævet fra kasse" +
                                    _PosKasseKart.KasseNo.ToString(),
                            Valuta = GlobalVar.ActiveStdValuta,
                            post_type = "finance",
                            due_date = DateTime.Today.Date,
                            BelobRV = _byttepenge * (-1),
                            NettoRV = _byttepenge * (-1),
                            tax_code = fin_tax_code,
                            unique_guid_line = uniqueGuid.ToString(),
                            line_no = InternBilagNr
                        };
                        // Written at once, like the other rows, before the loop moves on.
                        _LandaroPOSEntities.KasseKladde.Add(_KasseKladdeLinie2);
                        _LandaroPOSEntities.SaveChanges();
                    }
                }

                // Stores the next free voucher number for the following call that day. Example: a
                // new journal with one pay line carrying rounding and change uses vouchers 1, 2
                // and 3 and stores 4.
                apKladde.annex_no_current = scrollNo;
                _LandaroPOSEntities.SaveChanges();

                // Booking here follows the same steps as in PaymentInFinanceJournal, and a failure
                // likewise throws after all rows and the counter have been saved.
                if (BookJournal)
                {
                    string BookingErrorMsg = "";
                    //-- auto book journal
                    bool blnBookingSuccess = true;

                    LedgerJournal_ClassLibrary.LedgerJournal_Header pPar = new LedgerJournal_ClassLibrary.LedgerJournal_Header(KladdeId_local);

                    int finance_period_id = 0;
                    DataTable dbefp = new DataTable();
                    // The period data is read over a separate connection that is closed before
                    // booking starts.
                    using (db_conn conn = new db_conn("print_pos_receipt"))
                    {
                        dbefp = db_finance_period_func.get_finance_period_this_result(finance_period_id, conn.da);
                    }
                    List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data> finance_period_primo_data = new List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>();
                    // Success is reported through the ref flag and message, which the check below
                    // turns into an exception.
                    BookJournalEntry.BookOnId(list_converter.make_finance_primo_list_from_table(dbefp), pPar, ref BookingErrorMsg, ref blnBookingSuccess);
                    if (!blnBookingSuccess)
                        throw new Exception("Journal booking failed: " + BookingErrorMsg);

                }
            }



        }
    }
}
