/*
 * Books one stock journal: it writes stock transactions for its entries and, for day-reconciled
 * items, balanced ledger lines posted through the system journal. It first checks the fixed
 * accounts and that the system journal is empty. A loop over the entries then fills two in-memory
 * tables, one of stock rows and one of ledger lines. In the write phase the ledger lines are
 * inserted and posted first, because the posting number that posting returns is stamped on every
 * stock row before that row is written. Writes use the shared tracking connection and transaction
 * in GlobalVar, and the wait form lives in the shared _runWaitForm field.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.DAL;
using ToolLib;
using SplashScreen;
using Landaro.Functions;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Books one stock journal: writes stock transactions for each entry and, for
        /// day-reconciled items, balanced ledger lines, then posts them through the system journal.
        /// Returns true only when every step ran and error_msg is empty at the end. Both message
        /// strings are appended to, never cleared, so text the caller passes in stays and counts.
        /// </summary>
        public bool inven_entries_book(int _inven_jour_id, ref string error_msg, ref string user_msg, SqlDataAdapter da)
        {
            // Starts false and becomes true only in the success branch near the end. Every other
            // path, including the precondition failure, a failed posting and the catch block,
            // leaves it false or sets it false again.
            bool Xstatus = false;
            // Item number of the entry being processed. It is overwritten for each entry and
            // copied into the stock rows, the ledger line texts and the error-account warnings, so
            // those three always name the same item.
            string Svarenr = "";

            // Document number of the current entry. It goes into each stock row and each ledger
            // line, and from there into BilagsNr of the system journal line, so every row produced
            // by one entry carries the same number.
            int Nbilagnr = 0;

            // The stock code, item type and line action below start at defaults. Inside the loop
            // they are reset to those defaults for each entry and then replaced by casts of values
            // parsed from the product and journal rows.
            Lagerkoder EnumLK = Lagerkoder.Intet;

            LagerVareTyper EnumLVT = LagerVareTyper.Almindlig;

            Inven_jour_entries_line_action EnumIJELA = Inven_jour_entries_line_action.Til_lager;

            // Accounts resolved for the current entry. They are rebuilt for every entry from the
            // fixed accounts, then the item group, then the error account. Any entry can therefore
            // post to different accounts than the one before it.
            string S_finans_konto_finans = "";
            string S_finans_konto_lager = "";
            string S_finans_konto_morte = "";
            string S_finans_konto_overskud = "";

            // Fixed stock accounts, read once before the loop. Every entry's resolved accounts
            // start as copies of these four values, and they stay in force for items whose group
            // row is missing or whose group fields are blank.
            string S_fast_konto_finans = "";
            string S_fast_konto_lager = "";
            string S_fast_konto_morte = "";
            string S_fast_konto_overskud = "";

            // Holds the error account. Besides being the last fallback, it is the value each
            // resolved account is compared with to decide whether the user gets a warning for an
            // entry.
            string S_finans_konto_status_fra = "";

            // Item group id taken from the product row. It is used both as the gate for processing
            // an entry and as the key for looking up group-level account overrides.
            int N_gruppe = 0;

            // Entry date. It becomes the trans_date of the stock rows and the Dato of the ledger
            // lines, and from there the Dato of the system journal lines.
            DateTime D_dato = DateTime.Today;

            // Source and target locations of the entry. Only transfer entries use the target
            // location, for the second stock row written to it.
            int N_location_id = -1;
            int N_location_to_id = -1;

            // Entry quantity. Its sign alone picks the stock line type for every action, and a
            // zero quantity is treated as a sale.
            decimal N_quantity = new decimal(0.00);

            // N_amount is stored as the stock row cost_price. N_amount_total drives the stock row
            // totals and every ledger amount, so changing the total changes both the stock and the
            // finance side.
            decimal N_amount = new decimal(0.00);
            decimal N_amount_total = new decimal(0.00);

            string S_posting_text = "";
            string S_currency = "";

            // Exchange rate of the journal line, with 100 as the default. Only the ledger lines
            // receive it; stock rows are always written at rate 100.
            decimal N_exchange_rate = new decimal(100.00);

            string S_vat_code = "";

            // VAT amount of the entry. It is copied unchanged onto each ledger line of the entry
            // and decides later whether the journal line keeps its VAT code.
            decimal N_vat_amount = new decimal(0.00);

            // dt_poster holds the journal entries, dt_ipro the product lookup for one entry, and
            // dt_varegruppe the item group lookup. The last two are replaced on every iteration.
            DataTable dt_poster = new DataTable();
            DataTable dt_ipro = new DataTable();
            DataTable dt_varegruppe = new DataTable();

            // dt_poster_totals collects ledger lines and dt_lagerPoster collects stock rows. Both
            // stay in memory until the loop has finished, so nothing is written while entries are
            // still being read.
            DataTable dt_poster_totals = new DataTable();
            DataTable dt_lagerPoster = new DataTable();

            // Starts as the current system journal. Once it is shown to be empty, it receives the
            // journal lines built from dt_poster_totals, so each row's index equals its line
            // number.
            DataTable dt_system_kladde = new DataTable();

            // The system journal must come back empty. Leftover unposted lines block this booking,
            // so they cannot be mixed into it.
            dt_system_kladde = db_system_kladde_func.GetSysKladdeSales(da);
            // The calls are used only to get the column layout; Clear leaves an empty table with
            // that schema, ready to collect new rows.
            dt_poster_totals = CreateTableToSamlingAfPoster_2(); dt_poster_totals.Clear();
            // Empty item filters and Clear give an empty table with the stock transaction columns.
            // Rows added below are written later, one by one.
            dt_lagerPoster = db_inven_transactions_func.get_inven_transactions_by_item_no(da, "", ""); dt_lagerPoster.Clear();

            // The wait form is shown before the try block. Every exit path inside the try and the
            // catch closes and disposes it.
            _runWaitForm = new CWaitFormSmall(); _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            // This status text is later replaced by an ok or Fejl text on each exit path, just
            // before the form closes.
            _runWaitForm.settext1("Bogføring..............", 500);

            //Finans konto i fastekonti Lager

            try
            {
                // Loads the entries of the given journal id. If none come back, the booking
                // condition below fails and none of the messages in the else branch applies, so
                // the method returns false without adding text to error_msg.
                dt_poster = Landaro.DAL.db_inven_jour_entries_func.get_inven_jour_entries_by_id(da, _inven_jour_id);

                // The error account is the last fallback for any account left blank. It is also
                // what the warnings compare against to report postings that landed on it.
                S_finans_konto_status_fra = Landaro.DAL.db_finance_accounts_func.get_error_account(da);
                // The four getters fill the defaults in a fixed pairing. The operation and status
                // takeoff accounts become the finans and lager defaults, and the operation and
                // status approach accounts become the morte and overskud defaults. Swapping two
                // getters would move postings to other accounts without any error.
                S_fast_konto_finans = Landaro.DAL.db_finance_accounts_func.get_inven_finance_operation_takeoff_account(da);
                S_fast_konto_lager = Landaro.DAL.db_finance_accounts_func.get_inven_finance_status_takeoff_account(da);
                S_fast_konto_morte = Landaro.DAL.db_finance_accounts_func.get_inven_finance_operation_approach_account(da);
                S_fast_konto_overskud = Landaro.DAL.db_finance_accounts_func.get_inven_finance_status_approach_account(da);

                // All four fixed accounts must be set. They are the defaults each item group may
                // override.
                bool B_fastekonti_ok = S_fast_konto_finans != "" && S_fast_konto_lager != "" && S_fast_konto_morte != "" && S_fast_konto_overskud != "";

                // Booking goes ahead only when all four fixed stock accounts and the error account
                // are set, the system journal is empty and the journal has at least one entry.
                // Otherwise nothing is written and the reasons are listed in the else branch
                // further down.
                if (B_fastekonti_ok && S_finans_konto_status_fra != "" && (dt_system_kladde.Rows.Count == 0 && dt_poster.Rows.Count > 0))
                {
                    // Entries are processed in table order. Each one may add zero, one or two
                    // stock rows and zero, two or four ledger lines, depending on its action,
                    // stock code, item type and group.
                    for (int i = 0; i < dt_poster.Rows.Count; i++)
                    {
                        // The item number is read as text from the journal line and used as is for
                        // the product lookup and in every row written for the entry.
                        Svarenr = dt_poster.Rows[i]["item_number"].ToString();
                        // Only an item found exactly once is booked. An unknown item number, or
                        // one that matches several rows, is skipped without any message.
                        dt_ipro = Landaro.DAL.db_products_func.get_product_by_product_no(Svarenr, true, da);
                        // All product fields used below, namely type, stock code and group, come
                        // from the first and only row of this lookup.
                        if (dt_ipro.Rows.Count == 1)
                        {
                            // Reset for each entry. A non-numeric annex_no becomes 0, because
                            // TryParse sets its out value to zero when parsing fails.
                            Nbilagnr = 0;
                            int.TryParse(dt_poster.Rows[i]["annex_no"].ToString(), out Nbilagnr);

                            // The default is replaced right after by the cast. A line_type that
                            // does not parse gives 0, which is then cast to the enum like any
                            // other value.
                            EnumIJELA = Inven_jour_entries_line_action.Til_lager;
                            int myIJELA = 0; int.TryParse(dt_poster.Rows[i]["line_type"].ToString(), out myIJELA);
                            // The stored line type is cast straight to the enum. A value outside
                            // the three handled actions matches no branch below, so that entry
                            // produces no rows.
                            EnumIJELA = (Inven_jour_entries_line_action)myIJELA;

                            // The same reset-parse-cast pattern applies to the item type. A
                            // VareType that does not parse gives 0 before the cast.
                            EnumLVT = LagerVareTyper.Almindlig;
                            int myInt4 = 0; int.TryParse(dt_ipro.Rows[0]["VareType"].ToString(), out myInt4);
                            // Item type comes from the product, not the journal line. It decides
                            // whether the line is processed at all and whether ledger lines are
                            // written.
                            EnumLVT = (LagerVareTyper)myInt4;

                            // The stock code follows the same pattern. A Lagerkode that does not
                            // parse gives 0 before the cast.
                            EnumLK = Lagerkoder.Intet;
                            int myInt5 = 0; int.TryParse(dt_ipro.Rows[0]["Lagerkode"].ToString(), out myInt5);
                            // The stock code decides which items get stock rows (Intet,
                            // Beholdningsfort, Dagsafstemt). Only Dagsafstemt also produces ledger
                            // lines.
                            EnumLK = (Lagerkoder)myInt5;

                            // The explicit -1 after a failed parse matters because TryParse alone
                            // would leave 0, and group 0 passes the check further down.
                            N_gruppe = -1;
                            // A group of -1 or less skips the whole entry. Group 0 is still
                            // processed and is looked up like any other id.
                            if (!int.TryParse(dt_ipro.Rows[0]["Gruppe"].ToString(), out N_gruppe)) N_gruppe = -1;

                            // A date that does not parse falls back to today. That date is then
                            // used both for the stock rows and for the ledger lines of the entry.
                            D_dato = DateTime.Today;
                            if (!DateTime.TryParse(dt_poster.Rows[i]["dato"].ToString(), out D_dato)) D_dato = DateTime.Today;

                            // TryParse overwrites the -1 in every case, so a blank or non-numeric
                            // location is stored as 0.
                            N_location_id = -1;
                            int.TryParse(dt_poster.Rows[i]["location_id"].ToString(), out N_location_id);

                            // The target location is parsed for every entry but is read only when
                            // the second row of a transfer is built.
                            N_location_to_id = -1;
                            int.TryParse(dt_poster.Rows[i]["location_to_id"].ToString(), out N_location_to_id);

                            // A quantity that does not parse becomes 0. That gives Salg as the
                            // line type and, for day-reconciled items, a sale pair of ledger lines
                            // built from the total.
                            N_quantity = new decimal(0.00);
                            decimal.TryParse(dt_poster.Rows[i]["quantity"].ToString(), out N_quantity);

                            // The amount and the total are parsed separately. A total that does
                            // not parse becomes 0, and the ledger pair is then posted as zero
                            // amounts.
                            N_amount = new decimal(0.00);
                            decimal.TryParse(dt_poster.Rows[i]["amount"].ToString(), out N_amount);
                            N_amount_total = new decimal(0.00);
                            decimal.TryParse(dt_poster.Rows[i]["amount_total"].ToString(), out N_amount_total);

                            // The posting text is stored plainly on stock rows. On ledger lines it
                            // gets a suffix, so "Count" for item A1 becomes "Count (Reg.L-kladde
                            // V:A1)" on the sales-account line.
                            S_posting_text = "";
                            S_posting_text = dt_poster.Rows[i]["posting_text"].ToString();
                            // The journal currency reaches only the ledger lines. Stock rows use
                            // the active standard currency instead.
                            S_currency = dt_poster.Rows[i]["currency"].ToString();

                            // An exchange rate that does not parse falls back to 100, the same
                            // rate the stock rows always use.
                            N_exchange_rate = new decimal(100.00);
                            if (!decimal.TryParse(dt_poster.Rows[i]["exchange_rate"].ToString(), out N_exchange_rate)) N_exchange_rate = new decimal(100.00);

                            // The VAT code is taken as text. It stays on the system journal line
                            // only when that line's VAT amount is nonzero.
                            S_vat_code = dt_poster.Rows[i]["vat_code"].ToString();

                            // A VAT amount that does not parse becomes 0. This also clears the VAT
                            // code on the resulting journal lines.
                            N_vat_amount = new decimal(0.00);
                            decimal.TryParse(dt_poster.Rows[i]["vat_amount"].ToString(), out N_vat_amount);

                            // Only the four listed item types are handled. Any other type produces
                            // neither stock nor ledger rows for the entry.
                            switch (EnumLVT)
                            {
                                // The four item types share one body, and the break after it ends
                                // the switch. A type added here would get exactly the same stock
                                // and ledger handling.
                                case LagerVareTyper.Almindlig:
                                case LagerVareTyper.Kit:
                                case LagerVareTyper.Serie:
                                case LagerVareTyper.Batch:
                                    // This check guards the whole body, including the stock rows.
                                    // An item with no usable group therefore moves no stock at
                                    // all, not only no ledger lines.
                                    if (N_gruppe >= 0)
                                    {

                                        // The resolved accounts are cleared for each entry before
                                        // being rebuilt, so no account from an earlier entry is
                                        // carried forward.
                                        S_finans_konto_finans = "";
                                        S_finans_konto_lager = "";
                                        S_finans_konto_morte = "";
                                        S_finans_konto_overskud = "";

                                        // A missing group leaves an empty table. The fixed
                                        // accounts assigned below then stay in force.
                                        dt_varegruppe = Landaro.DAL.db_product_group_func.get_product_group_by_id(N_gruppe, da);

                                        // Both line types default to Salg and change only when the
                                        // quantity is nonzero. The invert type is read only by the
                                        // two transfer rows.
                                        LagerPostLineTypes LAGER_POST_LINE_TYPE = LagerPostLineTypes.Salg;
                                        LagerPostLineTypes LAGER_POST_LINE_TYPE_invert = LagerPostLineTypes.Salg;

                                        // The sign of the quantity sets the stock line type. A
                                        // positive quantity is a purchase (Køb), a negative one a
                                        // sale (Salg), and the invert type is the opposite, for
                                        // the receiving side of a transfer. A zero quantity leaves
                                        // both as Salg.
                                        if (N_quantity > new decimal(0.00))
                                        {
                                            // Positive quantity: +3 gives Køb at the entry
                                            // location and, for a transfer, Salg -3 at the target
                                            // location.
                                            LAGER_POST_LINE_TYPE = LagerPostLineTypes.Køb;
                                            LAGER_POST_LINE_TYPE_invert = LagerPostLineTypes.Salg;
                                        }
                                        else if (N_quantity < new decimal(0.00))
                                        {
                                            // Negative quantity: -3 gives Salg at the entry
                                            // location and, for a transfer, Køb +3 at the target
                                            // location.
                                            LAGER_POST_LINE_TYPE = LagerPostLineTypes.Salg;
                                            LAGER_POST_LINE_TYPE_invert = LagerPostLineTypes.Køb;
                                        }

                                        // Accounts resolve in layers: the fixed accounts first,
                                        // then any non-empty account on the item group replaces
                                        // its counterpart, then anything still blank falls back to
                                        // the error account.
                                        S_finans_konto_finans = S_fast_konto_finans;
                                        S_finans_konto_lager = S_fast_konto_lager;
                                        S_finans_konto_morte = S_fast_konto_morte;
                                        S_finans_konto_overskud = S_fast_konto_overskud;

                                        // Only the first row of the group lookup is read, and only
                                        // when one exists. A group id with no row keeps the fixed
                                        // accounts.
                                        if (dt_varegruppe.Rows.Count > 0)
                                        {
                                            // A group field counts only when non-empty. A blank
                                            // field keeps the fixed account rather than clearing
                                            // it.
                                            if (dt_varegruppe.Rows[0]["VareSalgFinansNr"].ToString() != "")
                                            {
                                                // The group columns pair with the resolved accounts
                                                // as follows: VareSalgFinansNr replaces finans,
                                                // LagRegFinansNrAfgang lager, VareKobFinansNr morte
                                                // and LagRegFinansNrTilgang overskud. The pairing
                                                // decides which ledger line each override affects.
                                                S_finans_konto_finans = dt_varegruppe.Rows[0]["VareSalgFinansNr"].ToString();
                                            }
                                            if (dt_varegruppe.Rows[0]["LagRegFinansNrAfgang"].ToString() != "")
                                            {
                                                S_finans_konto_lager = dt_varegruppe.Rows[0]["LagRegFinansNrAfgang"].ToString();
                                            }
                                            if (dt_varegruppe.Rows[0]["VareKobFinansNr"].ToString() != "")
                                            {
                                                S_finans_konto_morte = dt_varegruppe.Rows[0]["VareKobFinansNr"].ToString();
                                            }
                                            if (dt_varegruppe.Rows[0]["LagRegFinansNrTilgang"].ToString() != "")
                                            {
                                                S_finans_konto_overskud = dt_varegruppe.Rows[0]["LagRegFinansNrTilgang"].ToString();
                                            }
                                        }
                                        // The error account is the final fallback, so the
                                        // non-empty checks before each ledger line pass whenever
                                        // an account resolves at all.
                                        if (S_finans_konto_finans == "") S_finans_konto_finans = S_finans_konto_status_fra;
                                        if (S_finans_konto_lager == "") S_finans_konto_lager = S_finans_konto_status_fra;
                                        if (S_finans_konto_morte == "") S_finans_konto_morte = S_finans_konto_status_fra;
                                        if (S_finans_konto_overskud == "") S_finans_konto_overskud = S_finans_konto_status_fra;

                                        // Receipt entries. One stock row is written at the entry's
                                        // own location, with the quantity sign kept as entered.
                                        if (EnumIJELA == Inven_jour_entries_line_action.Til_lager)
                                        {
                                            // Other stock codes write nothing for this entry.
                                            if (EnumLK == Lagerkoder.Intet || EnumLK == Lagerkoder.Beholdningsfort || EnumLK == Lagerkoder.Dagsafstemt)
                                            {
                                                //'Opretter & Inserter til inven_transactions
                                                DataRow dr = dt_lagerPoster.NewRow();
                                                // Every stock row is stamped with the active company
                                                // id from GlobalVar, the same source used for the
                                                // system journal lines.
                                                dr["Company"] = GlobalVar.ActiveId;
                                                dr["trans_date"] = D_dato;
                                                dr["item_number"] = Svarenr;
                                                dr["posting_text"] = S_posting_text;
                                                dr["location_id"] = N_location_id;
                                                // line_type comes from the quantity sign, not from
                                                // the action. A receipt entered with -2 is therefore
                                                // stored as a Salg row.
                                                dr["line_type"] = LAGER_POST_LINE_TYPE;
                                                // Every stock row here is written with line status
                                                // 0.
                                                dr["line_status"] = 0; // ' Beskyttelse ved vanlig lagerpost var 0
                                                // The entry's document number links this stock row
                                                // to the ledger lines built from the same entry.
                                                dr["annex_no"] = Nbilagnr;

                                                // Stock rows are always in the active standard
                                                // currency at rate 100 and the standard VAT code,
                                                // whatever currency and rate the journal line
                                                // carries. Those values go only to the ledger lines.
                                                dr["currency"] = GlobalVar.ActiveStdValuta;
                                                dr["exchange_rate"] = new decimal(100.00);

                                                // The quantity keeps its sign as entered. Nothing
                                                // here forces a receipt to be positive.
                                                dr["quantity"] = N_quantity;
                                                dr["dimension"] = "";
                                                dr["serial_number"] = "";
                                                dr["batch_number"] = "";
                                                // Stock rows are written closed, with no dimension,
                                                // serial or batch number, even for serial and batch
                                                // items.
                                                dr["closed"] = true;
                                                // cost_price holds the entry's amount field, while
                                                // amount_total holds its total. Only the total feeds
                                                // the ledger lines.
                                                dr["cost_price"] = N_amount;

                                                // Sales prices are always zero on stock rows written
                                                // by this method, whatever the item's price.
                                                dr["sales_price"] = new decimal(0.00);
                                                dr["sales_price_rv"] = new decimal(0.00);
                                                dr["amount_total"] = N_amount_total;

                                                // The base-currency total equals the line total. No
                                                // conversion is applied, matching the fixed rate 100
                                                // above.
                                                dr["amount_total_rv"] = N_amount_total;

                                                dr["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                // VAT amounts on stock rows are always zero. The
                                                // entry's VAT goes only to the ledger lines, where
                                                // both lines of a pair carry it.
                                                dr["vat_amount"] = new decimal(0.00);

                                                dr["vat_amount_rv"] = new decimal(0.00);
                                                // Line and bottom discounts are always zero on these
                                                // rows.
                                                dr["line_discount"] = new decimal(0.00);
                                                dr["bottom_discount"] = new decimal(0.00);
                                                dr["line_action"] = (int)Inven_jour_entries_line_action.Fra_lager;
                                                dr["account"] = "";
                                                dr["account_name"] = "";
                                                // trans_akt starts at 0. After the loop it is
                                                // overwritten with the posting number before the row
                                                // is written to the database.
                                                dr["trans_akt"] = 0;
                                                // identification_id is set to 0 here and not changed
                                                // later in this method.
                                                dr["identification_id"] = 0;
                                                // Create and modify stamps use the current user from
                                                // GlobalVar and the current time. Each time is read
                                                // separately from DateTime.Now.
                                                dr["c_date"] = DateTime.Now;
                                                dr["c_by"] = GlobalVar._CurrentUserId;
                                                dr["m_date"] = DateTime.Now;
                                                dr["m_by"] = GlobalVar._CurrentUserId;
                                                // The row is only added to the in-memory table here.
                                                // It reaches the database after posting, through the
                                                // write loops at the end.
                                                dt_lagerPoster.Rows.Add(dr);
                                                // AcceptChanges marks the row as unchanged.
                                                // Persistence goes through DoInsertTA by row index
                                                // after posting, not through a data adapter update.
                                                dr.AcceptChanges();

                                                // Ledger lines are written only for day-reconciled
                                                // items that are not kits. Stock rows above are
                                                // written either way.
                                                if (EnumLK == Lagerkoder.Dagsafstemt && EnumLVT != LagerVareTyper.Kit) // ' og ikke kitstyklistevarer
                                                {
                                                    // A sale pairs the sales account with the stock
                                                    // account; a purchase pairs the purchase account
                                                    // with the surplus account.
                                                    if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Salg)
                                                    {
                                                        // This warns when either side of the pair resolved
                                                        // to the error account. The lines are still written;
                                                        // the user is only told.
                                                        if (S_finans_konto_finans == S_finans_konto_status_fra || S_finans_konto_lager == S_finans_konto_status_fra)
                                                        {
                                                            // One warning line is added per entry that hits the
                                                            // error account, so a long journal can produce many
                                                            // lines. The text names the document number and the
                                                            // item.
                                                            user_msg += "BilagsNr " + Nbilagnr + " [Varenummer:" + Svarenr + "] har bogført på system fejlkonto" + "\n\n";
                                                        }

                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        //FE reg.lager fast Finanskonto vareSalg (finanskonto D)
                                                        if (S_finans_konto_finans != "")
                                                        {
                                                            // BelobRV and BelobVAL receive the same rounded
                                                            // value. The entry's exchange rate is stored next to
                                                            // them but is not applied to either amount here.
                                                            DataRow dr2 = dt_poster_totals.NewRow();
                                                            dr2["KontoNr"] = S_finans_konto_finans;
                                                            // The sales account gets minus the total and the
                                                            // stock account plus the total, so the pair nets to
                                                            // zero. Both are rounded to two decimals away from
                                                            // zero: a total of 123.455 gives -123.46 and
                                                            // +123.46.
                                                            dr2["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr2["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            // Document number, date, currency, rate and VAT code
                                                            // are copied from the entry so the system journal
                                                            // line can be traced back to it.
                                                            dr2["annex_no"] = Nbilagnr;
                                                            dr2["dato"] = D_dato;
                                                            dr2["currency"] = S_currency;
                                                            dr2["exchange_rate"] = N_exchange_rate;
                                                            dr2["vat_code"] = S_vat_code;
                                                            // Both lines of a pair carry the full VAT amount of
                                                            // the entry, not half each.
                                                            dr2["MomsRV"] = N_vat_amount;
                                                            dr2["MomsVAL"] = N_vat_amount;
                                                            // The suffix marks the line as coming from a stock
                                                            // adjustment journal and names the item, so the
                                                            // ledger text can be traced back.
                                                            dr2["TextBogf"] = S_posting_text + " (Reg.L-kladde V:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr2);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE reg.lager fast Finanskonto varelager (finanskonto K)
                                                        if (S_finans_konto_lager != "")
                                                        {
                                                            // This line's text uses the label "Vare:", while the
                                                            // sales-account line of the same pair uses "V:", so
                                                            // the two lines of one pair differ in text.
                                                            DataRow dr3 = dt_poster_totals.NewRow();
                                                            dr3["KontoNr"] = S_finans_konto_lager;
                                                            dr3["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr3["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr3["annex_no"] = Nbilagnr;
                                                            dr3["dato"] = D_dato;
                                                            dr3["currency"] = S_currency;
                                                            dr3["exchange_rate"] = N_exchange_rate;
                                                            dr3["vat_code"] = S_vat_code;
                                                            dr3["MomsRV"] = N_vat_amount;
                                                            dr3["MomsVAL"] = N_vat_amount;
                                                            dr3["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr3);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                    else if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Køb)
                                                    {
                                                        // This is the same warning as for a sale, checked on
                                                        // the purchase and surplus accounts, the only pair
                                                        // this branch uses.
                                                        if (S_finans_konto_morte == S_finans_konto_status_fra || S_finans_konto_overskud == S_finans_konto_status_fra)
                                                        {
                                                            // The warning text is the same as for a sale, so the
                                                            // user cannot tell from the message which pair of
                                                            // accounts caused it.
                                                            user_msg += "BilagsNr " + Nbilagnr + " [Varenummer:" + Svarenr + "] har bogført på system fejlkonto" + "\n\n";
                                                        }

                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        if (S_finans_konto_morte != "")
                                                        {
                                                            //FE reg.lager fast Finanskonto Varekøb (finanskonto D)
                                                            DataRow dr4 = dt_poster_totals.NewRow();
                                                            // Purchase pair: the purchase account gets minus the
                                                            // total and the surplus account plus the total, so
                                                            // the two lines net to zero.
                                                            dr4["KontoNr"] = S_finans_konto_morte;
                                                            // The purchase account gets minus the total and the
                                                            // surplus account plus the total. With total 80.00
                                                            // that is -80.00 and +80.00.
                                                            dr4["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr4["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr4["annex_no"] = Nbilagnr;
                                                            dr4["dato"] = D_dato;
                                                            dr4["currency"] = S_currency;
                                                            dr4["exchange_rate"] = N_exchange_rate;
                                                            dr4["vat_code"] = S_vat_code;
                                                            dr4["MomsRV"] = N_vat_amount;
                                                            dr4["MomsVAL"] = N_vat_amount;
                                                            dr4["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr4);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        if (S_finans_konto_overskud != "")
                                                        {
                                                            //FE reg.lager fast Finanskonto vareoversko (finanskonto K)
                                                            DataRow dr5 = dt_poster_totals.NewRow();
                                                            // A negative total flips both signs. A total of
                                                            // -80.00 gives +80.00 on the purchase account and
                                                            // -80.00 on the surplus account, still netting to
                                                            // zero.
                                                            dr5["KontoNr"] = S_finans_konto_overskud;
                                                            dr5["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr5["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr5["annex_no"] = Nbilagnr;
                                                            dr5["dato"] = D_dato;
                                                            dr5["currency"] = S_currency;
                                                            dr5["exchange_rate"] = N_exchange_rate;
                                                            dr5["vat_code"] = S_vat_code;
                                                            dr5["MomsRV"] = N_vat_amount;
                                                            dr5["MomsVAL"] = N_vat_amount;
                                                            dr5["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr5);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (EnumIJELA == Inven_jour_entries_line_action.Mellem_lagre)
                                        {
                                            // This is the same stock-code filter as for receipts.
                                            // Any other code skips the transfer entirely, stock
                                            // rows and ledger lines alike.
                                            if (EnumLK == Lagerkoder.Intet || EnumLK == Lagerkoder.Beholdningsfort || EnumLK == Lagerkoder.Dagsafstemt)
                                            {
                                                // The sale and purchase branches build the same two
                                                // rows; only the line types taken from the quantity
                                                // sign differ.
                                                if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Salg)
                                                {
                                                    //'Opretter & Inserter til inven_transactions
                                                    DataRow dr6 = dt_lagerPoster.NewRow();
                                                    dr6["Company"] = GlobalVar.ActiveId;
                                                    dr6["trans_date"] = D_dato;
                                                    dr6["item_number"] = Svarenr;
                                                    dr6["posting_text"] = S_posting_text;
                                                    // The first transfer row stays at the source
                                                    // location with the quantity and totals exactly as
                                                    // entered.
                                                    dr6["location_id"] = N_location_id;
                                                    dr6["line_type"] = LAGER_POST_LINE_TYPE;
                                                    dr6["line_status"] = 0; //' Beskyttelse ved vanlig lagerpost var 0
                                                    dr6["annex_no"] = Nbilagnr;

                                                    dr6["currency"] = GlobalVar.ActiveStdValuta;
                                                    dr6["exchange_rate"] = new decimal(100.00);

                                                    dr6["quantity"] = N_quantity;
                                                    dr6["dimension"] = "";
                                                    dr6["serial_number"] = "";
                                                    dr6["batch_number"] = "";
                                                    dr6["closed"] = true;
                                                    dr6["cost_price"] = N_amount;

                                                    dr6["sales_price"] = new decimal(0.00);
                                                    dr6["sales_price_rv"] = new decimal(0.00);
                                                    // Totals on the source row keep their sign. Only the
                                                    // target row negates them.
                                                    dr6["amount_total"] = N_amount_total;

                                                    dr6["amount_total_rv"] = N_amount_total;
                                                    dr6["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                    dr6["vat_amount"] = new decimal(0.00);
                                                    dr6["vat_amount_rv"] = new decimal(0.00);
                                                    dr6["line_discount"] = new decimal(0.00);
                                                    dr6["bottom_discount"] = new decimal(0.00);
                                                    // Transfer stock rows use line action 3, unlike the
                                                    // receipt and issue rows, which use the enum value.
                                                    dr6["line_action"] = 3;

                                                    dr6["account"] = "";
                                                    dr6["account_name"] = "";
                                                    dr6["trans_akt"] = 0;
                                                    dr6["identification_id"] = 0;
                                                    dr6["c_date"] = DateTime.Now;
                                                    dr6["c_by"] = GlobalVar._CurrentUserId;
                                                    dr6["m_date"] = DateTime.Now;
                                                    dr6["m_by"] = GlobalVar._CurrentUserId;

                                                    dt_lagerPoster.Rows.Add(dr6);
                                                    dr6.AcceptChanges();

                                                    //'Opretter & Inserter til inven_transactions
                                                    DataRow dr7 = dt_lagerPoster.NewRow();
                                                    // The second row builds the receiving side from the
                                                    // same entry values, so both rows share date, item,
                                                    // text and document number.
                                                    dr7["Company"] = GlobalVar.ActiveId;
                                                    dr7["trans_date"] = D_dato;
                                                    dr7["item_number"] = Svarenr;
                                                    dr7["posting_text"] = S_posting_text;
                                                    // The second row goes to the target location.
                                                    // Example: quantity -5 from location 1 to 2 gives
                                                    // Salg -5 at location 1 and Køb +5 at location 2, so
                                                    // total stock is unchanged.
                                                    dr7["location_id"] = N_location_to_id;
                                                    dr7["line_type"] = LAGER_POST_LINE_TYPE_invert;
                                                    dr7["line_status"] = 0; //' Beskyttelse ved vanlig lagerpost var 0
                                                    // Both rows carry the same document number, which
                                                    // ties the two sides of the move together.
                                                    dr7["annex_no"] = Nbilagnr;

                                                    dr7["currency"] = GlobalVar.ActiveStdValuta;
                                                    dr7["exchange_rate"] = new decimal(100.00);

                                                    // Negating the quantity and totals makes the two
                                                    // rows cancel out across locations.
                                                    dr7["quantity"] = N_quantity * decimal.MinusOne;
                                                    dr7["dimension"] = "";
                                                    dr7["serial_number"] = "";
                                                    dr7["batch_number"] = "";
                                                    dr7["closed"] = true;
                                                    // cost_price is not negated. Only quantity and the
                                                    // two totals change sign on the target row.
                                                    dr7["cost_price"] = N_amount;

                                                    dr7["sales_price"] = new decimal(0.00);
                                                    dr7["sales_price_rv"] = new decimal(0.00);
                                                    dr7["amount_total"] = N_amount_total * decimal.MinusOne;

                                                    dr7["amount_total_rv"] = N_amount_total * decimal.MinusOne;

                                                    dr7["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                    dr7["vat_amount"] = new decimal(0.00);

                                                    dr7["vat_amount_rv"] = new decimal(0.00);
                                                    dr7["line_discount"] = new decimal(0.00);
                                                    dr7["bottom_discount"] = new decimal(0.00);
                                                    // The target row uses the same line action 3 as the
                                                    // source row.
                                                    dr7["line_action"] = 3;
                                                    dr7["account"] = "";
                                                    dr7["account_name"] = "";
                                                    dr7["trans_akt"] = 0;
                                                    dr7["identification_id"] = 0;
                                                    dr7["c_date"] = DateTime.Now;
                                                    dr7["c_by"] = GlobalVar._CurrentUserId;
                                                    dr7["m_date"] = DateTime.Now;
                                                    dr7["m_by"] = GlobalVar._CurrentUserId;

                                                    dt_lagerPoster.Rows.Add(dr7);
                                                    dr7.AcceptChanges();
                                                }
                                                else if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Køb)
                                                {
                                                    // Purchase-type transfer for a positive quantity: +4
                                                    // from location 1 to 2 gives Køb +4 at location 1
                                                    // and Salg -4 at location 2.
                                                    System.Data.DataRow dr8 = dt_lagerPoster.NewRow();
                                                    dr8["Company"] = GlobalVar.ActiveId;
                                                    dr8["trans_date"] = D_dato;
                                                    dr8["item_number"] = Svarenr;
                                                    dr8["posting_text"] = S_posting_text;
                                                    // As in the sale branch, the first row goes to the
                                                    // source location and the second to the target
                                                    // location.
                                                    dr8["location_id"] = N_location_id;
                                                    dr8["line_type"] = LAGER_POST_LINE_TYPE;
                                                    dr8["line_status"] = 0; //' Beskyttelse ved vanlig lagerpost var 0
                                                    dr8["annex_no"] = Nbilagnr;

                                                    dr8["currency"] = GlobalVar.ActiveStdValuta;
                                                    dr8["exchange_rate"] = new decimal(100.00);

                                                    dr8["quantity"] = N_quantity;
                                                    dr8["dimension"] = "";
                                                    dr8["serial_number"] = "";
                                                    dr8["batch_number"] = "";
                                                    dr8["closed"] = true;
                                                    dr8["cost_price"] = N_amount;

                                                    dr8["sales_price"] = new decimal(0.00);
                                                    dr8["sales_price_rv"] = new decimal(0.00);
                                                    dr8["amount_total"] = N_amount_total;

                                                    dr8["amount_total_rv"] = N_amount_total;

                                                    dr8["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                    dr8["vat_amount"] = new decimal(0.00);

                                                    dr8["vat_amount_rv"] = new decimal(0.00);
                                                    dr8["line_discount"] = new decimal(0.00);
                                                    dr8["bottom_discount"] = new decimal(0.00);
                                                    dr8["line_action"] = 3;
                                                    dr8["account"] = "";
                                                    dr8["account_name"] = "";
                                                    dr8["trans_akt"] = 0;
                                                    dr8["identification_id"] = 0;
                                                    dr8["c_date"] = DateTime.Now;
                                                    dr8["c_by"] = GlobalVar._CurrentUserId;
                                                    dr8["m_date"] = DateTime.Now;
                                                    dr8["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_lagerPoster.Rows.Add(dr8);
                                                    dr8.AcceptChanges();

                                                    //'Opretter & Inserter til inven_transactions
                                                    System.Data.DataRow dr9 = dt_lagerPoster.NewRow();
                                                    dr9["Company"] = GlobalVar.ActiveId;
                                                    dr9["trans_date"] = D_dato;
                                                    dr9["item_number"] = Svarenr;
                                                    dr9["posting_text"] = S_posting_text;
                                                    // The second row goes to the target location with
                                                    // the invert line type, Salg here.
                                                    dr9["location_id"] = N_location_to_id;
                                                    dr9["line_type"] = LAGER_POST_LINE_TYPE_invert;
                                                    dr9["line_status"] = 0; //' Beskyttelse ved vanlig lagerpost var 0
                                                    dr9["annex_no"] = Nbilagnr;

                                                    dr9["currency"] = GlobalVar.ActiveStdValuta;
                                                    dr9["exchange_rate"] = new decimal(100.00);

                                                    // The negated quantity makes the pair cancel: +4 at
                                                    // the source and -4 at the target.
                                                    dr9["quantity"] = N_quantity * decimal.MinusOne;
                                                    dr9["dimension"] = "";
                                                    dr9["serial_number"] = "";
                                                    dr9["batch_number"] = "";
                                                    dr9["closed"] = true;
                                                    dr9["cost_price"] = N_amount;

                                                    dr9["sales_price"] = new decimal(0.00);
                                                    dr9["sales_price_rv"] = new decimal(0.00);
                                                    // The totals flip with the quantity, so the value of
                                                    // the two rows also cancels out.
                                                    dr9["amount_total"] = N_amount_total * decimal.MinusOne;

                                                    dr9["amount_total_rv"] = N_amount_total * decimal.MinusOne;

                                                    dr9["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                    dr9["vat_amount"] = new decimal(0.00);

                                                    dr9["vat_amount_rv"] = new decimal(0.00);
                                                    dr9["line_discount"] = new decimal(0.00);
                                                    dr9["bottom_discount"] = new decimal(0.00);
                                                    dr9["line_action"] = 3;
                                                    dr9["account"] = "";
                                                    dr9["account_name"] = "";
                                                    dr9["trans_akt"] = 0;
                                                    dr9["identification_id"] = 0;
                                                    dr9["c_date"] = DateTime.Now;
                                                    dr9["c_by"] = GlobalVar._CurrentUserId;
                                                    dr9["m_date"] = DateTime.Now;
                                                    dr9["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_lagerPoster.Rows.Add(dr9);
                                                    dr9.AcceptChanges();
                                                }

                                                // Transfer ledger lines are also limited to
                                                // day-reconciled non-kit items. The warning checks
                                                // all four accounts because all four are posted.
                                                if (EnumLK == Lagerkoder.Dagsafstemt && EnumLVT != LagerVareTyper.Kit) // ' og ikke kitstyklistevarer
                                                {
                                                    // All four resolved accounts are compared, since a
                                                    // transfer posts to all four. One match is enough to
                                                    // add the warning.
                                                    if (S_finans_konto_finans == S_finans_konto_status_fra || S_finans_konto_lager == S_finans_konto_status_fra || S_finans_konto_morte == S_finans_konto_status_fra || S_finans_konto_overskud == S_finans_konto_status_fra)
                                                    {
                                                        user_msg += "BilagsNr " + Nbilagnr + " [Varenummer:" + Svarenr + "] har bogført på system fejlkonto" + "\n\n";
                                                    }

                                                    // A transfer posts four lines. For a purchase: sales
                                                    // account +total, stock account -total, purchase
                                                    // account -total, surplus account +total. The four
                                                    // net to zero, and each pair also nets to zero on
                                                    // its own.
                                                    if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Køb)
                                                    {
                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        //FE flyt.lager fast Finanskonto lagerflyt ind (finanskonto D)
                                                        if (S_finans_konto_finans != "")
                                                        {
                                                            DataRow dr10 = dt_poster_totals.NewRow();
                                                            // First line of the purchase-type transfer: the
                                                            // finans account gets plus the total, the reverse of
                                                            // its sign on a receipt or issue sale.
                                                            dr10["KontoNr"] = S_finans_konto_finans;
                                                            // With total 50.00 the four lines are +50.00,
                                                            // -50.00, -50.00 and +50.00.
                                                            dr10["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr10["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr10["annex_no"] = Nbilagnr;
                                                            dr10["dato"] = D_dato;
                                                            dr10["currency"] = S_currency;
                                                            dr10["exchange_rate"] = N_exchange_rate;
                                                            dr10["vat_code"] = S_vat_code;
                                                            dr10["MomsRV"] = N_vat_amount;
                                                            dr10["MomsVAL"] = N_vat_amount;
                                                            // Transfer lines are labelled "Flyt.L-kladde"
                                                            // instead of "Reg.L-kladde". This line uses "V:",
                                                            // while the other three use "Vare:".
                                                            dr10["TextBogf"] = S_posting_text + " (Flyt.L-kladde V:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr10);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE flyt.lager fast Finanskonto lagerflyt ud (finanskonto K)
                                                        if (S_finans_konto_lager != "")
                                                        {
                                                            DataRow dr11 = dt_poster_totals.NewRow();
                                                            // The stock account gets minus the total, balancing
                                                            // the finans line above.
                                                            dr11["KontoNr"] = S_finans_konto_lager;
                                                            dr11["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr11["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr11["annex_no"] = Nbilagnr;
                                                            dr11["dato"] = D_dato;
                                                            dr11["currency"] = S_currency;
                                                            dr11["exchange_rate"] = N_exchange_rate;
                                                            dr11["vat_code"] = S_vat_code;
                                                            dr11["MomsRV"] = N_vat_amount;
                                                            dr11["MomsVAL"] = N_vat_amount;
                                                            dr11["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr11);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE flyt.lager fast Finanskonto lagerflyt ind (finanskonto D)
                                                        if (S_finans_konto_morte != "")
                                                        {
                                                            DataRow dr12 = dt_poster_totals.NewRow();
                                                            // The purchase account gets minus the total; the
                                                            // surplus line below balances it.
                                                            dr12["KontoNr"] = S_finans_konto_morte;
                                                            dr12["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr12["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr12["annex_no"] = Nbilagnr;
                                                            dr12["dato"] = D_dato;
                                                            dr12["currency"] = S_currency;
                                                            dr12["exchange_rate"] = N_exchange_rate;
                                                            dr12["vat_code"] = S_vat_code;
                                                            dr12["MomsRV"] = N_vat_amount;
                                                            dr12["MomsVAL"] = N_vat_amount;
                                                            dr12["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr12);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE flyt.lager fast Finanskonto lagerflyt ud (finanskonto K)
                                                        if (S_finans_konto_overskud != "")
                                                        {
                                                            DataRow dr13 = dt_poster_totals.NewRow();
                                                            // The surplus account gets plus the total, closing
                                                            // the second pair.
                                                            dr13["KontoNr"] = S_finans_konto_overskud;
                                                            dr13["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr13["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr13["annex_no"] = Nbilagnr;
                                                            dr13["dato"] = D_dato;
                                                            dr13["currency"] = S_currency;
                                                            dr13["exchange_rate"] = N_exchange_rate;
                                                            dr13["vat_code"] = S_vat_code;
                                                            dr13["MomsRV"] = N_vat_amount;
                                                            dr13["MomsVAL"] = N_vat_amount;
                                                            dr13["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr13);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                    else if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Salg)
                                                    {
                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        //FE flyt.lager fast Finanskonto lagerflyt ud (finanskonto D)
                                                        if (S_finans_konto_finans != "")
                                                        {
                                                            // Sale-type transfer reverses every sign of the
                                                            // purchase case. With total 50.00: finans -50.00,
                                                            // stock +50.00, purchase +50.00, surplus -50.00. A
                                                            // zero quantity also lands here, since it counts as
                                                            // a sale.
                                                            DataRow dr14 = dt_poster_totals.NewRow();
                                                            dr14["KontoNr"] = S_finans_konto_finans;
                                                            dr14["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr14["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr14["annex_no"] = Nbilagnr;
                                                            dr14["dato"] = D_dato;
                                                            dr14["currency"] = S_currency;
                                                            dr14["exchange_rate"] = N_exchange_rate;
                                                            dr14["vat_code"] = S_vat_code;
                                                            dr14["MomsRV"] = N_vat_amount;
                                                            dr14["MomsVAL"] = N_vat_amount;
                                                            dr14["TextBogf"] = S_posting_text + " (Flyt.L-kladde V:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr14);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE flyt.lager fast Finanskonto lagerflyt ind (finanskonto K)
                                                        if (S_finans_konto_lager != "")
                                                        {
                                                            DataRow dr15 = dt_poster_totals.NewRow();
                                                            // The stock account gets plus the total, balancing
                                                            // the finans line.
                                                            dr15["KontoNr"] = S_finans_konto_lager;
                                                            dr15["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr15["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr15["annex_no"] = Nbilagnr;
                                                            dr15["dato"] = D_dato;
                                                            dr15["currency"] = S_currency;
                                                            dr15["exchange_rate"] = N_exchange_rate;
                                                            dr15["vat_code"] = S_vat_code;
                                                            dr15["MomsRV"] = N_vat_amount;
                                                            dr15["MomsVAL"] = N_vat_amount;
                                                            dr15["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr15);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE flyt.lager fast Finanskonto lagerflyt ud (finanskonto K)
                                                        if (S_finans_konto_morte != "")
                                                        {
                                                            DataRow dr16 = dt_poster_totals.NewRow();
                                                            dr16["KontoNr"] = S_finans_konto_morte;
                                                            // On a sale-type transfer the purchase account gets
                                                            // plus the total, the opposite of the sign it gets
                                                            // on a receipt or issue.
                                                            dr16["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr16["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr16["annex_no"] = Nbilagnr;
                                                            dr16["dato"] = D_dato;
                                                            dr16["currency"] = S_currency;
                                                            dr16["exchange_rate"] = N_exchange_rate;
                                                            dr16["vat_code"] = S_vat_code;
                                                            dr16["MomsRV"] = N_vat_amount;
                                                            dr16["MomsVAL"] = N_vat_amount;
                                                            dr16["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr16);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        if (S_finans_konto_overskud != "")
                                                        {
                                                            //FE flyt.lager fast Finanskonto lagerflyt ind (finanskonto D)
                                                            DataRow dr17 = dt_poster_totals.NewRow();
                                                            dr17["KontoNr"] = S_finans_konto_overskud;
                                                            // The surplus account gets minus the total, so the
                                                            // second pair nets to zero as well.
                                                            dr17["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr17["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr17["annex_no"] = Nbilagnr;
                                                            dr17["dato"] = D_dato;
                                                            dr17["currency"] = S_currency;
                                                            dr17["exchange_rate"] = N_exchange_rate;
                                                            dr17["vat_code"] = S_vat_code;
                                                            dr17["MomsRV"] = N_vat_amount;
                                                            dr17["MomsVAL"] = N_vat_amount;
                                                            dr17["TextBogf"] = S_posting_text + " (Flyt.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr17);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (EnumIJELA == Inven_jour_entries_line_action.Fra_lager)
                                        {
                                            // The issue branch applies the same stock-code filter.
                                            // It writes a single stock row at the entry's
                                            // location, with no target row.
                                            if (EnumLK == Lagerkoder.Intet || EnumLK == Lagerkoder.Beholdningsfort || EnumLK == Lagerkoder.Dagsafstemt)
                                            {
                                                //'Opretter & Inserter til inven_transactions
                                                System.Data.DataRow dr18 = dt_lagerPoster.NewRow();
                                                dr18["Company"] = GlobalVar.ActiveId;
                                                dr18["trans_date"] = D_dato;
                                                dr18["item_number"] = Svarenr;
                                                dr18["posting_text"] = S_posting_text;
                                                // Only the source location is used. The target
                                                // location is ignored for issues.
                                                dr18["location_id"] = N_location_id;
                                                dr18["line_type"] = LAGER_POST_LINE_TYPE;
                                                dr18["line_status"] = 0; //' Beskyttelse ved vanlig lagerpost var 0
                                                dr18["annex_no"] = Nbilagnr;

                                                dr18["currency"] = GlobalVar.ActiveStdValuta;
                                                dr18["exchange_rate"] = new decimal(100.00);

                                                // The quantity keeps its sign, so an issue entered
                                                // with +2 becomes a Køb row with quantity +2 and
                                                // posts the purchase pair.
                                                dr18["quantity"] = N_quantity;
                                                dr18["dimension"] = "";
                                                dr18["serial_number"] = "";
                                                dr18["batch_number"] = "";
                                                dr18["closed"] = true;
                                                dr18["cost_price"] = N_amount;

                                                dr18["sales_price"] = new decimal(0.00);
                                                dr18["sales_price_rv"] = new decimal(0.00);
                                                dr18["amount_total"] = N_amount_total;

                                                dr18["amount_total_rv"] = N_amount_total;

                                                dr18["vat_code"] = Convert.ToString(GlobalVar.ActiveStdMomsKode);

                                                dr18["vat_amount"] = new decimal(0.00);

                                                dr18["vat_amount_rv"] = new decimal(0.00);
                                                dr18["line_discount"] = new decimal(0.00);
                                                dr18["bottom_discount"] = new decimal(0.00);
                                                dr18["line_action"] = (int)Inven_jour_entries_line_action.Fra_lager;
                                                dr18["account"] = "";
                                                dr18["account_name"] = "";
                                                dr18["trans_akt"] = 0;
                                                dr18["identification_id"] = 0;
                                                dr18["c_date"] = DateTime.Now;
                                                dr18["c_by"] = GlobalVar._CurrentUserId;
                                                dr18["m_date"] = DateTime.Now;
                                                dr18["m_by"] = GlobalVar._CurrentUserId;
                                                dt_lagerPoster.Rows.Add(dr18);
                                                dr18.AcceptChanges();

                                                // Issue ledger lines are limited to day-reconciled,
                                                // non-kit items, the same condition as for receipts.
                                                if (EnumLK == Lagerkoder.Dagsafstemt && EnumLVT != LagerVareTyper.Kit) // ' og ikke kitstyklistevarer
                                                {
                                                    // Only one pair is posted, chosen by the quantity
                                                    // sign. A zero quantity counts as a sale and posts a
                                                    // zero pair.
                                                    if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Salg)
                                                    {
                                                        // This is the same warning as for a receipt sale,
                                                        // checked on the finans and stock accounts.
                                                        if (S_finans_konto_finans == S_finans_konto_status_fra || S_finans_konto_lager == S_finans_konto_status_fra)
                                                        {
                                                            user_msg += "BilagsNr " + Nbilagnr + " [Varenummer:" + Svarenr + "] har bogført på system fejlkonto" + "\n\n";
                                                        }

                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        //FE reg.lager fast Finanskonto vareSalg (finanskonto D)
                                                        if (S_finans_konto_finans != "")
                                                        {
                                                            DataRow dr19 = dt_poster_totals.NewRow();
                                                            dr19["KontoNr"] = S_finans_konto_finans;
                                                            // The sales account gets minus the total and the
                                                            // stock account plus the total. A total of -40.004
                                                            // rounds to +40.00 and -40.00.
                                                            dr19["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr19["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr19["annex_no"] = Nbilagnr;
                                                            dr19["dato"] = D_dato;
                                                            dr19["currency"] = S_currency;
                                                            dr19["exchange_rate"] = N_exchange_rate;
                                                            dr19["vat_code"] = S_vat_code;
                                                            dr19["MomsRV"] = N_vat_amount;
                                                            dr19["MomsVAL"] = N_vat_amount;
                                                            dr19["TextBogf"] = S_posting_text + " (Reg.L-kladde V:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr19);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE reg.lager fast Finanskonto varelager (finanskonto K)
                                                        if (S_finans_konto_lager != "")
                                                        {
                                                            DataRow dr20 = dt_poster_totals.NewRow();
                                                            dr20["KontoNr"] = S_finans_konto_lager;
                                                            dr20["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr20["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr20["annex_no"] = Nbilagnr;
                                                            dr20["dato"] = D_dato;
                                                            dr20["currency"] = S_currency;
                                                            dr20["exchange_rate"] = N_exchange_rate;
                                                            dr20["vat_code"] = S_vat_code;
                                                            dr20["MomsRV"] = N_vat_amount;
                                                            dr20["MomsVAL"] = N_vat_amount;
                                                            dr20["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr20);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                    else if (LAGER_POST_LINE_TYPE == LagerPostLineTypes.Køb)
                                                    {
                                                        // The warning is checked only on the purchase and
                                                        // surplus accounts, the two accounts this branch
                                                        // posts to.
                                                        if (S_finans_konto_morte == S_finans_konto_status_fra || S_finans_konto_overskud == S_finans_konto_status_fra)
                                                        {
                                                            user_msg += "BilagsNr " + Nbilagnr + " [Varenummer:" + Svarenr + "] har bogført på system fejlkonto" + "\n\n";
                                                        }

                                                        //'Opretter & Inserter til dt_finans_transactions (dt_poster_totals)
                                                        //FE reg.lager fast Finanskonto Varekøb (finanskonto D)
                                                        if (S_finans_konto_morte != "")
                                                        {
                                                            // As on a receipt, the purchase account gets minus
                                                            // the total, and the surplus account below gets plus
                                                            // the total.
                                                            DataRow dr21 = dt_poster_totals.NewRow();
                                                            dr21["KontoNr"] = S_finans_konto_morte;
                                                            // The purchase account gets minus the total and the
                                                            // surplus account plus the total.
                                                            dr21["BelobRV"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr21["BelobVAL"] = Math.Round((N_amount_total * decimal.MinusOne), 2, MidpointRounding.AwayFromZero);
                                                            dr21["annex_no"] = Nbilagnr;
                                                            dr21["dato"] = D_dato;
                                                            dr21["currency"] = S_currency;
                                                            dr21["exchange_rate"] = N_exchange_rate;
                                                            dr21["vat_code"] = S_vat_code;
                                                            dr21["MomsRV"] = N_vat_amount;
                                                            dr21["MomsVAL"] = N_vat_amount;
                                                            dr21["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr21);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                        //FE reg.lager fast Finanskonto vareoversko (finanskonto K)
                                                        if (S_finans_konto_overskud != "")
                                                        {
                                                            DataRow dr22 = dt_poster_totals.NewRow();
                                                            dr22["KontoNr"] = S_finans_konto_overskud;
                                                            dr22["BelobRV"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr22["BelobVAL"] = Math.Round(N_amount_total, 2, MidpointRounding.AwayFromZero);
                                                            dr22["annex_no"] = Nbilagnr;
                                                            dr22["dato"] = D_dato;
                                                            dr22["currency"] = S_currency;
                                                            dr22["exchange_rate"] = N_exchange_rate;
                                                            dr22["vat_code"] = S_vat_code;
                                                            dr22["MomsRV"] = N_vat_amount;
                                                            dr22["MomsVAL"] = N_vat_amount;
                                                            dr22["TextBogf"] = S_posting_text + " (Reg.L-kladde Vare:" + Svarenr + ")";
                                                            dt_poster_totals.Rows.Add(dr22);
                                                            dt_poster_totals.AcceptChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Reached for the four handled item types, after all rows for
                                    // the entry have been added or skipped.
                                    break;
                            }
                        }
                    }

                    //And now in is finans transactions

                    int I1_Lineno = 0;

                    // Ledger lines are sorted by account before numbering, so journal line numbers
                    // follow account order, not entry order.
                    dt_poster_totals = resort(dt_poster_totals, "KontoNr", "ASC");

                    // Values of the current ledger row. They are refreshed for every row; the VAL
                    // VAT amount decides whether the VAT code is kept.
                    decimal NAt_BelobVAL = new decimal(0.00);
                    decimal NAt_MomsVAL = new decimal(0.00);
                    decimal NAt_BelobRV = new decimal(0.00);
                    decimal NAt_MomsRV = new decimal(0.00);

                    string S_KontoNr = "";
                    string S_TextBogf = "";
                    int N_doc_ref = 0;

                    DateTime D_DDate = DateTime.Today;

                    string S_DValuta = "";
                    string S_DMomsKode = "";

                    decimal N_DKurs = new decimal(0.00);

                    // Every collected ledger line becomes one line in the system journal. Lines
                    // are not merged per account.
                    foreach (DataRow dr1 in dt_poster_totals.Rows)
                    {
                        // Account and text are taken as stored in the ledger row, including the
                        // Reg.L or Flyt.L suffix.
                        S_KontoNr = dr1["KontoNr"].ToString();
                        S_TextBogf = dr1["TextBogf"].ToString();

                        // Values here were written as decimals above, so the parses succeed. The
                        // locals are refreshed for every row.
                        decimal.TryParse(dr1["BelobVAL"].ToString(), out NAt_BelobVAL);
                        decimal.TryParse(dr1["MomsVAL"].ToString(), out NAt_MomsVAL);
                        decimal.TryParse(dr1["BelobRV"].ToString(), out NAt_BelobRV);
                        decimal.TryParse(dr1["MomsRV"].ToString(), out NAt_MomsRV);

                        N_doc_ref = 0;
                        // The document number becomes BilagsNr on the journal line.
                        int.TryParse(dr1["annex_no"].ToString(), out N_doc_ref);

                        D_DDate = DateTime.Today;
                        // The entry date stored in the ledger row becomes the journal line date.
                        DateTime.TryParse(dr1["dato"].ToString(), out D_DDate);

                        S_DValuta = "";
                        S_DValuta = dr1["currency"].ToString();

                        S_DMomsKode = dr1["vat_code"].ToString();

                        N_DKurs = new decimal(0.00);
                        // The rate stored in the ledger row, by default 100, becomes Kurs on the
                        // journal line.
                        decimal.TryParse(dr1["exchange_rate"].ToString(), out N_DKurs);

                        // New rows come from the table read at the start, so they take the system
                        // journal's own schema.
                        DataRow dr2 = dt_system_kladde.NewRow();
                        // LineNo starts at 0 and counts up with each line added, so it matches the
                        // row index used for the insert below.
                        dr2["UserId"] = GlobalVar._CurrentUserId;
                        dr2["Company"] = GlobalVar.ActiveId;
                        dr2["LineNo"] = I1_Lineno;
                        dr2["Dato"] = D_DDate;
                        dr2["BilagsNr"] = N_doc_ref;
                        // The document type marks the journal lines as coming from stock, matching
                        // the source passed to the posting call.
                        dr2["doc_type"] = (int)FakturaCreatedFrom.Lager;
                        // Every line is a finance line posted to DKontoNr.
                        dr2["DType"] = "Finans";
                        dr2["DKontoNr"] = S_KontoNr;
                        dr2["Tekst"] = S_TextBogf;
                        // The VAT code is carried only when a VAT amount is present. Lines without
                        // VAT get an empty code.
                        if (NAt_MomsVAL != new decimal(0.00))
                        {
                            dr2["MomsKode"] = S_DMomsKode;
                        }
                        else
                        {
                            dr2["MomsKode"] = "";
                        }
                        // The amounts are the already rounded values from the ledger row, so
                        // BelobRV and BelobVAL stay equal on each journal line.
                        dr2["BelobRV"] = NAt_BelobRV;
                        dr2["BelobVAL"] = NAt_BelobVAL;

                        // No counter account or dimension is set. Each line stands alone, and the
                        // paired lines built above keep the journal in balance.
                        dr2["MType"] = "";
                        dr2["Mkonto"] = "";
                        dr2["Dim"] = "";
                        dr2["MomsRV"] = NAt_MomsRV;
                        dr2["MomsVAL"] = NAt_MomsVAL;
                        dr2["Valuta"] = S_DValuta;
                        dr2["Kurs"] = N_DKurs;

                        // The row is added and accepted before the insert call, which locates it
                        // by index.
                        dt_system_kladde.Rows.Add(dr2);
                        dt_system_kladde.AcceptChanges();
                        // Each journal line is inserted on its own within the shared tracking
                        // connection and transaction, using its index as the row to write.
                        int myInt6 = ToolLib.DbFunctionsAll.DoInsertTA(dt_system_kladde, I1_Lineno, (int)TransTableActions.Insert, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);

                        // The counter is raised only after the insert, so the next row's LineNo
                        // and its index both match the next value.
                        I1_Lineno++;
                    }


                    // TransAkt receives the posting number from the posting call, or from the
                    // number generator when there are no ledger lines.
                    long TransAkt = 0; Guid TransUID;


                    // If any ledger lines exist, they are posted and the posting number returned
                    // is stamped on every stock row. Items with no ledger lines take the else
                    // branch instead.
                    if (dt_system_kladde.Rows.Count > 0)
                    {
                        // Stamping stock rows happens only after a successful posting. A failed
                        // posting leaves the stock rows unwritten and adds an error.
                        if (BogførSystemKladdeSales("I", DateTime.Today, 0, out TransAkt, out TransUID, false, "", 0, FakturaCreatedFrom.Lager, _runWaitForm, "", dt_system_kladde, da))
                        {
                            // Update posting number

                            if (dt_lagerPoster.Rows.Count > 0)
                            {
                                // Stock rows are stamped and written in index order, and each call
                                // passes the same index i2 that was just updated.
                                for (int i2 = 0; i2 < dt_lagerPoster.Rows.Count; i2++)
                                {
                                    long LL1_identid = 0;
                                    long.TryParse(dt_lagerPoster.Rows[i2]["identification_id"].ToString(), out LL1_identid);
                                    string S_varenr = dt_lagerPoster.Rows[i2]["item_number"].ToString();

                                    // All stock rows of this booking share one posting number,
                                    // linking them to the posted journal.
                                    dt_lagerPoster.Rows[i2]["trans_akt"] = TransAkt;

                                    // Accepting the table after the assignment keeps the new
                                    // trans_akt as the row's current value before it is written.
                                    dt_lagerPoster.AcceptChanges();
                                    // Stock rows are written only after trans_akt is set, so each
                                    // stored row already carries the posting number.
                                    int myInt6 = ToolLib.DbFunctionsAll.DoInsertTA(dt_lagerPoster, i2, (int)TransTableActions.Update, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                }
                            }
                        }
                        else
                        {
                            // This message is what decides the result. The check at the end sets
                            // the return value from error_msg, and the stock rows stay unwritten.
                            error_msg += "Fejl i Landaro systemkladde bogføring!\n\n";
                            Xstatus = false;
                        }
                    }
                    else
                    {
                        // With no ledger lines, a fresh posting number is drawn, so the stock rows
                        // still carry one.
                        TransAkt = GlobalFunctions.Get_Next_TransAkt();

                        // This branch covers journals whose items produce stock rows but no ledger
                        // lines, such as Intet or Beholdningsfort items. Their rows are still
                        // written, with the drawn number.
                        if (dt_lagerPoster.Rows.Count > 0)
                        {
                            for (int i2 = 0; i2 < dt_lagerPoster.Rows.Count; i2++)
                            {
                                long LL1_identid = 0;
                                long.TryParse(dt_lagerPoster.Rows[i2]["identification_id"].ToString(), out LL1_identid);
                                string S_varenr = dt_lagerPoster.Rows[i2]["item_number"].ToString();

                                // Every stock row of the booking gets the same drawn number, as in
                                // the posting branch.
                                dt_lagerPoster.Rows[i2]["trans_akt"] = TransAkt;

                                dt_lagerPoster.AcceptChanges();
                                // Each row is written the same way as in the posting branch, with
                                // the same arguments.
                                int myInt7 = ToolLib.DbFunctionsAll.DoInsertTA(dt_lagerPoster, i2, (int)TransTableActions.Update, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }

                    }

                    // The result depends only on error_msg. Warnings in user_msg about the error
                    // account do not make the booking fail.
                    if (error_msg != "")
                    {
                        // On failure the status shows Fejl and the form is closed and disposed.
                        // The result is also false when error_msg held only text the caller passed
                        // in.
                        _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Xstatus = false;
                    }
                    else
                    {
                        // On success the status shows ok, the form is closed and disposed, and the
                        // method returns true. Any warnings remain in user_msg.
                        _runWaitForm.settext1("Bogføring  [ 'ok' ]", 500);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        Xstatus = true;
                    }

                }
                else
                {
                    // Each failed precondition adds its own message, so several reasons can be
                    // reported at once.
                    if (dt_system_kladde.Rows.Count > 0) error_msg += "Fejl: Landaro systemkladde indeholder poster som ikke er bogført!" + "\n\n";
                    // The error account message appears even when the fixed accounts are set, and
                    // both messages can appear together.
                    if (S_finans_konto_status_fra == "") error_msg += "Fejl i Landaro opsætning Fejlkonto mangler i fastekonto!" + "\n\n";
                    // One message covers all four fixed accounts. It does not say which of them is
                    // blank.
                    if (!B_fastekonti_ok) error_msg += "Fejl i Landaro opsætning Lagerregulering mangler i fastekonto!" + "\n\n";

                    // The precondition branch closes the wait form just as the other exit paths
                    // do, before the method returns false.
                    _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

                    Xstatus = false;
                }

            }
            catch (Exception ex)
            {
                // Any exception in the try block lands here with its message appended, whether
                // from a database call or a column lookup. This method neither commits nor rolls
                // back GlobalVar.Transaction, so lines already inserted stay with that
                // transaction.
                error_msg += "Fejl i Landaro bogføring: " + ex.Message + "\n\n";
                Xstatus = false;
                _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }

            // Returns the flag set on the path taken. The caller reads error_msg for failures and
            // user_msg for error-account warnings.
            return Xstatus;
        }
    }
}
