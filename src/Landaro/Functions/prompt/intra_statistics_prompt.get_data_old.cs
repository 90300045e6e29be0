/*
 * Collects intrastat data for a date range and shows it on the form. get_data_old reads posted
 * sales and purchase invoice heads into _dt_intra_statistics and converts the amounts of
 * foreign-currency purchase heads. It then walks the invoice lines of each qualifying head, pairs
 * stock lines with inventory movements, and appends one intra_statistics entry per pair to
 * intra_statistics_list while summing the import and export totals. bu_search_Click disables the
 * action buttons, detaches the three grids and replaces the result lists with new instances. It
 * then calls get_data behind a wait form, rebinds the grids to the shared fields, and enables each
 * button only for a non-empty result.
 */
using GlobalCacheAll;
using Landaro.DAL;
using ToolLib;
using MenuToolLib;
using SplashScreen;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;

using intra_statistics = Landaro.Utilities.Enities.intra_statistics_class.intra_statistics;
using eu_moms_record_02 = Landaro.Utilities.Enities.intra_statistics_class.eu_moms_record_02;
using eu_moms_record_02_grid = Landaro.Utilities.Enities.intra_statistics_class.eu_moms_record_02_grid;


namespace Landaro.Functions.prompt
{
    public partial class intra_statistics_prompt : Form
    {
        /// <summary>
        /// Builds intrastat lines for the period from posted sales and purchase invoices. Each
        /// stock line is matched to an inventory transaction and added to intra_statistics_list,
        /// while the summed import and export amounts are written to the two total boxes. The form
        /// is disabled while this runs and is enabled again only on the normal path, so an
        /// exception leaves it disabled.
        /// </summary>
        private void get_data_old(DateTime _from_date, DateTime _to_date, Boolean _import_get, Boolean _export_get, SplashScreen.CWaitFormSmall _runWaitForm)
        {
            
            // With both flags false the whole body is skipped. No query runs, the form stays
            // enabled, and the total boxes and result fields keep their previous contents.
            if (_import_get | _export_get)
            {

                // The Add and Cancel images are loaded into two form fields on each run, from the
                // MenuImages folder under the application path. This happens before the connection
                // opens and before the form is disabled.
                _image_false = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_true = ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCache.Instance._appPath + "\\MenuImages");


                // The db_conn is disposed when this block ends, also when an exception is thrown.
                // Its da adapter is passed to every query below, and its cn connection is also
                // passed to the product lookups.
                using (db_conn _d = new db_conn())
                {
                    this.Enabled = false;

                    // Only the first row of the firm info is read. When there are no rows or CvrNr
                    // is null, _company_cvr_no keeps whatever value it held before this call.
                    _dt_company_info = db_firminfo_func.GetFirmInfo(_d.da);
                    if (_dt_company_info.Rows.Count > 0)
                    {
                        if (_dt_company_info.Rows[0]["CvrNr"] != System.DBNull.Value)
                            _company_cvr_no = _dt_company_info.Rows[0]["CvrNr"].ToString();

                    }
                    // The empty table carries the intra_statistics schema and is stored in
                    // _dt_intra_statistics_lines. This method adds no rows to it.
                    _dt_intra_statistics_lines = db_get_empty_tables_func.get_empty_table(_d.da, "intra_statistics");

                    if (_export_get)
                    {
                        _runWaitForm.settext1("Søger data...til intrastat [IMPORT]", 100);
                        // The sales query returns invoice heads for the period. This table is the
                        // base result that purchase rows join below, and it is the table
                        // bu_search_Click binds to grid_data.
                        _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, _d.da);
                    }
                    else
                    {
                        // When export is not requested, the sales query still runs and its rows
                        // are cleared. This keeps the table's column schema so that purchase rows
                        // can be merged or assigned into it.
                        _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, _d.da);
                        // Clear removes the rows but keeps the columns. The count check only
                        // avoids calling it on a table that is already empty.
                        if (_dt_intra_statistics.Rows.Count > 0)
                            _dt_intra_statistics.Clear();
                    }
                
                    if (_import_get)
                    {
                        _runWaitForm.settext1("Søger data...til intrastat [EXPORT]", 100);

                        // Purchase rows are merged into the sales table only when sales rows
                        // exist. Otherwise the purchase table becomes the whole result, so the
                        // table filled here always holds whichever kinds were requested.
                        _dt_purch_intra_statistics = db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, _d.da);
                        // When both tables are empty, the else branch still swaps in the empty
                        // purchase table, so the result then carries the purchase query's columns.
                        if (_dt_intra_statistics.Rows.Count > 0 || _dt_purch_intra_statistics.Rows.Count > 0)
                        {
                            if (_dt_purch_intra_statistics.Rows.Count > 0)
                            {
                                // Each purchase head row is converted in place before any merge or
                                // assignment. The merged rows and a directly assigned table
                                // therefore both hold amounts in the standard currency.
                                foreach (DataRow _purch_row in _dt_purch_intra_statistics.Rows)
                                {
                                    // Rows with a null currency or a null rate are left untouched,
                                    // including all of their amount columns.
                                    if (_purch_row["Valuta"] != DBNull.Value && _purch_row["Kurs"] != DBNull.Value)
                                    {
                                        String _read_currency = _purch_row["Valuta"].ToString();
                                        // new Decimal(0, 0, 0, false, 2) is zero written with two
                                        // decimals. Decimal equality ignores scale, so the
                                        // comparisons below treat it like any other zero.
                                        Decimal _read_rate = new Decimal(0, 0, 0, false, 2);
                                        // TryParse reads the text with the current culture, the
                                        // same culture ToString wrote it in, so a stored decimal
                                        // rate comes back unchanged.
                                        Decimal.TryParse(_purch_row["Kurs"].ToString(), out _read_rate);

                                        // Only rows in a currency other than the active standard
                                        // currency, and with a parsed rate other than zero, are
                                        // converted. Rows already in the standard currency, or
                                        // whose rate fails to parse, keep their amounts.
                                        if (_read_currency != GlobalVar.ActiveStdValuta && _read_rate != new Decimal(0, 0, 0, false, 2))
                                        {
                                            // Only these four amount columns are rewritten. The
                                            // other columns of the row keep their values as read.
                                            foreach (String _amount_column in new String[] { "Subtotal", "Momspligtigt", "Moms", "Ialt" })
                                            {
                                                Decimal _read_amount = new Decimal(0, 0, 0, false, 2);
                                                // In a converted row, a null amount is replaced by
                                                // 0.00 in the else branch, so none of the four
                                                // columns is null afterwards.
                                                if (_purch_row[_amount_column] != DBNull.Value)
                                                {
                                                    Decimal.TryParse(_purch_row[_amount_column].ToString(), out _read_amount);
                                                    // Kurs is quoted per 100 units of foreign currency.
                                                    // For example, an amount of 1000.00 at rate 745.00
                                                    // becomes 1000.00 * 7.45 = 7450.00, and the result
                                                    // is rounded to two decimals away from zero.
                                                    _read_amount = _read_amount * (_read_rate / new Decimal(100));
                                                    _purch_row[_amount_column] = Math.Round(_read_amount, 2, MidpointRounding.AwayFromZero);
                                                }
                                                else
                                                    _purch_row[_amount_column] = _read_amount;
                                            }
                                            // EndEdit closes any pending edit on the row, so the
                                            // assigned values are committed before AcceptChanges
                                            // runs on the whole table.
                                            _purch_row.EndEdit();
                                        }
                                    }
                                }
                                // Changes are accepted before the merge so the converted values
                                // are carried into the sales table as unchanged rows.
                                _dt_purch_intra_statistics.AcceptChanges();
                                // The merge is called with the purchase table first and the sales
                                // table second. In this case _dt_intra_statistics keeps pointing
                                // at the sales table object.
                                if (_dt_intra_statistics.Rows.Count > 0)
                                    DbFunctionsAll.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
                                else
                                    _dt_intra_statistics = _dt_purch_intra_statistics;
                            }
                        }
                        else
                            _dt_intra_statistics = _dt_purch_intra_statistics;
                    }

                    // The same use_decimals_format_default format is used here and for the final
                    // totals, so both boxes show the configured number of decimals either way.
                    tb_total_export.Text = Decimal.Zero.ToString(GlobalVar.use_decimals_format_default);
                    tb_total_import.Text = Decimal.Zero.ToString(GlobalVar.use_decimals_format_default);
                    if (_dt_intra_statistics.Rows.Count > 0)
                    {
                        // This stage text is shown before the per-row pass, which runs the line,
                        // movement and product queries.
                        _runWaitForm.settext1("Søger data...til intrastat [LINJER]", 500);

                        // The totals are locals for this run and start at zero. They are never
                        // added to the value already shown in the boxes.
                        Decimal total_import = 0;
                        Decimal total_export = 0;
                        // Each head row is handled on its own. The locals below are declared again
                        // for every row, so no item, unit or amount value carries over from one
                        // invoice to the next.
                        foreach (DataRow _row in _dt_intra_statistics.Rows)
                        {
                            String _read_record_type = "";

                            Int32 _read_annex_no = 0;
                            Int32 _read_before_no = 0;
                            Int32 _read_line_type = 0;

                            FakturaLineTypes _InvoiceLineType = FakturaLineTypes.None;

                            String _read_item_number = "";

                            String _read_item_name = "";
                            
                            Int64 _read_trans_akt = 0;
                            Int64 _read_identification_id = 0;
                            Int64 _read_identification_id_match = 0;
                            
                            Int32 _read_line_no = 0;

                            String _read_land = "";
                            String _read_cvr_no_akt = "";

                            Decimal _read_supplementary_units = new Decimal(0,0,0,false,2);


                            String _read_debitor_name_akt = "";
                            // _read_transaction_type starts empty for each head row. A zero
                            // quantity on the first matched line of an invoice therefore leaves
                            // the type empty.
                            String _read_transaction_type = "";

                            String _read_ToldPosition = "";
                            String _read_unit = "";

                            Decimal _readline_Beloeb = new Decimal(0, 0, 0, false, 2);

                            Decimal _kurs = new Decimal(0, 0, 0, false, 2);
                            
                            // A row with a null record_type is skipped entirely, before any of its
                            // other columns are read.
                            if (_row["record_type"] != DBNull.Value)
                            {
                                // Convert.ToInt64 and Convert.ToInt32 throw on text that is not a
                                // whole number. Such an exception leaves this method at once, with
                                // the rows handled so far already in the list.
                                _read_trans_akt = _row["TransAkt"] != System.DBNull.Value ? Convert.ToInt64(_row["TransAkt"].ToString()) : 0;
                                _read_annex_no = _row["Faktura"] != DBNull.Value ? Convert.ToInt32(_row["Faktura"].ToString()) : 0;
                                // The id column holds the head id that the line queries below are
                                // keyed on.
                                _read_before_no = _row["id"] != DBNull.Value ? Convert.ToInt32(_row["id"].ToString()) : 0;

                                // Lower-casing makes the record type checks below
                                // case-insensitive, so values such as Import or EXPORT also
                                // qualify.
                                _read_record_type = _row["record_type"] != DBNull.Value ? _row["record_type"].ToString().ToLower() : "";
                                // Country, customer name and CVR are upper-cased, and each becomes
                                // "---" when null, so none of these fields is null on the entries
                                // built from this row.
                                _read_land = (_row["Land"] != DBNull.Value ? _row["Land"].ToString().ToUpper() : "---");
                                _read_debitor_name_akt = (_row["Kundenavn"] != DBNull.Value ? _row["Kundenavn"].ToString().ToUpper() : "---");
                                _read_cvr_no_akt = (_row["CVR"] != DBNull.Value ? _row["CVR"].ToString().ToUpper() : "---");
                                // Convert.ToDecimal parses the text with the current culture. A
                                // null Kurs becomes zero, which the line conversion on the import
                                // side does not apply.
                                _kurs = (_row["Kurs"] != DBNull.Value ? Convert.ToDecimal(_row["Kurs"].ToString()) : new Decimal(0, 0, 0, false, 2));

                                // Only rows that have a transaction id, an invoice number, a head
                                // id and a record type of import or export are expanded into
                                // lines. Other rows stay in the grid but add nothing to the
                                // totals.
                                if (_read_trans_akt > 0 && _read_annex_no > 0 && _read_before_no > 0 && (_read_record_type == "import" || _read_record_type == "export"))
                                {
                                    // Inventory movements are fetched by the head's TransAkt value
                                    // once per qualifying head row, before the record type picks
                                    // the line query. They are then reused for every line of that
                                    // invoice.
                                    _dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(_d.da, _read_trans_akt);

                                    // Import rows read purchase lines and export rows read sales
                                    // invoice lines, both by the head id. The table fields keep
                                    // the last invoice fetched after the method ends.
                                    if (_read_record_type == "import")
                                        _dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(_read_before_no, _d.da);
                                    else if (_read_record_type == "export")
                                        _dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_read_before_no, _d.da);

                                    // Lines are built only when the invoice has both lines and
                                    // inventory transactions. An invoice without stock movements
                                    // contributes nothing to the totals.
                                    if (_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0)
                                    {
                                        if (_read_record_type == "import")
                                        {
                                            foreach (DataRow _line_row in _dt_invoice_lines.Rows)
                                            {
                                                // The reset to zero is overwritten by the next
                                                // statement. A null LinieType also yields zero.
                                                _read_line_type = 0;
                                                _read_line_type = _line_row["LinieType"] != DBNull.Value ? Convert.ToInt32(_line_row["LinieType"].ToString()) : 0;

                                                // Casting an int to the enum never fails. A
                                                // LinieType value that is not Vare, defined or not,
                                                // reaches the final continue.
                                                _InvoiceLineType = (FakturaLineTypes)_read_line_type;

                                                // A null identification_id reads as zero, which
                                                // sends the line to the no-id branch below.
                                                _read_identification_id = _line_row["identification_id"] != DBNull.Value ? Convert.ToInt64(_line_row["identification_id"].ToString()) : 0;
                                                // LinieNr goes through Convert.ToInt16, so a value
                                                // above 32767 throws OverflowException before it
                                                // reaches line_no.
                                                _read_line_no = (Int16)(_line_row["LinieNr"] != DBNull.Value ? Convert.ToInt16(_line_row["LinieNr"].ToString()) : 0);

                                                // Only stock lines (Vare) that carry an
                                                // identification id can be matched to an inventory
                                                // transaction. On the purchase side, stock lines
                                                // without an id are skipped.
                                                if (_InvoiceLineType == FakturaLineTypes.Vare && _read_identification_id > 0)
                                                {

                                                    _read_item_number = "";
                                                    // On the import side a null VareNr becomes "---".
                                                    // That text is not empty, so the item check before
                                                    // building the entry passes whenever a product with
                                                    // that number is found.
                                                    _read_item_number = _line_row["VareNr"] != DBNull.Value ? _line_row["VareNr"].ToString() : "---";

                                                    // The product is looked up once per invoice line. An
                                                    // item with no product row produces no entry and
                                                    // adds nothing to the totals.
                                                    _dt_item_no = db_products_func.get_product_by_no(_read_item_number, true, _d.da, _d.cn);
                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        Decimal _read_item_weight = new Decimal(0, 0, 0, false, 2);
                                                        String _line_itemweight = "";

                                                        // The per-unit weight is formatted with the purchase
                                                        // decimals format, parsed back and rounded. This
                                                        // trims it to the configured purchase precision
                                                        // before it is multiplied by the quantity.
                                                        _read_item_weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : new Decimal(0, 0, 0, false, 2);
                                                        _line_itemweight = _read_item_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        Decimal.TryParse(_line_itemweight, out _read_item_weight);
                                                        // Math.Round with AwayFromZero rounds midpoints up
                                                        // in size. At three decimals, for instance, 0.1225
                                                        // becomes 0.123, where the default banker's rounding
                                                        // would give 0.122.
                                                        _read_item_weight = Math.Round(_read_item_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                        // A null SupplerendeEnheder gives zero. The value is
                                                        // copied to each entry as read and is not multiplied
                                                        // by the quantity.
                                                        _read_supplementary_units = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0);
                                                        _read_item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");

                                                        // Import entries take the product's purchase unit,
                                                        // Enhedkøb. The export branches read Enhedsalg
                                                        // instead.
                                                        _read_unit = (_dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedkøb"].ToString() : "---");
                                                        // The unit is cut to at most 10 characters,
                                                        // apparently the width the intrastat record allows.
                                                        if (_read_unit.Length > 10) _read_unit = _read_unit.Substring(0, 10);

                                                        _read_ToldPosition = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");
                                                        // An empty tariff code is shown as "---" on the
                                                        // import side. The export branches keep the empty
                                                        // string as it is.
                                                        if (_read_ToldPosition == "") _read_ToldPosition = "---";

                                                        // Movements are scanned in the order the query
                                                        // returned them, so when identification ids repeat,
                                                        // that order decides which movement is reported.
                                                        foreach (DataRow _item_row_inven_transactions in _dt_invoice_lines_inven_transactions.Rows)
                                                        {
                                                            _read_identification_id_match = 0;
                                                            // A null movement id reads as zero. This branch is
                                                            // entered only for lines with a positive id, so such
                                                            // a movement never matches.
                                                            _read_identification_id_match = _item_row_inven_transactions["identification_id"] != DBNull.Value ? Convert.ToInt64(_item_row_inven_transactions["identification_id"].ToString()) : 0;

                                                            // The first inventory transaction with the same
                                                            // identification id is used and the search then
                                                            // stops. A second movement with the same id is never
                                                            // counted.
                                                            if (_read_identification_id_match == _read_identification_id)
                                                            {
                                                                // Because a null VareNr was already turned into
                                                                // "---", this check fails only for an item number
                                                                // stored as an empty string.
                                                                if (_read_item_number != "")
                                                                {
                                                                    _readline_Beloeb = new Decimal(0, 0, 0, false, 2);
                                                                    // Ialt is read from the invoice line, not from the
                                                                    // head. For a null cell, DBNull.ToString gives an
                                                                    // empty string, the parse fails, and the amount
                                                                    // stays zero.
                                                                    Decimal.TryParse(_line_row["Ialt"].ToString(), out _readline_Beloeb);

                                                                    // The line currency rate is stored per 100 units,
                                                                    // scaled to two decimals, so 100.00 means no
                                                                    // conversion. For example, Kurs 745.50 turns a line
                                                                    // total of 200.00 into 200.00 * 7.455 = 1491.00.
                                                                    if (_kurs != new Decimal(10000, 0, 0, false, 2) && _kurs != new Decimal(0, 0, 0, false, 2))
                                                                        _readline_Beloeb = _readline_Beloeb * (_kurs / new Decimal(10000, 0, 0, false, 2));

                                                                    // The import total sums converted line amounts, one
                                                                    // per matched line, and is not rounded again.
                                                                    total_import = total_import + _readline_Beloeb;

                                                                    Decimal _read_quantity = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_quantity_round = "";


                                                                    // The reported quantity comes from the inventory
                                                                    // movement, not from the invoice line. A null
                                                                    // quantity becomes zero.
                                                                    _read_quantity = _item_row_inven_transactions["quantity"] != DBNull.Value ? Convert.ToDecimal(_item_row_inven_transactions["quantity"].ToString()) : 0;
                                                                    _read_quantity_round = _read_quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    Decimal.TryParse(_read_quantity_round, out _read_quantity);
                                                                    // The quantity is trimmed with the purchase format
                                                                    // and precision, the same two steps applied to the
                                                                    // unit weight above.
                                                                    _read_quantity = Math.Round(_read_quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 
                                                                    

                                                                    Decimal _read_weight_total = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_weight_total_round = "";

                                                                    _read_weight_total = 0;
                                                                    // The total weight is quantity times rounded unit
                                                                    // weight. For example, quantity 12 at 0.35 per unit
                                                                    // gives 4.20, which is rounded to the purchase
                                                                    // precision.
                                                                    _read_weight_total = _read_quantity * _read_item_weight;

                                                                    // The formatted string is not used. Only the
                                                                    // Math.Round result sets weight_total.
                                                                    _read_weight_total_round = _read_weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    _read_weight_total = Math.Round(_read_weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                                    // On the import side, positive stock movements are
                                                                    // marked 11 and negative ones 21. A quantity of zero
                                                                    // keeps the type from the previous line, because the
                                                                    // variable is not reset per line.
                                                                    if (_read_quantity > 0)
                                                                        _read_transaction_type = "11";
                                                                    else if (_read_quantity < 0)
                                                                        _read_transaction_type = "21";

                                                                    // Each matched line and movement pair yields one new
                                                                    // entry. Its values come from the head row (annex
                                                                    // number, name, CVR, country), the product row and
                                                                    // the movement row.
                                                                    intra_statistics _readline = new intra_statistics();
                                                                    _readline.Company = GlobalVar.ActiveId;
                                                                    // The movement date is cast directly, so a null
                                                                    // trans_date throws InvalidCastException instead of
                                                                    // falling back to a default.
                                                                    _readline.movement_date = (DateTime)_item_row_inven_transactions["trans_date"];
                                                                    // movement_type 0 marks import entries. Both export
                                                                    // branches write 1.
                                                                    _readline.movement_type = 0;
                                                                    _readline.annex_no = _read_annex_no;
                                                                    // before_no is always written as 0 here, whatever
                                                                    // head id was read.
                                                                    _readline.before_no = 0;
                                                                    _readline.line_no = _read_line_no;
                                                                    // The account comes from the movement row.
                                                                    // DBNull.ToString yields an empty string when the
                                                                    // account is null.
                                                                    _readline.account = _item_row_inven_transactions["account"].ToString();
                                                                    _readline.account_name = _read_debitor_name_akt;
                                                                    _readline.account_cvr = _read_cvr_no_akt;
                                                                    _readline.country_code = _read_land;
                                                                    _readline.item_number = _read_item_number;
                                                                    _readline.item_name = _read_item_name;
                                                                    _readline.item_unit = _read_unit;
                                                                    _readline.tariff_heading_no = _read_ToldPosition;
                                                                    _readline.quantity = _read_quantity;
                                                                    // weight holds the rounded per-unit weight, while
                                                                    // weight_total holds the quantity times that weight.
                                                                    _readline.weight = _read_item_weight;
                                                                    // amount_line is the same converted amount that was
                                                                    // added to total_import, so the import entries in
                                                                    // the list sum to the import total.
                                                                    _readline.amount_line = _readline_Beloeb;
                                                                    _readline.weight_total = _read_weight_total;
                                                                    _readline.transaction_type = _read_transaction_type;
                                                                    // transportation_way is left empty and checksum is
                                                                    // zero on every entry built in this method.
                                                                    _readline.transportation_way = "";
                                                                    _readline.supplementary_units = _read_supplementary_units;
                                                                    _readline.checksum = 0;

                                                                    // The entry goes into the form's list field. This
                                                                    // method never clears that list, so unless the
                                                                    // caller replaces the list first, new entries are
                                                                    // appended to earlier ones.
                                                                    intra_statistics_list.Add(_readline);

                                                                }
                                                                // The break runs even when the item number is empty,
                                                                // so at most one transaction is examined per matched
                                                                // line.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (_InvoiceLineType == FakturaLineTypes.Vare && _read_identification_id == 0)
                                                {
                                                    _read_item_number = "";
                                                    _read_item_number = _line_row["VareNr"] != DBNull.Value ? _line_row["VareNr"].ToString() : "---";
                                                    // Purchase stock lines without an identification id
                                                    // are not reported.
                                                    continue;
                                                }
                                                else
                                                    continue;
                                            }
                                        }
                                        else if (_read_record_type.ToLower() == "export")
                                        {
                                            // The export branch repeats the import steps with the
                                            // sales unit, the IaltRV amount, movement type 1 and
                                            // mirrored transaction codes. It also adds a second
                                            // pass for lines without an identification id.
                                            foreach (DataRow _line_row in _dt_invoice_lines.Rows)
                                            {
                                                _read_line_type = 0;
                                                _read_line_type = _line_row["LinieType"] != DBNull.Value ? Convert.ToInt32(_line_row["LinieType"].ToString()) : 0;

                                                _InvoiceLineType = (FakturaLineTypes)_read_line_type;

                                                _read_identification_id = _line_row["identification_id"] != DBNull.Value ? Convert.ToInt64(_line_row["identification_id"].ToString()) : 0;
                                                _read_line_no = (Int16)(_line_row["LinieNr"] != DBNull.Value ? Convert.ToInt16(_line_row["LinieNr"].ToString()) : 0);

                                                // Sales stock lines with an identification id are
                                                // paired by that id, in the same way as on the
                                                // import side.
                                                if (_InvoiceLineType == FakturaLineTypes.Vare && _read_identification_id > 0)
                                                {
                                                    _read_item_number = "";
                                                    // Here a null VareNr becomes an empty string. The
                                                    // item check below then fails and the line adds
                                                    // nothing, though the movement search still stops at
                                                    // the first id match.
                                                    _read_item_number = _line_row["VareNr"] != DBNull.Value ? _line_row["VareNr"].ToString() : "";

                                                    // When no product row is found, the line is dropped
                                                    // without touching the export total.
                                                    _dt_item_no = db_products_func.get_product_by_no(_read_item_number, true, _d.da, _d.cn);
                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        Decimal _read_item_weight = new Decimal(0, 0, 0, false, 2);
                                                        String _line_itemweight = "";

                                                        _read_item_weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : new Decimal(0, 0, 0, false, 2);
                                                        _line_itemweight = _read_item_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        Decimal.TryParse(_line_itemweight, out _read_item_weight);
                                                        _read_item_weight = Math.Round(_read_item_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                        _read_supplementary_units = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0);
                                                        _read_item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");

                                                        // Sales units are cut to 10 characters, the same
                                                        // limit as the purchase unit on the import side.
                                                        _read_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");
                                                        if (_read_unit.Length > 10) _read_unit = _read_unit.Substring(0, 10);

                                                        _read_ToldPosition = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                        foreach (DataRow _item_row_inven_transactions in _dt_invoice_lines_inven_transactions.Rows)
                                                        {
                                                            _read_identification_id_match = 0;
                                                            _read_identification_id_match = _item_row_inven_transactions["identification_id"] != DBNull.Value ? Convert.ToInt64(_item_row_inven_transactions["identification_id"].ToString()) : 0;

                                                            if (_read_identification_id_match == _read_identification_id)
                                                            {
                                                                if (_read_item_number != "")
                                                                {
                                                                    _readline_Beloeb = new Decimal(0, 0, 0, false, 2);
                                                                    // Export amounts come from IaltRV and are not
                                                                    // converted with the row rate, unlike import
                                                                    // amounts.
                                                                    Decimal.TryParse(_line_row["IaltRV"].ToString(), out _readline_Beloeb);

                                                                    // IaltRV is added to the export total as read, with
                                                                    // no rounding and no currency conversion.
                                                                    total_export = total_export + _readline_Beloeb;

                                                                    Decimal _read_quantity = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_quantity_round = "";

                                                                    // As on the import side, the quantity comes from the
                                                                    // movement and is trimmed with the purchase format
                                                                    // and precision.
                                                                    _read_quantity = _item_row_inven_transactions["quantity"] != DBNull.Value ? Convert.ToDecimal(_item_row_inven_transactions["quantity"].ToString()) : 0;
                                                                    _read_quantity_round = _read_quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    Decimal.TryParse(_read_quantity_round, out _read_quantity);
                                                                    _read_quantity = Math.Round(_read_quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                                    Decimal _read_weight_total = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_weight_total_round = "";

                                                                    _read_weight_total = 0;
                                                                    _read_weight_total = _read_quantity * _read_item_weight;

                                                                    _read_weight_total_round = _read_weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    _read_weight_total = Math.Round(_read_weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                                    // The export side mirrors import. Outgoing stock
                                                                    // (positive quantity here) is marked 21 and negative
                                                                    // is marked 11.
                                                                    if (_read_quantity > 0)
                                                                        _read_transaction_type = "21";
                                                                    else if (_read_quantity < 0)
                                                                        _read_transaction_type = "11";

                                                                    // The export entry fills the same fields as the
                                                                    // import entry. Only movement_type, the unit column,
                                                                    // the amount column and the code mapping differ.
                                                                    intra_statistics _readline = new intra_statistics();
                                                                    _readline.Company = GlobalVar.ActiveId;
                                                                    _readline.movement_date = (DateTime)_item_row_inven_transactions["trans_date"];
                                                                    _readline.movement_type = 1;
                                                                    _readline.annex_no = _read_annex_no;
                                                                    _readline.before_no = 0;
                                                                    _readline.line_no = _read_line_no;
                                                                    _readline.account = _item_row_inven_transactions["account"].ToString();
                                                                    _readline.account_name = _read_debitor_name_akt;
                                                                    _readline.account_cvr = _read_cvr_no_akt;
                                                                    _readline.country_code = _read_land;
                                                                    _readline.item_number = _read_item_number;
                                                                    _readline.item_name = _read_item_name;
                                                                    _readline.item_unit = _read_unit;
                                                                    _readline.tariff_heading_no = _read_ToldPosition;
                                                                    _readline.quantity = _read_quantity;
                                                                    _readline.weight = _read_item_weight; 
                                                                    _readline.amount_line = _readline_Beloeb;
                                                                    _readline.weight_total = _read_weight_total;
                                                                    _readline.transaction_type = _read_transaction_type;
                                                                    _readline.transportation_way = "";
                                                                    _readline.supplementary_units = _read_supplementary_units;
                                                                    _readline.checksum = 0;

                                                                    intra_statistics_list.Add(_readline);
                                                                }
                                                                // As on the import side, the search stops at the
                                                                // first id match even when no entry was added.
                                                                break;
                                                            }
                                                        }

                                                    }

                                                }
                                                else if (_InvoiceLineType == FakturaLineTypes.Vare && _read_identification_id == 0)
                                                {
                                                    // Sales stock lines without an identification id are
                                                    // paired by item number and quantity instead. Unlike
                                                    // purchase lines, they can still be reported.
                                                    _read_item_number = "";
                                                    _read_item_number = _line_row["VareNr"] != DBNull.Value ? _line_row["VareNr"].ToString() : "";

                                                    Decimal _read_antal_line = new Decimal(0, 0, 0, false, 2);
                                                    // Antal is the invoice quantity that a movement must
                                                    // equal once its sign is flipped. A null Antal gives
                                                    // zero, which matches only a movement with zero
                                                    // quantity.
                                                    _read_antal_line = _line_row["Antal"] != DBNull.Value ? Convert.ToDecimal(_line_row["Antal"].ToString()) : 0;

                                                    // The product lookup and the weight, unit and tariff
                                                    // steps below match those of the id branch.
                                                    _dt_item_no = db_products_func.get_product_by_no(_read_item_number, true, _d.da, _d.cn);
                                                    if (_dt_item_no.Rows.Count > 0)
                                                    {
                                                        Decimal _read_item_weight = new Decimal(0, 0, 0, false, 2);
                                                        String _line_itemweight = "";

                                                        _read_item_weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString()) : new Decimal(0, 0, 0, false, 2);
                                                        _line_itemweight = _read_item_weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        Decimal.TryParse(_line_itemweight, out _read_item_weight);
                                                        _read_item_weight = Math.Round(_read_item_weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                        _read_supplementary_units = (_dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value ? Convert.ToDecimal(_dt_item_no.Rows[0]["SupplerendeEnheder"].ToString()) : 0);
                                                        _read_item_name = (_dt_item_no.Rows[0]["Navn"] != DBNull.Value ? _dt_item_no.Rows[0]["Navn"].ToString() : "---");

                                                        _read_unit = (_dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value ? _dt_item_no.Rows[0]["Enhedsalg"].ToString() : "---");
                                                        if (_read_unit.Length > 10) _read_unit = _read_unit.Substring(0, 10);

                                                        _read_ToldPosition = (_dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value ? _dt_item_no.Rows[0]["ToldPosition"].ToString() : "---");

                                                        foreach (DataRow _item_row_inven_transactions in _dt_invoice_lines_inven_transactions.Rows)
                                                        {
                                                            // A null movement item number becomes empty. It can
                                                            // then only match an empty invoice item number, and
                                                            // that case is rejected by the item check further
                                                            // down.
                                                            String _line_item_no = _item_row_inven_transactions["item_number"] != DBNull.Value ? _item_row_inven_transactions["item_number"].ToString() : "";

                                                            // A null movement quantity becomes zero and is left
                                                            // unflipped by the next step.
                                                            Decimal _antal_inv_line = _item_row_inven_transactions["quantity"] != DBNull.Value ? Convert.ToDecimal(_item_row_inven_transactions["quantity"].ToString()) : new Decimal(0, 0, 0, false, 2);

                                                            // Sales movements are stored with negated quantity,
                                                            // so the sign is flipped before comparing with the
                                                            // invoice line quantity. For example, a movement of
                                                            // -5 matches a line with Antal 5.
                                                            if (_antal_inv_line != new Decimal(0, 0, 0, false, 2)) _antal_inv_line = _antal_inv_line * (Decimal)(-1.00);

                                                            // The first transaction with the same item number
                                                            // and equal quantity is taken. Two identical lines
                                                            // on one invoice can therefore both match the same
                                                            // movement.
                                                            if (_line_item_no == _read_item_number && _antal_inv_line == _read_antal_line)
                                                            {
                                                                // An empty invoice item number ends here. No amount
                                                                // is summed and no entry is built, though the break
                                                                // below still ends the search.
                                                                if (_read_item_number != "")
                                                                {
                                                                    _readline_Beloeb = new Decimal(0, 0, 0, false, 2);
                                                                    Decimal.TryParse(_line_row["IaltRV"].ToString(), out _readline_Beloeb);

                                                                    // The amount is added to the export total before the
                                                                    // zero-amount check below, which has no effect on
                                                                    // the sum.
                                                                    total_export = total_export + _readline_Beloeb;

                                                                    Decimal _read_quantity = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_quantity_round = "";

                                                                    // The movement's own quantity, which is negative for
                                                                    // sales, is reported. That makes these fallback
                                                                    // lines typed 11 under the sign rule below.
                                                                    _read_quantity = _item_row_inven_transactions["quantity"] != DBNull.Value ? Convert.ToDecimal(_item_row_inven_transactions["quantity"].ToString()) : 0;
                                                                    _read_quantity_round = _read_quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    Decimal.TryParse(_read_quantity_round, out _read_quantity);
                                                                    _read_quantity = Math.Round(_read_quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                                    Decimal _read_weight_total = new Decimal(0, 0, 0, false, 2);
                                                                    String _read_weight_total_round = "";

                                                                    _read_weight_total = 0;
                                                                    _read_weight_total = _read_quantity * _read_item_weight;

                                                                    _read_weight_total_round = _read_weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    _read_weight_total = Math.Round(_read_weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero); 

                                                                    // Because the quantity taken here is the movement's
                                                                    // own, an ordinary sale with a negative movement
                                                                    // gets code 11.
                                                                    if (_read_quantity > 0)
                                                                        _read_transaction_type = "21";
                                                                    else if (_read_quantity < 0)
                                                                        _read_transaction_type = "11";

                                                                    // These fallback entries are built with the same
                                                                    // field values as in the id branch, including
                                                                    // movement_type 1.
                                                                    intra_statistics _readline = new intra_statistics();
                                                                    _readline.Company = GlobalVar.ActiveId;
                                                                    _readline.movement_date = (DateTime)_item_row_inven_transactions["trans_date"];
                                                                    _readline.movement_type = 1;
                                                                    _readline.annex_no = _read_annex_no;
                                                                    _readline.before_no = 0;
                                                                    _readline.line_no = _read_line_no;
                                                                    _readline.account = _item_row_inven_transactions["account"].ToString();
                                                                    _readline.account_name = _read_debitor_name_akt;
                                                                    _readline.account_cvr = _read_cvr_no_akt;
                                                                    _readline.country_code = _read_land;
                                                                    _readline.item_number = _read_item_number;
                                                                    _readline.item_name = _read_item_name;
                                                                    _readline.item_unit = _read_unit;
                                                                    _readline.tariff_heading_no = _read_ToldPosition;
                                                                    _readline.quantity = _read_quantity;
                                                                    _readline.weight = _read_item_weight;
                                                                    _readline.amount_line = _readline_Beloeb;
                                                                    _readline.weight_total = _read_weight_total;
                                                                    _readline.transaction_type = _read_transaction_type;
                                                                    _readline.transportation_way = "";
                                                                    _readline.supplementary_units = _read_supplementary_units;
                                                                    _readline.checksum = 0;

                                                                    // In the fallback path, lines with a zero amount are
                                                                    // left out of the list.
                                                                    if (_readline_Beloeb != new Decimal(0, 0, 0, false, 2))
                                                                    {
                                                                        intra_statistics_list.Add(_readline);
                                                                    }
                                                                }
                                                                // The search stops after the first match, whether or
                                                                // not the entry was kept.
                                                                break;
                                                            }
                                                        }

                                                    }
                                                    // The continue is reached whether or not a product
                                                    // row was found for the item.
                                                    continue;
                                                }
                                                else
                                                    continue;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        // The totals are written only when any rows were found. Otherwise the
                        // boxes keep the zero totals set before the search.
                        tb_total_export.Text = total_export.ToString(GlobalVar.use_decimals_format_default);
                        // The import total sums line amounts converted with the head rate, and the
                        // export total sums IaltRV as read. Both are shown in the default decimals
                        // format.
                        tb_total_import.Text = total_import.ToString(GlobalVar.use_decimals_format_default);

                    }
                    // Re-enabling happens before db_conn is disposed at the end of the using
                    // block.
                    this.Enabled = true;
                }


            }
        }

        /// <summary>
        /// Resets all three grids and result lists, runs the search for the chosen date range and
        /// flags, and then enables each action button only if its data set is not empty.
        /// </summary>
        private void bu_search_Click(object sender, System.EventArgs e)
        {
            // The buttons are disabled first, so that a failed or empty search never leaves them
            // enabled for stale data.
            bu_ok.Enabled = false;
            bu_ok_eu_moms.Enabled = false;
            bu_export_excel.Enabled = false;

            // Nothing runs unless at least one of the sales or purchase boxes is ticked. The EU
            // boxes alone do not start a search.
            if (this.cb_export_salg.Checked || this.cb_import_køb.Checked)
            {
                // The try covers the whole search, so an exception raised while fetching or
                // binding lands in the catch below and does not reach the message loop.
                try
                {
                    // The data sources are detached before the lists are replaced, so the grids do
                    // not bind to lists being rebuilt.
                    grid_item_lines.DataSource = null;
                    // All three grids are detached, including grid_data, which is bound to a
                    // DataTable rather than a list.
                    grid_data.DataSource = null;
                    grid_eu_moms.DataSource = null;


                    // New list instances are created for each search. The grids are rebound below
                    // to these instances.
                    intra_statistics_list = new List<intra_statistics>();
                    // eu_moms_record_02_list is recreated along with the others, but only the grid
                    // list is bound to grid_eu_moms below.
                    eu_moms_record_02_list = new List<eu_moms_record_02>();
                    eu_moms_record_02_list_grid = new List<eu_moms_record_02_grid>();

                    // A new wait form is created and shown for every search. It is closed and
                    // disposed on both the success path and the failure path.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                    // The call that follows receives the date range, the states of all four
                    // checkboxes and this wait form.
                    _runWaitForm.settext1("Søger date...til intrastat [START]", 100);

                    // The import flag comes from the purchase box and the export flag from the
                    // sales box.
                    get_data(this.cb_from_date.DateTime, this.cb_to_date.DateTime, this.cb_import_køb.Checked, this.cb_export_salg.Checked, this.cb_import_eu_køb.Checked, this.cb_export_eu_salg.Checked, _runWaitForm);

                    // grid_data shows the invoice head table, grid_item_lines shows the built
                    // intrastat lines and grid_eu_moms shows the EU VAT grid list.
                    grid_data.DataSource = _dt_intra_statistics;
                    grid_item_lines.DataSource = intra_statistics_list;
                    grid_eu_moms.DataSource = eu_moms_record_02_list_grid;

                    _runWaitForm.settext1("Søger data...til intrastat [FÆRDIG]", 100);
                    // CloseWaitForm is passed 1000, and the form is disposed right after, just as
                    // on the error path.
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();

                    // Excel export depends on the head rows, while bu_ok depends on the built
                    // lines. A search that finds heads but no matched stock lines enables only the
                    // export button.
                    if (_dt_intra_statistics.Rows.Count > 0)
                        bu_export_excel.Enabled = true;

                    if (intra_statistics_list.Count() > 0)
                        bu_ok.Enabled = true;
                    
                    // The EU VAT button depends on the grid list, not on eu_moms_record_02_list.
                    if (eu_moms_record_02_list_grid.Count() > 0)
                        bu_ok_eu_moms.Enabled = true;

                    
                }
                catch
                {
                    // On any failure the wait form is closed and the buttons stay disabled. The
                    // exception is swallowed without a message, and the grids stay empty.
                    _runWaitForm.settext1("Søger data...fejl [FÆRDIG]", 1000);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }

                
            }

        }
    }
}
