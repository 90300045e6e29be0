/*
 * Turns one purchase or order line into a single inventory-transaction row and keeps the
 * per-product stock summary in step with it. The main overload reads the line's fields and
 * converts prices into the home currency. It then looks up the transaction whose identification id
 * the caller passed by reference: one match is overwritten or deleted, and no match leads to an
 * insert under a newly issued id. The id goes back to the caller, with 0 meaning no transaction is
 * kept. A second overload runs the first, then writes status and closed flag onto the stored row,
 * and two helpers cut a transaction or summary table down to one location.
 */
using Landaro.Parameters;
using SplashScreen;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinChart;
using System.Data.OleDb;
using System.Transactions;
using Landaro.Utilities.EF;
using Landaro.Parameters.ListClasses;
using Landaro.DAL;
using System.Security.Cryptography;
using LicensLib;
using ToolLib;

namespace Landaro.Functions
{
public partial class InventoryFunctions
{
/// <summary>
/// Returns true when the lookup by _identification_id finds zero or one row; with more rows nothing
/// is written and false is returned. _identification_id is both input and output, so the caller
/// must store the value it holds afterwards.
/// </summary>
public static bool InvenTransactionsFromPurchaseOrderLines(Landaro.Utilities.EF.PurchLine_TMP _PurchLine_TMP, string OriginalProductNo,
    Landaro.Utilities.order_processing _this_order_processing,
decimal _bundrabatPct, ref Int64 _identification_id,
string _account, string _account_name, string _valuta, decimal _kurs, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            bool InvenTransactions_OK = false;
            DataTable _dt_inven_transactions = new DataTable();
            int _linieType = 0;
            decimal _Antall = 0.00M;
            decimal _prisEge = 0.00M;
            decimal _prisRv = 0.00M;
            int _Lokation = 0;
            decimal _SalgsPris = 0.00M;
            decimal _SalgsPris_rv = 0.00M;
            decimal _Ialt = 0.00M;
            decimal _Ialt_rv = 0.00M;
            decimal _Moms = 0.00M;
            decimal _Moms_rv = 0.00M;
            decimal _RabatPct = 0.00M;
            string _VareNr = "";
            // The rate is held per 100 units: a _kurs of 745.50 gives kurs 7.455, so a foreign
            // price of 10.00 becomes 74.55 in the home currency.
            decimal kurs = _kurs > 0.00M ? _kurs / 100.00M : 100.00M;
            int _BilagsNr = 0;
            int _LagerKode = 0;
            Landaro.Utilities.Lagerkoder EnumLagerKode = Landaro.Utilities.Lagerkoder.Tom;


            _BilagsNr = 0;
            // On a failed parse TryParse sets its target to 0, so an unreadable voucher number is
            // posted as 0; the same holds for every TryParse below.
            int.TryParse(_PurchLine_TMP.BilagsNr.ToString(), out _BilagsNr);
            _VareNr = "";
            _VareNr = _PurchLine_TMP.VareNr.ToString();
            _Antall = 0.00M;
            decimal.TryParse(_PurchLine_TMP.Antal.ToString(), out _Antall);
            //StkPris
            _prisEge = 0.00M;
            decimal.TryParse(_PurchLine_TMP.Pris.ToString(), out _prisEge);

            // Only lines in a currency other than the active standard currency are converted; in
            // the standard currency, or with a zero rate, the _rv price equals the entered price.
            if (_valuta != GlobalVar.ActiveStdValuta)
            {
                if (_kurs != 0.00M)
                    _prisRv = _prisEge * kurs;
                else
                    _prisRv = _prisEge;
            }
            else
                _prisRv = _prisEge;

            _linieType = 0;
            int.TryParse(_PurchLine_TMP.LinieType.ToString(), out _linieType);

            _Lokation = -1;
            int.TryParse(_PurchLine_TMP.Lokation.ToString(), out _Lokation);
            // A location of 0 or below, including the 0 left by a failed parse, falls back to the
            // default location, so the -1 start value is never stored.
            if (_Lokation <= 0)
                _Lokation = inventory_settings.default_location;

            int arbj_proj_type_ = 0;
            if (_PurchLine_TMP.arbj_proj_type != null)
                int.TryParse(_PurchLine_TMP.arbj_proj_type.ToString(), out arbj_proj_type_);
            // A sales price is only recorded when the line has a positive arbj_proj_type;
            // otherwise both sales price columns are stored as 0.
            if (arbj_proj_type_ > 0)
            {
                //kundepris
                _SalgsPris = 0.00M;
                decimal.TryParse(_PurchLine_TMP.sales_price.ToString(), out _SalgsPris);
                // A missing or zero sales price on the line falls back to the cost price and its
                // converted value.
                if (_SalgsPris == 0.00M)
                {
                    _SalgsPris = _prisEge;
                    _SalgsPris_rv = _prisRv;
                }
                else
                {
                    _SalgsPris_rv = _SalgsPris * _kurs;
                }
            }
            else
            {
                _SalgsPris = 0.00M;
                _SalgsPris_rv = 0.00M;
            }

            _Ialt = 0.00M;
            decimal.TryParse(_PurchLine_TMP.Ialt.ToString(), out _Ialt);
            // The line total is converted by the same rule as the cost price.
            if (_valuta != GlobalVar.ActiveStdValuta)
            {
                if (_kurs != 0.00M)
                    _Ialt_rv = _Ialt * kurs;
                else
                    _Ialt_rv = _Ialt;
            }
            else
                _Ialt_rv = _Ialt;

            _Moms = 0.00M;
            decimal.TryParse(_PurchLine_TMP.Moms.ToString(), out _Moms);
            // The VAT amount is stored unchanged in both the plain and the _rv column.
            _Moms_rv = _Moms;

            _RabatPct = 0.00M;
            decimal.TryParse(_PurchLine_TMP.RabatPct.ToString(), out _RabatPct);

            EnumLagerKode = Landaro.Utilities.Lagerkoder.Tom;
            _LagerKode = -1;
            int.TryParse(_PurchLine_TMP.LagerKode.ToString(), out _LagerKode);

            // The cast accepts any integer, including one that matches no Lagerkoder member; such
            // a value simply fails the stock-item test below.
            EnumLagerKode = (Landaro.Utilities.Lagerkoder)_LagerKode;
            _dt_inven_transactions = new DataTable();
            // The row count picks the path: one row means the line already has a transaction, zero
            // means one may be inserted, and any other count skips both branches.
            _dt_inven_transactions = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
            if (_dt_inven_transactions.Rows.Count == 1)
            {
                bool update_inven_transactions = false;
                if (_VareNr != "" && (EnumLagerKode == Landaro.Utilities.Lagerkoder.LagerVarer || EnumLagerKode == Landaro.Utilities.Lagerkoder.Sammensætningsvarer))// varenr er angivet og det er lagervarer eller sammensatte varer. andre varetyper gemmes ikke i inven_transactions
                {
                    string _posting_text = "";
                    // Delivery processing (FRA_ORDRE_TIL_FØLGESEDDEL) is labelled with the
                    // Udleveret description and every other processing with Modtaget; the
                    // processing's own description is used only if that lookup gives an empty
                    // string.
                    _posting_text = _this_order_processing == order_processing.FRA_ORDRE_TIL_FØLGESEDDEL ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Udleveret) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Modtaget);
                    _dt_inven_transactions.Rows[0]["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    _dt_inven_transactions.Rows[0]["trans_date"] = DateTime.Today;
                    _dt_inven_transactions.Rows[0]["item_number"] = _VareNr;
                    if (_posting_text == "")
                    {
                        _dt_inven_transactions.Rows[0]["posting_text"] = Landaro.Utilities.SystemEnums.GetDescription(_this_order_processing) + " (B:" + _BilagsNr.ToString() + ")";
                    }
                    else if (_posting_text != "")
                    {
                        // The voucher number is appended, so voucher 1234 gives "<description>
                        // (B:1234)".
                        _dt_inven_transactions.Rows[0]["posting_text"] = _posting_text + " (B:" + _BilagsNr.ToString() + ")";
                    }
                    _dt_inven_transactions.Rows[0]["location_id"] = _Lokation;
                    // line_type is 1 for a positive quantity and 0 for zero or negative
                    // quantities.
                    _dt_inven_transactions.Rows[0]["line_type"] = _Antall > 0.00M ? 1 : 0;
                    // Uses the same delivery test as the posting text: 6 for
                    // FRA_ORDRE_TIL_FØLGESEDDEL, 4 for every other processing.
                    _dt_inven_transactions.Rows[0]["line_status"] = _this_order_processing == order_processing.FRA_ORDRE_TIL_FØLGESEDDEL ? 6 : 4;
                    _dt_inven_transactions.Rows[0]["annex_no"] = _BilagsNr;
                    // A blank currency falls back to the standard currency, and a rate of 0 or
                    // less is stored as 100, matching the per-100 default above.
                    _dt_inven_transactions.Rows[0]["currency"] = _valuta != "" ? _valuta : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    _dt_inven_transactions.Rows[0]["exchange_rate"] = _kurs > 0.00M ? _kurs : 100.00M;
                    _dt_inven_transactions.Rows[0]["quantity"] = _Antall;
                    _dt_inven_transactions.Rows[0]["dimension"] = "";
                    _dt_inven_transactions.Rows[0]["serial_number"] = "";
                    _dt_inven_transactions.Rows[0]["batch_number"] = "";
                    _dt_inven_transactions.Rows[0]["closed"] = false;
                    _dt_inven_transactions.Rows[0]["cost_price"] = _prisEge;
                    _dt_inven_transactions.Rows[0]["sales_price"] = _SalgsPris;
                    _dt_inven_transactions.Rows[0]["sales_price_rv"] = _SalgsPris_rv;
                    _dt_inven_transactions.Rows[0]["amount_total"] = _Ialt;
                    _dt_inven_transactions.Rows[0]["amount_total_rv"] = _Ialt_rv;
                    _dt_inven_transactions.Rows[0]["vat_amount"] = _Moms;
                    _dt_inven_transactions.Rows[0]["vat_amount_rv"] = _Moms_rv;
                    // The VAT code comes from the global standard VAT code, not from the line; the
                    // line's tax code goes separately into tax_code.
                    _dt_inven_transactions.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dt_inven_transactions.Rows[0]["line_discount"] = _RabatPct;
                    _dt_inven_transactions.Rows[0]["bottom_discount"] = _bundrabatPct;
                    _dt_inven_transactions.Rows[0]["account"] = _account;
                    _dt_inven_transactions.Rows[0]["account_name"] = _account_name;
                    _dt_inven_transactions.Rows[0]["line_action"] = 1; //betyder transaktionen er tilgang/ = 1. -1 betyder afgang.
                    _dt_inven_transactions.Rows[0]["trans_akt"] = 0; //betyder Udlæg
                    // The id is written back unchanged so the row keeps the key it was found by.
                    _dt_inven_transactions.Rows[0]["identification_id"] = _identification_id;
                    _dt_inven_transactions.Rows[0]["m_date"] = DateTime.Now;
                    _dt_inven_transactions.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    _dt_inven_transactions.Rows[0]["tax_code"] = _tax_code;
                    // AcceptChanges marks the edited row as Unchanged before the table is handed
                    // to DoUpdate_WOC together with the "id" key column name.
                    _dt_inven_transactions.AcceptChanges();
                    int retint = DbFunctionsAll.DoUpdate_WOC(_dt_inven_transactions, 0, (int)Landaro.Utilities.RecordStatus.Ny_post, true, "id", cn);
                    update_inven_transactions = true;
                }
                // When the line has no item number or is no longer a stock or assembled item, its
                // earlier transaction is deleted and the id is reset to 0 so the caller drops the
                // link.
                if (!update_inven_transactions)
                {
                    _dt_inven_transactions = new DataTable();
                    _dt_inven_transactions = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, da);
                    _identification_id = 0;
                    // The stock summary is rebuilt for OriginalProductNo only when the line's item
                    // number differs from it.
                    if (_VareNr != OriginalProductNo)
                    {
                        Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(OriginalProductNo, da, true);
                    }
                }
                else
                {
                    // After an update the current item's summary is rebuilt. If the item number
                    // changed, for example from A to B, the summary for A is rebuilt as well so
                    // the quantity leaves A.
                    Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(_VareNr, da, true);
                    if (_VareNr != OriginalProductNo)
                    {
                        Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(OriginalProductNo, da, true);
                    }
                }
                InvenTransactions_OK = true;
            }
            else if (_dt_inven_transactions.Rows.Count == 0)
            {
                bool insert_inven_transactions = false;
                if (_VareNr != "" && (EnumLagerKode == Landaro.Utilities.Lagerkoder.LagerVarer || EnumLagerKode == Landaro.Utilities.Lagerkoder.Sammensætningsvarer))// varenr er angivet og det er lagervarer eller sammensatte varer. andre varetyper gemmes ikke i inven_transactions
                {
                    // A new id is issued only when a row is actually inserted; otherwise the id is
                    // set to 0 below.
                    _identification_id = Landaro.Functions.GlobalFunctions.Get_Next_identification_id();

                    string _posting_text = "";
                    _posting_text = _this_order_processing == order_processing.FRA_ORDRE_TIL_FØLGESEDDEL ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Udleveret) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Modtaget);
                    // NewRow takes the columns of the table returned by the lookup, so that empty
                    // result must still carry the transaction schema or the assignments below
                    // throw.
                    DataRow row_inven_transactions = _dt_inven_transactions.NewRow();
                    row_inven_transactions["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    row_inven_transactions["trans_date"] = DateTime.Today;
                    row_inven_transactions["item_number"] = _VareNr;
                    if (_posting_text == "")
                    {
                        row_inven_transactions["posting_text"] = Landaro.Utilities.SystemEnums.GetDescription(_this_order_processing) + " (B:" + _BilagsNr.ToString() + ")";
                    }
                    else if (_posting_text != "")
                    {
                        row_inven_transactions["posting_text"] = _posting_text + " (B:" + _BilagsNr.ToString() + ")";
                    }
                    row_inven_transactions["location_id"] = _Lokation;
                    row_inven_transactions["line_type"] = _Antall > 0.00M ? 1 : 0;
                    row_inven_transactions["line_status"] = _this_order_processing == order_processing.FRA_ORDRE_TIL_FØLGESEDDEL ? 6 : 4;
                    row_inven_transactions["annex_no"] = _BilagsNr;
                    row_inven_transactions["currency"] = _valuta != "" ? _valuta : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    row_inven_transactions["exchange_rate"] = _kurs > 0.00M ? _kurs : 100.00M;
                    row_inven_transactions["quantity"] = _Antall;
                    row_inven_transactions["dimension"] = "";
                    row_inven_transactions["serial_number"] = "";
                    row_inven_transactions["batch_number"] = "";
                    row_inven_transactions["closed"] = false;
                    row_inven_transactions["cost_price"] = _prisEge;
                    row_inven_transactions["sales_price"] = _SalgsPris;
                    row_inven_transactions["sales_price_rv"] = _SalgsPris_rv;
                    row_inven_transactions["amount_total"] = _Ialt;
                    row_inven_transactions["amount_total_rv"] = _Ialt_rv;
                    row_inven_transactions["vat_amount"] = _Moms;
                    row_inven_transactions["vat_amount_rv"] = _Moms_rv;
                    row_inven_transactions["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    row_inven_transactions["line_discount"] = _RabatPct;
                    row_inven_transactions["bottom_discount"] = _bundrabatPct;
                    row_inven_transactions["account"] = _account;
                    row_inven_transactions["account_name"] = _account_name;
                    row_inven_transactions["line_action"] = 1; //betyder transaktionen er tilgang/ = 1. -1 betyder afgang.
                    row_inven_transactions["trans_akt"] = 0; //betyder Udlæg
                    row_inven_transactions["identification_id"] = _identification_id;
                    // The creator fields are set only here; the update path leaves them as loaded.
                    row_inven_transactions["c_date"] = DateTime.Now;
                    row_inven_transactions["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    row_inven_transactions["m_date"] = DateTime.Now;
                    row_inven_transactions["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    row_inven_transactions["tax_code"] = _tax_code;
                    _dt_inven_transactions.Rows.Add(row_inven_transactions);
                    _dt_inven_transactions.AcceptChanges();
                    // Unlike the update, the insert is called without a key column name.
                    int retInt = DbFunctionsAll.DoInsert_WOC(_dt_inven_transactions, 0, (int)Landaro.Utilities.RecordStatus.Ny_post, true, cn);
                    insert_inven_transactions = true;
                }
                if (!insert_inven_transactions)
                {
                    _identification_id = 0;
                }
                else
                {
                    // Only the current item's summary needs rebuilding, because a new transaction
                    // has no earlier item to leave.
                    Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(_VareNr, da, true);
                }
                InvenTransactions_OK = true;
            }
            return InvenTransactions_OK;
        }

/// <summary>
/// The purchase order's form: as above, then the line's transaction takes the order's line status
/// (when given), order status and closed flag.
/// </summary>
public static bool InvenTransactionsFromPurchaseOrderLines(Landaro.Utilities.EF.PurchLine_TMP _PurchLine_TMP, string OriginalProductNo,
    Landaro.Utilities.order_processing _this_order_processing, Landaro.Utilities.Inven_trans_line_status? _line_status, int _order_status,
decimal _bundrabatPct, ref Int64 _identification_id,
string _account, string _account_name, string _valuta, decimal _kurs, int _tax_code, SqlDataAdapter da, SqlConnection cn, bool _closed = false)
        {
            // Everything is first done by the main overload; a positive id afterwards means a
            // transaction was kept, and it is reloaded by that id so the extra fields can be
            // written.
            bool InvenTransactions_OK = InvenTransactionsFromPurchaseOrderLines(_PurchLine_TMP, OriginalProductNo, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _valuta, _kurs, _tax_code, da, cn);
            if (_identification_id > 0)
            {
                DataTable _dt_inven_transactions = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
                if (_dt_inven_transactions.Rows.Count == 1)
                {
                    // A null _line_status keeps the 6 or 4 written by the main overload; any given
                    // status replaces it.
                    if (_line_status != null)
                        _dt_inven_transactions.Rows[0]["line_status"] = (int)_line_status;
                    _dt_inven_transactions.Rows[0]["order_status"] = _order_status;
                    // _closed defaults to false, so callers that omit it keep the false value the
                    // main overload already wrote.
                    _dt_inven_transactions.Rows[0]["closed"] = _closed;
                    _dt_inven_transactions.AcceptChanges();
                    // The result of this second write does not affect the returned value, which
                    // comes only from the main overload.
                    DbFunctionsAll.DoUpdate_WOC(_dt_inven_transactions, 0, (int)Landaro.Utilities.RecordStatus.Ny_post, true, "id", cn);
                }
            }
            return InvenTransactions_OK;
        }

/// <summary>
/// Returns a copy of the rows whose location_id equals _location_id, in a table named
/// "InvenTransactions". When nothing matches, or Select throws, the result is an empty, column-less
/// table named "temp". The filter compares against a quoted value, so location 3 becomes
/// location_id='3'.
/// </summary>
public static DataTable get_inven_transactions_from_table(DataTable _dt_inven_transactions_from, int _location_id)
        {
            DataTable tmp = new DataTable("temp");
            try
            {
                DataRow[] selectedRows = _dt_inven_transactions_from.Select("location_id='" + _location_id.ToString() + "'");
                // CopyToDataTable throws on an empty row set, so it runs only when at least one
                // row matched.
                if (selectedRows.Count() > 0)
                {
                    tmp = new DataTable("InvenTransactions");
                    // The rows are copied into a new table, so changes to the result do not reach
                    // the source table.
                    tmp = selectedRows.CopyToDataTable();
                    tmp.TableName = "InvenTransactions";
                }
            }
            catch
            {
            }
            return tmp;
        }

/// <summary>
/// Same filter as above for stock summary rows: the matches come back as a copied table named
/// "InvenSum", and a column-less table named "temp" is returned when nothing matches or Select
/// throws.
/// </summary>
public static DataTable get_invenb_sum_from_table(DataTable _dt_inven_sum_from, int _location_id)
        {
            DataTable tmp = new DataTable("temp");
            try
            {
                // Location 3 yields the filter location_id='3'.
                DataRow[] selectedRows = _dt_inven_sum_from.Select("location_id='" + _location_id.ToString() + "'");
                // The count check keeps CopyToDataTable from being called on an empty row set,
                // which it rejects.
                if (selectedRows.Count() > 0)
                {
                    tmp = new DataTable("InvenSum");
                    tmp = selectedRows.CopyToDataTable();
                    tmp.TableName = "InvenSum";
                }
            }
            catch
            {
            }
            return tmp;
        }



}
}
