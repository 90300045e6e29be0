/*
 * Builds invoice sales line records from draft lines for the sales module. It first loads the
 * sales accounting rules, the sorted finance accounts, the shared currency cache and the currency
 * factors, using either the caller's open connection and adapter or a connection of its own. It
 * then reads the VAT rate, discount, customer group, price code and delivery date from the first
 * head. Next it walks the drafts on a second connection and dispatches on each draft's line type:
 * text lines are copied with zero amounts, item lines are priced from a per-call product cache and
 * taxed by the product's VAT code, and finance lines are matched against the account list and
 * taxed by the account's VAT code. Working values such as the delivery date carry across
 * iterations, and LinieNr continues from the caller's last line; text and item lines are returned
 * and finance lines are appended to the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Media;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using finance_account_class = Landaro.Utilities.Enities.finance_account_class;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Returns the new text and item lines. Only the first element of _sales_head_data_list is
        /// read, outside any try block, so an empty head list throws to the caller. A null
        /// _sales_Line_data_list is caught in the head block and gives an empty result. Once that
        /// block succeeds, a null draft list throws at its Count call. _createdFrom selects the
        /// pricing and VAT rules, and da and cn may be null.
        /// </summary>
        public static List<sales_line_class.sales_line_data> create_sales_line_list(List<sales_head_class.sales_head_data> _sales_head_data_list, List<sales_line_class.sales_line_data_tmp> _sales_Line_Data_Tmp_list,
            List<sales_line_class.sales_line_data> _sales_Line_data_list, FakturaCreatedFrom _createdFrom, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn)
        {
            // This is true when the caller's connection and adapter were used to load lookup data.
            // When false, a local connection loads the same data.
            bool _local_da_is_used = false;
            // Gates the loop: it becomes true only when every read from the first head succeeds.
            // The loop's catch sets it back to false, but lines added before that failure stay in
            // the returned list.
            bool _action_ok = false;
            // Receives the text and item lines built in the loop. This is the only list the method
            // returns.
            List<sales_line_class.sales_line_data> _new_sales_line_data_list = new List<sales_line_class.sales_line_data>();
            // Sales accounting rules, each with an item-group range and a customer-group range. If
            // the query returns no rows the list stays empty, and every item line then takes the
            // fallback account.
            List<kont_sale.kont_sale_line> _kont_sales_accounting_array = new List<kont_sale.kont_sale_line>();
            // Per-call product cache. It starts empty on every call, so products are fetched at
            // most once per call and are not kept between calls.
            List<full_product> _productLookupArray = new List<full_product>();
            // Finance accounts that finance lines are matched against by account number.
            List<finance_account_class.finance_account_data> _finance_account_array = new List<finance_account_class.finance_account_data>();
            // Fallback posting account, written into all three account fields of an item line when
            // no rule applies or the lookup throws. It is not reassigned anywhere in this method
            // after this declaration.
            string _the_fibsSalgskonto = "";
            string _vareNr = "";
            string _betegnelse = "";
            string _EkspNr = "";
            // _antal, _pris and _costPrice are overwritten from each draft at the top of the loop.
            // _pris may be changed again within an iteration, and the line total uses that changed
            // value.
            decimal _antal = 0.00M;
            decimal _pris = 0.00M;
            // Passed to get_price_item. Nothing in this method changes it, so that call always
            // receives 0.00.
            decimal _ialt = 0.00M;
            // Price in the invoice currency for the current item or finance line, reset to 0.00
            // before each item line is priced.
            decimal _priceRV = 0.00M;
            decimal _pris_pa_debitor = 0.00M;
            decimal _costPrice = 0.00M;
            // Starts as the company's standard currency. Both load paths replace it with the first
            // head's currency, or with the standard currency again when the head's currency is
            // empty.
            string _currency = GlobalVar.ActiveStdValuta;
            // Currency factor passed on to get_price_item when a price is looked up. Both load
            // paths overwrite it through exist_currency before any line is built.
            decimal _currency_factor = 100.00M;
            // Multiplier that turns a price into its PrisRV counterpart. At 1.00 the two prices
            // are equal.
            decimal _RV_factor = 1.00M;
            System.Data.DataTable _currency_dataTable = new DataTable();
            // Price code of the customer on the first head. get_price_item uses it for item lines
            // without a price of their own.
            string _debitor_price_code = "";
            decimal _rabat = 0.00M;
            decimal _line_local_avance = 0.00M;
            decimal _line_local_list_price = 0.00M;
            int _tax_code = 0;
            // Shared across iterations: it is reset from the head's delivery date and then
            // overwritten by any draft that carries its own lineDate.
            DateTime _line_local_leveringsdato = DateTime.Today;
            // Customer group parsed from the head. Together with the item group, it selects the
            // matching accounting rule.
            int _debitor_group = 0;
            bool result_debGroup = false;

            Utilities.order_processing _dealTypeOP = new order_processing();
            // VAT percentage from the first head. It is applied to every taxable line whatever its
            // product or account, for example 25 for 25 %.
            decimal _vat = 0.00M;
            // Starts as the head's discount percentage, but each item and finance line overwrites
            // it with the draft's own discount before computing totals.
            decimal _linebundRabatPct = 0.00M;
            string _customerNo = "";
            string _customerName = "";

            // Type of the current draft. It decides which of the three switch branches builds the
            // record.
            FakturaLineTypes _typeOfLineToAdd = new FakturaLineTypes();
            // Next LinieNr to hand out. It is shared by all three line types, so text, item and
            // finance lines draw from one sequence.
            int _linieNo = 0;

            // Inventory settings must be loaded before the loop, because item lines read
            // default_location from them.
            Parameters.inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // A caller's open connection and adapter are reused. In every other case a connection
            // of this method's own is opened below to load the same lookup data.
            if (cn != null)
            {
                // A closed connection is not opened here. In that case the method falls back to
                // its own connection below.
                if (cn.State == ConnectionState.Open)
                {
                    // The caller's adapter is also required. A connection without an adapter leads
                    // to the local load path.
                    if (da != null)
                    {
                        // Setting this flag keeps the local connection block below from running,
                        // so lookup data is loaded only once.
                        _local_da_is_used = true;
                        // Loads the sales accounting rules through the caller's adapter.
                        System.Data.DataTable dt = DAL.db_accounting_func.get_sales_accounting(da);
                        _kont_sales_accounting_array = Utilities.Enities.kont_sale.gen_kont_sale_list(dt);
                        if (dt.Rows.Count > 0) { _kont_sales_accounting_array = Utilities.Enities.kont_sale.gen_kont_sale_list(dt); }

                        DataTable dt_all_finance_accounts;
                        // The three flags are true on both load paths, so both paths request the
                        // same set of finance accounts.
                        dt_all_finance_accounts = DAL.db_finance_accounts_func.get_all_finance_accounts(true, true, true, da);
                        _finance_account_array = new List<finance_account_class.finance_account_data>();
                        _finance_account_array = null;
                        // Converts the account table into the typed list that finance-line lookups
                        // search.
                        _finance_account_array = Utilities.list_converter.make_finance_account_list_from_table(dt_all_finance_accounts);
                        // Accounts are sorted by type, then by number length, then by number, so
                        // that "9" sorts before "10" within a type.
                        _finance_account_array = (from x in _finance_account_array
                                                  orderby x.Type, x.KontoNr.Length, x.KontoNr
                                                  select x).ToList();

                        // The currency list is a shared cache. It is filled only when empty and
                        // left as is when the database returns no rows.
                        if (GlobalVar.currency_list.Count() == 0)
                        {
                            // The currency table is read only to fill the shared
                            // GlobalVar.currency_list. The currency chosen below is then looked up
                            // through exist_currency.
                            DataTable currency_temp_dataTable = DAL.db_currency_func.get_all_currency(da);
                            if (currency_temp_dataTable.Rows.Count > 0)
                            {
                                GlobalVar.currency_list = Utilities.list_converter.create_currency_list_from_table(currency_temp_dataTable);
                            }
                        }

                        // The first head decides the currency. An empty currency on the head falls
                        // back to the company's standard currency.
                        _currency = _sales_head_data_list[0].Valuta.ToString() != "" ? _sales_head_data_list[0].Valuta : Utilities.GlobalVar.ActiveStdValuta;
                        _currency_factor = 100.00M;
                        _RV_factor = 1.00M;
                        // exist_currency sets _currency_factor and _RV_factor for the chosen
                        // currency. The defaults above (100 and 1) are what they start from.
                        exist_currency(_currency, out _currency_factor, out _RV_factor, da);
                    }
                    else { _local_da_is_used = false; }
                }
                else _local_da_is_used = false;
            }
            else _local_da_is_used = false;


            // Runs when the caller gave no usable connection and adapter. It loads the same four
            // pieces of lookup data as the block above.
            if (!_local_da_is_used)
            {

                // The using block disposes this connection as soon as the lookup data is loaded,
                // before any line is built.
                using (db_conn conn = new db_conn("create_sales_line_list"))
                {
                    DataTable dt_accounting;
                    dt_accounting = DAL.db_accounting_func.get_sales_accounting(conn.da);
                    // This path replaces the rule list only when rows come back, so an empty
                    // result leaves the empty list created at the start.
                    if (dt_accounting.Rows.Count > 0) _kont_sales_accounting_array = Utilities.Enities.kont_sale.gen_kont_sale_list(dt_accounting);

                    DataTable dt_all_finance_accounts;
                    // Same three true flags as the shared path, so both paths load the same
                    // accounts.
                    dt_all_finance_accounts = DAL.db_finance_accounts_func.get_all_finance_accounts(true, true, true, conn.da);
                    _finance_account_array = new List<finance_account_class.finance_account_data>();
                    _finance_account_array = null;
                    _finance_account_array = Utilities.list_converter.make_finance_account_list_from_table(dt_all_finance_accounts);

                    // Sorted the same way as on the shared path. FindIndex returns the first
                    // match, so both paths pick the same account for a given number.
                    _finance_account_array = (from x in _finance_account_array
                                              orderby x.Type, x.KontoNr.Length, x.KontoNr
                                              select x).ToList();

                    // The shared currency cache is filled at most once. A later call sees a
                    // non-empty list and skips this query.
                    if (GlobalVar.currency_list.Count() == 0)
                    {
                        DataTable currency_temp_dataTable = DAL.db_currency_func.get_all_currency(conn.da);
                        if (currency_temp_dataTable.Rows.Count > 0)
                        {
                            GlobalVar.currency_list = Utilities.list_converter.create_currency_list_from_table(currency_temp_dataTable);
                        }
                    }
                    // The currency choice matches the shared path: the first head's Valuta, or the
                    // standard currency when it is empty.
                    _currency = _sales_head_data_list[0].Valuta.ToString() != "" ? _sales_head_data_list[0].Valuta : Utilities.GlobalVar.ActiveStdValuta;
                    _currency_factor = 100.00M;
                    _RV_factor = 1.00M;
                    // Sets the currency factor and _RV_factor through this method's own adapter
                    // while the connection is still open.
                    exist_currency(_currency, out _currency_factor, out _RV_factor, conn.da);
                }
            }


            try
            {
                // With no existing lines the new lines start at 1.
                _linieNo = 1;
                // New lines are numbered after the last existing line. Example: a last LinieNr of
                // 4 gives 5. An unparsable number counts as 0 and gives 1.
                if (_sales_Line_data_list.Count() > 0)
                {
                    int xxxx = 0;
                    // Only the last element of the list is read, not the largest number. Example:
                    // existing lines numbered 1, 3, 2 give 3 as the next number.
                    int.TryParse(_sales_Line_data_list[_sales_Line_data_list.Count() - 1].LinieNr.ToString(), out xxxx);
                    _linieNo = xxxx + 1;

                }

                // Everything read from the first head in this block must succeed. If any of it
                // throws, _action_ok stays false and no lines are built.
                _debitor_price_code = _sales_head_data_list[0].DebPrisKode;
                _vat = 0.00M;
                // A VAT rate that does not parse leaves _vat at 0.00, so every line is then taxed
                // at zero.
                decimal.TryParse(_sales_head_data_list[0].MomsPct.ToString(), out _vat);
                _linebundRabatPct = 0.00M;
                // Head discount, replaced per line later. A value that does not parse gives 0.00.
                decimal.TryParse(_sales_head_data_list[0].BundRabatPct.ToString(), out _linebundRabatPct);
                _customerNo = _sales_head_data_list[0].FakKundeNr;
                _customerName = _sales_head_data_list[0].FakKundeNavn;

                _tax_code = 0;
                // The tax code is parsed only when the head has one. Otherwise it stays 0.
                if (_sales_head_data_list[0].tax_code.HasValue) int.TryParse(_sales_head_data_list[0].tax_code.ToString(), out _tax_code);

                // The head's delivery date is the default line date. A line's own lineDate
                // overwrites it, and that value then carries over to later lines without their own
                // date.
                if (_sales_head_data_list[0].LeveringsDato.HasValue) DateTime.TryParse(_sales_head_data_list[0].LeveringsDato.ToString(), out _line_local_leveringsdato);
                else _line_local_leveringsdato = DateTime.Today;

                _debitor_group = 0;
                // result_debGroup records whether the customer group parsed. It gates the
                // posting-account lookup for item lines.
                result_debGroup = int.TryParse(_sales_head_data_list[0].FakKundeGruppe.ToString(), out _debitor_group);
                // Reached only when every read above succeeded.
                _action_ok = true;
            }
            catch
            {
                // Any failure reading the first head leaves the flag false, and the method returns
                // an empty list without touching the drafts.
                _action_ok = false;
            }

            if (_action_ok)
            {
                // An empty draft list returns the empty list without opening the second
                // connection.
                if (_sales_Line_Data_Tmp_list.Count() > 0)
                {
                    // One connection serves every product and price lookup in the loop.
                    using (db_conn conn2 = new db_conn("create_sales_line_list #tmp_lines"))
                    {
                        // One try covers the whole loop, so an exception in any draft stops the
                        // remaining drafts as well.
                        try
                        {
                            // Drafts are processed in list order, which is also the order in which
                            // LinieNr values are handed out.
                            foreach (var _tmp_lines in _sales_Line_Data_Tmp_list)
                            {
                                // LinieType must hold the integer value of a FakturaLineTypes
                                // member. Any other value throws and ends the loop through the
                                // outer catch.
                                _typeOfLineToAdd = (FakturaLineTypes)int.Parse(_tmp_lines.LinieType.ToString());
                                // VareNr and Betegnelse go through ToString, so a null on either
                                // throws and ends the loop.
                                _vareNr = _tmp_lines.VareNr.ToString();
                                _betegnelse = _tmp_lines.Betegnelse.ToString();
                                // Quantity, price, discount and cost price are turned into text
                                // and parsed back with Convert.ToDecimal. Both steps use the
                                // current culture, so the value comes through unchanged.
                                _antal = Convert.ToDecimal(_tmp_lines.Antal.ToString());
                                _pris = Convert.ToDecimal(_tmp_lines.Pris.ToString());
                                _rabat = Convert.ToDecimal(_tmp_lines.RabatPct.ToString());
                                _costPrice = Convert.ToDecimal(_tmp_lines.KostPris.ToString());
                                // The dispatch number is carried only when editing an existing
                                // invoice. New invoices start with an empty one.
                                if (_createdFrom == FakturaCreatedFrom.Edit) _EkspNr = _tmp_lines.EkspNr;
                                else _EkspNr = "";

                                // A line type other than Text, Item or Finance reaches no case. No
                                // record is added and LinieNr does not advance.
                                switch (_typeOfLineToAdd)
                                {
                                    // Text lines copy only the description, dates, note, origin
                                    // and time entry. All amounts, VAT and account fields are
                                    // fixed neutral values.
                                    case FakturaLineTypes.Text: // case text line
                                        {
                                            sales_line_class.sales_line_data _tempRecord = new sales_line_class.sales_line_data();
                                            _tempRecord.Company = GlobalVar.ActiveId;
                                            _tempRecord.BilagsType = (int)LandaroModule.Sale;
                                            _tempRecord.BilagsNr = 0;
                                            // Convert.ToInt16 throws OverflowException above
                                            // 32767, and that exception ends the loop through the
                                            // outer catch.
                                            _tempRecord.LinieNr = Convert.ToInt16(_linieNo);
                                            // Text lines are stored with LinieType 0, written as a
                                            // literal instead of the enum value.
                                            _tempRecord.LinieType = 0;
                                            _tempRecord.VareNr = "";
                                            _tempRecord.Betegnelse = _betegnelse;
                                            // Quantity 1 and price 0.00 keep the text line's total
                                            // at zero.
                                            _tempRecord.Antal = 1;
                                            _tempRecord.Pris = 0.00M;
                                            _tempRecord.Enhed = "";
                                            _tempRecord.RabatPct = 0.00M;
                                            _tempRecord.Ialt = 0.00M;
                                            _tempRecord.VareMomsKode = null;
                                            _tempRecord.VareGruppe = null;
                                            _tempRecord.VareKøbsPris = 0.00M;
                                            _tempRecord.VareSalgsFinansNr = "";
                                            _tempRecord.VareForbrugFinansNr = "";
                                            _tempRecord.LagerFinansNr = "";
                                            // A draft date updates the shared variable, so it also
                                            // becomes the date of later drafts that have none.
                                            if (_tmp_lines.lineDate.HasValue) DateTime.TryParse(_tmp_lines.lineDate.ToString(), out _line_local_leveringsdato);
                                            // A date that failed to parse comes back as
                                            // DateTime.MinValue, so the line gets today's date
                                            // instead.
                                            if (_line_local_leveringsdato == DateTime.MinValue) _tempRecord.LeveringsDato = DateTime.Now.Date;
                                            else _tempRecord.LeveringsDato = _line_local_leveringsdato;
                                            _tempRecord.VægtPrEnhed = 0.00M;
                                            _tempRecord.LagerKode = null;
                                            _tempRecord.Lokation = "";
                                            _tempRecord.IntrastatLøbeNr = 0;
                                            _tempRecord.TransaktionsArt = "F";
                                            _tempRecord.TransportMåde = "";
                                            _tempRecord.Lager = "";
                                            _tempRecord.BatchNr = "";
                                            _tempRecord.SnBnKode = 0;
                                            _tempRecord.MomsPct = 0.00M;
                                            _tempRecord.Moms = 0.00M;
                                            _tempRecord.AfgiftPrEnhed = 0.00M;
                                            _tempRecord.EkspNr = _EkspNr;
                                            _tempRecord.StrTab = 0;
                                            _tempRecord.StrKod = 0;
                                            _tempRecord.Varetype = 0;
                                            _tempRecord.HovedVareNr = "";
                                            _tempRecord.OrdreAntal = 0.00M;
                                            // LevAntal is 1 on text lines, matching Antal set
                                            // above.
                                            _tempRecord.LevAntal = 1;
                                            _tempRecord.RestAntal = 0.00M;
                                            _tempRecord.InColli = false;
                                            _tempRecord.FakAntal = 0.00M;
                                            _tempRecord.FlgseddelAntal = 0.00M;
                                            _tempRecord.LevAntal_tmp = 0.00M;
                                            _tempRecord.FakHvd_id = 0;
                                            _line_local_avance = 0.00M;
                                            // The draft's avance is kept even on text lines. A
                                            // value that does not parse gives 0.00.
                                            decimal.TryParse(_tmp_lines.avance.ToString(), out _line_local_avance);
                                            _tempRecord.avance = _line_local_avance;
                                            _line_local_list_price = 0.00M;
                                            // Text lines always get a list price of 0.00, whatever
                                            // the draft holds.
                                            _tempRecord.list_price = _line_local_list_price;
                                            _tempRecord.PrisRV = 0.00M;
                                            _tempRecord.IaltRV = 0.00M;
                                            _tempRecord.MomsRV = 0.00M;
                                            _tempRecord.note = _tmp_lines.note;
                                            _tempRecord.came_from = _tmp_lines.came_from;
                                            // Created and modified stamps both use the current
                                            // time and user, because the record is new.
                                            _tempRecord.c_date = DateTime.Now;
                                            _tempRecord.c_by = GlobalVar._CurrentUserId;
                                            _tempRecord.m_date = DateTime.Now;
                                            _tempRecord.m_by = GlobalVar._CurrentUserId;
                                            _tempRecord.AfgiftPrEnhedRV = 0.00M;
                                            _tempRecord.AfgiftPrLine = 0.00M;
                                            _tempRecord.AfgiftPrLineRV = 0.00M;
                                            _tempRecord.line_type_more = 0;
                                            int _temp_time_entry_id = 0;
                                            // A time entry id that does not parse gives 0.
                                            int.TryParse(_tmp_lines.time_entry_id.ToString(), out _temp_time_entry_id);
                                            _tempRecord.time_entry_id = _temp_time_entry_id;

                                            // Text lines always go into the returned list.
                                            _new_sales_line_data_list.Add(_tempRecord);
                                            _linieNo = _linieNo + 1;
                                        }
                                        break;
                                    // Item lines need a product found in the database. Their
                                    // price, totals, accounts and VAT all derive from that product
                                    // and the head.
                                    case FakturaLineTypes.Item: // case item line
                                        {
                                            sales_line_class.sales_line_data _tempRecord = new sales_line_class.sales_line_data();
                                            // Starts at 0, but each path below replaces it with a
                                            // FindIndex result before it is used.
                                            int indexOflookUp = 0;
                                            // Products are fetched from the database once and kept
                                            // in _productLookupArray. Later lines with the same
                                            // number, compared case-insensitively, reuse the
                                            // cached entry.
                                            if (_productLookupArray.Count() == 0)
                                            {
                                                // First product of this call. It reuses conn2, which
                                                // stays open for the whole loop.
                                                full_product _full_product_data = DAL.db_products_func.get_full_product_by_product_no(_vareNr, conn2.da, conn2.cn);
                                                // The null-conditional check means a lookup that
                                                // returns null or a product without a number adds
                                                // nothing to the cache.
                                                if (_full_product_data?.VareNr != null) _productLookupArray.Add(_full_product_data);
                                                // With an empty cache this search returns -1, and
                                                // the draft is dropped.
                                                indexOflookUp = _productLookupArray.FindIndex(a => a.VareNr.ToLower() == _vareNr.ToLower());
                                            }
                                            else if (_productLookupArray.Count() > 0)
                                            {
                                                // A cache miss triggers one database fetch. A hit
                                                // skips the database entirely.
                                                indexOflookUp = -1;
                                                indexOflookUp = _productLookupArray.FindIndex(a => a.VareNr.ToLower() == _vareNr.ToLower());
                                                if (indexOflookUp < 0)
                                                {
                                                    full_product _full_product_data = DAL.db_products_func.get_full_product_by_product_no(_vareNr, conn2.da, conn2.cn);
                                                    if (_full_product_data?.VareNr != null) _productLookupArray.Add(_full_product_data);
                                                }
                                                indexOflookUp = -1;
                                                // The index is searched again after a possible add.
                                                // A product that was fetched but still does not
                                                // match the number leaves the index at -1, and the
                                                // line is skipped.
                                                indexOflookUp = _productLookupArray.FindIndex(a => a.VareNr.ToLower() == _vareNr.ToLower());
                                            }

                                            // Item lines whose product cannot be found are dropped
                                            // without adding a line or advancing the line number.
                                            if (indexOflookUp >= 0)
                                            {
                                                // From here on, every product value is read from the
                                                // cached entry at indexOflookUp.
                                                _tempRecord.Company = GlobalVar.ActiveId;
                                                _tempRecord.BilagsType = (int)LandaroModule.Sale;
                                                _tempRecord.BilagsNr = 0;
                                                _tempRecord.LinieNr = Convert.ToInt16(_linieNo);
                                                // Item lines are stored with LinieType 1.
                                                _tempRecord.LinieType = 1;
                                                _tempRecord.VareNr = _vareNr;
                                                // An empty draft description takes the product's
                                                // Navn instead.
                                                _tempRecord.Betegnelse = _betegnelse != "" ? _betegnelse : _productLookupArray[indexOflookUp].Navn;
                                                _tempRecord.Antal = _antal;
                                                // The product's sales unit is used as is. An empty
                                                // unit stays empty.
                                                _tempRecord.Enhed = _productLookupArray[indexOflookUp].Enhedsalg != "" ? _productLookupArray[indexOflookUp].Enhedsalg : "";
                                                _tempRecord.RabatPct = _rabat;
                                                _tempRecord.Ialt = 0.00M;
                                                // The product's sales VAT code is also parsed below
                                                // to pick the pricing and VAT rules.
                                                _tempRecord.VareMomsKode = _productLookupArray[indexOflookUp].Salgsmomskode;
                                                _tempRecord.VareGruppe = _productLookupArray[indexOflookUp].Gruppe;
                                                // A cost price of zero on the draft line means "use
                                                // the product's standard cost". A positive cost
                                                // price overrides it.
                                                if (_costPrice == 0.00M)
                                                {
                                                    try
                                                    {
                                                        _tempRecord.VareKøbsPris = _productLookupArray[indexOflookUp].StdKost;
                                                    }
                                                    catch
                                                    {
                                                        _tempRecord.VareKøbsPris = 0.00M;
                                                    }
                                                }
                                                else if (_costPrice > 0.00M)
                                                {
                                                    // Only a positive cost price reaches this branch. A
                                                    // negative one matches neither test, so VareKøbsPris
                                                    // keeps the value a new record starts with.
                                                    try
                                                    {
                                                        _tempRecord.VareKøbsPris = _costPrice;
                                                    }
                                                    catch
                                                    {
                                                        _tempRecord.VareKøbsPris = 0.00M;
                                                    }

                                                }
                                                // Any exception in the rule lookup, such as a null
                                                // item group, writes the fallback account into all
                                                // three fields.
                                                try
                                                {
                                                    int _vare_gruppe = 0;
                                                    // The item group is parsed from text. A group that
                                                    // does not parse skips the rule lookup below.
                                                    bool is_item_group_parse = int.TryParse(_productLookupArray[indexOflookUp].Gruppe.ToString(), out _vare_gruppe);
                                                    // Posting accounts are only looked up when both the
                                                    // item group and the customer group parse as
                                                    // integers. Otherwise the three account fields are
                                                    // left unset here.
                                                    if (is_item_group_parse && result_debGroup)
                                                    {
                                                        kont_sale.kont_sale_line kont_record;
                                                        kont_record = null;
                                                        // The first accounting rule whose item-group range
                                                        // and customer-group range both contain this line's
                                                        // groups wins. The list order therefore decides
                                                        // between overlapping rules.
                                                        kont_record = _kont_sales_accounting_array.Find(kont => (kont.FraVareGruppe <= _vare_gruppe && kont.TilVareGruppe >= _vare_gruppe) &&
                                                                                                                  (kont.FraDebitorGruppe <= _debitor_group && kont.TilDebitorGruppe >= _debitor_group)
                                                                                                        );

                                                        // A matching rule supplies the three accounts, each
                                                        // checked on its own.
                                                        if (kont_record != null)
                                                        {
                                                            // An empty account in the matching rule falls back
                                                            // to _the_fibsSalgskonto, field by field.
                                                            if (kont_record.VareSalgFinansNr != "") _tempRecord.VareSalgsFinansNr = kont_record.VareSalgFinansNr;
                                                            else _tempRecord.VareSalgsFinansNr = _the_fibsSalgskonto;
                                                            // The consumption account follows the same
                                                            // empty-means-fallback rule as the sales account.
                                                            if (kont_record.VareForbrugFinansNr != "") _tempRecord.VareForbrugFinansNr = kont_record.VareForbrugFinansNr;
                                                            else _tempRecord.VareForbrugFinansNr = _the_fibsSalgskonto;
                                                            // The stock account follows the same rule.
                                                            if (kont_record.LagerFinansNr != "") _tempRecord.LagerFinansNr = kont_record.LagerFinansNr;
                                                            else _tempRecord.LagerFinansNr = _the_fibsSalgskonto;

                                                        }
                                                        else
                                                        {
                                                            // No rule covers both groups, so all three accounts
                                                            // take the fallback.
                                                            _tempRecord.VareSalgsFinansNr = _the_fibsSalgskonto;
                                                            _tempRecord.VareForbrugFinansNr = _the_fibsSalgskonto;
                                                            _tempRecord.LagerFinansNr = _the_fibsSalgskonto;
                                                        }
                                                    }

                                                }
                                                catch
                                                {
                                                    // Same fallback as when no rule matches.
                                                    _tempRecord.VareSalgsFinansNr = _the_fibsSalgskonto;
                                                    _tempRecord.VareForbrugFinansNr = _the_fibsSalgskonto;
                                                    _tempRecord.LagerFinansNr = _the_fibsSalgskonto;
                                                }

                                                try
                                                {
                                                    // Same shared-date handling as on text lines. A
                                                    // draft date carries over to later drafts without
                                                    // one.
                                                    if (_tmp_lines.lineDate.HasValue) DateTime.TryParse(_tmp_lines.lineDate.ToString(), out _line_local_leveringsdato);
                                                    if (_line_local_leveringsdato == DateTime.MinValue) _tempRecord.LeveringsDato = DateTime.Today;
                                                    else _tempRecord.LeveringsDato = _line_local_leveringsdato;
                                                }
                                                catch
                                                {
                                                    // Reached only if the date handling itself throws.
                                                    _tempRecord.LeveringsDato = DateTime.Now.Date;
                                                }

                                                // A product weight that is null or does not parse
                                                // gives 0.00.
                                                decimal _weight_pr_unit = 0.00m;
                                                if (_productLookupArray[indexOflookUp].VaegtPrEnhed != null)
                                                    decimal.TryParse(_productLookupArray[indexOflookUp].VaegtPrEnhed.ToString(), out _weight_pr_unit);
                                                _tempRecord.VægtPrEnhed = _weight_pr_unit;
                                                // Stock code is copied from the product without
                                                // conversion.
                                                _tempRecord.LagerKode = _productLookupArray[indexOflookUp].Lagerkode;
                                                // Starting at -1 means a null location reaches the
                                                // default-location fallback below.
                                                int _lok = -1;
                                                if (_productLookupArray[indexOflookUp].Lokation != null) int.TryParse(_productLookupArray[indexOflookUp].Lokation.ToString(), out _lok);
                                                // A missing, unparsable or non-positive product
                                                // location falls back to the default location from
                                                // the inventory settings loaded at the start.
                                                if (_lok <= 0) _lok = Parameters.inventory_settings.default_location;
                                                // Stored as text, for example 3 becomes "3".
                                                _tempRecord.Lokation = _lok.ToString();
                                                _tempRecord.TransaktionsArt = "F";
                                                _tempRecord.TransportMåde = _productLookupArray[indexOflookUp].Transportmaade;
                                                _tempRecord.Lager = "";
                                                _tempRecord.BatchNr = "";
                                                _tempRecord.SnBnKode = 0;
                                                // IntrastatLøbeNr is set to 0 here as a decimal
                                                // literal, while text lines set it to the integer 0.
                                                _tempRecord.IntrastatLøbeNr = 0.00M;

                                                // Reset per line so that a previous item's price
                                                // cannot leak into this one.
                                                _pris_pa_debitor = 0.00M;
                                                _priceRV = 0.00M;
                                                int _vatTerms = 0;
                                                // A VAT code that does not parse leaves _vatTerms at
                                                // 0, so the line is priced and taxed as code 0.
                                                int.TryParse(_productLookupArray[indexOflookUp].Salgsmomskode.ToString(), out _vatTerms);
                                                try
                                                {
                                                    // Lines created from an order use the order's price.
                                                    // Other lines may look the price up when it is zero.
                                                    if (_createdFrom == FakturaCreatedFrom.FromOrder)
                                                    {
                                                        // Codes of 0 and below, code 1 and code 2 each have
                                                        // a branch. A code above 2 sets neither price field
                                                        // and leaves _priceRV at 0.00, while _pris keeps the
                                                        // draft price for the total.
                                                        if (_vatTerms <= 0)
                                                        {
                                                            // Prices on lines from an order include VAT, so they
                                                            // are divided back to net by the head's VAT rate.
                                                            // Example: VAT 25 and price 125.00 give a factor of
                                                            // 1.25 and a net price of 100.00.
                                                            decimal _fromHead = (_vat + 100) / 100;
                                                            // _pris is overwritten with the net price, so the
                                                            // line total computed below uses the net value.
                                                            _pris = _pris / _fromHead;
                                                            _tempRecord.Pris = _pris;
                                                            // _RV_factor comes from exist_currency for the
                                                            // invoice currency. PrisRV is the net price
                                                            // multiplied by it.
                                                            _tempRecord.PrisRV = _pris *_RV_factor;
                                                            _priceRV = _pris * _RV_factor;
                                                        }
                                                        else if (_vatTerms == 1)
                                                        {
                                                            // Code 1 is reduced to net by the head's rate
                                                            // exactly like code 0.
                                                            decimal _fromHead1 = (_vat + 100) / 100;
                                                            _pris = _pris / _fromHead1;
                                                            _tempRecord.Pris = _pris;
                                                            _tempRecord.PrisRV = _pris * _RV_factor;
                                                            _priceRV = _pris * _RV_factor;
                                                        }
                                                        else if (_vatTerms == 2)
                                                        {
                                                            // VAT code 2 is VAT-free, so the order price is kept
                                                            // as it is.
                                                            _tempRecord.Pris = _pris;
                                                            // Code 2 keeps the draft price, so Pris and the
                                                            // total both use it unchanged.
                                                            _tempRecord.PrisRV = _pris * _RV_factor;
                                                            _priceRV = _pris * _RV_factor;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Outside orders, a zero price means "look it up":
                                                        // get_price_item returns the price for the
                                                        // customer's price code and gives _priceRV through
                                                        // its out parameter.
                                                        if (_pris == 0)
                                                        {
                                                            // The literal 2 and the cached product are passed
                                                            // along with conn2's adapter and connection. The
                                                            // returned value becomes the line price.
                                                            _pris = get_price_item(_vareNr, _debitor_price_code, _currency_factor, _currency, _ialt, out _priceRV, _productLookupArray[indexOflookUp], 2, conn2.da, conn2.cn);
                                                            // The returned price is copied through text into
                                                            // _pris_pa_debitor, and that copy is what the record
                                                            // stores.
                                                            decimal.TryParse(_pris.ToString(), out _pris_pa_debitor);
                                                            _tempRecord.Pris = _pris_pa_debitor;
                                                            _tempRecord.PrisRV = _priceRV;
                                                            // _pris takes the looked-up price so that the line
                                                            // total below multiplies the same value as Pris.
                                                            _pris = _pris_pa_debitor;
                                                        }
                                                        else
                                                        {

                                                            _tempRecord.Pris = _pris;
                                                            // A price typed on the line is used unchanged for
                                                            // Pris, and PrisRV is that price times _RV_factor.
                                                            _tempRecord.PrisRV = _pris * _RV_factor;
                                                            _priceRV = _pris * _RV_factor;
                                                        }
                                                    }
                                                }
                                                catch
                                                {
                                                    // Any pricing failure zeroes every price value,
                                                    // which makes the totals below 0.00 as well.
                                                    _tempRecord.Pris = 0.00M;
                                                    _tempRecord.PrisRV = 0.00M;
                                                    _pris = 0.00M;
                                                    _priceRV = 0.00M;
                                                    _pris_pa_debitor = 0.00M;
                                                }

                                                try
                                                {
                                                    // Every item line first gets the head rate. The VAT
                                                    // branches below may replace it, and code 2 sets it
                                                    // to 0.00.
                                                    _tempRecord.MomsPct = _vat;
                                                }
                                                catch
                                                {
                                                    _tempRecord.MomsPct = 0.00M;
                                                }

                                                // The line's own discount replaces the head's
                                                // discount percentage read earlier. From here on it
                                                // is a per-line value.
                                                _linebundRabatPct = _rabat;
                                                // Local copies feed the total formulas. The RV total
                                                // multiplies _priceRV, not PrisRV.
                                                decimal _anta = 0.00M;
                                                decimal _pri = 0.00M;
                                                decimal _lineAms = 0.00M;
                                                decimal _lineAmsRV = 0.00M;
                                                try
                                                {
                                                    // The decimal values always give a non-empty string,
                                                    // so this test always passes.
                                                    if (_antal.ToString() != "" && _pris.ToString() != "")
                                                    {
                                                        try
                                                        {
                                                            if (_linebundRabatPct.ToString() != "")
                                                            {
                                                                // Converting a decimal to decimal returns the same
                                                                // value, so this step cannot change the discount.
                                                                _linebundRabatPct = Convert.ToDecimal(_linebundRabatPct);
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Logs the exception under a time stamp built from
                                                            // the current time, formatted by the current culture
                                                            // with '/', spaces and ':' replaced or removed.
                                                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                "module_functions.cs create_sales_line_list (#item_no)", ex, "");
                                                        }
                                                        _anta = _antal;
                                                        _pri = _pris;
                                                        _priceRV = _priceRV;
                                                        // The test reads _rabat while the formula uses
                                                        // _linebundRabatPct, which was set equal to it
                                                        // above. A negative discount takes the else branch
                                                        // and leaves the total undiscounted.
                                                        if (_rabat > 0.00M)
                                                        {
                                                            // The discount is a percentage of quantity times
                                                            // price. Example: 3 x 10.00 at 10 % gives 30.00 -
                                                            // 3.00 = 27.00.
                                                            _lineAms = (_anta * _pri) - ((_anta * _pri) / 100) * _linebundRabatPct;
                                                            // The same discount is applied to the total built on
                                                            // _priceRV, so both totals use one percentage.
                                                            _lineAmsRV = (_anta * _priceRV) - ((_anta * _priceRV) / 100) * _linebundRabatPct;
                                                        }
                                                        else
                                                        {
                                                            // Without a discount the totals are quantity times
                                                            // price. Example: 3 x 10.00 gives 30.00.
                                                            _lineAms = _anta * _pri;
                                                            _lineAmsRV = _anta * _priceRV;
                                                        }


                                                        // Totals are rounded to two decimals with halves
                                                        // away from zero, so 2.345 becomes 2.35 rather than
                                                        // banker's 2.34.
                                                        _lineAms = Math.Round(_lineAms, 2, MidpointRounding.AwayFromZero);
                                                        _lineAmsRV = Math.Round(_lineAmsRV, 2, MidpointRounding.AwayFromZero);

                                                        // Ialt and IaltRV hold the rounded, discounted
                                                        // totals.
                                                        _tempRecord.Ialt = _lineAms;
                                                        _tempRecord.IaltRV = _lineAmsRV;
                                                    }

                                                }
                                                catch
                                                {
                                                    // A failure in the total calculation leaves both
                                                    // totals at 0.00. VAT below is then computed from
                                                    // the local totals.
                                                    _tempRecord.Ialt = 0.00M;
                                                    _tempRecord.IaltRV = 0.00M;
                                                }

                                                // The VAT code of the product picks how VAT is
                                                // worked out. 0 adds VAT on the net total. 1 adds it
                                                // on lines from an order and extracts it otherwise.
                                                // 2 leaves the line VAT-free.
                                                if (_vatTerms == 0)
                                                {
                                                    // VAT is added on the rounded net total. Example:
                                                    // 27.00 at VAT 25 gives 6.75.
                                                    _tempRecord.MomsPct = _vat;
                                                    decimal _tmpVat = _lineAms * (_vat / 100);
                                                    decimal _tmpVatRV = _lineAmsRV * (_vat / 100);
                                                    _tempRecord.Moms = Math.Round(_tmpVat, 2, MidpointRounding.AwayFromZero);
                                                    _tempRecord.MomsRV = Math.Round(_tmpVatRV, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else if (_vatTerms == 1)
                                                {
                                                    if (_createdFrom == FakturaCreatedFrom.FromOrder)
                                                    {
                                                        // Lines from an order were reduced to net when
                                                        // priced, so VAT is added on top here.
                                                        _tempRecord.MomsPct = _vat;
                                                        decimal _tmpVat = _lineAms * (_vat / 100);
                                                        decimal _tmpVatRV = _lineAmsRV * (_vat / 100);
                                                        _tempRecord.Moms = Math.Round(_tmpVat, 2, MidpointRounding.AwayFromZero);
                                                        _tempRecord.MomsRV = Math.Round(_tmpVatRV, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    else
                                                    {
                                                        _tempRecord.MomsPct = _vat;
                                                        // This sales-line branch treats the line total as
                                                        // VAT-inclusive and pulls the VAT out of it.
                                                        // Example: total 125.00 at VAT 25 gives 125.00 -
                                                        // 125.00 / 1.25 = 25.00.
                                                        decimal _tmpVat = _lineAms - (_lineAms / (1 + (_vat / 100)));
                                                        // The RV total is split the same way, with the same
                                                        // percentage.
                                                        decimal _tmpVatRV = _lineAmsRV - (_lineAmsRV / (1 + (_vat / 100)));
                                                        _tempRecord.Moms = Math.Round(_tmpVat, 2, MidpointRounding.AwayFromZero);
                                                        _tempRecord.MomsRV = Math.Round(_tmpVatRV, 2, MidpointRounding.AwayFromZero);
                                                    }
                                                }
                                                else if (_vatTerms == 2)
                                                {
                                                    // VAT-free lines clear the head rate set earlier.
                                                    _tempRecord.MomsPct = 0.00M;
                                                    _tempRecord.Moms = 0.00M;
                                                    _tempRecord.MomsRV = 0.00M;
                                                }
                                                // A VAT code below 0 or above 2 reaches none of the
                                                // three VAT branches. Moms and MomsRV then keep the
                                                // new record's values, while MomsPct holds the head
                                                // rate.
                                                _tempRecord.EkspNr = _EkspNr;
                                                _tempRecord.StrTab = 0;
                                                _tempRecord.StrKod = 0;
                                                int _vare_type = 0;
                                                int.TryParse(_productLookupArray[indexOflookUp].VareType.ToString(), out _vare_type);
                                                // The product type is parsed from text and narrowed
                                                // to short. A value that does not parse gives 0.
                                                _tempRecord.Varetype = (short)_vare_type;
                                                _tempRecord.HovedVareNr = "";
                                                _tempRecord.OrdreAntal = 0.00M;
                                                // The delivered quantity equals the invoiced
                                                // quantity. The order and remaining quantities are
                                                // zero.
                                                _tempRecord.LevAntal = _antal;
                                                _tempRecord.RestAntal = 0.00M;
                                                _tempRecord.InColli = false;
                                                _tempRecord.FakAntal = 0.00M;
                                                _tempRecord.FlgseddelAntal = 0.00M;
                                                _tempRecord.LevAntal_tmp = 0.00M;
                                                _tempRecord.FakHvd_id = 0;

                                                _line_local_avance = 0.00M;
                                                decimal.TryParse(_tmp_lines.avance.ToString(), out _line_local_avance);
                                                _tempRecord.avance = _line_local_avance;
                                                _line_local_list_price = 0.00M;
                                                // The draft's list price is used when it parses to a
                                                // value other than zero.
                                                decimal.TryParse(_tmp_lines.list_price.ToString(), out _line_local_list_price);
                                                // A zero list price on the draft line falls back to
                                                // the product's StdKostDiscount.
                                                if (_line_local_list_price == 0.00M)
                                                {
                                                    decimal.TryParse(_productLookupArray[indexOflookUp].StdKostDiscount.ToString(), out _line_local_list_price);
                                                }
                                                // Stores either the draft's list price or the
                                                // product fallback.
                                                _tempRecord.list_price = _line_local_list_price;
                                                _tempRecord.note = _tmp_lines.note;
                                                _tempRecord.came_from = _tmp_lines.came_from;
                                                _tempRecord.c_date = DateTime.Now;
                                                _tempRecord.c_by = GlobalVar._CurrentUserId;
                                                _tempRecord.m_date = DateTime.Now;
                                                _tempRecord.m_by = GlobalVar._CurrentUserId;

                                                decimal _afgiftPrEnhed = 0.00M;
                                                decimal _afgiftPrEnhedRV = 0.00M;
                                                decimal _afgiftPrLine = 0.00M;
                                                decimal _afgiftPrLineRV = 0.00M;

                                                // All four levy values are created as zero and never
                                                // changed, so every item line carries zero levies.
                                                _tempRecord.AfgiftPrEnhed = _afgiftPrEnhed;
                                                _tempRecord.AfgiftPrEnhedRV = _afgiftPrEnhedRV;
                                                _tempRecord.AfgiftPrLine = _afgiftPrLine;
                                                _tempRecord.AfgiftPrLineRV = _afgiftPrLineRV;
                                                _tempRecord.line_type_more = 0;
                                                int _temp_time_entry_id = 0;
                                                int.TryParse(_tmp_lines.time_entry_id.ToString(), out _temp_time_entry_id);
                                                _tempRecord.time_entry_id = _temp_time_entry_id;
                                                _tempRecord.m_date = DateTime.Now;
                                                _tempRecord.m_by = GlobalVar._CurrentUserId;
                                                _tempRecord.identification_id = 0;
                                                _tempRecord.line_action = 0;
                                                _tempRecord.serial_number = "";
                                                _tempRecord.batch_number = "";
                                                // The dimension is copied straight from the draft.
                                                _tempRecord.Dim = _tmp_lines.Dim;
                                                _new_sales_line_data_list.Add(_tempRecord);
                                                // The line number moves on only after an item line
                                                // has been added, so numbers stay consecutive among
                                                // the added lines.
                                                _linieNo = _linieNo + 1;

                                            }

                                        }
                                        break;
                                    // Finance lines post straight to a finance account. The
                                    // draft's VareNr holds the account number.
                                    case FakturaLineTypes.Finance: // finance
                                        {
                                            sales_line_class.sales_line_data _tempRecord = new sales_line_class.sales_line_data();

                                            int indexOflookUp = -1;
                                            // Account numbers are compared case-insensitively, and
                                            // the first match in the sorted list wins.
                                            indexOflookUp = _finance_account_array.FindIndex(a => a.KontoNr.ToLower() == _vareNr.ToLower());
                                            // Finance lines whose account number is not in the
                                            // account list are dropped the same way.
                                            if (indexOflookUp >= 0)
                                            {
                                                // Only finance lines set id explicitly, to 0.
                                                _tempRecord.id = 0;
                                                _tempRecord.Company = GlobalVar.ActiveId;
                                                _tempRecord.BilagsType = (int)LandaroModule.Sale;
                                                _tempRecord.BilagsNr = 0;
                                                _tempRecord.LinieNr = Convert.ToInt16(_linieNo);
                                                _tempRecord.LinieType = (int)FakturaLineTypes.Finance;
                                                _tempRecord.VareNr = _vareNr;
                                                // An empty draft description takes the account's
                                                // Beskrivelse.
                                                _tempRecord.Betegnelse = _betegnelse != "" ? _betegnelse : _finance_account_array[indexOflookUp].Beskrivelse;
                                                _tempRecord.Antal = _antal;
                                                _tempRecord.Enhed = "";
                                                _tempRecord.RabatPct = 0.00M;
                                                _tempRecord.Ialt = 0.00M;
                                                // Finance lines have no product, so the VAT code and
                                                // group are 0. VAT is taken from the account's own
                                                // Momskode below.
                                                _tempRecord.VareMomsKode = 0;
                                                _tempRecord.VareGruppe = 0;
                                                // Unlike item lines, a zero cost price stays 0.00
                                                // because there is no product cost to fall back on.
                                                if (_costPrice == 0.00M)
                                                {
                                                    _tempRecord.VareKøbsPris = 0.00M;
                                                }
                                                else if (_costPrice > 0.00M)
                                                {
                                                    try
                                                    {
                                                        _tempRecord.VareKøbsPris = _costPrice;
                                                    }
                                                    catch
                                                    {
                                                        _tempRecord.VareKøbsPris = 0.00M;
                                                    }

                                                }
                                                // Finance lines carry no product posting accounts.
                                                // The account is the line's own VareNr.
                                                _tempRecord.VareSalgsFinansNr = "";
                                                _tempRecord.VareForbrugFinansNr = "";
                                                _tempRecord.LagerFinansNr = "";
                                                try
                                                {
                                                    // Same shared-date handling as the other two line
                                                    // types.
                                                    if (_tmp_lines.lineDate.HasValue) DateTime.TryParse(_tmp_lines.lineDate.ToString(), out _line_local_leveringsdato);
                                                    if (_line_local_leveringsdato == DateTime.MinValue) _tempRecord.LeveringsDato = DateTime.Today;
                                                    else _tempRecord.LeveringsDato = _line_local_leveringsdato;
                                                }
                                                catch
                                                {
                                                    _tempRecord.LeveringsDato = DateTime.Now.Date;
                                                }

                                                _tempRecord.VægtPrEnhed = 0.00M;
                                                // Finance lines set LagerKode to 0, where text lines
                                                // set it to null.
                                                _tempRecord.LagerKode = 0;
                                                _tempRecord.Lokation = "";
                                                _tempRecord.TransaktionsArt = "F";
                                                _tempRecord.TransportMåde = "";
                                                _tempRecord.Lager = "";
                                                _tempRecord.BatchNr = "";
                                                _tempRecord.SnBnKode = 0;
                                                _tempRecord.IntrastatLøbeNr = 0.00M;
                                                try
                                                {


                                                    // The draft price is used as is. There is no lookup
                                                    // here even when it is zero.
                                                    _tempRecord.Pris = _pris;
                                                    _tempRecord.PrisRV = _pris * _RV_factor;
                                                    _priceRV = _pris * _RV_factor;


                                                }
                                                catch
                                                {
                                                    _tempRecord.Pris = 0.00M;
                                                    _tempRecord.PrisRV = 0.00M;
                                                    _pris = 0.00M;
                                                    _priceRV = 0.00M;
                                                }

                                                try
                                                {
                                                    // The head rate is set first, then the Momskode
                                                    // checks below decide it.
                                                    _tempRecord.MomsPct = _vat;
                                                }
                                                catch
                                                {
                                                    _tempRecord.MomsPct = 0.00M;
                                                }

                                                // The draft's discount feeds the total even though
                                                // RabatPct on the record was set to 0.00 above.
                                                _linebundRabatPct = _rabat;
                                                decimal _anta = 0.00M;
                                                decimal _pri = 0.00M;
                                                decimal _lineAms = 0.00M;
                                                decimal _lineAmsRV = 0.00M;
                                                try
                                                {
                                                    if (_antal.ToString() != "" && _pris.ToString() != "")
                                                    {
                                                        try
                                                        {
                                                            if (_linebundRabatPct.ToString() != "")
                                                            {
                                                                _linebundRabatPct = Convert.ToDecimal(_linebundRabatPct);
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // Logged with its own tag, so finance-line discount
                                                            // errors can be told apart from item-line ones.
                                                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                "module_functions.cs create_sales_line_list (#finance_line)", ex, "");
                                                        }
                                                        _anta = _antal;
                                                        _pri = _pris;
                                                        _priceRV = _priceRV;
                                                        if (_rabat > 0.00M)
                                                        {
                                                            // Same discount formula as item lines. Example: 2 x
                                                            // 50.00 at 10 % gives 100.00 - 10.00 = 90.00.
                                                            _lineAms = (_anta * _pri) - ((_anta * _pri) / 100) * _linebundRabatPct;
                                                            _lineAmsRV = (_anta * _priceRV) - ((_anta * _priceRV) / 100) * _linebundRabatPct;
                                                        }
                                                        else
                                                        {
                                                            _lineAms = _anta * _pri;
                                                            _lineAmsRV = _anta * _priceRV;
                                                        }

                                                        // Rounded to two decimals with halves away from
                                                        // zero, like item lines.
                                                        _lineAms = Math.Round(_lineAms, 2, MidpointRounding.AwayFromZero);
                                                        _lineAmsRV = Math.Round(_lineAmsRV, 2, MidpointRounding.AwayFromZero);


                                                        _tempRecord.Ialt = _lineAms;
                                                        _tempRecord.IaltRV = _lineAmsRV;
                                                    }


                                                }
                                                catch
                                                {
                                                    _tempRecord.Ialt = 0.00M;
                                                    _tempRecord.IaltRV = 0.00M;
                                                }

                                                // The VAT fields are reset first so that an unknown
                                                // VAT code leaves the line VAT-free.
                                                _tempRecord.MomsPct = 0.00M;
                                                // Momskode is tested with StartsWith, which is
                                                // case-sensitive and throws on null. That exception
                                                // ends the loop through the outer catch.
                                                _tempRecord.Moms = 0.00M;
                                                _tempRecord.MomsRV = 0.00M;
                                                // The VAT code is matched only by prefix. Any other
                                                // code leaves the line without VAT, as set just
                                                // above.
                                                if (_finance_account_array[indexOflookUp].Momskode.StartsWith("Ud"))
                                                {
                                                    // The "Ud" test comes first, so a code starting with
                                                    // "Ud" never reaches the "Ind" test.
                                                    _tempRecord.MomsPct = _vat;
                                                    // Accounts whose VAT code starts with "Ud" add VAT
                                                    // on top of the net total. Example: 100.00 at VAT 25
                                                    // gives 25.00.
                                                    decimal _tmpVat = _lineAms * (_vat / 100);
                                                    decimal _tmpVatRV = _lineAmsRV * (_vat / 100);
                                                    _tempRecord.Moms = Math.Round(_tmpVat, 2, MidpointRounding.AwayFromZero);
                                                    _tempRecord.MomsRV = Math.Round(_tmpVatRV, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else if (_finance_account_array[indexOflookUp].Momskode.StartsWith("Ind"))
                                                {
                                                    _tempRecord.MomsPct = _vat;
                                                    // Accounts whose VAT code starts with "Ind" treat
                                                    // the total as VAT-inclusive. Example: 125.00 at VAT
                                                    // 25 gives VAT 25.00.
                                                    decimal _tmpVat = _lineAms - (_lineAms / (1 + (_vat / 100)));
                                                    // The RV total is split with the same rate.
                                                    decimal _tmpVatRV = _lineAmsRV - (_lineAmsRV / (1 + (_vat / 100)));

                                                    _tempRecord.Moms = Math.Round(_tmpVat, 2, MidpointRounding.AwayFromZero);
                                                    _tempRecord.MomsRV = Math.Round(_tmpVatRV, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                {
                                                    // Any other VAT code leaves the line VAT-free.
                                                    _tempRecord.MomsPct = 0.00M;
                                                    _tempRecord.Moms = 0.00M;
                                                    _tempRecord.MomsRV = 0.00M;
                                                }
                                                _tempRecord.AfgiftPrEnhed = 0.00M;
                                                _tempRecord.EkspNr = _EkspNr;
                                                _tempRecord.StrTab = 0;
                                                _tempRecord.StrKod = 0;
                                                _tempRecord.Varetype = 0;
                                                _tempRecord.HovedVareNr = "";
                                                _tempRecord.OrdreAntal = 0.00M;
                                                // LevAntal equals the quantity, as on item lines.
                                                _tempRecord.LevAntal = _antal;
                                                _tempRecord.RestAntal = 0.00M;
                                                _tempRecord.InColli = false;
                                                _tempRecord.FakAntal = 0.00M;
                                                _tempRecord.FlgseddelAntal = 0.00M;
                                                _tempRecord.LevAntal_tmp = 0.00M;
                                                _tempRecord.FakHvd_id = 0;
                                                _line_local_avance = 0.00M;
                                                decimal.TryParse(_tmp_lines.avance.ToString(), out _line_local_avance);
                                                _tempRecord.avance = _line_local_avance;
                                                _line_local_list_price = 0.00M;
                                                // Unlike item lines, a zero list price has no
                                                // product fallback and stays 0.00.
                                                decimal.TryParse(_tmp_lines.list_price.ToString(), out _line_local_list_price);
                                                _tempRecord.list_price = _line_local_list_price;
                                                _tempRecord.note = _tmp_lines.note;
                                                _tempRecord.came_from = _tmp_lines.came_from;
                                                _tempRecord.c_date = DateTime.Now;
                                                _tempRecord.c_by = GlobalVar._CurrentUserId;
                                                _tempRecord.m_date = DateTime.Now;
                                                _tempRecord.m_by = GlobalVar._CurrentUserId;
                                                _tempRecord.AfgiftPrEnhedRV = 0.00M;
                                                _tempRecord.AfgiftPrLine = 0.00M;
                                                _tempRecord.AfgiftPrLineRV = 0.00M;
                                                _tempRecord.line_type_more = 0;
                                                // A time entry id that does not parse gives 0.
                                                int _temp_time_entry_id = 0;
                                                int.TryParse(_tmp_lines.time_entry_id.ToString(), out _temp_time_entry_id);
                                                _tempRecord.time_entry_id = _temp_time_entry_id;
                                                // Finance lines go into the caller's list passed in
                                                // as _sales_Line_data_list, not into the list this
                                                // method returns.
                                                _sales_Line_data_list.Add(_tempRecord);
                                                // LinieNr advances although the record goes to the
                                                // other list, so the returned list can skip numbers
                                                // where finance lines sit.
                                                _linieNo = _linieNo + 1;

                                            }
                                        }
                                        break;
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // The error stops the remaining drafts. Lines already added stay in
                            // both lists, and the partly built list is still returned.
                            _action_ok = false;
                            // Logged under the loop's own tag, so this failure can be told apart
                            // from the discount errors logged inside the branches.
                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                "module_functions.cs create_sales_line_list (#tmp_lines)", ex, "");
                        }
                    }
                }

            }

            // Only text lines and item lines are in the returned list.
            return _new_sales_line_data_list;
        }
   
    }
}
