/*
 * Turns one work order line into a single stock transaction row in the given table and then
 * recalculates stock totals. It also computes an item's cost price, either as a rolling average
 * over recent stock receipts or as the stored standard cost. The overloads that take a header, a
 * line row and a status forward straight to the core method and drop those arguments. The core
 * method only acts when the table holds zero or one rows. With one row it rewrites or deletes the
 * existing transaction, and with none it may insert a new one. After any database write it
 * recalculates the stock totals for the affected item and location, and also for the previous item
 * and location when they changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.SystemUtilities;
using PrisanixDsTableAdapters;
using Landaro.Parameters;
using Infragistics.Win.UltraWinGrid;
using System.Transactions;
using Landaro.Utilities.EF;
using System.Data.Entity;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// WO_header, _line_row and _wo_status are not used here; only the line, the table, the
        /// identification id and the original item and location reach the core method.
        /// </summary>
        public static bool inven_transactions_from_order_lines_list(OPGHVD_TMP WO_header, OPGLIN_TMP WO_lines, DataTable _dt_inven_transact, Landaro.Utilities.order_processing _this_order_processing, DataRow _line_row, int _wo_status, ref long _identification_id, string _varenummer_original, int _location_id_original, SqlDataAdapter da, SqlConnection cn)
        {
            // The work order's line carries its own number, location and stock code; the header
            // and the order's status do not change the line's transaction.
            return inven_transactions_from_order_lines_list(WO_lines, _dt_inven_transact, _this_order_processing, ref _identification_id, _varenummer_original, _location_id_original, da, cn);
        }

        /// <summary>
        /// As above, for a line without its header.
        /// </summary>
        public static bool inven_transactions_from_order_lines_list(OPGLIN_TMP WO_lines, DataTable _dt_inven_transact, Landaro.Utilities.order_processing _this_order_processing, DataRow _line_row, int _wo_status, ref long _identification_id, string _varenummer_original, int _location_id_original, SqlDataAdapter da, SqlConnection cn)
        {
            // _line_row and _wo_status are ignored, so calling this has the same effect as calling
            // the core overload directly.
            return inven_transactions_from_order_lines_list(WO_lines, _dt_inven_transact, _this_order_processing, ref _identification_id, _varenummer_original, _location_id_original, da, cn);
        }

        /// <summary>
        /// Returns true when the table held zero or one rows, whether or not anything was saved,
        /// and false for two or more rows, in which case nothing is touched. _identification_id is
        /// in/out: it is kept on update, replaced by a fresh id on insert, and set to 0 whenever no
        /// transaction remains for the line.
        /// </summary>
        public static bool inven_transactions_from_order_lines_list(OPGLIN_TMP WO_lines, DataTable _dt_inven_transact, Landaro.Utilities.order_processing _this_order_processing, ref long _identification_id, string _varenummer_original, int _location_id_original, SqlDataAdapter da, SqlConnection cn)
        {
            bool _return_value = false;
            int _bilags_nr = 0;
            string _varenummer = "";
            decimal _antal = 0.00M, _kostpris = 0.00M;
            int _line_type = 0, _location_id = 0;
            decimal _sales_price = 0.00M, _sales_price_rv = 0.00M, _amount_total = 0.00M, _amount_total_rv = 0.00M, _moms = 0.00M, _moms_rv = 0.00M, _rabat_pct = 0.00M;
            Landaro.Utilities.Lagerkoder _varelagerkonto = Landaro.Utilities.Lagerkoder.Lagerfort;
            int _varelagerkonto_int = 0;
            string _dim = "", _ekspedient_init = "", _serialnr = "", _batchnr = "";

            // All values come from the line; header values such as currency, rate, discount and
            // customer are read later through WO_lines.WoHeaderTmp.
            _bilags_nr = WO_lines.BilagsNr;
            _varenummer = WO_lines.VareNr;
            _antal = WO_lines.Antal;
            _kostpris = WO_lines.VareKøbsPris;
            _line_type = 0; Int32.TryParse(Convert.ToString(WO_lines.LinieType), out _line_type);  // 0=Vare, 1=Situation, 2=Tekst/Beskrivelse
            // When parsing fails, TryParse sets the value to 0 rather than keeping -1, so the
            // check below treats both failure and non-positive numbers the same way.
            _location_id = -1;
            Int32.TryParse(WO_lines.Lokation, out _location_id);
            // An empty or unparsable location, or one of 0 or below, falls back to the configured
            // default location.
            if (!(_location_id > 0)) _location_id = inventory_settings.default_location;
            _sales_price = WO_lines.Pris;
            _sales_price_rv = WO_lines.Pris;
            _amount_total = WO_lines.Ialt;
            _amount_total_rv = WO_lines.Ialt;
            _moms = WO_lines.Moms;
            _moms_rv = WO_lines.Moms;
            _rabat_pct = WO_lines.RabatPct;
            _varelagerkonto = Landaro.Utilities.Lagerkoder.Lagerfort;
            // As with the location, a failed parse leaves 0 rather than -1, and that number is
            // then cast to the stock code enum as it stands.
            _varelagerkonto_int = -1;
            Int32.TryParse(Convert.ToString(WO_lines.LagerKode), out _varelagerkonto_int);
            _varelagerkonto = (Landaro.Utilities.Lagerkoder)_varelagerkonto_int;
            _dim = WO_lines.Dim;
            _ekspedient_init = WO_lines.EkspNr;
            _serialnr = WO_lines.serial_number;
            _batchnr = WO_lines.batch_number;
            // Zero or one rows means the table holds at most the existing transaction for this
            // line; any larger count skips all work and returns false.
            if (_dt_inven_transact.Rows.Count == 1)
            {
                bool _save = false;
                // Only lines with an item number whose stock code is Lagerfort or Delvis_på_lager
                // carry a stock transaction. Every other line drops through to the delete branch
                // below.
                if ((_varenummer != "") && ((_varelagerkonto == Landaro.Utilities.Lagerkoder.Lagerfort) || (_varelagerkonto == Landaro.Utilities.Lagerkoder.Delvis_på_lager)))
                {
                    // The posting text is the description of the order confirmation status. Only
                    // if that description is empty does it fall back to the description of the
                    // order processing value. Either way the annex number is appended, e.g. "...
                    // (B:1042)".
                    string _posting_text = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Ordrebekræftelse);
                    _dt_inven_transact.Rows[0]["Company"] = GlobalVar.ActiveId;
                    _dt_inven_transact.Rows[0]["trans_date"] = DateTime.Today;
                    _dt_inven_transact.Rows[0]["item_number"] = _varenummer;
                    if (_posting_text == "") _dt_inven_transact.Rows[0]["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + _bilags_nr.ToString() + ")";
                    else if (_posting_text != "") _dt_inven_transact.Rows[0]["posting_text"] = _posting_text + " (B:" + _bilags_nr.ToString() + ")";
                    _dt_inven_transact.Rows[0]["location_id"] = _location_id;
                    // Set from the sign of the quantity, as for a new row below.
                    _dt_inven_transact.Rows[0]["line_type"] = (_antal > 0.00M) ? 0 : 1;
                    _dt_inven_transact.Rows[0]["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.Ordrebekræftelse;
                    _dt_inven_transact.Rows[0]["annex_no"] = _bilags_nr;
                    // An empty header currency falls back to the company's standard currency.
                    _dt_inven_transact.Rows[0]["currency"] = WO_lines.WoHeaderTmp.Valuta != "" ? WO_lines.WoHeaderTmp.Valuta : GlobalVar.ActiveStdValuta;
                    // Exchange rates are held per 100 units, so 100 means the standard currency.
                    // CalcItemAverageCostPrice divides by 100 on the same basis.
                    _dt_inven_transact.Rows[0]["exchange_rate"] = WO_lines.WoHeaderTmp.Kurs > 0.00M ? WO_lines.WoHeaderTmp.Kurs : 100.00M;
                    // Amounts are stored with the opposite sign of the order line, since a sale
                    // draws stock out. For example, a line for 3 pieces totalling 150.00 with
                    // 30.00 VAT is stored as quantity -3, amount -150.00 and VAT -30.00.
                    _dt_inven_transact.Rows[0]["quantity"] = (_antal * -1.00M);
                    _dt_inven_transact.Rows[0]["dimension"] = _dim;
                    _dt_inven_transact.Rows[0]["serial_number"] = _serialnr;
                    _dt_inven_transact.Rows[0]["batch_number"] = _batchnr;
                    _dt_inven_transact.Rows[0]["closed"] = false;
                    _dt_inven_transact.Rows[0]["cost_price"] = _kostpris;
                    _dt_inven_transact.Rows[0]["sales_price"] = _sales_price;
                    _dt_inven_transact.Rows[0]["sales_price_rv"] = _sales_price_rv;
                    _dt_inven_transact.Rows[0]["amount_total"] = (_amount_total * -1.00M);
                    _dt_inven_transact.Rows[0]["amount_total_rv"] = (_amount_total_rv * -1.00M);
                    _dt_inven_transact.Rows[0]["vat_amount"] = (_moms * -1.00M);
                    _dt_inven_transact.Rows[0]["vat_amount_rv"] = (_moms_rv * -1.00M);
                    _dt_inven_transact.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dt_inven_transact.Rows[0]["line_discount"] = _rabat_pct;
                    _dt_inven_transact.Rows[0]["bottom_discount"] = WO_lines.WoHeaderTmp.BundRabatPct;
                    _dt_inven_transact.Rows[0]["account"] = WO_lines.WoHeaderTmp.FakKundeNr;
                    _dt_inven_transact.Rows[0]["account_name"] = WO_lines.WoHeaderTmp.FakKundeNavn;

                    // line_action is written as 0. CalcItemAverageCostPrice only reads rows with
                    // line_action 1, so order confirmation rows never count as receipts there.
                    _dt_inven_transact.Rows[0]["line_action"] = 0;
                    _dt_inven_transact.Rows[0]["trans_akt"] = 0;

                    // The update keeps the caller's identification id unchanged; only the insert
                    // branch draws a new one.
                    _dt_inven_transact.Rows[0]["identification_id"] = _identification_id;
                    _dt_inven_transact.Rows[0]["m_date"] = DateTime.Now;
                    _dt_inven_transact.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    _dt_inven_transact.Rows[0]["tax_code"] = 0;

                    // The table is committed locally before the row is written to the database by
                    // DoUpdate_WOC through cn.
                    _dt_inven_transact.AcceptChanges();

                    // Save row into db
                    int _return_result_update = 0;
                    // The update returns a result code, which the branch does not act on; _save
                    // marks that a write was attempted.
                    _return_result_update = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cn);
                    _save = true;
                }

                // If not save then delete row
                if (!_save)
                {
                    // The existing transaction is removed because the line no longer qualifies,
                    // for example when its item number was cleared or its stock code changed.
                    int _return_result_delete = ToolLib.DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", cn);
                    // 0 tells the caller that the line no longer has a transaction.
                    _identification_id = 0;
                    // The previous item's totals still count the removed transaction and are
                    // refreshed here.
                    if (_varenummer_original != "")
                    {
                        // I tilfælder hvor varenummeret er blevet ændret og der ikke er lavet en ny transaction så opdatere inventory for den tidligere vare
                        DBTransactionTracking.StartTracking();
                        try
                        {
                            // Recalculates the stored totals for the original item and location
                            // from their remaining transactions.
                            inven_sum_update_from_inven_transactions_TA(_varenummer_original, _location_id_original, da, cn);
                            DBTransactionTracking.CommitTransAction();
                        }
                        catch
                        {
                            // A failure in the recalculation is rolled back and swallowed, so the
                            // method still reports true for the transaction change itself.
                            DBTransactionTracking.RollBackTracking();
                        }
                    }
                }
                else
                {
                    // Update inventory after update
                    DBTransactionTracking.StartTracking();
                    try
                    {
                        // The new or unchanged item and location are recalculated first, so the
                        // row just written is counted.
                        inven_sum_update_from_inven_transactions_TA(_varenummer, _location_id, da, cn);
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        DBTransactionTracking.RollBackTracking();
                    }
                    // The previous item is refreshed too, so stock moved off it by an item number
                    // or location change is no longer counted there.
                    if ((_varenummer != _varenummer_original || _location_id != _location_id_original) && (_varenummer_original != ""))
                    {
                        // I tilfælder hvor varenummeret er blevet ændret og der ikke er lavet en ny transaction så opdatere inventory for den tidligere vare
                        DBTransactionTracking.StartTracking();
                        try
                        {
                            // Recalculating the original pair clears the quantity that this line
                            // used to hold there.
                            inven_sum_update_from_inven_transactions_TA(_varenummer_original, _location_id_original, da, cn);
                            DBTransactionTracking.CommitTransAction();
                        }
                        catch
                        {
                            DBTransactionTracking.RollBackTracking();
                        }
                    }
                }
                // True is set for both save and delete outcomes; it only says that the one-row
                // case was handled.
                _return_value = true;
            }
            else if (_dt_inven_transact.Rows.Count == 0)
            {
                //Create new transaction from order line

                // Save if not varenumber NOT EMPTY AND (Standarlager OR Delvist på lager)
                bool _save = false;
                // Uses the same qualification rule as the update branch, so a line that fails it
                // leaves the table empty and writes nothing.
                if ((_varenummer != "") && ((_varelagerkonto == Landaro.Utilities.Lagerkoder.Lagerfort) || (_varelagerkonto == Landaro.Utilities.Lagerkoder.Delvis_på_lager)))
                {
                    // Get identification id
                    _identification_id = GlobalFunctions.Get_Next_identification_id();
                    // A new identification id is drawn only once the line qualifies, and it is
                    // returned to the caller through the ref parameter.
                    string _posting_text = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Ordrebekræftelse);
                    DataRow _row = _dt_inven_transact.NewRow();
                    _row["Company"] = GlobalVar.ActiveId;
                    _row["trans_date"] = DateTime.Today;
                    _row["item_number"] = _varenummer;
                    if (_posting_text == "") _row["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + _bilags_nr.ToString() + ")";
                    else if (_posting_text != "") _row["posting_text"] = _posting_text + " (B:" + _bilags_nr.ToString() + ")";
                    _row["location_id"] = _location_id;
                    _row["line_type"] = (_antal > 0.00M) ? 0 : 1;
                    _row["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.Ordrebekræftelse;
                    _row["annex_no"] = _bilags_nr;

                    _row["currency"] = WO_lines.WoHeaderTmp.Valuta != "" ? WO_lines.WoHeaderTmp.Valuta : GlobalVar.ActiveStdValuta;
                    _row["exchange_rate"] = WO_lines.WoHeaderTmp.Kurs > 0.00M ? WO_lines.WoHeaderTmp.Kurs : 100.00M;
                    _row["quantity"] = (_antal * -1.00M);
                    _row["dimension"] = _dim;
                    // Serial and batch numbers start empty on insert, whereas the update branch
                    // copies them from the line.
                    _row["serial_number"] = "";
                    _row["batch_number"] = "";
                    _row["closed"] = false;
                    _row["cost_price"] = _kostpris;
                    _row["sales_price"] = _sales_price;
                    _row["sales_price_rv"] = _sales_price_rv;
                    _row["amount_total"] = (_amount_total * -1.00M);
                    _row["amount_total_rv"] = (_amount_total_rv * -1.00M);
                    _row["vat_amount"] = (_moms * -1.00M);
                    _row["vat_amount_rv"] = (_moms_rv * -1.00M);
                    _row["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _row["line_discount"] = _rabat_pct;
                    _row["bottom_discount"] = WO_lines.WoHeaderTmp.BundRabatPct;
                    _row["account"] = WO_lines.WoHeaderTmp.FakKundeNr;
                    _row["account_name"] = WO_lines.WoHeaderTmp.FakKundeNavn;

                    _row["line_action"] = 0;
                    _row["trans_akt"] = 0;

                    _row["identification_id"] = _identification_id;
                    // Creation stamps are set only here; the update branch touches just the
                    // modification stamps.
                    _row["c_date"] = DateTime.Now;
                    _row["c_by"] = GlobalVar._CurrentUserId;
                    _row["m_date"] = DateTime.Now;
                    _row["m_by"] = GlobalVar._CurrentUserId;
                    _row["tax_code"] = 0;

                    _dt_inven_transact.Rows.Add(_row);
                    // The new row is accepted locally before DoInsert_WOC writes it through cn.
                    _dt_inven_transact.AcceptChanges();

                    // Save row into db
                    int _return_result_insert = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_inven_transact, 0, 1, true, cn);
                    _save = true;
                }
                // A line that does not qualify leaves no transaction behind, so the caller gets 0
                // back.
                if (!_save)
                {
                    _identification_id = 0;
                }
                else
                {
                    // Update inventory after insert
                    DBTransactionTracking.StartTracking();
                    try
                    {
                        inven_sum_update_from_inven_transactions_TA(_varenummer, _location_id, da, cn);
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        DBTransactionTracking.RollBackTracking();
                    }
                }
                // True means the empty-table case was handled, whether or not a row was inserted.
                _return_value = true;
            }
            return _return_value;
        }
        /// <summary>
        /// Returns the item's cost price. For the rolling average model it averages the cost of the
        /// most recent receipts that cover current stock. For any other model it returns StdKost.
        /// When UpdProductCostPrice is set, the result is also stored back into StdKost.
        /// </summary>
        public static decimal CalcItemAverageCostPrice(SqlDataAdapter da, string ItemNumber, int AnnexNo, decimal AddTooQuantity, bool UpdInventory, bool UpdProductCostPrice) //AddTooQuantity TilgangsMængder (Hvis vi laver OrderKonfilkt("Spørgsmålsdialog for at advate konflikter i ordrer")
        {

            decimal _return_val = 0.00M;
            // The entity context is opened on a connection string produced by
            // EF_Tools.ChangeConnStr, separate from the SqlDataAdapter passed in.
            using (LandaroInventoryEntities dc = new LandaroInventoryEntities(EF_Tools.ChangeConnStr("LandaroInventoryEntities")))
            {
                //Updaterer inventory, hvis prisfiks ændres via tilgangen UpdProductCostPrice
                if (UpdInventory) { module_functions.update_invensum_from_inven_transactions_one_product(ItemNumber, da, false); }

                // The item is looked up for the active company. Its inventory field is read after
                // the optional refresh above, so UpdInventory decides whether that figure is
                // recalculated first.
                Landaro.Utilities.EF.Vare WO_vare = dc.Vare.Where(w => w.Company == GlobalVar.ActiveId && w.VareNr == ItemNumber).FirstOrDefault();
                
                // A null or non-numeric cost model parses to 0 and is compared as such.
                int _KostPrisModel = 0; Int32.TryParse(Convert.ToString(WO_vare.KostPrisModel), out _KostPrisModel);
                if (_KostPrisModel == (int)Enums.Kostpris.Lager_glidende_gns)
                {                    
                    // The candidate receipts are closed rows with line_status 0, plus open order
                    // proposal rows for this annex number, all with line_action 1. They are
                    // ordered newest first by date, with id breaking ties.
                    var ListInventryTrans =
                        dc.InvenTransactions.Where(w => (w.item_number == ItemNumber && w.line_status == 0 && w.closed == true && w.line_action == 1 && w.Company == GlobalVar.ActiveId) || (w.item_number == ItemNumber && w.line_status == (int)Inven_trans_line_status.Ordreforslag && w.closed == false && w.line_action == 1 && w.annex_no == AnnexNo && w.Company == GlobalVar.ActiveId)).OrderByDescending(o => o.trans_date).ThenByDescending(o=>o.id).ToList();

                    var _MultiplyQtyCostPrice = new List<InvenTransactions>();
                    // The target stock is the current inventory plus AddTooQuantity, so a quantity
                    // that is about to arrive is treated as already in stock.
                    decimal _nowStockBalance = 0;decimal.TryParse(Convert.ToString(WO_vare.inventory), out _nowStockBalance);_nowStockBalance += AddTooQuantity;                    

                    decimal _Stockbalance2 = new decimal(0,0,0,false,2);
                    // Collects receipts, newest first, until their summed quantity reaches the
                    // target stock. The receipt that crosses the target is included and then the
                    // loop stops. If all receipts together stay below the target, every receipt is
                    // taken.
                    foreach (InvenTransactions item in ListInventryTrans)
                    {
                        decimal _Item_metaQty = 0;decimal.TryParse(Convert.ToString(item.quantity), out _Item_metaQty);                        
                        _Stockbalance2 += _Item_metaQty;
                        if (_nowStockBalance > _Stockbalance2) { _MultiplyQtyCostPrice.Add((item)); }
                        else { _MultiplyQtyCostPrice.Add((item)); break; }
                    }                                        

                    // The re-sort by date keeps the id order from the query for equal dates,
                    // because LINQ ordering is stable.
                    var _MultiplyQtyCostPrice_Orderd = _MultiplyQtyCostPrice.OrderByDescending(o => o.trans_date).ToList();
                    decimal _nowStockBalance2 = new decimal(0,0,0,false,2);
                    decimal _TotalPriceAmount = new decimal(0, 0, 0, false, 2);
                    foreach (var item in _MultiplyQtyCostPrice_Orderd)
                    {
                        decimal _itemMetaQuantity = 0; decimal.TryParse(Convert.ToString(item.quantity), out _itemMetaQuantity);
                        decimal _itemCostPrice = 0; decimal.TryParse(Convert.ToString(item.cost_price), out _itemCostPrice);
                        decimal _itemExchangeRate = 0; decimal.TryParse(Convert.ToString(item.exchange_rate), out _itemExchangeRate);
                        // Cost is converted with the per-100 rate, e.g. cost 10.00 at rate 745
                        // gives 74.50.
                        decimal _itemCostPriceConversion = _itemCostPrice * (_itemExchangeRate / 100);
                        _nowStockBalance2 += _itemMetaQuantity;
                        // Whole receipts are added until the running quantity reaches the target.
                        // For the crossing receipt only the part still needed is priced. For
                        // example, with target 10 and receipts of 6 at 50.00 and 7 at 40.00, the
                        // total is 6×50 plus (7−3)×40, which is 300 plus 160, giving 460.
                        if (_nowStockBalance > _nowStockBalance2) { _TotalPriceAmount += _itemMetaQuantity * _itemCostPriceConversion; }
                        else { decimal _DiffStock = _itemMetaQuantity - (_nowStockBalance2 - _nowStockBalance); _TotalPriceAmount += _DiffStock * _itemCostPriceConversion; break; }
                    }
                    // Dividing by the target stock gives the average, 460 / 10 = 46.00 in that
                    // example. A zero target returns 0, and Math.Abs keeps the result positive
                    // when stock is negative.
                    _return_val = Math.Abs(_nowStockBalance != 0 ? _TotalPriceAmount / (_nowStockBalance) : 0);
                }
                else
                {
                    // Non-average models simply read StdKost, with null or unparsable values
                    // giving 0.
                    decimal _StdCost = 0;decimal.TryParse(Convert.ToString(WO_vare.StdKost), out _StdCost);
                    _return_val = _StdCost;
                }
                // For a non-average model this writes the same StdKost back. For the rolling
                // average it replaces the standard cost with the newly computed average.
                if (UpdProductCostPrice)
                {
                    WO_vare.StdKost = _return_val;
                    dc.SaveChanges();
                }
            }
            return _return_val;
        }
    }
}
