/*
 * Turns one sales document into balancing sales journal lines. For temp documents it also builds
 * stock transaction rows and moves the document into the booked tables. A single method reads the
 * header and lines through the adapter and walks the lines in order. It branches on line type,
 * item type and stock code, filling in-memory collectors for revenue, line discount, cost of
 * goods, stock value and stock transactions. Text lines are the exception and go to the journal at
 * once. After the loop, and only while no line has failed, the collectors are summed per account
 * and dimension and appended under one shared line counter. Bottom discount, VAT and customer
 * lines follow. Tracked SQL work is then committed and the journal is rebooked or booked and
 * cleared. The wait form, the settings objects and GlobalVar are shared state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;

using ToolLib;
using SplashScreen;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts one sales document to the ledger. It reads the header and lines from either the
        /// booked tables (FakHvd_id) or the temp tables (FakHvd_tmp_id), collects revenue, line
        /// discount, cost of goods and stock value per account and dimension, and writes them to
        /// the system journal. It then adds bottom discount, VAT and the customer line, and books
        /// the journal. Returns false when any line fails, when the header, lines or error account
        /// are missing, or when any exception escapes. In that case the posting steps after the
        /// line loop are skipped.
        /// </summary>
        public bool BogførSalgsFaktura_one_conn(ref int _bilagsType, int _bogf_bilagsNr, int FakHvd_tmp_id, bool is_fak_tmp_tbls, bool is_test, bool show_loader, ref DataTable _Syskladde, StreamWriter _logfile, ref int FakHvd_id, ref string error_msg, int annex_no, Landaro.Utilities.InvoiceMethod _InvoiceMethod, SqlDataAdapter da, SqlConnection cn)
        {
            // Delivery-order invoicing takes the quantity from the delivered column instead of the
            // ordered one. Every later read of _Faklin.Rows[i][_qty] follows this choice.
            string _qty = "Antal";
            // Every other invoice method keeps the ordered quantity. Kit, service and resource
            // lines read this column again with a direct decimal cast in their cost, stock value
            // and running-balance steps. So for delivery orders a null LevAntal on such a line
            // throws there, even though the parsed quantity elsewhere would have been 0.
            if (_InvoiceMethod == Landaro.Utilities.InvoiceMethod.Leveringsordre)
                _qty = "LevAntal";

            // The wait form is created only when show_loader is set. Every later use of
            // _runWaitForm is guarded by the same flag.
            if (show_loader)
                _runWaitForm = new CWaitFormSmall();

            // Starts true and is lowered by a failed line, a failed test-mode update, the guard
            // before the loop, a failed booking or the outer catch. The whole posting section
            // after the loop is entered only while it is still true. So one bad line keeps every
            // grouped journal line, the VAT line, the customer line and the booking out of the
            // run.
            bool _retValBool = true;
            // Header excise amounts in document currency and in RV. They are read only for temp
            // documents, with exactly one header row and excise calculation switched on with a
            // non-empty excise item number. Otherwise both stay 0.00 and no excise line is added.
            decimal _excise_tax_hvd = 0.00M;
            decimal _excise_tax_hvd_RV = 0.00M;

            // Stays -1 unless the rebook or booking call returns a transaction id through its out
            // parameter. That id is later stamped on every stock transaction row.
            long _transAkt = -1;
            // Filled by the out parameter of the rebook or booking call. On the temp path it is
            // handed to the move into the booked tables together with _transAkt.
            Guid _threadId;
            // Starts false, so a document whose header RV VAT is zero reaches the booking call
            // with false. It is raised only in the VAT posting step, never reset, and is read only
            // by the rebook and booking calls.
            bool _isCredit = false;

            // _LinieNr is the single journal line counter. Text lines in the loop use it first,
            // then every grouped revenue, line discount, cost, stock value, bottom discount, VAT
            // and customer line after the loop. Each appended row takes the current value and then
            // advances it, so numbers follow append order starting at 0. _retVal receives the
            // results of the insert and update calls.
            int _retVal, _LinieNr = 0, _txtid;

            // _fejlKonto is the catch-all account every unresolved posting falls back to.
            // _bundRabatKonto is the per-line discount target, and _avanceAccount keeps the
            // configured line discount account so the target can be reset for each line.
            string _vareHovedKonto = "", _fejlKonto = "", _bundRabatKonto = "", _avanceAccount = "";

            // Created before the try so it exists on every path. Only resource lines on temp
            // documents add rows to it, through the running stock balance branch.
            DataTable _transactionsPosting = CreateTableToRessourcePoster();

            // The per-line try inside the loop stops a bad line from reaching here. Failures in
            // setup, in the test-mode VAT check, in the catch block itself and in the posting
            // section all land in the outer catch. By then text lines may already have been sent
            // to the journal insert in the loop.
            try
            {
                // Revenue lines per sales account. They are summed per account and dimension after
                // the loop.
                DataTable _Faksam = CreateTableToSamlingAfPoster_1();

                // Cost-of-goods lines, posted as positive cost price times quantity.
                DataTable _Vareforbrugsam = CreateTableToSamlingAfPoster_1();

                // Stock value lines, posted as the negative of the cost-of-goods amount so the two
                // offset each other.
                DataTable _Lagervardisam = CreateTableToSamlingAfPoster_1();

                // Running stock balance per item. This lets repeated lines for the same item
                // subtract from the balance already reduced in memory, not from the stored one.
                DataTable _Varesam = CreateTableToSamlingAfVarePoster();

                // Line discount lines. Unlike revenue, each is posted separately and is not
                // grouped.
                DataTable _LinjeRabat = CreateTableToSamlingAfPoster_1();

                // The first assignment is overwritten at once by the sales journal fetch. The
                // caller gets the filled journal back through the ref parameter.
                _Syskladde = new DataTable();

                // The sales journal table that every posting below is appended to, and that the
                // caller receives through the ref parameter. Rows are added strictly in the order
                // _LinieNr advances, and each insert call is given that counter together with this
                // table.
                _Syskladde = db_system_kladde_func.GetSysKladdeSales(da);

                DataTable _transactions = new DataTable();
                // Called with empty filters and then cleared. Only the schema is wanted, so new
                // stock transaction rows can be built with the right columns.
                _transactions = db_inven_transactions_func.get_inven_transactions_by_item_no(da, "", "");
                // Clear removes the rows but keeps the columns, so NewRow below yields rows with
                // the stock transaction schema. Rows merged in from existing transactions keep
                // their identification_id. That value later decides between update and insert.
                _transactions.Clear();

                // The error account is the fallback for every missing or unknown account below. An
                // empty value makes the whole document fail at the guard before the line loop.
                _fejlKonto = db_finance_accounts_func.get_error_account(da);

                // The configured account for line discounts. An empty value is replaced by the
                // error account just below, before it is copied to _avanceAccount.
                _bundRabatKonto = db_finance_accounts_func.get_line_discount_sale_account(da);

                // Fetched and defaulted to the error account, but not used later in this method.
                _vareHovedKonto = db_finance_accounts_func.get_rounding_account(da);
                if (_vareHovedKonto == "")
                    _vareHovedKonto = _fejlKonto;

                // Defaulting before the copy means _avanceAccount is never empty once the guard
                // has passed. So every line discount row booked to the configured account has a
                // target, even when no discount account is set up.
                if (_bundRabatKonto == "")
                    _bundRabatKonto = _fejlKonto;

                // Keeps the configured line discount account. _bundRabatKonto is changed per line
                // and is reset from this value at the start of each line.
                _avanceAccount = _bundRabatKonto;

                DataTable _finAccounts = new DataTable();
                // Chart of accounts used to check each target account. An account number not found
                // here is replaced by the error account.
                _finAccounts = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);

                DataTable _FakHvd = new DataTable();

                DataTable _Faklin = new DataTable();
                // Booked documents are read by FakHvd_id. Temp documents are read by FakHvd_tmp_id
                // and are the only ones that get an excise tax line and stock transaction rows.
                if (!is_fak_tmp_tbls)
                {
                    // For booked documents FakHvd_id selects both header and lines. On the temp
                    // path the same ref parameter is overwritten with the new booked id after a
                    // successful move, so the caller can find the booked copy.
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                }
                else
                {
                    // Temp documents are addressed by FakHvd_tmp_id. That id is also what
                    // SletTempBilag deletes at the end of a successful booking.
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);

                    // Loads the sales and inventory settings into shared objects before they are
                    // read. The default location and the excise tax settings come from these.
                    sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // Loaded here only on the temp path, so on booked documents the default
                    // location used for lines without a location comes from whatever
                    // inventory_settings already held. The sales settings are loaded again for
                    // each revenue row later.
                    inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // The check for exactly one header is separate from the later guard. With zero
                    // or several header rows no excise line is added, and the guard then rejects
                    // the document anyway.
                    if (_FakHvd.Rows.Count == 1 && sales_settings.excise_tax_caculate && sales_settings.excise_tax_item_no != "")
                    {
                        _excise_tax_hvd = 0.00M;
                        // TryParse on the string form means a null column gives an empty string,
                        // the parse fails and the amount stays 0.00. A zero in either amount adds
                        // no excise line.
                        decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd"].ToString(), out _excise_tax_hvd);
                        _excise_tax_hvd_RV = 0.00M;
                        decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out _excise_tax_hvd_RV);
                        // An excise line is added only when both the document currency amount and
                        // the RV amount have the same sign. Mixed signs or a zero add nothing. A
                        // negative pair becomes a line with quantity -1 and positive amounts, so
                        // the sign rides on the quantity.
                        if (_excise_tax_hvd > 0.00M && _excise_tax_hvd_RV > 0.00M)
                        {
                            // For example 120.00 and 900.00 give a line with quantity 1 and those
                            // amounts. _Faklin is passed by ref, so whatever table
                            // InsertAfgiftLinje leaves there is what the guard counts and what the
                            // line loop walks.
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, 1.00M, _excise_tax_hvd, _excise_tax_hvd_RV, _FakHvd, ref _Faklin);
                        }
                        else if (_excise_tax_hvd < 0.00M && _excise_tax_hvd_RV < 0.00M)
                        {
                            // For example -120.00 and -900.00 give quantity -1 with amounts 120.00
                            // and 900.00. The line total then carries the negative sign through
                            // the quantity.
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, -1.00M, _excise_tax_hvd * -1.00M, _excise_tax_hvd_RV * -1.00M, _FakHvd, ref _Faklin);
                        }
                    }
                }
                DataTable _tmpvarehent = new DataTable();
                DataTable _tmpvarehent1 = new DataTable();
                // Declared outside the guard but set only inside it. _Dim is the header dimension,
                // the fallback for every line whose own Dim does not parse to a positive number,
                // and the dimension of the bottom discount, VAT and customer lines.
                string debiter_no = "", debiter_name = "", _Dim = "";
                // In test mode the wait form may exist, because show_loader created it, but it is
                // never shown. Its progress text is also skipped, yet it is still closed and
                // disposed at the end of the method.
                if (!is_test)
                {
                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    }
                }
                // Needs at least one line, exactly one header and an error account. Otherwise
                // nothing is posted and the reason is logged or added to error_msg.
                if ((_Faklin.Rows.Count > 0) && (_FakHvd.Rows.Count == 1) && (_fejlKonto != ""))
                {
                    decimal _Ialt;
                    _Ialt = 0.00M;
                    // The header total decides the invoice or credit note split below. A null or
                    // non-numeric Ialt parses to 0 and so counts as an invoice with type 4.
                    decimal.TryParse(_FakHvd.Rows[0]["Ialt"].ToString(), out _Ialt);

                    decimal RV_SubTotal;
                    RV_SubTotal = 0.00M;
                    // These header amounts are parsed leniently. The bottom discount, VAT and
                    // customer lines later read Subtotal, Momspligtigt, Moms, MomsRV and Ialt with
                    // direct decimal casts, so a null there throws into the outer catch even
                    // though the parse here gives 0.
                    decimal.TryParse(_FakHvd.Rows[0]["SubtotalRV"].ToString(), out RV_SubTotal);

                    decimal RV_Momspligtigt;
                    RV_Momspligtigt = 0.00M;
                    decimal.TryParse(_FakHvd.Rows[0]["MomspligtigtRV"].ToString(), out RV_Momspligtigt);

                    decimal _Omkrsalgmoms;
                    _Omkrsalgmoms = 0.00M;
                    decimal.TryParse(_FakHvd.Rows[0]["MomsRV"].ToString(), out _Omkrsalgmoms);

                    decimal _RVIalt;
                    _RVIalt = 0.00M;
                    decimal.TryParse(_FakHvd.Rows[0]["IaltRV"].ToString(), out _RVIalt);

                    // A direct cast, so a DBNull currency throws and is caught by the outer catch,
                    // which returns false.
                    string _Valuta = (string)_FakHvd.Rows[0]["Valuta"];

                    decimal _Kurs;
                    _Kurs = 0.00M;
                    // The parsed rate goes into each stock transaction row. The journal lines
                    // instead cast the header Kurs directly, except the cost, stock value and VAT
                    // lines, which use the standard currency's current rate.
                    decimal.TryParse(_FakHvd.Rows[0]["Kurs"].ToString(), out _Kurs);

                    // _kurs2 is the rate divided by 100, for example 745.00 becomes 7.45. It is
                    // not used later in this method.
                    decimal _kurs2 = 0.00M;
                    decimal.TryParse((_Kurs / 100).ToString(), out _kurs2);

                    decimal _DerMomsSkal;
                    _DerMomsSkal = 0.00M;
                    // The header VAT percent. It is compared exactly with the tax code's vat_rate,
                    // where decimal equality ignores trailing zeros, so 25 and 25.00 match.
                    decimal.TryParse(_FakHvd.Rows[0]["MomsPct"].ToString(), out _DerMomsSkal);

                    DataTable _taxCode = new DataTable("tax_code_tmp");

                    // The header tax code is kept only if that code exists and its rate equals the
                    // header VAT percent. Otherwise the company's standard VAT code is used. For
                    // example, code 3 at 25 on a 0 percent invoice falls back to the standard
                    // code.
                    int _moms_code = 0;
                    // A header without a tax_code column always gets the company standard code.
                    // The code chosen here is written into every stock transaction row as a
                    // string.
                    if (GlobalFunctionsFunc.ContainColumn("tax_code", _FakHvd))
                    {
                        int.TryParse(_FakHvd.Rows[0]["tax_code"].ToString(), out _moms_code);

                        // A zero, negative or non-numeric code skips the lookup and uses the
                        // standard code.
                        if (_moms_code > 0)
                        {
                            _taxCode = db_tax_code_func.get_tax_code_by_id(_moms_code, da);
                            // Zero or several matching tax codes count as not found and fall back
                            // to the standard code, as does a rate that differs from the header
                            // percent.
                            if (_taxCode.Rows.Count == 1)
                            {
                                decimal _rate = 0.00M;
                                decimal.TryParse(_taxCode.Rows[0]["vat_rate"].ToString(), out _rate);
                                if (_rate != _DerMomsSkal)
                                    _moms_code = GlobalVar.ActiveStdMomsKode;
                            }
                            else
                                _moms_code = GlobalVar.ActiveStdMomsKode;
                        }
                        else
                        {
                            _moms_code = GlobalVar.ActiveStdMomsKode;
                        }
                    }
                    else
                    {
                        _moms_code = GlobalVar.ActiveStdMomsKode;
                    }

                    // The bottom discount percent is copied to every stock transaction row.
                    decimal _evtKontant;
                    _evtKontant = 0.00M;
                    // A null or non-numeric bottom discount gives 0.00. The value is stored on
                    // stock transaction rows, and resource lines re-read the same header column
                    // later.
                    decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _evtKontant);

                    debiter_no = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                    debiter_name = _FakHvd.Rows[0]["FakKundeNavn"].ToString();
                    // ToString of a null column gives an empty string, so a document with no
                    // customer number, name or dimension still proceeds. An empty customer number
                    // only skips the customer line at the end.
                    _Dim = _FakHvd.Rows[0]["Dim"].ToString();

                    FakturaCreatedFrom _fakFrom;
                    int _createdFrom = 0;
                    int.TryParse(_FakHvd.Rows[0]["CreatedFrom"].ToString(), out _createdFrom);
                    // The cast accepts any integer, so a CreatedFrom value that matches no named
                    // member falls to the default case and keeps the plain invoice or credit note
                    // narration.
                    _fakFrom = (FakturaCreatedFrom)_createdFrom;

                    string _narration = "";

                    // The sign of the header total decides the document type: zero or more is an
                    // invoice (type 4), below zero is a credit note (type 5). Rolling-bill and
                    // on-account documents keep their own narration in both cases.
                    if (_Ialt >= 0)
                    {
                        _narration = "Faktura";
                        // _bilagsType is a ref parameter, so the caller sees 4 or 5. The same
                        // value is written as doc_type on every journal row and passed to the
                        // test-mode line update.
                        _bilagsType = 4;
                        switch (_fakFrom)
                        {
                            // The narration appears in every stock transaction's posting text and
                            // resource transaction text, and as the text of the customer line, so
                            // it is chosen before any line is processed.
                            case FakturaCreatedFrom.RulleRegning:
                                _narration = "R-Nota";
                                break;
                            case FakturaCreatedFrom.Paaregning:
                                _narration = "P-Salg";
                                break;
                            default:
                                _narration = "Faktura";
                                break;
                        }
                    }
                    else
                    {
                        _narration = "Kreditnota";
                        _bilagsType = 5;
                        switch (_fakFrom)
                        {
                            case FakturaCreatedFrom.RulleRegning:
                                _narration = "R-Nota";
                                break;
                            case FakturaCreatedFrom.Paaregning:
                                _narration = "P-Salg";
                                break;
                            default:
                                _narration = "Kreditnota";
                                break;
                        }
                    }

                    // Lines are processed in table order, including an excise line added above.
                    // The collectors grow across lines and are only summed after the loop, so a
                    // line's position has no effect on the grouped amounts, only on text line
                    // numbers.
                    for (int i = 0; i < _Faklin.Rows.Count; i++)
                    {
                        // Reset per line, so a product account picked for one line's discount does
                        // not carry over to the next line.
                        _bundRabatKonto = _avanceAccount;

                        _txtid = 0;
                        // The line's own id. Test mode passes it to the line amount update, and it
                        // is not used otherwise.
                        int.TryParse(_Faklin.Rows[i]["id"].ToString(), out _txtid);

                        decimal _Vareantal;
                        _Vareantal = 0.00M;
                        // Read from the column picked by the invoice method. Its sign decides
                        // line_type on new stock transactions and the sign of stock quantity,
                        // revenue, cost and stock value. A null or non-numeric quantity parses to
                        // 0.
                        decimal.TryParse(_Faklin.Rows[i][_qty].ToString(), out _Vareantal);

                        decimal _Varepris;
                        _Varepris = 0.00M;
                        // Pris is the unit price in document currency and PrisRV the unit price in
                        // RV. With a line discount, quantity times these gives the gross revenue
                        // that replaces the stored line total.
                        decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _Varepris);

                        decimal _VareprisRV;
                        _VareprisRV = 0.00M;
                        decimal.TryParse(_Faklin.Rows[i]["PrisRV"].ToString(), out _VareprisRV);

                        decimal _IaltFaktura;
                        _IaltFaktura = 0.00M;
                        decimal.TryParse(_Faklin.Rows[i]["Ialt"].ToString(), out _IaltFaktura);

                        decimal _IaltRV;
                        _IaltRV = 0.00M;
                        decimal.TryParse(_Faklin.Rows[i]["IaltRV"].ToString(), out _IaltRV);

                        decimal _Omkrfaktmoms;
                        _Omkrfaktmoms = 0.00M;
                        // This local may be corrected in test mode just below, and the stock
                        // transaction rows built later in the same pass use the corrected value
                        // for vat_amount.
                        decimal.TryParse(_Faklin.Rows[i]["Moms"].ToString(), out _Omkrfaktmoms);

                        decimal _RVMoms;
                        _RVMoms = 0.00M;
                        decimal.TryParse(_Faklin.Rows[i]["MomsRV"].ToString(), out _RVMoms);

                        decimal _SkalMoms;
                        _SkalMoms = 0.00M;
                        decimal.TryParse(_Faklin.Rows[i]["MomsPct"].ToString(), out _SkalMoms);

                        decimal _Lrabat;
                        _Lrabat = 0.00M;
                        // Only a strictly positive percent triggers the gross revenue and separate
                        // discount split. Zero and negative percents post the stored line totals
                        // as they are.
                        decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _Lrabat);

                        decimal _Kostpris;
                        _Kostpris = 0.00M;
                        // The line's purchase price. It is stored on every stock transaction row,
                        // but the cost and stock value postings of stock items parse the same
                        // column again on their own.
                        decimal.TryParse(_Faklin.Rows[i]["VareKøbsPris"].ToString(), out _Kostpris);

                        string _VareNr = _Faklin.Rows[i]["VareNr"].ToString();

                        int _lokationId = 0;
                        // A null or non-numeric location parses to 0 and is then replaced by the
                        // default location.
                        int.TryParse(_Faklin.Rows[i]["Lokation"].ToString(), out _lokationId);

                        int _wkcId = 0;
                        // A positive line Dim becomes the journal dimension as its number string,
                        // for example 12 gives "12". A null, zero, negative or non-numeric Dim
                        // uses the header _Dim instead.
                        int.TryParse(_Faklin.Rows[i]["Dim"].ToString(), out _wkcId);

                        // A line without a location gets the inventory default location from the
                        // settings loaded above.
                        if (_lokationId == 0)
                        {
                            // The parse of an int's own string always succeeds, so the location
                            // becomes default_location, which can itself be 0 when no default is
                            // configured.
                            int _defaultLocation = inventory_settings.default_location;
                            int.TryParse(_defaultLocation.ToString(), out _lokationId);
                        }

                        // In test mode each line's VAT is recomputed as total × percent / 100,
                        // rounded half away from zero. For example, 99.99 × 25 / 100 = 24.9975
                        // becomes 25.00. A differing stored value is written back, negated on
                        // credit notes (type 5), and described in error_msg.
                        if (is_test)
                        {
                            int _linieNr = 0;
                            // The line number from the stored line. It identifies the line both in
                            // the message text and in the update call.
                            int.TryParse(_Faklin.Rows[i]["LinieNr"].ToString(), out _linieNr);

                            // For a type 5 line with Ialt 200.00 at 25 %, the computed value is
                            // 50.00 and the stored VAT is expected to be -50.00. For a type 4 line
                            // the stored VAT must equal the computed value exactly.
                            decimal _momsCalc = Math.Round((_IaltFaktura * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                            // The message is built before any correction, so it carries the stored
                            // VAT, not the recomputed one.
                            string _testTxt = "BilagsNr: " + annex_no.ToString() + " <Fejl i FakLin Moms> BilagsType: " + _bilagsType + ", LinieNr: " + _linieNr + " Ialt: " + _IaltFaktura + ", Moms: " + _Omkrfaktmoms + ", Moms pct: " + _SkalMoms + ", VareNr: " + _Faklin.Rows[i]["VareNr"] + ", Antal: " + _Vareantal;

                            // This reads the line's own BilagsType, while the update is passed the
                            // header-derived _bilagsType.
                            if ((int)_Faklin.Rows[i]["BilagsType"] == 5 && _Omkrfaktmoms != (_momsCalc * -1))
                            {
                                // The local is changed first, so the stock transaction rows built
                                // later for this line carry the corrected VAT whether or not the
                                // update succeeds.
                                _Omkrfaktmoms = _momsCalc * -1;

                                // The direct casts of BilagsType sit before the per-line try, so a
                                // null or non-integer value ends the whole run through the outer
                                // catch. A failed update only lowers _retValBool, and the loop
                                // continues.
                                if (!db_salgsbilag_func.upd_FAKLIN_amounts(_Vareantal, _Varepris, _IaltFaktura, _Omkrfaktmoms, _bilagsType, FakHvd_id, _linieNr, _txtid, da, cn))
                                    _retValBool = false;
                                else
                                {
                                    _testTxt = "*rettet* " + _testTxt;
                                    // Writes the corrected VAT into the in-memory line, so revenue
                                    // and text postings that read the Moms column later in this
                                    // pass use it too.
                                    _Faklin.Rows[i]["Moms"] = _Omkrfaktmoms;
                                }

                                // The message is appended whether the update succeeded or not.
                                // Only a successful update gets the corrected prefix.
                                error_msg += _testTxt;
                            }
                            else if ((int)_Faklin.Rows[i]["BilagsType"] == 4 && _Omkrfaktmoms != _momsCalc)
                            {
                                // Invoice lines are set to the computed VAT itself, without the
                                // sign flip used for credit lines.
                                _Omkrfaktmoms = _momsCalc;

                                if (!db_salgsbilag_func.upd_FAKLIN_amounts(_Vareantal, _Varepris, _IaltFaktura, _Omkrfaktmoms, _bilagsType, FakHvd_id, _linieNr, _txtid, da, cn))
                                    _retValBool = false;
                                else
                                {
                                    _testTxt = "*rettet* " + _testTxt;
                                    _Faklin.Rows[i]["Moms"] = _Omkrfaktmoms;
                                }

                                error_msg += _testTxt;
                            }
                        }
                        else
                        {
                            if (show_loader)
                                _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1).ToString() + "/" + _Faklin.Rows.Count + "]..");
                        }

                        // Any exception on one line is caught below. The line is marked failed and
                        // the loop goes on, so every bad line gets reported. With _retValBool
                        // false, the journal is then not posted.
                        try
                        {
                            int _LoType = 0;
                            // Parsed leniently, so a null or non-numeric line type becomes 0. The
                            // catch block below parses the same column strictly.
                            int.TryParse(_Faklin.Rows[i]["LinieType"].ToString(), out _LoType);
                            int _VareType = 0;
                            int.TryParse(_Faklin.Rows[i]["Varetype"].ToString(), out _VareType);

                            LineTypes _LineType;
                            LagerVareTyper _Varetyp;

                            // Any integer is accepted by the cast. A line type or item type that
                            // matches no branch posts nothing and still gets marked as processed.
                            _LineType = (LineTypes)_LoType;

                            _Varetyp = (LagerVareTyper)_VareType;

                            // Product lines look up the item by the line's VareNr. Booked
                            // documents proceed even when the item is missing; temp documents fail
                            // the line instead.
                            if (_LineType == LineTypes.Product)
                            {
                                _tmpvarehent1.Clear();
                                // Looks up the line's item by VareNr. Clear empties the table left
                                // from the previous line before the variable is pointed at the new
                                // result.
                                _tmpvarehent1 = db_products_func.get_product_by_product_no(_Faklin.Rows[i]["VareNr"].ToString(), true, da);
                                // For booked documents the branch runs even when the lookup
                                // returns no row. Only temp documents, where exactly one row is
                                // then guaranteed, read _tmpvarehent1.Rows[0] in it.
                                if (_tmpvarehent1.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    Lagerkoder _lagerkode;
                                    int _laget = 0;
                                    // Booked lines carry their own stock code, while temp lines
                                    // take it from the current item record.
                                    if (!is_fak_tmp_tbls)
                                        int.TryParse(_Faklin.Rows[i]["Lagerkode"].ToString(), out _laget);
                                    else
                                        int.TryParse(_tmpvarehent1.Rows[0]["Lagerkode"].ToString(), out _laget);

                                    // Stock codes other than normal issue, standard issue and
                                    // not-in-stock build no stock transaction. They still post
                                    // revenue and discount, but no cost or stock value.
                                    _lagerkode = (Lagerkoder)_laget;

                                    // Stock and wholesale items share one path. Resource, kit and
                                    // service items have their own branches, and any other item
                                    // type posts nothing for the line.
                                    if (_Varetyp == LagerVareTyper.Lagervare || _Varetyp == LagerVareTyper.Engros)
                                    {
                                        // Stock transactions are built only for temp documents.
                                        // Quantity and amounts are negated, so a sale of 3 becomes
                                        // -3 in stock. A credit line with a negative quantity
                                        // becomes a positive receipt, with line_type 1.
                                        if (is_fak_tmp_tbls)
                                        {
                                            // Normal and standard issues build the same stock
                                            // transaction row. They differ only later, where cost
                                            // of goods and stock value are posted for standard
                                            // issues alone.
                                            if (_lagerkode == Lagerkoder.NormalAfgang || _lagerkode == Lagerkoder.StandardAfgang)
                                            {
                                                long identification_id = 0;
                                                // A positive id links the line to an existing stock
                                                // transaction. A null or non-numeric id parses to 0,
                                                // which means a new row.
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                // A line that already has a stock transaction
                                                // updates that row and merges it into _transactions.
                                                // Later it is saved by update instead of insert. If
                                                // the lookup does not return exactly one row, a new
                                                // row is built with identification_id 0 and is
                                                // inserted.
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    // Looks up the stored transaction that the line's
                                                    // identification_id points to.
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        // The update keeps the stored row's Company,
                                                        // item_number, location_id, line_type,
                                                        // identification_id and creation stamp. It
                                                        // overwrites only the fields listed here, so a
                                                        // changed item or location on the line does not
                                                        // reach the existing transaction.
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        // Sales take stock out, so an invoiced 3 is stored
                                                        // as -3 and a credited -2 as 2.
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        // Rows are stored closed with empty dimension,
                                                        // serial and batch numbers, whatever the line
                                                        // carried.
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        // The header-level VAT code chosen before the loop,
                                                        // the same for every line. It is not the line's own
                                                        // VAT percent.
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        // A placeholder. After a successful booking every
                                                        // row in _transactions gets the booking's
                                                        // transaction id before it is saved.
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        // Marks the row unchanged before it is handed to
                                                        // DataTableMergeRows with _transactions as target.
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // The link id is positive but does not resolve to
                                                        // exactly one stored transaction. A new row is built
                                                        // instead, with identification_id 0, so it is
                                                        // inserted rather than updated.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        // A positive quantity gives line_type 0. Zero and
                                                        // negative quantities give 1, so a line with
                                                        // quantity 0 is stored as a receipt of 0.
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        // For example 4 gives -4 and -1 gives 1. The amounts
                                                        // below are negated the same way, so amount_total
                                                        // keeps the same sign as quantity.
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        // Zero marks the row for insert when _transactions
                                                        // is saved after booking.
                                                        dr["identification_id"] = 0;
                                                        // Creation and modification stamps use the local
                                                        // clock and the current user. An updated existing
                                                        // row only gets new modification stamps.
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        // The row is added and then marked unchanged, so
                                                        // _transactions holds only unchanged rows when it is
                                                        // saved row by row after booking.
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // No link id at all: the line gets a fresh stock
                                                    // transaction with the same field values as the
                                                    // fallback above.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.EjLaget)
                                            {
                                                // Items marked not in stock still get a stock
                                                // transaction row with the same fields and the same
                                                // update-or-insert choice. No cost of goods or stock
                                                // value is posted for them below.
                                                long identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    // Only exactly one match updates the stored
                                                    // transaction. Zero or several matches fall through
                                                    // to a new row with identification_id 0.
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        // The same negation as for stock issues: an invoiced
                                                        // 5 is stored as -5.
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // New row for a not-in-stock line whose link id did
                                                        // not resolve to one stored transaction.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        dr["identification_id"] = 0;
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // New row for a not-in-stock line with no link id.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                        }
                                        // An empty sales account falls back to the error account.
                                        // Because the guard above made the error account
                                        // non-empty, the check below always passes.
                                        string _produktKontoNr;
                                        // The sales account stored on the line. An empty value
                                        // falls back to the error account, and the grouping later
                                        // still checks it against the chart of accounts.
                                        _produktKontoNr = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_produktKontoNr == "")
                                            _produktKontoNr = _fejlKonto;
                                        if (_produktKontoNr != "")
                                        {
                                            // One revenue row per line. Equal accounts and
                                            // dimensions are only merged after the loop.
                                            DataRow _nyVare = _Faksam.NewRow();
                                            _nyVare["KontoNr"] = _produktKontoNr;
                                            // With a positive line discount, revenue is posted at
                                            // the undiscounted quantity × price, with VAT
                                            // recomputed on that gross. The discount is booked
                                            // separately below. For example, 2 × 50.00 at 25 %
                                            // gives -100.00 revenue and -25.00 VAT. Without a
                                            // discount, the line's stored totals are used.
                                            if (_Lrabat > 0.00M)
                                            {
                                                // For example 3 × 19.995 = 59.985 rounds away from
                                                // zero to 59.99. The RV gross is rounded the same
                                                // way from PrisRV.
                                                decimal _Beløb = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                                decimal _BelobRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);

                                                decimal _MomsVAL = 0.00M;
                                                decimal _MomsRV = 0.00M;
                                                if (_SkalMoms > 0)
                                                {
                                                    // For example 100.00 × 25 / 100 = 25.00. With a zero
                                                    // or negative percent the gross VAT stays 0.00.
                                                    _MomsVAL = Math.Round((_Beløb * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _MomsRV = Math.Round((_BelobRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                // Revenue is negated: a positive sale is credited to
                                                // the revenue account.
                                                _nyVare["BelobVAL"] = _Beløb * -1;
                                                _nyVare["MomsVAL"] = _MomsVAL * -1;
                                                _nyVare["BelobRV"] = _BelobRV * -1;
                                                _nyVare["MomsRV"] = _MomsRV * -1;
                                            }
                                            else
                                            {
                                                // Direct casts: a null Ialt, Moms, IaltRV or MomsRV
                                                // throws here, the per-line catch marks the line
                                                // failed, and nothing more for this line is
                                                // collected.
                                                _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                                _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                                _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                                _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            }
                                            // The journal dimension, either the line's positive
                                            // Dim as text or the header dimension.
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            // Marks the new row unchanged. The collector is only
                                            // read, sorted and summed later, never saved.
                                            _Faksam.AcceptChanges();

                                            // Reloads the settings on each line. If the discount
                                            // is not booked separately, it goes to the product's
                                            // own sales account and so nets against revenue.
                                            // Otherwise it goes to the configured line discount
                                            // account.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            // The discount target is set here and used by the
                                            // discount row added just below for the same line. So
                                            // this revenue step must run before the discount step.
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                _bundRabatKonto = _produktKontoNr;
                                                if (_bundRabatKonto == "")
                                                    _bundRabatKonto = _fejlKonto;
                                            }
                                            else
                                            {
                                                _bundRabatKonto = _avanceAccount;
                                            }

                                            // These two values are computed but not used.
                                            decimal _BelobValuta = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            decimal _BelobValutaRV = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                        }
                                        // Only standard-cost issues post cost of goods and stock
                                        // value, both from the line's cost price.
                                        if (_lagerkode == Lagerkoder.StandardAfgang)
                                        {
                                            // Reads the same purchase price column as _Kostpris,
                                            // so a null price also gives 0.00 here.
                                            decimal _kobsPris = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i]["VareKøbsPris"].ToString(), out _kobsPris);

                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow2 = _Vareforbrugsam.NewRow();
                                                _nyRow2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                // For example cost 30.00 × 3 = 90.00 is posted as
                                                // cost of goods. A credited -3 gives -90.00,
                                                // reversing it. An empty cost account skips the cost
                                                // row.
                                                _nyRow2["BelobVAL"] = Math.Round(_kobsPris * _Vareantal, 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsVAL"] = 0.00M;
                                                _nyRow2["BelobRV"] = Math.Round(_kobsPris * _Vareantal, 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsRV"] = 0.00M;
                                                _nyRow2["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Vareforbrugsam.Rows.Add(_nyRow2);
                                                _Vareforbrugsam.AcceptChanges();
                                            }

                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow3 = _Lagervardisam.NewRow();
                                                _nyRow3["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                // The mirror of the cost row: 90.00 of cost gives
                                                // -90.00 of stock value on the stock account. An
                                                // empty stock account skips the row, and the cost
                                                // row then has no offset.
                                                _nyRow3["BelobVAL"] = Math.Round(_kobsPris * _Vareantal * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsVAL"] = 0.00M;
                                                _nyRow3["BelobRV"] = Math.Round(_kobsPris * _Vareantal * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsRV"] = 0.00M;
                                                _nyRow3["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Lagervardisam.Rows.Add(_nyRow3);
                                                _Lagervardisam.AcceptChanges();
                                            }
                                        }
                                        // The discount amount is gross minus the line total. For
                                        // example, 2 × 50.00 = 100.00 minus 90.00 gives 10.00. It
                                        // is posted as a positive debit that offsets the gross
                                        // revenue above. VAT on it uses the line percent: 10.00 ×
                                        // 25 / 100 = 2.50.
                                        if (_Lrabat > 0.00M)
                                        {
                                            decimal _BelobLinieValuta = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                            // For example gross 2 × 50.00 = 100.00 minus the
                                            // stored line total 90.00 gives 10.00 in document
                                            // currency. The RV pair is computed the same way from
                                            // PrisRV and IaltRV.
                                            decimal _BelobLinieRV = Math.Round(_BelobLinieValuta - _IaltFaktura, 2, MidpointRounding.AwayFromZero);

                                            decimal _BelobVareRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobVareValuta = Math.Round(_BelobVareRV - _IaltRV, 2, MidpointRounding.AwayFromZero);

                                            DataRow _lrabat = _LinjeRabat.NewRow();
                                            // The target set by this line's revenue step: the
                                            // product sales account when discounts are not booked
                                            // separately, otherwise the configured discount
                                            // account.
                                            _lrabat["KontoNr"] = _bundRabatKonto;
                                            // The names are swapped: _BelobVareValuta is the RV
                                            // difference and goes to BelobRV, while _BelobLinieRV
                                            // is the document currency difference and goes to
                                            // BelobVAL.
                                            _lrabat["BelobRV"] = _BelobVareValuta;
                                            _lrabat["BelobVAL"] = _BelobLinieRV;

                                            if (_SkalMoms != 0)
                                            {
                                                // The discount VAT keeps the discount's sign. For
                                                // example 10.00 at 25 % gives 2.50, which offsets
                                                // part of the gross VAT on the revenue row.
                                                decimal _linieMoms = Math.Round((_BelobLinieRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _linieMomsVaseleVAL = Math.Round((_BelobVareValuta * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);

                                                _lrabat["MomsRV"] = _linieMomsVaseleVAL;
                                                _lrabat["MomsVAL"] = _linieMoms;
                                            }
                                            else
                                            {
                                                _lrabat["MomsRV"] = 0.00M;
                                                _lrabat["MomsVAL"] = 0.00M;
                                            }
                                            // The item number goes into the discount journal text.
                                            // Discount rows are posted one by one, so two
                                            // discounted lines for the same item give two journal
                                            // lines.
                                            _lrabat["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            _lrabat["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _LinjeRabat.Rows.Add(_lrabat);
                                            _LinjeRabat.AcceptChanges();
                                        }
                                    }
                                    else if (_Varetyp == LagerVareTyper.Ressource)
                                    {
                                        // Resource items build stock transactions even for booked
                                        // documents, because this branch is not limited to temp
                                        // tables.
                                        if (_lagerkode == Lagerkoder.NormalAfgang || _lagerkode == Lagerkoder.StandardAfgang)
                                        {
                                            // Resource items take the same update-or-insert path
                                            // for normal and standard issues. Because this is not
                                            // limited to temp documents, booked documents also
                                            // fill _transactions here.
                                            long identification_id = 0;
                                            long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                            if (identification_id > 0)
                                            {
                                                DataTable dt_tr = new DataTable();
                                                // Looks up the stored transaction that the resource
                                                // line's identification_id points to.
                                                dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                if (dt_tr.Rows.Count == 1)
                                                {
                                                    dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dt_tr.Rows[0]["line_status"] = 0;
                                                    dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    dt_tr.Rows[0]["currency"] = _Valuta;
                                                    dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                    // An invoiced resource quantity of 2 is stored as
                                                    // -2, as for stock items.
                                                    dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                    dt_tr.Rows[0]["dimension"] = "";
                                                    dt_tr.Rows[0]["serial_number"] = "";
                                                    dt_tr.Rows[0]["batch_number"] = "";
                                                    dt_tr.Rows[0]["closed"] = true;
                                                    dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                    dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                    dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                    dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                    dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                    dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                    dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                    dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                    dt_tr.Rows[0]["account"] = debiter_no;
                                                    dt_tr.Rows[0]["account_name"] = debiter_name;
                                                    dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                    dt_tr.Rows[0]["line_action"] = 0;
                                                    dt_tr.Rows[0]["trans_akt"] = 0;
                                                    dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                    dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_tr.AcceptChanges();
                                                    DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                }
                                                else
                                                {
                                                    // New row for a resource line whose link id did not
                                                    // resolve to one stored transaction.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                            else
                                            {
                                                // New row for a resource line with no link id.
                                                DataRow dr = _transactions.NewRow();
                                                dr["Company"] = GlobalVar.ActiveId;
                                                dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                dr["item_number"] = _VareNr;
                                                dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                dr["location_id"] = _lokationId;
                                                dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                dr["line_status"] = 0;
                                                dr["annex_no"] = _bogf_bilagsNr;
                                                dr["currency"] = _Valuta;
                                                dr["exchange_rate"] = _Kurs;
                                                dr["quantity"] = _Vareantal * -1;
                                                dr["dimension"] = "";
                                                dr["serial_number"] = "";
                                                dr["batch_number"] = "";
                                                dr["closed"] = true;
                                                dr["cost_price"] = _Kostpris;
                                                dr["sales_price"] = _Varepris;
                                                dr["sales_price_rv"] = _VareprisRV;
                                                dr["amount_total"] = _IaltFaktura * -1;
                                                dr["amount_total_rv"] = _IaltRV * -1;
                                                dr["vat_code"] = _moms_code.ToString();
                                                dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                dr["vat_amount_rv"] = _RVMoms * -1;
                                                dr["line_discount"] = _Lrabat;
                                                dr["bottom_discount"] = _evtKontant;
                                                dr["account"] = debiter_no;
                                                dr["account_name"] = debiter_name;
                                                dr["line_action"] = 0;
                                                dr["trans_akt"] = 0;
                                                dr["identification_id"] = 0;
                                                dr["c_date"] = DateTime.Now;
                                                dr["c_by"] = GlobalVar._CurrentUserId;
                                                dr["m_date"] = DateTime.Now;
                                                dr["m_by"] = GlobalVar._CurrentUserId;
                                                _transactions.Rows.Add(dr);
                                                dr.AcceptChanges();
                                            }
                                        }
                                        else if (_lagerkode == Lagerkoder.EjLaget)
                                        {
                                            // Not-in-stock resource items get a stock transaction
                                            // row too, built the same way.
                                            long identification_id = 0;
                                            long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                            if (identification_id > 0)
                                            {
                                                DataTable dt_tr = new DataTable();
                                                dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                if (dt_tr.Rows.Count == 1)
                                                {
                                                    dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dt_tr.Rows[0]["line_status"] = 0;
                                                    dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    dt_tr.Rows[0]["currency"] = _Valuta;
                                                    dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                    dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                    dt_tr.Rows[0]["dimension"] = "";
                                                    dt_tr.Rows[0]["serial_number"] = "";
                                                    dt_tr.Rows[0]["batch_number"] = "";
                                                    dt_tr.Rows[0]["closed"] = true;
                                                    dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                    dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                    dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                    dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                    dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                    dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                    dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                    dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                    dt_tr.Rows[0]["account"] = debiter_no;
                                                    dt_tr.Rows[0]["account_name"] = debiter_name;
                                                    dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                    dt_tr.Rows[0]["line_action"] = 0;
                                                    dt_tr.Rows[0]["trans_akt"] = 0;
                                                    dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                    dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    dt_tr.AcceptChanges();
                                                    DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                }
                                                else
                                                {
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                            else
                                            {
                                                DataRow dr = _transactions.NewRow();
                                                dr["Company"] = GlobalVar.ActiveId;
                                                dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                dr["item_number"] = _VareNr;
                                                dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                dr["location_id"] = _lokationId;
                                                dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                dr["line_status"] = 0;
                                                dr["annex_no"] = _bogf_bilagsNr;
                                                dr["currency"] = _Valuta;
                                                dr["exchange_rate"] = _Kurs;
                                                dr["quantity"] = _Vareantal * -1;
                                                dr["dimension"] = "";
                                                dr["serial_number"] = "";
                                                dr["batch_number"] = "";
                                                dr["closed"] = true;
                                                dr["cost_price"] = _Kostpris;
                                                dr["sales_price"] = _Varepris;
                                                dr["sales_price_rv"] = _VareprisRV;
                                                dr["amount_total"] = _IaltFaktura * -1;
                                                dr["amount_total_rv"] = _IaltRV * -1;
                                                dr["vat_code"] = _moms_code.ToString();
                                                dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                dr["vat_amount_rv"] = _RVMoms * -1;
                                                dr["line_discount"] = _Lrabat;
                                                dr["bottom_discount"] = _evtKontant;
                                                dr["account"] = debiter_no;
                                                dr["account_name"] = debiter_name;
                                                dr["line_action"] = 0;
                                                dr["trans_akt"] = 0;
                                                dr["identification_id"] = 0;
                                                dr["c_date"] = DateTime.Now;
                                                dr["c_by"] = GlobalVar._CurrentUserId;
                                                dr["m_date"] = DateTime.Now;
                                                dr["m_by"] = GlobalVar._CurrentUserId;
                                                _transactions.Rows.Add(dr);
                                                dr.AcceptChanges();
                                            }
                                        }

                                        // Revenue and discount for resource items follow the same
                                        // rules as stock items. Unlike stock items, no cost of
                                        // goods or stock value is posted.
                                        string _produktKontoNr;
                                        // Resource items get the same revenue row, with the
                                        // error-account fallback, as stock items.
                                        _produktKontoNr = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_produktKontoNr == "")
                                            _produktKontoNr = _fejlKonto;
                                        if (_produktKontoNr != "")
                                        {
                                            DataRow _nyVare = _Faksam.NewRow();
                                            _nyVare["KontoNr"] = _produktKontoNr;
                                            if (_Lrabat > 0.00M)
                                            {
                                                // The gross for resource items, computed as for
                                                // stock items: for example 4 × 25.00 = 100.00.
                                                decimal _Beløb = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                                decimal _BelobRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);

                                                decimal _MomsVAL = 0.00M;
                                                decimal _MomsRV = 0.00M;
                                                if (_SkalMoms > 0)
                                                {
                                                    _MomsVAL = Math.Round((_Beløb * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _MomsRV = Math.Round((_BelobRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _nyVare["BelobVAL"] = _Beløb * -1;
                                                _nyVare["MomsVAL"] = _MomsVAL * -1;
                                                _nyVare["BelobRV"] = _BelobRV * -1;
                                                _nyVare["MomsRV"] = _MomsRV * -1;
                                            }
                                            else
                                            {
                                                _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                                _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                                _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                                _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            }
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            _Faksam.AcceptChanges();

                                            // The settings are reloaded for each resource revenue
                                            // row as well, so a change to the discount setting
                                            // during the run would affect later lines.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                _bundRabatKonto = _produktKontoNr;
                                                if (_bundRabatKonto == "")
                                                    _bundRabatKonto = _fejlKonto;
                                            }
                                            else
                                            {
                                                _bundRabatKonto = _avanceAccount;
                                            }

                                            decimal _BelobValuta = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            decimal _BelobValutaRV = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                        }

                                        // The discount row for resource items follows the stock
                                        // item rules. Its target is the one the revenue step just
                                        // above set for this line.
                                        if (_Lrabat > 0.00M)
                                        {
                                            decimal _BelobLinieValuta = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobLinieRV = Math.Round(_BelobLinieValuta - _IaltFaktura, 2, MidpointRounding.AwayFromZero);

                                            decimal _BelobVareRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobVareValuta = Math.Round(_BelobVareRV - _IaltRV, 2, MidpointRounding.AwayFromZero);

                                            DataRow _lrabat = _LinjeRabat.NewRow();
                                            _lrabat["KontoNr"] = _bundRabatKonto;
                                            _lrabat["BelobRV"] = _BelobVareValuta;
                                            _lrabat["BelobVAL"] = _BelobLinieRV;

                                            if (_SkalMoms != 0)
                                            {
                                                decimal _linieMoms = Math.Round((_BelobLinieRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _linieMomsVaseleVAL = Math.Round((_BelobVareValuta * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);

                                                _lrabat["MomsRV"] = _linieMomsVaseleVAL;
                                                _lrabat["MomsVAL"] = _linieMoms;
                                            }
                                            else
                                            {
                                                _lrabat["MomsRV"] = 0.00M;
                                                _lrabat["MomsVAL"] = 0.00M;
                                            }
                                            _lrabat["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            _lrabat["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _LinjeRabat.Rows.Add(_lrabat);
                                            _LinjeRabat.AcceptChanges();
                                        }
                                    }
                                    else if (_Varetyp == LagerVareTyper.VareKit)
                                    {
                                        // Kit items build stock transactions only for temp
                                        // documents. Their cost lines read the raw line fields
                                        // again instead of the parsed locals, so a DBNull cost or
                                        // quantity throws and fails this line.
                                        if (is_fak_tmp_tbls)
                                        {
                                            // Kit lines build stock transactions only on temp
                                            // documents. On booked documents they still post
                                            // revenue, discount, cost and stock value.
                                            if (_lagerkode == Lagerkoder.NormalAfgang || _lagerkode == Lagerkoder.StandardAfgang)
                                            {
                                                long identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    // Looks up the stored transaction that the kit
                                                    // line's identification_id points to.
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        // An invoiced kit quantity of 1 is stored as -1.
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // New row for a kit line whose link id did not
                                                        // resolve to one stored transaction.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        dr["identification_id"] = 0;
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // New row for a kit line with no link id.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.EjLaget)
                                            {
                                                // Not-in-stock kits get a stock transaction row too.
                                                long identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // New row for a not-in-stock kit line whose link id
                                                        // did not resolve to one stored transaction.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        dr["identification_id"] = 0;
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // New row for a not-in-stock kit line with no link
                                                    // id.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                        }

                                        string _produktKontoNr;
                                        // Kits use the same revenue rule, with the error-account
                                        // fallback, as stock items.
                                        _produktKontoNr = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_produktKontoNr == "")
                                            _produktKontoNr = _fejlKonto;
                                        if (_produktKontoNr != "")
                                        {
                                            DataRow _nyVare = _Faksam.NewRow();
                                            _nyVare["KontoNr"] = _produktKontoNr;
                                            if (_Lrabat > 0.00M)
                                            {
                                                decimal _Beløb = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                                decimal _BelobRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);

                                                decimal _MomsVAL = 0.00M;
                                                decimal _MomsRV = 0.00M;
                                                if (_SkalMoms > 0)
                                                {
                                                    _MomsVAL = Math.Round((_Beløb * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _MomsRV = Math.Round((_BelobRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _nyVare["BelobVAL"] = _Beløb * -1;
                                                _nyVare["MomsVAL"] = _MomsVAL * -1;
                                                _nyVare["BelobRV"] = _BelobRV * -1;
                                                _nyVare["MomsRV"] = _MomsRV * -1;
                                            }
                                            else
                                            {
                                                _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                                _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                                _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                                _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            }
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            _Faksam.AcceptChanges();

                                            // The settings are reloaded for each kit revenue row
                                            // before the discount target is chosen.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                _bundRabatKonto = _produktKontoNr;
                                                if (_bundRabatKonto == "")
                                                    _bundRabatKonto = _fejlKonto;
                                            }
                                            else
                                            {
                                                _bundRabatKonto = _avanceAccount;
                                            }

                                            decimal _BelobValuta = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            decimal _BelobValutaRV = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                        }
                                        // The discount row for kits follows the same rule as for
                                        // stock items. Here it comes before the cost rows, which
                                        // does not change any amount.
                                        if (_Lrabat > 0.00M)
                                        {
                                            decimal _BelobLinieValuta = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobLinieRV = Math.Round(_BelobLinieValuta - _IaltFaktura, 2, MidpointRounding.AwayFromZero);

                                            decimal _BelobVareRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobVareValuta = Math.Round(_BelobVareRV - _IaltRV, 2, MidpointRounding.AwayFromZero);

                                            DataRow _lrabat = _LinjeRabat.NewRow();
                                            _lrabat["KontoNr"] = _bundRabatKonto;
                                            _lrabat["BelobRV"] = _BelobVareValuta;
                                            _lrabat["BelobVAL"] = _BelobLinieRV;

                                            if (_SkalMoms != 0)
                                            {
                                                decimal _linieMoms = Math.Round((_BelobLinieRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _linieMomsVaseleVAL = Math.Round((_BelobVareValuta * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);

                                                _lrabat["MomsRV"] = _linieMomsVaseleVAL;
                                                _lrabat["MomsVAL"] = _linieMoms;
                                            }
                                            else
                                            {
                                                _lrabat["MomsRV"] = 0.00M;
                                                _lrabat["MomsVAL"] = 0.00M;
                                            }
                                            _lrabat["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            _lrabat["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _LinjeRabat.Rows.Add(_lrabat);
                                            _LinjeRabat.AcceptChanges();
                                        }

                                        // Only standard issues post cost of goods for kits.
                                        if (_lagerkode == Lagerkoder.StandardAfgang)
                                        {
                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow2 = _Vareforbrugsam.NewRow();
                                                _nyRow2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                // For example a kit cost of 40.00 × quantity 2 gives
                                                // 80.00 of cost. The quantity comes from the column
                                                // picked by the invoice method, not from the parsed
                                                // local.
                                                _nyRow2["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsVAL"] = 0.00M;
                                                _nyRow2["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsRV"] = 0.00M;
                                                _nyRow2["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Vareforbrugsam.Rows.Add(_nyRow2);
                                                _Vareforbrugsam.AcceptChanges();
                                            }
                                        }

                                        if (_lagerkode == Lagerkoder.StandardAfgang)
                                        {
                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow3 = _Lagervardisam.NewRow();
                                                _nyRow3["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                // The stock value mirror for kits: 80.00 of cost
                                                // gives -80.00 of stock value.
                                                _nyRow3["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsVAL"] = 0.00M;
                                                _nyRow3["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsRV"] = 0.00M;
                                                _nyRow3["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Lagervardisam.Rows.Add(_nyRow3);
                                                _Lagervardisam.AcceptChanges();
                                            }
                                        }
                                    }
                                    else if (_Varetyp == LagerVareTyper.Tjeneste)
                                    {
                                        // Service items are handled like kits: stock transactions
                                        // only for temp documents, and cost and stock value only
                                        // for standard-cost issues.
                                        if (is_fak_tmp_tbls)
                                        {
                                            // Service lines build stock transactions only on temp
                                            // documents, with the same update-or-insert choice.
                                            if (_lagerkode == Lagerkoder.NormalAfgang || _lagerkode == Lagerkoder.StandardAfgang)
                                            {
                                                long identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    // Looks up the stored transaction that the service
                                                    // line's identification_id points to.
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // New row for a service line whose link id did not
                                                        // resolve to one stored transaction.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        dr["identification_id"] = 0;
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // New row for a service line with no link id.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.EjLaget)
                                            {
                                                // Not-in-stock services get a stock transaction row
                                                // too.
                                                long identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out identification_id);
                                                if (identification_id > 0)
                                                {
                                                    DataTable dt_tr = new DataTable();
                                                    dt_tr = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, identification_id);
                                                    if (dt_tr.Rows.Count == 1)
                                                    {
                                                        dt_tr.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dt_tr.Rows[0]["line_status"] = 0;
                                                        dt_tr.Rows[0]["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dt_tr.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        dt_tr.Rows[0]["currency"] = _Valuta;
                                                        dt_tr.Rows[0]["exchange_rate"] = _Kurs;
                                                        dt_tr.Rows[0]["quantity"] = _Vareantal * -1;
                                                        dt_tr.Rows[0]["dimension"] = "";
                                                        dt_tr.Rows[0]["serial_number"] = "";
                                                        dt_tr.Rows[0]["batch_number"] = "";
                                                        dt_tr.Rows[0]["closed"] = true;
                                                        dt_tr.Rows[0]["cost_price"] = _Kostpris;
                                                        dt_tr.Rows[0]["sales_price"] = _Varepris;
                                                        dt_tr.Rows[0]["sales_price_rv"] = _VareprisRV;
                                                        dt_tr.Rows[0]["amount_total"] = _IaltFaktura * -1;
                                                        dt_tr.Rows[0]["amount_total_rv"] = _IaltRV * -1;
                                                        dt_tr.Rows[0]["vat_code"] = _moms_code.ToString();
                                                        dt_tr.Rows[0]["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dt_tr.Rows[0]["vat_amount_rv"] = _RVMoms * -1;
                                                        dt_tr.Rows[0]["line_discount"] = _Lrabat;
                                                        dt_tr.Rows[0]["account"] = debiter_no;
                                                        dt_tr.Rows[0]["account_name"] = debiter_name;
                                                        dt_tr.Rows[0]["bottom_discount"] = _evtKontant;
                                                        dt_tr.Rows[0]["line_action"] = 0;
                                                        dt_tr.Rows[0]["trans_akt"] = 0;
                                                        dt_tr.Rows[0]["m_date"] = DateTime.Now;
                                                        dt_tr.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        dt_tr.AcceptChanges();
                                                        DbFunctionsAll.DataTableMergeRows(dt_tr, _transactions);
                                                    }
                                                    else
                                                    {
                                                        // New row for a not-in-stock service line whose link
                                                        // id did not resolve to one stored transaction.
                                                        DataRow dr = _transactions.NewRow();
                                                        dr["Company"] = GlobalVar.ActiveId;
                                                        dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        dr["item_number"] = _VareNr;
                                                        dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                        dr["location_id"] = _lokationId;
                                                        dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                        dr["line_status"] = 0;
                                                        dr["annex_no"] = _bogf_bilagsNr;
                                                        dr["currency"] = _Valuta;
                                                        dr["exchange_rate"] = _Kurs;
                                                        dr["quantity"] = _Vareantal * -1;
                                                        dr["dimension"] = "";
                                                        dr["serial_number"] = "";
                                                        dr["batch_number"] = "";
                                                        dr["closed"] = true;
                                                        dr["cost_price"] = _Kostpris;
                                                        dr["sales_price"] = _Varepris;
                                                        dr["sales_price_rv"] = _VareprisRV;
                                                        dr["amount_total"] = _IaltFaktura * -1;
                                                        dr["amount_total_rv"] = _IaltRV * -1;
                                                        dr["vat_code"] = _moms_code.ToString();
                                                        dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                        dr["vat_amount_rv"] = _RVMoms * -1;
                                                        dr["line_discount"] = _Lrabat;
                                                        dr["bottom_discount"] = _evtKontant;
                                                        dr["account"] = debiter_no;
                                                        dr["account_name"] = debiter_name;
                                                        dr["line_action"] = 0;
                                                        dr["trans_akt"] = 0;
                                                        dr["identification_id"] = 0;
                                                        dr["c_date"] = DateTime.Now;
                                                        dr["c_by"] = GlobalVar._CurrentUserId;
                                                        dr["m_date"] = DateTime.Now;
                                                        dr["m_by"] = GlobalVar._CurrentUserId;
                                                        _transactions.Rows.Add(dr);
                                                        dr.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // New row for a not-in-stock service line with no
                                                    // link id.
                                                    DataRow dr = _transactions.NewRow();
                                                    dr["Company"] = GlobalVar.ActiveId;
                                                    dr["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    dr["item_number"] = _VareNr;
                                                    dr["posting_text"] = _narration + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                                    dr["location_id"] = _lokationId;
                                                    dr["line_type"] = _Vareantal > 0 ? 0 : 1;
                                                    dr["line_status"] = 0;
                                                    dr["annex_no"] = _bogf_bilagsNr;
                                                    dr["currency"] = _Valuta;
                                                    dr["exchange_rate"] = _Kurs;
                                                    dr["quantity"] = _Vareantal * -1;
                                                    dr["dimension"] = "";
                                                    dr["serial_number"] = "";
                                                    dr["batch_number"] = "";
                                                    dr["closed"] = true;
                                                    dr["cost_price"] = _Kostpris;
                                                    dr["sales_price"] = _Varepris;
                                                    dr["sales_price_rv"] = _VareprisRV;
                                                    dr["amount_total"] = _IaltFaktura * -1;
                                                    dr["amount_total_rv"] = _IaltRV * -1;
                                                    dr["vat_code"] = _moms_code.ToString();
                                                    dr["vat_amount"] = _Omkrfaktmoms * -1;
                                                    dr["vat_amount_rv"] = _RVMoms * -1;
                                                    dr["line_discount"] = _Lrabat;
                                                    dr["bottom_discount"] = _evtKontant;
                                                    dr["account"] = debiter_no;
                                                    dr["account_name"] = debiter_name;
                                                    dr["line_action"] = 0;
                                                    dr["trans_akt"] = 0;
                                                    dr["identification_id"] = 0;
                                                    dr["c_date"] = DateTime.Now;
                                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                                    dr["m_date"] = DateTime.Now;
                                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                                    _transactions.Rows.Add(dr);
                                                    dr.AcceptChanges();
                                                }
                                            }
                                        }

                                        string _produktKontoNr;
                                        // Services post revenue under the same rule, with the
                                        // error-account fallback.
                                        _produktKontoNr = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_produktKontoNr == "")
                                            _produktKontoNr = _fejlKonto;
                                        if (_produktKontoNr != "")
                                        {
                                            DataRow _nyVare = _Faksam.NewRow();
                                            _nyVare["KontoNr"] = _produktKontoNr;
                                            if (_Lrabat > 0.00M)
                                            {
                                                decimal _Beløb = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                                decimal _BelobRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);

                                                decimal _MomsVAL = 0.00M;
                                                decimal _MomsRV = 0.00M;
                                                if (_SkalMoms > 0)
                                                {
                                                    _MomsVAL = Math.Round((_Beløb * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                    _MomsRV = Math.Round((_BelobRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _nyVare["BelobVAL"] = _Beløb * -1;
                                                _nyVare["MomsVAL"] = _MomsVAL * -1;
                                                _nyVare["BelobRV"] = _BelobRV * -1;
                                                _nyVare["MomsRV"] = _MomsRV * -1;
                                            }
                                            else
                                            {
                                                _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                                _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                                _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                                _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            }
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            _Faksam.AcceptChanges();

                                            // The settings are reloaded for each service revenue
                                            // row before the discount target is chosen.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                _bundRabatKonto = _produktKontoNr;
                                                if (_bundRabatKonto == "")
                                                    _bundRabatKonto = _fejlKonto;
                                            }
                                            else
                                            {
                                                _bundRabatKonto = _avanceAccount;
                                            }

                                            decimal _BelobValuta = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            decimal _BelobValutaRV = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                        }
                                        // The discount row for services, targeted by the revenue
                                        // step just above.
                                        if (_Lrabat > 0.00M)
                                        {
                                            decimal _BelobLinieValuta = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobLinieRV = Math.Round(_BelobLinieValuta - _IaltFaktura, 2, MidpointRounding.AwayFromZero);

                                            decimal _BelobVareRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);
                                            decimal _BelobVareValuta = Math.Round(_BelobVareRV - _IaltRV, 2, MidpointRounding.AwayFromZero);

                                            DataRow _lrabat = _LinjeRabat.NewRow();
                                            _lrabat["KontoNr"] = _bundRabatKonto;
                                            _lrabat["BelobRV"] = _BelobVareValuta;
                                            _lrabat["BelobVAL"] = _BelobLinieRV;

                                            if (_SkalMoms != 0)
                                            {
                                                decimal _linieMoms = Math.Round((_BelobLinieRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _linieMomsVaseleVAL = Math.Round((_BelobVareValuta * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);

                                                _lrabat["MomsRV"] = _linieMomsVaseleVAL;
                                                _lrabat["MomsVAL"] = _linieMoms;
                                            }
                                            else
                                            {
                                                _lrabat["MomsRV"] = 0.00M;
                                                _lrabat["MomsVAL"] = 0.00M;
                                            }
                                            _lrabat["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            _lrabat["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _LinjeRabat.Rows.Add(_lrabat);
                                            _LinjeRabat.AcceptChanges();
                                        }

                                        // Standard-issue services post cost of goods and stock
                                        // value from the raw line columns. An empty account skips
                                        // only its own row.
                                        if (_lagerkode == Lagerkoder.StandardAfgang)
                                        {
                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow2 = _Vareforbrugsam.NewRow();
                                                _nyRow2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                // For example a service cost of 12.50 × 4 = 50.00 is
                                                // posted as cost, and the stock value row gets
                                                // -50.00.
                                                _nyRow2["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsVAL"] = 0.00M;
                                                _nyRow2["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                                _nyRow2["MomsRV"] = 0.00M;
                                                _nyRow2["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Vareforbrugsam.Rows.Add(_nyRow2);
                                                _Vareforbrugsam.AcceptChanges();
                                            }

                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                DataRow _nyRow3 = _Lagervardisam.NewRow();
                                                _nyRow3["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                _nyRow3["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsVAL"] = 0.00M;
                                                _nyRow3["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                                _nyRow3["MomsRV"] = 0.00M;
                                                _nyRow3["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                                _Lagervardisam.Rows.Add(_nyRow3);
                                                _Lagervardisam.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For a booked document, an unknown item is only logged and
                                    // does not fail the posting. For a temp document it fails the
                                    // posting.
                                    if (!is_fak_tmp_tbls)
                                    {
                                        // Logged to the file only. _retValBool is unchanged, so
                                        // the booked document goes on without revenue for this
                                        // line.
                                        Log_files.write_line(_logfile, "Varenummer findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString());
                                    }
                                    else
                                    {
                                        // The item number appears twice in the message. Lowering
                                        // _retValBool keeps the whole temp document from being
                                        // posted.
                                        error_msg += "BilagsNr " + annex_no + ", Varenummer (" + _Faklin.Rows[i]["VareNr"].ToString() + ") findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString() + "\n\n";
                                        _retValBool = false;
                                    }
                                }
                            }
                            else if (_LineType == LineTypes.Ressource)
                            {
                                // Empties the previous lookup result before it is replaced by the
                                // parent item lookup.
                                _tmpvarehent1.Clear();
                                // Resource lines are checked against the parent item
                                // (HovedVareNr), while the stock balance is kept per line item.
                                _tmpvarehent1 = db_products_func.get_product_by_product_no(_Faklin.Rows[i]["HovedVareNr"].ToString(), true, da);
                                // As for product lines, booked documents go on even without a
                                // parent item, while temp documents need exactly one.
                                // _tmpvarehent1.Rows[0] is read only on temp documents.
                                if (_tmpvarehent1.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    // A resource line whose item is a stock item keeps a running
                                    // balance, records a resource stock transaction and posts cost
                                    // and stock value regardless of stock code.
                                    if (_Varetyp == LagerVareTyper.Lagervare)
                                    {
                                        if (is_fak_tmp_tbls)
                                        {
                                            bool _found = false;
                                            int _cou = -1;
                                            // _cou ends on the index of the matching row. The
                                            // _found flag is needed because, with no match, _cou
                                            // ends on the last index.
                                            foreach (DataRow r in _Varesam.Rows)
                                            {
                                                _cou++;
                                                // Matches on the line's own VareNr, while the seed
                                                // balance comes from the parent item looked up
                                                // above.
                                                if (r["VareNr"].ToString() == _Faklin.Rows[i]["VareNr"].ToString())
                                                {
                                                    _found = true;
                                                    break;
                                                }
                                            }
                                            if (_found && _cou > -1)
                                            {
                                                // For example a stored balance of 10 with a first
                                                // line of 3 gives 7. A second line of 2 for the same
                                                // item then gives 5, without touching the stored
                                                // item.
                                                _Varesam.Rows[_cou]["Beholdning"] = (decimal)_Varesam.Rows[_cou]["Beholdning"] - (decimal)_Faklin.Rows[i][_qty];
                                                _Varesam.Rows[_cou]["Disponibelbeholdning"] = (decimal)_Varesam.Rows[_cou]["Disponibelbeholdning"] - (decimal)_Faklin.Rows[i][_qty];
                                                _Varesam.AcceptChanges();
                                            }
                                            else
                                            {
                                                // The first sighting of an item seeds the running
                                                // balance from the stored stock. A null available
                                                // stock counts as 0.
                                                decimal _saldo = (decimal)_tmpvarehent1.Rows[0]["Beholdning"];
                                                _saldo -= (decimal)_Faklin.Rows[i][_qty];

                                                decimal _disponibelBeholdning = 0.00M;
                                                if (_tmpvarehent1.Rows[0]["DisponibelBeholdning"] != DBNull.Value)
                                                {
                                                    _disponibelBeholdning = (decimal)_tmpvarehent1.Rows[0]["DisponibelBeholdning"];
                                                }
                                                _disponibelBeholdning -= (decimal)_Faklin.Rows[i][_qty];

                                                DataRow _nyRow = _Varesam.NewRow();
                                                _nyRow["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                                _nyRow["Beholdning"] = _saldo;
                                                _nyRow["Disponibelbeholdning"] = _disponibelBeholdning;
                                                _Varesam.Rows.Add(_nyRow);
                                                _Varesam.AcceptChanges();
                                            }
                                            DataRow _varehaendelse = _transactionsPosting.NewRow();
                                            _varehaendelse["Company"] = GlobalVar.ActiveId;
                                            // The Lagervare branch records the parent item number,
                                            // while the resource branch below records the line's
                                            // own item number.
                                            _varehaendelse["VareNr"] = _Faklin.Rows[i]["HovedVareNr"].ToString();
                                            // The warehouse column is copied as it stands. The
                                            // location defaulting above applies only to the stock
                                            // transaction rows built for product lines.
                                            _varehaendelse["Lager"] = _Faklin.Rows[i]["Lager"];
                                            _varehaendelse["Dato"] = _FakHvd.Rows[0]["BilagsDato"];
                                            // A positive quantity gives 0. Zero and negative give
                                            // 1, as for product stock transactions.
                                            _varehaendelse["LinieType"] = (decimal)_Faklin.Rows[i][_qty] > 0 ? 0 : 1;
                                            _varehaendelse["BilagsNr"] = _bogf_bilagsNr;
                                            _varehaendelse["Tekst"] = _narration + " (D:" + debiter_no + " B:" + _bogf_bilagsNr.ToString() + ")";
                                            // Direct casts of quantity and purchase price: a null
                                            // in either throws and fails the line. For example 2
                                            // is recorded as -2.
                                            _varehaendelse["Antal"] = (decimal)_Faklin.Rows[i][_qty] * -1;
                                            _varehaendelse["Kostpris"] = (decimal)_Faklin.Rows[i]["VareKøbsPris"];
                                            _varehaendelse["KundeNr"] = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                                            _varehaendelse["KundeNavn"] = _FakHvd.Rows[0]["FakKundeNavn"].ToString();

                                            decimal _Salgspris = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _Salgspris);
                                            decimal _vareLinjeRabat = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _vareLinjeRabat);
                                            // Overwrites the header bottom discount already held
                                            // in _evtKontant. The same header value is read again,
                                            // so the value does not change.
                                            _evtKontant = 0.00M;
                                            decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _evtKontant);
                                            decimal _Vareantal1 = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i][_qty].ToString(), out _Vareantal1);

                                            // The unit sales price after both discounts is the
                                            // price for quantity 1 with line and bottom percents
                                            // added together. For example, 10 % + 5 % is applied
                                            // as 15 %.
                                            decimal _totalRabat = _vareLinjeRabat + _evtKontant;
                                            // For example a price of 100.00 with 10 % line and 5 %
                                            // bottom discount is passed as 15 % on a quantity of
                                            // 1.
                                            decimal _SalgsprisThis = BeregnOrdreLinjeIalt(1.00M, _Salgspris, _totalRabat);

                                            _varehaendelse["SalgsPris"] = _Salgspris;
                                            _varehaendelse["SalgsPrisThis"] = _SalgsprisThis;
                                            _varehaendelse["LinjeRabat"] = _vareLinjeRabat;
                                            _varehaendelse["BundRabat"] = _evtKontant;
                                            _varehaendelse["SerieNrKode"] = _Faklin.Rows[i]["SnBnKode"];
                                            _varehaendelse["BatchKode"] = _Faklin.Rows[i]["BatchNr"];
                                            _varehaendelse["Dim"] = "";
                                            // These resource rows are created open with
                                            // transaction id 0, unlike product stock transactions,
                                            // which are stored closed.
                                            _varehaendelse["Closed"] = false;
                                            _varehaendelse["TransAkt"] = 0;

                                            _transactionsPosting.Rows.Add(_varehaendelse);
                                            _transactionsPosting.AcceptChanges();
                                        }

                                        // Resource lines post the stored totals with no discount
                                        // split and no error-account fallback. An empty account
                                        // skips revenue for the line.
                                        if (_Faklin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            DataRow _nyVare = _Faksam.NewRow();
                                            // The account is taken as it stands. Only the grouping
                                            // after the loop sends an account that is not in the
                                            // chart of accounts to the error account.
                                            _nyVare["KontoNr"] = _Faklin.Rows[i]["VaresalgsFinansNr"];
                                            _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                            _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                            _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            _Faksam.AcceptChanges();
                                        }

                                        // Resource lines on stock items post cost of goods and
                                        // stock value with no stock code check, from the raw
                                        // purchase price and quantity columns.
                                        if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                        {
                                            DataRow _nyRow2 = _Vareforbrugsam.NewRow();
                                            _nyRow2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                            _nyRow2["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                            _nyRow2["MomsVAL"] = 0.00M;
                                            _nyRow2["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty], 2, MidpointRounding.AwayFromZero);
                                            _nyRow2["MomsRV"] = 0.00M;
                                            _nyRow2["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Vareforbrugsam.Rows.Add(_nyRow2);
                                            _Vareforbrugsam.AcceptChanges();
                                        }

                                        if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                        {
                                            DataRow _nyRow3 = _Lagervardisam.NewRow();
                                            _nyRow3["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                            // For example 15.00 × 2 gives 30.00 of cost and -30.00
                                            // of stock value.
                                            _nyRow3["BelobVAL"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                            _nyRow3["MomsVAL"] = 0.00M;
                                            _nyRow3["BelobRV"] = Math.Round((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i][_qty] * -1, 2, MidpointRounding.AwayFromZero);
                                            _nyRow3["MomsRV"] = 0.00M;
                                            _nyRow3["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Lagervardisam.Rows.Add(_nyRow3);
                                            _Lagervardisam.AcceptChanges();
                                        }
                                    }
                                    else if (_Varetyp == LagerVareTyper.Ressource)
                                    {
                                        // Resource items on resource lines keep the same running
                                        // balance and resource stock transaction as the branch
                                        // above, but post revenue only.
                                        if (is_fak_tmp_tbls)
                                        {
                                            bool _found = false;
                                            int _cou = -1;
                                            foreach (DataRow r in _Varesam.Rows)
                                            {
                                                _cou++;
                                                // Matches the running balance on the line's own
                                                // VareNr.
                                                if (r["VareNr"].ToString() == _Faklin.Rows[i]["VareNr"].ToString())
                                                {
                                                    _found = true;
                                                    break;
                                                }
                                            }
                                            if (_found && _cou > -1)
                                            {
                                                // Reduces the running balance of an item already
                                                // seen in this document by this line's quantity.
                                                _Varesam.Rows[_cou]["Beholdning"] = (decimal)_Varesam.Rows[_cou]["Beholdning"] - (decimal)_Faklin.Rows[i][_qty];
                                                _Varesam.Rows[_cou]["Disponibelbeholdning"] = (decimal)_Varesam.Rows[_cou]["Disponibelbeholdning"] - (decimal)_Faklin.Rows[i][_qty];
                                                _Varesam.AcceptChanges();
                                            }
                                            else
                                            {
                                                // The first sighting seeds the balance from the
                                                // looked-up parent item, as in the branch above.
                                                decimal _saldo = (decimal)_tmpvarehent1.Rows[0]["Beholdning"];
                                                _saldo -= (decimal)_Faklin.Rows[i][_qty];

                                                decimal _disponibelBeholdning = 0.00M;
                                                if (_tmpvarehent1.Rows[0]["DisponibelBeholdning"] != DBNull.Value)
                                                {
                                                    _disponibelBeholdning = (decimal)_tmpvarehent1.Rows[0]["DisponibelBeholdning"];
                                                }
                                                _disponibelBeholdning -= (decimal)_Faklin.Rows[i][_qty];

                                                DataRow _nyRow = _Varesam.NewRow();
                                                _nyRow["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                                _nyRow["Beholdning"] = _saldo;
                                                _nyRow["Disponibelbeholdning"] = _disponibelBeholdning;
                                                _Varesam.Rows.Add(_nyRow);
                                                _Varesam.AcceptChanges();
                                            }
                                            DataRow _varehaendelse = _transactionsPosting.NewRow();
                                            _varehaendelse["Company"] = GlobalVar.ActiveId;
                                            // This branch records the line's own item number.
                                            _varehaendelse["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            _varehaendelse["Lager"] = _Faklin.Rows[i]["Lager"];
                                            _varehaendelse["Dato"] = _FakHvd.Rows[0]["BilagsDato"];
                                            _varehaendelse["LinieType"] = (decimal)_Faklin.Rows[i][_qty] > 0 ? 0 : 1;
                                            _varehaendelse["BilagsNr"] = _bogf_bilagsNr;
                                            _varehaendelse["Tekst"] = _narration + " (D:" + debiter_no + " B:" + _bogf_bilagsNr.ToString() + ")";
                                            _varehaendelse["Antal"] = (decimal)_Faklin.Rows[i][_qty] * -1;
                                            _varehaendelse["Kostpris"] = (decimal)_Faklin.Rows[i]["VareKøbsPris"];
                                            _varehaendelse["KundeNr"] = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                                            _varehaendelse["KundeNavn"] = _FakHvd.Rows[0]["FakKundeNavn"].ToString();

                                            decimal _Salgspris = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _Salgspris);
                                            decimal _vareLinjeRabat = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _vareLinjeRabat);
                                            _evtKontant = 0.00M;
                                            decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _evtKontant);
                                            decimal _Vareantal1 = 0.00M;
                                            decimal.TryParse(_Faklin.Rows[i][_qty].ToString(), out _Vareantal1);

                                            decimal _totalRabat = _vareLinjeRabat + _evtKontant;
                                            // The combined line and bottom percent, passed for a
                                            // quantity of 1, as in the branch above.
                                            decimal _SalgsprisThis = BeregnOrdreLinjeIalt(1.00M, _Salgspris, _totalRabat);

                                            _varehaendelse["SalgsPris"] = _Salgspris;
                                            _varehaendelse["SalgsPrisThis"] = _SalgsprisThis;
                                            _varehaendelse["LinjeRabat"] = _vareLinjeRabat;
                                            _varehaendelse["BundRabat"] = _evtKontant;
                                            _varehaendelse["SerieNrKode"] = _Faklin.Rows[i]["SnBnKode"];
                                            _varehaendelse["BatchKode"] = _Faklin.Rows[i]["BatchNr"];
                                            _varehaendelse["Dim"] = "";
                                            _varehaendelse["Closed"] = false;
                                            _varehaendelse["TransAkt"] = 0;

                                            _transactionsPosting.Rows.Add(_varehaendelse);
                                            _transactionsPosting.AcceptChanges();
                                        }

                                        // Stored totals are posted as they are, negated, with no
                                        // discount split and no cost or stock value.
                                        if (_Faklin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            DataRow _nyVare = _Faksam.NewRow();
                                            _nyVare["KontoNr"] = _Faklin.Rows[i]["VaresalgsFinansNr"];
                                            _nyVare["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;
                                            _nyVare["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                            _nyVare["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                            _nyVare["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                            _nyVare["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                            _Faksam.Rows.Add(_nyVare);
                                            _Faksam.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {
                                    // Unlike product lines, a missing parent item fails the
                                    // document whether it is booked or temp.
                                    _retValBool = false;
                                    // Any resource line whose parent lookup fails on a temp
                                    // document reports the line's own item number and fails the
                                    // document.
                                    error_msg += "BilagsNr " + annex_no + ", Varenummer (til RESSOURCE) findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString() + "\n\n";
                                }
                            }
                            else if (_LineType == LineTypes.Tekst)
                            {
                                // Text lines go straight into the journal against the line's
                                // VareNr as the account. They are not grouped with revenue.
                                DataRow _Nyrw;
                                // Text lines go straight into the journal during the loop, so they
                                // get the lowest line numbers, ahead of every grouped line.
                                _Nyrw = _Syskladde.NewRow();
                                _Nyrw["UserId"] = GlobalVar._CurrentUserId;
                                _Nyrw["Company"] = GlobalVar.ActiveId;
                                _Nyrw["LineNo"] = _LinieNr;
                                // Direct casts of the header date, and later of currency and rate:
                                // a null throws and fails this line.
                                _Nyrw["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                _Nyrw["BilagsNr"] = _bogf_bilagsNr;
                                _Nyrw["doc_type"] = _bilagsType;
                                _Nyrw["DType"] = "Finans";
                                // The line's VareNr is used directly as the finance account.
                                // Unlike grouped lines, it is not checked against the chart of
                                // accounts.
                                _Nyrw["DKontoNr"] = _Faklin.Rows[i]["VareNr"];
                                string _tekst = _Faklin.Rows[i]["Betegnelse"].ToString();
                                _Nyrw["Tekst"] = _tekst + " (D:" + debiter_no + " N:" + debiter_name + ")";
                                _Nyrw["MomsKode"] = "";
                                // With a discount and VAT, the amount is gross and the VAT is
                                // recomputed and negated like the amount. The names are swapped: _MomsRV uses the document
                                // price and goes to MomsVAL.
                                if (_Lrabat > 0.00M)
                                {
                                    _Nyrw["BelobRV"] = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero) * -1;
                                    // For example a quantity of 2 at 50.00 with a discount posts
                                    // -100.00. The discount row added below brings it back toward
                                    // the stored line total.
                                    _Nyrw["BelobVAL"] = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero) * -1;

                                    if (_SkalMoms != 0 && _Omkrfaktmoms != 0)
                                    {
                                        // The products are rounded only after the percent is
                                        // applied. For example 2 × 49.995 × 25 / 100 = 24.9975
                                        // becomes 25.00 and is posted as -25.00.
                                        decimal _MomsRV = (((_Vareantal * _Varepris) * _SkalMoms) / 100);
                                        decimal _MomsKR = (((_Vareantal * _VareprisRV) * _SkalMoms) / 100);

                                        _Nyrw["MomsVAL"] = Math.Round(_MomsRV, 2, MidpointRounding.AwayFromZero) * -1;
                                        _Nyrw["MomsRV"] = Math.Round(_MomsKR, 2, MidpointRounding.AwayFromZero) * -1;

                                        // The header VAT code is set only when both the line VAT
                                        // percent and the stored VAT are non-zero.
                                        _Nyrw["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                                    }
                                    else
                                    {
                                        // Without VAT the stored line VAT, normally zero, is
                                        // posted negated with no VAT code.
                                        _Nyrw["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                        _Nyrw["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                        _Nyrw["MomsKode"] = "";
                                    }
                                }
                                else
                                {
                                    _Nyrw["BelobRV"] = (decimal)_Faklin.Rows[i]["IaltRV"] * -1;
                                    _Nyrw["BelobVAL"] = (decimal)_Faklin.Rows[i]["Ialt"] * -1;

                                    _Nyrw["MomsRV"] = (decimal)_Faklin.Rows[i]["MomsRV"] * -1;
                                    _Nyrw["MomsVAL"] = (decimal)_Faklin.Rows[i]["Moms"] * -1;
                                    // Without a discount, the stored totals and VAT are posted
                                    // negated, with the header VAT code even when the VAT is zero.
                                    _Nyrw["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                                }
                                _Nyrw["MType"] = "";
                                _Nyrw["Mkonto"] = "";
                                _Nyrw["Dim"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;

                                _Nyrw["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                                _Nyrw["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(_Nyrw);
                                _Syskladde.AcceptChanges();
                                // In test mode the row is only added in memory. The line counter
                                // still advances, so line numbers match a real run.
                                if (!is_test)
                                    _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                // Advances for every text line, whether inserted or not, so the
                                // grouped lines start after the last text line.
                                _LinieNr++;
                                if (_Lrabat > 0.00M)
                                {
                                    decimal _BelobLinieValuta = Math.Round(_Vareantal * _Varepris, 2, MidpointRounding.AwayFromZero);
                                    decimal _BelobLinieRV = Math.Round(_BelobLinieValuta - _IaltFaktura, 2, MidpointRounding.AwayFromZero);

                                    decimal _BelobVareRV = Math.Round(_Vareantal * _VareprisRV, 2, MidpointRounding.AwayFromZero);
                                    decimal _BelobVareValuta = Math.Round(_BelobVareRV - _IaltRV, 2, MidpointRounding.AwayFromZero);

                                    DataRow _lrabat = _LinjeRabat.NewRow();
                                    // Text lines never run a revenue step, so _bundRabatKonto is
                                    // still the value reset at the start of this line. Their
                                    // discount goes to the configured discount account whatever
                                    // the separate-booking setting says.
                                    _lrabat["KontoNr"] = _bundRabatKonto;
                                    _lrabat["BelobRV"] = _BelobVareValuta;
                                    _lrabat["BelobVAL"] = _BelobLinieRV;

                                    if (_SkalMoms != 0)
                                    {
                                        decimal _linieMoms = Math.Round((_BelobLinieRV * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);
                                        decimal _linieMomsVaseleVAL = Math.Round((_BelobVareValuta * _SkalMoms) / 100, 2, MidpointRounding.AwayFromZero);

                                        _lrabat["MomsRV"] = _linieMomsVaseleVAL;
                                        _lrabat["MomsVAL"] = _linieMoms;
                                    }
                                    else
                                    {
                                        _lrabat["MomsRV"] = 0.00M;
                                        _lrabat["MomsVAL"] = 0.00M;
                                    }
                                    _lrabat["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                    _lrabat["Dimension"] = _wkcId > 0 ? _wkcId.ToString() : _Dim;
                                    _LinjeRabat.Rows.Add(_lrabat);
                                    _LinjeRabat.AcceptChanges();
                                }
                            }
                            // Marks the line as processed. This runs only when the line did not
                            // throw.
                            _Faklin.Rows[i]["line_action"] = 5;
                        }
                        catch
                        {
                            // int.Parse throws here on a non-numeric line type. That escapes to
                            // the outer catch and returns false.
                            int _LoType = int.Parse(_Faklin.Rows[i]["LinieType"].ToString());
                            int _linieNr = 0;
                            int.TryParse(_Faklin.Rows[i]["LinieNr"].ToString(), out _linieNr);
                            // The line number is parsed leniently for the message, while the line
                            // type above must parse strictly.
                            error_msg += "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + _linieNr.ToString() + " varenummer: " + _Faklin.Rows[i]["VareNr"] + "\n\n";
                            // The loop continues after this, so every further bad line adds its
                            // own message before the posting section is skipped.
                            _retValBool = false;

                            LineTypes _LineType = (LineTypes)_LoType;

                            if (!is_test)
                            {
                                // In test mode the failure is recorded only in error_msg, not in
                                // the log file.
                                Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _Faklin.Rows[i]["BilagsNr"] + ", LinieType: " + _LineType + ", LinieNr: " + _Faklin.Rows[i]["LinieNr"] + ", VareNr: " + _Faklin.Rows[i]["VareNr"] + ", HovedVareNr: " + _Faklin.Rows[i]["HovedVareNr"] + "****");
                            }
                        }
                    }
                    // Marks all in-memory line changes, the processed marks and any corrected VAT,
                    // as accepted before the table is handed to the move into the booked tables.
                    _Faklin.AcceptChanges();
                    // Every grouped line, the bottom discount, VAT and customer lines, the commit
                    // and the booking are inside this block. A single failed line skips all of
                    // them.
                    if (_retValBool)
                    {
                        // Sorted by account and dimension so that each group starts where either
                        // key changes. The three-part condition below just means that the account
                        // or the dimension differs from the previous row.
                        _Faksam = resort(_Faksam, "KontoNr, Dimension", "ASC");

                        // Per-group sums in document currency (_beløb, _beløb2) and RV (_beløbRV,
                        // _beløb2RV). They are reset for each row and filled only when the row
                        // opens a new group.
                        decimal _beløb = 0.00M;
                        decimal _beløb2 = 0.00M;
                        decimal _beløbRV = 0.00M;
                        decimal _beløb2RV = 0.00M;

                        string _forrigeOmkrPost = "";
                        // Seeding with an empty account means the first row always opens a group.
                        // Every row added to these collectors has a non-empty account, so the seed
                        // can never match.
                        string _forrigeDim = "0";
                        // For example rows (3010,"1",-100), (3010,"1",-50), (3010,"2",-20) and
                        // (3020,"1",-30) give three journal lines: -150 for 3010/1, -20 for 3010/2
                        // and -30 for 3020/1.
                        foreach (DataRow r1 in _Faksam.Rows)
                        {
                            string _posteringskonto = r1["KontoNr"].ToString();
                            string _dimension = r1["Dimension"].ToString();
                            _beløb = 0.00M;
                            _beløb2 = 0.00M;
                            _beløbRV = 0.00M;
                            _beløb2RV = 0.00M;
                            // The three clauses together mean that the account or the dimension
                            // differs from the previous row. Rows that repeat the previous pair
                            // only advance the loop.
                            if ((r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() == _forrigeDim)
                                || (r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim)
                                || (r1["KontoNr"].ToString() == _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer omsætning i systemkladden..");
                                }

                                _forrigeOmkrPost = r1["KontoNr"].ToString();
                                _forrigeDim = r1["Dimension"].ToString();

                                // Each new group rescans the whole table to sum its rows. Because
                                // the rows are sorted, each group is posted once.
                                foreach (DataRow r in _Faksam.Rows)
                                {
                                    // Sums revenue and VAT in both currencies for every row with
                                    // the same account and dimension. Rows of that pair that come
                                    // later in the sorted table were already counted here.
                                    if (r["KontoNr"].ToString() == _forrigeOmkrPost && r["Dimension"].ToString() == _forrigeDim)
                                    {
                                        _beløb += (decimal)r["BelobVAL"];
                                        _beløb2 += (decimal)r["MomsVAL"];

                                        _beløbRV += (decimal)r["BelobRV"];
                                        _beløb2RV += (decimal)r["MomsRV"];
                                    }
                                }

                                // An account not found in the chart of accounts posts to the error
                                // account. The grouping still uses the original number.
                                string findContra = "";
                                // A DataTable.Select equality filter on the account number. No
                                // matching row means the group is posted to the error account.
                                DataRow[] drIndx = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                if (drIndx.Length != 0)
                                {
                                    findContra = _forrigeOmkrPost;
                                }
                                else
                                {
                                    findContra = _fejlKonto;
                                }

                                DataRow _nyVare = _Syskladde.NewRow();
                                _nyVare["UserId"] = GlobalVar._CurrentUserId;
                                _nyVare["Company"] = GlobalVar.ActiveId;
                                // Takes the next value of the shared counter, continuing after any
                                // text lines.
                                _nyVare["LineNo"] = _LinieNr;
                                _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                _nyVare["BilagsNr"] = _bogf_bilagsNr;
                                _nyVare["doc_type"] = _bilagsType;
                                _nyVare["DType"] = "Finans";
                                _nyVare["DKontoNr"] = findContra;
                                // The revenue text names the customer number and name, not the
                                // item, because one line can cover many items.
                                _nyVare["Tekst"] = ("Omsætning (D:" + debiter_no + " N:" + debiter_name + ")");
                                _nyVare["MomsKode"] = "";
                                _nyVare["BelobRV"] = _beløbRV;
                                _nyVare["BelobVAL"] = _beløb;
                                _nyVare["MType"] = "";
                                _nyVare["Mkonto"] = "";
                                // The group's own dimension, which may be a line dimension or the
                                // header dimension.
                                _nyVare["Dim"] = _dimension;
                                _nyVare["MomsRV"] = _beløb2RV;
                                _nyVare["MomsVAL"] = _beløb2;
                                // Revenue is posted in the header currency at the header rate,
                                // both cast directly.
                                _nyVare["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                                _nyVare["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(_nyVare);
                                _Syskladde.AcceptChanges();
                                if (!is_test)
                                    _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                _LinieNr++;
                            }
                        }
                        _beløb = 0.00M;
                        _beløb2 = 0.00M;
                        _beløbRV = 0.00M;
                        _beløb2RV = 0.00M;
                        _forrigeOmkrPost = "";
                        string _textBogf = "";
                        _forrigeDim = "0";
                        // Each line discount row gets its own journal line, with no grouping. A
                        // VAT code is set only when the discount carries VAT.
                        foreach (DataRow r1 in _LinjeRabat.Rows)
                        {
                            _forrigeOmkrPost = r1["KontoNr"].ToString();
                            _textBogf = r1["TextBogf"].ToString();
                            _forrigeDim = r1["Dimension"].ToString();

                            // Parsing the stored decimals through their string form gives the same
                            // values. A null would become 0.00 rather than throw.
                            decimal.TryParse(r1["BelobVAL"].ToString(), out _beløb);
                            decimal.TryParse(r1["MomsVAL"].ToString(), out _beløb2);
                            decimal.TryParse(r1["BelobRV"].ToString(), out _beløbRV);
                            decimal.TryParse(r1["MomsRV"].ToString(), out _beløb2RV);

                            DataRow _nyVare = _Syskladde.NewRow();
                            _nyVare["UserId"] = GlobalVar._CurrentUserId;
                            _nyVare["Company"] = GlobalVar.ActiveId;
                            _nyVare["LineNo"] = _LinieNr;
                            _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _nyVare["BilagsNr"] = _bogf_bilagsNr;
                            _nyVare["doc_type"] = _bilagsType;
                            _nyVare["DType"] = "Finans";
                            // The discount account is posted as it stands. It was resolved per
                            // line from the product account, the configured account or the error
                            // account, and is not checked against the chart of accounts.
                            _nyVare["DKontoNr"] = _forrigeOmkrPost;
                            _nyVare["Tekst"] = ("Linjerabat " + _textBogf + " (D:" + debiter_no + " N:" + debiter_name + ")");
                            // For example a discount of 10.00 with 2.50 VAT gets the header VAT
                            // code, while one with 0.00 VAT gets none.
                            if (_beløb2 != 0.00M)
                            {
                                _nyVare["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                            }
                            else
                            {
                                _nyVare["MomsKode"] = "";
                            }
                            _nyVare["BelobRV"] = _beløbRV;
                            _nyVare["BelobVAL"] = _beløb;
                            _nyVare["MType"] = "";
                            _nyVare["Mkonto"] = "";
                            _nyVare["Dim"] = _forrigeDim;
                            _nyVare["MomsRV"] = _beløb2RV;
                            _nyVare["MomsVAL"] = _beløb2;
                            _nyVare["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _nyVare["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(_nyVare);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                                _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _LinieNr++;
                        }
                        // Cost lines are grouped like revenue, but only the RV columns are summed
                        // into both amounts. They are posted in the company's standard currency at
                        // its current rate. A group that nets to zero is skipped.
                        _Vareforbrugsam = resort(_Vareforbrugsam, "KontoNr, Dimension", "ASC");

                        _beløb = 0.00M;
                        _beløb2 = 0.00M;
                        _beløbRV = 0.00M;
                        _beløb2RV = 0.00M;
                        _forrigeOmkrPost = "";
                        _forrigeDim = "0";
                        // Cost groups open on the same account or dimension change as revenue
                        // groups.
                        foreach (DataRow r1 in _Vareforbrugsam.Rows)
                        {
                            _beløb = 0.00M;
                            _beløb2 = 0.00M;
                            _beløbRV = 0.00M;
                            _beløb2RV = 0.00M;
                            if ((r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() == _forrigeDim)
                                || (r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim)
                                || (r1["KontoNr"].ToString() == _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..");
                                }

                                _forrigeOmkrPost = r1["KontoNr"].ToString();
                                _forrigeDim = r1["Dimension"].ToString();
                                foreach (DataRow r in _Vareforbrugsam.Rows)
                                {
                                    if (r["KontoNr"].ToString() == _forrigeOmkrPost && r["Dimension"].ToString() == _forrigeDim)
                                    {
                                        _beløb += (decimal)r["BelobRV"];
                                        _beløb2 += (decimal)r["MomsRV"];

                                        _beløbRV += (decimal)r["BelobRV"];
                                        _beløb2RV += (decimal)r["MomsRV"];
                                    }
                                }

                                string findContra = "";
                                DataRow[] drIndx = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                if (drIndx.Length != 0)
                                {
                                    findContra = _forrigeOmkrPost;
                                }
                                else
                                {
                                    findContra = _fejlKonto;
                                }
                                // For example +30.00 and -30.00 on the same account and dimension,
                                // such as a sale and its return, sum to zero and add no journal
                                // line or line number.
                                if (_beløb != 0.00M)
                                {
                                    DataRow _nyVare = _Syskladde.NewRow();
                                    _nyVare["UserId"] = GlobalVar._CurrentUserId;
                                    _nyVare["Company"] = GlobalVar.ActiveId;
                                    _nyVare["LineNo"] = _LinieNr;
                                    _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                    _nyVare["BilagsNr"] = _bogf_bilagsNr;
                                    _nyVare["doc_type"] = _bilagsType;
                                    _nyVare["DType"] = "Finans";
                                    _nyVare["DKontoNr"] = findContra;
                                    _nyVare["Tekst"] = ("Vareforbrug (D:" + debiter_no + " N:" + debiter_name + ")");
                                    _nyVare["MomsKode"] = "";
                                    _nyVare["BelobRV"] = _beløbRV;
                                    _nyVare["BelobVAL"] = _beløb;
                                    _nyVare["MType"] = "";
                                    _nyVare["Mkonto"] = "";
                                    _nyVare["Dim"] = _forrigeDim;
                                    _nyVare["MomsRV"] = 0.00M;
                                    _nyVare["MomsVAL"] = 0.00M;

                                    // Cost is posted in the company's standard currency, whatever
                                    // the document currency.
                                    _nyVare["Valuta"] = GlobalVar.ActiveStdValuta;
                                    // The rate is fetched again for every posted cost group.
                                    _nyVare["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                                    _Syskladde.Rows.Add(_nyVare);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test)
                                        _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    _LinieNr++;
                                }
                            }
                        }
                        // Stock value lines are grouped the same way as cost lines and are posted
                        // in the standard currency.
                        _Lagervardisam = resort(_Lagervardisam, "KontoNr, Dimension", "ASC");

                        _beløb = 0.00M;
                        _beløb2 = 0.00M;
                        _beløbRV = 0.00M;
                        _beløb2RV = 0.00M;
                        _forrigeOmkrPost = "";
                        _forrigeDim = "0";
                        // Stock value groups open on the same account or dimension change as cost
                        // groups.
                        foreach (DataRow r1 in _Lagervardisam.Rows)
                        {
                            _beløb = 0.00M;
                            _beløb2 = 0.00M;
                            _beløbRV = 0.00M;
                            _beløb2RV = 0.00M;
                            if ((r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() == _forrigeDim)
                                || (r1["KontoNr"].ToString() != _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim)
                                || (r1["KontoNr"].ToString() == _forrigeOmkrPost && r1["Dimension"].ToString() != _forrigeDim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..");
                                }

                                _forrigeOmkrPost = r1["KontoNr"].ToString();
                                _forrigeDim = r1["Dimension"].ToString();
                                foreach (DataRow r in _Lagervardisam.Rows)
                                {
                                    if (r["KontoNr"].ToString() == _forrigeOmkrPost && r["Dimension"].ToString() == _forrigeDim)
                                    {
                                        _beløb += (decimal)r["BelobRV"];
                                        _beløb2 += (decimal)r["MomsRV"];

                                        _beløbRV += (decimal)r["BelobRV"];
                                        _beløb2RV += (decimal)r["MomsRV"];
                                    }
                                }
                                string findContra = "";
                                DataRow[] drIndx = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                if (drIndx.Length != 0)
                                {
                                    findContra = _forrigeOmkrPost;
                                }
                                else
                                {
                                    findContra = _fejlKonto;
                                }
                                // A stock value group netting to zero is skipped, like a cost
                                // group, so no line number is used for it.
                                if (_beløb != 0.00M)
                                {
                                    DataRow _nyVare = _Syskladde.NewRow();
                                    _nyVare["UserId"] = GlobalVar._CurrentUserId;
                                    _nyVare["Company"] = GlobalVar.ActiveId;
                                    _nyVare["LineNo"] = _LinieNr;
                                    _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                    _nyVare["BilagsNr"] = _bogf_bilagsNr;
                                    _nyVare["doc_type"] = _bilagsType;
                                    _nyVare["DType"] = "Finans";
                                    _nyVare["DKontoNr"] = findContra;
                                    _nyVare["Tekst"] = ("Lagerværdi (D:" + debiter_no + " N:" + debiter_name + ")");
                                    _nyVare["MomsKode"] = "";
                                    _nyVare["BelobRV"] = _beløbRV;
                                    _nyVare["BelobVAL"] = _beløb;
                                    _nyVare["MType"] = "";
                                    _nyVare["Mkonto"] = "";
                                    _nyVare["Dim"] = _forrigeDim;
                                    _nyVare["MomsRV"] = 0.00M;
                                    _nyVare["MomsVAL"] = 0.00M;

                                    _nyVare["Valuta"] = GlobalVar.ActiveStdValuta;
                                    // The rate is fetched again for every posted stock value
                                    // group.
                                    _nyVare["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                                    _Syskladde.Rows.Add(_nyVare);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test)
                                        _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    _LinieNr++;
                                }
                            }
                        }
                        decimal _bundRabat = 0.00M;
                        // A null or non-numeric bottom discount parses to 0, so no bottom discount
                        // line is posted.
                        decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _bundRabat);

                        // The bottom discount is posted as subtotal minus taxable amount, in both
                        // currencies, on the header dimension without VAT. For example, 1000.00 -
                        // 950.00 = 50.00.
                        if (_bundRabat != 0.00M)
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");
                            }

                            // Falls back twice: first if no bottom discount account is configured,
                            // then if the account is not in the chart of accounts.
                            string _findKonto = db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            // An empty configured account goes to the error account, and an
                            // account missing from the chart of accounts goes there as well.
                            if (_findKonto == "")
                                _findKonto = _fejlKonto;
                            string _posteringskonto = "";
                            DataRow[] drIndx = _finAccounts.Select("KontoNr='" + _findKonto + "'");
                            if (drIndx.Length != 0)
                            {
                                _posteringskonto = _findKonto;
                            }
                            else
                            {
                                _posteringskonto = _fejlKonto;
                            }

                            // Direct casts: a null Subtotal or Momspligtigt in either currency
                            // throws into the outer catch and stops the run after the earlier
                            // lines were appended.
                            decimal _beløb10 = (decimal)_FakHvd.Rows[0]["Subtotal"] - (decimal)_FakHvd.Rows[0]["Momspligtigt"];
                            decimal _beløb20 = (decimal)_FakHvd.Rows[0]["SubtotalRV"] - (decimal)_FakHvd.Rows[0]["MomspligtigtRV"];

                            DataRow _nyVare = _Syskladde.NewRow();
                            _nyVare["UserId"] = GlobalVar._CurrentUserId;
                            _nyVare["Company"] = GlobalVar.ActiveId;
                            _nyVare["LineNo"] = _LinieNr;
                            _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _nyVare["BilagsNr"] = _bogf_bilagsNr;
                            _nyVare["doc_type"] = _bilagsType;
                            _nyVare["DType"] = "Finans";
                            _nyVare["DKontoNr"] = _posteringskonto;
                            _nyVare["Tekst"] = ("Slutrabat (D:" + debiter_no + " N:" + debiter_name + ")");
                            _nyVare["MomsKode"] = "";
                            _nyVare["BelobRV"] = _beløb20;
                            _nyVare["BelobVAL"] = _beløb10;
                            _nyVare["MType"] = "";
                            _nyVare["Mkonto"] = "";
                            // The bottom discount lands on the header dimension, not split across
                            // line dimensions.
                            _nyVare["Dim"] = _Dim;
                            _nyVare["MomsRV"] = 0.00M;
                            _nyVare["MomsVAL"] = 0.00M;
                            _nyVare["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _nyVare["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(_nyVare);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                                _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _LinieNr++;
                        }
                        // VAT is posted only when the RV VAT is non-zero. This is also the only
                        // path that sets _isCredit, which is passed to the booking call.
                        if ((decimal)_FakHvd.Rows[0]["MomsRV"] != 0.00M)
                        {
                            _isCredit = true;

                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            }

                            _tmpvarehent.Clear();
                            string _momsKonto = "";

                            // The code chosen before the loop is recomputed here from the header,
                            // and this time its VAT account is used instead of its rate.
                            _taxCode = new DataTable("tax_code_tmp");

                            // The VAT account comes from the header tax code's vat_account. If
                            // that is missing or empty, it comes from the standard VAT account for
                            // the header currency. Rows[0] is read without a count check, so an
                            // empty result throws and fails the document.
                            _moms_code = 0;
                            if (GlobalFunctionsFunc.ContainColumn("tax_code", _FakHvd))
                            {
                                int.TryParse(_FakHvd.Rows[0]["tax_code"].ToString(), out _moms_code);

                                if (_moms_code > 0)
                                {
                                    bool _status = false;
                                    _forrigeOmkrPost = "";

                                    _taxCode = db_tax_code_func.get_tax_code_by_id(_moms_code, da);
                                    if (_taxCode.Rows.Count == 1)
                                        _forrigeOmkrPost = _taxCode.Rows[0]["vat_account"].ToString();

                                    // _status is true exactly when the tax code gave a non-empty
                                    // VAT account. The two checks cover both outcomes.
                                    if (_forrigeOmkrPost == "")
                                        _status = false;
                                    else if (_forrigeOmkrPost != "")
                                        _status = true;

                                    if (_status)
                                    {
                                        DataRow[] drIndx1 = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                        if (drIndx1.Length != 0)
                                        {
                                            _momsKonto = _forrigeOmkrPost;
                                        }
                                        else
                                        {
                                            _momsKonto = _fejlKonto;
                                        }
                                    }
                                    if (!_status)
                                    {
                                        // Convert.ToInt32 on a null StdMomsKtoNr throws, and so
                                        // does Rows[0] on an empty result, ending the run in the
                                        // outer catch.
                                        _tmpvarehent = db_VAT_accounts_func.get_VAT_account(Convert.ToInt32(_FakHvd.Rows[0]["StdMomsKtoNr"]), _FakHvd.Rows[0]["Valuta"].ToString(), da);
                                        _forrigeOmkrPost = _tmpvarehent.Rows[0]["UdgåendeFinansNr"].ToString();

                                        DataRow[] drIndx1 = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                        if (drIndx1.Length != 0)
                                        {
                                            _momsKonto = _forrigeOmkrPost;
                                        }
                                        else
                                        {
                                            _momsKonto = _fejlKonto;
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing or non-positive tax code goes straight to the
                                    // standard VAT account for the header currency.
                                    _tmpvarehent = db_VAT_accounts_func.get_VAT_account(Convert.ToInt32(_FakHvd.Rows[0]["StdMomsKtoNr"]), _FakHvd.Rows[0]["Valuta"].ToString(), da);
                                    _forrigeOmkrPost = _tmpvarehent.Rows[0]["UdgåendeFinansNr"].ToString();

                                    DataRow[] drIndx1 = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                    if (drIndx1.Length != 0)
                                    {
                                        _momsKonto = _forrigeOmkrPost;
                                    }
                                    else
                                    {
                                        _momsKonto = _fejlKonto;
                                    }
                                }
                            }
                            else
                            {
                                // A header without a tax_code column also uses the standard VAT
                                // account for its currency.
                                _tmpvarehent = db_VAT_accounts_func.get_VAT_account(Convert.ToInt32(_FakHvd.Rows[0]["StdMomsKtoNr"]), _FakHvd.Rows[0]["Valuta"].ToString(), da);
                                _forrigeOmkrPost = _tmpvarehent.Rows[0]["UdgåendeFinansNr"].ToString();

                                DataRow[] drIndx1 = _finAccounts.Select("KontoNr='" + _forrigeOmkrPost + "'");
                                if (drIndx1.Length != 0)
                                {
                                    _momsKonto = _forrigeOmkrPost;
                                }
                                else
                                {
                                    _momsKonto = _fejlKonto;
                                }
                            }

                            decimal _beløb4 = 0.00M;
                            decimal _beløb41 = 0.00M;

                            // VAT is negated so that it is credited. It is posted in the standard
                            // currency even though both amounts come from the header.
                            _beløb4 = (decimal)_FakHvd.Rows[0]["Moms"] * -1;
                            _beløb41 = (decimal)_FakHvd.Rows[0]["MomsRV"] * -1;

                            DataRow _nyVare = _Syskladde.NewRow();
                            _nyVare["UserId"] = GlobalVar._CurrentUserId;
                            _nyVare["Company"] = GlobalVar.ActiveId;
                            _nyVare["LineNo"] = _LinieNr;
                            _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _nyVare["BilagsNr"] = _bogf_bilagsNr;
                            _nyVare["doc_type"] = _bilagsType;
                            _nyVare["DType"] = "Finans";
                            _nyVare["DKontoNr"] = _momsKonto;
                            _nyVare["Tekst"] = ("Moms (D:" + debiter_no + " N:" + debiter_name + ")");
                            _nyVare["MomsKode"] = "";
                            // For example header VAT of 25.00 is posted as -25.00 with no VAT of
                            // its own, on the header dimension.
                            _nyVare["BelobVAL"] = _beløb4;
                            _nyVare["BelobRV"] = _beløb41;
                            _nyVare["MType"] = "";
                            _nyVare["Mkonto"] = "";
                            _nyVare["Dim"] = _Dim;
                            _nyVare["MomsVAL"] = 0.00M;
                            _nyVare["MomsRV"] = 0.00M;

                            _nyVare["Valuta"] = GlobalVar.ActiveStdValuta;
                            // The rate is fetched for the standard currency, not taken from the
                            // header.
                            _nyVare["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                            _Syskladde.Rows.Add(_nyVare);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                                _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _LinieNr++;
                        }
                        // The customer line posts the full header total, positive, against the
                        // debtor. This balances the negated revenue and VAT lines. With no
                        // customer number, this line is skipped.
                        if (_FakHvd.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");
                            }

                            DataRow _nyVare = _Syskladde.NewRow();
                            _nyVare["UserId"] = GlobalVar._CurrentUserId;
                            _nyVare["Company"] = GlobalVar.ActiveId;
                            _nyVare["LineNo"] = _LinieNr;
                            _nyVare["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _nyVare["BilagsNr"] = _bogf_bilagsNr;
                            _nyVare["doc_type"] = _bilagsType;
                            _nyVare["DType"] = "Debitor";
                            // The customer number from the header is posted as a debtor account,
                            // not as a finance account, so it is not checked against the chart of
                            // accounts.
                            _nyVare["DKontoNr"] = _FakHvd.Rows[0]["FakKundeNr"];
                            _nyVare["Tekst"] = (_narration + " (B:" + _bogf_bilagsNr.ToString() + ")");
                            _nyVare["MomsKode"] = "";
                            // Direct casts of the header totals: a null throws into the outer
                            // catch after all other lines were appended.
                            _nyVare["BelobVAL"] = (decimal)_FakHvd.Rows[0]["Ialt"];
                            _nyVare["BelobRV"] = (decimal)_FakHvd.Rows[0]["IaltRV"];
                            _nyVare["MType"] = "";
                            _nyVare["Mkonto"] = "";
                            _nyVare["Dim"] = _Dim;
                            // The debtor line also carries the header VAT amounts, unlike the
                            // revenue and VAT lines, which carry their VAT elsewhere.
                            _nyVare["MomsVAL"] = (decimal)_FakHvd.Rows[0]["Moms"];
                            _nyVare["MomsRV"] = (decimal)_FakHvd.Rows[0]["MomsRV"];
                            _nyVare["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _nyVare["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(_nyVare);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                                _retVal = DbFunctionsAll.DoInsertTA(_Syskladde, _LinieNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _LinieNr++;
                        }

                        // Commits the tracked SQL work and starts a new tracked transaction. The
                        // journal inserts above are then committed before booking starts.
                        SqlTracking.CommitTransAction();
                        // This commit and restart run in test mode too, before any booking
                        // decision.
                        SqlTracking.StartTrackingOpen();

                        if (!is_test)
                        {
                            if (show_loader)
                            {
                                // The wait form is closed here before any message box or booking.
                                // The final block closes it once more.
                                _runWaitForm.CloseWaitForm(10);
                                _runWaitForm.Dispose();
                            }

                            if (is_fak_tmp_tbls)
                            {
                                // Shows the journal balance only when the login check passes. A
                                // non-zero balance is shown but does not stop the booking.
                                if (MasterLiginInfo.MasterLoginInfoMessage("BogførSalgsFaktura_LANDARO"))
                                {
                                    decimal _balanceCheck = 0.00M;

                                    // The balance is parsed from its string form. A non-numeric
                                    // result gives 0, and no message appears.
                                    decimal.TryParse(db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString(), out _balanceCheck);
                                    if (_balanceCheck != 0.00M)
                                    {
                                        MessageBox.Show("Systemkladde balance: " + db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString());
                                    }
                                    _retValBool = true;
                                }
                            }

                            if (!is_fak_tmp_tbls)
                            {
                                // Booked documents are rebooked from the journal, while temp
                                // documents are booked and then moved to the booked tables. In
                                // both cases the sales journal is emptied afterwards.
                                if (Rebook_SystemKladde("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out _transAkt, out _threadId, _isCredit, ""))
                                {
                                    _retValBool = true;
                                }
                                else
                                {
                                    Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _bogf_bilagsNr);
                                    _retValBool = false;
                                }
                                // The sales journal is emptied whether rebooking succeeded or not.
                                // Only the temp branch writes the rows collected in _transactions,
                                // so on this path they stay in memory.
                                db_system_kladde_func.DeleteSysKladdeSales(da);
                            }
                            else
                            {
                                // Temp documents are booked with the same due date plus the
                                // document number, origin, loader flag, customer name and adapter.
                                if (BogførSystemKladdeSales("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out _transAkt, out _threadId, _isCredit, "", annex_no, _fakFrom, show_loader, debiter_name, da))
                                {
                                    // Stock transactions are saved only after the booking
                                    // succeeds, so each row can carry the booking's transaction
                                    // id.
                                    if (_transactions.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < _transactions.Rows.Count; i++)
                                        {
                                            long identification_id = 0;
                                            long.TryParse(_transactions.Rows[i]["identification_id"].ToString(), out identification_id);
                                            string item_number = _transactions.Rows[i]["item_number"].ToString();

                                            // Each stock transaction gets the booking's
                                            // transaction id. Rows that came from existing
                                            // transactions are updated by id, and new ones are
                                            // inserted.
                                            _transactions.Rows[i]["trans_akt"] = _transAkt;
                                            _transactions.AcceptChanges();
                                            if (!is_test)
                                            {
                                                if (identification_id > 0)
                                                {
                                                    // Rows that came from an existing transaction are
                                                    // updated, keyed on their id column. Rows with
                                                    // identification_id 0 are inserted.
                                                    _retVal = DbFunctionsAll.DoUpdateTA(_transactions, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    _retVal = DbFunctionsAll.DoInsertTA(_transactions, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }
                                    // Emptied only after booking succeeded. A failed booking
                                    // leaves the journal rows for this document in place.
                                    db_system_kladde_func.DeleteSysKladdeSales(da);

                                    // Moves the document to the booked tables. The new id is
                                    // returned through FakHvd_id, and the temp document is then
                                    // deleted.
                                    FakHvd_id = MoveToBookedEnclosureSales(_FakHvd, _Faklin, _bogf_bilagsNr, _transAkt, _threadId, show_loader, da, cn);

                                    // The temp document is deleted only after the move has
                                    // returned, so its data exists while it is being copied.
                                    db_salgsbilag_func.SletTempBilag(FakHvd_tmp_id, da);

                                    _retValBool = true;
                                }
                                else
                                {
                                    // The temp document, the journal rows and the collected stock
                                    // transactions are all left as they are.
                                    error_msg += "BilagsNr " + annex_no + " har fejl i systemkladden\n\n";
                                    _retValBool = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (!is_fak_tmp_tbls)
                    {
                        // Booked documents log the three guard results in one line and leave
                        // error_msg untouched.
                        Log_files.write_line(_logfile, "BilagsNr: " + annex_no + ", (_Faklin.Rows.Count > 0) = " + (_Faklin.Rows.Count > 0).ToString() + "&& (_FakHvd.Rows.Count == 1) = " + (_FakHvd.Rows.Count == 1).ToString() + "&& (_fejlKonto != \"\") = " + (_fejlKonto != "").ToString());
                    }
                    else
                    {
                        // Each failed condition adds its own message, so a document with no lines
                        // and no header gets two.
                        if (!(_Faklin.Rows.Count > 0))
                            error_msg += "BilagsNr " + annex_no + " har ingen linjer\n\n";

                        if (!(_FakHvd.Rows.Count == 1))
                            error_msg += "BilagsNr " + annex_no + " har intet hovede data\n\n";

                        if (_fejlKonto == "")
                            error_msg += "BilagsNr " + annex_no + " har ingen fejlkonto\n\n";
                    }
                    _retValBool = false;
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is kept, prefixed with the document number. Whatever
                // was inserted before the exception stays.
                error_msg += "BilagsNr " + annex_no + ", " + ex.Message + "\n\n";
                _retValBool = false;
            }
            // The wait form is closed again on every exit. The success path above already closed
            // and disposed it once.
            if (show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            // True only when every line was processed and, outside test mode, the booking or
            // rebooking succeeded. In test mode it is true when every line succeeded.
            return _retValBool;
        }
    }
}
