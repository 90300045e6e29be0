/*
 * Books one sales invoice, a head row plus its lines, into the sales system journal and then posts
 * that journal. The public method loads the invoice from either the booked tables or the temporary
 * tables; for temporary invoices it first recalculates accounts, line amounts and head totals, and
 * may add an excise-tax line. It then walks every line by line type and fills in-memory tables
 * with stock transactions, batch and serial rows, and postings per account and dimension. The
 * private helpers below build those rows. The sums are then written as journal lines, and the
 * booking's transaction id is stamped on the collected stock rows before they are stored. The wait
 * form in _runWaitForm and the shared tracking transaction in Utilities.GlobalVar are used by
 * several of these methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using ToolLib;


namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {

        // ------------------------------------------------------------------------------------------------
        public bool book_sales_invoice_one_conn(
                   ref int _bilagsType
                 , Int32 _bogf_bilagsNr
                 , int FakHvd_tmp_id
                 , bool is_fak_tmp_tbls
                 , bool is_test
                 , bool show_loader
                 , ref DataTable _Syskladde
                 , StreamWriter _logfile
                 , ref int FakHvd_id
                 , ref string error_msg
                 , ref string _error_accont_used
                 , int annex_no
                 , Utilities.InvoiceMethod _InvoiceMethod
                 , System.Data.SqlClient.SqlDataAdapter da
                 , System.Data.SqlClient.SqlConnection cn)
        {
            // Picks the quantity column read from every line row: "LevAntal" for the OrderList
            // method, "Antal" otherwise. The same name is passed to
            // sales_invoice_add_resource_stock and used in the direct casts further down, so all
            // quantity reads follow this choice.
            string antalstr = "Antal";
            if (_InvoiceMethod == ( Utilities.InvoiceMethod.OrderList))
                antalstr = "LevAntal";
                                 
            // The wait form only exists when show_loader is true, and every later use of
            // _runWaitForm is guarded by the same flag. It is closed and disposed at the end of
            // the method on every path.
            if (show_loader)
                _runWaitForm = new SplashScreen.CWaitFormSmall();

            // Line-level problems set this to false but do not stop the loop, so all errors for
            // the invoice pile up in error_msg before the method returns.
            bool isOK = true;

            // Head excise-tax amounts in invoice currency and in the RV column; they stay zero
            // unless excise calculation is enabled for a temporary invoice.
            decimal  excise_tax_caculate_value_ex_vat        = 0.00M;
            decimal  excise_tax_caculate_value_ex_vat_val    = 0.00M;

            int a_no = 5;

            // Starts as the caller's value, becomes 4 or 5 once a valid head row is found, and is
            // copied back into _bilagsType just before returning. If the head check fails, the
            // caller gets its own value back unchanged.
            int bil_typ = _bilagsType;

            // trans_akt and doc_guid are filled by the rebooking or booking call. trans_akt is
            // then written into every collected stock, batch and serial row before those rows are
            // stored.
            long trans_akt = -1;
            Guid doc_guid = Guid.Empty;
            // True only when the head carries a nonzero MomsRV. It is handed to the booking call
            // so that call knows whether a VAT line was posted.
            bool _momsBogfoet = false;
            // Running line number of the system journal. Every call to
            // sales_invoice_add_kladde_line uses it as LineNo and then increments it, so it must
            // be passed by ref through all the helpers.
            int _lineNo = 0;

            try
            {
                #region variable declarations

                // The error account is the fallback for every account that is missing or unknown.
                // When it is empty, the whole invoice is rejected by the head check further down.
                string _fejlKonto = "";
                string _afrundingsKonto = "";
                string _linjeRabatKonto = "";
                string _stdLinjeRabatKonto = "";
                // Collects the per-line journal rows built by sales_invoice_add_resource_stock for
                // resource lines on temporary invoices.
                DataTable _DagsKladde = CreateTableToRessourcePoster();

                // Revenue postings, one row per line. They are sorted and summed per account and
                // dimension before being written as journal lines.
                DataTable _Sumvarerslag = new DataTable();
                _Sumvarerslag = CreateTableToSamlingAfPoster_1();

                // Consumption postings at cost price, grouped like the revenue postings but
                // written in the standard currency.
                DataTable _SumvarerForbrugslag = new DataTable();
                _SumvarerForbrugslag = CreateTableToSamlingAfPoster_1();

                // Stock-value postings, the negative counterpart of the consumption postings,
                // grouped the same way.
                DataTable _SumvarerVærdislag = new DataTable();
                _SumvarerVærdislag = CreateTableToSamlingAfPoster_1();

                // Running stock figures per item for resource lines, so repeated lines for the
                // same item keep subtracting from one row.
                DataTable _ProdVarerslag = new DataTable();
                _ProdVarerslag = CreateTableToSamlingAfVarePoster();

                // Line-discount postings. Unlike the tables above, each row here becomes its own
                // journal line without grouping.
                DataTable _tmpKladdeMoms = new DataTable();
                _tmpKladdeMoms = CreateTableToSamlingAfPoster_1();

                // The ref parameter is replaced with the table returned by GetSysKladdeSales. The
                // caller therefore sees every journal row appended here, including in test mode,
                // where the rows are never inserted into the database.
                _Syskladde = new DataTable();
                _Syskladde = db_system_kladde_func.GetSysKladdeSales(da);

                DataTable _Lagerpost = new DataTable();
                // Called with empty keys and then cleared, so only the column layout is kept and
                // the table holds only transactions added by this call.
                _Lagerpost = db_inven_transactions_func.get_inven_transactions_by_item_no(da,"", "");
                _Lagerpost.Clear();

                DataTable _UdvidedeLagerpost = new DataTable();
                // Batch and serial rows created for this invoice. They are inserted after the
                // invoice has been moved to the booked tables, once invoice_id is known.
                _UdvidedeLagerpost = db_batch_serie_func.get_inven_serie_no(0, da);
                _UdvidedeLagerpost.Clear();


                DataTable _balance_update = new DataTable();
                // Same layout as the batch table, but it receives existing serial records that
                // still have no trans_akt. These records are updated, not inserted, after booking.
                _balance_update = db_batch_serie_func.get_inven_serie_no(0, da);
                _balance_update.Clear();

                DataTable _Momskonti = new DataTable();

                _fejlKonto = db_finance_accounts_func.get_error_account(da);
                _linjeRabatKonto = db_finance_accounts_func.get_line_discount_sale_account(da);
                _afrundingsKonto = db_finance_accounts_func.get_rounding_account(da);
                // Empty rounding and line-discount accounts fall back to the error account. The
                // line-discount account is then kept in _stdLinjeRabatKonto, because each line may
                // switch _linjeRabatKonto to a line-specific account.
                if (_afrundingsKonto == "")
                    _afrundingsKonto = _fejlKonto;
                if (_linjeRabatKonto == "")
                    _linjeRabatKonto = _fejlKonto;
                _stdLinjeRabatKonto = _linjeRabatKonto;

                DataTable _Finanskonti = new DataTable();
                // All finance accounts. The Select checks below use it to confirm an account
                // number exists before posting to it, and post to the error account when it does
                // not.
                _Finanskonti = db_finance_accounts_func.get_all_finance_accounts(false,false,false,da);

                // The entity lists are built only for temporary invoices. For booked invoices they
                // stay null until the offset-VAT branch builds them on demand.
                List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> sales_head_rc = null;
                List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> sales_line_rc = null;

                DataTable _FakHvd = new DataTable();
                DataTable _Faklin = new DataTable();

                #endregion

                // Booked invoices are posted with the amounts already stored in their rows.
                // Temporary invoices get their VAT accounting, item accounts, line amounts and
                // head totals recalculated before anything is posted.
                if (!is_fak_tmp_tbls)
                {
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id,da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id,da);
                }
                else
                {
                    _FakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id,da);
                    _Faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id,da);

                    _Momskonti = db_accounting_func.get_sales_accounting(da);

                    // Refreshes the static sales and inventory settings read further down:
                    // excise-tax settings, default_location and the discount-posting flag.
                    Parameters.sales_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                    Parameters.inventory_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);

                    // db_L chains the recalculation steps below. Each step runs only when the
                    // previous one returned true, so the first failing step skips all later ones.
                    bool db_L = true;
                    List<Landaro.Utilities.Enities.kont_sale.kont_sale_line> _liste = null;
                    _liste = Landaro.Utilities.Enities.kont_sale.gen_kont_sale_list(_Momskonti);

                    sales_head_rc = Utilities.list_converter.make_sales_head_data_list_from_table(_FakHvd);
                    sales_line_rc = Utilities.list_converter.make_sales_line_data_list_from_table(_Faklin);

                    if (db_L)
                    {
                        // An excise line is added only when the feature is on and an excise item
                        // number is configured. Its amounts come from the first head row.
                        if (Parameters.sales_settings.excise_tax_caculate && Parameters.sales_settings.excise_tax_item_no != "")
                        {
                            excise_tax_caculate_value_ex_vat = 0.00M;
                            decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd"].ToString(), out excise_tax_caculate_value_ex_vat);
                            excise_tax_caculate_value_ex_vat_val = 0.00M;
                            decimal.TryParse(_FakHvd.Rows[0]["excise_tax_hvd_RV"].ToString(), out excise_tax_caculate_value_ex_vat_val);
                            // The inserted line always carries positive amounts, and the sign goes
                            // into the quantity. For example, head values of -25.00 and -25.00
                            // give quantity -1.00 with amounts 25.00 and 25.00. Mixed signs or a
                            // zero value add no line.
                            if (excise_tax_caculate_value_ex_vat > 0.00M && excise_tax_caculate_value_ex_vat_val > 0.00M)
                            {
                                InsertAfgiftLinje(Parameters.sales_settings.excise_tax_item_no, 1.00M, excise_tax_caculate_value_ex_vat, excise_tax_caculate_value_ex_vat_val, _FakHvd, ref _Faklin);
                            }
                            else if (excise_tax_caculate_value_ex_vat < 0.00M && excise_tax_caculate_value_ex_vat_val < 0.00M)
                            {
                                InsertAfgiftLinje(Parameters.sales_settings.excise_tax_item_no, -1.00M, excise_tax_caculate_value_ex_vat * (-1.00M), excise_tax_caculate_value_ex_vat_val * (-1.00M), _FakHvd, ref _Faklin);
                            }
                        }
                    }

                    // Item accounts are resolved only when there is VAT accounting, at least one
                    // head and one line, and a known error account. The helper can report in
                    // _error_accont_used which lines fell back to the error account.
                    if (_liste.Count() > 0 && sales_head_rc.Count() >= 1 && sales_line_rc.Count() >= 1 && _fejlKonto!="")
                        db_L = get_sales_item_accounting(sales_head_rc, sales_line_rc, _liste, _fejlKonto, ref _error_accont_used);
                    // Recalculates the line amounts in the entity list, copies them back into
                    // _Faklin, and then rebuilds the head totals in _FakHvd from the recalculated
                    // lines.
                    if (db_L)
                        db_L = calc_sales_lines(sales_head_rc, sales_line_rc, a_no, false, false);
                    if (db_L)
                        db_L = Utilities.list_converter.set_datatable_from_sales_line_list<Landaro.Utilities.Enities.sales_line_class.sales_line_data>(sales_line_rc, _Faklin);
                    if (db_L)
                        db_L = calc_head_totals(cn, sales_head_rc, sales_line_rc, _FakHvd);
                }

                DataTable _produkt = new DataTable();
                DataTable _VatKonto = new DataTable();
                string _kundeNr = "";
                string _kundeNavn = "";
                string _hovedDim = "";

                // The wait form is shown only outside test mode, which matches the later progress
                // updates that are also skipped in test mode.
                if (!is_test)
                {
                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, String.Format("Version: {0} ... {1}", Application.ProductVersion, MyAssemblyInfo.Copyright));
                    }
                }

                // Posting needs at least one line, exactly one head row and an error account.
                // Otherwise the else branch at the end reports which of the three conditions
                // failed.
                if (_Faklin.Rows.Count > 0 && _FakHvd.Rows.Count == 1 && _fejlKonto != "")
                {
                    DataRow _hvd = _FakHvd.Rows[0];

                    decimal _fakIalt = 0.00M;
                    // Numeric head fields default to 0 when they cannot be parsed. Valuta is cast
                    // directly, so a null there throws and is reported by the outer catch.
                    decimal.TryParse(_hvd["Ialt"].ToString(), out _fakIalt);
                    string _valuta = (string)_hvd["Valuta"];
                    decimal _kurs = 0.00M;
                    decimal.TryParse(_hvd["Kurs"].ToString(), out _kurs);
                    decimal _hvdMomsPct = 0.00M;
                    decimal.TryParse(_hvd["MomsPct"].ToString(), out _hvdMomsPct);

                    DataTable _taxCode = new DataTable("tax_code_tmp");
                    int _vatCode = 0;
                    // The head's tax code is kept only when the column exists, the code is
                    // positive, exactly one tax code row is found and its vat_rate equals the
                    // head's MomsPct; every other case uses ActiveStdMomsKode. For example, a code
                    // with rate 25 on a head with MomsPct 25 is kept, while the same code on a
                    // head with MomsPct 0 is replaced.
                    if (Landaro.Functions.GlobalFunctionsFunc.ContainColumn("tax_code", _FakHvd))
                    {
                        int.TryParse(_hvd["tax_code"].ToString(), out _vatCode);
                        if (_vatCode > 0)
                        {
                            _taxCode = db_tax_code_func.get_tax_code_by_id(_vatCode, da);
                            if (_taxCode.Rows.Count == 1)
                            {
                                decimal _vatRate = 0.00M;
                                decimal.TryParse(_taxCode.Rows[0]["vat_rate"].ToString(), out _vatRate);
                                if (_vatRate != _hvdMomsPct)
                                    _vatCode = Utilities.GlobalVar.ActiveStdMomsKode;
                            }
                            else
                                _vatCode = Utilities.GlobalVar.ActiveStdMomsKode;
                        }
                        else
                            _vatCode = Utilities.GlobalVar.ActiveStdMomsKode;
                    }
                    else
                        _vatCode = Utilities.GlobalVar.ActiveStdMomsKode;

                    decimal _bundRabatPct = 0.00M;
                    decimal.TryParse(_hvd["BundRabatPct"].ToString(), out _bundRabatPct);
                    _kundeNr = _hvd["FakKundeNr"].ToString();
                    _kundeNavn = _hvd["FakKundeNavn"].ToString();
                    _hovedDim = _hvd["Dim"].ToString();
                    // Appended to most posting texts. Customer 1001 named Test gives " (D:1001
                    // N:Test)".
                    string _kundeTekst = " (D:" + _kundeNr + " N:" + _kundeNavn + ")";

                    int _createdFromNo = 0;
                    int.TryParse(_hvd["CreatedFrom"].ToString(), out _createdFromNo);
                    // The stored number is cast straight to the enum without a range check. Values
                    // outside Reparation and Kassesalg simply keep the default document text.
                    Utilities.FakturaCreatedFrom _createdFrom = (Utilities.FakturaCreatedFrom)_createdFromNo;

                    string _bilagsTekst = "";
                    // The sign of the head total picks both the text and the document type, and a
                    // total of exactly zero counts as "Faktura" with type 4. The switch below
                    // overrides only the text for repair and cash-sale origins; bil_typ keeps its
                    // value from the sign.
                    if (_fakIalt >= decimal.Zero)
                    {
                        _bilagsTekst = "Faktura";
                        bil_typ = 4;
                    }
                    else
                    {
                        _bilagsTekst = "Kreditnota";
                        bil_typ = 5;
                    }
                    switch (_createdFrom)
                    {
                        case Utilities.FakturaCreatedFrom.Reparation:
                            _bilagsTekst = "R-Nota";
                            break;
                        case Utilities.FakturaCreatedFrom.Kassesalg:
                            _bilagsTekst = "P-Salg";
                            break;
                    }

                    for (int i = 0; i < _Faklin.Rows.Count; i++)
                    {
                        DataRow _lin = _Faklin.Rows[i];

                        // Each line starts again from the configured discount account, because the
                        // sales-posting helper returns a line-specific account that would
                        // otherwise carry over to the next line.
                        _linjeRabatKonto = _stdLinjeRabatKonto;
                        int _linId = 0;
                        int.TryParse(_lin["id"].ToString(), out _linId);
                        decimal _antal = 0.00M;
                        decimal.TryParse(_lin[antalstr].ToString(), out _antal);
                        decimal _pris = 0.00M;
                        decimal.TryParse(_lin["Pris"].ToString(), out _pris);
                        decimal _prisRV = 0.00M;
                        decimal.TryParse(_lin["PrisRV"].ToString(), out _prisRV);
                        decimal _ialt = 0.00M;
                        decimal.TryParse(_lin["Ialt"].ToString(), out _ialt);
                        decimal _ialtRV = 0.00M;
                        decimal.TryParse(_lin["IaltRV"].ToString(), out _ialtRV);
                        decimal _moms = 0.00M;
                        decimal.TryParse(_lin["Moms"].ToString(), out _moms);
                        decimal _momsRV = 0.00M;
                        decimal.TryParse(_lin["MomsRV"].ToString(), out _momsRV);
                        decimal _momsPct = 0.00M;
                        decimal.TryParse(_lin["MomsPct"].ToString(), out _momsPct);
                        decimal _rabatPct = 0.00M;
                        decimal.TryParse(_lin["RabatPct"].ToString(), out _rabatPct);
                        decimal _kostPris = 0.00M;
                        decimal.TryParse(_lin["VareKøbsPris"].ToString(), out _kostPris);
                        string _vareNr = _lin["VareNr"].ToString();
                        int _lok = 0;
                        int.TryParse(_lin["Lokation"].ToString(), out _lok);
                        int _dimLinje = 0;
                        int.TryParse(_lin["Dim"].ToString(), out _dimLinje);
                        // Location 0 means no location was set on the line, so the inventory
                        // default location is used instead.
                        if (_lok == 0)
                            _lok = Parameters.inventory_settings.default_location;
                        // A positive line dimension overrides the head dimension. For example,
                        // line Dim 0 with head Dim "7" gives "7".
                        string _linjeDim = _dimLinje > 0 ? _dimLinje.ToString() : _hovedDim;

                        // Test mode recomputes each line's VAT as Ialt times MomsPct / 100,
                        // rounded half away from zero to two decimals. For example, Ialt 199.99 at
                        // 25 percent gives 49.9975, which rounds to 50.00. On a mismatch, the
                        // stored line amounts are rewritten through upd_FAKLIN_amounts, even in
                        // test mode, and the message is added to error_msg. It is prefixed
                        // "*rettet*" when the rewrite succeeded; a failed rewrite sets isOK to
                        // false.
                        if (is_test)
                        {
                            int _linieNr = 0;
                            int.TryParse(_lin["LinieNr"].ToString(), out _linieNr);
                            decimal _beregnetMoms = Math.Round(_ialt * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                            string _fejlTekst = "BilagsNr: " + annex_no + " <Fejl i FakLin Moms> BilagsType: " + bil_typ + ", LinieNr: " + _linieNr + " Ialt: " + _ialt + ", Moms: " + _moms + ", Moms pct: " + _momsPct + ", VareNr: " + _lin["VareNr"] + ", Antal: " + _antal;
                            bool _momsFejl = false;
                            // Type 5 lines are expected to carry the negated calculated VAT and
                            // type 4 lines the calculated VAT itself. Other types are not checked.
                            // A BilagsType value that is not an int throws here, and the line's
                            // catch below handles it.
                            if ((int)_lin["BilagsType"] == 5 && _moms != -_beregnetMoms)
                            {
                                _moms = -_beregnetMoms;
                                _momsFejl = true;
                            }
                            else if ((int)_lin["BilagsType"] == 4 && _moms != _beregnetMoms)
                            {
                                _moms = _beregnetMoms;
                                _momsFejl = true;
                            }
                            if (_momsFejl)
                            {
                                if (!db_salgsbilag_func.upd_FAKLIN_amounts(_antal, _pris, _ialt, _moms, bil_typ, FakHvd_id, _linieNr, _linId, da, cn))
                                    isOK = false;
                                else
                                {
                                    _fejlTekst = "*rettet* " + _fejlTekst;
                                    _lin["Moms"] = _moms;
                                }
                                error_msg += _fejlTekst;
                            }
                        }
                        else
                        {
                            if (show_loader)
                                _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (i + 1) + "/" + _Faklin.Rows.Count + "]..");
                        }

                        // Errors stay per line: an exception adds a message for that line, sets
                        // isOK to false and moves on to the next line. line_action is set to 5
                        // only when the line completed without an exception.
                        try
                        {
                            int _linieTypeNo = 0;
                            int.TryParse(_lin["LinieType"].ToString(), out _linieTypeNo);
                            int _vareTypeNo = 0;
                            int.TryParse(_lin["Varetype"].ToString(), out _vareTypeNo);
                            Utilities.LineTypes _lineType = (Utilities.LineTypes)_linieTypeNo;
                            Utilities.LagerVareTyper _lagerVareType = (Utilities.LagerVareTyper)_vareTypeNo;

                            // Item lines. On temporary invoices exactly one product must exist;
                            // booked invoices continue even without a product. In that case the
                            // stock code comes from the line itself, so the product row is never
                            // read.
                            if (_lineType == Utilities.LineTypes.Vare)
                            {
                                _produkt.Clear();
                                _produkt = db_products_func.get_product_by_product_no(_vareNr, true, da);
                                if (_produkt.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    int _lagerkodeNo = 0;
                                    if (!is_fak_tmp_tbls)
                                        int.TryParse(_lin["Lagerkode"].ToString(), out _lagerkodeNo);
                                    else
                                        int.TryParse(_produkt.Rows[0]["Lagerkode"].ToString(), out _lagerkodeNo);
                                    Utilities.Lagerkoder _lagerkode = (Utilities.Lagerkoder)_lagerkodeNo;
                                    // Marks stock codes for which an inventory transaction may be
                                    // written. Any other value still gets revenue and discount
                                    // postings, but no stock transaction.
                                    bool _lagerkodeKendt = _lagerkode == Utilities.Lagerkoder.Lager || _lagerkode == Utilities.Lagerkoder.LagerOgFinans || _lagerkode == Utilities.Lagerkoder.Ingen;

                                    // Stock and bill-of-materials items write inventory
                                    // transactions only on temporary invoices. In both modes they
                                    // post revenue and line discount, and they post consumption
                                    // and stock value only for LagerOgFinans.
                                    if (_lagerVareType == Utilities.LagerVareTyper.Lagervare || _lagerVareType == Utilities.LagerVareTyper.Styklistevare)
                                    {
                                        if (is_fak_tmp_tbls)
                                        {
                                            if (_lagerkode == Utilities.Lagerkoder.Lager || _lagerkode == Utilities.Lagerkoder.LagerOgFinans)
                                            {
                                                int _linieNr = 0;
                                                int.TryParse(_lin["LinieNr"].ToString(), out _linieNr);
                                                string _batchNr = "";
                                                int _batchSerieId = 0;
                                                string _serieNumre = "";

                                                // Batch and serial data is read only when that
                                                // module is licensed. Only the first batch row for
                                                // the line is used.
                                                if (Utilities.LicenseUtils.ModBatchSerie)
                                                {
                                                    DataTable _batchLinje = db_batch_serie_func.get_SalesLine_batch_TMP(_linId, da);
                                                    if (_batchLinje.Rows.Count > 0)
                                                    {
                                                        if (_batchLinje.Rows[0]["batch_no"] != DBNull.Value)
                                                            _batchNr = _batchLinje.Rows[0]["batch_no"].ToString();
                                                        if (_batchLinje.Rows[0]["inven_serie_no_id"] != DBNull.Value)
                                                            int.TryParse(_batchLinje.Rows[0]["inven_serie_no_id"].ToString(), out _batchSerieId);
                                                        else
                                                            _batchSerieId = 0;
                                                    }
                                                    Utilities.batch_seriel_line_module_type _module = Utilities.batch_seriel_line_module_type.sales;
                                                    Utilities.batch_seriel_line_type _bsType = Utilities.batch_seriel_line_type.batch;
                                                    // With serial rows and a batch number, one
                                                    // batch_seriel row covers the whole quantity and
                                                    // each serial number then gets its own row of
                                                    // quantity 1. Without a batch number, only the
                                                    // serial rows are written. The serial numbers are
                                                    // also joined with "|" for the inventory
                                                    // transaction; for example "A1" and "A2" become
                                                    // "A1|A2".
                                                    DataTable _serieLinjer = db_batch_serie_func.get_SalesLine_serie_TMP(_linId, da);
                                                    if (_serieLinjer.Rows.Count > 0)
                                                    {
                                                        if (_batchNr != "")
                                                        {
                                                            _bsType = Utilities.batch_seriel_line_type.batch_seriel;
                                                            sales_invoice_add_batch_serie_line(_UdvidedeLagerpost, _balance_update, _module, _bsType, _vareNr, _batchNr, "", _batchSerieId, _bogf_bilagsNr, _hvd["BilagsDato"], _kundeNr, _linieNr, _antal, da);
                                                        }
                                                        else
                                                        {
                                                            _bsType = Utilities.batch_seriel_line_type.seriel;
                                                        }
                                                        foreach (DataRow _serie in _serieLinjer.Rows)
                                                        {
                                                            if (_serieNumre == "")
                                                                _serieNumre = _serie["serie_no"].ToString();
                                                            else
                                                                _serieNumre = _serieNumre + "|" + _serie["serie_no"].ToString();
                                                            int _serieId = 0;
                                                            if (_serie["inven_serie_no_id"] != DBNull.Value)
                                                                int.TryParse(_serie["inven_serie_no_id"].ToString(), out _serieId);
                                                            sales_invoice_add_batch_serie_line(_UdvidedeLagerpost, _balance_update, _module, _bsType, _vareNr, _batchNr, _serie["serie_no"].ToString(), _serieId, _bogf_bilagsNr, _hvd["BilagsDato"], _kundeNr, _linieNr, 1.00M, da);
                                                        }
                                                    }
                                                    else if (_batchNr != "")
                                                    {
                                                        _bsType = Utilities.batch_seriel_line_type.batch;
                                                        sales_invoice_add_batch_serie_line(_UdvidedeLagerpost, _balance_update, _module, _bsType, _vareNr, _batchNr, "", _batchSerieId, _bogf_bilagsNr, _hvd["BilagsDato"], _kundeNr, _linieNr, _antal, da);
                                                    }
                                                }

                                                // The joined serial numbers and the batch number go
                                                // onto the single inventory transaction for this
                                                // line.
                                                sales_invoice_add_inven_transaction(_Lagerpost, _lin, _hvd["BilagsDato"], _vareNr, _bilagsTekst + _kundeTekst, _lok, _bogf_bilagsNr, _valuta, _kurs, _antal, _serieNumre, _batchNr, _kostPris, _pris, _prisRV, _ialt, _ialtRV, _vatCode.ToString(), _moms, _momsRV, _rabatPct, _bundRabatPct, _kundeNr, _kundeNavn, da);
                                            }
                                            else if (_lagerkode == Utilities.Lagerkoder.Ingen)
                                            {
                                                // Items with stock code Ingen still get an inventory
                                                // transaction, but without batch or serial numbers.
                                                sales_invoice_add_inven_transaction(_Lagerpost, _lin, _hvd["BilagsDato"], _vareNr, _bilagsTekst + _kundeTekst, _lok, _bogf_bilagsNr, _valuta, _kurs, _antal, "", "", _kostPris, _pris, _prisRV, _ialt, _ialtRV, _vatCode.ToString(), _moms, _momsRV, _rabatPct, _bundRabatPct, _kundeNr, _kundeNavn, da);
                                            }
                                        }

                                        // Adds the revenue row and returns the account that this
                                        // line's discount row must use.
                                        _linjeRabatKonto = sales_invoice_add_sales_posting(_Sumvarerslag, _lin, _fejlKonto, _linjeRabatKonto, _stdLinjeRabatKonto, _antal, _pris, _prisRV, _momsPct, _rabatPct, _linjeDim);

                                        if (_lagerkode == Utilities.Lagerkoder.LagerOgFinans)
                                            sales_invoice_add_consumption(_SumvarerForbrugslag, _SumvarerVærdislag, _lin, _kostPris, _antal, _linjeDim);

                                        sales_invoice_add_line_discount(_tmpKladdeMoms, _lin, _linjeRabatKonto, _antal, _pris, _prisRV, _ialt, _ialtRV, _momsPct, _rabatPct, _linjeDim);
                                    }
                                    else if (_lagerVareType == Utilities.LagerVareTyper.Servicevare)
                                    {
                                        if (_lagerkodeKendt)
                                            sales_invoice_add_inven_transaction(_Lagerpost, _lin, _hvd["BilagsDato"], _vareNr, _bilagsTekst + _kundeTekst, _lok, _bogf_bilagsNr, _valuta, _kurs, _antal, "", "", _kostPris, _pris, _prisRV, _ialt, _ialtRV, _vatCode.ToString(), _moms, _momsRV, _rabatPct, _bundRabatPct, _kundeNr, _kundeNavn, da);

                                        _linjeRabatKonto = sales_invoice_add_sales_posting(_Sumvarerslag, _lin, _fejlKonto, _linjeRabatKonto, _stdLinjeRabatKonto, _antal, _pris, _prisRV, _momsPct, _rabatPct, _linjeDim);

                                        sales_invoice_add_line_discount(_tmpKladdeMoms, _lin, _linjeRabatKonto, _antal, _pris, _prisRV, _ialt, _ialtRV, _momsPct, _rabatPct, _linjeDim);
                                    }
                                    else if (_lagerVareType == Utilities.LagerVareTyper.Sammensatvare || _lagerVareType == Utilities.LagerVareTyper.Pakkevare)
                                    {
                                        if (is_fak_tmp_tbls && _lagerkodeKendt)
                                            sales_invoice_add_inven_transaction(_Lagerpost, _lin, _hvd["BilagsDato"], _vareNr, _bilagsTekst + _kundeTekst, _lok, _bogf_bilagsNr, _valuta, _kurs, _antal, "", "", _kostPris, _pris, _prisRV, _ialt, _ialtRV, _vatCode.ToString(), _moms, _momsRV, _rabatPct, _bundRabatPct, _kundeNr, _kundeNavn, da);

                                        _linjeRabatKonto = sales_invoice_add_sales_posting(_Sumvarerslag, _lin, _fejlKonto, _linjeRabatKonto, _stdLinjeRabatKonto, _antal, _pris, _prisRV, _momsPct, _rabatPct, _linjeDim);

                                        sales_invoice_add_line_discount(_tmpKladdeMoms, _lin, _linjeRabatKonto, _antal, _pris, _prisRV, _ialt, _ialtRV, _momsPct, _rabatPct, _linjeDim);

                                        if (_lagerkode == Utilities.Lagerkoder.LagerOgFinans)
                                            sales_invoice_add_consumption(_SumvarerForbrugslag, _SumvarerVærdislag, _lin, (decimal)_lin["VareKøbsPris"], (decimal)_lin[antalstr], _linjeDim);
                                    }
                                }
                                else
                                {
                                    // A missing product is only logged for booked invoices, and
                                    // the line is skipped without failing. On temporary invoices
                                    // it fails the invoice with a message.
                                    if (!is_fak_tmp_tbls)
                                    {
                                        Landaro.Utilities.Log_files.write_line(_logfile, "Varenummer findes ikke: " + _lin["VareNr"].ToString());
                                    }
                                    else
                                    {
                                        error_msg += "BilagsNr " + annex_no + ", Varenummer (" + _lin["VareNr"].ToString() + ") findes ikke: " + _lin["VareNr"].ToString() + "\n\n";
                                        isOK = false;
                                    }
                                }
                            }
                            else if (_lineType == Utilities.LineTypes.Ressource)
                            {
                                _produkt.Clear();
                                _produkt = db_products_func.get_product_by_product_no(_lin["HovedVareNr"].ToString(), true, da);
                                if (_produkt.Rows.Count == 1 || !is_fak_tmp_tbls)
                                {
                                    // For stock resources, the running stock update and its
                                    // journal row use HovedVareNr as the item. Revenue is posted
                                    // only when the line has a sales account, and consumption is
                                    // always posted.
                                    if (_lagerVareType == Utilities.LagerVareTyper.Lagervare)
                                    {
                                        if (is_fak_tmp_tbls)
                                            sales_invoice_add_resource_stock(_ProdVarerslag, _DagsKladde, _produkt, _lin, _hvd, antalstr, _lin["HovedVareNr"].ToString(), _bogf_bilagsNr, _bilagsTekst, _kundeNr);

                                        if (_lin["VaresalgsFinansNr"].ToString() != "")
                                            sales_invoice_add_direct_sales_posting(_Sumvarerslag, _lin, _linjeDim);

                                        sales_invoice_add_consumption(_SumvarerForbrugslag, _SumvarerVærdislag, _lin, (decimal)_lin["VareKøbsPris"], (decimal)_lin[antalstr], _linjeDim);
                                    }
                                    else if (_lagerVareType == Utilities.LagerVareTyper.Servicevare)
                                    {
                                        if (is_fak_tmp_tbls)
                                            sales_invoice_add_resource_stock(_ProdVarerslag, _DagsKladde, _produkt, _lin, _hvd, antalstr, _lin["VareNr"].ToString(), _bogf_bilagsNr, _bilagsTekst, _kundeNr);

                                        if (_lin["VaresalgsFinansNr"].ToString() != "")
                                            sales_invoice_add_direct_sales_posting(_Sumvarerslag, _lin, _linjeDim);
                                    }
                                }
                                else
                                {
                                    isOK = false;
                                    error_msg += "BilagsNr " + annex_no + ", Varenummer (til RESSOURCE) findes ikke: " + _lin["VareNr"].ToString() + "\n\n";
                                }
                            }
                            else if (_lineType == Utilities.LineTypes.Finans)
                            {
                                // Finance lines post to the account held in VareNr, and only a
                                // DBNull there falls back to the error account; an empty string is
                                // passed through as it is. All amounts are negated, so a positive
                                // line amount becomes a credit.
                                object _finansKontoNr = _lin["VareNr"] != DBNull.Value ? _lin["VareNr"] : _fejlKonto;
                                string _tekst = _lin["Betegnelse"].ToString() + _kundeTekst;
                                string _momsKode = "";
                                decimal _belobVal;
                                decimal _belobRV;
                                decimal _momsVal;
                                decimal _momsValRV;
                                // With a discount, the gross amount quantity times price is
                                // posted, and the discount goes out separately. For example, 2 ×
                                // 49.995 = 99.99, posted as -99.99, and its 25 percent VAT of
                                // 24.9975 rounds to 25.00, posted as -25.00. When either the VAT
                                // percentage or the stored VAT is zero, the stored VAT is used
                                // without a VAT code.
                                if (_rabatPct > decimal.Zero)
                                {
                                    _belobRV = Math.Round(_antal * _prisRV, 2, MidpointRounding.AwayFromZero) * -1;
                                    _belobVal = Math.Round(_antal * _pris, 2, MidpointRounding.AwayFromZero) * -1;
                                    if (_momsPct != 0.00M && _moms != 0.00M)
                                    {
                                        _momsVal = Math.Round(_antal * _pris * _momsPct / 100, 2, MidpointRounding.AwayFromZero) * -1;
                                        _momsValRV = Math.Round(_antal * _prisRV * _momsPct / 100, 2, MidpointRounding.AwayFromZero) * -1;
                                        _momsKode = _hvd["MomsKode"].ToString();
                                    }
                                    else
                                    {
                                        _momsValRV = (decimal)_lin["MomsRV"] * -1;
                                        _momsVal = (decimal)_lin["Moms"] * -1;
                                        _momsKode = "";
                                    }
                                }
                                else
                                {
                                    _belobRV = (decimal)_lin["IaltRV"] * -1;
                                    _belobVal = (decimal)_lin["Ialt"] * -1;
                                    _momsValRV = (decimal)_lin["MomsRV"] * -1;
                                    _momsVal = (decimal)_lin["Moms"] * -1;
                                    _momsKode = _hvd["MomsKode"].ToString();
                                }

                                Parameters.sales_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                                // When discounts are not booked separately, the discount for a
                                // finance line goes back to the line's own account, falling back
                                // to the error account when that is empty. Otherwise the
                                // configured line-discount account is used.
                                if (!Parameters.sales_settings.sales_book_line_discount_separately)
                                {
                                    string _rabatKonto = "";
                                    if (_lin["VareNr"] != DBNull.Value)
                                        _rabatKonto = _lin["VareNr"].ToString();
                                    _linjeRabatKonto = _rabatKonto;
                                    if (_linjeRabatKonto == "")
                                        _linjeRabatKonto = _fejlKonto;
                                }
                                else
                                {
                                    _linjeRabatKonto = _stdLinjeRabatKonto;
                                }

                                // Finance lines are written straight into the journal as their own
                                // lines instead of going through the grouped revenue table.
                                sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _finansKontoNr, _tekst, _momsKode, _belobVal, _belobRV, _linjeDim, _momsVal, _momsValRV, (string)_hvd["Valuta"], (decimal)_hvd["Kurs"]);

                                sales_invoice_add_line_discount(_tmpKladdeMoms, _lin, _linjeRabatKonto, _antal, _pris, _prisRV, _ialt, _ialtRV, _momsPct, _rabatPct, _linjeDim);
                            }
                            _lin["line_action"] = 5;
                        }
                        catch
                        {
                            // If LinieType is not an integer, this parse throws out of the catch,
                            // and the outer handler then ends processing of the whole invoice.
                            int _fejlLinieType = int.Parse(_lin["LinieType"].ToString());
                            int _fejlLinieNr = 0;
                            int.TryParse(_lin["LinieNr"].ToString(), out _fejlLinieNr);
                            error_msg += "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + _fejlLinieNr.ToString() + " varenummer: " + _lin["VareNr"] + "\n\n";
                            isOK = false;
                            Utilities.LineTypes _fejlType = (Utilities.LineTypes)_fejlLinieType;
                            if (!is_test)
                            {
                                Landaro.Utilities.Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _lin["BilagsNr"] + ", LinieType: " + _fejlType + ", LinieNr: " + _lin["LinieNr"] + ", VareNr: " + _lin["VareNr"] + ", HovedVareNr: " + _lin["HovedVareNr"] + "****");
                            }
                        }
                    }
                    // Commits all edits made to the line rows in the loop, such as line_action and
                    // corrected VAT, so the rows no longer count as changed.
                    _Faklin.AcceptChanges();

                    // Journal lines are written only when every line succeeded, in this order:
                    // revenue, line discounts, consumption, stock value, bottom discount, VAT and
                    // debtor.
                    if (isOK)
                    {
                        // The grouping helper emits a line when the account and dimension key
                        // changes, so the rows must be sorted by that key first. Revenue is
                        // written in the invoice currency.
                        _Sumvarerslag = resort(_Sumvarerslag, "KontoNr, Dimension", "ASC");
                        sales_invoice_add_grouped_lines(_Sumvarerslag, _Finanskonti, _Syskladde, ref _lineNo, is_test, show_loader, "Tilføjer omsætning i systemkladden..", "Omsætning" + _kundeTekst, true, _fejlKonto, _hvd, _bogf_bilagsNr, bil_typ, da);

                        // Discount rows are positive and offset the gross revenue. For example, a
                        // line with gross 100.00 and net 90.00 posts revenue of -100.00 and
                        // discount of +10.00, which nets to -90.00. A VAT code is set only when
                        // the row carries VAT.
                        foreach (DataRow _rabat in _tmpKladdeMoms.Rows)
                        {
                            decimal _belobVal = 0.00M;
                            decimal _momsVal = 0.00M;
                            decimal _belobRV = 0.00M;
                            decimal _momsValRV = 0.00M;
                            decimal.TryParse(_rabat["BelobVAL"].ToString(), out _belobVal);
                            decimal.TryParse(_rabat["MomsVAL"].ToString(), out _momsVal);
                            decimal.TryParse(_rabat["BelobRV"].ToString(), out _belobRV);
                            decimal.TryParse(_rabat["MomsRV"].ToString(), out _momsValRV);
                            string _momsKode = _momsVal != 0.00M ? _hvd["MomsKode"].ToString() : "";
                            sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _rabat["KontoNr"].ToString(), "Linjerabat " + _rabat["TextBogf"].ToString() + _kundeTekst, _momsKode, _belobVal, _belobRV, _rabat["Dimension"].ToString(), _momsVal, _momsValRV, (string)_hvd["Valuta"], (decimal)_hvd["Kurs"]);
                        }

                        // Consumption and stock value are grouped in the standard currency, and
                        // groups that sum to zero are skipped.
                        _SumvarerForbrugslag = resort(_SumvarerForbrugslag, "KontoNr, Dimension", "ASC");
                        sales_invoice_add_grouped_lines(_SumvarerForbrugslag, _Finanskonti, _Syskladde, ref _lineNo, is_test, show_loader, "Tilføjer vareforbrug i systemkladden..", "Vareforbrug" + _kundeTekst, false, _fejlKonto, _hvd, _bogf_bilagsNr, bil_typ, da);

                        _SumvarerVærdislag = resort(_SumvarerVærdislag, "KontoNr, Dimension", "ASC");
                        sales_invoice_add_grouped_lines(_SumvarerVærdislag, _Finanskonti, _Syskladde, ref _lineNo, is_test, show_loader, "Tilføjer lagervædi i systemkladden..", "Lagerværdi" + _kundeTekst, false, _fejlKonto, _hvd, _bogf_bilagsNr, bil_typ, da);

                        // The bottom discount posts Subtotal minus Momspligtigt from the head, in
                        // both currencies, without VAT. For example, 1000.00 and 950.00 give
                        // 50.00. A missing or unknown bottom-discount account falls back to the
                        // error account.
                        if (_bundRabatPct != 0.00M)
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");
                            }
                            string _bundRabatKonto = db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            if (_bundRabatKonto == "")
                                _bundRabatKonto = _fejlKonto;
                            string _bundKonto = _Finanskonti.Select("KontoNr='" + _bundRabatKonto + "'").Length != 0 ? _bundRabatKonto : _fejlKonto;
                            decimal _bundBelob = (decimal)_hvd["Subtotal"] - (decimal)_hvd["Momspligtigt"];
                            decimal _bundBelobRV = (decimal)_hvd["SubtotalRV"] - (decimal)_hvd["MomspligtigtRV"];
                            sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _bundKonto, "Slutrabat" + _kundeTekst, "", _bundBelob, _bundBelobRV, _hovedDim, 0.00M, 0.00M, (string)_hvd["Valuta"], (decimal)_hvd["Kurs"]);
                        }

                        // When the head carries VAT, the account comes from the head's tax code
                        // vat_account if that is set. Otherwise it comes from the VAT account
                        // table for StdMomsKtoNr and the head currency, whose first row must
                        // exist. Either account is replaced by the error account when it is
                        // unknown. The posted amount is the head Moms negated, in the standard
                        // currency at its current rate.
                        if ((decimal)_hvd["MomsRV"] != 0.00M)
                        {
                            _momsBogfoet = true;
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            }
                            _VatKonto.Clear();
                            string _momsKonto = "";
                            string _momsFinansKonto = "";
                            bool _harMomsKonto = false;
                            int _taxCodeId = 0;
                            _taxCode = new DataTable("tax_code_tmp");
                            if (Landaro.Functions.GlobalFunctionsFunc.ContainColumn("tax_code", _FakHvd))
                            {
                                int.TryParse(_hvd["tax_code"].ToString(), out _taxCodeId);
                                if (_taxCodeId > 0)
                                {
                                    _taxCode = db_tax_code_func.get_tax_code_by_id(_taxCodeId, da);
                                    if (_taxCode.Rows.Count == 1)
                                        _momsFinansKonto = _taxCode.Rows[0]["vat_account"].ToString();
                                    _harMomsKonto = _momsFinansKonto != "";
                                    if (_harMomsKonto)
                                        _momsKonto = _Finanskonti.Select("KontoNr='" + _momsFinansKonto + "'").Length != 0 ? _momsFinansKonto : _fejlKonto;
                                }
                            }
                            if (!_harMomsKonto)
                            {
                                _VatKonto = db_VAT_accounts_func.get_VAT_account(Convert.ToInt32(_hvd["StdMomsKtoNr"]), _hvd["Valuta"].ToString(), da);
                                _momsFinansKonto = _VatKonto.Rows[0]["UdgåendeFinansNr"].ToString();
                                _momsKonto = _Finanskonti.Select("KontoNr='" + _momsFinansKonto + "'").Length != 0 ? _momsFinansKonto : _fejlKonto;
                            }

                            decimal _momsBelob = (decimal)_hvd["Moms"] * -1;
                            decimal _momsBelobRV = (decimal)_hvd["MomsRV"] * -1;
                            sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _momsKonto, "Moms" + _kundeTekst, "", _momsBelob, _momsBelobRV, _hovedDim, 0.00M, 0.00M, Utilities.GlobalVar.ActiveStdValuta, db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da));
                        }
                        else
                        {
                            _momsBogfoet = false;
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            }
                            _VatKonto.Clear();
                            bool _harOffsetKonto = false;
                            decimal _vatRate = 0.00M;
                            string _momsKonto = "";
                            string _offsetKonto = "";
                            string _momsFinansKonto = "";
                            int _taxCodeId = 0;
                            _taxCode = new DataTable("tax_code_tmp");
                            if (Landaro.Functions.GlobalFunctionsFunc.ContainColumn("tax_code", _FakHvd))
                            {
                                int.TryParse(_hvd["tax_code"].ToString(), out _taxCodeId);
                                if (_taxCodeId > 0)
                                {
                                    _taxCode = db_tax_code_func.get_tax_code_by_id(_taxCodeId, da);
                                    _vatRate = 0.00M;
                                    if (_taxCode.Rows.Count == 1)
                                        decimal.TryParse(_taxCode.Rows[0]["vat_rate"].ToString(), out _vatRate);
                                    else
                                        _vatRate = 0.00M;
                                    _offsetKonto = "";
                                    if (_taxCode.Rows.Count == 1 && _taxCode.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                        _offsetKonto = _taxCode.Rows[0]["vat_import_offset_account"].ToString();
                                    if (_taxCode.Rows.Count == 1)
                                        _momsFinansKonto = _taxCode.Rows[0]["vat_account"].ToString();
                                    if (_vatRate > 0.00M && _momsFinansKonto != "" && _offsetKonto != "")
                                    {
                                        _momsKonto = _Finanskonti.Select("KontoNr='" + _momsFinansKonto + "'").Length != 0 ? _momsFinansKonto : _fejlKonto;
                                        if (_Finanskonti.Select("KontoNr='" + _offsetKonto + "'").Length == 0)
                                            _offsetKonto = _fejlKonto;
                                        _harOffsetKonto = true;
                                    }
                                }
                            }
                            if (_harOffsetKonto && _vatRate > 0.00M && _momsFinansKonto != "" && _offsetKonto != "")
                            {
                                // Booked invoices reach this point without entity lists, so they
                                // are built from the tables here.
                                if (sales_head_rc == null)
                                    sales_head_rc = Utilities.list_converter.make_sales_head_data_list_from_table(_FakHvd);
                                if (sales_line_rc == null)
                                    sales_line_rc = Utilities.list_converter.make_sales_line_data_list_from_table(_Faklin);
                                List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _vatHead = new List<Landaro.Utilities.Enities.sales_head_class.sales_head_data>();
                                _vatHead = Utilities.list_converter.make_sales_head_data_list_from_list(sales_head_rc);
                                // The VAT rate is forced onto the head entity used for the
                                // recalculation; the amount posted is that entity's Moms and
                                // MomsRV after calc_head_totals_vat_with_offset_account.
                                _vatHead[0].MomsPct = _vatRate;
                                calc_head_totals_vat_with_offset_account(ref _vatHead, sales_line_rc);
                                decimal _offsetMoms = _vatHead[0].Moms.Value * -1;
                                decimal _offsetMomsRV = _vatHead[0].MomsRV.Value * -1;

                                sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _momsKonto, "Moms" + _kundeTekst, "", _offsetMoms, _offsetMomsRV, _hovedDim, 0.00M, 0.00M, Utilities.GlobalVar.ActiveStdValuta, db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da));
                                sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _offsetKonto, "Moms" + _kundeTekst, "", _offsetMoms * -1, _offsetMomsRV * -1, _hovedDim, 0.00M, 0.00M, Utilities.GlobalVar.ActiveStdValuta, db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da));
                            }
                        }

                        // The debtor line carries the invoice totals and VAT, unnegated, in the
                        // invoice currency. It is skipped when the head has no customer number.
                        if (_hvd["FakKundeNr"].ToString() != "")
                        {
                            if (!is_test)
                            {
                                if (show_loader)
                                    _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");
                            }
                            sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Debitor", _hvd["FakKundeNr"], _bilagsTekst + " (B:" + _bogf_bilagsNr.ToString() + ")", "", (decimal)_hvd["Ialt"], (decimal)_hvd["IaltRV"], _hovedDim, (decimal)_hvd["Moms"], (decimal)_hvd["MomsRV"], (string)_hvd["Valuta"], (decimal)_hvd["Kurs"]);
                        }

                        // Commits the journal inserts made on the tracking transaction and starts
                        // tracking again before the booking steps below.
                        Utilities.SqlTracking.CommitTransAction();
                        Utilities.SqlTracking.StartTrackingOpen();

                        // In test mode nothing is booked, and the journal rows exist only in
                        // memory.
                        if (!is_test)
                        {
                            if (show_loader)
                            {
                                _runWaitForm.CloseWaitForm(10);
                                _runWaitForm.Dispose();
                            }

                            // For this login check, a journal that does not sum to zero is shown
                            // to the user as its balance. The check does not stop the booking that
                            // follows.
                            if (is_fak_tmp_tbls)
                            {
                                if (Utilities.MasterLiginInfo.MasterLoginInfoMessage("BogførSalgsFaktura_LANDARO") == true)
                                {
                                    decimal  debit_credit_verification_variables = 0.00M;
                                    decimal.TryParse(db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString(), out debit_credit_verification_variables);
                                    if (debit_credit_verification_variables!= decimal.Zero)
                                    {
                                        MessageBox.Show("Systemkladde balance: " + db_system_kladde_func.ReturnSysKladdeInBlanceSales(da).ToString());
                                    }

                                    isOK = true;
                                }
                            }

                            // Booked invoices are rebooked from the journal; a failure is logged.
                            // The sales journal is deleted whether the rebooking succeeded or not.
                            if (!is_fak_tmp_tbls)
                            {
                                if (Rebook_SystemKladde("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out trans_akt, out doc_guid, _momsBogfoet, ""))
                                {
                                    isOK = true;
                                }
                                else
                                {                                    
                                    Landaro.Utilities.Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + _bogf_bilagsNr);
                                    isOK = false;
                                }
                                db_system_kladde_func.DeleteSysKladdeSales(da);
                            }
                            else
                            {                              
                                // Temporary invoices are booked from the journal. On success, the
                                // stored rows are written in this order: stock transactions,
                                // journal deletion, move to the booked tables, batch and serial
                                // rows, serial balance updates, and finally deletion of the
                                // temporary invoice.
                                if (BogførSystemKladdeSales("F", (DateTime)_FakHvd.Rows[0]["ForfaldsDato"], 0, out trans_akt, out doc_guid, _momsBogfoet, "", annex_no, _createdFrom, show_loader, _kundeNavn, da))
                                {
                                    if (show_loader)
                                    {
                                        // The earlier wait form was closed and disposed before
                                        // booking, so a new one is created for the stock updates.
                                        _runWaitForm = new SplashScreen.CWaitFormSmall();                                        
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, String.Format("Version: {0} ... {1}", Application.ProductVersion, MyAssemblyInfo.Copyright));
                                    }

                                    if (_Lagerpost.Rows.Count > 0)
                                    {
                                        for (int i = 0; i < _Lagerpost.Rows.Count; i++)
                                        {
                                            if (show_loader)
                                            {
                                                _runWaitForm.settext1("Opdatere lagerpost " + " - [ Behandler Linje " + (i + 1) + "/" + _Lagerpost.Rows.Count + "]..");
                                            }

                                            long _identificationId = 0;
                                            long.TryParse(_Lagerpost.Rows[i]["identification_id"].ToString(), out _identificationId);

                                            // Every stock row receives the booking's transaction
                                            // id. Rows taken from an existing transaction, those
                                            // with identification_id greater than 0, are updated;
                                            // new rows are inserted.
                                            _Lagerpost.Rows[i]["trans_akt"] = trans_akt;
                                            _Lagerpost.AcceptChanges();
                                            
                                            if (!is_test)
                                            {
                                                if (_identificationId > 0)
                                                {
                                                    ToolLib.DbFunctionsAll.DoUpdateTA(_Lagerpost, i, 1, true, "id", Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                                }
                                                else
                                                {
                                                    ToolLib.DbFunctionsAll.DoInsertTA(_Lagerpost, i, 1, true, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                                }
                                            }
                                        }
                                    }

                                    if (show_loader)
                                    {
                                        _runWaitForm.CloseWaitForm(10);
                                        _runWaitForm.Dispose();
                                    }

                                    db_system_kladde_func.DeleteSysKladdeSales(da);
                                    // The move returns the id of the booked invoice, which
                                    // overwrites the ref parameter. The batch rows below need that
                                    // id as invoice_id, so they must be written after the move.
                                    FakHvd_id = MoveToBookedEnclosureSales(_FakHvd, _Faklin, _bogf_bilagsNr, trans_akt, doc_guid, show_loader, da, cn);

                                    if (Utilities.LicenseUtils.ModBatchSerie)
                                    {
                                        if (_UdvidedeLagerpost.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < _UdvidedeLagerpost.Rows.Count; i++)
                                            {

                                                _UdvidedeLagerpost.Rows[i]["trans_akt"] = trans_akt;
                                                _UdvidedeLagerpost.Rows[i]["invoice_id"] = FakHvd_id;

                                                _UdvidedeLagerpost.AcceptChanges();

                                                if (!is_test)
                                                {
                                                    ToolLib.DbFunctionsAll.DoInsertTA(_UdvidedeLagerpost, i, 1, true, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                                }
                                            }
                                        }

                                        if (_balance_update.Rows.Count > 0)
                                        {

                                            for (int i = 0; i < _balance_update.Rows.Count; i++)
                                            {

                                                // The existing serial records collected during the
                                                // line loop get the booking's transaction id and are
                                                // updated by id.
                                                _balance_update.Rows[i]["trans_akt"] = trans_akt;
                                                _balance_update.AcceptChanges();

                                                if (!is_test)
                                                {
                                                    ToolLib.DbFunctionsAll.DoUpdateTA(_balance_update, i, 1, true, "id", Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);
                                                }

                                            }
                                        }


                                    }

                                    // The temporary invoice is deleted only after a successful
                                    // booking.
                                    db_salgsbilag_func.SletTempBilag(FakHvd_tmp_id,da);

                                    isOK = true;
                                }
                                else
                                {
                                    error_msg += "BilagsNr " + annex_no + " har fejl i systemkladden" + "\n\n";
                                    isOK = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Booked invoices log which of the three preconditions failed as boolean
                    // values. Temporary invoices add one message per failed condition.
                    if (!is_fak_tmp_tbls)
                    {
                        Landaro.Utilities.Log_files.write_line(_logfile, "BilagsNr: " + annex_no + ", (_Faklin.Rows.Count > 0) = " + (_Faklin.Rows.Count > 0).ToString() + "&& (_FakHvd.Rows.Count == 1) = " + (_FakHvd.Rows.Count == 1).ToString() + "&& (_fejlKonto != \"\") = " + (_fejlKonto != "").ToString());
                    }
                    else
                    {
                        if (!(_Faklin.Rows.Count > 0))
                            error_msg += "BilagsNr " + annex_no + " har ingen linjer" + "\n\n";

                        if (!(_FakHvd.Rows.Count == 1))
                            error_msg += "BilagsNr " + annex_no + " har intet hovede data" + "\n\n";

                        if (_fejlKonto == "")
                            error_msg += "BilagsNr " + annex_no + " har ingen fejlkonto" + "\n\n";
                    }
                    isOK = false;
                }
            }
            catch (Exception ex)
            {
                // Any unhandled exception fails the invoice and appends its message to error_msg;
                // it is also logged for booked invoices.
                error_msg += "BilagsNr " + annex_no + ", Fejl: " + ex.Message + "\n\n";
                if (!is_fak_tmp_tbls)
                    Landaro.Utilities.Log_files.write_line(_logfile, "<Fejl> BilagsNr: " + annex_no + ", " + ex.Message);
                isOK = false;
            }

            if (show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            _bilagsType = bil_typ;

            return isOK;
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_kladde_line(DataTable _Syskladde, ref int _lineNo, bool is_test, DateTime dato, int bilagsNr, int doc_type, string dType, object kontoNr, string tekst, string momsKode, decimal belobVal, decimal belobRV, string dim, decimal momsVal, decimal momsRV, object valuta, object kurs)
        {
            // Appends one journal line to _Syskladde and, outside test mode, inserts it on the
            // shared tracking transaction. MType and Mkonto are always empty, and company and user
            // come from the global settings.
            DataRow _row = _Syskladde.NewRow();
            _row["UserId"] = Utilities.GlobalVar._CurrentUserId;
            _row["Company"] = Utilities.GlobalVar.ActiveId;
            _row["LineNo"] = _lineNo;
            _row["Dato"] = dato;
            _row["BilagsNr"] = bilagsNr;
            _row["doc_type"] = doc_type;
            _row["DType"] = dType;
            _row["DKontoNr"] = kontoNr;
            _row["Tekst"] = tekst;
            _row["MomsKode"] = momsKode;
            _row["BelobRV"] = belobRV;
            _row["BelobVAL"] = belobVal;
            _row["MType"] = "";
            _row["Mkonto"] = "";
            _row["Dim"] = dim;
            _row["MomsRV"] = momsRV;
            _row["MomsVAL"] = momsVal;
            _row["Valuta"] = valuta;
            _row["Kurs"] = kurs;
            _Syskladde.Rows.Add(_row);
            _Syskladde.AcceptChanges();

            // The insert is given _lineNo as the row index. That matches the row just added only
            // while _Syskladde started empty, because each call adds exactly one row and then
            // increments _lineNo.
            if (!is_test)
                ToolLib.DbFunctionsAll.DoInsertTA(_Syskladde, _lineNo, 0, false, Utilities.GlobalVar.sqlTransactiontrackingConnection, Utilities.GlobalVar.Transaction);

            _lineNo++;
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_grouped_lines(DataTable _poster, DataTable _Finanskonti, DataTable _Syskladde, ref int _lineNo, bool is_test, bool show_loader, string loader_text, string tekst, bool omsaetning, string _fejlKonto, DataRow _hvd, int _bogf_bilagsNr, int bil_typ, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Emits one journal line per account and dimension group. Each time the key changes,
            // every row in the table is scanned and the matching rows are summed, so the input
            // must be sorted or a key that returns later would be posted twice. For example, two
            // revenue rows of -100.00 and -50.00 for the same account and dimension become one
            // line of -150.00.
            string _kontoNr = "";
            string _dim = "0";
            foreach (DataRow _post in _poster.Rows)
            {
                decimal _belobVal = 0.00M;
                decimal _momsVal = 0.00M;
                decimal _belobRV = 0.00M;
                decimal _momsRV = 0.00M;

                if (_post["KontoNr"].ToString() != _kontoNr || _post["Dimension"].ToString() != _dim)
                {
                    if (!is_test)
                    {
                        if (show_loader)
                            _runWaitForm.settext1(loader_text);
                    }
                    _kontoNr = _post["KontoNr"].ToString();
                    _dim = _post["Dimension"].ToString();

                    foreach (DataRow _sum in _poster.Rows)
                    {
                        if (_sum["KontoNr"].ToString() == _kontoNr && _sum["Dimension"].ToString() == _dim)
                        {
                            // Revenue sums the invoice-currency columns; the other groups sum the
                            // RV amounts into both amount fields.
                            if (omsaetning)
                            {
                                _belobVal += (decimal)_sum["BelobVAL"];
                                _momsVal += (decimal)_sum["MomsVAL"];
                            }
                            else
                            {
                                _belobVal += (decimal)_sum["BelobRV"];
                                _momsVal += (decimal)_sum["MomsRV"];
                            }
                            _belobRV += (decimal)_sum["BelobRV"];
                            _momsRV += (decimal)_sum["MomsRV"];
                        }
                    }

                    // An account number that is not in the finance accounts table is replaced by
                    // the error account.
                    string _konto = _Finanskonti.Select("KontoNr='" + _kontoNr + "'").Length != 0 ? _kontoNr : _fejlKonto;

                    // Revenue groups are always written with VAT, in the head currency. Other
                    // groups are written only when non-zero, with no VAT and in the standard
                    // currency at its current rate.
                    if (omsaetning)
                    {
                        sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _konto, tekst, "", _belobVal, _belobRV, _dim, _momsVal, _momsRV, (string)_hvd["Valuta"], (decimal)_hvd["Kurs"]);
                    }
                    else if (_belobVal != decimal.Zero)
                    {
                        sales_invoice_add_kladde_line(_Syskladde, ref _lineNo, is_test, (DateTime)_hvd["BilagsDato"], _bogf_bilagsNr, bil_typ, "Finans", _konto, tekst, "", _belobVal, _belobRV, _dim, 0.00M, 0.00M, Utilities.GlobalVar.ActiveStdValuta, db_currency_func.get_currency_rate(Utilities.GlobalVar.ActiveStdValuta, da));
                    }
                }
            }
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_inven_transaction(DataTable _Lagerpost, DataRow _lin, object trans_date, string item_number, string posting_text, int location_id, int annex_no, string currency, decimal exchange_rate, decimal antal, string serial_number, string batch_number, decimal cost_price, decimal sales_price, decimal sales_price_rv, decimal ialt, decimal ialtRV, string vat_code, decimal moms, decimal momsRV, decimal line_discount, decimal bottom_discount, string account, string account_name, System.Data.SqlClient.SqlDataAdapter da)
        {
            // When the line refers to an existing transaction and exactly one such transaction is
            // found, that row is updated and merged into _Lagerpost. Otherwise a new row is added
            // with identification_id 0, and that value later decides between insert and update.
            long _identificationId = 0;
            long.TryParse(_lin["identification_id"].ToString(), out _identificationId);

            if (_identificationId > 0)
            {
                DataTable _eksisterende = new DataTable();
                _eksisterende = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identificationId);
                if (_eksisterende.Rows.Count == 1)
                {
                    DataRow _row = _eksisterende.Rows[0];
                    _row["trans_date"] = trans_date;
                    _row["line_status"] = 0;
                    _row["posting_text"] = posting_text;
                    _row["annex_no"] = annex_no;
                    _row["currency"] = currency;
                    _row["exchange_rate"] = exchange_rate;
                    // A sale reduces stock, so quantity and amounts are stored negated; selling 3
                    // units stores quantity -3. The item, location, line_type and creation fields
                    // are left as they were on the existing row.
                    _row["quantity"] = antal * -1;
                    _row["dimension"] = "";
                    _row["serial_number"] = serial_number;
                    _row["batch_number"] = batch_number;
                    _row["closed"] = true;
                    _row["cost_price"] = cost_price;
                    _row["sales_price"] = sales_price;
                    _row["sales_price_rv"] = sales_price_rv;
                    _row["amount_total"] = ialt * -1;
                    _row["amount_total_rv"] = ialtRV * -1;
                    _row["vat_code"] = vat_code;
                    _row["vat_amount"] = moms * -1;
                    _row["vat_amount_rv"] = momsRV * -1;
                    _row["line_discount"] = line_discount;
                    _row["account"] = account;
                    _row["account_name"] = account_name;
                    _row["bottom_discount"] = bottom_discount;
                    _row["line_action"] = 0;
                    // trans_akt stays 0 until a successful booking writes the real transaction id
                    // into every collected row.
                    _row["trans_akt"] = 0;
                    _row["m_date"] = DateTime.Now;
                    _row["m_by"] = Utilities.GlobalVar._CurrentUserId;
                    _eksisterende.AcceptChanges();
                    ToolLib.DbFunctionsAll.DataTableMergeRows(_eksisterende, _Lagerpost);
                    return;
                }
            }

            DataRow _newRow = _Lagerpost.NewRow();
            _newRow["Company"] = Utilities.GlobalVar.ActiveId;
            _newRow["trans_date"] = trans_date;
            _newRow["item_number"] = item_number;
            _newRow["posting_text"] = posting_text;
            _newRow["location_id"] = location_id;
            // line_type is 0 for a positive quantity and 1 for zero or negative quantities, such
            // as those on credit notes.
            _newRow["line_type"] = antal > decimal.Zero ? 0 : 1;
            _newRow["line_status"] = 0;
            _newRow["annex_no"] = annex_no;
            _newRow["currency"] = currency;
            _newRow["exchange_rate"] = exchange_rate;
            _newRow["quantity"] = antal * -1;
            _newRow["dimension"] = "";
            _newRow["serial_number"] = serial_number;
            _newRow["batch_number"] = batch_number;
            _newRow["closed"] = true;
            _newRow["cost_price"] = cost_price;
            _newRow["sales_price"] = sales_price;
            _newRow["sales_price_rv"] = sales_price_rv;
            _newRow["amount_total"] = ialt * -1;
            _newRow["amount_total_rv"] = ialtRV * -1;
            _newRow["vat_code"] = vat_code;
            _newRow["vat_amount"] = moms * -1;
            _newRow["vat_amount_rv"] = momsRV * -1;
            _newRow["line_discount"] = line_discount;
            _newRow["bottom_discount"] = bottom_discount;
            _newRow["account"] = account;
            _newRow["account_name"] = account_name;
            _newRow["line_action"] = 0;
            _newRow["trans_akt"] = 0;
            _newRow["identification_id"] = 0;
            _newRow["c_date"] = DateTime.Now;
            _newRow["c_by"] = Utilities.GlobalVar._CurrentUserId;
            _newRow["m_date"] = DateTime.Now;
            _newRow["m_by"] = Utilities.GlobalVar._CurrentUserId;
            _Lagerpost.Rows.Add(_newRow);
            _newRow.AcceptChanges();
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_batch_serie_line(DataTable _UdvidedeLagerpost, DataTable _balance_update, Utilities.batch_seriel_line_module_type line_module, Utilities.batch_seriel_line_type line_type, string item_no, string batch_no, string serie_number, int purch_id, int invoice_no, object invoice_date, string debitor_no, int sales_id, decimal sales_quantity, System.Data.SqlClient.SqlDataAdapter da)
        {
            // Creates one batch or serial row for the sales module with all purchase fields except
            // purch_id left null. invoice_id stays 0 until the invoice has been moved to the
            // booked tables.
            DataRow _row = _UdvidedeLagerpost.NewRow();
            _row["Company"] = Utilities.GlobalVar.ActiveId;
            _row["line_module"] = (short)line_module;
            _row["line_type"] = (short)line_type;
            _row["item_no"] = item_no;
            _row["batch_no"] = batch_no;
            _row["serie_number"] = serie_number;
            _row["purch_no"] = DBNull.Value;
            _row["purch_id"] = purch_id;
            _row["purch_date"] = DBNull.Value;
            _row["creditor_no"] = DBNull.Value;
            _row["purch_quantity"] = DBNull.Value;
            _row["rest_quantity"] = DBNull.Value;
            _row["invoice_no"] = invoice_no;
            _row["invoice_id"] = 0;
            _row["invoice_date"] = invoice_date;
            _row["debitor_no"] = debitor_no;
            _row["sales_id"] = sales_id;
            _row["sales_quantity"] = sales_quantity;
            _UdvidedeLagerpost.Rows.Add(_row);
            _UdvidedeLagerpost.AcceptChanges();

            // The purchased serial record is queued for a balance update only when it exists
            // exactly once and has no trans_akt yet.
            if (purch_id > 0)
            {
                DataTable _serieNo = db_batch_serie_func.get_inven_serie_no(purch_id, da);
                if (_serieNo.Rows.Count == 1)
                {
                    if (_serieNo.Rows[0]["trans_akt"] == DBNull.Value)
                    {
                        _balance_update.ImportRow(_serieNo.Rows[0]);
                        _balance_update.AcceptChanges();
                    }
                }
            }
        }

        // ------------------------------------------------------------------------------------------------
        private string sales_invoice_add_sales_posting(DataTable _Sumvarerslag, DataRow _lin, string _fejlKonto, string _linjeRabatKonto, string _stdLinjeRabatKonto, decimal _antal, decimal _pris, decimal _prisRV, decimal _momsPct, decimal _rabatPct, string _linjeDim)
        {
            // The line's sales account is used, or the error account when the line has none. No
            // row is added when both are empty.
            string _kontoNr = _lin["VaresalgsFinansNr"].ToString();
            if (_kontoNr == "")
                _kontoNr = _fejlKonto;
            if (_kontoNr != "")
            {
                DataRow _row = _Sumvarerslag.NewRow();
                _row["KontoNr"] = _kontoNr;
                // With a discount, revenue is the rounded gross quantity times price, and the
                // discount row holds the difference. For example, 3 × 33.335 = 100.005 rounds to
                // 100.01, and its 25 percent VAT of 25.0025 rounds to 25.00. These are stored as
                // -100.01 and -25.00.
                if (_rabatPct > 0.00M)
                {
                    decimal _belob = Math.Round(_antal * _pris, 2, MidpointRounding.AwayFromZero);
                    decimal _belobRV = Math.Round(_antal * _prisRV, 2, MidpointRounding.AwayFromZero);
                    decimal _momsBelob = 0.00M;
                    decimal _momsBelobRV = 0.00M;
                    if (_momsPct > decimal.Zero)
                    {
                        _momsBelob = Math.Round(_belob * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                        _momsBelobRV = Math.Round(_belobRV * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                    }
                    _row["BelobVAL"] = _belob * -1;
                    _row["MomsVAL"] = _momsBelob * -1;
                    _row["BelobRV"] = _belobRV * -1;
                    _row["MomsRV"] = _momsBelobRV * -1;
                }
                else
                {
                    _row["BelobVAL"] = (decimal)_lin["Ialt"] * -1;
                    _row["MomsVAL"] = (decimal)_lin["Moms"] * -1;
                    _row["BelobRV"] = (decimal)_lin["IaltRV"] * -1;
                    _row["MomsRV"] = (decimal)_lin["MomsRV"] * -1;
                }
                _row["Dimension"] = _linjeDim;
                _Sumvarerslag.Rows.Add(_row);
                _Sumvarerslag.AcceptChanges();

                // Settings are reloaded on every call. The return value is the line's sales
                // account when discounts are not booked separately, and the configured discount
                // account when they are.
                Parameters.sales_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                if (!Parameters.sales_settings.sales_book_line_discount_separately)
                {
                    _linjeRabatKonto = _kontoNr;
                    if (_linjeRabatKonto == "")
                        _linjeRabatKonto = _fejlKonto;
                }
                else
                {
                    _linjeRabatKonto = _stdLinjeRabatKonto;
                }
            }
            return _linjeRabatKonto;
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_direct_sales_posting(DataTable _Sumvarerslag, DataRow _lin, string _linjeDim)
        {
            // Used for resource lines: it posts the stored line totals, negated, to the line's
            // sales account with no fallback account. Callers add it only when that account is not
            // empty.
            DataRow _row = _Sumvarerslag.NewRow();
            _row["KontoNr"] = _lin["VaresalgsFinansNr"];
            _row["BelobVAL"] = (decimal)_lin["Ialt"] * -1;
            _row["MomsVAL"] = (decimal)_lin["Moms"] * -1;
            _row["BelobRV"] = (decimal)_lin["IaltRV"] * -1;
            _row["MomsRV"] = (decimal)_lin["MomsRV"] * -1;
            _row["Dimension"] = _linjeDim;
            _Sumvarerslag.Rows.Add(_row);
            _Sumvarerslag.AcceptChanges();
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_line_discount(DataTable _tmpKladdeMoms, DataRow _lin, string _linjeRabatKonto, decimal _antal, decimal _pris, decimal _prisRV, decimal _ialt, decimal _ialtRV, decimal _momsPct, decimal _rabatPct, string _linjeDim)
        {
            // Lines without a positive discount percentage add nothing; their sales posting
            // already carries the line's own total.
            if (_rabatPct > 0.00M)
            {
                // The discount is gross minus the stored net total, in each currency. For example,
                // 4 × 25.00 = 100.00 against Ialt 85.00 gives 15.00, with 3.75 VAT at 25 percent.
                decimal _brutto = Math.Round(_antal * _pris, 2, MidpointRounding.AwayFromZero);
                decimal _rabat = Math.Round(_brutto - _ialt, 2, MidpointRounding.AwayFromZero);
                decimal _bruttoRV = Math.Round(_antal * _prisRV, 2, MidpointRounding.AwayFromZero);
                decimal _rabatRV = Math.Round(_bruttoRV - _ialtRV, 2, MidpointRounding.AwayFromZero);

                DataRow _row = _tmpKladdeMoms.NewRow();
                _row["KontoNr"] = _linjeRabatKonto;
                _row["BelobRV"] = _rabatRV;
                _row["BelobVAL"] = _rabat;
                if (_momsPct != 0.00M)
                {
                    _row["MomsRV"] = Math.Round(_rabatRV * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                    _row["MomsVAL"] = Math.Round(_rabat * _momsPct / 100, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    _row["MomsRV"] = 0.00M;
                    _row["MomsVAL"] = 0.00M;
                }
                _row["TextBogf"] = _lin["VareNr"].ToString();
                _row["Dimension"] = _linjeDim;
                _tmpKladdeMoms.Rows.Add(_row);
                _tmpKladdeMoms.AcceptChanges();
            }
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_consumption(DataTable _SumvarerForbrugslag, DataTable _SumvarerVærdislag, DataRow _lin, decimal _kostPris, decimal _antal, string _linjeDim)
        {
            // Cost times quantity is posted positive to the consumption account and negated to the
            // stock account, without VAT. Each row is added only when its account is set. For
            // example, cost 12.345 times 2 gives 24.69 and -24.69.
            if (_lin["VareForbrugFinansNr"].ToString() != "")
            {
                DataRow _row = _SumvarerForbrugslag.NewRow();
                _row["KontoNr"] = _lin["VareForbrugFinansNr"];
                _row["BelobVAL"] = Math.Round(_kostPris * _antal, 2, MidpointRounding.AwayFromZero);
                _row["MomsVAL"] = 0.00M;
                _row["BelobRV"] = Math.Round(_kostPris * _antal, 2, MidpointRounding.AwayFromZero);
                _row["MomsRV"] = 0.00M;
                _row["Dimension"] = _linjeDim;
                _SumvarerForbrugslag.Rows.Add(_row);
                _SumvarerForbrugslag.AcceptChanges();
            }
            if (_lin["LagerFinansNr"].ToString() != "")
            {
                DataRow _row = _SumvarerVærdislag.NewRow();
                _row["KontoNr"] = _lin["LagerFinansNr"];
                _row["BelobVAL"] = Math.Round(_kostPris * _antal * -1, 2, MidpointRounding.AwayFromZero);
                _row["MomsVAL"] = 0.00M;
                _row["BelobRV"] = Math.Round(_kostPris * _antal * -1, 2, MidpointRounding.AwayFromZero);
                _row["MomsRV"] = 0.00M;
                _row["Dimension"] = _linjeDim;
                _SumvarerVærdislag.Rows.Add(_row);
                _SumvarerVærdislag.AcceptChanges();
            }
        }

        // ------------------------------------------------------------------------------------------------
        private void sales_invoice_add_resource_stock(DataTable _ProdVarerslag, DataTable _DagsKladde, DataTable _produkt, DataRow _lin, DataRow _hvd, string antalstr, string journal_item_no, int _bogf_bilagsNr, string _bilagsTekst, string _kundeNr)
        {
            // Looks for the item's running stock row. When one is found, the line quantity is
            // subtracted from both stock figures; otherwise the row starts from the product's
            // stock, with a DBNull available stock counted as 0. For example, stock 10 with lines
            // of 3 and 2 leaves 7 and then 5.
            bool _fundet = false;
            int _index = -1;
            foreach (DataRow _prod in _ProdVarerslag.Rows)
            {
                _index++;
                if (_prod["VareNr"].ToString() == _lin["VareNr"].ToString())
                {
                    _fundet = true;
                    break;
                }
            }
            if (_fundet && _index > -1)
            {
                _ProdVarerslag.Rows[_index]["Beholdning"] = (decimal)_ProdVarerslag.Rows[_index]["Beholdning"] - (decimal)_lin[antalstr];
                _ProdVarerslag.Rows[_index]["Disponibelbeholdning"] = (decimal)_ProdVarerslag.Rows[_index]["Disponibelbeholdning"] - (decimal)_lin[antalstr];
                _ProdVarerslag.AcceptChanges();
            }
            else
            {
                decimal _beholdning = (decimal)_produkt.Rows[0]["Beholdning"];
                _beholdning -= (decimal)_lin[antalstr];
                decimal _disponibel = 0.00M;
                if (_produkt.Rows[0]["DisponibelBeholdning"] != DBNull.Value)
                {
                    _disponibel = (decimal)_produkt.Rows[0]["DisponibelBeholdning"];
                }
                _disponibel -= (decimal)_lin[antalstr];
                DataRow _prodRow = _ProdVarerslag.NewRow();
                _prodRow["VareNr"] = _lin["VareNr"].ToString();
                _prodRow["Beholdning"] = _beholdning;
                _prodRow["Disponibelbeholdning"] = _disponibel;
                _ProdVarerslag.Rows.Add(_prodRow);
                _ProdVarerslag.AcceptChanges();
            }

            // Adds one journal row per resource line with the quantity negated and LinieType 0 for
            // positive quantities and 1 otherwise. The line discount and bottom discount
            // percentages are added together for the one-unit price in SalgsPrisThis; for example,
            // 10 and 5 give 15.
            DataRow _dag = _DagsKladde.NewRow();
            _dag["Company"] = Utilities.GlobalVar.ActiveId;
            _dag["VareNr"] = journal_item_no;
            _dag["Lager"] = _lin["Lager"];
            _dag["Dato"] = _hvd["BilagsDato"];
            _dag["LinieType"] = (decimal)_lin[antalstr] > decimal.Zero ? 0 : 1;
            _dag["BilagsNr"] = _bogf_bilagsNr;
            _dag["Tekst"] = _bilagsTekst + " (D:" + _kundeNr + " B:" + _bogf_bilagsNr.ToString() + ")";
            _dag["Antal"] = (decimal)_lin[antalstr] * -1;
            _dag["Kostpris"] = (decimal)_lin["VareKøbsPris"];
            _dag["KundeNr"] = _hvd["FakKundeNr"].ToString();
            _dag["KundeNavn"] = _hvd["FakKundeNavn"].ToString();
            decimal _salgsPris = 0.00M;
            decimal.TryParse(_lin["Pris"].ToString(), out _salgsPris);
            decimal _linjeRabat = 0.00M;
            decimal.TryParse(_lin["RabatPct"].ToString(), out _linjeRabat);
            decimal _bundRabat = 0.00M;
            decimal.TryParse(_hvd["BundRabatPct"].ToString(), out _bundRabat);
            decimal _rabatIalt = _linjeRabat + _bundRabat;
            decimal _salgsPrisThis = BeregnOrdreLinjeIalt(1.00M, _salgsPris, _rabatIalt);
            _dag["SalgsPris"] = _salgsPris;
            _dag["SalgsPrisThis"] = _salgsPrisThis;
            _dag["LinjeRabat"] = _linjeRabat;
            _dag["BundRabat"] = _bundRabat;
            _dag["SerieNrKode"] = _lin["SnBnKode"];
            _dag["BatchKode"] = _lin["BatchNr"];
            _dag["Dim"] = "";
            _dag["Closed"] = false;
            _dag["TransAkt"] = 0;
            _DagsKladde.Rows.Add(_dag);
            _DagsKladde.AcceptChanges();
        }
    }
}
