/*
 * Turns one sales document into journal postings and stock movements in three stages. A loop over
 * the lines fills local collectors for stock movements, revenue, line discount, cost of goods and
 * stock value, and writes account-posting lines straight to the journal. Only if every line
 * succeeded are the finance collectors grouped by account and dimension and appended to the
 * journal, followed by the bottom discount, VAT and customer lines. Then tracking is committed and
 * the journal is booked. For temp documents the stock movements get the booked transaction number
 * and the document moves to the booked tables. is_test turns the run into a VAT check without
 * database journal writes.
 */
using System;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts one sales invoice or credit note. It reads the header and its lines, records stock
        /// movements, collects revenue, line discount, cost of goods and stock value in separate
        /// tables, writes them to the system journal with the bottom discount, VAT and customer
        /// entry, then books the journal. Returns false if any step fails. The document type used
        /// (4 or 5) is passed back through _bilagsType.
        /// </summary>
        public bool book_sales_invoice(ref int _bilagsType, int _bogf_bilagsNr, int FakHvd_tmp_id, bool is_fak_tmp_tbls, bool is_test, bool show_loader, ref System.Data.DataTable _Syskladde,
                      System.IO.StreamWriter _logfile, ref int FakHvd_id, ref string error_msg,
                      int annex_no, Landaro.Utilities.InvoiceMethod _InvoiceMethod, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            // The wait form is created only when show_loader is set. Every later use and the final
            // dispose check the same flag.
            if (show_loader) _runWaitForm = new SplashScreen.CWaitFormSmall();

            // status is the method's result. Failures only ever set it to false. Three later
            // points set it back to true: after the login message check, after a successful rebook
            // of a booked document, and after a temp document has been moved to the booked tables.
            // The returned value therefore reflects the last stage that ran, not every stage. A
            // caller that needs the reasons must read error_msg or the log file, since the flag
            // alone does not say which step failed.
            bool status = true;
            // Excise-tax totals from the header, in the two currencies. They are read only on the
            // temp path, and only when the sales settings ask for excise tax and name an item
            // number for it. On every other path both stay 0 and no excise-tax line is added. They
            // are not used again after the line is inserted, so the header's own totals are what
            // later postings see.
            decimal excise_tax_hvd = 0.00M;
            decimal excise_tax_hvd_RV = 0.00M;

            // Working copy of the document type. It is set to 4 for an invoice or 5 for a credit
            // note and written back to _bilagsType at the end.
            int _bilags_type = _bilagsType;
            // _moms_type holds the header's VAT code. It is written as a string into every stock
            // movement and into most journal lines, and it selects the tax code whose vat_account
            // receives the VAT total. If MomsKode is empty or not a number it stays 0, and the
            // tax-code lookup for the VAT line is then skipped entirely. Account-posting lines and
            // line-discount lines may clear the code instead of using it when they carry no VAT.
            int _moms_type = 0;
            // Anything thrown outside the per-line handler lands in the catch at the end of the
            // method. Examples are a failed cast on the header row, an error while grouping or
            // posting the totals, and an error raised from one of the booking calls. The exception
            // message is appended to error_msg together with the document number, the wait form is
            // closed when one was created, and the method returns false.
            try
            {
                // _trans_akt and _guid_tmp are filled by whichever booking call runs, through out
                // parameters. The transaction number is stamped on every stock movement just
                // before it is written, so movements and journal share one transaction number.
                // Both values are also handed to MoveToBookedEnclosureSales, which ties the booked
                // document to the same booking. Until a booking call runs they keep their initial
                // values.
                long _trans_akt = -1;
                System.Guid _guid_tmp = new System.Guid();
                // Becomes true only when the header carries a non-zero MomsRV and a VAT journal
                // line is built for it. The flag is passed to both booking calls, so a document
                // without VAT is booked with false. Nothing else in this method reads it.
                var findes_salgsbalance = false;
                // Running journal line number, starting at 0. Every journal row takes the current
                // value and then increments it, and the same number is passed to DoInsertTA, so
                // the row in the local table and the tracked row stay in step. Account-posting
                // lines written during the line loop therefore get the lowest numbers, and the
                // grouped revenue, line discounts, cost of goods, stock value, bottom discount,
                // VAT and customer lines follow in that order.
                int _LineNo = 0;
                int _db_result = 0;
                // These strings hold account numbers. Each lookup below that can come back empty
                // falls back to fejlKonto, so once fejlKonto is known to be set, the rounding,
                // line-discount and bottom-discount accounts are never empty either. The header
                // check further down makes fejlKonto a precondition for the whole run.
                string fejlKonto = "";
                string runde_konto = "";
                string linjeRabat_konto = "";
                string linjeRabat_out_konto = "";
                // _FakHvd holds the table made by CreateTableToRessourcePoster, not the invoice
                // header; the header rows are in _FakHvd_tmp. Only comment lines of the Vare and
                // Styret_Lagerkode types add rows to it, and only on the temp path. Each of its
                // rows mirrors one comment line with quantity, cost and sales price.
                System.Data.DataTable _FakHvd = CreateTableToRessourcePoster();

                // Revenue collector. Each item line adds one row with its account, dimension and
                // negated amounts in both currencies. After the loop the rows are summed per
                // account and dimension, so five lines on one revenue account and dimension give a
                // single journal line instead of five.
                System.Data.DataTable _FAKLIN_SamlingAfPoster = new System.Data.DataTable();
                _FAKLIN_SamlingAfPoster = CreateTableToSamlingAfPoster_1();
                // Cost-of-goods collector. Rows come from LIFO item, resource and service lines
                // and from comment lines that name a VareForbrugFinansNr. Each row holds unit cost
                // times quantity, rounded to 2 decimals, positive for a sale and negative for a
                // credit line, with zero VAT in both currencies.
                System.Data.DataTable _FAKLIN_SamlingAfPoster_Forbrug = new System.Data.DataTable();
                _FAKLIN_SamlingAfPoster_Forbrug = CreateTableToSamlingAfPoster_1();
                // Stock-value collector, the counterpart of the cost-of-goods table. It holds the
                // same rounded cost with the opposite sign on the line's LagerFinansNr. When a
                // line names both accounts, its two rows cancel out, moving the cost from stock
                // value to cost of goods without touching the customer total.
                System.Data.DataTable _FAKLIN_SamlingAfPoster_Lagervaerdi = new System.Data.DataTable();
                _FAKLIN_SamlingAfPoster_Lagervaerdi = CreateTableToSamlingAfPoster_1();
                // Running stock per VareNr, used only by comment lines. A second line for the same
                // item reduces the quantity left by the first line, instead of starting again from
                // the product record's figure, so the on-hand and available quantities stay
                // cumulative within one document.
                System.Data.DataTable _fejlvare_SamlingAfPoster = new System.Data.DataTable();
                _fejlvare_SamlingAfPoster = CreateTableToSamlingAfVarePoster();
                // Line-discount collector, filled by item, resource, service and account-posting
                // lines whose RabatPct is above zero. Its amounts are positive for a sale, the
                // reverse of the revenue rows, because they give back the part of the gross that
                // was not charged to the customer.
                System.Data.DataTable _FAKLIN_SamlingAfPoster_Finans = new System.Data.DataTable();
                _FAKLIN_SamlingAfPoster_Finans = CreateTableToSamlingAfPoster_1();

                // The system journal table is returned to the caller by ref and filled line by
                // line, with _LineNo as the running line number.
                _Syskladde = new System.Data.DataTable();
                // The sales journal rows returned here become the journal table for this run, and
                // its columns define every journal row added below. Because the parameter is by
                // ref, the caller receives this same table object, filled with every line that was
                // added, whether or not booking succeeded.
                _Syskladde = Landaro.DAL.db_system_kladde_func.GetSysKladdeSales(da);

                System.Data.DataTable _VareBeh = new System.Data.DataTable();
                // Only the column layout of the stock transaction table is wanted, so the rows are
                // cleared. New movements are added to it during the line loop.
                _VareBeh = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_item_no(da, "", "");
                _VareBeh.Clear();

                // fejlKonto is required. If it comes back empty, the header check below rejects
                // the document before a single line is read, since every account fallback in this
                // method depends on it having a value.
                fejlKonto = Landaro.DAL.db_finance_accounts_func.get_error_account(da);
                linjeRabat_konto = Landaro.DAL.db_finance_accounts_func.get_line_discount_sale_account(da);
                runde_konto = Landaro.DAL.db_finance_accounts_func.get_rounding_account(da);
                // Empty rounding or line-discount accounts fall back to the error account, so
                // postings never go to an empty account.
                if (runde_konto == "") runde_konto = fejlKonto;
                if (linjeRabat_konto == "") linjeRabat_konto = fejlKonto;
                // linjeRabat_out_konto starts as the line-discount account. Per line, it may be
                // switched to the revenue account depending on the sales setting.
                linjeRabat_out_konto = linjeRabat_konto;
                System.Data.DataTable _Finanskonti = new System.Data.DataTable();
                // The chart of accounts is loaded once and searched with Select for every grouped
                // total, for the bottom discount and for the VAT line. A number not found there is
                // swapped for fejlKonto. Lines posted during the loop and the line-discount rows
                // skip this check and use their account exactly as given on the line.
                _Finanskonti = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false,false,false, da);

                System.Data.DataTable _FakHvd_tmp = new System.Data.DataTable();
                System.Data.DataTable _FakLin_tmp = new System.Data.DataTable();
                // Lines are read from the booked tables by FakHvd_id, or from the temp tables by
                // FakHvd_tmp_id. Settings and the excise-tax line apply only to the temp path.
                if (!is_fak_tmp_tbls)
                {
                    // Booked path: header and lines come from the booked tables by FakHvd_id. Item
                    // lines then read their stock code from the line itself rather than from the
                    // product record, and an item whose product is not found is still processed
                    // instead of failing the document.
                    _FakHvd_tmp = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);
                    _FakLin_tmp = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                }
                else
                {
                    // Temp path: the sales and inventory settings are loaded for the active
                    // company and user before the excise-tax test reads them. The inventory
                    // default location loaded here is later given to lines that have no location,
                    // and the sales setting for separate line discounts is loaded again per line.
                    _FakHvd_tmp = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                    _FakLin_tmp = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);
                    Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                    Landaro.Parameters.inventory_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                    if (Landaro.Parameters.sales_settings.excise_tax_caculate && Landaro.Parameters.sales_settings.excise_tax_item_no != "")
                    {
                        excise_tax_hvd = 0.00M;
                        // Both amounts are read from the first header row. If the header query
                        // returned no row, Rows[0] throws here and the outer catch fails the
                        // document with the exception message, before the header check further
                        // down can report it.
                        decimal.TryParse(_FakHvd_tmp.Rows[0]["excise_tax_hvd"].ToString(), out excise_tax_hvd);
                        excise_tax_hvd_RV = 0.00M;
                        decimal.TryParse(_FakHvd_tmp.Rows[0]["excise_tax_hvd_RV"].ToString(),out excise_tax_hvd_RV);
                        // An excise-tax line is added only when both amounts share a sign.
                        // Positive amounts give quantity 1. Negative amounts give quantity -1 with
                        // the amounts turned positive, so Antal × Pris keeps the sign. Mixed or
                        // zero amounts add no line.
                        if (excise_tax_hvd > 0.00M && excise_tax_hvd_RV > 0.00M)
                        {
                            // InsertAfgiftLinje receives the line table by ref before the
                            // line-count check, so a line it adds takes part in that check and in
                            // the line loop like any other line, priced at the two excise amounts
                            // with the item number from the sales settings.
                            InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no, 1.00M, excise_tax_hvd, excise_tax_hvd_RV, _FakHvd_tmp, ref _FakLin_tmp);
                        }
                        else if (excise_tax_hvd < 0.00M && excise_tax_hvd_RV < 0.00M)
                        {
                            InsertAfgiftLinje(Landaro.Parameters.sales_settings.excise_tax_item_no, -1.00M, excise_tax_hvd*-1, excise_tax_hvd_RV*-1, _FakHvd_tmp, ref _FakLin_tmp);
                        }
                    }
                }

                // One product table reused by every lookup in the loop. Each lookup replaces it
                // with a fresh result, so a product read for one line is never seen by the next
                // line.
                System.Data.DataTable _VarestamKartotek = new System.Data.DataTable();

                // Customer number, name and header dimension are read once and reused in stock
                // texts, journal texts and the Dim column of any finance row whose line has no
                // dimension of its own. They stay empty when the header check fails.
                string _fakKundeNr = "";
                string _fakKundeNavn = "";
                string _fakDim = "";

                // The wait form is shown only outside test mode, although it was created whenever
                // show_loader is set. The progress texts below test the same pair of flags, so a
                // test run gives no progress display at all.
                if (!is_test)
                {
                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                    }
                }

                // Posting needs at least one line, exactly one header and an error account.
                // Otherwise the reason goes to the log or to error_msg and status becomes false.
                if (_FakLin_tmp.Rows.Count > 0 && _FakHvd_tmp.Rows.Count == 1 && fejlKonto != "")
                {
                    // From here on the header is read only through Rows[0], which the check above
                    // guarantees is the single header row.
                    decimal _oms = new decimal();
                    // An unreadable header total parses as 0 and so counts as an invoice, type 4,
                    // in the type choice below.
                    decimal.TryParse(_FakHvd_tmp.Rows[0]["Ialt"].ToString(), out _oms);

                    // Valuta is cast directly, so a null currency throws into the outer catch.
                    // Journal rows read Valuta and Kurs from the header again with the same direct
                    // casts, while stock movements use the two local copies made here.
                    string _valuta = (string)_FakHvd_tmp.Rows[0]["Valuta"];

                    decimal _kurs = new decimal();
                    decimal.TryParse(_FakHvd_tmp.Rows[0]["Kurs"].ToString(), out _kurs);

                    decimal _momsPct = new decimal();
                    // The header VAT percentage is used only as an argument to
                    // book_system_sales_draft. Every line posting uses the line's own MomsPct, so
                    // a document can mix VAT rates across its lines.
                    decimal.TryParse(_FakHvd_tmp.Rows[0]["MomsPct"].ToString(), out _momsPct);

                    decimal _bund_rabat = 0.00M;
                    // Bottom discount percentage, copied into each stock movement. The
                    // comment-line branch reads it again from the header, and the journal's
                    // bottom-discount line reads its own copy and uses header amounts rather than
                    // this percentage.
                    decimal.TryParse(_FakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bund_rabat);

                    _fakKundeNr = _FakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    _fakKundeNavn = _FakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                    _fakDim = _FakHvd_tmp.Rows[0]["Dim"].ToString();

                    _moms_type = 0;
                    int.TryParse(_FakHvd_tmp.Rows[0]["MomsKode"].ToString(), out _moms_type);

                    Landaro.Utilities.FakturaCreatedFrom _fakturaType = 0;
                    int _fakturaType_tmp = 0;
                    // CreatedFrom is cast to FakturaCreatedFrom without a range check. A value
                    // that matches neither Ordre nor Service takes the default case below and
                    // keeps the plain invoice or credit-note text.
                    int.TryParse(_FakHvd_tmp.Rows[0]["CreatedFrom"].ToString(), out _fakturaType_tmp);

                    _fakturaType = (Landaro.Utilities.FakturaCreatedFrom)_fakturaType_tmp;

                    string _fakturaText = "";
                    // The sign of the header total decides the type. A total of zero or more is an
                    // invoice (type 4); a negative total is a credit note (type 5). The text is
                    // then overridden for order and service sources.
                    if (_oms >= 0)
                    {
                        // Example: Ialt 125.00 from an order gives type 4 and the text R-Nota;
                        // Ialt -125.00 from the same order gives type 5 and still R-Nota. For
                        // these two sources only the document type tells a credit note from an
                        // invoice, since the text stays the same.
                        _fakturaText = "Faktura";
                        _bilags_type = 4;

                        switch (_fakturaType)
                        {
                            case Landaro.Utilities.FakturaCreatedFrom.Ordre:
                                _fakturaText = "R-Nota";
                                break;
                            case Landaro.Utilities.FakturaCreatedFrom.Service:
                                _fakturaText = "P-Salg";
                                break;
                            default:
                                _fakturaText = "Faktura";
                                break;
                        }
                    }
                    else
                    {
                        _fakturaText = "Kreditnota";
                        _bilags_type = 5;
                        switch (_fakturaType)
                        {
                            case Landaro.Utilities.FakturaCreatedFrom.Ordre:
                                _fakturaText = "R-Nota";
                                break;
                            case Landaro.Utilities.FakturaCreatedFrom.Service:
                                _fakturaText = "P-Salg";
                                break;
                            default:
                                _fakturaText = "Kreditnota";
                                break;
                        }
                    }

                    // One pass per line in table order. An error inside a line is caught by the
                    // handler at the end of the loop body, recorded, and the loop moves on to the
                    // next line, so one run can list several faulty lines in error_msg. Any such
                    // failure still stops every posting after the loop, because status is then
                    // false.
                    for (int i = 0; i < _FakLin_tmp.Rows.Count; i++)
                    {
                        // Reset for each line, so a revenue-account choice made for one line does
                        // not carry over to the next.
                        linjeRabat_out_konto = linjeRabat_konto;

                        int _fakLinjeID = 0;
                        // The line id is used only by the VAT correction in test mode.
                        int.TryParse(_FakLin_tmp.Rows[i]["id"].ToString(), out _fakLinjeID);

                        decimal _fak_antal = 0.00M;
                        // Line values are parsed with TryParse, so an empty or unreadable field
                        // becomes 0. Several branches below instead cast the raw Ialt, Moms, Antal
                        // or VareKøbsPris columns straight to decimal, and those casts throw on a
                        // null value, sending the line to the catch handler and failing the
                        // document.
                        decimal.TryParse(_FakLin_tmp.Rows[i]["Antal"].ToString(), out _fak_antal);

                        decimal _fak_pris = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["Pris"].ToString(), out _fak_pris);

                        decimal _fak_pris_rv = 0.00M;
                        // Each money field comes twice: the plain field feeds the VAL columns of
                        // journal rows and the RV field feeds the RV columns. Both are carried
                        // through every calculation in parallel, with the same rounding and the
                        // same sign rules.
                        decimal.TryParse(_FakLin_tmp.Rows[i]["PrisRV"].ToString(), out _fak_pris_rv);

                        decimal _fak_ialt = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["Ialt"].ToString(), out _fak_ialt);

                        decimal _fak_ialt_rv = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["IaltRV"].ToString(), out _fak_ialt_rv);

                        decimal _fak_moms = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["Moms"].ToString(), out _fak_moms);

                        decimal _fak_moms_rv = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["MomsRV"].ToString(), out _fak_moms_rv);

                        decimal _fak_moms_pct = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["MomsPct"].ToString(), out _fak_moms_pct);

                        decimal _fak_rabat_pct = 0.00M;
                        decimal.TryParse(_FakLin_tmp.Rows[i]["RabatPct"].ToString(), out _fak_rabat_pct);

                        decimal _VareKøbsPris_tmp = 0.00M;
                        // Unit cost price, stored on every stock movement this line produces and
                        // used for the LIFO cost postings of plain items.
                        decimal.TryParse(_FakLin_tmp.Rows[i]["VareKøbsPris"].ToString(), out _VareKøbsPris_tmp);

                        // The item number goes to new stock movements; an updated, linked movement
                        // keeps the item number it already had.
                        string _fak_item_no = _FakLin_tmp.Rows[i]["VareNr"].ToString();

                        int _fak_lokation = 0;
                        int.TryParse(_FakLin_tmp.Rows[i]["Lokation"].ToString(), out _fak_lokation);

                        int _fak_dim = 0;
                        // A line dimension of 0, or one that cannot be read, means none. Finance
                        // rows then take the header dimension string instead of this number.
                        int.TryParse(_FakLin_tmp.Rows[i]["Dim"].ToString(), out _fak_dim);

                        // A line with no location takes the default location from the inventory
                        // settings.
                        if (_fak_lokation == 0)
                        {
                            _fak_lokation = Landaro.Parameters.inventory_settings.default_location;
                            int.TryParse(_fak_lokation.ToString(), out _fak_lokation);
                        }

                        // Test mode does not post. It only checks line VAT against Ialt × MomsPct
                        // / 100, rounded half away from zero. Example: Ialt 99.99 at 25% gives
                        // 25.00 (24.9975 rounded). A differing line is corrected in the database
                        // and reported in error_msg.
                        if (is_test)
                        {
                            // LinieNr identifies the line in the test message and selects the row
                            // in the database update below.
                            int _testLinieNr = 0;
                            int.TryParse(_FakLin_tmp.Rows[i]["LinieNr"].ToString(), out _testLinieNr);

                            // The recomputed VAT uses the line's own Ialt and MomsPct. Example for
                            // a credit line: Ialt 80.00 at 25% gives 20.00, so the check below
                            // expects a stored Moms of -20.00 and corrects any other value.
                            decimal _moms_new = Math.Round(_fak_ialt * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);

                            // The message is built for every line but appended only when a
                            // difference is found; a line whose VAT already matches adds nothing
                            // to error_msg.
                            string _test = "BilagsNr: " + annex_no + " <Fejl i FakLin Moms> BilagsType: " + _bilags_type + ", LinieNr: " + _testLinieNr + " Ialt: " + _fak_ialt + ", Moms: " + _fak_moms + ", Moms pct: " + _fak_moms_pct + ", VareNr: " + _FakLin_tmp.Rows[i]["VareNr"] + ", Antal: " + _fak_antal + "";

                            // Credit-note lines (type 5) are expected to carry negative VAT, so
                            // the recomputed amount is negated before comparing.
                            if ((int)_FakLin_tmp.Rows[i]["BilagsType"] == 5 && _fak_moms != -_moms_new)
                            {
                                // The local copy is changed first, so the stock movement built
                                // later for this line carries the recomputed VAT even if the
                                // database update below fails.
                                _fak_moms = -_moms_new;

                                // On success both the stored line and the in-memory row are
                                // corrected, so revenue rows built later in this run read the new
                                // Moms. If the update fails, status goes false and the message is
                                // still appended, only without the *rettet* marker in front.
                                if (!Landaro.DAL.db_salgsbilag_func.upd_FAKLIN_amounts(_fak_antal, _fak_pris, _fak_ialt, _fak_moms,
                                                                                    _bilags_type, FakHvd_id, _testLinieNr, _fakLinjeID, da, cn))
                                    status = false;
                                else
                                {
                                    _test = "*rettet* " + _test;
                                    _FakLin_tmp.Rows[i]["Moms"] = _fak_moms;
                                }

                                error_msg += _test;
                            }
                            else if ((int)_FakLin_tmp.Rows[i]["BilagsType"] == 4 && _fak_moms != _moms_new)
                            {
                                _fak_moms = _moms_new;

                                if (!Landaro.DAL.db_salgsbilag_func.upd_FAKLIN_amounts(_fak_antal, _fak_pris, _fak_ialt, _fak_moms,
                                                                                    _bilags_type, FakHvd_id, _testLinieNr, _fakLinjeID, da, cn))
                                    status = false;
                                else
                                {
                                    _test = "*rettet* " + _test;
                                    _FakLin_tmp.Rows[i]["Moms"] = _fak_moms;
                                }

                                error_msg += _test;
                            }
                        }
                        else
                        {
                            // The progress text counts from 1. Example: the third of eight lines
                            // shows 3/8.
                            if (show_loader) _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1) + "/" + _FakLin_tmp.Rows.Count + "]..");
                        }

                        //behandling af varetyper
                        try
                        {
                            // LinieType chooses between item, comment and account-posting lines. A
                            // value that matches none of them posts nothing, yet the line is still
                            // marked as handled at the end of the try block.
                            int _LinieType = 0;
                            int.TryParse(_FakLin_tmp.Rows[i]["LinieType"].ToString(), out _LinieType);
                            int _VareType = 0;
                            int.TryParse(_FakLin_tmp.Rows[i]["Varetype"].ToString(), out _VareType);

                            Landaro.Utilities.LineTypes _LinjeType = 0;
                            _LinjeType = (Landaro.Utilities.LineTypes)_LinieType;

                            // Varetype is cast without a check. An item line whose type matches
                            // none of the handled branches posts nothing, not even revenue, and is
                            // still marked handled.
                            Landaro.Utilities.LagerVareTyper _VareTyperFak = (Landaro.Utilities.LagerVareTyper)_VareType;

                            // Item lines: the product is read from the product table. For temp
                            // documents exactly one match is required. For booked documents the
                            // line is processed even without a match.
                            if (_LinjeType == Landaro.Utilities.LineTypes.Vare)
                            {
                                // Clear only empties the previous result; the assignment below
                                // replaces the table anyway, so no earlier product can carry over
                                // into this line.
                                _VarestamKartotek.Clear();
                                //we always get the product number from the real product kartotek
                                _VarestamKartotek = Landaro.DAL.db_products_func.get_product_by_product_no(_FakLin_tmp.Rows[i]["VareNr"].ToString(), true, da);
                                if (_VarestamKartotek.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    Landaro.Utilities.Lagerkoder _Lagerkode = Landaro.Utilities.Lagerkoder.Ingen_beholdning;

                                    int _VarestamLager = 0;
                                    // Booked lines carry their own stock code. Temp lines take it
                                    // from the current product record.
                                    if (!is_fak_tmp_tbls)
                                        int.TryParse(_FakLin_tmp.Rows[i]["Lagerkode"].ToString(), out _VarestamLager);
                                    else
                                        int.TryParse(_VarestamKartotek.Rows[0]["Lagerkode"].ToString(), out _VarestamLager);

                                    // In the item branches only FIFO, LIFO and Transfer build
                                    // stock movements, and only LIFO adds cost-of-goods and
                                    // stock-value rows. Any other stock code, or one that cannot
                                    // be read, still posts revenue and any line discount.
                                    _Lagerkode = (Landaro.Utilities.Lagerkoder)_VarestamLager;

                                    //varestamkartotek
                                    if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Vare || _VareTyperFak == Landaro.Utilities.LagerVareTyper.Byttevarenummer)
                                    {
                                        // Stock movements are built only for temp documents.
                                        // Booked documents skip straight to the finance postings.
                                        if (is_fak_tmp_tbls)
                                        {
                                            //check if sales or transfermode is selected
                                            if (_Lagerkode == Landaro.Utilities.Lagerkoder.FIFO || _Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                            {
                                                long _IdentificationId = 0;
                                                // identification_id links the sales line to a stock
                                                // transaction made earlier. A missing or unreadable
                                                // value parses as 0 and goes straight to a new
                                                // movement row.
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                // A line linked to an existing stock transaction
                                                // updates that row with the sale data. If the link
                                                // finds no single row, or there is no link, a new
                                                // movement is added instead.
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    // The linked transaction is fetched again at posting
                                                    // time. If it no longer exists, or the id matches
                                                    // several rows, a new movement is added instead of
                                                    // an update.
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        // Only the sale-related columns are overwritten
                                                        // here. The fetched row keeps its own id, item
                                                        // number, location, line type and creation stamp,
                                                        // which a new row would take from the invoice line
                                                        // and the current user.
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        // line_status, line_action and trans_akt are reset
                                                        // to 0 on every movement. trans_akt gets the booked
                                                        // transaction number just before the row is written,
                                                        // so a movement is never stored with 0 once booking
                                                        // succeeded.
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        // Quantity is negated, so a sale reduces stock and a
                                                        // credit note (negative Antal) adds it back.
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        // Dimension, serial number and batch number are
                                                        // blanked on every movement this method builds,
                                                        // whatever the line held.
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        // Every movement is stored closed.
                                                        _dt.Rows[0]["closed"] = true;
                                                        // The cost price is the unit cost from the invoice
                                                        // line, not a figure taken from the linked stock
                                                        // transaction.
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        // Totals and VAT follow the same sign rule as the
                                                        // quantity. Example: Ialt 300.00 with Moms 75.00
                                                        // stores amount_total -300.00 and vat_amount -75.00;
                                                        // a credit line with Ialt -300.00 stores +300.00.
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        // The customer number and name go into account and
                                                        // account_name, tying the movement to the debtor of
                                                        // the invoice.
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        // The row is committed before merging, so it enters
                                                        // _VareBeh as unchanged. It is written later by an
                                                        // explicit update call keyed on id.
                                                        _dt.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        // New movement for a link that returned zero or
                                                        // several rows. It takes the layout of _VareBeh, the
                                                        // active company, and the item number and location
                                                        // from the invoice line.
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        // Location is the line's own, or the inventory
                                                        // default when the line had none.
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        // line_type is 0 for a positive quantity (sale) and
                                                        // 1 otherwise (return).
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        // identification_id 0 marks the row as new, so after
                                                        // booking it is inserted rather than updated.
                                                        _rowBeh["identification_id"] = 0;
                                                        // c_date and c_by are filled only on new rows; an
                                                        // updated transaction keeps its own creation stamp.
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        // AcceptChanges right after Add leaves the row
                                                        // unchanged as far as the table is concerned.
                                                        // Storing it therefore depends on the explicit
                                                        // insert or update calls after booking, one per row.
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // No link at all: the same new movement row as
                                                    // above, built entirely from the invoice line.
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    // Example: Antal 2 gives line_type 0; Antal -2 and
                                                    // Antal 0 both give 1.
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                            else if (_Lagerkode == Landaro.Utilities.Lagerkoder.Transfer)
                                            {
                                                //salg af vare via lager 'Transfer'
                                                long _IdentificationId = 0;
                                                // Transfer follows the FIFO/LIFO steps row for row:
                                                // update a linked transaction when exactly one is
                                                // found, otherwise add a new movement. The only
                                                // difference for this stock code is that it never
                                                // gets the LIFO cost postings further down.
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        // Quantity is stored negated here as well, so a
                                                        // Transfer sale of 5 records -5.
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        _dt.Rows[0]["closed"] = true;
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _dt.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        // Fallback when the Transfer link does not resolve
                                                        // to exactly one stored transaction.
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        _rowBeh["identification_id"] = 0;
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // Transfer line without a link: a new movement,
                                                    // inserted after booking.
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                        }

                                        // A line without a revenue account posts to the error
                                        // account.
                                        string _varesalgsFinansNr = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString();
                                        // Every item line gets a revenue row. An empty
                                        // VaresalgsFinansNr falls back to fejlKonto, which the
                                        // header check has already required to be set, so the test
                                        // below always passes.
                                        if (_varesalgsFinansNr == "")
                                            _varesalgsFinansNr = fejlKonto;
                                        if (_varesalgsFinansNr != "")
                                        {
                                            // Revenue rows are negated so a sale credits revenue.
                                            // Example without discount: Ialt 90.00 and Moms 22.50
                                            // give BelobVAL -90.00 and MomsVAL -22.50.
                                            System.Data.DataRow _rowServiceFinans = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowServiceFinans["KontoNr"] = _varesalgsFinansNr;
                                            //set amounts
                                            if (_fak_rabat_pct > 0.00M)
                                            {
                                                // With a discount the revenue row is posted gross
                                                // and the discount returns as its own row. Example:
                                                // Antal 2, Pris 50.00, 10% off, Ialt 90.00, VAT 25%:
                                                // revenue -100.00 with VAT -25.00, discount row
                                                // +10.00 with VAT +2.50, netting -90.00 and -22.50.
                                                // The gross here is not rounded, while the discount
                                                // row rounds its gross to 2 decimals.
                                                decimal _beregnet_ialt_val = _fak_antal * _fak_pris;
                                                decimal _beregnet_ialt_val_rv = _fak_antal * _fak_pris_rv;
                                                decimal _beregnet_moms_val = 0.00M;
                                                decimal _beregnet_moms_val_rv = 0.00M;

                                                // A VAT percentage of zero or below leaves the gross
                                                // VAT at 0.
                                                if (_fak_moms_pct > 0.00M)
                                                {
                                                    _beregnet_moms_val = Math.Round(_beregnet_ialt_val * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                    _beregnet_moms_val_rv = Math.Round(_beregnet_ialt_val_rv * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _rowServiceFinans["BelobVAL"] = _beregnet_ialt_val * -1;
                                                _rowServiceFinans["MomsVAL"] = _beregnet_moms_val * -1;
                                                _rowServiceFinans["BelobRV"] = _beregnet_ialt_val_rv * -1;
                                                _rowServiceFinans["MomsRV"] = _beregnet_moms_val_rv * -1;
                                            }
                                            else
                                            {
                                                // Without a discount the stored line totals are used
                                                // as they are, cast directly from the row, so a null
                                                // Ialt or Moms throws into the line's catch handler.
                                                _rowServiceFinans["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                                _rowServiceFinans["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                                _rowServiceFinans["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                                _rowServiceFinans["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            }
                                            // The line dimension wins when set. Otherwise the
                                            // header dimension is used.
                                            _rowServiceFinans["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowServiceFinans);
                                            // AcceptChanges after each add keeps the collector
                                            // free of pending edits, so the grouping pass reads it
                                            // as plain rows.
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();

                                            // When line discounts are not booked separately, the
                                            // discount goes to the same revenue account as the
                                            // line. Otherwise it goes to the line-discount
                                            // account.
                                            Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                                            // The discount account is chosen after the revenue row
                                            // so it can reuse that row's account. The choice holds
                                            // only for this line, because the loop resets it at
                                            // the start of each line.
                                            if (!Landaro.Parameters.sales_settings.sales_book_line_discount_separately)
                                            {
                                                linjeRabat_out_konto = _varesalgsFinansNr;
                                                if (linjeRabat_out_konto == "")
                                                    linjeRabat_out_konto = fejlKonto;
                                            }
                                            else
                                            {
                                                linjeRabat_out_konto = linjeRabat_konto;
                                            }
                                        }

                                        // _Lagerkode er Lager-koden - Hvis Beholdning skal POSTERES I FINANSIEL
                                        if (_Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                        {
                                            // LIFO stock only. Cost is unit cost times quantity,
                                            // rounded half away from zero. Example: cost 10.125
                                            // and Antal 3 give 30.375, posted as 30.38 on
                                            // VareForbrugFinansNr and -30.38 on LagerFinansNr.
                                            decimal _varekoebspris_rv = new decimal();
                                            decimal.TryParse(_FakLin_tmp.Rows[i]["VareKøbsPris"].ToString(), out _varekoebspris_rv);

                                            // Each of the two rows is added only when its own
                                            // account is set on the line, independently of the
                                            // other.
                                            if (_FakLin_tmp.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowVareForbrug = _FAKLIN_SamlingAfPoster_Forbrug.NewRow();
                                                _rowVareForbrug["KontoNr"] = _FakLin_tmp.Rows[i]["VareForbrugFinansNr"];
                                                // The same rounded cost goes into both currency
                                                // columns; it is not converted with the invoice
                                                // rate.
                                                _rowVareForbrug["BelobVAL"] = Math.Round(_varekoebspris_rv * _fak_antal, 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsVAL"] = 0.00M;
                                                _rowVareForbrug["BelobRV"] = Math.Round(_varekoebspris_rv * _fak_antal, 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsRV"] = 0.00M;
                                                _rowVareForbrug["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Forbrug.Rows.Add(_rowVareForbrug);
                                                _FAKLIN_SamlingAfPoster_Forbrug.AcceptChanges();
                                            }
                                            if (_FakLin_tmp.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowLagervaerdi = _FAKLIN_SamlingAfPoster_Lagervaerdi.NewRow();
                                                _rowLagervaerdi["KontoNr"] = _FakLin_tmp.Rows[i]["LagerFinansNr"];
                                                // Negating before rounding keeps the two sides exact
                                                // opposites under half-away-from-zero rounding:
                                                // 30.375 rounds to 30.38 and -30.375 to -30.38.
                                                _rowLagervaerdi["BelobVAL"] = Math.Round(_varekoebspris_rv * _fak_antal * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsVAL"] = 0.00M;
                                                _rowLagervaerdi["BelobRV"] = Math.Round(_varekoebspris_rv * _fak_antal * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsRV"] = 0.00M;
                                                _rowLagervaerdi["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows.Add(_rowLagervaerdi);
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.AcceptChanges();
                                            }
                                        }

                                        //calculate the line discount
                                        if (_fak_rabat_pct > 0.00M)
                                        {
                                            // Line discount is the gap between the rounded gross
                                            // and the stored line total. Example: Antal 4, Pris
                                            // 25.00, Ialt 85.00 gives 100.00 - 85.00 = 15.00, and
                                            // the same steps give the RV amount. The row is
                                            // triggered by RabatPct above zero, but its size comes
                                            // from Ialt, not from the percentage.
                                            decimal _ialtVal = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtValAfterDiscount = Math.Round(_ialtVal - _fak_ialt, 2, MidpointRounding.AwayFromZero);

                                            decimal _ialtRV = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtRVAfterDiscount = Math.Round(_ialtRV - _fak_ialt_rv, 2, MidpointRounding.AwayFromZero);

                                            System.Data.DataRow _rowLinjeRabat = _FAKLIN_SamlingAfPoster_Finans.NewRow();
                                            // The account chosen for this line above: the revenue
                                            // account, or linjeRabat_konto when discounts are
                                            // booked separately.
                                            _rowLinjeRabat["KontoNr"] = linjeRabat_out_konto;
                                            _rowLinjeRabat["BelobRV"] = _ialtRVAfterDiscount;
                                            _rowLinjeRabat["BelobVAL"] = _ialtValAfterDiscount;

                                            // Discount VAT is recomputed from the discount amount.
                                            // Example: 15.00 at 25% gives 3.75. With a zero
                                            // percentage the VAT is 0, and the journal line later
                                            // gets an empty VAT code.
                                            if (_fak_moms_pct != 0.00M)
                                            {
                                                decimal _momsVAL = Math.Round(_ialtValAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _momsRV = Math.Round(_ialtRVAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                _rowLinjeRabat["MomsRV"] = _momsRV;
                                                _rowLinjeRabat["MomsVAL"] = _momsVAL;
                                            }
                                            else
                                            {
                                                _rowLinjeRabat["MomsRV"] = 0.00M;
                                                _rowLinjeRabat["MomsVAL"] = 0.00M;
                                            }

                                            // TextBogf carries the item number into the discount's
                                            // journal text.
                                            _rowLinjeRabat["TextBogf"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                            _rowLinjeRabat["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster_Finans.Rows.Add(_rowLinjeRabat);
                                            _FAKLIN_SamlingAfPoster_Finans.AcceptChanges();
                                        }

                                    }
                                    //styret lagerkode funktionalitet
                                    else if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Styret_Lagerkode)
                                    {
                                        //check if sales or transfermode is selected
                                        if (_Lagerkode == Landaro.Utilities.Lagerkoder.FIFO || _Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                        {
                                            // Styret_Lagerkode builds stock movements without
                                            // testing is_fak_tmp_tbls, so booked documents also
                                            // fill _VareBeh here. The rows are written only on the
                                            // temp path, after booking.
                                            long _IdentificationId = 0;
                                            long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                            if (_IdentificationId > 0)
                                            {
                                                System.Data.DataTable _dt = new System.Data.DataTable();
                                                _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                // Exactly one linked transaction is updated in
                                                // place; anything else falls back to a new movement,
                                                // as for plain items.
                                                if (_dt.Rows.Count == 1)
                                                {
                                                    _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _dt.Rows[0]["line_status"] = 0;
                                                    _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    _dt.Rows[0]["currency"] = _valuta;
                                                    _dt.Rows[0]["exchange_rate"] = _kurs;
                                                    // A sale reduces stock: Antal 4 is stored as -4.
                                                    _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                    _dt.Rows[0]["dimension"] = "";
                                                    _dt.Rows[0]["serial_number"] = "";
                                                    _dt.Rows[0]["batch_number"] = "";
                                                    _dt.Rows[0]["closed"] = true;
                                                    _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                    _dt.Rows[0]["sales_price"] = _fak_pris;
                                                    _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                    _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                    _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                    _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                    _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                    _dt.Rows[0]["account"] = _fakKundeNr;
                                                    _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                    _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                    _dt.Rows[0]["line_action"] = 0;
                                                    _dt.Rows[0]["trans_akt"] = 0;
                                                    _dt.Rows[0]["m_date"] = DateTime.Now;
                                                    _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _dt.AcceptChanges();
                                                    // Merged as an unchanged row, carrying the sale data
                                                    // set above.
                                                    ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                }
                                                else
                                                {
                                                    // Styret_Lagerkode fallback: a new movement from the
                                                    // invoice line when the link does not resolve to one
                                                    // row.
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                            else
                                            {
                                                // Styret_Lagerkode line with no link: a new movement
                                                // row from the invoice line.
                                                System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                _rowBeh["item_number"] = _fak_item_no;
                                                _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                _rowBeh["location_id"] = _fak_lokation;
                                                _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                _rowBeh["line_status"] = 0;
                                                _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                _rowBeh["currency"] = _valuta;
                                                _rowBeh["exchange_rate"] = _kurs;
                                                _rowBeh["quantity"] = (_fak_antal * -1);
                                                _rowBeh["dimension"] = "";
                                                _rowBeh["serial_number"] = "";
                                                _rowBeh["batch_number"] = "";
                                                _rowBeh["closed"] = true;
                                                _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                _rowBeh["sales_price"] = _fak_pris;
                                                _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                _rowBeh["vat_code"] = _moms_type.ToString();
                                                _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                _rowBeh["line_discount"] = _fak_rabat_pct;
                                                _rowBeh["bottom_discount"] = _bund_rabat;
                                                _rowBeh["account"] = _fakKundeNr;
                                                _rowBeh["account_name"] = _fakKundeNavn;
                                                _rowBeh["line_action"] = 0;
                                                _rowBeh["trans_akt"] = 0;
                                                _rowBeh["identification_id"] = 0;
                                                _rowBeh["c_date"] = DateTime.Now;
                                                _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                _rowBeh["m_date"] = DateTime.Now;
                                                _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                _VareBeh.Rows.Add(_rowBeh);
                                                _rowBeh.AcceptChanges();
                                            }
                                        }
                                        //check if sales or transfermode is selected
                                        else if (_Lagerkode == Landaro.Utilities.Lagerkoder.Transfer)
                                        {
                                            long _IdentificationId = 0;
                                            // Transfer for Styret_Lagerkode repeats the FIFO/LIFO
                                            // steps above, row for row.
                                            long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                            if (_IdentificationId > 0)
                                            {
                                                System.Data.DataTable _dt = new System.Data.DataTable();
                                                _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                if (_dt.Rows.Count == 1)
                                                {
                                                    _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _dt.Rows[0]["line_status"] = 0;
                                                    _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    _dt.Rows[0]["currency"] = _valuta;
                                                    _dt.Rows[0]["exchange_rate"] = _kurs;
                                                    _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                    _dt.Rows[0]["dimension"] = "";
                                                    _dt.Rows[0]["serial_number"] = "";
                                                    _dt.Rows[0]["batch_number"] = "";
                                                    _dt.Rows[0]["closed"] = true;
                                                    _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                    _dt.Rows[0]["sales_price"] = _fak_pris;
                                                    _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                    _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                    _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                    _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                    _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                    _dt.Rows[0]["account"] = _fakKundeNr;
                                                    _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                    _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                    _dt.Rows[0]["line_action"] = 0;
                                                    _dt.Rows[0]["trans_akt"] = 0;
                                                    _dt.Rows[0]["m_date"] = DateTime.Now;
                                                    _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _dt.AcceptChanges();
                                                    ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                }
                                                else
                                                {
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                            else
                                            {
                                                System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                _rowBeh["item_number"] = _fak_item_no;
                                                _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                _rowBeh["location_id"] = _fak_lokation;
                                                _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                _rowBeh["line_status"] = 0;
                                                _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                _rowBeh["currency"] = _valuta;
                                                _rowBeh["exchange_rate"] = _kurs;
                                                _rowBeh["quantity"] = (_fak_antal * -1);
                                                _rowBeh["dimension"] = "";
                                                _rowBeh["serial_number"] = "";
                                                _rowBeh["batch_number"] = "";
                                                _rowBeh["closed"] = true;
                                                _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                _rowBeh["sales_price"] = _fak_pris;
                                                _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                _rowBeh["vat_code"] = _moms_type.ToString();
                                                _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                _rowBeh["line_discount"] = _fak_rabat_pct;
                                                _rowBeh["bottom_discount"] = _bund_rabat;
                                                _rowBeh["account"] = _fakKundeNr;
                                                _rowBeh["account_name"] = _fakKundeNavn;
                                                _rowBeh["line_action"] = 0;
                                                _rowBeh["trans_akt"] = 0;
                                                _rowBeh["identification_id"] = 0;
                                                _rowBeh["c_date"] = DateTime.Now;
                                                _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                _rowBeh["m_date"] = DateTime.Now;
                                                _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                _VareBeh.Rows.Add(_rowBeh);
                                                _rowBeh.AcceptChanges();
                                            }
                                        }

                                        // This type gets a revenue row and a discount row but no
                                        // cost-of-goods or stock-value rows, whatever its stock
                                        // code.
                                        string _varesalgsFinansNr = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_varesalgsFinansNr == "")
                                            _varesalgsFinansNr = fejlKonto;
                                        if (_varesalgsFinansNr != "")
                                        {
                                            // Same revenue row as for plain items: gross with a
                                            // discount, stored totals without, both negated.
                                            System.Data.DataRow _rowRes = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowRes["KontoNr"] = _varesalgsFinansNr;

                                            //set amounts
                                            if (_fak_rabat_pct > 0.00M)
                                            {
                                                // Example: Antal 3, Pris 40.00 gives a gross of
                                                // 120.00, posted as -120.00; with 25% VAT the gross
                                                // VAT is 30.00, posted as -30.00.
                                                decimal _beregnet_ialt_val = _fak_antal * _fak_pris;
                                                decimal _beregnet_ialt_val_rv = _fak_antal * _fak_pris_rv;
                                                decimal _beregnet_moms_val = 0.00M;
                                                decimal _beregnet_moms_val_rv = 0.00M;

                                                if (_fak_moms_pct > 0.00M)
                                                {
                                                    _beregnet_moms_val = Math.Round(_beregnet_ialt_val * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                    _beregnet_moms_val_rv = Math.Round(_beregnet_ialt_val_rv * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _rowRes["BelobVAL"] = _beregnet_ialt_val * -1;
                                                _rowRes["MomsVAL"] = _beregnet_moms_val * -1;
                                                _rowRes["BelobRV"] = _beregnet_ialt_val_rv * -1;
                                                _rowRes["MomsRV"] = _beregnet_moms_val_rv * -1;
                                            }
                                            else
                                            {
                                                _rowRes["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                                _rowRes["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                                _rowRes["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                                _rowRes["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            }
                                            _rowRes["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowRes);
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();

                                            // The sales setting is read again for this line before
                                            // the discount account is chosen.
                                            Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                                            if (!Landaro.Parameters.sales_settings.sales_book_line_discount_separately)
                                            {
                                                linjeRabat_out_konto = _varesalgsFinansNr;
                                                if (linjeRabat_out_konto == "")
                                                    linjeRabat_out_konto = fejlKonto;
                                            }
                                            else
                                            {
                                                linjeRabat_out_konto = linjeRabat_konto;
                                            }
                                        }
                                        //calculate the line discount

                                        if (_fak_rabat_pct > 0.00M)
                                        {
                                            // Discount row for this type, built as for plain
                                            // items. Example: gross 120.00 and Ialt 108.00 give
                                            // 12.00, with 3.00 VAT at 25%.
                                            decimal _ialtVal = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtValAfterDiscount = Math.Round(_ialtVal - _fak_ialt, 2, MidpointRounding.AwayFromZero);

                                            decimal _ialtRV = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtRVAfterDiscount = Math.Round(_ialtRV - _fak_ialt_rv, 2, MidpointRounding.AwayFromZero);

                                            System.Data.DataRow _rowLinjeRabat = _FAKLIN_SamlingAfPoster_Finans.NewRow();
                                            _rowLinjeRabat["KontoNr"] = linjeRabat_out_konto;
                                            _rowLinjeRabat["BelobRV"] = _ialtRVAfterDiscount;
                                            _rowLinjeRabat["BelobVAL"] = _ialtValAfterDiscount;

                                            if (_fak_moms_pct != 0.00M)
                                            {
                                                decimal _momsVAL = Math.Round(_ialtValAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _momsRV = Math.Round(_ialtRVAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                _rowLinjeRabat["MomsRV"] = _momsRV;
                                                _rowLinjeRabat["MomsVAL"] = _momsVAL;
                                            }
                                            else
                                            {
                                                _rowLinjeRabat["MomsRV"] = 0.00M;
                                                _rowLinjeRabat["MomsVAL"] = 0.00M;
                                            }

                                            _rowLinjeRabat["TextBogf"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                            _rowLinjeRabat["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster_Finans.Rows.Add(_rowLinjeRabat);
                                            _FAKLIN_SamlingAfPoster_Finans.AcceptChanges();
                                        }

                                    }
                                    else if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Ressource)
                                    {
                                        // Resource lines build movements only on the temp path,
                                        // like plain items. Their stock code comes from the line
                                        // on booked documents and from the product record on temp
                                        // documents.
                                        if (is_fak_tmp_tbls)
                                        {
                                            //check if sales or transfermode is selected
                                            if (_Lagerkode == Landaro.Utilities.Lagerkoder.FIFO || _Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                            {
                                                // Same link rule as the other branches: an id above
                                                // 0 tries the linked transaction first.
                                                long _IdentificationId = 0;
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        _dt.Rows[0]["closed"] = true;
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _dt.AcceptChanges();
                                                        // The updated resource row joins _VareBeh and is
                                                        // later written by an update keyed on id.
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        _rowBeh["identification_id"] = 0;
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                            //check if sales or transfermode is selected
                                            else if (_Lagerkode == Landaro.Utilities.Lagerkoder.Transfer)
                                            {
                                                // Resource Transfer follows the FIFO/LIFO steps row
                                                // for row.
                                                long _IdentificationId = 0;
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        _dt.Rows[0]["closed"] = true;
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _dt.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        _rowBeh["identification_id"] = 0;
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                        }

                                        // Resource revenue uses the sales account with the same
                                        // fallback to fejlKonto, so a revenue row is made for
                                        // every resource line.
                                        string _varesalgsFinansNr = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_varesalgsFinansNr == "")
                                            _varesalgsFinansNr = fejlKonto;
                                        if (_varesalgsFinansNr != "")
                                        {
                                            System.Data.DataRow _rowResRess = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowResRess["KontoNr"] = _varesalgsFinansNr;

                                            //set amounts
                                            if (_fak_rabat_pct > 0.00M)
                                            {
                                                // The gross amounts are again unrounded; VAT on the
                                                // gross is rounded to 2 decimals, half away from
                                                // zero.
                                                decimal _beregnet_ialt_val = _fak_antal * _fak_pris;
                                                decimal _beregnet_ialt_val_rv = _fak_antal * _fak_pris_rv;
                                                decimal _beregnet_moms_val = 0.00M;
                                                decimal _beregnet_moms_val_rv = 0.00M;

                                                if (_fak_moms_pct > 0.00M)
                                                {
                                                    _beregnet_moms_val = Math.Round(_beregnet_ialt_val * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                    _beregnet_moms_val_rv = Math.Round(_beregnet_ialt_val_rv * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _rowResRess["BelobVAL"] = _beregnet_ialt_val * -1;
                                                _rowResRess["MomsVAL"] = _beregnet_moms_val * -1;
                                                _rowResRess["BelobRV"] = _beregnet_ialt_val_rv * -1;
                                                _rowResRess["MomsRV"] = _beregnet_moms_val_rv * -1;
                                            }
                                            else
                                            {
                                                _rowResRess["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                                _rowResRess["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                                _rowResRess["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                                _rowResRess["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            }
                                            _rowResRess["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowResRess);
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();

                                            // Discount account choice for resource lines,
                                            // following the same rule as for plain items.
                                            Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                                            if (!Landaro.Parameters.sales_settings.sales_book_line_discount_separately)
                                            {
                                                linjeRabat_out_konto = _varesalgsFinansNr;
                                                if (linjeRabat_out_konto == "")
                                                    linjeRabat_out_konto = fejlKonto;
                                            }
                                            else
                                            {
                                                linjeRabat_out_konto = linjeRabat_konto;
                                            }
                                        }

                                        //calculate the line discount

                                        if (_fak_rabat_pct > 0.00M)
                                        {
                                            // For resource lines the discount row is built before
                                            // the LIFO cost rows. The order does not change the
                                            // journal, because each collector is posted separately
                                            // after the loop.
                                            decimal _ialtVal = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtValAfterDiscount = Math.Round(_ialtVal - _fak_ialt, 2, MidpointRounding.AwayFromZero);

                                            decimal _ialtRV = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtRVAfterDiscount = Math.Round(_ialtRV - _fak_ialt_rv, 2, MidpointRounding.AwayFromZero);

                                            System.Data.DataRow _rowLinjeRabat = _FAKLIN_SamlingAfPoster_Finans.NewRow();
                                            _rowLinjeRabat["KontoNr"] = linjeRabat_out_konto;
                                            _rowLinjeRabat["BelobRV"] = _ialtRVAfterDiscount;
                                            _rowLinjeRabat["BelobVAL"] = _ialtValAfterDiscount;

                                            if (_fak_moms_pct != 0.00M)
                                            {
                                                decimal _momsVAL = Math.Round(_ialtValAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _momsRV = Math.Round(_ialtRVAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                _rowLinjeRabat["MomsRV"] = _momsRV;
                                                _rowLinjeRabat["MomsVAL"] = _momsVAL;
                                            }
                                            else
                                            {
                                                _rowLinjeRabat["MomsRV"] = 0.00M;
                                                _rowLinjeRabat["MomsVAL"] = 0.00M;
                                            }

                                            _rowLinjeRabat["TextBogf"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                            _rowLinjeRabat["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster_Finans.Rows.Add(_rowLinjeRabat);
                                            _FAKLIN_SamlingAfPoster_Finans.AcceptChanges();
                                        }

                                        // The two LIFO tests below are separate but test the same
                                        // code, so a LIFO resource line gets both cost rows when
                                        // both accounts are set.
                                        if (_Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                        {
                                            if (_FakLin_tmp.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowVareForbrug = _FAKLIN_SamlingAfPoster_Forbrug.NewRow();
                                                _rowVareForbrug["KontoNr"] = _FakLin_tmp.Rows[i]["VareForbrugFinansNr"];
                                                // Antal and VareKøbsPris are cast straight from the
                                                // row here, not taken from the parsed values, so a
                                                // null in either throws into the line's catch
                                                // handler and fails the document.
                                                _rowVareForbrug["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsVAL"] = 0.00M;
                                                _rowVareForbrug["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsRV"] = 0.00M;
                                                _rowVareForbrug["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Forbrug.Rows.Add(_rowVareForbrug);
                                                _FAKLIN_SamlingAfPoster_Forbrug.AcceptChanges();
                                            }
                                        }
                                        if (_Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                        {
                                            if (_FakLin_tmp.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowLagervaerdi = _FAKLIN_SamlingAfPoster_Lagervaerdi.NewRow();
                                                _rowLagervaerdi["KontoNr"] = _FakLin_tmp.Rows[i]["LagerFinansNr"];
                                                // Stock-value side for resources: the same cost with
                                                // the opposite sign.
                                                _rowLagervaerdi["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsVAL"] = 0.00M;
                                                _rowLagervaerdi["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsRV"] = 0.00M;
                                                _rowLagervaerdi["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows.Add(_rowLagervaerdi);
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.AcceptChanges();
                                            }
                                        }
                                    }
                                    else if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Serviceomkostning)
                                    {
                                        // Service-cost lines repeat the resource steps: movements
                                        // on the temp path, revenue, LIFO cost rows, then the
                                        // discount row.
                                        if (is_fak_tmp_tbls)
                                        {
                                            //check if sales or transfermode is selected
                                            if (_Lagerkode == Landaro.Utilities.Lagerkoder.FIFO || _Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                            {
                                                // identification_id decides between update and new
                                                // row, as in the branches above.
                                                long _IdentificationId = 0;
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        _dt.Rows[0]["closed"] = true;
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _dt.AcceptChanges();
                                                        // Merged service-cost movement, left unchanged until
                                                        // the update after booking.
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        _rowBeh["identification_id"] = 0;
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                            //check if sales or transfermode is selected
                                            else if (_Lagerkode == Landaro.Utilities.Lagerkoder.Transfer)
                                            {
                                                // Service-cost Transfer is handled like FIFO/LIFO.
                                                long _IdentificationId = 0;
                                                long.TryParse(_FakLin_tmp.Rows[i]["identification_id"].ToString(), out _IdentificationId);
                                                if (_IdentificationId > 0)
                                                {
                                                    System.Data.DataTable _dt = new System.Data.DataTable();
                                                    _dt = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _IdentificationId);
                                                    if (_dt.Rows.Count == 1)
                                                    {
                                                        _dt.Rows[0]["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _dt.Rows[0]["line_status"] = 0;
                                                        _dt.Rows[0]["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _dt.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        _dt.Rows[0]["currency"] = _valuta;
                                                        _dt.Rows[0]["exchange_rate"] = _kurs;
                                                        _dt.Rows[0]["quantity"] = (_fak_antal * -1);
                                                        _dt.Rows[0]["dimension"] = "";
                                                        _dt.Rows[0]["serial_number"] = "";
                                                        _dt.Rows[0]["batch_number"] = "";
                                                        _dt.Rows[0]["closed"] = true;
                                                        _dt.Rows[0]["cost_price"] = _VareKøbsPris_tmp;
                                                        _dt.Rows[0]["sales_price"] = _fak_pris;
                                                        _dt.Rows[0]["sales_price_rv"] = _fak_pris_rv;
                                                        _dt.Rows[0]["amount_total"] = (_fak_ialt * -1);
                                                        _dt.Rows[0]["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _dt.Rows[0]["vat_code"] = _moms_type.ToString();
                                                        _dt.Rows[0]["vat_amount"] = (_fak_moms * -1);
                                                        _dt.Rows[0]["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _dt.Rows[0]["line_discount"] = _fak_rabat_pct;
                                                        _dt.Rows[0]["account"] = _fakKundeNr;
                                                        _dt.Rows[0]["account_name"] = _fakKundeNavn;
                                                        _dt.Rows[0]["bottom_discount"] = _bund_rabat;
                                                        _dt.Rows[0]["line_action"] = 0;
                                                        _dt.Rows[0]["trans_akt"] = 0;
                                                        _dt.Rows[0]["m_date"] = DateTime.Now;
                                                        _dt.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _dt.AcceptChanges();
                                                        ToolLib.DbFunctionsAll.DataTableMergeRows(_dt, _VareBeh);
                                                    }
                                                    else
                                                    {
                                                        System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                        _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                        _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                        _rowBeh["item_number"] = _fak_item_no;
                                                        _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                        _rowBeh["location_id"] = _fak_lokation;
                                                        _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                        _rowBeh["line_status"] = 0;
                                                        _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                        _rowBeh["currency"] = _valuta;
                                                        _rowBeh["exchange_rate"] = _kurs;
                                                        _rowBeh["quantity"] = (_fak_antal * -1);
                                                        _rowBeh["dimension"] = "";
                                                        _rowBeh["serial_number"] = "";
                                                        _rowBeh["batch_number"] = "";
                                                        _rowBeh["closed"] = true;
                                                        _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                        _rowBeh["sales_price"] = _fak_pris;
                                                        _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                        _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                        _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                        _rowBeh["vat_code"] = _moms_type.ToString();
                                                        _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                        _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                        _rowBeh["line_discount"] = _fak_rabat_pct;
                                                        _rowBeh["bottom_discount"] = _bund_rabat;
                                                        _rowBeh["account"] = _fakKundeNr;
                                                        _rowBeh["account_name"] = _fakKundeNavn;
                                                        _rowBeh["line_action"] = 0;
                                                        _rowBeh["trans_akt"] = 0;
                                                        _rowBeh["identification_id"] = 0;
                                                        _rowBeh["c_date"] = DateTime.Now;
                                                        _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _rowBeh["m_date"] = DateTime.Now;
                                                        _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _VareBeh.Rows.Add(_rowBeh);
                                                        _rowBeh.AcceptChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    System.Data.DataRow _rowBeh = _VareBeh.NewRow();
                                                    _rowBeh["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                                    _rowBeh["trans_date"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                                    _rowBeh["item_number"] = _fak_item_no;
                                                    _rowBeh["posting_text"] = _fakturaText + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                                    _rowBeh["location_id"] = _fak_lokation;
                                                    _rowBeh["line_type"] = (_fak_antal > 0.00M ? 0 : 1);
                                                    _rowBeh["line_status"] = 0;
                                                    _rowBeh["annex_no"] = _bogf_bilagsNr;
                                                    _rowBeh["currency"] = _valuta;
                                                    _rowBeh["exchange_rate"] = _kurs;
                                                    _rowBeh["quantity"] = (_fak_antal * -1);
                                                    _rowBeh["dimension"] = "";
                                                    _rowBeh["serial_number"] = "";
                                                    _rowBeh["batch_number"] = "";
                                                    _rowBeh["closed"] = true;
                                                    _rowBeh["cost_price"] = _VareKøbsPris_tmp;
                                                    _rowBeh["sales_price"] = _fak_pris;
                                                    _rowBeh["sales_price_rv"] = _fak_pris_rv;
                                                    _rowBeh["amount_total"] = (_fak_ialt * -1);
                                                    _rowBeh["amount_total_rv"] = (_fak_ialt_rv * -1);
                                                    _rowBeh["vat_code"] = _moms_type.ToString();
                                                    _rowBeh["vat_amount"] = (_fak_moms * -1);
                                                    _rowBeh["vat_amount_rv"] = (_fak_moms_rv * -1);
                                                    _rowBeh["line_discount"] = _fak_rabat_pct;
                                                    _rowBeh["bottom_discount"] = _bund_rabat;
                                                    _rowBeh["account"] = _fakKundeNr;
                                                    _rowBeh["account_name"] = _fakKundeNavn;
                                                    _rowBeh["line_action"] = 0;
                                                    _rowBeh["trans_akt"] = 0;
                                                    _rowBeh["identification_id"] = 0;
                                                    _rowBeh["c_date"] = DateTime.Now;
                                                    _rowBeh["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _rowBeh["m_date"] = DateTime.Now;
                                                    _rowBeh["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                    _VareBeh.Rows.Add(_rowBeh);
                                                    _rowBeh.AcceptChanges();
                                                }
                                            }
                                        }

                                        // The service account is still read from
                                        // VaresalgsFinansNr, with the fejlKonto fallback.
                                        string _serviceFinansNr = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_serviceFinansNr == "")
                                            _serviceFinansNr = fejlKonto;
                                        if (_serviceFinansNr != "")
                                        {
                                            System.Data.DataRow _rowServiceFinans = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowServiceFinans["KontoNr"] = _serviceFinansNr;
                                            //set amounts
                                            if (_fak_rabat_pct > 0.00M)
                                            {
                                                // Example: Antal 1.5 at Pris 600.00 gives a gross of
                                                // 900.00, posted as -900.00.
                                                decimal _beregnet_ialt_val = _fak_antal * _fak_pris;
                                                decimal _beregnet_ialt_val_rv = _fak_antal * _fak_pris_rv;
                                                decimal _beregnet_moms_val = 0.00M;
                                                decimal _beregnet_moms_val_rv = 0.00M;

                                                if (_fak_moms_pct > 0.00M)
                                                {
                                                    _beregnet_moms_val = Math.Round(_beregnet_ialt_val * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                    _beregnet_moms_val_rv = Math.Round(_beregnet_ialt_val_rv * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                }

                                                _rowServiceFinans["BelobVAL"] = _beregnet_ialt_val * -1;
                                                _rowServiceFinans["MomsVAL"] = _beregnet_moms_val * -1;
                                                _rowServiceFinans["BelobRV"] = _beregnet_ialt_val_rv * -1;
                                                _rowServiceFinans["MomsRV"] = _beregnet_moms_val_rv * -1;
                                            }
                                            else
                                            {
                                                _rowServiceFinans["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                                _rowServiceFinans["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                                _rowServiceFinans["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                                _rowServiceFinans["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            }
                                            _rowServiceFinans["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowServiceFinans);
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();

                                            Landaro.Parameters.sales_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                                            if (!Landaro.Parameters.sales_settings.sales_book_line_discount_separately)
                                            {
                                                linjeRabat_out_konto = _serviceFinansNr;
                                                if (linjeRabat_out_konto == "")
                                                    linjeRabat_out_konto = fejlKonto;
                                            }
                                            else
                                            {
                                                linjeRabat_out_konto = linjeRabat_konto;
                                            }
                                        }

                                        // A LIFO service-cost line gets cost rows too, using the
                                        // directly cast cost and quantity.
                                        if (_Lagerkode == Landaro.Utilities.Lagerkoder.LIFO)
                                        {

                                            if (_FakLin_tmp.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowVareForbrug = _FAKLIN_SamlingAfPoster_Forbrug.NewRow();
                                                _rowVareForbrug["KontoNr"] = _FakLin_tmp.Rows[i]["VareForbrugFinansNr"];
                                                _rowVareForbrug["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsVAL"] = 0.00M;
                                                _rowVareForbrug["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                                _rowVareForbrug["MomsRV"] = 0.00M;
                                                _rowVareForbrug["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Forbrug.Rows.Add(_rowVareForbrug);
                                                _FAKLIN_SamlingAfPoster_Forbrug.AcceptChanges();
                                            }
                                            if (_FakLin_tmp.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                System.Data.DataRow _rowLagervaerdi = _FAKLIN_SamlingAfPoster_Lagervaerdi.NewRow();
                                                _rowLagervaerdi["KontoNr"] = _FakLin_tmp.Rows[i]["LagerFinansNr"];
                                                _rowLagervaerdi["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsVAL"] = 0.00M;
                                                _rowLagervaerdi["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                                _rowLagervaerdi["MomsRV"] = 0.00M;
                                                _rowLagervaerdi["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows.Add(_rowLagervaerdi);
                                                _FAKLIN_SamlingAfPoster_Lagervaerdi.AcceptChanges();
                                            }
                                        }

                                        //si skal vi også bogføre rabatten hvis den findes

                                        if (_fak_rabat_pct > 0.00M)
                                        {
                                            // Discount row for service cost, built after the cost
                                            // rows; it uses the account chosen above for this
                                            // line.
                                            decimal _ialtVal = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtValAfterDiscount = Math.Round(_ialtVal - _fak_ialt, 2, MidpointRounding.AwayFromZero);

                                            decimal _ialtRV = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero);
                                            decimal _ialtRVAfterDiscount = Math.Round(_ialtRV - _fak_ialt_rv, 2, MidpointRounding.AwayFromZero);

                                            System.Data.DataRow _rowLinjeRabat = _FAKLIN_SamlingAfPoster_Finans.NewRow();
                                            _rowLinjeRabat["KontoNr"] = linjeRabat_out_konto;
                                            _rowLinjeRabat["BelobRV"] = _ialtRVAfterDiscount;
                                            _rowLinjeRabat["BelobVAL"] = _ialtValAfterDiscount;

                                            if (_fak_moms_pct != 0.00M)
                                            {
                                                decimal _momsVAL = Math.Round(_ialtValAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                decimal _momsRV = Math.Round(_ialtRVAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                                _rowLinjeRabat["MomsRV"] = _momsRV;
                                                _rowLinjeRabat["MomsVAL"] = _momsVAL;
                                            }
                                            else
                                            {
                                                _rowLinjeRabat["MomsRV"] = 0.00M;
                                                _rowLinjeRabat["MomsVAL"] = 0.00M;
                                            }

                                            _rowLinjeRabat["TextBogf"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                            _rowLinjeRabat["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;

                                            _FAKLIN_SamlingAfPoster_Finans.Rows.Add(_rowLinjeRabat);
                                            _FAKLIN_SamlingAfPoster_Finans.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {
                                    if (!is_fak_tmp_tbls)
                                    {
                                        Landaro.Utilities.Log_files.write_line(_logfile, "Varenummer findes ikke: " + _FakLin_tmp.Rows[i]["VareNr"].ToString());
                                    }
                                    else
                                    {
                                        // Temp documents need exactly one product per item line.
                                        // Otherwise the item number is reported and the document
                                        // fails, and the line's other postings are skipped.
                                        error_msg += "BilagsNr " + annex_no + ", Varenummer (" + _FakLin_tmp.Rows[i]["VareNr"].ToString() + ") findes ikke: " + _FakLin_tmp.Rows[i]["VareNr"].ToString() + "\n\n";
                                        status = false;
                                    }
                                }
                            }
                            else if (_LinjeType == Landaro.Utilities.LineTypes.Kommentar)
                            {
                                // Comment lines look the product up by HovedVareNr, not by VareNr.
                                _VarestamKartotek.Clear();
                                _VarestamKartotek = Landaro.DAL.db_products_func.get_product_by_product_no(_FakLin_tmp.Rows[i]["HovedVareNr"].ToString(), true, da);
                                // Same rule as for item lines: temp documents need exactly one
                                // product, booked ones go on without one.
                                if (_VarestamKartotek.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    // Only Vare and Styret_Lagerkode are handled for comment
                                    // lines; other item types post nothing. For Vare the cost rows
                                    // are made whenever their accounts are set, with no stock-code
                                    // test.
                                    if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Vare)
                                    {
                                        // The running stock and the resource post row are built
                                        // only on the temp path.
                                        if (is_fak_tmp_tbls)
                                        {
                                            // The local stock table tracks running on-hand and
                                            // available quantity per item, so several lines for
                                            // one item reduce the same running total.
                                            bool _found = false;
                                            int _counter = -1;
                                            // Linear search by VareNr. _counter ends on the match
                                            // or on the last row, which is why _found is tested
                                            // together with it.
                                            foreach (System.Data.DataRow _row in _fejlvare_SamlingAfPoster.Rows)
                                            {
                                                _counter++;
                                                if (_row["VareNr"].ToString() == _FakLin_tmp.Rows[i]["VareNr"].ToString())
                                                {
                                                    _found = true;
                                                    break;
                                                }
                                            }
                                            if (_found && _counter > -1)
                                            {
                                                // Example: running stock 10; a first line of 3
                                                // leaves 7, and a second line of 2 for the same
                                                // VareNr leaves 5. Both quantities are reduced
                                                // alike.
                                                _fejlvare_SamlingAfPoster.Rows[_counter]["Beholdning"] = (decimal)_fejlvare_SamlingAfPoster.Rows[_counter]["Beholdning"] - (decimal)_FakLin_tmp.Rows[i]["Antal"];
                                                _fejlvare_SamlingAfPoster.Rows[_counter]["Disponibelbeholdning"] = (decimal)_fejlvare_SamlingAfPoster.Rows[_counter]["Disponibelbeholdning"] - (decimal)_FakLin_tmp.Rows[i]["Antal"];
                                                _fejlvare_SamlingAfPoster.AcceptChanges();
                                            }
                                            else
                                            {
                                                // First line for this item: it starts from the
                                                // product record's Beholdning, cast directly, so a
                                                // null there throws into the catch handler.
                                                decimal _beholdning_tmp = (decimal)_VarestamKartotek.Rows[0]["Beholdning"];
                                                _beholdning_tmp -= (decimal)_FakLin_tmp.Rows[i]["Antal"];

                                                decimal _disponibelBeholdning_tmp = 0.00M;
                                                // A missing available quantity counts as 0 before
                                                // the line quantity is taken off.
                                                if (_VarestamKartotek.Rows[0]["DisponibelBeholdning"] != System.DBNull.Value)
                                                {
                                                    _disponibelBeholdning_tmp = (decimal)_VarestamKartotek.Rows[0]["DisponibelBeholdning"];
                                                }
                                                _disponibelBeholdning_tmp -= (decimal)_FakLin_tmp.Rows[i]["Antal"];

                                                System.Data.DataRow _rowBeholdning = _fejlvare_SamlingAfPoster.NewRow();
                                                _rowBeholdning["VareNr"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                                _rowBeholdning["Beholdning"] = _beholdning_tmp;
                                                _rowBeholdning["Disponibelbeholdning"] = _disponibelBeholdning_tmp;
                                                _fejlvare_SamlingAfPoster.Rows.Add(_rowBeholdning);
                                                _fejlvare_SamlingAfPoster.AcceptChanges();
                                            }

                                            // One resource post row per comment line, stored under
                                            // HovedVareNr. Quantity is negated like the stock
                                            // movements, and the text holds the customer number
                                            // and the document number passed in.
                                            System.Data.DataRow _rowVB = _FakHvd.NewRow();
                                            _rowVB["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            _rowVB["VareNr"] = _FakLin_tmp.Rows[i]["HovedVareNr"].ToString();
                                            _rowVB["Lager"] = _FakLin_tmp.Rows[i]["Lager"];
                                            _rowVB["Dato"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                            // Antal above 0 gives LinieType 0, otherwise 1, the
                                            // same rule as the movement's line_type.
                                            _rowVB["LinieType"] = ((decimal)_FakLin_tmp.Rows[i]["Antal"] > 0.00M ? 0 : 1);
                                            _rowVB["BilagsNr"] = _bogf_bilagsNr;
                                            _rowVB["Tekst"] = _fakturaText + " (D:" + _fakKundeNr + " B:" + _bogf_bilagsNr.ToString() + ")";
                                            _rowVB["Antal"] = (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1;
                                            _rowVB["Kostpris"] = (decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"];
                                            _rowVB["KundeNr"] = _FakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                                            _rowVB["KundeNavn"] = _FakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                                            decimal _pris_tmp = new decimal();
                                            decimal.TryParse(_FakLin_tmp.Rows[i]["Pris"].ToString(), out _pris_tmp);
                                            decimal _linjerabatPct_tmp = new decimal();
                                            decimal.TryParse(_FakLin_tmp.Rows[i]["RabatPct"].ToString(), out _linjerabatPct_tmp);
                                            // The bottom discount is read again from the header.
                                            // The unit sales price stored here applies line
                                            // discount plus bottom discount. Example: line 10%
                                            // plus bottom 5% gives 15% off one unit.
                                            _bund_rabat = 0.00M;
                                            decimal.TryParse(_FakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bund_rabat);
                                            decimal _rabatPct_tmp = _linjerabatPct_tmp + _bund_rabat;
                                            decimal _salgsPrisThis_tmp = BeregnOrdreLinjeIalt(1.00M, _pris_tmp, _rabatPct_tmp);
                                            _rowVB["SalgsPris"] = _pris_tmp;
                                            _rowVB["SalgsPrisThis"] = _salgsPrisThis_tmp;
                                            _rowVB["LinjeRabat"] = _linjerabatPct_tmp;
                                            _rowVB["BundRabat"] = _bund_rabat;
                                            _rowVB["SerieNrKode"] = _FakLin_tmp.Rows[i]["SnBnKode"];
                                            _rowVB["BatchKode"] = _FakLin_tmp.Rows[i]["BatchNr"];
                                            _rowVB["Dim"] = "";
                                            // The row starts open with TransAkt 0, unlike stock
                                            // movements, which are stored closed.
                                            _rowVB["Closed"] = false;
                                            _rowVB["TransAkt"] = 0;
                                            _FakHvd.Rows.Add(_rowVB);
                                            _FakHvd.AcceptChanges();

                                        }

                                        // Comment lines post revenue from the stored Ialt even
                                        // when a discount applies, make no discount row, and skip
                                        // revenue when VaresalgsFinansNr is empty; there is no
                                        // fallback to fejlKonto here.
                                        if (_FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            System.Data.DataRow _rowServiceFinans = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowServiceFinans["KontoNr"] = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"];
                                            _rowServiceFinans["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                            _rowServiceFinans["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                            _rowServiceFinans["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                            _rowServiceFinans["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            _rowServiceFinans["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowServiceFinans);
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();
                                        }

                                        // Cost rows for comment lines use the directly cast cost
                                        // and quantity. Example: cost 8.00 and Antal 5 give 40.00
                                        // and -40.00.
                                        if (_FakLin_tmp.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                        {
                                            System.Data.DataRow _rowVareForbrug = _FAKLIN_SamlingAfPoster_Forbrug.NewRow();
                                            _rowVareForbrug["KontoNr"] = _FakLin_tmp.Rows[i]["VareForbrugFinansNr"];
                                            _rowVareForbrug["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                            _rowVareForbrug["MomsVAL"] = 0.00M;
                                            _rowVareForbrug["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"], 2, MidpointRounding.AwayFromZero);
                                            _rowVareForbrug["MomsRV"] = 0.00M;
                                            _rowVareForbrug["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster_Forbrug.Rows.Add(_rowVareForbrug);
                                            _FAKLIN_SamlingAfPoster_Forbrug.AcceptChanges();
                                        }
                                        if (_FakLin_tmp.Rows[i]["LagerFinansNr"].ToString() != "")
                                        {
                                            System.Data.DataRow _rowLagervaerdi = _FAKLIN_SamlingAfPoster_Lagervaerdi.NewRow();
                                            _rowLagervaerdi["KontoNr"] = _FakLin_tmp.Rows[i]["LagerFinansNr"];
                                            _rowLagervaerdi["BelobVAL"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                            _rowLagervaerdi["MomsVAL"] = 0.00M;
                                            _rowLagervaerdi["BelobRV"] = Math.Round((decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"] * (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1, 2, MidpointRounding.AwayFromZero);
                                            _rowLagervaerdi["MomsRV"] = 0.00M;
                                            _rowLagervaerdi["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows.Add(_rowLagervaerdi);
                                            _FAKLIN_SamlingAfPoster_Lagervaerdi.AcceptChanges();
                                        }
                                    }
                                    else if (_VareTyperFak == Landaro.Utilities.LagerVareTyper.Styret_Lagerkode)
                                    {
                                        // Styret_Lagerkode comment lines keep the same running
                                        // stock, but their resource post row uses the line's
                                        // VareNr.
                                        if (is_fak_tmp_tbls)
                                        {
                                            bool _found = false;
                                            int _counter = -1;
                                            foreach (System.Data.DataRow _row in _fejlvare_SamlingAfPoster.Rows)
                                            {
                                                _counter++;
                                                if (_row["VareNr"].ToString() == _FakLin_tmp.Rows[i]["VareNr"].ToString())
                                                {
                                                    _found = true;
                                                    break;
                                                }
                                            }
                                            if (_found && _counter > -1)
                                            {
                                                _fejlvare_SamlingAfPoster.Rows[_counter]["Beholdning"] = (decimal)_fejlvare_SamlingAfPoster.Rows[_counter]["Beholdning"] - (decimal)_FakLin_tmp.Rows[i]["Antal"];
                                                _fejlvare_SamlingAfPoster.Rows[_counter]["Disponibelbeholdning"] = (decimal)_fejlvare_SamlingAfPoster.Rows[_counter]["Disponibelbeholdning"] - (decimal)_FakLin_tmp.Rows[i]["Antal"];
                                                _fejlvare_SamlingAfPoster.AcceptChanges();
                                            }
                                            else
                                            {
                                                // Starting stock for a first line of this item, as
                                                // above.
                                                decimal _beholdning_tmp = (decimal)_VarestamKartotek.Rows[0]["Beholdning"];
                                                _beholdning_tmp -= (decimal)_FakLin_tmp.Rows[i]["Antal"];

                                                decimal _disponibelBeholdning_tmp = 0.00M;
                                                if (_VarestamKartotek.Rows[0]["DisponibelBeholdning"] != System.DBNull.Value)
                                                {
                                                    _disponibelBeholdning_tmp = (decimal)_VarestamKartotek.Rows[0]["DisponibelBeholdning"];
                                                }
                                                _disponibelBeholdning_tmp -= (decimal)_FakLin_tmp.Rows[i]["Antal"];

                                                System.Data.DataRow _rowBeholdning = _fejlvare_SamlingAfPoster.NewRow();
                                                _rowBeholdning["VareNr"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                                _rowBeholdning["Beholdning"] = _beholdning_tmp;
                                                _rowBeholdning["Disponibelbeholdning"] = _disponibelBeholdning_tmp;
                                                _fejlvare_SamlingAfPoster.Rows.Add(_rowBeholdning);
                                                _fejlvare_SamlingAfPoster.AcceptChanges();
                                            }

                                            System.Data.DataRow _rowVB = _FakHvd.NewRow();
                                            _rowVB["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                            _rowVB["VareNr"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                            _rowVB["Lager"] = _FakLin_tmp.Rows[i]["Lager"];
                                            _rowVB["Dato"] = _FakHvd_tmp.Rows[0]["BilagsDato"];
                                            _rowVB["LinieType"] = ((decimal)_FakLin_tmp.Rows[i]["Antal"] > 0.00M ? 0 : 1);
                                            _rowVB["BilagsNr"] = _bogf_bilagsNr;
                                            _rowVB["Tekst"] = _fakturaText + " (D:" + _fakKundeNr + " B:" + _bogf_bilagsNr.ToString() + ")";
                                            _rowVB["Antal"] = (decimal)_FakLin_tmp.Rows[i]["Antal"] * -1;
                                            _rowVB["Kostpris"] = (decimal)_FakLin_tmp.Rows[i]["VareKøbsPris"];
                                            _rowVB["KundeNr"] = _FakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                                            _rowVB["KundeNavn"] = _FakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();
                                            decimal _pris_tmp = new decimal();
                                            decimal.TryParse(_FakLin_tmp.Rows[i]["Pris"].ToString(), out _pris_tmp);
                                            decimal _linjerabatPct_tmp = new decimal();
                                            decimal.TryParse(_FakLin_tmp.Rows[i]["RabatPct"].ToString(), out _linjerabatPct_tmp);
                                            _bund_rabat = 0.00M;
                                            decimal.TryParse(_FakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bund_rabat);
                                            decimal _rabatPct_tmp = _linjerabatPct_tmp + _bund_rabat;
                                            decimal _salgsPrisThis_tmp = BeregnOrdreLinjeIalt(1.00M, _pris_tmp, _rabatPct_tmp);
                                            _rowVB["SalgsPris"] = _pris_tmp;
                                            _rowVB["SalgsPrisThis"] = _salgsPrisThis_tmp;
                                            _rowVB["LinjeRabat"] = _linjerabatPct_tmp;
                                            _rowVB["BundRabat"] = _bund_rabat;
                                            _rowVB["SerieNrKode"] = _FakLin_tmp.Rows[i]["SnBnKode"];
                                            _rowVB["BatchKode"] = _FakLin_tmp.Rows[i]["BatchNr"];
                                            _rowVB["Dim"] = "";
                                            _rowVB["Closed"] = false;
                                            _rowVB["TransAkt"] = 0;
                                            _FakHvd.Rows.Add(_rowVB);
                                            _FakHvd.AcceptChanges();
                                        }

                                        // Revenue for this type uses the stored totals only, and
                                        // no cost rows follow.
                                        if (_FakLin_tmp.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            System.Data.DataRow _rowRes = _FAKLIN_SamlingAfPoster.NewRow();
                                            _rowRes["KontoNr"] = _FakLin_tmp.Rows[i]["VaresalgsFinansNr"];
                                            _rowRes["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                            _rowRes["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                            _rowRes["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                            _rowRes["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                            _rowRes["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                            _FAKLIN_SamlingAfPoster.Rows.Add(_rowRes);
                                            _FAKLIN_SamlingAfPoster.AcceptChanges();
                                        }
                                    }
                                }
                                else
                                {
                                    // Reached only on the temp path, when the HovedVareNr lookup
                                    // does not give exactly one product; status false then blocks
                                    // every posting after the loop.
                                    status = false;
                                    error_msg += "BilagsNr " + annex_no + ", Varenummer (til RESSOURCE) findes ikke: " + _FakLin_tmp.Rows[i]["VareNr"].ToString() + "\n\n";
                                }
                            }
                            else if (_LinjeType == Landaro.Utilities.LineTypes.Kontokontering)
                            {
                                // Account-posting lines go straight into the journal during the
                                // loop, one row each, with VareNr as the finance account. They
                                // skip the chart-of-accounts check used for the grouped totals.
                                System.Data.DataRow _row = _Syskladde.NewRow();
                                _row["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                _row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                _row["LineNo"] = _LineNo;
                                // BilagsDato and, further down, Valuta and Kurs are cast directly;
                                // a null throws into the line's catch handler.
                                _row["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                                _row["BilagsNr"] = _bogf_bilagsNr;
                                _row["doc_type"] = _bilags_type;
                                _row["DType"] = "Finans";
                                _row["DKontoNr"] = _FakLin_tmp.Rows[i]["VareNr"];
                                string _betegnelse = _FakLin_tmp.Rows[i]["Betegnelse"].ToString();
                                // The line's Betegnelse becomes the journal text, followed by the
                                // customer number and name.
                                _row["Tekst"] = _betegnelse + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                _row["MomsKode"] = _moms_type.ToString();

                                // With a discount, the account line is posted at the gross amount
                                // and the discount is collected separately, as for item lines.
                                if (_fak_rabat_pct > 0.00M)
                                {
                                    // Gross amounts, rounded and negated. Example: Antal 1, Pris
                                    // 200.00, 10% off, Ialt 180.00, 25% VAT: BelobVAL -200.00 and
                                    // MomsVAL -50.00, while the discount row below adds +20.00
                                    // with +5.00 VAT.
                                    _row["BelobRV"] = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero) * -1;
                                    _row["BelobVAL"] = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero) * -1;

                                    // VAT is recomputed on the gross only when the line has both a
                                    // percentage and a VAT amount. Otherwise its own VAT is posted
                                    // with an empty code, so a VAT-free line stays VAT-free.
                                    if (_fak_moms_pct != 0.00M && _fak_moms != 0.00M)
                                    {
                                        // The gross VAT is computed unrounded and rounded once at
                                        // assignment, half away from zero.
                                        decimal _beregnetAfgift = _fak_antal * _fak_pris * _fak_moms_pct / 100;
                                        decimal _beregnetAfgiftRv = _fak_antal * _fak_pris_rv * _fak_moms_pct / 100;
                                        _row["MomsVAL"] = Math.Round(_beregnetAfgift, 2, MidpointRounding.AwayFromZero) * -1;
                                        _row["MomsRV"] = Math.Round(_beregnetAfgiftRv, 2, MidpointRounding.AwayFromZero) * -1;
                                        _row["MomsKode"] = _moms_type.ToString();
                                    }
                                    else
                                    {
                                        _row["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                        _row["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                        _row["MomsKode"] = "";
                                    }
                                }
                                else
                                {
                                    // No discount: the stored totals, negated, with the header's
                                    // VAT code.
                                    _row["BelobRV"] = (decimal)_FakLin_tmp.Rows[i]["IaltRV"] * -1;
                                    _row["BelobVAL"] = (decimal)_FakLin_tmp.Rows[i]["Ialt"] * -1;
                                    _row["MomsRV"] = (decimal)_FakLin_tmp.Rows[i]["MomsRV"] * -1;
                                    _row["MomsVAL"] = (decimal)_FakLin_tmp.Rows[i]["Moms"] * -1;
                                    _row["MomsKode"] = _moms_type.ToString();
                                }
                                // MType and Mkonto are left empty on every journal row this method
                                // builds.
                                _row["MType"] = "";
                                _row["Mkonto"] = "";
                                _row["Dim"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                _row["Valuta"] = (string)_FakHvd_tmp.Rows[0]["Valuta"];
                                _row["Kurs"] = (decimal)_FakHvd_tmp.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(_row);
                                _Syskladde.AcceptChanges();
                                // Outside test mode each journal line is also inserted into the
                                // tracking transaction as soon as it is added.
                                if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                _LineNo++;

                                //calculate the line discount

                                if (_fak_rabat_pct > 0.00M)
                                {
                                    // The discount row is only collected here and is posted with
                                    // the other line discounts after the grouped revenue. Its
                                    // account is always linjeRabat_konto, since nothing in this
                                    // branch changes the value reset at the start of the line.
                                    decimal _ialtVal = Math.Round(_fak_antal * _fak_pris, 2, MidpointRounding.AwayFromZero);
                                    decimal _ialtValAfterDiscount = Math.Round(_ialtVal - _fak_ialt, 2, MidpointRounding.AwayFromZero);

                                    decimal _ialtRV = Math.Round(_fak_antal * _fak_pris_rv, 2, MidpointRounding.AwayFromZero);
                                    decimal _ialtRVAfterDiscount = Math.Round(_ialtRV - _fak_ialt_rv, 2, MidpointRounding.AwayFromZero);

                                    System.Data.DataRow _rowLinjeRabat = _FAKLIN_SamlingAfPoster_Finans.NewRow();
                                    _rowLinjeRabat["KontoNr"] = linjeRabat_out_konto;
                                    _rowLinjeRabat["BelobRV"] = _ialtRVAfterDiscount;
                                    _rowLinjeRabat["BelobVAL"] = _ialtValAfterDiscount;

                                    if (_fak_moms_pct != 0.00M)
                                    {
                                        decimal _momsVAL = Math.Round(_ialtValAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                        decimal _momsRV = Math.Round(_ialtRVAfterDiscount * _fak_moms_pct / 100, 2, MidpointRounding.AwayFromZero);
                                        _rowLinjeRabat["MomsRV"] = _momsRV;
                                        _rowLinjeRabat["MomsVAL"] = _momsVAL;
                                    }
                                    else
                                    {
                                        _rowLinjeRabat["MomsRV"] = 0.00M;
                                        _rowLinjeRabat["MomsVAL"] = 0.00M;
                                    }

                                    _rowLinjeRabat["TextBogf"] = _FakLin_tmp.Rows[i]["VareNr"].ToString();
                                    _rowLinjeRabat["Dimension"] = _fak_dim > 0 ? _fak_dim.ToString() : _fakDim;
                                    _FAKLIN_SamlingAfPoster_Finans.Rows.Add(_rowLinjeRabat);
                                    _FAKLIN_SamlingAfPoster_Finans.AcceptChanges();
                                }
                            }

                            // Marks the line as handled before the line table is committed.
                            _FakLin_tmp.Rows[i]["line_action"] = 5;
                        }
                        catch
                        {
                            // The handler reads LinieType with int.Parse; an unreadable type
                            // throws out of the handler into the outer catch, which ends the whole
                            // run.
                            int _linjeType_tmp = int.Parse(_FakLin_tmp.Rows[i]["LinieType"].ToString());
                            int _testLinieNr = 0;
                            int.TryParse(_FakLin_tmp.Rows[i]["LinieNr"].ToString(), out _testLinieNr);

                            // The failing line's number and item number are added to error_msg;
                            // the loop then goes on with the next line.
                            error_msg += "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + _testLinieNr.ToString() + " varenummer: " + _FakLin_tmp.Rows[i]["VareNr"] + "\n\n";

                            status = false;
                            Landaro.Utilities.LineTypes _LinjeType = 0;
                            _LinjeType = (Landaro.Utilities.LineTypes)_linjeType_tmp;
                            // Outside test mode the log also gets the line's document number,
                            // type, item number and main item number.
                            if (!is_test) Landaro.Utilities.Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _FakLin_tmp.Rows[i]["BilagsNr"] + ", LinieType: " + _LinjeType + ", LinieNr: " + _FakLin_tmp.Rows[i]["LinieNr"] + ", VareNr: " + _FakLin_tmp.Rows[i]["VareNr"] + ", HovedVareNr: " + _FakLin_tmp.Rows[i]["HovedVareNr"] + "****");
                        }
                    }

                    // Commits the line_action marks and any VAT corrections on the line table; the
                    // same table is later handed to MoveToBookedEnclosureSales.
                    _FakLin_tmp.AcceptChanges();


                    // Nothing is written to the journal totals or booked unless every line
                    // succeeded.
                    if (status)
                    {
                        //insert things from _FAKLIN_SamlingAfPoster to system kladde_
                        _FAKLIN_SamlingAfPoster = resort(_FAKLIN_SamlingAfPoster, "KontoNr, Dimension", "ASC");

                        // Group sums, reset for each row that opens a group.
                        decimal _belobval_tmp = new decimal();
                        decimal _momsval_tmp = new decimal();
                        decimal _belobrv_tmp = new decimal();
                        decimal _momsrv_tmp = new decimal();

                        string _kontonr = "";
                        // The first group key starts as an empty account and dimension "0". Every
                        // revenue row has a non-empty account, so the first row always opens a
                        // group.
                        string _dim = "0";

                        foreach (System.Data.DataRow _row in _FAKLIN_SamlingAfPoster.Rows)
                        {
                            _belobval_tmp = 0.00M;
                            _momsval_tmp = 0.00M;
                            _belobrv_tmp = 0.00M;
                            _momsrv_tmp = 0.00M;
                            // A new account/dimension group starts whenever either value differs
                            // from the previous row. Because the table was just sorted on both
                            // columns, each pair is met as one run, so it gets exactly one summed
                            // journal line.
                            if (_row["KontoNr"].ToString() != _kontonr || _row["Dimension"].ToString() != _dim || (_row["KontoNr"].ToString() != _kontonr && _row["Dimension"].ToString() != _dim) || (_row["KontoNr"].ToString() == _kontonr && _row["Dimension"].ToString() != _dim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader) _runWaitForm.settext1("Tilføjer omsætning i systemkladden..");
                                }

                                _kontonr = _row["KontoNr"].ToString();
                                _dim = _row["Dimension"].ToString();

                                // Sums every row with the current account and dimension, not only
                                // the rows that follow. This gives the whole group total in one
                                // pass. Example: rows -100 and -50 on the same account and
                                // dimension post one line of -150.
                                foreach (System.Data.DataRow _row2 in _FAKLIN_SamlingAfPoster.Rows)
                                {
                                    if (_row2["KontoNr"].ToString() == _kontonr && _row2["Dimension"].ToString() == _dim)
                                    {
                                        // The amounts are cast directly. Every collector row gets
                                        // all four amounts when it is added, so none of them is
                                        // null here.
                                        _belobval_tmp = _belobval_tmp + (decimal)_row2["BelobVAL"];
                                        _momsval_tmp = _momsval_tmp + (decimal)_row2["MomsVAL"];
                                        _belobrv_tmp = _belobrv_tmp + (decimal)_row2["BelobRV"];
                                        _momsrv_tmp = _momsrv_tmp + (decimal)_row2["MomsRV"];
                                    }
                                }

                                string _dKontoNr = "";
                                // An account missing from the chart of accounts is posted to the
                                // error account, so the journal still holds the amount.
                                System.Data.DataRow[] _foundRows = _Finanskonti.Select("KontoNr='" + _kontonr + "'");
                                // Because unknown accounts become fejlKonto here, two groups with
                                // different unknown accounts both post to fejlKonto, as two
                                // separate lines.
                                if (_foundRows.Length != 0)
                                {
                                    _dKontoNr = _kontonr;
                                }
                                else
                                {
                                    _dKontoNr = fejlKonto;
                                }

                                // One revenue line per group, posted even when the group sums to
                                // zero, unlike cost of goods and stock value.
                                System.Data.DataRow _row1 = _Syskladde.NewRow();
                                _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                _row1["LineNo"] = _LineNo;
                                _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                                _row1["BilagsNr"] = _bogf_bilagsNr;
                                _row1["doc_type"] = _bilags_type;
                                _row1["DType"] = "Finans";
                                _row1["DKontoNr"] = _dKontoNr;
                                // The text carries the customer number and name; the account and
                                // dimension identify the group.
                                _row1["Tekst"] = "Omsætning (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                _row1["MomsKode"] = _moms_type.ToString();
                                _row1["BelobRV"] = _belobrv_tmp;
                                _row1["BelobVAL"] = _belobval_tmp;
                                _row1["MType"] = "";
                                _row1["Mkonto"] = "";
                                _row1["Dim"] = _dim;
                                _row1["MomsRV"] = _momsrv_tmp;
                                _row1["MomsVAL"] = _momsval_tmp;
                                _row1["Valuta"] = (string)_FakHvd_tmp.Rows[0]["Valuta"];
                                _row1["Kurs"] = (decimal)_FakHvd_tmp.Rows[0]["Kurs"];
                                _Syskladde.Rows.Add(_row1);
                                _Syskladde.AcceptChanges();
                                // Outside test mode the new row is inserted into the tracking
                                // transaction at once, at the same LineNo.
                                if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                _LineNo++;
                            }
                        }

                        //opsæt rabat i systemkladden
                        _belobval_tmp = 0.00M;
                        _momsval_tmp = 0.00M;
                        _belobrv_tmp = 0.00M;
                        _momsrv_tmp = 0.00M;
                        _kontonr = "";
                        _dim = "0";

                        string _vaer;

                        // Each line-discount row becomes its own journal line, with no grouping,
                        // so the item number in the text stays visible per line.
                        foreach (System.Data.DataRow _row in _FAKLIN_SamlingAfPoster_Finans.Rows)
                        {
                            _kontonr = _row["KontoNr"].ToString();
                            _vaer = _row["TextBogf"].ToString();
                            _dim = _row["Dimension"].ToString();

                            // Amounts are parsed with TryParse, unlike the casts in the grouping
                            // passes; an empty amount posts as 0.
                            decimal.TryParse(_row["BelobVAL"].ToString(), out _belobval_tmp);
                            decimal.TryParse(_row["MomsVAL"].ToString(), out _momsval_tmp);
                            decimal.TryParse(_row["BelobRV"].ToString(), out _belobrv_tmp);
                            decimal.TryParse(_row["MomsRV"].ToString(), out _momsrv_tmp);

                            System.Data.DataRow _row1 = _Syskladde.NewRow();
                            _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            _row1["LineNo"] = _LineNo;
                            _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                            _row1["BilagsNr"] = _bogf_bilagsNr;
                            _row1["doc_type"] = _bilags_type;
                            _row1["DType"] = "Finans";
                            // The discount account is used as collected, without the
                            // chart-of-accounts check.
                            _row1["DKontoNr"] = _kontonr;
                            _row1["Tekst"] = "Linjerabat " + _vaer + " (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                            // The VAT code is set only when the discount carries VAT. A zero-VAT
                            // discount line gets an empty code.
                            if (_momsval_tmp != 0.00M)
                            {
                                _row1["MomsKode"] = _moms_type.ToString();
                            }
                            else
                            {
                                _row1["MomsKode"] = "";
                            }
                            // Positive amounts for a sale: the discount offsets part of the gross
                            // revenue posted above.
                            _row1["BelobRV"] = _belobrv_tmp;
                            _row1["BelobVAL"] = _belobval_tmp;
                            _row1["MType"] = "";
                            _row1["Mkonto"] = "";
                            _row1["Dim"] = _dim;
                            _row1["MomsRV"] = _momsrv_tmp;
                            _row1["MomsVAL"] = _momsval_tmp;
                            _row1["Valuta"] = (string)_FakHvd_tmp.Rows[0]["Valuta"];
                            _row1["Kurs"] = (decimal)_FakHvd_tmp.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(_row1);
                            _Syskladde.AcceptChanges();
                            if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            _LineNo++;
                        }


                        // Sorted for the same reason as the revenue table: one summed
                        // cost-of-goods line per account and dimension.
                        _FAKLIN_SamlingAfPoster_Forbrug = resort(_FAKLIN_SamlingAfPoster_Forbrug, "KontoNr, Dimension", "ASC");

                        _belobval_tmp = 0.00M;
                        _momsval_tmp = 0.00M;
                        _belobrv_tmp = 0.00M;
                        _momsrv_tmp = 0.00M;

                        _kontonr = "";
                        _dim = "0";

                        // Cost rows are grouped like revenue. KontoNr is never empty here, because
                        // a cost row is only added when its account is set.
                        foreach (System.Data.DataRow _row in _FAKLIN_SamlingAfPoster_Forbrug.Rows)
                        {
                            _belobval_tmp = 0.00M;
                            _momsval_tmp = 0.00M;
                            _belobrv_tmp = 0.00M;
                            _momsrv_tmp = 0.00M;

                            if (_row["KontoNr"].ToString() != _kontonr || _row["Dimension"].ToString() != _dim || (_row["KontoNr"].ToString() != _kontonr && _row["Dimension"].ToString() != _dim) || (_row["KontoNr"].ToString() == _kontonr && _row["Dimension"].ToString() != _dim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader) _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..");
                                }

                                _kontonr = _row["KontoNr"].ToString();
                                _dim = _row["Dimension"].ToString();

                                // Both the VAL and RV sums are built from the RV columns of the
                                // collected rows, which always hold the same rounded cost as the
                                // VAL columns.
                                foreach (System.Data.DataRow _row2 in _FAKLIN_SamlingAfPoster_Forbrug.Rows)
                                {
                                    if (_row2["KontoNr"].ToString() == _kontonr && _row2["Dimension"].ToString() == _dim)
                                    {
                                        _belobval_tmp = _belobval_tmp + (decimal)_row2["BelobRV"];
                                        _momsval_tmp = _momsval_tmp + (decimal)_row2["MomsRV"];
                                        _belobrv_tmp = _belobrv_tmp + (decimal)_row2["BelobRV"];
                                        _momsrv_tmp = _momsrv_tmp + (decimal)_row2["MomsRV"];
                                    }
                                }

                                string _dKontoNr = "";
                                System.Data.DataRow[] _foundRows = _Finanskonti.Select("KontoNr='" + _kontonr + "'");
                                if (_foundRows.Length != 0)
                                {
                                    _dKontoNr = _kontonr;
                                }
                                else
                                {
                                    _dKontoNr = fejlKonto;
                                }

                                // Groups that sum to zero are skipped, so items with no cost price
                                // add no empty journal lines.
                                if (_belobval_tmp != 0.00M)
                                {
                                    System.Data.DataRow _row1 = _Syskladde.NewRow();
                                    _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    _row1["LineNo"] = _LineNo;
                                    _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                                    _row1["BilagsNr"] = _bogf_bilagsNr;
                                    _row1["doc_type"] = _bilags_type;
                                    _row1["DType"] = "Finans";
                                    _row1["DKontoNr"] = _dKontoNr;
                                    // Each cost group keeps the header VAT code but carries zero
                                    // VAT.
                                    _row1["Tekst"] = "Vareforbrug (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                    _row1["MomsKode"] = _moms_type.ToString();
                                    _row1["BelobRV"] = _belobrv_tmp;
                                    _row1["BelobVAL"] = _belobval_tmp;
                                    _row1["MType"] = "";
                                    _row1["Mkonto"] = "";
                                    _row1["Dim"] = _dim;
                                    _row1["MomsRV"] = 0.00M;
                                    _row1["MomsVAL"] = 0.00M;
                                    // Cost of goods is posted in the standard currency at its
                                    // current rate, not in the invoice currency. The cost price is
                                    // not tied to the invoice currency.
                                    _row1["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                    // The rate of the standard currency is looked up for each line
                                    // written.
                                    _row1["Kurs"] = Landaro.DAL.db_currency_func.get_currency_rate(Landaro.Utilities.GlobalVar.ActiveStdValuta, da);
                                    _Syskladde.Rows.Add(_row1);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                    _LineNo++;
                                }
                            }
                        }

                        // Sorted for the same reason: one summed stock-value line per account and
                        // dimension.
                        _FAKLIN_SamlingAfPoster_Lagervaerdi = resort(_FAKLIN_SamlingAfPoster_Lagervaerdi, "KontoNr, Dimension", "ASC");

                        _belobval_tmp = 0.00M;
                        _momsval_tmp = 0.00M;
                        _belobrv_tmp = 0.00M;
                        _momsrv_tmp = 0.00M;

                        _kontonr = "";
                        _dim = "0";

                        foreach (System.Data.DataRow _row in _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows)
                        {
                            _belobval_tmp = 0.00M;
                            _momsval_tmp = 0.00M;
                            _belobrv_tmp = 0.00M;
                            _momsrv_tmp = 0.00M;

                            // Stock value is grouped the same way; each group holds the negated
                            // cost on its LagerFinansNr.
                            if (_row["KontoNr"].ToString() != _kontonr || _row["Dimension"].ToString() != _dim || (_row["KontoNr"].ToString() != _kontonr && _row["Dimension"].ToString() != _dim) || (_row["KontoNr"].ToString() == _kontonr && _row["Dimension"].ToString() != _dim))
                            {
                                if (!is_test)
                                {
                                    if (show_loader) _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..");
                                }

                                _kontonr = _row["KontoNr"].ToString();
                                _dim = _row["Dimension"].ToString();

                                foreach (System.Data.DataRow _row2 in _FAKLIN_SamlingAfPoster_Lagervaerdi.Rows)
                                {
                                    if (_row2["KontoNr"].ToString() == _kontonr && _row2["Dimension"].ToString() == _dim)
                                    {
                                        // As for cost of goods, the sums come from the RV columns,
                                        // which equal the VAL columns for these rows.
                                        _belobval_tmp = _belobval_tmp + (decimal)_row2["BelobRV"];
                                        _momsval_tmp = _momsval_tmp + (decimal)_row2["MomsRV"];
                                        _belobrv_tmp = _belobrv_tmp + (decimal)_row2["BelobRV"];
                                        _momsrv_tmp = _momsrv_tmp + (decimal)_row2["MomsRV"];
                                    }
                                }

                                string _dKontoNr = "";
                                System.Data.DataRow[] _foundRows = _Finanskonti.Select("KontoNr='" + _kontonr + "'");
                                if (_foundRows.Length != 0)
                                {
                                    _dKontoNr = _kontonr;
                                }
                                else
                                {
                                    _dKontoNr = fejlKonto;
                                }

                                // Groups that sum to zero are skipped, as for cost of goods.
                                if (_belobval_tmp != 0.00M)
                                {
                                    System.Data.DataRow _row1 = _Syskladde.NewRow();
                                    _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                    _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    _row1["LineNo"] = _LineNo;
                                    _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                                    _row1["BilagsNr"] = _bogf_bilagsNr;
                                    _row1["doc_type"] = _bilags_type;
                                    _row1["DType"] = "Finans";
                                    _row1["DKontoNr"] = _dKontoNr;
                                    _row1["Tekst"] = "Lagerværdi (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                                    _row1["MomsKode"] = _moms_type.ToString();
                                    _row1["BelobRV"] = _belobrv_tmp;
                                    _row1["BelobVAL"] = _belobval_tmp;
                                    _row1["MType"] = "";
                                    _row1["Mkonto"] = "";
                                    _row1["Dim"] = _dim;
                                    _row1["MomsRV"] = 0.00M;
                                    _row1["MomsVAL"] = 0.00M;
                                    // Stock value is posted in the standard currency, like cost of
                                    // goods.
                                    _row1["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                    _row1["Kurs"] = Landaro.DAL.db_currency_func.get_currency_rate(Landaro.Utilities.GlobalVar.ActiveStdValuta, da);
                                    _Syskladde.Rows.Add(_row1);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                    _LineNo++;
                                }
                            }
                        }

                        //inkluder bundrabat
                        decimal _bundrabat = 0.00M;
                        // The amount posted below comes from Subtotal and Momspligtigt; the
                        // percentage only decides whether the line is made.
                        decimal.TryParse(_FakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _bundrabat);

                        // The bottom-discount line is added only when the header percentage is
                        // non-zero.
                        if (_bundrabat != 0.00M)
                        {
                            if (!is_test)
                            {
                                if (show_loader) _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");
                            }

                            // The bottom-discount account is fetched only when needed. An empty
                            // result falls to fejlKonto, and an unknown one is swapped for it by
                            // the chart check below.
                            string _bundrabatsAccount = Landaro.DAL.db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            if (_bundrabatsAccount == "")
                                _bundrabatsAccount = fejlKonto;

                            string _dKontoNr = "";
                            System.Data.DataRow[] _foundRows = _Finanskonti.Select("KontoNr='" + _bundrabatsAccount + "'");
                            if (_foundRows.Length != 0)
                            {
                                _dKontoNr = _bundrabatsAccount;
                            }
                            else
                            {
                                _dKontoNr = fejlKonto;
                            }

                            // The bottom-discount amount is the header Subtotal minus
                            // Momspligtigt, in both currencies. Example: Subtotal 1000 and
                            // Momspligtigt 900 post 100 to the bottom-discount account.
                            decimal _ialt_ex_moms = (decimal)_FakHvd_tmp.Rows[0]["Subtotal"] - (decimal)_FakHvd_tmp.Rows[0]["Momspligtigt"];
                            // Subtotal, Momspligtigt and their RV fields are cast directly; a null
                            // throws into the outer catch and fails the document.
                            decimal _ialt_ex_moms_rv = (decimal)_FakHvd_tmp.Rows[0]["SubtotalRV"] - (decimal)_FakHvd_tmp.Rows[0]["MomspligtigtRV"];

                            System.Data.DataRow _row1 = _Syskladde.NewRow();
                            _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            _row1["LineNo"] = _LineNo;
                            _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                            _row1["BilagsNr"] = _bogf_bilagsNr;
                            _row1["doc_type"] = _bilags_type;
                            _row1["DType"] = "Finans";
                            _row1["DKontoNr"] = _dKontoNr;
                            _row1["Tekst"] = "Slutrabat (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                            _row1["MomsKode"] = _moms_type.ToString();
                            // Posted positive when Subtotal exceeds Momspligtigt, on the opposite
                            // side from revenue, with the header dimension and currency and no
                            // VAT.
                            _row1["BelobRV"] = _ialt_ex_moms_rv;
                            _row1["BelobVAL"] = _ialt_ex_moms;
                            _row1["MType"] = "";
                            _row1["Mkonto"] = "";
                            _row1["Dim"] = _fakDim;
                            _row1["MomsRV"] = 0.00M;
                            _row1["MomsVAL"] = 0.00M;
                            _row1["Valuta"] = (string)_FakHvd_tmp.Rows[0]["Valuta"];
                            _row1["Kurs"] = (decimal)_FakHvd_tmp.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(_row1);
                            _Syskladde.AcceptChanges();
                            if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            _LineNo++;
                        }



                        //inkluder moms til systemkladden
                        if ((decimal)_FakHvd_tmp.Rows[0]["MomsRV"] != 0.00M)
                        {
                            // _kontonr is cleared so an account left over from the groups above
                            // cannot become the VAT account.
                            _kontonr = "";
                            findes_salgsbalance = true;

                            if (!is_test)
                            {
                                if (show_loader) _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            }

                            System.Data.DataTable _moms_konto_tab = new System.Data.DataTable();
                            // A VAT code of 0 or an unknown code leaves the account empty. The
                            // lookup below then falls back to the error account.
                            if (_moms_type > 0)
                            {
                                // The VAT account is the vat_account of the header's tax code; a
                                // code that finds no row leaves the account empty.
                                _moms_konto_tab = Landaro.DAL.db_tax_code_func.get_tax_code_by_id(_moms_type, da);
                                if (_moms_konto_tab.Rows.Count > 0)
                                    _kontonr = _moms_konto_tab.Rows[0]["vat_account"].ToString();
                            }


                            string _dKontoNr = "";
                            System.Data.DataRow[] _foundRows = _Finanskonti.Select("KontoNr='" + _kontonr + "'");
                            if (_foundRows.Length != 0)
                            {
                                _dKontoNr = _kontonr;
                            }
                            else
                            {
                                _dKontoNr = fejlKonto;
                            }

                            decimal _belobVal = 0.00M;
                            decimal _belobRv = 0.00M;
                            // Negation makes VAT a credit, on the same side as revenue, against
                            // the customer line's debit.
                            _belobVal = (decimal)_FakHvd_tmp.Rows[0]["Moms"] * -1;
                            _belobRv = (decimal)_FakHvd_tmp.Rows[0]["MomsRV"] * -1;

                            System.Data.DataRow _row1 = _Syskladde.NewRow();
                            _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            _row1["LineNo"] = _LineNo;
                            _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                            _row1["BilagsNr"] = _bogf_bilagsNr;
                            _row1["doc_type"] = _bilags_type;
                            _row1["DType"] = "Finans";
                            _row1["DKontoNr"] = _dKontoNr;
                            _row1["Tekst"] = "Moms (D:" + _fakKundeNr + " N:" + _fakKundeNavn + ")";
                            _row1["MomsKode"] = _moms_type.ToString();
                            _row1["BelobVAL"] = _belobVal;
                            _row1["BelobRV"] = _belobRv;
                            _row1["MType"] = "";
                            _row1["Mkonto"] = "";
                            _row1["Dim"] = _fakDim;
                            _row1["MomsVAL"] = 0.00M;
                            _row1["MomsRV"] = 0.00M;
                            // VAT is posted in the standard currency with the header VAT amounts
                            // negated. Example: header Moms 25.00 gives a journal amount of
                            // -25.00.
                            _row1["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                            _row1["Kurs"] = Landaro.DAL.db_currency_func.get_currency_rate(Landaro.Utilities.GlobalVar.ActiveStdValuta, da);
                            _Syskladde.Rows.Add(_row1);
                            _Syskladde.AcceptChanges();
                            if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            _LineNo++;
                        }

                        //bogfør debitor
                        if (_FakHvd_tmp.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            // The customer line is the debit side of the document; a header
                            // without a customer number gets none.
                            if (!is_test)
                            {
                                if (show_loader) _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");
                            }

                            System.Data.DataRow _row1 = _Syskladde.NewRow();
                            _row1["UserId"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            _row1["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                            _row1["LineNo"] = _LineNo;
                            _row1["Dato"] = (System.DateTime)_FakHvd_tmp.Rows[0]["BilagsDato"];
                            _row1["BilagsNr"] = _bogf_bilagsNr;
                            _row1["doc_type"] = _bilags_type;
                            // DType Debitor posts to the customer ledger with the customer number
                            // as account; every other line in this method is Finans.
                            _row1["DType"] = "Debitor";
                            _row1["DKontoNr"] = _FakHvd_tmp.Rows[0]["FakKundeNr"];
                            _row1["Tekst"] = _fakturaText + " (B:" + _bogf_bilagsNr + ")";
                            _row1["MomsKode"] = _moms_type.ToString();

                            // The customer is debited with the full header total. Example: revenue
                            // -100.00 and VAT -25.00 against a customer line of +125.00 sum to
                            // zero. A credit note has negative totals, so every sign flips.
                            _row1["BelobVAL"] = (decimal)_FakHvd_tmp.Rows[0]["Ialt"];
                            _row1["BelobRV"] = (decimal)_FakHvd_tmp.Rows[0]["IaltRV"];

                            _row1["MType"] = "";
                            _row1["Mkonto"] = "";
                            _row1["Dim"] = _fakDim;

                            // The customer line carries the header VAT, positive, in its VAT
                            // columns, with the header currency and rate.
                            _row1["MomsVAL"] = (decimal)_FakHvd_tmp.Rows[0]["Moms"];
                            _row1["MomsRV"] = (decimal)_FakHvd_tmp.Rows[0]["MomsRV"];
                            _row1["Valuta"] = (string)_FakHvd_tmp.Rows[0]["Valuta"];
                            _row1["Kurs"] = (decimal)_FakHvd_tmp.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(_row1);
                            _Syskladde.AcceptChanges();
                            if (!is_test) _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _LineNo, 0, false, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                            _LineNo++;
                        }

                        // The tracking transaction is committed before booking, so the journal
                        // lines inserted above are stored before the booking step reads them.
                        // Tracking is then reopened for the stock and document writes that follow.
                        Landaro.Utilities.SqlTracking.CommitTransAction();
                        Landaro.Utilities.SqlTracking.StartTrackingOpen();
                        // Test mode stops here: nothing is booked, but the tracking commit above
                        // has already run.
                        if (!is_test)
                        {
                            if (show_loader)
                            {
                                // The wait form is closed before booking starts.
                                _runWaitForm.CloseWaitForm(10);
                                _runWaitForm.Dispose();
                            }
                            if (is_fak_tmp_tbls)
                            {
                                // Only when this login message check passes does it show a
                                // non-zero journal balance, as a warning. Status is reset to true
                                // either way.
                                if (Landaro.Utilities.MasterLiginInfo.MasterLoginInfoMessage("BogførSalgsFaktura_LANDARO"))
                                {
                                    decimal _syskladdeBalance = new decimal();
                                    decimal.TryParse(Landaro.DAL.db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString(), out _syskladdeBalance);
                                    if (_syskladdeBalance != 0.00M)
                                    {
                                        System.Windows.Forms.MessageBox.Show("Systemkladde balance: " + Landaro.DAL.db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString());
                                    }
                                    status = true;
                                }
                            }

                            // When the invoice comes from the booked tables (not the temp tables),
                            // the journal is rebooked directly and then cleared.
                            if (!is_fak_tmp_tbls)
                            {
                                //old way of book sales invoice - from system kladde straight to booked enclousures, dts etc.
                                if (Rebook_SystemKladde("F", (System.DateTime)_FakHvd_tmp.Rows[0]["ForfaldsDato"], 0,
                                    out _trans_akt, out _guid_tmp, findes_salgsbalance, ""))
                                    status = true;
                                else
                                {
                                    // A failed rebook logs the document number and fails the run;
                                    // the journal is cleared below either way.
                                    Landaro.Utilities.Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _bogf_bilagsNr);
                                    status = false;
                                }
                                Landaro.DAL.db_system_kladde_func.DeleteSysKladdeSales(da);
                            }
                            else
                            {
                                // Besides the due date, the booking call receives the invoice
                                // number, source, show_loader flag, customer name and header VAT
                                // percentage. On failure the journal is left as it is and nothing
                                // is moved.
                                if (book_system_sales_draft("F", (System.DateTime)_FakHvd_tmp.Rows[0]["ForfaldsDato"], 0,
                                    out _trans_akt, out _guid_tmp, findes_salgsbalance, "", annex_no, _fakturaType, show_loader, _fakKundeNavn, _momsPct, da))
                                {
                                    // Stock movements are written only after the journal is
                                    // booked, so each one can carry the transaction number
                                    // (_trans_akt) it belongs to.
                                    if (_VareBeh.Rows.Count > 0)
                                    {
                                        // Each movement gets the booked transaction number and is
                                        // written in the tracking transaction, by update or by
                                        // insert.
                                        for (int i = 0; i < _VareBeh.Rows.Count; i++)
                                        {
                                            long _IdentificationId = 0;
                                            long.TryParse(_VareBeh.Rows[i]["identification_id"].ToString(), out _IdentificationId);

                                            _VareBeh.Rows[i]["trans_akt"] = _trans_akt;
                                            _VareBeh.AcceptChanges();
                                            if (!is_test)
                                            {
                                                // Rows that came from an existing stock transaction
                                                // (identification id > 0) are updated by "id". All
                                                // others are inserted as new rows.
                                                if (_IdentificationId > 0)
                                                {
                                                    _db_result = ToolLib.DbFunctionsAll.DoUpdateTA(_VareBeh, i, 1, true, "id", Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    _db_result = ToolLib.DbFunctionsAll.DoInsertTA(_VareBeh, i, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }

                                    // Order matters: the journal is cleared, the document is moved
                                    // to the booked tables, and only then is the temp document
                                    // deleted. FakHvd_id is set to the new booked id.
                                    Landaro.DAL.db_system_kladde_func.DeleteSysKladdeSales(da);

                                    // The new booked id goes back to the caller through FakHvd_id.
                                    FakHvd_id = MoveToBookedEnclosureSales(_FakHvd_tmp, _FakLin_tmp, _bogf_bilagsNr, _trans_akt, _guid_tmp, show_loader, da, cn);

                                    // The temp document is removed only after the move call has
                                    // returned.
                                    Landaro.DAL.db_salgsbilag_func.SletTempBilag(FakHvd_tmp_id, da);

                                    status = true;
                                }
                                else
                                {
                                    // A failed booking reports the document number and fails the
                                    // run.
                                    error_msg += "BilagsNr " + annex_no + " har fejl i systemkladden\n\n";
                                    status = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Failed preconditions: on the booked path the three test results go to the
                    // log as true or false values, and on the temp path each failed test adds its
                    // own message.
                    if (!is_fak_tmp_tbls)
                    {
                        Landaro.Utilities.Log_files.write_line(_logfile, "BilagsNr: " + annex_no + ", (_Faklin.Rows.Count > 0) = " + (_FakLin_tmp.Rows.Count > 0).ToString()
                                                    + "&& (_FakHvd.Rows.Count == 1) = " + (_FakHvd_tmp.Rows.Count == 1).ToString() + "&& (_fejlKonto != \"\") = " + (fejlKonto != "").ToString());
                    }
                    else
                    {
                        if (!(_FakLin_tmp.Rows.Count > 0))
                            error_msg += "BilagsNr " + annex_no + " har ingen linjer\n\n";
                        if (!(_FakHvd_tmp.Rows.Count == 1))
                            error_msg += "BilagsNr " + annex_no + " har intet hovede data\n\n";
                        if (fejlKonto == "")
                            error_msg += "BilagsNr " + annex_no + " har ingen fejlkonto\n\n";
                    }
                    status = false;
                }
            }
            catch (Exception ex)
            {
                // The exception message is added to error_msg with the document number.
                status = false;
                error_msg += "BilagsNr " + annex_no + ", " + ex.Message + "\n\n";
            }

            // Runs on every exit path when show_loader is set.
            if (show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            // The chosen type goes back to the caller even after a failure. If the header check
            // failed before a type was set, the caller's value comes back unchanged.
            _bilagsType = _bilags_type;
            return status;
        }
    }
}
