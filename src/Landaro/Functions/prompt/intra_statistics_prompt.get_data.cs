/*
 * Builds intrastat records and EU moms records for a date range from the company's sales and
 * purchase invoices. It loads the period's sales and/or purchase invoice headers, converts
 * foreign-currency purchase amounts to the standard currency, and combines both into one table.
 * For each import or export header it loads the invoice lines and the inventory transactions
 * posted under the same transaction number. It pairs stock-item lines with those transactions and
 * appends one intra_statistics record per pair to intra_statistics_list. When the EU check boxes
 * are ticked it also appends one eu_moms_record_02 per invoice, splitting the header's SubtotalRV
 * into item and service amounts, and then groups these by buyer CVR into
 * eu_moms_record_02_list_grid. The form stays disabled while a single database connection serves
 * every query, and the four total text boxes show the sums at the end.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions.global_function3;
using Landaro.Functions.prices;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.intra_statistics_class;

using GlobalCacheAll;

using SplashScreen;

using ToolLib;


#endregion

namespace Landaro.Functions.prompt {
    public partial class intra_statistics_prompt : Form {
    #region functions

        /// <summary>
        /// The dates bound both invoice queries, and the four flags choose which invoice sets are
        /// read. _runWaitForm only receives progress text. There is no return value: results land
        /// in the data-table fields, intra_statistics_list, eu_moms_record_02_list,
        /// eu_moms_record_02_list_grid and the total text boxes. Records are appended to whatever
        /// those lists already hold, because nothing in this method empties them first.
        /// </summary>
        private void get_data(DateTime _from_date, DateTime _to_date, bool _import_get_køb, bool _export_get_salg, bool _import_eu_get_køb, bool _export_eu_get_salg, CWaitFormSmall _runWaitForm) {
            // When all four flags are false the method does nothing at all: no query runs, the
            // form stays enabled and the text boxes keep their previous contents.
            if(_import_get_køb || _export_get_salg || _import_eu_get_køb || _export_eu_get_salg) {
                // Both small images are loaded from the MenuImages folder under the application
                // path and stored in fields before any database work starts.
                _image_false = ToolCase.GetImagesFromFileSmall("Add.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_true = ToolCase.GetImagesFromFileSmall("Cancel.png", GlobalCache.Instance._appPath + "\\MenuImages");
                // This one connection, with its data adapter mydb.da and connection mydb.cn, is
                // passed to every database helper below. It is disposed when the block ends, after
                // Enabled is set back to true.
                using(var mydb = new db_conn()) // Creating a database connection
                {
                    // The form is disabled for the whole load so the user cannot change dates or
                    // check boxes while the loops read them. It is re-enabled as the last
                    // statement inside the using block.
                    Enabled = false;

                    #region **** COMPANY info ****

                    // The company's CVR number comes from the first firm-info row and later fills
                    // selling_cvr on each EU moms record. If the table is empty or CvrNr is null,
                    // _company_cvr_no keeps whatever value it already had.
                    _dt_company_info = db_firminfo_func.GetFirmInfo(mydb.da);
                    if(_dt_company_info.Rows.Count > 0) {
                        if(!(_dt_company_info.Rows[0]["CvrNr"] == DBNull.Value))
                            _company_cvr_no = _dt_company_info.Rows[0]["CvrNr"].ToString();
                    }

                    #endregion

                    #region **** RECORD 01 + 02 ****

                    // This fetches an empty table with the intra_statistics layout into
                    // _dt_intra_statistics_lines, and nothing in this method adds rows to it.
                    _dt_intra_statistics_lines = db_get_empty_tables_func.get_empty_table(mydb.da, "intra_statistics");

                    #region **** ALL SALES INVOICES + IMPORT ****

                    // The sales query runs whenever either export flag is set. EU and non-EU
                    // export share the same query, so this method never filters the rows by the
                    // export_eu flag.
                    if(_export_get_salg || _export_eu_get_salg) {
                        _runWaitForm.settext1("Søger data...til intrastat [EXPORT]", 100);
                        // alle salgsfakturaer i periode
                        _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, mydb.da);
                    } else {
                        // The sales query still runs when no export is wanted, and its rows are
                        // then cleared. _dt_intra_statistics therefore keeps the sales column
                        // layout but holds no sales invoices, so the purchase section below either
                        // replaces it or leaves it empty.
                        _dt_intra_statistics = db_intra_statistics_func.get_all_sales_invoice_period(_from_date, _to_date, mydb.da);
                        if(_dt_intra_statistics.Rows.Count > 0)
                            _dt_intra_statistics.Clear();
                    }

                    #endregion

                    #region **** ALL PURCH INVOICES ****
                    // altså køb i udland

                    if(_import_get_køb || _import_eu_get_køb) {
                        // Purchases are merged into the sales table only when the sales table has
                        // rows. When the sales table is empty, the converted purchase table
                        // replaces it.
                        _runWaitForm.settext1("Søger data...til intrastat [IMPORT]", 100);

                        // alle indkøbsfakturaer i periode
                        _dt_purch_intra_statistics = db_intra_statistics_func.get_all_purch_invoice_period(_from_date, _to_date, mydb.da);
                        // When both tables are empty, the else branch at the end of this block
                        // still assigns the empty purchase table, so the loop below finds no rows
                        // either way.
                        if(_dt_intra_statistics.Rows.Count > 0 || _dt_purch_intra_statistics.Rows.Count > 0) {
                            if(_dt_purch_intra_statistics.Rows.Count > 0) {
                                // omregn priser
                                foreach(DataRow row in _dt_purch_intra_statistics.Rows) {
                                    // A purchase row with a null Valuta or a null Kurs keeps its
                                    // amounts in the invoice currency unchanged.
                                    if(row["Valuta"] != DBNull.Value && row["Kurs"] != DBNull.Value) { // fandt valuta
                                        string _valuta = row["Valuta"].ToString();
                                        decimal _valutakurs = 0.00M;
                                        // If Kurs does not parse, _valutakurs stays 0 and the
                                        // condition below skips the row, exactly as if no rate
                                        // were stored.
                                        decimal.TryParse(row["Kurs"].ToString(), out _valutakurs);
                                        // Only rows whose currency differs from the active
                                        // standard currency are converted. Rows already in the
                                        // standard currency, or with a zero rate, are left as they
                                        // are.
                                        if(_valuta != GlobalVar.ActiveStdValuta && _valutakurs != 0.00M) {
                                            decimal subtotal = 0.00M;
                                            if(!(row["Subtotal"] == DBNull.Value)) {
                                                decimal.TryParse(row["Subtotal"].ToString(), out subtotal);
                                                // The rate is quoted per 100 units of foreign
                                                // currency. For example, a Subtotal of 1,000.00 at
                                                // Kurs 745.00 becomes 1,000.00 × 745.00 / 100 =
                                                // 7,450.00, which is then rounded to 2 decimals away
                                                // from zero.
                                                subtotal = subtotal * _valutakurs / 100; // kurs 100
                                                row["Subtotal"] = Math.Round(subtotal, 2, MidpointRounding.AwayFromZero);
                                            } else
                                                row["Subtotal"] = subtotal;

                                            // Momspligtigt, Moms and Ialt follow the same per-100
                                            // conversion and 2-decimal away-from-zero rounding as
                                            // Subtotal. A null value in any of them is written as
                                            // 0, so after conversion none of the four amount
                                            // columns is DBNull.
                                            decimal momspligtigt = 0.00M;
                                            if(!(row["Momspligtigt"] == DBNull.Value)) {
                                                decimal.TryParse(row["Momspligtigt"].ToString(), out momspligtigt);
                                                momspligtigt = momspligtigt * _valutakurs / 100; // kurs 100
                                                row["Momspligtigt"] = Math.Round(momspligtigt, 2, MidpointRounding.AwayFromZero);
                                            } else
                                                row["Momspligtigt"] = momspligtigt;

                                            decimal moms = 0.00M;
                                            if(!(row["Moms"] == DBNull.Value)) {
                                                decimal.TryParse(row["Moms"].ToString(), out moms);
                                                moms = moms * _valutakurs / 100; // kurs 100
                                                row["Moms"] = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                            } else
                                                row["Moms"] = moms;

                                            decimal ialt = 0.00M;
                                            if(!(row["Ialt"] == DBNull.Value)) {
                                                decimal.TryParse(row["Ialt"].ToString(), out ialt);
                                                ialt = ialt * _valutakurs / 100; // kurs 100
                                                row["Ialt"] = Math.Round(ialt, 2, MidpointRounding.AwayFromZero);
                                            } else
                                                row["Ialt"] = ialt;

                                            // EndEdit commits the pending changes to this row
                                            // before the loop moves on to the next one.
                                            row.EndEdit();
                                        }
                                    }
                                }
                                // AcceptChanges marks the converted values as original, so the
                                // purchase rows go into the merge or replacement below as
                                // unchanged rows rather than modified ones.
                                _dt_purch_intra_statistics.AcceptChanges();

                                /// merge purch into all data record02
                                if(_dt_intra_statistics.Rows.Count > 0)
                                    DbFunctionsAll.DataTableMergeRows(_dt_purch_intra_statistics, _dt_intra_statistics);
                                else
                                    _dt_intra_statistics = _dt_purch_intra_statistics;
                            }
                        } else
                            _dt_intra_statistics = _dt_purch_intra_statistics;
                    }

                    #endregion

                    #region **** VAR, LOOP TO DATA TABLE 02 + CALC TILL 03 ****

                    // All four totals start at zero formatted with the default decimal format. If
                    // the combined table turns out empty, these zeros are what the user sees.
                    tb_total_export.Text = tb_total_import.Text = tb_total_export_eu_moms.Text = tb_total_import_eu_moms.Text = 0.00M.ToString(GlobalVar.use_decimals_format_default);
                    // Every intrastat and EU moms record is built inside this block, so a period
                    // without invoice rows adds nothing to either list.
                    if(_dt_intra_statistics.Rows.Count > 0) {
                        _runWaitForm.settext1("Søger data...til intrastat [LINJER]", 500);

                        // total_import and total_export accumulate line amounts across every
                        // invoice row in the period, and the final text boxes show them.
                        decimal total_import = 0.00M; // i ialt kroner
                        decimal total_export = 0.00M; // i ialt kroner
                        // The two moms totals and the two line_sum_total_*_eu sums are reset for
                        // each invoice row, so they hold one invoice's values at a time.
                        // total_export_subtotalrv and total_import_subtotalrv carry the sums for
                        // the whole period.
                        decimal moms_import_eu_total = 0.00M; // moms fra indkøb i eu/kreditnota
                        decimal moms_export_eu_total = 0.00M; // moms fra salg i eu/kreditnota
                        decimal total_export_subtotalrv = 0.00M;
                        decimal total_import_subtotalrv = 0.00M;
                        // _amount_triangle is only ever set to zero in this method, so every EU
                        // moms record and both EU totals include a triangle amount of zero.
                        decimal _amount_triangle = 0.00M;
                        decimal line_sum_total_import_eu = 0.00M;
                        decimal line_sum_total_export_eu = 0.00M;

                        // Each row is one invoice header, either a sales header from the export
                        // query or a purchase header from the import query. Its record_type column
                        // tells the two kinds apart.
                        foreach(DataRow row in _dt_intra_statistics.Rows) {
                            // These locals are declared per header row. Within one invoice, a line
                            // whose quantity is exactly 0 therefore keeps the previous line's
                            // transaction_type, or "" if it is the first line.
                            string record_type = "";
                            int faktura = 0;
                            int id = 0;
                            int line_type;
                            FakturaLineTypes linietype = FakturaLineTypes.N;
                            string item_number = "";
                            string item_name = "";
                            long ExplodedItemID = 0;
                            long ItemLedgerEntryID = 0;
                            long LinieTransaktID = 0;
                            int line_no = 0;
                            string country_code = "";
                            string navn = "";
                            decimal line_sum = 0.00M;
                            string cvrnr = "";
                            string kundenummer = "";
                            string item_unit = "";
                            string tariff_heading_no = "";
                            decimal supplementary_units = 0.00M;
                            string transaction_type = "";

                            decimal kurs = 0.00M;

                            // Rows with a null record_type are skipped entirely: they produce no
                            // intrastat record, no EU moms record and no contribution to any
                            // total.
                            if(!(row["record_type"] == DBNull.Value)) {
                                // Each numeric column goes through Convert on its string form, so
                                // a non-numeric value throws a FormatException and aborts the
                                // whole load.
                                LinieTransaktID = row["TransAkt"] != DBNull.Value ? Convert.ToInt64(row["TransAkt"].ToString()) : 0;
                                faktura = row["Faktura"] != DBNull.Value ? Convert.ToInt32(row["Faktura"].ToString()) : 0;
                                id = row["id"] != DBNull.Value ? Convert.ToInt32(row["id"].ToString()) : 0;
                                // record_type is lower-cased so that "Import" or "EXPORT" from the
                                // queries still match the literal comparisons below.
                                record_type = row["record_type"] != DBNull.Value ? row["record_type"].ToString().ToLower() : "";
                                // Missing country, name, customer number and CVR become "---".
                                // These placeholders then appear in the records as they are.
                                country_code = row["Land"] != DBNull.Value ? row["Land"].ToString().ToUpper() : "---";
                                navn = row["Kundenavn"] != DBNull.Value ? row["Kundenavn"].ToString().ToUpper() : "---";
                                kundenummer = row["Kundenummer"] != DBNull.Value ? row["Kundenummer"].ToString().ToUpper() : "---";
                                cvrnr = row["CVR"] != DBNull.Value ? row["CVR"].ToString().ToUpper() : "---";
                                // kurs is read from the header row and used only to convert import
                                // line amounts. Export lines use IaltRV as stored.
                                kurs = row["Kurs"] != DBNull.Value ? Convert.ToDecimal(row["Kurs"].ToString()) : 0.00M;

                                // These sums are cleared for every header row, so a header that
                                // fails the next condition reaches the EU moms section with zero
                                // item amounts.
                                line_sum_total_import_eu = 0.00M;
                                line_sum_total_export_eu = 0.00M;

                                // Lines are gathered only for an import or export header that has
                                // a positive transaction number, invoice number and id. The
                                // transaction number links the header to its inventory
                                // transactions.
                                if(LinieTransaktID > 0 && faktura > 0 && id > 0 &&
                                   (record_type == "import" || record_type == "export")) {
                                    // get all lines
                                    _dt_invoice_lines_inven_transactions = db_inven_transactions_func.get_all_inven_transactions_by_trans_akt(mydb.da, LinieTransaktID);

                                    // The per-invoice sums are reset again here, so one invoice's
                                    // line amounts never leak into the next invoice's EU moms
                                    // record.
                                    moms_export_eu_total = 0.00M;
                                    moms_import_eu_total = 0.00M;
                                    line_sum_total_import_eu = 0.00M;
                                    line_sum_total_export_eu = 0.00M;
                                    _amount_triangle = 0.00M;

                                    #region **** INVOICE LINES = VAR ****

                                    // Imports read purchase lines by purchase head id, and exports
                                    // read sales invoice lines by invoice head id. The condition
                                    // above guarantees that one of the two branches runs.
                                    if(record_type == "import")
                                        _dt_invoice_lines = db_purchase_func.get_PurchLine_on_head_id(id, mydb.da);
                                    else if(record_type == "export")
                                        _dt_invoice_lines = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(id, mydb.da);

                                    // Lines can be paired only when both the invoice lines and the
                                    // inventory transactions exist. If either table is empty, the
                                    // invoice gets no intrastat records but can still get an EU
                                    // moms record.
                                    if(_dt_invoice_lines_inven_transactions.Rows.Count > 0 && _dt_invoice_lines.Rows.Count > 0) {
                                        #region **** IMPORT ****

                                        // On the import path, each stock-item purchase line with a
                                        // ledger id is paired with the inventory transaction that
                                        // has the same identification_id.
                                        if(record_type == "import") {
                                            foreach(DataRow row_lin in _dt_invoice_lines.Rows) {
                                                line_type = 0;
                                                line_type = row_lin["LinieType"] != DBNull.Value
                                                    ? Convert.ToInt32(row_lin["LinieType"].ToString())
                                                    : 0;
                                                // LinieType is cast straight to FakturaLineTypes,
                                                // and a null LinieType becomes 0. Only lines of type
                                                // LAGERVARE are considered below.
                                                linietype = (FakturaLineTypes)line_type;
                                                ItemLedgerEntryID = row_lin["identification_id"] != DBNull.Value
                                                    ? Convert.ToInt64(row_lin["identification_id"].ToString())
                                                    : 0;
                                                // LinieNr goes through Convert.ToInt16, so a line
                                                // number above 32767 throws an OverflowException.
                                                line_no = row_lin["LinieNr"] != DBNull.Value
                                                    ? Convert.ToInt16(row_lin["LinieNr"].ToString())
                                                    : 0;

                                                // Only stock-item lines with a positive
                                                // identification_id can be paired with a transaction
                                                // by id. The following branch handles stock-item
                                                // lines without one.
                                                if(linietype == FakturaLineTypes.LAGERVARE &&
                                                   ItemLedgerEntryID > 0) {
                                                    // item number i purch. line
                                                    item_number = "";
                                                    // On imports a null VareNr becomes "---". That value
                                                    // is still non-empty, so it passes the item_number
                                                    // check further down if the product lookup finds a
                                                    // match.
                                                    item_number = row_lin["VareNr"] != DBNull.Value
                                                        ? row_lin["VareNr"].ToString()
                                                        : "---";

                                                    // item number in item table
                                                    _dt_item_no =
                                                        db_products_func.get_product_by_no(
                                                            item_number, true, mydb.da, mydb.cn);
                                                    // If the item number is not found in the product
                                                    // table, the line is skipped: no record is built and
                                                    // the totals do not change.
                                                    if(_dt_item_no.Rows.Count > 0) {
                                                        #region **** weight per piece ****

                                                        // item's weight per unit
                                                        decimal weight = 0.00M;
                                                        string _weight = "";
                                                        // A null VaegtPrEnhed gives a weight of 0, which
                                                        // makes weight_total 0 for every record built from
                                                        // this line.
                                                        weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value
                                                            ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString())
                                                            : 0.00M;
                                                        // rounding
                                                        _weight = weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        // The weight is formatted with the purchase decimal
                                                        // format and parsed back, then rounded to
                                                        // round_decimals_purch_to places. If the parse
                                                        // fails, weight becomes 0.
                                                        decimal.TryParse(_weight, out weight);
                                                        // For example, with two rounding decimals a weight
                                                        // of 1.235 becomes 1.24, because midpoints round
                                                        // away from zero.
                                                        weight = Math.Round(weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                        #endregion

                                                        #region **** supplementary units ****

                                                        //selvstædige enheder
                                                        //vare_nr, vare_navn, enhedskode, taksametal, supplerende_enhed
                                                        supplementary_units =
                                                            _dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value
                                                                ? Convert.ToDecimal(
                                                                    _dt_item_no.Rows[0]["SupplerendeEnheder"]
                                                                               .ToString())
                                                                : 0.00M;


                                                        // A null product Navn becomes "---" in item_name.
                                                        item_name = _dt_item_no.Rows[0]["Navn"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Navn"].ToString()
                                                            : "---";
                                                        // Imports take the purchase unit from Enhedkøb,
                                                        // while exports take the sales unit from Enhedsalg.
                                                        item_unit = _dt_item_no.Rows[0]["Enhedkøb"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Enhedkøb"].ToString()
                                                            : "---";
                                                        // The unit is cut to at most 10 characters, so
                                                        // "KARTONPAKKE12" is stored as "KARTONPAKK".
                                                        if(item_unit.Length > 10)
                                                            item_unit = item_unit.Substring(0, 10);

                                                        tariff_heading_no =
                                                            _dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value
                                                                ? _dt_item_no.Rows[0]["ToldPosition"].ToString()
                                                                : "---";
                                                        // On imports an empty ToldPosition is replaced by
                                                        // "---", just like a null one.
                                                        if(tariff_heading_no == "")
                                                            tariff_heading_no = "---";

                                                        #endregion

                                                        #region **** handling ****

                                                        // The transactions scanned here are the ones loaded
                                                        // for this header's transaction number. The first
                                                        // transaction whose identification_id equals the
                                                        // line's ledger id is used.
                                                        foreach(DataRow itl_row in _dt_invoice_lines_inven_transactions.Rows) {
                                                            ExplodedItemID = 0;
                                                            ExplodedItemID = itl_row["identification_id"] != DBNull.Value
                                                                ? Convert.ToInt64(
                                                                    itl_row["identification_id"].ToString())
                                                                : 0;

                                                            // When no transaction has a matching id, the loop
                                                            // ends without adding a record, and the line's
                                                            // amount is left out of total_import.
                                                            if(ExplodedItemID == ItemLedgerEntryID) {
                                                                #region

                                                                // An import item_number is "" only when VareNr holds
                                                                // an empty string, because a null VareNr was already
                                                                // turned into "---".
                                                                if(item_number != "") {
                                                                    line_sum = 0.00M;

                                                                    // A non-numeric or null Ialt fails TryParse and
                                                                    // leaves line_sum at 0, and a record is still added
                                                                    // with a zero amount.
                                                                    decimal.TryParse(row_lin["Ialt"].ToString(), out line_sum);

                                                                    // Converts to the standard currency when the rate is
                                                                    // neither 100 nor 0 (no rate stored), using the same
                                                                    // per-100 quote as above.
                                                                    // Example: 500.00 at Kurs 745.00 gives 3,725.00.
                                                                    // This value is not rounded.
                                                                    if(kurs != 100.00M && kurs != 0.00M)
                                                                        line_sum = line_sum * kurs / 100.00M;

                                                                    // The converted, unrounded line amount goes both
                                                                    // into the period import total and into this
                                                                    // invoice's EU item sum.
                                                                    total_import += line_sum;
                                                                    line_sum_total_import_eu += line_sum;
                                                                    decimal weight_total;
                                                                    string _weight_total = "";
                                                                    decimal quantity = 0.00M;
                                                                    string _quantity = "";

                                                                    // The quantity comes from the inventory transaction,
                                                                    // not from the purchase line.
                                                                    quantity = itl_row["quantity"] != DBNull.Value
                                                                        ? Convert.ToDecimal(itl_row["quantity"].ToString())
                                                                        : 0.00M;
                                                                    _quantity = quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_quantity, out quantity);
                                                                    // The quantity gets the same format, parse and
                                                                    // rounding round-trip as the weight, so both factors
                                                                    // of weight_total carry the purchase precision.
                                                                    quantity = Math.Round(quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);
                                                                   
                                                                    // For example, a quantity of 12 at a weight of 0.35
                                                                    // gives weight_total 4.20, which is then rounded to
                                                                    // round_decimals_purch_to places away from zero.
                                                                    weight_total = quantity * weight;
                                                                    _weight_total = weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    weight_total = Math.Round(weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // On imports a positive quantity gives transaction
                                                                    // type "11" and a negative one gives "21". Exports
                                                                    // below use the opposite mapping.
                                                                    if(quantity > 0)
                                                                        transaction_type = "11";
                                                                    else if(quantity < 0)
                                                                        transaction_type = "21";

                                                                    // movement_date is cast directly from trans_date, so
                                                                    // a null trans_date throws an InvalidCastException.
                                                                    // The account comes from the transaction row, while
                                                                    // the name, CVR and country come from the invoice
                                                                    // header.
                                                                    intra_statistics record_02 = new intra_statistics {
                                                                        Company = GlobalVar.ActiveId,
                                                                        movement_date = (DateTime)itl_row["trans_date"],
                                                                        movement_type = (int)IntraStatType.RECORD_INDKØB,
                                                                        annex_no = faktura,
                                                                        before_no = 0,
                                                                        line_no = line_no,
                                                                        account = itl_row["account"].ToString(),
                                                                        account_name = navn,
                                                                        account_cvr = cvrnr,
                                                                        country_code = country_code,
                                                                        item_number = item_number,
                                                                        item_name = item_name,
                                                                        item_unit = item_unit,
                                                                        tariff_heading_no = tariff_heading_no,
                                                                        quantity = quantity,
                                                                        weight = weight,
                                                                        amount_line = line_sum,
                                                                        weight_total = weight_total,
                                                                        transaction_type = transaction_type,
                                                                        transportation_way = "",
                                                                        supplementary_units = supplementary_units,
                                                                        checksum = 0
                                                                    };

                                                                    // add
                                                                    intra_statistics_list.Add(record_02);
                                                                }

                                                                #endregion

                                                                // Stopping at the first match means each purchase
                                                                // line yields at most one record, even when several
                                                                // transactions share its identification_id.
                                                                break;
                                                            }
                                                        }

                                                        #endregion
                                                    }
                                                } else if(linietype == FakturaLineTypes.LAGERVARE &&
                                                          ItemLedgerEntryID == 0) {
                                                    // item number i purch. line
                                                    item_number = "";
                                                    // An import stock line without a ledger id gets its
                                                    // item number and nothing else: no record is built
                                                    // and no amount is added on this path.
                                                    item_number = row_lin["VareNr"] != DBNull.Value
                                                        ? row_lin["VareNr"].ToString()
                                                        : "---";
                                                }
                                            } // end foreach
                                        }

                                            #endregion

                                            #region **** EXPORT ****

                                        else if(record_type.ToLower() == "export") {
                                            // On the export path, sales lines with a ledger id are
                                            // paired by identification_id. Lines without one are
                                            // paired by item number and quantity instead.
                                            foreach(DataRow row_lin in _dt_invoice_lines.Rows) {
                                                line_type = 0;
                                                line_type = row_lin["LinieType"] != DBNull.Value
                                                    ? Convert.ToInt32(row_lin["LinieType"].ToString())
                                                    : 0;
                                                linietype = (FakturaLineTypes)line_type;
                                                ItemLedgerEntryID = row_lin["identification_id"] != DBNull.Value
                                                    ? Convert.ToInt64(row_lin["identification_id"].ToString())
                                                    : 0;
                                                line_no = row_lin["LinieNr"] != DBNull.Value
                                                    ? Convert.ToInt16(row_lin["LinieNr"].ToString())
                                                    : 0;

                                                // Stock-item sales lines that carry a ledger id are
                                                // matched against the transactions by
                                                // identification_id, just as on imports.
                                                if(linietype == FakturaLineTypes.LAGERVARE &&
                                                   ItemLedgerEntryID > 0) {
                                                    // item number i sales. line
                                                    item_number = "";
                                                    // On exports a null VareNr becomes "". The product
                                                    // lookup still runs, but the item_number check below
                                                    // then stops any record from being added.
                                                    item_number = row_lin["VareNr"] != DBNull.Value
                                                        ? row_lin["VareNr"].ToString()
                                                        : "";

                                                    // item number in item table
                                                    _dt_item_no =
                                                        db_products_func.get_product_by_no(
                                                            item_number, true, mydb.da, mydb.cn);

                                                    // A sales item missing from the product table
                                                    // produces no record and no export amount.
                                                    if(_dt_item_no.Rows.Count > 0) {
                                                        #region **** weight per piece ****

                                                        // item's weight per unit
                                                        decimal weight = 0.00M;
                                                        string _weight = "";
                                                        weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value
                                                            ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString())
                                                            : 0.00M;
                                                        // rounding
                                                        _weight = weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        decimal.TryParse(_weight, out weight);
                                                        weight = Math.Round(weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                        #endregion

                                                        //selvstædige enheder
                                                        //vare_nr, vare_navn, enhedskode, taksametal, supplerende_enhed
                                                        supplementary_units =
                                                            _dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value
                                                                ? Convert.ToDecimal(
                                                                    _dt_item_no.Rows[0]["SupplerendeEnheder"]
                                                                               .ToString())
                                                                : 0.00M;


                                                        item_name = _dt_item_no.Rows[0]["Navn"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Navn"].ToString()
                                                            : "---";
                                                        // Export records use the product's sales unit, cut
                                                        // to 10 characters in the same way as on imports.
                                                        item_unit = _dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Enhedsalg"].ToString()
                                                            : "---";
                                                        if(item_unit.Length > 10)
                                                            item_unit = item_unit.Substring(0, 10);
                                                        // Unlike imports, an empty ToldPosition is kept as
                                                        // "" here. Only a null ToldPosition becomes "---".
                                                        tariff_heading_no =
                                                            _dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value
                                                                ? _dt_item_no.Rows[0]["ToldPosition"].ToString()
                                                                : "---";

                                                        // The first transaction whose identification_id
                                                        // equals the sales line's ledger id is used, and the
                                                        // loop stops there.
                                                        foreach(DataRow itl_row in _dt_invoice_lines_inven_transactions.Rows) {
                                                            ExplodedItemID = 0;
                                                            ExplodedItemID = itl_row["identification_id"] != DBNull.Value
                                                                ? Convert.ToInt64(
                                                                    itl_row["identification_id"].ToString())
                                                                : 0;

                                                            if(ExplodedItemID == ItemLedgerEntryID) {
                                                                #region

                                                                // Records are built only when the sales line has a
                                                                // non-empty item number.
                                                                if(item_number != "") {
                                                                    line_sum = 0.00M;

                                                                    // Exports take IaltRV from the sales line with no
                                                                    // Kurs conversion. A failed parse leaves line_sum at
                                                                    // 0.
                                                                    decimal.TryParse(
                                                                        row_lin["IaltRV"].ToString(),
                                                                        out line_sum);
                                                                    // Each paired export line adds its IaltRV both to
                                                                    // the period export total and to this invoice's EU
                                                                    // item sum.
                                                                    total_export += line_sum;
                                                                    line_sum_total_export_eu += line_sum;
                                                                    decimal quantity = 0.00M;
                                                                    string _quantity = "";
                                                                    decimal weight_total;
                                                                    string _weight_total = "";

                                                                    quantity = itl_row["quantity"] != DBNull.Value
                                                                        ? Convert.ToDecimal(itl_row["quantity"].ToString())
                                                                        : 0.00M;
                                                                    _quantity = quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_quantity, out quantity);
                                                                    quantity = Math.Round(quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    weight_total = quantity * weight;
                                                                    _weight_total = weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    weight_total = Math.Round(weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    // On exports a positive transaction quantity gives
                                                                    // "21" and a negative one gives "11", the reverse of
                                                                    // imports.
                                                                    if(quantity > 0)
                                                                        transaction_type = "21";
                                                                    else if(quantity < 0)
                                                                        transaction_type = "11";

                                                                    // The record has the same shape as an import record
                                                                    // but is tagged RECORD_SALG. A zero line amount is
                                                                    // added here too, unlike on the path without a
                                                                    // ledger id.
                                                                    intra_statistics record_02 = new intra_statistics {
                                                                        Company = GlobalVar.ActiveId,
                                                                        movement_date = (DateTime)itl_row["trans_date"],
                                                                        movement_type = (int)IntraStatType.RECORD_SALG,
                                                                        annex_no = faktura,
                                                                        before_no = 0,
                                                                        line_no = line_no,
                                                                        account = itl_row["account"].ToString(),
                                                                        account_name = navn,
                                                                        account_cvr = cvrnr,
                                                                        country_code = country_code,
                                                                        item_number = item_number,
                                                                        item_name = item_name,
                                                                        item_unit = item_unit,
                                                                        tariff_heading_no = tariff_heading_no,
                                                                        quantity = quantity,
                                                                        weight = weight,
                                                                        amount_line = line_sum,
                                                                        weight_total = weight_total,
                                                                        transaction_type = transaction_type,
                                                                        transportation_way = "",
                                                                        supplementary_units = supplementary_units,
                                                                        checksum = 0
                                                                    };

                                                                    // add
                                                                    intra_statistics_list.Add(record_02);
                                                                }

                                                                #endregion

                                                                // Each sales line with a ledger id yields at most
                                                                // one record, taken from the first transaction with
                                                                // the same id.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                } else if(linietype == FakturaLineTypes.LAGERVARE &&
                                                          ItemLedgerEntryID == 0) {
                                                    // item number i sales. line
                                                    item_number = "";
                                                    // Sales stock lines without a ledger id are paired
                                                    // with a transaction by item number and quantity
                                                    // instead of by id.
                                                    item_number = row_lin["VareNr"] != DBNull.Value
                                                        ? row_lin["VareNr"].ToString()
                                                        : "";
                                                    // The sales line quantity Antal is compared against
                                                    // the sign-flipped transaction quantity below.
                                                    decimal linie_quantity = 0.00M;
                                                    linie_quantity = row_lin["Antal"] != DBNull.Value
                                                        ? Convert.ToDecimal(row_lin["Antal"].ToString())
                                                        : 0.00M;

                                                    // item number in item table
                                                    _dt_item_no =
                                                        db_products_func.get_product_by_no(
                                                            item_number, true, mydb.da, mydb.cn);

                                                    // Without a product row, this line produces no
                                                    // record and adds nothing to the export total.
                                                    if(_dt_item_no.Rows.Count > 0) {
                                                        #region **** weight per piece ****

                                                        // item's weight per unit
                                                        decimal weight = 0.00M;
                                                        string _weight = "";
                                                        weight = _dt_item_no.Rows[0]["VaegtPrEnhed"] != DBNull.Value
                                                            ? Convert.ToDecimal(_dt_item_no.Rows[0]["VaegtPrEnhed"].ToString())
                                                            : 0.00M;
                                                        // rounding
                                                        _weight = weight.ToString(GlobalVar.use_decimals_format_purch);
                                                        decimal.TryParse(_weight, out weight);
                                                        weight = Math.Round(weight, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                        #endregion

                                                        //selvstædige enheder
                                                        //vare_nr, vare_navn, enhedskode, taksametal, supplerende_enhed
                                                        supplementary_units =
                                                            _dt_item_no.Rows[0]["SupplerendeEnheder"] != DBNull.Value
                                                                ? Convert.ToDecimal(
                                                                    _dt_item_no.Rows[0]["SupplerendeEnheder"]
                                                                               .ToString())
                                                                : 0.00M;

                                                        item_name = _dt_item_no.Rows[0]["Navn"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Navn"].ToString()
                                                            : "---";
                                                        item_unit = _dt_item_no.Rows[0]["Enhedsalg"] != DBNull.Value
                                                            ? _dt_item_no.Rows[0]["Enhedsalg"].ToString()
                                                            : "---";
                                                        if(item_unit.Length > 10)
                                                            item_unit = item_unit.Substring(0, 10);

                                                        tariff_heading_no =
                                                            _dt_item_no.Rows[0]["ToldPosition"] != DBNull.Value
                                                                ? _dt_item_no.Rows[0]["ToldPosition"].ToString()
                                                                : "---";


                                                        // Each transaction's item number and quantity are
                                                        // read so they can be compared with the current
                                                        // sales line.
                                                        foreach(DataRow itl_row in _dt_invoice_lines_inven_transactions.Rows) {
                                                            string inven_item_number = itl_row["item_number"] != DBNull.Value ? itl_row["item_number"].ToString() : "";
                                                            decimal inven_quantity = itl_row["quantity"] != DBNull.Value
                                                                ? Convert.ToDecimal(itl_row["quantity"].ToString())
                                                                : 0.00M;

                                                            // Sales transactions are compared with their sign
                                                            // flipped, so a transaction quantity of -5 matches a
                                                            // sales line with Antal 5. A zero quantity stays
                                                            // zero.
                                                            if(inven_quantity != 0.00M)
                                                                inven_quantity = inven_quantity * -1;

                                                            // The first transaction with the same item number
                                                            // and the opposite quantity wins. Two sales lines
                                                            // with the same item and quantity both pair with
                                                            // that same first transaction.
                                                            if(inven_item_number == item_number && inven_quantity == linie_quantity) {
                                                                if(item_number != "") {
                                                                    line_sum = 0.00M;

                                                                    decimal.TryParse(
                                                                        row_lin["IaltRV"].ToString(),
                                                                        out line_sum);
                                                                    // The line amount is added to both totals before the
                                                                    // zero check further down, so a zero amount changes
                                                                    // nothing but is still counted as processed.
                                                                    total_export += line_sum;
                                                                    line_sum_total_export_eu += line_sum;
                                                                    decimal quantity = 0.00M;
                                                                    string _quantity = "";
                                                                    decimal weight_total;
                                                                    string _weight_total = "";

                                                                    // The record's quantity is the transaction's own
                                                                    // unflipped value. In the -5 example it stays -5, so
                                                                    // transaction_type becomes "11".
                                                                    quantity = itl_row["quantity"] != DBNull.Value
                                                                        ? Convert.ToDecimal(itl_row["quantity"].ToString())
                                                                        : 0.00M;
                                                                    _quantity = quantity.ToString(GlobalVar.use_decimals_format_purch);
                                                                    decimal.TryParse(_quantity, out quantity);
                                                                    quantity = Math.Round(quantity, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    weight_total = quantity * weight;
                                                                    _weight_total = weight_total.ToString(GlobalVar.use_decimals_format_purch);
                                                                    weight_total = Math.Round(weight_total, GlobalVar.round_decimals_purch_to, MidpointRounding.AwayFromZero);

                                                                    if(quantity > 0)
                                                                        transaction_type = "21";
                                                                    else if(quantity < 0)
                                                                        transaction_type = "11";

                                                                    intra_statistics record_02 = new intra_statistics {
                                                                        Company = GlobalVar.ActiveId,
                                                                        movement_date = (DateTime)itl_row["trans_date"],
                                                                        movement_type = (int)IntraStatType.RECORD_SALG,
                                                                        annex_no = faktura,
                                                                        before_no = 0,
                                                                        line_no = line_no,
                                                                        account = itl_row["account"].ToString(),
                                                                        account_name = navn,
                                                                        account_cvr = cvrnr,
                                                                        country_code = country_code,
                                                                        item_number = item_number,
                                                                        item_name = item_name,
                                                                        item_unit = item_unit,
                                                                        tariff_heading_no = tariff_heading_no,
                                                                        quantity = quantity,
                                                                        weight = weight,
                                                                        amount_line = line_sum,
                                                                        weight_total = weight_total,
                                                                        transaction_type = transaction_type,
                                                                        transportation_way = "",
                                                                        supplementary_units = supplementary_units,
                                                                        checksum = 0
                                                                    };

                                                                    // add
                                                                    if(line_sum != 0.00M) {
                                                                        // Only lines with a non-zero IaltRV are added on
                                                                        // this path, so free sales lines paired by item and
                                                                        // quantity produce no intrastat record.
                                                                        intra_statistics_list.Add(record_02);
                                                                    }
                                                                }

                                                                // Once a pair is found, the transaction loop stops,
                                                                // whether or not a record was added.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            } // end foreach
                                        }

                                        #endregion
                                    }

                                    #endregion
                                }

                                // A new EU moms record is created for every header row, but it is
                                // added to the list only in the branches below.
                                eu_moms_record_02 record_02_moms = new eu_moms_record_02();

                                // This section reads the form's EU check boxes directly rather
                                // than the _import_eu_get_køb and _export_eu_get_salg parameters.
                                if(cb_import_eu_køb.Checked || cb_export_eu_salg.Checked) {
                                    #region **** DataTable, som vil indeholde min record 02 moms, før add til ny ****

                                    // period_last_date defaults to today and is replaced by the
                                    // to-date picker's value when that value parses as a date.
                                    DateTime last_date = DateTime.Today;
                                    if(cb_to_date.Value != null)
                                        DateTime.TryParse(cb_to_date.Value.ToString(), out last_date);


                                    // Import headers become EU moms records only when the EU
                                    // purchase box is ticked. Headers that failed the
                                    // line-gathering condition also arrive here, carrying zero
                                    // item sums.
                                    if(record_type == "import" && cb_import_eu_køb.Checked) {
                                        moms_import_eu_total = row["SubtotalRV"] != DBNull.Value
                                            ? Convert.ToDecimal(row["SubtotalRV"].ToString())
                                            : 0.00M;

                                        // The part of SubtotalRV not covered by paired stock lines
                                        // counts as the service amount. For example, SubtotalRV
                                        // 10,000.00 with stock lines of 7,500.00 gives an item
                                        // amount of 7,500.00 and a service amount of 2,500.00.
                                        // With no paired lines, the whole SubtotalRV counts as
                                        // service.
                                        if(line_sum_total_import_eu != 0.00M)
                                            moms_import_eu_total = moms_import_eu_total - line_sum_total_import_eu;

                                        record_02_moms.account_no = kundenummer;
                                        record_02_moms.name = navn;
                                        record_02_moms.amount_item = line_sum_total_import_eu;
                                        record_02_moms.amount_service = moms_import_eu_total;
                                        record_02_moms.amount_triangle = _amount_triangle;
                                        record_02_moms.buyer_cvr = cvrnr;
                                        record_02_moms.country_code = country_code;
                                        // "XI" marks an import EU moms record. The grouping step
                                        // below turns it into "import" for the grid.
                                        record_02_moms.intern_ref = "XI";
                                        record_02_moms.period_last_date = last_date;
                                        record_02_moms.record_type = 2;
                                        record_02_moms.selling_cvr = _company_cvr_no;
                                        record_02_moms.annex_no = faktura;
                                        // One EU moms record is added per import invoice, and
                                        // records are grouped by buyer CVR only after the loop.
                                        eu_moms_record_02_list.Add(record_02_moms);

                                        // Item plus triangle plus service equals SubtotalRV in
                                        // every case, so this total adds up the import headers'
                                        // SubtotalRV values. In the example it adds 10,000.00.
                                        total_import_subtotalrv += line_sum_total_import_eu + _amount_triangle + moms_import_eu_total;
                                    } else if(record_type.ToLower() == "export" && cb_export_eu_salg.Checked) {
                                        moms_export_eu_total = row["SubtotalRV"] != DBNull.Value
                                            ? Convert.ToDecimal(row["SubtotalRV"].ToString())
                                            : 0.00M;

                                        if(line_sum_total_export_eu != 0.00M)
                                            moms_export_eu_total = moms_export_eu_total - line_sum_total_export_eu;

                                        record_02_moms.account_no = kundenummer;
                                        record_02_moms.name = navn;
                                        record_02_moms.amount_item = line_sum_total_export_eu;
                                        record_02_moms.amount_service = moms_export_eu_total;
                                        record_02_moms.amount_triangle = _amount_triangle;
                                        record_02_moms.buyer_cvr = cvrnr;
                                        record_02_moms.country_code = country_code;
                                        // "XE" marks an export EU moms record and becomes "export"
                                        // in the grid.
                                        record_02_moms.intern_ref = "XE";
                                        record_02_moms.period_last_date = last_date;
                                        record_02_moms.record_type = 2;
                                        record_02_moms.selling_cvr = _company_cvr_no;
                                        record_02_moms.annex_no = faktura;
                                        eu_moms_record_02_list.Add(record_02_moms);

                                        // As for imports, this adds each export header's full
                                        // SubtotalRV to the EU export total.
                                        total_export_subtotalrv += line_sum_total_export_eu + _amount_triangle + moms_export_eu_total;
                                    }

                                    #endregion
                                }
                            }
                        }

                        #region

                        // The per-invoice EU moms records are grouped into one grid row per
                        // buyer_cvr, summing item, service and triangle amounts. The grid row
                        // keeps a list of its invoice lines.
                        if(eu_moms_record_02_list.Count() > 0) {
                            // These two holders are reassigned with new objects before every use,
                            // so no grid row or line object is shared between entries.
                            eu_moms_record_02 record_02_object = new eu_moms_record_02();
                            eu_moms_record_02_grid record_02_object_grid = new eu_moms_record_02_grid();

                            foreach(eu_moms_record_02 _r02 in eu_moms_record_02_list) {
                                // When the grid is empty, the else branch creates the first row
                                // without searching.
                                if(eu_moms_record_02_list_grid.Count() > 0) {
                                    bool find = false;
                                    int _find_index = -1;

                                    foreach(eu_moms_record_02_grid _g02 in eu_moms_record_02_list_grid) {
                                        _find_index++;

                                        // Matching is on buyer_cvr alone, so an import and an
                                        // export for the same CVR share one grid row, and that row
                                        // keeps the intern_ref of whichever record came first.
                                        // Records whose CVR is "---" all fall into one row.
                                        if(_g02.buyer_cvr == _r02.buyer_cvr) {
                                            record_02_object = new eu_moms_record_02();

                                            // The copied line carries annex_no but not name or
                                            // account_no, which are stored only on the grid row.
                                            record_02_object.amount_item = _r02.amount_item;
                                            record_02_object.amount_service = _r02.amount_service;
                                            record_02_object.amount_triangle = _r02.amount_triangle;
                                            record_02_object.annex_no = _r02.annex_no;
                                            record_02_object.buyer_cvr = _r02.buyer_cvr;
                                            record_02_object.country_code = _r02.country_code;
                                            record_02_object.intern_ref = _r02.intern_ref;
                                            record_02_object.period_last_date = _r02.period_last_date;
                                            record_02_object.record_type = _r02.record_type;
                                            record_02_object.selling_cvr = _r02.selling_cvr;

                                            eu_moms_record_02_list_grid[_find_index].eu_moms_record_02_list_lines.Add(record_02_object);

                                            // The matching grid row's amounts grow by this
                                            // invoice's amounts. For example, two invoices with
                                            // item amounts 7,500.00 and 2,000.00 for the same CVR
                                            // give a row item amount of 9,500.00.
                                            eu_moms_record_02_list_grid[_find_index].amount_item =
                                                eu_moms_record_02_list_grid[_find_index].amount_item + _r02.amount_item;
                                            eu_moms_record_02_list_grid[_find_index].amount_service =
                                                eu_moms_record_02_list_grid[_find_index].amount_service + _r02.amount_service;
                                            eu_moms_record_02_list_grid[_find_index].amount_triangle =
                                                eu_moms_record_02_list_grid[_find_index].amount_triangle + _r02.amount_triangle;

                                            find = true;
                                        }
                                    }

                                    // A new grid row is created only when no existing row has the
                                    // same buyer CVR. This keeps at most one row per CVR among
                                    // rows added in this method.
                                    if(!find) {
                                        record_02_object_grid = new eu_moms_record_02_grid();

                                        record_02_object_grid.name = _r02.name;
                                        record_02_object_grid.account_no = _r02.account_no;
                                        record_02_object_grid.amount_item = _r02.amount_item;
                                        record_02_object_grid.amount_service = _r02.amount_service;
                                        record_02_object_grid.amount_triangle = _r02.amount_triangle;
                                        record_02_object_grid.buyer_cvr = _r02.buyer_cvr;
                                        record_02_object_grid.country_code = _r02.country_code;
                                        // "XE" maps to "export", "XI" to "import", and any other
                                        // value to "".
                                        record_02_object_grid.intern_ref = _r02.intern_ref == "XE"
                                            ? "export"
                                            : (_r02.intern_ref == "XI" ? "import" : "");
                                        record_02_object_grid.period_last_date = _r02.period_last_date;
                                        record_02_object_grid.record_type = _r02.record_type;
                                        record_02_object_grid.selling_cvr = _r02.selling_cvr;

                                        record_02_object = new eu_moms_record_02();
                                        record_02_object.amount_item = _r02.amount_item;
                                        record_02_object.amount_service = _r02.amount_service;
                                        record_02_object.amount_triangle = _r02.amount_triangle;
                                        record_02_object.annex_no = _r02.annex_no;
                                        record_02_object.buyer_cvr = _r02.buyer_cvr;
                                        record_02_object.country_code = _r02.country_code;
                                        record_02_object.intern_ref = _r02.intern_ref;
                                        record_02_object.period_last_date = _r02.period_last_date;
                                        record_02_object.record_type = _r02.record_type;
                                        record_02_object.selling_cvr = _r02.selling_cvr;

                                        // Each new grid row gets its own line list, which starts
                                        // with the record that created the row.
                                        record_02_object_grid.eu_moms_record_02_list_lines =
                                            new List<eu_moms_record_02>();
                                        record_02_object_grid.eu_moms_record_02_list_lines.Add(record_02_object);

                                        eu_moms_record_02_list_grid.Add(record_02_object_grid);
                                    }
                                } else {
                                    // This branch is identical to the no-match branch above and
                                    // handles the first record when the grid is still empty.
                                    record_02_object_grid = new eu_moms_record_02_grid();
                                    record_02_object_grid.name = _r02.name;
                                    record_02_object_grid.account_no = _r02.account_no;
                                    record_02_object_grid.amount_item = _r02.amount_item;
                                    record_02_object_grid.amount_service = _r02.amount_service;
                                    record_02_object_grid.amount_triangle = _r02.amount_triangle;
                                    record_02_object_grid.buyer_cvr = _r02.buyer_cvr;
                                    record_02_object_grid.country_code = _r02.country_code;
                                    record_02_object_grid.intern_ref = _r02.intern_ref == "XE" ? "export" : (_r02.intern_ref == "XI" ? "import" : "");
                                    record_02_object_grid.period_last_date = _r02.period_last_date;
                                    record_02_object_grid.record_type = _r02.record_type;
                                    record_02_object_grid.selling_cvr = _r02.selling_cvr;

                                    record_02_object = new eu_moms_record_02();
                                    record_02_object.amount_item = _r02.amount_item;
                                    record_02_object.amount_service = _r02.amount_service;
                                    record_02_object.amount_triangle = _r02.amount_triangle;
                                    record_02_object.annex_no = _r02.annex_no;
                                    record_02_object.buyer_cvr = _r02.buyer_cvr;
                                    record_02_object.country_code = _r02.country_code;
                                    record_02_object.intern_ref = _r02.intern_ref;
                                    record_02_object.period_last_date = _r02.period_last_date;
                                    record_02_object.record_type = _r02.record_type;
                                    record_02_object.selling_cvr = _r02.selling_cvr;

                                    record_02_object_grid.eu_moms_record_02_list_lines =
                                        new List<eu_moms_record_02>();
                                    record_02_object_grid.eu_moms_record_02_list_lines.Add(record_02_object);

                                    eu_moms_record_02_list_grid.Add(record_02_object_grid);
                                }
                            }
                        }

                        #endregion


                        #region **** total sums ****

                        // The totals are shown only when the period had at least one invoice row.
                        // Otherwise the text boxes keep the zero totals set before the loop.
                        tb_total_export.Text = total_export.ToString(GlobalVar.use_decimals_format_default);
                        // Import and export totals are the sums of the amounts of all paired
                        // lines. Imports are in converted, unrounded standard currency, and
                        // exports use IaltRV.
                        tb_total_import.Text = total_import.ToString(GlobalVar.use_decimals_format_default);

                        // The EU moms totals are the summed SubtotalRV values of the headers that
                        // produced EU moms records.
                        tb_total_export_eu_moms.Text = total_export_subtotalrv.ToString(GlobalVar.use_decimals_format_default);
                        tb_total_import_eu_moms.Text = total_import_subtotalrv.ToString(GlobalVar.use_decimals_format_default);

                        #endregion
                    }

                    #endregion

                    #endregion
                    // The form is re-enabled only when the load reaches this point.
                    Enabled = true;
                }
            }
        }

        #endregion
    }
}
