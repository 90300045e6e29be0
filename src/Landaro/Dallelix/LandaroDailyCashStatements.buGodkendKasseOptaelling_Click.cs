/*
 * Approves a register count once the login panel is hidden. The handler clears the shared static
 * totals, reads them again from the form's numeric controls and saves them as one count row in
 * _dtPosCounted: row 0 is updated when it exists, otherwise a new row is inserted. Without finance
 * it then copies _EndCashBalance into MorgenBeholdning on _dtPosKasseKart. With finance it first
 * creates a journal under a new guid, reserves one voucher number from BilagsNummerSerie and posts
 * the turnover, rounding, difference, bank, pay-in/out and payment-type lines, and it skips the
 * MorgenBeholdning copy when _BookedForced is set. All writes run between
 * BookingFuncs.StartTracking and either CommitTransAction or RollBackTracking, and a bool flag
 * that the first failure clears skips every later step. On success the register is unlocked, a
 * print is offered and the form closes; on failure an error box appears and the form stays open.
 */
namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the count on screen for register _kasseNummerUsedInt and the date in
        /// cbDatoForStatement. Its inputs come from the form controls and from instance fields that
        /// must already be set: the operator (_medarbejderName, _medarbejderId) and the loaded
        /// _dtPosCounted and _dtPosKasseKart tables. In finance mode it also needs kasseKonto,
        /// bankkonto, the plus and minus difference accounts and the rows of _dtBetalType. It
        /// returns nothing; its results are the tracked database work, a message box and, on
        /// success, the closed form.
        /// </summary>
        private void buGodkendKasseOptaelling_Click(object sender, System.EventArgs e)
        {
            // The approval runs only while paMedArbejderLogin is hidden. A click while the panel
            // is visible falls through and does nothing, with no message.
            if (!this.paMedArbejderLogin.Visible)
            {
                System.Data.DataTable dataTable = new System.Data.DataTable();
                // The date is taken by formatting the picker value and parsing it back with the
                // current culture. This line is outside every try block, so a value that fails to
                // parse leaves the handler before any tracked work starts.
                System.DateTime d = System.DateTime.Parse(this.cbDatoForStatement.Value.ToString());
                System.DateTime dateTime = d;
                // dateTime and dateTime2 bound the POS query further down: from d to exactly one
                // day later. With d at midnight, the window covers that whole calendar day.
                System.DateTime dateTime2 = d.AddDays(1.0);
                // These totals are static, so every instance of this form shares them and they
                // keep their values after the form closes. Clearing them first means a field that
                // has not been read again yet holds zero, not a figure from an earlier count.
                LandaroDailyCashStatements._CoinCountString = "";
                LandaroDailyCashStatements._StartCashBalance = 0.00m;
                LandaroDailyCashStatements._CountOfDay = 0.00m;
                LandaroDailyCashStatements._SaleOfDay = 0.00m;
                LandaroDailyCashStatements._EndCashBalance = 0.00m;
                LandaroDailyCashStatements._CardSale = 0.00m;
                LandaroDailyCashStatements._CardSaleOther = 0.00m;
                LandaroDailyCashStatements._CashSale = 0.00m;
                LandaroDailyCashStatements._CashInBank = 0.00m;
                LandaroDailyCashStatements._CashDiff = 0.00m;
                LandaroDailyCashStatements._PennyDiff = 0.00m;
                LandaroDailyCashStatements._CoinCountString = "";
                LandaroDailyCashStatements._CashPayOut = 0.00m;
                LandaroDailyCashStatements._CashPayIn = 0.00m;
                // Non-finance path: only the count row and the register's MorgenBeholdning are
                // written, and no journal is created. Every way out of this block returns, so the
                // finance check below is reached only when _financeUsedBit is true.
                if (!this._financeUsedBit)
                {
                    try
                    {
                        // Starts the tracked work that ends in CommitTransAction or
                        // RollBackTracking below. Because the call is inside the try, the catch
                        // still calls RollBackTracking if it throws.
                        Landaro.BusinessLogic.BookingFuncs.StartTracking();
                        // flag starts true and is cleared by the first write that throws. Each
                        // later step checks it, so one failure skips everything after it and leads
                        // to the rollback at the end of the block.
                        bool flag = true;
                        LandaroDailyCashStatements._StartCashBalance = 0.00m;
                        // decimal.TryParse sets the out field to zero when the text does not
                        // parse, so an empty or non-numeric control is stored as 0 and does not
                        // stop the approval. Parsing uses the current culture's number format.
                        decimal.TryParse(this.tbMorgenBeholdning.Value.ToString(), out LandaroDailyCashStatements._StartCashBalance);
                        LandaroDailyCashStatements._CountOfDay = 0.00m;
                        decimal.TryParse(this.tbBelobOptael.Value.ToString(), out LandaroDailyCashStatements._CountOfDay);
                        LandaroDailyCashStatements._SaleOfDay = 0.00m;
                        decimal.TryParse(this.tbDagsSalgVare.Value.ToString(), out LandaroDailyCashStatements._SaleOfDay);
                        LandaroDailyCashStatements._EndCashBalance = 0.00m;
                        decimal.TryParse(this.tbAftenBeholdning.Value.ToString(), out LandaroDailyCashStatements._EndCashBalance);
                        LandaroDailyCashStatements._CardSale = 0.00m;
                        // tbOptaelDagSalgBank feeds _CardSale and tbOptaelDagSalgAndre feeds
                        // _CardSaleOther. The finance path also uses these two controls as the
                        // gates for its payment-type lines.
                        decimal.TryParse(this.tbOptaelDagSalgBank.Value.ToString(), out LandaroDailyCashStatements._CardSale);
                        LandaroDailyCashStatements._CardSaleOther = 0.00m;
                        decimal.TryParse(this.tbOptaelDagSalgAndre.Value.ToString(), out LandaroDailyCashStatements._CardSaleOther);
                        LandaroDailyCashStatements._CashSale = 0.00m;
                        decimal.TryParse(this.tbOptaelDagSalg.Value.ToString(), out LandaroDailyCashStatements._CashSale);
                        LandaroDailyCashStatements._CashInBank = 0.00m;
                        decimal.TryParse(this.tbIndsaetBank.Value.ToString(), out LandaroDailyCashStatements._CashInBank);
                        LandaroDailyCashStatements._CashDiff = 0.00m;
                        decimal.TryParse(this.tbOptaelBelobDiff.Value.ToString(), out LandaroDailyCashStatements._CashDiff);
                        LandaroDailyCashStatements._PennyDiff = 0.00m;
                        decimal.TryParse(this.tbOptaelOreAfrund.Value.ToString(), out LandaroDailyCashStatements._PennyDiff);
                        LandaroDailyCashStatements._CashPayOut = 0.00m;
                        // tbTurnOverOut and tbTurnOverIn are stored in the CashOut and CashIn
                        // columns of the count row.
                        decimal.TryParse(this.tbTurnOverOut.Value.ToString(), out LandaroDailyCashStatements._CashPayOut);
                        LandaroDailyCashStatements._CashPayIn = 0.00m;
                        decimal.TryParse(this.tbTurnOverIn.Value.ToString(), out LandaroDailyCashStatements._CashPayIn);
                        // The string returned by MakeCountString is stored in the CoinCount column
                        // of the count row.
                        LandaroDailyCashStatements._CoinCountString = this.MakeCountString();
                        if (flag)
                        {
                            // When _dtPosCounted already holds rows, only row 0 is overwritten and
                            // updated, and any further rows are left untouched. When it is empty,
                            // a new row is built and inserted.
                            if (this._dtPosCounted.Rows.Count > 0)
                            {
                                try
                                {
                                    // Every column is rewritten, including Company, date, register
                                    // and operator, so the stored row matches the current screen
                                    // and not the values that were loaded.
                                    this._dtPosCounted.Rows[0]["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    this._dtPosCounted.Rows[0]["CountDate"] = d;
                                    this._dtPosCounted.Rows[0]["KasseNo"] = this._kasseNummerUsedInt;
                                    this._dtPosCounted.Rows[0]["UserName"] = this._medarbejderName;
                                    this._dtPosCounted.Rows[0]["UserPosId"] = this._medarbejderId;
                                    this._dtPosCounted.Rows[0]["StartCashBalance"] = LandaroDailyCashStatements._StartCashBalance;
                                    this._dtPosCounted.Rows[0]["CountOfDay"] = LandaroDailyCashStatements._CountOfDay;
                                    this._dtPosCounted.Rows[0]["EndCashBalance"] = LandaroDailyCashStatements._EndCashBalance;
                                    this._dtPosCounted.Rows[0]["SaleOfDay"] = LandaroDailyCashStatements._SaleOfDay;
                                    this._dtPosCounted.Rows[0]["CardSale"] = LandaroDailyCashStatements._CardSale;
                                    this._dtPosCounted.Rows[0]["CashSale"] = LandaroDailyCashStatements._CashSale;
                                    this._dtPosCounted.Rows[0]["CashInBank"] = LandaroDailyCashStatements._CashInBank;
                                    this._dtPosCounted.Rows[0]["CashDiff"] = LandaroDailyCashStatements._CashDiff;
                                    this._dtPosCounted.Rows[0]["PennyDiff"] = LandaroDailyCashStatements._PennyDiff;
                                    this._dtPosCounted.Rows[0]["CoinCount"] = LandaroDailyCashStatements._CoinCountString;
                                    this._dtPosCounted.Rows[0]["UseFinance"] = this._financeUsedBit;
                                    // No journal exists without finance, so KasseKladdeId_tmp is 0
                                    // and unique_guid_tmp is an empty string. The finance path
                                    // stores the journal id and guid in these columns.
                                    this._dtPosCounted.Rows[0]["KasseKladdeId_tmp"] = 0;
                                    this._dtPosCounted.Rows[0]["unique_guid_tmp"] = "";
                                    this._dtPosCounted.Rows[0]["CardSaleOther"] = LandaroDailyCashStatements._CardSaleOther;
                                    this._dtPosCounted.Rows[0]["CashIn"] = LandaroDailyCashStatements._CashPayIn;
                                    this._dtPosCounted.Rows[0]["CashOut"] = LandaroDailyCashStatements._CashPayOut;
                                    this._dtPosCounted.AcceptChanges();
                                    // Passes the shared tracking connection and
                                    // GlobalVar.Transaction, the same pair that every write in
                                    // this method passes.
                                    ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosCounted, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                    flag = true;
                                }
                                catch
                                {
                                    // Any exception from the column writes or from DoUpdateTA,
                                    // such as a missing column, is swallowed here and only clears
                                    // flag. The exception text is never shown.
                                    flag = false;
                                }
                                // The register row is written only after the count row succeeded,
                                // so a failed count never changes MorgenBeholdning.
                                if (flag)
                                {
                                    try
                                    {
                                        // Copies _EndCashBalance, read from tbAftenBeholdning,
                                        // into MorgenBeholdning of the first _dtPosKasseKart row.
                                        // If that table has no rows, Rows[0] throws, flag is
                                        // cleared and the whole approval rolls back.
                                        this._dtPosKasseKart.Rows[0]["MorgenBeholdning"] = LandaroDailyCashStatements._EndCashBalance;
                                        this._dtPosKasseKart.AcceptChanges();
                                        ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosKasseKart, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                        flag = true;
                                    }
                                    catch
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            else if (this._dtPosCounted.Rows.Count == 0)
                            {
                                try
                                {
                                    // Insert case: the new row gets the same values as the update
                                    // case. Rows.Add runs before DoInsertTA, so if the insert
                                    // throws, the row stays in the in-memory table and a later
                                    // click takes the update branch.
                                    System.Data.DataRow dataRow = this._dtPosCounted.NewRow();
                                    dataRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    dataRow["CountDate"] = d;
                                    dataRow["KasseNo"] = this._kasseNummerUsedInt;
                                    dataRow["UserName"] = this._medarbejderName;
                                    dataRow["UserPosId"] = this._medarbejderId;
                                    dataRow["StartCashBalance"] = LandaroDailyCashStatements._StartCashBalance;
                                    dataRow["CountOfDay"] = LandaroDailyCashStatements._CountOfDay;
                                    dataRow["EndCashBalance"] = LandaroDailyCashStatements._EndCashBalance;
                                    dataRow["SaleOfDay"] = LandaroDailyCashStatements._SaleOfDay;
                                    dataRow["CardSale"] = LandaroDailyCashStatements._CardSale;
                                    dataRow["CashSale"] = LandaroDailyCashStatements._CashSale;
                                    dataRow["CashInBank"] = LandaroDailyCashStatements._CashInBank;
                                    dataRow["CashDiff"] = LandaroDailyCashStatements._CashDiff;
                                    dataRow["PennyDiff"] = LandaroDailyCashStatements._PennyDiff;
                                    dataRow["CoinCount"] = LandaroDailyCashStatements._CoinCountString;
                                    dataRow["UseFinance"] = this._financeUsedBit;
                                    dataRow["KasseKladdeId_tmp"] = 0;
                                    dataRow["unique_guid_tmp"] = "";
                                    dataRow["CardSaleOther"] = LandaroDailyCashStatements._CardSaleOther;
                                    dataRow["CashIn"] = LandaroDailyCashStatements._CashPayIn;
                                    dataRow["CashOut"] = LandaroDailyCashStatements._CashPayOut;
                                    this._dtPosCounted.Rows.Add(dataRow);
                                    this._dtPosCounted.AcceptChanges();
                                    // Unlike DoUpdateTA, DoInsertTA takes no key column name. It
                                    // gets the same connection and transaction objects.
                                    ToolLib.DbFunctionsAll.DoInsertTA(this._dtPosCounted, 0, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                    flag = true;
                                }
                                catch
                                {
                                    flag = false;
                                }
                                if (flag)
                                {
                                    try
                                    {
                                        // Same register update as in the update case, reached only
                                        // after a successful insert.
                                        this._dtPosKasseKart.Rows[0]["MorgenBeholdning"] = LandaroDailyCashStatements._EndCashBalance;
                                        this._dtPosKasseKart.AcceptChanges();
                                        ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosKasseKart, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                        flag = true;
                                    }
                                    catch
                                    {
                                        flag = false;
                                    }
                                }
                            }
                        }
                        // Success path: commit first, then release the register lock, then offer
                        // printing. The count is stored and the register unlocked whatever the
                        // print step does.
                        if (flag)
                        {
                            Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                            Landaro.DAL.DBPosFunc dbposFunc = new Landaro.DAL.DBPosFunc();
                            // LockOnLockKasse(false, ...) is called for this register only on
                            // success. The failure paths below leave its lock state unchanged.
                            dbposFunc.LockOnLockKasse(false, this._kasseNummerUsedInt);
                            // Only a Yes answer prints; No still closes the form below.
                            if (Landaro.Utilities.MessageBoxLandaro.Show("Kasseoptælling " + this._kasseNummerUsedInt.ToString() + " er godkendt!", "Vil du udskrive en kasseoptælling?", "www.pos-vendor.example", "Kasseoptælling kan genudskrives!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                            {
                                string culture = "dk";
                                Landaro.Reports.ReportDetail reportDetail = new Landaro.Reports.ReportDetail(null, "PosCount", null, null, null, culture);
                                Landaro.Reports.ReportEditor reportEditor = new Landaro.Reports.ReportEditor(false, true, 6, false, "", "System");
                                try
                                {
                                    // Prints the count for date d and this register on
                                    // _defaultBonPrinter. The bool result is ignored and any
                                    // exception is swallowed, so a printer problem can neither
                                    // undo the committed count nor keep the form open.
                                    if (reportEditor.PrintPosCounted("", this._defaultBonPrinter, "", d, this._kasseNummerUsedInt))
                                    {
                                    }
                                }
                                catch
                                {
                                }
                            }
                            // Success closes the form with DialogResult.Cancel. The failure paths
                            // below return without closing it.
                            base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                            base.Close();
                            return;
                        }
                        // Reached when flag was cleared. The tracked work is rolled back and the
                        // register lock is left as it was, so the user can correct the inputs and
                        // click again.
                        Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                        System.Windows.Forms.MessageBox.Show("Kasseoptælling skal godkendelse fejlede!", "www.pos-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    catch
                    {
                        // Catches what escapes the inner handlers, for example an exception from
                        // StartTracking, from MakeCountString or from a control whose Value is
                        // null. Here the message is shown before the rollback, the reverse of the
                        // order in the path above.
                        System.Windows.Forms.MessageBox.Show("Kasseoptælling skal fejlede!", "www.pos-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                        return;
                    }
                }
                // Finance path. The guid, journal settings and voucher series are prepared first,
                // and nothing is written until StartTracking inside the try below.
                if (this._financeUsedBit)
                {
                    // flag2 plays the same role as flag: each step runs only while it is true, and
                    // the first failure clears it, skipping all later lines and the count row. num
                    // will hold the reserved voucher number that every line of this journal
                    // shares.
                    bool flag2 = true;
                    int num = 0;
                    // A new guid is made on each click. It is stored as unique_guid_tmp on the
                    // journal and again on the count row, so both records carry the same value.
                    System.Guid guid = System.Guid.NewGuid();
                    Landaro.Utilities.LandaroKasseKladde landaroKasseKladde = new Landaro.Utilities.LandaroKasseKladde();
                    landaroKasseKladde.InUse = false;
                    landaroKasseKladde.Keep = false;
                    // The journal name joins the register number with the statement date in the
                    // current culture's short date format. The date is parsed again from the
                    // picker, which gives the same value as d.
                    landaroKasseKladde.Kladddenavn = "POS kladde (Kasse " + this._kasseNummerUsedInt.ToString() + ") " + System.DateTime.Parse(this.cbDatoForStatement.Value.ToString()).ToShortDateString();
                    // LastBookedDate is the machine's current date, while every line below is
                    // dated d, the statement date. The two differ when an earlier day is approved.
                    landaroKasseKladde.LastBookedDate = System.DateTime.Today;
                    landaroKasseKladde.MKonto = null;
                    landaroKasseKladde.MType = null;
                    // BilagsNummerSerie names the voucher series used both here and in the number
                    // reservation below.
                    landaroKasseKladde.NummerSerieName = BilagsNummerSerie;
                    landaroKasseKladde.Standing = false;
                    landaroKasseKladde.UdligningerPopup = false;
                    landaroKasseKladde.Username = "";
                    landaroKasseKladde.Auto_F5 = false;
                    landaroKasseKladde.external_annex_col = false;
                    landaroKasseKladde.unique_guid_tmp = guid.ToString();
                    landaroKasseKladde.Auto_F5_MKonto = false;
                    // flag2 is still true at this point, so this block always runs. The journal
                    // object has been filled but not saved yet.
                    if (flag2)
                    {
                        // One BookingFuncs instance creates the journal, reserves the number and
                        // posts every line. landaroKasseKladdePost is replaced with a new object
                        // before each line, so no field carries over from the previous line.
                        Landaro.BusinessLogic.BookingFuncs bookingFuncs = new Landaro.BusinessLogic.BookingFuncs();
                        Landaro.Utilities.LandaroKasseKladdePost landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                        // Reads the form totals again, as the non-finance path does. These values
                        // feed the count row written at the end, while several journal lines below
                        // read their controls again with Convert.ToDecimal.
                        LandaroDailyCashStatements._StartCashBalance = 0.00m;
                        decimal.TryParse(this.tbMorgenBeholdning.Value.ToString(), out LandaroDailyCashStatements._StartCashBalance);
                        LandaroDailyCashStatements._CountOfDay = 0.00m;
                        decimal.TryParse(this.tbBelobOptael.Value.ToString(), out LandaroDailyCashStatements._CountOfDay);
                        LandaroDailyCashStatements._SaleOfDay = 0.00m;
                        decimal.TryParse(this.tbDagsSalgVare.Value.ToString(), out LandaroDailyCashStatements._SaleOfDay);
                        LandaroDailyCashStatements._EndCashBalance = 0.00m;
                        decimal.TryParse(this.tbAftenBeholdning.Value.ToString(), out LandaroDailyCashStatements._EndCashBalance);
                        LandaroDailyCashStatements._CardSale = 0.00m;
                        decimal.TryParse(this.tbOptaelDagSalgBank.Value.ToString(), out LandaroDailyCashStatements._CardSale);
                        LandaroDailyCashStatements._CardSaleOther = 0.00m;
                        decimal.TryParse(this.tbOptaelDagSalgAndre.Value.ToString(), out LandaroDailyCashStatements._CardSaleOther);
                        LandaroDailyCashStatements._CashSale = 0.00m;
                        decimal.TryParse(this.tbOptaelDagSalg.Value.ToString(), out LandaroDailyCashStatements._CashSale);
                        LandaroDailyCashStatements._CashInBank = 0.00m;
                        decimal.TryParse(this.tbIndsaetBank.Value.ToString(), out LandaroDailyCashStatements._CashInBank);
                        LandaroDailyCashStatements._CashDiff = 0.00m;
                        decimal.TryParse(this.tbOptaelBelobDiff.Value.ToString(), out LandaroDailyCashStatements._CashDiff);
                        LandaroDailyCashStatements._CashPayOut = 0.00m;
                        decimal.TryParse(this.tbTurnOverOut.Value.ToString(), out LandaroDailyCashStatements._CashPayOut);
                        // Fetches the POS rows between dateTime and dateTime2 with the argument 1;
                        // the pay-in/pay-out loop below reads BonSalesType and AmountTotal from
                        // them. The call runs before StartTracking and outside the try, so an
                        // exception from it is not handled by the catch below.
                        dataTable = Landaro.DAL.DBPosFunc.GetPosKartForToday(dateTime, dateTime2, 1);
                        LandaroDailyCashStatements._CashPayIn = 0.00m;
                        decimal.TryParse(this.tbTurnOverIn.Value.ToString(), out LandaroDailyCashStatements._CashPayIn);
                        LandaroDailyCashStatements._PennyDiff = 0.00m;
                        decimal.TryParse(this.tbOptaelOreAfrund.Value.ToString(), out LandaroDailyCashStatements._PennyDiff);
                        LandaroDailyCashStatements._CoinCountString = this.MakeCountString();
                        try
                        {
                            // Tracked work starts here and covers everything from journal creation
                            // to the count row.
                            Landaro.BusinessLogic.BookingFuncs.StartTracking();
                            int num2 = 0;
                            // Success needs both a true result and a positive journal id in num2.
                            // num2 becomes KladdeId on every line and is stored as
                            // KasseKladdeId_tmp on the count row.
                            flag2 = bookingFuncs.CreateKasseKladde(landaroKasseKladde, true, out num2) && num2 > 0;
                            if (flag2)
                            {
                                if (num2 > 0)
                                {
                                    // Reads the next voucher number of the series for "Finans" and
                                    // advances the series to num + 1, so all lines share num. For
                                    // example, a series at 1045 gives every line BilagsNr 1045 and
                                    // leaves the series at 1046. A value of zero or less fails the
                                    // approval before any line is posted.
                                    num = Landaro.DAL.DBKasseKladdeFunc.GetNummerSerieBilag(BilagsNummerSerie, "Finans");
                                    if (num > 0)
                                    {
                                        flag2 = bookingFuncs.SetNummerSerieBilag(BilagsNummerSerie, num + 1, "Finans", true);
                                    }
                                    else
                                    {
                                        flag2 = false;
                                    }
                                    if (flag2)
                                    {
                                        landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                        // Turnover line: debtor _debitorToFak (DType "Debitor")
                                        // against kasseKonto, using the negated static
                                        // _turnOverAll, which this method reads but never sets. A
                                        // turnover of 12,500.00 gives Belob, Netto, belobRV and
                                        // nettoRV of -12,500.00. It is the only line with
                                        // post_type "deposit", and it is posted even when the
                                        // turnover is zero.
                                        landaroKasseKladdePost.Belob = LandaroDailyCashStatements._turnOverAll * -1m;
                                        landaroKasseKladdePost.BilagsNr = num;
                                        landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                        landaroKasseKladdePost.Dato = d;
                                        landaroKasseKladdePost.Dim = "";
                                        landaroKasseKladdePost.DKontoNr = this._debitorToFak;
                                        landaroKasseKladdePost.DType = "Debitor";
                                        landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                        landaroKasseKladdePost.KladdeId = num2;
                                        // Every line in this method uses Kurs 100.00, zero Moms,
                                        // an empty MomsKode and GlobalVar.ActiveStdValuta.
                                        landaroKasseKladdePost.Kurs = 100.00m;
                                        landaroKasseKladdePost.Mkonto = kasseKonto;
                                        landaroKasseKladdePost.Moms = 0.00m;
                                        landaroKasseKladdePost.MomsKode = "";
                                        landaroKasseKladdePost.MType = "Finans";
                                        landaroKasseKladdePost.Netto = LandaroDailyCashStatements._turnOverAll * -1m;
                                        landaroKasseKladdePost.Tekst = "Dagens salg kasse" + this._kasseNummerUsedInt.ToString();
                                        landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                        landaroKasseKladdePost.post_type = "deposit";
                                        landaroKasseKladdePost.due_date = d;
                                        landaroKasseKladdePost.belobRV = LandaroDailyCashStatements._turnOverAll * -1m;
                                        landaroKasseKladdePost.nettoRV = LandaroDailyCashStatements._turnOverAll * -1m;
                                        // The bool result of CreateKasseKladdeLinje becomes flag2,
                                        // and false stops all later lines.
                                        flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                    }
                                    if (flag2)
                                    {
                                        // Rounding line. Convert.ToDecimal throws on text that is
                                        // not a number, unlike the TryParse read of the same
                                        // control above, and the outer catch then rolls everything
                                        // back. Zero posts nothing; otherwise the sign chooses the
                                        // account and the amount is negated.
                                        decimal num3 = System.Convert.ToDecimal(this.tbOptaelOreAfrund.Value.ToString());
                                        if (num3 != 0.00m)
                                        {
                                            // Positive rounding goes to KasseOreDiffPlusKonto with
                                            // kasseKonto as DKontoNr: 0.25 is posted as -0.25.
                                            if (num3 > 0.00m)
                                            {
                                                landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                landaroKasseKladdePost.Belob = num3 * -1m;
                                                landaroKasseKladdePost.BilagsNr = num;
                                                landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                landaroKasseKladdePost.Dato = d;
                                                landaroKasseKladdePost.Dim = "";
                                                landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                landaroKasseKladdePost.DType = "Finans";
                                                landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                landaroKasseKladdePost.KladdeId = num2;
                                                landaroKasseKladdePost.Kurs = 100.00m;
                                                landaroKasseKladdePost.Mkonto = this.KasseOreDiffPlusKonto;
                                                landaroKasseKladdePost.Moms = 0.00m;
                                                landaroKasseKladdePost.MomsKode = "";
                                                landaroKasseKladdePost.MType = "Finans";
                                                landaroKasseKladdePost.Netto = num3 * -1m;
                                                landaroKasseKladdePost.Tekst = "Øre diff kasse" + this._kasseNummerUsedInt.ToString();
                                                landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                landaroKasseKladdePost.post_type = "finance";
                                                landaroKasseKladdePost.due_date = d;
                                                landaroKasseKladdePost.belobRV = num3 * -1m;
                                                landaroKasseKladdePost.nettoRV = num3 * -1m;
                                                flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                            }
                                            else if (num3 < 0.00m)
                                            {
                                                // Negative rounding goes to KasseOreDiffMinusKonto:
                                                // -0.25 is posted as +0.25.
                                                landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                landaroKasseKladdePost.Belob = num3 * -1m;
                                                landaroKasseKladdePost.BilagsNr = num;
                                                landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                landaroKasseKladdePost.Dato = d;
                                                landaroKasseKladdePost.Dim = "";
                                                landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                landaroKasseKladdePost.DType = "Finans";
                                                landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                landaroKasseKladdePost.KladdeId = num2;
                                                landaroKasseKladdePost.Kurs = 100.00m;
                                                landaroKasseKladdePost.Mkonto = this.KasseOreDiffMinusKonto;
                                                landaroKasseKladdePost.Moms = 0.00m;
                                                landaroKasseKladdePost.MomsKode = "";
                                                landaroKasseKladdePost.MType = "Finans";
                                                landaroKasseKladdePost.Netto = num3 * -1m;
                                                landaroKasseKladdePost.Tekst = "Øre diff kasse" + this._kasseNummerUsedInt.ToString();
                                                landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                landaroKasseKladdePost.post_type = "finance";
                                                landaroKasseKladdePost.due_date = d;
                                                landaroKasseKladdePost.belobRV = num3 * -1m;
                                                landaroKasseKladdePost.nettoRV = num3 * -1m;
                                                flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                            }
                                        }
                                    }
                                    if (flag2)
                                    {
                                        // Cash difference line, built like the rounding line but
                                        // from tbOptaelBelobDiff. A positive 40.00 goes to
                                        // KasseDiffPlusKonto as -40.00, a negative -40.00 goes to
                                        // KasseDiffMinusKonto as +40.00, and zero posts nothing.
                                        decimal num4 = System.Convert.ToDecimal(this.tbOptaelBelobDiff.Value.ToString());
                                        if (num4 != 0.00m)
                                        {
                                            if (num4 > 0.00m)
                                            {
                                                landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                landaroKasseKladdePost.Belob = num4 * -1m;
                                                landaroKasseKladdePost.BilagsNr = num;
                                                landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                landaroKasseKladdePost.Dato = d;
                                                landaroKasseKladdePost.Dim = "";
                                                landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                landaroKasseKladdePost.DType = "Finans";
                                                landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                landaroKasseKladdePost.KladdeId = num2;
                                                landaroKasseKladdePost.Kurs = 100.00m;
                                                landaroKasseKladdePost.Mkonto = this.KasseDiffPlusKonto;
                                                landaroKasseKladdePost.Moms = 0.00m;
                                                landaroKasseKladdePost.MomsKode = "";
                                                landaroKasseKladdePost.MType = "Finans";
                                                landaroKasseKladdePost.Netto = num4 * -1m;
                                                landaroKasseKladdePost.Tekst = "Diff kasse" + this._kasseNummerUsedInt.ToString();
                                                landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                landaroKasseKladdePost.post_type = "finance";
                                                landaroKasseKladdePost.due_date = d;
                                                landaroKasseKladdePost.belobRV = num4 * -1m;
                                                landaroKasseKladdePost.nettoRV = num4 * -1m;
                                                flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                            }
                                            else if (num4 < 0.00m)
                                            {
                                                landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                landaroKasseKladdePost.Belob = num4 * -1m;
                                                landaroKasseKladdePost.BilagsNr = num;
                                                landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                landaroKasseKladdePost.Dato = d;
                                                landaroKasseKladdePost.Dim = "";
                                                landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                landaroKasseKladdePost.DType = "Finans";
                                                landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                landaroKasseKladdePost.KladdeId = num2;
                                                landaroKasseKladdePost.Kurs = 100.00m;
                                                landaroKasseKladdePost.Mkonto = this.KasseDiffMinusKonto;
                                                landaroKasseKladdePost.Moms = 0.00m;
                                                landaroKasseKladdePost.MomsKode = "";
                                                landaroKasseKladdePost.MType = "Finans";
                                                landaroKasseKladdePost.Netto = num4 * -1m;
                                                landaroKasseKladdePost.Tekst = "Diff kasse" + this._kasseNummerUsedInt.ToString();
                                                landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                landaroKasseKladdePost.post_type = "finance";
                                                landaroKasseKladdePost.due_date = d;
                                                landaroKasseKladdePost.belobRV = num4 * -1m;
                                                landaroKasseKladdePost.nettoRV = num4 * -1m;
                                                flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                            }
                                        }
                                    }
                                    if (flag2)
                                    {
                                        // Bank deposit line: the negated tbIndsaetBank amount,
                                        // with kasseKonto as DKontoNr and bankkonto as Mkonto. For
                                        // example, 5,000.00 is posted as -5,000.00, and zero posts
                                        // nothing.
                                        decimal num5 = System.Convert.ToDecimal(this.tbIndsaetBank.Value.ToString());
                                        if (num5 != 0.00m)
                                        {
                                            landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                            landaroKasseKladdePost.Belob = num5 * -1m;
                                            landaroKasseKladdePost.BilagsNr = num;
                                            landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                            landaroKasseKladdePost.Dato = d;
                                            landaroKasseKladdePost.Dim = "";
                                            landaroKasseKladdePost.DKontoNr = kasseKonto;
                                            landaroKasseKladdePost.DType = "Finans";
                                            landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                            landaroKasseKladdePost.KladdeId = num2;
                                            landaroKasseKladdePost.Kurs = 100.00m;
                                            landaroKasseKladdePost.Mkonto = bankkonto;
                                            landaroKasseKladdePost.Moms = 0.00m;
                                            landaroKasseKladdePost.MomsKode = "";
                                            landaroKasseKladdePost.MType = "Finans";
                                            landaroKasseKladdePost.Netto = num5 * -1m;
                                            landaroKasseKladdePost.Tekst = "KONTANT Indsæt bank kasse" + this._kasseNummerUsedInt.ToString();
                                            landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                            landaroKasseKladdePost.post_type = "finance";
                                            landaroKasseKladdePost.due_date = d;
                                            landaroKasseKladdePost.belobRV = num5 * -1m;
                                            landaroKasseKladdePost.nettoRV = num5 * -1m;
                                            flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                        }
                                    }
                                    // Pay-in and pay-out lines are considered only when one of the
                                    // two form totals is non-zero and the day's POS query returned
                                    // rows. The posted amounts come from the rows, not from those
                                    // totals.
                                    if (flag2 && (LandaroDailyCashStatements._CashPayOut != 0.00m || LandaroDailyCashStatements._CashPayIn != 0.00m) && dataTable.Rows.Count > 0)
                                    {
                                        foreach (System.Data.DataRow dataRow in dataTable.Rows)
                                        {
                                            int num6 = 0;
                                            // Only rows whose BonSalesType parses to 1 are posted.
                                            // A value that does not parse becomes 0, and the row
                                            // is skipped.
                                            int.TryParse(dataRow["BonSalesType"].ToString(), out num6);
                                            if (num6 == 1)
                                            {
                                                string text = "";
                                                decimal num7 = 0.00m;
                                                decimal num8 = 0.00m;
                                                // Unlike the other lines, this amount keeps its
                                                // sign: a row of -200.00 is posted as -200.00 with
                                                // the first text, and +200.00 is posted with the
                                                // second. An AmountTotal that is zero or does not
                                                // parse leaves num7 at zero, and nothing is posted.
                                                decimal.TryParse(dataRow["AmountTotal"].ToString(), out num8);
                                                if (num8 < 0.00m)
                                                {
                                                    num7 = num8;
                                                    text = "UDBETALING fra kasse";
                                                }
                                                else if (num8 > 0.00m)
                                                {
                                                    num7 = num8;
                                                    text = "INDBETALING til kasse";
                                                }
                                                if (num7 != 0.00m)
                                                {
                                                    landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                    landaroKasseKladdePost.Belob = num7;
                                                    landaroKasseKladdePost.BilagsNr = num;
                                                    landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                    landaroKasseKladdePost.Dato = d;
                                                    landaroKasseKladdePost.Dim = "";
                                                    landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                    landaroKasseKladdePost.DType = "Finans";
                                                    landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                    landaroKasseKladdePost.KladdeId = num2;
                                                    landaroKasseKladdePost.Kurs = 100.00m;
                                                    // These lines have an empty Mkonto; only kasseKonto
                                                    // is set, as DKontoNr.
                                                    landaroKasseKladdePost.Mkonto = "";
                                                    landaroKasseKladdePost.Moms = 0.00m;
                                                    landaroKasseKladdePost.MomsKode = "";
                                                    landaroKasseKladdePost.MType = "Finans";
                                                    landaroKasseKladdePost.Netto = num7;
                                                    landaroKasseKladdePost.Tekst = text + this._kasseNummerUsedInt.ToString();
                                                    landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                    landaroKasseKladdePost.post_type = "finance";
                                                    landaroKasseKladdePost.due_date = d;
                                                    landaroKasseKladdePost.belobRV = num7;
                                                    landaroKasseKladdePost.nettoRV = num7;
                                                    // A failed line clears flag2, and no later row is
                                                    // posted once that has happened.
                                                    flag2 = flag2 && bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                                }
                                            }
                                        }
                                    }
                                    if (flag2)
                                    {
                                        // Card lines are posted only when the tbOptaelDagSalgBank
                                        // total is non-zero, but each amount comes from a
                                        // _dtBetalType row. Rows with IsCountType true or a zero
                                        // Amount are skipped, and only rows whose FinansKonto
                                        // equals bankkonto are posted here, each negated against
                                        // bankkonto. A DBNull in IsCountType makes the cast throw,
                                        // and the outer catch rolls back.
                                        decimal num9 = System.Convert.ToDecimal(this.tbOptaelDagSalgBank.Value.ToString());
                                        if (num9 != 0.00m)
                                        {
                                            foreach (System.Data.DataRow dataRow2 in this._dtBetalType.Rows)
                                            {
                                                if (!(bool)dataRow2["IsCountType"])
                                                {
                                                    decimal num10 = System.Convert.ToDecimal(dataRow2["Amount"].ToString());
                                                    string text2 = dataRow2["FinansKonto"].ToString();
                                                    if (num10 != 0.00m && text2 == bankkonto && flag2)
                                                    {
                                                        landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                        landaroKasseKladdePost.Belob = num10 * -1m;
                                                        landaroKasseKladdePost.BilagsNr = num;
                                                        landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                        landaroKasseKladdePost.Dato = d;
                                                        landaroKasseKladdePost.Dim = "";
                                                        landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                        landaroKasseKladdePost.DType = "Finans";
                                                        landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                        landaroKasseKladdePost.KladdeId = num2;
                                                        landaroKasseKladdePost.Kurs = 100.00m;
                                                        landaroKasseKladdePost.Mkonto = bankkonto;
                                                        landaroKasseKladdePost.Moms = 0.00m;
                                                        landaroKasseKladdePost.MomsKode = "";
                                                        landaroKasseKladdePost.MType = "Finans";
                                                        landaroKasseKladdePost.Netto = num10 * -1m;
                                                        // The line text is the row's PayType followed by the
                                                        // register number.
                                                        landaroKasseKladdePost.Tekst = dataRow2["PayType"].ToString() + " kasse" + this._kasseNummerUsedInt.ToString();
                                                        landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                        landaroKasseKladdePost.post_type = "finance";
                                                        landaroKasseKladdePost.due_date = d;
                                                        landaroKasseKladdePost.belobRV = num10 * -1m;
                                                        landaroKasseKladdePost.nettoRV = num10 * -1m;
                                                        flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                                    }
                                                }
                                                // Stops at the first failed line, so no further
                                                // payment types are posted.
                                                if (!flag2)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if (flag2)
                                    {
                                        // Other payment types: the same walk over _dtBetalType,
                                        // gated by tbOptaelDagSalgAndre, posting rows whose
                                        // FinansKonto differs from bankkonto. For example, rows
                                        // (bankkonto, 300.00), (another account, 150.00) and a
                                        // count-type row give -300.00 in the loop above, -150.00
                                        // here and nothing for the count-type row, provided both
                                        // gate totals are non-zero.
                                        decimal num11 = System.Convert.ToDecimal(this.tbOptaelDagSalgAndre.Value.ToString());
                                        if (num11 != 0.00m)
                                        {
                                            foreach (System.Data.DataRow dataRow3 in this._dtBetalType.Rows)
                                            {
                                                if (!(bool)dataRow3["IsCountType"])
                                                {
                                                    decimal num12 = System.Convert.ToDecimal(dataRow3["Amount"].ToString());
                                                    string text3 = dataRow3["FinansKonto"].ToString();
                                                    // flag2 is true on entry to this test, and the break
                                                    // below ends the loop after any failure.
                                                    if (num12 != 0.00m && text3 != bankkonto && flag2)
                                                    {
                                                        landaroKasseKladdePost = new Landaro.Utilities.LandaroKasseKladdePost();
                                                        landaroKasseKladdePost.Belob = num12 * -1m;
                                                        landaroKasseKladdePost.BilagsNr = num;
                                                        landaroKasseKladdePost.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                                        landaroKasseKladdePost.Dato = d;
                                                        landaroKasseKladdePost.Dim = "";
                                                        landaroKasseKladdePost.DKontoNr = kasseKonto;
                                                        landaroKasseKladdePost.DType = "Finans";
                                                        landaroKasseKladdePost.Eksternt_BilagsNr = "";
                                                        landaroKasseKladdePost.KladdeId = num2;
                                                        landaroKasseKladdePost.Kurs = 100.00m;
                                                        // Mkonto is the row's own FinansKonto, so each
                                                        // non-bank payment type is posted to its own
                                                        // account.
                                                        landaroKasseKladdePost.Mkonto = text3;
                                                        landaroKasseKladdePost.Moms = 0.00m;
                                                        landaroKasseKladdePost.MomsKode = "";
                                                        landaroKasseKladdePost.MType = "Finans";
                                                        landaroKasseKladdePost.Netto = num12 * -1m;
                                                        landaroKasseKladdePost.Tekst = dataRow3["PayType"].ToString() + " kasse" + this._kasseNummerUsedInt.ToString();
                                                        landaroKasseKladdePost.Valuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                                        landaroKasseKladdePost.post_type = "finance";
                                                        landaroKasseKladdePost.due_date = d;
                                                        landaroKasseKladdePost.belobRV = num12 * -1m;
                                                        landaroKasseKladdePost.nettoRV = num12 * -1m;
                                                        flag2 = bookingFuncs.CreateKasseKladdeLinje(landaroKasseKladdePost, true);
                                                    }
                                                }
                                                if (!flag2)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // The count row is written last, after every journal line. The
                                    // choice between update and insert follows the same rule as in
                                    // the non-finance path.
                                    if (flag2)
                                    {
                                        if (this._dtPosCounted.Rows.Count > 0)
                                        {
                                            try
                                            {
                                                this._dtPosCounted.Rows[0]["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                this._dtPosCounted.Rows[0]["CountDate"] = d;
                                                this._dtPosCounted.Rows[0]["KasseNo"] = this._kasseNummerUsedInt;
                                                this._dtPosCounted.Rows[0]["UserName"] = this._medarbejderName;
                                                this._dtPosCounted.Rows[0]["UserPosId"] = this._medarbejderId;
                                                this._dtPosCounted.Rows[0]["StartCashBalance"] = LandaroDailyCashStatements._StartCashBalance;
                                                this._dtPosCounted.Rows[0]["CountOfDay"] = LandaroDailyCashStatements._CountOfDay;
                                                this._dtPosCounted.Rows[0]["EndCashBalance"] = LandaroDailyCashStatements._EndCashBalance;
                                                this._dtPosCounted.Rows[0]["SaleOfDay"] = LandaroDailyCashStatements._SaleOfDay;
                                                this._dtPosCounted.Rows[0]["CardSale"] = LandaroDailyCashStatements._CardSale;
                                                this._dtPosCounted.Rows[0]["CashSale"] = LandaroDailyCashStatements._CashSale;
                                                this._dtPosCounted.Rows[0]["CashInBank"] = LandaroDailyCashStatements._CashInBank;
                                                this._dtPosCounted.Rows[0]["CashDiff"] = LandaroDailyCashStatements._CashDiff;
                                                this._dtPosCounted.Rows[0]["PennyDiff"] = LandaroDailyCashStatements._PennyDiff;
                                                this._dtPosCounted.Rows[0]["CoinCount"] = LandaroDailyCashStatements._CoinCountString;
                                                this._dtPosCounted.Rows[0]["UseFinance"] = this._financeUsedBit;
                                                // Unlike the non-finance path, the row links to the
                                                // journal through num2 and the guid string.
                                                this._dtPosCounted.Rows[0]["KasseKladdeId_tmp"] = num2;
                                                this._dtPosCounted.Rows[0]["unique_guid_tmp"] = guid.ToString();
                                                this._dtPosCounted.Rows[0]["CardSaleOther"] = LandaroDailyCashStatements._CardSaleOther;
                                                this._dtPosCounted.Rows[0]["CashIn"] = LandaroDailyCashStatements._CashPayIn;
                                                this._dtPosCounted.Rows[0]["CashOut"] = LandaroDailyCashStatements._CashPayOut;
                                                this._dtPosCounted.AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosCounted, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                flag2 = true;
                                                // When _BookedForced is true, MorgenBeholdning is
                                                // left unchanged; otherwise _EndCashBalance is
                                                // copied into it as in the non-finance path. A
                                                // failure in that write clears flag2 and rolls back
                                                // the journal as well.
                                                if (flag2 && !this._BookedForced)
                                                {
                                                    try
                                                    {
                                                        this._dtPosKasseKart.Rows[0]["MorgenBeholdning"] = LandaroDailyCashStatements._EndCashBalance;
                                                        this._dtPosKasseKart.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosKasseKart, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                        flag2 = true;
                                                    }
                                                    catch
                                                    {
                                                        flag2 = false;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // A failure writing the count row clears flag2,
                                                // which rolls back the journal and every line posted
                                                // above.
                                                flag2 = false;
                                            }
                                        }
                                        else if (this._dtPosCounted.Rows.Count == 0)
                                        {
                                            try
                                            {
                                                // Insert case with the same values as the update
                                                // above. The row is added to the table before
                                                // DoInsertTA runs.
                                                System.Data.DataRow dataRow4 = this._dtPosCounted.NewRow();
                                                dataRow4["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                dataRow4["CountDate"] = d;
                                                dataRow4["KasseNo"] = this._kasseNummerUsedInt;
                                                dataRow4["UserName"] = this._medarbejderName;
                                                dataRow4["UserPosId"] = this._medarbejderId;
                                                dataRow4["StartCashBalance"] = LandaroDailyCashStatements._StartCashBalance;
                                                dataRow4["CountOfDay"] = LandaroDailyCashStatements._CountOfDay;
                                                dataRow4["EndCashBalance"] = LandaroDailyCashStatements._EndCashBalance;
                                                dataRow4["SaleOfDay"] = LandaroDailyCashStatements._SaleOfDay;
                                                dataRow4["CardSale"] = LandaroDailyCashStatements._CardSale;
                                                dataRow4["CashSale"] = LandaroDailyCashStatements._CashSale;
                                                dataRow4["CashInBank"] = LandaroDailyCashStatements._CashInBank;
                                                dataRow4["CashDiff"] = LandaroDailyCashStatements._CashDiff;
                                                dataRow4["PennyDiff"] = LandaroDailyCashStatements._PennyDiff;
                                                dataRow4["CoinCount"] = LandaroDailyCashStatements._CoinCountString;
                                                dataRow4["UseFinance"] = this._financeUsedBit;
                                                dataRow4["KasseKladdeId_tmp"] = num2;
                                                dataRow4["unique_guid_tmp"] = guid.ToString();
                                                dataRow4["CardSaleOther"] = LandaroDailyCashStatements._CardSaleOther;
                                                dataRow4["CashIn"] = LandaroDailyCashStatements._CashPayIn;
                                                dataRow4["CashOut"] = LandaroDailyCashStatements._CashPayOut;
                                                this._dtPosCounted.Rows.Add(dataRow4);
                                                this._dtPosCounted.AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoInsertTA(this._dtPosCounted, 0, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                flag2 = true;
                                                // Same _BookedForced rule as in the update case.
                                                if (flag2 && !this._BookedForced)
                                                {
                                                    try
                                                    {
                                                        this._dtPosKasseKart.Rows[0]["MorgenBeholdning"] = LandaroDailyCashStatements._EndCashBalance;
                                                        this._dtPosKasseKart.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DoUpdateTA(this._dtPosKasseKart, 0, 1, true, "Id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                        flag2 = true;
                                                    }
                                                    catch
                                                    {
                                                        flag2 = false;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                flag2 = false;
                                            }
                                        }
                                    }
                                }
                            }
                            // Commit happens only if the journal, every line, the count row and,
                            // unless forced, the opening balance all succeeded. If the journal
                            // could not be created, flag2 is cleared and the transaction is
                            // rolled back.
                            if (flag2)
                            {
                                // Here the commit comes before the print prompt.
                                Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                if (Landaro.Utilities.MessageBoxLandaro.Show("Kasseoptælling " + this._kasseNummerUsedInt.ToString() + " er godkendt!", "Vil du udskrive en kasseoptælling?", "www.pos-vendor.example", "Kasseoptælling kan genudskrives!", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    string culture2 = "dk";
                                    Landaro.Reports.ReportDetail reportDetail2 = new Landaro.Reports.ReportDetail(null, "PosCount", null, null, null, culture2);
                                    Landaro.Reports.ReportEditor reportEditor2 = new Landaro.Reports.ReportEditor(false, true, 6, false, "", "System");
                                    try
                                    {
                                        // As on the other success path, the print result is
                                        // ignored and any exception is swallowed.
                                        if (reportEditor2.PrintPosCounted("", this._defaultBonPrinter, "", d, this._kasseNummerUsedInt))
                                        {
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // In this branch the register is unlocked after the print prompt
                                // rather than before it. An exception while printing is caught,
                                // so the register is still unlocked.
                                Landaro.DAL.DBPosFunc dbposFunc2 = new Landaro.DAL.DBPosFunc();
                                dbposFunc2.LockOnLockKasse(false, this._kasseNummerUsedInt);
                                // As on the non-finance path, success closes the form with
                                // DialogResult.Cancel.
                                base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                                base.Close();
                                return;
                            }
                            // Every cleared flag2 ends here: the journal, its lines and the count
                            // row are rolled back, the register lock is left as it was and the
                            // form stays open for another try.
                            Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                            System.Windows.Forms.MessageBox.Show("Kasseoptælling godkendelse fejlede!", "www.pos-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        }
                        catch
                        {
                            // Any exception in journal creation, posting or parsing rolls back
                            // the tracked transaction. The form stays open, so the user
                            // can try again.
                            System.Windows.Forms.MessageBox.Show("Kasseoptælling skal fejlede!", "www.pos-vendor.example", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                            return;
                        }
                    }
                }
            }
        }
    }
}
