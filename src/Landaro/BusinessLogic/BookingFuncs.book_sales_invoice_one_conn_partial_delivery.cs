/*
 * Books one sales invoice, either as a full invoice or as a shipment note with partial delivery,
 * in two passes over its lines and then one tracked database transaction. The first pass reads
 * each booked line and looks up its product. It collects stock transactions, batch and serial
 * rows, and per-account revenue, discount, consumption and stock amounts in memory, and writes
 * nothing. If every line passes, the second pass groups those amounts into system journal lines,
 * adds bottom discount, VAT and debtor lines, and has the journal checked. An accepted journal
 * becomes finance and debtor posts, and everything else is then written and committed or rolled
 * back together; a rejected journal is stored for inspection instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Landaro.DAL;
using Landaro.Functions;
using static Landaro.Functions.GlobalFunctions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities.product;
using static Landaro.Utilities.Enities.debtor_transactions;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.kont_sale;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.inven_transaction;
using SplashScreen;
using ToolLib;
using Landaro.Utilities.Enities.inven_transaction;
using static Landaro.Utilities.Enities.system_kladde_sales;
using System.Data.SqlClient;
using Landaro.Utilities.Enities.inven_sum;
using Landaro.Utilities.Enities.batch_serie;
using static Landaro.Utilities.Enities.accounting_record;
using System.Windows.Forms;
using InvenTransactions = Landaro.Utilities.inven_transaction.InvenTransactions;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {

        /// <summary>
        /// Books one sales invoice head with its lines in a single database transaction and returns
        /// true only if every step succeeded. The "_book" lists hold what is invoiced now. The
        /// "_orig" lists hold the order as it stood, and for a shipment note they are reduced by
        /// what was booked. On return, _bilagsType holds 4 for an invoice or 5 for a credit note,
        /// _bogf_bilagsNr holds the voucher number drawn from _nummer_serie, and FakHvd_id holds
        /// the new archived head id. Error text is appended to error_msg and _error_accont_used,
        /// never cleared.
        /// </summary>
        public bool book_sales_invoice_one_conn_partial_delivery(List<sales_head_data> _list_fak_head_orig, List<sales_line_data> _list_fak_line_orig, List<sales_head_data> _list_fak_head_book, List<sales_line_data> _list_fak_line_book, ref int _bilagsType, string _nummer_serie, ref int _bogf_bilagsNr, int FakHvd_tmp_id, bool show_loader, ref int FakHvd_id, ref string error_msg, ref string _error_accont_used, int annex_no, InvoiceMethod _InvoiceMethod, SqlDataAdapter da, SqlConnection cn)
        {
            // The only reader of this writer is the Log_files.write_line call in the per-line
            // catch further down. It is declared at method level so that catch can reach it
            // without opening anything itself.
            StreamWriter sw = null;
            // Holds a quantity column name chosen by the invoice method. Antal is the starting
            // value and the shipment-note check right below switches it to LevAntal. No later
            // statement in this method assigns it again.
            String VBogfBatchSkal = "Antal";
            // A shipment note books the delivered quantity, not the ordered one.
            if (_InvoiceMethod == InvoiceMethod.ShipmentNote)
                VBogfBatchSkal = "LevAntal";

            // The wait form exists only when show_loader is set, so every later use of
            // _runWaitForm is guarded by the same flag.
            if(show_loader)
                _runWaitForm = new CWaitFormSmall();

            // The method's result. It starts true and each failing step sets it false. Once the
            // booking transaction block runs, it is overwritten with _gemfakhvd. The final value
            // therefore reflects the commit or rollback, not any earlier partial success.
            bool _runOK = true;
            decimal _nulbelob = new decimal(0.00);
            decimal NulAntal = new decimal(0.00);
            int _kontotype = 5;
            // Starts as the caller's value and is overwritten below by the sign of the invoice
            // total.
            int _bilagsTypeOut = _bilagsType;
            // Booking tag returned by book_system_kladde_sales. It stays -1 until that call
            // succeeds. It is then stamped as trans_akt on open stock transactions and on batch
            // and serial rows, and it is passed to create_fakhvd and create_faklin. All records
            // written in one booking therefore share one value.
            long act = -1;
            // Second value returned by book_system_kladde_sales, together with act. It starts as
            // Guid.Empty and is passed as a string to create_fakhvd and create_faklin. The
            // archived head and its lines therefore carry the same value that the finance posts
            // were built with.
            Guid Alfa = System.Guid.Empty;

            try
            {
                // Records which VAT branch ran in the second pass. It is true when the head's
                // MomsRV is non-zero and a single VAT line is written. It is false when the
                // zero-VAT branch runs, which can write an offset pair or nothing at all.
                bool _just_moms_post = false;

                // help_var only receives the return values of the DoUpdateTA and DoInsertTA calls.
                // i is the running journal line number through both passes. It is later reused as
                // a plain loop index for documents and batch rows, once numbering no longer
                // matters.
                int help_var = 0, i = 0;
                // VBogfFejlsted is the fallback for every account that is missing or not found in
                // all_finance_accounts. VBogfRabAfrundKto is the discount account of the current
                // line. VBogfRabAfrundKto_tmp keeps the configured value so each line can start
                // from it. VBrCKtoNr receives the rounding account.
                string VBogfFejlsted = "", VBrCKtoNr = "", VBogfRabAfrundKto = "", VBogfRabAfrundKto_tmp = "";

                // Per-line classification read from LinieType and Varetype inside the line loop.
                // Together with the product's stock code they decide which branch builds the stock
                // transaction and which accounting records are added for the line.
                LineTypes _salgstype;
                Lagerkoder _lagerkode;
                LagerVareTyper _VType = LagerVareTyper.Tom;
                // Per-line accounting records collected during the first pass, one list per kind:
                // revenue, consumption, stock value and line discount. Nothing is summed while
                // collecting. The second pass sorts each list by account and dimension and emits
                // journal lines. The bottom discount reads the revenue and discount lists again to
                // build its base.
                List<accounting_record_1> posterSalgskonto = new List<accounting_record_1>();
                List<accounting_record_1> posterForbrugskonto = new List<accounting_record_1>();
                List<accounting_record_1> posterLagerkonto = new List<accounting_record_1>();
                List<accounting_record_1> posterRabatKonto = new List<accounting_record_1>();

                // Journal lines for lines of type Finanskonto. They are built directly in the
                // first pass because each posts to one named account. The second pass renumbers
                // them and appends them after the grouped revenue lines.
                List<SystemKladdeSales> all_sys_kladde_lines = new List<SystemKladdeSales>();
                // Scratch list, refilled each time an existing stock transaction is fetched by
                // identification_id. Only a list with exactly one entry is used. Its single object
                // is then changed in place and added to LagerPoster.
                List<InvenTransactions> _tmp_last_inven_transactions = new List<InvenTransactions>();
                // Stock transactions to write once the finance and debtor posts have succeeded.
                // New entries have id 0 and are created. Entries taken from the database keep
                // their id and are updated instead. Entries are written in the order they were
                // added, which follows the order of the lines.
                List<InvenTransactions> LagerPoster = new List<InvenTransactions>();

                DataTable _tmpsyskladde = new DataTable();
                // Row layout for the system journal. It is filled only when the journal check
                // fails, so the rejected lines can be inspected.
                _tmpsyskladde = db_system_kladde_func.GetSysKladdeSales(da);

                DataTable _tmpllagpost = new DataTable();
                // Empty schema copies. Rows are added to them while the lines are read and written
                // to the database only after the finance posts succeed.
                _tmpllagpost = db_get_empty_tables_func.get_empty_table(da, "InvenTransactions");

                DataTable _tmpbatchserie = new DataTable();
                // Collects the new batch and serial rows for this invoice.
                _tmpbatchserie = db_get_empty_tables_func.get_empty_table(da, "inven_serie_no");

                DataTable _tmpinvserie = new DataTable();
                // Collects existing inven_serie_no rows that this invoice marks as consumed by
                // stamping trans_akt.
                _tmpinvserie = db_get_empty_tables_func.get_empty_table(da, "inven_serie_no");

                // Three setup lookups on the shared adapter. An empty string from any of them
                // means the account is not configured, and the checks that follow decide the
                // fallback for each. The error account itself has no fallback, and an empty one
                // blocks booking in the main condition.
                VBogfFejlsted = db_finance_accounts_func.get_error_account(da);
                VBogfRabAfrundKto = db_finance_accounts_func.get_line_discount_sale_account(da);
                VBrCKtoNr = db_finance_accounts_func.get_rounding_account(da);

                // Any account missing from setup falls back to the error account. If the error
                // account is also empty, the main block below is skipped and an error is reported.
                if (VBrCKtoNr == "")
                    VBrCKtoNr = VBogfFejlsted;

                if (VBogfRabAfrundKto == "")
                    VBogfRabAfrundKto = VBogfFejlsted;

                // Kept so the discount account can be reset for each line. Lines may redirect it
                // to their own sales account.
                VBogfRabAfrundKto_tmp = VBogfRabAfrundKto;

                DataTable all_finance_accounts = new DataTable();
                // Every account number chosen later is looked up in this table. A number that is
                // not found is replaced by the error account and reported in _error_accont_used.
                all_finance_accounts = db_finance_accounts_func.get_all_finance_accounts(false, false, false,da);

                // Empty schemas of the temporary head and line tables. _tmpFAKHVD is consulted
                // later only to test whether the temporary head has a tax_code column. That test
                // decides whether the VAT section may use a tax code's own VAT account.
                DataTable _tmpFAKHVD = new DataTable();
                DataTable _tmpFAKLIN = new DataTable();
                DataTable _dt_vSalgsbogBogfKonto = new DataTable();

                _tmpFAKHVD = db_get_empty_tables_func.get_empty_table(da, "FAKHVD_TMP");
                _tmpFAKLIN = db_get_empty_tables_func.get_empty_table(da, "FAKLIN_TMP");
                // Mapping from item groups to sales, consumption and stock accounts.
                // get_sales_item_accounting uses it to fill the account fields on each line.
                _dt_vSalgsbogBogfKonto = db_accounting_func.get_sales_accounting(da);

                // Loads the settings into static state. sales_book_line_discount_separately is
                // read from it later.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // Inventory settings are loaded alongside the sales settings. The line loop reads
                // inventory_settings.default_location for every line whose Lokation is missing or
                // not a number, so this call must run before the loop.
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                // Result of get_sales_item_accounting. It stays true when that call is skipped
                // because no mapping exists. It is read only by the check that shows the wait
                // form, not by the condition that decides whether booking starts.
                bool retrun_booking_function = true;

                if (_InvoiceMethod == InvoiceMethod.ShipmentNote)
                {

                }

                // Converts the mapping table into a list of kont_sale_line entries. An empty list
                // skips the account fill below, so every booked line keeps the finance account
                // fields it came with.
                List<kont_sale_line> all_kont_sales = null;
                all_kont_sales = Landaro.Utilities.Enities.kont_sale.gen_kont_sale_list(_dt_vSalgsbogBogfKonto);
                // Counter for the renumbering loop. LinieNr is a short, so the sum is cast back to
                // short on each step.
                short new_l_nr = 1;

                // Renumbers the booked lines 1, 2, 3 … in list order. Batch and serial rows refer
                // to this number through sales_id, so it must be set before the lines are read.
                for (int i1 = 0; i1 < _list_fak_line_book.Count(); i1++)
                {
                    _list_fak_line_book[i1].LinieNr = new_l_nr;
                    new_l_nr = (short)(new_l_nr + 1);
                }

                // Fills the per-line finance account numbers. It runs only when a mapping exists,
                // so without one the lines keep the accounts they already have.
                if (all_kont_sales.Count() > 0 && _list_fak_head_book.Count() >= 1 && _list_fak_line_book.Count() >= 1 && VBogfFejlsted != "")
                    retrun_booking_function = get_sales_item_accounting(_list_fak_head_book, _list_fak_line_book, all_kont_sales, VBogfFejlsted, ref _error_accont_used);

                // _VareTmptabel holds the product row for the current line and _tmptable the VAT
                // account lookup. The three customer strings are filled from the head once the
                // main block starts. They then appear in every posting text and on the debtor
                // line.
                DataTable _VareTmptabel = new DataTable();
                DataTable _tmptable = new DataTable();
                string VBogfDebKonto = "";
                string VBogfDebKonto_Navn = "";
                string VBogfDebIACode = "";

                if (retrun_booking_function)
                {
                    // The wait form is shown only when show_loader is set and the account fill did
                    // not report a failure. When show_loader is set it has already been created,
                    // so the later settext1 calls guarded by show_loader always have a form to
                    // talk to.
                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    }
                }

                // Booking needs exactly one head, at least one line and an error account.
                // Otherwise only error messages are produced (see the else branch at the end).
                if (_list_fak_line_book.Count() > 0 && _list_fak_head_book.Count() == 1 && VBogfFejlsted != "")
                {
                    // Throws if BilagsDato is null. The outer catch then returns false without a
                    // message.
                    DateTime VBogfDato = _list_fak_head_book[0].BilagsDato.Value;

                    decimal VBogfTotalSalgsbel = new decimal();
                    // Head totals are read through ToString and TryParse. A null nullable value
                    // gives an empty string, TryParse fails and the variable stays 0, so a missing
                    // total counts as zero instead of throwing. The same pattern is used for
                    // almost every numeric field in this method.
                    decimal.TryParse(_list_fak_head_book[0].Ialt.ToString(), out VBogfTotalSalgsbel);

                    decimal VBogfSubTotAfrunBel = new decimal();
                    decimal.TryParse(_list_fak_head_book[0].SubtotalRV.ToString(), out VBogfSubTotAfrunBel);

                    decimal VBogfMoBel = new decimal();
                    decimal.TryParse(_list_fak_head_book[0].MomspligtigtRV.ToString(), out VBogfMoBel);

                    decimal vBogfMomsbel = new decimal();
                    decimal.TryParse(_list_fak_head_book[0].MomsRV.ToString(), out vBogfMomsbel);

                    decimal vBogfTotalbel = new decimal();
                    decimal.TryParse(_list_fak_head_book[0].IaltRV.ToString(), out vBogfTotalbel);

                    // Currency code of the sale. It is compared with GlobalVar.ActiveStdValuta to
                    // decide whether the item cost must be converted. It is copied to every stock
                    // transaction and to every journal line except the VAT lines, which use the
                    // system currency.
                    string vSalgVal = _list_fak_head_book[0].Valuta;

                    decimal VLVBogfaktor = new decimal();
                    // VLVBogfaktor keeps the stored per-100 rate. Stock transactions store it
                    // unchanged in exchange_rate, while VBogfFaktor, derived from it below, is
                    // used only for converting cost.
                    decimal.TryParse(_list_fak_head_book[0].Kurs.ToString(), out VLVBogfaktor);

                    decimal VBogfFaktor = new decimal();
                    // Kurs is stored per 100 units. For example, Kurs 745.00 gives a factor of
                    // 7.45, so an amount of 74.50 in the sale currency is 10.00 in the system
                    // currency.
                    decimal.TryParse((VLVBogfaktor / 100).ToString(), out VBogfFaktor);

                    decimal VBogfMoRate = new decimal(0.00);
                    // The head's VAT percentage. It is compared with the tax code's vat_rate to
                    // decide whether the head's tax code is kept. It is also passed to
                    // book_system_kladde_sales when the journal is converted into posts.
                    decimal.TryParse(_list_fak_head_book[0].MomsPct.ToString(), out VBogfMoRate);

                    DataTable _vat_tax_code_tmp = new DataTable("tax_code_tmp");
                    // new_tax_code ends up as either the head's own code, when that code exists
                    // once and its rate matches MomsPct, or GlobalVar.ActiveStdMomsKode. For
                    // example, a head with code 7 and 25 % keeps 7 only if code 7 has vat_rate 25.
                    // With vat_rate 12, the standard code is used instead.
                    int new_tax_code = 0;
                    int.TryParse(_list_fak_head_book[0].tax_code.ToString(), out new_tax_code);

                    // A tax code is kept only if its rate matches the head's VAT percentage. If
                    // the code is unknown, missing or its rate differs, the company's standard VAT
                    // code is used instead.
                    if (new_tax_code > 0)
                    {
                        _vat_tax_code_tmp = db_tax_code_func.get_tax_code_by_id(new_tax_code, da);

                        if (_vat_tax_code_tmp.Rows.Count == 1)
                        {
                            decimal _vat_rate = new decimal(0.00);
                            // vat_rate is parsed like the head values, so a DBNull rate becomes 0.
                            // Such a code then matches only a head with 0 % VAT and is otherwise
                            // replaced by the standard code.
                            decimal.TryParse(_vat_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out _vat_rate);

                            if (_vat_rate != VBogfMoRate)
                                new_tax_code = GlobalVar.ActiveStdMomsKode;
                        }
                        else
                            new_tax_code = GlobalVar.ActiveStdMomsKode;
                    }
                    else
                    {
                        new_tax_code = GlobalVar.ActiveStdMomsKode;
                    }

                    decimal VBogfBundRabatPros = new decimal(0.00);
                    // Bottom discount percentage. It is copied to bottom_discount on every stock
                    // transaction. The journal line for the bottom discount parses the head field
                    // again later and does not use this variable.
                    decimal.TryParse(_list_fak_head_book[0].BundRabatPct.ToString(), out VBogfBundRabatPros);

                    // Customer number, name and dimension from the head. Number and name appear in
                    // every posting text as (D:number N:name). VBogfDebIACode is the dimension
                    // used whenever a line has no dimension of its own, and it is always used for
                    // the VAT and debtor lines.
                    VBogfDebKonto = _list_fak_head_book[0].FakKundeNr;
                    VBogfDebKonto_Navn = _list_fak_head_book[0].FakKundeNavn;
                    VBogfDebIACode = _list_fak_head_book[0].Dim;

                    FakturaCreatedFrom CreatedFromId = new FakturaCreatedFrom();
                    int _tCreatedFrom = 0;
                    // The integer is cast straight to FakturaCreatedFrom. Values other than
                    // ReturnsOpret and Point_of_Sale fall to the default text in the switches
                    // below. The same enum value is passed to book_system_kladde_sales.
                    int.TryParse(_list_fak_head_book[0].CreatedFrom.ToString(), out _tCreatedFrom);
                    CreatedFromId = (FakturaCreatedFrom)_tCreatedFrom;

                    // Unlike new_tax_code, this is the head's tax code as given, with no rate
                    // check. Stock posts store it in tax_code, while vat_code gets the checked
                    // value.
                    int fak_tax_code = 0;
                    if (_list_fak_head_book[0].tax_code.HasValue)
                        int.TryParse(_list_fak_head_book[0].tax_code.ToString(), out fak_tax_code);

                    // kst becomes the leading word of every stock transaction text and of the
                    // debtor line text. Those texts are built as kst followed by (D:customer
                    // N:name).
                    string kst = "";

                    // The sign of the invoice total decides the document type. Zero or more gives
                    // an invoice (type 4) and a negative total gives a credit note (type 5).
                    // Returns and point-of-sale invoices only change the posting text.
                    if (VBogfTotalSalgsbel >= 0)
                    {
                        kst = "Faktura";
                        _bilagsTypeOut = 4;

                        // The switch runs after the document type is set. A returns note with a
                        // positive total is therefore still type 4 while its text becomes R-Nota,
                        // and a point-of-sale credit is type 5 with the text P-Salg.
                        switch (CreatedFromId)
                        {
                            case FakturaCreatedFrom.ReturnsOpret:
                                kst = "R-Nota";
                                break;
                            case FakturaCreatedFrom.Point_of_Sale:
                                kst = "P-Salg";
                                break;
                            default:
                                kst = "Faktura";
                                break;
                        }
                    }
                    else
                    {
                        kst = "Kreditnota";
                        _bilagsTypeOut = 5;

                        // Same text choice as for invoices. For a negative total the default text
                        // is Kreditnota, and _bilagsTypeOut is 5 whatever CreatedFrom holds.
                        switch (CreatedFromId)
                        {
                            case FakturaCreatedFrom.ReturnsOpret:
                                kst = "R-Nota";
                                break;
                            case FakturaCreatedFrom.Point_of_Sale:
                                kst = "P-Salg";
                                break;
                            default:
                                kst = "Kreditnota";
                                break;
                        }
                    }

                    // First pass over the lines. It collects stock posts, batch and serial rows,
                    // and the per-account amounts, and writes nothing to the database. The amounts
                    // are summed into journal lines afterwards.
                    for (int a = 0; a < _list_fak_line_book.Count(); a++)
                    {
                        // A previous line may have pointed the discount account at its own sales
                        // account, so each line starts again from the configured one.
                        VBogfRabAfrundKto = VBogfRabAfrundKto_tmp;

                        int _tVareVarnr = 0;
                        // The sales line id. It links the line to its temporary batch and serial
                        // rows.
                        int.TryParse(_list_fak_line_book[a].id.ToString(), out _tVareVarnr);

                        decimal _tFakAntalDecimal = new decimal(0.00);
                        // Antal is the quantity invoiced now, and its sign drives everything
                        // downstream. Stock quantities are its negation, line_type is 0 only for a
                        // positive value, and revenue, consumption and stock amounts all scale
                        // with it. A credit note line therefore carries negative quantities here.
                        decimal.TryParse(_list_fak_line_book[a].Antal.ToString(), out _tFakAntalDecimal);

                        // RestAntal greater than zero marks a partial delivery of a line that
                        // already has a stock transaction (see the identification_id branch).
                        decimal _tRestAntalDecimal = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].RestAntal.ToString(), out _tRestAntalDecimal);

                        decimal _tpris = new decimal(0.00);
                        // Line prices and totals come in two columns. The plain fields Pris, Ialt
                        // and Moms feed the _val side of the accounting records and BelobVAL of
                        // journal lines. The RV fields feed the _rv side and BelobRV. The two
                        // sides are kept apart through both passes.
                        decimal.TryParse(_list_fak_line_book[a].Pris.ToString(), out _tpris);

                        decimal _tprisrv = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].PrisRV.ToString(), out _tprisrv);

                        decimal _tIalt = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].Ialt.ToString(), out _tIalt);

                        decimal _tIaltRV = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].IaltRV.ToString(), out _tIaltRV);

                        decimal _tsbmomsbelLineVal = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].Moms.ToString(), out _tsbmomsbelLineVal);

                        decimal _tsbmomsbelLineRV = new decimal(0.00);
                        decimal.TryParse(_list_fak_line_book[a].MomsRV.ToString(), out _tsbmomsbelLineRV);

                        decimal _tmomsrate = new decimal(0.00);
                        // Line VAT percentage. It is used to recompute VAT on the gross revenue
                        // and on the discount when the line has a line discount. Without a
                        // discount, the line's own Moms and MomsRV are posted instead and this
                        // rate is not read.
                        decimal.TryParse(_list_fak_line_book[a].MomsPct.ToString(), out _tmomsrate);

                        decimal _tLineRabatPct = new decimal(0.00);
                        // Only the sign of the line discount percentage matters. Above zero
                        // switches revenue to gross posting, and any non-zero value adds a
                        // discount record. The discount amount itself comes from the gap between
                        // gross and the line totals, not from this percentage.
                        decimal.TryParse(_list_fak_line_book[a].RabatPct.ToString(), out _tLineRabatPct);

                        decimal _tvarekostpris = new decimal(0.00);
                        // Unit cost of the item as stored on the line. For serial-controlled
                        // items, _VareForbrugsBel below reads the same field again to value the
                        // consumption and stock records on the _rv side.
                        decimal.TryParse(_list_fak_line_book[a].VareKøbsPris.ToString(), out _tvarekostpris);

                        //varekostpris - SEK / Systemvaluta 
                        decimal _tvarekostpris_rv = _tvarekostpris;
                        // Cost is kept in both currencies. For a foreign-currency sale, the cost
                        // is divided by the factor: a cost of 74.50 at factor 7.45 gives 10.00. A
                        // zero factor or zero cost leaves the value unchanged, to avoid dividing
                        // by zero.
                        if (vSalgVal != GlobalVar.ActiveStdValuta)
                        {
                            if (VBogfFaktor > 0 && _tvarekostpris > 0)
                                _tvarekostpris_rv = _tvarekostpris / VBogfFaktor;
                            else
                                _tvarekostpris_rv = _tvarekostpris;
                        }
                        else
                            _tvarekostpris_rv = _tvarekostpris;

                        //ialt - sek
                        decimal _tIalt_system = _tIalt;

                        //ialtrv - sek
                        decimal _tIaltRV_system = _tIaltRV;

                        //kost sp val
                        decimal _varekostpris_sp_val_system = _tvarekostpris;
                        //kost sp rv
                        decimal _varekostpris_sp_rv_system = _tvarekostpris_rv;

                        //Regnes varekost total baseret på antal i linjen 
                        if (_tFakAntalDecimal != new decimal(0.00))
                        {
                            _tIalt_system = _tFakAntalDecimal * _tvarekostpris;
                            _tIaltRV_system = _tFakAntalDecimal * _tvarekostpris_rv;

                            // The remaining quantity is valued the same way. It is used for the
                            // still-open transaction in a partial delivery. Without a rest
                            // quantity, the unit cost is used.
                            if (_tRestAntalDecimal != new decimal(0.00))
                            {
                                _varekostpris_sp_val_system = _tRestAntalDecimal * _tvarekostpris;
                                _varekostpris_sp_rv_system = _tRestAntalDecimal * _tvarekostpris_rv;
                            }
                            else
                            {
                                _varekostpris_sp_val_system = _tvarekostpris;
                                _varekostpris_sp_rv_system = _tvarekostpris_rv;
                            }
                        }
                        else
                        {
                            // With quantity 0 the totals fall back to the unit cost. A
                            // zero-quantity stock transaction therefore still carries the cost of
                            // one unit as its amount, while its quantity is 0.
                            _tIalt_system = _tvarekostpris;
                            _tIaltRV_system = _tvarekostpris_rv;

                            _varekostpris_sp_val_system = _tvarekostpris;
                            _varekostpris_sp_rv_system = _tvarekostpris_rv;
                        }

                        // Item number of the line. It is used to fetch the product, as item_number
                        // on stock transactions, as item_no on batch and serial rows, as text on
                        // discount journal lines and in error messages.
                        string _tvarenr = _list_fak_line_book[a].VareNr;

                        int _location_id = 0;

                        // Lokation and Dim may be null. TryParse leaves the value at 0 when the
                        // text is not a number.
                        if(_list_fak_line_book[a].Lokation != null)
                            int.TryParse(_list_fak_line_book[a].Lokation.ToString(), out _location_id);

                        // Line dimension. Any value above zero replaces the customer's dimension
                        // on every accounting record and finance journal line of this line. The
                        // grouping pass then keeps different dimensions apart even on the same
                        // account.
                        int _tlindim = 0;

                        if(_list_fak_line_book[a].Dim != null)
                            int.TryParse(_list_fak_line_book[a].Dim.ToString(), out _tlindim);

                        // A line without a location books stock at the default location from
                        // inventory settings.
                        if (_location_id == 0)
                        {
                            // The ToString and TryParse round trip copies the integer unchanged. A
                            // default location of 0 in the settings therefore leaves the line at
                            // location 0.
                            int def_location = inventory_settings.default_location;
                            int.TryParse(def_location.ToString(), out _location_id);
                        }

                        // Progress text only. Every later _runWaitForm call is guarded the same
                        // way.
                        if (show_loader)
                            _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (a + 1) + "/" + _list_fak_line_book.Count() + "].."); 
                        // Any exception in one line is caught below. It marks the whole run as
                        // failed but lets the remaining lines still be checked, so all errors are
                        // reported together.
                        try 
                        {
                            int _tSalgstype = 0;
                            // LinieType and Varetype are parsed leniently. A null or non-numeric
                            // value gives 0, which is then cast to the enum like any other value.
                            int.TryParse(_list_fak_line_book[a].LinieType.ToString(), out _tSalgstype);

                            int _VarekoderType = 0;
                            int.TryParse(_list_fak_line_book[a].Varetype.ToString(), out _VarekoderType);

                            //"Læser Salgstype"
                            _salgstype = LineTypes.Empty;
                            // Both enum values are cast straight from stored integers. A value
                            // with no enum member matches none of the branches, and the line is
                            // then skipped without error.
                            _salgstype = (LineTypes)_tSalgstype;
                            _VType = (LagerVareTyper)_VarekoderType;

                            //"Finder Varetype"
                            if (_salgstype == LineTypes.Produkt)
                            {
                                _VareTmptabel.Clear();
                                // The product must exist exactly once. Otherwise the line is
                                // reported as missing and booking stops.
                                _VareTmptabel = db_products_func.get_product_by_product_no(_tvarenr, true, da);

                                if (_VareTmptabel.Rows.Count == 1)
                                {
                                    // Lagerkode comes from the product row, not from the line. The
                                    // product's stock code therefore decides whether a stock
                                    // transaction is written and whether consumption and stock
                                    // value are posted, whatever the line was built from.
                                    _lagerkode = (Lagerkoder)0;
                                    int _tLagerkode = 0;
                                    int.TryParse(_VareTmptabel.Rows[0]["Lagerkode"].ToString(), out _tLagerkode);
                                    _lagerkode = (Lagerkoder)_tLagerkode;

                                    // Piece goods, assembly and parts lists and lines with no item type are handled here.
                                    // These are the only ones that post consumption and stock
                                    // value, and only for serial-controlled items.
                                    if (_VType == LagerVareTyper.Tom || _VType == LagerVareTyper.Stykvare || _VType == LagerVareTyper.Samlevare || _VType == LagerVareTyper.Stykliste)
                                    {
                                        // Stocked and serial-controlled items. Their stock posts
                                        // use the system-currency cost computed above.
                                        if (_lagerkode == Lagerkoder.Lagerførte || _lagerkode == Lagerkoder.Seriekontrolleret)
                                        {
                                            // linie_nr goes into sales_id on the batch and serial
                                            // rows, while sale_line_id selects the line's
                                            // temporary batch and serial rows. The two are
                                            // different numbers for the same line: the position in
                                            // the booked list and the stored line id.
                                            int linie_nr = 0;
                                            int.TryParse(_list_fak_line_book[a].LinieNr.ToString(), out linie_nr);

                                            int sale_line_id = 0;
                                            int.TryParse(_list_fak_line_book[a].id.ToString(), out sale_line_id);

                                            // These locals are declared inside the branch and set
                                            // per line. Batch and serial numbers of one line
                                            // therefore never carry over to the next.
                                            DataTable batch_tmp = new DataTable();

                                            string batch_number = "";
                                            int inv_serie_id = 0;

                                            DataTable serie_tmp = new DataTable();

                                            string full_serie_number = "";
                                            int serie_invserie_id = 0;

                                            // Batch and serial numbers are handled only when that
                                            // module is licensed. Otherwise batch_number and
                                            // full_serie_number stay empty on the stock post.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(sale_line_id, da);

                                                // Only the first temporary batch row of the line is
                                                // used.
                                                if (batch_tmp.Rows.Count > 0)
                                                {
                                                    // A DBNull batch_no leaves batch_number empty. When
                                                    // the line also has no serial rows, nothing is
                                                    // written to _tmpbatchserie for it.
                                                    if (batch_tmp.Rows[0]["batch_no"] != DBNull.Value)
                                                        batch_number = batch_tmp.Rows[0]["batch_no"].ToString();

                                                    if (batch_tmp.Rows[0]["inven_serie_no_id"] != DBNull.Value)
                                                        int.TryParse(batch_tmp.Rows[0]["inven_serie_no_id"].ToString(), out inv_serie_id);
                                                    else
                                                        inv_serie_id = 0;
                                                }

                                                // _Husk_module_type is not changed after this, so
                                                // every batch and serial row written here has
                                                // line_module 0. _Husk_line_type is set by the
                                                // branch taken below: batch, IntetBatch or KunBatch.
                                                batch_seriel_line_module_type _Husk_module_type = 0;
                                                batch_seriel_line_type _Husk_line_type = 0;

                                                // Serial rows are read even when the line has no
                                                // batch. Their presence, not the batch, decides
                                                // which shape of rows is written below.
                                                serie_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(sale_line_id, da);

                                                // When the line has serial numbers, an optional
                                                // batch row is written first, followed by one row
                                                // per serial number with quantity 1. Without serial
                                                // numbers, only a batch row is written (see the
                                                // KunBatch branch).
                                                if (serie_tmp.Rows.Count > 0)
                                                {
                                                    //Husk Batch Først
                                                    if (batch_number != "")
                                                    {
                                                        _Husk_line_type = batch_seriel_line_type.batch;

                                                        DataRow _temp_data2_batch;
                                                        _temp_data2_batch = _tmpbatchserie.NewRow();

                                                        // The row holds company, item, batch, customer,
                                                        // booking date and line position. Purchase-side
                                                        // columns are left DBNull. purch_id holds the
                                                        // inven_serie_no id from the temporary batch row, or
                                                        // 0 when there was none.
                                                        _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_batch["item_no"] = _tvarenr;
                                                        _temp_data2_batch["batch_no"] = batch_number;
                                                        _temp_data2_batch["serie_number"] = "";
                                                        _temp_data2_batch["purch_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_id"] = inv_serie_id;
                                                        _temp_data2_batch["purch_date"] = DBNull.Value;
                                                        _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                        // invoice_no and invoice_id are placeholders here.
                                                        // They are overwritten with the final voucher number
                                                        // and head id once the head is archived.
                                                        _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_batch["invoice_id"] = 0;
                                                        _temp_data2_batch["invoice_date"] = VBogfDato;
                                                        _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_batch["sales_id"] = linie_nr;
                                                        // The batch row carries the line's full invoiced
                                                        // quantity. The serial rows that follow carry 1
                                                        // each, so a line with a batch and 3 serials adds
                                                        // one row with Antal and three rows with 1.
                                                        _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                        // AcceptChanges keeps each collected row in the
                                                        // Unchanged state. The rows are written only at the
                                                        // end of the booking, one by one, after trans_akt,
                                                        // invoice_id and invoice_no have been filled in.
                                                        _tmpbatchserie.AcceptChanges();

                                                        // The purchase-side serial row is collected only if
                                                        // it exists once and has no trans_akt yet. A row
                                                        // already stamped by an earlier booking is not
                                                        // consumed again.
                                                        if (inv_serie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            // get_inven_serie_no reads the purchase-side row by
                                                            // id. ImportRow copies that row with all its values
                                                            // into _tmpinvserie. After the booking, its
                                                            // trans_akt is stamped with act and the row is
                                                            // written back by id.
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Serial numbers without a batch. Every serial row
                                                        // gets line type IntetBatch and an empty batch_no,
                                                        // and no batch row is written first.
                                                        _Husk_line_type = batch_seriel_line_type.IntetBatch;
                                                    }

                                                    foreach (DataRow row_serie in serie_tmp.Rows)
                                                    {
                                                        // All serial numbers of the line are joined with "|"
                                                        // into the stock post. For example, serials A1 and
                                                        // A2 give "A1|A2".
                                                        if (full_serie_number == "")
                                                            full_serie_number = row_serie["serie_no"].ToString();
                                                        else
                                                            full_serie_number = full_serie_number + "|" + row_serie["serie_no"].ToString();

                                                        // serie_invserie_id is reset to 0 for a serial
                                                        // without a purchase id. An id read for the previous
                                                        // serial therefore never ends up on this row.
                                                        if (row_serie["inven_serie_no_id"] != DBNull.Value)
                                                            int.TryParse(row_serie["inven_serie_no_id"].ToString(), out serie_invserie_id);
                                                        else
                                                            serie_invserie_id = 0;

                                                        DataRow _temp_data2_serie;
                                                        _temp_data2_serie = _tmpbatchserie.NewRow();
                                                        _temp_data2_serie["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_serie["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_serie["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_serie["item_no"] = _tvarenr;
                                                        _temp_data2_serie["batch_no"] = batch_number;
                                                        _temp_data2_serie["serie_number"] = row_serie["serie_no"].ToString();
                                                        _temp_data2_serie["purch_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_id"] = serie_invserie_id;
                                                        _temp_data2_serie["purch_date"] = DBNull.Value;
                                                        _temp_data2_serie["creditor_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["rest_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_serie["invoice_id"] = 0;
                                                        _temp_data2_serie["invoice_date"] = VBogfDato;
                                                        _temp_data2_serie["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_serie["sales_id"] = linie_nr;
                                                        // Each serial number stands for exactly one unit.
                                                        _temp_data2_serie["sales_quantity"] = 1.00M;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_serie);
                                                        _tmpbatchserie.AcceptChanges();

                                                        // Each serial's own purchase row is collected in the
                                                        // same way as the batch's row. A serial whose
                                                        // purchase row is missing, duplicated or already
                                                        // stamped is written as a sales row but not marked
                                                        // again.
                                                        if (serie_invserie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(serie_invserie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if(batch_number != "")
                                                {
                                                    // Batch only, no serial numbers. One row with line
                                                    // type KunBatch carries the full invoiced quantity,
                                                    // and the batch's purchase row is marked in the same
                                                    // way as above.
                                                    _Husk_line_type = batch_seriel_line_type.KunBatch;

                                                    DataRow _temp_data2_batch;
                                                    _temp_data2_batch = _tmpbatchserie.NewRow();

                                                    _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                    _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                    _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                    _temp_data2_batch["item_no"] = _tvarenr;
                                                    _temp_data2_batch["batch_no"] = batch_number;
                                                    _temp_data2_batch["serie_number"] = "";
                                                    _temp_data2_batch["purch_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_id"] = inv_serie_id;
                                                    _temp_data2_batch["purch_date"] = DBNull.Value;
                                                    _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                    _temp_data2_batch["invoice_id"] = 0;
                                                    _temp_data2_batch["invoice_date"] = VBogfDato;
                                                    _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                    _temp_data2_batch["sales_id"] = linie_nr;
                                                    _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                    _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                    _tmpbatchserie.AcceptChanges();

                                                    if (inv_serie_id > 0)
                                                    {
                                                        //Ajourfør inven_serie_no
                                                        DataTable _temp_table2 = new DataTable();
                                                        _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                        if (_temp_table2.Rows.Count == 1)
                                                        {
                                                            if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                            {
                                                                DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                _tmpinvserie.ImportRow(_temp_data2);
                                                                _tmpinvserie.AcceptChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // Read for every stocked or serial-controlled line,
                                            // whether or not the batch module is licensed. A null
                                            // or non-numeric value gives 0, which takes the branch
                                            // that creates a new transaction.
                                            long _identification_id = 0;
                                            long.TryParse(_list_fak_line_book[a].identification_id.ToString(), out _identification_id);

                                            // identification_id greater than zero means the line
                                            // already has a stock transaction from an earlier
                                            // step. That transaction is updated instead of a new
                                            // one being created.
                                            if (_identification_id > 0)
                                            {
                                                DataTable _temp_invtrans_hist = new DataTable();
                                                // Looks the earlier transaction up by
                                                // identification_id on the shared adapter. The count
                                                // of rows returned decides between updating it and
                                                // creating a new one.
                                                _temp_invtrans_hist = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                // Only when exactly one transaction is found. When
                                                // none is found, a new one is created below. When
                                                // several are found, nothing is posted for the line.
                                                if (_temp_invtrans_hist.Rows.Count == 1)
                                                {
                                                    // Partial delivery. The existing transaction is kept
                                                    // open with line_status 3 and the remaining
                                                    // quantity, valued at the remaining cost. A new
                                                    // closed transaction is added for the invoiced
                                                    // quantity.
                                                    if (_tRestAntalDecimal != 0.00M)
                                                    {
                                                        // The fetched row is turned into InvenTransactions
                                                        // objects. Only a list with exactly one entry is
                                                        // used. Otherwise the existing transaction is left
                                                        // alone and only the new closed transaction below is
                                                        // added.
                                                        _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                        _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                        if (_tmp_last_inven_transactions != null)
                                                        {
                                                            if (_tmp_last_inven_transactions.Count() == 1)
                                                            {
                                                                InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                                // This is the object from the fetched list, so the
                                                                // changes are written back through
                                                                // update_inven_transaction because its id is not
                                                                // zero.
                                                                _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                                _tmp_inven_val.trans_date = VBogfDato;
                                                                // line_status is compared with
                                                                // Inven_trans_line_status.Open when the transactions
                                                                // are written. Only transactions with that status
                                                                // get act and the final voucher number at that
                                                                // point.
                                                                _tmp_inven_val.line_status = 3;
                                                                _tmp_inven_val.currency = vSalgVal;
                                                                _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                                // Stock posts carry negative quantities for a sale.
                                                                // For example, selling 4 gives -4, and a credit note
                                                                // line with -4 gives +4.
                                                                _tmp_inven_val.quantity = (_tRestAntalDecimal * -1);
                                                                // dimension is cleared on every stock transaction
                                                                // built in this method. Dimensions live only on the
                                                                // accounting records and journal lines.
                                                                _tmp_inven_val.dimension = "";
                                                                _tmp_inven_val.serial_number = full_serie_number;
                                                                _tmp_inven_val.batch_number = batch_number;
                                                                _tmp_inven_val.closed = false;
                                                                _tmp_inven_val.cost_price = _tvarekostpris_rv;
                                                                _tmp_inven_val.sales_price = _tpris;
                                                                _tmp_inven_val.sales_price_rv = _tprisrv;
                                                                // amount_total takes the _rv figure and
                                                                // amount_total_rv the _val figure, the same pairing
                                                                // used on every stock transaction of stocked items.
                                                                // For example, a rest of 6 at cost 74.50 and factor
                                                                // 7.45 gives amount_total -60.00 and amount_total_rv
                                                                // -447.00.
                                                                _tmp_inven_val.amount_total = (_varekostpris_sp_rv_system * -1);
                                                                _tmp_inven_val.amount_total_rv = (_varekostpris_sp_val_system * -1);
                                                                _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                                _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                                _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                                _tmp_inven_val.line_discount = _tLineRabatPct;
                                                                _tmp_inven_val.account = VBogfDebKonto;
                                                                _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                                _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                                _tmp_inven_val.line_action = 0;
                                                                // trans_akt 0 is only a starting value. The posting
                                                                // loop decides from line_status whether act replaces
                                                                // it.
                                                                _tmp_inven_val.trans_akt = 0;
                                                                _tmp_inven_val.m_date = DateTime.Now;
                                                                _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                                _tmp_inven_val.tax_code = fak_tax_code;

                                                                // The updated transaction is added before the new
                                                                // one, so the update is written before the create
                                                                // for this line.
                                                                LagerPoster.Add(_tmp_inven_val);
                                                            }
                                                        }

                                                        InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                        temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                        temp_to_lagerposter.trans_date = VBogfDato;
                                                        temp_to_lagerposter.item_number = _tvarenr;
                                                        temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                        temp_to_lagerposter.location_id = _location_id;
                                                        // line_type 0 for an outgoing quantity. Zero or
                                                        // negative quantities (returns) get 1.
                                                        temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                        temp_to_lagerposter.line_status = 0;
                                                        // annex_no here is the caller's _bogf_bilagsNr. The
                                                        // final voucher number is drawn only inside the
                                                        // transaction, and it replaces this value on
                                                        // transactions whose status is Open.
                                                        temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                        temp_to_lagerposter.currency = vSalgVal;
                                                        temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                        // For example, Antal 4 gives quantity -4. At cost
                                                        // 10.00 in the system currency, amount_total is then
                                                        // -40.00.
                                                        temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                        temp_to_lagerposter.dimension = "";
                                                        temp_to_lagerposter.serial_number = full_serie_number;
                                                        temp_to_lagerposter.batch_number = batch_number;
                                                        temp_to_lagerposter.closed = true;
                                                        temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                        temp_to_lagerposter.sales_price = _tpris;
                                                        temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                        temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                        temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                        temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                        temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                        temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                        temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                        temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                        temp_to_lagerposter.account = VBogfDebKonto;
                                                        temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                        temp_to_lagerposter.line_action = 0;
                                                        temp_to_lagerposter.trans_akt = 0;
                                                        // id 0 makes the posting pass create this record
                                                        // instead of updating one.
                                                        temp_to_lagerposter.identification_id = 0;
                                                        temp_to_lagerposter.c_date = DateTime.Now;
                                                        temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                        temp_to_lagerposter.m_date = DateTime.Now;
                                                        temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                        temp_to_lagerposter.tax_code = fak_tax_code;

                                                        LagerPoster.Add(temp_to_lagerposter);
                                                    }
                                                    else
                                                    {
                                                        // No rest quantity. The fetched transaction itself
                                                        // becomes the invoiced transaction, closed with
                                                        // status 0 and the full invoiced quantity, so no
                                                        // extra record is created for the line.
                                                        _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                        _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                        if (_tmp_last_inven_transactions != null)
                                                        {
                                                            if (_tmp_last_inven_transactions.Count() == 1)
                                                            {
                                                                InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                                _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                                _tmp_inven_val.trans_date = VBogfDato;
                                                                _tmp_inven_val.line_status = 0;
                                                                // Unlike the partial-delivery branch, this update
                                                                // also rewrites posting_text and annex_no, so the
                                                                // transaction shows the invoice text and voucher
                                                                // number.
                                                                _tmp_inven_val.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                                _tmp_inven_val.annex_no = _bogf_bilagsNr;
                                                                _tmp_inven_val.currency = vSalgVal;
                                                                _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                                _tmp_inven_val.quantity = (_tFakAntalDecimal * -1);
                                                                _tmp_inven_val.dimension = "";
                                                                _tmp_inven_val.serial_number = full_serie_number;
                                                                _tmp_inven_val.batch_number = batch_number;
                                                                _tmp_inven_val.closed = true;
                                                                _tmp_inven_val.cost_price = _tvarekostpris_rv;
                                                                _tmp_inven_val.sales_price = _tpris;
                                                                _tmp_inven_val.sales_price_rv = _tprisrv;
                                                                _tmp_inven_val.amount_total = (_tIaltRV_system * -1);
                                                                _tmp_inven_val.amount_total_rv = (_tIalt_system * -1);
                                                                _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                                _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                                _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                                _tmp_inven_val.line_discount = _tLineRabatPct;
                                                                _tmp_inven_val.account = VBogfDebKonto;
                                                                _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                                _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                                _tmp_inven_val.line_action = 0;
                                                                _tmp_inven_val.trans_akt = 0;
                                                                _tmp_inven_val.m_date = DateTime.Now;
                                                                _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                                _tmp_inven_val.tax_code = fak_tax_code;

                                                                LagerPoster.Add(_tmp_inven_val);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This branch runs whenever the lookup does not
                                                    // return exactly one row, whether none or several.
                                                    // It adds a new closed transaction for the invoiced
                                                    // quantity with id 0, so it is created rather than
                                                    // updated.
                                                    InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                    temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                    temp_to_lagerposter.trans_date = VBogfDato;
                                                    temp_to_lagerposter.item_number = _tvarenr;
                                                    temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                    temp_to_lagerposter.location_id = _location_id;
                                                    temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                    temp_to_lagerposter.line_status = 0;
                                                    temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                    temp_to_lagerposter.currency = vSalgVal;
                                                    temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                    temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                    temp_to_lagerposter.dimension = "";
                                                    temp_to_lagerposter.serial_number = full_serie_number;
                                                    temp_to_lagerposter.batch_number = batch_number;
                                                    temp_to_lagerposter.closed = true;
                                                    temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                    temp_to_lagerposter.sales_price = _tpris;
                                                    temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                    temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                    temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                    temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                    temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                    temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                    temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                    temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                    temp_to_lagerposter.account = VBogfDebKonto;
                                                    temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                    temp_to_lagerposter.line_action = 0;
                                                    temp_to_lagerposter.trans_akt = 0;
                                                    temp_to_lagerposter.identification_id = 0;
                                                    temp_to_lagerposter.c_date = DateTime.Now;
                                                    temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.m_date = DateTime.Now;
                                                    temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.tax_code = fak_tax_code;

                                                    LagerPoster.Add(temp_to_lagerposter);
                                                }
                                            }
                                            else
                                            {
                                                // Without an identification_id the line gets a new
                                                // closed transaction for the invoiced quantity,
                                                // valued at the converted cost.
                                                InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                temp_to_lagerposter.trans_date = VBogfDato;
                                                temp_to_lagerposter.item_number = _tvarenr;
                                                temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                temp_to_lagerposter.location_id = _location_id;
                                                temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                temp_to_lagerposter.line_status = 0;
                                                temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                temp_to_lagerposter.currency = vSalgVal;
                                                temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                temp_to_lagerposter.dimension = "";
                                                temp_to_lagerposter.serial_number = full_serie_number;
                                                temp_to_lagerposter.batch_number = batch_number;
                                                temp_to_lagerposter.closed = true;
                                                temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                temp_to_lagerposter.sales_price = _tpris;
                                                temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                temp_to_lagerposter.account = VBogfDebKonto;
                                                temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                temp_to_lagerposter.line_action = 0;
                                                temp_to_lagerposter.trans_akt = 0;
                                                temp_to_lagerposter.identification_id = 0;
                                                temp_to_lagerposter.c_date = DateTime.Now;
                                                temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.m_date = DateTime.Now;
                                                temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.tax_code = fak_tax_code;

                                                LagerPoster.Add(temp_to_lagerposter);
                                            }
                                        }
                                        else if (_lagerkode == Lagerkoder.IkkeLagerførte)
                                        {
                                            int linie_nr = 0;
                                            int.TryParse(_list_fak_line_book[a].LinieNr.ToString(), out linie_nr);

                                            int sale_line_id = 0;
                                            int.TryParse(_list_fak_line_book[a].id.ToString(), out sale_line_id);

                                            DataTable batch_tmp = new DataTable();

                                            string batch_number = "";
                                            int inv_serie_id = 0;

                                            DataTable serie_tmp = new DataTable();

                                            string full_serie_number = "";
                                            int serie_invserie_id = 0;

                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(sale_line_id, da);

                                                if (batch_tmp.Rows.Count > 0)
                                                {
                                                    if (batch_tmp.Rows[0]["batch_no"] != DBNull.Value)
                                                        batch_number = batch_tmp.Rows[0]["batch_no"].ToString();

                                                    if (batch_tmp.Rows[0]["inven_serie_no_id"] != DBNull.Value)
                                                        int.TryParse(batch_tmp.Rows[0]["inven_serie_no_id"].ToString(), out inv_serie_id);
                                                    else
                                                        inv_serie_id = 0;
                                                }

                                                batch_seriel_line_module_type _Husk_module_type = 0;
                                                batch_seriel_line_type _Husk_line_type = 0;

                                                serie_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(sale_line_id, da);

                                                if (serie_tmp.Rows.Count > 0)
                                                {
                                                    //Husk Batch Først
                                                    if (batch_number != "")
                                                    {
                                                        _Husk_line_type = batch_seriel_line_type.batch;

                                                        DataRow _temp_data2_batch;
                                                        _temp_data2_batch = _tmpbatchserie.NewRow();

                                                        _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_batch["item_no"] = _tvarenr;
                                                        _temp_data2_batch["batch_no"] = batch_number;
                                                        _temp_data2_batch["serie_number"] = "";
                                                        _temp_data2_batch["purch_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_id"] = inv_serie_id;
                                                        _temp_data2_batch["purch_date"] = DBNull.Value;
                                                        _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                        _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_batch["invoice_id"] = 0;
                                                        _temp_data2_batch["invoice_date"] = VBogfDato;
                                                        _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_batch["sales_id"] = linie_nr;
                                                        _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                        _tmpbatchserie.AcceptChanges();

                                                        if (inv_serie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _Husk_line_type = batch_seriel_line_type.IntetBatch;
                                                    }

                                                    foreach (DataRow row_serie in serie_tmp.Rows)
                                                    {
                                                        if (full_serie_number == "")
                                                            full_serie_number = row_serie["serie_no"].ToString();
                                                        else
                                                            full_serie_number = full_serie_number + "|" + row_serie["serie_no"].ToString();

                                                        if (row_serie["inven_serie_no_id"] != DBNull.Value)
                                                            int.TryParse(row_serie["inven_serie_no_id"].ToString(), out serie_invserie_id);
                                                        else
                                                            serie_invserie_id = 0;

                                                        DataRow _temp_data2_serie;
                                                        _temp_data2_serie = _tmpbatchserie.NewRow();
                                                        _temp_data2_serie["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_serie["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_serie["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_serie["item_no"] = _tvarenr;
                                                        _temp_data2_serie["batch_no"] = batch_number;
                                                        _temp_data2_serie["serie_number"] = row_serie["serie_no"].ToString();
                                                        _temp_data2_serie["purch_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_id"] = serie_invserie_id;
                                                        _temp_data2_serie["purch_date"] = DBNull.Value;
                                                        _temp_data2_serie["creditor_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["rest_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_serie["invoice_id"] = 0;
                                                        _temp_data2_serie["invoice_date"] = VBogfDato;
                                                        _temp_data2_serie["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_serie["sales_id"] = linie_nr;
                                                        _temp_data2_serie["sales_quantity"] = 1.00M;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_serie);
                                                        _tmpbatchserie.AcceptChanges();

                                                        if (serie_invserie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(serie_invserie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if(batch_number != "")
                                                {
                                                    _Husk_line_type = batch_seriel_line_type.KunBatch;

                                                    DataRow _temp_data2_batch;
                                                    _temp_data2_batch = _tmpbatchserie.NewRow();

                                                    _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                    _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                    _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                    _temp_data2_batch["item_no"] = _tvarenr;
                                                    _temp_data2_batch["batch_no"] = batch_number;
                                                    _temp_data2_batch["serie_number"] = "";
                                                    _temp_data2_batch["purch_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_id"] = inv_serie_id;
                                                    _temp_data2_batch["purch_date"] = DBNull.Value;
                                                    _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                    _temp_data2_batch["invoice_id"] = 0;
                                                    _temp_data2_batch["invoice_date"] = VBogfDato;
                                                    _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                    _temp_data2_batch["sales_id"] = linie_nr;
                                                    _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                    _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                    _tmpbatchserie.AcceptChanges();

                                                    if (inv_serie_id > 0)
                                                    {
                                                        //Ajourfør inven_serie_no
                                                        DataTable _temp_table2 = new DataTable();
                                                        _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                        if (_temp_table2.Rows.Count == 1)
                                                        {
                                                            if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                            {
                                                                DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                _tmpinvserie.ImportRow(_temp_data2);
                                                                _tmpinvserie.AcceptChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            long _identification_id = 0;
                                            long.TryParse(_list_fak_line_book[a].identification_id.ToString(), out _identification_id);

                                            // Same lookup by identification_id, but without the
                                            // RestAntal split. One matching transaction is closed
                                            // with the full invoiced quantity even if the line has
                                            // a rest quantity.
                                            if (_identification_id > 0)
                                            {
                                                DataTable _temp_invtrans_hist = new DataTable();
                                                _temp_invtrans_hist = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                if (_temp_invtrans_hist.Rows.Count == 1)
                                                {
                                                    _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                    _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                    if (_tmp_last_inven_transactions != null)
                                                    {
                                                        if (_tmp_last_inven_transactions.Count() == 1)
                                                        {
                                                            InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                            _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                            _tmp_inven_val.trans_date = VBogfDato;
                                                            _tmp_inven_val.line_status = 0;
                                                            _tmp_inven_val.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                            _tmp_inven_val.annex_no = _bogf_bilagsNr;
                                                            _tmp_inven_val.currency = vSalgVal;
                                                            _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                            _tmp_inven_val.quantity = (_tFakAntalDecimal * -1);
                                                            _tmp_inven_val.dimension = "";
                                                            _tmp_inven_val.serial_number = full_serie_number;
                                                            _tmp_inven_val.batch_number = batch_number;
                                                            _tmp_inven_val.closed = true;
                                                            // cost_price is the unit cost as stored, without the
                                                            // currency conversion used for stocked items.
                                                            _tmp_inven_val.cost_price = _tvarekostpris;
                                                            _tmp_inven_val.sales_price = _tpris;
                                                            _tmp_inven_val.sales_price_rv = _tprisrv;
                                                            // For example, a line with Ialt 90.00 and IaltRV
                                                            // 900.00 gives amount_total -90.00 and
                                                            // amount_total_rv -900.00, the sales value of the
                                                            // line, negated.
                                                            _tmp_inven_val.amount_total = (_tIalt * -1);
                                                            _tmp_inven_val.amount_total_rv = (_tIaltRV * -1);
                                                            _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                            _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                            _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                            _tmp_inven_val.line_discount = _tLineRabatPct;
                                                            _tmp_inven_val.account = VBogfDebKonto;
                                                            _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                            _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                            _tmp_inven_val.line_action = 0;
                                                            _tmp_inven_val.trans_akt = 0;
                                                            _tmp_inven_val.m_date = DateTime.Now;
                                                            _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                            _tmp_inven_val.tax_code = fak_tax_code;

                                                            LagerPoster.Add(_tmp_inven_val);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // The lookup found zero or several rows, so a new
                                                    // closed transaction is added with id 0.
                                                    InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                    temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                    temp_to_lagerposter.trans_date = VBogfDato;
                                                    temp_to_lagerposter.item_number = _tvarenr;
                                                    temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                    temp_to_lagerposter.location_id = _location_id;
                                                    temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                    temp_to_lagerposter.line_status = 0;
                                                    temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                    temp_to_lagerposter.currency = vSalgVal;
                                                    temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                    temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                    temp_to_lagerposter.dimension = "";
                                                    temp_to_lagerposter.serial_number = full_serie_number;
                                                    temp_to_lagerposter.batch_number = batch_number;
                                                    temp_to_lagerposter.closed = true;
                                                    temp_to_lagerposter.cost_price = _tvarekostpris;
                                                    temp_to_lagerposter.sales_price = _tpris;
                                                    temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                    temp_to_lagerposter.amount_total = (_tIalt * -1);
                                                    temp_to_lagerposter.amount_total_rv = (_tIaltRV * -1);
                                                    temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                    temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                    temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                    temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                    temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                    temp_to_lagerposter.account = VBogfDebKonto;
                                                    temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                    temp_to_lagerposter.line_action = 0;
                                                    temp_to_lagerposter.trans_akt = 0;
                                                    temp_to_lagerposter.identification_id = 0;
                                                    temp_to_lagerposter.c_date = DateTime.Now;
                                                    temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.m_date = DateTime.Now;
                                                    temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.tax_code = fak_tax_code;

                                                    LagerPoster.Add(temp_to_lagerposter);
                                                }
                                            }
                                            else
                                            {
                                                // No identification_id. The non-stocked line gets a
                                                // new closed transaction valued at the line's sales
                                                // totals.
                                                InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                temp_to_lagerposter.trans_date = VBogfDato;
                                                temp_to_lagerposter.item_number = _tvarenr;
                                                temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                temp_to_lagerposter.location_id = _location_id;
                                                temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                temp_to_lagerposter.line_status = 0;
                                                temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                temp_to_lagerposter.currency = vSalgVal;
                                                temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                temp_to_lagerposter.dimension = "";
                                                temp_to_lagerposter.serial_number = full_serie_number;
                                                temp_to_lagerposter.batch_number = batch_number;
                                                temp_to_lagerposter.closed = true;
                                                temp_to_lagerposter.cost_price = _tvarekostpris;
                                                temp_to_lagerposter.sales_price = _tpris;
                                                temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                temp_to_lagerposter.amount_total = (_tIalt * -1);
                                                temp_to_lagerposter.amount_total_rv = (_tIaltRV * -1);
                                                temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                temp_to_lagerposter.account = VBogfDebKonto;
                                                temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                temp_to_lagerposter.line_action = 0;
                                                temp_to_lagerposter.trans_akt = 0;
                                                temp_to_lagerposter.identification_id = 0;
                                                temp_to_lagerposter.c_date = DateTime.Now;
                                                temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.m_date = DateTime.Now;
                                                temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.tax_code = fak_tax_code;

                                                LagerPoster.Add(temp_to_lagerposter);
                                            }
                                        }

                                        //Konto 1. | ||| | ||| Salgskonto
                                        string vFakKonto = _list_fak_line_book[a].VareSalgsFinansNr;

                                        // A line without a sales account posts its revenue to
                                        // VBogfFejlsted. The grouping pass later checks every
                                        // revenue account against all_finance_accounts as well.
                                        if (vFakKonto == "")
                                            vFakKonto = VBogfFejlsted;

                                        if (vFakKonto != "")
                                        {
                                            accounting_record_1 AddSalgsKontoPost = new accounting_record_1();

                                            AddSalgsKontoPost.account_no = vFakKonto;

                                            // With a line discount, revenue is posted gross, as
                                            // quantity times price. The discount is posted back
                                            // separately below. For example, 2 × 50.00 gives
                                            // 100.00 with 25.00 VAT at 25 %.
                                            if (_tLineRabatPct > 0.00M)
                                            {
                                                // Gross revenue and VAT are rounded to 2 decimals
                                                // with MidpointRounding.AwayFromZero. For example,
                                                // 0.125 becomes 0.13 and -0.125 becomes -0.13, so a
                                                // credit note mirrors an invoice exactly.
                                                decimal _salgsbel = 0;
                                                decimal _salgsbelrv = 0;

                                                decimal _moms = 0;
                                                decimal _momsrv = 0;

                                                _salgsbel = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                                _salgsbelrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);
                                                // A rate of 0 or below leaves the recomputed VAT at
                                                // 0, so revenue on a VAT-free line carries no VAT.
                                                if (_tmomsrate > 0)
                                                {
                                                    _moms = Math.Round((_salgsbel * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _momsrv = Math.Round((_salgsbelrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                // Revenue and its VAT are negative, the credit side.
                                                // The debtor post carries the positive total.
                                                AddSalgsKontoPost.amount_val = (_salgsbel * -1);
                                                AddSalgsKontoPost.vat_val = (_moms * -1);

                                                AddSalgsKontoPost.amount_rv = (_salgsbelrv * -1);
                                                AddSalgsKontoPost.vat_rv = (_momsrv * -1);
                                            }
                                            else
                                            {
                                                // Without a discount, the line's own totals are
                                                // used. Ialt, Moms, IaltRV and MomsRV must not be
                                                // null, or .Value throws and the line fails.
                                                AddSalgsKontoPost.amount_val = (_list_fak_line_book[a].Ialt.Value * -1);
                                                AddSalgsKontoPost.vat_val = (_list_fak_line_book[a].Moms.Value * -1);

                                                AddSalgsKontoPost.amount_rv = (_list_fak_line_book[a].IaltRV.Value * -1);
                                                AddSalgsKontoPost.vat_rv = (_list_fak_line_book[a].MomsRV.Value * -1);
                                            }

                                            // A line dimension above zero overrides the customer's
                                            // dimension.
                                            AddSalgsKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                            // Records are appended in line order. The same account
                                            // and dimension can appear many times and is summed
                                            // only in the second pass.
                                            posterSalgskonto.Add(AddSalgsKontoPost);

                                            // The settings are loaded again for each line before
                                            // the flag is read, so the flag reflects the stored
                                            // setting at this moment.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            // When discounts are not booked separately, the
                                            // discount goes to the same sales account as the
                                            // revenue, so the two net out on one account.
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                // A change to VBogfRabAfrundKto here affects only
                                                // the current line's discount record, because the
                                                // next line resets it from VBogfRabAfrundKto_tmp
                                                // first.
                                                VBogfRabAfrundKto = vFakKonto;
                                                if (VBogfRabAfrundKto == "")
                                                    VBogfRabAfrundKto = VBogfFejlsted;
                                            }
                                            else
                                            {
                                                // Discounts booked separately go to the configured
                                                // line discount account. When that is not set up,
                                                // they go to VBogfFejlsted through the fallback at
                                                // the start.
                                                VBogfRabAfrundKto = VBogfRabAfrundKto_tmp;
                                            }
                                        }

                                        // Consumption and stock value are posted only for
                                        // serial-controlled items. Stocked items that are not
                                        // serial-controlled get no such posts here.
                                        if (_lagerkode == Lagerkoder.Seriekontrolleret)
                                        {
                                            decimal _VareForbrugsBel = new decimal(0.00);
                                            // _VareForbrugsBel is the unconverted unit cost. It
                                            // feeds amount_rv, while amount_val uses the converted
                                            // _tvarekostpris_rv, so for a foreign sale the two
                                            // sides differ by the factor.
                                            decimal.TryParse(_list_fak_line_book[a].VareKøbsPris.ToString(), out _VareForbrugsBel);

                                            //Konto 2. | ||| | ||| Vareforbrugskonto
                                            if (_list_fak_line_book[a].VareForbrugFinansNr != "")
                                            {
                                                accounting_record_1 AddForbrugKontoPost = new accounting_record_1();

                                                AddForbrugKontoPost.account_no = _list_fak_line_book[a].VareForbrugFinansNr;

                                                // Consumption is the positive cost and the stock
                                                // account gets the same amount negated, so the pair
                                                // balances. For example, 3 × 10.00 gives +30.00 and
                                                // -30.00.
                                                AddForbrugKontoPost.amount_val = Math.Round(_tvarekostpris_rv * _tFakAntalDecimal, 2, MidpointRounding.AwayFromZero); 
                                                // Consumption and stock records carry no VAT on
                                                // either side, and the journal lines built from them
                                                // have no VAT code.
                                                AddForbrugKontoPost.vat_val = new decimal(0.00);

                                                // For example, cost 74.50 at factor 7.45 and Antal 2
                                                // gives amount_val 20.00 and amount_rv 149.00. A
                                                // credit note line with Antal -2 gives -20.00 and
                                                // -149.00.
                                                AddForbrugKontoPost.amount_rv = Math.Round(_VareForbrugsBel * _tFakAntalDecimal, 2, MidpointRounding.AwayFromZero); 
                                                AddForbrugKontoPost.vat_rv = new decimal(0.00);

                                                AddForbrugKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                                posterForbrugskonto.Add(AddForbrugKontoPost);
                                            }

                                            //Konto 3. | ||| | ||| Lagerkonto
                                            if (_list_fak_line_book[a].LagerFinansNr != "")
                                            {
                                                accounting_record_1 AddLagerKontoPost = new accounting_record_1();

                                                AddLagerKontoPost.account_no = _list_fak_line_book[a].LagerFinansNr;

                                                // The stock record is the exact negation of the
                                                // consumption record, built from the same inputs.
                                                // Rounding away from zero is symmetric, so Round(-x)
                                                // equals -Round(x) and the two lists always cancel.
                                                AddLagerKontoPost.amount_val = Math.Round(_tvarekostpris_rv * _tFakAntalDecimal * -1, 2, MidpointRounding.AwayFromZero); 
                                                AddLagerKontoPost.vat_val = new decimal(0.00);

                                                //(- rnd(VarekøbsPris * fakant,2))
                                                AddLagerKontoPost.amount_rv = Math.Round(_VareForbrugsBel * _tFakAntalDecimal * -1, 2, MidpointRounding.AwayFromZero); 
                                                AddLagerKontoPost.vat_rv = new decimal(0.00);

                                                AddLagerKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                                posterLagerkonto.Add(AddLagerKontoPost);
                                            }
                                        }

                                        //Konto 4. | Rabatkonto
                                        if (_tLineRabatPct != new decimal(0.00))
                                        {
                                            // For example, Antal 2, Pris 50.00 and Ialt 90.00 give
                                            // gross 100.00 and a discount of 10.00, with 2.50 VAT
                                            // at 25 %. Together with the gross revenue record of
                                            // -100.00, the net on the books is -90.00, the line's
                                            // own total.
                                            decimal _rabat_salg = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                            // Compares the gross amount with the line's stored
                                            // total, so any rounding difference in Ialt ends up in
                                            // the discount, not in revenue.
                                            decimal _rabat_regulrering =  Math.Round(_rabat_salg - _tIalt, 2, MidpointRounding.AwayFromZero);

                                            decimal _rabat_salgrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);
                                            decimal _rabat_regulreringrv = Math.Round(_rabat_salgrv - _tIaltRV, 2, MidpointRounding.AwayFromZero);

                                            accounting_record_1 AddRabatKonto = new accounting_record_1();

                                            // The account is whatever VBogfRabAfrundKto holds
                                            // after the revenue step: the line's sales account, or
                                            // the configured discount account when discounts are
                                            // booked separately.
                                            AddRabatKonto.account_no = VBogfRabAfrundKto;

                                            //(+ rnd(fakant * pris - ialt,2))
                                            AddRabatKonto.amount_rv = _rabat_regulreringrv;
                                            AddRabatKonto.amount_val = _rabat_regulrering;

                                            // A zero VAT rate gives a discount with no VAT.
                                            if (_tmomsrate != 0.00M)
                                            {
                                                // Discount VAT is computed from the rounded discount
                                                // at the line's rate rather than taken from the
                                                // line. It can therefore differ by a cent from the
                                                // gap between the gross VAT and the line's Moms.
                                                decimal reguler = Math.Round((_rabat_regulrering * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal reguler_rv = Math.Round((_rabat_regulreringrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);

                                                AddRabatKonto.vat_rv = reguler_rv;
                                                AddRabatKonto.vat_val = reguler;
                                            }
                                            else
                                            {
                                                AddRabatKonto.vat_rv = 0.00M;
                                                AddRabatKonto.vat_val = 0.00M;
                                            }
                                            // text_record carries the item number into the
                                            // Linjerabat journal text in the second pass, one
                                            // journal line per discounted line.
                                            AddRabatKonto.text_record = _list_fak_line_book[a].VareNr;
                                            AddRabatKonto.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                            posterRabatKonto.Add(AddRabatKonto);
                                        }
                                    }
                                    else if (_VType == LagerVareTyper.Tekst)
                                    {
                                        if (_lagerkode == Lagerkoder.Lagerførte || _lagerkode == Lagerkoder.Seriekontrolleret)
                                        {
                                            // Text lines never read batch or serial rows, so both
                                            // numbers stay empty on their stock transactions.
                                            string _tSerieNr = "";
                                            string _tBatchNr = "";

                                            long _identification_id_ = 0;
                                            long.TryParse(_list_fak_line_book[a].identification_id.ToString(), out _identification_id_);

                                            // Same identification_id handling as for piece goods,
                                            // but without the RestAntal split. One matching
                                            // transaction is closed for the full quantity.
                                            if (_identification_id_ > 0)
                                            {
                                                DataTable _temp_invtrans_hist = new DataTable();
                                                _temp_invtrans_hist = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id_);

                                                if (_temp_invtrans_hist.Rows.Count == 1)
                                                {
                                                    _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                    _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                    if (_tmp_last_inven_transactions != null)
                                                    {
                                                        if (_tmp_last_inven_transactions.Count() == 1)
                                                        {
                                                            InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                            _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                            _tmp_inven_val.trans_date = VBogfDato;
                                                            _tmp_inven_val.line_status = 0;
                                                            _tmp_inven_val.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                            _tmp_inven_val.annex_no = _bogf_bilagsNr;
                                                            _tmp_inven_val.currency = vSalgVal;
                                                            _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                            _tmp_inven_val.quantity = (_tFakAntalDecimal * -1);
                                                            _tmp_inven_val.dimension = "";
                                                            _tmp_inven_val.serial_number = _tSerieNr;
                                                            _tmp_inven_val.batch_number = _tBatchNr;
                                                            _tmp_inven_val.closed = true;
                                                            _tmp_inven_val.cost_price = _tvarekostpris_rv;
                                                            _tmp_inven_val.sales_price = _tpris;
                                                            _tmp_inven_val.sales_price_rv = _tprisrv;
                                                            _tmp_inven_val.amount_total = (_tIaltRV_system * -1);
                                                            _tmp_inven_val.amount_total_rv = (_tIalt_system * -1);
                                                            _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                            _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                            _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                            _tmp_inven_val.line_discount = _tLineRabatPct;
                                                            _tmp_inven_val.account = VBogfDebKonto;
                                                            _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                            _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                            _tmp_inven_val.line_action = 0;
                                                            _tmp_inven_val.trans_akt = 0;
                                                            _tmp_inven_val.m_date = DateTime.Now;
                                                            _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                            _tmp_inven_val.tax_code = fak_tax_code;

                                                            LagerPoster.Add(_tmp_inven_val);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Zero or several rows found. A new closed
                                                    // transaction is added for the text line.
                                                    InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                    temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                    temp_to_lagerposter.trans_date = VBogfDato;
                                                    temp_to_lagerposter.item_number = _tvarenr;
                                                    temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                    temp_to_lagerposter.location_id = _location_id;
                                                    temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                    temp_to_lagerposter.line_status = 0;
                                                    temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                    temp_to_lagerposter.currency = vSalgVal;
                                                    temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                    temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                    temp_to_lagerposter.dimension = "";
                                                    temp_to_lagerposter.serial_number = _tSerieNr;
                                                    temp_to_lagerposter.batch_number = _tBatchNr;
                                                    temp_to_lagerposter.closed = true;
                                                    temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                    temp_to_lagerposter.sales_price = _tpris;
                                                    temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                    temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                    temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                    temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                    temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                    temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                    temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                    temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                    temp_to_lagerposter.account = VBogfDebKonto;
                                                    temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                    temp_to_lagerposter.line_action = 0;
                                                    temp_to_lagerposter.trans_akt = 0;
                                                    temp_to_lagerposter.identification_id = 0;
                                                    temp_to_lagerposter.c_date = DateTime.Now;
                                                    temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.m_date = DateTime.Now;
                                                    temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.tax_code = fak_tax_code;

                                                    LagerPoster.Add(temp_to_lagerposter);
                                                }
                                            }
                                            else
                                            {
                                                InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                temp_to_lagerposter.trans_date = VBogfDato;
                                                temp_to_lagerposter.item_number = _tvarenr;
                                                temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                temp_to_lagerposter.location_id = _location_id;
                                                temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                temp_to_lagerposter.line_status = 0;
                                                temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                temp_to_lagerposter.currency = vSalgVal;
                                                temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                temp_to_lagerposter.dimension = "";
                                                temp_to_lagerposter.serial_number = _tSerieNr;
                                                temp_to_lagerposter.batch_number = _tBatchNr;
                                                temp_to_lagerposter.closed = true;
                                                temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                temp_to_lagerposter.sales_price = _tpris;
                                                temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                temp_to_lagerposter.account = VBogfDebKonto;
                                                temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                temp_to_lagerposter.line_action = 0;
                                                temp_to_lagerposter.trans_akt = 0;
                                                temp_to_lagerposter.identification_id = 0;
                                                temp_to_lagerposter.c_date = DateTime.Now;
                                                temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.m_date = DateTime.Now;
                                                temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.tax_code = fak_tax_code;

                                                LagerPoster.Add(temp_to_lagerposter);
                                            } 
                                        }
                                        else if (_lagerkode == Lagerkoder.IkkeLagerførte)
                                        {
                                            string _tSerieNr = "";
                                            string _tBatchNr = "";

                                            long _identification_id_ = 0;
                                            long.TryParse(_list_fak_line_book[a].identification_id.ToString(), out _identification_id_);

                                            if (_identification_id_ > 0)
                                            {
                                                DataTable _temp_invtrans_hist = new DataTable();
                                                _temp_invtrans_hist = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id_);

                                                if (_temp_invtrans_hist.Rows.Count == 1)
                                                {
                                                    _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                    _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                    if (_tmp_last_inven_transactions != null)
                                                    {
                                                        if (_tmp_last_inven_transactions.Count() == 1)
                                                        {
                                                            InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                            _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                            _tmp_inven_val.trans_date = VBogfDato;
                                                            _tmp_inven_val.line_status = 0;
                                                            _tmp_inven_val.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                            _tmp_inven_val.annex_no = _bogf_bilagsNr;
                                                            _tmp_inven_val.currency = vSalgVal;
                                                            _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                            _tmp_inven_val.quantity = (_tFakAntalDecimal * -1);
                                                            _tmp_inven_val.dimension = "";
                                                            _tmp_inven_val.serial_number = _tSerieNr;
                                                            _tmp_inven_val.batch_number = _tBatchNr;
                                                            _tmp_inven_val.closed = true;
                                                            _tmp_inven_val.cost_price = _tvarekostpris_rv;
                                                            _tmp_inven_val.sales_price = _tpris;
                                                            _tmp_inven_val.sales_price_rv = _tprisrv;
                                                            _tmp_inven_val.amount_total = (_tIaltRV_system * -1);
                                                            _tmp_inven_val.amount_total_rv = (_tIalt_system * -1);
                                                            _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                            _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                            _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                            _tmp_inven_val.line_discount = _tLineRabatPct;
                                                            _tmp_inven_val.account = VBogfDebKonto;
                                                            _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                            _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                            _tmp_inven_val.line_action = 0;
                                                            _tmp_inven_val.trans_akt = 0;
                                                            _tmp_inven_val.m_date = DateTime.Now;
                                                            _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                            _tmp_inven_val.tax_code = fak_tax_code;

                                                            LagerPoster.Add(_tmp_inven_val);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                    temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                    temp_to_lagerposter.trans_date = VBogfDato;
                                                    temp_to_lagerposter.item_number = _tvarenr;
                                                    temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                    temp_to_lagerposter.location_id = _location_id;
                                                    temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                    temp_to_lagerposter.line_status = 0;
                                                    temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                    temp_to_lagerposter.currency = vSalgVal;
                                                    temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                    temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                    temp_to_lagerposter.dimension = "";
                                                    temp_to_lagerposter.serial_number = _tSerieNr;
                                                    temp_to_lagerposter.batch_number = _tBatchNr;
                                                    temp_to_lagerposter.closed = true;
                                                    temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                    temp_to_lagerposter.sales_price = _tpris;
                                                    temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                    temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                    temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                    temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                    temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                    temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                    temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                    temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                    temp_to_lagerposter.account = VBogfDebKonto;
                                                    temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                    temp_to_lagerposter.line_action = 0;
                                                    temp_to_lagerposter.trans_akt = 0;
                                                    temp_to_lagerposter.identification_id = 0;
                                                    temp_to_lagerposter.c_date = DateTime.Now;
                                                    temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.m_date = DateTime.Now;
                                                    temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.tax_code = fak_tax_code;

                                                    LagerPoster.Add(temp_to_lagerposter);
                                                }
                                            }
                                            else
                                            {
                                                InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                temp_to_lagerposter.trans_date = VBogfDato;
                                                temp_to_lagerposter.item_number = _tvarenr;
                                                temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                temp_to_lagerposter.location_id = _location_id;
                                                temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                temp_to_lagerposter.line_status = 0;
                                                temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                temp_to_lagerposter.currency = vSalgVal;
                                                temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                temp_to_lagerposter.dimension = "";
                                                temp_to_lagerposter.serial_number = _tSerieNr;
                                                temp_to_lagerposter.batch_number = _tBatchNr;
                                                temp_to_lagerposter.closed = true;
                                                temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                temp_to_lagerposter.sales_price = _tpris;
                                                temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                temp_to_lagerposter.account = VBogfDebKonto;
                                                temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                temp_to_lagerposter.line_action = 0;
                                                temp_to_lagerposter.trans_akt = 0;
                                                temp_to_lagerposter.identification_id = 0;
                                                temp_to_lagerposter.c_date = DateTime.Now;
                                                temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.m_date = DateTime.Now;
                                                temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.tax_code = fak_tax_code;

                                                LagerPoster.Add(temp_to_lagerposter);
                                            }
                                        }

                                        //Konto 1. | ||| | ||| Salgskonto
                                        string vFakKonto = _list_fak_line_book[a].VareSalgsFinansNr;

                                        // Revenue for text lines follows the same rules as for
                                        // piece goods: fallback to VBogfFejlsted, gross posting
                                        // with a line discount, and the line dimension when it is
                                        // above zero.
                                        if (vFakKonto == "")
                                            vFakKonto = VBogfFejlsted;

                                        if (vFakKonto != "")
                                        {
                                            accounting_record_1 AddSalgsKontoPost = new accounting_record_1();

                                            AddSalgsKontoPost.account_no = vFakKonto;

                                            if (_tLineRabatPct > 0.00M)
                                            {
                                                decimal _salgsbel = 0;
                                                decimal _salgsbelrv = 0;

                                                decimal _moms = 0;
                                                decimal _momsrv = 0;

                                                _salgsbel = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                                _salgsbelrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);

                                                if (_tmomsrate > 0)
                                                {
                                                    _moms = Math.Round((_salgsbel * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _momsrv = Math.Round((_salgsbelrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                AddSalgsKontoPost.amount_val = (_salgsbel * -1);
                                                AddSalgsKontoPost.vat_val = (_moms * -1);

                                                AddSalgsKontoPost.amount_rv = (_salgsbelrv * -1);
                                                AddSalgsKontoPost.vat_rv = (_momsrv * -1);
                                            }
                                            else
                                            {
                                                AddSalgsKontoPost.amount_val = (_list_fak_line_book[a].Ialt.Value * -1);
                                                AddSalgsKontoPost.vat_val = (_list_fak_line_book[a].Moms.Value * -1);

                                                AddSalgsKontoPost.amount_rv = (_list_fak_line_book[a].IaltRV.Value * -1);
                                                AddSalgsKontoPost.vat_rv = (_list_fak_line_book[a].MomsRV.Value * -1);
                                            }
                                            AddSalgsKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;

                                            posterSalgskonto.Add(AddSalgsKontoPost);

                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                VBogfRabAfrundKto = vFakKonto;

                                                if (VBogfRabAfrundKto == "")
                                                    VBogfRabAfrundKto = VBogfFejlsted;
                                            }
                                            else
                                            {
                                                VBogfRabAfrundKto = VBogfRabAfrundKto_tmp;
                                            }
                                        }

                                        //Konto 4. | Rabatkonto
                                        if (_tLineRabatPct != new decimal(0.00))
                                        {
                                            // Text lines get a discount record in the same way. No
                                            // consumption or stock records are made for this type,
                                            // whatever the stock code.
                                            decimal _rabat_salg = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                            decimal _rabat_regulrering = Math.Round(_rabat_salg - _tIalt, 2, MidpointRounding.AwayFromZero);

                                            decimal _rabat_salgrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);
                                            decimal _rabat_regulreringrv = Math.Round(_rabat_salgrv - _tIaltRV, 2, MidpointRounding.AwayFromZero);

                                            accounting_record_1 AddRabatKonto = new accounting_record_1();

                                            AddRabatKonto.account_no = VBogfRabAfrundKto;

                                            //(+ rnd(fakant * pris - ialt,2))
                                            AddRabatKonto.amount_rv = _rabat_regulreringrv;
                                            AddRabatKonto.amount_val = _rabat_regulrering;

                                            if (_tmomsrate != new decimal(0.00))
                                            {
                                                decimal reguler = Math.Round((_rabat_regulrering * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal reguler_rv = Math.Round((_rabat_regulreringrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);

                                                AddRabatKonto.vat_rv = reguler_rv;
                                                AddRabatKonto.vat_val = reguler;
                                            }
                                            else
                                            {
                                                AddRabatKonto.vat_rv = 0.00M;
                                                AddRabatKonto.vat_val = 0.00M;
                                            }
                                            AddRabatKonto.text_record = _list_fak_line_book[a].VareNr;

                                            AddRabatKonto.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;

                                            posterRabatKonto.Add(AddRabatKonto);
                                        }
                                    }
                                    else if (_VType == LagerVareTyper.FragtGebyr || _VType == LagerVareTyper.Kommentar)
                                    {
                                        if (_lagerkode == Lagerkoder.Lagerførte || _lagerkode == Lagerkoder.Seriekontrolleret || _lagerkode == Lagerkoder.IkkeLagerførte)
                                        {
                                            int linie_nr = 0;
                                            int.TryParse(_list_fak_line_book[a].LinieNr.ToString(), out linie_nr);

                                            int sale_line_id = 0;
                                            int.TryParse(_list_fak_line_book[a].id.ToString(), out sale_line_id);

                                            DataTable batch_tmp = new DataTable();

                                            string batch_number = "";
                                            int inv_serie_id = 0;

                                            DataTable serie_tmp = new DataTable();

                                            string full_serie_number = "";
                                            int serie_invserie_id = 0;

                                            // Batch and serial rows are collected for these lines
                                            // exactly as for piece goods, provided the module is
                                            // licensed.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                batch_tmp = db_batch_serie_func.get_SalesLine_batch_TMP(sale_line_id, da);

                                                if (batch_tmp.Rows.Count > 0)
                                                {
                                                    if (batch_tmp.Rows[0]["batch_no"] != DBNull.Value)
                                                        batch_number = batch_tmp.Rows[0]["batch_no"].ToString();

                                                    if (batch_tmp.Rows[0]["inven_serie_no_id"] != DBNull.Value)
                                                        int.TryParse(batch_tmp.Rows[0]["inven_serie_no_id"].ToString(), out inv_serie_id);
                                                    else
                                                        inv_serie_id = 0;
                                                }

                                                batch_seriel_line_module_type _Husk_module_type = 0;
                                                batch_seriel_line_type _Husk_line_type = 0;

                                                serie_tmp = db_batch_serie_func.get_SalesLine_serie_TMP(sale_line_id, da);

                                                if (serie_tmp.Rows.Count > 0)
                                                {
                                                    //Husk Batch Først
                                                    if (batch_number != "")
                                                    {
                                                        _Husk_line_type = batch_seriel_line_type.batch;

                                                        DataRow _temp_data2_batch;
                                                        _temp_data2_batch = _tmpbatchserie.NewRow();

                                                        _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_batch["item_no"] = _tvarenr;
                                                        _temp_data2_batch["batch_no"] = batch_number;
                                                        _temp_data2_batch["serie_number"] = "";
                                                        _temp_data2_batch["purch_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_id"] = inv_serie_id;
                                                        _temp_data2_batch["purch_date"] = DBNull.Value;
                                                        _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                        _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                        _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_batch["invoice_id"] = 0;
                                                        _temp_data2_batch["invoice_date"] = VBogfDato;
                                                        _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_batch["sales_id"] = linie_nr;
                                                        _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                        _tmpbatchserie.AcceptChanges();

                                                        if (inv_serie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _Husk_line_type = batch_seriel_line_type.IntetBatch;
                                                    }

                                                    foreach (DataRow row_serie in serie_tmp.Rows)
                                                    {
                                                        if (full_serie_number == "")
                                                            full_serie_number = row_serie["serie_no"].ToString();
                                                        else
                                                            full_serie_number = full_serie_number + "|" + row_serie["serie_no"].ToString();

                                                        if (row_serie["inven_serie_no_id"] != DBNull.Value)
                                                            int.TryParse(row_serie["inven_serie_no_id"].ToString(), out serie_invserie_id);
                                                        else
                                                            serie_invserie_id = 0;

                                                        DataRow _temp_data2_serie;
                                                        _temp_data2_serie = _tmpbatchserie.NewRow();
                                                        _temp_data2_serie["Company"] = GlobalVar.ActiveId;
                                                        _temp_data2_serie["line_module"] = (short)_Husk_module_type;
                                                        _temp_data2_serie["line_type"] = (short)_Husk_line_type;
                                                        _temp_data2_serie["item_no"] = _tvarenr;
                                                        _temp_data2_serie["batch_no"] = batch_number;
                                                        _temp_data2_serie["serie_number"] = row_serie["serie_no"].ToString();
                                                        _temp_data2_serie["purch_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_id"] = serie_invserie_id;
                                                        _temp_data2_serie["purch_date"] = DBNull.Value;
                                                        _temp_data2_serie["creditor_no"] = DBNull.Value;
                                                        _temp_data2_serie["purch_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["rest_quantity"] = DBNull.Value;
                                                        _temp_data2_serie["invoice_no"] = _bogf_bilagsNr;
                                                        _temp_data2_serie["invoice_id"] = 0;
                                                        _temp_data2_serie["invoice_date"] = VBogfDato;
                                                        _temp_data2_serie["debitor_no"] = VBogfDebKonto;
                                                        _temp_data2_serie["sales_id"] = linie_nr;
                                                        _temp_data2_serie["sales_quantity"] = 1.00M;

                                                        _tmpbatchserie.Rows.Add(_temp_data2_serie);
                                                        _tmpbatchserie.AcceptChanges();

                                                        if (serie_invserie_id > 0)
                                                        {
                                                            //Ajourfør inven_serie_no
                                                            DataTable _temp_table2 = new DataTable();
                                                            _temp_table2 = db_batch_serie_func.get_inven_serie_no(serie_invserie_id, da);

                                                            if (_temp_table2.Rows.Count == 1)
                                                            {
                                                                if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                    _tmpinvserie.ImportRow(_temp_data2);
                                                                    _tmpinvserie.AcceptChanges();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (batch_number != "")
                                                {
                                                    _Husk_line_type = batch_seriel_line_type.KunBatch;

                                                    DataRow _temp_data2_batch;
                                                    _temp_data2_batch = _tmpbatchserie.NewRow();

                                                    _temp_data2_batch["Company"] = GlobalVar.ActiveId;
                                                    _temp_data2_batch["line_module"] = (short)_Husk_module_type;
                                                    _temp_data2_batch["line_type"] = (short)_Husk_line_type;
                                                    _temp_data2_batch["item_no"] = _tvarenr;
                                                    _temp_data2_batch["batch_no"] = batch_number;
                                                    _temp_data2_batch["serie_number"] = "";
                                                    _temp_data2_batch["purch_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_id"] = inv_serie_id;
                                                    _temp_data2_batch["purch_date"] = DBNull.Value;
                                                    _temp_data2_batch["creditor_no"] = DBNull.Value;
                                                    _temp_data2_batch["purch_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["rest_quantity"] = DBNull.Value;
                                                    _temp_data2_batch["invoice_no"] = _bogf_bilagsNr;
                                                    _temp_data2_batch["invoice_id"] = 0;
                                                    _temp_data2_batch["invoice_date"] = VBogfDato;
                                                    _temp_data2_batch["debitor_no"] = VBogfDebKonto;
                                                    _temp_data2_batch["sales_id"] = linie_nr;
                                                    _temp_data2_batch["sales_quantity"] = _tFakAntalDecimal;

                                                    _tmpbatchserie.Rows.Add(_temp_data2_batch);
                                                    _tmpbatchserie.AcceptChanges();

                                                    if (inv_serie_id > 0)
                                                    {
                                                        //Ajourfør inven_serie_no
                                                        DataTable _temp_table2 = new DataTable();
                                                        _temp_table2 = db_batch_serie_func.get_inven_serie_no(inv_serie_id, da);

                                                        if (_temp_table2.Rows.Count == 1)
                                                        {
                                                            if (_temp_table2.Rows[0]["trans_akt"] == DBNull.Value)
                                                            {
                                                                DataRow _temp_data2 = _temp_table2.Rows[0];
                                                                _tmpinvserie.ImportRow(_temp_data2);
                                                                _tmpinvserie.AcceptChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            long _identification_id = 0;
                                            long.TryParse(_list_fak_line_book[a].identification_id.ToString(), out _identification_id);

                                            // No RestAntal split here either. A single matching
                                            // transaction is closed for the full invoiced
                                            // quantity.
                                            if (_identification_id > 0)
                                            {
                                                DataTable _temp_invtrans_hist = new DataTable();
                                                _temp_invtrans_hist = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                if (_temp_invtrans_hist.Rows.Count == 1)
                                                {
                                                    _tmp_last_inven_transactions = new List<InvenTransactions>();
                                                    _tmp_last_inven_transactions = Landaro.Utilities.inven_transaction.gen_inven_transactions_list(_temp_invtrans_hist);

                                                    if (_tmp_last_inven_transactions != null)
                                                    {
                                                        if (_tmp_last_inven_transactions.Count() == 1)
                                                        {
                                                            InvenTransactions _tmp_inven_val = new InvenTransactions();
                                                            _tmp_inven_val = _tmp_last_inven_transactions[0];

                                                            _tmp_inven_val.trans_date = VBogfDato;
                                                            _tmp_inven_val.line_status = 0;
                                                            _tmp_inven_val.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                            _tmp_inven_val.annex_no = _bogf_bilagsNr;
                                                            _tmp_inven_val.currency = vSalgVal;
                                                            _tmp_inven_val.exchange_rate = VLVBogfaktor;
                                                            _tmp_inven_val.quantity = (_tFakAntalDecimal * -1);
                                                            _tmp_inven_val.dimension = "";
                                                            _tmp_inven_val.serial_number = full_serie_number;
                                                            _tmp_inven_val.batch_number = batch_number;
                                                            _tmp_inven_val.closed = true;
                                                            _tmp_inven_val.cost_price = _tvarekostpris_rv;
                                                            _tmp_inven_val.sales_price = _tpris;
                                                            _tmp_inven_val.sales_price_rv = _tprisrv;
                                                            _tmp_inven_val.amount_total = (_tIaltRV_system * -1);
                                                            _tmp_inven_val.amount_total_rv = (_tIalt_system * -1);
                                                            _tmp_inven_val.vat_code = new_tax_code.ToString();
                                                            _tmp_inven_val.vat_amount = (_tsbmomsbelLineVal * -1);
                                                            _tmp_inven_val.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                            _tmp_inven_val.line_discount = _tLineRabatPct;
                                                            _tmp_inven_val.account = VBogfDebKonto;
                                                            _tmp_inven_val.account_name = VBogfDebKonto_Navn;
                                                            _tmp_inven_val.bottom_discount = VBogfBundRabatPros;
                                                            _tmp_inven_val.line_action = 0;
                                                            _tmp_inven_val.trans_akt = 0;
                                                            _tmp_inven_val.m_date = DateTime.Now;
                                                            _tmp_inven_val.m_by = GlobalVar._CurrentUserId;
                                                            _tmp_inven_val.tax_code = fak_tax_code;

                                                            LagerPoster.Add(_tmp_inven_val);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                    temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                    temp_to_lagerposter.trans_date = VBogfDato;
                                                    temp_to_lagerposter.item_number = _tvarenr;
                                                    temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                    temp_to_lagerposter.location_id = _location_id;
                                                    temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                    temp_to_lagerposter.line_status = 0;
                                                    temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                    temp_to_lagerposter.currency = vSalgVal;
                                                    temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                    temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                    temp_to_lagerposter.dimension = "";
                                                    temp_to_lagerposter.serial_number = full_serie_number;
                                                    temp_to_lagerposter.batch_number = batch_number;
                                                    temp_to_lagerposter.closed = true;
                                                    temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                    temp_to_lagerposter.sales_price = _tpris;
                                                    temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                    temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                    temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                    temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                    temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                    temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                    temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                    temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                    temp_to_lagerposter.account = VBogfDebKonto;
                                                    temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                    temp_to_lagerposter.line_action = 0;
                                                    temp_to_lagerposter.trans_akt = 0;
                                                    temp_to_lagerposter.identification_id = 0;
                                                    temp_to_lagerposter.c_date = DateTime.Now;
                                                    temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.m_date = DateTime.Now;
                                                    temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                    temp_to_lagerposter.tax_code = fak_tax_code;

                                                    LagerPoster.Add(temp_to_lagerposter);
                                                }
                                            }
                                            else
                                            {
                                                InvenTransactions temp_to_lagerposter = new InvenTransactions();

                                                temp_to_lagerposter.Company = GlobalVar.ActiveId;
                                                temp_to_lagerposter.trans_date = VBogfDato;
                                                temp_to_lagerposter.item_number = _tvarenr;
                                                temp_to_lagerposter.posting_text = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                                temp_to_lagerposter.location_id = _location_id;
                                                temp_to_lagerposter.line_type = _tFakAntalDecimal > 0.00M ? 0 : 1;
                                                temp_to_lagerposter.line_status = 0;
                                                temp_to_lagerposter.annex_no = _bogf_bilagsNr;
                                                temp_to_lagerposter.currency = vSalgVal;
                                                temp_to_lagerposter.exchange_rate = VLVBogfaktor;
                                                temp_to_lagerposter.quantity = (_tFakAntalDecimal * -1);
                                                temp_to_lagerposter.dimension = "";
                                                temp_to_lagerposter.serial_number = full_serie_number;
                                                temp_to_lagerposter.batch_number = batch_number;
                                                temp_to_lagerposter.closed = true;
                                                temp_to_lagerposter.cost_price = _tvarekostpris_rv;
                                                temp_to_lagerposter.sales_price = _tpris;
                                                temp_to_lagerposter.sales_price_rv = _tprisrv;
                                                temp_to_lagerposter.amount_total = (_tIaltRV_system * -1);
                                                temp_to_lagerposter.amount_total_rv = (_tIalt_system * -1);
                                                temp_to_lagerposter.vat_code = new_tax_code.ToString();
                                                temp_to_lagerposter.vat_amount = (_tsbmomsbelLineVal * -1);
                                                temp_to_lagerposter.vat_amount_rv = (_tsbmomsbelLineRV * -1);
                                                temp_to_lagerposter.line_discount = _tLineRabatPct;
                                                temp_to_lagerposter.bottom_discount = VBogfBundRabatPros;
                                                temp_to_lagerposter.account = VBogfDebKonto;
                                                temp_to_lagerposter.account_name = VBogfDebKonto_Navn;
                                                temp_to_lagerposter.line_action = 0;
                                                temp_to_lagerposter.trans_akt = 0;
                                                temp_to_lagerposter.identification_id = 0;
                                                temp_to_lagerposter.c_date = DateTime.Now;
                                                temp_to_lagerposter.c_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.m_date = DateTime.Now;
                                                temp_to_lagerposter.m_by = GlobalVar._CurrentUserId;
                                                temp_to_lagerposter.tax_code = fak_tax_code;

                                                LagerPoster.Add(temp_to_lagerposter);
                                            }
                                        }

                                        //Konto 1. | ||| | ||| Salgskonto
                                        string vFakKonto = _list_fak_line_book[a].VareSalgsFinansNr;

                                        // Revenue for freight and comment lines goes to their
                                        // sales account or to VBogfFejlsted, with the same gross
                                        // and discount rules as other products.
                                        if (vFakKonto == "")
                                            vFakKonto = VBogfFejlsted;

                                        if (vFakKonto != "")
                                        {
                                            accounting_record_1 AddSalgsKontoPost = new accounting_record_1();

                                            AddSalgsKontoPost.account_no = vFakKonto;

                                            if (_tLineRabatPct > 0.00M)
                                            {
                                                decimal _salgsbel = 0;
                                                decimal _salgsbelrv = 0;

                                                decimal _moms = 0;
                                                decimal _momsrv = 0;

                                                _salgsbel = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                                _salgsbelrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);

                                                if (_tmomsrate > 0)
                                                {
                                                    _moms = Math.Round((_salgsbel * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _momsrv = Math.Round((_salgsbelrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                AddSalgsKontoPost.amount_val = (_salgsbel * -1);
                                                AddSalgsKontoPost.vat_val = (_moms * -1);

                                                AddSalgsKontoPost.amount_rv = (_salgsbelrv * -1);
                                                AddSalgsKontoPost.vat_rv = (_momsrv * -1);
                                            }
                                            else
                                            {
                                                AddSalgsKontoPost.amount_val = (_list_fak_line_book[a].Ialt.Value * -1);
                                                AddSalgsKontoPost.vat_val = (_list_fak_line_book[a].Moms.Value * -1);

                                                AddSalgsKontoPost.amount_rv = (_list_fak_line_book[a].IaltRV.Value * -1);
                                                AddSalgsKontoPost.vat_rv = (_list_fak_line_book[a].MomsRV.Value * -1);
                                            }
                                            AddSalgsKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;

                                            posterSalgskonto.Add(AddSalgsKontoPost);

                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                VBogfRabAfrundKto = vFakKonto;

                                                if (VBogfRabAfrundKto == "")
                                                    VBogfRabAfrundKto = VBogfFejlsted;
                                            }
                                            else
                                            {
                                                VBogfRabAfrundKto = VBogfRabAfrundKto_tmp;
                                            }
                                        }

                                        // Only serial-controlled freight or comment products get
                                        // consumption and stock records, in a balanced pair as for
                                        // piece goods.
                                        if (_lagerkode == Lagerkoder.Seriekontrolleret)
                                        {
                                            decimal _VareForbrugsBel = new decimal(0.00);
                                            decimal.TryParse(_list_fak_line_book[a].VareKøbsPris.ToString(), out _VareForbrugsBel);

                                            //Konto 2. | ||| | ||| Vareforbrugskonto
                                            if (_list_fak_line_book[a].VareForbrugFinansNr != "")
                                            {
                                                accounting_record_1 AddForbrugKontoPost = new accounting_record_1();

                                                AddForbrugKontoPost.account_no = _list_fak_line_book[a].VareForbrugFinansNr;

                                                AddForbrugKontoPost.amount_val = Math.Round(_tvarekostpris_rv * _tFakAntalDecimal, 2, MidpointRounding.AwayFromZero);
                                                AddForbrugKontoPost.vat_val = new decimal(0.00);

                                                AddForbrugKontoPost.amount_rv = Math.Round(_VareForbrugsBel * _tFakAntalDecimal, 2, MidpointRounding.AwayFromZero);
                                                AddForbrugKontoPost.vat_rv = new decimal(0.00);
                                                AddForbrugKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                                posterForbrugskonto.Add(AddForbrugKontoPost);
                                            }

                                            //Konto 3. | ||| | ||| Lagerkonto
                                            if (_list_fak_line_book[a].LagerFinansNr != "")
                                            {
                                                accounting_record_1 AddLagerKontoPost = new accounting_record_1();

                                                AddLagerKontoPost.account_no = _list_fak_line_book[a].LagerFinansNr;

                                                AddLagerKontoPost.amount_val = Math.Round(_tvarekostpris_rv * _tFakAntalDecimal * -1, 2, MidpointRounding.AwayFromZero);
                                                AddLagerKontoPost.vat_val = new decimal(0.00);

                                                //(- rnd(VarekøbsPris * fakant,2)) 
                                                AddLagerKontoPost.amount_rv = Math.Round(_VareForbrugsBel * _tFakAntalDecimal * -1, 2, MidpointRounding.AwayFromZero);
                                                AddLagerKontoPost.vat_rv = new decimal(0.00);
                                                AddLagerKontoPost.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                                posterLagerkonto.Add(AddLagerKontoPost);
                                            }
                                        }

                                        //Konto 4. | Rabatkonto
                                        if (_tLineRabatPct != new decimal(0.00))
                                        {
                                            // _rabat_regulrering is positive when the line total
                                            // is below gross. A line total above gross gives a
                                            // negative value, which is posted as it is.
                                            decimal _rabat_salg = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                            decimal _rabat_regulrering = Math.Round(_rabat_salg - _tIalt, 2, MidpointRounding.AwayFromZero);

                                            decimal _rabat_salgrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);
                                            decimal _rabat_regulreringrv = Math.Round(_rabat_salgrv - _tIaltRV, 2, MidpointRounding.AwayFromZero);

                                            accounting_record_1 AddRabatKonto = new accounting_record_1();

                                            AddRabatKonto.account_no = VBogfRabAfrundKto;

                                            //(+ rnd(fakant * pris - ialt,2))
                                            AddRabatKonto.amount_rv = _rabat_regulreringrv;
                                            AddRabatKonto.amount_val = _rabat_regulrering;

                                            if (_tmomsrate != new decimal(0.00))
                                            {
                                                decimal reguler = Math.Round((_rabat_regulrering * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal reguler_rv = Math.Round((_rabat_regulreringrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);

                                                AddRabatKonto.vat_rv = reguler_rv;
                                                AddRabatKonto.vat_val = reguler;
                                            }
                                            else
                                            {
                                                AddRabatKonto.vat_rv = 0.00M;
                                                AddRabatKonto.vat_val = 0.00M;
                                            }
                                            AddRabatKonto.text_record = _list_fak_line_book[a].VareNr;
                                            AddRabatKonto.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                            posterRabatKonto.Add(AddRabatKonto);
                                        }
                                    }
                                }
                                else
                                {
                                    // A line whose item number is not found blocks the whole
                                    // invoice. The message names the voucher and the item.
                                    error_msg = error_msg + "BilagsNr " + annex_no + ", Varenummer (" + _list_fak_line_book[a].VareNr + ") findes ikke: " + _list_fak_line_book[a].VareNr + "\n\n";
                                    // The failing line is skipped and the loop goes on with the
                                    // next one. Because _runOK is now false, the second pass does
                                    // not run and nothing is booked.
                                    _runOK = false;
                                }
                            }
                            else if (_salgstype == LineTypes.Finanskonto)
                            {
                                #region "Udførende booking ved finanskonto"

                                // A finance-account line posts straight to the account named by
                                // its VareNr instead of going through the grouped revenue records.
                                SystemKladdeSales _tmpsyskl = new SystemKladdeSales();

                                _tmpsyskl.UserId = GlobalVar._CurrentUserId;
                                _tmpsyskl.Company = GlobalVar.ActiveId;
                                // i is a running journal line number. These lines are renumbered
                                // later, after the revenue lines.
                                _tmpsyskl.LineNo = i;
                                _tmpsyskl.Dato = VBogfDato;
                                // BilagsNr is the caller's value at this point. The finance posts
                                // get the final voucher number when they are written inside the
                                // transaction.
                                _tmpsyskl.BilagsNr = _bogf_bilagsNr;
                                // doc_type follows the sign of the invoice total, 4 or 5, for
                                // every journal line of this booking.
                                _tmpsyskl.doc_type = _bilagsTypeOut;

                                _tmpsyskl.DType = "Finans";

                                // A null VareNr sends the line to VBogfFejlsted. An empty string
                                // is used as it is.
                                _tmpsyskl.DKontoNr = _list_fak_line_book[a].VareNr != null ? _list_fak_line_book[a].VareNr : VBogfFejlsted;

                                string vFinansText = _list_fak_line_book[a].Betegnelse;

                                // Betegnelse is the line description. Together with the customer
                                // number and name it becomes the journal text.
                                _tmpsyskl.Tekst = vFinansText + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";

                                _tmpsyskl.MomsKode = "";

                                // With a line discount, the gross amount is posted and the
                                // discount is posted back as for items. VAT is recomputed from the
                                // gross amount only if the line has both a rate and a VAT amount.
                                if (_tLineRabatPct > decimal.Zero)
                                {
                                    // Gross amounts are negated like other revenue. For example, 3
                                    // × 20.00 gives BelobVAL -60.00, and the discount record later
                                    // puts back the gap to the line total.
                                    _tmpsyskl.BelobRV = Math.Round((_tFakAntalDecimal * _tprisrv), 2, MidpointRounding.AwayFromZero) * -1;
                                    _tmpsyskl.BelobVAL = Math.Round((_tFakAntalDecimal * _tpris), 2, MidpointRounding.AwayFromZero) * -1;

                                    // This is not rounded before the VAT calculation. For example,
                                    // 3 × 33.333 × 25 / 100 gives 24.99975, rounded to 25.00.
                                    if (_tmomsrate != new decimal(0.00) && _tsbmomsbelLineVal != new decimal(0.00))
                                    {
                                        decimal _tempmoms_val = (_tFakAntalDecimal * _tpris) * _tmomsrate / 100;
                                        decimal _tempmoms_rv = (_tFakAntalDecimal * _tprisrv) * _tmomsrate / 100;

                                        _tmpsyskl.MomsVAL = Math.Round(_tempmoms_val, 2, MidpointRounding.AwayFromZero) * -1;
                                        _tmpsyskl.MomsRV = Math.Round(_tempmoms_rv, 2, MidpointRounding.AwayFromZero) * -1;

                                        // The head's MomsKode is set only when VAT is recomputed
                                        // from the gross amount.
                                        _tmpsyskl.MomsKode = _list_fak_head_book[0].MomsKode.ToString();
                                    }
                                    else
                                    {
                                        // Zero rate or zero line VAT. The line's own VAT is kept,
                                        // negated, and the VAT code is left empty. A null MomsRV
                                        // or Moms throws, and the per-line catch marks the run
                                        // failed.
                                        _tmpsyskl.MomsRV = (_list_fak_line_book[a].MomsRV.Value * -1);
                                        _tmpsyskl.MomsVAL = (_list_fak_line_book[a].Moms.Value * -1);

                                        _tmpsyskl.MomsKode = "";
                                    }
                                }
                                else
                                {
                                    // Without a line discount the line totals are used directly.
                                    // The head's VAT code is set even when the line carries no
                                    // VAT.
                                    _tmpsyskl.BelobRV = (_list_fak_line_book[a].IaltRV.Value * -1);
                                    _tmpsyskl.BelobVAL = (_list_fak_line_book[a].Ialt.Value * -1);

                                    _tmpsyskl.MomsRV = (_list_fak_line_book[a].MomsRV.Value * -1);
                                    _tmpsyskl.MomsVAL = (_list_fak_line_book[a].Moms.Value * -1);

                                    _tmpsyskl.MomsKode = _list_fak_head_book[0].MomsKode.ToString();
                                }

                                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                // The finance account itself serves as the discount account unless
                                // discounts are booked separately.
                                if (!sales_settings.sales_book_line_discount_separately)
                                {
                                    string _vVareNavn = "";

                                    // A null VareNr gives an empty name here, which the next check
                                    // replaces with VBogfFejlsted.
                                    if (_list_fak_line_book[a].VareNr != null)
                                        _vVareNavn = _list_fak_line_book[a].VareNr;

                                    VBogfRabAfrundKto = _vVareNavn;

                                    if (VBogfRabAfrundKto == "")
                                        VBogfRabAfrundKto = VBogfFejlsted;
                                }
                                else
                                {
                                    VBogfRabAfrundKto = VBogfRabAfrundKto_tmp;
                                }

                                _tmpsyskl.MType = "";
                                _tmpsyskl.Mkonto = "";

                                // Same dimension rule as for the accounting records: the line
                                // dimension when above zero, otherwise the customer's.
                                _tmpsyskl.Dim = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;

                                _tmpsyskl.Valuta = _list_fak_head_book[0].Valuta;
                                // Kurs is cast from the nullable head value. The cast throws if
                                // the head has no rate, and inside the first pass the per-line
                                // catch marks the run failed.
                                _tmpsyskl.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                                _tmpsyskl.cdate = DateTime.Now;

                                // tax_code is the head's code as given, or 0 when it has none.
                                _tmpsyskl.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                all_sys_kladde_lines.Add(_tmpsyskl);

                                // Incremented only for finance-account lines in the first pass, so
                                // i counts these lines before the grouped lines continue from it.
                                i = i + 1;

                                if (_tLineRabatPct != new decimal(0.00))
                                {
                                    // Discount record for a finance-account line. It joins the
                                    // item discount records and is part of the bottom discount
                                    // base.
                                    decimal _rabat_salg = Math.Round(_tFakAntalDecimal * _tpris, 2, MidpointRounding.AwayFromZero);
                                    decimal _rabat_regulrering = Math.Round(_rabat_salg - _tIalt, 2, MidpointRounding.AwayFromZero);

                                    decimal _rabat_salgrv = Math.Round(_tFakAntalDecimal * _tprisrv, 2, MidpointRounding.AwayFromZero);
                                    decimal _rabat_regulreringrv = Math.Round(_rabat_salgrv - _tIaltRV, 2, MidpointRounding.AwayFromZero);

                                    accounting_record_1 AddRabatKonto = new accounting_record_1();

                                    // Uses the finance account itself, or the configured discount
                                    // account when discounts are booked separately.
                                    AddRabatKonto.account_no = VBogfRabAfrundKto;

                                    //(+ rnd(fakant * pris - ialt,2))
                                    AddRabatKonto.amount_rv = _rabat_regulreringrv;
                                    AddRabatKonto.amount_val = _rabat_regulrering;

                                    if (_tmomsrate != new decimal(0.00))
                                    {
                                        decimal reguler = Math.Round((_rabat_regulrering * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);
                                        decimal reguler_rv = Math.Round((_rabat_regulreringrv * _tmomsrate) / 100, 2, MidpointRounding.AwayFromZero);

                                        AddRabatKonto.vat_rv = reguler_rv;
                                        AddRabatKonto.vat_val = reguler;
                                    }
                                    else
                                    {
                                        AddRabatKonto.vat_rv = 0.00M;
                                        AddRabatKonto.vat_val = 0.00M;
                                    }
                                    AddRabatKonto.text_record = _list_fak_line_book[a].VareNr;
                                    AddRabatKonto.dimension = _tlindim > 0 ? _tlindim.ToString() : VBogfDebIACode;
                                    posterRabatKonto.Add(AddRabatKonto);
                                }
                                #endregion
                            }

                            // Marks the line as processed into the system journal.
                            _list_fak_line_book[a].line_action = 5; //Færdig med at auto bogføre i systemkladden 
                        }
                        catch
                        {
                            // Uses int.Parse, not TryParse. A LinieType that is not a number
                            // throws from inside the catch, and that is caught by the outer
                            // handler, which returns false.
                            int _helpvar = int.Parse(_list_fak_line_book[a].LinieType.ToString());

                            // LinieNr is the renumbered position, so the message shows 1 for the
                            // first booked line.
                            int _tLinieNr = 0;
                            int.TryParse(_list_fak_line_book[a].LinieNr.ToString(), out _tLinieNr);

                            // The message names the caller's voucher number annex_no, the line's
                            // position and the item number.
                            error_msg = error_msg + "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + _tLinieNr.ToString() + " varenummer: " + _tvarenr + "\n\n";
                            _runOK = false;

                            _salgstype = LineTypes.Empty;
                            _salgstype = (LineTypes)_helpvar;
                            // sw is never opened in this method, so whatever is written depends on
                            // how Log_files.write_line handles a null writer.
                            Log_files.write_line(sw, "<Ukendt Fejl i systemkadde> BilagsNr: " + _list_fak_line_book[a].BilagsNr + ", LinieType: " + _salgstype + ", LinieNr: " + _list_fak_line_book[a].LinieNr + ", VareNr: " + _list_fak_line_book[a].VareNr + ", HovedVareNr: " + _list_fak_line_book[a].HovedVareNr + "****");
                        }
                    }

                    // Second pass, which builds the full system journal. It runs only if every
                    // line passed the first pass. Order: revenue, direct finance lines, discounts,
                    // consumption, stock, bottom discount, VAT, debtor.
                    if (_runOK)
                    {
                        // The final journal in posting order. Lines are appended in order and
                        // LineNo follows i, so LineNo matches their position.
                        List<SystemKladdeSales> all_sys_kladde_lines_1 = new List<SystemKladdeSales>();

                        // Running sums for the current group. They are reset before each group and
                        // between the four sections.
                        decimal _belob_val_temp_1 = 0;
                        decimal _moms_val_temp_1 = 0;
                        decimal _belob_rv_temp_1 = 0;
                        decimal _moms_rv_temp_1 = 0;
                        string old_kto_nr_2 = "";
                        // old_kto_nr_2 and old_dim_nr_2 hold the account and dimension of the
                        // group last emitted, so the next different pair starts a new group.
                        string old_dim_nr_2 = "0";

                        // Revenue is sorted by account and then dimension. Each account/dimension
                        // pair becomes one journal line holding the sum of its posts.
                        List<accounting_record_1> in_tmp_1 = posterSalgskonto.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList<accounting_record_1>();

                        foreach (accounting_record_1 item1 in in_tmp_1)
                        {
                            // Reset for every record. Only the first record of each group adds to
                            // them, through the inner loop.
                            _belob_val_temp_1 = 0;
                            _moms_val_temp_1 = 0;
                            _belob_rv_temp_1 = 0;
                            _moms_rv_temp_1 = 0;

                            // These three cases together mean "account or dimension differs from
                            // the previous group". Because the list is sorted, each group is met
                            // once.
                            if ((item1.account_no != old_kto_nr_2 && item1.dimension == old_dim_nr_2) || (item1.account_no != old_kto_nr_2 && item1.dimension != old_dim_nr_2) || (item1.account_no == old_kto_nr_2 && item1.dimension != old_dim_nr_2))
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer omsætning i systemkladden..");

                                old_kto_nr_2 = item1.account_no;  
                                old_dim_nr_2 = item1.dimension;  

                                // Sums every post of the current group over the whole list. For
                                // example, -100.00 and -40.00 on account 1000 with dimension 1
                                // give one line of -140.00.
                                foreach (accounting_record_1 item2 in in_tmp_1)
                                {
                                    if (item2.account_no == old_kto_nr_2 && item2.dimension == old_dim_nr_2)
                                    {
                                        // All records of the group are summed, amounts and VAT on
                                        // both sides, so the group's line is the net of its
                                        // records.
                                        _belob_val_temp_1 = _belob_val_temp_1 + item2.amount_val;
                                        _moms_val_temp_1 = _moms_val_temp_1 + item2.vat_val;

                                        _belob_rv_temp_1 = _belob_rv_temp_1 + item2.amount_rv;
                                        _moms_rv_temp_1 = _moms_rv_temp_1 + item2.vat_rv;
                                    }
                                }

                                string vkto = "";
                                // Account numbers are put into a DataTable filter string. A number
                                // that is not found sends the amount to the error account and adds
                                // a note.
                                DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                // all_finance_accounts is the table loaded at the start. The
                                // lookup is an exact match on KontoNr.
                                if (foundAuthors0.Length != 0)
                                {
                                    vkto = old_kto_nr_2;
                                }
                                else
                                {
                                    vkto = VBogfFejlsted;
                                    // The note names the account that was missing. The caller
                                    // receives all notes through _error_accont_used.
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + old_kto_nr_2 + " skulle bruges!\n";
                                }

                                SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                                _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                                _tmpsyskl1.Company = GlobalVar.ActiveId;
                                // LineNo continues after the finance-account lines counted in the
                                // first pass. Those lines are renumbered below.
                                _tmpsyskl1.LineNo = i;
                                _tmpsyskl1.Dato = VBogfDato;
                                _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                                _tmpsyskl1.doc_type = _bilagsTypeOut;
                                _tmpsyskl1.DType = "Finans";
                                _tmpsyskl1.DKontoNr = vkto;
                                _tmpsyskl1.Tekst = "Omsætning" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";

                                // A VAT code is set only if the group actually carries VAT.
                                _tmpsyskl1.MomsKode = (_moms_rv_temp_1 != new decimal(0.00)) ? _list_fak_head_book[0].MomsKode.ToString() : "";
                                // Revenue amounts are negative for an invoice and positive for a
                                // credit note, as summed from the records.
                                _tmpsyskl1.BelobRV = _belob_rv_temp_1;
                                _tmpsyskl1.BelobVAL = _belob_val_temp_1;

                                _tmpsyskl1.MType = "";
                                _tmpsyskl1.Mkonto = "";

                                // The group's dimension: the line dimension or the customer's.
                                _tmpsyskl1.Dim = old_dim_nr_2;

                                _tmpsyskl1.MomsRV = _moms_rv_temp_1;
                                _tmpsyskl1.MomsVAL = _moms_val_temp_1;

                                _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                                // The explicit cast from the nullable Kurs throws when it is null.
                                // Here that reaches the outer catch and the method returns false.
                                _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                                _tmpsyskl1.cdate = DateTime.Now;

                                _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                all_sys_kladde_lines_1.Add(_tmpsyskl1);

                                i = i + 1;
                            }
                        }

                        // Direct finance lines were numbered in the first pass and are renumbered
                        // here so they follow the revenue lines.
                        if (all_sys_kladde_lines.Count() > 0)
                        {
                            foreach (SystemKladdeSales item in all_sys_kladde_lines)
                            {
                                // LineNo is overwritten so these lines follow the revenue lines.
                                // Their amounts are not changed.
                                item.LineNo = i;
                                i = i + 1;
                                all_sys_kladde_lines_1.Add(item);
                            }
                        }

                        _belob_val_temp_1 = 0;
                        _moms_val_temp_1 = 0;
                        _belob_rv_temp_1 = 0;
                        _moms_rv_temp_1 = 0;
                        old_kto_nr_2 = "";
                        old_dim_nr_2 = "";

                        // Holds the text_record of the discount being written, used in the journal
                        // text.
                        string _tmp_txt_TMP_1 = "0";

                        // Discounts are sorted but not summed. Each discounted line gets its own
                        // journal line, with its item number in the text.
                        List<accounting_record_1> in_tmp_4 = posterRabatKonto.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList<accounting_record_1>();

                        // One journal line per discount record, in account and dimension order.
                        foreach (accounting_record_1 q in in_tmp_4)
                        {
                            old_kto_nr_2 = q.account_no;
                            _tmp_txt_TMP_1 = q.text_record;
                            old_dim_nr_2 = q.dimension;

                            // The TryParse round trips copy the decimal values unchanged.
                            decimal.TryParse(q.amount_val.ToString(), out _belob_val_temp_1);
                            decimal.TryParse(q.vat_val.ToString(), out _moms_val_temp_1);

                            decimal.TryParse(q.amount_rv.ToString(), out _belob_rv_temp_1);
                            decimal.TryParse(q.vat_rv.ToString(), out _moms_rv_temp_1);

                            SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                            _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                            _tmpsyskl1.Company = GlobalVar.ActiveId;
                            _tmpsyskl1.LineNo = i;
                            _tmpsyskl1.Dato = VBogfDato;
                            _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                            _tmpsyskl1.doc_type = _bilagsTypeOut;
                            _tmpsyskl1.DType = "Finans";
                            _tmpsyskl1.DKontoNr = old_kto_nr_2;
                            // The text is the word Linjerabat, the item number and the customer,
                            // so each discounted item is visible in the journal.
                            _tmpsyskl1.Tekst = "Linjerabat " + _tmp_txt_TMP_1 + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";

                            // The VAT code follows the _val side VAT here, while the revenue lines
                            // test the _rv side.
                            if (_moms_val_temp_1 != new decimal(0.00))
                            {
                                _tmpsyskl1.MomsKode = _list_fak_head_book[0].MomsKode.ToString();
                            }
                            else
                            {
                                _tmpsyskl1.MomsKode = "";
                            }

                            _tmpsyskl1.BelobRV = _belob_rv_temp_1;
                            _tmpsyskl1.BelobVAL = _belob_val_temp_1;
                            _tmpsyskl1.MType = "";
                            _tmpsyskl1.Mkonto = "";
                            _tmpsyskl1.Dim = old_dim_nr_2;
                            _tmpsyskl1.MomsRV = _moms_rv_temp_1;
                            _tmpsyskl1.MomsVAL = _moms_val_temp_1;
                            _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                            _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                            _tmpsyskl1.cdate = DateTime.Now;

                            _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                            all_sys_kladde_lines_1.Add(_tmpsyskl1);

                            i = i + 1;
                        }

                        _belob_val_temp_1 = 0;
                        _moms_val_temp_1 = 0;
                        _belob_rv_temp_1 = 0;
                        _moms_rv_temp_1 = 0;
                        old_kto_nr_2 = "";
                        old_dim_nr_2 = "0";

                        // Consumption is grouped like revenue. A group that sums to zero in the
                        // sale currency is left out.
                        List<accounting_record_1> in_tmp_2 = posterForbrugskonto.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList<accounting_record_1>();

                        // Same grouping as revenue, by account and dimension.
                        foreach (accounting_record_1 item1 in in_tmp_2)
                        {
                            _belob_val_temp_1 = 0;
                            _moms_val_temp_1 = 0;
                            _belob_rv_temp_1 = 0;
                            _moms_rv_temp_1 = 0;

                            if ((item1.account_no != old_kto_nr_2 && item1.dimension == old_dim_nr_2) || (item1.account_no != old_kto_nr_2 && item1.dimension != old_dim_nr_2) || (item1.account_no == old_kto_nr_2 && item1.dimension != old_dim_nr_2))
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..");
                                old_kto_nr_2 = item1.account_no;
                                old_dim_nr_2 = item1.dimension;

                                foreach (accounting_record_1 item2 in in_tmp_2)
                                {
                                    if (item2.account_no == old_kto_nr_2 && item2.dimension == old_dim_nr_2)
                                    {
                                        _belob_val_temp_1 = _belob_val_temp_1 + item2.amount_val;
                                        _moms_val_temp_1 = _moms_val_temp_1 + item2.vat_val;

                                        _belob_rv_temp_1 = _belob_rv_temp_1 + item2.amount_rv;
                                        _moms_rv_temp_1 = _moms_rv_temp_1 + item2.vat_rv;
                                    }
                                }

                                string vkto = "";
                                DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                if (foundAuthors0.Length != 0)
                                {
                                    vkto = old_kto_nr_2;
                                }
                                else
                                {
                                    vkto = VBogfFejlsted;
                                    // The note is added when the group is met, before its sum is
                                    // checked. A group that sums to zero on an unknown account
                                    // therefore still adds a note, without producing a line.
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + old_kto_nr_2 + " skulle bruges!\n";
                                }

                                // For example, +30.00 and -30.00 from an invoice line and a credit
                                // line on the same account sum to zero and produce no line.
                                if (_belob_val_temp_1 != 0.00M)
                                {
                                    SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                                    _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                                    _tmpsyskl1.Company = GlobalVar.ActiveId;
                                    _tmpsyskl1.LineNo = i;
                                    _tmpsyskl1.Dato = VBogfDato;
                                    _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                                    _tmpsyskl1.doc_type = _bilagsTypeOut;
                                    _tmpsyskl1.DType = "Finans";
                                    _tmpsyskl1.DKontoNr = vkto;
                                    _tmpsyskl1.Tekst = "Vareforbrug" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                    _tmpsyskl1.MomsKode = "";
                                    _tmpsyskl1.BelobRV = _belob_rv_temp_1;
                                    _tmpsyskl1.BelobVAL = _belob_val_temp_1;
                                    _tmpsyskl1.MType = "";
                                    _tmpsyskl1.Mkonto = "";
                                    _tmpsyskl1.Dim = old_dim_nr_2;
                                    // Consumption lines carry no VAT amount and no VAT code.
                                    _tmpsyskl1.MomsRV = 0.00M;
                                    _tmpsyskl1.MomsVAL = 0.00M;
                                    _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                                    _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                                    _tmpsyskl1.cdate = DateTime.Now;

                                    _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                    all_sys_kladde_lines_1.Add(_tmpsyskl1);

                                    i = i + 1;
                                }
                            }
                        }

                        _belob_val_temp_1 = 0;
                        _moms_val_temp_1 = 0;
                        _belob_rv_temp_1 = 0;
                        _moms_rv_temp_1 = 0;
                        old_kto_nr_2 = "";
                        old_dim_nr_2 = "0";

                        // Stock value is grouped the same way, again leaving out groups that sum
                        // to zero.
                        List<accounting_record_1> in_tmp_3 = posterLagerkonto.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList<accounting_record_1>();

                        // Stock value groups mirror the consumption groups with opposite signs.
                        foreach (accounting_record_1 item1 in in_tmp_3)
                        {
                            _belob_val_temp_1 = 0;
                            _moms_val_temp_1 = 0;
                            _belob_rv_temp_1 = 0;
                            _moms_rv_temp_1 = 0;

                            if ((item1.account_no != old_kto_nr_2 && item1.dimension == old_dim_nr_2) || (item1.account_no != old_kto_nr_2 && item1.dimension != old_dim_nr_2) || (item1.account_no == old_kto_nr_2 && item1.dimension != old_dim_nr_2))
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..");
                                old_kto_nr_2 = item1.account_no;
                                old_dim_nr_2 = item1.dimension;

                                foreach (accounting_record_1 item2 in in_tmp_3)
                                {
                                    if (item2.account_no == old_kto_nr_2 && item2.dimension == old_dim_nr_2)
                                    {
                                        _belob_val_temp_1 = _belob_val_temp_1 + item2.amount_val;
                                        _moms_val_temp_1 = _moms_val_temp_1 + item2.vat_val;

                                        _belob_rv_temp_1 = _belob_rv_temp_1 + item2.amount_rv;
                                        _moms_rv_temp_1 = _moms_rv_temp_1 + item2.vat_rv;
                                    }
                                }

                                string vkto = "";
                                DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                if (foundAuthors0.Length != 0)
                                {
                                    vkto = old_kto_nr_2;
                                }
                                else
                                {
                                    vkto = VBogfFejlsted;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + old_kto_nr_2 + " skulle bruges!\n";
                                }

                                // A zero sum, for example +40.00 and -40.00 on one account,
                                // produces no line.
                                if (_belob_val_temp_1 != 0.00M)
                                {
                                    SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                                    _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                                    _tmpsyskl1.Company = GlobalVar.ActiveId;
                                    _tmpsyskl1.LineNo = i;
                                    _tmpsyskl1.Dato = VBogfDato;
                                    _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                                    _tmpsyskl1.doc_type = _bilagsTypeOut;
                                    _tmpsyskl1.DType = "Finans";
                                    _tmpsyskl1.DKontoNr = vkto;
                                    _tmpsyskl1.Tekst = "Lagerværdi" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                    _tmpsyskl1.MomsKode = "";
                                    _tmpsyskl1.BelobRV = _belob_rv_temp_1;
                                    _tmpsyskl1.BelobVAL = _belob_val_temp_1;
                                    _tmpsyskl1.MType = "";
                                    _tmpsyskl1.Mkonto = "";
                                    _tmpsyskl1.Dim = old_dim_nr_2;
                                    _tmpsyskl1.MomsRV = 0.00M;
                                    _tmpsyskl1.MomsVAL = 0.00M;
                                    _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                                    _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                                    _tmpsyskl1.cdate = DateTime.Now;

                                    _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                    all_sys_kladde_lines_1.Add(_tmpsyskl1);

                                    i = i + 1;
                                }
                            }
                        }

                        // The bottom discount percentage is parsed again from the head here.
                        decimal _slut_rabat_pct = new decimal();
                        decimal.TryParse(_list_fak_head_book[0].BundRabatPct.ToString(), out _slut_rabat_pct);

                        // Bottom discount, computed on revenue after line discounts. For example,
                        // |-1000.00| - |100.00| = 900.00, and 5 % gives 45.00. VAT is reduced the
                        // same way: 250.00 - 25.00 = 225.00, and 5 % gives 11.25.
                        if (_slut_rabat_pct != new decimal(0.00))
                        {
                            if (show_loader)
                                _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");

                            // The account for the bottom discount comes from setup. An empty
                            // result falls back to VBogfFejlsted.
                            string _TMP_VBogfSlutRabatAfrundKto = Landaro.DAL.db_finance_accounts_func.get_bottom_discount_sale_account(da);

                            if (_TMP_VBogfSlutRabatAfrundKto == "")
                            {
                                _TMP_VBogfSlutRabatAfrundKto = VBogfFejlsted;
                            }

                            //Tjek om kontoen findes i databasen
                            string vkto = "";
                            // The account is also looked up in all_finance_accounts. A missing one
                            // is replaced by VBogfFejlsted with a note.
                            DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + _TMP_VBogfSlutRabatAfrundKto + "'");

                            if (foundAuthors0.Length != 0)
                            {
                                vkto = _TMP_VBogfSlutRabatAfrundKto;
                            }
                            else
                            {
                                vkto = VBogfFejlsted;
                                _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _TMP_VBogfSlutRabatAfrundKto + " skulle bruges!\n";
                            }

                            // Absolute values make this independent of the posting signs. The
                            // bottom discount is posted positive on an invoice and negative on a
                            // credit note.
                            decimal _slut_rab_fortegn = VBogfTotalSalgsbel < 0 ? -1.00M : 1.00M;
                            decimal _slut_rab_saldo = Math.Abs(posterSalgskonto.Sum(item => item.amount_val));
                            decimal _slut_rab_saldo_rv = Math.Abs(posterSalgskonto.Sum(item => item.amount_rv));
                            decimal _slut_rab_omsmoms = Math.Abs(posterSalgskonto.Sum(item => item.vat_val));
                            decimal _slut_rab_omsmoms_rv = Math.Abs(posterSalgskonto.Sum(item => item.vat_rv));

                            // posterRabatKonto includes the discounts of both product and
                            // finance-account lines, so both reduce the base.
                            decimal _slut_rab_linjerabat = Math.Abs(posterRabatKonto.Sum(item => item.amount_val));
                            decimal _slut_rab_linjerabat_rv = Math.Abs(posterRabatKonto.Sum(item => item.amount_rv));
                            decimal _slut_rab_linjerabat_moms = Math.Abs(posterRabatKonto.Sum(item => item.vat_val));
                            decimal _slut_rab_linjerabat_moms_rv = Math.Abs(posterRabatKonto.Sum(item => item.vat_rv));

                            // For a credit note with revenue records of +500.00 and discounts of
                            // -50.00, the absolute values give a base of 500.00 - 50.00 = 450.00.
                            // The sign is applied only at the end.
                            decimal _slut_rab_saldo_reg = _slut_rab_saldo - _slut_rab_linjerabat;
                            decimal _slut_rab_saldo_rv_reg = _slut_rab_saldo_rv - _slut_rab_linjerabat_rv;

                            decimal _slut_rab_omsmoms_reg = _slut_rab_omsmoms - _slut_rab_linjerabat_moms;
                            decimal _slut_rab_omsmoms_rv_reg = _slut_rab_omsmoms_rv - _slut_rab_linjerabat_moms_rv;

                            // The base is divided by 100 before it is multiplied by the
                            // percentage. The result is rounded to 2 decimals away from zero.
                            decimal _rab_beregn = (_slut_rab_saldo_reg / 100);
                            // Reaching this point means BundRabatPct parsed to a non-zero value,
                            // so .Value is present.
                            decimal _TMP_regul_ialt = Math.Round(_rab_beregn * _list_fak_head_book[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                            _rab_beregn = (_slut_rab_saldo_rv_reg / 100);
                            decimal _TMP_regul_ialt_rv = Math.Round(_rab_beregn * _list_fak_head_book[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                            _rab_beregn = (_slut_rab_omsmoms_reg / 100);
                            decimal _TMP_regul_moms = Math.Round(_rab_beregn * _list_fak_head_book[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                            _rab_beregn = (_slut_rab_omsmoms_rv_reg / 100);
                            decimal _TMP_regul_moms_rv = Math.Round(_rab_beregn * _list_fak_head_book[0].BundRabatPct.Value, 2, MidpointRounding.AwayFromZero);

                            // A discount that rounds to 0.00 on the _val side is not written.
                            if (_TMP_regul_ialt != 0.00M)
                            {
                                SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                                _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                                _tmpsyskl1.Company = GlobalVar.ActiveId;
                                _tmpsyskl1.LineNo = i;
                                _tmpsyskl1.Dato = VBogfDato;
                                _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                                _tmpsyskl1.doc_type = _bilagsTypeOut;
                                _tmpsyskl1.DType = "Finans";
                                _tmpsyskl1.DKontoNr = vkto;
                                _tmpsyskl1.Tekst = "Slutrabat" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                // The line's MomsKode stays empty, although MomsRV and MomsVAL
                                // carry the VAT reduction.
                                _tmpsyskl1.MomsKode = "";

                                // On an invoice this is positive, a debit against the negative
                                // revenue. On a credit note it is negative: for example, 45.00
                                // becomes -45.00.
                                _tmpsyskl1.BelobRV = _TMP_regul_ialt_rv * _slut_rab_fortegn;
                                _tmpsyskl1.BelobVAL = _TMP_regul_ialt * _slut_rab_fortegn;

                                _tmpsyskl1.MType = "";
                                _tmpsyskl1.Mkonto = "";

                                // This carries the dimension from the last group handled above,
                                // not a line's dimension.
                                _tmpsyskl1.Dim = old_dim_nr_2;

                                _tmpsyskl1.MomsRV = _TMP_regul_moms_rv * _slut_rab_fortegn;
                                _tmpsyskl1.MomsVAL = _TMP_regul_moms * _slut_rab_fortegn;

                                _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                                _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                                _tmpsyskl1.cdate = DateTime.Now;

                                _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                all_sys_kladde_lines_1.Add(_tmpsyskl1);

                                i = i + 1;
                            }
                        }

                        decimal _tmp_fak_moms = new decimal();
                        // The head's MomsRV and Moms are parsed as elsewhere, so null counts as 0.
                        decimal.TryParse(_list_fak_head_book[0].MomsRV.ToString(), out _tmp_fak_moms);

                        decimal _tmp_fak_moms_val = new decimal();
                        decimal.TryParse(_list_fak_head_book[0].Moms.ToString(), out _tmp_fak_moms_val);

                        // The head's VAT in the system currency decides which branch runs. A
                        // non-zero amount is posted to the VAT account, and a zero amount may
                        // still produce an offset pair (see the else branch).
                        if (_tmp_fak_moms != new decimal(0.00))
                        {
                            if(show_loader)
                                _runWaitForm.settext1("Tilføjer moms i systemkladden..");

                            _just_moms_post = true;

                            _tmptable.Clear();
                            string _TMP_VBogfMomsKto = "";

                            _vat_tax_code_tmp = new DataTable("tax_code_tmp");
                            // new_tax_code is reset and parsed again. From here on it holds the
                            // head's code as given, not the checked value used on stock
                            // transactions.
                            new_tax_code = 0;

                            // A tax code is used only if the temporary head table has a tax_code
                            // column. Otherwise the standard VAT account for the head's currency
                            // is used.
                            if (GlobalFunctionsFunc.ContainColumn("tax_code", _tmpFAKHVD))
                            {
                                int.TryParse(_list_fak_head_book[0].tax_code.ToString(), out new_tax_code);
                                if (new_tax_code > 0)
                                {
                                    //Tjek om tax code har fastsat moms nr på vat konto 
                                    bool use_tax_code_vat_post = false;

                                    _vat_tax_code_tmp = db_tax_code_func.get_tax_code_by_id(new_tax_code, da);
                                    // old_kto_nr_2 is reused as a scratch variable for the VAT
                                    // account read from the tax code row.
                                    if (_vat_tax_code_tmp.Rows.Count == 1)
                                        old_kto_nr_2 = _vat_tax_code_tmp.Rows[0]["vat_account"].ToString();

                                    // A tax code with its own VAT account overrides the standard
                                    // one.
                                    if (old_kto_nr_2 == "")
                                        use_tax_code_vat_post = false;
                                    else if (old_kto_nr_2 != "")
                                        use_tax_code_vat_post = true;

                                    // When the tax code names an account, it is looked up. A
                                    // missing one falls back to VBogfFejlsted with a note.
                                    if (use_tax_code_vat_post)
                                    {
                                        //Tjek om den findes i databasen
                                        DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                        if (foundAuthors0.Length != 0)
                                        {
                                            _TMP_VBogfMomsKto = old_kto_nr_2;
                                        }
                                        else
                                        {
                                            _TMP_VBogfMomsKto = VBogfFejlsted;
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + old_kto_nr_2 + " skulle bruges!\n";
                                        }
                                    }

                                    if (!use_tax_code_vat_post)
                                    {
                                        //Brug fastsat momskonto fra standard moms kode
                                        _tmptable = db_VAT_accounts_func.get_VAT_account(_list_fak_head_book[0].StdMomsKtoNr.Value, _list_fak_head_book[0].Valuta, da);
                                        // Rows[0] requires the standard VAT account to exist for
                                        // this currency. Without it, an exception reaches the
                                        // outer catch and the method returns false.
                                        old_kto_nr_2 = _tmptable.Rows[0]["UdgåendeFinansNr"].ToString();

                                        DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                        if (foundAuthors0.Length != 0)
                                        {
                                            _TMP_VBogfMomsKto = old_kto_nr_2;
                                        }
                                        else
                                        {
                                            // Here the fallback to VBogfFejlsted adds no note to
                                            // _error_accont_used.
                                            _TMP_VBogfMomsKto = VBogfFejlsted;
                                        }
                                    }
                                }
                                else
                                {
                                    //Brug fastsat momskonto fra standard moms kode
                                    _tmptable = db_VAT_accounts_func.get_VAT_account(_list_fak_head_book[0].StdMomsKtoNr.Value, _list_fak_head_book[0].Valuta, da);
                                    // No tax code on the head. The standard VAT account for the
                                    // head's currency is used, read from UdgåendeFinansNr.
                                    old_kto_nr_2 = _tmptable.Rows[0]["UdgåendeFinansNr"].ToString();

                                    DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                    if (foundAuthors0.Length != 0)
                                    {
                                        _TMP_VBogfMomsKto = old_kto_nr_2;
                                    }
                                    else
                                    {
                                        _TMP_VBogfMomsKto = VBogfFejlsted;
                                    }
                                }
                            }
                            else
                            {
                                //Brug fastsat momskonto fra standard moms kode
                                _tmptable = db_VAT_accounts_func.get_VAT_account(_list_fak_head_book[0].StdMomsKtoNr.Value, _list_fak_head_book[0].Valuta, da);
                                // The temporary head has no tax_code column, so the standard VAT
                                // account is used in the same way.
                                old_kto_nr_2 = _tmptable.Rows[0]["UdgåendeFinansNr"].ToString();

                                DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                if (foundAuthors0.Length != 0)
                                {
                                    _TMP_VBogfMomsKto = old_kto_nr_2;
                                }
                                else
                                {
                                    _TMP_VBogfMomsKto = VBogfFejlsted;
                                }
                            }

                            decimal _tmp_fak_moms_rv1 = new decimal(0.00);
                            decimal _tmp_fak_moms_val1 = new decimal(0.00);

                            // The VAT line is the negative of the head's VAT, matching the credit
                            // side of revenue.
                            _tmp_fak_moms_val1 = _tmp_fak_moms_val * -1;
                            // For example, a head with Moms 25.00 and MomsRV 250.00 gives a VAT
                            // line of -25.00 and -250.00.
                            _tmp_fak_moms_rv1 = _tmp_fak_moms * -1; 

                            SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                            _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                            _tmpsyskl1.Company = GlobalVar.ActiveId;
                            _tmpsyskl1.LineNo = i;
                            _tmpsyskl1.Dato = VBogfDato;
                            _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                            _tmpsyskl1.doc_type = _bilagsTypeOut;
                            _tmpsyskl1.DType = "Finans";
                            _tmpsyskl1.DKontoNr = _TMP_VBogfMomsKto;
                            _tmpsyskl1.Tekst = "Moms" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                            // MomsKode marks this as the VAT line with the head's code. MomsRV and
                            // MomsVAL stay 0 because the amount itself is the VAT.
                            _tmpsyskl1.MomsKode = _list_fak_head_book[0].MomsKode.ToString();
                            _tmpsyskl1.BelobRV = _tmp_fak_moms_rv1;
                            _tmpsyskl1.BelobVAL = _tmp_fak_moms_val1;
                            _tmpsyskl1.MType = "";
                            _tmpsyskl1.Mkonto = "";
                            // VAT lines use the customer's dimension, not any line dimension.
                            _tmpsyskl1.Dim = VBogfDebIACode;
                            _tmpsyskl1.MomsRV = 0.00M;
                            _tmpsyskl1.MomsVAL = 0.00M;
                            // The VAT line is stored in the system currency at its own rate, not
                            // in the invoice currency.
                            _tmpsyskl1.Valuta = GlobalVar.ActiveStdValuta;
                            // The rate of the system currency is looked up on the shared adapter
                            // and cast from its return value.
                            _tmpsyskl1.Kurs = (decimal)Landaro.DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                            _tmpsyskl1.cdate = DateTime.Now;

                            _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                            all_sys_kladde_lines_1.Add(_tmpsyskl1);

                            i = i + 1;
                        }
                        else
                        {
                            // Zero VAT on the head. No VAT line is written unless the tax code
                            // supports an offset pair.
                            _just_moms_post = false;

                            if (show_loader)
                                _runWaitForm.settext1("Tilføjer moms i systemkladden..");

                            _tmptable.Clear();

                            bool use_tax_code_vat_post = false;
                            // The offset pair needs three things from the tax code: a positive
                            // vat_rate, a vat_account and a vat_import_offset_account.
                            decimal _TMP_VBogfMomsKtoPros = new decimal(0.00);

                            string _TMP_VBogfDestinationVatKto = "";
                            string _TMP_VBogfImportVatKto = "";

                            _vat_tax_code_tmp = new DataTable("tax_code_tmp");
                            new_tax_code = 0;

                            if (GlobalFunctionsFunc.ContainColumn("tax_code", _tmpFAKHVD))
                            {
                                int.TryParse(_list_fak_head_book[0].tax_code.ToString(), out new_tax_code);

                                if (new_tax_code > 0)
                                {
                                    //Tjek om tax code har fastsat moms nr på vat konto
                                    _vat_tax_code_tmp = db_tax_code_func.get_tax_code_by_id(new_tax_code, da);

                                    _TMP_VBogfMomsKtoPros = new decimal(0.00);

                                    // A missing or duplicate tax code row leaves the rate at 0,
                                    // which rules out the offset pair.
                                    if (_vat_tax_code_tmp.Rows.Count == 1)
                                        decimal.TryParse(_vat_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out _TMP_VBogfMomsKtoPros);
                                    else
                                        _TMP_VBogfMomsKtoPros = new decimal(0.00);

                                    _TMP_VBogfImportVatKto = "";

                                    // Rows[0] is read only when the tax code was found once.
                                    if (_vat_tax_code_tmp.Rows.Count == 1 && !(_vat_tax_code_tmp.Rows[0]["vat_import_offset_account"] == DBNull.Value))
                                        _TMP_VBogfImportVatKto = _vat_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                    if (_vat_tax_code_tmp.Rows.Count == 1)
                                        old_kto_nr_2 = _vat_tax_code_tmp.Rows[0]["vat_account"].ToString();

                                    // All three conditions must hold for the offset pair.
                                    // Otherwise nothing is posted for VAT.
                                    if (_TMP_VBogfMomsKtoPros > new decimal(0.00) && old_kto_nr_2 != "" && _TMP_VBogfImportVatKto != "")
                                    {
                                        //Tjek om den findes i databasen
                                        DataRow[] foundAuthors0 = all_finance_accounts.Select("KontoNr='" + old_kto_nr_2 + "'");

                                        if (foundAuthors0.Length != 0)
                                        {
                                            _TMP_VBogfDestinationVatKto = old_kto_nr_2;
                                        }
                                        else
                                        {
                                            _TMP_VBogfDestinationVatKto = VBogfFejlsted;
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + old_kto_nr_2 + " skulle bruges!\n";
                                        }

                                        //Tjek om den findes i databasen
                                        DataRow[] foundAuthors1 = all_finance_accounts.Select("KontoNr='" + _TMP_VBogfImportVatKto + "'");
                                        if (foundAuthors1.Length == 0)
                                        {
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _TMP_VBogfImportVatKto + " skulle bruges!\n";
                                            _TMP_VBogfImportVatKto = VBogfFejlsted;
                                        }

                                        use_tax_code_vat_post = true;
                                    }
                                }
                            }

                            // Both accounts are set by now. This repeats the earlier test before
                            // the pair is built.
                            if (use_tax_code_vat_post && _TMP_VBogfMomsKtoPros > new decimal(0.00) && _TMP_VBogfDestinationVatKto != "" && _TMP_VBogfImportVatKto != "")
                            {
                                decimal _tmp_val_amount = new decimal(0.00);
                                decimal _tmp_rv_amount = new decimal(0.00);

                                List<sales_head_data> tmp_fak_head_list_book_offset = new List<sales_head_data>();
                                // A copy of the head with the tax code's rate, so the offset VAT
                                // can be computed without changing the head being booked.
                                tmp_fak_head_list_book_offset = list_converter.make_sales_head_data_list_from_list(_list_fak_head_book);

                                //Ret moms pct 
                                tmp_fak_head_list_book_offset[0].MomsPct = _TMP_VBogfMomsKtoPros;

                                bool _correct_moms_calc = false;
                                // The copy's Moms and MomsRV are read after this call and used for
                                // the pair. The returned flag is kept in _correct_moms_calc.
                                _correct_moms_calc = calc_head_totals_vat_with_offset_account(ref tmp_fak_head_list_book_offset, _list_fak_line_book);

                                // .Value throws if the copy's Moms or MomsRV is null after the
                                // calculation.
                                _tmp_val_amount = tmp_fak_head_list_book_offset[0].Moms.Value * -1;
                                _tmp_rv_amount = tmp_fak_head_list_book_offset[0].MomsRV.Value * -1;

                                SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                                _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                                _tmpsyskl1.Company = GlobalVar.ActiveId;
                                _tmpsyskl1.LineNo = i;
                                _tmpsyskl1.Dato = VBogfDato;
                                _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                                _tmpsyskl1.doc_type = _bilagsTypeOut;
                                _tmpsyskl1.DType = "Finans";
                                _tmpsyskl1.DKontoNr = _TMP_VBogfDestinationVatKto;
                                // Both lines share the text with a leading #, which sets them
                                // apart from the ordinary VAT line.
                                _tmpsyskl1.Tekst = "# Moms" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                _tmpsyskl1.MomsKode = tmp_fak_head_list_book_offset[0].MomsKode.ToString();
                                _tmpsyskl1.BelobRV = _tmp_rv_amount;
                                _tmpsyskl1.BelobVAL = _tmp_val_amount;
                                _tmpsyskl1.MType = "";
                                _tmpsyskl1.Mkonto = "";
                                _tmpsyskl1.Dim = VBogfDebIACode;
                                _tmpsyskl1.MomsRV = 0.00M;
                                _tmpsyskl1.MomsVAL = 0.00M;
                                _tmpsyskl1.Valuta = GlobalVar.ActiveStdValuta;
                                _tmpsyskl1.Kurs = (decimal)Landaro.DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                _tmpsyskl1.cdate = DateTime.Now;

                                _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                all_sys_kladde_lines_1.Add(_tmpsyskl1);

                                i = i + 1;

                                // The second line posts the opposite amount to the import offset
                                // account, so the pair sums to zero. For example, -25.00 goes to
                                // the VAT account and +25.00 to the offset account.
                                SystemKladdeSales _tmpsyskl1_ = new SystemKladdeSales();

                                _tmpsyskl1_.UserId = GlobalVar._CurrentUserId;
                                _tmpsyskl1_.Company = GlobalVar.ActiveId;
                                _tmpsyskl1_.LineNo = i;
                                // The date is taken from the copy of the head rather than from
                                // VBogfDato.
                                _tmpsyskl1_.Dato = tmp_fak_head_list_book_offset[0].BilagsDato.Value;
                                _tmpsyskl1_.BilagsNr = _bogf_bilagsNr;
                                _tmpsyskl1_.doc_type = _bilagsTypeOut;
                                _tmpsyskl1_.DType = "Finans";
                                _tmpsyskl1_.DKontoNr = _TMP_VBogfImportVatKto;
                                _tmpsyskl1_.Tekst = "# Moms" + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                                _tmpsyskl1_.MomsKode = tmp_fak_head_list_book_offset[0].MomsKode.ToString();
                                _tmpsyskl1_.BelobRV = (_tmp_rv_amount * -1);
                                _tmpsyskl1_.BelobVAL = (_tmp_val_amount * -1);
                                _tmpsyskl1_.MType = "";
                                _tmpsyskl1_.Mkonto = "";
                                _tmpsyskl1_.Dim = VBogfDebIACode;
                                _tmpsyskl1_.MomsRV = 0.00M;
                                _tmpsyskl1_.MomsVAL = 0.00M;
                                _tmpsyskl1_.Valuta = GlobalVar.ActiveStdValuta;
                                _tmpsyskl1_.Kurs = (decimal)Landaro.DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                _tmpsyskl1_.cdate = DateTime.Now;

                                _tmpsyskl1_.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                                all_sys_kladde_lines_1.Add(_tmpsyskl1_);

                                i = i + 1;
                            }
                        }

                        // The customer post carries the invoice total and VAT as stored on the
                        // head. No debtor line is written when the head has no customer number.
                        if (VBogfDebKonto != "")
                        {
                            if (show_loader)
                                _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");

                            SystemKladdeSales _tmpsyskl1 = new SystemKladdeSales();

                            _tmpsyskl1.UserId = GlobalVar._CurrentUserId;
                            _tmpsyskl1.Company = GlobalVar.ActiveId;
                            _tmpsyskl1.LineNo = i;
                            _tmpsyskl1.Dato = VBogfDato;
                            _tmpsyskl1.BilagsNr = _bogf_bilagsNr;
                            _tmpsyskl1.doc_type = _bilagsTypeOut;
                            // DType Debitor marks the customer line. Every other line in this
                            // method is Finans.
                            _tmpsyskl1.DType = "Debitor";
                            _tmpsyskl1.DKontoNr = VBogfDebKonto;
                            _tmpsyskl1.Tekst = kst + " (D:" + VBogfDebKonto + " N:" + VBogfDebKonto_Navn + ")";
                            _tmpsyskl1.MomsKode = _list_fak_head_book[0].MomsKode.ToString();
                            // The head's totals are taken as they are, positive for an invoice and
                            // negative for a credit note. This line balances the revenue and VAT
                            // lines.
                            _tmpsyskl1.BelobRV = _list_fak_head_book[0].IaltRV;
                            _tmpsyskl1.BelobVAL = _list_fak_head_book[0].Ialt;
                            _tmpsyskl1.MType = "";
                            _tmpsyskl1.Mkonto = "";
                            _tmpsyskl1.Dim = VBogfDebIACode;
                            // The debtor line also carries the head's VAT amounts and code.
                            _tmpsyskl1.MomsRV = _list_fak_head_book[0].MomsRV;
                            _tmpsyskl1.MomsVAL = _list_fak_head_book[0].Moms;
                            _tmpsyskl1.Valuta = _list_fak_head_book[0].Valuta;
                            _tmpsyskl1.Kurs = (decimal)_list_fak_head_book[0].Kurs;

                            _tmpsyskl1.cdate = DateTime.Now;

                            _tmpsyskl1.tax_code = _list_fak_head_book[0].tax_code.HasValue ? _list_fak_head_book[0].tax_code.Value : 0;

                            all_sys_kladde_lines_1.Add(_tmpsyskl1);

                            i = i + 1;
                        }

                        //Check poster
                        if (Landaro.Utilities.list_converter.check_system_kladde_sales(all_sys_kladde_lines_1, ref error_msg))
                        {
                            // error_msg is only ever appended to, so text passed in by the caller
                            // also stops the booking here.
                            if (error_msg == "")
                            {
                                if (show_loader)
                                {
                                    // The wait form is closed before booking and opened again only
                                    // for the stock transactions.
                                    _runWaitForm.CloseWaitForm(10);
                                    _runWaitForm.Dispose();
                                }

                                // Lists that book_system_kladde_sales fills by reference with the
                                // finance and debtor posts to write.
                                List<finance_transaction> fin_posts_all_tmp = new List<finance_transaction>();
                                List<debtor_transaction> deb_posts_all_tmp = new List<debtor_transaction>();

                                // This converts the journal into finance and debtor posts in
                                // memory and returns act and Alfa. These tag everything created
                                // below and link it to this booking.
                                if (book_system_kladde_sales(all_sys_kladde_lines_1, ref fin_posts_all_tmp, ref deb_posts_all_tmp, "F", _list_fak_head_book[0].ForfaldsDato.Value, 0, out act, out Alfa, VBogfMoRate, "", annex_no, CreatedFromId, show_loader, VBogfDebKonto_Navn, ref _error_accont_used, da) == true)
                                {
                                    //udføre booking 
                                    SqlTracking.StartTrackingOpen();

                                    // _gemfakhvd carries success through each step of the
                                    // transaction, and each step runs only while it is true.
                                    // Change_serie_no records that a rollback has already run.
                                    bool _gemfakhvd = true;
                                    bool Change_serie_no = false;
                                    try
                                    {
                                        // The voucher number is drawn only after the journal is
                                        // accepted and is stamped on every post. A rollback also
                                        // undoes this number.
                                        _bogf_bilagsNr = NummerSerie_Next_No_TA(_nummer_serie, "Salg");
                                        foreach (finance_transaction FiPost in fin_posts_all_tmp)
                                        {
                                            // Every finance post gets the new voucher number
                                            // before it is created. The first failure stops the
                                            // loop.
                                            FiPost.BilagsNr = _bogf_bilagsNr;

                                            if (!db_finance_poster_func.create_finance_transaction(FiPost))
                                            {
                                                _gemfakhvd = false;
                                                break;
                                            }
                                        }

                                        if (_gemfakhvd)
                                        {
                                            foreach (debtor_transaction DeFIPost in deb_posts_all_tmp)
                                            {
                                                DeFIPost.BilagsNr = _bogf_bilagsNr;

                                                if (!db_debitorpost_func.create_debitor_transaction(DeFIPost))
                                                {
                                                    _gemfakhvd = false;
                                                    break;
                                                }
                                            }
                                        }

                                        //Kør den egentlige lagerpost booking !
                                        if (_gemfakhvd)
                                        {
                                            // Stock posts are written only after the finance and
                                            // debtor posts succeed. The first failure stops the
                                            // loop and leads to rollback.
                                            if (LagerPoster != null)
                                            {
                                                if (LagerPoster.Count() > 0)
                                                {
                                                    if (show_loader)
                                                    {
                                                        // A new wait form is created here because the
                                                        // earlier one was closed and disposed.
                                                        _runWaitForm = new CWaitFormSmall();
                                                        _runWaitForm.Show();
                                                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                                                    }

                                                    int a_copy = 0;

                                                    foreach (InvenTransactions tempVarianter in LagerPoster)
                                                    {
                                                        Inven_trans_line_status _temp_trans_status = new Inven_trans_line_status();

                                                        // line_status is set on every transaction built in
                                                        // the first pass, so .Value is present.
                                                        _temp_trans_status = (Inven_trans_line_status)tempVarianter.line_status.Value;

                                                        // Only open transactions get the booking tag and
                                                        // voucher number. The others keep the values already
                                                        // set on them.
                                                        if (_temp_trans_status == Inven_trans_line_status.Open)
                                                        {
                                                            tempVarianter.trans_akt = act;
                                                            tempVarianter.annex_no = _bogf_bilagsNr;
                                                        }

                                                        a_copy = (int)a_copy + 1;
                                                        if (show_loader)
                                                            _runWaitForm.settext1("Opdatere lagerpost  - [ Behandler Linje " + a_copy + "/" + LagerPoster.Count() + "].."); 

                                                        // An id other than 0 means an existing transaction
                                                        // fetched by identification_id, which is updated.
                                                        // New ones are created.
                                                        if (tempVarianter.id != 0)
                                                        {
                                                            if (!db_inven_transactions_func.update_inven_transaction(tempVarianter))
                                                            {
                                                                _gemfakhvd = false;
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!db_inven_transactions_func.create_inven_transaction(tempVarianter))
                                                            {
                                                                _gemfakhvd = false;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    if (show_loader)
                                                    {
                                                        _runWaitForm.CloseWaitForm(10);
                                                        _runWaitForm.Dispose();
                                                    }
                                                }
                                            }
                                        }

                                        //Kun hvis alt før er korekt 
                                        if (_gemfakhvd)
                                        {
                                            //Opret faktura
                                            _gemfakhvd = false;

                                            // The archived head is built in a separate list by
                                            // make_sales_head_data_list_from_list. The document
                                            // lookup later reads BilagsNr and id from
                                            // _list_fak_head_book.
                                            List<sales_head_data> temp_to_employ_fak_head = new List<sales_head_data>();
                                            temp_to_employ_fak_head = list_converter.make_sales_head_data_list_from_list(_list_fak_head_book);

                                            //ret nummer og status 
                                            temp_to_employ_fak_head[0].BilagsNr = _bogf_bilagsNr;
                                            // The archived head gets the real voucher number, the
                                            // booked status 5, the invoice's document type 4 (an
                                            // order or offer booked is an invoice; a credit note
                                            // is told by its sign) and the original order number
                                            // in OrdreNr.
                                            temp_to_employ_fak_head[0].OrdreStatus = "Bogført faktura";
                                            temp_to_employ_fak_head[0].OrdreStatus_id = 5;
                                            temp_to_employ_fak_head[0].BilagsType = 4;
                                            temp_to_employ_fak_head[0].FIK_ID = "";

                                            // annex_no is already an int, so Convert.ToInt32
                                            // simply returns it.
                                            temp_to_employ_fak_head[0].OrdreNr = Convert.ToInt32(annex_no);

                                            //Opdater moms i hovede
                                            _gemfakhvd = true;

                                            // VAT on the archived head is recalculated from the
                                            // booked lines, so a partial delivery shows only what
                                            // was invoiced.
                                            if (_gemfakhvd)
                                                _gemfakhvd = calc_head_totals_tax_to_subtotal(ref temp_to_employ_fak_head, _list_fak_line_book);

                                            //Udfyld FIK nr
                                            if (_gemfakhvd)
                                            {
                                                // _FIK_Type -1 and empty strings are the values left
                                                // when no payment reference is built.
                                                int _FIK_Type = -1;
                                                string _FIK_Account = "";
                                                string _FIK_Bilagsnr = "";
                                                string _FIK_ID = "";

                                                try
                                                {
                                                    _gemfakhvd = false;

                                                    if (temp_to_employ_fak_head[0].FakKundeNr != "")
                                                    {
                                                        DataTable dt_debitor = new DataTable();
                                                        dt_debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(temp_to_employ_fak_head[0].FakKundeNr, da);

                                                        // A payment reference is built only when the
                                                        // customer exists once and has a payment type.
                                                        // Otherwise FIK_ID stays empty. A payment type that
                                                        // is not a number throws and fails the booking.
                                                        if (dt_debitor.Rows.Count == 1)
                                                        {
                                                            if (dt_debitor.Rows[0]["IndBetalingsId"].ToString() != "")
                                                            {
                                                                // int.Parse throws for a non-numeric IndBetalingsId.
                                                                // The catch below turns that into a failed booking.
                                                                _FIK_Type = int.Parse(dt_debitor.Rows[0]["IndBetalingsId"].ToString());
                                                                _FIK_Account = temp_to_employ_fak_head[0].FakKundeNr;
                                                                _FIK_Bilagsnr = _bogf_bilagsNr.ToString();
                                                                // The payment reference is built from the payment
                                                                // type, the customer number and the new voucher
                                                                // number as text.
                                                                _FIK_ID = GlobalFunctionsFunc.get_payment_method_values(_FIK_Type, _FIK_Account, _FIK_Bilagsnr, da);
                                                            }
                                                            temp_to_employ_fak_head[0].FIK_ID = _FIK_ID;
                                                        }
                                                    }

                                                    _gemfakhvd = true;
                                                }
                                                catch
                                                {
                                                    _gemfakhvd = false;
                                                }
                                            }

                                            if (_gemfakhvd)
                                            {
                                                // Reset so the ref value is 0 when the head cannot
                                                // be created.
                                                FakHvd_id = 0;

                                                // The head is created with act and Alfa, which links
                                                // it to the posts.
                                                if (db_salgsbilag_func.create_fakhvd(temp_to_employ_fak_head[0], act, Alfa.ToString()))
                                                {
                                                    // The new head's identity is read on the same
                                                    // connection. If no id comes back, the lines cannot
                                                    // be linked and the booking fails.
                                                    string _vIde_FakHvd = get_identity_from_table_WOC("FAKHVD", cn);
                                                    int.TryParse(_vIde_FakHvd, out FakHvd_id);

                                                    if (FakHvd_id > 0)
                                                    {
                                                        // i is reused as a counter of archived lines.
                                                        i = 0;
                                                        //flyt alle faktura linier
                                                        for (int a = 0; a < _list_fak_line_book.Count(); a++)
                                                        {
                                                            if (show_loader)
                                                                _runWaitForm.settext1("Arkivere linjer - [ Behandler Linje " + (a + 1) + "/" + _list_fak_line_book.Count() + "].."); 

                                                            i = i + 1;

                                                            //Lav bilagsnr til line
                                                            _list_fak_line_book[a].BilagsNr = _bogf_bilagsNr;

                                                            decimal _temp_afgiftprenhed = new decimal();

                                                            //get afgiftspris pr. enhed!
                                                            if(_list_fak_line_book[a].AfgiftPrEnhedRV != null)
                                                                decimal.TryParse(_list_fak_line_book[a].AfgiftPrEnhedRV.ToString(), out _temp_afgiftprenhed);

                                                            // A per-unit excise amount adds a note to the
                                                            // description. An existing note with the same amount
                                                            // is left alone, and one with another amount is
                                                            // replaced. For example, 2.50 adds "Punktafgift på
                                                            // vare: 2.5" on a new line.
                                                            if(_temp_afgiftprenhed > 0)
                                                            {
                                                                string att_str_punkt_afgift = "Punktafgift på vare: ";
                                                                string old_beskrivelse = _list_fak_line_book[a].Betegnelse;
                                                                int index = 0;

                                                                // There are three cases. With no note yet, the note
                                                                // is appended. With the same amount already noted,
                                                                // nothing is added. With another amount, the old
                                                                // note is cut off from its last preceding line break
                                                                // and the new one is appended.
                                                                if(old_beskrivelse.Contains(att_str_punkt_afgift))
                                                                {
                                                                    if(old_beskrivelse.Contains(att_str_punkt_afgift + _temp_afgiftprenhed))
                                                                    {
                                                                        att_str_punkt_afgift = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        // If the note is found but not after a line break,
                                                                        // index is -1 and the text is kept whole, so the new
                                                                        // note is appended after the old one.
                                                                        index = old_beskrivelse.LastIndexOf(Environment.NewLine + att_str_punkt_afgift);

                                                                        if (index >= 0)
                                                                            old_beskrivelse = old_beskrivelse.Substring(0, index);

                                                                        att_str_punkt_afgift = att_str_punkt_afgift + _temp_afgiftprenhed.ToString();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    att_str_punkt_afgift = att_str_punkt_afgift + _temp_afgiftprenhed.ToString();
                                                                }

                                                                // Trailing line breaks are trimmed before
                                                                // Environment.NewLine and the note are appended.
                                                                // When the same amount is already noted, the note
                                                                // part is empty and only a line break is added.
                                                                _list_fak_line_book[a].Betegnelse = old_beskrivelse.TrimEnd('\n').TrimEnd('\r') + Environment.NewLine + att_str_punkt_afgift;
                                                            }

                                                            //came_from
                                                            string att_str = "|SO";

                                                            if (_list_fak_line_book[a].came_from.Length <= (20 - att_str.Length))
                                                                att_str = _list_fak_line_book[a].came_from + att_str;
                                                            else
                                                                att_str = "." + _list_fak_line_book[a].came_from.Substring(att_str.Length+1, _list_fak_line_book[a].came_from.Length - (att_str.Length+1)) + att_str;
                                                            _list_fak_line_book[a].came_from = att_str;
                                                            // c_date is set to the time the line is archived.
                                                            _list_fak_line_book[a].c_date = DateTime.Now;

                                                            _list_fak_line_book[a].FakHvd_id = FakHvd_id;

                                                            // The first line that fails to archive stops the
                                                            // loop and rolls back the whole booking.
                                                            if (!db_salgsbilag_func.create_faklin(_list_fak_line_book[a], act, Alfa.ToString()))
                                                            {
                                                                _gemfakhvd = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _gemfakhvd = false;
                                                    }
                                                }
                                                else
                                                {
                                                    _gemfakhvd = false;
                                                }
                                            }
                                        }

                                        if (_gemfakhvd)
                                        {
                                            try
                                            {
                                                _gemfakhvd = false;
                                                if (show_loader)
                                                    _runWaitForm.settext1("Arkivere dokumenter - [ Til arkiv ]..");

                                                // Documents are found by the head's old temporary id
                                                // and moved to the sales archive under the new
                                                // voucher number and head id.
                                                string OldValue = _list_fak_head_book[0].id.ToString();

                                                //Ret Dokumenternes kald til Nye værdier Fakturaer DocHvd_id
                                                string _vDebKonto = _list_fak_head_book[0].FakKundeNr;

                                                // _vBilagsnr is read from _list_fak_head_book, the
                                                // head as it came in; the voucher number drawn in
                                                // this transaction was set on the copy in
                                                // temp_to_employ_fak_head.
                                                string _vBilagsnr = _list_fak_head_book[0].BilagsNr.ToString();
                                                DataTable _tmptable1 = new DataTable();

                                                DocumentFromModule vf1 = DocumentFromModule.Sales;
                                                DocumentFromSubModule vf2 = DocumentFromSubModule.Invoice;
                                                DocumentFromSubModule vf3 = DocumentFromSubModule.Sales_Archive;

                                                // Documents are selected by customer number, the
                                                // Sales module, the Invoice submodule and that
                                                // number.
                                                _tmptable1 = db_documents_func.get_documents(_vDebKonto, (int)vf1, (int)vf2, _vBilagsnr, da);

                                                if (_tmptable1.Rows.Count > 0)
                                                {
                                                    // Reuses i as the loop index. Journal numbering is
                                                    // finished by this point.
                                                    for (i = 0; i < _tmptable1.Rows.Count; i++)
                                                    {
                                                        // Each document is moved to the Sales_Archive
                                                        // submodule and linked to the new voucher number,
                                                        // then written by DocumentId.
                                                        _tmptable1.Rows[i]["FromSubModule"] = (int)vf3;
                                                        _tmptable1.Rows[i]["FromLinkId"] = _bogf_bilagsNr;
                                                        _tmptable1.AcceptChanges();

                                                        help_var = DbFunctionsAll.DoUpdateTA(_tmptable1, i, 1, true, "DocumentId", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    }
                                                }

                                                DataTable _tmptable2 = new DataTable();
                                                // History rows are found by the old temporary head
                                                // id and repointed to the new head id FakHvd_id.
                                                _tmptable2 = db_documents_func.get_documents_history(0, OldValue,da);

                                                if (_tmptable2.Rows.Count > 0)
                                                {
                                                    for (i = 0; i < _tmptable2.Rows.Count; i++)
                                                    {
                                                        _tmptable2.Rows[i]["DocHistory_Id"] = FakHvd_id;
                                                        _tmptable2.AcceptChanges();

                                                        help_var = DbFunctionsAll.DoUpdateTA(_tmptable2, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    }
                                                }

                                                _gemfakhvd = true;
                                            }
                                            catch
                                            {
                                                _gemfakhvd = false;
                                            }
                                        }

                                        if (_gemfakhvd)
                                        {
                                            // Without the batch and serial module licence nothing
                                            // is written here. The rows collected in the first
                                            // pass are empty in that case, because collection uses
                                            // the same check.
                                            if (LicenseUtils.ModBatchSerie)
                                            {
                                                // Batch and serial rows collected in the first pass
                                                // are written only now. At this point the booking
                                                // tag, head id and final voucher number are known.
                                                if (_tmpbatchserie.Rows.Count > 0 || _tmpinvserie.Rows.Count > 0)
                                                {
                                                    try
                                                    {
                                                        _gemfakhvd = false;
                                                        if (show_loader)
                                                            _runWaitForm.settext1("Batch- og Serie- nummer - [ running ]..");

                                                        if (_tmpbatchserie.Rows.Count > 0)
                                                        {
                                                            for (i = 0; i < _tmpbatchserie.Rows.Count; i++)
                                                            {
                                                                // act, the new head id and the final voucher number
                                                                // replace the placeholders set in the first pass
                                                                // before each row is inserted.
                                                                _tmpbatchserie.Rows[i]["trans_akt"] = (long)act;
                                                                _tmpbatchserie.Rows[i]["invoice_id"] = FakHvd_id;
                                                                _tmpbatchserie.Rows[i]["invoice_no"] = _bogf_bilagsNr;

                                                                _tmpbatchserie.AcceptChanges();
                                                                help_var = ToolLib.DbFunctionsAll.DoInsertTA(_tmpbatchserie, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            }
                                                        }

                                                        if (_tmpinvserie.Rows.Count > 0)
                                                        {
                                                            for (i = 0; i < _tmpinvserie.Rows.Count; i++)
                                                            {
                                                                // The imported purchase rows get trans_akt set to
                                                                // act and are updated by id. Later bookings that
                                                                // check trans_akt then skip them.
                                                                _tmpinvserie.Rows[i]["trans_akt"] = (long)act;

                                                                _tmpinvserie.AcceptChanges();
                                                                help_var = DbFunctionsAll.DoUpdateTA(_tmpinvserie, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            }
                                                        }

                                                        _gemfakhvd = true;
                                                    }
                                                    catch
                                                    {
                                                        _gemfakhvd = false;
                                                    }
                                                }
                                            }
                                        }

                                        // A full invoice removes the whole temporary order. A
                                        // shipment note reduces it instead.
                                        if (_InvoiceMethod == InvoiceMethod.Full)
                                        {
                                            //3. Slet ordren og alle linier
                                            if (show_loader)
                                                _runWaitForm.settext1("Sletter tmp faktura  - [ running ]..");

                                            // The delete runs only if everything before it
                                            // succeeded, and its result becomes the booking
                                            // result.
                                            if (_gemfakhvd)
                                                _gemfakhvd = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(FakHvd_tmp_id);
                                        }
                                        else if (_InvoiceMethod == InvoiceMethod.ShipmentNote)
                                        {
                                            if (_gemfakhvd)
                                            {
                                                if (show_loader)
                                                    _runWaitForm.settext1("Levernu antal - [ running ]..");

                                                try
                                                {
                                                    #region "Leverernu antal !!"
                                                    // Each booked line is matched to its original line
                                                    // by id. The original list is updated in memory
                                                    // before it is saved.
                                                    for (int a = 0; a < _list_fak_line_book.Count(); a++)
                                                    {
                                                        // Only lines that came from the order (id greater
                                                        // than 0) are matched to their original line.
                                                        if (_list_fak_line_book[a].id > 0)
                                                        {
                                                            for (int ff = 0; ff < _list_fak_line_orig.Count(); ff++)
                                                            {
                                                                if (_list_fak_line_orig[ff].id == _list_fak_line_book[a].id)
                                                                {
                                                                    // Lifted nullable arithmetic: a null FakAntal or
                                                                    // Antal makes the sum null. == on two decimal?
                                                                    // values is true only when both hold the same value
                                                                    // or both are null.
                                                                    decimal? _tmp_orig_ant = _list_fak_line_orig[ff].Antal;
                                                                    // A line is fully invoiced when the ordered quantity
                                                                    // equals the quantity already invoiced plus this
                                                                    // delivery. For example, 10 = 6 + 4, and the order
                                                                    // line is deleted. Otherwise the invoiced quantity
                                                                    // grows and the still-deliverable quantity becomes
                                                                    // 10 - 6 = 4.
                                                                    decimal? _tmp_orig_ant_ = (_list_fak_line_orig[ff].FakAntal + _list_fak_line_book[a].Antal);

                                                                    if (_tmp_orig_ant == _tmp_orig_ant_)
                                                                    {
                                                                        // The delete result is not checked, and the line is
                                                                        // removed from the list before the remaining order
                                                                        // is recalculated.
                                                                        bool sletlin = db_salgsbilag_func.delete_faklin_tmp_by_id(_list_fak_line_orig[ff].id);
                                                                        // RemoveAt inside the loop is followed by break, so
                                                                        // the index is not used again.
                                                                        _list_fak_line_orig.RemoveAt(ff);
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        // For example, ordered 12, already invoiced 3 and
                                                                        // delivered now 5. FlgseddelAntal grows by 5,
                                                                        // FakAntal becomes 8, LevAntal becomes 12 - 8 = 4
                                                                        // and RestAntal 0.
                                                                        _list_fak_line_orig[ff].FlgseddelAntal = _list_fak_line_orig[ff].FlgseddelAntal + _list_fak_line_book[a].Antal;
                                                                        _list_fak_line_orig[ff].FakAntal = _list_fak_line_orig[ff].FakAntal + _list_fak_line_book[a].Antal;
                                                                        _list_fak_line_orig[ff].LevAntal = _list_fak_line_orig[ff].Antal - _list_fak_line_orig[ff].FakAntal;
                                                                        _list_fak_line_orig[ff].RestAntal = 0.00M;
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    #endregion
                                                }
                                                catch
                                                {
                                                    _gemfakhvd = false;
                                                }

                                                //Ajourfør alle fakorder og orderlinier i faktura tmp
                                                if (_gemfakhvd)
                                                {
                                                    // If order lines remain, the order head and lines
                                                    // are recalculated and saved. If none remain, the
                                                    // whole temporary order is deleted.
                                                    if (_list_fak_line_orig.Count() > 0)
                                                    {
                                                        // The remaining order lines are recalculated with
                                                        // GlobalVar.round_decimals_to decimals, then the
                                                        // head totals. Each step runs only if the previous
                                                        // one returned true.
                                                        _gemfakhvd = calc_sales_lines(_list_fak_head_orig, _list_fak_line_orig, GlobalVar.round_decimals_to, false, false);

                                                        if (_gemfakhvd)
                                                            _gemfakhvd = calc_head_totals(_list_fak_head_orig, _list_fak_line_orig);

                                                        if (_gemfakhvd)
                                                            _gemfakhvd = Landaro.DAL.db_salgsbilag_func.update_fakhvd_tmp(_list_fak_head_orig[0]);

                                                        if (_gemfakhvd)
                                                        {
                                                            for (int aa = 0; aa < _list_fak_line_orig.Count(); aa++)
                                                            {
                                                                // Each remaining line is saved in turn. The first
                                                                // failure stops the loop and leads to rollback.
                                                                _gemfakhvd = Landaro.DAL.db_salgsbilag_func.update_faklin_tmp(_list_fak_line_orig[aa]);
                                                                if (!_gemfakhvd)
                                                                {
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // No lines remain, so the temporary order is removed
                                                        // by FakHvd_tmp_id, as after a full booking.
                                                        _gemfakhvd = Landaro.DAL.db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(FakHvd_tmp_id);
                                                    }
                                                }
                                            }
                                        }

                                        if (show_loader)
                                            _runWaitForm.settext1("Gemmer alt - [ running ]..");

                                        // A single commit or rollback covers the voucher number,
                                        // posts, stock, archive, documents, batch and serial rows,
                                        // and the order update.
                                        if (_gemfakhvd)
                                            SqlTracking.CommitTransAction();
                                        else
                                        {
                                            Change_serie_no = true;
                                            SqlTracking.RollBackTracking();
                                        }
                                    }
                                    catch
                                    {
                                        _gemfakhvd = false;
                                        // Avoids a second rollback if the exception came after the
                                        // rollback above.
                                        if (!Change_serie_no)
                                            SqlTracking.RollBackTracking();
                                    }
                                    // The transaction outcome becomes the method result. After a
                                    // rollback this is false.
                                    _runOK = _gemfakhvd;
                                }
                                else
                                {
                                    // book_system_kladde_sales returned false. No transaction was
                                    // started, so there is nothing to roll back.
                                    error_msg = error_msg + "BilagsNr " + annex_no + " har fejl i systemkladden\n\n";
                                    _runOK = false;
                                }
                            }
                            else
                            {
                                // The check returned true but error_msg is not empty, so nothing
                                // is booked and no further message is added.
                                _runOK = false;
                            }
                        }
                        else
                        {
                            //Gemmer Posterne i tables
                            try
                            {
                                // Clears the previously saved journal before the rejected lines
                                // are stored.
                                db_system_kladde_func.DeleteSysKladdeSales(da);

                                // The final journal is converted into rows of the journal table
                                // layout loaded at the start.
                                Landaro.Utilities.list_converter.insert_datatable_from_system_kladde_sales_list<SystemKladdeSales>(all_sys_kladde_lines_1, _tmpsyskladde);

                                if (_tmpsyskladde.Rows.Count > 0)
                                {
                                    // A separate tracked transaction stores the rejected journal.
                                    // It is committed even though the booking itself failed.
                                    SqlTracking.StartTrackingOpen();
                                    for (i = 0; i < _tmpsyskladde.Rows.Count; i++)
                                    {
                                        // Each row is inserted by DoInsertTA, and help_var
                                        // receives its result.
                                        help_var = DbFunctionsAll.DoInsertTA(_tmpsyskladde, i, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    SqlTracking.CommitTransAction();
                                }
                                else
                                {
                                    // An empty journal is reported and nothing is stored.
                                    error_msg = error_msg + "Systemkladde indeholder ingen poster! \n\n";
                                }
                            }
                            catch
                            {
                                error_msg = error_msg + "Systemkladde kunne ikke gemmes i database!! \n\n";
                                // A failure while storing rolls back the tracked transaction for
                                // the journal only.
                                SqlTracking.RollBackTracking();
                            }

                            // Storing the journal does not make the booking succeed. This branch
                            // returns false.
                            _runOK = false;
                        }
                    }
                    else
                    {
                        // The first pass failed, and its messages are already in error_msg.
                        _runOK = false;
                    }
                }
                else
                {
                    // Each failed precondition adds its own message, so several can be reported at
                    // once.
                    if (_list_fak_line_book.Count() <= 0)
                        error_msg = error_msg + "BilagsNr " + annex_no + " har ingen linjer\n\n";

                    if (_list_fak_head_book.Count() != 1)
                        error_msg = error_msg + "BilagsNr " + annex_no + " har intet hovede data\n\n";

                    if (VBogfFejlsted == "")
                        error_msg = error_msg + "BilagsNr " + annex_no + " har ingen fejlkonto\n\n";

                    _runOK = false;
                }
            }
            catch
            {
                // Any exception not handled further in, including those from missing rates, dates
                // or VAT accounts, ends here with false and no message.
                _runOK = false;
            }

            // Runs after success and failure alike when show_loader is set.
            if(show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            // Returns the document type decided by the invoice sign, even if the booking failed.
            _bilagsType = _bilagsTypeOut;

            // True only when the whole transaction was committed.
            return _runOK;
        }

    }
}
