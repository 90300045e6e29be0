/*
 * Books one inventory journal. The caller's line list is copied into a DataTable, checked against
 * the company's fixed accounts and the state of the system journal, and then walked line by line.
 * Each accepted line adds inventory transaction rows to dt_temp3. For purchase-booked stock that
 * is not a serial-number item, it also adds pairs of ledger rows to dt_temp2. The ledger rows are
 * sorted by account, copied into the system journal, inserted and booked through
 * BogførSystemKladdeSales. Only after that are the inventory rows stamped with a transaction
 * number and inserted. The _runWaitForm field shows progress throughout, and every insert goes
 * through the global tracking connection and transaction.
 */
using System;
using System.Collections.Generic;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts the lines of one inventory journal. Each line with a known product and a non-zero
        /// quantity becomes one or two inventory transactions (dt_temp3). For stock codes booked on
        /// purchase, it also becomes balanced ledger postings (dt_temp2), which are written to the
        /// system journal and booked in one go. Returns true only when the run ends with error_msg
        /// empty. error_msg is appended to and never reset, so any text it held on entry also makes
        /// the result false. user_msg collects warnings about postings that landed on the error
        /// account. Any exception is caught, closes the wait form and returns false without adding
        /// a message.
        /// </summary>
        public bool inven_entries_book(int _inven_jour_id, ref string error_msg, ref string user_msg,
            List<Landaro.Utilities.Enities.inven_jour_entries.InvenJourEntries> _inven_jour_entries_list_book,
            System.Data.SqlClient.SqlDataAdapter da)
        {
            // Starts false. It is set true only in the branch where error_msg is still empty after
            // all inserts. Every other path either leaves it false or sets it false, so the
            // method's result is decided in exactly one place per path.
            bool functionReturnValue = false;
            
            // itemNo, antal and the three enum locals below are overwritten for each journal line
            // inside the loop. Their starting values only matter before the first line is read.
            string itemNo = "";
            decimal antal = 0.0m;
            int AnnexNo = 0;
            Landaro.Utilities.Lagerkoder Lagerkoder = new Landaro.Utilities.Lagerkoder();
            Landaro.Utilities.LagerVareTyper LagerVareType = new Landaro.Utilities.LagerVareTyper();
            Landaro.Utilities.Inven_jour_entries_line_action lineAction = new Landaro.Utilities.Inven_jour_entries_line_action();

            // The four accounts resolved for the current line. On Ny and Korsel lines, GLAccIndt
            // and GLAccUd form the pair posted for a negative quantity, and EvAccInd and EvAccUd
            // the pair posted for a positive quantity. A Flyt line posts to all four.
            string GLAccIndt = "";
            string GLAccUd = "";
            string EvAccInd = "";
            string EvAccUd = "";

            // Company-wide defaults, read once per run before the loop starts. Every line starts
            // from these four values before its product group can replace them.
            string GLAccRegInd = "";
            string GLAccRegUd = "";
            string EvAccRegInd = "";
            string EvAccRegUd = "";

            // Set from the product's Gruppe field for each line. The value -1 marks a group id
            // that did not parse, and such a line is not posted.
            int produkt_gruppe_id = 0;
            // Holds the current journal line's date during the main loop. It is reused later for
            // the date of each ledger row when those rows are copied into the system journal.
            DateTime dato;
            // Source and target location of the line. Every line reads both, but only Flyt lines
            // write locationToID, on the counter transaction.
            int locationID = -1;
            int locationToID = -1;
            decimal quantity = 0;
            // Read from the line's amount column and copied unchanged onto every inventory
            // transaction of the line. No ledger amount is computed from it.
            decimal cost_price = 0;
            // Drives every ledger amount and the amount_total and amount_total_rv fields of the
            // inventory transactions. Its sign is taken from the journal line as given and is not
            // derived from the sign of the quantity.
            decimal amount_total = 0;
            // Copied as is onto each inventory transaction. Each ledger posting gets it with a
            // suffix that names the journal kind and the item number.
            string posting_text = "";
            // The line's currency. It goes only to the ledger postings; the inventory rows carry
            // the company's standard currency instead.
            string currency = "";
            // 10000 / 100 is integer division and gives 100. That value is the default rate here
            // and the rate written on every inventory transaction.
            decimal exchange_rate = 10000 / 100;
            // The line's VAT code and amount. They go only to the ledger postings; the inventory
            // rows use the company's standard VAT code with zero amounts.
            string vat_code = "";
            decimal vat_amount = 0;

            // temp tables
            System.Data.DataTable dt_temp1 = new System.Data.DataTable();

            // Replaced for every line by the product lookup. Its single row supplies VareType,
            // Lagerkode and Gruppe for the line.
            System.Data.DataTable temp_table = new System.Data.DataTable(); // produkt

            // temp tables column (create) 
            System.Data.DataTable dt_temp2 = new System.Data.DataTable();
            System.Data.DataTable dt_temp3 = new System.Data.DataTable(); // Batch Inven_transactions

            // Replaced for every posted line by the group lookup. Only its first row is read.
            System.Data.DataTable dt_product_group = new System.Data.DataTable(); // produkt gruppe

            // Replaced by the system journal read below. That same table object later receives the
            // new ledger rows and is handed to the booking call.
            System.Data.DataTable dt_transactions = new System.Data.DataTable();

            // variables
            
            long trans_akt = 0;

            // The system journal must be empty before this run. New postings are added to this
            // same table and inserted by row index (see DoInsertTA below), so the indexes only
            // line up when it starts with no rows.
            dt_transactions = Landaro.DAL.db_system_kladde_func.GetSysKladdeSales(da);
            // Collects the ledger postings. They are sorted by account number and copied into the
            // system journal after all lines are processed.
            dt_temp2 = CreateTableToSamlingAfPoster_2();
            // Clearing the freshly built table makes sure the posting collection starts with no
            // rows, whatever rows the factory call returned.
            dt_temp2.Clear();

            // Empty copy of the inventory transaction table. Its rows get trans_akt filled in and
            // are inserted only after the ledger side is booked.
            dt_temp3 = Landaro.DAL.db_get_empty_tables_func.get_empty_inven_transactions(da);
            // Clearing matters because the insert loops at the end walk every row of dt_temp3 by
            // index. Any row present here would be written along with the rows made in this run.
            dt_temp3.Clear();  

            // The wait form is closed and disposed on every exit path below, including the catch
            // block. A new exit path must do the same.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            // The form stays open while lines are processed and records are inserted. The status
            // text is updated per line and per inserted inventory row.
            _runWaitForm.Show();

            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Bogføring..............", 500);

            // Fetches an empty table with the InvenJourEntries layout. The converted list
            // therefore gets the column names the loop reads, such as item_number, quantity,
            // line_type, annex_no and location_id.
            dt_temp1 = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "InvenJourEntries"); // tabellen updateret
            // The line list becomes a DataTable so each field is read from a column and parsed
            // with TryParse. If a field does not parse, the TryParse call leaves its default
            // (zero) in place instead of throwing.
            dt_temp1 = Landaro.Utilities.list_converter.convert_list_to_datatable_insert(_inven_jour_entries_list_book, dt_temp1);

            try
            {
                // The error account is the last fallback for any account a product group leaves
                // blank. If it is missing, the whole run is refused below.
                string GLAccCdt = Landaro.DAL.db_finance_accounts_func.get_error_account(da); // fejlkonto !!

                // The four regulation accounts are the defaults used when the product group has no
                // account of its own. All four must be set or nothing is posted.
                GLAccRegInd = Landaro.DAL.db_finance_accounts_func.get_inven_finance_operation_takeoff_account(da);
                // Pairs with GLAccRegInd as the default GL pair. The two values read next form the
                // default Ev pair.
                GLAccRegUd = Landaro.DAL.db_finance_accounts_func.get_inven_finance_status_takeoff_account(da);
                
                EvAccRegInd = Landaro.DAL.db_finance_accounts_func.get_inven_finance_operation_approach_account(da);
                EvAccRegUd = Landaro.DAL.db_finance_accounts_func.get_inven_finance_status_approach_account(da);


                // Only empty strings fail this test. The four account values are not looked up any
                // further at this point.
                bool inven_lager_konto_ok = true;
                if (GLAccRegInd == "" || GLAccRegUd == "" || EvAccRegInd == "" || EvAccRegUd == "")
                    inven_lager_konto_ok = false;
                else
                    inven_lager_konto_ok = true;

                // Posting only starts when all of these hold: the default accounts and the error
                // account exist, the system journal is empty, and there is at least one line.
                // Otherwise the else branch lists each failed condition in error_msg.
                if (inven_lager_konto_ok == true && GLAccCdt != "" && dt_transactions.Rows.Count == 0 && dt_temp1.Rows.Count > 0)
                {
                    // counting only counts lines that pass the product and quantity check. The "n
                    // af total" progress text can therefore stop below the total number of lines.
                    int counting = 0;

                    // Lines are processed in list order. dt_temp3 grows in that order and keeps
                    // it, because only dt_temp2 is sorted later, so inventory rows are inserted in
                    // journal order.
                    for (int i = 0; i < dt_temp1.Rows.Count; i++)
                    {

                        // A DBNull item number becomes an empty string through ToString and is
                        // looked up in that form.
                        itemNo = dt_temp1.Rows[i]["item_number"].ToString();

                        // Lines whose item number matches no product or several products are
                        // skipped without a message.
                        temp_table = Landaro.DAL.db_products_func.get_product_by_product_no(itemNo, true, da);

                        antal = 0;
                        // A zero or unreadable quantity skips the line. Because of this, quantity
                        // is never zero inside the posting block, so sla and sl are always set
                        // from its sign.
                        if (dt_temp1.Rows[i]["quantity"] != DBNull.Value)
                            decimal.TryParse(dt_temp1.Rows[i]["quantity"].ToString(), out antal);

                        // Example: a line with quantity 0, with a blank quantity cell, or with an
                        // item number that has no product row fails this test. Such a line adds
                        // nothing to either table and does not advance counting.
                        if (temp_table.Rows.Count == 1 && antal != 0)
                        {
                            counting += 1;
                            _runWaitForm.settext1("Bogføring " + itemNo + " (" + counting + " af " + dt_temp1.Rows.Count.ToString() + ")", 50);

                            // The annex number becomes the voucher number (BilagsNr) of every
                            // ledger posting of the line. It is also stored on the inventory rows.
                            // A value that does not parse gives 0.
                            AnnexNo = 0;
                            int.TryParse(dt_temp1.Rows[i]["annex_no"].ToString(), out AnnexNo);

                            lineAction = 0;
                            int iLineAction = 0;
                            int.TryParse(dt_temp1.Rows[i]["line_type"].ToString(), out iLineAction);
                            // The numeric line_type is cast to the action enum. A value that is
                            // not Ny, Flyt or Korsel produces no transactions and no postings.
                            lineAction = (Landaro.Utilities.Inven_jour_entries_line_action)iLineAction;

                            // The product's VareType decides, together with the group check,
                            // whether the line is posted at all. A blank or unreadable value gives
                            // type 0.
                            LagerVareType = 0;
                            int iLv = 0;
                            int.TryParse(temp_table.Rows[0]["VareType"].ToString(), out iLv);
                            LagerVareType = (Landaro.Utilities.LagerVareTyper)iLv;

                            // Lagerkode decides whether inventory rows are made and whether ledger
                            // postings follow them. A blank or unreadable value gives code 0.
                            Lagerkoder = 0;
                            int iL = 0;
                            int.TryParse(temp_table.Rows[0]["Lagerkode"].ToString(), out iL);
                            Lagerkoder = (Landaro.Utilities.Lagerkoder)iL;

                            produkt_gruppe_id = -1;
                            // Only a group id of zero or more lets the line be posted (checked at
                            // the item-type test below).
                            if (!int.TryParse(temp_table.Rows[0]["Gruppe"].ToString(), out produkt_gruppe_id)) produkt_gruppe_id = -1;

                            // The date falls back to today when it does not parse. This fallback
                            // is needed because a failed DateTime.TryParse leaves
                            // DateTime.MinValue in its out value.
                            dato = System.DateTime.Today;
                            if (!DateTime.TryParse(dt_temp1.Rows[i]["dato"].ToString(), out dato)) dato = System.DateTime.Today;

                            locationID = -1;
                            // A location id that does not parse is stored as 0, because TryParse
                            // writes 0 to its out value on failure.
                            int.TryParse(dt_temp1.Rows[i]["location_id"].ToString(), out locationID);

                            locationToID = -1;
                            // The target location follows the same parsing rule. Every line reads
                            // it, but only the counter transaction of a Flyt line uses it.
                            int.TryParse(dt_temp1.Rows[i]["location_to_id"].ToString(), out locationToID);
                            
                            quantity = 0;
                            // This parses the same field as antal. Since antal passed the non-zero
                            // check, quantity holds the same non-zero value here.
                            decimal.TryParse(dt_temp1.Rows[i]["quantity"].ToString(), out quantity);
                            
                            cost_price = 0;
                            // cost_price comes from the amount column, not from a column of the
                            // same name.
                            decimal.TryParse(dt_temp1.Rows[i]["amount"].ToString(), out cost_price);
                            
                            amount_total = 0;
                            // A blank or unreadable total gives 0. The inventory rows and any
                            // ledger postings of the line then carry zero amounts.
                            decimal.TryParse(dt_temp1.Rows[i]["amount_total"].ToString(), out amount_total);

                            posting_text = "";
                            posting_text = dt_temp1.Rows[i]["posting_text"].ToString();

                            // Taken as is. An empty cell gives an empty currency on the line's
                            // ledger rows.
                            currency = dt_temp1.Rows[i]["currency"].ToString();
                            
                            // Example: a blank exchange_rate cell fails to parse, and the line's
                            // postings carry 100. A cell that parses, such as 7.45, is used
                            // exactly as parsed.
                            exchange_rate = 10000/100;
                            // The line's own currency, rate and VAT go only to the ledger
                            // postings. The inventory transactions always use the company's
                            // standard currency, rate 100 and zero VAT.
                            if (!decimal.TryParse(dt_temp1.Rows[i]["exchange_rate"].ToString(), out exchange_rate)) exchange_rate = 10000/100;

                            // The VAT code is copied raw here. It is blanked later on any system
                            // journal row whose VAT amount is zero.
                            vat_code = dt_temp1.Rows[i]["vat_code"].ToString();
                            vat_amount = 0;
                            decimal.TryParse(dt_temp1.Rows[i]["vat_amount"].ToString(), out vat_amount);


                                                        
                            // Only these four item types are posted. Lines for any other item type
                            // are skipped without a message.
                            if ((LagerVareType == Landaro.Utilities.LagerVareTyper.Lagervare
                                || LagerVareType == Landaro.Utilities.LagerVareTyper.Serienummervare
                                || LagerVareType == Landaro.Utilities.LagerVareTyper.Lotus
                                || LagerVareType == Landaro.Utilities.LagerVareTyper.Bortfaldsvare) && produkt_gruppe_id >= 0)
                            {
                                #region
                                // Each line resolves its accounts afresh, so a group account
                                // chosen for an earlier line never carries over to this one.
                                GLAccIndt = "";
                                GLAccUd = "";
                                EvAccInd = "";
                                EvAccUd = "";

                                // If no group row comes back, the four regulation defaults stand
                                // for this line.
                                dt_product_group = Landaro.DAL.db_product_group_func.get_product_group_by_id(produkt_gruppe_id, da);

                                // sla is the line type of the first inventory transaction, sl the
                                // line type of the counter transaction on a move. With a positive
                                // quantity the first is Vare; with a negative quantity the two
                                // swap.
                                Landaro.Utilities.LagerPostLineTypes sla = Landaro.Utilities.LagerPostLineTypes.Finans;
                                Landaro.Utilities.LagerPostLineTypes sl = Landaro.Utilities.LagerPostLineTypes.Finans;

                                if (quantity > 0)
                                {
                                    sla = Landaro.Utilities.LagerPostLineTypes.Vare;
                                    sl = Landaro.Utilities.LagerPostLineTypes.Finans;
                                }
                                else if (quantity < 0)
                                {
                                    sla = Landaro.Utilities.LagerPostLineTypes.Finans;
                                    sl = Landaro.Utilities.LagerPostLineTypes.Vare;
                                }

                                // Account order of precedence: product group account if set, else
                                // the regulation default, else the error account.
                                GLAccIndt = GLAccRegInd;
                                GLAccUd = GLAccRegUd;
                                EvAccInd = EvAccRegInd;
                                EvAccUd = EvAccRegUd;

                                // The product group accounts replace the defaults one by one. A
                                // blank group field keeps the default for that account only.
                                if (dt_product_group.Rows.Count > 0)
                                {
                                    // Example: a group with only VareKobFinansNr filled keeps
                                    // GLAccRegInd, GLAccRegUd and EvAccRegUd, and replaces only
                                    // EvAccInd.
                                    if (dt_product_group.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                        GLAccIndt = dt_product_group.Rows[0]["VareSalgFinansNr"].ToString();

                                    if (dt_product_group.Rows[0]["LagRegFinansNrAfgang"].ToString() != "")
                                        GLAccUd = dt_product_group.Rows[0]["LagRegFinansNrAfgang"].ToString();

                                    if (dt_product_group.Rows[0]["VareKobFinansNr"].ToString() != "")
                                        EvAccInd = dt_product_group.Rows[0]["VareKobFinansNr"].ToString();

                                    if (dt_product_group.Rows[0]["LagRegFinansNrTilgang"].ToString() != "")
                                        EvAccUd = dt_product_group.Rows[0]["LagRegFinansNrTilgang"].ToString();
                                }

                                // These fallbacks keep every account non-blank, so the "!= """
                                // tests on the postings below always pass for accounts resolved
                                // here.
                                if (GLAccIndt == "")
                                    GLAccIndt = GLAccCdt;
                                if (GLAccUd == "")
                                    GLAccUd = GLAccCdt;
                                if (EvAccInd == "")
                                    EvAccInd = GLAccCdt;
                                if (EvAccUd == "")
                                    EvAccUd = GLAccCdt;

                                // Ny: one inventory transaction at the line's location. For the
                                // purchase-booked stock code it also gets two ledger postings that
                                // cancel each other out.
                                if (lineAction == Landaro.Utilities.Inven_jour_entries_line_action.Ny)
                                {
                                    // Only these three stock codes create inventory transactions.
                                    // Any other code skips the line entirely.
                                    if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_både_køb_og_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb)
                                    {
                                        // Same field layout as the Flyt and Korsel rows. A column
                                        // added to the inventory transaction table must be filled
                                        // in all five places.
                                        System.Data.DataRow dr = dt_temp3.NewRow();

                                        #region
                                        // Company comes from the active company setting, not from
                                        // the journal line.
                                        dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                        dr["trans_date"] = dato;
                                        dr["item_number"] = itemNo;
                                        dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                        // A Ny row lands at the line's source location only.
                                        dr["location_id"] = locationID;
                                        // Example: quantity 4 gives line type Vare, and quantity
                                        // -4 gives Finans.
                                        dr["line_type"] = sla;
                                        dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                        dr["annex_no"] = AnnexNo;
                                        dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                        dr["exchange_rate"] = 10000 / 100;
                                        // The quantity is stored with its sign as entered on the
                                        // line.
                                        dr["quantity"] = quantity;
                                        dr["dimension"] = "";
                                        dr["serial_number"] = "";
                                        dr["batch_number"] = "";
                                        dr["closed"] = true;
                                        dr["cost_price"] = cost_price;
                                        // This row carries no sales price and no discounts.
                                        dr["sales_price"] = 0m;
                                        dr["sales_price_rv"] = 0m;
                                        // Both amount fields get the same value. No rate is
                                        // applied here, which matches the fixed rate of 100
                                        // written above.
                                        dr["amount_total"] = amount_total;
                                        dr["amount_total_rv"] = amount_total;
                                        dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                        dr["vat_amount"] = 0;
                                        dr["vat_amount_rv"] = 0;
                                        dr["line_discount"] = 0m;
                                        dr["bottom_discount"] = 0m;
                                        // Ny rows carry the Bogfør action. Korsel rows carry it
                                        // too, while both rows of a Flyt carry Flyt.
                                        dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Bogfør;
                                        // The inventory row names no account. The ledger side of
                                        // the line exists only in dt_temp2.
                                        dr["account"] = "";
                                        dr["account_name"] = "";
                                        // trans_akt stays 0 here and is filled in after booking,
                                        // from either the posted system journal number or a new
                                        // transaction number.
                                        dr["trans_akt"] = 0;
                                        dr["identification_id"] = 0;
                                        // The created and modified stamps are both the current
                                        // time and the current user.
                                        dr["c_date"] = DateTime.Now;
                                        dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        dr["m_date"] = DateTime.Now;
                                        dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId; 
                                        #endregion

                                        dt_temp3.Rows.Add(dr);
                                        // AcceptChanges after each add. Rows are inserted later
                                        // one by one by index, not through the adapter.
                                        dt_temp3.AcceptChanges();

                                        // Ledger postings are made only for purchase-booked stock
                                        // and never for serial-number items. The other two stock
                                        // codes only get the inventory transaction.
                                        if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb)
                                        {
                                            if (LagerVareType != Landaro.Utilities.LagerVareTyper.Serienummervare)
                                            {
                                                #region
                                                // Finans here means a negative quantity, so the GL
                                                // pair is used. A positive quantity (Vare) uses the
                                                // Ev pair in the next branch.
                                                if (sla == Landaro.Utilities.LagerPostLineTypes.Finans)
                                                {
                                                    // This warning fires when a resolved account equals
                                                    // the error account. That happens through a group or
                                                    // default account set to the same number, or through
                                                    // the fallback above.
                                                    if (GLAccIndt == GLAccCdt || GLAccUd == GLAccCdt) user_msg += "BilagsNr " + AnnexNo + " [Varenummer:" + itemNo + "] har bogført på system fejlkonto\n\n";

                                                    if (GLAccIndt != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        // Example for a negative quantity with amount_total
                                                        // 45.5: this posting gets -45.50 and GLAccUd gets
                                                        // 45.50, so the pair sums to zero.
                                                        dr2["KontoNr"] = GLAccIndt;
                                                        // The two postings carry the same amount with
                                                        // opposite signs, so the voucher balances. Example:
                                                        // amount_total 150.005 gives -150.01 here and 150.01
                                                        // on the second account, because
                                                        // MidpointRounding.AwayFromZero rounds the .005 away
                                                        // from zero.
                                                        dr2["BelobRV"] = Math.Round(amount_total * -1,2,MidpointRounding.AwayFromZero);
                                                        // BelobVAL gets the same rounded amount as BelobRV.
                                                        // The line's exchange rate is stored alongside but
                                                        // is not applied to either amount.
                                                        dr2["BelobVAL"] = Math.Round(amount_total * -1,2,MidpointRounding.AwayFromZero);
                                                        // The voucher number ties this posting to the line's
                                                        // inventory transaction and to its partner posting
                                                        // on the other account.
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        // The same VAT amount goes on both postings of a
                                                        // pair. The system journal row only gets a VAT code
                                                        // when this amount is non-zero.
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        // The text names the journal kind and the item. Ny
                                                        // and Korsel postings use Reg.L-kladde, and Flyt
                                                        // postings use Flyt.L-kladde. The first posting of
                                                        // the GL pair uses the short V: form.
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde V:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }

                                                    // Second half of the pair, with the positive rounded
                                                    // amount. Example: amount_total -80 gives +80 on
                                                    // GLAccIndt above and -80 here.
                                                    if (GLAccUd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = GLAccUd;
                                                        dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }
                                                }
                                                else if (sla == Landaro.Utilities.LagerPostLineTypes.Vare)
                                                {
                                                    // Only the Ev pair is compared with the error
                                                    // account here, because only that pair is posted for
                                                    // a positive quantity.
                                                    if (EvAccInd == GLAccCdt || EvAccUd == GLAccCdt) user_msg += "BilagsNr " + AnnexNo + " [Varenummer:" + itemNo + "] har bogført på system fejlkonto\n\n";

                                                    if (EvAccInd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = EvAccInd;
                                                        dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }

                                                    if (EvAccUd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = EvAccUd;
                                                        // Positive half of the Ev pair. It cancels the
                                                        // EvAccInd posting above, so a Ny line always adds a
                                                        // zero-sum pair to dt_temp2.
                                                        dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                }

                                // flyt 'start' her traekkes lageret til og tilgang / afgang posteres
                                else if (lineAction == Landaro.Utilities.Inven_jour_entries_line_action.Flyt)
                                {
                                    // This is the same stock-code filter as for Ny. Any other code
                                    // skips the whole move, its ledger postings included, because
                                    // the posting block sits inside this if.
                                    if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_både_køb_og_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb)
                                    {
                                        // Both branches write the same two rows and differ only in
                                        // which line types sla and sl hold. This follows from the
                                        // sign of the quantity.
                                        if (sla == Landaro.Utilities.LagerPostLineTypes.Vare)
                                        {
                                            // dr is reused for both rows. Each NewRow call returns
                                            // a fresh row, so filling the second row does not
                                            // change the first.
                                            System.Data.DataRow dr;

                                            #region
                                            dr = dt_temp3.NewRow();
                                            dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            dr["trans_date"] = dato;
                                            dr["item_number"] = itemNo;
                                            dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                            // Example for quantity 5: this row is Vare at the
                                            // source location with +5, and the counter row is
                                            // Finans at the target location with -5.
                                            dr["location_id"] = locationID;
                                            dr["line_type"] = sla;
                                            dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                            dr["annex_no"] = AnnexNo;
                                            dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                            dr["exchange_rate"] = 10000 / 100;
                                            dr["quantity"] = quantity;
                                            dr["dimension"] = "";
                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";
                                            dr["closed"] = true;
                                            dr["cost_price"] = cost_price;
                                            dr["sales_price"] = 0m;
                                            dr["sales_price_rv"] = 0m;
                                            dr["amount_total"] = amount_total;
                                            dr["amount_total_rv"] = amount_total;
                                            dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                            dr["vat_amount"] = 0;
                                            dr["vat_amount_rv"] = 0;
                                            dr["line_discount"] = 0m;
                                            dr["bottom_discount"] = 0m;
                                            // Both rows of a move carry the Flyt action, unlike Ny
                                            // and Korsel rows.
                                            dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Flyt;
                                            dr["account"] = "";
                                            dr["account_name"] = "";
                                            dr["trans_akt"] = 0;
                                            dr["identification_id"] = 0;
                                            dr["c_date"] = DateTime.Now;
                                            dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            dr["m_date"] = DateTime.Now;
                                            dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            #endregion

                                            dt_temp3.Rows.Add(dr);
                                            dt_temp3.AcceptChanges();

                                            #region
                                            dr = dt_temp3.NewRow();
                                            dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            dr["trans_date"] = dato;
                                            dr["item_number"] = itemNo;
                                            dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                            // The counter transaction uses the target location;
                                            // the row above uses the source.
                                            dr["location_id"] = locationToID;
                                            // sl holds the opposite line type to sla, so the two
                                            // rows of a move always carry different line types.
                                            dr["line_type"] = sl;
                                            dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                            dr["annex_no"] = AnnexNo;
                                            dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                            dr["exchange_rate"] = 10000 / 100;
                                            // Negated so that the two transactions of a move sum
                                            // to zero quantity and zero amount.
                                            dr["quantity"] = quantity * -1;
                                            dr["dimension"] = "";
                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";
                                            dr["closed"] = true;
                                            // cost_price keeps its sign on both rows. Only the
                                            // quantity and the amounts are negated on the counter
                                            // row.
                                            dr["cost_price"] = cost_price;
                                            dr["sales_price"] = 0m;
                                            dr["sales_price_rv"] = 0m;
                                            // Example: amount_total 60 gives 60 on the source row
                                            // and -60 here.
                                            dr["amount_total"] = amount_total * -1;
                                            dr["amount_total_rv"] = amount_total * -1;
                                            dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                            dr["vat_amount"] = 0;
                                            dr["vat_amount_rv"] = 0;
                                            dr["line_discount"] = 0m;
                                            dr["bottom_discount"] = 0m;
                                            dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Flyt;
                                            dr["account"] = "";
                                            dr["account_name"] = "";
                                            dr["trans_akt"] = 0;
                                            dr["identification_id"] = 0;
                                            dr["c_date"] = DateTime.Now;
                                            dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            dr["m_date"] = DateTime.Now;
                                            dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            #endregion

                                            dt_temp3.Rows.Add(dr);
                                            dt_temp3.AcceptChanges();
                                        }
                                        else if (sla == Landaro.Utilities.LagerPostLineTypes.Finans)
                                        {
                                            System.Data.DataRow dr;

                                            #region
                                            dr = dt_temp3.NewRow();
                                            dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            dr["trans_date"] = dato;
                                            dr["item_number"] = itemNo;
                                            dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                            dr["location_id"] = locationID;
                                            dr["line_type"] = sla;
                                            dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                            dr["annex_no"] = AnnexNo;
                                            dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                            dr["exchange_rate"] = 10000 / 100;
                                            dr["quantity"] = quantity;
                                            dr["dimension"] = "";
                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";
                                            dr["closed"] = true;
                                            dr["cost_price"] = cost_price;
                                            dr["sales_price"] = 0m;
                                            dr["sales_price_rv"] = 0m;
                                            dr["amount_total"] = amount_total;
                                            dr["amount_total_rv"] = amount_total;
                                            dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                            dr["vat_amount"] = 0;
                                            dr["vat_amount_rv"] = 0;
                                            dr["line_discount"] = 0m;
                                            dr["bottom_discount"] = 0m;
                                            dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Flyt;
                                            dr["account"] = "";
                                            dr["account_name"] = "";
                                            dr["trans_akt"] = 0;
                                            dr["identification_id"] = 0;
                                            dr["c_date"] = DateTime.Now;
                                            dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            dr["m_date"] = DateTime.Now;
                                            dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            #endregion

                                            dt_temp3.Rows.Add(dr);
                                            dt_temp3.AcceptChanges();

                                            #region
                                            dr = dt_temp3.NewRow();
                                            dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            dr["trans_date"] = dato;
                                            dr["item_number"] = itemNo;
                                            dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                            // The counter row uses the target location here as
                                            // well, so the location rule is the same for both
                                            // signs.
                                            dr["location_id"] = locationToID;
                                            dr["line_type"] = sl;
                                            dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                            dr["annex_no"] = AnnexNo;
                                            dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                            dr["exchange_rate"] = 10000 / 100;
                                            // Negated as in the other branch. Example: -5 on the
                                            // first row gives 5 here.
                                            dr["quantity"] = quantity * -1;
                                            dr["dimension"] = "";
                                            dr["serial_number"] = "";
                                            dr["batch_number"] = "";
                                            dr["closed"] = true;
                                            dr["cost_price"] = cost_price;
                                            dr["sales_price"] = 0m;
                                            dr["sales_price_rv"] = 0m;
                                            dr["amount_total"] = amount_total * -1;
                                            dr["amount_total_rv"] = amount_total * -1;
                                            dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                            dr["vat_amount"] = 0;
                                            dr["vat_amount_rv"] = 0;
                                            dr["line_discount"] = 0m;
                                            dr["bottom_discount"] = 0m;
                                            dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Flyt;
                                            dr["account"] = "";
                                            dr["account_name"] = "";
                                            dr["trans_akt"] = 0;
                                            dr["identification_id"] = 0;
                                            dr["c_date"] = DateTime.Now;
                                            dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            dr["m_date"] = DateTime.Now;
                                            dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            #endregion

                                            dt_temp3.Rows.Add(dr);
                                            dt_temp3.AcceptChanges();
                                        }

                                        // A move on purchase-booked, non-serial stock gets four
                                        // ledger postings, two on each account pair. Each pair
                                        // cancels itself, so the four always sum to zero.
                                        if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb
                                        && LagerVareType != Landaro.Utilities.LagerVareTyper.Serienummervare)
                                        {
                                            #region
                                            // A single check covers all four accounts, because a
                                            // move posts to both account pairs.
                                            if (GLAccIndt == GLAccCdt || GLAccUd == GLAccCdt || EvAccInd == GLAccCdt || EvAccUd == GLAccCdt) user_msg += "BilagsNr " + AnnexNo + " [Varenummer:" + itemNo + "] har bogført på system fejlkonto\n\n";

                                            // With a positive quantity the signs run +, -, -, +
                                            // over GLAccIndt, GLAccUd, EvAccInd and EvAccUd.
                                            // Example: 200 gives 200, -200, -200, 200.
                                            if (sla == Landaro.Utilities.LagerPostLineTypes.Vare)
                                            {
                                                if (GLAccIndt != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = GLAccIndt;
                                                    dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    // Every posting of a move is labelled Flyt.L-kladde.
                                                    // This keeps move postings apart from Ny and Korsel
                                                    // postings in the system journal text.
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde V:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (GLAccUd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = GLAccUd;
                                                    dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (EvAccInd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = EvAccInd;
                                                    dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (EvAccUd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = EvAccUd;
                                                    dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }
                                            }
                                            else if (sla == Landaro.Utilities.LagerPostLineTypes.Finans)
                                            {
                                                if (GLAccIndt != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = GLAccIndt;
                                                    dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde V:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (GLAccUd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = GLAccUd;
                                                    dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (EvAccInd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = EvAccInd;
                                                    dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }

                                                if (EvAccUd != "")
                                                {
                                                    System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                    dr2["KontoNr"] = EvAccUd;
                                                    dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                    dr2["annex_no"] = AnnexNo;
                                                    dr2["dato"] = dato;
                                                    dr2["currency"] = currency;
                                                    dr2["exchange_rate"] = exchange_rate;
                                                    dr2["vat_code"] = vat_code;
                                                    dr2["MomsRV"] = vat_amount;
                                                    dr2["MomsVAL"] = vat_amount;
                                                    dr2["TextBogf"] = posting_text + " (Flyt.L-kladde Vare:" + itemNo + ")";

                                                    dt_temp2.Rows.Add(dr2);
                                                    dt_temp2.AcceptChanges();
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                // korsel til start

                                else if (lineAction == Landaro.Utilities.Inven_jour_entries_line_action.Korsel)
                                {
                                    if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_både_køb_og_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_salg
                                    || Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb)
                                    {
                                        System.Data.DataRow dr;

                                        #region
                                        dr = dt_temp3.NewRow();
                                        dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                        dr["trans_date"] = dato;
                                        dr["item_number"] = itemNo;
                                        dr["posting_text"] = posting_text; // posteringstekst fra _inven_jour_transaktioner
                                        // As with Ny, the row lands at the source location only.
                                        // locationToID is not used for Korsel.
                                        dr["location_id"] = locationID;
                                        dr["line_type"] = sla;
                                        dr["line_status"] = Landaro.Utilities.LagerlinieStatus.Bogført;
                                        dr["annex_no"] = AnnexNo;
                                        dr["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta; // stdvaluta (DKK)
                                        dr["exchange_rate"] = 10000 / 100;
                                        dr["quantity"] = quantity;
                                        dr["dimension"] = "";
                                        dr["serial_number"] = "";
                                        dr["batch_number"] = "";
                                        dr["closed"] = true;
                                        dr["cost_price"] = cost_price;
                                        dr["sales_price"] = 0m;
                                        dr["sales_price_rv"] = 0m;
                                        dr["amount_total"] = amount_total;
                                        dr["amount_total_rv"] = amount_total;
                                        dr["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString(); // stndmoms kode fra firma;
                                        dr["vat_amount"] = 0;
                                        dr["vat_amount_rv"] = 0;
                                        dr["line_discount"] = 0m;
                                        dr["bottom_discount"] = 0m;
                                        // Korsel rows carry the Bogfør action, so once inserted
                                        // they cannot be told apart from Ny rows by this field.
                                        dr["line_action"] = (int)Landaro.Utilities.LagerPostLineActions.Bogfør;
                                        dr["account"] = "";
                                        dr["account_name"] = "";
                                        dr["trans_akt"] = 0;
                                        dr["identification_id"] = 0;
                                        dr["c_date"] = DateTime.Now;
                                        dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                        dr["m_date"] = DateTime.Now;
                                        dr["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId; 
                                        #endregion

                                        dt_temp3.Rows.Add(dr);
                                        dt_temp3.AcceptChanges();

                                        // The same rule as for Ny applies: only purchase-booked
                                        // stock that is not a serial-number item gets ledger
                                        // postings.
                                        if (Lagerkoder == Landaro.Utilities.Lagerkoder.Bogføring_ved_køb)
                                        {
                                            if (LagerVareType != Landaro.Utilities.LagerVareTyper.Serienummervare)
                                            {
                                                #region
                                                // Example: quantity -1 with amount_total 12.5 gives
                                                // -12.50 on GLAccIndt and 12.50 on GLAccUd.
                                                if (sla == Landaro.Utilities.LagerPostLineTypes.Finans)
                                                {
                                                    if (GLAccIndt == GLAccCdt || GLAccUd == GLAccCdt) user_msg += "BilagsNr " + AnnexNo + " [Varenummer:" + itemNo + "] har bogført på system fejlkonto\n\n";

                                                    if (GLAccIndt != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = GLAccIndt;
                                                        dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde V:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }

                                                    if (GLAccUd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = GLAccUd;
                                                        dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }
                                                }
                                                else if (sla == Landaro.Utilities.LagerPostLineTypes.Vare)
                                                {
                                                    // As with Ny, only the Ev pair is compared with the
                                                    // error account when the quantity is positive.
                                                    if (EvAccInd == GLAccCdt || EvAccUd == GLAccCdt) user_msg += "BilagsNr " + AnnexNo + " [Varenummer:" + itemNo + "] har bogført på system fejlkonto\n\n";

                                                    if (EvAccInd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = EvAccInd;
                                                        dr2["BelobRV"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total * -1, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }

                                                    if (EvAccUd != "")
                                                    {
                                                        System.Data.DataRow dr2 = dt_temp2.NewRow();

                                                        dr2["KontoNr"] = EvAccUd;
                                                        dr2["BelobRV"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["BelobVAL"] = Math.Round(amount_total, 2, MidpointRounding.AwayFromZero);
                                                        dr2["annex_no"] = AnnexNo;
                                                        dr2["dato"] = dato;
                                                        dr2["currency"] = currency;
                                                        dr2["exchange_rate"] = exchange_rate;
                                                        dr2["vat_code"] = vat_code;
                                                        dr2["MomsRV"] = vat_amount;
                                                        dr2["MomsVAL"] = vat_amount;
                                                        dr2["TextBogf"] = posting_text + " (Reg.L-kladde Vare:" + itemNo + ")";

                                                        dt_temp2.Rows.Add(dr2);
                                                        dt_temp2.AcceptChanges();
                                                    }
                                                }
                                                #endregion
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    // end insert Inven_transactions

                    
                    int count = 0;

                    // Sorted by account number so the system journal lines come out grouped per
                    // account. LineNo is assigned after sorting.
                    dt_temp2 = resort(dt_temp2, "KontoNr", "ASC");

                    // Hold one ledger row at a time. Each TryParse in the loop overwrites them,
                    // with 0 for a value that does not parse, so no value leaks from the previous
                    // row.
                    decimal saldo_val = 0m;
                    decimal saldo_val_moms = 0m;
                    decimal saldo_rv = 0m;
                    decimal saldo_rv_moms = 0m;
                    string konto_id;
                    string tekst;
                    int annex;
                    string currency2 = "";
                    string mom_kode;
                    decimal exhange_rate = 0m;

                    // Walks the postings in sorted account order. count advances once per row, so
                    // every posting becomes exactly one system journal row.
                    foreach (System.Data.DataRow dr in dt_temp2.Rows)
                    {
                        konto_id = dr["KontoNr"].ToString();
                        tekst = dr["TextBogf"].ToString();
                        decimal.TryParse(dr["BelobVAL"].ToString(), out saldo_val);
                        decimal.TryParse(dr["MomsVAL"].ToString(), out saldo_val_moms);
                        decimal.TryParse(dr["BelobRV"].ToString(), out saldo_rv);
                        decimal.TryParse(dr["MomsRV"].ToString(), out saldo_rv_moms);
                        int.TryParse(dr["annex_no"].ToString(), out annex);
                        // dato is reused here for the posting date of each ledger row. Line-level
                        // parsing is finished by this point.
                        DateTime.TryParse(dr["dato"].ToString(), out dato);
                        currency2 = dr["currency"].ToString();
                        mom_kode = dr["vat_code"].ToString();
                        // This rate is 100 unless the line gave a readable rate. It becomes Kurs
                        // on the system journal row.
                        decimal.TryParse(dr["exchange_rate"].ToString(), out exhange_rate);

                        // The new row goes into dt_transactions, the table read at the start. The
                        // inserts and the later booking call therefore work on one and the same
                        // table.
                        System.Data.DataRow dr4 = dt_transactions.NewRow();

                        // The user and the company come from the global settings, not from the
                        // journal line.
                        dr4["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                        dr4["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                        // LineNo runs 0, 1, 2… in sorted order and equals the row's index in
                        // dt_transactions. This holds because the table started empty.
                        dr4["LineNo"] = count;
                        // The date is the journal line's date carried on the posting, not the date
                        // of the run.
                        dr4["Dato"] = dato;
                        // BilagsNr is the line's annex number. It keeps all postings of one line
                        // under one voucher after the sort has spread them out.
                        dr4["BilagsNr"] = annex;
                        // This is the same document type that is passed to the booking call below.
                        dr4["doc_type"] = Landaro.Utilities.FakturaCreatedFrom.Momentant;
                        // Each row is a ledger-account posting on DKontoNr.
                        dr4["DType"] = "Finans";
                        dr4["DKontoNr"] = konto_id;
                        dr4["Tekst"] = tekst;

                        // The VAT code is only carried over when there is a VAT amount. A zero-VAT
                        // posting gets an empty code.
                        if (saldo_val_moms != 0)
                        {
                            dr4["MomsKode"] = mom_kode;
                        }
                        else
                            dr4["MomsKode"] = "";

                        dr4["BelobRV"] = saldo_rv;
                        dr4["BelobVAL"] = saldo_val;
                        // There is no counter account on any row. The journal balances because
                        // every pair built in the loop sums to zero.
                        dr4["MType"] = "";
                        dr4["Mkonto"] = "";
                        dr4["Dim"] = "";
                        // The VAT amounts are copied in both columns exactly as stored on the
                        // posting.
                        dr4["MomsRV"] = saldo_rv_moms;
                        dr4["MomsVAL"] = saldo_val_moms;
                        dr4["Valuta"] = currency2;
                        // Kurs is the rate stored on the posting: 100 unless the line gave a
                        // readable rate.
                        dr4["Kurs"] = exhange_rate;

                        dt_transactions.Rows.Add(dr4);
                        dt_transactions.AcceptChanges();

                        // Each new system journal row is inserted by its index (count) on the
                        // shared tracking connection and transaction.
                        int retur3 = ToolLib.DbFunctionsAll.DoInsertTA(dt_transactions, count, 0, false,
                            Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);

                        // Keeps count equal to the number of rows in dt_transactions, so the next
                        // row's index and LineNo stay in step with each other.
                        count += 1;
                    }

                    // Filled by BogførSystemKladdeSales through its out parameter. It stays 0 when
                    // that call is not reached.
                    long transaction_posted_entries_akt_no = 0;
                    Guid sales_guid;

                    // If no line produced ledger postings, nothing is booked through the system
                    // journal. The inventory transactions then get a fresh transaction number
                    // instead.
                    if (dt_transactions.Rows.Count > 0)
                    {
                        // Inventory transactions are written only after the system journal books
                        // successfully. They take its posted number as trans_akt, which links them
                        // to the ledger entries.
                        if (this.BogførSystemKladdeSales("I", System.DateTime.Today, 0, out transaction_posted_entries_akt_no,
                            out sales_guid, false, "", 0, Landaro.Utilities.FakturaCreatedFrom.Momentant,
                            _runWaitForm, "", dt_transactions, da) == true)
                        {
                            #region

                            if (dt_temp3.Rows.Count > 0)
                            {
                                // counting is reused and restarts at 0 for the second progress
                                // phase, which counts inventory rows instead of journal lines.
                                counting = 0;

                                for (int i = 0; i < dt_temp3.Rows.Count; i++)
                                {
                                    long inven_trans_id = 0;

                                    long.TryParse(dt_temp3.Rows[i]["identification_id"].ToString(), out inven_trans_id);

                                    // The item number is read only for the progress text.
                                    string item_number = dt_temp3.Rows[i]["item_number"].ToString();

                                    counting += 1;
                                    _runWaitForm.settext1("Lagerposter " + item_number + " (" + counting + " af " + dt_temp3.Rows.Count.ToString() + ")", 50);

                                    // insert liniespecifikke til lager regulering

                                    dt_temp3.Rows[i]["trans_akt"] = transaction_posted_entries_akt_no;
                                    dt_temp3.AcceptChanges();

                                    // Rows are inserted by index i in the order the journal lines
                                    // were processed, using the same global connection and
                                    // transaction as the system journal rows.
                                    int retur2 = ToolLib.DbFunctionsAll.DoInsertTA(dt_temp3, i, 1, true,
                                            Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                }
                            }

                            #endregion
                        }
                        else
                        {
                            // If booking fails, no inventory transactions are written. The error
                            // text then makes the final result false.
                            error_msg += "Fejl i Landaro systemkladde bogføring!\n\n";
                            functionReturnValue = false;
                        }
                    }
                    else
                    {
                        // Without ledger postings, one new transaction number is drawn and shared
                        // by all inventory transactions of the run.
                        trans_akt = Landaro.Functions.GlobalFunctions.Get_Next_TransAkt();

                        if (dt_temp3.Rows.Count > 0)
                        {
                            // The progress counter restarts here as well, counting inventory rows.
                            counting = 0;

                            for (int i = 0; i < dt_temp3.Rows.Count; i++)
                            {
                                long inven_trans_id = 0;

                                long.TryParse(dt_temp3.Rows[i]["identification_id"].ToString(), out inven_trans_id);

                                string item_number = dt_temp3.Rows[i]["item_number"].ToString();

                                counting += 1;
                                _runWaitForm.settext1("Lagerposter " + item_number + " (" + counting + " af " + dt_temp3.Rows.Count.ToString() + ")", 50);

                                // Each row is stamped just before its insert, so the inserted
                                // record carries the shared number.
                                dt_temp3.Rows[i]["trans_akt"] = trans_akt;
                                dt_temp3.AcceptChanges();

                                // This is the same insert call as in the booked branch, so the two
                                // branches differ only in where trans_akt comes from.
                                int retur2 = ToolLib.DbFunctionsAll.DoInsertTA(dt_temp3, i, 1, true,
                                        Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            }
                        }
                    }

                    // The result depends on error_msg alone. This includes any text the caller
                    // passed in, not just errors from this run.
                    if (error_msg != "")
                    {
                        // The error branch sets the status text, then closes and disposes the form
                        // before returning.
                        _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        functionReturnValue = false;
                    }
                    else
                    {
                        // This is the only place where the method returns true: the run passed its
                        // checks and error_msg is still empty.
                        _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        functionReturnValue = true;
                    }
                }
                else
                {
                    // Each failed precondition adds its own message. Several can be reported at
                    // once.
                    if (dt_transactions.Rows.Count > 0) error_msg += "Fejl: Landaro systemkladde indeholder poster som ikke er bogført!\n\n";
                    if (GLAccCdt == "") error_msg += "Fejl i Landaro opsætning Fejlkonto mangler i fastekonto!\n\n";
                    if (inven_lager_konto_ok == false) error_msg += "Fejl i Landaro opsætning Lagerregulering mangler i fastekonto!\n\n";

                    // An empty line list also lands in this branch but adds no message of its own.
                    // The result is false while error_msg can still be empty.
                    _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    // No tables are inserted on this path, because every insert happens inside the
                    // other branch.
                    functionReturnValue = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the run with false and adds its message to error_msg. Rows
                // already inserted on the shared transaction are not touched here.
                error_msg += "Fejl i Landaro bogføring: " + ex.Message + "\n\n";
                // The wait form is closed and disposed here too, after the message has been added.
                functionReturnValue = false;


                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            // The booking-failure branch cannot end in true, because its message makes error_msg
            // non-empty before the final check.
            return functionReturnValue;
        }
    }
}
