/*
 * Turns temporary invoice lines into sales line records for the first sales head in the list.
 * Setup first loads the sales posting rules, the finance account list, the shared currency cache,
 * and the head currency's rate and factor. It uses the caller's open adapter when there is one,
 * and otherwise a connection of its own. The head's price code, VAT, date and customer group are
 * then read once. Each temporary line becomes a free-text, product or finance-account line
 * depending on its type, numbered after the last existing line. Product lines go through a
 * per-call cache, are priced by invoice origin, and get discounted totals and VAT; only the new
 * lines are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.order_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Enities.service_contract_class;
using Landaro.Utilities.Enities.ui_tab_class;
using MailBee.Pop3Mail;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win.UltraWinTabControl;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities.Enities.category_class;
using Landaro.Utilities.Enities.dim_value;
using static Landaro.Utilities.Enities.finance_account_class;
using static Landaro.Utilities.finance_account_class;
using Landaro.Utilities.Enities.posting_accuracy;
using Landaro.Utilities.Enities.slot_class;
using static Landaro.Utilities.Enities.tax_code_class;
using Landaro.Utilities.Enities.text_templates;
using Landaro.Utilities.Enities.text_templates_lines;
using Landaro.Utilities.Enities.text_templates_lines_batch;
using Landaro.Utilities.Enities.user_module_tab_class;
using Landaro.Utilities.Enities.user_module_dim;
using Landaro.Utilities.Enities.vendor_class;
using static Landaro.Utilities.ProductEnities.components_structure;
using Infragistics.Win.UltraWinToolbars;
using Ionic.Zip;
using Landaro.Utilities.Enities.accounting_functions;
using Landaro.Utilities.Enities.accounting_matrix_class;
using Landaro.Utilities.Enities.accounting_rules;
using finance_account_data = Landaro.Utilities.Enities.finance_account_class.finance_account_data;
using full_product = Landaro.Utilities.full_product;
using Landaro.Utilities.Enities.accounting_rules_specification;
using Landaro.Utilities.Enities.approved_promise;
using System.Data.SqlClient;
using Microsoft.Exchange.WebServices.Data;
using System.Data.Linq;
using GlobalCacheAll;
using MailBee;
using Landaro.DAL.WS_Dynamics_CRM_2015;
using Microsoft.SqlServer.Server;
using System.Transactions;
using WinFormHtmlEditor;
using Infragistics.Win.UltraWinStatusBar;
using Landaro.Utilities.Enities.qc_class;
using Landaro.Utilities.Enities.warehouse_class;
using Landaro.Utilities.Enities.calendar_temp_class;
using Landaro.Parameters;
using Landaro.DAL.LewaPriceService;
using Landaro.DAL.ReplicatingService;
using Atp.Mail;
using Atp.Mail.Abstraction;
using Atp.Mail.Implementation;
using Atp.Mail.Implementation.Search;
using Landaro.Utilities.Enities.bill_of_material_class;
using Landaro.Utilities.Enities.design_detail;
using LicensLib;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        //sales_invoice_functions
        
        public static List<sales_line_data> create_sales_line_list(List<sales_head_data> _sales_head_data_list, List<sales_line_data_tmp> _sales_Line_Data_Tmp_list, List<sales_line_data> _sales_Line_data_list, FakturaCreatedFrom _createdFrom, SqlDataAdapter da, SqlConnection cn)
        {
            // check_var records whether setup ran on the caller's adapter. It becomes true only
            // when cn is non-null and open and da is non-null; false sends the same setup to a
            // connection opened further down.
            var check_var = false;
            // created turns true only after every head value has been read without an exception.
            // The line loop runs only when it is true, and an exception inside the loop sets it
            // back to false.
            var created = false;
            // _sales_Line_Data_list (capital D) collects the new lines and is the list returned.
            // _sales_Line_data_list (lower-case d) is the caller's existing list and is only read
            // to find the next line number.
            var _sales_Line_Data_list = new List<sales_line_data>();
            // kont_sale_list holds posting rules matched by item-group and customer-group range.
            // When the rule table yields nothing it stays empty, and every product line whose
            // groups both parse falls back to _kontoNr.
            var kont_sale_list = new List<kont_sale.kont_sale_line>();
            // full_product_list is the per-call product cache. It starts empty and grows only when
            // a fetch returns a product that has a VareNr.
            var full_product_list = new List<full_product>();
            // finance_account_list is filled during setup and searched by account number for
            // finance lines only.
            var finance_account_list = new List<finance_account_data>();
            // _kontoNr keeps its empty value throughout this method, so each posting-account
            // fallback below stores an empty string.
            var _kontoNr = "";
            // _kontoNrDesc and _vareNr are overwritten from Betegnelse and VareNr at the start of
            // every temporary line. _vareNr is the item number on product lines and the account
            // number on finance lines.
            var _kontoNrDesc = "";
            var _vareNr = "";
            decimal _antal = 0.00M;
            decimal _pris = 0.00M;
            // _pris_item receives the price returned by get_price_item when a product line arrives
            // with price 0.
            decimal _pris_item = 0.00M;
            decimal _kostPris = 0.00M;
            // _prisRV holds the current line's RV unit price. Each pricing branch sets it, and the
            // RV total is computed from it.
            decimal _prisRV = 0.00M;
            decimal _beloeb = 0.00M;
            // _lineSum is a decimal that holds the next line number. Each added line casts it to
            // Int16 for LinieNr.
            decimal _lineSum = 0.00M;
            // _avance keeps this 0 and is the value handed to get_price_item. The avance stored on
            // each line comes from the temporary line instead.
            decimal _avance = 0.00M;
            // _valuta starts as the company standard currency and is replaced by the head's Valuta
            // when that is not empty.
            string _valuta = GlobalVar.ActiveStdValuta;
            // Integer division, so the rate starts at 100 and the factor at 1. Both are replaced
            // by exist_currency once the head's currency is known.
            decimal _kurs = 10000 / 100;
            decimal _factor = 100 / 100;
            var _data_table = new System.Data.DataTable();
            // _client_id receives the head's DebPrisKode and is passed to get_price_item as the
            // customer's price code.
            var _client_id = "";
            decimal _rabat_pct = 0.00m;
            // _moms_pct comes from the head and drives every VAT amount below. It also drives the
            // shipping net-price reduction. Example: 25 gives a divisor of 1.25 and VAT of 25 % on
            // top.
            decimal _moms_pct = 0.00m;
            decimal _bund_rabat_pct = 0.00m;
            int _tax_code = 0;
            var _dato = DateTime.Today;
            // _head_dato keeps the head's delivery date separately, because _dato is the out
            // target that each line's own lineDate parse overwrites.
            var _head_dato = DateTime.Today;
            // _debitor_group is compared with the inclusive FraDebitorGruppe and TilDebitorGruppe
            // range of each posting rule.
            int _debitor_group = 0;
            var debitor_group_ok = false;
            // _fakKundeNr is filled from the head in the try block below. Inside the loop it is
            // overwritten per line before any line reads it, so lines never carry the head's
            // customer number.
            var _fakKundeNr = "";
            var _fakKundeNavn = "";
            // get_settings is called with the active company, 0 and the current user before any
            // line is built. Product lines later read inventory_settings.default_location.
            inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            //kontering_matrix på rækkeniveau
            if (cn != null)
            {
                // Each of the three failing checks sets check_var to false explicitly. Only the
                // innermost branch sets it true and runs setup on da.
                if (cn.State == ConnectionState.Open)
                {
                    if (da != null)
                    {
                        check_var = true;
                        var accounting_table = new DataTable();
                        // The rule table is read through the caller's adapter here. The fallback
                        // path reads the same query through cn_fb.da.
                        accounting_table = db_accounting_func.get_sales_accounting(da);

                        // The rule list is built from the table whether or not it has rows. The
                        // next line rebuilds it only when rows exist.
                        kont_sale_list = kont_sale.gen_kont_sale_list(accounting_table);
                        if (accounting_table.Rows.Count > 0)
                            kont_sale_list = kont_sale.gen_kont_sale_list(accounting_table);

                        // Both paths pass the same three true arguments, so both work from the
                        // same finance account selection.
                        var _finance_account_table = db_finance_accounts_func.get_all_finance_accounts(true, true, true, da);

                        finance_account_list = new List<finance_account_data>();
                        finance_account_list = null;
                        // The finance account list is rebuilt from the table on every call. Unlike
                        // the currency list it is local and is not kept in GlobalVar.
                        finance_account_list = list_converter.make_finance_account_list_from_table(_finance_account_table);
                        // The ordering puts accounts by type, then shorter numbers first, then
                        // numbers alphabetically. FindIndex below returns the first
                        // case-insensitive match in this order.
                        finance_account_list = finance_account_list.OrderBy(x => x.Type).ThenBy(x => x.KontoNr.Length)
                            .ThenBy(x => x.KontoNr)
                            .ToList();

                        // The currency list is a process-wide cache. It is loaded only when empty
                        // and left as-is when the table has no rows.
                        if (GlobalVar.currency_list.Count() == 0)
                        {
                            // Because only a result with rows replaces the cache, an empty result
                            // leaves the cache empty and the next call queries again.
                            var _currency_table = db_currency_func.get_all_currency(da);
                            if (_currency_table.Rows.Count > 0)
                            {
                                GlobalVar.currency_list = list_converter.create_currency_list_from_table(_currency_table);
                            }
                        }
                        

                        // Only the first head is read for currency, price code, VAT, discount,
                        // customer, tax code, date and customer group. The head list must
                        // therefore hold at least one entry, or indexing throws.
                        if (_sales_head_data_list[0].Valuta.ToString() != "")
                            _valuta = _sales_head_data_list[0].Valuta;
                        else
                            _valuta = GlobalVar.ActiveStdValuta;

                        // Resets the rate and factor before the lookup, so a currency that is not
                        // found leaves whatever exist_currency writes to its out parameters.
                        _kurs = 10000 / 100;
                        _factor = 100 / 100;
                        // _factor converts finance and shipping prices to the RV amount (PrisRV =
                        // Pris x _factor). _kurs is passed to the price lookup for products.
                        // Example: a factor of 1 makes PrisRV equal to Pris.
                        module_functions.exist_currency(_valuta, out _kurs, out _factor, da);
                    }
                    else
                        check_var = false;
                }
                else
                    check_var = false;
            }
            else
                check_var = false;
            // With no open connection and adapter from the caller, the same setup runs on a
            // separate connection that is disposed when this block ends. Both paths must load the
            // same accounting rules, accounts and currency data.
            if (check_var == false)
            {
                // Only cn_fb.da is used here. Everything loaded is copied into local lists or
                // GlobalVar before the connection is disposed, which is why the line loop opens
                // its own connection.
                using (var cn_fb = new db_conn("create_sales_line_list"))
                {
                    // Unlike the caller's-adapter path, this path builds the rule list only when
                    // the table has rows. An empty table leaves kont_sale_list as the empty list
                    // from the declaration.
                    var accounting_table_fb = db_accounting_func.get_sales_accounting(cn_fb.da);
                    if (accounting_table_fb.Rows.Count > 0)
                        kont_sale_list = kont_sale.gen_kont_sale_list(accounting_table_fb);

                    var _finance_account_table_fb = db_finance_accounts_func.get_all_finance_accounts(true, true, true, cn_fb.da);

                    finance_account_list = new List<finance_account_data>();
                    finance_account_list = null;
                    finance_account_list =
                        list_converter.make_finance_account_list_from_table(_finance_account_table_fb);
                    // This ordering must stay the same as on the caller's path. Otherwise the same
                    // account number could resolve to a different entry depending on which path
                    // ran.
                    finance_account_list = finance_account_list.OrderBy(x => x.Type)
                        .ThenBy(x => x.KontoNr.Length)
                        .ThenBy(x => x.KontoNr)
                        .ToList();


                    // Whichever path runs first fills GlobalVar.currency_list, and later calls on
                    // either path reuse it.
                    if (GlobalVar.currency_list.Count() == 0)
                    {
                        var _currency_table_fb = db_currency_func.get_all_currency(cn_fb.da);
                        if (_currency_table_fb.Rows.Count > 0)
                        {
                            GlobalVar.currency_list = list_converter.create_currency_list_from_table(_currency_table_fb);
                        }
                    }

                    // An empty Valuta on the head falls back to the company standard currency. The
                    // resulting code is what exist_currency looks up next.
                    if (_sales_head_data_list[0].Valuta.ToString() != "")
                        _valuta = _sales_head_data_list[0].Valuta;
                    else
                        _valuta = GlobalVar.ActiveStdValuta;
                    _kurs = 10000 / 100;
                    _factor = 100 / 100;
                    // exist_currency queries through cn_fb.da while the connection is still open.
                    // After this block only _kurs and _factor are carried forward.
                    module_functions.exist_currency(_valuta, out _kurs, out _factor, cn_fb.da);
                    

                }
            }
            

            // Any exception while reading the head leaves created false, and the method then
            // returns an empty list instead of throwing.
            try
            {
                // Line numbers continue after the last existing line. Example: if the last LinieNr
                // is 7, new lines start at 8. A value that does not parse gives 0 and numbering
                // starts at 1.
                _lineSum = 1;
                if (_sales_Line_data_list.Count() > 0)
                {
                    int _t = 0;
                    // Only the last element of the existing list is read. Numbering therefore
                    // follows that element's LinieNr, even if a higher number appears earlier in
                    // the list.
                    Int32.TryParse(_sales_Line_data_list[_sales_Line_data_list.Count() - 1].LinieNr.ToString(), out _t);
                    _lineSum = _t + 1;
                }
                else
                    _lineSum = 1;

                // DebPrisKode is the customer price code used by get_price_item for product lines
                // whose price is 0.
                _client_id = _sales_head_data_list[0].DebPrisKode;
                _moms_pct = 0;
                // A MomsPct that does not parse leaves _moms_pct at 0, which makes every VAT
                // amount below 0 and leaves shipping prices undivided.
                Decimal.TryParse(_sales_head_data_list[0].MomsPct.ToString(), out _moms_pct);

                _bund_rabat_pct = 0;
                Decimal.TryParse(_sales_head_data_list[0].BundRabatPct.ToString(), out _bund_rabat_pct);

                _fakKundeNr = _sales_head_data_list[0].FakKundeNr;
                _fakKundeNavn = _sales_head_data_list[0].FakKundeNavn;

                _tax_code = 0;

                if (_sales_head_data_list[0].tax_code != null)
                {
                    Int32.TryParse(_sales_head_data_list[0].tax_code.ToString(), out _tax_code);

                }

                // _dato is reset to the head's delivery date for each line. A line with its own
                // lineDate overwrites it for that line only.
                if(_sales_head_data_list[0].LeveringsDato != null)
                    DateTime.TryParse(_sales_head_data_list[0].LeveringsDato.ToString(), out _dato);
                else
                    _dato = DateTime.Today;
                // If LeveringsDato does not parse, TryParse leaves _dato at DateTime.MinValue, and
                // _head_dato becomes MinValue too. Each line without its own date then gets
                // today's date through the MinValue checks.
                _head_dato = _dato;

                _debitor_group = 0;
                // debitor_group_ok gates the posting-rule lookup below. When the group does not
                // parse, product lines get no posting accounts from the rules.
                debitor_group_ok = Int32.TryParse(_sales_head_data_list[0].FakKundeGruppe.ToString(), out _debitor_group);

                created = true;
            }
            catch
            {
                // A failure here skips the whole line loop, and the caller gets an empty list. No
                // log entry is written.
                created = false;
            }

            if (created == true)
            {
                // An empty temporary list skips opening the lookup connection and the method
                // returns an empty list.
                if (_sales_Line_Data_Tmp_list.Count() > 0)
                {
                    // One connection serves all product and price lookups for the temporary lines.
                    // It is disposed after the loop.
                    using (var cn_tmp = new db_conn("create_sales_line_list #tmp_lines"))
                    {
                        // This single try wraps the whole foreach. The inner try blocks in the
                        // product and finance branches catch their own failures first and let that
                        // line continue.
                        try
                        {
                            // Lines are handled in list order, so the LinieNr values of the added
                            // lines follow the order of the temporary list.
                            foreach (var s in _sales_Line_Data_Tmp_list)
                            {
                                // The line type must parse as an int. A failure here, or in any
                                // Convert below, jumps to the outer catch, which stops processing
                                // the rest of the lines. Lines added so far are still returned.
                                var objType = (FakturaLineTypes) int.Parse(s.LinieType.ToString());
                                _vareNr = s.VareNr.ToString();
                                _kontoNrDesc = s.Betegnelse.ToString();
                                // Convert.ToDecimal on the string form parses with the current
                                // culture, so decimal separators in these values must match it. An
                                // empty string throws and ends the loop.
                                _antal = Convert.ToDecimal(s.Antal.ToString());
                                _pris = Convert.ToDecimal(s.Pris.ToString());
                                _rabat_pct = Convert.ToDecimal(s.RabatPct.ToString());
                                _kostPris = Convert.ToDecimal(s.KostPris.ToString());
                                _dato = _head_dato;

                                // For service contracts, EkspNr carries the line's own value. For
                                // every other source it is cleared. The variable name is reused
                                // for this.
                                if (_createdFrom == FakturaCreatedFrom.ServiceContract)
                                    _fakKundeNr = s.EkspNr;
                                else
                                    _fakKundeNr = "";

                                // Only the three cases below build lines. Any other
                                // FakturaLineTypes value leaves the switch without adding a line
                                // or advancing the number.
                                switch (objType)
                                {
                                    case FakturaLineTypes.Free_text:
                                        var _free_text_data = new sales_line_data();
                                        _free_text_data.Company = GlobalVar.ActiveId;
                                        // All generated lines use document type 4 and number 0.
                                        // The real number is assigned when the invoice is saved.
                                        _free_text_data.BilagsType = 4;
                                        _free_text_data.BilagsNr = 0;
                                    // The free-text line takes the current number, and _lineSum is
                                    // advanced after the line is added.
                                    _free_text_data.LinieNr = (Int16)_lineSum;
                                    // LinieType is stored as 0 for free text, 1 for products and 2
                                    // for finance accounts.
                                    _free_text_data.LinieType = 0;
                                        _free_text_data.VareNr = "";
                                        _free_text_data.Betegnelse = _kontoNrDesc;
                                        // A free-text line always has quantity 1, price 0 and no
                                        // VAT, so it adds nothing to the totals. The text comes
                                        // from Betegnelse.
                                        _free_text_data.Antal = (decimal?) 1.00;
                                        _free_text_data.Pris = (decimal?) 0.00;
                                    _free_text_data.Enhed = "";
                                    _free_text_data.RabatPct = (decimal?)0.00;
                                    _free_text_data.Ialt = (decimal?) 0;
                                        // Free-text lines leave VAT code and group null and all
                                        // three posting accounts empty.
                                        _free_text_data.VareMomsKode = null;
                                        _free_text_data.VareGruppe = null;
                                        _free_text_data.VareKøbsPris = (decimal?) 0;
                                        _free_text_data.VareSalgsFinansNr = "";
                                        _free_text_data.VareForbrugFinansNr = "";
                                        _free_text_data.LagerFinansNr = "";

                                    // A lineDate that does not parse sets _dato to MinValue, and
                                    // the check that follows turns it into today's date.
                                    if (s.lineDate != null)
                                        DateTime.TryParse(s.lineDate.ToString(), out _dato);

                                    // A parsed date of MinValue falls back to today.
                                    if (_dato == DateTime.MinValue)
                                            _free_text_data.LeveringsDato = DateTime.Now.Date;
                                        else
                                            _free_text_data.LeveringsDato = _dato;

                                        _free_text_data.VægtPrEnhed = (decimal?) 0.00;
                                        _free_text_data.LagerKode = null;
                                        _free_text_data.Lokation = "";
                                        _free_text_data.IntrastatLøbeNr = (decimal?) 0.00;
                                        // TransaktionsArt is "F" on all three line types.
                                        _free_text_data.TransaktionsArt = "F";
                                        _free_text_data.TransportMåde = "";
                                        _free_text_data.Lager = "";
                                        _free_text_data.BatchNr = "";
                                    _free_text_data.SnBnKode = (Int16)0;
                                    _free_text_data.MomsPct = (decimal?)0.00;
                                    _free_text_data.Moms = (decimal?)0.00;
                                        _free_text_data.AfgiftPrEnhed = (decimal?) 0.00;
                                        _free_text_data.EkspNr = _fakKundeNr;
                                    _free_text_data.StrTab = (Int16)0;
                                    _free_text_data.StrKod = (Int16)0;
                                    _free_text_data.Varetype = (Int16)0;
                                        _free_text_data.HovedVareNr = "";
                                    _free_text_data.OrdreAntal = (decimal?)0.00;
                                        // LevAntal is 1 on free-text lines, matching the quantity
                                        // of 1. OrdreAntal, RestAntal and FakAntal stay 0.
                                        _free_text_data.LevAntal = (decimal?) 1.0;
                                    _free_text_data.RestAntal = (decimal?)0.00;
                                    _free_text_data.InColli = false;
                                        _free_text_data.FakAntal = (decimal?) 0.00;
                                        _free_text_data.FlgseddelAntal = (decimal?) 0.00;
                                        _free_text_data.LevAntal_tmp = (decimal?) 0.00;
                                        // FakHvd_id is 0 on every new line of every type.
                                        _free_text_data.FakHvd_id = 0;
                                    var _avance_text_line = (decimal)0.00;
                                        // The line's avance goes through TryParse, so an
                                        // unreadable value stores 0. list_price on free text is
                                        // always 0.
                                        Decimal.TryParse(s.avance.ToString(), out _avance_text_line);
                                    _free_text_data.avance = _avance_text_line;
                                        var _list_price_text_line = (decimal)0.00;
                                        _free_text_data.list_price = _list_price_text_line;

                                    _free_text_data.PrisRV = (decimal?) 0.00;
                                        _free_text_data.IaltRV = (decimal?) 0.00;
                                        _free_text_data.MomsRV = (decimal?) 0.00;
                                    _free_text_data.note = s.note;
                                    _free_text_data.came_from = s.came_from;
                                        _free_text_data.c_date = DateTime.Now;
                                    _free_text_data.c_by = GlobalVar._CurrentUserId;
                                    _free_text_data.m_date = DateTime.Now;
                                    _free_text_data.m_by = GlobalVar._CurrentUserId;
                                        _free_text_data.AfgiftPrEnhedRV = (decimal?) 0.00;
                                        _free_text_data.AfgiftPrLine = (decimal?) 0.00;
                                        _free_text_data.AfgiftPrLineRV = (decimal?) 0.00;
                                    _free_text_data.line_type_more = (Int16)0;
                                    var _time_entry_id_text = 0;
                                    // time_entry_id is parsed the same way on every line type, and
                                    // a value that does not parse stores 0.
                                    Int32.TryParse(s.time_entry_id.ToString(), out _time_entry_id_text);
                                    _free_text_data.time_entry_id = _time_entry_id_text;
                                        _sales_Line_Data_list.Add(_free_text_data);
                                        _lineSum += 1;
                                        break;
                                    case FakturaLineTypes.Product:
                                        var _product_data = new sales_line_data();
                                        // _full_product_brick is the index of the current product
                                        // in full_product_list, or -1 when no entry matches.
                                        int _full_product_brick = 0;
                                        // full_product_list caches products by number for the
                                        // whole call, so repeated item numbers hit the database
                                        // once. Matching is case-insensitive.
                                        if (full_product_list.Count == 0)
                                        {
                                            // When the cache is empty, the product is fetched
                                            // without searching first. A fetch that returns
                                            // nothing or no VareNr adds nothing, so FindIndex
                                            // gives -1 and the line is skipped.
                                            var _full_product_element = db_products_func.get_full_product_by_product_no(_vareNr, cn_tmp.da, cn_tmp.cn);
                                            if (_full_product_element?.VareNr != null) full_product_list.Add(_full_product_element);
                                            _full_product_brick = full_product_list.FindIndex(a => a.VareNr.ToLower() == _vareNr.ToLower());
                                        }
                                        else if (full_product_list.Count > 0)
                                        {
                                            _full_product_brick = -1;
                                            _full_product_brick =
                                                full_product_list.FindIndex(
                                                    a => a.VareNr.ToLower() == _vareNr.ToLower());
                                            if (_full_product_brick < 0)
                                            {
                                                // A product that is not found is not remembered.
                                                // Every later line with that item number queries the
                                                // database again through cn_tmp.
                                                var _full_product_element = db_products_func.get_full_product_by_product_no(_vareNr, cn_tmp.da, cn_tmp.cn);
                                                if (_full_product_element?.VareNr != null) full_product_list.Add(_full_product_element);
                                            }

                                            // The index is looked up again after a possible add,
                                            // so it points to the newly fetched product.
                                            _full_product_brick = -1;
                                            _full_product_brick =
                                                full_product_list.FindIndex(
                                                    a => a.VareNr.ToLower() == _vareNr.ToLower());
                                        }

                                        // Lines whose product cannot be found in the list are
                                        // skipped without adding anything, and the line number is
                                        // not used up.
                                        if (_full_product_brick >= 0)
                                        {
                                            _product_data.Company = GlobalVar.ActiveId;
                                            _product_data.BilagsType = 4;
                                            _product_data.BilagsNr = 0;
                                            _product_data.LinieNr = (Int16) _lineSum;
                                            _product_data.LinieType = 1;
                                            _product_data.VareNr = _vareNr;
                                            // A non-empty description on the temporary line
                                            // overrides the product name.
                                            _product_data.Betegnelse = _kontoNrDesc != ""
                                                ? _kontoNrDesc
                                                : full_product_list[_full_product_brick].Navn;
                                            _product_data.Antal = _antal;
                                            _product_data.Enhed = full_product_list[_full_product_brick].Enhedsalg != ""
                                                ? full_product_list[_full_product_brick].Enhedsalg
                                                : "";
                                            _product_data.RabatPct = _rabat_pct;

                                            // Ialt starts at 0. The discounted total replaces it
                                            // further down unless that calculation throws.
                                            _product_data.Ialt = 0.00M;
                                            _product_data.VareMomsKode =
                                                full_product_list[_full_product_brick].Salgsmomskode;
                                            _product_data.VareGruppe = full_product_list[_full_product_brick].Gruppe;
                                            // A cost of 0 takes the product's standard cost, and a
                                            // positive cost is kept. A negative cost matches
                                            // neither branch and leaves the purchase price unset.
                                            if (_kostPris == 0.00M)
                                            {
                                                try
                                                {
                                                    _product_data.VareKøbsPris =
                                                        full_product_list[_full_product_brick].StdKost;
                                                }
                                                catch
                                                {
                                                    _product_data.VareKøbsPris = 0.00M;
                                                }
                                            }
                                            else if (_kostPris > 0.00M)
                                            {
                                                try
                                                {
                                                    _product_data.VareKøbsPris = _kostPris;
                                                }
                                                catch
                                                {
                                                    _product_data.VareKøbsPris = 0.00M;
                                                }
                                            }

                                            try
                                            {
                                                var _vare_gruppe = 0;
                                                // A product group that does not parse leaves
                                                // _vare_gruppe_ok false, and the same holds when
                                                // debitor_group_ok is false. Then no branch in this
                                                // try runs, and the three posting accounts stay
                                                // unset instead of falling back to _kontoNr.
                                                var _vare_gruppe_ok = Int32.TryParse(
                                                    full_product_list[_full_product_brick].Gruppe.ToString(),
                                                    out _vare_gruppe);
                                                // The first rule whose item-group range and
                                                // customer-group range both contain the line's
                                                // groups supplies the posting accounts. Rules are
                                                // tried in list order. Each empty account on the
                                                // rule, and the case with no matching rule, falls
                                                // back to _kontoNr.
                                                if (_vare_gruppe_ok == true && debitor_group_ok == true)
                                                {
                                                    // Both ends of each range are inclusive. Example: a
                                                    // rule for item groups 10 to 20 and customer groups
                                                    // 1 to 5 matches a product in group 15 sold to a
                                                    // customer in group 3, but not a product in group
                                                    // 21.
                                                    var _check_kontering_line = kont_sale_list.Find(kont =>
                                                        kont.FraVareGruppe <= _vare_gruppe &&
                                                        kont.TilVareGruppe >= _vare_gruppe &&
                                                        kont.FraDebitorGruppe <= _debitor_group &&
                                                        kont.TilDebitorGruppe >= _debitor_group);
                                                    if (_check_kontering_line != null)
                                                    {
                                                        if (_check_kontering_line.VareSalgFinansNr != "")
                                                            _product_data.VareSalgsFinansNr =
                                                                _check_kontering_line.VareSalgFinansNr;
                                                        else
                                                            _product_data.VareSalgsFinansNr = _kontoNr;

                                                        if (_check_kontering_line.VareForbrugFinansNr != "")
                                                            _product_data.VareForbrugFinansNr =
                                                                _check_kontering_line.VareForbrugFinansNr;
                                                        else
                                                            _product_data.VareForbrugFinansNr = _kontoNr;

                                                        if (_check_kontering_line.LagerFinansNr != "")
                                                            _product_data.LagerFinansNr =
                                                                _check_kontering_line.LagerFinansNr;
                                                        else
                                                            _product_data.LagerFinansNr = _kontoNr;
                                                    }
                                                    else
                                                    {
                                                        _product_data.VareSalgsFinansNr = _kontoNr;
                                                        _product_data.VareForbrugFinansNr = _kontoNr;
                                                        _product_data.LagerFinansNr = _kontoNr;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // An exception while resolving accounts, such as a
                                                // null group, also falls back to _kontoNr for all
                                                // three accounts.
                                                _product_data.VareSalgsFinansNr = _kontoNr;
                                                _product_data.VareForbrugFinansNr = _kontoNr;
                                                _product_data.LagerFinansNr = _kontoNr;
                                            }

                                            try
                                            {
                                                // The date handling matches the free-text branch,
                                                // with an extra catch that also falls back to today.
                                                if (s.lineDate != null)
                                                    DateTime.TryParse(s.lineDate.ToString(), out _dato);

                                                if (_dato == DateTime.MinValue)
                                                    _product_data.LeveringsDato = DateTime.Today;
                                                else
                                                    _product_data.LeveringsDato = _dato;
                                            }
                                            catch
                                            {
                                                _product_data.LeveringsDato = DateTime.Now.Date;
                                            }

                                            // A weight per unit that is missing or unreadable is
                                            // stored as 0.
                                            var _vaegt = 0.00M;
                                            if (full_product_list[_full_product_brick].VaegtPrEnhed != null)
                                                decimal.TryParse(
                                                    full_product_list[_full_product_brick].VaegtPrEnhed.ToString(),
                                                    out _vaegt);
                                            _product_data.VægtPrEnhed = _vaegt;
                                            _product_data.LagerKode = full_product_list[_full_product_brick].Lagerkode;
                                            var _location = -1;
                                            if (full_product_list[_full_product_brick].Lokation != null)
                                                Int32.TryParse(
                                                    full_product_list[_full_product_brick].Lokation.ToString(),
                                                    out _location);

                                            // A missing, zero or negative product location uses
                                            // the default location from the inventory settings
                                            // loaded at the start.
                                            if (_location <= 0)
                                                _location = inventory_settings.default_location;

                                            // Lokation is stored as the number's string form, so
                                            // location 3 becomes "3". Free-text and finance lines
                                            // store an empty string instead.
                                            _product_data.Lokation = _location.ToString();
                                            _product_data.TransaktionsArt = "F";
                                            _product_data.TransportMåde =
                                                full_product_list[_full_product_brick].Transportmaade;
                                            _product_data.Lager = "";
                                            _product_data.BatchNr = "";
                                            _product_data.SnBnKode = 0;
                                            _product_data.IntrastatLøbeNr = 0.00M;
                                            // Both are cleared for each product line, so a price
                                            // from a previous line cannot carry into a branch that
                                            // does not set them.
                                            _pris_item = 0.00m;
                                            _prisRV = 0.00m;
                                            // A VAT code that is missing or does not parse stays
                                            // -1 and gets no VAT branch below. Code 2 means no VAT
                                            // on the line.
                                            var _vat_code = -1;
                                            Int32.TryParse(
                                                full_product_list[_full_product_brick].Salgsmomskode.ToString(),
                                                out _vat_code);

                                            try
                                            {
                                                // Price rules depend on where the invoice comes
                                                // from. Shipping converts by VAT code and the
                                                // currency factor. Service contracts take the price
                                                // as given. All other sources look up a price only
                                                // when the line's price is 0.
                                                if (_createdFrom == FakturaCreatedFrom.from_shipping)
                                                {
                                                    if (_vat_code <= 0)
                                                    {
                                                        // When a shipping line's product has VAT code 0 or
                                                        // below, the incoming price is treated as
                                                        // VAT-inclusive and reduced to net by the head's VAT
                                                        // percentage. Example: price 125.00 at 25 % gives a
                                                        // factor of 1.25 and a net price of 100.00. PrisRV
                                                        // is then the net price times the currency factor.
                                                        var _factor_moms = (_moms_pct + 100) / 100;
                                                        // _pris itself is overwritten with the net value, so
                                                        // the line total and the VAT below use the net
                                                        // price.
                                                        _pris = _pris / _factor_moms;
                                                        _product_data.Pris = _pris;
                                                        _product_data.PrisRV = _pris * _factor;
                                                        _prisRV = _pris * _factor;
                                                    }
                                                    else if (_vat_code == 1)
                                                    {
                                                        // On shipping, VAT code 1 is handled like codes 0
                                                        // and below: the price is reduced to net by the
                                                        // head's VAT percentage.
                                                        var _factor_moms = (_moms_pct + 100) / 100;
                                                        _pris = _pris / _factor_moms;
                                                        _product_data.Pris = _pris;
                                                        _product_data.PrisRV = _pris * _factor;
                                                        _prisRV = _pris * _factor;
                                                    }
                                                    else if (_vat_code == 2)
                                                    {
                                                        // VAT code 2 on shipping keeps the price unchanged,
                                                        // and only the RV price is scaled by the factor.
                                                        _product_data.Pris = _pris;
                                                        _product_data.PrisRV = _pris * _factor;
                                                        _prisRV = _pris * _factor;
                                                    }
                                                }
                                                else if (_createdFrom == FakturaCreatedFrom.ServiceContract)
                                                {
                                                    // PrisRV equals Pris for service contracts, without
                                                    // the currency factor, whatever the head currency
                                                    // is.
                                                    _product_data.Pris = _pris;
                                                    _product_data.PrisRV = _pris;
                                                    _prisRV = _pris;
                                                }
                                                else
                                                {
                                                    if (_pris == 0.00M)
                                                    {
                                                        // A zero price asks get_price_item for the
                                                        // customer's price in the invoice currency. It also
                                                        // returns the RV price through _prisRV. _pris is set
                                                        // to the found price so the totals use it.
                                                        var _found_price = module_functions.get_price_item(_vareNr, _client_id, _kurs, _valuta, _avance, out _prisRV, full_product_list[_full_product_brick], 2, cn_tmp.da, cn_tmp.cn);
                                                        // The returned price goes through its string form
                                                        // into _pris_item. A result that does not parse
                                                        // gives 0, which then becomes the line's Pris.
                                                        Decimal.TryParse(_found_price.ToString(), out _pris_item);
                                                        
                                                        _product_data.Pris = _pris_item;
                                                        _product_data.PrisRV = _prisRV;
                                                        _pris = _pris_item;
                                                    }
                                                    else
                                                    {
                                                        // A given price is used as Pris, and PrisRV is
                                                        // Pris times the currency factor.
                                                        _product_data.Pris = _pris;
                                                        _product_data.PrisRV = _pris * _factor;
                                                        _prisRV = _pris * _factor;
                                                    }
                                                }
                                            }
                                            catch (Exception _err)
                                            {
                                                // A pricing failure is logged and zeroes every price
                                                // variable. The line is still added, and its totals
                                                // compute to 0.
                                                Log_files.Error_log_email("TryCatch",
                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                                        .Replace(":", ""),
                                                    "module_functions.cs create_sales_line_list (#item_price)",
                                                    _err, "");
                                                _product_data.Pris = 0.00M;
                                                _product_data.PrisRV = 0.00M;
                                                _pris = 0.00M;
                                                _prisRV = 0.00M;
                                                _pris_item = 0.00M;
                                            }

                                            try
                                            {
                                                // MomsPct gets the head rate here. The VAT-code
                                                // branch below sets it again, and code 2 resets it
                                                // to 0.
                                                _product_data.MomsPct = _moms_pct;
                                            }
                                            catch
                                            {
                                                _product_data.MomsPct = 0.00M;
                                            }

                                            var _beloeb_rabat1_m = _rabat_pct;
                                            var _beloeb_line_m = 0.00M;
                                            var _beloeb_line = 0.00M;
                                            var _belob_ialt = 0.00M;
                                            var _belob_ialt_RV = 0.00M;
                                            try
                                            {
                                                // These string checks are always true for decimals.
                                                // The block runs for every line that reaches it.
                                                if (_antal.ToString() != "" && _pris.ToString() != "")
                                                {
                                                    try
                                                    {
                                                        if (_beloeb_rabat1_m.ToString() != "")
                                                        {
                                                            // Convert.ToDecimal on a value that is already a
                                                            // decimal returns the same value, so the discount is
                                                            // unchanged.
                                                            _beloeb_rabat1_m = Convert.ToDecimal(_beloeb_rabat1_m);
                                                        }
                                                    }
                                                    catch (Exception _err)
                                                    {
                                                        // A failed discount conversion is only logged, and
                                                        // the calculation continues with the original value.
                                                        Log_files.Error_log_email("TryCatch",
                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                                                .Replace(":", ""),
                                                            "module_functions.cs create_sales_line_list (#item_no)",
                                                            _err, "");
                                                    }

                                                    _beloeb_line_m = _antal;
                                                    _beloeb_line = _pris;

                                                    // Sets the RV total to the unit RV price first. The
                                                    // branch below then overwrites it in every case.
                                                    _belob_ialt_RV = _prisRV;
                                                    if (_rabat_pct > 0.00M)
                                                    {
                                                        // The discount is a percentage taken off quantity
                                                        // times price. Example: 3 x 40.00 = 120.00, and 10 %
                                                        // off gives 120.00 - 12.00 = 108.00. The RV total
                                                        // uses the same formula with PrisRV. Both totals are
                                                        // rounded to 2 decimals, away from zero.
                                                        _belob_ialt = _beloeb_line_m * _beloeb_line -
                                                                      _beloeb_line_m * _beloeb_line /
                                                                      100 * _beloeb_rabat1_m;
                                                        _belob_ialt_RV = _beloeb_line_m * _prisRV -
                                                                         _beloeb_line_m * _prisRV /
                                                                         100 * _beloeb_rabat1_m;
                                                    }
                                                    else
                                                    {
                                                        // Without a positive discount the totals are
                                                        // quantity times price, and a negative discount is
                                                        // ignored. Example: 3 x 40.00 = 120.00, and -5 %
                                                        // still gives 120.00.
                                                        _belob_ialt = _beloeb_line_m * _beloeb_line;
                                                        _belob_ialt_RV = _beloeb_line_m * _prisRV;
                                                    }

                                                    // The totals are rounded before VAT is derived from
                                                    // them, so VAT uses the rounded amounts. Example:
                                                    // 10.005 becomes 10.01.
                                                    _belob_ialt = Math.Round((decimal) _belob_ialt, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _belob_ialt_RV = Math.Round((decimal) _belob_ialt_RV, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _product_data.Ialt = _belob_ialt;
                                                    _product_data.IaltRV = _belob_ialt_RV;
                                                }
                                            }
                                            catch
                                            {
                                                _product_data.Ialt = 0.00M;
                                                _product_data.IaltRV = 0.00M;
                                            }


                                            if (_vat_code == 0)
                                            {
                                                _product_data.MomsPct = _moms_pct;
                                                // VAT code 0 adds VAT on top of the line total.
                                                // Example: 108.00 at 25 % gives 27.00. A code of -1
                                                // from a failed parse matches none of the branches,
                                                // so Moms and MomsRV stay unset.
                                                var _moms = (decimal) _belob_ialt * (_moms_pct / 100.00M);
                                                var _momsRV = (decimal) _belob_ialt_RV * (_moms_pct / 100.00M);
                                                _product_data.Moms = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                _product_data.MomsRV = Math.Round(_momsRV, 2,
                                                    MidpointRounding.AwayFromZero);
                                            }
                                            else if (_vat_code == 1)
                                            {
                                                if (_createdFrom == FakturaCreatedFrom.from_shipping)
                                                {
                                                    _product_data.MomsPct = _moms_pct;
                                                    // Shipping lines have already had their price
                                                    // reduced to net above, so VAT is added on top of
                                                    // the net total. Example: a total of 100.00 at 25 %
                                                    // gives 25.00.
                                                    var _moms = (decimal) _belob_ialt * (_moms_pct / 100.00M);
                                                    var _momsRV = (decimal) _belob_ialt_RV * (_moms_pct / 100.00M);
                                                    _product_data.Moms = Math.Round(_moms, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _product_data.MomsRV = Math.Round(_momsRV, 2,
                                                        MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    _product_data.MomsPct = _moms_pct;

                                                    // VAT code 1 outside shipping treats the line total
                                                    // as gross and takes the VAT back out of it.
                                                    // Example: a total of 125.00 at 25 % gives 125.00 -
                                                    // 125.00 / 1.25 = 25.00. Pris, PrisRV and Ialt stay
                                                    // gross here, unlike the shipping branch, which
                                                    // already reduced the price to net.
                                                    var _moms = (decimal) _belob_ialt -
                                                                (decimal) _belob_ialt /
                                                                ((decimal) 1.00M + ((decimal) _moms_pct / 100.00M));
                                                    var _momsRV = (decimal) _belob_ialt_RV -
                                                                  (decimal) _belob_ialt_RV /
                                                                  ((decimal) 1.00M + ((decimal) _moms_pct / 100.00M));
                                                    _product_data.Moms = Math.Round(_moms, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _product_data.MomsRV =
                                                        Math.Round(_momsRV, 2, MidpointRounding.AwayFromZero);
                                                }
                                            }
                                            else if (_vat_code == 2)
                                            {
                                                // VAT code 2 sets zero VAT for both amounts.
                                                _product_data.MomsPct = 0.00M;
                                                _product_data.Moms = 0.00M;
                                                _product_data.MomsRV = 0.00M;
                                            }

                                            _product_data.EkspNr = _fakKundeNr;
                                            _product_data.StrTab = (Int16) 0;
                                            _product_data.StrKod = (Int16) 0;
                                            var _vare_type = 0;
                                            // A VareType that does not parse is stored as 0.
                                            Int32.TryParse(full_product_list[_full_product_brick].VareType.ToString(),
                                                out _vare_type);
                                            _product_data.Varetype = (Int16) _vare_type;
                                            _product_data.HovedVareNr = "";
                                            _product_data.OrdreAntal = 0.00M;
                                            // LevAntal copies the quantity. OrdreAntal, RestAntal,
                                            // FakAntal and FlgseddelAntal start at 0.
                                            _product_data.LevAntal = _antal;
                                            _product_data.RestAntal = 0.00M;
                                            _product_data.InColli = false;
                                            _product_data.FakAntal = 0.00M;
                                            _product_data.FlgseddelAntal = 0.00M;
                                            _product_data.LevAntal_tmp = 0.00M;
                                            _product_data.FakHvd_id = 0;
                                            decimal _avance_full_line = 0.00M;
                                            Decimal.TryParse(s.avance.ToString(), out _avance_full_line);
                                            _product_data.avance = _avance_full_line;
                                            var _list_price_full_line = 0.00M;
                                            Decimal.TryParse(s.list_price.ToString(), out _list_price_full_line);
                                            // A zero list price on the line falls back to the
                                            // product's StdKostDiscount.
                                            if (_list_price_full_line == 0.00M)
                                            {
                                                _list_price_full_line =
                                                    full_product_list[_full_product_brick].StdKostDiscount;
                                                Decimal.TryParse(_list_price_full_line.ToString(),
                                                    out _list_price_full_line);
                                            }

                                            _product_data.list_price = _list_price_full_line;
                                            _product_data.note = s.note;
                                            _product_data.came_from = s.came_from;
                                            _product_data.c_date = DateTime.Now;
                                            _product_data.c_by = GlobalVar._CurrentUserId;
                                            _product_data.m_date = DateTime.Now;
                                            _product_data.m_by = GlobalVar._CurrentUserId;
                                            var _AfgiftPrEnhed = 0.00M;
                                            var _AfgiftPrEnhedRV = 0.00M;
                                            var _AfgiftPrLine = 0.00M;
                                            var _AfgiftPrLineRV = 0.00M;
                                            // All excise amounts on product lines are fixed at 0,
                                            // and no product data is read for them.
                                            _product_data.AfgiftPrEnhed = _AfgiftPrEnhed;
                                            _product_data.AfgiftPrEnhedRV = _AfgiftPrEnhedRV;
                                            _product_data.AfgiftPrLine = _AfgiftPrLine;
                                            _product_data.AfgiftPrLineRV = _AfgiftPrLineRV;
                                            _product_data.line_type_more = 0;
                                            var _time_entry_id = 0;
                                            Int32.TryParse(s.time_entry_id.ToString(), out _time_entry_id);
                                            _product_data.time_entry_id = _time_entry_id;
                                            _product_data.m_date = DateTime.Now;
                                            _product_data.m_by = GlobalVar._CurrentUserId;
                                            // Only product lines set identification_id,
                                            // line_action and the serial and batch number fields.
                                            // Free-text and finance lines leave them unset.
                                            _product_data.identification_id = 0;
                                            _product_data.line_action = 0;
                                            _product_data.serial_number = "";
                                            _product_data.batch_number = "";
                                            // Dim comes from the temporary line and remark from
                                            // the product's PopupBem. Only product lines copy
                                            // either value.
                                            _product_data.Dim = s.Dim;
                                            _product_data.remark = full_product_list[_full_product_brick]
                                                .PopupBem;

                                            _sales_Line_Data_list.Add(_product_data);
                                            // The number advances only after a product line has
                                            // been added.
                                            _lineSum += 1;
                                        }

                                        break;
                                    case FakturaLineTypes.Finance_account:
                                        var _finance_data = new sales_line_data();
                                        var _kontoNr_fi_index = -1;
                                        // The finance line's item number is matched
                                        // case-insensitively against the account numbers. An
                                        // unknown account skips the line.
                                        _kontoNr_fi_index = finance_account_list.FindIndex(a =>
                                            a.KontoNr.ToLower() == _vareNr.ToLower());

                                        if (_kontoNr_fi_index >= 0)
                                        {
                                            _finance_data.id = 0;
                                            _finance_data.Company = GlobalVar.ActiveId;
                                            _finance_data.BilagsType = 4;
                                            _finance_data.BilagsNr = 0;
                                            _finance_data.LinieNr = (Int16) _lineSum;
                                            _finance_data.LinieType = 2;
                                            _finance_data.VareNr = _vareNr;
                                            // A non-empty description on the temporary line takes
                                            // the place of the account's Beskrivelse, as it does
                                            // with product names.
                                            _finance_data.Betegnelse = _kontoNrDesc != ""
                                                ? _kontoNrDesc
                                                : finance_account_list[_kontoNr_fi_index].Beskrivelse;
                                            _finance_data.Antal = _antal;
                                            _finance_data.Enhed = "";
                                            // Finance lines store the temporary line's discount
                                            // percentage, which the total below applies.
                                            _finance_data.RabatPct = _rabat_pct;
                                            _finance_data.Ialt = 0.00M;
                                            // VareMomsKode and VareGruppe are fixed at 0 on
                                            // finance lines, and the product posting rules are not
                                            // consulted for them.
                                            _finance_data.VareMomsKode = 0;
                                            _finance_data.VareGruppe = 0;
                                            // Unlike product lines, a zero cost is stored as 0 and
                                            // not replaced by a standard cost. A negative cost
                                            // matches neither branch and leaves VareKøbsPris
                                            // unset.
                                            if (_kostPris == 0.00M)
                                            {
                                                _finance_data.VareKøbsPris = 0.00M;
                                            }
                                            else if (_kostPris > 0.00M)
                                            {
                                                try
                                                {
                                                    _finance_data.VareKøbsPris = _kostPris;
                                                }
                                                catch
                                                {
                                                    _finance_data.VareKøbsPris = 0.00M;
                                                }
                                            }

                                            // The three posting accounts stay empty. The account
                                            // itself is carried in VareNr.
                                            _finance_data.VareSalgsFinansNr = "";
                                            _finance_data.VareForbrugFinansNr = "";
                                            _finance_data.LagerFinansNr = "";
                                            try
                                            {
                                                if (s.lineDate != null)
                                                    DateTime.TryParse(s.lineDate.ToString(), out _dato);

                                                if (_dato == DateTime.MinValue)
                                                    _finance_data.LeveringsDato = DateTime.Today;
                                                else
                                                    _finance_data.LeveringsDato = _dato;
                                            }
                                            catch
                                            {
                                                _finance_data.LeveringsDato = DateTime.Now.Date;
                                            }

                                            _finance_data.VægtPrEnhed = 0.00M;
                                            _finance_data.LagerKode = 0;
                                            _finance_data.Lokation = "";
                                            _finance_data.TransaktionsArt = "F";
                                            _finance_data.TransportMåde = "";
                                            _finance_data.Lager = "";
                                            _finance_data.BatchNr = "";
                                            _finance_data.SnBnKode = 0;
                                            _finance_data.IntrastatLøbeNr = 0.00M;
                                            try
                                            {
                                                // Finance lines never look up a price. A price of 0
                                                // stays 0, and the line total becomes 0.
                                                _finance_data.Pris = _pris;
                                                // The price is scaled by the currency factor into
                                                // PrisRV. Example: price 50.00 with factor 1 gives
                                                // PrisRV 50.00.
                                                _finance_data.PrisRV = _pris * _factor;
                                                _prisRV = _pris * _factor;
                                            }
                                            catch
                                            {
                                                _finance_data.Pris = 0.00M;
                                                _finance_data.PrisRV = 0.00M;
                                                _pris = 0.00M;
                                                _prisRV = 0.00M;
                                            }

                                            try
                                            {
                                                _finance_data.MomsPct = _moms_pct;
                                            }
                                            catch
                                            {
                                                _finance_data.MomsPct = 0.00M;
                                            }

                                            var _beloeb_rabat1 = _rabat_pct;
                                            var _beloeb_line_m = 0.00M;
                                            var _beloeb_line = 0.00M;
                                            var _belob_ialt = 0.00M;
                                            var _belob_ialt_RV = 0.00M;
                                            try
                                            {
                                                if (_antal.ToString() != "" && _pris.ToString() != "")
                                                {
                                                    try
                                                    {
                                                        if (_beloeb_rabat1.ToString() != "")
                                                        {
                                                            _beloeb_rabat1 = Convert.ToDecimal(_beloeb_rabat1);
                                                        }
                                                    }
                                                    catch (Exception _err)
                                                    {
                                                        Log_files.Error_log_email("TryCatch",
                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                                                .Replace(":", ""),
                                                            "module_functions.cs create_sales_line_list (#finance_line)",
                                                            _err, "");
                                                    }

                                                    _beloeb_line_m = _antal;
                                                    _beloeb_line = _pris;

                                                    _belob_ialt_RV = _prisRV;
                                                    if (_rabat_pct > 0.00M)
                                                    {
                                                        // This is the same discount formula as on product
                                                        // lines. Example: 2 x 100.00 = 200.00 with 5 % off
                                                        // gives 190.00, and the RV total uses PrisRV the
                                                        // same way.
                                                        _belob_ialt = _beloeb_line_m * _beloeb_line -
                                                                      _beloeb_line_m * _beloeb_line /
                                                                      100 * _beloeb_rabat1;
                                                        _belob_ialt_RV = _beloeb_line_m * _prisRV -
                                                                         _beloeb_line_m * _prisRV /
                                                                         100 * _beloeb_rabat1;
                                                    }
                                                    else
                                                    {
                                                        _belob_ialt = _beloeb_line_m * _beloeb_line;
                                                        _belob_ialt_RV = _beloeb_line_m * _prisRV;
                                                    }

                                                    _belob_ialt = Math.Round(_belob_ialt, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _belob_ialt_RV = Math.Round(_belob_ialt_RV, 2,
                                                        MidpointRounding.AwayFromZero);
                                                    _finance_data.Ialt = _belob_ialt;
                                                    _finance_data.IaltRV = _belob_ialt_RV;
                                                }
                                            }
                                            catch
                                            {
                                                _finance_data.Ialt = 0.00M;
                                                _finance_data.IaltRV = 0.00M;
                                            }

                                            // MomsPct and both VAT amounts are reset to 0 before
                                            // the Momskode check. The head rate set earlier
                                            // therefore survives only on accounts whose code
                                            // starts with Ud or Ind.
                                            _finance_data.MomsPct = 0.00M;
                                            _finance_data.Moms = 0.00M;
                                            _finance_data.MomsRV = 0.00M;
                                            // A finance line's VAT comes from the account's VAT
                                            // code prefix and not from a product code. "Ud" adds
                                            // VAT on top of the total, "Ind" extracts it from a
                                            // gross total, and any other code gives zero VAT. The
                                            // comparison is case-sensitive.
                                            if (finance_account_list[_kontoNr_fi_index].Momskode.StartsWith("Ud"))
                                            {
                                                _finance_data.MomsPct = _moms_pct;
                                                // Adds VAT on top. Example: 200.00 at 25 % gives
                                                // 50.00.
                                                var _moms = (decimal) _belob_ialt * (_moms_pct / 100.00M);
                                                var _momsRV = (decimal) _belob_ialt_RV * (_moms_pct / 100.00M);
                                                _finance_data.Moms = Math.Round(_moms, 2,
                                                    MidpointRounding.AwayFromZero);
                                                _finance_data.MomsRV = Math.Round(_momsRV, 2,
                                                    MidpointRounding.AwayFromZero);
                                            }
                                            else if (finance_account_list[_kontoNr_fi_index].Momskode.StartsWith("Ind"))
                                            {
                                                _finance_data.MomsPct = _moms_pct;
                                                // Extracts VAT from a gross total. Example: 250.00
                                                // at 25 % gives 250.00 - 250.00 / 1.25 = 50.00.
                                                var _moms = (decimal) _belob_ialt -
                                                            (decimal) _belob_ialt /
                                                            ((decimal) 1.00M + ((decimal) _moms_pct / 100.00M));
                                                var _momsRV = (decimal) _belob_ialt_RV -
                                                              (decimal) _belob_ialt_RV /
                                                              ((decimal) 1.00M + ((decimal) _moms_pct / 100.00M));
                                                _finance_data.Moms = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                _finance_data.MomsRV =
                                                    Math.Round(_momsRV, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                _finance_data.MomsPct = 0.00M;
                                                _finance_data.Moms = 0.00M;
                                                _finance_data.MomsRV = 0.00M;
                                            }

                                            _finance_data.AfgiftPrEnhed = 0.00M;
                                            _finance_data.EkspNr = _fakKundeNr;
                                            _finance_data.StrTab = (Int16) 0;
                                            _finance_data.StrKod = (Int16) 0;
                                            _finance_data.Varetype = (Int16) 0;
                                            _finance_data.HovedVareNr = "";
                                            _finance_data.OrdreAntal = 0.00M;
                                            _finance_data.LevAntal = _antal;
                                            _finance_data.RestAntal = 0.00M;
                                            _finance_data.InColli = false;
                                            _finance_data.FakAntal = 0.00M;
                                            _finance_data.FlgseddelAntal = 0.00M;
                                            _finance_data.LevAntal_tmp = 0.00M;
                                            _finance_data.FakHvd_id = 0;
                                            decimal _avance_finance_line = 0.00M;
                                            Decimal.TryParse(s.avance.ToString(), out _avance_finance_line);
                                            _finance_data.avance = _avance_finance_line;
                                            decimal _list_price_finance_line = 0.00M;
                                            Decimal.TryParse(s.list_price.ToString(), out _list_price_finance_line);
                                            // list_price comes only from the temporary line.
                                            // Unlike product lines, a value of 0 has no fallback.
                                            _finance_data.list_price = _list_price_finance_line;
                                            // note is copied as given, like on the other line types.
                                            _finance_data.note = s.note;
                                            _finance_data.came_from = s.came_from;
                                            _finance_data.c_date = DateTime.Now;
                                            _finance_data.c_by = GlobalVar._CurrentUserId;
                                            _finance_data.m_date = DateTime.Now;
                                            _finance_data.m_by = GlobalVar._CurrentUserId;
                                            _finance_data.AfgiftPrEnhedRV = 0.00M;
                                            _finance_data.AfgiftPrLine = 0.00M;
                                            _finance_data.AfgiftPrLineRV = 0.00M;
                                            _finance_data.line_type_more = 0;
                                            var _time_entry_id = 0;
                                            Int32.TryParse(s.time_entry_id.ToString(), out _time_entry_id);
                                            _finance_data.time_entry_id = _time_entry_id;
                                            _sales_Line_Data_list.Add(_finance_data);
                                            // The number advances only for finance lines that are
                                            // actually added.
                                            _lineSum += 1;
                                        }

                                        break;
                                }
                            }
                        }
                        catch (Exception _err)
                        {
                            // Unlike a failure while reading the head, this failure is logged
                            // before the loop ends. The logged timestamp has its slashes and
                            // spaces replaced by underscores and its colons removed.
                            created = false;
                            Log_files.Error_log_email("TryCatch",
                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_")
                                    .Replace(":", ""),
                                "module_functions.cs create_sales_line_list (#tmp_lines)",
                                _err, "");
                        }
                    }
                }
            }

            // Returns only the newly built lines. The existing list passed in is used only to find
            // the starting line number.
            return _sales_Line_Data_list;
        }
        
    }
}
