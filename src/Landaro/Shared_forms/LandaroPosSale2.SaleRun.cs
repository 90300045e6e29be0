/*
 * Completes a point-of-sale sale, removes lines from the open receipt, and keeps the customer
 * display and the item entry fields up to date. SaleRun stamps the payments with a new receipt
 * number, prints the receipt or opens the cash drawer, and can issue a gift card. It then creates
 * the sales invoice and books it, and starts a new receipt under a fresh _guidId.
 * DeleteKey_Pressed cancels any group discount the removed line took part in and deletes the line
 * from the database and the grid. It then searches the remaining lines again for group discounts,
 * first over positive and then over negative quantities, before totals and payments are refreshed.
 * The methods share the _dsPos tables PosKart and PosLine, the _bsPosLines binding source, the
 * _guidId of the open receipt and the flags _giftCard and _pay_in_or_out, which SaleRun clears
 * when it finishes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.UltraMessageBox;
using Infragistics.Win.UltraWinGrid;
using Landaro.Parameters;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {
        #region private void SaleRun(SqlDataAdapter da, SqlConnection cn)

        /// <summary>
        /// Finishes the sale held in _dsPos under _guidId. The order of steps matters: get a
        /// receipt number, update the payments, print or open the drawer, issue the gift card,
        /// create and book the invoice, and only then replace _guidId with a new receipt.
        /// _pay_in_or_out_id, _pay_in_or_out and _giftCard are reset at the end on every path, so
        /// the next sale starts as an ordinary sale.
        /// </summary>
        private void SaleRun(SqlDataAdapter da, SqlConnection cn)
        {
            // The total is read from the first PosKart row, so that row must exist and AmountTotal
            // must hold a decimal, or the cast throws. This unrounded value is also the gift
            // card's start amount.
            decimal amountOld = (decimal)_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"];

            decimal amountToPut = new decimal(0.5);
            // 0.5 is passed as the rounding step to RoundUpOrDownToNearestPOS, and AmountDiff
            // holds how far the rounded amount lies from the raw total.
            decimal amountToPutModified = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(amountOld, amountToPut);

            decimal AmountDiff = amountToPutModified - amountOld;

            // The receipt number is drawn from the "PosBon" number series before anything is
            // printed. UpdatePayKartAll stamps it on the payments, and CreateFakturaPos receives
            // it as text further down.
            int bilagsnr = DBPosFunc.Bilag_Next_No("PosBon");

            // Emptied before the payments are updated and the invoice for this receipt is created.
            _NewTempBilagFaktura = "";
            UpdatePayKartAll(bilagsnr);

            // With _PrintBonDirect the receipt is printed, and the gift card and the last-sale
            // copy follow only if printing returns true. Otherwise the last sale is stored first
            // and only the cash drawer is opened, with the gift card depending on the drawer call.
            if (_PrintBonDirect)
            {
                string reportNo = "PosReceipt";
                string langCode = "dk";
                // Report settings come from the "PosReceipt" definition in Danish, and the printer
                // is overridden with the form's receipt printer.
                ReportDetailData prop = ReportDetail.GetReportDetail(null, reportNo, null, null, null, "dk");
                prop.RaportDefaultPrinter = _defaultBonPrinter;
                // The receipt is found by the current _guidId, so this must run before _guidId is
                // replaced at the end of the method.
                if (ReportsPOS.print_pos_receipt(prop, _guidId.ToString(), "", langCode, da))
                {
                    if (_giftCard)
                    {
                        // The flag is cleared before the number is drawn, so a failure below
                        // cannot leave a gift card pending for the next sale.
                        _giftCard = false;
                        int nextGavekortNo = -1;
                        // The card number comes from the "Gavekort" number series. A result of 0
                        // or less skips the gift card without any message.
                        nextGavekortNo = BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                        if (nextGavekortNo > 0)
                        {
                            try
                            {
                                // The lookup with id 0 is used only to get a table with the gift
                                // card columns. Clear drops any rows it returned, so the new card
                                // is the only row at index 0.
                                DataTable dt = DBPosFunc.GetPosGiftCardById(0);
                                dt.Clear();
                                DataRow row = dt.NewRow();
                                row["Company"] = GlobalVar.ActiveId;		// Virksomhed
                                row["GiftCardNo"] = nextGavekortNo;
                                row["GiftCardDate"] = DateTime.Today;
                                // The card is valid for one year from today, and LastTransDate
                                // stays DBNull because nothing has been spent on it yet.
                                row["ValidToDate"] = DateTime.Today.AddYears(1);
                                row["LastTransDate"] = DBNull.Value;
                                // Both the start balance and the current balance take the
                                // unrounded total amountOld, not the amount rounded to 0.5.
                                row["StartAmount"] = amountOld;
                                row["AmountNow"] = amountOld;
                                row["UserName"] = EmployeeNamePOS;
                                row["UserPosId"] = EmployeeIdPOS;
                                row["KasseNo"] = CashRegister;
                                dt.Rows.Add(row);
                                dt.AcceptChanges();
                                // A return of 0 from DoInsert is turned into an exception, so the
                                // catch below reports it together with the card number.
                                if (ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true) == 0)
                                    throw new Exception("Gavekortet kunne ikke gemmes.");
                                reportNo = "PosGiftCard";
                                langCode = "dk";
                                ReportDetailData repDetData = ReportDetail.GetReportDetail(null, reportNo, null, null, null, "dk");
                                repDetData.RaportDefaultPrinter = _defaultBonPrinter;
                                // The print gets the receipt guid and the new card number as text.
                                // Its return value is not checked, so a failed print is reported
                                // only if it throws.
                                ReportsPOS.print_pos_gift_card(repDetData, _guidId.ToString(), "", langCode, nextGavekortNo.ToString(), da);
                                _giftCard = false;
                            }
                            catch (Exception ex)
                            {
                                // Reached on a failed insert or print. The number in the message
                                // has already been taken from the series at this point.
                                _giftCard = false;
                                LandaroMessageBox.Show("Gavekort nr. " + nextGavekortNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        
                    }
                    // The finished sale is reloaded by its guid into _dtPosKartSidsteSalg while
                    // _guidId still points at it, which keeps a copy of the last sale.
                    _dtPosKartSidsteSalg = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
                }
            }
            else
            {
                // In this branch the last sale is stored before the drawer is opened, so the copy
                // is kept even if opening the drawer fails.
                _dtPosKartSidsteSalg = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
                string reportNo = "PosCashDrawerOpen";
                string langCode = "dk";
                ReportDetailData prop = ReportDetail.GetReportDetail(null, reportNo, null, null, null, "dk");
                prop.RaportDefaultPrinter = _defaultBonPrinter;
                // Gift card creation here follows the same steps as in the receipt branch, but it
                // depends on the drawer call returning true.
                if (ReportsPOS.print_pos_cash_drawer_open(prop, langCode, da))
                {
                    if (_giftCard)
                    {
                        _giftCard = false;
                        int nextGavekortNo = -1;
                        // Drawn only after the flag has been cleared. A non-positive number again
                        // skips the card silently.
                        nextGavekortNo = BookingFuncs.NummerSerie_Next_No("Gavekort", "Dallelix");
                        if (nextGavekortNo > 0)
                        {
                            try
                            {
                                DataTable dt = DBPosFunc.GetPosGiftCardById(0);
                                dt.Clear();
                                DataRow row = dt.NewRow();
                                row["Company"] = GlobalVar.ActiveId;		// Virksomhed
                                row["GiftCardNo"] = nextGavekortNo;
                                row["GiftCardDate"] = DateTime.Today;
                                row["ValidToDate"] = DateTime.Today.AddYears(1);
                                row["LastTransDate"] = DBNull.Value;
                                row["StartAmount"] = amountOld;
                                row["AmountNow"] = amountOld;
                                row["UserName"] = EmployeeNamePOS;
                                row["UserPosId"] = EmployeeIdPOS;
                                row["KasseNo"] = CashRegister;
                                dt.Rows.Add(row);
                                dt.AcceptChanges();
                                // As in the receipt branch, a zero result from DoInsert is raised
                                // as an exception and shown to the user with the card number.
                                if (ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true) == 0)
                                    throw new Exception("Gavekortet kunne ikke gemmes.");
                                reportNo = "PosGiftCard";
                                langCode = "dk";
                                ReportDetailData repDetData = ReportDetail.GetReportDetail(null, reportNo, null, null, null, "dk");
                                repDetData.RaportDefaultPrinter = _defaultBonPrinter;
                                ReportsPOS.print_pos_gift_card(repDetData, _guidId.ToString(), "", langCode, nextGavekortNo.ToString(), da);
                                _giftCard = false;
                            }
                            catch (Exception ex)
                            {
                                _giftCard = false;
                                LandaroMessageBox.Show("Gavekort nr. " + nextGavekortNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
        }
            // The stopwatch only runs on a test run, to time invoice creation and show that time
            // in a message box.
            Stopwatch stopwatch;
            TimeSpan ts;
            string elapsedTime;

            stopwatch = new Stopwatch();
            if (_TestRun)
            {
                stopwatch.Start();
            }

            // A pay-in or pay-out creates no invoice and does no booking. It only moves on to a
            // new receipt.
            if (!_pay_in_or_out)
            {
                // If CreateFakturaPos returns false, no new receipt is started: _guidId and the
                // lines stay in place, though the flags are still reset at the end.
                if (CreateFakturaPos(bilagsnr.ToString()))
                {
                    if (_TestRun)
                    {
                        stopwatch.Stop();
                        // Get the elapsed time as a TimeSpan value.
                        ts = stopwatch.Elapsed;

                        // Format and display the TimeSpan value.
                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                            ts.Hours, ts.Minutes, ts.Seconds,
                            ts.Milliseconds / 10);
                        LandaroMessageBox.Show("RunTime (Opret faktura fra POS) " + elapsedTime);

                        stopwatch.Start();
                    }
                    
                    // When invoices wait for the daily cash statement, booking is skipped here,
                    // but the new receipt is still started below.
                    if (!pos_settings.wait_to_book_invoice_with_daily_cash_statements)
                    {
                        //gemme fakturaen
                        bilagstype = 4;  // 4=Salgsfaktura
                        OkToBook = true;
                        // If the system journal does not allow sales booking, the user is told and
                        // booking is skipped. The new receipt is still made.
                        if (!Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowedSales(true, da))
                        {
                            OkToBook = false;
                            LandaroMessageBox.Show("Fejl i systemkladde, kontakt forhandler", "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        // The single & evaluates both sides. bilagstype was just set to 4, so the
                        // outcome rests on OkToBook.
                        if ((OkToBook) & (bilagstype == 4))
                        {
                            BogfBilagsNr = 0;

                            try
                            {
                                // Nyt 9/2-2011
                                // Efter start kan et et POS bilag være slettet inde i bogføringsprogrammet, så vi laver en ny funktion
                                using (db_conn db = new db_conn(this.Name + "BookSalesInvoice SaleRun"))
                                {
                                    int someINT = 0;
                                    // BogfBilagsNr is not used, it is replaced by someINT
                                    var cc = Landaro.Salg.BookSalesInvoice.book_Invoice_WithOutPrint(FakHvdTmp_id, ref someINT, DateTime.Now.Date, InvoiceMethod.DescriptionText, db.da, db.cn).Where(o => o.Type == "ERROR");
                                    if (cc.Count() != 0)
                                    {
                                        //Der opstod en fejl, vil du gerne se hvad var rigtigt galt ?
                                        string name = "Masse_invoice";
                                        // Turns the current timestamp into a file name by
                                        // replacing slashes and spaces with underscores and
                                        // removing colons.
                                        string I_guid = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                                        string errorList = "";
                                        // Each error adds one line in the form "Bilag: n, Linje:
                                        // m, Fejlbesked: text". The line part is left out when
                                        // LineNo is 0.
                                        foreach (MsgList kb2 in cc)
                                        {
                                            errorList += "Bilag: " + kb2.Annex_no.ToString();
                                            if (kb2.LineNo != 0)
                                            {
                                                errorList += ", Linje: " + kb2.LineNo.ToString();
                                            }
                                            errorList += ", Fejlbesked: " + kb2.Text + Environment.NewLine;
                                        }
                                        // The object returned by create_log_file is only disposed;
                                        // the empty using block exists for that disposal.
                                        using (var val = Log_files.create_log_file(name, I_guid, errorList))
                                        {
                                            // do nothing
                                        }
                                        if (LandaroMessageBox.Show("Der opstod en fejl ved bogføring." + Environment.NewLine + "Klik JA for at se log fil.", "POS", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                        {
                                            // The path Notepad opens is built from the application
                                            // path, "log\\", the same name and I_guid, plus
                                            // ".txt".
                                            string arg = GlobalCacheMenu.Instance._appPath + ("log\\" + name + "\\" + I_guid + ".txt");
                                            Process.Start("notepad.exe", arg);
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception from booking or from writing the log is shown
                                // here, and the method goes on to start the new receipt.
                                LandaroMessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }

                    // The new guid and MakeNewBon come after printing and invoicing, which all
                    // look up the sale by the old _guidId.
                    _guidId = Guid.NewGuid();
                    MakeNewBon(da);
                }
            }
            else if (_pay_in_or_out)
            {
                _guidId = Guid.NewGuid();
                MakeNewBon(da);
            }
            // Cleared on every path, including when invoice creation failed.
            _pay_in_or_out_id = 0;
            _pay_in_or_out = false;
            _giftCard = false;
        }


        #endregion

        #region public DialogResult DisplayMessage(IWin32Window owner, string boldmessage, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {

        /// <summary>Display a message box with non-standard buttons and icons</summary>
        /// <param name="owner">Dialog owner</param>
        /// <param name="boldmessage">The bold message text</param>
        /// <param name="message">The non-bold message text</param>
        /// <param name="caption">The dialog title</param>
        /// <param name="buttons">A MessageBoxButtons constant</param>
        /// <param name="icon">A MessageBoxIcon constant</param>
        /// <param name="defaultButton">A MessageBoxDefaultButton constant</param>
        /// <returns>A DialogResult value</returns>
        public DialogResult DisplayMessage(IWin32Window owner, string boldmessage, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
            // The using block disposes the info object once ShowMessageBox has returned the user's
            // choice.
            using (UltraMessageBoxInfo info = new UltraMessageBoxInfo()) {
                // Create UltraMessageBoxInfo object and set properties to create the message box
                info.Caption = caption;
                info.Buttons = buttons;
                info.Icon = icon;
                info.DefaultButton = defaultButton;
                // Sounds and the help button are turned off, and the box width is held between 300
                // and 700.
                info.EnableSounds = Infragistics.Win.DefaultableBoolean.False;
                info.MaximumWidth = 700;
                info.MinimumWidth = 300;
                info.Owner = owner;
                info.Style = MessageBoxStyle.Standard;
                // The bold text goes into the formatted header, and the footer is left empty.
                info.HeaderFormatted = boldmessage;
                info.FooterFormatted = "";
                info.ShowHelpButton = Infragistics.Win.DefaultableBoolean.False;

                // Return message box result
                return ultraMessageBoxManager1.ShowMessageBox(info);
            }
        }

        #endregion
        #region	private void DeleteKey_Pressed()

        /// <summary>
        /// Removes the active line from the receipt after the user confirms, and keeps group
        /// discounts consistent with what remains. Totals and payments are recalculated afterwards,
        /// and all payments are cleared because the sum has changed.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            bool Kortet_Fundet = true;
            bool DiscountUsed = false;
            int DiscountGroupId = 0;
            // Shows the ItemDesc of the active grid row, so a row must be active. Nothing happens
            // if the user answers No.
            if (LandaroMessageBox.Show("Ønsker du at fjerne vare [ " + GridItems.ActiveRow.Cells["ItemDesc"].Value.ToString() + " ] fra listen ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The line is taken from _bsPosLines.Current, and its position in the PosLine
                // table is the index DoDelete uses. This relies on the binding source's current
                // item being the grid's active row.
                DataRow row = ((DataRowView)_bsPosLines.Current).Row;
                int index = _dsPos.Tables["PosLine"].Rows.IndexOf(row);

                if (Kortet_Fundet)
                {
                    DiscountUsed = false;
                    // Values are read through ToString and TryParse, so DBNull or unparsable text
                    // counts as false or 0.
                    bool.TryParse((string)_dsPos.Tables["PosLine"].Rows[index]["DiscountUsed"].ToString(), out DiscountUsed);
                    DiscountGroupId = 0;
                    int.TryParse((string)_dsPos.Tables["PosLine"].Rows[index]["DiscountGroupId"].ToString(), out DiscountGroupId);
                    // Removing a line that took part in a group discount cancels that discount on
                    // every line of the same group.
                    if (DiscountUsed && DiscountGroupId > 0)
                    {
                        //Der ændres alle linjer med samme DiscountGroupId
                        int iLoop = 0;
                        // iLoop moves in step with the foreach, so Rows[iLoop] is the same row as
                        // dr. It is also the index passed to DoUpdate.
                        foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                        {
                            bool DiscountUsed2 = false;
                            bool.TryParse((string)_dsPos.Tables["PosLine"].Rows[iLoop]["DiscountUsed"].ToString(), out DiscountUsed2);
                            int DiscountGroupId2 = 0;
                            int.TryParse((string)_dsPos.Tables["PosLine"].Rows[iLoop]["DiscountGroupId"].ToString(), out DiscountGroupId2);
                            if (DiscountUsed2 && DiscountGroupId2 == DiscountGroupId)
                            {
                                dr["DiscountUsed"] = false;
                                // new decimal(0, 0, 0, false, 2) is zero with a scale of two, that
                                // is 0.00, and it is used throughout for cleared amounts.
                                dr["ItemDicountProcent"] = new decimal(0, 0, 0, false, 2);
                                dr["ItemDicountAmount"] = new decimal(0, 0, 0, false, 2);

                                //Opdatere total på linjen
                                decimal ItemQuantity = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse((string)dr["ItemQuantity"].ToString(), out ItemQuantity);
                                decimal ItemPrice = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse((string)dr["ItemPrice"].ToString(), out ItemPrice);
                                decimal ItemDicountProcent = new decimal(0, 0, 0, false, 2);

                                try
                                {
                                    decimal ItemAmountTmp = new decimal(0, 0, 0, false, 2);
                                    decimal ItemDicountAmount = new decimal(0, 0, 0, false, 2);
                                    ItemAmountTmp = Math.Round(ItemQuantity * ItemPrice, 2, MidpointRounding.AwayFromZero);
                                    // ItemDicountProcent is still zero here, so this branch is
                                    // skipped and the line amount becomes quantity × price,
                                    // rounded away from zero to two decimals. For example, 3 ×
                                    // 19.95 gives 59.85.
                                    if (ItemDicountProcent > new decimal(0, 0, 0, false, 2))
                                    {
                                        ItemDicountAmount = Math.Round(ItemAmountTmp / new decimal(100, 0, 0, false, 0) * ItemDicountProcent, 2, MidpointRounding.AwayFromZero);
                                        ItemAmountTmp = Math.Round(ItemAmountTmp - ItemDicountAmount, 2, MidpointRounding.AwayFromZero);
                                    }
                                    dr["ItemPrice"] = ItemPrice;
                                    dr["ItemDicountProcent"] = ItemDicountProcent;
                                    dr["ItemDicountAmount"] = ItemDicountAmount;
                                    dr["ItemAmount"] = ItemAmountTmp;
                                    dr["ItemAmountVal"] = ItemAmountTmp;
                                }
                                catch
                                { }

                                // Opdatere PosLine
                                _bsPosLines.EndEdit();
                                _dsPos.Tables["PosLine"].AcceptChanges();
                                // Each reset line is written at once by its position and matched
                                // on Id, LineNumber and Company.
                                ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], iLoop, 0, false, "Id|LineNumber|Company");
                            }
                            iLoop++;
                        }
                    }

                    // The line is deleted in the database by its index and key columns. Only a
                    // result of 1 goes on to remove the grid row and search discounts again.
                    if (ToolLib.DbFunctionsAll.DoDelete(_dsPos.Tables["PosLine"], index, "Company|Id|LineNumber") == 1)
                    {
                        // Slet den aktive række 
                        GridItems.ActiveRow.Delete(false);
                        // Delete(false) removes the grid row without asking. AcceptChanges on the
                        // dataset then commits the removal, so the row positions used below refer
                        // to the remaining lines.
                        _dsPos.AcceptChanges();

                        // Rabatsøgning

                        Int32 DiscountGroupId2221 = -1;
                        decimal AntalRabRecord = new decimal(0, 0, 0, false, 2);

                        bool DiscountUsed2211 = false;
                        // Holds the positions of the lines gathered for one discount attempt, in
                        // the IndexNo column.
                        DataTable dtLineCounter22 = CreateTableToLineCounter();
                        // The group discount search runs only when the license and both form
                        // settings allow group-only discounts.
                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && _UsePriceDiscountGroupOnly)
                        {
                            int iLinie = 0;
                            // All
                            foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                            {
                                decimal ItemDicountAmount = new decimal(0, 0, 0, false, 2);
                                decimal ItemDicountProcent = new decimal(0, 0, 0, false, 2);
                                decimal ItemAmount = new decimal(0, 0, 0, false, 2);
                                decimal ItemQuantity = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse((string)dr["ItemQuantity"].ToString(), out ItemQuantity);
                                //---------
                                DiscountGroupId2221 = 0;
                                int.TryParse((string)dr["DiscountGroupId"].ToString(), out DiscountGroupId2221);
                                DiscountUsed2211 = false;
                                bool.TryParse((string)dr["DiscountUsed"].ToString(), out DiscountUsed2211);
                                AntalRabRecord = new decimal(0, 0, 0, false, 2);
                                dtLineCounter22.Rows.Clear();
                                //---
                                if (DiscountGroupId2221 > 0 && ItemQuantity > new decimal(0, 0, 0, false, 2) && !DiscountUsed2211)
                                {

                                    // Starte talleren igen
                                    DataRow dr55 = dtLineCounter22.NewRow();
                                    // The starting line's own position goes first, so a match
                                    // needs at least one more line to reach two entries.
                                    dr55["IndexNo"] = iLinie;
                                    dtLineCounter22.Rows.Add(dr55);
                                    dtLineCounter22.AcceptChanges();
                                    int LineNoTmp = 0;
                                    int.TryParse((string)dr["LineNumber"].ToString(), out LineNoTmp);
                                    AntalRabRecord = ItemQuantity;

                                    int iLinieProcent = 0;
                                    foreach (DataRow dr2 in _dsPos.Tables["PosLine"].Rows)
                                    {
                                        int LineNoTmp2 = 0;
                                        int.TryParse((string)dr2["LineNumber"].ToString(), out LineNoTmp2);
                                        // Only lines whose LineNumber is after the starting line's
                                        // are candidates, and their DiscountUsed flag is not
                                        // checked.
                                        if (LineNoTmp2 > LineNoTmp)
                                        {
                                            decimal AntalRabRecord2 = new decimal(0, 0, 0, false, 2);
                                            decimal.TryParse((string)dr2["ItemQuantity"].ToString(), out AntalRabRecord2);
                                            int DiscountGroupId222 = -1;
                                            int.TryParse((string)dr2["DiscountGroupId"].ToString(), out DiscountGroupId222);

                                            if (AntalRabRecord2 > new decimal(0, 0, 0, false, 2) && DiscountGroupId222 == DiscountGroupId2221)
                                            {
                                                // Starte talleren igen
                                                dr55 = dtLineCounter22.NewRow();
                                                dr55["IndexNo"] = iLinieProcent;
                                                dtLineCounter22.Rows.Add(dr55);
                                                dtLineCounter22.AcceptChanges();

                                                ItemDicountAmount = new decimal(0, 0, 0, false, 2);
                                                ItemDicountProcent = new decimal(0, 0, 0, false, 2);
                                                ItemAmount = new decimal(0, 0, 0, false, 2);
                                                //antal + antalrabrecord
                                                AntalRabRecord = AntalRabRecord + AntalRabRecord2;
                                                // The lookup for the customer, currency and group
                                                // returns the discount amount, item amount and
                                                // percent through ref for the combined quantity.
                                                ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, AntalRabRecord, GlobalVar.ActiveStdValuta, DiscountGroupId2221, ref ItemDicountAmount, ref ItemAmount, ref ItemDicountProcent);
                                                // The first positive amount ends the collection, and
                                                // both the starting line and the last added line are
                                                // marked as discounted.
                                                if (ItemDicountAmount > new decimal(0, 0, 0, false, 2))
                                                {
                                                    dr2["DiscountUsed"] = true;
                                                    // Opdatere grid med den nye verdi                      
                                                    dr["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].EndInit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    break;
                                                }
                                            }
                                        }
                                        // Counts every row, including skipped ones, so
                                        // iLinieProcent always equals the row's position in the
                                        // table.
                                        iLinieProcent++;
                                    }

                                }
                                //Opdater alle i samme gruppe med rabatten
                                iLinie++;
                                // The group's lines are updated only when at least one more line
                                // joined and the last lookup gave a non-zero amount.
                                if (dtLineCounter22.Rows.Count > 1 && ItemDicountAmount != new decimal(0, 0, 0, false, 2))
                                {
                                    foreach (DataRow dr44 in dtLineCounter22.Rows)
                                    {
                                        int iPos = -1;
                                        int.TryParse(dr44["IndexNo"].ToString(), out iPos);
                                        if (iPos >= 0)
                                        {
                                            //Opdatere total på linjen
                                            decimal ItemPrice = new decimal(0, 0, 0, false, 2);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemPrice"].ToString(), out ItemPrice);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountProcent"].ToString(), out ItemDicountProcent);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemQuantity"].ToString(), out ItemQuantity);
                                            // With a zero price the division throws. The empty
                                            // catch then leaves that row's fields unchanged, but
                                            // the row is still written below.
                                            try
                                            {
                                                decimal beregnetRabatOmregn = ItemDicountAmount / ItemPrice;
                                                // The returned amount is compared with the unit
                                                // price: percent = 100 − amount / price × 100. For
                                                // example, 80 against a price of 100 gives 20
                                                // percent, and a quantity of 2 then gives 200 − 40 =
                                                // 160.
                                                ItemDicountProcent = new decimal(100, 0, 0, false, 0) - beregnetRabatOmregn * new decimal(100, 0, 0, false, 0);
                                                decimal ItemAmountTmp = new decimal(0, 0, 0, false, 2);
                                                decimal ItemDicountAmount1 = new decimal(0, 0, 0, false, 2);
                                                ItemAmountTmp = Math.Round(ItemQuantity * ItemPrice, 2, MidpointRounding.AwayFromZero);
                                                if (ItemDicountProcent > new decimal(0, 0, 0, false, 2))
                                                {
                                                    ItemDicountAmount1 = Math.Round(ItemAmountTmp / new decimal(100, 0, 0, false, 0) * ItemDicountProcent, 2, MidpointRounding.AwayFromZero);
                                                    ItemAmountTmp = Math.Round(ItemAmountTmp - ItemDicountAmount1, 2, MidpointRounding.AwayFromZero);
                                                }
                                                _dsPos.Tables["PosLine"].Rows[iPos]["DiscountUsed"] = true;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountProcent"] = ItemDicountProcent;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountAmount"] = ItemDicountAmount1;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemAmount"] = ItemAmountTmp;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemAmountVal"] = ItemAmountTmp;
                                            }
                                            catch
                                            { }

                                            // Opdatere PosLine
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            // Each updated line is written by its position and
                                            // matched on Id, LineNumber and Company.
                                            ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], iPos, 0, false, "Id|LineNumber|Company");
                                        }
                                    }
                                }
                            }
                        }

                        // The state is reset so the second pass starts from a fresh counter table.
                        DiscountGroupId2221 = -1;
                        AntalRabRecord = new decimal(0, 0, 0, false, 2);
                        DiscountUsed2211 = false;
                        dtLineCounter22 = CreateTableToLineCounter();
                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && _UsePriceDiscountGroupOnly)
                        {
                            int iLinie = 0;
                            // All
                            foreach (DataRow dr in _dsPos.Tables["PosLine"].Rows)
                            {
                                decimal ItemDicountAmount = new decimal(0, 0, 0, false, 2);
                                decimal ItemDicountProcent = new decimal(0, 0, 0, false, 2);
                                decimal ItemAmount = new decimal(0, 0, 0, false, 2);
                                decimal ItemQuantity = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse((string)dr["ItemQuantity"].ToString(), out ItemQuantity);
                                //---------
                                DiscountGroupId2221 = 0;
                                int.TryParse((string)dr["DiscountGroupId"].ToString(), out DiscountGroupId2221);
                                DiscountUsed2211 = false;
                                bool.TryParse((string)dr["DiscountUsed"].ToString(), out DiscountUsed2211);
                                AntalRabRecord = new decimal(0, 0, 0, false, 2);
                                dtLineCounter22.Rows.Clear();
                                //---
                                if (DiscountGroupId2221 > 0 && ItemQuantity < new decimal(0, 0, 0, false, 2) && !DiscountUsed2211)
                                {

                                    // Starte talleren igen
                                    DataRow dr55 = dtLineCounter22.NewRow();
                                    dr55["IndexNo"] = iLinie;
                                    dtLineCounter22.Rows.Add(dr55);
                                    dtLineCounter22.AcceptChanges();
                                    int LineNoTmp = 0;
                                    int.TryParse((string)dr["LineNumber"].ToString(), out LineNoTmp);
                                    AntalRabRecord = ItemQuantity;

                                    int iLinieProcent = 0;
                                    foreach (DataRow dr2 in _dsPos.Tables["PosLine"].Rows)
                                    {
                                        int LineNoTmp2 = 0;
                                        int.TryParse((string)dr2["LineNumber"].ToString(), out LineNoTmp2);
                                        if (LineNoTmp2 > LineNoTmp)
                                        {
                                            decimal AntalRabRecord2 = new decimal(0, 0, 0, false, 2);
                                            decimal.TryParse((string)dr2["ItemQuantity"].ToString(), out AntalRabRecord2);
                                            int DiscountGroupId222 = -1;
                                            int.TryParse((string)dr2["DiscountGroupId"].ToString(), out DiscountGroupId222);

                                            // Only later lines of the same group that also have a
                                            // negative quantity join the group.
                                            if (AntalRabRecord2 < new decimal(0, 0, 0, false, 2) && DiscountGroupId222 == DiscountGroupId2221)
                                            {
                                                // Starte talleren igen
                                                dr55 = dtLineCounter22.NewRow();
                                                dr55["IndexNo"] = iLinieProcent;
                                                dtLineCounter22.Rows.Add(dr55);
                                                dtLineCounter22.AcceptChanges();

                                                ItemDicountAmount = new decimal(0, 0, 0, false, 2);
                                                ItemDicountProcent = new decimal(0, 0, 0, false, 2);
                                                ItemAmount = new decimal(0, 0, 0, false, 2);
                                                //antal + antalrabrecord
                                                AntalRabRecord = AntalRabRecord + AntalRabRecord2;
                                                // The summed quantity is negative, so it is flipped
                                                // before the lookup. For example, −1 and −2 give −3,
                                                // which is looked up as 3.
                                                ItemCustDiscount.GetFromDiscountGroupOnly("", _debitorToFak, AntalRabRecord * decimal.MinusOne, GlobalVar.ActiveStdValuta, DiscountGroupId2221, ref ItemDicountAmount, ref ItemAmount, ref ItemDicountProcent);
                                                if (ItemDicountAmount > new decimal(0, 0, 0, false, 2))
                                                {
                                                    dr2["DiscountUsed"] = true;
                                                    // Opdatere grid med den nye verdi                      
                                                    dr["DiscountUsed"] = true;
                                                    _dsPos.Tables["PosLine"].EndInit();
                                                    _dsPos.Tables["PosLine"].AcceptChanges();
                                                    break;
                                                }
                                            }
                                        }
                                        iLinieProcent++;
                                    }

                                }
                                //Opdater alle i samme gruppe med rabatten
                                iLinie++;
                                // The same update as in the first pass is applied to the lines
                                // collected from negative quantities.
                                if (dtLineCounter22.Rows.Count > 1 && ItemDicountAmount != new decimal(0, 0, 0, false, 2))
                                {
                                    foreach (DataRow dr44 in dtLineCounter22.Rows)
                                    {
                                        int iPos = -1;
                                        int.TryParse(dr44["IndexNo"].ToString(), out iPos);
                                        if (iPos >= 0)
                                        {
                                            //Opdatere total på linjen
                                            decimal ItemPrice = new decimal(0, 0, 0, false, 2);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemPrice"].ToString(), out ItemPrice);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountProcent"].ToString(), out ItemDicountProcent);
                                            decimal.TryParse((string)_dsPos.Tables["PosLine"].Rows[iPos]["ItemQuantity"].ToString(), out ItemQuantity);
                                            try
                                            {
                                                decimal beregnetRabatOmregn = ItemDicountAmount / ItemPrice;
                                                // The percent is derived the same way as for
                                                // positive lines: 100 minus the returned amount as a
                                                // share of the unit price.
                                                ItemDicountProcent = new decimal(100, 0, 0, false, 0) - beregnetRabatOmregn * new decimal(100, 0, 0, false, 0);
                                                decimal ItemAmountTmp = new decimal(0, 0, 0, false, 2);
                                                decimal ItemDicountAmount1 = new decimal(0, 0, 0, false, 2);
                                                ItemAmountTmp = Math.Round(ItemQuantity * ItemPrice, 2, MidpointRounding.AwayFromZero);
                                                if (ItemDicountProcent > new decimal(0, 0, 0, false, 2))
                                                {
                                                    ItemDicountAmount1 = Math.Round(ItemAmountTmp / new decimal(100, 0, 0, false, 0) * ItemDicountProcent, 2, MidpointRounding.AwayFromZero);
                                                    ItemAmountTmp = Math.Round(ItemAmountTmp - ItemDicountAmount1, 2, MidpointRounding.AwayFromZero);
                                                }
                                                _dsPos.Tables["PosLine"].Rows[iPos]["DiscountUsed"] = true;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountProcent"] = ItemDicountProcent;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemDicountAmount"] = ItemDicountAmount1;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemAmount"] = ItemAmountTmp;
                                                _dsPos.Tables["PosLine"].Rows[iPos]["ItemAmountVal"] = ItemAmountTmp;
                                            }
                                            catch
                                            { }

                                            // Opdatere PosLine
                                            _bsPosLines.EndEdit();
                                            _dsPos.Tables["PosLine"].AcceptChanges();
                                            ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosLine"], iPos, 0, false, "Id|LineNumber|Company");
                                        }
                                    }
                                }
                            }
                        }

                        // Opdatere totalerne
                        UpdateFormTotal();

                        // Fjerner eventuelle betalinger
                        UpdatePayKart(0);

                        // Teste at der er linjer i grid
                        ClearItem();
                    }
                }
                else
                {
                    // Er row blevet slette
                    LandaroMessageBox.Show("Linje med bilag: [ " + GridItems.ActiveRow.Cells[1].Value.ToString() + " ] kunne ikke slettes.\nPrøv igen.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Once the grid has no lines left, the receipt is no longer treated as a pay-in or
                // pay-out.
                if (GridItems.Rows.Count == 0)
                    _pay_in_or_out = false;
            }

        }

        #endregion
        #region private void timerDisplay_Tick(object sender, EventArgs e)

        /// <summary>
        /// Polls for the customer display window by its title. FindWindow returns 0 while the
        /// window does not exist, so the timer keeps trying until it appears. The timer then sends
        /// "10;" once and switches itself off.
        /// </summary>
        private void timerDisplay_Tick(object sender, EventArgs e)
        {
            // Prøver med en timer
            if (_useDisplay)
            {
                int wth = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (wth != 0)
                {
                    SendArgs(new IntPtr(wth), "10;");
                    // Display Clear sendes og displayed klares 
                    // Derefter stoppes timeren
                    timerDisplay.Enabled = false;
                }
            }
        }
        #endregion
        #region protected override void Dispose(bool disposing)

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components created by the designer are disposed only on an explicit Dispose, not
            // from a finalizer.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region	private void tbAntal_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Any change to the quantity recalculates the item line being entered.
        /// </summary>
        private void tbAntal_ValueChanged(object sender, EventArgs e)
        {
                CalculateItem();              
        }

        #endregion
        #region	private void tbPris_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// A price change also recalculates the line, including its discount.
        /// </summary>
        private void tbPris_ValueChanged(object sender, EventArgs e)
        {
                // Total safit item (sammen med rabat submidt)
                CalculateItem();
        }

        #endregion
        #region private void tbRabatProcent_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// A change to the discount percent recalculates the line's amount in the same way as
        /// quantity and price changes.
        /// </summary>
        private void tbRabatProcent_ValueChanged(object sender, EventArgs e)
        {
                CalculateItem();
        }

        #endregion
    }
}
