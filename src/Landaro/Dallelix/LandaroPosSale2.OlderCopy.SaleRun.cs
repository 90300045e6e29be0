/*
 * Drives entry of one point-of-sale line and the completion of a sale. Focus handlers record the
 * active field in _fieldFocus and recalculate the line through CalculateItem. The Enter key moves
 * focus from item number to quantity, price, discount percent, discount amount and finally the F3
 * button. buBetaling_Click shows a payment dialog on copies of the three POS tables and, on OK,
 * calls SaleRun. SaleRun takes a receipt number, prints a receipt or opens the cash drawer, may
 * issue a gift card, creates an invoice through CreateFakturaPos in a tracked transaction, can
 * book it at once, and then starts a new receipt with a fresh _guidId.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Landaro.DAL;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.BusinessLogic;

using Landaro.Functions;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;

using SplashScreen;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSale2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Marks the item-number field as active (index 1) and selects its text so the next
        /// keystroke replaces it.
        /// </summary>
        private void tbVareNo_Enter(System.Object sender, System.EventArgs e)
        {
            _fieldFocus = 1;
            tbVareNo.SelectAll();
        }

        /// <summary>
        /// Recalculates the line each time focus leaves the item field. An exception from
        /// CalculateItem is logged under a timestamp stripped of '/', ' ' and ':' and then
        /// swallowed, so the focus change still completes.
        /// </summary>
        private void tbVareNo_Leave(object sender, EventArgs e)
        {
            try
            {
                CalculateItem();
            }
            catch (Exception fe)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs tbVareNo_Leave (#CalculateItem)", fe, "");
            }
        }

        /// <summary>
        /// When the quantity field gets focus, the item field is overwritten with VareNr from the
        /// first row of _dtVare, if there is one. With _DirectSaleF3 set and a nonzero price and
        /// quantity, the line is computed and F3 is clicked at once, which skips the remaining
        /// fields.
        /// </summary>
        private void tbAntal_Enter(System.Object sender, System.EventArgs e)
        {
            tbVareNo.SelectAll();

            if (_dtVare.Rows.Count > 0)
            {
                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
            }

            _fieldFocus = 3;
            tbAntal.SelectAll();

            decimal pris = 0.0M;
            // TryParse leaves 0 when the value doesn't parse, so an empty or non-numeric price or
            // quantity counts as zero and blocks the direct-sale shortcut.
            decimal.TryParse(tbPris.Value.ToString(), out pris);

            decimal antal = 0.0M;
            decimal.TryParse(tbAntal.Value.ToString(), out antal);

            if (_DirectSaleF3 && pris != 0.00M && antal != 0.00M)
            {
                // Moving focus to buF3 raises this field's Leave handler, which can itself run
                // CalculateItem when the price is positive, before the explicit call and the
                // programmatic click.
                buF3.Focus();
                CalculateItem();
                buF3.PerformClick();
            }

        }

        private void tbAntal_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Recalculates only for a nonzero quantity and a strictly positive price. For example,
        /// quantity -1 at price 50 recalculates, while quantity 2 at price 0 does not.
        /// </summary>
        private void tbAntal_Leave(System.Object sender, System.EventArgs e)
        {
            decimal antal = 0.0M;
            decimal.TryParse(tbAntal.Value.ToString(), out antal);

            decimal pris = 0.0M;
            decimal.TryParse(tbPris.Value.ToString(), out pris);

            if (antal != 0.00M && pris > 0.00M)
            {
                CalculateItem();
            }
        }

        /// <summary>
        /// Marks the price field as active (index 4) and selects its contents.
        /// </summary>
        private void tbPris_Enter(System.Object sender, System.EventArgs e)
        {
            _fieldFocus = 4;
            tbPris.SelectAll();
        }


        /// <summary>
        /// Enter (char 13) on a non-empty price moves on to the discount percent field. Setting
        /// Handled keeps the control from processing the key any further.
        /// </summary>
        private void tbPris_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && tbPris.Text != "")
            {
                tbRabatProcent.Focus();
                tbRabatProcent.SelectAll();

                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike tbAntal_Leave, this checks the raw text rather than the parsed values, so a typed
        /// price of 0 still triggers CalculateItem.
        /// </summary>
        private void tbPris_Leave(System.Object sender, System.EventArgs e)
        {
            if (tbAntal.Text != "" && tbPris.Text != "")
            {
                CalculateItem();
            }
        }

        /// <summary>
        /// Marks the discount percent field as active (index 5).
        /// </summary>
        private void tbRabatProcent_Enter(System.Object sender, System.EventArgs e)
        {
            _fieldFocus = 5;
            tbRabatProcent.SelectAll();
        }


        /// <summary>
        /// Whether Enter advances to the discount amount field depends on the price text being
        /// non-empty; the percent field itself may be empty.
        /// </summary>
        private void tbRabatProcent_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13 && tbPris.Text != "")
            {
                tbRabatBelob.Focus();
                tbRabatBelob.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Skips recalculation only when the percent text is exactly "0"; any other text, including
        /// an empty field, still recalculates once quantity and price are filled.
        /// </summary>
        private void tbRabatProcent_Leave(System.Object sender, System.EventArgs e)
        {
            if (tbAntal.Text != "" && tbPris.Text != "" && tbRabatProcent.Text != "0")
            {
                CalculateItem();
            }
        }

        /// <summary>
        /// Index 6 and the _discountAmountHasFocus flag mark the discount amount field; the flag
        /// stays true until Leave clears it.
        /// </summary>
        private void tbRabatBelob_Enter(System.Object sender, System.EventArgs e)
        {
            _fieldFocus = 6;
            _discountAmountHasFocus = true;
            tbRabatBelob.SelectAll();
        }

        private void tbRabatBelob_ValueChanged(System.Object sender, System.EventArgs e)
        {
            if (_discountAmountHasFocus)
            {
            }
        }

        /// <summary>
        /// CalculateItemDicountAmount runs before the flag is cleared, so the flag still reads true
        /// during that calculation.
        /// </summary>
        private void tbRabatBelob_Leave(System.Object sender, System.EventArgs e)
        {
            CalculateItemDicountAmount();
            _discountAmountHasFocus = false;
        }

        /// <summary>
        /// Enter sets index 8 and hands focus to buF3, which ends the field sequence at the F3
        /// button. The key is marked handled.
        /// </summary>
        private void tbRabatBelob_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                _fieldFocus = 8;
                buF3.Focus();

                if (tbTotalBelob.Text != "0")
                {
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Scans PosPayLine in the shared dataset and stops at the first row whose PayType,
        /// lower-cased, equals "kontant". An empty table returns false.
        /// </summary>
        private bool TjekKontantInPayed()
        {
            bool ind = false;

            foreach (DataRow dr in _dsPos.Tables["PosPayLine"].Rows)
            {
                if (dr["PayType"].ToString().ToLower() == "kontant")
                {
                    ind = true;
                    break;
                }
            }
            return ind;
        }

        /// <summary>
        /// Returns true as soon as one payment line has any other PayType, so a mix of "kontant"
        /// and other lines makes both checks true. A DBNull PayType becomes an empty string and
        /// therefore counts as other.
        /// </summary>
        private bool TjekOtherInPayed()
        {
            bool ind = false;

            foreach (DataRow dr in _dsPos.Tables["PosPayLine"].Rows)
            {
                if (dr["PayType"].ToString().ToLower() != "kontant")
                {
                    ind = true;
                    break;
                }
            }
            return ind;
        }

        /// <summary>
        /// Writes _rb into AmountRounded of the first "kontant" payment line, commits the edits and
        /// persists the row at index n through DoUpdate, keyed on "Id|LineNumber". n counts the
        /// rows visited, so on a match it is that line's index. The return value says whether a
        /// match was found; DoUpdate's result stays in outVal.
        /// </summary>
        private bool UpdateAfrundning(decimal _rb)
        {
            bool ind = false;

            int n = -1;
            foreach (DataRow dr in _dsPos.Tables["PosPayLine"].Rows)
            {
                n = n + 1;
                if (dr["PayType"].ToString().ToLower() == "kontant")
                {
                    dr["AmountRounded"] = _rb;
                    ind = true;
                    break;
                }
            }

            // EndEdit pushes any pending edit from the binding source into the table before
            // AcceptChanges marks every row in _dsPos as unchanged.
            _bsPosPayLines.EndEdit();
            _dsPos.AcceptChanges();

            int outVal = 0;
            outVal = ToolLib.DbFunctionsAll.DoUpdate(_dsPos.Tables["PosPayLine"], n, 0, true, "Id|LineNumber");

            return ind;
        }

        private bool MakeAfrundning(decimal _rb)
        {
            bool ind = false;

            return ind;
        }

        private bool MakeKontanktUd(decimal _rb)
        {
            bool ind = false;

            return ind;
        }


        /// <summary>
        /// Shows a small wait form and loads inventory settings for the active company and user.
        /// Each PosLine is copied into an invoice-line table, then CreateInvoiceFromDebitor runs
        /// inside a tracked transaction. On success it stores the new invoice number in
        /// _NewTempBilagFaktura, and FakHvd_id holds the invoice header id that SaleRun later
        /// books.
        /// </summary>
        private bool CreateFakturaPos(string _nextBonNumber)
        {
            bool ind = false;

            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            // Places the wait form 10 px from the left and 60 px above the bottom of
            // GlobalVar.MyMaxScreenHeigth. For example, a height of 1080 and a form height of 100
            // give y = 920.
            _runWaitForm.Location = (Point)new Size(10, GlobalVar.MyMaxScreenHeigth - _runWaitForm.Height - 60);
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 0);

            _runWaitForm.settext1("Opretter Posfaktura.", 10);

            // The settings must be loaded before the loop, because their default_location is
            // copied into every invoice line.
            Landaro.Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            DataTable _dtFakturaLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            // Only the main line table gets SaleLineId, so each invoice line keeps the Id of the
            // POS line it came from. The advance-line table is created with the same layout and
            // left empty.
            _dtFakturaLines.Columns.Add("SaleLineId");
            DataTable _dtFakturaAvanceLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
            _dtFakturaAvanceLines.Clear();
            _dtFakturaAvanceLines.AcceptChanges();

            // Each POS line maps item number, description, quantity, price and discount percent.
            // LineType is 0, avance and list_price are zero and came_from is "POS". AcceptChanges
            // after each Add leaves every row unchanged.
            foreach (DataRow drr in _dsPos.Tables["PosLine"].Rows)
            {
                DataRow _dr = _dtFakturaLines.NewRow();

                _dr["VareNr"] = drr["ItemNumber"].ToString();
                _dr["LineType"] = (int)0;
                _dr["Tekst"] = drr["ItemDesc"];
                _dr["Antal"] = drr["ItemQuantity"];
                _dr["Pris"] = drr["ItemPrice"];
                _dr["RabatPct"] = drr["ItemDicountProcent"];
                _dr["avance"] = 0.00M;
                _dr["list_price"] = 0.00M;
                _dr["note"] = "";
                _dr["came_from"] = "POS";
                _dr["location_id"] = Landaro.Parameters.inventory_settings.default_location;
                _dr["SaleLineId"] = drr["Id"];

                _dtFakturaLines.Rows.Add(_dr);
                _dtFakturaLines.AcceptChanges();
            }

            int newInvNo = 0;
            FakHvd_id = 0;
            
            // Opens the tracked transaction whose adapter and connection from GlobalVar are passed
            // to the call. A true result commits, a false result rolls back, and an exception
            // rolls back and is rethrown to the caller after the wait form closes.
            SqlTracking.StartTrackingOpen();
            try
            {
            // The receipt number is parsed with int.Parse, so a non-numeric value throws and lands
            // in the rollback branch. The receipt-level discount percent _bundrabatProcent goes
            // along with the Kasse origin.
            if (GlobalFunctionsFunc.CreateInvoiceFromDebitor((int)4, out newInvNo, _dtDebitorToFak, _dtFakturaAvanceLines, _dtFakturaLines, FakturaCreatedFrom.Kasse, int.Parse(_nextBonNumber), this._bundrabatProcent, SqlConnectTranactionsType.SqlConn, out FakHvd_id, GlobalVar.sqlTransactiontrackingSqlDataAdapter, GlobalVar.sqlTransactiontrackingConnection))
            {
                SqlTracking.CommitTransAction();

                _NewTempBilagFaktura = newInvNo.ToString();
                ind = true;
            }
            else
            {
                SqlTracking.RollBackTracking();
                ind = false;
            }
            }
            catch
            {
                SqlTracking.RollBackTracking();
                throw;
            }
            finally
            {
                // The wait form is closed on success, on failure and when an exception escapes.
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            return ind;
        }

        /// <summary>
        /// Sends a string to another window with WM_COPYDATA, using a block from LocalAlloc. cbData
        /// reserves two bytes per UTF-16 char plus room for one more char, so "abc" gives 8 bytes
        /// of which 6 are copied. SendMessage does not return until the target has handled the
        /// message, so the struct's Dispose in finally runs only afterwards. The method always
        /// returns true when no exception escapes.
        /// </summary>
        public static bool SendArgs(IntPtr targetHWnd, string args)
        {
            Win32.CopyDataStruct cds = new Win32.CopyDataStruct();

            try
            {
                cds.cbData = (args.Length + 1) * 2;
                cds.lpData = Win32.LocalAlloc(0x0040, cds.cbData);
                Marshal.Copy(args.ToCharArray(), 0, cds.lpData, args.Length);
                cds.dwData = (IntPtr)1;

                Win32.SendMessage(targetHWnd, Win32.WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                cds.Dispose();
            }

            return true;
        }

        /// <summary>
        /// _rb is the helper's rounded total minus the raw total; for example, if the helper
        /// returns 123.50 for 123.30, _rb is 0.20. _continue is set to true before it is tested, so
        /// the main block always runs.
        /// </summary>
        private void SaleRun(SqlDataAdapter da, SqlConnection cn)
        {
            bool _continue = false;

            decimal rawBelob = (decimal)_dsPos.Tables["PosKart"].Rows[0]["AmountTotal"];
            decimal _roundNo = 0.50M;
            decimal _resB = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(rawBelob, _roundNo);
            decimal _rb = 0.00M;
            _rb = _resB - rawBelob;

            _continue = true;

            if (_continue)
            {
                // Draws the next receipt number from the "PosBon" series. It is passed to
                // UpdatePayKartAll and later, as text, to CreateFakturaPos as the receipt number.
                int _newId = Landaro.DAL.DBPosFunc.Bilag_Next_No("PosBon");

                // Cleared here; only a successful CreateFakturaPos sets it again.
                _NewTempBilagFaktura = "";

                UpdatePayKartAll(_newId);

                // The printing branch prints the receipt on _defaultBonPrinter, and only a true
                // print result leads to a gift card and a reload of the last-sale header. The
                // other branch reloads the header first, then opens the cash drawer, and only a
                // true drawer result leads to a gift card.
                if (_PrintBonDirect)
                {
                    string _reportname = "PosReceipt";
                    string _language_code = "dk";
                    string _nyprint = "";

                    report_detail sddta = new report_detail(null, _reportname, null, null, null, "dk", _nyprint, da);

                    sddta.report_default_printer = _defaultBonPrinter;

                    if (report_print.print_pos_receipt(sddta, _guidId.ToString(), "", _language_code, da))
                    {
                        // _giftCard is cleared before any work, again after printing and again in
                        // the catch, so one sale can issue at most one card whatever fails.
                        if (_giftCard)
                        {
                            _giftCard = false;
                            int PosGiftCardNo = -1;

                            // A non-positive number from the "PosGaveKort"/"Salg" series means no
                            // card is created.
                            PosGiftCardNo = BookingFuncs.NummerSerie_Next_No("PosGaveKort", "Salg");
                            if (PosGiftCardNo > 0)
                            {
                                try
                                {
                                    // Fetched with id 0 and cleared, so only the table's columns
                                    // are used for the new row.
                                    DataTable _dtPosGiftCard = DBPosFunc.GetPosGiftCardById(0);
                                    _dtPosGiftCard.Clear();

                                    DataRow _drPosGiftCard = _dtPosGiftCard.NewRow();

                                    _drPosGiftCard["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    _drPosGiftCard["GiftCardNo"] = PosGiftCardNo;
                                    _drPosGiftCard["GiftCardDate"] = DateTime.Today;
                                    // The card is valid one year from today. Start and current
                                    // amounts are both the unrounded sale total, so a 250.00 sale
                                    // gives a 250.00 card valid until the same date next year.
                                    _drPosGiftCard["ValidToDate"] = DateTime.Today.AddYears(1);
                                    _drPosGiftCard["LastTransDate"] = DBNull.Value;
                                    _drPosGiftCard["StartAmount"] = rawBelob;
                                    _drPosGiftCard["AmountNow"] = rawBelob;
                                    _drPosGiftCard["UserName"] = _medarbejderName;
                                    _drPosGiftCard["UserPosId"] = _medarbejderId;
                                    _drPosGiftCard["KasseNo"] = _kasseNummerUsedInt;

                                    _dtPosGiftCard.Rows.Add(_drPosGiftCard);
                                    _dtPosGiftCard.AcceptChanges();

                                    ToolLib.DbFunctionsAll.DoInsert(_dtPosGiftCard);

                                    _reportname = "PosGiftCard";
                                    _language_code = "dk";
                                    _nyprint = "";

                                    sddta = new report_detail(null, _reportname, null, null, null, "dk", _nyprint, da);

                                    sddta.report_default_printer = _defaultBonPrinter;

                                    if (report_print.print_pos_gift_card(sddta, _guidId.ToString(), "", _language_code, PosGiftCardNo.ToString(), da))
                                    {
                                    }

                                    _giftCard = false;
                                }
                                catch (Exception ex)
                                {
                                    _giftCard = false;
                                    System.Windows.Forms.MessageBox.Show("Gavekort nr. " + PosGiftCardNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                        }

                        // Reloads the header of the sale just completed into _dtPosKartSidsteSalg.
                        _dtPosKartSidsteSalg = db_pos_func.GetPosKartForId(_guidId.ToString(), da);
                    }
                }
                else
                {
                    _dtPosKartSidsteSalg = db_pos_func.GetPosKartForId(_guidId.ToString(), da);

                    string _reportname = "PosCashDrawerOpen";
                    string _language_code = "dk";
                    string _nyprint = "";

                    report_detail sddta = new report_detail(null, _reportname, null, null, null, "dk", _nyprint, da);

                    sddta.report_default_printer = _defaultBonPrinter;

                    if (report_print.print_pos_cash_drawer_open(sddta, _language_code, da))
                    {
                        // Same gift card steps as in the printing branch, reached only after the
                        // drawer-open print returns true.
                        if (_giftCard)
                        {
                            _giftCard = false;
                            int PosGiftCardNo = -1;

                            PosGiftCardNo = BookingFuncs.NummerSerie_Next_No("PosGaveKort", "Salg");
                            if (PosGiftCardNo > 0)
                            {
                                try
                                {
                                    DataTable _dtPosGiftCard = DBPosFunc.GetPosGiftCardById(0);
                                    _dtPosGiftCard.Clear();

                                    DataRow _drPosGiftCard = _dtPosGiftCard.NewRow();

                                    _drPosGiftCard["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    _drPosGiftCard["GiftCardNo"] = PosGiftCardNo;
                                    _drPosGiftCard["GiftCardDate"] = DateTime.Today;
                                    _drPosGiftCard["ValidToDate"] = DateTime.Today.AddYears(1);
                                    _drPosGiftCard["LastTransDate"] = DBNull.Value;
                                    _drPosGiftCard["StartAmount"] = rawBelob;
                                    _drPosGiftCard["AmountNow"] = rawBelob;
                                    _drPosGiftCard["UserName"] = _medarbejderName;
                                    _drPosGiftCard["UserPosId"] = _medarbejderId;
                                    _drPosGiftCard["KasseNo"] = _kasseNummerUsedInt;

                                    _dtPosGiftCard.Rows.Add(_drPosGiftCard);
                                    _dtPosGiftCard.AcceptChanges();

                                    ToolLib.DbFunctionsAll.DoInsert(_dtPosGiftCard);

                                    _reportname = "PosGiftCard";
                                    _language_code = "dk";
                                    _nyprint = "";

                                    sddta = new report_detail(null, _reportname, null, null, null, "dk", _nyprint, da);

                                    sddta.report_default_printer = _defaultBonPrinter;

                                    if (report_print.print_pos_gift_card(sddta, _guidId.ToString(), "", _language_code, PosGiftCardNo.ToString(), da))
                                    {
                                    }

                                    _giftCard = false;
                                }
                                catch (Exception ex)
                                {
                                    _giftCard = false;
                                    System.Windows.Forms.MessageBox.Show("Gavekort nr. " + PosGiftCardNo.ToString() + " kunne ikke oprettes eller udskrives!\n\n" + ex.Message, "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                }

                // The stopwatch runs only for _TestRun, where the invoice creation time is shown
                // in a message box before timing resumes.
                Stopwatch sw = new Stopwatch();

                if (_TestRun)
                    sw.Start();

                // Pay-in or pay-out sessions skip invoicing and booking entirely and just start a
                // new receipt.
                if (!_pay_in_or_out)
                {
                    // If invoice creation returns false, no new receipt is started and _guidId
                    // keeps the current receipt.
                    if (CreateFakturaPos(_newId.ToString()))
                    {
                        if (_TestRun)
                        {
                            sw.Stop();
                            TimeSpan ts = sw.Elapsed;
                            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                            MessageBox.Show("RunTime (Opret faktura fra POS) " + elapsedTime);
                            sw.Start();
                        }

                        // The invoice is booked right away unless the settings defer booking to
                        // the daily cash statements.
                        if (!Landaro.Parameters.pos_settings.wait_to_book_invoice_with_daily_cash_statements)
                        {
                            // bilagstype is set to Kasse just before the switch, so the switch
                            // here always takes the Kasse case.
                            bilagstype = (int)FakturaCreatedFrom.Kasse;
                            OkToBook = true;

                            // If SysKladdeBookAllowedSales fails, a message is shown and booking
                            // is skipped, but a new receipt is still started below.
                            if (!BookingFuncs.SysKladdeBookAllowedSales(true, da))
                            {
                                OkToBook = false;
                                System.Windows.Forms.MessageBox.Show("Fejl i systemkladde, kontakt forhandler", "Fejl", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }

                            if (OkToBook)
                            {
                                switch (bilagstype)
                                {
                                    case (int)FakturaCreatedFrom.Kasse:
                                        {
                                            BogfBilagsNr = 0;
                                            // _trackingOpen records whether the transaction still
                                            // needs a rollback. It is set false right after
                                            // commit, so a later exception during stock updates
                                            // does not roll back booked work.
                                            bool _trackingOpen = false;

                                            try
                                            {
                                                // DoCalclctime is a local false, so its timing code
                                                // never runs.
                                                bool DoCalclctime = false;

                                                if (DoCalclctime)
                                                    sw.Start();

                                                SqlTracking.StartTrackingOpen();
                                                _trackingOpen = true;

                                                // BogfBilagsNr was just set to 0, so a number is
                                                // always drawn here from the "Faktura"/"Salg" series
                                                // while the transaction is open.
                                                if (!(BogfBilagsNr > 0))
                                                    BogfBilagsNr = BookingFuncs.NummerSerie_Next_No_TA("Faktura", "Salg");

                                                BookingFuncs bkfnks = new BookingFuncs();

                                                string _errors = "";

                                                // A non-positive number rolls back the transaction
                                                // and reports it.
                                                if (BogfBilagsNr > 0)
                                                {
                                                    DataTable _dtLin = new DataTable();
                                                    int _bilagType = bilagstype;
                                                    int errorCount = 0;

                                                    _errors = "";

                                                    // Books invoice FakHvd_id on the tracked adapter and
                                                    // connection, gathering error text and count by ref.
                                                    // The invoice itself was already committed by
                                                    // CreateFakturaPos in its own transaction, so a
                                                    // booking failure leaves it created but not booked.
                                                    if (bkfnks.BogførSalgsFaktura_one_conn(ref _bilagType, BogfBilagsNr, FakHvd_id, true, false, true, ref _dtLin, null, ref errorCount, ref _errors, 0, GlobalVar.sqlTransactiontrackingSqlDataAdapter, GlobalVar.sqlTransactiontrackingConnection))                            
                                                    {
                                                        SqlTracking.CommitTransAction();
                                                        _trackingOpen = false;

                                                        // After commit, the invoice lines are reloaded
                                                        // through the normal adapter and sorted by VareNr so
                                                        // equal item numbers sit together. _varenr_before
                                                        // then makes each distinct item update only once:
                                                        // lines A, B, A sort to A, A, B and update A and B
                                                        // once each.
                                                        DataTable _dtFaklin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(this.FakHvd_id, da);
                                                        _dtFaklin = Landaro.BusinessLogic.BookingFuncs.resort(_dtFaklin, "VareNr", "ASC");


                                                        string _varenr_before = "";
                                                        foreach (DataRow dr in _dtFaklin.Rows)
                                                        {
                                                            FakturaLineTypes _lineType = FakturaLineTypes.Almindlig;
                                                            int _linje_type = -1;
                                                            // TryParse writes 0 on failure, not the -1 set
                                                            // above, so an unparsable LinieType becomes line
                                                            // type 0.
                                                            int.TryParse(dr["LinieType"].ToString(), out _linje_type);
                                                            _lineType = (FakturaLineTypes)_linje_type;

                                                            if (_lineType == FakturaLineTypes.Almindlig)
                                                            {
                                                                string _varenr = "";
                                                                _varenr = dr["VareNr"].ToString();

                                                                if (_varenr != _varenr_before)
                                                                {
                                                                    _varenr_before = _varenr;

                                                                    Lagerkoder _lager_kode = Lagerkoder.IngenLager;

                                                                    int _lagerkode = -1;
                                                                    // The same holds for Lagerkode: text that doesn't
                                                                    // parse becomes 0, not -1.
                                                                    int.TryParse(dr["Lagerkode"].ToString(), out _lagerkode);
                                                                    _lager_kode = (Lagerkoder)_lagerkode;

                                                                    // Only Lagerstyret and Indkøbsforslagsstyret items
                                                                    // have their inventory sums rebuilt from inventory
                                                                    // transactions, using da and cn.
                                                                    if (_lager_kode == Lagerkoder.Lagerstyret || _lager_kode == Lagerkoder.Indkøbsforslagsstyret)
                                                                    {
                                                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(_varenr, da, cn);
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        if (DoCalclctime)
                                                        {
                                                            sw.Stop();
                                                            TimeSpan ts = sw.Elapsed;
                                                            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                            MessageBox.Show("RunTime (Opret faktura fra POS) " + elapsedTime);
                                                            sw.Start();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed booking rolls back the booking
                                                        // transaction and sets the message shown below.
                                                        SqlTracking.RollBackTracking();
                                                        _errors = "Bilaget kunne ikke opdateres. Felj i bogføring!";
                                                    }
                                                }
                                                else
                                                {
                                                    SqlTracking.RollBackTracking();
                                                    _errors = "Bilaget kunne ikke opdateres. Fejl i bilagsnummer!";
                                                }


                                                // Any collected error text is shown once, after the
                                                // commit or rollback has already happened.
                                                if (!String.IsNullOrEmpty(_errors))
                                                    MessageBox.Show(_errors, "Bogfør Salgs Faktura");

                                            }
                                            catch (System.Exception ex)
                                            {
                                                // Rolls back only if the transaction is still open,
                                                // then shows the exception text.
                                                if (_trackingOpen)
                                                    SqlTracking.RollBackTracking();
                                                System.Windows.Forms.MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!\n\n" + ex.Message, "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                            }
                                        }
                                        break;
                                }
                            }
                        }

                        // Starts the next receipt after a created invoice, whether or not booking
                        // ran or succeeded.
                        _guidId = Guid.NewGuid();

                        MakeNewBon(da);
                    }
                }
                else if (_pay_in_or_out)
                {
                    _guidId = Guid.NewGuid();

                    MakeNewBon(da);
                }
            }

            // The pay-in/out state and gift card flag are reset on every path through SaleRun.
            _pay_in_or_out_id = 0;
            _pay_in_or_out = false;
            _giftCard = false;
        }

        /// <summary>
        /// Does nothing while the employee login panel is visible, except that _giftCard is always
        /// cleared at the end. Receipt discounts are reset, then the total and the summed line
        /// discounts are read. The payment dialog's result then leads to a sale, to deleting the
        /// payment lines, or to discarding the receipt.
        /// </summary>
        private void buBetaling_Click(System.Object sender, System.EventArgs e)
        {
            if (!this.paMedArbejderLogin.Visible)
            {
                _bundrabatBelob = 0.00M;
                _bundrabatProcent = 0.00M;

                decimal _total = 0.00M;
                decimal.TryParse(tbTotalBelobSalg.Value.ToString(), out _total);
                decimal _dicountAmount = 0.00M;
                // The column sum is turned into text and parsed back; a failed parse leaves the
                // discount at 0.
                decimal.TryParse(SumCollunmInDataTable("ItemDicountAmount", _dsPos.Tables["PosLine"]).ToString(), out _dicountAmount);

                // The dialog gets copies of tables 0, 1 and 2, so its edits don't reach _dsPos
                // directly.
                if (_total != 0.00M && this._dsPos.Tables["PosLine"].Rows.Count > 0)
                {
                    Shared_forms.NorroNixShow fPaSho = new Shared_forms.NorroNixShow(AllowZero);
                    fPaSho._dtPayKart = _dsPos.Tables[0].Copy();
                    fPaSho._dtPosLines = _dsPos.Tables[1].Copy();
                    fPaSho._dtPosPayLines = _dsPos.Tables[2].Copy();
                    fPaSho._linjeRabatBelob = _dicountAmount;
                    fPaSho._useDisplay = this._useDisplay;

                    DialogResult dr = fPaSho.ShowDialog();

                    // The receipt discounts are read back before Dispose and whatever the dialog
                    // result; CreateFakturaPos later uses the percent.
                    _bundrabatBelob = fPaSho._bundrabatBelob;
                    _bundrabatProcent = fPaSho._bundrabatProcent;

                    fPaSho.Dispose();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        // One db_conn supplies the adapter and connection for the whole
                        // MakeNewBon, UpdatePayKart(0), SaleRun sequence and is released when the
                        // block ends.
                        using (db_conn c = new db_conn(this.Name))
                        {
                            MakeNewBon(c.da);
                            UpdatePayKart(0);
                            SaleRun(c.da, c.cn);
                            tbTotalBelobSalg.Value = 0.00M;

                            _bundrabatBelob = 0.00M;
                            _bundrabatProcent = 0.00M;

                            ResetMedarbejderLogin();
                        }
                    }
                    else if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel deletes only the payment lines of the current receipt, found by
                        // its PosKart Id; the sale lines stay.
                        GlobalFunctionsFunc.DeletePosPayLine(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                    }
                    else if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        // No discards the receipt when there is exactly one header row: it is
                        // deleted, a new receipt is started and both totals are zeroed.
                        this._fieldFocus = 500;

                        if (!this.paMedArbejderLogin.Visible)
                        {
                            if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                            {
                                using (db_conn c = new db_conn(this.Name))
                                {
                                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                    this._guidId = Guid.NewGuid();

                                    MakeNewBon(c.da);

                                    this.tbTotalBelob.Value = 0.00M;
                                    this.tbTotalBelobSalg.Value = 0.00M;
                                }
                            }

                            ResetMedarbejderLogin();
                            this.tbDisplay.Text = "";
                        }
                        else if (this.paMedArbejderLogin.Visible)
                        {
                            this.lMedarbejderFindesIkke.Visible = true;
                            this.tbDisplay.Text = "";
                        }
                    }
                }
                else if (_total == 0.00M && this._dsPos.Tables["PosLine"].Rows.Count > 0)
                {
                    Shared_forms.NorroNixShow fPaSho = new Shared_forms.NorroNixShow(AllowZero);
                    fPaSho._dtPayKart = _dsPos.Tables[0].Copy();
                    fPaSho._dtPosLines = _dsPos.Tables[1].Copy();
                    fPaSho._dtPosPayLines = _dsPos.Tables[2].Copy();

                    DialogResult dr = fPaSho.ShowDialog();

                    fPaSho.Dispose();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        using (db_conn c = new db_conn(this.Name))
                        {
                            MakeNewBon(c.da);
                            UpdatePayKart(0);
                            SaleRun(c.da, c.cn);

                            tbTotalBelobSalg.Value = 0.00M;

                            ResetMedarbejderLogin();
                        }
                    }
                    else if (dr == System.Windows.Forms.DialogResult.Cancel)
                    {
                        GlobalFunctionsFunc.DeletePosPayLine(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                    }
                    else if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        this._fieldFocus = 500;

                        if (!this.paMedArbejderLogin.Visible)
                        {
                            if (this._dsPos.Tables["PosKart"].Rows.Count == 1)
                            {
                                using (db_conn c = new db_conn(this.Name))
                                {
                                    GlobalFunctionsFunc.DeletePosBon(_dsPos.Tables["PosKart"].Rows[0]["Id"].ToString());
                                    this._guidId = Guid.NewGuid();

                                    MakeNewBon(c.da);

                                    this.tbTotalBelob.Value = 0.00M;
                                    this.tbTotalBelobSalg.Value = 0.00M;
                                }
                            }

                            ResetMedarbejderLogin();
                            this.tbDisplay.Text = "";
                        }
                        else if (this.paMedArbejderLogin.Visible)
                        {
                            this.lMedarbejderFindesIkke.Visible = true;
                            this.tbDisplay.Text = "";
                        }
                    }
                }
                else if (_total == 0.00M && this._dsPos.Tables["PosLine"].Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Der skal laves linjer, før betaling kan foretages!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Der skal laves linjer, før betaling kan foretages!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }

            _giftCard = false;
        }

        /// <summary>
        /// Return, with at least one item found in _dtVare, recalculates and moves to quantity.
        /// SuppressKeyPress stops the matching KeyPress, so no character reaches the field; without
        /// a found item the key is processed normally.
        /// </summary>
        private void tbVareNo_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!paMedArbejderLogin.Visible)
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return) && (_dtVare.Rows.Count > 0))
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;

                    CalculateItem();

                    tbAntal.Focus();
                    tbAntal.SelectAll();
                }
            }
        }

        /// <summary>
        /// Return with a nonzero quantity applies price-book discounts when the module is licensed,
        /// _UsePriceDiscount is set and group-only mode is off, then moves to the price field.
        /// </summary>
        private void tbAntal_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!paMedArbejderLogin.Visible)
            {
                if ((e.KeyCode == System.Windows.Forms.Keys.Return) && (Convert.ToDouble(tbAntal.Value.ToString()) != 0.0))
                {
                    if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                    {
                        decimal _outPrice = 0.00M;
                        decimal _outAmount = 0.00M;
                        decimal _outProcent = 0.00M;
                        decimal _inAntal = 0.00M;
                        decimal.TryParse(tbAntal.Value.ToString(), out _inAntal);

                        decimal _inPrice = 0.00M;
                        decimal.TryParse(tbPris.Value.ToString(), out _inPrice);

                        using (db_conn t = new db_conn(this.Name))
                        {
                            // Looks up the customer's special price, discount amount and discount
                            // percent for the item, quantity and standard currency; all three come
                            // back by ref.
                            ItemCustDiscount.GetFromDiscount(tbVareNo.Text, _debitorToFak, _inAntal, GlobalVar.ActiveStdValuta, ref _outPrice, ref _outAmount, ref _outProcent, t.da);
                        }

                        // With a positive price, a positive amount and _calc_discount_to_procent
                        // set, the amount turns into extra percent: price 200 with amount 20 adds
                        // 10%. Otherwise the price is lowered by the amount, so a negative amount
                        // raises it: 200 with -20 gives 220.
                        if (_outAmount != 0.00M)
                        {
                            if (_inPrice > 0.00M)
                            {
                                if (_inPrice > (_inPrice - _outAmount) && _calc_discount_to_procent)
                                {
                                    decimal calc_new_discount_procent = (_outAmount / _inPrice) * 100.00M;
                                    _outProcent = _outProcent + calc_new_discount_procent;
                                }
                                else
                                    tbPris.Value = _inPrice - _outAmount;
                            }
                        }

                        // A special price below the entered price, with _calc_discount_to_procent
                        // set, becomes a percent of the original entered price: 200 against 150
                        // adds 25%. Otherwise the special price replaces the price.
                        if (_outPrice != 0.00M)
                        {
                            decimal diff = 0.00M;

                            if (_outPrice < _inPrice && _calc_discount_to_procent)
                            {
                                diff = _inPrice - _outPrice;
                                decimal calc_new_discount_procent = (diff / _inPrice) * 100.00M;
                                _outProcent = _outProcent + calc_new_discount_procent;
                            }
                            else
                                tbPris.Value = _outPrice;
                        }

                        decimal _curProcent = 0.00M;
                        decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out _curProcent);

                        // The looked-up percent is written only when the field is currently zero,
                        // so a percent already entered stays.
                        if (_curProcent == 0.00M && _outProcent != 0.00M)
                        {
                            tbRabatProcent.Value = _outProcent;
                        }

                        // In master status the three looked-up values are shown for checking.
                        if (GlobalVar.MasterInfo.MasterStatus)
                        {
                            MessageBox.Show("Efterrabat = Pris:" + _outPrice.ToString() + " Beløb:" + _outAmount.ToString() + " Procent:" + _outProcent.ToString());
                        }
                    }

                    e.SuppressKeyPress = true;
                    e.Handled = true;

                    tbPris.Focus();
                    tbPris.SelectAll();
                }
            }
        }

        /// <summary>
        /// Clears the current line unless the employee login panel is visible.
        /// </summary>
        private void buCancelLine_Click(System.Object sender, System.EventArgs e)
        {
            if (!paMedArbejderLogin.Visible)
            {
                ClearItem();
            }
        }

    }

}
