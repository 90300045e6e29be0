/*
 * Turns one sales document, either a draft or a stored invoice, into system journal rows and then
 * books them. The header and lines are read through the shared adapter. Each line is routed by
 * line type and item type into in-memory collection tables for sales, line discounts, consumption,
 * warehouse value and inventory transactions; Hæftelse lines instead go straight to the journal.
 * After the loop the collection tables are grouped by account and dimension into journal rows,
 * followed by bottom discount, VAT and customer lines. The tracked transaction is committed and
 * the journal is handed to the booking routine for the chosen path. A failed line or lookup clears
 * the shared result flag, which is returned together with the document type and, on the draft
 * path, the new invoice id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;

using ToolLib;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.BusinessLogic;
using System.Data.SqlClient;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts one sales document to the system journal, books it, and returns true only if every
        /// step succeeded. is_fak_tmp_tbls picks the source: draft tables (full booking, inventory
        /// update, move to booked) or stored invoice tables (rebook path, log file only). is_test
        /// rechecks line VAT and writes nothing to the journal tables.
        /// </summary>
        public bool BogførSalgsFaktura_one_conn(
            ref int _bilagsType
            , int _bogf_bilagsNr
            , int FakHvd_tmp_id
            , bool is_fak_tmp_tbls
            , bool is_test
            , bool show_loader
            , ref DataTable _Syskladde
            , StreamWriter _logfile
            , ref int FakHvd_id
            , ref string error_msg
            , int annex_no
            , SqlDataAdapter da
            , SqlConnection cn)
        {
            // _runWaitForm is a class field, not a local. It is created whenever show_loader is
            // set, test mode included, but it is only shown for real postings. The block at the
            // very end closes and disposes it under the same show_loader test, so this one flag
            // governs the form from creation to disposal.
            if (show_loader)
                _runWaitForm = new SplashScreen.CWaitFormSmall();
            // result starts true and, before booking, is only ever cleared. The grouped journal
            // rows and the booking run only while it is still true. The booking step then sets it
            // outright from the booking outcome, so its final value reflects the last step
            // reached.
            bool result = true;
            decimal _afgiftsPct = 0.0m;
            decimal _afgiftsAmtLcy = 0.0m;
            // bilagsType is a working copy of the ref argument. It is replaced once the header
            // total has been read and is copied back to _bilagsType just before returning. When
            // the method stops before the header is read, the caller gets its own value back
            // unchanged.
            int bilagsType = _bilagsType;
            // TransAkt and TransId are filled only by the booking call near the end. On the draft
            // path TransAkt is then stamped onto every collected inventory transaction, and both
            // values are passed on when the invoice is moved to the booked tables.
            long TransAkt = -1;
            Guid TransId;
            // has_vat_amount becomes true only when the header MomsRV is nonzero, at the point
            // where the VAT journal line is built. It is then handed to whichever booking routine
            // runs afterwards.
            bool has_vat_amount = false;
            int DbStatus;
            // lineNr numbers the journal rows in the order they are added, starting at 0. It is
            // shared by the Hæftelse rows written inside the line loop and by every grouped row
            // written after the loop. It advances by one after each added row, in test mode too,
            // so LineNo values stay consecutive.
            int lineNr = 0;
            // All four account strings start empty. If the error account is still empty after
            // loading, the main guard below fails, so nothing is posted and the reason is logged
            // or added to error_msg.
            string error_account = "";
            string rounding_account = "";
            string line_disc_account = "";
            string line_disc_account_tmp = "";
            try
            {
                // These collection tables gather the results of every line before anything reaches
                // the journal. Sales, production consumption, warehouse value and line discounts
                // share one schema from CreateTableToSamlingAfPoster_1, with columns such as
                // KontoNr, the four amounts and Dimension. The per-item stock totals and the
                // resource rows use their own schemas. All of these tables live only for this
                // call.
                DataTable _RessourceSale = CreateTableToRessourcePoster();
                DataTable _FakVarerSale = CreateTableToSamlingAfPoster_1();
                DataTable _prodConsumptionTable = CreateTableToSamlingAfPoster_1();
                DataTable _prodWarehouseTable = CreateTableToSamlingAfPoster_1();
                DataTable _SysProdSaleAdjmTable = CreateTableToSamlingAfVarePoster();
                DataTable _SysSaleAdjmTable = CreateTableToSamlingAfPoster_1();

                // load syskladde //
                _Syskladde = new DataTable();
                // _Syskladde is replaced by the sales journal loaded through the adapter, and each
                // journal row built below is appended to this same table. Because it is a ref
                // parameter, the caller receives the filled table. This is how test mode hands
                // back the journal it would have written.
                _Syskladde = db_system_kladde_func.GetSysKladdeSales(da);

                DataTable inven_transactionsTable = new DataTable();
                // Loads the inventory transaction table with empty filters only to get its schema,
                // then clears the rows.
                inven_transactionsTable = db_inven_transactions_func.get_inven_transactions_by_item_no(da, "", "");
                // The cleared table keeps the inventory transaction columns. The rows created with
                // NewRow in the line loop therefore have the layout that DoInsertTA and DoUpdateTA
                // receive when the draft is booked.
                inven_transactionsTable.Clear();

                // fejl konto //
                error_account = db_finance_accounts_func.get_error_account(da);

                // stram-konto //
                line_disc_account = db_finance_accounts_func.get_line_discount_sale_account(da);
                // Missing rounding and line-discount accounts fall back to the error account.
                // line_disc_account_tmp keeps the configured value, so each line can restore it
                // after a line changes it.
                rounding_account = db_finance_accounts_func.get_rounding_account(da);
                if (rounding_account == "")
                    rounding_account = error_account;
                if (line_disc_account == "")
                    line_disc_account = error_account;
                line_disc_account_tmp = line_disc_account;

                /* get all accounts */
                DataTable _alle_konti = new DataTable();
                // The full chart of accounts is loaded once. Every grouped journal line, the
                // bottom discount line and the VAT line look up their account here with Select on
                // KontoNr. When the account is not found, they post to the error account instead.
                _alle_konti = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);

                DataTable _FakHvd = new DataTable();
                DataTable _Faklin = new DataTable();

                // The source is chosen once here: stored invoices are read by FakHvd_id, drafts by
                // FakHvd_tmp_id. Later code reads _FakHvd and _Faklin without knowing which pair
                // they came from, except where is_fak_tmp_tbls is tested again.
                if (!is_fak_tmp_tbls)
                {
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                }
                else
                {
                    // On the draft path FakHvd_id is not used to read anything; it is overwritten
                    // at the end with the id of the booked invoice. In test mode it is still the
                    // value the VAT correction passes to upd_FAKLIN_amounts.
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);
                    // Settings are loaded only on the draft path. Stored-invoice posting relies on
                    // whatever was loaded before this call.
                    sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // Inventory settings supply the default location that lines without a Lokation
                    // fall back to in the loop below.
                    inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                    // The excise step needs both the calculate switch and a configured excise item
                    // number. With an empty item number no tax line is added, even when
                    // calculation is switched on.
                    if (sales_settings.excise_tax_caculate && sales_settings.excise_tax_item_no != "")
                    {
                        //add an extra row in the _Faklin table 
                        _afgiftsPct = 0.0m;
                        // On drafts with excise tax enabled, an extra tax line is added from the
                        // header percent and amount. Both must be positive, or both negative for a
                        // credit note; mixed signs or zeros add nothing.
                        decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd"].ToString(), out _afgiftsPct);
                        _afgiftsAmtLcy = 0.0m;
                        decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out _afgiftsAmtLcy);
                        // Whatever InsertAfgiftLinje places in _Faklin is there before the line
                        // loop reads the table. The tax line is therefore posted by the same rules
                        // as the document's own lines.
                        if (_afgiftsPct > 0.0m && _afgiftsAmtLcy > 0.0m) // we must create a line with afgivslinje
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, 100.0m, _afgiftsPct, _afgiftsAmtLcy, _FakHvd, ref _Faklin);
                        else if (_afgiftsPct < 0.0m && _afgiftsAmtLcy < 0.0m) // credit bilag
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, -100.0m, _afgiftsPct * (-1.0m), _afgiftsAmtLcy * (-1.0m), _FakHvd, ref _Faklin);
                    }
                }

                // _ProductsSalesTable is replaced by the product lookup of each item or resource
                // line. _momsTable is filled only when the VAT line is built.
                DataTable _ProductsSalesTable = new DataTable();
                DataTable _momsTable = new DataTable();

                string _customerNr = "";
                string _customerNavn = "";
                string _dim = "";

                // The wait form is shown only for real postings. In test mode it exists when
                // show_loader is set but stays hidden. The progress texts set later are guarded by
                // the same two flags, so a hidden form never gets text.
                if (!is_test)
                {
                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
                    }
                }

                // Posting needs at least one line, exactly one header and an error account,
                // because every unresolved account falls back to the error account.
                if (_Faklin.Rows.Count > 0 && _FakHvd.Rows.Count == 1 && error_account != "")
                {
                    // Header amounts are read with TryParse on their string form, so a null or
                    // unparseable field becomes 0 instead of throwing. Header fields read later
                    // with a direct cast, such as Moms, Subtotal, Kurs and BilagsDato, throw on
                    // null instead, and that exception ends in one of the catch blocks.
                    decimal _Ialt = 0;
                    // Ialt decides below whether the document is an invoice or a credit note. When
                    // it cannot be parsed it counts as 0, and therefore as an invoice.
                    decimal.TryParse(_FakHvd.Rows[0]["Ialt"].ToString(), out _Ialt);
                    decimal _SubtotalRV = 0;
                    decimal.TryParse(_FakHvd.Rows[0]["SubtotalRV"].ToString(), out _SubtotalRV);
                    decimal _MomspligtigtRV = 0;
                    decimal.TryParse(_FakHvd.Rows[0]["MomspligtigtRV"].ToString(), out _MomspligtigtRV);
                    decimal _MomsRV = 0;
                    decimal.TryParse(_FakHvd.Rows[0]["MomsRV"].ToString(), out _MomsRV);
                    decimal _IaltRV = 0;
                    decimal.TryParse(_FakHvd.Rows[0]["IaltRV"].ToString(), out _IaltRV);
                    // Valuta is cast directly to string. A DBNull currency therefore throws here,
                    // and the outer catch returns false before any line is processed.
                    string _Valuta = (string)_FakHvd.Rows[0]["Valuta"];
                    decimal _Kurs = 0;
                    // The parsed Kurs becomes exchange_rate on every inventory transaction.
                    // Journal rows read Kurs from the header again with a direct cast.
                    decimal.TryParse(_FakHvd.Rows[0]["Kurs"].ToString(), out _Kurs);
                    decimal _KursDiv = 0;
                    // Kurs is divided by 100 and round-tripped through a string; the result is not
                    // used further here.
                    decimal.TryParse((_Kurs / 100).ToString(), out _KursDiv);
                    decimal _momsPct = 0;
                    decimal.TryParse(_FakHvd.Rows[0]["MomsPct"].ToString(), out _momsPct);
                    decimal _bundRabatPct = 0.0m;
                    // The header bottom discount percent is stored on every inventory transaction.
                    // The bottom discount journal line reads BundRabatPct from the header again
                    // instead of using this variable.
                    decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct);

                    // Customer number, name and header dimension are kept as text. They are reused
                    // in every posting text, and the header Dim is the fallback dimension for
                    // lines that have none of their own.
                    _customerNr = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                    _customerNavn = _FakHvd.Rows[0]["FakKundeNavn"].ToString();
                    _dim = _FakHvd.Rows[0]["Dim"].ToString();

                    FakturaCreatedFrom _createdFrom = FakturaCreatedFrom.Salg;
                    int _createdFromIndex = 0;
                    // CreatedFrom is parsed and cast to the enum without a range check, so any
                    // number is accepted. Every value other than Rental and POS takes the default
                    // caption.
                    int.TryParse(_FakHvd.Rows[0]["CreatedFrom"].ToString(), out _createdFromIndex);
                    _createdFrom = (FakturaCreatedFrom)_createdFromIndex;

                    // fak_caption starts every inventory and resource posting text and also begins
                    // the customer line text, so each entry shows which kind of document produced
                    // it.
                    string fak_caption = "";

                    // The sign of the header total alone decides invoice or credit note. Zero
                    // counts as an invoice. bilagsType is written back to _bilagsType on exit.
                    if (_Ialt >= 0)
                    {
                        fak_caption = "Faktura";
                        // bilagsType is stored as doc_type on every journal row of this document,
                        // including the Hæftelse rows written during the loop.
                        bilagsType = (int)_SysKladdeBilagsTyper.Faktura;
                        // Rental and POS documents keep their own caption whatever the sign. Only
                        // the default caption differs between invoice and credit note.
                        switch (_createdFrom)
                        {
                            case FakturaCreatedFrom.Rental:
                                fak_caption = "R-Nota";
                                break;
                            case FakturaCreatedFrom.POS:
                                fak_caption = "P-Salg";
                                break;
                            default:
                                fak_caption = "Faktura";
                                break;
                        }
                    }
                    else
                    {
                        // Example: a header Ialt of -250 makes this a credit note with caption
                        // Kreditnota, unless the document came from Rental or POS, which keep
                        // R-Nota or P-Salg.
                        fak_caption = "Kreditnota";
                        bilagsType = (int)_SysKladdeBilagsTyper.Kreditnota;
                        switch (_createdFrom)
                        {
                            case FakturaCreatedFrom.Rental:
                                fak_caption = "R-Nota";
                                break;
                            case FakturaCreatedFrom.POS:
                                fak_caption = "P-Salg";
                                break;
                            default:
                                fak_caption = "Kreditnota";
                                break;
                        }
                    }
                    #region _Faklin gennemløbning
                    // Each line runs through its own try/catch. One bad line adds a message and
                    // clears result, while the loop still visits the remaining lines. A single run
                    // therefore reports every faulty line of the document instead of stopping at
                    // the first one.
                    for (int i = 0; i < _Faklin.Rows.Count; i++)
                    {
                        // Restores the configured line-discount account, because an earlier line
                        // may have switched it to its own sales account.
                        line_disc_account = line_disc_account_tmp;

                        // Every numeric line field is read by TryParse on its string form, so
                        // missing or malformed values become 0. A line with Antal or Pris of 0 is
                        // not skipped; it still produces rows with zero amounts.
                        int id = 0;
                        // id is the line's own database key. It is used only when test mode writes
                        // a corrected VAT back through upd_FAKLIN_amounts.
                        int.TryParse(_Faklin.Rows[i]["id"].ToString(), out id);
                        decimal _Antal = 0;
                        decimal.TryParse(_Faklin.Rows[i]["Antal"].ToString(), out _Antal);
                        decimal _Pris = 0;
                        decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _Pris);
                        decimal _PrisRV = 0;
                        decimal.TryParse(_Faklin.Rows[i]["PrisRV"].ToString(), out _PrisRV);
                        decimal _Ialt_Linje = 0;
                        // The line's Ialt is treated as the net amount after line discount. The
                        // discount steps below compute the discount as the rounded Antal*Pris
                        // minus this value.
                        decimal.TryParse(_Faklin.Rows[i]["Ialt"].ToString(), out _Ialt_Linje);
                        decimal _IaltRV_Linje = 0;
                        decimal.TryParse(_Faklin.Rows[i]["IaltRV"].ToString(), out _IaltRV_Linje);
                        decimal _Moms_Linje = 0;
                        decimal.TryParse(_Faklin.Rows[i]["Moms"].ToString(), out _Moms_Linje);
                        decimal _MomsRV_Linje = 0;
                        decimal.TryParse(_Faklin.Rows[i]["MomsRV"].ToString(), out _MomsRV_Linje);
                        decimal _momsPctLinje = 0;
                        // The line's own MomsPct drives every VAT calculation made for this line,
                        // not the header MomsPct.
                        decimal.TryParse(_Faklin.Rows[i]["MomsPct"].ToString(), out _momsPctLinje);
                        decimal _rabatPct = 0;
                        decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _rabatPct);
                        decimal _kostPris = 0;
                        // VareKøbsPris is the line cost price. It becomes cost_price on inventory
                        // transactions and, for production and resource stock lines, the base of
                        // the consumption and warehouse amounts.
                        decimal.TryParse(_Faklin.Rows[i]["VareKøbsPris"].ToString(), out _kostPris);
                        string _varenummer = _Faklin.Rows[i]["VareNr"].ToString();
                        int _location = 0;
                        int.TryParse(_Faklin.Rows[i]["Lokation"].ToString(), out _location);
                        int _dimAnp = 0;
                        // The line dimension is parsed as a number. Each posting row for this line
                        // uses it as text when it is above zero; a dimension of 0 or a non-numeric
                        // value falls back to the header Dim.
                        int.TryParse(_Faklin.Rows[i]["Dim"].ToString(), out _dimAnp);

                        // Lines without a location use the inventory settings' default location.
                        // The settings are loaded only on the draft path, at line 99.
                        if (_location == 0)
                        {
                            _location = inventory_settings.default_location;
                            int.TryParse(_location.ToString(), out _location);
                        }
                        // Test mode recomputes line VAT as Ialt*MomsPct/100, rounded to 2
                        // decimals. Mismatches are written back to the line and added to
                        // error_msg, marked "*rettet*" when the write succeeded. Example: Ialt
                        // 100, 25% gives 25.00, and -25.00 on a credit line.
                        if (is_test)
                        {
                            // The test block sits before the per-line try. An exception here, for
                            // example from the direct (int) cast when BilagsType is not stored as
                            // an int, is not reported per line. It ends the whole method through
                            // the outer catch instead.
                            int _linjeNr = 0;
                            // LinieNr is read only for the message and for the database
                            // correction; nothing in this method orders lines by it.
                            int.TryParse(_Faklin.Rows[i]["LinieNr"].ToString(), out _linjeNr);

                            decimal _momsTHIS = Math.Round((_Ialt_Linje * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);

                            // The message is built for every line but appended to error_msg only
                            // in the two mismatch branches below. Lines whose VAT already matches
                            // add nothing.
                            string err_msg = "BilagsNr: " + annex_no
                                + " <Fejl i FakLin Moms> BilagsType: " + bilagsType
                                + ", LinieNr: " + _linjeNr
                                + " Ialt: " + _Ialt_Linje
                                + ", Moms: " + _Moms_Linje
                                + ", Moms pct: " + _momsPctLinje
                                + ", VareNr: " + _Faklin.Rows[i]["VareNr"]
                                + ", Antal: " + _Antal;

                            // credit invoice
                            if ((int)_Faklin.Rows[i]["BilagsType"] == 5 && _Moms_Linje != _momsTHIS * -1)
                            {
                                // Only BilagsType values 5 and 4 are checked, against the negated
                                // and the plain recomputed VAT respectively; any other value
                                // leaves the line alone. The comparison uses decimal equality,
                                // which ignores scale, so a stored 25 and a computed 25.00 count
                                // as equal. For value 5 the stored VAT is replaced by the negated
                                // recomputed value.
                                _Moms_Linje = _momsTHIS * -1;
                                // The correction is written to the database through cn even in
                                // test mode, passing FakHvd_id, the line number and the line id. A
                                // false return clears result, and the in-memory line then keeps
                                // its old Moms.
                                if (!db_salgsbilag_func.upd_FAKLIN_amounts(_Antal, _Pris, _Ialt_Linje, _Moms_Linje, bilagsType, FakHvd_id, _linjeNr, id, da, cn))
                                    result = false;
                                else
                                {
                                    err_msg = "*rettet* " + err_msg;
                                    // The in-memory Moms is updated because the sales rows for
                                    // lines without a discount read Moms from _Faklin directly
                                    // rather than from _Moms_Linje. This keeps them consistent
                                    // with the correction.
                                    _Faklin.Rows[i]["Moms"] = _Moms_Linje;
                                }
                                // The message is appended whether or not the write succeeded. Only
                                // the *rettet* prefix tells a corrected line apart from one whose
                                // write failed.
                                error_msg += err_msg;
                            } // debit invoice
                            else if ((int)_Faklin.Rows[i]["BilagsType"] == 4 && _Moms_Linje != _momsTHIS)
                            {
                                // For value 4 the stored VAT is replaced by the recomputed value
                                // itself. Example: Ialt 80 at 25% gives 20.00, so a stored 19.99
                                // becomes 20.00 and the line is reported.
                                _Moms_Linje = _momsTHIS;
                                if (!db_salgsbilag_func.upd_FAKLIN_amounts(_Antal, _Pris, _Ialt_Linje, _Moms_Linje, bilagsType, FakHvd_id, _linjeNr, id, da, cn))
                                    result = false;
                                else
                                {
                                    err_msg = "*rettet* " + err_msg;
                                    _Faklin.Rows[i]["Moms"] = _Moms_Linje;
                                }
                                error_msg += err_msg;
                            }
                        }
                        else
                        {
                            if (show_loader)
                                _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1) + "/" + _Faklin.Rows.Count + "]..");
                        }

                        // The per-line try covers all posting logic for this line. Direct casts
                        // such as (decimal) on Ialt, Moms or VareKøbsPris throw when a field is
                        // DBNull. The catch below reports that as an unknown journal error for
                        // this line.
                        try
                        {
                            int _linjeType = 0;
                            int.TryParse(_Faklin.Rows[i]["LinieType"].ToString(), out _linjeType);
                            int _varetype = 0;
                            int.TryParse(_Faklin.Rows[i]["Varetype"].ToString(), out _varetype);

                            LineTypes _linjeTypeEnum = LineTypes.Tom;
                            // LinieType and Varetype are cast to their enums without validation. A
                            // line whose types match none of the branches below produces no rows
                            // at all, yet it is still marked for deletion at the end of the try.
                            _linjeTypeEnum = (LineTypes)_linjeType;

                            LagerVareTyper _varetypeEnum;
                            _varetypeEnum = (LagerVareTyper)_varetype;

                            // Only three line types post anything: Vare, Ressource and Hæftelse.
                            // Vare lines are split further by Varetype into four posting branches.
                            if (_linjeTypeEnum == LineTypes.Vare)
                            {
                                #region vare
                                _ProductsSalesTable.Clear();
                                // The product is looked up by the line's VareNr. On drafts the
                                // result must hold exactly one row, because the stock code is read
                                // from its first row below. Stored invoices never read the product
                                // row.
                                _ProductsSalesTable = db_products_func.get_product_by_product_no(_Faklin.Rows[i]["VareNr"].ToString(), true, da);

                                // Stored invoices are processed even if the item lookup did not
                                // return exactly one product. Draft invoices need exactly one
                                // match, and otherwise fail with a message.
                                if (_ProductsSalesTable.Rows.Count == 1 || is_fak_tmp_tbls == false)
                                {
                                    Lagerkoder _lagerkode = Lagerkoder.Ingen;

                                    int tmp_int = 0;
                                    // The stock code comes from the line on stored invoices and
                                    // from the product record on drafts.
                                    if (is_fak_tmp_tbls == false)
                                        int.TryParse(_Faklin.Rows[i]["Lagerkode"].ToString(), out tmp_int);
                                    else
                                        int.TryParse(_ProductsSalesTable.Rows[0]["Lagerkode"].ToString(), out tmp_int);

                                    // The enum cast accepts any number. Only Serienr, Batch, Ingen
                                    // and Produktion are acted on below, so any other code gets
                                    // neither an inventory transaction nor production postings.
                                    _lagerkode = (Lagerkoder)tmp_int;

                                    /****
                                     * 
                                     * ------------------------ varer på lager -------------------------
                                     * 
                                     * ***/
                                    if (_varetypeEnum == LagerVareTyper.Lagervare || _varetypeEnum == LagerVareTyper.Produktion)
                                    {
                                        #region Konsolider Varetransaktioner
                                        // Inventory transactions are collected only for drafts.
                                        // Stored invoices skip them because their inventory was
                                        // already recorded.
                                        if (is_fak_tmp_tbls)
                                        {
                                            // Lagervare and Produktion item types share this
                                            // branch. It collects an inventory transaction on
                                            // drafts for the Serienr, Batch and Ingen stock codes,
                                            // one sales row, production rows for the Produktion
                                            // stock code, and a discount row for a positive
                                            // discount. Serial and batch coded items get exactly
                                            // the same transaction as uncoded ones: serial_number
                                            // and batch_number are set to empty text, so no serial
                                            // or batch value is carried over from the line.
                                            if (_lagerkode == Lagerkoder.Serienr || _lagerkode == Lagerkoder.Batch)
                                            {
                                                long _identification_id = 0;
                                                // identification_id on the line links it to an
                                                // inventory transaction that already exists. A zero,
                                                // missing or unparseable value goes straight to the
                                                // new-row branch further down.
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                // A positive identification_id with exactly one
                                                // existing transaction reuses that row and rewrites
                                                // it as this sale. Any other count falls back to a
                                                // new row.
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl4 = new DataTable();
                                                    // Each linked line makes its own query through the
                                                    // shared adapter, so a document with many linked
                                                    // lines makes one lookup per line.
                                                    temp_tbl4 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl4.Rows.Count == 1)
                                                    {
                                                        // Only the fields that describe this sale are
                                                        // overwritten. item_number, location_id, line_type,
                                                        // Company, identification_id and the creation stamps
                                                        // keep the values already stored on the existing
                                                        // transaction, while m_date and m_by record this
                                                        // change.
                                                        temp_tbl4.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl4.Rows[0]["line_status"] = 0;
                                                        temp_tbl4.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl4.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl4.Rows[0]["currency"] = _Valuta;
                                                        // Currency and exchange rate come from the header,
                                                        // the rate as parsed earlier with TryParse, so an
                                                        // unparseable Kurs is stored as 0.
                                                        temp_tbl4.Rows[0]["exchange_rate"] = _Kurs;
                                                        // Stock quantity and amounts are negated: a sale
                                                        // (positive Antal) removes stock, and a return adds
                                                        // it back.
                                                        temp_tbl4.Rows[0]["quantity"] = _Antal * -1;
                                                        // The transaction's dimension is set to empty text.
                                                        // The line dimension is used only on the journal
                                                        // rows built from the collection tables.
                                                        temp_tbl4.Rows[0]["dimension"] = "";
                                                        temp_tbl4.Rows[0]["serial_number"] = "";
                                                        temp_tbl4.Rows[0]["batch_number"] = "";
                                                        // Every transaction built by this method is closed
                                                        // with line_status 0. trans_akt stays 0 until the
                                                        // booking step stamps the real value on all
                                                        // collected rows.
                                                        temp_tbl4.Rows[0]["closed"] = true;
                                                        temp_tbl4.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl4.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl4.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl4.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl4.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        // vat_code is the company's standard VAT code on
                                                        // every transaction, whatever VAT percent the line
                                                        // carries.
                                                        temp_tbl4.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl4.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl4.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        // line_discount holds the line percent and
                                                        // bottom_discount the header percent. The amounts
                                                        // stored beside them are the line totals, negated.
                                                        temp_tbl4.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl4.Rows[0]["account"] = _customerNr;
                                                        temp_tbl4.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl4.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        // line_action is set to Normal on every transaction,
                                                        // while the invoice line itself is marked Delete at
                                                        // the end of its pass.
                                                        temp_tbl4.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl4.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl4.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl4.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl4.AcceptChanges();

                                                        // The updated row keeps its id, so it is later
                                                        // updated rather than inserted (see the
                                                        // identification_id test at posting).
                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl4, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row4 = inven_transactionsTable.NewRow();
                                                        temp_row4["Company"] = GlobalVar.ActiveId;
                                                        // The transaction date is the header's BilagsDato as
                                                        // stored, not the time of posting; c_date and m_date
                                                        // carry the current time.
                                                        temp_row4["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row4["item_number"] = _varenummer;
                                                        // Posting text example: an invoice for customer 1001
                                                        // reads "Faktura (D:1001 N:" followed by the
                                                        // customer name and a closing parenthesis.
                                                        temp_row4["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row4["location_id"] = _location;
                                                        // Positive quantities are recorded as sales, and
                                                        // zero or negative quantities as sales returns.
                                                        temp_row4["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row4["line_status"] = 0;
                                                        // annex_no on the transaction is the journal
                                                        // document number _bogf_bilagsNr, not the annex_no
                                                        // parameter, which this method uses only in
                                                        // messages.
                                                        temp_row4["annex_no"] = _bogf_bilagsNr;
                                                        temp_row4["currency"] = _Valuta;
                                                        temp_row4["exchange_rate"] = _Kurs;
                                                        temp_row4["quantity"] = _Antal * -1;
                                                        temp_row4["dimension"] = "";
                                                        temp_row4["serial_number"] = "";
                                                        temp_row4["batch_number"] = "";
                                                        temp_row4["closed"] = true;
                                                        // cost_price and the two sales prices are unit
                                                        // values copied unchanged; only the quantity and the
                                                        // totals are negated.
                                                        temp_row4["cost_price"] = _kostPris;
                                                        temp_row4["sales_price"] = _Pris;
                                                        temp_row4["sales_price_rv"] = _PrisRV;
                                                        temp_row4["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row4["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row4["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row4["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row4["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row4["line_discount"] = _rabatPct;
                                                        temp_row4["bottom_discount"] = _bundRabatPct;
                                                        temp_row4["account"] = _customerNr;
                                                        temp_row4["account_name"] = _customerNavn;
                                                        temp_row4["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        // trans_akt 0 is a placeholder that the booking step
                                                        // overwrites. Until then these rows exist only in
                                                        // the collection table.
                                                        temp_row4["trans_akt"] = 0;
                                                        // New rows get identification_id 0, which marks them
                                                        // for insertion when inventory is posted.
                                                        temp_row4["identification_id"] = 0;
                                                        temp_row4["c_date"] = DateTime.Now;
                                                        temp_row4["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row4["m_date"] = DateTime.Now;
                                                        temp_row4["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row4);
                                                        // Rows.Add followed by AcceptChanges leaves the new
                                                        // row Unchanged with identification_id 0. The
                                                        // posting step chooses insert or update from
                                                        // identification_id, not from the row state.
                                                        temp_row4.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    // Without an identification_id the line always gets
                                                    // a fresh transaction, built field for field like
                                                    // the fallback above.
                                                    DataRow temp_row4 = inven_transactionsTable.NewRow();
                                                    temp_row4["Company"] = GlobalVar.ActiveId;
                                                    temp_row4["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row4["item_number"] = _varenummer;
                                                    temp_row4["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    // location_id is the line's Lokation, or the default
                                                    // location from the inventory settings when the line
                                                    // had none.
                                                    temp_row4["location_id"] = _location;
                                                    // Example: Antal 2 gives line type Salg and quantity
                                                    // -2; Antal -2 gives SalgsRetur and quantity 2;
                                                    // Antal 0 counts as SalgsRetur, with quantity 0.
                                                    temp_row4["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row4["line_status"] = 0;
                                                    temp_row4["annex_no"] = _bogf_bilagsNr;
                                                    temp_row4["currency"] = _Valuta;
                                                    temp_row4["exchange_rate"] = _Kurs;
                                                    temp_row4["quantity"] = _Antal * -1;
                                                    temp_row4["dimension"] = "";
                                                    temp_row4["serial_number"] = "";
                                                    temp_row4["batch_number"] = "";
                                                    temp_row4["closed"] = true;
                                                    temp_row4["cost_price"] = _kostPris;
                                                    temp_row4["sales_price"] = _Pris;
                                                    temp_row4["sales_price_rv"] = _PrisRV;
                                                    temp_row4["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row4["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row4["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row4["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row4["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row4["line_discount"] = _rabatPct;
                                                    temp_row4["bottom_discount"] = _bundRabatPct;
                                                    temp_row4["account"] = _customerNr;
                                                    temp_row4["account_name"] = _customerNavn;
                                                    temp_row4["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row4["trans_akt"] = 0;
                                                    temp_row4["identification_id"] = 0;
                                                    temp_row4["c_date"] = DateTime.Now;
                                                    temp_row4["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row4["m_date"] = DateTime.Now;
                                                    temp_row4["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row4);
                                                    temp_row4.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.Ingen)
                                            {
                                                // Items without a stock code follow the same
                                                // update-or-insert rule as serial and batch items;
                                                // the two blocks differ only in their variable
                                                // names.
                                                long _identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl5 = new DataTable();
                                                    // The lookup and rewrite match the serial and batch
                                                    // block above. A change to the transaction layout
                                                    // has to be made in both blocks, and in the matching
                                                    // blocks of the other item-type branches.
                                                    temp_tbl5 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl5.Rows.Count == 1)
                                                    {
                                                        temp_tbl5.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl5.Rows[0]["line_status"] = 0;
                                                        temp_tbl5.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl5.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl5.Rows[0]["currency"] = _Valuta;
                                                        temp_tbl5.Rows[0]["exchange_rate"] = _Kurs;
                                                        temp_tbl5.Rows[0]["quantity"] = _Antal * -1;
                                                        temp_tbl5.Rows[0]["dimension"] = "";
                                                        temp_tbl5.Rows[0]["serial_number"] = "";
                                                        temp_tbl5.Rows[0]["batch_number"] = "";
                                                        temp_tbl5.Rows[0]["closed"] = true;
                                                        temp_tbl5.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl5.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl5.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl5.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl5.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_tbl5.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl5.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl5.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_tbl5.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl5.Rows[0]["account"] = _customerNr;
                                                        temp_tbl5.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl5.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        temp_tbl5.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl5.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl5.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl5.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl5.AcceptChanges();

                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl5, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row5 = inven_transactionsTable.NewRow();
                                                        temp_row5["Company"] = GlobalVar.ActiveId;
                                                        temp_row5["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row5["item_number"] = _varenummer;
                                                        temp_row5["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row5["location_id"] = _location;
                                                        temp_row5["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row5["line_status"] = 0;
                                                        temp_row5["annex_no"] = _bogf_bilagsNr;
                                                        temp_row5["currency"] = _Valuta;
                                                        temp_row5["exchange_rate"] = _Kurs;
                                                        temp_row5["quantity"] = _Antal * -1;
                                                        temp_row5["dimension"] = "";
                                                        temp_row5["serial_number"] = "";
                                                        temp_row5["batch_number"] = "";
                                                        temp_row5["closed"] = true;
                                                        temp_row5["cost_price"] = _kostPris;
                                                        temp_row5["sales_price"] = _Pris;
                                                        temp_row5["sales_price_rv"] = _PrisRV;
                                                        temp_row5["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row5["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row5["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row5["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row5["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row5["line_discount"] = _rabatPct;
                                                        temp_row5["bottom_discount"] = _bundRabatPct;
                                                        temp_row5["account"] = _customerNr;
                                                        temp_row5["account_name"] = _customerNavn;
                                                        temp_row5["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_row5["trans_akt"] = 0;
                                                        temp_row5["identification_id"] = 0;
                                                        temp_row5["c_date"] = DateTime.Now;
                                                        temp_row5["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row5["m_date"] = DateTime.Now;
                                                        temp_row5["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row5);
                                                        temp_row5.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    // Lines with no identification_id take this branch.
                                                    // After the draft books, their transactions are
                                                    // inserted rather than updated.
                                                    DataRow temp_row5 = inven_transactionsTable.NewRow();
                                                    temp_row5["Company"] = GlobalVar.ActiveId;
                                                    temp_row5["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row5["item_number"] = _varenummer;
                                                    temp_row5["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row5["location_id"] = _location;
                                                    temp_row5["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row5["line_status"] = 0;
                                                    temp_row5["annex_no"] = _bogf_bilagsNr;
                                                    temp_row5["currency"] = _Valuta;
                                                    temp_row5["exchange_rate"] = _Kurs;
                                                    temp_row5["quantity"] = _Antal * -1;
                                                    temp_row5["dimension"] = "";
                                                    temp_row5["serial_number"] = "";
                                                    temp_row5["batch_number"] = "";
                                                    temp_row5["closed"] = true;
                                                    temp_row5["cost_price"] = _kostPris;
                                                    temp_row5["sales_price"] = _Pris;
                                                    temp_row5["sales_price_rv"] = _PrisRV;
                                                    temp_row5["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row5["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row5["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row5["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row5["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row5["line_discount"] = _rabatPct;
                                                    temp_row5["bottom_discount"] = _bundRabatPct;
                                                    temp_row5["account"] = _customerNr;
                                                    temp_row5["account_name"] = _customerNavn;
                                                    temp_row5["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row5["trans_akt"] = 0;
                                                    temp_row5["identification_id"] = 0;
                                                    temp_row5["c_date"] = DateTime.Now;
                                                    temp_row5["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row5["m_date"] = DateTime.Now;
                                                    temp_row5["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row5);
                                                    temp_row5.AcceptChanges();
                                                }
                                            } // lagerkode = ingen

                                        } //is_fak_tmp_tbls fejls
                                        #endregion
                                        #region _SysSaleAdjmTable
                                        // The sales account comes from the line's
                                        // VaresalgsFinansNr. An empty value sends the sale to the
                                        // error account. The grouping step later also replaces any
                                        // account missing from the chart of accounts with the
                                        // error account.
                                        string _salgsKonto = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_salgsKonto == "")
                                            _salgsKonto = error_account;

                                        if (_salgsKonto != "")
                                        {
                                            // One sales row is added per item line. KontoNr and
                                            // Dimension form the key on which the grouping step
                                            // sums after the loop.
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _salgsKonto;

                                            decimal _Ialt_dest = 0m;
                                            decimal _IaltRV_dest = 0m;

                                            // With a discount, the sales account gets the gross
                                            // amount Antal*Pris and its VAT, and the discount is
                                            // booked as a separate line below. Example: 2 x 50 at
                                            // 10% discount gives -100 here and +10 as discount.
                                            // Without a discount the line's stored net totals are
                                            // used.
                                            if (_rabatPct > 0)
                                            {
                                                decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                                decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);
                                                decimal _momsTHIS = 0.0m;
                                                decimal _momsTHISRV = 0.0m;
                                                // VAT on the gross amount is computed only for a
                                                // positive line percent; a zero or negative percent
                                                // leaves the gross row without VAT.
                                                if (_momsPctLinje > 0.0m)
                                                {
                                                    // Example: gross 99.99 at 25% gives 24.9975, rounded
                                                    // away from zero to 25.00.
                                                    _momsTHIS = Math.Round((_sumSalesAmt_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                    _momsTHISRV = Math.Round((_sumSalesAmtRV_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                }
                                                // Sales amounts are negated: an invoice with
                                                // positive line totals produces negative revenue
                                                // rows, which are balanced by the positive customer
                                                // line at the end. Example with a discount and 25%
                                                // VAT: gross 100 posts BelobVAL -100 and MomsVAL
                                                // -25.
                                                temp_row7["BelobVAL"] = _sumSalesAmt_TOT * (-1m);
                                                temp_row7["MomsVAL"] = _momsTHIS * (-1m);
                                                temp_row7["BelobRV"] = _sumSalesAmtRV_TOT * (-1m);
                                                temp_row7["MomsRV"] = _momsTHISRV * (-1m);
                                            }
                                            else
                                            {
                                                // Without a discount the row takes the stored line
                                                // totals by direct cast. A DBNull in Ialt, Moms,
                                                // IaltRV or MomsRV therefore throws, and the line is
                                                // reported through the per-line catch.
                                                temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                                temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                                temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                                temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            }

                                            // A line dimension above zero overrides the header
                                            // dimension. Otherwise the header's Dim text is used.
                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;

                                            _FakVarerSale.Rows.Add(temp_row7);
                                            // Every line adds its own row here. Rows with the same
                                            // account and dimension are summed into one journal
                                            // line only after the loop.
                                            _FakVarerSale.AcceptChanges();

                                            // Sales settings are reloaded for every line that
                                            // reaches this point.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                            // When line discounts are not booked separately, the
                                            // discount is posted to the line's own sales account.
                                            // It then offsets the gross amount posted there.
                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                // This sets the account that the discount row
                                                // further down in this branch will use, so the
                                                // assignment must stay ahead of that row. The next
                                                // line starts again from the configured account at
                                                // the top of the loop.
                                                line_disc_account = _salgsKonto;
                                                if (line_disc_account == "")
                                                    line_disc_account = error_account;
                                            }
                                            else
                                            {
                                                // With separate booking switched on, the discount
                                                // row uses the configured line discount account, or
                                                // the error account when none was configured.
                                                line_disc_account = line_disc_account_tmp;
                                            }

                                            _Ialt_dest = (decimal)_Faklin.Rows[i]["Ialt"] * (-1m);
                                            _IaltRV_dest = (decimal)_Faklin.Rows[i]["IaltRV"] * (-1m);
                                        }

                                        // 2: Produktionskonsumering..
                                        if (_lagerkode == Lagerkoder.Produktion)
                                        {
                                            // The production step applies only to the Produktion
                                            // stock code. Consumption and warehouse rows each need
                                            // their own account on the line; when one account is
                                            // empty, only that side is dropped.
                                            decimal _kostPrisProd = 0m;
                                            // Here the cost price is reparsed with TryParse, so a
                                            // null cost counts as 0. The resource,
                                            // Arbejdsressource and Engangsomkostning branches cast
                                            // VareKøbsPris and Antal directly instead, so a null
                                            // there fails the line.
                                            decimal.TryParse(_Faklin.Rows[i]["VareKøbsPris"].ToString(), out _kostPrisProd);
                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                //produktion tabstruktur-->
                                                DataRow temp_row2 = _prodConsumptionTable.NewRow();
                                                temp_row2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                // Consumption is cost price times quantity, rounded
                                                // to 2 decimals. The warehouse line gets the same
                                                // amount with the opposite sign, so the two balance.
                                                // Example: 4 x 12.345 = 49.38 and -49.38.
                                                temp_row2["BelobVAL"] = Math.Round((_kostPrisProd * _Antal), 2, MidpointRounding.AwayFromZero);
                                                // Consumption rows never carry VAT, and the same
                                                // rounded amount goes into both BelobVAL and
                                                // BelobRV.
                                                temp_row2["MomsVAL"] = 0;
                                                temp_row2["BelobRV"] = Math.Round((_kostPrisProd * _Antal), 2, MidpointRounding.AwayFromZero);
                                                temp_row2["MomsRV"] = 0;
                                                temp_row2["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodConsumptionTable.Rows.Add(temp_row2);
                                                _prodConsumptionTable.AcceptChanges();
                                            }
                                            //Warhouse
                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                //warhouse tabstruktur-->
                                                DataRow temp_row1 = _prodWarehouseTable.NewRow();
                                                temp_row1["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                // Rounding the negated product keeps this amount the
                                                // exact mirror of the consumption amount, because
                                                // AwayFromZero treats both signs alike: 49.375
                                                // becomes 49.38 and -49.375 becomes -49.38.
                                                temp_row1["BelobVAL"] = Math.Round((_kostPrisProd * _Antal * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsVAL"] = 0;
                                                temp_row1["BelobRV"] = Math.Round((_kostPrisProd * _Antal * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsRV"] = 0;
                                                temp_row1["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodWarehouseTable.Rows.Add(temp_row1);
                                                // <--warhouse tabstruktur
                                                _prodWarehouseTable.AcceptChanges();
                                            }// <--- Produktionskonsumering
                                        }


                                        // Like the gross-amount branch above, the test is > 0, so
                                        // a negative discount percent posts only its net total to
                                        // sales.
                                        if (_rabatPct > 0)
                                        {

                                            // The discount is gross minus the stored line total,
                                            // each rounded to 2 decimals away from zero. Example:
                                            // 3 x 33.335 = 100.005, rounded to 100.01; with Ialt
                                            // 90.00 the discount is 10.01.
                                            decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                            decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);

                                            decimal _lineDiscVAL = Math.Round(_sumSalesAmt_TOT - _Ialt_Linje, 2, MidpointRounding.AwayFromZero);
                                            // The second discount figure is derived the same way
                                            // from PrisRV and IaltRV, each rounded on its own, so
                                            // the two discount amounts need not be in exact
                                            // proportion.
                                            decimal _lineDiscSUM = Math.Round(_sumSalesAmtRV_TOT - _IaltRV_Linje, 2, MidpointRounding.AwayFromZero);

                                            DataRow temp_row8 = _SysSaleAdjmTable.NewRow();
                                            // The discount row is positive for an invoice and sits
                                            // opposite the negative gross row. Example: gross 100
                                            // at 25% posts -100 and VAT -25; a discount of 10
                                            // posts +10 and VAT +2.50; together they net -90 and
                                            // -22.50.
                                            temp_row8["KontoNr"] = line_disc_account;
                                            temp_row8["BelobRV"] = _lineDiscSUM;
                                            temp_row8["BelobVAL"] = _lineDiscVAL;

                                            if (_momsPctLinje != 0)
                                            {
                                                // Discount VAT uses the line's VAT percent. Example:
                                                // discount 10.00 at 25% gives 2.50.
                                                decimal _lineDiscMomsVAL = Math.Round(((_lineDiscVAL * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                decimal _lineDiscMomsSUM = Math.Round(((_lineDiscSUM * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                temp_row8["MomsRV"] = _lineDiscMomsSUM;
                                                temp_row8["MomsVAL"] = _lineDiscMomsVAL;
                                            }
                                            else
                                            {
                                                // With a zero line percent the discount carries no
                                                // VAT, and in the journal it then gets no VAT code
                                                // either.
                                                temp_row8["MomsRV"] = 0;
                                                temp_row8["MomsVAL"] = 0;
                                            }
                                            // TextBogf keeps the item number so that the journal
                                            // text names the item, because discount rows are
                                            // written one per line rather than grouped.
                                            temp_row8["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            temp_row8["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _SysSaleAdjmTable.Rows.Add(temp_row8);
                                            _SysSaleAdjmTable.AcceptChanges();
                                        }
                                        #endregion
                                    }
                                    /****
                                     * 
                                     * -------------------------- tjenester --------------------------- 
                                     * 
                                     * ***/
                                    else if (_varetypeEnum == LagerVareTyper.Tjeneste)
                                    {
                                        #region Tjeneste
                                        #region Konsolider Varetransaktioner
                                        // For services the inventory rows are built for both
                                        // stored and draft invoices, unlike stock items, where
                                        // only drafts collect them.
                                        if (_lagerkode == Lagerkoder.Serienr || _lagerkode == Lagerkoder.Batch)
                                        {
                                            // Tjeneste items post by the same rules as stock items
                                            // but have no production step. As elsewhere, a
                                            // positive identification_id first tries to reuse an
                                            // existing transaction.
                                            long _identification_id = 0;
                                            long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                            if (_identification_id > 0)
                                            {
                                                DataTable temp_tbl1 = new DataTable();
                                                temp_tbl1 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                // Exactly one match is rewritten. No match, or
                                                // several matches, lead to a new transaction below.
                                                if (temp_tbl1.Rows.Count == 1)
                                                {
                                                    temp_tbl1.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_tbl1.Rows[0]["line_status"] = 0;
                                                    temp_tbl1.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_tbl1.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    temp_tbl1.Rows[0]["currency"] = _Valuta;
                                                    temp_tbl1.Rows[0]["exchange_rate"] = _Kurs;
                                                    // Services get the same quantity and amount signs as
                                                    // stock items: a sale with Antal 1 records quantity
                                                    // -1.
                                                    temp_tbl1.Rows[0]["quantity"] = _Antal * -1;
                                                    temp_tbl1.Rows[0]["dimension"] = "";
                                                    temp_tbl1.Rows[0]["serial_number"] = "";
                                                    temp_tbl1.Rows[0]["batch_number"] = "";
                                                    temp_tbl1.Rows[0]["closed"] = true;
                                                    temp_tbl1.Rows[0]["cost_price"] = _kostPris;
                                                    temp_tbl1.Rows[0]["sales_price"] = _Pris;
                                                    temp_tbl1.Rows[0]["sales_price_rv"] = _PrisRV;
                                                    temp_tbl1.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                    temp_tbl1.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_tbl1.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_tbl1.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                    temp_tbl1.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_tbl1.Rows[0]["line_discount"] = _rabatPct;
                                                    temp_tbl1.Rows[0]["account"] = _customerNr;
                                                    temp_tbl1.Rows[0]["account_name"] = _customerNavn;
                                                    temp_tbl1.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                    temp_tbl1.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_tbl1.Rows[0]["trans_akt"] = 0;
                                                    temp_tbl1.Rows[0]["m_date"] = DateTime.Now;
                                                    temp_tbl1.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    temp_tbl1.AcceptChanges();

                                                    DbFunctionsAll.DataTableMergeRows(temp_tbl1, inven_transactionsTable);
                                                }
                                                else
                                                {
                                                    DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                    temp_row1["Company"] = GlobalVar.ActiveId;
                                                    temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row1["item_number"] = _varenummer;
                                                    temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row1["location_id"] = _location;
                                                    // The line type follows the quantity sign, as for
                                                    // stock items, so Antal 0 is recorded as SalgsRetur.
                                                    temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row1["line_status"] = 0;
                                                    temp_row1["annex_no"] = _bogf_bilagsNr;
                                                    temp_row1["currency"] = _Valuta;
                                                    temp_row1["exchange_rate"] = _Kurs;
                                                    temp_row1["quantity"] = _Antal * -1;
                                                    temp_row1["dimension"] = "";
                                                    temp_row1["serial_number"] = "";
                                                    temp_row1["batch_number"] = "";
                                                    temp_row1["closed"] = true;
                                                    temp_row1["cost_price"] = _kostPris;
                                                    temp_row1["sales_price"] = _Pris;
                                                    temp_row1["sales_price_rv"] = _PrisRV;
                                                    temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row1["line_discount"] = _rabatPct;
                                                    temp_row1["bottom_discount"] = _bundRabatPct;
                                                    temp_row1["account"] = _customerNr;
                                                    temp_row1["account_name"] = _customerNavn;
                                                    temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row1["trans_akt"] = 0;
                                                    temp_row1["identification_id"] = 0;
                                                    temp_row1["c_date"] = DateTime.Now;
                                                    temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row1["m_date"] = DateTime.Now;
                                                    temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row1);
                                                    temp_row1.AcceptChanges();
                                                }
                                            } // identification_id > 0
                                            else
                                            {
                                                DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                temp_row1["Company"] = GlobalVar.ActiveId;
                                                temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                temp_row1["item_number"] = _varenummer;
                                                temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                temp_row1["location_id"] = _location;
                                                temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                temp_row1["line_status"] = 0;
                                                temp_row1["annex_no"] = _bogf_bilagsNr;
                                                temp_row1["currency"] = _Valuta;
                                                temp_row1["exchange_rate"] = _Kurs;
                                                temp_row1["quantity"] = _Antal * -1;
                                                temp_row1["dimension"] = "";
                                                temp_row1["serial_number"] = "";
                                                temp_row1["batch_number"] = "";
                                                temp_row1["closed"] = true;
                                                temp_row1["cost_price"] = _kostPris;
                                                temp_row1["sales_price"] = _Pris;
                                                temp_row1["sales_price_rv"] = _PrisRV;
                                                temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                temp_row1["line_discount"] = _rabatPct;
                                                temp_row1["bottom_discount"] = _bundRabatPct;
                                                temp_row1["account"] = _customerNr;
                                                temp_row1["account_name"] = _customerNavn;
                                                temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                temp_row1["trans_akt"] = 0;
                                                temp_row1["identification_id"] = 0;
                                                temp_row1["c_date"] = DateTime.Now;
                                                temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                temp_row1["m_date"] = DateTime.Now;
                                                temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                inven_transactionsTable.Rows.Add(temp_row1);
                                                temp_row1.AcceptChanges();
                                            }
                                        }
                                        else if (_lagerkode == Lagerkoder.Ingen)
                                        {
                                            // Any other stock code, Produktion included, adds no
                                            // transaction for a service, and services have no
                                            // production step.
                                            long _identification_id = 0;
                                            long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                            if (_identification_id > 0)
                                            {
                                                DataTable temp_tbl2 = new DataTable();
                                                temp_tbl2 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                if (temp_tbl2.Rows.Count == 1)
                                                {
                                                    temp_tbl2.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_tbl2.Rows[0]["line_status"] = 0;
                                                    temp_tbl2.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_tbl2.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                    temp_tbl2.Rows[0]["currency"] = _Valuta;
                                                    temp_tbl2.Rows[0]["exchange_rate"] = _Kurs;
                                                    temp_tbl2.Rows[0]["quantity"] = _Antal * -1;
                                                    temp_tbl2.Rows[0]["dimension"] = "";
                                                    temp_tbl2.Rows[0]["serial_number"] = "";
                                                    temp_tbl2.Rows[0]["batch_number"] = "";
                                                    temp_tbl2.Rows[0]["closed"] = true;
                                                    temp_tbl2.Rows[0]["cost_price"] = _kostPris;
                                                    temp_tbl2.Rows[0]["sales_price"] = _Pris;
                                                    temp_tbl2.Rows[0]["sales_price_rv"] = _PrisRV;
                                                    temp_tbl2.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                    temp_tbl2.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_tbl2.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_tbl2.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                    temp_tbl2.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_tbl2.Rows[0]["line_discount"] = _rabatPct;
                                                    temp_tbl2.Rows[0]["account"] = _customerNr;
                                                    temp_tbl2.Rows[0]["account_name"] = _customerNavn;
                                                    temp_tbl2.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                    temp_tbl2.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_tbl2.Rows[0]["trans_akt"] = 0;
                                                    temp_tbl2.Rows[0]["m_date"] = DateTime.Now;
                                                    temp_tbl2.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                    temp_tbl2.AcceptChanges();

                                                    DbFunctionsAll.DataTableMergeRows(temp_tbl2, inven_transactionsTable);
                                                }
                                                else
                                                {
                                                    DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                    temp_row2["Company"] = GlobalVar.ActiveId;
                                                    temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row2["item_number"] = _varenummer;
                                                    temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row2["location_id"] = _location;
                                                    temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row2["line_status"] = 0;
                                                    temp_row2["annex_no"] = _bogf_bilagsNr;
                                                    temp_row2["currency"] = _Valuta;
                                                    temp_row2["exchange_rate"] = _Kurs;
                                                    temp_row2["quantity"] = _Antal * -1;
                                                    temp_row2["dimension"] = "";
                                                    temp_row2["serial_number"] = "";
                                                    temp_row2["batch_number"] = "";
                                                    temp_row2["closed"] = true;
                                                    temp_row2["cost_price"] = _kostPris;
                                                    temp_row2["sales_price"] = _Pris;
                                                    temp_row2["sales_price_rv"] = _PrisRV;
                                                    temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row2["line_discount"] = _rabatPct;
                                                    temp_row2["bottom_discount"] = _bundRabatPct;
                                                    temp_row2["account"] = _customerNr;
                                                    temp_row2["account_name"] = _customerNavn;
                                                    temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row2["trans_akt"] = 0;
                                                    temp_row2["identification_id"] = 0;
                                                    temp_row2["c_date"] = DateTime.Now;
                                                    temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row2["m_date"] = DateTime.Now;
                                                    temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row2);
                                                    temp_row2.AcceptChanges();
                                                }
                                            } // identification_id > 0
                                            else
                                            {
                                                DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                temp_row2["Company"] = GlobalVar.ActiveId;
                                                temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                temp_row2["item_number"] = _varenummer;
                                                temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                temp_row2["location_id"] = _location;
                                                temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                temp_row2["line_status"] = 0;
                                                temp_row2["annex_no"] = _bogf_bilagsNr;
                                                temp_row2["currency"] = _Valuta;
                                                temp_row2["exchange_rate"] = _Kurs;
                                                temp_row2["quantity"] = _Antal * -1;
                                                temp_row2["dimension"] = "";
                                                temp_row2["serial_number"] = "";
                                                temp_row2["batch_number"] = "";
                                                temp_row2["closed"] = true;
                                                temp_row2["cost_price"] = _kostPris;
                                                temp_row2["sales_price"] = _Pris;
                                                temp_row2["sales_price_rv"] = _PrisRV;
                                                temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                temp_row2["line_discount"] = _rabatPct;
                                                temp_row2["bottom_discount"] = _bundRabatPct;
                                                temp_row2["account"] = _customerNr;
                                                temp_row2["account_name"] = _customerNavn;
                                                temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                temp_row2["trans_akt"] = 0;
                                                temp_row2["identification_id"] = 0;
                                                temp_row2["c_date"] = DateTime.Now;
                                                temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                temp_row2["m_date"] = DateTime.Now;
                                                temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                inven_transactionsTable.Rows.Add(temp_row2);
                                                temp_row2.AcceptChanges();
                                            }
                                        } // lagerkode = ingen
                                        #endregion
                                        #region _SysSaleAdjmTable
                                        // Sales account, gross versus net choice, dimension and
                                        // discount account follow the stock-item rules exactly. A
                                        // change to one item-type branch has to be repeated in all
                                        // four to keep postings consistent.
                                        string _salgsKonto = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_salgsKonto == "")
                                            _salgsKonto = error_account;

                                        if (_salgsKonto != "")
                                        {
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _salgsKonto;

                                            decimal _Ialt_dest = 0m;
                                            decimal _IaltRV_dest = 0m;

                                            // This > 0.0m test matches the > 0 test used for the
                                            // discount row below. A sales row is therefore posted
                                            // gross exactly when a discount row is added for the
                                            // same line, and the two together net to the line's
                                            // Ialt.
                                            if (_rabatPct > 0.0m)
                                            {
                                                decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                                decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);
                                                decimal _momsTHIS = 0.0m;
                                                decimal _momsTHISRV = 0.0m;
                                                if (_momsPctLinje > 0.0m)
                                                {
                                                    _momsTHIS = Math.Round((_sumSalesAmt_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                    _momsTHISRV = Math.Round((_sumSalesAmtRV_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                }
                                                temp_row7["BelobVAL"] = _sumSalesAmt_TOT * (-1m);
                                                temp_row7["MomsVAL"] = _momsTHIS * (-1m);
                                                temp_row7["BelobRV"] = _sumSalesAmtRV_TOT * (-1m);
                                                temp_row7["MomsRV"] = _momsTHISRV * (-1m);
                                            }
                                            else
                                            {
                                                temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                                temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                                temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                                temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            }

                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;

                                            _FakVarerSale.Rows.Add(temp_row7);
                                            _FakVarerSale.AcceptChanges();

                                            // Settings are read again for each service line, so
                                            // the separate-discount switch used is whatever
                                            // get_settings returns for this line.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                line_disc_account = _salgsKonto;
                                                if (line_disc_account == "")
                                                    line_disc_account = error_account;
                                            }
                                            else
                                            {
                                                line_disc_account = line_disc_account_tmp;
                                            }

                                            _Ialt_dest = (decimal)_Faklin.Rows[i]["Ialt"] * (-1m);
                                            _IaltRV_dest = (decimal)_Faklin.Rows[i]["IaltRV"] * (-1m);
                                        }

                                        // The discount row follows the sales row in the same pass
                                        // and reads the line_disc_account chosen just above.
                                        if (_rabatPct > 0)
                                        {

                                            // Example: 4 x 12.50 = 50.00 with a line Ialt of 45.00
                                            // gives a discount of 5.00; at 25% its VAT is 1.25.
                                            decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                            decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);

                                            decimal _lineDiscVAL = Math.Round(_sumSalesAmt_TOT - _Ialt_Linje, 2, MidpointRounding.AwayFromZero);
                                            decimal _lineDiscSUM = Math.Round(_sumSalesAmtRV_TOT - _IaltRV_Linje, 2, MidpointRounding.AwayFromZero);

                                            DataRow temp_row8 = _SysSaleAdjmTable.NewRow();
                                            temp_row8["KontoNr"] = line_disc_account;
                                            temp_row8["BelobRV"] = _lineDiscSUM;
                                            temp_row8["BelobVAL"] = _lineDiscVAL;

                                            if (_momsPctLinje != 0)
                                            {
                                                decimal _lineDiscMomsVAL = Math.Round(((_lineDiscVAL * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                decimal _lineDiscMomsSUM = Math.Round(((_lineDiscSUM * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                temp_row8["MomsRV"] = _lineDiscMomsSUM;
                                                temp_row8["MomsVAL"] = _lineDiscMomsVAL;
                                            }
                                            else
                                            {
                                                temp_row8["MomsRV"] = 0;
                                                temp_row8["MomsVAL"] = 0;
                                            }
                                            temp_row8["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            temp_row8["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _SysSaleAdjmTable.Rows.Add(temp_row8);
                                            _SysSaleAdjmTable.AcceptChanges();
                                        }
                                        #endregion
                                        #endregion 
                                    }
                                    /****
                                     * 
                                     * -------------------------- ressource --------------------------- 
                                     * 
                                     * ***/
                                    else if (_varetypeEnum == LagerVareTyper.Arbejdsressource)
                                    {
                                        #region Arbejdsressource
                                        #region Konsolider Varetransaktioner
                                        // Arbejdsressource items, like stock items, collect
                                        // inventory transactions only on drafts.
                                        if (is_fak_tmp_tbls)
                                        {
                                            if (_lagerkode == Lagerkoder.Serienr || _lagerkode == Lagerkoder.Batch)
                                            {
                                                long _identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl1 = new DataTable();
                                                    temp_tbl1 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl1.Rows.Count == 1)
                                                    {
                                                        temp_tbl1.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl1.Rows[0]["line_status"] = 0;
                                                        temp_tbl1.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl1.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl1.Rows[0]["currency"] = _Valuta;
                                                        temp_tbl1.Rows[0]["exchange_rate"] = _Kurs;
                                                        temp_tbl1.Rows[0]["quantity"] = _Antal * -1;
                                                        temp_tbl1.Rows[0]["dimension"] = "";
                                                        temp_tbl1.Rows[0]["serial_number"] = "";
                                                        temp_tbl1.Rows[0]["batch_number"] = "";
                                                        temp_tbl1.Rows[0]["closed"] = true;
                                                        temp_tbl1.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl1.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl1.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl1.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl1.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_tbl1.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl1.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl1.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_tbl1.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl1.Rows[0]["account"] = _customerNr;
                                                        temp_tbl1.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl1.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        temp_tbl1.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl1.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl1.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl1.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl1.AcceptChanges();

                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl1, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                        temp_row1["Company"] = GlobalVar.ActiveId;
                                                        temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row1["item_number"] = _varenummer;
                                                        temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row1["location_id"] = _location;
                                                        temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row1["line_status"] = 0;
                                                        temp_row1["annex_no"] = _bogf_bilagsNr;
                                                        temp_row1["currency"] = _Valuta;
                                                        temp_row1["exchange_rate"] = _Kurs;
                                                        temp_row1["quantity"] = _Antal * -1;
                                                        temp_row1["dimension"] = "";
                                                        temp_row1["serial_number"] = "";
                                                        temp_row1["batch_number"] = "";
                                                        temp_row1["closed"] = true;
                                                        temp_row1["cost_price"] = _kostPris;
                                                        temp_row1["sales_price"] = _Pris;
                                                        temp_row1["sales_price_rv"] = _PrisRV;
                                                        temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row1["line_discount"] = _rabatPct;
                                                        temp_row1["bottom_discount"] = _bundRabatPct;
                                                        temp_row1["account"] = _customerNr;
                                                        temp_row1["account_name"] = _customerNavn;
                                                        temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_row1["trans_akt"] = 0;
                                                        temp_row1["identification_id"] = 0;
                                                        temp_row1["c_date"] = DateTime.Now;
                                                        temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row1["m_date"] = DateTime.Now;
                                                        temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row1);
                                                        temp_row1.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                    temp_row1["Company"] = GlobalVar.ActiveId;
                                                    temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row1["item_number"] = _varenummer;
                                                    temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row1["location_id"] = _location;
                                                    temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row1["line_status"] = 0;
                                                    temp_row1["annex_no"] = _bogf_bilagsNr;
                                                    temp_row1["currency"] = _Valuta;
                                                    temp_row1["exchange_rate"] = _Kurs;
                                                    temp_row1["quantity"] = _Antal * -1;
                                                    temp_row1["dimension"] = "";
                                                    temp_row1["serial_number"] = "";
                                                    temp_row1["batch_number"] = "";
                                                    temp_row1["closed"] = true;
                                                    temp_row1["cost_price"] = _kostPris;
                                                    temp_row1["sales_price"] = _Pris;
                                                    temp_row1["sales_price_rv"] = _PrisRV;
                                                    temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row1["line_discount"] = _rabatPct;
                                                    temp_row1["bottom_discount"] = _bundRabatPct;
                                                    temp_row1["account"] = _customerNr;
                                                    temp_row1["account_name"] = _customerNavn;
                                                    temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row1["trans_akt"] = 0;
                                                    temp_row1["identification_id"] = 0;
                                                    temp_row1["c_date"] = DateTime.Now;
                                                    temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row1["m_date"] = DateTime.Now;
                                                    temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row1);
                                                    temp_row1.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.Ingen)
                                            {
                                                long _identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl2 = new DataTable();
                                                    temp_tbl2 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl2.Rows.Count == 1)
                                                    {
                                                        temp_tbl2.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl2.Rows[0]["line_status"] = 0;
                                                        temp_tbl2.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl2.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl2.Rows[0]["currency"] = _Valuta;
                                                        temp_tbl2.Rows[0]["exchange_rate"] = _Kurs;
                                                        temp_tbl2.Rows[0]["quantity"] = _Antal * -1;
                                                        temp_tbl2.Rows[0]["dimension"] = "";
                                                        temp_tbl2.Rows[0]["serial_number"] = "";
                                                        temp_tbl2.Rows[0]["batch_number"] = "";
                                                        temp_tbl2.Rows[0]["closed"] = true;
                                                        temp_tbl2.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl2.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl2.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl2.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl2.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_tbl2.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl2.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl2.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_tbl2.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl2.Rows[0]["account"] = _customerNr;
                                                        temp_tbl2.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl2.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        temp_tbl2.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl2.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl2.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl2.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl2.AcceptChanges();

                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl2, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                        temp_row2["Company"] = GlobalVar.ActiveId;
                                                        temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row2["item_number"] = _varenummer;
                                                        temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row2["location_id"] = _location;
                                                        temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row2["line_status"] = 0;
                                                        temp_row2["annex_no"] = _bogf_bilagsNr;
                                                        temp_row2["currency"] = _Valuta;
                                                        temp_row2["exchange_rate"] = _Kurs;
                                                        temp_row2["quantity"] = _Antal * -1;
                                                        temp_row2["dimension"] = "";
                                                        temp_row2["serial_number"] = "";
                                                        temp_row2["batch_number"] = "";
                                                        temp_row2["closed"] = true;
                                                        temp_row2["cost_price"] = _kostPris;
                                                        temp_row2["sales_price"] = _Pris;
                                                        temp_row2["sales_price_rv"] = _PrisRV;
                                                        temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row2["line_discount"] = _rabatPct;
                                                        temp_row2["bottom_discount"] = _bundRabatPct;
                                                        temp_row2["account"] = _customerNr;
                                                        temp_row2["account_name"] = _customerNavn;
                                                        temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_row2["trans_akt"] = 0;
                                                        temp_row2["identification_id"] = 0;
                                                        temp_row2["c_date"] = DateTime.Now;
                                                        temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row2["m_date"] = DateTime.Now;
                                                        temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row2);
                                                        temp_row2.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                    temp_row2["Company"] = GlobalVar.ActiveId;
                                                    temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row2["item_number"] = _varenummer;
                                                    temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row2["location_id"] = _location;
                                                    temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row2["line_status"] = 0;
                                                    temp_row2["annex_no"] = _bogf_bilagsNr;
                                                    temp_row2["currency"] = _Valuta;
                                                    temp_row2["exchange_rate"] = _Kurs;
                                                    temp_row2["quantity"] = _Antal * -1;
                                                    temp_row2["dimension"] = "";
                                                    temp_row2["serial_number"] = "";
                                                    temp_row2["batch_number"] = "";
                                                    temp_row2["closed"] = true;
                                                    temp_row2["cost_price"] = _kostPris;
                                                    temp_row2["sales_price"] = _Pris;
                                                    temp_row2["sales_price_rv"] = _PrisRV;
                                                    temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row2["line_discount"] = _rabatPct;
                                                    temp_row2["bottom_discount"] = _bundRabatPct;
                                                    temp_row2["account"] = _customerNr;
                                                    temp_row2["account_name"] = _customerNavn;
                                                    temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row2["trans_akt"] = 0;
                                                    temp_row2["identification_id"] = 0;
                                                    temp_row2["c_date"] = DateTime.Now;
                                                    temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row2["m_date"] = DateTime.Now;
                                                    temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row2);
                                                    temp_row2.AcceptChanges();
                                                }
                                            } // lagerkode = ingen
                                        } //is_fak_tmp_tbls fejls
                                        #endregion
                                        #region _SysSaleAdjmTable
                                        // Revenue for Arbejdsressource items is built exactly as
                                        // for stock items and services, including the fallback to
                                        // the error account.
                                        string _salgsKonto = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_salgsKonto == "")
                                            _salgsKonto = error_account;

                                        if (_salgsKonto != "")
                                        {
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _salgsKonto;

                                            decimal _Ialt_dest = 0m;
                                            decimal _IaltRV_dest = 0m;

                                            if (_rabatPct > 0.0m)
                                            {
                                                decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                                decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);
                                                decimal _momsTHIS = 0.0m;
                                                decimal _momsTHISRV = 0.0m;
                                                if (_momsPctLinje > 0.0m)
                                                {
                                                    _momsTHIS = Math.Round((_sumSalesAmt_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                    _momsTHISRV = Math.Round((_sumSalesAmtRV_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                }
                                                temp_row7["BelobVAL"] = _sumSalesAmt_TOT * (-1m);
                                                temp_row7["MomsVAL"] = _momsTHIS * (-1m);
                                                temp_row7["BelobRV"] = _sumSalesAmtRV_TOT * (-1m);
                                                temp_row7["MomsRV"] = _momsTHISRV * (-1m);
                                            }
                                            else
                                            {
                                                temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                                temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                                temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                                temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            }

                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;

                                            _FakVarerSale.Rows.Add(temp_row7);
                                            _FakVarerSale.AcceptChanges();

                                            // Settings are reloaded here as well, once per
                                            // Arbejdsressource line that reaches this point, and
                                            // decide where the discount row below is booked.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                line_disc_account = _salgsKonto;
                                                if (line_disc_account == "")
                                                    line_disc_account = error_account;
                                            }
                                            else
                                            {
                                                line_disc_account = line_disc_account_tmp;
                                            }

                                            _Ialt_dest = (decimal)_Faklin.Rows[i]["Ialt"] * (-1m);
                                            _IaltRV_dest = (decimal)_Faklin.Rows[i]["IaltRV"] * (-1m);
                                        }

                                        // 2: Produktionskonsumering..
                                        if (_lagerkode == Lagerkoder.Produktion)
                                        {
                                            // Arbejdsressource production rows read VareKøbsPris
                                            // and Antal from the line by direct cast. A DBNull in
                                            // either throws into the per-line catch instead of
                                            // counting as 0.
                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                //produktion tabstruktur-->
                                                DataRow temp_row2 = _prodConsumptionTable.NewRow();
                                                temp_row2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                temp_row2["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                                temp_row2["MomsVAL"] = 0;
                                                temp_row2["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                                temp_row2["MomsRV"] = 0;
                                                temp_row2["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodConsumptionTable.Rows.Add(temp_row2);
                                                _prodConsumptionTable.AcceptChanges();
                                            }
                                            //Warhouse
                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                //warhouse tabstruktur-->
                                                DataRow temp_row1 = _prodWarehouseTable.NewRow();
                                                temp_row1["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                temp_row1["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsVAL"] = 0;
                                                temp_row1["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsRV"] = 0;
                                                temp_row1["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodWarehouseTable.Rows.Add(temp_row1);
                                                // <--warhouse tabstruktur
                                                _prodWarehouseTable.AcceptChanges();
                                            }// <--- Produktionskonsumering
                                        }

                                        // The discount row comes after the production rows here.
                                        // The order has no effect on the journal, because each
                                        // collection table is read separately after the loop.
                                        if (_rabatPct > 0)
                                        {

                                            decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                            decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);

                                            decimal _lineDiscVAL = Math.Round(_sumSalesAmt_TOT - _Ialt_Linje, 2, MidpointRounding.AwayFromZero);
                                            decimal _lineDiscSUM = Math.Round(_sumSalesAmtRV_TOT - _IaltRV_Linje, 2, MidpointRounding.AwayFromZero);

                                            DataRow temp_row8 = _SysSaleAdjmTable.NewRow();
                                            temp_row8["KontoNr"] = line_disc_account;
                                            temp_row8["BelobRV"] = _lineDiscSUM;
                                            temp_row8["BelobVAL"] = _lineDiscVAL;

                                            if (_momsPctLinje != 0)
                                            {
                                                decimal _lineDiscMomsVAL = Math.Round(((_lineDiscVAL * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                decimal _lineDiscMomsSUM = Math.Round(((_lineDiscSUM * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                temp_row8["MomsRV"] = _lineDiscMomsSUM;
                                                temp_row8["MomsVAL"] = _lineDiscMomsVAL;
                                            }
                                            else
                                            {
                                                temp_row8["MomsRV"] = 0;
                                                temp_row8["MomsVAL"] = 0;
                                            }
                                            temp_row8["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            temp_row8["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _SysSaleAdjmTable.Rows.Add(temp_row8);
                                            _SysSaleAdjmTable.AcceptChanges();
                                        }
                                        #endregion 
                                        #endregion
                                    }
                                    /****
                                     * 
                                     * -------------------------- beløb --------------------------- 
                                     * 
                                     * ***/
                                    else if (_varetypeEnum == LagerVareTyper.Engangsomkostning)
                                    {
                                        #region engangsomkostning
                                        #region Konsolider Varetransaktioner
                                        // Engangsomkostning items, like stock items and
                                        // Arbejdsressource items, collect inventory transactions
                                        // only on drafts.
                                        if (is_fak_tmp_tbls)
                                        {
                                            if (_lagerkode == Lagerkoder.Serienr || _lagerkode == Lagerkoder.Batch)
                                            {
                                                long _identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl3 = new DataTable();
                                                    temp_tbl3 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl3.Rows.Count == 1)
                                                    {
                                                        temp_tbl3.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl3.Rows[0]["line_status"] = 0;
                                                        temp_tbl3.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl3.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl3.Rows[0]["currency"] = _Valuta;
                                                        temp_tbl3.Rows[0]["exchange_rate"] = _Kurs;
                                                        temp_tbl3.Rows[0]["quantity"] = _Antal * -1;
                                                        temp_tbl3.Rows[0]["dimension"] = "";
                                                        temp_tbl3.Rows[0]["serial_number"] = "";
                                                        temp_tbl3.Rows[0]["batch_number"] = "";
                                                        temp_tbl3.Rows[0]["closed"] = true;
                                                        temp_tbl3.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl3.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl3.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl3.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl3.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_tbl3.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl3.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl3.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_tbl3.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl3.Rows[0]["account"] = _customerNr;
                                                        temp_tbl3.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl3.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        temp_tbl3.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl3.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl3.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl3.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl3.AcceptChanges();

                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl3, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                        temp_row1["Company"] = GlobalVar.ActiveId;
                                                        temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row1["item_number"] = _varenummer;
                                                        temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row1["location_id"] = _location;
                                                        temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row1["line_status"] = 0;
                                                        temp_row1["annex_no"] = _bogf_bilagsNr;
                                                        temp_row1["currency"] = _Valuta;
                                                        temp_row1["exchange_rate"] = _Kurs;
                                                        temp_row1["quantity"] = _Antal * -1;
                                                        temp_row1["dimension"] = "";
                                                        temp_row1["serial_number"] = "";
                                                        temp_row1["batch_number"] = "";
                                                        temp_row1["closed"] = true;
                                                        temp_row1["cost_price"] = _kostPris;
                                                        temp_row1["sales_price"] = _Pris;
                                                        temp_row1["sales_price_rv"] = _PrisRV;
                                                        temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row1["line_discount"] = _rabatPct;
                                                        temp_row1["bottom_discount"] = _bundRabatPct;
                                                        temp_row1["account"] = _customerNr;
                                                        temp_row1["account_name"] = _customerNavn;
                                                        temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_row1["trans_akt"] = 0;
                                                        temp_row1["identification_id"] = 0;
                                                        temp_row1["c_date"] = DateTime.Now;
                                                        temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row1["m_date"] = DateTime.Now;
                                                        temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row1);
                                                        temp_row1.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    DataRow temp_row1 = inven_transactionsTable.NewRow();
                                                    temp_row1["Company"] = GlobalVar.ActiveId;
                                                    temp_row1["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row1["item_number"] = _varenummer;
                                                    temp_row1["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row1["location_id"] = _location;
                                                    temp_row1["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row1["line_status"] = 0;
                                                    temp_row1["annex_no"] = _bogf_bilagsNr;
                                                    temp_row1["currency"] = _Valuta;
                                                    temp_row1["exchange_rate"] = _Kurs;
                                                    temp_row1["quantity"] = _Antal * -1;
                                                    temp_row1["dimension"] = "";
                                                    temp_row1["serial_number"] = "";
                                                    temp_row1["batch_number"] = "";
                                                    temp_row1["closed"] = true;
                                                    temp_row1["cost_price"] = _kostPris;
                                                    temp_row1["sales_price"] = _Pris;
                                                    temp_row1["sales_price_rv"] = _PrisRV;
                                                    temp_row1["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row1["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row1["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row1["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row1["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row1["line_discount"] = _rabatPct;
                                                    temp_row1["bottom_discount"] = _bundRabatPct;
                                                    temp_row1["account"] = _customerNr;
                                                    temp_row1["account_name"] = _customerNavn;
                                                    temp_row1["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row1["trans_akt"] = 0;
                                                    temp_row1["identification_id"] = 0;
                                                    temp_row1["c_date"] = DateTime.Now;
                                                    temp_row1["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row1["m_date"] = DateTime.Now;
                                                    temp_row1["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row1);
                                                    temp_row1.AcceptChanges();
                                                }
                                            }
                                            else if (_lagerkode == Lagerkoder.Ingen)
                                            {
                                                long _identification_id = 0;
                                                long.TryParse(_Faklin.Rows[i]["identification_id"].ToString(), out _identification_id);
                                                if (_identification_id > 0)
                                                {
                                                    DataTable temp_tbl4 = new DataTable();
                                                    temp_tbl4 = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                                    if (temp_tbl4.Rows.Count == 1)
                                                    {
                                                        temp_tbl4.Rows[0]["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_tbl4.Rows[0]["line_status"] = 0;
                                                        temp_tbl4.Rows[0]["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_tbl4.Rows[0]["annex_no"] = _bogf_bilagsNr;
                                                        temp_tbl4.Rows[0]["currency"] = _Valuta;
                                                        temp_tbl4.Rows[0]["exchange_rate"] = _Kurs;
                                                        temp_tbl4.Rows[0]["quantity"] = _Antal * -1;
                                                        temp_tbl4.Rows[0]["dimension"] = "";
                                                        temp_tbl4.Rows[0]["serial_number"] = "";
                                                        temp_tbl4.Rows[0]["batch_number"] = "";
                                                        temp_tbl4.Rows[0]["closed"] = true;
                                                        temp_tbl4.Rows[0]["cost_price"] = _kostPris;
                                                        temp_tbl4.Rows[0]["sales_price"] = _Pris;
                                                        temp_tbl4.Rows[0]["sales_price_rv"] = _PrisRV;
                                                        temp_tbl4.Rows[0]["amount_total"] = _Ialt_Linje * -1;
                                                        temp_tbl4.Rows[0]["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_tbl4.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_tbl4.Rows[0]["vat_amount"] = _Moms_Linje * -1;
                                                        temp_tbl4.Rows[0]["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_tbl4.Rows[0]["line_discount"] = _rabatPct;
                                                        temp_tbl4.Rows[0]["account"] = _customerNr;
                                                        temp_tbl4.Rows[0]["account_name"] = _customerNavn;
                                                        temp_tbl4.Rows[0]["bottom_discount"] = _bundRabatPct;
                                                        temp_tbl4.Rows[0]["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_tbl4.Rows[0]["trans_akt"] = 0;
                                                        temp_tbl4.Rows[0]["m_date"] = DateTime.Now;
                                                        temp_tbl4.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                        temp_tbl4.AcceptChanges();

                                                        DbFunctionsAll.DataTableMergeRows(temp_tbl4, inven_transactionsTable);
                                                    }
                                                    else
                                                    {
                                                        DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                        temp_row2["Company"] = GlobalVar.ActiveId;
                                                        temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                        temp_row2["item_number"] = _varenummer;
                                                        temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                        temp_row2["location_id"] = _location;
                                                        temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                        temp_row2["line_status"] = 0;
                                                        temp_row2["annex_no"] = _bogf_bilagsNr;
                                                        temp_row2["currency"] = _Valuta;
                                                        temp_row2["exchange_rate"] = _Kurs;
                                                        temp_row2["quantity"] = _Antal * -1;
                                                        temp_row2["dimension"] = "";
                                                        temp_row2["serial_number"] = "";
                                                        temp_row2["batch_number"] = "";
                                                        temp_row2["closed"] = true;
                                                        temp_row2["cost_price"] = _kostPris;
                                                        temp_row2["sales_price"] = _Pris;
                                                        temp_row2["sales_price_rv"] = _PrisRV;
                                                        temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                        temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                        temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                        temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                        temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                        temp_row2["line_discount"] = _rabatPct;
                                                        temp_row2["bottom_discount"] = _bundRabatPct;
                                                        temp_row2["account"] = _customerNr;
                                                        temp_row2["account_name"] = _customerNavn;
                                                        temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                        temp_row2["trans_akt"] = 0;
                                                        temp_row2["identification_id"] = 0;
                                                        temp_row2["c_date"] = DateTime.Now;
                                                        temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                        temp_row2["m_date"] = DateTime.Now;
                                                        temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                        inven_transactionsTable.Rows.Add(temp_row2);
                                                        temp_row2.AcceptChanges();
                                                    }
                                                } // identification_id > 0
                                                else
                                                {
                                                    DataRow temp_row2 = inven_transactionsTable.NewRow();
                                                    temp_row2["Company"] = GlobalVar.ActiveId;
                                                    temp_row2["trans_date"] = _FakHvd.Rows[0]["BilagsDato"];
                                                    temp_row2["item_number"] = _varenummer;
                                                    temp_row2["posting_text"] = fak_caption + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                                    temp_row2["location_id"] = _location;
                                                    temp_row2["line_type"] = (_Antal > 0.0m ? (int)_LagerTransactionTyper.Salg : (int)_LagerTransactionTyper.SalgsRetur);
                                                    temp_row2["line_status"] = 0;
                                                    temp_row2["annex_no"] = _bogf_bilagsNr;
                                                    temp_row2["currency"] = _Valuta;
                                                    temp_row2["exchange_rate"] = _Kurs;
                                                    temp_row2["quantity"] = _Antal * -1;
                                                    temp_row2["dimension"] = "";
                                                    temp_row2["serial_number"] = "";
                                                    temp_row2["batch_number"] = "";
                                                    temp_row2["closed"] = true;
                                                    temp_row2["cost_price"] = _kostPris;
                                                    temp_row2["sales_price"] = _Pris;
                                                    temp_row2["sales_price_rv"] = _PrisRV;
                                                    temp_row2["amount_total"] = _Ialt_Linje * -1;
                                                    temp_row2["amount_total_rv"] = _IaltRV_Linje * -1;
                                                    temp_row2["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                                                    temp_row2["vat_amount"] = _Moms_Linje * -1;
                                                    temp_row2["vat_amount_rv"] = _MomsRV_Linje * -1;
                                                    temp_row2["line_discount"] = _rabatPct;
                                                    temp_row2["bottom_discount"] = _bundRabatPct;
                                                    temp_row2["account"] = _customerNr;
                                                    temp_row2["account_name"] = _customerNavn;
                                                    temp_row2["line_action"] = (int)enum_InventTransferLineActions.Normal;
                                                    temp_row2["trans_akt"] = 0;
                                                    temp_row2["identification_id"] = 0;
                                                    temp_row2["c_date"] = DateTime.Now;
                                                    temp_row2["c_by"] = GlobalVar._CurrentUserId;
                                                    temp_row2["m_date"] = DateTime.Now;
                                                    temp_row2["m_by"] = GlobalVar._CurrentUserId;
                                                    inven_transactionsTable.Rows.Add(temp_row2);
                                                    temp_row2.AcceptChanges();
                                                }
                                            } // lagerkode = ingen
                                        } //is_fak_tmp_tbls fejls
                                        #endregion
                                        #region _SysSaleAdjmTable
                                        // Revenue and discount for Engangsomkostning lines follow
                                        // the shared rules; in this branch the discount row is
                                        // built before the production step.
                                        string _salgsKonto = _Faklin.Rows[i]["VaresalgsFinansNr"].ToString();
                                        if (_salgsKonto == "")
                                            _salgsKonto = error_account;

                                        if (_salgsKonto != "")
                                        {
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _salgsKonto;

                                            decimal _Ialt_dest = 0m;
                                            decimal _IaltRV_dest = 0m;

                                            if (_rabatPct > 0.0m)
                                            {
                                                decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                                decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);
                                                decimal _momsTHIS = 0.0m;
                                                decimal _momsTHISRV = 0.0m;
                                                if (_momsPctLinje > 0.0m)
                                                {
                                                    _momsTHIS = Math.Round((_sumSalesAmt_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                    _momsTHISRV = Math.Round((_sumSalesAmtRV_TOT * _momsPctLinje / 100), 2, MidpointRounding.AwayFromZero);
                                                }
                                                temp_row7["BelobVAL"] = _sumSalesAmt_TOT * (-1m);
                                                temp_row7["MomsVAL"] = _momsTHIS * (-1m);
                                                temp_row7["BelobRV"] = _sumSalesAmtRV_TOT * (-1m);
                                                temp_row7["MomsRV"] = _momsTHISRV * (-1m);
                                            }
                                            else
                                            {
                                                temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                                temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                                temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                                temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            }

                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;

                                            _FakVarerSale.Rows.Add(temp_row7);
                                            _FakVarerSale.AcceptChanges();

                                            // This settings reload decides where this line's
                                            // discount row, built next, is booked.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                                            if (!sales_settings.sales_book_line_discount_separately)
                                            {
                                                line_disc_account = _salgsKonto;
                                                if (line_disc_account == "")
                                                    line_disc_account = error_account;
                                            }
                                            else
                                            {
                                                line_disc_account = line_disc_account_tmp;
                                            }
                                            _Ialt_dest = (decimal)_Faklin.Rows[i]["Ialt"] * (-1m);
                                            _IaltRV_dest = (decimal)_Faklin.Rows[i]["IaltRV"] * (-1m);
                                        }

                                        // The discount row uses the account chosen just above, and
                                        // is positive for an invoice line.
                                        if (_rabatPct > 0)
                                        {

                                            decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                            decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);

                                            decimal _lineDiscVAL = Math.Round(_sumSalesAmt_TOT - _Ialt_Linje, 2, MidpointRounding.AwayFromZero);
                                            decimal _lineDiscSUM = Math.Round(_sumSalesAmtRV_TOT - _IaltRV_Linje, 2, MidpointRounding.AwayFromZero);

                                            DataRow temp_row8 = _SysSaleAdjmTable.NewRow();
                                            temp_row8["KontoNr"] = line_disc_account;
                                            temp_row8["BelobRV"] = _lineDiscSUM;
                                            temp_row8["BelobVAL"] = _lineDiscVAL;

                                            if (_momsPctLinje != 0)
                                            {
                                                decimal _lineDiscMomsVAL = Math.Round(((_lineDiscVAL * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                decimal _lineDiscMomsSUM = Math.Round(((_lineDiscSUM * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                                temp_row8["MomsRV"] = _lineDiscMomsSUM;
                                                temp_row8["MomsVAL"] = _lineDiscMomsVAL;
                                            }
                                            else
                                            {
                                                temp_row8["MomsRV"] = 0;
                                                temp_row8["MomsVAL"] = 0;
                                            }
                                            temp_row8["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            temp_row8["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _SysSaleAdjmTable.Rows.Add(temp_row8);
                                            _SysSaleAdjmTable.AcceptChanges();
                                        }

                                        // 2: Produktionskonsumering..
                                        if (_lagerkode == Lagerkoder.Produktion)
                                        {
                                            // Production postings for Engangsomkostning items cast
                                            // cost and quantity directly, so null values fail the
                                            // line through the per-line catch.
                                            if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                            {
                                                //produktion tabstruktur-->
                                                DataRow temp_row2 = _prodConsumptionTable.NewRow();
                                                temp_row2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                                temp_row2["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                                temp_row2["MomsVAL"] = 0;
                                                temp_row2["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                                temp_row2["MomsRV"] = 0;
                                                temp_row2["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodConsumptionTable.Rows.Add(temp_row2);
                                                _prodConsumptionTable.AcceptChanges();
                                            }
                                            //Warhouse
                                            if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                            {
                                                //warhouse tabstruktur-->
                                                DataRow temp_row1 = _prodWarehouseTable.NewRow();
                                                temp_row1["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                                temp_row1["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsVAL"] = 0;
                                                temp_row1["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                                temp_row1["MomsRV"] = 0;
                                                temp_row1["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                                _prodWarehouseTable.Rows.Add(temp_row1);
                                                // <--warhouse tabstruktur
                                                _prodWarehouseTable.AcceptChanges();
                                            }// <--- Produktionskonsumering
                                        }

                                        #endregion
                                        #endregion
                                    }
                                }
                                else
                                {
                                    if (is_fak_tmp_tbls == false)
                                    {
                                        Log_files.write_line(_logfile, "Varenummer findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString());
                                    }
                                    else
                                    {
                                        // On drafts a missing or ambiguous item fails the line:
                                        // the message goes to error_msg, result is cleared, and
                                        // the loop moves on to the next line.
                                        error_msg += "BilagsNr " + annex_no + ", Varenummer (" + _Faklin.Rows[i]["VareNr"].ToString() + ") findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString() + "\n\n";
                                        result = false;
                                    }
                                }
                                #endregion
                            }
                            else if (_linjeTypeEnum == LineTypes.Ressource)
                            {
                                _ProductsSalesTable.Clear();
                                // Ressource lines look up the product by HovedVareNr, not by
                                // VareNr. On drafts the found product supplies the starting stock,
                                // while the running stock row is keyed by the line's own VareNr.
                                _ProductsSalesTable = db_products_func.get_product_by_product_no(_Faklin.Rows[i]["HovedVareNr"].ToString(), true, da);

                                if (_ProductsSalesTable.Rows.Count == 1 || is_fak_tmp_tbls == false)
                                {
                                    #region produceres på lager
                                    // Only Lagervare and Tjeneste resources post anything; any
                                    // other Varetype passes through with no rows.
                                    if (_varetypeEnum == LagerVareTyper.Lagervare)
                                    {
                                        #region temp table slettes ved temp table bogføring
                                        // For resource lines on drafts, stock is tracked per item
                                        // in _SysProdSaleAdjmTable. The first line for an item
                                        // starts from the product's on-hand quantity, and later
                                        // lines for the same item subtract from that running row.
                                        // Example: on hand 10, lines of 3 and 2 leave 5.
                                        if (is_fak_tmp_tbls)
                                        {
                                            bool match_found = false;
                                            int row_index = -1;
                                            // row_index is incremented before each test, so after
                                            // a match it holds that row's position. Without a
                                            // match it ends on the last index, which is why
                                            // match_found is tested as well.
                                            foreach (DataRow dr in _SysProdSaleAdjmTable.Rows)
                                            {
                                                row_index++;
                                                if (dr["VareNr"].ToString() == _Faklin.Rows[i]["VareNr"].ToString())
                                                {
                                                    match_found = true;
                                                    break;
                                                }
                                            }
                                            if (match_found && row_index > -1)
                                            {
                                                // Both stock figures fall by the line quantity, and
                                                // a negative quantity adds it back. Example: 10 on
                                                // hand, then lines of 3 and -1, leave 8.
                                                _SysProdSaleAdjmTable.Rows[row_index]["Beholdning"] = (decimal)_SysProdSaleAdjmTable.Rows[row_index]["Beholdning"] - (decimal)_Faklin.Rows[i]["Antal"];
                                                _SysProdSaleAdjmTable.Rows[row_index]["Disponibelbeholdning"] = (decimal)_SysProdSaleAdjmTable.Rows[row_index]["Disponibelbeholdning"] - (decimal)_Faklin.Rows[i]["Antal"];
                                                _SysProdSaleAdjmTable.AcceptChanges();
                                            }
                                            else
                                            {
                                                // The product's Beholdning must be a non-null
                                                // decimal here; a DBNull throws into the per-line
                                                // catch.
                                                decimal temp_beh = (decimal)_ProductsSalesTable.Rows[0]["Beholdning"];
                                                temp_beh = temp_beh - (decimal)_Faklin.Rows[i]["Antal"];
                                                decimal temp_disp_beh = 0m;
                                                // A null available quantity counts as 0 before the
                                                // line quantity is subtracted.
                                                if (_ProductsSalesTable.Rows[0]["DisponibelBeholdning"] != System.DBNull.Value)
                                                {
                                                    temp_disp_beh = (decimal)_ProductsSalesTable.Rows[0]["DisponibelBeholdning"];
                                                }
                                                temp_disp_beh = temp_disp_beh - (decimal)_Faklin.Rows[i]["Antal"];

                                                DataRow tem_row = _SysProdSaleAdjmTable.NewRow();
                                                tem_row["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                                tem_row["Beholdning"] = temp_beh;
                                                tem_row["Disponibelbeholdning"] = temp_disp_beh;
                                                _SysProdSaleAdjmTable.Rows.Add(tem_row);
                                                _SysProdSaleAdjmTable.AcceptChanges();
                                            }

                                            #region temp table for varer...
                                            // _RessourceSale gets the columns set below when it
                                            // is created, and any exception is caught per line
                                            // and reported as an unknown journal error.
                                            DataRow row_1 = _RessourceSale.NewRow();

                                            // The resource row takes its VareNr from HovedVareNr
                                            // in this branch, whereas the Tjeneste resource branch
                                            // below takes the line's VareNr.
                                            row_1["Company"] = GlobalVar.ActiveId;
                                            row_1["VareNr"] = _Faklin.Rows[i]["HovedVareNr"].ToString();
                                            row_1["Lager"] = _Faklin.Rows[i]["Lager"];
                                            row_1["Dato"] = _FakHvd.Rows[0]["BilagsDato"];
                                            // LinieType is 0 for a positive quantity and 1
                                            // otherwise, and Antal is negated, following the same
                                            // sign rule as the inventory transactions.
                                            row_1["LinieType"] = (_Antal > 0.0m ? 0 : 1);
                                            row_1["BilagsNr"] = _bogf_bilagsNr;
                                            // The resource text carries B: with the journal
                                            // document number instead of the customer name, for
                                            // example "Faktura (D:1001 B:57)".
                                            row_1["Tekst"] = fak_caption + " (D:" + _customerNr + " B:" + _bogf_bilagsNr + ")";
                                            row_1["Antal"] = _Antal * -1;
                                            // Kostpris is cast directly from VareKøbsPris, so a
                                            // null cost fails the line.
                                            row_1["Kostpris"] = (decimal)_Faklin.Rows[i]["VareKøbsPris"];
                                            row_1["KundeNr"] = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                                            row_1["KundeNavn"] = _FakHvd.Rows[0]["FakKundeNavn"].ToString();

                                            decimal _salesPrice = 0.0m;
                                            // Price and both discount percents are reparsed with
                                            // TryParse, so null values count as 0 in the resource
                                            // row.
                                            decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _salesPrice);
                                            decimal _LinjeRabatFakt = 0.0m;
                                            decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _LinjeRabatFakt);
                                            _bundRabatPct = 0.0m;
                                            decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct);
                                            decimal _antal = 0.0m;
                                            decimal.TryParse(_Faklin.Rows[i]["Antal"].ToString(), out _antal);

                                            // Line and bottom discount percentages are added
                                            // before the price is computed. Example: 10% + 5%
                                            // gives 15% off, not compounded.
                                            decimal _discount_pct = _LinjeRabatFakt + _bundRabatPct;
                                            decimal _total_price = BeregnOrdreLinjeIalt(100m, _salesPrice, _discount_pct);

                                            // SalgsPris keeps the undiscounted unit price and
                                            // SalgsPrisThis the result of BeregnOrdreLinjeIalt;
                                            // both percentages are stored beside them.
                                            row_1["SalgsPris"] = _salesPrice;
                                            row_1["SalgsPrisThis"] = _total_price;
                                            row_1["LinjeRabat"] = _LinjeRabatFakt;
                                            row_1["BundRabat"] = _bundRabatPct;
                                            // Serial and batch codes come from the line's SnBnKode
                                            // and BatchNr; unlike the inventory transactions, the
                                            // resource row keeps them.
                                            row_1["SerieNrKode"] = _Faklin.Rows[i]["SnBnKode"];
                                            row_1["BatchKode"] = _Faklin.Rows[i]["BatchNr"];
                                            row_1["Dim"] = "";
                                            // Every resource row starts with Closed false, an
                                            // empty Dim and TransAkt 0.
                                            row_1["Closed"] = false;
                                            row_1["TransAkt"] = 0;

                                            _RessourceSale.Rows.Add(row_1);
                                            _RessourceSale.AcceptChanges();
                                            #endregion
                                        } // temp tables
                                        #endregion

                                        // Resource lines post their stored net totals to sales and
                                        // are never split into gross and discount.
                                        if (_Faklin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            // Ressource revenue is added only when the line has a
                                            // sales account. There is no fallback to the error
                                            // account here, so a resource line without one posts
                                            // no revenue.
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _Faklin.Rows[i]["VaresalgsFinansNr"];
                                            temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                            temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                            temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                            temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _FakVarerSale.Rows.Add(temp_row7);
                                            _FakVarerSale.AcceptChanges();
                                        }

                                        // Lagervare resources always attempt both consumption and
                                        // warehouse rows, without the Produktion stock code test
                                        // that item lines need.
                                        if (_Faklin.Rows[i]["VareForbrugFinansNr"].ToString() != "")
                                        {
                                            //produge tabstruktur-->
                                            DataRow temp_row2 = _prodConsumptionTable.NewRow();
                                            temp_row2["KontoNr"] = _Faklin.Rows[i]["VareForbrugFinansNr"];
                                            // Example: cost 20 and Antal 3 post 60.00 to
                                            // consumption and -60.00 to the warehouse account.
                                            temp_row2["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                            temp_row2["MomsVAL"] = 0;
                                            temp_row2["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"]), 2, MidpointRounding.AwayFromZero);
                                            temp_row2["MomsRV"] = 0;
                                            temp_row2["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _prodConsumptionTable.Rows.Add(temp_row2);
                                            _prodConsumptionTable.AcceptChanges();
                                        }

                                        if (_Faklin.Rows[i]["LagerFinansNr"].ToString() != "")
                                        {
                                            //warhouse tabstruktur-->
                                            DataRow temp_row1 = _prodWarehouseTable.NewRow();
                                            temp_row1["KontoNr"] = _Faklin.Rows[i]["LagerFinansNr"];
                                            temp_row1["BelobVAL"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                            temp_row1["MomsVAL"] = 0;
                                            temp_row1["BelobRV"] = Math.Round(((decimal)_Faklin.Rows[i]["VareKøbsPris"] * (decimal)_Faklin.Rows[i]["Antal"] * -1), 2, MidpointRounding.AwayFromZero);
                                            temp_row1["MomsRV"] = 0;
                                            temp_row1["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _prodWarehouseTable.Rows.Add(temp_row1);
                                            // <--warhouse tabstruktur
                                            _prodWarehouseTable.AcceptChanges();
                                        }
                                    }
                                    else if (_varetypeEnum == LagerVareTyper.Tjeneste)
                                    {
                                        // Tjeneste resources keep the same running stock rows as
                                        // Lagervare resources, so a service's stock figures fall
                                        // too.
                                        if (is_fak_tmp_tbls)
                                        {
                                            bool match_found = false;
                                            int row_index = -1;
                                            foreach (DataRow dr in _SysProdSaleAdjmTable.Rows)
                                            {
                                                row_index++;
                                                if (dr["VareNr"].ToString() == _Faklin.Rows[i]["VareNr"].ToString())
                                                {
                                                    match_found = true;
                                                    break;
                                                }
                                            }
                                            if (match_found && row_index > -1)
                                            {
                                                _SysProdSaleAdjmTable.Rows[row_index]["Beholdning"] = (decimal)_SysProdSaleAdjmTable.Rows[row_index]["Beholdning"] - (decimal)_Faklin.Rows[i]["Antal"];
                                                _SysProdSaleAdjmTable.Rows[row_index]["Disponibelbeholdning"] = (decimal)_SysProdSaleAdjmTable.Rows[row_index]["Disponibelbeholdning"] - (decimal)_Faklin.Rows[i]["Antal"];
                                                _SysProdSaleAdjmTable.AcceptChanges();
                                            }
                                            else
                                            {
                                                decimal temp_beh = (decimal)_ProductsSalesTable.Rows[0]["Beholdning"];
                                                temp_beh = temp_beh - (decimal)_Faklin.Rows[i]["Antal"];
                                                decimal temp_disp_beh = 0m;
                                                if (_ProductsSalesTable.Rows[0]["DisponibelBeholdning"] != System.DBNull.Value)
                                                {
                                                    temp_disp_beh = (decimal)_ProductsSalesTable.Rows[0]["DisponibelBeholdning"];
                                                }
                                                temp_disp_beh = temp_disp_beh - (decimal)_Faklin.Rows[i]["Antal"];

                                                DataRow tem_row = _SysProdSaleAdjmTable.NewRow();
                                                tem_row["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                                tem_row["Beholdning"] = temp_beh;
                                                tem_row["Disponibelbeholdning"] = temp_disp_beh;
                                                _SysProdSaleAdjmTable.Rows.Add(tem_row);
                                                _SysProdSaleAdjmTable.AcceptChanges();
                                            }

                                            #region temp table for varer...
                                            DataRow row_1 = _RessourceSale.NewRow();

                                            row_1["Company"] = GlobalVar.ActiveId;
                                            // The resource row here uses the line's VareNr, unlike
                                            // the Lagervare resource branch.
                                            row_1["VareNr"] = _Faklin.Rows[i]["VareNr"].ToString();
                                            row_1["Lager"] = _Faklin.Rows[i]["Lager"];
                                            row_1["Dato"] = _FakHvd.Rows[0]["BilagsDato"];
                                            row_1["LinieType"] = (_Antal > 0.0m ? 0 : 1);
                                            row_1["BilagsNr"] = _bogf_bilagsNr;
                                            row_1["Tekst"] = fak_caption + " (D:" + _customerNr + " B:" + _bogf_bilagsNr + ")";
                                            row_1["Antal"] = _Antal * -1;
                                            row_1["Kostpris"] = (decimal)_Faklin.Rows[i]["VareKøbsPris"];
                                            row_1["KundeNr"] = _FakHvd.Rows[0]["FakKundeNr"].ToString();
                                            row_1["KundeNavn"] = _FakHvd.Rows[0]["FakKundeNavn"].ToString();

                                            decimal _salesPrice = 0.0m;
                                            decimal.TryParse(_Faklin.Rows[i]["Pris"].ToString(), out _salesPrice);
                                            decimal _LinjeRabatFakt = 0.0m;
                                            decimal.TryParse(_Faklin.Rows[i]["RabatPct"].ToString(), out _LinjeRabatFakt);
                                            _bundRabatPct = 0.0m;
                                            decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct);
                                            decimal _antal = 0.0m;
                                            decimal.TryParse(_Faklin.Rows[i]["Antal"].ToString(), out _antal);

                                            decimal _discount_pct = _LinjeRabatFakt + _bundRabatPct;
                                            decimal _total_price = BeregnOrdreLinjeIalt(100m, _salesPrice, _discount_pct);

                                            row_1["SalgsPris"] = _salesPrice;
                                            row_1["SalgsPrisThis"] = _total_price;
                                            row_1["LinjeRabat"] = _LinjeRabatFakt;
                                            row_1["BundRabat"] = _bundRabatPct;
                                            row_1["SerieNrKode"] = _Faklin.Rows[i]["SnBnKode"];
                                            row_1["BatchKode"] = _Faklin.Rows[i]["BatchNr"];
                                            row_1["Dim"] = "";
                                            row_1["Closed"] = false;
                                            row_1["TransAkt"] = 0;

                                            _RessourceSale.Rows.Add(row_1);
                                            _RessourceSale.AcceptChanges();
                                            #endregion
                                        }

                                        // Tjeneste resources post revenue only; no consumption or
                                        // warehouse rows follow.
                                        if (_Faklin.Rows[i]["VaresalgsFinansNr"].ToString() != "")
                                        {
                                            DataRow temp_row7 = _FakVarerSale.NewRow();
                                            temp_row7["KontoNr"] = _Faklin.Rows[i]["VaresalgsFinansNr"];
                                            temp_row7["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                            temp_row7["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1);
                                            temp_row7["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                            temp_row7["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1);
                                            temp_row7["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                            _FakVarerSale.Rows.Add(temp_row7);
                                            _FakVarerSale.AcceptChanges();
                                        }
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // A missing or ambiguous main product fails the line. The
                                    // message names the line's VareNr, while the lookup used
                                    // HovedVareNr.
                                    result = false;
                                    error_msg += "BilagsNr " + annex_no + ", Varenummer (til RESSOURCE) findes ikke: " + _Faklin.Rows[i]["VareNr"].ToString() + "\n\n";
                                }
                            }
                            else if (_linjeTypeEnum == LineTypes.Hæftelse)
                            {
                                // Hæftelse lines skip the collection tables. Each one becomes a
                                // single journal row at once, booked to the account number held in
                                // the line's VareNr, with Betegnelse as its text.
                                DataRow _syskladde_row = _Syskladde.NewRow();

                                _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                                _syskladde_row["Company"] = GlobalVar.ActiveId;
                                _syskladde_row["LineNo"] = lineNr;
                                _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                                _syskladde_row["doc_type"] = bilagsType;
                                _syskladde_row["DType"] = "Finans";
                                // The account number is taken from VareNr without the
                                // chart-of-accounts check that the grouped lines get.
                                _syskladde_row["DKontoNr"] = _Faklin.Rows[i]["VareNr"];
                                string _txt = _Faklin.Rows[i]["Betegnelse"].ToString();
                                // Example text: a line described "Deposit" for customer 1001 reads
                                // "Deposit (D:1001 N:" followed by the name and ")".
                                _syskladde_row["Tekst"] = _txt + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                                // MomsKode starts empty and is set below only where the header VAT
                                // code applies.
                                _syskladde_row["MomsKode"] = "";

                                // Liability lines with a discount post the gross amount and VAT
                                // computed from it. VAT is recomputed only when both the percent
                                // and the stored VAT are nonzero; otherwise the stored VAT is used
                                // with no VAT code.
                                if (_rabatPct > 0.0m)
                                {
                                    // Example: 2 x 50 with a discount posts BelobVAL -100 here,
                                    // while the discount row below adds back the difference to
                                    // Ialt.
                                    _syskladde_row["BelobRV"] = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero) * (-1m);
                                    _syskladde_row["BelobVAL"] = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero) * (-1m);
                                    if (_momsPctLinje != 0 && _Moms_Linje != 0)
                                    {
                                        // VAT is computed from the unrounded product and rounded
                                        // once. Example: 1 x 10.018 at 25% gives 2.5045, posted as
                                        // -2.50, whereas the item branches round the gross to
                                        // 10.02 first and would get 2.51.
                                        decimal _momsRV = (_Antal * _Pris * _momsPctLinje) / 100;
                                        decimal _momsRVRV = (_Antal * _PrisRV * _momsPctLinje) / 100;

                                        _syskladde_row["MomsVAL"] = Math.Round(_momsRV, 2, MidpointRounding.AwayFromZero) * (-1m);
                                        _syskladde_row["MomsRV"] = Math.Round(_momsRVRV, 2, MidpointRounding.AwayFromZero) * (-1m);
                                        // The header VAT code is attached only when the VAT is
                                        // recomputed.
                                        _syskladde_row["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                                    }
                                    else
                                    {
                                        // Here the stored line VAT is posted without a VAT code.
                                        _syskladde_row["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1m);
                                        _syskladde_row["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1m);
                                        _syskladde_row["MomsKode"] = "";
                                    }
                                }
                                else
                                {
                                    // Without a discount, the stored net totals and VAT post with
                                    // the header VAT code, even when that VAT is zero.
                                    _syskladde_row["BelobRV"] = ((decimal)_Faklin.Rows[i]["IaltRV"]) * (-1);
                                    _syskladde_row["BelobVAL"] = ((decimal)_Faklin.Rows[i]["Ialt"]) * (-1);
                                    _syskladde_row["MomsRV"] = ((decimal)_Faklin.Rows[i]["MomsRV"]) * (-1m);
                                    _syskladde_row["MomsVAL"] = ((decimal)_Faklin.Rows[i]["Moms"]) * (-1m);
                                    _syskladde_row["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                                }


                                // MType and Mkonto stay empty on every journal row this method
                                // builds.
                                _syskladde_row["MType"] = "";
                                _syskladde_row["Mkonto"] = "";
                                _syskladde_row["Dim"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;

                                // Hæftelse rows take currency and rate from the header, like the
                                // revenue rows.
                                _syskladde_row["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                                _syskladde_row["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];

                                // The row is added to _Syskladde and, outside test mode, passed to
                                // DoInsertTA at once, before result is checked. Hæftelse rows are
                                // therefore inserted even when a later line fails.
                                _Syskladde.Rows.Add(_syskladde_row);
                                _Syskladde.AcceptChanges();

                                // Liability lines are added to the journal during the loop, so
                                // they get line numbers before the grouped sales lines.
                                if (!is_test)
                                    DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                // lineNr advances in test mode too, so the in-memory journal keeps
                                // consecutive LineNo values.
                                lineNr++;

                                if (_rabatPct > 0)
                                {
                                    decimal _sumSalesAmt_TOT = Math.Round((_Antal * _Pris), 2, MidpointRounding.AwayFromZero);
                                    decimal _sumSalesAmtRV_TOT = Math.Round((_Antal * _PrisRV), 2, MidpointRounding.AwayFromZero);

                                    decimal _lineDiscVAL = Math.Round(_sumSalesAmt_TOT - _Ialt_Linje, 2, MidpointRounding.AwayFromZero);
                                    decimal _lineDiscSUM = Math.Round(_sumSalesAmtRV_TOT - _IaltRV_Linje, 2, MidpointRounding.AwayFromZero);

                                    DataRow temp_row8 = _SysSaleAdjmTable.NewRow();
                                    // The Hæftelse discount row always uses the configured line
                                    // discount account restored at the top of the loop, because
                                    // this branch never switches line_disc_account.
                                    temp_row8["KontoNr"] = line_disc_account;
                                    temp_row8["BelobRV"] = _lineDiscSUM;
                                    temp_row8["BelobVAL"] = _lineDiscVAL;

                                    if (_momsPctLinje != 0)
                                    {
                                        decimal _lineDiscMomsVAL = Math.Round(((_lineDiscVAL * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                        decimal _lineDiscMomsSUM = Math.Round(((_lineDiscSUM * _momsPctLinje / 100)), 2, MidpointRounding.AwayFromZero);
                                        temp_row8["MomsRV"] = _lineDiscMomsSUM;
                                        temp_row8["MomsVAL"] = _lineDiscMomsVAL;
                                    }
                                    else
                                    {
                                        temp_row8["MomsRV"] = 0;
                                        temp_row8["MomsVAL"] = 0;
                                    }
                                    temp_row8["TextBogf"] = _Faklin.Rows[i]["VareNr"].ToString();
                                    temp_row8["Dimension"] = _dimAnp > 0 ? _dimAnp.ToString() : _dim;
                                    _SysSaleAdjmTable.Rows.Add(temp_row8);
                                    _SysSaleAdjmTable.AcceptChanges();
                                }
                            }

                            // Marks the processed line for deletion in the line table. The mark is
                            // set only when no exception occurred.
                            _Faklin.Rows[i]["line_action"] = (int)enum_InventTransferLineActions.Delete;
                        }
                        catch
                        {
                            // Parses the line type without TryParse. A non-numeric value throws
                            // again here, out of this catch, and reaches the outer catch.
                            int _linjeType = int.Parse(_Faklin.Rows[i]["LinieType"].ToString());
                            // LinieNr is parsed safely for the message; an unparseable value shows
                            // as 0.
                            int _linjeNr = 0;
                            int.TryParse(_Faklin.Rows[i]["LinieNr"].ToString(), out _linjeNr);

                            // A failing line does not stop the loop. It sets result false, so no
                            // journal lines are written at line 2199.
                            error_msg += "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + _linjeNr.ToString() + " varenummer: " + _Faklin.Rows[i]["VareNr"] + "\n\n";
                            result = false;
                            // The enum value serves only to print the line type by name in the
                            // log.
                            LineTypes _linjeTypeEnum = LineTypes.Tom;
                            _linjeTypeEnum = (LineTypes)_linjeType;
                            if (!is_test)
                            {
                                // The log entry also names HovedVareNr, so failed Ressource lines
                                // can be traced to their main product.
                                Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> "
                                    + "BilagsNr: " + _Faklin.Rows[i]["BilagsNr"]
                                   + ", LinieType: " + _linjeTypeEnum
                                   + ", LinieNr: " + _Faklin.Rows[i]["LinieNr"]
                                   + ", VareNr: " + _Faklin.Rows[i]["VareNr"]
                                   + ", HovedVareNr: " + _Faklin.Rows[i]["HovedVareNr"] + "****");
                            }
                        }
                    } // ekpliser linjer igennem
                    #endregion 
                    #region syskladde
                    // AcceptChanges commits the line_action marks and any test-mode Moms
                    // corrections in _Faklin, so the table later handed to the move step carries
                    // no pending changes.
                    _Faklin.AcceptChanges();
                    // The grouped rows and the booking run only when no line failed. Hæftelse rows
                    // were already passed to DoInsertTA during the loop and are not taken back
                    // here.
                    if (result)
                    {
                        // Sorting by KontoNr and then Dimension puts equal keys next to each
                        // other, which the grouping loop needs so that each key opens exactly one
                        // journal line.
                        _FakVarerSale = resort(_FakVarerSale, "KontoNr, Dimension", "ASC");
                        decimal TempSysSaleAdjmBelobVAL = 0;
                        decimal TempSysSaleAdjmMomsVAL = 0;
                        decimal TempSysSaleAdjmBelobRV = 0;
                        decimal TempSysSaleAdjmMomsRV = 0;
                        string TempSysSaleAdjmKontoNr = "";
                        // The key starts as an empty account with dimension "0". No sales row has
                        // an empty account, so the first row always opens a group.
                        string TempSysSaleAdjmDim = "0";

                        foreach (DataRow dr in _FakVarerSale.Rows)
                        {
                            string _syskladderr_ktonr = dr["KontoNr"].ToString();
                            string _syskladderr_dimension = dr["Dimension"].ToString();

                            // Totals are reset on every row, but they are used only when a new
                            // group starts, so later rows of the same group add nothing extra.
                            TempSysSaleAdjmBelobVAL = 0m;
                            TempSysSaleAdjmMomsVAL = 0m;
                            TempSysSaleAdjmBelobRV = 0m;
                            TempSysSaleAdjmMomsRV = 0m;
                            // The sales table is sorted by KontoNr and Dimension, so the first row
                            // of each account/dimension group starts a new journal line. The inner
                            // loop then sums every row of that group into one line. Example: rows
                            // (3000,"0",-100) and (3000,"0",-50) give one "Omsætning" line of
                            // -150.
                            if (TempSysSaleAdjmKontoNr != dr["KontoNr"].ToString() ||
                                TempSysSaleAdjmDim != dr["Dimension"].ToString() ||
                                (TempSysSaleAdjmKontoNr == dr["KontoNr"].ToString()
                                && TempSysSaleAdjmDim != dr["Dimension"].ToString()))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer omsætning i systemkladden..");
                                }
                                // The current row's key becomes the group key, so later rows with
                                // the same key skip this block.
                                TempSysSaleAdjmKontoNr = dr["KontoNr"].ToString();
                                TempSysSaleAdjmDim = dr["Dimension"].ToString();

                                // The inner scan walks the whole table for each new group and adds
                                // only rows whose account and dimension match the group key.
                                foreach (DataRow dr_faklin in _FakVarerSale.Rows)
                                {
                                    if (dr_faklin["KontoNr"].ToString() == TempSysSaleAdjmKontoNr
                                        && dr_faklin["Dimension"].ToString() == TempSysSaleAdjmDim)
                                    {
                                        // All four amounts are summed column by column, so the
                                        // journal line keeps the VAT that each sales row carried.
                                        TempSysSaleAdjmBelobVAL += (decimal)dr_faklin["BelobVAL"];
                                        TempSysSaleAdjmMomsVAL += (decimal)dr_faklin["MomsVAL"];
                                        TempSysSaleAdjmBelobRV += (decimal)dr_faklin["BelobRV"];
                                        TempSysSaleAdjmMomsRV += (decimal)dr_faklin["MomsRV"];
                                    }
                                }

                                #region find checck account first
                                string temp_konto = "";
                                // Account numbers not found in the chart of accounts are posted to
                                // the error account, so the journal never points at an unknown
                                // account.
                                System.Data.DataRow[] rowsFaklin = _alle_konti.Select("KontoNr='" + TempSysSaleAdjmKontoNr + "'");
                                if (rowsFaklin.Length != 0)
                                {
                                    temp_konto = TempSysSaleAdjmKontoNr;
                                }
                                else
                                {
                                    temp_konto = error_account;
                                }
                                #endregion

                                // Example with VAT: rows (3000, "2", -100, VAT -25) and (3000,
                                // "2", -40, VAT -10) become one revenue row with BelobVAL -140,
                                // MomsVAL -35 and Dim "2".
                                DataRow _syskladde_row = _Syskladde.NewRow();

                                _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                                _syskladde_row["Company"] = GlobalVar.ActiveId;
                                _syskladde_row["LineNo"] = lineNr;
                                _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                                _syskladde_row["doc_type"] = bilagsType;
                                _syskladde_row["DType"] = "Finans";
                                _syskladde_row["DKontoNr"] = temp_konto;
                                // Every revenue line of the document has the same text, "Omsætning
                                // (D:" with the customer number, then " N:" with the name and ")".
                                _syskladde_row["Tekst"] = "Omsætning (D:" + _customerNr + " N:" + _customerNavn + ")";
                                // Revenue rows carry their summed VAT amounts but no VAT code.
                                _syskladde_row["MomsKode"] = "";

                                _syskladde_row["BelobRV"] = TempSysSaleAdjmBelobRV;
                                _syskladde_row["BelobVAL"] = TempSysSaleAdjmBelobVAL;

                                _syskladde_row["MType"] = "";
                                _syskladde_row["Mkonto"] = "";
                                _syskladde_row["Dim"] = TempSysSaleAdjmDim;

                                _syskladde_row["MomsRV"] = TempSysSaleAdjmMomsRV;
                                _syskladde_row["MomsVAL"] = TempSysSaleAdjmMomsVAL;

                                // Revenue rows use the header currency and rate.
                                _syskladde_row["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                                _syskladde_row["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];

                                _Syskladde.Rows.Add(_syskladde_row);
                                _Syskladde.AcceptChanges();

                                // Journal rows are written through GlobalVar's tracking connection
                                // and transaction, not through the cn and da passed in; test mode
                                // only adds them to the in-memory table.
                                if (!is_test)
                                    DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                lineNr++;
                            }
                        }

                        // The working totals and key are reset before the discount rows reuse the
                        // same variables.
                        TempSysSaleAdjmBelobVAL = 0;
                        TempSysSaleAdjmMomsVAL = 0;
                        TempSysSaleAdjmBelobRV = 0;
                        TempSysSaleAdjmMomsRV = 0;
                        TempSysSaleAdjmKontoNr = "";
                        TempSysSaleAdjmDim = "";
                        // Discount rows are read one by one, with no sort or grouping.
                        string TempSysSaleAdjmTextBogf = "0";
                        // Line discounts are not grouped: every row in _SysSaleAdjmTable becomes
                        // its own journal line, with the item number in the text.
                        foreach (DataRow dr in _SysSaleAdjmTable.Rows)
                        {
                            TempSysSaleAdjmKontoNr = dr["KontoNr"].ToString();
                            TempSysSaleAdjmTextBogf = dr["TextBogf"].ToString();
                            TempSysSaleAdjmDim = dr["Dimension"].ToString();
                            // Amounts are reparsed with TryParse from text, so a null in a
                            // discount row posts 0 here instead of throwing.
                            decimal.TryParse(dr["BelobVAL"].ToString(), out TempSysSaleAdjmBelobVAL);
                            decimal.TryParse(dr["MomsVAL"].ToString(), out TempSysSaleAdjmMomsVAL);
                            decimal.TryParse(dr["BelobRV"].ToString(), out TempSysSaleAdjmBelobRV);
                            decimal.TryParse(dr["MomsRV"].ToString(), out TempSysSaleAdjmMomsRV);

                            DataRow _syskladde_row = _Syskladde.NewRow();

                            _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                            _syskladde_row["Company"] = GlobalVar.ActiveId;
                            _syskladde_row["LineNo"] = lineNr;
                            _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                            _syskladde_row["doc_type"] = bilagsType;
                            _syskladde_row["DType"] = "Finans";
                            // The discount account was chosen per line and is used as is, without
                            // the chart-of-accounts check the revenue lines get.
                            _syskladde_row["DKontoNr"] = TempSysSaleAdjmKontoNr;
                            // Example text: "Linjerabat ITEM-7 (D:1001 N:" followed by the
                            // customer name and ")".
                            _syskladde_row["Tekst"] = "Linjerabat " + TempSysSaleAdjmTextBogf + " (D:" + _customerNr + " N:" + _customerNavn + ")";
                            // The header VAT code is set only when the discount line carries VAT,
                            // so zero-VAT discounts post without a VAT code.
                            if (TempSysSaleAdjmMomsVAL != 0m)
                                _syskladde_row["MomsKode"] = _FakHvd.Rows[0]["MomsKode"].ToString();
                            else
                                _syskladde_row["MomsKode"] = "";

                            _syskladde_row["BelobRV"] = TempSysSaleAdjmBelobRV;
                            _syskladde_row["BelobVAL"] = TempSysSaleAdjmBelobVAL;

                            _syskladde_row["MType"] = "";
                            _syskladde_row["Mkonto"] = "";
                            // Each discount keeps the dimension of its own line.
                            _syskladde_row["Dim"] = TempSysSaleAdjmDim;

                            _syskladde_row["MomsRV"] = TempSysSaleAdjmMomsRV;
                            _syskladde_row["MomsVAL"] = TempSysSaleAdjmMomsVAL;

                            // Header currency and rate apply to discount rows, as they do to
                            // revenue rows.
                            _syskladde_row["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _syskladde_row["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(_syskladde_row);
                            _Syskladde.AcceptChanges();
                            if (!is_test)
                                DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            lineNr++;
                        }

                        // Consumption rows are sorted and grouped like revenue, but a group is
                        // written only when its total is nonzero.
                        _prodConsumptionTable = resort(_prodConsumptionTable, "KontoNr, Dimension", "ASC");

                        TempSysSaleAdjmBelobVAL = 0;
                        TempSysSaleAdjmMomsVAL = 0;
                        TempSysSaleAdjmBelobRV = 0;
                        TempSysSaleAdjmMomsRV = 0;
                        TempSysSaleAdjmKontoNr = "";
                        TempSysSaleAdjmDim = "0";

                        foreach (DataRow dr in _prodConsumptionTable.Rows)
                        {
                            TempSysSaleAdjmBelobVAL = 0m;
                            TempSysSaleAdjmMomsVAL = 0m;
                            TempSysSaleAdjmBelobRV = 0m;
                            TempSysSaleAdjmMomsRV = 0m;
                            if (TempSysSaleAdjmKontoNr != dr["KontoNr"].ToString() ||
                                TempSysSaleAdjmDim != dr["Dimension"].ToString() ||
                                        (TempSysSaleAdjmKontoNr == dr["KontoNr"].ToString()
                                && TempSysSaleAdjmDim != dr["Dimension"].ToString()))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..");
                                }
                                TempSysSaleAdjmKontoNr = dr["KontoNr"].ToString();
                                TempSysSaleAdjmDim = dr["Dimension"].ToString();

                                foreach (DataRow dr_faklin in _prodConsumptionTable.Rows)
                                {
                                    if (dr_faklin["KontoNr"].ToString() == TempSysSaleAdjmKontoNr
                                        && dr_faklin["Dimension"].ToString() == TempSysSaleAdjmDim)
                                    {
                                        // Consumption rows hold the same value in BelobVAL and
                                        // BelobRV and a MomsRV of 0. Summing BelobRV into both
                                        // totals therefore gives the same figures as summing each
                                        // column.
                                        TempSysSaleAdjmBelobVAL += (decimal)dr_faklin["BelobRV"];
                                        TempSysSaleAdjmMomsVAL += (decimal)dr_faklin["MomsRV"];
                                        TempSysSaleAdjmBelobRV += (decimal)dr_faklin["BelobRV"];
                                        TempSysSaleAdjmMomsRV += (decimal)dr_faklin["MomsRV"];
                                    }
                                }

                                #region find checck account first
                                string temp_konto = "";
                                System.Data.DataRow[] rowsFaklin = _alle_konti.Select("KontoNr='" + TempSysSaleAdjmKontoNr + "'");
                                if (rowsFaklin.Length != 0)
                                {
                                    temp_konto = TempSysSaleAdjmKontoNr;
                                }
                                else
                                {
                                    temp_konto = error_account;
                                }
                                #endregion

                                // Groups that sum to zero are skipped, so a consumption line that
                                // nets out across items leaves no zero journal line.
                                if (TempSysSaleAdjmBelobVAL != 0)
                                {
                                    DataRow _syskladde_row = _Syskladde.NewRow();

                                    _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                                    _syskladde_row["Company"] = GlobalVar.ActiveId;
                                    _syskladde_row["LineNo"] = lineNr;
                                    _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                    _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                                    _syskladde_row["doc_type"] = bilagsType;
                                    _syskladde_row["DType"] = "Finans";
                                    _syskladde_row["DKontoNr"] = temp_konto;
                                    _syskladde_row["Tekst"] = "Vareforbrug (D:" + _customerNr + " N:" + _customerNavn + ")";
                                    _syskladde_row["MomsKode"] = "";

                                    _syskladde_row["BelobRV"] = TempSysSaleAdjmBelobRV;
                                    _syskladde_row["BelobVAL"] = TempSysSaleAdjmBelobVAL;

                                    _syskladde_row["MType"] = "";
                                    _syskladde_row["Mkonto"] = "";
                                    _syskladde_row["Dim"] = TempSysSaleAdjmDim;

                                    // Consumption journal rows never carry VAT.
                                    _syskladde_row["MomsRV"] = 0m;
                                    _syskladde_row["MomsVAL"] = 0m;

                                    // Consumption and warehouse lines are booked in the company's
                                    // standard currency at its own rate, not in the invoice
                                    // currency. Their amounts come from cost prices, not from the
                                    // invoice's currency amounts.
                                    _syskladde_row["Valuta"] = GlobalVar.ActiveStdValuta;
                                    _syskladde_row["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                    _Syskladde.Rows.Add(_syskladde_row);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test)
                                        DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    lineNr++;
                                }
                            }
                        }

                        // Warehouse rows follow the same sort, grouping and zero test as
                        // consumption rows.
                        _prodWarehouseTable = resort(_prodWarehouseTable, "KontoNr, Dimension", "ASC");

                        TempSysSaleAdjmBelobVAL = 0;
                        TempSysSaleAdjmMomsVAL = 0;
                        TempSysSaleAdjmBelobRV = 0;
                        TempSysSaleAdjmMomsRV = 0;
                        TempSysSaleAdjmKontoNr = "";
                        TempSysSaleAdjmDim = "0";
                        foreach (DataRow dr in _prodWarehouseTable.Rows)
                        {
                            TempSysSaleAdjmBelobVAL = 0m;
                            TempSysSaleAdjmMomsVAL = 0m;
                            TempSysSaleAdjmBelobRV = 0m;
                            TempSysSaleAdjmMomsRV = 0m;
                            if (TempSysSaleAdjmKontoNr != dr["KontoNr"].ToString() ||
                                TempSysSaleAdjmDim != dr["Dimension"].ToString() ||
                                        (TempSysSaleAdjmKontoNr == dr["KontoNr"].ToString()
                                && TempSysSaleAdjmDim != dr["Dimension"].ToString()))
                            {
                                if (!is_test)
                                {
                                    if (show_loader)
                                        _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..");
                                }
                                TempSysSaleAdjmKontoNr = dr["KontoNr"].ToString();
                                TempSysSaleAdjmDim = dr["Dimension"].ToString();

                                foreach (DataRow dr_faklin in _prodWarehouseTable.Rows)
                                {
                                    if (dr_faklin["KontoNr"].ToString() == TempSysSaleAdjmKontoNr
                                        && dr_faklin["Dimension"].ToString() == TempSysSaleAdjmDim)
                                    {
                                        TempSysSaleAdjmBelobVAL += (decimal)dr_faklin["BelobRV"];
                                        TempSysSaleAdjmMomsVAL += (decimal)dr_faklin["MomsRV"];
                                        TempSysSaleAdjmBelobRV += (decimal)dr_faklin["BelobRV"];
                                        TempSysSaleAdjmMomsRV += (decimal)dr_faklin["MomsRV"];
                                    }
                                }

                                #region find checck account first
                                string temp_konto = "";
                                System.Data.DataRow[] rowsFaklin = _alle_konti.Select("KontoNr='" + TempSysSaleAdjmKontoNr + "'");
                                if (rowsFaklin.Length != 0)
                                {
                                    temp_konto = TempSysSaleAdjmKontoNr;
                                }
                                else
                                {
                                    temp_konto = error_account;
                                }
                                #endregion

                                // Example: warehouse rows of -49.38 and 49.38 on the same account
                                // and dimension sum to 0, so no Lagerværdi line is written for
                                // that key.
                                if (TempSysSaleAdjmBelobVAL != 0)
                                {
                                    DataRow _syskladde_row = _Syskladde.NewRow();

                                    _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                                    _syskladde_row["Company"] = GlobalVar.ActiveId;
                                    _syskladde_row["LineNo"] = lineNr;
                                    _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                                    _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                                    _syskladde_row["doc_type"] = bilagsType;
                                    _syskladde_row["DType"] = "Finans";
                                    _syskladde_row["DKontoNr"] = temp_konto;
                                    _syskladde_row["Tekst"] = "Lagerværdi (D:" + _customerNr + " N:" + _customerNavn + ")";
                                    _syskladde_row["MomsKode"] = "";

                                    _syskladde_row["BelobRV"] = TempSysSaleAdjmBelobRV;
                                    _syskladde_row["BelobVAL"] = TempSysSaleAdjmBelobVAL;

                                    _syskladde_row["MType"] = "";
                                    _syskladde_row["Mkonto"] = "";
                                    _syskladde_row["Dim"] = TempSysSaleAdjmDim;

                                    _syskladde_row["MomsRV"] = 0m;
                                    _syskladde_row["MomsVAL"] = 0m;
                                    // Warehouse rows, like consumption rows, post in the company's
                                    // standard currency.
                                    _syskladde_row["Valuta"] = GlobalVar.ActiveStdValuta;
                                    _syskladde_row["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                                    _Syskladde.Rows.Add(_syskladde_row);
                                    _Syskladde.AcceptChanges();
                                    if (!is_test)
                                        DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    lineNr++;
                                }
                            }
                        }

                        decimal _bundRabatPct_faktura = 0.0m;
                        // Whether a bottom discount line is written depends only on this reparsed
                        // header percent; the amount itself comes from the header totals.
                        decimal.TryParse(_FakHvd.Rows[0]["BundRabatPct"].ToString(), out _bundRabatPct_faktura);

                        // A negative header percent also produces the line, because the test is
                        // for nonzero.
                        if (_bundRabatPct_faktura != 0.0m)
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");
                            }

                            // The account falls back to the error account when none is configured,
                            // and again when it is missing from the chart of accounts.
                            string _discount_account = Landaro.DAL.db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            if (_discount_account == "")
                                _discount_account = error_account;

                            string temp_konto = "";
                            System.Data.DataRow[] rowsFaklin1 = _alle_konti.Select("KontoNr='" + _discount_account + "'");
                            if (rowsFaklin1.Length != 0)
                            {
                                temp_konto = _discount_account;
                            }
                            else
                            {
                                temp_konto = error_account;
                            }

                            // Bottom discount is the difference between subtotal and VAT-liable
                            // amount. Example: Subtotal 1000 and Momspligtigt 900 give 100, posted
                            // in both local and currency amounts.
                            decimal _bundRabatSum = (decimal)_FakHvd.Rows[0]["Subtotal"] - (decimal)_FakHvd.Rows[0]["Momspligtigt"];
                            // The second difference uses the RV columns of the same header. All
                            // four fields are read by direct cast, so a null in any of them throws
                            // into the outer catch.
                            decimal _bundRabatSum_RV = (decimal)_FakHvd.Rows[0]["SubtotalRV"] - (decimal)_FakHvd.Rows[0]["MomspligtigtRV"];

                            DataRow _syskladde_row = _Syskladde.NewRow();

                            _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                            _syskladde_row["Company"] = GlobalVar.ActiveId;
                            _syskladde_row["LineNo"] = lineNr;
                            _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                            _syskladde_row["doc_type"] = bilagsType;
                            _syskladde_row["DType"] = "Finans";
                            _syskladde_row["DKontoNr"] = temp_konto;
                            _syskladde_row["Tekst"] = "Slutrabat (D:" + _customerNr + " N:" + _customerNavn + ")";
                            _syskladde_row["MomsKode"] = "";

                            _syskladde_row["BelobRV"] = _bundRabatSum_RV;
                            _syskladde_row["BelobVAL"] = _bundRabatSum;

                            _syskladde_row["MType"] = "";
                            _syskladde_row["Mkonto"] = "";
                            // Bottom discount, VAT and customer lines use the header dimension,
                            // not any line dimension.
                            _syskladde_row["Dim"] = _dim;

                            _syskladde_row["MomsRV"] = 0m;
                            _syskladde_row["MomsVAL"] = 0m;

                            // The bottom discount posts in the header currency and rate, unlike
                            // the VAT line that follows.
                            _syskladde_row["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _syskladde_row["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];
                            _Syskladde.Rows.Add(_syskladde_row);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            lineNr++;
                        }

                        // A VAT line is made only when the header MomsRV is nonzero.
                        // has_vat_amount records this for the booking call.
                        if ((decimal)_FakHvd.Rows[0]["MomsRV"] != 0m)
                        {
                            has_vat_amount = true;
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            }
                            /* get vat account */
                            _momsTable.Clear();
                            // The VAT account is looked up by the header's StdMomsKtoNr and
                            // currency. Convert.ToInt32 throws on a null or non-numeric value, and
                            // the outer catch then returns false.
                            _momsTable = db_VAT_accounts_func.get_VAT_account(Convert.ToInt32(_FakHvd.Rows[0]["StdMomsKtoNr"]), _FakHvd.Rows[0]["Valuta"].ToString(), da);

                            // Assumes get_VAT_account returns at least one row for the header's
                            // VAT code and currency. An empty result throws, and the outer catch
                            // turns that into result = false.
                            TempSysSaleAdjmKontoNr = _momsTable.Rows[0]["UdgåendeFinansNr"].ToString();

                            string temp_konto = "";
                            // The outgoing VAT account is checked against the chart of accounts,
                            // like every grouped line.
                            System.Data.DataRow[] rowsFaklin2 = _alle_konti.Select("KontoNr='" + TempSysSaleAdjmKontoNr + "'");
                            if (rowsFaklin2.Length != 0)
                            {
                                temp_konto = TempSysSaleAdjmKontoNr;
                            }
                            else
                            {
                                temp_konto = error_account;
                            }

                            decimal _VAT_sum = 0.0m;
                            decimal _VAT_sumRV = 0.0m;


                            // The VAT line takes the negated header VAT, so it sits opposite the
                            // customer line below, which carries the header totals with their own
                            // sign.
                            _VAT_sum = (decimal)_FakHvd.Rows[0]["Moms"] * (-1m);
                            _VAT_sumRV = (decimal)_FakHvd.Rows[0]["MomsRV"] * (-1m);
                            DataRow _syskladde_row = _Syskladde.NewRow();

                            _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                            _syskladde_row["Company"] = GlobalVar.ActiveId;
                            _syskladde_row["LineNo"] = lineNr;
                            _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                            _syskladde_row["doc_type"] = bilagsType;
                            _syskladde_row["DType"] = "Finans";
                            _syskladde_row["DKontoNr"] = temp_konto;
                            _syskladde_row["Tekst"] = "Moms (D:" + _customerNr + " N:" + _customerNavn + ")";
                            _syskladde_row["MomsKode"] = "";

                            // Example: header Moms 250 gives a VAT line of -250, and the customer
                            // line carries +250 as its VAT; for a credit note with Moms -250 both
                            // signs flip.
                            _syskladde_row["BelobVAL"] = _VAT_sum;
                            _syskladde_row["BelobRV"] = _VAT_sumRV;

                            _syskladde_row["MType"] = "";
                            _syskladde_row["Mkonto"] = "";
                            _syskladde_row["Dim"] = _dim;

                            _syskladde_row["MomsRV"] = 0m;
                            _syskladde_row["MomsVAL"] = 0m;

                            _syskladde_row["Valuta"] = GlobalVar.ActiveStdValuta;
                            // The VAT line is posted in the standard currency at its current rate,
                            // while its amounts come from the invoice header.
                            _syskladde_row["Kurs"] = db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);

                            _Syskladde.Rows.Add(_syskladde_row);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            lineNr++;
                        }

                        // The customer line is added only when the header has a customer number.
                        // Without one the journal has no debtor side.
                        if (_FakHvd.Rows[0]["FakKundeNr"].ToString() != "")
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");
                            }

                            DataRow _syskladde_row = _Syskladde.NewRow();

                            _syskladde_row["UserId"] = GlobalVar._CurrentUserId;
                            _syskladde_row["Company"] = GlobalVar.ActiveId;
                            _syskladde_row["LineNo"] = lineNr;
                            _syskladde_row["Dato"] = (DateTime)_FakHvd.Rows[0]["BilagsDato"];
                            _syskladde_row["BilagsNr"] = _bogf_bilagsNr;

                            _syskladde_row["doc_type"] = bilagsType;
                            _syskladde_row["DType"] = "Debitor";
                            // The debtor account is the header customer number, with DType Debitor
                            // instead of Finans.
                            _syskladde_row["DKontoNr"] = _FakHvd.Rows[0]["FakKundeNr"];
                            // Example text: "Faktura (B:57)". The customer name is not added here;
                            // the customer number is the account itself.
                            _syskladde_row["Tekst"] = fak_caption + " (B:" + _bogf_bilagsNr + ")";
                            _syskladde_row["MomsKode"] = "";

                            // The debtor line carries the full invoice totals (Ialt/IaltRV) with
                            // their sign as stored. A credit note has a negative Ialt, so its
                            // entry reverses.
                            _syskladde_row["BelobVAL"] = (decimal)_FakHvd.Rows[0]["Ialt"];
                            // Example of balance: lines of 100 and 40 with 25% VAT and a header
                            // Ialt of 175 give revenue -140, VAT -35 and customer +175, which sum
                            // to zero in BelobVAL.
                            _syskladde_row["BelobRV"] = (decimal)_FakHvd.Rows[0]["IaltRV"];

                            _syskladde_row["MType"] = "";
                            _syskladde_row["Mkonto"] = "";
                            _syskladde_row["Dim"] = _dim;

                            // Unlike the finance lines, the debtor line also carries the header
                            // VAT amounts, with their stored sign.
                            _syskladde_row["MomsVAL"] = (decimal)_FakHvd.Rows[0]["Moms"];
                            _syskladde_row["MomsRV"] = (decimal)_FakHvd.Rows[0]["MomsRV"];

                            _syskladde_row["Valuta"] = (string)_FakHvd.Rows[0]["Valuta"];
                            _syskladde_row["Kurs"] = (decimal)_FakHvd.Rows[0]["Kurs"];

                            _Syskladde.Rows.Add(_syskladde_row);
                            _Syskladde.AcceptChanges();

                            if (!is_test)
                                DbStatus = DbFunctionsAll.DoInsertTA(_Syskladde, lineNr, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            lineNr++;
                        }



                        // The tracked transaction is committed and tracking is restarted before
                        // booking. Every journal row inserted above with DoInsertTA is therefore
                        // committed even if the booking that follows fails.
                        SqlTracking.CommitTransAction();
                        // The inventory writes below pass GlobalVar.Transaction again after
                        // tracking is restarted here. Both tracking calls sit outside the is_test
                        // check, so they also run in test mode.
                        SqlTracking.StartTrackingOpen();
                        #endregion
                        // Test mode stops here. It returns the built journal in _Syskladde, but
                        // books nothing, moves nothing and deletes nothing; only its VAT
                        // corrections were written.
                        if (!is_test)
                        {
                            if (show_loader)
                            {
                                _runWaitForm.CloseWaitForm(10);
                                _runWaitForm.Dispose();
                            }

                            #region temp tabels
                            if (is_fak_tmp_tbls)
                            {
                                // Only runs when MasterLoginInfoMessage returns true. A nonzero
                                // journal balance is shown in a message box, then result is forced
                                // to true; it does not stop the booking below.
                                if (MasterLiginInfo.MasterLoginInfoMessage("BogførSalgsFaktura_LANDARO"))
                                {
                                    decimal _sysKladdeSumValuta = 0.0m;
                                    // The balance is read twice: once parsed for the test, and
                                    // once more for the message text.
                                    decimal.TryParse(Landaro.DAL.db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString(), out _sysKladdeSumValuta);
                                    if (_sysKladdeSumValuta != 0m)
                                    {
                                        MessageBox.Show("Systemkladde balance: " + Landaro.DAL.db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString());
                                    }
                                    result = true;
                                }
                            }
                            if (is_fak_tmp_tbls == false)
                            {
                                // The rebook path books with "F" and the header due date, and
                                // reports failures only to the log file. The journal is emptied
                                // afterwards whether or not booking succeeded.
                                if (Rebook_SystemKladde("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out TransAkt, out TransId, has_vat_amount, ""))
                                    result = true;
                                else
                                {
                                    // Rebook failures are only logged with the journal number;
                                    // error_msg is not extended on this path.
                                    Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _bogf_bilagsNr);
                                    result = false;
                                }

                                //Syskladde tabellen tømmes
                                Landaro.DAL.db_system_kladde_func.DeleteSysKladdeSales(da);
                            }
                            else
                            {
                                // Inventory rows, the move to booked invoices and deletion of the
                                // draft happen only after the journal books. They need the
                                // TransAkt and TransId it returns, and a failed booking leaves the
                                // draft in place.
                                if ((BogførSystemKladdeSales("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out TransAkt, out TransId, has_vat_amount, "", annex_no, _createdFrom, show_loader, _customerNavn, da)))
                                {

                                    // Update inventory transactions...
                                    if (inven_transactionsTable.Rows.Count > 0)
                                    {
                                        // Each collected row is written one at a time by index;
                                        // DoUpdateTA and DoInsertTA receive the table and the row
                                        // position.
                                        for (int i = 0; i < inven_transactionsTable.Rows.Count; i++)
                                        {
                                            long _id = 0;
                                            // identification_id decides between update and insert.
                                            // Rows merged from an existing transaction keep their
                                            // positive id.
                                            long.TryParse(inven_transactionsTable.Rows[i]["identification_id"].ToString(), out _id);
                                            string _item_no = inven_transactionsTable.Rows[i]["item_number"].ToString();

                                            // Every collected inventory row gets the booking's
                                            // TransAkt here. Rows built in the line loop carry 0
                                            // until this point.
                                            inven_transactionsTable.Rows[i]["trans_akt"] = TransAkt;
                                            inven_transactionsTable.AcceptChanges();

                                            if (!is_test)
                                            {
                                                // Rows taken over from an existing transaction
                                                // (identification_id > 0) are updated by "id". New
                                                // rows, whose identification_id was set to 0, are
                                                // inserted instead.
                                                if (_id > 0)
                                                {
                                                    // The update is keyed on the column named "id" of
                                                    // the merged row.
                                                    DbStatus = DbFunctionsAll.DoUpdateTA(inven_transactionsTable, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    DbStatus = DbFunctionsAll.DoInsertTA(inven_transactionsTable, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }

                                    // The sales journal is cleared before the invoice is moved. If
                                    // the move throws, the outer catch returns false with the
                                    // journal already empty, the inventory rows already written,
                                    // and the draft still present.
                                    Landaro.DAL.db_system_kladde_func.DeleteSysKladdeSales(da);
                                    // FakHvd_id is overwritten with the booked invoice id, so the
                                    // caller receives the new id through the ref parameter.
                                    FakHvd_id = MoveToBookedEnclosureSales(_FakHvd, _Faklin, _bogf_bilagsNr, TransAkt, TransId, show_loader, da, cn);
                                    // The draft is deleted by its temp id only after the move has
                                    // returned the new id.
                                    db_salgsbilag_func.SletTempBilag(FakHvd_tmp_id, da);
                                    // result is set true only after both the move and the
                                    // deletion; an exception in either ends in the outer catch
                                    // instead.
                                    result = true;
                                }
                                else
                                {
                                    // A failed booking writes no inventory rows, moves nothing and
                                    // leaves the draft in place; only this message is added.
                                    error_msg += "BilagsNr " + annex_no + " har fejl i systemkladden" + "\n\n";
                                    result = false;
                                }
                            }
                            #endregion
                        }
                    }
                } //there must be a error account
                else
                {
                    // Stored invoices only log why they were skipped. Drafts add one message per
                    // failed condition to error_msg.
                    if (is_fak_tmp_tbls == false)
                    {
                        // The log line shows each guard as True or False, for example
                        // "(_Faklin.Rows.Count > 0) = True&& (_FakHvd.Rows.Count == 1) = False".
                        Log_files.write_line(_logfile, "BilagsNr: " + annex_no + ", (_Faklin.Rows.Count > 0) = " + (_Faklin.Rows.Count > 0).ToString()
                            + "&& (_FakHvd.Rows.Count == 1) = " + (_FakHvd.Rows.Count == 1).ToString()
                            + "&& (_fejlKonto != \"\") = " + (error_account != "").ToString());
                    }
                    else
                    {
                        if ((_Faklin.Rows.Count <= 0))
                            error_msg += "BilagsNr " + annex_no + " har ingen linjer" + "\n\n";

                        if ((_FakHvd.Rows.Count != 1))
                            error_msg += "BilagsNr " + annex_no + " har intet hovede data" + "\n\n";

                        if ((error_account == ""))
                            error_msg += "BilagsNr " + annex_no + " har ingen fejlkonto" + "\n\n";
                    }

                    // A failed guard never touches the journal; the wait form created at the start
                    // is still closed below.
                    result = false;
                }
            }
            catch
            {
                // Every exception from loading, parsing, booking or moving ends here. The caller
                // sees only result false, and error_msg gets no message for it.
                result = false;
            }
            // The wait form may already have been closed at line 2707, and is closed and disposed
            // again here.
            if (show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }
            // The caller always receives the document type decided from the header sign, even when
            // posting failed.
            _bilagsType = bilagsType;
            // result is the single success signal; error_msg and the log file carry the details.
            // After a successful draft booking, FakHvd_id already holds the booked invoice id.
            return result;
        }
    }
}
