/*
 * Completes a point-of-sale transaction and edits the lines of the open receipt on a cash register
 * form. SaleRun reads the cart total and draws a bill number. It then writes the cart, prints the
 * receipt or opens the drawer, and can create and print a gift card for the total. Next it creates
 * an invoice, may book it, and starts a fresh receipt under a new Guid. DeleteKey_Pressed removes
 * the current line: it first undoes the group discounts tied to that line, then recomputes group
 * discounts over the remaining lines in _dsPos and saves each changed row. The other handlers show
 * Infragistics message boxes, poll for a display window, recalculate the entry line and switch
 * employee. They share form state such as _dsPos, _guidId, _giftCard and _pay_in_or_out, which
 * SaleRun resets when it finishes.
 */
using Landaro.DAL;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : Form
    {
        #region SalePay Run

        /// <summary>
        /// Runs after payment is settled. The da adapter is passed on to every report and reload
        /// call, while invoice booking opens its own connection further down. The cn parameter is
        /// not used by any statement shown here.
        /// </summary>
        private void SaleRun(SqlDataAdapter da, SqlConnection cn)
        {
            // Expects the PosKart table to hold at least one row with a non-null decimal
            // AmountTotal. With no rows the indexer throws, and a DBNull value makes the unboxing
            // cast throw. This total becomes both the start balance and the current balance of any
            // gift card created below.
            decimal SumTotal = (decimal) _dsPos.Tables["PosKart"].Rows[0]["AmountTotal"];

            decimal nRoundUpAmount = 0.05M;
            decimal nDiffAmount = Landaro.Functions.GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(SumTotal, nRoundUpAmount) - SumTotal;

            //PosKart
            Int32 BillNumberPos = DBPosFunc.Bilag_Next_No("PosBon");
            // The bill number is drawn once, before the cart is written. The same number is handed
            // to UpdatePayKartAll and later to CreateFakturaPos, so the saved cart and the invoice
            // carry one shared number.
            _NewTempBilagFaktura = "";
            //PosLine
            //PosKart-PosLine
            UpdatePayKartAll(BillNumberPos);

            // Print Pos Receipt
            if (_PrintBonDirect)
            {
                // Direct printing path. Each report is set up by name through GetReportDetail, and
                // its printer is then overridden with the form's receipt printer.
                string formName = "PosReceipt";
                string reportType = "dk";

                var reportinput = Landaro.Reports.ReportDetail.GetReportDetail(null, formName, null, null, null, "dk");
                
                reportinput.RaportDefaultPrinter = _defaultBonPrinter;
                
                // Gift card creation and the reload of the last sale happen only when
                // print_pos_receipt returns true. If printing reports failure, neither step runs,
                // and _giftCard stays set until it is cleared at the end of the method.
                if (Landaro.Reports.ReportsPOS.print_pos_receipt(reportinput, _guidId.ToString(),"", reportType, da))
                {
                    //GiftCard
                    if (_giftCard)
                    {
                        // Clears the flag before any numbering or database work. A failure further
                        // on therefore cannot leave a second gift card pending for the next sale.
                        _giftCard = false;
                        Int32 nNumberNo = -1;

                        // Only a positive number from the series leads to a card. If the series
                        // returns zero or a negative value, no card is created and no message is
                        // shown.
                        nNumberNo = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                        if (nNumberNo > 0)
                        {
                            try
                            {
                                //GiftCard
                                DataTable dtGiftCard = DBPosFunc.GetPosGiftCardById(0);
                                // The table is loaded only to get its columns. Clear drops any
                                // rows the lookup returned, so the new card becomes row 0, which
                                // is the index passed to DoInsert below.
                                dtGiftCard.Clear();
                                DataRow drNewGiftCard = dtGiftCard.NewRow();

                                drNewGiftCard["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                drNewGiftCard["GiftCardNo"] = nNumberNo;
                                drNewGiftCard["GiftCardDate"] = DateTime.Today;
                                // The card is valid for one year from today's date. LastTransDate
                                // stays null until the card is used.
                                drNewGiftCard["ValidToDate"] = DateTime.Today.AddYears(1);
                                drNewGiftCard["LastTransDate"] = DBNull.Value;
                                // StartAmount and AmountNow are both set to the sale total, so a
                                // new card starts with its full value unspent.
                                drNewGiftCard["StartAmount"] = SumTotal;
                                drNewGiftCard["AmountNow"] = SumTotal;
                                drNewGiftCard["UserName"] = EmployeeNamePOS;
                                drNewGiftCard["UserPosId"] = EmployeeIdPOS;
                                drNewGiftCard["KasseNo"] = CashRegister;
                                
                                dtGiftCard.Rows.Add(drNewGiftCard);
                                // AcceptChanges marks the new row as unchanged in the DataTable.
                                // DoInsert is then told explicitly which row to write, using index
                                // 0.
                                dtGiftCard.AcceptChanges();

                                // The insert counts as successful only when DoInsert reports more
                                // than zero affected rows.
                                bool okCancel = ToolLib.DbFunctionsAll.DoInsert(dtGiftCard, 0, 1, true) > 0;
                                
                                formName = "PosGiftCard";
                                reportType = "dk";

                                reportinput = Landaro.Reports.ReportDetail.GetReportDetail(null, formName, null, null, null, "dk");
                                
                                reportinput.RaportDefaultPrinter = _defaultBonPrinter;
                                // The gift card report is prepared before this check. A failed
                                // insert throws here, so no card is printed, and the catch shows
                                // the card number together with the reason.
                                if (!okCancel)
                                    throw new Exception("Gavekortet kunne ikke gemmes.");
                                Landaro.Reports.ReportsPOS.print_pos_gift_card(reportinput, _guidId.ToString(),"", reportType, nNumberNo.ToString(), da);
                                _giftCard = false;
                            }
                            catch (Exception ex)
                            {
                                _giftCard = false;
                                // A gift card error is reported but does not stop the sale.
                                // Control continues with the cart reload and invoicing below.
                                Landaro.Utilities.LandaroMessageBox.Show("Gavekort nr. " + nNumberNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Reloads the saved cart for the current _guidId into the last-sale table.
                    // This must happen before _guidId is replaced when the new receipt is started.
                    _dtPosKartSidsteSalg =  db_pos_func.GetPosKartForId(_guidId.ToString(), da);

                }
               
            }
            else
            {
                // Path without direct printing. The last sale is reloaded first, and then only the
                // cash drawer is opened.
                _dtPosKartSidsteSalg = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
                // åbne kasse skuffen
                string formName = "PosCashDrawerOpen";
                string reportType = "dk";
                var reportinput = Landaro.Reports.ReportDetail.GetReportDetail(null, formName, null, null, null, "dk");
                
                reportinput.RaportDefaultPrinter = _defaultBonPrinter;
                
                // The gift card steps here repeat the ones in the printing path, but they run only
                // when the drawer-open call returns true.
                if (Landaro.Reports.ReportsPOS.print_pos_cash_drawer_open(reportinput, reportType, da))
                {
                    //GiftCard
                    if (_giftCard)
                    {
                        _giftCard = false;
                        Int32 nNumberNo = -1;

                        // Same numbering rule as above: only a positive number from the series
                        // creates a card.
                        nNumberNo = Landaro.Functions.BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                        if (nNumberNo > 0)
                        {
                            try
                            {
                                //GiftCard
                                DataTable dtGiftCard = DBPosFunc.GetPosGiftCardById(0);
                                // Same template use: the lookup table is emptied so the new card
                                // ends up as row 0.
                                dtGiftCard.Clear();
                                DataRow drNewGiftCard = dtGiftCard.NewRow();
                                drNewGiftCard["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                drNewGiftCard["GiftCardNo"] = nNumberNo;
                                drNewGiftCard["GiftCardDate"] = DateTime.Today;
                                drNewGiftCard["ValidToDate"] = DateTime.Today.AddYears(1);
                                drNewGiftCard["LastTransDate"] = DBNull.Value;
                                drNewGiftCard["StartAmount"] = SumTotal;
                                drNewGiftCard["AmountNow"] = SumTotal;
                                drNewGiftCard["UserName"] = EmployeeNamePOS;
                                drNewGiftCard["UserPosId"] = EmployeeIdPOS;
                                drNewGiftCard["KasseNo"] = CashRegister;

                                dtGiftCard.Rows.Add(drNewGiftCard);
                                dtGiftCard.AcceptChanges();

                                // The insert result decides below whether the card is printed or
                                // an error is raised.
                                bool okCancel = ToolLib.DbFunctionsAll.DoInsert(dtGiftCard, 0, 1, true) > 0;

                                formName = "PosGiftCard";
                                reportType = "dk";

                                reportinput = Landaro.Reports.ReportDetail.GetReportDetail(null, formName, null, null, null, "dk");
                                reportinput.RaportDefaultPrinter = _defaultBonPrinter;
                                // The card is printed only after a successful insert. Otherwise
                                // the exception leads to the error message in the catch.
                                if (!okCancel)
                                    throw new Exception("Gavekortet kunne ikke gemmes.");
                                Landaro.Reports.ReportsPOS.print_pos_gift_card(reportinput, _guidId.ToString(), "", reportType, nNumberNo.ToString(), da);
                                _giftCard = false;
                            }
                            catch (Exception ex)
                            {
                                _giftCard = false;
                                // The error message includes the drawn card number, so the number
                                // can still be traced even though no card was saved.
                                Landaro.Utilities.LandaroMessageBox.Show("Gavekort nr. " + nNumberNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                
                
            }

            // The stopwatch runs only in test mode. The timing shown after invoice creation covers
            // the time from here to the end of CreateFakturaPos.
            Stopwatch tsTimerCount = new Stopwatch();
            if (_TestRun)
            {
                tsTimerCount.Start();
            }
            // Only ordinary sales are invoiced. A pay-in or pay-out skips invoicing and goes
            // straight to starting a new receipt in the else branch.
            if (!_pay_in_or_out)
            {
                // If CreateFakturaPos returns false, no booking happens, _guidId is kept and no
                // new receipt is built. Only the flag resets at the end of the method still run.
                if (CreateFakturaPos(BillNumberPos.ToString()))
                {
                    if (_TestRun)
                    {
                        tsTimerCount.Stop();
                        TimeSpan ts = tsTimerCount.Elapsed;
                        // Shows hundredths of a second by dividing the milliseconds by 10. For
                        // example, an elapsed time of 1 minute and 2.345 seconds is shown as
                        // 00:01:02.34.
                        string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                        Landaro.Utilities.LandaroMessageBox.Show("RunTime (Opret faktura fra POS) " + elapsedTime);
                        // The stopwatch is restarted after the message, so the time the dialog
                        // stays open is added to any later reading.
                        tsTimerCount.Start();
                    }
                    #region Bogfør faktura

                    // Booking happens immediately only when the POS settings do not defer invoice
                    // booking to the daily cash statement.
                    if (!Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements)
                    {
                        // Bogføring Salg 

                        bilagstype = 4;   // fakturatype

                        // OkToBook starts as true and is turned off only if the system journal
                        // check below fails. In that case a message is shown and nothing is
                        // booked.
                        OkToBook = true;

                        // The sales booking check must succeed before any invoice is booked.
                        if (!(Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowedSales(true, da)))
                        {
                            OkToBook = false;
                            Landaro.Utilities.LandaroMessageBox.Show("Fejl i systemkladde, kontakt forhandler", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        if (OkToBook)
                        {

                            if (bilagstype == 4)   //  sale invoice reffere to InvoiceType
                            {
                                // Resets the booked voucher number before booking starts.
                                BogfBilagsNr = 0;


                                try
                                {
                                    // Booking uses its own db_conn, created here and disposed when
                                    // the block ends. Its adapter and connection are the ones
                                    // passed to the booking call.
                                    using (var conn = new db_conn(this.Name + "BookSalesInvoice SaleRun"))
                                    {
                                        Int32 AntalPoster = 0;
                                        // Books the invoice identified by FakHvdTmp_id, with
                                        // today's date and the e-mail invoice method. Of all the
                                        // returned messages, only those of type ERROR are kept.
                                        IEnumerable<Landaro.Functions.MsgList> messages = Landaro.Salg.BookSalesInvoice.book_Invoice_WithOutPrint(FakHvdTmp_id, ref AntalPoster, DateTime.Now.Date, Landaro.Utilities.InvoiceMethod.Email, conn.da, conn.cn).Where(o => o.Type == "ERROR");

                                        // A log is written and offered to the user only when at
                                        // least one error message was returned. When booking
                                        // succeeds, nothing is shown.
                                        if (messages.Count() != 0)
                                        {
                                            string logFolderMasse = "Masse_invoice";
                                            // The file name comes from the current time in the
                                            // current culture's format. Slashes and spaces become
                                            // underscores and colons are removed, so a value
                                            // shaped like d/M/yyyy HH:mm:ss turns into
                                            // d_M_yyyy_HHmmss.
                                            string LogFilenameMasse = System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                            string dataLogFileMasse = "";
                                            foreach (var o in messages)
                                            {
                                                // Each error becomes one text line: the voucher
                                                // number, then the line number only when it is
                                                // non-zero, then the message text. An example is
                                                // "Bilag: 12, Linje: 3, Fejlbesked: ...".
                                                dataLogFileMasse = dataLogFileMasse + "Bilag: " + o.Annex_no.ToString();
                                                if (o.LineNo != 0)
                                                    dataLogFileMasse = dataLogFileMasse + ", Linje: " + o.LineNo.ToString();
                                                dataLogFileMasse = dataLogFileMasse + ", Fejlbesked: " + o.Text + System.Environment.NewLine;
                                            }
                                            // The using block has an empty body, so the object
                                            // returned by create_log_file is disposed as soon as
                                            // it has been created.
                                            using (var tmpa = Landaro.Utilities.Log_files.create_log_file(logFolderMasse, LogFilenameMasse, dataLogFileMasse)) { }

                                            if (Landaro.Utilities.LandaroMessageBox.Show("Der opstod en fejl ved bogføring." + System.Environment.NewLine + "Klik JA for at se log fil.", "POS", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                            {
                                                // Builds the path under the application's log folder
                                                // from the same folder and file name used to create
                                                // the log, and then opens that file in Notepad.
                                                string fileloag = (MenuToolLib.GlobalCacheMenu.Instance._appPath + "log\\" + logFolderMasse + "\\" + LogFilenameMasse + ".txt");
                                                System.Diagnostics.Process.Start("notepad.exe", fileloag);
                                            }
                                        }
                                    }


                                }
                                catch (Exception ep)
                                {
                                    // A booking exception is shown to the user but not rethrown.
                                    // The new receipt below is still started, because the invoice
                                    // itself was already created.
                                    Landaro.Utilities.LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ep.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                            }
                        }
                    }

                    #endregion
                    // The new Guid is assigned before MakeNewBon, so the next receipt does not
                    // reuse the identifier of the sale just finished.
                    _guidId = Guid.NewGuid();
                    MakeNewBon(da);
                    
                }
            }
            else
            {
                if (_pay_in_or_out)
                {
                    // Pay-ins and pay-outs create no invoice; they only start a fresh receipt
                    // under a new Guid.
                    _guidId = Guid.NewGuid();
                    MakeNewBon(da);
                }
            }

            // These resets run on every path through the method, including a failed invoice
            // creation. The next transaction therefore always starts as an ordinary sale with no
            // gift card pending.
            _pay_in_or_out_id = 0;
            _pay_in_or_out = false;
            _giftCard = false;
        }

        #endregion

        #region Show Message

        /// <summary>
        /// Builds an Infragistics message box with fixed settings: sounds and the help button are
        /// off, and the width is kept between 300 and 700. Header, body and footer are set through
        /// the formatted-text properties. The box is shown through the form's
        /// ultraMessageBoxManager1, and the pressed button is returned.
        /// </summary>
        public DialogResult DisplayMessage(IWin32Window owner, string HeaderMessage, string Message, string FooterMessage,
            string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (var infoMessage = new UltraMessageBoxInfo())
            {
                infoMessage.Caption = caption;
                infoMessage.Buttons = buttons;
                infoMessage.Icon = icon;
                infoMessage.DefaultButton = defaultButton;
                infoMessage.EnableSounds = DefaultableBoolean.False;
                infoMessage.MaximumWidth = 700;
                infoMessage.MinimumWidth = 300;
                infoMessage.Owner = owner;
                infoMessage.Style = MessageBoxStyle.Standard;

                infoMessage.HeaderFormatted = HeaderMessage;
                infoMessage.TextFormatted = Message;
                infoMessage.FooterFormatted = FooterMessage;

                infoMessage.ShowHelpButton = DefaultableBoolean.False;

                // The using block disposes the info object only after ShowMessageBox has returned
                // the result.
                return ultraMessageBoxManager1.ShowMessageBox(infoMessage);
            }
        }

        #endregion

       
        /// <summary>
        /// Deletes the line under the binding source cursor. Before the delete it clears the group
        /// discounts linked to that line. After a successful delete it applies group discounts
        /// again, in two passes over the remaining lines: one for positive quantities and one for
        /// negative quantities.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            bool delChk = true;
            bool DiscountUsed = false;
            int DiscountGroupId = 0;

            // Takes the row behind the current binding-source item and finds its position in the
            // PosLine table. That position is the index passed to DoDelete.
            DataRow row = ((DataRowView) _bsPosLines.Current).Row;
            int index = _dsPos.Tables["PosLine"].Rows.IndexOf(row);

            if (delChk)
            {
                DiscountUsed = false;
                // TryParse is used on the string form of the cells, so a null or unparsable value
                // leaves the defaults false and 0. Such a line does not trigger the discount
                // reset.
                bool.TryParse(_dsPos.Tables["PosLine"].Rows[index]["DiscountUsed"].ToString(), out DiscountUsed);

                DiscountGroupId = 0;
                Int32.TryParse(_dsPos.Tables["PosLine"].Rows[index]["DiscountGroupId"].ToString(), out DiscountGroupId);
                //  Findes der flere linjer med samme DiscountGroupId væk alle kundens rabatter 
                if (DiscountUsed && DiscountGroupId > 0)
                {
                    int indexLine = 0;
                    foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                    {
                        bool DiscountUsedT = false;
                        bool.TryParse(dr["DiscountUsed"].ToString(), out DiscountUsedT);
                        int DiscountGroupIdT = 0;
                        Int32.TryParse(dr["DiscountGroupId"].ToString(), out DiscountGroupIdT);

                        // Every line in the same discount group that has its discount flag set is
                        // reset, including the line about to be deleted. This lets the remaining
                        // lines be discounted again from scratch below.
                        if (DiscountUsedT && DiscountGroupIdT == DiscountGroupId)
                        {
                            dr["DiscountUsed"] = false;
                            dr["ItemDicountProcent"] = 0.00M;
                            dr["ItemDicountAmount"] = 0.00M;

                            decimal ItemQuantity = 0.00M;
                            decimal.TryParse(dr["ItemQuantity"].ToString(), out ItemQuantity);

                            //Nulstil alle overskrivninger 
                            decimal ItemPrice = 0.00M;
                            decimal.TryParse(dr["ItemPrice"].ToString(), out ItemPrice);

                            decimal nPercentOfItemAmountPosLineUpDate = 0.00M;
                            try
                            {
                                decimal nPosLineAmount = 0.00M;
                                decimal nPosLinePriceDiscountAmount = 0.00M;

                                // Recomputes the line amount as quantity times price, rounded to 2
                                // decimals away from zero. For example, 3 × 19.995 = 59.985
                                // becomes 59.99.
                                nPosLineAmount = Math.Round(ItemQuantity * ItemPrice, 2, MidpointRounding.AwayFromZero);

                                // The percentage is set to zero just above, so this branch does
                                // not change the amount. The stored discount amount and percentage
                                // both stay at zero.
                                if (nPercentOfItemAmountPosLineUpDate > 0.00M)
                                {
                                    nPosLinePriceDiscountAmount = Math.Round(nPosLineAmount / 100 * nPercentOfItemAmountPosLineUpDate, 2, MidpointRounding.AwayFromZero);
                                    nPosLineAmount = Math.Round(nPosLineAmount - nPosLinePriceDiscountAmount, 2, MidpointRounding.AwayFromZero);
                                }

                                dr["ItemPrice"] = ItemPrice;
                                dr["ItemDicountProcent"] = nPercentOfItemAmountPosLineUpDate;
                                dr["ItemDicountAmount"] = nPosLinePriceDiscountAmount;
                                dr["ItemAmount"] = nPosLineAmount;
                                dr["ItemAmountVal"] = nPosLineAmount;
                            }
                            catch
                            {

                            }


                            // Each reset row is committed in memory and then saved by row index.
                            // The key columns Id, LineNumber and Company are passed to DoUpdate,
                            // and indexLine follows the row's position in the table.
                            _bsPosLines.EndEdit();
                            _dsPos.Tables["PosLine"].AcceptChanges();
                            int NoRowsUpdated_Line = ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], indexLine, 0, false, "Id|LineNumber|Company");

                        }
                        indexLine += 1;
                    }

                }

                // The grid row and the in-memory row are removed only when the database delete
                // reports exactly one affected row. Any other count goes to the error message at
                // the end.
                if (
                    ToolLib.DbFunctionsAll.DoDelete(_dsPos.Tables["PosLine"], index, "Company|Id|LineNumber") ==
                    1)
                {


                    // Removes the active grid row without asking for confirmation. The following
                    // AcceptChanges then commits the deletion throughout the dataset.
                    this.GridItems.ActiveRow.Delete(false);
                    _dsPos.AcceptChanges();


                    #region Test prisrabat Linje
                    //  Hvis der findes gruprabatter på kunden, 
                    //  så giv rabatten til alle artikler

                    int TmpDiscountGroupId = -1;
                    decimal TmpDiscountQuantity = 0.00M;
                    bool TmpDiscountUsed = false;

                    // dt1 holds the table indexes of the lines that share one discount. It is
                    // emptied for each master line in the loop below.
                    DataTable dt1 = CreateTableToLineCounter();

                    // Runs only when the price discount license is active and the form uses
                    // group-only price discounts.
                    if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                        if (_UsePriceDiscount && _UsePriceDiscountGroupOnly)
                        {
                            int indexPosLine = 0;

                            foreach (DataRow wrkRow in _dsPos.Tables["PosLine"].Rows)
                            {

                                decimal nRetailPriceDiscountAmount = 0.00M;
                                decimal nRetailPriceDiscountGrossPriceAmount = 0.00M;
                                decimal wrkItemDicountProcent = 0.00M;

                                decimal wrkItemQty = 0.00M;
                                decimal.TryParse(wrkRow["ItemQuantity"].ToString(), out wrkItemQty);



                                TmpDiscountGroupId = 0;
                                Int32.TryParse(wrkRow["DiscountGroupId"].ToString(), out TmpDiscountGroupId);

                                TmpDiscountUsed = false;
                                bool.TryParse(wrkRow["DiscountUsed"].ToString(), out TmpDiscountUsed);
                                TmpDiscountQuantity = 0.00M;

                                dt1.Rows.Clear();

                                // A line can start a discount group only if it has a group id, a
                                // positive quantity and no discount yet.
                                if (TmpDiscountGroupId > 0 && wrkItemQty > 0 && !TmpDiscountUsed)
                                {

                                    DataRow newRow1 = dt1.NewRow();
                                    newRow1["IndexNo"] = indexPosLine;
                                    dt1.Rows.Add(newRow1);
                                    dt1.AcceptChanges();

                                    int nTmpLineMaster = 0;
                                    Int32.TryParse(wrkRow["LineNumber"].ToString(), out nTmpLineMaster);

                                    // The quantity for the discount lookup starts with the master
                                    // line's own quantity and grows as matching later lines are
                                    // added.
                                    TmpDiscountQuantity = wrkItemQty;

                                    int indexPosLine1 = 0;

                                    foreach (DataRow wrkLinesChk in _dsPos.Tables["PosLine"].Rows)
                                    {


                                        int nTmpRefNumber = 0;
                                        Int32.TryParse(wrkLinesChk["LineNumber"].ToString(), out nTmpRefNumber);

                                        // Only lines with a higher LineNumber than the master are
                                        // considered. This keeps an earlier line from being
                                        // counted again under a later master.
                                        if (nTmpRefNumber > nTmpLineMaster)
                                        {
                                            decimal wkrDiscGroupCalcQty = 0.00M;
                                            decimal.TryParse(wrkLinesChk["ItemQuantity"].ToString(), out wkrDiscGroupCalcQty);

                                            int tmpDiscountgroupid = -1;
                                            Int32.TryParse(wrkLinesChk["DiscountGroupId"].ToString(), out tmpDiscountgroupid);

                                            // A later line counts toward the group when its
                                            // quantity is positive and its group id is the same.
                                            // Its index is recorded before the lookup, so every
                                            // line checked on the way to a hit is included.
                                            if (wkrDiscGroupCalcQty > 0 && tmpDiscountgroupid == TmpDiscountGroupId)
                                            {

                                                DataRow newRow2 = dt1.NewRow();
                                                newRow2["IndexNo"] = indexPosLine1;
                                                dt1.Rows.Add(newRow2);
                                                dt1.AcceptChanges();

                                                nRetailPriceDiscountAmount = 0.00M;
                                                nRetailPriceDiscountGrossPriceAmount = 0.00M;
                                                wrkItemDicountProcent = 0.00M;

                                                TmpDiscountQuantity += wkrDiscGroupCalcQty;

                                                // Looks up the discount for the running total
                                                // quantity. For example, with quantities 2 and then
                                                // 3 in the same group, the lookups are called with 5
                                                // after the first matching line, and with more as
                                                // further lines are added.
                                                Landaro.Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, TmpDiscountQuantity, Landaro.Utilities.GlobalVar.ActiveStdValuta, TmpDiscountGroupId, ref nRetailPriceDiscountAmount, ref nRetailPriceDiscountGrossPriceAmount, ref wrkItemDicountProcent);

                                                // As soon as a lookup returns a positive discount
                                                // amount, the master line and the current line are
                                                // flagged, and the search stops. The discount amount
                                                // of that lookup is the one applied below.
                                                if (nRetailPriceDiscountAmount > 0.00M)
                                                {
                                                    wrkLinesChk["DiscountUsed"] = true;
                                                    wrkRow["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].EndInit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    break;
                                                }
                                            }

                                        }
                                        indexPosLine1 += 1;
                                    }
                                }

                                indexPosLine += 1;

                                // The discount is applied only when at least one other line joined
                                // the master, and the amount from the last lookup is non-zero.
                                if (dt1.Rows.Count > 1 && nRetailPriceDiscountAmount != 0.00M)
                                {

                                    foreach (DataRow newRow2 in dt1.Rows)
                                    {
                                        int indexPosLine1 = -1;
                                        Int32.TryParse(newRow2["IndexNo"].ToString(), out indexPosLine1);
                                        if (indexPosLine1 >= 0)
                                        {
                                            decimal ItemPrice = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemPrice"].ToString(), out ItemPrice);

                                            wrkItemDicountProcent = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountProcent"].ToString(), out wrkItemDicountProcent);

                                            wrkItemQty = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemQuantity"].ToString(), out wrkItemQty);

                                            try
                                            {
                                                // Turns the returned amount into a percentage of the
                                                // line price. For example, an amount of 80 against a
                                                // price of 100 gives 0.8 and a 20 percent discount.
                                                // A zero price makes the division throw, the catch
                                                // swallows the exception, and the row keeps its
                                                // values.
                                                decimal ItemDiscountCalQty = nRetailPriceDiscountAmount / ItemPrice;
                                                wrkItemDicountProcent = 100 - (ItemDiscountCalQty * 100);

                                                decimal wrkItemAmountCalc = 0.00M;
                                                decimal wrkItemDiscountAmountCalc = 0.00M;
                                                // Continuing that example, a quantity of 3 at price
                                                // 100 gives 300. The discount is 300 / 100 × 20 =
                                                // 60, so the line amount becomes 240.
                                                wrkItemAmountCalc = Math.Round(wrkItemQty * ItemPrice, 2, MidpointRounding.AwayFromZero);
                                                if (wrkItemDicountProcent > 0)
                                                {
                                                    wrkItemDiscountAmountCalc = Math.Round(wrkItemAmountCalc / 100 * wrkItemDicountProcent, 2, MidpointRounding.AwayFromZero);
                                                    wrkItemAmountCalc = Math.Round(wrkItemAmountCalc - wrkItemDiscountAmountCalc, 2, MidpointRounding.AwayFromZero);
                                                }


                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["DiscountUsed"] = true;

                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountProcent"] = wrkItemDicountProcent;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountAmount"] = wrkItemDiscountAmountCalc;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemAmount"] = wrkItemAmountCalc;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemAmountVal"] = wrkItemAmountCalc;

                                            }
                                            catch
                                            {

                                            }
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            // Each line in the group is saved to the database by
                                            // its table index right after its values are committed
                                            // in memory.
                                            int NoRowsUpdated_Line = ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], indexPosLine1, 0, false, "Id|LineNumber|Company");
                                        }

                                    }

                                }


                            }
                        }

                    #endregion


                    #region Test prisrabat Negativt Linje
                    //  Hvis der findes gruprabatter på kunden, 
                    //  så giv rabatten til alle artikler

                    TmpDiscountGroupId = -1;
                    TmpDiscountQuantity = 0.00M;
                    TmpDiscountUsed = false;


                    // A fresh counter table is used for the second pass, which handles returned
                    // items with negative quantities.
                    dt1 = CreateTableToLineCounter();

                    if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                        if (_UsePriceDiscount && _UsePriceDiscountGroupOnly)
                        {
                            int indexPosLine = 0;

                            foreach (DataRow wrkRow in _dsPos.Tables["PosLine"].Rows)
                            {

                                decimal nRetailPriceDiscountAmount = 0.00M;
                                decimal nRetailPriceDiscountGrossPriceAmount = 0.00M;
                                decimal wrkItemDicountProcent = 0.00M;

                                decimal wrkItemQty = 0.00M;
                                decimal.TryParse(wrkRow["ItemQuantity"].ToString(), out wrkItemQty);



                                TmpDiscountGroupId = 0;
                                Int32.TryParse(wrkRow["DiscountGroupId"].ToString(), out TmpDiscountGroupId);

                                TmpDiscountUsed = false;
                                bool.TryParse(wrkRow["DiscountUsed"].ToString(), out TmpDiscountUsed);
                                TmpDiscountQuantity = 0.00M;

                                dt1.Rows.Clear();

                                // The same rule as in the first pass, except that only lines with
                                // a negative quantity can start or join a group.
                                if (TmpDiscountGroupId > 0 && wrkItemQty < 0 && !TmpDiscountUsed)
                                {

                                    DataRow newRow1 = dt1.NewRow();
                                    newRow1["IndexNo"] = indexPosLine;
                                    dt1.Rows.Add(newRow1);
                                    dt1.AcceptChanges();

                                    int nTmpLineMaster = 0;
                                    Int32.TryParse(wrkRow["LineNumber"].ToString(), out nTmpLineMaster);

                                    TmpDiscountQuantity = wrkItemQty;

                                    int indexPosLine1 = 0;

                                    foreach (DataRow wrkLinesChk in _dsPos.Tables["PosLine"].Rows)
                                    {


                                        int nTmpRefNumber = 0;
                                        Int32.TryParse(wrkLinesChk["LineNumber"].ToString(), out nTmpRefNumber);

                                        if (nTmpRefNumber > nTmpLineMaster)
                                        {
                                            decimal wkrDiscGroupCalcQty = 0.00M;
                                            decimal.TryParse(wrkLinesChk["ItemQuantity"].ToString(), out wkrDiscGroupCalcQty);

                                            int tmpDiscountgroupid = -1;
                                            Int32.TryParse(wrkLinesChk["DiscountGroupId"].ToString(), out tmpDiscountgroupid);

                                            if (wkrDiscGroupCalcQty < 0 && tmpDiscountgroupid == TmpDiscountGroupId)
                                            {

                                                DataRow newRow2 = dt1.NewRow();
                                                newRow2["IndexNo"] = indexPosLine1;
                                                dt1.Rows.Add(newRow2);
                                                dt1.AcceptChanges();

                                                nRetailPriceDiscountAmount = 0.00M;
                                                nRetailPriceDiscountGrossPriceAmount = 0.00M;
                                                wrkItemDicountProcent = 0.00M;

                                                TmpDiscountQuantity += wkrDiscGroupCalcQty;

                                                // The running quantity is negative here, so it is
                                                // multiplied by -1 before the lookup. For example,
                                                // -2 and -3 are looked up as 5.
                                                Landaro.Functions.ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, TmpDiscountQuantity * -1, Landaro.Utilities.GlobalVar.ActiveStdValuta, TmpDiscountGroupId, ref nRetailPriceDiscountAmount, ref nRetailPriceDiscountGrossPriceAmount, ref wrkItemDicountProcent);

                                                if (nRetailPriceDiscountAmount > 0.00M)
                                                {
                                                    wrkLinesChk["DiscountUsed"] = true;
                                                    wrkRow["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].EndInit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    break;
                                                }
                                            }

                                        }
                                        indexPosLine1 += 1;
                                    }
                                }

                                indexPosLine += 1;
                                // Same rule as in the first pass: the discount is applied only
                                // when the group has more than one line and a non-zero discount
                                // amount.
                                if (dt1.Rows.Count > 1 && nRetailPriceDiscountAmount != 0.00M)
                                {

                                    foreach (DataRow newRow2 in dt1.Rows)
                                    {
                                        int indexPosLine1 = -1;
                                        Int32.TryParse(newRow2["IndexNo"].ToString(), out indexPosLine1);
                                        if (indexPosLine1 >= 0)
                                        {
                                            decimal ItemPrice = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemPrice"].ToString(), out ItemPrice);

                                            wrkItemDicountProcent = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountProcent"].ToString(), out wrkItemDicountProcent);

                                            wrkItemQty = 0.00M;
                                            decimal.TryParse(_dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemQuantity"].ToString(), out wrkItemQty);

                                            try
                                            {
                                                // The percentage comes from the price alone, so the
                                                // sign of the quantity does not affect it. Only the
                                                // line amount further down becomes negative.
                                                decimal ItemDiscountCalQty = nRetailPriceDiscountAmount / ItemPrice;
                                                wrkItemDicountProcent = 100 - (ItemDiscountCalQty * 100);

                                                decimal wrkItemAmountCalc = 0.00M;
                                                decimal wrkItemDiscountAmountCalc = 0.00M;
                                                wrkItemAmountCalc = Math.Round(wrkItemQty * ItemPrice, 2, MidpointRounding.AwayFromZero);
                                                if (wrkItemDicountProcent > 0)
                                                {
                                                    wrkItemDiscountAmountCalc = Math.Round(wrkItemAmountCalc / 100 * wrkItemDicountProcent, 2, MidpointRounding.AwayFromZero);
                                                    wrkItemAmountCalc = Math.Round(wrkItemAmountCalc - wrkItemDiscountAmountCalc, 2, MidpointRounding.AwayFromZero);
                                                }


                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["DiscountUsed"] = true;

                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountProcent"] = wrkItemDicountProcent;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemDicountAmount"] = wrkItemDiscountAmountCalc;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemAmount"] = wrkItemAmountCalc;
                                                _dsPos.Tables["PosLine"].Rows[indexPosLine1]["ItemAmountVal"] = wrkItemAmountCalc;

                                            }
                                            catch
                                            {

                                            }
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            int NoRowsUpdated_Line = ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], indexPosLine1, 0, false, "Id|LineNumber|Company");
                                        }

                                    }

                                }


                            }
                        }

                    #endregion

                    // These calls come after both discount passes, so they see the final amounts
                    // of the remaining lines.
                    UpdateFormTotal();

                    UpdatePayKart(0);

                    ClearItem();
                }
            }
            else
            {
                // The row was not deleted, so the active grid row still exists. Its second cell is
                // quoted in the message.
                Landaro.Utilities.LandaroMessageBox.Show("Linje med bilag: [ " + this.GridItems.ActiveRow.Cells[1].Value.ToString()
                    + " ] kunne ikke slettes.\nPrøv igen.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            // Once the last line is gone, the receipt goes back to being an ordinary sale.
            if (GridItems.Rows.Count == 0)
            {
                _pay_in_or_out = false;
            }
        }



        #region Display

        /// <summary>
        /// When the display is enabled, the timer looks on every tick for a top-level window with
        /// an exact title. Once found, it sends the window a fixed argument string and disables
        /// itself, so the search stops after the first success.
        /// </summary>
        private void timerDisplay_Tick(object sender, EventArgs e)
        {
            if (_useDisplay)
            {
                Int32 hwnd;

                hwnd = Win32.FindWindow(null, "Landaro BIXOLON display");
                // FindWindow returns zero when no window matches. In that case nothing is sent and
                // the timer keeps running until the window appears.
                if (hwnd != 0)
                {
                    SendArgs((IntPtr)hwnd, "10;");


                    //time to kill timer

                    timerDisplay.Enabled = false;
                }

            }
        }

        #endregion //Display 

        #region POS901

        /// <summary>
        /// A change in quantity, price or discount percentage recalculates the entry line through
        /// CalculateItem.
        /// </summary>
        private void tbAntal_ValueChanged(object sender, EventArgs e)
        {
            CalculateItem();
        }

        private void tbPris_ValueChanged(object sender, EventArgs e)
        {
            CalculateItem();
        }

        private void tbRabatProcent_ValueChanged(object sender, EventArgs e)
        {
            CalculateItem();
        }

        private void tbVareNo_ValueChanged(object sender, EventArgs e)
        {
        
        }

        #endregion //POS901

        /// <summary>
        /// Switching employee needs a Yes answer. When the cart table holds exactly one row, the
        /// prompt also warns that the order being entered will be deleted.
        /// </summary>
        private void lMedarbejderLoggedIn_Click(object sender, EventArgs e)
        {
            string HeaderMessage = "Ønsker du at skifte medarbejder ?";
            string Message = "";

            if (_dsPos.Tables["PosKart"].Rows.Count == 1)
            {
                Message = "Indtastet bestillinge vil blive slettet.";
            }
             
            // Clears the display input before resetting the login, so the next employee starts
            // with an empty entry state.
            if (DisplayMessage(this, HeaderMessage, Message, "", "Skift medarbejder", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                TbDisplayKeyDown_clearall();
                ResetMedarbejderLogin();
            }
        }

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer pattern: the components container is disposed only during an explicit
            // dispose, and the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
