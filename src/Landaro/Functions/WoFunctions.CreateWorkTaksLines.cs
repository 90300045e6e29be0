/*
 * Turns a work order's incoming line rows into rows of its temporary line table, saves each new
 * row, books stock for product lines and recalculates profit. CreateWorkTaksLines reads the lines
 * the header already has and continues their numbering. For each input row it builds either a text
 * line or a product line, with price, discount, VAT and currency-converted amounts. Each new row
 * is appended to that same DataTable and inserted either directly or through the global
 * transaction, and after each input row the newest saved line is passed to LineCalcProfit_WO2019.
 * CreateArbejdsOrdreLinje hands line creation to an instance method and then reruns profit over
 * every line of the order. Errors caught inside both methods' main try blocks come back as a false
 * result.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using ToolLib;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using SplashScreen;
using Microsoft.Exchange.WebServices.Data;
using Landaro.Utilities;
using System.Transactions;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        #region ;-) WORK ORDERS
        /// <summary>
        /// Returns true only when the existing lines could be read and every input row was handled
        /// without an exception, and, when _withHeadUpdate is set, the header recalculation also
        /// succeeded. Row 0 of _dtWorkHvd supplies every header value and is read outside any try,
        /// so the header table must have at least one row. Each row of _dtLines produces at most
        /// one new line, and conn supplies the adapter and connection for the lookups.
        /// </summary>
        public static bool CreateWorkTaksLines(DataTable _dtWorkHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _withHeadUpdate, Landaro.DAL.db_conn conn)
        {
            // Loads the work order and sales settings for the active company and user before any
            // line is built. sales_settings.cal_avance_from, read further down, decides how Avance
            // is recalculated.
            Landaro.Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            Landaro.Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            Object _com = _dtWorkHvd.Rows[0]["company"];
            // A missing or unparsable company leaves _company at 0, and new rows then take
            // GlobalVar.ActiveId as their Company.
            Int32.TryParse(Convert.ToString(_com), out Int32 _company);

            bool _result = false;
            string _bfinans = "";
            string _invoice_text = "";
            string _varenr = "";
            decimal _qyt = 0.00M;
            decimal _price = 0.00M;
            decimal _rabatpct = 0.00M;
            decimal _cost = 0.00M;
            DateTime _line_date = DateTime.Today;

            FakturaLineTypes _price_pr_type = FakturaLineTypes.empty;
            Int32 _next_line_number = 0;

            DataTable _dt_ol_copy_to_tmp = new DataTable();

            order_processing _label_type = order_processing.order_reservation;
            decimal _BundRabatPct = 0.00M;
            // The header's bundle discount is used only as an argument to the stock transaction
            // call for product lines.
            Decimal.TryParse(_dtWorkHvd.Rows[0]["BundRabatPct"].ToString(), out _BundRabatPct);
            string _FakKundeNr = _dtWorkHvd.Rows[0]["FakKundeNr"].ToString();
            string _FakKundeNavn = _dtWorkHvd.Rows[0]["FakKundeNavn"].ToString();
            string _fakVarekode = _dtWorkHvd.Rows[0]["Valuta"].ToString();

            decimal _kurs = 0;

            // Kurs is applied per 100 units: product line Pris, Ialt and Moms are divided by
            // Kurs/100, while the RV columns keep the unconverted amounts. For example, Kurs 745
            // and price 100 give Pris 100 / 7.45 ≈ 13.42.
            decimal.TryParse(Convert.ToString(_dtWorkHvd.Rows[0]["Kurs"]), out _kurs);

            int wo_head_id = 0;
            int.TryParse(_dtWorkHvd.Rows[0]["id"].ToString(), out wo_head_id);

            // This LINQ context opens its own connection from GlobalVar.ConnectionString, separate
            // from conn. It reads the detail record once and, after each input row, the newest
            // temporary line for the profit step.
            System.Data.Linq.DataContext _dc = new System.Data.Linq.DataContext(GlobalVar.ConnectionString);
            // Matched on Id == wo_head_id and may be null when no record exists. The same object
            // is passed unchanged to every LineCalcProfit_WO2019 call in the loop.
            Landaro.Utilities.Data_class.WO.Work_order_tmp_detail _workDetailDr = _dc.GetTable<Landaro.Utilities.Data_class.WO.Work_order_tmp_detail>().Where(wo => wo.Id == wo_head_id).FirstOrDefault();

            

            try
            {
                // The new rows are added to this table, so its schema decides which columns can be
                // written below, and each insert works on its last row.
                _dt_ol_copy_to_tmp = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(wo_head_id, conn.da);

                _next_line_number = 0;
                if (_dt_ol_copy_to_tmp.Rows.Count > 0)
                {
                    Int32 lastLinieNr = 0;
                    // Numbering continues from the LinieNr of the last row in table order, not the
                    // largest value. If the last row has LinieNr 4, the first new line gets 5; an
                    // empty table starts at 0.
                    Int32.TryParse(_dt_ol_copy_to_tmp.Rows[_dt_ol_copy_to_tmp.Rows.Count - 1]["LinieNr"].ToString(), out lastLinieNr);
                    _next_line_number = lastLinieNr + 1;
                }
                else
                {
                    _next_line_number = 0;
                }

                _result = true;
            }
            catch
            {
                // If the existing lines cannot be loaded, no line is created and the method
                // returns false.
                _result = false;
            }

            if (_result)
            {
                try
                {
                    foreach (DataRow _dr in _dtLines.Rows)
                    {
                        int _lt_type = 0;
                        // A null or unparsable LineType gives 0, which is handled by the text line
                        // branch.
                        if (_dr["LineType"] != DBNull.Value)
                            int.TryParse(_dr["LineType"].ToString(), out _lt_type);
                        else
                            _lt_type = 0;

                        _price_pr_type = FakturaLineTypes.empty;
                        // The cast has no range check. A type that matches neither case creates no
                        // row, but the profit step after the switch still runs for it.
                        _price_pr_type = (FakturaLineTypes)_lt_type;
                        _varenr = _dr["VareNr"].ToString();
                        _invoice_text = _dr["Tekst"].ToString();
                        // TryParse sets its out value to 0 on failure, so bad Antal, Pris,
                        // RabatPct or KostPris values become 0 for this row.
                        Decimal.TryParse(_dr["Antal"].ToString(), out _qyt);
                        Decimal.TryParse(_dr["Pris"].ToString(), out _price);
                        Decimal.TryParse(_dr["RabatPct"].ToString(), out _rabatpct);
                        Decimal.TryParse(_dr["KostPris"].ToString(), out _cost);

                        try
                        {
                            // Convert.ToDateTime throws on an empty or invalid string, so a null
                            // or bad LineDate falls back to today.
                            _line_date = Convert.ToDateTime(_dr["LineDate"].ToString());
                        }
                        catch
                        {
                            _line_date = DateTime.Today;
                        }

                        switch (_price_pr_type)
                        {
                            case FakturaLineTypes.empty:
                                // A text line takes only the text, note and origin from the input.
                                // Quantity and delivered quantity are fixed at 1, every amount is
                                // 0 and the account and VAT fields are null.
                                DataRow _tmpDrLine0 = _dt_ol_copy_to_tmp.NewRow();
                                if (_company == 0)
                                    _tmpDrLine0["Company"] = GlobalVar.ActiveId;
                                else
                                    _tmpDrLine0["Company"] = _company;
                                _tmpDrLine0["BilagsType"] = _bilagstype;
                                _tmpDrLine0["BilagsNr"] = _bilagsNr;
                                _tmpDrLine0["LinieNr"] = _next_line_number;
                                _tmpDrLine0["LinieType"] = 0;
                                _tmpDrLine0["VareNr"] = "";
                                _tmpDrLine0["Betegnelse"] = _invoice_text;
                                _tmpDrLine0["Antal"] = 1.00M;
                                _tmpDrLine0["Pris"] = 0.00M;
                                _tmpDrLine0["Enhed"] = "";
                                _tmpDrLine0["RabatPct"] = 0.00M;
                                _tmpDrLine0["Ialt"] = 0.00M;
                                _tmpDrLine0["VareMomsKode"] = DBNull.Value;
                                _tmpDrLine0["VareGruppe"] = DBNull.Value;
                                _tmpDrLine0["VareKøbsPris"] = 0.00M;
                                _tmpDrLine0["VareSalgsFinansNr"] = DBNull.Value;
                                _tmpDrLine0["VareForbrugFinansNr"] = DBNull.Value;
                                _tmpDrLine0["LagerFinansNr"] = DBNull.Value;
                                _tmpDrLine0["LeveringsDato"] = DateTime.Now.Date;
                                _tmpDrLine0["VægtPrEnhed"] = 0.00M;
                                _tmpDrLine0["LagerKode"] = DBNull.Value;
                                _tmpDrLine0["Lokation"] = DBNull.Value;
                                _tmpDrLine0["IntrastatLøbeNr"] = 0.00M;
                                _tmpDrLine0["TransaktionsArt"] = "F";
                                _tmpDrLine0["TransportMåde"] = DBNull.Value;
                                _tmpDrLine0["Lager"] = "";
                                _tmpDrLine0["BatchNr"] = 0;
                                _tmpDrLine0["SnBnKode"] = 0;
                                _tmpDrLine0["MomsPct"] = DBNull.Value;
                                _tmpDrLine0["Moms"] = DBNull.Value;
                                _tmpDrLine0["AfgiftPrEnhed"] = 0.00M;
                                _tmpDrLine0["EkspNr"] = "";
                                _tmpDrLine0["StrTab"] = 0;
                                _tmpDrLine0["StrKod"] = 0;
                                _tmpDrLine0["Varetype"] = 0;
                                _tmpDrLine0["HovedVareNr"] = "";
                                _tmpDrLine0["OrdreAntal"] = 0.00M;
                                _tmpDrLine0["LevAntal"] = 1.00M;
                                _tmpDrLine0["RestAntal"] = 0.00M;
                                _tmpDrLine0["InColli"] = DBNull.Value;
                                _tmpDrLine0["note"] = _dr["note"].ToString();
                                // The active company id is appended in parentheses to the origin,
                                // so "WO" with active id 3 is stored as "WO(3)".
                                _tmpDrLine0["came_from"] = _dr["came_from"].ToString() + "(" + GlobalVar.ActiveId + ")";
                                _tmpDrLine0["c_date"] = DateTime.Now;
                                _tmpDrLine0["c_by"] = GlobalVar._CurrentUserId;
                                _tmpDrLine0["m_date"] = DateTime.Now;
                                _tmpDrLine0["m_by"] = GlobalVar._CurrentUserId;
                                _tmpDrLine0["is_sendt_to_invoice"] = false;

                                _tmpDrLine0["AfgiftPrEnhedRV"] = 0.00;
                                _tmpDrLine0["AfgiftPrLine"] = 0.00;
                                _tmpDrLine0["AfgiftPrLineRV"] = 0.00;

                                _tmpDrLine0["wo_head_id"] = wo_head_id;
                                _tmpDrLine0["PrisRV"] = 0;
                                _tmpDrLine0["IaltRV"] = 0;
                                _tmpDrLine0["MomsRV"] = 0;
                                _tmpDrLine0["NetWeight"] = 0;
                                _tmpDrLine0["GrossWeight"] = 0;
                                _dt_ol_copy_to_tmp.Rows.Add(_tmpDrLine0);
                                // AcceptChanges marks the row Unchanged, so saving does not rely
                                // on row state. The row is written by the explicit insert below,
                                // which takes the last row index.
                                _dt_ol_copy_to_tmp.AcceptChanges();

                                // Old inserts directly, and NewNewAndInsertNotSql inserts through
                                // the global tracking connection and transaction. Any other
                                // _sqlType value adds the row only to the in-memory table.
                                if (_sqlType == SqlConnectTranactionsType.Old)
                                    DbFunctionsAll.DoInsert(_dt_ol_copy_to_tmp, _dt_ol_copy_to_tmp.Rows.Count - 1, 1, true);
                                else if (_sqlType == SqlConnectTranactionsType.NewNewAndInsertNotSql)
                                    DbFunctionsAll.DoInsertTA(_dt_ol_copy_to_tmp, _dt_ol_copy_to_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                // The number advances only after a row is built, so new lines get
                                // consecutive numbers.
                                _next_line_number += 1;

                                break;
                            case FakturaLineTypes.VareNr:
                                DataTable _dtProd = new DataTable();
                                // Rows[0] of this result is read without a check, so an unknown
                                // product number throws and the outer catch ends the whole loop
                                // with false.
                                _dtProd = Landaro.DAL.db_products_func.get_product_by_no(_varenr, true, _company, conn.da, conn.cn);

                                DataTable _dtPrKDELV = new DataTable();
                                // Sales posting accounts are looked up by company, product group
                                // and the invoicing customer's group. They fill the three FinansNr
                                // columns below.
                                _dtPrKDELV = Landaro.DAL.DBSalgskonteringFunc.GetSalgskonteringskonti(_company, Convert.ToInt32(_dtProd.Rows[0]["Gruppe"]), Convert.ToInt32(_dtWorkHvd.Rows[0]["FakKundeGruppe"]));
                                // The standard price for the customer's price code and VAT
                                // percent. It replaces an input price of 0 and decides whether
                                // customer-specific pricing is applied.
                                decimal _pris_pr_vare = InventoryFunctions.GetPrisVare(_dtProd, _dtWorkHvd.Rows[0]["DebPrisKode"].ToString(), _dtWorkHvd.Rows[0]["MomsPct"].ToString());

                                DataRow _tmpDrLine1 = _dt_ol_copy_to_tmp.NewRow();
                                if (_company == 0)
                                    _tmpDrLine1["Company"] = GlobalVar.ActiveId;
                                else
                                    _tmpDrLine1["Company"] = _company;
                                _tmpDrLine1["BilagsType"] = _bilagstype;
                                _tmpDrLine1["BilagsNr"] = _bilagsNr;
                                _tmpDrLine1["LinieNr"] = _next_line_number;
                                _tmpDrLine1["LinieType"] = 1;
                                _tmpDrLine1["VareNr"] = _varenr;
                                // Input text wins, and an empty text falls back to the product
                                // name.
                                _tmpDrLine1["Betegnelse"] = _invoice_text != "" ? _invoice_text : (string)_dtProd.Rows[0]["Navn"];
                                _tmpDrLine1["Antal"] = _qyt;
                                _tmpDrLine1["Enhed"] = _dtProd.Rows[0]["Enhedsalg"].ToString() != "" ? _dtProd.Rows[0]["Enhedsalg"].ToString() : "";
                                _tmpDrLine1["RabatPct"] = _rabatpct;
                                _tmpDrLine1["Ialt"] = 0.00M;

                                // A null sales VAT code is stored as 0 here. The VAT calculation
                                // further down reads the product column again itself.
                                _tmpDrLine1["VareMomsKode"] = _dtProd.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)_dtProd.Rows[0]["Salgsmomskode"] : 0;
                                _tmpDrLine1["VareGruppe"] = _dtProd.Rows[0]["Gruppe"] != DBNull.Value ? (int)_dtProd.Rows[0]["Gruppe"] : 0;
                                try
                                {
                                    // Each account is copied from the posting lookup, and an empty
                                    // value is replaced by _bfinans. When the lookup returns no
                                    // row, the three columns are left unset.
                                    if (_dtPrKDELV.Rows.Count > 0)
                                    {
                                        _tmpDrLine1["VareSalgsFinansNr"] = _dtPrKDELV.Rows[0]["VareSalgFinansNr"];
                                        _tmpDrLine1["VareForbrugFinansNr"] = _dtPrKDELV.Rows[0]["VareForbrugFinansNr"];
                                        _tmpDrLine1["LagerFinansNr"] = _dtPrKDELV.Rows[0]["LagerFinansNr"];

                                        if (Convert.ToString(_dtPrKDELV.Rows[0]["VareSalgFinansNr"]) == "")
                                        {
                                            _tmpDrLine1["VareSalgsFinansNr"] = _bfinans;
                                        }
                                        if (Convert.ToString(_dtPrKDELV.Rows[0]["VareForbrugFinansNr"]) == "")
                                        {
                                            _tmpDrLine1["VareForbrugFinansNr"] = _bfinans;
                                        }
                                        if (Convert.ToString(_dtPrKDELV.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            _tmpDrLine1["LagerFinansNr"] = _bfinans;
                                        }
                                    }
                                }
                                catch
                                {
                                    _tmpDrLine1["VareSalgsFinansNr"] = _bfinans;
                                    _tmpDrLine1["VareForbrugFinansNr"] = _bfinans;
                                    _tmpDrLine1["LagerFinansNr"] = _bfinans;
                                }

                                try
                                {
                                    // Fallback order for the delivery date: the line date, then
                                    // the header's LeveringsDato, then today.
                                    _tmpDrLine1["LeveringsDato"] = _line_date.Date;
                                }
                                catch
                                {
                                    try
                                    {
                                        _tmpDrLine1["LeveringsDato"] = DateTime.Parse(_dtWorkHvd.Rows[0]["LeveringsDato"].ToString()).Date;
                                    }
                                    catch
                                    {
                                        _tmpDrLine1["LeveringsDato"] = DateTime.Now.Date;
                                    }
                                }

                                int _lokation = -1;
                                if (_dtProd.Rows[0]["Lokation"] != DBNull.Value)
                                    int.TryParse(_dtProd.Rows[0]["Lokation"].ToString(), out _lokation);

                                // A missing location, a non-positive location or an unparsable one
                                // (which gives 0) is replaced by the default inventory location.
                                // It is stored as text only when positive, otherwise as an empty
                                // string.
                                if (_lokation <= 0)
                                    _lokation = inventory_settings.default_location;

                                decimal _VaegtPrEnhed = 0.00M;
                                if (_dtProd.Rows[0]["VaegtPrEnhed"] != DBNull.Value)
                                    decimal.TryParse(_dtProd.Rows[0]["VaegtPrEnhed"].ToString(), out _VaegtPrEnhed);
                                else
                                    _VaegtPrEnhed = 0.00M;

                                int _Lagerkode = 0;
                                if (_dtProd.Rows[0]["Lagerkode"] != DBNull.Value)
                                    int.TryParse(_dtProd.Rows[0]["Lagerkode"].ToString(), out _Lagerkode);
                                else
                                    _Lagerkode = 0;

                                _tmpDrLine1["VægtPrEnhed"] = _VaegtPrEnhed;
                                _tmpDrLine1["LagerKode"] = _Lagerkode;

                                _tmpDrLine1["Lokation"] = _lokation > 0 ? _lokation.ToString() : "";
                                _tmpDrLine1["TransaktionsArt"] = "F";
                                _tmpDrLine1["TransportMåde"] = _dtProd.Rows[0]["Transportmaade"] != DBNull.Value ? _dtProd.Rows[0]["Transportmaade"].ToString() : "";
                                _tmpDrLine1["Lager"] = "";
                                _tmpDrLine1["BatchNr"] = 0;
                                _tmpDrLine1["SnBnKode"] = 0;
                                _tmpDrLine1["IntrastatLøbeNr"] = 0;

                                decimal _list_price = 0;
                                // List price comes from the input row, or from the product's
                                // StdKostDiscount when the input is 0 or less. It is also the
                                // Avance base when sales settings use "list_price".
                                Decimal.TryParse(_dr["list_price"].ToString(), out _list_price);
                                if (_list_price <= 0)
                                    Decimal.TryParse(_dtProd.Rows[0]["StdKostDiscount"].ToString(), out _list_price);

                                _tmpDrLine1["list_price"] = _list_price;

                                try
                                {
                                    // Cost comes from the input KostPris, or from the product's
                                    // StdKost when it is 0 or less. The (decimal) cast throws if
                                    // the column holds another type, and the catch then sets cost
                                    // to 0.
                                    Decimal.TryParse(_dr["KostPris"].ToString(), out _cost);
                                    if (_cost <= 0.00M)
                                        _cost = _dtProd.Rows[0]["StdKost"] != DBNull.Value ? (decimal)_dtProd.Rows[0]["StdKost"] : 0.00M;
                                }
                                catch
                                {
                                    _cost = 0.00M;
                                }

                                _tmpDrLine1["VareKøbsPris"] = _cost;

                                decimal var_avance;
                                try
                                {
                                    Decimal.TryParse(_dr["Avance"].ToString(), out var_avance);

                                    // A price of 0 means the standard price is used. Customer
                                    // markup and price book adjustments run only when the
                                    // resulting price equals the standard price, so a manually
                                    // entered different price is kept as given.
                                    if (_price == 0.00M)
                                        _price = _pris_pr_vare;

                                    if (_pris_pr_vare == _price)
                                    {
                                        if (LicenseUtils.ModAvance)
                                        {
                                            // With the markup module licensed, GetFromAvance can
                                            // replace var_avance through ref, based on item,
                                            // customer, quantity and currency.
                                            ItemCustAvance.GetFromAvance(_varenr, _FakKundeNr, _qyt, _fakVarekode, ref var_avance, conn.cn, conn.da);
                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                MessageBox.Show("Efter avance = Procent:" + var_avance);
                                        }

                                        if (LicenseUtils.ModPriceBook)
                                        {
                                            decimal _outprice = 0.00M;
                                            decimal _outdiscountamount = 0.00M;
                                            decimal _outdiscountpct = 0.00M;

                                            // Order of the price book adjustments: the discount
                                            // amount is subtracted from a positive price, then a
                                            // nonzero book price replaces the price entirely, and
                                            // the book percent is used only when the input had no
                                            // discount. Example: price 100, amount 5, book price
                                            // 0, percent 10, input discount 0 gives price 95 and
                                            // discount 10.
                                            ItemCustDiscount.GetFromDiscount(_varenr, _FakKundeNr,
                                                                             _qyt, _fakVarekode,
                                                                             ref _outprice, ref _outdiscountamount, ref _outdiscountpct, conn.da);
                                            if (_outdiscountamount != 0.00M && _price > 0.00M)
                                                _price -= _outdiscountamount;

                                            if (_outprice != 0.00M)
                                                _price = _outprice;

                                            if (_rabatpct == 0.00M && _outdiscountpct != 0.00M)
                                                _rabatpct = _outdiscountpct;

                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                MessageBox.Show("Efterrabat = Pris:" + _outprice +
                                                                " Beløb:" + _outdiscountamount +
                                                                " Procent:" + _outdiscountpct);
                                        }
                                    }

                                    // Avance is recalculated only when the creditor and sales
                                    // settings differ, as (price / base − 1) × 100, with cost or
                                    // list price as the base. Price 125 on cost 100 gives 25. A
                                    // zero base, or a setting that is neither value, gives 0.
                                    if (creditor_settings.cal_avance_from != sales_settings.cal_avance_from)
                                    {
                                        decimal _advance_base = 0;
                                        if (sales_settings.cal_avance_from == "cost_price")
                                            _advance_base = _cost;
                                        else if (sales_settings.cal_avance_from == "list_price")
                                            _advance_base = _list_price;

                                        if (_advance_base != 0)
                                            var_avance = ((_price / _advance_base) - 1) * 100;
                                        else
                                            var_avance = 0;
                                    }

                                    _tmpDrLine1["Avance"] = var_avance;
                                }
                                catch (Exception _exAvance)
                                {
                                    // On failure the error is logged and the price is set to 0.
                                    // The line is still inserted, with zero Pris and Ialt and with
                                    // Avance left unset.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWorkTaksLines (#Avance)", _exAvance, "");
                                    _price = 0.00M;
                                }

                                _tmpDrLine1["RabatPct"] = _rabatpct;
                                try
                                {
                                    _tmpDrLine1["MomsPct"] = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                }
                                catch
                                {
                                    _tmpDrLine1["MomsPct"] = 0.00M;
                                }

                                // Line total is quantity × price, less the discount percent when
                                // it is positive, rounded to 2 decimals away from zero. For
                                // example, 3 × 49.99 = 149.97, and a 10% discount gives 134.973,
                                // which rounds to 134.97.
                                decimal rabPctThis = _rabatpct;
                                decimal p1 = 0;
                                decimal p2 = 0;
                                decimal _v = 0;
                                try
                                {
                                    if (_qyt.ToString() != "" && _price.ToString() != "")
                                    {
                                        try
                                        {
                                            if (rabPctThis.ToString() != "")
                                            {
                                                rabPctThis = Convert.ToDecimal(rabPctThis);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateWorkTaksLines (#Vare)", ex, "");
                                        }

                                        p1 = Convert.ToDecimal(_qyt.ToString());
                                        p2 = Convert.ToDecimal(_price.ToString());

                                        if (_rabatpct > 0)
                                        {
                                            _v = (p1 * p2) - ((p1 * p2) / 100) * rabPctThis;
                                        }
                                        else
                                        {
                                            _v = p1 * p2;
                                        }

                                        _v = System.Math.Round(_v, 2, MidpointRounding.AwayFromZero);
                                    }
                                }
                                catch
                                {
                                    _v = 0.00M;
                                }

                                decimal _moms = 0.00M;
                                decimal _basemoms = 0.00M;

                                // VAT depends on the product's sales VAT code. Code 0 adds VAT on
                                // top (134.97 at 25% gives 33.74). Code 1 treats the total as
                                // VAT-inclusive: total − total/(1 + pct/100), so 125 at 25% gives
                                // 25.00. Code 2, and any other code, leaves both values at 0.
                                if ((int)_dtProd.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    _moms = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                    decimal _m = Convert.ToDecimal(_v.ToString()) * Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString()) / 100;

                                    _basemoms = System.Math.Round(_m, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)_dtProd.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    _moms = Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString());
                                    decimal _m = Convert.ToDecimal(_v.ToString()) - (Convert.ToDecimal(_v.ToString()) / (1M + Convert.ToDecimal(_dtWorkHvd.Rows[0]["MomsPct"].ToString()) / 100));

                                    _basemoms = System.Math.Round(_m, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)_dtProd.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    _moms = 0.00M;
                                    _basemoms = 0.00M;
                                }

                                _tmpDrLine1["AfgiftPrEnhed"] = 0.00M;
                                _tmpDrLine1["EkspNr"] = "";
                                _tmpDrLine1["StrTab"] = 0;
                                _tmpDrLine1["StrKod"] = 0;

                                int _vareType = 0;
                                int.TryParse(_dtProd.Rows[0]["VareType"].ToString(), out _vareType);

                                _tmpDrLine1["Varetype"] = _vareType;

                                _tmpDrLine1["HovedVareNr"] = "";
                                _tmpDrLine1["OrdreAntal"] = 0.00M;
                                _tmpDrLine1["LevAntal"] = _qyt;
                                _tmpDrLine1["RestAntal"] = 0.00M;
                                _tmpDrLine1["InColli"] = DBNull.Value;
                                _tmpDrLine1["note"] = _dr["note"].ToString();
                                _tmpDrLine1["came_from"] = _dr["came_from"].ToString() + "(" + GlobalVar.ActiveId + ")";
                                _tmpDrLine1["c_date"] = DateTime.Now;
                                _tmpDrLine1["c_by"] = GlobalVar._CurrentUserId;
                                _tmpDrLine1["m_date"] = DateTime.Now;
                                _tmpDrLine1["m_by"] = GlobalVar._CurrentUserId;
                                _tmpDrLine1["is_sendt_to_invoice"] = false;

                                _tmpDrLine1["AfgiftPrEnhedRV"] = 0.00;
                                _tmpDrLine1["AfgiftPrLine"] = 0.00;
                                _tmpDrLine1["AfgiftPrLineRV"] = 0.00;

                                _tmpDrLine1["wo_head_id"] = wo_head_id;
                                _tmpDrLine1["Dim"] = _dr["Dim"];

                                // Replaces the header VAT percent written earlier with the
                                // code-dependent rate, so code 2 lines store 0.
                                _tmpDrLine1["MomsPct"] = _moms;

                                _tmpDrLine1["Pris"] = _price / (_kurs / 100);
                                _tmpDrLine1["Ialt"] = _v / (_kurs / 100);
                                _tmpDrLine1["Moms"] = _basemoms / (_kurs / 100);

                                _tmpDrLine1["PrisRV"] = _price;
                                _tmpDrLine1["IaltRV"] = _v;
                                _tmpDrLine1["MomsRV"] = _basemoms;
                                _tmpDrLine1["NetWeight"] = 0;
                                _tmpDrLine1["GrossWeight"] = 0;

                                _dt_ol_copy_to_tmp.Rows.Add(_tmpDrLine1);
                                _dt_ol_copy_to_tmp.AcceptChanges();

                                // The row index is kept so the stock transaction number can be
                                // written back to this row after the inventory call.
                                int _row_num = _dt_ol_copy_to_tmp.Rows.Count - 1;
                                bool _make_mp = true;
                                long _inven_make_number = 0;
                                if (_price_pr_type == FakturaLineTypes.VareNr)
                                {
                                    _inven_make_number = 0;

                                    // Books the stock transaction for the new line with the
                                    // reservation label type, the bundle discount and the
                                    // invoicing customer. The transaction number comes back
                                    // through ref and is stored as identification_id.
                                    InventoryFunctions.inven_transactions_from_order_lines(_company, _tmpDrLine1, _make_mp, _label_type, _BundRabatPct, ref _inven_make_number, _FakKundeNr, _FakKundeNavn, 2, 0, conn.da, conn.cn);
                                }

                                _dt_ol_copy_to_tmp.Rows[_row_num]["m_date"] = DateTime.Now;
                                _dt_ol_copy_to_tmp.Rows[_row_num]["m_by"] = GlobalVar._CurrentUserId;
                                _dt_ol_copy_to_tmp.Rows[_row_num]["identification_id"] = _inven_make_number;
                                _dt_ol_copy_to_tmp.Rows[_row_num]["line_action"] = 0;

                                // The row is marked Unchanged again before the explicit insert,
                                // which then includes identification_id and line_action.
                                _dt_ol_copy_to_tmp.AcceptChanges();

                                if (_sqlType == SqlConnectTranactionsType.Old)
                                    DbFunctionsAll.DoInsert(_dt_ol_copy_to_tmp, _dt_ol_copy_to_tmp.Rows.Count - 1, 1, true);
                                else if (_sqlType == SqlConnectTranactionsType.NewNewAndInsertNotSql)
                                    DbFunctionsAll.DoInsertTA(_dt_ol_copy_to_tmp, _dt_ol_copy_to_tmp.Rows.Count - 1, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                                _next_line_number += 1;

                                break;
                        }

                        // Runs after every input row, including rows that created no line. It
                        // takes the line with the highest Id for this header and recalculates its
                        // profit against the detail record read at the start.
                        Landaro.Utilities.Data_class.WO.Work_order_tmp_lines _workTopOneDr = _dc.GetTable<Landaro.Utilities.Data_class.WO.Work_order_tmp_lines>().Where(wo => wo.wo_head_id == wo_head_id).OrderByDescending(o => o.Id).FirstOrDefault();
                        LineCalcProfit_WO2019(_dc, _workDetailDr, _workTopOneDr, conn, true);
                    }

                    // Header totals are recalculated from the whole table, existing lines plus new
                    // ones, only when every step succeeded and the caller asked for it.
                    if (_result && _withHeadUpdate)
                        _result = CalculateAndUpdateWorkTask(_dtWorkHvd, _dt_ol_copy_to_tmp, _sqlType);
                }
                catch (Exception)
                {
                    // Any exception stops the remaining input rows. Lines processed before the
                    // failure are not removed here.
                    _result = false;
                }
            }

            // Disposes the LINQ context opened for the detail and profit lookups.
            _dc.Dispose();
            return _result;
        }

        
        
        
        /// <summary>
        /// Returns true when CreateArbejdsOrdreLinje_run returns at least one row. For orders that
        /// are not fixed-price, it then reruns profit for all lines of the header, using
        /// developer_settings.Setting05 to choose between the two profit routines.
        /// </summary>
        public static bool CreateArbejdsOrdreLinje(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, DataTable _dtLines, SqlConnectTranactionsType _sqlType, bool _fastPrisThis)
        {
            
            bool _result = false;

            DataTable _dtTFModel = new DataTable();


            // The instance exists only to call CreateArbejdsOrdreLinje_run and is disposed when
            // the using block ends.
            using (Landaro.Functions.WoFunctions functions = new Landaro.Functions.WoFunctions())
            {
                try
                {


                    _dtTFModel = functions.CreateArbejdsOrdreLinje_run(_dtFakHvd, _bilagstype, _bilagsNr, _dtLines, _sqlType, _fastPrisThis);

                    if (_dtTFModel.Rows.Count > 0)
                    {
                        _result = true;
                    }
                    else
                    {
                        _result = false;
                    }


                    // The profit pass is skipped for fixed-price orders and when the header table
                    // has no rows. The header id comes from row 0, and an unparsable id becomes 0.
                    if (!_fastPrisThis && _dtFakHvd.Rows.Count > 0)
                    {
                        int _wo_head_id = 0;
                        Int32.TryParse(Convert.ToString(_dtFakHvd.Rows[0]["id"]), out _wo_head_id);

                        bool _retValue = true;
                        if (Landaro.Parameters.developer_settings.Setting05)
                        {
                            // Both profit routines get null for their first two arguments and a
                            // new small wait form.
                            _retValue = LoopLinesCalcProfit(null, null, _wo_head_id, new CWaitFormSmall());
                        }
                        else
                            _retValue = LoopLinesCalcProfit_WO2019(null, null, _wo_head_id, new CWaitFormSmall());



                    }


                }
                catch (Exception _Ex)
                {
                    // Any exception here is logged and reported to the caller only as a false result.
                    string _strEx = _Ex.Message;
                    // The log tag is the current time with '/', spaces and ':' removed, so its
                    // exact text depends on the culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctions.cs CreateArbejdsOrdreLinje", _Ex, "");
                    _result = false;
                }
            }

            return _result;
        }

        #endregion
    }
}
