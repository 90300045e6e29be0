/*
 * Gathers Intrastat entries and EU VAT records for a date range into the form's shared tables,
 * lists and total boxes. get_data loads the sales query's headers and, for imports, purchase
 * headers converted at a rate per 100 into _dt_intra_statistics. For each header it loads the
 * invoice lines and the inventory transactions of its TransAkt, pairs each item line with one
 * transaction and appends intra_statistics entries. It may also add one eu_moms_record_02 per
 * header, and it finally groups those records by buyer CVR. _run_function selects the Intrastat
 * pass or the EU_MOMS pass, which differ in filters and in the totals shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Funcs = ToolLib.DbFunctionsAll;
using ToolLib;
using GlobalCacheAll;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.Products;
using static Landaro.Utilities.Enities.intra_statistics_class;
using wfh = Landaro.Utilities.Loader.WaitFormSmall;

namespace Landaro.Vare
{
    public partial class IntrastatOld : Form
    {
        /// <summary>
        /// Henter export og import data
        /// </summary>
        private void get_data(DateTime _from_date, DateTime _to_date, bool _import_get_køb, bool _export_get_salg,
                  bool _import_eu_get_køb, bool _export_eu_get_salg, wfh _runWaitForm)
        {
            // Nothing runs unless at least one of the four flags is set, not even the form
            // disable. With all four false, the shared tables, lists and text boxes keep whatever
            // an earlier call left in them. The flags only decide whether the export and import
            // fetches run. The mode in _run_function decides which of the two passes below handles
            // the rows.
            if (_import_get_køb == true || _export_get_salg == true || _import_eu_get_køb == true || _export_eu_get_salg == true)
            {
                // Both images are reloaded from the MenuImages folder under
                // GlobalCache.Instance._appPath on every call. They are stored in the fields
                // _image_false and _image_true before any database work starts.
                _image_false = ToolCase.GetImagesFromFileSmall(@"Add.png", (GlobalCache.Instance._appPath + @"\MenuImages"));
                _image_true = ToolCase.GetImagesFromFileSmall(@"Cancel.png", (GlobalCache.Instance._appPath + @"\MenuImages"));

                // A single db_conn serves every query in the method, and its da and cn members are
                // handed to each db_* helper. The using block disposes the connection only after
                // the last query has run and the form has been enabled again.
                using (db_conn conn = new db_conn())
                {
                    // A disabled form takes no user input while the fetch runs. This matters
                    // because the loop below reads cb_export_eu_salg, cb_import_eu_køb and
                    // cb_to_date again for every header. The matching this.Enabled = true is the
                    // last statement inside the using block.
                    this.Enabled = false;

                    //GET CVR NO
                    if (GlobalVar.CompanyInfo != null && GlobalVar.CompanyInfo.CvrNr != null)
                        _company_cvr_no = GlobalVar.CompanyInfo.CvrNr;
              
                    // _dt_intra_statistics_lines is reloaded from get_empty_table for
                    // intra_statistics on every call, before either pass runs. The CVR step just
                    // above overwrites _company_cvr_no only when both CompanyInfo and CvrNr are
                    // non-null. Otherwise the field keeps its earlier value, and that value is
                    // later written as selling_cvr on every EU VAT record.
                    _dt_intra_statistics_lines = db_get_empty_tables_func.get_empty_table(conn.da, "intra_statistics");

                    //INTRSTAT
                    if (_run_function == run_intrastat_or_eu_tax.Intrastat)
                    {
                        //EXPORT
                        if (_export_get_salg == true || _export_eu_get_salg == true)
                        {
                            // The export fetch has to run before the import step. The import step
                            // decides between merging and replacing by counting the rows this step
                            // leaves in _dt_intra_statistics.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [EXPORT]", 100);
                            // _dt_intra_statistics is replaced here, not appended to, so header
                            // rows from an earlier call are dropped at this point.
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, conn.da);

                            //LEVERING
                            _dt_intra_statistics_delivery = db_intra_statistics_func.get_all_sales_invoice_period_delivery(_from_date, _to_date, conn.da);
                            // The delivery rows are passed to the merge helper with id as the key
                            // column and the sales table as the target. When the delivery query
                            // returns no rows the helper is not called, and the sales table stays
                            // as fetched.
                            if (_dt_intra_statistics_delivery.Rows.Count > 0)
                                datatable_tools.DataTableMergeRows_insert_or_update(_dt_intra_statistics_delivery, _dt_intra_statistics, "id");
                        }
                        else
                        {
                            // With no export requested, the sales query still runs so that
                            // _dt_intra_statistics gets the sales column layout. Clear then
                            // removes the rows but keeps the columns. The import step therefore
                            // tests against an empty table of the right shape rather than a table
                            // from an earlier call.
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, conn.da);
                            if (_dt_intra_statistics.Rows.Count > 0)
                                _dt_intra_statistics.Clear();
                        }

                        //IMPORT
                        if (_import_get_køb == true || _import_eu_get_køb == true)
                        {
                            // The import handling depends on what the export step left behind. If
                            // _dt_intra_statistics already holds sales rows, purchases are
                            // converted and merged into it. If it is empty, it is replaced by the
                            // converted purchase rows.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [IMPORT]", 100);

                            // The purchase headers are fetched whenever an import flag is set,
                            // including when they will only be merged into sales rows that already
                            // exist.
                            _dt_purch_intra_statistics = db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, conn.da);
                            // The test passes when either table has rows. When neither has any,
                            // the else branch swaps in the empty purchase table, so the line pass
                            // below sees zero rows and only the totals are reset.
                            if (_dt_intra_statistics.Rows.Count > 0 || _dt_purch_intra_statistics.Rows.Count > 0)
                            {
                                // When sales rows exist but the purchase query returned nothing,
                                // this block is skipped and the sales table is kept unchanged.
                                if (_dt_purch_intra_statistics.Rows.Count > 0)
                                {
                                    //FIND BELØB FOR UDLAND
                                    foreach (DataRow r in _dt_purch_intra_statistics.Rows)
                                    {
                                        // Only headers with both a currency code and a rate are
                                        // considered for conversion. A header with a null Valuta
                                        // or a null Kurs keeps its amounts exactly as stored.
                                        if (r["Valuta"] != DBNull.Value && r["Kurs"] != DBNull.Value)
                                        {
                                            string _valuta = r["Valuta"].ToString();
                                            decimal _valuta_rate = 0.00M;
                                            // Kurs is read with TryParse. Text that does not parse
                                            // leaves the rate at 0, and the next test then leaves
                                            // the header unconverted.
                                            decimal.TryParse(r["Kurs"].ToString(), out _valuta_rate);

                                            // Conversion runs only for headers whose currency
                                            // differs from GlobalVar.ActiveStdValuta and whose
                                            // rate is non-zero. The rate counts standard-currency
                                            // units per 100 foreign units. For example, Subtotal
                                            // 1000.00 at Kurs 745 becomes 1000.00 * 7.45 =
                                            // 7450.00.
                                            if (_valuta != GlobalVar.ActiveStdValuta && _valuta_rate != 0.00M)
                                            {
                                                decimal _subtotal = 0.00M;

                                                // A null Subtotal is written back as 0 rather than
                                                // left null. The same holds for the other three
                                                // columns, so every converted header ends with
                                                // numbers in all four amount columns.
                                                if (r["Subtotal"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Subtotal"].ToString(), out _subtotal);
                                                    // Each amount is multiplied by rate/100 and rounded
                                                    // to 2 places, with midpoints rounded away from
                                                    // zero. For example, 123.45 at Kurs 745 gives
                                                    // 919.7025, which is stored as 919.70. A raw 0.125
                                                    // would become 0.13, where banker's rounding would
                                                    // give 0.12.
                                                    _subtotal = (_subtotal * (_valuta_rate / 100));
                                                    r["Subtotal"] = Math.Round(_subtotal, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Subtotal"] = _subtotal;

                                                decimal _momspligtigt = 0.00M;
                                                if (r["Momspligtigt"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Momspligtigt"].ToString(), out _momspligtigt);
                                                    // Momspligtigt goes through the same
                                                    // multiply-and-round step as Subtotal. A value that
                                                    // fails to parse becomes 0 before the multiplication
                                                    // and is written back as 0.00.
                                                    _momspligtigt = (_momspligtigt * (_valuta_rate / 100));
                                                    r["Momspligtigt"] = Math.Round(_momspligtigt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Momspligtigt"] = _momspligtigt;

                                                decimal _moms = 0.00M;
                                                if (r["Moms"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Moms"].ToString(), out _moms);
                                                    // Moms is converted the same way. Kurs 50 halves it,
                                                    // so 200.00 becomes 200.00 * 0.50 = 100.00.
                                                    _moms = (_moms * (_valuta_rate / 100));
                                                    r["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Moms"] = _moms;

                                                decimal _ialt = 0.00M;

                                                if (r["Ialt"] != DBNull.Value)
                                                {
                                                    // Ialt is converted here at header level. The line
                                                    // pass later reads Kurs again from the header row
                                                    // and converts each purchase line's own Ialt with
                                                    // it.
                                                    decimal.TryParse(r["Ialt"].ToString(), out _ialt);
                                                    _ialt = (_ialt * (_valuta_rate / 100));
                                                    r["Ialt"] = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Ialt"] = _ialt;

                                                // Closes the edit on this row once all four amounts
                                                // are written. Rows that were not converted are not
                                                // touched.
                                                r.EndEdit();
                                            }
                                        }
                                    }

                                    // AcceptChanges marks the converted rows as unchanged. The
                                    // rewritten amounts then count as the rows' original values
                                    // for anything that looks at row state, including the merge
                                    // below.
                                    _dt_purch_intra_statistics.AcceptChanges();
                                    // When sales rows exist, the purchase headers are merged into
                                    // _dt_intra_statistics through Funcs.DataTableMergeRows.
                                    // Otherwise _dt_intra_statistics is pointed at the purchase
                                    // table object itself. Both fields then refer to one
                                    // DataTable, and a change made through either field is seen
                                    // through the other.
                                    if (_dt_intra_statistics.Rows.Count > 0)
                                        Funcs.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
                                    else
                                        _dt_intra_statistics = _dt_purch_intra_statistics;
                                }
                            }
                            else
                                _dt_intra_statistics = _dt_purch_intra_statistics;
                        }

                        //HENT LINJER
                        tb_total_export.Text = tb_total_import.Text = 0.00M.ToString(GlobalVar.use_decimals_format_default);
                        // The two boxes were just set to zero in the default format. With no
                        // header rows they keep showing 0, and nothing is added to the shared
                        // lists.
                        if (_dt_intra_statistics.Rows.Count > 0)
                        {
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [LINJER]", 500);

                            // These running totals live for the whole pass. _subtotalRV_export and
                            // _subtotalRV_import_step are never reset inside the loop, and they
                            // end up in the two text boxes. _subtotalRV_import and
                            // _subtotalRV_export_step are reset for each header and feed that
                            // header's EU VAT record.
                            decimal _subtotalRV_export = 0.00M;
                            decimal _subtotalRV_import = 0.00M;
                            decimal _subtotalRV_import_total = 0.00M;
                            decimal _subtotalRV_import_step = 0.00M;
                            decimal _subtotalRV_import_to = 0.00M;

                            decimal _subtotalRV_export_total = 0.00M;
                            decimal _subtotalRV_export_step = 0.00M;
                            decimal _subtotalRV_export_to = 0.00M;
                            decimal _subtotalRV_export_triangle = 0.00M;
                            decimal _subtotalRV_export_service = 0.00M;

                            // Runs once per header row. Entries and EU VAT records built here are
                            // appended to intra_statistics_list and eu_moms_record_02_list. This
                            // method does not clear either list, so anything already in them
                            // stays.
                            foreach (DataRow r in _dt_intra_statistics.Rows)
                            {
                                // The per-header values are declared inside the loop, so each
                                // header starts from empty strings, zeros and SalesLineTypes.Tom.
                                // Only the totals declared above the loop carry over from one
                                // header to the next.
                                string _record_type = "";
                                int _faktura_no = 0;
                                int _invoice_id = 0;
                                int _line_type_no = 0;
                                SalesLineTypes _line_type = SalesLineTypes.Tom;
                                string _item_no = "";
                                string _item_name = "";
                                long _ident_no = 0;
                                long _trans_akt = 0;
                                long _ident_id = 0;
                                int _line_no = 0;
                                string _country_no = "";
                                string _account_name = "";
                                string _tariff_heading_no = "";
                                string _account_no = "";
                                string _account_cvr_no = "";
                                string _item_unit = "";

                                decimal _amount = 0.00M;
                                string _transaction_type = "";
                                // The header's rate per 100. It stays 0 when Kurs is null, and in
                                // that case the line amounts below are left unconverted.
                                decimal _valuta_rate = 0.00M;
                                decimal _supplementary_unit = 0;

                                // A header with a null record_type is skipped entirely. No invoice
                                // lines are read for it and no EU VAT record is built.
                                if (r["record_type"] != System.DBNull.Value)
                                {
                                    // TransAkt, Faktura and id are converted through their string
                                    // form. A null becomes 0, which then fails the > 0 test below.
                                    // Non-numeric text throws a FormatException, which leaves the
                                    // method.
                                    _trans_akt = (r["TransAkt"] != System.DBNull.Value ? Convert.ToInt64(r["TransAkt"].ToString()) : 0);
                                    _faktura_no = (r["Faktura"] != System.DBNull.Value ? Convert.ToInt32(r["Faktura"].ToString()) : 0);
                                    _invoice_id = (r["id"] != System.DBNull.Value ? Convert.ToInt32(r["id"].ToString()) : 0);
                                    // record_type is lower-cased so that the comparisons with
                                    // "import" and "export" match whatever case the query returns.
                                    // Any other value still reaches the EU VAT step but matches
                                    // neither of its branches.
                                    _record_type = (r["record_type"] != System.DBNull.Value ? r["record_type"].ToString().ToLower() : "");
                                    // A missing country, name, customer number or CVR becomes
                                    // "---". The CVR is the grouping key later on, so all headers
                                    // without a CVR end up in one shared "---" group.
                                    _country_no = (r["Land"] != DBNull.Value ? r["Land"].ToString().ToUpper() : "---");
                                    _account_name = (r["Kundenavn"] != DBNull.Value ? r["Kundenavn"].ToString().ToUpper() : "---");
                                    _account_no = (r["Kundenummer"] != DBNull.Value ? r["Kundenummer"].ToString().ToUpper() : "---");
                                    _account_cvr_no = (r["CVR"] != DBNull.Value ? r["CVR"].ToString().ToUpper() : "---");
                                    // Convert.ToDecimal parses the Kurs text under the current
                                    // culture. Unlike the TryParse in the conversion step, a value
                                    // that does not parse throws here.
                                    _valuta_rate = (r["Kurs"] != DBNull.Value ? Convert.ToDecimal(r["Kurs"].ToString()) : 0.00M);
                                    bool _force_eu_moms_export = false;

                                    // Declared per header. A fresh object is assigned further
                                    // down, after the header's lines have been processed.
                                    eu_moms_record_02 _eu_moms_record_02;

                                    // The force flag is evaluated only for export headers, and
                                    // only while the EU sales checkbox is ticked. For every other
                                    // header it stays false and the EU VAT record is built in the
                                    // normal way.
                                    if (_record_type == "export" && cb_export_eu_salg.Checked == true)
                                    {
                                        _force_eu_moms_export = true;

                                        // The invoice header is fetched by the same id that is
                                        // used for its lines. Any result other than exactly one
                                        // row sets the flag back to false, so the record is not
                                        // suppressed when the header is missing or duplicated.
                                        DataTable _dt_FakHvd = db_salgsbilag_func.get_all_fakhvd_by_id(_invoice_id, conn.da);
                                        if (_dt_FakHvd.Rows.Count == 1)
                                        {
                                            string _cust_acc = "";
                                            string _cust_inv_acc = "";

                                            if (_dt_FakHvd.Rows[0]["FakKundeNr"] != System.DBNull.Value)
                                                _cust_acc = _dt_FakHvd.Rows[0]["FakKundeNr"].ToString();

                                            if (_dt_FakHvd.Rows[0]["LevKundeNr"] != System.DBNull.Value)
                                                _cust_inv_acc = _dt_FakHvd.Rows[0]["LevKundeNr"].ToString();

                                            // The flag ends true only in one case: LevKundeNr is
                                            // non-empty and
                                            // check_invoice_account_country_for_eu_tax returns
                                            // false for the FakKundeNr account. An empty
                                            // LevKundeNr or a true result sets it false. A true
                                            // flag skips this header's EU VAT record but not its
                                            // Intrastat entries.
                                            if (_cust_inv_acc != "")
                                            {
                                                if (db_intra_statistics_func.check_invoice_account_country_for_eu_tax(_cust_acc, conn.da) == true)
                                                    _force_eu_moms_export = false;
                                                else
                                                    _force_eu_moms_export = true;
                                            }
                                            else
                                                _force_eu_moms_export = false;
                                        }
                                        else
                                            _force_eu_moms_export = false;
                                    }

                                    // The two per-header item sums are cleared before the
                                    // condition as well. A header that the condition skips
                                    // therefore reports zero item amounts instead of the previous
                                    // header's sums.
                                    _subtotalRV_export_step = 0.00M;
                                    _subtotalRV_import = 0.00M;
                                    // A header gets its lines read only when TransAkt, Faktura and
                                    // id are all positive and its type is import or export.
                                    // TransAkt is the key that links the invoice to its inventory
                                    // transactions.
                                    if (_trans_akt > 0 && _faktura_no > 0 && _invoice_id > 0 && (_record_type == "import" || _record_type == "export"))
                                    {
                                        // The transactions for the header's TransAkt are loaded
                                        // once. They are then scanned again for each invoice line,
                                        // so the work grows with lines times transactions.
                                        _dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(conn.da, _trans_akt);
                                        // The per-invoice totals are reset here, before the lines
                                        // are read, so the EU VAT record only reflects this
                                        // invoice.
                                        _subtotalRV_export_step = 0.00M;
                                        _subtotalRV_export_triangle = 0.00M;
                                        _subtotalRV_export_total = 0.00M;
                                        _subtotalRV_import_total = 0.00M;
                                        _subtotalRV_export_service = 0.00M;
                                        _subtotalRV_import = 0.00M;

                                        //IMPORT
                                        if (_record_type == "import")
                                            _dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(_invoice_id, conn.da);
                                        else if (_record_type == "export")
                                            _dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_invoice_id, conn.da);

                                        // Both tables must contain rows. A header whose lines have
                                        // no inventory transactions yields no Intrastat entries,
                                        // and its item sums stay 0. Its EU VAT record then puts
                                        // the whole SubtotalRV into the service amount.
                                        if (_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0)
                                        {
                                            if (_record_type == "import")
                                            {
                                                // Each purchase line's VareNr is looked up in the
                                                // product table, one query per line. A line whose
                                                // product is not found is skipped.
                                                foreach (DataRow rr in _dt_invoice_lines.Rows)
                                                {
                                                    _item_no = "";
                                                    _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "");
                                                    _dt_item_no = db_products_func.get_product_by_no(_item_no, true, conn.da, conn.cn);

                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        //STANDARD KOST
                                                        int _item_type = 0;
                                                        // VareType is read with TryParse, so a null or
                                                        // non-numeric type counts as 0. Products of the
                                                        // standard-cost type are left out of this pass
                                                        // entirely.
                                                        int.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VareType"]), out _item_type);
                                                        if (_item_type != (int)ProductTypes.StdCost)
                                                        {
                                                            _line_type_no = 0;
                                                            // The purchase line's LinieType is cast to
                                                            // SalesLineTypes. A purchase line is therefore
                                                            // treated as an item line only when its number
                                                            // equals SalesLineTypes.Vare.
                                                            _line_type_no = (rr["LinieType"] != DBNull.Value ? Convert.ToInt32(rr["LinieType"].ToString()) : 0);
                                                            _line_type = (SalesLineTypes)_line_type_no;

                                                            _ident_no = (rr["identification_id"] != DBNull.Value ? Convert.ToInt64(rr["identification_id"].ToString()) : 0);
                                                            // A null line number is stored as 0. Any other
                                                            // LinieNr goes through Convert.ToInt16, so a value
                                                            // above 32767 throws an OverflowException.
                                                            _line_no = (rr["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(rr["LinieNr"].ToString()));

                                                            // An item line that carries an identification_id is
                                                            // paired with the transaction holding the same id.
                                                            // Item lines with id 0 fall through to the
                                                            // quantity-based pairing in the else branch. Other
                                                            // line types produce nothing.
                                                            if (_line_type == SalesLineTypes.Vare && _ident_no > 0)
                                                            {
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    decimal _productweight_org = 0.00M;
                                                                    string _productweight_with_decimals = "";
                                                                    // The unit weight is formatted with the purchase
                                                                    // decimal format, parsed back, and then rounded to
                                                                    // round_decimals_purch_to places with midpoints away
                                                                    // from zero. If the formatted text does not parse
                                                                    // back, TryParse leaves the weight at 0. Every total
                                                                    // weight for this product is then 0.
                                                                    _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                                    _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                                    _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // Supplementary units, name and unit are taken from
                                                                    // the product, not from the invoice line. A null
                                                                    // name or unit becomes "---".
                                                                    _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                                    _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    _item_unit = (_dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedkøb"].ToString() : "---");

                                                                    // A unit longer than 10 characters is cut to its
                                                                    // first 10. For example, "kilogrammes" (11
                                                                    // characters) becomes "kilogramme".
                                                                    if (_item_unit.Length > 10)
                                                                        _item_unit = _item_unit.Substring(0, 10);

                                                                    // In this branch both a null and an empty tariff
                                                                    // heading end as "---". The other branches replace
                                                                    // only null, so an empty heading stays empty there.
                                                                    _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");
                                                                    _tariff_heading_no = (_tariff_heading_no != "" ? _tariff_heading_no : "---");

                                                                    // Transactions are scanned in stored order, and the
                                                                    // break below means only the first one with a
                                                                    // matching identification_id is used. Later
                                                                    // transactions with the same id are ignored for this
                                                                    // line.
                                                                    foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        _ident_id = 0;
                                                                        _ident_id = (rrr["identification_id"] != DBNull.Value ? Convert.ToInt64(rrr["identification_id"].ToString()) : 0);

                                                                        if (_ident_id == _ident_no)
                                                                        {
                                                                            // An empty item number produces no entry. The break
                                                                            // still ends the scan, so the matching transaction
                                                                            // is consumed without output.
                                                                            if (_item_no != "")
                                                                            {
                                                                                _amount = 0.00M;
                                                                                // The amount is the purchase line's stored Ialt. A
                                                                                // null or unparsable value gives 0, because TryParse
                                                                                // resets its output on failure.
                                                                                decimal.TryParse(rr["Ialt"].ToString(), out _amount);

                                                                                // Converts to standard currency unless the rate is
                                                                                // exactly 100, or 0 from a null Kurs.
                                                                                if (_valuta_rate != 100.00M && _valuta_rate != 0.00M)
                                                                                    _amount = (_amount * (_valuta_rate / 100.00M));

                                                                                // _subtotalRV_import is this header's matched item
                                                                                // total and goes into its EU VAT record.
                                                                                // _subtotalRV_import_step keeps growing across all
                                                                                // headers and is the value shown in the import box.
                                                                                _subtotalRV_import += _amount;
                                                                                _subtotalRV_import_step += _amount;

                                                                                decimal p_weight = 0.00M;
                                                                                string p_weight_with_decimals = "";
                                                                                // The reported quantity comes from the transaction,
                                                                                // not from the invoice line. It is rounded the same
                                                                                // way as the unit weight: formatted with the
                                                                                // purchase format, parsed back, then rounded to
                                                                                // round_decimals_purch_to places.
                                                                                p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                                p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                                decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                                p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                decimal p_wweight_out = 0.00M;
                                                                                string p_wweight_out_with_decimals = "";
                                                                                // Total weight is the quantity times the rounded
                                                                                // unit weight, rounded again. For example, 12 units
                                                                                // at 0.25 give 3.00, and a negative quantity gives a
                                                                                // negative total weight.
                                                                                p_wweight_out = (p_weight * _productweight_org);
                                                                                p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                                p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                // For purchases a positive quantity gets type 11 and
                                                                                // a negative one gets 21. A zero quantity sets
                                                                                // neither, so the entry keeps the type of the
                                                                                // previous matched line of this header, or the empty
                                                                                // string for the first one.
                                                                                if (p_weight > 0)
                                                                                    _transaction_type = "11";    //INDKØB
                                                                                else if (p_weight < 0)
                                                                                    _transaction_type = "21";    //RETUR

                                                                                //INTRASTAT
                                                                                intra_statistics intra_s = new intra_statistics
                                                                                {
                                                                                    Company = GlobalVar.ActiveId,
                                                                                    movement_date = (DateTime)rrr["trans_date"],
                                                                                    movement_type = 0,
                                                                                    annex_no = _faktura_no,
                                                                                    before_no = 0,
                                                                                    line_no = _line_no,
                                                                                    account = rrr["account"].ToString(),
                                                                                    account_name = _account_name,
                                                                                    account_cvr = _account_cvr_no,
                                                                                    country_code = _country_no,
                                                                                    item_number = _item_no,
                                                                                    item_name = _item_name,
                                                                                    item_unit = _item_unit,
                                                                                    tariff_heading_no = _tariff_heading_no,
                                                                                    quantity = p_weight,
                                                                                    weight = _productweight_org,
                                                                                    amount_line = _amount,
                                                                                    amount_line_before = _amount,
                                                                                    weight_total = p_wweight_out,
                                                                                    transaction_type = _transaction_type,
                                                                                    transportation_way = "",
                                                                                    supplementary_units = _supplementary_unit,
                                                                                    checksum = 0,
                                                                                    InvoiceSelected = true
                                                                                };
                                                                                // Entries from identification-matched lines are
                                                                                // added even when their amount is 0. Only the
                                                                                // quantity-matched branch further down filters out
                                                                                // zero amounts.
                                                                                intra_statistics_list.Add(intra_s);
                                                                            }
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (_line_type == SalesLineTypes.Vare && _ident_no == 0)
                                                            {
                                                                // For an item line without an identification id, the
                                                                // line's Antal is the quantity that must be found
                                                                // among the header's transactions.
                                                                decimal p_weight = 0.00M;
                                                                p_weight = (rr["Antal"] != System.DBNull.Value ? Convert.ToDecimal(rr["Antal"].ToString()) : 0.00M);
                                                                int doc_no = 0;
                                                                doc_no = (rr["BilagsNr"] != System.DBNull.Value ? Convert.ToInt32(rr["BilagsNr"].ToString()) : 0);

                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    decimal _productweight_org = 0.00M;
                                                                    string _productweight_with_decimals = "";
                                                                    _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                                    _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                                    _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                                    _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // This branch reads the unit from Enhedsalg, while
                                                                    // the identification branch above reads Enhedkøb.
                                                                    // Both cut the unit to 10 characters.
                                                                    _item_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");

                                                                    if (_item_unit.Length > 10)
                                                                        _item_unit = _item_unit.Substring(0, 10);

                                                                    // Here only a null tariff heading is replaced by
                                                                    // "---". An empty value is stored as empty.
                                                                    _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    // A transaction pairs with the line when three
                                                                    // fields match: item_number equals the line's item,
                                                                    // annex_no equals the header's Faktura, and
                                                                    // trans_akt equals its TransAkt. Its quantity must
                                                                    // also have the same magnitude as Antal. For
                                                                    // example, Antal 4 pairs with a transaction of 4 or
                                                                    // -4, and the first such transaction wins.
                                                                    foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        string _item_no_tmp = "";
                                                                        decimal p_weight_tmp = 0.00M;
                                                                        int doc_no_tmp = 0;
                                                                        int _trans_akt_tmp = 0;

                                                                        _item_no_tmp = (rrr["item_number"] != DBNull.Value ? rrr["item_number"].ToString() : "");
                                                                        p_weight_tmp = (rrr["quantity"] != DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                        doc_no_tmp = (rrr["annex_no"] != DBNull.Value ? Convert.ToInt32(rrr["annex_no"].ToString()) : 0);
                                                                        // trans_akt is read as a 32-bit int here, so a value
                                                                        // beyond the int range throws an OverflowException.
                                                                        // The header's TransAkt is held as a long for the
                                                                        // comparison.
                                                                        _trans_akt_tmp = (rrr["trans_akt"] != DBNull.Value ? Convert.ToInt32(rrr["trans_akt"].ToString()) : 0);

                                                                        // Positive transaction quantities are turned
                                                                        // negative here. The comparison below uses absolute
                                                                        // values on both sides, so the sign of either
                                                                        // quantity does not affect the match.
                                                                        if (p_weight_tmp > 0)
                                                                            p_weight_tmp = (p_weight_tmp * decimal.MinusOne);

                                                                        if (_item_no_tmp == _item_no && _faktura_no == doc_no_tmp && _trans_akt == _trans_akt_tmp && Math.Abs(p_weight_tmp) == Math.Abs(p_weight))
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _amount = 0.00M;
                                                                                // The amount is the purchase line's Ialt, converted
                                                                                // with the header rate under the same rule as in the
                                                                                // identification branch.
                                                                                decimal.TryParse(rr["Ialt"].ToString(), out _amount);

                                                                                if (_valuta_rate != 100.00M && _valuta_rate != 0.00M)
                                                                                    _amount = (_amount * (_valuta_rate / 100.00M));

                                                                                _subtotalRV_import += _amount;
                                                                                _subtotalRV_import_step += _amount;

                                                                                decimal p_weight_out = 0.00M;
                                                                                string p_weight_out_with_decimals = "";
                                                                                // Quantity and total weight come from the paired
                                                                                // transaction and are rounded as above. The line's
                                                                                // Antal was used only to find the pair.
                                                                                p_weight_out = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                                p_weight_out_with_decimals = p_weight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                                decimal.TryParse(p_weight_out_with_decimals, out p_weight_out);
                                                                                p_weight_out = Math.Round(p_weight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                decimal p_wweight_out = 0.00M;
                                                                                string p_wweight_out_with_decimals = "";
                                                                                p_wweight_out = (p_weight_out * _productweight_org);
                                                                                p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                                p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                // Same sign rule as in the other purchase branch:
                                                                                // positive gives 11, negative gives 21.
                                                                                if (p_weight_out > 0)
                                                                                    _transaction_type = "11";    //INDKØB
                                                                                else if (p_weight_out < 0)
                                                                                    _transaction_type = "21";    //RETUR

                                                                                //INTRASTAT
                                                                                intra_statistics intra_s = new intra_statistics
                                                                                {
                                                                                    Company = GlobalVar.ActiveId,
                                                                                    movement_date = (DateTime)rrr["trans_date"],
                                                                                    movement_type = 0,
                                                                                    annex_no = _faktura_no,
                                                                                    before_no = 0,
                                                                                    line_no = _line_no,
                                                                                    account = rrr["account"].ToString(),
                                                                                    account_name = _account_name,
                                                                                    account_cvr = _account_cvr_no,
                                                                                    country_code = _country_no,
                                                                                    item_number = _item_no,
                                                                                    item_name = _item_name,
                                                                                    item_unit = _item_unit,
                                                                                    tariff_heading_no = _tariff_heading_no,
                                                                                    quantity = p_weight_out,
                                                                                    weight = _productweight_org,
                                                                                    amount_line = _amount,
                                                                                    amount_line_before = _amount,
                                                                                    weight_total = p_wweight_out,
                                                                                    transaction_type = _transaction_type,
                                                                                    transportation_way = "",
                                                                                    supplementary_units = _supplementary_unit,
                                                                                    checksum = 0,
                                                                                    InvoiceSelected = true
                                                                                };

                                                                                //Find kun linjer der har økonomisk værdi
                                                                                if (_amount != 0)
                                                                                {
                                                                                    // The amount was added to both import totals before
                                                                                    // this test. A dropped entry has amount 0, so the
                                                                                    // totals come out the same either way.
                                                                                    intra_statistics_list.Add(intra_s);
                                                                                }
                                                                            }
                                                                            // As in the identification branch, only the first
                                                                            // paired transaction is used for this line.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (_record_type.ToLower() == "export")
                                            {
                                                // Sales lines go through the same per-line product
                                                // lookup and the same standard-cost filter as
                                                // purchase lines.
                                                foreach (DataRow rr in _dt_invoice_lines.Rows)
                                                {
                                                    _item_no = "";
                                                    _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "");
                                                    _dt_item_no = db_products_func.get_product_by_no(_item_no, true, conn.da, conn.cn);

                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        //STANDARD KOST
                                                        int _item_type = 0;
                                                        int.TryParse(Convert.ToString(_dt_item_no.Rows[0]["VareType"]), out _item_type);
                                                        if (_item_type != (int)ProductTypes.StdCost)
                                                        {
                                                            _line_type_no = 0;
                                                            _line_type_no = (rr["LinieType"] != DBNull.Value ? Convert.ToInt32(rr["LinieType"].ToString()) : 0);
                                                            _line_type = (SalesLineTypes)_line_type_no;

                                                            _ident_no = (rr["identification_id"] != DBNull.Value ? Convert.ToInt64(rr["identification_id"].ToString()) : 0);
                                                            _line_no = (rr["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(rr["LinieNr"].ToString()));

                                                            // The same two pairing paths apply to sales: by
                                                            // identification_id when the line has one, otherwise
                                                            // by item number and quantity.
                                                            if (_line_type == SalesLineTypes.Vare && _ident_no > 0)
                                                            {
                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    decimal _productweight_org = 0.00M;
                                                                    string _productweight_with_decimals = "";
                                                                    _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                                    _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                                    _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                                    _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    // Sales entries take their unit from Enhedsalg,
                                                                    // truncated to 10 characters below.
                                                                    _item_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");

                                                                    if (_item_unit.Length > 10)
                                                                        _item_unit = _item_unit.Substring(0, 10);

                                                                    // Only a null tariff heading is replaced. An empty
                                                                    // one is stored as empty.
                                                                    _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        _ident_id = 0;
                                                                        _ident_id = (rrr["identification_id"] != DBNull.Value ? Convert.ToInt64(rrr["identification_id"].ToString()) : 0);

                                                                        if (_ident_id == _ident_no)
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _amount = 0.00M;
                                                                                // Export amounts use the sales line's IaltRV with no
                                                                                // rate applied in this method. The purchase
                                                                                // branches, by contrast, convert Ialt with Kurs.
                                                                                decimal.TryParse(rr["IaltRV"].ToString(), out _amount);
                                                                                // _subtotalRV_export is the run total shown in the
                                                                                // export box. _subtotalRV_export_step is this
                                                                                // header's item total for its EU VAT record.
                                                                                _subtotalRV_export += _amount;
                                                                                _subtotalRV_export_step += _amount;

                                                                                decimal p_weight = 0.00M;
                                                                                string p_weight_with_decimals = "";
                                                                                // The quantity comes from the paired transaction and
                                                                                // is rounded with the purchase format and purchase
                                                                                // decimal count, as for imports.
                                                                                p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                                p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                                decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                                p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                decimal p_wweight_out = 0.00M;
                                                                                string p_wweight_out_with_decimals = "";
                                                                                p_wweight_out = (p_weight * _productweight_org);
                                                                                p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                                p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                // For sales the signs are reversed compared with
                                                                                // purchases: a positive transaction quantity gets
                                                                                // type 21 and a negative one gets 11. As with
                                                                                // imports, a zero quantity keeps the previous line's
                                                                                // type.
                                                                                if (p_weight > 0)
                                                                                    _transaction_type = "21";
                                                                                else if (p_weight < 0)
                                                                                    _transaction_type = "11";

                                                                                //INTRASTAT
                                                                                intra_statistics intra_s = new intra_statistics
                                                                                {
                                                                                    Company = GlobalVar.ActiveId,
                                                                                    movement_date = (DateTime)rrr["trans_date"],
                                                                                    movement_type = 1,
                                                                                    annex_no = _faktura_no,
                                                                                    before_no = 0,
                                                                                    line_no = _line_no,
                                                                                    account = rrr["account"].ToString(),
                                                                                    account_name = _account_name,
                                                                                    account_cvr = _account_cvr_no,
                                                                                    country_code = _country_no,
                                                                                    item_number = _item_no,
                                                                                    item_name = _item_name,
                                                                                    item_unit = _item_unit,
                                                                                    tariff_heading_no = _tariff_heading_no,
                                                                                    quantity = p_weight,
                                                                                    weight = _productweight_org,
                                                                                    amount_line = _amount,
                                                                                    amount_line_before = _amount,
                                                                                    weight_total = p_wweight_out,
                                                                                    transaction_type = _transaction_type,
                                                                                    transportation_way = "",
                                                                                    supplementary_units = _supplementary_unit,
                                                                                    checksum = 0,
                                                                                    InvoiceSelected = true
                                                                                };
                                                                                // Identification-matched sales entries are added
                                                                                // whatever their amount. movement_type is 1 on sales
                                                                                // entries and 0 on purchase entries.
                                                                                intra_statistics_list.Add(intra_s);
                                                                            }
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (_line_type == SalesLineTypes.Vare && _ident_no == 0)
                                                            {
                                                                // Sales lines without an identification id are
                                                                // paired on item number and quantity only. annex_no
                                                                // and trans_akt are not compared here; the
                                                                // transaction list was loaded by this header's
                                                                // TransAkt.
                                                                decimal _antal = 0.00M;
                                                                _antal = (rr["Antal"] != System.DBNull.Value ? Convert.ToDecimal(rr["Antal"].ToString()) : 0.00M);

                                                                if (_dt_item_no.Rows.Count > 0)
                                                                {
                                                                    decimal _productweight_org = 0.00M;
                                                                    string _productweight_with_decimals = "";
                                                                    _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                                    _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                                    _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                                    _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                                    _item_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");

                                                                    if (_item_unit.Length > 10)
                                                                        _item_unit = _item_unit.Substring(0, 10);

                                                                    _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                                    foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                                    {
                                                                        string _item_no_tmp = "";
                                                                        decimal _antal_tmp = 0.00M;

                                                                        _item_no_tmp = (rrr["item_number"] != DBNull.Value ? rrr["item_number"].ToString() : "");
                                                                        _antal_tmp = (rrr["quantity"] != DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);

                                                                        // A non-zero transaction quantity is negated and
                                                                        // must then equal Antal exactly. A transaction of -5
                                                                        // becomes 5 and pairs with Antal 5. A transaction of
                                                                        // 5 becomes -5 and pairs only with Antal -5. A zero
                                                                        // stays zero and pairs only with Antal 0.
                                                                        if (_antal_tmp != 0)
                                                                            _antal_tmp = (_antal_tmp * decimal.MinusOne);

                                                                        if (_item_no_tmp == _item_no && _antal_tmp == _antal)
                                                                        {
                                                                            if (_item_no != "")
                                                                            {
                                                                                _amount = 0.00M;
                                                                                // The line's IaltRV is used unconverted. An
                                                                                // unparsable value counts as 0, and the amount
                                                                                // filter below then drops the entry.
                                                                                decimal.TryParse(rr["IaltRV"].ToString(), out _amount);
                                                                                _subtotalRV_export += _amount;
                                                                                _subtotalRV_export_step += _amount;

                                                                                decimal p_weight = 0.00M;
                                                                                string p_weight_with_decimals = "";
                                                                                p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                                p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                                decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                                p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                decimal p_wweight_out = 0.00M;
                                                                                string p_wweight_out_with_decimals = "";
                                                                                p_wweight_out = (p_weight * _productweight_org);
                                                                                p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                                p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                                // Traced through the pairing rule above: a line with
                                                                                // Antal 5 pairs with a transaction of -5. The
                                                                                // quantity is therefore negative and the entry gets
                                                                                // type 11.
                                                                                if (p_weight > 0)
                                                                                    _transaction_type = "21";
                                                                                else if (p_weight < 0)
                                                                                    _transaction_type = "11";

                                                                                //INTRASTAT
                                                                                intra_statistics intra_s = new intra_statistics
                                                                                {
                                                                                    Company = GlobalVar.ActiveId,
                                                                                    movement_date = (DateTime)rrr["trans_date"],
                                                                                    movement_type = 1,
                                                                                    annex_no = _faktura_no,
                                                                                    before_no = 0,
                                                                                    line_no = _line_no,
                                                                                    account = rrr["account"].ToString(),
                                                                                    account_name = _account_name,
                                                                                    account_cvr = _account_cvr_no,
                                                                                    country_code = _country_no,
                                                                                    item_number = _item_no,
                                                                                    item_name = _item_name,
                                                                                    item_unit = _item_unit,
                                                                                    tariff_heading_no = _tariff_heading_no,
                                                                                    quantity = p_weight,
                                                                                    weight = _productweight_org,
                                                                                    amount_line = _amount,
                                                                                    amount_line_before = _amount,
                                                                                    weight_total = p_wweight_out,
                                                                                    transaction_type = _transaction_type,
                                                                                    transportation_way = "",
                                                                                    supplementary_units = _supplementary_unit,
                                                                                    checksum = 0,
                                                                                    InvoiceSelected = true
                                                                                };

                                                                                //Find kun linjer der har økonomisk værdi
                                                                                if (_amount != 0)
                                                                                {
                                                                                    // Zero-amount sales entries are left out, as in the
                                                                                    // matching purchase branch.
                                                                                    intra_statistics_list.Add(intra_s);
                                                                                }
                                                                            }
                                                                            // Only the first transaction that pairs with the
                                                                            // line is used.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A new record is created for every header that has a
                                    // record_type. It is added to eu_moms_record_02_list only when
                                    // one of the branches below fills it.
                                    _eu_moms_record_02 = new eu_moms_record_02();

                                    //EU MOMS
                                    if ((cb_import_eu_køb.Checked == true || cb_export_eu_salg.Checked == true) && _force_eu_moms_export == false)
                                    {
                                        // The record's period end is today unless cb_to_date has a
                                        // value. If that value's text does not parse, TryParse
                                        // sets _last_date to DateTime.MinValue instead of keeping
                                        // today.
                                        DateTime _last_date = DateTime.Today;

                                        if (cb_to_date.Value != null)
                                            DateTime.TryParse(cb_to_date.Value.ToString(), out _last_date);

                                        if (_record_type == "import" && cb_import_eu_køb.Checked == true)
                                        {
                                            // The service part is the header's SubtotalRV minus
                                            // the matched item total. For example, SubtotalRV
                                            // 1000.00 with 600.00 of matched item lines gives
                                            // items 600.00 and services 400.00. With no matched
                                            // lines, the whole SubtotalRV is reported as services.
                                            _subtotalRV_import_total = (r["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(r["SubtotalRV"].ToString()) : 0.00M);

                                            if (_subtotalRV_import != 0.00M)
                                                _subtotalRV_import_total -= _subtotalRV_import;

                                            _eu_moms_record_02.account_no = _account_no;
                                            _eu_moms_record_02.name = _account_name;
                                            _eu_moms_record_02.amount_item = _subtotalRV_import;
                                            _eu_moms_record_02.amount_service = _subtotalRV_import_total;
                                            _eu_moms_record_02.amount_triangle = _subtotalRV_export_total;
                                            _eu_moms_record_02.buyer_cvr = _account_cvr_no;
                                            _eu_moms_record_02.country_code = _country_no;
                                            // "XI" marks an import record and "XE" an export
                                            // record. The grouping step below turns these into the
                                            // words import and export on the grid rows.
                                            _eu_moms_record_02.intern_ref = "XI";
                                            _eu_moms_record_02.period_last_date = _last_date;
                                            _eu_moms_record_02.record_type = 2;
                                            // selling_cvr carries the company CVR read at the
                                            // start of the call, or the field's earlier value when
                                            // no CVR was available.
                                            _eu_moms_record_02.selling_cvr = _company_cvr_no;
                                            _eu_moms_record_02.annex_no = _faktura_no;
                                            eu_moms_record_02_list.Add(_eu_moms_record_02);

                                            // The import grand total grows by the record's three
                                            // parts. Only the EU VAT pass writes the _to totals to
                                            // its boxes; this pass shows the per-line run totals
                                            // instead.
                                            _subtotalRV_import_to += _subtotalRV_import + _subtotalRV_export_total + _subtotalRV_import_total;
                                        }
                                        else if (_record_type.ToLower() == "export" && cb_export_eu_salg.Checked == true)
                                        {
                                            // Exports use the same split as imports, with this
                                            // header's export item total: SubtotalRV minus
                                            // _subtotalRV_export_step.
                                            _subtotalRV_export_service = (r["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(r["SubtotalRV"].ToString()) : 0.00M);

                                            if (_subtotalRV_export_step != 0.00M)
                                                _subtotalRV_export_service -= _subtotalRV_export_step;

                                            _eu_moms_record_02.account_no = _account_no;
                                            _eu_moms_record_02.name = _account_name;
                                            _eu_moms_record_02.amount_item = _subtotalRV_export_step;
                                            _eu_moms_record_02.amount_service = _subtotalRV_export_service;
                                            _eu_moms_record_02.amount_triangle = _subtotalRV_export_triangle;
                                            _eu_moms_record_02.buyer_cvr = _account_cvr_no;
                                            _eu_moms_record_02.country_code = _country_no;
                                            _eu_moms_record_02.intern_ref = "XE";
                                            _eu_moms_record_02.period_last_date = _last_date;
                                            _eu_moms_record_02.record_type = 2;
                                            _eu_moms_record_02.selling_cvr = _company_cvr_no;
                                            _eu_moms_record_02.annex_no = _faktura_no;
                                            eu_moms_record_02_list.Add(_eu_moms_record_02);

                                            // The export grand total accumulates the same three
                                            // parts for each export header that gets a record.
                                            _subtotalRV_export_to += _subtotalRV_export_step + _subtotalRV_export_triangle + _subtotalRV_export_service;
                                        }
                                    }            
                                }
                            }

                            // The records are grouped by buyer CVR into
                            // eu_moms_record_02_list_grid. The walk covers every record in
                            // eu_moms_record_02_list, and both lists are only appended to here.
                            if (eu_moms_record_02_list.Count() > 0)
                            {
                                // These two variables are reused across iterations and reassigned
                                // to new objects before each use.
                                eu_moms_record_02 _eu_moms_record_02 = new eu_moms_record_02();
                                eu_moms_record_02_grid _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                foreach (eu_moms_record_02 _rows in eu_moms_record_02_list)
                                {
                                    // With an empty grid list the search is skipped, and the else
                                    // branch creates the first group directly.
                                    if (eu_moms_record_02_list_grid.Count() > 0)
                                    {
                                        bool _exists = false;
                                        int _idx = -1;

                                        // Every grid row is compared, with no early exit, and _idx
                                        // tracks the current position so the matching row can be
                                        // updated through the list indexer. A row whose buyer_cvr
                                        // equals the record's gets a copy of the record in its
                                        // line list. Its item, service and triangle amounts grow
                                        // by the record's amounts.
                                        foreach (eu_moms_record_02_grid _rows_grid in eu_moms_record_02_list_grid)
                                        {
                                            _idx++;

                                            if (_rows_grid.buyer_cvr == _rows.buyer_cvr)
                                            {
                                                // The line copy takes the amounts, annex number,
                                                // CVRs, country, ref, date and record type. It does
                                                // not take name or account_no, which are kept only
                                                // on the grid row.
                                                _eu_moms_record_02 = new eu_moms_record_02();
                                                _eu_moms_record_02.amount_item = _rows.amount_item;
                                                _eu_moms_record_02.amount_service = _rows.amount_service;
                                                _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                                _eu_moms_record_02.annex_no = _rows.annex_no;
                                                _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                                _eu_moms_record_02.country_code = _rows.country_code;
                                                _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                                _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                                _eu_moms_record_02.record_type = _rows.record_type;
                                                _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                                eu_moms_record_02_list_grid[_idx].eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                                // Worked sums: a group holding item 600.00 and
                                                // service 400.00 receives a record with item 250.00
                                                // and service 0. It ends at item 850.00 and service
                                                // 400.00.
                                                eu_moms_record_02_list_grid[_idx].amount_item = eu_moms_record_02_list_grid[_idx].amount_item + _rows.amount_item;
                                                eu_moms_record_02_list_grid[_idx].amount_service = eu_moms_record_02_list_grid[_idx].amount_service + _rows.amount_service;
                                                eu_moms_record_02_list_grid[_idx].amount_triangle = eu_moms_record_02_list_grid[_idx].amount_triangle + _rows.amount_triangle;

                                                _exists = true;
                                            }
                                        }

                                        // A buyer CVR seen for the first time starts a new grid
                                        // row, whose name, account number and country come from
                                        // this record. Later records with the same CVR only add
                                        // amounts, so a different name or country on them does not
                                        // change the row.
                                        if (!_exists)
                                        {
                                            _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                            _eu_moms_record_02_grid.name = _rows.name;
                                            _eu_moms_record_02_grid.account_no = _rows.account_no;
                                            _eu_moms_record_02_grid.amount_item = _rows.amount_item;
                                            _eu_moms_record_02_grid.amount_service = _rows.amount_service;
                                            _eu_moms_record_02_grid.amount_triangle = _rows.amount_triangle;
                                            _eu_moms_record_02_grid.buyer_cvr = _rows.buyer_cvr;
                                            _eu_moms_record_02_grid.country_code = _rows.country_code;
                                            // "XE" becomes "export", "XI" becomes "import", and
                                            // any other value becomes an empty string. The row
                                            // keeps its first record's ref even when later records
                                            // of the same CVR have the other type.
                                            _eu_moms_record_02_grid.intern_ref = (_rows.intern_ref == "XE" ? "export" 
                                                                               : (_rows.intern_ref == "XI" ? "import" : "")); ;
                                            _eu_moms_record_02_grid.period_last_date = _rows.period_last_date;
                                            _eu_moms_record_02_grid.record_type = _rows.record_type;
                                            _eu_moms_record_02_grid.selling_cvr = _rows.selling_cvr;

                                            _eu_moms_record_02 = new eu_moms_record_02();
                                            _eu_moms_record_02.amount_item = _rows.amount_item;
                                            _eu_moms_record_02.amount_service = _rows.amount_service;
                                            _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                            _eu_moms_record_02.annex_no = _rows.annex_no;
                                            _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                            _eu_moms_record_02.country_code = _rows.country_code;
                                            _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                            _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                            _eu_moms_record_02.record_type = _rows.record_type;
                                            _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                            // The new row gets a fresh line list holding this
                                            // record's copy as its first entry. The row is then
                                            // appended at the end of the grid list.
                                            _eu_moms_record_02_grid.eu_moms_record_02_list_lines = new List<eu_moms_record_02>();
                                            _eu_moms_record_02_grid.eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                            eu_moms_record_02_list_grid.Add(_eu_moms_record_02_grid);
                                        }
                                    }
                                    else
                                    {
                                        // Same construction as the new-group branch above. It is
                                        // used when the grid list is still empty.
                                        _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                        _eu_moms_record_02_grid.name = _rows.name;
                                        _eu_moms_record_02_grid.account_no = _rows.account_no;
                                        _eu_moms_record_02_grid.amount_item = _rows.amount_item;
                                        _eu_moms_record_02_grid.amount_service = _rows.amount_service;
                                        _eu_moms_record_02_grid.amount_triangle = _rows.amount_triangle;
                                        _eu_moms_record_02_grid.buyer_cvr = _rows.buyer_cvr;
                                        _eu_moms_record_02_grid.country_code = _rows.country_code;
                                        _eu_moms_record_02_grid.intern_ref = (_rows.intern_ref == "XE" ? "export"
                                                                           : (_rows.intern_ref == "XI" ? "import" : "")); ;
                                        _eu_moms_record_02_grid.period_last_date = _rows.period_last_date;
                                        _eu_moms_record_02_grid.record_type = _rows.record_type;
                                        _eu_moms_record_02_grid.selling_cvr = _rows.selling_cvr;

                                        _eu_moms_record_02 = new eu_moms_record_02();
                                        _eu_moms_record_02.amount_item = _rows.amount_item;
                                        _eu_moms_record_02.amount_service = _rows.amount_service;
                                        _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                        _eu_moms_record_02.annex_no = _rows.annex_no;
                                        _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                        _eu_moms_record_02.country_code = _rows.country_code;
                                        _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                        _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                        _eu_moms_record_02.record_type = _rows.record_type;
                                        _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                        _eu_moms_record_02_grid.eu_moms_record_02_list_lines = new List<eu_moms_record_02>();
                                        _eu_moms_record_02_grid.eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                        eu_moms_record_02_list_grid.Add(_eu_moms_record_02_grid);
                                    }
                                }
                            }
                          
                            //IMPRT EXPORT SALGSTALLENE
                            tb_total_export.Text = _subtotalRV_export.ToString(GlobalVar.use_decimals_format_default);
                            // The Intrastat boxes show the run totals of matched line amounts. The
                            // export box sums IaltRV of the sales lines, and the import box sums
                            // the converted Ialt of the purchase lines.
                            tb_total_import.Text = _subtotalRV_import_step.ToString(GlobalVar.use_decimals_format_default);
                        }
                    }
                    //EU-MOMS
                    else if (_run_function == run_intrastat_or_eu_tax.EU_MOMS)
                    {
                        //EXPORT
                        if (_export_get_salg == true || _export_eu_get_salg == true)
                        {
                            // This pass fetches only the sales query's headers. Unlike the
                            // Intrastat pass, it does not merge delivery rows into them.
                            _runWaitForm.SetLoaderText("Søger data...til EU Moms [EXPORT]", 100);
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, conn.da);
                        }
                        else
                        {
                            // As in the Intrastat pass, the query runs only to obtain an empty
                            // table with the sales columns once Clear has removed its rows.
                            _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, conn.da);
                            if (_dt_intra_statistics.Rows.Count > 0)
                                _dt_intra_statistics.Clear();
                        }

                        //IMPORT
                        if (_import_get_køb == true || _import_eu_get_køb == true)
                        {
                            // Import only merges, with currency conversion, when sales rows are
                            // already present. Otherwise the converted purchase rows replace the
                            // table.
                            _runWaitForm.SetLoaderText("Søger data...til EU Moms [IMPORT]", 100);

                            // The purchase headers are fetched for the same range whenever an
                            // import flag is set.
                            _dt_purch_intra_statistics = db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, conn.da);
                            // There are three outcomes, as in the Intrastat pass. When both tables
                            // have rows they are merged. When only purchases exist, the converted
                            // purchases replace the table. When neither has rows, the empty
                            // purchase table replaces it.
                            if (_dt_intra_statistics.Rows.Count > 0 || _dt_purch_intra_statistics.Rows.Count > 0)
                            {
                                if (_dt_purch_intra_statistics.Rows.Count > 0)
                                {
                                    //FIND BELØB FOR UDLAND
                                    foreach (DataRow r in _dt_purch_intra_statistics.Rows)
                                    {
                                        // A header with a null Valuta or a null Kurs keeps its
                                        // stored amounts.
                                        if (r["Valuta"] != DBNull.Value && r["Kurs"] != DBNull.Value)
                                        {
                                            string _valuta = r["Valuta"].ToString();
                                            decimal _valuta_rate = 0.00M;
                                            decimal.TryParse(r["Kurs"].ToString(), out _valuta_rate);

                                            // A header already in GlobalVar.ActiveStdValuta keeps
                                            // its amounts even when its Kurs is not 100. A rate
                                            // that parses to 0 also leaves the header unconverted.
                                            if (_valuta != GlobalVar.ActiveStdValuta && _valuta_rate != 0.00M)
                                            {
                                                decimal _subtotal = 0.00M;
                                                
                                                if (r["Subtotal"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Subtotal"].ToString(), out _subtotal);
                                                    // Worked rounding: Subtotal 33.33 at Kurs 745.5
                                                    // gives 33.33 * 7.455 = 248.47515, which is stored
                                                    // as 248.48.
                                                    _subtotal = (_subtotal * (_valuta_rate / 100));
                                                    r["Subtotal"] = Math.Round(_subtotal, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Subtotal"] = _subtotal;

                                                decimal _momspligtigt = 0.00M;
                                                if (r["Momspligtigt"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Momspligtigt"].ToString(), out _momspligtigt);
                                                    _momspligtigt = (_momspligtigt * (_valuta_rate / 100));
                                                    // Momspligtigt is multiplied by rate/100 and rounded
                                                    // to 2 places with midpoints away from zero, like
                                                    // Subtotal.
                                                    r["Momspligtigt"] = Math.Round(_momspligtigt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Momspligtigt"] = _momspligtigt;

                                                decimal _moms = 0.00M;
                                                if (r["Moms"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Moms"].ToString(), out _moms);
                                                    _moms = (_moms * (_valuta_rate / 100));
                                                    r["Moms"] = Math.Round(_moms, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Moms"] = _moms;

                                                decimal _ialt = 0.00M;

                                                if (r["Ialt"] != DBNull.Value)
                                                {
                                                    decimal.TryParse(r["Ialt"].ToString(), out _ialt);
                                                    _ialt = (_ialt * (_valuta_rate / 100));
                                                    // The header's Ialt is converted here. Import lines
                                                    // matched by identification id are converted again
                                                    // from their own Ialt during the line pass.
                                                    r["Ialt"] = Math.Round(_ialt, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    r["Ialt"] = _ialt;

                                                r.EndEdit();
                                            }
                                        }
                                    }

                                    // The converted rows are accepted before the purchase table is
                                    // merged into the sales table or substituted for it.
                                    _dt_purch_intra_statistics.AcceptChanges();
                                    // When substituted, _dt_intra_statistics and
                                    // _dt_purch_intra_statistics refer to the same DataTable
                                    // object.
                                    if (_dt_intra_statistics.Rows.Count > 0)
                                        Funcs.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
                                    else
                                        _dt_intra_statistics = _dt_purch_intra_statistics;
                                }
                            }
                            else
                                _dt_intra_statistics = _dt_purch_intra_statistics;
                        }

                        //HENT LINJER
                        tb_total_export_eu_moms.Text = tb_total_import_eu_moms.Text = 0.00M.ToString(GlobalVar.use_decimals_format_default);
                        // With no headers, both EU VAT boxes keep the 0 just written and the
                        // grouping step is not reached.
                        if (_dt_intra_statistics.Rows.Count > 0)
                        {
                            // The wait-form text is set before the header walk, which runs one or
                            // more queries per header.
                            _runWaitForm.SetLoaderText("Søger data...til intrastat [LINJER]", 500);

                            // This pass keeps the same set of totals as the Intrastat pass. Here
                            // the _to totals are the ones shown at the end; the per-line run
                            // totals are only accumulated.
                            decimal _subtotalRV_export = 0.00M;
                            decimal _subtotalRV_import = 0.00M;
                            decimal _subtotalRV_import_total = 0.00M;
                            decimal _subtotalRV_import_step = 0.00M;
                            decimal _subtotalRV_import_to = 0.00M;

                            decimal _subtotalRV_export_total = 0.00M;
                            decimal _subtotalRV_export_step = 0.00M;
                            decimal _subtotalRV_export_to = 0.00M;
                            decimal _subtotalRV_export_triangle = 0.00M;
                            decimal _subtotalRV_export_service = 0.00M;

                            // Runs once per header row, appending to the same shared lists as the
                            // Intrastat pass.
                            foreach (DataRow r in _dt_intra_statistics.Rows)
                            {
                                // These per-header values start fresh on each iteration, so no
                                // header sees names, rates or item data from the one before.
                                string _record_type = "";
                                int _faktura_no = 0;
                                int _invoice_id = 0;
                                int _line_type_no = 0;
                                SalesLineTypes _line_type = SalesLineTypes.Tom;
                                string _item_no = "";
                                string _item_name = "";
                                long _ident_no = 0;
                                long _trans_akt = 0;
                                long _ident_id = 0;
                                int _line_no = 0;
                                string _country_no = "";
                                string _account_name = "";
                                string _tariff_heading_no = "";
                                string _account_no = "";
                                string _account_cvr_no = "";
                                string _item_unit = "";

                                decimal _amount = 0.00M;
                                string _transaction_type = "";
                                // Stays 0 if Kurs is null, and import line amounts then stay unconverted.
                                decimal _valuta_rate = 0.00M;
                                decimal _supplementary_unit = 0;

                                // Headers with a null record_type produce neither entries nor an
                                // EU VAT record.
                                if (r["record_type"] != System.DBNull.Value)
                                {
                                    // A null TransAkt, Faktura or id becomes 0 and fails the
                                    // condition below. Non-numeric text throws a FormatException.
                                    _trans_akt = (r["TransAkt"] != System.DBNull.Value ? Convert.ToInt64(r["TransAkt"].ToString()) : 0);
                                    _faktura_no = (r["Faktura"] != System.DBNull.Value ? Convert.ToInt32(r["Faktura"].ToString()) : 0);
                                    _invoice_id = (r["id"] != System.DBNull.Value ? Convert.ToInt32(r["id"].ToString()) : 0);
                                    _record_type = (r["record_type"] != System.DBNull.Value ? r["record_type"].ToString().ToLower() : "");
                                    // Missing values become "---". All headers without a CVR later
                                    // share one "---" group.
                                    _country_no = (r["Land"] != DBNull.Value ? r["Land"].ToString().ToUpper() : "---");
                                    _account_name = (r["Kundenavn"] != DBNull.Value ? r["Kundenavn"].ToString().ToUpper() : "---");
                                    _account_no = (r["Kundenummer"] != DBNull.Value ? r["Kundenummer"].ToString().ToUpper() : "---");
                                    _account_cvr_no = (r["CVR"] != DBNull.Value ? r["CVR"].ToString().ToUpper() : "---");
                                    // Kurs is parsed under the current culture, and text that does
                                    // not parse throws. In this pass the rate affects only import
                                    // lines matched by identification id.
                                    _valuta_rate = (r["Kurs"] != DBNull.Value ? Convert.ToDecimal(r["Kurs"].ToString()) : 0.00M);

                                    eu_moms_record_02 _eu_moms_record_02;

                                    // Clearing both item sums before the condition means a skipped
                                    // header reports zero item amounts instead of the previous
                                    // header's sums.
                                    _subtotalRV_export_step = 0.00M;
                                    _subtotalRV_import = 0.00M;
                                    // Lines are read only for headers with positive TransAkt,
                                    // Faktura and id and a type of import or export.
                                    if (_trans_akt > 0 && _faktura_no > 0 && _invoice_id > 0 && (_record_type == "import" || _record_type == "export"))
                                    {
                                        // The transactions are loaded once per header and
                                        // rescanned for each invoice line.
                                        _dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(conn.da, _trans_akt);
                                        _subtotalRV_export_step = 0.00M;
                                        _subtotalRV_export_triangle = 0.00M;
                                        _subtotalRV_export_total = 0.00M;
                                        _subtotalRV_import_total = 0.00M;
                                        _subtotalRV_export_service = 0.00M;
                                        _subtotalRV_import = 0.00M;

                                        //IMPORT
                                        if (_record_type == "import")
                                            _dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(_invoice_id, conn.da);
                                        else if (_record_type == "export")
                                            _dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_invoice_id, conn.da);

                                        // Without both transactions and lines, the header's item
                                        // sums stay 0 and its whole SubtotalRV is reported as
                                        // services.
                                        if (_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0)
                                        {
                                            if (_record_type == "import")
                                            {
                                                // In this pass purchase lines are filtered on line
                                                // type before any product lookup, and the product
                                                // type is not checked, so standard-cost items are
                                                // included.
                                                foreach (DataRow rr in _dt_invoice_lines.Rows)
                                                {
                                                    _line_type_no = 0;
                                                    _line_type_no = (rr["LinieType"] != DBNull.Value ? Convert.ToInt32(rr["LinieType"].ToString()) : 0);
                                                    _line_type = (SalesLineTypes)_line_type_no;

                                                    _ident_no = (rr["identification_id"] != DBNull.Value ? Convert.ToInt64(rr["identification_id"].ToString()) : 0);
                                                    // A null LinieNr is stored as 0. Any other value
                                                    // goes through Convert.ToInt16, so numbers above
                                                    // 32767 throw an OverflowException.
                                                    _line_no = (rr["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(rr["LinieNr"].ToString()));

                                                    if (_line_type == SalesLineTypes.Vare && _ident_no > 0)
                                                    {
                                                        _item_no = "";
                                                        // A null VareNr becomes "---" here rather than an
                                                        // empty string. The lookup then runs with "---", and
                                                        // if such a product exists, the non-empty check
                                                        // further down lets the line through.
                                                        _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "---");
                                                        _dt_item_no = db_products_func.get_product_by_no(_item_no, true, conn.da, conn.cn);

                                                        // A line whose product is not found yields no entry
                                                        // and adds nothing to the item sums.
                                                        if (_dt_item_no.Rows.Count > 0)
                                                        {
                                                            decimal _productweight_org = 0.00M;
                                                            string _productweight_with_decimals = "";
                                                            _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                            _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                            decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                            // The unit weight is formatted with the purchase
                                                            // format, parsed back and rounded to
                                                            // round_decimals_purch_to places. A failed parse
                                                            // leaves it at 0.
                                                            _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                            _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                            _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                            // Purchase entries in this branch take their unit
                                                            // from Enhedkøb, cut below to 10 characters.
                                                            _item_unit = (_dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedkøb"].ToString() : "---");

                                                            if (_item_unit.Length > 10)
                                                                _item_unit = _item_unit.Substring(0, 10);

                                                            _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");
                                                            // Both null and empty tariff headings end as "---"
                                                            // in this branch.
                                                            _tariff_heading_no = (_tariff_heading_no != "" ? _tariff_heading_no : "---");

                                                            // Only the first transaction with the line's
                                                            // identification_id is used, because of the break
                                                            // below.
                                                            foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                            {
                                                                _ident_id = 0;
                                                                _ident_id = (rrr["identification_id"] != DBNull.Value ? Convert.ToInt64(rrr["identification_id"].ToString()) : 0);

                                                                if (_ident_id == _ident_no)
                                                                {
                                                                    // An empty item number ends the scan without an
                                                                    // entry.
                                                                    if (_item_no != "")
                                                                    {
                                                                        _amount = 0.00M;
                                                                        // The purchase line's Ialt is read with TryParse, so
                                                                        // a null or unparsable value is 0.
                                                                        decimal.TryParse(rr["Ialt"].ToString(), out _amount);

                                                                        // Converted with the header rate per 100 unless the
                                                                        // rate is 100, or 0 from a null Kurs.
                                                                        if (_valuta_rate != 100.00M && _valuta_rate != 0.00M)
                                                                            _amount = (_amount * (_valuta_rate / 100.00M));

                                                                        // The per-header sum feeds the EU VAT record. The
                                                                        // run sum keeps growing but is not shown in this
                                                                        // pass.
                                                                        _subtotalRV_import += _amount;
                                                                        _subtotalRV_import_step += _amount;

                                                                        decimal p_weight = 0.00M;
                                                                        string p_weight_with_decimals = "";
                                                                        // The quantity comes from the transaction, rounded
                                                                        // like the unit weight.
                                                                        p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                        p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                        decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                        p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        decimal p_wweight_out = 0.00M;
                                                                        string p_wweight_out_with_decimals = "";
                                                                        // Worked total weight: 8 units at 1.5 give 12.00. A
                                                                        // negative quantity gives a negative total.
                                                                        p_wweight_out = (p_weight * _productweight_org);
                                                                        p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                        p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        // For purchases, positive is 11 and negative is 21.
                                                                        // A zero quantity keeps the type of the previous
                                                                        // matched line of this header, or the empty string.
                                                                        if (p_weight > 0)
                                                                            _transaction_type = "11";    //INDKØB
                                                                        else if (p_weight < 0)
                                                                            _transaction_type = "21";    //RETUR

                                                                        //INTRASTAT
                                                                        intra_statistics intra_s = new intra_statistics
                                                                        {
                                                                            Company = GlobalVar.ActiveId,
                                                                            movement_date = (DateTime)rrr["trans_date"],
                                                                            movement_type = 0,
                                                                            annex_no = _faktura_no,
                                                                            before_no = 0,
                                                                            line_no = _line_no,
                                                                            account = rrr["account"].ToString(),
                                                                            account_name = _account_name,
                                                                            account_cvr = _account_cvr_no,
                                                                            country_code = _country_no,
                                                                            item_number = _item_no,
                                                                            item_name = _item_name,
                                                                            item_unit = _item_unit,
                                                                            tariff_heading_no = _tariff_heading_no,
                                                                            quantity = p_weight,
                                                                            weight = _productweight_org,
                                                                            amount_line = _amount,
                                                                            amount_line_before = _amount,
                                                                            weight_total = p_wweight_out,
                                                                            transaction_type = _transaction_type,
                                                                            transportation_way = "",
                                                                            supplementary_units = _supplementary_unit,
                                                                            checksum = 0,
                                                                            InvoiceSelected = true
                                                                        };
                                                                        // These entries are added whatever their amount.
                                                                        intra_statistics_list.Add(intra_s);
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (_line_type == SalesLineTypes.Vare && _ident_no == 0)
                                                    {
                                                        _item_no = "";
                                                        _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "---");
                                                    }
                                                }
                                            }
                                            else if (_record_type.ToLower() == "export")
                                            {
                                                // Sales lines in this pass also skip the
                                                // standard-cost check. The product is looked up only
                                                // for item lines.
                                                foreach (DataRow rr in _dt_invoice_lines.Rows)
                                                {
                                                    _line_type_no = 0;
                                                    _line_type_no = (rr["LinieType"] != DBNull.Value ? Convert.ToInt32(rr["LinieType"].ToString()) : 0);
                                                    _line_type = (SalesLineTypes)_line_type_no;

                                                    _ident_no = (rr["identification_id"] != DBNull.Value ? Convert.ToInt64(rr["identification_id"].ToString()) : 0);
                                                    _line_no = (rr["LinieNr"] == DBNull.Value ? 0 : Convert.ToInt16(rr["LinieNr"].ToString()));

                                                    if (_line_type == SalesLineTypes.Vare && _ident_no > 0)
                                                    {
                                                        _item_no = "";
                                                        // A null VareNr gives an empty item number here, so
                                                        // after the product lookup the non-empty check
                                                        // suppresses the entry.
                                                        _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "");
                                                        _dt_item_no = db_products_func.get_product_by_no(_item_no, true, conn.da, conn.cn);

                                                        if (_dt_item_no.Rows.Count > 0)
                                                        {
                                                            decimal _productweight_org = 0.00M;
                                                            string _productweight_with_decimals = "";
                                                            _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                            _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                            decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                            _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                            _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                            _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                            // Sales entries use the Enhedsalg unit, truncated to
                                                            // 10 characters.
                                                            _item_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");

                                                            if (_item_unit.Length > 10)
                                                                _item_unit = _item_unit.Substring(0, 10);

                                                            // Only a null tariff heading becomes "---". An empty
                                                            // one stays empty.
                                                            _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                            // The first transaction with a matching
                                                            // identification_id wins.
                                                            foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                            {
                                                                _ident_id = 0;
                                                                _ident_id = (rrr["identification_id"] != DBNull.Value ? Convert.ToInt64(rrr["identification_id"].ToString()) : 0);

                                                                if (_ident_id == _ident_no)
                                                                {
                                                                    if (_item_no != "")
                                                                    {
                                                                        _amount = 0.00M;
                                                                        // The sales line's IaltRV is used with no rate
                                                                        // applied.
                                                                        decimal.TryParse(rr["IaltRV"].ToString(), out _amount);
                                                                        // The export run total is accumulated but not shown
                                                                        // in this pass. The per-header sum goes into the EU
                                                                        // VAT record.
                                                                        _subtotalRV_export += _amount;
                                                                        _subtotalRV_export_step += _amount;

                                                                        decimal p_weight = 0.00M;
                                                                        string p_weight_with_decimals = "";
                                                                        // The quantity comes from the paired transaction,
                                                                        // rounded with the purchase format and decimal
                                                                        // count.
                                                                        p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                        p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                        decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                        p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        decimal p_wweight_out = 0.00M;
                                                                        string p_wweight_out_with_decimals = "";
                                                                        p_wweight_out = (p_weight * _productweight_org);
                                                                        p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                        p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        // Sales reverse the purchase sign rule: positive
                                                                        // gives 21, negative gives 11.
                                                                        if (p_weight > 0)
                                                                            _transaction_type = "21";
                                                                        else if (p_weight < 0)
                                                                            _transaction_type = "11";

                                                                        //INTRASTAT
                                                                        intra_statistics intra_s = new intra_statistics
                                                                        {
                                                                            Company = GlobalVar.ActiveId,
                                                                            movement_date = (DateTime)rrr["trans_date"],
                                                                            movement_type = 1,
                                                                            annex_no = _faktura_no,
                                                                            before_no = 0,
                                                                            line_no = _line_no,
                                                                            account = rrr["account"].ToString(),
                                                                            account_name = _account_name,
                                                                            account_cvr = _account_cvr_no,
                                                                            country_code = _country_no,
                                                                            item_number = _item_no,
                                                                            item_name = _item_name,
                                                                            item_unit = _item_unit,
                                                                            tariff_heading_no = _tariff_heading_no,
                                                                            quantity = p_weight,
                                                                            weight = _productweight_org,
                                                                            amount_line = _amount,
                                                                            amount_line_before = _amount,
                                                                            weight_total = p_wweight_out,
                                                                            transaction_type = _transaction_type,
                                                                            transportation_way = "",
                                                                            supplementary_units = _supplementary_unit,
                                                                            checksum = 0,
                                                                            InvoiceSelected = true
                                                                        };
                                                                        // Identification-matched sales entries are added
                                                                        // whatever their amount.
                                                                        intra_statistics_list.Add(intra_s);
                                                                    }
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (_line_type == SalesLineTypes.Vare && _ident_no == 0)
                                                    {
                                                        _item_no = "";
                                                        _item_no = (rr["VareNr"] != DBNull.Value ? rr["VareNr"].ToString() : "");

                                                        // Antal is the quantity the transaction must mirror,
                                                        // as traced below.
                                                        decimal _antal = 0.00M;
                                                        _antal = (rr["Antal"] != System.DBNull.Value ? Convert.ToDecimal(rr["Antal"].ToString()) : 0.00M);

                                                        // The product is looked up only after the line type
                                                        // check, so non-item lines cost no query.
                                                        _dt_item_no = db_products_func.get_product_by_no(_item_no, true, conn.da, conn.cn);

                                                        if (_dt_item_no.Rows.Count > 0)
                                                        {
                                                            decimal _productweight_org = 0.00M;
                                                            string _productweight_with_decimals = "";
                                                            _productweight_org = (_dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : 0.00M);
                                                            _productweight_with_decimals = _productweight_org.ToString(GlobalVar.use_decimals_format_purch);
                                                            decimal.TryParse(_productweight_with_decimals, out _productweight_org);
                                                            _productweight_org = Math.Round(_productweight_org, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                            // Supplementary units, name and unit come from the
                                                            // product row. A null name or unit becomes "---".
                                                            _supplementary_unit = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0.00M);
                                                            _item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");
                                                            _item_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");

                                                            if (_item_unit.Length > 10)
                                                                _item_unit = _item_unit.Substring(0, 10);

                                                            _tariff_heading_no = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                            // Pairing uses item number and negated quantity
                                                            // only, over the transactions already loaded for
                                                            // this header's TransAkt.
                                                            foreach (DataRow rrr in _dt_invoice_lines_inven_transactions.Rows)
                                                            {
                                                                string _item_no_tmp = "";
                                                                decimal _antal_tmp = 0.00M;

                                                                _item_no_tmp = (rrr["item_number"] != DBNull.Value ? rrr["item_number"].ToString() : "");
                                                                _antal_tmp = (rrr["quantity"] != DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);

                                                                // A transaction of -2.5 becomes 2.5 and pairs with
                                                                // Antal 2.5. A transaction of 2.5 becomes -2.5 and
                                                                // pairs only with Antal -2.5.
                                                                if (_antal_tmp != 0)
                                                                    _antal_tmp = (_antal_tmp * decimal.MinusOne);

                                                                if (_item_no_tmp == _item_no && _antal_tmp == _antal)
                                                                {
                                                                    if (_item_no != "")
                                                                    {
                                                                        _amount = 0.00M;
                                                                        // An unparsable IaltRV counts as 0, and the filter
                                                                        // below then drops the entry.
                                                                        decimal.TryParse(rr["IaltRV"].ToString(), out _amount);
                                                                        _subtotalRV_export += _amount;
                                                                        _subtotalRV_export_step += _amount;

                                                                        decimal p_weight = 0.00M;
                                                                        string p_weight_with_decimals = "";
                                                                        p_weight = (rrr["quantity"] != System.DBNull.Value ? Convert.ToDecimal(rrr["quantity"].ToString()) : 0.00M);
                                                                        p_weight_with_decimals = p_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                                        decimal.TryParse(p_weight_with_decimals, out p_weight);
                                                                        p_weight = Math.Round(p_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        decimal p_wweight_out = 0.00M;
                                                                        string p_wweight_out_with_decimals = "";
                                                                        p_wweight_out = (p_weight * _productweight_org);
                                                                        p_wweight_out_with_decimals = p_wweight_out.ToString(GlobalVar.use_decimals_format_purch);
                                                                        p_wweight_out = Math.Round(p_wweight_out, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                        // Following the pairing above, Antal 2.5 pairs with
                                                                        // a transaction of -2.5, so the entry gets type 11.
                                                                        if (p_weight > 0)
                                                                            _transaction_type = "21";
                                                                        else if (p_weight < 0)
                                                                            _transaction_type = "11";

                                                                        //INTRASTAT
                                                                        intra_statistics intra_s = new intra_statistics
                                                                        {
                                                                            Company = GlobalVar.ActiveId,
                                                                            movement_date = (DateTime)rrr["trans_date"],
                                                                            movement_type = 1,
                                                                            annex_no = _faktura_no,
                                                                            before_no = 0,
                                                                            line_no = _line_no,
                                                                            account = rrr["account"].ToString(),
                                                                            account_name = _account_name,
                                                                            account_cvr = _account_cvr_no,
                                                                            country_code = _country_no,
                                                                            item_number = _item_no,
                                                                            item_name = _item_name,
                                                                            item_unit = _item_unit,
                                                                            tariff_heading_no = _tariff_heading_no,
                                                                            quantity = p_weight,
                                                                            weight = _productweight_org,
                                                                            amount_line = _amount,
                                                                            amount_line_before = _amount,
                                                                            weight_total = p_wweight_out,
                                                                            transaction_type = _transaction_type,
                                                                            transportation_way = "",
                                                                            supplementary_units = _supplementary_unit,
                                                                            checksum = 0,
                                                                            InvoiceSelected = true
                                                                        };

                                                                        //Find kun linjer der har økonomisk værdi
                                                                        if (_amount != 0)
                                                                        {
                                                                            // Zero-amount entries from quantity pairing are
                                                                            // dropped. Their amount of 0 leaves the totals
                                                                            // unchanged either way.
                                                                            intra_statistics_list.Add(intra_s);
                                                                        }
                                                                    }
                                                                    // Only the first transaction that pairs with the
                                                                    // line is used.
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A new record is created per header and added only when a
                                    // branch below fills it.
                                    _eu_moms_record_02 = new eu_moms_record_02();

                                    //EU MOMS
                                    if (cb_import_eu_køb.Checked == true || cb_export_eu_salg.Checked == true)
                                    {
                                        // The period end is today unless cb_to_date has a value.
                                        // Text that does not parse sets it to DateTime.MinValue.
                                        DateTime _last_date = DateTime.Today;

                                        if (cb_to_date.Value != null)
                                            DateTime.TryParse(cb_to_date.Value.ToString(), out _last_date);

                                        if (_record_type == "import" && cb_import_eu_køb.Checked == true)
                                        {
                                            // Services are SubtotalRV minus the matched item
                                            // total. For example, SubtotalRV 500.00 with 500.00 of
                                            // matched lines gives 0.00 services, and with no
                                            // matched lines services are 500.00.
                                            _subtotalRV_import_total = (r["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(r["SubtotalRV"].ToString()) : 0.00M);

                                            if (_subtotalRV_import != 0.00M)
                                                _subtotalRV_import_total -= _subtotalRV_import;

                                            _eu_moms_record_02.account_no = _account_no;
                                            _eu_moms_record_02.name = _account_name;
                                            _eu_moms_record_02.amount_item = _subtotalRV_import;
                                            _eu_moms_record_02.amount_service = _subtotalRV_import_total;
                                            _eu_moms_record_02.amount_triangle = _subtotalRV_export_total;
                                            _eu_moms_record_02.buyer_cvr = _account_cvr_no;
                                            _eu_moms_record_02.country_code = _country_no;
                                            // "XI" is mapped to "import" on the grid row during
                                            // grouping.
                                            _eu_moms_record_02.intern_ref = "XI";
                                            _eu_moms_record_02.period_last_date = _last_date;
                                            _eu_moms_record_02.record_type = 2;
                                            _eu_moms_record_02.selling_cvr = _company_cvr_no;
                                            _eu_moms_record_02.annex_no = _faktura_no;
                                            eu_moms_record_02_list.Add(_eu_moms_record_02);

                                            // Item plus service always equals the header's
                                            // SubtotalRV. The import box therefore shows the sum
                                            // of SubtotalRV over the reported import headers plus
                                            // their triangle parts.
                                            _subtotalRV_import_to += _subtotalRV_import + _subtotalRV_export_total + _subtotalRV_import_total;
                                        }
                                        else if (_record_type.ToLower() == "export" && cb_export_eu_salg.Checked == true)
                                        {
                                            // Export headers use the same split, with the export
                                            // item total subtracted from SubtotalRV.
                                            _subtotalRV_export_service = (r["SubtotalRV"] != DBNull.Value ? Convert.ToDecimal(r["SubtotalRV"].ToString()) : 0.00M);

                                            if (_subtotalRV_export_step != 0.00M)
                                                _subtotalRV_export_service -= _subtotalRV_export_step;

                                            _eu_moms_record_02.account_no = _account_no;
                                            _eu_moms_record_02.name = _account_name;
                                            _eu_moms_record_02.amount_item = _subtotalRV_export_step;
                                            _eu_moms_record_02.amount_service = _subtotalRV_export_service;
                                            _eu_moms_record_02.amount_triangle = _subtotalRV_export_triangle;
                                            _eu_moms_record_02.buyer_cvr = _account_cvr_no;
                                            _eu_moms_record_02.country_code = _country_no;
                                            // "XE" is mapped to "export" on the grid row during
                                            // grouping.
                                            _eu_moms_record_02.intern_ref = "XE";
                                            _eu_moms_record_02.period_last_date = _last_date;
                                            _eu_moms_record_02.record_type = 2;
                                            _eu_moms_record_02.selling_cvr = _company_cvr_no;
                                            _eu_moms_record_02.annex_no = _faktura_no;
                                            eu_moms_record_02_list.Add(_eu_moms_record_02);

                                            // The same identity holds for exports: each export
                                            // header adds its SubtotalRV plus its triangle part to
                                            // the export box total.
                                            _subtotalRV_export_to += _subtotalRV_export_step + _subtotalRV_export_triangle + _subtotalRV_export_service;
                                        }
                                    }
                                }
                            }

                            // Records are grouped by buyer CVR exactly as in the Intrastat pass,
                            // walking every record in eu_moms_record_02_list.
                            if (eu_moms_record_02_list.Count() > 0)
                            {
                                eu_moms_record_02 _eu_moms_record_02 = new eu_moms_record_02();
                                eu_moms_record_02_grid _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                foreach (eu_moms_record_02 _rows in eu_moms_record_02_list)
                                {
                                    // An empty grid list goes straight to the else branch, which
                                    // creates the first group.
                                    if (eu_moms_record_02_list_grid.Count() > 0)
                                    {
                                        bool _exists = false;
                                        int _idx = -1;

                                        // Every grid row is checked without an early exit. _idx
                                        // gives the list position used to update the matching row.
                                        foreach (eu_moms_record_02_grid _rows_grid in eu_moms_record_02_list_grid)
                                        {
                                            _idx++;

                                            if (_rows_grid.buyer_cvr == _rows.buyer_cvr)
                                            {
                                                // The line copy carries amounts, annex number, CVRs,
                                                // country, ref, date and record type, but not name
                                                // or account_no.
                                                _eu_moms_record_02 = new eu_moms_record_02();
                                                _eu_moms_record_02.amount_item = _rows.amount_item;
                                                _eu_moms_record_02.amount_service = _rows.amount_service;
                                                _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                                _eu_moms_record_02.annex_no = _rows.annex_no;
                                                _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                                _eu_moms_record_02.country_code = _rows.country_code;
                                                _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                                _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                                _eu_moms_record_02.record_type = _rows.record_type;
                                                _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                                eu_moms_record_02_list_grid[_idx].eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                                // The group's amounts grow by the record's amounts.
                                                // For example, item 100.00 plus 40.00 gives 140.00,
                                                // and service 0 plus 60.00 gives 60.00.
                                                eu_moms_record_02_list_grid[_idx].amount_item = eu_moms_record_02_list_grid[_idx].amount_item + _rows.amount_item;
                                                eu_moms_record_02_list_grid[_idx].amount_service = eu_moms_record_02_list_grid[_idx].amount_service + _rows.amount_service;
                                                eu_moms_record_02_list_grid[_idx].amount_triangle = eu_moms_record_02_list_grid[_idx].amount_triangle + _rows.amount_triangle;

                                                _exists = true;
                                            }
                                        }

                                        // A new buyer CVR starts a grid row whose name, account
                                        // number, country and ref come from this first record.
                                        if (!_exists)
                                        {
                                            _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                            _eu_moms_record_02_grid.name = _rows.name;
                                            _eu_moms_record_02_grid.account_no = _rows.account_no;
                                            _eu_moms_record_02_grid.amount_item = _rows.amount_item;
                                            _eu_moms_record_02_grid.amount_service = _rows.amount_service;
                                            _eu_moms_record_02_grid.amount_triangle = _rows.amount_triangle;
                                            _eu_moms_record_02_grid.buyer_cvr = _rows.buyer_cvr;
                                            _eu_moms_record_02_grid.country_code = _rows.country_code;
                                            // "XE" gives "export", "XI" gives "import", and
                                            // anything else gives an empty string.
                                            _eu_moms_record_02_grid.intern_ref = (_rows.intern_ref == "XE" ? "export"
                                                                               : (_rows.intern_ref == "XI" ? "import" : "")); ;
                                            _eu_moms_record_02_grid.period_last_date = _rows.period_last_date;
                                            _eu_moms_record_02_grid.record_type = _rows.record_type;
                                            _eu_moms_record_02_grid.selling_cvr = _rows.selling_cvr;

                                            _eu_moms_record_02 = new eu_moms_record_02();
                                            _eu_moms_record_02.amount_item = _rows.amount_item;
                                            _eu_moms_record_02.amount_service = _rows.amount_service;
                                            _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                            _eu_moms_record_02.annex_no = _rows.annex_no;
                                            _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                            _eu_moms_record_02.country_code = _rows.country_code;
                                            _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                            _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                            _eu_moms_record_02.record_type = _rows.record_type;
                                            _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                            // The row gets a fresh line list with this record's
                                            // copy as its first entry.
                                            _eu_moms_record_02_grid.eu_moms_record_02_list_lines = new List<eu_moms_record_02>();
                                            _eu_moms_record_02_grid.eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                            eu_moms_record_02_list_grid.Add(_eu_moms_record_02_grid);
                                        }
                                    }
                                    else
                                    {
                                        // Same construction as the new-group branch, used while
                                        // the grid list is still empty.
                                        _eu_moms_record_02_grid = new eu_moms_record_02_grid();

                                        _eu_moms_record_02_grid.name = _rows.name;
                                        _eu_moms_record_02_grid.account_no = _rows.account_no;
                                        _eu_moms_record_02_grid.amount_item = _rows.amount_item;
                                        _eu_moms_record_02_grid.amount_service = _rows.amount_service;
                                        _eu_moms_record_02_grid.amount_triangle = _rows.amount_triangle;
                                        _eu_moms_record_02_grid.buyer_cvr = _rows.buyer_cvr;
                                        _eu_moms_record_02_grid.country_code = _rows.country_code;
                                        _eu_moms_record_02_grid.intern_ref = (_rows.intern_ref == "XE" ? "export"
                                                                           : (_rows.intern_ref == "XI" ? "import" : "")); ;
                                        _eu_moms_record_02_grid.period_last_date = _rows.period_last_date;
                                        _eu_moms_record_02_grid.record_type = _rows.record_type;
                                        _eu_moms_record_02_grid.selling_cvr = _rows.selling_cvr;

                                        _eu_moms_record_02 = new eu_moms_record_02();
                                        _eu_moms_record_02.amount_item = _rows.amount_item;
                                        _eu_moms_record_02.amount_service = _rows.amount_service;
                                        _eu_moms_record_02.amount_triangle = _rows.amount_triangle;
                                        _eu_moms_record_02.annex_no = _rows.annex_no;
                                        _eu_moms_record_02.buyer_cvr = _rows.buyer_cvr;
                                        _eu_moms_record_02.country_code = _rows.country_code;
                                        _eu_moms_record_02.intern_ref = _rows.intern_ref;
                                        _eu_moms_record_02.period_last_date = _rows.period_last_date;
                                        _eu_moms_record_02.record_type = _rows.record_type;
                                        _eu_moms_record_02.selling_cvr = _rows.selling_cvr;

                                        _eu_moms_record_02_grid.eu_moms_record_02_list_lines = new List<eu_moms_record_02>();
                                        _eu_moms_record_02_grid.eu_moms_record_02_list_lines.Add(_eu_moms_record_02);

                                        eu_moms_record_02_list_grid.Add(_eu_moms_record_02_grid);
                                    }
                                }
                            }

                            //IMPRT EXPORT SALGSTALLENE
                            tb_total_export_eu_moms.Text = _subtotalRV_export_to.ToString(GlobalVar.use_decimals_format_default);
                            // The EU VAT boxes show the _to totals. These count every reported
                            // header, including headers whose lines produced no Intrastat entries.
                            tb_total_import_eu_moms.Text = _subtotalRV_import_to.ToString(GlobalVar.use_decimals_format_default);
                        }
                    }

                    // The form is enabled again only here, after the chosen pass and its grouping
                    // have finished and while the connection is still open.
                    this.Enabled = true;
                }
            }
        }
    }
}
