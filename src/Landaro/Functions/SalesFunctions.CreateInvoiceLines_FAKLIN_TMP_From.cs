/*
 * Turns typed entry lines and lines handed over by other modules into saved rows of the temporary
 * invoice-line table for one header. The header row supplies the currency, rate, price code, VAT
 * rate, bottom discount and customer, and the inventory settings and sales account mapping are
 * loaded before either pass begins. Each pass builds its rows on the table fetched for the header,
 * so that table's schema decides which columns exist; each row is then accepted and handed to the
 * insert by its index, and one running counter numbers the rows across both passes. Item lines
 * also record a stock movement through InventoryFunctions and store the transaction id that call
 * leaves in its ref argument. The typed pass works out prices, totals and VAT itself, while the
 * module pass mostly copies source values and recomputes home-currency amounts only for a foreign
 * header currency.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.CustomControls;

using GlobalCacheLib;

using ToolLib;

namespace Landaro.Functions
{
    public partial class SalesFunctions: IDisposable
    {
        #region  Create_All

        /// <summary>
        /// Builds the draft invoice lines for header _Hvd_id and returns every line row of that
        /// header, both the rows that already existed and the new ones. Typed lines from
        /// _dtTempLines are handled first, then lines from _dtLinesFromModule. Each new row is
        /// added to the table, numbered and inserted on its own, through the adapter or the shared
        /// transaction depending on _sqlType. A failure sets _okCreate to false, but rows inserted
        /// before it stay inserted. Callers must check _okCreate rather than the returned table.
        /// </summary>
        public DataTable CreateInvoiceLines_FAKLIN_TMP_From(DataTable _dtFakHvd_tmp, DataTable _dtLinesFromModule, DataTable _dtTempLines, FakturaCreatedFrom _createdFrom
                , int _bilagstype, int _bilagsNr, int _Hvd_id, SqlConnectTranactionsType _sqlType, out bool _okCreate, DateTime delivery_date)
        {
            // The lookups and stock movements use this connection's adapter and connection.
            // Inserts in Transaction mode use the global transaction instead.
            using (var _db = new db_conn())
            {
                // Assigned first because it is an out parameter, and it becomes true only once the
                // header has been read. The settings and account-mapping loads just below are
                // outside any try, so an exception there leaves the method with no returned table
                // instead of a false flag.
                _okCreate = false;
                string _kredit = "";
                // These working values are reassigned for each typed line and are not cleared
                // between lines. The module loop reassigns _antal, _pris and _rabat for its own
                // lines.
                string _vareNr = "";
                string _tekst = "";
                string _enhed = "";
                // Quantity of the current line. Both item and account lines multiply it by the
                // price to get the line total, and it is also written to LevAntal.
                decimal _antal = 0.00M;
                decimal _antal_temp = 0.00M;
                decimal _pris = 0.00M;
                // Receives the price found by the item price lookup when a typed item line arrives
                // with a zero price.
                decimal _pris_item = 0.00M;
                // Home-currency unit price that the typed-line totals multiply by the quantity to
                // get IaltRV.
                decimal _liste_pris = 0.00M;
                decimal _rabat = 0.00M;

                // Working amounts for the module loop's foreign-currency branch, reset to 0 at the
                // start of each module line.
                decimal _moms = 0.00M;
                decimal _moms_rv = 0.00M;
                decimal _Pct = 0.00M;
                // Starts at 0 and is set once from the header before the typed lines. In the
                // module loop it is reset per line and then holds the rounded home-currency unit
                // price, not a factor.
                decimal _std_valuta_rv = 0.00M;
                // Starts as the company's standard currency. The header currency replaces it, and
                // every later comparison with ActiveStdValuta uses the header value.
                string _valuta = GlobalVar.ActiveStdValuta;
                // These are only defaults; the header currency lookup below replaces the rate and
                // unit factor.
                decimal _kurs = 10000.00M;
                decimal _enhed_faktor = 100.00M;
                // Passed into the currency lookup and replaced by that call's out argument.
                DataTable _dtValuta = new DataTable();
                // Customer price code from the header, passed to the item price lookup when a
                // typed item line has a zero price.
                string _prisKode = "";
                decimal avance = 0.00M;
                // Header bottom discount percentage. It goes both to the price lookup and to every
                // stock-movement call.
                decimal _hqv_bund_rabat_pct = 0.00M;
                // Customer number and name from the header, passed to each stock-movement call.
                string _deb_nr = "";
                string _deb_name = "";
                int _tax_code = 0;

                // Passed to every inventory call as its default value.
                order_processing omregn_deciamler_decide_qty = default(order_processing);

                // Bemærk, Hvis disse udfyldes med andet end = '' eller 'H' og der også skal findes en Finanskode på konto 5/6/7
                // skal koden i forbindelse med kontoopslag rettes, så der tages hensyn til dette forhold!!!!!
                string _varesalg_finans = "";
                // Empty defaults written to the three account columns whenever the sales mapping
                // gives no account, or when the lookup throws.
                string _varefork_finans = "";
                string _lager_finans = "";
                // Filled from each typed line's KostPris column and decides VareKøbsPris. It is
                // not written to the AfgiftPrEnhed column, which is set to 0 on typed lines.
                decimal _afgiftPrEnhed = 0.00M;
                // Typed lines fill it with int.Parse, so a bad value throws. Module lines use
                // TryParse, so a bad value becomes 0 and matches no stock-moving case.
                FakturaLineTypes line_type = 0;

                // Replaced by the table fetched for the header, and every new row is created from
                // that table, so the columns set below must exist in it.
                DataTable _dtFakLin_Tmp = new DataTable();
                // One counter shared by the typed pass and the module pass, so module rows are
                // numbered after the typed rows of the same call.
                int _linieNr = 0;

                // Loads inventory settings first, because item lines read the default location
                // from them.
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // The sales account mapping is read once and reused for every item and module
                // line.
                DataTable _dtbusinessLogic = db_accounting_func.get_sales_accounting(_db.da);

                // The mapping rows become a list of ranges. Both passes search it with Find, which
                // returns the first range in list order that matches.
                List<kont_sale.kont_sale_line> _KontSaleList = null;
                _KontSaleList = kont_sale.gen_kont_sale_list(_dtbusinessLogic);
                
                // This try covers only the reading of existing lines and the header. A failure
                // here blocks both passes because _okCreate stays false.
                try
                {
                    // Numbering continues after the LinieNr of the last row as the table returns
                    // it, not the highest number. An empty table starts at 0. An unparsable last
                    // number restarts at 1.
                    _dtFakLin_Tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Hvd_id, _db.da);
                    _linieNr = 0;
                    if (_dtFakLin_Tmp.Rows.Count > 0)
                    {
                        int _linieNr_last = 0;
                        // TryParse leaves 0 when the text does not parse, which is why such a
                        // value restarts the numbering at 1.
                        int.TryParse(_dtFakLin_Tmp.Rows[_dtFakLin_Tmp.Rows.Count - 1]["LinieNr"].ToString(), out _linieNr_last);
                        // For example, if the last returned row has LinieNr 7, the first new row
                        // in this call gets 8.
                        _linieNr = _linieNr_last + 1;
                    }
                    else
                    {
                        _linieNr = 0;
                    }

                    // A blank header currency falls back to the company's standard currency.
                    _valuta = _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() != "" ? _dtFakHvd_tmp.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                    // The defaults are set again just before the lookup. Its out arguments then
                    // replace both values, whatever the lookup finds.
                    _kurs = 10000.00M;
                    _enhed_faktor = 100.00M;
                    // Gives the rate used by the price lookup and the unit factor that converts
                    // prices to home currency. Its return value is not used here.
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta, _dtValuta, out _dtValuta, out _kurs, out _enhed_faktor);
                    // Home-currency factor for typed lines; the module loop reuses the variable per line.
                    _std_valuta_rv = _valuta == GlobalVar.ActiveStdValuta ? 1.00M : _enhed_faktor;

                    // DBNull in the header becomes an empty price code through ToString.
                    _prisKode = _dtFakHvd_tmp.Rows[0]["DebPrisKode"].ToString();
                    _Pct = 0.00M;
                    // Header values that do not parse stay at 0.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["MomsPct"].ToString(), out _Pct);
                    _hqv_bund_rabat_pct = 0.00M;
                    // A blank or unparsable bottom discount gives 0, so neither the price lookup
                    // nor the stock movements apply one.
                    decimal.TryParse(_dtFakHvd_tmp.Rows[0]["BundRabatPct"].ToString(), out _hqv_bund_rabat_pct);
                    // ToString turns a DBNull customer number or name into an empty string, and
                    // that is what the stock-movement calls receive.
                    _deb_nr = _dtFakHvd_tmp.Rows[0]["FakKundeNr"].ToString();
                    _deb_name = _dtFakHvd_tmp.Rows[0]["FakKundeNavn"].ToString();

                    _tax_code = 0;
                    // A DBNull tax code leaves 0.
                    if (_dtFakHvd_tmp.Rows[0]["tax_code"] != DBNull.Value) int.TryParse(_dtFakHvd_tmp.Rows[0]["tax_code"].ToString(), out _tax_code);

                    // Set only after the whole header has been read. An empty header table throws
                    // at Rows[0], which leaves _okCreate false so that no line is built; the
                    // existing rows are still returned.
                    _okCreate = true;
                }
                catch
                {
                    // Any exception while reading the header lands here. The typed and module
                    // passes are then skipped, and the fetched lines are returned unchanged.
                    _okCreate = false;
                }
                // Typed lines are only built when the header was read without error.
                if (_okCreate && _dtTempLines.Rows.Count > 0)
                {
                    // One try wraps the whole foreach, so a single typed line that throws stops
                    // every later typed line. Because _okCreate turns false, it also stops all
                    // module lines.
                    try
                    {
                        // Rows are processed in the order of the typed table, and that order
                        // decides the line numbers.
                        foreach (DataRow _row_lines in _dtTempLines.Rows)
                        {
                            // int.Parse and Convert.ToDecimal throw on blank or non-numeric input,
                            // which aborts all remaining typed lines through the outer catch. The
                            // module loop uses TryParse instead, so bad values become 0 there.
                            line_type = (FakturaLineTypes)int.Parse(_row_lines["LineType"].ToString());
                            // For account lines this holds the ledger account number instead of an
                            // item number.
                            _vareNr = _row_lines["VareNr"].ToString();
                            _tekst = _row_lines["Tekst"].ToString();
                            _antal = Convert.ToDecimal(_row_lines["Antal"].ToString());
                            _pris = Convert.ToDecimal(_row_lines["Pris"].ToString());
                            _rabat = Convert.ToDecimal(_row_lines["RabatPct"].ToString());
                            // For example, KostPris 12.50 makes 12.50 the cost price of an item or
                            // account line, and 0 on an item line takes the product's standard
                            // cost instead.
                            _afgiftPrEnhed = Convert.ToDecimal(_row_lines["KostPris"].ToString());

                            // A line type other than these three produces no row and uses no line
                            // number.
                            switch (line_type)
                            {
                                // A text line carries only its description. The quantity is 1 and
                                // every amount is 0, while the VAT and account fields are DBNull.
                                case FakturaLineTypes.Text:
                                    DataRow _rowText = _dtFakLin_Tmp.NewRow();
                                    _rowText["Company"] = GlobalVar.ActiveId;
                                    _rowText["BilagsType"] = _bilagstype;
                                    _rowText["BilagsNr"] = _bilagsNr;
                                    _rowText["LinieNr"] = _linieNr;
                                    // The row stores the literal 0 here, 1 on item rows and 2 on
                                    // account rows.
                                    _rowText["LinieType"] = 0;
                                    _rowText["VareNr"] = "";
                                    _rowText["Betegnelse"] = _tekst;
                                    _rowText["Antal"] = 1.00M;
                                    _rowText["Pris"] = 0.00M;
                                    _rowText["Enhed"] = "";
                                    _rowText["RabatPct"] = 0.00M;
                                    _rowText["Ialt"] = 0.00M;
                                    // Unlike item rows, which get 0, a text row stores DBNull for
                                    // its VAT code, group, accounts, location and VAT fields.
                                    _rowText["VareMomsKode"] = DBNull.Value;
                                    _rowText["VareGruppe"] = DBNull.Value;
                                    _rowText["VareKøbsPris"] = 0.00M;
                                    _rowText["VareSalgsFinansNr"] = DBNull.Value;
                                    _rowText["VareForbrugFinansNr"] = DBNull.Value;
                                    _rowText["LagerFinansNr"] = DBNull.Value;
                                    // With no delivery date passed, a text line is dated today,
                                    // not with the header date.
                                    if (delivery_date == DateTime.MinValue) _rowText["LeveringsDato"] = DateTime.Now.Date;
                                    else _rowText["LeveringsDato"] = delivery_date;
                                    _rowText["VægtPrEnhed"] = 0.00M;
                                    _rowText["LagerKode"] = DBNull.Value;
                                    _rowText["Lokation"] = DBNull.Value;
                                    _rowText["IntrastatLøbeNr"] = 0.00M;
                                    // Every typed row, whatever its kind, gets the transaction
                                    // kind "F".
                                    _rowText["TransaktionsArt"] = "F";
                                    _rowText["TransportMåde"] = DBNull.Value;
                                    _rowText["Lager"] = "";
                                    _rowText["BatchNr"] = 0;
                                    _rowText["SnBnKode"] = 0;
                                    _rowText["MomsPct"] = DBNull.Value;
                                    _rowText["Moms"] = DBNull.Value;
                                    _rowText["AfgiftPrEnhed"] = 0.00M;
                                    _rowText["EkspNr"] = "";
                                    _rowText["StrTab"] = 0;
                                    _rowText["StrKod"] = 0;
                                    _rowText["Varetype"] = 0;
                                    _rowText["HovedVareNr"] = "";
                                    _rowText["OrdreAntal"] = 0.00M;
                                    // LevAntal matches the fixed quantity of 1 given to text
                                    // lines.
                                    _rowText["LevAntal"] = 1.00M;
                                    _rowText["RestAntal"] = 0.00M;
                                    _rowText["InColli"] = DBNull.Value;
                                    _rowText["FakAntal"] = 0.00M;
                                    _rowText["FlgseddelAntal"] = 0.00M;
                                    _rowText["LevAntal_tmp"] = 0.00M;
                                    // Links the row to the header whose existing lines were
                                    // fetched at the start.
                                    _rowText["FakHvd_id"] = _Hvd_id;

                                    decimal _avance_amt_text = 0.00M;
                                    // A blank or unparsable Avance in the typed line is stored as
                                    // 0.
                                    decimal.TryParse(_row_lines["Avance"].ToString(), out _avance_amt_text);
                                    _rowText["Avance"] = _avance_amt_text;

                                    decimal dec_list_price_text = 0.00M;
                                    // The list price is copied from the typed line as given. It is
                                    // not the computed PrisRV.
                                    decimal.TryParse(_row_lines["list_price"].ToString(), out dec_list_price_text);
                                    _rowText["list_price"] = (dec_list_price_text);

                                    _rowText["PrisRV"] = 0.00M;
                                    _rowText["IaltRV"] = 0.00M;
                                    _rowText["MomsRV"] = 0.00M;
                                    _rowText["note"] = _row_lines["note"].ToString();
                                    // Copied as the raw object, so a DBNull stays DBNull. Item and
                                    // account rows use ToString, which turns DBNull into an empty
                                    // string.
                                    _rowText["came_from"] = _row_lines["came_from"];
                                    // Creation and modification stamps both take the current time
                                    // and the current user.
                                    _rowText["c_date"] = DateTime.Now;
                                    _rowText["c_by"] = GlobalVar._CurrentUserId;
                                    _rowText["m_date"] = DateTime.Now;
                                    _rowText["m_by"] = GlobalVar._CurrentUserId;
                                    _rowText["AfgiftPrEnhedRV"] = 0.00M;
                                    _rowText["AfgiftPrLine"] = 0.00M;
                                    _rowText["AfgiftPrLineRV"] = 0.00M;

                                    _rowText["line_type_more"] = (int)0;
                                    int _time_entry_id_text = 0;
                                    // A blank or unparsable time entry id is stored as 0.
                                    int.TryParse(_row_lines["time_entry_id"].ToString(), out _time_entry_id_text);
                                    _rowText["time_entry_id"] = _time_entry_id_text;

                                    // The row must be in the table before the insert, because
                                    // DoInsert and DoInsertTA find it by its index in that table.
                                    _dtFakLin_Tmp.Rows.Add(_rowText);
                                    // The row is accepted before insert. DoInsert is given the row
                                    // index explicitly, and Rows.Count − 1 is the row just added.
                                    _dtFakLin_Tmp.AcceptChanges();

                                    // The number advances only when a row is actually built, so
                                    // skipped lines leave no gaps.
                                    _linieNr += 1;

                                    // When _sqlType is neither mode, the row exists only in the
                                    // returned table and is not saved.
                                    if (_sqlType == SqlConnectTranactionsType.SqlDataAdapter)
                                    {
                                        // Saves only the row at the last index, which is the text
                                        // row just added.
                                        int _ret_text = DbFunctionsAll.DoInsert(_dtFakLin_Tmp
                                            , _dtFakLin_Tmp.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                    {
                                        // Runs inside the global transaction on its tracking
                                        // connection, so that transaction must already be open in
                                        // Transaction mode. This method neither commits it nor
                                        // rolls it back.
                                        int _ret_text = DbFunctionsAll.DoInsertTA(_dtFakLin_Tmp
                                            , _dtFakLin_Tmp.Rows.Count - 1, 1, true
                                            , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    break;
                                // An item line looks the product up by number, prices it, works
                                // out VAT, records a stock movement and then saves the row.
                                case FakturaLineTypes.Vare:

                                    DataTable _dtVare = new DataTable();
                                    // The lookup runs on this method's own adapter and connection.
                                    _dtVare = db_products_func.get_product_by_no(_vareNr, true, _db.da, _db.cn);
                                    // An unknown item number is skipped without a row, a line
                                    // number or an error.
                                    if (_dtVare.Rows.Count > 0)
                                    {
                                        DataRow _row_product = _dtFakLin_Tmp.NewRow();

                                        _row_product["Company"] = GlobalVar.ActiveId;
                                        _row_product["BilagsType"] = _bilagstype;
                                        _row_product["BilagsNr"] = _bilagsNr;
                                        _row_product["LinieNr"] = _linieNr;
                                        _row_product["LinieType"] = 1;
                                        _row_product["VareNr"] = _vareNr;
                                        // A blank text takes the product name. A DBNull name makes
                                        // the cast throw and aborts the loop.
                                        _row_product["Betegnelse"] = _tekst != "" ? _tekst : (string)_dtVare.Rows[0]["Navn"];
                                        _row_product["Antal"] = _antal;
                                        // ToString turns a DBNull sales unit into an empty string,
                                        // so Enhed is never DBNull on an item row.
                                        _row_product["Enhed"] = _dtVare.Rows[0]["Enhedsalg"].ToString() != "" ? _dtVare.Rows[0]["Enhedsalg"].ToString() : "";
                                        _row_product["RabatPct"] = _rabat;
                                        _row_product["Ialt"] = 0.00M;
                                        // A DBNull VAT code or group is stored as 0.
                                        _row_product["VareMomsKode"] = _dtVare.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_dtVare.Rows[0]["Salgsmomskode"] : 0;
                                        _row_product["VareGruppe"] = _dtVare.Rows[0]["Gruppe"] != DBNull.Value ? (int)_dtVare.Rows[0]["Gruppe"] : 0;
                                        // The incoming KostPris is used as the cost price when it
                                        // is above 0. At 0 the product's standard cost is used. A
                                        // negative value sets neither branch, so the column keeps
                                        // the new row's default.
                                        if (_afgiftPrEnhed == 0.00M)
                                        {

                                            try
                                            {
                                                // The cast needs a decimal column value. Any other
                                                // type throws and is caught below, which stores 0.
                                                // For example, a product StdKost of 12.50 gives
                                                // 12.50.
                                                _row_product["VareKøbsPris"] = _dtVare.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_dtVare.Rows[0]["StdKost"] : 0.00M;
                                            }
                                            catch
                                            {
                                                _row_product["VareKøbsPris"] = 0.00M; ;
                                            }
                                        }
                                        else if (_afgiftPrEnhed > 0.00M)
                                        {
                                            try
                                            {
                                                _row_product["VareKøbsPris"] = _afgiftPrEnhed;
                                            }

                                            catch
                                            {
                                                _row_product["VareKøbsPris"] = 0.00M;
                                            }
                                        }



                                        #region //_row_product["VareSalgsFinansNr"] _row_product["VareForbrugFinansNr"] _row_product["LagerFinansNr"]

                                        // Any exception in the account mapping, such as a failing
                                        // cast, writes the three empty defaults instead.
                                        try
                                        {
                                            int _vare_gruppe = 0; bool _chk_tryparse_vare_gruppe = int.TryParse(_dtVare.Rows[0]["Gruppe"].ToString(), out _vare_gruppe);
                                            // The customer group comes from the header, so every
                                            // line of the invoice is matched against the same
                                            // customer group.
                                            int _debitor_group = 0; bool _chk_tryparse_debitor_group = int.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);

                                            // The mapping range is only consulted when both the
                                            // item group and the customer group parse. If either
                                            // does not parse, the three account fields are not set
                                            // at all. The first range in list order that contains
                                            // both groups wins, and a blank account in it falls
                                            // back to the empty defaults.
                                            if (_chk_tryparse_vare_gruppe & _chk_tryparse_debitor_group)
                                            {
                                                kont_sale.kont_sale_line _kont_Sale_Line = null;
                                                // For example, with ranges item 1-99 and customer
                                                // 1-10 followed by item 1-999 and customer 1-999,
                                                // item group 50 and customer group 5 match the first
                                                // range only.
                                                _kont_Sale_Line = _KontSaleList.Find(kont => kont.FraVareGruppe <= _vare_gruppe & kont.TilVareGruppe >= _vare_gruppe
                                                        & kont.FraDebitorGruppe <= _debitor_group & kont.TilDebitorGruppe >= _debitor_group);

                                                if (_kont_Sale_Line != null)
                                                {
                                                    // Each of the three accounts falls back separately,
                                                    // so a range can supply a sales account while
                                                    // leaving the stock account empty.
                                                    if (_kont_Sale_Line.VareSalgFinansNr != "") _row_product["VareSalgsFinansNr"] = _kont_Sale_Line.VareSalgFinansNr;
                                                    else _row_product["VareSalgsFinansNr"] = _varesalg_finans;

                                                    if (_kont_Sale_Line.VareForbrugFinansNr != "") _row_product["VareForbrugFinansNr"] = _kont_Sale_Line.VareForbrugFinansNr;
                                                    else _row_product["VareForbrugFinansNr"] = _varefork_finans;

                                                    if (_kont_Sale_Line.LagerFinansNr != "") _row_product["LagerFinansNr"] = _kont_Sale_Line.LagerFinansNr;
                                                    else _row_product["LagerFinansNr"] = _lager_finans;
                                                }
                                                else
                                                {
                                                    // No range contains both groups, so all three
                                                    // accounts stay empty.
                                                    _row_product["VareSalgsFinansNr"] = _varesalg_finans;
                                                    _row_product["VareForbrugFinansNr"] = _varefork_finans; ;
                                                    _row_product["LagerFinansNr"] = _lager_finans;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            _row_product["VareSalgsFinansNr"] = _varesalg_finans;
                                            _row_product["VareForbrugFinansNr"] = _varefork_finans; ;
                                            _row_product["LagerFinansNr"] = _lager_finans;
                                        }

                                        #endregion

                                        try
                                        {
                                            // DateTime.MinValue means no delivery date was passed.
                                            // Item and account lines then take the header date,
                                            // while text lines take today. If the header date is
                                            // DBNull or unparsable, today is used.
                                            if (delivery_date == DateTime.MinValue) _row_product["LeveringsDato"] = Convert.ToDateTime(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                            else _row_product["LeveringsDato"] = delivery_date;

                                        }
                                        catch
                                        {
                                            // Today's date also covers a header date that
                                            // Convert.ToDateTime cannot read.
                                            _row_product["LeveringsDato"] = DateTime.Now.Date;
                                        }

                                        // Item rows carry no unit weight; VægtPrEnhed is 0.
                                        _row_product["VægtPrEnhed"] = 0.00M;
                                        // A DBNull Lagerkode or Transportmaade makes these casts
                                        // throw, which ends the typed-line loop with _okCreate
                                        // false.
                                        _row_product["LagerKode"] = (int)_dtVare.Rows[0]["Lagerkode"];

                                        /* set default location if lo nr is missing */
                                        int _location_nr = -1; int.TryParse(_dtVare.Rows[0]["Lokation"].ToString(), out _location_nr);
                                        // A missing, unparsable or non-positive product location
                                        // falls back to the default location from the inventory
                                        // settings loaded before the loops.
                                        if (_location_nr <= 0) _location_nr = inventory_settings.default_location;
                                        // Stored as text. For example, a product location of 0
                                        // with a default location of 3 stores "3".
                                        _row_product["Lokation"] = _location_nr.ToString();

                                        _row_product["TransaktionsArt"] = "F";
                                        _row_product["TransportMåde"] = (string)_dtVare.Rows[0]["Transportmaade"];
                                        _row_product["Lager"] = "";
                                        _row_product["BatchNr"] = 0;
                                        _row_product["SnBnKode"] = 0;
                                        _row_product["IntrastatLøbeNr"] = 0;

                                        // Cleared for each item so that a previous line's price
                                        // cannot reach this line's IaltRV. On a credit note whose
                                        // VAT code is not 0, 1 or 2, no branch sets them, so
                                        // IaltRV is 0 and Pris keeps the new row's default.
                                        _pris_item = 0.00M;
                                        _liste_pris = 0.00M;

                                        // An exception in pricing, such as a DBNull sales VAT code
                                        // in the cast, goes to the catch below, which zeroes the
                                        // price.
                                        try
                                        {
                                            // On credit notes the incoming price is treated as
                                            // VAT-inclusive for VAT codes 0 and 1 and is made net.
                                            // With 25%, 125 / 1.25 = 100. _pris itself is
                                            // replaced, so the total and VAT below are worked from
                                            // the net price. Code 2 keeps the price as given.
                                            if (_createdFrom == FakturaCreatedFrom.KreditNota)
                                            {
                                                if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 0)
                                                {
                                                    // At a header rate of 25, this divisor is (25 + 100)
                                                    // / 100 = 1.25.
                                                    decimal _tempPrepare = (_Pct + new decimal(100.00)) / new decimal(100.00);
                                                    _pris = (_pris / _tempPrepare);
                                                    _row_product["Pris"] = _pris;
                                                    // With the home currency the factor is 1, so PrisRV
                                                    // equals the net price.
                                                    _row_product["PrisRV"] = _pris * _std_valuta_rv;
                                                    _liste_pris = _pris * _std_valuta_rv;
                                                }
                                                else if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 1)
                                                {

                                                    decimal _tempPrepare = (_Pct + new decimal(100.00)) / new decimal(100.00);
                                                    _pris = (_pris / _tempPrepare);
                                                    _row_product["Pris"] = _pris;
                                                    _row_product["PrisRV"] = _pris * _std_valuta_rv;
                                                    _liste_pris = _pris * _std_valuta_rv;
                                                }
                                                else if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 2)
                                                {
                                                    // With code 2 the credit-note price is kept as
                                                    // given, so a price of 125 stays 125.
                                                    _row_product["Pris"] = _pris;
                                                    _row_product["PrisRV"] = _pris * _std_valuta_rv;
                                                    _liste_pris = _pris * _std_valuta_rv;
                                                }
                                            }
                                            else
                                            {
                                                // A zero price means the price is looked up from the
                                                // customer's price code, the header currency and
                                                // rate, and the header bottom discount. The list
                                                // price from that lookup becomes PrisRV and the base
                                                // for the home-currency total. A given non-zero
                                                // price is Pris, and PrisRV takes it at the rate.
                                                if (_pris == 0.00M)
                                                {
                                                    // The lookup result is turned into text and parsed,
                                                    // so a result that does not parse becomes 0. Its out
                                                    // argument gives the home-currency list price used
                                                    // for IaltRV.
                                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(_vareNr, _prisKode, _kurs, _valuta, _hqv_bund_rabat_pct, out _liste_pris, _dtVare, _db.da).ToString(), out _pris_item);

                                                    _row_product["Pris"] = _pris_item;
                                                    _row_product["PrisRV"] = _liste_pris;
                                                    // The looked-up price replaces the zero so that the
                                                    // totals below are based on it.
                                                    _pris = _pris_item;
                                                }
                                                else
                                                {
                                                    // For example, a given price of 100 with a factor of
                                                    // 7.45 stores PrisRV 745.00.
                                                    _row_product["Pris"] = _pris;
                                                    _row_product["PrisRV"] = _pris * _std_valuta_rv;
                                                    _liste_pris = _pris * _std_valuta_rv;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Zeroing all three working prices keeps a failed
                                            // price out of both totals below.
                                            _row_product["Pris"] = 0.00M;
                                            _row_product["PrisRV"] = 0.00M;
                                            _pris = 0.00M;
                                            _liste_pris = 0.00M;
                                            _pris_item = 0.00M;
                                        }

                                        /* Moms i kr */
                                        try
                                        {
                                            // The header rate is set first; the VAT-code branches
                                            // below may overwrite it.
                                            _row_product["MomsPct"] = _Pct;
                                        }
                                        catch
                                        {
                                            _row_product["MomsPct"] = 0.00M;
                                        }

                                        // Holds the discount percentage from RabatPct, not an
                                        // amount.
                                        decimal _rabatAmt = _rabat;

                                        // Both totals stay 0 if the calculation below throws.
                                        decimal _ialt = 0.00M;
                                        decimal _ialtRV = 0.00M;

                                        _row_product["Ialt"] = 0.00M;


                                        try
                                        {
                                            if (_antal.ToString() != "" && _pris.ToString() != "")
                                            {
                                                if (_rabatAmt.ToString() != "")
                                                {
                                                    try
                                                    {
                                                        if (_rabatAmt.ToString() != "") _rabatAmt = Convert.ToDecimal(_rabatAmt);
                                                    }
                                                    catch (Exception _e)
                                                    {
                                                        // The timestamp, with its separators stripped, is
                                                        // passed as a name part for the log entry.
                                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", _e, "");
                                                    }

                                                    //with rabat, Excl. moms or incl moms
                                                    if (_rabat > 0.00M)
                                                    {
                                                        /* amt without rabat less rabat*/
                                                        _ialt = (_antal * _pris) - ((_antal * _pris) / new decimal(100.00)) * _rabatAmt;
                                                        // The home-currency total uses the same discount on
                                                        // the list price, so IaltRV follows the rate or the
                                                        // lookup's list price, not Pris.
                                                        _ialtRV = (_antal * _liste_pris) - ((_antal * _liste_pris) / new decimal(100.00)) * _rabatAmt;
                                                    }
                                                    //without rabat, Excl. moms or incl moms
                                                    else
                                                    {
                                                        // Only a positive discount is applied, so a negative
                                                        // RabatPct also lands here and leaves the total
                                                        // undiscounted.
                                                        _ialt = (_antal * _pris);
                                                        _ialtRV = (_antal * _liste_pris);
                                                    }

                                                    // Totals are rounded to 2 decimals with midpoint
                                                    // away from zero, so 0.125 becomes 0.13.
                                                    _ialt = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                    _ialtRV = Math.Round(_ialtRV, 2, MidpointRounding.AwayFromZero);

                                                    // Ialt is the discounted total, before any VAT added
                                                    // on top.
                                                    _row_product["Ialt"] = _ialt;
                                                    _row_product["IaltRV"] = _ialtRV;
                                                }
                                            }
                                        }
                                        catch
                                        {
                                            // Zero totals also make the VAT worked out from them
                                            // 0.
                                            _row_product["Ialt"] = 0.00M;
                                            _row_product["IaltRV"] = 0.00M;
                                        }


                                        // VAT follows the product's sales VAT code. Code 0 adds
                                        // VAT on top of the total: 100 at 25% gives 25. Code 2
                                        // means no VAT. For any other code, Moms and MomsRV are
                                        // not set and MomsPct keeps the header rate set above.
                                        // This cast has no DBNull fallback, so a missing code
                                        // throws and ends the whole typed-line loop with _okCreate
                                        // false.
                                        if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 0)
                                        {
                                            _row_product["MomsPct"] = _Pct;

                                            // For example, a total of 108 at 25% gives 108 × 0.25
                                            // = 27.00.
                                            decimal _CalcMomsAmt = _ialt * (_Pct / 100);
                                            decimal _CalcMomsAmt_rv = _ialtRV * (_Pct / 100);

                                            _row_product["Moms"] = Math.Round(_CalcMomsAmt, 2, MidpointRounding.AwayFromZero);
                                            _row_product["MomsRV"] = Math.Round(_CalcMomsAmt_rv, 2, MidpointRounding.AwayFromZero);
                                        }
                                        else if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 1)
                                        {
                                            // Credit-note prices were already made net above, so
                                            // VAT is added on top. Otherwise the total is
                                            // VAT-inclusive and the VAT is extracted: 125 − 125 /
                                            // 1.25 = 25.
                                            if (_createdFrom == FakturaCreatedFrom.KreditNota)
                                            {
                                                _row_product["MomsPct"] = _Pct;

                                                // The net credit-note total gets VAT added on top: a
                                                // net total of 100 at 25% gives 25.
                                                decimal _CalcMomsAmt = _ialt * (_Pct / 100);
                                                decimal _CalcMomsAmt_rv = _ialtRV * (_Pct / 100);

                                                _row_product["Moms"] = Math.Round(_CalcMomsAmt, 2, MidpointRounding.AwayFromZero);
                                                _row_product["MomsRV"] = Math.Round(_CalcMomsAmt_rv, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else
                                            {
                                                // Outside credit notes the total counts as
                                                // VAT-inclusive, and MomsPct still holds the header
                                                // rate.
                                                _row_product["MomsPct"] = _Pct;

                                                decimal _CalcMomsAmt = _ialt - (_ialt / (1.00M + _Pct / 100));
                                                decimal _CalcMomsAmt_rv = _ialtRV - (_ialtRV / (1.00M + _Pct / 100));

                                                _row_product["Moms"] = Math.Round(_CalcMomsAmt, 2, MidpointRounding.AwayFromZero);
                                                _row_product["MomsRV"] = Math.Round(_CalcMomsAmt_rv, 2, MidpointRounding.AwayFromZero);
                                            }
                                        }
                                        else if ((int)_dtVare.Rows[0]["Salgsmomskode"] == 2)
                                        {
                                            // Code 2 stores rate, VAT and home-currency VAT as 0,
                                            // whatever the header rate is.
                                            _row_product["MomsPct"] = 0.00M;
                                            _row_product["Moms"] = 0.00M;
                                            _row_product["MomsRV"] = 0.00M;
                                        }

                                        _row_product["EkspNr"] = "";
                                        _row_product["StrTab"] = 0;
                                        _row_product["StrKod"] = 0;

                                        int _tempvaretype = 0;
                                        // A blank or unparsable product type is stored as 0.
                                        int.TryParse(_dtVare.Rows[0]["VareType"].ToString(), out _tempvaretype);
                                        _row_product["Varetype"] = _tempvaretype;

                                        _row_product["HovedVareNr"] = "";
                                        _row_product["OrdreAntal"] = 0.00M;
                                        // LevAntal takes the line quantity, while OrdreAntal and
                                        // RestAntal are 0.
                                        _row_product["LevAntal"] = _antal;
                                        _row_product["RestAntal"] = 0.00M;
                                        // Item and account rows store false here, while text rows
                                        // store DBNull.
                                        _row_product["InColli"] = false;
                                        _row_product["FakAntal"] = 0.00M;
                                        _row_product["FlgseddelAntal"] = 0.00M;
                                        _row_product["LevAntal_tmp"] = 0.00M;
                                        _row_product["FakHvd_id"] = _Hvd_id;

                                        decimal _avance_amt = 0.00M;
                                        // The margin is copied from the typed line and is not
                                        // worked out from the price and cost.
                                        decimal.TryParse(_row_lines["Avance"].ToString(), out _avance_amt);
                                        _row_product["Avance"] = _avance_amt;

                                        decimal dec_list_price = 0.00M;
                                        decimal.TryParse(_row_lines["list_price"].ToString(), out dec_list_price);
                                        _row_product["list_price"] = (dec_list_price);

                                        // ToString turns a DBNull note into an empty string.
                                        _row_product["note"] = _row_lines["note"].ToString();
                                        _row_product["came_from"] = _row_lines["came_from"].ToString(); ;
                                        _row_product["c_date"] = DateTime.Now;
                                        _row_product["c_by"] = GlobalVar._CurrentUserId;
                                        _row_product["m_date"] = DateTime.Now;
                                        _row_product["m_by"] = GlobalVar._CurrentUserId;

                                        // The four tax amounts are 0 on every typed item row.
                                        decimal _tempAfgiftPrEnhed = 0.00M;
                                        decimal _tempAfgiftPrEnhedRV = 0.00M;
                                        decimal _tempAfgiftPrLine = 0.00M;
                                        decimal _tempAfgiftPrLineRV = 0.00M;

                                        _row_product["AfgiftPrEnhed"] = _tempAfgiftPrEnhed;
                                        _row_product["AfgiftPrEnhedRV"] = _tempAfgiftPrEnhedRV;
                                        _row_product["AfgiftPrLine"] = _tempAfgiftPrLine;
                                        _row_product["AfgiftPrLineRV"] = _tempAfgiftPrLineRV;

                                        // line_type_more is 0 on every row this method builds.
                                        _row_product["line_type_more"] = 0;
                                        int _time_entry_id_prod = 0;
                                        int.TryParse(_row_lines["time_entry_id"].ToString(), out _time_entry_id_prod);
                                        _row_product["time_entry_id"] = _time_entry_id_prod;

                                        _dtFakLin_Tmp.Rows.Add(_row_product);
                                        _dtFakLin_Tmp.AcceptChanges();

                                        // Keeps the index of the row just added, so the inventory
                                        // result can be written back to that same row after the
                                        // stock movement is recorded.
                                        int _fakture_prepost_debit_post_id = _dtFakLin_Tmp.Rows.Count - 1;
                                        bool _from_prepost = true;
                                        long transaction_id = 0;
                                        if (line_type == FakturaLineTypes.Vare)
                                        {
                                            // Reset before the call so that a value left by an
                                            // earlier line cannot be reused.
                                            transaction_id = 0;
                                            // Records the stock movement for this item line. The
                                            // return value is not checked, so the line is saved
                                            // whether or not a movement was made.
                                            // identification_id receives whatever transaction_id
                                            // holds after the call, starting from 0.
                                            if (InventoryFunctions.inven_transactions_from_order_lines(_row_product, _from_prepost, omregn_deciamler_decide_qty
                                                , _hqv_bund_rabat_pct, ref transaction_id, _deb_nr, _deb_name, 0, 0, _db.da, _db.cn))
                                            {
                                            }
                                        }
                                        // The stock-movement call receives the same row object
                                        // that sits at this index. Any column it changed is
                                        // already in the table when these writes follow.
                                        _dtFakLin_Tmp.Rows[_fakture_prepost_debit_post_id]["m_date"] = DateTime.Now;
                                        _dtFakLin_Tmp.Rows[_fakture_prepost_debit_post_id]["m_by"] = GlobalVar._CurrentUserId;
                                        // Holds whatever the inventory call left in
                                        // transaction_id, which is 0 if the call did not change
                                        // it.
                                        _dtFakLin_Tmp.Rows[_fakture_prepost_debit_post_id]["identification_id"] = transaction_id;
                                        // line_action is 0 on every saved row.
                                        _dtFakLin_Tmp.Rows[_fakture_prepost_debit_post_id]["line_action"] = (int)0;

                                        // Accepts the write-back so the row is Unchanged again
                                        // before it is inserted by index.
                                        _dtFakLin_Tmp.AcceptChanges();
                                        // The row already carries its number, so the counter moves
                                        // on for the next built row.
                                        _linieNr += 1;

                                        // Saves only the last row, which is this item row with its
                                        // inventory id written back.
                                        if (_sqlType == SqlConnectTranactionsType.SqlDataAdapter)
                                        {
                                            int _ret = DbFunctionsAll.DoInsert(_dtFakLin_Tmp
                                                , _dtFakLin_Tmp.Rows.Count - 1, 1, true);
                                        }
                                        else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                        {
                                            int _ret = DbFunctionsAll.DoInsertTA(_dtFakLin_Tmp
                                                , _dtFakLin_Tmp.Rows.Count - 1, 1, true
                                                , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                        }

                                    }
                                    // An unknown item number reaches this break having added
                                    // nothing.
                                    break;
                                // Here VareNr carries the ledger account number. An unknown
                                // account gives an empty table, and reading its VAT code then
                                // throws, ending the loop with _okCreate false.
                                case FakturaLineTypes.Finanskonto:
                                    // The account lookup is not given this method's adapter or
                                    // connection.
                                    DataTable _dtFinanskonto = new DataTable();
                                    _dtFinanskonto = DBFinansKontiFunc.GetFinanskonto(_vareNr);

                                    DataRow _row_FinansKto = _dtFakLin_Tmp.NewRow();
                                    _row_FinansKto["Company"] = GlobalVar.ActiveId;
                                    _row_FinansKto["BilagsType"] = _bilagstype;
                                    _row_FinansKto["BilagsNr"] = _bilagsNr;
                                    _row_FinansKto["LinieNr"] = _linieNr;
                                    // Account rows are stored with LinieType 2.
                                    _row_FinansKto["LinieType"] = 2;
                                    _row_FinansKto["VareNr"] = _vareNr;
                                    _row_FinansKto["Betegnelse"] = _tekst != "" ? _tekst : "";
                                    _row_FinansKto["Antal"] = _antal;
                                    _row_FinansKto["Enhed"] = "";
                                    _row_FinansKto["RabatPct"] = 0.00M;
                                    _row_FinansKto["Ialt"] = 0.00M;
                                    // Account rows carry no item VAT code or group. Their VAT is
                                    // decided by the account's own VAT code further down.
                                    _row_FinansKto["VareMomsKode"] = 0;
                                    _row_FinansKto["VareGruppe"] = 0;
                                    // Same cost-price rule as for items, except that 0 stays 0,
                                    // because there is no product cost to fall back on.
                                    if (_afgiftPrEnhed == 0.00M)
                                        _row_FinansKto["VareKøbsPris"] = 0.00M;
                                    else if (_afgiftPrEnhed > 0.00M)
                                    {
                                        try
                                        {
                                            _row_FinansKto["VareKøbsPris"] = _afgiftPrEnhed;
                                        }

                                        catch
                                        {
                                            _row_FinansKto["VareKøbsPris"] = 0.00M;
                                        }
                                    }
                                    // The sales account mapping is not consulted for account rows,
                                    // so all three accounts are empty strings.
                                    _row_FinansKto["VareSalgsFinansNr"] = "";
                                    _row_FinansKto["VareForbrugFinansNr"] = "";
                                    _row_FinansKto["LagerFinansNr"] = "";
                                    try
                                    {
                                        // Takes the same date rule as item rows: the given date,
                                        // or otherwise the header date.
                                        if (delivery_date == DateTime.MinValue) _row_FinansKto["LeveringsDato"] = Convert.ToDateTime(_dtFakHvd_tmp.Rows[0]["LeveringsDato"].ToString()).Date;
                                        else _row_FinansKto["LeveringsDato"] = delivery_date;

                                    }
                                    catch
                                    {
                                        _row_FinansKto["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                    _row_FinansKto["VægtPrEnhed"] = 0.00M;
                                    // Account rows carry no stock data; the location, storage code
                                    // and transport fields are empty or 0.
                                    _row_FinansKto["LagerKode"] = 0;
                                    _row_FinansKto["Lokation"] = "";
                                    _row_FinansKto["TransaktionsArt"] = "F";
                                    _row_FinansKto["TransportMåde"] = "";
                                    _row_FinansKto["Lager"] = "";
                                    _row_FinansKto["BatchNr"] = 0;
                                    _row_FinansKto["SnBnKode"] = 0;
                                    _row_FinansKto["IntrastatLøbeNr"] = 0;

                                    try
                                    {
                                        // Unlike item rows, a zero price stays 0 with no price
                                        // lookup, and credit notes do not turn the price into a
                                        // net price.
                                        _row_FinansKto["Pris"] = _pris;
                                        // The home-currency price is the given price multiplied by
                                        // the factor set from the header, which is 1 for the home
                                        // currency.
                                        _row_FinansKto["PrisRV"] = _pris * _std_valuta_rv; ;
                                        _liste_pris = _pris * _std_valuta_rv;

                                    }
                                    catch
                                    {
                                        _row_FinansKto["Pris"] = 0.00M;
                                        _row_FinansKto["PrisRV"] = 0.00M;
                                        _pris = 0.00M;
                                        _liste_pris = 0.00M;
                                    }

                                    /* Moms i kr */
                                    try
                                    {
                                        // This rate is only provisional; the reset below sets the
                                        // rate again from the account's VAT code.
                                        _row_FinansKto["MomsPct"] = _Pct;
                                    }
                                    catch
                                    {
                                        _row_FinansKto["MomsPct"] = 0.00M;
                                    }

                                    // Holds the discount percentage from the typed line's
                                    // RabatPct.
                                    decimal _rabatAmt_finans = _rabat;

                                    decimal _ialt_Finans = 0.00M;
                                    decimal _ialtRV_Finans = 0.00M;


                                    _row_FinansKto["Ialt"] = 0.00M;
                                    try
                                    {
                                        if (_antal.ToString() != "" && _pris.ToString() != "")
                                        {
                                            if (_rabatAmt_finans.ToString() != "")
                                            {
                                                try
                                                {
                                                    if (_rabatAmt_finans.ToString() != "") _rabatAmt_finans = Convert.ToDecimal(_rabatAmt_finans);
                                                }
                                                catch (Exception _e)
                                                {
                                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Vare)", _e, "");
                                                }

                                                _antal = _antal;
                                                _pris = _pris;
                                                _liste_pris = _liste_pris;

                                                //with rabat, Excl. moms og inkl moms
                                                if (_rabat > 0.00M)
                                                {
                                                    /* amt without rabat less rabat*/
                                                    _ialt_Finans = (_antal * _pris) - ((_antal * _pris) / new decimal(100.00)) * _rabatAmt_finans;
                                                    // For example, 2 × 250 = 500, and a 20% discount
                                                    // takes off 100, which leaves 400.
                                                    _ialtRV_Finans = (_antal * _liste_pris) - ((_antal * _liste_pris) / new decimal(100.00)) * _rabatAmt_finans;
                                                }
                                                //without rabat, Excl. moms og inkl moms
                                                else
                                                {
                                                    // A zero or negative discount leaves the plain
                                                    // product of quantity and price.
                                                    _ialt_Finans = (_antal * _pris);
                                                    _ialtRV_Finans = (_antal * _liste_pris);
                                                }

                                                // Rounded the same way as item totals, to 2 decimals
                                                // with midpoint away from zero.
                                                _ialt_Finans = Math.Round(_ialt_Finans, 2, MidpointRounding.AwayFromZero);
                                                _ialtRV_Finans = Math.Round(_ialtRV_Finans, 2, MidpointRounding.AwayFromZero);

                                                _row_FinansKto["Ialt"] = _ialt_Finans;
                                                _row_FinansKto["IaltRV"] = _ialtRV_Finans;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // On failure both totals are 0, so any VAT worked out
                                        // below is 0 as well.
                                        _row_FinansKto["Ialt"] = 0.00M;
                                        _row_FinansKto["IaltRV"] = 0.00M;
                                    }

                                    // VAT is reset here and then decided only by the account's VAT
                                    // code prefix; the item VAT code plays no part. "Ud" adds VAT
                                    // on top, "Ind" extracts it from an inclusive total, and
                                    // anything else means no VAT.
                                    _row_FinansKto["MomsPct"] = 0.00M;
                                    _row_FinansKto["Moms"] = 0.00M;
                                    _row_FinansKto["MomsRV"] = 0.00M;

                                    // The prefix test is case-sensitive, so a code starting "ud"
                                    // counts as no VAT. For example, a total of 400 with an "Ud"
                                    // code at 25% gives 100.
                                    if (_dtFinanskonto.Rows[0]["Momskode"].ToString().StartsWith("Ud"))
                                    {
                                        _row_FinansKto["MomsPct"] = _Pct;

                                        decimal _CalcMomsAmt_finans = _ialt_Finans * (_Pct / 100);
                                        decimal _CalcMomsAmt_rv_finans = _ialtRV_Finans * (_Pct / 100);

                                        _row_FinansKto["Moms"] = Math.Round(_CalcMomsAmt_finans, 2, MidpointRounding.AwayFromZero);
                                        _row_FinansKto["MomsRV"] = Math.Round(_CalcMomsAmt_rv_finans, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (_dtFinanskonto.Rows[0]["Momskode"].ToString().StartsWith("Ind"))
                                    {
                                        _row_FinansKto["MomsPct"] = _Pct;

                                        // For example, an inclusive total of 500 at 25% gives 500
                                        // − 500 / 1.25 = 100.
                                        decimal _CalcMomsAmt_finans = _ialt_Finans - (_ialt_Finans / (1.00M + _Pct / 100));
                                        decimal _CalcMomsAmt_rv_finans = _ialtRV_Finans - (_ialtRV_Finans / (1.00M + _Pct / 100));

                                        _row_FinansKto["Moms"] = Math.Round(_CalcMomsAmt_finans, 2, MidpointRounding.AwayFromZero);
                                        _row_FinansKto["MomsRV"] = Math.Round(_CalcMomsAmt_rv_finans, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else
                                    {
                                        // This repeats the zero values set before the test, so an
                                        // unknown account VAT code leaves no VAT.
                                        _row_FinansKto["MomsPct"] = 0.00M;
                                        _row_FinansKto["Moms"] = 0.00M;
                                        _row_FinansKto["MomsRV"] = 0.00M;
                                    }

                                    // All four tax amounts are 0 on account rows.
                                    _row_FinansKto["AfgiftPrEnhed"] = 0.00M;
                                    _row_FinansKto["EkspNr"] = "";
                                    _row_FinansKto["StrTab"] = 0;
                                    _row_FinansKto["StrKod"] = 0;
                                    _row_FinansKto["Varetype"] = 0;
                                    _row_FinansKto["HovedVareNr"] = "";
                                    _row_FinansKto["OrdreAntal"] = 0.00M;
                                    // LevAntal takes the quantity given on the typed line.
                                    _row_FinansKto["LevAntal"] = _antal;
                                    _row_FinansKto["RestAntal"] = 0.00M;
                                    _row_FinansKto["InColli"] = false;
                                    _row_FinansKto["FakAntal"] = 0.00M;
                                    _row_FinansKto["FlgseddelAntal"] = 0.00M;
                                    _row_FinansKto["LevAntal_tmp"] = 0.00M;
                                    _row_FinansKto["FakHvd_id"] = _Hvd_id;

                                    decimal _avance_amt_finans = 0.00M;
                                    // A blank or unparsable Avance is stored as 0.
                                    decimal.TryParse(_row_lines["Avance"].ToString(), out _avance_amt_finans);
                                    _row_FinansKto["Avance"] = _avance_amt_finans;

                                    decimal dec_list_price_finans = 0.00M;
                                    decimal.TryParse(_row_lines["list_price"].ToString(), out dec_list_price_finans);
                                    _row_FinansKto["list_price"] = (dec_list_price_finans);

                                    _row_FinansKto["note"] = _row_lines["note"].ToString();
                                    // ToString turns DBNull into an empty string, the same as on
                                    // item rows.
                                    _row_FinansKto["came_from"] = _row_lines["came_from"].ToString(); ;
                                    _row_FinansKto["c_date"] = DateTime.Now;
                                    _row_FinansKto["c_by"] = GlobalVar._CurrentUserId;
                                    _row_FinansKto["m_date"] = DateTime.Now;
                                    _row_FinansKto["m_by"] = GlobalVar._CurrentUserId;

                                    _row_FinansKto["AfgiftPrEnhedRV"] = 0.00M;
                                    _row_FinansKto["AfgiftPrLine"] = 0.00M;
                                    _row_FinansKto["AfgiftPrLineRV"] = 0.00M;

                                    // Account rows carry no stock movement, so identification_id
                                    // and line_action are not set here.
                                    _row_FinansKto["line_type_more"] = 0;
                                    int _time_entry_id_finanskonto = 0;
                                    int.TryParse(_row_lines["time_entry_id"].ToString(), out _time_entry_id_finanskonto);
                                    _row_FinansKto["time_entry_id"] = _time_entry_id_finanskonto;

                                    // Added and accepted before the insert, which reads the row by
                                    // its index.
                                    _dtFakLin_Tmp.Rows.Add(_row_FinansKto);
                                    _dtFakLin_Tmp.AcceptChanges();

                                    // Account rows use and advance the same counter as the other
                                    // typed rows.
                                    _linieNr += 1;

                                    // Saves the account row just added, using the path chosen by
                                    // _sqlType.
                                    if (_sqlType == SqlConnectTranactionsType.SqlDataAdapter)
                                    {
                                        int _ret_finans = DbFunctionsAll.DoInsert(_dtFakLin_Tmp
                                            , _dtFakLin_Tmp.Rows.Count - 1, 1, true);
                                    }
                                    else if (_sqlType == SqlConnectTranactionsType.Transaction)
                                    {
                                        int _ret_finans = DbFunctionsAll.DoInsertTA(_dtFakLin_Tmp
                                            , _dtFakLin_Tmp.Rows.Count - 1, 1, true
                                            , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }

                                    // Ends the account case; the loop continues with the next
                                    // typed line.
                                    break;
                            }
                        }
                    }
                    catch
                    {
                        // Unlike the module loop's catch, this one writes no log entry.
                        _okCreate = false;
                    }
                }
                // Module lines are skipped when the header read or any typed line failed. Typed
                // lines inserted before that failure remain.
                if (_okCreate && _dtLinesFromModule.Rows.Count > 0)
                {
                    // One try wraps every module line, so the first line that throws stops the
                    // rest. It is logged below.
                    try
                    {
                        // Runs in the row order of the source table, and that order sets the line
                        // numbers after the typed rows.
                        for (int _from_lines_mod = 0; _from_lines_mod < _dtLinesFromModule.Rows.Count; _from_lines_mod++)
                        {
                            int line_type_temp = 0;
                            // A blank or unparsable type becomes 0.
                            int.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["LinieType"].ToString(), out line_type_temp);
                            // The cast accepts any integer, so a type that matches no enum member
                            // simply records no stock movement.
                            line_type = (FakturaLineTypes)line_type_temp;

                            _antal = new decimal();
                            // Starts at 0 for each line, and a failed parse also leaves 0.
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["Antal"].ToString(), out _antal);

                            // Unparsable quantity, price or discount become 0. The stored Pris and
                            // RabatPct below are still copied raw from the source row.
                            _pris = new decimal();
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["Pris"].ToString(), out _pris);

                            _rabat = new decimal();
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["RabatPct"].ToString(), out _rabat);

                            int _classicVareMomsKode = 0;
                            // An unparsable VAT code becomes 0, which the foreign-currency branch
                            // treats as VAT added on top.
                            int.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["VareMomsKode"].ToString(), out _classicVareMomsKode);

                            // From here on _Pct holds each module line's own rate, not the header
                            // rate. The module loop must therefore keep running after the
                            // typed-line loop, which reads the header rate from _Pct.
                            _Pct = 0.00M;
                            // An unparsable rate becomes 0, which makes the foreign-currency VAT
                            // 0.
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["MomsPct"].ToString(), out _Pct);

                            // The new row takes its columns from the table fetched for the header,
                            // so every source column copied below needs a matching target column.
                            DataRow _newRow = _dtFakLin_Tmp.NewRow();
                            _newRow["Company"] = GlobalVar.ActiveId;
                            _newRow["BilagsType"] = _bilagstype;
                            _newRow["BilagsNr"] = _bilagsNr;
                            _newRow["LinieNr"] = _linieNr;
                            // The raw source value is stored. The parsed line_type only decides
                            // whether stock is moved.
                            _newRow["LinieType"] = _dtLinesFromModule.Rows[_from_lines_mod]["LinieType"];
                            // Item number, description, unit, group and cost price are copied from
                            // the source row as they stand, DBNull included.
                            _newRow["VareNr"] = _dtLinesFromModule.Rows[_from_lines_mod]["VareNr"];
                            _newRow["Betegnelse"] = _dtLinesFromModule.Rows[_from_lines_mod]["Betegnelse"];
                            _newRow["Enhed"] = _dtLinesFromModule.Rows[_from_lines_mod]["Enhed"];
                            _newRow["VareMomsKode"] = _classicVareMomsKode;
                            _newRow["VareGruppe"] = _dtLinesFromModule.Rows[_from_lines_mod]["VareGruppe"];
                            _newRow["VareKøbsPris"] = _dtLinesFromModule.Rows[_from_lines_mod]["VareKøbsPris"];

                            #region //_row_product["VareSalgsFinansNr"] _row_product["VareForbrugFinansNr"] _row_product["LagerFinansNr"]

                            // Uses the same range search as typed item lines, but the item group
                            // comes from the source row's VareGruppe instead of a product lookup.
                            try
                            {
                                int _vare_gruppe = 0; bool _chk_tryparse_vare_gruppe = int.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["VareGruppe"].ToString(), out _vare_gruppe);
                                int _debitor_group = 0; bool _chk_tryparse_debitor_group = int.TryParse(_dtFakHvd_tmp.Rows[0]["FakKundeGruppe"].ToString(), out _debitor_group);
                                
                                if (_chk_tryparse_vare_gruppe & _chk_tryparse_debitor_group)
                                {
                                    kont_sale.kont_sale_line _kont_Sale_Line = null;
                                    // For example, source group 50 and customer group 5 take the
                                    // first range in list order that covers both.
                                    _kont_Sale_Line = _KontSaleList.Find(kont => kont.FraVareGruppe <= _vare_gruppe & kont.TilVareGruppe >= _vare_gruppe
                                            & kont.FraDebitorGruppe <= _debitor_group & kont.TilDebitorGruppe >= _debitor_group);

                                    if (_kont_Sale_Line != null)
                                    {
                                        if (_kont_Sale_Line.VareSalgFinansNr != "") _newRow["VareSalgsFinansNr"] = _kont_Sale_Line.VareSalgFinansNr;
                                        else _newRow["VareSalgsFinansNr"] = _varesalg_finans;

                                        if (_kont_Sale_Line.VareForbrugFinansNr != "") _newRow["VareForbrugFinansNr"] = _kont_Sale_Line.VareForbrugFinansNr;
                                        else _newRow["VareForbrugFinansNr"] = _varefork_finans;

                                        if (_kont_Sale_Line.LagerFinansNr != "") _newRow["LagerFinansNr"] = _kont_Sale_Line.LagerFinansNr;
                                        else _newRow["LagerFinansNr"] = _lager_finans;
                                    }
                                    else
                                    {
                                        // No range matched, so the three accounts are empty
                                        // strings.
                                        _newRow["VareSalgsFinansNr"] = _varesalg_finans;
                                        _newRow["VareForbrugFinansNr"] = _varefork_finans; ;
                                        _newRow["LagerFinansNr"] = _lager_finans;
                                    }
                                }
                            }
                            catch
                            {
                                // A failure anywhere in the mapping also leaves the three accounts
                                // empty.
                                _newRow["VareSalgsFinansNr"] = _varesalg_finans;
                                _newRow["VareForbrugFinansNr"] = _varefork_finans; ;
                                _newRow["LagerFinansNr"] = _lager_finans;
                            }

                            #endregion

                            // Both quantity columns take the parsed quantity, so an unparsable
                            // source quantity is stored as 0.
                            _newRow["Antal"] = _antal;
                            _newRow["LevAntal"] = _antal;
                            // The source total is copied without being recalculated, even when the
                            // parsed price or quantity is 0.
                            _newRow["Ialt"] = _dtLinesFromModule.Rows[_from_lines_mod]["Ialt"];

                            _newRow["RabatPct"] = _dtLinesFromModule.Rows[_from_lines_mod]["RabatPct"];
                            _newRow["Pris"] = _dtLinesFromModule.Rows[_from_lines_mod]["Pris"];

                            // Rate and VAT come from the source row. The foreign-currency branch
                            // below overwrites MomsPct but leaves Moms as copied.
                            _newRow["MomsPct"] = _dtLinesFromModule.Rows[_from_lines_mod]["MomsPct"];
                            _newRow["Moms"] = _dtLinesFromModule.Rows[_from_lines_mod]["Moms"];

                            // Cleared for each line so that amounts from the previous module line
                            // cannot carry over.
                            _moms = 0.00M;
                            _moms_rv = 0.00M;
                            _std_valuta_rv = 0.00M;

                            // In home currency, the home-currency total and VAT are copied from
                            // the source row as they stand. Only the price comes from the parsed
                            // value, so an unparsable Pris is stored as 0 here.
                            if (_valuta == GlobalVar.ActiveStdValuta)
                            {
                                // In home currency no conversion is needed, so IaltRV and MomsRV
                                // equal the source Ialt and Moms.
                                _newRow["IaltRV"] = _dtLinesFromModule.Rows[_from_lines_mod]["Ialt"];
                                _newRow["PrisRV"] = _pris;
                                _newRow["MomsRV"] = _dtLinesFromModule.Rows[_from_lines_mod]["Moms"];
                            }
                            else if (_valuta != GlobalVar.ActiveStdValuta)
                            {
                                // Converts the unit price to home currency and rounds it to 2
                                // decimals before it is multiplied by the quantity. For example,
                                // price 50 and rate 745, whose factor is 7.45, give 50 × 7.45 = 372.50.
                                _std_valuta_rv = Math.Round(((_pris * (_enhed_faktor * 100)) / 100), 2, MidpointRounding.AwayFromZero);

                                // The rounded home-currency unit price is stored as PrisRV before
                                // it is used in the total.
                                _newRow["PrisRV"] = _std_valuta_rv;

                                // _moms_rv is the home-currency line total before VAT, built from
                                // the rounded unit price. For example, 2 × 372.50 = 745.00, and a
                                // 10% discount gives 670.50.
                                _moms = _antal * _pris;
                                // The total is built from the rounded unit price, not from the
                                // unrounded price times the factor.
                                _moms_rv = _antal * _std_valuta_rv;

                                // Rate and home-currency VAT start at 0, and only VAT codes 0 and
                                // 1 replace them below.
                                _newRow["MomsPct"] = 0.00M;
                                _newRow["MomsRV"] = 0.00M;

                                if (_rabat > 0.00M)
                                {
                                    _moms_rv = _moms_rv - ((_moms_rv / new decimal(100)) * _rabat);
                                }
                                // For example, 670.50 stays 670.50; a total of 100.005 would round
                                // to 100.01.
                                _newRow["IaltRV"] = Math.Round(_moms_rv, 2, MidpointRounding.AwayFromZero);

                                // Foreign-currency VAT in home currency follows the line's VAT
                                // code. Code 0 adds VAT on top: 670.50 × 25% = 167.625, which
                                // rounds to 167.63. Code 1 extracts VAT from an inclusive total.
                                // Code 2, or any other code, leaves the 0 rate and amount set
                                // above. Moms in foreign currency is copied from the source row
                                // unchanged.
                                if (_classicVareMomsKode == 0)
                                {
                                    // The line's own rate from the source row is used, not the
                                    // header rate.
                                    _newRow["MomsPct"] = _Pct;

                                    decimal _CalcMomsAmt_rv = _moms_rv * (_Pct / 100);
                                    _newRow["MomsRV"] = Math.Round(_CalcMomsAmt_rv, 2, MidpointRounding.AwayFromZero);

                                }
                                else if (_classicVareMomsKode == 1)
                                {
                                    _newRow["MomsPct"] = _Pct;

                                    // For example, an inclusive total of 670.50 at 25% gives
                                    // 670.50 − 536.40 = 134.10.
                                    decimal _CalcMomsAmt_rv = _moms_rv - (_moms_rv / (1.00M + _Pct / 100));
                                    _newRow["MomsRV"] = Math.Round(_CalcMomsAmt_rv, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (_classicVareMomsKode == 2)
                                {
                                    // Code 2 keeps rate and home-currency VAT at 0.
                                    _newRow["MomsPct"] = 0.00M;
                                    _newRow["MomsRV"] = 0.00M;
                                }
                            }

                            // The source date is kept when it parses and is not before 1753-01-01,
                            // the lowest SQL Server datetime. A failed parse gives
                            // DateTime.MinValue, so today is used.
                            if (delivery_date == DateTime.MinValue)
                            {
                                // The raw source value is read first, because it may be DBNull or
                                // text.
                                object Leveringsdato_temp = _dtLinesFromModule.Rows[_from_lines_mod]["LeveringsDato"];
                                DateTime Leveringsdato_outer;
                                // Convert.ToString turns DBNull into an empty string, and that
                                // fails to parse.
                                DateTime.TryParse(Convert.ToString(Leveringsdato_temp), out Leveringsdato_outer);
                                // For example, a source date of 1700-05-01 parses but is before
                                // the limit, so today's date is stored.
                                _newRow["LeveringsDato"] = Leveringsdato_outer >= new DateTime(1753, 1, 1) ? Leveringsdato_outer : DateTime.Now.Date;
                            }
                            else _newRow["LeveringsDato"] = delivery_date;


                            // Weight, storage and transport data are copied from the source row as
                            // they stand, so their values go on to the stock movement below.
                            _newRow["VægtPrEnhed"] = _dtLinesFromModule.Rows[_from_lines_mod]["VægtPrEnhed"];
                            _newRow["LagerKode"] = _dtLinesFromModule.Rows[_from_lines_mod]["LagerKode"];
                            _newRow["Lokation"] = _dtLinesFromModule.Rows[_from_lines_mod]["Lokation"];
                            _newRow["TransaktionsArt"] = _dtLinesFromModule.Rows[_from_lines_mod]["TransaktionsArt"];
                            // The column lookup falls back to a case-insensitive match when no
                            // exact name exists.
                            _newRow["TransportMåde"] = _dtLinesFromModule.Rows[_from_lines_mod]["TransPortMåde"];
                            _newRow["Lager"] = _dtLinesFromModule.Rows[_from_lines_mod]["Lager"];
                            _newRow["BatchNr"] = _dtLinesFromModule.Rows[_from_lines_mod]["BatchNr"];
                            _newRow["SnBnKode"] = _dtLinesFromModule.Rows[_from_lines_mod]["SnBnKode"];
                            _newRow["IntrastatLøbeNr"] = _dtLinesFromModule.Rows[_from_lines_mod]["IntrastatLøbeNr"];

                            _newRow["EkspNr"] = _dtLinesFromModule.Rows[_from_lines_mod]["EkspNr"];
                            _newRow["StrTab"] = _dtLinesFromModule.Rows[_from_lines_mod]["StrTab"];
                            _newRow["StrKod"] = _dtLinesFromModule.Rows[_from_lines_mod]["StrKod"];
                            _newRow["Varetype"] = _dtLinesFromModule.Rows[_from_lines_mod]["Varetype"];
                            _newRow["HovedVareNr"] = _dtLinesFromModule.Rows[_from_lines_mod]["HovedVareNr"];
                            // Order, rest, invoiced and packing-slip quantities start at 0 on
                            // every module row.
                            _newRow["OrdreAntal"] = 0.00M;
                            _newRow["RestAntal"] = 0.00M;
                            // InColli is DBNull on module rows, while typed item rows store false.
                            _newRow["InColli"] = DBNull.Value;
                            _newRow["FakAntal"] = 0.00M;
                            _newRow["FlgseddelAntal"] = 0.00M;
                            _newRow["LevAntal_tmp"] = 0.00M;
                            _newRow["FakHvd_id"] = _Hvd_id;

                            decimal _avance_amt_module = 0.00M;
                            // A blank or unparsable margin is stored as 0.
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["avance"].ToString(), out _avance_amt_module);
                            _newRow["Avance"] = _avance_amt_module;

                            decimal dec_list_price_module = 0.00M;
                            decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["list_price"].ToString(), out dec_list_price_module);
                            _newRow["list_price"] = (dec_list_price_module);

                            // Dimension text is carried over only from this origin, which is a
                            // different enum member from AbonnementOrdre.
                            if (_createdFrom == FakturaCreatedFrom.AbonnementsOrdre) _newRow["Dim"] = _dtLinesFromModule.Rows[_from_lines_mod]["Dim"].ToString();
                            else _newRow["Dim"] = "";

                            // The note is copied as the raw object, so DBNull stays DBNull.
                            _newRow["note"] = _dtLinesFromModule.Rows[_from_lines_mod]["note"];


                            // Tags the line with its origin and appends the tag to any existing
                            // came_from. For example, "WEB" from the customer order system becomes
                            // "WEB|SO", and an empty source gives just "SO". Other origins give an
                            // empty tag.
                            string _program_name = "";
                            // Each known origin gives a short tag: AO, MK, ABO or SO.
                            if (_createdFrom == FakturaCreatedFrom.AbonnementOrdre) _program_name = "AO";
                            else if (_createdFrom == FakturaCreatedFrom.MobileKasse) _program_name = "MK";
                            else if (_createdFrom == FakturaCreatedFrom.AbonnementsOrdre) _program_name = "ABO";
                            else if (_createdFrom == FakturaCreatedFrom.KundeOrdresystem) _program_name = "SO";
                            

                            // Convert.ToString turns DBNull into an empty string, so a DBNull
                            // source also gets just the tag.
                            if (string.IsNullOrEmpty(Convert.ToString(_dtLinesFromModule.Rows[_from_lines_mod]["came_from"]))) _newRow["came_from"] = _program_name;
                            else _newRow["came_from"] = _dtLinesFromModule.Rows[_from_lines_mod]["came_from"] + "|" + _program_name;


                            // Creation and modification stamps take the current time and the
                            // current user.
                            _newRow["c_date"] = DateTime.Now;
                            _newRow["c_by"] = GlobalVar._CurrentUserId;
                            _newRow["m_date"] = DateTime.Now;
                            _newRow["m_by"] = GlobalVar._CurrentUserId;

                            // These start at 0 and stay 0 unless the line comes from the mobile
                            // till.
                            decimal AfgiftPrEnhed = 0.00M;
                            decimal AfgiftPrEnhedRV = 0.00M;
                            decimal AfgiftPrLine = 0.00M;
                            decimal AfgiftPrLineRV = 0.00M;

                            // Per-unit and per-line tax amounts and the time entry are carried
                            // over only from the mobile till. Every other origin stores 0 for
                            // them.
                            if (_createdFrom == FakturaCreatedFrom.MobileKasse)
                            {
                                // A blank or unparsable tax amount from the mobile till is stored
                                // as 0.
                                decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["AfgiftPrEnhed"].ToString(), out AfgiftPrEnhed);
                                decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["AfgiftPrEnhedRV"].ToString(), out AfgiftPrEnhedRV);
                                decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["AfgiftPrLine"].ToString(), out AfgiftPrLine);
                                decimal.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["AfgiftPrLineRV"].ToString(), out AfgiftPrLineRV);


                                _newRow["AfgiftPrEnhed"] = AfgiftPrEnhed;
                                _newRow["AfgiftPrEnhedRV"] = AfgiftPrEnhedRV;
                                _newRow["AfgiftPrLine"] = AfgiftPrLine;
                                _newRow["AfgiftPrLineRV"] = AfgiftPrLineRV;

                                _newRow["line_type_more"] = 0;
                                int _time_entry_id_mod = 0;
                                int.TryParse(_dtLinesFromModule.Rows[_from_lines_mod]["time_entry_id"].ToString(), out _time_entry_id_mod);
                                _newRow["time_entry_id"] = _time_entry_id_mod;
                            }
                            else
                            {
                                // Every origin other than the mobile till stores 0 for all four
                                // tax amounts and for time_entry_id.
                                _newRow["AfgiftPrEnhed"] = AfgiftPrEnhed;
                                _newRow["AfgiftPrEnhedRV"] = AfgiftPrEnhedRV;
                                _newRow["AfgiftPrLine"] = AfgiftPrLine;
                                _newRow["AfgiftPrLineRV"] = AfgiftPrLineRV;

                                _newRow["line_type_more"] = 0;
                                _newRow["time_entry_id"] = 0;
                            }

                            // Added and accepted before the stock movement, so the row the
                            // inventory call receives is already in the table.
                            _dtFakLin_Tmp.Rows.Add(_newRow);
                            _dtFakLin_Tmp.AcceptChanges();

                            // Keeps the row's index so the write-back below reaches the same row.
                            int _fakture_MK_postering_id = _dtFakLin_Tmp.Rows.Count - 1;
                            bool _from_prepost = true;
                            long transaction_id = 0;
                            // Only lines whose LinieType parses to an item line record a stock
                            // movement. A type that does not parse falls back to 0 and records
                            // none.
                            if (line_type == FakturaLineTypes.Vare)
                            {
                                transaction_id = 0;
                                // The row object itself is passed, along with the header's bottom
                                // discount and customer, on this method's adapter and connection.
                                if (InventoryFunctions.inven_transactions_from_order_lines(_newRow, _from_prepost, omregn_deciamler_decide_qty
                                    , _hqv_bund_rabat_pct, ref transaction_id, _deb_nr, _deb_name, 0, 0, _db.da, _db.cn))
                                {
                                    // The result of the stock movement is not acted on; the line
                                    // is saved either way.
                                    ;
                                }
                            }

                            // Groups the write-back of audit fields and the inventory transaction
                            // id into a single edit of the saved row.
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id].BeginEdit();

                            // Modification stamps are refreshed after the stock movement.
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id]["m_date"] = DateTime.Now;
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id]["m_by"] = GlobalVar._CurrentUserId;
                            // Stores the inventory transaction id, or 0 when the line moved no
                            // stock or the call left it unchanged.
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id]["identification_id"] = transaction_id;
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id]["line_action"] = (int)0;

                            // EndEdit commits the four values to the row, and the AcceptChanges
                            // after it leaves the row unchanged before the insert.
                            _dtFakLin_Tmp.Rows[_fakture_MK_postering_id].EndEdit();
                            _dtFakLin_Tmp.AcceptChanges();

                            // The counter moves on after the row has taken its number, ready for
                            // the next module line.
                            _linieNr += 1;

                            // Saves only the last row, which is this module row with its inventory
                            // id.
                            if (_sqlType == SqlConnectTranactionsType.SqlDataAdapter)
                            {
                                int _ret = DbFunctionsAll.DoInsert(_dtFakLin_Tmp
                                    , _dtFakLin_Tmp.Rows.Count - 1, 1, true);
                            }
                            else if (_sqlType == SqlConnectTranactionsType.Transaction)
                            {
                                int _ret = DbFunctionsAll.DoInsertTA(_dtFakLin_Tmp
                                    , _dtFakLin_Tmp.Rows.Count - 1, 1, true
                                    , GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }

                        }

                        // Success is reported only after every module line was built and inserted.
                        _okCreate = true;
                    }
                    catch (Exception _e)
                    {
                        // The exception is logged. Rows inserted before it stay inserted and are
                        // still in the returned table.
                        _okCreate = false;
                        // The log entry names the module loop as its place, so it can be told
                        // apart from the entries written in the typed item and account lines.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateInvoiceLines_FAKLIN_TMP_From (#Loop _dtLinesFromModule)", _e, "");
                    }
                }

                // The table is returned even on failure, so _okCreate is the only sign of success.
                return _dtFakLin_Tmp;
            }
        }

        #endregion
    }
}
