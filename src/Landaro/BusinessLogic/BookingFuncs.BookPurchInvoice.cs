/*
 * Books one temporary purchase invoice into the finance and inventory tables or, in test mode,
 * only builds a preview of its system kladde. BookPurchInvoice reads the temporary header and
 * lines and walks the lines once. Item lines collect cost prices, inventory transaction rows,
 * batch and serial rows and finance amounts in in-memory tables, depending on their item type,
 * while account lines are written to the kladde at once. If no line failed, the collected amounts
 * become kladde lines in a fixed order, followed by the bottom discount, VAT, rounding and
 * supplier lines. Outside test mode the kladde is then booked, and on the non-tmp_tbl path the
 * cost prices, inventory rows, booked invoice and serial rows are written and the temporary
 * invoice is deleted only after that booking succeeds. Errors accumulate in error_msg_sb, and any
 * entry there, including one present before the call, makes the method return false.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SplashScreen;

using System.Runtime.InteropServices;

using ToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.BusinessLogic
{
    /// <summary>
    /// Explicit booking of transactions into the finance tables
    /// </summary>
    public partial class BookingFuncs
    {
        /// <summary>
        /// Method for booking a purchase invoice into the Finance DB
        /// </summary>
        /// <param name="_hvd_id">purch_id</param>
        /// <param name="_bilagsType">Only used on sales invoice (0=financial invoice, 1=quantity invoice)</param>
        /// <param name="_bilagsnr">invoice number</param>
        /// <param name="_afrunding">Rounding amount</param>
        /// <param name="_tmpbilagsnr">used when test mode</param>
        /// <param name="tmp_tbl">purch_id to be used under test mode</param>
        /// <param name="is_test">indicate if it is under test mode (true) or not</param>
        /// <param name="_Syskladde">the datatable containing the system kladde preview</param>
        /// <param name="costPriceUpdate">if true, the cost price of the items will be updated</param>
        /// <param name="New_hvd_id">the new purch_id of the booked purchase invoice (after it is moved from tmp to table)</param>
        /// <param name="error_msg_sb">return variable holding error message</param>
        /// <param name="da">SqlDataAdapter argument</param>
        /// <param name="cn">SqlConnection argument</param>
        /// <returns>true for success, false for error </returns>
        public bool BookPurchInvoice(int _hvd_id, int _bilagsType, int _bilagsnr, int _tmpbilagsnr, bool tmp_tbl, bool is_test, decimal _afrunding,
            ref System.Data.DataTable _Syskladde, bool costPriceUpdate, ref int New_hvd_id, ref List<string> error_msg_sb, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            // Starts as success. Every error added to error_msg_sb forces a false result at the
            // end, even if a later step sets this back to true.
            bool x = true;

            // All work, including the database inserts and both booking calls, runs inside this
            // try. An exception skips every step after it and lands in the catch at the end, which
            // reports it and returns false. Kladde rows inserted before the exception are not
            // removed by that catch.
            try
            {
                
                #region setup tables
                // Holds the identification_id of the current line and is later overwritten by the
                // booking call. That value then becomes trans_akt on the inventory and serial
                // rows.
                long iTA = -1;
                // Set only through the out parameter of a booking call. On the non-tmp_tbl path it
                // is handed to MoveToBooked_Purch_Enclosure together with iTA; on the tmp_tbl path
                // it is received and not used further.
                Guid invoice_serie_gr_id_TA;
                // Stays false unless the header carries a non-zero Moms amount. The value is
                // passed unchanged to whichever booking call runs, so it depends only on the
                // header and not on any line.
                bool itemLedgerFlag = false;
                // iii is the running LineNo of the system kladde. Each row written to _Syskladde
                // takes the current value and then increments it, so the kladde lines stay
                // numbered in the order they are added, after any rows the kladde already holds.
                int iii = 0; string fejlkonto = "", afrundkonto = "", linjerabatkonto_Indkob = "", linjerabatkonto = "";
                // Receives the return value of every DoInsert, DoUpdateTA and DoInsertTA call. The
                // result of the method is decided by error_msg_sb and the booking calls, not by
                // this value.
                int temp;
                
                // Set per item line from the item record's Lagerkode. Of its values, only
                // konsignation changes the postings, by adding the consumption and inventory pair
                // and possibly redirecting the line discount account.
                Lagerkoder InventoryType;
                // Taken from the purchase line's Varetype column, not from the item record. It
                // alone selects the switch branch, so a line whose Varetype disagrees with the
                // item is booked by the line's value.
                LagerVareTyper LagerVareType;
                // Meaningful only while costPriceUpdate is true. It is reset and reread from the
                // item's KostPrisModel on each item line, and only the Fixed and Average values
                // add or change a row in _VareKostPris.
                VareKostPrisModel LagerVareCostPriceModel = VareKostPrisModel.None;

                // Collects goods lines per finance account and dimension. They are summed into one
                // kladde line per group after all invoice lines are processed.
                System.Data.DataTable _Fin_Saldo = new System.Data.DataTable();
                // The rows added to this table use its KontoNr, Saldo, Moms and Dimension columns.
                // Saldo and Moms are stored as already rounded decimals, so the grouping loop can
                // sum them with direct casts.
                _Fin_Saldo = CreateTableToSamlingAfPoster();
                // Collects the consumption side of consignment items, summed per account and
                // dimension like _Fin_Saldo.
                System.Data.DataTable _Lag_Saldo = new System.Data.DataTable();
                // Same layout as _Fin_Saldo. Its rows carry negative Saldo and zero Moms, so the
                // kladde lines built from it never set a VAT code.
                _Lag_Saldo = CreateTableToSamlingAfPoster();
                // Collects the inventory value side of consignment items, summed per account and
                // dimension like _Fin_Saldo.
                System.Data.DataTable _Leve_Saldo = new System.Data.DataTable();
                // Same layout as _Fin_Saldo. Its rows carry positive Saldo and zero Moms and
                // mirror the rows of _Lag_Saldo line by line.
                _Leve_Saldo = CreateTableToSamlingAfPoster();
                System.Data.DataTable _Vare_Saldo = new System.Data.DataTable();
                _Vare_Saldo = CreateTableToSamlingAfVarePoster();
                // Holds one row per item number with its new cost price (KostPris) and its
                // previous standard cost (KostPrisOld). The rows are applied only after the
                // booking succeeds.
                System.Data.DataTable _VareKostPris = new System.Data.DataTable();
                // Rows use VareNr, KostPris and KostPrisOld. At most one row exists per item
                // number, because both cost models search the table before adding a row.
                _VareKostPris = CreateTableToSamlingAfVareKostPriser();
                // Collects line discount postings. Unlike the other collections, each row becomes
                // its own kladde line and nothing is summed.
                System.Data.DataTable _Manu_Saldo = new System.Data.DataTable();
                // Rows use KontoNr, BelobRV, BelobVAL, MomsRV, MomsVAL, TextBogf and Dimension.
                // Only BelobRV and MomsRV are read when the kladde lines are written, and BelobVAL
                // and MomsVAL are given the same values.
                _Manu_Saldo = CreateTableToSamlingAfPoster_1();
                // Empty schemas fetched from the database. Rows are built in memory during the
                // loop and written only after the kladde is booked, so nothing reaches these
                // tables if the booking fails.
                System.Data.DataTable table_InvenTransactions = new System.Data.DataTable();
                // Receives two kinds of rows: copies of existing transactions merged in after an
                // update, which keep their positive identification_id, and new rows with
                // identification_id 0. Rows are saved later in the order they were added, and that
                // id decides update or insert.
                table_InvenTransactions = db_get_empty_tables_func.get_empty_table(da, "InvenTransactions");
                System.Data.DataTable table_InvenSerieNo = new System.Data.DataTable();
                // Every row added here is later inserted, never updated. Its purch_id and
                // trans_akt are filled in just before the insert, because neither value exists
                // until the booking and the move have run.
                table_InvenSerieNo = db_get_empty_tables_func.get_empty_table(da, "inven_serie_no");

                // The error account is the last fallback for every other account lookup. It is
                // also the only account whose absence stops the booking at the header check.
                fejlkonto = db_finance_accounts_func.get_error_account(da);
                // Account for line discounts on purchases. Consignment lines may temporarily
                // replace it in linjerabatkonto.
                linjerabatkonto_Indkob = db_finance_accounts_func.get_line_discount_purchase_account(da);
                // Account used for the rounding line when _afrunding is non-zero.
                afrundkonto = db_finance_accounts_func.get_rounding_account(da);
                // Missing rounding or purchase line discount accounts fall back to the error
                // account. After this, only an empty error account can stop the booking at the
                // check below.
                if (afrundkonto == "") afrundkonto = fejlkonto;
                if (linjerabatkonto_Indkob == "") linjerabatkonto_Indkob = fejlkonto;
                // Working discount account for the current line. It starts as the purchase
                // discount account, is reset at the top of every line and can be redirected by a
                // consignment line.
                linjerabatkonto = linjerabatkonto_Indkob;

                // The kladde preview is rebuilt from the database and returned to the caller
                // through the ref parameter. In test mode it is the only result of the run.
                _Syskladde = new System.Data.DataTable();
                // The kladde table comes back with the rows it already holds. The new lines are
                // appended after them, and the whole table, old rows included, is what the caller
                // receives.
                _Syskladde = db_system_kladde_func.GetSysKladde(da);
                // Starting the counter at the row count keeps it equal to the index of the next
                // row added. For example, a kladde already holding 3 rows gives the first new line
                // LineNo 3 and row index 3.
                iii = _Syskladde.Rows.Count;

                // Both tables are filled from the temporary purchase tables below. The header
                // table must hold exactly one row for the booking to start.
                System.Data.DataTable dt_PurchTable_TMP = new System.Data.DataTable();
                System.Data.DataTable dt_PurchLine_TMP = new System.Data.DataTable();
                // Both branches load the header by _hvd_id and its lines by the same id. tmp_tbl
                // matters only later, where it chooses between the two booking paths.
                if (tmp_tbl)
                {
                    // Header of the invoice being booked. Every kladde line takes its date,
                    // currency, rate and VAT code from its single row.
                    dt_PurchTable_TMP = db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, da);
                    // Lines are processed in the order this call returns them, and that order sets
                    // the LineNo of the account lines written during the loop.
                    dt_PurchLine_TMP = db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, da);
                }
                else
                {
                    dt_PurchTable_TMP = db_purchase_func.get_PurchTable_TMP_on_id(_hvd_id, da);
                    dt_PurchLine_TMP = db_purchase_func.get_PurchLine_TMP_on_head_id(_hvd_id, da);
                }
                // Reused for each item lookup and replaced by the lookup result, so it never holds
                // more than one item's rows.
                System.Data.DataTable dt_TMPVare = new System.Data.DataTable();
                // Used once, for the input VAT account lookup in the VAT line.
                System.Data.DataTable dt_TMPKro = new System.Data.DataTable();
                // Supplier number and name from the header. They appear in every posting text as
                // "(K:<number> N:<name>)" and as account and account_name on the inventory rows.
                string tmpFakKundeNr = "";
                string tmpFakKundeName = "";

                #endregion

                #region Start booking

                // The wait form is shown for the whole build phase. It is closed on each path:
                // after the posting block, in the error branch, or in the outer catch.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                // Booking needs at least one line, exactly one header and an error account. When
                // any of these is missing, the else branch reports each one separately and nothing
                // is posted.
                if (dt_PurchLine_TMP.Rows.Count > 0 && dt_PurchTable_TMP.Rows.Count == 1 && fejlkonto != "" && afrundkonto != "")
                {
                    linjerabatkonto = linjerabatkonto_Indkob;
                    // Get values from the purchase information
                    string tmpValuta = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                    // The raw rate is kept for the exchange_rate column of the inventory rows.
                    // Only its divided form is used for amount conversion.
                    decimal tmpKurs = 0;
                    // Unparsable or empty values become 0 through TryParse instead of throwing.
                    // This applies to all numeric fields read below.
                    decimal.TryParse(dt_PurchTable_TMP.Rows[0]["Kurs"].ToString(), out tmpKurs);
                    // 0 when Kurs is 0 or unparsable. Each conversion below checks the rate first,
                    // so a zero rate leaves amounts in the invoice currency instead of zeroing
                    // them.
                    decimal kdkRecalculateExchRate = 0;
                    // Kurs is stated per 100 units of the foreign currency. For example, Kurs
                    // 745.50 gives a factor of 7.455, so 200.00 in the foreign currency becomes
                    // 1491.00 in the standard currency.
                    decimal.TryParse((tmpKurs/100).ToString(), out kdkRecalculateExchRate);
                    decimal tmpTotal = 0;
                    // The header total. Its sign alone decides between Faktura and Kreditnota, and
                    // the supplier line posts it negated.
                    decimal.TryParse(dt_PurchTable_TMP.Rows[0]["Ialt"].ToString(), out tmpTotal);
                    decimal tmpBottomdiscountPct = 0;
                    // Stored on every inventory row as bottom_discount. The bottom discount
                    // posting later reads BundRabatPct again through a direct decimal cast rather
                    // than using this parsed value.
                    decimal.TryParse(dt_PurchTable_TMP.Rows[0]["BundRabatPct"].ToString(), out tmpBottomdiscountPct);

                    // Used both in posting texts and as the inventory row's account.
                    tmpFakKundeNr = dt_PurchTable_TMP.Rows[0]["FakKundeNr"].ToString();
                    tmpFakKundeName = dt_PurchTable_TMP.Rows[0]["FakKundeNavn"].ToString();
                    // Header dimension, used for any line whose own Dim is 0 or unparsable and for
                    // all header-level kladde lines.
                    string tmpDim = dt_PurchTable_TMP.Rows[0]["Dim"].ToString();
                    int tmpTaxCode = 0;
                    // A null tax_code leaves the value at 0. The value is written to the tax_code
                    // column of every inventory row of this invoice.
                    if (dt_PurchTable_TMP.Rows[0]["tax_code"] != DBNull.Value) int.TryParse(dt_PurchTable_TMP.Rows[0]["tax_code"].ToString(), out tmpTaxCode);

                    // Kept as a multiplier in every header-level amount. With the value 1, those
                    // amounts keep the sign stored on the header.
                    int dbmultiply = 1;
                    // Text used in posting texts and in the supplier line text, for example
                    // "Kreditnota 1234".
                    string doc_type = "";
                    // Written to the doc_type column of every kladde line built by this method.
                    int doc_type_no = 4;
                    // The sign of the header total decides the document: 0 or more is a "Faktura"
                    // (doc_type 4), below 0 is a "Kreditnota" (doc_type 5). dbmultiply is 1 in
                    // both cases, so amounts are posted with the sign they already carry.
                    if (tmpTotal >= 0)
                    {
                        dbmultiply = 1; doc_type = "Faktura"; doc_type_no = 4;
                    }
                    else
                    {
                        dbmultiply = 1; doc_type = "Kreditnota"; doc_type_no = 5;
                    }

                    #region Process all the lines from the purchase invoice (fakturalinjer)

                    // One pass over all lines. Errors are collected per line, and the loop always
                    // runs to the end so that every failing line is reported.
                    for (int i = 0; i < dt_PurchLine_TMP.Rows.Count; i++)
                    {
                        // Progress text with a 1-based counter, for example "[ Behandler Linje
                        // 2/5]" for the second of five lines.
                        _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1) + "/" + dt_PurchLine_TMP.Rows.Count + "]..", 100);
                        // Reset for every line because a consignment line can redirect the
                        // discount account to its inventory account. Without the reset, that
                        // redirection would leak into the following lines.
                        linjerabatkonto = linjerabatkonto_Indkob;

                        // Get values from the purchase lines (fakturalinjer)
                        int tmp_purch_id = 0;
                        int.TryParse(dt_PurchLine_TMP.Rows[i]["id"].ToString(), out tmp_purch_id); //sequence no of the actual invoice line
                        decimal tmpCount = 0;
                        // Quantity. Its sign decides Purchase or Return on new inventory rows, and
                        // a zero value makes both cost models fall back to the unit price.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Antal"].ToString(), out tmpCount);
                        decimal tmpPrice = 0;
                        // Unit price in the invoice currency. The goods, account and discount
                        // amounts are all computed from quantity times this price.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Pris"].ToString(), out tmpPrice);
                        decimal CostPrice = 0;
                        // Starts as the unit price and is overwritten by the cost model branches.
                        // The inventory rows do not use it; they take tmp_cost_price.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Pris"].ToString(), out CostPrice);
                        decimal tmpAmount = 0;
                        // Line total in the invoice currency. The discount amount is computed as
                        // gross minus this total.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Ialt"].ToString(), out tmpAmount);
                        decimal tmpAmount_rv = 0;
                        // Second copy of the line total, converted to the standard currency for
                        // foreign invoices. It feeds amount_total_rv and the average cost of an
                        // item seen for the first time.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Ialt"].ToString(), out tmpAmount_rv);
                        if (tmpValuta != GlobalVar.ActiveStdValuta)
                        {
                            // Conversion happens only when the rate is positive. Negative line
                            // totals are converted as well.
                            if (tmpKurs > 0) tmpAmount_rv = tmpAmount_rv * kdkRecalculateExchRate;
                        }
                        decimal tmpMomsRV = 0;
                        // Read from the same Moms column as tmpMoms and not converted, so
                        // vat_amount and vat_amount_rv on the inventory row hold the same value.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Moms"].ToString(), out tmpMomsRV);

                        decimal tmpMomsPct = 0;
                        // VAT percentage of the line. A value of 0 makes every VAT amount computed
                        // from it 0 and leaves the VAT code empty on account lines.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["MomsPct"].ToString(), out tmpMomsPct);
                        decimal tmpRabat = 0;
                        // Discount percentage. Only whether it is non-zero matters here, because
                        // the discount amount comes from gross minus line total, not from this
                        // percentage.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["RabatPct"].ToString(), out tmpRabat);
                        int tmpLineProjectType = 0;
                        // A null arbj_proj_type leaves 0, which the code below treats as a
                        // non-project line.
                        if (dt_PurchLine_TMP.Rows[i]["arbj_proj_type"] != DBNull.Value) int.TryParse(dt_PurchLine_TMP.Rows[i]["arbj_proj_type"].ToString(), out tmpLineProjectType);
                        // Sales price in the invoice currency and its converted copy. Both are
                        // written to the inventory row.
                        decimal tmpLineSalesPrice = 0; decimal tmpLineSalesPriceRV = 0;
                        // Only project lines (arbj_proj_type > 0) carry a sales price. For all
                        // other lines both sales price fields are stored as 0.
                        if (tmpLineProjectType > 0)
                        {
                            // A null sales price on a project line leaves both values at 0.
                            if (dt_PurchLine_TMP.Rows[i]["sales_price"] != DBNull.Value) decimal.TryParse(dt_PurchLine_TMP.Rows[i]["sales_price"].ToString(), out tmpLineSalesPrice);
                            // Starts as an unconverted copy and is converted only for a foreign
                            // currency with a positive rate and price.
                            tmpLineSalesPriceRV = tmpLineSalesPrice;
                            if (tmpValuta != GlobalVar.ActiveStdValuta)
                            {
                                // For example, a sales price of 100.00 with a factor of 7.455
                                // becomes 745.50. A negative or zero price stays unconverted.
                                if (tmpKurs > 0 && tmpLineSalesPrice > 0) tmpLineSalesPriceRV = tmpLineSalesPriceRV * kdkRecalculateExchRate;
                            }
                        }
                        else
                        {
                            // Explicit zeroing for non-project lines, so a sales_price value in
                            // the database is ignored for them.
                            tmpLineSalesPrice = 0;
                            tmpLineSalesPriceRV = 0;
                        }
                        decimal tmp_cost_price = 0; 
                        // The invoice unit price, in the invoice currency, is written as
                        // cost_price on the inventory row. It does not depend on the cost model
                        // result kept in _VareKostPris.
                        tmp_cost_price = tmpPrice;

                        // lagervarenavn
                        string tmpItem = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                        int tmpLocation = 0;
                        // 0 or an unparsable value triggers the default location below.
                        int.TryParse(dt_PurchLine_TMP.Rows[i]["Lokation"].ToString(), out tmpLocation);
                        // A line without a location is booked on the default inventory location.
                        if (tmpLocation == 0)
                        {
                            // The default location is read through ToString and TryParse, so an
                            // unparsable setting leaves the location at 0.
                            int.TryParse(inventory_settings.default_location.ToString(), out tmpLocation);
                        }
                        int tmpDimLine = 0;
                        // Line dimension. Only a positive value overrides the header dimension in
                        // the finance postings; the inventory rows always get an empty dimension.
                        int.TryParse(dt_PurchLine_TMP.Rows[i]["Dim"].ToString(), out tmpDimLine);
                        decimal tmpMoms = 0;
                        // Same column as tmpMomsRV. It is written as vat_amount and is read again
                        // for account lines before the VAT check there.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Moms"].ToString(), out tmpMoms);
                        decimal tmpRab = 0;
                        // Parsed from the same RabatPct column as tmpRabat and written to the
                        // inventory row as line_discount.
                        decimal.TryParse(dt_PurchLine_TMP.Rows[i]["RabatPct"].ToString(), out tmpRab);

                        int tmpLineType = 0;
                        // Stored line type. Only Item and Account values lead to any posting.
                        int.TryParse(dt_PurchLine_TMP.Rows[i]["LinieType"].ToString(), out tmpLineType);
                        int tmpVareType = 0;
                        // Stored item type, used through LagerVareType.
                        int.TryParse(dt_PurchLine_TMP.Rows[i]["Varetype"].ToString(), out tmpVareType);

                        // The default is overwritten on the next line; it only gives the variable
                        // a defined value.
                        LineTypes tmpLineTypeEnum = LineTypes.Item;
                        // The stored integers are cast without a range check. A value outside the
                        // enums matches none of the branches or switch cases below, so that line
                        // produces no postings.
                        tmpLineTypeEnum = (LineTypes)tmpLineType;
                        // The item type comes from the line, so the item record is not consulted
                        // for it.
                        LagerVareType = (LagerVareTyper)tmpVareType;
                        
                        #endregion

                        #region tmpLineTypeEnum is Item

                        // Item lines need an item record and produce inventory rows. Account lines
                        // skip the item lookup entirely.
                        if (tmpLineTypeEnum == LineTypes.Item)
                        {
                            #region find the item of the invoice line
                            // Clears the previous line's result before the lookup replaces the
                            // table.
                            dt_TMPVare.Clear();
                            // The item must exist exactly once. Otherwise the line is reported as
                            // not found and contributes no inventory or finance rows.
                            dt_TMPVare = DBVareFunc.GetVareByVareNr(dt_PurchLine_TMP.Rows[i]["VareNr"].ToString());

                            // Zero matches and several matches are both reported with the same
                            // not-found message.
                            if (dt_TMPVare.Rows.Count == 1)
                            {
                                // Reset before parsing so an unparsable Lagerkode gives value 0
                                // rather than the previous line's type.
                                InventoryType = (Lagerkoder)0;
                                int iInvType = 0;
                                int.TryParse(dt_TMPVare.Rows[0]["Lagerkode"].ToString(), out iInvType);
                                // The item record's Lagerkode decides consignment handling,
                                // independent of the line's Varetype.
                                InventoryType = (Lagerkoder)iInvType;

                                // Only Normal, ProcurementMaterial, DistribMaterial and Ledger
                                // items produce postings. Every other item type falls to default
                                // and is skipped without an error.
                                switch (LagerVareType)
                                {
                                    // These three item types share the same handling: cost price,
                                    // batch and serial rows, inventory row and finance postings.
                                    case LagerVareTyper.Normal:
                                    case LagerVareTyper.ProcurementMaterial:
                                    case LagerVareTyper.DistribMaterial:

                                        // A failure on one line records an error naming the item
                                        // and continues with the next line. The collected error
                                        // then stops all kladde postings further down.
                                        try
                                        {
                                            #region set the cost price of the item (check item has fixed or avaerage cost price)
                                            // Cost price calculation runs only when the caller
                                            // asks for it. The result is kept in _VareKostPris and
                                            // written to the items only after a successful
                                            // booking.
                                            if (costPriceUpdate)
                                            {
                                                // Reset per line so an item without a readable
                                                // KostPrisModel is not booked with the previous
                                                // item's model.
                                                LagerVareCostPriceModel = VareKostPrisModel.None;
                                                int iItemCostPrisModel = 0;
                                                // An unparsable model value leaves 0.
                                                int.TryParse(dt_TMPVare.Rows[0]["KostPrisModel"].ToString(), out iItemCostPrisModel);
                                                // Any value other than Fixed or Average leaves
                                                // _VareKostPris untouched for this line.
                                                LagerVareCostPriceModel = (VareKostPrisModel)iItemCostPrisModel;

                                                // Fixed model: the cost price is the line total
                                                // divided by the quantity, converted to the standard
                                                // currency for foreign invoices. For example, Ialt
                                                // 500.00 for Antal 4 gives 125.00, and with a factor
                                                // of 7.455 this becomes 931.875.
                                                if (LagerVareCostPriceModel == VareKostPrisModel.Fixed)
                                                {
                                                    //just take price from invoice for fixed price
                                                    bool _found_kost = false; int _kost_idx = -1;
                                                    // Finds the item's existing row in _VareKostPris, if
                                                    // there is one. When several lines carry the same
                                                    // item, the last line processed decides the stored
                                                    // cost price.
                                                    foreach (DataRow lrow1 in _VareKostPris.Rows)
                                                    {
                                                        // The index ends at the matching row's position.
                                                        // When no row matches, it ends at the last row's
                                                        // position, so _found_kost alone tells whether a
                                                        // match exists.
                                                        _kost_idx++;
                                                        // Exact, case-sensitive string comparison of item
                                                        // numbers.
                                                        if (lrow1["VareNr"].ToString() == dt_PurchLine_TMP.Rows[i]["VareNr"].ToString())
                                                        {
                                                            _found_kost = true; break;
                                                        }
                                                    }
                                                    // Requiring a non-negative index as well means the
                                                    // update branch can only run when the table holds at
                                                    // least one row.
                                                    if (_found_kost && _kost_idx > -1)
                                                    {
                                                        // Reset so the fallback below decides when the
                                                        // division is skipped.
                                                        CostPrice = 0.00M;
                                                        // When quantity or total is 0, the division is
                                                        // skipped and the unit price from the line is used
                                                        // instead.
                                                        if (tmpCount != 0.00M && tmpAmount != 0.00M)
                                                        {
                                                            // The division goes through ToString and TryParse.
                                                            // If the text cannot be parsed back, CostPrice
                                                            // becomes 0.
                                                            decimal.TryParse((tmpAmount / tmpCount).ToString(), out CostPrice);
                                                            // An empty currency code is treated like the
                                                            // standard currency, so no conversion happens.
                                                            if (tmpValuta != "" && tmpValuta != GlobalVar.ActiveStdValuta)
                                                            {
                                                                CostPrice *= kdkRecalculateExchRate;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // In this fallback the unit price is used as it
                                                            // stands, with no currency conversion.
                                                            CostPrice = tmpPrice;
                                                        }
                                                        decimal tmpPrisRV = 0;
                                                        // Copy of the calculated cost price that becomes
                                                        // KostPris.
                                                        decimal.TryParse(CostPrice.ToString(), out tmpPrisRV);

                                                        decimal kdkStdCost = 0.00M;
                                                        // The item's current standard cost, or 0 if it
                                                        // cannot be parsed.
                                                        decimal.TryParse(dt_TMPVare.Rows[0]["StdKost"].ToString(), out kdkStdCost);
                                                        // Overwrites the earlier line's value for the same
                                                        // item.
                                                        _VareKostPris.Rows[_kost_idx]["KostPris"] = tmpPrisRV;
                                                        // KostPrisOld keeps the item's standard cost from
                                                        // before this invoice. It is passed along with the
                                                        // new price to UpdateKostPris.
                                                        _VareKostPris.Rows[_kost_idx]["KostPrisOld"] = kdkStdCost;
                                                        // Marks the in-memory row as unchanged. In this
                                                        // method _VareKostPris rows are only read again for
                                                        // UpdateKostPris and the item cache.
                                                        _VareKostPris.AcceptChanges();
                                                    }
                                                    else
                                                    {
                                                        // First line with this item in the invoice: the same
                                                        // calculation as above, but stored as a new row.
                                                        CostPrice = 0.00M;
                                                        if (tmpCount != 0.00M && tmpAmount != 0.00M)
                                                        {
                                                            decimal.TryParse((tmpAmount / tmpCount).ToString(), out CostPrice);
                                                            if (tmpValuta != "" && tmpValuta != GlobalVar.ActiveStdValuta)
                                                            {
                                                                CostPrice *= kdkRecalculateExchRate;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            CostPrice = tmpPrice;
                                                        }
                                                        decimal tmpPrisRV = 0;
                                                        decimal.TryParse(CostPrice.ToString(), out tmpPrisRV);

                                                        decimal kdkStdCost = 0.00M;
                                                        decimal.TryParse(dt_TMPVare.Rows[0]["StdKost"].ToString(), out kdkStdCost);
                                                        // Later lines with the same item find this row and
                                                        // take the update branch above.
                                                        DataRow newrow = _VareKostPris.NewRow();
                                                        // The item number taken from the line is the key
                                                        // that all later lookups compare against.
                                                        newrow["VareNr"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                        newrow["KostPris"] = tmpPrisRV;
                                                        newrow["KostPrisOld"] = kdkStdCost;
                                                        // One row per item, added the first time the item
                                                        // appears in the invoice.
                                                        _VareKostPris.Rows.Add(newrow);
                                                        _VareKostPris.AcceptChanges();
                                                    }                                                    
                                                }
                                                else if (LagerVareCostPriceModel == VareKostPrisModel.Average)
                                                {
                                                    #region VareKostPrisModel is average

                                                    // Receives the existing quantity from the average
                                                    // cost lookup below. It then has this line's
                                                    // quantity added.
                                                    decimal TotalCount = 0.00M;
                                                    // The existing average returned by the lookup. A
                                                    // value of 0 or below means the history is not used.
                                                    decimal CurrentAvgCost = 0.00M;
                                                    decimal NewAvgCost = 0.00M;
                                                    decimal RecalcCost = 0.00M;
                                                    // Reset so each branch below sets the unit cost of
                                                    // this line explicitly.
                                                    CostPrice = 0.00M;

                                                    // Unit cost selection: the line total divided by the
                                                    // quantity when both are non-zero, converted for a
                                                    // foreign currency with a positive rate. For
                                                    // example, 500.00 for 4 units gives 125.00, and with
                                                    // a factor of 7.455 it gives 931.875.
                                                    if (tmpCount != 0.00M && tmpAmount != 0.00M)
                                                    {
                                                        decimal.TryParse((tmpAmount / tmpCount).ToString(), out CostPrice);
                                                        // Conversion needs a non-empty foreign currency and
                                                        // a positive rate.
                                                        if (tmpValuta != "" && tmpValuta != GlobalVar.ActiveStdValuta && kdkRecalculateExchRate > 0.00M)
                                                        {
                                                            CostPrice *= kdkRecalculateExchRate;
                                                        }
                                                        else if (tmpValuta != "" && tmpValuta != GlobalVar.ActiveStdValuta)
                                                        {
                                                            // A foreign invoice without a usable rate falls back
                                                            // to the unconverted unit price, dropping the
                                                            // divided value.
                                                            CostPrice = tmpPrice;
                                                        }
                                                    }
                                                    else if (tmpValuta != "" && tmpValuta != GlobalVar.ActiveStdValuta && kdkRecalculateExchRate > 0.00M)
                                                    {
                                                        // When quantity or total is 0, a foreign invoice
                                                        // with a rate converts the unit price. For example,
                                                        // 20.00 with a factor of 7.455 gives 149.10.
                                                        CostPrice = tmpPrice * kdkRecalculateExchRate;
                                                    }
                                                    else
                                                    {
                                                        // Standard currency, or foreign without a rate: the
                                                        // unit price as it stands.
                                                        CostPrice = tmpPrice;
                                                    }
                                                    decimal tmpPrisRV = 0;
                                                    // tmpPrisRV is the per-unit cost in the standard
                                                    // currency used for the average calculation below.
                                                    decimal.TryParse(CostPrice.ToString(), out tmpPrisRV);

                                                    // Same search as in the Fixed branch. The found
                                                    // index points at the item's existing row.
                                                    bool _found_kost = false; int _kost_idx = -1;
                                                    foreach (DataRow lrow1 in _VareKostPris.Rows)
                                                    {
                                                        _kost_idx++;
                                                        if (lrow1["VareNr"].ToString() == dt_PurchLine_TMP.Rows[i]["VareNr"].ToString())
                                                        {
                                                            _found_kost = true; break;
                                                        }
                                                    }
                                                    // An existing row means an earlier line of this
                                                    // invoice already set a price for the item. This
                                                    // branch recalculates and replaces that row's
                                                    // KostPris.
                                                    if (_found_kost && _kost_idx > -1)
                                                    {
                                                        NewAvgCost = 0.00M;
                                                        CurrentAvgCost = 0.00M;
                                                        // TotalCount and RecalcCost come back as the
                                                        // existing quantity and value of the item. The lines
                                                        // below add this invoice to them.
                                                        CurrentAvgCost = db_inven_transactions_func.calc_average_cost_price_this_item_no(da, dt_PurchLine_TMP.Rows[i]["VareNr"].ToString(),
                                                            ref TotalCount, ref RecalcCost);

                                                        // With no positive existing average, the new average
                                                        // is simply this line's price and the history is
                                                        // ignored.
                                                        if (CurrentAvgCost > 0.00M)
                                                        {
                                                            // For example, a lookup returning 10 units worth
                                                            // 1000.00 (average 100.00) plus a line of 5 at
                                                            // 130.00 gives 15 units worth 1650.00 and a new
                                                            // average of 110.00.
                                                            TotalCount = TotalCount + tmpCount;
                                                            // This branch adds quantity times the converted unit
                                                            // cost, where the first-time branch adds the
                                                            // converted line total.
                                                            decimal amt1 = tmpCount * tmpPrisRV;
                                                            // RecalcCost becomes the combined value in the
                                                            // standard currency.
                                                            RecalcCost = RecalcCost + amt1;

                                                            // The new average is used only when the quantity and
                                                            // value are both positive or both negative. If the
                                                            // product is 0 or negative, the existing average is
                                                            // kept instead.
                                                            if (TotalCount * RecalcCost > 0.00M)
                                                            {
                                                                // Math.Abs keeps the stored average non-negative,
                                                                // for example for a credit note where both the
                                                                // quantity and the value are negative.
                                                                NewAvgCost = Math.Abs((TotalCount != 0.00M) ? RecalcCost / TotalCount : 0.00M);
                                                            }
                                                            else
                                                            {
                                                                // For example, returning exactly the 5 units on hand
                                                                // makes TotalCount 0, so the product is 0 and
                                                                // CurrentAvgCost is kept.
                                                                NewAvgCost = CurrentAvgCost;
                                                            }
                                                        }
                                                        else
                                                            NewAvgCost = tmpPrice;

                                                        decimal kdkStdCost = 0.00M;
                                                        // The standard cost before this invoice, used as
                                                        // KostPrisOld.
                                                        decimal.TryParse(dt_TMPVare.Rows[0]["StdKost"].ToString(), out kdkStdCost);
                                                        // Replaces the price written by the earlier line of
                                                        // the same item.
                                                        _VareKostPris.Rows[_kost_idx]["KostPris"] = NewAvgCost;
                                                        _VareKostPris.Rows[_kost_idx]["KostPrisOld"] = kdkStdCost;
                                                        _VareKostPris.AcceptChanges();
                                                    }
                                                    else
                                                    {
                                                        // First line of this item in the invoice. The
                                                        // average is calculated from the history and the
                                                        // line total.
                                                        NewAvgCost = 0.00M;
                                                        CurrentAvgCost = 0.00M;
                                                        CurrentAvgCost = db_inven_transactions_func.calc_average_cost_price_this_item_no(da, dt_PurchLine_TMP.Rows[i]["VareNr"].ToString(),
                                                            ref TotalCount, ref RecalcCost);

                                                        // Without a positive existing average, the line's
                                                        // own unit cost becomes the new cost.
                                                        if (CurrentAvgCost > 0.00M)
                                                        {
                                                            // For example, 10 units worth 1000.00 plus a line of
                                                            // 4 units with a converted total of 400.00 gives 14
                                                            // units worth 1400.00 and an average of 100.00.
                                                            TotalCount = TotalCount + tmpCount;
                                                            // For an item not yet in _VareKostPris, the line
                                                            // total (converted to the standard currency when
                                                            // positive) is added rather than quantity times unit
                                                            // price.
                                                            RecalcCost = RecalcCost + tmpAmount_rv;

                                                            // Same sign check as in the branch above: the
                                                            // product is positive only when quantity and value
                                                            // have the same sign and neither is 0.
                                                            if (TotalCount * RecalcCost > 0)
                                                            {
                                                                NewAvgCost = Math.Abs((TotalCount != 0.00M) ? RecalcCost / TotalCount : 0.00M);
                                                            }
                                                            else
                                                            {
                                                                // Keeps the existing average when the combined
                                                                // quantity or value is 0 or they differ in sign.
                                                                NewAvgCost = CurrentAvgCost;
                                                            }
                                                        }
                                                        else
                                                            NewAvgCost = CostPrice;

                                                        // Old standard cost for the new row.
                                                        decimal kdkStdCost = 0.00M;
                                                        decimal.TryParse(dt_TMPVare.Rows[0]["StdKost"].ToString(), out kdkStdCost);
                                                        // The new row becomes the item's single entry in
                                                        // _VareKostPris.
                                                        DataRow newrow = _VareKostPris.NewRow();
                                                        newrow["VareNr"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                        // The average, or the line's unit cost when the
                                                        // history had no positive average.
                                                        newrow["KostPris"] = NewAvgCost;
                                                        newrow["KostPrisOld"] = kdkStdCost;
                                                        _VareKostPris.Rows.Add(newrow);
                                                        _VareKostPris.AcceptChanges();
                                                    }
                                                    #endregion
                                                }
                                            }


                                            #endregion

                                            #region insert costprice, salesprice etc on the inventory transactions table

                                            // Reset before parsing so a previous line's id cannot
                                            // make this line update the wrong transaction.
                                            iTA = 0;
                                            // A positive identification_id links the line to an
                                            // existing inventory transaction, which is then
                                            // updated. A value of 0 or an unparsable one creates a
                                            // new transaction.
                                            long.TryParse(dt_PurchLine_TMP.Rows[i]["identification_id"].ToString(), out iTA);

                                            // The line's own id keys the batch and serial lookups
                                            // below.
                                            int iLineId = 0; int.TryParse(dt_PurchLine_TMP.Rows[i]["id"].ToString(), out iLineId);
                                            // Batch rows of this line. Only the first one is used.
                                            System.Data.DataTable batchserie_line_batch = new System.Data.DataTable();
                                            // Stays "" without a batch, which decides between the
                                            // serial-only and the batch cases below.
                                            string batch_no = "";
                                            System.Data.DataTable batchserie_line_serie = new System.Data.DataTable();
                                            string serie_no = "";

                                            // Batch and serial rows are built only when the
                                            // batch/serial module is licensed. Without it, the
                                            // serial and batch fields stay "".
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                #region batch and serie

                                                // BATCH NO
                                                batchserie_line_batch = db_batch_serie_func.get_PurchLine_batch_TMP(iLineId, da);
                                                // Only the first batch row of the line is used. A
                                                // line therefore carries at most one batch number.
                                                batch_no = batchserie_line_batch.Rows.Count > 0 ? batchserie_line_batch.Rows[0]["batch_no"].ToString() : "";
                                                // Every batch and serial row written here is marked
                                                // as coming from a purchase.
                                                batch_seriel_line_module_type line_module_type = batch_seriel_line_module_type.purch;
                                                // Default line type, kept for a batch without serial
                                                // numbers.
                                                batch_seriel_line_type line_type = batch_seriel_line_type.None;

                                                // SERIE NO
                                                batchserie_line_serie = db_batch_serie_func.get_PurchLine_serie_TMP(iLineId, da);
                                                // Serial numbers decide the row pattern: with a
                                                // batch, one batch row plus one row per serial
                                                // number; without one, only the per-serial rows.
                                                if (batchserie_line_serie.Rows.Count > 0)
                                                {
                                                    #region there exists serial numbers for this line

                                                    // Serial numbers on a batch produce one batch row
                                                    // holding the full quantity, plus one row per serial
                                                    // number with quantity 1.
                                                    if (batch_no != "")
                                                    {
                                                        // Marks the batch row and each serial row of this
                                                        // line as serial numbers on a batch.
                                                        line_type = batch_seriel_line_type.SeriesOnBatch;

                                                        #region add batch no to inven_serie_no table

                                                        // The batch row itself has an empty serie_number and
                                                        // carries the whole line quantity.
                                                        DataRow row2 = table_InvenSerieNo.NewRow();
                                                        row2["Company"] = GlobalVar.ActiveId;
                                                        row2["line_module"] = (short)line_module_type;
                                                        row2["line_type"] = (short)line_type;
                                                        row2["item_no"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                        row2["batch_no"] = batch_no;
                                                        row2["serie_number"] = "";
                                                        // The booked document number, not the temporary one
                                                        // used in error messages.
                                                        row2["purch_no"] = _bilagsnr;
                                                        // Set to 0 here because the booked invoice id is not
                                                        // known yet. It is filled in from New_hvd_id after
                                                        // the invoice has been moved.
                                                        row2["purch_id"] = 0;
                                                        // Purchase date from the header's document date.
                                                        row2["purch_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                        row2["creditor_no"] = tmpFakKundeNr;
                                                        // The full line quantity, for example 10 for ten
                                                        // serial units on one batch.
                                                        row2["purch_quantity"] = tmpCount;
                                                        // Nothing has been sold yet, so the remaining
                                                        // quantity equals the purchased quantity.
                                                        row2["rest_quantity"] = tmpCount;
                                                        // The sales fields stay null until the units are
                                                        // sold.
                                                        row2["invoice_no"] = DBNull.Value;
                                                        row2["invoice_id"] = DBNull.Value;
                                                        row2["invoice_date"] = DBNull.Value;
                                                        row2["debitor_no"] = DBNull.Value;
                                                        row2["sales_id"] = DBNull.Value;
                                                        // Nothing is sold at purchase time.
                                                        row2["sales_quantity"] = 0.00M;
                                                        table_InvenSerieNo.Rows.Add(row2);
                                                        // Marks the in-memory row as unchanged. Rows are
                                                        // written later by index in the post-booking loop.
                                                        table_InvenSerieNo.AcceptChanges();

                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        // Without a batch, only the per-serial rows below
                                                        // are written and no batch row.
                                                        line_type = batch_seriel_line_type.SingleSerieNoOnly;
                                                    }

                                                    // One row per serial number, and the same numbers
                                                    // are joined into serie_no for the inventory row.
                                                    foreach (DataRow dr in batchserie_line_serie.Rows)
                                                    {
                                                        // The first serial number starts the text without a
                                                        // separator.
                                                        if (serie_no == "")
                                                        {
                                                            // A single serial number gives a serie_no without
                                                            // any "|".
                                                            serie_no = dr["serie_no"].ToString();
                                                        }
                                                        else
                                                        {
                                                            // All serial numbers of the line are joined with "|"
                                                            // into one text. For example, A1, A2 and A3 become
                                                            // "A1|A2|A3" in serial_number on the inventory
                                                            // transaction.
                                                            serie_no = serie_no + "|" + dr["serie_no"].ToString();
                                                        }

                                                        #region add serie no to inven_serie_no table

                                                        // Each serial number gets its own row with quantity
                                                        // 1, for example three rows for A1, A2 and A3.
                                                        DataRow row2 = table_InvenSerieNo.NewRow();
                                                        row2["Company"] = GlobalVar.ActiveId;
                                                        row2["line_module"] = (short)line_module_type;
                                                        row2["line_type"] = (short)line_type;
                                                        row2["item_no"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                        // Holds the batch number for serial numbers on a
                                                        // batch, and "" for single serial numbers.
                                                        row2["batch_no"] = batch_no;
                                                        // The individual serial number for this row.
                                                        row2["serie_number"] = dr["serie_no"].ToString();
                                                        row2["purch_no"] = _bilagsnr;
                                                        row2["purch_id"] = 0;
                                                        row2["purch_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                        row2["creditor_no"] = tmpFakKundeNr;
                                                        // Each serial unit counts as one piece, independent
                                                        // of the line quantity.
                                                        row2["purch_quantity"] = 1.00M;
                                                        row2["rest_quantity"] = 1.00M;
                                                        row2["invoice_no"] = DBNull.Value;
                                                        row2["invoice_id"] = DBNull.Value;
                                                        row2["invoice_date"] = DBNull.Value;
                                                        row2["debitor_no"] = DBNull.Value;
                                                        row2["sales_id"] = DBNull.Value;
                                                        row2["sales_quantity"] = 0.00M;
                                                        table_InvenSerieNo.Rows.Add(row2);
                                                        table_InvenSerieNo.AcceptChanges();

                                                        #endregion


                                                    }
                                                    #endregion
                                                }
                                                else
                                                {
                                                    // main item, no serialnumbers
                                                    if (batch_no != "")
                                                    {
                                                        // A batch without serial numbers produces a single
                                                        // row holding the full line quantity.
                                                        line_type = batch_seriel_line_type.None;

                                                        #region add batch no to inven_serie_no table

                                                        // Batch only: one row with the line quantity and an
                                                        // empty serial number.
                                                        System.Data.DataRow row2 = table_InvenSerieNo.NewRow();
                                                        row2["Company"] = GlobalVar.ActiveId;
                                                        row2["line_module"] = (short)line_module_type;
                                                        // Line type None marks a plain batch row.
                                                        row2["line_type"] = (short)line_type;
                                                        row2["item_no"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                        row2["batch_no"] = batch_no;
                                                        row2["serie_number"] = "";
                                                        row2["purch_no"] = _bilagsnr;
                                                        row2["purch_id"] = 0;
                                                        row2["purch_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                        row2["creditor_no"] = tmpFakKundeNr;
                                                        // The whole quantity of the line sits on the single
                                                        // batch row.
                                                        row2["purch_quantity"] = tmpCount;
                                                        row2["rest_quantity"] = tmpCount;
                                                        row2["invoice_no"] = DBNull.Value;
                                                        row2["invoice_id"] = DBNull.Value;
                                                        row2["invoice_date"] = DBNull.Value;
                                                        row2["debitor_no"] = DBNull.Value;
                                                        row2["sales_id"] = DBNull.Value;
                                                        row2["sales_quantity"] = 0.00M;
                                                        table_InvenSerieNo.Rows.Add(row2);
                                                        table_InvenSerieNo.AcceptChanges();

                                                        #endregion

                                                    }
                                                }
                                                #endregion
                                            }


                                            // A positive id sends the line to the update path,
                                            // which keeps the existing row's identity.
                                            if (iTA > 0)
                                            {
                                                // Holds the existing transaction fetched by
                                                // identification_id.
                                                System.Data.DataTable dt_InvenTransactions = new System.Data.DataTable();
                                                // update
                                                dt_InvenTransactions = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, iTA);
                                                // Updates the row only when exactly one transaction
                                                // matches the id. With none or several matches, a
                                                // new row is inserted instead.
                                                if (dt_InvenTransactions.Rows.Count == 1)
                                                {
                                                    // The update rewrites dates, amounts, prices and
                                                    // status but leaves item_number, location_id,
                                                    // line_type and the creation fields as they are in
                                                    // the existing row.
                                                    dt_InvenTransactions.Rows[0]["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                    dt_InvenTransactions.Rows[0]["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                    // For example "Faktura (K:<supplier number>
                                                    // N:<supplier name>)".
                                                    dt_InvenTransactions.Rows[0]["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                    dt_InvenTransactions.Rows[0]["annex_no"] = _bilagsnr;
                                                    dt_InvenTransactions.Rows[0]["currency"] = tmpValuta;
                                                    dt_InvenTransactions.Rows[0]["exchange_rate"] = tmpKurs;
                                                    dt_InvenTransactions.Rows[0]["quantity"] = tmpCount;
                                                    // Inventory rows get an empty dimension; dimensions
                                                    // are used only on the finance side.
                                                    dt_InvenTransactions.Rows[0]["dimension"] = "";
                                                    dt_InvenTransactions.Rows[0]["serial_number"] = serie_no;
                                                    dt_InvenTransactions.Rows[0]["batch_number"] = batch_no;
                                                    // The transaction is written as closed.
                                                    dt_InvenTransactions.Rows[0]["closed"] = true;
                                                    // The invoice unit price in the invoice currency,
                                                    // not the cost model result.
                                                    dt_InvenTransactions.Rows[0]["cost_price"] = tmp_cost_price;
                                                    dt_InvenTransactions.Rows[0]["sales_price"] = tmpLineSalesPrice;
                                                    dt_InvenTransactions.Rows[0]["sales_price_rv"] = tmpLineSalesPriceRV;
                                                    // amount_total is in the invoice currency and
                                                    // amount_total_rv holds the converted copy.
                                                    dt_InvenTransactions.Rows[0]["amount_total"] = tmpAmount;
                                                    dt_InvenTransactions.Rows[0]["amount_total_rv"] = tmpAmount_rv;
                                                    // The VAT code comes from the global standard VAT
                                                    // code, not from the header's MomsKode.
                                                    dt_InvenTransactions.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    dt_InvenTransactions.Rows[0]["vat_amount"] = tmpMoms;
                                                    dt_InvenTransactions.Rows[0]["vat_amount_rv"] = tmpMomsRV;
                                                    // Stores the discount percentage, not the discount
                                                    // amount.
                                                    dt_InvenTransactions.Rows[0]["line_discount"] = tmpRab;
                                                    dt_InvenTransactions.Rows[0]["account"] = tmpFakKundeNr;
                                                    dt_InvenTransactions.Rows[0]["account_name"] = tmpFakKundeName;
                                                    // The header's bottom discount percentage, repeated
                                                    // on each line's row.
                                                    dt_InvenTransactions.Rows[0]["bottom_discount"] = tmpBottomdiscountPct;
                                                    // Marks the transaction as accepted.
                                                    dt_InvenTransactions.Rows[0]["line_action"] = (int)Godkendt.JaAccepted ;
                                                    // Placeholder. Every row in table_InvenTransactions
                                                    // gets the booking's transaction id after a
                                                    // successful booking.
                                                    dt_InvenTransactions.Rows[0]["trans_akt"] = (int)0;
                                                    // Update path: only the modification stamp is set.
                                                    dt_InvenTransactions.Rows[0]["m_date"] = System.DateTime.Now;
                                                    dt_InvenTransactions.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_InvenTransactions.Rows[0]["tax_code"] = tmpTaxCode;

                                                    // Commits the edits in memory so the merge copies
                                                    // the updated values.
                                                    dt_InvenTransactions.AcceptChanges();

                                                    // The updated row is merged into
                                                    // table_InvenTransactions and saved later, after the
                                                    // kladde is booked. It then keeps its
                                                    // identification_id, so it is written as an update
                                                    // rather than an insert.
                                                    DbFunctionsAll.DataTableMergeRows(dt_InvenTransactions, table_InvenTransactions);
                                                }
                                                else
                                                {
                                                    // insert
                                                    DataRow temp_InvenTransactions = table_InvenTransactions.NewRow();

                                                    // Insert path for an id that did not match exactly
                                                    // one row. The new row gets every column, including
                                                    // item, location and line type.
                                                    temp_InvenTransactions["Company"] = GlobalVar.ActiveId;
                                                    temp_InvenTransactions["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                    temp_InvenTransactions["item_number"] = tmpItem;
                                                    temp_InvenTransactions["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                    // The location resolved above, with the default
                                                    // location used for a line without one.
                                                    temp_InvenTransactions["location_id"] = tmpLocation;
                                                    // A positive quantity is recorded as a purchase; a
                                                    // quantity of 0 or below is recorded as a return.
                                                    temp_InvenTransactions["line_type"] = (tmpCount > 0.00M ? (int)LineType.Purchase : (int)LineType.Return);
                                                    // Same line status as the update path.
                                                    temp_InvenTransactions["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                    temp_InvenTransactions["annex_no"] = _bilagsnr;
                                                    temp_InvenTransactions["currency"] = tmpValuta;
                                                    temp_InvenTransactions["exchange_rate"] = tmpKurs;
                                                    // The signed quantity, so a return is stored with
                                                    // its negative quantity.
                                                    temp_InvenTransactions["quantity"] = tmpCount;
                                                    temp_InvenTransactions["dimension"] = "";
                                                    temp_InvenTransactions["serial_number"] = serie_no;
                                                    temp_InvenTransactions["batch_number"] = batch_no;
                                                    temp_InvenTransactions["closed"] = true;
                                                    temp_InvenTransactions["cost_price"] = tmp_cost_price;
                                                    temp_InvenTransactions["sales_price"] = tmpLineSalesPrice;
                                                    temp_InvenTransactions["sales_price_rv"] = tmpLineSalesPriceRV;
                                                    temp_InvenTransactions["amount_total"] = tmpAmount;
                                                    temp_InvenTransactions["amount_total_rv"] = tmpAmount_rv;
                                                    temp_InvenTransactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_InvenTransactions["vat_amount"] = tmpMoms;
                                                    temp_InvenTransactions["vat_amount_rv"] = tmpMomsRV;
                                                    temp_InvenTransactions["line_discount"] = tmpRab;
                                                    temp_InvenTransactions["bottom_discount"] = tmpBottomdiscountPct;
                                                    temp_InvenTransactions["line_action"] = (int)Godkendt.JaAccepted;
                                                    temp_InvenTransactions["account"] = tmpFakKundeNr;
                                                    temp_InvenTransactions["account_name"] = tmpFakKundeName;
                                                    temp_InvenTransactions["trans_akt"] = (int)0;
                                                    // A new row keeps identification_id 0. This is what
                                                    // makes the save step insert it rather than update
                                                    // it.
                                                    temp_InvenTransactions["identification_id"] = (int)0;
                                                    // The creation and modification stamps are both set
                                                    // to now for a new row.
                                                    temp_InvenTransactions["c_date"] = System.DateTime.Now;
                                                    temp_InvenTransactions["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_InvenTransactions["m_date"] = System.DateTime.Now;
                                                    temp_InvenTransactions["m_by"] = GlobalVar._CurrentUserId;
                                                    temp_InvenTransactions["tax_code"] = tmpTaxCode;
                                                    // Added to the collection that is saved after
                                                    // booking.
                                                    table_InvenTransactions.Rows.Add(temp_InvenTransactions);
                                                    // Marks the new row unchanged, like the merged
                                                    // update rows. The save loop picks the operation
                                                    // from identification_id rather than from the row
                                                    // state.
                                                    temp_InvenTransactions.AcceptChanges();

                                                }
                                            }
                                            else
                                            {
                                                // insert
                                                DataRow temp_InvenTransactions = table_InvenTransactions.NewRow();

                                                // Insert path for a line without a positive
                                                // identification_id. It is built in the same way as
                                                // the insert above.
                                                temp_InvenTransactions["Company"] = GlobalVar.ActiveId;
                                                temp_InvenTransactions["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                temp_InvenTransactions["item_number"] = tmpItem;
                                                temp_InvenTransactions["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                temp_InvenTransactions["location_id"] = tmpLocation;
                                                temp_InvenTransactions["line_type"] = (tmpCount > 0.00M ? (int)LineType.Purchase : (int)LineType.Return);
                                                temp_InvenTransactions["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                temp_InvenTransactions["annex_no"] = _bilagsnr;
                                                temp_InvenTransactions["currency"] = tmpValuta;
                                                temp_InvenTransactions["exchange_rate"] = tmpKurs;
                                                temp_InvenTransactions["quantity"] = tmpCount;
                                                temp_InvenTransactions["dimension"] = "";
                                                temp_InvenTransactions["serial_number"] = serie_no;
                                                temp_InvenTransactions["batch_number"] = batch_no;
                                                temp_InvenTransactions["closed"] = true;
                                                temp_InvenTransactions["cost_price"] = tmp_cost_price;
                                                temp_InvenTransactions["sales_price"] = tmpLineSalesPrice;
                                                temp_InvenTransactions["sales_price_rv"] = tmpLineSalesPriceRV;
                                                temp_InvenTransactions["amount_total"] = tmpAmount;
                                                temp_InvenTransactions["amount_total_rv"] = tmpAmount_rv;
                                                temp_InvenTransactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                temp_InvenTransactions["vat_amount"] = tmpMoms;
                                                temp_InvenTransactions["vat_amount_rv"] = tmpMomsRV;
                                                temp_InvenTransactions["line_discount"] = tmpRab;
                                                temp_InvenTransactions["bottom_discount"] = tmpBottomdiscountPct;
                                                temp_InvenTransactions["account"] = tmpFakKundeNr;
                                                temp_InvenTransactions["account_name"] = tmpFakKundeName;
                                                temp_InvenTransactions["line_action"] = (int)Godkendt.JaAccepted;
                                                temp_InvenTransactions["trans_akt"] = (int)0;
                                                // 0 marks the row for insertion in the save loop.
                                                temp_InvenTransactions["identification_id"] = (int)0;
                                                temp_InvenTransactions["c_date"] = System.DateTime.Now;
                                                temp_InvenTransactions["c_by"] = GlobalVar._CurrentUserId;
                                                temp_InvenTransactions["m_date"] = System.DateTime.Now;
                                                temp_InvenTransactions["m_by"] = GlobalVar._CurrentUserId;
                                                temp_InvenTransactions["tax_code"] = tmpTaxCode;
                                                table_InvenTransactions.Rows.Add(temp_InvenTransactions);
                                                temp_InvenTransactions.AcceptChanges();

                                            }

                                            #endregion 

                                            #region make financial posting

                                            // The goods account receives the gross amount
                                            // (quantity × unit price) before line discount, with
                                            // VAT computed on that gross amount. For example, 3 ×
                                            // 19.99 = 59.97, and 25% VAT on it gives 14.9925,
                                            // rounded to 14.99. A line without an account gets no
                                            // goods posting.
                                            if (dt_PurchLine_TMP.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                            {
                                                // One row per goods line. The rows are later summed
                                                // per account and dimension.
                                                DataRow lrow = _Fin_Saldo.NewRow();
                                                lrow["KontoNr"] = dt_PurchLine_TMP.Rows[i]["VaresalgsFinansNr"];
                                                // Rounded to 2 decimals with midpoint away from
                                                // zero. For example, 3 × 19.995 = 59.985 becomes
                                                // 59.99, and −59.985 becomes −59.99.
                                                lrow["Saldo"] = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);

                                                if (tmpMomsPct != 0.00M)
                                                {
                                                    // VAT is calculated on the unrounded gross and
                                                    // rounded once.
                                                    decimal varieMoms = tmpCount * tmpPrice * tmpMomsPct / 100;
                                                    lrow["Moms"] = Math.Round(varieMoms, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // Without a VAT percentage the row carries no VAT,
                                                    // so its group may end up without a VAT code.
                                                    lrow["Moms"] = 0.00M;
                                                }
                                                // The line dimension as text when positive,
                                                // otherwise the header dimension text. Grouping
                                                // later compares these texts.
                                                lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                // Collected for the grouped goods lines written
                                                // after the loop.
                                                _Fin_Saldo.Rows.Add(lrow);
                                                _Fin_Saldo.AcceptChanges();
                                            }

                                            // A consignment item posts a matching pair: its
                                            // consumption account gets −(price × quantity) and its
                                            // inventory account gets +(price × quantity). The pair
                                            // nets to 0 for the line.
                                            if (InventoryType == Lagerkoder.konsignation)
                                            {
                                                // Without a consumption account, only the inventory
                                                // half of the pair is posted.
                                                if (dt_PurchLine_TMP.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                                {
                                                    // Consumption half of the consignment pair.
                                                    DataRow lrow = _Lag_Saldo.NewRow();
                                                    lrow["KontoNr"] = dt_PurchLine_TMP.Rows[i]["VareForbrugFinansNr"];
                                                    // These read Pris and Antal directly as decimal. A
                                                    // null or non-decimal value throws here and is
                                                    // caught as an error for the line.
                                                    lrow["Saldo"] = Math.Round((decimal)dt_PurchLine_TMP.Rows[i]["Pris"] * (decimal)dt_PurchLine_TMP.Rows[i]["Antal"] * -1.00M * (decimal)dbmultiply, 2, MidpointRounding.AwayFromZero);
                                                    // Neither half of the pair carries VAT.
                                                    lrow["Moms"] = 0.00M;
                                                    // Uses the same dimension rule as the goods posting,
                                                    // so both halves group under the same dimension.
                                                    lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                    _Lag_Saldo.Rows.Add(lrow);
                                                    _Lag_Saldo.AcceptChanges();
                                                }

                                                // Without an inventory account, no inventory half is
                                                // posted and the discount account is not redirected.
                                                if (dt_PurchLine_TMP.Rows[i]["LagerFinansNr"].ToString() != "")
                                                {
                                                    DataRow lrow = _Leve_Saldo.NewRow();
                                                    // The inventory account for this line. It also
                                                    // becomes the discount account when line discounts
                                                    // are not booked separately.
                                                    string kontonr = dt_PurchLine_TMP.Rows[i]["LagerFinansNr"].ToString();
                                                    if (kontonr == "") kontonr = fejlkonto;
                                                    lrow["KontoNr"] = kontonr;
                                                    // Positive half of the pair. For example, 10 × 12.50
                                                    // gives +125.00 here and −125.00 on the consumption
                                                    // side.
                                                    lrow["Saldo"] = Math.Round((decimal)dt_PurchLine_TMP.Rows[i]["Pris"] * (decimal)dt_PurchLine_TMP.Rows[i]["Antal"] * (decimal)dbmultiply, 2, MidpointRounding.AwayFromZero);
                                                    // No VAT on the inventory value posting.
                                                    lrow["Moms"] = 0.00M;
                                                    lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                    _Leve_Saldo.Rows.Add(lrow);
                                                    _Leve_Saldo.AcceptChanges();

                                                    // When line discounts are not booked separately, the
                                                    // discount goes to the same inventory account as the
                                                    // goods. Otherwise it goes to the purchase line
                                                    // discount account.
                                                    creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                                    // The setting is reloaded for each consignment line
                                                    // with an inventory account.
                                                    if (!creditor_settings.buy_book_line_discount_separately)
                                                    {
                                                        // The line discount of this consignment line lands
                                                        // on the inventory account.
                                                        linjerabatkonto = kontonr;
                                                        if (linjerabatkonto == "") linjerabatkonto = fejlkonto;
                                                    }
                                                    else
                                                    {
                                                        // Otherwise the purchase line discount account is
                                                        // kept.
                                                        linjerabatkonto = linjerabatkonto_Indkob;
                                                    }
                                                }
                                            }

                                            // The discount amount is the gross amount minus the
                                            // line total, posted negated. For example, a gross of
                                            // 59.97 with Ialt 53.97 gives 6.00, posted as −6.00,
                                            // with 25% VAT posted as −1.50.
                                            if (tmpRabat != 0.00M)
                                            {
                                                // The gross amount, rounded the same way as the
                                                // goods posting, so the discount matches the
                                                // difference between the two postings.
                                                decimal salgsamount = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);
                                                // Rounded to 2 decimals. A line total above the
                                                // gross gives a negative discount, which is then
                                                // posted as positive.
                                                decimal tot_disc_amount = Math.Round((salgsamount - tmpAmount), 2, MidpointRounding.AwayFromZero);

                                                // One discount row per line. These rows are not
                                                // summed.
                                                DataRow lrow = _Manu_Saldo.NewRow();
                                                // The purchase discount account, or the consignment
                                                // inventory account when redirected above.
                                                lrow["KontoNr"] = linjerabatkonto;
                                                // Only BelobRV is read when the kladde line is
                                                // written.
                                                lrow["BelobRV"] = tot_disc_amount * -1.00M;
                                                lrow["BelobVAL"] = tot_disc_amount * -1.00M;

                                                if (tmpMomsPct != 0.00M)
                                                {
                                                    // VAT on the rounded discount amount. For example,
                                                    // 6.00 at 25% gives 1.50, posted as −1.50.
                                                    decimal tot_disc_vat_amount = Math.Round((tot_disc_amount * tmpMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                                                    lrow["MomsRV"] = tot_disc_vat_amount * -1.00M;
                                                    lrow["MomsVAL"] = tot_disc_vat_amount * -1.00M;
                                                }
                                                else
                                                {
                                                    lrow["MomsRV"] = 0.00M;
                                                    lrow["MomsVAL"] = 0.00M;
                                                }
                                                // The item number appears in the discount line text
                                                // after "Linjerabat".
                                                lrow["TextBogf"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                // Same dimension rule as the goods posting.
                                                lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                _Manu_Saldo.Rows.Add(lrow);
                                                _Manu_Saldo.AcceptChanges();
                                            }

                                            #endregion 
                                        }
                                        catch
                                        {
                                            // The message names the temporary document number and
                                            // the item number.
                                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer (" + dt_PurchLine_TMP.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                            // The error alone already forces false at the end; the
                                            // flag keeps x in step with it.
                                            x = false;
                                        }
                                        // Leaves the switch after the stock item handling.
                                        break;
                                    // Ledger items: inventory row and finance postings only, with
                                    // no cost price, batch or serial handling.
                                    case LagerVareTyper.Ledger:
                                        try
                                        {
                                            // Reset before parsing, as for stock items.
                                            iTA = 0;
                                            long.TryParse(dt_PurchLine_TMP.Rows[i]["identification_id"].ToString(), out iTA);
                                            // Same update-or-insert rule as for stock items.
                                            if (iTA > 0)
                                            {
                                                System.Data.DataTable dt_InvenTransactions = new System.Data.DataTable();
                                                // update
                                                dt_InvenTransactions = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, iTA);
                                                // Exactly one match updates the row. Zero or several
                                                // matches fall through to an insert.
                                                if (dt_InvenTransactions.Rows.Count == 1)
                                                {
                                                    // Same columns as the stock item update, with serial
                                                    // and batch fields set to "".
                                                    dt_InvenTransactions.Rows[0]["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                    dt_InvenTransactions.Rows[0]["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                    dt_InvenTransactions.Rows[0]["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                    dt_InvenTransactions.Rows[0]["annex_no"] = _bilagsnr;
                                                    dt_InvenTransactions.Rows[0]["currency"] = tmpValuta;
                                                    dt_InvenTransactions.Rows[0]["exchange_rate"] = tmpKurs;
                                                    dt_InvenTransactions.Rows[0]["quantity"] = tmpCount;
                                                    dt_InvenTransactions.Rows[0]["dimension"] = "";
                                                    // Ledger items carry no serial or batch numbers.
                                                    dt_InvenTransactions.Rows[0]["serial_number"] = "";
                                                    dt_InvenTransactions.Rows[0]["batch_number"] = "";
                                                    dt_InvenTransactions.Rows[0]["closed"] = true;
                                                    dt_InvenTransactions.Rows[0]["cost_price"] = tmp_cost_price;
                                                    dt_InvenTransactions.Rows[0]["sales_price"] = tmpLineSalesPrice;
                                                    dt_InvenTransactions.Rows[0]["sales_price_rv"] = tmpLineSalesPriceRV;
                                                    dt_InvenTransactions.Rows[0]["amount_total"] = tmpAmount;
                                                    dt_InvenTransactions.Rows[0]["amount_total_rv"] = tmpAmount_rv;
                                                    dt_InvenTransactions.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    dt_InvenTransactions.Rows[0]["vat_amount"] = tmpMoms;
                                                    dt_InvenTransactions.Rows[0]["vat_amount_rv"] = tmpMomsRV;
                                                    dt_InvenTransactions.Rows[0]["line_discount"] = tmpRab;
                                                    dt_InvenTransactions.Rows[0]["account"] = tmpFakKundeNr;
                                                    dt_InvenTransactions.Rows[0]["account_name"] = tmpFakKundeName;
                                                    dt_InvenTransactions.Rows[0]["bottom_discount"] = tmpBottomdiscountPct;
                                                    dt_InvenTransactions.Rows[0]["line_action"] = (int)Godkendt.JaAccepted;
                                                    dt_InvenTransactions.Rows[0]["trans_akt"] = (int)0;
                                                    dt_InvenTransactions.Rows[0]["m_date"] = System.DateTime.Now;
                                                    dt_InvenTransactions.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_InvenTransactions.Rows[0]["tax_code"] = tmpTaxCode;
                                                    dt_InvenTransactions.AcceptChanges();

                                                    // The updated copy joins the collection saved after
                                                    // booking.
                                                    DbFunctionsAll.DataTableMergeRows(dt_InvenTransactions, table_InvenTransactions);
                                                }
                                                else
                                                {
                                                    // insert
                                                    DataRow temp_InvenTransactions = table_InvenTransactions.NewRow();
                                                    // Insert path when the id matched zero or several
                                                    // rows.
                                                    temp_InvenTransactions["Company"] = GlobalVar.ActiveId;
                                                    temp_InvenTransactions["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                    temp_InvenTransactions["item_number"] = tmpItem;
                                                    temp_InvenTransactions["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                    temp_InvenTransactions["location_id"] = tmpLocation;
                                                    temp_InvenTransactions["line_type"] = (tmpCount > 0.00M ? (int)LineType.Purchase : (int)LineType.Return);
                                                    temp_InvenTransactions["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                    temp_InvenTransactions["annex_no"] = _bilagsnr;
                                                    temp_InvenTransactions["currency"] = tmpValuta;
                                                    temp_InvenTransactions["exchange_rate"] = tmpKurs;
                                                    temp_InvenTransactions["quantity"] = tmpCount;
                                                    temp_InvenTransactions["dimension"] = "";
                                                    // Serial and batch numbers are always empty for
                                                    // ledger items.
                                                    temp_InvenTransactions["serial_number"] = "";
                                                    temp_InvenTransactions["batch_number"] = "";
                                                    temp_InvenTransactions["closed"] = true;
                                                    temp_InvenTransactions["cost_price"] = tmp_cost_price;
                                                    temp_InvenTransactions["sales_price"] = tmpLineSalesPrice;
                                                    temp_InvenTransactions["sales_price_rv"] = tmpLineSalesPriceRV;
                                                    temp_InvenTransactions["amount_total"] = tmpAmount;
                                                    temp_InvenTransactions["amount_total_rv"] = tmpAmount_rv;
                                                    temp_InvenTransactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_InvenTransactions["vat_amount"] = tmpMoms;
                                                    temp_InvenTransactions["vat_amount_rv"] = tmpMomsRV;
                                                    temp_InvenTransactions["line_discount"] = tmpRab;
                                                    temp_InvenTransactions["bottom_discount"] = tmpBottomdiscountPct;
                                                    temp_InvenTransactions["line_action"] = (int)Godkendt.JaAccepted;
                                                    temp_InvenTransactions["account"] = tmpFakKundeNr;
                                                    temp_InvenTransactions["account_name"] = tmpFakKundeName;
                                                    temp_InvenTransactions["trans_akt"] = (int)0;
                                                    temp_InvenTransactions["identification_id"] = (int)0;
                                                    temp_InvenTransactions["c_date"] = System.DateTime.Now;
                                                    temp_InvenTransactions["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_InvenTransactions["m_date"] = System.DateTime.Now;
                                                    temp_InvenTransactions["m_by"] = GlobalVar._CurrentUserId;
                                                    temp_InvenTransactions["tax_code"] = tmpTaxCode;
                                                    table_InvenTransactions.Rows.Add(temp_InvenTransactions);
                                                    temp_InvenTransactions.AcceptChanges();

                                                }
                                            }
                                            else
                                            {
                                                // insert
                                                DataRow temp_InvenTransactions = table_InvenTransactions.NewRow();
                                                // Insert path for a ledger line without a positive
                                                // identification_id.
                                                temp_InvenTransactions["Company"] = GlobalVar.ActiveId;
                                                temp_InvenTransactions["trans_date"] = dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                                temp_InvenTransactions["item_number"] = tmpItem;
                                                temp_InvenTransactions["posting_text"] = doc_type + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                                temp_InvenTransactions["location_id"] = tmpLocation;
                                                temp_InvenTransactions["line_type"] = (tmpCount > 0.00M ? (int)LineType.Purchase : (int)LineType.Return);
                                                temp_InvenTransactions["line_status"] = (int)LaggerTransaktionLineTypes.Item;
                                                temp_InvenTransactions["annex_no"] = _bilagsnr;
                                                temp_InvenTransactions["currency"] = tmpValuta;
                                                temp_InvenTransactions["exchange_rate"] = tmpKurs;
                                                temp_InvenTransactions["quantity"] = tmpCount;
                                                temp_InvenTransactions["dimension"] = "";
                                                temp_InvenTransactions["serial_number"] = "";
                                                temp_InvenTransactions["batch_number"] = "";
                                                temp_InvenTransactions["closed"] = true;
                                                temp_InvenTransactions["cost_price"] = tmp_cost_price;
                                                temp_InvenTransactions["sales_price"] = tmpLineSalesPrice;
                                                temp_InvenTransactions["sales_price_rv"] = tmpLineSalesPriceRV;
                                                temp_InvenTransactions["amount_total"] = tmpAmount;
                                                temp_InvenTransactions["amount_total_rv"] = tmpAmount_rv;
                                                temp_InvenTransactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                temp_InvenTransactions["vat_amount"] = tmpMoms;
                                                temp_InvenTransactions["vat_amount_rv"] = tmpMomsRV;
                                                temp_InvenTransactions["line_discount"] = tmpRab;
                                                temp_InvenTransactions["bottom_discount"] = tmpBottomdiscountPct;
                                                temp_InvenTransactions["line_action"] = (int)Godkendt.JaAccepted;
                                                temp_InvenTransactions["account"] = tmpFakKundeNr;
                                                temp_InvenTransactions["account_name"] = tmpFakKundeName;
                                                temp_InvenTransactions["trans_akt"] = (int)0;
                                                temp_InvenTransactions["identification_id"] = (int)0;
                                                temp_InvenTransactions["c_date"] = System.DateTime.Now;
                                                temp_InvenTransactions["c_by"] = GlobalVar._CurrentUserId;
                                                temp_InvenTransactions["m_date"] = System.DateTime.Now;
                                                temp_InvenTransactions["m_by"] = GlobalVar._CurrentUserId;
                                                temp_InvenTransactions["tax_code"] = tmpTaxCode;
                                                table_InvenTransactions.Rows.Add(temp_InvenTransactions);
                                                temp_InvenTransactions.AcceptChanges();

                                            }

                                            #region finance postings

                                            // Ledger items get the same goods and discount
                                            // postings as stock items but no cost price, batch or
                                            // serial handling.
                                            if (dt_PurchLine_TMP.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                            {
                                                // Goods posting for a ledger item, built in the same
                                                // way as for stock items.
                                                DataRow lrow = _Fin_Saldo.NewRow();
                                                lrow["KontoNr"] = dt_PurchLine_TMP.Rows[i]["VaresalgsFinansNr"];
                                                lrow["Saldo"] = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);

                                                if (tmpMomsPct != 0.00M)
                                                {
                                                    decimal varieMoms = tmpCount * tmpPrice * tmpMomsPct / 100;
                                                    lrow["Moms"] = Math.Round(varieMoms, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    lrow["Moms"] = 0.00M;
                                                }
                                                lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                _Fin_Saldo.Rows.Add(lrow);
                                                _Fin_Saldo.AcceptChanges();
                                            }

                                            // Discount posting for a ledger item, computed from
                                            // gross minus line total.
                                            if (tmpRabat != 0.00M)
                                            {
                                                decimal salgsamount = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);
                                                decimal tot_disc_amount = Math.Round((salgsamount - tmpAmount), 2, MidpointRounding.AwayFromZero);
                                                DataRow lrow = _Manu_Saldo.NewRow();
                                                // Ledger items have no consignment step, so this is
                                                // the account set at the start of the line.
                                                lrow["KontoNr"] = linjerabatkonto;
                                                lrow["BelobRV"] = tot_disc_amount * -1.00M;
                                                lrow["BelobVAL"] = tot_disc_amount * -1.00M;
                                                if (tmpMomsPct != 0.00M)
                                                {
                                                    decimal tot_disc_vat_amount = Math.Round((tot_disc_amount * tmpMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                                                    lrow["MomsRV"] = tot_disc_vat_amount * -1.00M;
                                                    lrow["MomsVAL"] = tot_disc_vat_amount * -1.00M;
                                                }
                                                else
                                                {
                                                    lrow["MomsRV"] = 0.00M;
                                                    lrow["MomsVAL"] = 0.00M;
                                                }
                                                lrow["TextBogf"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                                lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                                _Manu_Saldo.Rows.Add(lrow);
                                                _Manu_Saldo.AcceptChanges();
                                            }

                                            #endregion

                                        }
                                        catch
                                        {
                                            // Same message pattern as the stock item catch.
                                            error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer (" + dt_PurchLine_TMP.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                            x = false;
                                        }
                                        // Leaves the switch after the ledger item handling.
                                        break;
                                    // Other item types produce no inventory or finance rows and no
                                    // error.
                                    default:
                                        break;
                                }
                                #endregion
                            }
                            else
                            {
                                // The message names the temporary document number and the item
                                // number.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Varenummer (" + dt_PurchLine_TMP.Rows[i]["VareNr"].ToString() + ") findes ikke!", error_msg_sb);
                                // The line gets no postings, and the collected error stops the
                                // kladde postings after the loop.
                                x = false;
                            }
                        }
                        #endregion

                        #region LineType is Account

                        else if (tmpLineTypeEnum == LineTypes.Account)
                        {
                            #region system kladderegistrering for kontoposteringer

                            // Account lines go straight into the kladde while the loop runs. They
                            // therefore get lower LineNo values than all the summed lines added
                            // after the loop.
                            try
                            {
                                // Reset and reread so an unparsable Moms gives 0 for the VAT check
                                // below.
                                tmpMoms = 0.00M;
                                decimal.TryParse(dt_PurchLine_TMP.Rows[i]["Moms"].ToString(), out tmpMoms);

                                // A new kladde row. Its index in _Syskladde equals iii.
                                DataRow templine = _Syskladde.NewRow();
                                // Each kladde line is tagged with the current user and company.
                                templine["UserId"] = GlobalVar._CurrentUserId;
                                templine["Company"] = GlobalVar.ActiveId;
                                // The running line number at the time this line is reached in the
                                // loop.
                                templine["LineNo"] = iii;
                                // A direct DateTime cast. A null document date throws and fails
                                // the booking in the outer catch.
                                templine["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                // The booked document number, which is the same on every kladde
                                // line of this invoice.
                                templine["BilagsNr"] = _bilagsnr;
                                // 4 or 5 depending on the sign of the header total.
                                templine["doc_type"] = doc_type_no;

                                // Account lines post to a finance account.
                                templine["DType"] = "Finans";
                                // On an account line, VareNr holds the finance account number and
                                // not an item number.
                                templine["DKontoNr"] = dt_PurchLine_TMP.Rows[i]["VareNr"];
                                // The line description becomes the start of the posting text.
                                string tmp_txt = dt_PurchLine_TMP.Rows[i]["Betegnelse"].ToString();
                                templine["Tekst"] = tmp_txt + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                // The gross amount before discount. For example, 2 × 50.00 with
                                // 10% discount gives Belob 100.00 here and a separate discount
                                // line of −10.00.
                                templine["Belob"] = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);
                                // VAT and a VAT code are set only when both the percentage and the
                                // line's VAT amount are non-zero.
                                if (tmpMomsPct != 0.00M && tmpMoms != 0.00M)
                                {
                                    // For example, 100.00 at 25% gives 25.00.
                                    decimal varieMoms = tmpCount * tmpPrice * tmpMomsPct / 100;
                                    templine["Moms"] = Math.Round(varieMoms, 2, MidpointRounding.AwayFromZero);
                                    // The VAT code comes from the header.
                                    templine["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                                }
                                else
                                {
                                    templine["Moms"] = 0.00M;
                                    templine["MomsKode"] = "";
                                }
                                // No counter account is set on the line. The balance comes from
                                // the other kladde lines.
                                templine["MType"] = "";
                                templine["Mkonto"] = "";

                                // Same dimension rule as the item postings.
                                templine["Dim"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                // A direct cast, as for the header read at the start.
                                templine["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                                // A direct decimal cast. A null or non-decimal Kurs throws and
                                // fails the whole booking.
                                templine["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                                // Appended after all earlier rows, so the row index matches iii.
                                _Syskladde.Rows.Add(templine);
                                _Syskladde.AcceptChanges();

                                // In test mode, rows only build the preview table and nothing is
                                // inserted into the database. The same rule applies to every
                                // DoInsert call below.
                                if (!is_test)
                                    temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                                // iii equals the index of the row just added, because it started
                                // at the row count and grows by one per added row. DoInsert is
                                // given that same value for the new row.
                                iii++;

                                // The discount of an account line is collected like item discounts
                                // and written after the goods groups.
                                if (tmpRabat != 0.00M)
                                {
                                    decimal salgsamount = Math.Round((tmpCount * tmpPrice), 2, MidpointRounding.AwayFromZero);
                                    decimal tot_disc_amount = Math.Round((salgsamount - tmpAmount), 2, MidpointRounding.AwayFromZero);
                                    DataRow lrow = _Manu_Saldo.NewRow();
                                    // Account lines have no consignment step, so this is the
                                    // account set at the start of the line.
                                    lrow["KontoNr"] = linjerabatkonto;
                                    lrow["BelobRV"] = tot_disc_amount * -1.00M;
                                    lrow["BelobVAL"] = tot_disc_amount * -1.00M;
                                    if (tmpMomsPct != 0.00M)
                                    {
                                        decimal tot_disc_vat_amount = Math.Round((tot_disc_amount * tmpMomsPct / 100), 2, MidpointRounding.AwayFromZero);
                                        lrow["MomsRV"] = tot_disc_vat_amount * -1.00M;
                                        lrow["MomsVAL"] = tot_disc_vat_amount * -1.00M;
                                    }
                                    else
                                    {
                                        lrow["MomsRV"] = 0.00M;
                                        lrow["MomsVAL"] = 0.00M;
                                    }
                                    lrow["TextBogf"] = dt_PurchLine_TMP.Rows[i]["VareNr"].ToString();
                                    lrow["Dimension"] = (tmpDimLine > 0 ? tmpDimLine.ToString() : tmpDim);
                                    _Manu_Saldo.Rows.Add(lrow);
                                    _Manu_Saldo.AcceptChanges();
                                }
                            }
                            catch
                            {
                                // The message names the temporary document number and the account
                                // number from the line.
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("BilagsNr " + _tmpbilagsnr + ", Kontonummer (" + dt_PurchLine_TMP.Rows[i]["VareNr"].ToString() + ") fejlede ved oprettelse af systemkladde!", error_msg_sb);
                                x = false;
                            }
                            #endregion

                        }
                        #endregion

                        // Each processed line is marked as directly posted. This status is carried
                        // along when the lines are moved to the booked invoice.
                        dt_PurchLine_TMP.Rows[i]["line_action"] = (int)Godkendt.DirectPost;
                    }

                    // Commits the DirectPost status in memory before the lines are handed to the
                    // move after booking.
                    dt_PurchLine_TMP.AcceptChanges();

                    // Kladde lines are built only when no line reported an error. Account lines
                    // written during the loop are already in the kladde by this point.
                    if (error_msg_sb.Count == 0)
                    {
                        #region Make the posting of cash_book (kassekladde), sales_invoice_discount and sales_invoice_vat
                        // Pos. 1
                        _Fin_Saldo = resort(_Fin_Saldo, "KontoNr, Dimension", "ASC");

                        // amt collects the Saldo and amt1 the Moms of the current account and
                        // dimension group.
                        decimal amt = 0.00M;
                        decimal amt1 = 0.00M;
                        // The current group key. It starts as account "" and dimension "0".
                        string konto = "";
                        string Dim_ = "0";
                        // Walks the collected goods rows after the resort call on KontoNr and
                        // Dimension.
                        foreach (DataRow dr in _Fin_Saldo.Rows)
                        {
                            // Reset for every row, so each group is summed from zero.
                            amt = 0.00M; amt1 = 0.00M;
                            // True whenever the account or the dimension differs from the current
                            // key, so a new kladde line starts at each change. Rows with equal
                            // keys must lie next to each other for each group to be written once.
                            // For example, rows (4000, "1", 100.00), (4000, "1", 50.00) and (4000,
                            // "2", 20.00) give two lines: 150.00 and 20.00.
                            if ((dr["KontoNr"].ToString() != konto) || (dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() != konto && dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() == konto && dr["Dimension"].ToString() != Dim_))
                            {
                                konto = dr["KontoNr"].ToString();
                                Dim_ = dr["Dimension"].ToString();

                                // The inner loop scans every row and sums those that match the
                                // key, whatever their position.
                                foreach (DataRow dr2 in _Fin_Saldo.Rows)
                                {
                                    if (dr2["KontoNr"].ToString() == konto && dr2["Dimension"].ToString() == Dim_)
                                    {
                                        // Direct decimal casts of values stored as decimals in the
                                        // loop.
                                        amt = amt + (decimal)dr2["Saldo"];
                                        amt1 = amt1 + (decimal)dr2["Moms"];
                                    }
                                }
                                // One kladde line per account and dimension group.
                                DataRow templine = _Syskladde.NewRow();
                                templine["UserId"] = GlobalVar._CurrentUserId;
                                templine["Company"] = GlobalVar.ActiveId;
                                templine["LineNo"] = iii;
                                templine["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                templine["BilagsNr"] = _bilagsnr;
                                templine["doc_type"] = doc_type_no;

                                templine["DType"] = "Finans";
                                // The group's account.
                                templine["DKontoNr"] = konto;
                                // Goods groups get the text "Varekøb" followed by the supplier.
                                templine["Tekst"] = "Varekøb (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                // A VAT code is set only on groups that actually carry VAT.
                                if (amt1 != 0.00M)
                                {
                                    // The header's VAT code, set only when the group carries VAT.
                                    templine["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                                }
                                else
                                {
                                    templine["MomsKode"] = "";
                                }
                                // The sum of the group's already rounded amounts.
                                templine["Belob"] = amt;
                                templine["MType"] = "";
                                templine["Mkonto"] = "";
                                // The group's dimension text.
                                templine["Dim"] = Dim_;
                                templine["Moms"] = amt1;
                                templine["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                                templine["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                                // Appended so the row index stays equal to iii.
                                _Syskladde.Rows.Add(templine);
                                _Syskladde.AcceptChanges();

                                // Inserted at once outside test mode, before any later step runs.
                                if (!is_test)
                                    temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                                // Keeps iii equal to the next row index.
                                iii++;
                            }
                        }

                        // Pos. 2
                        amt = 0.00M;
                        // Reset before the discount rows.
                        amt1 = 0.00M;
                        konto = "";
                        string txt_ = "";
                        Dim_ = "0";
                        // Discount rows are written one by one, each with the item number in its
                        // text.
                        foreach (DataRow dr in _Manu_Saldo.Rows)
                        {
                            // Each discount row becomes its own kladde line, in the order the
                            // lines were processed.
                            konto = dr["KontoNr"].ToString();
                            txt_ = dr["TextBogf"].ToString();
                            Dim_ = dr["Dimension"].ToString();
                            // An unparsable value leaves amt at its previous value rather than 0,
                            // because amt is not reset inside this loop.
                            decimal.TryParse(dr["BelobRV"].ToString(), out amt);
                            // The discount VAT, already negated when collected.
                            decimal.TryParse(dr["MomsRV"].ToString(), out amt1);

                            DataRow templine = _Syskladde.NewRow();
                            templine["UserId"] = GlobalVar._CurrentUserId;
                            templine["Company"] = GlobalVar.ActiveId;
                            // Discount lines follow the goods groups in LineNo order.
                            templine["LineNo"] = iii;
                            templine["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                            templine["BilagsNr"] = _bilagsnr;
                            templine["doc_type"] = doc_type_no;

                            templine["DType"] = "Finans";
                            templine["DKontoNr"] = konto;
                            // The text names the item or account number of the discounted line.
                            templine["Tekst"] = "Linjerabat " + txt_ + " (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                            if (amt1 != 0.00M)
                            {
                                templine["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                            }
                            else
                            {
                                templine["MomsKode"] = "";
                            }
                            // The negated discount amount.
                            templine["Belob"] = amt;
                            templine["MType"] = "";
                            templine["Mkonto"] = "";
                            templine["Dim"] = Dim_;
                            templine["Moms"] = amt1;
                            templine["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                            templine["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                            // Appended so the row index stays equal to iii.
                            _Syskladde.Rows.Add(templine);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                            iii++;
                        }

                        // Pos. 3
                        _Lag_Saldo = resort(_Lag_Saldo, "KontoNr, Dimension", "ASC");
                        // Reset before the consumption groups.
                        amt = 0.00M;
                        amt1 = 0.00M;
                        konto = "";
                        Dim_ = "0";
                        // Same grouping as for the goods rows, applied to the consignment
                        // consumption rows.
                        foreach (DataRow dr in _Lag_Saldo.Rows)
                        {
                            amt = 0.00M; amt1 = 0.00M;
                            // A new group starts at each change of account or dimension.
                            if ((dr["KontoNr"].ToString() != konto) || (dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() != konto && dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() == konto && dr["Dimension"].ToString() != Dim_))
                            {
                                konto = dr["KontoNr"].ToString();
                                Dim_ = dr["Dimension"].ToString();

                                foreach (DataRow dr2 in _Lag_Saldo.Rows)
                                {
                                    if (dr2["KontoNr"].ToString() == konto && dr2["Dimension"].ToString() == Dim_)
                                    {
                                        // Sums the negative consumption amounts of the group.
                                        amt = amt + (decimal)dr2["Saldo"];
                                        amt1 = amt1 + (decimal)dr2["Moms"];
                                    }
                                }

                                DataRow templine = _Syskladde.NewRow();
                                templine["UserId"] = GlobalVar._CurrentUserId;
                                templine["Company"] = GlobalVar.ActiveId;
                                templine["LineNo"] = iii;
                                templine["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                templine["BilagsNr"] = _bilagsnr;
                                templine["doc_type"] = doc_type_no;

                                templine["DType"] = "Finans";
                                // The consumption account of the group.
                                templine["DKontoNr"] = konto;
                                // Consumption groups get the text "Varetilgang".
                                templine["Tekst"] = "Varetilgang (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                if (amt1 != 0.00M)
                                {
                                    templine["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                                }
                                else
                                {
                                    templine["MomsKode"] = "";
                                }
                                // The negative sum of the group.
                                templine["Belob"] = amt;
                                templine["MType"] = "";
                                templine["Mkonto"] = "";
                                templine["Dim"] = Dim_;
                                templine["Moms"] = amt1;
                                templine["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                                templine["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                                _Syskladde.Rows.Add(templine);
                                _Syskladde.AcceptChanges();

                                if (!is_test)
                                    temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);
                                // Keeps iii equal to the next row index.
                                iii++;
                            }
                        }

                        // Pos. 4
                        // Lagerværdi
                        _Leve_Saldo = resort(_Leve_Saldo, "KontoNr, Dimension", "ASC");
                        // Reset before the inventory value groups.
                        amt = 0.00M;
                        amt1 = 0.00M;
                        konto = "";
                        Dim_ = "0";
                        // Same grouping again, for the consignment inventory rows.
                        foreach (DataRow dr in _Leve_Saldo.Rows)
                        {
                            amt = 0.00M; amt1 = 0.00M;
                            if ((dr["KontoNr"].ToString() != konto) || (dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() != konto && dr["Dimension"].ToString() != Dim_) || (dr["KontoNr"].ToString() == konto && dr["Dimension"].ToString() != Dim_))
                            {
                                konto = dr["KontoNr"].ToString();
                                Dim_ = dr["Dimension"].ToString();

                                foreach (DataRow dr2 in _Leve_Saldo.Rows)
                                {
                                    if (dr2["KontoNr"].ToString() == konto && dr2["Dimension"].ToString() == Dim_)
                                    {
                                        // Sums the positive inventory amounts of the group.
                                        amt = amt + (decimal)dr2["Saldo"];
                                        amt1 = amt1 + (decimal)dr2["Moms"];
                                    }
                                }

                                DataRow templine = _Syskladde.NewRow();
                                templine["UserId"] = GlobalVar._CurrentUserId;
                                templine["Company"] = GlobalVar.ActiveId;
                                templine["LineNo"] = iii;
                                templine["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                                templine["BilagsNr"] = _bilagsnr;
                                templine["doc_type"] = doc_type_no;

                                templine["DType"] = "Finans";
                                // The inventory account of the group.
                                templine["DKontoNr"] = konto;
                                // Inventory value groups get the text "Lagerværdi".
                                templine["Tekst"] = "Lagerværdi (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                                if (amt1 != 0.00M)
                                {
                                    templine["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                                }
                                else
                                {
                                    templine["MomsKode"] = "";
                                }
                                // The positive sum of the group, which offsets the matching
                                // consumption group.
                                templine["Belob"] = amt;
                                templine["MType"] = "";
                                templine["Mkonto"] = "";
                                templine["Dim"] = Dim_;
                                templine["Moms"] = amt1;
                                templine["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                                templine["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                                _Syskladde.Rows.Add(templine);
                                _Syskladde.AcceptChanges();

                                if (!is_test)
                                    temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                                iii++;
                            }
                        }

                        // The final discount is Subtotal minus Momspligtigt, posted negated. For
                        // example, a Subtotal of 1000.00 with 950.00 liable to VAT posts −50.00.
                        if ((decimal)dt_PurchTable_TMP.Rows[0]["BundRabatPct"] != 0.00M)
                        {
                            #region Slutrabat post

                            // The bottom discount account is looked up only when the header has a
                            // bottom discount.
                            string slutrabatkonto = db_finance_accounts_func.get_bottom_discount_purchase_account(da);
                            // Falls back to the error account.
                            if (slutrabatkonto == "")
                                slutrabatkonto = fejlkonto;

                            // A single bottom discount line for the whole invoice.
                            DataRow lrow = _Syskladde.NewRow();
                            lrow["UserId"] = GlobalVar._CurrentUserId;
                            lrow["Company"] = GlobalVar.ActiveId;
                            lrow["LineNo"] = iii;
                            lrow["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                            lrow["BilagsNr"] = _bilagsnr;
                            lrow["doc_type"] = doc_type_no;

                            lrow["DType"] = "Finans";
                            // The bottom discount account, or the error account.
                            lrow["DKontoNr"] = slutrabatkonto;
                            lrow["Tekst"] = "Slutrabat (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                            // The bottom discount line carries no VAT code.
                            lrow["MomsKode"] = "";
                            // Direct decimal casts of Subtotal and Momspligtigt. A null in either
                            // throws and fails the booking.
                            lrow["Belob"] = ((decimal)dt_PurchTable_TMP.Rows[0]["Subtotal"] - (decimal)dt_PurchTable_TMP.Rows[0]["Momspligtigt"]) * -1.00M * (decimal)dbmultiply;
                            lrow["MType"] = "";
                            lrow["Mkonto"] = "";
                            // Header-level lines use the header dimension.
                            lrow["Dim"] = tmpDim;
                            // No VAT on the discount line itself.
                            lrow["Moms"] = 0.00M;
                            lrow["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                            lrow["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(lrow);
                            _Syskladde.AcceptChanges();

                            // Inserted at once outside test mode.
                            if (!is_test)
                                temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);
                            iii++;

                            #endregion
                        }

                        // A direct decimal cast of the header VAT. A null throws and fails the
                        // booking.
                        if ((decimal)dt_PurchTable_TMP.Rows[0]["Moms"] != 0.00M)
                        {
                            #region Moms post

                            // Marks that a VAT line exists. The flag is passed to the kladde
                            // booking.
                            itemLedgerFlag = true;
                            // Progress text while the VAT line is added.
                            _runWaitForm.settext1("Tilføjer moms i systemkladden..", 100);

                            // Clears any earlier content before the lookup.
                            dt_TMPKro.Clear();
                            // The input VAT account is looked up from StdMomsKtoNr and the
                            // currency, and the first row is used. If no row is found, the code
                            // throws here and the outer catch fails the whole booking.
                            dt_TMPKro = DBMomskontiFunc.GetMoms(System.Convert.ToInt32(dt_PurchTable_TMP.Rows[0]["StdMomsKtoNr"]),
                                dt_PurchTable_TMP.Rows[0]["Valuta"].ToString());

                            // A single VAT line for the whole invoice.
                            DataRow lrow = _Syskladde.NewRow();
                            lrow["UserId"] = GlobalVar._CurrentUserId;
                            lrow["Company"] = GlobalVar.ActiveId;
                            lrow["LineNo"] = iii;
                            lrow["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                            lrow["BilagsNr"] = _bilagsnr;
                            lrow["doc_type"] = doc_type_no;

                            lrow["DType"] = "Finans";
                            // The input VAT account from the first row of the VAT account lookup.
                            lrow["DKontoNr"] = dt_TMPKro.Rows[0]["IndgåendeFinansNr"];
                            lrow["Tekst"] = "Moms (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                            // The header's VAT code.
                            lrow["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                            // The header VAT as it stands, for example 250.00. The supplier line
                            // below carries the same amount negated in its Moms column.
                            lrow["Belob"] = ((decimal)dt_PurchTable_TMP.Rows[0]["Moms"] * (decimal)dbmultiply);
                            lrow["MType"] = "";
                            lrow["Mkonto"] = "";
                            lrow["Dim"] = tmpDim;
                            // The VAT line's own Moms column is 0; its amount is in Belob.
                            lrow["Moms"] = 0.00M;
                            lrow["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                            lrow["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(lrow);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);
                            iii++;

                            #endregion
                        }

                        // The rounding amount comes from the caller, not from the header.
                        if (_afrunding != 0.00M)
                        {
                            #region Rounding worksheet line
                            // afrundkonto was already replaced by the error account during setup
                            // when empty, so this assignment gives the same result.
                            if (afrundkonto == "")
                            {
                                afrundkonto = fejlkonto;
                            }

                            // A single rounding line for the whole invoice.
                            DataRow lrow = _Syskladde.NewRow();
                            lrow["UserId"] = GlobalVar._CurrentUserId;
                            lrow["Company"] = GlobalVar.ActiveId;
                            lrow["LineNo"] = iii;
                            lrow["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                            lrow["BilagsNr"] = _bilagsnr;
                            lrow["doc_type"] = doc_type_no;

                            lrow["DType"] = "Finans";
                            // The rounding account.
                            lrow["DKontoNr"] = afrundkonto;
                            lrow["Tekst"] = "Afrunding (K:" + tmpFakKundeNr + " N:" + tmpFakKundeName + ")";
                            lrow["MomsKode"] = "";
                            // The rounding amount is posted negated.
                            lrow["Belob"] = _afrunding * -1.00M * (decimal)dbmultiply;
                            lrow["MType"] = "";
                            lrow["Mkonto"] = "";
                            // Header-level lines use the header dimension.
                            lrow["Dim"] = tmpDim;
                            lrow["Moms"] = 0.00M;
                            lrow["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                            lrow["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(lrow);
                            _Syskladde.AcceptChanges();

                            // Inserted at once outside test mode.
                            if (!is_test)
                                temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                            iii++;
                            #endregion
                        }

                        // The supplier line carries the full total and VAT negated, which balances
                        // the goods, discount, VAT and rounding lines. Without a supplier number,
                        // this line is left out.
                        if (dt_PurchTable_TMP.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            #region Posting on Creditor
                            // The supplier line is written last, after all other lines of the
                            // invoice.
                            DataRow lrow = _Syskladde.NewRow();
                            lrow["UserId"] = GlobalVar._CurrentUserId;
                            lrow["Company"] = GlobalVar.ActiveId;
                            lrow["LineNo"] = iii;
                            lrow["Dato"] = (DateTime)dt_PurchTable_TMP.Rows[0]["BilagsDato"];
                            lrow["BilagsNr"] = _bilagsnr;
                            lrow["doc_type"] = doc_type_no;

                            // Posted on the supplier ledger rather than on a finance account.
                            lrow["DType"] = "Kreditor";
                            // The supplier number from the header.
                            lrow["DKontoNr"] = dt_PurchTable_TMP.Rows[0]["FakKundeNr"];
                            // For example "Faktura 1234" with the booked document number.
                            lrow["Tekst"] = doc_type + " " + _bilagsnr.ToString();
                            // The header's VAT code.
                            lrow["MomsKode"] = dt_PurchTable_TMP.Rows[0]["MomsKode"].ToString();
                            // For example, a header total of 1250.00 gives −1250.00. With goods of
                            // 1000.00 and a VAT line of 250.00, the lines sum to 0 when Ialt is
                            // 1250.00.
                            lrow["Belob"] = ((decimal)dt_PurchTable_TMP.Rows[0]["Ialt"] * -1.00M * (decimal)dbmultiply);
                            lrow["MType"] = "";
                            lrow["Mkonto"] = "";
                            lrow["Dim"] = tmpDim;
                            // The header VAT negated, for example −250.00.
                            lrow["Moms"] = ((decimal)dt_PurchTable_TMP.Rows[0]["Moms"] * -1.00M * (decimal)dbmultiply);
                            lrow["Valuta"] = (string)dt_PurchTable_TMP.Rows[0]["Valuta"];
                            lrow["Kurs"] = (decimal)dt_PurchTable_TMP.Rows[0]["Kurs"];

                            // Appended as the last row of this invoice.
                            _Syskladde.Rows.Add(lrow);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                temp = DbFunctionsAll.DoInsert(_Syskladde, iii, 0, false);

                            iii++;

                            #endregion
                        }
                        #endregion   
                    }

                    // The wait form is closed before the kladde is booked, so it does not stay
                    // open during posting or after a failure.
                    _runWaitForm.CloseWaitForm(200);
                    // Disposed right after closing; it is not used again on this path.
                    _runWaitForm.Dispose();

                    //Continue to book the transactions after opening the systemkladde
                    if (!is_test)
                    {
                        // The supplier's own document number. It is passed to the booking
                        // separately from _bilagsnr.
                        string bilagsnr = "";
                        try
                        {
                            // KreBilagsNr is passed to the booking as the supplier's document
                            // number. If the column cannot be read, "" is used.
                            bilagsnr = dt_PurchTable_TMP.Rows[0]["KreBilagsNr"].ToString();
                        }
                        catch
                        {
                            // An unreadable column gives "".
                            bilagsnr = "";
                        }
                        // The tmp_tbl path books the kladde only. It does not write cost prices,
                        // inventory rows or serial rows and does not move or delete the invoice.
                        if (tmp_tbl)
                        {
                            // On this path the result depends only on the kladde booking. The
                            // kladde is deleted afterwards in both cases.
                            if (BogførSystemKladde_0106("L", (DateTime)dt_PurchTable_TMP.Rows[0]["ForfaldsDato"], 0, out iTA, out invoice_serie_gr_id_TA, itemLedgerFlag, bilagsnr))
                                x = true;
                            else x = false;

                            // The kladde is cleared after the booking call, whatever it returned.
                            DBSysKladdeFunc.DeleteSysKladde();
                        }
                        else if (!tmp_tbl)
                        {
                            #region Book the items of the posting line, and delete PurchTable and PurchLine

                            // When the master-login check is true, the kladde balance is added as
                            // a message. That makes error_msg_sb non-empty, so the booking below
                            // is skipped and the method returns false.
                            if (MasterLiginInfo.MasterLoginInfoMessage("BogførKøbsFaktura_LANDARO"))
                            {
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Systemkladde balance: " + DBSysKladdeFunc.ReturnSysKladdeInBlance(), error_msg_sb);
                                x = true;
                            }

                            // Any collected error skips the booking, including errors from the
                            // line loop, whose kladde postings were already skipped.
                            if (error_msg_sb.Count == 0)
                            {
                                // The booking returns the transaction id in iTA and the invoice
                                // series group id. Both are stored on the inventory rows, the
                                // serial rows and the moved invoice.
                                if (BogførSystemKladdeBuy("L", (System.DateTime)dt_PurchTable_TMP.Rows[0]["ForfaldsDato"], 0, out iTA, out invoice_serie_gr_id_TA, itemLedgerFlag, bilagsnr, _bilagsnr, tmpFakKundeName))
                                {
                                    // Cost prices are written only when the caller asked for them
                                    // and the booking succeeded.
                                    if (costPriceUpdate)
                                    {
                                        // The table is empty when no line had a Fixed or Average
                                        // cost model.
                                        if (_VareKostPris.Rows.Count > 0)
                                        {
                                            // New cost prices are written only after a successful
                                            // booking, one call per item.
                                            for (int ii = 0; ii < _VareKostPris.Rows.Count; ii++)
                                            {
                                                // Passes the item number, the new cost price and the
                                                // old standard cost, in that order, read back with
                                                // direct decimal casts.
                                                UpdateKostPris(_VareKostPris.Rows[ii]["VareNr"].ToString(), (decimal)_VareKostPris.Rows[ii]["KostPris"], (decimal)_VareKostPris.Rows[ii]["KostPrisOld"]);

                                                #region set new cost price in the Vare static dataset

                                                try
                                                {
                                                    DataRow[] Foundrows;
                                                    // Keeps the in-memory item cache in step with the
                                                    // new cost price. A failure here is ignored and does
                                                    // not affect the booking result.
                                                    Foundrows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _VareKostPris.Rows[ii]["VareNr"].ToString().Replace("'", "''") + "'");
                                                    // Single quotes in the item number are doubled so
                                                    // the filter stays a valid expression, for example
                                                    // AB'1 becomes 'AB''1'.
                                                    if (Foundrows.Length > 0)
                                                    {
                                                        // Only the first matching cached item is updated.
                                                        DataRow dr = Foundrows[0];
                                                        // The row position is looked up in order to address
                                                        // the row through the table.
                                                        int RowPosition = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(dr);
                                                        // The cached StdKost takes the new cost price.
                                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[RowPosition]["StdKost"] = _VareKostPris.Rows[ii]["KostPris"];
                                                        GlobalVar._dsStaticVare.AcceptChanges();
                                                    }
                                                }
                                                catch { }

                                                #endregion
                                            }
                                        }
                                    }

                                    // Inventory rows exist only for item lines handled in the
                                    // stock and ledger branches.
                                    if (table_InvenTransactions.Rows.Count > 0)
                                    {
                                        // Saves the rows in the order they were collected.
                                        for (int ii = 0; ii < table_InvenTransactions.Rows.Count; ii++)
                                        {
                                            // The id is read before trans_akt is set. It decides
                                            // update or insert for this row.
                                            long iTA_ = 0; long.TryParse(table_InvenTransactions.Rows[ii]["identification_id"].ToString(), out iTA_);

                                            // Every inventory row is linked to the posting through
                                            // trans_akt. Rows with a positive identification_id
                                            // are updated and all others are inserted, within the
                                            // shared SQL transaction.
                                            table_InvenTransactions.Rows[ii]["trans_akt"] = iTA;
                                            // Commits the trans_akt value in memory before the row
                                            // is saved.
                                            table_InvenTransactions.AcceptChanges();

                                            if (!is_test)
                                            {
                                                if (iTA_ > 0)
                                                {
                                                    // Updates the existing row using "id" as the key
                                                    // column, inside GlobalVar.Transaction on the
                                                    // tracking connection.
                                                    temp = DbFunctionsAll.DoUpdateTA(table_InvenTransactions, ii, 1,
                                                        true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    // Inserts the new row inside the same SQL
                                                    // transaction as the updates.
                                                    temp = DbFunctionsAll.DoInsertTA(table_InvenTransactions, ii, 1,
                                                                                    true,
                                                                                    GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                            }

                                        }
                                    }

                                    // The kladde is cleared only after the inventory rows have
                                    // been written.
                                    DBSysKladdeFunc.DeleteSysKladde();

                                    #region Move the items of the purchase from the PurchTable_TMP, PurchLine_TMP to PurchTable, PurchLine respectively, plus the subsequent deletes

                                    // The invoice is moved before the serial rows are saved
                                    // because those rows need the new invoice id in purch_id.
                                    New_hvd_id = MoveToBooked_Purch_Enclosure(dt_PurchTable_TMP, dt_PurchLine_TMP, _bilagsnr, iTA, invoice_serie_gr_id_TA);
                                    //*** if serie is used and some serie/batchno have been allocated, move the relevant serie_batchnos as well ***

                                    if (LicenseUtils.ModBatchSerie)
                                    {
                                        // Rows exist only for licensed batch/serial handling with
                                        // a batch or serial number on a line.
                                        if (table_InvenSerieNo.Rows.Count > 0)
                                        {
                                            // Each row is completed and inserted in turn.
                                            for (int ii = 0; ii < table_InvenSerieNo.Rows.Count; ii++)
                                            {
                                                // Links the row to the posting through the booking's
                                                // transaction id.
                                                table_InvenSerieNo.Rows[ii]["trans_akt"] = iTA;
                                                //*purch_id attribute updated to the value of the new invoice ID (after moving to booked purch invoice)
                                                table_InvenSerieNo.Rows[ii]["purch_id"] = New_hvd_id;
                                                // Commits trans_akt and purch_id in memory before
                                                // the insert.
                                                table_InvenSerieNo.AcceptChanges();

                                                if (!is_test)
                                                {
                                                    // Inserted inside the same SQL transaction as the
                                                    // inventory rows.
                                                    temp = DbFunctionsAll.DoInsertTA(table_InvenSerieNo, ii, 1,
                                                                                        true,
                                                                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }

                                    // The temporary invoice is deleted last, after everything has
                                    // been moved and written.
                                    DBPurchFunc.DeletePurch_TMP(_hvd_id);

                                    #endregion 
                                    // Success for the booking and every step after it. Any entry
                                    // in error_msg_sb still forces false at the end.
                                    x = true;
                                }
                                else
                                {
                                    // If the kladde booking fails, the balance difference is
                                    // reported. No cost prices, inventory rows or serial rows are
                                    // written in that case.
                                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Kladde er i ubalance med " + DBSysKladdeFunc.ReturnSysKladdeInBlance() + " !!", error_msg_sb);
                                    // The booking failed, so the method returns false and the
                                    // temporary invoice is kept.
                                    x = false;
                                }
                            }
                            #endregion
                        }
                    }
                }
                else
                {
                    #region handle error messages
                    // Each missing part adds its own message, so several messages can come from
                    // one call.
                    if (dt_PurchLine_TMP.Rows.Count == 0)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/magler i fakturalinjer", error_msg_sb);
                    }
                    // Fires only for an empty header. A header with several rows fails the start
                    // check without a message of its own.
                    if (dt_PurchTable_TMP.Rows.Count == 0)
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejl/mangler i fakturahoved", error_msg_sb);
                    }
                    // A missing error account stops the booking, because every other account falls
                    // back to it.
                    if (fejlkonto == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! Fejlkonto mangler i fastekonti opsætning!", error_msg_sb);
                    }
                    // During setup an empty rounding account was replaced by the error account, so
                    // this message can only appear together with the error account message.
                    if (afrundkonto == "")
                    {
                        error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres! AfrundingsKonto mangler i fastekonti opsætning!", error_msg_sb);
                    }

                    // Closes the wait form that was opened before the start check.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    // The booking did not start, so the result is false.
                    x = false;
                    #endregion
                }

                #endregion 
            }
            catch (Exception ex)
            {
                // Any unexpected exception, such as a null cast or a missing VAT account row, is
                // reported with its message and returns false.
                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Købsfaktura kunne ikke bogføres!" + ex.Message, error_msg_sb);
                // The result is false, whatever step was reached.
                x = false;
                // The wait form may not have been created yet if the exception came from the setup
                // steps.
                if (_runWaitForm != null)
                {
                    try
                    {
                        // Closing is tried once, and a failure while closing is ignored.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                    catch { }
                }
            }
            // Any message in error_msg_sb forces false, including messages present before the call
            // and the master-login balance message.
            if (error_msg_sb.Count > 0) x = false;

            // true only when the booking path finished without a single message in error_msg_sb.
            return x;
        }
    }
}
