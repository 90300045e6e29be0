/*
 * Keeps one inventory transaction row in step with one order, invoice or purchase line. The method
 * reads that line's values, and for an edited row its original values too, in a way chosen by the
 * module code 0 to 3. It then looks up the transaction by the identification id passed by
 * reference. If one row matches, that row is rewritten, or deleted when the line has no item
 * number or a Lagerkode other than 1 or 2. If none matches, a new row with a fresh id is inserted
 * when the line qualifies. When asked to, it then recomputes the item summary through
 * update_invensum_from_inven_transactions_one_product.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinStatusBar;
using System.Xml.Schema;
using System.Xml.XPath;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Ionic.Zip;
using Infragistics.Win.UltraWinExplorerBar;
using Htmlcom.Net.WinForm;
using Landaro.Utilities;
using Landaro.Parameters;
using System.Data.Linq;
using System.Data.Common;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        #region PUBLIC_METHODS
        
        //lager modulet
        public static bool create_inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, string _valuta, decimal _kurs, int _tax_code, System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn, bool _with_invensum_update)
        {
            // Stays false unless the transaction lookup returns zero or one row. When two or more
            // rows share the identification id, neither branch runs, nothing is written and false
            // is returned.
            bool _ret_value = false;

            // This empty table is replaced by the lookup result before any use. The returned table
            // also supplies the column schema that NewRow relies on in the insert branch.
            DataTable _dt_invent = new DataTable();

            // Holds LinieType as read from the source row. The line_type written to the
            // transaction is worked out from the sign of _quantity instead.
            int _line_type = 0;
            // The sign of this value decides line_type and is negated for modules 0, 2 and 3
            // before it is stored.
            decimal _quantity = 0;
            decimal _cost_price = 0;
            // Only the module 0 branches assign this converted cost. It is the value written to
            // the cost_price column in both the update and the insert branch.
            decimal _cost_price_rv = 0;
            decimal _amount_total = 0;
            decimal _amount_total_rv = 0;
            decimal _vat_amount = 0;
            decimal _vat_amount_rv = 0;
            string _item_no = "";
            // Item number from the row's Original version, or empty for an added row. After the
            // write it is compared with _item_no to decide whether the previous item's summary
            // must be recomputed.
            string _old_item_no = "";
            string _dimension_code = "";
            // Scratch integer that Lagerkode is parsed into before the cast to Lagerkoder. A
            // failed parse leaves 0, so a blank Lagerkode becomes (Lagerkoder)0.
            int _from_line_status = -1;
            // Only the values 1 and 2 let a line produce a transaction. Any other value, including
            // this default, sends an existing transaction to the delete block and skips the
            // insert.
            Lagerkoder _invent_type = Lagerkoder.Nonstok;
            // Always replaced by the parsed Lokation, or by inventory_settings.default_location
            // when that is 0 or below.
            int _location_id = 0;
            int _annex_no = 0;
            int _old_annex_no = 0;
            Lagerkoder _old_invent_type = Lagerkoder.Nonstok;
            int _old_location_id = 0;
            int _old_line_status = -1;
            decimal _old_quantity = 0;
            int _old_line_type = 0;
            string _old_dimension_code = "";
            decimal _old_cost_price = 0;
            decimal _old_cost_price_rv = 0;
            decimal _old_amount_total = 0;
            decimal _old_amount_total_rv = 0;
            decimal _old_vat_amount = 0;
            decimal _old_vat_amount_rv = 0;
            // For module 1 this is set only on project lines. For the other modules it is read
            // from the Pris column.
            decimal _sales_price = 0;
            decimal _sales_price_rv = 0;
            decimal _old_sales_price = 0;
            decimal _old_sales_price_rv = 0;
            decimal _line_discount = 0;
            decimal _old_line_discount = 0;
            // Read only by module 1. A positive value switches the sales price source to the
            // sales_price column.
            int _arbj_proj_type = 0;
            string _serial_number = ""; //Serienummer
            string _batch_number = ""; //Chargenummer
            string _old_serial_number = ""; //gammelt Serienummer
            string _old_batch_number = ""; //gammelt Chargenummer

            //Lagerpost
            if (_from_module == 0)
            {
                //Salgsordre
                if (_is_sales_line_row_added)
                {
                    // An added row has no Original version, and reading DataRowVersion.Original on
                    // it would throw. So every old value is reset to its empty state instead of
                    // being read.
                    _old_annex_no = 0;
                    _old_line_type = 0;
                    _old_quantity = 0;
                    _old_cost_price = 0;
                    _old_location_id = 0;
                    _old_sales_price = 0;
                    _old_sales_price_rv = 0;
                    _old_amount_total = 0;
                    _old_amount_total_rv = 0;
                    _old_vat_amount = 0;
                    _old_vat_amount_rv = 0;
                    _old_line_discount = 0;
                    _old_item_no = "";
                    _old_line_status = 0;
                    _old_invent_type = (Lagerkoder)0;
                    _old_dimension_code = "";
                    _old_cost_price_rv = 0;
                    _old_serial_number = "";
                    _old_batch_number = "";

                    // BilagsNr ends up in annex_no and in the posting text suffix " (B:n)". A
                    // blank or non-numeric value parses to 0, which gives " (B:0)".
                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    // A DBNull cell becomes an empty string through ToString, so TryParse fails
                    // and the quantity stays 0. With 0, line_type later takes its "not positive"
                    // value.
                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    // For sales orders the cost comes from VareKøbsPris and, unlike in the other
                    // modules, is converted with _kurs just below.
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    // Converts the cost by dividing by _kurs / 10000. Example: cost 745 with _kurs
                    // 74500 gives 745 / 7.45 = 100. In the active standard currency the cost is
                    // copied unchanged.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        // In a foreign currency with a rate or cost of 0 or less, the division is
                        // skipped and _cost_price_rv keeps its initial 0. This guard also prevents
                        // a division by zero.
                        if (_kurs > 0 && _cost_price > 0)
                            _cost_price_rv = _cost_price / (_kurs / 10000);
                    }
                    else
                    {
                        _cost_price_rv = _cost_price;
                    }

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    // The -1 preset never survives, because TryParse writes 0 on failure. Any
                    // value of 0 or below, parsed or failed, falls back to
                    // inventory_settings.default_location.
                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    // Module 0 reads the _rv figures from their own columns (PrisRV, IaltRV,
                    // MomsRV). Module 1 copies them from the base figures instead, and module 2
                    // parses the base columns a second time.
                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    // RabatPct is passed through unchanged to line_discount. The order-wide
                    // _bundrabatPct parameter is stored beside it as bottom_discount.
                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    // Any integer casts to Lagerkoder without a range check. Values outside the
                    // named members pass through and simply fail the later test for 1 or 2.
                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    // Dim, serial_number and batch_number are copied as text, and a DBNull cell
                    // gives an empty string. Module 0 is one of the modules that carries serial
                    // and batch numbers into the transaction.
                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();

                    _serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    // An edited row has two versions. Original holds the values as last loaded or
                    // accepted, and Current holds the edited ones, so every field here is read
                    // twice.
                    _old_annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_annex_no);

                    _old_item_no = "";
                    _old_item_no = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _old_quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_quantity);

                    _old_cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _old_cost_price);

                    // Applies the same conversion and guards as the Current cost. Example: old
                    // cost 372.50 with _kurs 74500 gives 50.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _old_cost_price > 0)
                            _old_cost_price_rv = _old_cost_price / (_kurs / 10000);
                    }
                    else
                    {
                        _old_cost_price_rv = _old_cost_price;
                    }

                    _old_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _old_line_type);

                    // The same location fallback applies to the Original version: 0 or below
                    // becomes inventory_settings.default_location.
                    _old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _old_location_id);
                    if (_old_location_id <= 0)
                        _old_location_id = inventory_settings.default_location;

                    _old_sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_sales_price);

                    _old_sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _old_sales_price_rv);

                    _old_amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_amount_total);

                    _old_amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _old_amount_total_rv);

                    _old_vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_vat_amount);

                    _old_vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _old_vat_amount_rv);

                    _old_line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_line_discount);

                    // The old Lagerkode is parsed through the same scratch variable as the current
                    // one. The current value is parsed afterwards and overwrites it, so this order
                    // must be kept.
                    _old_invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _from_line_status);
                    _old_invent_type = (Lagerkoder)_from_line_status;

                    _old_dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    _old_serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Original].ToString();
                    _old_batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Original].ToString();

                    // From here on the Current values are read exactly as in the added-row branch.
                    // These are the values written to the transaction.
                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _cost_price > 0)
                            _cost_price_rv = _cost_price / (_kurs / 10000);
                    }
                    else
                    {
                        _cost_price_rv = _cost_price;
                    }

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();

                    _serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
            }
            //Salg
            else if (_from_module == 1)
            {
                //Faktura
                if (_is_sales_line_row_added)
                {
                    // Unlike the module 0 and module 2 resets, this one does not touch the serial
                    // and batch strings. Module 1 never reads them, so they keep their initial
                    // empty values.
                    _old_annex_no = 0;
                    _old_line_type = 0;
                    _old_quantity = 0;
                    _old_cost_price = 0;
                    _old_location_id = 0;
                    _old_sales_price = 0;
                    _old_sales_price_rv = 0;
                    _old_amount_total = 0;
                    _old_amount_total_rv = 0;
                    _old_vat_amount = 0;
                    _old_vat_amount_rv = 0;
                    _old_line_discount = 0;
                    _old_item_no = "";
                    _old_line_status = 0;
                    _old_invent_type = (Lagerkoder)0;
                    _old_dimension_code = "";
                    _old_cost_price_rv = 0;

                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    // In the invoice module the cost figure comes from the Pris column rather than
                    // VareKøbsPris. It is not converted with _kurs, so _cost_price_rv keeps its
                    // initial 0 here.
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    // arbj_proj_type is checked for DBNull before parsing. A blank or non-numeric
                    // value leaves 0, and the line is then treated as a non-project line.
                    _arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type);

                    //hvis projektlinie, hent pris fra "sales_price" feltet, hvis pris ikke indtastet, brug kostpris
                    if (_arbj_proj_type > 0)
                    {
                        // Example: sales_price 0 and Pris 250 give a sales price of 250. A
                        // non-zero sales_price, such as 300, is kept as it is. The _rv value
                        // always equals the result.
                        _sales_price = 0;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _sales_price);
                        if (_sales_price == 0) _sales_price = _cost_price;
                        _sales_price_rv = _sales_price;
                    }
                    else
                    {
                        // Non-project invoice lines store 0 in both sales price columns of the
                        // transaction.
                        _sales_price = 0;
                        _sales_price_rv = 0;
                    }
                    
                    // Only Ialt is parsed. The _rv total is a copy of it, so both total columns
                    // carry the same figure. Moms is handled the same way just below.
                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = _amount_total;

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = _vat_amount;

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    // Dim is read, but serial and batch numbers are not, for invoices.
                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    // The Original version is read with the same column sources as the Current
                    // branch: Pris as the cost and copies for the _rv figures.
                    _old_annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_annex_no);

                    _old_item_no = "";
                    _old_item_no = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _old_quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_quantity);

                    _old_cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_cost_price);

                    _old_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _old_line_type);

                    _old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _old_location_id);
                    if (_old_location_id <= 0)
                        _old_location_id = inventory_settings.default_location;

                    // The project test is run separately on each version. A line that became, or
                    // stopped being, a project line therefore gets the matching price rule for its
                    // old and new values.
                    _arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original].ToString(), out _arbj_proj_type);

                    //hvis projektlinie, hent pris fra "sales_price" feltet, hvis pris ikke indtastet, brug kostpris
                    if (_arbj_proj_type > 0)
                    {
                        _old_sales_price = 0;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Original].ToString(), out _old_sales_price);
                        if (_old_sales_price == 0) _old_sales_price = _old_cost_price;
                        _old_sales_price_rv = _old_sales_price;
                    }
                    else
                    {
                        _old_sales_price = 0;
                        _old_sales_price_rv = 0;
                    }

                    _old_amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_amount_total);

                    _old_amount_total_rv = _old_amount_total;

                    _old_vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_vat_amount);

                    _old_vat_amount_rv = _old_vat_amount;

                    _old_line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_line_discount);

                    _old_invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _from_line_status);
                    _old_invent_type = (Lagerkoder)_from_line_status;

                    _old_dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    // The Current values below follow the added-row invoice branch field for
                    // field.
                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    // The arbj_proj_type value parsed for the Original version is discarded here
                    // and parsed again from the Current version.
                    _arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type);
                    
                    //hvis projektlinie, hent pris fra "sales_price" feltet, hvis pris ikke indtastet, brug kostpris
                    if (_arbj_proj_type > 0)
                    {
                        _sales_price = 0;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _sales_price);
                        if (_sales_price == 0) _sales_price = _cost_price;
                        _sales_price_rv = _sales_price;
                    }
                    else
                    {
                        _sales_price = 0;
                        _sales_price_rv = 0;
                    }

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = _amount_total;

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = _vat_amount;

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
            }
            //Indkøb
            else if (_from_module == 2)
            {
                //Indkøbsordre
                if (_is_sales_line_row_added)
                {
                    // The reset for an added purchase line. It also clears the old serial and
                    // batch strings, like module 0.
                    _old_annex_no = 0;
                    _old_line_type = 0;
                    _old_quantity = 0;
                    _old_cost_price = 0;
                    _old_location_id = 0;
                    _old_sales_price = 0;
                    _old_sales_price_rv = 0;
                    _old_amount_total = 0;
                    _old_amount_total_rv = 0;
                    _old_vat_amount = 0;
                    _old_vat_amount_rv = 0;
                    _old_line_discount = 0;
                    _old_item_no = "";
                    _old_line_status = 0;
                    _old_invent_type = (Lagerkoder)0;
                    _old_dimension_code = "";
                    _old_cost_price_rv = 0;
                    _old_serial_number = "";
                    _old_batch_number = "";

                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    // Purchase lines take their cost from VareKøbsPris without any currency
                    // conversion, so _cost_price_rv keeps its initial 0.
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    // PrisRV is not read here: both sales price variables parse the same Pris
                    // cell. Ialt and Moms below are read twice in the same way, so the base and
                    // _rv figures are always equal for this module.
                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();

                    // Module 2 reads serial and batch numbers. It is the only module besides
                    // module 0 whose inserted transactions carry them.
                    _serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    // The Original version of a purchase line uses the same column sources as its
                    // Current version, including the duplicated Pris, Ialt and Moms reads.
                    _old_annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_annex_no);

                    _old_item_no = "";
                    _old_item_no = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _old_quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_quantity);

                    _old_cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _old_cost_price);

                    _old_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _old_line_type);

                    _old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _old_location_id);
                    if (_old_location_id <= 0)
                        _old_location_id = inventory_settings.default_location;

                    _old_sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_sales_price);

                    _old_sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_sales_price_rv);

                    _old_amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_amount_total);

                    _old_amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_amount_total_rv);

                    _old_vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_vat_amount);

                    _old_vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_vat_amount_rv);

                    _old_line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_line_discount);

                    _old_invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _from_line_status);
                    _old_invent_type = (Lagerkoder)_from_line_status;

                    _old_dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    _old_serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Original].ToString();
                    _old_batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Original].ToString();

                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    _dimension_code = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();

                    _serial_number = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _batch_number = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
            }
            //Købsmodul
            else if (_from_module == 3)
            {
                //Købsordre
                if (_is_sales_line_row_added)
                {
                    // The serial and batch strings are not touched for module 3. It never reads
                    // those columns, so they stay empty.
                    _old_annex_no = 0;
                    _old_line_type = 0;
                    _old_quantity = 0;
                    _old_cost_price = 0;
                    _old_location_id = 0;
                    _old_sales_price = 0;
                    _old_sales_price_rv = 0;
                    _old_amount_total = 0;
                    _old_amount_total_rv = 0;
                    _old_vat_amount = 0;
                    _old_vat_amount_rv = 0;
                    _old_line_discount = 0;
                    _old_item_no = "";
                    _old_line_status = 0;
                    _old_invent_type = (Lagerkoder)0;
                    _old_dimension_code = "";
                    _old_cost_price_rv = 0;

                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    // Module 3 reads Pris and PrisRV, Ialt and IaltRV, and Moms and MomsRV
                    // separately, in the same way as module 0.
                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    // Module 3 never reads Dim, so its dimension is always stored empty.
                    _dimension_code = "";
                }
                else if (!_is_sales_line_row_added)
                {
                    // The Original values for module 3 use the same columns as its Current values,
                    // and the old dimension is likewise forced empty.
                    _old_annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _old_annex_no);

                    _old_item_no = "";
                    _old_item_no = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _old_quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _old_quantity);

                    _old_cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _old_cost_price);

                    _old_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _old_line_type);

                    _old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _old_location_id);
                    if (_old_location_id <= 0)
                        _old_location_id = inventory_settings.default_location;

                    _old_sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _old_sales_price);

                    _old_sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _old_sales_price_rv);

                    _old_amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _old_amount_total);

                    _old_amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _old_amount_total_rv);

                    _old_vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _old_vat_amount);

                    _old_vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _old_vat_amount_rv);

                    _old_line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _old_line_discount);

                    _old_invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _from_line_status);
                    _old_invent_type = (Lagerkoder)_from_line_status;

                    _old_dimension_code = "";

                    _annex_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no);

                    _item_no = "";
                    _item_no = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);

                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type);

                    _location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id);
                    if (_location_id <= 0)
                        _location_id = inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);

                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);

                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);

                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _invent_type = (Lagerkoder)0;
                    _from_line_status = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _from_line_status);
                    _invent_type = (Lagerkoder)_from_line_status;

                    _dimension_code = "";
                }
            }

            //hent data fra inven_transactions
            _dt_invent = new DataTable();
            // The id comes from the caller by reference. An id that matches no row leads to the
            // insert branch, and exactly one match leads to the update or delete branch. An
            // unknown _from_module leaves _item_no empty, so an existing row is deleted and
            // nothing is inserted.
            _dt_invent = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(company, da, _identification_id);

            // Exactly one existing transaction exists for this line. It is either overwritten in
            // place or deleted when the line no longer qualifies.
            if (_dt_invent.Rows.Count == 1)  //Opdater linie
            {
                // Becomes true only when the row is rewritten. False routes control to the delete
                // block further down.
                bool bOK = false;

                #region UPDATE inventtrans
                //Sæt nye værdier på linien, kun hvis varenummer er udfyldt og kun hvis varelinien er en lagervare
                if (_item_no != "" &&
                    (_invent_type == (Lagerkoder)1 || _invent_type == (Lagerkoder)2))
                {
                    // The posting text is the description of the same Inven_trans_line_status
                    // number that is stored as line_status below. For example, module 1 in
                    // Reservation uses 6 for both. The two mappings should be changed together.
                    string _posting_text = "";
                    if (_from_module == 0)
                    {
                        _posting_text = _this_order_processing == order_processing.Reservation ? 
                            SystemEnums.GetDescription((Inven_trans_line_status)5) :
                            SystemEnums.GetDescription((Inven_trans_line_status)3);
                    }
                    else if (_from_module == 1)
                    {
                        _posting_text = _this_order_processing == order_processing.Reservation ?
                            SystemEnums.GetDescription((Inven_trans_line_status)6) :
                            SystemEnums.GetDescription((Inven_trans_line_status)4);
                    }
                    else if (_from_module == 2)
                    {
                        _posting_text = SystemEnums.GetDescription((Inven_trans_line_status)7);
                    }
                    else if (_from_module == 3)
                    {
                        _posting_text = SystemEnums.GetDescription((Inven_trans_line_status)8);
                    }

                    // Every column of the existing row is rewritten, including item_number, so a
                    // changed item moves the transaction to the new item. trans_date is set to
                    // today on each save.
                    _dt_invent.Rows[0]["Company"] = company;
                    _dt_invent.Rows[0]["trans_date"] = DateTime.Today;
                    _dt_invent.Rows[0]["item_number"] = _item_no;
                    // An empty status description falls back to the description of
                    // _this_order_processing. Either way " (B:" plus the annex number is appended,
                    // so annex 1234 gives "<text> (B:1234)".
                    if (_posting_text == "")
                    {
                        _dt_invent.Rows[0]["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annex_no.ToString() + ")";
                    }
                    else if (_posting_text != "")
                    {
                        _dt_invent.Rows[0]["posting_text"] = _posting_text + " (B:" + _annex_no.ToString() + ")";
                    }
                    _dt_invent.Rows[0]["location_id"] = _location_id;

                    // For sales orders, purchases and module 3, a positive quantity gives
                    // line_type 0 and zero or a negative quantity gives 1. Invoices use the
                    // reverse. Example: quantity 5 on an invoice gives line_type 1.
                    if (_from_module == 0)
                    {
                        _dt_invent.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        _dt_invent.Rows[0]["line_status"] = _this_order_processing == order_processing.Reservation ? 5 : 3;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_invent.Rows[0]["line_type"] = _quantity > 0 ? 1 : 0;
                        _dt_invent.Rows[0]["line_status"] = _this_order_processing == order_processing.Reservation ? 6 : 4;
                    }
                    else if (_from_module == 2)
                    {
                        _dt_invent.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        _dt_invent.Rows[0]["line_status"] = 7;
                    }
                    else if (_from_module == 3)
                    {
                        _dt_invent.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        _dt_invent.Rows[0]["line_status"] = 8;
                    }

                    // An empty _valuta is stored as GlobalVar.ActiveStdValuta. A rate of 0 or
                    // below is stored as 10000, and with that rate the cost division above leaves
                    // the value unchanged (x / (10000 / 10000) = x).
                    _dt_invent.Rows[0]["annex_no"] = _annex_no;
                    _dt_invent.Rows[0]["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    _dt_invent.Rows[0]["exchange_rate"] = _kurs > 0 ? _kurs : 10000;

                    // Quantity is negated for modules 0, 2 and 3 and kept for module 1. Example: 5
                    // units on a sales order are stored as -5, while 5 units on an invoice stay 5.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dt_invent.Rows[0]["quantity"] = _quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_invent.Rows[0]["quantity"] = _quantity * 1;
                    }

                    // closed is reset to false on every rewrite. cost_price takes the converted
                    // cost from the module 0 branches.
                    _dt_invent.Rows[0]["dimension"] = _dimension_code;
                    
                    _dt_invent.Rows[0]["closed"] = false;
                    _dt_invent.Rows[0]["cost_price"] = _cost_price_rv;

                    // Sales price columns are written per module. Modules 0, 2 and 3 also copy
                    // serial and batch numbers, which are always empty for module 3. Module 1
                    // leaves the row's existing serial and batch values as they are.
                    if (_from_module == 0)
                    {
                        _dt_invent.Rows[0]["sales_price"] = _sales_price;
                        _dt_invent.Rows[0]["sales_price_rv"] = _sales_price_rv;
                        _dt_invent.Rows[0]["amount_total"] = _quantity * _cost_price_rv * -1; ;
                        _dt_invent.Rows[0]["amount_total_rv"] = _quantity * _cost_price * -1; ;
                        _dt_invent.Rows[0]["vat_amount"] = _vat_amount_rv * -1;
                        _dt_invent.Rows[0]["vat_amount_rv"] = _vat_amount * -1;
                        _dt_invent.Rows[0]["serial_number"] = _serial_number;
                        _dt_invent.Rows[0]["batch_number"] = _batch_number;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_invent.Rows[0]["sales_price"] = _sales_price;
                        _dt_invent.Rows[0]["sales_price_rv"] = _sales_price_rv;
                        _dt_invent.Rows[0]["amount_total"] = _amount_total;
                        _dt_invent.Rows[0]["amount_total_rv"] = _amount_total_rv;
                        _dt_invent.Rows[0]["vat_amount"] = _vat_amount;
                        _dt_invent.Rows[0]["vat_amount_rv"] = _vat_amount_rv;
                    }
                    else if (_from_module == 2 || _from_module == 3)
                    {
                        _dt_invent.Rows[0]["sales_price"] = _sales_price;
                        _dt_invent.Rows[0]["sales_price_rv"] = _sales_price_rv;
                        _dt_invent.Rows[0]["amount_total"] = _amount_total_rv * -1;
                        _dt_invent.Rows[0]["amount_total_rv"] = _amount_total * -1;
                        _dt_invent.Rows[0]["vat_amount"] = _vat_amount_rv * -1;
                        _dt_invent.Rows[0]["vat_amount_rv"] = _vat_amount * -1;
                        _dt_invent.Rows[0]["serial_number"] = _serial_number;
                        _dt_invent.Rows[0]["batch_number"] = _batch_number;
                    }

                    // These assignments decide the stored totals and VAT. They are negated for
                    // modules 0, 2 and 3 and kept as entered for module 1, matching the quantity
                    // sign. Example: Ialt 500 and Moms 125 on a sales order are stored as -500 and
                    // -125.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dt_invent.Rows[0]["amount_total"] = _amount_total * -1;
                        _dt_invent.Rows[0]["amount_total_rv"] = _amount_total_rv * -1;
                        _dt_invent.Rows[0]["vat_amount"] = _vat_amount * -1;
                        _dt_invent.Rows[0]["vat_amount_rv"] = _vat_amount_rv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_invent.Rows[0]["amount_total"] = _amount_total;
                        _dt_invent.Rows[0]["amount_total_rv"] = _amount_total_rv;
                        _dt_invent.Rows[0]["vat_amount"] = _vat_amount;
                        _dt_invent.Rows[0]["vat_amount_rv"] = _vat_amount_rv;
                    }

                    // The VAT code always comes from GlobalVar.ActiveStdMomsKode rather than from
                    // the line. The line's own tax handling arrives separately through the
                    // _tax_code parameter.
                    _dt_invent.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dt_invent.Rows[0]["line_discount"] = _line_discount;
                    // bottom_discount takes the call's _bundrabatPct, so every line passed in one
                    // call with the same value shares it.
                    _dt_invent.Rows[0]["bottom_discount"] = _bundrabatPct;

                    _dt_invent.Rows[0]["account"] = _account;
                    _dt_invent.Rows[0]["account_name"] = _account_name;

                    // line_action follows the same module split as the quantity sign: 1 for
                    // invoices and 0 for the others.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dt_invent.Rows[0]["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_invent.Rows[0]["line_action"] = 1;
                    }

                    // The identification id is written back unchanged. Only the modification stamp
                    // is refreshed, and c_date and c_by keep their stored values.
                    _dt_invent.Rows[0]["trans_akt"] = 0;
                    _dt_invent.Rows[0]["identification_id"] = _identification_id;
                    _dt_invent.Rows[0]["m_date"] = DateTime.Now;
                    _dt_invent.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    _dt_invent.Rows[0]["tax_code"] = _tax_code;

                    // AcceptChanges runs before DoUpdate_WOC, so the row reaches it in the
                    // Unchanged state. The name "id" is passed with the table and the connection.
                    _dt_invent.AcceptChanges();
                    int _rows_affected = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_invent, 0, 1, true, "id", cn);
                    bOK = true;
                }
                #endregion

                #region DELETE inventtrans
                // Reached when the line has an empty item number or a Lagerkode other than 1 or 2.
                // The transaction is deleted, and the ref id is reset to 0 so the caller no longer
                // points at it.
                if (!bOK)
                {
                    //delete inventtrans hvis item_no = ""
                    _dt_invent = new DataTable();
                    _dt_invent = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(company: company, _identification_id: _identification_id, da: da);
                    _identification_id = 0;

                    // The previous item's summary is recomputed only when the item number changed
                    // and _with_invensum_update is set. If only the Lagerkode changed, no summary
                    // update runs in this block.
                    if (_item_no != _old_item_no)  //hvis en ny vare er indtastet på linien sker følgende
                    {
                        //opdatering invensum for den gamle vare (på den gamle vare er der blevet sat transaktion, men fjernet igen)
                        if (_with_invensum_update)
                            update_invensum_from_inven_transactions_one_product(_old_item_no, da: da, cn: cn, _with_loader: false);
                    }
                }
                else
                {
                    // After a successful rewrite, the same rule applies: only the previous item's
                    // summary is recomputed, and only when the item changed and
                    // _with_invensum_update is set.
                    if (_item_no != _old_item_no)  //hvis en ny vare er indtastet på linien sker følgende
                    {
                        //opdatering invensum for den gamle vare (på den gamle vare er der blevet sat transaktion, men fjernet igen)
                        if (_with_invensum_update)
                            update_invensum_from_inven_transactions_one_product(_old_item_no, da: da, cn: cn, _with_loader: false);
                    }
                }
                #endregion

                // True whether the row was rewritten or deleted.
                _ret_value = true;
            }
            else if (_dt_invent.Rows.Count == 0) //Opret linie
            {
                // Becomes true only after a row is inserted. It decides below whether the id is
                // cleared or the summary is recomputed.
                bool bOK = false;

                //Hvis varenr = ""
                //hhv. læg transaktion på inven_transactions eller ej
                if (_item_no != "" &&
                    (_invent_type == (Lagerkoder)1 || _invent_type == (Lagerkoder)2))
                {
                    // A fresh id from Get_Next_identification_id goes into the ref parameter. A
                    // later call that passes it back finds this row and takes the update branch
                    // instead of inserting again.
                    _identification_id = Landaro.DAL.db_no_serie_func.Get_Next_identification_id(da);

                    // Same mapping of module and Reservation to a status description as in the
                    // update branch, and it must match the line_status set below.
                    string _posting_text = "";
                    if (_from_module == 0)
                    {
                        _posting_text = _this_order_processing == order_processing.Reservation ?
                            SystemEnums.GetDescription((Inven_trans_line_status)5) :
                            SystemEnums.GetDescription((Inven_trans_line_status)3);
                    }
                    else if (_from_module == 1)
                    {
                        _posting_text = _this_order_processing == order_processing.Reservation ?
                            SystemEnums.GetDescription((Inven_trans_line_status)6) :
                            SystemEnums.GetDescription((Inven_trans_line_status)4);
                    }
                    else if (_from_module == 2)
                    {
                        _posting_text = SystemEnums.GetDescription((Inven_trans_line_status)7);
                    }
                    else if (_from_module == 3)
                    {
                        _posting_text = SystemEnums.GetDescription((Inven_trans_line_status)8);
                    }

                    // NewRow takes its columns from the empty table returned by the lookup. That
                    // table must therefore carry the full transaction schema even when no row
                    // matches, or the column indexers below fail.
                    DataRow _dr_invent = _dt_invent.NewRow();
                    _dr_invent["Company"] = company;
                    _dr_invent["trans_date"] = DateTime.Today;
                    _dr_invent["item_number"] = _item_no;
                    if (_posting_text == "")
                    {
                        _dr_invent["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annex_no.ToString() + ")";
                    }
                    else if (_posting_text != "")
                    {
                        _dr_invent["posting_text"] = _posting_text + " (B:" + _annex_no.ToString() + ")";
                    }
                    _dr_invent["location_id"] = _location_id;

                    // The same line_type and line_status rules as in the update branch: the
                    // quantity sign picks line_type, and the module together with Reservation
                    // picks line_status.
                    if (_from_module == 0)
                    {
                        _dr_invent["line_type"] = _quantity > 0 ? 0 : 1;
                        _dr_invent["line_status"] = _this_order_processing == order_processing.Reservation ? 5 : 3;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_invent["line_type"] = _quantity > 0 ? 1 : 0;
                        _dr_invent["line_status"] = _this_order_processing == order_processing.Reservation ? 6 : 4;
                    }
                    else if (_from_module == 2)
                    {
                        _dr_invent["line_type"] = _quantity > 0 ? 0 : 1;
                        _dr_invent["line_status"] = 7;
                    }
                    else if (_from_module == 3)
                    {
                        _dr_invent["line_type"] = _quantity > 0 ? 0 : 1;
                        _dr_invent["line_status"] = 8;
                    }

                    // Currency falls back to GlobalVar.ActiveStdValuta and the exchange rate falls
                    // back to 10000, exactly as in the update branch.
                    _dr_invent["annex_no"] = _annex_no;
                    _dr_invent["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    _dr_invent["exchange_rate"] = _kurs > 0 ? _kurs : 10000;

                    // The sign rule matches the update branch: negated for modules 0, 2 and 3 and
                    // positive as entered for invoices.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dr_invent["quantity"] = _quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_invent["quantity"] = _quantity * 1;
                    }

                    _dr_invent["dimension"] = _dimension_code;
                    
                    // Serial and batch default to empty, and only modules 0 and 2 overwrite them
                    // below. Inserted invoice and module 3 transactions therefore keep empty
                    // strings.
                    _dr_invent["serial_number"] = "";
                    _dr_invent["batch_number"] = "";
                    
                    _dr_invent["closed"] = false;
                    _dr_invent["cost_price"] = _cost_price_rv;

                    // Sales prices and the serial and batch numbers are set per module here. The
                    // stored totals and VAT are set by the module 0 and module 1 assignments and
                    // by the module 2 and 3 assignments, mirroring the update branch.
                    if (_from_module == 0)
                    {
                        _dr_invent["sales_price"] = _sales_price;
                        _dr_invent["sales_price_rv"] = _sales_price_rv;
                        _dr_invent["amount_total"] = _quantity * _cost_price_rv * -1; ;
                        _dr_invent["amount_total_rv"] = _quantity * _cost_price * -1; ;
                        _dr_invent["vat_amount"] = _vat_amount_rv * -1;
                        _dr_invent["vat_amount_rv"] = _vat_amount * -1;
                        _dr_invent["serial_number"] = _serial_number;
                        _dr_invent["batch_number"] = _batch_number;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_invent["sales_price"] = _sales_price;
                        _dr_invent["sales_price_rv"] = _sales_price_rv;
                        _dr_invent["amount_total"] = _amount_total;
                        _dr_invent["amount_total_rv"] = _amount_total_rv;
                        _dr_invent["vat_amount"] = _vat_amount;
                        _dr_invent["vat_amount_rv"] = _vat_amount_rv;
                    }
                    else if (_from_module == 2 || _from_module == 3)
                    {
                        _dr_invent["sales_price"] = _sales_price;
                        _dr_invent["sales_price_rv"] = _sales_price_rv;
                        _dr_invent["amount_total"] = _amount_total_rv * -1;
                        _dr_invent["amount_total_rv"] = _amount_total * -1;
                        _dr_invent["vat_amount"] = _vat_amount_rv * -1;
                        _dr_invent["vat_amount_rv"] = _vat_amount * -1;
                        // Only module 2 copies serial and batch numbers here. Module 3 keeps the
                        // empty defaults set above.
                        if (_from_module == 2)
                        {
                            _dr_invent["serial_number"] = _serial_number;
                            _dr_invent["batch_number"] = _batch_number;
                        }
                    }

                    // VAT code, discounts, account and line_action follow the same rules as the
                    // update branch.
                    _dr_invent["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dr_invent["line_discount"] = _line_discount;
                    _dr_invent["bottom_discount"] = _bundrabatPct;

                    _dr_invent["account"] = _account;
                    _dr_invent["account_name"] = _account_name;

                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dr_invent["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dr_invent["line_action"] = 1;
                    }

                    _dr_invent["trans_akt"] = 0;

                    // Stores the id just drawn, which is also returned to the caller through the
                    // ref parameter.
                    _dr_invent["identification_id"] = _identification_id;

                    // A new row gets both creation and modification stamps, with the same user and
                    // the current time.
                    _dr_invent["c_date"] = DateTime.Now;
                    _dr_invent["c_by"] = GlobalVar._CurrentUserId;
                    _dr_invent["m_date"] = DateTime.Now;
                    _dr_invent["m_by"] = GlobalVar._CurrentUserId;
                    _dr_invent["tax_code"] = _tax_code;

                    // The row is added and accepted before DoInsert_WOC, which receives this
                    // one-row table and the connection.
                    _dt_invent.Rows.Add(_dr_invent);
                    _dt_invent.AcceptChanges();

                    int _rows_affected = ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_invent, 0, 1, true, cn);
                    bOK = true;
                }

                #region Always
                // If nothing was inserted, the ref id is reset to 0. If a row was inserted and
                // _with_invensum_update is set, the new item's summary is recomputed.
                if (!bOK)
                {
                    _identification_id = 0;
                }
                else
                { 
                    if (_with_invensum_update)
                        update_invensum_from_inven_transactions_one_product(_item_no, da: da, cn: cn, _with_loader: false);
                }
                #endregion

                // True whether or not a row was inserted.
                _ret_value = true;
            }

            // False only when the lookup returned two or more rows for the identification id.
            return _ret_value;
        }
        #endregion
    }
}
